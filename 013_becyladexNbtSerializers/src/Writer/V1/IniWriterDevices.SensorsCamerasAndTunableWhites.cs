/*
 * Turns sensors, flags, system services, cameras, tunable white dimmers and tunable white groups
 * into semicolon-separated text records for the V1 output of IniWriterDevices. Each method walks
 * its list of key/value pairs and uses only the values, appending one multi-line record per value
 * to a StringBuilder. A record starts with an F line holding address fields and the name, followed
 * by o option lines, c setting lines and - lines that list linked outputs. Progress and errors go
 * to innerLogStream. In every method except the sensor one, a failure on one item is wrapped,
 * logged and added to failedParsings, and the loop moves on to the next item. System services and
 * cameras hand part of each record to writeFunctionSet, which appends to the same builder.
 */
using be.cyladex.nbtfile.devices;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using be.cyladex.nbtbase.classes;
using be.cyladex.nbtbase.interfaces;
using be.cyladex.nbtfile.doip;
using be.cyladex.NbtSerializers.Extensions;

namespace be.cyladex.NbtSerializers.Writer.V1;

public sealed partial class IniWriterDevices : ILogProvider, IDisposable
{
    /// <summary>
    /// Builds the sensor text as up to four lines per sensor: F, o;p, an optional o;pr, then -;O
    /// and c;tres. Unlike the other methods here, it has no per-item try/catch, so an exception
    /// while formatting any sensor leaves the method. It also keeps the final line break, so a
    /// non-empty result ends with Environment.NewLine, and an empty list gives an empty string.
    /// </summary>
    public string GetSensorsAsString(List<KeyValuePair<int, TTSensor>> sensors, List<Exception> failedParsings)
    {
        var content = new StringBuilder();
        foreach (var sensor in sensors)
        {
            innerLogStream.OnNext(new LogEntry(Origin.V1, "Write Doip Config", "DevicesWriter",
                    $"Start writing sensor {sensor.Value.Name}", LogLevel.Information));
            // Computed once and written at the F line as its integer value.
            var sensorType = sensor.Value.GetSensorType();
            // F line order: function, number, central unit, base name, sensor type, sens type,
            // optional health indicator, master index on interface.
            content.Append("F");
            content.Append(";");
            content.Append(sensor.Value.Address.mFnc);
            content.Append(";");
            content.Append(sensor.Value.Address.mNr);
            content.Append(";");
            content.Append(sensor.Value.Centrale.ToString());
            content.Append(";");
            content.Append(sensor.Value.BaseName);
            content.Append(";");
            content.Append((int)sensorType);
            content.Append(";");
            content.Append(sensor.Value.GetSensType());
            // The health indicator field is only inserted for health indicator sensors, so the F
            // line has 8 fields normally and 9 when it is present; a reader must know which case
            // applies.
            if (sensor.Value.IsHealthIndicatorSensor())
            {
                content.Append(";");
                content.Append((int)sensor.Value.GetHealthIndicator());
            }
            content.Append(";");
            content.Append(sensor.Value.MasterIndexOnInterface);
            content.AppendLine();
            // Option line "o;p;Icon;ShowOnDisplay" is always written.
            content.Append("o");
            content.Append(";");
            content.Append("p");
            content.Append(";");
            content.Append(sensor.Value.Icon);
            content.Append(";");
            content.Append(sensor.Value.ShowOnDisplay);
            content.AppendLine();
            // The room line is written only when the sensor has rooms; rooms 3 and 7 give
            // "o;pr;3;7".
            if (sensor.Value.Room.Any())
            {
                content.Append("o");
                content.Append(";");
                content.Append("pr");
                foreach (var room in sensor.Value.Room)
                {
                    content.Append(";");
                    content.Append(room);
                }

                content.AppendLine();
            }

            // The "s" tag closes the sensor's own address group on the -;O line, before any linked
            // sensors.
            var source = "s";
            content.Append("-");
            content.Append(";");
            content.Append("O");
            content.Append(";");
            // Here the order is function, CentralUnit, number, which differs from the F line,
            // where the number comes before the central unit.
            content.Append(sensor.Value.Address.mFnc);
            content.Append(";");
            content.Append(sensor.Value.Address.CentralUnit);
            content.Append(";");
            content.Append(sensor.Value.Address.mNr);
            content.Append(";");
            content.Append(source);
            // Each linked sensor adds four fields: function, central unit, load and a kind tag.
            // One VOC and one CO2 link give "-;O;f;c;n;s;f1;c1;l1;voc;f2;c2;l2;co2".
            foreach (var voc in sensor.Value.VOCSensors)
            {
                content.Append(";");
                content.Append(voc.mFnc);
                content.Append(";");
                content.Append(voc.Centrale);
                content.Append(";");
                content.Append(voc.Load);
                content.Append(";");
                content.Append("voc");
            }
            // The loop variable is named voc, but it iterates the CO2 list, and the tag written is
            // co2.
            foreach (var voc in sensor.Value.CO2Sensors)
            {
                content.Append(";");
                content.Append(voc.mFnc);
                content.Append(";");
                content.Append(voc.Centrale);
                content.Append(";");
                content.Append(voc.Load);
                content.Append(";");
                content.Append("co2");
            }
            foreach (var voc in sensor.Value.RhSensors)
            {
                content.Append(";");
                content.Append(voc.mFnc);
                content.Append(";");
                content.Append(voc.Centrale);
                content.Append(";");
                content.Append(voc.Load);
                content.Append(";");
                content.Append("rh");
            }
            foreach (var voc in sensor.Value.ParticleSensors)
            {
                content.Append(";");
                content.Append(voc.mFnc);
                content.Append(";");
                content.Append(voc.Centrale);
                content.Append(";");
                content.Append(voc.Load);
                content.Append(";");
                content.Append("par");
            }

            // Ends the -;O line. Even with no linked sensors, the line still ends with the "s"
            // tag.
            content.AppendLine();
            // Threshold line: each kind tag is followed by its values, four each for voc, co2 and
            // par, and eight for rh, giving 26 fields in all.
            content.Append("c");
            content.Append(";");
            content.Append("tres");
            content.Append(";");
            content.Append("voc");
            content.Append(";");
            content.Append(sensor.Value.VocSensorThreshold.GoodThreshold);
            content.Append(";");
            content.Append(sensor.Value.VocSensorThreshold.ModerateThreshold);
            content.Append(";");
            content.Append(sensor.Value.VocSensorThreshold.BadThreshold);
            content.Append(";");
            content.Append(sensor.Value.VocSensorThreshold.VeryBadThreshold);
            content.Append(";");
            content.Append("co2");
            content.Append(";");
            content.Append(sensor.Value.Co2SensorThreshold.GoodThreshold);
            content.Append(";");
            content.Append(sensor.Value.Co2SensorThreshold.ModerateThreshold);
            content.Append(";");
            content.Append(sensor.Value.Co2SensorThreshold.BadThreshold);
            content.Append(";");
            content.Append(sensor.Value.Co2SensorThreshold.VeryBadThreshold);
            content.Append(";");
            content.Append("rh");
            content.Append(";");
            // The rh values run from the very bad low end up to very good and on to the bad high
            // end, so the field order matters to any reader.
            content.Append(sensor.Value.RhSensorThreshold.VeryBadLowEndThreshold);
            content.Append(";");
            content.Append(sensor.Value.RhSensorThreshold.BadLowEndThreshold);
            content.Append(";");
            content.Append(sensor.Value.RhSensorThreshold.ModerateLowEndThreshold);
            content.Append(";");
            content.Append(sensor.Value.RhSensorThreshold.GoodLowEndThreshold);
            content.Append(";");
            content.Append(sensor.Value.RhSensorThreshold.VeryGoodThreshold);
            content.Append(";");
            content.Append(sensor.Value.RhSensorThreshold.GoodHighEndThreshold);
            content.Append(";");
            content.Append(sensor.Value.RhSensorThreshold.ModerateHighEndThreshold);
            content.Append(";");
            content.Append(sensor.Value.RhSensorThreshold.BadHighEndThreshold);
            content.Append(";");
            content.Append("par");
            content.Append(";");
            content.Append(sensor.Value.ParticleSensorThreshold.GoodThreshold);
            content.Append(";");
            content.Append(sensor.Value.ParticleSensorThreshold.ModerateThreshold);
            content.Append(";");
            content.Append(sensor.Value.ParticleSensorThreshold.BadThreshold);
            content.Append(";");
            content.Append(sensor.Value.ParticleSensorThreshold.VeryBadThreshold);
            content.AppendLine();
        }

        return content.ToString();
    }

