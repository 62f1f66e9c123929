/*
 * Shows a horizontal bar split into five coloured bands by four ordered thresholds on a scale from
 * MinimumValue to MaximumValue, with a numeric scale above it, and lets the user drag the band
 * borders with the mouse. The threshold setters keep the thresholds in order, mark the widths of
 * the two bands beside the moved border as stale with -1 and repaint at once; pnlGradient_Paint
 * then recomputes each stale width, offset and border x position from the current values and
 * Width. The mouse handlers share _isChanging and _activeSplitter: MouseDown starts a drag,
 * MouseMove turns the pixel distance into a value change through the threshold setters, and
 * MouseUp or MouseLeave ends it. ThresholdLabelPainter writes each band's name, turned upright
 * through GDI calls when it does not fit across.
 */
using System;
using System.Windows.Forms;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.ComponentModel;

namespace be.cyladex.nbtbase.usercontrols
{
    public partial class AirQualityThresholdSelector : UserControl, INotifyPropertyChanged
    {
        #region Public part

        /// <summary>
        /// Occurs when a property is changed
        /// </summary>
        public event PropertyChangedEventHandler PropertyChanged;

        /// <summary>
        /// Band names drawn inside the bar, from the leftmost band onward; these setters only store
        /// the text, so a change shows on the next repaint.
        /// </summary>
        private string _labelVeryBad = "very poor";
        public string LabelVeryBad
        {
            get
            {
                return this._labelVeryBad;
            }
            set
            {
                this._labelVeryBad = value;
            }
        }

        private string _labelBad = "poor";
        public string LabelBad
        {
            get
            {
                return this._labelBad;
            }
            set
            {
                this._labelBad = value;
            }
        }

        private string _labelModerate = "moderate";
        public string LabelModerate
        {
            get
            {
                return this._labelModerate;
            }
            set
            {
                this._labelModerate = value;
            }
        }

        private string _labelGood = "good";
        public string LabelGood
        {
            get
            {
                return this._labelGood;
            }
            set
            {
                this._labelGood = value;
            }
        }

        private string _labelVeryGood = "very good";
        public string LabelVeryGood
        {
            get
            {
                return this._labelVeryGood;
            }
            set
            {
                this._labelVeryGood = value;
            }
        }

        /// <summary>
        /// Gets or sets the very poor threshold value
        /// </summary>
        public int VeryPoorThreshold
        {
            get
            {
                return this._veryPoorThreshold;
            }
            // A value above PoorThreshold is dropped without notice, which keeps the four
            // thresholds in rising order.
            set
            {
                if (this._veryPoorThreshold == value) return;
                if (value > this.PoorThreshold) return;

                this._veryPoorThreshold = value;
                // Only the bands on both sides of this border become stale: band 0 spans VeryPoor
                // minus Minimum and band 1 spans Poor minus VeryPoor, so their sum and every
                // offset beyond them stay unchanged. With width 482 and range 0 to 100, moving 10
                // to 15 turns band 0 from 48.2 into 72.3 pixels and band 1 from 48.2 into 24.1,
                // still 96.4 together.
                this._regionWidths[0] = -1;
                this._regionWidths[1] = -1;

                // Refresh repaints the control and its children synchronously, so Paint has
                // updated _splitterCoordinates before the next MouseMove measures the drag
                // distance from them.
                this.Refresh();

                // Raised only after an accepted change; equal or out-of-order values return
                // earlier and raise nothing.
                if (this.PropertyChanged != null)
                {
                    this.PropertyChanged(this, new PropertyChangedEventArgs("VeryPoorThreshold"));
                }
            }
        }

        /// <summary>
        /// Gets or sets the poor threshold value
        /// </summary>
        public int PoorThreshold
        {
            get
            {
                return this._poorThreshold;
            }
            set
            {
                if (this._poorThreshold == value) return;
                // Poor must stay between VeryPoor and Moderate, both ends included; any other
                // value is ignored.
                if (value > this.ModerateThreshold) return;
                if (value < this.VeryPoorThreshold) return;

                this._poorThreshold = value;
                this._regionWidths[1] = -1;
                this._regionWidths[2] = -1;

                this.Refresh();

                if (this.PropertyChanged != null)
                {
                    this.PropertyChanged(this, new PropertyChangedEventArgs("PoorThreshold"));
                }
            }
        }

