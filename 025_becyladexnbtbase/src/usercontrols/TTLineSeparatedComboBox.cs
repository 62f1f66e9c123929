/*
 * Extends the key-based combo box with owner drawing, in which items flagged AddingSeparator get a
 * taller row with a gray line under their text, and with custom placement of the drop-down list.
 * MeasureItem sets the row heights, and DrawItem paints the background, highlight, separator and
 * text. WndProc catches the list's color message and moves and sizes the list window to
 * CalculateDropDownHeight. It flips the list above the box or shortens it when the list would pass
 * the bottom of the primary screen.
 */
using System;
using System.Linq;
using System.Windows.Forms;
using be.cyladex.nbtbase.classes;
using System.Runtime.InteropServices;
using System.Drawing;

namespace be.cyladex.nbtbase.usercontrols
{
    public class TTLineSeparatedComboBox : TTComboBox
    {
        #region ComboBox Positionning on top of the control

        private const int AW_HIDE        = 0x10000;
        private const int AW_ACTIVATE    = 0x20000;
        private const int AW_HOR_POSITIVE= 0x00001;
        private const int AW_HOR_NEGATIVE= 0x00002;
        private const int AW_SLIDE       = 0x40000;
        private const int AW_BLEND       = 0x80000;
        private const int AW_VER_NEGATIVE= 0x00008;

        [DllImport("user32.dll", CharSet = CharSet.Auto)]
        private static extern int AnimateWindow(IntPtr hwand, int dwTime, int dwFlags); 

        private const int SWP_NOSIZE = 0x1;

        [DllImport("user32.dll")]
        private static extern bool SetWindowPos(IntPtr hWnd, IntPtr hWndInsertAfter, int X, int Y, int cx, int cy, uint uFlags);

        [StructLayout(LayoutKind.Sequential)]
        public struct RECT
        {
            public int Left;
            public int Top;
            public int Right;
            public int Bottom;
        }
        #endregion

        #region Owner Draw ComboBox

        // Message sent to the Dropdown ListBox
        private const uint WM_CTLCOLORLISTBOX = 0x0134;

        /// <summary>
        /// The static brushes and pen are shared by all instances, while mTextBrush belongs to each
        /// instance.
        /// </summary>
        private static Brush mHighLightBrush = SystemBrushes.Highlight;
        private static Brush mHighLightTextBrush = SystemBrushes.HighlightText;
        private static Brush mInactiveBrush = SystemBrushes.InactiveCaptionText;
        private static Brush mWhiteBrush = new SolidBrush(Color.White);
        private SolidBrush mTextBrush;
        private static Pen mPen = new Pen(Color.DarkGray, 1.0f);

        /// <summary>
        /// mCurrentBrush is reassigned on every DrawItem call before the item text is drawn with
        /// it.
        /// </summary>
        private Brush mCurrentBrush = SystemBrushes.ControlText;
        private bool drawline = true;
        private bool itemHasSeparator;

        public TTLineSeparatedComboBox()
            : base()
        {
            // OwnerDrawVariable makes the box raise MeasureItem for each item, so rows can differ
            // in height.
            DrawMode = DrawMode.OwnerDrawVariable;
            this.MeasureItem += new MeasureItemEventHandler(TTCmb_MeasureItem);
            this.DrawItem += new DrawItemEventHandler(TTCmb_DrawItem);

            // Captured from ForeColor once at construction, so later ForeColor changes do not
            // reach the item text.
            mTextBrush = new SolidBrush(this.ForeColor);
            MaxDropDownItems = 25;
        }

        public void AddItem(int key, string name, bool separator)
        {
            AddItem(new CmbObject(key, name, separator));
        }

        /// <summary>
        /// Uses the fixed ItemHeight plus 7 pixels per separator item, not the heights MeasureItem
        /// returns. Example: 10 items of height 15 with 2 separators give 150 + 14 + 2 = 166
        /// pixels.
        /// </summary>
        private int CalculateDropDownHeight()
        {
            //Items pressent
            int height = ItemCount * ItemHeight;
            foreach (CmbObject cmb in Items)
            {
                if (cmb.AddingSeparator)
                {
                    height += 7;
                }
            }
            height += 2;
            return height;
        }

        public override void ClearItems()
        {
            Items.Clear();
        }

