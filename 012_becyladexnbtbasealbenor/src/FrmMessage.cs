using System;
using System.Windows.Forms;

namespace be.cyladex.nbtbase.albenor
{
	/// <summary>
	/// A small progress window shown while a long task runs on the UI thread. While TmrProgress
	/// runs, the bar moves on by itself and starts again at the end, since the task reports no
	/// amount of work.
	/// </summary>
	public class FrmMessage : Form
	{
		private Label lblMessage;
		private ProgressBar pgbProgress;
		public Timer TmrProgress;

		public FrmMessage()
		{
			InitializeComponent();
		}

		public int Val
		{
			get { return pgbProgress.Value; }
			set { pgbProgress.Value = Math.Max(pgbProgress.Minimum, Math.Min(pgbProgress.Maximum, value)); }
		}

		public void ShowSavingIRDB()
		{
			Text = "IR database";
			lblMessage.Text = "Saving the IR database...";
		}

		private void TmrProgress_Tick(object sender, EventArgs e)
		{
			Val = Val >= pgbProgress.Maximum ? pgbProgress.Minimum : Val + pgbProgress.Step;
		}

		protected override void Dispose(bool disposing)
		{
			if (disposing)
			{
				TmrProgress.Dispose();
			}
			base.Dispose(disposing);
		}

		private void InitializeComponent()
		{
			this.lblMessage = new Label();
			this.pgbProgress = new ProgressBar();
			this.TmrProgress = new Timer();
			this.SuspendLayout();

			this.lblMessage.SetBounds(12, 12, 296, 20);
			this.pgbProgress.SetBounds(12, 40, 296, 20);
			this.pgbProgress.Step = 5;
			this.TmrProgress.Interval = 100;
			this.TmrProgress.Tick += new EventHandler(this.TmrProgress_Tick);

			this.ClientSize = new System.Drawing.Size(320, 72);
			this.Controls.Add(this.lblMessage);
			this.Controls.Add(this.pgbProgress);
			this.FormBorderStyle = FormBorderStyle.FixedDialog;
			this.ControlBox = false;
			this.ShowInTaskbar = false;
			this.StartPosition = FormStartPosition.CenterScreen;
			this.Name = "FrmMessage";
			this.ResumeLayout(false);
		}
	}
}
