/*
 * Edits SIP connection settings: server, user ID, password, port, a direct-SIP flag and a video
 * flag. setOpusSipSettings pushes an OpusSipSettings value into the controls, and
 * getOpusSipSettings builds a new one from whatever the controls hold at that moment. Two event
 * handlers keep the fields consistent. Direct SIP empties and disables the server, user ID and
 * password boxes and supplies port 5060 when none is set, and typing a server also supplies 5060
 * for an empty port.
 */
using System;
using System.ComponentModel;
using System.Windows.Forms;
using be.cyladex.nbtbase.WorkspaceContext;

namespace be.cyladex.nbtbase.usercontrols
{
    public class OpusSipSettingsControl : UserControl
    {
        private IContainer components;
        private GroupBox grbSipSettings;
        private TableLayoutPanel tblSettings;
        private CheckBox chkUseSipVideo;
        private CheckBox chbDirectSip;
        private TableLayoutPanel tableLayoutPanel1;
        private TextBox txtPassword;
        private Label label2;
        private TextBox txtUserID;
        private Label label1;
        private Label lblSipServer;
        private TextBox txtSipServer;
        private Label lblPassword;
        private TextBox txtSipPort;
        private ToolTip toolTip1;

        public OpusSipSettingsControl()
        {
            InitializeComponent();
            // Without a current workspace context the video check box gets no tooltip text; the
            // delays below apply either way, in milliseconds (5 s shown, 1 s before first show).
            if (ProsoftWorkspaceContext.Current != null)
            {
                var resourceManager = ProsoftWorkspaceContext.Current.TranslationResourceService.GetResourceManager("be.cyladex.resources.Resources.MainForm");
                var ttmText = resourceManager.GetString("ttmText001");

                toolTip1.SetToolTip(this.chkUseSipVideo, ttmText);
            }

            this.toolTip1.ShowAlways = true;
            this.toolTip1.AutoPopDelay = 5000;
            this.toolTip1.InitialDelay = 1000;
            this.toolTip1.ReshowDelay = 500;
        }

        /// <summary>
        /// Checked is already updated when this runs, so clearing txtSipServer here fires
        /// txtSipServer_TextChanged with direct SIP on, which leaves the port alone; the port then
        /// becomes 5060 only if it was empty. Unchecking re-enables the three boxes, which stay
        /// empty, and blanks the port.
        /// </summary>
        private void chbDirectSip_CheckedChanged(object sender, EventArgs e)
        {
            if (this.chbDirectSip.Checked)
            {
                this.txtSipServer.Text = string.Empty;
                this.txtSipServer.Enabled = false;
                this.txtUserID.Text = string.Empty;
                this.txtUserID.Enabled = false;
                this.txtPassword.Text = string.Empty;
                this.txtPassword.Enabled = false;

                if (string.IsNullOrEmpty(txtSipPort.Text))
                {
                    this.txtSipPort.Text = "5060";
                }

                return;
            }

            this.txtSipServer.Enabled = true;
            this.txtUserID.Enabled = true;
            this.txtPassword.Enabled = true;
            this.txtSipPort.Text = "";
        }

        public OpusSipSettings getOpusSipSettings()
        {
            return new OpusSipSettings(this.txtSipServer.Text,
                this.txtPassword.Text,
                this.txtUserID.Text,
                this.txtSipPort.Text,
                this.chbDirectSip.Checked,
                this.chkUseSipVideo.Checked);
        }

        /// <summary>
        /// Setting the server may fire txtSipServer_TextChanged and put 5060 into an empty port,
        /// but PortId is assigned afterwards and wins. The direct flag is assigned last, so if it
        /// changes, its handler acts on the loaded values, and turning it on empties the server,
        /// user ID and password just loaded.
        /// </summary>
        public void setOpusSipSettings(OpusSipSettings opusSipSettings)
        {
            this.txtSipServer.Text = opusSipSettings.SipServer;
            this.txtPassword.Text = opusSipSettings.Password;
            this.txtSipPort.Text = opusSipSettings.PortId;
            this.txtUserID.Text = opusSipSettings.UserId;
            this.chkUseSipVideo.Checked = opusSipSettings.IsSipVideoEnabled;
            this.chbDirectSip.Checked = opusSipSettings.IsDirectSipEnabled;
        }

