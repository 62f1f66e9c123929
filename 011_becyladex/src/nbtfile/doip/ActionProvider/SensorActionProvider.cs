/*
 * Serves the sensor function of a device. It lists the actions and conditions a sensor offers,
 * each with the values a user may pick, converts a TTFncSet between its raw bytes and those typed
 * values, and renders the typed values as translated text. The same value types link every step:
 * GetPossbleValues offers a type, SetValue writes it into Lvl, OppositLvl, SensorType or the set's
 * temperature and float fields, GetValue rebuilds it from them, and GetTextForValue formats it.
 * GetValue is not a pure read, since for some actions it rewrites OppositLvl or calls SetValue
 * first.
 */
using be.cyladex.nbtbase.constants;
using be.cyladex.nbtbase.Extensions;
using be.cyladex.nbtbase.interfaces;
using be.cyladex.nbtbase.classes;
using System;
using System.Collections.Generic;
using System.Linq;
using static be.cyladex.nbtfile.doip.Extensions.TTFncSetEx;
using be.cyladex.nbtfile.doip.Extensions;
using be.cyladex.nbtfile.doip.ActionProvider.PossibleValueProvider;
using be.cyladex.nbtbase.Attributes;

namespace be.cyladex.nbtfile.doip.ActionProvider
{
    partial class SensorActionProvider : IActionProvider
    {

        public Functions Function { get { return Functions.Sensor; } }
        /// <summary>
        /// Returns eighteen actions, each paired with its possible values and an empty dictionary
        /// of additional properties, so no sensor action offers extra properties; the doip table is
        /// not consulted. The device is passed on as a TTSensor, which is null for any other
        /// device, but the action overload of GetPossbleValues never reads it.
        /// </summary>
        public Tuple<Actions, IPossibleValues, IDictionary<AdditionalProperties, IPossibleValues>>[] GetPossibleActions(TTDevice device, Views view, LevelFilters levelFilters, DoipTable doip)
        {
            return new[]
            {
                new Tuple<Actions, IPossibleValues, IDictionary<AdditionalProperties, IPossibleValues>>(Actions.TSensorActEnergy,        GetPossbleValues(Actions.TSensorActEnergy, device as TTSensor, view, levelFilters), new Dictionary<AdditionalProperties, IPossibleValues>()),
                new Tuple<Actions, IPossibleValues, IDictionary<AdditionalProperties, IPossibleValues>>(Actions.TSensorTH,                GetPossbleValues(Actions.TSensorTH, device as TTSensor, view, levelFilters), new Dictionary<AdditionalProperties, IPossibleValues>()),
                new Tuple<Actions, IPossibleValues, IDictionary<AdditionalProperties, IPossibleValues>>(Actions.TSensorData,              GetPossbleValues(Actions.TSensorData, device as TTSensor, view, levelFilters), new Dictionary<AdditionalProperties, IPossibleValues>()),
                new Tuple<Actions, IPossibleValues, IDictionary<AdditionalProperties, IPossibleValues>>(Actions.TSensorPress,             GetPossbleValues(Actions.TSensorPress, device as TTSensor, view, levelFilters), new Dictionary<AdditionalProperties, IPossibleValues>()),
                new Tuple<Actions, IPossibleValues, IDictionary<AdditionalProperties, IPossibleValues>>(Actions.TSensorPower,             GetPossbleValues(Actions.TSensorPower, device as TTSensor, view, levelFilters), new Dictionary<AdditionalProperties, IPossibleValues>()),
                new Tuple<Actions, IPossibleValues, IDictionary<AdditionalProperties, IPossibleValues>>(Actions.TSensorCurrent,           GetPossbleValues(Actions.TSensorCurrent, device as TTSensor, view, levelFilters), new Dictionary<AdditionalProperties, IPossibleValues>()),
                new Tuple<Actions, IPossibleValues, IDictionary<AdditionalProperties, IPossibleValues>>(Actions.TSensorFlowOne,           GetPossbleValues(Actions.TSensorFlowOne, device as TTSensor, view, levelFilters), new Dictionary<AdditionalProperties, IPossibleValues>()),
                new Tuple<Actions, IPossibleValues, IDictionary<AdditionalProperties, IPossibleValues>>(Actions.TSensorFlowTwo,           GetPossbleValues(Actions.TSensorFlowTwo, device as TTSensor, view, levelFilters), new Dictionary<AdditionalProperties, IPossibleValues>()),
                new Tuple<Actions, IPossibleValues, IDictionary<AdditionalProperties, IPossibleValues>>(Actions.TSensorWindDir,           GetPossbleValues(Actions.TSensorWindDir, device as TTSensor, view, levelFilters), new Dictionary<AdditionalProperties, IPossibleValues>()),
                new Tuple<Actions, IPossibleValues, IDictionary<AdditionalProperties, IPossibleValues>>(Actions.TSensorPWM,               GetPossbleValues(Actions.TSensorPWM, device as TTSensor, view, levelFilters), new Dictionary<AdditionalProperties, IPossibleValues>()),
                new Tuple<Actions, IPossibleValues, IDictionary<AdditionalProperties, IPossibleValues>>(Actions.TSensorWater,             GetPossbleValues(Actions.TSensorWater, device as TTSensor, view, levelFilters), new Dictionary<AdditionalProperties, IPossibleValues>()),
                new Tuple<Actions, IPossibleValues, IDictionary<AdditionalProperties, IPossibleValues>>(Actions.TSensorPWMOne,            GetPossbleValues(Actions.TSensorPWMOne, device as TTSensor, view, levelFilters), new Dictionary<AdditionalProperties, IPossibleValues>()),
                new Tuple<Actions, IPossibleValues, IDictionary<AdditionalProperties, IPossibleValues>>(Actions.TSensorPWMTwo,            GetPossbleValues(Actions.TSensorPWMTwo, device as TTSensor, view, levelFilters), new Dictionary<AdditionalProperties, IPossibleValues>()),
                new Tuple<Actions, IPossibleValues, IDictionary<AdditionalProperties, IPossibleValues>>(Actions.TSensorFlow,              GetPossbleValues(Actions.TSensorFlow, device as TTSensor, view, levelFilters), new Dictionary<AdditionalProperties, IPossibleValues>()),
                new Tuple<Actions, IPossibleValues, IDictionary<AdditionalProperties, IPossibleValues>>(Actions.TSensorMaxWS,              GetPossbleValues(Actions.TSensorMaxWS, device as TTSensor, view, levelFilters), new Dictionary<AdditionalProperties, IPossibleValues>()),
                new Tuple<Actions, IPossibleValues, IDictionary<AdditionalProperties, IPossibleValues>>(Actions.TSensorAlarm,             GetPossbleValues(Actions.TSensorAlarm, device as TTSensor, view, levelFilters), new Dictionary<AdditionalProperties, IPossibleValues>()),
                new Tuple<Actions, IPossibleValues, IDictionary<AdditionalProperties, IPossibleValues>>(Actions.TSensorLightSens,        GetPossbleValues(Actions.TSensorLightSens, device as TTSensor, view, levelFilters), new Dictionary<AdditionalProperties, IPossibleValues>()),
                new Tuple<Actions, IPossibleValues, IDictionary<AdditionalProperties, IPossibleValues>>(Actions.TSensorAirQuality,       GetPossbleValues(Actions.TSensorAirQuality, device as TTSensor, view, levelFilters), new Dictionary<AdditionalProperties, IPossibleValues>()),
            };
        }

