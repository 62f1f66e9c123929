using System;
using System.Drawing;
using System.Windows.Forms;
using be.cyladex.nbtbase.classes;

namespace be.cyladex.nbtbase.diagnostics.Views
{
    /// <summary>
    /// An RGB row is 350x30. The left feedback zone shows the current colour (gray until the first
    /// update); a click there lets the user pick a new colour before it is sent.
    /// </summary>
    public class TTRgbFunction : TTDiagDevice
    {
        private Color mColor = Color.Black;

        public TTRgbFunction()
        {
        }

        public TTRgbFunction(string name, byte cen, byte fnc, short ld, UpdateCallback updateToParentMethod)
            : base(name, new TTAdres(cen, fnc, ld), 350, 30, updateToParentMethod)
        {
        }

        /// <summary>
        /// Setting the colour marks the row initialized and repaints it.
        /// </summary>
        public Color Color
        {
            get { return mColor; }
            set
            {
                mColor = value;
                IsInitialized = true;
                Refresh();
            }
        }

        /// <summary>
        /// A cancelled colour dialog sends nothing.
        /// </summary>
        protected override void OnMouseClick(MouseEventArgs e)
        {
            if (e.X < 0 || e.X > mFeedbackZoneWidth) return;

            using (ColorDialog dialog = new ColorDialog())
            {
                dialog.Color = mColor;
                dialog.FullOpen = true;
                if (dialog.ShowDialog(this) != DialogResult.OK) return;
                mColor = dialog.Color;
            }
            Refresh();
            base.OnMouseClick(e);
        }

        protected override void OnPaint(PaintEventArgs e)
        {
            base.OnPaint(e);
            using (SolidBrush brush = new SolidBrush(IsInitialized ? mColor : Color.LightGray))
            {
                e.Graphics.FillRectangle(brush, 0, 0, mFeedbackZoneWidth, this.Height);
            }
            e.Graphics.DrawRectangle(Pens.Black, 0, 0, mFeedbackZoneWidth, this.Height - 1);
        }

        public override object Clone()
        {
            return new TTRgbFunction(this.Name, Address.CentralUnit, Address.mFnc, Address.mNr, UpdateToParent);
        }
    }
}
