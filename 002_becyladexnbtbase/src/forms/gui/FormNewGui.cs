/*
 * Dialog in which the user picks the kind of new GUI and, for the smart GUI, manual or automatic
 * setup. The caller creates it with a DoipTable, shows it, and reads mTDS and mManual after it
 * closes. Options whose item the table already has are disabled at construction.
 */
using System;
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;
using be.cyladex.nbtfile.doip;
using be.cyladex.nbtfile.doip.Extensions;

namespace be.cyladex.nbtbase.forms.gui
{
	public class FormNewGui : System.Windows.Forms.Form
	{
		private System.ComponentModel.IContainer components;
		private System.Windows.Forms.RadioButton rdbSmartGui;
		private System.Windows.Forms.RadioButton rdbManualGui;
		private System.Windows.Forms.RadioButton rdbAutomaticGui;
		private System.Windows.Forms.Panel panel1;
		private System.Windows.Forms.GroupBox grbGuiType;
		private System.Windows.Forms.RadioButton rdbTDS15105;
		private System.Windows.Forms.TextBox txbTDS15105;
        private be.cyladex.nbtbase.usercontrols.OKCancelPanel okCancelPanel1;
		private System.Windows.Forms.TextBox txbControlTower;
		private System.Windows.Forms.RadioButton rdbControlTower;
		/// <summary>
		/// Type code chosen on OK; it stays 0 unless btnOK_Click runs.
		/// </summary>
		internal int mTDS;
        private System.Windows.Forms.TextBox textBox1;
        private System.Windows.Forms.RadioButton rdbOpenDoip;
        /// <summary>
        /// Starts true and is only ever set to false, so it reports manual unless automatic was
        /// checked when OK was pressed.
        /// </summary>
        internal bool mManual = true;

		public FormNewGui(DoipTable tabel)
		{
			//
			// Required for Windows Form Designer support
			//
			InitializeComponent();
			
			// Sets a default result before the dialog is shown; btnOK_Click and btnCancel_Click
			// overwrite it.
			this.DialogResult = DialogResult.OK;
			this.AcceptButton = this.okCancelPanel1.OKButton;
			this.CancelButton = this.okCancelPanel1.CancelButton;
            this.okCancelPanel1.OKButton.Click += new System.EventHandler(this.btnOK_Click);
            this.okCancelPanel1.CancelButton.Click += new System.EventHandler(this.btnCancel_Click);

			// A table that already has a control tower or OpenDoip cannot get a second one through
			// this dialog.
			this.rdbControlTower.Enabled = !tabel.HasControlTower();
            this.rdbOpenDoip.Enabled = !tabel.HasOpenDoip();
		}

		private void btnOK_Click(object sender, System.EventArgs e)
		{
			this.okCancelPanel1.OKButton.Focus();

			// The checks run in this order, and when none of these three is checked the smart GUI
			// code 15102 is used.
			if (this.rdbTDS15105.Checked)
			{
				this.mTDS = 15105;
			}
			else if (this.rdbControlTower.Checked)
			{
				this.mTDS = 15111;
			}
            else if (this.rdbOpenDoip.Checked)
            {
                this.mTDS = 15132;
            }
			else
			{
				this.mTDS = 15102;
			}

			// rdbAutomaticGui is checked by the designer default and is read even when panel1 is
			// disabled, so mManual can turn false for non-smart types too.
			if (this.rdbAutomaticGui.Checked)
			{
				this.mManual = false;
			}


			this.DialogResult = DialogResult.OK;
			this.Close();
		}

		private void btnCancel_Click(object sender, System.EventArgs e)
		{
			this.DialogResult = DialogResult.Cancel;
		}

		private void rdbSmartGui_CheckedChanged(object sender, System.EventArgs e)
		{
			// The manual and automatic choice can only be changed while the smart GUI option is
			// selected.
			this.panel1.Enabled = this.rdbSmartGui.Checked;
		}

		private void rdbTDS15105_CheckedChanged(object sender, System.EventArgs e)
		{
			this.txbTDS15105.Enabled = this.rdbTDS15105.Checked;
		}

		private void rdbControlTower_CheckedChanged(object sender, System.EventArgs e)
		{
			this.txbControlTower.Enabled = this.rdbControlTower.Checked;
		}
		

		/// <summary>
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose( bool disposing )
		{
			if( disposing )
			{
				if(components != null)
				{
					components.Dispose();
				}
			}
			base.Dispose( disposing );
		}

