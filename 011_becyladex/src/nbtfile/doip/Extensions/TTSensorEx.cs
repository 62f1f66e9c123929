/*
 * Extension methods on TTSensor that find the chart a sensor feeds in a DoipTable, turn a sensor
 * type into a short label, and fill in defaults that depend on the sensor type. SetSensorDefaults
 * is the only public way in for defaults. It dispatches on the sensor type to private setters, and
 * each setter changes the sensor in place and returns the same instance so calls can be chained.
 * Temperature sensors also draw on the input interface, the global variables and the sensor listed
 * just before this one on the same interface. The HVAC-specific branches cast or call the
 * providers passed in, so callers must supply the ones that branch needs.
 */
using be.cyladex.irtable.irtable;
using be.cyladex.irtable.irtable.serialtype;
using be.cyladex.nbtbase.constants;
using be.cyladex.nbtfile.doip.interfaces;
using be.cyladex.nbtfile.interfaces;
using System.Linq;

namespace be.cyladex.nbtfile.doip.Extensions
{
    public static class TTSensorEx
    {
        /// <summary>
        /// Scans every chart and every function set in each chart, and returns true as soon as one
        /// function set's source address equals the sensor's address.
        /// </summary>
        public static bool HasChart(this TTSensor sensor, DoipTable doipTable)
        {
            return doipTable.Charts.Values.Any(x => x.GetAllFunctionSets().Any(y => y.GetSourceAdres().Equals(sensor.Address)));
        }

