/*
 * A borderless, double-buffered control that draws a supplied image and acts as a drop target. It
 * forwards drop, drag-over and drag-leave events to FormMain. SetImage supplies the picture and
 * the control size. SetMouse records a grab offset that is subtracted from the drag position
 * before FormMain.panel_DragOver receives it. Its IRenderedControl members draw nothing and report
 * no click.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

using be.cyladex.guitable.guitable;

namespace be.cyladex.nbtbase.forms.gui 
{
    /// <summary>
    /// Designer class
    /// </summary>
    public partial class GuiDragButton : System.Windows.Forms.UserControl, IRenderedControl
    {
        #region Private Members

        private FormMain FrmMain;
        private RasteredImagePanel pnlGUI;

        /// <summary>
        /// Offset stored by SetMouse and subtracted from drag coordinates in FormDrag_DragOver.
        /// </summary>
        private int xCor;
        private int yCor;
        private Image mImage;

        #endregion Private Members

        public GuiDragButton(FormMain parent, RasteredImagePanel pg)
        {
            FrmMain = parent;
            pnlGUI = pg;
            InitializeComponent();
            // Runs after InitializeComponent, so the transparent background replaces the colour
            // the designer sets.
            this.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.BackColor = Color.Transparent;
            DoubleBuffered = true;
        }

        public void SetImage(Image img,Size size)
        {
            mImage = img;
            Size = size;
        }

        public void SetMouse(int x, int y)
        {
            xCor = x;
            yCor = y;
            Refresh();
        }

        private void FormDrag_DragDrop(object sender, System.Windows.Forms.DragEventArgs e)
        {
            FrmMain.panel_DragDrop(sender, e);
        }

        private void FormDrag_DragEnter(object sender, System.Windows.Forms.DragEventArgs e)
        {
            // Accepts whatever effect the drag source allows, so any drag data is let in.
            e.Effect = e.AllowedEffect;
        }

        private void FormDrag_DragOver(object sender, System.Windows.Forms.DragEventArgs e)
        {
            // For example, a drag point at X 500 with xCor 20 reaches panel_DragOver as X 480.
            FrmMain.panel_DragOver(sender, new Point(e.X - xCor, e.Y - yCor));
        }

        private void FormDrag_DragLeave(object sender, System.EventArgs e)
        {
            FrmMain.panel_DragLeave();
        }

        protected override void OnPaint(PaintEventArgs e)
        {
            OnPaintBackground(e);
            // mImage must be set through SetImage before the first paint, since it is passed
            // straight to DrawImage.
            e.Graphics.DrawImage(mImage, 0,0);
        }

        protected override void OnPaintBackground(PaintEventArgs e)
        {
            base.OnPaintBackground(e);
        }

        public void PaintToBitmap(Graphics g, IRenderedControl activeControl)
        {
        }

        public bool CheckPerformClickAtPoint(Point Screenpoint)
        {
            // Never claims a click at any point.
            return false;
        }
    }
}
