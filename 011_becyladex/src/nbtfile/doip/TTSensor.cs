using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using be.cyladex.nbtbase.Attributes;
using be.cyladex.nbtbase.classes;
using be.cyladex.nbtbase.constants;
using be.cyladex.nbtbase.Extensions;
using be.cyladex.print.print;

namespace be.cyladex.nbtfile.doip
{
    /// <summary>
    /// A sensor on an input interface (function 20). Its sensor type code (the Sensors values:
    /// 1 temperature, 2 humidity, 3/4/5/11 light, 8..32 pulse and consumption meters, 40..50 air
    /// quality, 101..107 external sensors) decides what the value means; the unit, decimals and
    /// presets are filled in afterwards by SetSensorDefaults. Temperatures are kept in kelvin.
    /// </summary>
    public class TTSensor : TTMultiRoomScreenDevice, ICloneable, IPrintable
    {
        public TTSensor(string name, int cen, short nr)
            : base(name, 0, new List<int>(), (byte)cen, (byte)Functions.SENSOR, nr)
        {
        }

        #region Type

        public int mSensType;

        public int GetSensType()
        {
            return mSensType;
        }

        public void SetType(int sensType)
        {
            mSensType = sensType;
        }

        /// <summary>
        /// The key a sensor is stored under in the sensor lists: the hash of its address.
        /// </summary>
        public static int GenerateLookUpKey(byte centralUnit, short sensorNumber)
        {
            return new TTAdres(centralUnit, (byte)Functions.SENSOR, sensorNumber).GetHashCode();
        }

        private bool IsType(params Sensors[] types)
        {
            return types.Any(x => (int)x == mSensType);
        }

        public bool IsTemperatureSensor()
        {
            return IsType(Sensors.TEMP, Sensors.PT100, Sensors.AIRZ, Sensors.IPSensor, Sensors.Modbus, Sensors.UnderFloor, Sensors.IR_COOKIE);
        }

        public bool IsCyladexTemperatureSensor()
        {
            return IsType(Sensors.TEMP);
        }

        public bool IsLightSensor()
        {
            return IsType(Sensors.DARK, Sensors.DIM, Sensors.SUN, Sensors.SUNANALOG);
        }

        public bool IsHumiditySensor()
        {
            return IsType(Sensors.VOCHT);
        }

        public bool IsAnalogSensor()
        {
            return IsType(Sensors.ANALOG);
        }

        public bool IsWindSensor()
        {
            return IsType(Sensors.WIND);
        }

        public bool IsRealTimeSensor()
        {
            return IsType(Sensors.PULSE_REALTIME, Sensors.POWER_REALTIME, Sensors.GAS_REALTIME, Sensors.WATER_REALTIME,
                Sensors.CURRENT_L1_REALTIME, Sensors.CURRENT_L2_REALTIME, Sensors.CURRENT_L3_REALTIME);
        }

        public bool IsTotalSenor()
        {
            return IsType(Sensors.POWER_TOTAL, Sensors.GAS_TOTAL, Sensors.WATER_TOTAL, Sensors.PULSE_TOTAL);
        }

        public bool IsQuarterlyAvearge()
        {
            return IsType(Sensors.POWER_QUARTERLY);
        }

        public bool IsMonthlyPeak()
        {
            return IsType(Sensors.POWER_MONTHLY_PEAK);
        }

        /// <summary>
        /// Every meter: real time, total, quarterly average and monthly peak.
        /// </summary>
        public bool IsConsumptionSensor()
        {
            return IsRealTimeSensor() || IsTotalSenor() || IsQuarterlyAvearge() || IsMonthlyPeak();
        }

        public bool IsPower()
        {
            return IsType(Sensors.POWER_REALTIME, Sensors.POWER_TOTAL, Sensors.POWER_QUARTERLY, Sensors.POWER_MONTHLY_PEAK);
        }