        /// <summary>
        /// Returns seven conditions, each with its possible values and the comparison operators its
        /// ConditionPropertie member declares. The sensor value conditions read the sensor's type,
        /// so for them the device has to be a TTSensor; any other device gives a null sensor there
        /// and reading mSensType throws.
        /// </summary>
        public Tuple<ConditionPropertie, IPossibleValues, IPossibleValuesT<ConditionalOperator>>[] GetPossibleConditions(TTDevice device)
        {
            return new[]
            {
                new Tuple<ConditionPropertie, IPossibleValues, IPossibleValuesT<ConditionalOperator>>(ConditionPropertie.StatusLampData,        GetPossbleValues(ConditionPropertie.StatusLampData, device as TTSensor),        GetPossibleOperators(ConditionPropertie.StatusLampData)),
                new Tuple<ConditionPropertie, IPossibleValues, IPossibleValuesT<ConditionalOperator>>(ConditionPropertie.StatusTSensorMode,     GetPossbleValues(ConditionPropertie.StatusTSensorMode, device as TTSensor),     GetPossibleOperators(ConditionPropertie.StatusTSensorMode)),
                new Tuple<ConditionPropertie, IPossibleValues, IPossibleValuesT<ConditionalOperator>>(ConditionPropertie.StatusClimatControl, GetPossbleValues(ConditionPropertie.StatusClimatControl, device as TTSensor), GetPossibleOperators(ConditionPropertie.StatusClimatControl)),
                new Tuple<ConditionPropertie, IPossibleValues, IPossibleValuesT<ConditionalOperator>>(ConditionPropertie.StatusFanSpeed,       GetPossbleValues(ConditionPropertie.StatusFanSpeed, device as TTSensor),       GetPossibleOperators(ConditionPropertie.StatusFanSpeed)),
                new Tuple<ConditionPropertie, IPossibleValues, IPossibleValuesT<ConditionalOperator>>(ConditionPropertie.SensorValue,          GetPossbleValues(ConditionPropertie.SensorValue, device as TTSensor),          GetPossibleOperators(ConditionPropertie.SensorValue)),
                new Tuple<ConditionPropertie, IPossibleValues, IPossibleValuesT<ConditionalOperator>>(ConditionPropertie.SensorValue2,         GetPossbleValues(ConditionPropertie.SensorValue2, device as TTSensor),         GetPossibleOperators(ConditionPropertie.SensorValue2)),
                new Tuple<ConditionPropertie, IPossibleValues, IPossibleValuesT<ConditionalOperator>>(ConditionPropertie.StatusClimatControl2, GetPossbleValues(ConditionPropertie.StatusClimatControl2, device as TTSensor), GetPossibleOperators(ConditionPropertie.StatusClimatControl2)),
            };
        }
        /// <summary>
        /// Each action offers the value type GetValue reads back for it and SetValue stores; the
        /// advanced view's opposite levels are added by SetValue, so view and filters change
        /// nothing here. The set temperature is a free value in Kelvin.
        /// </summary>
        private IPossibleValues GetPossbleValues(Actions action, TTSensor sensor, Views view, LevelFilters levelFilters)
        {
            // Only the cases below differ; every other action, TSensorWindDir included, falls to
            // the default branch and gets the on/off pair.
            switch (action)
            {
                // TSensorTH offers one fixed value, which GetValue also returns for it whatever
                // Lvl holds.
                case Actions.TSensorTH:
                    return new SinglePossibleValue<Level>(Level.TOGGLE_STATE);
                case Actions.TSensorData:
                    return new EnumValuesT<Presets>();
                case Actions.TSensorPower:
                    return new EnumValuesT<TogglePresets>();
                case Actions.TSensorPWM:
                    return new EnumValuesT<ClimateControlMode>();
                case Actions.TSensorPWMOne:
                    return new EnumValuesT<ToggleClimateControlMode>();
                case Actions.TSensorPWMTwo:
                    return new EnumValuesT<FanSpeedControl>();
                case Actions.TSensorMaxWS:
                    return new EnumValuesT<FanDirection>();
                // The current action takes any float; GetTextForValue shows such a value less 273,
                // so 293.5 is shown as 20.5.
                case Actions.TSensorCurrent:
                    return new AnyPossibleValueOfT<float>();
                default:
                    // TSensorPress, TSensorWater, the flows, TSensorActEnergy and the alarm,
                    // light and air quality actions switch on or off.
                    return new ArrayPossibleValuesT<Level>(Level.ON, Level.OFF);
            }
        }

