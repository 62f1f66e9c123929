/*
 * Caches the Tds interface category definitions by Id at construction and serves lookups and
 * listings from that cache.
 */
using System.Collections.Generic;
using System.Linq;
using be.cyladex.nbtfile.doip.Definitions;
using be.cyladex.nbtfile.interfaces;

namespace be.cyladex.nbtbase
{
    public class TdsInterfaceCategoryService : ITdsInterfaceCategoryService
    {
        private readonly IDictionary<int, TdsInterfaceCategorieDefinition> _tdsInterfaceCategoryDefinitionRepo;

        public TdsInterfaceCategoryService(ITdsInterfaceCategoryRepository tdsInterfaceRepository)
        {
            // The repository must be non-null, since it is read without a check. Each definition
            // Id must also be unique, or ToDictionary throws ArgumentException.
            _tdsInterfaceCategoryDefinitionRepo =
                tdsInterfaceRepository.GetTdsInterfaceCategorieDefinitions()
                .ToDictionary(x => x.Id, x => x);
        }

        public TdsInterfaceCategorieDefinition GetTdsInterfaceCategorieDefinition(int categorieId)
        {
            // An unknown category Id returns null.
            if (!_tdsInterfaceCategoryDefinitionRepo.ContainsKey(categorieId))
            {
                return null;
            }

            return _tdsInterfaceCategoryDefinitionRepo[categorieId];
        }

        public List<TdsInterfaceCategorieDefinition> GetTdsInterfaceCategorieDefinitions()
        {
            return _tdsInterfaceCategoryDefinitionRepo.Values.ToList();
        }
    }
}
