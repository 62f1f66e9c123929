/*
 * Select and a double-click on the list run the same handler, which closes the dialog only for an
 * enabled CUDiscoveryResult. The list is owner-drawn, so cuList_DrawItem alone decides how the
 * text line, normal results and greyed results look. The Select button starts disabled and this
 * form never enables it.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using be.cyladex.prosoft.Classes;

namespace be.cyladex.prosoft.forms
{
	/// <summary>
	/// Lists the central units found by a CUDiscovery search. The list starts with a text line that
	/// the first result replaces; units whose TDS number does not match are shown grey and cannot be
	/// chosen. Select closes the dialog with OK and leaves the choice in cuList.SelectedItem.
	/// </summary>
	public class FormSearchCU : Form
	{
		public ListBox cuList;
		public Button selectButton;
		private Button cancelButton;
		private FlowLayoutPanel buttonPanel;

		public FormSearchCU()
		{
			InitializeComponent();
			be.cyladex.nbtbase.classes.ScreenPlacement.KeepOnScreen(this);
			// CUDiscovery replaces this line when the first unit answers.
			cuList.Items.Add("Searching for central units...");
		}

		private void selectButton_Click(object sender, EventArgs e)
		{
			// The text line and greyed results fail this test, so clicking Select or
			// double-clicking them leaves the dialog open.
			if (cuList.SelectedItem is CUDiscoveryResult result && result.Enabled)
			{
				DialogResult = DialogResult.OK;
				Close();
			}
		}

		private void cuList_DrawItem(object sender, DrawItemEventArgs e)
		{
			// DrawItem can be raised with index -1, for example on an empty list; there is no item
			// to paint then.
			if (e.Index < 0)
				return;

			e.DrawBackground();
			object item = cuList.Items[e.Index];
			// Items that are not results, such as the searching line, count as enabled and are
			// drawn in normal colours.
			bool enabled = !(item is CUDiscoveryResult result) || result.Enabled;
			Color color = !enabled ? SystemColors.GrayText
				: (e.State & DrawItemState.Selected) != 0 ? SystemColors.HighlightText : SystemColors.WindowText;
			TextRenderer.DrawText(e.Graphics, item.ToString(), e.Font, e.Bounds, color,
				TextFormatFlags.Left | TextFormatFlags.VerticalCenter | TextFormatFlags.ExpandTabs);
			e.DrawFocusRectangle();
		}

		private void InitializeComponent()
		{
			this.cuList = new ListBox();
			this.selectButton = new Button();
			this.cancelButton = new Button();
			this.buttonPanel = new FlowLayoutPanel();
			this.buttonPanel.SuspendLayout();
			this.SuspendLayout();
			// 
			// cuList
			// 
			this.cuList.Dock = DockStyle.Fill;
			this.cuList.Font = new Font(FontFamily.GenericMonospace, 9f);
			this.cuList.DrawMode = DrawMode.OwnerDrawFixed;
			this.cuList.ItemHeight = 18;
			this.cuList.Name = "cuList";
			this.cuList.TabIndex = 0;
			this.cuList.DrawItem += new DrawItemEventHandler(this.cuList_DrawItem);
			this.cuList.DoubleClick += new EventHandler(this.selectButton_Click);
			// 
			// selectButton
			// 
			this.selectButton.Enabled = false;
			this.selectButton.Name = "selectButton";
			this.selectButton.Size = new Size(75, 23);
			this.selectButton.TabIndex = 1;
			this.selectButton.Text = "Select";
			this.selectButton.UseVisualStyleBackColor = true;
			this.selectButton.Click += new EventHandler(this.selectButton_Click);
			// 
			// cancelButton
			// 
			this.cancelButton.DialogResult = DialogResult.Cancel;
			this.cancelButton.Name = "cancelButton";
			this.cancelButton.Size = new Size(75, 23);
			this.cancelButton.TabIndex = 2;
			this.cancelButton.Text = "Cancel";
			this.cancelButton.UseVisualStyleBackColor = true;
			// 
			// buttonPanel
			// 
			this.buttonPanel.Controls.Add(this.cancelButton);
			this.buttonPanel.Controls.Add(this.selectButton);
			this.buttonPanel.Dock = DockStyle.Bottom;
			this.buttonPanel.FlowDirection = FlowDirection.RightToLeft;
			this.buttonPanel.Height = 35;
			this.buttonPanel.Name = "buttonPanel";
			this.buttonPanel.Padding = new Padding(3);
			// 
			// FormSearchCU
			// 
			this.AcceptButton = this.selectButton;
			this.CancelButton = this.cancelButton;
			this.ClientSize = new Size(720, 300);
			this.Controls.Add(this.cuList);
			this.Controls.Add(this.buttonPanel);
			this.MinimizeBox = false;
			this.MaximizeBox = false;
			this.Name = "FormSearchCU";
			this.ShowInTaskbar = false;
			this.StartPosition = FormStartPosition.CenterParent;
			this.Text = "Search central units";
			this.buttonPanel.ResumeLayout(false);
			this.ResumeLayout(false);
		}
	}
}
