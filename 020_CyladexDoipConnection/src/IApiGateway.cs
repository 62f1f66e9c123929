/*
 * Defines the main connection contract. One gateway object exposes a property per component kind,
 * each an interface for sending commands to that kind. It also exposes observables for status,
 * cloud state, authorization failures and pushed commands such as upgrades, messages to show,
 * display state and camera views. The gateway is disposable and raises property change
 * notifications. Callers log in with login info, start it with a cancellation token, and log out.
 */
using be.cyladex.g3.proto.endpoints;
using System;
using System.ComponentModel;
using System.Threading;
using System.Threading.Tasks;
using Cyladex.Doip.Connection.Core;
using Cyladex.Doip.Connection.Core.Exceptions;
using Cyladex.Doip.Connection.Core.Interfaces;
using Cyladex.Doip.Connection.Core.Logging;
using Cyladex.Doip.Connection.Core.Login;

namespace Cyladex.Doip.Connection
{
  public interface IApiGateway :
    IDisposable,
    INotifyPropertyChanged
  {
    bool IsStarted { get; }
    string ConnectedAddress { get; }
    string CurrentToken { get; }
    string ProjectId { get; }
    IAlarm Alarm { get; }
    IAudio Audio { get; }
    IEmail Email { get; }    
    IClock Clock { get; }
    IConnection Connection { get; }
    IInterface TdsInterface { get; }
    IRelay Relay { get; }
    IConstantLightControl ConstantLightControl { get; }
    IFlag Flag { get; }
    IDimmer Dimmer { get; }
    IDisplay Display { get; }
    IMotor Motor { get; }
    ILocalMood LocalMood { get; }
    ITimedLocalMood TimedLocalMood { get; }
    ITimedFunction TimedFunction { get; }
    IIfThenElse IfThenElse { get; }
    IProcess Process { get; }
    IStep Step { get; }
    IFanExhaust FanExhaust { get; }
    IFanCeiling FanCeiling { get; }
    IClimateControl ClimateControl { get; }
    IChargingPointControl ChargingPointControl { get; }
    IInverter Inverter { get; }
    IRgb Rgb { get; }
    ITunableWhite TunableWhite { get; }
    IGuiMessage Message { get; }
    IConfigurationFile ConfigurationFile { get; }
    IExecutableFile ExecutableFile { get; }
    IState State { get; }
    IProject Project { get; }
    ILogging Logging { get; }
    IPorta Porta { get; }
    IRegime Regime { get; }    
    IRegimeGroup RegimeGroup { get; }
    IGeneralMood GeneralMood { get; }
    IError Erorr { get; }
    IPresetControl PresetControl { get; }
    IUserManagement UserManagement { get; }
    ITunnel Tunnel { get; }
    IVentilation Ventilation { get; }
    IVentilationController VentilationController { get; }
    /// <summary>
    /// Pushes ApiGatewayStatus values, from undefined through stopped, as a stream rather than a
    /// single property.
    /// </summary>
    IObservable<ApiGatewayStatus> Status { get; }  
    IObservable<CloudState> CloudStatus { get; }
    /// <summary>
    /// Reports authorization failures as a stream of exceptions instead of throwing them to the
    /// caller of each command.
    /// </summary>
    IObservable<AuthorizationException> AuthorizationFailureStream { get; }
    IObservable<UpgradeCommand> UpgradeRequestStream { get; }
    IObservable<ShowMessageCommand> MessagesToShowStream { get; }
    IObservable<LicenseReport> LicenseReportStream { get; }
    IObservable<SetDisplayCommand> SetScreenStateStream { get; }
    IObservable<ShowCameraCommand> ShowCameraStream { get; }
    IObservable<ShowCameraAndRecordCommand> ShowCameraAndRecordStream { get; }
    IObservable<ChangedFileInfo> InterfaceConfigurationChangedStream { get; }
    IObservable<InternalLogEntry> LogStream { get; }
    /// <summary>
    /// Exposes the most recent exception as a plain value, next to the streams above.
    /// </summary>
    Exception LastException { get; }
    /// <summary>
    /// Has a setter, unlike every other property on this interface.
    /// </summary>
    RetryPolicy RetryPolicy { get; set; }

    Task Logout();

    /// <summary>
    /// Takes any ILoginInfo; IApiGatewayT adds an overload typed to its own login info.
    /// </summary>
    Task Login(ILoginInfo loginInfo);

    /// <summary>
    /// Start takes a CancellationToken, while Login and Logout take none.
    /// </summary>
    Task Start(CancellationToken token);
    /// <summary>
    /// Is a method, while IsStarted is a property.
    /// </summary>
    bool IsDisposed();
  }
}
