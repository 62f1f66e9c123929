/*
 * Shows and drives a motor or motor group in the diagnostics view. The tile has a 220-pixel
 * feedback zone, with optional down and up arrow buttons around a central state bar, plus AUTO and
 * WIND labels and a Calibrate button. Idle responses switch the tile off and show the position.
 * Running responses switch it on and store the direction and target. Calibration responses show
 * CALIBRATING and block clicks, and the idle and running responses also recolour the AUTO and WIND
 * labels. Clicks and the two extra controls send GoTo, Toggle, Calibrate and auto-function
 * commands through the gateway the connection provider returns.
 */
using System.Resources;
using System;
using System.Drawing;
using be.cyladex.nbtbase.classes;
using be.cyladex.nbtbase.constants;
using System.Windows.Forms;
using be.cyladex.nbtbase.diagnostics.Views;
using be.cyladex.nbtbase.Extensions;
using static be.cyladex.g3.proto.endpoints.ToggleRequest.Types;
using be.cyladex.g3.proto.endpoints;
using Google.Protobuf;

namespace be.cyladex.nbtbase.forms.diagnostics.Components
{
    public class TTMotorDiagDevice : TTDiagDevice, IDiagDeviceComponent<MotorIdleResponse>, IDiagErrorComponent, IDiagDeviceComponent<MotorRunningResponse>, IDiagDeviceComponent<MotorCalibrationResponse>
    {
        protected bool hasSunProtectionEnabled;
        protected bool hasWindProtectionEnabled;
        protected bool hasAutoAdjustRuntime;
        /// <summary>
        /// Arrow images come from this resource set and are loaded only when OnPaint first needs
        /// each one.
        /// </summary>
        private ResourceManager RsmPic = new ResourceManager("be.cyladex.resources.Resources.Pictures", typeof(be.cyladex.resources.Resources.ProsoftNames).Assembly);
        /// <summary>
        /// Each image is cached here after its first lookup, so later paints reuse it instead of
        /// reading the resources again.
        /// </summary>
        private Image mArrowDown, mArrowDownWhite, mArrowUp, mArrowUpWhite;

        /// <summary>
        /// The setter normalises the text: null becomes "", and anything not ending in "%" gets one
        /// appended. So "45" becomes "45%" and "-" becomes "-%". An empty string also becomes "%",
        /// so Position is "" only before the first set or after a null.
        /// </summary>
        private string Position
        {
            get { return mPosition; }
            set
            {
                if (value == null)
                {
                    mPosition = "";
                    return;
                }

                if (value.EndsWith("%"))
                    mPosition = value;
                else
                    mPosition = value + "%";
            }
        }

        private string mPosition = "";
        /// <summary>
        /// OnPaint compares this with MTR_UP to choose between the UP and DOWN captions when no
        /// position is known.
        /// </summary>
        private byte mSetting;

        public const byte MTR_UP = 1;
        public const byte MTR_DOWN = 2;
        public const byte MTR_STARTSTOP = 6;

        private Button btnCalibrate;
        private Label lblSunProtect;
        private Label lblWindProtect;
        /// <summary>
        /// GetSetting returns this array as it stands.
        /// </summary>
        private byte[] _message;
        /// <summary>
        /// Holds the AutoFunction from the latest idle or running response; the AUTO label click
        /// builds its request from it.
        /// </summary>
        private MotorAutoFunction _currentSunProtectState;
        private bool _isCalibrateEnabled;
        /// <summary>
        /// True when the latest running response reported MotorDirection.Closed; OnPaint uses it to
        /// pick which arrow is highlighted.
        /// </summary>
        private bool _isRunningDown;

        public bool IsCalibrateEnabled
        {
            get { return _isCalibrateEnabled; }
        }

        /// <summary>
        /// Venetian motors get no arrow zones. That changes the painted layout, the click areas and
        /// the running caption.
        /// </summary>
        public bool IsDirectionEnabled
        {
            get
            {
                return mMotorFunctionType != MotorFunctionTypes.Venetian;
            }
        }

        private MotorFunctionTypes mMotorFunctionType = MotorFunctionTypes.Normal;

        private Func<Cyladex.Doip.Connection.IApiGateway> _connectionProvider;

