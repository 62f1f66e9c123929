using System.ComponentModel;
using System.Resources;
using System.Windows.Forms;

namespace be.cyladex.nbtbase.albenor.albenor.userControls
{
	public partial class ucTelnetDisplay
	{
		private IContainer components = null;

		private TextBox ipTextBox;

		private GroupBox telnetGroupBox;

		private Label ipLabel;

		private Label statusTextBox;

		private Label statusLabel;

		private Button connectButton;

		private RichTextBox telnetTextBox;

		private TableLayoutPanel tableLayoutPanel1;

		private Panel panel6;

		private Panel panel5;

		private Panel panel4;

		private Panel panel3;

		private Panel panel1;

		private Panel panel2;

		private Panel panel7;

		private Button sendButton;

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
			ComponentResourceManager componentResourceManager = new ComponentResourceManager(typeof(ucTelnetDisplay));
			ipTextBox = new TextBox();
			telnetGroupBox = new GroupBox();
			tableLayoutPanel1 = new TableLayoutPanel();
			panel6 = new Panel();
			statusTextBox = new Label();
			panel5 = new Panel();
			statusLabel = new Label();
			panel4 = new Panel();
			panel3 = new Panel();
			connectButton = new Button();
			telnetTextBox = new RichTextBox();
			panel1 = new Panel();
			ipLabel = new Label();
			panel2 = new Panel();
			panel7 = new Panel();
			sendButton = new Button();
			telnetGroupBox.SuspendLayout();
			tableLayoutPanel1.SuspendLayout();
			panel6.SuspendLayout();
			panel5.SuspendLayout();
			panel3.SuspendLayout();
			panel1.SuspendLayout();
			panel2.SuspendLayout();
			panel7.SuspendLayout();
			SuspendLayout();
			componentResourceManager.ApplyResources(ipTextBox, "ipTextBox");
			ipTextBox.Name = "ipTextBox";
			telnetGroupBox.Controls.Add(tableLayoutPanel1);
			componentResourceManager.ApplyResources(telnetGroupBox, "telnetGroupBox");
			telnetGroupBox.Name = "telnetGroupBox";
			telnetGroupBox.TabStop = false;
			componentResourceManager.ApplyResources(tableLayoutPanel1, "tableLayoutPanel1");
			tableLayoutPanel1.Controls.Add(panel6, 6, 0);
			tableLayoutPanel1.Controls.Add(panel5, 5, 0);
			tableLayoutPanel1.Controls.Add(panel4, 4, 0);
			tableLayoutPanel1.Controls.Add(panel3, 2, 0);
			tableLayoutPanel1.Controls.Add(telnetTextBox, 0, 1);
			tableLayoutPanel1.Controls.Add(panel1, 0, 0);
			tableLayoutPanel1.Controls.Add(panel2, 1, 0);
			tableLayoutPanel1.Controls.Add(panel7, 3, 0);
			tableLayoutPanel1.Name = "tableLayoutPanel1";
			componentResourceManager.ApplyResources(panel6, "panel6");
			panel6.Controls.Add(statusTextBox);
			panel6.Name = "panel6";
			componentResourceManager.ApplyResources(statusTextBox, "statusTextBox");
			statusTextBox.Name = "statusTextBox";
			componentResourceManager.ApplyResources(panel5, "panel5");
			panel5.Controls.Add(statusLabel);
			panel5.Name = "panel5";
			componentResourceManager.ApplyResources(statusLabel, "statusLabel");
			statusLabel.Name = "statusLabel";
			componentResourceManager.ApplyResources(panel4, "panel4");
			panel4.Name = "panel4";
			componentResourceManager.ApplyResources(panel3, "panel3");
			panel3.Controls.Add(connectButton);
			panel3.Name = "panel3";
			componentResourceManager.ApplyResources(connectButton, "connectButton");
			connectButton.Name = "connectButton";
			connectButton.UseVisualStyleBackColor = true;
			connectButton.Click += connectButton_Click;
			tableLayoutPanel1.SetColumnSpan(telnetTextBox, 7);
			componentResourceManager.ApplyResources(telnetTextBox, "telnetTextBox");
			telnetTextBox.Name = "telnetTextBox";
			telnetTextBox.ReadOnly = true;
			componentResourceManager.ApplyResources(panel1, "panel1");
			panel1.Controls.Add(ipLabel);
			panel1.Name = "panel1";
			componentResourceManager.ApplyResources(ipLabel, "ipLabel");
			ipLabel.Name = "ipLabel";
			componentResourceManager.ApplyResources(panel2, "panel2");
			panel2.Controls.Add(ipTextBox);
			panel2.Name = "panel2";
			componentResourceManager.ApplyResources(panel7, "panel7");
			panel7.Controls.Add(sendButton);
			panel7.Name = "panel7";
			componentResourceManager.ApplyResources(sendButton, "sendButton");
			sendButton.Name = "sendButton";
			sendButton.UseVisualStyleBackColor = true;
			sendButton.Click += sendButton_Click;
			componentResourceManager.ApplyResources(this, "$this");
			AutoScaleMode = AutoScaleMode.Font;
			Controls.Add(telnetGroupBox);
			MinimumSize = new System.Drawing.Size(0, 150);
			Name = "ucTelnetDisplay";
			telnetGroupBox.ResumeLayout(false);
			tableLayoutPanel1.ResumeLayout(false);
			tableLayoutPanel1.PerformLayout();
			panel6.ResumeLayout(false);
			panel6.PerformLayout();
			panel5.ResumeLayout(false);
			panel5.PerformLayout();
			panel3.ResumeLayout(false);
			panel3.PerformLayout();
			panel1.ResumeLayout(false);
			panel1.PerformLayout();
			panel2.ResumeLayout(false);
			panel2.PerformLayout();
			panel7.ResumeLayout(false);
			panel7.PerformLayout();
			ResumeLayout(false);
		}
	}
}
