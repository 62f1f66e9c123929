// The unit's interface bus: the modules its installation lists (the INTERFACE elements of the
// diagnostics XML) and its own IR and DALI modules, each with its TDS number, hardware and
// application version and the bus voltage it measures. ProjectInfoService lists them and searches
// the buses asked address by address (the active search), and tells of modules found or lost;
// InterfaceService tells the application the unit carries for each module type and upgrades a
// module to it: queued, erased, downloaded with progress and completed, reported on Listen, or
// cancelled. A module already at that version is refused an upgrade. A raw message to a module is
// traced in the unit's log. The search state (function 53, load 5: searching, upgrading) is a
// state the diagnostics subscribe to.
using be.cyladex.g3.proto.endpoints;
using Google.Protobuf.WellKnownTypes;
using Grpc.Core;
using LogLevel = be.cyladex.g3.proto.endpoints.LogLevel;

namespace CentralUnit;

public class Module
{
    public BusAddress Address;
    public int Tds;
    public InterfaceType Type;
    public int Version = 2;
    public CancellationTokenSource Upgrade;
}

public static class Bus
{
    // The unit's number, as its pong configuration gives it.
    public const int Unit = 1;
    public const int Hardware = 1;
    // The application the unit carries for every module type, and its size.
    public const int Application = 3;
    public const int ApplicationBytes = 4096;

    private static readonly Dictionary<BusAddress, Module> Known = new();
    private static readonly List<System.Threading.Channels.Channel<InterfaceSearchInfo>> FoundOrLost = new();
    private static CancellationTokenSource search = new();
    private static readonly SemaphoreSlim Line = new(1);

    static Bus() => search.Cancel();

    public static List<Module> Modules()
    {
        lock (Known)
        {
            var own = new[] { (new BusAddress { CentralUnitNumber = Unit, BusNumber = 1, AddressNumber = 10 }, 14065, InterfaceType.Ir), (InterfaceEndpoint.DaliModule, 13621, InterfaceType.Dali) };
            var listed = Installation.Interfaces().Where(x => x.Address.AddressNumber <= 199).Select(x => (x.Address, x.Tds, x.Address.AddressNumber < 100 ? InterfaceType.Input : InterfaceType.Output));
            // A listed module stands at its address; listed with the TDS of the unit's own module there, it is that module (IR, DALI).
            return listed.Concat(own).GroupBy(x => x.Item1).Select(x => x.Last(y => y.Item2 == x.First().Item2))
                .Select(x => Known.TryGetValue(x.Item1, out var known) && known.Tds == x.Item2 ? known : Known[x.Item1] = new Module { Address = x.Item1, Tds = x.Item2, Type = x.Item3 }).ToList();
        }
    }

    public static Module Find(BusAddress address) => Modules().FirstOrDefault(x => x.Address.Equals(address));

    // Input modules answer below address 100, output modules from 100 up.
    public static bool OfType(int address, InterfaceType type) =>
        type is not (InterfaceType.Input or InterfaceType.Output) || (type == InterfaceType.Input) == (address < 100);

    public static bool OfType(Module module, InterfaceType type) =>
        type is InterfaceType.Ir or InterfaceType.Dali ? module.Type == type : OfType(module.Address.AddressNumber, type);

    public static InterfaceSearchInfo Info(Module module) => new()
    {
        BusAddress = module.Address, IsValid = true, Error = Error.NoError, TdsNumber = module.Tds, SoftwareVersions = { module.Version },
        InterfacePart = 0, HardwareVersionValue = Hardware, VoltageValue = 24f - module.Address.AddressNumber % 10 / 10f,
    };

    public static GetApplicationInfoResponse Applications() => new()
    {
        HardwareVersionInfoMap =
        {
            [Hardware] = new ApplicationInfo
            {
                AutobusInfo = new AutobusInterfaceApplicationInfo
                {
                    HardwareVersion = Hardware, SoftwareVersion = 1,
                    ApplicationPartVersionMapping = { [0] = new PartInfo { Version = Application, TotalBytes = ApplicationBytes } },
                },
            },
        },
    };

    // The search state: searching or not, and whether a module is being upgraded.
    public static void Report()
    {
        var searching = !search.IsCancellationRequested;
        States.Set(new InterfaceSearchResponse
        {
            Address = new DeviceAddress { CentralUnitNumber = Unit, ComponentType = 53, Load = 5 }, State = searching ? State.On : State.Off,
            Mode = searching ? InterfaceSearchResponse.Types.Mode.Active : InterfaceSearchResponse.Types.Mode.None,
            IsInterfaceUpgrading = Modules().Any(x => x.Upgrade != null),
        });
    }