        /// <summary>
        /// opt is cast straight to MotorFunctionTypes. The 222 margins put the name and error text
        /// just right of the 220-pixel feedback zone. For a motor group, clicks are enabled here;
        /// otherwise mAllowClick keeps the base value until an idle or running update sets it true.
        /// </summary>
        public TTMotorDiagDevice(string name, byte cen, short ld, byte function, int opt, bool hasSunProtect, bool hasWindProtect, bool hasAutoAdjustRuntime, Func<Cyladex.Doip.Connection.IApiGateway> connectionProvider) :
            base(name, new TTAdres(cen, function, ld), 500, 45, null)
        {
            _connectionProvider = connectionProvider;
            mMotorFunctionType = (MotorFunctionTypes)opt;
            mFeedbackZoneWidth = FNC_ZONE_WIDTH;
            mNameLeftMargin = 222;
            mErrorMessageLeftMargin = 222;
            this.hasSunProtectionEnabled = hasSunProtect;
            this.hasWindProtectionEnabled = hasWindProtect;
            this.hasAutoAdjustRuntime = hasAutoAdjustRuntime;
            CreateUserObjects();
            if (Address.mFnc == (int)Functions.MOTORGROUP)
                mAllowClick = true;
        }

        /// <summary>
        /// Motors and motor groups both report the Motor category.
        /// </summary>
        public override byte GetFunctionCategory()
        {
            return (byte)Functions.Motor;
        }

        /// <summary>
        /// The controls sit at the bottom right: the button on the far right, the AUTO label 40
        /// pixels to its left, and the WIND label directly left of the AUTO label when that label
        /// exists. With width W, button width b and AUTO width s, AUTO starts at W-b-40 and WIND at
        /// W-b-s-40, so WIND ends where AUTO begins.
        /// </summary>
        private void CreateUserObjects()
        {
            btnCalibrate = new Button();
            Controls.Add(btnCalibrate);
            btnCalibrate.Text = "Calibrate";
            btnCalibrate.Click += new EventHandler(btnCalibrate_Click);
            btnCalibrate.Visible = IsCalibrateEnabled;
            btnCalibrate.AutoSize = true;
            // A width of 0 leaves the width unbounded while capping the auto-sized height at half
            // the tile.
            btnCalibrate.MaximumSize = new Size(0, Height / 2);
            btnCalibrate.Left = Width - btnCalibrate.Width;
            btnCalibrate.Top = Height - btnCalibrate.Height;
            // This final visibility comes from hasAutoAdjustRuntime and replaces the
            // IsCalibrateEnabled value set above.
            btnCalibrate.Visible = hasAutoAdjustRuntime;

            // The labels exist only when their feature is enabled, which is why every later use
            // checks for null.
            if (hasSunProtectionEnabled)
            {
                lblSunProtect = new Label();
                lblSunProtect.Size = new Size(0, Height / 2);
                lblSunProtect.Text = "AUTO";
                lblSunProtect.AutoSize = true;
                lblSunProtect.TextAlign = ContentAlignment.MiddleLeft;
                lblSunProtect.MouseClick += new MouseEventHandler(lblSunProtect_MouseClick);
                lblSunProtect.Left = Width - (btnCalibrate.Width) - 40;
                lblSunProtect.Top = Height - (lblSunProtect.Height);
                lblSunProtect.BorderStyle = BorderStyle.FixedSingle;
                Controls.Add(lblSunProtect);
            }

            if (hasWindProtectionEnabled)
            {
                lblWindProtect = new Label();
                lblWindProtect.Size = new Size(0, Height / 2);
                lblWindProtect.Text = "WIND";
                lblWindProtect.AutoSize = true;
                lblWindProtect.TextAlign = ContentAlignment.MiddleLeft;
                lblWindProtect.BorderStyle = BorderStyle.FixedSingle;
                if (hasSunProtectionEnabled)
                    lblWindProtect.Left = Width - (btnCalibrate.Width) - lblSunProtect.Width - 40;
                else
                    lblWindProtect.Left = Width - (btnCalibrate.Width) - 40;
                lblWindProtect.Top = Height - (lblWindProtect.Height);
                Controls.Add(lblWindProtect);
            }
        }

