/*
 * Turns the device data of an NBT installation into semicolon-separated text blocks. Rgb dimmer
 * groups, rgb functions, motion functions, timed functions and dimmer groups each become a few
 * lines per item. An interface's output or input devices are written by handing one StringBuilder
 * to the per-type writers of this partial class. The list writers share one pattern: log a start
 * entry, write each item inside its own try/catch so a bad item is logged, wrapped and added to
 * the caller's failedParsings list while the rest are still written, then trim the last line
 * break. The interface writers instead pick which device writers to run from the interface
 * definition that interfaceService returns for the interface's kind, and every log entry is pushed
 * through innerLogStream.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reactive.Subjects;
using System.Text;
using be.cyladex.nbtbase.classes;
using be.cyladex.nbtbase.interfaces;
using be.cyladex.nbtfile.doip;
using be.cyladex.nbtfile.doip.Definitions;
using be.cyladex.nbtfile.interfaces;

namespace be.cyladex.NbtSerializers.Writer.V1
{
    public sealed partial class IniWriterDevices : ILogProvider, IDisposable
    {
        /// <summary>
        /// Writes each rgb dimmer group as three lines: a header "F;Fnc;Load;Centrale;Name;g", a
        /// line "o;p;Icon;Room;False", and a member line starting "-;O" that lists the group's
        /// dimmers. Only the pair values are written, in list order, and the int keys are ignored.
        /// failedParsings must be non-null, because the wrapped exception of each failing group is
        /// added to it.
        /// </summary>
        public string GetRgbGroupAsString(List<KeyValuePair<int, TTRgbDimmerGroup>> rgbGroup, List<Exception> failedParsings)
        {
            var sb = new StringBuilder();

            // This entry is logged once before the loop, so an empty list still logs it and then
            // returns an empty string.
            innerLogStream.OnNext(new LogEntry(Origin.File, "Write Doip Config", "DevicesWriter",
                $"Start writing rgb groups", LogLevel.Info));

            foreach (var pair in rgbGroup)
            {
                try
                {
                    // This is the per-item start entry; an item that fails gets a second,
                    // error-level entry from the catch block.
                    innerLogStream.OnNext(new LogEntry(Origin.File, "Write Doip Config", "DevicesWriter",
                        $"Start writing rgb {pair.Value.Name}", LogLevel.Info));

                    // The header puts Load before Centrale, while the member line below writes
                    // Centrale before Load for each dimmer.
                    sb.Append("F");
                    sb.Append(";");

                    sb.Append(pair.Value.Fnc);
                    sb.Append(";");

                    sb.Append(pair.Value.Load);
                    sb.Append(";");

                    sb.Append(pair.Value.Centrale);
                    sb.Append(";");

                    sb.Append(pair.Value.Name);
                    sb.Append(";");
                    sb.AppendLine("g");

                    sb.Append("o");
                    sb.Append(";");

                    sb.Append("p");
                    sb.Append(";");

                    sb.Append(pair.Value.Icon);
                    sb.Append(";");

                    sb.Append(pair.Value.Room.ToString());
                    sb.Append(";");

                    // bool.ToString() yields "False", so this line always ends with that literal
                    // text.
                    sb.Append(false.ToString());
                  

                    sb.AppendLine();

                    sb.Append("-");
                    sb.Append(";");
                    sb.Append("O");

                    // Only the first dimmer carries the "g" tag after its triple, and the rest
                    // follow as bare Fnc;Centrale;Load triples. For example, dimmers (10,1,3) and
                    // (11,1,4) give "-;O;10;1;3;g;11;1;4".
                    var dimmerBase = pair.Value.RgbDimmers.FirstOrDefault();

                    // A group with no dimmers still gets a member line, with a placeholder triple
                    // "0;0;0" followed by the tag.
                    if (dimmerBase == null)
                    {
                        sb.Append(";");
                        sb.Append("0");

                        sb.Append(";");
                        sb.Append("0");

                        sb.Append(";");
                        sb.Append("0");

                        sb.Append(";");
                        sb.AppendLine("g");
                    }
                    else
                    {
                        sb.Append(";");
                        sb.Append(dimmerBase.Fnc);

                        sb.Append(";");
                        sb.Append(dimmerBase.Centrale);

                        sb.Append(";");
                        sb.Append(dimmerBase.Load);
                        sb.Append(";");

                        sb.Append("g");
                        foreach (var ttRgbDimmerBase in pair.Value.RgbDimmers.Skip(1))
                        {
                            sb.Append(";");
                            sb.Append(ttRgbDimmerBase.Fnc);

                            sb.Append(";");
                            sb.Append(ttRgbDimmerBase.Centrale);

                            sb.Append(";");
                            sb.Append(ttRgbDimmerBase.Load);
                        }
                    }
                    
                    // This ends the member line, so the next group starts on a new line.
                    sb.AppendLine();
                }
                catch (Exception e)
                {
                    // The failure is wrapped with the group name, and the original is kept as the
                    // inner exception so the caller can report it while the loop goes on with the
                    // next group.
                    var exception = new Exception($"Failed writing rgb group {pair.Value.Name}. {e.Message}", e);
                    
                    innerLogStream.OnNext(new LogEntry(Origin.File, "Write Doip Config", "DevicesWriter",
                        exception.Message, e.StackTrace, LogLevel.Error));

                    failedParsings.Add(exception);
                }
            }

            // Every record here ends with a line break, so removing Environment.NewLine.Length
            // characters leaves no trailing break. With no successful records the builder is empty
            // and nothing is removed, which keeps Remove from getting a negative index.
            if (!string.IsNullOrEmpty(sb.ToString()))
            {
                sb.Remove(sb.Length - Environment.NewLine.Length, Environment.NewLine.Length);
            }

            return sb.ToString();
        }

        /// <summary>
        /// Writes single rgb functions in the same three-line layout as the groups. The kind tag at
        /// the end of the header and the content of the member line both depend on the runtime type
        /// of each value.
        /// </summary>
        public string GetRgbAsString(List<KeyValuePair<int, TTRGBDimmerBase>> rgbFunctions, List<Exception> failedParsings)
        {
            var sb = new StringBuilder();

            innerLogStream.OnNext(new LogEntry(Origin.File, "Write Doip Config", "DevicesWriter",
                $"Start writing rgb functions", LogLevel.Info));

            foreach (var pair in rgbFunctions)
            {
                try
                {
                    innerLogStream.OnNext(new LogEntry(Origin.File, "Write Doip Config", "DevicesWriter",
                        $"Start writing rgb {pair.Value.Name}", LogLevel.Info));

                    sb.Append("F");
                    sb.Append(";");

                    sb.Append(pair.Value.Fnc);
                    sb.Append(";");

                    sb.Append(pair.Value.Load);
                    sb.Append(";");

                    sb.Append(pair.Value.Centrale);
                    sb.Append(";");

                    sb.Append(pair.Value.Name);
                    sb.Append(";");

                    // The test uses "is", so subclasses of TTRGBDimmer are also tagged "r"; every
                    // other type is tagged "d".
                    if (pair.Value is TTRGBDimmer)
                    {
                        sb.AppendLine("r");
                    }
                    else
                    {
                        sb.AppendLine("d");
                    }

                    sb.Append("o");
                    sb.Append(";");

                    sb.Append("p");
                    sb.Append(";");

                    sb.Append(pair.Value.Icon);
                    sb.Append(";");

                    // Unlike the group writer, this room line has no trailing False field.
                    sb.AppendLine(pair.Value.Room.ToString());

                    sb.Append("-");
                    sb.Append(";");
                    sb.Append("O");
                    sb.Append(";");

                    // A standard rgb dimmer lists its red, green and blue channels as
                    // mFnc;Centrale;Load triples, with the "r" tag only after the red triple.
                    if (pair.Value is TTRGBDimmer rgbStandard)
                    {
                        sb.Append(rgbStandard.Rood.mFnc);
                        sb.Append(";");

                        sb.Append(rgbStandard.Rood.Centrale);
                        sb.Append(";");

                        sb.Append(rgbStandard.Rood.Load);
                        sb.Append(";");
                        sb.Append("r");
                        sb.Append(";");

                        sb.Append(rgbStandard.Groen.mFnc);
                        sb.Append(";");

                        sb.Append(rgbStandard.Groen.Centrale);
                        sb.Append(";");

                        sb.Append(rgbStandard.Groen.Load);
                        sb.Append(";");

                        sb.Append(rgbStandard.Blauw.mFnc);
                        sb.Append(";");

                        sb.Append(rgbStandard.Blauw.Centrale);
                        sb.Append(";");

                        sb.Append(rgbStandard.Blauw.Load);
                    }
                    else if (pair.Value is TTDaliRGBDimmer rgbDali)
                    {
                        // A DALI rgb function writes the fixed value 221 in the function slot,
                        // which Append(byte) turns into the decimal text "221". It is followed by
                        // the DALI dimmer's Centrale, its Load and a "d" tag.
                        sb.Append((byte) 221);
                        sb.Append(";");

                        sb.Append(rgbDali.DaliDimmer.Centrale);
                        sb.Append(";");

                        sb.Append(rgbDali.DaliDimmer.Load);
                        sb.Append(";");

                        sb.Append("d");
                    }

                    // When the value is neither type, the member line ends right after "-;O;". In
                    // every case this line break closes the record.
                    sb.AppendLine();
                }
                catch (Exception e)
                {
                    var exception = new Exception($"Failed writing rgb {pair.Value.Name}. {e.Message}", e);

                    innerLogStream.OnNext(new LogEntry(Origin.File, "Write Doip Config", "DevicesWriter",
                        exception.Message, e.StackTrace, LogLevel.Error));

                    failedParsings.Add(exception);
                }
            }
            if (!string.IsNullOrEmpty(sb.ToString()))
            {
                sb.Remove(sb.Length - Environment.NewLine.Length, Environment.NewLine.Length);
            }

            return sb.ToString();
        }

        /// <summary>
        /// Writes motion detectors as a header without a kind tag, then a "c;t;Delay" line, then
        /// the detector's function set. getTragetFunction is passed through unchanged to
        /// writeFunctionSet, which uses it while writing that set.
        /// </summary>
        public string GetMotionFunctionAsString(List<KeyValuePair<int, TTMotionDetector>> motionFunctions, Func<TTFncSet, TTDevice> getTragetFunction, List<Exception> failedParsings)
        {
            var sb = new StringBuilder();

            innerLogStream.OnNext(new LogEntry(Origin.File, "Write Doip Config", "DevicesWriter",
                $"Start writing motion functions", LogLevel.Info));

            foreach (var pair in motionFunctions)
            {
                try
                {
                    innerLogStream.OnNext(new LogEntry(Origin.File, "Write Doip Config", "DevicesWriter",
                        $"Start writing motion function {pair.Value.Name}", LogLevel.Info));

                    sb.Append("F");
                    sb.Append(";");

                    sb.Append(pair.Value.Fnc);
                    sb.Append(";");

                    sb.Append(pair.Value.Load);
                    sb.Append(";");

                    sb.Append(pair.Value.Centrale);
                    sb.Append(";");

                    sb.Append(pair.Value.Name);
                    sb.AppendLine();

                    sb.Append("c");
                    sb.Append(";");

                    sb.Append("t");
                    sb.Append(";");
                    
                    sb.Append(pair.Value.Delay);
                    
                    sb.AppendLine();

                    // WriteFunctionSet appends to sb directly, so its lines become the tail of
                    // this record. Nothing is appended after it, so the final trim below removes
                    // the last Environment.NewLine.Length characters of its output.
                    writeFunctionSet.WriteFunctionSet(pair.Value,sb, getTragetFunction);
                }
                catch (Exception e)
                {
                    var exception = new Exception($"Failed writing motion detector {pair.Value.Name}. {e.Message}", e);

                    innerLogStream.OnNext(new LogEntry(Origin.File, "Write Doip Config", "DevicesWriter",
                        exception.Message, e.StackTrace, LogLevel.Error));

                    failedParsings.Add(exception);
                }
            }

            // This is the same trailing line-break trim as in the other list writers; it is
            // skipped when the builder is empty.
            if (!string.IsNullOrEmpty(sb.ToString()))
            {
                sb.Remove(sb.Length - Environment.NewLine.Length, Environment.NewLine.Length);
            }

            return sb.ToString();
        }

        /// <summary>
        /// Timed functions follow the motion layout, but they read the delay from mDelay and add an
        /// "o;p;Icon;Room" line before the function set.
        /// </summary>
        public string GetTimedFunctionAsString(List<KeyValuePair<int, TTTimedFnc>> timedFunctions, Func<TTFncSet, TTDevice> getTragetFunction, List<Exception> failedParsings)
        {
            var sb = new StringBuilder();

            innerLogStream.OnNext(new LogEntry(Origin.File, "Write Doip Config", "DevicesWriter",
                $"Start writing timed functions", LogLevel.Info));

            foreach (var pair in timedFunctions)
            {
                try
                {
                    innerLogStream.OnNext(new LogEntry(Origin.File, "Write Doip Config", "DevicesWriter",
                        $"Start writing timed function {pair.Value.Name}", LogLevel.Info));

                    sb.Append("F");
                    sb.Append(";");

                    sb.Append(pair.Value.Fnc);
                    sb.Append(";");

                    sb.Append(pair.Value.Load);
                    sb.Append(";");

                    sb.Append(pair.Value.Centrale);
                    sb.Append(";");

                    sb.Append(pair.Value.Name);
                    sb.AppendLine();

                    sb.Append("c");
                    sb.Append(";");

                    sb.Append("t");
                    sb.Append(";");

                    sb.Append(pair.Value.mDelay);

                    sb.AppendLine();


                    sb.Append("o");
                    sb.Append(";");

                    sb.Append("p");
                    sb.Append(";");

                    sb.Append(pair.Value.Icon);
                    sb.Append(";");

                    sb.AppendLine(pair.Value.Room.ToString());


                    // The function set goes after the room line, so the record order is header,
                    // delay line, room line, then the function set lines.
                    writeFunctionSet.WriteFunctionSet(pair.Value,sb, getTragetFunction);
                }
                catch (Exception e)
                {
                    var exception = new Exception($"Failed writing timed function {pair.Value.Name}. {e.Message}", e);

                    innerLogStream.OnNext(new LogEntry(Origin.File, "Write Doip Config", "DevicesWriter",
                        exception.Message, e.StackTrace, LogLevel.Error));

                    failedParsings.Add(exception);
                }
            }

            if (!string.IsNullOrEmpty(sb.ToString()))
            {
                sb.Remove(sb.Length - Environment.NewLine.Length, Environment.NewLine.Length);
            }

            return sb.ToString();
        }

        /// <summary>
        /// Dimmer groups use the rgb group layout, but with no kind tag in the header and no False
        /// field on the room line. Their members come from GetAllFunctionSets instead of a dimmer
        /// list.
        /// </summary>
        public string GetDimmerGroupAsString(List<KeyValuePair<int, TTDimGroup>> dimGroups, List<Exception> failedParsings)
        {
            var sb = new StringBuilder();

            innerLogStream.OnNext(new LogEntry(Origin.File, "Write Doip Config", "DevicesWriter",
                $"Start writing dimmer groups", LogLevel.Info));

            foreach (var pair in dimGroups)
            {
                try
                {
                    innerLogStream.OnNext(new LogEntry(Origin.File, "Write Doip Config", "DevicesWriter",
                        $"Start writing dim group {pair.Value.Name}", LogLevel.Info));

                    sb.Append("F");
                    sb.Append(";");

                    sb.Append(pair.Value.Fnc);
                    sb.Append(";");

                    sb.Append(pair.Value.Load);
                    sb.Append(";");

                    sb.Append(pair.Value.Centrale);
                    sb.Append(";");

                    sb.Append(pair.Value.Name);
                    sb.AppendLine();
                    
                    sb.Append("o");
                    sb.Append(";");
                    
                    sb.Append("p");
                    sb.Append(";");
                    
                    sb.Append(pair.Value.Icon);
                    sb.Append(";");
                    
                    sb.AppendLine(pair.Value.Room.ToString());
                    
                    sb.Append("-");
                    sb.Append(";");
                    sb.Append("O");

                    // GetAllFunctionSets is called here and again for Skip(1). Both calls must
                    // yield the same order, so that the first set is written once with the "g" tag
                    // and the rest follow it.
                    var dimmerBase = pair.Value.GetAllFunctionSets().FirstOrDefault();

                    if (dimmerBase == null)
                    {
                        sb.Append(";");
                        sb.Append("0");

                        sb.Append(";");
                        sb.Append("0");

                        sb.Append(";");
                        sb.Append("0");

                        sb.Append(";");
                        sb.AppendLine("g");
                    }
                    else
                    {
                        sb.Append(";");
                        sb.Append(dimmerBase.mFnc);

                        sb.Append(";");
                        sb.Append(dimmerBase.Centrale);

                        sb.Append(";");
                        sb.Append(dimmerBase.Load);
                        sb.Append(";");

                        sb.Append("g");
                        foreach (var ttFncSet in pair.Value.GetAllFunctionSets().Skip(1))
                        {
                            sb.Append(";");
                            sb.Append(ttFncSet.mFnc);

                            sb.Append(";");
                            sb.Append(ttFncSet.Centrale);

                            sb.Append(";");
                            sb.Append(ttFncSet.Load);
                        }
                    }

                    sb.AppendLine();
                }
                catch (Exception e)
                {
                    var exception = new Exception($"Failed writing dim group {pair.Value.Name}. {e.Message}", e);

                    innerLogStream.OnNext(new LogEntry(Origin.File, "Write Doip Config", "DevicesWriter",
                        exception.Message, e.StackTrace, LogLevel.Error));

                    failedParsings.Add(exception);
                }
            }

            if (!string.IsNullOrEmpty(sb.ToString()))
            {
                sb.Remove(sb.Length - Environment.NewLine.Length, Environment.NewLine.Length);
            }

            return sb.ToString();
        }

        /// <summary>
        /// Maps a relay type name to its numeric code: "BI_STABLE" is 0 and "MONO_STABLE" is 1. The
        /// match is exact and case-sensitive, and any other value, including null, throws with the
        /// name in the message.
        /// </summary>
        private int GetRelayTypeAsInt(string relayType)
        {
            if (relayType == "BI_STABLE")
                return 0;
            if (relayType == "MONO_STABLE")
                return 1;

            throw new Exception("Mapping of relay type for writing to NBT not found " + relayType);
        }

        /// <summary>
        /// Builds the output-device text of one interface. There is no try/catch here and no
        /// failedParsings list, so an exception from a device writer reaches the caller. Unlike the
        /// list writers, the result is not trimmed.
        /// </summary>
        public string GetOutputDevicesAsString(Interface outputInterface, Func<TTFncSet, TTDevice> getTragetFunction)
        {
            var sb = new StringBuilder();

            innerLogStream.OnNext(new LogEntry(Origin.File, "Write Doip Config", "DevicesWriter",
                $"Start writing output devices on interface {outputInterface.Name}", LogLevel.Info));


            // The definition for the interface's kind decides which writers run, and the output
            // types are visited in the order the definition lists them.
            var outputInterfaceDeviceTypes = interfaceService.GetTdsInterfaceDefinition(outputInterface.GetKind()).OutputDeviceTypes;

            // A device type string that matches none of the checks below is skipped without
            // notice. A type listed twice runs its writer twice; for relays, each entry passes its
            // own RelayType to WriteRelais.
            foreach (var outputInterfaceDeviceType in outputInterfaceDeviceTypes)
            {
                if (outputInterfaceDeviceType.DeviceType == "Motor")
                {
                    WriteMotors(outputInterface, sb);
                    continue;
                }
                if (outputInterfaceDeviceType.DeviceType == "Relay")
                {
                    // WriteRelais and WriteDimmers also receive the whole type list, so they can
                    // see the other output types of this interface.
                    WriteRelais(outputInterface, sb, outputInterfaceDeviceType.RelayType, outputInterfaceDeviceTypes);
                    continue;
                }
                if (outputInterfaceDeviceType.DeviceType == "Dimmer")
                {
                    WriteDimmers(outputInterface, sb, outputInterfaceDeviceTypes);
                    continue;
                }
                if (outputInterfaceDeviceType.DeviceType == "Fancoil")
                {
                    WriteFancoils(outputInterface, sb);
                    continue;
                }
                if (outputInterfaceDeviceType.DeviceType == "DaliDriver")
                {
                    WriteDali2Drivers(outputInterface, sb);
                    continue;
                }
                if (outputInterfaceDeviceType.DeviceType == "Venting")
                {
                    WriteFanExhaust(outputInterface, sb, getTragetFunction);
                    continue;
                }
                if (outputInterfaceDeviceType.DeviceType == "Ventilation")
                {
                    WriteVentilation(outputInterface, sb);
                }
            }

            return sb.ToString();
        }

        /// <summary>
        /// Builds the input-device text of one interface. The writers run in the fixed order below,
        /// whatever order the definition lists the types in, and each runs at most once because
        /// presence is tested with Any. possibleGroup is used only for audio and defaults to null.
        /// </summary>
        public string GetInputDevicesAsString(
            InputInterface inputInterface,
            TTSortedList<int, TTSensor> sensors,
            TTSortedList<int, TTAlarm> alamrs,
            bool blinkOnError,
            Func<TTFncSet, TTDevice> getTragetFunction,
            DoipTable doipTable,
            List<TTAdres> possibleGroup = null)
        {
            var sb = new StringBuilder();

            innerLogStream.OnNext(new LogEntry(Origin.File, "Write Doip Config", "DevicesWriter",
                $"Start writing input devices on interface {inputInterface.Name}", LogLevel.Info));


            // Only the presence of each DeviceType in this list matters here; its order and any
            // duplicates have no effect.
            var inputInterfaceDeviceTypes = interfaceService.GetTdsInterfaceDefinition(inputInterface.GetKind()).InputDeviceTypes;

            if (inputInterfaceDeviceTypes.Any(x => x.DeviceType == "Audio"))
            {
                WriteAudio(inputInterface, sb,possibleGroup);
            }

            if (inputInterfaceDeviceTypes.Any(x => x.DeviceType == "Button"))
            {
                WriteButtons(inputInterface, sb, blinkOnError,getTragetFunction);

            }

            if (inputInterfaceDeviceTypes.Any(x => x.DeviceType == "DigitalInput"))
            {
                WriteDigitalInputs(inputInterface, sb, blinkOnError,getTragetFunction);
            }

            if (inputInterfaceDeviceTypes.Any(x => x.DeviceType == "AccessControl"))
            {
                WriteAccessControls(inputInterface, sb);
            }

            if (inputInterfaceDeviceTypes.Any(x => x.DeviceType == "MotionInput"))
            {
                WriteMotionInputs(inputInterface, sb);
            }

            if (inputInterfaceDeviceTypes.Any(x => x.DeviceType == "Sensor"))
            {
                WriteSensors(inputInterface, sb, getTragetFunction);
            }

            if (inputInterfaceDeviceTypes.Any(x => x.DeviceType == "ModbusDevice"))
            {
                WriteModbusDevices(inputInterface, sb);
            }

            if (inputInterfaceDeviceTypes.Any(x => x.DeviceType == "Display"))
            {
                // Displays are the only input type given the sensor, alarm and DOIP table data.
                WriteDisplays(inputInterface, sb, sensors, alamrs, doipTable);
            }

            if (inputInterfaceDeviceTypes.Any(x => x.DeviceType == "Buzzer"))
            {
                WriteBuzzers(inputInterface, sb);
            }

            if (inputInterfaceDeviceTypes.Any(x => x.DeviceType == "Rgb"))
            {
                WriteRgbs(inputInterface, sb);
            }


            if (inputInterfaceDeviceTypes.Any(x => x.DeviceType == "Motion"))
            {
                WriteMotionDetectors(inputInterface, sb,getTragetFunction);
            }
           

            // The text is returned as built, with no trailing line break removed and no failure
            // list, so writer exceptions reach the caller.
            return sb.ToString();
        }
    }
}
