namespace be.cyladex.nbtbase.usercontrols
{
    partial class LoginControl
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

        #region Component Designer generated code

        /// <summary> 
        /// Required method for Designer support - do not modify 
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(LoginControl));
            this.tableLayoutPanel1 = new System.Windows.Forms.TableLayoutPanel();
            this.flowMainContent = new System.Windows.Forms.FlowLayoutPanel();
            this.lnkLogin = new System.Windows.Forms.LinkLabel();
            this.tableLayoutPanel1.SuspendLayout();
            this.flowMainContent.SuspendLayout();
            this.SuspendLayout();
            // 
            // tableLayoutPanel1
            // 
            resources.ApplyResources(this.tableLayoutPanel1, "tableLayoutPanel1");
            this.tableLayoutPanel1.Controls.Add(this.flowMainContent, 0, 0);
            this.tableLayoutPanel1.Name = "tableLayoutPanel1";
            // 
            // flowMainContent
            // 
            this.flowMainContent.Controls.Add(this.lnkLogin);
            resources.ApplyResources(this.flowMainContent, "flowMainContent");
            this.flowMainContent.Name = "flowMainContent";
            // 
            // lnkLogin
            // 
            resources.ApplyResources(this.lnkLogin, "lnkLogin");
            this.lnkLogin.Name = "lnkLogin";
            this.lnkLogin.TabStop = true;
            this.lnkLogin.VisitedLinkColor = System.Drawing.Color.Blue;
            this.lnkLogin.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.lnkLogin_LinkClicked);
            // 
            // LoginControl
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.tableLayoutPanel1);
            this.Name = "LoginControl";
            this.tableLayoutPanel1.ResumeLayout(false);
            this.flowMainContent.ResumeLayout(false);
            this.flowMainContent.PerformLayout();
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel1;
        private System.Windows.Forms.FlowLayoutPanel flowMainContent;
        private System.Windows.Forms.LinkLabel lnkLogin;
    }
}
