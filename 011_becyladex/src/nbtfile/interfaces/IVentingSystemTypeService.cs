/*
 * Declares a repository that lists venting system types and a service that lists them or returns
 * one by integer id.
 */
using System.Collections.Generic;
using be.cyladex.nbtfile.doip;

namespace be.cyladex.nbtfile.interfaces
{
    public interface IVentingSystemTypeRepository
    {
        List<VentingSystemType> GetVentingSystemTypes();
    }

    public interface IVentingSystemTypeService
    {
        List<VentingSystemType> GetVentingSystemTypes();
        VentingSystemType GetVentingSystemType(int ventingSystemTypeId);
    }
}