        public bool IsGas()
        {
            return IsType(Sensors.GAS_REALTIME, Sensors.GAS_TOTAL);
        }

        public bool IsWater()
        {
            return IsType(Sensors.WATER_REALTIME, Sensors.WATER_TOTAL);
        }

        public bool IsPulseSensor()
        {
            return IsType(Sensors.PULSE_REALTIME, Sensors.PULSE_TOTAL);
        }

        public bool IsCurrentL1Sensor()
        {
            return IsType(Sensors.CURRENT_L1_REALTIME);
        }

        public bool IsCurrentL2Sensor()
        {
            return IsType(Sensors.CURRENT_L2_REALTIME);
        }

        public bool IsCurrentL3Sensor()
        {
            return IsType(Sensors.CURRENT_L3_REALTIME);
        }

        public bool IsVolatileOrganicCompoundSensor()
        {
            return IsType(Sensors.VOC_Sensor);
        }

        public bool IsCo2Sensor()
        {
            return IsType(Sensors.CO2);
        }

        public bool IsUltraFineDustSensor()
        {
            return IsType(Sensors.PMU_SENSOR);
        }

        public bool IsFineDustSensor()
        {
            return IsType(Sensors.PMF_SENSOR);
        }

        public bool IsGrossFineDustSensor()
        {
            return IsType(Sensors.PMG_SENSOR);
        }

        public bool IsFineDust()
        {
            return IsUltraFineDustSensor() || IsFineDustSensor() || IsGrossFineDustSensor();
        }

        public bool IsBarometricPressure()
        {
            return IsType(Sensors.BARO_SENSOR);
        }

        public bool IsHealthIndicatorSensor()
        {
            return IsType(Sensors.AIR_QUALITY_INDICATOR);
        }

        #endregion

        #region Value and display

        public string mUnit = "";
        public string mRTUnit = "";
        public int mDecimals;
        public int mSignalType;
        public bool ShowOnDisplay { get; set; }
        public string PostFix { get; set; }
        public float Minimum { get; set; }
        public float Maximum { get; set; }
        public float SensMinimum { get; set; }
        public float SensMaximum { get; set; }
        public float StepSizeResolution { get; set; }
        public float Compensation { get; set; }
        public float AnalogDelta { get; set; }
        public bool HasMeasuredValue { get; set; } = true;
        public int MasterIndexOnInterface { get; set; }
        public SensorControlType SensorControlType => IsControlled() ? SensorControlType.CONTROLLED : SensorControlType.NONE;

        #endregion

        #region Meters

        public int TimeBase { get; set; }
        public int TotalToDisplayTimeBase { get; set; }
        public float PulseCountPerTotalUnit { get; set; }
        public float RTUnitsPerTotalUnit { get; set; }
        public int ConsumerCategory { get; set; }

        /// <summary>
        /// Addresses of the sensors that belong with this one, e.g. the total meter of a real-time
        /// meter.
        /// </summary>
        public List<TTAdres> LinkedSensors { get; set; } = new List<TTAdres>();

        #endregion

        #region Climate

        /// <summary>
        /// Presets in kelvin; Standby is a difference, not an absolute temperature.
        /// </summary>
        public float Day { get; set; }
        public float Night { get; set; }
        public float Standby { get; set; }
        public float CoolNight { get; set; }
        public float FrostProtection { get; set; }
        public float SensMinTemp { get; set; }
        public float SensMaxTemp { get; set; }
        public float DeltaHeatCool { get; set; }

        private Functions mHeatingControlMethode;
        private Functions mCoolingControlMethode;

        /// <summary>
        /// The heating and cooling methods (the editor's arrangement lists); each gives its three
        /// outputs the functions whose loads the output selectors list (SetOutputFunctions).
        /// </summary>
        public Functions HeatingControlMethode
        {
            get { return mHeatingControlMethode; }
            set
            {
                mHeatingControlMethode = value;
                SetOutputFunctions(value, HeatingOutput1, HeatingOutput2, HeatingOutput3);
            }
        }