        /// <summary>
        /// Static, so one bold font is shared by the text drawing of every motor tile.
        /// </summary>
        static Font mFont = new Font("Arial", 8, FontStyle.Bold);
        /// <summary>
        /// Set by calibration responses and by ProcessError; idle and running responses clear it.
        /// </summary>
        bool mIsCalibrating = false;

        /// <summary>
        /// With arrows, the layout is: the down arrow at 0-30, the state bar from 35 across 150
        /// pixels (220 - 2*35), and the up arrow at 190-220. Without arrows, ledSize stays 0 and
        /// the bar spans the whole 220 pixels.
        /// </summary>
        protected override void OnPaint(PaintEventArgs e)
        {
            base.OnPaint(e);
            var ledSize = 0;

            // While calibrating, the whole zone is painted blue with a caption and the method
            // returns early, skipping the arrows and the red error cross.
            if (mIsCalibrating)
            {
                e.Graphics.FillRectangle(Brushes.Blue, 0, 0, FNC_ZONE_WIDTH, Height);
                DrawCenterText(e.Graphics, "CALIBRATING", Color.White);
                return;
            }

            if (IsDirectionEnabled)
            {
                // The down arrow lights yellow only while running towards Closed; otherwise it is
                // drawn white on blue.
                if (mIsOnState && _isRunningDown)
                {
                    e.Graphics.FillRectangle(Brushes.Yellow, 0, 0, 30, Height);
                    e.Graphics.DrawImage(mArrowDown ?? (mArrowDown = (Image)RsmPic.GetObject("diagn_arrow_motor_down")), 3, 5);
                }
                else
                {
                    e.Graphics.FillRectangle(Brushes.Blue, 0, 0, 30, Height);
                    e.Graphics.DrawImage(mArrowDownWhite ?? (mArrowDownWhite = (Image)RsmPic.GetObject("diagn_arrow_motor_down_white")), 3, 5);
                }
                e.Graphics.DrawRectangle(Pens.Black, 0, 0, 30, Height - 1);
                ledSize = 35;
            }

            if (mIsOnState)
                e.Graphics.FillRectangle(Brushes.Yellow, ledSize, 0, FNC_ZONE_WIDTH - (2 * ledSize), Height);
            else
                e.Graphics.FillRectangle(Brushes.Blue, ledSize, 0, FNC_ZONE_WIDTH - (2 * ledSize), Height);

            e.Graphics.DrawRectangle(Pens.Black, ledSize, 0, FNC_ZONE_WIDTH - (2 * ledSize), Height - 1);

            // Captions: a tile without arrows shows RUNNING. An arrowed motor with no position
            // shows UP or DOWN from mSetting, and otherwise RUNNING TO and the target, e.g.
            // "RUNNING TO 100%". An idle tile shows the position in white, e.g. "45%".
            if (mIsOnState)
            {
                if (!IsDirectionEnabled)
                    DrawCenterText(e.Graphics, "RUNNING", Color.Black);
                else if (Position == "")
                {
                    if (mSetting == MTR_UP)
                        DrawCenterText(e.Graphics, "UP", Color.Black);
                    else DrawCenterText(e.Graphics, "DOWN", Color.Black);
                }
                else DrawCenterText(e.Graphics, "RUNNING TO " + Position, Color.Black);
            }
            else DrawCenterText(e.Graphics, Position, Color.White);

            if (IsDirectionEnabled)
            {
                // The up arrow is highlighted in the opposite case, when running and not towards
                // Closed.
                if (mIsOnState && !_isRunningDown)
                {
                    e.Graphics.FillRectangle(Brushes.Yellow, FNC_ZONE_WIDTH - 30, 0, 30, this.Height);
                    e.Graphics.DrawImage(mArrowUp ?? (mArrowUp = (Image)RsmPic.GetObject("diagn_arrow_motor_up")), FNC_ZONE_WIDTH - 27, 5);
                }
                else
                {
                    e.Graphics.FillRectangle(Brushes.Blue, FNC_ZONE_WIDTH - 30, 0, 30, this.Height);
                    e.Graphics.DrawImage(mArrowUpWhite ?? (mArrowUpWhite = (Image)RsmPic.GetObject("diagn_arrow_motor_up_white")), FNC_ZONE_WIDTH - 27, 5);
                }
                e.Graphics.DrawRectangle(Pens.Black, FNC_ZONE_WIDTH - 30, 0, 30, Height - 1);
            }

            // The red cross spans mFeedbackZoneWidth, which the constructor sets to the 220-pixel
            // zone, so it covers the arrows and the bar.
            if (mIsInError)
            {
                Pen p = new Pen(Brushes.Red, 3);
                e.Graphics.DrawLine(p, new Point(0, 0), new Point(mFeedbackZoneWidth, Height));
                e.Graphics.DrawLine(p, new Point(0, Height), new Point(mFeedbackZoneWidth, 0));
                p.Dispose();
            }
        }

