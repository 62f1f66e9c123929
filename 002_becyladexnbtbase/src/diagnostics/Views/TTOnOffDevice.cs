/*
 * On/off device entry, 350 by 30 pixels, that paints its feedback zone grey until initialized,
 * then yellow when on and blue when off, inside a black outline. Clicks and the error cross come
 * from TTDiagDevice.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using be.cyladex.nbtbase.doip;
using be.cyladex.nbtbase.classes;

namespace be.cyladex.nbtbase.diagnostics.Views
{
    public class TTOnOffDevice : TTDiagDevice
    {
        private System.ComponentModel.IContainer components;

        public TTOnOffDevice()
        {
        } 

        /// <summary>
        /// fnc is cast to byte, so only its low eight bits reach the address.
        /// </summary>
        public TTOnOffDevice(String name, byte cen, Int32 fnc, Int16 ld, UpdateCallback updateToParentMethod = null)
          : base(name, new TTAdres(cen, (byte)fnc, ld), 350, 30, updateToParentMethod)
        {
        }

        protected override void OnPaint(PaintEventArgs e)
        {
            base.OnPaint(e);
            if (!IsInitialized) e.Graphics.FillRectangle(Brushes.LightGray, 0, 0, mFeedbackZoneWidth, this.Height);
            else if (mIsOnState) e.Graphics.FillRectangle(Brushes.Yellow, 0, 0, mFeedbackZoneWidth, this.Height);
            else e.Graphics.FillRectangle(Brushes.Blue, 0, 0, mFeedbackZoneWidth, this.Height);

            // Height - 1 keeps the bottom edge of the outline inside the control.
            e.Graphics.DrawRectangle(Pens.Black, 0, 0, mFeedbackZoneWidth, this.Height - 1);
       

           
        }

        public override object Clone()
        {
            // Copies only name, address and callback; the on state and IsInitialized start unset.
            return new TTOnOffDevice(this.Name, Address.CentralUnit, Address.mFnc, Address.mNr, UpdateToParent);
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Component Designer generated code
        /// <summary> 
        /// Required method for Designer support - do not modify 
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
        }
        #endregion
    }
}