        /// <summary>
        /// The status conditions offer the values GetValue reads back; a sensor value condition
        /// offers the sensor's values tagged with its own type, in the form GetValue gives for that
        /// type: a temperature sensor -40 to 80 °C, a light sensor its lux levels, a humidity sensor
        /// 0 to 100 %, any other kind its presets' values (the built-in temperature sensor none).
        /// </summary>
        private IPossibleValues GetPossbleValues(ConditionPropertie condition, TTSensor sensor)
        {
            // Status conditions offer the enum types GetValue casts Lvl to; both climate
            // conditions share ClimateControlMode.
            switch (condition)
            {
                case ConditionPropertie.StatusTSensorMode:
                    return new EnumValuesT<Presets>();
                case ConditionPropertie.StatusClimatControl:
                case ConditionPropertie.StatusClimatControl2:
                    return new EnumValuesT<ClimateControlMode>();
                case ConditionPropertie.StatusFanSpeed:
                    return new EnumValuesT<FanSpeedControl>();
                case ConditionPropertie.SensorValue:
                case ConditionPropertie.SensorValue2:
                    // The stored type byte picks the value form, and the checks run in order, so a
                    // type that passes more than one test takes the first.
                    var type = (Sensors)sensor.mSensType;
                    // This matches GetValue, which returns null for a set holding this sensor
                    // type.
                    if (type == Sensors.BuiltInTemperatureSensor)
                        return NoPossibleValues.Instance;
                    // A light sensor offers the lux levels: lux bytes 0 to MAX_LIGHT as lux.
                    if (sensor.IsLightSensor())
                        return new ArrayPossibleValuesT<Tuple<float, Sensors>>(Enumerable.Range(0, (int)Sensors.MAX_LIGHT + 1).Select(x => new Tuple<float, Sensors>(ProsoftClass.GetFloatValueFromLuxByte((byte)x), Sensors.Light)).ToArray());
                    // All three energy kinds offer any byte tagged as plain Energy, the same tag
                    // GetValue uses for them, so SetValue stores Energy as the sensor type
                    // whichever of the three the sensor is.
                    if (type == Sensors.Energy || type == Sensors.Energy400 || type == Sensors.Energy380)
                        return new AnyPossibleValueOfT<byte>().Transform(x => new Tuple<byte, Sensors>(x, Sensors.Energy));
                    // A temperature sensor offers -40 to 80 °C in half degrees, a humidity sensor 0 to 100 %,
                    // stored as GetValue reads them back and the writer writes them.
                    if (sensor.IsTemperatureSensor())
                        return new RangeFloatValue(-40, 240, 0.5f, false).Transform(x => new Tuple<float, Sensors>(x, type));
                    // Humidity is paired as a short, the form GetValue builds from GetHumidity, so
                    // SetValue writes it through SetShort.
                    if (type == Sensors.RelativeHumidity)
                        return new RangeShortValue(0, (short)Sensors.MAX_HUM).Transform(x => new Tuple<short, Sensors>(x, type));
                    // Any other kind offers the values its presets offer, in their steps.
                    var presets = new RangeFloatValue(sensor.GetSensPresetMin(Presets.DAY, 1), (short)(sensor.GetResolutionCount() - 1), sensor.GetPresetStep(), false);
                    // These kinds carry whole numbers, so their preset values are cast to short; a
                    // float-to-short cast drops the fraction, so 12.7 becomes 12, matching the
                    // short GetValue reads for them.
                    if (type == Sensors.VOC || type == Sensors.Current || type == Sensors.Frequency || type == Sensors.Ampere || type == Sensors.Ampere120 || type == Sensors.Ampere230)
                        return presets.Transform(x => new Tuple<short, Sensors>((short)x, type));
                    // The remaining kinds keep float preset values tagged with the sensor's own
                    // type; SetValue writes them through SetFloatValue unless the tag is ANALOG or
                    // a lux kind.
                    return presets.Transform(x => new Tuple<float, Sensors>(x, type));
                default:
                    // StatusLampData is on or off.
                    return new ArrayPossibleValuesT<Level>(Level.ON, Level.OFF);
            }
        }

