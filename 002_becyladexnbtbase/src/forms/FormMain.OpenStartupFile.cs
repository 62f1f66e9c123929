/*
 * Sets the window title to the product name and Filename, then calls the tsbProsoft_Click handler
 * directly.
 */
using System.Windows.Forms;
using Application = System.Windows.Forms.Application;

namespace be.cyladex.nbtbase.forms
{
    public partial class FormMain : Form
    {
        private void OpenStartupFile()
        {
            Text = Application.ProductName + " - " + Filename;
            // Passes this form and empty EventArgs, so the handler runs as if it had been clicked.
            tsbProsoft_Click(this, new System.EventArgs());
        }
    }
}