    /// <summary>
    /// Writes two lines per flag, "F;Fnc;Load;Centrale;Name" and "o;p;Icon;Room", and then removes
    /// the final line break.
    /// </summary>
    public string GetFlagsAsAsString(List<KeyValuePair<int, TTFlag>> flags, List<Exception> failedParsings)
    {
        var sb = new StringBuilder();
        // Logged once per call, before the loop, separately from the per-flag messages.
        innerLogStream.OnNext(new LogEntry(Origin.V1, "Write Doip Config", "DevicesWriter",
               $"Start writing flags", LogLevel.Information));
        foreach (var flag in flags)
        {
            // The per-flag try lets one failing flag be recorded while the remaining flags are
            // still written.
            try
            {
                innerLogStream.OnNext(new LogEntry(Origin.V1, "Write Doip Config", "DevicesWriter",
                                    $"Start writing flag " + flag.Value.Name, LogLevel.Information));
                sb.Append("F");
                sb.Append(";");
                sb.Append(flag.Value.Fnc);
                sb.Append(";");
                sb.Append(flag.Value.Load);
                sb.Append(";");
                sb.Append(flag.Value.Centrale);
                sb.Append(";");
                // AppendLine with the name closes the F line.
                sb.AppendLine(flag.Value.Name);

                sb.Append("o");
                sb.Append(";");
                sb.Append("p");
                sb.Append(";");
                sb.Append(flag.Value.Icon);
                sb.Append(";");
                // Room is written through ToString, not as a list of room fields as for sensors
                // and cameras.
                sb.AppendLine(flag.Value.Room.ToString());
            }
            catch (Exception ex)
            {
                // Wraps the error with the flag name and keeps the original exception as the inner
                // exception. The stack trace of the original is logged.
                var currentException = new Exception("Failed writing flag " + flag.Value.Name + ". " + ex.Message, ex);
                innerLogStream.OnNext(new LogEntry(Origin.V1, "Write Doip Config", "DevicesWriter",
                                    currentException.Message, ex.StackTrace, LogLevel.Error));
                // Adds the failure to the caller's list, which collects failures across calls.
                failedParsings.Add(currentException);
            }
        }

        // Each record ends with AppendLine, so removing Environment.NewLine.Length characters
        // drops only the last break; on Windows "...;5\r\n" loses 2 characters. The emptiness
        // check keeps Remove from getting a negative start index, which would throw.
        if (!string.IsNullOrEmpty(sb.ToString()))
        {
            sb.Remove(sb.Length - Environment.NewLine.Length, Environment.NewLine.Length);
        }

        return sb.ToString();
    }

