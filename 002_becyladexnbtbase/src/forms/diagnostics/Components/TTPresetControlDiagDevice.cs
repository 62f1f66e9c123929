/*
 * A WinForms control for one preset-controlled device. It shows the device's current and target
 * value with a unit symbol, which preset (Day or Night) is active and whether the device is on,
 * and it sends step, preset and power commands through the gateway the supplied provider returns.
 * ApplyUpdate rewrites the labels and button colours from each PresetControlResponse. ApplyError
 * sets or clears an error state that puts a message in the red label, draws it in OnPaint and
 * draws a red cross over the control in OnPaintOver. The constructor keeps the address in two
 * forms: a DeviceAddress for gateway calls and a TTAdres exposed as Address.
 */
using be.cyladex.g3.proto.endpoints;
using be.cyladex.nbtbase.classes;
using be.cyladex.nbtbase.constants;
using be.cyladex.nbtbase.Extensions;
using System;
using System.Drawing;
using System.Windows.Forms;
using Cyladex.Doip.Connection;

namespace be.cyladex.nbtbase.forms.diagnostics.Components
{
    public class TTPresetControlDiagDevice : UserControl, IDiagDeviceComponent<PresetControlResponse>
    {
        private bool _allowHeating;
        private bool _allowCooling;
        private bool _allowVenting;
        private bool _allowAuto;
        /// <summary>
        /// Called again on every button click, so each command goes to whichever gateway the
        /// provider returns at that moment.
        /// </summary>
        private Func<IApiGateway> _connectionProvider;

        private GroupBox grbMain;
        private TableLayoutPanel tableLayoutPanel1;
        private GroupBox grbPower;
        private Button btnClimateControlOn;
        private Button btnClimateControlOff;
        private GroupBox grbPreset;
        private Button btnClimateControlDay;
        private Button btnClimateControlNight;
        private TableLayoutPanel tableLayoutPanel2;
        private FlowLayoutPanel flowLayoutPanel2;
        private Label lblPresetControlCurrentValue;
        private FlowLayoutPanel flowLayoutPanel3;
        private TableLayoutPanel tableLayoutPanel3;
        private Button btnClimateControlTargetDown;
        private Label lblPresetControlTarget;
        private Button btnClimateControlTargetUp;
        private Label lblPresetControlError;

        public TTPresetControlDiagDevice(string name, byte cen, int fnc, short ld, Func<IApiGateway> connectionProvider)
        {
            _connectionProvider = connectionProvider;
            // DeviceAddress keeps fnc as a full int, while the TTAdres below casts it to byte; in
            // the default unchecked context a value of 300 would become 44 there.
            _deviceAddress = new DeviceAddress()
            {
                CentralUnitNumber = cen,
                ComponentType = fnc,
                Load = ld,
            };

            _address = new TTAdres(cen, (byte)fnc, ld);
            _name = name;

            // Background erasing is skipped and all painting happens in the paint message, which
            // cuts flicker when Refresh repaints the control after an error change.
            this.SetStyle(ControlStyles.AllPaintingInWmPaint, true);

            // Runs after _name is stored; the group box title is still set from _name later, in
            // OnLoad.
            InitializeComponent();
        }

        /// <summary>
        /// Read by OnPaint and OnPaintOver; written only by OnErrorResponse and
        /// OnResetErrorResponse.
        /// </summary>
        private string mErrorMessage { get; set; }
        private bool mIsInError { get; set; }

        /// <summary>
        /// Static, so one pen and one font are shared by every instance of this control.
        /// </summary>
        protected static readonly Pen ERROR_PEN = new Pen(Brushes.Red, 3);
        protected static readonly Font ERROR_FONT = new Font("Arial", 8.25f, FontStyle.Bold);

        protected int mNameLeftMargin = 32;
        /// <summary>
        /// Position of the error text that OnPaint draws inside the control.
        /// </summary>
        protected int mErrorMessageLeftMargin = 32;
        protected int mErrorMessageTopMargin = 17;

