/*
 * Dimmer entry, 500 by 45 pixels, whose 200-pixel feedback zone is covered by a LabelSlider, with
 * the name and error text moved to the right of it. Moving the slider reports the address through
 * UpdateToParent, and GetSetting then returns the slider value as the byte to send. Mouse clicks
 * on the control itself are ignored, and the base error cross is not drawn. A hidden Detail button
 * opens a FormErrorDetail dialog listing daliErrors.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using be.cyladex.nbtbase.diagnostics.Views;
using be.cyladex.nbtbase.classes;
using be.cyladex.dalitable.dalitable;
using System.Collections;

namespace be.cyladex.nbtbase.diagnostics.Views
{
    public class TTDimmer : TTDiagDevice
    {

        public DaliDimmer DaliDimmer { get; set; }
        /// <summary>
        /// Error descriptions shown by the Detail dialog; while the list is empty the button does
        /// nothing.
        /// </summary>
        protected BindingList<BallastErrorDescription> daliErrors = new BindingList<BallastErrorDescription>();
        /// <summary>
        /// Ballast error bytes; starts null and is read only by Clone.
        /// </summary>
        byte[] mBallastErrors;

        protected LabelSlider mBar;
        protected Button btnDetail;
        private Label lblOverrule;
        private System.ComponentModel.IContainer components;

        public TTDimmer()
        {
            InitializeComponent();
        } 

        public TTDimmer(String name, byte cen, byte fnc, short ld, UpdateCallback updateToParentMethod)
          : base(name, new TTAdres(cen, fnc, ld), 500, 45, updateToParentMethod)
        {
            // Name and error text start two pixels right of the slider, and the error line moves
            // down to 29 to suit the taller control.
            mFeedbackZoneWidth = 200;
            mNameLeftMargin = 202;
            mErrorMessageLeftMargin = 202;
            mErrorMessageTopMargin = 29;

            mBallastErrors = null;
           
            CreateUserObjects();
        }

        private void CreateUserObjects()
        {
            mBar = new LabelSlider(2);
            this.Controls.Add(mBar);
            // The slider fills the whole feedback zone at full control height.
            mBar.Bounds = new Rectangle(new Point(0, 0), new Size(mFeedbackZoneWidth, this.Height));
            mBar.Changed += new SliderChanged(mBar_Changed);
                          
            btnDetail = new System.Windows.Forms.Button();
            this.Controls.Add(btnDetail);
            btnDetail.Text = "Detail";
            btnDetail.Click += new EventHandler(btnDetail_Click);
            btnDetail.Visible = false;
            // Bottom-right corner: with height 45 the button starts at y 22, is 22 high and spans
            // x 450 to 500.
            btnDetail.Bounds = new Rectangle(new Point(450, this.Height/2), new Size(50, this.Height/2));

            lblOverrule = new Label();
            this.Controls.Add(lblOverrule);
            lblOverrule.Text = "MAN";
            lblOverrule.Visible = false;
            lblOverrule.Bounds = new Rectangle(new Point(300, this.Height / 2), new Size(38, 16));
            lblOverrule.BorderStyle = BorderStyle.FixedSingle;
            lblOverrule.Visible = false;
           
        }

        protected override void OnPaint(PaintEventArgs e)
        {
            base.OnPaint(e);

        }

        /// <summary>
        /// Left empty so the base red cross is not drawn over the slider; OnPaint still shows the
        /// error text.
        /// </summary>
        protected override void OnPaintOver(PaintEventArgs e)
        {
        }

        public int Level
        {
            get
            {
                return mBar.Value;
            }

            set
            {
                mBar.Value = value;
                // Updates both the slider position and its label to the new level before
                // repainting.
                mBar.SetLabel(value, value);
                this.Refresh();
            }

        }

        internal override byte[] GetSetting()
        {
            return new byte[] { mBar.GetValue() };
        }      

        /// <summary>
        /// Overridden without a base call, so clicks do not report to the parent; only slider
        /// changes do.
        /// </summary>
        protected override void OnMouseClick(MouseEventArgs e)
        {
            //DO NOT CALL THE PARENT.
        }

        void mBar_Changed()
        {
            if (UpdateToParent != null)
                UpdateToParent(mAdres);
        }

        void btnDetail_Click(object sender, EventArgs e)
        {
            if (daliErrors.Count == 0)
                return;
           // Widths keyed 0 to 2 (25, 100, 100) handed to the dialog.
           SortedList<int, int> mjuBarWidth = new SortedList<int, int>() { { 0, 25 }, { 1, 100 }, { 2, 100 } };
            FormErrorDetail what = new FormErrorDetail(daliErrors, mjuBarWidth, null, 0, null);
            // Modal; the dialog is disposed as soon as it closes.
            what.ShowDialog();
            what.Dispose();
        }
        
        public override object Clone()
        {
            // Builds a fresh control from the name, address and callback, copies DaliDimmer
            // through its own Clone and duplicates the ballast error array; the slider level and
            // daliErrors are not carried over.
            TTDimmer Clone = new TTDimmer(this.Name, Address.CentralUnit, Address.mFnc, Address.mNr, UpdateToParent);

            if (this.DaliDimmer != null)
                Clone.DaliDimmer = this.DaliDimmer.Clone();

            if (mBallastErrors != null)
            {
                Clone.mBallastErrors = new byte[mBallastErrors.Length];
                System.Array.Copy(mBallastErrors, Clone.mBallastErrors, mBallastErrors.Length);
            }
            return Clone;
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {

                if (mBar != null)
                {
                    mBar.Dispose();
                    mBar = null;
                }
                if (btnDetail != null) {
                    btnDetail.Dispose();
                    btnDetail = null;
                }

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
