/*
 * Applies one already-split configuration line to a device that has already been built, with one
 * private overload per device type; the compiler picks the overload from the static type of the
 * device argument. Element 1 of the array is a key that selects which fields follow from element 2
 * on, and element 0 is never read here. Most overloads ignore some keys, throw
 * NotImplementedException naming the device for keys they don't know, and let int.Parse,
 * bool.Parse and similar calls throw on missing or malformed fields. The display overloads write
 * into the InputInterface passed beside the device rather than into the device, and the power FET
 * overload uses the shared _curveTypeService.
 */
using CurveConfiguration = be.cyladex.nbtfile.doip.CurveConfiguration;
using System;


using System.Globalization;

using System.Linq;

using be.cyladex.nbtbase.classes;

using be.cyladex.nbtbase.constants;

using be.cyladex.nbtbase.interfaces;




using be.cyladex.nbtfile.doip;
using be.cyladex.nbtfile.doip.Extensions;

using be.cyladex.nbtfile.doip.motors;

using be.cyladex.nbtfile.interfaces;
using be.cyladex.nbtfile.devices;

namespace be.cyladex.NbtSerializers.Reader

{
    public  abstract partial class IniReaderDoipConfigBase<T> : IDoipConfigReader<T>, ILogProvider, IDisposable where T : class

    {

        /// <summary>
        /// Builds one sinus curve segment from fields 2 to 10 and inserts it into the curve at the
        /// position given in field 1. The key "lw" is accepted and nothing is read from it. Because
        /// Insert shifts the later items, lines with positions 0, 1, 2 read in that order keep that
        /// order. Each position must be valid for the list as it is when its line arrives.
        /// </summary>
        private void ApplyConfigurations(string[] configuration, TTDaylightSinusCurveFunction daylightCurve)

        {

            if (configuration[1] == "lw")

            {

                return;

            }



            // Field 1 is both the key and the insert position, so any key other than "lw" must be
            // an integer or int.Parse throws FormatException.
            int index = int.Parse(configuration[1]);

            int startTime = int.Parse(configuration[2]);

            int endtTime = int.Parse(configuration[3]);

            short startKelvin = short.Parse(configuration[4]);

            short endKelvin = short.Parse(configuration[5]);

            bool isStartColdKelvin = bool.Parse(configuration[6]);

            bool isStartWarmKelvin = bool.Parse(configuration[7]);

            bool isEndColdKelvin = bool.Parse(configuration[8]);

            bool isEndWarmKelvin = bool.Parse(configuration[9]);

            bool isfiller = bool.Parse(configuration[10]);



            // The fields come in the order start-cold, start-warm, end-cold, end-warm. Each cold
            // flag maps to a "Minium" coupling and each warm flag to a "Maximum" coupling, so the
            // initializer lists them in a different order than the parse above.
            var configurationItem = new CurveConfiguration.SinusCurveConfigurationItem

            {

                StartTime = startTime,

                StopTime = endtTime,

                StartKelvin = startKelvin,

                StopKelvin = endKelvin,

                IsStartKelvinCoupledToMaximumKelvin = isStartWarmKelvin,

                IsStartKelvinCoupledToMiniumKelvin = isStartColdKelvin,

                IsStopKelvinCoupledToMaximumKelvin = isEndWarmKelvin,

                IsStopKelvinCoupledToMiniumKelvin = isEndColdKelvin,

                IsFiller = isfiller

            };

            daylightCurve.ConfigurationItems.Insert(index, configurationItem);

        }



        private void ApplyConfigurations(string[] configuration, TTPowerFetDimmer powerFet)

