/*
 * Declares a repository that lists drying system types and a service that lists them or returns
 * one by integer id.
 */
using System.Collections.Generic;
using be.cyladex.nbtfile.doip;

namespace be.cyladex.nbtfile.interfaces
{
    public interface IDryingSystemTypeRepository
    {
        List<DryingSystemType> GetDryingSystemTypes();
    }

    public interface IDryingSystemTypeService
    {
        List<DryingSystemType> GetDryingSystemTypes();
        DryingSystemType GetDryingSystemType(int dryingSystemTypeId);
    }
}