        /// <summary>
        /// For message 0xF, OnPaintOver runs only after base processing has finished, so the cross
        /// lands on top of what OnPaint drew instead of under it.
        /// </summary>
        protected override void WndProc(ref Message m)
        {
            base.WndProc(ref m);
            if (m.Msg == 0xF)
            {
                // The Graphics comes from the window handle rather than from a paint event and is
                // disposed when the using block ends.
                using (var g = Graphics.FromHwndInternal(m.HWnd))
                {
                    OnPaintOver(new PaintEventArgs(g, ClientRectangle));
                }
            }
        }

        /// <summary>
        /// Refresh forces an immediate repaint, so the label, the drawn message and the cross all
        /// switch on together.
        /// </summary>
        private void OnErrorResponse(Errors error)
        {
            mIsInError = true;
            // The error code is cast to byte for the InterfaceStatus lookup.
            mErrorMessage = "ERROR: " + InterfaceStatus.GetErrorString((byte)error, false);
            lblPresetControlError.Text = mErrorMessage;
            this.Refresh();
        }

        private void OnResetErrorResponse()
        {
            mIsInError = false;
            mErrorMessage = string.Empty;
            lblPresetControlError.Text = mErrorMessage;
            this.Refresh();
        }

        /// <summary>
        /// With state true and Yellow (device on), the button is yellow with bold black text; with
        /// Blue (device off), it is blue with regular white text; with state false, it returns to
        /// ButtonFace with regular black text.
        /// </summary>
        private void SetButtonColor(Button btn, bool state, Color onOffColor)
        {
            if (state)
            {
                btn.BackColor = onOffColor;

                if (onOffColor == Color.Blue)
                {
                    SetButtonFont(btn, FontStyle.Regular);
                    btn.ForeColor = Color.White;
                    return;
                }
                SetButtonFont(btn, FontStyle.Bold);
                btn.ForeColor = Color.Black;
                return;
            }
            btn.BackColor = SystemColors.ButtonFace;
            SetButtonFont(btn, FontStyle.Regular);
            btn.ForeColor = Color.Black;

        }

        /// <summary>
        /// Returns early when the style already matches, so it does not allocate a new Font on
        /// every update.
        /// </summary>
        private static void SetButtonFont(Button btn, FontStyle style)
        {
            Font oldFont = btn.Font;
            if (oldFont.Style == style)
            {
                return;
            }
            btn.Font = new Font(oldFont, style);
            // The parent's font and Control.DefaultFont may be shared with other controls, so only
            // a font outside those two is disposed.
            if (oldFont != btn.Parent?.Font && oldFont != Control.DefaultFont)
            {
                oldFont.Dispose();
            }
        }

        #region IDiagDeviceComponent
        public TTAdres Address => _address;

        private string _name;
        private bool _hasFan = false;
        private DeviceAddress _deviceAddress;
        private TTAdres _address;
        /// <summary>
        /// This returns the name passed to the constructor, not the control's Name.
        /// </summary>
        string IDiagDevices.Name => _name;

