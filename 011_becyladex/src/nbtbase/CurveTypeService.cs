/*
 * Caches all curve types by Id at construction and filters them by lamp type on request. A null
 * repository yields an empty cache.
 */
using System.Collections.Generic;
using System.Linq;
using be.cyladex.nbtfile.doip;
using be.cyladex.nbtfile.interfaces;

namespace be.cyladex.nbtbase
{
    public class CurveTypeService : ICurveTypeService
    {
        private IDictionary<int, CurveType> _curveTypeRepo;
        public CurveTypeService(ICurveTypeRepository curveTypeRepository)
        {
            if(curveTypeRepository == null)
            {
                _curveTypeRepo = new Dictionary<int, CurveType>();
            }
            else
            {
            _curveTypeRepo =
                curveTypeRepository.GetCurveTypes()
                .ToDictionary(x => x.Id, x => x);
            }
        }

        /// <summary>
        /// A curve type whose SupportedLampTypes is null counts as valid for every lamp. Otherwise
        /// its list must hold a lamp with the same Id: a list with Ids {2, 5} matches lamp Id 5 but
        /// not 3, and an empty list matches no lamp.
        /// </summary>
        public List<CurveType> GetValidCurveTypes(LampType lampType)
        {
            return
            _curveTypeRepo.Values
            .Where(x=> x.SupportedLampTypes == null || x.SupportedLampTypes.Any(y=>y.Id == lampType.Id))
            .ToList();
        }

        public List<CurveType> GetCurveTypes()
        {
            return _curveTypeRepo.Values.ToList();
        }

        public CurveType GetCurveType(int curveTypeId)
        {
            if (!_curveTypeRepo.ContainsKey(curveTypeId))
            {
                return null;
            }

            return _curveTypeRepo[curveTypeId];
        }
    }
}