        /// <summary>
        /// Uses the same match as HasChart but returns the first matching chart in Charts.Values
        /// order. Enumerable.First throws InvalidOperationException when nothing matches, so check
        /// HasChart before calling this.
        /// </summary>
        public static TTChart GetChart(this TTSensor sensor, DoipTable doipTable)
        {
            return doipTable.Charts.Values.First(x => x.GetAllFunctionSets().Any(y => y.GetSourceAdres().Equals(sensor.Address)));
        }
        /// <summary>
        /// previousSensorProvider is called only by the 104 and 101 branches. The
        /// interface-definition and converter providers are invoked only by the 101 branch, so they
        /// may be null for every other type.
        /// </summary>
        private static TTSensor SetTemperatureSensorDefaults(this TTSensor sensor, InputInterface inputInterface, System.Func<TTGlobalVar> globalVariableProvider, System.Func<InputInterface, Definitions.TdsInterfaceTypeDefinition> interfaceDefinitionProvder, System.Func<TTSensor, Definitions.TdsInterfaceTypeDefinition, IExternalHvacSensorIdConverter> hvacSensorIdConverterProvider, System.Func<TTSensor, TTSensor> previousSensorProvider)
        {
            sensor.mUnit = "°C";
            sensor.mDecimals = 1;
            sensor.ShowOnDisplay = true;
            // With no input interface, the sensor keeps only the unit, decimals and display flag
            // set above. None of the providers run in that case.
            if (inputInterface == null)
            {
                return sensor;
            }

            // Type 1 takes its deltas from the global variables. globalVariableProvider is invoked
            // again for each property read here and below, not cached.
            if (sensor.GetSensType() == 1)
            {
                sensor.Compensation = 0;
                sensor.DeltaHeatCool = globalVariableProvider().getDeltaTempVal();
                sensor.AnalogDelta = globalVariableProvider().getAnalogDeltaVal();
            }

            // This global-default block runs before the type branches. Types 106, 104 and 101
            // overwrite HeatingSystemType and CoolingSystemType again and clear both flags, so
            // only the final else branch keeps what is set here.
            if (sensor.UseDefaultHeatingType)
            {
                sensor.HeatingSystemType = globalVariableProvider().verwarming;
            }

            if (sensor.UseDeafultCoolingType)
            {
                sensor.CoolingSystemType = globalVariableProvider().koeling;
            }

            // Requires inputInterface to be an IR_Cookie_HVAC and its serial type to be a
            // SerialTypeHVAC; otherwise the casts throw InvalidCastException. The temperature
            // limits come from the device in Kelvin, which sets the scale for the literal limits
            // in the other branches.
            if (sensor.GetSensType() == 106)
            {
                var tempSerial = SerialLibrary.GetSerialTypeForDevice(((IR_Cookie_HVAC)inputInterface).GetHVACDevice());

                sensor.SensMaxTemp = ((SerialTypeHVAC)tempSerial).GetAvailableMaximumTemperatureAsKelvin();
                sensor.SensMinTemp = ((SerialTypeHVAC)tempSerial).GetAvailableMinimumTemperatureAsKelvin();
                sensor.SpeedCount = ((IR_Cookie_HVAC)inputInterface).SupportedFanSpeeds;
                sensor.ExternalAutoSpeed = ((IR_Cookie_HVAC)inputInterface).HasAutoSpeed;
                sensor.AllowCooling = ((IR_Cookie_HVAC)inputInterface).AllowCooling;
                sensor.AllowDry = ((IR_Cookie_HVAC)inputInterface).AllowDry;
                sensor.AllowHeating = ((IR_Cookie_HVAC)inputInterface).AllowHeating;
                sensor.AllowVentilation = ((IR_Cookie_HVAC)inputInterface).AllowVentilation;
                sensor.HasSwing = ((IR_Cookie_HVAC)inputInterface).HasSwing;
                sensor.ShowOnDisplay = true;
                sensor.StepSizeResolution = 1;
                sensor.Day = 293;
                sensor.Night = 289;
                sensor.Standby = 2;
                sensor.CoolNight = 303;
                sensor.FrostProtection = 278;

                // Clearing both flags stops a later run of the global-default block above from
                // replacing the HVAC system types assigned below.
                sensor.UseDeafultCoolingType = false;
                sensor.UseDefaultHeatingType = false;

                sensor.HeatingControlMethode = Functions.SmartDiff_PlusPlusMinus_Save;
                sensor.CoolingControlMethode = Functions.SmartDiff_PlusPlusMinus_Save;
                sensor.VentingControlMethode = Functions.SmartDiff_PlusPlusMinus_Save;
                sensor.DryingControlMethode = Functions.SmartDiff_PlusPlusMinus_Save;

                sensor.HeatingSystemType = globalVariableProvider().HvacHeating;
                sensor.CoolingSystemType = globalVariableProvider().hvacCooling;
                sensor.VentingSystemType = globalVariableProvider().hvacVenting;
                sensor.DryingSystemType = globalVariableProvider().hvacDrying;
            }
            else if (sensor.GetSensType() == 104)
            {
                sensor.Day = 293;
                sensor.ShowOnDisplay = true;
                sensor.StepSizeResolution = 1;

                // Cardin interfaces get a narrower range, 290 to 303 instead of 289 to 305, and
                // the night value follows the lower limit in both cases.
                if (inputInterface.Kind == Interfaces.Cardin)
                {
                    sensor.SensMaxTemp = 303;
                    sensor.SensMinTemp = 290;
                    sensor.Night = 290;
                }
                else
                {
                    sensor.SensMaxTemp = 305;
                    sensor.SensMinTemp = 289;
                    sensor.Night = 289;
                }

                sensor.FrostProtection = 278;

                // 3 fan speeds is only a fallback. The previous-sensor copy below replaces it
                // whenever an earlier sensor exists on the interface.
                sensor.SpeedCount = 3;
                sensor.Standby = 2.5f;
                sensor.CoolNight = 303;

                // Copies capability flags from the sensor listed before this one on the interface,
                // so sensors added to the same interface share one set of capabilities. If this is
                // the first sensor, the literal defaults stay.
                var prevTemp = previousSensorProvider(sensor);
                if (prevTemp != null)
                {
                    sensor.AllowCooling = prevTemp.AllowCooling;
                    sensor.AllowDry = prevTemp.AllowDry;
                    sensor.AllowHeating = prevTemp.AllowHeating;
                    sensor.AllowVentilation = prevTemp.AllowVentilation;
                    sensor.SpeedCount = prevTemp.SpeedCount;
                    sensor.ExternalAutoSpeed = prevTemp.ExternalAutoSpeed;
                }

                sensor.UseDeafultCoolingType = false;
                sensor.UseDefaultHeatingType = false;

                sensor.HeatingControlMethode = Functions.FanAuto_Single_Save_Analog;
                sensor.CoolingControlMethode = Functions.FanAuto_Single_Save_Analog;
                sensor.VentingControlMethode = Functions.FanAuto_Single_Save_Analog;
                sensor.DryingControlMethode = Functions.FanAuto_Single_Save_Analog;

                sensor.HeatingSystemType = globalVariableProvider().HvacHeating;
                sensor.CoolingSystemType = globalVariableProvider().hvacCooling;
                sensor.VentingSystemType = globalVariableProvider().hvacVenting;
                sensor.DryingSystemType = globalVariableProvider().hvacDrying;
            }
            else if (sensor.GetSensType() == 101)
            {
                // Both interfaceDefinitionProvder and hvacSensorIdConverterProvider must be
                // non-null for type 101. SetSensorDefaults defaults them to null, so invoking them
                // would throw NullReferenceException.
                var interfaceDefinition = interfaceDefinitionProvder(inputInterface);

                sensor.ShowOnDisplay = true;
                // The minimum temperature from the interface's HVAC configuration is in Kelvin and
                // is used both as the lower limit and as the night value.
                sensor.SensMinTemp = interfaceDefinition.HVACConfiguration.GetMinimumTemperatureAsKelvin();
                sensor.SensMaxTemp = 305;
                sensor.Night = interfaceDefinition.HVACConfiguration.GetMinimumTemperatureAsKelvin();
                sensor.SpeedCount = interfaceDefinition.HVACConfiguration.DefaultdefaultSensorSpeed;
                sensor.Day = 293;
                sensor.Standby = 2.5f;
                sensor.CoolNight = 303;
                sensor.StepSizeResolution = 1;
                sensor.FrostProtection = 278;

                // The external id is derived from the previous sensor. For the first sensor on the
                // interface, GetNextSensorId receives null.
                var externalHvacSensorIdConverter = hvacSensorIdConverterProvider(sensor, interfaceDefinition);
                var prevTemp = previousSensorProvider(sensor);
                var externalSensorId = externalHvacSensorIdConverter.GetNextSensorId(prevTemp);
                externalHvacSensorIdConverter.SetExternalSensorId(externalSensorId, sensor);

                // Replaces the step size of 1 set above with the interface's default resolution.
                // The earlier assignment only matters if this line is removed.
                sensor.StepSizeResolution = interfaceDefinition.HVACConfiguration.DefaultResolution;
                // SpeedCount copied here overrides DefaultdefaultSensorSpeed from the interface
                // definition whenever a previous sensor exists.
                if (prevTemp != null)
                {
                    sensor.AllowCooling = prevTemp.AllowCooling;
                    sensor.AllowDry = prevTemp.AllowDry;
                    sensor.AllowHeating = prevTemp.AllowHeating;
                    sensor.AllowVentilation = prevTemp.AllowVentilation;
                    sensor.SpeedCount = prevTemp.SpeedCount;
                    sensor.ExternalAutoSpeed = prevTemp.ExternalAutoSpeed;
                }

                sensor.UseDeafultCoolingType = false;
                sensor.UseDefaultHeatingType = false;

                sensor.HeatingControlMethode = Functions.FanAuto_Single_Save_Analog;
                sensor.CoolingControlMethode = Functions.FanAuto_Single_Save_Analog;
                sensor.VentingControlMethode = Functions.FanAuto_Single_Save_Analog;
                sensor.DryingControlMethode = Functions.FanAuto_Single_Save_Analog;

                sensor.HeatingSystemType = globalVariableProvider().HvacHeating;
                sensor.CoolingSystemType = globalVariableProvider().hvacCooling;
                sensor.VentingSystemType = globalVariableProvider().hvacVenting;
                sensor.DryingSystemType = globalVariableProvider().hvacDrying;
            }
            else
            {
                // Generic temperature sensors, including type 1 with an interface, get fixed
                // limits from 278 to 305 and a finer step of 0.5 instead of 1.
                sensor.SensMaxTemp = 305;
                sensor.SensMinTemp = 278;
                sensor.Day = 293;
                sensor.Night = 283;
                sensor.Standby = 2.5f;
                sensor.CoolNight = 303;
                sensor.ShowOnDisplay = true;
                sensor.StepSizeResolution = 0.5f;
                sensor.FrostProtection = 278;
            }

            return sensor;
        }

