/*
 * Reads every drying system type from a repository once, at construction, and keeps them in a
 * dictionary keyed by Id. Lookups by id and full-list requests are then answered from that
 * snapshot, without calling the repository again.
 */
using System.Collections.Generic;
using System.Linq;
using be.cyladex.nbtfile.doip;
using be.cyladex.nbtfile.interfaces;

namespace be.cyladex.nbtbase {
    public class DryingSystemTypeService : IDryingSystemTypeService {
        private readonly IDictionary<int, DryingSystemType> _dryingTypeRepo;

        public DryingSystemTypeService(IDryingSystemTypeRepository dryingTypeSystemRepo) {
            // A null repository gives an empty cache, so lookups return null and the list is empty
            // instead of throwing.
            if (dryingTypeSystemRepo == null) {
                _dryingTypeRepo = new Dictionary<int, DryingSystemType>();
                return;
            }

            // ToDictionary throws if two types share an Id, so the repository must return unique
            // ids.
            _dryingTypeRepo = dryingTypeSystemRepo.GetDryingSystemTypes().ToDictionary(x => x.Id, x => x);
        }

        public DryingSystemType GetDryingSystemType(int dryingSystemTypeId) {
            if (!_dryingTypeRepo.ContainsKey(dryingSystemTypeId)) {
                return null;
            }

            return _dryingTypeRepo[dryingSystemTypeId];
        }

        /// <summary>
        /// ToList builds a new list on each call.
        /// </summary>
        public List<DryingSystemType> GetDryingSystemTypes() => _dryingTypeRepo.Values.ToList();
    }
}