        private void TTCmb_DrawItem(object sender, DrawItemEventArgs e)
        {
            if (e.Index < 0)
            { //No material for this item, I can't draw an item, can I?
                // A negative index has no item behind it, so only the background is painted.
                e.DrawBackground();
                return;
            }

            int positionWithoutSeparator = e.Bounds.Height;

            try
            {
                if (((CmbObject)Items[e.Index]).AddingSeparator)
                {
                    // Only bounds that start at x 0 get the separator treatment; other bounds are
                    // drawn like a plain item.
                    if (e.Bounds.X == 0)
                    {
                        itemHasSeparator = true;
                        // The fill stops at two thirds of the row, so the lower part keeps the
                        // background under the separator. Example: a 24-pixel row fills 16 pixels,
                        // and the line lands 18 pixels down.
                        positionWithoutSeparator = (int)(positionWithoutSeparator / 1.5);
                    }
                    else
                    {
                        itemHasSeparator = false;
                    }
                }
                else
                {
                    itemHasSeparator = false;
                }
            }
            catch (Exception) { }

            // A closed or disabled box gets the control's BackColor behind the text.
            if (!Enabled || false == DroppedDown)
                using (SolidBrush backBrush = new SolidBrush(BackColor))
                    e.Graphics.FillRectangle(backBrush, e.Bounds);
            if (!Enabled)
                mCurrentBrush = mInactiveBrush;
            else if (false == DroppedDown)
                mCurrentBrush = mTextBrush;
            else
            {
                drawline = true;

                if (DrawItemState.Selected == (DrawItemState.Selected & e.State))
                {
                    e.Graphics.FillRectangle(mHighLightBrush, e.Bounds.Left, e.Bounds.Top, e.Bounds.Width, positionWithoutSeparator);
                    mCurrentBrush = mHighLightTextBrush;
                }
                else
                {
                    // The edit portion of an open box gets no white fill and no separator line.
                    if (DrawItemState.ComboBoxEdit != (DrawItemState.ComboBoxEdit & e.State))
                        e.Graphics.FillRectangle(mWhiteBrush, e.Bounds.Left, e.Bounds.Top, e.Bounds.Width, positionWithoutSeparator);
                    else
                    {
                        drawline = false;
                    }
                    mCurrentBrush = mTextBrush;
                }
                if (itemHasSeparator && drawline)
                {
                    // The line sits three quarters of the way down the row, below the shortened
                    // highlight.
                    int verticalAbscissa = e.Bounds.Y + (int) Math.Round(e.Bounds.Height * 0.75, 0);
                    e.Graphics.DrawLine(mPen, e.Bounds.Location.X, verticalAbscissa, e.Bounds.Location.X + e.Bounds.Width, verticalAbscissa);
                }
            }

            if (e.Index != -1)
                e.Graphics.DrawString(Items[e.Index].ToString(), this.Font, mCurrentBrush, e.Bounds.Left, e.Bounds.Y);
            
        }

        private void TTCmb_MeasureItem(object sender, MeasureItemEventArgs e)
        {
            try
            {
                // Mono's drop-down counts a page in ItemHeight rows, so taller separator rows make it
                // scroll to row -1 and leave the last rows out of reach: there every row has one height.
                if (((CmbObject)Items[e.Index]).AddingSeparator && Type.GetType("Mono.Runtime") == null)
                {
                    // Example: an ItemHeight of 16 gives separator rows of 24 pixels.
                    e.ItemHeight = (int)(ItemHeight * 1.5);
                }
                else
                {
                    e.ItemHeight = ItemHeight;
                }
            }
            catch (Exception)
            {
                // An index outside Items, or an item that is not a CmbObject, falls back to the
                // plain height.
                e.ItemHeight = ItemHeight;
            }
        }

        protected override void WndProc(ref Message m)
        {
            switch (m.Msg)
            {
                // This message arrives while the drop-down list is being drawn, with the list's
                // window handle in LParam; the list is moved and sized before the default handling
                // runs.
                case (int)WM_CTLCOLORLISTBOX:
                    int y = 0;

                    int height = CalculateDropDownHeight();
                    // first, computed where the control if visible on the screen
                    int controlOffset = this.PointToScreen(new Point(0, this.Height)).Y;
                    // verify if the dropdown is not too big for the screen => 
                    //      may be it must be repositionned on top, around the control, or may be is height must be adapted
                    Rectangle r = RectangleToScreen(this.ClientRectangle);
                    y = r.Bottom;
                    if (height + controlOffset > Screen.PrimaryScreen.Bounds.Height)
                    {
                        // Example on a 1080-pixel screen with the box bottom at 1000 and 10 rows
                        // of 15: 150 + 1000 reaches 1079, so the list opens above the box. With
                        // the bottom at 950, rows of 12 and 2 separators, the list is instead cut
                        // to 1080 - 950 - 2 = 128.
                        if (Items.Count * ItemHeight + controlOffset >= Screen.PrimaryScreen.Bounds.Height - 1 )
                        {
                            // reposition the dropp down upwards the combo box item
                            y = r.Top - height - 2;
                        }
                        else
                        {
                            // change the height of the dropped down as it is too big
                            height = Screen.PrimaryScreen.Bounds.Height - controlOffset - 2;
                        }
                    }
                    // Flags of 0 apply both position and size, and IntPtr.Zero places the list at
                    // the top of the z-order.
                    SetWindowPos(m.LParam, IntPtr.Zero, r.Left, y, this.DropDownWidth, height, 0);
                    
                    // Default handling still runs, so the message gets its normal reply.
                    base.WndProc(ref m);
                    break;
                default:
                    base.WndProc(ref m);
                    break;
            }
        }

        #endregion
    }
}
