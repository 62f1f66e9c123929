/*
 * Declares a repository that lists TDS interface definitions and a service that lists them or
 * returns one, looked up by integer id or by number string.
 */
using System.Collections.Generic;
using be.cyladex.nbtfile.doip.Definitions;

namespace be.cyladex.nbtfile.interfaces
{
    public interface ITdsInterfaceRepository
    {
        List<TdsInterfaceDefinition> GetTdsInterfaceDefinitions();
    }

    public interface ITdsInterfaceService
    {
        List<TdsInterfaceDefinition> GetTdsInterfaceDefinitions();
        TdsInterfaceDefinition GetTdsInterfaceDefinition(int tdsInterfaceId);
        TdsInterfaceDefinition GetTdsInterfaceDefinition(string tdsNumber);
    }
}
