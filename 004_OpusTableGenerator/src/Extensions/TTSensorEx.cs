/*
 * Builds Function entries for sensors, each carrying a SensorInfo block whose fields depend on the
 * sensor type code. ToFunction produces a visible, subscribable entry. For real-time consumption
 * sensors, it also looks up each linked sensor in the DoipTable and converts it with
 * ToFunctionLinkedSensor, which yields a hidden, non-subscribable entry and does not follow links
 * further. The two helper methods translate the raw type code into the numbering and the
 * controlled flag stored in SensorInfo.
 */
using System.Collections.Generic;
using be.cyladex.nbtbase.classes;
using be.cyladex.nbtbase.constants;

using be.cyladex.nbtfile.doip;
using be.cyladex.nbtfile.doip.Extensions;

namespace OpusTable.Generator.Extensions
{
    public static class TTSensorEx
    {
        /// <summary>
        /// Needs the DoipTable to resolve chart records and linked sensor addresses.
        /// </summary>
        public static Function ToFunction(this TTSensor sensor, DoipTable doipTable)
        {
            var device = new Function
            {
                Central = sensor.Centrale,
                FunctionType = sensor.Fnc,
                Load = sensor.Load,
                Category = (Icons)sensor.Icon,
                Name = sensor.Name,
                IsVisible = true,
                IsSubscribable = true
            };

            // LinkedSensors starts as an empty list, so the entry carries a list even when the
            // sensor is not real-time or has no links.
            var sensorInfo = new SensorInfo
            {
                SensorType = sensor.GetSensorTypeForOpus(),
                IsControlled = sensor.IsControlledForOpus(),
                IsHeating = sensor.IsHeating(),
                IsCooling = sensor.IsCooling(),
                LinkedSensors = new List<Function>(),
                HasUncontrollableMode = sensor.UncontrollableMode,
                SpeedCount = sensor.SpeedCount,
                HasChart = sensor.HasChart(doipTable)
            };
            // The chart address is filled only when HasChart reports a chart, so GetChart is not
            // called otherwise.
            if (sensorInfo.HasChart)
            {
                var chart = sensor.GetChart(doipTable);
                sensorInfo.ChartAddressCentral = chart.Address.CentralUnit;
                sensorInfo.ChartAddressFunctionType = chart.Address.mFnc;
                sensorInfo.ChartAddressLoad = chart.Address.mNr;
            }
            // ChartType defaults to 1 and becomes 2 for consumption sensors.
            sensorInfo.ChartType = 1;
            if (sensor.IsConsumptionSensor())
            {
                // Pulse and unit ratios are stored as strings through NumberHelper. Decimals and
                // SensorMeasurementUnit set here are written again by the range block below when
                // the type code also matches there.
                sensorInfo.PulsePerUnit = NumberHelper.FloatToCultureInvariantString(sensor.PulseCountPerTotalUnit);
                sensorInfo.SensorRTUnit = sensor.mRTUnit;
                sensorInfo.Decimals = sensor.mDecimals;
                sensorInfo.ShowRealTime = sensor.ShowOnDisplay;
                sensorInfo.RtUnitsperunit = NumberHelper.FloatToCultureInvariantString(sensor.RTUnitsPerTotalUnit);
                sensorInfo.TimeBase = sensor.TimeBase;
                sensorInfo.SensorMeasurementUnit = sensor.mUnit;
                sensorInfo.ChartType = 2;

                // For real-time sensors, each linked address that resolves to a TTSensor is added
                // as a hidden linked entry, and addresses that resolve to null are skipped.
                if (sensor.IsRealTimeSensor())
                {
                    foreach (var sensorLinked in sensor.LinkedSensors)
                    {
                        var tempSensor = doipTable.GetDevice<TTSensor>(sensorLinked);
                        if (tempSensor != null)
                        {
                            // A linked total sensor with a chart replaces the chart address taken
                            // above, so when several links qualify, the last one in LinkedSensors
                            // wins.
                            if (tempSensor.IsTotalSenor() && tempSensor.HasChart(doipTable))
                            {
                                var chart = tempSensor.GetChart(doipTable);
                                sensorInfo.ChartAddressCentral = chart.Address.CentralUnit;
                                sensorInfo.ChartAddressFunctionType = chart.Address.mFnc;
                                sensorInfo.ChartAddressLoad = chart.Address.mNr;
                            }
                            sensorInfo.LinkedSensors.Add(tempSensor.ToFunctionLinkedSensor(doipTable));
                        }
                    }
                }
            }
            // Type codes 7, 102 and 107 carry a range, unit, precision and signal type.
            if (sensor.GetSensType() == 7 || sensor.GetSensType() == 102 || sensor.GetSensType() == 107)
            {
                sensorInfo.Minimum = NumberHelper.FloatToCultureInvariantString(sensor.Minimum);
                sensorInfo.Maximum = NumberHelper.FloatToCultureInvariantString(sensor.Maximum);
                sensorInfo.SensorMeasurementUnit = sensor.mUnit;
                sensorInfo.Decimals = sensor.mDecimals;
                sensorInfo.SignalType = sensor.mSignalType;
            }
            if (sensor.IsTemperatureSensor())
            {
                // Resolution is the step size times ten, truncated to an int, so a step of 0.5
                // gives 5.
                sensorInfo.Resolution = (int)(sensor.StepSizeResolution * 10);
            }

            device.Sensor = sensorInfo;
            return device;
        }

