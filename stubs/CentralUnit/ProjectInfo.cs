// ProjectInfoService.GetProjectInterfaceInfos: the interface modules on the unit's buses (the IR
// module and the DALI module), of the type and on the buses asked.
using be.cyladex.g3.proto.endpoints;
using Grpc.Core;

namespace CentralUnit;

public class ProjectInfoEndpoint : ProjectInfoService.ProjectInfoServiceBase
{
    private static readonly (InterfaceType Type, int Tds, BusAddress Address)[] Modules =
    {
        (InterfaceType.Ir, 14065, InterfaceEndpoint.IrModule), (InterfaceType.Dali, 13621, InterfaceEndpoint.DaliModule),
    };

    public override Task<GetProjectInterfaceInfosResponse> GetProjectInterfaceInfos(GetProjectInterfaceInfosRequest request, ServerCallContext context)
    {
        ConnectionEndpoint.Authorize(context);
        var response = new GetProjectInterfaceInfosResponse();
        foreach (var module in Modules)
            if ((request.InterfaceType is not (InterfaceType.Ir or InterfaceType.Dali) || request.InterfaceType == module.Type)
                && (request.Busses == null || request.Busses.BusId.Contains(module.Address.BusNumber))
                && (request.CentralUnitCase == GetProjectInterfaceInfosRequest.CentralUnitOneofCase.None || request.CentralUnitNumber == module.Address.CentralUnitNumber))
                response.InterfaceInfoList.Add(new InterfaceSearchInfo { BusAddress = module.Address, IsValid = true, Error = Error.NoError, TdsNumber = module.Tds });
        return Task.FromResult(response);
    }
}
