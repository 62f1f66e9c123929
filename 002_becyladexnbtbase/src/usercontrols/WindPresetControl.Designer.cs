using System.Drawing;
using System.Windows.Forms;
using System.ComponentModel;

namespace be.cyladex.nbtbase.usercontrols
{
    public partial class WindPresetControl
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(WindPresetControl));
            this.grbSensorPresets = new System.Windows.Forms.GroupBox();
            this.lblPresetD = new System.Windows.Forms.Label();
            this.lblPresetN = new System.Windows.Forms.Label();
            this.udPresetNight = new System.Windows.Forms.DomainUpDown();
            this.udPresetDay = new System.Windows.Forms.DomainUpDown();
            this.grbSensorPresets.SuspendLayout();
            this.SuspendLayout();
            // 
            // grbSensorPresets
            // 
            resources.ApplyResources(this.grbSensorPresets, "grbSensorPresets");
            this.grbSensorPresets.Controls.Add(this.lblPresetD);
            this.grbSensorPresets.Controls.Add(this.lblPresetN);
            this.grbSensorPresets.Controls.Add(this.udPresetNight);
            this.grbSensorPresets.Controls.Add(this.udPresetDay);
            this.grbSensorPresets.Name = "grbSensorPresets";
            this.grbSensorPresets.TabStop = false;
            // 
            // lblPresetD
            // 
            resources.ApplyResources(this.lblPresetD, "lblPresetD");
            this.lblPresetD.Name = "lblPresetD";
            // 
            // lblPresetN
            // 
            resources.ApplyResources(this.lblPresetN, "lblPresetN");
            this.lblPresetN.Name = "lblPresetN";
            // 
            // udPresetNight
            // 
            resources.ApplyResources(this.udPresetNight, "udPresetNight");
            this.udPresetNight.Name = "udPresetNight";
            this.udPresetNight.SelectedItemChanged += new System.EventHandler(this.udPresetNight_SelectedItemChanged);
            this.udPresetNight.Leave += new System.EventHandler(this.udPresetNight_Leave);
            // 
            // udPresetDay
            // 
            resources.ApplyResources(this.udPresetDay, "udPresetDay");
            this.udPresetDay.Name = "udPresetDay";
            this.udPresetDay.SelectedItemChanged += new System.EventHandler(this.udPresetDay_SelectedItemChanged);
            this.udPresetDay.Leave += new System.EventHandler(this.udPresetDay_Leave);
            // 
            // WindPresetControl
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.grbSensorPresets);
            this.Name = "WindPresetControl";
            this.grbSensorPresets.ResumeLayout(false);
            this.grbSensorPresets.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private GroupBox grbSensorPresets;
        private Label lblPresetD;
        private Label lblPresetN;
        private DomainUpDown udPresetNight;
        private DomainUpDown udPresetDay;
    }
}
