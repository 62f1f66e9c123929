/*
 * Tester panel that talks to a device over telnet through a TelnetCommunicator, which it installs
 * as the inherited Communicator. The status label, address box and both buttons are bound to
 * communicator properties. Each communicator PropertyChanged is re-raised on this control's
 * thread, and that event re-reads every binding. Initialize sets the address, device and ASCII
 * mode, routes console output into the rich text box, and connects. The send button raises the
 * inherited test-click event.
 */
using System;
using System.Drawing;
using System.Resources;
using System.Windows.Forms;
using be.cyladex.nbtbase.albenor.albenor.communication;
using System.ComponentModel;
using be.cyladex.nbtbase.albenor.albenor.interfaces;
using be.cyladex.irtable.irtable.serialtype;

namespace be.cyladex.nbtbase.albenor.albenor.userControls
{
	public partial class ucTelnetDisplay : ucTest, INotifyPropertyChanged, ILineSupportedTester
	{
		private delegate void SetControlCallback(string text);

		private delegate void SetTextCallback(string text, Color color);

		private ResourceManager RmIR = new ResourceManager("be.cyladex.resources.Resources.IRSoftRes", typeof(be.cyladex.resources.Resources.ProsoftNames).Assembly);

		/// <summary>
		/// These three properties forward to the communicator, so Communicator must still hold a
		/// TelnetCommunicator or the casts throw.
		/// </summary>
		public bool IsAsciiComms
		{
			get
			{
				return ((TelnetCommunicator)Communicator).IsAsciiComms;
			}
			set
			{
				((TelnetCommunicator)Communicator).IsAsciiComms = value;
			}
		}

		public bool AddCarriageReturn
		{
			get
			{
				return ((TelnetCommunicator)Communicator).AddCarriageReturn;
			}
			set
			{
				((TelnetCommunicator)Communicator).AddCarriageReturn = value;
			}
		}

		public bool AddLineFeed
		{
			get
			{
				return ((TelnetCommunicator)Communicator).AddLineFeed;
			}
			set
			{
				((TelnetCommunicator)Communicator).AddLineFeed = value;
			}
		}

		public event PropertyChangedEventHandler PropertyChanged;

		public ucTelnetDisplay()
		{
			// The communicator must exist before the bindings below, and InitializeComponent must
			// run first so the bound controls exist.
			Communicator = new TelnetCommunicator();
			InitializeComponent();
			statusTextBox.DataBindings.Add("Text", Communicator, "ConnStatusName");
			ipTextBox.DataBindings.Add("Text", Communicator, "IpAddress");
			connectButton.DataBindings.Add("Enabled", Communicator, "ConnectButtonAvailable");
			connectButton.DataBindings.Add("Text", Communicator, "ConnectButtonText");
			sendButton.DataBindings.Add("Enabled", Communicator, "SendButtonAvailable");
			ipTextBox.DataBindings.Add("Enabled", Communicator, "ConnectButtonAvailable");
			// Mono's bindings follow only <Property>Changed events, not INotifyPropertyChanged: the
			// communicator's changes, made on its socket threads too, are read into them on this
			// control's thread.
			((TelnetCommunicator)Communicator).PropertyChanged += (sender, e) => NotifyPropertyChanged(e.PropertyName);
			// Any change, whatever its name, re-reads all bindings on the four controls.
			PropertyChanged += (sender, e) => { foreach (Control control in new Control[] { statusTextBox, ipTextBox, connectButton, sendButton }) foreach (Binding binding in control.DataBindings) binding.ReadValue(); };
		}

		/// <summary>
		/// Call once per control: each call subscribes SetTelnetConsoleText again, and it connects
		/// straight away.
		/// </summary>
		public void Initialize(string ipAddress, SerialType device, bool isAsciiComms)
		{
			((TelnetCommunicator)Communicator).IpAddress = ipAddress;
			((TelnetCommunicator)Communicator).mDevice = device;
			((TelnetCommunicator)Communicator).IsAsciiComms = isAsciiComms;
			((TelnetCommunicator)Communicator).consoleCallbackHandler += SetTelnetConsoleText;
			((TelnetCommunicator)Communicator).Connect();
		}

		/// <summary>
		/// Reserves 200 px of height while shown and none while hidden.
		/// </summary>
		protected override void OnVisibleChanged(EventArgs e)
		{
			base.OnVisibleChanged(e);
			if (base.Visible)
			{
				MinimumSize = new Size(0, 200);
			}
			else
			{
				MinimumSize = new Size(0, 0);
			}
		}

		private void connectButton_Click(object sender, EventArgs e)
		{
			((TelnetCommunicator)Communicator).Connect();
		}

		/// <summary>
		/// Only the test flag reaches the communicator; record and delete are ignored.
		/// </summary>
		internal override void SetButtonsEnabled(bool record, bool test, bool delete)
		{
			((TelnetCommunicator)Communicator).SetTestEnabled(test);
		}

		/// <summary>
		/// Calls from other threads are re-run on the UI thread through Invoke, which waits for
		/// them. Collapsing the selection at the end before setting its colour makes only the
		/// appended line take that colour.
		/// </summary>
		public void SetTelnetConsoleText(string text, Color color)
		{
			if (telnetTextBox.InvokeRequired)
			{
				SetTextCallback method = SetTelnetConsoleText;
				Invoke(method, text, color);
				return;
			}
			telnetTextBox.SelectionStart = telnetTextBox.TextLength;
			telnetTextBox.SelectionLength = 0;
			telnetTextBox.SelectionColor = color;
			telnetTextBox.AppendText(text + "\r\n");
			telnetTextBox.ScrollToCaret();
		}

		private void sendButton_Click(object sender, EventArgs e)
		{
			RaiseButtonTest_ClickedEvent(sender, e);
		}

		/// <summary>
		/// Nothing is raised without subscribers; off the UI thread the method re-invokes itself
		/// there.
		/// </summary>
		private void NotifyPropertyChanged(string propertyname)
		{
			if (this.PropertyChanged != null)
			{
				if (base.InvokeRequired)
				{
					SetControlCallback method = NotifyPropertyChanged;
					Invoke(method, propertyname);
				}
				else
				{
					this.PropertyChanged(this, new PropertyChangedEventArgs(propertyname));
				}
			}
		}
	}
}
