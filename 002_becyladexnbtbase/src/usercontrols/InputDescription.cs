using System.Windows.Forms;

namespace be.cyladex.nbtbase.usercontrols
{
    /// <summary>
    /// A user control to contain input description items such as engraving, name attributes.
    /// </summary>
    public partial class InputDescription : UserControl
    {
        public InputDescription()
        {
            // Must run first, because the visibility properties use the checkboxes created here.
            this.InitializeComponent();
        }
    }
}
