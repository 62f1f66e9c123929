/*
 * Reads every venting system type from a repository once, at construction, and keeps them in a
 * dictionary keyed by Id. Lookups by id and full-list requests are then answered from that
 * snapshot, without calling the repository again.
 */
using System.Collections.Generic;
using System.Linq;
using be.cyladex.nbtfile.doip;
using be.cyladex.nbtfile.interfaces;

namespace be.cyladex.nbtbase {
    public class VentingSystemTypeService : IVentingSystemTypeService {
        private readonly IDictionary<int, VentingSystemType> _ventingTypeRepo;

        public VentingSystemTypeService(IVentingSystemTypeRepository ventingTypeSystemRepo) {
            // A null repository gives an empty cache, so lookups return null and the list is empty
            // instead of throwing.
            if (ventingTypeSystemRepo == null) {
                _ventingTypeRepo = new Dictionary<int, VentingSystemType>();
                return;
            }

            // ToDictionary throws if two types share an Id, so the repository must return unique
            // ids.
            _ventingTypeRepo = ventingTypeSystemRepo.GetVentingSystemTypes().ToDictionary(x => x.Id, x => x);
        }

        public VentingSystemType GetVentingSystemType(int ventingSystemTypeId) {
            if (!_ventingTypeRepo.ContainsKey(ventingSystemTypeId)) {
                return null;
            }

            return _ventingTypeRepo[ventingSystemTypeId];
        }

        /// <summary>
        /// ToList builds a new list on each call.
        /// </summary>
        public List<VentingSystemType> GetVentingSystemTypes() => _ventingTypeRepo.Values.ToList();
    }
}
