/*
 * Diagnostic control for one analog or metering input: a LabelSlider on the left shows the reading
 * and an icon on the right shows the sensor kind. The option code mType is fixed at construction
 * and picks the icon, the slider flavour and the constructor that Clone uses. Each ApplyUpdate
 * overload takes one sensor response and stores it in lastModelUpdate; unless the control is in
 * error, it also writes a rounded label and a clamped slider value. ApplyError switches the error
 * state and, on reset, replays the stored response. Slider changes are forwarded to the parent
 * callback with the address.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using System.Drawing;

using be.cyladex.nbtbase;
using be.cyladex.nbtbase.classes;
using be.cyladex.nbtbase.constants;
using be.cyladex.nbtbase.diagnostics.Views;
using Cyladex.Doip.Connection.Extensions;
using be.cyladex.g3.proto.endpoints;
using Google.Protobuf;
using System.Linq;
using be.cyladex.nbtbase.Extensions;

namespace be.cyladex.nbtbase.forms.diagnostics.Components
{
    /// <summary>
    /// One IDiagDeviceComponent interface per sensor response type, each implemented by the
    /// ApplyUpdate overload taking that type; IDiagErrorComponent is served by ApplyError.
    /// </summary>
    public class TTAnaInput : TTDiagDevice, 
        IDiagDeviceComponent<TemperatureSensorResponse>, IDiagErrorComponent,
        IDiagDeviceComponent<LightSensorResponse>, 
        IDiagDeviceComponent<RealTimeConsumptionSensorResponse>, 
        IDiagDeviceComponent<TotalConsumptionSensorResponse>, 
        IDiagDeviceComponent<AverageQuarterlySensorResponse>, 
        IDiagDeviceComponent<MonthlyPeakSensorResponse>, 
        IDiagDeviceComponent<HumiditySensorResponse>, 
        IDiagDeviceComponent<AnalogSensorResponse>, 
        IDiagDeviceComponent<VocSensorResponse>, 
        IDiagDeviceComponent<AirQualitySensorResponse>, 
        IDiagDeviceComponent<Co2SensorResponse>,
        IDiagDeviceComponent<FineDustSensorResponse>,
        IDiagDeviceComponent<AtmosphericPressureSensorResponse>

    {
        /// <summary>
        /// Sensor icon; created with the control and added to Controls once by SetSensorIcon.
        /// </summary>
        readonly PictureBox mPics = new PictureBox();
        /// <summary>
        /// Reading display built by CreateSlider in every constructor; it also supplies the byte
        /// that GetSetting returns.
        /// </summary>
        private LabelSlider mBar;
        /// <summary>
        /// Option code from the constructor's opt; it selects the icon, the slider kind in
        /// CreateSlider and the constructor used by Clone.
        /// </summary>
        private int mType;
        /// <summary>
        /// Analog settings, filled only by the analog constructor; the other constructors leave
        /// them at 0 or null.
        /// </summary>
        private int mSignalType;
        private int mDecimals;
        private float mMin;
        private float mMax;
        private string mUnit;

        //realtime
        private int mPulsePerUnit;
        /// <summary>
        /// Pulse and real-time settings, filled only by the real-time constructor and otherwise
        /// left at 0, null or false.
        /// </summary>
        private int mRTUnitsPerUnit;
        private int mTimeBase;
        private string mRTUnit;
        private bool mShowRealTime;

        /// <summary>
        /// Most recent sensor response, saved even while in error so a reset can redraw it; it
        /// stays null until the first update.
        /// </summary>
        private Google.Protobuf.IMessage lastModelUpdate = null;

        private System.ComponentModel.IContainer components;

        /// <summary>
        /// Maps mType to the resource name of its icon; several types share one image, and a type
        /// not listed here hides the icon.
        /// </summary>
        private static readonly Dictionary<int, string> mSensorIconKeys = new Dictionary<int, string>
        {
            { 6, "TDS12021_temperature" },
            { 101, "TDS12021_temperature" },
            { 1, "TDS12021_temperature" },

            { 105, "TDS12021_temperature" },
            { 104, "TDS12021_temperature" },
            { 106, "TDS12021_temperature" },

            { 12, "TDS12021_temperature" },

            { 3, "TDS12025_light" },
            { 4, "TDS12025_light" },
            { 5, "TDS12025_light" },

            { 2, "TDS12027_hum" },
            { 107, "TDS12027_voc" },

            { 40, "TDS12266_C02" },
            { 44, "TDS12266_Baro" },
            { 50, "TDS12266_AirQ" },
            { 41, "TDS12266_PM_U" },
            { 42, "TDS12266_PM_F" },
            { 43, "TDS12266_PM_G" },
        };

        /// <summary>
        /// Minimal constructor: analog and real-time fields stay at their defaults and no parent
        /// callback is set, so slider changes go nowhere. SetBasicFields must run before
        /// CreateSlider, which reads mType and mFeedbackZoneWidth.
        /// </summary>
        public TTAnaInput(string name, byte cen, short ld, int opt) :
        base(name, new TTAdres(cen, 20, ld), 500, 45, null)
        {
            SetBasicFields(opt);
            CreateSlider();
        }

        /// <summary>
        /// Analog constructor: the fields are stored before CreateSlider because the slider is
        /// built from min, max, signal type, decimals and unit. Calling it earlier would build the
        /// slider from zeros and a null unit.
        /// </summary>
        public TTAnaInput(string name, byte cen, short ld, int opt,
        int sign, int dec, float min, float max,
        string unit, UpdateCallback updateToParentMethod = null) :
        base(name, new TTAdres(cen, 20, ld), 500, 45, updateToParentMethod)
        {
            SetBasicFields(opt);
            this.mMax = max;
            this.mMin = min;
            this.mSignalType = sign;
            this.mDecimals = dec;
            this.mUnit = unit;
            CreateSlider();
        }

        /// <summary>
        /// Real-time constructor: the pulse, unit and time-base fields are set before CreateSlider
        /// reads them; mSignalType, mMin and mMax remain 0.
        /// </summary>
        public TTAnaInput(string name, byte cen, short ld, int opt,
        int pulseperunit, string unit, string rtunit, int dec,
        bool showrealtime, int rtunitsperunit, int timebase, UpdateCallback updateToParentMethod = null) :
        base(name, new TTAdres(cen, 20, ld), 500, 45, updateToParentMethod)
        {
            SetBasicFields(opt);
            this.mPulsePerUnit = pulseperunit;
            this.mUnit = unit;
            this.mRTUnit = rtunit;
            this.mDecimals = dec;
            this.mShowRealTime = showrealtime;
            this.mRTUnitsPerUnit = rtunitsperunit;
            this.mTimeBase = timebase;
            CreateSlider();
        }

        /// <summary>
        /// Sets layout fields inherited from the base class: the 200 px feedback zone becomes the
        /// slider width, and the name and error text start at 202, just right of it.
        /// </summary>
        private void SetBasicFields(int opt)
        {
            mType = opt;
            mFeedbackZoneWidth = 200;
            mNameLeftMargin = 202;
            mErrorMessageLeftMargin = 202;
            mErrorMessageTopMargin = 29;//size icon is 30 pxs
            this.SetSensorIcon();
        }

        /// <summary>
        /// Places the 30 px icon 10 px from the right edge, centred vertically. A 400x40 control
        /// puts it at (360, 5), and the right anchor keeps it there when the control is resized.
        /// </summary>
        private void SetSensorIcon()
        {
            mPics.SizeMode = PictureBoxSizeMode.Zoom;
            mPics.Size = new Size(30, 30);
            mPics.Location = new Point(this.Width - mPics.Width - 10, (this.Height - mPics.Height) / 2);
            mPics.Anchor = (AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Right);

            string mPicsKey;
            // The image comes from the current workspace context's resource manager, so that
            // context must exist whenever a control is constructed.
            if (mSensorIconKeys.TryGetValue(mType, out mPicsKey))
            {
                mPics.Image = (Image)WorkspaceContext.ProsoftWorkspaceContext.Current.TranslationResourceService.GetResourceManager("be.cyladex.resources.Resources.Pictures").GetObject(mPicsKey);

                mPics.Visible = true;
                mPics.BorderStyle = BorderStyle.None;
            }
            else
            {
                mPics.Visible = false;
            }
            // The Contains check keeps a second call from adding the icon twice.
            if (!this.Controls.Contains(mPics))
                this.Controls.Add(mPics);
        }

        //makes the correct slider, based on the endpoint

        private void CreateSlider()
        {
            // Real-time codes get a slider built from the pulse settings, codes 7 and 102 get one
            // built from the analog range, and any other code gets a slider that knows only its
            // type.
            switch (mType)
            {
                //realtime
                case 8:
                case 9:
                case 21:
                case 23:
                case 24:
                case 25:
                case 26:
                case 27:
                case 28:
                case 29:
                case 30:
                case 31:
                case 32:
                    mBar = new LabelSlider(20, mType, mUnit, mRTUnit, mDecimals,
                    mPulsePerUnit, mRTUnitsPerUnit, mShowRealTime, mTimeBase);
                    // Real-time sliders start at 0; analog sliders start at mMin truncated toward
                    // zero, so a minimum of 2.7 starts at 2 and -1.5 starts at -1.
                    mBar.Value = 0;
                    break;

                //analog_input
                case 7:
                case 102:
                    mBar = new LabelSlider(20, mType, mSignalType, mDecimals, mMin, mMax, mUnit);
                    mBar.Value = (int)mMin;
                    break;
                default:
                    mBar = new LabelSlider(20, mType);
                    break;
            }
            // The slider fills the left feedback zone at full control height, and its Changed
            // event is routed to mBar_Changed.
            this.Controls.Add(mBar);
            mBar.Bounds = new Rectangle(new Point(0, 0), new Size(mFeedbackZoneWidth, this.Height));
            mBar.Changed += new SliderChanged(mBar_Changed);
        }

        /// <summary>
        /// The label uses the value converted by ToCelsius, while the slider works on the raw
        /// Temperature in tenths. A Temperature of 21.37 sets Value 213 because the cast truncates
        /// 213.7, and anything above Maximum / 10 pins the slider at Maximum.
        /// </summary>
        public void ApplyUpdate(TemperatureSensorResponse newModel)
        {
            lastModelUpdate = newModel;
            if (mIsInError)
                return;

            // -99999 marks a missing reading here and in the other overloads; it is shown as a
            // question mark instead of a number.
            float temp = newModel.Temperature.ToCelsius().Value;
            if (temp == -99999)
            {
                temp = 0;
                mBar.mCurLabel = "? °C";
            }
            else
            {
                // Rounded to one decimal, e.g. a converted 21.37 becomes "21.4 °C".
                mBar.mCurLabel = Math.Round((decimal)temp, 1).ToString("0.0") + " °C";
            }

            if (newModel.Temperature > mBar.Maximum / 10)
                mBar.Value = mBar.Maximum;
            else if (newModel.Temperature < mBar.Minimum / 10)
                mBar.Value = mBar.Minimum;
            else
                mBar.Value = (int)(newModel.Temperature * 10);
        }

        /// <summary>
        /// Unlike the other overloads, a missing reading returns before the slider is touched, the
        /// value goes to the slider unclamped, and Refresh is not called here.
        /// </summary>
        public void ApplyUpdate(AirQualitySensorResponse newModel)
        {
            lastModelUpdate = newModel;
            if (mIsInError)
                return;

            float airQ = newModel.AirQualityValue;
            if (airQ == -99999)
            {
                airQ = 0;
                mBar.mCurLabel = "?%";
                return;
            }

            mBar.mCurLabel = Math.Round((decimal)airQ, 1).ToString() + " " + newModel.AirQualityUnit.AirQualitySymbol;
            mBar.Value = (int)newModel.AirQualityValue;
        }

        /// <summary>
        /// The label shows two decimals, so 123.456 becomes "123.46 Lux"; the slider takes the
        /// whole lux value clamped to its range, and Refresh repaints at once.
        /// </summary>
        public void ApplyUpdate(LightSensorResponse newModel)
        {
            lastModelUpdate = newModel;
            if (mIsInError)
                return;

            if (newModel.Lux == -99999)
            {
                mBar.mCurLabel = "? Lux";
            }
            else
            {
                mBar.mCurLabel = Math.Round((decimal)newModel.Lux, 2).ToString("0.00") + " Lux";
            }

            if (newModel.Lux > mBar.Maximum)
                mBar.Value = mBar.Maximum;
            else if (newModel.Lux < mBar.Minimum)
                mBar.Value = mBar.Minimum;
            else
                mBar.Value = (int)newModel.Lux;

            this.Refresh();
        }


        /// <summary>
        /// Because hum is zeroed before the label is built, a missing reading shows "0? %" and puts
        /// the slider at 0, clamped to its range. Otherwise the label is rounded to a whole
        /// percent, e.g. 45.6 gives "46 %".
        /// </summary>
        public void ApplyUpdate(HumiditySensorResponse newModel)
        {
            lastModelUpdate = newModel;
            if (mIsInError)
                return;

            float hum = newModel.Humidity;
            if (hum == -99999)
            {
                hum = 0;
                mBar.mCurLabel = hum.ToString() + "? %";
            }
            else
            {
                mBar.mCurLabel = Math.Round((decimal)hum, 0).ToString() + " %";
            }

            if (hum > mBar.Maximum)
                mBar.Value = mBar.Maximum;
            else if (hum < mBar.Minimum)
                mBar.Value = mBar.Minimum;
            else
                mBar.Value = (int)hum;

            this.Refresh();
        }

        /// <summary>
        /// A missing VOC reading moves the slider to 0 after clamping. Real readings are rounded to
        /// whole index points, and decimal rounding defaults to banker's rounding, so 120.5 gives
        /// "120 IDX".
        /// </summary>
        public void ApplyUpdate(VocSensorResponse newModel)
        {
            lastModelUpdate = newModel;
            if (mIsInError)
                return;

            float voc = newModel.Voc;
            if (voc == -99999)
            {
                voc = 0;
                mBar.mCurLabel = "? IDX";
            }
            else
            {
                mBar.mCurLabel = Math.Round((decimal)voc, 0).ToString() + " IDX";
            }

            if (voc > mBar.Maximum)
                mBar.Value = mBar.Maximum;
            else if (voc < mBar.Minimum)
                mBar.Value = mBar.Minimum;
            else
                mBar.Value = (int)voc;

            this.Refresh();
        }

        /// <summary>
        /// The unit symbol comes from the response, not from mUnit. An mDecimals of 2 or 1 gives
        /// that many places and any other value gives none, so 3.456 shows as 3.46, 3.5 or 3,
        /// followed by the symbol.
        /// </summary>
        public void ApplyUpdate(AnalogSensorResponse newModel)
        {
            lastModelUpdate = newModel;
            if (mIsInError)
                return;

            float hum = newModel.AnalogValue;
            if (hum == -99999)
            {
                hum = 0;
                mBar.mCurLabel = "? " + newModel.AnalogUnit.AnalogSymbol;
            }
            else
            {
                if (this.mDecimals == 2)
                    mBar.mCurLabel = Math.Round((decimal)hum, 2).ToString("0.00") + " " + newModel.AnalogUnit.AnalogSymbol;
                else if (this.mDecimals == 1)
                    mBar.mCurLabel = Math.Round((decimal)hum, 1).ToString("0.0") + " " + newModel.AnalogUnit.AnalogSymbol;
                else
                    mBar.mCurLabel = Math.Round((decimal)hum, 0).ToString("0") + " " + newModel.AnalogUnit.AnalogSymbol;
            }

            if (hum > mBar.Maximum)
                mBar.Value = mBar.Maximum;
            else if (hum < mBar.Minimum)
                mBar.Value = mBar.Minimum;
            else
                mBar.Value = (int)hum;

            this.Refresh();
        }

        /// <summary>
        /// Same decimal handling as the analog overload, driven by mDecimals, with the consumption
        /// symbol taken from the response.
        /// </summary>
        public void ApplyUpdate(RealTimeConsumptionSensorResponse newModel)
        {
            lastModelUpdate = newModel;
            if (mIsInError)
                return;

            float hum = newModel.Consumption;
            if (hum == -99999)
            {
                hum = 0;
                mBar.mCurLabel = "? " + newModel.ConsumptionUnit.ConsumptionSymbol;
            }
            else
            {
                if (this.mDecimals == 2)
                    mBar.mCurLabel = Math.Round((decimal)hum, 2).ToString("0.00") + " " + newModel.ConsumptionUnit.ConsumptionSymbol;
                else if (this.mDecimals == 1)
                    mBar.mCurLabel = Math.Round((decimal)hum, 1).ToString("0.0") + " " + newModel.ConsumptionUnit.ConsumptionSymbol;
                else
                    mBar.mCurLabel = Math.Round((decimal)hum, 0).ToString("0") + " " + newModel.ConsumptionUnit.ConsumptionSymbol;
            }

            if (hum > mBar.Maximum)
                mBar.Value = mBar.Maximum;
            else if (hum < mBar.Minimum)
                mBar.Value = mBar.Minimum;
            else
                mBar.Value = (int)hum;

            this.Refresh();
        }

        /// <summary>
        /// Shows today's total as a whole number; MidpointRounding.ToEven turns 2.5 into 2 and 3.5
        /// into 4.
        /// </summary>
        public void ApplyUpdate(TotalConsumptionSensorResponse newModel)
        {
            lastModelUpdate = newModel;
            if (mIsInError)
                return;

            float tot = newModel.TodayTotal;
            if (tot == -99999)
            {
                tot = 0;
                mBar.mCurLabel = "? " + newModel.ConsumptionUnit.ConsumptionUnitSymbol;
            }
            else
            {
                mBar.mCurLabel = Math.Round((double)tot, 0, MidpointRounding.ToEven).ToString() + " " + newModel.ConsumptionUnit.ConsumptionUnitSymbol;
            }

            if (tot > mBar.Maximum)
                mBar.Value = mBar.Maximum;
            else if (tot < mBar.Minimum)
                mBar.Value = mBar.Minimum;
            else
                mBar.Value = (int)tot;

            this.Refresh();
        }

        /// <summary>
        /// Same whole-number label and clamped slider as the total overload, but using Consumption.
        /// </summary>
        public void ApplyUpdate(MonthlyPeakSensorResponse newModel)
        {
            lastModelUpdate = newModel;
            if (mIsInError)
                return;

            float tot = newModel.Consumption;
            if (tot == -99999)
            {
                tot = 0;
                mBar.mCurLabel = "? " + newModel.ConsumptionUnit.ConsumptionSymbol;
            }
            else
            {
                mBar.mCurLabel = Math.Round((double)tot, 0, MidpointRounding.ToEven).ToString() + " " + newModel.ConsumptionUnit.ConsumptionSymbol;
            }

            if (tot > mBar.Maximum)
                mBar.Value = mBar.Maximum;
            else if (tot < mBar.Minimum)
                mBar.Value = mBar.Minimum;
            else
                mBar.Value = (int)tot;

            this.Refresh();
        }

        /// <summary>
        /// Identical handling to the monthly peak overload, applied to the quarterly average
        /// response.
        /// </summary>
        public void ApplyUpdate(AverageQuarterlySensorResponse newModel)
        {
            lastModelUpdate = newModel;
            if (mIsInError)
                return;

            float tot = newModel.Consumption;
            if (tot == -99999)
            {
                tot = 0;
                mBar.mCurLabel = "? " + newModel.ConsumptionUnit.ConsumptionSymbol;
            }
            else
            {
                mBar.mCurLabel = Math.Round((double)tot, 0, MidpointRounding.ToEven).ToString() + " " + newModel.ConsumptionUnit.ConsumptionSymbol;
            }

            if (tot > mBar.Maximum)
                mBar.Value = mBar.Maximum;
            else if (tot < mBar.Minimum)
                mBar.Value = mBar.Minimum;
            else
                mBar.Value = (int)tot;

            this.Refresh();
        }

        /// <summary>
        /// The CO2 value is shown as a whole number with the response's symbol; the slider is
        /// clamped like the others.
        /// </summary>
        public void ApplyUpdate(Co2SensorResponse newModel)
        {
            lastModelUpdate = newModel;
            if (mIsInError)
                return;

            float tot = newModel.Co2Value;
            if (tot == -99999)
            {
                tot = 0;
                mBar.mCurLabel = "? " + newModel.Co2Unit.Co2Symbol;
            }
            else
            {
                mBar.mCurLabel = Math.Round((double)tot, 0, MidpointRounding.ToEven).ToString() + " " + newModel.Co2Unit.Co2Symbol;
            }

            if (tot > mBar.Maximum)
                mBar.Value = mBar.Maximum;
            else if (tot < mBar.Minimum)
                mBar.Value = mBar.Minimum;
            else
                mBar.Value = (int)tot;

            this.Refresh();
        }

        /// <summary>
        /// Fine dust follows the same sentinel, rounding and clamping steps as CO2.
        /// </summary>
        public void ApplyUpdate(FineDustSensorResponse newModel)
        {
            lastModelUpdate = newModel;
            if (mIsInError)
                return;

            float tot = newModel.FineDustValue;
            if (tot == -99999)
            {
                tot = 0;
                mBar.mCurLabel = "? " + newModel.FineDustUnit.FineDustSymbol;
            }
            else
            {
                mBar.mCurLabel = Math.Round((double)tot, 0, MidpointRounding.ToEven).ToString() + " " + newModel.FineDustUnit.FineDustSymbol;
            }

            if (tot > mBar.Maximum)
                mBar.Value = mBar.Maximum;
            else if (tot < mBar.Minimum)
                mBar.Value = mBar.Minimum;
            else
                mBar.Value = (int)tot;

            this.Refresh();
        }

        /// <summary>
        /// Pressure follows the same steps, with the symbol taken from PressureUnit.
        /// </summary>
        public void ApplyUpdate(AtmosphericPressureSensorResponse newModel)
        {
            lastModelUpdate = newModel;
            if (mIsInError)
                return;

            float tot = newModel.PressureValue;
            if (tot == -99999)
            {
                tot = 0;
                mBar.mCurLabel = "? " + newModel.PressureUnit.AtmosphericSymbol;
            }
            else
            {
                mBar.mCurLabel = Math.Round((double)tot, 0, MidpointRounding.ToEven).ToString() + " " + newModel.PressureUnit.AtmosphericSymbol;
            }

            if (tot > mBar.Maximum)
                mBar.Value = mBar.Maximum;
            else if (tot < mBar.Minimum)
                mBar.Value = mBar.Minimum;
            else
                mBar.Value = (int)tot;

            this.Refresh();
        }

        /// <summary>
        /// A ResetErrorResponse clears the error state and replays the stored response through its
        /// overload, so the display shows the last reading received during the error. An
        /// ErrorResponse sets the error state and message, and any other message only triggers the
        /// repaint below.
        /// </summary>
        public void ApplyError(IMessage error)
        {
            if (error is ResetErrorResponse)
            {
                mIsInError = false;
                mBar.IsInError = false;
                mErrorMessage = "";

                // Nothing is replayed when no update has arrived yet, because lastModelUpdate is
                // still null and matches no type.
                if (lastModelUpdate is LightSensorResponse)
                {
                    this.ApplyUpdate((LightSensorResponse)lastModelUpdate);
                }
                else if (lastModelUpdate is TemperatureSensorResponse)
                {
                    this.ApplyUpdate((TemperatureSensorResponse)lastModelUpdate);
                }
                else if (lastModelUpdate is HumiditySensorResponse)
                {
                    this.ApplyUpdate((HumiditySensorResponse)lastModelUpdate);
                }
                else if (lastModelUpdate is AnalogSensorResponse)
                {
                    this.ApplyUpdate((AnalogSensorResponse)lastModelUpdate);
                }
                else if (lastModelUpdate is RealTimeConsumptionSensorResponse)
                {
                    this.ApplyUpdate((RealTimeConsumptionSensorResponse)lastModelUpdate);
                }
                else if (lastModelUpdate is TotalConsumptionSensorResponse)
                {
                    this.ApplyUpdate((TotalConsumptionSensorResponse)lastModelUpdate);
                }
                else if (lastModelUpdate is MonthlyPeakSensorResponse)
                {
                    this.ApplyUpdate((MonthlyPeakSensorResponse)lastModelUpdate);
                }
                else if (lastModelUpdate is AverageQuarterlySensorResponse)
                {
                    this.ApplyUpdate((AverageQuarterlySensorResponse)lastModelUpdate);
                }
                else if (lastModelUpdate is VocSensorResponse)
                {
                    this.ApplyUpdate((VocSensorResponse)lastModelUpdate);
                }
                else if (lastModelUpdate is Co2SensorResponse)
                {
                    this.ApplyUpdate((Co2SensorResponse)lastModelUpdate);
                }
                else if (lastModelUpdate is FineDustSensorResponse)
                {
                    this.ApplyUpdate((FineDustSensorResponse)lastModelUpdate);
                }
                else if (lastModelUpdate is AtmosphericPressureSensorResponse)
                {
                    this.ApplyUpdate((AtmosphericPressureSensorResponse)lastModelUpdate);
                }
                else if (lastModelUpdate is AirQualitySensorResponse)
                {
                    this.ApplyUpdate((AirQualitySensorResponse)lastModelUpdate);
                }
            }
            else if (error is ErrorResponse)
            {
                var errorResponse = (ErrorResponse)error;
                mIsInError = true;
                mBar.IsInError = true;
                mBar.mCurLabel = "";
                // The code goes through ErrorEx.ToErrors and is cast to byte. In the default
                // unchecked context the 65535 fallback becomes 255, while mapped codes such as 128
                // keep their value.
                mErrorMessage = "ERROR: " + InterfaceStatus.GetErrorString((byte)errorResponse.SingleError.ToErrors(), false);
            }
            // Repaints after both branches and after any other message.
            this.Refresh();
        }

        /// <summary>
        /// Left empty, so nothing is drawn over the control at this step.
        /// </summary>
        protected override void OnPaintOver(PaintEventArgs e)
        {
        }

        /// <summary>
        /// The setting is the single byte the slider returns from GetValue.
        /// </summary>
        internal override byte[] GetSetting()
        {
            return new byte[] { mBar.GetValue() };
        }

        /// <summary>
        /// Empty and without a base call, so clicks on the control do nothing and MouseClick
        /// handlers never fire.
        /// </summary>
        protected override void OnMouseClick(MouseEventArgs e)
        {
        }

        /// <summary>
        /// Forwards slider changes to the parent with this input's address; without a callback the
        /// change is ignored.
        /// </summary>
        private void mBar_Changed()
        {
            if (UpdateToParent != null)
                UpdateToParent(mAdres);
        }

        /// <summary>
        /// Rebuilds the control from its configuration through the constructor matching mType. The
        /// error state and lastModelUpdate are not carried over, and the minimal branch passes no
        /// callback, so such a clone does not report slider changes.
        /// </summary>
        public override Object Clone()
        {
            TTAnaInput clone;
            if (mType == 7 || mType == 102 || mType == 11)
                clone = new TTAnaInput(this.Name, Address.CentralUnit, Address.mNr,
                mType, mSignalType, mDecimals, mMin, mMax, mUnit, UpdateToParent);
            else if (mType == 9 || mType == 8 || mType == 21 || (mType >= 23 && mType <= 32))
                clone = new TTAnaInput(this.Name, Address.CentralUnit, Address.mNr,
                mType, mPulsePerUnit, mUnit, mRTUnit, mDecimals, mShowRealTime, mRTUnitsPerUnit, mTimeBase, UpdateToParent);
            else
                clone = new TTAnaInput(this.Name, Address.CentralUnit, Address.mNr, this.mType);

            return clone;
        }

        /// <summary>
        /// The slider and the container are disposed only when disposing is true and components is
        /// set; base disposal runs in every case.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                if (mBar != null)
                {
                    mBar.Dispose();
                    mBar = null;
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