        /// <summary>
        /// Centres text horizontally in the feedback zone at a fixed y of 9. For example, a caption
        /// 14 pixels wide gives a half-width of 7 and an x of 110 - 7 = 103.
        /// </summary>
        private void DrawCenterText(Graphics graphics, string text, Color color)
        {
            var widthString = (int)Math.Round(graphics.MeasureString(text, mFont).Width / 2, 0);
            using (var brush = new SolidBrush(color))
                graphics.DrawString(text, mFont, brush, new Point(FNC_ZONE_WIDTH / 2 - widthString, 9));
        }

        /// <summary>
        /// Shared by painting, click hit-testing and the constructor, so the drawn areas and
        /// clickable areas stay aligned.
        /// </summary>
        const int FNC_ZONE_WIDTH = 220;

        /// <summary>
        /// The calibrate error code is treated as a calibration state rather than an error, and it
        /// also blocks clicks. A code of 0 or END_OF_LIST clears the error; any other code is shown
        /// as error text.
        /// </summary>
        private void ProcessError(byte error)
        {
            if (error == (byte)Errors.ERROR_DEV_CALIBRATE)
            {
                mIsInError = false;
                mErrorMessage = "";
                mIsCalibrating = true;
                mAllowClick = false;
            }
            else
            {
                mIsCalibrating = false;
                if (error > 0 && error != (byte)Errors.END_OF_LIST)
                {
                    mIsInError = true;
                    mErrorMessage = "ERROR: " + InterfaceStatus.GetErrorString(error, false);
                }
                else
                {
                    mIsInError = false;
                    mErrorMessage = "";
                }
            }
        }

        internal override byte[] GetSetting()
        {
            return _message;
        }

        /// <summary>
        /// Arrowed tiles map x to commands: 0-30 goes to Closed, 35-185 toggles up/down, and
        /// 190-220 goes to Open. Clicks at 31-34, 186-189 or past 220 return without sending or
        /// notifying. A tile without arrows toggles on a click anywhere.
        /// </summary>
        protected override async void OnMouseClick(MouseEventArgs e)
        {
            if (!mAllowClick)
                return;

            if (IsDirectionEnabled)
            {
                if (e.X >= 0 && e.X <= 30)
                    await _connectionProvider().Motor.GoToAsync(new DeviceAddress {
                        CentralUnitNumber = Address.CentralUnit,
                        ComponentType = Address.mFnc,
                        Load = Address.mNr
                    },
                    MotorDirection.Closed);
                else if (e.X >= 35 && e.X <= 185)
                    await _connectionProvider().Motor.ToggleAsync(new DeviceAddress
                    {
                        CentralUnitNumber = Address.CentralUnit,
                        ComponentType = Address.mFnc,
                        Load = Address.mNr
                    }, ToggleBehaviour.UpDown);
                else if (e.X >= FNC_ZONE_WIDTH - 30 && e.X <= FNC_ZONE_WIDTH)
                    await _connectionProvider().Motor.GoToAsync(new DeviceAddress
                    {
                        CentralUnitNumber = Address.CentralUnit,
                        ComponentType = Address.mFnc,
                        Load = Address.mNr
                    }, MotorDirection.Open);
                else
                    return;
            }
            else
                await _connectionProvider().Motor.ToggleAsync(new DeviceAddress
                {
                    CentralUnitNumber = Address.CentralUnit,
                    ComponentType = Address.mFnc,
                    Load = Address.mNr
                }, ToggleBehaviour.Toggle);

            // The parent is notified only after the command's await completes, and not at all for
            // clicks in the gaps.
            if (UpdateToParent != null)
                UpdateToParent(mAdres);
        }