        public Functions CoolingControlMethode
        {
            get { return mCoolingControlMethode; }
            set
            {
                mCoolingControlMethode = value;
                SetOutputFunctions(value, CoolingOutput1, CoolingOutput2, CoolingOutput3);
            }
        }

        public Functions VentingControlMethode { get; set; }
        public Functions DryingControlMethode { get; set; }

        public HeatingSystemType HeatingSystemType { get; set; }
        public CoolingSystemType CoolingSystemType { get; set; }
        public VentingSystemType VentingSystemType { get; set; }
        public DryingSystemType DryingSystemType { get; set; }

        /// <summary>
        /// When set the sensor follows the project's global heating or cooling type, as a new
        /// sensor does until a type of its own is chosen.
        /// </summary>
        public bool UseDefaultHeatingType { get; set; } = true;
        public bool UseDeafultCoolingType { get; set; } = true;

        public bool AllowHeating { get; set; } = true;
        public bool AllowCooling { get; set; } = true;
        public bool AllowVentilation { get; set; }
        public bool AllowDry { get; set; }
        public bool AllowAutoMode { get; set; }
        public bool UncontrollableMode { get; set; }

        public int SpeedCount { get; set; }
        public bool HasAutoSpeed { get; set; }
        public bool HasAutoSpeedController { get; set; }
        public bool ExternalAutoSpeed { get; set; }
        public bool ExternalAutoMode { get; set; }
        public bool HasSwing { get; set; }

        /// <summary>
        /// Number of the external (HVAC gateway) system and of the zone on it.
        /// </summary>
        public int SystemNr { get; set; }
        public int mExternalZoneNr;
        public int ExternalZoneNr
        {
            get { return mExternalZoneNr; }
            set { mExternalZoneNr = value; }
        }

        public TTFncSet HeatingOutput1 { get; set; } = new TTFncSet();
        public TTFncSet HeatingOutput2 { get; set; } = new TTFncSet();
        public TTFncSet HeatingOutput3 { get; set; } = new TTFncSet();
        public TTFncSet CoolingOutput1 { get; set; } = new TTFncSet();
        public TTFncSet CoolingOutput2 { get; set; } = new TTFncSet();
        public TTFncSet CoolingOutput3 { get; set; } = new TTFncSet();
        public TTFncSet PresetOutput1 { get; set; } = new TTFncSet();
        public TTFncSet RgbOutput { get; set; } = new TTFncSet();
        public TTFncSet BuzzerOutput { get; set; } = new TTFncSet();

        #endregion

        #region Air quality

        public AirqualitySettings AirqualitySettings { get; set; } = new AirqualitySettings();
        public SensorUpperLowerBoundThreshold RhSensorThreshold { get; set; } = new SensorUpperLowerBoundThreshold();
        public SensorThreshold VocSensorThreshold { get; set; } = new SensorThreshold();
        public SensorThreshold Co2SensorThreshold { get; set; } = new SensorThreshold();
        public SensorThreshold ParticleSensorThreshold { get; set; } = new SensorThreshold();

        /// <summary>
        /// The sensors a health indicator combines, one function set per sensor.
        /// </summary>
        public List<TTFncSet> RhSensors { get; set; } = new List<TTFncSet>();
        public List<TTFncSet> VOCSensors { get; set; } = new List<TTFncSet>();
        public List<TTFncSet> CO2Sensors { get; set; } = new List<TTFncSet>();
        public List<TTFncSet> ParticleSensors { get; set; } = new List<TTFncSet>();

        #endregion

        public float GetDay()
        {
            return Day;
        }

        public float GetNight()
        {
            return Night;
        }

        public float GetStandby()
        {
            return Standby;
        }

        public float GetCoolingNight()
        {
            return CoolNight;
        }

