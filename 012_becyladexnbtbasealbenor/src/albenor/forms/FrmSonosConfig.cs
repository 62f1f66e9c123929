/*
 * Edits the room name kept in the first colon-separated field of a BusAdres UUID, with the brand
 * name passed in shown in the window title. The constructor shows that field in a text box; OK
 * writes the name followed by "::" back to the UUID and closes with DialogResult.OK, while Cancel
 * closes without touching the UUID.
 */
using System;
using System.Windows.Forms;
using be.cyladex.resources.Resources;
using be.cyladex.nbtbase.albenor.albenor.interfaces;

namespace be.cyladex.nbtbase.albenor.albenor.forms
{
    public partial class FrmSonosConfig : Form, IConfigurationComponent
    {
        #region properties

        public string SelectedConfigString { get; private set; }

        #endregion

        #region private properties

        private be.cyladex.nbtbase.doip.BusAdres BusAdres { get; set; }

        #endregion

        public FrmSonosConfig(be.cyladex.nbtbase.doip.BusAdres busAdres, string brandName)
        {
            this.InitializeComponent();

            BusAdres = busAdres;
            
            // A null UUID is treated as empty; Split always returns at least one element, so
            // settings[0] exists, e.g. "Kitchen::" gives "Kitchen" and "" gives "".
            var settings = (BusAdres.UUID ?? "").Split(':');
            txbRoomname.Text = settings[0];

            AcceptButton = okCancelPanel1.OKButton;
            CancelButton = okCancelPanel1.CancelButton;

            //add event handlers
            okCancelPanel1.OKButton.Click += new EventHandler(this.btnOK_Click);
            okCancelPanel1.CancelButton.Click += new EventHandler(this.btnCancel_Click);

            this.Text = brandName + " parameters";
        }

        private void UpdateConfigString()
        {
            // Any other fields the UUID held are dropped; a name containing ':' would read back
            // next time only up to its first colon.
            SelectedConfigString = txbRoomname.Text + "::";
        }

      
        
        private void btnOK_Click(object sender, EventArgs e)
        {
            UpdateConfigString();
            // The BusAdres passed in is changed in place, and only on OK.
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
