/*
 * Base for serial tester panels: it holds the SerialCommunicator in use and four click events for
 * record, batch record, test and delete. Subclasses call the protected Raise methods from their
 * own buttons, and each one passes this control, not the button, to subscribers. SetButtonsEnabled
 * is a no-op here that subclasses override to map the three flags onto their own controls.
 */
using System;
using System.ComponentModel;
using System.Windows.Forms;
using be.cyladex.nbtbase.albenor.albenor.communication;

namespace be.cyladex.nbtbase.albenor.albenor.userControls
{
	public class ucTest : UserControl
	{
		private IContainer components = null;

		/// <summary>
		/// Hidden from the designer's property grid and kept out of generated designer code.
		/// </summary>
		[Browsable(false)]
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		public SerialCommunicator Communicator { get; set; }

		public event SerialTesterClickEventHandler ButtonRecord_Clicked;

		public event SerialTesterClickEventHandler ButtonBatchRecord_Clicked;

		public event SerialTesterClickEventHandler ButtonTest_Clicked;

		public event SerialTesterClickEventHandler ButtonDelete_Clicked;

		public ucTest()
		{
			InitializeComponent();
		}

		/// <summary>
		/// The sender and event arguments are ignored; nothing is raised without subscribers.
		/// </summary>
		protected void RaiseButtonRecord_ClickedEvent(object sender, EventArgs e)
		{
			if (this.ButtonRecord_Clicked != null)
			{
				this.ButtonRecord_Clicked(this);
			}
		}

		protected void RaiseButtonBatchRecord_ClickedEvent(object sender, EventArgs e)
		{
			if (this.ButtonBatchRecord_Clicked != null)
			{
				this.ButtonBatchRecord_Clicked(this);
			}
		}

		protected void RaiseButtonTest_ClickedEvent(object sender, EventArgs e)
		{
			if (this.ButtonTest_Clicked != null)
			{
				this.ButtonTest_Clicked(this);
			}
		}

		protected void RaiseButtonDelete_ClickedEvent(object sender, EventArgs e)
		{
			if (this.ButtonDelete_Clicked != null)
			{
				this.ButtonDelete_Clicked(this);
			}
		}

		/// <summary>
		/// Base version does nothing.
		/// </summary>
		internal virtual void SetButtonsEnabled(bool record, bool test, bool delete)
		{
		}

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
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(ucTest));
			this.SuspendLayout();
			resources.ApplyResources(this, "$this");
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.Name = "ucTest";
			this.ResumeLayout(false);
		}
	}
}
