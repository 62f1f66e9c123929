namespace be.cyladex.nbtbase.forms.cloud
{
    partial class FormLogin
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
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FormLogin));
            this.tableLayoutPanel1 = new System.Windows.Forms.TableLayoutPanel();
            this.panel1 = new System.Windows.Forms.Panel();
            this.infoTextBox1 = new be.cyladex.nbtbase.usercontrols.InfoTextBox();
            this.panel2 = new System.Windows.Forms.Panel();
            this.txbPassword = new be.cyladex.nbtbase.usercontrols.InfoTextBox();
            this.btnLogin = new System.Windows.Forms.Button();
            this.panel3 = new System.Windows.Forms.Panel();
            this.lnkForgotPassword = new System.Windows.Forms.LinkLabel();
            this.panel4 = new System.Windows.Forms.Panel();
            this.lnkCreateAccount = new System.Windows.Forms.LinkLabel();
            this.panel5 = new System.Windows.Forms.Panel();
            this.chbRememberPassword = new System.Windows.Forms.CheckBox();
            this.panel6 = new System.Windows.Forms.Panel();
            this.pictureBox1 = new System.Windows.Forms.PictureBox();
            this.pnlWorkOflline = new System.Windows.Forms.Panel();
            this.btnOffline = new System.Windows.Forms.Button();
            this.tableLayoutPanel1.SuspendLayout();
            this.panel1.SuspendLayout();
            this.panel2.SuspendLayout();
            this.panel3.SuspendLayout();
            this.panel4.SuspendLayout();
            this.panel5.SuspendLayout();
            this.panel6.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).BeginInit();
            this.pnlWorkOflline.SuspendLayout();
            this.SuspendLayout();
            // 
            // tableLayoutPanel1
            // 
            resources.ApplyResources(this.tableLayoutPanel1, "tableLayoutPanel1");
            this.tableLayoutPanel1.Controls.Add(this.panel1, 0, 1);
            this.tableLayoutPanel1.Controls.Add(this.panel2, 0, 2);
            this.tableLayoutPanel1.Controls.Add(this.btnLogin, 0, 4);
            this.tableLayoutPanel1.Controls.Add(this.panel3, 0, 6);
            this.tableLayoutPanel1.Controls.Add(this.panel4, 1, 6);
            this.tableLayoutPanel1.Controls.Add(this.panel5, 0, 3);
            this.tableLayoutPanel1.Controls.Add(this.panel6, 0, 0);
            this.tableLayoutPanel1.Controls.Add(this.pnlWorkOflline, 0, 5);
            this.tableLayoutPanel1.GrowStyle = System.Windows.Forms.TableLayoutPanelGrowStyle.FixedSize;
            this.tableLayoutPanel1.Name = "tableLayoutPanel1";
            // 
            // panel1
            // 
            resources.ApplyResources(this.panel1, "panel1");
            this.tableLayoutPanel1.SetColumnSpan(this.panel1, 2);
            this.panel1.Controls.Add(this.infoTextBox1);
            this.panel1.Name = "panel1";
            // 
            // infoTextBox1
            // 
            resources.ApplyResources(this.infoTextBox1, "infoTextBox1");
            this.infoTextBox1.BackColor = System.Drawing.SystemColors.Control;
            this.infoTextBox1.InfoText = "Email";
            this.infoTextBox1.KeyPressedAction = null;
            this.infoTextBox1.Name = "infoTextBox1";
            this.infoTextBox1.UsePasswordChar = false;
            // 
            // panel2
            // 
            resources.ApplyResources(this.panel2, "panel2");
            this.tableLayoutPanel1.SetColumnSpan(this.panel2, 2);
            this.panel2.Controls.Add(this.txbPassword);
            this.panel2.Name = "panel2";
            // 
            // txbPassword
            // 
            resources.ApplyResources(this.txbPassword, "txbPassword");
            this.txbPassword.BackColor = System.Drawing.SystemColors.Control;
            this.txbPassword.InfoText = "Password";
            this.txbPassword.KeyPressedAction = null;
            this.txbPassword.Name = "txbPassword";
            this.txbPassword.UsePasswordChar = true;
            // 
            // btnLogin
            // 
            resources.ApplyResources(this.btnLogin, "btnLogin");
            this.tableLayoutPanel1.SetColumnSpan(this.btnLogin, 2);
            this.btnLogin.Name = "btnLogin";
            this.btnLogin.UseVisualStyleBackColor = true;
            this.btnLogin.Click += new System.EventHandler(this.btnLogin_Click);
            // 
            // panel3
            // 
            resources.ApplyResources(this.panel3, "panel3");
            this.panel3.Controls.Add(this.lnkForgotPassword);
            this.panel3.Name = "panel3";
            // 
            // lnkForgotPassword
            // 
            resources.ApplyResources(this.lnkForgotPassword, "lnkForgotPassword");
            this.lnkForgotPassword.Name = "lnkForgotPassword";
            this.lnkForgotPassword.TabStop = true;
            this.lnkForgotPassword.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.lnkForgotPassword_LinkClicked);
            // 
            // panel4
            // 
            resources.ApplyResources(this.panel4, "panel4");
            this.panel4.Controls.Add(this.lnkCreateAccount);
            this.panel4.Name = "panel4";
            // 
            // lnkCreateAccount
            // 
            resources.ApplyResources(this.lnkCreateAccount, "lnkCreateAccount");
            this.lnkCreateAccount.Name = "lnkCreateAccount";
            this.lnkCreateAccount.TabStop = true;
            this.lnkCreateAccount.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.lnkCreateAccount_LinkClicked);
            // 
            // panel5
            // 
            resources.ApplyResources(this.panel5, "panel5");
            this.tableLayoutPanel1.SetColumnSpan(this.panel5, 2);
            this.panel5.Controls.Add(this.chbRememberPassword);
            this.panel5.Name = "panel5";
            // 
            // chbRememberPassword
            // 
            resources.ApplyResources(this.chbRememberPassword, "chbRememberPassword");
            this.chbRememberPassword.Name = "chbRememberPassword";
            this.chbRememberPassword.UseVisualStyleBackColor = true;
            // 
            // panel6
            // 
            resources.ApplyResources(this.panel6, "panel6");
            this.tableLayoutPanel1.SetColumnSpan(this.panel6, 2);
            this.panel6.Controls.Add(this.pictureBox1);
            this.panel6.Name = "panel6";
            // 
            // pictureBox1
            // 
            resources.ApplyResources(this.pictureBox1, "pictureBox1");
            this.pictureBox1.Name = "pictureBox1";
            this.pictureBox1.TabStop = false;
            // 
            // pnlWorkOflline
            // 
            this.tableLayoutPanel1.SetColumnSpan(this.pnlWorkOflline, 2);
            this.pnlWorkOflline.Controls.Add(this.btnOffline);
            resources.ApplyResources(this.pnlWorkOflline, "pnlWorkOflline");
            this.pnlWorkOflline.Name = "pnlWorkOflline";
            // 
            // btnOffline
            // 
            resources.ApplyResources(this.btnOffline, "btnOffline");
            this.btnOffline.Name = "btnOffline";
            this.btnOffline.UseVisualStyleBackColor = true;
            this.btnOffline.Click += new System.EventHandler(this.button1_Click);
            // 
            // FormLogin
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.tableLayoutPanel1);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "FormLogin";
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.SizeGripStyle = System.Windows.Forms.SizeGripStyle.Hide;
            this.tableLayoutPanel1.ResumeLayout(false);
            this.tableLayoutPanel1.PerformLayout();
            this.panel1.ResumeLayout(false);
            this.panel2.ResumeLayout(false);
            this.panel3.ResumeLayout(false);
            this.panel3.PerformLayout();
            this.panel4.ResumeLayout(false);
            this.panel4.PerformLayout();
            this.panel5.ResumeLayout(false);
            this.panel5.PerformLayout();
            this.panel6.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).EndInit();
            this.pnlWorkOflline.ResumeLayout(false);
            this.pnlWorkOflline.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel1;
        private System.Windows.Forms.Panel panel1;
        private usercontrols.InfoTextBox infoTextBox1;
        private System.Windows.Forms.Panel panel2;
        private usercontrols.InfoTextBox txbPassword;
        private System.Windows.Forms.Button btnLogin;
        private System.Windows.Forms.Panel panel3;
        private System.Windows.Forms.LinkLabel lnkForgotPassword;
        private System.Windows.Forms.Panel panel4;
        private System.Windows.Forms.LinkLabel lnkCreateAccount;
        private System.Windows.Forms.Panel panel5;
        private System.Windows.Forms.CheckBox chbRememberPassword;
        private System.Windows.Forms.Panel panel6;
        private System.Windows.Forms.PictureBox pictureBox1;
        private System.Windows.Forms.Panel pnlWorkOflline;
        private System.Windows.Forms.Button btnOffline;
    }
}