        /// <summary>
        /// Sets the range of the value; a step size above 0 also becomes the step resolution, 0
        /// leaves the resolution as it is.
        /// </summary>
        public void SetMinimumAndMaximum(float minimum, float maximum, float stepSize = 0)
        {
            Minimum = minimum;
            Maximum = maximum;
            if (stepSize > 0)
            {
                StepSizeResolution = stepSize;
            }
        }

        /// <summary>
        /// Heating is controlled by this sensor when a heating control method is chosen.
        /// </summary>
        public bool IsHeating()
        {
            return HeatingControlMethode != Functions.None;
        }

        public bool IsCooling()
        {
            return CoolingControlMethode != Functions.None;
        }

        /// <summary>
        /// The sensor controls heating, cooling or both, or drives a device through its preset output.
        /// </summary>
        public bool IsControlled()
        {
            return IsHeating() || IsCooling() || PresetOutput1.HasDevice();
        }

        /// <summary>
        /// Both heating and cooling are controlled, so the mode can be switched.
        /// </summary>
        public bool IsMultiMode()
        {
            return IsHeating() && IsCooling();
        }

        public bool IsThermostatOnCentralUnit(int centralUnit)
        {
            return IsControlled() && Centrale == centralUnit;
        }

        /// <summary>
        /// The presets this sensor offers: every preset whose sensor type constraint, if it has
        /// one, names this sensor's type (standby only exists for temperature sensors).
        /// </summary>
        public IEnumerable<Presets> Getpresets()
        {
            return Enum.GetValues(typeof(Presets)).Cast<Presets>().Where(preset =>
            {
                var constraint = preset.GetEnumAttribute<SensorTypeConstraintAttribute>();
                return constraint == null || constraint.RequiredTypes.Any(x => (int)x == mSensType);
            });
        }

        /// <summary>
        /// More than one fan speed can be chosen.
        /// </summary>
        public bool IsMultiSpeed()
        {
            return SpeedCount > 1;
        }

        /// <summary>
        /// Lowest value a preset may take. Temperatures are kelvin between the sensor's minimum and
        /// maximum temperature, standby being a difference that starts at 0; other sensors use
        /// their value range. Heating and cooling (climateControlMode 1 and 2) share the limits.
        /// </summary>
        public float GetSensPresetMin(Presets preset, byte climateControlMode)
        {
            if (!IsTemperatureSensor())
            {
                return Minimum;
            }
            return preset == Presets.STANDY ? 0f : SensMinTemp;
        }

        /// <summary>
        /// Highest value a preset may take; a standby difference reaches at most the span between
        /// the minimum and maximum temperature.
        /// </summary>
        public float GetSensPresetMax(Presets preset, byte climateControlMode)
        {
            if (!IsTemperatureSensor())
            {
                // A meter's defaults set no range: its presets reach MAX_PULSE, the most a meter's
                // short presets hold.
                return IsConsumptionSensor() && Maximum <= Minimum ? (float)Sensors.MAX_PULSE : Maximum;
            }
            return preset == Presets.STANDY ? SensMaxTemp - SensMinTemp : SensMaxTemp;
        }

        /// <summary>
        /// How many values the day preset offers: its range in steps of StepSizeResolution, both
        /// ends included.
        /// </summary>
        public int GetResolutionCount()
        {
            return GetPresetStepCount(GetSensPresetMin(Presets.DAY, 1), GetSensPresetMax(Presets.DAY, 1));
        }

