/*
 * Dialog that wraps a RoomSelector with an OK/Cancel panel. The parameterized constructor hands
 * the caller's visible-room list and the full room list to the selector, and wires both buttons.
 * OK calls ConfirmChanges, which rewrites that same list in place; Cancel only closes. The
 * parameterless constructor does none of this wiring, so its buttons do nothing.
 */
using be.cyladex.nbtbase.classes;
using be.cyladex.nbtbase.usercontrols;
using be.cyladex.nbtfile.doip;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Windows.Forms;

namespace be.cyladex.nbtbase.forms
{
    public class FormSelectRoom : Form
    {
        private IContainer components;
        private OKCancelPanel okCancelPanel1;
        private RoomSelector roomSelector1;

        public FormSelectRoom()
        {
            InitializeComponent();

        }

        /// <summary>
        /// RoomSelector.Init already removes ids missing from allRooms from visibleRooms, so the
        /// caller's list can change even if the user cancels.
        /// </summary>
        public FormSelectRoom(List<int>visibleRooms, TTSortedList<int,TTRoom>allRooms)
        {
            InitializeComponent();
            roomSelector1.Init(visibleRooms, allRooms);
            this.AcceptButton = okCancelPanel1.OKButton;
            this.CancelButton = okCancelPanel1.CancelButton;
            okCancelPanel1.OKButton.Click += this.OKButton_Click;
            okCancelPanel1.CancelButton.Click += this.CancelButton_Click;
        }

        private void CancelButton_Click(object sender, EventArgs e)
        {
            Close();
        }

        private void OKButton_Click(object sender, EventArgs e)
        {
            // Must run before Close so the checked rows are copied into the caller's list.
            roomSelector1.ConfirmChanges();
            Close();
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
            ComponentResourceManager resources = new ComponentResourceManager(typeof(FormSelectRoom));
            this.roomSelector1 = new RoomSelector();
            this.okCancelPanel1 = new OKCancelPanel();
            this.SuspendLayout();
            // 
            // roomSelector1
            // 
            resources.ApplyResources(this.roomSelector1, "roomSelector1");
            this.roomSelector1.Name = "roomSelector1";
            // 
            // okCancelPanel1
            // 
            resources.ApplyResources(this.okCancelPanel1, "okCancelPanel1");
            this.okCancelPanel1.Name = "okCancelPanel1";
            // 
            // FormSelectRoom
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = AutoScaleMode.Font;
            this.Controls.Add(this.roomSelector1);
            this.Controls.Add(this.okCancelPanel1);
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "FormSelectRoom";
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
