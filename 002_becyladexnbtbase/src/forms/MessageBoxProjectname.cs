using System;
using System.IO;
using System.Linq;
using System.Windows.Forms;

namespace be.cyladex.nbtbase.forms
{
    /// <summary>
    /// Asks the name of a project. The caller always reads ProjectName afterwards and uses it as
    /// the file name, so the dialog has no cancel: OK only takes a name that is not blank and has
    /// no character a file name cannot hold.
    /// </summary>
    public partial class MessageBoxProjectname : Form
    {
        public MessageBoxProjectname()
        {
            InitializeComponent();
            btnOk.Enabled = false;
        }

        public string ProjectName
        {
            get => txbName.Text.Trim();
            set => txbName.Text = value ?? "";
        }

        public static bool IsValidName(string name)
        {
            return !string.IsNullOrWhiteSpace(name) && !name.Any(c => Path.GetInvalidFileNameChars().Contains(c));
        }

        private void txbName_TextChanged(object sender, EventArgs e)
        {
            btnOk.Enabled = IsValidName(ProjectName);
        }

        private void btnOk_Click(object sender, EventArgs e)
        {
            if (!IsValidName(ProjectName))
                return;
            DialogResult = DialogResult.OK;
            Close();
        }
    }
}