        private IPossibleValuesT<ConditionalOperator> GetPossibleOperators(ConditionPropertie condition)
        {
            // The operators are the RequiredOperators of the PossibleConditionalOperatorsAttribute
            // on the condition's enum member, so a new condition gets its operators only through
            // that attribute.
            return new ArrayPossibleValuesT<ConditionalOperator>(condition.GetEnumAttribute<PossibleConditionalOperatorsAttribute>().RequiredOperators);
        }

        public string GetTextForAction(TTDevice device, Actions action, ITranslationResourceService translation)
        {
            // The resource text depends on the device's own function number, cast to Functions, as
            // well as on the member; the condition overload below works the same way.
            return action.GetResourceString(translation, (Functions)device.Fnc);
        }

        public string GetTextForCondition(TTDevice device, ConditionPropertie condition, ITranslationResourceService translation)
        {
            return condition.GetResourceString(translation, (Functions)device.Fnc);
        }

        /// <summary>
        /// Picks the rendering by the value's runtime type, with a branch for each form the
        /// possible values and GetValue produce. Tests on distinct enum types cannot overlap, but
        /// the float and float-pair branches apply only to TSensorCurrent, so any other float falls
        /// through to ToString. The sensor tuple branches cast the device to TTSensor for its unit,
        /// decimals and RT unit, which throws for any other device.
        /// </summary>
        public string GetTextForValue(TTDevice device, Actions action, object value, ITranslationResourceService translation, DoipTable doipTable)
        {
            // Pairs show their two texts joined by " / "; TogglePresets and
            // ToggleClimateControlMode list their attribute parts the same way, and a member with
            // no parts makes Aggregate throw. In a climate mode pair a second mode of 0 shows "-".
            // A temperature is cast through decimal, has 273 subtracted and goes to
            // StaticGetString with 1 and an empty string, so 293.5 reads as 20.5.
            if (value is Presets pre) return pre.GetResourceString(translation, (Functions)device.Fnc, action, device.Address);
            else if (value is Tuple<Presets, Presets> presets) return presets.Item1.GetResourceString(translation, (Functions)device.Fnc, action, device.Address) + " / " + presets.Item2.GetResourceString(translation, (Functions)device.Fnc, action, device.Address);
            else if (value is TogglePresets tpre) return tpre.GetEnumAttributes<PresetPartAttribute>().Select(x => x.Part).Select(x => x.GetResourceString(translation, (Functions)device.Fnc, action, device.Address)).Aggregate((x, y) => x + " / " + y);
            else if (value is ClimateControlMode climateControlMode) return climateControlMode.GetResourceString(translation, (Functions)device.Fnc, action, device.Address);
            else if (value is ToggleClimateControlMode tclimateControlMode) return tclimateControlMode.GetEnumAttributes<ClimateControlModePartAttribute>().Select(x => x.Part).Select(x => x.GetResourceString(translation, (Functions)device.Fnc, action, device.Address)).Aggregate((x, y) => x + " / " + y);
            else if (value is Tuple<ClimateControlMode, ClimateControlMode> climateControlModes) return climateControlModes.Item1.GetResourceString(translation, (Functions)device.Fnc, action, device.Address) + " / " + (climateControlModes.Item2 == 0 ? "-" : climateControlModes.Item2.GetResourceString(translation, (Functions)device.Fnc, action, device.Address));
            else if (value is FanSpeedControl fanSpeedControl) return fanSpeedControl.GetResourceString(translation, (Functions)device.Fnc, action, device.Address);
            else if (value is FanDirection fanDirection) return fanDirection.GetResourceString(translation, (Functions)device.Fnc, action, device.Address);
            else if (value is Tuple<Level, Level> levels) return levels.Item1.GetResourceString(translation, (Functions)device.Fnc, action, device.Address) + " / " + levels.Item2.GetResourceString(translation, (Functions)device.Fnc, action, device.Address);
            else if (value is Level level) return level.GetResourceString(translation, (Functions)device.Fnc, action, device.Address);
            else if (value is float f1 && action == Actions.TSensorCurrent) return DudObject.StaticGetString((float)(decimal)f1 - 273, 1, "");
            else if (value is Tuple<float, float> s2Temp && action == Actions.TSensorCurrent)
            {
                // Both temperatures of a pair take the same decimal cast and 273 offset as a
                // single temperature.
                string t1 = DudObject.StaticGetString((float)(decimal)s2Temp.Item1 - 273, 1, "");
                string t2;
                // GetValue sets the opposite temperature to float.MaxValue when the opposite level
                // holds one byte; a second value equal to it is shown as the Append level's text,
                // not as a number.
                if (s2Temp.Item2 == float.MaxValue)
                    t2 = Level.Append.GetResourceString(translation, (Functions)device.Fnc, action, device.Address);
                else
                    t2 = DudObject.StaticGetString((float)(decimal)s2Temp.Item2 - 273, 1, "");
                return t1 + " / " + t2;
            }
            else if (value is Tuple<float, Sensors> s3) return DudObject.StaticGetSensorString(s3.Item1, s3.Item2, ((TTSensor)device).mUnit, ((TTSensor)device).mDecimals, ((TTSensor)device).mRTUnit);
            else if (value is Tuple<byte, Sensors> s4) return s4.Item1 + " " + ((TTSensor)device).mUnit;
            else if (value is Tuple<short, Sensors> s5) return s5.Item1 + " " + ((TTSensor)device).mUnit;
            else return value.ToString();

        }

