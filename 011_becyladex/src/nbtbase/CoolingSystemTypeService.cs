/*
 * Loads every cooling system type from the repository once, at construction, into a dictionary
 * keyed by Id. Lookups and listings then use only that in-memory copy. A null repository gives an
 * empty service rather than an exception.
 */
using System.Collections.Generic;
using System.Linq;
using be.cyladex.nbtfile.doip;
using be.cyladex.nbtfile.interfaces;

namespace be.cyladex.nbtbase
{
    public class CoolingSystemTypeService : ICoolingSystemTypeService
    {
        private readonly IDictionary<int, CoolingSystemType> _coolingTypeRepo;

        public CoolingSystemTypeService(ICoolingSystemTypeRepository coolingTypeSystemRepo)
        {
            if(coolingTypeSystemRepo == null)
            {
                _coolingTypeRepo = new Dictionary<int, CoolingSystemType>();
            }
            else
            {
                // Ids must be unique, because a duplicate makes ToDictionary throw
                // ArgumentException here.
                _coolingTypeRepo =
                coolingTypeSystemRepo.GetCoolingSystemTypes()
                .ToDictionary(x => x.Id, x => x);
            }
        }

        public CoolingSystemType GetCoolingSystemType(int coolingSystemTypeId)
        {
            // An unknown Id returns null rather than throwing, so callers must check for null.
            if (!_coolingTypeRepo.ContainsKey(coolingSystemTypeId))
            {
                return null;
            }

            return _coolingTypeRepo[coolingSystemTypeId];
        }

        public List<CoolingSystemType> GetCoolingSystemTypes()
        {
            return _coolingTypeRepo.Values.ToList();
        }
    }
}
