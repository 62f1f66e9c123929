/*
 * Base control for a diagnostics device entry: it stores the device address and a parent callback,
 * draws the name and, when in error, the error message in bold red, then crosses out the left
 * feedback zone with a red X. The cross is drawn in WndProc after each WM_PAINT, on top of what
 * OnPaint produced. A click inside the feedback zone passes the address to UpdateToParent and then
 * awaits OnUpdateToParent. Subclasses change the margins and override CreateCustomLayout,
 * OnPaintOver, GetSetting and Clone.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using be.cyladex.nbtbase.forms.diagnostics;
using be.cyladex.nbtbase.classes;
using be.cyladex.nbtbase.diagnostics.Views;
using System.Threading.Tasks;

namespace be.cyladex.nbtbase.diagnostics.Views
{
    public class TTDiagDevice : UserControl, ICloneable, IDiagDevices
    {
        protected TTAdres mAdres;
        /// <summary>
        /// Called with mAdres when the user acts on the device; when it is null nothing is
        /// reported.
        /// </summary>
        internal UpdateCallback UpdateToParent;
        protected bool mIsOnState;
        public bool mIsInError;
        protected bool mAllowClick;
        private System.ComponentModel.IContainer components;

        protected static readonly Font NORMAL_FONT = new Font("Arial", 8.25f);
        protected static readonly Font ERROR_FONT = new Font("Arial", 8.25f, FontStyle.Bold);
        protected static readonly Pen ERROR_PEN = new Pen(Brushes.Red, 3);

        protected string mErrorMessage = "";

        /// <summary>
        /// Pixel offsets of the name and error text; subclasses with a wider feedback zone move
        /// them to the right.
        /// </summary>
        protected int mNameTopMargin = 2;
        protected int mErrorMessageTopMargin = 17;

        protected int mNameLeftMargin = 32;
        protected int mErrorMessageLeftMargin = 32;

        /// <summary>
        /// Width of the left area that accepts clicks and receives the error cross.
        /// </summary>
        protected int mFeedbackZoneWidth = 30;
                
        string IDiagDevices.Name {
            get {
                return Name;
            }
        }

        public TTAdres Address {
            get { return mAdres; }
        }

        //constructor
        public TTDiagDevice() {
            InitializeComponent();
            // Runs from the base constructor, so an override executes before the subclass
            // constructor body and before name, address and size are assigned.
            CreateCustomLayout();
        }

        protected virtual void CreateCustomLayout() {
           // do nothing
        }

        public TTDiagDevice(string name, TTAdres address, int width, int height, UpdateCallback updateToParentMethod) : this() {
            
            this.Name = name;
            mAdres = address;
            this.Width = width;
            this.Height = height;
            this.BackColor = System.Drawing.SystemColors.Control;
            UpdateToParent = updateToParentMethod;

            //Double Buffering - blijkbaar moet dit custom ingesteld worden !
            SetStyle(ControlStyles.AllPaintingInWmPaint, true);

        }

        public virtual byte GetFunctionCategory( ) {
            return Address.mFnc;
        }

        //overriden paint
        protected override void WndProc(ref Message m)
        {
            // The base handles the message first, so for WM_PAINT the overlay lands on top of the
            // normal painting.
            base.WndProc(ref m);

            // WM_PAINT-message: draw second layer
      
            if (m.Msg == 0xF) // wm_Paint
                using (Graphics gfx = Graphics.FromHwnd(m.HWnd))
                    OnPaintOver(new PaintEventArgs(gfx, ClientRectangle));
        }


        //basic paint functionality. To override.
        protected override void OnPaint(PaintEventArgs e) {
            base.OnPaint(e);

            e.Graphics.DrawString(Name, NORMAL_FONT, Brushes.Black, new Point(mNameLeftMargin, mNameTopMargin));
            
            if (mIsInError) {
                e.Graphics.DrawString(mErrorMessage, ERROR_FONT, Brushes.Red, new Point(mErrorMessageLeftMargin, mErrorMessageTopMargin));
            }
        }

        
        //paint some extra stuff AFTER rendering
        protected virtual void OnPaintOver(PaintEventArgs e)
        {
            // Two diagonals between opposite corners of the feedback zone form the X.
            if (mIsInError)
            {
                e.Graphics.DrawLine(ERROR_PEN, new Point(0, 0), new Point(mFeedbackZoneWidth, this.Height));
                e.Graphics.DrawLine(ERROR_PEN, new Point(0, this.Height), new Point(mFeedbackZoneWidth, 0));
            }
        }

        //overriden click
        protected override async void OnMouseClick(MouseEventArgs e)
        {
            //no clicking, if out of bound
            if (e.X < 0 || e.X > mFeedbackZoneWidth) return;

            //call parent                        
            if (UpdateToParent != null)
                UpdateToParent(mAdres);

            // Runs after the callback; in this class the hook does nothing.
            await OnUpdateToParent();
            
        }

        protected virtual async Task OnUpdateToParent()
        {
            //do nothing
        }
            
        //setting is mostly only required when sending the dimming level to a light. Controlling with a slider, eg.
        internal virtual byte[] GetSetting()
        {
            // Default one-byte setting; TTDimmer returns its slider value instead.
            return new byte[] { 0x67 };
        }

        //toggles
        public bool IsInitialized { get; set; }

        public bool IsOnState 
        {
            get { return mIsOnState; }
            // Repaints at once so the on/off colour follows the new state.
            set { mIsOnState = value; Refresh(); }
        }

        public virtual object Clone()
        {
            // Returns null here; subclasses return a new instance.
            return null;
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(TTDiagDevice));
            this.SuspendLayout();
            // 
            // TTDiagDevice
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Name = "TTDiagDevice";
            this.ResumeLayout(false);

        }
        #endregion

    }
}
