// InterfaceService: the unit's way to the interface modules on its buses. What the modules report
// (an IR module's learned code, …) goes out on every open Listen stream, packed in Any.
using System.Threading.Channels;
using be.cyladex.g3.proto.endpoints;
using Google.Protobuf;
using Google.Protobuf.WellKnownTypes;
using Grpc.Core;

namespace CentralUnit;

public partial class InterfaceEndpoint : InterfaceService.InterfaceServiceBase
{
    private static readonly List<Channel<Any>> Listeners = new();

    public static void Publish(IMessage message)
    {
        lock (Listeners)
            foreach (var listener in Listeners) listener.Writer.TryWrite(Any.Pack(message));
    }

    public override async Task Listen(Empty request, IServerStreamWriter<Any> responseStream, ServerCallContext context)
    {
        ConnectionEndpoint.Authorize(context);
        var listener = Channel.CreateUnbounded<Any>();
        lock (Listeners) Listeners.Add(listener);
        try
        {
            await foreach (var message in listener.Reader.ReadAllAsync(context.CancellationToken))
                await responseStream.WriteAsync(message);
        }
        catch (OperationCanceledException) { }
        finally { lock (Listeners) Listeners.Remove(listener); }
    }

    // The module at a bus address of this unit, or NotFound.
    private static void Expect(BusAddress module, BusAddress address)
    {
        if (address == null || address.BusNumber != module.BusNumber || address.AddressNumber != module.AddressNumber)
            throw new RpcException(new Status(StatusCode.NotFound, $"No such interface at {address}"));
    }

    // A line appended to a file under the root.
    private static void Append(string path, string line)
    {
        Directory.CreateDirectory(Path.GetDirectoryName(Program.Local(path)));
        lock (Listeners) File.AppendAllText(Program.Local(path), line + "\n");
    }
}
