// The unit's installation as its diagnostics see it. Transmit puts each interface's configuration
// under /cyladex/ipinterface/config/interface<hash>/ (a metadata file and the file it names);
// ConfigurationFileService lists and serves them, the diagnostics XML of TDS 15011 among them. The
// devices on that XML's pages (HUIS/PAGE/ITEM) have a state here: the output services (Relay,
// Dimmer, Motor, LocalMood, Flag, …) change it, and StateUpdateService.Listen sends each change to
// the streams subscribed to that device. ErrorService keeps its subscriptions (the devices have no
// errors). LoggingService.Listen streams the unit's log lines, which also go to its log store.
using System.Reflection;
using System.Security.Cryptography;
using System.Threading.Channels;
using System.Xml.Linq;
using be.cyladex.g3.proto.endpoints;
using be.cyladex.g3.proto.endpoints.logging;
using Google.Protobuf;
using Google.Protobuf.Reflection;
using Google.Protobuf.WellKnownTypes;
using Grpc.AspNetCore.Server.Model;
using Grpc.Core;
using Requests = be.cyladex.g3.proto.endpoints.services;
using LogLevel = be.cyladex.g3.proto.endpoints.LogLevel;
using Type = System.Type;

namespace CentralUnit;

public static class Diagnostics
{
    public static void Map(WebApplication app)
    {
        app.MapGrpcService<ConfigurationFileEndpoint>();
        app.MapGrpcService<StateEndpoint>();
        app.MapGrpcService<ErrorEndpoint>();
        app.MapGrpcService<Outputs>();
        app.MapGrpcService<LoggingEndpoint>();
    }
}

public static class Installation
{
    // The configurations Transmit put on the unit, each with the file it names.
    public static IEnumerable<(ConfigurationInfo Info, string File)> Configurations()
    {
        var folder = Program.Local("/cyladex/ipinterface/config");
        if (!Directory.Exists(folder)) yield break;
        foreach (var metadata in Directory.GetFiles(folder, "metadata.json", SearchOption.AllDirectories))
        {
            var fields = File.ReadAllLines(metadata).Select(x => x.Split(':', 2)).Where(x => x.Length == 2).ToDictionary(x => x[0].Trim(), x => x[1].Trim());
            // The folder is named by the hash of the interface's bus address (unit, bus and address),
            // or of a GUI panel's component address (unit, function and number).
            var bus = fields.TryGetValue("busAddress", out var key);
            var hash = int.Parse(bus ? key : fields["componentAddress"]);
            yield return (new ConfigurationInfo
            {
                Address = bus ? new Address { BusAddress = new BusAddress { CentralUnitNumber = hash >> 12, BusNumber = (hash >> 8) & 0xF, AddressNumber = hash & 0xFF } }
                    : new Address { DeviceAddress = new DeviceAddress { CentralUnitNumber = (hash >> 24) & 0xFF, ComponentType = (hash >> 16) & 0xFF, Load = (short)hash } },
                Tds = fields["tds"], Name = fields["name"], CentralUnitNumber = Bus.Unit,
                LastEditedSinceEpochInMs = ulong.Parse(fields.GetValueOrDefault("lastEditedSinceEpochInMilliseconds", "0")),
            }, Path.Combine(Path.GetDirectoryName(metadata), fields["configFileName"]));
        }
    }

    // The project the installation comes from; empty before a Transmit.
    public static string ProjectId()
    {
        var file = Program.Local("/cyladex/doip/project.inf");
        return File.Exists(file) ? File.ReadAllLines(file).Where(x => x.StartsWith("project_identifier=")).Select(x => x.Split('=', 2)[1]).FirstOrDefault() ?? "" : "";
    }

    // The diagnostics XML of the installation; empty before a Transmit.
    public static XDocument Diagnostics()
    {
        var file = Configurations().Where(x => x.Info.Tds == "15011").Select(x => x.File).FirstOrDefault(File.Exists);
        return file == null ? new XDocument() : XDocument.Load(file);
    }

    // The devices on its pages, with the page each stands on.
    public static IEnumerable<(DeviceAddress Address, string Page)> Devices() =>
        Diagnostics().Descendants("ITEM").Where(x => x.Attribute("cen") != null && x.Attribute("fnc") != null && x.Attribute("ld") != null)
            .Select(x => (new DeviceAddress { CentralUnitNumber = (int)x.Attribute("cen"), ComponentType = (int)x.Attribute("fnc"), Load = (int)x.Attribute("ld") },
                (string)x.Ancestors("PAGE").First().Attribute("naam")));