        /// <summary>
        /// The number of decimals depends on the unit case. For example, AnalogUnit with
        /// PreferredDecimalPlace 1 and TargetValue 21.46 gives 21.5 and the text "21.5". Math.Round
        /// on decimal rounds halves to even, so 21.25 gives 21.2. A NaN or infinite float throws
        /// OverflowException at the decimal cast. If no case matches, both labels keep their
        /// earlier text.
        /// </summary>
        public void ApplyUpdate(PresetControlResponse newModel)
        {
            if (newModel.MetricUnit.MetricUnitCase == MetricUnit.MetricUnitOneofCase.AnalogUnit)
            {
                if (newModel.MetricUnit.PreferredDecimalPlace >= 2)
                {
                    lblPresetControlTarget.Text = Math.Round((decimal)newModel.TargetValue, 2).ToString("0.00");
                    lblPresetControlCurrentValue.Text = Math.Round((decimal)newModel.CurrentValue, 2).ToString("0.00");
                }
                else if (newModel.MetricUnit.PreferredDecimalPlace == 1)
                {
                    lblPresetControlTarget.Text = Math.Round((decimal)newModel.TargetValue, 1).ToString("0.0");
                    lblPresetControlCurrentValue.Text = Math.Round((decimal)newModel.CurrentValue, 1).ToString("0.0");
                }
                else
                {
                    lblPresetControlTarget.Text = Math.Round((decimal)newModel.TargetValue, 0).ToString("0");
                    lblPresetControlCurrentValue.Text = Math.Round((decimal)newModel.CurrentValue, 0).ToString("0");
                }
            }
            else if (newModel.MetricUnit.MetricUnitCase == MetricUnit.MetricUnitOneofCase.LightUnit)
            {
                lblPresetControlTarget.Text = Math.Round((decimal)newModel.TargetValue, 2).ToString("0.00");
                lblPresetControlCurrentValue.Text = Math.Round((decimal)newModel.CurrentValue, 2).ToString("0.00");
            }
            else if (newModel.MetricUnit.MetricUnitCase == MetricUnit.MetricUnitOneofCase.TotalConsumptionUnit)
            {
                lblPresetControlTarget.Text = Math.Round((decimal)newModel.TargetValue, 1).ToString("0.0");
                lblPresetControlCurrentValue.Text = Math.Round((decimal)newModel.CurrentValue, 1).ToString("0.0");
            }
            else if (newModel.MetricUnit.MetricUnitCase == MetricUnit.MetricUnitOneofCase.CurrentConsumptionUnit)
            {
                lblPresetControlTarget.Text = Math.Round((decimal)newModel.TargetValue, 0).ToString("0");
                lblPresetControlCurrentValue.Text = Math.Round((decimal)newModel.CurrentValue, 0).ToString("0");
            }
            else if (newModel.MetricUnit.MetricUnitCase == MetricUnit.MetricUnitOneofCase.HumidityUnit)
            {
                lblPresetControlTarget.Text = Math.Round((decimal)newModel.TargetValue, 0).ToString("0");
                lblPresetControlCurrentValue.Text = Math.Round((decimal)newModel.CurrentValue, 0).ToString("0");
            }
            else if (newModel.MetricUnit.MetricUnitCase == MetricUnit.MetricUnitOneofCase.UndefinedUnit)
            {
                lblPresetControlTarget.Text = Math.Round((decimal)newModel.TargetValue, 0).ToString("0");
                lblPresetControlCurrentValue.Text = Math.Round((decimal)newModel.CurrentValue, 0).ToString("0");
            }

            // -99999 is compared after formatting and replaces the number with "?"; the unit
            // symbol is still appended below.
            if (newModel.CurrentValue == -99999.0f)
            {
                lblPresetControlCurrentValue.Text = "?";
            }

            if (newModel.TargetValue == -99999.0f)
            {
                lblPresetControlTarget.Text = "?";
            }

            // Starts empty, so a case with no match appends nothing.
            string symbol = "";

            if (newModel.MetricUnit.MetricUnitCase == MetricUnit.MetricUnitOneofCase.AnalogUnit)
            {
                symbol = newModel.MetricUnit.AnalogUnit.AnalogSymbol;
            }
            else if (newModel.MetricUnit.MetricUnitCase == MetricUnit.MetricUnitOneofCase.LightUnit)
            {
                symbol = newModel.MetricUnit.LightUnit.LightSymbol;
            }
            else if (newModel.MetricUnit.MetricUnitCase == MetricUnit.MetricUnitOneofCase.TotalConsumptionUnit)
            {
                symbol = newModel.MetricUnit.TotalConsumptionUnit.ConsumptionUnitSymbol;
            }
            else if (newModel.MetricUnit.MetricUnitCase == MetricUnit.MetricUnitOneofCase.CurrentConsumptionUnit)
            {
                symbol = newModel.MetricUnit.CurrentConsumptionUnit.ConsumptionSymbol;
            }
            else if (newModel.MetricUnit.MetricUnitCase == MetricUnit.MetricUnitOneofCase.HumidityUnit)
            {
                symbol = newModel.MetricUnit.HumidityUnit.HumiditySymbol;
            }
            else if (newModel.MetricUnit.MetricUnitCase == MetricUnit.MetricUnitOneofCase.UndefinedUnit)
            {
                symbol = string.Empty;
            }

            lblPresetControlCurrentValue.Text += symbol;
            lblPresetControlTarget.Text += symbol;

            // This one colour both marks the active buttons and shows power: yellow when on, blue
            // for any other state.
            Color onOffColor;

            if (newModel.State == State.On)
            {
                onOffColor = Color.Yellow;
            }
            else
            {
                onOffColor = Color.Blue;
            }

            // If ActivePreset is neither Day nor Night, both preset buttons go back to the plain
            // look.
            SetButtonColor(btnClimateControlDay, newModel.ActivePreset == PresetMode.Day, onOffColor);
            SetButtonColor(btnClimateControlNight, newModel.ActivePreset == PresetMode.Night, onOffColor);
            SetButtonColor(btnClimateControlOn, newModel.State == State.On, onOffColor);
            SetButtonColor(btnClimateControlOff, newModel.State == State.Off, onOffColor);
        }
        #endregion

