using System.Windows.Forms;

namespace be.cyladex.nbtbase.forms
{
    /// <summary>
    /// Edits the extra video arguments of a camera, such as ":rtsp-tcp=1". Arguments holds the
    /// text shown on opening and, after OK, the text entered; empty text gives null.
    /// </summary>
    public partial class CameraAdvancedOptions : Form
    {
        public string Arguments
        {
            get { return txbArguments.Text.Trim().Length == 0 ? null : txbArguments.Text.Trim(); }
            set { txbArguments.Text = value ?? ""; }
        }

        public CameraAdvancedOptions()
        {
            InitializeComponent();
        }
    }
}
