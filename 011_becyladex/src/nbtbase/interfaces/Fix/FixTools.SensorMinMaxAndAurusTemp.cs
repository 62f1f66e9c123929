/*
 * Fills in missing temperature limits on temperature sensors, and resets one button on Aurus
 * temperature interfaces. FixSensorMinimumMaxium selects sensors that have presets and a max or
 * min of 0.0, groups them by sensor type and hands each group to a helper. The helpers set a fixed
 * range, a range chosen by Modbus interface kind, limits from the interface service's type
 * definition, or limits from an IR cookie's HVAC device. Both limits are overwritten even when
 * only one of them was 0. FixActionOfAurusTemp runs separately and changes button 101 on each
 * AURUS_4_TEMP interface.
 */
using be.cyladex.guitable.guitable;
using be.cyladex.irtable.irtable;
using be.cyladex.irtable.irtable.serialtype;
using be.cyladex.nbtbase.classes;
using be.cyladex.nbtbase.constants;
using be.cyladex.nbtbase.extensions;
using be.cyladex.nbtfile.doip;
using be.cyladex.nbtfile.doip.Definitions;
using be.cyladex.nbtfile.doip.Extensions;
using be.cyladex.nbtfile.doip.interfaces;
using be.cyladex.nbtfile.interfaces;
using System.Linq;

namespace be.cyladex.nbtbase.interfaces.Fix
{
    public static partial class FixTools
    {
        public static DoipTable FixSensorMinimumMaxium(this DoipTable doipTable, ITdsInterfaceService interfaceService)
        {
            // Grouping by GetSensType lets each branch below handle one type key at a time.
            foreach (var sameTypeSensors in doipTable
                .GetFunctionList<TTSensor>(Functions.SENSOR)
                .Select(x => x.Value)
                .Where(sensor => sensor.IsTemperatureSensor())
                .Where(sensor => sensor.HasPresetsAvailable())
                .Where(sensor => sensor.SensMaxTemp == 0.0 || sensor.SensMinTemp == 0.0)
                .GroupBy(sensor => sensor.GetSensType())
                .Select(g => g))
            {
                // A group whose type key matches none of the tests below is skipped, and its
                // sensors keep their zero limits. Types 1, 105 and 6 all get the same fixed range.
                if (sameTypeSensors.Key == 1)
                {
                    sameTypeSensors.ForEach(FixTemperatureSensorMinMax);
                    continue;
                }

                if (sameTypeSensors.Key == 105)
                {
                    sameTypeSensors.ForEach(FixTemperatureSensorMinMax);
                    continue;
                }

                if (sameTypeSensors.Key == 6)
                {
                    sameTypeSensors.ForEach(FixTemperatureSensorMinMax);
                    continue;
                }


                // For type 104, the limits depend on the kind of the interface that owns the
                // sensor.
                if (sameTypeSensors.Key == 104)
                {
                    sameTypeSensors.ForEach(x => FixTemperatureSensorModbus(x, doipTable));
                    continue;
                }

                // For type 101, the limits come from the interface service, looked up by the
                // owning interface's kind and Option.
                if (sameTypeSensors.Key == 101)
                {
                    sameTypeSensors.ForEach(x => FixTemperatureSensorIp(x, doipTable, interfaceService));
                    continue;
                }

                // Types 106 and 12 both read their limits from the HVAC device of the owning IR
                // cookie interface.
                if (sameTypeSensors.Key == 106)
                {
                    sameTypeSensors.ForEach(x => FixTemperatureSensorIrCookie(x, doipTable));
                    continue;
                }

                if (sameTypeSensors.Key == 12)
                {
                    sameTypeSensors.ForEach(x => FixTemperatureSensorIrCookie(x, doipTable));
                    continue;
                }
            }

            return doipTable;
        }

        /// <summary>
        /// Limits are stored as degrees Celsius plus 273, the same scale as the 16–32 °C default
        /// below. For example, 40 + 273 = 313 and 5 + 273 = 278.
        /// </summary>
        private static void FixTemperatureSensorMinMax(TTSensor sensor)
        {
            sensor.SensMaxTemp = 40 + 273;
            sensor.SensMinTemp = 5 + 273;
        }