        /// <summary>
        /// Gets or sets the moderate threshold value
        /// </summary>
        public int ModerateThreshold
        {
            get
            {
                return this._moderateThreshold;
            }
            set
            {
                if (this._moderateThreshold == value) return;
                // Moderate must stay between Poor and Good, both ends included; any other value is
                // ignored.
                if (value > this.GoodThreshold) return;
                if (value < this.PoorThreshold) return;

                this._moderateThreshold = value;
                this._regionWidths[2] = -1;
                this._regionWidths[3] = -1;

                this.Refresh();

                if (this.PropertyChanged != null)
                {
                    this.PropertyChanged(this, new PropertyChangedEventArgs("ModerateThreshold"));
                }
            }
        }

        /// <summary>
        /// Gets or sets the good threshold value
        /// </summary>
        public int GoodThreshold
        {
            get
            {
                return this._goodThreshold;
            }
            set
            {
                if (this._goodThreshold == value) return;
                // Good has only a lower limit, ModerateThreshold.
                if (value < this.ModerateThreshold) return;

                this._goodThreshold = value;
                this._regionWidths[3] = -1;
                this._regionWidths[4] = -1;

                this.Refresh();

                if (this.PropertyChanged != null)
                {
                    this.PropertyChanged(this, new PropertyChangedEventArgs("GoodThreshold"));
                }
            }
        }

        /// <summary>
        /// Fill colours of the five bands from left to right; like the labels, they are read only
        /// when Paint runs.
        /// </summary>
        private Color _veryPoor = Color.Black;
        public Color VeryPoor
        {
            get
            {
                return this._veryPoor;
            }
            set
            {
                this._veryPoor = value;
            }
        }

        private Color _poor = Color.Red;
        public Color Poor
        {
            get
            {
                return this._poor;
            }
            set
            {
                this._poor = value;
            }
        }

        private Color _moderate = Color.Yellow;
        public Color Moderate
        {
            get
            {
                return this._moderate;
            }
            set
            {
                this._moderate = value;
            }
        }

        private Color _good = Color.GreenYellow;
        public Color Good
        {
            get
            {
                return this._good;
            }
            set
            {
                this._good = value;
            }
        }

        private Color _veryGood = Color.Green;
        public Color VeryGood
        {
            get
            {
                return this._veryGood;
            }
            set
            {
                this._veryGood = value;
            }
        }

        private int _minimumValue = 0;
        public int MinimumValue
        {
            get
            {
                return this._minimumValue;
            }
            set
            {
                this._minimumValue = value;
                // Changing the range moves every border in pixels, so all cached geometry is
                // cleared through the size handler, which also invalidates the panel.
                this.pnlGradient_SizeChanged(this, EventArgs.Empty);
            }
        }

        private int _maximumValue = 100;
        public int MaximumValue
        {
            get
            {
                return this._maximumValue;
            }
            set
            {
                this._maximumValue = value;
                this.pnlGradient_SizeChanged(this, EventArgs.Empty);
            }
        }

        #endregion


        /// <summary>
        /// Default borders 10, 20, 40 and 70 on the default 0 to 100 scale, already in the rising
        /// order the setters keep; assigning the fields directly bypasses those checks.
        /// </summary>
        private int _veryPoorThreshold = 10;
        private int _poorThreshold = 20;
        private int _moderateThreshold = 40;
        private int _goodThreshold = 70;
        /// <summary>
        /// True between a MouseDown on a splitter and the next MouseUp or MouseLeave;
        /// _activeSplitter is meaningful only while it is true.
        /// </summary>
        private bool _isChanging = false;
        private int _activeSplitter;
        /// <summary>
        /// Half-width in pixels of the hit zone on each side of a border line, used by
        /// GetSplitterIndex.
        /// </summary>
        private int splitterWidth = 5;