        /// <summary>
        /// Only sends the request; the tile switches to CALIBRATING when a calibration response
        /// arrives.
        /// </summary>
        private async void btnCalibrate_Click(object sender, EventArgs e)
        {
            await _connectionProvider().Motor.CalibrateAsync(new DeviceAddress
            {
                CentralUnitNumber = Address.CentralUnit,
                ComponentType = Address.mFnc,
                Load = Address.mNr
            });
        }

        private async void lblSunProtect_MouseClick(object sender, MouseEventArgs e)
        {
            // This sends true only when the last reported auto function was AutoIdle. Every other
            // state, including Undefined, sends false.
            await _connectionProvider().Motor.SetAutoFunctionAsync(new DeviceAddress
            {
                CentralUnitNumber = Address.CentralUnit,
                ComponentType = Address.mFnc,
                Load = Address.mNr
            }, _currentSunProtectState == MotorAutoFunction.AutoIdle);
        }

        public override object Clone()
        {
            // The constructor takes load before function, so mNr and mFnc are passed in that
            // order. Position, direction, error and calibration state are not copied.
            return new TTMotorDiagDevice(this.Name, Address.CentralUnit, Address.mNr, Address.mFnc, (int)mMotorFunctionType, hasSunProtectionEnabled, hasWindProtectionEnabled, hasAutoAdjustRuntime, _connectionProvider);
        }

        public void ApplyError(IMessage error)
        {
            // Only an ErrorResponse marks the motor as failed; any other message clears the error
            // and redraws.
            if (error is ErrorResponse errorResponse)
                OnErrorResponse(errorResponse.SingleError.ToErrors());
            else
                OnResetErrorResponse();
        }

        private void OnErrorResponse(Errors error)
        {
            mIsInError = true;
            mErrorMessage = "ERROR: " + InterfaceStatus.GetErrorString((byte)error, false);
            Refresh();
        }

        private void OnResetErrorResponse()
        {
            mIsInError = false;
            mErrorMessage = string.Empty;
            Refresh();
        }

        public void ApplyUpdate(MotorIdleResponse newModel)
        {
            // Any idle update re-enables clicks and leaves calibration mode; this is how a tile
            // leaves the CALIBRATING display.
            mAllowClick = true;
            mIsCalibrating = false;
            // Stored before the label is recoloured, so the next AUTO click sends based on this
            // latest state.
            _currentSunProtectState = newModel.AutoFunction;
            // All delay, running, hold and auto up/down states are highlighted in yellow.
            // AutoIdle is blue, Undefined disables the label, and any other value leaves the label
            // unchanged.
            if (lblSunProtect != null && (newModel.AutoFunction == MotorAutoFunction.DelayUp || newModel.AutoFunction == MotorAutoFunction.DelayDown 
                || newModel.AutoFunction == MotorAutoFunction.RunningUp || newModel.AutoFunction == MotorAutoFunction.RunningDown))
            {
                lblSunProtect.BackColor = Color.Yellow;
                lblSunProtect.ForeColor = Color.Black;
                lblSunProtect.Enabled = true;
            }
            else if (lblSunProtect != null && (newModel.AutoFunction == MotorAutoFunction.HoldUp || newModel.AutoFunction == MotorAutoFunction.HoldDown))
            {
                lblSunProtect.BackColor = Color.Yellow;
                lblSunProtect.ForeColor = Color.Black;
                lblSunProtect.Enabled = true;
            }
            else if (lblSunProtect != null && (newModel.AutoFunction == MotorAutoFunction.AutoUp || newModel.AutoFunction == MotorAutoFunction.AutoDown))
            {
                lblSunProtect.BackColor = Color.Yellow;
                lblSunProtect.ForeColor = Color.Black;
                lblSunProtect.Enabled = true;
            }
            else if (lblSunProtect != null && newModel.AutoFunction == MotorAutoFunction.AutoIdle)
            {
                lblSunProtect.BackColor = Color.Blue;
                lblSunProtect.ForeColor = Color.White;
                lblSunProtect.Enabled = true;
            }
            else if (lblSunProtect != null && newModel.AutoFunction == MotorAutoFunction.Undefined)
                lblSunProtect.Enabled = false;

            // Hold and Active are highlighted and Idle is blue. NotConfigured hides the label,
            // and any other value leaves it as it was.
            if (lblWindProtect != null && (newModel.WindProtection == MotorProtection.Hold || newModel.WindProtection == MotorProtection.Active))
            {
                lblWindProtect.Visible = true;
                lblWindProtect.BackColor = Color.Yellow;
                lblWindProtect.ForeColor = Color.Black;
            }
            else if (lblWindProtect != null && newModel.WindProtection == MotorProtection.Idle)
            {
                lblWindProtect.Visible = true;
                lblWindProtect.BackColor = Color.Blue;
                lblWindProtect.ForeColor = Color.White;
            }
            else if (lblWindProtect != null && newModel.WindProtection == MotorProtection.NotConfigured)
                lblWindProtect.Visible = false;

            // Idle means off. A Position of sbyte.MinValue is shown as "-", which the setter turns
            // into "-%"; 45 becomes "45%".
            mIsOnState = false;
            if(newModel.Position == sbyte.MinValue)
            {
                Position = "-";
            }
            else
            {
                Position = newModel.Position.ToString();
            }
            Refresh();
        }

