namespace be.cyladex.nbtbase.forms
{
    partial class FormOpen
    {
        private System.ComponentModel.IContainer components = null;
        private System.Windows.Forms.Button btnOpen;
        private System.Windows.Forms.GroupBox grbOpenActions;
        private System.Windows.Forms.Button btnOpenLocation;
        private System.Windows.Forms.GroupBox grbNewActions;
        private System.Windows.Forms.Button btnNewDomus;
        private System.Windows.Forms.Button btnNewPalas;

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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FormOpen));
            this.btnOpen = new System.Windows.Forms.Button();
            this.grbOpenActions = new System.Windows.Forms.GroupBox();
            this.btnOpenLocation = new System.Windows.Forms.Button();
            this.grbNewActions = new System.Windows.Forms.GroupBox();
            this.btnNewDomus = new System.Windows.Forms.Button();
            this.btnNewPalas = new System.Windows.Forms.Button();
            this.grbOpenActions.SuspendLayout();
            this.grbNewActions.SuspendLayout();
            this.SuspendLayout();
            // 
            // btnOpen
            // 
            resources.ApplyResources(this.btnOpen, "btnOpen");
            this.btnOpen.Name = "btnOpen";
            this.btnOpen.Click += new System.EventHandler(this.btnOpen_Click);
            // 
            // grbOpenActions
            // 
            this.grbOpenActions.Controls.Add(this.btnOpenLocation);
            this.grbOpenActions.Controls.Add(this.btnOpen);
            resources.ApplyResources(this.grbOpenActions, "grbOpenActions");
            this.grbOpenActions.Name = "grbOpenActions";
            this.grbOpenActions.TabStop = false;
            // 
            // btnOpenLocation
            // 
            resources.ApplyResources(this.btnOpenLocation, "btnOpenLocation");
            this.btnOpenLocation.Name = "btnOpenLocation";
            this.btnOpenLocation.Click += new System.EventHandler(this.btnLocations_Click);
            // 
            // grbNewActions
            // 
            this.grbNewActions.Controls.Add(this.btnNewDomus);
            this.grbNewActions.Controls.Add(this.btnNewPalas);
            resources.ApplyResources(this.grbNewActions, "grbNewActions");
            this.grbNewActions.Name = "grbNewActions";
            this.grbNewActions.TabStop = false;
            // 
            // btnNewDomus
            // 
            resources.ApplyResources(this.btnNewDomus, "btnNewDomus");
            this.btnNewDomus.Name = "btnNewDomus";
            this.btnNewDomus.Click += new System.EventHandler(this.btnNewDomus_Click);
            // 
            // btnNewPalas
            // 
            resources.ApplyResources(this.btnNewPalas, "btnNewPalas");
            this.btnNewPalas.Name = "btnNewPalas";
            this.btnNewPalas.Click += new System.EventHandler(this.btnNewPalas_Click);
            // 
            // FormOpen
            // 
            this.AcceptButton = this.btnOpen;
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.grbNewActions);
            this.Controls.Add(this.grbOpenActions);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "FormOpen";
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.grbOpenActions.ResumeLayout(false);
            this.grbNewActions.ResumeLayout(false);
            this.ResumeLayout(false);
        }
    }
}
