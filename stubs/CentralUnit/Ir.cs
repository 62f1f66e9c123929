// The IR interface module (TDS14065, IR learner and sender) on the unit's bus. RecordeCode makes
// it learn a code: it reports ready, then the code it "received" (a carrier byte, a zero byte and
// the edge time differences in 1/100 ms, two bytes each: the leader and 32 random bits of a remote
// control frame), each learned code also written as a hex line to /cyladex/ir/learned. TestIrCode
// sends a code: the module records it as a hex line in /cyladex/ir/sent.
using be.cyladex.g3.proto.endpoints;
using Google.Protobuf;
using Google.Protobuf.WellKnownTypes;
using Grpc.Core;

namespace CentralUnit;

public partial class InterfaceEndpoint
{
    public static readonly BusAddress IrModule = new() { CentralUnitNumber = 1, BusNumber = 1, AddressNumber = 10 };

    public override Task<Empty> RecordeCode(BusAddress request, ServerCallContext context)
    {
        ConnectionEndpoint.Authorize(context);
        Expect(IrModule, request);
        _ = Task.Run(async () =>
        {
            Publish(new IrResponse { InterfaceAddress = request, Recorded = new IrCodeRecorded { Result = IrCodeStatus.Ready } });
            await Task.Delay(300);
            var edges = new List<int> { 900, 450 };
            var bits = Random.Shared.Next();
            for (int i = 0; i < 32; i++) edges.AddRange(new[] { 56, (bits >> i & 1) == 1 ? 169 : 56 });
            edges.Add(56);
            var code = new[] { (byte)38, (byte)0 }.Concat(edges.SelectMany(x => new[] { (byte)(x >> 8), (byte)x })).ToArray();
            Publish(new IrResponse { InterfaceAddress = request, Progress = new IrProgress { Count = 1, Total = 1 } });
            Append("/cyladex/ir/learned", Convert.ToHexString(code));
            Publish(new IrResponse { InterfaceAddress = request, Recorded = new IrCodeRecorded { Code = ByteString.CopyFrom(code) } });
        });
        return Task.FromResult(new Empty());
    }

    public override Task<Empty> TestIrCode(TestCodeRequest request, ServerCallContext context)
    {
        ConnectionEndpoint.Authorize(context);
        Expect(IrModule, request.InterfaceAddress);
        Append("/cyladex/ir/sent", Convert.ToHexString(request.Code.ToByteArray()));
        return Task.FromResult(new Empty());
    }
}
