/*
 * Holds every Tds interface definition in memory, keyed by Id and loaded once at construction. It
 * answers by Id through the dictionary and by TdsNumber through a scan of the cached values. A
 * null repository gives an empty cache.
 */
using System.Collections.Generic;
using System.Linq;
using be.cyladex.nbtfile.doip.Definitions;
using be.cyladex.nbtfile.interfaces;

namespace be.cyladex.nbtbase
{
    public class TdsInterfaceService : ITdsInterfaceService
    {
        private readonly IDictionary<int, TdsInterfaceDefinition> _tdsInterfaceDefinitionRepo;

        public TdsInterfaceService(ITdsInterfaceRepository tdsInterfaceRepository)
        {
            if(tdsInterfaceRepository == null)
            {
                _tdsInterfaceDefinitionRepo = new Dictionary<int, TdsInterfaceDefinition>();
            }
            else
            {
            _tdsInterfaceDefinitionRepo = 
                tdsInterfaceRepository.GetTdsInterfaceDefinitions()
                .ToDictionary(x => x.Id, x => x);
            }
        }

        public TdsInterfaceDefinition GetTdsInterfaceDefinition(int tdsInterfaceId)
        {
            if (!_tdsInterfaceDefinitionRepo.ContainsKey(tdsInterfaceId))
            {
                return null;
            }

            return _tdsInterfaceDefinitionRepo[tdsInterfaceId];
        }

        public TdsInterfaceDefinition GetTdsInterfaceDefinition(string tdsNumber)
        {
            // Scans linearly using ordinal, case-sensitive string equality. It returns the first
            // match in dictionary enumeration order, or null when none matches, so duplicated
            // TdsNumbers are not resolved predictably.
            return _tdsInterfaceDefinitionRepo.Values.FirstOrDefault(x=>x.TdsNumber == tdsNumber);
        }

        public List<TdsInterfaceDefinition> GetTdsInterfaceDefinitions()
        {
            return _tdsInterfaceDefinitionRepo.Values.ToList();
        }
    }
}