        /// <summary>
        /// Shared by plain and bidirectional pulse sensors. The total is in m³ and the real-time
        /// rate in L/h, which lines up with 1000 units per total unit (1 m³ = 1000 L).
        /// </summary>
        private static TTSensor SetPulseSensorDefaults(this TTSensor sensor)
        {
            sensor.mUnit = "m³";
            sensor.mSignalType = (int)Units.Proportional;
            sensor.mRTUnit = "L/h";

            sensor.PulseCountPerTotalUnit = 1000;
            sensor.RTUnitsPerTotalUnit = 1000;
            sensor.TimeBase = (int)TimeBases.one_h;
            sensor.TotalToDisplayTimeBase = (int)TimeBases.one_hour;

            // Only the plain pulse type is shown on the display. The bidirectional type, which
            // SetSensorDefaults also routes here, gets false.
            sensor.ShowOnDisplay = sensor.GetSensType() == (int)Sensors.S_PULSE_SENSOR;
            sensor.mDecimals = 0;

            return sensor;
        }

        /// <summary>
        /// Differs from the real-time variant only in ShowOnDisplay: totals are hidden and
        /// real-time values are shown.
        /// </summary>
        private static TTSensor SetWaterSensorTotalDefaults(this TTSensor sensor)
        {
            sensor.mUnit = "m³";
            sensor.mRTUnit = "L/h";

            sensor.ShowOnDisplay = false;
            sensor.mDecimals = 2;

            return sensor;
        }