    // The interface modules it lists, on the unit's buses.
    public static IEnumerable<(BusAddress Address, int Tds)> Interfaces() =>
        Diagnostics().Descendants("INTERFACE").Select(x => (new BusAddress { CentralUnitNumber = (int)x.Attribute("centrale"), BusNumber = (int)x.Attribute("bus"), AddressNumber = (int)x.Attribute("adres") }, (int)x.Attribute("tds")));
}

public class ConfigurationFileEndpoint : ConfigurationFileService.ConfigurationFileServiceBase
{
    public override Task<Requests.GetConfigurationsInfoResponse> GetConfigurationsInfo(Requests.GetConfigurationsInfoRequest request, ServerCallContext context)
    {
        ConnectionEndpoint.Authorize(context);
        var response = new Requests.GetConfigurationsInfoResponse();
        response.ConfigurationInfo.Add(Installation.Configurations().Where(x => request.Tds == "" || x.Info.Tds == request.Tds).Select(x => x.Info));
        return Task.FromResult(response);
    }

    // Its metadata (name, MD5), then the content in chunks: the first BEGIN, the others ONGOING, and an empty END.
    public override async Task GetConfigurationFile(Address request, IServerStreamWriter<Requests.GetConfigurationFileResponse> responseStream, ServerCallContext context)
    {
        ConnectionEndpoint.Authorize(context);
        var (info, file) = Installation.Configurations().FirstOrDefault(x => x.Info.Address.Equals(request));
        if (file == null || !File.Exists(file)) throw new RpcException(new Status(StatusCode.NotFound, $"No configuration file at {request}"));
        var content = File.ReadAllBytes(file);
        await responseStream.WriteAsync(new Requests.GetConfigurationFileResponse { MetaData = new ConfigurationFileMetaData { FileName = Path.GetFileName(file), Md5Checksum = Convert.ToHexString(MD5.HashData(content)).ToLower(), ConfigurationInfo = info } });
        for (int i = 0; i < content.Length; i += 16384)
            await responseStream.WriteAsync(new Requests.GetConfigurationFileResponse { FileChunk = new FileChunk { SequenceId = i / 16384, PacketType = i == 0 ? FileChunk.Types.PacketType.Begin : FileChunk.Types.PacketType.Ongoing, FileChunk_ = ByteString.CopyFrom(content, i, Math.Min(16384, content.Length - i)) } });
        await responseStream.WriteAsync(new Requests.GetConfigurationFileResponse { FileChunk = new FileChunk { PacketType = FileChunk.Types.PacketType.End } });
        LoggingEndpoint.Log(LogLevel.Info, "ConfigurationFile", $"Sent {Path.GetFileName(file)} ({content.Length} bytes)");
    }
}

public static class States
{
    // The state message of a device by its component type (function code), as the diagnostics
    // subscribe them; preset controls share 17 with climate controls and are told by their page.
    private static readonly Dictionary<int, MessageDescriptor> Kinds = new()
    {
        [1] = RelayResponse.Descriptor, [2] = DimmerIdleResponse.Descriptor, [13] = DimmerIdleResponse.Descriptor,
        [3] = ProcessResponse.Descriptor, [4] = IfThenElseResponse.Descriptor, [5] = TimedFunctionResponse.Descriptor,
        [6] = MotorIdleResponse.Descriptor, [40] = MotorIdleResponse.Descriptor, [7] = FanExhaustResponse.Descriptor,
        [8] = LocalMoodResponse.Descriptor, [9] = TimedLocalMoodResponse.Descriptor, [10] = GeneralMoodResponse.Descriptor,
        [14] = RegimeResponse.Descriptor, [15] = FlagResponse.Descriptor, [17] = ClimateResponse.Descriptor,
        [19] = FanCeilingResponse.Descriptor, [25] = ConstantLightControlResponse.Descriptor, [28] = DigitalInputResponse.Descriptor,
        [31] = AudioZoneResponse.Descriptor, [33] = VentilationResponse.Descriptor, [54] = MessageResponse.Descriptor,
        [59] = AlarmResponse.Descriptor, [62] = EmailResponse.Descriptor, [75] = ClockTableResponse.Descriptor,
        [41] = RgbIdleResponse.Descriptor, [217] = RgbIdleResponse.Descriptor, [42] = TunableWhiteIdleResponse.Descriptor,
        [220] = TunableWhiteIdleResponse.Descriptor, [118] = StepResponse.Descriptor,
    };

