/*
 * Gives every temperature sensor that has no heating or cooling system type the table-wide default
 * taken from GlbVar, and sets the matching flag recording that the default is in use. Heating and
 * cooling are handled in two separate passes. A sensor missing only one of the two types therefore
 * receives only that one.
 */
using System.Linq;
using be.cyladex.nbtbase.classes;
using be.cyladex.nbtbase.constants;
using be.cyladex.nbtfile.doip;
using be.cyladex.nbtfile.doip.Extensions;
using be.cyladex.nbtfile.interfaces;

namespace be.cyladex.nbtbase.interfaces.Fix
{
    public static partial class FixTools
    {
        public static DoipTable InitializateHeatSystemTypes(

            this DoipTable doipTable,

            ICoolingSystemTypeService coolingSystemTypes,
            IHeatingSystemTypeService heatingSystemTypes
            )
        {
            foreach (var sensor in doipTable.GetFunctionList<TTSensor>(Functions.SENSOR).Where(x => x.Value.IsTemperatureSensor() && x.Value.HeatingSystemType == null).Select(x => x.Value))
            {
                // The filter picks only null types, so a sensor that already has a type keeps both
                // that type and its flag.
                sensor.HeatingSystemType = doipTable.GlbVar.verwarming;
                sensor.UseDefaultHeatingType = true;
            }

            foreach (var sensor in doipTable.GetFunctionList<TTSensor>(Functions.SENSOR).Where(x => x.Value.IsTemperatureSensor() && x.Value.CoolingSystemType == null).Select(x => x.Value))
            {
                sensor.CoolingSystemType = doipTable.GlbVar.koeling;
                sensor.UseDeafultCoolingType = true;
            }
            return doipTable;
        }
    }
}
