/*
 * Finds the output interface on a given central unit whose relay range contains a relay number;
 * relay 0 or -1 counts as no relay and gives null, and so does a relay that no interface covers.
 */
using be.cyladex.nbtfile.doip;
using be.cyladex.nbtfile.doip.interfaces;

namespace be.cyladex.nbtfile.old.Extensions
{
    public static class  DoipTableEx
    {
        public static OutputInterface GetInterfaceFromRelay(this DoipTable table, int Ld, int cen){
            
            if (Ld == 0 || Ld == -1)
            {
                return null;
            }

            for (int index = 0; index < table.OutputInterfaces.Count; index++) 
            {
                if (table.OutputInterfaces.Values[index].Address.CentralUnit == cen)
                {
                    OutputInterface outputInterface = table.OutputInterfaces.Values[index];

                    // The range is half-open: RelStart 10 with RelCount 8 covers relays 10 to 17,
                    // and the first matching interface in table order wins.
                    if (outputInterface.RelStart <= Ld && (outputInterface.RelStart + outputInterface.RelCount) > Ld)
                    {
                        return outputInterface;
                    }
                }
            }

            return null;
        }
    }
}