        /// <summary>
        /// Fills the up/down with the values of a preset, highest first, in steps of
        /// StepSizeResolution. Temperature items hold kelvin (standby a difference); other items
        /// hold the value in the sensor's type and unit.
        /// </summary>
        public void InitPresetUpDownControl(System.Windows.Forms.DomainUpDown dud, Presets preset, byte climateControlMode)
        {
            float min = GetSensPresetMin(preset, climateControlMode);
            float max = GetSensPresetMax(preset, climateControlMode);
            bool temperature = IsTemperatureSensor();
            int type = temperature ? (int)Sensors.TEMP : mSensType;
            bool delta = temperature && preset == Presets.STANDY;
            bool integer = !temperature && mDecimals == 0;
            string unit = temperature || string.IsNullOrEmpty(mUnit) ? null : mUnit;

            // Mono's up/down keeps its selected index through Items.Clear, and the next selection
            // then reads that stale index and throws; the selection is dropped first.
            dud.SelectedIndex = -1;
            dud.Items.Clear();
            int count = GetPresetStepCount(min, max);
            for (int i = 0; i < count; i++)
            {
                dud.Items.Add(new DudObject(max - i * GetPresetStep(), type, delta, integer, unit));
            }
        }

        /// <summary>
        /// Fills the up/down with the compensations the nbt file can hold (GetCompensationByte):
        /// half degrees from +7.5 down to -7.5.
        /// </summary>
        public void InitCompensationPresetUpDownControl(System.Windows.Forms.DomainUpDown dud)
        {
            // The stale index of Mono's up/down is dropped first, as in InitPresetUpDownControl.
            dud.SelectedIndex = -1;
            dud.Items.Clear();
            for (int halfSteps = 15; halfSteps >= -15; halfSteps--)
            {
                dud.Items.Add(new DudObject(halfSteps / 2f, (int)Sensors.TEMP, true, false));
            }
        }

        internal float GetPresetStep()
        {
            return StepSizeResolution > 0 ? StepSizeResolution : 1f;
        }

        private int GetPresetStepCount(float min, float max)
        {
            if (max < min)
            {
                return 0;
            }
            return (int)Math.Round((max - min) / GetPresetStep()) + 1;
        }

        /// <summary>
        /// Every function set the sensor refers to: its outputs and the sensors a health indicator
        /// combines.
        /// </summary>
        public IEnumerable<TTFncSet> GetAllFunctionSets()
        {
            var outputs = new[] { HeatingOutput1, HeatingOutput2, HeatingOutput3, CoolingOutput1, CoolingOutput2, CoolingOutput3, PresetOutput1, RgbOutput, BuzzerOutput };
            return outputs.Concat(RhSensors).Concat(VOCSensors).Concat(CO2Sensors).Concat(ParticleSensors).Where(x => x != null);
        }

        /// <summary>
        /// Meters belong to one metering device together with the other sensors under the same
        /// master index (a real-time meter with its total, the phase currents of an energy meter).
        /// </summary>
        public bool IsPartOf()
        {
            return IsConsumptionSensor();
        }

        /// <summary>
        /// The zone text of the sensor stored under this key (the hash of its address): its
        /// number, preceded by the central unit name when the project has more than one.
        /// </summary>
        public static string getZoneAdres(int key, DoipTable tabel)
        {
            var address = new TTAdres(key);
            if (tabel.Centrales.Count > 1)
            {
                return CentralUnit.GetCentralUnitName(address.CentralUnit) + " " + address.mNr;
            }
            return address.mNr + "";
        }

        /// <summary>
        /// The external zone number as the user types it: on a Daikin interface "unit-group-zone"
        /// (64 zones a unit, 16 a group, zone with two digits, so 103 gives "2-3-07"), elsewhere
        /// the plain number.
        /// </summary>
        public string GetExternalSensZoneStr(int interfaceKind)
        {
            if (interfaceKind == (int)Interfaces.DAIKIN)
            {
                return (mExternalZoneNr / 64 + 1) + "-" + (mExternalZoneNr % 64 / 16 + 1) + "-" + (mExternalZoneNr % 16).ToString("00");
            }
            return mExternalZoneNr.ToString();
        }

        /// <summary>
        /// Presets compare against the measured value, so a sensor without one offers none.
        /// </summary>
        public bool HasPresetsAvailable()
        {
            return HasMeasuredValue && Getpresets().Any();
        }