        public string GetTextForValue(TTDevice device, Actions action, object value, AdditionalProperties prop, ITranslationResourceService translation, DoipTable doipTable)
        {
            throw new NotImplementedException();
        }

        public string GetTextForValue(TTDevice device, ConditionPropertie condition, object value, ITranslationResourceService translation, DoipTable doipTable)
        {
            // Levels in conditions are looked up with Actions.Condition in place of an action, and
            // float-tagged sensor values are formatted as in the action overload.
            if (value is Level level) return level.GetResourceString(translation, (Functions)device.Fnc, Actions.Condition, device.Address);
            else if (value is Tuple<float, Sensors> s3) return DudObject.StaticGetSensorString(s3.Item1, s3.Item2, ((TTSensor)device).mUnit, ((TTSensor)device).mDecimals, ((TTSensor)device).mRTUnit);
            else if (value is Tuple<byte, Sensors> s4) return DudObject.StaticGetString(s4.Item1, (int)s4.Item2, "");
            else if (value is Tuple<short, Sensors> s5) return DudObject.StaticGetString(s5.Item1, (int)s5.Item2, "");
            else return value.ToString();
        }

        /// <summary>
        /// Rebuilds the typed value from the raw set, first by its Act and then, when no action
        /// check matched, by its Condition; a set matching neither is read as a plain Level.
        /// Several branches write to fncSel on the way, so calling GetValue can change the set it
        /// reads.
        /// </summary>
        public object GetValue(TTFncSet fncSel)
        {
            if (fncSel.Act == Actions.TSensorTH)
            {
                return Level.TOGGLE_STATE;
            }
            else if (fncSel.Act == Actions.TSensorPress || fncSel.Act == Actions.TSensorWater || fncSel.Act == Actions.TSensorFlow || fncSel.Act == Actions.TSensorFlowOne || fncSel.Act == Actions.TSensorFlowTwo)
            {
                // These actions hold a pair when an opposite level is present, which SetValue
                // creates in the advanced view as Level.Append; otherwise a single level.
                if (fncSel.OppositLvl != null)
                {
                    return new Tuple<Level, Level>((Level)fncSel.Lvl, (Level)fncSel.OppositLvl[0]);
                }
                return (Level)fncSel.Lvl;
            }
            else if (fncSel.Act == Actions.TSensorData)
            {
                var v = ((Presets)fncSel.Lvl);
                if (fncSel.OppositLvl != null)
                {
                    // An opposite level of 254 is replaced before it is read: SetValue in the
                    // advanced view recomputes OppositLvl as the other part of the TogglePresets
                    // member numbered like Lvl, so the returned pair holds that preset instead of
                    // 254.
                    if (fncSel.OppositLvl[0] == 254)
                    {
                        SetValue(fncSel, (Presets)fncSel.Lvl, Views.Advanced);
                    }
                    var v2 = (Presets)fncSel.OppositLvl[0];
                    return new Tuple<Presets, Presets>(v, v2);
                }
                return v;
            }
            else if (fncSel.Act == Actions.TSensorPower)
            {
                // OppositLvl must hold at least one byte here. The two presets are matched in
                // order against each TogglePresets member's PresetPart parts, and First throws
                // when no member has exactly these two.
                var v2 = new[] { (Presets)fncSel.Lvl, (Presets)fncSel.OppositLvl[0] };
                return typeof(TogglePresets).GetEnumValues().OfType<TogglePresets>().Where(x => x.GetEnumAttributes<PresetPartAttribute>().Select(y => y.Part).SequenceEqual(v2)).First();
            }
            else if (fncSel.Act == Actions.TSensorPWM)
            {
                var v = ((ClimateControlMode)fncSel.Lvl);
                if (fncSel.OppositLvl != null)
                {
                    // As for the presets above, 254 is swapped for the other part of the
                    // ToggleClimateControlMode member numbered like Lvl before the pair is built.
                    if (fncSel.OppositLvl[0] == 254)
                    {
                        SetValue(fncSel, (ClimateControlMode)fncSel.Lvl, Views.Advanced);
                    }
                    var v2 = (ClimateControlMode)fncSel.OppositLvl[0];
                    return new Tuple<ClimateControlMode, ClimateControlMode>(v, v2);
                }
                return v;
            }
            else if (fncSel.Act == Actions.TSensorPWMOne)
            {
                // OppositLvl must hold at least one byte; First throws when no
                // ToggleClimateControlMode member has exactly these two parts in this order.
                var v2 = new[] { (ClimateControlMode)fncSel.Lvl, (ClimateControlMode)fncSel.OppositLvl[0] };
                return typeof(ToggleClimateControlMode).GetEnumValues().OfType<ToggleClimateControlMode>().Where(x => x.GetEnumAttributes<ClimateControlModePartAttribute>().Select(y => y.Part).SequenceEqual(v2)).First();
            }
            else if (fncSel.Act == Actions.TSensorPWMTwo)
            {
                return (FanSpeedControl)fncSel.Lvl;
            }
            else if (fncSel.Act == Actions.TSensorMaxWS)
            {
                return (FanDirection)fncSel.Lvl;
            }
            else if (fncSel.Act == Actions.TSensorCurrent)
            {
                if (fncSel.OppositLvl != null)
                {
                    // When the opposite level holds a single byte, the opposite temperature is
                    // first set to float.MaxValue, which GetTextForValue shows as the Append text;
                    // the pair is read back after that write.
                    if (fncSel.OppositLvl.Length == 1)
                    {
                        fncSel.SetOppositTemperature(float.MaxValue);
                    }
                    return new Tuple<float, float>(fncSel.GetTemperature(), fncSel.GetOppositTemperature());
                }
                return fncSel.GetTemperature();
            }
            else if (fncSel.Act == Actions.TSensorActEnergy)
            {
                if (fncSel.OppositLvl != null)
                {
                    // 254 is reset to 0 in the set itself, so both the returned pair and the
                    // stored set then hold 0 as the second level; SetValue's advanced view creates
                    // that opposite level as a single 0 byte.
                    if (fncSel.OppositLvl[0] == 254)
                    {
                        fncSel.OppositLvl[0] = 0;
                    }
                    return new Tuple<Level, Level>((Level)fncSel.Lvl, (Level)fncSel.OppositLvl[0]);
                }
                return (Level)fncSel.Lvl;
            }
            else if (fncSel.Condition == ConditionPropertie.StatusLampData)
            {
                return (Level)fncSel.Lvl;
            }
            else if (fncSel.Condition == ConditionPropertie.StatusTSensorMode)
            {
                return (Presets)fncSel.Lvl;
            }
            else if (fncSel.Condition == ConditionPropertie.StatusClimatControl || fncSel.Condition == ConditionPropertie.StatusClimatControl2)
            {
                return (ClimateControlMode)fncSel.Lvl;
            }
            else if (fncSel.Condition == ConditionPropertie.SensorValue || fncSel.Condition == ConditionPropertie.SensorValue2)
            {
                // Sensor value conditions dispatch on the set's own SensorType byte, not on the
                // device, and the tag put in each tuple decides how GetTextForValue formats the
                // value.
                if (fncSel.SensorType == (byte)Sensors.BuiltInTemperatureSensor)
                {
                    return null;
                }
                else if (fncSel.SensorType == (byte)Sensors.Light)
                {
                    return new Tuple<float, Sensors>(fncSel.GetLuxValue(), Sensors.Light);
                }
                else if (fncSel.SensorType == (byte)Sensors.Energy || fncSel.SensorType == (byte)Sensors.Energy400 || fncSel.SensorType == (byte)Sensors.Energy380)
                {
                    // All three energy kinds read the raw Lvl byte and tag it plain Energy, so a
                    // set stored as Energy400 or Energy380 comes back tagged Energy.
                    return new Tuple<byte, Sensors>(fncSel.Lvl, Sensors.Energy);
                }
                else if (fncSel.SensorType == (byte)Sensors.ANALOG)
                {
                    return new Tuple<float, Sensors>(fncSel.GetAnalogValue(), Sensors.ANALOG);
                }
                else if (fncSel.SensorType == (byte)Sensors.Atmosphere)
                {
                    return new Tuple<float, Sensors>(fncSel.GetFloatValue(), Sensors.Atmosphere);
                }
                else if (fncSel.SensorType == (byte)Sensors.ActEnergy)
                {
                    return new Tuple<float, Sensors>(fncSel.GetFloatValue(), Sensors.ActEnergy);
                }
                else if (fncSel.SensorType == (byte)Sensors.Power)
                {
                    return new Tuple<float, Sensors>(fncSel.GetFloatValue(), Sensors.Power);
                }
                else if (fncSel.SensorType == (byte)Sensors.AirPressure)
                {
                    return new Tuple<float, Sensors>(fncSel.GetFloatValue(), Sensors.AirPressure);
                }
                else if (fncSel.SensorType == (byte)Sensors.UnitSensor)
                {
                    return new Tuple<float, Sensors>(fncSel.GetTemperature(), Sensors.UnitSensor);
                }
                else if (fncSel.SensorType == (byte)Sensors.RelativeHumidity)
                {
                    return new Tuple<short, Sensors>(fncSel.GetHumidity(), Sensors.RelativeHumidity);
                }
                else if (fncSel.SensorType == (byte)Sensors.VOC)
                {
                    return new Tuple<short, Sensors>(fncSel.GetVoc(), Sensors.VOC);
                }
                else if (fncSel.SensorType == (byte)Sensors.Current)
                {
                    return new Tuple<short, Sensors>(fncSel.GetShortValue(), Sensors.Current);
                }
                else if (fncSel.SensorType == (byte)Sensors.Frequency)
                {
                    return new Tuple<short, Sensors>(fncSel.GetShortValue(), Sensors.Frequency);
                }
                else if (fncSel.SensorType == (byte)Sensors.Ampere)
                {
                    // The three Ampere kinds share GetAmpere but keep their own tag.
                    return new Tuple<short, Sensors>(fncSel.GetAmpere(), Sensors.Ampere);
                }
                else if (fncSel.SensorType == (byte)Sensors.Ampere120)
                {
                    return new Tuple<short, Sensors>(fncSel.GetAmpere(), Sensors.Ampere120);
                }
                else if (fncSel.SensorType == (byte)Sensors.Ampere230)
                {
                    return new Tuple<short, Sensors>(fncSel.GetAmpere(), Sensors.Ampere230);
                }
                else
                {
                    // Any other kind is read with GetFloatValue and tagged with the stored byte
                    // cast to Sensors, so an unlisted byte still yields a tuple.
                    return new Tuple<float, Sensors>(fncSel.GetFloatValue(), (Sensors)fncSel.SensorType);
                }
            }
            else if (fncSel.Condition == ConditionPropertie.StatusFanSpeed)
            {
                return (FanSpeedControl)fncSel.Lvl;
            }
            else
            {
                // Anything that matched no check above reads Lvl as a Level, the on/off form
                // GetPossbleValues offers to the remaining actions and to StatusLampData.
                return (Level)fncSel.Lvl;
            }
        }

