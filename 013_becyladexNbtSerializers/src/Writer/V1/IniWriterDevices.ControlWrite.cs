/*
 * Turns one sensor into a block of semicolon-separated text lines appended to a shared
 * StringBuilder, in one of two layouts: a preset control or a climate control. Both blocks open
 * with a "+" header holding the position, the literal 17, the sensor address, Centrale, Name and
 * sens type. Config lines follow whose content is chosen by sensor type, unit or system type, and
 * both blocks include a "-;s" readback line. The preset block ends by handing the builder to
 * writeFunctionSet. The climate block instead appends "M" sections for heating, cooling, venting
 * and drying, each passed to a WriteClimateControl*Output method of this partial class. Lines land
 * in the builder in exactly the order the methods append them.
 */
using System.Linq;
using System.Text;
using System.Windows.Forms;
using be.cyladex.NbtSerializers.Extensions;
using be.cyladex.nbtbase.classes;
using be.cyladex.nbtbase.constants;
using be.cyladex.nbtfile.doip;

namespace be.cyladex.NbtSerializers.Writer.V1
{
    public sealed partial class IniWriterDevices
    {
        /// <summary>
        /// Appends the preset-control block: header, preset line, an optional unit line, an
        /// optional spinner line, the "sp" line and the readback line, then the function-set lines.
        /// getTragetFunction is passed on unchanged to writeFunctionSet. The sensor's unit decides
        /// both the last field of the "c;p" line and which spinner layout is used.
        /// </summary>
        private void WritePresetControl(TTSensor sensor, int position, StringBuilder stringBuilder, System.Func<TTFncSet, TTDevice> getTragetFunction)
        {
            // The DomainUpDown serves only as a container. InitPresetUpDownControl fills its Items
            // for the DAY preset with argument 1, and the items are then read back as the list of
            // selectable preset levels.
            DomainUpDown presetSwitchControl = new DomainUpDown();
            sensor.InitPresetUpDownControl(presetSwitchControl, Presets.DAY, 1);
            // Only items that are DudObject survive OfType; they are put in GetIndex order and
            // mapped to their real values. The list feeds the spinner line of the Watt, kWh,
            // generic and percentage units below, which writes its count and its two smallest
            // values.
            var outLevels = presetSwitchControl.Items
                .OfType<DudObject>()
                .OrderBy(x => x.GetIndex())
                .Select(x => x.getRealValue())
                .ToList();


            // Header line, e.g. with position 3: "+;3;17;<address>;<centrale>;<name>;<sens
            // type>;1". The eighth field is 1 here and 0 in the climate header.
            stringBuilder.Append("+");
            stringBuilder.Append(";");
            stringBuilder.Append(position);
            stringBuilder.Append(";");
            stringBuilder.Append("17");
            stringBuilder.Append(";");
            stringBuilder.Append(sensor.Address.mNr);
            stringBuilder.Append(";");
            stringBuilder.Append(sensor.Centrale.ToString());
            stringBuilder.Append(";");
            stringBuilder.Append(sensor.Name);
            stringBuilder.Append(";");
            stringBuilder.Append(sensor.GetSensType().ToString());
            stringBuilder.Append(";");
            stringBuilder.AppendLine("1");

            // Preset line "c;p;day;night;kind". kind is 1 for the Watt, KiloWattHour, GenericTotal
            // and GenericConsumtion units and 2 for every other unit.
            stringBuilder.Append("c");
            stringBuilder.Append(";");
            stringBuilder.Append("p");
            stringBuilder.Append(";");
            // If GetDay throws, the exception is swallowed and the day field stays empty. The
            // following separator is still written, so the line keeps its field count, e.g.
            // "c;p;;18.5;2".
            try
            {
                stringBuilder.Append(sensor.GetDay().ToString(ProsoftClass.floatFormatter));
            }
            catch (System.Exception)
            {
                
            }
            stringBuilder.Append(";");
            stringBuilder.Append(sensor.GetNight().ToString(ProsoftClass.floatFormatter));
            stringBuilder.Append(";");
            if (sensor.GetSensorUnit() == TTSensorEx.SensorUnit.Watt ||
                sensor.GetSensorUnit() == TTSensorEx.SensorUnit.KiloWattHour ||
                sensor.GetSensorUnit() == TTSensorEx.SensorUnit.GenericTotal ||
                sensor.GetSensorUnit() == TTSensorEx.SensorUnit.GenericConsumtion)
            {
                stringBuilder.Append("1");
            }
            else
            {
                stringBuilder.Append("2");
            }
            stringBuilder.AppendLine();
            // Unit line "c;u;code;a;decimals;b". The else-if chain writes at most one such line. A
            // sensor type outside the listed ones gets none, and so does a consumption sensor
            // whose sens type matches no inner case.
            if (sensor.GetSensorType() == TTSensorEx.SensorType.TemperatureSensor)
            {

                //Temperature 
                stringBuilder.Append("c");
                // Temperature uses code 1, fourth field 0 and trailing 0. The fifth field of each
                // unit line is mDecimals as stored on the sensor.
                stringBuilder.Append(";");
                stringBuilder.Append("u");
                stringBuilder.Append(";");
                stringBuilder.Append("1");
                stringBuilder.Append(";");
                stringBuilder.Append("0");
                stringBuilder.Append(";");
                stringBuilder.Append(sensor.mDecimals);
                stringBuilder.Append(";");
                stringBuilder.Append("0");
                stringBuilder.AppendLine();
            }
            else if (sensor.GetSensorType() == TTSensorEx.SensorType.LightSensor)
            {
                //Light
                stringBuilder.Append("c");
                // Light differs from temperature only in code 2 and trailing 1.
                stringBuilder.Append(";");
                stringBuilder.Append("u");
                stringBuilder.Append(";");
                stringBuilder.Append("2");
                stringBuilder.Append(";");
                stringBuilder.Append("0");
                stringBuilder.Append(";");
                stringBuilder.Append(sensor.mDecimals);
                stringBuilder.Append(";");
                stringBuilder.Append("1");
                stringBuilder.AppendLine();
            }
            else if (sensor.GetSensorType() == TTSensorEx.SensorType.HumiditySensor)
            {
                //Humidity
                stringBuilder.Append("c");
                // Humidity uses code 5, the same code as the ConsumptionW line further down. That
                // line is told apart by its 1 in the fourth field and its trailing 5.
                stringBuilder.Append(";");
                stringBuilder.Append("u");
                stringBuilder.Append(";");
                stringBuilder.Append("5");
                stringBuilder.Append(";");
                stringBuilder.Append("0");
                stringBuilder.Append(";");
                stringBuilder.Append(sensor.mDecimals);
                stringBuilder.Append(";");
                stringBuilder.Append("0");
                stringBuilder.AppendLine();
            }
            else if (sensor.GetSensorType() == TTSensorEx.SensorType.Voc)
            {
                //Voc
                stringBuilder.Append("c");
                stringBuilder.Append(";");
                stringBuilder.Append("u");
                stringBuilder.Append(";");
                stringBuilder.Append("12");
                stringBuilder.Append(";");
                stringBuilder.Append("0");
                stringBuilder.Append(";");
                stringBuilder.Append(sensor.mDecimals);
                stringBuilder.Append(";");
                stringBuilder.Append("0");
                stringBuilder.AppendLine();
            }
            else if (sensor.GetSensorType() == TTSensorEx.SensorType.Co2Sensor)
            {
                //Co2
                stringBuilder.Append("c");
                stringBuilder.Append(";");
                stringBuilder.Append("u");
                stringBuilder.Append(";");
                stringBuilder.Append("14");
                stringBuilder.Append(";");
                stringBuilder.Append("0");
                stringBuilder.Append(";");
                stringBuilder.Append(sensor.mDecimals);
                stringBuilder.Append(";");
                stringBuilder.Append("0");
                stringBuilder.AppendLine();
            }
            else if (sensor.GetSensorType() == TTSensorEx.SensorType.FineDustSensor)
            {
                //FineDust
                stringBuilder.Append("c");
                stringBuilder.Append(";");
                stringBuilder.Append("u");
                stringBuilder.Append(";");
                stringBuilder.Append("15");
                stringBuilder.Append(";");
                stringBuilder.Append("0");
                stringBuilder.Append(";");
                stringBuilder.Append(sensor.mDecimals);
                stringBuilder.Append(";");
                stringBuilder.Append("0");
                stringBuilder.AppendLine();
            }
            else if (sensor.GetSensorType() == TTSensorEx.SensorType.BarometricPressureSensor)
            {
                //Barometric
                stringBuilder.Append("c");
                stringBuilder.Append(";");
                stringBuilder.Append("u");
                stringBuilder.Append(";");
                stringBuilder.Append("16");
                stringBuilder.Append(";");
                stringBuilder.Append("0");
                stringBuilder.Append(";");
                stringBuilder.Append(sensor.mDecimals);
                stringBuilder.Append(";");
                stringBuilder.Append("0");
                stringBuilder.AppendLine();
            }
            else if (sensor.GetSensorType() == TTSensorEx.SensorType.ConsumptionSensor && sensor.IsRealTimeSensor())
            {
                // For a real-time consumption sensor the sens type picks the line: 9 writes code 4
                // with trailing 4, 25 writes 8 and 8, 27 writes 10 and 10, and 8 writes code 3
                // with trailing 30. Any other sens type writes nothing here. The total, quarter
                // and peak branches are then not tried, because this else-if branch already
                // matched.
                if (sensor.GetSensType() == 9)
                {
                    //Flow
                    stringBuilder.Append("c");
                    stringBuilder.Append(";");
                    stringBuilder.Append("u");
                    stringBuilder.Append(";");
                    stringBuilder.Append("4");
                    stringBuilder.Append(";");
                    stringBuilder.Append("0");
                    stringBuilder.Append(";");
                    stringBuilder.Append(sensor.mDecimals);
                    stringBuilder.Append(";");
                    stringBuilder.Append("4");
                    stringBuilder.AppendLine();
                }
                else if (sensor.GetSensType() == 25)
                {
                    //Speed
                    stringBuilder.Append("c");
                    stringBuilder.Append(";");
                    stringBuilder.Append("u");
                    stringBuilder.Append(";");
                    stringBuilder.Append("8");
                    stringBuilder.Append(";");
                    stringBuilder.Append("0");
                    stringBuilder.Append(";");
                    stringBuilder.Append(sensor.mDecimals);
                    stringBuilder.Append(";");
                    stringBuilder.Append("8");
                    stringBuilder.AppendLine();
                }
                else if (sensor.GetSensType() == 27)
                {
                    //SpeedKMh
                    stringBuilder.Append("c");
                    stringBuilder.Append(";");
                    stringBuilder.Append("u");
                    stringBuilder.Append(";");
                    stringBuilder.Append("10");
                    stringBuilder.Append(";");
                    stringBuilder.Append("0");
                    stringBuilder.Append(";");
                    stringBuilder.Append(sensor.mDecimals);
                    stringBuilder.Append(";");
                    stringBuilder.Append("10");
                    stringBuilder.AppendLine();
                }
                else if (sensor.GetSensType() == 8)
                {
                    //Power
                    stringBuilder.Append("c");
                    stringBuilder.Append(";");
                    stringBuilder.Append("u");
                    stringBuilder.Append(";");
                    stringBuilder.Append("3");
                    stringBuilder.Append(";");
                    // Power is the only real-time case whose fourth field comes from the sensor
                    // (mRTUnit) rather than from a literal.
                    stringBuilder.Append(sensor.mRTUnit);
                    stringBuilder.Append(";");
                    stringBuilder.Append(sensor.mDecimals);
                    stringBuilder.Append(";");
                    stringBuilder.Append("30");
                    stringBuilder.AppendLine();
                }
            }
            else if (sensor.GetSensorType() == TTSensorEx.SensorType.ConsumptionSensor && sensor.IsTotalSenor())
            {
                // Total consumption sensors handle sens types 21, 26, 28 and 29. 21 is the only
                // case with 1 in the fourth field, and 29 puts mUnit there with trailing 31.
                if (sensor.GetSensType() == 21)
                {
                    //ConsumptionW
                    stringBuilder.Append("c");
                    stringBuilder.Append(";");
                    stringBuilder.Append("u");
                    stringBuilder.Append(";");
                    stringBuilder.Append("5");
                    stringBuilder.Append(";");
                    stringBuilder.Append("1");
                    stringBuilder.Append(";");
                    stringBuilder.Append(sensor.mDecimals);
                    stringBuilder.Append(";");
                    stringBuilder.Append("5");
                    stringBuilder.AppendLine();
                }
                else if (sensor.GetSensType() == 26)
                {
                    //ConsumptionVolume
                    stringBuilder.Append("c");
                    stringBuilder.Append(";");
                    stringBuilder.Append("u");
                    stringBuilder.Append(";");
                    stringBuilder.Append("9");
                    stringBuilder.Append(";");
                    stringBuilder.Append("0");
                    stringBuilder.Append(";");
                    stringBuilder.Append(sensor.mDecimals);
                    stringBuilder.Append(";");
                    stringBuilder.Append("9");
                    stringBuilder.AppendLine();
                }
                else if (sensor.GetSensType() == 28)
                {
                    //ConsumptionWatermeter
                    stringBuilder.Append("c");
                    stringBuilder.Append(";");
                    stringBuilder.Append("u");
                    stringBuilder.Append(";");
                    stringBuilder.Append("11");
                    stringBuilder.Append(";");
                    stringBuilder.Append("0");
                    stringBuilder.Append(";");
                    stringBuilder.Append(sensor.mDecimals);
                    stringBuilder.Append(";");
                    stringBuilder.Append("11");
                    stringBuilder.AppendLine();
                }
                else if (sensor.GetSensType() == 29)
                {
                    //ConsumptionEnergie
                    stringBuilder.Append("c");
                    stringBuilder.Append(";");
                    stringBuilder.Append("u");
                    stringBuilder.Append(";");
                    stringBuilder.Append("3");
                    stringBuilder.Append(";");
                    stringBuilder.Append(sensor.mUnit);
                    stringBuilder.Append(";");
                    stringBuilder.Append(sensor.mDecimals);
                    stringBuilder.Append(";");
                    stringBuilder.Append("31");
                    stringBuilder.AppendLine();
                }
            }
            else if (sensor.GetSensorType() == TTSensorEx.SensorType.ConsumptionSensor && sensor.IsQuarterlyAvearge())
            {
                // Only sens type 23 writes this line. It shares code 4 with the monthly-peak line
                // and differs from it only in the trailing 6.
                if (sensor.GetSensType() == 23)
                {

                    //ConsumptionQuarterAverage
                    stringBuilder.Append("c");
                    stringBuilder.Append(";");
                    stringBuilder.Append("u");
                    stringBuilder.Append(";");
                    stringBuilder.Append("4");
                    stringBuilder.Append(";");
                    stringBuilder.Append("0");
                    stringBuilder.Append(";");
                    stringBuilder.Append(sensor.mDecimals);
                    stringBuilder.Append(";");
                    stringBuilder.Append("6");
                    stringBuilder.AppendLine();
                }
            }
            else if (sensor.GetSensorType() == TTSensorEx.SensorType.ConsumptionSensor && sensor.IsMonthlyPeak())
            {
                // Only sens type 24 writes this line; its trailing 7 sets it apart from the
                // quarter-average line.
                if (sensor.GetSensType() == 24)
                {
                    //ConsumptionQuarterPeak
                    stringBuilder.Append("c");
                    stringBuilder.Append(";");
                    stringBuilder.Append("u");
                    stringBuilder.Append(";");
                    stringBuilder.Append("4");
                    stringBuilder.Append(";");
                    stringBuilder.Append("0");
                    stringBuilder.Append(";");
                    stringBuilder.Append(sensor.mDecimals);
                    stringBuilder.Append(";");
                    stringBuilder.Append("7");
                    stringBuilder.AppendLine();
                }
            }
            else if (sensor.GetSensorType() == TTSensorEx.SensorType.AnalogSensor)
            {

                // infotext output
                stringBuilder.Append("c");
                // Analog sensors write code 3 with mUnit and trailing 32. This is the same layout
                // as ConsumptionEnergie except for the last field.
                stringBuilder.Append(";");
                stringBuilder.Append("u");
                stringBuilder.Append(";");
                stringBuilder.Append("3");
                stringBuilder.Append(";");
                stringBuilder.Append(sensor.mUnit);
                stringBuilder.Append(";");
                stringBuilder.Append(sensor.mDecimals);
                stringBuilder.Append(";");
                stringBuilder.Append("32");
                stringBuilder.AppendLine();
            }


            // spinner infotekst
            if ((sensor.GetSensorUnit() == TTSensorEx.SensorUnit.Analog) ||
                (sensor.GetSensorUnit() == TTSensorEx.SensorUnit.Idx))
            {
                // Spinner line "o;pl;g;l;min;step;count;decimals". For Analog and Idx units all
                // three numbers come from the sensor itself. A unit in neither this group nor the
                // next gets no spinner line.
                stringBuilder.Append("o");
                stringBuilder.Append(";");
                stringBuilder.Append("pl");
                stringBuilder.Append(";");
                stringBuilder.Append("g");
                stringBuilder.Append(";");
                stringBuilder.Append("l");
                stringBuilder.Append(";");
                // GetSensPresetMin is asked for the same DAY preset and argument 1 that
                // InitPresetUpDownControl used above.
                stringBuilder.Append(sensor.GetSensPresetMin(Presets.DAY, 1).ToString(ProsoftClass.floatFormatter));
                stringBuilder.Append(";");
                stringBuilder.Append(sensor.StepSizeResolution.ToString(ProsoftClass.floatFormatter));
                stringBuilder.Append(";");
                stringBuilder.Append(sensor.GetResolutionCount());
                stringBuilder.Append(";");
                stringBuilder.Append(sensor.mDecimals);
                stringBuilder.AppendLine();
            }
            else if (sensor.GetSensorUnit() == TTSensorEx.SensorUnit.Watt ||
                     sensor.GetSensorUnit() == TTSensorEx.SensorUnit.KiloWattHour ||
                     sensor.GetSensorUnit() == TTSensorEx.SensorUnit.GenericTotal ||
                     sensor.GetSensorUnit() == TTSensorEx.SensorUnit.GenericConsumtion ||
                     sensor.GetSensorUnit() == TTSensorEx.SensorUnit.Percentage)
            {
                // For the Watt, kWh, generic and Percentage units the numbers come from the preset
                // levels instead. sorted is a deferred query over outLevels, so each First or Skip
                // call below sorts it again.
                var sorted = outLevels.OrderBy(x => x);
                stringBuilder.Append("o");
                stringBuilder.Append(";");
                stringBuilder.Append("pl");
                stringBuilder.Append(";");
                stringBuilder.Append("g");
                stringBuilder.Append(";");
                stringBuilder.Append("l");
                stringBuilder.Append(";");
                // The minimum is the smallest level and the step is the gap between the two
                // smallest, so at least two levels are needed; with fewer, First throws
                // InvalidOperationException. Example: levels 0, 25, 50, 75, 100 give
                // "0;25;5;decimals". Only the first gap is used, so levels 0, 10, 30 give step 10
                // and count 3.
                stringBuilder.Append(sorted.First().ToString(ProsoftClass.floatFormatter));
                stringBuilder.Append(";");
                stringBuilder.Append((sorted.Skip(1).First() - sorted.First()).ToString(ProsoftClass.floatFormatter));
                stringBuilder.Append(";");
                // The count is the size of the whole list, so duplicate levels are each counted.
                stringBuilder.Append(outLevels.Count);
                stringBuilder.Append(";");
                stringBuilder.Append(sensor.mDecimals);
                stringBuilder.AppendLine();
            }

            // commentaar
            stringBuilder.Append("c");
            // Fixed "c;sp;1" line, written for each preset sensor whatever its type.
            stringBuilder.Append(";");
            stringBuilder.Append("sp");
            stringBuilder.Append(";");
            stringBuilder.Append("1");
            stringBuilder.AppendLine();
            // readback
            stringBuilder.Append("-");
            // Readback line "-;s;Fnc;Centrale;Load;type". The last field is the numeric value of
            // GetSensorType, whereas the climate readback writes the literal 1. The function-set
            // lines follow directly after it.
            stringBuilder.Append(";");
            stringBuilder.Append("s");
            stringBuilder.Append(";");
            stringBuilder.Append(sensor.Fnc);
            stringBuilder.Append(";");
            stringBuilder.Append(sensor.Centrale);
            stringBuilder.Append(";");
            stringBuilder.Append(sensor.Load);
            stringBuilder.Append(";");
            stringBuilder.Append((int)sensor.GetSensorType());
            stringBuilder.AppendLine();
            //function set
            writeFunctionSet.WriteFunctionSet(sensor, stringBuilder, getTragetFunction);

        }

        
        /// <summary>
        /// Appends the climate-control block: header, setpoint line, mode line and readback line,
        /// then an optional "ss" line. One "M" section follows per enabled function, in the fixed
        /// order heating, cooling, venting, drying. A section is written only when its Allow flag
        /// is set and its control method is not Functions.None.
        /// </summary>
        private void WriteClimateControl(TTSensor sensor, InputInterface parent, int position, StringBuilder stringBuilder, System.Func<TTFncSet, TTDevice> getTragetFunction)
        {
            // The header matches the preset one up to the sens type. It then adds 0 and a boolean,
            // which StringBuilder.Append(bool) writes as True or False.
            stringBuilder.Append("+");
            stringBuilder.Append(";");
            stringBuilder.Append(position);
            stringBuilder.Append(";");
            stringBuilder.Append("17");
            stringBuilder.Append(";");
            stringBuilder.Append(sensor.Address.mNr);
            stringBuilder.Append(";");
            stringBuilder.Append(sensor.Centrale.ToString());
            stringBuilder.Append(";");
            stringBuilder.Append(sensor.Name);
            stringBuilder.Append(";");
            stringBuilder.Append(sensor.GetSensType().ToString());
            stringBuilder.Append(";");
            stringBuilder.Append("0");
            stringBuilder.Append(";");
            // The flag is False for sens types 106 and 101 and True for any other sens type.
            stringBuilder.Append(!(sensor.GetSensType() == 106
                                 || sensor.GetSensType() == 101));
            stringBuilder.AppendLine();

            // Setpoint line with eleven fields after "p": Day, Standby, Night, CoolNight,
            // DeltaHeatCool, SensMinTemp, SensMaxTemp, the literals 1 and 0, StepSizeResolution
            // and FrostProtection. All the floats go through ProsoftClass.floatFormatter.
            stringBuilder.Append("c");
            stringBuilder.Append(";");
            stringBuilder.Append("p");
            stringBuilder.Append(";");
            stringBuilder.Append(sensor.Day.ToString(ProsoftClass.floatFormatter));
            stringBuilder.Append(";");
            stringBuilder.Append(sensor.Standby.ToString(ProsoftClass.floatFormatter));
            stringBuilder.Append(";");
            stringBuilder.Append(sensor.Night.ToString(ProsoftClass.floatFormatter));
            stringBuilder.Append(";");
            stringBuilder.Append(sensor.CoolNight.ToString(ProsoftClass.floatFormatter));
            stringBuilder.Append(";");
            stringBuilder.Append(sensor.DeltaHeatCool.ToString(ProsoftClass.floatFormatter));
            stringBuilder.Append(";");
            stringBuilder.Append(sensor.SensMinTemp.ToString(ProsoftClass.floatFormatter));
            stringBuilder.Append(";");
            stringBuilder.Append(sensor.SensMaxTemp.ToString(ProsoftClass.floatFormatter));
            stringBuilder.Append(";");
            stringBuilder.Append("1");
            stringBuilder.Append(";");
            stringBuilder.Append("0");
            stringBuilder.Append(";");
            stringBuilder.Append(sensor.StepSizeResolution.ToString(ProsoftClass.floatFormatter));
            stringBuilder.Append(";");
            stringBuilder.Append(sensor.FrostProtection.ToString(ProsoftClass.floatFormatter));
            stringBuilder.AppendLine();

            // Mode line "c;d;AllowAutoMode;mode;1;HasAutoSpeedController". The two sensor values
            // are written by whatever Append overload matches their type.
            stringBuilder.Append("c");
            stringBuilder.Append(";");
            stringBuilder.Append("d");
            stringBuilder.Append(";");
            stringBuilder.Append(sensor.AllowAutoMode);
            stringBuilder.Append(";");
            // Mode is 5 when DeltaHeatCool is positive and both heating and cooling methods are
            // set, 2 when only cooling is set, and 1 otherwise. Example: DeltaHeatCool 2 with both
            // set gives 5, and DeltaHeatCool 0 with both set gives 1. Heating None with cooling
            // set gives 2 whatever the delta, and both None gives 1.
            stringBuilder.Append((sensor.DeltaHeatCool > 0) && (sensor.HeatingControlMethode != Functions.None) && (sensor.CoolingControlMethode != Functions.None) ? 5 :
                                (sensor.HeatingControlMethode == Functions.None) && (sensor.CoolingControlMethode != Functions.None) ? 2 : 1);
            stringBuilder.Append(";");
            stringBuilder.Append(1);
            stringBuilder.Append(";");
            stringBuilder.Append(sensor.HasAutoSpeedController);
            stringBuilder.AppendLine();

           
            // Readback line whose last field is the literal 1. In this block getTragetFunction
            // goes only to the heating and cooling output writers.
            stringBuilder.Append("-");
            stringBuilder.Append(";");
            stringBuilder.Append("s");
            stringBuilder.Append(";");
            stringBuilder.Append(sensor.Fnc);
            stringBuilder.Append(";");
            stringBuilder.Append(sensor.Centrale);
            stringBuilder.Append(";");
            stringBuilder.Append(sensor.Load);
            stringBuilder.Append(";");
            stringBuilder.Append("1");
            stringBuilder.AppendLine();

            // Only one ss line is written, even when more than one of heating, cooling and venting
            // uses passthrough. It comes before any output section. A sensor that never allowed
            // ventilation has no venting type (the reader takes one only from a "pv" line).
            if (sensor.HeatingSystemType.SystemType == "passthrough"
                || sensor.CoolingSystemType.SystemType == "passthrough"
                || sensor.VentingSystemType?.SystemType == "passthrough")
            {
                // The ss line repeats the 17, address and Centrale fields of the header. Its test
                // looks only at the system types, so it is written even when the matching Allow
                // flag or control method leaves that section out.
                stringBuilder.Append("M");
                stringBuilder.Append(";");
                stringBuilder.Append("ss");
                stringBuilder.Append(";");
                stringBuilder.Append("17");
                stringBuilder.Append(";");
                stringBuilder.Append(sensor.Address.mNr);
                stringBuilder.Append(";");
                stringBuilder.Append(sensor.Centrale.ToString());
                stringBuilder.AppendLine();
            }


            //write heating
            if (sensor.AllowHeating && sensor.HeatingControlMethode != Functions.None)
            {
                // Heating section: the "M;sh" line carries the system type converted by
                // ToSystemTypeValue. One config line chosen by that type follows, then the
                // outputs.
                stringBuilder.Append("M");
                stringBuilder.Append(";");
                stringBuilder.Append("sh");
                stringBuilder.Append(";");
                stringBuilder.Append("17");
                stringBuilder.Append(";");
                stringBuilder.Append(sensor.Address.mNr);
                stringBuilder.Append(";");
                stringBuilder.Append(sensor.Centrale.ToString());
                stringBuilder.Append(";");
                stringBuilder.Append(sensor.HeatingSystemType.SystemType.ToSystemTypeValue());
                stringBuilder.AppendLine();
                // pwm writes "c;t;cycle minutes;AnalogDelta", standard writes "c;d;hysteresis" and
                // passthrough writes a bare "c;p". Any other system type writes no config line.
                // The string comparisons are ordinal and case-sensitive, so a differently cased
                // type also gets no config line.
                if (sensor.HeatingSystemType.SystemType == "pwm")
                {
                    stringBuilder.Append("c");
                    stringBuilder.Append(";");
                    stringBuilder.Append("t");
                    stringBuilder.Append(";");
                    stringBuilder.Append(sensor.HeatingSystemType.PwmSystemConfiguration.CycleTimeInMinuits);
                    stringBuilder.Append(";");
                    stringBuilder.Append(sensor.AnalogDelta.ToString(ProsoftClass.floatFormatter));
                    stringBuilder.AppendLine();
                }
                else if (sensor.HeatingSystemType.SystemType == "standard")
                {
                    stringBuilder.Append("c");
                    stringBuilder.Append(";");
                    stringBuilder.Append("d");
                    stringBuilder.Append(";");
                    stringBuilder.Append(sensor.HeatingSystemType.StandardSystemConfiguration.Hysteresis.ToString(ProsoftClass.floatFormatter));
                    stringBuilder.AppendLine();
                }
                else if (sensor.HeatingSystemType.SystemType == "passthrough")
                {
                    stringBuilder.Append("c");
                    stringBuilder.Append(";");
                    stringBuilder.AppendLine("p");
                }
                // The shared heat/cool output writer receives "h" here and "c" for cooling. It
                // also gets the output type from GetHeatingOutputType and getTragetFunction.
                TTSensorEx.OutputType heatingOutputType = sensor.GetHeatingOutputType();
                WriteClimateControlHeatCoolOutput(sensor, parent,
                    stringBuilder, "h", heatingOutputType, getTragetFunction);
            }

            // Cooling mirrors heating with the "sc" tag but has no passthrough branch. A
            // passthrough cooling type therefore writes its "M;sc" line with no config line before
            // its outputs.
            if (sensor.AllowCooling && sensor.CoolingControlMethode != Functions.None)
            {
                stringBuilder.Append("M");
                stringBuilder.Append(";");
                stringBuilder.Append("sc");
                stringBuilder.Append(";");
                stringBuilder.Append("17");
                stringBuilder.Append(";");
                stringBuilder.Append(sensor.Address.mNr);
                stringBuilder.Append(";");
                stringBuilder.Append(sensor.Centrale.ToString());
                stringBuilder.Append(";");
                stringBuilder.Append(sensor.CoolingSystemType.SystemType.ToSystemTypeValue());
                stringBuilder.AppendLine();

                // Cooling pwm writes the same AnalogDelta as heating pwm; only the cycle time
                // comes from the cooling configuration.
                if (sensor.CoolingSystemType.SystemType == "pwm")
                {
                    stringBuilder.Append("c");
                    stringBuilder.Append(";");
                    stringBuilder.Append("t");
                    stringBuilder.Append(";");
                    stringBuilder.Append(sensor.CoolingSystemType.PwmSystemConfiguration.CycleTimeInMinuits);
                    stringBuilder.Append(";");
                    stringBuilder.Append(sensor.AnalogDelta.ToString(ProsoftClass.floatFormatter));
                    stringBuilder.AppendLine();
                }
                else if (sensor.CoolingSystemType.SystemType == "standard")
                {
                    stringBuilder.Append("c");
                    stringBuilder.Append(";");
                    stringBuilder.Append("d");
                    stringBuilder.Append(";");
                    stringBuilder.Append(sensor.CoolingSystemType.StandardSystemConfiguration.Hysteresis.ToString(ProsoftClass.floatFormatter));
                    stringBuilder.AppendLine();
                }

                TTSensorEx.OutputType coolingOutputType = sensor.GetCoolingOutputType();
                WriteClimateControlHeatCoolOutput(sensor, parent,
                    stringBuilder, "c", coolingOutputType, getTragetFunction);
            }

            // Venting writes only the "M;sv" line and then its outputs. It has no config line, and
            // its output writer takes no getTragetFunction.
            if (sensor.AllowVentilation && sensor.VentingControlMethode != Functions.None)
            {
                stringBuilder.Append("M");
                stringBuilder.Append(";");
                stringBuilder.Append("sv");
                stringBuilder.Append(";");
                stringBuilder.Append("17");
                stringBuilder.Append(";");
                stringBuilder.Append(sensor.Address.mNr);
                stringBuilder.Append(";");
                stringBuilder.Append(sensor.Centrale.ToString());
                stringBuilder.Append(";");
                stringBuilder.Append(sensor.VentingSystemType.SystemType.ToSystemTypeValue());
                stringBuilder.AppendLine();

                TTSensorEx.OutputType ventingOutputType = sensor.GetVentingOutputType();
                WriteClimateControlVentingOutput(sensor, parent,
                    stringBuilder, ventingOutputType);
            }

            // Drying follows the venting pattern with the "sd" tag and its own output writer. It
            // is the last section appended to the block.
            if (sensor.AllowDry && sensor.DryingControlMethode != Functions.None)
            {
                stringBuilder.Append("M");
                stringBuilder.Append(";");
                stringBuilder.Append("sd");
                stringBuilder.Append(";");
                stringBuilder.Append("17");
                stringBuilder.Append(";");
                stringBuilder.Append(sensor.Address.mNr);
                stringBuilder.Append(";");
                stringBuilder.Append(sensor.Centrale.ToString());
                stringBuilder.Append(";");
                stringBuilder.Append(sensor.DryingSystemType.SystemType.ToSystemTypeValue());
                stringBuilder.AppendLine();

                TTSensorEx.OutputType dryingOutputType = sensor.GetDryingOutputType();
                WriteClimateControlDryingOutput(sensor, parent, stringBuilder, dryingOutputType);
            }
        }
    }
}
