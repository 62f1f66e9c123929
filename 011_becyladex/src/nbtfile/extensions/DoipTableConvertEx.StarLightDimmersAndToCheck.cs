/*
 * Repairs ceiling-sensor dimmers whose start number is unset or out of range, and chains device
 * checks on a DoipTable. Each affected sensor gets a free dimmer start on its own central unit,
 * its first dimmer is renumbered and renamed, and local mood outputs are repointed to the new
 * address.
 */
using be.cyladex.nbtbase.classes;
using be.cyladex.nbtfile.doip;
using be.cyladex.nbtfile.doip.interfaces;
using System;
using System.Collections.Generic;
using System.Linq;

namespace be.cyladex.nbtfile.Extensions
{
    public static partial class DoipTableConvertEx
    {
        public static DoipTable FixStarLightDimmers(this DoipTable table)
        {
            // Affected means DimStart is 0, -1, or 500 and above; for example, 499 is kept and 500
            // is renumbered.
            var dims = table.InputInterfaces.Values.OfType<CEILING_SENSOR_Interface>().Where(x => x.DimStart == 0 || x.DimStart == -1 || !(x.DimStart < 500));
            foreach(var dimRoom in dims)
            {
                var newdimstart = table.GetNextFreeDimmerStart(1, dimRoom.BusAddress.CentralUnit , false);
                var dim = dimRoom.GetDimmer(0);
                // Cloned before mNr changes, so it keeps the old number that mood outputs still
                // reference.
                var oldNr = (TTAdres)dim.Address.Clone();

                dimRoom.DimStart = newdimstart;
                
                dim.Address.mNr = (short)newdimstart;
                dim.Name = dimRoom.DefStarLightName();

                foreach (var dp in table.Localmoods.Where(x => x.Value.mOutput.Any(y=>(y.GetSourceAdres().Equals(oldNr)))))
                {
                    // Every matching output in each mood is repointed.
                    foreach (var output in dp.Value.mOutput.Where(x => x.GetSourceAdres().Equals(oldNr)))
                        output.SetSourceAddress(dim.Address);
                }
               
            }
            return table;
        }
        

        /// <summary>
        /// Runs ToDevicesToCheck first, then the overlap check on its result, then the zero-load
        /// check.
        /// </summary>
        public static Tuple<DoipTable, IEnumerable<Tuple<TTDevice, Interface>>> ToCheck(this DoipTable table)
        {
            return
                CheckZeroLoadDevices(
                CheckOverlappingDevices(
                ToDevicesToCheck(table))
                );
        }
    }
}