        private static void FixTemperatureSensorModbus(TTSensor sensor, DoipTable doipTable)
        {
            // Item2 of the owner tuple is read as the interface holding the sensor. The
            // TDSINTERFACE_MODBUS_KOZC__IBASIC485_RTU_MASTER kind gets 17–30, stored as 290–303.
            // Any other kind gets 16–32, stored as 289–305.
            if (doipTable.GetOwnerInterface<InputInterface>(sensor.Address).Item2.Kind ==  Interfaces.TDSINTERFACE_MODBUS_KOZC__IBASIC485_RTU_MASTER)
            {
                sensor.SensMaxTemp = 30 + 273;
                sensor.SensMinTemp = 17 + 273;
            } else
            {
                sensor.SensMaxTemp = 32 + 273;
                sensor.SensMinTemp = 16 + 273;
            }

        }

        private static void FixTemperatureSensorIp(TTSensor sensor, DoipTable doipTable, ITdsInterfaceService interfaceService)
        {
            var tuple = doipTable.GetOwnerInterface<InputInterface>(sensor.Address);
            // If no definition exists for the kind, the ?. below carries the null through to the
            // fallback instead of throwing.
            var tdsInterfaceDefinition = interfaceService.GetTdsInterfaceDefinition(tuple.Item2.GetKind());

            // With no interface definition, or no type that matches Option, the 16–32 °C default
            // is used.
            var tdsInterfaceTypeDefinition = tdsInterfaceDefinition?.PossibleTdsInterfaceTypes.FirstOrDefault(x => x.Id == tuple.Item2.Option);
            if (tdsInterfaceTypeDefinition == null) {
                sensor.SensMaxTemp = 32 + 273;
                sensor.SensMinTemp = 16 + 273;
                return;
            }
            // HVACConfiguration is dereferenced without a check once a type definition is found.
            sensor.SensMaxTemp = tdsInterfaceTypeDefinition.HVACConfiguration.GetMaximumTemperatureAsKelvin();
            sensor.SensMinTemp = tdsInterfaceTypeDefinition.HVACConfiguration.GetMinimumTemperatureAsKelvin();
        }

        private static void FixTemperatureSensorIrCookie(TTSensor sensor, DoipTable doipTable)
        {
            // The owning interface is cast to IR_Cookie_HVAC and the serial type to
            // SerialTypeHVAC. Either cast throws InvalidCastException for any other type, so these
            // sensor types must sit on such an interface.
            var hvacDevice = (SerialTypeHVAC)SerialLibrary.GetSerialTypeForDevice(((IR_Cookie_HVAC)doipTable.GetOwnerInterface<InputInterface>(sensor.Address).Item2).GetHVACDevice());
            sensor.SensMaxTemp = hvacDevice.GetMaximumTemperatureAsKelvin();
            sensor.SensMinTemp = hvacDevice.GetMinimumTemperatureAsKelvin();
        }

        /// <summary>
        /// Touches only buttons keyed 101 on AURUS_4_TEMP interfaces, and does not depend on the
        /// sensor pass above.
        /// </summary>
        public static DoipTable FixActionOfAurusTemp(this DoipTable doipTable)
        {
            var aurusTempButtons = doipTable.InputInterfaces.Select(x => x.Value).OfType<AURUS_4_TEMP_Interface>().SelectMany(x => x.mButtons).Where(x => x.Key == 101).Select(x => x.Value).ToList();
            foreach (var aurusTempButton in aurusTempButtons)
            {
                // The short press keeps its address and gets a new action, level and option. The
                // long press is replaced by an empty set.
                aurusTempButton.Kort.Act = Actions.sweep;
                aurusTempButton.Kort.Lvl = 0xFF;
                aurusTempButton.Kort.Opt = 0;
                aurusTempButton.Lang = TTFncSet.Empty.Clone();
            }
            return doipTable;
        }
    }
}