        /// <summary>
        /// Types whose preset values do not fit a byte (analog up to 1023, meters up to 18000)
        /// store them as shorts; temperatures have their own short presets.
        /// </summary>
        public bool SupportsShortPreset()
        {
            return IsAnalogSensor() || IsConsumptionSensor();
        }

        /// <summary>
        /// The climate control modes the sensor offers: heating and cooling when it controls and
        /// allows them, ventilation and drying when allowed, and auto only when the project
        /// enables auto mode and the sensor uses it.
        /// </summary>
        public IEnumerable<ClimateControlMode> GetClimateControlModes(TTGlobalVar settings)
        {
            if (IsHeating() && AllowHeating)
            {
                yield return ClimateControlMode.HEAT;
            }
            if (IsCooling() && AllowCooling)
            {
                yield return ClimateControlMode.COOL;
            }
            if (AllowVentilation)
            {
                yield return ClimateControlMode.VENT;
            }
            if (AllowDry)
            {
                yield return ClimateControlMode.DRY;
            }
            if (settings != null && settings.AutoModeEnabled && ExternalAutoMode)
            {
                yield return ClimateControlMode.AUTO;
            }
        }

        /// <summary>
        /// A method's single output takes its function (relay, local mood, flag, fan coil, IR
        /// cookie), as does Analog Control's analog output 2; the other outputs are relays. An
        /// output of another function starts empty, switched on at 255 and off at 0, as the reader
        /// sets the outputs of the steps.
        /// </summary>
        private static void SetOutputFunctions(Functions method, params TTFncSet[] outputs)
        {
            for (int i = 0; i < outputs.Length; i++)
            {
                var single = i == 0 && (method == Functions.REL || method == Functions.LMD || method == Functions.FLAG || method == Functions.FAN_COIL || method == Functions.IR_COOKIE);
                var fnc = (byte)(single || i == 1 && method == Functions.DIM ? method : Functions.REL);
                if (outputs[i].mFnc != fnc)
                {
                    outputs[i].mFnc = fnc;
                    outputs[i].Load = 0;
                    outputs[i].Act = Actions.TurnOn;
                    outputs[i].Lvl = 255;
                    outputs[i].OppositLvl = new byte[1];
                }
            }
        }

        /// <summary>
        /// Points the heating (index 0) or cooling (index 1) output at a fan coil.
        /// </summary>
        public void SetFanCoilLd(int index, short load, TTFanCoil fanCoil)
        {
            var output = index == 0 ? HeatingOutput1 : CoolingOutput1;
            output.mFnc = fanCoil.Fnc;
            output.Centrale = fanCoil.Centrale;
            output.Load = load;
        }

        /// <summary>
        /// The value the central unit uses for a level typed in the sensor's unit. Raw data is
        /// taken as it is; otherwise temperatures are sent in tenths, light levels on the lux
        /// log scale and other values with their decimals moved into the integer.
        /// </summary>
        public int GetTDSValueFromLevel(float value, Actions act)
        {
            if (act == Actions.GetRawData)
            {
                return (int)Math.Round(value, 0);
            }
            if (IsTemperatureSensor())
            {
                return (int)Math.Round(value * 10f, 0);
            }
            if (IsLightSensor())
            {
                return ProsoftClass.ConvertLuxToSensVal(value);
            }
            return (int)Math.Round(value * Math.Pow(10, mDecimals), 0);
        }

