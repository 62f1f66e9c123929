/*
 * Stores the assigned address list and binds a copy of it to a list box that shows each entry's
 * Address; the Close button ends the dialog with OK.
 */
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
using be.cyladex.nbtbase.forms.diagnostics;

namespace be.cyladex.nbtbase.diagnostics.Views
{
	/// <summary>
	/// Lists the addresses of the tunable whites that the daylight curve last reported as
	/// registered. With no report yet the list is empty.
	/// </summary>
	public class FormTwList : Form
	{
		private ListBox lstDevices;
		private Button btnClose;
		private List<ComponentAddress> _currentRegistredDevices;

		public List<ComponentAddress> CurrentRegistredDevices
		{
			get { return _currentRegistredDevices; }
			set
			{
				_currentRegistredDevices = value;
				// The getter returns the caller's own list, while the box shows a copy made at
				// assignment; null empties the box.
				lstDevices.DataSource = value == null ? null : new List<ComponentAddress>(value);
				lstDevices.DisplayMember = nameof(ComponentAddress.Address);
			}
		}

		public FormTwList()
		{
			InitializeComponent();
		}

		private void InitializeComponent()
		{
			this.lstDevices = new ListBox();
			this.btnClose = new Button();
			this.SuspendLayout();
			// 
			// lstDevices
			// 
			this.lstDevices.Dock = DockStyle.Fill;
			this.lstDevices.Name = "lstDevices";
			this.lstDevices.TabIndex = 0;
			// 
			// btnClose
			// 
			this.btnClose.DialogResult = DialogResult.OK;
			this.btnClose.Dock = DockStyle.Bottom;
			this.btnClose.Name = "btnClose";
			this.btnClose.Size = new Size(75, 23);
			this.btnClose.TabIndex = 1;
			this.btnClose.Text = "Close";
			this.btnClose.UseVisualStyleBackColor = true;
			// 
			// FormTwList
			// 
			this.AcceptButton = this.btnClose;
			this.CancelButton = this.btnClose;
			this.ClientSize = new Size(260, 300);
			this.Controls.Add(this.lstDevices);
			this.Controls.Add(this.btnClose);
			this.MaximizeBox = false;
			this.MinimizeBox = false;
			this.Name = "FormTwList";
			this.ShowInTaskbar = false;
			this.StartPosition = FormStartPosition.CenterParent;
			this.Text = "Registered tunable whites";
			this.ResumeLayout(false);
		}
	}
}
