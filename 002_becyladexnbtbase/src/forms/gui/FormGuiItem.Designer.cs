namespace be.cyladex.nbtbase.forms.gui {
    partial class FormGuiItem {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing) {
            if (disposing && (components != null)) {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent() {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FormGuiItem));
            this.grbSizeLoc = new System.Windows.Forms.GroupBox();
            this.nudAngle = new System.Windows.Forms.DomainUpDown();
            this.lblImageAngle = new System.Windows.Forms.Label();
            this.nudYPos = new System.Windows.Forms.NumericUpDown();
            this.nudXPos = new System.Windows.Forms.NumericUpDown();
            this.nudHeight = new System.Windows.Forms.NumericUpDown();
            this.nudWidth = new System.Windows.Forms.NumericUpDown();
            this.lblYPos = new System.Windows.Forms.Label();
            this.lblXPos = new System.Windows.Forms.Label();
            this.lblHeigth = new System.Windows.Forms.Label();
            this.lblWidth = new System.Windows.Forms.Label();
            this.grbText = new System.Windows.Forms.GroupBox();
            this.lblTextLoc = new System.Windows.Forms.Label();
            this.lblText = new System.Windows.Forms.Label();
            this.cmbTextLoc = new System.Windows.Forms.ComboBox();
            this.txbText = new System.Windows.Forms.TextBox();
            this.grbImage = new System.Windows.Forms.GroupBox();
            this.rdbNormalImage = new System.Windows.Forms.RadioButton();
            this.panel1 = new System.Windows.Forms.Panel();
            this.rdbScaledImage = new System.Windows.Forms.RadioButton();
            this.rdbFixedImage = new System.Windows.Forms.RadioButton();
            this.lblImageWidth = new System.Windows.Forms.Label();
            this.lblImageHeight = new System.Windows.Forms.Label();
            this.nudImageWidth = new System.Windows.Forms.NumericUpDown();
            this.btnChooseImage = new System.Windows.Forms.Button();
            this.nudImageHeight = new System.Windows.Forms.NumericUpDown();
            this.txbCamera = new System.Windows.Forms.TextBox();
            this.lblCamera = new System.Windows.Forms.Label();
            this.rdbCamera = new System.Windows.Forms.RadioButton();
            this.rdbNoImage = new System.Windows.Forms.RadioButton();
            this.btnOK = new System.Windows.Forms.Button();
            this.btnCancel = new System.Windows.Forms.Button();
            this.grbAppearance = new System.Windows.Forms.GroupBox();
            this.grbPopUpProperties = new System.Windows.Forms.GroupBox();
            this.chbAllDefaultOpen = new System.Windows.Forms.CheckBox();
            this.nudPopUpYpos = new System.Windows.Forms.DomainUpDown();
            this.nudPopUpXpos = new System.Windows.Forms.DomainUpDown();
            this.nudPopUpHeight = new System.Windows.Forms.NumericUpDown();
            this.nudPopUpWidth = new System.Windows.Forms.NumericUpDown();
            this.lblPopUpYpos = new System.Windows.Forms.Label();
            this.lblPopUpXpos = new System.Windows.Forms.Label();
            this.lblPopUpHeight = new System.Windows.Forms.Label();
            this.lblPopUpWidth = new System.Windows.Forms.Label();
            this.chbDefaultOpen = new System.Windows.Forms.CheckBox();
            this.grbFunction = new System.Windows.Forms.GroupBox();
            this.passWordProtectSelector1 = new be.cyladex.nbtbase.userControls.PassWordProtectSelector();
            this.grbCategory = new System.Windows.Forms.GroupBox();
            this.cmbIcon = new System.Windows.Forms.ComboBox();
            this.lblIcon = new System.Windows.Forms.Label();
            this.tbcFunctionTypes = new System.Windows.Forms.TabControl();
            this.tabProsoft = new System.Windows.Forms.TabPage();
            this.chbReadOnly = new System.Windows.Forms.CheckBox();
            this.fncSelector1 = new be.cyladex.nbtbase.usercontrols.FncSelector();
            this.tabGoToPage = new System.Windows.Forms.TabPage();
            this.lblGoToGUIPage = new System.Windows.Forms.Label();
            this.cmbPages = new System.Windows.Forms.ComboBox();
            this.tabURL = new System.Windows.Forms.TabPage();
            this.lblExample2 = new System.Windows.Forms.Label();
            this.lblExample = new System.Windows.Forms.Label();
            this.txbUrl = new System.Windows.Forms.TextBox();
            this.tabVideoPhone = new System.Windows.Forms.TabPage();
            this.lblFunctionType = new System.Windows.Forms.Label();
            this.cmbFunctionType = new System.Windows.Forms.ComboBox();
            this.grbSizeLoc.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.nudYPos)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.nudXPos)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.nudHeight)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.nudWidth)).BeginInit();
            this.grbText.SuspendLayout();
            this.grbImage.SuspendLayout();
            this.panel1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.nudImageWidth)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.nudImageHeight)).BeginInit();
            this.grbAppearance.SuspendLayout();
            this.grbPopUpProperties.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.nudPopUpHeight)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.nudPopUpWidth)).BeginInit();
            this.grbFunction.SuspendLayout();
            this.grbCategory.SuspendLayout();
            this.tbcFunctionTypes.SuspendLayout();
            this.tabProsoft.SuspendLayout();
            this.tabGoToPage.SuspendLayout();
            this.tabURL.SuspendLayout();
            this.SuspendLayout();
            // 
            // grbSizeLoc
            // 
            this.grbSizeLoc.Controls.Add(this.nudAngle);
            this.grbSizeLoc.Controls.Add(this.lblImageAngle);
            this.grbSizeLoc.Controls.Add(this.nudYPos);
            this.grbSizeLoc.Controls.Add(this.nudXPos);
            this.grbSizeLoc.Controls.Add(this.nudHeight);
            this.grbSizeLoc.Controls.Add(this.nudWidth);
            this.grbSizeLoc.Controls.Add(this.lblYPos);
            this.grbSizeLoc.Controls.Add(this.lblXPos);
            this.grbSizeLoc.Controls.Add(this.lblHeigth);
            this.grbSizeLoc.Controls.Add(this.lblWidth);
            resources.ApplyResources(this.grbSizeLoc, "grbSizeLoc");
            this.grbSizeLoc.Name = "grbSizeLoc";
            this.grbSizeLoc.TabStop = false;
            // 
            // nudAngle
            // 
            resources.ApplyResources(this.nudAngle, "nudAngle");
            this.nudAngle.Name = "nudAngle";
            this.nudAngle.SelectedItemChanged += new System.EventHandler(this.nudAngle_SelectedItemChanged);
            this.nudAngle.Leave += new System.EventHandler(this.nudAngle_Leave);
            // 
            // lblImageAngle
            // 
            resources.ApplyResources(this.lblImageAngle, "lblImageAngle");
            this.lblImageAngle.Name = "lblImageAngle";
            // 
            // nudYPos
            // 
            resources.ApplyResources(this.nudYPos, "nudYPos");
            this.nudYPos.Name = "nudYPos";
            // 
            // nudXPos
            // 
            resources.ApplyResources(this.nudXPos, "nudXPos");
            this.nudXPos.Name = "nudXPos";
            // 
            // nudHeight
            // 
            resources.ApplyResources(this.nudHeight, "nudHeight");
            this.nudHeight.Minimum = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this.nudHeight.Name = "nudHeight";
            this.nudHeight.Value = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this.nudHeight.ValueChanged += new System.EventHandler(this.nudHeight_ValueChanged);
            // 
            // nudWidth
            // 
            resources.ApplyResources(this.nudWidth, "nudWidth");
            this.nudWidth.Minimum = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this.nudWidth.Name = "nudWidth";
            this.nudWidth.Value = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this.nudWidth.ValueChanged += new System.EventHandler(this.nudWidth_ValueChanged);
            // 
            // lblYPos
            // 
            resources.ApplyResources(this.lblYPos, "lblYPos");
            this.lblYPos.Name = "lblYPos";
            // 
            // lblXPos
            // 
            resources.ApplyResources(this.lblXPos, "lblXPos");
            this.lblXPos.Name = "lblXPos";
            // 
            // lblHeigth
            // 
            resources.ApplyResources(this.lblHeigth, "lblHeigth");
            this.lblHeigth.Name = "lblHeigth";
            // 
            // lblWidth
            // 
            resources.ApplyResources(this.lblWidth, "lblWidth");
            this.lblWidth.Name = "lblWidth";
            // 
            // grbText
            // 
            this.grbText.Controls.Add(this.lblTextLoc);
            this.grbText.Controls.Add(this.lblText);
            this.grbText.Controls.Add(this.cmbTextLoc);
            this.grbText.Controls.Add(this.txbText);
            resources.ApplyResources(this.grbText, "grbText");
            this.grbText.Name = "grbText";
            this.grbText.TabStop = false;
            // 
            // lblTextLoc
            // 
            resources.ApplyResources(this.lblTextLoc, "lblTextLoc");
            this.lblTextLoc.Name = "lblTextLoc";
            // 
            // lblText
            // 
            resources.ApplyResources(this.lblText, "lblText");
            this.lblText.Name = "lblText";
            // 
            // cmbTextLoc
            // 
            this.cmbTextLoc.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbTextLoc.FormattingEnabled = true;
            this.cmbTextLoc.Items.AddRange(new object[] {
            resources.GetString("cmbTextLoc.Items"),
            resources.GetString("cmbTextLoc.Items1"),
            resources.GetString("cmbTextLoc.Items2"),
            resources.GetString("cmbTextLoc.Items3"),
            resources.GetString("cmbTextLoc.Items4"),
            resources.GetString("cmbTextLoc.Items5")});
            resources.ApplyResources(this.cmbTextLoc, "cmbTextLoc");
            this.cmbTextLoc.Name = "cmbTextLoc";
            this.cmbTextLoc.SelectedIndexChanged += new System.EventHandler(this.cmbTextLoc_SelectedIndexChanged);
            // 
            // txbText
            // 
            resources.ApplyResources(this.txbText, "txbText");
            this.txbText.Name = "txbText";
            this.txbText.Leave += new System.EventHandler(this.txbText_Leave);
            // 
            // grbImage
            // 
            this.grbImage.Controls.Add(this.rdbNormalImage);
            this.grbImage.Controls.Add(this.panel1);
            this.grbImage.Controls.Add(this.txbCamera);
            this.grbImage.Controls.Add(this.lblCamera);
            this.grbImage.Controls.Add(this.rdbCamera);
            this.grbImage.Controls.Add(this.rdbNoImage);
            resources.ApplyResources(this.grbImage, "grbImage");
            this.grbImage.Name = "grbImage";
            this.grbImage.TabStop = false;
            // 
            // rdbNormalImage
            // 
            resources.ApplyResources(this.rdbNormalImage, "rdbNormalImage");
            this.rdbNormalImage.Name = "rdbNormalImage";
            this.rdbNormalImage.TabStop = true;
            this.rdbNormalImage.UseVisualStyleBackColor = true;
            this.rdbNormalImage.CheckedChanged += new System.EventHandler(this.rdbNormalImage_CheckedChanged);
            // 
            // panel1
            // 
            this.panel1.Controls.Add(this.rdbScaledImage);
            this.panel1.Controls.Add(this.rdbFixedImage);
            this.panel1.Controls.Add(this.lblImageWidth);
            this.panel1.Controls.Add(this.lblImageHeight);
            this.panel1.Controls.Add(this.nudImageWidth);
            this.panel1.Controls.Add(this.btnChooseImage);
            this.panel1.Controls.Add(this.nudImageHeight);
            resources.ApplyResources(this.panel1, "panel1");
            this.panel1.Name = "panel1";
            // 
            // rdbScaledImage
            // 
            resources.ApplyResources(this.rdbScaledImage, "rdbScaledImage");
            this.rdbScaledImage.Name = "rdbScaledImage";
            this.rdbScaledImage.UseVisualStyleBackColor = true;
            this.rdbScaledImage.CheckedChanged += new System.EventHandler(this.rdbScaledImage_CheckedChanged);
            // 
            // rdbFixedImage
            // 
            resources.ApplyResources(this.rdbFixedImage, "rdbFixedImage");
            this.rdbFixedImage.Name = "rdbFixedImage";
            this.rdbFixedImage.UseVisualStyleBackColor = true;
            this.rdbFixedImage.CheckedChanged += new System.EventHandler(this.rdbFixedImage_CheckedChanged);
            // 
            // lblImageWidth
            // 
            resources.ApplyResources(this.lblImageWidth, "lblImageWidth");
            this.lblImageWidth.Name = "lblImageWidth";
            // 
            // lblImageHeight
            // 
            resources.ApplyResources(this.lblImageHeight, "lblImageHeight");
            this.lblImageHeight.Name = "lblImageHeight";
            // 
            // nudImageWidth
            // 
            resources.ApplyResources(this.nudImageWidth, "nudImageWidth");
            this.nudImageWidth.Minimum = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this.nudImageWidth.Name = "nudImageWidth";
            this.nudImageWidth.Value = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this.nudImageWidth.ValueChanged += new System.EventHandler(this.nudImageWidth_ValueChanged);
            // 
            // btnChooseImage
            // 
            resources.ApplyResources(this.btnChooseImage, "btnChooseImage");
            this.btnChooseImage.Name = "btnChooseImage";
            this.btnChooseImage.UseVisualStyleBackColor = true;
            this.btnChooseImage.Click += new System.EventHandler(this.btnChooseImage_Click);
            // 
            // nudImageHeight
            // 
            resources.ApplyResources(this.nudImageHeight, "nudImageHeight");
            this.nudImageHeight.Minimum = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this.nudImageHeight.Name = "nudImageHeight";
            this.nudImageHeight.Value = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this.nudImageHeight.ValueChanged += new System.EventHandler(this.nudImageHeight_ValueChanged);
            // 
            // txbCamera
            // 
            resources.ApplyResources(this.txbCamera, "txbCamera");
            this.txbCamera.Name = "txbCamera";
            // 
            // lblCamera
            // 
            resources.ApplyResources(this.lblCamera, "lblCamera");
            this.lblCamera.Name = "lblCamera";
            // 
            // rdbCamera
            // 
            resources.ApplyResources(this.rdbCamera, "rdbCamera");
            this.rdbCamera.Name = "rdbCamera";
            this.rdbCamera.TabStop = true;
            this.rdbCamera.UseVisualStyleBackColor = true;
            this.rdbCamera.CheckedChanged += new System.EventHandler(this.rdbCamera_CheckedChanged);
            // 
            // rdbNoImage
            // 
            resources.ApplyResources(this.rdbNoImage, "rdbNoImage");
            this.rdbNoImage.Name = "rdbNoImage";
            this.rdbNoImage.UseVisualStyleBackColor = true;
            this.rdbNoImage.CheckedChanged += new System.EventHandler(this.rdbNoImage_CheckedChanged);
            // 
            // btnOK
            // 
            this.btnOK.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            resources.ApplyResources(this.btnOK, "btnOK");
            this.btnOK.Name = "btnOK";
            this.btnOK.UseVisualStyleBackColor = true;
            this.btnOK.Click += new System.EventHandler(this.btnOK_Click);
            // 
            // btnCancel
            // 
            this.btnCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            resources.ApplyResources(this.btnCancel, "btnCancel");
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.UseVisualStyleBackColor = true;
            // 
            // grbAppearance
            // 
            this.grbAppearance.Controls.Add(this.grbImage);
            this.grbAppearance.Controls.Add(this.grbText);
            this.grbAppearance.Controls.Add(this.grbSizeLoc);
            resources.ApplyResources(this.grbAppearance, "grbAppearance");
            this.grbAppearance.Name = "grbAppearance";
            this.grbAppearance.TabStop = false;
            // 
            // grbPopUpProperties
            // 
            this.grbPopUpProperties.Controls.Add(this.chbAllDefaultOpen);
            this.grbPopUpProperties.Controls.Add(this.nudPopUpYpos);
            this.grbPopUpProperties.Controls.Add(this.nudPopUpXpos);
            this.grbPopUpProperties.Controls.Add(this.nudPopUpHeight);
            this.grbPopUpProperties.Controls.Add(this.nudPopUpWidth);
            this.grbPopUpProperties.Controls.Add(this.lblPopUpYpos);
            this.grbPopUpProperties.Controls.Add(this.lblPopUpXpos);
            this.grbPopUpProperties.Controls.Add(this.lblPopUpHeight);
            this.grbPopUpProperties.Controls.Add(this.lblPopUpWidth);
            this.grbPopUpProperties.Controls.Add(this.chbDefaultOpen);
            resources.ApplyResources(this.grbPopUpProperties, "grbPopUpProperties");
            this.grbPopUpProperties.Name = "grbPopUpProperties";
            this.grbPopUpProperties.TabStop = false;
            // 
            // chbAllDefaultOpen
            // 
            resources.ApplyResources(this.chbAllDefaultOpen, "chbAllDefaultOpen");
            this.chbAllDefaultOpen.Name = "chbAllDefaultOpen";
            this.chbAllDefaultOpen.UseVisualStyleBackColor = true;
            this.chbAllDefaultOpen.CheckedChanged += new System.EventHandler(this.chbAllDefaultOpen_CheckedChanged);
            // 
            // nudPopUpYpos
            // 
            resources.ApplyResources(this.nudPopUpYpos, "nudPopUpYpos");
            this.nudPopUpYpos.Name = "nudPopUpYpos";
            this.nudPopUpYpos.SelectedItemChanged += new System.EventHandler(this.nudPopUpYpos_ValueChanged);
            this.nudPopUpYpos.TextChanged += new System.EventHandler(this.nudPopUpYpos_TextChanged);
            // 
            // nudPopUpXpos
            // 
            resources.ApplyResources(this.nudPopUpXpos, "nudPopUpXpos");
            this.nudPopUpXpos.Name = "nudPopUpXpos";
            this.nudPopUpXpos.SelectedItemChanged += new System.EventHandler(this.nudPopUpXpos_ValueChanged);
            this.nudPopUpXpos.TextChanged += new System.EventHandler(this.nudPopUpXpos_TextChanged);
            // 
            // nudPopUpHeight
            // 
            resources.ApplyResources(this.nudPopUpHeight, "nudPopUpHeight");
            this.nudPopUpHeight.Name = "nudPopUpHeight";
            this.nudPopUpHeight.ValueChanged += new System.EventHandler(this.nudPopUpHeight_ValueChanged);
            // 
            // nudPopUpWidth
            // 
            resources.ApplyResources(this.nudPopUpWidth, "nudPopUpWidth");
            this.nudPopUpWidth.Name = "nudPopUpWidth";
            this.nudPopUpWidth.ValueChanged += new System.EventHandler(this.nudPopUpWidth_ValueChanged);
            // 
            // lblPopUpYpos
            // 
            resources.ApplyResources(this.lblPopUpYpos, "lblPopUpYpos");
            this.lblPopUpYpos.Name = "lblPopUpYpos";
            // 
            // lblPopUpXpos
            // 
            resources.ApplyResources(this.lblPopUpXpos, "lblPopUpXpos");
            this.lblPopUpXpos.Name = "lblPopUpXpos";
            // 
            // lblPopUpHeight
            // 
            resources.ApplyResources(this.lblPopUpHeight, "lblPopUpHeight");
            this.lblPopUpHeight.Name = "lblPopUpHeight";
            // 
            // lblPopUpWidth
            // 
            resources.ApplyResources(this.lblPopUpWidth, "lblPopUpWidth");
            this.lblPopUpWidth.Name = "lblPopUpWidth";
            // 
            // chbDefaultOpen
            // 
            resources.ApplyResources(this.chbDefaultOpen, "chbDefaultOpen");
            this.chbDefaultOpen.Name = "chbDefaultOpen";
            this.chbDefaultOpen.UseVisualStyleBackColor = true;
            this.chbDefaultOpen.CheckedChanged += new System.EventHandler(this.chbDefaultOpen_CheckedChanged);
            // 
            // grbFunction
            // 
            this.grbFunction.Controls.Add(this.passWordProtectSelector1);
            this.grbFunction.Controls.Add(this.grbCategory);
            this.grbFunction.Controls.Add(this.grbPopUpProperties);
            this.grbFunction.Controls.Add(this.tbcFunctionTypes);
            this.grbFunction.Controls.Add(this.lblFunctionType);
            this.grbFunction.Controls.Add(this.cmbFunctionType);
            resources.ApplyResources(this.grbFunction, "grbFunction");
            this.grbFunction.Name = "grbFunction";
            this.grbFunction.TabStop = false;
            // 
            // passWordProtectSelector1
            // 
            resources.ApplyResources(this.passWordProtectSelector1, "passWordProtectSelector1");
            this.passWordProtectSelector1.Name = "passWordProtectSelector1";
            // 
            // grbCategory
            // 
            this.grbCategory.Controls.Add(this.cmbIcon);
            this.grbCategory.Controls.Add(this.lblIcon);
            resources.ApplyResources(this.grbCategory, "grbCategory");
            this.grbCategory.Name = "grbCategory";
            this.grbCategory.TabStop = false;
            // 
            // cmbIcon
            // 
            this.cmbIcon.FormattingEnabled = true;
            resources.ApplyResources(this.cmbIcon, "cmbIcon");
            this.cmbIcon.Name = "cmbIcon";
            this.cmbIcon.SelectedIndexChanged += new System.EventHandler(this.cmbIcon_SelectedIndexChanged);
            // 
            // lblIcon
            // 
            resources.ApplyResources(this.lblIcon, "lblIcon");
            this.lblIcon.Name = "lblIcon";
            // 
            // tbcFunctionTypes
            // 
            this.tbcFunctionTypes.Controls.Add(this.tabProsoft);
            this.tbcFunctionTypes.Controls.Add(this.tabGoToPage);
            this.tbcFunctionTypes.Controls.Add(this.tabURL);
            this.tbcFunctionTypes.Controls.Add(this.tabVideoPhone);
            resources.ApplyResources(this.tbcFunctionTypes, "tbcFunctionTypes");
            this.tbcFunctionTypes.Name = "tbcFunctionTypes";
            this.tbcFunctionTypes.SelectedIndex = 0;
            // 
            // tabProsoft
            // 
            this.tabProsoft.Controls.Add(this.chbReadOnly);
            this.tabProsoft.Controls.Add(this.fncSelector1);
            resources.ApplyResources(this.tabProsoft, "tabProsoft");
            this.tabProsoft.Name = "tabProsoft";
            this.tabProsoft.UseVisualStyleBackColor = true;
            // 
            // chbReadOnly
            // 
            resources.ApplyResources(this.chbReadOnly, "chbReadOnly");
            this.chbReadOnly.Name = "chbReadOnly";
            this.chbReadOnly.UseVisualStyleBackColor = true;
            this.chbReadOnly.CheckedChanged += new System.EventHandler(this.chbReadOnly_CheckedChanged);
            // 
            // fncSelector1
            // 
            this.fncSelector1.ColorVisible = false;
            this.fncSelector1.DelayVisible = false;
            this.fncSelector1.FadeEnabled = false;
            this.fncSelector1.FncSelectorMode = default(be.cyladex.nbtbase.usercontrols.FncSelectorMode);
            this.fncSelector1.Function = null;
            this.fncSelector1.InputSource = default(be.cyladex.nbtbase.constants.InputSource);
            this.fncSelector1.LayOut = "FunctionAndLoad";
            this.fncSelector1.LevelVisible = false;
            resources.ApplyResources(this.fncSelector1, "fncSelector1");
            this.fncSelector1.Name = "fncSelector1";
            this.fncSelector1.ParentDevice = null;
            this.fncSelector1.RequiredCondition = null;
            this.fncSelector1.ValidDevices = null;
            // 
            // tabGoToPage
            // 
            this.tabGoToPage.Controls.Add(this.lblGoToGUIPage);
            this.tabGoToPage.Controls.Add(this.cmbPages);
            resources.ApplyResources(this.tabGoToPage, "tabGoToPage");
            this.tabGoToPage.Name = "tabGoToPage";
            this.tabGoToPage.UseVisualStyleBackColor = true;
            // 
            // lblGoToGUIPage
            // 
            resources.ApplyResources(this.lblGoToGUIPage, "lblGoToGUIPage");
            this.lblGoToGUIPage.Name = "lblGoToGUIPage";
            // 
            // cmbPages
            // 
            this.cmbPages.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbPages.FormattingEnabled = true;
            resources.ApplyResources(this.cmbPages, "cmbPages");
            this.cmbPages.Name = "cmbPages";
            this.cmbPages.SelectedIndexChanged += new System.EventHandler(this.cmbPages_SelectedIndexChanged);
            // 
            // tabURL
            // 
            this.tabURL.Controls.Add(this.lblExample2);
            this.tabURL.Controls.Add(this.lblExample);
            this.tabURL.Controls.Add(this.txbUrl);
            resources.ApplyResources(this.tabURL, "tabURL");
            this.tabURL.Name = "tabURL";
            this.tabURL.UseVisualStyleBackColor = true;
            // 
            // lblExample2
            // 
            resources.ApplyResources(this.lblExample2, "lblExample2");
            this.lblExample2.Name = "lblExample2";
            // 
            // lblExample
            // 
            resources.ApplyResources(this.lblExample, "lblExample");
            this.lblExample.Name = "lblExample";
            // 
            // txbUrl
            // 
            resources.ApplyResources(this.txbUrl, "txbUrl");
            this.txbUrl.Name = "txbUrl";
            this.txbUrl.TextChanged += new System.EventHandler(this.txbUrl_TextChanged);
            // 
            // tabVideoPhone
            // 
            resources.ApplyResources(this.tabVideoPhone, "tabVideoPhone");
            this.tabVideoPhone.Name = "tabVideoPhone";
            this.tabVideoPhone.UseVisualStyleBackColor = true;
            // 
            // lblFunctionType
            // 
            resources.ApplyResources(this.lblFunctionType, "lblFunctionType");
            this.lblFunctionType.Name = "lblFunctionType";
            // 
            // cmbFunctionType
            // 
            this.cmbFunctionType.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbFunctionType.FormattingEnabled = true;
            resources.ApplyResources(this.cmbFunctionType, "cmbFunctionType");
            this.cmbFunctionType.Name = "cmbFunctionType";
            this.cmbFunctionType.SelectedIndexChanged += new System.EventHandler(this.cmbFunctionType_SelectedIndexChanged);
            // 
            // FormGuiItem
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.grbFunction);
            this.Controls.Add(this.grbAppearance);
            this.Controls.Add(this.btnCancel);
            this.Controls.Add(this.btnOK);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "FormGuiItem";
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.SizeGripStyle = System.Windows.Forms.SizeGripStyle.Hide;
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.FormGuiItem_FormClosing);
            this.grbSizeLoc.ResumeLayout(false);
            this.grbSizeLoc.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.nudYPos)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.nudXPos)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.nudHeight)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.nudWidth)).EndInit();
            this.grbText.ResumeLayout(false);
            this.grbText.PerformLayout();
            this.grbImage.ResumeLayout(false);
            this.grbImage.PerformLayout();
            this.panel1.ResumeLayout(false);
            this.panel1.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.nudImageWidth)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.nudImageHeight)).EndInit();
            this.grbAppearance.ResumeLayout(false);
            this.grbPopUpProperties.ResumeLayout(false);
            this.grbPopUpProperties.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.nudPopUpHeight)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.nudPopUpWidth)).EndInit();
            this.grbFunction.ResumeLayout(false);
            this.grbFunction.PerformLayout();
            this.grbCategory.ResumeLayout(false);
            this.grbCategory.PerformLayout();
            this.tbcFunctionTypes.ResumeLayout(false);
            this.tabProsoft.ResumeLayout(false);
            this.tabProsoft.PerformLayout();
            this.tabGoToPage.ResumeLayout(false);
            this.tabGoToPage.PerformLayout();
            this.tabURL.ResumeLayout(false);
            this.tabURL.PerformLayout();
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.GroupBox grbSizeLoc;
        private System.Windows.Forms.NumericUpDown nudWidth;
        private System.Windows.Forms.Label lblYPos;
        private System.Windows.Forms.Label lblXPos;
        private System.Windows.Forms.Label lblHeigth;
        private System.Windows.Forms.Label lblWidth;
        private System.Windows.Forms.NumericUpDown nudYPos;
        private System.Windows.Forms.NumericUpDown nudXPos;
        private System.Windows.Forms.NumericUpDown nudHeight;
        private System.Windows.Forms.GroupBox grbText;
        private System.Windows.Forms.Label lblTextLoc;
        private System.Windows.Forms.Label lblText;
        private System.Windows.Forms.ComboBox cmbTextLoc;
        private System.Windows.Forms.TextBox txbText;
        private System.Windows.Forms.GroupBox grbImage;
        private System.Windows.Forms.Button btnOK;
        private System.Windows.Forms.Button btnCancel;
        private System.Windows.Forms.RadioButton rdbScaledImage;
        private System.Windows.Forms.RadioButton rdbFixedImage;
        private System.Windows.Forms.GroupBox grbAppearance;
        private System.Windows.Forms.GroupBox grbFunction;
        private System.Windows.Forms.NumericUpDown nudImageHeight;
        private System.Windows.Forms.NumericUpDown nudImageWidth;
        private System.Windows.Forms.Label lblImageHeight;
        private System.Windows.Forms.Label lblImageWidth;
        private be.cyladex.nbtbase.usercontrols.FncSelector fncSelector1;
        private System.Windows.Forms.CheckBox chbReadOnly;
        private System.Windows.Forms.ComboBox cmbPages;
        private System.Windows.Forms.TextBox txbUrl;
        private System.Windows.Forms.RadioButton rdbNoImage;
        private System.Windows.Forms.GroupBox grbPopUpProperties;
        private System.Windows.Forms.CheckBox chbDefaultOpen;
        private System.Windows.Forms.Label lblPopUpWidth;
        private System.Windows.Forms.DomainUpDown nudPopUpYpos;
        private System.Windows.Forms.DomainUpDown nudPopUpXpos;
        private System.Windows.Forms.NumericUpDown nudPopUpHeight;
        private System.Windows.Forms.NumericUpDown nudPopUpWidth;
        private System.Windows.Forms.Label lblPopUpYpos;
        private System.Windows.Forms.Label lblPopUpXpos;
        private System.Windows.Forms.Label lblPopUpHeight;
        private System.Windows.Forms.Button btnChooseImage;
        private System.Windows.Forms.Label lblFunctionType;
        private System.Windows.Forms.ComboBox cmbFunctionType;
        private System.Windows.Forms.TabControl tbcFunctionTypes;
        private System.Windows.Forms.TabPage tabProsoft;
        private System.Windows.Forms.TabPage tabURL;
        private System.Windows.Forms.TabPage tabGoToPage;
        private System.Windows.Forms.Label lblGoToGUIPage;
        private System.Windows.Forms.Label lblExample;
        private System.Windows.Forms.Label lblExample2;
        private System.Windows.Forms.CheckBox chbAllDefaultOpen;
        private System.Windows.Forms.TextBox txbCamera;
        private System.Windows.Forms.Label lblCamera;
        private System.Windows.Forms.RadioButton rdbCamera;
        private System.Windows.Forms.GroupBox grbCategory;
        private System.Windows.Forms.ComboBox cmbIcon;
        private System.Windows.Forms.Label lblIcon;
        private System.Windows.Forms.RadioButton rdbNormalImage;
        private System.Windows.Forms.Panel panel1;
        private System.Windows.Forms.TabPage tabVideoPhone;
        private System.Windows.Forms.Label lblImageAngle;
        private System.Windows.Forms.DomainUpDown nudAngle;
        private be.cyladex.nbtbase.userControls.PassWordProtectSelector passWordProtectSelector1;
    }
}