        public void ApplyUpdate(MotorRunningResponse newModel)
        {
            mAllowClick = true;
            mIsCalibrating = false;
            // Closed counts as running down, which lights the left arrow in OnPaint.
            _isRunningDown = newModel.Direction == MotorDirection.Closed;
            _currentSunProtectState = newModel.AutoFunction;
            // The AUTO and WIND labels use the same colour mapping as for idle responses.
            if (lblSunProtect != null && (newModel.AutoFunction == MotorAutoFunction.DelayUp || newModel.AutoFunction == MotorAutoFunction.DelayDown 
                || newModel.AutoFunction == MotorAutoFunction.RunningUp || newModel.AutoFunction == MotorAutoFunction.RunningDown))
            {
                lblSunProtect.BackColor = Color.Yellow;
                lblSunProtect.ForeColor = Color.Black;
                lblSunProtect.Enabled = true;
            }
            else if (lblSunProtect != null && (newModel.AutoFunction == MotorAutoFunction.HoldUp || newModel.AutoFunction == MotorAutoFunction.HoldDown))
            {
                lblSunProtect.BackColor = Color.Yellow;
                lblSunProtect.ForeColor = Color.Black;
                lblSunProtect.Enabled = true;
            }
            else if (lblSunProtect != null && (newModel.AutoFunction == MotorAutoFunction.AutoUp || newModel.AutoFunction == MotorAutoFunction.AutoDown))
            {
                lblSunProtect.BackColor = Color.Yellow;
                lblSunProtect.ForeColor = Color.Black;
                lblSunProtect.Enabled = true;
            }
            else if (lblSunProtect != null && newModel.AutoFunction == MotorAutoFunction.AutoIdle)
            {
                lblSunProtect.BackColor = Color.Blue;
                lblSunProtect.ForeColor = Color.White;
                lblSunProtect.Enabled = true;
            }
            else if (lblSunProtect != null && newModel.AutoFunction == MotorAutoFunction.Undefined && lblSunProtect != null)
                lblSunProtect.Enabled = false;

            if (lblWindProtect != null && (newModel.WindProtection == MotorProtection.Hold || newModel.WindProtection == MotorProtection.Active))
            {
                lblWindProtect.Visible = true;
                lblWindProtect.BackColor = Color.Yellow;
                lblWindProtect.ForeColor = Color.Black;
            }
            else if (lblWindProtect != null && newModel.WindProtection == MotorProtection.Idle)
            {
                lblWindProtect.Visible = true;
                lblWindProtect.BackColor = Color.Blue;
                lblWindProtect.ForeColor = Color.White;
            }
            else if (lblWindProtect != null && newModel.WindProtection == MotorProtection.NotConfigured)
                lblWindProtect.Visible = false;

            // Running means on, and the target position becomes the caption. There is no
            // sbyte.MinValue check here, so -128 would be shown as "-128%".
            mIsOnState = true;
            Position = newModel.TargetPosition.ToString();
            Refresh();
        }

        public void ApplyUpdate(MotorCalibrationResponse newModel)
        {
            // Clicks stay blocked and the CALIBRATING view stays until the next idle or running
            // response.
            mAllowClick = false;
            mIsCalibrating = true;
            Refresh();
        }
    }
}
