/*
 * Shows four random four-digit numbers and accepts the dialog only when the user types them back
 * exactly. The constructor picks and displays the code. btnOK_Click compares the typed fields with
 * it, then either sets mOk and closes or keeps the form open. Cancel closes through the designer's
 * DialogResult and leaves mOk false.
 */
using System;
using System.ComponentModel;
using System.Windows.Forms;

namespace be.cyladex.nbtbase.forms.gui 
{
	/// <summary>
	/// Designer class
	/// </summary>
	public partial class FormTestLic : System.Windows.Forms.Form
	{
		/// <summary>
		/// The four expected numbers, fixed for the lifetime of the form.
		/// </summary>
		private int i1;
		private int i2;
		private int i3;
		private int i4;
		/// <summary>
		/// btnOK_Click sets this to true just before closing, and only after a correct entry.
		/// </summary>
		public bool mOk = false;

		private System.Windows.Forms.TextBox textBox1;
		private System.Windows.Forms.Label lblCode;
		private System.Windows.Forms.TextBox textBox2;
		private System.Windows.Forms.TextBox textBox3;
		private System.Windows.Forms.TextBox textBox4;
		private System.Windows.Forms.TextBox textBox5;
		private System.Windows.Forms.Label label1;
		private System.Windows.Forms.Label label2;
		private System.Windows.Forms.Label label3;
		private System.Windows.Forms.Button btnOK;
		private System.Windows.Forms.Button btnCancel;

		public FormTestLic()
		{
			//
			// Required for Windows Form Designer support
			//
			InitializeComponent();
			Random rnd = new Random();
			// The upper bound is exclusive, so each part falls in 1000..9998.
			i1 = rnd.Next(1000, 9999);
			i2 = rnd.Next(1000, 9999);
			i3 = rnd.Next(1000, 9999);
			i4 = rnd.Next(1000, 9999);
			lblCode.Text = i1.ToString() + " - " + i2.ToString() + " - " + i3.ToString() + " - " + i4.ToString();
			// Centres the label horizontally; for example, a form width of 400 and a label width
			// of 120 give a Left of 140.
			lblCode.Left = this.Width / 2 - lblCode.Width / 2;
			this.textBox2.Focus();
		}

		private void btnOK_Click(object sender, System.EventArgs e)
		{
			int n1, n2, n3, n4;
            try
            {
                n1 = int.Parse(this.textBox2.Text);
                n2 = int.Parse(this.textBox3.Text);
                n3 = int.Parse(this.textBox4.Text);
                n4 = int.Parse(this.textBox5.Text);
            }
            catch (Exception)
            {
                // If any field is empty or not an integer, all four become 0, which can never
                // match because every part is at least 1000.
                n1 = 0;
                n2 = 0;
                n3 = 0;
                n4 = 0;
            }
            // A single wrong part rejects the whole entry, and the form stays open for another
            // attempt.
            if (i1 != n1 || i2 != n2 || i3 != n3 || i4 != n4)
			{
				MessageBox.Show("Incorrect code", "Cyladex");
				return;
			}
			mOk = true;
			this.Close();
		}

		/// <summary>
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose(bool disposing)
		{
			if (disposing)
				if (components != null)
					components.Dispose();
			base.Dispose(disposing);
		}
	}
}
