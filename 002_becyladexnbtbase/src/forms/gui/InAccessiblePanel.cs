using System.Drawing;
using System.Windows.Forms;

namespace be.cyladex.nbtbase.forms.gui {
    /// <summary>
    /// A part of the gui screen that the skin of the touch panel covers (title bar, side bar,
    /// corner). Placed over the gui editor so nothing is put there. Only the parts that lie on the
    /// page itself (OnPanelGUI) refuse items dropped on them.
    /// </summary>
    public class InAccessiblePanel : Panel {
        /// <summary>The bar along the top of the screen.</summary>
        public bool mTopBar;

        /// <summary>Lies on the page: an item whose bounds meet this panel is refused.</summary>
        public bool mOnPanelGUI;

        public InAccessiblePanel(bool topBar, bool onPanelGUI, Rectangle bounds) {
            mTopBar = topBar;
            mOnPanelGUI = onPanelGUI;
            Bounds = bounds;
            AllowDrop = false;
        }

        /// <summary>
        /// Shows the panel in a darker shade of the page colour, so the covered part stands out.
        /// </summary>
        public void SetPageColor(Color pageColor) {
            BackColor = ControlPaint.Dark(pageColor, mTopBar ? 0.2f : 0.1f);
        }
    }
}
