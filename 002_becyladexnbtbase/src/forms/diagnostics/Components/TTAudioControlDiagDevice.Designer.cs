namespace be.cyladex.nbtbase.forms.diagnostics.Components
{
    partial class TTAudioControlDiagDevice
    {
        #region Component Designer generated code

        private void InitializeComponent()
        {
            this.grbMain = new System.Windows.Forms.GroupBox();
            this.tableLayoutPanel1 = new System.Windows.Forms.TableLayoutPanel();
            this.grbPower = new System.Windows.Forms.GroupBox();
            this.tableLayoutPanel7 = new System.Windows.Forms.TableLayoutPanel();
            this.btnNext = new System.Windows.Forms.Button();
            this.btnMute = new System.Windows.Forms.Button();
            this.btnUnmute = new System.Windows.Forms.Button();
            this.btnPrevious = new System.Windows.Forms.Button();
            this.grbPreset = new System.Windows.Forms.GroupBox();
            this.tableLayoutPanel5 = new System.Windows.Forms.TableLayoutPanel();
            this.btnVolumeDown = new System.Windows.Forms.Button();
            this.btnPowerOn = new System.Windows.Forms.Button();
            this.btnVolumeUp = new System.Windows.Forms.Button();
            this.btnPowerOff = new System.Windows.Forms.Button();
            this.tableLayoutPanel2 = new System.Windows.Forms.TableLayoutPanel();
            this.lblNowPlaying = new System.Windows.Forms.Label();
            this.lblVolume = new System.Windows.Forms.Label();
            this.tableLayoutPanel3 = new System.Windows.Forms.TableLayoutPanel();
            this.btnSource4 = new System.Windows.Forms.Button();
            this.btnSource3 = new System.Windows.Forms.Button();
            this.btnSource2 = new System.Windows.Forms.Button();
            this.btnSource1 = new System.Windows.Forms.Button();
            this.btnSource5 = new System.Windows.Forms.Button();
            this.btnSource6 = new System.Windows.Forms.Button();
            this.btnSource7 = new System.Windows.Forms.Button();
            this.btnSource8 = new System.Windows.Forms.Button();
            this.panel1 = new System.Windows.Forms.Panel();
            this.tableLayoutPanel4 = new System.Windows.Forms.TableLayoutPanel();
            this.btnPreset8 = new System.Windows.Forms.Button();
            this.btnPreset7 = new System.Windows.Forms.Button();
            this.btnPreset6 = new System.Windows.Forms.Button();
            this.btnPreset5 = new System.Windows.Forms.Button();
            this.btnPreset4 = new System.Windows.Forms.Button();
            this.btnPreset3 = new System.Windows.Forms.Button();
            this.btnPreset2 = new System.Windows.Forms.Button();
            this.btnPreset1 = new System.Windows.Forms.Button();
            this.btnPreset9 = new System.Windows.Forms.Button();
            this.btnPreset10 = new System.Windows.Forms.Button();
            this.panel2 = new System.Windows.Forms.Panel();
            this.btnLinkTo = new System.Windows.Forms.Button();
            this.grbMain.SuspendLayout();
            this.tableLayoutPanel1.SuspendLayout();
            this.grbPower.SuspendLayout();
            this.tableLayoutPanel7.SuspendLayout();
            this.grbPreset.SuspendLayout();
            this.tableLayoutPanel5.SuspendLayout();
            this.tableLayoutPanel2.SuspendLayout();
            this.tableLayoutPanel3.SuspendLayout();
            this.panel1.SuspendLayout();
            this.tableLayoutPanel4.SuspendLayout();
            this.panel2.SuspendLayout();
            this.SuspendLayout();
            // 
            // grbMain
            // 
            this.grbMain.Controls.Add(this.tableLayoutPanel1);
            this.grbMain.Dock = System.Windows.Forms.DockStyle.Fill;
            this.grbMain.Location = new System.Drawing.Point(0, 0);
            this.grbMain.Margin = new System.Windows.Forms.Padding(4, 12, 4, 4);
            this.grbMain.Name = "grbMain";
            this.grbMain.Padding = new System.Windows.Forms.Padding(4);
            this.grbMain.Size = new System.Drawing.Size(455, 276);
            this.grbMain.TabIndex = 17;
            this.grbMain.TabStop = false;
            this.grbMain.Text = "Zone";
            // 
            // tableLayoutPanel1
            // 
            this.tableLayoutPanel1.ColumnCount = 2;
            this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 352F));
            this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tableLayoutPanel1.Controls.Add(this.grbPower, 0, 3);
            this.tableLayoutPanel1.Controls.Add(this.grbPreset, 0, 2);
            this.tableLayoutPanel1.Controls.Add(this.tableLayoutPanel2, 0, 0);
            this.tableLayoutPanel1.Controls.Add(this.tableLayoutPanel3, 0, 1);
            this.tableLayoutPanel1.Controls.Add(this.panel1, 1, 0);
            this.tableLayoutPanel1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tableLayoutPanel1.Location = new System.Drawing.Point(4, 17);
            this.tableLayoutPanel1.Name = "tableLayoutPanel1";
            this.tableLayoutPanel1.RowCount = 4;
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 53F));
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 66F));
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 64F));
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 24F));
            this.tableLayoutPanel1.Size = new System.Drawing.Size(447, 255);
            this.tableLayoutPanel1.TabIndex = 0;
            // 
            // grbPower
            // 
            this.grbPower.Controls.Add(this.tableLayoutPanel7);
            this.grbPower.Dock = System.Windows.Forms.DockStyle.Fill;
            this.grbPower.Location = new System.Drawing.Point(4, 187);
            this.grbPower.Margin = new System.Windows.Forms.Padding(4);
            this.grbPower.Name = "grbPower";
            this.grbPower.Padding = new System.Windows.Forms.Padding(4);
            this.grbPower.Size = new System.Drawing.Size(344, 64);
            this.grbPower.TabIndex = 35;
            this.grbPower.TabStop = false;
            // 
            // tableLayoutPanel7
            // 
            this.tableLayoutPanel7.ColumnCount = 6;
            this.tableLayoutPanel7.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 60F));
            this.tableLayoutPanel7.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 36F));
            this.tableLayoutPanel7.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 65F));
            this.tableLayoutPanel7.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 65F));
            this.tableLayoutPanel7.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 52F));
            this.tableLayoutPanel7.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 55F));
            this.tableLayoutPanel7.Controls.Add(this.btnNext, 5, 0);
            this.tableLayoutPanel7.Controls.Add(this.btnMute, 2, 0);
            this.tableLayoutPanel7.Controls.Add(this.btnUnmute, 3, 0);
            this.tableLayoutPanel7.Controls.Add(this.btnPrevious, 0, 0);
            this.tableLayoutPanel7.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tableLayoutPanel7.Location = new System.Drawing.Point(4, 17);
            this.tableLayoutPanel7.Name = "tableLayoutPanel7";
            this.tableLayoutPanel7.RowCount = 1;
            this.tableLayoutPanel7.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tableLayoutPanel7.Size = new System.Drawing.Size(336, 43);
            this.tableLayoutPanel7.TabIndex = 0;
            // 
            // btnNext
            // 
            this.btnNext.Location = new System.Drawing.Point(281, 3);
            this.btnNext.Name = "btnNext";
            this.btnNext.Size = new System.Drawing.Size(48, 23);
            this.btnNext.TabIndex = 1;
            this.btnNext.Text = "Next";
            this.btnNext.UseVisualStyleBackColor = true;
            this.btnNext.Click += new System.EventHandler(this.btnNext_Click);
            // 
            // btnMute
            // 
            this.btnMute.Location = new System.Drawing.Point(99, 3);
            this.btnMute.Name = "btnMute";
            this.btnMute.Size = new System.Drawing.Size(59, 23);
            this.btnMute.TabIndex = 2;
            this.btnMute.Text = "Mute";
            this.btnMute.UseVisualStyleBackColor = true;
            this.btnMute.Click += new System.EventHandler(this.btnMute_Click);
            // 
            // btnUnmute
            // 
            this.btnUnmute.Location = new System.Drawing.Point(164, 3);
            this.btnUnmute.Name = "btnUnmute";
            this.btnUnmute.Size = new System.Drawing.Size(59, 23);
            this.btnUnmute.TabIndex = 3;
            this.btnUnmute.Text = "Unmute";
            this.btnUnmute.UseVisualStyleBackColor = true;
            this.btnUnmute.Click += new System.EventHandler(this.btnUnmute_Click);
            // 
            // btnPrevious
            // 
            this.btnPrevious.Location = new System.Drawing.Point(3, 3);
            this.btnPrevious.Name = "btnPrevious";
            this.btnPrevious.Size = new System.Drawing.Size(48, 23);
            this.btnPrevious.TabIndex = 0;
            this.btnPrevious.Text = "Previous";
            this.btnPrevious.UseVisualStyleBackColor = true;
            this.btnPrevious.Click += new System.EventHandler(this.btnPrevious_Click);
            // 
            // grbPreset
            // 
            this.grbPreset.Controls.Add(this.tableLayoutPanel5);
            this.grbPreset.Dock = System.Windows.Forms.DockStyle.Fill;
            this.grbPreset.Location = new System.Drawing.Point(4, 123);
            this.grbPreset.Margin = new System.Windows.Forms.Padding(4);
            this.grbPreset.Name = "grbPreset";
            this.grbPreset.Padding = new System.Windows.Forms.Padding(4);
            this.grbPreset.Size = new System.Drawing.Size(344, 56);
            this.grbPreset.TabIndex = 32;
            this.grbPreset.TabStop = false;
            // 
            // tableLayoutPanel5
            // 
            this.tableLayoutPanel5.ColumnCount = 6;
            this.tableLayoutPanel5.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 79F));
            this.tableLayoutPanel5.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 15F));
            this.tableLayoutPanel5.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 71F));
            this.tableLayoutPanel5.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 86F));
            this.tableLayoutPanel5.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 33F));
            this.tableLayoutPanel5.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 9F));
            this.tableLayoutPanel5.Controls.Add(this.btnVolumeDown, 0, 0);
            this.tableLayoutPanel5.Controls.Add(this.btnPowerOn, 2, 0);
            this.tableLayoutPanel5.Controls.Add(this.btnVolumeUp, 5, 0);
            this.tableLayoutPanel5.Controls.Add(this.btnPowerOff, 3, 0);
            this.tableLayoutPanel5.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tableLayoutPanel5.Location = new System.Drawing.Point(4, 17);
            this.tableLayoutPanel5.Name = "tableLayoutPanel5";
            this.tableLayoutPanel5.RowCount = 1;
            this.tableLayoutPanel5.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tableLayoutPanel5.Size = new System.Drawing.Size(336, 35);
            this.tableLayoutPanel5.TabIndex = 0;
            // 
            // btnVolumeDown
            // 
            this.btnVolumeDown.Font = new System.Drawing.Font("Modern No. 20", 14.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnVolumeDown.Location = new System.Drawing.Point(3, 3);
            this.btnVolumeDown.Name = "btnVolumeDown";
            this.btnVolumeDown.Size = new System.Drawing.Size(41, 29);
            this.btnVolumeDown.TabIndex = 0;
            this.btnVolumeDown.Text = "-";
            this.btnVolumeDown.UseVisualStyleBackColor = true;
            this.btnVolumeDown.Click += new System.EventHandler(this.btnVolumeDown_Click);
            // 
            // btnPowerOn
            // 
            this.btnPowerOn.Location = new System.Drawing.Point(98, 4);
            this.btnPowerOn.Margin = new System.Windows.Forms.Padding(4);
            this.btnPowerOn.Name = "btnPowerOn";
            this.btnPowerOn.Size = new System.Drawing.Size(50, 27);
            this.btnPowerOn.TabIndex = 2;
            this.btnPowerOn.Text = "On";
            this.btnPowerOn.UseVisualStyleBackColor = true;
            this.btnPowerOn.Click += new System.EventHandler(this.btnPowerOn_Click);
            // 
            // btnVolumeUp
            // 
            this.btnVolumeUp.Font = new System.Drawing.Font("Microsoft Sans Serif", 11.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnVolumeUp.Location = new System.Drawing.Point(287, 3);
            this.btnVolumeUp.Name = "btnVolumeUp";
            this.btnVolumeUp.Size = new System.Drawing.Size(41, 28);
            this.btnVolumeUp.TabIndex = 3;
            this.btnVolumeUp.Text = "+";
            this.btnVolumeUp.UseVisualStyleBackColor = true;
            this.btnVolumeUp.Click += new System.EventHandler(this.btnVolumeUp_Click);
            // 
            // btnPowerOff
            // 
            this.btnPowerOff.Location = new System.Drawing.Point(169, 4);
            this.btnPowerOff.Margin = new System.Windows.Forms.Padding(4);
            this.btnPowerOff.Name = "btnPowerOff";
            this.btnPowerOff.Size = new System.Drawing.Size(56, 27);
            this.btnPowerOff.TabIndex = 1;
            this.btnPowerOff.Text = "Off";
            this.btnPowerOff.UseVisualStyleBackColor = true;
            this.btnPowerOff.Click += new System.EventHandler(this.btnPowerOff_Click);
            // 
            // tableLayoutPanel2
            // 
            this.tableLayoutPanel2.ColumnCount = 2;
            this.tableLayoutPanel2.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 291F));
            this.tableLayoutPanel2.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 14F));
            this.tableLayoutPanel2.Controls.Add(this.lblNowPlaying, 0, 0);
            this.tableLayoutPanel2.Controls.Add(this.lblVolume, 1, 0);
            this.tableLayoutPanel2.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tableLayoutPanel2.Location = new System.Drawing.Point(3, 3);
            this.tableLayoutPanel2.Name = "tableLayoutPanel2";
            this.tableLayoutPanel2.RowCount = 1;
            this.tableLayoutPanel2.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tableLayoutPanel2.Size = new System.Drawing.Size(346, 47);
            this.tableLayoutPanel2.TabIndex = 36;
            // 
            // lblNowPlaying
            // 
            this.lblNowPlaying.AutoSize = true;
            this.lblNowPlaying.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lblNowPlaying.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblNowPlaying.Location = new System.Drawing.Point(3, 0);
            this.lblNowPlaying.Name = "lblNowPlaying";
            this.lblNowPlaying.Size = new System.Drawing.Size(285, 47);
            this.lblNowPlaying.TabIndex = 1;
            this.lblNowPlaying.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // lblVolume
            // 
            this.lblVolume.AutoSize = true;
            this.lblVolume.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lblVolume.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblVolume.ForeColor = System.Drawing.SystemColors.ControlText;
            this.lblVolume.Location = new System.Drawing.Point(294, 0);
            this.lblVolume.Name = "lblVolume";
            this.lblVolume.Size = new System.Drawing.Size(49, 47);
            this.lblVolume.TabIndex = 2;
            this.lblVolume.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // tableLayoutPanel3
            // 
            this.tableLayoutPanel3.ColumnCount = 4;
            this.tableLayoutPanel3.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 85F));
            this.tableLayoutPanel3.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 85F));
            this.tableLayoutPanel3.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 85F));
            this.tableLayoutPanel3.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 85F));
            this.tableLayoutPanel3.Controls.Add(this.btnSource4, 3, 0);
            this.tableLayoutPanel3.Controls.Add(this.btnSource3, 2, 0);
            this.tableLayoutPanel3.Controls.Add(this.btnSource2, 1, 0);
            this.tableLayoutPanel3.Controls.Add(this.btnSource1, 0, 0);
            this.tableLayoutPanel3.Controls.Add(this.btnSource5, 0, 1);
            this.tableLayoutPanel3.Controls.Add(this.btnSource6, 1, 1);
            this.tableLayoutPanel3.Controls.Add(this.btnSource7, 2, 1);
            this.tableLayoutPanel3.Controls.Add(this.btnSource8, 3, 1);
            this.tableLayoutPanel3.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tableLayoutPanel3.Location = new System.Drawing.Point(3, 56);
            this.tableLayoutPanel3.Name = "tableLayoutPanel3";
            this.tableLayoutPanel3.RowCount = 2;
            this.tableLayoutPanel3.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 50F));
            this.tableLayoutPanel3.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 50F));
            this.tableLayoutPanel3.Size = new System.Drawing.Size(346, 60);
            this.tableLayoutPanel3.TabIndex = 37;
            // 
            // btnSource4
            // 
            this.btnSource4.Location = new System.Drawing.Point(258, 3);
            this.btnSource4.Name = "btnSource4";
            this.btnSource4.Size = new System.Drawing.Size(85, 23);
            this.btnSource4.TabIndex = 3;
            this.btnSource4.Text = "source 4";
            this.btnSource4.UseVisualStyleBackColor = true;
            this.btnSource4.Click += new System.EventHandler(this.btnSource4_Click);
            // 
            // btnSource3
            // 
            this.btnSource3.Location = new System.Drawing.Point(173, 3);
            this.btnSource3.Name = "btnSource3";
            this.btnSource3.Size = new System.Drawing.Size(79, 23);
            this.btnSource3.TabIndex = 2;
            this.btnSource3.Text = "source 3";
            this.btnSource3.UseVisualStyleBackColor = true;
            this.btnSource3.Click += new System.EventHandler(this.btnSource3_Click);
            // 
            // btnSource2
            // 
            this.btnSource2.Location = new System.Drawing.Point(88, 3);
            this.btnSource2.Name = "btnSource2";
            this.btnSource2.Size = new System.Drawing.Size(79, 23);
            this.btnSource2.TabIndex = 1;
            this.btnSource2.Text = "source 2";
            this.btnSource2.UseVisualStyleBackColor = true;
            this.btnSource2.Click += new System.EventHandler(this.btnSource2_Click);
            // 
            // btnSource1
            // 
            this.btnSource1.Location = new System.Drawing.Point(3, 3);
            this.btnSource1.Name = "btnSource1";
            this.btnSource1.Size = new System.Drawing.Size(79, 23);
            this.btnSource1.TabIndex = 0;
            this.btnSource1.Text = "source 1";
            this.btnSource1.UseVisualStyleBackColor = true;
            this.btnSource1.Click += new System.EventHandler(this.btnSource1_Click);
            // 
            // btnSource5
            // 
            this.btnSource5.Location = new System.Drawing.Point(3, 33);
            this.btnSource5.Name = "btnSource5";
            this.btnSource5.Size = new System.Drawing.Size(79, 23);
            this.btnSource5.TabIndex = 4;
            this.btnSource5.Text = "source 5";
            this.btnSource5.UseVisualStyleBackColor = true;
            this.btnSource5.Click += new System.EventHandler(this.btnSource5_Click);
            // 
            // btnSource6
            // 
            this.btnSource6.Location = new System.Drawing.Point(88, 33);
            this.btnSource6.Name = "btnSource6";
            this.btnSource6.Size = new System.Drawing.Size(79, 23);
            this.btnSource6.TabIndex = 5;
            this.btnSource6.Text = "source 6";
            this.btnSource6.UseVisualStyleBackColor = true;
            this.btnSource6.Click += new System.EventHandler(this.btnSource6_Click);
            // 
            // btnSource7
            // 
            this.btnSource7.Location = new System.Drawing.Point(173, 33);
            this.btnSource7.Name = "btnSource7";
            this.btnSource7.Size = new System.Drawing.Size(79, 23);
            this.btnSource7.TabIndex = 6;
            this.btnSource7.Text = "source 7";
            this.btnSource7.UseVisualStyleBackColor = true;
            this.btnSource7.Click += new System.EventHandler(this.btnSource7_Click);
            // 
            // btnSource8
            // 
            this.btnSource8.Location = new System.Drawing.Point(258, 33);
            this.btnSource8.Name = "btnSource8";
            this.btnSource8.Size = new System.Drawing.Size(85, 23);
            this.btnSource8.TabIndex = 7;
            this.btnSource8.Text = "source 8";
            this.btnSource8.UseVisualStyleBackColor = true;
            this.btnSource8.Click += new System.EventHandler(this.btnSource8_Click);
            // 
            // panel1
            // 
            this.panel1.Controls.Add(this.tableLayoutPanel4);
            this.panel1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panel1.Location = new System.Drawing.Point(355, 3);
            this.panel1.Name = "panel1";
            this.tableLayoutPanel1.SetRowSpan(this.panel1, 4);
            this.panel1.Size = new System.Drawing.Size(89, 249);
            this.panel1.TabIndex = 38;
            // 
            // tableLayoutPanel4
            // 
            this.tableLayoutPanel4.ColumnCount = 2;
            this.tableLayoutPanel4.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 50F));
            this.tableLayoutPanel4.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 50F));
            this.tableLayoutPanel4.Controls.Add(this.btnPreset8, 1, 3);
            this.tableLayoutPanel4.Controls.Add(this.btnPreset7, 0, 3);
            this.tableLayoutPanel4.Controls.Add(this.btnPreset6, 1, 2);
            this.tableLayoutPanel4.Controls.Add(this.btnPreset5, 0, 2);
            this.tableLayoutPanel4.Controls.Add(this.btnPreset4, 1, 1);
            this.tableLayoutPanel4.Controls.Add(this.btnPreset3, 0, 1);
            this.tableLayoutPanel4.Controls.Add(this.btnPreset2, 1, 0);
            this.tableLayoutPanel4.Controls.Add(this.btnPreset1, 0, 0);
            this.tableLayoutPanel4.Controls.Add(this.btnPreset9, 0, 4);
            this.tableLayoutPanel4.Controls.Add(this.btnPreset10, 1, 4);
            this.tableLayoutPanel4.Controls.Add(this.panel2, 0, 5);
            this.tableLayoutPanel4.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tableLayoutPanel4.Location = new System.Drawing.Point(0, 0);
            this.tableLayoutPanel4.Name = "tableLayoutPanel4";
            this.tableLayoutPanel4.RowCount = 6;
            this.tableLayoutPanel4.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 35F));
            this.tableLayoutPanel4.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 37F));
            this.tableLayoutPanel4.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 40F));
            this.tableLayoutPanel4.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 37F));
            this.tableLayoutPanel4.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 35F));
            this.tableLayoutPanel4.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 38F));
            this.tableLayoutPanel4.Size = new System.Drawing.Size(89, 249);
            this.tableLayoutPanel4.TabIndex = 0;
            // 
            // btnPreset8
            // 
            this.btnPreset8.Location = new System.Drawing.Point(47, 115);
            this.btnPreset8.Name = "btnPreset8";
            this.btnPreset8.Size = new System.Drawing.Size(38, 31);
            this.btnPreset8.TabIndex = 7;
            this.btnPreset8.Text = "8";
            this.btnPreset8.UseVisualStyleBackColor = true;
            this.btnPreset8.Click += new System.EventHandler(this.btnPreset8_Click);
            // 
            // btnPreset7
            // 
            this.btnPreset7.Location = new System.Drawing.Point(3, 115);
            this.btnPreset7.Name = "btnPreset7";
            this.btnPreset7.Size = new System.Drawing.Size(38, 31);
            this.btnPreset7.TabIndex = 6;
            this.btnPreset7.Text = "7";
            this.btnPreset7.UseVisualStyleBackColor = true;
            this.btnPreset7.Click += new System.EventHandler(this.btnPreset7_Click);
            // 
            // btnPreset6
            // 
            this.btnPreset6.Location = new System.Drawing.Point(47, 75);
            this.btnPreset6.Name = "btnPreset6";
            this.btnPreset6.Size = new System.Drawing.Size(38, 34);
            this.btnPreset6.TabIndex = 5;
            this.btnPreset6.Text = "6";
            this.btnPreset6.UseVisualStyleBackColor = true;
            this.btnPreset6.Click += new System.EventHandler(this.btnPreset6_Click);
            // 
            // btnPreset5
            // 
            this.btnPreset5.Location = new System.Drawing.Point(3, 75);
            this.btnPreset5.Name = "btnPreset5";
            this.btnPreset5.Size = new System.Drawing.Size(38, 34);
            this.btnPreset5.TabIndex = 4;
            this.btnPreset5.Text = "5";
            this.btnPreset5.UseVisualStyleBackColor = true;
            this.btnPreset5.Click += new System.EventHandler(this.btnPreset5_Click);
            // 
            // btnPreset4
            // 
            this.btnPreset4.Location = new System.Drawing.Point(47, 38);
            this.btnPreset4.Name = "btnPreset4";
            this.btnPreset4.Size = new System.Drawing.Size(38, 31);
            this.btnPreset4.TabIndex = 3;
            this.btnPreset4.Text = "4";
            this.btnPreset4.UseVisualStyleBackColor = true;
            this.btnPreset4.Click += new System.EventHandler(this.btnPreset4_Click);
            // 
            // btnPreset3
            // 
            this.btnPreset3.Location = new System.Drawing.Point(3, 38);
            this.btnPreset3.Name = "btnPreset3";
            this.btnPreset3.Size = new System.Drawing.Size(38, 31);
            this.btnPreset3.TabIndex = 2;
            this.btnPreset3.Text = "3";
            this.btnPreset3.UseVisualStyleBackColor = true;
            this.btnPreset3.Click += new System.EventHandler(this.btnPreset3_Click);
            // 
            // btnPreset2
            // 
            this.btnPreset2.Location = new System.Drawing.Point(47, 3);
            this.btnPreset2.Name = "btnPreset2";
            this.btnPreset2.Size = new System.Drawing.Size(38, 29);
            this.btnPreset2.TabIndex = 1;
            this.btnPreset2.Text = "2";
            this.btnPreset2.UseVisualStyleBackColor = true;
            this.btnPreset2.Click += new System.EventHandler(this.btnPreset2_Click);
            // 
            // btnPreset1
            // 
            this.btnPreset1.Location = new System.Drawing.Point(3, 3);
            this.btnPreset1.Name = "btnPreset1";
            this.btnPreset1.Size = new System.Drawing.Size(38, 29);
            this.btnPreset1.TabIndex = 0;
            this.btnPreset1.Text = "1";
            this.btnPreset1.UseVisualStyleBackColor = true;
            this.btnPreset1.Click += new System.EventHandler(this.btnPreset1_Click);
            // 
            // btnPreset9
            // 
            this.btnPreset9.Location = new System.Drawing.Point(3, 152);
            this.btnPreset9.Name = "btnPreset9";
            this.btnPreset9.Size = new System.Drawing.Size(38, 29);
            this.btnPreset9.TabIndex = 8;
            this.btnPreset9.Text = "9";
            this.btnPreset9.UseVisualStyleBackColor = true;
            this.btnPreset9.Click += new System.EventHandler(this.btnPreset9_Click);
            // 
            // btnPreset10
            // 
            this.btnPreset10.Location = new System.Drawing.Point(47, 152);
            this.btnPreset10.Name = "btnPreset10";
            this.btnPreset10.Size = new System.Drawing.Size(38, 29);
            this.btnPreset10.TabIndex = 9;
            this.btnPreset10.Text = "0";
            this.btnPreset10.UseVisualStyleBackColor = true;
            this.btnPreset10.Click += new System.EventHandler(this.btnPreset10_Click);
            // 
            // panel2
            // 
            this.tableLayoutPanel4.SetColumnSpan(this.panel2, 2);
            this.panel2.Controls.Add(this.btnLinkTo);
            this.panel2.Location = new System.Drawing.Point(3, 187);
            this.panel2.Name = "panel2";
            this.panel2.Size = new System.Drawing.Size(83, 59);
            this.panel2.TabIndex = 10;
            // 
            // btnLinkTo
            // 
            this.btnLinkTo.Location = new System.Drawing.Point(3, 17);
            this.btnLinkTo.Name = "btnLinkTo";
            this.btnLinkTo.Size = new System.Drawing.Size(75, 23);
            this.btnLinkTo.TabIndex = 0;
            this.btnLinkTo.Text = "Link With";
            this.btnLinkTo.UseVisualStyleBackColor = true;
            this.btnLinkTo.Click += new System.EventHandler(this.btnLinkTo_Click);
            // 
            // TTAudioControlDiagDevice
            // 
            this.BackColor = System.Drawing.SystemColors.Control;
            this.Controls.Add(this.grbMain);
            this.Name = "TTAudioControlDiagDevice";
            this.Size = new System.Drawing.Size(455, 276);
            this.grbMain.ResumeLayout(false);
            this.tableLayoutPanel1.ResumeLayout(false);
            this.grbPower.ResumeLayout(false);
            this.tableLayoutPanel7.ResumeLayout(false);
            this.grbPreset.ResumeLayout(false);
            this.tableLayoutPanel5.ResumeLayout(false);
            this.tableLayoutPanel2.ResumeLayout(false);
            this.tableLayoutPanel2.PerformLayout();
            this.tableLayoutPanel3.ResumeLayout(false);
            this.panel1.ResumeLayout(false);
            this.tableLayoutPanel4.ResumeLayout(false);
            this.panel2.ResumeLayout(false);
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.GroupBox grbMain;
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel1;
        private System.Windows.Forms.GroupBox grbPower;
        private System.Windows.Forms.GroupBox grbPreset;
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel2;
        private System.Windows.Forms.Label lblNowPlaying;
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel3;
        private System.Windows.Forms.Button btnSource4;
        private System.Windows.Forms.Button btnSource3;
        private System.Windows.Forms.Button btnSource2;
        private System.Windows.Forms.Button btnSource1;
        private System.Windows.Forms.Button btnSource5;
        private System.Windows.Forms.Button btnSource6;
        private System.Windows.Forms.Button btnSource7;
        private System.Windows.Forms.Button btnSource8;
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel5;
        private System.Windows.Forms.Button btnVolumeDown;
        private System.Windows.Forms.Button btnPowerOn;
        private System.Windows.Forms.Button btnVolumeUp;
        private System.Windows.Forms.Button btnPowerOff;
        private System.Windows.Forms.Panel panel1;
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel4;
        private System.Windows.Forms.Button btnPreset8;
        private System.Windows.Forms.Button btnPreset7;
        private System.Windows.Forms.Button btnPreset6;
        private System.Windows.Forms.Button btnPreset5;
        private System.Windows.Forms.Button btnPreset4;
        private System.Windows.Forms.Button btnPreset3;
        private System.Windows.Forms.Button btnPreset2;
        private System.Windows.Forms.Button btnPreset1;
        private System.Windows.Forms.Button btnPreset9;
        private System.Windows.Forms.Button btnPreset10;
        private System.Windows.Forms.Panel panel2;
        private System.Windows.Forms.Button btnLinkTo;
        private System.Windows.Forms.Label lblVolume;
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel7;
        private System.Windows.Forms.Button btnNext;
        private System.Windows.Forms.Button btnMute;
        private System.Windows.Forms.Button btnUnmute;
        private System.Windows.Forms.Button btnPrevious;
    }
}
