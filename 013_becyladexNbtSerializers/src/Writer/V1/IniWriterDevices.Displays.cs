/*
 * Serializes display devices as semicolon-separated text lines appended to a shared StringBuilder,
 * with one method per display kind. Each writer opens with a "+" header line (index on the
 * interface, display function, number, Centrale value, name, display type) and closes with a "-;O"
 * line holding the display address followed by "i" and the input interface's bus address.
 * Temperature and multi-sensor displays list their visible sensors and call writeFunctionSet in
 * between. Pentus and TFT displays hand their listened-to addresses to
 * WriteComponentsToLitenToConfiguration, and the TFT writer also adds a timeout line and a
 * control-mapping line, then calls WriteAlarmMenu. Nothing here clears the builder, so the order
 * of calls decides the order of blocks.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using Google.Protobuf.WellKnownTypes;
using System.Xml.Linq;
using Table.Generator;
using System.Reactive.Linq;
using System.Reactive.Subjects;
using System.Reactive.Concurrency;
using System.Windows;
using ICSharpCode.SharpZipLib.Zip;
using be.cyladex.aurustft.table;
using be.cyladex.nbtbase.classes;
using be.cyladex.nbtbase.constants;
using be.cyladex.nbtbase.interfaces;
using be.cyladex.nbtfile.doip;
using be.cyladex.nbtfile.doip.Extensions;
using be.cyladex.nbtfile.doip.interfaces;
using be.cyladex.nbtfile.doip.motors;
using be.cyladex.NbtSerializers.Properties;
using be.cyladex.NbtSerializers.Extensions;

namespace be.cyladex.NbtSerializers.Writer.V1
{
    public sealed partial class IniWriterDevices : ILogProvider, IDisposable
    {        
        /// <summary>
        /// Writes one temperature display block: a header line, a "c;ls" line listing every visible
        /// sensor of the interface as unit;function;number triples, the function set from
        /// writeFunctionSet, and the footer line.
        /// </summary>
        private void WriteTempDisplay(int indexOnInterface, TTDisplay display, InputInterface inputInterface, StringBuilder stringBuilder, TTSortedList<int, TTSensor> sensors)
        {
            stringBuilder.Append("+");
            stringBuilder.Append(";");
            stringBuilder.Append(indexOnInterface);
            stringBuilder.Append(";");
            stringBuilder.Append(display.Address.mFnc);
            stringBuilder.Append(";");
            stringBuilder.Append(display.Address.mNr);
            stringBuilder.Append(";");
            stringBuilder.Append(display.Centrale);
            stringBuilder.Append(";");
            stringBuilder.Append(display.Name);
            stringBuilder.Append(";");

            // AppendLine ends the header, so the display type is its last field and carries no
            // trailing separator.
            stringBuilder.AppendLine(display.GetDisplayType().ToString());

            // The sensor list starts as "c;ls;" and every entry below ends with ";", which leaves
            // exactly one separator to strip after the loop.
            stringBuilder.Append("c");
            stringBuilder.Append(";");
            stringBuilder.Append("ls");
            stringBuilder.Append(";");

            // Only entries flagged mVisible are listed; hidden ones are neither decoded nor looked
            // up in sensors.
            foreach (var currentLcdInfo in inputInterface.SensorDisplayInfo.Where(x => x.mVisible))
            {
                // mKey packs the address: the top byte is the unit code, the next byte the
                // function code and the low 16 bits the number, so 0x01020003 gives unit 1,
                // function 2, number 3. The Int16 cast makes numbers above 0x7FFF negative under
                // the default unchecked context.
                var unitCode = (Byte)(((uint)currentLcdInfo.mKey & 0xFF000000) >> 24);
                var functionCode = (Byte)(((uint)currentLcdInfo.mKey & 0x00FF0000) >> 16);
                var mNr = (Int16)((uint)currentLcdInfo.mKey & 0x0000FFFF);

                // The sensor is looked up by the whole packed key, not by the decoded parts.
                var currentSensor = sensors[currentLcdInfo.mKey];

                stringBuilder.Append(unitCode);
                stringBuilder.Append(";");
                // A controlled sensor is written with the CONTROLLER_VIRTUAL_SENSOR code in place
                // of the function code taken from its key; unit and number stay as decoded.
                if (currentSensor.IsControlled())
                {
                    stringBuilder.Append((byte)Functions.CONTROLLER_VIRTUAL_SENSOR);
                }
                else
                {
                    stringBuilder.Append(functionCode);
                }
                stringBuilder.Append(";");
                stringBuilder.Append(mNr);
                stringBuilder.Append(";");
            }

            // Drops the final ";" so that "c;ls;1;2;3;" becomes "c;ls;1;2;3"; with no visible
            // entries it removes the one after "ls", giving "c;ls".
            stringBuilder.Remove(stringBuilder.Length - 1, 1);
            stringBuilder.AppendLine();

            // The function set is written after the sensor list and before the footer, so its
            // lines fall inside the display's "+" … "-" block.
            writeFunctionSet.WriteFunctionSet(display,stringBuilder);

            // The footer gives the display address as function, CentralUnit, number, an order that
            // differs from the header's function, number, Centrale.
            stringBuilder.Append("-");
            stringBuilder.Append(";");
            stringBuilder.Append("O");
            stringBuilder.Append(";");

            stringBuilder.Append(display.Address.mFnc);
            stringBuilder.Append(";");
            stringBuilder.Append(display.Address.CentralUnit);
            stringBuilder.Append(";");
            stringBuilder.Append(display.Address.mNr);
            stringBuilder.Append(";");

            // The "i" part names the input interface the display sits on by its central unit,
            // autobus and autobus address, and AppendLine ends the block.
            stringBuilder.Append("i");
            stringBuilder.Append(";");
            stringBuilder.Append(inputInterface.BusAddress.CentralUnit);
            stringBuilder.Append(";");
            stringBuilder.Append(inputInterface.BusAddress.Autobus);
            stringBuilder.Append(";");
            stringBuilder.Append(inputInterface.BusAddress.AutobusAddress);

            stringBuilder.AppendLine();
        }

        /// <summary>
        /// Writes a multi-sensor display with the same line layout as WriteTempDisplay: header,
        /// "c;ls" visible-sensor list, function set, footer. Only the parameter order differs.
        /// </summary>
        private void WriteMultiSensDisplay(int indexOnInterface, TTDisplay display, InputInterface inputInterface, TTSortedList<int, TTSensor> sensors, StringBuilder stringBuilder)
        {
            stringBuilder.Append("+");
            stringBuilder.Append(";");
            stringBuilder.Append(indexOnInterface);
            stringBuilder.Append(";");
            stringBuilder.Append(display.Address.mFnc);
            stringBuilder.Append(";");
            stringBuilder.Append(display.Address.mNr);
            stringBuilder.Append(";");
            stringBuilder.Append(display.Centrale);
            stringBuilder.Append(";");
            stringBuilder.Append(display.Name);
            stringBuilder.Append(";");

            stringBuilder.AppendLine(display.GetDisplayType().ToString());

            stringBuilder.Append("c");
            stringBuilder.Append(";");
            stringBuilder.Append("ls");
            stringBuilder.Append(";");

            foreach (var currentLcdInfo in inputInterface.SensorDisplayInfo.Where(x => x.mVisible))
            {
                // Same key layout as in WriteTempDisplay: unit byte, function byte, 16-bit number.
                var unitCode = (Byte)(((uint)currentLcdInfo.mKey & 0xFF000000) >> 24);
                var functionCode = (Byte)(((uint)currentLcdInfo.mKey & 0x00FF0000) >> 16);
                var mNr = (Int16)((uint)currentLcdInfo.mKey & 0x0000FFFF);

                var currentSensor = sensors[currentLcdInfo.mKey];

                stringBuilder.Append(unitCode);
                stringBuilder.Append(";");
                // Controlled sensors are reported with CONTROLLER_VIRTUAL_SENSOR instead of their
                // own function code.
                if (currentSensor.IsControlled())
                {
                    stringBuilder.Append((byte)Functions.CONTROLLER_VIRTUAL_SENSOR);
                }
                else
                {
                    stringBuilder.Append(functionCode);
                }
                stringBuilder.Append(";");
                stringBuilder.Append(mNr);
                stringBuilder.Append(";");
            }

            // Strips the trailing separator left by the loop, or the one after "ls" when nothing
            // is visible.
            stringBuilder.Remove(stringBuilder.Length - 1, 1);
            stringBuilder.AppendLine();

            writeFunctionSet.WriteFunctionSet(display, stringBuilder);

            stringBuilder.Append("-");
            stringBuilder.Append(";");
            stringBuilder.Append("O");
            stringBuilder.Append(";");

            stringBuilder.Append(display.Address.mFnc);
            stringBuilder.Append(";");
            stringBuilder.Append(display.Address.CentralUnit);
            stringBuilder.Append(";");
            stringBuilder.Append(display.Address.mNr);
            stringBuilder.Append(";");

            stringBuilder.Append("i");
            stringBuilder.Append(";");
            stringBuilder.Append(inputInterface.BusAddress.CentralUnit);
            stringBuilder.Append(";");
            stringBuilder.Append(inputInterface.BusAddress.Autobus);
            stringBuilder.Append(";");
            stringBuilder.Append(inputInterface.BusAddress.AutobusAddress);

            stringBuilder.AppendLine();
        }

        /// <summary>
        /// Writes a Pentus display block whose listened-to component lines come from the
        /// interface's own table (devices, alarms and favorites) rather than from
        /// SensorDisplayInfo; there is no writeFunctionSet call.
        /// </summary>
        private void WritePentusDisplay(int indexOnInterface, TTPentusLCD display, PentusInterface inputInterface, 
            TTSortedList<int, TTSensor> sensors, StringBuilder stringBuilder, DoipTable doipTable)
        {
            stringBuilder.Append("+");
            stringBuilder.Append(";");
            stringBuilder.Append(indexOnInterface);
            stringBuilder.Append(";");
            stringBuilder.Append(display.Address.mFnc);
            stringBuilder.Append(";");
            stringBuilder.Append(display.Address.mNr);
            stringBuilder.Append(";");
            stringBuilder.Append(display.Centrale);
            stringBuilder.Append(";");
            stringBuilder.Append(display.Name);
            stringBuilder.Append(";");

            stringBuilder.AppendLine(display.GetDisplayType().ToString());

            // Device and alarm addresses are merged first and then converted to TTAdres by
            // narrowing central unit and component type to byte and load to short.
            var usedFunctions = inputInterface.Table.Devices
                .Select(x => x.DeviceAddress)
                .Union(inputInterface.Table.Alarms.Select(x => x.DeviceAddress))
                .Select(x => new TTAdres((byte)x.CentralUnitNumber, (byte)x.ComponentType, (short)x.Load))
                .ToList();
            // Favorites are added in a second step and Distinct is applied, so repeats are dropped
            // as far as TTAdres equality treats them as equal.
            usedFunctions = usedFunctions.Union(
                    inputInterface.Table.Favorite.Select(
                        favorite => new TTAdres((byte)favorite.DeviceAddress.CentralUnitNumber, (byte)favorite.DeviceAddress.ComponentType,
                            (short)favorite.DeviceAddress.Load))).Distinct().ToList();

            // The final flag is true here and false in WriteTftDisplay; the callee decides what it
            // changes.
            WriteComponentsToLitenToConfiguration(usedFunctions, sensors, stringBuilder, true);
            stringBuilder.Append("-");
            stringBuilder.Append(";");
            stringBuilder.Append("O");
            stringBuilder.Append(";");

            stringBuilder.Append(display.Address.mFnc);
            stringBuilder.Append(";");
            stringBuilder.Append(display.Address.CentralUnit);
            stringBuilder.Append(";");
            stringBuilder.Append(display.Address.mNr);
            stringBuilder.Append(";");

            stringBuilder.Append("i");
            stringBuilder.Append(";");
            stringBuilder.Append(inputInterface.BusAddress.CentralUnit);
            stringBuilder.Append(";");
            stringBuilder.Append(inputInterface.BusAddress.Autobus);
            stringBuilder.Append(";");
            stringBuilder.Append(inputInterface.BusAddress.AutobusAddress);

            stringBuilder.AppendLine();
        }

        /// <summary>
        /// Writes a TFT display block: header, a "c;t" timeout line, the listened-to components, a
        /// "c;mc" line that maps screen items to the controllers behind them, the footer, and
        /// finally the alarm menu lines from WriteAlarmMenu.
        /// </summary>
        private void WriteTftDisplay(int indexOnInterface, TTTftDisplay display, InputInterface inputInterface, StringBuilder stringBuilder, TTSortedList<int, TTSensor> sensors,
            TTSortedList<int, TTAlarm> alarms, DoipTable doipTable)
        {
            stringBuilder.Append("+");
            stringBuilder.Append(";");
            stringBuilder.Append(indexOnInterface);
            stringBuilder.Append(";");
            stringBuilder.Append(display.Address.mFnc);
            stringBuilder.Append(";");
            stringBuilder.Append(display.Address.mNr);
            stringBuilder.Append(";");
            stringBuilder.Append(display.Centrale);
            stringBuilder.Append(";");
            stringBuilder.Append(display.Name);
            stringBuilder.Append(";");
            stringBuilder.AppendLine(display.GetDisplayType().ToString());

            // The timeout line reads "c;t;" followed by DisplayTimeOut.
            stringBuilder.Append("c");
            stringBuilder.Append(";");
            stringBuilder.Append("t");
            stringBuilder.Append(";");

            stringBuilder.Append(display.DisplayTimeOut);
            stringBuilder.AppendLine();

            // The interface must be an AURUS_TFT_Interface whose screen table is a TftTable;
            // otherwise the casts throw InvalidCastException before anything more is written.
            var screenTable = (TftTable)((AURUS_TFT_Interface)inputInterface).GetScreenTable();

            // The page items are combined with the addresses of all room items, and this one list
            // feeds both WriteComponentsToLitenToConfiguration and the "mc" loop below.
            var allowedOnscreenSens = screenTable.GetItemsForPage(-1);
            allowedOnscreenSens.AddRange(screenTable.GetRoomItems().Select(x => x.mAdres).ToList());

            WriteComponentsToLitenToConfiguration(allowedOnscreenSens, sensors, stringBuilder,false);

            // These Union queries are deferred, so each FirstOrDefault in the loop evaluates them
            // again against doipTable; only virtualSensors is materialized with ToList.
            var virtualControllers = doipTable.MotorGroups.Values
                .Select(x => (TTDevice)x).Union(doipTable.MotorFncs.Values)
                .Union(doipTable.GetFunctionList<TTDevice>(Functions.MOTOR, false).Select(y => y.Value));

            var virtualRgbControllers = doipTable.RgbGroups.Values.Select(x=>(TTDevice)x).Union(doipTable.Rgbs.Values);
            var virtualCwControllers = doipTable.TunableWhiteGroups.Values.Select(x => (TTDevice)x).Union(doipTable.TunableWhites.Values);
            var virtualRegimes = doipTable.Regimes.Values;
            var virtualFlags = doipTable.Flags.Values;
            // Only light-sensor controllers that report IsControlled are candidates for
            // CONTROLLER_LIGHT_SENSOR screen items.
            var virtualSensors = doipTable.GetFunctionList<TTSensor>(Functions.CONTROLLER_LIGHT_SENSOR, false).Where(x => x.Value.IsControlled()).Select(x=>x.Value).ToList();

            // Entries in the "mc" line start with their own ";" so that no trailing separator
            // needs stripping; with no matches the line is just "c;mc".
            stringBuilder.Append("c");
            stringBuilder.Append(";");
            stringBuilder.Append("mc");

            foreach (var roomItem in allowedOnscreenSens)
            {
                TTAdres itemAdres = null;
                // The screen function of the item picks which controller set is searched, and the
                // match is on central unit and number only. Items whose function matches none of
                // these codes keep a null address.
                if (roomItem.GetScreenFunction() == (byte)Functions.CONTROLLER_VIRTUAL_MOTOR)
                    itemAdres = virtualControllers.FirstOrDefault(x => x.Address.CentralUnit == roomItem.CentralUnit && x.Address.mNr == roomItem.mNr)?.Address;
                else if (roomItem.GetScreenFunction() == (byte)Functions.CONTROLLER_VIRTUAL_RGBLIGHT)
                    itemAdres = virtualRgbControllers.FirstOrDefault(x => x.Address.CentralUnit == roomItem.CentralUnit && x.Address.mNr == roomItem.mNr)?.Address;
                else if (roomItem.GetScreenFunction() == (byte)Functions.CONTROLLER_VIRTUAL_TC_LIGHT)
                    itemAdres = virtualCwControllers.FirstOrDefault(x => x.Address.CentralUnit == roomItem.CentralUnit && x.Address.mNr == roomItem.mNr)?.Address;
                else if (roomItem.GetScreenFunction() == (byte)Functions.CONTROLLER_VIRTUAL_MOTOR_REGIME)
                    itemAdres = virtualRegimes.FirstOrDefault(x => x.Address.CentralUnit == roomItem.CentralUnit && x.Address.mNr == roomItem.mNr)?.Address;
                else if (roomItem.GetScreenFunction() == (byte)Functions.CONTROLLER_VIRTUAL_FLAG)
                    itemAdres = virtualFlags.FirstOrDefault(x => x.Address.CentralUnit == roomItem.CentralUnit && x.Address.mNr == roomItem.mNr)?.Address;
                else if (roomItem.GetScreenFunction() == (byte)Functions.CONTROLLER_LIGHT_SENSOR)
                    itemAdres = virtualSensors.FirstOrDefault(x => x.Address.CentralUnit == roomItem.CentralUnit && x.Address.mNr == roomItem.mNr)?.Address;

                // Items without a matching controller are skipped silently and add nothing to the
                // line.
                if (itemAdres != null)
                {
                    // A regime is written as 0, its own function code and its G2 load, then the
                    // matched address; every other controller is written as the screen item's own
                    // address followed by the matched address.
                    if (doipTable.GetDevice<TTDevice>(itemAdres, false) is TTRegime regime)
                    {
                        stringBuilder.Append(";");
                        stringBuilder.Append(0);
                        stringBuilder.Append(";");
                        stringBuilder.Append(regime.Address.mFnc);
                        stringBuilder.Append(";");
                        stringBuilder.Append(regime.GetG2Load());
                        stringBuilder.Append(";");
                        stringBuilder.Append(itemAdres.CentralUnit);
                        stringBuilder.Append(";");
                        stringBuilder.Append(itemAdres.mFnc);
                        stringBuilder.Append(";");
                        stringBuilder.Append(itemAdres.mNr);
                    }
                    else
                    {
                        stringBuilder.Append(";");
                        // A screen item central unit of 255 is written as 0; for example, unit
                        // 255, function 5, number 7 starts the entry ";0;5;7".
                        stringBuilder.Append(roomItem.CentralUnit == 255 ? 0 : roomItem.CentralUnit);
                        stringBuilder.Append(";");
                        stringBuilder.Append(roomItem.GetScreenFunction());
                        stringBuilder.Append(";");
                        stringBuilder.Append(roomItem.mNr);
                        stringBuilder.Append(";");
                        stringBuilder.Append(itemAdres.CentralUnit);
                        stringBuilder.Append(";");
                        // A matched light sensor is written with the CONTROLLER_VIRTUAL_SENSOR
                        // code rather than CONTROLLER_LIGHT_SENSOR, matching how the "ls" lists
                        // report controlled sensors.
                        stringBuilder.Append(itemAdres.mFnc == (byte)Functions.CONTROLLER_LIGHT_SENSOR ? (byte)Functions.CONTROLLER_VIRTUAL_SENSOR : itemAdres.mFnc);
                        stringBuilder.Append(";");
                        stringBuilder.Append(itemAdres.mNr);
                    }
                }
            }

            // Ends the "mc" line before the footer.
            stringBuilder.AppendLine();

            stringBuilder.Append("-");
            stringBuilder.Append(";");
            stringBuilder.Append("O");
            stringBuilder.Append(";");

            stringBuilder.Append(display.Address.mFnc);
            stringBuilder.Append(";");
            stringBuilder.Append(display.Address.CentralUnit);
            stringBuilder.Append(";");
            stringBuilder.Append(display.Address.mNr);
            stringBuilder.Append(";");

            stringBuilder.Append("i");
            stringBuilder.Append(";");
            stringBuilder.Append(inputInterface.BusAddress.CentralUnit);
            stringBuilder.Append(";");
            stringBuilder.Append(inputInterface.BusAddress.Autobus);
            stringBuilder.Append(";");
            stringBuilder.Append(inputInterface.BusAddress.AutobusAddress);
            stringBuilder.AppendLine();

            // The alarm menu follows the footer, so its output lies outside this display's "+" …
            // "-" block.
            this.WriteAlarmMenu(indexOnInterface, inputInterface, display, stringBuilder, alarms);            
        }

        /// <summary>
        /// Writes a GUI display as the header line and the footer line only, with no sensor,
        /// function set or component lines between them.
        /// </summary>
        private void WriteGuiDisplay(int indexOnInterface, TTDisplay display, InputInterface inputInterface, StringBuilder stringBuilder)
        {
            stringBuilder.Append("+");
            stringBuilder.Append(";");
            stringBuilder.Append(indexOnInterface);
            stringBuilder.Append(";");
            stringBuilder.Append(display.Address.mFnc);
            stringBuilder.Append(";");
            stringBuilder.Append(display.Address.mNr);
            stringBuilder.Append(";");
            stringBuilder.Append(display.Centrale);
            stringBuilder.Append(";");
            stringBuilder.Append(display.Name);
            stringBuilder.Append(";");

            stringBuilder.AppendLine(display.GetDisplayType().ToString());

            stringBuilder.Append("-");
            stringBuilder.Append(";");
            stringBuilder.Append("O");
            stringBuilder.Append(";");

            stringBuilder.Append(display.Address.mFnc);
            stringBuilder.Append(";");
            stringBuilder.Append(display.Address.CentralUnit);
            stringBuilder.Append(";");
            stringBuilder.Append(display.Address.mNr);
            stringBuilder.Append(";");

            stringBuilder.Append("i");
            stringBuilder.Append(";");
            stringBuilder.Append(inputInterface.BusAddress.CentralUnit);
            stringBuilder.Append(";");
            stringBuilder.Append(inputInterface.BusAddress.Autobus);
            stringBuilder.Append(";");
            stringBuilder.Append(inputInterface.BusAddress.AutobusAddress);

            stringBuilder.AppendLine();
        }
    }
}