        /// <summary>
        /// Per-band pixel widths; -1 marks a band as stale, so Paint recomputes it together with
        /// the matching offset and border position.
        /// </summary>
        float[] _regionWidths = { -1, -1, -1, -1, -1 };
        /// <summary>
        /// Left edge in pixels of each band, the sum of the widths before it.
        /// </summary>
        float[] _regionOffsets = { -1, -1, -1, -1, -1 };
        /// <summary>
        /// X positions of the four draggable borders, the right edges of bands 0 to 3, used both
        /// for drawing and for hit testing.
        /// </summary>
        float[] _splitterCoordinates = { -1, -1, -1, -1 };

        /// <summary>
        /// Shared by all instances for the four border lines.
        /// </summary>
        private static Pen _speratorPen = new Pen(Brushes.Black, 2);

        public AirQualityThresholdSelector()
        {
            InitializeComponent();

            this.DoubleBuffered = true;

            // Panel.DoubleBuffered is protected, so it is set by reflection with NonPublic
            // binding; the drawing happens on pnlGradient, and buffering it avoids flicker as each
            // drag step repaints.
            typeof(Panel).InvokeMember("DoubleBuffered",
               System.Reflection.BindingFlags.SetProperty |
               System.Reflection.BindingFlags.Instance |
               System.Reflection.BindingFlags.NonPublic,
               null, this.pnlGradient, new object[] { true });
        }

        /// <summary>
        /// Returns the index of the first border whose x lies strictly within splitterWidth pixels
        /// of mouseX, or -1. With a border at 48.2 pixels, mouseX values 44 to 53 match; when two
        /// borders lie closer together than that, the lower index wins.
        /// </summary>
        private int GetSplitterIndex(int mouseX)
        {
            for (int i = 0; i < this._splitterCoordinates.Length; ++i)
            {
                // If cursor is abouve one sperator.
                if ((mouseX > this._splitterCoordinates[i] - this.splitterWidth) &&
                    (mouseX < this._splitterCoordinates[i] + this.splitterWidth))
                {
                    return i;
                }
            }

            return -1;
        }

