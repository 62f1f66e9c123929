namespace be.cyladex.nbtbase.albenor.albenor
{
    partial class FrmRcvCodeDetails
    {
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FrmRcvCodeDetails));
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle1 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle20 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle2 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle12 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle13 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle14 = new System.Windows.Forms.DataGridViewCellStyle();
            tbpLine2 = new System.Windows.Forms.TabPage();
            tlpLine2 = new System.Windows.Forms.TableLayoutPanel();
            grbLine2StraightForward = new System.Windows.Forms.GroupBox();
            tlpLine2Characters = new System.Windows.Forms.TableLayoutPanel();
            pnlLine2Characters = new System.Windows.Forms.Panel();
            label3 = new System.Windows.Forms.Label();
            txbLine2CharsDisplayed = new System.Windows.Forms.TextBox();
            grbLine2Protocol = new System.Windows.Forms.GroupBox();
            tlpLine2Protocol = new System.Windows.Forms.TableLayoutPanel();
            pnlLine2Protocol = new System.Windows.Forms.Panel();
            label18 = new System.Windows.Forms.Label();
            cmbLine2Protocol = new be.cyladex.nbtbase.usercontrols.TTComboBox();
            grbLine2Delim = new System.Windows.Forms.GroupBox();
            tlpLine2Delimiter = new System.Windows.Forms.TableLayoutPanel();
            pnlLine2Delimiter5 = new System.Windows.Forms.Panel();
            label26 = new System.Windows.Forms.Label();
            pnlLine2Delimiter1 = new System.Windows.Forms.Panel();
            lblLine2Delim = new System.Windows.Forms.Label();
            pnlLine2Delimiter2 = new System.Windows.Forms.Panel();
            label23 = new System.Windows.Forms.Label();
            txbMaxLenLine2 = new System.Windows.Forms.TextBox();
            pnlLine2Delimiter3 = new System.Windows.Forms.Panel();
            lblLine2 = new System.Windows.Forms.Label();
            pnlLine2Delimiter4 = new System.Windows.Forms.Panel();
            label4 = new System.Windows.Forms.Label();
            txbLine2EndCodeDelim = new System.Windows.Forms.TextBox();
            txbLine2Delim = new System.Windows.Forms.TextBox();
            txbLine2NrDelimSkip = new System.Windows.Forms.TextBox();
            txbLine2NrPosSkip = new System.Windows.Forms.TextBox();
            grbLine2Pos = new System.Windows.Forms.GroupBox();
            tlpLine2Position = new System.Windows.Forms.TableLayoutPanel();
            pnlLine2Position = new System.Windows.Forms.Panel();
            label31 = new System.Windows.Forms.Label();
            txbLine2DisplayCharsFromPos = new System.Windows.Forms.TextBox();
            cmbLine1Protocol = new be.cyladex.nbtbase.usercontrols.TTComboBox();
            cmbZoneProtocol = new be.cyladex.nbtbase.usercontrols.TTComboBox();
            tbpSrc = new System.Windows.Forms.TabPage();
            tlpSource = new System.Windows.Forms.TableLayoutPanel();
            grbSrcDelim = new System.Windows.Forms.GroupBox();
            tlpSourceDelimiter = new System.Windows.Forms.TableLayoutPanel();
            txbSrcDelim = new System.Windows.Forms.TextBox();
            txbSrcEndDelim = new System.Windows.Forms.TextBox();
            txbMaxSrcLen = new System.Windows.Forms.TextBox();
            txbSrcNrDelimSkip = new System.Windows.Forms.TextBox();
            txbSrcNrPosSkip = new System.Windows.Forms.TextBox();
            pnlSourceDelimiter1 = new System.Windows.Forms.Panel();
            lblSourceDelimiter = new System.Windows.Forms.Label();
            pnlSourceDelimiter2 = new System.Windows.Forms.Panel();
            lblSourceStopCharacter = new System.Windows.Forms.Label();
            pnlSourceDelimiter3 = new System.Windows.Forms.Panel();
            lblSourceDelimiterCount = new System.Windows.Forms.Label();
            pnlSourceDelimiter4 = new System.Windows.Forms.Panel();
            lblSourceDelimiterSkip = new System.Windows.Forms.Label();
            pnlSourceDelimiter5 = new System.Windows.Forms.Panel();
            lblSourceMaxLength = new System.Windows.Forms.Label();
            grbSrcPos = new System.Windows.Forms.GroupBox();
            tlpSourcePosition = new System.Windows.Forms.TableLayoutPanel();
            pnlSourcePosition = new System.Windows.Forms.Panel();
            lblSrcPosition = new System.Windows.Forms.Label();
            txbSrcPosinCode = new System.Windows.Forms.TextBox();
            grbSrcValues = new System.Windows.Forms.GroupBox();
            dgvSrcSignatures = new System.Windows.Forms.DataGridView();
            dataGridViewTextBoxColumn1 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            dataGridViewTextBoxColumn2 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            grbSourceProtocol = new System.Windows.Forms.GroupBox();
            tlpProtocolSource = new System.Windows.Forms.TableLayoutPanel();
            cmbSrcProtocol = new be.cyladex.nbtbase.usercontrols.TTComboBox();
            pnlProtocolSource = new System.Windows.Forms.Panel();
            lblSourceProtocol = new System.Windows.Forms.Label();
            grbSrcSinglePos = new System.Windows.Forms.GroupBox();
            tlpSrcSinglePos = new System.Windows.Forms.TableLayoutPanel();
            panel4 = new System.Windows.Forms.Panel();
            labelSrcSinglePos = new System.Windows.Forms.Label();
            cmbSrcSinglePos = new be.cyladex.nbtbase.usercontrols.TTComboBox();
            tbpZone = new System.Windows.Forms.TabPage();
            tlpZone = new System.Windows.Forms.TableLayoutPanel();
            grbZoneProtocol = new System.Windows.Forms.GroupBox();
            tlpZoneProtocol = new System.Windows.Forms.TableLayoutPanel();
            pnlZoneProtocol = new System.Windows.Forms.Panel();
            lblZoneProtocol = new System.Windows.Forms.Label();
            grbZoneDelim = new System.Windows.Forms.GroupBox();
            tlpZoneDelimiter = new System.Windows.Forms.TableLayoutPanel();
            pnlZoneDelimiter1 = new System.Windows.Forms.Panel();
            lblZoneDelimiter = new System.Windows.Forms.Label();
            pnlZoneDelimiter2 = new System.Windows.Forms.Panel();
            lblZoneStopCharacter = new System.Windows.Forms.Label();
            pnlZoneDelimiter3 = new System.Windows.Forms.Panel();
            lblZoneDelimiterCount = new System.Windows.Forms.Label();
            txbMaxLenZone = new System.Windows.Forms.TextBox();
            pnlZoneDelimiter4 = new System.Windows.Forms.Panel();
            lblZoneDelimiterSkip = new System.Windows.Forms.Label();
            pnlZoneDelimiter5 = new System.Windows.Forms.Panel();
            lblZoneMaxLength = new System.Windows.Forms.Label();
            txbZoneEndDelim = new System.Windows.Forms.TextBox();
            txbZoneNrDelimSkip = new System.Windows.Forms.TextBox();
            txbZoneNrPosSkip = new System.Windows.Forms.TextBox();
            txbZoneDelim = new System.Windows.Forms.TextBox();
            grbZoneValues = new System.Windows.Forms.GroupBox();
            dgvZoneSignatures = new System.Windows.Forms.DataGridView();
            ClmnZone = new System.Windows.Forms.DataGridViewTextBoxColumn();
            ClmnSignature = new System.Windows.Forms.DataGridViewTextBoxColumn();
            grbZonePos = new System.Windows.Forms.GroupBox();
            tlpZonePositionInfo = new System.Windows.Forms.TableLayoutPanel();
            txbZonePosinCode = new System.Windows.Forms.TextBox();
            pnlZonePositionInfo1 = new System.Windows.Forms.Panel();
            lblZonePosition = new System.Windows.Forms.Label();
            grbZoneSinglePos = new System.Windows.Forms.GroupBox();
            tableLayoutPanel1 = new System.Windows.Forms.TableLayoutPanel();
            cmbZoneSinglePos = new be.cyladex.nbtbase.usercontrols.TTComboBox();
            panel3 = new System.Windows.Forms.Panel();
            labelZoneSinglePos = new System.Windows.Forms.Label();
            txbSampleCode = new System.Windows.Forms.TextBox();
            tabControl1 = new System.Windows.Forms.TabControl();
            tbpPwr = new System.Windows.Forms.TabPage();
            tlpPower = new System.Windows.Forms.TableLayoutPanel();
            grbPwrFix = new System.Windows.Forms.GroupBox();
            tlpPowerValue = new System.Windows.Forms.TableLayoutPanel();
            cmbPowerValue = new be.cyladex.nbtbase.usercontrols.TTComboBox();
            pnlPowerValue = new System.Windows.Forms.Panel();
            lblPwrValue = new System.Windows.Forms.Label();
            grbPwrPos = new System.Windows.Forms.GroupBox();
            tlpPowerPosition = new System.Windows.Forms.TableLayoutPanel();
            txbPwrPosinCode = new System.Windows.Forms.TextBox();
            pnlPowerPosition = new System.Windows.Forms.Panel();
            label25 = new System.Windows.Forms.Label();
            grbPwrDelim = new System.Windows.Forms.GroupBox();
            tlpPowerDelimiter = new System.Windows.Forms.TableLayoutPanel();
            pnlPowerDelimiter5 = new System.Windows.Forms.Panel();
            label7 = new System.Windows.Forms.Label();
            pnlPowerDelimiter4 = new System.Windows.Forms.Panel();
            label45 = new System.Windows.Forms.Label();
            pnlPowerDelimiter3 = new System.Windows.Forms.Panel();
            label44 = new System.Windows.Forms.Label();
            pnlPowerDelimiter2 = new System.Windows.Forms.Panel();
            label42 = new System.Windows.Forms.Label();
            txbPwrDelim = new System.Windows.Forms.TextBox();
            txbPwrEndDelim = new System.Windows.Forms.TextBox();
            txbMaxLenPwr = new System.Windows.Forms.TextBox();
            txbPwrNrDelimSkip = new System.Windows.Forms.TextBox();
            txbPwrNrPosSkip = new System.Windows.Forms.TextBox();
            pnlPowerDelimiter1 = new System.Windows.Forms.Panel();
            label43 = new System.Windows.Forms.Label();
            grbProtocolPower = new System.Windows.Forms.GroupBox();
            tlpProtocolPower = new System.Windows.Forms.TableLayoutPanel();
            pnlProtocolPower = new System.Windows.Forms.Panel();
            lblProtocolPower = new System.Windows.Forms.Label();
            cmbPwrProtocol = new be.cyladex.nbtbase.usercontrols.TTComboBox();
            grbPowerConfig = new System.Windows.Forms.GroupBox();
            tlpPowerValues = new System.Windows.Forms.TableLayoutPanel();
            txbPwrONVal = new System.Windows.Forms.TextBox();
            txbPwrOFFVal = new System.Windows.Forms.TextBox();
            pnlPowerValues1 = new System.Windows.Forms.Panel();
            lblPwrON = new System.Windows.Forms.Label();
            pnlPowerValues2 = new System.Windows.Forms.Panel();
            lblPwrOFF = new System.Windows.Forms.Label();
            flowLayoutPanel1 = new System.Windows.Forms.FlowLayoutPanel();
            tbpVol = new System.Windows.Forms.TabPage();
            tlpVolume = new System.Windows.Forms.TableLayoutPanel();
            grbVolPosinCode = new System.Windows.Forms.GroupBox();
            tlpVolumePosition = new System.Windows.Forms.TableLayoutPanel();
            pnlVolumePosition = new System.Windows.Forms.Panel();
            lblVolPosinCode = new System.Windows.Forms.Label();
            txbVolPosinCode = new System.Windows.Forms.TextBox();
            grbVolFix = new System.Windows.Forms.GroupBox();
            tlpVolumeLevel = new System.Windows.Forms.TableLayoutPanel();
            pnlVolumeLevel = new System.Windows.Forms.Panel();
            lblVolValue = new System.Windows.Forms.Label();
            cmbVolValue = new System.Windows.Forms.ComboBox();
            grbProtocolVolume = new System.Windows.Forms.GroupBox();
            tlpVolumeProtocol = new System.Windows.Forms.TableLayoutPanel();
            cmbVolProtocol = new be.cyladex.nbtbase.usercontrols.TTComboBox();
            panel1 = new System.Windows.Forms.Panel();
            label27 = new System.Windows.Forms.Label();
            grbVolDelim = new System.Windows.Forms.GroupBox();
            tlpVolumeDelimiter = new System.Windows.Forms.TableLayoutPanel();
            pnlVolumeDelimiter5 = new System.Windows.Forms.Panel();
            label8 = new System.Windows.Forms.Label();
            pnlVolumeDelimiter4 = new System.Windows.Forms.Panel();
            label19 = new System.Windows.Forms.Label();
            pnlVolumeDelimiter3 = new System.Windows.Forms.Panel();
            label20 = new System.Windows.Forms.Label();
            pnlVolumeDelimiter2 = new System.Windows.Forms.Panel();
            label17 = new System.Windows.Forms.Label();
            txbVolDelim = new System.Windows.Forms.TextBox();
            txbVolEndDelim = new System.Windows.Forms.TextBox();
            txbMaxLenVol = new System.Windows.Forms.TextBox();
            txbVolNrDelimSkip = new System.Windows.Forms.TextBox();
            txbVolNrPosSkip = new System.Windows.Forms.TextBox();
            pnlVolumeDelimiter1 = new System.Windows.Forms.Panel();
            label21 = new System.Windows.Forms.Label();
            grbVolumeConfig = new System.Windows.Forms.GroupBox();
            tlpVolumeRange = new System.Windows.Forms.TableLayoutPanel();
            pnlVolumeMaximum = new System.Windows.Forms.Panel();
            label9 = new System.Windows.Forms.Label();
            pnlVolumeMinimum = new System.Windows.Forms.Panel();
            label14 = new System.Windows.Forms.Label();
            txbVolMinValue = new System.Windows.Forms.TextBox();
            txbVolMaxValue = new System.Windows.Forms.TextBox();
            tbpLine1 = new System.Windows.Forms.TabPage();
            tlpLine1 = new System.Windows.Forms.TableLayoutPanel();
            grbLine1StraightForward = new System.Windows.Forms.GroupBox();
            tlpLine1Characters = new System.Windows.Forms.TableLayoutPanel();
            txbLine1CharsDisplayed = new System.Windows.Forms.TextBox();
            pnlLine1Characters = new System.Windows.Forms.Panel();
            label16 = new System.Windows.Forms.Label();
            grbLine1Protocol = new System.Windows.Forms.GroupBox();
            tlpLine1Protocol = new System.Windows.Forms.TableLayoutPanel();
            panel2 = new System.Windows.Forms.Panel();
            label36 = new System.Windows.Forms.Label();
            grbLine1Pos = new System.Windows.Forms.GroupBox();
            tlpLine1Position = new System.Windows.Forms.TableLayoutPanel();
            txbLine1DisplayCharsFromPos = new System.Windows.Forms.TextBox();
            pnlLine1Position = new System.Windows.Forms.Panel();
            label15 = new System.Windows.Forms.Label();
            grbLine1Delim = new System.Windows.Forms.GroupBox();
            tlpLine1Delimiter = new System.Windows.Forms.TableLayoutPanel();
            pnlLine1Delimiter5 = new System.Windows.Forms.Panel();
            label24 = new System.Windows.Forms.Label();
            pnlLine1Delimiter4 = new System.Windows.Forms.Panel();
            label11 = new System.Windows.Forms.Label();
            pnlLine1Delimiter3 = new System.Windows.Forms.Panel();
            label12 = new System.Windows.Forms.Label();
            pnlLine1Delimiter2 = new System.Windows.Forms.Panel();
            label22 = new System.Windows.Forms.Label();
            txbLine1Delim = new System.Windows.Forms.TextBox();
            txbLine1EndCodeDelim = new System.Windows.Forms.TextBox();
            txbLine1NrDelimSkip = new System.Windows.Forms.TextBox();
            txbMaxLenLine1 = new System.Windows.Forms.TextBox();
            txbLine1NrPosSkip = new System.Windows.Forms.TextBox();
            pnlLine1Delimiter1 = new System.Windows.Forms.Panel();
            label10 = new System.Windows.Forms.Label();
            lblPwrPosinCode = new System.Windows.Forms.Label();
            txbSerialCodeName = new System.Windows.Forms.TextBox();
            lblCodeName = new System.Windows.Forms.Label();
            lblSample = new System.Windows.Forms.Label();
            dgvSampleCode = new System.Windows.Forms.DataGridView();
            cxtmnuSampleCode = new System.Windows.Forms.ContextMenuStrip(this.components);
            toolStripMenuItemDONTCARE = new System.Windows.Forms.ToolStripMenuItem();
            toolStripMenuItemID = new System.Windows.Forms.ToolStripMenuItem();
            tlpMainContentPanel = new System.Windows.Forms.TableLayoutPanel();
            grbCodeDefinition = new System.Windows.Forms.GroupBox();
            tlpCodeDefinition = new System.Windows.Forms.TableLayoutPanel();
            pnlUnknown = new System.Windows.Forms.Panel();
            pnlFixID = new System.Windows.Forms.Panel();
            pnlCodeName = new System.Windows.Forms.Panel();
            pnlSampleCode = new System.Windows.Forms.Panel();
            pnlVariableOrDontCare = new System.Windows.Forms.Panel();
            lblVAR = new System.Windows.Forms.Label();
            pnlIdentifier = new System.Windows.Forms.Panel();
            lblFIXID = new System.Windows.Forms.Label();
            pnlOKCancel = new be.cyladex.nbtbase.usercontrols.OKCancelPanel();
            toolTip1 = new System.Windows.Forms.ToolTip(this.components);
            dataGridViewTextBoxColumn3 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            dataGridViewTextBoxColumn4 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            tbpLine2.SuspendLayout();
            tlpLine2.SuspendLayout();
            grbLine2StraightForward.SuspendLayout();
            tlpLine2Characters.SuspendLayout();
            pnlLine2Characters.SuspendLayout();
            grbLine2Protocol.SuspendLayout();
            tlpLine2Protocol.SuspendLayout();
            pnlLine2Protocol.SuspendLayout();
            grbLine2Delim.SuspendLayout();
            tlpLine2Delimiter.SuspendLayout();
            pnlLine2Delimiter5.SuspendLayout();
            pnlLine2Delimiter1.SuspendLayout();
            pnlLine2Delimiter2.SuspendLayout();
            pnlLine2Delimiter3.SuspendLayout();
            pnlLine2Delimiter4.SuspendLayout();
            grbLine2Pos.SuspendLayout();
            tlpLine2Position.SuspendLayout();
            pnlLine2Position.SuspendLayout();
            tbpSrc.SuspendLayout();
            tlpSource.SuspendLayout();
            grbSrcDelim.SuspendLayout();
            tlpSourceDelimiter.SuspendLayout();
            pnlSourceDelimiter1.SuspendLayout();
            pnlSourceDelimiter2.SuspendLayout();
            pnlSourceDelimiter3.SuspendLayout();
            pnlSourceDelimiter4.SuspendLayout();
            pnlSourceDelimiter5.SuspendLayout();
            grbSrcPos.SuspendLayout();
            tlpSourcePosition.SuspendLayout();
            pnlSourcePosition.SuspendLayout();
            grbSrcValues.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)dgvSrcSignatures).BeginInit();
            grbSourceProtocol.SuspendLayout();
            tlpProtocolSource.SuspendLayout();
            pnlProtocolSource.SuspendLayout();
            grbSrcSinglePos.SuspendLayout();
            tlpSrcSinglePos.SuspendLayout();
            panel4.SuspendLayout();
            tbpZone.SuspendLayout();
            tlpZone.SuspendLayout();
            grbZoneProtocol.SuspendLayout();
            tlpZoneProtocol.SuspendLayout();
            pnlZoneProtocol.SuspendLayout();
            grbZoneDelim.SuspendLayout();
            tlpZoneDelimiter.SuspendLayout();
            pnlZoneDelimiter1.SuspendLayout();
            pnlZoneDelimiter2.SuspendLayout();
            pnlZoneDelimiter3.SuspendLayout();
            pnlZoneDelimiter4.SuspendLayout();
            pnlZoneDelimiter5.SuspendLayout();
            grbZoneValues.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)dgvZoneSignatures).BeginInit();
            grbZonePos.SuspendLayout();
            tlpZonePositionInfo.SuspendLayout();
            pnlZonePositionInfo1.SuspendLayout();
            grbZoneSinglePos.SuspendLayout();
            tableLayoutPanel1.SuspendLayout();
            panel3.SuspendLayout();
            tabControl1.SuspendLayout();
            tbpPwr.SuspendLayout();
            tlpPower.SuspendLayout();
            grbPwrFix.SuspendLayout();
            tlpPowerValue.SuspendLayout();
            pnlPowerValue.SuspendLayout();
            grbPwrPos.SuspendLayout();
            tlpPowerPosition.SuspendLayout();
            pnlPowerPosition.SuspendLayout();
            grbPwrDelim.SuspendLayout();
            tlpPowerDelimiter.SuspendLayout();
            pnlPowerDelimiter5.SuspendLayout();
            pnlPowerDelimiter4.SuspendLayout();
            pnlPowerDelimiter3.SuspendLayout();
            pnlPowerDelimiter2.SuspendLayout();
            pnlPowerDelimiter1.SuspendLayout();
            grbProtocolPower.SuspendLayout();
            tlpProtocolPower.SuspendLayout();
            pnlProtocolPower.SuspendLayout();
            grbPowerConfig.SuspendLayout();
            tlpPowerValues.SuspendLayout();
            pnlPowerValues1.SuspendLayout();
            pnlPowerValues2.SuspendLayout();
            tbpVol.SuspendLayout();
            tlpVolume.SuspendLayout();
            grbVolPosinCode.SuspendLayout();
            tlpVolumePosition.SuspendLayout();
            pnlVolumePosition.SuspendLayout();
            grbVolFix.SuspendLayout();
            tlpVolumeLevel.SuspendLayout();
            pnlVolumeLevel.SuspendLayout();
            grbProtocolVolume.SuspendLayout();
            tlpVolumeProtocol.SuspendLayout();
            panel1.SuspendLayout();
            grbVolDelim.SuspendLayout();
            tlpVolumeDelimiter.SuspendLayout();
            pnlVolumeDelimiter5.SuspendLayout();
            pnlVolumeDelimiter4.SuspendLayout();
            pnlVolumeDelimiter3.SuspendLayout();
            pnlVolumeDelimiter2.SuspendLayout();
            pnlVolumeDelimiter1.SuspendLayout();
            grbVolumeConfig.SuspendLayout();
            tlpVolumeRange.SuspendLayout();
            pnlVolumeMaximum.SuspendLayout();
            pnlVolumeMinimum.SuspendLayout();
            tbpLine1.SuspendLayout();
            tlpLine1.SuspendLayout();
            grbLine1StraightForward.SuspendLayout();
            tlpLine1Characters.SuspendLayout();
            pnlLine1Characters.SuspendLayout();
            grbLine1Protocol.SuspendLayout();
            tlpLine1Protocol.SuspendLayout();
            panel2.SuspendLayout();
            grbLine1Pos.SuspendLayout();
            tlpLine1Position.SuspendLayout();
            pnlLine1Position.SuspendLayout();
            grbLine1Delim.SuspendLayout();
            tlpLine1Delimiter.SuspendLayout();
            pnlLine1Delimiter5.SuspendLayout();
            pnlLine1Delimiter4.SuspendLayout();
            pnlLine1Delimiter3.SuspendLayout();
            pnlLine1Delimiter2.SuspendLayout();
            pnlLine1Delimiter1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)dgvSampleCode).BeginInit();
            cxtmnuSampleCode.SuspendLayout();
            tlpMainContentPanel.SuspendLayout();
            grbCodeDefinition.SuspendLayout();
            tlpCodeDefinition.SuspendLayout();
            pnlCodeName.SuspendLayout();
            pnlSampleCode.SuspendLayout();
            pnlVariableOrDontCare.SuspendLayout();
            pnlIdentifier.SuspendLayout();
            SuspendLayout();
            // 
            // tbpLine2
            // 
            resources.ApplyResources(tbpLine2, "tbpLine2");
            tbpLine2.Controls.Add(tlpLine2);
            tbpLine2.Name = "tbpLine2";
            tbpLine2.UseVisualStyleBackColor = true;
            tbpLine2.Enter += tbpLine2_Enter;
            // 
            // tlpLine2
            // 
            resources.ApplyResources(tlpLine2, "tlpLine2");
            tlpLine2.Controls.Add(grbLine2StraightForward, 0, 1);
            tlpLine2.Controls.Add(grbLine2Protocol, 0, 0);
            tlpLine2.Controls.Add(grbLine2Delim, 0, 3);
            tlpLine2.Controls.Add(grbLine2Pos, 0, 2);
            tlpLine2.Name = "tlpLine2";
            // 
            // grbLine2StraightForward
            // 
            resources.ApplyResources(grbLine2StraightForward, "grbLine2StraightForward");
            grbLine2StraightForward.Controls.Add(tlpLine2Characters);
            grbLine2StraightForward.Name = "grbLine2StraightForward";
            grbLine2StraightForward.TabStop = false;
            // 
            // tlpLine2Characters
            // 
            resources.ApplyResources(tlpLine2Characters, "tlpLine2Characters");
            tlpLine2Characters.Controls.Add(pnlLine2Characters, 0, 0);
            tlpLine2Characters.Controls.Add(txbLine2CharsDisplayed, 1, 0);
            tlpLine2Characters.GrowStyle = System.Windows.Forms.TableLayoutPanelGrowStyle.FixedSize;
            tlpLine2Characters.Name = "tlpLine2Characters";
            // 
            // pnlLine2Characters
            // 
            resources.ApplyResources(pnlLine2Characters, "pnlLine2Characters");
            pnlLine2Characters.Controls.Add(label3);
            pnlLine2Characters.Name = "pnlLine2Characters";
            // 
            // label3
            // 
            resources.ApplyResources(label3, "label3");
            label3.Name = "label3";
            // 
            // txbLine2CharsDisplayed
            // 
            resources.ApplyResources(txbLine2CharsDisplayed, "txbLine2CharsDisplayed");
            txbLine2CharsDisplayed.Name = "txbLine2CharsDisplayed";
            txbLine2CharsDisplayed.Leave += txbLine2CharsDisplayed_Leave;
            // 
            // grbLine2Protocol
            // 
            resources.ApplyResources(grbLine2Protocol, "grbLine2Protocol");
            grbLine2Protocol.Controls.Add(tlpLine2Protocol);
            grbLine2Protocol.Name = "grbLine2Protocol";
            grbLine2Protocol.TabStop = false;
            // 
            // tlpLine2Protocol
            // 
            resources.ApplyResources(tlpLine2Protocol, "tlpLine2Protocol");
            tlpLine2Protocol.Controls.Add(pnlLine2Protocol, 0, 0);
            tlpLine2Protocol.Controls.Add(cmbLine2Protocol, 1, 0);
            tlpLine2Protocol.GrowStyle = System.Windows.Forms.TableLayoutPanelGrowStyle.FixedSize;
            tlpLine2Protocol.Name = "tlpLine2Protocol";
            // 
            // pnlLine2Protocol
            // 
            resources.ApplyResources(pnlLine2Protocol, "pnlLine2Protocol");
            pnlLine2Protocol.Controls.Add(label18);
            pnlLine2Protocol.Name = "pnlLine2Protocol";
            // 
            // label18
            // 
            resources.ApplyResources(label18, "label18");
            label18.Name = "label18";
            // 
            // cmbLine2Protocol
            // 
            resources.ApplyResources(cmbLine2Protocol, "cmbLine2Protocol");
            cmbLine2Protocol.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            cmbLine2Protocol.FormattingEnabled = true;
            cmbLine2Protocol.Name = "cmbLine2Protocol";
            cmbLine2Protocol.SelectedItem = null;
            cmbLine2Protocol.SelectedKey = -1;
            cmbLine2Protocol.SelectedIndexChanged += cmbLine2Protocol_SelectionChangeCommitted;
            // 
            // grbLine2Delim
            // 
            resources.ApplyResources(grbLine2Delim, "grbLine2Delim");
            grbLine2Delim.Controls.Add(tlpLine2Delimiter);
            grbLine2Delim.Name = "grbLine2Delim";
            grbLine2Delim.TabStop = false;
            grbLine2Delim.Tag = "isDELIM";
            // 
            // tlpLine2Delimiter
            // 
            resources.ApplyResources(tlpLine2Delimiter, "tlpLine2Delimiter");
            tlpLine2Delimiter.Controls.Add(pnlLine2Delimiter5, 0, 4);
            tlpLine2Delimiter.Controls.Add(pnlLine2Delimiter1, 0, 0);
            tlpLine2Delimiter.Controls.Add(pnlLine2Delimiter2, 0, 1);
            tlpLine2Delimiter.Controls.Add(txbMaxLenLine2, 1, 4);
            tlpLine2Delimiter.Controls.Add(pnlLine2Delimiter3, 0, 2);
            tlpLine2Delimiter.Controls.Add(pnlLine2Delimiter4, 0, 3);
            tlpLine2Delimiter.Controls.Add(txbLine2EndCodeDelim, 1, 1);
            tlpLine2Delimiter.Controls.Add(txbLine2Delim, 1, 0);
            tlpLine2Delimiter.Controls.Add(txbLine2NrDelimSkip, 1, 2);
            tlpLine2Delimiter.Controls.Add(txbLine2NrPosSkip, 1, 3);
            tlpLine2Delimiter.GrowStyle = System.Windows.Forms.TableLayoutPanelGrowStyle.FixedSize;
            tlpLine2Delimiter.Name = "tlpLine2Delimiter";
            // 
            // pnlLine2Delimiter5
            // 
            resources.ApplyResources(pnlLine2Delimiter5, "pnlLine2Delimiter5");
            pnlLine2Delimiter5.Controls.Add(label26);
            pnlLine2Delimiter5.Name = "pnlLine2Delimiter5";
            // 
            // label26
            // 
            resources.ApplyResources(label26, "label26");
            label26.Name = "label26";
            // 
            // pnlLine2Delimiter1
            // 
            resources.ApplyResources(pnlLine2Delimiter1, "pnlLine2Delimiter1");
            pnlLine2Delimiter1.Controls.Add(lblLine2Delim);
            pnlLine2Delimiter1.Name = "pnlLine2Delimiter1";
            // 
            // lblLine2Delim
            // 
            resources.ApplyResources(lblLine2Delim, "lblLine2Delim");
            lblLine2Delim.Name = "lblLine2Delim";
            // 
            // pnlLine2Delimiter2
            // 
            resources.ApplyResources(pnlLine2Delimiter2, "pnlLine2Delimiter2");
            pnlLine2Delimiter2.Controls.Add(label23);
            pnlLine2Delimiter2.Name = "pnlLine2Delimiter2";
            // 
            // label23
            // 
            resources.ApplyResources(label23, "label23");
            label23.Name = "label23";
            // 
            // txbMaxLenLine2
            // 
            resources.ApplyResources(txbMaxLenLine2, "txbMaxLenLine2");
            txbMaxLenLine2.Name = "txbMaxLenLine2";
            txbMaxLenLine2.Leave += txbMaxLenLine2_Leave;
            // 
            // pnlLine2Delimiter3
            // 
            resources.ApplyResources(pnlLine2Delimiter3, "pnlLine2Delimiter3");
            pnlLine2Delimiter3.Controls.Add(lblLine2);
            pnlLine2Delimiter3.Name = "pnlLine2Delimiter3";
            // 
            // lblLine2
            // 
            resources.ApplyResources(lblLine2, "lblLine2");
            lblLine2.Name = "lblLine2";
            // 
            // pnlLine2Delimiter4
            // 
            resources.ApplyResources(pnlLine2Delimiter4, "pnlLine2Delimiter4");
            pnlLine2Delimiter4.Controls.Add(label4);
            pnlLine2Delimiter4.Name = "pnlLine2Delimiter4";
            // 
            // label4
            // 
            resources.ApplyResources(label4, "label4");
            label4.Name = "label4";
            // 
            // txbLine2EndCodeDelim
            // 
            resources.ApplyResources(txbLine2EndCodeDelim, "txbLine2EndCodeDelim");
            txbLine2EndCodeDelim.Name = "txbLine2EndCodeDelim";
            txbLine2EndCodeDelim.Leave += txbLine2EndCodeDelim_Leave;
            // 
            // txbLine2Delim
            // 
            resources.ApplyResources(txbLine2Delim, "txbLine2Delim");
            txbLine2Delim.Name = "txbLine2Delim";
            txbLine2Delim.Leave += txbLine2Delim_Leave;
            // 
            // txbLine2NrDelimSkip
            // 
            resources.ApplyResources(txbLine2NrDelimSkip, "txbLine2NrDelimSkip");
            txbLine2NrDelimSkip.Name = "txbLine2NrDelimSkip";
            txbLine2NrDelimSkip.Leave += txbLine2NrDelimSkip_Leave;
            // 
            // txbLine2NrPosSkip
            // 
            resources.ApplyResources(txbLine2NrPosSkip, "txbLine2NrPosSkip");
            txbLine2NrPosSkip.Name = "txbLine2NrPosSkip";
            txbLine2NrPosSkip.Leave += txbLine2NrPosSkip_Leave;
            // 
            // grbLine2Pos
            // 
            resources.ApplyResources(grbLine2Pos, "grbLine2Pos");
            grbLine2Pos.Controls.Add(tlpLine2Position);
            grbLine2Pos.Name = "grbLine2Pos";
            grbLine2Pos.TabStop = false;
            // 
            // tlpLine2Position
            // 
            resources.ApplyResources(tlpLine2Position, "tlpLine2Position");
            tlpLine2Position.Controls.Add(pnlLine2Position, 0, 0);
            tlpLine2Position.Controls.Add(txbLine2DisplayCharsFromPos, 1, 0);
            tlpLine2Position.GrowStyle = System.Windows.Forms.TableLayoutPanelGrowStyle.FixedSize;
            tlpLine2Position.Name = "tlpLine2Position";
            // 
            // pnlLine2Position
            // 
            resources.ApplyResources(pnlLine2Position, "pnlLine2Position");
            pnlLine2Position.Controls.Add(label31);
            pnlLine2Position.Name = "pnlLine2Position";
            // 
            // label31
            // 
            resources.ApplyResources(label31, "label31");
            label31.Name = "label31";
            // 
            // txbLine2DisplayCharsFromPos
            // 
            resources.ApplyResources(txbLine2DisplayCharsFromPos, "txbLine2DisplayCharsFromPos");
            txbLine2DisplayCharsFromPos.Name = "txbLine2DisplayCharsFromPos";
            txbLine2DisplayCharsFromPos.Leave += txbLine2DisplayCharsFromPos_Leave;
            // 
            // cmbLine1Protocol
            // 
            resources.ApplyResources(cmbLine1Protocol, "cmbLine1Protocol");
            cmbLine1Protocol.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            cmbLine1Protocol.Name = "cmbLine1Protocol";
            cmbLine1Protocol.SelectedItem = null;
            cmbLine1Protocol.SelectedKey = -1;
            cmbLine1Protocol.SelectedIndexChanged += cmbLine1Protocol_SelectionChangeCommitted_1;
            // 
            // cmbZoneProtocol
            // 
            resources.ApplyResources(cmbZoneProtocol, "cmbZoneProtocol");
            cmbZoneProtocol.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            cmbZoneProtocol.Name = "cmbZoneProtocol";
            cmbZoneProtocol.SelectedItem = null;
            cmbZoneProtocol.SelectedKey = -1;
            toolTip1.SetToolTip(cmbZoneProtocol, resources.GetString("cmbZoneProtocol.ToolTip"));
            cmbZoneProtocol.SelectedIndexChanged += cmbZoneProtocol_SelectionChangeCommitted_1;
            // 
            // tbpSrc
            // 
            tbpSrc.Controls.Add(tlpSource);
            resources.ApplyResources(tbpSrc, "tbpSrc");
            tbpSrc.Name = "tbpSrc";
            tbpSrc.UseVisualStyleBackColor = true;
            tbpSrc.Enter += tbpSrc_Enter;
            // 
            // tlpSource
            // 
            resources.ApplyResources(tlpSource, "tlpSource");
            tlpSource.Controls.Add(grbSrcDelim, 0, 2);
            tlpSource.Controls.Add(grbSrcPos, 0, 1);
            tlpSource.Controls.Add(grbSrcValues, 0, 4);
            tlpSource.Controls.Add(grbSourceProtocol, 0, 0);
            tlpSource.Controls.Add(grbSrcSinglePos, 0, 3);
            tlpSource.Name = "tlpSource";
            // 
            // grbSrcDelim
            // 
            resources.ApplyResources(grbSrcDelim, "grbSrcDelim");
            grbSrcDelim.Controls.Add(tlpSourceDelimiter);
            grbSrcDelim.Name = "grbSrcDelim";
            grbSrcDelim.TabStop = false;
            grbSrcDelim.Tag = "isDELIM";
            // 
            // tlpSourceDelimiter
            // 
            resources.ApplyResources(tlpSourceDelimiter, "tlpSourceDelimiter");
            tlpSourceDelimiter.Controls.Add(txbSrcDelim, 1, 0);
            tlpSourceDelimiter.Controls.Add(txbSrcEndDelim, 1, 1);
            tlpSourceDelimiter.Controls.Add(txbMaxSrcLen, 1, 4);
            tlpSourceDelimiter.Controls.Add(txbSrcNrDelimSkip, 1, 2);
            tlpSourceDelimiter.Controls.Add(txbSrcNrPosSkip, 1, 3);
            tlpSourceDelimiter.Controls.Add(pnlSourceDelimiter1, 0, 0);
            tlpSourceDelimiter.Controls.Add(pnlSourceDelimiter2, 0, 1);
            tlpSourceDelimiter.Controls.Add(pnlSourceDelimiter3, 0, 2);
            tlpSourceDelimiter.Controls.Add(pnlSourceDelimiter4, 0, 3);
            tlpSourceDelimiter.Controls.Add(pnlSourceDelimiter5, 0, 4);
            tlpSourceDelimiter.Name = "tlpSourceDelimiter";
            // 
            // txbSrcDelim
            // 
            resources.ApplyResources(txbSrcDelim, "txbSrcDelim");
            txbSrcDelim.Name = "txbSrcDelim";
            txbSrcDelim.Leave += txbSrcDelim_Leave;
            // 
            // txbSrcEndDelim
            // 
            resources.ApplyResources(txbSrcEndDelim, "txbSrcEndDelim");
            txbSrcEndDelim.Name = "txbSrcEndDelim";
            txbSrcEndDelim.Leave += txbSrcEndDelim_Leave;
            // 
            // txbMaxSrcLen
            // 
            resources.ApplyResources(txbMaxSrcLen, "txbMaxSrcLen");
            txbMaxSrcLen.Name = "txbMaxSrcLen";
            txbMaxSrcLen.Leave += txbMaxSrcLen_Leave;
            // 
            // txbSrcNrDelimSkip
            // 
            resources.ApplyResources(txbSrcNrDelimSkip, "txbSrcNrDelimSkip");
            txbSrcNrDelimSkip.Name = "txbSrcNrDelimSkip";
            txbSrcNrDelimSkip.Leave += txbSrcNrDelimSkip_Leave;
            // 
            // txbSrcNrPosSkip
            // 
            resources.ApplyResources(txbSrcNrPosSkip, "txbSrcNrPosSkip");
            txbSrcNrPosSkip.Name = "txbSrcNrPosSkip";
            txbSrcNrPosSkip.Leave += txbSrcNrPosSkip_Leave;
            // 
            // pnlSourceDelimiter1
            // 
            resources.ApplyResources(pnlSourceDelimiter1, "pnlSourceDelimiter1");
            pnlSourceDelimiter1.Controls.Add(lblSourceDelimiter);
            pnlSourceDelimiter1.Name = "pnlSourceDelimiter1";
            // 
            // lblSourceDelimiter
            // 
            resources.ApplyResources(lblSourceDelimiter, "lblSourceDelimiter");
            lblSourceDelimiter.Name = "lblSourceDelimiter";
            // 
            // pnlSourceDelimiter2
            // 
            resources.ApplyResources(pnlSourceDelimiter2, "pnlSourceDelimiter2");
            pnlSourceDelimiter2.Controls.Add(lblSourceStopCharacter);
            pnlSourceDelimiter2.Name = "pnlSourceDelimiter2";
            // 
            // lblSourceStopCharacter
            // 
            resources.ApplyResources(lblSourceStopCharacter, "lblSourceStopCharacter");
            lblSourceStopCharacter.Name = "lblSourceStopCharacter";
            // 
            // pnlSourceDelimiter3
            // 
            resources.ApplyResources(pnlSourceDelimiter3, "pnlSourceDelimiter3");
            pnlSourceDelimiter3.Controls.Add(lblSourceDelimiterCount);
            pnlSourceDelimiter3.Name = "pnlSourceDelimiter3";
            // 
            // lblSourceDelimiterCount
            // 
            resources.ApplyResources(lblSourceDelimiterCount, "lblSourceDelimiterCount");
            lblSourceDelimiterCount.Name = "lblSourceDelimiterCount";
            // 
            // pnlSourceDelimiter4
            // 
            resources.ApplyResources(pnlSourceDelimiter4, "pnlSourceDelimiter4");
            pnlSourceDelimiter4.Controls.Add(lblSourceDelimiterSkip);
            pnlSourceDelimiter4.Name = "pnlSourceDelimiter4";
            // 
            // lblSourceDelimiterSkip
            // 
            resources.ApplyResources(lblSourceDelimiterSkip, "lblSourceDelimiterSkip");
            lblSourceDelimiterSkip.Name = "lblSourceDelimiterSkip";
            // 
            // pnlSourceDelimiter5
            // 
            resources.ApplyResources(pnlSourceDelimiter5, "pnlSourceDelimiter5");
            pnlSourceDelimiter5.Controls.Add(lblSourceMaxLength);
            pnlSourceDelimiter5.Name = "pnlSourceDelimiter5";
            // 
            // lblSourceMaxLength
            // 
            resources.ApplyResources(lblSourceMaxLength, "lblSourceMaxLength");
            lblSourceMaxLength.Name = "lblSourceMaxLength";
            // 
            // grbSrcPos
            // 
            resources.ApplyResources(grbSrcPos, "grbSrcPos");
            grbSrcPos.Controls.Add(tlpSourcePosition);
            grbSrcPos.Name = "grbSrcPos";
            grbSrcPos.TabStop = false;
            // 
            // tlpSourcePosition
            // 
            resources.ApplyResources(tlpSourcePosition, "tlpSourcePosition");
            tlpSourcePosition.Controls.Add(pnlSourcePosition, 0, 0);
            tlpSourcePosition.Controls.Add(txbSrcPosinCode, 1, 0);
            tlpSourcePosition.Name = "tlpSourcePosition";
            // 
            // pnlSourcePosition
            // 
            resources.ApplyResources(pnlSourcePosition, "pnlSourcePosition");
            pnlSourcePosition.Controls.Add(lblSrcPosition);
            pnlSourcePosition.Name = "pnlSourcePosition";
            // 
            // lblSrcPosition
            // 
            resources.ApplyResources(lblSrcPosition, "lblSrcPosition");
            lblSrcPosition.ForeColor = System.Drawing.SystemColors.ControlText;
            lblSrcPosition.Name = "lblSrcPosition";
            // 
            // txbSrcPosinCode
            // 
            resources.ApplyResources(txbSrcPosinCode, "txbSrcPosinCode");
            txbSrcPosinCode.Name = "txbSrcPosinCode";
            txbSrcPosinCode.Leave += txbSrcPosinCode_Leave;
            // 
            // grbSrcValues
            // 
            resources.ApplyResources(grbSrcValues, "grbSrcValues");
            grbSrcValues.Controls.Add(dgvSrcSignatures);
            grbSrcValues.Name = "grbSrcValues";
            grbSrcValues.TabStop = false;
            // 
            // dgvSrcSignatures
            // 
            dgvSrcSignatures.AllowUserToAddRows = false;
            dgvSrcSignatures.AllowUserToDeleteRows = false;
            dgvSrcSignatures.AllowUserToResizeColumns = false;
            dgvSrcSignatures.AllowUserToResizeRows = false;
            dgvSrcSignatures.AutoSizeColumnsMode = System.Windows.Forms.DataGridViewAutoSizeColumnsMode.Fill;
            dgvSrcSignatures.AutoSizeRowsMode = System.Windows.Forms.DataGridViewAutoSizeRowsMode.DisplayedCellsExceptHeaders;
            dgvSrcSignatures.CellBorderStyle = System.Windows.Forms.DataGridViewCellBorderStyle.Raised;
            dgvSrcSignatures.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            dgvSrcSignatures.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] { dataGridViewTextBoxColumn1, dataGridViewTextBoxColumn2 });
            resources.ApplyResources(dgvSrcSignatures, "dgvSrcSignatures");
            dgvSrcSignatures.Name = "dgvSrcSignatures";
            dgvSrcSignatures.RowHeadersVisible = false;
            // 
            // dataGridViewTextBoxColumn1
            // 
            dataGridViewCellStyle1.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            dataGridViewTextBoxColumn1.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
            dataGridViewTextBoxColumn1.DefaultCellStyle = dataGridViewCellStyle1;
            dataGridViewTextBoxColumn1.FillWeight = 80.67834F;
            resources.ApplyResources(dataGridViewTextBoxColumn1, "dataGridViewTextBoxColumn1");
            dataGridViewTextBoxColumn1.Name = "dataGridViewTextBoxColumn1";
            dataGridViewTextBoxColumn1.ReadOnly = true;
            dataGridViewTextBoxColumn1.Resizable = System.Windows.Forms.DataGridViewTriState.False;
            dataGridViewTextBoxColumn1.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            // 
            // dataGridViewTextBoxColumn2
            // 
            dataGridViewCellStyle2.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            dataGridViewTextBoxColumn2.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
            dataGridViewTextBoxColumn2.DefaultCellStyle = dataGridViewCellStyle2;
            dataGridViewTextBoxColumn2.FillWeight = 117.9921F;
            resources.ApplyResources(dataGridViewTextBoxColumn2, "dataGridViewTextBoxColumn2");
            dataGridViewTextBoxColumn2.Name = "dataGridViewTextBoxColumn2";
            dataGridViewTextBoxColumn2.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            // 
            // grbSourceProtocol
            // 
            resources.ApplyResources(grbSourceProtocol, "grbSourceProtocol");
            grbSourceProtocol.Controls.Add(tlpProtocolSource);
            grbSourceProtocol.Name = "grbSourceProtocol";
            grbSourceProtocol.TabStop = false;
            // 
            // tlpProtocolSource
            // 
            resources.ApplyResources(tlpProtocolSource, "tlpProtocolSource");
            tlpProtocolSource.Controls.Add(cmbSrcProtocol, 1, 0);
            tlpProtocolSource.Controls.Add(pnlProtocolSource, 0, 0);
            tlpProtocolSource.Name = "tlpProtocolSource";
            // 
            // cmbSrcProtocol
            // 
            resources.ApplyResources(cmbSrcProtocol, "cmbSrcProtocol");
            cmbSrcProtocol.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            cmbSrcProtocol.Name = "cmbSrcProtocol";
            cmbSrcProtocol.SelectedItem = null;
            cmbSrcProtocol.SelectedKey = -1;
            cmbSrcProtocol.SelectedIndexChanged += cmbSrcProtocol_SelectionChangeCommitted_1;
            // 
            // pnlProtocolSource
            // 
            resources.ApplyResources(pnlProtocolSource, "pnlProtocolSource");
            pnlProtocolSource.Controls.Add(lblSourceProtocol);
            pnlProtocolSource.Name = "pnlProtocolSource";
            // 
            // lblSourceProtocol
            // 
            resources.ApplyResources(lblSourceProtocol, "lblSourceProtocol");
            lblSourceProtocol.Name = "lblSourceProtocol";
            // 
            // grbSrcSinglePos
            // 
            resources.ApplyResources(grbSrcSinglePos, "grbSrcSinglePos");
            grbSrcSinglePos.Controls.Add(tlpSrcSinglePos);
            grbSrcSinglePos.Name = "grbSrcSinglePos";
            grbSrcSinglePos.TabStop = false;
            // 
            // tlpSrcSinglePos
            // 
            resources.ApplyResources(tlpSrcSinglePos, "tlpSrcSinglePos");
            tlpSrcSinglePos.Controls.Add(panel4, 0, 0);
            tlpSrcSinglePos.Controls.Add(cmbSrcSinglePos, 1, 0);
            tlpSrcSinglePos.Name = "tlpSrcSinglePos";
            // 
            // panel4
            // 
            resources.ApplyResources(panel4, "panel4");
            panel4.Controls.Add(labelSrcSinglePos);
            panel4.Name = "panel4";
            // 
            // labelSrcSinglePos
            // 
            resources.ApplyResources(labelSrcSinglePos, "labelSrcSinglePos");
            labelSrcSinglePos.Name = "labelSrcSinglePos";
            // 
            // cmbSrcSinglePos
            // 
            resources.ApplyResources(cmbSrcSinglePos, "cmbSrcSinglePos");
            cmbSrcSinglePos.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            cmbSrcSinglePos.FormattingEnabled = true;
            cmbSrcSinglePos.Name = "cmbSrcSinglePos";
            cmbSrcSinglePos.SelectedItem = null;
            cmbSrcSinglePos.SelectedKey = -1;
            cmbSrcSinglePos.SelectionChangeCommitted += cmbSrcSinglePos_SelectionChangeCommitted;
            // 
            // tbpZone
            // 
            resources.ApplyResources(tbpZone, "tbpZone");
            tbpZone.Controls.Add(tlpZone);
            tbpZone.Name = "tbpZone";
            tbpZone.UseVisualStyleBackColor = true;
            tbpZone.Enter += tbpZone_Enter;
            // 
            // tlpZone
            // 
            resources.ApplyResources(tlpZone, "tlpZone");
            tlpZone.Controls.Add(grbZoneProtocol, 0, 0);
            tlpZone.Controls.Add(grbZoneDelim, 0, 2);
            tlpZone.Controls.Add(grbZoneValues, 0, 4);
            tlpZone.Controls.Add(grbZonePos, 0, 1);
            tlpZone.Controls.Add(grbZoneSinglePos, 0, 3);
            tlpZone.Name = "tlpZone";
            // 
            // grbZoneProtocol
            // 
            resources.ApplyResources(grbZoneProtocol, "grbZoneProtocol");
            grbZoneProtocol.Controls.Add(tlpZoneProtocol);
            grbZoneProtocol.Name = "grbZoneProtocol";
            grbZoneProtocol.TabStop = false;
            // 
            // tlpZoneProtocol
            // 
            resources.ApplyResources(tlpZoneProtocol, "tlpZoneProtocol");
            tlpZoneProtocol.Controls.Add(pnlZoneProtocol, 0, 0);
            tlpZoneProtocol.Controls.Add(cmbZoneProtocol, 1, 0);
            tlpZoneProtocol.GrowStyle = System.Windows.Forms.TableLayoutPanelGrowStyle.FixedSize;
            tlpZoneProtocol.Name = "tlpZoneProtocol";
            // 
            // pnlZoneProtocol
            // 
            resources.ApplyResources(pnlZoneProtocol, "pnlZoneProtocol");
            pnlZoneProtocol.Controls.Add(lblZoneProtocol);
            pnlZoneProtocol.Name = "pnlZoneProtocol";
            // 
            // lblZoneProtocol
            // 
            resources.ApplyResources(lblZoneProtocol, "lblZoneProtocol");
            lblZoneProtocol.Name = "lblZoneProtocol";
            // 
            // grbZoneDelim
            // 
            resources.ApplyResources(grbZoneDelim, "grbZoneDelim");
            grbZoneDelim.Controls.Add(tlpZoneDelimiter);
            grbZoneDelim.Name = "grbZoneDelim";
            grbZoneDelim.TabStop = false;
            grbZoneDelim.Tag = "isDELIM";
            // 
            // tlpZoneDelimiter
            // 
            resources.ApplyResources(tlpZoneDelimiter, "tlpZoneDelimiter");
            tlpZoneDelimiter.Controls.Add(pnlZoneDelimiter1, 0, 0);
            tlpZoneDelimiter.Controls.Add(pnlZoneDelimiter2, 0, 1);
            tlpZoneDelimiter.Controls.Add(pnlZoneDelimiter3, 0, 2);
            tlpZoneDelimiter.Controls.Add(txbMaxLenZone, 1, 4);
            tlpZoneDelimiter.Controls.Add(pnlZoneDelimiter4, 0, 3);
            tlpZoneDelimiter.Controls.Add(pnlZoneDelimiter5, 0, 4);
            tlpZoneDelimiter.Controls.Add(txbZoneEndDelim, 1, 1);
            tlpZoneDelimiter.Controls.Add(txbZoneNrDelimSkip, 1, 2);
            tlpZoneDelimiter.Controls.Add(txbZoneNrPosSkip, 1, 3);
            tlpZoneDelimiter.Controls.Add(txbZoneDelim, 1, 0);
            tlpZoneDelimiter.Name = "tlpZoneDelimiter";
            // 
            // pnlZoneDelimiter1
            // 
            resources.ApplyResources(pnlZoneDelimiter1, "pnlZoneDelimiter1");
            pnlZoneDelimiter1.Controls.Add(lblZoneDelimiter);
            pnlZoneDelimiter1.Name = "pnlZoneDelimiter1";
            // 
            // lblZoneDelimiter
            // 
            resources.ApplyResources(lblZoneDelimiter, "lblZoneDelimiter");
            lblZoneDelimiter.Name = "lblZoneDelimiter";
            // 
            // pnlZoneDelimiter2
            // 
            resources.ApplyResources(pnlZoneDelimiter2, "pnlZoneDelimiter2");
            pnlZoneDelimiter2.Controls.Add(lblZoneStopCharacter);
            pnlZoneDelimiter2.Name = "pnlZoneDelimiter2";
            // 
            // lblZoneStopCharacter
            // 
            resources.ApplyResources(lblZoneStopCharacter, "lblZoneStopCharacter");
            lblZoneStopCharacter.Name = "lblZoneStopCharacter";
            // 
            // pnlZoneDelimiter3
            // 
            resources.ApplyResources(pnlZoneDelimiter3, "pnlZoneDelimiter3");
            pnlZoneDelimiter3.Controls.Add(lblZoneDelimiterCount);
            pnlZoneDelimiter3.Name = "pnlZoneDelimiter3";
            // 
            // lblZoneDelimiterCount
            // 
            resources.ApplyResources(lblZoneDelimiterCount, "lblZoneDelimiterCount");
            lblZoneDelimiterCount.Name = "lblZoneDelimiterCount";
            // 
            // txbMaxLenZone
            // 
            resources.ApplyResources(txbMaxLenZone, "txbMaxLenZone");
            txbMaxLenZone.Name = "txbMaxLenZone";
            txbMaxLenZone.Leave += txbMaxLenZone_Leave;
            // 
            // pnlZoneDelimiter4
            // 
            resources.ApplyResources(pnlZoneDelimiter4, "pnlZoneDelimiter4");
            pnlZoneDelimiter4.Controls.Add(lblZoneDelimiterSkip);
            pnlZoneDelimiter4.Name = "pnlZoneDelimiter4";
            // 
            // lblZoneDelimiterSkip
            // 
            resources.ApplyResources(lblZoneDelimiterSkip, "lblZoneDelimiterSkip");
            lblZoneDelimiterSkip.Name = "lblZoneDelimiterSkip";
            // 
            // pnlZoneDelimiter5
            // 
            resources.ApplyResources(pnlZoneDelimiter5, "pnlZoneDelimiter5");
            pnlZoneDelimiter5.Controls.Add(lblZoneMaxLength);
            pnlZoneDelimiter5.Name = "pnlZoneDelimiter5";
            // 
            // lblZoneMaxLength
            // 
            resources.ApplyResources(lblZoneMaxLength, "lblZoneMaxLength");
            lblZoneMaxLength.Name = "lblZoneMaxLength";
            // 
            // txbZoneEndDelim
            // 
            resources.ApplyResources(txbZoneEndDelim, "txbZoneEndDelim");
            txbZoneEndDelim.Name = "txbZoneEndDelim";
            txbZoneEndDelim.Leave += txbZoneEndDelim_Leave;
            // 
            // txbZoneNrDelimSkip
            // 
            resources.ApplyResources(txbZoneNrDelimSkip, "txbZoneNrDelimSkip");
            txbZoneNrDelimSkip.Name = "txbZoneNrDelimSkip";
            txbZoneNrDelimSkip.Leave += txbZoneNrDelimSkip_Leave;
            // 
            // txbZoneNrPosSkip
            // 
            resources.ApplyResources(txbZoneNrPosSkip, "txbZoneNrPosSkip");
            txbZoneNrPosSkip.Name = "txbZoneNrPosSkip";
            txbZoneNrPosSkip.Leave += txbZoneNrPosSkip_Leave;
            // 
            // txbZoneDelim
            // 
            resources.ApplyResources(txbZoneDelim, "txbZoneDelim");
            txbZoneDelim.Name = "txbZoneDelim";
            txbZoneDelim.Leave += txbZoneDelim_Leave;
            // 
            // grbZoneValues
            // 
            resources.ApplyResources(grbZoneValues, "grbZoneValues");
            grbZoneValues.Controls.Add(dgvZoneSignatures);
            grbZoneValues.Name = "grbZoneValues";
            grbZoneValues.TabStop = false;
            // 
            // dgvZoneSignatures
            // 
            dgvZoneSignatures.AllowUserToAddRows = false;
            dgvZoneSignatures.AllowUserToDeleteRows = false;
            dgvZoneSignatures.AllowUserToResizeColumns = false;
            dgvZoneSignatures.AllowUserToResizeRows = false;
            dgvZoneSignatures.AutoSizeColumnsMode = System.Windows.Forms.DataGridViewAutoSizeColumnsMode.Fill;
            dgvZoneSignatures.AutoSizeRowsMode = System.Windows.Forms.DataGridViewAutoSizeRowsMode.AllCells;
            dgvZoneSignatures.CellBorderStyle = System.Windows.Forms.DataGridViewCellBorderStyle.Raised;
            dgvZoneSignatures.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            dgvZoneSignatures.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] { ClmnZone, ClmnSignature });
            resources.ApplyResources(dgvZoneSignatures, "dgvZoneSignatures");
            dgvZoneSignatures.Name = "dgvZoneSignatures";
            dgvZoneSignatures.RowHeadersVisible = false;
            dgvZoneSignatures.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.CellSelect;
            // 
            // ClmnZone
            // 
            dataGridViewCellStyle13.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            ClmnZone.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
            ClmnZone.DefaultCellStyle = dataGridViewCellStyle13;
            ClmnZone.FillWeight = 80.67834F;
            resources.ApplyResources(ClmnZone, "ClmnZone");
            ClmnZone.Name = "ClmnZone";
            ClmnZone.ReadOnly = true;
            ClmnZone.Resizable = System.Windows.Forms.DataGridViewTriState.False;
            ClmnZone.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            // 
            // ClmnSignature
            // 
            dataGridViewCellStyle14.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            ClmnSignature.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
            ClmnSignature.DefaultCellStyle = dataGridViewCellStyle14;
            ClmnSignature.FillWeight = 117.9921F;
            resources.ApplyResources(ClmnSignature, "ClmnSignature");
            ClmnSignature.Name = "ClmnSignature";
            ClmnSignature.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            // 
            // grbZonePos
            // 
            resources.ApplyResources(grbZonePos, "grbZonePos");
            grbZonePos.Controls.Add(tlpZonePositionInfo);
            grbZonePos.Name = "grbZonePos";
            grbZonePos.TabStop = false;
            // 
            // tlpZonePositionInfo
            // 
            resources.ApplyResources(tlpZonePositionInfo, "tlpZonePositionInfo");
            tlpZonePositionInfo.Controls.Add(txbZonePosinCode, 1, 0);
            tlpZonePositionInfo.Controls.Add(pnlZonePositionInfo1, 0, 0);
            tlpZonePositionInfo.GrowStyle = System.Windows.Forms.TableLayoutPanelGrowStyle.FixedSize;
            tlpZonePositionInfo.Name = "tlpZonePositionInfo";
            // 
            // txbZonePosinCode
            // 
            resources.ApplyResources(txbZonePosinCode, "txbZonePosinCode");
            txbZonePosinCode.Name = "txbZonePosinCode";
            txbZonePosinCode.Leave += txbZonePosinCode_Leave;
            // 
            // pnlZonePositionInfo1
            // 
            resources.ApplyResources(pnlZonePositionInfo1, "pnlZonePositionInfo1");
            pnlZonePositionInfo1.Controls.Add(lblZonePosition);
            pnlZonePositionInfo1.Name = "pnlZonePositionInfo1";
            // 
            // lblZonePosition
            // 
            resources.ApplyResources(lblZonePosition, "lblZonePosition");
            lblZonePosition.ForeColor = System.Drawing.SystemColors.ControlText;
            lblZonePosition.Name = "lblZonePosition";
            // 
            // grbZoneSinglePos
            // 
            resources.ApplyResources(grbZoneSinglePos, "grbZoneSinglePos");
            grbZoneSinglePos.Controls.Add(tableLayoutPanel1);
            grbZoneSinglePos.Name = "grbZoneSinglePos";
            grbZoneSinglePos.TabStop = false;
            // 
            // tableLayoutPanel1
            // 
            resources.ApplyResources(tableLayoutPanel1, "tableLayoutPanel1");
            tableLayoutPanel1.Controls.Add(cmbZoneSinglePos, 1, 0);
            tableLayoutPanel1.Controls.Add(panel3, 0, 0);
            tableLayoutPanel1.Name = "tableLayoutPanel1";
            // 
            // cmbZoneSinglePos
            // 
            resources.ApplyResources(cmbZoneSinglePos, "cmbZoneSinglePos");
            cmbZoneSinglePos.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            cmbZoneSinglePos.FormattingEnabled = true;
            cmbZoneSinglePos.Name = "cmbZoneSinglePos";
            cmbZoneSinglePos.SelectedItem = null;
            cmbZoneSinglePos.SelectedKey = -1;
            cmbZoneSinglePos.SelectedIndexChanged += cmbZoneSinglePos_SelectionChangeCommitted;
            // 
            // panel3
            // 
            resources.ApplyResources(panel3, "panel3");
            panel3.Controls.Add(labelZoneSinglePos);
            panel3.Name = "panel3";
            // 
            // labelZoneSinglePos
            // 
            resources.ApplyResources(labelZoneSinglePos, "labelZoneSinglePos");
            labelZoneSinglePos.Name = "labelZoneSinglePos";
            // 
            // txbSampleCode
            // 
            resources.ApplyResources(txbSampleCode, "txbSampleCode");
            txbSampleCode.Name = "txbSampleCode";
            toolTip1.SetToolTip(txbSampleCode, resources.GetString("txbSampleCode.ToolTip"));
            txbSampleCode.TextChanged += txtSampleCode_TextChanged;
            txbSampleCode.Leave += txtSampleCode_Leave;
            // 
            // tabControl1
            // 
            tabControl1.Controls.Add(tbpZone);
            tabControl1.Controls.Add(tbpSrc);
            tabControl1.Controls.Add(tbpPwr);
            tabControl1.Controls.Add(tbpVol);
            tabControl1.Controls.Add(tbpLine1);
            tabControl1.Controls.Add(tbpLine2);
            resources.ApplyResources(tabControl1, "tabControl1");
            tabControl1.Name = "tabControl1";
            tabControl1.SelectedIndex = 0;
            // 
            // tbpPwr
            // 
            tbpPwr.Controls.Add(tlpPower);
            tbpPwr.Controls.Add(flowLayoutPanel1);
            resources.ApplyResources(tbpPwr, "tbpPwr");
            tbpPwr.Name = "tbpPwr";
            tbpPwr.UseVisualStyleBackColor = true;
            tbpPwr.Enter += tbpPwr_Enter;
            // 
            // tlpPower
            // 
            resources.ApplyResources(tlpPower, "tlpPower");
            tlpPower.Controls.Add(grbPwrFix, 0, 3);
            tlpPower.Controls.Add(grbPwrPos, 0, 2);
            tlpPower.Controls.Add(grbPwrDelim, 0, 1);
            tlpPower.Controls.Add(grbProtocolPower, 0, 0);
            tlpPower.Controls.Add(grbPowerConfig, 0, 4);
            tlpPower.Name = "tlpPower";
            // 
            // grbPwrFix
            // 
            resources.ApplyResources(grbPwrFix, "grbPwrFix");
            grbPwrFix.Controls.Add(tlpPowerValue);
            grbPwrFix.Name = "grbPwrFix";
            grbPwrFix.TabStop = false;
            // 
            // tlpPowerValue
            // 
            resources.ApplyResources(tlpPowerValue, "tlpPowerValue");
            tlpPowerValue.Controls.Add(cmbPowerValue, 1, 0);
            tlpPowerValue.Controls.Add(pnlPowerValue, 0, 0);
            tlpPowerValue.Name = "tlpPowerValue";
            // 
            // cmbPowerValue
            // 
            resources.ApplyResources(cmbPowerValue, "cmbPowerValue");
            cmbPowerValue.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            cmbPowerValue.FormattingEnabled = true;
            cmbPowerValue.Name = "cmbPowerValue";
            cmbPowerValue.SelectedItem = null;
            cmbPowerValue.SelectedKey = -1;
            cmbPowerValue.SelectedIndexChanged += cmbPwrValue_SelectionChangeCommitted;
            // 
            // pnlPowerValue
            // 
            resources.ApplyResources(pnlPowerValue, "pnlPowerValue");
            pnlPowerValue.Controls.Add(lblPwrValue);
            pnlPowerValue.Name = "pnlPowerValue";
            // 
            // lblPwrValue
            // 
            resources.ApplyResources(lblPwrValue, "lblPwrValue");
            lblPwrValue.ForeColor = System.Drawing.SystemColors.ControlText;
            lblPwrValue.Name = "lblPwrValue";
            // 
            // grbPwrPos
            // 
            resources.ApplyResources(grbPwrPos, "grbPwrPos");
            grbPwrPos.Controls.Add(tlpPowerPosition);
            grbPwrPos.Name = "grbPwrPos";
            grbPwrPos.TabStop = false;
            // 
            // tlpPowerPosition
            // 
            resources.ApplyResources(tlpPowerPosition, "tlpPowerPosition");
            tlpPowerPosition.Controls.Add(txbPwrPosinCode, 1, 0);
            tlpPowerPosition.Controls.Add(pnlPowerPosition, 0, 0);
            tlpPowerPosition.Name = "tlpPowerPosition";
            // 
            // txbPwrPosinCode
            // 
            resources.ApplyResources(txbPwrPosinCode, "txbPwrPosinCode");
            txbPwrPosinCode.Name = "txbPwrPosinCode";
            txbPwrPosinCode.Leave += txbPwrPosinCode_Leave;
            // 
            // pnlPowerPosition
            // 
            resources.ApplyResources(pnlPowerPosition, "pnlPowerPosition");
            pnlPowerPosition.Controls.Add(label25);
            pnlPowerPosition.Name = "pnlPowerPosition";
            // 
            // label25
            // 
            resources.ApplyResources(label25, "label25");
            label25.ForeColor = System.Drawing.SystemColors.ControlText;
            label25.Name = "label25";
            // 
            // grbPwrDelim
            // 
            resources.ApplyResources(grbPwrDelim, "grbPwrDelim");
            grbPwrDelim.Controls.Add(tlpPowerDelimiter);
            grbPwrDelim.Name = "grbPwrDelim";
            grbPwrDelim.TabStop = false;
            grbPwrDelim.Tag = "isDELIM";
            // 
            // tlpPowerDelimiter
            // 
            resources.ApplyResources(tlpPowerDelimiter, "tlpPowerDelimiter");
            tlpPowerDelimiter.Controls.Add(pnlPowerDelimiter5, 0, 4);
            tlpPowerDelimiter.Controls.Add(pnlPowerDelimiter4, 0, 3);
            tlpPowerDelimiter.Controls.Add(pnlPowerDelimiter3, 0, 2);
            tlpPowerDelimiter.Controls.Add(pnlPowerDelimiter2, 0, 1);
            tlpPowerDelimiter.Controls.Add(txbPwrDelim, 1, 0);
            tlpPowerDelimiter.Controls.Add(txbPwrEndDelim, 1, 1);
            tlpPowerDelimiter.Controls.Add(txbMaxLenPwr, 1, 4);
            tlpPowerDelimiter.Controls.Add(txbPwrNrDelimSkip, 1, 2);
            tlpPowerDelimiter.Controls.Add(txbPwrNrPosSkip, 1, 3);
            tlpPowerDelimiter.Controls.Add(pnlPowerDelimiter1, 0, 0);
            tlpPowerDelimiter.Name = "tlpPowerDelimiter";
            // 
            // pnlPowerDelimiter5
            // 
            resources.ApplyResources(pnlPowerDelimiter5, "pnlPowerDelimiter5");
            pnlPowerDelimiter5.Controls.Add(label7);
            pnlPowerDelimiter5.Name = "pnlPowerDelimiter5";
            // 
            // label7
            // 
            resources.ApplyResources(label7, "label7");
            label7.Name = "label7";
            // 
            // pnlPowerDelimiter4
            // 
            resources.ApplyResources(pnlPowerDelimiter4, "pnlPowerDelimiter4");
            pnlPowerDelimiter4.Controls.Add(label45);
            pnlPowerDelimiter4.Name = "pnlPowerDelimiter4";
            // 
            // label45
            // 
            resources.ApplyResources(label45, "label45");
            label45.Name = "label45";
            // 
            // pnlPowerDelimiter3
            // 
            resources.ApplyResources(pnlPowerDelimiter3, "pnlPowerDelimiter3");
            pnlPowerDelimiter3.Controls.Add(label44);
            pnlPowerDelimiter3.Name = "pnlPowerDelimiter3";
            // 
            // label44
            // 
            resources.ApplyResources(label44, "label44");
            label44.Name = "label44";
            // 
            // pnlPowerDelimiter2
            // 
            resources.ApplyResources(pnlPowerDelimiter2, "pnlPowerDelimiter2");
            pnlPowerDelimiter2.Controls.Add(label42);
            pnlPowerDelimiter2.Name = "pnlPowerDelimiter2";
            // 
            // label42
            // 
            resources.ApplyResources(label42, "label42");
            label42.Name = "label42";
            // 
            // txbPwrDelim
            // 
            resources.ApplyResources(txbPwrDelim, "txbPwrDelim");
            txbPwrDelim.Name = "txbPwrDelim";
            txbPwrDelim.Leave += txbPwrDelim_Leave;
            // 
            // txbPwrEndDelim
            // 
            resources.ApplyResources(txbPwrEndDelim, "txbPwrEndDelim");
            txbPwrEndDelim.Name = "txbPwrEndDelim";
            txbPwrEndDelim.Leave += txbPwrEndDelim_Leave;
            // 
            // txbMaxLenPwr
            // 
            resources.ApplyResources(txbMaxLenPwr, "txbMaxLenPwr");
            txbMaxLenPwr.Name = "txbMaxLenPwr";
            txbMaxLenPwr.Leave += txbMaxLenPwr_Leave;
            // 
            // txbPwrNrDelimSkip
            // 
            resources.ApplyResources(txbPwrNrDelimSkip, "txbPwrNrDelimSkip");
            txbPwrNrDelimSkip.Name = "txbPwrNrDelimSkip";
            txbPwrNrDelimSkip.Leave += txbPwrNrDelimSkip_Leave;
            // 
            // txbPwrNrPosSkip
            // 
            resources.ApplyResources(txbPwrNrPosSkip, "txbPwrNrPosSkip");
            txbPwrNrPosSkip.Name = "txbPwrNrPosSkip";
            txbPwrNrPosSkip.Leave += txbPwrNrPosSkip_Leave;
            // 
            // pnlPowerDelimiter1
            // 
            resources.ApplyResources(pnlPowerDelimiter1, "pnlPowerDelimiter1");
            pnlPowerDelimiter1.Controls.Add(label43);
            pnlPowerDelimiter1.Name = "pnlPowerDelimiter1";
            // 
            // label43
            // 
            resources.ApplyResources(label43, "label43");
            label43.Name = "label43";
            // 
            // grbProtocolPower
            // 
            resources.ApplyResources(grbProtocolPower, "grbProtocolPower");
            grbProtocolPower.Controls.Add(tlpProtocolPower);
            grbProtocolPower.Name = "grbProtocolPower";
            grbProtocolPower.TabStop = false;
            // 
            // tlpProtocolPower
            // 
            resources.ApplyResources(tlpProtocolPower, "tlpProtocolPower");
            tlpProtocolPower.Controls.Add(pnlProtocolPower, 0, 0);
            tlpProtocolPower.Controls.Add(cmbPwrProtocol, 1, 0);
            tlpProtocolPower.Name = "tlpProtocolPower";
            // 
            // pnlProtocolPower
            // 
            resources.ApplyResources(pnlProtocolPower, "pnlProtocolPower");
            pnlProtocolPower.Controls.Add(lblProtocolPower);
            pnlProtocolPower.Name = "pnlProtocolPower";
            // 
            // lblProtocolPower
            // 
            resources.ApplyResources(lblProtocolPower, "lblProtocolPower");
            lblProtocolPower.Name = "lblProtocolPower";
            // 
            // cmbPwrProtocol
            // 
            resources.ApplyResources(cmbPwrProtocol, "cmbPwrProtocol");
            cmbPwrProtocol.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            cmbPwrProtocol.Name = "cmbPwrProtocol";
            cmbPwrProtocol.SelectedItem = null;
            cmbPwrProtocol.SelectedKey = -1;
            cmbPwrProtocol.SelectedIndexChanged += cmbPwrProtocol_SelectionChangeCommitted_1;
            // 
            // grbPowerConfig
            // 
            resources.ApplyResources(grbPowerConfig, "grbPowerConfig");
            grbPowerConfig.Controls.Add(tlpPowerValues);
            grbPowerConfig.Name = "grbPowerConfig";
            grbPowerConfig.TabStop = false;
            // 
            // tlpPowerValues
            // 
            resources.ApplyResources(tlpPowerValues, "tlpPowerValues");
            tlpPowerValues.Controls.Add(txbPwrONVal, 1, 0);
            tlpPowerValues.Controls.Add(txbPwrOFFVal, 1, 1);
            tlpPowerValues.Controls.Add(pnlPowerValues1, 0, 0);
            tlpPowerValues.Controls.Add(pnlPowerValues2, 0, 1);
            tlpPowerValues.Name = "tlpPowerValues";
            // 
            // txbPwrONVal
            // 
            resources.ApplyResources(txbPwrONVal, "txbPwrONVal");
            txbPwrONVal.Name = "txbPwrONVal";
            txbPwrONVal.Leave += txbPwrONVal_Leave;
            // 
            // txbPwrOFFVal
            // 
            resources.ApplyResources(txbPwrOFFVal, "txbPwrOFFVal");
            txbPwrOFFVal.Name = "txbPwrOFFVal";
            txbPwrOFFVal.Leave += txbPwrOFFVal_Leave;
            // 
            // pnlPowerValues1
            // 
            resources.ApplyResources(pnlPowerValues1, "pnlPowerValues1");
            pnlPowerValues1.Controls.Add(lblPwrON);
            pnlPowerValues1.Name = "pnlPowerValues1";
            // 
            // lblPwrON
            // 
            resources.ApplyResources(lblPwrON, "lblPwrON");
            lblPwrON.Name = "lblPwrON";
            // 
            // pnlPowerValues2
            // 
            resources.ApplyResources(pnlPowerValues2, "pnlPowerValues2");
            pnlPowerValues2.Controls.Add(lblPwrOFF);
            pnlPowerValues2.Name = "pnlPowerValues2";
            // 
            // lblPwrOFF
            // 
            resources.ApplyResources(lblPwrOFF, "lblPwrOFF");
            lblPwrOFF.Name = "lblPwrOFF";
            // 
            // flowLayoutPanel1
            // 
            resources.ApplyResources(flowLayoutPanel1, "flowLayoutPanel1");
            flowLayoutPanel1.Name = "flowLayoutPanel1";
            // 
            // tbpVol
            // 
            tbpVol.Controls.Add(tlpVolume);
            resources.ApplyResources(tbpVol, "tbpVol");
            tbpVol.Name = "tbpVol";
            tbpVol.UseVisualStyleBackColor = true;
            tbpVol.Enter += tbpVol_Enter;
            // 
            // tlpVolume
            // 
            resources.ApplyResources(tlpVolume, "tlpVolume");
            tlpVolume.Controls.Add(grbVolPosinCode, 0, 2);
            tlpVolume.Controls.Add(grbVolFix, 0, 3);
            tlpVolume.Controls.Add(grbProtocolVolume, 0, 0);
            tlpVolume.Controls.Add(grbVolDelim, 0, 1);
            tlpVolume.Controls.Add(grbVolumeConfig, 0, 4);
            tlpVolume.Name = "tlpVolume";
            // 
            // grbVolPosinCode
            // 
            resources.ApplyResources(grbVolPosinCode, "grbVolPosinCode");
            grbVolPosinCode.Controls.Add(tlpVolumePosition);
            grbVolPosinCode.Name = "grbVolPosinCode";
            grbVolPosinCode.TabStop = false;
            // 
            // tlpVolumePosition
            // 
            resources.ApplyResources(tlpVolumePosition, "tlpVolumePosition");
            tlpVolumePosition.Controls.Add(pnlVolumePosition, 0, 0);
            tlpVolumePosition.Controls.Add(txbVolPosinCode, 1, 0);
            tlpVolumePosition.GrowStyle = System.Windows.Forms.TableLayoutPanelGrowStyle.FixedSize;
            tlpVolumePosition.Name = "tlpVolumePosition";
            // 
            // pnlVolumePosition
            // 
            resources.ApplyResources(pnlVolumePosition, "pnlVolumePosition");
            pnlVolumePosition.Controls.Add(lblVolPosinCode);
            pnlVolumePosition.Name = "pnlVolumePosition";
            // 
            // lblVolPosinCode
            // 
            resources.ApplyResources(lblVolPosinCode, "lblVolPosinCode");
            lblVolPosinCode.ForeColor = System.Drawing.SystemColors.ControlText;
            lblVolPosinCode.Name = "lblVolPosinCode";
            // 
            // txbVolPosinCode
            // 
            resources.ApplyResources(txbVolPosinCode, "txbVolPosinCode");
            txbVolPosinCode.Name = "txbVolPosinCode";
            txbVolPosinCode.Leave += txbVolPosinCode_Leave;
            // 
            // grbVolFix
            // 
            resources.ApplyResources(grbVolFix, "grbVolFix");
            grbVolFix.Controls.Add(tlpVolumeLevel);
            grbVolFix.Name = "grbVolFix";
            grbVolFix.TabStop = false;
            // 
            // tlpVolumeLevel
            // 
            resources.ApplyResources(tlpVolumeLevel, "tlpVolumeLevel");
            tlpVolumeLevel.Controls.Add(pnlVolumeLevel, 0, 0);
            tlpVolumeLevel.Controls.Add(cmbVolValue, 1, 0);
            tlpVolumeLevel.GrowStyle = System.Windows.Forms.TableLayoutPanelGrowStyle.FixedSize;
            tlpVolumeLevel.Name = "tlpVolumeLevel";
            // 
            // pnlVolumeLevel
            // 
            resources.ApplyResources(pnlVolumeLevel, "pnlVolumeLevel");
            pnlVolumeLevel.Controls.Add(lblVolValue);
            pnlVolumeLevel.Name = "pnlVolumeLevel";
            // 
            // lblVolValue
            // 
            resources.ApplyResources(lblVolValue, "lblVolValue");
            lblVolValue.ForeColor = System.Drawing.SystemColors.ControlText;
            lblVolValue.Name = "lblVolValue";
            // 
            // cmbVolValue
            // 
            resources.ApplyResources(cmbVolValue, "cmbVolValue");
            cmbVolValue.FormattingEnabled = true;
            cmbVolValue.Items.AddRange(new object[] { resources.GetString("cmbVolValue.Items"), resources.GetString("cmbVolValue.Items1") });
            cmbVolValue.Name = "cmbVolValue";
            cmbVolValue.SelectionChangeCommitted += cmbVolValue_SelectionChangeCommitted;
            // 
            // grbProtocolVolume
            // 
            resources.ApplyResources(grbProtocolVolume, "grbProtocolVolume");
            grbProtocolVolume.Controls.Add(tlpVolumeProtocol);
            grbProtocolVolume.Name = "grbProtocolVolume";
            grbProtocolVolume.TabStop = false;
            // 
            // tlpVolumeProtocol
            // 
            resources.ApplyResources(tlpVolumeProtocol, "tlpVolumeProtocol");
            tlpVolumeProtocol.Controls.Add(cmbVolProtocol, 1, 0);
            tlpVolumeProtocol.Controls.Add(panel1, 0, 0);
            tlpVolumeProtocol.Name = "tlpVolumeProtocol";
            // 
            // cmbVolProtocol
            // 
            resources.ApplyResources(cmbVolProtocol, "cmbVolProtocol");
            cmbVolProtocol.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            cmbVolProtocol.Name = "cmbVolProtocol";
            cmbVolProtocol.SelectedItem = null;
            cmbVolProtocol.SelectedKey = -1;
            toolTip1.SetToolTip(cmbVolProtocol, resources.GetString("cmbVolProtocol.ToolTip"));
            cmbVolProtocol.SelectedIndexChanged += cmbVolProtocol_SelectionChangeCommitted_1;
            // 
            // panel1
            // 
            resources.ApplyResources(panel1, "panel1");
            panel1.Controls.Add(label27);
            panel1.Name = "panel1";
            // 
            // label27
            // 
            resources.ApplyResources(label27, "label27");
            label27.Name = "label27";
            // 
            // grbVolDelim
            // 
            resources.ApplyResources(grbVolDelim, "grbVolDelim");
            grbVolDelim.Controls.Add(tlpVolumeDelimiter);
            grbVolDelim.Name = "grbVolDelim";
            grbVolDelim.TabStop = false;
            grbVolDelim.Tag = "isDELIM";
            // 
            // tlpVolumeDelimiter
            // 
            resources.ApplyResources(tlpVolumeDelimiter, "tlpVolumeDelimiter");
            tlpVolumeDelimiter.Controls.Add(pnlVolumeDelimiter5, 0, 4);
            tlpVolumeDelimiter.Controls.Add(pnlVolumeDelimiter4, 0, 3);
            tlpVolumeDelimiter.Controls.Add(pnlVolumeDelimiter3, 0, 2);
            tlpVolumeDelimiter.Controls.Add(pnlVolumeDelimiter2, 0, 1);
            tlpVolumeDelimiter.Controls.Add(txbVolDelim, 1, 0);
            tlpVolumeDelimiter.Controls.Add(txbVolEndDelim, 1, 1);
            tlpVolumeDelimiter.Controls.Add(txbMaxLenVol, 1, 4);
            tlpVolumeDelimiter.Controls.Add(txbVolNrDelimSkip, 1, 2);
            tlpVolumeDelimiter.Controls.Add(txbVolNrPosSkip, 1, 3);
            tlpVolumeDelimiter.Controls.Add(pnlVolumeDelimiter1, 0, 0);
            tlpVolumeDelimiter.GrowStyle = System.Windows.Forms.TableLayoutPanelGrowStyle.FixedSize;
            tlpVolumeDelimiter.Name = "tlpVolumeDelimiter";
            // 
            // pnlVolumeDelimiter5
            // 
            resources.ApplyResources(pnlVolumeDelimiter5, "pnlVolumeDelimiter5");
            pnlVolumeDelimiter5.Controls.Add(label8);
            pnlVolumeDelimiter5.Name = "pnlVolumeDelimiter5";
            // 
            // label8
            // 
            resources.ApplyResources(label8, "label8");
            label8.Name = "label8";
            // 
            // pnlVolumeDelimiter4
            // 
            resources.ApplyResources(pnlVolumeDelimiter4, "pnlVolumeDelimiter4");
            pnlVolumeDelimiter4.Controls.Add(label19);
            pnlVolumeDelimiter4.Name = "pnlVolumeDelimiter4";
            // 
            // label19
            // 
            resources.ApplyResources(label19, "label19");
            label19.Name = "label19";
            // 
            // pnlVolumeDelimiter3
            // 
            resources.ApplyResources(pnlVolumeDelimiter3, "pnlVolumeDelimiter3");
            pnlVolumeDelimiter3.Controls.Add(label20);
            pnlVolumeDelimiter3.Name = "pnlVolumeDelimiter3";
            // 
            // label20
            // 
            resources.ApplyResources(label20, "label20");
            label20.Name = "label20";
            // 
            // pnlVolumeDelimiter2
            // 
            resources.ApplyResources(pnlVolumeDelimiter2, "pnlVolumeDelimiter2");
            pnlVolumeDelimiter2.Controls.Add(label17);
            pnlVolumeDelimiter2.Name = "pnlVolumeDelimiter2";
            // 
            // label17
            // 
            resources.ApplyResources(label17, "label17");
            label17.Name = "label17";
            // 
            // txbVolDelim
            // 
            resources.ApplyResources(txbVolDelim, "txbVolDelim");
            txbVolDelim.Name = "txbVolDelim";
            txbVolDelim.Leave += txbVolDelim_Leave;
            // 
            // txbVolEndDelim
            // 
            resources.ApplyResources(txbVolEndDelim, "txbVolEndDelim");
            txbVolEndDelim.Name = "txbVolEndDelim";
            txbVolEndDelim.Leave += txbVolEndDelim_Leave;
            // 
            // txbMaxLenVol
            // 
            resources.ApplyResources(txbMaxLenVol, "txbMaxLenVol");
            txbMaxLenVol.Name = "txbMaxLenVol";
            txbMaxLenVol.Leave += txbMaxLenVol_Leave;
            // 
            // txbVolNrDelimSkip
            // 
            resources.ApplyResources(txbVolNrDelimSkip, "txbVolNrDelimSkip");
            txbVolNrDelimSkip.Name = "txbVolNrDelimSkip";
            txbVolNrDelimSkip.Leave += txbVolNrDelimSkip_Leave;
            // 
            // txbVolNrPosSkip
            // 
            resources.ApplyResources(txbVolNrPosSkip, "txbVolNrPosSkip");
            txbVolNrPosSkip.Name = "txbVolNrPosSkip";
            txbVolNrPosSkip.Leave += txbVolNrPosSkip_Leave;
            // 
            // pnlVolumeDelimiter1
            // 
            resources.ApplyResources(pnlVolumeDelimiter1, "pnlVolumeDelimiter1");
            pnlVolumeDelimiter1.Controls.Add(label21);
            pnlVolumeDelimiter1.Name = "pnlVolumeDelimiter1";
            // 
            // label21
            // 
            resources.ApplyResources(label21, "label21");
            label21.Name = "label21";
            // 
            // grbVolumeConfig
            // 
            resources.ApplyResources(grbVolumeConfig, "grbVolumeConfig");
            grbVolumeConfig.Controls.Add(tlpVolumeRange);
            grbVolumeConfig.Name = "grbVolumeConfig";
            grbVolumeConfig.TabStop = false;
            // 
            // tlpVolumeRange
            // 
            resources.ApplyResources(tlpVolumeRange, "tlpVolumeRange");
            tlpVolumeRange.Controls.Add(pnlVolumeMaximum, 0, 1);
            tlpVolumeRange.Controls.Add(pnlVolumeMinimum, 0, 0);
            tlpVolumeRange.Controls.Add(txbVolMinValue, 1, 0);
            tlpVolumeRange.Controls.Add(txbVolMaxValue, 1, 1);
            tlpVolumeRange.GrowStyle = System.Windows.Forms.TableLayoutPanelGrowStyle.FixedSize;
            tlpVolumeRange.Name = "tlpVolumeRange";
            // 
            // pnlVolumeMaximum
            // 
            resources.ApplyResources(pnlVolumeMaximum, "pnlVolumeMaximum");
            pnlVolumeMaximum.Controls.Add(label9);
            pnlVolumeMaximum.Name = "pnlVolumeMaximum";
            // 
            // label9
            // 
            resources.ApplyResources(label9, "label9");
            label9.Name = "label9";
            // 
            // pnlVolumeMinimum
            // 
            resources.ApplyResources(pnlVolumeMinimum, "pnlVolumeMinimum");
            pnlVolumeMinimum.Controls.Add(label14);
            pnlVolumeMinimum.Name = "pnlVolumeMinimum";
            // 
            // label14
            // 
            resources.ApplyResources(label14, "label14");
            label14.Name = "label14";
            // 
            // txbVolMinValue
            // 
            resources.ApplyResources(txbVolMinValue, "txbVolMinValue");
            txbVolMinValue.Name = "txbVolMinValue";
            // 
            // txbVolMaxValue
            // 
            resources.ApplyResources(txbVolMaxValue, "txbVolMaxValue");
            txbVolMaxValue.Name = "txbVolMaxValue";
            // 
            // tbpLine1
            // 
            tbpLine1.Controls.Add(tlpLine1);
            resources.ApplyResources(tbpLine1, "tbpLine1");
            tbpLine1.Name = "tbpLine1";
            tbpLine1.UseVisualStyleBackColor = true;
            tbpLine1.Enter += tbpLine1_Enter;
            // 
            // tlpLine1
            // 
            resources.ApplyResources(tlpLine1, "tlpLine1");
            tlpLine1.Controls.Add(grbLine1StraightForward, 0, 1);
            tlpLine1.Controls.Add(grbLine1Protocol, 0, 0);
            tlpLine1.Controls.Add(grbLine1Pos, 0, 2);
            tlpLine1.Controls.Add(grbLine1Delim, 0, 3);
            tlpLine1.Name = "tlpLine1";
            // 
            // grbLine1StraightForward
            // 
            resources.ApplyResources(grbLine1StraightForward, "grbLine1StraightForward");
            grbLine1StraightForward.Controls.Add(tlpLine1Characters);
            grbLine1StraightForward.Name = "grbLine1StraightForward";
            grbLine1StraightForward.TabStop = false;
            // 
            // tlpLine1Characters
            // 
            resources.ApplyResources(tlpLine1Characters, "tlpLine1Characters");
            tlpLine1Characters.Controls.Add(txbLine1CharsDisplayed, 1, 0);
            tlpLine1Characters.Controls.Add(pnlLine1Characters, 0, 0);
            tlpLine1Characters.GrowStyle = System.Windows.Forms.TableLayoutPanelGrowStyle.FixedSize;
            tlpLine1Characters.Name = "tlpLine1Characters";
            // 
            // txbLine1CharsDisplayed
            // 
            resources.ApplyResources(txbLine1CharsDisplayed, "txbLine1CharsDisplayed");
            txbLine1CharsDisplayed.Name = "txbLine1CharsDisplayed";
            txbLine1CharsDisplayed.Leave += txbLine1CharsDisplayed_Leave;
            // 
            // pnlLine1Characters
            // 
            resources.ApplyResources(pnlLine1Characters, "pnlLine1Characters");
            pnlLine1Characters.Controls.Add(label16);
            pnlLine1Characters.Name = "pnlLine1Characters";
            // 
            // label16
            // 
            resources.ApplyResources(label16, "label16");
            label16.Name = "label16";
            // 
            // grbLine1Protocol
            // 
            resources.ApplyResources(grbLine1Protocol, "grbLine1Protocol");
            grbLine1Protocol.Controls.Add(tlpLine1Protocol);
            grbLine1Protocol.Name = "grbLine1Protocol";
            grbLine1Protocol.TabStop = false;
            // 
            // tlpLine1Protocol
            // 
            resources.ApplyResources(tlpLine1Protocol, "tlpLine1Protocol");
            tlpLine1Protocol.Controls.Add(cmbLine1Protocol, 1, 0);
            tlpLine1Protocol.Controls.Add(panel2, 0, 0);
            tlpLine1Protocol.Name = "tlpLine1Protocol";
            // 
            // panel2
            // 
            resources.ApplyResources(panel2, "panel2");
            panel2.Controls.Add(label36);
            panel2.Name = "panel2";
            // 
            // label36
            // 
            resources.ApplyResources(label36, "label36");
            label36.Name = "label36";
            // 
            // grbLine1Pos
            // 
            resources.ApplyResources(grbLine1Pos, "grbLine1Pos");
            grbLine1Pos.Controls.Add(tlpLine1Position);
            grbLine1Pos.Name = "grbLine1Pos";
            grbLine1Pos.TabStop = false;
            // 
            // tlpLine1Position
            // 
            resources.ApplyResources(tlpLine1Position, "tlpLine1Position");
            tlpLine1Position.Controls.Add(txbLine1DisplayCharsFromPos, 1, 0);
            tlpLine1Position.Controls.Add(pnlLine1Position, 0, 0);
            tlpLine1Position.Name = "tlpLine1Position";
            // 
            // txbLine1DisplayCharsFromPos
            // 
            resources.ApplyResources(txbLine1DisplayCharsFromPos, "txbLine1DisplayCharsFromPos");
            txbLine1DisplayCharsFromPos.Name = "txbLine1DisplayCharsFromPos";
            txbLine1DisplayCharsFromPos.Leave += txbLine1DisplayCharsFromPos_Leave;
            // 
            // pnlLine1Position
            // 
            resources.ApplyResources(pnlLine1Position, "pnlLine1Position");
            pnlLine1Position.Controls.Add(label15);
            pnlLine1Position.Name = "pnlLine1Position";
            // 
            // label15
            // 
            resources.ApplyResources(label15, "label15");
            label15.Name = "label15";
            // 
            // grbLine1Delim
            // 
            resources.ApplyResources(grbLine1Delim, "grbLine1Delim");
            grbLine1Delim.Controls.Add(tlpLine1Delimiter);
            grbLine1Delim.Name = "grbLine1Delim";
            grbLine1Delim.TabStop = false;
            grbLine1Delim.Tag = "isDELIM";
            // 
            // tlpLine1Delimiter
            // 
            resources.ApplyResources(tlpLine1Delimiter, "tlpLine1Delimiter");
            tlpLine1Delimiter.Controls.Add(pnlLine1Delimiter5, 0, 4);
            tlpLine1Delimiter.Controls.Add(pnlLine1Delimiter4, 0, 3);
            tlpLine1Delimiter.Controls.Add(pnlLine1Delimiter3, 0, 2);
            tlpLine1Delimiter.Controls.Add(pnlLine1Delimiter2, 0, 1);
            tlpLine1Delimiter.Controls.Add(txbLine1Delim, 1, 0);
            tlpLine1Delimiter.Controls.Add(txbLine1EndCodeDelim, 1, 1);
            tlpLine1Delimiter.Controls.Add(txbLine1NrDelimSkip, 1, 2);
            tlpLine1Delimiter.Controls.Add(txbMaxLenLine1, 1, 4);
            tlpLine1Delimiter.Controls.Add(txbLine1NrPosSkip, 1, 3);
            tlpLine1Delimiter.Controls.Add(pnlLine1Delimiter1, 0, 0);
            tlpLine1Delimiter.GrowStyle = System.Windows.Forms.TableLayoutPanelGrowStyle.FixedSize;
            tlpLine1Delimiter.Name = "tlpLine1Delimiter";
            // 
            // pnlLine1Delimiter5
            // 
            resources.ApplyResources(pnlLine1Delimiter5, "pnlLine1Delimiter5");
            pnlLine1Delimiter5.Controls.Add(label24);
            pnlLine1Delimiter5.Name = "pnlLine1Delimiter5";
            // 
            // label24
            // 
            resources.ApplyResources(label24, "label24");
            label24.Name = "label24";
            // 
            // pnlLine1Delimiter4
            // 
            resources.ApplyResources(pnlLine1Delimiter4, "pnlLine1Delimiter4");
            pnlLine1Delimiter4.Controls.Add(label11);
            pnlLine1Delimiter4.Name = "pnlLine1Delimiter4";
            // 
            // label11
            // 
            resources.ApplyResources(label11, "label11");
            label11.Name = "label11";
            // 
            // pnlLine1Delimiter3
            // 
            resources.ApplyResources(pnlLine1Delimiter3, "pnlLine1Delimiter3");
            pnlLine1Delimiter3.Controls.Add(label12);
            pnlLine1Delimiter3.Name = "pnlLine1Delimiter3";
            // 
            // label12
            // 
            resources.ApplyResources(label12, "label12");
            label12.Name = "label12";
            // 
            // pnlLine1Delimiter2
            // 
            resources.ApplyResources(pnlLine1Delimiter2, "pnlLine1Delimiter2");
            pnlLine1Delimiter2.Controls.Add(label22);
            pnlLine1Delimiter2.Name = "pnlLine1Delimiter2";
            // 
            // label22
            // 
            resources.ApplyResources(label22, "label22");
            label22.Name = "label22";
            // 
            // txbLine1Delim
            // 
            resources.ApplyResources(txbLine1Delim, "txbLine1Delim");
            txbLine1Delim.Name = "txbLine1Delim";
            txbLine1Delim.Leave += txbLine1Delim_Leave;
            // 
            // txbLine1EndCodeDelim
            // 
            resources.ApplyResources(txbLine1EndCodeDelim, "txbLine1EndCodeDelim");
            txbLine1EndCodeDelim.Name = "txbLine1EndCodeDelim";
            txbLine1EndCodeDelim.Leave += txbLine1EndCodeDelim_Leave;
            // 
            // txbLine1NrDelimSkip
            // 
            resources.ApplyResources(txbLine1NrDelimSkip, "txbLine1NrDelimSkip");
            txbLine1NrDelimSkip.Name = "txbLine1NrDelimSkip";
            txbLine1NrDelimSkip.Leave += txbLine1NrDelimSkip_Leave;
            // 
            // txbMaxLenLine1
            // 
            resources.ApplyResources(txbMaxLenLine1, "txbMaxLenLine1");
            txbMaxLenLine1.Name = "txbMaxLenLine1";
            txbMaxLenLine1.Leave += txbMaxLenLine1_Leave;
            // 
            // txbLine1NrPosSkip
            // 
            resources.ApplyResources(txbLine1NrPosSkip, "txbLine1NrPosSkip");
            txbLine1NrPosSkip.Name = "txbLine1NrPosSkip";
            txbLine1NrPosSkip.Leave += txbLine1NrPosSkip_Leave;
            // 
            // pnlLine1Delimiter1
            // 
            resources.ApplyResources(pnlLine1Delimiter1, "pnlLine1Delimiter1");
            pnlLine1Delimiter1.Controls.Add(label10);
            pnlLine1Delimiter1.Name = "pnlLine1Delimiter1";
            // 
            // label10
            // 
            resources.ApplyResources(label10, "label10");
            label10.Name = "label10";
            // 
            // lblPwrPosinCode
            // 
            resources.ApplyResources(lblPwrPosinCode, "lblPwrPosinCode");
            lblPwrPosinCode.ForeColor = System.Drawing.SystemColors.ControlText;
            lblPwrPosinCode.Name = "lblPwrPosinCode";
            // 
            // txbSerialCodeName
            // 
            resources.ApplyResources(txbSerialCodeName, "txbSerialCodeName");
            txbSerialCodeName.Name = "txbSerialCodeName";
            toolTip1.SetToolTip(txbSerialCodeName, resources.GetString("txbSerialCodeName.ToolTip"));
            // 
            // lblCodeName
            // 
            resources.ApplyResources(lblCodeName, "lblCodeName");
            lblCodeName.Name = "lblCodeName";
            // 
            // lblSample
            // 
            resources.ApplyResources(lblSample, "lblSample");
            lblSample.Name = "lblSample";
            // 
            // dgvSampleCode
            // 
            dgvSampleCode.AllowUserToAddRows = false;
            dgvSampleCode.AllowUserToDeleteRows = false;
            dgvSampleCode.AllowUserToResizeColumns = false;
            dgvSampleCode.AllowUserToResizeRows = false;
            dgvSampleCode.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            tlpCodeDefinition.SetColumnSpan(dgvSampleCode, 4);
            dgvSampleCode.ContextMenuStrip = cxtmnuSampleCode;
            resources.ApplyResources(dgvSampleCode, "dgvSampleCode");
            dgvSampleCode.Name = "dgvSampleCode";
            dgvSampleCode.RowHeadersVisible = false;
            dgvSampleCode.RowHeadersWidthSizeMode = System.Windows.Forms.DataGridViewRowHeadersWidthSizeMode.DisableResizing;
            dgvSampleCode.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.CellSelect;
            dgvSampleCode.ShowCellToolTips = false;
            dgvSampleCode.ShowRowErrors = false;
            toolTip1.SetToolTip(dgvSampleCode, resources.GetString("dgvSampleCode.ToolTip"));
            dgvSampleCode.KeyUp += dgvSampleCode_KeyUp;
            dgvSampleCode.Leave += dgvSampleCode_Leave;
            dgvSampleCode.MouseDown += dgvSampleCode_MouseDown;
            // 
            // cxtmnuSampleCode
            // 
            cxtmnuSampleCode.Items.AddRange(new System.Windows.Forms.ToolStripItem[] { toolStripMenuItemDONTCARE, toolStripMenuItemID });
            cxtmnuSampleCode.Name = "contextMenuStrip1";
            resources.ApplyResources(cxtmnuSampleCode, "cxtmnuSampleCode");
            cxtmnuSampleCode.ItemClicked += cxtmnuSampleCode_ItemClicked;
            // 
            // toolStripMenuItemDONTCARE
            // 
            toolStripMenuItemDONTCARE.CheckOnClick = true;
            toolStripMenuItemDONTCARE.Name = "toolStripMenuItemDONTCARE";
            resources.ApplyResources(toolStripMenuItemDONTCARE, "toolStripMenuItemDONTCARE");
            toolStripMenuItemDONTCARE.Tag = "1";
            // 
            // toolStripMenuItemID
            // 
            toolStripMenuItemID.Name = "toolStripMenuItemID";
            resources.ApplyResources(toolStripMenuItemID, "toolStripMenuItemID");
            toolStripMenuItemID.Tag = "2";
            // 
            // tlpMainContentPanel
            // 
            resources.ApplyResources(tlpMainContentPanel, "tlpMainContentPanel");
            tlpMainContentPanel.Controls.Add(tabControl1, 0, 1);
            tlpMainContentPanel.Controls.Add(grbCodeDefinition, 0, 0);
            tlpMainContentPanel.Name = "tlpMainContentPanel";
            // 
            // grbCodeDefinition
            // 
            resources.ApplyResources(grbCodeDefinition, "grbCodeDefinition");
            grbCodeDefinition.Controls.Add(tlpCodeDefinition);
            grbCodeDefinition.Name = "grbCodeDefinition";
            grbCodeDefinition.TabStop = false;
            // 
            // tlpCodeDefinition
            // 
            resources.ApplyResources(tlpCodeDefinition, "tlpCodeDefinition");
            tlpCodeDefinition.Controls.Add(pnlUnknown, 2, 0);
            tlpCodeDefinition.Controls.Add(pnlFixID, 2, 1);
            tlpCodeDefinition.Controls.Add(txbSampleCode, 1, 1);
            tlpCodeDefinition.Controls.Add(dgvSampleCode, 0, 2);
            tlpCodeDefinition.Controls.Add(txbSerialCodeName, 1, 0);
            tlpCodeDefinition.Controls.Add(pnlCodeName, 0, 0);
            tlpCodeDefinition.Controls.Add(pnlSampleCode, 0, 1);
            tlpCodeDefinition.Controls.Add(pnlVariableOrDontCare, 3, 0);
            tlpCodeDefinition.Controls.Add(pnlIdentifier, 3, 1);
            tlpCodeDefinition.Name = "tlpCodeDefinition";
            // 
            // pnlUnknown
            // 
            pnlUnknown.BackColor = System.Drawing.Color.White;
            pnlUnknown.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            resources.ApplyResources(pnlUnknown, "pnlUnknown");
            pnlUnknown.Name = "pnlUnknown";
            pnlUnknown.MouseClick += pnlUnknown_MouseClick;
            // 
            // pnlFixID
            // 
            pnlFixID.BackColor = System.Drawing.Color.LightGray;
            pnlFixID.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            resources.ApplyResources(pnlFixID, "pnlFixID");
            pnlFixID.Name = "pnlFixID";
            pnlFixID.MouseClick += pnlFixID_MouseClick;
            // 
            // pnlCodeName
            // 
            resources.ApplyResources(pnlCodeName, "pnlCodeName");
            pnlCodeName.Controls.Add(lblCodeName);
            pnlCodeName.Name = "pnlCodeName";
            // 
            // pnlSampleCode
            // 
            resources.ApplyResources(pnlSampleCode, "pnlSampleCode");
            pnlSampleCode.Controls.Add(lblSample);
            pnlSampleCode.Name = "pnlSampleCode";
            // 
            // pnlVariableOrDontCare
            // 
            resources.ApplyResources(pnlVariableOrDontCare, "pnlVariableOrDontCare");
            pnlVariableOrDontCare.Controls.Add(lblVAR);
            pnlVariableOrDontCare.Name = "pnlVariableOrDontCare";
            // 
            // lblVAR
            // 
            resources.ApplyResources(lblVAR, "lblVAR");
            lblVAR.Name = "lblVAR";
            // 
            // pnlIdentifier
            // 
            resources.ApplyResources(pnlIdentifier, "pnlIdentifier");
            pnlIdentifier.Controls.Add(lblFIXID);
            pnlIdentifier.Name = "pnlIdentifier";
            // 
            // lblFIXID
            // 
            resources.ApplyResources(lblFIXID, "lblFIXID");
            lblFIXID.Name = "lblFIXID";
            // 
            // pnlOKCancel
            // 
            pnlOKCancel.CancelVisible = true;
            resources.ApplyResources(pnlOKCancel, "pnlOKCancel");
            pnlOKCancel.Name = "pnlOKCancel";
            pnlOKCancel.OKButtonText = "OK";
            // 
            // dataGridViewTextBoxColumn3
            // 
            dataGridViewCellStyle12.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            dataGridViewTextBoxColumn3.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
            dataGridViewTextBoxColumn3.DefaultCellStyle = dataGridViewCellStyle12;
            dataGridViewTextBoxColumn3.FillWeight = 80.67834F;
            resources.ApplyResources(dataGridViewTextBoxColumn3, "dataGridViewTextBoxColumn3");
            dataGridViewTextBoxColumn3.Name = "dataGridViewTextBoxColumn3";
            dataGridViewTextBoxColumn3.ReadOnly = true;
            dataGridViewTextBoxColumn3.Resizable = System.Windows.Forms.DataGridViewTriState.False;
            dataGridViewTextBoxColumn3.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            // 
            // dataGridViewTextBoxColumn4
            // 
            dataGridViewCellStyle20.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            dataGridViewTextBoxColumn4.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
            dataGridViewTextBoxColumn4.DefaultCellStyle = dataGridViewCellStyle20;
            dataGridViewTextBoxColumn4.FillWeight = 117.9921F;
            resources.ApplyResources(dataGridViewTextBoxColumn4, "dataGridViewTextBoxColumn4");
            dataGridViewTextBoxColumn4.Name = "dataGridViewTextBoxColumn4";
            dataGridViewTextBoxColumn4.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            // 
            // FrmRcvCodeDetails
            // 
            resources.ApplyResources(this, "$this");
            AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            Controls.Add(tlpMainContentPanel);
            Controls.Add(pnlOKCancel);
            MinimizeBox = false;
            Name = "FrmRcvCodeDetails";
            ShowIcon = false;
            ShowInTaskbar = false;
            FormClosing += FrmRcvCodeDetails_FormClosing;
            tbpLine2.ResumeLayout(false);
            tlpLine2.ResumeLayout(false);
            tlpLine2.PerformLayout();
            grbLine2StraightForward.ResumeLayout(false);
            grbLine2StraightForward.PerformLayout();
            tlpLine2Characters.ResumeLayout(false);
            tlpLine2Characters.PerformLayout();
            pnlLine2Characters.ResumeLayout(false);
            pnlLine2Characters.PerformLayout();
            grbLine2Protocol.ResumeLayout(false);
            grbLine2Protocol.PerformLayout();
            tlpLine2Protocol.ResumeLayout(false);
            tlpLine2Protocol.PerformLayout();
            pnlLine2Protocol.ResumeLayout(false);
            pnlLine2Protocol.PerformLayout();
            grbLine2Delim.ResumeLayout(false);
            grbLine2Delim.PerformLayout();
            tlpLine2Delimiter.ResumeLayout(false);
            tlpLine2Delimiter.PerformLayout();
            pnlLine2Delimiter5.ResumeLayout(false);
            pnlLine2Delimiter5.PerformLayout();
            pnlLine2Delimiter1.ResumeLayout(false);
            pnlLine2Delimiter1.PerformLayout();
            pnlLine2Delimiter2.ResumeLayout(false);
            pnlLine2Delimiter2.PerformLayout();
            pnlLine2Delimiter3.ResumeLayout(false);
            pnlLine2Delimiter3.PerformLayout();
            pnlLine2Delimiter4.ResumeLayout(false);
            pnlLine2Delimiter4.PerformLayout();
            grbLine2Pos.ResumeLayout(false);
            grbLine2Pos.PerformLayout();
            tlpLine2Position.ResumeLayout(false);
            tlpLine2Position.PerformLayout();
            pnlLine2Position.ResumeLayout(false);
            pnlLine2Position.PerformLayout();
            tbpSrc.ResumeLayout(false);
            tbpSrc.PerformLayout();
            tlpSource.ResumeLayout(false);
            tlpSource.PerformLayout();
            grbSrcDelim.ResumeLayout(false);
            grbSrcDelim.PerformLayout();
            tlpSourceDelimiter.ResumeLayout(false);
            tlpSourceDelimiter.PerformLayout();
            pnlSourceDelimiter1.ResumeLayout(false);
            pnlSourceDelimiter1.PerformLayout();
            pnlSourceDelimiter2.ResumeLayout(false);
            pnlSourceDelimiter2.PerformLayout();
            pnlSourceDelimiter3.ResumeLayout(false);
            pnlSourceDelimiter3.PerformLayout();
            pnlSourceDelimiter4.ResumeLayout(false);
            pnlSourceDelimiter4.PerformLayout();
            pnlSourceDelimiter5.ResumeLayout(false);
            pnlSourceDelimiter5.PerformLayout();
            grbSrcPos.ResumeLayout(false);
            grbSrcPos.PerformLayout();
            tlpSourcePosition.ResumeLayout(false);
            tlpSourcePosition.PerformLayout();
            pnlSourcePosition.ResumeLayout(false);
            pnlSourcePosition.PerformLayout();
            grbSrcValues.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)dgvSrcSignatures).EndInit();
            grbSourceProtocol.ResumeLayout(false);
            grbSourceProtocol.PerformLayout();
            tlpProtocolSource.ResumeLayout(false);
            tlpProtocolSource.PerformLayout();
            pnlProtocolSource.ResumeLayout(false);
            pnlProtocolSource.PerformLayout();
            grbSrcSinglePos.ResumeLayout(false);
            grbSrcSinglePos.PerformLayout();
            tlpSrcSinglePos.ResumeLayout(false);
            tlpSrcSinglePos.PerformLayout();
            panel4.ResumeLayout(false);
            panel4.PerformLayout();
            tbpZone.ResumeLayout(false);
            tlpZone.ResumeLayout(false);
            tlpZone.PerformLayout();
            grbZoneProtocol.ResumeLayout(false);
            grbZoneProtocol.PerformLayout();
            tlpZoneProtocol.ResumeLayout(false);
            tlpZoneProtocol.PerformLayout();
            pnlZoneProtocol.ResumeLayout(false);
            pnlZoneProtocol.PerformLayout();
            grbZoneDelim.ResumeLayout(false);
            grbZoneDelim.PerformLayout();
            tlpZoneDelimiter.ResumeLayout(false);
            tlpZoneDelimiter.PerformLayout();
            pnlZoneDelimiter1.ResumeLayout(false);
            pnlZoneDelimiter1.PerformLayout();
            pnlZoneDelimiter2.ResumeLayout(false);
            pnlZoneDelimiter2.PerformLayout();
            pnlZoneDelimiter3.ResumeLayout(false);
            pnlZoneDelimiter3.PerformLayout();
            pnlZoneDelimiter4.ResumeLayout(false);
            pnlZoneDelimiter4.PerformLayout();
            pnlZoneDelimiter5.ResumeLayout(false);
            pnlZoneDelimiter5.PerformLayout();
            grbZoneValues.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)dgvZoneSignatures).EndInit();
            grbZonePos.ResumeLayout(false);
            grbZonePos.PerformLayout();
            tlpZonePositionInfo.ResumeLayout(false);
            tlpZonePositionInfo.PerformLayout();
            pnlZonePositionInfo1.ResumeLayout(false);
            pnlZonePositionInfo1.PerformLayout();
            grbZoneSinglePos.ResumeLayout(false);
            grbZoneSinglePos.PerformLayout();
            tableLayoutPanel1.ResumeLayout(false);
            tableLayoutPanel1.PerformLayout();
            panel3.ResumeLayout(false);
            panel3.PerformLayout();
            tabControl1.ResumeLayout(false);
            tbpPwr.ResumeLayout(false);
            tbpPwr.PerformLayout();
            tlpPower.ResumeLayout(false);
            tlpPower.PerformLayout();
            grbPwrFix.ResumeLayout(false);
            grbPwrFix.PerformLayout();
            tlpPowerValue.ResumeLayout(false);
            tlpPowerValue.PerformLayout();
            pnlPowerValue.ResumeLayout(false);
            pnlPowerValue.PerformLayout();
            grbPwrPos.ResumeLayout(false);
            grbPwrPos.PerformLayout();
            tlpPowerPosition.ResumeLayout(false);
            tlpPowerPosition.PerformLayout();
            pnlPowerPosition.ResumeLayout(false);
            pnlPowerPosition.PerformLayout();
            grbPwrDelim.ResumeLayout(false);
            grbPwrDelim.PerformLayout();
            tlpPowerDelimiter.ResumeLayout(false);
            tlpPowerDelimiter.PerformLayout();
            pnlPowerDelimiter5.ResumeLayout(false);
            pnlPowerDelimiter5.PerformLayout();
            pnlPowerDelimiter4.ResumeLayout(false);
            pnlPowerDelimiter4.PerformLayout();
            pnlPowerDelimiter3.ResumeLayout(false);
            pnlPowerDelimiter3.PerformLayout();
            pnlPowerDelimiter2.ResumeLayout(false);
            pnlPowerDelimiter2.PerformLayout();
            pnlPowerDelimiter1.ResumeLayout(false);
            pnlPowerDelimiter1.PerformLayout();
            grbProtocolPower.ResumeLayout(false);
            grbProtocolPower.PerformLayout();
            tlpProtocolPower.ResumeLayout(false);
            tlpProtocolPower.PerformLayout();
            pnlProtocolPower.ResumeLayout(false);
            pnlProtocolPower.PerformLayout();
            grbPowerConfig.ResumeLayout(false);
            grbPowerConfig.PerformLayout();
            tlpPowerValues.ResumeLayout(false);
            tlpPowerValues.PerformLayout();
            pnlPowerValues1.ResumeLayout(false);
            pnlPowerValues1.PerformLayout();
            pnlPowerValues2.ResumeLayout(false);
            pnlPowerValues2.PerformLayout();
            tbpVol.ResumeLayout(false);
            tlpVolume.ResumeLayout(false);
            tlpVolume.PerformLayout();
            grbVolPosinCode.ResumeLayout(false);
            grbVolPosinCode.PerformLayout();
            tlpVolumePosition.ResumeLayout(false);
            tlpVolumePosition.PerformLayout();
            pnlVolumePosition.ResumeLayout(false);
            pnlVolumePosition.PerformLayout();
            grbVolFix.ResumeLayout(false);
            grbVolFix.PerformLayout();
            tlpVolumeLevel.ResumeLayout(false);
            tlpVolumeLevel.PerformLayout();
            pnlVolumeLevel.ResumeLayout(false);
            pnlVolumeLevel.PerformLayout();
            grbProtocolVolume.ResumeLayout(false);
            grbProtocolVolume.PerformLayout();
            tlpVolumeProtocol.ResumeLayout(false);
            tlpVolumeProtocol.PerformLayout();
            panel1.ResumeLayout(false);
            panel1.PerformLayout();
            grbVolDelim.ResumeLayout(false);
            grbVolDelim.PerformLayout();
            tlpVolumeDelimiter.ResumeLayout(false);
            tlpVolumeDelimiter.PerformLayout();
            pnlVolumeDelimiter5.ResumeLayout(false);
            pnlVolumeDelimiter5.PerformLayout();
            pnlVolumeDelimiter4.ResumeLayout(false);
            pnlVolumeDelimiter4.PerformLayout();
            pnlVolumeDelimiter3.ResumeLayout(false);
            pnlVolumeDelimiter3.PerformLayout();
            pnlVolumeDelimiter2.ResumeLayout(false);
            pnlVolumeDelimiter2.PerformLayout();
            pnlVolumeDelimiter1.ResumeLayout(false);
            pnlVolumeDelimiter1.PerformLayout();
            grbVolumeConfig.ResumeLayout(false);
            grbVolumeConfig.PerformLayout();
            tlpVolumeRange.ResumeLayout(false);
            tlpVolumeRange.PerformLayout();
            pnlVolumeMaximum.ResumeLayout(false);
            pnlVolumeMaximum.PerformLayout();
            pnlVolumeMinimum.ResumeLayout(false);
            pnlVolumeMinimum.PerformLayout();
            tbpLine1.ResumeLayout(false);
            tlpLine1.ResumeLayout(false);
            tlpLine1.PerformLayout();
            grbLine1StraightForward.ResumeLayout(false);
            grbLine1StraightForward.PerformLayout();
            tlpLine1Characters.ResumeLayout(false);
            tlpLine1Characters.PerformLayout();
            pnlLine1Characters.ResumeLayout(false);
            pnlLine1Characters.PerformLayout();
            grbLine1Protocol.ResumeLayout(false);
            grbLine1Protocol.PerformLayout();
            tlpLine1Protocol.ResumeLayout(false);
            tlpLine1Protocol.PerformLayout();
            panel2.ResumeLayout(false);
            panel2.PerformLayout();
            grbLine1Pos.ResumeLayout(false);
            grbLine1Pos.PerformLayout();
            tlpLine1Position.ResumeLayout(false);
            tlpLine1Position.PerformLayout();
            pnlLine1Position.ResumeLayout(false);
            pnlLine1Position.PerformLayout();
            grbLine1Delim.ResumeLayout(false);
            grbLine1Delim.PerformLayout();
            tlpLine1Delimiter.ResumeLayout(false);
            tlpLine1Delimiter.PerformLayout();
            pnlLine1Delimiter5.ResumeLayout(false);
            pnlLine1Delimiter5.PerformLayout();
            pnlLine1Delimiter4.ResumeLayout(false);
            pnlLine1Delimiter4.PerformLayout();
            pnlLine1Delimiter3.ResumeLayout(false);
            pnlLine1Delimiter3.PerformLayout();
            pnlLine1Delimiter2.ResumeLayout(false);
            pnlLine1Delimiter2.PerformLayout();
            pnlLine1Delimiter1.ResumeLayout(false);
            pnlLine1Delimiter1.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)dgvSampleCode).EndInit();
            cxtmnuSampleCode.ResumeLayout(false);
            tlpMainContentPanel.ResumeLayout(false);
            tlpMainContentPanel.PerformLayout();
            grbCodeDefinition.ResumeLayout(false);
            grbCodeDefinition.PerformLayout();
            tlpCodeDefinition.ResumeLayout(false);
            tlpCodeDefinition.PerformLayout();
            pnlCodeName.ResumeLayout(false);
            pnlCodeName.PerformLayout();
            pnlSampleCode.ResumeLayout(false);
            pnlSampleCode.PerformLayout();
            pnlVariableOrDontCare.ResumeLayout(false);
            pnlVariableOrDontCare.PerformLayout();
            pnlIdentifier.ResumeLayout(false);
            pnlIdentifier.PerformLayout();
            ResumeLayout(false);
            PerformLayout();
        }
    }
}