    private static readonly Dictionary<DeviceAddress, IMessage> Current = new();
    private static readonly List<DeviceAddress> Subscribed = new();
    private static readonly List<Channel<Any>> Listeners = new();

    // A device's state as last set, else the idle state of its kind; null for a device the installation has not.
    public static IMessage Of(DeviceAddress address)
    {
        lock (Current)
        {
            if (Current.TryGetValue(address, out var state)) return state;
            var page = Installation.Devices().Where(x => x.Address.Equals(address)).Select(x => x.Page).FirstOrDefault();
            if (page == null || !Kinds.TryGetValue(address.ComponentType, out var kind)) return null;
            state = (page == "presetcontrol" ? PresetControlResponse.Descriptor : kind).Parser.ParseFrom(ByteString.Empty);
            state.Descriptor.FindFieldByName("address").Accessor.SetValue(state, address.Clone());
            return Current[address] = state;
        }
    }

    private static DeviceAddress AddressOf(IMessage state) => (DeviceAddress)state.Descriptor.FindFieldByName("address").Accessor.GetValue(state);

    // A subscription to unit 127 takes every unit, to load 0 every load of the type.
    private static bool Matches(DeviceAddress subscription, DeviceAddress address) =>
        subscription.ComponentType == address.ComponentType && (subscription.CentralUnitNumber == 127 || subscription.CentralUnitNumber == address.CentralUnitNumber) && (subscription.Load == 0 || subscription.Load == address.Load);

    private static void Send(IMessage update)
    {
        lock (Listeners) foreach (var listener in Listeners) listener.Writer.TryWrite(Any.Pack(update));
    }

    // A new state: kept, and sent to the listeners when they are subscribed to the device.
    public static void Set(IMessage state)
    {
        lock (Current)
        {
            Current[AddressOf(state)] = state;
            if (Subscribed.Any(x => Matches(x, AddressOf(state)))) Send(new StateUpdateList { StateUpdates = { Any.Pack(state) } });
        }
    }

    // Subscriptions added: the current states of their devices go out at once.
    public static DeviceAddress[] Subscribe(IEnumerable<DeviceAddress> addresses, bool replace = false)
    {
        lock (Current)
        {
            if (replace) Subscribed.Clear();
            var added = addresses.Where(x => !Subscribed.Contains(x)).ToList();
            Subscribed.AddRange(added);
            var states = Installation.Devices().Select(x => Of(x.Address)).Concat(Current.Values).Where(x => x != null).Distinct()
                .Where(x => added.Any(y => Matches(y, AddressOf(x)))).Select(Any.Pack).ToList();
            if (states.Count > 0) Send(new InitialStateUpdateList { StateUpdates = { states } });
            return Subscribed.ToArray();
        }
    }

    public static async Task Listen(Channel<Any> listener, Func<Any, Task> write, CancellationToken cancel)
    {
        lock (Listeners) Listeners.Add(listener);
        try
        {
            await foreach (var message in listener.Reader.ReadAllAsync(cancel)) await write(message);
        }
        catch (OperationCanceledException) { }
        finally { lock (Listeners) Listeners.Remove(listener); }
    }

