/*
 * Shows a function's name in an editable box with its address in grey beside it. Init must run
 * before the box is left, since the Leave handler reads the device. Leaving the box writes a
 * non-blank name straight into the device.
 */
using System;
using System.ComponentModel;
using System.Windows.Forms;
using be.cyladex.nbtbase.forms;
using be.cyladex.nbtfile.doip;

namespace be.cyladex.nbtbase.usercontrols
{
    /// <summary>
    /// Name of a function with its address beside it; the name is edited like in
    /// NameOnlyFunctionDefinition.
    /// </summary>
    public class FullFunctionDefinition : UserControl
    {
        private FormList mParent;
        private TTDevice mFunction;
        private IContainer components;
        private InfoTextBox infoTextBox1;
        private Label lblName;
        private Label lblAddress;
        private TableLayoutPanel tableLayoutPanel1;

        public FullFunctionDefinition()
        {
            InitializeComponent();
        }

        public void Init(FormList parent, TTDevice function)
        {
            this.mParent = parent;
            this.mFunction = function;
            this.infoTextBox1.Text = this.mFunction.Name;
            // A device without an address shows an empty label.
            this.lblAddress.Text = this.mFunction.Address == null ? string.Empty : this.mFunction.Address.ToString();
        }

        /// <summary>
        /// Blank input restores the current name; other text is stored as typed.
        /// </summary>
        private void infoTextBox1_Leave(object sender, EventArgs e)
        {
            // Blank or whitespace-only text counts as empty.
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

        /// <summary>
        /// Three columns: the label and the address size to their text, and the name box takes the
        /// rest.
        /// </summary>
        private void InitializeComponent()
        {
            this.lblName = new System.Windows.Forms.Label();
            this.infoTextBox1 = new be.cyladex.nbtbase.usercontrols.InfoTextBox();
            this.lblAddress = new System.Windows.Forms.Label();
            this.tableLayoutPanel1 = new System.Windows.Forms.TableLayoutPanel();
            this.tableLayoutPanel1.SuspendLayout();
            this.SuspendLayout();
            // 
            // lblName
            // 
            this.lblName.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.lblName.AutoSize = true;
            this.lblName.Name = "lblName";
            this.lblName.Text = "Name";
            // 
            // infoTextBox1
            // 
            this.infoTextBox1.Anchor = System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right;
            this.infoTextBox1.BackColor = System.Drawing.SystemColors.Control;
            this.infoTextBox1.InfoText = "Enter name here";
            this.infoTextBox1.Name = "infoTextBox1";
            this.infoTextBox1.UsePasswordChar = false;
            this.infoTextBox1.Leave += new System.EventHandler(this.infoTextBox1_Leave);
            // 
            // lblAddress
            // 
            this.lblAddress.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.lblAddress.AutoSize = true;
            this.lblAddress.ForeColor = System.Drawing.Color.DimGray;
            this.lblAddress.Name = "lblAddress";
            // 
            // tableLayoutPanel1
            // 
            this.tableLayoutPanel1.ColumnCount = 3;
            this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.AutoSize));
            this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.AutoSize));
            this.tableLayoutPanel1.Controls.Add(this.lblName, 0, 0);
            this.tableLayoutPanel1.Controls.Add(this.infoTextBox1, 1, 0);
            this.tableLayoutPanel1.Controls.Add(this.lblAddress, 2, 0);
            this.tableLayoutPanel1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tableLayoutPanel1.Name = "tableLayoutPanel1";
            this.tableLayoutPanel1.RowCount = 1;
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            // 
            // FullFunctionDefinition
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.tableLayoutPanel1);
            this.Name = "FullFunctionDefinition";
            this.Size = new System.Drawing.Size(350, 30);
            this.tableLayoutPanel1.ResumeLayout(false);
            this.tableLayoutPanel1.PerformLayout();
            this.ResumeLayout(false);
        }
    }
}
