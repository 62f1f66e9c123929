// gRPC (h2c) at port - 1, with part 018's generated services as the schema: every call carries a
// token the OAuth login handed out; ConnectionService.Connection answers with its pong
// configuration at once and a pong each interval after, until the unit goes away.
using be.cyladex.g3.proto.endpoints;
using Google.Protobuf.WellKnownTypes;
using Grpc.Core;

namespace CentralUnit;

public class ConnectionEndpoint : ConnectionService.ConnectionServiceBase
{
    private const int PongInterval = 5;

    public static void Authorize(ServerCallContext context)
    {
        if (DateTime.Now < Program.AwayUntil) throw new RpcException(new Status(StatusCode.Unavailable, "Not connected to main"));
        var token = context.RequestHeaders.GetValue("authorization")?.Replace("Bearer ", "");
        if (token == null || !OAuth.Tokens.Values.Contains(token) && !(OAuth.Replaced.TryGetValue(token, out var until) && DateTime.Now < until)) throw new RpcException(new Status(StatusCode.Unauthenticated, "Invalid jwt token"));
    }

    public override Task<Empty> Configure(ConfigurationRequest request, ServerCallContext context)
    {
        Authorize(context);
        return Task.FromResult(new Empty());
    }

    public override async Task Connection(IAsyncStreamReader<ToDoipCommandRequests> requestStream, IServerStreamWriter<FromDoipCommandRequest> responseStream, ServerCallContext context)
    {
        Authorize(context);
        _ = Task.Run(async () => { while (await requestStream.MoveNext()) { } });
        await responseStream.WriteAsync(new FromDoipCommandRequest
        {
            Pong = new PongResultReport { PongConfigurationInfo = new PongConfigurationInfo { IntervalFrequency = PongInterval, ProjectId = "", CentralUnitNumber = 1 } }
        });
        while (!context.CancellationToken.IsCancellationRequested && DateTime.Now >= Program.AwayUntil)
        {
            await Task.Delay(TimeSpan.FromSeconds(1), context.CancellationToken).ContinueWith(_ => { });
            if (DateTime.Now.Second % PongInterval == 0)
                await responseStream.WriteAsync(new FromDoipCommandRequest { Pong = new PongResultReport { PongResult = new PongResult() } });
        }
    }
}