    // A command of an output service to a device: switching on, off or over sets the device's
    // state, output state, level or position; other commands set the state fields their request
    // names (a level, position, colour, mode, temperature, volume, …).
    public static void Command(string name, IMessage request)
    {
        var address = request as DeviceAddress ?? (DeviceAddress)request.Descriptor.Fields.InFieldNumberOrder()
            .First(x => x.FieldType == FieldType.Message && x.MessageType == DeviceAddress.Descriptor).Accessor.GetValue(request);
        lock (Current)
        {
            var current = Of(address) ?? throw new RpcException(new Status(StatusCode.NotFound, $"No device {address} in the installation"));
            var state = current.Descriptor.Parser.ParseFrom(current.ToByteString());
            var switched = state.Descriptor.Fields.InFieldNumberOrder().Where(x => x.Name is "state" or "output_state" or "level" or "position").ToList();
            var on = switched.Any(x => Convert.ToInt32(x.Accessor.GetValue(state)) != 0);
            switch (name)
            {
                case "SetOn" or "Activate" or "SetPowerOn" or "Trigger" or "Next" or "Play" or "Resume": Switch(true); break;
                case "SetOff" or "Deactivate" or "SetPowerOff" or "PowerOff" or "Pause": Switch(false); break;
                case "Toggle" or "TogglePower": Switch(!on); break;
                // A motor sent open or closed goes to position 0 or 100.
                case "GoTo" when request is GoToRequest { TargetCase: GoToRequest.TargetOneofCase.Direction } goTo: Switch(goTo.Direction == MotorDirection.Closed); break;
                case "VolumeUp" or "VolumeDown": Put(state.Descriptor.FindFieldByName("volume_level"), Math.Clamp(((AudioZoneResponse)state).VolumeLevel + (name == "VolumeUp" ? 5 : -5), 0, 100)); break;
                case "MuteVolume" or "UnMuteVolume": Put(state.Descriptor.FindFieldByName("volume_state"), name == "MuteVolume" ? 1 : 0); break;
                default:
                    foreach (var field in request.Descriptor.Fields.InFieldNumberOrder().Where(x => x.FieldType != FieldType.Message || x.MessageType != DeviceAddress.Descriptor))
                    {
                        var target = state.Descriptor.FindFieldByName(Aliases.GetValueOrDefault(field.Name, field.Name));
                        if (target != null && target.FieldType == field.FieldType && !target.IsRepeated && !field.IsRepeated) Put(target, field.Accessor.GetValue(request));
                    }
                    break;
            }
            Set(state);

            void Switch(bool value)
            {
                foreach (var field in switched) Put(field, field.FieldType == FieldType.Enum ? (value ? 1 : 0) : (value ? 100 : 0));
            }

            void Put(FieldDescriptor field, object value) =>
                field?.Accessor.SetValue(state, field.FieldType == FieldType.Enum ? System.Enum.ToObject(field.EnumType.ClrType, Convert.ToInt32(value)) : value);

            LoggingEndpoint.Log(LogLevel.Info, "Outputs", $"{name} {address.CentralUnitNumber}/{address.ComponentType}/{address.Load}: {state}");
        }
    }

    // Request fields named otherwise in the state.
    private static readonly Dictionary<string, string> Aliases = new()
    {
        ["climate_mode"] = "active_mode", ["preset_mode"] = "active_preset", ["speed"] = "active_venting_speed",
        ["temperature"] = "target_temperature", ["volume"] = "volume_level",
    };
}

public class StateEndpoint : StateUpdateService.StateUpdateServiceBase
{
    private static CurrentDeviceAddressesStateUpdateResponse Reply(DeviceAddress[] addresses) => new() { Addresses = { addresses } };

    public override Task<Empty> ClearSubscriptions(Empty request, ServerCallContext context)
    {
        ConnectionEndpoint.Authorize(context);
        States.Subscribe(Array.Empty<DeviceAddress>(), true);
        return Task.FromResult(new Empty());
    }

    public override Task<CurrentDeviceAddressesStateUpdateResponse> SetSubscriptions(Subscriptions request, ServerCallContext context)
    {
        ConnectionEndpoint.Authorize(context);
        return Task.FromResult(Reply(States.Subscribe(request.List?.Addresses ?? new(), true)));
    }

    // The addresses a Listen names are subscribed too (a client listening again after the unit restarted names its set).
    public override Task Listen(Subscriptions request, IServerStreamWriter<Any> responseStream, ServerCallContext context)
    {
        ConnectionEndpoint.Authorize(context);
        var listener = Channel.CreateUnbounded<Any>();
        var listening = States.Listen(listener, responseStream.WriteAsync, context.CancellationToken);
        States.Subscribe(request.List?.Addresses ?? new());
        return listening;
    }
}

public class ErrorEndpoint : ErrorService.ErrorServiceBase
{
    private static readonly List<DeviceAddress> Subscribed = new();

    private static CurrentDeviceAddressesErrorServiceResponse Subscribe(IEnumerable<DeviceAddress> addresses, bool replace)
    {
        lock (Subscribed)
        {
            if (replace) Subscribed.Clear();
            Subscribed.AddRange(addresses.Where(x => !Subscribed.Contains(x)).ToList());
            return new CurrentDeviceAddressesErrorServiceResponse { Addresses = { Subscribed } };
        }
    }

