namespace be.cyladex.guitable.guilibrary
{
    partial class FormDuplicateImage
    {

        private System.ComponentModel.IContainer components = null;
        private System.Windows.Forms.Label lblInfo;
        private System.Windows.Forms.GroupBox groupBox1;
        private System.Windows.Forms.ListBox lsbNames;
        private System.Windows.Forms.Button button1;
        private System.Windows.Forms.RadioButton rdbKeepBoth;
        private System.Windows.Forms.RadioButton rdbKeepLibrary;
        private System.Windows.Forms.RadioButton rdbKeepFile;
        
        private System.Windows.Forms.TableLayoutPanel flpOptions;
        private System.Windows.Forms.FlowLayoutPanel pnlBottom;
        private System.Windows.Forms.Panel pnlOptionsNbt;
        private System.Windows.Forms.Panel pnlOptionsImport;
        private System.Windows.Forms.RadioButton rdbCancelImport;
        private System.Windows.Forms.RadioButton rdbImportAndOverwrite;
        private System.Windows.Forms.RadioButton rdbRenameAndImport;
        private System.Windows.Forms.Panel panel2;
        private System.Windows.Forms.GroupBox grbBottom;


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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FormDuplicateImage));
            this.lblInfo = new System.Windows.Forms.Label();
            this.groupBox1 = new System.Windows.Forms.GroupBox();
            this.lsbNames = new System.Windows.Forms.ListBox();
            this.button1 = new System.Windows.Forms.Button();
            this.rdbKeepBoth = new System.Windows.Forms.RadioButton();
            this.rdbKeepLibrary = new System.Windows.Forms.RadioButton();
            this.rdbKeepFile = new System.Windows.Forms.RadioButton();
            this.flpOptions = new System.Windows.Forms.TableLayoutPanel();
            this.pnlOptionsNbt = new System.Windows.Forms.Panel();
            this.pnlOptionsImport = new System.Windows.Forms.Panel();
            this.rdbCancelImport = new System.Windows.Forms.RadioButton();
            this.rdbImportAndOverwrite = new System.Windows.Forms.RadioButton();
            this.rdbRenameAndImport = new System.Windows.Forms.RadioButton();
            this.panel2 = new System.Windows.Forms.Panel();
            this.pnlBottom = new System.Windows.Forms.FlowLayoutPanel();
            this.grbBottom = new System.Windows.Forms.GroupBox();
            this.groupBox1.SuspendLayout();
            this.flpOptions.SuspendLayout();
            this.pnlOptionsNbt.SuspendLayout();
            this.pnlOptionsImport.SuspendLayout();
            this.panel2.SuspendLayout();
            this.grbBottom.SuspendLayout();
            this.SuspendLayout();
            // 
            // lblInfo
            // 
            resources.ApplyResources(this.lblInfo, "lblInfo");
            this.lblInfo.Name = "lblInfo";
            // 
            // groupBox1
            // 
            resources.ApplyResources(this.groupBox1, "groupBox1");
            this.groupBox1.Controls.Add(this.lsbNames);
            this.groupBox1.MinimumSize = new System.Drawing.Size(170, 150);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.TabStop = false;
            // 
            // lsbNames
            // 
            resources.ApplyResources(this.lsbNames, "lsbNames");
            this.lsbNames.FormattingEnabled = true;
            this.lsbNames.Name = "lsbNames";
            this.lsbNames.SelectedIndexChanged += new System.EventHandler(this.lsbNames_SelectedIndexChanged);
            // 
            // button1
            // 
            resources.ApplyResources(this.button1, "button1");
            this.button1.MinimumSize = new System.Drawing.Size(100, 30);
            this.button1.Name = "button1";
            this.button1.UseVisualStyleBackColor = true;
            this.button1.Click += new System.EventHandler(this.btnOK_Click);
            // 
            // rdbKeepBoth
            // 
            resources.ApplyResources(this.rdbKeepBoth, "rdbKeepBoth");
            this.rdbKeepBoth.Name = "rdbKeepBoth";
            this.rdbKeepBoth.TabStop = true;
            this.rdbKeepBoth.UseVisualStyleBackColor = true;
            // 
            // rdbKeepLibrary
            // 
            resources.ApplyResources(this.rdbKeepLibrary, "rdbKeepLibrary");
            this.rdbKeepLibrary.Checked = true;
            this.rdbKeepLibrary.Name = "rdbKeepLibrary";
            this.rdbKeepLibrary.TabStop = true;
            this.rdbKeepLibrary.UseVisualStyleBackColor = true;
            // 
            // rdbKeepFile
            // 
            resources.ApplyResources(this.rdbKeepFile, "rdbKeepFile");
            this.rdbKeepFile.Name = "rdbKeepFile";
            this.rdbKeepFile.UseVisualStyleBackColor = true;
            // 
            // flpOptions
            // 
            resources.ApplyResources(this.flpOptions, "flpOptions");
            this.flpOptions.Controls.Add(this.pnlOptionsNbt, 0, 0);
            this.flpOptions.Controls.Add(this.pnlOptionsImport, 0, 1);
            this.flpOptions.Controls.Add(this.panel2, 0, 2);
            this.flpOptions.MinimumSize = new System.Drawing.Size(0, 150);
            this.flpOptions.Name = "flpOptions";
            // 
            // pnlOptionsNbt
            // 
            resources.ApplyResources(this.pnlOptionsNbt, "pnlOptionsNbt");
            this.pnlOptionsNbt.Controls.Add(this.rdbKeepFile);
            this.pnlOptionsNbt.Controls.Add(this.rdbKeepBoth);
            this.pnlOptionsNbt.Controls.Add(this.rdbKeepLibrary);
            this.pnlOptionsNbt.Name = "pnlOptionsNbt";
            // 
            // pnlOptionsImport
            // 
            resources.ApplyResources(this.pnlOptionsImport, "pnlOptionsImport");
            this.pnlOptionsImport.Controls.Add(this.rdbCancelImport);
            this.pnlOptionsImport.Controls.Add(this.rdbImportAndOverwrite);
            this.pnlOptionsImport.Controls.Add(this.rdbRenameAndImport);
            this.pnlOptionsImport.Name = "pnlOptionsImport";
            // 
            // rdbCancelImport
            // 
            resources.ApplyResources(this.rdbCancelImport, "rdbCancelImport");
            this.rdbCancelImport.Name = "rdbCancelImport";
            this.rdbCancelImport.UseVisualStyleBackColor = true;
            // 
            // rdbImportAndOverwrite
            // 
            resources.ApplyResources(this.rdbImportAndOverwrite, "rdbImportAndOverwrite");
            this.rdbImportAndOverwrite.Name = "rdbImportAndOverwrite";
            this.rdbImportAndOverwrite.UseVisualStyleBackColor = true;
            // 
            // rdbRenameAndImport
            // 
            resources.ApplyResources(this.rdbRenameAndImport, "rdbRenameAndImport");
            this.rdbRenameAndImport.Checked = true;
            this.rdbRenameAndImport.Name = "rdbRenameAndImport";
            this.rdbRenameAndImport.TabStop = true;
            this.rdbRenameAndImport.UseVisualStyleBackColor = true;
            // 
            // panel2
            // 
            resources.ApplyResources(this.panel2, "panel2");
            this.panel2.Controls.Add(this.button1);
            this.panel2.MinimumSize = new System.Drawing.Size(0, 33);
            this.panel2.Name = "panel2";
            // 
            // pnlBottom
            // 
            resources.ApplyResources(this.pnlBottom, "pnlBottom");
            this.pnlBottom.Name = "pnlBottom";
            // 
            // grbBottom
            // 
            resources.ApplyResources(this.grbBottom, "grbBottom");
            this.grbBottom.Controls.Add(this.pnlBottom);
            this.grbBottom.MinimumSize = new System.Drawing.Size(0, 100);
            this.grbBottom.Name = "grbBottom";
            this.grbBottom.TabStop = false;
            // 
            // FormDuplicateImage
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.flpOptions);
            this.Controls.Add(this.groupBox1);
            this.Controls.Add(this.grbBottom);
            this.Controls.Add(this.lblInfo);
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "FormDuplicateImage";
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.SizeGripStyle = System.Windows.Forms.SizeGripStyle.Hide;
            this.groupBox1.ResumeLayout(false);
            this.flpOptions.ResumeLayout(false);
            this.flpOptions.PerformLayout();
            this.pnlOptionsNbt.ResumeLayout(false);
            this.pnlOptionsNbt.PerformLayout();
            this.pnlOptionsImport.ResumeLayout(false);
            this.pnlOptionsImport.PerformLayout();
            this.panel2.ResumeLayout(false);
            this.panel2.PerformLayout();
            this.grbBottom.ResumeLayout(false);
            this.grbBottom.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();

        }
    }
}