    public static CancellationToken StartSearch()
    {
        search.Cancel();
        search = new CancellationTokenSource();
        Report();
        return search.Token;
    }

    // Stops the search, or only the one given.
    public static void StopSearch(CancellationToken? of = null)
    {
        if (of == null || of == search.Token) search.Cancel();
        Report();
    }

    public static void Tell(InterfaceSearchInfo info)
    {
        lock (FoundOrLost) foreach (var listener in FoundOrLost) listener.Writer.TryWrite(info);
    }

    public static async Task Listen(Func<InterfaceSearchInfo, Task> write, CancellationToken cancel)
    {
        var listener = System.Threading.Channels.Channel.CreateUnbounded<InterfaceSearchInfo>();
        lock (FoundOrLost) FoundOrLost.Add(listener);
        try
        {
            await foreach (var info in listener.Reader.ReadAllAsync(cancel)) await write(info);
        }
        catch (OperationCanceledException) { }
        finally { lock (FoundOrLost) FoundOrLost.Remove(listener); }
    }

    // An upgrade waits in the queue while the unit readies the application (and while another
    // module is upgraded), then erases the module's memory, downloads the application in blocks
    // and completes; the module restarts (lost and found again) with the new version.
    public static async Task Upgrade(Module module)
    {
        var cancel = module.Upgrade.Token;
        void Send(UpgradeReport report)
        {
            report.Address = module.Address;
            InterfaceEndpoint.Publish(report);
        }
        Report();
        Send(new UpgradeReport { QueueInfo = new QueueInfo { Reason = QueueInfo.Types.Reason.PositionUpdate, Position = Line.CurrentCount == 0 ? 1 : 0 } });
        LoggingEndpoint.Log(LogLevel.Info, "Upgrade", $"Interface {module.Address.BusNumber}/{module.Address.AddressNumber} queued for application {Application}");
        var started = false;
        try
        {
            await Task.Delay(2000, cancel);
            await Line.WaitAsync(cancel);
            started = true;
            Send(new UpgradeReport { QueueInfo = new QueueInfo { Reason = QueueInfo.Types.Reason.StartUpgrading, Position = -1 } });
            for (int sector = 0; sector < 4; sector++)
            {
                Send(new UpgradeReport { EraseInfo = new EraseInfo { FilePart = 0, Sector = sector } });
                await Task.Delay(100, cancel);
            }
            for (int bytes = 0; bytes <= ApplicationBytes; bytes += 512)
            {
                Send(new UpgradeReport { ProgressInfo = new ProgressInfo { FilePart = 0, BytesReceived = bytes, TotalBytesToReceive = ApplicationBytes } });
                await Task.Delay(150, cancel);
            }
            module.Version = Application;
            Send(new UpgradeReport { CompleteInfo = new CompletedInfo { FilePart = 0, UpgradeResult = CompletedInfo.Types.UpgradeResultType.Ok } });
            LoggingEndpoint.Log(LogLevel.Info, "Upgrade", $"Interface {module.Address.BusNumber}/{module.Address.AddressNumber} upgraded to application {Application}");
            Tell(new InterfaceSearchInfo { BusAddress = module.Address, IsValid = false, Error = Error.InterfaceNotFound });
            Tell(Info(module));
        }
        catch (OperationCanceledException)
        {
            Send(new UpgradeReport { QueueInfo = new QueueInfo { Reason = QueueInfo.Types.Reason.Cancel, Position = -1 } });
            Send(new UpgradeReport { CompleteInfo = new CompletedInfo { FilePart = 0, UpgradeResult = CompletedInfo.Types.UpgradeResultType.Cancelled } });
            LoggingEndpoint.Log(LogLevel.Info, "Upgrade", $"Upgrade of interface {module.Address.BusNumber}/{module.Address.AddressNumber} cancelled");
        }
        finally
        {
            if (started) Line.Release();
            module.Upgrade = null;
            Report();
        }
    }
}

public partial class ProjectInfoEndpoint : ProjectInfoService.ProjectInfoServiceBase
{
    public override Task<GetProjectInterfaceInfosResponse> GetProjectInterfaceInfos(GetProjectInterfaceInfosRequest request, ServerCallContext context)
    {
        ConnectionEndpoint.Authorize(context);
        var response = new GetProjectInterfaceInfosResponse();
        response.InterfaceInfoList.Add(Bus.Modules().Where(x => Bus.OfType(x, request.InterfaceType)
            && (request.Busses == null || request.Busses.BusId.Contains(x.Address.BusNumber))
            && (request.CentralUnitCase == GetProjectInterfaceInfosRequest.CentralUnitOneofCase.None || request.CentralUnitNumber == x.Address.CentralUnitNumber)).Select(Bus.Info));
        return Task.FromResult(response);
    }

