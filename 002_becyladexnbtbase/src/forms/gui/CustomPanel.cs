using System.Drawing;
using System.Windows.Forms;

namespace be.cyladex.nbtbase.forms.gui {
    /// <summary>
    /// Panel that keeps its scroll position when a child control becomes active.
    /// </summary>
    public class CustomPanel : Panel {
        protected override Point ScrollToControl(Control activeControl) {
            // Returning the current location prevents the panel from
            // scrolling to the active control when the panel loses and regains focus
            return AutoScrollPosition;
        }
    }
}
