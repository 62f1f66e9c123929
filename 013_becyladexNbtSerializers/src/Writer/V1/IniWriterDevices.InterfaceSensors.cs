/*
 * Serializes the sensors of one input interface into semicolon-separated text lines, appended to a
 * StringBuilder that the caller supplies. WriteSensors handles each sensor in turn. It writes a
 * "+" header line, then optional "c" configuration lines and "o" option lines, using
 * WriteTemperatureSensorConfigurations or WritePresetSensorConfigurations for the option block.
 * Next comes one "-;O" line that ties the sensor's address to an interface code, and last the
 * output of the climate, air-quality or preset control writers. The order of the appends is the
 * format, so a sensor's lines must stay together and in sequence.
 * WriteComponentsToLitenToConfiguration writes a "c;lc" address list, and progress entries go to
 * innerLogStream, which Dispose completes.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reactive.Linq;
using System.Reactive.Subjects;
using System.Text;
using be.cyladex.nbtbase.classes;
using be.cyladex.nbtbase.constants;
using be.cyladex.nbtbase.interfaces;
using be.cyladex.nbtfile.doip;
using be.cyladex.NbtSerializers.Extensions;

namespace be.cyladex.NbtSerializers.Writer.V1
{
    public sealed partial class IniWriterDevices : ILogProvider, IDisposable
    {
    /// <summary>
    /// Walks inputInterface.Sensors in enumeration order. Each pair's key is the sensor's position
    /// field in the header and is also the key passed to the temperature and control writers.
    /// Nothing is returned, and each record ends with AppendLine. An interface with no sensors
    /// appends nothing. getTragetFunction is not used here; it is handed on to the climate,
    /// air-quality and preset control writers.
    /// </summary>
    private void WriteSensors(InputInterface inputInterface, StringBuilder stringBuilder, Func<TTFncSet, TTDevice>
    getTragetFunction)
    {
        foreach (var sensorPair in inputInterface.Sensors)
        {
            var sensor = sensorPair.Value;
            // One Info entry per sensor is pushed before any of its text. If a later call throws
            // partway through the lines, the log shows which sensor was being written.
            innerLogStream.OnNext(new LogEntry(Origin.Runtime, "Write Doip Config", "DevicesWriter",
                $"Start writing sensor {sensorPair.Value.Name}", LogLevel.Info));
            var sensType = sensor.GetSensorType();
            // The header line holds "+", key, function, number, central, base name, numeric sensor
            // type, sens type, an optional subtype and the master index. A sensor that matches
            // none of the subtype checks gives nine fields; one that matches gives ten. For
            // example, a temperature sensor at key 2 gives "+;2;...;<temperature subtype>;<master
            // index>".
            stringBuilder.Append("+");
            stringBuilder.Append(";");
            stringBuilder.Append(sensorPair.Key);
            stringBuilder.Append(";");
            stringBuilder.Append(sensor.Address.mFnc);
            stringBuilder.Append(";");
            stringBuilder.Append(sensor.Address.mNr);
            stringBuilder.Append(";");
            stringBuilder.Append(sensor.Centrale.ToString());
            stringBuilder.Append(";");
            stringBuilder.Append(sensor.BaseName);
            stringBuilder.Append(";");
            stringBuilder.Append((int) sensType);
            stringBuilder.Append(";");
            stringBuilder.Append(sensor.GetSensType());

            // Only the first matching check adds a subtype, so the order of this chain decides the
            // field for a sensor that would pass more than one test. Analog and wind sensors share
            // the GetAanalogSensor value.
            if (sensor.IsTemperatureSensor())
            {
                stringBuilder.Append(";");
                stringBuilder.Append((int) sensor.GetTemperatureSensorType());
            }
            else if (sensor.IsLightSensor())
            {
                stringBuilder.Append(";");
                stringBuilder.Append((int) sensor.GetLightSensor());
            }
            else if (sensor.IsConsumptionSensor())
            {
                stringBuilder.Append(";");
                stringBuilder.Append((int) sensor.GetPulseSensor());
            }
            else if (sensor.IsHumiditySensor())
            {
                stringBuilder.Append(";");
                stringBuilder.Append((int) sensor.GetHumiditySensor());
            }
            else if (sensor.IsVolatileOrganicCompoundSensor())
            {
                stringBuilder.Append(";");
                stringBuilder.Append((int) sensor.GetVocSensor());
            }
            else if (sensor.IsAnalogSensor() || sensor.IsWindSensor())
            {
                stringBuilder.Append(";");
                stringBuilder.Append((int) sensor.GetAanalogSensor());
            }
            else if (sensor.IsCo2Sensor())
            {
                stringBuilder.Append(";");
                stringBuilder.Append((int) sensor.GetCo2Sensor());
            }
            else if (sensor.IsFineDust())
            {
                stringBuilder.Append(";");
                stringBuilder.Append((int) sensor.GetParticleMatterSensor());
            }
            else if (sensor.IsBarometricPressure())
            {
                stringBuilder.Append(";");
                stringBuilder.Append((int) sensor.GetBarometricPressureSensor());
            }
            else if (sensor.IsHealthIndicatorSensor())
            {
                stringBuilder.Append(";");
                stringBuilder.Append((int) sensor.GetHealthIndicator());
            }

            // The master index is always the last header field, placed after the optional subtype.
            // The line is closed here, before any follow-up lines.
            stringBuilder.Append(";");
            stringBuilder.Append(sensor.MasterIndexOnInterface);
            stringBuilder.AppendLine();
            // A sens type of 106 gets an extra "c;n;true" line. The lowercase "true" here is a
            // literal, unlike the "True" or "False" that Append(bool) writes elsewhere in this
            // method.
            if (sensor.GetSensType() == 106)
            {
                stringBuilder.Append("c");
                stringBuilder.Append(";");
                stringBuilder.Append("n");
                stringBuilder.Append(";");
                stringBuilder.Append("true");
                stringBuilder.AppendLine();
            }

            // The consumption branches are tested in the order real-time, total, quarterly
            // average, monthly peak, so a sensor that passes several gets only the first. Each
            // writes a "c;s" line with decimals and consumer category. It then writes at most one
            // "c;u" unit line, chosen by sens type; a sens type not listed under its branch gets
            // no unit line.
            if (sensor.GetSensorType() == TTSensorEx.SensorType.ConsumptionSensor && sensor.IsRealTimeSensor())
            {
                stringBuilder.Append("c");
                stringBuilder.Append(";");
                stringBuilder.Append("s");
                stringBuilder.Append(";");
                stringBuilder.Append(sensor.mDecimals);
                stringBuilder.Append(";");
                stringBuilder.Append(sensor.ConsumerCategory);
                stringBuilder.AppendLine();
                // A unit line is "c;u;<code>;<value>", and most cases write a fixed 0 as the
                // value. Sens type 8 writes two fields instead: mRTUnit, then mUnit.
                if (sensor.GetSensType() == 9)
                {
                    stringBuilder.Append("c");
                    stringBuilder.Append(";");
                    stringBuilder.Append("u");
                    stringBuilder.Append(";");
                    stringBuilder.Append("4");
                    stringBuilder.Append(";");
                    stringBuilder.Append("0");
                    stringBuilder.AppendLine();
                }
                else if (sensor.GetSensType() == 25)
                {
                    stringBuilder.Append("c");
                    stringBuilder.Append(";");
                    stringBuilder.Append("u");
                    stringBuilder.Append(";");
                    stringBuilder.Append("8");
                    stringBuilder.Append(";");
                    stringBuilder.Append("0");
                    stringBuilder.AppendLine();
                }
                else if (sensor.GetSensType() == 27)
                {
                    stringBuilder.Append("c");
                    stringBuilder.Append(";");
                    stringBuilder.Append("u");
                    stringBuilder.Append(";");
                    stringBuilder.Append("10");
                    stringBuilder.Append(";");
                    stringBuilder.Append("0");
                    stringBuilder.AppendLine();
                }
                else if (sensor.GetSensType() == 8)
                {
                    stringBuilder.Append("c");
                    stringBuilder.Append(";");
                    stringBuilder.Append("u");
                    stringBuilder.Append(";");
                    stringBuilder.Append("3");
                    stringBuilder.Append(";");
                    stringBuilder.Append(sensor.mRTUnit);
                    stringBuilder.Append(";");
                    stringBuilder.Append(sensor.mUnit);
                    stringBuilder.AppendLine();
                }
                else if (sensor.GetSensType() == 30 || sensor.GetSensType() == 31 || sensor.GetSensType() == 32)
                {
                    stringBuilder.Append("c");
                    stringBuilder.Append(";");
                    stringBuilder.Append("u");
                    stringBuilder.Append(";");
                    stringBuilder.Append("12");
                    stringBuilder.Append(";");
                    stringBuilder.Append("0");
                    stringBuilder.AppendLine();
                }
            }
            else if (sensor.GetSensorType() == TTSensorEx.SensorType.ConsumptionSensor && sensor.IsTotalSenor())
            {
                stringBuilder.Append("c");
                stringBuilder.Append(";");
                stringBuilder.Append("s");
                stringBuilder.Append(";");
                stringBuilder.Append(sensor.mDecimals);
                stringBuilder.Append(";");
                stringBuilder.Append(sensor.ConsumerCategory);
                stringBuilder.Append(";");
                stringBuilder.Append(sensor.TotalToDisplayTimeBase);
                stringBuilder.AppendLine();
                if (sensor.GetSensType() == 21)
                {
                    stringBuilder.Append("c");
                    stringBuilder.Append(";");
                    stringBuilder.Append("u");
                    stringBuilder.Append(";");
                    stringBuilder.Append("5");
                    stringBuilder.Append(";");
                    stringBuilder.Append("1");
                    stringBuilder.AppendLine();
                }
                else if (sensor.GetSensType() == 26)
                {
                    stringBuilder.Append("c");
                    stringBuilder.Append(";");
                    stringBuilder.Append("u");
                    stringBuilder.Append(";");
                    stringBuilder.Append("9");
                    stringBuilder.Append(";");
                    stringBuilder.Append("0");
                    stringBuilder.AppendLine();
                }
                else if (sensor.GetSensType() == 28)
                {
                    stringBuilder.Append("c");
                    stringBuilder.Append(";");
                    stringBuilder.Append("u");
                    stringBuilder.Append(";");
                    stringBuilder.Append("11");
                    stringBuilder.Append(";");
                    stringBuilder.Append("0");
                    stringBuilder.AppendLine();
                }
                else if (sensor.GetSensType() == 29)
                {
                    stringBuilder.Append("c");
                    stringBuilder.Append(";");
                    stringBuilder.Append("u");
                    stringBuilder.Append(";");
                    stringBuilder.Append("3");
                    stringBuilder.Append(";");
                    stringBuilder.Append(sensor.mUnit);
                    stringBuilder.Append(";");
                    stringBuilder.Append(sensor.mRTUnit);
                    stringBuilder.AppendLine();
                }
            }
            else if (sensor.GetSensorType()==TTSensorEx.SensorType.ConsumptionSensor && sensor.IsQuarterlyAvearge())
            {
                stringBuilder.Append("c");
                stringBuilder.Append(";");
                stringBuilder.Append("s");
                stringBuilder.Append(";");
                stringBuilder.Append(sensor.mDecimals);
                stringBuilder.Append(";");
                stringBuilder.Append(sensor.ConsumerCategory);
                stringBuilder.AppendLine();
                if (sensor.GetSensType() == 23)
                {
                    stringBuilder.Append("c");
                    stringBuilder.Append(";");
                    stringBuilder.Append("u");
                    stringBuilder.Append(";");
                    stringBuilder.Append("4");
                    stringBuilder.Append(";");
                    stringBuilder.Append("0");
                    stringBuilder.AppendLine();
                }
            }
            else if (sensor.GetSensorType() == TTSensorEx.SensorType.ConsumptionSensor && sensor.IsMonthlyPeak())
            {
                stringBuilder.Append("c");
                stringBuilder.Append(";");
                stringBuilder.Append("s");
                stringBuilder.Append(";");
                stringBuilder.Append(sensor.mDecimals);
                stringBuilder.Append(";");
                stringBuilder.Append(sensor.ConsumerCategory);
                stringBuilder.AppendLine();
                if (sensor.GetSensType() == 24)
                {
                    stringBuilder.Append("c");
                    stringBuilder.Append(";");
                    stringBuilder.Append("u");
                    stringBuilder.Append(";");
                    stringBuilder.Append("4");
                    stringBuilder.Append(";");
                    stringBuilder.Append("0");
                    stringBuilder.AppendLine();
                }
            }
            else if (sensor.GetSensorType()==TTSensorEx.SensorType.AnalogSensor)
            {
                stringBuilder.Append("c");
                stringBuilder.Append(";");
                stringBuilder.Append("s");
                stringBuilder.Append(";");
                stringBuilder.Append(sensor.mDecimals);
                stringBuilder.AppendLine();
                stringBuilder.Append("c");
                stringBuilder.Append(";");
                stringBuilder.Append("u");
                stringBuilder.Append(";");
                stringBuilder.Append("3");
                stringBuilder.Append(";");
                stringBuilder.Append(sensor.mUnit);
                stringBuilder.AppendLine();
            }
            // Every sensor gets this "o;p" line with its icon and display flag. The flag is
            // appended as a bool, so it appears as "True" or "False".
            stringBuilder.Append("o");
            stringBuilder.Append(";");
            stringBuilder.Append("p");
            stringBuilder.Append(";");
            stringBuilder.Append(sensor.Icon);
            stringBuilder.Append(";");
            stringBuilder.Append(sensor.ShowOnDisplay);
            stringBuilder.AppendLine();
            // When the sensor has no rooms, the room line is left out entirely instead of being
            // written empty. Otherwise each room becomes its own field after "pr".
            if (sensor.Room.Any())
            {
                stringBuilder.Append("o");
                stringBuilder.Append(";");
                stringBuilder.Append("pr");
                foreach (var r in sensor.Room)
                {
                    stringBuilder.Append(";");
                    stringBuilder.Append(r);
                }
                stringBuilder.AppendLine();
            }
            // Temperature sensors get the full climate option block. Every other sensor gets only
            // the "o;pp" day/night line.
            if (sensor.IsTemperatureSensor())
            {
                WriteTemperatureSensorConfigurations(sensor, stringBuilder, sensorPair.Key);
            }
            else WritePresetSensorConfigurations(sensor, stringBuilder);

            // A total consumption sensor on an RF interface gets an extra "o;m;m" line. The same
            // condition selects the "ipm" interface code below.
            if (sensor.GetSensorType() == TTSensorEx.SensorType.ConsumptionSensor && sensor.IsTotalSenor() && inputInterface.Kind==Interfaces.INTRF_RF)
            {
                stringBuilder.Append("o");
                stringBuilder.Append(";");
                stringBuilder.Append("m");
                stringBuilder.Append(";");
                stringBuilder.Append("m");
                stringBuilder.AppendLine();
            }

            //Write Intrfcs
            string inter = "i";

            // This picks the interface code for the "-;O" line, default "i". The TDS checks come
            // first, so an interface reporting 15200 or 15301 gets "id" whatever its kind.
            // Otherwise RF interfaces give "ipm" for total consumption sensors and "ip" for the
            // rest, and TDS 12308 gives "io" only for temperature sensors. Example: a total
            // consumption sensor on an RF interface whose TDS is 15200 gets "id", not "ipm".
            if (inputInterface.GetTDS() == 15200 || inputInterface.GetTDS() == 15301)
                inter = "id";
            else if (inputInterface.Kind==Interfaces.INTRF_RF)
            {
                if (sensor.GetSensorType() == TTSensorEx.SensorType.ConsumptionSensor && sensor.IsTotalSenor() && inputInterface.Kind==Interfaces.INTRF_RF)
                    inter = "ipm";
                else
                    inter = "ip";
            }
            else if (inputInterface.GetTDS() == 12308 &&
                     sensor.GetSensorType() == TTSensorEx.SensorType.TemperatureSensor)
                inter = "io";

            // Health indicator sensors override the chosen code with "s" and write a different
            // "-;O" line. It has no bus address fields; instead it has one four-field group per
            // linked VOC, CO2, humidity and particle sensor, tagged "voc", "co2", "rh" or "par".
            if (sensor.IsHealthIndicatorSensor())
            {
                inter = "s";
                stringBuilder.Append("-");
                stringBuilder.Append(";");
                stringBuilder.Append("O");
                stringBuilder.Append(";");
                stringBuilder.Append(sensor.Address.mFnc);
                stringBuilder.Append(";");
                stringBuilder.Append(sensor.Address.CentralUnit);
                stringBuilder.Append(";");
                stringBuilder.Append(sensor.Address.mNr);
                stringBuilder.Append(";");
                stringBuilder.Append(inter);
                // Groups are written by kind in a fixed order. With one VOC and two CO2 sensors
                // linked, the line has six leading fields, three groups of four and the trailing
                // flag: 19 fields in all.
                foreach (var item in sensor.VOCSensors)
                {
                    stringBuilder.Append(";");
                    stringBuilder.Append(item.mFnc);
                    stringBuilder.Append(";");
                    stringBuilder.Append(item.Centrale);
                    stringBuilder.Append(";");
                    stringBuilder.Append(item.Load);
                    stringBuilder.Append(";");
                    stringBuilder.Append("voc");
                }

                foreach (var item in sensor.CO2Sensors)
                {
                    stringBuilder.Append(";");
                    stringBuilder.Append(item.mFnc);
                    stringBuilder.Append(";");
                    stringBuilder.Append(item.Centrale);
                    stringBuilder.Append(";");
                    stringBuilder.Append(item.Load);
                    stringBuilder.Append(";");
                    stringBuilder.Append("co2");
                }

                foreach (var item in sensor.RhSensors)
                {
                    stringBuilder.Append(";");
                    stringBuilder.Append(item.mFnc);
                    stringBuilder.Append(";");
                    stringBuilder.Append(item.Centrale);
                    stringBuilder.Append(";");
                    stringBuilder.Append(item.Load);
                    stringBuilder.Append(";");
                    stringBuilder.Append("rh");
                }

                foreach (var item in sensor.ParticleSensors)
                {
                    stringBuilder.Append(";");
                    stringBuilder.Append(item.mFnc);
                    stringBuilder.Append(";");
                    stringBuilder.Append(item.Centrale);
                    stringBuilder.Append(";");
                    stringBuilder.Append(item.Load);
                    stringBuilder.Append(";");
                    stringBuilder.Append("par");
                }

                // The last field is the negation of IsTotalSenor, written as "True" or "False".
                // The standard branch below ends its line the same way.
                stringBuilder.Append(";");
                stringBuilder.Append(!sensor.IsTotalSenor());

                // A second line follows with this sensor's four threshold groups. The humidity
                // group holds eight values, from the very bad low end up to the bad high end. The
                // other groups hold four levels each: good, moderate, bad, very bad.
                stringBuilder.AppendLine();
                //c;tres;voc;100;200;300;750;co2;900;1400;1900;3000;rh;15;20;40;60;80;20;30;50;20;par;0.2;0.5;1;10
                stringBuilder.Append("c");
                stringBuilder.Append(";");
                stringBuilder.Append("tres");
                stringBuilder.Append(";");
                stringBuilder.Append("voc");
                stringBuilder.Append(";");
                stringBuilder.Append(sensorPair.Value.VocSensorThreshold.GoodThreshold);
                stringBuilder.Append(";");
                stringBuilder.Append(sensorPair.Value.VocSensorThreshold.ModerateThreshold);
                stringBuilder.Append(";");
                stringBuilder.Append(sensorPair.Value.VocSensorThreshold.BadThreshold);
                stringBuilder.Append(";");
                stringBuilder.Append(sensorPair.Value.VocSensorThreshold.VeryBadThreshold);
                stringBuilder.Append(";");
                stringBuilder.Append("co2");
                stringBuilder.Append(";");
                stringBuilder.Append(sensorPair.Value.Co2SensorThreshold.GoodThreshold);
                stringBuilder.Append(";");
                stringBuilder.Append(sensorPair.Value.Co2SensorThreshold.ModerateThreshold);
                stringBuilder.Append(";");
                stringBuilder.Append(sensorPair.Value.Co2SensorThreshold.BadThreshold);
                stringBuilder.Append(";");
                stringBuilder.Append(sensorPair.Value.Co2SensorThreshold.VeryBadThreshold);
                stringBuilder.Append(";");
                stringBuilder.Append("rh");
                stringBuilder.Append(";");
                stringBuilder.Append(sensorPair.Value.RhSensorThreshold.VeryBadLowEndThreshold);
                stringBuilder.Append(";");
                stringBuilder.Append(sensorPair.Value.RhSensorThreshold.BadLowEndThreshold);
                stringBuilder.Append(";");
                stringBuilder.Append(sensorPair.Value.RhSensorThreshold.ModerateLowEndThreshold);
                stringBuilder.Append(";");
                stringBuilder.Append(sensorPair.Value.RhSensorThreshold.GoodLowEndThreshold);
                stringBuilder.Append(";");
                stringBuilder.Append(sensorPair.Value.RhSensorThreshold.VeryGoodThreshold);
                stringBuilder.Append(";");
                stringBuilder.Append(sensorPair.Value.RhSensorThreshold.GoodHighEndThreshold);
                stringBuilder.Append(";");
                stringBuilder.Append(sensorPair.Value.RhSensorThreshold.ModerateHighEndThreshold);
                stringBuilder.Append(";");
                stringBuilder.Append(sensorPair.Value.RhSensorThreshold.BadHighEndThreshold);
                stringBuilder.Append(";");
                stringBuilder.Append("par");
                stringBuilder.Append(";");
                stringBuilder.Append(sensorPair.Value.ParticleSensorThreshold.GoodThreshold);
                stringBuilder.Append(";");
                stringBuilder.Append(sensorPair.Value.ParticleSensorThreshold.ModerateThreshold);
                stringBuilder.Append(";");
                stringBuilder.Append(sensorPair.Value.ParticleSensorThreshold.BadThreshold);
                stringBuilder.Append(";");
                stringBuilder.Append(sensorPair.Value.ParticleSensorThreshold.VeryBadThreshold);
                stringBuilder.AppendLine();
            }
            else
            {
                // The standard "-;O" line holds the sensor's function, central unit and number,
                // then the interface code. Next comes the interface's bus address as central unit,
                // autobus and autobus address. At most one group of extra fields and the trailing
                // flag follow.
                stringBuilder.Append("-");
                stringBuilder.Append(";");
                stringBuilder.Append("O");
                stringBuilder.Append(";");
                stringBuilder.Append(sensor.Address.mFnc);
                stringBuilder.Append(";");
                stringBuilder.Append(sensor.Address.CentralUnit);
                stringBuilder.Append(";");
                stringBuilder.Append(sensor.Address.mNr);
                stringBuilder.Append(";");
                stringBuilder.Append(inter);
                stringBuilder.Append(";");
                stringBuilder.Append(inputInterface.BusAddress.CentralUnit);
                stringBuilder.Append(";");
                stringBuilder.Append(inputInterface.BusAddress.Autobus);
                stringBuilder.Append(";");
                stringBuilder.Append(inputInterface.BusAddress.AutobusAddress);

                // Consumption sensors get the time base and the two conversion factors only when
                // the code stayed "i". On an RF interface they get a single medium field instead.
                // In any other case they fall through to the light and analog checks.
                if (sensor.IsConsumptionSensor() && inter == "i")
                {
                    stringBuilder.Append(";");
                    stringBuilder.Append(sensor.TimeBase);
                    stringBuilder.Append(";");
                    stringBuilder.Append(sensor.RTUnitsPerTotalUnit.ToString(ProsoftClass.floatFormatter));
                    stringBuilder.Append(";");
                    stringBuilder.Append(sensor.PulseCountPerTotalUnit.ToString(ProsoftClass.floatFormatter));
                }
                else if (sensor.IsConsumptionSensor() && inputInterface.Kind==Interfaces.INTRF_RF )
                {
                    if (sensor.IsGas())
                    {
                        stringBuilder.Append(";");
                        stringBuilder.Append("1");
                    }
                    else if (sensor.IsWater())
                    {
                        stringBuilder.Append(";");
                        stringBuilder.Append("2");
                    }
                    else if (sensor.IsPower())
                    {
                        stringBuilder.Append(";");
                        stringBuilder.Append("0");
                    }
                    else if (sensor.IsCurrentL1Sensor()|| sensor.IsCurrentL2Sensor()||sensor.IsCurrentL3Sensor())
                    {
                        stringBuilder.Append(";");
                        stringBuilder.Append("3");
                    }
                }
                else if (sensor.IsLightSensor())
                {
                    stringBuilder.Append(";");
                    if (sensor.GetSensType() == 11)
                    {
                        // a;type;min; max;res
                        stringBuilder.Append("a");
                        stringBuilder.Append(";");
                        stringBuilder.Append(sensor.mSignalType);
                        stringBuilder.Append(";");
                        stringBuilder.Append(sensor.Minimum.ToString(ProsoftClass.floatFormatter));
                        stringBuilder.Append(";");
                        stringBuilder.Append(sensor.Maximum.ToString(ProsoftClass.floatFormatter));
                        stringBuilder.Append(";");
                        stringBuilder.Append(inputInterface.GetAnalogResoluton());
                    }
                    else
                    {
                        stringBuilder.Append("t");
                    }
                }
                else if (sensor.IsAnalogSensor() || sensor.IsWindSensor())
                {
                    stringBuilder.Append(";");
                    stringBuilder.Append("a");
                    stringBuilder.Append(";");
                    stringBuilder.Append(sensor.mSignalType);
                    stringBuilder.Append(";");
                    stringBuilder.Append(sensor.Minimum.ToString(ProsoftClass.floatFormatter));
                    stringBuilder.Append(";");
                    stringBuilder.Append(sensor.Maximum.ToString(ProsoftClass.floatFormatter));
                    stringBuilder.Append(";");
                    stringBuilder.Append(inputInterface.GetAnalogResoluton());
                }


                // The trailing flag, the negation of IsTotalSenor written as "True" or "False",
                // ends the line.
                stringBuilder.Append(";");
                stringBuilder.Append(!sensor.IsTotalSenor());

                stringBuilder.AppendLine();
            }

            // Control output is chosen in order. Temperature sensors write climate control only
            // when the heating or cooling method is something other than FncERROR, and they never
            // reach the preset checks. For other sensors, if PresetOutput1 has a device whose
            // source address is the sensor's own address, air-quality control is written; any
            // other device there gets preset control. A sensor with no device on PresetOutput1
            // writes nothing more.
            if (sensor.IsTemperatureSensor())
            {
                if (sensor.HeatingControlMethode != Functions.FncERROR ||
                    sensor.CoolingControlMethode != Functions.FncERROR)
                    WriteClimateControl(sensor, inputInterface, sensorPair.Key, stringBuilder, getTragetFunction);
            }
            else if (sensor.PresetOutput1.HasDevice() && sensor.PresetOutput1.GetSourceAdres().Equals(sensor.Address))
            {
                WriteAirQualityControl(sensor, sensorPair.Key, stringBuilder, getTragetFunction);
            }
            else if (sensor.PresetOutput1.HasDevice())
            {
                WritePresetControl(sensor, sensorPair.Key, stringBuilder, getTragetFunction);
            }
        }
    }

    /// <summary>
    /// Writes one "c;lc" line that lists each address in roomItems, in list order, as a central
    /// unit, function and number triple. An empty list gives just "c;lc". Screen items are looked
    /// up in sensors by the item's GetHashCode value, so the sensors list is expected to be keyed
    /// by that value.
    /// </summary>
    private void WriteComponentsToLitenToConfiguration(IList<TTAdres> roomItems,
TTSortedList<int, TTSensor> sensors,
StringBuilder interfaceBuilder, bool controlledTemperatureOnly = false)
    {
        interfaceBuilder.Append("c");
        interfaceBuilder.Append(";");
        interfaceBuilder.Append("lc");
        foreach (var additionalControlItem in roomItems)
        {
            interfaceBuilder.Append(";");
            interfaceBuilder.Append(additionalControlItem.CentralUnit);
            interfaceBuilder.Append(";");
            // Only FncSCREEN items can be rewritten, and only when their sensor is controlled. A
            // controlled sensor is written as FncVTHERM, unless controlledTemperatureOnly is set
            // and the sensor is not a temperature sensor; then it keeps its own function. Example:
            // a controlled light sensor keeps its function when the flag is true and becomes
            // FncVTHERM when it is false. Uncontrolled sensors always keep their function.
            if (additionalControlItem.mFnc == (int) Functions.FncSCREEN)
            {
                var sensor = sensors[additionalControlItem.GetHashCode()];
                if (sensor.IsControlled())
                {
                    if (controlledTemperatureOnly && !sensor.IsTemperatureSensor())
                        interfaceBuilder.Append(additionalControlItem.mFnc);
                    else
                        interfaceBuilder.Append((int) Functions.FncVTHERM);
                }
                else
                    interfaceBuilder.Append(additionalControlItem.mFnc);
            }
            else
            {
                interfaceBuilder.Append(additionalControlItem.mFnc);
            }

            interfaceBuilder.Append(";");
            interfaceBuilder.Append(additionalControlItem.mNr);
        }

        interfaceBuilder.AppendLine();
    }

    /// <summary>
    /// Writes the climate option block for a temperature sensor. It consists of a "c;c"
    /// compensation line, an "o;s" line of 19 values, and the "o;ph" heating and "o;pc" cooling
    /// system lines. "pv" and "pd" lines are added only when ventilation or drying is allowed.
    /// </summary>
    private void WriteTemperatureSensorConfigurations(TTSensor sensor, StringBuilder stringBuilder,
        int positionOnInterface)
    {
        //Climate Controls
        stringBuilder.Append("c");
        stringBuilder.Append(";");
        stringBuilder.Append("c");
        stringBuilder.Append(";");
        // Floats are formatted with ProsoftClass.floatFormatter, as every float field in this
        // writer is, so their text matches the other lines.
        stringBuilder.Append(sensor.Compensation.ToString(ProsoftClass.floatFormatter));
        stringBuilder.AppendLine();
        // The "o;s" line has 19 values. They are the four allow flags, external auto mode and
        // speed, speed count, the system and external zone numbers, nine float settings from Day
        // to SensMaxTemp, and the uncontrollable mode.
        stringBuilder.Append("o");
        stringBuilder.Append(";");
        stringBuilder.Append("s");
        stringBuilder.Append(";");
        stringBuilder.Append(sensor.AllowHeating);
        stringBuilder.Append(";");
        stringBuilder.Append(sensor.AllowCooling);
        stringBuilder.Append(";");
        stringBuilder.Append(sensor.AllowVentilation);
        stringBuilder.Append(";");
        stringBuilder.Append(sensor.AllowDry);
        stringBuilder.Append(";");
        stringBuilder.Append(sensor.ExternalAutoMode);
        stringBuilder.Append(";");
        stringBuilder.Append(sensor.ExternalAutoSpeed);
        stringBuilder.Append(";");
        stringBuilder.Append(sensor.SpeedCount);
        stringBuilder.Append(";");
        stringBuilder.Append(sensor.SystemNr);
        stringBuilder.Append(";");
        stringBuilder.Append(sensor.mExternalZoneNr);
        stringBuilder.Append(";");
        stringBuilder.Append(sensor.Day.ToString(ProsoftClass.floatFormatter));
        stringBuilder.Append(";");
        stringBuilder.Append(sensor.Night.ToString(ProsoftClass.floatFormatter));
        stringBuilder.Append(";");
        stringBuilder.Append(sensor.CoolNight.ToString(ProsoftClass.floatFormatter));
        stringBuilder.Append(";");
        stringBuilder.Append(sensor.Standby.ToString(ProsoftClass.floatFormatter));
        stringBuilder.Append(";");
        stringBuilder.Append(sensor.DeltaHeatCool.ToString(ProsoftClass.floatFormatter));
        stringBuilder.Append(";");
        stringBuilder.Append(sensor.AnalogDelta.ToString(ProsoftClass.floatFormatter));
        stringBuilder.Append(";");
        stringBuilder.Append(sensor.StepSizeResolution.ToString(ProsoftClass.floatFormatter));
        stringBuilder.Append(";");
        stringBuilder.Append(sensor.SensMinTemp.ToString(ProsoftClass.floatFormatter));
        stringBuilder.Append(";");
        stringBuilder.Append(sensor.SensMaxTemp.ToString(ProsoftClass.floatFormatter));
        stringBuilder.Append(";");
        stringBuilder.Append(sensor.UncontrollableMode);
        stringBuilder.AppendLine();
        // The heating and cooling system lines are always written, even when heating or cooling is
        // not allowed. Each holds the system type id and whether the default type is used.
        stringBuilder.Append("o");
        stringBuilder.Append(";");
        stringBuilder.Append("ph");
        stringBuilder.Append(";");
        stringBuilder.Append(sensor.HeatingSystemType.Id);
        stringBuilder.Append(";");
        stringBuilder.Append(sensor.UseDefaultHeatingType);
        stringBuilder.AppendLine();
        stringBuilder.Append("o");
        stringBuilder.Append(";");
        stringBuilder.Append("pc");
        stringBuilder.Append(";");
        stringBuilder.Append(sensor.CoolingSystemType.Id);
        stringBuilder.Append(";");
        stringBuilder.Append(sensor.UseDeafultCoolingType);
        stringBuilder.AppendLine();
        // The ventilation and drying lines depend on the allow flags. As a result, the number of
        // "o" lines after "pc" varies between zero and two.
        if (sensor.AllowVentilation)
        {
            stringBuilder.Append("o");
            stringBuilder.Append(";");
            stringBuilder.Append("pv");
            stringBuilder.Append(";");
            stringBuilder.Append(sensor.VentingSystemType.Id);
            stringBuilder.AppendLine();
        }

        if (sensor.AllowDry)
        {
            stringBuilder.Append("o");
            stringBuilder.Append(";");
            stringBuilder.Append("pd");
            stringBuilder.Append(";");
            stringBuilder.Append(sensor.DryingSystemType.Id);
            stringBuilder.AppendLine();
        }
    }

    /// <summary>
    /// Non-temperature sensors get only their day and night values on an "o;pp" line. These are
    /// formatted with the same float formatter as the temperature block.
    /// </summary>
    private void WritePresetSensorConfigurations(TTSensor sensor, StringBuilder stringBuilder)
    {
        stringBuilder.Append("o");
        stringBuilder.Append(";");
        stringBuilder.Append("pp");
        stringBuilder.Append(";");
        stringBuilder.Append(sensor.Day.ToString(ProsoftClass.floatFormatter));
        stringBuilder.Append(";");
        stringBuilder.Append(sensor.Night.ToString(ProsoftClass.floatFormatter));
        stringBuilder.AppendLine();
    }

    /// <summary>
    /// Completes innerLogStream, so subscribers see the end of the log. The entries from
    /// WriteSensors go to this same stream, so sensors should be written before this is called.
    /// </summary>
    public void Dispose()
    {
        innerLogStream.OnCompleted();
    }
    }
}
