/*
 * Loads every lamp type once from the repository into a dictionary keyed by Id and answers lookups
 * from it. A null repository gives an empty service.
 */
using be.cyladex.nbtfile;
using be.cyladex.nbtfile.doip;
using be.cyladex.nbtfile.interfaces;
using System.Collections.Generic;
using System.Linq;

namespace be.cyladex.nbtbase.doip
{
    public class LampTypeService : ILampTypeService
    {
        private readonly IDictionary<int, LampType> _lampTypeRepo;

        public LampTypeService(ILampTypeRepository lampTypeRepository)
        {
            if(lampTypeRepository == null)
            {
                _lampTypeRepo = new Dictionary<int, LampType>();
            }
            else
            {
                // ToDictionary throws if the repository returns a repeated Id.
                _lampTypeRepo = lampTypeRepository.GetLampTypes().ToDictionary(x => x.Id, x => x);
            }
        }


        public LampType GetLampType(int lampTypeId)
        {
            // An unknown id returns null rather than throwing.
            if (!_lampTypeRepo.ContainsKey(lampTypeId))
                return null;
            return _lampTypeRepo[lampTypeId];
        }

        public List<LampType> GetLampTypes()
        {
            // Returns a new list on each call.
            return _lampTypeRepo.Values.ToList();
        }
    }
}