    /// <summary>
    /// Writes the F line for each system service and lets writeFunctionSet append that service's
    /// function set lines to the same builder.
    /// </summary>
    public string GetSystemServicesAsString(List<KeyValuePair<int, TTSystemService>> systemServices, List<Exception> failedParsings)
    {
        var sb = new StringBuilder();
        innerLogStream.OnNext(new LogEntry(Origin.V1, "Write Doip Config", "DevicesWriter",
               $"Start writing system services", LogLevel.Information));
        foreach (var systemService in systemServices)
        {
            try
            {
                innerLogStream.OnNext(new LogEntry(Origin.V1, "Write Doip Config", "DevicesWriter",
                                    $"Start writing system services " + systemService.Value.Name, LogLevel.Information));
                sb.Append("F");
                sb.Append(";");
                sb.Append(systemService.Value.Fnc);
                sb.Append(";");
                sb.Append(systemService.Value.Load);
                sb.Append(";");
                sb.Append(systemService.Value.Centrale);
                sb.Append(";");
                sb.Append(systemService.Value.Name);
                // The F line must end before WriteFunctionSet runs, because that call appends
                // directly after it.
                sb.AppendLine();
                writeFunctionSet.WriteFunctionSet(systemService.Value, sb);
            }
            catch (Exception ex)
            {
                var currentException = new Exception("Failed writing system service " + systemService.Value.Name + ". " + ex.Message, ex);
                innerLogStream.OnNext(new LogEntry(Origin.V1, "Write Doip Config", "DevicesWriter",
                                    currentException.Message, ex.StackTrace, LogLevel.Error));
                failedParsings.Add(currentException);
            }
        }

        // Same final line break trim as for flags.
        if (!string.IsNullOrEmpty(sb.ToString()))
        {
            sb.Remove(sb.Length - Environment.NewLine.Length, Environment.NewLine.Length);
        }

        return sb.ToString();
    }