        private static TTSensor SetWaterSensorRealTimeDefaults(this TTSensor sensor)
        {
            sensor.mUnit = "m³";
            sensor.mRTUnit = "L/h";

            sensor.ShowOnDisplay = true;
            sensor.mDecimals = 2;

            return sensor;
        }

        /// <summary>
        /// The light range 0 to 200 and the step are set together; unit and decimals do not depend
        /// on them.
        /// </summary>
        private static TTSensor SetLightDefaults(this TTSensor sensor)
        {
            sensor.SetMinimumAndMaximum(0, 200, 1);
            sensor.StepSizeResolution = 1;

            sensor.mUnit = "lux";
            sensor.mDecimals = 1;
            sensor.ShowOnDisplay = true;

            return sensor;
        }

        /// <summary>
        /// Gas mirrors the water pair but keeps the rate in m³/h, so the total and rate units share
        /// m³. Only ShowOnDisplay differs between the total and real-time setters.
        /// </summary>
        private static TTSensor SetGasSensorTotalDefaults(this TTSensor sensor)
        {
            sensor.mUnit = "m³";
            sensor.mRTUnit = "m³/h";

            sensor.ShowOnDisplay = false;
            sensor.mDecimals = 2;

            return sensor;
        }

        private static TTSensor SetGasSensorRealTimeDefaults(this TTSensor sensor)
        {
            sensor.mUnit = "m³";
            sensor.mRTUnit = "m³/h";

            sensor.ShowOnDisplay = true;
            sensor.mDecimals = 2;

            return sensor;
        }