        public object GetValue(TTFncSet fncSel, AdditionalProperties prop)
        {
            throw new NotImplementedException();
        }

        /// <summary>
        /// Writes a typed value into the set, chosen by its runtime type. The view matters only for
        /// single values, where the advanced view also creates the opposite level or temperature
        /// that GetValue later reads as the second half of a pair; pairs and toggle members always
        /// set both Lvl and OppositLvl.
        /// </summary>
        public void SetValue(TTFncSet fncSel, object value, Views view)
        {
            if (value is Presets presets)
            {
                fncSel.Lvl = (byte)presets;
                if (view == Views.Advanced)
                {
                    // The preset's number is reused as a TogglePresets member, and the first of
                    // its PresetPart parts that differs from Lvl becomes the opposite level; First
                    // throws if there is no such part, so the advanced view needs a TogglePresets
                    // member numbered like each preset.
                    fncSel.OppositLvl = new[] { ((TogglePresets)fncSel.Lvl).GetEnumAttributes<PresetPartAttribute>().Select(x => (byte)x.Part).Where(x => x != fncSel.Lvl).First() };
                }
            }
            else if (value is Tuple<Presets, Presets> presets2)
            {

                fncSel.Lvl = (byte)presets2.Item1;
                fncSel.OppositLvl = new[] { (byte)presets2.Item2 };
            }
            else if (value is TogglePresets tpresets)
            {
                // A toggle member's first part becomes Lvl and its second the opposite level, the
                // inverse of the SequenceEqual match in GetValue; a member with fewer than two
                // parts throws.
                var toggles = tpresets.GetEnumAttributes<PresetPartAttribute>();
                fncSel.Lvl = toggles.First().GetPart();
                fncSel.OppositLvl = new byte[] { toggles.Skip(1).First().GetPart() };
            }
            else if (value is ClimateControlMode climateControlMode)
            {
                fncSel.Lvl = (byte)climateControlMode;
                if (view == Views.Advanced)
                {
                    // The climate mode number is reused as a ToggleClimateControlMode member, and
                    // its first part other than Lvl becomes the opposite level; First throws if
                    // there is none.
                    fncSel.OppositLvl = new[] { ((ToggleClimateControlMode)fncSel.Lvl).GetEnumAttributes<ClimateControlModePartAttribute>().Select(x => (byte)x.Part).Where(x => x != fncSel.Lvl).First() };
                }
            }
            else if (value is Tuple<ClimateControlMode, ClimateControlMode> climateControlModes)
            {
                fncSel.Lvl = (byte)climateControlModes.Item1;
                fncSel.OppositLvl = new[] { (byte)climateControlModes.Item2 };
            }
            else if (value is ToggleClimateControlMode tclimateControlMode)
            {
                // The first climate part becomes Lvl and the second the opposite level, which
                // GetValue matches back to this member.
                var toggles = tclimateControlMode.GetEnumAttributes<ClimateControlModePartAttribute>();
                fncSel.Lvl = toggles.First().GetPart();
                fncSel.OppositLvl = new byte[] { toggles.Skip(1).First().GetPart() };
            }
            else if (value is FanSpeedControl fanSpeedControl)
            {
                fncSel.Lvl = (byte)fanSpeedControl;
            }
            else if (value is FanDirection fanDirection)
            {
                fncSel.Lvl = (byte)fanDirection;
            }
            else if (value is Level level)
            {
                fncSel.Lvl = (byte)level;
                // TSensorActEnergy in the advanced view gets a one-byte opposite level of 0, which
                // GetValue returns as the second Level.
                if ((fncSel.Act == Actions.TSensorActEnergy) && view == Views.Advanced)
                {
                    fncSel.OppositLvl = new byte[1];
                }
                // These actions get Level.Append as the opposite level in the advanced view, so
                // GetValue returns a pair. In other views OppositLvl is not assigned, so an
                // opposite level already in the set stays and still yields a pair.
                if (((fncSel.Act == Actions.TSensorPress) || (fncSel.Act == Actions.TSensorWater) || (fncSel.Act == Actions.TSensorFlow) || (fncSel.Act == Actions.TSensorFlowOne) || (fncSel.Act == Actions.TSensorFlowTwo)) && view == Views.Advanced)
                {
                    fncSel.OppositLvl = new[] { (byte)Level.Append };
                }
                return;
            }
            else if (value is Tuple<Level, Level> levels)
            {
                fncSel.Lvl = (byte)levels.Item1;
                fncSel.OppositLvl = new[] { (byte)levels.Item2 };
            }
            else if (value is Int16 s2 && (fncSel.Act == Actions.TSensorCurrent))
            {
                // A short or float temperature fills the first temperature; the advanced view also
                // sets the opposite temperature to short.MaxValue.
                fncSel.SetTemperature(s2);
                if (view == Views.Advanced)
                {
                    fncSel.SetOppositTemperature(short.MaxValue);
                }
            }
            else if (value is float f1 && (fncSel.Act == Actions.TSensorCurrent))
            {
                fncSel.SetTemperature(f1);
                if (view == Views.Advanced)
                {
                    fncSel.SetOppositTemperature(short.MaxValue);
                }
            }
            else if (value is Tuple<float, float> s2Temp && fncSel.Act == Actions.TSensorCurrent)
            {
                fncSel.SetTemperature(s2Temp.Item1);
                fncSel.SetOppositTemperature(s2Temp.Item2);
            }
            else if (value is Tuple<float, Sensors> s3)
            {
                // ANALOG and the lux kinds go to their own encodings and leave SensorType as it
                // was; every other kind is written as a float and its tag becomes the set's
                // SensorType, which GetValue dispatches on.
                if (s3.Item2 == Sensors.ANALOG)
                {
                    fncSel.SetAnalogValue(s3.Item1);
                }
                else if (s3.Item2 == Sensors.ActEnergy)
                {
                    fncSel.SetFloatValue(s3.Item1);
                    fncSel.SensorType = (byte)Sensors.ActEnergy;
                }
                else if (s3.Item2 == Sensors.Atmosphere)
                {
                    fncSel.SetFloatValue(s3.Item1);
                    fncSel.SensorType = (byte)Sensors.Atmosphere;
                }
                else if (s3.Item2 == Sensors.Power)
                {
                    fncSel.SetFloatValue(s3.Item1);
                    fncSel.SensorType = (byte)Sensors.Power;
                }
                else if (s3.Item2 == Sensors.AirPressure)
                {
                    fncSel.SetFloatValue(s3.Item1);
                    fncSel.SensorType = (byte)Sensors.AirPressure;
                }
                else if (s3.Item2 == Sensors.Lux || s3.Item2 == Sensors.Light || s3.Item2 == Sensors.LuxOutdoor || s3.Item2 == Sensors.LuxRelative)
                {
                    fncSel.SetLuxValue(s3.Item1);
                }
                else
                {
                    fncSel.SetFloatValue(s3.Item1);
                    fncSel.SensorType = (byte)s3.Item2;
                }
            }
            else if (value is Tuple<byte, Sensors> s4)
            {
                // The byte lands in Lvl itself, which GetValue reads back for the energy kinds.
                fncSel.Lvl = s4.Item1;
                fncSel.SensorType = (byte)s4.Item2;
            }
            else if (value is Tuple<short, Sensors> s5)
            {
                // The short goes through SetShort and its tag becomes SensorType, so GetValue
                // later picks the matching short reader.
                fncSel.SetShort(s5.Item1);
                fncSel.SensorType = (byte)s5.Item2;
            }
            else
                throw new NotImplementedException("");
        }

        public void SetValue(TTFncSet fncSel, object value, AdditionalProperties prop)
        {
            if (value is byte b2)
            {
                fncSel.Opt = 1;
                return;
            }
            else
                throw new NotImplementedException();
        }
    }
}
