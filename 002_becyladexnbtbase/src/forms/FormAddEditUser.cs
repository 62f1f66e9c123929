/*
 * Runs a dialog that creates a new user or edits an existing one. The constructor loads the User's
 * fields into the controls, and Save writes them back only after every check passes. The group and
 * cloud-role lists are filled before InitializeModel, because InitializeModel selects items from
 * those lists. The PIN layout depends on the workspace's GlbVar pincode lengths: when the
 * user-part length is zero, the whole code goes into the prefix box and the postfix box is hidden.
 * Cards and tags sit in a BindingSource shown by the grid, and are turned into PortaAccessItem
 * objects both when checked and when saved.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Linq;
using System.Net.Mail;
using System.Windows.Forms;
using be.cyladex.nbtbase.classes;
using be.cyladex.nbtbase.usercontrols;
using be.cyladex.nbtbase.WorkspaceContext;
using be.cyladex.nbtfile.users;
using be.cyladex.nbtfile.users.cloud;
using be.cyladex.prosoft.forms;
using be.cyladex.prosoft.forms.ViewModels;

namespace be.cyladex.nbtbase.forms {
    public class FormAddEditUser : Form {
        /// <summary>
        /// Builds the delete icon once for all instances from a resource bitmap. Disposing the
        /// bitmap afterwards leaves the HICON returned by GetHicon in place, and that HICON is what
        /// the Icon wraps.
        /// </summary>
        static FormAddEditUser() {
            var bitmap = be.cyladex.prosoft.Properties.Resources.icon_delete02;
            delete     = Icon.FromHandle(bitmap.GetHicon());
            bitmap.Dispose();
        }

        /// <summary>
        /// Add mode: asks DoipTableManager for a new User and chains to the edit constructor, so
        /// both modes share the same setup.
        /// </summary>
        public FormAddEditUser(List<User> currentUsers) : this(ProsoftWorkspaceContext.Current.DoipTableManager.CreateUser(), currentUsers) {}

        /// <summary>
        /// currentUsers comes from the caller and is used as given, without filtering, by every
        /// uniqueness check. FillGroups and FillCloudAccess must run before InitializeModel,
        /// because InitializeModel picks selections out of the items they add.
        /// </summary>
        public FormAddEditUser(User user, List<User> currentUsers) {
            User              = user;
            this.currentUsers = currentUsers;
            InitializeComponent();
            FillGroups();
            FillCloudAccess();
            InitializeModel();
        }

        public User User { get; private set; }

        /// <summary>
        /// The combo items are the Group objects themselves. InitializeModel matches them by
        /// Address, and btnSave_Click casts SelectedItem back to Group.
        /// </summary>
        void FillGroups() { cmbGroup.Items.AddRange(ProsoftWorkspaceContext.Current.DoipTableManager.DoipTable.UserTable.Groups.Values.ToArray()); }

        void FillCloudAccess() {
            // Every CloudRoles value except Pending becomes an entry that carries the enum as
            // DataObject, with its text resolved through the translation service. Pending
            // therefore cannot be picked here.
            ResourceCmbObjectEnum<CloudRoles>[] cloudRoles = Enum.GetValues(typeof(CloudRoles)).OfType<CloudRoles>().Where(x => x    != CloudRoles.Pending)
                .Select(x => new ResourceCmbObjectEnum<CloudRoles>((int)x, x.ToString(), x, ProsoftWorkspaceContext.Current.TranslationResourceService)).ToArray();
            cmbCloudAccess.Items.AddRange(cloudRoles);
        }

        /// <summary>
        /// If no group matches User.Group, or no listed role matches the user's cloud role (for
        /// example Pending), that combo box is left with no selection. Cloud access and the
        /// system-integrator box start enabled only when the user already has an email address.
        /// </summary>
        void InitializeModel() {
            txtName.Text                       = User.Name;
            txtEmail.Text                      = User.EmailAddress;
            cmbGroup.SelectedItem              = cmbGroup.Items.OfType<Group>().FirstOrDefault(x => x.Address.Equals(User.Group));
            cmbCloudAccess.SelectedItem        = cmbCloudAccess.Items.OfType<ResourceCmbObjectEnum<CloudRoles>>().FirstOrDefault(x => x.DataObject == User.CloudRole.GetCloudRole());
            chkEnablePin.Checked               = User.HasPin;
            chkIsSystemIntegrator.Checked      = User.IsSystemIntegrator;
            cmbCloudAccess.Enabled             = !string.IsNullOrEmpty(User.EmailAddress);
            chkIsSystemIntegrator.Enabled      = !string.IsNullOrEmpty(User.EmailAddress);
            txtPrefix.Text                     = User.PrefixPincode;
            txtPostfix.Text                    = User.Pincode.ToString();
            // A zero user-part length means a single combined code. The prefix box then takes up
            // to 9 characters and the postfix box is disabled. Otherwise each box is limited to
            // its configured GlbVar length.
            if (ProsoftWorkspaceContext.Current.DoipTableManager.DoipTable.GlbVar.PincodeUserPartLength == 0) {
                txtPostfix.Enabled = false;
                txtPrefix.MaxLength = 9;
            } else {
                txtPostfix.Enabled  = true;
                txtPrefix.MaxLength  = ProsoftWorkspaceContext.Current.DoipTableManager.DoipTable.GlbVar.PincodePrefixLength;
                txtPostfix.MaxLength = ProsoftWorkspaceContext.Current.DoipTableManager.DoipTable.GlbVar.PincodeUserPartLength;
            }
            // The preview is built once both boxes hold their text. Calling the CheckedChanged
            // handler directly applies the enable and visibility rules for the initial HasPin
            // state, and clears both boxes if the PIN is off.
            GeneratePinPreview();
            chkEnablePin_CheckedChanged(this, EventArgs.Empty);
            chkLogPortaActifity.Checked = User.AllowLogging;
            // Each stored access item becomes a grid row. IsCard and IsTag are set from ItemType,
            // and the row keeps a reference to the original item.
            foreach (PortaItemViewModel porta in User.PortaAccessItems.Select(x => new PortaItemViewModel(x.Number, x.ItemType == PortaAccessItem.Type.Card, x.ItemType == PortaAccessItem.Type.Tag, x))) {
                portaItemViewModelBindingSource.Add(porta);
            }
        }

        /// <summary>
        /// Shows the prefix in clear text, then one asterisk per postfix character. For example,
        /// prefix 12 and postfix 3456 give "12****".
        /// </summary>
        void GeneratePinPreview() { lblPinCodeResult.Text = string.Concat(txtPrefix.Text, string.Concat(Enumerable.Repeat("*", txtPostfix.Text.Length))); }

        /// <summary>
        /// Column 3 is the delete button column. The chosen standard parts are painted first, then
        /// the shared icon is drawn 25 pixels in from the cell's left edge and 2 pixels above its
        /// top. Handled stops the default button face from being painted. Header cells (RowIndex
        /// -1) keep the default painting.
        /// </summary>
        void dgrCards_CellPainting(object sender, DataGridViewCellPaintingEventArgs e) {
            if (e.ColumnIndex == 3 && e.RowIndex >= 0) {
                e.Paint(e.CellBounds, DataGridViewPaintParts.Background | DataGridViewPaintParts.Border | DataGridViewPaintParts.ContentBackground | DataGridViewPaintParts.ContentForeground | DataGridViewPaintParts.Focus | DataGridViewPaintParts.SelectionBackground);
                e.Graphics.DrawIcon(delete, e.CellBounds.Left + 25, e.CellBounds.Top - 2);
                e.Handled = true;
            }
        }

        /// <summary>
        /// Deletion is driven by a hit test on the mouse position rather than by a cell event.
        /// Clicks on headers, or outside column 3, are ignored. Removing the bound view model from
        /// the binding source drops its row from the grid.
        /// </summary>
        void dgrCards_MouseClick(object sender, MouseEventArgs e) {
            DataGridView.HitTestInfo hitTest = dgrCards.HitTest(e.X, e.Y);
            if (hitTest.RowIndex < 0)
                return;
            if (hitTest.ColumnIndex != 3)
                return;
            object dataBoundItem = dgrCards.Rows[hitTest.RowIndex].DataBoundItem;
            portaItemViewModelBindingSource.Remove(dataBoundItem);
        }

        void txtPostfix_TextChanged(object sender, EventArgs e) { GeneratePinPreview(); }

        /// <summary>
        /// Lets through control keys such as Backspace, digits, and one '.' per box. Handled
        /// swallows every other typed key. For example, typing '.' into "12.3" is rejected because
        /// the text already holds a dot.
        /// </summary>
        void txtPrefix_KeyPress(object sender, KeyPressEventArgs e) {
            if (!char.IsControl(e.KeyChar) && !char.IsDigit(e.KeyChar) && e.KeyChar != '.') {
                e.Handled = true;
            }

            if (e.KeyChar == '.' && (sender as TextBox).Text.IndexOf('.') > -1) {
                e.Handled = true;
            }
        }

        /// <summary>
        /// Applies the same typing filter as txtPrefix_KeyPress, this time to the postfix box.
        /// </summary>
        void txtPostfix_KeyPress(object sender, KeyPressEventArgs e) {
            if (!char.IsControl(e.KeyChar) && !char.IsDigit(e.KeyChar) && e.KeyChar != '.') {
                e.Handled = true;
            }

            if (e.KeyChar == '.' && (sender as TextBox).Text.IndexOf('.') > -1) {
                e.Handled = true;
            }
        }

        /// <summary>
        /// The button adds rows only while there are fewer than two, which matches the two rows
        /// CheckCardNumberInUse reads by index. A new row starts as a card numbered 0, and
        /// validation rejects it until a number of 1000 or more is entered.
        /// </summary>
        void btnAddCardTag_Click(object sender, EventArgs e) {
            if (portaItemViewModelBindingSource.Count >= 2)
                return;
            portaItemViewModelBindingSource.Add(new PortaItemViewModel(0, true, false, null));
        }

        /// <summary>
        /// A checkbox click in the IsCard or IsTag column is held in the cell until the edit is
        /// committed. EndEdit pushes the new value into the bound view model at once. Header rows,
        /// rows not bound to a PortaItemViewModel, and other columns are ignored.
        /// </summary>
        void dgrCards_CellContentClick(object sender, DataGridViewCellEventArgs e) {
            if (e.RowIndex < 0)
                return;
            if (!(dgrCards.Rows[e.RowIndex].DataBoundItem is PortaItemViewModel))
                return;
            if (dgrCards.Columns[e.ColumnIndex].DataPropertyName == "IsCard") {
                dgrCards.EndEdit();
                return;
            }
            if (dgrCards.Columns[e.ColumnIndex].DataPropertyName == "IsTag") {
                dgrCards.EndEdit();
            }
        }

        void txtPrefix_TextChanged(object sender, EventArgs e) { GeneratePinPreview(); }

        void btnCancel_Click(object sender, EventArgs e) {
            DialogResult = DialogResult.Cancel;
            Close();
        }

        /// <summary>
        /// User is left untouched until PerformUserChecks returns null. When checks fail, all their
        /// messages are shown together and the dialog stays open. The stored email is lower-cased
        /// and trimmed. After validation, only an empty box reaches the branch that stores it as
        /// null.
        /// </summary>
        void btnSave_Click(object sender, EventArgs e) {
            string userCheckError = PerformUserChecks();
            if (userCheckError != null) {
                TTMessageBox.Show(this, userCheckError, MessageBoxButtons.OK, MessageBoxIcon.Asterisk, MessageBoxDefaultButton.Button1);
                return;
            }
            DialogResult        = DialogResult.OK;
            User.Name           = txtName.Text;
            User.EmailAddress   = txtEmail.Text.ToLower().Trim();
            if (User.EmailAddress != null && !User.EmailAddress.Contains("@"))
                 User.EmailAddress  = null;
            // Precondition: a group must be selected, because the result of the cast is
            // dereferenced right away.
            User.Group          = ((Group)cmbGroup.SelectedItem).Address;
            // The role object is found in CloudRoleBase.GetAllCloudRoles by matching GetCloudRole
            // to the selected enum value. With no selection, the user keeps its existing
            // CloudRole.
            if (cmbCloudAccess.SelectedItem != null)
                User.CloudRole  = CloudRoleBase.GetAllCloudRoles().FirstOrDefault(x => x.GetCloudRole() == ((ResourceCmbObjectEnum<CloudRoles>)cmbCloudAccess.SelectedItem).DataObject);
            User.IsSystemIntegrator = chkIsSystemIntegrator.Checked;
            User.AllowLogging   = chkLogPortaActifity.Checked;
            User.HasPin         = chkEnablePin.Checked;
            // With the PIN on, an empty box leaves the matching stored part unchanged. With the
            // PIN off, both parts are cleared to empty strings.
            if (User.HasPin) {
                if (!string.IsNullOrEmpty(txtPrefix.Text))
                    User.PrefixPincode = txtPrefix.Text;
                if (!string.IsNullOrEmpty(txtPostfix.Text))
                    User.Pincode = txtPostfix.Text;
            } else {
                User.PrefixPincode = "";
                User.Pincode = "";
            }

            // The access list is rebuilt from the grid rows as new objects. A row is stored as
            // Card when IsCard is set, and as Tag in every other case, including when both flags
            // are clear.
            User.PortaAccessItems = portaItemViewModelBindingSource.OfType<PortaItemViewModel>().Select(x => new PortaAccessItem { Number = x.Number, ItemType = x.IsCard ? PortaAccessItem.Type.Card : PortaAccessItem.Type.Tag }).ToList();

            // AddUser is called in both add and edit mode. DialogResult was set to OK above, so
            // the caller sees OK once the form closes.
            ProsoftWorkspaceContext.Current.DoipTableManager.AddUser(User);
            Close();
        }

        /// <summary>
        /// Runs the checks in the order email, name, cards, PIN, so every problem is reported at
        /// once. Each check adds at most one message, and each message is followed by a newline.
        /// Null means all checks passed.
        /// </summary>
        string PerformUserChecks() {
            var errorMessageList = new List<string>();
            if (CheckEmailAddressInUseOrWrongFormat(out string emailErrorMessage))
                errorMessageList.Add(emailErrorMessage);
            if (CheckUserNameInUse(out string nameErrorMessage))
                errorMessageList.Add(nameErrorMessage);
            if (CheckCardNumberInUse(out string cardErrorMessage))
                errorMessageList.Add(cardErrorMessage);
            if (CheckPincodeInUse(out string pincodeErrorMessage))
                errorMessageList.Add(pincodeErrorMessage);
            if (errorMessageList.Count > 0) {
                string result = "";
                for (int i = 0; i < errorMessageList.Count; i++) {
                    result += errorMessageList[i] + ("\n");
                }
                return result;
            }

            return null;
        }

        /// <summary>
        /// Runs only when the PIN is enabled. With a user part, the prefix must be at least
        /// PincodePrefixLength long and not equal to another user's prefix, and the postfix must be
        /// exactly PincodeUserPartLength long. Only the prefix is compared with other users.
        /// Without a user part, the prefix box holds the whole code, so it must meet the combined
        /// length and be unused.
        /// </summary>
        bool CheckPincodeInUse(out string pincodeErrorMessage) {
            if (chkEnablePin.Checked) {
                string prefix = txtPrefix.Text;
                string postfix = txtPostfix.Text;
                if (ProsoftWorkspaceContext.Current.DoipTableManager.DoipTable.GlbVar.PincodeUserPartLength != 0) {
                    if (!string.IsNullOrEmpty(prefix)) {
                        if (prefix.Length < ProsoftWorkspaceContext.Current.DoipTableManager.DoipTable.GlbVar.PincodePrefixLength) {
                            pincodeErrorMessage = FormAddEditUserStrings.Error_PrefixLength;
                            return true;
                        }

                        if (currentUsers.Any(x => prefix.Equals(x.PrefixPincode))) {
                            pincodeErrorMessage = FormAddEditUserStrings.Error_PrefixInUse;
                            return true;
                        }
                    } else {
                        pincodeErrorMessage = FormAddEditUserStrings.Error_PrefixEmpty;
                        return true;
                    }

                    if (!string.IsNullOrEmpty(postfix)) {
                        if (postfix.Length != ProsoftWorkspaceContext.Current.DoipTableManager.DoipTable.GlbVar.PincodeUserPartLength) {
                            pincodeErrorMessage = FormAddEditUserStrings.Error_CodeLength + " " + ProsoftWorkspaceContext.Current.DoipTableManager.DoipTable.GlbVar.PincodeUserPartLength.ToString();
                            return true;
                        }
                    } else {
                        pincodeErrorMessage = FormAddEditUserStrings.Error_CodeEmpty;
                        return true;
                    }
                } else {
                    if (!string.IsNullOrEmpty(prefix)) {
                        if (prefix.Length < ProsoftWorkspaceContext.Current.DoipTableManager.DoipTable.GlbVar.PincodePrefixLength + ProsoftWorkspaceContext.Current.DoipTableManager.DoipTable.GlbVar.PincodeUserPartLength) {
                            pincodeErrorMessage = FormAddEditUserStrings.Error_CodeLongEnough;
                            return true;
                        }

                        if (currentUsers.Any(x => prefix.Equals(x.PrefixPincode))) {
                            pincodeErrorMessage = FormAddEditUserStrings.Error_CodeInUse;
                            return true;
                        }
                    } else {
                        pincodeErrorMessage = FormAddEditUserStrings.Error_CodeEmpty;
                        return true;
                    }
                }

                // Checks the combined length of both boxes. For example, with prefix length 4 and
                // user-part length 2, prefix "1234" plus postfix "56" gives 6, which passes.
                if ((!string.IsNullOrEmpty(txtPrefix.Text)
                             ? txtPrefix.Text.Length
                             : 0) + (!string.IsNullOrEmpty(txtPostfix.Text)
                            ? txtPostfix.Text.Length
                            : 0)
                    < ProsoftWorkspaceContext.Current.DoipTableManager.DoipTable.GlbVar.PincodePrefixLength + ProsoftWorkspaceContext.Current.DoipTableManager.DoipTable.GlbVar.PincodeUserPartLength) {
                    pincodeErrorMessage = FormAddEditUserStrings.Error_CodeLongEnough;
                    return true;
                }
            }

            pincodeErrorMessage = null;
            return false;
        }

        /// <summary>
        /// Only the first two rows are tested against the 1000 minimum. A lower number, such as the
        /// 0 in a new row, gives the "number empty" message.
        /// </summary>
        bool CheckCardNumberInUse(out string cardNumberErrorMessage) {
            var cardList = portaItemViewModelBindingSource.OfType<PortaItemViewModel>().Select(x => new PortaAccessItem() { Number = x.Number, ItemType = x.IsCard ? PortaAccessItem.Type.Card : PortaAccessItem.Type.Tag }).ToList();
            if (cardList.Count > 0) {
                if (cardList[0].Number < 1000) {
                    cardNumberErrorMessage = FormAddEditUserStrings.Error_NumberEmpty;
                    return true;
                }

                if (cardList.Count > 1 && cardList[1].Number < 1000) {
                    cardNumberErrorMessage = FormAddEditUserStrings.Error_NumberEmpty;
                    return true;
                }

                // Each row's number is compared as text with other users' items. A user with two
                // or more items is compared on items 0 and 1, a user with one item on item 0, and
                // a user with no items never matches.
                if (cardList.Any(x => currentUsers.Any(y => {
                    if (y.PortaAccessItems.Count > 1)
                        return (y.PortaAccessItems[1].Number.ToString().Equals(x.Number.ToString()) || y.PortaAccessItems[0].Number.ToString().Equals(x.Number.ToString()));
                    else
                        return y.PortaAccessItems.Count > 0 && y.PortaAccessItems[0].Number.ToString().Equals(x.Number.ToString());
                }))) {
                    cardNumberErrorMessage = FormAddEditUserStrings.Error_NumberInUse;
                    return true;
                }
            }

            cardNumberErrorMessage = null;
            return false;
        }

        /// <summary>
        /// An empty name is an error. Names are compared after ToLower, so "Admin" clashes with
        /// "admin".
        /// </summary>
        bool CheckUserNameInUse(out string userErrorMessage) {
            string name = txtName.Text;
            if (string.IsNullOrEmpty(name)) {
                userErrorMessage = FormAddEditUserStrings.Error_NameEmpty;
                return true;
            }

            name = name.ToLower();
            if (currentUsers.Any(x => x.Name.ToLower().Equals(name))) {
                userErrorMessage = FormAddEditUserStrings.Error_NameInUse;
                return true;
            }

            userErrorMessage = null;
            return false;
        }

        /// <summary>
        /// An empty email is allowed and skips every check. Otherwise the lower-cased, trimmed text
        /// must contain '@' and '.', contain no space, differ from each stored address, and be
        /// accepted by the MailAddress constructor. The cheap string tests run first, before the
        /// uniqueness test and the parser.
        /// </summary>
        bool CheckEmailAddressInUseOrWrongFormat(out string emailErrorMessage) {
            string email = txtEmail.Text;
            if (!string.IsNullOrEmpty(email)) {
                email = email.ToLower().Trim();
                if (!email.Contains("@") || !email.Contains(".") || email.Contains(" ")) {
                    emailErrorMessage = FormAddEditUserStrings.Error_InvalidEmail;
                    return true;
                }

                if (currentUsers.Any(x => email.Equals(x.EmailAddress))) {
                    emailErrorMessage = FormAddEditUserStrings.Error_EmailAllInUse;
                    return true;
                }

                try {
                    new MailAddress(email);
                } catch (Exception) {
                    emailErrorMessage = FormAddEditUserStrings.Error_InvalidEmail;
                    return true;
                }
            }

            emailErrorMessage = null;
            return false;
        }

        /// <summary>
        /// The PIN controls are enabled or disabled to match the checkbox. Without a user part, the
        /// postfix box and its label are hidden, and the prefix label takes the postfix label's
        /// text because the single code is typed into the prefix box. Turning the PIN off blanks
        /// both boxes, and their TextChanged handlers then refresh the preview.
        /// </summary>
        void chkEnablePin_CheckedChanged(object sender, EventArgs e) {
            lblPrefix.Enabled            = chkEnablePin.Checked;
            lblPinCodeResultLabel.Enabled = chkEnablePin.Checked;
            txtPrefix.Enabled            = chkEnablePin.Checked;
            if (ProsoftWorkspaceContext.Current.DoipTableManager.DoipTable.GlbVar.PincodeUserPartLength != 0) {
                lblPostFix.Enabled  = chkEnablePin.Checked;
                txtPostfix.Enabled = chkEnablePin.Checked;
            } else {
                lblPostFix.Visible   = false;
                txtPostfix.Visible   = false;
                lblPrefix.Text = lblPostFix.Text;
            }
            if (!chkEnablePin.Checked) {
                txtPostfix.Text = null;
                txtPrefix.Text = null;
            }
        }

        /// <summary>
        /// Cloud access is enabled only if the text is non-empty and contains '@' and '.'. When it
        /// is not, the role is reset to the first item, and the system-integrator box is unchecked
        /// and disabled. This handler also fires when InitializeModel sets txtEmail.Text, before
        /// that method assigns the role and enabled states, so on load InitializeModel's later
        /// lines take effect.
        /// </summary>
        void txtEmail_TextChanged(object sender, EventArgs e) {
            cmbCloudAccess.Enabled = !string.IsNullOrEmpty(txtEmail.Text) && txtEmail.Text.Contains("@") && txtEmail.Text.Contains(".");
            if (!cmbCloudAccess.Enabled) {
                cmbCloudAccess.SelectedIndex     = 0;
                chkIsSystemIntegrator.Enabled = false;
                chkIsSystemIntegrator.Checked = false;
            } else {
                chkIsSystemIntegrator.Enabled = true;
            }
        }

        /// <summary>
        /// components owns the binding source, which was created with the container in
        /// InitializeComponent.
        /// </summary>
        protected override void Dispose(bool disposing) {
            if (disposing && components != null) {
                components.Dispose();
            }

            base.Dispose(disposing);
        }

        /// <summary>
        /// Builds the layout, applies localized resources and wires the event handlers. The grid is
        /// bound to portaItemViewModelBindingSource with columns added in the order Number, IsCard,
        /// IsTag, delete. That order is why the paint and click handlers treat column index 3 as
        /// the delete column.
        /// </summary>
        void InitializeComponent() {
            components = new Container();
            var resources = new ComponentResourceManager(typeof(FormAddEditUser));
            DataGridViewCellStyle dataGridViewCellStyle1 = new DataGridViewCellStyle();
            DataGridViewCellStyle dataGridViewCellStyle2 = new DataGridViewCellStyle();
            DataGridViewCellStyle dataGridViewCellStyle3 = new DataGridViewCellStyle();
            this.tblMain = new TableLayoutPanel();
            this.grbAccessControl = new GroupBox();
            this.tblAccessControl = new TableLayoutPanel();
            this.lblPinCodeResultLabel = new Label();
            this.lblPinCodeResult = new Label();
            this.pnlPin = new Panel();
            this.txtPostfix = new TextBox();
            this.lblPostFix = new Label();
            this.txtPrefix = new TextBox();
            this.lblPrefix = new Label();
            this.tblCards = new TableLayoutPanel();
            this.btnAddCardTag = new Button();
            this.tableLayoutPanel2 = new TableLayoutPanel();
            this.lblCarTagTitle = new Label();
            this.dgrCards = new DataGridView();
            this.numberDataGridViewTextBoxColumn = new DataGridViewTextBoxColumn();
            this.isCardDataGridViewCheckBoxColumn = new DataGridViewCheckBoxColumn();
            this.isTagDataGridViewCheckBoxColumn = new DataGridViewCheckBoxColumn();
            this.colnmDelete = new DataGridViewButtonColumn();
            this.portaItemViewModelBindingSource = new BindingSource(this.components);
            this.chkLogPortaActifity = new CheckBox();
            this.chkEnablePin = new CheckBox();
            this.gbrInfo = new GroupBox();
            this.tblInfo = new TableLayoutPanel();
            this.cmbCloudAccess = new ComboBox();
            this.txtEmail = new TextBox();
            this.lblCloudAccess = new Label();
            this.lblEmail = new Label();
            this.lblGroup = new Label();
            this.lblName = new Label();
            this.chkIsSystemIntegrator = new CheckBox();
            this.txtName = new TextBox();
            this.cmbGroup = new ComboBox();
            this.tableLayoutPanel1 = new TableLayoutPanel();
            this.btnCancel = new Button();
            this.btnSave = new Button();
            this.dataGridViewTextBoxColumn1 = new DataGridViewTextBoxColumn();
            this.dataGridViewCheckBoxColumn1 = new DataGridViewCheckBoxColumn();
            this.dataGridViewCheckBoxColumn2 = new DataGridViewCheckBoxColumn();
            this.tblMain.SuspendLayout();
            this.grbAccessControl.SuspendLayout();
            this.tblAccessControl.SuspendLayout();
            this.pnlPin.SuspendLayout();
            this.tblCards.SuspendLayout();
            this.tableLayoutPanel2.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dgrCards)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.portaItemViewModelBindingSource)).BeginInit();
            this.gbrInfo.SuspendLayout();
            this.tblInfo.SuspendLayout();
            this.tableLayoutPanel1.SuspendLayout();
            this.SuspendLayout();
            resources.ApplyResources(this.tblMain, "tblMain");
            this.tblMain.Controls.Add(this.grbAccessControl, 0, 1);
            this.tblMain.Controls.Add(this.gbrInfo, 0, 0);
            this.tblMain.Controls.Add(this.tableLayoutPanel1, 0, 2);
            this.tblMain.Name = "tblMain";
            this.grbAccessControl.Controls.Add(this.tblAccessControl);
            resources.ApplyResources(this.grbAccessControl, "grbAccessControl");
            this.grbAccessControl.Name = "grbAccessControl";
            this.grbAccessControl.TabStop = false;
            resources.ApplyResources(this.tblAccessControl, "tblAccessControl");
            this.tblAccessControl.Controls.Add(this.lblPinCodeResultLabel, 0, 1);
            this.tblAccessControl.Controls.Add(this.lblPinCodeResult, 1, 1);
            this.tblAccessControl.Controls.Add(this.pnlPin, 0, 2);
            this.tblAccessControl.Controls.Add(this.tblCards, 0, 3);
            this.tblAccessControl.Controls.Add(this.chkLogPortaActifity, 0, 4);
            this.tblAccessControl.Controls.Add(this.chkEnablePin, 0, 0);
            this.tblAccessControl.Name = "tblAccessControl";
            resources.ApplyResources(this.lblPinCodeResultLabel, "lblPinCodeResultLabel");
            this.lblPinCodeResultLabel.Name = "lblPinCodeResultLabel";
            resources.ApplyResources(this.lblPinCodeResult, "lblPinCodeResult");
            this.lblPinCodeResult.Name = "lblPinCodeResult";
            this.tblAccessControl.SetColumnSpan(this.pnlPin, 2);
            this.pnlPin.Controls.Add(this.txtPostfix);
            this.pnlPin.Controls.Add(this.lblPostFix);
            this.pnlPin.Controls.Add(this.txtPrefix);
            this.pnlPin.Controls.Add(this.lblPrefix);
            resources.ApplyResources(this.pnlPin, "pnlPin");
            this.pnlPin.Name = "pnlPin";
            resources.ApplyResources(this.txtPostfix, "txtPostfix");
            this.txtPostfix.Name = "txtPostfix";
            this.txtPostfix.UseSystemPasswordChar = true;
            this.txtPostfix.TextChanged += new EventHandler(this.txtPostfix_TextChanged);
            this.txtPostfix.KeyPress += new KeyPressEventHandler(this.txtPostfix_KeyPress);
            resources.ApplyResources(this.lblPostFix, "lblPostFix");
            this.lblPostFix.Name = "lblPostFix";
            resources.ApplyResources(this.txtPrefix, "txtPrefix");
            this.txtPrefix.Name = "txtPrefix";
            this.txtPrefix.TextChanged += new EventHandler(this.txtPrefix_TextChanged);
            this.txtPrefix.KeyPress += new KeyPressEventHandler(this.txtPrefix_KeyPress);
            resources.ApplyResources(this.lblPrefix, "lblPrefix");
            this.lblPrefix.Name = "lblPrefix";
            resources.ApplyResources(this.tblCards, "tblCards");
            this.tblAccessControl.SetColumnSpan(this.tblCards, 2);
            this.tblCards.Controls.Add(this.btnAddCardTag, 0, 1);
            this.tblCards.Controls.Add(this.tableLayoutPanel2, 0, 0);
            this.tblCards.Name = "tblCards";
            resources.ApplyResources(this.btnAddCardTag, "btnAddCardTag");
            this.btnAddCardTag.Name = "btnAddCardTag";
            this.btnAddCardTag.UseVisualStyleBackColor = true;
            this.btnAddCardTag.Click += new EventHandler(this.btnAddCardTag_Click);
            resources.ApplyResources(this.tableLayoutPanel2, "tableLayoutPanel2");
            this.tableLayoutPanel2.Controls.Add(this.lblCarTagTitle, 0, 0);
            this.tableLayoutPanel2.Controls.Add(this.dgrCards, 0, 1);
            this.tableLayoutPanel2.Name = "tableLayoutPanel2";
            resources.ApplyResources(this.lblCarTagTitle, "lblCarTagTitle");
            this.lblCarTagTitle.Name = "lblCarTagTitle";
            this.dgrCards.AllowUserToAddRows = false;
            this.dgrCards.AllowUserToDeleteRows = false;
            this.dgrCards.AllowUserToResizeColumns = false;
            this.dgrCards.AllowUserToResizeRows = false;
            resources.ApplyResources(this.dgrCards, "dgrCards");
            this.dgrCards.AutoGenerateColumns = false;
            this.dgrCards.BackgroundColor = SystemColors.ButtonFace;
            this.dgrCards.BorderStyle = BorderStyle.None;
            this.dgrCards.ColumnHeadersBorderStyle = DataGridViewHeaderBorderStyle.Single;
            dataGridViewCellStyle1.Alignment = DataGridViewContentAlignment.MiddleCenter;
            dataGridViewCellStyle1.BackColor = SystemColors.Control;
            dataGridViewCellStyle1.Font = new Font("Microsoft Sans Serif", 8.25F, FontStyle.Regular, GraphicsUnit.Point, 0);
            dataGridViewCellStyle1.ForeColor = SystemColors.WindowText;
            dataGridViewCellStyle1.SelectionBackColor = SystemColors.Highlight;
            dataGridViewCellStyle1.SelectionForeColor = SystemColors.HighlightText;
            dataGridViewCellStyle1.WrapMode = DataGridViewTriState.True;
            this.dgrCards.ColumnHeadersDefaultCellStyle = dataGridViewCellStyle1;
            this.dgrCards.ColumnHeadersHeightSizeMode = DataGridViewColumnHeadersHeightSizeMode.DisableResizing;
            this.dgrCards.Columns.AddRange(new DataGridViewColumn[] {
                            this.numberDataGridViewTextBoxColumn,
                            this.isCardDataGridViewCheckBoxColumn,
                            this.isTagDataGridViewCheckBoxColumn,
                            this.colnmDelete});
            this.dgrCards.DataSource = this.portaItemViewModelBindingSource;
            dataGridViewCellStyle2.Alignment = DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle2.BackColor = SystemColors.Window;
            dataGridViewCellStyle2.Font = new Font("Microsoft Sans Serif", 8.25F, FontStyle.Regular, GraphicsUnit.Point, 0);
            dataGridViewCellStyle2.ForeColor = SystemColors.ControlText;
            dataGridViewCellStyle2.SelectionBackColor = SystemColors.Highlight;
            dataGridViewCellStyle2.SelectionForeColor = SystemColors.HighlightText;
            dataGridViewCellStyle2.WrapMode = DataGridViewTriState.False;
            this.dgrCards.DefaultCellStyle = dataGridViewCellStyle2;
            this.dgrCards.Name = "dgrCards";
            dataGridViewCellStyle3.Alignment = DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle3.BackColor = SystemColors.Control;
            dataGridViewCellStyle3.Font = new Font("Microsoft Sans Serif", 8.25F, FontStyle.Regular, GraphicsUnit.Point, 0);
            dataGridViewCellStyle3.ForeColor = SystemColors.WindowText;
            dataGridViewCellStyle3.SelectionBackColor = SystemColors.Highlight;
            dataGridViewCellStyle3.SelectionForeColor = SystemColors.HighlightText;
            dataGridViewCellStyle3.WrapMode = DataGridViewTriState.True;
            this.dgrCards.RowHeadersDefaultCellStyle = dataGridViewCellStyle3;
            this.dgrCards.RowHeadersVisible = false;
            this.dgrCards.CellContentClick += new DataGridViewCellEventHandler(this.dgrCards_CellContentClick);
            this.dgrCards.CellPainting += new DataGridViewCellPaintingEventHandler(this.dgrCards_CellPainting);
            this.dgrCards.MouseClick += new MouseEventHandler(this.dgrCards_MouseClick);
            this.numberDataGridViewTextBoxColumn.DataPropertyName = "Number";
            this.numberDataGridViewTextBoxColumn.FillWeight = 150F;
            resources.ApplyResources(this.numberDataGridViewTextBoxColumn, "numberDataGridViewTextBoxColumn");
            this.numberDataGridViewTextBoxColumn.Name = "numberDataGridViewTextBoxColumn";
            this.isCardDataGridViewCheckBoxColumn.DataPropertyName = "IsCard";
            this.isCardDataGridViewCheckBoxColumn.FillWeight = 50F;
            resources.ApplyResources(this.isCardDataGridViewCheckBoxColumn, "isCardDataGridViewCheckBoxColumn");
            this.isCardDataGridViewCheckBoxColumn.Name = "isCardDataGridViewCheckBoxColumn";
            this.isCardDataGridViewCheckBoxColumn.Resizable = DataGridViewTriState.True;
            this.isTagDataGridViewCheckBoxColumn.DataPropertyName = "IsTag";
            this.isTagDataGridViewCheckBoxColumn.FillWeight = 50F;
            resources.ApplyResources(this.isTagDataGridViewCheckBoxColumn, "isTagDataGridViewCheckBoxColumn");
            this.isTagDataGridViewCheckBoxColumn.Name = "isTagDataGridViewCheckBoxColumn";
            this.isTagDataGridViewCheckBoxColumn.Resizable = DataGridViewTriState.True;
            this.colnmDelete.FillWeight = 75F;
            this.colnmDelete.FlatStyle = FlatStyle.Popup;
            resources.ApplyResources(this.colnmDelete, "colnmDelete");
            this.colnmDelete.Name = "colnmDelete";
            this.portaItemViewModelBindingSource.DataSource = typeof(PortaItemViewModel);
            resources.ApplyResources(this.chkLogPortaActifity, "chkLogPortaActifity");
            this.tblAccessControl.SetColumnSpan(this.chkLogPortaActifity, 2);
            this.chkLogPortaActifity.Name = "chkLogPortaActifity";
            this.chkLogPortaActifity.UseVisualStyleBackColor = true;
            resources.ApplyResources(this.chkEnablePin, "chkEnablePin");
            this.tblAccessControl.SetColumnSpan(this.chkEnablePin, 2);
            this.chkEnablePin.Name = "chkEnablePin";
            this.chkEnablePin.UseVisualStyleBackColor = true;
            this.chkEnablePin.CheckedChanged += new EventHandler(this.chkEnablePin_CheckedChanged);
            this.gbrInfo.Controls.Add(this.tblInfo);
            resources.ApplyResources(this.gbrInfo, "gbrInfo");
            this.gbrInfo.Name = "gbrInfo";
            this.gbrInfo.TabStop = false;
            resources.ApplyResources(this.tblInfo, "tblInfo");
            this.tblInfo.Controls.Add(this.cmbCloudAccess, 1, 3);
            this.tblInfo.Controls.Add(this.txtEmail, 1, 2);
            this.tblInfo.Controls.Add(this.lblCloudAccess, 0, 3);
            this.tblInfo.Controls.Add(this.lblEmail, 0, 2);
            this.tblInfo.Controls.Add(this.lblGroup, 0, 1);
            this.tblInfo.Controls.Add(this.lblName, 0, 0);
            this.tblInfo.Controls.Add(this.chkIsSystemIntegrator, 0, 4);
            this.tblInfo.Controls.Add(this.txtName, 1, 0);
            this.tblInfo.Controls.Add(this.cmbGroup, 1, 1);
            this.tblInfo.Name = "tblInfo";
            resources.ApplyResources(this.cmbCloudAccess, "cmbCloudAccess");
            this.cmbCloudAccess.DropDownStyle = ComboBoxStyle.DropDownList;
            this.cmbCloudAccess.FormattingEnabled = true;
            this.cmbCloudAccess.Name = "cmbCloudAccess";
            resources.ApplyResources(this.txtEmail, "txtEmail");
            this.txtEmail.Name = "txtEmail";
            this.txtEmail.TextChanged += new EventHandler(this.txtEmail_TextChanged);
            resources.ApplyResources(this.lblCloudAccess, "lblCloudAccess");
            this.lblCloudAccess.Name = "lblCloudAccess";
            resources.ApplyResources(this.lblEmail, "lblEmail");
            this.lblEmail.Name = "lblEmail";
            resources.ApplyResources(this.lblGroup, "lblGroup");
            this.lblGroup.Name = "lblGroup";
            resources.ApplyResources(this.lblName, "lblName");
            this.lblName.Name = "lblName";
            resources.ApplyResources(this.chkIsSystemIntegrator, "chkIsSystemIntegrator");
            this.tblInfo.SetColumnSpan(this.chkIsSystemIntegrator, 2);
            this.chkIsSystemIntegrator.Name = "chkIsSystemIntegrator";
            this.chkIsSystemIntegrator.UseVisualStyleBackColor = true;
            resources.ApplyResources(this.txtName, "txtName");
            this.txtName.Name = "txtName";
            resources.ApplyResources(this.cmbGroup, "cmbGroup");
            this.cmbGroup.DropDownStyle = ComboBoxStyle.DropDownList;
            this.cmbGroup.FormattingEnabled = true;
            this.cmbGroup.Name = "cmbGroup";
            resources.ApplyResources(this.tableLayoutPanel1, "tableLayoutPanel1");
            this.tableLayoutPanel1.Controls.Add(this.btnCancel, 2, 0);
            this.tableLayoutPanel1.Controls.Add(this.btnSave, 1, 0);
            this.tableLayoutPanel1.Name = "tableLayoutPanel1";
            resources.ApplyResources(this.btnCancel, "btnCancel");
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.UseVisualStyleBackColor = true;
            this.btnCancel.Click += new EventHandler(this.btnCancel_Click);
            resources.ApplyResources(this.btnSave, "btnSave");
            this.btnSave.Name = "btnSave";
            this.btnSave.UseVisualStyleBackColor = true;
            this.btnSave.Click += new EventHandler(this.btnSave_Click);
            this.dataGridViewTextBoxColumn1.DataPropertyName = "Number";
            this.dataGridViewTextBoxColumn1.FillWeight = 150F;
            resources.ApplyResources(this.dataGridViewTextBoxColumn1, "dataGridViewTextBoxColumn1");
            this.dataGridViewTextBoxColumn1.Name = "dataGridViewTextBoxColumn1";
            this.dataGridViewCheckBoxColumn1.DataPropertyName = "IsCard";
            this.dataGridViewCheckBoxColumn1.FillWeight = 50F;
            resources.ApplyResources(this.dataGridViewCheckBoxColumn1, "dataGridViewCheckBoxColumn1");
            this.dataGridViewCheckBoxColumn1.Name = "dataGridViewCheckBoxColumn1";
            this.dataGridViewCheckBoxColumn1.Resizable = DataGridViewTriState.True;
            this.dataGridViewCheckBoxColumn2.DataPropertyName = "IsTag";
            this.dataGridViewCheckBoxColumn2.FillWeight = 50F;
            resources.ApplyResources(this.dataGridViewCheckBoxColumn2, "dataGridViewCheckBoxColumn2");
            this.dataGridViewCheckBoxColumn2.Name = "dataGridViewCheckBoxColumn2";
            this.dataGridViewCheckBoxColumn2.Resizable = DataGridViewTriState.True;
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = AutoScaleMode.Font;
            this.Controls.Add(this.tblMain);
            this.FormBorderStyle = FormBorderStyle.FixedSingle;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "FormAddEditUser";
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.tblMain.ResumeLayout(false);
            this.grbAccessControl.ResumeLayout(false);
            this.tblAccessControl.ResumeLayout(false);
            this.tblAccessControl.PerformLayout();
            this.pnlPin.ResumeLayout(false);
            this.pnlPin.PerformLayout();
            this.tblCards.ResumeLayout(false);
            this.tableLayoutPanel2.ResumeLayout(false);
            this.tableLayoutPanel2.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dgrCards)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.portaItemViewModelBindingSource)).EndInit();
            this.gbrInfo.ResumeLayout(false);
            this.tblInfo.ResumeLayout(false);
            this.tblInfo.PerformLayout();
            this.tableLayoutPanel1.ResumeLayout(false);
            this.ResumeLayout(false);
        }


        /// <summary>
        /// Shared by all instances. It is set in the static constructor and drawn by
        /// dgrCards_CellPainting.
        /// </summary>
        static Icon                                delete;
        /// <summary>
        /// The list of users that the name, email, card and prefix uniqueness checks compare
        /// against.
        /// </summary>
        readonly List<User>                        currentUsers;
        IContainer                                 components;
        TableLayoutPanel                           tblMain;
        GroupBox                                   grbAccessControl;
        GroupBox                                   gbrInfo;
        TableLayoutPanel                           tblInfo;
        Label                                      lblCloudAccess;
        Label                                      lblEmail;
        Label                                      lblGroup;
        Label                                      lblName;
        CheckBox                                   chkIsSystemIntegrator;
        TableLayoutPanel                           tblAccessControl;
        ComboBox                                   cmbCloudAccess;
        TextBox                                    txtEmail;
        TextBox                                    txtName;
        ComboBox                                   cmbGroup;
        Panel                                      pnlPin;
        Label                                      lblPostFix;
        TextBox                                    txtPrefix;
        Label                                      lblPrefix;
        TextBox                                    txtPostfix;
        TableLayoutPanel                           tblCards;
        Button                        btnAddCardTag;
        CheckBox                      chkLogPortaActifity;
        TableLayoutPanel              tableLayoutPanel1;
        Button                        btnCancel;
        Button                        btnSave;
        TableLayoutPanel              tableLayoutPanel2;
        Label                         lblCarTagTitle;
        DataGridView                  dgrCards;
        BindingSource                 portaItemViewModelBindingSource;
        DataGridViewCheckBoxColumn    dataGridViewCheckBoxColumn1;
        DataGridViewCheckBoxColumn    dataGridViewCheckBoxColumn2;
        Label                         lblPinCodeResultLabel;
        Label                         lblPinCodeResult;
        CheckBox                      chkEnablePin;
        DataGridViewTextBoxColumn     dataGridViewTextBoxColumn1;
        DataGridViewTextBoxColumn     numberDataGridViewTextBoxColumn;
        DataGridViewCheckBoxColumn    isCardDataGridViewCheckBoxColumn;
        DataGridViewCheckBoxColumn    isTagDataGridViewCheckBoxColumn;
        DataGridViewButtonColumn      colnmDelete;
    }
}
