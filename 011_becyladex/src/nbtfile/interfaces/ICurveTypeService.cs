/*
 * Gives curve types: all of them, those valid for a lamp type, or one by integer id.
 */
using System.Collections.Generic;
using be.cyladex.nbtfile.doip;

namespace be.cyladex.nbtfile.interfaces
{
    public interface ICurveTypeService
    {
        List<CurveType> GetCurveTypes();
        List<CurveType> GetValidCurveTypes(LampType lampType);
        CurveType GetCurveType(int curveTypeId);
    }
}
