/*
 * A user control that shows which card readers a user group can use, and lets the rule for one
 * reader be edited in an embedded ReaderVisual. SetData fills the reader combo with three fixed
 * choices, keys 0 to 2, followed by one entry per access control of each reader. Picking an entry
 * writes its key to the model's ReaderKey and rebinds the grid. A ReaderKey PropertyChanged then
 * runs UpdateLayout, which either shows the grid or hides it and hands the first access rule to
 * the reader editor. SetData must run before any selection, because every handler reads mModel.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using be.cyladex.nbtbase.classes;
using be.cyladex.nbtbase.forms;
using be.cyladex.nbtbase.users;
using be.cyladex.nbtbase.usercontrols;
using be.cyladex.nbtbase.userControls;
using be.cyladex.nbtfile.doip;
using be.cyladex.nbtfile.doip.interfaces;
using be.cyladex.nbtfile.users;
using be.cyladex.nbtbase.WorkspaceContext;

namespace be.cyladex.nbtbase.cardsoft
{
    /// <summary>
    /// Summary description for AcessRuleListVisual.
    /// </summary>
    public class AccessRuleListVisual : FncSelectorContainer
    {
        #region Members
        /// <summary>
        /// Set by SetData; the combo, grid and layout handlers all read and write through it.
        /// </summary>
        private AccessRuleListModel mModel;
        #endregion

        public UserGroupModelBase UserGroupModel
        {
            get { return _userGroupModelBase; }
            set
            {
                if (_userGroupModelBase == value)
                    return;
                _userGroupModelBase = value;
            }
        }
        private UserGroupModelBase _userGroupModelBase;
        /// <summary>
        /// Workspace table used to build the reader display strings, and also passed to
        /// readerVisual1.
        /// </summary>
        private DoipTable mTable;
        private IContainer components;
        private TableLayoutPanel tlpMain;
        private Panel pnlUserNameLabel;
        private Label lblUserName;
        private TextBox txbUserName;
        private Panel pnlUserHasAccessOn;
        private Label lblUserHasAccessOn;
        private TTLineSeparatedComboBox cmbReader;
        private be.cyladex.nbtbase.cardsoft.ReaderVisual readerVisual1;
        private Panel panel1;
        private TextBox lblDefinedOnGroup;
        private Button btnEdit;
        private DataGridView dataGridView1;
        private Panel pnlDataGrid;
        private DataGridViewTextBoxColumn readerNameDataGridViewTextBoxColumn;
        private DataGridViewCheckBoxColumn accessDataGridViewCheckBoxColumn;
        private DataGridViewCheckBoxColumn hasConditionDataGridViewCheckBoxColumn;
        private DataGridViewCheckBoxColumn hasUserFunctionDataGridViewCheckBoxColumn;
        private BindingSource accessRuleModelBindingSource;

        /// <summary>
        /// Default Ctor.
        /// </summary>
        public AccessRuleListVisual()
        {
            InitializeComponent();

            // The embedded reader editor's events go to the handlers inherited from
            // FncSelectorContainer, so a host form can subscribe to New_Button_Clicked and
            // Edit_Button_Clicked on this control.
            readerVisual1.New_Button_Clicked += fncSelector_New_Button_Clicked;
            readerVisual1.Edit_Button_Clicked += fncSelector_Edit_Button_Clicked;
            readerVisual1.TableChanged += fncSelector_TableChanged;
        }

        #region Methods
        internal void SetData(UserGroupModelBase userGroupModel, AccessRuleListModel model)
        {
            this.mTable = ProsoftWorkspaceContext.Current.DoipTableManager.DoipTable;
            this.mModel = model;
            UserGroupModel = userGroupModel;
            // With this subscription, ReaderKey changes from any source re-run UpdateLayout, not
            // only picks made in the combo.
            this.mModel.PropertyChanged += new PropertyChangedEventHandler(mModel_PropertyChanged);

            txbUserName.Text = userGroupModel.Name;
            readerVisual1.SetTable(this.mTable);
            CheckShowGroupLabel();

            cmbReader.ClearItems();
            // Keys 0, 1 and 2 are the values that UpdateLayout tests for.
            cmbReader.AddItem(0, "No access");
            cmbReader.AddItem(1, "All readers");
            cmbReader.AddItem(2, "Advanced configuration (multiple readers)", true);
            foreach (CardInputInterface cardInputInterface in mModel.GetReaders())
            {
                foreach (TTAccessControl accessControl in cardInputInterface.mAccesssControls.Values)
                {
                    // Reader entries are keyed by the hash code of the access control's address,
                    // so a stored ReaderKey for one reader can select the matching entry again.
                    this.cmbReader.Items.Add(new CmbObject(accessControl.Address.GetHashCode(),
                        "Reader: " + this.mTable.GetDisplayString(accessControl.Address, false, true)));
                }
            }
            // UpdateLayout is called explicitly as well, so the layout is right even when setting
            // SelectedKey raises no change.
            cmbReader.SelectedKey = mModel.ReaderKey;
            UpdateLayout();
        }

        /// <summary>
        /// Collapses panel1, which holds the group label and edit button, to zero height; auto-size
        /// is turned off first so the panel does not grow back to fit its children.
        /// </summary>
        private void CheckShowGroupLabel()
        {
            panel1.AutoSize = false;
            panel1.AutoSize = false;
            panel1.Height = 0;
        }

        /// <summary>
        /// Stores the chosen key in the model before rebinding, so GetAccessRulesModel returns the
        /// rules for the new choice.
        /// </summary>
        private void cmbReader_SelectedIndexChanged(object sender, EventArgs e)
        {
            mModel.ReaderKey = cmbReader.SelectedKey;
            dataGridView1.DataSource = mModel.GetAccessRulesModel();
        }

        private void btnEdit_Click(object sender, EventArgs e)
        {
            
        }

        void mModel_PropertyChanged(object sender, PropertyChangedEventArgs e)
        {
            if (e.PropertyName == "ReaderKey")
            {
                UpdateLayout();
            }
        }

        /// <summary>
        /// Key 2 gives the grid row 100 percent of the spare height. Any other key sets that row to
        /// an absolute height of 0 and edits rule [0] directly. For example, key 1 forces
        /// rules[0].Access to true, while key 0 leaves Access unchanged. Either branch expects at
        /// least one rule.
        /// </summary>
        private void UpdateLayout()
        {
            if (mModel.ReaderKey == 2)
            {
                pnlDataGrid.Visible = true;
                tlpMain.RowStyles[tlpMain.GetRow(pnlDataGrid)].SizeType = SizeType.Percent;
                tlpMain.RowStyles[tlpMain.GetRow(pnlDataGrid)].Height = 100;
                readerVisual1.IsPartOfMultipleAccesRules = true;
            }
            else
            {
                pnlDataGrid.Visible = false;
                tlpMain.RowStyles[tlpMain.GetRow(pnlDataGrid)].SizeType = SizeType.Absolute;
                tlpMain.RowStyles[tlpMain.GetRow(pnlDataGrid)].Height = 0;
                if (mModel.ReaderKey != 0)
                    mModel.GetAccessRulesModel()[0].Access = true;
                readerVisual1.SetAccessRule(mModel.GetAccessRulesModel()[0]);
                readerVisual1.IsPartOfMultipleAccesRules = false;
            }
        }

        private void dataGridView1_SelectionChanged(object sender, EventArgs e)
        {
            // MultiSelect is off and selection is by full row, so at most one row is read here.
            if (dataGridView1.SelectedRows.Count > 0)
            {
                AccessRuleModel model = (AccessRuleModel)dataGridView1.SelectedRows[0].DataBoundItem;
                readerVisual1.SetAccessRule(model);
            }
        }

        /// <summary>
        /// Swaps the grid's cell and header colours between normal and greyed system colours,
        /// because a disabled DataGridView keeps its normal look by default.
        /// </summary>
        private void dataGridView1_EnabledChanged(object sender, EventArgs e)
        {
            if (dataGridView1.Enabled)
            {
                dataGridView1.DefaultCellStyle.BackColor = SystemColors.Window;
                dataGridView1.DefaultCellStyle.ForeColor = SystemColors.ControlText;

                dataGridView1.ColumnHeadersDefaultCellStyle.BackColor = SystemColors.Window;
                dataGridView1.ColumnHeadersDefaultCellStyle.ForeColor = SystemColors.ControlText;
                dataGridView1.EnableHeadersVisualStyles = true;
            }
            else
            {
                dataGridView1.DefaultCellStyle.BackColor = SystemColors.Control;
                dataGridView1.DefaultCellStyle.ForeColor = SystemColors.GrayText;
                dataGridView1.DefaultCellStyle.SelectionBackColor = SystemColors.Control;
                dataGridView1.DefaultCellStyle.SelectionForeColor = SystemColors.GrayText;

                dataGridView1.ColumnHeadersDefaultCellStyle.ForeColor = SystemColors.ControlDark;
                dataGridView1.ColumnHeadersDefaultCellStyle.SelectionForeColor = SystemColors.ControlDark;
                dataGridView1.ColumnHeadersDefaultCellStyle.SelectionBackColor = SystemColors.Control;
                // Clearing the current cell removes the selection highlight from the disabled
                // grid.
                dataGridView1.CurrentCell = null;
            }
        }
        #endregion

        #region Designer generated code
        protected override void Dispose(bool disposing)
        {
            // Disposes the designer container, which owns the binding source.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(AccessRuleListVisual));
            this.tlpMain = new System.Windows.Forms.TableLayoutPanel();
            this.pnlUserNameLabel = new System.Windows.Forms.Panel();
            this.lblUserName = new System.Windows.Forms.Label();
            this.txbUserName = new System.Windows.Forms.TextBox();
            this.pnlUserHasAccessOn = new System.Windows.Forms.Panel();
            this.lblUserHasAccessOn = new System.Windows.Forms.Label();
            this.cmbReader = new be.cyladex.nbtbase.usercontrols.TTLineSeparatedComboBox();
            this.panel1 = new System.Windows.Forms.Panel();
            this.lblDefinedOnGroup = new System.Windows.Forms.TextBox();
            this.btnEdit = new System.Windows.Forms.Button();
            this.readerVisual1 = new be.cyladex.nbtbase.cardsoft.ReaderVisual();
            this.pnlDataGrid = new System.Windows.Forms.Panel();
            this.dataGridView1 = new System.Windows.Forms.DataGridView();
            this.readerNameDataGridViewTextBoxColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.accessDataGridViewCheckBoxColumn = new System.Windows.Forms.DataGridViewCheckBoxColumn();
            this.hasConditionDataGridViewCheckBoxColumn = new System.Windows.Forms.DataGridViewCheckBoxColumn();
            this.hasUserFunctionDataGridViewCheckBoxColumn = new System.Windows.Forms.DataGridViewCheckBoxColumn();
            this.accessRuleModelBindingSource = new System.Windows.Forms.BindingSource(this.components);
            this.tlpMain.SuspendLayout();
            this.pnlUserNameLabel.SuspendLayout();
            this.pnlUserHasAccessOn.SuspendLayout();
            this.panel1.SuspendLayout();
            this.pnlDataGrid.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dataGridView1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.accessRuleModelBindingSource)).BeginInit();
            this.SuspendLayout();
            // 
            // tlpMain
            // 
            resources.ApplyResources(this.tlpMain, "tlpMain");
            this.tlpMain.Controls.Add(this.pnlUserNameLabel, 0, 0);
            this.tlpMain.Controls.Add(this.txbUserName, 1, 0);
            this.tlpMain.Controls.Add(this.pnlUserHasAccessOn, 0, 2);
            this.tlpMain.Controls.Add(this.cmbReader, 1, 2);
            this.tlpMain.Controls.Add(this.panel1, 1, 1);
            this.tlpMain.Controls.Add(this.readerVisual1, 0, 4);
            this.tlpMain.Controls.Add(this.pnlDataGrid, 0, 3);
            this.tlpMain.Name = "tlpMain";
            // 
            // pnlUserNameLabel
            // 
            resources.ApplyResources(this.pnlUserNameLabel, "pnlUserNameLabel");
            this.pnlUserNameLabel.Controls.Add(this.lblUserName);
            this.pnlUserNameLabel.Name = "pnlUserNameLabel";
            // 
            // lblUserName
            // 
            resources.ApplyResources(this.lblUserName, "lblUserName");
            this.lblUserName.Name = "lblUserName";
            // 
            // txbUserName
            // 
            resources.ApplyResources(this.txbUserName, "txbUserName");
            this.txbUserName.Name = "txbUserName";
            this.txbUserName.ReadOnly = true;
            // 
            // pnlUserHasAccessOn
            // 
            resources.ApplyResources(this.pnlUserHasAccessOn, "pnlUserHasAccessOn");
            this.pnlUserHasAccessOn.Controls.Add(this.lblUserHasAccessOn);
            this.pnlUserHasAccessOn.Name = "pnlUserHasAccessOn";
            // 
            // lblUserHasAccessOn
            // 
            resources.ApplyResources(this.lblUserHasAccessOn, "lblUserHasAccessOn");
            this.lblUserHasAccessOn.Name = "lblUserHasAccessOn";
            // 
            // cmbReader
            // 
            resources.ApplyResources(this.cmbReader, "cmbReader");
            this.cmbReader.DrawMode = System.Windows.Forms.DrawMode.OwnerDrawVariable;
            this.cmbReader.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbReader.FormattingEnabled = true;
            this.cmbReader.Name = "cmbReader";
            this.cmbReader.SelectedItem = null;
            this.cmbReader.SelectedKey = -1;
            this.cmbReader.SelectedIndexChanged += new System.EventHandler(this.cmbReader_SelectedIndexChanged);
            // 
            // panel1
            // 
            resources.ApplyResources(this.panel1, "panel1");
            this.panel1.Controls.Add(this.lblDefinedOnGroup);
            this.panel1.Controls.Add(this.btnEdit);
            this.panel1.Name = "panel1";
            // 
            // lblDefinedOnGroup
            // 
            resources.ApplyResources(this.lblDefinedOnGroup, "lblDefinedOnGroup");
            this.lblDefinedOnGroup.Name = "lblDefinedOnGroup";
            this.lblDefinedOnGroup.ReadOnly = true;
            // 
            // btnEdit
            // 
            resources.ApplyResources(this.btnEdit, "btnEdit");
            this.btnEdit.Name = "btnEdit";
            this.btnEdit.Click += new System.EventHandler(this.btnEdit_Click);
            // 
            // readerVisual1
            // 
            resources.ApplyResources(this.readerVisual1, "readerVisual1");
            this.tlpMain.SetColumnSpan(this.readerVisual1, 2);
            this.readerVisual1.Name = "readerVisual1";
            // 
            // pnlDataGrid
            // 
            resources.ApplyResources(this.pnlDataGrid, "pnlDataGrid");
            this.tlpMain.SetColumnSpan(this.pnlDataGrid, 2);
            this.pnlDataGrid.Controls.Add(this.dataGridView1);
            this.pnlDataGrid.Name = "pnlDataGrid";
            // 
            // dataGridView1
            // 
            this.dataGridView1.AllowUserToAddRows = false;
            this.dataGridView1.AllowUserToDeleteRows = false;
            this.dataGridView1.AllowUserToResizeColumns = false;
            this.dataGridView1.AllowUserToResizeRows = false;
            this.dataGridView1.AutoGenerateColumns = false;
            this.dataGridView1.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dataGridView1.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.readerNameDataGridViewTextBoxColumn,
            this.accessDataGridViewCheckBoxColumn,
            this.hasConditionDataGridViewCheckBoxColumn,
            this.hasUserFunctionDataGridViewCheckBoxColumn});
            this.dataGridView1.DataSource = this.accessRuleModelBindingSource;
            resources.ApplyResources(this.dataGridView1, "dataGridView1");
            this.dataGridView1.MultiSelect = false;
            this.dataGridView1.Name = "dataGridView1";
            this.dataGridView1.ReadOnly = true;
            this.dataGridView1.RowHeadersVisible = false;
            this.dataGridView1.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.dataGridView1.SelectionChanged += new System.EventHandler(this.dataGridView1_SelectionChanged);
            this.dataGridView1.EnabledChanged += new System.EventHandler(this.dataGridView1_EnabledChanged);
            // 
            // readerNameDataGridViewTextBoxColumn
            // 
            this.readerNameDataGridViewTextBoxColumn.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
            this.readerNameDataGridViewTextBoxColumn.DataPropertyName = "ReaderName";
            resources.ApplyResources(this.readerNameDataGridViewTextBoxColumn, "readerNameDataGridViewTextBoxColumn");
            this.readerNameDataGridViewTextBoxColumn.Name = "readerNameDataGridViewTextBoxColumn";
            this.readerNameDataGridViewTextBoxColumn.ReadOnly = true;
            // 
            // accessDataGridViewCheckBoxColumn
            // 
            this.accessDataGridViewCheckBoxColumn.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.ColumnHeader;
            this.accessDataGridViewCheckBoxColumn.DataPropertyName = "Access";
            resources.ApplyResources(this.accessDataGridViewCheckBoxColumn, "accessDataGridViewCheckBoxColumn");
            this.accessDataGridViewCheckBoxColumn.Name = "accessDataGridViewCheckBoxColumn";
            this.accessDataGridViewCheckBoxColumn.ReadOnly = true;
            // 
            // hasConditionDataGridViewCheckBoxColumn
            // 
            this.hasConditionDataGridViewCheckBoxColumn.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.ColumnHeader;
            this.hasConditionDataGridViewCheckBoxColumn.DataPropertyName = "HasCondition";
            resources.ApplyResources(this.hasConditionDataGridViewCheckBoxColumn, "hasConditionDataGridViewCheckBoxColumn");
            this.hasConditionDataGridViewCheckBoxColumn.Name = "hasConditionDataGridViewCheckBoxColumn";
            this.hasConditionDataGridViewCheckBoxColumn.ReadOnly = true;
            // 
            // hasUserFunctionDataGridViewCheckBoxColumn
            // 
            this.hasUserFunctionDataGridViewCheckBoxColumn.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.ColumnHeader;
            this.hasUserFunctionDataGridViewCheckBoxColumn.DataPropertyName = "HasUserFunction";
            resources.ApplyResources(this.hasUserFunctionDataGridViewCheckBoxColumn, "hasUserFunctionDataGridViewCheckBoxColumn");
            this.hasUserFunctionDataGridViewCheckBoxColumn.Name = "hasUserFunctionDataGridViewCheckBoxColumn";
            this.hasUserFunctionDataGridViewCheckBoxColumn.ReadOnly = true;
            // 
            // accessRuleModelBindingSource
            // 
            this.accessRuleModelBindingSource.DataSource = typeof(be.cyladex.nbtbase.users.AccessRuleModel);
            // 
            // AccessRuleListVisual
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.tlpMain);
            this.Name = "AccessRuleListVisual";
            this.tlpMain.ResumeLayout(false);
            this.tlpMain.PerformLayout();
            this.pnlUserNameLabel.ResumeLayout(false);
            this.pnlUserNameLabel.PerformLayout();
            this.pnlUserHasAccessOn.ResumeLayout(false);
            this.pnlUserHasAccessOn.PerformLayout();
            this.panel1.ResumeLayout(false);
            this.panel1.PerformLayout();
            this.pnlDataGrid.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.dataGridView1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.accessRuleModelBindingSource)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }
        #endregion
    }
}