        /// <summary>
        /// Example: with the port empty, typing "s" as the server gives port 5060; deleting the
        /// server again while direct SIP is off empties the port, while with direct SIP on the port
        /// is kept.
        /// </summary>
        private void txtSipServer_TextChanged(object sender, EventArgs e)
        {
            if (!string.IsNullOrEmpty(txtSipServer.Text) && string.IsNullOrEmpty(this.txtSipPort.Text))
            {
                txtSipPort.Text = "5060";
            }

            if (string.IsNullOrEmpty(txtSipServer.Text) && !chbDirectSip.Checked)
            {
                txtSipPort.Text = string.Empty;
            }
        }

        /// <summary>
        /// Values are set only through the constructor, in the order server, password, user ID,
        /// port, direct flag, video flag; the port stays an unchecked string.
        /// </summary>
        public class OpusSipSettings
        {
            public string SipServer { get; private set; }
            public string Password { get; private set; }
            public string UserId { get; private set; }
            public string PortId { get; private set; }
            public bool IsDirectSipEnabled { get; private set; }
            public bool IsSipVideoEnabled { get; private set; }

            public OpusSipSettings(string sipServer, string password, string userId, string portId, bool isDirectSipEnabled, bool isSipVideoEnbled)
            {
                SipServer = sipServer;
                Password = password;
                UserId = userId;
                PortId = portId;
                IsDirectSipEnabled = isDirectSipEnabled;
                IsSipVideoEnabled = isSipVideoEnbled;
            }
        }
        #region onpieciety

