/*
 * Turns lists of timed local moods, astro clocks, human-centric light curves, sensor charts, motor
 * groups and motor functions into semicolon-separated text blocks, one block per device. Each
 * method builds its text in its own StringBuilder. Each block opens with an "F" line carrying the
 * device address and name, followed by lines specific to that device type. Several methods hand
 * function-set output to the shared writeFunctionSet helper, and all of them report through
 * innerLogStream. When a device's block fails, the exception is wrapped with the device name,
 * logged at Error level and added to the caller's failedParsings list, and the loop moves on to
 * the next device. The methods do not depend on each other, so they can be called in any order,
 * and one failedParsings list can collect errors across several calls.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reactive.Subjects;
using System.Text;
using be.cyladex.nbtbase.classes;
using be.cyladex.nbtbase.constants;
using be.cyladex.nbtbase.interfaces;
using be.cyladex.nbtfile.doip;
using be.cyladex.nbtfile.doip.CurveConfiguration;
using be.cyladex.nbtfile.doip.motors;
using be.cyladex.NbtSerializers.Extensions;
using be.cyladex.nbtfile.devices;

namespace be.cyladex.NbtSerializers.Writer.V1
{
    public sealed partial class IniWriterDevices : ILogProvider, IDisposable
    {
        /// <summary>
        /// Writes each timed local mood as an "F" line, an "o;pt" line and its function-set lines.
        /// The getTragetFunction delegate is passed through to the helper so it can resolve
        /// targets. A mood that throws leaves no text behind, and its error is collected while the
        /// remaining moods are still written.
        /// </summary>
        public string GetTimedLocalMoodAsAsString(List<KeyValuePair<int, TTLocalMood>> timedLocalmoods, Func<TTFncSet, TTDevice> getTragetFunction, List<Exception> failedParsings)
        {
            StringBuilder strRet = new StringBuilder("");
            innerLogStream.OnNext(new LogEntry(Origin.File, "Write Doip Config", "DevicesWriter", "Start writing timed localMoods", LogLevel.Info));
            foreach (KeyValuePair<int, TTLocalMood> timedLocalmood in timedLocalmoods)
            {
                // Records the builder length before this mood. The catch block uses it to cut off
                // any half-written block, so earlier moods are kept and no fragment of the failed
                // one remains.
                int startLength = strRet.Length;
                try
                {
                    innerLogStream.OnNext(new LogEntry(Origin.File, "Write Doip Config", "DevicesWriter", "Start writing timed localMood " + timedLocalmood.Value.Name, LogLevel.Info));
                    // The header fields are, in order: Fnc, Load, Centrale, Name and Repeate, each
                    // separated by ";".
                    strRet.Append("F");
                    strRet.Append(";");
                    strRet.Append(timedLocalmood.Value.Fnc);
                    strRet.Append(";");
                    strRet.Append(timedLocalmood.Value.Load);
                    strRet.Append(";");
                    strRet.Append(timedLocalmood.Value.Centrale);
                    strRet.Append(";");
                    strRet.Append(timedLocalmood.Value.Name);
                    strRet.Append(";");
                    strRet.Append(timedLocalmood.Value.Repeate);
                    strRet.AppendLine();
                    // The second line holds Icon before Room, after the fixed "o;pt" prefix.
                    strRet.Append("o");
                    strRet.Append(";");
                    strRet.Append("pt");
                    strRet.Append(";");
                    strRet.Append(timedLocalmood.Value.Icon);
                    strRet.Append(";");
                    strRet.Append(timedLocalmood.Value.Room);
                    strRet.AppendLine();
                    // Appends the mood's function-set lines after its two header lines. Any
                    // exception thrown by the helper lands in the catch below and undoes the whole
                    // block.
                    writeFunctionSet.WriteFunctionSet(timedLocalmood.Value, strRet, getTragetFunction, true);
                }
                catch (Exception e)
                {
                    // Truncates back to the length before this mood. For example, if 40 characters
                    // existed before the mood and the failure came at 95, the length returns to
                    // 40.
                    strRet.Length = startLength;
                    // Wraps the original exception so its stack and type remain available as
                    // InnerException, and puts the mood name at the front of the message.
                    Exception ex = new Exception("Failed writing timed local mood " + timedLocalmood.Value.Name + ". " + e.Message, e);
                    innerLogStream.OnNext(new LogEntry(Origin.File, "Write Doip Config", "DevicesWriter", ex.Message, e.StackTrace, LogLevel.Error));
                    failedParsings.Add(ex);
                }
            }
            // Removes the last line break so the returned text does not end with a new line. The
            // empty check skips this step when every mood failed or the list was empty, which
            // avoids a negative start index in Remove.
            if (!string.IsNullOrEmpty(strRet.ToString()))
            {
                strRet.Remove(strRet.Length - Environment.NewLine.Length, Environment.NewLine.Length);
            }
            return strRet.ToString();

        }

        /// <summary>
        /// Writes each astro clock as an "F" line with its coordinates, followed by, for each event
        /// that has a device, that event's function-set lines and a "c;a" line describing the
        /// event.
        /// </summary>
        public string GetAstroClockAsString(List<KeyValuePair<int, TTAstroClock>> astroClocks, List<Exception> failedParsings)
        {
            StringBuilder strRet = new StringBuilder("");
            foreach (var astroClock in astroClocks)
            {
                try
                {
                    strRet.Append("F");
                    strRet.Append(";");
                    strRet.Append(astroClock.Value.Fnc);
                    strRet.Append(";");
                    strRet.Append(astroClock.Value.Load);
                    strRet.Append(";");
                    strRet.Append(astroClock.Value.Centrale);
                    strRet.Append(";");
                    strRet.Append(astroClock.Value.Name);
                    strRet.Append(";");
                    // Latitude and longitude go through ProsoftClass.floatFormatter, so their
                    // decimal format does not depend on the culture of the current thread.
                    // Longitude ends the header line through AppendLine.
                    strRet.Append(astroClock.Value.Latitude.ToString(ProsoftClass.floatFormatter));
                    strRet.Append(";");
                    strRet.AppendLine(astroClock.Value.Longitude.ToString(ProsoftClass.floatFormatter));

                    // Each tuple holds the event kind (Item1), a signed offset (Item2) and the
                    // function set (Item3) that runs on that event.
                    List<Tuple<TTAstroClock.Events, double, TTFncSet>> fncSets = astroClock.Value.EventAction;
                    // The index written on each "c;a" line. It follows the position in
                    // EventAction, not the count of written events.
                    int no = 0;
                    foreach (Tuple<TTAstroClock.Events, double, TTFncSet> item in fncSets)
                    {
                        // Events whose function set has no device produce no output, but they
                        // still use up an index. For example, with three events where the first
                        // has no device, the written lines carry indices 1 and 2.
                        if (!item.Item3.HasDevice())
                        {
                            no += 1;
                            continue;
                        }
                        // The function-set lines for an event come before its "c;a" line.
                        writeFunctionSet.WriteFunctionSet(astroClock.Value, item.Item3, strRet);

                        strRet.Append("c");
                        strRet.Append(";");
                        strRet.Append("a");
                        strRet.Append(";");
                        // Post-increment writes the current index and then advances the counter
                        // for the next event.
                        strRet.Append(no++);
                        strRet.Append(";");
                        // The event enum name is written in lower case.
                        strRet.Append(item.Item1.ToString().ToLower());
                        strRet.Append(";");
                        // The sign of the offset is written as a letter and its magnitude as a
                        // separate field. For example, -30 becomes "b;30", and 15 or 0 becomes
                        // "a;15" or "a;0".
                        if (item.Item2 < 0)
                        {
                            strRet.Append("b");
                        }
                        else
                        {
                            strRet.Append("a");
                        }
                        strRet.Append(";");
                        strRet.Append(Math.Abs(item.Item2));
                        strRet.AppendLine();
                    }
                }
                catch (Exception e)
                {
                    Exception ex = new Exception("Failed writing astro clock " + astroClock.Value.Name + ". " + e.Message, e);
                    innerLogStream.OnNext(new LogEntry(Origin.File, "Write Doip Config", "DevicesWriter", ex.Message, e.StackTrace, LogLevel.Error));
                    failedParsings.Add(ex);
                }
            }
            // Drops the final line break. The empty check keeps Remove from receiving a negative
            // index when nothing was written.
            if (!string.IsNullOrEmpty(strRet.ToString()))
            {
                strRet.Remove(strRet.Length - Environment.NewLine.Length, Environment.NewLine.Length);
            }
            return strRet.ToString();
        }

        /// <summary>
        /// Writes each daylight sinus curve as an "F" line, a "c;lw" line listing the tunable
        /// whites it drives, an "M;plotter" line and one "c" line per configuration item.
        /// </summary>
        public string GetHumanCentricLightAsString(List<KeyValuePair<int, TTDaylightSinusCurveFunction>> humanCentricLight, List<KeyValuePair<int, TTCDimmerBase>> tunableWhites, List<Exception> failedParsings)
        {
            StringBuilder strRet = new StringBuilder("");

            foreach (KeyValuePair<int, TTDaylightSinusCurveFunction> keyValue in humanCentricLight)
            {
                try
                {
                    strRet.Append("F");
                    strRet.Append(";");
                    strRet.Append(keyValue.Value.Fnc);
                    strRet.Append(";");
                    strRet.Append(keyValue.Value.Load);
                    strRet.Append(";");
                    strRet.Append(keyValue.Value.Centrale);
                    strRet.Append(";");
                    strRet.Append(keyValue.Value.Name);
                    strRet.AppendLine();

                    // Picks every tunable white that is marked as the default for the daylight
                    // curve and sits on the same Centrale as this curve. The list is rebuilt for
                    // each curve because the Centrale differs from curve to curve.
                    List<TTCDimmerBase> tunableWhiteList = tunableWhites.Select(x => x.Value).Where(x => x.IsDefaultUsedForDayLightCurve).Where(x => x.Centrale == keyValue.Value.Centrale).ToList();
                    strRet.Append("c");
                    strRet.Append(";");
                    // Each matching tunable white appends ";Fnc;Centrale;Load". Note that this
                    // order differs from the Fnc;Load;Centrale order of the "F" line. With no
                    // matches the line is just "c;lw".
                    strRet.Append("lw");
                    foreach (var item in tunableWhiteList)
                    {
                        strRet.Append(";");
                        strRet.Append(item.Fnc);
                        strRet.Append(";");
                        strRet.Append(item.Centrale);
                        strRet.Append(";");
                        strRet.Append(item.Load);
                    }
                    strRet.AppendLine();

                    // The plotter line repeats the curve's own Fnc, Load and Centrale, and its
                    // last field is the literal "sinus".
                    strRet.Append("M");
                    strRet.Append(";");
                    strRet.Append("plotter");
                    strRet.Append(";");
                    strRet.Append(keyValue.Value.Fnc);
                    strRet.Append(";");
                    strRet.Append(keyValue.Value.Load);
                    strRet.Append(";");
                    strRet.Append(keyValue.Value.Centrale);
                    strRet.Append(";");
                    strRet.Append("sinus");
                    strRet.AppendLine();

                    // Writes the configuration items in list order, with a 0-based index. The
                    // first item gets "c;0;…", the second "c;1;…", and so on.
                    for (int i = 0; i < keyValue.Value.ConfigurationItems.Count; i++)
                    {
                        SinusCurveConfigurationItem sccItem = keyValue.Value.ConfigurationItems[i];
                        strRet.Append("c");
                        strRet.Append(";");
                        strRet.Append(i);
                        strRet.Append(";");
                        strRet.Append(sccItem.StartTime);
                        strRet.Append(";");
                        strRet.Append(sccItem.StopTime);
                        strRet.Append(";");
                        strRet.Append(sccItem.StartKelvin);
                        strRet.Append(";");
                        strRet.Append(sccItem.StopKelvin);
                        strRet.Append(";");
                        // StringBuilder.Append(bool) writes these four coupling flags and IsFiller
                        // as "True" or "False".
                        strRet.Append(sccItem.IsStartKelvinCoupledToMiniumKelvin);
                        strRet.Append(";");
                        strRet.Append(sccItem.IsStartKelvinCoupledToMaximumKelvin);
                        strRet.Append(";");
                        strRet.Append(sccItem.IsStopKelvinCoupledToMiniumKelvin);
                        strRet.Append(";");
                        strRet.Append(sccItem.IsStopKelvinCoupledToMaximumKelvin);
                        strRet.Append(";");
                        strRet.Append(sccItem.IsFiller);
                        strRet.AppendLine();
                    }
                }
                catch (Exception e)
                {
                    // Wraps and collects the error for this curve, and the next curve is still
                    // written.
                    Exception ex = new Exception("Failed writing humen centric light " + keyValue.Value.Name + ". " + e.Message, e);
                    innerLogStream.OnNext(new LogEntry(Origin.File, "Write Doip Config", "DevicesWriter", ex.Message, e.StackTrace, LogLevel.Error));
                    failedParsings.Add(ex);
                }
            }
            // Removes the line break that ended the last configuration line, or the last header
            // line if the curve had no items.
            if (!string.IsNullOrEmpty(strRet.ToString()))
            {
                strRet.Remove(strRet.Length - Environment.NewLine.Length, Environment.NewLine.Length);
            }
            return strRet.ToString();
        }

        /// <summary>
        /// Writes each chart as an "F" line and then a "c;ls" section with one entry per function
        /// set. Each entry gives the sensor address followed by four fields chosen by sensor type.
        /// Entries are followed by an empty line that separates one chart from the next.
        /// </summary>
        public string GetChartsAsString(List<KeyValuePair<int, TTChart>> charts, Func<TTFncSet, TTDevice> getTargetFunction, List<Exception> failedParsings)
        {
            StringBuilder strRet = new StringBuilder("");

            innerLogStream.OnNext(new LogEntry(Origin.File, "Write Doip Config", "DevicesWriter", "Start writing charts", LogLevel.Info));

            foreach (var chart in charts)
            {
                // Saved so the catch block can remove every character written for a failed chart.
                int startLength = strRet.Length;
                try
                {
                    innerLogStream.OnNext(new LogEntry(Origin.File, "Write Doip Config", "DevicesWriter", "Start writing chart " + chart.Value.Name, LogLevel.Info));

                    strRet.Append("F");
                    strRet.Append(";");
                    strRet.Append(chart.Value.Fnc);
                    strRet.Append(";");
                    strRet.Append(chart.Value.Load);
                    strRet.Append(";");
                    strRet.Append(chart.Value.Centrale);
                    strRet.Append(";");
                    strRet.AppendLine(chart.Value.Name);

                    // The first function-set entry continues this "c;ls" line. Each branch below
                    // ends its line, so every later entry starts a new line that begins with ";".
                    strRet.Append("c");
                    strRet.Append(";");
                    strRet.Append("ls");

                    var fncSets = chart.Value.GetAllFunctionSets();
                    foreach (var fncSet in fncSets)
                    {
                        // The target must be a TTSensor. Any other type throws
                        // InvalidCastException at this cast, and the catch block then drops the
                        // whole chart.
                        var device = (TTSensor)getTargetFunction(fncSet);

                        // The address fields are mFnc, Centrale and Load, in that order. The four
                        // fields added by the branch below follow them.
                        strRet.Append(";");
                        strRet.Append(fncSet.mFnc);
                        strRet.Append(";");
                        strRet.Append(fncSet.Centrale);
                        strRet.Append(";");
                        strRet.Append(fncSet.Load);
                        // Each branch appends four fields: a type code, a second field (usually
                        // "0", or a unit for VAR and analog sensors), the sensor's mDecimals, and
                        // a final code. GetSensorType is called again for each comparison, up to
                        // the first match.
                        if (device.GetSensorType() == TTSensorEx.SensorType.TemperatureSensor)
                        {
                            strRet.Append(";");
                            strRet.Append("1");
                            strRet.Append(";");
                            strRet.Append("0");
                            strRet.Append(";");
                            strRet.Append(device.mDecimals);
                            strRet.Append(";");
                            strRet.Append("0");
                            strRet.AppendLine();
                        }
                        else if (device.GetSensorType() == TTSensorEx.SensorType.LightSensor)
                        {
                            strRet.Append(";");
                            strRet.Append("2");
                            strRet.Append(";");
                            strRet.Append("0");
                            strRet.Append(";");
                            strRet.Append(device.mDecimals);
                            strRet.Append(";");
                            strRet.Append("1");
                            strRet.AppendLine();
                        }
                        else if (device.GetSensorType() == TTSensorEx.SensorType.HumiditySensor)
                        {
                            strRet.Append(";");
                            strRet.Append("5");
                            strRet.Append(";");
                            strRet.Append("0");
                            strRet.Append(";");
                            strRet.Append(device.mDecimals);
                            strRet.Append(";");
                            strRet.Append("0");
                            strRet.AppendLine();
                        }
                        else if (device.GetSensorType() == TTSensorEx.SensorType.Voc)
                        {
                            strRet.Append(";");
                            strRet.Append("12");
                            strRet.Append(";");
                            strRet.Append("0");
                            strRet.Append(";");
                            strRet.Append(device.mDecimals);
                            strRet.Append(";");
                            strRet.Append("0");
                            strRet.AppendLine();
                        }
                        else if (device.GetSensorType() == TTSensorEx.SensorType.Co2Sensor)
                        {
                            strRet.Append(";");
                            strRet.Append("14");
                            strRet.Append(";");
                            strRet.Append("0");
                            strRet.Append(";");
                            strRet.Append(device.mDecimals);
                            strRet.Append(";");
                            strRet.Append("0");
                            strRet.AppendLine();
                        }
                        else if (device.GetSensorType() == TTSensorEx.SensorType.FineDustSensor)
                        {
                            strRet.Append(";");
                            strRet.Append("15");
                            strRet.Append(";");
                            strRet.Append("0");
                            strRet.Append(";");
                            strRet.Append(device.mDecimals);
                            strRet.Append(";");
                            strRet.Append("0");
                            strRet.AppendLine();
                        }
                        else if (device.GetSensorType() == TTSensorEx.SensorType.BarometricPressureSensor)
                        {
                            strRet.Append(";");
                            strRet.Append("16");
                            strRet.Append(";");
                            strRet.Append("0");
                            strRet.Append(";");
                            strRet.Append(device.mDecimals);
                            strRet.Append(";");
                            strRet.Append("0");
                            strRet.AppendLine();
                        }
                        else if (device.GetSensorType() == TTSensorEx.SensorType.ConsumptionSensor && device.IsRealTimeSensor())
                        {
                            if (device.GetSensType() == (int)TTMemoryMap.SensType.AmpereSensor)
                            {
                                strRet.Append(";");
                                strRet.Append("4");
                                strRet.Append(";");
                                strRet.Append("0");
                                strRet.Append(";");
                                strRet.Append(device.mDecimals);
                                strRet.Append(";");
                                strRet.Append("4");
                                strRet.AppendLine();
                            }
                            else if (device.GetSensType() == (int)TTMemoryMap.SensType.WattSensor)
                            {
                                strRet.Append(";");
                                strRet.Append("8");
                                strRet.Append(";");
                                strRet.Append("0");
                                strRet.Append(";");
                                strRet.Append(device.mDecimals);
                                strRet.Append(";");
                                strRet.Append("8");
                                strRet.AppendLine();
                            }
                            else if (device.GetSensType() == (int)TTMemoryMap.SensType.MicroWatt)
                            {
                                strRet.Append(";");
                                strRet.Append("10");
                                strRet.Append(";");
                                strRet.Append("0");
                                strRet.Append(";");
                                strRet.Append(device.mDecimals);
                                strRet.Append(";");
                                strRet.Append("10");
                                strRet.AppendLine();
                            }
                            else if (device.GetSensType() == (int)TTMemoryMap.SensType.VARSensor)
                            {
                                strRet.Append(";");
                                strRet.Append("3");
                                strRet.Append(";");
                                // Real-time VAR writes mRTUnit in the second field, while total
                                // VAR below writes mUnit.
                                strRet.Append(device.mRTUnit);
                                strRet.Append(";");
                                strRet.Append(device.mDecimals);
                                strRet.Append(";");
                                strRet.Append("30");
                                strRet.AppendLine();
                            }
                        }
                        else if (device.GetSensorType() == TTSensorEx.SensorType.ConsumptionSensor && device.IsTotalSenor())
                        {
                            if (device.GetSensType() == (int)TTMemoryMap.SensType.TotalAmps)
                            {
                                strRet.Append(";");
                                strRet.Append("5");
                                strRet.Append(";");
                                // Total amps is the only branch here with "1" in the second field.
                                // All other branches in this ladder write "0" or a unit.
                                strRet.Append("1");
                                strRet.Append(";");
                                strRet.Append(device.mDecimals);
                                strRet.Append(";");
                                strRet.Append("5");
                                strRet.AppendLine();
                            }
                            else if (device.GetSensType() == (int)TTMemoryMap.SensType.TotalWattSensor)
                            {
                                strRet.Append(";");
                                strRet.Append("9");
                                strRet.Append(";");
                                strRet.Append("0");
                                strRet.Append(";");
                                strRet.Append(device.mDecimals);
                                strRet.Append(";");
                                strRet.Append("9");
                                strRet.AppendLine();
                            }
                            else if (device.GetSensType() == (int)TTMemoryMap.SensType.TotalMicroWatt)
                            {
                                strRet.Append(";");
                                strRet.Append("11");
                                strRet.Append(";");
                                strRet.Append("0");
                                strRet.Append(";");
                                strRet.Append(device.mDecimals);
                                strRet.Append(";");
                                strRet.Append("11");
                                strRet.AppendLine();
                            }
                            else if (device.GetSensType() == (int)TTMemoryMap.SensType.TotalVARSensor)
                            {
                                strRet.Append(";");
                                strRet.Append("3");
                                strRet.Append(";");
                                // Total VAR takes its unit from mUnit, the same field that analog
                                // sensors use.
                                strRet.Append(device.mUnit);
                                strRet.Append(";");
                                strRet.Append(device.mDecimals);
                                strRet.Append(";");
                                strRet.Append("31");
                                strRet.AppendLine();
                            }
                        }
                        else if (device.GetSensorType() == TTSensorEx.SensorType.ConsumptionSensor && device.IsQuarterlyAvearge())
                        {
                            if (device.GetSensType() == (int)TTMemoryMap.SensType.AmpereQuartletSensor)
                            {
                                strRet.Append(";");
                                strRet.Append("4");
                                strRet.Append(";");
                                strRet.Append("0");
                                strRet.Append(";");
                                strRet.Append(device.mDecimals);
                                strRet.Append(";");
                                strRet.Append("6");
                                strRet.AppendLine();
                            }
                        }
                        else if (device.GetSensorType() == TTSensorEx.SensorType.ConsumptionSensor && device.IsMonthlyPeak())
                        {
                            if (device.GetSensType() == (int)TTMemoryMap.SensType.AmpereMonthlyPeakSensor)
                            {
                                strRet.Append(";");
                                strRet.Append("4");
                                strRet.Append(";");
                                strRet.Append("0");
                                strRet.Append(";");
                                strRet.Append(device.mDecimals);
                                strRet.Append(";");
                                strRet.Append("7");
                                strRet.AppendLine();
                            }
                        }
                        else if (device.GetSensorType() == TTSensorEx.SensorType.AnalogSensor)
                        {
                            strRet.Append(";");
                            strRet.Append("3");
                            strRet.Append(";");
                            strRet.Append(device.mUnit);
                            strRet.Append(";");
                            strRet.Append(device.mDecimals);
                            strRet.Append(";");
                            strRet.Append("32");
                            strRet.AppendLine();
                        }
                    }
                    // Adds an empty line after each chart, which separates chart blocks in the
                    // output. The trim below removes only the last one.
                    strRet.AppendLine();
                }
                catch (Exception e)
                {
                    // Restores the builder to its length before the chart, so a failure partway
                    // through the entries leaves no broken section behind.
                    strRet.Length = startLength;
                    Exception ex = new Exception("Failed writing charts " + chart.Value.Name + ". " + e.Message, e);
                    innerLogStream.OnNext(new LogEntry(Origin.File, "Write Doip Config", "DevicesWriter", ex.Message, e.StackTrace, LogLevel.Error));
                    failedParsings.Add(ex);
                }
            }
            if (!string.IsNullOrEmpty(strRet.ToString()))
            {
                // Removes the line break of the final chart's empty separator line. The empty
                // check guards against a negative index when every chart failed.
                strRet.Remove(strRet.Length - Environment.NewLine.Length, Environment.NewLine.Length);
            }
            return strRet.ToString();
        }

        /// <summary>
        /// Writes each motor group as an "F" line, an "o;p" line, timing ("c;t") and inversion
        /// ("c;i") lines taken from a single representative motor, and a "-;O" line listing the
        /// member motors. Unlike the other methods, the returned text keeps its final line break.
        /// </summary>
        public string GetMotorGroupAsString(List<KeyValuePair<int, TTMotorGroup>> motors, List<Exception> failedParsings)
        {
            StringBuilder strRet = new StringBuilder("");
            innerLogStream.OnNext(new LogEntry(Origin.File, "Write Doip Config", "DevicesWriter", "Start writing motor group", LogLevel.Info));
            foreach (KeyValuePair<int, TTMotorGroup> motor in motors)
            {
                // These are set in the first try block. They stay null if that block throws, for
                // example when the group has no motors.
                TTMotorBase motorCorrection = null;
                TTMotorBase path = null;

                try
                {
                    // The first motor's address starts the "-;O" line. First() throws
                    // InvalidOperationException on an empty Motors list, which sends control to
                    // the catch below.
                    path = motor.Value.Motors.First();
                    if (motor.Value.Motors.Count > 0)
                    {
                        // The timing values come from the motor with the largest RuntimeUp.
                        // OrderByDescending is stable, so on a tie the earliest motor in the list
                        // wins.
                        motorCorrection = motor.Value.Motors.OrderByDescending(x => x.RuntimeUp).FirstOrDefault();
                    }
                }
                catch (Exception e)
                {
                    // This failure is only logged and is not added to failedParsings. The group is
                    // still written, using the defaults chosen below.
                    innerLogStream.OnNext(new LogEntry(Origin.File, "Write Doip Config", "DevicesWriter", "Failed to writing motor group first " + motor.Value.Name + ". " + e.Message, e.StackTrace, LogLevel.Error));
                }

                // Falls back to a new TTMotorFnc so the "c;t" and "c;i" lines can still be written
                // with that type's default values.
                if (motorCorrection == null)
                {
                    motorCorrection = new TTMotorFnc();
                }

                // The function type written on the "F" line. It stays 5 unless every TTMotorFnc
                // member is a sunblind.
                int helpFunctionType = 5;

                if (motor.Value.Motors.OfType<TTMotorFnc>().ToList().Any())
                {
                    // Only TTMotorFnc members are checked, and other motor types are ignored. For
                    // example, two sunblind TTMotorFnc members plus one motor of another type
                    // gives 4, while one sunblind and one non-sunblind TTMotorFnc gives 5.
                    helpFunctionType = motor.Value.Motors.OfType<TTMotorFnc>().All(x => x.MotorFunctionType == MotorFunctionTypes.Sunblind) ? 4 : 5;
                }

                try
                {
                    strRet.Append("F");
                    strRet.Append(";");
                    // The group's address comes from Address.mFnc and Address.mNr, not from Fnc
                    // and Load as in the other device types.
                    strRet.Append(motor.Value.Address.mFnc);
                    strRet.Append(";");
                    strRet.Append(motor.Value.Address.mNr);
                    strRet.Append(";");
                    strRet.Append(motor.Value.Centrale);
                    strRet.Append(";");
                    strRet.Append(motor.Value.Name);
                    strRet.Append(";");
                    strRet.Append(helpFunctionType);
                    strRet.AppendLine();

                    // In this line Room is written before Icon.
                    strRet.Append("o");
                    strRet.Append(";");
                    strRet.Append("p");
                    strRet.Append(";");
                    strRet.Append(motor.Value.Room);
                    strRet.Append(";");
                    strRet.Append(motor.Value.Icon);
                    strRet.AppendLine();

                    // The fields are RuntimeUp, RuntimeDown, CorrectionZero, CorrectionHundred,
                    // scaled slat time, the derived value below and LevelIndication written as an
                    // integer.
                    strRet.Append("c");
                    strRet.Append(";");
                    strRet.Append("t");
                    strRet.Append(";");
                    strRet.Append(motorCorrection.RuntimeUp);
                    strRet.Append(";");
                    strRet.Append(motorCorrection.RuntimeDown);
                    strRet.Append(";");
                    strRet.Append(motorCorrection.CorrectionZero);
                    strRet.Append(";");
                    strRet.Append(motorCorrection.CorrectionHundred);
                    strRet.Append(";");
                    // TotalSlatTime is multiplied by 50 before it is written. For example, 3
                    // becomes 150.
                    strRet.Append((motorCorrection.TotalSlatTime) * 50);
                    strRet.Append(";");

                    // Half of RuntimeUp, truncated toward zero by the int cast. If the half
                    // truncates to 0, it becomes 1. If RuntimeUp is below 10 otherwise, it becomes
                    // 0. Examples: RuntimeUp 1 gives 0.5 → 0 → 1, RuntimeUp 6 gives 3 → 0, and
                    // RuntimeUp 25 gives 12.5 → 12.
                    var milliSeconds = (int)(motorCorrection.RuntimeUp * 0.5);
                    if (milliSeconds == 0)
                    {
                        milliSeconds = 1;
                    }
                    else if (motorCorrection.RuntimeUp < 10)
                    {
                        milliSeconds = 0;
                    }

                    strRet.Append(milliSeconds);
                    strRet.Append(";");
                    strRet.AppendLine(((int)motorCorrection.LevelIndication).ToString());

                    // The fields are InvertDirection, AutoAdjustRunTimes, mPositionDown and
                    // mPositionUp, all from the representative motor.
                    strRet.Append("c");
                    strRet.Append(";");
                    strRet.Append("i");
                    strRet.Append(";");
                    strRet.Append(motorCorrection.InvertDirection);
                    strRet.Append(";");
                    strRet.Append(motorCorrection.AutoAdjustRunTimes.ToString());
                    strRet.Append(";");
                    strRet.Append(motorCorrection.mPositionDown);
                    strRet.Append(";");
                    strRet.Append(motorCorrection.mPositionUp);
                    strRet.AppendLine();

                    // The line starts with the first motor's Fnc, Centrale and Load, then the
                    // marker "g", then each remaining motor's address.
                    if (motor.Value.Motors.Count > 0)
                    {
                        strRet.Append("-");
                        strRet.Append(";");
                        strRet.Append("O");
                        strRet.Append(";");
                        strRet.Append(path.Fnc);
                        strRet.Append(";");
                        strRet.Append(path.Centrale);
                        strRet.Append(";");
                        strRet.Append(path.Load);
                        strRet.Append(";");
                        strRet.Append("g");
                        // Skip(1) leaves out the first motor, since it already appears before "g".
                        // A one-motor group therefore ends its line at "g".
                        foreach (var item in motor.Value.Motors.Skip(1))
                        {
                            strRet.Append(";");
                            strRet.Append(item.Fnc);
                            strRet.Append(";");
                            strRet.Append(item.Centrale);
                            strRet.Append(";");
                            strRet.Append(item.Load);
                        }
                    }
                    // Runs even when the group has no motors, in which case it adds an empty line
                    // after the "c;i" line.
                    strRet.AppendLine();
                }
                catch (Exception e)
                {
                    Exception ex = new Exception("Failed to writing motor group " + motor.Value.Name + ". " + e.Message, e);
                    innerLogStream.OnNext(new LogEntry(Origin.File, "Write Doip Config", "DevicesWriter", ex.Message, e.StackTrace, LogLevel.Error));
                    failedParsings.Add(ex);
                }
            }

            // No trailing line break is removed here, so non-empty output ends with a new line.
            return strRet.ToString();
        }

        /// <summary>
        /// Writes each motor function as an "F" line ending in its function type, an "o;p" line,
        /// the timing lines, its sun, wind and limit switch sets and an "O" line with its relays:
        /// the first relay, the function type, then the second relay (types 1 to 3) and the
        /// third (type 3).
        /// </summary>
        public string GetMotorFunctionAsString(List<KeyValuePair<int, TTMotorFnc>> motorFunctions, List<Exception> failedParsings)
        {
            // Each motor function block is built in order. When a motor function throws, its error
            // is wrapped, logged and collected, and the next motor function is still written.
            var sb = new StringBuilder();
            innerLogStream.OnNext(new LogEntry(Origin.File, "Write Doip Config", "DevicesWriter", "Start writing motor functions", LogLevel.Info));
            foreach (var motor in motorFunctions)
            {
                try
                {
                    // The enum is cast to int once and reused for both the "F" line and the relay
                    // count on the "O" line.
                    var functionType = (int)motor.Value.MotorFunctionType;

                    sb.Append("F");
                    sb.Append(";");
                    sb.Append(motor.Value.Fnc);
                    sb.Append(";");
                    sb.Append(motor.Value.Load);
                    sb.Append(";");
                    sb.Append(motor.Value.Centrale);
                    sb.Append(";");
                    sb.Append(motor.Value.Name);
                    sb.Append(";");
                    sb.Append(functionType);
                    sb.AppendLine();

                    sb.Append("o");
                    sb.Append(";");
                    sb.Append("p");
                    sb.Append(";");
                    sb.Append(motor.Value.Icon);
                    sb.Append(";");
                    sb.Append(motor.Value.Room);
                    sb.AppendLine();

                    // The configuration lines and function-set lines must come after the two
                    // header lines and before the "-;O" relay line.
                    WriteMotorConfigurations(motor.Value, sb);
                    writeFunctionSet.WriteFunctionSet(motor.Value, sb);

                    sb.Append("-");
                    sb.Append(";");
                    sb.Append("O");
                    sb.Append(";");
                    // Relay addresses are written as mFnc, Centrale, Load, which differs from the
                    // Fnc, Load, Centrale order of the "F" line.
                    sb.Append(motor.Value.FunctionSet1.mFnc);
                    sb.Append(";");
                    sb.Append(motor.Value.FunctionSet1.Centrale);
                    sb.Append(";");
                    sb.Append(motor.Value.FunctionSet1.Load);
                    sb.Append(";");
                    sb.Append(functionType);
                    // Example: type 2 writes relay 1, then "2", then relay 2. Type 3 also adds
                    // relay 3. Type 0 or 4 writes only relay 1 and the type.
                    if (functionType >= 1 && functionType <= 3)
                    {
                        sb.Append(";");
                        sb.Append(motor.Value.FunctionSet2.mFnc);
                        sb.Append(";");
                        sb.Append(motor.Value.FunctionSet2.Centrale);
                        sb.Append(";");
                        sb.Append(motor.Value.FunctionSet2.Load);
                    }

                    if (functionType == 3)
                    {
                        sb.Append(";");
                        sb.Append(motor.Value.FunctionSet3.mFnc);
                        sb.Append(";");
                        sb.Append(motor.Value.FunctionSet3.Centrale);
                        sb.Append(";");
                        sb.Append(motor.Value.FunctionSet3.Load);
                    }

                    sb.AppendLine();
                }
                catch (Exception e)
                {
                    // Wraps the error with the motor name, keeping the original as InnerException,
                    // and adds it to failedParsings.
                    var ex = new Exception("Failed to writing motor function " + motor.Value.Name + ". " + e.Message, e);
                    innerLogStream.OnNext(new LogEntry(Origin.File, "Write Doip Config", "DevicesWriter", ex.Message, e.StackTrace, LogLevel.Error));
                    failedParsings.Add(ex);
                }
            }

            // Strips the line break that ends the last "-;O" line. The empty check prevents a
            // negative index when nothing was written.
            if (!string.IsNullOrEmpty(sb.ToString()))
            {
                sb.Remove(sb.Length - Environment.NewLine.Length, Environment.NewLine.Length);
            }

            return sb.ToString();
        }
    }

}
