/*
 * A dialog that edits a bus address's UUID as room name, user name and Base64-encoded password,
 * joined by ':'. The constructor splits the existing UUID to fill the fields. OK rejects a room
 * name containing ':', rebuilds the string, writes it back to the BusAdres, and exposes its parts
 * through the public properties.
 */
using System;
using System.Windows.Forms;

using be.cyladex.nbtbase.doip;

namespace be.cyladex.nbtbase.albenor.albenor.forms
{
    public partial class FrmDenonConfig : Form, interfaces.IConfigurationComponent 
    {
        public string SelectedConfigString { get; private set; }
        public string UserName { get; private set; }
        public string EncodedPass { get; private set; }
        private BusAdres BusAdres { get; set; }



        public FrmDenonConfig(BusAdres busAdres)
        {
            InitializeComponent();


            BusAdres = busAdres;

            // A null UUID gives an empty room name. For example, "Hall:ab:cd:eGk=" gives the room
            // "Hall", the user "ab:cd" (all middle parts rejoined), and the password decoded from
            // the last part. With exactly two parts, the second is the user and there is no
            // password.
            string[] configParts = (busAdres.UUID ?? "").Split(':');
            txbRoomname.Text = configParts[0];

            if (configParts.Length > 1)
            {
                txbUsername.Text = configParts[1];
            }
            if (configParts.Length > 2)
            {
                txbUsername.Text = string.Join(":", configParts, 1, configParts.Length - 2);
                // If the last part is not valid Base64, FromBase64String throws out of the
                // constructor.
                var encodedPassBytes = System.Convert.FromBase64String(configParts[configParts.Length - 1]);
                txbPassword.Text = System.Text.Encoding.UTF8.GetString(encodedPassBytes);
            }
            AcceptButton = okCancelPanel1.OKButton;
            CancelButton = okCancelPanel1.CancelButton;
            okCancelPanel1.OKButton.Click += btnOK_Click;
            okCancelPanel1.CancelButton.Click += btnCancel_Click;
        }

        private void UpdateConfigString()
        {
            var encodedPassBytes = System.Text.Encoding.UTF8.GetBytes(txbPassword.Text);
            UserName = txbUsername.Text;
            EncodedPass = System.Convert.ToBase64String(encodedPassBytes);
            SelectedConfigString = $"{txbRoomname.Text}:{UserName}:{EncodedPass}";

        }

        private void btnOK_Click(object sender, EventArgs e)
        {
            // A ':' in the room name would shift the split on the next load. The user name may
            // contain ':' because the middle parts are rejoined, and Base64 output never contains
            // ':'.
            if (txbRoomname.Text.Contains(":"))
            {
                MessageBox.Show(this, "The room name cannot contain ':'.");
                // DialogResult.None keeps the dialog open so the user can correct the name.
                DialogResult = DialogResult.None;
                return;
            }
            UpdateConfigString();
            // The UUID is written back only on OK, so Cancel leaves the bus address unchanged.
            BusAdres.UUID = SelectedConfigString;
            DialogResult = DialogResult.OK;
            Close();
        }
        private void btnCancel_Click(object sender, EventArgs e)
        {

            okCancelPanel1.CancelButton.Focus();
            DialogResult = DialogResult.Cancel;
            Close();
        }

    }
}
