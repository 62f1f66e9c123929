/*
 * Walks every audio zone function in the table. For each input with a number above zero whose
 * CentralNr is still -1, it fills in the zone's own Centrale. The table is changed in place and
 * returned so calls can be chained.
 */
using be.cyladex.nbtbase.classes;
using be.cyladex.nbtbase.constants;
using be.cyladex.nbtfile.doip;
using be.cyladex.nbtfile.doip.Extensions;
using be.cyladex.nbtfile.interfaces;
using be.cyladex.nbtfile.users;
using be.cyladex.nbtfile.users.cloud;
using System.Linq;

namespace be.cyladex.nbtbase.interfaces.Fix
{
    public static partial class FixTools
    {
        public static DoipTable FixAudioZoneAudioSourceLink(this DoipTable doipTable)
        {
            foreach (var audZone in doipTable.GetFunctionList<TTAudioZone>(Functions.AUDIOZONE))
            {
                foreach (var audZoneInpout in audZone.Value.mInputs.Where(x => x.Nr > 0 && x.CentralNr == -1))
                {
                    audZoneInpout.CentralNr = audZone.Value.Centrale;
                }
            }
            return doipTable;
        }
    }
}
