/*
 * Shows component addresses in a dialog and keeps the one confirmed with OK. Setting
 * CurrentRegistredDevices fills the list, and the selection enables OK.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;

namespace be.cyladex.nbtbase.forms.diagnostics
{
	/// <summary>
	/// Lets the user pick one of the given addresses. OK is only possible with an address
	/// selected; SelectedComponentAdress then holds it.
	/// </summary>
	public class FormSelectAddressList : Form
	{
		private ListBox lstDevices;
		private FlowLayoutPanel pnlButtons;
		private Button btnCancel;
		private Button btnOk;
		private List<ComponentAddress> _currentRegistredDevices;

		public List<ComponentAddress> CurrentRegistredDevices
		{
			get { return _currentRegistredDevices; }
			set
			{
				_currentRegistredDevices = value;
				// Binds to a copy, so items later added to or removed from the caller's list do
				// not show; null empties the list.
				lstDevices.DataSource = value == null ? null : new List<ComponentAddress>(value);
				lstDevices.DisplayMember = nameof(ComponentAddress.Address);
				// With no items nothing is selected, so OK stays disabled.
				btnOk.Enabled = lstDevices.SelectedItem != null;
			}
		}

		public ComponentAddress SelectedComponentAdress { get; private set; }

		public FormSelectAddressList(string title)
		{
			InitializeComponent();
			Text = title;
		}

		private void lstDevices_SelectedIndexChanged(object sender, EventArgs e)
		{
			btnOk.Enabled = lstDevices.SelectedItem != null;
		}

		private void btnOk_Click(object sender, EventArgs e)
		{
			// Only set here, so after Cancel it keeps its previous value, which is null on a new
			// form.
			SelectedComponentAdress = (ComponentAddress)lstDevices.SelectedItem;
		}

		private void InitializeComponent()
		{
			this.lstDevices = new ListBox();
			this.pnlButtons = new FlowLayoutPanel();
			this.btnCancel = new Button();
			this.btnOk = new Button();
			this.pnlButtons.SuspendLayout();
			this.SuspendLayout();
			// 
			// lstDevices
			// 
			this.lstDevices.Dock = DockStyle.Fill;
			this.lstDevices.Name = "lstDevices";
			this.lstDevices.TabIndex = 0;
			this.lstDevices.SelectedIndexChanged += new EventHandler(this.lstDevices_SelectedIndexChanged);
			// 
			// pnlButtons
			// 
			this.pnlButtons.Controls.Add(this.btnCancel);
			this.pnlButtons.Controls.Add(this.btnOk);
			this.pnlButtons.Dock = DockStyle.Bottom;
			this.pnlButtons.FlowDirection = FlowDirection.RightToLeft;
			this.pnlButtons.Name = "pnlButtons";
			this.pnlButtons.Size = new Size(260, 35);
			this.pnlButtons.TabIndex = 1;
			// 
			// btnCancel
			// 
			this.btnCancel.DialogResult = DialogResult.Cancel;
			this.btnCancel.Name = "btnCancel";
			this.btnCancel.Size = new Size(75, 23);
			this.btnCancel.TabIndex = 1;
			this.btnCancel.Text = "Cancel";
			this.btnCancel.UseVisualStyleBackColor = true;
			// 
			// btnOk
			// 
			this.btnOk.DialogResult = DialogResult.OK;
			this.btnOk.Enabled = false;
			this.btnOk.Name = "btnOk";
			this.btnOk.Size = new Size(75, 23);
			this.btnOk.TabIndex = 0;
			this.btnOk.Text = "OK";
			this.btnOk.UseVisualStyleBackColor = true;
			this.btnOk.Click += new EventHandler(this.btnOk_Click);
			// 
			// FormSelectAddressList
			// 
			this.AcceptButton = this.btnOk;
			this.CancelButton = this.btnCancel;
			this.ClientSize = new Size(260, 300);
			this.Controls.Add(this.lstDevices);
			this.Controls.Add(this.pnlButtons);
			this.MaximizeBox = false;
			this.MinimizeBox = false;
			this.Name = "FormSelectAddressList";
			this.ShowInTaskbar = false;
			this.StartPosition = FormStartPosition.CenterParent;
			this.pnlButtons.ResumeLayout(false);
			this.ResumeLayout(false);
		}
	}
}