        {

            // The "f" key needs fields 2 to 5, and all four must parse as integers or the line
            // fails.
            if (configuration[1] == "f")

            {

                int powerFetLampType = int.Parse(configuration[2]);

                int edgeType = int.Parse(configuration[3]);

                int deviceType = int.Parse(configuration[4]);

                var extendedSwitch = int.Parse(configuration[5]);



                powerFet.LampTypeId = powerFetLampType;

                // A cast from int to an enum does not check the value, so a number with no named
                // member is stored as it is.
                powerFet.EdgeType = (EdgeType)edgeType;

                // The curve type is not read directly from the line. It is looked up from the
                // device-type number in field 4 through the shared curve type service.
                powerFet.CurveType = _curveTypeService.GetCurveType(deviceType);

            }

            else

            {

                throw new NotImplementedException("Unknown configuration " + configuration[1] + " to apply to powerFet " + powerFet.Name);

            }

        }



        private void ApplyConfigurations(string[] configuration, TTOledDisplay oledDisplay,

            InputInterface lastInterface)

        {

            // The "d" key is accepted and nothing is read from it.
            if (configuration[1] == "d")

            {

                return;

            }

            if (configuration[1] == "ls")

            {

                // Reads fields in triples of type, zone and number starting at index 2. For
                // example, an array of length 8 gives triples at 2–4 and 5–7. A length that leaves
                // a partial triple makes i + 1 or i + 2 run past the end and throw
                // IndexOutOfRangeException.
                for (var i = 2; i < configuration.Length; i += 3)

                {

                    var type = byte.Parse(configuration[i]);

                    var zone = byte.Parse(configuration[i + 1]);

                    var number = short.Parse(configuration[i + 2]);



                    // The zone is parsed, so it must be a valid byte, but it is not part of the
                    // lookup key. Only type and number identify the sensor.
                    var lookupKey = TTSensor.GenerateLookUpKey(type, number);

                    // Entries are appended to the passed interface's list, not stored on the
                    // display. Repeating the line adds the same keys a second time.
                    lastInterface.SensorDisplayInfo.Add(new LcdInfo(lookupKey, true));

                }



                return;

            }

            if (configuration[1] == "la")

            {

                for (var i = 2; i < configuration.Length; i += 3)

                {

                    var type = byte.Parse(configuration[i]);

                    var zone = byte.Parse(configuration[i + 1]);

                    var number = short.Parse(configuration[i + 2]);



                    // Same triple layout as the "ls" key, but the key is built as an audio zone
                    // key and goes to the interface's audio list.
                    var lookupKey = TTAudioZone.GenerateLookUpKey(type, number);

                    lastInterface.AudioDisplayInfo.Add(new LcdInfo(lookupKey, true));

                }



                return;

            }



            throw new NotImplementedException("Unknown configuration " + configuration[1] + " to apply to display " + oledDisplay.Name);

        }

        /// <summary>
        /// Accepts only the "ls" sensor list, parsed in the same triples as the OLED display. Any
        /// other key throws.
        /// </summary>
        private void ApplyConfigurations(string[] configuration, TT4TempDisplay tempDisplay,

            InputInterface lastInterface)

        {

            if (configuration[1] == "ls")

            {

                for (var i = 2; i < configuration.Length; i += 3)

                {

                    var type = byte.Parse(configuration[i]);

                    var zone = byte.Parse(configuration[i + 1]);

                    var number = short.Parse(configuration[i + 2]);



                    var lookupKey = TTSensor.GenerateLookUpKey(type, number);

                    lastInterface.SensorDisplayInfo.Add(new LcdInfo(lookupKey, true));

                }



                return;

            }



            throw new NotImplementedException("Unknown configuration " + configuration[1] + " to apply to display " + tempDisplay.Name);

        }

        /// <summary>
        /// Only the "lc" key is accepted, and nothing is read from it. Any other key throws.
        /// </summary>
        private void ApplyConfigurations(string[] configuration, TTPentusLCD pentus)

        {

            if (configuration[1] == "lc")

            {

                return;

            }



            throw new NotImplementedException("Unknown configuration " + configuration[1] + " to apply to display " + pentus.Name);

        }

        /// <summary>
        /// Same sensor triple handling as the four-temperature display, with only "ls" accepted.
        /// </summary>
        private void ApplyConfigurations(string[] configuration, TT6TempDisplay tempDisplay,

            InputInterface lastInterface)

