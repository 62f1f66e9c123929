/*
 * Lets the user manage the central units in the workspace's shared DoipTable: list them in a grid,
 * add, delete, rename, change type, attach a discovered unit's network data, open its web page and
 * start a factory reset. Each edit is written straight into tabel, so the dialog has no cancel
 * step. Selecting a grid row loads that unit into mCentrale, and the other handlers then change
 * it. FillCentralUnits rebuilds the grid after each structural change and reselects a unit by
 * number, which raises SelectionChanged again and reloads the detail fields. mSelectionChanging
 * keeps the radio and name handlers from writing back while code fills those fields, and
 * AddedCentrals limits type changes to units created in this dialog.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Diagnostics;
using System.Drawing;
using System.Linq;
using System.Text;
using System.Windows.Forms;
using be.cyladex.communication;
using be.cyladex.communication.Interfaces;
using be.cyladex.connection;
using be.cyladex.connection.Interfaces;
using be.cyladex.nbtbase.classes;
using be.cyladex.nbtbase.doip;
using be.cyladex.nbtbase.usercontrols;
using be.cyladex.nbtbase.WorkspaceContext;
using be.cyladex.nbtfile.doip;
using be.cyladex.nbtfile.doip.Definitions;
using be.cyladex.nbtfile.doip.interfaces;
using be.cyladex.prosoft.Classes;
using be.cyladex.prosoft.forms;

namespace be.cyladex.nbtbase.forms
{
    /// <summary>
    /// Summary description for FormHardware.
    /// </summary>
    public class FormHardware : Form
    {
        /// <summary>
        /// The workspace's shared table; units and interfaces removed or added here change it
        /// directly.
        /// </summary>
        private DoipTable tabel;
        /// <summary>
        /// Looked up once when the form is built; its Alias is passed to each new NANOS unit this
        /// form creates.
        /// </summary>
        private TdsInterfaceDefinition nanoDefinition = ProsoftWorkspaceContext.Current.DoipTableManager.TdsInterfaceService.GetTdsInterfaceDefinition("TDS10300");
        private TdsInterfaceDefinition picoDefinition = ProsoftWorkspaceContext.Current.DoipTableManager.TdsInterfaceService.GetTdsInterfaceDefinition("TDS10309");

        /// <summary>
        /// The unit behind the selected grid row, set only in dtgCentralUnits_SelectionChanged;
        /// every edit handler changes this object.
        /// </summary>
        private CentralUnit mCentrale;
        /// <summary>
        /// True while SelectionChanged writes the detail controls, so their change handlers don't
        /// treat those writes as user edits.
        /// </summary>
        private bool mSelectionChanging;
        private FormMain FrmMain;

        /// <summary>
        /// Numbers of units created during this dialog; only these may have their type switched,
        /// through the enabled type radio buttons.
        /// </summary>
        private List<int> AddedCentrals = new List<int>();

        /// <summary>
        /// Required designer variable.
        /// </summary>
        private Container components = null;

        private GroupBox grbCentralUnits;
        private DataGridView dtgCentralUnits;
        private GroupBox grbCentralUnitData;
        private Button btnOK;
        private Button btnDelete;
        private Button btnFactoryReset;
        private Button btnNew;
        private Label lblName;
        private RadioButton rdbDoip;
        private TextBox txbName;
        private GroupBox gbrExtension;
        private RadioButton rdbAuto2Extension;
        private RadioButton rdbNoExtension;
        private TextBox txbSerialNumber;
        private Label lblSerialNumber;
        private GroupBox grbCommunication;
        private TextBox txbMacAdres;
        private TextBox txbIPAdres;
        private Label lblMacAdres;
        private Label lblIPadres;
        private DataGridViewTextBoxColumn Identifier;
        private DataGridViewTextBoxColumn ColName;
        private TextBox txbPortNr;
        private Label lblPortNr;
        private Button btnConfigure;
        private Button btnSearch;
        private RadioButton rdbPicos;

        public FormHardware(FormMain parent)
        {
            //
            // Required for Windows Form Designer support
            //
            InitializeComponent();

            //Button Add
            btnNew.Enabled = true;

            FrmMain = parent;

            tabel = ProsoftWorkspaceContext.Current.DoipTableManager.DoipTable;

            // Selects unit 1 if it exists; selecting it fills the detail fields through
            // SelectionChanged.
            FillCentralUnits(1);
        }

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
                if (components != null)
                {
                    components.Dispose();
                }
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            ComponentResourceManager resources = new ComponentResourceManager(typeof(FormHardware));
            this.grbCentralUnits = new System.Windows.Forms.GroupBox();
            this.btnFactoryReset = new System.Windows.Forms.Button();
            this.btnConfigure = new System.Windows.Forms.Button();
            this.btnSearch = new System.Windows.Forms.Button();
            this.btnDelete = new System.Windows.Forms.Button();
            this.btnNew = new System.Windows.Forms.Button();
            this.dtgCentralUnits = new System.Windows.Forms.DataGridView();
            this.Identifier = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.ColName = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.grbCentralUnitData = new System.Windows.Forms.GroupBox();
            this.rdbPicos = new System.Windows.Forms.RadioButton();
            this.txbSerialNumber = new System.Windows.Forms.TextBox();
            this.lblSerialNumber = new System.Windows.Forms.Label();
            this.rdbDoip = new System.Windows.Forms.RadioButton();
            this.txbName = new System.Windows.Forms.TextBox();
            this.lblName = new System.Windows.Forms.Label();
            this.btnOK = new System.Windows.Forms.Button();
            this.gbrExtension = new System.Windows.Forms.GroupBox();
            this.rdbAuto2Extension = new System.Windows.Forms.RadioButton();
            this.rdbNoExtension = new System.Windows.Forms.RadioButton();
            this.grbCommunication = new System.Windows.Forms.GroupBox();
            this.txbPortNr = new System.Windows.Forms.TextBox();
            this.lblPortNr = new System.Windows.Forms.Label();
            this.txbMacAdres = new System.Windows.Forms.TextBox();
            this.txbIPAdres = new System.Windows.Forms.TextBox();
            this.lblMacAdres = new System.Windows.Forms.Label();
            this.lblIPadres = new System.Windows.Forms.Label();
            this.grbCentralUnits.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)this.dtgCentralUnits).BeginInit();
            this.grbCentralUnitData.SuspendLayout();
            this.gbrExtension.SuspendLayout();
            this.grbCommunication.SuspendLayout();
            this.SuspendLayout();
            // 
            // grbCentralUnits
            // 
            this.grbCentralUnits.Controls.Add(this.btnFactoryReset);
            this.grbCentralUnits.Controls.Add(this.btnConfigure);
            this.grbCentralUnits.Controls.Add(this.btnSearch);
            this.grbCentralUnits.Controls.Add(this.btnDelete);
            this.grbCentralUnits.Controls.Add(this.btnNew);
            this.grbCentralUnits.Controls.Add(this.dtgCentralUnits);
            resources.ApplyResources(this.grbCentralUnits, "grbCentralUnits");
            this.grbCentralUnits.Name = "grbCentralUnits";
            this.grbCentralUnits.TabStop = false;
            // 
            // btnFactoryReset
            // 
            resources.ApplyResources(this.btnFactoryReset, "btnFactoryReset");
            this.btnFactoryReset.Name = "btnFactoryReset";
            this.btnFactoryReset.UseVisualStyleBackColor = true;
            this.btnFactoryReset.Click += new System.EventHandler(this.btnFactoryReset_Click);
            // 
            // btnConfigure
            // 
            resources.ApplyResources(this.btnConfigure, "btnConfigure");
            this.btnConfigure.Name = "btnConfigure";
            this.btnConfigure.UseVisualStyleBackColor = true;
            this.btnConfigure.Click += new System.EventHandler(this.btnConfigure_Click);
            // 
            // btnSearch
            // 
            resources.ApplyResources(this.btnSearch, "btnSearch");
            this.btnSearch.Name = "btnSearch";
            this.btnSearch.UseVisualStyleBackColor = true;
            this.btnSearch.Click += new System.EventHandler(this.btnSearch_Click);
            // 
            // btnDelete
            // 
            resources.ApplyResources(this.btnDelete, "btnDelete");
            this.btnDelete.Name = "btnDelete";
            this.btnDelete.UseVisualStyleBackColor = true;
            this.btnDelete.Click += new System.EventHandler(this.btnDelete_Click);
            // 
            // btnNew
            // 
            resources.ApplyResources(this.btnNew, "btnNew");
            this.btnNew.Name = "btnNew";
            this.btnNew.UseVisualStyleBackColor = true;
            this.btnNew.Click += new System.EventHandler(this.btnNew_Click);
            // 
            // dtgCentralUnits
            // 
            this.dtgCentralUnits.AllowUserToAddRows = false;
            this.dtgCentralUnits.AllowUserToDeleteRows = false;
            this.dtgCentralUnits.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dtgCentralUnits.ColumnHeadersVisible = false;
            this.dtgCentralUnits.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.Identifier,
            this.ColName});
            this.dtgCentralUnits.EditMode = System.Windows.Forms.DataGridViewEditMode.EditProgrammatically;
            resources.ApplyResources(this.dtgCentralUnits, "dtgCentralUnits");
            this.dtgCentralUnits.MultiSelect = false;
            this.dtgCentralUnits.Name = "dtgCentralUnits";
            this.dtgCentralUnits.ReadOnly = true;
            this.dtgCentralUnits.RowHeadersVisible = false;
            this.dtgCentralUnits.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.dtgCentralUnits.SelectionChanged += new System.EventHandler(this.dtgCentralUnits_SelectionChanged);
            // 
            // Identifier
            // 
            this.Identifier.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
            this.Identifier.FillWeight = 15F;
            resources.ApplyResources(this.Identifier, "Identifier");
            this.Identifier.Name = "Identifier";
            this.Identifier.ReadOnly = true;
            // 
            // ColName
            // 
            this.ColName.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
            this.ColName.FillWeight = 85F;
            resources.ApplyResources(this.ColName, "ColName");
            this.ColName.Name = "ColName";
            this.ColName.ReadOnly = true;
            // 
            // grbCentralUnitData
            // 
            this.grbCentralUnitData.Controls.Add(this.rdbPicos);
            this.grbCentralUnitData.Controls.Add(this.txbSerialNumber);
            this.grbCentralUnitData.Controls.Add(this.lblSerialNumber);
            this.grbCentralUnitData.Controls.Add(this.rdbDoip);
            this.grbCentralUnitData.Controls.Add(this.txbName);
            this.grbCentralUnitData.Controls.Add(this.lblName);
            resources.ApplyResources(this.grbCentralUnitData, "grbCentralUnitData");
            this.grbCentralUnitData.Name = "grbCentralUnitData";
            this.grbCentralUnitData.TabStop = false;
            // 
            // rdbPicos
            // 
            resources.ApplyResources(this.rdbPicos, "rdbPicos");
            this.rdbPicos.Name = "rdbPicos";
            this.rdbPicos.TabStop = true;
            this.rdbPicos.Tag = "10309";
            this.rdbPicos.UseVisualStyleBackColor = true;
            this.rdbPicos.CheckedChanged += new System.EventHandler(this.Type_CheckChanged);
            // 
            // txbSerialNumber
            // 
            resources.ApplyResources(this.txbSerialNumber, "txbSerialNumber");
            this.txbSerialNumber.Name = "txbSerialNumber";
            this.txbSerialNumber.ReadOnly = true;
            // 
            // lblSerialNumber
            // 
            resources.ApplyResources(this.lblSerialNumber, "lblSerialNumber");
            this.lblSerialNumber.Name = "lblSerialNumber";
            // 
            // rdbDoip
            // 
            resources.ApplyResources(this.rdbDoip, "rdbDoip");
            this.rdbDoip.Name = "rdbDoip";
            this.rdbDoip.TabStop = true;
            this.rdbDoip.Tag = "10300";
            this.rdbDoip.UseVisualStyleBackColor = true;
            // 
            // txbName
            // 
            resources.ApplyResources(this.txbName, "txbName");
            this.txbName.Name = "txbName";
            this.txbName.Leave += new System.EventHandler(this.txbName_Leave);
            // 
            // lblName
            // 
            resources.ApplyResources(this.lblName, "lblName");
            this.lblName.Name = "lblName";
            // 
            // btnOK
            // 
            resources.ApplyResources(this.btnOK, "btnOK");
            this.btnOK.Name = "btnOK";
            this.btnOK.UseVisualStyleBackColor = true;
            this.btnOK.Click += new System.EventHandler(this.btnOK_Click);
            // 
            // gbrExtension
            // 
            this.gbrExtension.Controls.Add(this.rdbAuto2Extension);
            this.gbrExtension.Controls.Add(this.rdbNoExtension);
            resources.ApplyResources(this.gbrExtension, "gbrExtension");
            this.gbrExtension.Name = "gbrExtension";
            this.gbrExtension.TabStop = false;
            // 
            // rdbAuto2Extension
            // 
            resources.ApplyResources(this.rdbAuto2Extension, "rdbAuto2Extension");
            this.rdbAuto2Extension.Name = "rdbAuto2Extension";
            this.rdbAuto2Extension.TabStop = true;
            this.rdbAuto2Extension.UseVisualStyleBackColor = true;
            this.rdbAuto2Extension.CheckedChanged += new System.EventHandler(this.Extention_CheckChanged);
            // 
            // rdbNoExtension
            // 
            resources.ApplyResources(this.rdbNoExtension, "rdbNoExtension");
            this.rdbNoExtension.Name = "rdbNoExtension";
            this.rdbNoExtension.TabStop = true;
            this.rdbNoExtension.UseVisualStyleBackColor = true;
            this.rdbNoExtension.CheckedChanged += new System.EventHandler(this.Extention_CheckChanged);
            // 
            // grbCommunication
            // 
            this.grbCommunication.Controls.Add(this.txbPortNr);
            this.grbCommunication.Controls.Add(this.lblPortNr);
            this.grbCommunication.Controls.Add(this.txbMacAdres);
            this.grbCommunication.Controls.Add(this.txbIPAdres);
            this.grbCommunication.Controls.Add(this.lblMacAdres);
            this.grbCommunication.Controls.Add(this.lblIPadres);
            resources.ApplyResources(this.grbCommunication, "grbCommunication");
            this.grbCommunication.Name = "grbCommunication";
            this.grbCommunication.TabStop = false;
            // 
            // txbPortNr
            // 
            resources.ApplyResources(this.txbPortNr, "txbPortNr");
            this.txbPortNr.Name = "txbPortNr";
            this.txbPortNr.ReadOnly = true;
            // 
            // lblPortNr
            // 
            resources.ApplyResources(this.lblPortNr, "lblPortNr");
            this.lblPortNr.Name = "lblPortNr";
            // 
            // txbMacAdres
            // 
            resources.ApplyResources(this.txbMacAdres, "txbMacAdres");
            this.txbMacAdres.Name = "txbMacAdres";
            this.txbMacAdres.ReadOnly = true;
            // 
            // txbIPAdres
            // 
            resources.ApplyResources(this.txbIPAdres, "txbIPAdres");
            this.txbIPAdres.Name = "txbIPAdres";
            this.txbIPAdres.ReadOnly = true;
            // 
            // lblMacAdres
            // 
            resources.ApplyResources(this.lblMacAdres, "lblMacAdres");
            this.lblMacAdres.Name = "lblMacAdres";
            // 
            // lblIPadres
            // 
            resources.ApplyResources(this.lblIPadres, "lblIPadres");
            this.lblIPadres.Name = "lblIPadres";
            // 
            // FormHardware
            // 
            this.AcceptButton = this.btnOK;
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.grbCommunication);
            this.Controls.Add(this.gbrExtension);
            this.Controls.Add(this.btnOK);
            this.Controls.Add(this.grbCentralUnitData);
            this.Controls.Add(this.grbCentralUnits);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.HelpButton = true;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "FormHardware";
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.grbCentralUnits.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)this.dtgCentralUnits).EndInit();
            this.grbCentralUnitData.ResumeLayout(false);
            this.grbCentralUnitData.PerformLayout();
            this.gbrExtension.ResumeLayout(false);
            this.gbrExtension.PerformLayout();
            this.grbCommunication.ResumeLayout(false);
            this.grbCommunication.PerformLayout();
            this.ResumeLayout(false);

        }
        #endregion

        /// <summary>
        /// Rebuilds the grid from tabel.Centrales and selects the row whose unit number equals
        /// index. If no row matches, no row is explicitly selected.
        /// </summary>
        private void FillCentralUnits(int index)
        {
            // Clearing and re-adding rows raises SelectionChanged, so mCentrale is reloaded from
            // the row that ends up selected.
            dtgCentralUnits.Rows.Clear();

            foreach (CentralUnit cu in tabel.Centrales.Values)
            {
                DataGridViewRow dr = new DataGridViewRow();
                DataGridViewCell dc = new DataGridViewTextBoxCell();
                dr.Cells.Add(dc);
                // The first cell holds a CmbObject whose Index is the unit number; every handler
                // reads it back as the key into tabel.Centrales.
                dc.Value = new CmbObject(cu.Nr, cu.ToString());

                dc = new DataGridViewTextBoxCell();
                dr.Cells.Add(dc);
                dc.Value = cu.Name;

                dtgCentralUnits.Rows.Add(dr);
            }

            // Finds the row by unit number, e.g. index 3 with units 1, 2, 3 selects the third row.
            for (int i = 0; i < dtgCentralUnits.Rows.Count; i++)
            {
                if (((CmbObject)dtgCentralUnits.Rows[i].Cells[0].Value).Index == index)
                {
                    dtgCentralUnits.Rows[i].Selected = true;
                    // The current cell moves with it, so the row Mono selected first is no longer selected too.
                    dtgCentralUnits.CurrentCell = dtgCentralUnits.Rows[i].Cells[0];
                    break;
                }
            }

            // Delete is offered only while two or more units exist, so the grid always keeps at
            // least one unit.
            if (dtgCentralUnits.Rows.Count > 1)
            {
                btnDelete.Enabled = true;
            }
            else
            {
                btnDelete.Enabled = false;
            }
        }

        /// <summary>
        /// Returns false and tells the user when the table already holds ten units; adding is
        /// allowed only below that.
        /// </summary>
        private bool CentralUnitFree()
        {
            if (tabel.Centrales.Count >= 10)
            {
                MessageBox.Show(FrmMain.RsmText.GetString("msbText68"), @"CYLADEX " + FrmMain.RsmPro.GetString("Domotic_System"));
                return false;
            }

            return true;
        }

        /// <summary>
        /// Any type other than PICOS is shown as rdbDoip.
        /// </summary>
        private void SyncTdsType()
        {
            // Checking one radio button unchecks the other, and rdbPicos's CheckedChanged runs
            // Type_CheckChanged unless mSelectionChanging is set.
            if (mCentrale.Type == (int)constants.SystemType.PICOS)
            {
                rdbPicos.Checked = true;
            }
            else
            {
                rdbDoip.Checked = true;
            }
        }

        /// <summary>
        /// Loads the selected unit into the detail fields and sets which options may be edited for
        /// it.
        /// </summary>
        private void dtgCentralUnits_SelectionChanged(object sender, EventArgs e)
        {
            mSelectionChanging = true;

            // An empty selection, as while the grid is cleared, leaves mCentrale and the fields as
            // they were.
            if (dtgCentralUnits.SelectedRows.Count == 0)
            {
                mSelectionChanging = false;
                return;
            }

            // The row's CmbObject gives the unit number, which is the key into tabel.Centrales.
            int key = ((CmbObject)dtgCentralUnits.SelectedRows[0].Cells[0].Value).Index;
            mCentrale = tabel.Centrales[key];

            txbName.Text = mCentrale.Name;

            // Cleared first so that a null value on this unit never leaves the previous unit's
            // text behind.
            txbSerialNumber.Text = txbIPAdres.Text = txbMacAdres.Text = txbPortNr.Text = "";
            
            if (mCentrale.SerialNumber != null)
            {
                txbSerialNumber.Text = mCentrale.SerialNumber;
            }
            if (mCentrale.IpAdres != null)
            {
                txbIPAdres.Text = mCentrale.IpAdres;
            }
            if (mCentrale.MacAdres != null)
            {
                txbMacAdres.Text = mCentrale.MacAdres.ToUpper(); 
            }
            if (mCentrale.MacAdres != null)
            {
                txbPortNr.Text = mCentrale.PortNr.ToString() ?? ""; 
            }

            SyncTdsType();

            // A unit's type may only be switched if it was created in this dialog; units loaded
            // from the table keep theirs.
            if (AddedCentrals.Contains(mCentrale.Nr))
            {
                rdbDoip.Enabled = true;
                rdbPicos.Enabled = true;
            }
            else
            {
                rdbPicos.Enabled = false;
                rdbDoip.Enabled = false;
            }

            if (!mCentrale.HasExtention())
            {
                rdbNoExtension.Checked = true;
            }
            else
            {
                rdbAuto2Extension.Checked = true;
            }

            // Reset before the Enabled changes below, which don't raise CheckedChanged.
            mSelectionChanging = false;

            // Extension choice is offered only for units shown as rdbDoip; PICOS units can't
            // change it.
            rdbAuto2Extension.Enabled = rdbDoip.Checked;
            rdbNoExtension.Enabled = rdbDoip.Checked;
        }

        /// <summary>
        /// Wired to both extension buttons, so one switch raises it twice; both calls write the
        /// same value from rdbAuto2Extension.Checked.
        /// </summary>
        private void Extention_CheckChanged(object sender, EventArgs e)
        {
            if (mSelectionChanging)
            {
                return;
            }

            if (rdbAuto2Extension.Checked)
            {
                mCentrale.ExtensionType = ExtensionType.AUTO_2;
            }
            else
            {
                mCentrale.ExtensionType = ExtensionType.NONE;
            }
        }

        /// <summary>
        /// Wired only to rdbPicos, yet it runs on every switch between the two type buttons,
        /// because checking rdbDoip unchecks rdbPicos. The selected unit is replaced by a new unit
        /// of the chosen type.
        /// </summary>
        private void Type_CheckChanged(object sender, EventArgs e)
        {
            if (mSelectionChanging)
            {
                return;
            }

            // Removing mCentrale first frees its number, so the search below can reuse it: with
            // units 1, 2, 3 and unit 2 switched, newNr becomes 2.
            tabel.Centrales.RemoveAt(tabel.Centrales.IndexOfValue(mCentrale));

            // Deletes the old unit's output interfaces on Autobus 0; its interfaces on other buses
            // stay in the table.
            for (int i = 0; i < tabel.OutputInterfaces.Count; i++)
            {
                OutputInterface o = tabel.OutputInterfaces.Values[i];
                if (o.BusAddress.CentralUnit == mCentrale.Nr && o.BusAddress.Autobus == 0)
                {
                    tabel.OutputInterfaces.Remove(o.GetHashCode());
                    // Removing an entry shifts the next one into index i, so i is stepped back to
                    // check it.
                    i--;
                }
            }
            for (int i = 0; i < tabel.InputInterfaces.Count; i++)
            {
                InputInterface o = tabel.InputInterfaces.Values[i];
                if (o.BusAddress.CentralUnit == mCentrale.Nr && o.BusAddress.Autobus == 0)
                {
                    tabel.InputInterfaces.Remove(o.GetHashCode());
                    i--;
                }
            }

            // Lowest unused unit number from 1 upward.
            byte newNr = 0;
            newNr = 1;
            for (; newNr <= 10; newNr++)
            {
                if (tabel.Centrales.ContainsKey(newNr) == false)
                {
                    break;
                }
            }

            CentralUnit curCentral = null;
            // mCentrale gets the new type too, but it's no longer in tabel; only curCentral is
            // added.
            if (rdbDoip.Checked)
            {
                mCentrale.Type = (int)constants.SystemType.NANOS;
                curCentral = new CentralUnit(newNr, (int)constants.SystemType.NANOS, nanoDefinition.Alias);
            }
            else if (rdbPicos.Checked)
            {
                mCentrale.Type = (int)constants.SystemType.PICOS;
                curCentral = new CentralUnit(newNr, (int)constants.SystemType.PICOS, picoDefinition.Alias);
            }

            txbName.Text = mCentrale.Name;
            rdbAuto2Extension.Enabled = rdbDoip.Checked;
            rdbNoExtension.Enabled = rdbDoip.Checked;

            tabel.AddCentralUnit(newNr, curCentral);

            AddedCentrals.Add(newNr);

            // Selecting newNr makes the new unit mCentrale through SelectionChanged.
            FillCentralUnits(newNr);
        }

        /// <summary>
        /// Commits a rename when focus leaves the name box.
        /// </summary>
        private void txbName_Leave(object sender, EventArgs e)
        {
            if (mSelectionChanging)
            {
                return;
            }

            // Blank or whitespace-only input isn't stored; the box goes back to the unit's current
            // name.
            if (txbName.Text.Trim() == "")
            {
                txbName.Text = mCentrale.Name;
                return;
            }

            mCentrale.Name = txbName.Text.Trim();
            // Redraws the grid so the new name shows, keeping the same unit selected.
            FillCentralUnits(mCentrale.Nr);
        }

        /// <summary>
        /// Before closing, starts a connection to every unit that isn't connected and has an IP
        /// address.
        /// </summary>
        private void btnOK_Click(object sender, EventArgs e)
        {
            foreach (ICentraleConnectionManager x in ProsoftWorkspaceContext.Current.GetCentralUnitConnectionServices())
            {
                // Units without an address are skipped, since there is nowhere to connect to.
                if (x.State != CentralConnectionStatus.Connected && !string.IsNullOrEmpty(x.CentralUnit.IpAdres))
                {
                    // The Progress instance has no handler attached, so status reports from the
                    // connection go unused here.
                    ProsoftWorkspaceContext.Current.Connect(x.CentralUnit.Nr, new Progress<CommunicationState>());
                }
            }
            Close();
            Dispose();
        }

        /// <summary>
        /// Adds a NANOS unit under the lowest free number and selects it.
        /// </summary>
        private void btnNew_Click(object sender, EventArgs e)
        {
            if (!CentralUnitFree())
            {
                return;
            }

            // With units 1, 2 and 4 present, the loop stops at 3; CentralUnitFree has already
            // ensured fewer than ten units exist.
            byte newNr = 0;
            newNr = 1;
            for (; newNr <= 10; newNr++)
            {
                if (tabel.Centrales.ContainsKey(newNr) == false)
                {
                    break;
                }
            }
            CentralUnit newCentrale = new CentralUnit(newNr,(int)constants.SystemType.NANOS, nanoDefinition.Alias);

            tabel.AddCentralUnit(newNr, newCentrale);
            // Recorded so the type buttons stay enabled for this unit.
            AddedCentrals.Add(newNr);

            FillCentralUnits(newNr);
        }

        /// <summary>
        /// Lets the user pick a unit found on the network and copies its address, serial, MAC and
        /// login data into the selected unit.
        /// </summary>
        private void btnSearch_Click(object sender, EventArgs e)
        {
            CUDiscovery cuDiscovery = new CUDiscovery();
            string selectedIp = "";
            string selectedSerial = "";
            string selectedMac = "";
            string selectedTds = "";
            string selectedProsoftUser = "";
            string selectedProsoftPW = "";

            try
            {
                String tdsType = "";
                // A disabled, checked type button means a locked unit, so discovery is limited to
                // that type: rdbPicos's Tag, or for rdbDoip, which stands for every type other than
                // PICOS (a DOMUS unit is TDS10309), the unit's own. For units added here, tdsType is
                // left empty.
                if (rdbPicos.Checked && !rdbPicos.Enabled)
                {
                    tdsType = rdbPicos.Tag as string;
                }
                if (rdbDoip.Checked && !rdbDoip.Enabled)
                {
                    tdsType = mCentrale.TdsType.ToString();
                } 

                // The discovery object builds the selection dialog; it is disposed in the finally
                // block whether or not a unit is picked.
                FormSearchCU formSearchCU = cuDiscovery.startDiscovery(tdsType);

                if (formSearchCU.ShowDialog() == DialogResult.OK)
                {
                    if (formSearchCU.cuList.SelectedItem != null)
                    {
                        CUDiscoveryResult CUDiscoveryResult = (CUDiscoveryResult)formSearchCU.cuList.SelectedItem;
                        BusAdres busAdres = CUDiscoveryResult.Model;

                        selectedIp = busAdres.IpAddress;
                        selectedSerial = busAdres.SerialNumber;
                        selectedMac = busAdres.MacAddress;
                        selectedTds = busAdres.TdsNumber;
                        selectedProsoftUser = busAdres.ProsoftUser;
                        selectedProsoftPW = busAdres.ProsoftPW;

                        txbIPAdres.Text = selectedIp;
                        txbSerialNumber.Text = selectedSerial;
                        txbMacAdres.Text = selectedMac;
                        // Only the text box is given this port; the code here leaves
                        // mCentrale.PortNr unchanged.
                        txbPortNr.Text = "55955";


                        mCentrale.SerialNumber = selectedSerial;
                        mCentrale.IpAdres = selectedIp;
                        mCentrale.MacAdres = selectedMac;
                        mCentrale.User = selectedProsoftUser;
                        mCentrale.Password = selectedProsoftPW;

                        // The discovered type is applied only to units created in this dialog,
                        // where a type button is enabled.
                        if (rdbDoip.Enabled || rdbPicos.Enabled)
                        {
                            try
                            {
                                // If the discovered TDS number isn't an integer, the exception is
                                // swallowed and TdsType keeps its value.
                                mCentrale.TdsType = int.Parse(selectedTds);
                            } catch (Exception ex) { } //do nothing
                            // If the type differs, SyncTdsType flips the radio buttons, and
                            // rdbPicos's CheckedChanged then runs Type_CheckChanged, which
                            // replaces the unit.
                            SyncTdsType();
                        }
                    }
                }
            }
            finally
            {
                cuDiscovery.Dispose();
            }
        }

        /// <summary>
        /// Opens the selected unit's IP address as an http page.
        /// </summary>
        private void btnConfigure_Click(object sender, EventArgs e)
        {
            if (dtgCentralUnits.SelectedRows.Count > 0)
            {
                
                int curIndex = -1;
                // MultiSelect is off, so the first selected row found is the only one.
                for (int i=0; i<dtgCentralUnits.Rows.Count; i++)
                {
                    if (dtgCentralUnits.Rows[i].Selected)
                    {
                        curIndex = i;
                        break;
                    }
                }
                WebLink.Open(@"http://" + tabel.Centrales[((CmbObject)dtgCentralUnits.Rows[curIndex].Cells[0].Value).Index].IpAdres);
            }
        }

        /// <summary>
        /// Removes the selected unit from the table; its interfaces aren't touched here.
        /// </summary>
        private void btnDelete_Click(object sender, EventArgs e)
        {
            if (dtgCentralUnits.SelectedRows.Count == 0)
            {
                return;
            }

            // Matches the rule in FillCentralUnits: the last remaining unit can't be deleted.
            if (dtgCentralUnits.RowCount < 2)
            {
                return;
            }

            int key = ((CmbObject)dtgCentralUnits.SelectedRows[0].Cells[0].Value).Index;
            tabel.Centrales.Remove(key);

            // Reselects unit 1; if unit 1 was the one deleted, FillCentralUnits finds no row to
            // select explicitly.
            FillCentralUnits(1);
        }

        /// <summary>
        /// Offers a remote factory reset for the selected unit. It falls back to the manual-reset
        /// message when the unit has no connection manager or service, when its OS date is before
        /// osCheckDate, or when that query fails.
        /// </summary>
        private async void btnFactoryReset_Click(object sender, EventArgs e)
        {
            if (dtgCentralUnits.SelectedRows.Count == 0)
            {
                return;
            }

            int selnr = ((CmbObject)dtgCentralUnits.SelectedRows[0].Cells[0].Value).Index;
            CentralUnit cu = tabel.Centrales[selnr];

            // Finds the connection manager by unit number; a unit that was never connected has
            // none.
            ICentraleConnectionManager connectionManager = ProsoftWorkspaceContext.Current.GetCentralUnitConnectionServices().FirstOrDefault(x => x.CentralUnit.Nr == cu.Nr);
            if (connectionManager != null)
            {
                ICentralUnitService connection = connectionManager?.CentralUnitService;
                if (connection == null)
                {
                    ShowMessageBoxManualReset();
                    return;
                }

                DateTime osCheckDate = new DateTime(2023, 7, 20, 23, 59, 59);
                try
                {
                    // An OS build dated before the cut-off can't be reset remotely.
                    if (DateTime.Compare(await connection.GetCentralUnitOsVersionDateAsync(), osCheckDate) < 0)
                    {
                        ShowMessageBoxManualReset();
                        return;
                    }
                }
                catch (Exception ex)
                {
                    ShowMessageBoxManualReset();
                    return;
                }


                // The dialog is modal and is disposed when it closes.
                using (FormComFactoryReset formComFactoryReset = new FormComFactoryReset(connection))
                {
                    formComFactoryReset.StartPosition = FormStartPosition.CenterParent;
                    formComFactoryReset.ShowDialog();
                }
            }
            else
            {
                ShowMessageBoxManualReset();
            }
        }

        /// <summary>
        /// Shows the manual-reset help message; answering Yes opens the help page in the browser.
        /// </summary>
        private void ShowMessageBoxManualReset()
        {
            DialogResult dialogResult = TTMessageBox.Show(this, "Unable to perform factory reset. Reset manually following the steps in the link below.\nhttps://support.vendor.example/Factory+reset+TDS10309+DOMUS+or+TDS10300+PALAS\nDo you want to go there now?", MessageBoxButtons.YesNo
                                                       , MessageBoxIcon.Asterisk, MessageBoxDefaultButton.Button1);
            if (dialogResult == DialogResult.Yes)
            {
                WebLink.Open("https://support.vendor.example/Factory+reset+TDS10309+DOMUS+or+TDS10300+PALAS");
                return;
            }
        }
    }
}