        /// <summary>
        /// Fills any stale geometry first, then draws in layers: bands, scale, band names and
        /// finally the border lines on top.
        /// </summary>
        private void pnlGradient_Paint(object sender, PaintEventArgs e)
        {
            // Created for each paint and disposed at the end of the method.
            Font font = new Font("Arial", 10, FontStyle.Regular);

            // Each block runs only when its band is stale; a band's width is its value span over
            // the full range times the control width. With width 482, range 0 to 100 and the
            // default thresholds, the bands come to 48.2, 48.2, 96.4, 144.6 and 144 pixels, and
            // the borders sit at 48.2, 96.4, 192.8 and 337.4.
            if (this._regionWidths[0] == -1)
            {
                this._regionWidths[0] = (float)(this.VeryPoorThreshold - this.MinimumValue) / (this.MaximumValue - this.MinimumValue) * this.Width;

                this._splitterCoordinates[0] = this._regionWidths[0];

                this._regionOffsets[0] = 0;
            }

            // Offsets and borders are built from the earlier widths, so these blocks must run in
            // index order.
            if (this._regionWidths[1] == -1)
            {
                this._regionWidths[1] = (float)(this.PoorThreshold - this.VeryPoorThreshold) / (this.MaximumValue - this.MinimumValue) * this.Width;

                this._splitterCoordinates[1] = this._regionWidths[0] + this._regionWidths[1];

                this._regionOffsets[1] = this._regionWidths[0];
            }

            if (this._regionWidths[2] == -1)
            {
                this._regionWidths[2] = (float)(this.ModerateThreshold - this.PoorThreshold) / (this.MaximumValue - this.MinimumValue) * this.Width;

                this._splitterCoordinates[2] = this._regionWidths[0] + this._regionWidths[1] + this._regionWidths[2];

                this._regionOffsets[2] = this._regionWidths[0] + this._regionWidths[1];
            }

            if (this._regionWidths[3] == -1)
            {
                this._regionWidths[3] = (float)(this.GoodThreshold - this.ModerateThreshold) / (this.MaximumValue - this.MinimumValue) * this.Width;

                this._splitterCoordinates[3] = this._regionWidths[0] + this._regionWidths[1] + this._regionWidths[2] + this._regionWidths[3];

                this._regionOffsets[3] = this._regionWidths[0] + this._regionWidths[1] + this._regionWidths[2];
            }

            if (this._regionWidths[4] == -1)
            {
                // The last band has no border of its own, and its width is truncated to whole
                // pixels, so 144.6 becomes 144.
                this._regionWidths[4] = (int)((float)((this.MaximumValue - this.GoodThreshold) * 1.0f) / (this.MaximumValue - this.MinimumValue) * this.Width);

                this._regionOffsets[4] = this._regionWidths[0] + this._regionWidths[1] + this._regionWidths[2] + this._regionWidths[3];
            }

            // Each band is filled as a rectangle from x 0 to its right edge, widest first, so each
            // later fill covers the left part and each colour stays visible only over its own
            // band; fills start at y 30, below the scale.
            Rectangle veryGoodRect = new Rectangle(0, 30, (int)(this._regionOffsets[4] + this._regionWidths[4]), this.Height);
            using (SolidBrush brush = new SolidBrush(this.VeryGood)) e.Graphics.FillRectangle(brush, veryGoodRect);

            Rectangle goodRect = new Rectangle(0, 30, (int)(this._regionOffsets[3] + this._regionWidths[3]), this.Height);
            using (SolidBrush brush = new SolidBrush(this.Good)) e.Graphics.FillRectangle(brush, goodRect);

            Rectangle moderateRect = new Rectangle(0, 30, (int)(this._regionOffsets[2] + this._regionWidths[2]), this.Height);
            using (SolidBrush brush = new SolidBrush(this.Moderate)) e.Graphics.FillRectangle(brush, moderateRect);

            Rectangle poorRect = new Rectangle(0, 30, (int)(this._regionOffsets[1] + this._regionWidths[1]), this.Height);
            using (SolidBrush brush = new SolidBrush(this.Poor)) e.Graphics.FillRectangle(brush, poorRect);

            Rectangle veryPoorRect = new Rectangle(0, 30, (int)(this._regionOffsets[0] + this._regionWidths[0]), this.Height);
            using (SolidBrush brush = new SolidBrush(this.VeryPoor)) e.Graphics.FillRectangle(brush, veryPoorRect);

            // Integer tenth of the width, so with 482 pixels the ticks fall every 48 pixels and
            // the last one at 480.
            int labelWidth = this.Width / 10;

            // Draw the labels and the mesh lits.
            for (int i = 0; i <= 10; ++i)
            {
                // Value step between ticks; the labels truncate it, so a range of 0 to 25 gives 0,
                // 2, 5, 7 and so on.
                float valueInc = ((float)(this.MaximumValue - this.MinimumValue) / 10) * 1.0f;

                if (i < 10)
                {
                    e.Graphics.DrawString((this.MinimumValue + (int)((float)(i * valueInc))).ToString(), font, Brushes.DimGray, new Point(i * labelWidth, 0));
                }
                else
                {
                    // The last label is moved 20 pixels to the left so it stays inside the right
                    // edge.
                    e.Graphics.DrawString((this.MinimumValue + (int)((float)(i * valueInc))).ToString(), font, Brushes.DimGray, new Point((i * labelWidth) - 20, 0));
                }

                e.Graphics.DrawLine(Pens.LightGray, new Point((i * labelWidth), 20), new Point((i * labelWidth), this.Height));
            }

            // Band names use the cached offsets and widths and sit between y 30 and the control
            // height.
            ThresholdLabelPainter.DrawRegionLabel(e.Graphics, this.LabelVeryBad, font, this._regionOffsets[0], this._regionWidths[0], 30, this.Height, this.Width);
            ThresholdLabelPainter.DrawRegionLabel(e.Graphics, this.LabelBad, font, this._regionOffsets[1], this._regionWidths[1], 30, this.Height, this.Width);
            ThresholdLabelPainter.DrawRegionLabel(e.Graphics, this.LabelModerate, font, this._regionOffsets[2], this._regionWidths[2], 30, this.Height, this.Width);
            ThresholdLabelPainter.DrawRegionLabel(e.Graphics, this.LabelGood, font, this._regionOffsets[3], this._regionWidths[3], 30, this.Height, this.Width);
            ThresholdLabelPainter.DrawRegionLabel(e.Graphics, this.LabelVeryGood, font, this._regionOffsets[4], this._regionWidths[4], 30, this.Height, this.Width);

            // Possibility to change the reginons
            e.Graphics.DrawLine(_speratorPen, new Point((int)this._splitterCoordinates[0], 27), new Point((int)this._splitterCoordinates[0], this.Height));
            e.Graphics.DrawLine(_speratorPen, new Point((int)this._splitterCoordinates[1], 27), new Point((int)this._splitterCoordinates[1], this.Height));
            e.Graphics.DrawLine(_speratorPen, new Point((int)this._splitterCoordinates[2], 27), new Point((int)this._splitterCoordinates[2], this.Height));
            e.Graphics.DrawLine(_speratorPen, new Point((int)this._splitterCoordinates[3], 27), new Point((int)this._splitterCoordinates[3], this.Height));

            font.Dispose();
        }