        /// <summary>
        /// Writes the sensor's option line ("o") and its heating and cooling type lines ("c"), in
        /// the layout the NBT reader reads after the sensor's "+" line.
        /// </summary>
        public void WriteToNbt(NbtStreamWriter stwr, DoipTable table)
        {
            switch (mSensType)
            {
                case 1:
                case 12:
                case 105:
                    stwr.WriteData("o", (int)HeatingControlMethode, (int)CoolingControlMethode, GetCompensationByte(),
                        (short)Math.Round(SensMaxTemp * 10f), (short)Math.Round(SensMinTemp * 10f));
                    break;
                case 7:
                case 11:
                case 102:
                case 107:
                    stwr.WriteData("o", mSignalType, mDecimals, mUnit, Minimum.ToString(CultureInfo.InvariantCulture), Maximum.ToString(CultureInfo.InvariantCulture));
                    break;
                case 8:
                case 9:
                case 21:
                case 29:
                    stwr.WriteData("o", (int)PulseCountPerTotalUnit, mDecimals, mUnit, mRTUnit, ShowOnDisplay, (int)RTUnitsPerTotalUnit, TimeBase);
                    break;
                case 6:
                    stwr.WriteData("o", SystemNr, mExternalZoneNr);
                    break;
                case 104:
                    stwr.WriteData("o", SystemNr, mExternalZoneNr, SpeedCount, ExternalAutoSpeed, AllowHeating, AllowCooling, AllowVentilation, AllowDry,
                        ExternalAutoMode, (byte)Math.Round(StepSizeResolution * 10f));
                    break;
                case 101:
                case 106:
                    stwr.WriteData("o", mExternalZoneNr, SpeedCount, ExternalAutoSpeed, AllowHeating, AllowCooling, AllowVentilation, AllowDry,
                        ExternalAutoMode, (byte)Math.Round(StepSizeResolution * 10f), HasSwing, SystemNr);
                    break;
            }
            if (HeatingSystemType != null)
            {
                stwr.WriteData("c", "h", UseDefaultHeatingType, HeatingSystemType.Value);
            }
            if (CoolingSystemType != null)
            {
                stwr.WriteData("c", "k", UseDeafultCoolingType, CoolingSystemType.Value);
            }
        }

        /// <summary>
        /// The inverse of SetCompensationByte: half steps in the low four bits, 0x10 for a
        /// negative compensation.
        /// </summary>
        private byte GetCompensationByte()
        {
            int steps = Math.Min(15, (int)Math.Round(Math.Abs(Compensation) * 2f));
            return (byte)(Compensation < 0 ? steps | 0x10 : steps);
        }

        public int RequiredPages => 1;

        /// <summary>
        /// Deep copy: the address, the function sets and the lists are copied as well.
        /// </summary>
        public override object Clone()
        {
            var clone = (TTSensor)MemberwiseClone();
            clone.Address = new TTAdres(Address.CentralUnit, Address.mFnc, Address.mNr);
            clone.Room = new List<int>(Room);
            clone.HeatingOutput1 = HeatingOutput1?.Clone();
            clone.HeatingOutput2 = HeatingOutput2?.Clone();
            clone.HeatingOutput3 = HeatingOutput3?.Clone();
            clone.CoolingOutput1 = CoolingOutput1?.Clone();
            clone.CoolingOutput2 = CoolingOutput2?.Clone();
            clone.CoolingOutput3 = CoolingOutput3?.Clone();
            clone.PresetOutput1 = PresetOutput1?.Clone();
            clone.RgbOutput = RgbOutput?.Clone();
            clone.BuzzerOutput = BuzzerOutput?.Clone();
            clone.LinkedSensors = LinkedSensors?.ToList();
            clone.RhSensors = RhSensors?.Select(x => x.Clone()).ToList();
            clone.VOCSensors = VOCSensors?.Select(x => x.Clone()).ToList();
            clone.CO2Sensors = CO2Sensors?.Select(x => x.Clone()).ToList();
            clone.ParticleSensors = ParticleSensors?.Select(x => x.Clone()).ToList();
            return clone;
        }

        public void Print(PrintElement element, DoipTable tabel, int key, bool extended, int page)
        {
            element.AddData(GetDisplayString(true, true, tabel), mUnit, 4, 1);
            element.AddBlankLine(6);
        }
    }
}
