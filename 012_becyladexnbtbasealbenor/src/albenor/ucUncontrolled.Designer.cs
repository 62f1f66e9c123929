using System.ComponentModel;
using System.Resources;
using System.Windows.Forms;
using be.cyladex.irtable.irtable.serialtype;

namespace be.cyladex.nbtbase.albenor.albenor
{
	public partial class ucUncontrolled
	{
		private IContainer components = null;

		private Panel pnlTop;

		private Button btnAddDevice;

		private Label lblID;

		private TableLayoutPanel tlpSources;

		protected override void Dispose(bool disposing)
		{
			if (disposing && components != null)
			{
				components.Dispose();
			}
			base.Dispose(disposing);
		}

		public override void InitializeComponent()
		{
			ComponentResourceManager componentResourceManager = new ComponentResourceManager(typeof(ucUncontrolled));
			pnlTop = new Panel();
			lblID = new Label();
			btnAddDevice = new Button();
			tlpSources = new TableLayoutPanel();
			pnlTop.SuspendLayout();
			SuspendLayout();
			componentResourceManager.ApplyResources(pnlTop, "pnlTop");
			pnlTop.Controls.Add(lblID);
			pnlTop.Controls.Add(btnAddDevice);
			pnlTop.Name = "pnlTop";
			componentResourceManager.ApplyResources(lblID, "lblID");
			lblID.Name = "lblID";
			componentResourceManager.ApplyResources(btnAddDevice, "btnAddDevice");
			btnAddDevice.Name = "btnAddDevice";
			btnAddDevice.UseVisualStyleBackColor = true;
			componentResourceManager.ApplyResources(tlpSources, "tlpSources");
			tlpSources.Name = "tlpSources";
			componentResourceManager.ApplyResources(this, "$this");
			AutoScaleMode = AutoScaleMode.Font;
			BackColor = System.Drawing.Color.White;
			BorderStyle = BorderStyle.Fixed3D;
			Controls.Add(tlpSources);
			Controls.Add(pnlTop);
			MinimumSize = new System.Drawing.Size(330, 0);
			Name = "ucUncontrolled";
			pnlTop.ResumeLayout(false);
			pnlTop.PerformLayout();
			ResumeLayout(false);
			PerformLayout();
		}
	}
}
