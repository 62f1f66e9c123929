namespace be.cyladex.nbtbase.albenor
{
    partial class FrmALBENOR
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

        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FrmALBENOR));
            this.pnlIRsoft = new System.Windows.Forms.Panel();
            this.tableLayoutPanel1 = new System.Windows.Forms.TableLayoutPanel();
            this.pnlAudInterfaces = new System.Windows.Forms.Panel();
            this.tlpConfiguredInterfaces = new System.Windows.Forms.TableLayoutPanel();
            this.grbAudInterfaces = new System.Windows.Forms.GroupBox();
            this.pnlSerialRight = new System.Windows.Forms.FlowLayoutPanel();
            this.btnNew = new System.Windows.Forms.Button();
            this.btnEditSerialInterface = new System.Windows.Forms.Button();
            this.btnDeleteAv = new System.Windows.Forms.Button();
            this.pnlleft = new System.Windows.Forms.Panel();
            this.lsbAudInterfaces = new System.Windows.Forms.ListBox();
            this.pnlAudInterface = new System.Windows.Forms.TableLayoutPanel();
            this.pnlInterfaceAddress = new System.Windows.Forms.Panel();
            this.tlpInterfaceDefinition = new System.Windows.Forms.TableLayoutPanel();
            this.grbInterface = new System.Windows.Forms.GroupBox();
            this.interfaceDefinition = new be.cyladex.nbtbase.userControls.InterfaceDefinition();
            this.btnOK = new System.Windows.Forms.Button();
            this.pnlIRsoft.SuspendLayout();
            this.tableLayoutPanel1.SuspendLayout();
            this.pnlAudInterfaces.SuspendLayout();
            this.tlpConfiguredInterfaces.SuspendLayout();
            this.grbAudInterfaces.SuspendLayout();
            this.pnlSerialRight.SuspendLayout();
            this.pnlleft.SuspendLayout();
            this.pnlInterfaceAddress.SuspendLayout();
            this.tlpInterfaceDefinition.SuspendLayout();
            this.grbInterface.SuspendLayout();
            this.SuspendLayout();
            // 
            // pnlIRsoft
            // 
            resources.ApplyResources(this.pnlIRsoft, "pnlIRsoft");
            this.pnlIRsoft.BackColor = System.Drawing.Color.Transparent;
            this.pnlIRsoft.Controls.Add(this.tableLayoutPanel1);
            this.pnlIRsoft.Name = "pnlIRsoft";
            this.pnlIRsoft.Paint += new System.Windows.Forms.PaintEventHandler(this.pnlIRsoft_Paint);
            // 
            // tableLayoutPanel1
            // 
            resources.ApplyResources(this.tableLayoutPanel1, "tableLayoutPanel1");
            this.tableLayoutPanel1.BackColor = System.Drawing.Color.Transparent;
            this.tableLayoutPanel1.Controls.Add(this.pnlAudInterfaces, 0, 0);
            this.tableLayoutPanel1.Controls.Add(this.pnlAudInterface, 0, 2);
            this.tableLayoutPanel1.Controls.Add(this.pnlInterfaceAddress, 0, 1);
            this.tableLayoutPanel1.Name = "tableLayoutPanel1";
            // 
            // pnlAudInterfaces
            // 
            resources.ApplyResources(this.pnlAudInterfaces, "pnlAudInterfaces");
            this.pnlAudInterfaces.BackColor = System.Drawing.SystemColors.Control;
            this.pnlAudInterfaces.Controls.Add(this.tlpConfiguredInterfaces);
            this.pnlAudInterfaces.Name = "pnlAudInterfaces";
            // 
            // tlpConfiguredInterfaces
            // 
            resources.ApplyResources(this.tlpConfiguredInterfaces, "tlpConfiguredInterfaces");
            this.tlpConfiguredInterfaces.Controls.Add(this.grbAudInterfaces, 0, 0);
            this.tlpConfiguredInterfaces.Name = "tlpConfiguredInterfaces";
            // 
            // grbAudInterfaces
            // 
            resources.ApplyResources(this.grbAudInterfaces, "grbAudInterfaces");
            this.grbAudInterfaces.BackColor = System.Drawing.SystemColors.Control;
            this.grbAudInterfaces.Controls.Add(this.pnlSerialRight);
            this.grbAudInterfaces.Controls.Add(this.pnlleft);
            this.grbAudInterfaces.Name = "grbAudInterfaces";
            this.grbAudInterfaces.TabStop = false;
            // 
            // pnlSerialRight
            // 
            resources.ApplyResources(this.pnlSerialRight, "pnlSerialRight");
            this.pnlSerialRight.Controls.Add(this.btnNew);
            this.pnlSerialRight.Controls.Add(this.btnEditSerialInterface);
            this.pnlSerialRight.Controls.Add(this.btnDeleteAv);
            this.pnlSerialRight.Name = "pnlSerialRight";
            // 
            // btnNew
            // 
            resources.ApplyResources(this.btnNew, "btnNew");
            this.btnNew.Name = "btnNew";
            this.btnNew.UseVisualStyleBackColor = true;
            this.btnNew.Click += new System.EventHandler(this.btnNew_Click);
            // 
            // btnEditSerialInterface
            // 
            resources.ApplyResources(this.btnEditSerialInterface, "btnEditSerialInterface");
            this.btnEditSerialInterface.Name = "btnEditSerialInterface";
            this.btnEditSerialInterface.Click += new System.EventHandler(this.btnEditSerialInterface_Click);
            // 
            // btnDeleteAv
            // 
            resources.ApplyResources(this.btnDeleteAv, "btnDeleteAv");
            this.btnDeleteAv.Name = "btnDeleteAv";
            this.btnDeleteAv.Click += new System.EventHandler(this.btnDeleteAv_Click);
            // 
            // pnlleft
            // 
            resources.ApplyResources(this.pnlleft, "pnlleft");
            this.pnlleft.BackColor = System.Drawing.SystemColors.Control;
            this.pnlleft.Controls.Add(this.lsbAudInterfaces);
            this.pnlleft.Name = "pnlleft";
            // 
            // lsbAudInterfaces
            // 
            resources.ApplyResources(this.lsbAudInterfaces, "lsbAudInterfaces");
            this.lsbAudInterfaces.Name = "lsbAudInterfaces";
            this.lsbAudInterfaces.SelectedIndexChanged += new System.EventHandler(this.lsbAudInterfaces_SelectedIndexChanged);
            this.lsbAudInterfaces.DoubleClick += new System.EventHandler(this.btnEditSerialInterface_Click);
            // 
            // pnlAudInterface
            // 
            resources.ApplyResources(this.pnlAudInterface, "pnlAudInterface");
            this.pnlAudInterface.BackColor = System.Drawing.Color.Transparent;
            this.pnlAudInterface.Cursor = System.Windows.Forms.Cursors.Default;
            this.pnlAudInterface.Name = "pnlAudInterface";
            // 
            // pnlInterfaceAddress
            // 
            resources.ApplyResources(this.pnlInterfaceAddress, "pnlInterfaceAddress");
            this.pnlInterfaceAddress.BackColor = System.Drawing.SystemColors.Control;
            this.pnlInterfaceAddress.Controls.Add(this.tlpInterfaceDefinition);
            this.pnlInterfaceAddress.Name = "pnlInterfaceAddress";
            // 
            // tlpInterfaceDefinition
            // 
            resources.ApplyResources(this.tlpInterfaceDefinition, "tlpInterfaceDefinition");
            this.tlpInterfaceDefinition.Controls.Add(this.grbInterface, 0, 0);
            this.tlpInterfaceDefinition.Controls.Add(this.btnOK, 1, 0);
            this.tlpInterfaceDefinition.Name = "tlpInterfaceDefinition";
            // 
            // grbInterface
            // 
            resources.ApplyResources(this.grbInterface, "grbInterface");
            this.grbInterface.Controls.Add(this.interfaceDefinition);
            this.grbInterface.Name = "grbInterface";
            this.grbInterface.TabStop = false;
            // 
            // interfaceDefinition
            // 
            resources.ApplyResources(this.interfaceDefinition, "interfaceDefinition");
            this.interfaceDefinition.Name = "interfaceDefinition";
            // 
            // btnOK
            // 
            resources.ApplyResources(this.btnOK, "btnOK");
            this.btnOK.Name = "btnOK";
            this.btnOK.Click += new System.EventHandler(this.btnOK_Click);
            // 
            // FrmALBENOR
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.SystemColors.Control;
            this.Controls.Add(this.pnlIRsoft);
            this.MinimumSize = new System.Drawing.Size(700, 400);
            this.Name = "FrmALBENOR";
            this.pnlIRsoft.ResumeLayout(false);
            this.tableLayoutPanel1.ResumeLayout(false);
            this.tableLayoutPanel1.PerformLayout();
            this.pnlAudInterfaces.ResumeLayout(false);
            this.pnlAudInterfaces.PerformLayout();
            this.tlpConfiguredInterfaces.ResumeLayout(false);
            this.tlpConfiguredInterfaces.PerformLayout();
            this.grbAudInterfaces.ResumeLayout(false);
            this.grbAudInterfaces.PerformLayout();
            this.pnlSerialRight.ResumeLayout(false);
            this.pnlleft.ResumeLayout(false);
            this.pnlInterfaceAddress.ResumeLayout(false);
            this.pnlInterfaceAddress.PerformLayout();
            this.tlpInterfaceDefinition.ResumeLayout(false);
            this.tlpInterfaceDefinition.PerformLayout();
            this.grbInterface.ResumeLayout(false);
            this.grbInterface.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        private System.Windows.Forms.Panel pnlIRsoft;
        public System.Windows.Forms.TableLayoutPanel pnlAudInterface;
        private System.Windows.Forms.Panel pnlAudInterfaces;
        private System.Windows.Forms.GroupBox grbAudInterfaces;
        private System.Windows.Forms.FlowLayoutPanel pnlSerialRight;
        private System.Windows.Forms.Button btnEditSerialInterface;
        private System.Windows.Forms.Button btnOK;
        private System.Windows.Forms.Panel pnlleft;
        public System.Windows.Forms.ListBox lsbAudInterfaces;
        private System.Windows.Forms.Button btnNew;
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel1;
        private be.cyladex.nbtbase.userControls.InterfaceDefinition interfaceDefinition;
        private System.Windows.Forms.TableLayoutPanel tlpConfiguredInterfaces;
        private System.Windows.Forms.Panel pnlInterfaceAddress;
        private System.Windows.Forms.TableLayoutPanel tlpInterfaceDefinition;
        private System.Windows.Forms.GroupBox grbInterface;
        private System.Windows.Forms.Button btnDeleteAv;
    }
}
