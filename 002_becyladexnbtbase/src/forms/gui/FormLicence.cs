using System.Windows.Forms;

using be.cyladex.guitable.guitable;
using be.cyladex.nbtbase.WorkspaceContext;

namespace be.cyladex.nbtbase.forms.gui
{
	/// <summary>
	/// Shows the old interface licences (GuiLicenties) the current workspace table still holds,
	/// read-only: licence code, PC code and device. They leave the list only when FormLicentie
	/// imports the matching new licence.
	/// </summary>
	public class FormLicence : Form
	{
		public FormLicence(FormMain parent)
		{
			Text = "CYLADEX " + parent.RsmPro.GetString("Domotic_System");
			Width = 480;
			Height = 300;
			StartPosition = FormStartPosition.CenterParent;

			ListView lsvGuiLics = new ListView { Dock = DockStyle.Fill, View = View.Details, FullRowSelect = true };
			lsvGuiLics.Columns.Add(parent.RsmText.GetString("msbText44"), 150);
			lsvGuiLics.Columns.Add("PC", 150);
			lsvGuiLics.Columns.Add("Device", 150);
			foreach (GuiLicense lic in ProsoftWorkspaceContext.Current.DoipTableManager.DoipTable.GuiLicenties)
			{
				lsvGuiLics.Items.Add(new ListViewItem(new[] { lic.mLicCode, lic.mPcCode, lic.mDeviceName }));
			}
			Controls.Add(lsvGuiLics);
		}
	}
}
