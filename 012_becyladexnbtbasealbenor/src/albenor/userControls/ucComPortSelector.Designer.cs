using System.ComponentModel;
using System.Resources;
using System.Windows.Forms;

namespace be.cyladex.nbtbase.albenor.albenor.userControls
{
	public partial class ucComPortSelector : UserControl
	{
		private IContainer components;

		private ComboBox cmbPorts;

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
			ComponentResourceManager componentResourceManager = new ComponentResourceManager(typeof(ucComPortSelector));
			cmbPorts = new ComboBox();
			SuspendLayout();
			componentResourceManager.ApplyResources(cmbPorts, "cmbPorts");
			cmbPorts.DropDownStyle = ComboBoxStyle.DropDownList;
			cmbPorts.FormattingEnabled = true;
			cmbPorts.Name = "cmbPorts";
			componentResourceManager.ApplyResources(this, "$this");
			AutoScaleMode = AutoScaleMode.Font;
			Controls.Add(cmbPorts);
			MaximumSize = new System.Drawing.Size(0, 21);
			MinimumSize = new System.Drawing.Size(0, 21);
			Name = "ucComPortSelector";
			ResumeLayout(false);
		}
	}
}
