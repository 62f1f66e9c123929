/*
 * Edits the name of one TTDevice: Init copies the device name into the text box, and when the box
 * loses focus a non-blank entry is written back to the device while a blank one is replaced by the
 * current name.
 */
using System;
using System.ComponentModel;
using System.Windows.Forms;
using be.cyladex.nbtbase.forms;
using be.cyladex.nbtfile.doip;

namespace be.cyladex.nbtbase.usercontrols
{
    public class NameOnlyFunctionDefinition : UserControl
    {
        private FormList mParent;
        private TTDevice mFunction;
        private IContainer components;
        private InfoTextBox infoTextBox1;
        private Label lblName;
        private TableLayoutPanel tableLayoutPanel1;
        private Panel panel1;
        private Panel panel2;
        /// <summary>
        /// Width of the name box only, not of the whole control.
        /// </summary>
        public int NameWidth
        {
            get { return infoTextBox1.Width; }
            set { infoTextBox1.Width = value; }
        }

        public NameOnlyFunctionDefinition()
        {
            InitializeComponent();
        }

        public void Init(FormList parent, TTDevice function)
        {
            this.mParent = parent;
            this.mFunction = function;
            this.infoTextBox1.Text = this.mFunction.Name;
        }

        /// <summary>
        /// Init must have run before the box can lose focus, since this reads mFunction.
        /// Whitespace-only text such as "   " counts as blank, but a non-blank entry is stored
        /// untrimmed, so " Pump " keeps its spaces.
        /// </summary>
        private void infoTextBox1_Leave(object sender, EventArgs e)
        {
            if (this.infoTextBox1.Text.Trim().Equals(string.Empty))
            {
                this.infoTextBox1.Text = this.mFunction.Name;
            }
            else
            {
                this.mFunction.Name = this.infoTextBox1.Text;
            }
        }
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(NameOnlyFunctionDefinition));
            this.lblName = new System.Windows.Forms.Label();
            this.infoTextBox1 = new be.cyladex.nbtbase.usercontrols.InfoTextBox();
            this.tableLayoutPanel1 = new System.Windows.Forms.TableLayoutPanel();
            this.panel1 = new System.Windows.Forms.Panel();
            this.panel2 = new System.Windows.Forms.Panel();
            this.tableLayoutPanel1.SuspendLayout();
            this.panel1.SuspendLayout();
            this.panel2.SuspendLayout();
            this.SuspendLayout();
            // 
            // lblName
            // 
            resources.ApplyResources(this.lblName, "lblName");
            this.lblName.Name = "lblName";
            // 
            // infoTextBox1
            // 
            resources.ApplyResources(this.infoTextBox1, "infoTextBox1");
            this.infoTextBox1.BackColor = System.Drawing.SystemColors.Control;
            this.infoTextBox1.InfoText = "Enter name here";
            this.infoTextBox1.Name = "infoTextBox1";
            this.infoTextBox1.UsePasswordChar = false;
            this.infoTextBox1.Leave += new System.EventHandler(this.infoTextBox1_Leave);
            // 
            // tableLayoutPanel1
            // 
            resources.ApplyResources(this.tableLayoutPanel1, "tableLayoutPanel1");
            this.tableLayoutPanel1.Controls.Add(this.panel1, 0, 0);
            this.tableLayoutPanel1.Controls.Add(this.panel2, 1, 0);
            this.tableLayoutPanel1.Name = "tableLayoutPanel1";
            // 
            // panel1
            // 
            this.panel1.Controls.Add(this.lblName);
            resources.ApplyResources(this.panel1, "panel1");
            this.panel1.Name = "panel1";
            // 
            // panel2
            // 
            this.panel2.Controls.Add(this.infoTextBox1);
            resources.ApplyResources(this.panel2, "panel2");
            this.panel2.Name = "panel2";
            // 
            // NameOnlyFunctionDefinition
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.tableLayoutPanel1);
            this.Name = "NameOnlyFunctionDefinition";
            this.tableLayoutPanel1.ResumeLayout(false);
            this.tableLayoutPanel1.PerformLayout();
            this.panel1.ResumeLayout(false);
            this.panel1.PerformLayout();
            this.panel2.ResumeLayout(false);
            this.ResumeLayout(false);
            this.PerformLayout();

        }
    }
}
