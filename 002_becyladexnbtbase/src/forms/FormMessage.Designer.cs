namespace be.cyladex.nbtbase.forms {

    partial class FormMessage {

        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components;

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        protected override void Dispose(bool disposing) {
            if (disposing && (components != null)) {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        private void InitializeComponent() {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FormMessage));
            this.grbName = new System.Windows.Forms.GroupBox();
            this.txbName = new System.Windows.Forms.TextBox();
            this.grbMessageType = new System.Windows.Forms.GroupBox();
            this.rdbEmail = new System.Windows.Forms.RadioButton();
            this.rdbMessage = new System.Windows.Forms.RadioButton();
            this.rdbAlarm = new System.Windows.Forms.RadioButton();
            this.dudBeeps = new System.Windows.Forms.DomainUpDown();
            this.lblBeeps = new System.Windows.Forms.Label();
            this.panel1 = new System.Windows.Forms.Panel();
            this.txbLine2 = new System.Windows.Forms.TextBox();
            this.txbLine1 = new System.Windows.Forms.TextBox();
            this.lblLine2 = new System.Windows.Forms.Label();
            this.lblLine1 = new System.Windows.Forms.Label();
            this.clbInterfaces = new System.Windows.Forms.CheckedListBox();
            this.btnOk = new System.Windows.Forms.Button();
            this.btnCancel = new System.Windows.Forms.Button();
            this.grbMessageProperties = new System.Windows.Forms.GroupBox();
            this.grbEmail = new System.Windows.Forms.GroupBox();
            this.txbMailBody = new System.Windows.Forms.TextBox();
            this.txbSubject = new System.Windows.Forms.TextBox();
            this.lblSubject = new System.Windows.Forms.Label();
            this.txtTo = new System.Windows.Forms.TextBox();
            this.lblTo = new System.Windows.Forms.Label();
            this.ttpTo = new System.Windows.Forms.ToolTip(this.components);
            this.pnlTop = new System.Windows.Forms.Panel();
            this.PnlMessageProperties = new System.Windows.Forms.Panel();
            this.pnlMailProperties = new System.Windows.Forms.Panel();
            this.grbName.SuspendLayout();
            this.grbMessageType.SuspendLayout();
            this.panel1.SuspendLayout();
            this.grbMessageProperties.SuspendLayout();
            this.grbEmail.SuspendLayout();
            this.pnlTop.SuspendLayout();
            this.PnlMessageProperties.SuspendLayout();
            this.pnlMailProperties.SuspendLayout();
            this.SuspendLayout();
            // 
            // grbName
            // 
            this.grbName.Controls.Add(this.txbName);
            resources.ApplyResources(this.grbName, "grbName");
            this.grbName.Name = "grbName";
            this.grbName.TabStop = false;
            // 
            // txbName
            // 
            resources.ApplyResources(this.txbName, "txbName");
            this.txbName.Name = "txbName";
            // 
            // grbMessageType
            // 
            this.grbMessageType.Controls.Add(this.rdbEmail);
            this.grbMessageType.Controls.Add(this.rdbMessage);
            this.grbMessageType.Controls.Add(this.rdbAlarm);
            resources.ApplyResources(this.grbMessageType, "grbMessageType");
            this.grbMessageType.Name = "grbMessageType";
            this.grbMessageType.TabStop = false;
            // 
            // rdbEmail
            // 
            resources.ApplyResources(this.rdbEmail, "rdbEmail");
            this.rdbEmail.Name = "rdbEmail";
            this.rdbEmail.CheckedChanged += new System.EventHandler(this.rdbEmail_CheckedChanged);
            // 
            // rdbMessage
            // 
            resources.ApplyResources(this.rdbMessage, "rdbMessage");
            this.rdbMessage.Name = "rdbMessage";
            this.rdbMessage.CheckedChanged += new System.EventHandler(this.rdbMessage_CheckedChanged);
            // 
            // rdbAlarm
            // 
            resources.ApplyResources(this.rdbAlarm, "rdbAlarm");
            this.rdbAlarm.Name = "rdbAlarm";
            this.rdbAlarm.CheckedChanged += new System.EventHandler(this.rdbAlarm_CheckedChanged);
            // 
            // dudBeeps
            // 
            resources.ApplyResources(this.dudBeeps, "dudBeeps");
            this.dudBeeps.Name = "dudBeeps";
            // 
            // lblBeeps
            // 
            resources.ApplyResources(this.lblBeeps, "lblBeeps");
            this.lblBeeps.Name = "lblBeeps";
            // 
            // panel1
            // 
            this.panel1.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.panel1.Controls.Add(this.txbLine2);
            this.panel1.Controls.Add(this.txbLine1);
            this.panel1.Controls.Add(this.lblLine2);
            this.panel1.Controls.Add(this.lblLine1);
            resources.ApplyResources(this.panel1, "panel1");
            this.panel1.Name = "panel1";
            // 
            // txbLine2
            // 
            resources.ApplyResources(this.txbLine2, "txbLine2");
            this.txbLine2.Name = "txbLine2";
            // 
            // txbLine1
            // 
            resources.ApplyResources(this.txbLine1, "txbLine1");
            this.txbLine1.Name = "txbLine1";
            // 
            // lblLine2
            // 
            resources.ApplyResources(this.lblLine2, "lblLine2");
            this.lblLine2.Name = "lblLine2";
            // 
            // lblLine1
            // 
            resources.ApplyResources(this.lblLine1, "lblLine1");
            this.lblLine1.Name = "lblLine1";
            // 
            // clbInterfaces
            // 
            this.clbInterfaces.CheckOnClick = true;
            this.clbInterfaces.FormattingEnabled = true;
            resources.ApplyResources(this.clbInterfaces, "clbInterfaces");
            this.clbInterfaces.Name = "clbInterfaces";
            // 
            // btnOk
            // 
            resources.ApplyResources(this.btnOk, "btnOk");
            this.btnOk.Name = "btnOk";
            this.btnOk.Click += new System.EventHandler(this.btnOk_Click);
            // 
            // btnCancel
            // 
            this.btnCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            resources.ApplyResources(this.btnCancel, "btnCancel");
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.Click += new System.EventHandler(this.btnCancel_Click);
            // 
            // grbMessageProperties
            // 
            resources.ApplyResources(this.grbMessageProperties, "grbMessageProperties");
            this.grbMessageProperties.Controls.Add(this.clbInterfaces);
            this.grbMessageProperties.Controls.Add(this.panel1);
            this.grbMessageProperties.Controls.Add(this.lblBeeps);
            this.grbMessageProperties.Controls.Add(this.dudBeeps);
            this.grbMessageProperties.Name = "grbMessageProperties";
            this.grbMessageProperties.TabStop = false;
            // 
            // grbEmail
            // 
            this.grbEmail.Controls.Add(this.txbMailBody);
            this.grbEmail.Controls.Add(this.txbSubject);
            this.grbEmail.Controls.Add(this.lblSubject);
            this.grbEmail.Controls.Add(this.txtTo);
            this.grbEmail.Controls.Add(this.lblTo);
            resources.ApplyResources(this.grbEmail, "grbEmail");
            this.grbEmail.Name = "grbEmail";
            this.grbEmail.TabStop = false;
            // 
            // txbMailBody
            // 
            resources.ApplyResources(this.txbMailBody, "txbMailBody");
            this.txbMailBody.Name = "txbMailBody";
            // 
            // txbSubject
            // 
            resources.ApplyResources(this.txbSubject, "txbSubject");
            this.txbSubject.Name = "txbSubject";
            // 
            // lblSubject
            // 
            resources.ApplyResources(this.lblSubject, "lblSubject");
            this.lblSubject.Name = "lblSubject";
            // 
            // txtTo
            // 
            resources.ApplyResources(this.txtTo, "txtTo");
            this.txtTo.Name = "txtTo";
            // 
            // lblTo
            // 
            resources.ApplyResources(this.lblTo, "lblTo");
            this.lblTo.Name = "lblTo";
            // 
            // pnlTop
            // 
            this.pnlTop.Controls.Add(this.grbName);
            this.pnlTop.Controls.Add(this.btnOk);
            this.pnlTop.Controls.Add(this.grbMessageType);
            this.pnlTop.Controls.Add(this.btnCancel);
            resources.ApplyResources(this.pnlTop, "pnlTop");
            this.pnlTop.Name = "pnlTop";
            // 
            // PnlMessageProperties
            // 
            resources.ApplyResources(this.PnlMessageProperties, "PnlMessageProperties");
            this.PnlMessageProperties.Controls.Add(this.grbMessageProperties);
            this.PnlMessageProperties.Name = "PnlMessageProperties";
            // 
            // pnlMailProperties
            // 
            resources.ApplyResources(this.pnlMailProperties, "pnlMailProperties");
            this.pnlMailProperties.Controls.Add(this.grbEmail);
            this.pnlMailProperties.Name = "pnlMailProperties";
            // 
            // FormMessage
            // 
            this.AcceptButton = this.btnOk;
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.CancelButton = this.btnCancel;
            this.Controls.Add(this.PnlMessageProperties);
            this.Controls.Add(this.pnlMailProperties);
            this.Controls.Add(this.pnlTop);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "FormMessage";
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.grbName.ResumeLayout(false);
            this.grbName.PerformLayout();
            this.grbMessageType.ResumeLayout(false);
            this.grbMessageType.PerformLayout();
            this.panel1.ResumeLayout(false);
            this.panel1.PerformLayout();
            this.grbMessageProperties.ResumeLayout(false);
            this.grbMessageProperties.PerformLayout();
            this.grbEmail.ResumeLayout(false);
            this.grbEmail.PerformLayout();
            this.pnlTop.ResumeLayout(false);
            this.PnlMessageProperties.ResumeLayout(false);
            this.pnlMailProperties.ResumeLayout(false);
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        #endregion

        private System.Windows.Forms.GroupBox grbName;
        private System.Windows.Forms.GroupBox grbMessageType;
        private System.Windows.Forms.Button btnOk;
        private System.Windows.Forms.Button btnCancel;
        private System.Windows.Forms.TextBox txbName;
        private System.Windows.Forms.Panel panel1;
        private System.Windows.Forms.Label lblLine2;
        private System.Windows.Forms.Label lblLine1;
        private System.Windows.Forms.RadioButton rdbMessage;
        private System.Windows.Forms.RadioButton rdbAlarm;
        private System.Windows.Forms.TextBox txbLine2;
        private System.Windows.Forms.TextBox txbLine1;
        private System.Windows.Forms.Label lblBeeps;
        private System.Windows.Forms.DomainUpDown dudBeeps;
        private System.Windows.Forms.CheckedListBox clbInterfaces;
        private System.Windows.Forms.RadioButton rdbEmail;
        private System.Windows.Forms.GroupBox grbMessageProperties;
        private System.Windows.Forms.GroupBox grbEmail;
        private System.Windows.Forms.TextBox txbMailBody;
        private System.Windows.Forms.TextBox txbSubject;
        private System.Windows.Forms.Label lblSubject;
        private System.Windows.Forms.TextBox txtTo;
        private System.Windows.Forms.Label lblTo;
        private System.Windows.Forms.ToolTip ttpTo;
        private System.Windows.Forms.Panel pnlTop;
        private System.Windows.Forms.Panel PnlMessageProperties;
        private System.Windows.Forms.Panel pnlMailProperties;
    }
}
