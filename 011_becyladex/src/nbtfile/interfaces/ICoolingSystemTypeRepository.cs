/*
 * Source of the full list of cooling system types.
 */
using System.Collections.Generic;
using be.cyladex.nbtfile.doip;

namespace be.cyladex.nbtfile.interfaces
{
    public interface ICoolingSystemTypeRepository
    {
        List<CoolingSystemType> GetCoolingSystemTypes();
    }
}