		#region Windows Form Designer generated code
		/// <summary>
		/// Required method for Designer support - do not modify
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FormNewGui));
            this.rdbSmartGui = new System.Windows.Forms.RadioButton();
            this.rdbManualGui = new System.Windows.Forms.RadioButton();
            this.rdbAutomaticGui = new System.Windows.Forms.RadioButton();
            this.panel1 = new System.Windows.Forms.Panel();
            this.grbGuiType = new System.Windows.Forms.GroupBox();
            this.txbControlTower = new System.Windows.Forms.TextBox();
            this.rdbControlTower = new System.Windows.Forms.RadioButton();
            this.txbTDS15105 = new System.Windows.Forms.TextBox();
            this.rdbTDS15105 = new System.Windows.Forms.RadioButton();
            this.okCancelPanel1 = new be.cyladex.nbtbase.usercontrols.OKCancelPanel();
            this.textBox1 = new System.Windows.Forms.TextBox();
            this.rdbOpenDoip = new System.Windows.Forms.RadioButton();
            this.panel1.SuspendLayout();
            this.grbGuiType.SuspendLayout();
            this.SuspendLayout();
            // 
            // rdbSmartGui
            // 
            resources.ApplyResources(this.rdbSmartGui, "rdbSmartGui");
            this.rdbSmartGui.Checked = true;
            this.rdbSmartGui.Name = "rdbSmartGui";
            this.rdbSmartGui.TabStop = true;
            this.rdbSmartGui.UseVisualStyleBackColor = true;
            this.rdbSmartGui.CheckedChanged += new System.EventHandler(this.rdbSmartGui_CheckedChanged);
            // 
            // rdbManualGui
            // 
            resources.ApplyResources(this.rdbManualGui, "rdbManualGui");
            this.rdbManualGui.Name = "rdbManualGui";
            this.rdbManualGui.UseVisualStyleBackColor = true;
            // 
            // rdbAutomaticGui
            // 
            resources.ApplyResources(this.rdbAutomaticGui, "rdbAutomaticGui");
            this.rdbAutomaticGui.Checked = true;
            this.rdbAutomaticGui.Name = "rdbAutomaticGui";
            this.rdbAutomaticGui.TabStop = true;
            this.rdbAutomaticGui.UseVisualStyleBackColor = true;
            // 
            // panel1
            // 
            this.panel1.Controls.Add(this.rdbManualGui);
            this.panel1.Controls.Add(this.rdbAutomaticGui);
            resources.ApplyResources(this.panel1, "panel1");
            this.panel1.Name = "panel1";
            // 
            // grbGuiType
            // 
            this.grbGuiType.Controls.Add(this.textBox1);
            this.grbGuiType.Controls.Add(this.rdbOpenDoip);
            this.grbGuiType.Controls.Add(this.txbControlTower);
            this.grbGuiType.Controls.Add(this.rdbControlTower);
            this.grbGuiType.Controls.Add(this.txbTDS15105);
            this.grbGuiType.Controls.Add(this.rdbTDS15105);
            this.grbGuiType.Controls.Add(this.rdbSmartGui);
            this.grbGuiType.Controls.Add(this.panel1);
            resources.ApplyResources(this.grbGuiType, "grbGuiType");
            this.grbGuiType.Name = "grbGuiType";
            this.grbGuiType.TabStop = false;
            // 
            // txbControlTower
            // 
            resources.ApplyResources(this.txbControlTower, "txbControlTower");
            this.txbControlTower.Name = "txbControlTower";
            this.txbControlTower.ReadOnly = true;
            // 
            // rdbControlTower
            // 
            resources.ApplyResources(this.rdbControlTower, "rdbControlTower");
            this.rdbControlTower.Name = "rdbControlTower";
            this.rdbControlTower.TabStop = true;
            this.rdbControlTower.UseVisualStyleBackColor = true;
            this.rdbControlTower.CheckedChanged += new System.EventHandler(this.rdbControlTower_CheckedChanged);
            // 
            // txbTDS15105
            // 
            this.txbTDS15105.BackColor = System.Drawing.SystemColors.Control;
            resources.ApplyResources(this.txbTDS15105, "txbTDS15105");
            this.txbTDS15105.Name = "txbTDS15105";
            // 
            // rdbTDS15105
            // 
            resources.ApplyResources(this.rdbTDS15105, "rdbTDS15105");
            this.rdbTDS15105.Name = "rdbTDS15105";
            this.rdbTDS15105.UseVisualStyleBackColor = true;
            this.rdbTDS15105.CheckedChanged += new System.EventHandler(this.rdbTDS15105_CheckedChanged);
            // 
            // okCancelPanel1
            // 
            resources.ApplyResources(this.okCancelPanel1, "okCancelPanel1");
            this.okCancelPanel1.CancelVisible = true;
            this.okCancelPanel1.Name = "okCancelPanel1";
            this.okCancelPanel1.OKButtonText = "OK";
            // 
            // textBox1
            // 
            resources.ApplyResources(this.textBox1, "textBox1");
            this.textBox1.Name = "textBox1";
            this.textBox1.ReadOnly = true;
            // 
            // rdbOpenDoip
            // 
            resources.ApplyResources(this.rdbOpenDoip, "rdbOpenDoip");
            this.rdbOpenDoip.Name = "rdbOpenDoip";
            this.rdbOpenDoip.TabStop = true;
            this.rdbOpenDoip.UseVisualStyleBackColor = true;
            // 
            // FormNewGui
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.grbGuiType);
            this.Controls.Add(this.okCancelPanel1);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "FormNewGui";
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.panel1.ResumeLayout(false);
            this.panel1.PerformLayout();
            this.grbGuiType.ResumeLayout(false);
            this.grbGuiType.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();

		}
		#endregion
	}
}