        /// <summary>
        /// The designer gives the title "Zone"; here it is replaced with the name passed to the
        /// constructor.
        /// </summary>
        protected override void OnLoad(EventArgs e)
        {
            base.OnLoad(e);
            grbMain.Text = _name;
            grbMain.BackColor = SystemColors.Control;
        }

        #region IDiagErrorComponent

        /// <summary>
        /// Any message that is not an ErrorResponse clears the error state, and so does null,
        /// because the pattern test fails on null.
        /// </summary>
        public void ApplyError(Google.Protobuf.IMessage error)
        {
            if (error is ErrorResponse response)
            {
                OnErrorResponse(response.SingleError.ToErrors());
            }
            else
            {
                OnResetErrorResponse();
            }
        }
        #endregion

        /// <summary>
        /// Layout rows from top to bottom: current value with the target and its buttons, the error
        /// label, the Day/Night preset buttons, and the power buttons.
        /// </summary>
        private void InitializeComponent()
        {
            this.grbMain = new GroupBox();
            this.tableLayoutPanel1 = new TableLayoutPanel();
            this.grbPower = new GroupBox();
            this.btnClimateControlOn = new Button();
            this.btnClimateControlOff = new Button();
            this.grbPreset = new GroupBox();
            this.btnClimateControlDay = new Button();
            this.btnClimateControlNight = new Button();
            this.tableLayoutPanel2 = new TableLayoutPanel();
            this.flowLayoutPanel2 = new FlowLayoutPanel();
            this.lblPresetControlCurrentValue = new Label();
            this.flowLayoutPanel3 = new FlowLayoutPanel();
            this.tableLayoutPanel3 = new TableLayoutPanel();
            this.btnClimateControlTargetDown = new Button();
            this.lblPresetControlTarget = new Label();
            this.btnClimateControlTargetUp = new Button();
            this.lblPresetControlError = new Label();
            this.grbMain.SuspendLayout();
            this.tableLayoutPanel1.SuspendLayout();
            this.grbPower.SuspendLayout();
            this.grbPreset.SuspendLayout();
            this.tableLayoutPanel2.SuspendLayout();
            this.flowLayoutPanel2.SuspendLayout();
            this.tableLayoutPanel3.SuspendLayout();
            this.SuspendLayout();
            // 
            // grbMain
            // 
            this.grbMain.Controls.Add(this.tableLayoutPanel1);
            this.grbMain.Dock = DockStyle.Fill;
            this.grbMain.Location = new Point(0, 0);
            this.grbMain.Margin = new Padding(4, 12, 4, 4);
            this.grbMain.Name = "grbMain";
            this.grbMain.Padding = new Padding(4);
            this.grbMain.Size = new Size(455, 276);
            this.grbMain.TabIndex = 17;
            this.grbMain.TabStop = false;
            this.grbMain.Text = "Zone";
            // 
            // tableLayoutPanel1
            // 
            this.tableLayoutPanel1.ColumnCount = 1;
            this.tableLayoutPanel1.ColumnStyles.Add(new ColumnStyle(SizeType.Absolute, 403F));
            this.tableLayoutPanel1.Controls.Add(this.grbPower, 0, 3);
            this.tableLayoutPanel1.Controls.Add(this.grbPreset, 0, 2);
            this.tableLayoutPanel1.Controls.Add(this.tableLayoutPanel2, 0, 0);
            this.tableLayoutPanel1.Controls.Add(this.lblPresetControlError, 0, 1);
            this.tableLayoutPanel1.Dock = DockStyle.Fill;
            this.tableLayoutPanel1.Location = new Point(4, 17);
            this.tableLayoutPanel1.Name = "tableLayoutPanel1";
            this.tableLayoutPanel1.RowCount = 4;
            this.tableLayoutPanel1.RowStyles.Add(new RowStyle(SizeType.Absolute, 53F));
            this.tableLayoutPanel1.RowStyles.Add(new RowStyle(SizeType.Absolute, 66F));
            this.tableLayoutPanel1.RowStyles.Add(new RowStyle(SizeType.Absolute, 64F));
            this.tableLayoutPanel1.RowStyles.Add(new RowStyle(SizeType.Absolute, 24F));
            this.tableLayoutPanel1.Size = new Size(447, 255);
            this.tableLayoutPanel1.TabIndex = 0;
            // 
            // grbPower
            // 
            this.grbPower.Controls.Add(this.btnClimateControlOn);
            this.grbPower.Controls.Add(this.btnClimateControlOff);
            this.grbPower.Dock = DockStyle.Fill;
            this.grbPower.Location = new Point(4, 187);
            this.grbPower.Margin = new Padding(4);
            this.grbPower.Name = "grbPower";
            this.grbPower.Padding = new Padding(4);
            this.grbPower.Size = new Size(439, 64);
            this.grbPower.TabIndex = 35;
            this.grbPower.TabStop = false;
            this.grbPower.Text = "Power";
            // 
            // btnClimateControlOn
            // 
            this.btnClimateControlOn.BackColor = SystemColors.ButtonFace;
            this.btnClimateControlOn.FlatStyle = FlatStyle.Popup;
            this.btnClimateControlOn.Location = new Point(41, 22);
            this.btnClimateControlOn.Margin = new Padding(4);
            this.btnClimateControlOn.Name = "btnClimateControlOn";
            this.btnClimateControlOn.Size = new Size(100, 28);
            this.btnClimateControlOn.TabIndex = 0;
            this.btnClimateControlOn.Text = "ON";
            this.btnClimateControlOn.UseVisualStyleBackColor = false;
            this.btnClimateControlOn.Click += new EventHandler(this.btnClimateControlOn_Click_1);
            // 
            // btnClimateControlOff
            // 
            this.btnClimateControlOff.BackColor = SystemColors.ButtonFace;
            this.btnClimateControlOff.FlatStyle = FlatStyle.Popup;
            this.btnClimateControlOff.Location = new Point(298, 21);
            this.btnClimateControlOff.Margin = new Padding(4);
            this.btnClimateControlOff.Name = "btnClimateControlOff";
            this.btnClimateControlOff.Size = new Size(100, 28);
            this.btnClimateControlOff.TabIndex = 1;
            this.btnClimateControlOff.Text = "OFF";
            this.btnClimateControlOff.UseVisualStyleBackColor = false;
            this.btnClimateControlOff.Click += new EventHandler(this.btnClimateControlOff_Click_1);
            // 
            // grbPreset
            // 
            this.grbPreset.Controls.Add(this.btnClimateControlDay);
            this.grbPreset.Controls.Add(this.btnClimateControlNight);
            this.grbPreset.Dock = DockStyle.Fill;
            this.grbPreset.Location = new Point(4, 123);
            this.grbPreset.Margin = new Padding(4);
            this.grbPreset.Name = "grbPreset";
            this.grbPreset.Padding = new Padding(4);
            this.grbPreset.Size = new Size(439, 56);
            this.grbPreset.TabIndex = 32;
            this.grbPreset.TabStop = false;
            this.grbPreset.Text = "Preset";
            // 
            // btnClimateControlDay
            // 
            this.btnClimateControlDay.BackColor = SystemColors.ButtonFace;
            this.btnClimateControlDay.FlatStyle = FlatStyle.Popup;
            this.btnClimateControlDay.Location = new Point(41, 23);
            this.btnClimateControlDay.Margin = new Padding(4);
            this.btnClimateControlDay.Name = "btnClimateControlDay";
            this.btnClimateControlDay.Size = new Size(73, 28);
            this.btnClimateControlDay.TabIndex = 2;
            this.btnClimateControlDay.Text = "Day";
            this.btnClimateControlDay.UseVisualStyleBackColor = false;
            this.btnClimateControlDay.Click += new EventHandler(this.btnClimateControlDay_Click);
            // 
            // btnClimateControlNight
            // 
            this.btnClimateControlNight.BackColor = SystemColors.ButtonFace;
            this.btnClimateControlNight.FlatStyle = FlatStyle.Popup;
            this.btnClimateControlNight.Location = new Point(325, 23);
            this.btnClimateControlNight.Margin = new Padding(4);
            this.btnClimateControlNight.Name = "btnClimateControlNight";
            this.btnClimateControlNight.Size = new Size(73, 28);
            this.btnClimateControlNight.TabIndex = 3;
            this.btnClimateControlNight.Text = "Night";
            this.btnClimateControlNight.UseVisualStyleBackColor = false;
            this.btnClimateControlNight.Click += new EventHandler(this.btnClimateControlNight_Click);
            // 
            // tableLayoutPanel2
            // 
            this.tableLayoutPanel2.ColumnCount = 2;
            this.tableLayoutPanel2.ColumnStyles.Add(new ColumnStyle(SizeType.Absolute, 158F));
            this.tableLayoutPanel2.ColumnStyles.Add(new ColumnStyle(SizeType.Absolute, 8F));
            this.tableLayoutPanel2.Controls.Add(this.flowLayoutPanel2, 0, 0);
            this.tableLayoutPanel2.Controls.Add(this.tableLayoutPanel3, 1, 0);
            this.tableLayoutPanel2.Dock = DockStyle.Fill;
            this.tableLayoutPanel2.Location = new Point(3, 3);
            this.tableLayoutPanel2.Name = "tableLayoutPanel2";
            this.tableLayoutPanel2.RowCount = 1;
            this.tableLayoutPanel2.RowStyles.Add(new RowStyle(SizeType.Percent, 100F));
            this.tableLayoutPanel2.Size = new Size(441, 47);
            this.tableLayoutPanel2.TabIndex = 36;
            // 
            // flowLayoutPanel2
            // 
            this.flowLayoutPanel2.Controls.Add(this.lblPresetControlCurrentValue);
            this.flowLayoutPanel2.Controls.Add(this.flowLayoutPanel3);
            this.flowLayoutPanel2.Dock = DockStyle.Fill;
            this.flowLayoutPanel2.Location = new Point(3, 3);
            this.flowLayoutPanel2.Name = "flowLayoutPanel2";
            this.flowLayoutPanel2.Size = new Size(152, 41);
            this.flowLayoutPanel2.TabIndex = 37;
            // 
            // lblPresetControlCurrentValue
            // 
            this.lblPresetControlCurrentValue.AutoSize = true;
            this.lblPresetControlCurrentValue.Font = new Font("Microsoft Sans Serif", 20.25F, FontStyle.Bold, GraphicsUnit.Point, 0);
            this.lblPresetControlCurrentValue.Location = new Point(4, 0);
            this.lblPresetControlCurrentValue.Margin = new Padding(4, 0, 4, 0);
            this.lblPresetControlCurrentValue.Name = "lblPresetControlCurrentValue";
            this.lblPresetControlCurrentValue.Size = new Size(71, 31);
            this.lblPresetControlCurrentValue.TabIndex = 29;
            this.lblPresetControlCurrentValue.Text = "25.5";
            // 
            // flowLayoutPanel3
            // 
            this.flowLayoutPanel3.Dock = DockStyle.Fill;
            this.flowLayoutPanel3.Location = new Point(3, 34);
            this.flowLayoutPanel3.Name = "flowLayoutPanel3";
            this.flowLayoutPanel3.Size = new Size(200, 0);
            this.flowLayoutPanel3.TabIndex = 0;
            // 
            // tableLayoutPanel3
            // 
            this.tableLayoutPanel3.ColumnCount = 3;
            this.tableLayoutPanel3.ColumnStyles.Add(new ColumnStyle(SizeType.Absolute, 54F));
            this.tableLayoutPanel3.ColumnStyles.Add(new ColumnStyle(SizeType.Absolute, 163F));
            this.tableLayoutPanel3.ColumnStyles.Add(new ColumnStyle(SizeType.Absolute, 60F));
            this.tableLayoutPanel3.Controls.Add(this.btnClimateControlTargetDown, 0, 0);
            this.tableLayoutPanel3.Controls.Add(this.lblPresetControlTarget, 0, 0);
            this.tableLayoutPanel3.Controls.Add(this.btnClimateControlTargetUp, 0, 0);
            this.tableLayoutPanel3.Dock = DockStyle.Fill;
            this.tableLayoutPanel3.Location = new Point(161, 3);
            this.tableLayoutPanel3.Name = "tableLayoutPanel3";
            this.tableLayoutPanel3.RowCount = 1;
            this.tableLayoutPanel3.RowStyles.Add(new RowStyle(SizeType.Percent, 100F));
            this.tableLayoutPanel3.Size = new Size(277, 41);
            this.tableLayoutPanel3.TabIndex = 38;
            // 
            // btnClimateControlTargetDown
            // 
            this.btnClimateControlTargetDown.BackColor = SystemColors.ButtonFace;
            this.btnClimateControlTargetDown.FlatStyle = FlatStyle.Popup;
            this.btnClimateControlTargetDown.Font = new Font("Microsoft Sans Serif", 14.25F, FontStyle.Bold, GraphicsUnit.Point, 0);
            this.btnClimateControlTargetDown.Location = new Point(221, 0);
            this.btnClimateControlTargetDown.Margin = new Padding(4, 0, 4, 0);
            this.btnClimateControlTargetDown.Name = "btnClimateControlTargetDown";
            this.btnClimateControlTargetDown.Size = new Size(44, 34);
            this.btnClimateControlTargetDown.TabIndex = 26;
            this.btnClimateControlTargetDown.Text = "-";
            this.btnClimateControlTargetDown.UseVisualStyleBackColor = false;
            this.btnClimateControlTargetDown.Click += new EventHandler(this.btnClimateControlTargetDown_Click);
            // 
            // lblPresetControlTarget
            // 
            this.lblPresetControlTarget.AutoSize = true;
            this.lblPresetControlTarget.Font = new Font("Microsoft Sans Serif", 20.25F, FontStyle.Bold | FontStyle.Underline, GraphicsUnit.Point, 0);
            this.lblPresetControlTarget.Location = new Point(58, 0);
            this.lblPresetControlTarget.Margin = new Padding(4, 0, 4, 0);
            this.lblPresetControlTarget.Name = "lblPresetControlTarget";
            this.lblPresetControlTarget.Size = new Size(71, 31);
            this.lblPresetControlTarget.TabIndex = 24;
            this.lblPresetControlTarget.Text = "25.5";
            this.lblPresetControlTarget.TextAlign = ContentAlignment.TopCenter;
            // 
            // btnClimateControlTargetUp
            // 
            this.btnClimateControlTargetUp.BackColor = SystemColors.ButtonFace;
            this.btnClimateControlTargetUp.FlatStyle = FlatStyle.Popup;
            this.btnClimateControlTargetUp.Font = new Font("Microsoft Sans Serif", 14.25F, FontStyle.Bold, GraphicsUnit.Point, 0);
            this.btnClimateControlTargetUp.Location = new Point(4, 0);
            this.btnClimateControlTargetUp.Margin = new Padding(4, 0, 4, 0);
            this.btnClimateControlTargetUp.Name = "btnClimateControlTargetUp";
            this.btnClimateControlTargetUp.Size = new Size(44, 34);
            this.btnClimateControlTargetUp.TabIndex = 25;
            this.btnClimateControlTargetUp.Text = "+";
            this.btnClimateControlTargetUp.UseVisualStyleBackColor = false;
            this.btnClimateControlTargetUp.Click += new EventHandler(this.btnClimateControlTargetUp_Click);
            // 
            // lblPresetControlError
            // 
            this.lblPresetControlError.AutoSize = true;
            this.lblPresetControlError.Font = new Font("Microsoft Sans Serif", 14.25F, FontStyle.Bold, GraphicsUnit.Point, 0);
            this.lblPresetControlError.ForeColor = Color.Red;
            this.lblPresetControlError.Location = new Point(10, 63);
            this.lblPresetControlError.Margin = new Padding(10, 10, 4, 0);
            this.lblPresetControlError.Name = "lblPresetControlError";
            this.lblPresetControlError.Size = new Size(17, 24);
            this.lblPresetControlError.TabIndex = 37;
            this.lblPresetControlError.Text = "-";
            // 
            // TTPresetControlDiagDevice
            // 
            this.Controls.Add(this.grbMain);
            this.Name = "TTPresetControlDiagDevice";
            this.Size = new Size(455, 276);
            this.grbMain.ResumeLayout(false);
            this.tableLayoutPanel1.ResumeLayout(false);
            this.tableLayoutPanel1.PerformLayout();
            this.grbPower.ResumeLayout(false);
            this.grbPreset.ResumeLayout(false);
            this.tableLayoutPanel2.ResumeLayout(false);
            this.flowLayoutPanel2.ResumeLayout(false);
            this.flowLayoutPanel2.PerformLayout();
            this.tableLayoutPanel3.ResumeLayout(false);
            this.tableLayoutPanel3.PerformLayout();
            this.ResumeLayout(false);
        }

