/*
 * Reads the form's screen DPI, then draws the main layout, the search-interfaces and monitor
 * panels, and the menu buttons, in that order.
 */
using System.Drawing;
using System.Windows.Forms;

namespace be.cyladex.nbtbase.forms
{
    public partial class FormMain : Form
    {
        private void InitDiagnostics()
        {
            // The using block disposes this Graphics object once both DPI values are read.
            using (Graphics aGraphics = CreateGraphics())
            {
                _ = aGraphics.DpiX;
                _ = aGraphics.DpiY;
            }

            DrawMainLayout();
            DrawSearchInterfacesPanel();
            DrawMonitorPanel();
            DrawMenuButtons();
        }
    }
}
