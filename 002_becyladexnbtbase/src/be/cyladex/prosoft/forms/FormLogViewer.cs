/*
 * Hosts one docked TTLogDevice and passes the log stream, line count and start time through to it.
 * A log stream assigned before the form has loaded is held in temp and handed to the device in
 * OnLoad, so callers can set LogStream right after construction.
 */
using System;
using System.Windows.Forms;

namespace be.cyladex.prosoft.forms
{
	/// <summary>
	/// Summary description for FormLogViewer.
	/// </summary>
	public class FormLogViewer : System.Windows.Forms.Form
	{
		private bool isLoaded = false;
		private System.IObservable<be.cyladex.nbtbase.classes.LogEntry> temp;
		private System.ComponentModel.IContainer components = null;
		private be.cyladex.nbtbase.forms.diagnostics.TTLogDevice ttLogDevice1;

		public System.IObservable<nbtbase.classes.LogEntry> LogStream
		{
			get
			{
				return ttLogDevice1.LogStream;
			}
			set
			{
				// Until OnLoad has run, the value is only parked in temp, and the getter still
				// returns the device's stream, which InitializeComponent set to null.
				if (isLoaded)
				{
					ttLogDevice1.LogStream = value;
				}
				else
				{
					temp = value;
				}
			}
		}

		public void SetNrOfLogLines(long value)
		{
			ttLogDevice1.NrOfLogLines = value;
		}

		public void SetStartTime(DateTime startTime)
		{
			ttLogDevice1.SetStartTime(startTime);
		}


		public FormLogViewer()
		{
            InitializeComponent();
            be.cyladex.nbtbase.classes.ScreenPlacement.KeepOnScreen(this);
		}

		protected override void  OnLoad(EventArgs e)
		{
			base.OnLoad (e);
			// isLoaded must be true before the reassignment; otherwise the setter would just store
			// temp back into itself. If temp is null, the device keeps its null stream.
			isLoaded = true;
			if (temp != null)
			{
				this.LogStream = temp;
			}
		}

		/// <summary>
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose(bool disposing)
		{
			if (disposing)
			{
				if (components != null)
				{
					components.Dispose();
				}
			}
			base.Dispose( disposing );
		}

		#region Windows Form Designer generated code
		/// <summary>
		/// Required method for Designer support - do not modify
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
            this.ttLogDevice1 = new be.cyladex.nbtbase.forms.diagnostics.TTLogDevice(be.cyladex.nbtbase.forms.diagnostics.TTLogDevice.LogType.FILE);
            this.SuspendLayout();
            // 
            // ttLogDevice1
            // 
            this.ttLogDevice1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.ttLogDevice1.Location = new System.Drawing.Point(0, 0);
            this.ttLogDevice1.LogStream = null;
            this.ttLogDevice1.Name = "ttLogDevice1";
            this.ttLogDevice1.Size = new System.Drawing.Size(1060, 582);
            this.ttLogDevice1.TabIndex = 0;
            // 
            // FormLogViewer
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(1060, 582);
            this.Controls.Add(this.ttLogDevice1);
            this.Name = "FormLogViewer";
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.Text = "FormLogViewer";
            this.ResumeLayout(false);
        }

        #endregion
    }
}