        {

            if (configuration[1] == "ls")

            {

                for (var i = 2; i < configuration.Length; i += 3)

                {

                    var type = byte.Parse(configuration[i]);

                    var zone = byte.Parse(configuration[i + 1]);

                    var number = short.Parse(configuration[i + 2]);



                    var lookupKey = TTSensor.GenerateLookUpKey(type, number);

                    lastInterface.SensorDisplayInfo.Add(new LcdInfo(lookupKey, true));

                }



                return;

            }



            throw new NotImplementedException("Unknown configuration " + configuration[1] + " to apply to display " + tempDisplay.Name);

        }



        private void ApplyConfigurations(string[] configuration, TTEmail message)

        {

            // The "e" key takes the subject from field 2 and the body from field 3. Any fields
            // after those are ignored.
            if (configuration[1] == "e")

            {

                message.Subject = configuration[2];

                message.Body = configuration[3];

            }

            else if (configuration[1] == "t")

            {

                // The "t" key replaces the whole address list with every field from index 2 on. A
                // line that ends at the key leaves an empty list.
                message.EMailAdressen = configuration.Skip(2).ToList();

            }

            else

            {

                throw new NotImplementedException("Unknown configuration " + configuration[1] + " to apply to message " + message.Name);

            }

        }



        /// <summary>
        /// Accepts only "ls" and reads sensors in groups of six fields, of which only the first
        /// three are used.
        /// </summary>
        private void ApplyConfigurations(string[] configuration, TTChart chart)

        {

            if (configuration[1] == "ls")

            {

                // The bound Length - 2 lets a final group with at least three fields be read
                // without going past the end. Length 11 reads groups at 2 and 8, while Length 10
                // stops after the group at 2.
                for (int i = 2; i < configuration.Length - 2; i += 6)

                {

                    var type = byte.Parse(configuration[i]);

                    var zone = byte.Parse(configuration[i + 1]);

                    var number = short.Parse(configuration[i + 2]);



                    // The constructor takes type, number and zone in that order, while the line
                    // gives type, zone and number.
                    var deviceItem = new TTFncSet(type, number, zone, Actions.Add, 255, 0);



                    chart.Sensors.Add(deviceItem);

                }



                return;

            }



            throw new NotImplementedException("Unknown configuration " + configuration[1] + " to apply to chart " + chart.Name);

        }



        private void ApplyConfigurations(string[] configuration, TTMessage message)

        {

            // "l1" and "l2" each set one text line from field 2. Any other key throws.
            if (configuration[1] == "l1")

            {

                var value = configuration[2];

                message.Line1 = value;

                return;

            }



            if (configuration[1] == "l2")

            {

                var value = configuration[2];

                message.Line2 = value;

                return;

            }



            throw new NotImplementedException("Unknown configuration " + configuration[1] + " to apply to message " + message.Name);

        }

        private void ApplyConfigurations(string[] configuration, TTAlarm message)

        {

            // Same "l1"/"l2" handling as the message overload, applied to an alarm.
            if (configuration[1] == "l1")

            {

                var value = configuration[2];

                message.Line1 = value;

                return;

            }



            if (configuration[1] == "l2")

            {

                var value = configuration[2];

                message.Line2 = value;

                return;

            }



            throw new NotImplementedException("Unknown configuration " + configuration[1] + " to apply to message " + message.Name);

        }

        private void ApplyConfigurations(string[] configuration, TTCDimmerBase tunableWhite)

        {

            // The "c" key sets both Kelvin limits together through one options object: warm white
            // from field 2 and cold white from field 3.
            if (configuration[1] == "c")

            {

                short tunableWhiteKelvinWarmWhite = short.Parse(configuration[2]);

                short tunableWhiteKelvinColdWhite = short.Parse(configuration[3]);



                tunableWhite.SetOptions(new TTCDimmerBase.TcOptions()

                {

                    KelvinWarmWhite = tunableWhiteKelvinWarmWhite,

                    KelvinColdWhite = tunableWhiteKelvinColdWhite,

                });

            }

            else

            {

                throw new NotImplementedException("Unknown configuration " + configuration[1] + " to apply to tunableWhite " + tunableWhite.Name);

            }

        }