        /// <summary>
        /// Steps the target by one unit; the label changes only when the next ApplyUpdate arrives.
        /// Because this handler is async void, an exception from the gateway call is raised on the
        /// UI context, not returned to a caller.
        /// </summary>
        private async void btnClimateControlTargetDown_Click(object sender, EventArgs e)
        {
            await _connectionProvider().PresetControl.StepTargetValueAsync(_deviceAddress, StepDirection.Down, 1);
        }

        /// <summary>
        /// Steps the target up by one; the displayed value waits for the next ApplyUpdate.
        /// </summary>
        private async void btnClimateControlTargetUp_Click(object sender, EventArgs e)
        {
            await _connectionProvider().PresetControl.StepTargetValueAsync(_deviceAddress, StepDirection.Up, 1);
        }

        /// <summary>
        /// Asks the gateway for the Day preset; the button is highlighted only once an update
        /// reports it active.
        /// </summary>
        private async void btnClimateControlDay_Click(object sender, EventArgs e)
        {
            await _connectionProvider().PresetControl.SetPresetModeAsync(_deviceAddress, PresetMode.Day);
        }

        /// <summary>
        /// Asks the gateway for the Night preset; the highlight follows the next update.
        /// </summary>
        private async void btnClimateControlNight_Click(object sender, EventArgs e)
        {
            await _connectionProvider().PresetControl.SetPresetModeAsync(_deviceAddress, PresetMode.Night);
        }

