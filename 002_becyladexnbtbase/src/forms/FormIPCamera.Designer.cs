namespace be.cyladex.nbtbase.forms
{
    partial class FormIPCamera
    {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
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
            components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FormIPCamera));
            tlpMainContent = new System.Windows.Forms.TableLayoutPanel();
            grbGeneral = new System.Windows.Forms.GroupBox();
            btnRooms = new System.Windows.Forms.Button();
            txbName = new System.Windows.Forms.TextBox();
            lblName = new System.Windows.Forms.Label();
            grbVideoSettings = new System.Windows.Forms.GroupBox();
            btnAdvanced = new System.Windows.Forms.Button();
            txbCloudAccessPort = new System.Windows.Forms.TextBox();
            lblCloudAccessPort = new System.Windows.Forms.Label();
            pnlExtraCameraProperties = new System.Windows.Forms.Panel();
            chbRtspOverTcp = new System.Windows.Forms.CheckBox();
            rdbH264 = new System.Windows.Forms.RadioButton();
            btnTestVideo = new System.Windows.Forms.Button();
            txbPassword = new System.Windows.Forms.TextBox();
            lblVideoMode = new System.Windows.Forms.Label();
            txbUserName = new System.Windows.Forms.TextBox();
            rdbStillImage = new System.Windows.Forms.RadioButton();
            lblPassword = new System.Windows.Forms.Label();
            rdbServerStreaming = new System.Windows.Forms.RadioButton();
            lblUserName = new System.Windows.Forms.Label();
            lblAuthentication = new System.Windows.Forms.Label();
            txbUrl = new System.Windows.Forms.TextBox();
            lblUrl = new System.Windows.Forms.Label();
            grbPhoneSettings = new System.Windows.Forms.GroupBox();
            txbDTMFStopCode = new System.Windows.Forms.TextBox();
            lblDtmfStopTalk = new System.Windows.Forms.Label();
            txbDtmfTalk = new System.Windows.Forms.TextBox();
            lblDtmfTalk = new System.Windows.Forms.Label();
            txbCallID = new System.Windows.Forms.TextBox();
            lblCallID = new System.Windows.Forms.Label();
            grbDoorSettings = new System.Windows.Forms.GroupBox();
            fncSelector1 = new be.cyladex.nbtbase.usercontrols.FncSelector();
            lblFunction = new System.Windows.Forms.Label();
            txbDtmfDoor = new System.Windows.Forms.TextBox();
            lblDtmfDoor = new System.Windows.Forms.Label();
            okCancelPanel1 = new be.cyladex.nbtbase.usercontrols.OKCancelPanel();
            toolTip1 = new System.Windows.Forms.ToolTip(components);
            tlpMainContent.SuspendLayout();
            grbGeneral.SuspendLayout();
            grbVideoSettings.SuspendLayout();
            pnlExtraCameraProperties.SuspendLayout();
            grbPhoneSettings.SuspendLayout();
            grbDoorSettings.SuspendLayout();
            SuspendLayout();
            // 
            // tlpMainContent
            // 
            resources.ApplyResources(tlpMainContent, "tlpMainContent");
            tlpMainContent.Controls.Add(grbGeneral, 0, 0);
            tlpMainContent.Controls.Add(grbVideoSettings, 0, 1);
            tlpMainContent.Controls.Add(grbPhoneSettings, 0, 2);
            tlpMainContent.Controls.Add(grbDoorSettings, 0, 3);
            tlpMainContent.GrowStyle = System.Windows.Forms.TableLayoutPanelGrowStyle.FixedSize;
            tlpMainContent.Name = "tlpMainContent";
            // 
            // grbGeneral
            // 
            resources.ApplyResources(grbGeneral, "grbGeneral");
            grbGeneral.Controls.Add(btnRooms);
            grbGeneral.Controls.Add(txbName);
            grbGeneral.Controls.Add(lblName);
            grbGeneral.Name = "grbGeneral";
            grbGeneral.TabStop = false;
            // 
            // btnRooms
            // 
            resources.ApplyResources(btnRooms, "btnRooms");
            btnRooms.Name = "btnRooms";
            btnRooms.UseVisualStyleBackColor = true;
            btnRooms.Click += btnRooms_Click;
            // 
            // txbName
            // 
            resources.ApplyResources(txbName, "txbName");
            txbName.Name = "txbName";
            // 
            // lblName
            // 
            resources.ApplyResources(lblName, "lblName");
            lblName.Name = "lblName";
            // 
            // grbVideoSettings
            // 
            resources.ApplyResources(grbVideoSettings, "grbVideoSettings");
            grbVideoSettings.Controls.Add(btnAdvanced);
            grbVideoSettings.Controls.Add(txbCloudAccessPort);
            grbVideoSettings.Controls.Add(lblCloudAccessPort);
            grbVideoSettings.Controls.Add(pnlExtraCameraProperties);
            grbVideoSettings.Controls.Add(txbUrl);
            grbVideoSettings.Controls.Add(lblUrl);
            grbVideoSettings.Name = "grbVideoSettings";
            grbVideoSettings.TabStop = false;
            // 
            // btnAdvanced
            // 
            resources.ApplyResources(btnAdvanced, "btnAdvanced");
            btnAdvanced.Name = "btnAdvanced";
            btnAdvanced.UseVisualStyleBackColor = true;
            btnAdvanced.Click += btnAdvanced_Click;
            // 
            // txbCloudAccessPort
            // 
            resources.ApplyResources(txbCloudAccessPort, "txbCloudAccessPort");
            txbCloudAccessPort.Name = "txbCloudAccessPort";
            // 
            // lblCloudAccessPort
            // 
            resources.ApplyResources(lblCloudAccessPort, "lblCloudAccessPort");
            lblCloudAccessPort.Name = "lblCloudAccessPort";
            // 
            // pnlExtraCameraProperties
            // 
            pnlExtraCameraProperties.Controls.Add(chbRtspOverTcp);
            pnlExtraCameraProperties.Controls.Add(rdbH264);
            pnlExtraCameraProperties.Controls.Add(btnTestVideo);
            pnlExtraCameraProperties.Controls.Add(txbPassword);
            pnlExtraCameraProperties.Controls.Add(lblVideoMode);
            pnlExtraCameraProperties.Controls.Add(txbUserName);
            pnlExtraCameraProperties.Controls.Add(rdbStillImage);
            pnlExtraCameraProperties.Controls.Add(lblPassword);
            pnlExtraCameraProperties.Controls.Add(rdbServerStreaming);
            pnlExtraCameraProperties.Controls.Add(lblUserName);
            pnlExtraCameraProperties.Controls.Add(lblAuthentication);
            resources.ApplyResources(pnlExtraCameraProperties, "pnlExtraCameraProperties");
            pnlExtraCameraProperties.Name = "pnlExtraCameraProperties";
            // 
            // chbRtspOverTcp
            // 
            resources.ApplyResources(chbRtspOverTcp, "chbRtspOverTcp");
            chbRtspOverTcp.Name = "chbRtspOverTcp";
            chbRtspOverTcp.UseVisualStyleBackColor = true;
            chbRtspOverTcp.CheckedChanged += chbRtspOverTcp_CheckedChanged;
            // 
            // rdbH264
            // 
            resources.ApplyResources(rdbH264, "rdbH264");
            rdbH264.Name = "rdbH264";
            rdbH264.UseVisualStyleBackColor = true;
            rdbH264.CheckedChanged += rdbH264_CheckedChanged;
            // 
            // btnTestVideo
            // 
            resources.ApplyResources(btnTestVideo, "btnTestVideo");
            btnTestVideo.Name = "btnTestVideo";
            btnTestVideo.UseVisualStyleBackColor = true;
            btnTestVideo.Click += btnTestVideo_Click;
            // 
            // txbPassword
            // 
            resources.ApplyResources(txbPassword, "txbPassword");
            txbPassword.Name = "txbPassword";
            txbPassword.UseSystemPasswordChar = true;
            // 
            // lblVideoMode
            // 
            resources.ApplyResources(lblVideoMode, "lblVideoMode");
            lblVideoMode.Name = "lblVideoMode";
            // 
            // txbUserName
            // 
            resources.ApplyResources(txbUserName, "txbUserName");
            txbUserName.Name = "txbUserName";
            // 
            // rdbStillImage
            // 
            resources.ApplyResources(rdbStillImage, "rdbStillImage");
            rdbStillImage.Name = "rdbStillImage";
            rdbStillImage.UseVisualStyleBackColor = true;
            rdbStillImage.CheckedChanged += rdbStillImage_CheckedChanged;
            // 
            // lblPassword
            // 
            resources.ApplyResources(lblPassword, "lblPassword");
            lblPassword.Name = "lblPassword";
            // 
            // rdbServerStreaming
            // 
            resources.ApplyResources(rdbServerStreaming, "rdbServerStreaming");
            rdbServerStreaming.Name = "rdbServerStreaming";
            rdbServerStreaming.UseVisualStyleBackColor = true;
            rdbServerStreaming.CheckedChanged += rdbServerStreaming_CheckedChanged;
            // 
            // lblUserName
            // 
            resources.ApplyResources(lblUserName, "lblUserName");
            lblUserName.Name = "lblUserName";
            // 
            // lblAuthentication
            // 
            resources.ApplyResources(lblAuthentication, "lblAuthentication");
            lblAuthentication.Name = "lblAuthentication";
            // 
            // txbUrl
            // 
            resources.ApplyResources(txbUrl, "txbUrl");
            txbUrl.Name = "txbUrl";
            // 
            // lblUrl
            // 
            resources.ApplyResources(lblUrl, "lblUrl");
            lblUrl.Name = "lblUrl";
            // 
            // grbPhoneSettings
            // 
            resources.ApplyResources(grbPhoneSettings, "grbPhoneSettings");
            grbPhoneSettings.Controls.Add(txbDTMFStopCode);
            grbPhoneSettings.Controls.Add(lblDtmfStopTalk);
            grbPhoneSettings.Controls.Add(txbDtmfTalk);
            grbPhoneSettings.Controls.Add(lblDtmfTalk);
            grbPhoneSettings.Controls.Add(txbCallID);
            grbPhoneSettings.Controls.Add(lblCallID);
            grbPhoneSettings.Name = "grbPhoneSettings";
            grbPhoneSettings.TabStop = false;
            // 
            // txbDTMFStopCode
            // 
            resources.ApplyResources(txbDTMFStopCode, "txbDTMFStopCode");
            txbDTMFStopCode.Name = "txbDTMFStopCode";
            // 
            // lblDtmfStopTalk
            // 
            resources.ApplyResources(lblDtmfStopTalk, "lblDtmfStopTalk");
            lblDtmfStopTalk.Name = "lblDtmfStopTalk";
            // 
            // txbDtmfTalk
            // 
            resources.ApplyResources(txbDtmfTalk, "txbDtmfTalk");
            txbDtmfTalk.Name = "txbDtmfTalk";
            // 
            // lblDtmfTalk
            // 
            resources.ApplyResources(lblDtmfTalk, "lblDtmfTalk");
            lblDtmfTalk.Name = "lblDtmfTalk";
            // 
            // txbCallID
            // 
            resources.ApplyResources(txbCallID, "txbCallID");
            txbCallID.Name = "txbCallID";
            // 
            // lblCallID
            // 
            resources.ApplyResources(lblCallID, "lblCallID");
            lblCallID.Name = "lblCallID";
            // 
            // grbDoorSettings
            // 
            resources.ApplyResources(grbDoorSettings, "grbDoorSettings");
            grbDoorSettings.Controls.Add(fncSelector1);
            grbDoorSettings.Controls.Add(lblFunction);
            grbDoorSettings.Controls.Add(txbDtmfDoor);
            grbDoorSettings.Controls.Add(lblDtmfDoor);
            grbDoorSettings.Name = "grbDoorSettings";
            grbDoorSettings.TabStop = false;
            // 
            // fncSelector1
            // 
            fncSelector1.ColorVisible = true;
            fncSelector1.DelayVisible = false;
            fncSelector1.FadeEnabled = false;
            fncSelector1.FncSelectorMode = be.cyladex.nbtbase.usercontrols.FncSelectorMode.Devices;
            fncSelector1.LayOut = "Service";
            fncSelector1.LevelVisible = false;
            resources.ApplyResources(fncSelector1, "fncSelector1");
            fncSelector1.Name = "fncSelector1";
            // 
            // lblFunction
            // 
            resources.ApplyResources(lblFunction, "lblFunction");
            lblFunction.Name = "lblFunction";
            // 
            // txbDtmfDoor
            // 
            resources.ApplyResources(txbDtmfDoor, "txbDtmfDoor");
            txbDtmfDoor.Name = "txbDtmfDoor";
            // 
            // lblDtmfDoor
            // 
            resources.ApplyResources(lblDtmfDoor, "lblDtmfDoor");
            lblDtmfDoor.Name = "lblDtmfDoor";
            // 
            // okCancelPanel1
            // 
            resources.ApplyResources(okCancelPanel1, "okCancelPanel1");
            okCancelPanel1.CancelVisible = true;
            okCancelPanel1.Name = "okCancelPanel1";
            okCancelPanel1.OKButtonText = "OK";
            // 
            // FormIPCamera
            // 
            resources.ApplyResources(this, "$this");
            AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            Controls.Add(tlpMainContent);
            Controls.Add(okCancelPanel1);
            FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            MaximizeBox = false;
            MinimizeBox = false;
            Name = "FormIPCamera";
            ShowIcon = false;
            ShowInTaskbar = false;
            tlpMainContent.ResumeLayout(false);
            tlpMainContent.PerformLayout();
            grbGeneral.ResumeLayout(false);
            grbGeneral.PerformLayout();
            grbVideoSettings.ResumeLayout(false);
            grbVideoSettings.PerformLayout();
            pnlExtraCameraProperties.ResumeLayout(false);
            pnlExtraCameraProperties.PerformLayout();
            grbPhoneSettings.ResumeLayout(false);
            grbPhoneSettings.PerformLayout();
            grbDoorSettings.ResumeLayout(false);
            grbDoorSettings.PerformLayout();
            ResumeLayout(false);
            PerformLayout();
        }

        #endregion
        private be.cyladex.nbtbase.usercontrols.OKCancelPanel okCancelPanel1;
        private System.Windows.Forms.TableLayoutPanel tlpMainContent;
        private System.Windows.Forms.GroupBox grbGeneral;
        private System.Windows.Forms.TextBox txbName;
        private System.Windows.Forms.Label lblName;
        private System.Windows.Forms.GroupBox grbVideoSettings;
        private System.Windows.Forms.Button btnTestVideo;
        private System.Windows.Forms.TextBox txbPassword;
        private System.Windows.Forms.TextBox txbUserName;
        private System.Windows.Forms.Label lblPassword;
        private System.Windows.Forms.Label lblUserName;
        private System.Windows.Forms.Label lblAuthentication;
        private System.Windows.Forms.RadioButton rdbServerStreaming;
        private System.Windows.Forms.Label lblVideoMode;
        private System.Windows.Forms.RadioButton rdbStillImage;
        private System.Windows.Forms.TextBox txbUrl;
        private System.Windows.Forms.Label lblUrl;
        private System.Windows.Forms.GroupBox grbPhoneSettings;
        private System.Windows.Forms.Label lblCallID;
        private System.Windows.Forms.GroupBox grbDoorSettings;
        private System.Windows.Forms.TextBox txbDtmfTalk;
        private System.Windows.Forms.Label lblDtmfTalk;
        private System.Windows.Forms.TextBox txbCallID;
        private System.Windows.Forms.Label lblFunction;
        private System.Windows.Forms.TextBox txbDtmfDoor;
        private System.Windows.Forms.Label lblDtmfDoor;
        private be.cyladex.nbtbase.usercontrols.FncSelector fncSelector1;
        private System.Windows.Forms.Button btnRooms;
        private System.Windows.Forms.Panel pnlExtraCameraProperties;
        private System.Windows.Forms.TextBox txbDTMFStopCode;
        private System.Windows.Forms.Label lblDtmfStopTalk;
        private System.Windows.Forms.TextBox txbCloudAccessPort;
        private System.Windows.Forms.Label lblCloudAccessPort;
        private System.Windows.Forms.RadioButton rdbH264;
        private System.Windows.Forms.Button btnAdvanced;
        private System.Windows.Forms.ToolTip toolTip1;
        private System.Windows.Forms.CheckBox chbRtspOverTcp;
    }
}