        private void ApplyConfigurations(string[] configuration, TTClockLine clockLine)

        {

            if (configuration[1] == "c")

            {

                // Field 3 must match "MM/dd/yyyy HH:mm:ss" exactly, and it is read with the
                // invariant culture so the result does not depend on the machine's locale. Any
                // other shape throws FormatException.
                CultureInfo provider = CultureInfo.InvariantCulture;

                // Field 2 selects the clock line type, and that type decides how fields 4 and 5
                // are read.
                ClockLineType clockType = (ClockLineType)byte.Parse(configuration[2]);

                clockLine.Date = DateTime.ParseExact(configuration[3], "MM/dd/yyyy HH:mm:ss", provider);



                // Temperature clock lines (week days or calendar) read a days value from field 4 and always get a
                // repeat count of 1.
                if (clockType == ClockLineType.CURRENT_TEMPERATURE_CLOCK || clockType == ClockLineType.SET_TEMPERATURE_CLOCK)

                {

                    clockLine.Days = short.Parse(configuration[4]);

                    clockLine.RepCount = 1;

                }

                else if (clockType == ClockLineType.NORMAL_CLOCK)

                {

                    clockLine.RepInterval = int.Parse(configuration[4]);

                    // For a normal clock, field 5 means Days when the interval in field 4 is 3 and
                    // RepCount otherwise. The property the branch does not set keeps its earlier
                    // value.
                    if (clockLine.RepInterval == 3)

                    {

                        clockLine.Days = short.Parse(configuration[5]);

                    }

                    else

                    {

                        clockLine.RepCount = int.Parse(configuration[5]);

                    }

                }

                else

                {

                    throw new NotImplementedException("Unknown ClockLineType " + clockType + " to apply to clock line " + clockLine.Name);

                }

            }

            else

            {

                throw new NotImplementedException("Unknown configuration " + configuration[1] + " to apply to clock line " + clockLine.Name);

            }

        }

        private void ApplyConfigurations(string[] configuration, TTRegimeGroup regimeGroup)

        {

            // The "lr" key is accepted and nothing is read from it.
            if (configuration[1] == "lr")

            {

                return;

            }



            if (configuration[1] == "s")

            {

                // The line gives zone, type, number, but the address is built as type, zone,
                // number. Number is parsed as a byte here, so values above 255 throw
                // OverflowException.
                var zone = byte.Parse(configuration[2]);

                var type = byte.Parse(configuration[3]);

                var number = byte.Parse(configuration[4]);



                regimeGroup.DeaultRegime = new TTAdres(type,zone,number);

                return;

            }



            throw new NotImplementedException("Unknown configuration " + configuration[1] + " to apply to regimegroup " + regimeGroup.Name);

        }

        private void ApplyConfigurations(string[] configuration, TTMotorGroup motorgroup)

        {

            // Both "t" and "i" are accepted for a motor group, and no fields are read. Any other
            // key throws.
            if (configuration[1] == "t")

            {

                return;

            }



            if (configuration[1] == "i")

            {

                return;

            }



            throw new NotImplementedException("Unknown configuration " + configuration[1] + " to apply to motorgroup " + motorgroup.Name);

        }

        private void ApplyConfigurations(string[] configuration, TTMotorBase motor)

