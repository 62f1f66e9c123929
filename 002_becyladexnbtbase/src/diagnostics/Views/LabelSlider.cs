/*
 * Provides a touch trackbar that shows a value as text: a minimum label at the left, the current
 * value centred and a maximum label at the right. These labels are drawn over the standard control
 * after the base window procedure handles message 0xf. A constructor stores the style, device type
 * and scaling fields and calls Initialize, which picks the range, tick spacing and end labels from
 * the style and, for style 20, from the type. SetLabel is then called with each new raw level; it
 * formats mCurLabel from the same fields and moves the thumb, clamped to the range. Percentage
 * styles stay enabled for dragging, and a changed value on mouse or key release raises Changed and
 * disables the slider until the next SetLabel.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using be.cyladex.nbtbase.classes;

namespace be.cyladex.nbtbase.diagnostics.Views
{
    #region TrackBar with labels (Touch)

    public class LabelSlider : TrackBar
    {
        /// <summary>
        /// Style selects percentage behaviour (2, 42, 220) or read-only display (20), and type
        /// picks the scaling within style 20. mSignal chooses the raw-to-value formula for scalable
        /// types and mDecimals the digits shown. mPulsePerUnit, mRTUnitsPerUnit and mTimeBase
        /// convert counter pulses to display units.
        /// </summary>
        int mStyle, mType, mSignal, mDecimals, mPulsePerUnit, mRTUnitsPerUnit, mTimeBase;
        /// <summary>
        /// Scale bounds for scalable types; Initialize truncates them to int for the slider range,
        /// and SetLabel uses them as the end points of its linear conversion.
        /// </summary>
        float mMin, mMax;
        /// <summary>
        /// Last value reported through Changed; it starts at -1, below every range set here, so the
        /// first mouse or key release always reports, even without a move.
        /// </summary>
        int mPrevVal = -1;
        /// <summary>
        /// Units appended to labels: mUnit for scalable and level types, mRTUnit for counter and
        /// rate types; each stays null unless the constructor used sets it.
        /// </summary>
        string mUnit, mRTUnit;
        bool mShowRealTime;
        /// <summary>
        /// End labels painted at the left and right by OnPaintOver; Initialize fills them, and they
        /// stay empty for styles it does not handle.
        /// </summary>
        string mMinLabel = "", mMaxLabel = "";
        /// <summary>
        /// Text painted centred by OnPaintOver; SetLabel rewrites it on every update.
        /// </summary>
        public string mCurLabel = "";
        /// <summary>
        /// When true, OnPaintOver draws a red cross over the control; IsInError reads and writes
        /// this same field.
        /// </summary>
        public bool mIsInError = false;
        public bool IsInError
        {
            get { return mIsInError; }
            set { mIsInError = value; }
        }

        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Raised from the release handler when the thumb position differs from mPrevVal.
        /// </summary>
        internal event SliderChanged Changed;

        #region Constructors
        /// <summary>
        /// Used for scalable types: min, max and sign feed the range in Initialize and the
        /// conversion in SetLabel, while the pulse and time-base fields stay 0.
        /// </summary>
        internal LabelSlider(int style, int type, int sign, int dec, float min, float max, string unit)
        {
            this.mStyle = style;
            this.mType = type;
            this.mSignal = sign;
            this.mDecimals = dec;
            this.mMax = max;
            this.mMin = min;
            this.mUnit = unit;
            Initialize();
        }

        /// <summary>
        /// Sets only style and type, so both units stay null and min, max and all scaling fields
        /// stay 0.
        /// </summary>
        internal LabelSlider(int style, int type)
        {
            this.mStyle = style;
            this.mType = type;
            Initialize();
        }

        /// <summary>
        /// Style-only form; type stays 0, which under style 20 falls to the default 0 to 10000
        /// range.
        /// </summary>
        internal LabelSlider(int style)
        {
            this.mStyle = style;
            Initialize();
        }

        /// <summary>
        /// Used for counter and level types: the pulse, unit and time-base fields drive the counter
        /// maximum in Initialize and the conversions in SetLabel, while mMin, mMax and mSignal stay
        /// 0.
        /// </summary>
        public LabelSlider(int style, int type, string unit, string rtUnit, int decimals, int PulsePerUnit, int RTUnitsPerUnit, bool ShowRealTime, int TimeBase)
        {
            this.mStyle = style;
            this.mType = type;
            this.mUnit = unit;
            this.mRTUnit = rtUnit;
            this.mDecimals = decimals;
            this.mPulsePerUnit = PulsePerUnit;
            this.mRTUnitsPerUnit = RTUnitsPerUnit;
            this.mShowRealTime = ShowRealTime;
            this.mTimeBase = TimeBase;
            Initialize();
        }
        #endregion

        /// <summary>
        /// Initializes Labelslider
        /// </summary>
        private void Initialize()
        {
            // Reading Handle creates the native window now, before the style, event and range
            // setup below.
            _ = this.Handle;
            SetStyle(ControlStyles.AllPaintingInWmPaint, true);
            // Mouse and key releases share one handler, so a change is reported only once the user
            // lets go.
            MouseUp += new MouseEventHandler(LabelSlider_KeyUp);
            KeyUp += new KeyEventHandler(LabelSlider_KeyUp);
            InitializeComponent();
            // Styles other than 2, 42, 220 and 20 keep the trackbar's default range, empty end
            // labels and enabled state.
            switch (mStyle)
            {
                #region block
                // Percentage styles: 0 to 100 with ticks every 10, and the slider stays enabled
                // for input.
                case 2:
                case 42:
                case 220:
                    SetPercentage();
                    break;
                #endregion
                // Display style: after the type switch the slider is disabled, because it only
                // shows device readings; the counter branch can return before that point.
                case 20:

                    switch (mType)
                    {
                        #region Temp
                        case 1:
                        case 6:
                        case 12:
                        case 101:
                        case 104:
                        case 105:
                        case 106:
                            mMinLabel = "-40°C";
                            mMaxLabel = "+80°C";
                            // The range is in tenths of a degree offset by 273: (273-40)*10 = 2330
                            // to (80+273)*10 = 3530, matching -40 °C to +80 °C, with a tick every
                            // 240 steps (24 °C).
                            this.Minimum = (273 - 40) * 10;
                            this.Maximum = (80 + 273) * 10;
                            this.TickFrequency = 24 * 10;
                            this.SmallChange = 1;
                            this.LargeChange = 10;
                            break;
                        #endregion

                        #region Liter
                        case 3:
                        case 4:
                        case 5:
                        case 11:
                            mMinLabel = "0L";
                            mMaxLabel = "99999L";
                            this.Minimum = 0;
                            this.Maximum = 200;
                            this.TickFrequency = 20;
                            this.SmallChange = 1;
                            this.LargeChange = 10;
                            break;
                        #endregion

                        #region Index
                        case 107:
                            mMinLabel = "0 IDX";
                            mMaxLabel = "500 IDX";
                            this.Minimum = 0;
                            this.Maximum = 500;
                            // Maximum / 10 gives 50, so ticks split 0 to 500 into ten intervals.
                            this.TickFrequency = this.Maximum / 10;
                            this.SmallChange = 1;
                            this.LargeChange = 10;
                            break;
                        #endregion

                        #region GP-type (percentage)
                        case 50:
                            mMinLabel = "0 %";
                            mMaxLabel = "100 %";
                            this.Minimum = 0;
                            this.Maximum = 100;
                            this.TickFrequency = 25;
                            this.SmallChange = 1;
                            this.LargeChange = 10;
                            break;
                        #endregion

                        #region GP Percentage
                        case 2:
                            SetPercentage();
                            break;
                        #endregion

                        #region GP Scalable
                        case 7:
                        case 102:
                            // The labels show the float bounds with the unit, while the range
                            // truncates them, so mMin 0.5 and mMax 99.9 give a range of 0 to 99.
                            // TickFrequency is a tenth of the span by integer division, so a span
                            // under 10 yields 0.
                            mMinLabel = this.mMin.ToString() + this.mUnit;
                            mMaxLabel = this.mMax.ToString() + this.mUnit;
                            this.Maximum = (int)this.mMax;
                            this.Minimum = (int)this.mMin;
                            this.SmallChange = 1;
                            this.LargeChange = 10;
                            this.TickFrequency = (Maximum - Minimum) / 10;
                            break;
                        #endregion

                        #region GP Counter
                        case 8:
                        case 25:
                        case 27:
                            // With real-time display off, Initialize returns here: the end labels
                            // stay empty, the range keeps the trackbar defaults and the slider is
                            // not disabled.
                            if (!mShowRealTime)
                                return;
                            mMinLabel = "0" + this.mRTUnit;
                            this.Minimum = 0;
                            this.SmallChange = 1;
                            this.LargeChange = 10;
                            // Builds the largest display value that fits six characters with the
                            // unit: nines, the culture decimal separator and mDecimals fractional
                            // nines. For example, mDecimals 1 and mRTUnit "m3" give "9.9", which
                            // is padded on the left to "99.9" (length 4 = 6 - 2).
                            string s = "9";
                            if (mDecimals > 0)
                            {
                                s += System.Globalization.NumberFormatInfo.CurrentInfo.NumberDecimalSeparator;
                                for (int x = 0; x < mDecimals; x++)
                                {
                                    s = s + "9";
                                }
                            }
                            while (s.Length < (6 - this.mRTUnit.Length))
                            {
                                s = "9" + s;
                            }
                            // Converts that display value back to raw pulses, the inverse of the
                            // SetLabel counter formula: value * 3600 * mPulsePerUnit /
                            // (mRTUnitsPerUnit * seconds). With 99.9, one pulse per unit, one unit
                            // and a 60 s base this gives 99.9 * 3600 / 60 = 5994.
                            this.Maximum = (int)(double.Parse(s) * 3600d * mPulsePerUnit / (mRTUnitsPerUnit * (double)GetSecondsPerTimeBase(mTimeBase)));
                            this.TickFrequency = this.Maximum / 10;
                            double sec = 1;
                            double seccalc = 0;
                            double maxvallimit = 0;
                            sec = GetSecondsPerTimeBase(mTimeBase);
                            try
                            {
                                // seccalc is the display value whose raw equivalent under the
                                // formula above is always 5 * 3600 = 18000 pulses. double.Parse
                                // uses the same current culture whose separator built s.
                                seccalc = 5 * sec * mRTUnitsPerUnit / mPulsePerUnit;
                                maxvallimit = double.Parse(s);
                            }
                            catch (System.Exception)
                            {
                            }
                            // When seccalc is below the six-character limit it becomes the cap,
                            // and Maximum works out to 18000. With a 1 s base and unit factors of
                            // 1, seccalc is 5 < 99.9, so the label becomes "5.0m3". With a 60 s
                            // base seccalc is 300, so the 5994 cap and "99.9m3" stay.
                            if (seccalc < maxvallimit)
                            {
                                this.Maximum = (int)(seccalc * 3600d * mPulsePerUnit / (mRTUnitsPerUnit * (double)GetSecondsPerTimeBase(mTimeBase)));
                                this.TickFrequency = this.Maximum / 10;
                                // This label uses a fixed '.' separator and no grouping, unlike
                                // the culture separator in the nine-string; the pattern "0." plus
                                // mDecimals zeros fixes the fractional digits.
                                System.Globalization.NumberFormatInfo decformat = new System.Globalization.NumberFormatInfo();
                                decformat.NumberDecimalSeparator = ".";
                                decformat.NumberDecimalDigits = mDecimals;
                                decformat.NumberGroupSeparator = "";
                                if (mDecimals > 0)
                                {
                                    string deccounter = "0.";
                                    for (int x = 0; x < mDecimals; x++)
                                    {
                                        deccounter = deccounter + "0";
                                    }
                                    s = seccalc.ToString(deccounter, decformat);
                                }
                                else
                                {
                                    s = seccalc.ToString(decformat);
                                }
                            }
                            // Either way the unit follows with no space, for example "99.9m3".
                            s = s + this.mRTUnit;
                            mMaxLabel = s;
                            break;
                        #endregion

                        #region LDM
                        case 26:
                        case 28:
                            {
                                // Level types get a fixed 0 to 10000 range and an empty maximum
                                // label.
                                mMinLabel = "0 " + this.mUnit;
                                this.Minimum = 0;
                                this.SmallChange = 1;
                                this.LargeChange = 10;
                                mMaxLabel = "";
                                this.Maximum = 10000;
                                this.TickFrequency = this.Maximum / 10;
                                break;
                            }
                        #endregion
                        #region LSM, OLLEGAARD, LGM
                        case 9:
                        case 23:
                        case 24:
                            mMinLabel = "0 " + this.mRTUnit;
                            this.Minimum = 0;
                            this.SmallChange = 1;
                            this.LargeChange = 10;
                            // Fixed 0 to 18000 range, the same raw cap the counter branch reaches
                            // when seccalc applies.
                            mMaxLabel = "18000 " + this.mRTUnit;
                            this.Maximum = 18000;
                            this.TickFrequency = this.Maximum / 10;
                            break;
                        #endregion

                        #region RVL
                        case 30:
                        case 31:
                        case 32:
                            mMinLabel = "0 " + this.mRTUnit;
                            this.Minimum = 0;
                            this.SmallChange = 1;
                            this.LargeChange = 10;
                            mMaxLabel = "200 " + mRTUnit;
                            this.Maximum = 200;
                            // TickFrequency equals the whole span, so ticks appear only at the two
                            // ends.
                            this.TickFrequency = this.Maximum;
                            break;
                        #endregion

                        #region GP LDM / GP GP-type
                        case 21:
                        case 29:
                            mMinLabel = "0 " + this.mUnit;
                            this.Minimum = 0;
                            this.SmallChange = 1;
                            this.LargeChange = 10;
                            mMaxLabel = "100 " + this.mUnit;
                            this.Maximum = 100;
                            this.TickFrequency = this.Maximum / 10;
                            break;
                        #endregion
                        case 40:
                            mMinLabel = "400";
                            mMaxLabel = "2400";
                            this.Minimum = 400;
                            this.Maximum = 2400;
                            this.TickFrequency = 200;
                            this.SmallChange = 1;
                            this.LargeChange = 10;
                            break;
                        case 41:
                        case 42:
                        case 43:
                            mMinLabel = "0";
                            mMaxLabel = "150";
                            this.Minimum = 0;
                            this.Maximum = 150;
                            this.TickFrequency = 10;
                            this.SmallChange = 1;
                            this.LargeChange = 10;
                            break;
                        case 44:
                            mMinLabel = "800";
                            mMaxLabel = "1100";
                            this.Minimum = 800;
                            this.Maximum = 1100;
                            this.TickFrequency = 30;
                            this.SmallChange = 1;
                            this.LargeChange = 10;
                            break;
                        #region TT10deg, Liter, Sensor
                        // Any type not listed here, including 0 from the shorter constructors,
                        // gets a 0 to 10000 range.
                        default:
                            mMinLabel = "0";
                            mMaxLabel = "10000";
                            this.Minimum = 0;
                            this.Maximum = 10000;
                            this.TickFrequency = 20;
                            this.SmallChange = 1;
                            this.LargeChange = 10;
                            break;
                            #endregion
                    }
                    this.Enabled = false;
                    break;
            }
        }

        /// <summary>
        /// Sets gui and parameters for percentage type
        /// </summary>
        private void SetPercentage()
        {
            // Shared by the percentage styles and by type 2 of style 20, so both show 0% to 100%
            // in steps of 1.
            mMinLabel = "0%";
            mMaxLabel = "100%";
            this.TickFrequency = 10;
            this.Minimum = 0;
            this.Maximum = 100;
            this.SmallChange = 1;
            this.LargeChange = 10;
        }

        /// <summary>
        /// Handles labelsliders keyboard events
        /// </summary>
        private void LabelSlider_KeyUp(object sender, System.EventArgs e)
        {
            // Comparing with mPrevVal skips releases that leave the thumb where it was, such as a
            // click without a drag.
            if (mPrevVal != this.Value)
            {
                mPrevVal = this.Value;
                this.Changed();
                // Disabling after the report makes further input wait for the next SetLabel, which
                // re-enables percentage styles; Refresh repaints the labels.
                this.Enabled = false;
                this.Refresh();
            }
        }


        /// <summary>
        /// WndProc
        /// </summary>
        protected override void WndProc(ref Message m)
        {
            // The base control draws first, so the label text painted afterwards lands on top of
            // the native drawing.
            base.WndProc(ref m);
            if (m.Msg == 0xf)
            {
                // The Graphics comes from the window handle rather than from a paint event and is
                // disposed once the overlay is drawn.
                using (Graphics g = Graphics.FromHwndInternal(m.HWnd))
                {
                    this.OnPaintOver(new PaintEventArgs(g, this.ClientRectangle));
                }
            }
        }

        /// <summary>
        /// OnPaintOver
        /// </summary>
        protected virtual void OnPaintOver(PaintEventArgs e)
        {
            using (SolidBrush controlBrush = new SolidBrush(SystemColors.Control))
            using (SolidBrush blackBrush = new SolidBrush(Color.Black))
            using (Font font = new Font("Arial", 8))
            using (Font boldFont = new Font("Arial", 8, FontStyle.Bold))
            {
                // Clears a 200 by 15 strip at y 30 first, so a shorter new label leaves no old
                // text; the layout assumes a control about 200 wide and 45 high.
                e.Graphics.FillRectangle(controlBrush, 0, 30, 200, 15);
                int minInt = 0;
                SizeF tb = e.Graphics.MeasureString(this.mCurLabel, boldFont);
                // The current label is centred on x 100; a bold label 40 pixels wide starts at 100
                // - 20 = 80.
                int currentInt = (int)(100 - tb.Width / 2);
                tb = e.Graphics.MeasureString(this.mMaxLabel, font);
                // The maximum label is right-aligned to the actual Width, while the minimum label
                // sits at x 0.
                int maxInt = (int)(this.Width - tb.Width);
                e.Graphics.DrawString(mMinLabel, font, blackBrush, minInt, 30);
                e.Graphics.DrawString(mCurLabel, boldFont, blackBrush, currentInt, 30);
                e.Graphics.DrawString(mMaxLabel, font, blackBrush, maxInt, 30);
            }
            if (mIsInError)
            {
                // The cross runs corner to corner over the same 200 by 45 area.
                Pen pen = new Pen(Brushes.Red, 3);
                e.Graphics.DrawLine(pen, new Point(0, 0), new Point(200, 45));
                e.Graphics.DrawLine(pen, new Point(0, 45), new Point(200, 0));
                pen.Dispose();
            }
        }

        /// <summary>
        /// Sets the sliderlabel with supplied value
        /// </summary>
        internal void SetLabel(int mLvl, int mtarget)
        {
            // Chooses whether the thumb follows mLvl or mtarget; only type 106 sets it.
            bool gettarget = false;
            #region percentage
            // Percentage styles show mLvl unchanged and become enabled for input; every other
            // style is disabled and decoded below.
            if (mStyle == 220 || mStyle == 42 || mStyle == 2)
            {
                this.Enabled = true;
                mCurLabel = mLvl.ToString() + "%";
            }
            #endregion

            else
            {
                this.Enabled = false;
                // Levels from 32512 (0x7F00) upward carry status codes rather than measurements,
                // except for types 21 and 29, which always convert. For example, 0x7FFB shows
                // "Wait." and 0x7F10 falls to "Error".
                if (mLvl >= 32512 && mType != 29 && mType != 21)
                {
                    switch (mLvl)
                    {
                        case 0x7FFF:
                            mCurLabel = "Data?";
                            break;
                        case 0x7FFA:
                            mCurLabel = "Loop?";
                            break;
                        case 0x7FFB:
                            mCurLabel = "Wait.";
                            break;
                        case 0x7FFE:
                            mCurLabel = "Sens?";
                            break;
                        case 0x7FFC:
                            mCurLabel = "Power?";
                            break;
                        case 0x7ff0:
                            mCurLabel = "Version?";
                            break;
                        case 0x7FF9:
                            mCurLabel = "Slave?";
                            break;
                        default:
                            mCurLabel = "Error";
                            break;
                    }
                }
                else
                switch (mType)
                {
                    #region TT 10deg
                    // Type 106 shows and positions by mtarget rather than mLvl; targets above
                    // 0x3EFF (16127) show as Error.
                    case 106:
                        gettarget = true;
                        if (mtarget > 0x3EFF)
                            mCurLabel = "Error";
                        else
                            mCurLabel = Math.Round(((mtarget / 10.0) - 273), 1).ToString() + "°C";
                        break;
                    case 1:
                    case 6:
                    case 12:
                    case 101:
                    case 104:
                    case 105:
                        // The level is in tenths of a degree offset by 273, so 2930 gives 293.0 -
                        // 273 = 20 °C, rounded to one decimal.
                        if (mLvl > 0x3EFF)
                            mCurLabel = "Error";
                        else
                            mCurLabel = (Math.Round(((mLvl / 10.0) - 273), 1)).ToString() + "°C";
                        break;
                    #endregion
                    #region Percentage
                    case 2:
                        if (mLvl > 100)
                            mCurLabel = "Error";
                        else
                            mCurLabel = mLvl.ToString() + "%";
                        break;
                    #endregion
                    #region GP-type
                    case 7:
                    case 102:
                        #region Error type
                        // Raw levels above 1023 lie beyond every conversion below.
                        if (mLvl > 1023)
                        {
                            mCurLabel = "Error";
                            break;
                        }
                        #endregion
                        else
                        {
                            #region calculate decimals
                            float varValue = 0;
                            // Maps the raw level linearly onto mMin..mMax: signals 0 and 1 span
                            // 0..1023, signal 2 spans 0..880 and signal 3 spans 176..880. For
                            // signal 0 with a 0 to 100 scale, level 512 gives 100 / 1023 * 512 =
                            // 50.05. Any other signal leaves varValue at 0.
                            switch (mSignal)
                            {
                                case 1:
                                case 0:
                                    varValue = (float)((mMax - mMin) / 1023d * mLvl + mMin);
                                    break;
                                case 2:
                                    varValue = (float)((mMax - mMin) / 880d * mLvl + mMin);
                                    break;
                                case 3:
                                    varValue = (float)((mMax - mMin) / 704 * (mLvl - 176) + mMin);
                                    break;
                            }
                            bool ishighlow = false;
                            string highLow = "";
                            // A value outside the scale is wrapped in a too-high or too-low
                            // message instead of being clamped; signal 2 with level 1000 lands
                            // above mMax.
                            if ((mMax < varValue))
                            {
                                ishighlow = true;
                                highLow = "Value to High (";
                            }
                            else if ((mMin > varValue))
                            {
                                ishighlow = true;
                                highLow = "Value to low (";
                            }
                            // The value is rounded to mDecimals first. With one decimal the
                            // pattern "0.0" keeps a trailing zero (50 shows as 50.0), and any
                            // higher count uses "0.00".
                            string decValue = Math.Round(varValue, mDecimals).ToString();
                            if (mDecimals > 0)
                            {
                                if (mDecimals == 1)
                                    decValue = Math.Round(varValue, mDecimals).ToString("0.0");
                                else
                                    decValue = Math.Round(varValue, mDecimals).ToString("0.00");
                            }
                            #endregion
                            if (ishighlow)
                            {
                                // Out-of-range form: signal 3, level 100 and a 0 to 100 scale give
                                // (100-176) * 100 / 704 = -10.8, shown as "Value to low ( -10.8 %
                                // )".
                                mCurLabel = highLow + " " + decValue + " " + mUnit + " )";
                            }
                            else
                                mCurLabel = decValue + mUnit;
                        }
                        break;
                    #endregion
                    #region GP LDM/Percentage
                    case 21:
                    case 29:
                        {
                            // Level types divide raw pulses by mPulsePerUnit, so 250 pulses at 10
                            // per unit with one decimal give 25.0.
                            double currentLevel = (Math.Round((mLvl / (double)mPulsePerUnit), mDecimals));

                            string varValue = currentLevel.ToString();
                            if (mDecimals > 0)
                            {
                                if (mDecimals == 1)
                                    varValue = Math.Round((currentLevel), mDecimals).ToString("0.0");
                                else
                                    varValue = Math.Round((currentLevel), mDecimals).ToString("0.00");
                            }
                            mCurLabel = varValue + mUnit;

                            break;
                        }
                    #endregion
                    #region GP-counter
                    case 8:
                    case 9:
                    case 25:
                    case 27:
                        // Inverse of the counter maximum in Initialize: level * mRTUnitsPerUnit *
                        // seconds / (3600 * mPulsePerUnit). With 18000 pulses, unit factors of 1
                        // and a 1 s base this gives 18000 / 3600 = 5, shown as "5.0" with one
                        // decimal.
                        double counter = Math.Round(mLvl * (mRTUnitsPerUnit * (double)GetSecondsPerTimeBase(mTimeBase)) / (3600 * mPulsePerUnit), mDecimals);
                        string internalCounter = counter.ToString();
                        if (mDecimals > 0)
                        {
                            if (mDecimals == 1)
                                internalCounter = Math.Round((counter), mDecimals).ToString("0.0");
                            else
                                internalCounter = Math.Round((counter), mDecimals).ToString("0.00");
                        }
                        mCurLabel = internalCounter + mRTUnit;

                        break;
                    #endregion
                    default:
                        // Remaining types treat 255 and 254 as status codes and anything else
                        // above 200 as an error; levels 0 to 200 go through ConvertSensValToLux
                        // with an L suffix.
                        if (mLvl == 255)
                            mCurLabel = "Data ?";
                        else if (mLvl == 254)
                            mCurLabel = "Sens ?";
                        else if (mLvl > 200)
                            mCurLabel = "Error";
                        else
                            mCurLabel = "" + ProsoftClass.ConvertSensValToLux(mLvl) + "L";
                        break;
                }
            }
            // The thumb is placed at mLvl, or at mtarget for type 106, clamped to the range; with
            // the temperature range, 0x7FFF pins it at 3530.
            int setTarget = mLvl;

            if (gettarget)
                setTarget = mtarget;

            if (setTarget < this.Minimum)
                this.Value = this.Minimum;
            else if (setTarget > this.Maximum)
                this.Value = this.Maximum;
            else
                this.Value = setTarget;
        }

        /// <summary>
        /// Returns the position cast to a byte, which holds the 0 to 100 range of the percentage
        /// styles.
        /// </summary>
        internal byte GetValue()
        {
            return (byte)this.Value;
        }


        /// <summary>
        /// Maps time-base codes to seconds: 1 → 1, 2 → 60, 3 → 3600, 4 → 86400; any other code, 0
        /// included, counts as 1.
        /// </summary>
        int GetSecondsPerTimeBase(int timebase)
        {
            int seconds = 1;
            switch (timebase)
            {
                case 1:
                    seconds = 1;
                    break;
                case 2:
                    seconds = 60;
                    break;
                case 3:
                    seconds = 3600;
                    break;
                case 4:
                    seconds = 3600 * 24;
                    break;
            }
            return seconds;
        }
        #region Proprieties Labelslider
        public bool R { get; set; }
        #endregion

        /// <summary>
        /// Disposes the container made by InitializeComponent and then the base trackbar.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            components = new System.ComponentModel.Container();
        }

    }
    #endregion

}
