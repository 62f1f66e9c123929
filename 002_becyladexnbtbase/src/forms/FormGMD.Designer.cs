namespace be.cyladex.nbtbase.forms
{
    partial class FormGMD
    {
        private System.ComponentModel.IContainer components = null;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FormGMD));
            this.grbGMD = new System.Windows.Forms.GroupBox();
            this.btnEdit = new System.Windows.Forms.Button();
            this.btnNew = new System.Windows.Forms.Button();
            this.cmbIcon = new System.Windows.Forms.ComboBox();
            this.cmbRooms = new System.Windows.Forms.ComboBox();
            this.txbName = new System.Windows.Forms.TextBox();
            this.lblCategory = new System.Windows.Forms.Label();
            this.lblRoom = new System.Windows.Forms.Label();
            this.lblName = new System.Windows.Forms.Label();
            this.btnOK = new System.Windows.Forms.Button();
            this.btnCancel = new System.Windows.Forms.Button();
            this.tabGeneralMood = new System.Windows.Forms.TabControl();
            this.tabRelais = new System.Windows.Forms.TabPage();
            this.cmbDisplayCentraleRelay = new System.Windows.Forms.ComboBox();
            this.dtgRList = new System.Windows.Forms.DataGridView();
            this.LevelRel = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.NameRel = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.dudRLevel = new System.Windows.Forms.DomainUpDown();
            this.chbRUncoupled = new System.Windows.Forms.CheckBox();
            this.txbRelName = new System.Windows.Forms.TextBox();
            this.tabDimmer = new System.Windows.Forms.TabPage();
            this.cmbDimFadeOut = new System.Windows.Forms.ComboBox();
            this.lblDimFadeOut = new System.Windows.Forms.Label();
            this.cmbDimFadeIn = new System.Windows.Forms.ComboBox();
            this.lblDimFadeIn = new System.Windows.Forms.Label();
            this.cmbDisplayCentraleDimmer = new System.Windows.Forms.ComboBox();
            this.dudDLevel = new System.Windows.Forms.DomainUpDown();
            this.chbDUncoupled = new System.Windows.Forms.CheckBox();
            this.txbDimName = new System.Windows.Forms.TextBox();
            this.dtgDList = new System.Windows.Forms.DataGridView();
            this.LevelDim = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.FadeSpeed = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.NameDim = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.tabMotors = new System.Windows.Forms.TabPage();
            this.dtgMList = new System.Windows.Forms.DataGridView();
            this.dataGridViewTextBoxColumn1 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.dataGridViewTextBoxColumn2 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.cmbDisplayCentraleMotor = new System.Windows.Forms.ComboBox();
            this.dudMLevel = new System.Windows.Forms.DomainUpDown();
            this.chbMUncoupled = new System.Windows.Forms.CheckBox();
            this.txtMotorName = new System.Windows.Forms.TextBox();
            this.tabTunableWhite = new System.Windows.Forms.TabPage();
            this.cmbTunableWhiteFadeOut = new System.Windows.Forms.ComboBox();
            this.label1 = new System.Windows.Forms.Label();
            this.cmbTunableWhiteFadeIn = new System.Windows.Forms.ComboBox();
            this.label2 = new System.Windows.Forms.Label();
            this.dtgTList = new System.Windows.Forms.DataGridView();
            this.dataGridViewTextBoxColumn3 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.fadeSpeeds = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.dataGridViewTextBoxColumn4 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.cmbDisplayCentraleTunableWhite = new System.Windows.Forms.ComboBox();
            this.dudTLevel = new System.Windows.Forms.DomainUpDown();
            this.chbTUncoupled = new System.Windows.Forms.CheckBox();
            this.txtTunableWhiteName = new System.Windows.Forms.TextBox();
            this.tabRgb = new System.Windows.Forms.TabPage();
            this.dtgRgbList = new System.Windows.Forms.DataGridView();
            this.dataGridViewTextBoxColumn5 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.dataGridViewTextBoxColumn6 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.cmbDisplayCentraleRgb = new System.Windows.Forms.ComboBox();
            this.dudRgbLevel = new System.Windows.Forms.DomainUpDown();
            this.chbRgbUncoupled = new System.Windows.Forms.CheckBox();
            this.txtRgbName = new System.Windows.Forms.TextBox();
            this.tabExtra = new System.Windows.Forms.TabPage();
            this.tableLayoutPanel1 = new System.Windows.Forms.TableLayoutPanel();
            this.fncSelector10 = new be.cyladex.nbtbase.usercontrols.FncSelector();
            this.fncSelector9 = new be.cyladex.nbtbase.usercontrols.FncSelector();
            this.fncSelector8 = new be.cyladex.nbtbase.usercontrols.FncSelector();
            this.fncSelector7 = new be.cyladex.nbtbase.usercontrols.FncSelector();
            this.fncSelector6 = new be.cyladex.nbtbase.usercontrols.FncSelector();
            this.fncSelector5 = new be.cyladex.nbtbase.usercontrols.FncSelector();
            this.fncSelector4 = new be.cyladex.nbtbase.usercontrols.FncSelector();
            this.fncSelector3 = new be.cyladex.nbtbase.usercontrols.FncSelector();
            this.fncSelector2 = new be.cyladex.nbtbase.usercontrols.FncSelector();
            this.fncSelector1 = new be.cyladex.nbtbase.usercontrols.FncSelector();
            this.grbGlobal = new System.Windows.Forms.GroupBox();
            this.cmbCentralUnit = new System.Windows.Forms.ComboBox();
            this.lblCentralUnit = new System.Windows.Forms.Label();
            this.dataGridViewTextBoxColumn7 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.dataGridViewTextBoxColumn8 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.dataGridViewTextBoxColumn9 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.dataGridViewTextBoxColumn10 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.dataGridViewTextBoxColumn11 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.dataGridViewTextBoxColumn12 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.grbGMD.SuspendLayout();
            this.tabGeneralMood.SuspendLayout();
            this.tabRelais.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dtgRList)).BeginInit();
            this.tabDimmer.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dtgDList)).BeginInit();
            this.tabMotors.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dtgMList)).BeginInit();
            this.tabTunableWhite.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dtgTList)).BeginInit();
            this.tabRgb.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dtgRgbList)).BeginInit();
            this.tabExtra.SuspendLayout();
            this.tableLayoutPanel1.SuspendLayout();
            this.grbGlobal.SuspendLayout();
            this.SuspendLayout();
            // 
            // grbGMD
            // 
            this.grbGMD.Controls.Add(this.btnEdit);
            this.grbGMD.Controls.Add(this.btnNew);
            this.grbGMD.Controls.Add(this.cmbIcon);
            this.grbGMD.Controls.Add(this.cmbRooms);
            this.grbGMD.Controls.Add(this.txbName);
            this.grbGMD.Controls.Add(this.lblCategory);
            this.grbGMD.Controls.Add(this.lblRoom);
            this.grbGMD.Controls.Add(this.lblName);
            resources.ApplyResources(this.grbGMD, "grbGMD");
            this.grbGMD.Name = "grbGMD";
            this.grbGMD.TabStop = false;
            // 
            // btnEdit
            // 
            resources.ApplyResources(this.btnEdit, "btnEdit");
            this.btnEdit.Name = "btnEdit";
            this.btnEdit.Tag = "0";
            this.btnEdit.Click += new System.EventHandler(this.btnEdit_Click);
            // 
            // btnNew
            // 
            resources.ApplyResources(this.btnNew, "btnNew");
            this.btnNew.Name = "btnNew";
            this.btnNew.Tag = "0";
            this.btnNew.Click += new System.EventHandler(this.btnNew_Click);
            // 
            // cmbIcon
            // 
            this.cmbIcon.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbIcon.FormattingEnabled = true;
            resources.ApplyResources(this.cmbIcon, "cmbIcon");
            this.cmbIcon.Name = "cmbIcon";
            this.cmbIcon.SelectedIndexChanged += new System.EventHandler(this.cmbIcon_SelectedIndexChanged);
            // 
            // cmbRooms
            // 
            this.cmbRooms.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbRooms.FormattingEnabled = true;
            resources.ApplyResources(this.cmbRooms, "cmbRooms");
            this.cmbRooms.Name = "cmbRooms";
            this.cmbRooms.SelectedIndexChanged += new System.EventHandler(this.cmbRoom_SelectedIndexChanged);
            // 
            // txbName
            // 
            resources.ApplyResources(this.txbName, "txbName");
            this.txbName.Name = "txbName";
            this.txbName.Leave += new System.EventHandler(this.txbName_Leave);
            // 
            // lblCategory
            // 
            resources.ApplyResources(this.lblCategory, "lblCategory");
            this.lblCategory.Name = "lblCategory";
            // 
            // lblRoom
            // 
            resources.ApplyResources(this.lblRoom, "lblRoom");
            this.lblRoom.Name = "lblRoom";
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
            this.btnOK.Click += new System.EventHandler(this.btnOK_Click);
            // 
            // btnCancel
            // 
            this.btnCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            resources.ApplyResources(this.btnCancel, "btnCancel");
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.Click += new System.EventHandler(this.btnCancel_Click);
            // 
            // tabGeneralMood
            // 
            this.tabGeneralMood.AllowDrop = true;
            resources.ApplyResources(this.tabGeneralMood, "tabGeneralMood");
            this.tabGeneralMood.Controls.Add(this.tabRelais);
            this.tabGeneralMood.Controls.Add(this.tabDimmer);
            this.tabGeneralMood.Controls.Add(this.tabMotors);
            this.tabGeneralMood.Controls.Add(this.tabTunableWhite);
            this.tabGeneralMood.Controls.Add(this.tabRgb);
            this.tabGeneralMood.Controls.Add(this.tabExtra);
            this.tabGeneralMood.Name = "tabGeneralMood";
            this.tabGeneralMood.SelectedIndex = 0;
            this.tabGeneralMood.SizeMode = System.Windows.Forms.TabSizeMode.Fixed;
            this.tabGeneralMood.SelectedIndexChanged += new System.EventHandler(this.tabControl_SelectedIndexChanged);
            // 
            // tabRelais
            // 
            this.tabRelais.BackColor = System.Drawing.SystemColors.Control;
            this.tabRelais.Controls.Add(this.cmbDisplayCentraleRelay);
            this.tabRelais.Controls.Add(this.dtgRList);
            this.tabRelais.Controls.Add(this.dudRLevel);
            this.tabRelais.Controls.Add(this.chbRUncoupled);
            this.tabRelais.Controls.Add(this.txbRelName);
            resources.ApplyResources(this.tabRelais, "tabRelais");
            this.tabRelais.Name = "tabRelais";
            // 
            // cmbDisplayCentraleRelay
            // 
            this.cmbDisplayCentraleRelay.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbDisplayCentraleRelay.FormattingEnabled = true;
            resources.ApplyResources(this.cmbDisplayCentraleRelay, "cmbDisplayCentraleRelay");
            this.cmbDisplayCentraleRelay.Name = "cmbDisplayCentraleRelay";
            this.cmbDisplayCentraleRelay.SelectedIndexChanged += new System.EventHandler(this.cmbDisplayCentraleRelay_SelectedIndexChanged);
            // 
            // dtgRList
            // 
            this.dtgRList.AllowUserToAddRows = false;
            this.dtgRList.AllowUserToDeleteRows = false;
            this.dtgRList.AllowUserToResizeColumns = false;
            this.dtgRList.AllowUserToResizeRows = false;
            resources.ApplyResources(this.dtgRList, "dtgRList");
            this.dtgRList.ColumnHeadersBorderStyle = System.Windows.Forms.DataGridViewHeaderBorderStyle.None;
            this.dtgRList.ColumnHeadersVisible = false;
            this.dtgRList.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.LevelRel,
            this.NameRel});
            this.dtgRList.Name = "dtgRList";
            this.dtgRList.ReadOnly = true;
            this.dtgRList.RowHeadersVisible = false;
            this.dtgRList.RowTemplate.Height = 22;
            this.dtgRList.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.dtgRList.SelectionChanged += new System.EventHandler(this.dtgRList_SelectionChanged);
            // 
            // LevelRel
            // 
            this.LevelRel.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.None;
            resources.ApplyResources(this.LevelRel, "LevelRel");
            this.LevelRel.Name = "LevelRel";
            this.LevelRel.ReadOnly = true;
            this.LevelRel.Resizable = System.Windows.Forms.DataGridViewTriState.False;
            this.LevelRel.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            // 
            // NameRel
            // 
            this.NameRel.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
            resources.ApplyResources(this.NameRel, "NameRel");
            this.NameRel.Name = "NameRel";
            this.NameRel.ReadOnly = true;
            // 
            // dudRLevel
            // 
            this.dudRLevel.BackColor = System.Drawing.SystemColors.Window;
            resources.ApplyResources(this.dudRLevel, "dudRLevel");
            this.dudRLevel.Name = "dudRLevel";
            this.dudRLevel.ReadOnly = true;
            this.dudRLevel.SelectedItemChanged += new System.EventHandler(this.dudRLevel_SelectedItemChanged);
            // 
            // chbRUncoupled
            // 
            resources.ApplyResources(this.chbRUncoupled, "chbRUncoupled");
            this.chbRUncoupled.Name = "chbRUncoupled";
            this.chbRUncoupled.CheckedChanged += new System.EventHandler(this.chbRUncoupled_CheckedChanged);
            // 
            // txbRelName
            // 
            resources.ApplyResources(this.txbRelName, "txbRelName");
            this.txbRelName.Name = "txbRelName";
            // 
            // tabDimmer
            // 
            this.tabDimmer.BackColor = System.Drawing.SystemColors.Control;
            this.tabDimmer.Controls.Add(this.cmbDimFadeOut);
            this.tabDimmer.Controls.Add(this.lblDimFadeOut);
            this.tabDimmer.Controls.Add(this.cmbDimFadeIn);
            this.tabDimmer.Controls.Add(this.lblDimFadeIn);
            this.tabDimmer.Controls.Add(this.cmbDisplayCentraleDimmer);
            this.tabDimmer.Controls.Add(this.dudDLevel);
            this.tabDimmer.Controls.Add(this.chbDUncoupled);
            this.tabDimmer.Controls.Add(this.txbDimName);
            this.tabDimmer.Controls.Add(this.dtgDList);
            resources.ApplyResources(this.tabDimmer, "tabDimmer");
            this.tabDimmer.Name = "tabDimmer";
            // 
            // cmbDimFadeOut
            // 
            this.cmbDimFadeOut.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbDimFadeOut.FormattingEnabled = true;
            resources.ApplyResources(this.cmbDimFadeOut, "cmbDimFadeOut");
            this.cmbDimFadeOut.Name = "cmbDimFadeOut";
            this.cmbDimFadeOut.SelectedValueChanged += new System.EventHandler(this.cmbDimFadeOut_SelectedValueChanged);
            // 
            // lblDimFadeOut
            // 
            resources.ApplyResources(this.lblDimFadeOut, "lblDimFadeOut");
            this.lblDimFadeOut.Name = "lblDimFadeOut";
            // 
            // cmbDimFadeIn
            // 
            this.cmbDimFadeIn.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbDimFadeIn.FormattingEnabled = true;
            resources.ApplyResources(this.cmbDimFadeIn, "cmbDimFadeIn");
            this.cmbDimFadeIn.Name = "cmbDimFadeIn";
            this.cmbDimFadeIn.SelectedValueChanged += new System.EventHandler(this.cmbDimFadeIn_SelectedValueChanged);
            // 
            // lblDimFadeIn
            // 
            resources.ApplyResources(this.lblDimFadeIn, "lblDimFadeIn");
            this.lblDimFadeIn.Name = "lblDimFadeIn";
            // 
            // cmbDisplayCentraleDimmer
            // 
            this.cmbDisplayCentraleDimmer.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbDisplayCentraleDimmer.FormattingEnabled = true;
            resources.ApplyResources(this.cmbDisplayCentraleDimmer, "cmbDisplayCentraleDimmer");
            this.cmbDisplayCentraleDimmer.Name = "cmbDisplayCentraleDimmer";
            this.cmbDisplayCentraleDimmer.SelectedIndexChanged += new System.EventHandler(this.cmbDisplayCentraleDimmer_SelectedIndexChanged);
            // 
            // dudDLevel
            // 
            resources.ApplyResources(this.dudDLevel, "dudDLevel");
            this.dudDLevel.Name = "dudDLevel";
            this.dudDLevel.SelectedItemChanged += new System.EventHandler(this.dudDLevel_SelectedItemChanged);
            this.dudDLevel.Leave += new System.EventHandler(this.dudDLevel_Leave);
            // 
            // chbDUncoupled
            // 
            resources.ApplyResources(this.chbDUncoupled, "chbDUncoupled");
            this.chbDUncoupled.Name = "chbDUncoupled";
            this.chbDUncoupled.CheckedChanged += new System.EventHandler(this.chbDUncoupled_CheckedChanged);
            // 
            // txbDimName
            // 
            resources.ApplyResources(this.txbDimName, "txbDimName");
            this.txbDimName.Name = "txbDimName";
            // 
            // dtgDList
            // 
            this.dtgDList.AllowUserToAddRows = false;
            this.dtgDList.AllowUserToDeleteRows = false;
            this.dtgDList.AllowUserToResizeColumns = false;
            this.dtgDList.AllowUserToResizeRows = false;
            resources.ApplyResources(this.dtgDList, "dtgDList");
            this.dtgDList.AutoSizeColumnsMode = System.Windows.Forms.DataGridViewAutoSizeColumnsMode.Fill;
            this.dtgDList.ColumnHeadersBorderStyle = System.Windows.Forms.DataGridViewHeaderBorderStyle.None;
            this.dtgDList.ColumnHeadersVisible = false;
            this.dtgDList.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.LevelDim,
            this.FadeSpeed,
            this.NameDim});
            this.dtgDList.Name = "dtgDList";
            this.dtgDList.RowHeadersVisible = false;
            this.dtgDList.RowTemplate.Height = 22;
            this.dtgDList.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.dtgDList.SelectionChanged += new System.EventHandler(this.dtgDimmer_SelectionChanged);
            // 
            // LevelDim
            // 
            this.LevelDim.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.None;
            resources.ApplyResources(this.LevelDim, "LevelDim");
            this.LevelDim.Name = "LevelDim";
            this.LevelDim.ReadOnly = true;
            this.LevelDim.Resizable = System.Windows.Forms.DataGridViewTriState.False;
            this.LevelDim.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            // 
            // FadeSpeed
            // 
            this.FadeSpeed.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.None;
            this.FadeSpeed.FillWeight = 189.7436F;
            resources.ApplyResources(this.FadeSpeed, "FadeSpeed");
            this.FadeSpeed.Name = "FadeSpeed";
            this.FadeSpeed.ReadOnly = true;
            this.FadeSpeed.Resizable = System.Windows.Forms.DataGridViewTriState.False;
            this.FadeSpeed.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            // 
            // NameDim
            // 
            this.NameDim.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
            this.NameDim.FillWeight = 10.25641F;
            resources.ApplyResources(this.NameDim, "NameDim");
            this.NameDim.Name = "NameDim";
            this.NameDim.ReadOnly = true;
            // 
            // tabMotors
            // 
            this.tabMotors.BackColor = System.Drawing.SystemColors.Control;
            this.tabMotors.Controls.Add(this.dtgMList);
            this.tabMotors.Controls.Add(this.cmbDisplayCentraleMotor);
            this.tabMotors.Controls.Add(this.dudMLevel);
            this.tabMotors.Controls.Add(this.chbMUncoupled);
            this.tabMotors.Controls.Add(this.txtMotorName);
            resources.ApplyResources(this.tabMotors, "tabMotors");
            this.tabMotors.Name = "tabMotors";
            // 
            // dtgMList
            // 
            this.dtgMList.AllowUserToAddRows = false;
            this.dtgMList.AllowUserToDeleteRows = false;
            this.dtgMList.AllowUserToResizeColumns = false;
            this.dtgMList.AllowUserToResizeRows = false;
            resources.ApplyResources(this.dtgMList, "dtgMList");
            this.dtgMList.AutoSizeColumnsMode = System.Windows.Forms.DataGridViewAutoSizeColumnsMode.Fill;
            this.dtgMList.ColumnHeadersBorderStyle = System.Windows.Forms.DataGridViewHeaderBorderStyle.None;
            this.dtgMList.ColumnHeadersVisible = false;
            this.dtgMList.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.dataGridViewTextBoxColumn1,
            this.dataGridViewTextBoxColumn2});
            this.dtgMList.Name = "dtgMList";
            this.dtgMList.RowHeadersVisible = false;
            this.dtgMList.RowTemplate.Height = 22;
            this.dtgMList.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.dtgMList.SelectionChanged += new System.EventHandler(this.dtgMList_SelectionChanged);
            // 
            // dataGridViewTextBoxColumn1
            // 
            this.dataGridViewTextBoxColumn1.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.None;
            resources.ApplyResources(this.dataGridViewTextBoxColumn1, "dataGridViewTextBoxColumn1");
            this.dataGridViewTextBoxColumn1.Name = "dataGridViewTextBoxColumn1";
            this.dataGridViewTextBoxColumn1.ReadOnly = true;
            this.dataGridViewTextBoxColumn1.Resizable = System.Windows.Forms.DataGridViewTriState.False;
            this.dataGridViewTextBoxColumn1.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            // 
            // dataGridViewTextBoxColumn2
            // 
            this.dataGridViewTextBoxColumn2.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
            resources.ApplyResources(this.dataGridViewTextBoxColumn2, "dataGridViewTextBoxColumn2");
            this.dataGridViewTextBoxColumn2.Name = "dataGridViewTextBoxColumn2";
            this.dataGridViewTextBoxColumn2.ReadOnly = true;
            // 
            // cmbDisplayCentraleMotor
            // 
            this.cmbDisplayCentraleMotor.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbDisplayCentraleMotor.FormattingEnabled = true;
            resources.ApplyResources(this.cmbDisplayCentraleMotor, "cmbDisplayCentraleMotor");
            this.cmbDisplayCentraleMotor.Name = "cmbDisplayCentraleMotor";
            this.cmbDisplayCentraleMotor.SelectedIndexChanged += new System.EventHandler(this.cmbDisplayCentraleMotor_SelectedIndexChanged);
            // 
            // dudMLevel
            // 
            this.dudMLevel.BackColor = System.Drawing.SystemColors.Window;
            resources.ApplyResources(this.dudMLevel, "dudMLevel");
            this.dudMLevel.Name = "dudMLevel";
            this.dudMLevel.ReadOnly = true;
            this.dudMLevel.SelectedItemChanged += new System.EventHandler(this.dudMLevel_SelectedItemChanged);
            // 
            // chbMUncoupled
            // 
            resources.ApplyResources(this.chbMUncoupled, "chbMUncoupled");
            this.chbMUncoupled.Name = "chbMUncoupled";
            this.chbMUncoupled.CheckedChanged += new System.EventHandler(this.chbMUncoupled_CheckedChanged);
            // 
            // txtMotorName
            // 
            resources.ApplyResources(this.txtMotorName, "txtMotorName");
            this.txtMotorName.Name = "txtMotorName";
            // 
            // tabTunableWhite
            // 
            this.tabTunableWhite.BackColor = System.Drawing.SystemColors.Control;
            this.tabTunableWhite.Controls.Add(this.cmbTunableWhiteFadeOut);
            this.tabTunableWhite.Controls.Add(this.label1);
            this.tabTunableWhite.Controls.Add(this.cmbTunableWhiteFadeIn);
            this.tabTunableWhite.Controls.Add(this.label2);
            this.tabTunableWhite.Controls.Add(this.dtgTList);
            this.tabTunableWhite.Controls.Add(this.cmbDisplayCentraleTunableWhite);
            this.tabTunableWhite.Controls.Add(this.dudTLevel);
            this.tabTunableWhite.Controls.Add(this.chbTUncoupled);
            this.tabTunableWhite.Controls.Add(this.txtTunableWhiteName);
            resources.ApplyResources(this.tabTunableWhite, "tabTunableWhite");
            this.tabTunableWhite.Name = "tabTunableWhite";
            // 
            // cmbTunableWhiteFadeOut
            // 
            this.cmbTunableWhiteFadeOut.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbTunableWhiteFadeOut.FormattingEnabled = true;
            resources.ApplyResources(this.cmbTunableWhiteFadeOut, "cmbTunableWhiteFadeOut");
            this.cmbTunableWhiteFadeOut.Name = "cmbTunableWhiteFadeOut";
            this.cmbTunableWhiteFadeOut.SelectedValueChanged += new System.EventHandler(this.cmbTunableWhiteFadeOut_SelectedValueChanged);
            // 
            // label1
            // 
            resources.ApplyResources(this.label1, "label1");
            this.label1.Name = "label1";
            // 
            // cmbTunableWhiteFadeIn
            // 
            this.cmbTunableWhiteFadeIn.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbTunableWhiteFadeIn.FormattingEnabled = true;
            resources.ApplyResources(this.cmbTunableWhiteFadeIn, "cmbTunableWhiteFadeIn");
            this.cmbTunableWhiteFadeIn.Name = "cmbTunableWhiteFadeIn";
            this.cmbTunableWhiteFadeIn.SelectedValueChanged += new System.EventHandler(this.cmbTunableWhiteFadeIn_SelectedValueChanged);
            // 
            // label2
            // 
            resources.ApplyResources(this.label2, "label2");
            this.label2.Name = "label2";
            // 
            // dtgTList
            // 
            this.dtgTList.AllowUserToAddRows = false;
            this.dtgTList.AllowUserToDeleteRows = false;
            this.dtgTList.AllowUserToResizeColumns = false;
            this.dtgTList.AllowUserToResizeRows = false;
            resources.ApplyResources(this.dtgTList, "dtgTList");
            this.dtgTList.AutoSizeColumnsMode = System.Windows.Forms.DataGridViewAutoSizeColumnsMode.Fill;
            this.dtgTList.ColumnHeadersBorderStyle = System.Windows.Forms.DataGridViewHeaderBorderStyle.None;
            this.dtgTList.ColumnHeadersVisible = false;
            this.dtgTList.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.dataGridViewTextBoxColumn3,
            this.fadeSpeeds,
            this.dataGridViewTextBoxColumn4});
            this.dtgTList.Name = "dtgTList";
            this.dtgTList.RowHeadersVisible = false;
            this.dtgTList.RowTemplate.Height = 22;
            this.dtgTList.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.dtgTList.SelectionChanged += new System.EventHandler(this.dtgTList_SelectionChanged);
            // 
            // dataGridViewTextBoxColumn3
            // 
            this.dataGridViewTextBoxColumn3.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.None;
            resources.ApplyResources(this.dataGridViewTextBoxColumn3, "dataGridViewTextBoxColumn3");
            this.dataGridViewTextBoxColumn3.Name = "dataGridViewTextBoxColumn3";
            this.dataGridViewTextBoxColumn3.ReadOnly = true;
            this.dataGridViewTextBoxColumn3.Resizable = System.Windows.Forms.DataGridViewTriState.False;
            this.dataGridViewTextBoxColumn3.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            // 
            // fadeSpeeds
            // 
            this.fadeSpeeds.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.None;
            this.fadeSpeeds.FillWeight = 189.7436F;
            resources.ApplyResources(this.fadeSpeeds, "fadeSpeeds");
            this.fadeSpeeds.Name = "fadeSpeeds";
            this.fadeSpeeds.ReadOnly = true;
            this.fadeSpeeds.Resizable = System.Windows.Forms.DataGridViewTriState.False;
            this.fadeSpeeds.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            // 
            // dataGridViewTextBoxColumn4
            // 
            this.dataGridViewTextBoxColumn4.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
            this.dataGridViewTextBoxColumn4.FillWeight = 10.25641F;
            resources.ApplyResources(this.dataGridViewTextBoxColumn4, "dataGridViewTextBoxColumn4");
            this.dataGridViewTextBoxColumn4.Name = "dataGridViewTextBoxColumn4";
            this.dataGridViewTextBoxColumn4.ReadOnly = true;
            this.dataGridViewTextBoxColumn4.Resizable = System.Windows.Forms.DataGridViewTriState.False;
            this.dataGridViewTextBoxColumn4.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            // 
            // cmbDisplayCentraleTunableWhite
            // 
            this.cmbDisplayCentraleTunableWhite.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbDisplayCentraleTunableWhite.FormattingEnabled = true;
            resources.ApplyResources(this.cmbDisplayCentraleTunableWhite, "cmbDisplayCentraleTunableWhite");
            this.cmbDisplayCentraleTunableWhite.Name = "cmbDisplayCentraleTunableWhite";
            this.cmbDisplayCentraleTunableWhite.SelectedIndexChanged += new System.EventHandler(this.cmbDisplayCentraleTunableWhite_SelectedIndexChanged);
            // 
            // dudTLevel
            // 
            this.dudTLevel.BackColor = System.Drawing.SystemColors.Window;
            resources.ApplyResources(this.dudTLevel, "dudTLevel");
            this.dudTLevel.Name = "dudTLevel";
            this.dudTLevel.ReadOnly = true;
            this.dudTLevel.SelectedItemChanged += new System.EventHandler(this.dudTLevel_SelectedItemChanged);
            // 
            // chbTUncoupled
            // 
            resources.ApplyResources(this.chbTUncoupled, "chbTUncoupled");
            this.chbTUncoupled.Name = "chbTUncoupled";
            this.chbTUncoupled.CheckedChanged += new System.EventHandler(this.chbTUncoupled_CheckedChanged);
            // 
            // txtTunableWhiteName
            // 
            resources.ApplyResources(this.txtTunableWhiteName, "txtTunableWhiteName");
            this.txtTunableWhiteName.Name = "txtTunableWhiteName";
            // 
            // tabRgb
            // 
            this.tabRgb.BackColor = System.Drawing.SystemColors.Control;
            this.tabRgb.Controls.Add(this.dtgRgbList);
            this.tabRgb.Controls.Add(this.cmbDisplayCentraleRgb);
            this.tabRgb.Controls.Add(this.dudRgbLevel);
            this.tabRgb.Controls.Add(this.chbRgbUncoupled);
            this.tabRgb.Controls.Add(this.txtRgbName);
            resources.ApplyResources(this.tabRgb, "tabRgb");
            this.tabRgb.Name = "tabRgb";
            // 
            // dtgRgbList
            // 
            this.dtgRgbList.AllowUserToAddRows = false;
            this.dtgRgbList.AllowUserToDeleteRows = false;
            this.dtgRgbList.AllowUserToResizeColumns = false;
            this.dtgRgbList.AllowUserToResizeRows = false;
            resources.ApplyResources(this.dtgRgbList, "dtgRgbList");
            this.dtgRgbList.AutoSizeColumnsMode = System.Windows.Forms.DataGridViewAutoSizeColumnsMode.Fill;
            this.dtgRgbList.ColumnHeadersBorderStyle = System.Windows.Forms.DataGridViewHeaderBorderStyle.None;
            this.dtgRgbList.ColumnHeadersVisible = false;
            this.dtgRgbList.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.dataGridViewTextBoxColumn5,
            this.dataGridViewTextBoxColumn6});
            this.dtgRgbList.Name = "dtgRgbList";
            this.dtgRgbList.RowHeadersVisible = false;
            this.dtgRgbList.RowTemplate.Height = 22;
            this.dtgRgbList.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.dtgRgbList.SelectionChanged += new System.EventHandler(this.dtgRgbList_SelectionChanged);
            // 
            // dataGridViewTextBoxColumn5
            // 
            this.dataGridViewTextBoxColumn5.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.None;
            this.dataGridViewTextBoxColumn5.FillWeight = 10.25641F;
            resources.ApplyResources(this.dataGridViewTextBoxColumn5, "dataGridViewTextBoxColumn5");
            this.dataGridViewTextBoxColumn5.Name = "dataGridViewTextBoxColumn5";
            this.dataGridViewTextBoxColumn5.ReadOnly = true;
            this.dataGridViewTextBoxColumn5.Resizable = System.Windows.Forms.DataGridViewTriState.False;
            this.dataGridViewTextBoxColumn5.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            // 
            // dataGridViewTextBoxColumn6
            // 
            this.dataGridViewTextBoxColumn6.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
            resources.ApplyResources(this.dataGridViewTextBoxColumn6, "dataGridViewTextBoxColumn6");
            this.dataGridViewTextBoxColumn6.Name = "dataGridViewTextBoxColumn6";
            this.dataGridViewTextBoxColumn6.ReadOnly = true;
            this.dataGridViewTextBoxColumn6.Resizable = System.Windows.Forms.DataGridViewTriState.False;
            this.dataGridViewTextBoxColumn6.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            // 
            // cmbDisplayCentraleRgb
            // 
            this.cmbDisplayCentraleRgb.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbDisplayCentraleRgb.FormattingEnabled = true;
            resources.ApplyResources(this.cmbDisplayCentraleRgb, "cmbDisplayCentraleRgb");
            this.cmbDisplayCentraleRgb.Name = "cmbDisplayCentraleRgb";
            this.cmbDisplayCentraleRgb.SelectedIndexChanged += new System.EventHandler(this.cmbDisplayCentraleRgb_SelectedIndexChanged);
            // 
            // dudRgbLevel
            // 
            this.dudRgbLevel.BackColor = System.Drawing.SystemColors.Window;
            resources.ApplyResources(this.dudRgbLevel, "dudRgbLevel");
            this.dudRgbLevel.Name = "dudRgbLevel";
            this.dudRgbLevel.ReadOnly = true;
            this.dudRgbLevel.SelectedItemChanged += new System.EventHandler(this.dudRgbLevel_SelectedItemChanged);
            // 
            // chbRgbUncoupled
            // 
            resources.ApplyResources(this.chbRgbUncoupled, "chbRgbUncoupled");
            this.chbRgbUncoupled.Name = "chbRgbUncoupled";
            this.chbRgbUncoupled.CheckedChanged += new System.EventHandler(this.chbRgbUncoupled_CheckedChanged);
            // 
            // txtRgbName
            // 
            resources.ApplyResources(this.txtRgbName, "txtRgbName");
            this.txtRgbName.Name = "txtRgbName";
            // 
            // tabExtra
            // 
            this.tabExtra.BackColor = System.Drawing.SystemColors.Control;
            this.tabExtra.Controls.Add(this.tableLayoutPanel1);
            resources.ApplyResources(this.tabExtra, "tabExtra");
            this.tabExtra.Name = "tabExtra";
            // 
            // tableLayoutPanel1
            // 
            resources.ApplyResources(this.tableLayoutPanel1, "tableLayoutPanel1");
            this.tableLayoutPanel1.Controls.Add(this.fncSelector10, 0, 9);
            this.tableLayoutPanel1.Controls.Add(this.fncSelector9, 0, 8);
            this.tableLayoutPanel1.Controls.Add(this.fncSelector8, 0, 7);
            this.tableLayoutPanel1.Controls.Add(this.fncSelector7, 0, 6);
            this.tableLayoutPanel1.Controls.Add(this.fncSelector6, 0, 5);
            this.tableLayoutPanel1.Controls.Add(this.fncSelector5, 0, 4);
            this.tableLayoutPanel1.Controls.Add(this.fncSelector4, 0, 3);
            this.tableLayoutPanel1.Controls.Add(this.fncSelector3, 0, 2);
            this.tableLayoutPanel1.Controls.Add(this.fncSelector2, 0, 1);
            this.tableLayoutPanel1.Controls.Add(this.fncSelector1, 0, 0);
            this.tableLayoutPanel1.Name = "tableLayoutPanel1";
            // 
            // fncSelector10
            // 
            this.fncSelector10.ColorVisible = false;
            this.fncSelector10.DelayVisible = false;
            resources.ApplyResources(this.fncSelector10, "fncSelector10");
            this.fncSelector10.FadeEnabled = false;
            this.fncSelector10.FncSelectorMode = default(be.cyladex.nbtbase.usercontrols.FncSelectorMode);
            this.fncSelector10.Function = null;
            this.fncSelector10.InputSource = default(be.cyladex.nbtbase.constants.InputSource);
            this.fncSelector10.LayOut = "SingleLine";
            this.fncSelector10.LevelVisible = false;
            this.fncSelector10.Name = "fncSelector10";
            this.fncSelector10.ParentDevice = null;
            this.fncSelector10.RequiredCondition = null;
            this.fncSelector10.Tag = "9";
            this.fncSelector10.ValidDevices = null;
            // 
            // fncSelector9
            // 
            this.fncSelector9.ColorVisible = false;
            this.fncSelector9.DelayVisible = false;
            resources.ApplyResources(this.fncSelector9, "fncSelector9");
            this.fncSelector9.FadeEnabled = false;
            this.fncSelector9.FncSelectorMode = default(be.cyladex.nbtbase.usercontrols.FncSelectorMode);
            this.fncSelector9.Function = null;
            this.fncSelector9.InputSource = default(be.cyladex.nbtbase.constants.InputSource);
            this.fncSelector9.LayOut = "SingleLine";
            this.fncSelector9.LevelVisible = false;
            this.fncSelector9.Name = "fncSelector9";
            this.fncSelector9.ParentDevice = null;
            this.fncSelector9.RequiredCondition = null;
            this.fncSelector9.Tag = "8";
            this.fncSelector9.ValidDevices = null;
            // 
            // fncSelector8
            // 
            this.fncSelector8.ColorVisible = false;
            this.fncSelector8.DelayVisible = false;
            resources.ApplyResources(this.fncSelector8, "fncSelector8");
            this.fncSelector8.FadeEnabled = false;
            this.fncSelector8.FncSelectorMode = default(be.cyladex.nbtbase.usercontrols.FncSelectorMode);
            this.fncSelector8.Function = null;
            this.fncSelector8.InputSource = default(be.cyladex.nbtbase.constants.InputSource);
            this.fncSelector8.LayOut = "SingleLine";
            this.fncSelector8.LevelVisible = false;
            this.fncSelector8.Name = "fncSelector8";
            this.fncSelector8.ParentDevice = null;
            this.fncSelector8.RequiredCondition = null;
            this.fncSelector8.Tag = "7";
            this.fncSelector8.ValidDevices = null;
            // 
            // fncSelector7
            // 
            this.fncSelector7.ColorVisible = false;
            this.fncSelector7.DelayVisible = false;
            resources.ApplyResources(this.fncSelector7, "fncSelector7");
            this.fncSelector7.FadeEnabled = false;
            this.fncSelector7.FncSelectorMode = default(be.cyladex.nbtbase.usercontrols.FncSelectorMode);
            this.fncSelector7.Function = null;
            this.fncSelector7.InputSource = default(be.cyladex.nbtbase.constants.InputSource);
            this.fncSelector7.LayOut = "SingleLine";
            this.fncSelector7.LevelVisible = false;
            this.fncSelector7.Name = "fncSelector7";
            this.fncSelector7.ParentDevice = null;
            this.fncSelector7.RequiredCondition = null;
            this.fncSelector7.Tag = "6";
            this.fncSelector7.ValidDevices = null;
            // 
            // fncSelector6
            // 
            this.fncSelector6.ColorVisible = false;
            this.fncSelector6.DelayVisible = false;
            resources.ApplyResources(this.fncSelector6, "fncSelector6");
            this.fncSelector6.FadeEnabled = false;
            this.fncSelector6.FncSelectorMode = default(be.cyladex.nbtbase.usercontrols.FncSelectorMode);
            this.fncSelector6.Function = null;
            this.fncSelector6.InputSource = default(be.cyladex.nbtbase.constants.InputSource);
            this.fncSelector6.LayOut = "SingleLine";
            this.fncSelector6.LevelVisible = false;
            this.fncSelector6.Name = "fncSelector6";
            this.fncSelector6.ParentDevice = null;
            this.fncSelector6.RequiredCondition = null;
            this.fncSelector6.Tag = "5";
            this.fncSelector6.ValidDevices = null;
            // 
            // fncSelector5
            // 
            this.fncSelector5.ColorVisible = false;
            this.fncSelector5.DelayVisible = false;
            resources.ApplyResources(this.fncSelector5, "fncSelector5");
            this.fncSelector5.FadeEnabled = false;
            this.fncSelector5.FncSelectorMode = default(be.cyladex.nbtbase.usercontrols.FncSelectorMode);
            this.fncSelector5.Function = null;
            this.fncSelector5.InputSource = default(be.cyladex.nbtbase.constants.InputSource);
            this.fncSelector5.LayOut = "SingleLine";
            this.fncSelector5.LevelVisible = false;
            this.fncSelector5.Name = "fncSelector5";
            this.fncSelector5.ParentDevice = null;
            this.fncSelector5.RequiredCondition = null;
            this.fncSelector5.Tag = "4";
            this.fncSelector5.ValidDevices = null;
            // 
            // fncSelector4
            // 
            this.fncSelector4.ColorVisible = false;
            this.fncSelector4.DelayVisible = false;
            resources.ApplyResources(this.fncSelector4, "fncSelector4");
            this.fncSelector4.FadeEnabled = false;
            this.fncSelector4.FncSelectorMode = default(be.cyladex.nbtbase.usercontrols.FncSelectorMode);
            this.fncSelector4.Function = null;
            this.fncSelector4.InputSource = default(be.cyladex.nbtbase.constants.InputSource);
            this.fncSelector4.LayOut = "SingleLine";
            this.fncSelector4.LevelVisible = false;
            this.fncSelector4.Name = "fncSelector4";
            this.fncSelector4.ParentDevice = null;
            this.fncSelector4.RequiredCondition = null;
            this.fncSelector4.Tag = "3";
            this.fncSelector4.ValidDevices = null;
            // 
            // fncSelector3
            // 
            this.fncSelector3.ColorVisible = false;
            this.fncSelector3.DelayVisible = false;
            resources.ApplyResources(this.fncSelector3, "fncSelector3");
            this.fncSelector3.FadeEnabled = false;
            this.fncSelector3.FncSelectorMode = default(be.cyladex.nbtbase.usercontrols.FncSelectorMode);
            this.fncSelector3.Function = null;
            this.fncSelector3.InputSource = default(be.cyladex.nbtbase.constants.InputSource);
            this.fncSelector3.LayOut = "SingleLine";
            this.fncSelector3.LevelVisible = false;
            this.fncSelector3.Name = "fncSelector3";
            this.fncSelector3.ParentDevice = null;
            this.fncSelector3.RequiredCondition = null;
            this.fncSelector3.Tag = "2";
            this.fncSelector3.ValidDevices = null;
            // 
            // fncSelector2
            // 
            this.fncSelector2.ColorVisible = false;
            this.fncSelector2.DelayVisible = false;
            resources.ApplyResources(this.fncSelector2, "fncSelector2");
            this.fncSelector2.FadeEnabled = false;
            this.fncSelector2.FncSelectorMode = default(be.cyladex.nbtbase.usercontrols.FncSelectorMode);
            this.fncSelector2.Function = null;
            this.fncSelector2.InputSource = default(be.cyladex.nbtbase.constants.InputSource);
            this.fncSelector2.LayOut = "SingleLine";
            this.fncSelector2.LevelVisible = false;
            this.fncSelector2.Name = "fncSelector2";
            this.fncSelector2.ParentDevice = null;
            this.fncSelector2.RequiredCondition = null;
            this.fncSelector2.Tag = "1";
            this.fncSelector2.ValidDevices = null;
            // 
            // fncSelector1
            // 
            this.fncSelector1.ColorVisible = false;
            this.fncSelector1.DelayVisible = false;
            resources.ApplyResources(this.fncSelector1, "fncSelector1");
            this.fncSelector1.FadeEnabled = false;
            this.fncSelector1.FncSelectorMode = default(be.cyladex.nbtbase.usercontrols.FncSelectorMode);
            this.fncSelector1.Function = null;
            this.fncSelector1.InputSource = default(be.cyladex.nbtbase.constants.InputSource);
            this.fncSelector1.LayOut = "SingleLine";
            this.fncSelector1.LevelVisible = false;
            this.fncSelector1.Name = "fncSelector1";
            this.fncSelector1.ParentDevice = null;
            this.fncSelector1.RequiredCondition = null;
            this.fncSelector1.Tag = "0";
            this.fncSelector1.ValidDevices = null;
            // 
            // grbGlobal
            // 
            this.grbGlobal.Controls.Add(this.cmbCentralUnit);
            this.grbGlobal.Controls.Add(this.lblCentralUnit);
            resources.ApplyResources(this.grbGlobal, "grbGlobal");
            this.grbGlobal.Name = "grbGlobal";
            this.grbGlobal.TabStop = false;
            // 
            // cmbCentralUnit
            // 
            this.cmbCentralUnit.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbCentralUnit.FormattingEnabled = true;
            resources.ApplyResources(this.cmbCentralUnit, "cmbCentralUnit");
            this.cmbCentralUnit.Name = "cmbCentralUnit";
            this.cmbCentralUnit.SelectedIndexChanged += new System.EventHandler(this.cmbCentralUnit_SelectedIndexChanged);
            // 
            // lblCentralUnit
            // 
            resources.ApplyResources(this.lblCentralUnit, "lblCentralUnit");
            this.lblCentralUnit.Name = "lblCentralUnit";
            // 
            // dataGridViewTextBoxColumn7
            // 
            this.dataGridViewTextBoxColumn7.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
            resources.ApplyResources(this.dataGridViewTextBoxColumn7, "dataGridViewTextBoxColumn7");
            this.dataGridViewTextBoxColumn7.Name = "dataGridViewTextBoxColumn7";
            this.dataGridViewTextBoxColumn7.ReadOnly = true;
            // 
            // dataGridViewTextBoxColumn8
            // 
            this.dataGridViewTextBoxColumn8.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.None;
            resources.ApplyResources(this.dataGridViewTextBoxColumn8, "dataGridViewTextBoxColumn8");
            this.dataGridViewTextBoxColumn8.Name = "dataGridViewTextBoxColumn8";
            this.dataGridViewTextBoxColumn8.ReadOnly = true;
            this.dataGridViewTextBoxColumn8.Resizable = System.Windows.Forms.DataGridViewTriState.False;
            this.dataGridViewTextBoxColumn8.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            // 
            // dataGridViewTextBoxColumn9
            // 
            this.dataGridViewTextBoxColumn9.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.None;
            this.dataGridViewTextBoxColumn9.FillWeight = 189.7436F;
            resources.ApplyResources(this.dataGridViewTextBoxColumn9, "dataGridViewTextBoxColumn9");
            this.dataGridViewTextBoxColumn9.Name = "dataGridViewTextBoxColumn9";
            this.dataGridViewTextBoxColumn9.ReadOnly = true;
            this.dataGridViewTextBoxColumn9.Resizable = System.Windows.Forms.DataGridViewTriState.False;
            this.dataGridViewTextBoxColumn9.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            // 
            // dataGridViewTextBoxColumn10
            // 
            this.dataGridViewTextBoxColumn10.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
            this.dataGridViewTextBoxColumn10.FillWeight = 10.25641F;
            resources.ApplyResources(this.dataGridViewTextBoxColumn10, "dataGridViewTextBoxColumn10");
            this.dataGridViewTextBoxColumn10.Name = "dataGridViewTextBoxColumn10";
            this.dataGridViewTextBoxColumn10.ReadOnly = true;
            this.dataGridViewTextBoxColumn10.Resizable = System.Windows.Forms.DataGridViewTriState.False;
            this.dataGridViewTextBoxColumn10.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            // 
            // dataGridViewTextBoxColumn11
            // 
            this.dataGridViewTextBoxColumn11.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.None;
            this.dataGridViewTextBoxColumn11.FillWeight = 10.25641F;
            resources.ApplyResources(this.dataGridViewTextBoxColumn11, "dataGridViewTextBoxColumn11");
            this.dataGridViewTextBoxColumn11.Name = "dataGridViewTextBoxColumn11";
            this.dataGridViewTextBoxColumn11.ReadOnly = true;
            this.dataGridViewTextBoxColumn11.Resizable = System.Windows.Forms.DataGridViewTriState.False;
            this.dataGridViewTextBoxColumn11.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            // 
            // dataGridViewTextBoxColumn12
            // 
            this.dataGridViewTextBoxColumn12.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
            resources.ApplyResources(this.dataGridViewTextBoxColumn12, "dataGridViewTextBoxColumn12");
            this.dataGridViewTextBoxColumn12.Name = "dataGridViewTextBoxColumn12";
            this.dataGridViewTextBoxColumn12.ReadOnly = true;
            this.dataGridViewTextBoxColumn12.Resizable = System.Windows.Forms.DataGridViewTriState.False;
            this.dataGridViewTextBoxColumn12.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            // 
            // FormGMD
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.grbGlobal);
            this.Controls.Add(this.tabGeneralMood);
            this.Controls.Add(this.btnCancel);
            this.Controls.Add(this.btnOK);
            this.Controls.Add(this.grbGMD);
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "FormGMD";
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.grbGMD.ResumeLayout(false);
            this.grbGMD.PerformLayout();
            this.tabGeneralMood.ResumeLayout(false);
            this.tabRelais.ResumeLayout(false);
            this.tabRelais.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dtgRList)).EndInit();
            this.tabDimmer.ResumeLayout(false);
            this.tabDimmer.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dtgDList)).EndInit();
            this.tabMotors.ResumeLayout(false);
            this.tabMotors.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dtgMList)).EndInit();
            this.tabTunableWhite.ResumeLayout(false);
            this.tabTunableWhite.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dtgTList)).EndInit();
            this.tabRgb.ResumeLayout(false);
            this.tabRgb.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dtgRgbList)).EndInit();
            this.tabExtra.ResumeLayout(false);
            this.tableLayoutPanel1.ResumeLayout(false);
            this.grbGlobal.ResumeLayout(false);
            this.grbGlobal.PerformLayout();
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.GroupBox grbGMD;
        private System.Windows.Forms.Label lblCategory;
        private System.Windows.Forms.Label lblRoom;
        private System.Windows.Forms.Label lblName;
        private System.Windows.Forms.TextBox txbName;
        private System.Windows.Forms.ComboBox cmbIcon;
        private System.Windows.Forms.ComboBox cmbRooms;
        private System.Windows.Forms.Button btnOK;
        private System.Windows.Forms.Button btnCancel;
        private System.Windows.Forms.TabControl tabGeneralMood;
        private System.Windows.Forms.TabPage tabRelais;
        private System.Windows.Forms.TabPage tabDimmer;
        private System.Windows.Forms.TabPage tabExtra;
        private System.Windows.Forms.TextBox txbRelName;
        private System.Windows.Forms.CheckBox chbRUncoupled;
        private System.Windows.Forms.DomainUpDown dudRLevel;
        private System.Windows.Forms.DataGridView dtgRList;
        private System.Windows.Forms.DataGridView dtgDList;
        private System.Windows.Forms.DomainUpDown dudDLevel;
        private System.Windows.Forms.CheckBox chbDUncoupled;
        private System.Windows.Forms.TextBox txbDimName;
        private System.Windows.Forms.Button btnEdit;
        private System.Windows.Forms.Button btnNew;
        private System.Windows.Forms.GroupBox grbGlobal;
        private System.Windows.Forms.ComboBox cmbDisplayCentraleDimmer;
        private System.Windows.Forms.Label lblCentralUnit;
        private System.Windows.Forms.ComboBox cmbCentralUnit;
        private System.Windows.Forms.TabPage tabMotors;
        private System.Windows.Forms.ComboBox cmbDisplayCentraleRelay;
        private System.Windows.Forms.DataGridView dtgMList;
        private System.Windows.Forms.ComboBox cmbDisplayCentraleMotor;
        private System.Windows.Forms.DomainUpDown dudMLevel;
        private System.Windows.Forms.CheckBox chbMUncoupled;
        private System.Windows.Forms.TextBox txtMotorName;
        private System.Windows.Forms.TabPage tabTunableWhite;
        private System.Windows.Forms.TabPage tabRgb;
        private System.Windows.Forms.DataGridView dtgTList;
        private System.Windows.Forms.ComboBox cmbDisplayCentraleTunableWhite;
        private System.Windows.Forms.DomainUpDown dudTLevel;
        private System.Windows.Forms.CheckBox chbTUncoupled;
        private System.Windows.Forms.TextBox txtTunableWhiteName;
        private System.Windows.Forms.DataGridView dtgRgbList;
        private System.Windows.Forms.ComboBox cmbDisplayCentraleRgb;
        private System.Windows.Forms.DomainUpDown dudRgbLevel;
        private System.Windows.Forms.CheckBox chbRgbUncoupled;
        private System.Windows.Forms.TextBox txtRgbName;
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel1;
        private be.cyladex.nbtbase.usercontrols.FncSelector fncSelector5;
        private be.cyladex.nbtbase.usercontrols.FncSelector fncSelector4;
        private be.cyladex.nbtbase.usercontrols.FncSelector fncSelector3;
        private be.cyladex.nbtbase.usercontrols.FncSelector fncSelector2;
        private be.cyladex.nbtbase.usercontrols.FncSelector fncSelector1;
        private be.cyladex.nbtbase.usercontrols.FncSelector fncSelector9;
        private be.cyladex.nbtbase.usercontrols.FncSelector fncSelector8;
        private be.cyladex.nbtbase.usercontrols.FncSelector fncSelector7;
        private be.cyladex.nbtbase.usercontrols.FncSelector fncSelector6;
        private be.cyladex.nbtbase.usercontrols.FncSelector fncSelector10;
        private System.Windows.Forms.DataGridViewTextBoxColumn LevelRel;
        private System.Windows.Forms.DataGridViewTextBoxColumn NameRel;
        private System.Windows.Forms.DataGridViewTextBoxColumn dataGridViewTextBoxColumn1;
        private System.Windows.Forms.DataGridViewTextBoxColumn dataGridViewTextBoxColumn2;
        private System.Windows.Forms.DataGridViewTextBoxColumn dataGridViewTextBoxColumn5;
        private System.Windows.Forms.DataGridViewTextBoxColumn dataGridViewTextBoxColumn6;
        private System.Windows.Forms.Label lblDimFadeIn;
        private System.Windows.Forms.ComboBox cmbDimFadeIn;
        private System.Windows.Forms.Label lblDimFadeOut;
        private System.Windows.Forms.ComboBox cmbDimFadeOut;
        private System.Windows.Forms.ComboBox cmbTunableWhiteFadeOut;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.ComboBox cmbTunableWhiteFadeIn;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.DataGridViewTextBoxColumn LevelDim;
        private System.Windows.Forms.DataGridViewTextBoxColumn FadeSpeed;
        private System.Windows.Forms.DataGridViewTextBoxColumn NameDim;
        private System.Windows.Forms.DataGridViewTextBoxColumn dataGridViewTextBoxColumn3;
        private System.Windows.Forms.DataGridViewTextBoxColumn fadeSpeeds;
        private System.Windows.Forms.DataGridViewTextBoxColumn dataGridViewTextBoxColumn4;
        private System.Windows.Forms.DataGridViewTextBoxColumn dataGridViewTextBoxColumn7;
        private System.Windows.Forms.DataGridViewTextBoxColumn dataGridViewTextBoxColumn8;
        private System.Windows.Forms.DataGridViewTextBoxColumn dataGridViewTextBoxColumn9;
        private System.Windows.Forms.DataGridViewTextBoxColumn dataGridViewTextBoxColumn10;
        private System.Windows.Forms.DataGridViewTextBoxColumn dataGridViewTextBoxColumn11;
        private System.Windows.Forms.DataGridViewTextBoxColumn dataGridViewTextBoxColumn12;
    }
}
