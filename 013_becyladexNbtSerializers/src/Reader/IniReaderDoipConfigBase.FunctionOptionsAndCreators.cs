/*
 * Builds configuration objects from already split INI line parts, and then applies option lines to
 * them. The Create methods read fixed positions: values from index 5 for function lines and from
 * index 6 for items on an interface. Each ApplyOptions overload takes a selector code from
 * options[1] and positional values after it, changes the object it was given and returns that same
 * object; any selector it does not know throws NotImplementedException. GetUniqueAudioSourceLoad
 * and RemapStaleAudioSourceReferences share _usedAudioSourceAddresses and
 * _remappedAudioSourceAddresses, so a remap pass finds something only after audio sources have
 * been allocated. int.Parse and bool.Parse throw on malformed tokens, and indexes past the end of
 * the array throw as well.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Xml.Serialization;
using be.cyladex.nbtbase;
using be.cyladex.nbtbase.doip;
using be.cyladex.nbtbase.doip.interfaces.audio;
using be.cyladex.nbtbase.interfaces;
using be.cyladex.nbtfile.doip;
using be.cyladex.nbtfile.doip.buttons;
using be.cyladex.nbtfile.doip.Definitions;
using be.cyladex.nbtfile.doip.interfaces;
using be.cyladex.nbtfile.interfaces;
using be.cyladex.nbtbase.constants;
using be.cyladex.nbtbase.classes;
using be.cyladex.nbtfile.doip.Extensions;
using be.cyladex.NbtSerializers.Extensions;
using be.cyladex.irtable.irtable;
using be.cyladex.irtable.irtable.serialtype;
using Table.Generator;
using be.cyladex.nbtfile.devices;

namespace be.cyladex.NbtSerializers.Reader
{
    public abstract partial class IniReaderDoipConfigBase<T> : IDoipConfigReader<T>, ILogProvider, IDisposable
        where T : class
    {
        /// <summary>
        /// Only selector "p" is accepted: options[2] is the icon and options[3] the room. For
        /// example, ["x","p","5","2"] sets Icon 5 and Room 2. options[0] is never read by any
        /// ApplyOptions overload.
        /// </summary>
        private TTVentilationEngine ApplyOptions(String[] options, TTVentilationEngine flag)
        {
            if (options[1] == "p")
            {
                var mode = int.Parse(options[3]);
                var icon = int.Parse(options[2]);
                flag.Icon = icon;
                flag.Room = mode;
            }
            else
            {
                throw new NotImplementedException("Unknown options " + options[1] +
                                                  " to apply to ventilation engine " + flag.Name);
            }

            return flag;
        }
        /// <summary>
        /// Selector "p" is accepted and the fan is returned unchanged; any other selector throws.
        /// </summary>
        private TTFanFnc ApplyOptions(String[] options, TTFanFnc fan)
        {
            if (options[1] == "p")
            {
                return fan;
            }
            else
            {
                throw new NotImplementedException("Unknown options " + options[1] +
                                                  " to apply to flag " + fan.Name);
            }
        }

        /// <summary>
        /// options[2] goes through bool.Parse, which accepts "true" or "false" in any letter case
        /// and throws FormatException on anything else, "1" included.
        /// </summary>
        private TTRegime ApplyOptions(String[] options, TTRegime regime)
        {
            if (options[1] == "p")
            {
                regime.Toggle = bool.Parse(options[2]);
            }
            else
            {
                throw new NotImplementedException("Unknown options " + options[1] +
                                                  " to apply to regime " + regime.Name);
            }

            return regime;
        }
        /// <summary>
        /// Selector "li" reads the tokens after index 1 as triples of central unit, type and load,
        /// and adds one LcdInfo per triple.
        /// </summary>
        private TTAlarm ApplyOptions(String[] options, TTAlarm alarm)
        {
            if (options[1] == "li")
            {

                var lcds = options.Skip(2).ToList();
                // The number of tokens after the selector must be a multiple of three, or lcds[i +
                // 1] or lcds[i + 2] throws. For example, "1","20","7","1","20","8" gives two
                // entries.
                for (var i = 0; i < lcds.Count; i += 3)
                {
                    // byte.Parse throws OverflowException for values above 255 or below 0; the
                    // load uses the short range.
                    var lcdCu = byte.Parse(lcds[i]);
                    var lcdType = byte.Parse(lcds[i + 1]);
                    var lcdLoad = short.Parse(lcds[i + 2]);
                    var lcddress = new TTAdres(lcdCu, lcdType, lcdLoad);
                    // The key is the current count, so each new entry gets the next free integer
                    // key after any already present. The LcdInfo stores the address hash code, not
                    // the TTAdres itself.
                    alarm.mInterfaces.Add(alarm.mInterfaces.Count, new LcdInfo(lcddress.GetHashCode(), true));
                }
            }
            else
            {
                throw new NotImplementedException("Unknown options " + options[1] +
                    " to apply to alarm " + alarm.Name);
            }
            return alarm;
        }
        private TTClockLine ApplyOptions(String[] options, TTClockLine clockLine)
        {
            if (options[1] == "p")
            {
                // Casting an int to an enum does not check that the value is defined, so any
                // number is stored.
                ClockTableTypes ctr = (ClockTableTypes)int.Parse(options[2]);
                clockLine.ClockList = ctr;
            }
            else
            {
                throw new NotImplementedException("Unknown options " + options[1] +
                    " to apply to clock line " + clockLine.Name);
            }
            return clockLine;
        }
        /// <summary>
        /// Uses the same layout as the ventilation engine: icon at options[2], room at options[3].
        /// </summary>
        private TTCLCFunction ApplyOptions(String[] options, TTCLCFunction clc)
        {
            if (options[1] == "p")
            {
                var mode = int.Parse(options[3]);
                var icon = int.Parse(options[2]);
                clc.Icon = icon;
                clc.Room = mode;
            }
            else
            {
                throw new NotImplementedException("Unknown options " + options[1] +
                    " to apply to constant light control " + clc.Name);
            }
            return clc;
        }
        /// <summary>
        /// Uses the same icon and room layout as the other "p" handlers.
        /// </summary>
        private TTTimedFnc ApplyOptions(String[] options, TTTimedFnc timedFunction)
        {
            if (options[1] == "p")
            {
                var mode = int.Parse(options[3]);
                var icon = int.Parse(options[2]);
                timedFunction.Icon = icon;
                timedFunction.Room = mode;
            }
            else
            {
                throw new NotImplementedException("Unknown options " + options[1] +
                                                  " to apply to timed function " + timedFunction.Name);
            }

            return timedFunction;
        }

        /// <summary>
        /// Under "p", the three flags at indexes 2 to 4 are required, the comment at index 5 is
        /// optional, and a coupling integer at index 6 is optional.
        /// </summary>
        private TTButton ApplyOptions(String[] options, TTButton button)
        {
            if (options[1] == "p")
            {
                var invert = bool.Parse(options[2]);
                var enableRemote = bool.Parse(options[3]);
                var enableButton = bool.Parse(options[4]);

                button.Invert = invert;
                button.EnableRemote = enableRemote;
                button.EnableButton = enableButton;
                // These length checks let shorter lines through. A line of exactly six tokens sets
                // the comment but touches no coupling.
                if (options.Length > 5)
                {
                    button.Comment = options[5];
                }

                if (options.Length > 6)
                {
                    // The coupling value is parsed only when the button really is a CoupleButton.
                    // For any other button type, options[6] is not parsed at all.
                    var coupleButton = button as CoupleButton;
                    if (coupleButton != null)
                    {
                        coupleButton.IsCoupled = int.Parse(options[6]);
                    }
                }


            }
            else
            {
                throw new NotImplementedException("Unknown options " + options[1] +
                    " to apply to button " + button.Name);
            }
            return button;
        }
        /// <summary>
        /// Two selectors are accepted. "c" sets invert and pulse counting from indexes 2 and 3. "p"
        /// mirrors the button layout but always reads options[5].
        /// </summary>
        private DigitalInputButton ApplyOptions(String[] options, DigitalInputButton digitalInput)
        {
            if (options[1] == "c")
            {
                var invert = bool.Parse(options[2]);
                var enableButton = bool.Parse(options[3]);

                digitalInput.Invert = invert;
                // In this branch the local named enableButton holds the pulse counter flag, not a
                // button enable flag.
                digitalInput.IsPulseCounter = enableButton;
            }
            else if (options[1] == "p")
            {
                var invert = bool.Parse(options[2]);
                var enableRemote = bool.Parse(options[3]);
                var enableButton = bool.Parse(options[4]);

                digitalInput.Invert = invert;
                digitalInput.EnableRemote = enableRemote;
                digitalInput.EnableButton = enableButton;
                // Unlike the TTButton overload, this has no length check, so a "p" line with only
                // five tokens throws IndexOutOfRangeException here.
                digitalInput.Comment = options[5];
            }
            else
            {
                throw new NotImplementedException("Unknown options " + options[1] +
                    " to apply to digitalInput " + digitalInput.Name);
            }
            return digitalInput;
        }

        /// <summary>
        /// "ls" adds addresses to the function set's opposite address list. "i" stores the set in a
        /// general mood, and only when the passed device is a TTGeneralMood; "i" with any other
        /// device falls through to the throw.
        /// </summary>
        private TTFncSet ApplyOptions(String[] options, TTFncSet fncSet, object device)
        {
            if (options[1] == "ls")
            {
                // Tokens from index 2 are read in triples, so options.Length minus 2 must be a
                // multiple of three.
                for (var i = 2; i < options.Length; i += 3)
                {
                    var lcdCu = byte.Parse(options[i]);
                    var lcdType = byte.Parse(options[i + 1]);
                    var lcdLoad = short.Parse(options[i + 2]);
                    fncSet.AddToOppositeAddresList(new TTAdres(lcdCu, lcdType, lcdLoad));
                }
            }
            else if (options[1] == "i" && device is TTGeneralMood generalMood)
            {
                var index = int.Parse(options[2]);
                // options[2] picks the slot in the mood's Extfncs where this function set is
                // stored.
                generalMood.Extfncs[index] = fncSet;
            }
            else
            {
                throw new NotImplementedException("Unknown options " + options[1] +
                    " to apply to functionset");
            }

            return fncSet;
        }

        /// <summary>
        /// "pr" adds each token from index 2 as a room number. "sg" is accepted and ignored, so
        /// such lines do not throw.
        /// </summary>
        private TTAudioZone ApplyOptions(String[] options, TTAudioZone audioZone)
        {
            if (options[1] == "pr")
            {
                audioZone.Room.AddRange(options.Skip(2).Select(x => int.Parse(x)));
            }
            else if (options[1] == "sg")
            {
            }
            else
            {
                throw new NotImplementedException("Unknown options " + options[1] +
                    " to apply to audioZone " + audioZone.Name);
            }
            return audioZone;
        }
        /// <summary>
        /// Dispatches on many selectors. Room lists, system types, setpoints and a full settings
        /// line each have their own code, and "m" and "pl" are accepted without effect.
        /// </summary>
        private TTSensor ApplyOptions(String[] options, TTSensor sensor)
        {
            if (options[1] == "p")
            {
                var icon = int.Parse(options[2]);
                sensor.Icon = icon;

                var showOnDisplay = bool.Parse(options[3]);
                sensor.ShowOnDisplay = showOnDisplay;

            }
            else if (options[1] == "pr")
            {
                // "pr" and "ps" have the same effect: both add every token from index 2 as a room
                // number.
                sensor.Room.AddRange(options.Skip(2).Select(x => int.Parse(x)));
            }
            else if (options[1] == "ps")
            {
                for (int i = 2; i < options.Length; i++)
                {
                    sensor.Room.Add(int.Parse(options[i]));
                }
            }
            else if (options[1] == "ph")
            {
                var sht = int.Parse(options[2]);
                var defaultType = bool.Parse(options[3]);

                sensor.UseDefaultHeatingType = defaultType;

                // The numeric id is turned into a heating system type object by the injected
                // service. "pc", "pv" and "pd" below follow the same pattern with their own
                // services.
                sensor.HeatingSystemType = _heatingSystemTypeService.GetHeatingSystemType(sht);

            }
            else if (options[1] == "pc")
            {
                var sct = int.Parse(options[2]);
                var defaultType = bool.Parse(options[3]);
                sensor.UseDeafultCoolingType = defaultType;

                sensor.CoolingSystemType = _coolingSystemTypeService.GetCoolingSystemType(sct);
            }
            else if (options[1] == "pv")
            {
                var vt = int.Parse(options[2]);
                sensor.VentingSystemType = _ventingSystemTypeService.GetVentingSystemType(vt);
            }
            else if (options[1] == "pd")
            {
                var dst = int.Parse(options[2]);
                sensor.DryingSystemType = _dryingSystemTypeService.GetDryingSystemType(dst);
            }
            else if (options[1] == "pp")
            {
                // float.Parse uses the shared ProsoftClass.floatFormatter as format provider, so
                // the decimal separator does not follow the current culture.
                var day = float.Parse(options[2], ProsoftClass.floatFormatter);
                var night = float.Parse(options[3], ProsoftClass.floatFormatter);

                sensor.Day = day;
                sensor.Night = night;
            }
            else if (options[1] == "s")
            {
                // The "s" layout is fully positional. Indexes 2 to 7 are flags, 8 to 10 are
                // integers, 11 to 19 are floats, and 20 is one more flag, so at least 21 tokens
                // are needed.
                var allowHeating = bool.Parse(options[2]);
                var allowCooling = bool.Parse(options[3]);
                var allowVentilation = bool.Parse(options[4]);
                var allowDry = bool.Parse(options[5]);
                var externalAutoMode = bool.Parse(options[6]);
                var externalAutoSpeed = bool.Parse(options[7]);
                var speedCount = int.Parse(options[8]);
                var systemNr = int.Parse(options[9]);
                var externalZoneNr = int.Parse(options[10]);
                var day = float.Parse(options[11], ProsoftClass.floatFormatter);
                var night = float.Parse(options[12], ProsoftClass.floatFormatter);
                var coolNight = float.Parse(options[13], ProsoftClass.floatFormatter);
                var standby = float.Parse(options[14], ProsoftClass.floatFormatter);
                var deltaheatcool = float.Parse(options[15], ProsoftClass.floatFormatter);
                var analogdelta = float.Parse(options[16], ProsoftClass.floatFormatter);
                var stepsize = float.Parse(options[17], ProsoftClass.floatFormatter);
                var sensmintemp = float.Parse(options[18], ProsoftClass.floatFormatter);
                var sensmaxtemp = float.Parse(options[19], ProsoftClass.floatFormatter);

                sensor.AllowHeating = allowHeating;
                sensor.AllowCooling = allowCooling;
                sensor.AllowVentilation = allowVentilation;
                sensor.AllowDry = allowDry;
                sensor.ExternalAutoMode = externalAutoMode;
                sensor.ExternalAutoSpeed = externalAutoSpeed;
                sensor.SpeedCount = speedCount;
                sensor.SystemNr = systemNr;
                sensor.mExternalZoneNr = externalZoneNr;
                sensor.Day = day;
                sensor.Night = night;
                sensor.CoolNight = coolNight;
                sensor.Standby = standby;
                sensor.DeltaHeatCool = deltaheatcool;
                sensor.AnalogDelta = analogdelta;
                sensor.StepSizeResolution = stepsize;
                sensor.SensMinTemp = sensmintemp;
                sensor.SensMaxTemp = sensmaxtemp;

                // Index 20 is parsed only after the earlier values were assigned. A line one token
                // short therefore throws here with the sensor already partly updated.
                var uncontrollableMode = bool.Parse(options[20]);
                sensor.UncontrollableMode = uncontrollableMode;
            }
            else if (options[1] == "m")
            {
            }
            else if (options[1] == "pl")
            {
            }
            else
            {
                throw new NotImplementedException("Unknown options " + options[1] +
                    " to apply to sensor " + sensor.Name);
            }
            return sensor;
        }
        /// <summary>
        /// "pr" reads the icon at index 2 and rooms from index 3 on. "sip" stores four strings
        /// exactly as given.
        /// </summary>
        private TTVideoDoorPhone ApplyOptions(String[] options, TTVideoDoorPhone camera)
        {
            if (options[1] == "pr")
            {
                var icon = int.Parse(options[2]);
                camera.Icon = icon;

                foreach (var room in options.Skip(3))
                {
                    var r = int.Parse(room);
                    camera.Room.Add(r);
                }
            }
            else if (options[1] == "sip")
            {
                var callId = options[2];
                var dtmfTalk = options[3];
                var dtmfStop = options[4];
                var dtmfDoor = options[5];
                camera.CallID = callId;
                camera.DTMFTalk = dtmfTalk;
                camera.DTMFStop = dtmfStop;
                camera.DTMFDoor = dtmfDoor;
            }
            else
            {
                throw new NotImplementedException("Unknown options " + options[1] +
                    " to apply to sensor " + camera.Name);
            }
            return camera;
        }
        /// <summary>
        /// parts[6] is the button type code, parts[7] the bistable flag and parts[8] the include in
        /// reset visible flag.
        /// </summary>
        private TTButton CreateButton(Interface inputInterface, byte deviceType, string name,
            int indexOnInterface,
            short load, String[] parts)
        {
            var type = int.Parse(parts[6]);

            //if the interface options match these values, it's a motion sensor interface. Commission software always creates 8 buttons, but only shows motion button when this is the case
            if (type == 10) // light-intensity item: MotionDetectorButton code
            {
                // Type 10 becomes 3 only on IXRS, IXRD and IXRSND interfaces; on other interface
                // kinds it stays 10.
                if (inputInterface.Kind == Interfaces.IXRS || inputInterface.Kind == Interfaces.IXRD ||
                    inputInterface.Kind == Interfaces.IXRSND)
                {
                    type = 3; // internal item: NoOptionsButton code, it offers no option switches
                }
            }
            var button = TTButtonEx.CreateButton(type, indexOnInterface, deviceType,
                inputInterface.BusAddress.CentralUnit, load, name);
            // Only the exact text "1" makes the button bistable. "true", "01" or any other text
            // leaves it non-bistable without an error.
            var isBistable = parts[7] == "1" ? true : false;
            var includeInResetVisible = bool.Parse(parts[8]);
            button.IsBistable = isBistable;
            button.IncludeInResetVisible = includeInResetVisible;
            return button;
        }

        /// <summary>
        /// The address combines the interface's central unit, the ACCESS_CONTROL function code and
        /// the load.
        /// </summary>
        private TTAccessControl CreateAccessControl(Interface inputInterface,
            string name,
            int indexOnInterface,
            short load, String[] parts)
        {
            return new TTAccessControl(name, new TTAdres(inputInterface.BusAddress.CentralUnit, (byte)Functions.ACCESS_CONTROL, load));
        }
        /// <summary>
        /// parts[6] picks the display type that TTDisplayEx.CreateDisplay builds.
        /// </summary>
        private TTDisplay CreateDisplay(Interface inputInterface, byte deviceType, string name,
            int indexOnInterface,
            short load, String[] parts)
        {
            var type = int.Parse(parts[6]);
            var display = TTDisplayEx.CreateDisplay(type, indexOnInterface, deviceType,
                inputInterface.BusAddress.CentralUnit, load, name);
            return display;
        }
        /// <summary>
        /// The address combines the interface's central unit, the Buzzer function code and the
        /// load.
        /// </summary>
        private TTBuzzer CreateBuzzer(Interface inputInterface, byte deviceType, string name,
            int indexOnInterface,
            short load, String[] parts)
        {
            var buzzer = new TTBuzzer(new TTAdres(inputInterface.BusAddress.CentralUnit, (byte)Functions.Buzzer, load));
            return buzzer;
        }

        /// <summary>
        /// Works like CreateButton but never remaps type 10. parts[7] goes through int.Parse, so
        /// non-numeric text throws and any number other than 1 means non-bistable.
        /// </summary>
        private TTButton CreateDigitalInput(Interface inputInterface, byte deviceType, string name,
           int indexOnInterface,
           short load, String[] parts)
        {
            var button = TTButtonEx.CreateButton(int.Parse(parts[6]), indexOnInterface, deviceType,
                inputInterface.BusAddress.CentralUnit, load, name);
            if (int.Parse(parts[7]) == 1)
            {
                button.IsBistable = true;
            }
            else
            {
                button.IsBistable = false;
            }
            var includeInResetVisible = bool.Parse(parts[8]);
            button.IncludeInResetVisible = includeInResetVisible;
            return button;
        }

        /// <summary>
        /// The factory builds the interface from name, kind and bus address, and the TTAdres is
        /// assigned afterwards.
        /// </summary>
        private InputInterface CreateInputInterface(int kind, string name, BusAdres busAdres, TTAdres adress)
        {
            var inputInterface = InputInterface.CreateInputInterface(name, kind, busAdres);
            inputInterface.Address = adress;
            return inputInterface;
        }

        private be.cyladex.nbtfile.doip.interfaces.OutputInterface CreateOutputInterface(
            int kind,
            string name,
            BusAdres busAdres,
            TTAdres adress)
        {
            return new be.cyladex.nbtfile.doip.interfaces.OutputInterface(name, kind, busAdres)
            { Address = adress };
        }
        /// <summary>
        /// lines[5] picks the dimmer: "b" basic, "d" DALI, "g" group. The group constructor takes
        /// central unit before load, while the other two take load first.
        /// </summary>
        private TTDevice CreateTunableWhite(byte centralUnit, short load, String name, string[] lines)
        {
            var dimmerType = lines[5];
            if (dimmerType == "b")
            {
                return new TTBasicTcDimmer(name, load, centralUnit);
            }
            if (dimmerType == "d")
            {
                return new TTDaliTcDimmer(name, load, centralUnit);
            }
            if (dimmerType == "g")
            {
                return new TTTCDimmerGroup(name, centralUnit, load);
            }
            throw new NotImplementedException("tunable white  type not yet implemented " + dimmerType);
        }

        private TTDaylightSinusCurveFunction CreateDaylightSinusCurveFunction(byte centralUnit, short load, String name)
        {
            return new TTDaylightSinusCurveFunction(name, centralUnit, load);
        }
        /// <summary>
        /// lines[5] sets Toggle through bool.Parse, and the caller's function byte becomes the
        /// mood's function code.
        /// </summary>
        private TTLocalMood CreateStepFunction(byte function, byte centralUnit, short load, String name, string[] lines)
        {
            var toggle = bool.Parse(lines[5]);
            return new TTLocalMood(name, load, centralUnit, function)
            {
                Toggle = toggle
            };
        }
        private TTLocalMood CreateLocalMood(byte centralUnit, short load, String name, string[] lines)
        {
            return new TTLocalMood(name, load, centralUnit, (int)Functions.LMD);
        }
        /// <summary>
        /// The two trailing zeros are replaced later by icon and room when a "p" option line
        /// reaches ApplyOptions.
        /// </summary>
        private TTVentilationEngine CreateVentilationEngine(byte centralUnit, short load, string name, string[] lines)
        {
            return new TTVentilationEngine(name, centralUnit, load, 0, 0);
        }

        private TTGeneralMood CreateGeneralMood(byte centralUnit, short load, String name, string[] lines)
        {
            return new TTGeneralMood(name, centralUnit, load);
        }

        /// <summary>
        /// The constructor receives 1 as central unit, and the initializer then replaces it with
        /// centralUnit. Repeat stays false when lines has only five entries.
        /// </summary>
        private TTLocalMood CreateTimedLocalMood(byte centralUnit, short load, String name, string[] lines)
        {
            var repeat = false;
            if (lines.Length > 5) repeat = bool.Parse(lines[5]);
            return new TTLocalMood(name, load, 1, (int)Functions.TLM)
            {
                Centrale = centralUnit,
                Repeate = repeat,
            };
        }

        private TTAstroClock CreateAstroClock(byte centralUnit, short load, String name, string[] lines)
        {
            var adres = new TTAdres(centralUnit, (int)Functions.ASTRO_CLOCK, load);
            // lines[5] and lines[6] are parsed as doubles with the same culture-independent
            // formatter.
            return new TTAstroClock(name, adres, double.Parse(lines[5], ProsoftClass.floatFormatter), double.Parse(lines[6], ProsoftClass.floatFormatter));
        }
        /// <summary>
        /// The on and off integers from lines[5] and lines[6] are merged into one setting by
        /// TTProcesFnc.combineSeperateSettings. Both function sets start as TTFncSet.Empty.
        /// </summary>
        private TTProcesFnc CreateProcessFunction(byte centralUnit, short load, String name, string[] lines)
        {
            var adres = new TTAdres(centralUnit, (int)Functions.PROCES, load);
            var on = int.Parse(lines[5]);
            var off = int.Parse(lines[6]);
            return new TTProcesFnc(name, adres, TTFncSet.Empty, TTFncSet.Empty, TTProcesFnc.combineSeperateSettings(on, off));
        }
        private TTIfElseFnc CreateIfThenElseFunction(byte centralUnit, short load, string name)
        {
            var adres = new TTAdres(centralUnit, (int)Functions.IFELSE, load);
            return new TTIfElseFnc(name, adres);
        }
        private TTSharedOutput CreateSharedOutput(byte centralUnit, short load, string name)
        {
            var adres = new TTAdres(centralUnit, (int)Functions.SHARED_OUTPUT, load);
            return new TTSharedOutput(name, adres);
        }
        private TTAudioZone CreateAudioZone(byte centralUnit, short load, string name)
        {
            return new TTAudioZone(name, centralUnit, load);
        }

        /// <summary>
        /// Reads the sensor type from parts[6]. The type is set before SetSensorDefaults is called
        /// with two null arguments.
        /// </summary>
        private TTSensor CreateSensor(byte centralUnit, short load, string name, string[] parts)
        {
            var sensorType = int.Parse(parts[6]);

            var sensor = new TTSensor(name, centralUnit, load);
            sensor.SetType(sensorType);
            sensor.SetSensorDefaults(null, null);
            return sensor;
        }

        /// <summary>
        /// Packs the central unit into the top byte, a fixed 0x77 into bits 16 to 23 and the load
        /// as 16 bits into the low half. For example, unit 2 with load 5 gives 0x02770005.
        /// </summary>
        private short GetUniqueAudioSourceLoad(byte centralUnit, short load)
        {
            var key = (centralUnit << 24) | (0x00770000) | (ushort)load;
            var tracked = key;
            // Add returns false when the packed value is already recorded, so the load is raised
            // by one until a free value is found. For example, if loads 5 and 6 are taken, load 7
            // is returned. Each value claimed here stays recorded for later calls.
            while (!_usedAudioSourceAddresses.Add(tracked))
            {
                load++;
                tracked = (centralUnit << 24) | (0x00770000) | (ushort)load;
            }
            // A mapping is stored only when the load moved, keyed by the packed value the line
            // first asked for.
            if (tracked != key)
                _remappedAudioSourceAddresses[key] = tracked;
            return load;
        }

        /// <summary>
        /// Walks every AlbeNorInterface in the list, down through its IR table outputs and serial
        /// devices. Any source entry equal to an original packed key is replaced with the packed
        /// key that was actually allocated. This only has effect after the audio sources were
        /// created.
        /// </summary>
        private void RemapStaleAudioSourceReferences(List<T> currentList)
        {
            foreach (var device in currentList.OfType<AlbeNorInterface>())
            {
                //Remaps stale IR table references from an old load to the new allocation
                if (device.IRtable != null)
                    foreach (var output in device.IRtable.mOutputs)
                        foreach (var serialdevice in output.mDevices)
                            for (int i = 0; i < serialdevice.mSources.Count; i++)
                            {
                                // An indexed loop is used because the list element is replaced in
                                // place, which a foreach variable cannot do. Entries with no
                                // mapping are left as they are.
                                if (_remappedAudioSourceAddresses.TryGetValue(serialdevice.mSources[i], out var newRef))
                                    serialdevice.mSources[i] = newRef;
                            }
            }
        }

        /// <summary>
        /// Reads lines[6] to lines[15] in fixed order: device id, feedback, source type,
        /// next/previous support, preselect, RDS, picture key, brand, type and preset count.
        /// </summary>
        private TTAudioSource CreateAudioSource(byte centralUnit, short load, String name, string[] lines)
        {
            var underlyingDeviceId = lines[6];
            var hasFeedback = bool.Parse(lines[7]);
            var audioSourceType = int.Parse(lines[8]);
            var supportNextPrevious = int.Parse(lines[9]);
            var supportPreselect = bool.Parse(lines[10]);
            var supportRdsInfo = bool.Parse(lines[11]);
            var pictureKey = int.Parse(lines[12]);
            var brand = lines[13];
            var type = lines[14];
            if (brand.Equals("CYLADEX") && type.Equals("TDS14260: CHORUS 260"))    // Fout type ingegeven in Tdc, tijdelijke fix
                type = "CHORUS 260";
            var nrOfPresets = int.Parse(lines[15]);

            // Only a source named exactly "OTHER" is looked up. When its brand and type resolve to
            // an amplifier input with that name, the input number replaces the picture key from
            // lines[12].
            if (name == "OTHER" && TryGetTemplateNrOnDevice(brand, type, name, out var overridenTemplateNr))
            {
                pictureKey = overridenTemplateNr;
            }

            // Creates one preset per counted entry, numbered from 0 and with an empty name. A
            // count of 0 gives an empty array.
            var presets = new TTPreset[nrOfPresets];
            for (byte i = 0; i < presets.Length; i++)
                presets[i] = new TTPreset(i, "");

            // Source type and next/previous support are cast from ints without checking that the
            // enum defines them.
            var source = new TTAudioSource(name, load, centralUnit, supportPreselect, supportRdsInfo,
                pictureKey, brand, type, presets)
            {
                UnderlayingDeviceId = underlyingDeviceId,
                HasFeedback = hasFeedback,
                AudioSourceType = (TTAudioSource.TTAudioSourceType)audioSourceType,
                SupportNextPrevious = (TTAudioSource.TTNextPreviousSupport)supportNextPrevious
            };

            return source;
        }

        // Determines the Nr. on a table that a normally non-selectable input is
        private bool TryGetTemplateNrOnDevice(string brand, string type, string sourceName, out int nrOnDevice)
        {
            // Every early return leaves nrOnDevice at 0. The brand, the type and the amplifier
            // check must all succeed before any inputs are searched.
            nrOnDevice = 0;

            if (!SerialLibrary.mSerialBrands.TryGetValue(brand, out SerialBrand serialBrand))
                return false;

            if (!serialBrand.mTypes.TryGetValue(type, out SerialType serialType))
                return false;

            if (!(serialType is SerialTypeAmplifier serialTypeAmp))
                return false;

            // FirstOrDefault returns a default pair with a null Value when no input name matches,
            // which is why Value is tested next. When several inputs share the name, the first one
            // in enumeration order wins.
            var inputEntry = serialTypeAmp.GetInputs().FirstOrDefault(x => x.Value.Item1 == sourceName);

            if (inputEntry.Value is null)
                return false;

            nrOnDevice = inputEntry.Key;
            return true;
        }

        private TTCondition CreateConditionFunction(byte centralUnit, short load, String name)
        {
            var adres = new TTAdres(centralUnit, (int)Functions.COND, load);
            return new TTCondition(name, adres);
        }
        /// <summary>
        /// Icon and room start at 0 and are filled in by the TTTimedFnc ApplyOptions overload.
        /// </summary>
        private TTTimedFnc CreateTimedFunction(byte centralUnit, short load, String name)
        {
            return new TTTimedFnc(name, centralUnit, load, 0, 0);
        }
        private TTMessage CreateMessage(byte centralUnit, short load, String name, string[] lines)
        {
            var beeps = lines[5];
            // lines[5] holds the beep count and must be an integer.
            var msg = new TTMessage(load, centralUnit) { Name = name, Beeps = int.Parse(beeps), };
            return msg;
        }
        private TTAlarm CreateAlarm(byte centralUnit, short load, String name, string[] lines)
        {
            var beeps = lines[5];
            // The beep count comes from lines[5]. Its LCD interface list is filled later by an
            // "li" option line.
            var alarm = new TTAlarm(load, centralUnit) { Name = name, Beeps = int.Parse(beeps) };
            return alarm;
        }
        private TTEmail CreateEmail(byte centralUnit, short load, String name, string[] lines)
        {
            var email = new TTEmail(load, centralUnit) { Name = name };
            return email;
        }

        /// <summary>
        /// lines[5] is cast to ClockTableTypes without a range check, and lines[6] is the force
        /// sync flag.
        /// </summary>
        private TTClockTable CreateClockTable(byte centralUnit, short load, String name, string[] lines)
        {
            var adres = new TTAdres(centralUnit, (int)Functions.CLOCK_TABLE, load);
            var deviceType = (ClockTableTypes)int.Parse(lines[5]);
            var forceSync = bool.Parse(lines[6]);

            var const_name_ClockTableName = name;
            return new TTClockTable(adres, const_name_ClockTableName, deviceType, forceSync);
        }

        private TTTransFnc CreateTransparentFunction(byte centralUnit, short load, String name)
        {
            return new TTTransFnc(name, centralUnit, load);
        }
        /// <summary>
        /// lines[5] picks the dimmer: "r" plain RGB, "d" DALI, "g" group. As with tunable white,
        /// the group constructor takes central unit before load.
        /// </summary>
        private TTScreenDevice CreateRgb(byte centralUnit, short load, String name, string[] lines)
        {
            var dimmerType = lines[5];
            if (dimmerType == "r")
            {
                return new TTRGBDimmer(name, load, centralUnit);
            }
            if (dimmerType == "d")
            {
                return new TTDaliRGBDimmer(name, load, centralUnit);
            }
            if (dimmerType == "g")
            {
                return new TTRgbDimmerGroup(name, centralUnit, load);
            }
            throw new NotImplementedException("tunable white  type not yet implemented " + dimmerType);
        }

        /// <summary>
        /// Unlike the overload taking a central unit, this reads the sensor type from parts[7] and
        /// stores parts[9] as MasterIndexOnInterface. Only the interface's central unit is taken
        /// from the interface.
        /// </summary>
        private TTSensor CreateSensor(Interface inputInterface,
            string name,
            int indexOnInterface,
            short load, String[] parts)
        {
            var sensorType = int.Parse(parts[7]);
            var deviceType = int.Parse(parts[9]);
            var sensor = new TTSensor(name, inputInterface.BusAddress.CentralUnit, load)
            {
                IndexOnInterface = indexOnInterface,
                MasterIndexOnInterface = deviceType,
            };
            sensor.SetType(sensorType);
            sensor.SetSensorDefaults(null, null);
            return sensor;
        }
    }
}
