using System.ComponentModel;
using System.Resources;
using System.Windows.Forms;

namespace be.cyladex.nbtbase.albenor.albenor.userControls
{
	public partial class ucIRCodePreview : UserControl
	{
		private IContainer components = null;

		private Panel panel1;

		protected override void Dispose(bool disposing)
		{
			if (disposing && components != null)
			{
				components.Dispose();
			}
			base.Dispose(disposing);
		}

		private void InitializeComponent()
		{
			ComponentResourceManager componentResourceManager = new ComponentResourceManager(typeof(ucIRCodePreview));
			panel1 = new Panel();
			SuspendLayout();
			componentResourceManager.ApplyResources(panel1, "panel1");
			panel1.Name = "panel1";
			componentResourceManager.ApplyResources(this, "$this");
			AutoScaleMode = AutoScaleMode.Font;
			BorderStyle = BorderStyle.Fixed3D;
			Controls.Add(panel1);
			Name = "ucIRCodePreview";
			ResumeLayout(false);
		}
	}
}