        /// <summary>
        /// Mirrors the field mapping of ToFunction for a sensor reached through a link. It leaves
        /// LinkedSensors unset and never looks up links itself, so conversion stops at one level.
        /// </summary>
        public static Function ToFunctionLinkedSensor(this TTSensor sensor, DoipTable doipTable)
        {
            var device = new Function
            {
                Central = sensor.Centrale,
                FunctionType = sensor.Fnc,
                Load = sensor.Load,
                Category = (Icons)sensor.Icon,
                Name = sensor.Name,
                IsVisible = false,
                IsSubscribable = false
            };

            var sensorInfo = new SensorInfo
            {
                SensorType = sensor.GetSensorTypeForOpus(),
                IsControlled = sensor.IsControlledForOpus(),
                IsHeating = sensor.IsHeating(),
                IsCooling = sensor.IsCooling(),
                HasUncontrollableMode = sensor.UncontrollableMode,
                SpeedCount = sensor.SpeedCount,
                HasChart = sensor.HasChart(doipTable)
            };
            if (sensorInfo.HasChart)
            {
                var chart = sensor.GetChart(doipTable);
                sensorInfo.ChartAddressCentral = chart.Address.CentralUnit;
                sensorInfo.ChartAddressFunctionType = chart.Address.mFnc;
                sensorInfo.ChartAddressLoad = chart.Address.mNr;
            }

            sensorInfo.ChartType = 1;
            if (sensor.IsConsumptionSensor())
            {
                sensorInfo.PulsePerUnit = NumberHelper.FloatToCultureInvariantString(sensor.PulseCountPerTotalUnit);
                sensorInfo.SensorRTUnit = sensor.mRTUnit;
                sensorInfo.Decimals = sensor.mDecimals;
                sensorInfo.ShowRealTime = sensor.ShowOnDisplay;
                sensorInfo.RtUnitsperunit = NumberHelper.FloatToCultureInvariantString(sensor.RTUnitsPerTotalUnit);
                sensorInfo.TimeBase = sensor.TimeBase;
                sensorInfo.SensorMeasurementUnit = sensor.mUnit;
                sensorInfo.ChartType = 2;
            }
            // Only type codes 7 and 102 receive range fields here, whereas ToFunction also
            // includes code 107.
            if (sensor.GetSensType() == 7 || sensor.GetSensType() == 102)
            {
                sensorInfo.Minimum = NumberHelper.FloatToCultureInvariantString(sensor.Minimum);
                sensorInfo.Maximum = NumberHelper.FloatToCultureInvariantString(sensor.Maximum);
                sensorInfo.SensorMeasurementUnit = sensor.mUnit;
                sensorInfo.Decimals = sensor.mDecimals;
                sensorInfo.SignalType = sensor.mSignalType;
            }
            if (sensor.IsTemperatureSensor())
            {
                sensorInfo.Resolution = (int)(sensor.StepSizeResolution * 10);
            }

            device.Sensor = sensorInfo;
            return device;
        }

        /// <summary>
        /// Collapses several raw type codes into the values stored as SensorType.
        /// </summary>
        public static int GetSensorTypeForOpus(this TTSensor sensor)
        {
            switch (sensor.GetSensType())
            {
                case 1:
                case 6:
                case 12:
                case 101:
                case 104:
                case 105:
                case 106:
                    // Codes 1, 6, 12, 101, 104, 105 and 106 all map to 1, so for example code 104
                    // is stored as 1.
                    return 1;
                // Code 11 maps to 5, and any other code passes through unchanged, so code 3 stays
                // 3.
                case 11:
                    return 5;
                default:
                    return sensor.GetSensType();
            }
        }

        /// <summary>
        /// Returns false outright for the listed type codes and defers to the sensor's own
        /// IsControlled for every other code.
        /// </summary>
        public static bool IsControlledForOpus(this TTSensor sensor)
        {
            switch (sensor.GetSensType())
            {
                case 2:
                case 3:
                case 4:
                case 5:
                case 7:
                case 8:
                case 9:
                case 11:
                case 21:
                case 23:
                case 24:
                case 29:
                case 102:
                case 107:
                case 18000:
                    return false;
                default:
                    return sensor.IsControlled();
            }
        }
    }
}
