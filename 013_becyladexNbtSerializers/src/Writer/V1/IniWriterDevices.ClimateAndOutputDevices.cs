/*
 * Writes climate-control outputs, output devices and OLED displays as semicolon-separated text
 * lines into a shared StringBuilder. A climate sensor goes through
 * WriteClimateControlHeatCoolOutput, WriteClimateControlVentingOutput or
 * WriteClimateControlDryingOutput, which choose a writer by output type; each writer emits an "M"
 * target line and then "c" configuration lines. Output devices (dimmers, DALI drivers, relays,
 * motors, fan coils) are written per interface as a "+" header line, an "o;p" options line,
 * configuration lines and, for most types, a "-;O" address line. Each device is wrapped in its own
 * try/catch that logs to innerLogStream, so one failing device does not stop the rest. The class
 * fields writeFunctionSet, HashcodeMapOfFancoils and OtherClassTable supply function sets, fan
 * coil lookups and OLED fonts.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using System.IO;
using System.Reactive.Subjects;
using be.cyladex.nbtbase.classes;
using be.cyladex.nbtbase.constants;
using be.cyladex.nbtbase.interfaces;
using be.cyladex.nbtfile.doip;
using be.cyladex.nbtfile.doip.interfaces;
using be.cyladex.nbtfile.doip.motors;
using be.cyladex.oledtable.oledtable;
using be.cyladex.nbtfile.doip.Definitions;
using be.cyladex.nbtbase.doip;
using be.cyladex.NbtSerializers.Extensions;
using System.Runtime.CompilerServices;

namespace be.cyladex.NbtSerializers.Writer.V1
{
    public sealed partial class IniWriterDevices : ILogProvider, IDisposable
    {
        #region ---------- Helpers ----------


        /// <summary>
        /// Writes the "M" target line of a relay-style output, then an optional "c;d" analog delta
        /// line, then the sensor's function set. The mode string picks the three heating or three
        /// cooling outputs. Any other mode leaves the list empty, so the line ends after the output
        /// type. Only outputs that hold a device are written, so the number of fields varies: with
        /// HeatingOutput1 and HeatingOutput3 set and HeatingOutput2 empty, the line ends with two
        /// triples.
        /// </summary>
        private void WriteClimateControlStandardHeatCoolOutput(TTSensor sensor, StringBuilder stringBuilder, string heatOrCoolmode, TTSensorEx.OutputType outputType, Func<TTFncSet, TTDevice> getTragetFunction, bool writeDelata = false)
        {
            // Outputs are added in the order 1, 2, 3, and Where keeps that order, so the triples
            // on the line follow the output numbers.
            List<TTFncSet> outputs = new List<TTFncSet>();

            if (heatOrCoolmode == "h")
            {
                outputs.Add(sensor.HeatingOutput1);
                outputs.Add(sensor.HeatingOutput2);
                outputs.Add(sensor.HeatingOutput3);
            }
            else if (heatOrCoolmode == "c")
            {
                outputs.Add(sensor.CoolingOutput1);
                outputs.Add(sensor.CoolingOutput2);
                outputs.Add(sensor.CoolingOutput3);
            }

            //Output: 11 & 14
            stringBuilder.Append("M");
            stringBuilder.Append(";");
            stringBuilder.Append(heatOrCoolmode);
            stringBuilder.Append(";");
            // The sensor's own fields come in the order function, load, central unit.
            stringBuilder.Append(sensor.Fnc);
            stringBuilder.Append(";");
            stringBuilder.Append(sensor.Load);
            stringBuilder.Append(";");
            stringBuilder.Append(sensor.Centrale);
            stringBuilder.Append(";");
            // The output type is written as its integer enum value, so the numbering of
            // TTSensorEx.OutputType is part of the file layout.
            stringBuilder.Append((int)outputType);

            // An output without a device leaves no empty placeholder; later outputs simply move up
            // one position on the line.
            foreach (var item in outputs.Where(x => x.HasDevice()))
            {
                stringBuilder.Append(";");
                // Each output triple is written as function, central unit, load, which is a
                // different order from the sensor fields above it.
                stringBuilder.Append(item.mFnc);
                stringBuilder.Append(";");
                stringBuilder.Append(item.Centrale);
                stringBuilder.Append(";");
                stringBuilder.Append(item.Load);
            }

            // The line is ended even when no output was added.
            stringBuilder.AppendLine();

            //Analog Delta
            if (writeDelata)
            {
                // This "c;d" line is written only when the dispatcher passes true, which it does
                // for the two-step and three-step output types.
                stringBuilder.Append("c");
                stringBuilder.Append(";");
                stringBuilder.Append("d");
                stringBuilder.Append(";");
                stringBuilder.Append(sensor.AnalogDelta.ToString(ProsoftClass.floatFormatter));
                stringBuilder.AppendLine();
            }


            // The function set is written after the M line and the optional delta line. This path
            // passes true as the last argument, while the analog path passes false.
            writeFunctionSet.WriteFunctionSet(sensor, stringBuilder, heatOrCoolmode, getTragetFunction, true);
        }

        /// <summary>
        /// Writes the "M" line of an analog control output. Output 2 is the controlled device and
        /// is always written; output 1 is appended only when it has a device. An unconditional
        /// "c;a" delta line and the function set follow. Example: a heating sensor with output 2
        /// set and output 1 empty gives a line that ends after a single triple.
        /// </summary>
        private void WriteClimateControlDimmerHeatCoolOutput(TTSensor sensor, StringBuilder stringBuilder, string heatOrCoolmode, TTSensorEx.OutputType outputType, Func<TTFncSet, TTDevice> getTragetFunction)
        {
            // Output 2 is written without a HasDevice check, whereas output 1 is checked in the if
            // below. A mode other than "h" selects the cooling outputs.
            TTFncSet fncHeating = heatOrCoolmode == "h" ? sensor.HeatingOutput2 : sensor.CoolingOutput2;
            TTFncSet fancSet = heatOrCoolmode == "h" ? sensor.HeatingOutput1 : sensor.CoolingOutput1;

            //Target: 11 & 14
            stringBuilder.Append("M");
            stringBuilder.Append(";");
            stringBuilder.Append(heatOrCoolmode);
            stringBuilder.Append(";");
            stringBuilder.Append(sensor.Fnc);
            stringBuilder.Append(";");
            stringBuilder.Append(sensor.Load);
            stringBuilder.Append(";");
            stringBuilder.Append(sensor.Centrale);
            stringBuilder.Append(";");
            stringBuilder.Append((int)outputType); //<Target Output Type>
            stringBuilder.Append(";");
            stringBuilder.Append(fncHeating.mFnc);
            stringBuilder.Append(";");
            stringBuilder.Append(fncHeating.Centrale);
            stringBuilder.Append(";");
            stringBuilder.Append(fncHeating.Load);

            // The second triple is present only when output 1 holds a device, so a reader sees
            // either one or two triples here.
            if (fancSet.HasDevice())
            {
                stringBuilder.Append(";");
                stringBuilder.Append(fancSet.mFnc);
                stringBuilder.Append(";");
                stringBuilder.Append(fancSet.Centrale);
                stringBuilder.Append(";");
                stringBuilder.Append(fancSet.Load);
            }

            stringBuilder.AppendLine();

            //Analog Delta
            stringBuilder.Append("c");
            stringBuilder.Append(";");
            // The delta line of this writer is tagged "a", where the other writers tag it "d". It
            // is written for every analog output, with no flag controlling it.
            stringBuilder.Append("a");
            stringBuilder.Append(";");
            stringBuilder.Append(sensor.AnalogDelta.ToString(ProsoftClass.floatFormatter));
            stringBuilder.AppendLine();

            // The function set goes last; false is passed here, where the relay-style path passes
            // true.
            writeFunctionSet.WriteFunctionSet(sensor, stringBuilder, heatOrCoolmode, getTragetFunction, false);
        }

        /// <summary>
        /// Writes the target of a fan coil output. The fan coil is found through output 1, and its
        /// own bus address is written, not the output's fields. The method then writes a "c;f"
        /// always-on line and a "c;d" delta line. No function set is written on this path.
        /// </summary>
        private void WriteClimateControlFancoilHeatCoolOutput(TTSensor sensor, StringBuilder stringBuilder, string heatOrCoolmode, TTSensorEx.OutputType outputType)
        {
            TTFncSet heating = heatOrCoolmode == "h" ? sensor.HeatingOutput1 : sensor.CoolingOutput1;
            // The key is the hash code of output 1's source address. The map must already hold the
            // same hash code for this fan coil, or the lookup finds nothing.
            TTFanCoil fanCoil = HashcodeMapOfFancoils[heating.GetSourceAdres().GetHashCode()];

            //Target: 11 & 14
            stringBuilder.Append("M");
            stringBuilder.Append(";");
            stringBuilder.Append(heatOrCoolmode);
            stringBuilder.Append(";");
            stringBuilder.Append(sensor.Fnc);
            stringBuilder.Append(";");
            stringBuilder.Append(sensor.Load);
            stringBuilder.Append(";");
            stringBuilder.Append(sensor.Centrale);
            stringBuilder.Append(";");
            stringBuilder.Append((int)outputType);
            stringBuilder.Append(";");
            // The fan coil address is written as function, central unit, number, in place of the
            // function, central unit, load triple used by the relay writers.
            stringBuilder.Append(fanCoil.Address.mFnc);
            stringBuilder.Append(";");
            stringBuilder.Append(fanCoil.Address.CentralUnit);
            stringBuilder.Append(";");
            stringBuilder.Append(fanCoil.Address.mNr);
            stringBuilder.AppendLine();

            //Always On
            bool alwaysOn = heatOrCoolmode == "h" ? fanCoil.FanHeatingAlwaysOn : fanCoil.FanCoolingAlwaysOn;

            // Any mode other than "h" takes the cooling always-on flag. StringBuilder.Append(bool)
            // writes the flag as "True" or "False".
            stringBuilder.Append("c");
            stringBuilder.Append(";");
            stringBuilder.Append("f");
            stringBuilder.Append(";");
            stringBuilder.Append(alwaysOn);
            stringBuilder.Append(";");
            // The raw enum value of SupportedFanSpeeds is written here, while WriteFancoils writes
            // it plus one: a value of 2 gives "2" here and "3" there.
            stringBuilder.Append((int)fanCoil.SupportedFanSpeeds);
            stringBuilder.AppendLine();

            //Analog Delta
            stringBuilder.Append("c");
            stringBuilder.Append(";");
            stringBuilder.Append("d");
            stringBuilder.Append(";");
            stringBuilder.Append(sensor.AnalogDelta.ToString(ProsoftClass.floatFormatter));
            stringBuilder.AppendLine();
        }

        /// <summary>
        /// Writes an HVAC heat or cool target. The target fields are the parent input interface's
        /// bus address (central unit, autobus, autobus address), not an output device. A "c;hvac"
        /// line and a "c;d" delta line follow. The switch-off flag is decided by the caller.
        /// </summary>
        private void WriteClimateControlHvacHeatCoolOutput(TTSensor sensor, InputInterface parent, StringBuilder stringBuilder, string heatOrCoolmode, TTSensorEx.OutputType outputType, bool switchOffAfterModeSwitch)
        {
            BusAdres adres = parent.BusAddress;

            //Target: 11 & 14
            stringBuilder.Append("M");
            stringBuilder.Append(";");
            stringBuilder.Append(heatOrCoolmode);
            stringBuilder.Append(";");
            stringBuilder.Append(sensor.Fnc);
            stringBuilder.Append(";");
            stringBuilder.Append(sensor.Load);
            stringBuilder.Append(";");
            stringBuilder.Append(sensor.Centrale);
            stringBuilder.Append(";");
            stringBuilder.Append((int)outputType);
            stringBuilder.Append(";");
            stringBuilder.Append(adres.CentralUnit);
            stringBuilder.Append(";");
            stringBuilder.Append(adres.Autobus);
            stringBuilder.Append(";");
            stringBuilder.Append(adres.AutobusAddress);
            stringBuilder.AppendLine();

            //Hvac Function
            stringBuilder.Append("c");
            stringBuilder.Append(";");
            stringBuilder.Append("hvac");
            stringBuilder.Append(";");
            // The flag and HasAutoSpeed are written as "True" or "False".
            stringBuilder.Append(switchOffAfterModeSwitch);
            stringBuilder.Append(";");
            stringBuilder.Append(sensor.SpeedCount);
            stringBuilder.Append(";");
            stringBuilder.Append(sensor.HasAutoSpeed);
            stringBuilder.Append(";");
            // In this writer the last field is the fixed text "3"; the venting and drying writers
            // put SpeedCount in that position.
            stringBuilder.Append("3");
            stringBuilder.AppendLine();

            //Analog Delta
            stringBuilder.Append("c");
            stringBuilder.Append(";");
            stringBuilder.Append("d");
            stringBuilder.Append(";");
            stringBuilder.Append(sensor.AnalogDelta.ToString(ProsoftClass.floatFormatter));
            stringBuilder.AppendLine();
        }

        /// <summary>
        /// Writes an HVAC venting target. It has the same layout as the HVAC heat/cool writer, but
        /// the mode is fixed to "v", SpeedCount is written twice on the "c;hvac" line, and no delta
        /// line is written.
        /// </summary>
        private void WriteClimateControlHvacVentingOutput(TTSensor sensor, InputInterface parent, StringBuilder stringBuilder, TTSensorEx.OutputType outputType, bool switchOffAfterModeSwitch)
        {
            BusAdres adres = parent.BusAddress;

            //Target: 11 & 14
            stringBuilder.Append("M");
            stringBuilder.Append(";");
            // The mode field is the literal "v" rather than a caller-supplied mode.
            stringBuilder.Append("v");
            stringBuilder.Append(";");
            stringBuilder.Append(sensor.Fnc);
            stringBuilder.Append(";");
            stringBuilder.Append(sensor.Load);
            stringBuilder.Append(";");
            stringBuilder.Append(sensor.Centrale);
            stringBuilder.Append(";");
            stringBuilder.Append((int)outputType);
            stringBuilder.Append(";");
            stringBuilder.Append(adres.CentralUnit);
            stringBuilder.Append(";");
            stringBuilder.Append(adres.Autobus);
            stringBuilder.Append(";");
            stringBuilder.Append(adres.AutobusAddress);
            stringBuilder.AppendLine();

            //Hvac Function
            stringBuilder.Append("c");
            stringBuilder.Append(";");
            stringBuilder.Append("hvac");
            stringBuilder.Append(";");
            stringBuilder.Append(switchOffAfterModeSwitch);
            stringBuilder.Append(";");
            stringBuilder.Append(sensor.SpeedCount);
            stringBuilder.Append(";");
            stringBuilder.Append(sensor.HasAutoSpeed);
            stringBuilder.Append(";");
            // SpeedCount is repeated in the final field.
            stringBuilder.Append(sensor.SpeedCount);
            stringBuilder.AppendLine();
        }

        /// <summary>
        /// Writes an HVAC drying target with the same layout as venting, with the mode field fixed
        /// to "d". That "d" sits in the mode position of an M line, not in the tag position of a
        /// "c" line.
        /// </summary>
        private void WriteClimateControlHvacDryingOutput(TTSensor sensor, InputInterface parent, StringBuilder stringBuilder, TTSensorEx.OutputType outputType, bool switchOffAfterModeSwitch)
        {
            BusAdres adres = parent.BusAddress;

            //Target: 11 & 14
            stringBuilder.Append("M");
            stringBuilder.Append(";");
            stringBuilder.Append("d");
            stringBuilder.Append(";");
            stringBuilder.Append(sensor.Fnc);
            stringBuilder.Append(";");
            stringBuilder.Append(sensor.Load);
            stringBuilder.Append(";");
            stringBuilder.Append(sensor.Centrale);
            stringBuilder.Append(";");
            stringBuilder.Append((int)outputType);
            stringBuilder.Append(";");
            stringBuilder.Append(adres.CentralUnit);
            stringBuilder.Append(";");
            stringBuilder.Append(adres.Autobus);
            stringBuilder.Append(";");
            stringBuilder.Append(adres.AutobusAddress);
            stringBuilder.AppendLine();

            //Hvac Function
            stringBuilder.Append("c");
            stringBuilder.Append(";");
            stringBuilder.Append("hvac");
            stringBuilder.Append(";");
            stringBuilder.Append(switchOffAfterModeSwitch);
            stringBuilder.Append(";");
            stringBuilder.Append(sensor.SpeedCount);
            stringBuilder.Append(";");
            stringBuilder.Append(sensor.HasAutoSpeed);
            stringBuilder.Append(";");
            stringBuilder.Append(sensor.SpeedCount);
            stringBuilder.AppendLine();
        }

        /// <summary>
        /// Only the Hvac and IrCookie output types produce output here; any other type writes
        /// nothing. The switch-off flag is true only when neither the heating nor the cooling
        /// method equals the matching function. Example: heating set to afzuiging and cooling set
        /// to anything else gives false.
        /// </summary>
        private void WriteClimateControlVentingOutput(TTSensor sensor, InputInterface parent, StringBuilder stringBuilder, TTSensorEx.OutputType outputType)
        {
            if (outputType == TTSensorEx.OutputType.Hvac)
            {
                // The negated == on the cooling side is the same test as !=, so both sides check
                // "not afzuiging", joined with &&.
                WriteClimateControlHvacVentingOutput(sensor, parent, stringBuilder, outputType, sensor.HeatingControlMethode != Functions.afzuiging && !(sensor.CoolingControlMethode == Functions.afzuiging));
                return;
            }

            if (outputType == TTSensorEx.OutputType.IrCookie)
            {
                // IrCookie uses the same rule as Hvac, but compares against IR_Koker.
                WriteClimateControlHvacVentingOutput(sensor, parent, stringBuilder, outputType, sensor.HeatingControlMethode != Functions.IR_Koker && !(sensor.CoolingControlMethode == Functions.IR_Koker));
                return;
            }
        }

        /// <summary>
        /// Uses the same type selection and the same switch-off rule as the venting dispatcher, but
        /// calls the drying writer.
        /// </summary>
        private void WriteClimateControlDryingOutput(TTSensor sensor, InputInterface parent, StringBuilder stringBuilder, TTSensorEx.OutputType outputType)
        {
            if (outputType == TTSensorEx.OutputType.Hvac)
            {
                WriteClimateControlHvacDryingOutput(sensor, parent, stringBuilder, outputType, sensor.HeatingControlMethode != Functions.afzuiging && !(sensor.CoolingControlMethode == Functions.afzuiging));
                return;
            }

            if (outputType == TTSensorEx.OutputType.IrCookie)
            {
                WriteClimateControlHvacDryingOutput(sensor, parent, stringBuilder, outputType, sensor.HeatingControlMethode != Functions.IR_Koker && !(sensor.CoolingControlMethode == Functions.IR_Koker));
                return;
            }
        }

        /// <summary>
        /// Chooses the heat/cool writer by output type. StandardRelay, Flag and LocalMood use the
        /// relay-style writer without a delta line. TwoSetsAnd, TwoStepsOr, ThreeSetsAnd and
        /// ThreeStepsOr use it with a delta line. AnalogControl goes to the analog writer,
        /// FanCoilUnit to the fan coil writer, and Hvac and IrCookie to the HVAC writer. Any other
        /// type writes nothing. The parent interface is used only on the HVAC paths.
        /// </summary>
        private void WriteClimateControlHeatCoolOutput(TTSensor sensor, InputInterface parent, StringBuilder stringBuilder, string mode, TTSensorEx.OutputType outputType, Func<TTFncSet, TTDevice> getTragetFunction)
        {
            if (outputType == TTSensorEx.OutputType.StandardRelay)
            {
                WriteClimateControlStandardHeatCoolOutput(sensor, stringBuilder, mode, outputType, getTragetFunction, false);
                return;
            }

            if (outputType == TTSensorEx.OutputType.AnalogControl)
            {
                WriteClimateControlDimmerHeatCoolOutput(sensor, stringBuilder, mode, outputType, getTragetFunction);
                return;
            }

            if (outputType == TTSensorEx.OutputType.TwoSetsAnd)
            {
                // The two-step and three-step types differ from StandardRelay only in the true
                // delta flag, which adds the "c;d" line.
                WriteClimateControlStandardHeatCoolOutput(sensor, stringBuilder, mode, outputType, getTragetFunction, true);
                return;
            }

            if (outputType == TTSensorEx.OutputType.TwoStepsOr)
            {
                WriteClimateControlStandardHeatCoolOutput(sensor, stringBuilder, mode, outputType, getTragetFunction, true);
                return;
            }

            if (outputType == TTSensorEx.OutputType.ThreeSetsAnd)
            {
                WriteClimateControlStandardHeatCoolOutput(sensor, stringBuilder, mode, outputType, getTragetFunction, true);
                return;
            }

            if (outputType == TTSensorEx.OutputType.ThreeStepsOr)
            {
                WriteClimateControlStandardHeatCoolOutput(sensor, stringBuilder, mode, outputType, getTragetFunction, true);
                return;
            }

            if (outputType == TTSensorEx.OutputType.Flag)
            {
                WriteClimateControlStandardHeatCoolOutput(sensor, stringBuilder, mode, outputType, getTragetFunction, false);
                return;
            }

            if (outputType == TTSensorEx.OutputType.LocalMood)
            {
                WriteClimateControlStandardHeatCoolOutput(sensor, stringBuilder, mode, outputType, getTragetFunction, false);
                return;
            }

            if (outputType == TTSensorEx.OutputType.FanCoilUnit)
            {
                // The fan coil path takes neither getTragetFunction nor parent, because it writes
                // no function set and its address comes from the fan coil map.
                WriteClimateControlFancoilHeatCoolOutput(sensor, stringBuilder, mode, outputType);
                return;
            }

            if (outputType == TTSensorEx.OutputType.Hvac)
            {
                // The flag here joins its two tests with ||, so it is false only when both heating
                // and cooling use afzuiging. The venting and drying dispatchers join them with &&.
                // Example: heating afzuiging with cooling different gives true here and false for
                // venting.
                WriteClimateControlHvacHeatCoolOutput(sensor, parent, stringBuilder, mode, outputType, sensor.HeatingControlMethode != Functions.afzuiging || !(sensor.CoolingControlMethode == Functions.afzuiging));
                return;
            }

            if (outputType == TTSensorEx.OutputType.IrCookie)
            {
                // IrCookie is the last case, so the method ends after this call without a return.
                WriteClimateControlHvacHeatCoolOutput(sensor, parent, stringBuilder, mode, outputType, sensor.HeatingControlMethode != Functions.IR_Koker || !(sensor.CoolingControlMethode == Functions.IR_Koker));
            }
        }

        /// <summary>
        /// Writes every dimmer of the interface in the dictionary's enumeration order; each key is
        /// the dimmer's index on the interface. The device type list is passed through only for the
        /// power FET check in WriteDimmer.
        /// </summary>
        private void WriteDimmers(Interface outputInterface, StringBuilder stringBuilder, List<TdsInterfaceOutputDeviceType> interfaceOuputDeviceTypes)
        {
            foreach (KeyValuePair<int, TTDimmer> dimmer in outputInterface.mDimmers)
            {
                // A dimmer that fails is logged and skipped, so the others are still written.
                // Whatever it appended before the exception is removed from the builder.
                int lengthBeforeDimmer = stringBuilder.Length;
                try
                {
                    WriteDimmer(outputInterface, stringBuilder, interfaceOuputDeviceTypes, dimmer.Key, dimmer.Value);
                }
                catch (Exception ex)
                {
                    stringBuilder.Length = lengthBeforeDimmer;
                    innerLogStream.OnNext(new LogEntry(Origin.File, "Write Doip Config", "DevicesWriter", "Failed to writing dimmer " + dimmer.Value.Name + ". " + ex.Message, ex.StackTrace, LogLevel.ERROR));
                }
            }
        }

        /// <summary>
        /// Writes one dimmer as a "+" line with its minimum level, an "o;p" line, the power FET
        /// settings when the interface has power FET dimmers, and its output line.
        /// </summary>
        private void WriteDimmer(Interface outputInterface, StringBuilder stringBuilder, List<TdsInterfaceOutputDeviceType> interfaceOuputDeviceTypes, int indexOnInterface, TTDimmer dimmer)
        {
            // Logs a debug entry before anything is appended for this dimmer.
            innerLogStream.OnNext(new LogEntry(Origin.Workbench, "Write Doip Config", "DevicesWriter", "Start writing dimmer " + dimmer.Name, LogLevel.Debug));

            // The device type on the "+" line is the dimmer's own Fnc. The minimum dim level is
            // appended to the same line before it is ended.
            WriteOutputDeviceLine(indexOnInterface, dimmer.Fnc, dimmer, stringBuilder);
            stringBuilder.Append(";");
            stringBuilder.Append(dimmer.MinimumDimLevel);
            stringBuilder.AppendLine();

            // Passes the dimmer's power and option to the shared "o;p" writer; the motor and fan
            // coil writers write that line without these two fields.
            WriteOutputOptions(dimmer.Icon, dimmer.Room, dimmer.mPower, dimmer.Option, stringBuilder);

            // The reader makes a power FET dimmer only when the interface's dimmer type says so.
            if (dimmer is TTPowerFetDimmer powerFetDimmer &&
                interfaceOuputDeviceTypes.First(x => x.DeviceType == "Dimmer").DimmerType == "POWER_FET")
            {
                // Reached only for a TTPowerFetDimmer. Because && short-circuits, the First lookup
                // runs only for those dimmers. If the list has no "Dimmer" entry, First throws,
                // and WriteDimmers catches the exception and trims the builder. The "c;f" line
                // holds the lamp type, the edge type as an int, the curve id and a trailing 0.
                stringBuilder.Append("c");
                stringBuilder.Append(";");
                stringBuilder.Append("f");
                stringBuilder.Append(";");
                stringBuilder.Append(powerFetDimmer.LampTypeId);
                stringBuilder.Append(";");
                stringBuilder.Append((int)powerFetDimmer.EdgeType);
                stringBuilder.Append(";");
                // A missing curve type is written as id 0, so the field is never empty.
                stringBuilder.Append((powerFetDimmer.CurveType == null) ? 0 : powerFetDimmer.CurveType.Id);
                stringBuilder.Append(";");
                stringBuilder.Append(0);
                stringBuilder.AppendLine();
            }

            // The address line closes the dimmer's record, after any power FET line.
            WriteOutputAddress(outputInterface, dimmer, stringBuilder);
        }

        /// <summary>
        /// Writes the dimmers of a DALI interface as DALI drivers (device type 221).
        /// </summary>
        private void WriteDali2Drivers(Interface outputInterface, StringBuilder stringBuilder)
        {
            // Each dimmer is written with the fixed device type 0xdd in place of its own Fnc, and
            // with no minimum level or power FET line. A failure is logged and the loop moves on
            // to the next dimmer.
            foreach (var dimmer in outputInterface.mDimmers)
            {
                try
                {
                    innerLogStream.OnNext(new LogEntry(Origin.Workbench, "Write Doip Config", "DevicesWriter", "Start writing dali driver " + dimmer.Value.Name, LogLevel.Debug));

                    WriteOutputDeviceLine(dimmer.Key, 0xdd, dimmer.Value, stringBuilder);
                    // The "+" line is ended right after the name, because DALI drivers add no
                    // extra fields.
                    stringBuilder.AppendLine();
                    WriteOutputOptions(dimmer.Value.Icon, dimmer.Value.Room, dimmer.Value.mPower, dimmer.Value.Option, stringBuilder);
                    WriteOutputAddress(outputInterface, dimmer.Value, stringBuilder);
                }
                catch (Exception e)
                {
                    innerLogStream.OnNext(new LogEntry(Origin.Workbench, "Write Doip Config", "DevicesWriter", "Failed to writing dali driver " + dimmer.Value.Name + ". " + e.Message, e.StackTrace, LogLevel.Error));
                }
            }
        }

        /// <summary>
        /// Writes the relays with the relay type of the interface at the end of the "+" line.
        /// </summary>
        private void WriteRelais(Interface outputInterface, StringBuilder stringBuilder, string relayType, List<TdsInterfaceOutputDeviceType> interfaceOuputDeviceTypes)
        {
            // Every relay of the interface gets the same relay-type number, because it is computed
            // from the relayType argument alone.
            foreach (var relay in outputInterface.mRelays)
            {
                try
                {
                    innerLogStream.OnNext(new LogEntry(Origin.Workbench, "Write Doip Config", "DevicesWriter", "Start writing relay " + relay.Value.Name, LogLevel.Debug));

                    WriteOutputDeviceLine(relay.Key, relay.Value.Fnc, relay.Value, stringBuilder);
                    stringBuilder.Append(";");
                    // The relay type goes at the end of the "+" line, after the name.
                    stringBuilder.Append(GetRelayTypeAsInt(relayType));
                    stringBuilder.AppendLine();
                    WriteOutputOptions(relay.Value.Icon, relay.Value.Room, relay.Value.mPower, relay.Value.Option, stringBuilder);
                    WriteOutputAddress(outputInterface, relay.Value, stringBuilder);
                }
                catch (Exception e)
                {
                    innerLogStream.OnNext(new LogEntry(Origin.Workbench, "Write Doip Config", "DevicesWriter", "Failed to writing relay " + relay.Value.Name + ". " + e.Message, e.StackTrace, LogLevel.Error));
                }
            }
        }

        /// <summary>
        /// Writes the motors: "+" line, "o;p" line, the timing lines, the sun, wind and limit
        /// switch function sets and the output line.
        /// </summary>
        private void WriteMotors(Interface outputInterface, StringBuilder stringBuilder)
        {
            // Motor records are written as the "+" line, an "o;p" line, the timing and direction
            // lines, the function set and the address line. An exception in any step is logged and
            // the next motor is written.
            foreach (var motor in outputInterface.mMotors)
            {
                try
                {
                    innerLogStream.OnNext(new LogEntry(Origin.Workbench, "Write Doip Config", "DevicesWriter", "Start writing motor " + motor.Value.Name, LogLevel.Debug));

                    WriteOutputDeviceLine(motor.Key, motor.Value.Fnc, motor.Value, stringBuilder);
                    stringBuilder.AppendLine();

                    // This "o;p" line carries only icon and room, without the power and option
                    // fields written by WriteOutputOptions.
                    stringBuilder.Append("o");
                    stringBuilder.Append(";");
                    stringBuilder.Append("p");
                    stringBuilder.Append(";");
                    stringBuilder.Append(motor.Value.Icon);
                    stringBuilder.Append(";");
                    stringBuilder.Append(motor.Value.Room);
                    stringBuilder.AppendLine();

                    // The configuration lines come before the function set and the address line,
                    // so a reader sees the motor timings before its function sets.
                    WriteMotorConfigurations(motor.Value, stringBuilder);
                    writeFunctionSet.WriteFunctionSet(motor.Value, stringBuilder);
                    WriteOutputAddress(outputInterface, motor.Value, stringBuilder);
                }
                catch (Exception e)
                {
                    innerLogStream.OnNext(new LogEntry(Origin.Workbench, "Write Doip Config", "DevicesWriter", "Failed to writing motor " + motor.Value.Name + ". " + e.Message, e.StackTrace, LogLevel.Error));
                }
            }
        }

        /// <summary>
        /// Writes the fan coils: "+" line with control type and speed count (one higher than the
        /// enum value), "o;p" line, "c;t" delays and the speed outputs.
        /// </summary>
        private void WriteFancoils(Interface outputInterface, StringBuilder stringBuilder)
        {
            // Only entries whose value is a TTFanCoil are written; other fan types in mFans are
            // skipped without a log entry.
            foreach (var fan in outputInterface.mFans.Where(x => x.Value is TTFanCoil))
            {
                // The cast happens outside the try, but it cannot fail because the Where above has
                // already filtered the type.
                var fancoil = (TTFanCoil)fan.Value;
                try
                {
                    innerLogStream.OnNext(new LogEntry(Origin.Workbench, "Write Doip Config", "DevicesWriter", "Start writing fancoil " + fancoil.Name, LogLevel.Debug));

                    WriteOutputDeviceLine(fan.Key, fancoil.Fnc, fancoil, stringBuilder);
                    stringBuilder.Append(";");
                    stringBuilder.Append((int)fancoil.VentilationControlType);
                    stringBuilder.Append(";");
                    // The speed count is the enum value plus one: SupportedFanSpeeds with value 2
                    // is written as 3.
                    stringBuilder.Append((int)fancoil.SupportedFanSpeeds + 1);
                    stringBuilder.AppendLine();

                    // Like the motor writer, this "o;p" line has only icon and room.
                    stringBuilder.Append("o");
                    stringBuilder.Append(";");
                    stringBuilder.Append("p");
                    stringBuilder.Append(";");
                    stringBuilder.Append(fancoil.Icon);
                    stringBuilder.Append(";");
                    stringBuilder.Append(fancoil.Room);
                    stringBuilder.AppendLine();

                    stringBuilder.Append("c");
                    stringBuilder.Append(";");
                    stringBuilder.Append("t");
                    stringBuilder.Append(";");
                    // The switch-off delay is written before the switch-on delay.
                    stringBuilder.Append(fancoil.mSwitchOffDelay);
                    stringBuilder.Append(";");
                    stringBuilder.Append(fancoil.mSwitchOnDelay);
                    stringBuilder.AppendLine();

                    // The fan coil record ends with its function set; this method writes no "-;O"
                    // address line for it.
                    writeFunctionSet.WriteFunctionSet(fancoil, stringBuilder);
                }
                catch (Exception e)
                {
                    innerLogStream.OnNext(new LogEntry(Origin.Workbench, "Write Doip Config", "DevicesWriter", "Failed to writing fancoil " + fancoil.Name + ". " + e.Message, e.StackTrace, LogLevel.Error));
                }
            }
        }

        /// <summary>
        /// "+;index;device type;load;centrale;name", without the line break so callers can add
        /// their own fields.
        /// </summary>
        private void WriteOutputDeviceLine(int indexOnInterface, int deviceType, TTDevice device, StringBuilder stringBuilder)
        {
            stringBuilder.Append("+");
            stringBuilder.Append(";");
            stringBuilder.Append(indexOnInterface);
            stringBuilder.Append(";");
            stringBuilder.Append(deviceType);
            stringBuilder.Append(";");
            // Load comes before central unit here, the same order as the sensor fields on an M
            // line.
            stringBuilder.Append(device.Load);
            stringBuilder.Append(";");
            stringBuilder.Append(device.Centrale);
            stringBuilder.Append(";");
            stringBuilder.Append(device.Name);
        }

        /// <summary>
        /// "o;p;icon;room;power;option" of a relay or dimmer.
        /// </summary>
        private void WriteOutputOptions(int icon, int room, int power, bool option, StringBuilder stringBuilder)
        {
            stringBuilder.Append("o");
            stringBuilder.Append(";");
            stringBuilder.Append("p");
            stringBuilder.Append(";");
            stringBuilder.Append(icon);
            stringBuilder.Append(";");
            stringBuilder.Append(room);
            stringBuilder.Append(";");
            stringBuilder.Append(power);
            stringBuilder.Append(";");
            // The option flag is written as "True" or "False".
            stringBuilder.Append(option);
            stringBuilder.AppendLine();
        }

        /// <summary>
        /// The output line of a device, with the bus address of its interface, as for ventilation.
        /// </summary>
        private void WriteOutputAddress(Interface outputInterface, TTDevice device, StringBuilder stringBuilder)
        {
            // The "O" group is the device's own address (function, central unit, number). The "i"
            // group is the bus address of the interface that holds the device.
            stringBuilder.Append("-");
            stringBuilder.Append(";");
            stringBuilder.Append("O");
            stringBuilder.Append(";");
            stringBuilder.Append(device.Address.mFnc);
            stringBuilder.Append(";");
            stringBuilder.Append(device.Address.CentralUnit);
            stringBuilder.Append(";");
            stringBuilder.Append(device.Address.mNr);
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

        /// <summary>
        /// The "c;t" timing line and "c;i" direction line of a motor, in the layout the motor
        /// group writes them.
        /// </summary>
        private void WriteMotorConfigurations(TTMotorBase motor, StringBuilder stringBuilder)
        {
            // The "c;t" line holds run time up, run time down, the two corrections, the slat time
            // times 50, the derived value below, and the level indication as an int.
            stringBuilder.Append("c");
            stringBuilder.Append(";");
            stringBuilder.Append("t");
            stringBuilder.Append(";");
            stringBuilder.Append(motor.RuntimeUp);
            stringBuilder.Append(";");
            stringBuilder.Append(motor.RuntimeDown);
            stringBuilder.Append(";");
            stringBuilder.Append(motor.CorrectionZero);
            stringBuilder.Append(";");
            stringBuilder.Append(motor.CorrectionHundred);
            stringBuilder.Append(";");
            // TotalSlatTime is multiplied by 50 before it is written; this is the only place in
            // the file where that factor appears.
            stringBuilder.Append(motor.TotalSlatTime * 50);
            stringBuilder.Append(";");
            // Half of RuntimeUp, truncated. If that is 0 it becomes 1; otherwise any RuntimeUp
            // below 10 gives 0. Traces: RuntimeUp 1 gives 0, then 1; RuntimeUp 8 gives 4, then 0;
            // RuntimeUp 30 gives 15 and stays 15.
            var milliSeconds = (int)(motor.RuntimeUp * 0.5);
            if (milliSeconds == 0)
            {
                milliSeconds = 1;
            }
            else if (motor.RuntimeUp < 10)
            {
                milliSeconds = 0;
            }

            stringBuilder.Append(milliSeconds);
            stringBuilder.Append(";");
            // AppendLine with a string writes the level indication and ends the line in one call.
            stringBuilder.AppendLine(((int)motor.LevelIndication).ToString());

            stringBuilder.Append("c");
            stringBuilder.Append(";");
            stringBuilder.Append("i");
            stringBuilder.Append(";");
            // The direction flags are written as "True" or "False", and the down position comes
            // before the up position.
            stringBuilder.Append(motor.InvertDirection);
            stringBuilder.Append(";");
            stringBuilder.Append(motor.AutoAdjustRunTimes);
            stringBuilder.Append(";");
            stringBuilder.Append(motor.mPositionDown);
            stringBuilder.Append(";");
            stringBuilder.Append(motor.mPositionUp);
            stringBuilder.AppendLine();
        }

        /// <summary>
        /// Writes an OLED display record in this order: a "+" header, a "c;d" font and page line, a
        /// "c;ls" sensor list, a "c;la" audio list, the function set, a "-;O" address line, and
        /// then the preset and alarm menus. The sensor list is used to look up displayed sensors
        /// and for the preset menu; the alarm list is used only by the alarm menu.
        /// </summary>
        private void WriteOledDisplay(int indexOnInterface, TTOledDisplay display, AURUS_OLED_Interface inputInterface, StringBuilder stringBuilder, TTSortedList<int, TTSensor> sensors, TTSortedList<int, TTAlarm> alarms)
        {
            stringBuilder.Append("+");
            stringBuilder.Append(";");
            stringBuilder.Append(indexOnInterface);
            stringBuilder.Append(";");
            // Unlike WriteOutputDeviceLine, the header holds the address function and number where
            // other devices hold device type and load, and it ends with the display type.
            stringBuilder.Append(display.Address.mFnc);
            stringBuilder.Append(";");
            stringBuilder.Append(display.Address.mNr);
            stringBuilder.Append(";");
            stringBuilder.Append(display.Centrale);
            stringBuilder.Append(";");
            stringBuilder.Append(display.Name);
            stringBuilder.Append(";");
            // The display type is written as the text returned by ToString.
            stringBuilder.AppendLine(display.GetDisplayType().ToString());

            //OLED Font
            OtherClassTable.TryGetValue(display, out object fontObj);
            // If OtherClassTable has no entry for the display, fontObj is null and
            // StringBuilder.Append(object) adds nothing, so the font field is empty between two
            // semicolons.
            stringBuilder.Append("c");
            stringBuilder.Append(";");
            stringBuilder.Append("d");
            stringBuilder.Append(";");
            stringBuilder.Append(fontObj);
            stringBuilder.Append(";");
            // Writes the position of the first page whose Type is 1, cast to byte. FirstOrDefault
            // gives 0 when no such page exists. Example: page types 0, 1, 1 give 1.
            stringBuilder.Append(inputInterface.mOledTable.mPages.Where(x => x.Type == 1).Select(x => (byte)inputInterface.mOledTable.mPages.ToList().IndexOf(x)).FirstOrDefault());
            stringBuilder.Append(";");
            // This is the same expression as the field before, so both fields always hold the same
            // page index.
            stringBuilder.Append(inputInterface.mOledTable.mPages.Where(x => x.Type == 1).Select(x => (byte)inputInterface.mOledTable.mPages.ToList().IndexOf(x)).FirstOrDefault());
            stringBuilder.Append(";");
            // The last two fields of the "c;d" line are the fixed texts "5" and "4".
            stringBuilder.Append("5");
            stringBuilder.Append(";");
            stringBuilder.Append("4");
            stringBuilder.AppendLine();

            //Sensors
            stringBuilder.Append("c");
            stringBuilder.Append(";");
            stringBuilder.Append("ls");
            stringBuilder.Append(";");
            // Only visible entries are considered, and each one is written as three fields
            // followed by a semicolon.
            foreach (LcdInfo lcdInfo in inputInterface.SensorDisplayInfo.Where(x => x.mVisible == true))
            {
                // The key packs the central unit in bits 24 to 31, the function in bits 16 to 23
                // and the number in the low 16 bits. Example: key 0x01020003 gives 1, 2 and 3.
                byte cunit = (byte)((lcdInfo.mKey & 0xFF000000) >> 24);
                byte fnc = (byte)((lcdInfo.mKey & 0x00FF0000) >> 16);
                short nr = (short)(lcdInfo.mKey & 0x0000FFFF);

                // A visible entry whose key is not in the sensors list leaves no fields at all.
                if (sensors.ContainsKey(lcdInfo.mKey))
                {
                    TTSensor sensor = sensors[lcdInfo.mKey];

                    stringBuilder.Append(cunit);
                    stringBuilder.Append(";");
                    // A controlled sensor is written with the fixed function 17 instead of the
                    // key's function, unless GetSensType returns 50.
                    if (sensor.IsControlled() && sensor.GetSensType() != 50)
                    {
                        stringBuilder.Append("17"); //TTFnc.stControl
                    }
                    else
                    {
                        stringBuilder.Append(fnc);
                    }

                    stringBuilder.Append(";");
                    // The number is cast to short, so low 16 bits of 0x8000 or above are written
                    // as negative numbers; 0xFFFF is written as -1.
                    stringBuilder.Append(nr);
                    stringBuilder.Append(";");
                }
            }

            //Remove the last semicolon
            stringBuilder.Remove(stringBuilder.Length - 1, 1);
            // When no sensor was written, the character just removed was the separator after "ls",
            // so the line reads "c;ls".
            stringBuilder.AppendLine();

            //Audio Sources
            stringBuilder.Append("c");
            stringBuilder.Append(";");
            stringBuilder.Append("la");
            stringBuilder.Append(";");
            // Audio entries are written for every visible entry, with the key split the same way
            // and no lookup or filtering by source.
            foreach (LcdInfo lcdInfo in inputInterface.AudioDisplayInfo.Where(x => x.mVisible == true))
            {
                byte cunit = (byte)((lcdInfo.mKey & 0xFF000000) >> 24);
                byte fnc = (byte)((lcdInfo.mKey & 0x00FF0000) >> 16);
                short nr = (short)(lcdInfo.mKey & 0x0000FFFF);

                stringBuilder.Append(cunit);
                stringBuilder.Append(";");
                stringBuilder.Append(fnc);
                stringBuilder.Append(";");
                stringBuilder.Append(nr);
                stringBuilder.Append(";");
            }
            //Remove the last semicolon
            stringBuilder.Remove(stringBuilder.Length - 1, 1);
            // The empty case works as for sensors: with no visible audio entry, the line reads
            // "c;la".
            stringBuilder.AppendLine();

            //Function Set
            writeFunctionSet.WriteFunctionSet(display, stringBuilder);

            // This address line has the same layout as WriteOutputAddress, with the OLED input
            // interface supplying the "i" group.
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

            //PresetMenu & Alarm
            WritePresetMenu(indexOnInterface, inputInterface, display, stringBuilder, sensors);
            // The preset menu is written before the alarm menu, and both come after the address
            // line. Each receives the display's index and interface.
            WriteAlarmMenu(indexOnInterface, inputInterface, display, stringBuilder, alarms);
        }

        #endregion
    }
}
