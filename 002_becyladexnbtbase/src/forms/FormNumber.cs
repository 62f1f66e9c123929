/*
 * Asks for a number in a small dialog and leaves it in NewID for the caller. OK accepts only
 * values from 1 to 16777215 and then closes. Cancel sets NewID to 0, and Load also resets it to 0,
 * so 0 remains when no number was accepted. After the designer layout, translate replaces the
 * captions with strings from a resource manager.
 */
using System;
using System.Text;
using System.Windows.Forms;

namespace be.cyladex.nbtbase.forms
{
    public class FormNumber : Form
    {
        /// <summary>
        /// Read by the caller after the dialog closes; 0 means no number was accepted.
        /// </summary>
        public uint NewID;

        private Label LblEnterNbr;
        private TextBox TxtNbr;
        private Button CmdOK;
        private Button CmdCancel;     
        private System.Resources.ResourceManager RmTxt;    
        private System.ComponentModel.Container components = null;   
       
        public FormNumber()
        {
            RmTxt = new System.Resources.ResourceManager("be.cyladex.resources.Resources.CardSoftRes", typeof(be.cyladex.resources.Resources.ProsoftNames).Assembly);
            //
            // Required for Windows Form Designer support
            //
            InitializeComponent();
            translate();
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
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code
        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FormNumber));
            this.LblEnterNbr = new System.Windows.Forms.Label();
            this.TxtNbr = new System.Windows.Forms.TextBox();
            this.CmdOK = new System.Windows.Forms.Button();
            this.CmdCancel = new System.Windows.Forms.Button();
            this.SuspendLayout();
            // 
            // LblEnterNbr
            // 
            resources.ApplyResources(this.LblEnterNbr, "LblEnterNbr");
            this.LblEnterNbr.Name = "LblEnterNbr";
            // 
            // TxtNbr
            // 
            resources.ApplyResources(this.TxtNbr, "TxtNbr");
            this.TxtNbr.Name = "TxtNbr";
            // 
            // CmdOK
            // 
            resources.ApplyResources(this.CmdOK, "CmdOK");
            this.CmdOK.Name = "CmdOK";
            this.CmdOK.Click += new System.EventHandler(this.CmdOK_Click);
            // 
            // CmdCancel
            // 
            resources.ApplyResources(this.CmdCancel, "CmdCancel");
            this.CmdCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.CmdCancel.Name = "CmdCancel";
            this.CmdCancel.Click += new System.EventHandler(this.CmdCancel_Click);
            // 
            // FormNumber
            // 
            this.AcceptButton = CmdOK;
            resources.ApplyResources(this, "$this");
            this.CancelButton = CmdCancel;
            this.ControlBox = false;
            this.Controls.Add(this.CmdCancel);
            this.Controls.Add(this.CmdOK);
            this.Controls.Add(this.TxtNbr);
            this.Controls.Add(this.LblEnterNbr);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.Name = "FormNumber";
            this.ShowInTaskbar = false;
            this.Load += new System.EventHandler(this.FrmNumber_Load);
            this.ResumeLayout(false);
            this.PerformLayout();

        }
        #endregion

        private void CmdOK_Click(object sender, System.EventArgs e)
        {
            long lNr = 0;
           

            try
            {
                // Prefixing "0" turns empty text into 0. Text that fails to convert, such as
                // "abc", or "-5" (which becomes "0-5"), leaves lNr at 0, so both are rejected
                // below; "42" gives 42.
                lNr = Convert.ToInt64("0" + TxtNbr.Text);
            }
            catch (System.Exception)
            {
            }


            // Out-of-range input keeps the dialog open, shows a message and selects the text for
            // retyping.
            if (lNr < 1 || lNr > 16777215)
            {
                MessageBox.Show(this, RmTxt.GetString("enter_correct_nbr"), Application.ProductName);
                TxtNbr.Focus();
                TxtNbr.SelectAll();
                return;
            }

            this.NewID = (uint)lNr;
            this.Close();
        }

        private void FrmNumber_Load(object sender, System.EventArgs e)
        {
            // Resets the result each time the form loads, so a reused dialog does not return an
            // earlier number.
            this.NewID = 0;
        }

        private void CmdCancel_Click(object sender, System.EventArgs e)
        {
            this.NewID = 0;
            this.Close();
        }

        /// <summary>
        /// Overwrites the designer captions with resource strings, so it must run after
        /// InitializeComponent has created the controls.
        /// </summary>
        private void translate()
        {
            this.Text = RmTxt.GetString("addcardnumber");
            CmdCancel.Text = RmTxt.GetString("cancel");
            CmdOK.Text = RmTxt.GetString("ok");
            LblEnterNbr.Text = RmTxt.GetString("enternumber");

        }
    }
}