        protected override void Dispose(bool disposing)
        {
            if (disposing && (this.components != null))
            {
                this.components.Dispose();
            }

            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(OpusSipSettingsControl));
            this.grbSipSettings = new System.Windows.Forms.GroupBox();
            this.tblSettings = new System.Windows.Forms.TableLayoutPanel();
            this.chkUseSipVideo = new System.Windows.Forms.CheckBox();
            this.chbDirectSip = new System.Windows.Forms.CheckBox();
            this.tableLayoutPanel1 = new System.Windows.Forms.TableLayoutPanel();
            this.txtPassword = new System.Windows.Forms.TextBox();
            this.label2 = new System.Windows.Forms.Label();
            this.txtUserID = new System.Windows.Forms.TextBox();
            this.label1 = new System.Windows.Forms.Label();
            this.lblSipServer = new System.Windows.Forms.Label();
            this.txtSipServer = new System.Windows.Forms.TextBox();
            this.lblPassword = new System.Windows.Forms.Label();
            this.txtSipPort = new System.Windows.Forms.TextBox();
            this.toolTip1 = new System.Windows.Forms.ToolTip(this.components);
            this.grbSipSettings.SuspendLayout();
            this.tblSettings.SuspendLayout();
            this.tableLayoutPanel1.SuspendLayout();
            this.SuspendLayout();
            // 
            // grbSipSettings
            // 
            this.grbSipSettings.Controls.Add(this.tblSettings);
            resources.ApplyResources(this.grbSipSettings, "grbSipSettings");
            this.grbSipSettings.Name = "grbSipSettings";
            this.grbSipSettings.TabStop = false;
            // 
            // tblSettings
            // 
            resources.ApplyResources(this.tblSettings, "tblSettings");
            this.tblSettings.Controls.Add(this.chkUseSipVideo, 0, 0);
            this.tblSettings.Controls.Add(this.chbDirectSip, 0, 1);
            this.tblSettings.Controls.Add(this.tableLayoutPanel1, 0, 2);
            this.tblSettings.Name = "tblSettings";
            // 
            // chkUseSipVideo
            // 
            resources.ApplyResources(this.chkUseSipVideo, "chkUseSipVideo");
            this.chkUseSipVideo.Checked = true;
            this.chkUseSipVideo.CheckState = System.Windows.Forms.CheckState.Checked;
            this.chkUseSipVideo.Name = "chkUseSipVideo";
            this.chkUseSipVideo.UseVisualStyleBackColor = true;
            // 
            // chbDirectSip
            // 
            resources.ApplyResources(this.chbDirectSip, "chbDirectSip");
            this.chbDirectSip.Name = "chbDirectSip";
            this.chbDirectSip.UseVisualStyleBackColor = true;
            this.chbDirectSip.CheckedChanged += new System.EventHandler(this.chbDirectSip_CheckedChanged);
            // 
            // tableLayoutPanel1
            // 
            resources.ApplyResources(this.tableLayoutPanel1, "tableLayoutPanel1");
            this.tblSettings.SetColumnSpan(this.tableLayoutPanel1, 2);
            this.tableLayoutPanel1.Controls.Add(this.txtPassword, 3, 1);
            this.tableLayoutPanel1.Controls.Add(this.label2, 2, 0);
            this.tableLayoutPanel1.Controls.Add(this.txtUserID, 1, 1);
            this.tableLayoutPanel1.Controls.Add(this.label1, 0, 1);
            this.tableLayoutPanel1.Controls.Add(this.lblSipServer, 0, 0);
            this.tableLayoutPanel1.Controls.Add(this.txtSipServer, 1, 0);
            this.tableLayoutPanel1.Controls.Add(this.lblPassword, 2, 1);
            this.tableLayoutPanel1.Controls.Add(this.txtSipPort, 3, 0);
            this.tableLayoutPanel1.Name = "tableLayoutPanel1";
            // 
            // txtPassword
            // 
            resources.ApplyResources(this.txtPassword, "txtPassword");
            this.txtPassword.Name = "txtPassword";
            // 
            // label2
            // 
            resources.ApplyResources(this.label2, "label2");
            this.label2.Name = "label2";
            // 
            // txtUserID
            // 
            resources.ApplyResources(this.txtUserID, "txtUserID");
            this.txtUserID.Name = "txtUserID";
            // 
            // label1
            // 
            resources.ApplyResources(this.label1, "label1");
            this.label1.Name = "label1";
            // 
            // lblSipServer
            // 
            resources.ApplyResources(this.lblSipServer, "lblSipServer");
            this.lblSipServer.Name = "lblSipServer";
            // 
            // txtSipServer
            // 
            resources.ApplyResources(this.txtSipServer, "txtSipServer");
            this.txtSipServer.Name = "txtSipServer";
            this.txtSipServer.TextChanged += new System.EventHandler(this.txtSipServer_TextChanged);
            // 
            // lblPassword
            // 
            resources.ApplyResources(this.lblPassword, "lblPassword");
            this.lblPassword.Name = "lblPassword";
            // 
            // txtSipPort
            // 
            resources.ApplyResources(this.txtSipPort, "txtSipPort");
            this.txtSipPort.Name = "txtSipPort";
            // 
            // toolTip1
            // 
            this.toolTip1.ToolTipIcon = System.Windows.Forms.ToolTipIcon.Info;
            // 
            // OpusSipSettingsControl
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.grbSipSettings);
            this.Name = "OpusSipSettingsControl";
            this.grbSipSettings.ResumeLayout(false);
            this.tblSettings.ResumeLayout(false);
            this.tblSettings.PerformLayout();
            this.tableLayoutPanel1.ResumeLayout(false);
            this.tableLayoutPanel1.PerformLayout();
            this.ResumeLayout(false);

        }

        #endregion
    }
}