        /// <summary>
        /// Same layout as the humidity defaults apart from the unit and the 0 to 500 range. This
        /// setter leaves StepSizeResolution unchanged.
        /// </summary>
        private static TTSensor SetVocDefaults(this TTSensor sensor)
        {
            sensor.mUnit = "IDX";
            sensor.mSignalType = 1;
            sensor.mDecimals = 0;
            sensor.ShowOnDisplay = true;
            sensor.SetMinimumAndMaximum(0, 500, 1);

            return sensor;
        }

        private static TTSensor SetHumidityDefaults(this TTSensor sensor)
        {
            sensor.mUnit = "%";
            sensor.mSignalType = 1;
            sensor.mDecimals = 0;
            sensor.SetMinimumAndMaximum(0, 100, 1);
            sensor.ShowOnDisplay = true;
            sensor.StepSizeResolution = 1;

            return sensor;
        }

        /// <summary>
        /// A 200 ppm step over 0 to 2400 gives 12 steps across the range.
        /// </summary>
        private static TTSensor SetCo2Defaults(this TTSensor sensor)
        {
            sensor.mUnit = "ppm";
            sensor.mDecimals = 0;
            sensor.SetMinimumAndMaximum(0, 2400, 1);
            sensor.StepSizeResolution = 200;
            sensor.ShowOnDisplay = true;

            return sensor;
        }

        /// <summary>
        /// One setter serves the PM2.5, PM10 and ultrafine particle types, which SetSensorDefaults
        /// groups together.
        /// </summary>
        private static TTSensor SetPmDefaults(this TTSensor sensor)
        {
            sensor.mUnit = "µg/m³";
            sensor.mDecimals = 1;
            sensor.SetMinimumAndMaximum(0, 1000, 1);
            sensor.StepSizeResolution = 1; 
            sensor.ShowOnDisplay = true;

            return sensor;
        }

        private static TTSensor SetBaroDefaults(this TTSensor sensor)
        {
            sensor.mUnit = "hPa";
            sensor.mDecimals = 1;
            sensor.SetMinimumAndMaximum(300, 1250, 11);
            sensor.StepSizeResolution = 1;
            sensor.ShowOnDisplay = true;

            return sensor;
        }

        /// <summary>
        /// The monthly peak shows whole kWh (0 decimals), while the quarterly variant below shows
        /// one decimal.
        /// </summary>
        private static TTSensor SetPowerSensorMonthlyPeakDefaults(this TTSensor sensor)
        {
            sensor.mUnit = "kWh";
            sensor.mRTUnit = "W";

            sensor.ShowOnDisplay = true;
            sensor.mDecimals = 0;

            return sensor;
        }

        private static TTSensor SetPowerSensorQuarterlyDefaults(this TTSensor sensor)
        {
            sensor.mUnit = "kWh";
            sensor.mRTUnit = "W";

            sensor.ShowOnDisplay = true;
            sensor.mDecimals = 1;

            return sensor;
        }

        /// <summary>
        /// A kWh total with a W real-time rate and 1000 units per total unit, which is consistent
        /// with 1 kWh = 1000 Wh.
        /// </summary>
        private static TTSensor SetPowerSensorTotalDefaults(this TTSensor sensor)
        {
            sensor.mUnit = "kWh";
            sensor.mSignalType = (int)Units.Proportional;
            sensor.mRTUnit = "W";

            sensor.PulseCountPerTotalUnit = 1000;
            sensor.RTUnitsPerTotalUnit = 1000;
            sensor.TimeBase = (int)TimeBases.one_h;
            sensor.TotalToDisplayTimeBase = (int)TimeBases.one_hour;

            // SetSensorDefaults only calls this for S_KWH_TOTAL, so on that path the comparison
            // yields true.
            sensor.ShowOnDisplay = sensor.GetSensType() == (int)Sensors.S_KWH_TOTAL;
            sensor.mDecimals = 1;

            return sensor;
        }

