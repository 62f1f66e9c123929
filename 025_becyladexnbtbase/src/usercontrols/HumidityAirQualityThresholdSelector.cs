/*
 * Provides a horizontal bar for editing eight ascending thresholds on a scale from MinimumValue to
 * MaximumValue. The thresholds split the bar into nine coloured bands, running very poor, poor,
 * moderate, good, very good and back down to very poor. Each threshold setter clamps its value and
 * keeps the order, either by pushing a neighbour along (AllowDrag) or by ignoring the value. It
 * then marks the two bands beside its splitter stale in _regionWidths, repaints and raises
 * PropertyChanged. The Paint handler rebuilds stale entries of the three cached arrays, then draws
 * bands, scale, band labels and separators. The mouse handlers hit-test splitters against those
 * cached positions and turn pointer movement into setter calls, so a drag obeys the same clamping
 * and ordering rules as code that sets the properties.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace be.cyladex.nbtbase.usercontrols
{
    /// <summary>
    /// Implements INotifyPropertyChanged so threshold changes can be bound; only the eight
    /// threshold setters raise PropertyChanged, and only when they store a value.
    /// </summary>
    public class HumidityAirQualityThresholdSelector : UserControl, INotifyPropertyChanged
    {
        /// <summary>
        /// Texts drawn inside the bands; each is reused for its mirror band on the high end
        /// (LabelGood on bands 3 and 5, LabelModerate on 2 and 6, LabelBad on 1 and 7, LabelVeryBad
        /// on 0 and 8).
        /// </summary>
        private string _labelVeryBad = "very poor";
        private string _labelBad = "poor";
        private string _labelModerate = "moderate";
        private string _labelGood = "good";
        private string _labelVeryGood = "very good";

        /// <summary>
        /// Band fill colours, mirrored like the labels; their setters only store the value, so a
        /// new colour shows at the next repaint.
        /// </summary>
        private Color _veryPoor = Color.Black;
        private Color _poor = Color.Red;
        private Color _moderate = Color.Yellow;
        private Color _good = Color.GreenYellow;
        private Color _veryGood = Color.Green;

        /// <summary>
        /// Scale ends: every band width is its span divided by MaximumValue - MinimumValue, scaled
        /// to the control's Width.
        /// </summary>
        private int _minimumValue;
        /// <summary>
        /// Boundary between the halves: the Bad, Moderate and Good low-end setters cap values at
        /// it, and the setters from VeryGoodHighEndThreshold on raise values to it; changing it
        /// does not re-check stored thresholds or repaint.
        /// </summary>
        private int _lowEndMaximumValue = 50;
        private int _maximumValue = 100;

        /// <summary>
        /// Low-end thresholds in ascending order; with the defaults every band spans 10 units, from
        /// 0–10 very poor up to 40–60 very good.
        /// </summary>
        private int _veryBadThresholdLowEnd = 10;
        private int _badThresholdLowEnd = 20;
        private int _moderateThresholdLowEnd = 30;
        private int _goodThresholdLowEnd = 40;
        private int _veryGoodHighEndThreshold = 60;

        /// <summary>
        /// High-end thresholds; above BadThresholdHighEnd lies the final very poor band.
        /// </summary>
        private int _goodThresholdHighEnd = 70;
        private int _moderateThresholdHighEnd = 80;
        private int _badThresholdHighEnd = 90;

        /// <summary>
        /// True from a MouseDown on a draggable splitter until MouseUp or MouseLeave; MouseMove
        /// changes thresholds only while it is set.
        /// </summary>
        private bool _isChanging;
        /// <summary>
        /// Hit tolerance in pixels on each side of a splitter.
        /// </summary>
        private int splitterWidth = 5;

        /// <summary>
        /// Caches filled by Paint: width and left x of bands 0 to 8, and the right edge of bands 0
        /// to 7 as splitter x positions; -1 marks an entry stale. Splitter i sits between bands i
        /// and i+1 and belongs, in order, to VeryBadThresholdLowEnd, BadThresholdLowEnd,
        /// ModerateThresholdLowEnd, GoodThresholdLowEnd, VeryGoodHighEndThreshold,
        /// GoodThresholdHighEnd, ModerateThresholdHighEnd and BadThresholdHighEnd.
        /// </summary>
        private float[] _regionWidths = new float[] { -1, -1, -1, -1, -1, -1, -1, -1, -1, -1 };
        private float[] _regionOffsets = new float[] { -1, -1, -1, -1, -1, -1, -1, -1, -1, -1 };
        private float[] _splitterCoordinates = new float[] { -1, -1, -1, -1, -1, -1, -1, -1 };

        /// <summary>
        /// Index 0 to 7 of the splitter being dragged; read only while _isChanging is true.
        /// </summary>
        private int _activeSplitter;

        /// <summary>
        /// Static, so one 2-pixel black pen is shared by every instance; Dispose does not release
        /// it.
        /// </summary>
        private static Pen _speratorPen = new Pen(Brushes.Black, 2);

        private IContainer components;
        private Panel pnlGradient;

        public event PropertyChangedEventHandler PropertyChanged;

        /// <summary>
        /// When true, a threshold moved past a neighbour first moves that neighbour (and through
        /// its setter any further ones) to the same value; when false such a value is ignored and
        /// the old one kept.
        /// </summary>
        public bool AllowDrag { get; set; }
        /// <summary>
        /// Stored instead of a high-end threshold above MaximumValue when AllowHighEndOutOfRange is
        /// true; defaults to Int16.MaxValue, 32767.
        /// </summary>
        private int _outOfMaximumValue = Int16.MaxValue;
        public int OutOfMaximumValue { 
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
        /// Chooses, for high-end values above MaximumValue, between storing OutOfMaximumValue and
        /// clamping to MaximumValue.
        /// </summary>
        public bool AllowHighEndOutOfRange { get; set; }

        public string LabelVeryBad
        {
            get { return _labelVeryBad; }
            set { _labelVeryBad = value; }
        }

        public string LabelBad
        {
            get { return _labelBad; }
            set { _labelBad = value; }
        }

        public string LabelModerate
        {
            get { return _labelModerate; }
            set { _labelModerate = value; }
        }
        public string LabelGood
        {
            get { return _labelGood; }
            set { _labelGood = value; }
        }

        public string LabelVeryGood
        {
            get { return _labelVeryGood; }
            set { _labelVeryGood = value; }
        }

        public int LowEndMaximumValue
        {
            get { return _lowEndMaximumValue; }
            set { _lowEndMaximumValue = value; }
        }

        //Low end
        public int VeryBadThresholdLowEnd
        {
            get
            {
                return _veryBadThresholdLowEnd;
            }
            set
            {
                // Equal values return early; this also ends the recursive clamping calls below
                // once the bound is reached.
                if (_veryBadThresholdLowEnd == value) return;
                // Clamping is done by re-entering the setter with the bound, so the bound value
                // goes through the same ordering, repaint and event. Only a lower bound is checked
                // here; the upper one comes from BadThresholdLowEnd.
                if (value < MinimumValue)
                {
                    VeryBadThresholdLowEnd = MinimumValue;
                    return;
                }
                    
                // Moving past the upper neighbour: with AllowDrag the neighbour is moved first, so
                // the two may coincide and leave a zero-width band.
                if (value > BadThresholdLowEnd)
                {
                    if (AllowDrag)
                    {
                        BadThresholdLowEnd = value;
                        // The neighbour may have been clamped, so the value is cut to where it
                        // ended. Example with defaults and AllowDrag: 60 sets BadThresholdLowEnd
                        // to 60, which clamps to 50 and pushes ModerateThresholdLowEnd and
                        // GoodThresholdLowEnd to 50; value becomes min(60, 50) = 50.
                        value = Math.Min(value, BadThresholdLowEnd);
                    }
                    else
                    {
                        return;
                    }
                }
               
                _veryBadThresholdLowEnd = value;
                //handle width
                _regionWidths[0] = -1; _regionWidths[1] = -1;
                // Only bands 0 and 1 change width and their combined span stays the same, so
                // cached offsets of later bands remain valid. Refresh repaints at once, and Paint
                // rebuilds just the stale entries.
                Refresh();
                PropertyChanged?.Invoke(this, new PropertyChangedEventArgs(nameof(VeryBadThresholdLowEnd)));
            }
        }
        public int BadThresholdLowEnd
        {
            get
            {
                return _badThresholdLowEnd;
            }
            set
            {
                if (_badThresholdLowEnd == value) return;
                // Upper cap is LowEndMaximumValue, lower is MinimumValue, both applied by
                // re-entering the setter.
                if (value > LowEndMaximumValue)
                {
                    BadThresholdLowEnd = LowEndMaximumValue;
                    return;
                }
                    
                if (value < MinimumValue)
                {
                    BadThresholdLowEnd = MinimumValue;
                    return;
                }
                    
                if (value > ModerateThresholdLowEnd)
                {
                    if (AllowDrag)
                    {
                        ModerateThresholdLowEnd = value;
                    }
                    else
                    {
                        return;
                    }
                    
                }
                // Moving below the lower neighbour pushes it down with AllowDrag; its setter
                // compares against the still-old BadThresholdLowEnd, so that push does not bounce
                // back here.
                if (value < VeryBadThresholdLowEnd)
                { 
                    if (AllowDrag)
                    {
                        VeryBadThresholdLowEnd = value;
                    }
                    else
                    {
                        return;
                    }
                }
                
                _badThresholdLowEnd = value;

                //handle width
                _regionWidths[1] = -1; _regionWidths[2] = -1;
                Refresh();
                // The event fires after the repaint; neighbours moved along above have already
                // raised their own events from their setters.
                PropertyChanged?.Invoke(this, new PropertyChangedEventArgs(nameof(BadThresholdLowEnd)));
            }
        }
        public int ModerateThresholdLowEnd
        {
            get
            {
                return _moderateThresholdLowEnd;
            }
            set
            {
                if (_moderateThresholdLowEnd == value) return;
                if (value > LowEndMaximumValue)
                {
                    ModerateThresholdLowEnd = LowEndMaximumValue;
                    return;
                }
                    
                if (value < MinimumValue)
                {
                    ModerateThresholdLowEnd = MinimumValue;
                    return;
                }
                    
                if (value > GoodThresholdLowEnd)
                {
                    if (AllowDrag) {
                        GoodThresholdLowEnd = value;
                    } else
                    {
                        return;
                    }
                }
                    
                // Example without AllowDrag and defaults: 15 is below BadThresholdLowEnd 20, so
                // the setter returns and ModerateThresholdLowEnd stays 30.
                if (value < BadThresholdLowEnd)
                {
                    if (AllowDrag) {
                        BadThresholdLowEnd = value;
                    }else
                    {
                        return;
                    }

                }
                _moderateThresholdLowEnd = value;

                //handle width
                _regionWidths[2] = -1; _regionWidths[3] = -1;
                Refresh();
                PropertyChanged?.Invoke(this, new PropertyChangedEventArgs(nameof(ModerateThresholdLowEnd)));
            }
        }
        public int GoodThresholdLowEnd
        {
            get
            {
                return _goodThresholdLowEnd;
            }
            set
            {
                if (_goodThresholdLowEnd == value)
                {
                    return;
                }
                if (value > LowEndMaximumValue)
                {
                    GoodThresholdLowEnd = LowEndMaximumValue;
                    return;
                }
                    
                if (value < MinimumValue)
                {
                    GoodThresholdLowEnd = MinimumValue;
                    return;
                }
                    
                if (value > VeryGoodHighEndThreshold)
                {
                    if (AllowDrag) {
                        VeryGoodHighEndThreshold = value;
                    }else
                    {
                        return;
                    }
                    
                }

                // Same order of checks as the other low-end setters: bounds first, then upper
                // neighbour, then lower neighbour, then store.
                if (value < ModerateThresholdLowEnd)
                {
                    if (AllowDrag)
                    {
                        ModerateThresholdLowEnd = value;
                    }
                    else
                    {
                        return;
                    }
                }

                _goodThresholdLowEnd = value;
                //handle width
                _regionWidths[3] = -1; 
                _regionWidths[4] = -1;
                Refresh();
                PropertyChanged?.Invoke(this, new PropertyChangedEventArgs(nameof(GoodThresholdLowEnd)));
            }
        }

        public int VeryGoodHighEndThreshold
        {
            get
            {
                return _veryGoodHighEndThreshold;
            }
            set
            {
                if (_veryGoodHighEndThreshold == value) return;
                // First threshold of the high end, so its floor is LowEndMaximumValue rather than
                // MinimumValue.
                if (value < LowEndMaximumValue)
                {
                    VeryGoodHighEndThreshold = LowEndMaximumValue;
                    return;
                }

                if(value < MinimumValue)
                {
                    VeryGoodHighEndThreshold = MinimumValue;
                    return;
                }

                if (value > GoodThresholdHighEnd)
                {
                    if (AllowDrag) {
                        GoodThresholdHighEnd = value;
                    }else
                    {
                        return;
                    }

                }

                if (value < GoodThresholdLowEnd)
                {
                    if (AllowDrag) {
                        GoodThresholdLowEnd = value;
                    } else
                    {
                        return;
                    }
                    
                }

                // Above MaximumValue the value is either replaced by OutOfMaximumValue or clamped
                // by recursion. Example with defaults, AllowDrag and AllowHighEndOutOfRange: 120
                // first pushes GoodThresholdHighEnd, ModerateThresholdHighEnd and
                // BadThresholdHighEnd to 120, each stored as 32767, then this one becomes 32767 as
                // well.
                if(value > MaximumValue)
                {
                    if(AllowHighEndOutOfRange)
                    {
                        // Reading the property back then gives OutOfMaximumValue, not the assigned
                        // value, and no neighbour check is repeated against it.
                        _veryGoodHighEndThreshold = OutOfMaximumValue;
                    } else
                    {
                        VeryGoodHighEndThreshold = MaximumValue;
                        return;
                    }
                } else
                {
                    _veryGoodHighEndThreshold = value;

                }


                //handle width
                _regionWidths[4] = -1; 
                _regionWidths[5] = -1;
                Refresh();
                PropertyChanged?.Invoke(this, new PropertyChangedEventArgs(nameof(VeryGoodHighEndThreshold)));
            }
        }


        //high end

        public int GoodThresholdHighEnd
        {
            get
            {
                return _goodThresholdHighEnd;
            }
            set
            {
                if (_goodThresholdHighEnd == value) return;
                // The high-end setters have no MinimumValue check; LowEndMaximumValue is their
                // floor.
                if (value < LowEndMaximumValue)
                {
                    GoodThresholdHighEnd = LowEndMaximumValue;
                    return;
                }
                    
                if (value > ModerateThresholdHighEnd)
                {
                    if (AllowDrag) {
                        ModerateThresholdHighEnd = value;
                    } else
                    {
                        return;
                    }
                    
                }
                if (value < VeryGoodHighEndThreshold)
                {
                    if (AllowDrag) {
                        VeryGoodHighEndThreshold = value;
                    }else
                    {
                        return;
                    }
                    
                }
                // The range check comes after the neighbour checks, so neighbours may already have
                // been pushed past MaximumValue, where their own setters clamp or replace them.
                if (value > MaximumValue)
                {
                    if (AllowHighEndOutOfRange)
                    {
                        _goodThresholdHighEnd = OutOfMaximumValue;
                    }
                    else
                    {
                        GoodThresholdHighEnd = MaximumValue;
                        return;
                    }
                }
                else
                {
                    _goodThresholdHighEnd = value;

                }

                //handle width
                _regionWidths[5] = -1; _regionWidths[6] = -1;
                Refresh();
                PropertyChanged?.Invoke(this, new PropertyChangedEventArgs(nameof(GoodThresholdHighEnd)));
            }
        }
        public int ModerateThresholdHighEnd
        {
            get
            {
                return _moderateThresholdHighEnd;
            }
            set
            {
                if (_moderateThresholdHighEnd == value) return;
                if (value < LowEndMaximumValue)
                {
                    ModerateThresholdHighEnd = LowEndMaximumValue;
                    return;
                }
                    
                // Without AllowDrag a value past BadThresholdHighEnd is ignored even if it is
                // within MaximumValue.
                if (value > BadThresholdHighEnd)
                {
                    
                    if (AllowDrag) {
                        BadThresholdHighEnd = value;
                    }else
                    {
                        return;
                    }
                }
                    
                if (value < GoodThresholdHighEnd)
                {
                    if (AllowDrag)
                    {
                        GoodThresholdHighEnd = value;
                    }
                    else{
                        return;
                    }
                }
                   
                if (value > MaximumValue)
                {
                    if (AllowHighEndOutOfRange)
                    {
                        _moderateThresholdHighEnd = OutOfMaximumValue;
                    }
                    else
                    {
                        ModerateThresholdHighEnd = MaximumValue;
                        return;
                    }
                }
                else
                {
                    _moderateThresholdHighEnd = value;

                }

                //handle width
                _regionWidths[6] = -1; _regionWidths[7] = -1;
                Refresh();
                PropertyChanged?.Invoke(this, new PropertyChangedEventArgs(nameof(ModerateThresholdHighEnd)));
            }
        }
        public int BadThresholdHighEnd
        {
            get
            {
                return _badThresholdHighEnd;
            }
            set
            {
                if (_badThresholdHighEnd == value) return;
                if (value < LowEndMaximumValue)
                {
                    BadThresholdHighEnd = LowEndMaximumValue;
                    return;
                }
                    
                // Like the other setters, without AllowDrag a value below ModerateThresholdHighEnd
                // is not stored.
                if (value < ModerateThresholdHighEnd)
                {
                    if (this.AllowDrag)
                    {
                        ModerateThresholdHighEnd = value;
                    }
                    else
                    {
                        return;
                    }
                }
                    
                // Last threshold: no upper neighbour, only the MaximumValue rule; band 8 runs to
                // its right of it.
                if (value > MaximumValue)
                {
                    if (AllowHighEndOutOfRange)
                    {
                        _badThresholdHighEnd = OutOfMaximumValue;
                    }
                    else
                    {
                        BadThresholdHighEnd = MaximumValue;
                        return;
                    }
                }
                else
                {
                    _badThresholdHighEnd = value;

                }

                //handle width
                _regionWidths[7] = -1; 
                _regionWidths[8] = -1;
                Refresh();
                PropertyChanged?.Invoke(this, new PropertyChangedEventArgs(nameof(BadThresholdHighEnd)));
            }
        }
        public Color VeryPoor
        {
            get { return _veryPoor; }
            set { _veryPoor = value; }
        }
        public Color Poor
        {
            get { return _poor; }
            set { _poor = value; }
        }
        public Color Moderate
        {
            get { return _moderate; }
            set { _moderate = value; }
        }
        public Color Good
        {
            get { return _good; }
            set { _good = value; }
        }
        public Color VeryGood
        {
            get { return _veryGood; }
            set { _veryGood = value; }
        }

        /// <summary>
        /// Changing either scale end clears every cached width and position through the SizeChanged
        /// handler, which also invalidates the panel; stored thresholds are not re-clamped to the
        /// new range.
        /// </summary>
        public int MinimumValue
        {
            get { return _minimumValue;  }
            set { _minimumValue = value; pnlGradient_SizeChanged(this, EventArgs.Empty); }
        }

        public int MaximumValue
        {
            get { return _maximumValue;}
            set { _maximumValue = value; pnlGradient_SizeChanged(this, EventArgs.Empty); }
        }


        public HumidityAirQualityThresholdSelector()
        {
            InitializeComponent();
            DoubleBuffered = true;
            // Control.DoubleBuffered is protected, so it is set on the child Panel through
            // reflection; the panel does all the painting, and buffering keeps frequent repaints
            // during a drag from flickering.
            typeof(Panel).InvokeMember("DoubleBuffered", System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.SetProperty, null, this.pnlGradient, new object[] { true });

        }

        /// <summary>
        /// Returns the first splitter whose cached x lies strictly within splitterWidth of mouseX,
        /// or -1. Example: splitter 1 at 96.4 is hit for x from 92 to 101. When splitters coincide
        /// the lowest index wins.
        /// </summary>
        private int GetSplitterIndex(int mouseX)
        {
            for (int i = 0;  i < _splitterCoordinates.Length; i++)
            {
                if (mouseX > _splitterCoordinates[i] - splitterWidth && mouseX < _splitterCoordinates[i] + splitterWidth)
                    return i;
            }
            return -1;
        }

        /// <summary>
        /// Leaving the panel ends the drag even while the button is still held.
        /// </summary>
        private void pnlGradient_MouseLeave(object sender, EventArgs e)
        {
            _isChanging = false;
        }

        /// <summary>
        /// Marks all nine bands and eight splitters stale and invalidates the panel, so the next
        /// Paint rebuilds every cache from the current sizes; also called by the MinimumValue and
        /// MaximumValue setters.
        /// </summary>
        private void pnlGradient_SizeChanged(object sender, EventArgs e)
        {
            //handle width
            _regionWidths[0] = -1;
            _regionWidths[1] = -1;
            _regionWidths[2] = -1;
            _regionWidths[3] = -1;
            _regionWidths[4] = -1;
            _regionWidths[5] = -1;
            _regionWidths[6] = -1;
            _regionWidths[7] = -1;
            _regionWidths[8] = -1;

            _regionOffsets[0] = -1;
            _regionOffsets[1] = -1;
            _regionOffsets[2] = -1;
            _regionOffsets[3] = -1;
            _regionOffsets[4] = -1;
            _regionOffsets[5] = -1;
            _regionOffsets[6] = -1;
            _regionOffsets[7] = -1;
            _regionOffsets[8] = -1;

            _splitterCoordinates[0] = -1;
            _splitterCoordinates[1] = -1;
            _splitterCoordinates[2] = -1;
            _splitterCoordinates[3] = -1;
            _splitterCoordinates[4] = -1;
            _splitterCoordinates[5] = -1;
            _splitterCoordinates[6] = -1;
            _splitterCoordinates[7] = -1;
            pnlGradient.Invalidate();
        }


        /// <summary>
        /// Rebuilds stale cache entries, then draws in layers: bands from y 30 down, scale numbers
        /// and gridlines in the top strip, band labels, then separators.
        /// </summary>
        private void pnlGradient_Paint(object sender, PaintEventArgs e)
        {
            // Created per paint and disposed at the end of the handler.
            Font font = new Font("Arial", 10, FontStyle.Regular);
            // A band's width is its span over MaximumValue - MinimumValue times Width; its offset
            // is the sum of the widths to its left, and its splitter is offset plus width. The
            // blocks run left to right, so each sum uses widths already refreshed in this pass.
            // Example: Min 0, Max 100, Width 482, thresholds 10 and 20 give widths 48.2 and 48.2,
            // putting splitter 1 at 96.4.
            if (_regionWidths[0] == -1)
            {
                _regionWidths[0] = ((VeryBadThresholdLowEnd - MinimumValue) * 1.0f / (MaximumValue - MinimumValue)) * Width;
                _splitterCoordinates[0] = _regionWidths[0];
                _regionOffsets[0] = 0;
            }
            if (_regionWidths[1] == -1)
            {
                _regionWidths[1] = ((BadThresholdLowEnd - VeryBadThresholdLowEnd) * 1.0f / (MaximumValue - MinimumValue)) * Width;
                _splitterCoordinates[1] = _regionWidths[0] + _regionWidths[1];
                _regionOffsets[1] = _regionWidths[0];
            }
            if (_regionWidths[2] == -1)
            {
                _regionWidths[2] = ((ModerateThresholdLowEnd - BadThresholdLowEnd) * 1.0f / (MaximumValue - MinimumValue)) * Width;
                _splitterCoordinates[2] = _regionWidths[0] + _regionWidths[1] + _regionWidths[2];
                _regionOffsets[2] = _regionWidths[0] + _regionWidths[1];
            }
            if (_regionWidths[3] == -1)
            {
                _regionWidths[3] = ((GoodThresholdLowEnd - ModerateThresholdLowEnd) * 1.0f / (MaximumValue - MinimumValue)) * Width;
                _splitterCoordinates[3] = _regionWidths[0] + _regionWidths[1] + _regionWidths[2] + _regionWidths[3];
                _regionOffsets[3] = _regionWidths[0] + _regionWidths[1] + _regionWidths[2];
            }
            if (_regionWidths[4] == -1)
            {
                _regionWidths[4] = ((VeryGoodHighEndThreshold - GoodThresholdLowEnd) * 1.0f / (MaximumValue - MinimumValue)) * Width;
                _splitterCoordinates[4] = _regionWidths[0] + _regionWidths[1] + _regionWidths[2] + _regionWidths[3] + _regionWidths[4];
                _regionOffsets[4] = _regionWidths[0] + _regionWidths[1] + _regionWidths[2] + _regionWidths[3];
            }
            if (_regionWidths[5] == -1)
            {
                _regionWidths[5] = ((GoodThresholdHighEnd - VeryGoodHighEndThreshold) * 1.0f / (MaximumValue - MinimumValue)) * Width;
                _splitterCoordinates[5] = _regionWidths[0] + _regionWidths[1] + _regionWidths[2] + _regionWidths[3] + _regionWidths[4] + _regionWidths[5];
                _regionOffsets[5] = _regionWidths[0] + _regionWidths[1] + _regionWidths[2] + _regionWidths[3] + _regionWidths[4];
            }
            if (_regionWidths[6] == -1)
            {
                _regionWidths[6] = ((ModerateThresholdHighEnd - GoodThresholdHighEnd) * 1.0f / (MaximumValue - MinimumValue)) * Width;
                _splitterCoordinates[6] = _regionWidths[0] + _regionWidths[1] + _regionWidths[2] + _regionWidths[3] + _regionWidths[4] + _regionWidths[5] + _regionWidths[6];
                _regionOffsets[6] = _regionWidths[0] + _regionWidths[1] + _regionWidths[2] + _regionWidths[3] + _regionWidths[4] + _regionWidths[5];
            }
            if (_regionWidths[7] == -1)
            {
                _regionWidths[7] = ((BadThresholdHighEnd - ModerateThresholdHighEnd) * 1.0f / (MaximumValue - MinimumValue)) * Width;
                _splitterCoordinates[7] = _regionWidths[0] + _regionWidths[1] + _regionWidths[2] + _regionWidths[3] + _regionWidths[4] + _regionWidths[5] + _regionWidths[6] + _regionWidths[7];
                _regionOffsets[7] = _regionWidths[0] + _regionWidths[1] + _regionWidths[2] + _regionWidths[3] + _regionWidths[4] + _regionWidths[5] + _regionWidths[6];
            }
            // Band 8 is the last band, so it gets a width and offset but no splitter.
            if (_regionWidths[8] == -1)
            {
                _regionWidths[8] = ((Width - BadThresholdHighEnd) * 1.0f / (MaximumValue - MinimumValue)) * Width;
                _regionOffsets[8] = _regionWidths[0] + _regionWidths[1] + _regionWidths[2] + _regionWidths[3] + _regionWidths[4] + _regionWidths[5] + _regionWidths[6] + _regionWidths[7];
            }



            // Drawn back to front: the whole strip is filled with VeryPoor, then rectangles from x
            // 0 to the right edge of bands 7, 6 and so on down to 0 each cover the previous one's
            // left part, leaving band i visible from its offset to its right edge.
            using (var brush = new SolidBrush(VeryPoor)) e.Graphics.FillRectangle(brush, new Rectangle(0, 30, Width, Height));

            using (var brush = new SolidBrush(Poor)) e.Graphics.FillRectangle(brush, new Rectangle(0, 30, (int)(_regionOffsets[7] + _regionWidths[7]), Height));
            using (var brush = new SolidBrush(Moderate)) e.Graphics.FillRectangle(brush, new Rectangle(0, 30, (int)(_regionOffsets[6] + _regionWidths[6]), Height));
            using (var brush = new SolidBrush(Good)) e.Graphics.FillRectangle(brush, new Rectangle(0, 30, (int)(_regionOffsets[5] + _regionWidths[5]), Height));
            using (var brush = new SolidBrush(VeryGood)) e.Graphics.FillRectangle(brush, new Rectangle(0, 30, (int)(_regionOffsets[4] + _regionWidths[4]), Height));
            using (var brush = new SolidBrush(Good)) e.Graphics.FillRectangle(brush, new Rectangle(0, 30, (int)(_regionOffsets[3] + _regionWidths[3]), Height));
            using (var brush = new SolidBrush(Moderate)) e.Graphics.FillRectangle(brush, new Rectangle(0, 30, (int)(_regionOffsets[2] + _regionWidths[2]), Height));
            using (var brush = new SolidBrush(Poor)) e.Graphics.FillRectangle(brush, new Rectangle(0, 30, (int)(_regionOffsets[1] + _regionWidths[1]), Height));
            using (var brush = new SolidBrush(VeryPoor)) e.Graphics.FillRectangle(brush, new Rectangle(0, 30, (int)(_regionOffsets[0] + _regionWidths[0]), Height));


            /*  LABELS */

            float labelWidth = Width * 1.0f / 10;
            // Eleven scale ticks at tenths of Width; tick i shows MinimumValue plus i tenths of
            // the range, truncated to int.
            for (int i = 0; i < 11; i++)
            {
               
                // The division is done in float. Example: a range of 0 to 95 gives a step of 9.5,
                // so the last label reads 95.
                float step = (MaximumValue - MinimumValue) / 10.0f;
                if (i < 10)
                {
                    
                    e.Graphics.DrawString((MinimumValue + (int)(i*step)).ToString(), font, Brushes.DimGray, new Point((int)(i * labelWidth), 0));
                } else
                {
                    // The eleventh tick sits at x = Width, so its number is moved 25 pixels left
                    // to stay on the panel.
                    e.Graphics.DrawString((MinimumValue + (int)(i * step)).ToString(), font, Brushes.DimGray, new Point((int)(i * labelWidth) - 25, 0));
                }
                    // Gridlines start at y 20, below the numbers and through the bands.
                    e.Graphics.DrawLine(Pens.LightGray, new Point((int)(i * labelWidth), 20), new Point((int)(i * labelWidth), Height));
                
            }


            // The first five band labels are drawn only when the band's upper threshold is above
            // MinimumValue. Each call gets the band's cached offset and width, the top y 30, and
            // the control's Height and Width.
            if (VeryBadThresholdLowEnd > MinimumValue)
            {
                ThresholdLabelPainter.DrawRegionLabel(e.Graphics, LabelVeryBad, font, _regionOffsets[0], _regionWidths[0], 30, Height, Width);
            }
            if (BadThresholdLowEnd > MinimumValue)
            {
                ThresholdLabelPainter.DrawRegionLabel(e.Graphics, LabelBad, font, _regionOffsets[1], _regionWidths[1], 30, Height, Width);
            }
            if (ModerateThresholdLowEnd > MinimumValue)
            {
                ThresholdLabelPainter.DrawRegionLabel(e.Graphics, LabelModerate, font, _regionOffsets[2], _regionWidths[2], 30, Height, Width);
            }
            if (GoodThresholdLowEnd > MinimumValue)
            {
                ThresholdLabelPainter.DrawRegionLabel(e.Graphics, LabelGood, font, _regionOffsets[3], _regionWidths[3], 30, Height, Width);
            }
            if (VeryGoodHighEndThreshold > MinimumValue)
            {
                ThresholdLabelPainter.DrawRegionLabel(e.Graphics, LabelVeryGood, font, _regionOffsets[4], _regionWidths[4], 30, Height, Width);
            }
            // The four high-end bands are labelled unconditionally, reusing the low-end texts in
            // mirror order.
            ThresholdLabelPainter.DrawRegionLabel(e.Graphics, LabelGood, font, _regionOffsets[5], _regionWidths[5], 30, Height, Width);
      
            ThresholdLabelPainter.DrawRegionLabel(e.Graphics, LabelModerate, font, _regionOffsets[6], _regionWidths[6], 30, Height, Width);
            ThresholdLabelPainter.DrawRegionLabel(e.Graphics, LabelBad, font, _regionOffsets[7], _regionWidths[7], 30, Height, Width);
            ThresholdLabelPainter.DrawRegionLabel(e.Graphics, LabelVeryBad, font, _regionOffsets[8], _regionWidths[8], 30, Height, Width);
            
            /*  SEPERATORS */
            if (VeryBadThresholdLowEnd > MinimumValue)
                e.Graphics.DrawLine(_speratorPen, new Point((int)_splitterCoordinates[0], 27), new Point((int)_splitterCoordinates[0], Height));
            // Each low-end separator follows the same condition as its band label; lines start at
            // y 27, just above the bands.
            if (BadThresholdLowEnd > MinimumValue)
                e.Graphics.DrawLine(_speratorPen, new Point((int)_splitterCoordinates[1], 27), new Point((int)_splitterCoordinates[1], Height));
            if (ModerateThresholdLowEnd > MinimumValue)
                e.Graphics.DrawLine(_speratorPen, new Point((int)_splitterCoordinates[2], 27), new Point((int)_splitterCoordinates[2], Height));
            if (GoodThresholdLowEnd > MinimumValue)
                e.Graphics.DrawLine(_speratorPen, new Point((int)_splitterCoordinates[3], 27), new Point((int)_splitterCoordinates[3], Height));
            if (VeryGoodHighEndThreshold > MinimumValue)
                e.Graphics.DrawLine(_speratorPen, new Point((int)_splitterCoordinates[4], 27), new Point((int)_splitterCoordinates[4], Height));
            // Separators 5 and 6 are always drawn.
            e.Graphics.DrawLine(_speratorPen, new Point((int)_splitterCoordinates[5], 27), new Point((int)_splitterCoordinates[5], Height));
            e.Graphics.DrawLine(_speratorPen, new Point((int)_splitterCoordinates[6], 27), new Point((int)_splitterCoordinates[6], Height));
            // When BadThresholdHighEnd is at MaximumValue, the last splitter is hidden. MouseMove
            // and MouseDown also treat it as not draggable then, and the same goes for the first
            // splitter when VeryBadThresholdLowEnd is at MinimumValue.
            if (BadThresholdHighEnd < MaximumValue)
            {
                e.Graphics.DrawLine(_speratorPen, new Point((int)_splitterCoordinates[7], 27), new Point((int)_splitterCoordinates[7], Height));
            }
            font.Dispose();
        }

        private void pnlGradient_MouseMove(object sender, MouseEventArgs e)
        {
            // Not dragging: only the cursor changes.
            if (!_isChanging)
            {
                var index = GetSplitterIndex(e.X);
                // These exclusions match MouseDown, so the split cursor appears only where a drag
                // can start.
                if (index == 0 && VeryBadThresholdLowEnd == MinimumValue)
                {
                    index = -1;
                }
                if(index==7 && BadThresholdHighEnd == MaximumValue)
                {
                    index = -1;
                }
                this.Cursor = index == -1 ? Cursors.Default : Cursors.VSplit;
            } else
            {
                // Dragging: the pointer's distance from the splitter's current cached x is
                // converted to scale units and added or subtracted. Example: Width 482, range 100,
                // splitter 1 at 96.4 and pointer at 106 give 9.6 px, about 1.99 units, so
                // BadThresholdLowEnd becomes (int)(20 + 1.99) = 21.
                float absDifference = Math.Abs(_splitterCoordinates[_activeSplitter] - e.X) * 1.0f;
                bool toLeft = _splitterCoordinates[_activeSplitter] - e.X > 0;

                //calc width to value
                float value = (absDifference / Width) * (MaximumValue - MinimumValue);
                // absDifference is never negative, so this only triggers when MaximumValue is
                // below MinimumValue.
                if (value < 0)
                {
                    return; //if we cant calc it we cannot change it
                }

                // The setter repaints and moves the cached splitter x, so the next move is
                // measured from the new position. Truncation means a move right must reach a whole
                // unit before anything changes, while a move left of less than a unit already
                // lowers a positive threshold by one.
                if (_activeSplitter == 0)
                {
                    if (toLeft)
                    {
                        VeryBadThresholdLowEnd = (int)(VeryBadThresholdLowEnd - value);
                    }
                    else
                    {
                        VeryBadThresholdLowEnd = (int)(VeryBadThresholdLowEnd + value);
                    }
                    return;

                }
                if (_activeSplitter == 1)
                {
                    if (toLeft)
                    {
                        BadThresholdLowEnd = (int)(BadThresholdLowEnd - value);
                    }
                    else
                    {
                        BadThresholdLowEnd = (int)(BadThresholdLowEnd + value);
                    }
                    return;
                }

                if (_activeSplitter == 2)
                {
                    if (toLeft)
                    {
                        ModerateThresholdLowEnd = (int)(ModerateThresholdLowEnd - value);
                    }
                    else
                    {
                        ModerateThresholdLowEnd = (int)(ModerateThresholdLowEnd + value);
                    }
                    return;
                }

                if (_activeSplitter == 3)
                {
                    if (toLeft)
                    {
                        GoodThresholdLowEnd = (int)(GoodThresholdLowEnd - value);
                    }
                    else
                    {
                        GoodThresholdLowEnd = (int)(GoodThresholdLowEnd + value);
                    }
                    return;
                }

                if (_activeSplitter == 4)
                {
                    if (toLeft)
                    {
                        VeryGoodHighEndThreshold = (int)(VeryGoodHighEndThreshold - value);
                    }
                    else
                    {
                        VeryGoodHighEndThreshold = (int)(VeryGoodHighEndThreshold + value);
                    }
                    return;
                }

                if (_activeSplitter == 5)
                {
                    if (toLeft)
                    {
                        GoodThresholdHighEnd = (int)(GoodThresholdHighEnd - value);
                    }
                    else
                    {
                        GoodThresholdHighEnd = (int)(GoodThresholdHighEnd + value);
                    }
                    return;
                }

                if (_activeSplitter == 6)
                {
                    if (toLeft)
                    {
                        ModerateThresholdHighEnd = (int)(ModerateThresholdHighEnd - value);
                    }
                    else
                    {
                        ModerateThresholdHighEnd = (int)(ModerateThresholdHighEnd + value);
                    }
                    return;
                }

                if (_activeSplitter == 7)
                {
                    if (toLeft)
                    {
                        BadThresholdHighEnd = (int)(BadThresholdHighEnd - value);
                    }
                    else
                    {
                        BadThresholdHighEnd = (int)(BadThresholdHighEnd + value);
                    }
                    return;
                }

            }
        }

        /// <summary>
        /// Starts a drag when the press lands on a splitter; on a miss _activeSplitter keeps its
        /// previous value.
        /// </summary>
        private void pnlGradient_MouseDown(object sender, MouseEventArgs e)
        {

            if (_isChanging)
            {
                return;
            }
            int currentSplitterIndex = GetSplitterIndex(e.X);
            this._isChanging = currentSplitterIndex != -1;

            if (_isChanging)
            {
                _activeSplitter = currentSplitterIndex;
            }
            // Splitter 0 at MinimumValue and splitter 7 at MaximumValue are not drawn, so presses
            // on them are refused after the hit test.
            if(currentSplitterIndex == 0 && VeryBadThresholdLowEnd == MinimumValue)
            {
                _isChanging = false;
            }
            if (currentSplitterIndex==7 && BadThresholdHighEnd == MaximumValue)
            {
                _isChanging = false;
            }

        }

        /// <summary>
        /// Ends the drag; thresholds set during MouseMove stay.
        /// </summary>
        private void pnlGradient_MouseUp(object sender, MouseEventArgs e)
        {
            this._isChanging = false;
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
        /// Creates the panel, docks it to fill the control and connects its six events to the
        /// handlers above.
        /// </summary>
        private void InitializeComponent()
        {
            this.pnlGradient = new Panel();
            this.SuspendLayout();
            // 
            // pnlGradient
            // 
            this.pnlGradient.Dock = DockStyle.Fill;
            this.pnlGradient.Location = new Point(0, 0);
            this.pnlGradient.Name = "pnlGradient";
            this.pnlGradient.Size = new Size(482, 68);
            this.pnlGradient.TabIndex = 0;
            this.pnlGradient.SizeChanged += new EventHandler(this.pnlGradient_SizeChanged);
            this.pnlGradient.Paint += new PaintEventHandler(this.pnlGradient_Paint);
            this.pnlGradient.MouseDown += new MouseEventHandler(this.pnlGradient_MouseDown);
            this.pnlGradient.MouseLeave += new EventHandler(this.pnlGradient_MouseLeave);
            this.pnlGradient.MouseMove += new MouseEventHandler(this.pnlGradient_MouseMove);
            this.pnlGradient.MouseUp += new MouseEventHandler(this.pnlGradient_MouseUp);
            // 
            // HumidityAirQualityThresholdSelector
            // 
            this.AutoScaleDimensions = new SizeF(6F, 13F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.Controls.Add(this.pnlGradient);
            this.Name = "ReverseAirQualityThresholdSelector";
            this.Size = new Size(482, 68);
            this.ResumeLayout(false);
        }
    }
}
