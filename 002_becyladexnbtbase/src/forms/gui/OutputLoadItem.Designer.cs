namespace be.cyladex.nbtbase.forms.gui
{
    partial class OutputLoadItem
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
            if (disposing && (this.components != null))
            {
                this.components.Dispose();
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(OutputLoadItem));
            this.txbName0 = new System.Windows.Forms.TextBox();
            this.label0 = new System.Windows.Forms.Label();
            this.cmbIcon0 = new System.Windows.Forms.ComboBox();
            this.btnEdit0 = new System.Windows.Forms.Button();
            this.btnNew0 = new System.Windows.Forms.Button();
            this.cmbRoom0 = new System.Windows.Forms.ComboBox();
            this.SuspendLayout();
            resources.ApplyResources(this.txbName0, "txbName0");
            this.txbName0.Name = "txbName0";
            this.txbName0.Tag = "0";
            this.txbName0.TextChanged += new System.EventHandler(this.txbName0_TextChanged);
            resources.ApplyResources(this.label0, "label0");
            this.label0.Name = "label0";
            this.cmbIcon0.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbIcon0.FormattingEnabled = true;
            resources.ApplyResources(this.cmbIcon0, "cmbIcon0");
            this.cmbIcon0.Name = "cmbIcon0";
            this.cmbIcon0.Tag = "0";
            this.cmbIcon0.SelectedValueChanged += new System.EventHandler(this.cmbIcon0_SelectedValueChanged);
            resources.ApplyResources(this.btnEdit0, "btnEdit0");
            this.btnEdit0.Name = "btnEdit0";
            this.btnEdit0.TabStop = false;
            this.btnEdit0.Tag = "0";
            this.btnEdit0.Click += new System.EventHandler(this.btnEdit0_Click);
            resources.ApplyResources(this.btnNew0, "btnNew0");
            this.btnNew0.FlatAppearance.BorderColor = System.Drawing.Color.Black;
            this.btnNew0.Name = "btnNew0";
            this.btnNew0.TabStop = false;
            this.btnNew0.Tag = "0";
            this.btnNew0.Click += new System.EventHandler(this.btnNew0_Click);
            this.cmbRoom0.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbRoom0.FormattingEnabled = true;
            resources.ApplyResources(this.cmbRoom0, "cmbRoom0");
            this.cmbRoom0.Name = "cmbRoom0";
            this.cmbRoom0.Tag = "0";
            this.cmbRoom0.SelectedValueChanged += new System.EventHandler(this.cmbRoom0_SelectedValueChanged);
            this.cmbRoom0.Enter += new System.EventHandler(this.cmbRoom0_Enter);
            this.cmbRoom0.Leave += new System.EventHandler(this.cmbRoom0_Leave);
            this.cmbRoom0.MouseEnter += new System.EventHandler(this.cmbRoom0_MouseEnter);
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.txbName0);
            this.Controls.Add(this.label0);
            this.Controls.Add(this.cmbIcon0);
            this.Controls.Add(this.btnEdit0);
            this.Controls.Add(this.btnNew0);
            this.Controls.Add(this.cmbRoom0);
            this.Name = "OutputLoadItem";
            this.Enter += new System.EventHandler(this.OutputLoadItem_Enter);
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.TextBox txbName0;
        private System.Windows.Forms.Label label0;
        private System.Windows.Forms.ComboBox cmbIcon0;
        private System.Windows.Forms.Button btnEdit0;
        private System.Windows.Forms.Button btnNew0;
        private System.Windows.Forms.ComboBox cmbRoom0;
    }
}
