/*
 * Lets the user create or edit a display message, alarm or email device in the active workspace's
 * DoIP table. The constructor works on a clone of the passed device, or on a fresh message when
 * none is given, and loads its fields into the controls. Checking a type radio button switches
 * between the mail panel and the display panel and rebuilds the interface list. On OK, a device
 * whose function no longer matches the chosen type is removed and replaced by a new one of that
 * type; the control values are then copied in, the device is added to the table, the main form is
 * marked unsaved and NewDevice is set. Cancel passes the working device to CancelNewDevice
 * instead.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using System.Resources;
using System.Windows.Forms;

using be.cyladex.nbtbase.classes;
using be.cyladex.nbtbase.constants;
using be.cyladex.nbtbase.extensions;
using be.cyladex.nbtbase.WorkspaceContext;
using be.cyladex.nbtfile.doip;
using be.cyladex.nbtfile.doip.Extensions;

namespace be.cyladex.nbtbase.forms {
    public partial class FormMessage : Form, be.cyladex.nbtbase.forms.IInterfaces.INewDeviceScreenT<be.cyladex.nbtfile.doip.TTDevice>, be.cyladex.prosoft.forms.IInterfaces.INewDeviceScreen {

        #region Properties

        /// <summary>
        /// Working device edited by the form; btnOk_Click may replace it when the type changes, so
        /// it is the device that is finally added and exposed through NewDevice.
        /// </summary>
        private TTDevice oldDevice;

        /// <summary>
        /// Resource lookup for localized text, used here only for the tooltip of the To field.
        /// </summary>
        private readonly ResourceManager Rsm = new ResourceManager("be.cyladex.resources.Resources.ListForm", typeof(be.cyladex.resources.Resources.ProsoftNames).Assembly);

        /// <summary>
        /// NewDevice
        /// </summary>
        public TTDevice NewDevice { get; private set; }

        // Reference to the list with devices
        private FormList _frmList;

        #endregion

        #region Subroutines

        /// <summary>
        /// Create a new instance of the FormMessage
        /// </summary>
        public FormMessage(TTDevice device, FormList frmList) {

            // Editing a clone leaves the passed device untouched until OK adds the edited copy; a
            // null device is replaced by a new message for the active central unit.
            this.oldDevice = device;
            this._frmList = frmList;

            //Create a new message if not the device is set
            if (oldDevice == null)
                oldDevice = WorkspaceContext.ProsoftWorkspaceContext.Current.DoipTableManager.CreateMessage(WorkspaceContext.ProsoftWorkspaceContext.Current.ActiveCentralUnit.Nr);
            else
                oldDevice = (TTDevice)oldDevice.Clone();


            // The controls must exist before FillBeeps and Initialize write to them, and the beep
            // items must be filled before Initialize selects one of them.
            InitializeComponent();
            FillBeeps();

            ttpTo.SetToolTip(txtTo, this.Rsm.GetString("ToField"));

            // Initialize checks a radio button, whose CheckedChanged handler builds the interface
            // list, so the form is fully set up when it returns.
            Initialize();
        }

        /// <summary>
        /// Initialize the form
        /// </summary>
        private void Initialize() {
            // Email is tried first, then the display template base; for a device of neither type
            // no fields are filled and no radio button is checked here.
            TTEmail email = oldDevice as TTEmail;
            if (email != null) {
                txbName.Text = email.Name;
                // Joins with "; " so btnOk_Click can split on ';' again, e.g. [a, b] -> "a; b".
                // An empty list gives an empty text.
                txtTo.Text = String.Join("; ", email.EMailAdressen);
                txbSubject.Text = email.Subject;
                txbMailBody.Text = email.Body;
                rdbEmail.Checked = true;
            } else {
                TTDisplayMessageTemplateBase displayMessage = oldDevice as TTDisplayMessageTemplateBase;
                if (displayMessage != null) {
                    txbName.Text = displayMessage.Name;
                    txbLine1.Text = displayMessage.Line1;
                    txbLine2.Text = displayMessage.Line2;
                    oldDevice = displayMessage;
                    // The value is matched against the boxed ints added by FillBeeps.
                    dudBeeps.SelectedItem = displayMessage.Beeps;

                    // Both lines run: for a TTMessage rdbMessage becomes true and rdbAlarm false,
                    // and checking a button fires its handler, which fills the list.
                    rdbMessage.Checked = oldDevice as TTMessage != null;
                    rdbAlarm.Checked = oldDevice as TTAlarm != null;
                }
            }
        }

        /// <summary>
        /// Fill the domain update box with numbers
        /// </summary>
        private void FillBeeps() {
            // Clearing keeps repeated calls from duplicating items; the list runs from 255 down to
            // 0.
            this.dudBeeps.Items.Clear();
            for (var i = 255; i >= 0; i--) {
                this.dudBeeps.Items.Add(i);
            }
        }

        /// <summary>
        /// Lijst met beschikbare displays aanmaken
        /// </summary>
        private void FillDisplayList() {
            // Rebuilt on each type switch, so checked states are recomputed from oldDevice rather
            // than kept from the previous list.
            this.clbInterfaces.Items.Clear();

            // Keeps only the values of the display function list that are TTDisplay instances.
            IEnumerable<nbtfile.doip.TTDisplay> unitList = WorkspaceContext.ProsoftWorkspaceContext.Current.DoipTableManager.DoipTable.GetFunctionList<nbtfile.doip.TTDisplay>(Functions.Display, false).Select(x => x.Value).OfType<nbtfile.doip.TTDisplay>();

            //Filter correct display functions for the alarm (OWI and watchguard) and message (LCD,...)
            if (rdbMessage.Checked) {
                // Message type keeps displays with SupportMessages, alarm type those with
                // SupportAlarms, and any other state, such as email, keeps none.
                unitList = unitList.Where(x => x.SupportMessages);
            } else if (rdbAlarm.Checked) {
                unitList = unitList.Where(x => x.SupportAlarms);
            } else
                unitList = new List<TTDisplay>();

            // i must match the index of the item just added so SetItemChecked targets it, and it
            // carries on into the GUI-table loop so those indices line up too.
            var i = 0;
            foreach (TTDisplay display in unitList) {

                //Create the item and set the function
                this.clbInterfaces.Items.Add(new nbtbase.classes.CmbObjectT<TTDevice>(i, WorkspaceContext.ProsoftWorkspaceContext.Current.DoipTableManager.DoipTable.GetDisplayString(display.Address, false, true), false, display));


                //Set the correct interfaces checked
                TTDisplayMessageTemplateBase message = oldDevice as TTDisplayMessageTemplateBase;
                // An item is checked when any stored interface key, turned into a TTAdres, equals
                // this display's address.
                if (message != null)
                    this.clbInterfaces.SetItemChecked(i, message.mInterfaces.Values.Select(x => new TTAdres(x.mKey)).Any(x => x.Equals(display.Address)));
                else
                    this.clbInterfaces.SetItemChecked(i, false);

                i++;
            }

            // GUI tables with one of these two TDS values are added whatever type is selected,
            // labelled like "TDS15105 - name".
            foreach (var table in nbtbase.WorkspaceContext.ProsoftWorkspaceContext.Current.DoipTableManager.DoipTable.Guis.Values.Where(x => x.TDS == 15105 || x.TDS == 15132)) {

                //Create the item and set the function
                this.clbInterfaces.Items.Add(new nbtbase.classes.CmbObjectT<be.cyladex.guitable.guitable.DoipGuiTable>(i, "TDS" + table.TDS.ToString() + " - " + table.GetName(), false, table));


                //Set the correct interfaces checked
                TTDisplayMessageTemplateBase message = oldDevice as TTDisplayMessageTemplateBase;
                // Same matching as for displays, against the table's address.
                if (message != null)
                    this.clbInterfaces.SetItemChecked(i, message.mInterfaces.Values.Select(x => new TTAdres(x.mKey)).Any(x => x.Equals(table.Address)));
                else
                    this.clbInterfaces.SetItemChecked(i, false);

                i++;
            }
        }

        /// <summary>
        /// GetNewDevice
        /// </summary>
        /// <returns></returns>
        public TTDevice GetNewDevice() {
            // Null until OK completes; Cancel or closing the window leaves it null.
            return this.NewDevice;
        }

        /// <summary>
        /// BtnMessage is changed
        /// </summary>
        private void rdbMessage_CheckedChanged(object sender, EventArgs e) {
            // CheckedChanged fires for both the button being checked and the one being unchecked;
            // this guard lets only the newly checked button act.
            if (!this.rdbMessage.Checked) return;

            this.pnlMailProperties.Visible = false;
            this.PnlMessageProperties.Visible = true;

            FillDisplayList();
        }

        /// <summary>
        /// BtnEmail is changed
        /// </summary>
        private void rdbEmail_CheckedChanged(object sender, EventArgs e) {
            // Shows the mail panel; FillDisplayList then leaves only the GUI-table entries.
            if (!this.rdbEmail.Checked) return;

            this.pnlMailProperties.Visible = true;
            this.PnlMessageProperties.Visible = false;

            FillDisplayList();
        }

        /// <summary>
        /// BtnAlarm is changed
        /// </summary>
        private void rdbAlarm_CheckedChanged(object sender, EventArgs e) {
            // Alarm uses the display panel, like message, but with alarm-capable displays.
            if (!this.rdbAlarm.Checked)
                return;

            this.pnlMailProperties.Visible = false;
            this.PnlMessageProperties.Visible = true;

            this.FillDisplayList();
        }

        #endregion

        #region EventHandlers

        /// <summary>
        /// Button OK is clicked
        /// </summary>
        private void btnOk_Click(object sender, EventArgs e) {
            // When the stored function differs from the selected type the device is removed by
            // address; for example an alarm saved with rdbMessage checked is removed and replaced
            // by CreateMessage below.
            if (this.oldDevice != null) {
                if (oldDevice.Address.mFnc == (int)Functions.Alarm && !this.rdbAlarm.Checked || (oldDevice.Address.mFnc == (int)Functions.Message && !this.rdbMessage.Checked) || (oldDevice.Address.mFnc == (int)Functions.EMail && !this.rdbEmail.Checked)) {
                    WorkspaceContext.ProsoftWorkspaceContext.Current.DoipTableManager.RemoveDevice(this.oldDevice.Address);
                    this.oldDevice = null;
                }
            }

            if (this.oldDevice == null) {
                if (this.rdbMessage.Checked)
                    this.oldDevice = WorkspaceContext.ProsoftWorkspaceContext.Current.DoipTableManager.CreateMessage(WorkspaceContext.ProsoftWorkspaceContext.Current.ActiveCentralUnit.Nr);

                else if (this.rdbAlarm.Checked)
                    this.oldDevice = WorkspaceContext.ProsoftWorkspaceContext.Current.DoipTableManager.CreateAlarm(WorkspaceContext.ProsoftWorkspaceContext.Current.ActiveCentralUnit.Nr);

                else if (this.rdbEmail.Checked)
                    this.oldDevice = WorkspaceContext.ProsoftWorkspaceContext.Current.DoipTableManager.CreateEmail(WorkspaceContext.ProsoftWorkspaceContext.Current.ActiveCentralUnit.Nr);
            }

            // A blank or whitespace-only name keeps the existing name; otherwise the trimmed text
            // is used.
            this.oldDevice.Name = !String.IsNullOrWhiteSpace(this.txbName.Text) ? this.txbName.Text.Trim() : this.oldDevice.Name;

            TTDisplayMessageTemplateBase displayBase = this.oldDevice as TTDisplayMessageTemplateBase;
            if (displayBase != null) {
                // With no selection the previous Beeps is kept; the cast holds because FillBeeps
                // only adds ints.
                displayBase.Beeps = dudBeeps.SelectedItem != null ? (int)dudBeeps.SelectedItem : displayBase.Beeps;
                displayBase.Line1 = txbLine1.Text.Trim();
                displayBase.Line2 = txbLine2.Text.Trim();
                // Interfaces are rebuilt from the checked items with consecutive keys, displays
                // first and then GUI tables; two displays and one table give keys 0, 1 and 2.
                displayBase.mInterfaces.Clear();

                int i = 0;

                //Add all the units
                foreach (var cmb in this.clbInterfaces.CheckedItems.OfType<be.cyladex.nbtbase.classes.CmbObjectT<TTDevice>>()) {
                    // The item's GetHashCode() is stored as the key that FillDisplayList later
                    // turns back into a TTAdres to compare with each address.
                    displayBase.mInterfaces.Add(i, new LcdInfo(cmb.DataObject.GetHashCode(), true));
                    i++;
                }

                foreach (var cmb in this.clbInterfaces.CheckedItems.OfType<be.cyladex.nbtbase.classes.CmbObjectT<be.cyladex.guitable.guitable.DoipGuiTable>>()) {
                    displayBase.mInterfaces.Add(i, new LcdInfo(cmb.DataObject.GetHashCode(), true));
                    i++;
                }

            } else {
                TTEmail mail = this.oldDevice as TTEmail;
                if (mail != null) {
                    // Splitting on ';' and dropping blank entries, e.g.
                    // "a; b;" -> [a, b].
                    mail.EMailAdressen = txtTo.Text.Split(';').Select(x => x.Trim()).Where(x => x.Length > 0).ToList();
                    mail.Subject = txbSubject.Text.Trim();
                    mail.Body = txbMailBody.Text.Trim();
                }
            }

            // Both edited and newly created devices are added here, so this is where the form's
            // changes reach the table.
            WorkspaceContext.ProsoftWorkspaceContext.Current.DoipTableManager.AddDevice(this.oldDevice);

            // Flags the main form as having unsaved changes.
            this._frmList.FrmMain.SetSaved(false);

            // Set only after the table is updated, so callers reading GetNewDevice see the stored
            // device.
            this.NewDevice = oldDevice;

            Close();
        }

        /// <summary>
        /// Button Cancel is clicked
        /// </summary>
        private void btnCancel_Click(object sender, EventArgs e) {
            // The working device, a clone or the message created in the constructor, goes to
            // CancelNewDevice; NewDevice stays null.
            WorkspaceContext.ProsoftWorkspaceContext.Current.DoipTableManager.CancelNewDevice(this.oldDevice);
            Close();
        }

        #endregion
    }
}
