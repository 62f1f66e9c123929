/*
 * Appends INI-style device records for displays, display menus, buzzers, RGB outputs, fan exhausts
 * and ventilation units to a StringBuilder supplied by the caller. Each record is written as
 * semicolon-separated lines: a "+" header line, optional "c", "o" or "M" configuration lines, and
 * usually a "-" address line. For buzzers, RGB outputs and ventilation, that address line ends
 * with an "i" segment holding the owning interface's bus address. The per-device loops wrap each
 * device in try/catch and report start and failure through innerLogStream, so one failing device
 * is logged and the loop moves on. The two menu writers have no such guard, so their exceptions
 * reach the caller.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reactive.Linq;
using System.Reactive.Subjects;
using System.Text;
using be.cyladex.nbtbase.classes;
using be.cyladex.nbtbase.constants;
using be.cyladex.nbtbase.extensions;
using be.cyladex.nbtbase.interfaces;
using be.cyladex.nbtfile.doip;
using be.cyladex.nbtfile.doip.interfaces;
using be.cyladex.NbtSerializers.Extensions;

namespace be.cyladex.NbtSerializers.Writer.V1
{
    public sealed partial class IniWriterDevices : ILogProvider, IDisposable
    {
        #region writertools

        /// <summary>
        /// Writes one preset-menu record for a display. The record has a header, a fixed "c;p;5"
        /// line, a "c;lc" line listing sensor triples, and a "-" line holding the display's own
        /// address. The header and the address line take their numbers from display.Address. The
        /// sensor list comes from inputInterface.SensorDisplayInfo, resolved through the sensors
        /// list passed in.
        /// </summary>
        private void WritePresetMenu(int indexOnInterface, InputInterface inputInterface, TTDisplay display, StringBuilder stringBuilder, TTSortedList<int, TTSensor> sensors)
        {
            // The header fields are "+", the position on the interface, the literal function 29,
            // the display's mNr, its Centrale, and the display name with a suffix. AppendLine ends
            // the line.
            stringBuilder.Append("+");
            stringBuilder.Append(";");
            stringBuilder.Append(indexOnInterface);
            stringBuilder.Append(";");
            // The menu is written under the fixed function number 29, not the display's own
            // function, so it forms a record separate from the display itself.
            stringBuilder.Append(29); //preset menu
            stringBuilder.Append(";");
            stringBuilder.Append(display.Address.mNr);
            stringBuilder.Append(";");
            stringBuilder.Append(display.Centrale.ToString());
            stringBuilder.Append(";");
            stringBuilder.AppendLine(display.Name + " preset menu");

            // This is a fixed configuration line that always reads "c;p;5".
            stringBuilder.Append("c");
            stringBuilder.Append(";");
            stringBuilder.Append("p");
            stringBuilder.Append(";");
            stringBuilder.Append("5");
            stringBuilder.AppendLine();

            // Opens the sensor list line. Each sensor triple added below ends in ";", and the
            // trailing separator is cut after the loop.
            stringBuilder.Append("c");
            stringBuilder.Append(";");
            stringBuilder.Append("lc");
            stringBuilder.Append(";");

            //TemperatureSensors
            var tempSensors = inputInterface.SensorDisplayInfo.Where(x=>x.mVisible);
            // Only SensorDisplayInfo entries marked mVisible are listed. The order of the triples
            // follows their enumeration order.
            foreach (var sens in tempSensors)
            {
                // Each display entry is resolved to its sensor through the same mKey, so display
                // info and sensors must share keys.
                var sensor = sensors[sens.mKey];

                // A sensor that controls neither heating nor cooling has nothing to show in a
                // preset menu, so it is left out entirely.
                if (sensor.HeatingControlMethode == Functions.None && sensor.CoolingControlMethode == Functions.None)
                {
                    continue;
                }

                // The key packs two values: the top byte is the sensor index and the low 16 bits
                // are its address. Bits 16 to 23 are dropped. For example, key 0x0300002A gives
                // index 3 and address 42.
                ulong key = (ulong)sens.mKey;
                byte sensorindex = (byte)((key & 0xFF000000) >> 24);
                short sensoraddres = (short)(key & 0x0000FFFF);

                // Each sensor is written as index;17;address. 17 is a literal that every entry
                // carries.
                stringBuilder.Append(sensorindex);
                stringBuilder.Append(";");
                stringBuilder.Append("17");
                stringBuilder.Append(";");
                stringBuilder.Append(sensoraddres);
                stringBuilder.Append(";");
            }
            // This drops the last ";". With no qualifying sensors, it removes the separator after
            // "lc" and leaves the bare line "c;lc".
            stringBuilder.Remove(stringBuilder.Length - 1, 1);
            stringBuilder.AppendLine();

            //address

            stringBuilder.Append("-");
            // The address line has the form "-;b;mFnc;CentralUnit;mNr;type", taken from the
            // display's Address and GetDisplayType.
            stringBuilder.Append(";");
            stringBuilder.Append("b");
            stringBuilder.Append(";");
            stringBuilder.Append(display.Address.mFnc);
            stringBuilder.Append(";");
            stringBuilder.Append(display.Address.CentralUnit);
            stringBuilder.Append(";");
            stringBuilder.Append(display.Address.mNr);
            stringBuilder.Append(";");
            // The display type is written through ToString, as text, not as a number.
            stringBuilder.Append(display.GetDisplayType().ToString());
            stringBuilder.AppendLine();

        }
        /// <summary>
        /// Writes one alarm-menu record for a display. The record has a header, a fixed "c;p;4"
        /// line, a "c;la" line listing every alarm tied to this display, and a fixed "-;O;30" line.
        /// It uses the same trailing-separator trimming as WritePresetMenu.
        /// </summary>
        private void WriteAlarmMenu(int indexOnInterface ,InputInterface inputInterface, TTDisplay display, StringBuilder stringBuilder, TTSortedList<int, TTAlarm> alarms)
        {
            stringBuilder.Append("+");
            stringBuilder.Append(";");
            stringBuilder.Append(indexOnInterface);
            stringBuilder.Append(";");
            // The menu is written under the fixed function number 72, apart from the display's own
            // function.
            stringBuilder.Append(72); //alarm menu
            stringBuilder.Append(";");
            stringBuilder.Append(display.Address.mNr);
            stringBuilder.Append(";");
            stringBuilder.Append(display.Centrale.ToString());
            stringBuilder.Append(";");
            // Unlike the preset menu, this header goes on past the name. It repeats the display's
            // Fnc, mNr and Centrale as three extra fields before the line ends.
            stringBuilder.Append(display.Name + " alarm menu"); //name
            stringBuilder.Append(";");
            stringBuilder.Append(display.Fnc);
            stringBuilder.Append(";");
            stringBuilder.Append(display.Address.mNr);
            stringBuilder.Append(";");
            stringBuilder.AppendLine(display.Centrale.ToString());

            stringBuilder.Append("c");
            stringBuilder.Append(";");
            stringBuilder.Append("p");
            stringBuilder.Append(";");
            // This is a fixed configuration line that always reads "c;p;4".
            stringBuilder.Append("4");
            stringBuilder.AppendLine();

            stringBuilder.Append("c");
            stringBuilder.Append(";");
            stringBuilder.Append("la");
            stringBuilder.Append(";");

            // An alarm is listed when any of its mInterfaces entries has an mKey equal to the hash
            // code of this display's Address. That hash is what links an alarm to the display.
            foreach (var a in alarms.Values.Where(x => x.mInterfaces.Values.Any(y => y.mKey == display.Address.GetHashCode())))
            {
                // Each alarm is written as Centrale;59;Load. 59 is a literal that every entry
                // carries.
                stringBuilder.Append(a.Centrale);
                stringBuilder.Append(";");
                stringBuilder.Append(59); //alarm
                stringBuilder.Append(";");
                stringBuilder.Append(a.Load);
                stringBuilder.Append(";");
            }
            // This drops the trailing ";". If no alarm matches, it removes the separator after
            // "la" and leaves "c;la".
            stringBuilder.Remove(stringBuilder.Length - 1, 1);
            stringBuilder.AppendLine();

            // The closing line is "-;O;30;Centrale;mNr;4;0". Only Centrale and mNr come from the
            // display; the other fields are literals.
            stringBuilder.Append("-");
            stringBuilder.Append(";");
            stringBuilder.Append("O");
            stringBuilder.Append(";");
            stringBuilder.Append(30);
            stringBuilder.Append(";");
            stringBuilder.Append(display.Centrale.ToString());
            stringBuilder.Append(";");
            stringBuilder.Append(display.Address.mNr);
            stringBuilder.Append(";");
            stringBuilder.Append("4");
            stringBuilder.Append(";");
            stringBuilder.Append("0");
            stringBuilder.AppendLine();
        }
        #endregion

        #region input
        /*
        *********************************************
        * InputDevices
        *********************************************
        */
        private void WriteDisplays(InputInterface inputInterface, StringBuilder stringBuilder, TTSortedList<int, TTSensor> sensors, TTSortedList<int,TTAlarm> alarms, DoipTable doipTable)
        {
            // Writes every display on the interface by choosing a writer from the interface kind.
            // The kind is the same for all displays on one interface, so each of them takes the
            // same branch.
            foreach (var display in inputInterface.mDisplays)
            {
                // The try block is per display, so a failed cast or writer error skips only that
                // display. Text already appended before the failure stays in the builder.
                try
                {
                    innerLogStream.OnNext(new LogEntry(Origin.Workbench, "Write Doip Config", "DevicesWriter", "Start writing display " + display.Key.ToString() + " on input interface " + inputInterface.Name, LogLevel.Debug));

                    //if oled
                    if (inputInterface.GetKind() == 48 || inputInterface.GetKind() == 62) //oled/overlay/Aurus Halo
                    {
                        // Kinds 48 and 62 share the OLED writer. The display is hard-cast to
                        // TTOledDisplay, which throws when it is another type. The interface goes
                        // through "as", which yields null when it is not an AURUS_OLED_Interface.
                        WriteOledDisplay(display.Key, (TTOledDisplay)display.Value, inputInterface as AURUS_OLED_Interface, stringBuilder, sensors, alarms);
                    }
                    //if temperature
                    else if (inputInterface.GetKind() == 54)
                    {
                        // Kind 54 passes the display and interface uncast.
                        WriteTempDisplay(display.Key, display.Value, inputInterface, stringBuilder, sensors);
                    }
                    // if tft
                    else if (inputInterface.GetKind() == 51)
                    {
                        // Kind 51 requires a TTTftDisplay and is the only branch here, besides
                        // Pentus, that receives the DoIP table.
                        WriteTftDisplay(display.Key, (TTTftDisplay)display.Value, inputInterface, stringBuilder, sensors, alarms, doipTable);
                    }
                    //if multisens
                    else if (inputInterface.GetKind() == 82)
                    {
                        // Kind 82 takes sensors before the builder, in the reverse order of the
                        // other writers.
                        WriteMultiSensDisplay(display.Key, display.Value, inputInterface, sensors, stringBuilder);
                    }
                    //if pentus
                    else if (inputInterface.GetKind() == 83)
                    {
                        // Kind 83 casts both the display to TTPentusLCD and the interface to
                        // PentusInterface. Either cast can throw and be logged below.
                        WritePentusDisplay(display.Key, (TTPentusLCD)display.Value, (PentusInterface)inputInterface, sensors, stringBuilder, doipTable);
                    }
                    else
                    {
                        // Every kind not matched above falls through to the generic writer.
                        WriteGuiDisplay(display.Key, display.Value, inputInterface, stringBuilder);
                    }
                }

                catch (Exception e)
                {
                    // The failure entry carries the exception message and stack trace at Error
                    // level, and the loop continues with the next display.
                    innerLogStream.OnNext(new LogEntry(Origin.Workbench, "Write Doip Config", "DevicesWriter", "Failed to writing display " + display.Key.ToString() + " on input interface " + inputInterface.Name + ". " + e.Message, e.StackTrace, LogLevel.Error));
                }
            }
        }

        /// <summary>
        /// Writes one header line and one address line per buzzer on the interface. Each buzzer is
        /// guarded separately, so one failure does not stop the rest.
        /// </summary>
        private void WriteBuzzers(InputInterface inputInterface, StringBuilder stringBuilder)
        {
            foreach (var buzzer in inputInterface.mBuzzers)
            {
                try
                {
                    innerLogStream.OnNext(new LogEntry(Origin.Workbench, "Write Doip Config", "DevicesWriter", "Start writing buzzer " + buzzer.Key.ToString() + " on input interface " + inputInterface.Name, LogLevel.Debug));

                    // The header fields are "+", the buzzer key, the address mFnc and mNr,
                    // Centrale, and the name.
                    stringBuilder.Append("+");
                    stringBuilder.Append(";");
                    stringBuilder.Append(buzzer.Key);
                    stringBuilder.Append(";");
                    stringBuilder.Append(buzzer.Value.Address.mFnc);
                    stringBuilder.Append(";");
                    stringBuilder.Append(buzzer.Value.Address.mNr);
                    stringBuilder.Append(";");
                    stringBuilder.Append(buzzer.Value.Centrale);
                    stringBuilder.Append(";");
                    stringBuilder.AppendLine(buzzer.Value.Name);

                    // The address line starts as "-;O;mFnc;CentralUnit;mNr;" from the buzzer's own
                    // address.
                    stringBuilder.Append("-");
                    stringBuilder.Append(";");
                    stringBuilder.Append("O");
                    stringBuilder.Append(";");
                    stringBuilder.Append(buzzer.Value.Address.mFnc);
                    stringBuilder.Append(";");
                    stringBuilder.Append(buzzer.Value.Address.CentralUnit);
                    stringBuilder.Append(";");
                    stringBuilder.Append(buzzer.Value.Address.mNr);
                    stringBuilder.Append(";");

                    // The "i" segment continues the same line. It adds the interface's bus central
                    // unit, Autobus and AutobusAddress, and only then ends the line.
                    stringBuilder.Append("i");
                    stringBuilder.Append(";");
                    stringBuilder.Append(inputInterface.BusAddress.CentralUnit);
                    stringBuilder.Append(";");
                    stringBuilder.Append(inputInterface.BusAddress.Autobus);
                    stringBuilder.Append(";");
                    stringBuilder.Append(inputInterface.BusAddress.AutobusAddress);
                    stringBuilder.AppendLine();
                }
                catch (Exception e)
                {
                    innerLogStream.OnNext(new LogEntry(Origin.Workbench, "Write Doip Config", "DevicesWriter", "Failed to writing buzzer " + buzzer.Key.ToString() + " on input interface " + inputInterface.Name + ". " + e.Message, e.StackTrace, LogLevel.Error));
                }
            }
        }


        /// <summary>
        /// Writes each RGB output in the buzzer layout. For RGB LEDs it also writes a second record
        /// under function 50, so one entry can produce two devices.
        /// </summary>
        private void WriteRgbs(InputInterface inputInterface, StringBuilder stringBuilder)
        {
            foreach (var rgb in inputInterface.mRgb)
            {
                try
                {
                    innerLogStream.OnNext(new LogEntry(Origin.Workbench, "Write Doip Config", "DevicesWriter", "Start writing rgb " + rgb.Key.ToString() + " on input interface " + inputInterface.Name, LogLevel.Debug));

                    stringBuilder.Append("+");
                    stringBuilder.Append(";");
                    stringBuilder.Append(rgb.Key);
                    stringBuilder.Append(";");
                    stringBuilder.Append(rgb.Value.Address.mFnc);
                    stringBuilder.Append(";");
                    stringBuilder.Append(rgb.Value.Address.mNr);
                    stringBuilder.Append(";");
                    stringBuilder.Append(rgb.Value.Centrale);
                    stringBuilder.Append(";");
                    stringBuilder.AppendLine(rgb.Value.Name);

                    stringBuilder.Append("-");
                    stringBuilder.Append(";");
                    stringBuilder.Append("O");
                    stringBuilder.Append(";");
                    stringBuilder.Append(rgb.Value.Address.mFnc);
                    stringBuilder.Append(";");
                    stringBuilder.Append(rgb.Value.Address.CentralUnit);
                    stringBuilder.Append(";");
                    stringBuilder.Append(rgb.Value.Address.mNr);
                    stringBuilder.Append(";");

                    stringBuilder.Append("i");
                    stringBuilder.Append(";");
                    stringBuilder.Append(inputInterface.BusAddress.CentralUnit);
                    stringBuilder.Append(";");
                    stringBuilder.Append(inputInterface.BusAddress.Autobus);
                    stringBuilder.Append(";");
                    stringBuilder.Append(inputInterface.BusAddress.AutobusAddress);
                    stringBuilder.AppendLine();

                    // "is" matches TTRGBLed and any type derived from it, so derived LED types get
                    // the extra record too.
                    if (rgb.Value is TTRGBLed) // is trgbled
                    {
                        //dim light device
                        stringBuilder.Append("+");
                        stringBuilder.Append(";");
                        stringBuilder.Append(rgb.Key);
                        stringBuilder.Append(";");
                        // The second record reuses the RGB key, mNr, Centrale and name, but has
                        // the fixed function 50 in place of Address.mFnc.
                        stringBuilder.Append("50"); //dim light device
                        stringBuilder.Append(";");
                        stringBuilder.Append(rgb.Value.Address.mNr);
                        stringBuilder.Append(";");
                        stringBuilder.Append(rgb.Value.Centrale);
                        stringBuilder.Append(";");
                        stringBuilder.AppendLine(rgb.Value.Name);

                        // The extra device always gets the configuration line "c;e;false".
                        stringBuilder.Append("c");
                        stringBuilder.Append(";");
                        stringBuilder.Append("e");
                        stringBuilder.Append(";");
                        stringBuilder.Append("false"); 
                        stringBuilder.AppendLine();

                        stringBuilder.Append("-");
                        stringBuilder.Append(";");
                        stringBuilder.Append("O");
                        stringBuilder.Append(";");
                        // Its address line also uses 50 rather than Address.mFnc, so it matches
                        // the header above. It is again followed by the interface's "i" bus
                        // segment.
                        stringBuilder.Append("50");  //dim light device
                        stringBuilder.Append(";");
                        stringBuilder.Append(rgb.Value.Address.CentralUnit);
                        stringBuilder.Append(";");
                        stringBuilder.Append(rgb.Value.Address.mNr);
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
                catch (Exception e)
                {
                    // Both records of one RGB share this guard. A failure in the second record
                    // leaves the first record already written.
                    innerLogStream.OnNext(new LogEntry(Origin.Workbench, "Write Doip Config", "DevicesWriter", "Failed to writing rgb " + rgb.Key.ToString() + " on input interface " + inputInterface.Name + ". " + e.Message, e.StackTrace, LogLevel.Error));
                }
            }
        }

        #endregion

        #region output
        /*
        *********************************************
        * OutputDevices
        *********************************************
        */
        private void WriteFanExhaust(Interface outputInterface, StringBuilder stringBuilder, Func<TTFncSet, TTDevice> getTragetFunction)
        {
            // Writes fan-exhaust records. The mapped speed line and the function-set output are
            // written only when at least one function set has a device. The delegate
            // getTragetFunction is passed on unchanged to the function-set writer.
            foreach (var fan in outputInterface.mFans)
            {
                // This is an exact type comparison, so types derived from TTFan are skipped
                // without any log entry.
                if (fan.Value.GetType() == typeof(TTFan))
                {
                    TTFan fanexhaust = (TTFan)fan.Value;
                    try
                    {
                        innerLogStream.OnNext(new LogEntry(Origin.Workbench, "Write Doip Config", "DevicesWriter", "Start writing fanexhaust " + fanexhaust.Name, LogLevel.Debug));

                        //only a device of type fan can be serialized to a fanexhaust in ini

                        //add fan to ini
                        stringBuilder.Append("+");
                        // The header fields are "+", the fan key, Fnc, Load, Centrale and the
                        // name. They come from the fan itself, not from an Address object.
                        stringBuilder.Append(";");
                        stringBuilder.Append(fan.Key);
                        stringBuilder.Append(";");
                        stringBuilder.Append(fan.Value.Fnc);
                        stringBuilder.Append(";");
                        stringBuilder.Append(fan.Value.Load);
                        stringBuilder.Append(";");
                        stringBuilder.Append(fan.Value.Centrale);
                        stringBuilder.Append(";");
                        stringBuilder.AppendLine(fan.Value.Name);

                        //add screen configuration to fan/ ini
                        stringBuilder.Append("o");
                        // The screen line is "o;p;Icon;Room". WriteVentilation writes the same two
                        // values in the reverse order.
                        stringBuilder.Append(";");
                        stringBuilder.Append("p");
                        stringBuilder.Append(";");
                        stringBuilder.Append(fan.Value.Icon);
                        stringBuilder.Append(";");
                        stringBuilder.Append(fan.Value.Room);
                        stringBuilder.AppendLine();

                        // Supported fan speeds are written as their integer value.
                        stringBuilder.Append("c");
                        stringBuilder.Append(";");
                        stringBuilder.Append("f");
                        stringBuilder.Append(";");
                        stringBuilder.Append((int)fan.Value.SupportedFanSpeeds);
                        stringBuilder.AppendLine();

                        // The query is lazy and runs again for Any, FirstOrDefault and Skip. The
                        // three calls see the same entries only while mFunctionSetList is left
                        // unchanged in between.
                        var mappedAddresses = fan.Value.mFunctionSetList.Where(x => x.Value.HasDevice());
                        // If no function set has a device, the record ends after the "c;f" line.
                        // There is then no "M" line, no second "c;f" line and no function-set
                        // output.
                        if (mappedAddresses.Any())
                        {
                            // lowSpeed is just the first mapped entry in enumeration order. Any
                            // has already returned true, so FirstOrDefault finds a real entry
                            // here.
                            var lowSpeed = mappedAddresses.FirstOrDefault();
                            stringBuilder.Append("M");
                            stringBuilder.Append(";");
                            stringBuilder.Append("ceil");
                            stringBuilder.Append(";");
                            
                            // The "M;ceil" line starts with the ventilation control type as an
                            // integer, followed by key;mFnc;Centrale;Load for the first mapped
                            // set.
                            stringBuilder.Append((int)fan.Value.VentilationControlType);
                            stringBuilder.Append(";");
                            stringBuilder.Append(lowSpeed.Key);
                            stringBuilder.Append(";");
                            stringBuilder.Append(lowSpeed.Value.mFnc);
                            stringBuilder.Append(";");
                            stringBuilder.Append(lowSpeed.Value.Centrale);
                            stringBuilder.Append(";");
                            stringBuilder.Append(lowSpeed.Value.Load);
                            // Each later set is prefixed with ";", so no trailing separator is
                            // left. For example, sets 1 and 2 give
                            // "...;1;fnc;cent;load;2;fnc;cent;load".
                            foreach (var additionalspeed in mappedAddresses.Skip(1))
                            {
                                stringBuilder.Append(";");
                                stringBuilder.Append(additionalspeed.Key);
                                stringBuilder.Append(";");
                                stringBuilder.Append(additionalspeed.Value.mFnc);
                                stringBuilder.Append(";");
                                stringBuilder.Append(additionalspeed.Value.Centrale);
                                stringBuilder.Append(";");
                                stringBuilder.Append(additionalspeed.Value.Load);
                            }
                            stringBuilder.AppendLine();

                            // The "c;f" speed line is repeated after the "M" line. It is followed
                            // by writeFunctionSet.WriteFunctionSet with the fan, the builder,
                            // getTragetFunction and true.
                            stringBuilder.Append("c");
                            stringBuilder.Append(";");
                            stringBuilder.Append("f");
                            stringBuilder.Append(";");
                            stringBuilder.Append((int)fan.Value.SupportedFanSpeeds);
                            stringBuilder.AppendLine();

                            //add fan to the functionsets
                            writeFunctionSet.WriteFunctionSet(fanexhaust, stringBuilder, getTragetFunction, true);
                        }
                    }

                    catch (Exception e)
                    {
                        // The failure is logged by the fan's name, and the loop continues with the
                        // next fan.
                        innerLogStream.OnNext(new LogEntry(Origin.Workbench, "Write Doip Config", "DevicesWriter", "Failed to writing fanexhaust  " + fanexhaust.Name + ". " + e.Message, e.StackTrace, LogLevel.Error));
                    }
                }
            }
        }

        /// <summary>
        /// Writes one ventilation record per entry. The record is a header with an external id, a
        /// screen line, and an address line ending in the output interface's bus segment.
        /// </summary>
        private void WriteVentilation(Interface outputInterface, StringBuilder stringBuilder)
        {
            foreach (var ventilation in outputInterface.mVentilation)
            {
                try
                {
                    innerLogStream.OnNext(new LogEntry(Origin.Workbench, "Write Doip Config", "DevicesWriter", "Start writing ventilation " + ventilation.Value.Name, LogLevel.Debug));


                    // The header fields are "+", the key, the address mFnc and mNr, Centrale and
                    // the name, plus ExternalId as a final field that ends the line.
                    stringBuilder.Append("+");
                    stringBuilder.Append(";");
                    stringBuilder.Append(ventilation.Key);
                    stringBuilder.Append(";");
                    stringBuilder.Append(ventilation.Value.Address.mFnc);
                    stringBuilder.Append(";");
                    stringBuilder.Append(ventilation.Value.Address.mNr);
                    stringBuilder.Append(";");
                    stringBuilder.Append(ventilation.Value.Centrale);
                    stringBuilder.Append(";");
                    stringBuilder.Append(ventilation.Value.Name);
                    stringBuilder.Append(";");
                    stringBuilder.AppendLine(ventilation.Value.ExternalId);

                    // The screen line is "o;p;Room;Icon", with Room before Icon, the reverse of
                    // the fan-exhaust order.
                    stringBuilder.Append("o");
                    stringBuilder.Append(";");
                    stringBuilder.Append("p");
                    stringBuilder.Append(";");
                    stringBuilder.Append(ventilation.Value.Room);
                    stringBuilder.Append(";");
                    stringBuilder.Append(ventilation.Value.Icon);
                    stringBuilder.AppendLine();


                    // The address line is "-;O;mFnc;CentralUnit;mNr;" followed on the same line by
                    // "i" and the output interface's central unit, Autobus and AutobusAddress.
                    stringBuilder.Append("-");
                    stringBuilder.Append(";");
                    stringBuilder.Append("O");
                    stringBuilder.Append(";");
                    stringBuilder.Append(ventilation.Value.Address.mFnc);
                    stringBuilder.Append(";");
                    stringBuilder.Append(ventilation.Value.Address.CentralUnit);
                    stringBuilder.Append(";");
                    stringBuilder.Append(ventilation.Value.Address.mNr);
                    stringBuilder.Append(";");

                    stringBuilder.Append("i");
                    stringBuilder.Append(";");
                    stringBuilder.Append(outputInterface.BusAddress.CentralUnit);
                    stringBuilder.Append(";");
                    stringBuilder.Append(outputInterface.BusAddress.Autobus);
                    stringBuilder.Append(";");
                    stringBuilder.Append(outputInterface.BusAddress.AutobusAddress);
                    stringBuilder.AppendLine();
                }
                catch (Exception e)
                {
                    // A failure is logged with the ventilation name, and writing continues with
                    // the next ventilation entry.
                    innerLogStream.OnNext(new LogEntry(Origin.Workbench, "Write Doip Config", "DevicesWriter", "Failed to writing ventilation  " + ventilation.Value.Name + ". " + e.Message, e.StackTrace, LogLevel.Error));
                }
            }
        }
        #endregion
    }
}
