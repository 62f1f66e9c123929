/*
 * Keeps an in-memory copy of the heating system types, read once from the repository at
 * construction. Lookups and listings never call the repository again, and a null repository leaves
 * the copy empty.
 */
using System.Collections.Generic;
using System.Linq;
using be.cyladex.nbtfile.doip;
using be.cyladex.nbtfile.interfaces;

namespace be.cyladex.nbtbase
{
    public class HeatingSystemTypeService : IHeatingSystemTypeService
    {
        private readonly IDictionary<int, HeatingSystemType> _heatingTypeRepo;

        public HeatingSystemTypeService(IHeatingSystemTypeRepository heatingSystemRepo)
        {
            if (heatingSystemRepo == null)
            {
                _heatingTypeRepo = new Dictionary<int, HeatingSystemType>();
            }
            else
            {
                // Ids must be unique, because a duplicate makes ToDictionary throw
                // ArgumentException here.
                _heatingTypeRepo =
                    heatingSystemRepo.GetHeatingSystemTypes()
                    .ToDictionary(x => x.Id, x => x);
            }
        }

        public HeatingSystemType GetHeatingSystemType(int heatingSystemTypeId)
        {
            if (!_heatingTypeRepo.ContainsKey(heatingSystemTypeId))
            {
                return null;
            }

            return _heatingTypeRepo[heatingSystemTypeId];
        }

        /// <summary>
        /// Returns a new list on each call, so callers may change the list without touching the
        /// cache.
        /// </summary>
        public List<HeatingSystemType> GetHeatingSystemTypes()
        {
            return _heatingTypeRepo.Values.ToList();
        }
    }
}