        private void pnlGradient_MouseMove(object sender, MouseEventArgs e)
        {
            // Go the the standard cursor.
            if (!this._isChanging)
            {
                if (this.GetSplitterIndex(e.X) != -1)
                {
                    this.Cursor = Cursors.VSplit;
                }
                else
                {
                    this.Cursor = Cursors.Default;
                }
            }
            else
            {
                // Distance in pixels from the cursor to the active border's last painted position,
                // turned into value units: with width 482 and range 0 to 100, 24 pixels give about
                // 4.98.
                float diff = Math.Abs(this._splitterCoordinates[this._activeSplitter] - e.X) * 1.0f;
                // True when the cursor is left of the border, so the threshold is lowered.
                bool isNegDiff = (this._splitterCoordinates[this._activeSplitter] - e.X) > 0;
                float diffValue = (diff / Width) * (this.MaximumValue - this.MinimumValue);

                // diff is never negative, so this happens only when MaximumValue is below
                // MinimumValue.
                if (diffValue < 0)
                {
                    return;
                }

                // Each branch goes through the property setter, which keeps the order, repaints
                // and raises PropertyChanged; a rejected value leaves the border where it was.
                if (this._activeSplitter == 0)
                {
                    if (isNegDiff)
                    {
                        // The int cast truncates toward zero, so small moves act unevenly: 3
                        // pixels are 0.62 units, taking 10 to 9.38 and then 9 when moving left,
                        // but to 10.62 and then 10, no change, when moving right.
                        this.VeryPoorThreshold = (int)(this.VeryPoorThreshold - diffValue);
                    }
                    else
                    {
                        this.VeryPoorThreshold = (int)(this.VeryPoorThreshold + diffValue);
                    }
                }
                else if (this._activeSplitter == 1)
                {
                    if (isNegDiff)
                    {
                        this.PoorThreshold = (int)(this.PoorThreshold - diffValue);
                    }
                    else
                    {
                        this.PoorThreshold = (int)(this.PoorThreshold + diffValue);
                    }
                }
                else if (this._activeSplitter == 2)
                {
                    if (isNegDiff)
                    {
                        this.ModerateThreshold = (int)(this.ModerateThreshold - diffValue);
                    }
                    else
                    {
                        this.ModerateThreshold = (int)(this.ModerateThreshold + diffValue);
                    }
                }
                else if (this._activeSplitter == 3)
                {
                    if (isNegDiff)
                    {
                        this.GoodThreshold = (int)(this.GoodThreshold - diffValue);
                    }
                    else
                    {
                        this.GoodThreshold = (int)(this.GoodThreshold + diffValue);
                    }
                }
            }
        }

        private void pnlGradient_MouseDown(object sender, MouseEventArgs e)
        {
            // A second button press during a drag does not switch to another border.
            if (this._isChanging) return;

            int splitterIndex = this.GetSplitterIndex(e.X);

            // A drag starts only when the press lands in a border's hit zone; otherwise
            // _activeSplitter keeps its old value.
            this._isChanging = !(splitterIndex == -1);

            if (this._isChanging)
            {
                this._activeSplitter = splitterIndex;
            }
        }

        private void pnlGradient_MouseUp(object sender, MouseEventArgs e)
        {
            // Ends any drag; the threshold already holds the last value set during MouseMove.
            this._isChanging = false;
        }

