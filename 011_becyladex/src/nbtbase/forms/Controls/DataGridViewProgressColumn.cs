/*
 * An image column whose cell template is DataGridViewProgressCell, so the cells the grid creates
 * for this column are progress cells.
 */
using System.Windows.Forms;

namespace be.cyladex.nbtbase.forms.Controls
{
    public class DataGridViewProgressColumn : DataGridViewImageColumn
    {

        /// <summary>
        /// Constructor for the DataGridViewProgressColumn class.
        /// </summary>
        public DataGridViewProgressColumn()
        {
            this.CellTemplate = new DataGridViewProgressCell();
        }

    }
}
