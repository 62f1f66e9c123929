/*
 * Draws a horizontal band split into five colored regions by four integer thresholds and lets the
 * user drag the dividing lines with the mouse. Low values sit on the left as very good, and values
 * past the poor threshold sit on the right as very poor. Threshold setters clamp and order each
 * value, mark the two region widths beside the moved divider stale with -1, repaint and raise
 * PropertyChanged. The paint handler rebuilds stale widths from the thresholds and the control
 * width, caching region offsets and divider x positions that the mouse handlers hit-test.
 * MouseDown picks a divider, MouseMove turns pixel travel into a threshold change, and MouseUp or
 * MouseLeave ends the drag.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.ComponentModel.Design;
using System.Drawing.Drawing2D;
using System.Windows.Forms;
using System.Windows.Forms.Design;
using System.Resources;

namespace be.cyladex.nbtbase.usercontrols
{
    /// <summary>
    /// The threshold setters reject, or with AllowDrag push along, values that would cross a
    /// neighboring threshold, and clamp values that leave the Minimum to Maximum range.
    /// </summary>
    public class ReverseAirQualityThresholdSelector : UserControl, INotifyPropertyChanged
    {
        /// <summary>
        /// Raised only by the four threshold setters, after the repaint, with the property's name;
        /// the label, color and range setters raise nothing.
        /// </summary>
        public event System.ComponentModel.PropertyChangedEventHandler PropertyChanged;

        private System.ComponentModel.IContainer components;
        private Panel pnlGradient;

        #region labels
        /// <summary>
        /// Texts drawn inside each region; their setters only store the value and do not repaint.
        /// </summary>
        private string _labelVeryBad = "very poor";
        private string _labelBad = "poor";
        private string _labelModerate = "moderate";
        private string _labelGood = "good";
        private string _labelVeryGood = "very good";

        /// <summary>
        /// Fill color per region; like the labels, these setters store the value without
        /// repainting.
        /// </summary>
        private Color _veryPoor = System.Drawing.Color.Black;
        private Color _poor = System.Drawing.Color.Red;
        private Color _moderate = System.Drawing.Color.Yellow;
        private Color _good = System.Drawing.Color.GreenYellow;
        private Color _veryGood = System.Drawing.Color.Green;

        /// <summary>
        /// The defaults give a 60-unit range cut at 50, 60, 70 and 80, so the first four regions
        /// start 10 units wide and the last one 20.
        /// </summary>
        private int _minimumValue = 40;
        private int _maximumValue = 100;
        private int _veryGoodThreshold = 50;
        private int _goodThreshold = 60;
        private int _moderateThreshold = 70;
        private int _badThreshold = 80;
        /// <summary>
        /// Hit-test tolerance in pixels; a divider is grabbed when the pointer is less than this
        /// distance from it on either side.
        /// </summary>
        private int splitterWidth = 5;
        /// <summary>
        /// Stored in place of a threshold that is set above MaximumValue while
        /// AllowHighEndOutOfRange is on.
        /// </summary>
        private int _outOfMaximumValue = 32767;


        #endregion

        #region changingvariables
        /// <summary>
        /// Cached layout in pixels, where -1 marks an entry as stale and index 0 is the leftmost,
        /// very good region. Paint fills stale entries, and the setters and size or range changes
        /// reset them.
        /// </summary>
        private float[] _regionWidths = { -1, -1, -1, -1, -1 };
        private float[] _regionOffsets = { -1, -1, -1, -1, -1 };
        /// <summary>
        /// Holds one x position per boundary between the five regions; the right edge of region 4
        /// has no divider.
        /// </summary>
        private float[] _splitterCoordinates = { -1, -1, -1, -1 };

        /// <summary>
        /// _isChanging is true from a MouseDown on a divider until MouseUp or MouseLeave, and
        /// _activeSplitter then holds that divider's index from 0 to 3.
        /// </summary>
        private bool _isChanging;
        private int _activeSplitter;

        #endregion

        #region public properties

        /// <summary>
        /// When true, a threshold set past its neighbor pushes the neighbor along; when false, such
        /// a set is ignored. Mouse dragging itself does not check this flag.
        /// </summary>
        public bool AllowDrag { get; set; }

        public int OutOfMaximumValue
        {
            get
            {
                return _outOfMaximumValue;
            }
            set
            {
                _outOfMaximumValue = value;
            }
        }
        /// <summary>
        /// When true, a threshold set above MaximumValue is stored as OutOfMaximumValue instead of
        /// being clamped to MaximumValue.
        /// </summary>
        public bool AllowHighEndOutOfRange { get; set; }
        public string LabelVeryBad
        {
            get
            {
                return _labelVeryBad;
            }
            set
            {
                _labelVeryBad = value;
            }
        }

        public string LabelBad
        {
            get
            {
                return _labelBad;
            }
            set
            {
                _labelBad = value;
            }
        }

        public string LabelModerate
        {
            get
            {
                return _labelModerate;
            }
            set
            {
                _labelModerate = value;
            }
        }

        public string LabelGood
        {
            get
            {
                return _labelGood;
            }
            set
            {
                _labelGood = value;
            }
        }

        public string LabelVeryGood
        {
            get
            {
                return _labelVeryGood;
            }
            set
            {
                _labelVeryGood = value;
            }
        }

        public int VeryGoodThreshold
        {
            get
            {
                return _veryGoodThreshold;
            }
            set
            {
                // An equal value returns before any repaint or notification, which also ends the
                // nested clamping calls below.
                if (_veryGoodThreshold == value)
                {
                    return;
                }
                else
                {
                    if(value < MinimumValue)
                    {
                        // Below the range, the setter calls itself with MinimumValue, so that
                        // nested call does the refresh and notification and this one only returns.
                        VeryGoodThreshold = MinimumValue;
                        return;
                    }
                    else
                    {
                        // This region has no lower neighbor, so only the upper one is checked;
                        // with AllowDrag the Good setter runs first and may in turn push Moderate
                        // and Poor.
                        if(value > GoodThreshold)
                        {
                            if(this.AllowDrag){
                                GoodThreshold = value;
                            }
                            else
                            {
                                return;
                            }
                        }

                        // Example with AllowHighEndOutOfRange off and a maximum of 100: setting
                        // 120 turns into a nested set of 100.
                        if(value > MaximumValue)
                        {
                            if(AllowHighEndOutOfRange)
                            {
                                this._veryGoodThreshold = OutOfMaximumValue;
                            }
                            else
                            {
                                VeryGoodThreshold = MaximumValue;
                                return;
                            }
                        }
                        else
                        {
                            _veryGoodThreshold = value;
                        }
                      
                    }
                }

                // Only the widths on both sides of this divider change, and their sum still spans
                // Minimum to GoodThreshold, so the cached offsets further right stay valid.
                _regionWidths[0] = -1;
                _regionWidths[1] = -1;
                this.Refresh();

                if(this.PropertyChanged != null)
                {
                    PropertyChanged(this, new PropertyChangedEventArgs("VeryGoodThreshold"));
                }
            }
        }

        public int GoodThreshold
        {
            get
            {
                return _goodThreshold;
            }
            set
            {
                if (_goodThreshold == value)
                {
                    return;
                }
                else
                {
                    // Both neighbors are checked before range clamping, so with AllowDrag a value
                    // can push Moderate up or VeryGood down; without it, a value crossing either
                    // neighbor is dropped.
                    if (value > ModerateThreshold)
                    {
                        if (this.AllowDrag)
                        {
                            ModerateThreshold = value;
                        }
                        else
                        {
                            return;
                        }
                    }
                    
                    if(value < VeryGoodThreshold)
                    {
                        if (this.AllowDrag)
                        {
                            VeryGoodThreshold = value;
                        }
                        else
                        {
                            return;
                        }
                    }

                    // Example with a minimum of 40 and AllowDrag on: setting 30 first pushes
                    // VeryGood to 30, which clamps it to 40, and then this setter calls itself
                    // with 40.
                    if(value < MinimumValue)
                    {
                        GoodThreshold = MinimumValue;
                        return;
                    }
                    else
                    {
                        if (value > MaximumValue)
                        {
                            if (AllowHighEndOutOfRange)
                            {
                                this._goodThreshold = OutOfMaximumValue;
                            }
                            else
                            {
                                GoodThreshold = MaximumValue;
                                return;
                            }
                        }
                        else
                        {
                            _goodThreshold = value;
                        }
                    }
               
                }

                // Invalidates the regions on both sides of the Good divider; Refresh then repaints
                // synchronously before the event is raised.
                _regionWidths[1] = -1;
                _regionWidths[2] = -1;

                this.Refresh();
                if (this.PropertyChanged != null)
                {
                    PropertyChanged(this, new PropertyChangedEventArgs("GoodThreshold"));
                }
            }
        }

        public int ModerateThreshold
        {
            get
            {
                return _moderateThreshold;
            }
            set
            {
                if (_moderateThreshold == value)
                {
                    return;
                }
                else
                {
                    // Follows the same order as GoodThreshold: push Poor up, then push Good down,
                    // then clamp to the range.
                    if (value > PoorThreshold)
                    {
                        if (this.AllowDrag)
                        {
                            PoorThreshold = value;
                        }
                        else
                        {
                            return;
                        }
                    }
                    
                    if(value < GoodThreshold)
                    {
                        if (this.AllowDrag)
                        {
                            GoodThreshold = value;
                        }
                        else
                        {
                            return;
                        }
                    }

                    if(value < MinimumValue)
                    {
                        ModerateThreshold = MinimumValue;
                        return;
                    }
                   else
                    {
                        if (value > MaximumValue)
                        {
                            if (AllowHighEndOutOfRange)
                            {
                                this._moderateThreshold = OutOfMaximumValue;
                            }
                            else
                            {
                                ModerateThreshold = MaximumValue;
                                return;
                            }
                        }
                        else
                        {
                            _moderateThreshold = value;
                        }
                    }
                   
                   
                }

                // Only regions 2 and 3 move, and their combined span from Good to Poor is
                // unchanged, so the other cached entries stay valid.
                _regionWidths[2] = -1;
                _regionWidths[3] = -1;
                this.Refresh();
                if (this.PropertyChanged != null)
                {
                    PropertyChanged(this, new PropertyChangedEventArgs("ModerateThreshold"));
                }
            }
        }

        public int PoorThreshold
        {
            get
            {
                return _badThreshold;
            }
            set
            {
                if (_badThreshold == value)
                {
                    return;
                }
                else
                {
                    // Only the lower neighbor is checked, because the region above this divider
                    // runs to MaximumValue.
                    if(value < ModerateThreshold)
                    {
                        if (this.AllowDrag)
                        {
                            ModerateThreshold = value;
                        }
                        else
                        {
                            return;
                        }
                    }

                    if (value < MinimumValue)
                    {
                        PoorThreshold = MinimumValue;
                        return;
                    } 
                    else
                    {
                        if (value > MaximumValue)
                        {
                            if (AllowHighEndOutOfRange)
                            {
                                this._badThreshold = OutOfMaximumValue;
                            }
                            else
                            {
                                PoorThreshold = MaximumValue;
                                return;
                            }
                        }
                        else
                        {
                            _badThreshold = value;
                        }
                    }
                   
                   
                }

                // Invalidates the regions on both sides of the Poor divider.
                _regionWidths[3] = -1;
                _regionWidths[4] = -1;
                this.Refresh();
                if (this.PropertyChanged != null)
                {
                    PropertyChanged(this, new PropertyChangedEventArgs("PoorThreshold"));
                }
            }
        }

        public Color VeryPoor
        {
            get
            {
                return _veryPoor;
            }
            set
            {
                _veryPoor = value;
            }
        }

        public Color Poor
        {
            get
            {
                return _poor;
            }
            set
            {
                _poor = value;
            }
        }

        public Color Moderate
        {
            get
            {
                return _moderate;
            }
            set
            {
                _moderate = value;
            }
        }

        public Color Good
        {
            get
            {
                return _good;
            }
            set
            {
                _good = value;
            }
        }

        public Color VeryGood
        {
            get
            {
                return _veryGood;
            }
            set
            {
                _veryGood = value;
            }
        }


        /// <summary>
        /// Changing the range marks every cached width, offset and coordinate stale and requests a
        /// repaint of the band.
        /// </summary>
        public int MinimumValue
        {
            get
            {
                return _minimumValue;
            }
            set
            {
                _minimumValue = value;
                pnlGradient_SizeChanged(this, EventArgs.Empty);
            }
        }

        public int MaximumValue
        {
            get
            {
                return _maximumValue;
            }
            set
            {

                // Like MinimumValue, this resets the whole layout cache and invalidates the panel;
                // thresholds are not re-clamped to the new range and no PropertyChanged is raised.
                _maximumValue = value;
                pnlGradient_SizeChanged(this, EventArgs.Empty);
            }
        }


        #endregion

        public ReverseAirQualityThresholdSelector()
        {
            InitializeComponent();
            // This covers the control itself; the panel that actually paints is handled on the
            // next statement.
            this.DoubleBuffered = true;
            // Panel's DoubleBuffered property is not public, so reflection sets it to let the band
            // paint off-screen while dividers are dragged.
            typeof(Panel).InvokeMember("DoubleBuffered",
                          System.Reflection.BindingFlags.SetProperty | System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.NonPublic,
                          null, this.pnlGradient, new object[] { true });

        }
        /// <summary>
        /// Static, so every instance draws its dividers with this one 2-pixel black pen.
        /// </summary>
        private static Pen _speratorPen = new Pen(Brushes.Black, 2);

        /// <summary>
        /// Returns the first divider whose cached x lies less than splitterWidth pixels from
        /// mouseX, or -1 when none does. Example: a divider at 80.3 is hit for x from 76 through
        /// 85.
        /// </summary>
        private int GetSplitterIndex(int mouseX)
        {
            for(int i = 0; i < _splitterCoordinates.Length; i++)
            {
                if(mouseX > (_splitterCoordinates[i] - splitterWidth) && mouseX < (_splitterCoordinates[i] + splitterWidth))
                {
                     return i;   
                }
            }

            return -1;
        }

        /// <summary>
        /// Leaving the panel ends a drag, so a divider does not follow a pointer that comes back
        /// later.
        /// </summary>
        private void pnlGradient_MouseLeave(object sender, EventArgs e)
        {
            _isChanging = false;
        }

        /// <summary>
        /// Resets every cached width, offset and divider position, because all of them scale with
        /// the control width. The MinimumValue and MaximumValue setters also call this method.
        /// </summary>
        private void pnlGradient_SizeChanged(object sender, EventArgs e)
        {
            _regionWidths[0] = -1;
            _regionWidths[1] = -1;
            _regionWidths[2] = -1;
            _regionWidths[3] = -1;
            _regionWidths[4] = -1;

            _regionOffsets[0] = -1;
            _regionOffsets[1] = -1;
            _regionOffsets[2] = -1;
            _regionOffsets[3] = -1;
            _regionOffsets[4] = -1;

            _splitterCoordinates[0] = -1;
            _splitterCoordinates[1] = -1;
            _splitterCoordinates[2] = -1;
            _splitterCoordinates[3] = -1;
            pnlGradient.Invalidate();
        }

        /// <summary>
        /// Recomputes only the stale regions, each as its two bounding values' share of the range
        /// times the control width. Example with the defaults and a width of 482: region 0 is 10/60
        /// × 482 = 80.3 px, and region 1 adds another 80.3, putting the second divider at 160.7.
        /// </summary>
        private void pnlGradient_Paint(object sender, PaintEventArgs e)
        {
            // Created on each paint and disposed at the end of the handler.
            Font drawFont = new Font("Arial", 10);

            if (_regionWidths[0] == -1)
            {
                _regionWidths[0] = ((this.VeryGoodThreshold - MinimumValue) * 1f / (MaximumValue - MinimumValue)) * this.Width;
                _splitterCoordinates[0] = _regionWidths[0];
                _regionOffsets[0] = 0;
            }

            // Offsets and divider positions are running sums of the widths to their left, so these
            // blocks rely on the earlier entries already being filled.
            if (_regionWidths[1] == -1)
            {
                _regionWidths[1] = ((this.GoodThreshold - this.VeryGoodThreshold) * 1f / (MaximumValue - MinimumValue)) * this.Width;
                _splitterCoordinates[1] = _regionWidths[0] + _regionWidths[1];
                _regionOffsets[1] = _regionWidths[0];
            }

            if (_regionWidths[2] == -1)
            {
                _regionWidths[2] = ((this.ModerateThreshold - this.GoodThreshold) * 1f / (MaximumValue - MinimumValue)) * this.Width;
                _splitterCoordinates[2] = _regionWidths[0] + _regionWidths[1] + _regionWidths[2];
                _regionOffsets[2] = _regionWidths[0] + _regionWidths[1];
            }

            if (_regionWidths[3] == -1)
            {
                _regionWidths[3] = ((this.PoorThreshold - this.ModerateThreshold) * 1f / (MaximumValue - MinimumValue)) * this.Width;
                _splitterCoordinates[3] = _regionWidths[0] + _regionWidths[1] + _regionWidths[2] + _regionWidths[3];
                _regionOffsets[3] = _regionWidths[0] + _regionWidths[1] + _regionWidths[2];
            }

            if (_regionWidths[4] == -1)
            {
                _regionWidths[4] = ((this.MaximumValue - this.PoorThreshold) * 1f / (MaximumValue - MinimumValue)) * this.Width;
                _regionOffsets[4] = _regionWidths[0] + _regionWidths[1] + _regionWidths[2] + _regionWidths[3];
            }

            // Each fill starts at x 0 and ends at its region's right edge. They are drawn from
            // widest, very poor, to narrowest, so each later fill covers the left part and each
            // color stays visible only in its own region. The bands start at y 30, below the
            // scale.
            using (SolidBrush brush = new SolidBrush(this.VeryPoor)) e.Graphics.FillRectangle(brush, new Rectangle(0, 30, (int)(_regionOffsets[4] + _regionWidths[4]), this.Height));
            using (SolidBrush brush = new SolidBrush(this.Poor)) e.Graphics.FillRectangle(brush, new Rectangle(0, 30, (int)(_regionOffsets[3] + _regionWidths[3]), this.Height));

            // A threshold equal to MinimumValue gives a zero-width region at the left, so its
            // fill, label and divider are skipped.
            if (ModerateThreshold > MinimumValue)
            {
                using (SolidBrush brush = new SolidBrush(this.Moderate)) e.Graphics.FillRectangle(brush, new Rectangle(0, 30, (int)(_regionOffsets[2] + _regionWidths[2]), this.Height));
            }

            if (GoodThreshold > MinimumValue)
            {
                using (SolidBrush brush = new SolidBrush(this.Good)) e.Graphics.FillRectangle(brush, new Rectangle(0, 30, (int)(_regionOffsets[1] + _regionWidths[1]), this.Height));
            }

            if (VeryGoodThreshold > MinimumValue)
            {
                using (SolidBrush brush = new SolidBrush(this.VeryGood)) e.Graphics.FillRectangle(brush, new Rectangle(0, 30, (int)(_regionOffsets[0] + _regionWidths[0]), this.Height)); 
            }

            // The scale has 11 ticks and labels at tenths of the width; with the defaults the
            // labels read 40, 46, 52 and so on up to 100.
            float offsetStep = this.Width * 1f / 10;

            for (int i = 0; i < 11; i ++)
            {
                // The division is done in floating point, so a range of 65 gives steps of 6.5
                // and the last label reads MaximumValue.
                float valueIncrease = (MaximumValue - MinimumValue) / 10f;

                // The last label is drawn 25 pixels left of its tick so it stays inside the right
                // edge.
                if(i < 10)
                {
                    e.Graphics.DrawString((MinimumValue + (int)(i * valueIncrease)).ToString(), drawFont, Brushes.DimGray, new Point((int)(i * offsetStep), 0));
                }
                else
                {
                    e.Graphics.DrawString((MinimumValue + (int)(i * valueIncrease)).ToString(), drawFont, Brushes.DimGray, new Point((int)(i * offsetStep) - 25, 0));
                }

                e.Graphics.DrawLine(Pens.LightGray, new Point((int)(i * offsetStep), 20), new Point((int)(i * offsetStep), this.Height));

            }

            // Region labels are drawn after the grid lines, so the text sits on top of them.
            if(VeryGoodThreshold > MinimumValue)
            {
                ThresholdLabelPainter.DrawRegionLabel(e.Graphics, LabelVeryGood, drawFont, _regionOffsets[0], _regionWidths[0], 30, this.Height, this.Width);
            }
        
            if(GoodThreshold > MinimumValue)
            {
                ThresholdLabelPainter.DrawRegionLabel(e.Graphics, LabelGood, drawFont, _regionOffsets[1], _regionWidths[1], 30, this.Height, this.Width);
            }

            if (ModerateThreshold > MinimumValue)
            {
                ThresholdLabelPainter.DrawRegionLabel(e.Graphics, LabelModerate, drawFont, _regionOffsets[2], _regionWidths[2], 30, this.Height, this.Width);
            }

            if (PoorThreshold > MinimumValue)
            {
                ThresholdLabelPainter.DrawRegionLabel(e.Graphics, LabelBad, drawFont, _regionOffsets[3], _regionWidths[3], 30, this.Height, this.Width);
            }

            // The rightmost region's label is drawn without a condition.
            ThresholdLabelPainter.DrawRegionLabel(e.Graphics, LabelVeryBad, drawFont, _regionOffsets[4], _regionWidths[4], 30, this.Height, this.Width);

            // Dividers are drawn last, over the fills, grid lines and labels, and start at y 27,
            // just above the bands.
            if(VeryGoodThreshold > MinimumValue)
            {
                e.Graphics.DrawLine(_speratorPen, new Point((int)_splitterCoordinates[0], 27), new Point((int)_splitterCoordinates[0], this.Height));
            }

            if(GoodThreshold > MinimumValue)
            {
                e.Graphics.DrawLine(_speratorPen, new Point((int)_splitterCoordinates[1], 27), new Point((int)_splitterCoordinates[1], this.Height));
            }

            if(ModerateThreshold > MinimumValue)
            {
                e.Graphics.DrawLine(_speratorPen, new Point((int)_splitterCoordinates[2], 27), new Point((int)_splitterCoordinates[2], this.Height));
            }

            if(PoorThreshold > MinimumValue)
            {
                e.Graphics.DrawLine(_speratorPen, new Point((int)_splitterCoordinates[3], 27), new Point((int)_splitterCoordinates[3], this.Height));
            }

            drawFont.Dispose();
        }


        /// <summary>
        /// Outside a drag, this handler only switches the cursor to VSplit over a divider. During a
        /// drag, the pixel distance between the active divider and the pointer is scaled to value
        /// units and added or subtracted through the threshold setter, which clamps, repaints and
        /// recomputes the cached divider.
        /// </summary>
        private void pnlGradient_MouseMove(object sender, MouseEventArgs e)
        {
            if(!_isChanging)
            {
                this.Cursor = (GetSplitterIndex(e.X) != -1) ? Cursors.VSplit : Cursors.Default;
                return;
            }
            
            // Example with a width of 482 and a range of 60: a divider at 80.3 and the pointer at
            // 100 give 19.7 px, about 2.45 units, so 50 becomes (int)52.45 = 52.
            float difference = Math.Abs(_splitterCoordinates[_activeSplitter] - e.X) * 1f;
            // True when the pointer is left of the divider, which means the threshold decreases.
            bool differenceNegative = (_splitterCoordinates[_activeSplitter] - e.X) > 0;

            float differencePercentual = ((difference / this.Width) * (MaximumValue - MinimumValue));

            if(differencePercentual < 0)
            {
                return;
            }

            // The setter refreshes synchronously, so the divider's cached position is updated
            // before the next MouseMove and each move is measured from the divider's new place.
            if (_activeSplitter == 0)
            {
                if (differenceNegative)
                {
                   VeryGoodThreshold = (int)(VeryGoodThreshold - differencePercentual);
                }
                else
                {
                   VeryGoodThreshold = (int)(VeryGoodThreshold + differencePercentual);
                }
            }
            else if(_activeSplitter == 1)
            {
                if(differenceNegative)
                {
                    GoodThreshold = (int)(GoodThreshold - differencePercentual);
                }
                else
                {
                    GoodThreshold = (int)(GoodThreshold + differencePercentual);
                }
            }
            else if(_activeSplitter == 2)
            {
                if (differenceNegative)
                {
                    ModerateThreshold = (int)(ModerateThreshold - differencePercentual);
                }
                else
                {
                    ModerateThreshold = (int)(ModerateThreshold + differencePercentual);
                }
            }
            else if(_activeSplitter == 3)
            {
                 if (differenceNegative)
                 {
                     PoorThreshold = (int)(PoorThreshold - differencePercentual);
                 }
                 else
                 {
                     PoorThreshold = (int)(PoorThreshold + differencePercentual);
                 }
            }
        }

        /// <summary>
        /// A press with any button starts a drag only when it lands on a divider; a press during an
        /// ongoing drag is ignored.
        /// </summary>
        private void pnlGradient_MouseDown(object sender, MouseEventArgs e)
        {
            if(_isChanging)
            {
                return;
            }
            int index = GetSplitterIndex(e.X);
            _isChanging = index != -1;
            if(_isChanging)
            {
                _activeSplitter = index;
            }
        }

        /// <summary>
        /// Releasing the button ends the drag; the threshold already holds the last value set
        /// during MouseMove.
        /// </summary>
        private void pnlGradient_MouseUp(object sender, MouseEventArgs e)
        {
            _isChanging = false;
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Creates the panel that fills the control and wires its size, paint and mouse events to
        /// the handlers above. Drawing and hit tests happen on the panel, while widths use the
        /// control's own Width, which the Fill dock makes the panel's width as well.
        /// </summary>
        private void InitializeComponent()
        {
            this.pnlGradient = new System.Windows.Forms.Panel();
            this.SuspendLayout();
            // 
            // pnlGradient
            // 
            this.pnlGradient.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pnlGradient.Location = new System.Drawing.Point(0, 0);
            this.pnlGradient.Name = "pnlGradient";
            this.pnlGradient.Size = new System.Drawing.Size(482, 68);
            this.pnlGradient.TabIndex = 0;
            this.pnlGradient.SizeChanged += new System.EventHandler(this.pnlGradient_SizeChanged);
            this.pnlGradient.Paint += new System.Windows.Forms.PaintEventHandler(this.pnlGradient_Paint);
            this.pnlGradient.MouseDown += new System.Windows.Forms.MouseEventHandler(this.pnlGradient_MouseDown);
            this.pnlGradient.MouseLeave += new System.EventHandler(this.pnlGradient_MouseLeave);
            this.pnlGradient.MouseMove += new System.Windows.Forms.MouseEventHandler(this.pnlGradient_MouseMove);
            this.pnlGradient.MouseUp += new System.Windows.Forms.MouseEventHandler(this.pnlGradient_MouseUp);
            // 
            // ReverseAirQualityThresholdSelector
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.pnlGradient);
            this.Name = "ReverseAirQualityThresholdSelector";
            this.Size = new System.Drawing.Size(482, 68);
            this.ResumeLayout(false);
        }

    }
}
