/*
 * Checks whether the outputs on one central unit stay within per-unit limits for relays, dimmers
 * and motors. Each interface's counts come from OutputInterface.GetTotalCounts for its kind,
 * adjusted by GetPicosCorrectedOutputCount, then summed over the interfaces whose bus address lies
 * on that central unit. The limits are 40 relays, 25 dimmers and 12 motors when
 * ExtraOutputForPicosLooslyAllowed finds a fitting TDS15009 license, and 24, 13 and 8 otherwise.
 * PicosOutputFree tests a planned addition of one kind, while isPicosOutputInRange reports which
 * limit the current totals already exceed.
 */
using System.Linq;
using be.cyladex.nbtbase.doip;
using be.cyladex.nbtfile.doip.interfaces;

namespace be.cyladex.nbtfile.doip.Extensions
{
    public static class DoiptablePicosEx
    {
        #region Extrajes
        public static bool ExtraOutputForPicosLooslyAllowed(this DoipTable doipTable, int centralUnit)
        {
            // centralUnit is an index into Centrales, not a serial number.
            CentralUnit cu = doipTable.Centrales[centralUnit];

            // A unit without a serial number accepts a TDS15009 license bound to any unit;
            // otherwise the license must name this unit's serial number.
            if (string.IsNullOrEmpty(cu.SerialNumber))
                return doipTable.Licenties
                    .Any(x => x.GetLicType() == "TDS15009");

            return doipTable.Licenties
                .Any(x =>
                    x.GetLicType() == "TDS15009" &&
                    x.getCentraleSn() == cu.SerialNumber);
        }
        #endregion

        public static bool PicosOutputFree(this DoipTable doipTable, int cen, int kind)
        {
            bool extraOuput = doipTable.ExtraOutputForPicosLooslyAllowed(cen);

            int[] kindCounts = doipTable.GetPicosCorrectedOutputCount(kind);

            // Totals may reach a limit but not pass it: with the license, 38 relays present plus a
            // kind bringing 3 gives 41 > 40, so the addition is refused.
            if ((doipTable.GetPicosCorrectedRelayCount(cen) + kindCounts[0])
                    > (extraOuput ? 40 : 24))
            {
                #region RelayOverflow
                return false;
                #endregion
            }

            // For kinds 239 and 242 the planned addition counts as one dimmer, while the existing
            // totals count their actual dimmers.
            if ((doipTable.GetPicosCorrectedDimmerCount(cen) + kindCounts[1])
                    > (extraOuput ? 25 : 13))
            {
                #region DimmerOverflow
                return false;
                #endregion
            }

            // Motors are checked last, so this runs only when relays and dimmers both fit.
            if ((doipTable.GetPcosCorrectedMotorCount(cen) + kindCounts[2])
                    > (extraOuput ? 12 : 8))
            {
                #region MotorOverflow
                return false;
                #endregion
            }

            return true;
        }

        public static int isPicosOutputInRange(this DoipTable doipTable, int cen, bool extraOutputPresent)
        {
            // The checks run relays, dimmers, motors in that order, so only the first limit
            // exceeded is reported; 0 means all three fit.
            if (doipTable.GetPicosCorrectedRelayCount(cen) > (extraOutputPresent ? 40 : 24))
            {
                #region RelayOverflow
                return 1;
                #endregion
            }

            if (doipTable.GetPicosCorrectedDimmerCount(cen) > (extraOutputPresent ? 25 : 13))
            {
                #region DimmerOverflow
                return 2;
                #endregion
            }

            if (doipTable.GetPcosCorrectedMotorCount(cen) > (extraOutputPresent ? 12 : 8))
            {
                #region MotorOverflow
                return 3;
                #endregion
            }

            return 0;
        }

        private static int[] GetPicosCorrectedOutputCount(this DoipTable doipTable, int kind)
        {
            int[] ints = new int[3];
            // The three slots are relays, dimmers and motors, matching the index used by the
            // totals below.
            ints[0] = interfaces.OutputInterface.GetTotalCounts(kind)[0];
            ints[1] = interfaces.OutputInterface.GetTotalCounts(kind)[1];
            ints[2] = interfaces.OutputInterface.GetTotalCounts(kind)[2];

            switch (kind)
            {
                #region Relays

                case 203:
                case 205:
                case 249:
                case 250:
                case 259:
                    // These kinds contribute no relays to the corrected totals, whatever the table
                    // gives.
                    ints[0] = 0;
                    break;

                #endregion

                case 239:
                case 242:
                    // These kinds count as exactly one dimmer here; the dimmer totals instead use
                    // the real number of dimmers of each existing interface.
                    ints[1] = 1;
                    break;
            }

            return ints;
        }

        private static int GetPicosCorrectedRelayCount(this DoipTable doipTable, int cen)
        {
            int tot = 0;
            foreach (OutputInterface outputInterface in doipTable.OutputInterfaces.Values)
            {
                if (outputInterface.BusAddress.CentralUnit != cen) continue;
                // Sums the corrected relay slot of every interface on this central unit.
                tot += doipTable.GetPicosCorrectedOutputCount(outputInterface.GetKind())[0];
            }

            return tot;
        }

        public static int GetPicosCorrectedDimmerCount(this DoipTable doipTable, int cen)
        {
            int tot = 0;
            foreach (OutputInterface outputInterface in doipTable.OutputInterfaces.Values)
            {
                if (outputInterface.BusAddress.CentralUnit != cen) continue;

                if (outputInterface.GetKind() == 242 ||
                    outputInterface.GetKind() == 239)
                {
                    // An interface of these kinds with no dimmers still counts as one, so an empty
                    // one is not free.
                    tot += (outputInterface.mDimmers.Count == 0 ? 1 : outputInterface.mDimmers.Count);
                }
                else
                {
                    tot += doipTable.GetPicosCorrectedOutputCount(outputInterface.GetKind())[1];
                }
            }

            return tot;
        }

        public static int GetPicosCorrectedDimmerCount(this DoipTable doipTable, BusAdres addressToExclude)
        {
            int tot = 0;
            // Leaves out interfaces whose bus address has the same hash code as the given one; the
            // central unit to count is also taken from that address.
            foreach (OutputInterface outputInterface
                in doipTable.OutputInterfaces.Values.Where(x => x.BusAddress.GetHashCode() != addressToExclude.GetHashCode()))
            {
                if (outputInterface.BusAddress.CentralUnit != addressToExclude.CentralUnit) continue;

                if (outputInterface.GetKind() == 242 ||
                    outputInterface.GetKind() == 239)
                {
                    tot += (outputInterface.mDimmers.Count == 0 ? 1 : outputInterface.mDimmers.Count);
                }
                else
                {
                    tot += doipTable.GetPicosCorrectedOutputCount(outputInterface.GetKind())[1];
                }
            }

            return tot;
        }

        private static int GetPcosCorrectedMotorCount(this DoipTable doipTable, int cen)
        {
            int tot = 0;
            foreach (OutputInterface outputInterface in doipTable.OutputInterfaces.Values)
            {
                if (outputInterface.BusAddress.CentralUnit != cen) continue;

                // Sums the corrected motor slot, which no kind adjusts, of every interface on the
                // unit.
                tot += doipTable.GetPicosCorrectedOutputCount(outputInterface.GetKind())[2];
            }

            return tot;
        }
    }
}