        private void pnlGradient_MouseLeave(object sender, EventArgs e)
        {
            // Moving off the panel also clears the drag flag, so moves back over it only change
            // the cursor until a new press.
            this._isChanging = false;
        }

        /// <summary>
        /// Marks every band, offset and border as stale and invalidates the panel, so the next
        /// Paint rebuilds all geometry for the current Width and range; the MinimumValue and
        /// MaximumValue setters call it as well.
        /// </summary>
        private void pnlGradient_SizeChanged(object sender, EventArgs e)
        {
            this._regionWidths[0] = -1;
            this._regionWidths[1] = -1;
            this._regionWidths[2] = -1;
            this._regionWidths[3] = -1;
            this._regionWidths[4] = -1;

            this._regionOffsets[0] = -1;
            this._regionOffsets[1] = -1;
            this._regionOffsets[2] = -1;
            this._regionOffsets[3] = -1;
            this._regionOffsets[4] = -1;

            this._splitterCoordinates[0] = -1;
            this._splitterCoordinates[1] = -1;
            this._splitterCoordinates[2] = -1;
            this._splitterCoordinates[3] = -1;
            this.pnlGradient.Invalidate();
        }
    }

    /// <summary>
    /// Draws one band name into the band's part of the bar, either level and centred or, when it is
    /// too wide, rotated upright and shortened with an ellipsis.
    /// </summary>
    internal static class ThresholdLabelPainter
    {
        private const TextFormatFlags CenteredFlags =
            TextFormatFlags.HorizontalCenter |
            TextFormatFlags.SingleLine |
            TextFormatFlags.VerticalCenter |
            TextFormatFlags.NoPadding;

        private static readonly Color TextColor = Color.FromArgb(48, 48, 48);

        public static void DrawRegionLabel(Graphics graphics, string text, Font font, float x, float width, int top, int bottom, int controlWidth)
        {
            // Null or empty names draw nothing.
            if (String.IsNullOrEmpty(text))
            {
                return;
            }

            // Clips the band to the control: a band at x -10 with width 30 in a 482-pixel control
            // is drawn over 0 to 20.
            float paintStart = Math.Max(0, x);
            float paintEnd = Math.Min(controlWidth, x + width);
            // A band lying wholly outside the control is skipped; a zero width still goes on.
            if (paintEnd < paintStart)
            {
                return;
            }

            x = paintStart;
            width = paintEnd - paintStart;

            // Size.Empty sets no limit, so this is the text's natural one-line size.
            Size textSize = TextRenderer.MeasureText(
                graphics,
                text,
                font,
                Size.Empty,
                (TextFormatFlags.HorizontalCenter |
                    TextFormatFlags.SingleLine |
                    TextFormatFlags.VerticalCenter |
                    TextFormatFlags.NoPadding));

            // Level text is used whenever it fits the clipped band width, centred in the rectangle
            // from top to bottom.
            if (textSize.Width <= width)
            {
                TextRenderer.DrawText(
                    graphics,
                    text,
                    font,
                    new Rectangle((int)x, top, (int)width, bottom - top),
                    TextColor,
                    (TextFormatFlags.HorizontalCenter |
                        TextFormatFlags.SingleLine |
                        TextFormatFlags.VerticalCenter |
                        TextFormatFlags.NoPadding));
                return;
            }

            // Upright text starts at bottom minus 2 and runs upward, so this caps its length at
            // that many pixels.
            int textMaxWidth = bottom - 2;
            // Each pass drops two characters and adds an ellipsis, one shorter overall: moderate
            // becomes modera… and then moder…. The length check stops at one character, so
            // Substring never gets a negative length.
            while (text.Length > 1 && TextRenderer.MeasureText(
                graphics,
                text,
                font,
                Size.Empty,
                (TextFormatFlags.HorizontalCenter |
                    TextFormatFlags.SingleLine |
                    TextFormatFlags.VerticalCenter |
                    TextFormatFlags.NoPadding)).Width > textMaxWidth)
            {
                text = text.Substring(0, text.Length - 2) + '\u2026';
            }

            // Rotated text for narrow regions is drawn with plain GDI through P/Invoke.
            NativeMethods.LOGFONT lf = new NativeMethods.LOGFONT();
            // Copies this font's face, size and style into the structure for the current Graphics.
            font.ToLogFont(lf, graphics);
            // Escapement and orientation are in tenths of a degree, so 900 turns the text 90
            // degrees counterclockwise to read bottom to top.
            lf.lfEscapement = 900;
            lf.lfOrientation = 900;
            IntPtr hFontRotated = NativeMethods.CreateFontIndirect(lf);

            // While the device context is held, the Graphics must not be used for drawing; finally
            // releases it even if a call inside fails.
            IntPtr hdc = graphics.GetHdc();
            try
            {
                // The old font is kept so it can be selected back before the rotated one is
                // deleted, since a GDI font should not be deleted while selected into a context.
                IntPtr hFontOld = NativeMethods.SelectObject(hdc, hFontRotated);
                // Transparent mode leaves the band colour behind the glyphs instead of filling a
                // background box.
                NativeMethods.SetBkMode(hdc, NativeMethods.TRANSPARENT);
                NativeMethods.SetTextColor(hdc, ColorTranslator.ToWin32(TextColor));
                // The rotated glyphs extend to the right of the start x by about the font height,
                // so this centres that column on the band and clamps it to 0 through controlWidth
                // minus the font height; with a band from 0 to 48.2 and a font height of 16, the
                // text starts at x 16.
                int labelLeft = Math.Max(0, Math.Min((int)(x + width / 2.0f - font.Height / 2.0f), controlWidth - font.Height));
                NativeMethods.TextOut(hdc, labelLeft, textMaxWidth, text, text.Length);
                NativeMethods.SelectObject(hdc, hFontOld);
            }
            finally
            {
                // The rotated font is deleted only after the context is released; it was created
                // before the try, so it is freed here whatever happens inside.
                graphics.ReleaseHdc(hdc);
                NativeMethods.DeleteObject(hFontRotated);
            }
        }