        private static TTSensor SetCurrentSensorTotalDefaults(this TTSensor sensor)
        {
            sensor.mUnit = "Ah";
            sensor.mSignalType = (int)Units.Proportional;
            sensor.mRTUnit = "A";

            sensor.PulseCountPerTotalUnit = 1000;
            sensor.RTUnitsPerTotalUnit = 1000;
            sensor.TimeBase = (int)TimeBases.one_h;
            sensor.TotalToDisplayTimeBase = (int)TimeBases.one_hour;

            sensor.ShowOnDisplay = sensor.GetSensType() == sensor.GetSensType();
            sensor.mDecimals = 2;

            return sensor;
        }

        private static TTSensor SetPowerSensorRealTimeDefaults(this TTSensor sensor)
        {
            sensor.mUnit = "kWh";
            sensor.mSignalType = (int)Units.Proportional;
            sensor.mRTUnit = "W";
            
            sensor.PulseCountPerTotalUnit = 1000;
            sensor.RTUnitsPerTotalUnit = 1000;
            sensor.TimeBase = (int)TimeBases.one_h;
            sensor.TotalToDisplayTimeBase = (int)TimeBases.one_hour;

            // Reached only for S_POWER_REALTIME, so the display flag ends up true on that path.
            // The unit values match the kWh total defaults.
            sensor.ShowOnDisplay = sensor.GetSensType() == (int)Sensors.S_POWER_REALTIME;
            sensor.mDecimals = 0;

            return sensor;
        }

        /// <summary>
        /// Replaces the four threshold objects and the air-quality settings with new instances on
        /// every call, discarding earlier customisations.
        /// </summary>
        private static TTSensor SetHealthIndicatorDefaults(this TTSensor sensor)
        {
            sensor.mUnit = "ppm";
            sensor.mDecimals = 0;
            sensor.SetMinimumAndMaximum(0, 100, 1);
            sensor.ShowOnDisplay = true;
            sensor.StepSizeResolution = 1;

            // For VOC, CO2 and particles the four limits rise from good to very bad, e.g. 800,
            // 1000, 1300 and 2200 for CO2.
            sensor.VocSensorThreshold = new SensorThreshold()
            {
                GoodThreshold = 100,
                ModerateThreshold = 150,
                BadThreshold = 300,
                VeryBadThreshold = 500
            };

            sensor.Co2SensorThreshold = new SensorThreshold()
            {
                GoodThreshold = 800,
                ModerateThreshold = 1000,
                BadThreshold = 1300,
                VeryBadThreshold = 2200
            };

            sensor.ParticleSensorThreshold = new SensorThreshold()
            {
                GoodThreshold = 5,
                ModerateThreshold = 10,
                BadThreshold = 25,
                VeryBadThreshold = 100
            };

            // Humidity is rated as a band: values rise through the low-end limits 0, 10, 25 and 35
            // to the very-good value 65, then continue through the high-end limits 75, 90 and 100.
            sensor.RhSensorThreshold = new SensorUpperLowerBoundThreshold()
            {
                VeryBadLowEndThreshold = 0,
                BadLowEndThreshold = 10,
                ModerateLowEndThreshold = 25,
                GoodLowEndThreshold = 35,
                VeryGoodThreshold = 65,
                GoodHighEndThreshold = 75,
                ModerateHighEndThreshold = 90,
                BadHighEndThreshold = 100,
            };

            // Moderate and better levels use brightness 30 with no alerts. Bad raises brightness
            // to 100 and blinks, and only very bad adds the buzzer and a repeating alarm.
            sensor.AirqualitySettings = new AirqualitySettings()
            {
                VeryGoodBrightness = 30,
                GoodBrightness = 30,
                ModerateBrightness = 30,
                BadBrightness = 100,
                VeryBadBrightness = 100,

                VeryGoodBlinking = false,
                GoodBlinking = false,
                ModerateBlinking = false,
                BadBlinking = true,
                VeryBadBlinking = true,

                VeryGoodBuzzer = false,
                GoodBuzzer = false,
                ModerateBuzzer = false,
                BadBuzzer = false,
                VeryBadBuzzer = true,

                VeryGoodRepeatAlarm = false,
                GoodRepeatAlarm = false,
                ModerateRepeatAlarm = false,
                BadRepeatAlarm = false,
                VeryBadRepeatAlarm = true
            };
            return sensor;
        }

