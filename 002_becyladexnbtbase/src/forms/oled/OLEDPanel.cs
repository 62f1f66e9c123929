using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
using be.cyladex.nbtbase.constants;
using be.cyladex.nbtbase.forms;
using be.cyladex.oledtable.oledtable;

namespace be.cyladex.nbtbase.oled
{
    public delegate void OLEDPanelButtonChanged(OLEDPanel sender);

    /// <summary>
    /// One page of an OLED keypad: the device face with its 256x64 display (64x256 when the table
    /// is vertical). With mShowButtons the display shows the numbered button cells, else the
    /// preview the owning form draws. Picking a cell selects its button (1-based in mButton) and
    /// raises ButtonChanged; a cell coupled to its neighbour takes both cells.
    /// </summary>
    public class OLEDPanel : UserControl
    {
        // Display origins and sizes; FormOLED's key positions and click points are laid out on
        // these.
        private static readonly Rectangle DISPLAY_HORIZONTAL = new Rectangle(114, 160, 256, 64);
        private static readonly Rectangle DISPLAY_VERTICAL = new Rectangle(107, 83, 64, 256);
        private static readonly Size SIZE_HORIZONTAL = new Size(486, 392);
        private static readonly Size SIZE_VERTICAL = new Size(286, 422);
        private static readonly Font NUMBER_FONT = new Font("Arial", 8f, FontStyle.Bold);

        public int mIndex;
        public FormOLED mForm;
        // The first button is selected until another cell is picked; FormOLED reads it on opening.
        public int mButton = 1;
        public bool mShowButtons;
        private OLEDPage mPage;
        private Interfaces mKind;

        public event OLEDPanelButtonChanged ButtonChanged;

        public OLEDPanel()
        {
            InitializeComponent();
        }

        public void setPage(OLEDPage page, Interfaces kind)
        {
            mPage = page;
            mKind = kind;
            Size size = page.getVertical() ? SIZE_VERTICAL : SIZE_HORIZONTAL;
            this.MinimumSize = size;
            this.Size = size;
            Invalidate();
        }

        private Rectangle Display
        {
            get { return mPage != null && mPage.getVertical() ? DISPLAY_VERTICAL : DISPLAY_HORIZONTAL; }
        }

        /// <summary>
        /// The cell of each button that is drawn, keyed by its 1-based number, in panel
        /// coordinates. A slave is left out because its master's cell covers it.
        /// </summary>
        private SortedList<int, Rectangle> GetButtonRectangles()
        {
            SortedList<int, Rectangle> rectangles = new SortedList<int, Rectangle>();
            if (mPage == null) return rectangles;

            bool vertical = mPage.getVertical();
            Rectangle display = Display;
            int columns = vertical ? 2 : 4;
            int cellWidth = display.Width / columns;
            int cellHeight = vertical ? display.Height / 4 : display.Height / 2;
            for (int i = 0; i < mPage.mButtons.Length; i++)
            {
                OLEDButton button = mPage.mButtons[i];
                if (button != null && button.IsCoupled == OLEDButton.COUPLE_SLAVE) continue;

                Rectangle cell = new Rectangle(display.X + (i % columns) * cellWidth, display.Y + (i / columns) * cellHeight, cellWidth, cellHeight);
                if (button != null && button.IsCoupled == OLEDButton.COUPLE_RIGHT) cell.Width *= 2;
                if (button != null && button.IsCoupled == OLEDButton.COUPLE_BELOW) cell.Height *= 2;
                rectangles.Add(i + 1, cell);
            }
            return rectangles;
        }

        /// <summary>
        /// Selects the button whose cell holds the point; a point outside every cell changes
        /// nothing.
        /// </summary>
        public void FindBtnAtLocation(Point location)
        {
            foreach (KeyValuePair<int, Rectangle> cell in GetButtonRectangles())
            {
                if (cell.Value.Contains(location))
                {
                    mButton = cell.Key;
                    ButtonChanged?.Invoke(this);
                    Refresh();
                    return;
                }
            }
        }

        protected override void OnMouseClick(MouseEventArgs e)
        {
            base.OnMouseClick(e);
            FindBtnAtLocation(e.Location);
        }

        protected override void OnPaint(PaintEventArgs e)
        {
            base.OnPaint(e);
            Graphics g = e.Graphics;
            Rectangle display = Display;

            Rectangle face = Rectangle.Inflate(display, mPage != null && mPage.getVertical() ? 95 : 100, mPage != null && mPage.getVertical() ? 70 : 110);
            using (SolidBrush faceBrush = new SolidBrush(Color.FromArgb(60, 60, 60)))
            {
                g.FillRectangle(faceBrush, face);
            }
            g.DrawRectangle(Pens.Black, face);
            g.DrawString(mKind.ToString(), NUMBER_FONT, Brushes.Silver, face.X + 4, face.Bottom - 16);
            g.FillRectangle(Brushes.Black, display);

            SortedList<int, Rectangle> cells = GetButtonRectangles();
            if (mShowButtons)
            {
                foreach (KeyValuePair<int, Rectangle> cell in cells)
                {
                    g.DrawRectangle(Pens.Gray, cell.Value.X, cell.Value.Y, cell.Value.Width - 1, cell.Value.Height - 1);
                    g.DrawString(cell.Key.ToString(), NUMBER_FONT, Brushes.White, cell.Value.X + 3, cell.Value.Y + 3);
                }
            }
            else if (mForm != null && mPage != null)
            {
                using (Image preview = mForm.getPreviewImage(mIndex, cells, display.X, display.Y))
                {
                    g.DrawImage(preview, display.Location);
                }
            }

            Rectangle selected;
            if (cells.TryGetValue(mButton, out selected))
            {
                using (Pen pen = new Pen(Color.Orange, 2))
                {
                    g.DrawRectangle(pen, selected.X + 1, selected.Y + 1, selected.Width - 2, selected.Height - 2);
                }
            }
        }

        private void InitializeComponent()
        {
            this.SuspendLayout();
            this.DoubleBuffered = true;
            this.Name = "OLEDPanel";
            this.Size = SIZE_HORIZONTAL;
            this.ResumeLayout(false);
        }
    }
}