    public override Task<CurrentDeviceAddressesErrorServiceResponse> SetSubscriptions(ErrorSubscriptions request, ServerCallContext context)
    {
        ConnectionEndpoint.Authorize(context);
        return Task.FromResult(Subscribe(request.Addresses?.DeviceAddresses ?? new(), true));
    }

    // No device of the stand-in reports an error, so the stream stays open without messages.
    public override async Task Listen(ErrorSubscriptions request, IServerStreamWriter<Any> responseStream, ServerCallContext context)
    {
        ConnectionEndpoint.Authorize(context);
        Subscribe(request.Addresses?.DeviceAddresses ?? new(), false);
        await Task.Delay(Timeout.Infinite, context.CancellationToken).ContinueWith(_ => { });
    }
}

// The output services the diagnostics call. Part 018 holds a client for each, and some have no
// server base, so all are bound here from their generated method descriptors to one handler.
public class Outputs : IServiceMethodProvider<Outputs>
{
    private static readonly Type[] Services =
    {
        typeof(RelayService), typeof(DimmerService), typeof(MotorService), typeof(LocalMoodService), typeof(FlagService),
        typeof(TimedFunctionService), typeof(TimedLocalMoodService), typeof(RgbService), typeof(TunableWhiteService),
        typeof(ClimateControlService), typeof(AudioService), typeof(ConstantLightControlService), typeof(AlarmService),
        typeof(ProcessService), typeof(IfThenElseService), typeof(RegimeService), typeof(GeneralMoodService),
        typeof(FanExhaustService), typeof(FanCeilingService), typeof(StepService), typeof(PresetControlService),
        typeof(VentilationService), typeof(EmailService), typeof(MessageService),
    };

    public void OnServiceMethodDiscovery(ServiceMethodProviderContext<Outputs> context)
    {
        foreach (var field in Services.SelectMany(x => x.GetFields(BindingFlags.NonPublic | BindingFlags.Static)).Where(x => x.Name.StartsWith("__Method_")))
            typeof(Outputs).GetMethod(nameof(Bind), BindingFlags.NonPublic | BindingFlags.Static).MakeGenericMethod(field.FieldType.GetGenericArguments())
                .Invoke(null, new[] { context, field.GetValue(null) });
    }

    private static void Bind<TRequest, TResponse>(ServiceMethodProviderContext<Outputs> context, Method<TRequest, TResponse> method)
        where TRequest : class, IMessage where TResponse : class, IMessage, new() =>
        context.AddUnaryMethod(method, new List<object>(), (service, request, call) =>
        {
            ConnectionEndpoint.Authorize(call);
            States.Command(method.Name, request);
            return Task.FromResult(new TResponse());
        });
}

public class LoggingEndpoint : LoggingService.LoggingServiceBase
{
    private static readonly List<(Channel<Any> Channel, LogLevel Level)> Listeners = new();

    // A line of the unit's log ("key:value" fields separated by tabs, with the installation's
    // project and the id of the request it answers, if any): appended to its log store and sent
    // to the Listen streams of its level or below.
    public static void Log(LogLevel level, string component, string message, string correlationId = null)
    {
        var now = DateTime.Now;
        var line = $"timestamp:{now:yyyy-MM-ddTHH:mm:ss.fff}\tlevel:{level.ToString().ToUpper()}\tcategory:TdsLog\tmessage:{message}\tproject:{Installation.ProjectId()}\tcomponent:{component}\toriginal.message:{message}"
            + (correlationId == null ? "" : "\tcorrelationId:" + correlationId);
        lock (Listeners)
        {
            File.AppendAllText(Path.Combine(Program.Local(Shell.Environment()["LOG_STORE"]), $"main.{now:yyyy-MM-dd}.log"), line + "\n");
            foreach (var listener in Listeners.Where(x => level >= x.Level)) listener.Channel.Writer.TryWrite(Any.Pack(new LogLine { LogLine_ = line }));
        }
    }

    public override async Task Listen(LogLevelRequest request, IServerStreamWriter<Any> responseStream, ServerCallContext context)
    {
        ConnectionEndpoint.Authorize(context);
        var listener = (Channel.CreateUnbounded<Any>(), request.LogLevel);
        lock (Listeners) Listeners.Add(listener);
        try
        {
            await foreach (var line in listener.Item1.Reader.ReadAllAsync(context.CancellationToken)) await responseStream.WriteAsync(line);
        }
        catch (OperationCanceledException) { }
        finally { lock (Listeners) Listeners.Remove(listener); }
    }
}