    /// <summary>
    /// Each camera produces an F line with stream settings, an o;sip line, an o;pr line and its
    /// function set. getTragetFunction is only passed through to WriteFunctionSet.
    /// </summary>
    public string GetCamerasAsString(List<KeyValuePair<int, TTVideoDoorPhone>> cameras,
        Func<TTFncSet, TTDevice> getTragetFunction, List<Exception> failedParsings)
    {
        var sb = new StringBuilder();
        innerLogStream.OnNext(new LogEntry(Origin.V1, "Write Doip Config", "DevicesWriter",
               $"Start writing camers", LogLevel.Information));
        foreach (var camera in cameras)
        {
            try
            {
                innerLogStream.OnNext(new LogEntry(Origin.V1, "Write Doip Config", "DevicesWriter",
                    $"Start writing camera " + camera.Value.Name, LogLevel.Information));
                // F line order: function, load, central unit, name, URL, codec, cloud port, video
                // arguments, user name, password, which is 11 fields with the F tag.
                sb.Append("F");
                sb.Append(";");
                sb.Append(camera.Value.Fnc);
                sb.Append(";");
                sb.Append(camera.Value.Load);
                sb.Append(";");
                sb.Append(camera.Value.Centrale);
                sb.Append(";");
                sb.Append(camera.Value.Name);
                sb.Append(";");
                sb.Append(camera.Value.Url);
                sb.Append(";");
                sb.Append(camera.Value.getCodec());
                sb.Append(";");
                sb.Append(camera.Value.CloudPort);
                sb.Append(";");
                sb.Append(camera.Value.VideoArguments);
                sb.Append(";");
                sb.Append(camera.Value.UserName);
                sb.Append(";");
                sb.Append(camera.Value.PassWord);
                sb.AppendLine();

                // SIP line: call ID followed by the three DTMF values for talk, stop and door.
                sb.Append("o");
                sb.Append(";");
                sb.Append("sip");
                sb.Append(";");
                sb.Append(camera.Value.CallID);
                sb.Append(";");
                sb.Append(camera.Value.DTMFTalk);
                sb.Append(";");
                sb.Append(camera.Value.DTMFStop);
                sb.Append(";");
                sb.Append(camera.Value.DTMFDoor);
                sb.AppendLine();

                // For cameras, the pr line carries the icon first and then each room; the sensor
                // pr line carries rooms only.
                sb.Append("o");
                sb.Append(";");
                sb.Append("pr");
                sb.Append(";");
                sb.Append(camera.Value.Icon);
                // With no rooms, the line is just "o;pr;Icon".
                if (camera.Value.Room.Count > 0)
                {
                    foreach (var item in camera.Value.Room)
                    {
                        sb.Append(";");
                        sb.Append(item.ToString());
                    }
                }
                sb.AppendLine();

                // Function set output follows the camera's own lines in the same builder.
                writeFunctionSet.WriteFunctionSet(camera.Value, sb, getTragetFunction);
            }
            catch (Exception ex)
            {
                var currentException = new Exception("Failed writing camera " + camera.Value.Name + ". " + ex.Message, ex);
                innerLogStream.OnNext(new LogEntry(Origin.V1, "Write Doip Config", "DevicesWriter",
                    currentException.Message, ex.StackTrace, LogLevel.Error));
                failedParsings.Add(currentException);
            }
        }

        if (!string.IsNullOrEmpty(sb.ToString()))
        {
            sb.Remove(sb.Length - Environment.NewLine.Length, Environment.NewLine.Length);
        }

        return sb.ToString();
    }