        {

            // The "t" key reads runtimes, corrections, slat time and level indication.
            if (configuration[1] == "t")

            {

                var runtimeUp = int.Parse(configuration[2]);

                var runtimeDown = int.Parse(configuration[3]);

                var correctionZeroInSec = int.Parse(configuration[4]);

                var correctionHundredInSec = int.Parse(configuration[5]);

                // Integer division truncates the slat time field. For example, 275 / 50 gives 5.
                var totalSlatTime = int.Parse(configuration[6]) / 50;

                // Field 7 is skipped, so a "t" line needs at least 9 fields for field 8 to exist.
                var isLevelIndication = int.Parse(configuration[8]);



                motor.LevelIndication = (MotorLevelIndicationTypes)isLevelIndication;

                motor.RuntimeUp = runtimeUp;

                motor.RuntimeDown = runtimeDown;

                motor.CorrectionZero = correctionZeroInSec;

                motor.CorrectionHundred= correctionHundredInSec;

                motor.TotalSlatTime = totalSlatTime;

                return;

            }

            if (configuration[1] == "i")

            {

                // bool.Parse accepts only "true" or "false" in any letter case. A value such as
                // "1" throws FormatException.
                var invertDirection = bool.Parse(configuration[2]);

                var autoAjustRuntimes = bool.Parse(configuration[3]);

                var mPositionDown = int.Parse(configuration[4]);

                var mPositionUp = int.Parse(configuration[5]);



                motor.InvertDirection = invertDirection;

                motor.AutoAdjustRunTimes = autoAjustRuntimes;

                motor.mPositionDown = mPositionDown;

                motor.mPositionUp = mPositionUp;



                return;

            }



            throw new NotImplementedException("Unknown configuration " + configuration[1] + " to apply to motors " + motor.Name);

        }

        private void ApplyConfigurations(string[] configuration, TTButton button)

        {

            // The "e" key sets the remote and button enable flags from fields 2 and 3, using
            // bool.Parse.
            if (configuration[1] == "e")

            {

                var enableRemote = bool.Parse(configuration[2]);

                var enableButton = bool.Parse(configuration[3]);



                button.EnableRemote = enableRemote;

                button.EnableButton = enableButton;

                return;

            }



            throw new NotImplementedException("Unknown configuration " + configuration[1] + " to apply to button " + button.Name);

        }



        /// <summary>
        /// Accepts any key without reading any field, so unlike most overloads here it never
        /// throws.
        /// </summary>
        private void ApplyConfigurations(string[] configuration, TTCalculation calc)

        {

            // nothing to do as of now

        }

        /// <summary>
        /// Like the calculation overload, it accepts every line and reads nothing.
        /// </summary>
        private void ApplyConfigurations(string[] configuration, TTIfElseFnc ift)

        {

            // nothing to do as of now

        }

        private void ApplyConfigurations(string[] configuration, TTTimedFnc timedFunction)

        {

            // Only the "t" key is known, and it sets the delay from field 2.
            if (configuration[1] == "t")

            {

                var mDelay = int.Parse(configuration[2]);

                timedFunction.mDelay = mDelay;

            }

            else

            {

                throw new NotImplementedException("Unknown configuration " + configuration[1] + " to apply to timed function " + timedFunction.Name);

            }

        }

        private void ApplyConfigurations(string[] configuration, TTMotionDetector motionFunction)

        {

            // Same "t" delay layout as the timed function, but it writes to the detector's Delay
            // property.
            if (configuration[1] == "t")

            {

                var mDelay = int.Parse(configuration[2]);

                motionFunction.Delay = mDelay;

            }

            else

            {

                throw new NotImplementedException("Unknown configuration " + configuration[1] + " to apply to motion detector " + motionFunction.Name);

            }

        }

        private void ApplyConfigurations(string[] configuration, TTVentilationEngine ventilationEngine)

        {

            // The "v" key maps the boolean in field 2 to IsMaximumHealth and casts field 3 to
            // FanSpeed. The "t" key sets the minimum on-time from field 2.
            if (configuration[1] == "v")

            {

                var winterMode = bool.Parse(configuration[2]);

                var fanSpeed = int.Parse(configuration[3]);

                ventilationEngine.IsMaximumHealth = winterMode;

                ventilationEngine.MaximumFanSpeedDuringSpeed = (FanSpeed)fanSpeed;

            }

            else if (configuration[1] == "t")

            {

                var delaient = int.Parse(configuration[2]);



                ventilationEngine.MimumOnTime = delaient;

            }

            else

            {

                throw new NotImplementedException("Unknown configuration " + configuration[1] + " to apply to ventilation engine " + ventilationEngine.Name);

            }

        }