    // Each bus asked in turn, every address (to 199, on bus 5 to 99): the module found there, or none.
    public override async Task StartActiveInterfaceSearch(InterfaceSearchRequest request, IServerStreamWriter<InterfaceSearchInfo> responseStream, ServerCallContext context)
    {
        ConnectionEndpoint.Authorize(context);
        var searching = Bus.StartSearch();
        using var cancel = CancellationTokenSource.CreateLinkedTokenSource(searching, context.CancellationToken);
        LoggingEndpoint.Log(LogLevel.Info, "InterfaceSearch", $"Active search on bus {string.Join(", ", request.BusId)}");
        try
        {
            foreach (var bus in request.BusId.OrderBy(x => x))
                for (int address = 0; address <= (bus == 5 ? 99 : 199); address++)
                {
                    if (!Bus.OfType(address, request.InterfaceType)) continue;
                    var module = Bus.Modules().FirstOrDefault(x => x.Address.BusNumber == bus && x.Address.AddressNumber == address);
                    await responseStream.WriteAsync(module != null ? Bus.Info(module) : new InterfaceSearchInfo
                    {
                        BusAddress = new BusAddress { CentralUnitNumber = Bus.Unit, BusNumber = bus, AddressNumber = address }, IsValid = false, Error = Error.InterfaceNotFound,
                    });
                    await Task.Delay(10, cancel.Token);
                }
        }
        catch (OperationCanceledException) { }
        Bus.StopSearch(searching);
    }

    public override Task<Empty> StopActiveInterfaceSearch(Empty request, ServerCallContext context)
    {
        ConnectionEndpoint.Authorize(context);
        Bus.StopSearch();
        return Task.FromResult(new Empty());
    }

    public override Task GetInterfaceInfoOfFoundOrLost(Empty request, IServerStreamWriter<InterfaceSearchInfo> responseStream, ServerCallContext context)
    {
        ConnectionEndpoint.Authorize(context);
        return Bus.Listen(responseStream.WriteAsync, context.CancellationToken);
    }
}

public partial class InterfaceEndpoint
{
    public override Task<GetApplicationInfosResponse> GetApplicationsVersionInfo(Empty request, ServerCallContext context)
    {
        ConnectionEndpoint.Authorize(context);
        var response = new GetApplicationInfosResponse();
        foreach (var tds in Bus.Modules().Select(x => x.Tds).Distinct()) response.TdsVersionInfoMap[tds] = Bus.Applications();
        return Task.FromResult(response);
    }

    public override Task<Empty> StartApplicationUpgrade(StartApplicationUpgradeRequest request, ServerCallContext context)
    {
        ConnectionEndpoint.Authorize(context);
        var module = Bus.Find(request.Address) ?? throw new RpcException(new Status(StatusCode.NotFound, $"No interface at {request.Address}"));
        lock (module)
        {
            if (module.Version >= Bus.Application) throw new RpcException(new Status(StatusCode.FailedPrecondition, $"The interface at {request.Address} already runs application {module.Version}"));
            if (module.Upgrade != null) throw new RpcException(new Status(StatusCode.FailedPrecondition, $"The interface at {request.Address} is being upgraded"));
            module.Upgrade = new CancellationTokenSource();
        }
        _ = Task.Run(() => Bus.Upgrade(module));
        return Task.FromResult(new Empty());
    }

    // A raw bus message to a module: the unit traces it in its log (at the error level, which
    // the monitor shows for a request's id) with the id it came with.
    public override Task<Empty> SendInterfaceMessage(SendInterfaceMessageRequest request, ServerCallContext context)
    {
        ConnectionEndpoint.Authorize(context);
        var module = Bus.Find(request.InterfaceAddress) ?? throw new RpcException(new Status(StatusCode.NotFound, $"No interface at {request.InterfaceAddress}"));
        LoggingEndpoint.Log(LogLevel.Error, "Bus", $"Command {request.BusCommand:X2} [{Convert.ToHexString(request.Body.ToByteArray())}] to TDS{module.Tds} at {module.Address.BusNumber}/{module.Address.AddressNumber}",
            request.CorrelationCase == SendInterfaceMessageRequest.CorrelationOneofCase.CorrelationId ? request.CorrelationId : null);
        return Task.FromResult(new Empty());
    }

    public override Task<Empty> CancelApplicationUpgrade(BusAddress request, ServerCallContext context)
    {
        ConnectionEndpoint.Authorize(context);
        var upgrade = Bus.Find(request)?.Upgrade ?? throw new RpcException(new Status(StatusCode.FailedPrecondition, $"No upgrade of the interface at {request}"));
        upgrade.Cancel();
        return Task.FromResult(new Empty());
    }
}
