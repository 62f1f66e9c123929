/*
 * Declares a repository that lists lamp types and a service that lists them or returns one by id.
 */
using System.Collections.Generic;
using be.cyladex.nbtfile.doip;

namespace be.cyladex.nbtfile.interfaces
{
    public interface ILampTypeRepository
    {
        List<LampType> GetLampTypes();
    }

    public interface ILampTypeService
    {
        List<LampType> GetLampTypes();
        LampType GetLampType(int lampTypeId);
    }
}
