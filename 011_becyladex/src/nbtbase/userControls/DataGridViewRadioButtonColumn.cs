using System.Windows.Forms;

namespace be.cyladex.nbtbase.userControls
{
    /// <summary>
    /// Check box column whose cells are painted and clicked as radio buttons.
    /// </summary>
    public class DataGridViewRadioButtonColumn : DataGridViewCheckBoxColumn
    {
        public DataGridViewRadioButtonColumn()
        {
            CellTemplate = new DataGridViewRadioButtonCell();
        }
    }
}
