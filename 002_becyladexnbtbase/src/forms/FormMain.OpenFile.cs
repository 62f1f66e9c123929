using System.Threading.Tasks;
using System.Windows.Forms;

namespace be.cyladex.nbtbase.forms
{
    public partial class FormMain : Form
    {
        /// <summary>
        /// Opens a project file: from the File menu after the open dialog, and at start for a file
        /// given on the command line. fromFile marks a file from disk rather than one received
        /// from a central unit.
        /// </summary>
        public async Task OpenFile(string filename, bool fromFile)
        {
            await OpenDoipTable(filename, fromFile);
        }
    }
}