        private void ApplyConfigurations(string[] configuration, TTFanCoil fanCoil)

        {

            // The "t" key reads the off delay from field 2 before the on delay from field 3.
            if (configuration[1] == "t")

            {

                var offdelaient = int.Parse(configuration[2]);

                var ondelaient = int.Parse(configuration[3]);



                fanCoil.mSwitchOffDelay = offdelaient;

                fanCoil.mSwitchOnDelay = ondelaient;

            }

            else

            {

                throw new NotImplementedException("Unknown configuration " + configuration[1] + " to apply to fanCoil " + fanCoil.Name);

            }

        }

        private void ApplyConfigurations(string[] configuration, TTFan vent)

        {

            // Field 2 is cast unchecked to the supported-speeds enum.
            if (configuration[1] == "f")

            {

                var ventZone = int.Parse(configuration[2]);



                vent.SupportedFanSpeeds = (FanSupportedSpeeds)ventZone;



            }

            else

            {

                throw new NotImplementedException("Unknown configuration " + configuration[1] + " to apply to fanceil " + vent.Name);

            }

        }

        private void ApplyConfigurations(string[] configuration, TTCLCFunction clc)

        {

            // The "f" key needs fields 2 through 15 in fixed order. A shorter line throws
            // IndexOutOfRangeException partway through, after some properties have already been
            // set.
            if (configuration[1] == "f")

            {

                //fields

                clc.ApplicationMode = (CLCApplicationMode)int.Parse(configuration[2]);

                // Fields 2 to 4 are integers cast to enums without range checks.
                clc.SensorLocation = (CLCSensorLocation)int.Parse(configuration[3]);

                clc.PidMode = (PIDMode)int.Parse(configuration[4]);



                // Delays

                clc.GeneralDelayTime = TimeSpan.FromSeconds(int.Parse(configuration[5]));



                //walk through

                clc.IsWalkThroughEnabled = bool.Parse(configuration[6]);

                // Times on the line are whole seconds. For example, 90 becomes a TimeSpan of 1
                // minute 30 seconds.
                clc.WalkThroughDetectionTime = TimeSpan.FromSeconds(int.Parse(configuration[7]));

                clc.WalkTroughDelayTime = TimeSpan.FromSeconds(int.Parse(configuration[8]));



                //safety

                clc.IsSafetyModeEnabled = bool.Parse(configuration[9]);

                // Lux values are parsed with the shared float formatter instead of the current
                // culture, so the decimal separator does not depend on the machine's settings.
                clc.SafetyTargetInLux = float.Parse(configuration[10], ProsoftClass.floatFormatter);

                clc.IsSafetyOffModeEnabled = bool.Parse(configuration[11]);

                clc.SafetyOffDelayTime = TimeSpan.FromSeconds(int.Parse(configuration[12]));





                // Permanent safety On/Off



                clc.IsCLCAlwaysOnEnabled = bool.Parse(configuration[13]);

                clc.IsCLCOffAfterDelayEnabled = bool.Parse(configuration[14]);

                // The default target; the "-;l" line read after this one takes it over.
                clc.LightSensor.SetLuxValue(float.Parse(configuration[15], ProsoftClass.floatFormatter));



            }

            else

            {

                throw new NotImplementedException("Unknown configuration " + configuration[1] + " to apply to constant light control " + clc.Name);

            }

        }

        private void ApplyConfigurations(string[] configuration, TTAudioZone audioZone)