    /// <summary>
    /// Writes four lines per tunable white dimmer. The type tag on the F line and the contents of
    /// the -;O line depend on whether the dimmer is a basic or a DALI kind.
    /// </summary>
    public string GetTunableWhiteAsString(List<KeyValuePair<int, TTCDimmerBase>> tunableWhites, List<Exception> failedParsings)
    {
        var sb = new StringBuilder();
        innerLogStream.OnNext(new LogEntry(Origin.V1, "Write Doip Config", "DevicesWriter",
                  $"Start writing tunable white functions", LogLevel.Information));
        foreach (var tunableWhite in tunableWhites)
        {
            try
            {
                innerLogStream.OnNext(new LogEntry(Origin.V1, "Write Doip Config", "DevicesWriter",
                                    $"Start writing tunable white " + tunableWhite.Value.Name, LogLevel.Information));

                sb.Append("F");
                sb.Append(";");
                sb.Append(tunableWhite.Value.Fnc);
                sb.Append(";");
                sb.Append(tunableWhite.Value.Load);
                sb.Append(";");
                sb.Append(tunableWhite.Value.Centrale);
                sb.Append(";");
                sb.Append(tunableWhite.Value.Name);
                sb.Append(";");
                // Type tag: "b" for TTBasicTcDimmer and "d" for any other TTCDimmerBase.
                if (tunableWhite.Value is TTBasicTcDimmer)
                {
                    sb.AppendLine("b");
                }
                else
                {
                    sb.AppendLine("d");
                }

                // Colour line "c;c;warm;cold" in kelvin, as reported by the dimmer.
                sb.Append("c");
                sb.Append(";");
                sb.Append("c");
                sb.Append(";");
                sb.Append(tunableWhite.Value.GetWarmWhiteKelvin());
                sb.Append(";");
                sb.Append(tunableWhite.Value.GetColdWhiteKelvin());
                sb.AppendLine();


                // Option line with icon, room and the day-light curve flag. The group method
                // writes the same layout with a fixed False.
                sb.Append("o");
                sb.Append(";");
                sb.Append("p");
                sb.Append(";");
                sb.Append(tunableWhite.Value.Icon);
                sb.Append(";");
                sb.Append(tunableWhite.Value.Room);
                sb.Append(";");
                sb.Append(tunableWhite.Value.IsDefaultUsedForDayLightCurve);
                sb.AppendLine();

                sb.Append("-");
                sb.Append(";");
                sb.Append("O");
                sb.Append(";");
                // Output fields use the order function, central unit, load, unlike the F line. A
                // dimmer that is neither type gets nothing after "-;O;", so that line is just
                // "-;O;".
                switch (tunableWhite.Value)
                {
                    // A basic dimmer lists its warm and cold outputs, each as
                    // function;central;load, separated by the "b" tag: "-;O;fw;cw;lw;b;fc;cc;lc".
                    case TTBasicTcDimmer tunableWhiteDimmer:
                        sb.Append(tunableWhiteDimmer.WarmWhite.mFnc);
                        sb.Append(";");
                        sb.Append(tunableWhiteDimmer.WarmWhite.Centrale);
                        sb.Append(";");
                        sb.Append(tunableWhiteDimmer.WarmWhite.Load);
                        sb.Append(";");
                        sb.Append("b");
                        sb.Append(";");
                        sb.Append(tunableWhiteDimmer.ColdWhite.mFnc);
                        sb.Append(";");
                        sb.Append(tunableWhiteDimmer.ColdWhite.Centrale);
                        sb.Append(";");
                        sb.Append(tunableWhiteDimmer.ColdWhite.Load);
                        break;
                    // A DALI dimmer writes the fixed value 221 in the function slot, then the DALI
                    // dimmer's central unit and load, and ends with the "d" tag.
                    case TTDaliTcDimmer tunableWhiteDimmer:
                        sb.Append("221");
                        sb.Append(";");
                        sb.Append(tunableWhiteDimmer.DaliDimmer.Centrale);
                        sb.Append(";");
                        sb.Append(tunableWhiteDimmer.DaliDimmer.Load);
                        sb.Append(";");
                        sb.Append("d");
                        break;
                }

                sb.AppendLine();
            }
            catch (Exception ex)
            {
                // The message names a tunable white; the group method uses "tunable white group"
                // to tell failures apart.
                var currentException = new Exception("Failed writing tunable white " + tunableWhite.Value.Name + ". " + ex.Message, ex);
                innerLogStream.OnNext(new LogEntry(Origin.V1, "Write Doip Config", "DevicesWriter",
                                    currentException.Message, ex.StackTrace, LogLevel.Error));
                failedParsings.Add(currentException);
            }
        }

        if (!string.IsNullOrEmpty(sb.ToString()))
        {
            sb.Remove(sb.Length - Environment.NewLine.Length, Environment.NewLine.Length);
        }

        return sb.ToString();
    }

