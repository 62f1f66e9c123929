/*
 * Declares a repository that lists heating system types and a service that lists them or returns
 * one by integer id.
 */
using System.Collections.Generic;
using be.cyladex.nbtfile.doip;

namespace be.cyladex.nbtfile.interfaces
{
    public interface IHeatingSystemTypeRepository
    {
        List<HeatingSystemType> GetHeatingSystemTypes();
    }

    public interface IHeatingSystemTypeService
    {
        List<HeatingSystemType> GetHeatingSystemTypes();
        HeatingSystemType GetHeatingSystemType(int heatingSystemTypeId);
    }
}