        {

            // The "s" key lists inputs in groups of four: source slot, source, interface and
            // device type. Each group may be followed by up to two optional boolean flags.
            if (configuration[1] == "s")

            {

                for (var index = 2; index < configuration.Length; index += 4)

                {

                    // The source slot indexes mInputs directly, so a later group with the same
                    // slot replaces the earlier input.
                    var audioSourceIndex = int.Parse(configuration[index]);

                    var audioSource = int.Parse(configuration[index + 1]);

                    var audioInterface = byte.Parse(configuration[index + 2]);

                    var deviceType = short.Parse(configuration[index + 3]);



                    // Both flags default to true when their fields are absent.
                    bool isMicrophone = true;

                    bool isEcho = true;



                    // A flag is recognised only if the next field parses as a boolean, and each
                    // one consumed moves the index one extra step. For example, fields
                    // "0;5;1;3;false;1;6;1;3" read the first group, take false as the microphone
                    // flag, do not accept "1" as a flag, and start the next group at "1".
                    if (configuration.Length > index + 4 && bool.TryParse(configuration[index + 4], out var isMicrophoneValue))

                    {

                        isMicrophone = isMicrophoneValue;

                        index += 1;

                    }



                    // The echo check runs after the microphone check has moved the index. A single
                    // flag after a group is therefore always taken as the microphone flag.
                    if (configuration.Length > index + 4 && bool.TryParse(configuration[index + 4], out var isEchoValue))

                    {

                        isEcho = isEchoValue;

                        index += 1;

                    }



                    audioZone.mInputs[audioSourceIndex] = new TTAudZoneInput(deviceType, isEcho, audioSource, isMicrophone);

                }



                return;

            }



            throw new NotImplementedException("Unknown configuration " + configuration[1] + " to apply to audioZone " + audioZone.Name);

        }

        private void ApplyConfigurations(string[] configuration, TTAudioSource audioZone)

        {

            // The "pr" key lists presets either as pairs (index, title) or as triples (index,
            // title, shuffle). HasPresetShuffle picks the layout and the loop steps by 2 or 3 to
            // match.
            if (configuration[1] == "pr")

            {

                var presetWithShuffle = HasPresetShuffle(configuration);

                var step = presetWithShuffle ? 3 : 2;



                for (int i = 2; i < configuration.Length; i = i + step)

                {

                    var presetIndex = byte.Parse(configuration[i]);

                    var presetTitle = configuration[i + 1];

                    // In pair layout, the short-circuit means field i + 2 is never read and
                    // shuffle is true. In triple layout, only "1" gives true.
                    var presetShuffle = presetWithShuffle == false || configuration[i + 2] == "1";



                    // Line index 9 goes into slot 0, and any other index n goes into slot n + 1.
                    // For example, 0 goes to slot 1 and 9 goes to slot 0.
                    if (presetIndex == 9)

                    {

                        audioZone.Presets[0] = new TTPreset(0, presetTitle) { Title = presetTitle, Shuffle = presetShuffle };

                    }

                    else

                    {

                        audioZone.Presets[presetIndex + 1] = new TTPreset((byte)(presetIndex + 1), presetTitle) { Title = presetTitle, Shuffle = presetShuffle };

                    }

                }

                return;

            }



            throw new NotImplementedException("Unknown configuration " + configuration[1] + " to apply to audioZone " + audioZone.Name);



        }



        /// <summary>
        /// Treats the preset list as triples only when the field count after the key is a positive
        /// multiple of 3, every first field is a byte no greater than 9, and every third field is
        /// exactly "0" or "1". For example, "0;Jazz;1;9;Rock;0" passes, while "0;Jazz;1;Rock;2;Pop"
        /// fails at "Rock". A pair list whose fields happen to fit this pattern is read as triples.
        /// </summary>
        private static bool HasPresetShuffle(string[] configuration)

        {

            var tupleLength = configuration.Length - 2;



            // An empty list returns false, so the caller takes the pair layout, the loop does not
            // run, and no presets are set.
            if (tupleLength == 0 || tupleLength % 3 != 0)

            {

                return false;

            }



            for (int i = 2; i < configuration.Length; i = i + 3)

            {

                if (!byte.TryParse(configuration[i], out var parsedByte) || parsedByte > 9)

                {

                    return false;

                }



                if (configuration[i + 2] != "0" && configuration[i + 2] != "1")

                {

                    return false;

                }

            }



            return true;

        }



    }

}
