using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Windows.Forms;
using be.cyladex.nbtbase.classes;
using be.cyladex.nbtbase.interfaces;

namespace be.cyladex.nbtbase.userControls
{
    /// <summary>
    /// One check box that switches the pincode protection of an item on or off. Protection id 0
    /// is off; 1 is on for every user with a pin; a higher id names a user group and is kept when
    /// the box is checked again. An address listed in the protected items of the user table is
    /// protected there, so the box shows checked and cannot be changed.
    /// </summary>
    public class PassWordProtectSelector : UserControl
    {
        private IPassWordProtectable mTarget;
        private int mCheckedId = 1;
        private bool mInit;
        private IContainer components;
        private CheckBox chbProtect;

        public PassWordProtectSelector()
        {
            InitializeComponent();
        }

        public void Init(HashSet<TTAdres> protectedItems, IPassWordProtectable target, TTAdres address, string text, string itemName = null)
        {
            this.mInit = true;
            this.mTarget = target;
            this.chbProtect.Text = text;
            if (itemName != null)
            {
                this.chbProtect.Name = "chbProtect" + itemName;
            }

            int id = target.GetProtectionID();
            if (id > 1)
            {
                this.mCheckedId = id;
            }

            if (protectedItems != null && protectedItems.Contains(address))
            {
                this.chbProtect.Checked = true;
                this.chbProtect.Enabled = false;
            }
            else
            {
                this.chbProtect.Checked = id != 0;
                this.chbProtect.Enabled = true;
            }
            this.mInit = false;
        }

        private void chbProtect_CheckedChanged(object sender, EventArgs e)
        {
            if (this.mInit || this.mTarget == null)
            {
                return;
            }
            this.mTarget.SetProtectionID(this.chbProtect.Checked ? this.mCheckedId : 0);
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
            this.chbProtect = new System.Windows.Forms.CheckBox();
            this.SuspendLayout();
            // 
            // chbProtect
            // 
            this.chbProtect.AutoSize = true;
            this.chbProtect.Dock = System.Windows.Forms.DockStyle.Fill;
            this.chbProtect.Name = "chbProtect";
            this.chbProtect.UseVisualStyleBackColor = true;
            this.chbProtect.CheckedChanged += new System.EventHandler(this.chbProtect_CheckedChanged);
            // 
            // PassWordProtectSelector
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.chbProtect);
            this.Name = "PassWordProtectSelector";
            this.Size = new System.Drawing.Size(250, 24);
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