        /// <summary>
        /// Sends power on; the button colours change only when the next update reports the new
        /// state.
        /// </summary>
        private async void btnClimateControlOn_Click_1(object sender, EventArgs e)
        {
            await _connectionProvider().PresetControl.PowerOnAsync(_deviceAddress);
        }

    /// <summary>
    /// Sends power off; as with the other handlers, nothing on screen changes until an update
    /// arrives.
    /// </summary>
    private async void btnClimateControlOff_Click_1(object sender, EventArgs e)
        {
            await _connectionProvider().PresetControl.PowerOffAsync(_deviceAddress);
        }

        #region Events
        /// <summary>
        /// When doing OnPaintOver(PaintEventArgs e) after and OnPaint(PaintEventArgs e), the
        /// errors are removed again, as the images will get paint in the panel
        /// (e is param root type PaintEventArgs)
        /// But onPaintOver(WndHandle has another PaintEventArgs (rootparam)
        ///</summary>

        protected override void OnPaint(PaintEventArgs e)
        {
            // The base painting runs first, so the error text is drawn over the background.
            base.OnPaint(e);

            if (mIsInError)
            {
                e.Graphics.DrawString(mErrorMessage, ERROR_FONT, Brushes.Red, new Point(mErrorMessageLeftMargin, mErrorMessageTopMargin));
            }
        }

        /// <summary>
        /// Draws two diagonals from corner to corner across the full Width and Height, making an X;
        /// it is virtual, so a derived control can replace the overlay.
        /// </summary>
        protected virtual void OnPaintOver(PaintEventArgs e)
        {
            if (mIsInError)
            {
                e.Graphics.DrawLine(ERROR_PEN, new Point(0, 0), new Point(Width, Height));
                e.Graphics.DrawLine(ERROR_PEN, new Point(0, Height), new Point(Width, 0));
            }
        }

        #endregion
    }
}
