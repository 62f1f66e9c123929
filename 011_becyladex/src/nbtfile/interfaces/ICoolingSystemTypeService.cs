/*
 * Gives cooling system types, either the whole list or a single one by its integer id.
 */
using System.Collections.Generic;
using be.cyladex.nbtfile.doip;

namespace be.cyladex.nbtfile.interfaces
{
    public interface ICoolingSystemTypeService
    {
        List<CoolingSystemType> GetCoolingSystemTypes();
        CoolingSystemType GetCoolingSystemType(int coolingSystemTypeId);
    }
}
