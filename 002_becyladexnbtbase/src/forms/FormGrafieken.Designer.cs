namespace be.cyladex.nbtbase.forms {

    partial class FormGrafieken {

        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing) {
            if (disposing && components != null) {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Required method for Designer support.
        /// </summary>
        private void InitializeComponent() {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FormGrafieken));
            this.okCancelPanel1 = new be.cyladex.nbtbase.usercontrols.OKCancelPanel();
            this.tableLayoutPanel1 = new System.Windows.Forms.TableLayoutPanel();
            this.txbSelectSensors = new System.Windows.Forms.TextBox();
            this.devSelector = new be.cyladex.nbtbase.usercontrols.TTDeviceSelector();
            this.tableLayoutPanel1.SuspendLayout();
            this.SuspendLayout();
            // 
            // okCancelPanel1
            // 
            resources.ApplyResources(this.okCancelPanel1, "okCancelPanel1");
            ((System.Windows.Forms.Control)this.okCancelPanel1).Name = "okCancelPanel1";
            // 
            // tableLayoutPanel1
            // 
            resources.ApplyResources(this.tableLayoutPanel1, "tableLayoutPanel1");
            this.tableLayoutPanel1.Controls.Add(this.txbSelectSensors, 0, 0);
            this.tableLayoutPanel1.Controls.Add(this.devSelector, 0, 1);
            this.tableLayoutPanel1.Name = "tableLayoutPanel1";
            // 
            // txbSelectSensors
            // 
            this.txbSelectSensors.BorderStyle = System.Windows.Forms.BorderStyle.None;
            resources.ApplyResources(this.txbSelectSensors, "txbSelectSensors");
            this.txbSelectSensors.Name = "txbSelectSensors";
            this.txbSelectSensors.ReadOnly = true;
            // 
            // devSelector
            // 
            resources.ApplyResources(this.devSelector, "devSelector");
            this.devSelector.Name = "devSelector";
            // 
            // FormGrafieken
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.tableLayoutPanel1);
            this.Controls.Add(this.okCancelPanel1);
            this.MinimizeBox = false;
            this.Name = "FormGrafieken";
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.tableLayoutPanel1.ResumeLayout(false);
            this.tableLayoutPanel1.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        private be.cyladex.nbtbase.usercontrols.OKCancelPanel okCancelPanel1;
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel1;
        private System.Windows.Forms.TextBox txbSelectSensors;
        private be.cyladex.nbtbase.usercontrols.TTDeviceSelector devSelector;
    }
}
