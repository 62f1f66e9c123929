/*
 * Displays one climate-control zone and sends its commands. Incoming ClimateResponse messages go
 * to ApplyUpdate, which fills in the target and current temperature and highlights the active
 * power state, mode, preset and fan speed. Error messages go to ApplyError, which swaps the
 * current-temperature label for red error text. The two share mIsInError and lastTemp: while an
 * error is shown, updates leave that label alone but keep recording the newest reading, so
 * clearing the error can restore it. Each button handler asks _connectionProvider for a gateway
 * and awaits one ClimateControl call for _deviceAddress; the screen only changes when the next
 * update arrives.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using Google.Protobuf;
using Cyladex.Doip.Connection;
using Cyladex.Doip.Connection.Extensions;
using be.cyladex.g3.proto.endpoints;
using be.cyladex.nbtbase.classes;

namespace be.cyladex.nbtbase.forms.diagnostics.Components
{
  public partial class TTClimateControlDiagDevice : UserControl, IDiagDeviceComponent<ClimateResponse>, IDiagErrorComponent, IDiagDevices {

  /// <summary>
  /// Invoked on every click, so each command uses whichever gateway the provider returns at that
  /// moment rather than one captured at construction.
  /// </summary>
  private Func<IApiGateway> _connectionProvider;
  private bool _allowHeating;
  private bool _allowCooling;
  private bool _allowVenting;
  private bool _allowDrying;
  private bool _allowAuto;

  private string mErrorMessage { get; set; }

  /// <summary>
  /// Set by ApplyError and read by ApplyUpdate; while true, new readings do not overwrite the red
  /// error text.
  /// </summary>
  private bool mIsInError { get; set; }
  protected static readonly Pen ERROR_PEN = new Pen(Brushes.Red, 3);
  protected static readonly Font ERROR_FONT = new Font("Arial", 8.25F, FontStyle.Bold);
  protected int mNameLeftMargin = 32;
  protected int mErrorMessageLeftMargin = 32;
  protected int mErrorMessageTopMargin = 17;
  private bool _hasFan;
  /// <summary>
  /// When true, ApplyUpdate never writes the current temperature and lastTemp stays empty, so
  /// clearing an error blanks that label instead of restoring a value.
  /// </summary>
  private bool _nomeasurement;
  /// <summary>
  /// Address passed to every ClimateControl command sent from this control.
  /// </summary>
  DeviceAddress _deviceAddress;
  /// <summary>
  /// Last formatted reading with its unit, for example "21.5°C", kept so ApplyError can put it back
  /// once an error clears.
  /// </summary>
  String lastTemp;
  private string _name;
  
  /// <summary>
  /// Built from the same central unit, function and load values as _deviceAddress, but with the
  /// function cast to byte, so only its low byte is kept (300 becomes 44).
  /// </summary>
  public TTAdres Address
  {
      get
      {
         return _address;
      }
  }

  private TTAdres _address;

  /// <summary>
  /// Only stores configuration and builds the designer controls; the allow and fan flags take
  /// effect later, in OnLoad.
  /// </summary>
  public TTClimateControlDiagDevice(string name,
                                  byte cen,
                                  int fnc,
                                  short ld, 
                                  Func<IApiGateway> connectionProvider,
                                  bool allowHeating,
                                  bool allowCooling,
                                  bool allowVenting,
                                  bool allowDrying,
                                  bool allowAutoMode,
                                  bool hasFan,
                                  bool nomeasurement
                                  )
  {
    _connectionProvider = connectionProvider;
    _allowHeating = allowHeating;
    _allowCooling = allowCooling;
    _allowVenting = allowVenting;
    _allowDrying = allowDrying;
    _allowAuto = allowAutoMode;
    _hasFan = hasFan;
    _deviceAddress = new DeviceAddress { CentralUnitNumber = cen, ComponentType = fnc, Load = ld };
    _address = new TTAdres(cen, (byte)fnc, ld);
    _name = name;
    _nomeasurement = nomeasurement;

    this.SetStyle(ControlStyles.AllPaintingInWmPaint, true);
    InitializeComponent();
  }

  /// <summary>
  /// Clears both error fields; ApplyError calls it when it receives a message that is not an
  /// ErrorResponse.
  /// </summary>
  private void OnResetErrorResponse()
  {
    mIsInError = false;
    mErrorMessage = string.Empty;
  }

  public void ApplyUpdate(ClimateResponse newModel)
  {

      // The target is refreshed even during an error. The "0.0" format rounds to one decimal
      // (21.46 shows as "21.5") and adds no unit, unlike the current temperature.
      lblClimateControlTarget.Text = newModel.TargetTemperature.ToCelsius().Value.ToString("0.0");

      // Skipping this while in error keeps the error text visible until ApplyError clears it.
      if (mIsInError == false && _nomeasurement == false)
      {
          lblClimateControlTemperature.Text = newModel.CurrentTemperature.ToCelsius().Value.ToString("0.0") + "°C";
          lblClimateControlTemperature.ForeColor = Color.Black;
       }

      // lastTemp is updated whether or not an error is showing, so a later recovery shows the
      // newest reading rather than a stale one.
      if (_nomeasurement)
      {
          lastTemp = "";
      }
      else
      {
          lastTemp = newModel.CurrentTemperature.ToCelsius().Value.ToString("0.0") + "°C";
      }



      // Active selections are drawn yellow when the unit is on and blue otherwise, so they stay
      // visible but look different while it is off.
      Color onColor;

      if (newModel.State == State.On)
      {
          lblUnitValue.Text = "";
          onColor = Color.Yellow;
      }
      else
      {
          // Reuses the Off button's caption, so the large status label reads "OFF" whenever the
          // state is not On.
          lblUnitValue.Text = btnClimateControlOff.Text;
          onColor = Color.Blue;

      }

      SetButtonColor(btnClimateControlHeat, newModel.ActiveMode == ClimateMode.Heat, onColor);
      SetButtonColor(btnClimateControlCool, newModel.ActiveMode == ClimateMode.Cool, onColor);
      SetButtonColor(btnClimateControlVent, newModel.ActiveMode == ClimateMode.Vent, onColor);
      SetButtonColor(btnClimateControlDry, newModel.ActiveMode == ClimateMode.Dry, onColor);


      SetButtonColor(btnClimateControlDay, newModel.ActivePreset == PresetMode.Day, onColor);
      SetButtonColor(btnClimateControlNight, newModel.ActivePreset == PresetMode.Night, onColor);
      SetButtonColor(btnClimateControlEco, newModel.ActivePreset == PresetMode.Eco, onColor);

      SetButtonColor(btnClimateControlSpeed1, newModel.ActiveVentingSpeedControlType == FanSpeed.Low, onColor);
      SetButtonColor(btnClimateControlSpeed2, newModel.ActiveVentingSpeedControlType == FanSpeed.Medium, onColor);
      // There are only three manual speed buttons, so both High and Max light the High button.
      SetButtonColor(btnClimateControlSpeed3, (newModel.ActiveVentingSpeedControlType == FanSpeed.High) || (newModel.ActiveVentingSpeedControlType == FanSpeed.Max), onColor);
      SetButtonColor(btnClimateControlSpeedAuto, newModel.ActiveVentingSpeedControlType == FanSpeed.FanAuto, onColor);

      // A state that is neither On nor Off leaves both power buttons unhighlighted while the other
      // groups are drawn in blue.
      SetButtonColor(btnClimateControlOn, newModel.State == State.On, onColor);
      SetButtonColor(btnClimateControlOff, newModel.State == State.Off, onColor);
  }

  /// <summary>
  /// Three outcomes: active on blue gives white regular text, active on any other color gives bold
  /// black text, and inactive resets to ButtonFace with regular black text. A new Font is built
  /// from the current one on every call.
  /// </summary>
  private void SetButtonColor(Button btn, bool state, Color onOffColor)
  {
      if (state)
      {
          btn.BackColor = onOffColor;

          if (onOffColor ==Color.Blue)
          {
              btn.Font = new Font(btn.Font, FontStyle.Regular);
              btn.ForeColor = Color.White;
          }
          else
          {
              btn.Font = new Font(btn.Font, FontStyle.Bold);
              btn.ForeColor = Color.Black;
          }
       }
      else
      {
          btn.BackColor = SystemColors.ButtonFace;
          btn.Font = new Font(btn.Font, FontStyle.Regular);
          btn.ForeColor = Color.Black;
          
      }   
  }
  
  


  /// <summary>
  /// A MultiErrors response whose entry at index 1 is Error.NoError clears the error and restores the
  /// last reading. Any other ErrorResponse shows the short error text in red. Index 1 is read
  /// directly, so MultiErrors must carry at least two entries.
  /// </summary>
  public void ApplyError(IMessage error)
  {

      // Any message that is not an ErrorResponse is treated as "no error" and takes the restore
      // branch below.
      if (error is ErrorResponse errResponse)
      {
          if (errResponse.ErrorCase == ErrorResponse.ErrorOneofCase.MultiErrors && errResponse.MultiErrors.Errors[1] == Error.NoError)
          {
              lblClimateControlTemperature.Text = lastTemp;
              lblClimateControlTemperature.ForeColor = Color.Black;
              mIsInError = false;
          }
          else 
          {
              lblClimateControlTemperature.ForeColor = Color.Red;
              // For MultiErrors the short text comes from MainError; otherwise it comes from
              // SingleError.
              lblClimateControlTemperature.Text = InterfaceStatus.GetShortErrorString(errResponse.ErrorCase == ErrorResponse.ErrorOneofCase.MultiErrors
                  ? errResponse.MultiErrors.MainError
                  : errResponse.SingleError);

              mIsInError = true;
          }
      }
      else
      {
          // Restores the reading and flag here, and OnResetErrorResponse also empties the stored
          // message.
          lblClimateControlTemperature.Text = lastTemp;
          lblClimateControlTemperature.ForeColor = Color.Black;
          mIsInError = false;
          OnResetErrorResponse();
      }
   }
    
    private async void btnClimateControlOn_Click(object sender, EventArgs e)
    {
        var btnApiGateway = _connectionProvider();
        await btnApiGateway.ClimateControl.PowerOnAsync(_deviceAddress); 

    }
    private async void btnClimateControlOff_Click(object sender, EventArgs e)
    {
        var btnApiGateway = _connectionProvider();
        await btnApiGateway.ClimateControl.PowerOffAsync(_deviceAddress);

    }

    /// <summary>
    /// Visibility and the group title are applied here rather than in the constructor, after
    /// InitializeComponent has created the controls. Hidden mode buttons keep their positions,
    /// leaving gaps in the Mode group.
    /// </summary>
    protected override void OnLoad(EventArgs e)
    {
        base.OnLoad(e);
        grbMain.Text = _name;
        grbMain.BackColor = System.Drawing.SystemColors.Control;
        btnClimateControlHeat.Visible = _allowHeating;
        btnClimateControlCool.Visible = _allowCooling;
        btnClimateControlVent.Visible = _allowVenting;
        btnClimateControlDry.Visible = _allowDrying;
        grbFanSpeed.Visible = _hasFan;
    }
     

    /// <summary>
    /// Steps by one unit in the Down direction; the target label is not changed here and only shows
    /// the new value when the next ApplyUpdate arrives.
    /// </summary>
    private async void btnClimateControlTargetDown_Click(object sender, EventArgs e)
    {
        var btnApiGateway = _connectionProvider();
        await btnApiGateway.ClimateControl.StepTargetTemperatureAsync(_deviceAddress, StepDirection.Down, 1);
    }

    private async void btnClimateControlTargetUp_Click(object sender, EventArgs e)
    {
        var btnApiGateway = _connectionProvider();
         await btnApiGateway.ClimateControl.StepTargetTemperatureAsync(_deviceAddress, StepDirection.Up, 1);
    }

    /// <summary>
    /// Preset handlers send only the preset; which preset button is highlighted is decided by the
    /// next update from the device.
    /// </summary>
    private async void btnClimateControlDay_Click(object sender, EventArgs e)
    {
        var btnApiGateway = _connectionProvider();
        await btnApiGateway.ClimateControl.SetPresetModeAsync(_deviceAddress, PresetMode.Day);
     }

    private async void btnClimateControlNight_Click(object sender, EventArgs e)
    {
        var btnApiGateway = _connectionProvider();
        await btnApiGateway.ClimateControl.SetPresetModeAsync(_deviceAddress, PresetMode.Night);
    }

    private async void btnClimateControlEco_Click(object sender, EventArgs e)
    {
        var btnApiGateway = _connectionProvider();
        await btnApiGateway.ClimateControl.SetPresetModeAsync(_deviceAddress, PresetMode.Eco);
    }

    private async void btnClimateControlHeat_Click(object sender, EventArgs e)
    {
        var btnApiGateway = _connectionProvider();
        await btnApiGateway.ClimateControl.SetClimateModeAsync(_deviceAddress, ClimateMode.Heat);
    }

    /// <summary>
    /// This handler and the Off one below are the ones attached to the power buttons in
    /// InitializeComponent.
    /// </summary>
    private async void btnClimateControlOn_Click_1(object sender, EventArgs e)
    {
        var btnApiGateway = _connectionProvider();
        await btnApiGateway.ClimateControl.PowerOnAsync(_deviceAddress);
    }

    private async void btnClimateControlOff_Click_1(object sender, EventArgs e)
    {
        var btnApiGateway = _connectionProvider();
        await btnApiGateway.ClimateControl.PowerOffAsync(_deviceAddress);
    }

    private async void btnClimateControlCool_Click(object sender, EventArgs e)
    {
        var btnApiGateway = _connectionProvider();
        await btnApiGateway.ClimateControl.SetClimateModeAsync(_deviceAddress, ClimateMode.Cool);
    }

    private async void btnClimateControlSpeed1_Click(object sender, EventArgs e)
    {
        var btnApiGateway = _connectionProvider();
        await btnApiGateway.ClimateControl.SetFanSpeedAsync(_deviceAddress, FanSpeed.Low);
    }

    private async void btnClimateControlSpeed2_Click(object sender, EventArgs e)
    {
        var btnApiGateway = _connectionProvider();
        await btnApiGateway.ClimateControl.SetFanSpeedAsync(_deviceAddress, FanSpeed.Medium);
    }

    /// <summary>
    /// Sends High, although ApplyUpdate also highlights this button when the device reports Max.
    /// </summary>
    private async void btnClimateControlSpeed3_Click(object sender, EventArgs e)
    {
        var btnApiGateway = _connectionProvider();
        await btnApiGateway.ClimateControl.SetFanSpeedAsync(_deviceAddress, FanSpeed.High);
    }

    private async void btnClimateControlSpeedAuto_Click(object sender, EventArgs e)
    {
        var btnApiGateway = _connectionProvider();
        await btnApiGateway.ClimateControl.SetFanSpeedAsync(_deviceAddress, FanSpeed.FanAuto);
    }

    private async void btnClimateControlAuto_Click(object sender, EventArgs e)
    {
        var btnApiGateway = _connectionProvider();
        await btnApiGateway.ClimateControl.SetClimateModeAsync(_deviceAddress, ClimateMode.Auto);
    }

    /// <summary>
    /// Attached to the VENT button and sends ClimateMode.Vent.
    /// </summary>
    private async void btnClimateControlVenting_Click(object sender, EventArgs e)
    {
        var btnApiGateway = _connectionProvider();
        await btnApiGateway.ClimateControl.SetClimateModeAsync(_deviceAddress, ClimateMode.Vent);
    }

    private async void btnClimateControlDry_Click(object sender, EventArgs e)
    {
        var btnApiGateway = _connectionProvider();
        await btnApiGateway.ClimateControl.SetClimateModeAsync(_deviceAddress, ClimateMode.Dry);
    }

    /// <summary>
    /// This returns the zone name passed to the constructor, not the control's Name.
    /// </summary>
    string IDiagDevices.Name => _name;
}
}
