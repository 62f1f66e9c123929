/*
 * Shows an interface drop-down and four buttons, with an IrCommunicator as its Communicator.
 * SetConnectionsInfo empties the list and the address, then the communicator scans the
 * connections. It reports each interface it finds through IrCookieStatusReceived, whose handler
 * appends it to the list. A later choice by the user overwrites the address. Button clicks are
 * passed to raise methods of the ucTest base.
 */
using System;
using System.Collections.Generic;
using System.Resources;
using System.Threading.Tasks;
using System.Windows.Forms;
using Cyladex.Doip.Connection;
using be.cyladex.nbtbase.doip;
using be.cyladex.nbtbase.albenor.albenor.communication;

namespace be.cyladex.nbtbase.albenor.albenor.userControls
{
	/// <summary>
	/// Tester panel for IR codes. The IR interfaces found on the connected central units are
	/// listed, and the chosen one is the address the IrCommunicator records from and sends to.
	/// </summary>
	public class ucTestIR : ucTest
	{
		private ResourceManager RmIR = new ResourceManager("be.cyladex.resources.Resources.IRSoftRes", typeof(be.cyladex.resources.Resources.ProsoftNames).Assembly);

		private ComboBox cmbInterfaces;
		private Button btnRecord;
		private Button btnBatchRecord;
		private Button btnTest;
		private Button btnDelete;

		public ucTestIR()
		{
			// Assigned before the subscription below, which casts Communicator to IrCommunicator.
			Communicator = new IrCommunicator();
			InitializeComponent();
			((IrCommunicator)Communicator).IrCookieStatusReceived += IrCommunicator_IrCookieStatusReceived;
		}

		/// <summary>
		/// The interface list is filled again from the given connections.
		/// </summary>
		public async Task SetConnectionsInfo(IDictionary<byte, IApiGateway> connections)
		{
			// Clearing first empties the selection, so the handler below selects the first
			// interface that the new scan reports.
			cmbInterfaces.Items.Clear();
			((IrCommunicator)Communicator).CurrentAddress = null;
			await ((IrCommunicator)Communicator).SetConnectionsInfo(connections);
		}

		/// <summary>
		/// Interfaces can be reported off the UI thread, so the call is marshalled first. The
		/// first interface found is selected.
		/// </summary>
		private void IrCommunicator_IrCookieStatusReceived(IrCommunicator sender, BusAdres adres)
		{
			if (InvokeRequired)
			{
				// Invoke blocks until the handler runs again on the UI thread.
				Invoke(new IrCookieInterfaceStatusReceivedEventHandler(IrCommunicator_IrCookieStatusReceived), sender, adres);
				return;
			}
			cmbInterfaces.Items.Add(adres);
			if (cmbInterfaces.SelectedItem == null)
			{
				cmbInterfaces.SelectedItem = adres;
				// Setting SelectedItem in code does not raise SelectionChangeCommitted, so the
				// address is set here.
				sender.CurrentAddress = adres;
			}
		}

		private void cmbInterfaces_SelectionChangeCommitted(object sender, EventArgs e)
		{
			((IrCommunicator)Communicator).CurrentAddress = (BusAdres)cmbInterfaces.SelectedItem;
		}

		internal override void SetButtonsEnabled(bool record, bool test, bool delete)
		{
			btnRecord.Enabled = record;
			// Batch record shares the record flag.
			btnBatchRecord.Enabled = record;
			btnTest.Enabled = test;
			btnDelete.Enabled = delete;
		}

		private void InitializeComponent()
		{
			this.cmbInterfaces = new ComboBox();
			this.btnRecord = new Button();
			this.btnBatchRecord = new Button();
			this.btnTest = new Button();
			this.btnDelete = new Button();
			FlowLayoutPanel flpButtons = new FlowLayoutPanel();
			this.SuspendLayout();

			this.cmbInterfaces.DropDownStyle = ComboBoxStyle.DropDownList;
			this.cmbInterfaces.Width = 200;
			this.cmbInterfaces.Margin = new Padding(3, 5, 3, 3);
			this.cmbInterfaces.SelectionChangeCommitted += new EventHandler(this.cmbInterfaces_SelectionChangeCommitted);
			this.btnRecord.Text = "Record";
			this.btnRecord.AutoSize = true;
			this.btnRecord.Click += new EventHandler(this.RaiseButtonRecord_ClickedEvent);
			this.btnBatchRecord.Text = "Batch record";
			this.btnBatchRecord.AutoSize = true;
			this.btnBatchRecord.Click += new EventHandler(this.RaiseButtonBatchRecord_ClickedEvent);
			this.btnTest.Text = "Test";
			this.btnTest.AutoSize = true;
			this.btnTest.Click += new EventHandler(this.RaiseButtonTest_ClickedEvent);
			this.btnDelete.Text = RmIR.GetString("Delete");
			this.btnDelete.AutoSize = true;
			this.btnDelete.Click += new EventHandler(this.RaiseButtonDelete_ClickedEvent);

			flpButtons.Dock = DockStyle.Fill;
			flpButtons.AutoSize = true;
			flpButtons.WrapContents = false;
			flpButtons.Controls.Add(this.cmbInterfaces);
			flpButtons.Controls.Add(this.btnRecord);
			flpButtons.Controls.Add(this.btnBatchRecord);
			flpButtons.Controls.Add(this.btnTest);
			flpButtons.Controls.Add(this.btnDelete);

			this.Controls.Add(flpButtons);
			this.Name = "ucTestIR";
			this.ResumeLayout(false);
			this.PerformLayout();
		}
	}
}