        /// <summary>
        /// Several sensor types share one label, e.g. every temperature variant maps to TEMP and
        /// the movement sensor maps to LUX. Any type not listed returns null, so callers must
        /// handle null.
        /// </summary>
        public static string GetSensorTypeShortName(this TTSensor sensor)
        {
            switch ((Sensors)sensor.GetSensType())
            {
                case Sensors.Sensor_Temp_wire:
                case Sensors.Sensor_Temp_RF:
                case Sensors.Temp_Wire_Display:
                case Sensors.VirtualMiRoomSensor:
                case Sensors.Standby_Sensor:
                case Sensors.Interface_TTHVAC_Single:
                case Sensors.S_Virtual_Hvac_Temp:
                    return "TEMP";
                case Sensors.Sensor_Rh_RF:
                    return "RH";
                case Sensors.Sensor_Voc_RF:
                    return "VOC";
                case Sensors.Sensor_Co2_RF:
                    return "CO2";
                case Sensors.S_Sensor_Pressure_RF:
                    return "BARO";
                case Sensors.S_Sensor_HealthDev_RF:
                    return "AIRQ";
                case Sensors.S_Sensor_Ufp_RF:
                    return "PM-U";
                case Sensors.S_Sensor_Pm25_RF:
                    return "PM-F";
                case Sensors.S_Sensor_Pm10_RF:
                    return "PM-G";
                case Sensors.S_Sensor_Light_analog:
                case Sensors.S_Sensor_Light_RF:
                case Sensors.S_Sensor_Light_Digit:
                case Sensors.S_Sensor_Movement_RF:
                    return "LUX";
                case Sensors.S_WIND_SENSOR:
                    return "WIND";
                case Sensors.S_ANA_SENSOR:
                    return "ANA";
                case Sensors.S_KWH_TOTAL:
                case Sensors.S_KWH_MONTHPEAK:
                    return "KWH";
                case Sensors.S_POWER_REALTIME:
                case Sensors.S_KWH_QUARTER:
                    return "PWR";
                case Sensors.S_GAS_SENSOR_TOTAL:
                case Sensors.S_GAS_SENSOR_REALTIME:
                    return "GAS";
                case Sensors.S_WATER_SENSOR_TOTAL:
                case Sensors.S_WATER_SENSOR_REALTIME:
                    return "H2O";
                case Sensors.Sensor_Current_1:
                case Sensors.Sensor_Current_2:
                case Sensors.Sensor_Current_3:
                    return "AMP";
                case Sensors.S_PULSE_SENSOR:
                case Sensors.S_BIDIRECTIONAL_PULSE_SENSOR:
                    return "PLS";
                default:
                    return null;
            }
        }
        /// <summary>
        /// Checks run in order and the first match wins. IsTemperatureSensor and IsLightSensor are
        /// tested before any exact type comparison, and a type matching no branch is returned
        /// unchanged.
        /// </summary>
        public static TTSensor SetSensorDefaults(this TTSensor sensor, InputInterface inputInterface, System.Func<TTGlobalVar> globalVariableProvider, System.Func<InputInterface, Definitions.TdsInterfaceTypeDefinition> interfaceDefinitionProvder = null, System.Func<TTSensor, Definitions.TdsInterfaceTypeDefinition, IExternalHvacSensorIdConverter> hvacSensorIdConverterProvider = null)
        {
            if (sensor.IsTemperatureSensor())
            {
                // The lambda ignores its argument and uses the captured sensor. It walks
                // inputInterface.Sensors in order, stops at the entry with this sensor's address,
                // and returns the value just before it. For sensors A, B, C and sensor C this
                // gives B; for A it gives null; if the address is absent it gives the last sensor.
                // It only runs in the 104 and 101 branches, after the null check on
                // inputInterface.
                return sensor
                    .SetTemperatureSensorDefaults(inputInterface, globalVariableProvider, interfaceDefinitionProvder, hvacSensorIdConverterProvider, (x) =>
                        inputInterface.Sensors.TakeWhile(y => !y.Value.Address.Equals(sensor.Address)).Select(y => y.Value).LastOrDefault());
            }

            if (sensor.IsLightSensor())
            {
                return sensor.SetLightDefaults();
            }

            if (sensor.GetSensType() == (int)Sensors.S_POWER_REALTIME)
            {
                return sensor.SetPowerSensorRealTimeDefaults();
            }

            if (sensor.GetSensType() == (int)Sensors.S_KWH_TOTAL)
            {
                return sensor.SetPowerSensorTotalDefaults();
            }

            // The three current types share the Ah/A total defaults.
            if (sensor.GetSensType() == (int)Sensors.Sensor_Current_1 || sensor.GetSensType() == (int)Sensors.Sensor_Current_2 || sensor.GetSensType() == (int)Sensors.Sensor_Current_3)
            {
                return sensor.SetCurrentSensorTotalDefaults();
            }

            if (sensor.GetSensType() == (int)Sensors.S_KWH_MONTHPEAK)
            {
                return sensor.SetPowerSensorMonthlyPeakDefaults();
            }

            if (sensor.GetSensType() == (int)Sensors.S_KWH_QUARTER)
            {
                return sensor.SetPowerSensorQuarterlyDefaults();
            }

            if (sensor.GetSensType() == (int)Sensors.S_PULSE_SENSOR)
            {
                return sensor.SetPulseSensorDefaults();
            }

            // The bidirectional pulse sensor reuses the plain pulse defaults. The display flag
            // inside that setter is what tells the two apart.
            if (sensor.GetSensType() == (int)Sensors.S_BIDIRECTIONAL_PULSE_SENSOR)
            {
                return sensor.SetPulseSensorDefaults();
            }

            if (sensor.GetSensType() == (int)Sensors.S_WATER_SENSOR_TOTAL)
            {
                return sensor.SetWaterSensorTotalDefaults();
            }

            if (sensor.GetSensType() == (int)Sensors.S_WATER_SENSOR_REALTIME)
            {
                return sensor.SetWaterSensorRealTimeDefaults();
            }

            if (sensor.GetSensType() == (int)Sensors.S_GAS_SENSOR_TOTAL)
            {
                return sensor.SetGasSensorTotalDefaults();
            }

            if (sensor.GetSensType() == (int)Sensors.S_GAS_SENSOR_REALTIME)
            {
                return sensor.SetGasSensorRealTimeDefaults();
            }

            if (sensor.GetSensType() == (int)Sensors.Sensor_Voc_RF)
            {
                return sensor.SetVocDefaults();
            }

            if (sensor.GetSensType() == (int)Sensors.Sensor_Rh_RF)
            {
                return sensor.SetHumidityDefaults();
            }

            if (sensor.GetSensType() == (int)Sensors.Sensor_Co2_RF)
            {
                return sensor.SetCo2Defaults();
            }

            // All three particle-size types share SetPmDefaults; only GetSensorTypeShortName gives
            // them different labels.
            if (sensor.GetSensType() == (int)Sensors.S_Sensor_Pm25_RF
                || sensor.GetSensType() == (int)Sensors.S_Sensor_Pm10_RF
                || sensor.GetSensType() == (int)Sensors.S_Sensor_Ufp_RF)
            {
                return sensor.SetPmDefaults();
            }

            if (sensor.GetSensType() == (int)Sensors.S_Sensor_Pressure_RF)
            {
                return sensor.SetBaroDefaults();
            }

            if (sensor.GetSensType() == (int)Sensors.S_Sensor_HealthDev_RF)
            {
                return sensor.SetHealthIndicatorDefaults();
            }

            return sensor;
        }

    }
}