    /// <summary>
    /// Writes one record per tunable white group. The F line is tagged "g", the colour line is
    /// derived from the member dimmers, and the -;O line lists every member.
    /// </summary>
    public string GetTunableWhiteGroupAsString(List<KeyValuePair<int, TTTCDimmerGroup>> tunableWhiteGroup, List<Exception> failedParsings)
    {
        var sb = new StringBuilder();
        innerLogStream.OnNext(new LogEntry(Origin.V1, "Write Doip Config", "DevicesWriter",
                 $"Start writing tunable white groups", LogLevel.Information));
        foreach (var tunableWhite in tunableWhiteGroup)
        {
            try
            {
                innerLogStream.OnNext(new LogEntry(Origin.V1, "Write Doip Config", "DevicesWriter",
                                  $"Start writing tunable white " + tunableWhite.Value.Name, LogLevel.Information));
                sb.Append("F");
                sb.Append(";");
                sb.Append(tunableWhite.Value.Fnc);
                sb.Append(";");
                sb.Append(tunableWhite.Value.Load);
                sb.Append(";");
                sb.Append(tunableWhite.Value.Centrale);
                sb.Append(";");
                sb.Append(tunableWhite.Value.Name);
                sb.Append(";");
                sb.AppendLine("g");


                sb.Append("c");
                sb.Append(";");
                sb.Append("c");
                sb.Append(";");
                // Takes the highest warm value and the lowest cold value across members. Members
                // at 2700/6500 and 3000/5700 give "c;c;3000;5700", which is the span every member
                // reaches when each member's warm value is below its cold value.
                sb.Append(tunableWhite.Value.TcDimmers.Max(x => x.GetWarmWhiteKelvin()));
                sb.Append(";");
                sb.Append(tunableWhite.Value.TcDimmers.Min(x => x.GetColdWhiteKelvin()));
                sb.AppendLine();


                sb.Append("o");
                sb.Append(";");
                sb.Append("p");
                sb.Append(";");
                sb.Append(tunableWhite.Value.Icon);
                sb.Append(";");
                sb.Append(tunableWhite.Value.Room);
                sb.Append(";");
                // The group has no day-light curve setting of its own, so the same slot always
                // holds "False".
                sb.Append(false.ToString());
                sb.AppendLine();

                sb.Append("-");
                sb.Append(";");
                sb.Append("O");

                // The first member is written apart from the rest because only it is followed by
                // the "g" tag.
                var item = tunableWhite.Value.TcDimmers.FirstOrDefault();
                // With no members, the placeholders "0;0;0;g" are written with AppendLine, and the
                // AppendLine after the if/else then adds a second break, leaving an empty line in
                // the record.
                if (item is null)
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
                    // The first member is written as function;central;load followed by "g". Each
                    // further member adds three fields with no tag, so two members give
                    // "-;O;f1;c1;l1;g;f2;c2;l2".
                    sb.Append(";");
                    sb.Append(item.Fnc);
                    sb.Append(";");
                    sb.Append(item.Centrale);
                    sb.Append(";");
                    sb.Append(item.Load);
                    sb.Append(";");
                    sb.Append("g");

                    // Skip(1) avoids writing the first member a second time.
                    foreach (var item2 in tunableWhite.Value.TcDimmers.Skip(1))
                    {
                        sb.Append(";");
                        sb.Append(item2.Fnc);
                        sb.Append(";");
                        sb.Append(item2.Centrale);
                        sb.Append(";");
                        sb.Append(item2.Load);
                    }
                }

                sb.AppendLine();
            }
            catch (Exception ex)
            {
                var currentException = new Exception("Failed writing tunable white group " + tunableWhite.Value.Name + ". " + ex.Message, ex);
                innerLogStream.OnNext(new LogEntry(Origin.V1, "Write Doip Config", "DevicesWriter",
                                    currentException.Message, ex.StackTrace, LogLevel.Error));
                failedParsings.Add(currentException);
            }
        }

        // Same final line break trim as the other list writers.
        if (!string.IsNullOrEmpty(sb.ToString()))
        {
            sb.Remove(sb.Length - Environment.NewLine.Length, Environment.NewLine.Length);
        }

        return sb.ToString();
    }
}