        /// <summary>
        /// Win32 GDI declarations used only for the rotated label.
        /// </summary>
        private static class NativeMethods
        {
            public const int TRANSPARENT = 1;

            /// <summary>
            /// A class with sequential layout, so it is passed as a pointer to CreateFontIndirect
            /// and filled by Font.ToLogFont; field order must follow the Win32 LOGFONT structure,
            /// with a 32-character inline face name.
            /// </summary>
            [System.Runtime.InteropServices.StructLayout(System.Runtime.InteropServices.LayoutKind.Sequential, CharSet = System.Runtime.InteropServices.CharSet.Auto)]
            public class LOGFONT
            {
                public int lfHeight;
                public int lfWidth;
                public int lfEscapement;
                public int lfOrientation;
                public int lfWeight;
                public byte lfItalic;
                public byte lfUnderline;
                public byte lfStrikeOut;
                public byte lfCharSet;
                public byte lfOutPrecision;
                public byte lfClipPrecision;
                public byte lfQuality;
                public byte lfPitchAndFamily;
                [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.ByValTStr, SizeConst = 32)]
                public string lfFaceName;
            }

            [System.Runtime.InteropServices.DllImport("gdi32.dll", CharSet = System.Runtime.InteropServices.CharSet.Auto)]
            public static extern IntPtr CreateFontIndirect([System.Runtime.InteropServices.In] LOGFONT lplf);

            [System.Runtime.InteropServices.DllImport("gdi32.dll")]
            public static extern IntPtr SelectObject(IntPtr hdc, IntPtr hgdiobj);

            [System.Runtime.InteropServices.DllImport("gdi32.dll")]
            public static extern bool DeleteObject(IntPtr hObject);

            [System.Runtime.InteropServices.DllImport("gdi32.dll")]
            public static extern int SetBkMode(IntPtr hdc, int iBkMode);

            [System.Runtime.InteropServices.DllImport("gdi32.dll")]
            public static extern int SetTextColor(IntPtr hdc, int crColor);

            /// <summary>
            /// cbString receives a character count, text.Length.
            /// </summary>
            [System.Runtime.InteropServices.DllImport("gdi32.dll", CharSet = System.Runtime.InteropServices.CharSet.Auto)]
            public static extern bool TextOut(IntPtr hdc, int nXStart, int nYStart, string lpString, int cbString);
        }
    }

}
