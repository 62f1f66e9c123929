/*
 * Turns the split fields of one INI-style configuration line into changes on the interface, device
 * or function set read before it. Each Read method gets the line's fields and the object earlier
 * lines produced. It switches on that object's runtime type and passes the fields to a
 * type-specific ApplyFunctionSet or ApplyOptions overload. The overloads write parsed values into
 * the target and return the target, a new function set, or the shared Skip or Collapse marker. The
 * Read methods pass that result back to their caller. Unknown tags and unhandled target types end
 * in NotImplementedException.
 */
using be.cyladex.nbtfile.devices;
using be.cyladex.nbtbase.classes;
using be.cyladex.NbtSerializers.Extensions;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reactive.Subjects;

namespace be.cyladex.NbtSerializers.Reader
{

    using nbtbase.extensions;
    using nbtbase.interfaces;

    using nbtfile.doip;
    using nbtfile.doip.buttons;
    using nbtfile.doip.motors;
    using nbtfile.doip.interfaces;

    using ttmotorgroup = nbtfile.doip.TTMotorGroup;

    public abstract partial class IniReaderDoipConfigBase<T> : IDoipConfigReader<T>, ILogProvider where T : class
    {
        #region consumable classes for code readability

        /// <summary>
        /// Empty marker types; only their instances below carry meaning, as return values that are
        /// not a configuration object.
        /// </summary>
        public class SkipDevice { }
        public class CollapseDevice { }

        #endregion

        #region consumable objects

        /// <summary>
        /// Returned where a line is accepted but yields no new object, such as a function-set line
        /// of a display or audio device, or an output line already written into a dimmer. As a
        /// static field of a generic class there is one instance per type argument T, so a
        /// reference comparison only matches the Skip of the same closed type.
        /// </summary>
        public static readonly SkipDevice Skip = new SkipDevice();
        /// <summary>
        /// Returned by ReadModule for every module line, whether or not the line changed anything.
        /// </summary>
        public static readonly CollapseDevice Collapse = new CollapseDevice();

        #endregion

        #region private enumerations

        private enum Mode { ADD, REPLACE, DELETE }

        #endregion

        #region function set

        /// <summary>
        /// Dispatches a function-set line to the ApplyFunctionSet overload for the type of the last
        /// interface or device. Cases are tried top to bottom and the first matching type wins, so
        /// a more derived type has to stand above its base. Thirteen overloads also get
        /// previousFunctionset, the set read before this line; the others only see the line. A type
        /// no case matches throws NotImplementedException. A null target matches no type pattern
        /// either, and then the GetType call in the message throws NullReferenceException instead.
        /// </summary>
        private object ReadFunctionSet(string[] line, object lastInterfaceOrDevice, TTFncSet previousFunctionset)
        {
            switch (lastInterfaceOrDevice)
            {
                case TTMotorBase ttMotorBase:
                    return ApplyFunctionSet(line, ttMotorBase);
                case TTAccessControl ttAccessControl:
                    return ApplyFunctionSet(line, ttAccessControl);
                case MotionDetectorButton motionDetectorButton:
                    return ApplyFunctionSet(line, motionDetectorButton);
                case TTButton ttButton:
                    return ApplyFunctionSet(line, ttButton);
                case TTFanFnc ttFanFnc:
                    return ApplyFunctionSet(line, ttFanFnc, previousFunctionset);
                case TTCLCFunction ttCLCFunction:
                    return ApplyFunctionSet(line, ttCLCFunction, previousFunctionset);
                case TTSharedOutput ttSharedOutput:
                    return ApplyFunctionSet(line, ttSharedOutput, previousFunctionset);
                case TTFanCoil ttFanCoil:
                    return ApplyFunctionSet(line, ttFanCoil);
                case TTSensor ttSensor:
                    return ApplyFunctionSet(line, ttSensor, previousFunctionset);
                case TTChart ttChart:
                    return ApplyFunctionSet(line, ttChart);
                case TTDimmer ttDimmer:
                    return ApplyFunctionSet(line, ttDimmer);
                case TTTimedFnc ttTimedFnc:
                    return ApplyFunctionSet(line, ttTimedFnc, previousFunctionset);
                case TTMotionDetector ttMotionDetector:
                    return ApplyFunctionSet(line, ttMotionDetector, previousFunctionset);
                case TTRelay ttRelay:
                    return ApplyFunctionSet(line, ttRelay);
                case TTCalculation ttCalculation:
                    return ApplyFunctionSet(line, ttCalculation);
                case TTDaliTcDimmer ttDaliTcDimmer:
                    return ApplyFunctionSet(line, ttDaliTcDimmer);
                case TTBasicTcDimmer ttBasicTcDimmer:
                    return ApplyFunctionSet(line, ttBasicTcDimmer);
                case TTTCDimmerGroup ttTcDimmerGroup:
                    return ApplyFunctionSet(line, ttTcDimmerGroup);
                case TTDaliRGBDimmer ttDaliRGBDimmer:
                    return ApplyFunctionSet(line, ttDaliRGBDimmer);
                case TTRGBDimmer ttTriColoDimmer:
                    return ApplyFunctionSet(line, ttTriColoDimmer);
                case TTRgbDimmerGroup ttTriColorDimmerGroup:
                    return ApplyFunctionSet(line, ttTriColorDimmerGroup);
                case TTLocalMood ttLocalMood:
                    return ApplyFunctionSet(line, ttLocalMood, previousFunctionset);
                case TTGeneralMood ttGeneralMood:
                    return ApplyFunctionSet(line, ttGeneralMood);
                case TTClockLine ttClockLine:
                    return ApplyFunctionSet(line, ttClockLine);
                case TTRegime ttRegime:
                    return ApplyFunctionSet(line, ttRegime, previousFunctionset);
                case TTFan ttFan:
                    return ApplyFunctionSet(line, ttFan, previousFunctionset);
                case TTRegimeGroup ttRegimeGroup:
                    return ApplyFunctionSet(line, ttRegimeGroup, previousFunctionset);
                case TTAstroClock ttAstroClock:
                    return ApplyFunctionSet(line, ttAstroClock);
                case TTMessage ttMessage:
                    return ApplyFunctionSet(line, ttMessage);
                case TTTransFnc ttTransFnc:
                    return ApplyFunctionSet(line, ttTransFnc, previousFunctionset);
                case TTProcesFnc ttProcesFnc:
                    return ApplyFunctionSet(line, ttProcesFnc, previousFunctionset);
                case TTCondition ttCondition:
                    return ApplyFunctionSet(line, ttCondition);
                case TTIfElseFnc ttIfElseFnc:
                    return ApplyFunctionSet(line, ttIfElseFnc, previousFunctionset);
                case TTVideoDoorPhone ttVideoDoorPhone:
                    return ApplyFunctionSet(line, ttVideoDoorPhone);
                case TTOledDisplay ttOledDisplay:
                    return ApplyFunctionSet(line, ttOledDisplay);
                case TTTftDisplay ttTftDisplay:
                    return ApplyFunctionSet(line, ttTftDisplay);
                case TT4TempDisplay tt4TempDisplay:
                    return ApplyFunctionSet(line, tt4TempDisplay);
                case TT6TempDisplay tt6TempDisplay:
                    return ApplyFunctionSet(line, tt6TempDisplay);
                case TTDimGroup ttDimGroup:
                    return ApplyFunctionSet(line, ttDimGroup);
                case ttmotorgroup ttMotorGroup:
                    return ApplyFunctionSet(line, ttMotorGroup);
                case CentralUnit ttCentralUnit:
                    return ApplyFunctionSet(line, ttCentralUnit);
                case TTSystemService ttSystemService:
                    return ApplyFunctionSet(line, ttSystemService);
                case TTCPConnector ttCPConnector:
                    return ApplyFunctionSet(line, ttCPConnector);
                case TTSolarPanelDevice ttSolarPanel:
                    return ApplyFunctionSet(line, ttSolarPanel);
                case TTSmartBatteryDevice ttSmartBatteryDevice:
                    return ApplyFunctionSet(line, ttSmartBatteryDevice);
                case TTVentilationEngine ttVentilationEngine:
                    return ApplyFunctionSet(line, ttVentilationEngine);
                case TTVentilation ttVentilation:
                    return ApplyFunctionSet(line, ttVentilation);

                // These display, audio, e-mail, buzzer and LED types take no data from a
                // function-set line; the fields are not read and Skip is returned.
                case TTGuiLCD:
                    return Skip;
                case TTLatusDisplay:
                    return Skip;
                case TTOpusLCD:
                    return Skip;
                case TTPentusLCD:
                    return Skip;
                case TTAudioZone:
                    return Skip;
                case TTAudioSource:
                    return Skip;
                case TTEmail:
                    return Skip;
                case TTBuzzer:
                    return Skip;
                case TTRGBLed:
                    return Skip;

                // Reached by any type not listed above, including subclasses only of types that
                // are not listed.
                default:
                    throw new NotImplementedException($@"Parsing functionset for interface or device of type {lastInterfaceOrDevice.GetType().Name} is not implemented");
            }
        }

        #endregion

        #region module

        /// <summary>
        /// Reads a module line for a sensor or a fan and always returns Collapse. For a sensor,
        /// field 1 picks heating (h), cooling (c), venting (v) or drying (d). Field 5 holds an
        /// output type number that ToFunctions turns into a function code. Any other tag, and any
        /// target that is neither sensor nor fan, leaves everything unchanged. For a fan, field 2
        /// is cast to FanControlType; a cast from int keeps any value, named member or not.
        /// </summary>
        private object ReadModule(string[] parts, object lastInterfaceOrDevice)
        {
            switch (lastInterfaceOrDevice)
            {
                case TTSensor ttSensor:
                    // Tags are compared exactly and case-sensitively, so "H" or "heat" falls
                    // through and changes nothing.
                    if (parts[1] == "h" || parts[1] == "c" || parts[1] == "v" || parts[1] == "d")
                    {
                        var mtd = parts[1];
                        // Parsed for all four tags, so a v or d line still needs a numeric field
                        // 5, or int.Parse throws before the tag switch runs.
                        var functionItem =  ((TTSensorEx.OutputType)int.Parse(parts[5])).ToFunctions();
                        switch (mtd)
                        {
                            case "h":
                                ttSensor.HeatingControlMethode = functionItem;
                                // A relay output drives HeatingOutput2. Dimmed control and fan
                                // coil only get the address on HeatingOutput1. Any other function
                                // sets just the method. Address fields go in the order 7, 6, 8:
                                // with field 6 = 3, field 7 = 1 and field 8 = 12 the address is
                                // TTAdres(1, 3, 12).
                                if (ttSensor.HeatingControlMethode == nbtbase.constants.Functions.TT_RELAYOUTPUT)
                                {
                                    var outputAdres = new TTAdres(byte.Parse(parts[7]), byte.Parse(parts[6]), short.Parse(parts[8]));
                                    ttSensor.HeatingOutput2.SetSourceAddress(outputAdres);

                                    // The relay output is fixed as a toggle between level 100 and
                                    // an opposite level of 0; nothing in the line sets these
                                    // values.
                                    ttSensor.HeatingOutput2.Act = nbtbase.constants.Actions.TOGGLE;
                                    ttSensor.HeatingOutput2.Lvl = 100;
                                    ttSensor.HeatingOutput2.OppositLvl = new byte[] { 0 };
                                }
                                else if (ttSensor.HeatingControlMethode == nbtbase.constants.Functions.DIMMED_CONTROL || ttSensor.HeatingControlMethode == nbtbase.constants.Functions.FAN_COIL)
                                {
                                    var outputAdres = new TTAdres(byte.Parse(parts[7]), byte.Parse(parts[6]), short.Parse(parts[8]));
                                    ttSensor.HeatingOutput1.SetSourceAddress(outputAdres);

                                }
                                break;
                            case "c":
                                ttSensor.CoolingControlMethode = functionItem;
                                // Same as heating, on the cooling outputs: a relay output goes to
                                // CoolingOutput2 with the fixed toggle levels, dimmed control or
                                // fan coil to CoolingOutput1.
                                if (ttSensor.CoolingControlMethode == nbtbase.constants.Functions.TT_RELAYOUTPUT)
                                {
                                    var outputAdres = new TTAdres(byte.Parse(parts[7]), byte.Parse(parts[6]), short.Parse(parts[8]));
                                    ttSensor.CoolingOutput2.SetSourceAddress(outputAdres);
                                    ttSensor.CoolingOutput2.Act = nbtbase.constants.Actions.TOGGLE;
                                    ttSensor.CoolingOutput2.Lvl = 100;
                                    ttSensor.CoolingOutput2.OppositLvl = new byte[] { 0 };
                                }
                                else if (ttSensor.CoolingControlMethode == nbtbase.constants.Functions.DIMMED_CONTROL || ttSensor.CoolingControlMethode == nbtbase.constants.Functions.FAN_COIL)
                                {
                                    var outputAdres = new TTAdres(byte.Parse(parts[7]), byte.Parse(parts[6]), short.Parse(parts[8]));
                                    ttSensor.CoolingOutput1.SetSourceAddress(outputAdres);
                                }
                                break;
                            // Venting and drying only store the function code; any output fields
                            // on these lines are not read.
                            case "v":
                                ttSensor.VentingControlMethode = functionItem;
                                break;
                            case "d":
                                ttSensor.DryingControlMethode = functionItem;
                                break;
                        }
                    }
                    break;
                case TTFan ttFan:
                    // Field 2 here, not field 5 as for a sensor, and the tag in field 1 is not
                    // looked at.
                    ttFan.VentilationControlType = (nbtbase.constants.FanControlType)int.Parse(parts[2]);
                    break;
            }

            // Returned even when the target was neither sensor nor fan, so an unmatched module
            // line is not reported.
            return Collapse;
        }

        #endregion

        #region interface

        /// <summary>
        /// Builds an interface from a line whose fields 1 to 8 are definition address, name, bus
        /// number, target interface number, target object type, object id, object sub id and start
        /// id. Fields parsed as byte must lie in 0 to 255 and the sub id in the short range, or
        /// Parse throws OverflowException. The definition found under field 1 decides, by its Type
        /// string, whether an output or an input interface is created.
        /// </summary>
        private Interface ReadInterface(string[] line)
        {
            var address = int.Parse(line[1]);
            var name = line[2];
            var busNumber = byte.Parse(line[3]);

            var targetInterfaceNumber = int.Parse(line[4]);
            var targetObjectType = int.Parse(line[5]);

            var targetObjId = byte.Parse(line[6]);
            var targetObjectSubId = short.Parse(line[7]);
            var targetObjectStartId = byte.Parse(line[8]);

            // Bus number, target interface number and object type make up the BusAdres; the
            // address key is TTAdres(start id, object id, sub id), so field 8 goes first and field
            // 7 last.
            var targetInterface = new nbtbase.doip.BusAdres(busNumber, targetInterfaceNumber, targetObjectType);
            var key = new TTAdres(targetObjectStartId, targetObjId, targetObjectSubId);

            // A missing definition ends the read with KeyNotFoundException before any interface is
            // created; the lookup then runs a second time to get the type.
            if (_interfaceService.GetTdsInterfaceDefinition(address) == null)
            {
                throw new KeyNotFoundException($"Interface definition not found for key {address}. Please add proper configurations in the TdsCatalog.xml and TdsInterfaceConfiguration.xml");
            }

            var interfaceType = _interfaceService.GetTdsInterfaceDefinition(address).Type;

            // The Type string must match exactly, case included; any other value, such as
            // "outputinterface", throws NotImplementedException.
            switch (interfaceType)
            {
                case "OutputInterface":
                    return CreateOutputInterface(address, name, targetInterface, key);
                case "InputInterface":
                    return CreateInputInterface(address, name, targetInterface, key);
                default:
                    throw new NotImplementedException($@"Parser for inteface type {interfaceType}is not implemented");
            }
        }
        #endregion

        #region options

        /// <summary>
        /// Dispatches an options line by the type of the last object read, which may be an
        /// interface, a device or a function set. Only the TTFncSet case also gets
        /// lastInterfaceOrDevice, the interface or device read before the set. Cases run top to
        /// bottom and the first matching type wins. An unlisted type throws
        /// NotImplementedException, and a null target makes GetType in the message throw
        /// NullReferenceException.
        /// </summary>
        private object ReadOptions(string[] parts, object lastInterfaceOrDeviceOrFunctionSet, object lastInterfaceOrDevice)
        {
            switch (lastInterfaceOrDeviceOrFunctionSet)
            {
                case global::be.cyladex.nbtfile.doip.interfaces.OutputInterface outputInterface:
                    return ApplyOptions(parts, outputInterface);
                // The AlbeNorInterface overload hands its other tags on as an InputInterface, so
                // this case has to be caught ahead of the InputInterface case.
                case nbtbase.doip.interfaces.audio.AlbeNorInterface albeNorInterface:
                    return ApplyOptions(parts, albeNorInterface);
                case InputInterface inputInterface:
                    return ApplyOptions(parts, inputInterface);
                case TTMotorBase ttMotorBase:
                    return ApplyOptions(parts, ttMotorBase);
                case TTRelay ttRelay:
                    return ApplyOptions(parts, ttRelay);
                case TTDimmer ttDimmer:
                    return ApplyOptions(parts, ttDimmer);
                case TTFanCoil ttFanCoil:
                    return ApplyOptions(parts, ttFanCoil);
                case TTFncSet ttFncSet:
                    // The only overload that also gets the last interface or device.
                    return ApplyOptions(parts, ttFncSet, lastInterfaceOrDevice);
                case TTSensor ttSensor:
                    return ApplyOptions(parts, ttSensor);
                case TTAudioZone ttAudioZone:
                    return ApplyOptions(parts, ttAudioZone);
                case TTVideoDoorPhone ttVideoDoorPhone:
                    return ApplyOptions(parts, ttVideoDoorPhone);
                case TTCDimmerBase ttCDimmerBase:
                    return ApplyOptions(parts, ttCDimmerBase);
                case TTTCDimmerGroup ttTCDimmerGroup:
                    return ApplyOptions(parts, ttTCDimmerGroup);
                case TTRgbDimmerGroup ttRgbDimmerGroup:
                    return ApplyOptions(parts, ttRgbDimmerGroup);
                case DigitalInputButton digitalInputButton:
                    return ApplyOptions(parts, digitalInputButton);
                case TTButton ttButton:
                    return ApplyOptions(parts, ttButton);
                case TTRGBDimmerBase ttRGBDimmerBase:
                    return ApplyOptions(parts, ttRGBDimmerBase);
                case TTMessage ttMessage:
                    return ApplyOptions(parts, ttMessage);
                case TTFlag ttFlag:
                    return ApplyOptions(parts, ttFlag);
                case TTVentilationEngine ttVentilationEngine:
                    return ApplyOptions(parts, ttVentilationEngine);
                case TTFanFnc ttFanFnc:
                    return ApplyOptions(parts, ttFanFnc);
                case TTTimedFnc ttTimedFnc:
                    return ApplyOptions(parts, ttTimedFnc);
                case TTLocalMood ttLocalMood:
                    return ApplyOptions(parts, ttLocalMood);
                case TTGeneralMood ttGeneralMood:
                    return ApplyOptions(parts, ttGeneralMood);
                case TTClockLine ttClockLine:
                    return ApplyOptions(parts, ttClockLine);
                case TTCLCFunction ttCLCFunction:
                    return ApplyOptions(parts, ttCLCFunction);
                case TTRegime ttRegime:
                    return ApplyOptions(parts, ttRegime);
                case TTDimGroup ttDimGroup:
                    return ApplyOptions(parts, ttDimGroup);
                case ttmotorgroup ttMotorGroup:
                    return ApplyOptions(parts, ttMotorGroup);
                case TTAlarm ttAlarm:
                    return ApplyOptions(parts, ttAlarm);
                case TTFan ttFan:
                    return ApplyOptions(parts, ttFan);
                case CentralUnit ttCentralUnit:
                    return ApplyOptions(parts, ttCentralUnit);
                default:
                    throw new NotImplementedException($@"Parsing options for interface or device of type {lastInterfaceOrDeviceOrFunctionSet.GetType().Name} is not implemented");
            }
        }

        #endregion

        #region function sets of tunable white, rgb, moods, astro clock, message and dim group

        /// <summary>
        /// Only the "O" tag is read. Field 3 sets Centrale and field 4 sets Load of DaliDimmer;
        /// field 2 is not read. Any other tag throws NotImplementedException.
        /// </summary>
        private object ApplyFunctionSet(string[] functionSet, TTDaliTcDimmer dimmer)
        {
            // "-;O;221;centrale;load;d": the one DALI output of the dimmer. The writer puts 221 where
            // the function stands; the output keeps its dimmer function (2), which couples it to its dimmer.
            if (functionSet[1] == "O")
            {
                dimmer.DaliDimmer.Centrale = byte.Parse(functionSet[3]);
                dimmer.DaliDimmer.Load = short.Parse(functionSet[4]);
                return Skip;
            }

            throw new NotImplementedException($"Unknown Function set {functionSet[1]} to apply to tunable white {dimmer.Name}");
        }

        /// <summary>
        /// Fields 2 to 4 set WarmWhite and fields 6 to 8 set ColdWhite, each as function, Centrale
        /// and Load. Field 5, the tag between them, is not read. A line shorter than nine fields
        /// throws IndexOutOfRangeException, and a function above 255 throws OverflowException.
        /// </summary>
        private object ApplyFunctionSet(string[] functionSet, TTBasicTcDimmer dimmer)
        {
            // "-;O;warm fnc;centrale;load;b;cold fnc;centrale;load": warm white first, then cold.
            if (functionSet[1] == "O")
            {
                dimmer.WarmWhite.mFnc = byte.Parse(functionSet[2]);
                dimmer.WarmWhite.Centrale = byte.Parse(functionSet[3]);
                dimmer.WarmWhite.Load = short.Parse(functionSet[4]);

                dimmer.ColdWhite.mFnc = byte.Parse(functionSet[6]);
                dimmer.ColdWhite.Centrale = byte.Parse(functionSet[7]);
                dimmer.ColdWhite.Load = short.Parse(functionSet[8]);
                return Skip;
            }

            throw new NotImplementedException($"Unknown Function set {functionSet[1]} to apply to tunable white {dimmer.Name}");
        }

        /// <summary>
        /// Same fields as the DALI tunable white: fields 3 and 4 go to DaliDimmer, field 2 is not
        /// read, and other tags throw.
        /// </summary>
        private object ApplyFunctionSet(string[] functionSet, TTDaliRGBDimmer dimmer)
        {
            // "-;O;221;centrale;load;d": the one DALI output of the dimmer. The writer puts 221 where
            // the function stands; the output keeps its dimmer function (2), which couples it to its dimmer.
            if (functionSet[1] == "O")
            {
                dimmer.DaliDimmer.Centrale = byte.Parse(functionSet[3]);
                dimmer.DaliDimmer.Load = short.Parse(functionSet[4]);
                return Skip;
            }

            throw new NotImplementedException($"Unknown Function set {functionSet[1]} to apply to rgb {dimmer.Name}");
        }

        /// <summary>
        /// The triples at fields 2, 6 and 9 set Rood, Groen and Blauw. Field 5 is a tag between the
        /// first two, while the third triple follows the second directly. The line needs at least
        /// twelve fields.
        /// </summary>
        private object ApplyFunctionSet(string[] functionSet, TTRGBDimmer dimmer)
        {
            // "-;O;red fnc;centrale;load;r;green fnc;centrale;load;blue fnc;centrale;load".
            if (functionSet[1] == "O")
            {
                dimmer.Rood.mFnc = byte.Parse(functionSet[2]);
                dimmer.Rood.Centrale = byte.Parse(functionSet[3]);
                dimmer.Rood.Load = short.Parse(functionSet[4]);

                dimmer.Groen.mFnc = byte.Parse(functionSet[6]);
                dimmer.Groen.Centrale = byte.Parse(functionSet[7]);
                dimmer.Groen.Load = short.Parse(functionSet[8]);

                dimmer.Blauw.mFnc = byte.Parse(functionSet[9]);
                dimmer.Blauw.Centrale = byte.Parse(functionSet[10]);
                dimmer.Blauw.Load = short.Parse(functionSet[11]);
                return Skip;
            }

            throw new NotImplementedException($"Unknown Function set {functionSet[1]} to apply to rgb {dimmer.Name}");
        }

        /// <summary>
        /// Tags are case-sensitive: "r" fills RelayFunctionSets and "R" fills RgbFunctionSets. For
        /// r, d, m, t, R and g the parsed set is added to its list and also returned. For e it is
        /// only returned. Lines tagged b and z return Skip without being parsed, and any other tag
        /// throws.
        /// </summary>
        private object ApplyFunctionSet(string[] functionSet, TTGeneralMood generalMood)
        {
            // The tag says which list of the mood the set belongs to; "e" sets are placed in
            // Extfncs by the "o;i" line that follows them.
            switch (functionSet[1])
            {
                case "r":
                    return AddGeneralMoodFunctionSet(functionSet, generalMood.RelayFunctionSets);
                case "d":
                    return AddGeneralMoodFunctionSet(functionSet, generalMood.DimmerFunctionSets);
                case "m":
                    return AddGeneralMoodFunctionSet(functionSet, generalMood.MotorLevelFunctionSets);
                case "t":
                    return AddGeneralMoodFunctionSet(functionSet, generalMood.TunableWhiteFunctionSets);
                case "R":
                    return AddGeneralMoodFunctionSet(functionSet, generalMood.RgbFunctionSets);
                case "g":
                    return AddGeneralMoodFunctionSet(functionSet, generalMood.PartialGeneralMoods);
                case "e":
                    return _iniReadFunctionSet.GetActionFunctionSet(functionSet);
                case "b":
                case "z":
                    return Skip;
            }

            throw new NotImplementedException($"Unknown Function set {functionSet[1]} to apply to general mood {generalMood.Name}");
        }

        /// <summary>
        /// Parses the line through _iniReadFunctionSet, appends the result to target and returns
        /// what it added. A repeated line adds a second entry, because nothing checks for
        /// duplicates.
        /// </summary>
        private TTFncSet AddGeneralMoodFunctionSet(string[] functionSet, List<TTFncSet> target)
        {
            var fnc = _iniReadFunctionSet.GetActionFunctionSet(functionSet);
            target.Add(fnc);
            return fnc;
        }

        /// <summary>
        /// Only "a" sets are read. The parsed set is returned and is not stored on the clock here.
        /// </summary>
        private object ApplyFunctionSet(string[] functionSet, TTAstroClock astroClock)
        {
            // The event itself is set by the "c;a" line that follows the set.
            if (functionSet[1] == "a")
            {
                return _iniReadFunctionSet.GetActionFunctionSet(functionSet);
            }

            throw new NotImplementedException($"Unknown Function set {functionSet[1]} to apply to astro clock {astroClock.Name}");
        }

        /// <summary>
        /// An "a" line is parsed and returned without being stored on the message, as for the astro
        /// clock; other tags throw.
        /// </summary>
        private object ApplyFunctionSet(string[] functionSet, TTMessage message)
        {
            // The interface the set shows the message on is given by the "c;x" line that follows.
            if (functionSet[1] == "a")
            {
                return _iniReadFunctionSet.GetActionFunctionSet(functionSet);
            }

            throw new NotImplementedException($"Unknown Function set {functionSet[1]} to apply to message {message.Name}");
        }

        /// <summary>
        /// Each dimmer becomes TTFncSet(function, load, centrale), so centrale, which comes before
        /// load in the line, is passed last. Example: "-;O;2;1;10;g;2;1;11" adds (2, 10, 1) and (2,
        /// 11, 1). Past field 5 the line must hold whole triples, or a read past its end throws.
        /// Each line appends, so earlier entries of Dimmers are kept.
        /// </summary>
        private object ApplyFunctionSet(string[] functionSet, TTDimGroup dimGroup)
        {
            // Same layout as the other groups: the first dimmer before the "g" tag at index 5,
            // further dimmers in triples from index 6. A first function of 0 is the placeholder
            // of an empty group.
            if (functionSet[1] == "O")
            {
                var fnc = byte.Parse(functionSet[2]);
                // A 0 in field 2 skips the whole line, including any triples after the tag.
                if (fnc == 0)
                {
                    return Skip;
                }

                dimGroup.Dimmers.Add(new TTFncSet(fnc, short.Parse(functionSet[4]), byte.Parse(functionSet[3])));
                for (int i = 6; i < functionSet.Length; i += 3)
                {
                    dimGroup.Dimmers.Add(new TTFncSet(byte.Parse(functionSet[i]), short.Parse(functionSet[i + 2]), byte.Parse(functionSet[i + 1])));
                }

                return Skip;
            }

            throw new NotImplementedException($"Unknown Function set {functionSet[1]} to apply to dim group {dimGroup.Name}");
        }

        #endregion

        #region options of interfaces, outputs and functions

        /// <summary>
        /// "p" sets six start indexes from fields 2 to 7, and "c" sets fifteen counts from fields 2
        /// to 16. Each tag writes only its own fields, so a "p" line leaves the counts as they
        /// were. Any other tag throws. The interface itself is returned.
        /// </summary>
        private OutputInterface ApplyOptions(String[] options, OutputInterface outputInterface)
        {
            if (options[1] == "p")
            {
                outputInterface.RelStart = int.Parse(options[2]);
                outputInterface.DimStart = int.Parse(options[3]);
                outputInterface.MotStart = int.Parse(options[4]);
                outputInterface.FanStart = int.Parse(options[5]);
                outputInterface.RgbStart = int.Parse(options[6]);
                outputInterface.TcStart = int.Parse(options[7]);
            }
            else if (options[1] == "c")
            {
                outputInterface.RelCount = int.Parse(options[2]);
                outputInterface.DimCount = int.Parse(options[3]);
                outputInterface.MotCount = int.Parse(options[4]);
                outputInterface.FanCount = int.Parse(options[5]);
                outputInterface.RgbCount = int.Parse(options[6]);
                outputInterface.TcCount = int.Parse(options[7]);
                outputInterface.InpCount = int.Parse(options[8]);
                outputInterface.SensCount = int.Parse(options[9]);
                outputInterface.LcdCount = int.Parse(options[10]);
                outputInterface.BuzzerCount = int.Parse(options[11]);
                outputInterface.MotionCount = int.Parse(options[12]);
                outputInterface.AccessControlCount = int.Parse(options[13]);
                outputInterface.AudZoneCount = int.Parse(options[14]);
                outputInterface.AudSourceCount = int.Parse(options[15]);
                outputInterface.OtherCount = int.Parse(options[16]);
            }
            else
            {
                throw new NotImplementedException("Unknown options " + options[1] +
                                                  " to apply to output interface " + outputInterface.Name);
            }

            return outputInterface;
        }

        /// <summary>
        /// "it" replaces the serial table with a new one built from the number in field 2. It must
        /// come before any "so" or "sd" line, because both read IRtable. "soN" only checks that an
        /// output with index N exists in that table. Tags not listed here go on to the
        /// InputInterface overload.
        /// </summary>
        private InputInterface ApplyOptions(String[] options, nbtbase.doip.interfaces.audio.AlbeNorInterface albeNorInterface)
        {
            if (options[1] == "it")
            {
                // Any devices already added to an earlier table are dropped with it.
                albeNorInterface.IRtable = new irtable.irtable.SerialTable(int.Parse(options[2]));
            }
            else if (options[1].StartsWith("so"))
            {
                // The output itself comes with the table of the interface type; its type is
                // fixed by that table.
                if (albeNorInterface.IRtable.mOutputs.All(x => x.mIndex != int.Parse(options[1].Substring(2))))
                {
                    throw new NotImplementedException("Unknown serial output " + options[1] + " on interface " + albeNorInterface.Name);
                }
            }
            else if (options[1].StartsWith("sd"))
            {
                // "o;sdN;output index;brand;type;other device;zoneids;...;sourceids;...".
                var output = albeNorInterface.IRtable.mOutputs.First(x => x.mIndex == int.Parse(options[2]));
                // Fields 3 and 4 are passed as brand and type, and field 5 as the other device.
                // The output above is looked up by field 2; First throws InvalidOperationException
                // when no output has that index.
                var device = new irtable.irtable.TTSerialDevice(options[3], options[4])
                {
                    mOtherDevice = int.Parse(options[5])
                };
                // Zones are the fields from index 7 up to the "sourceids" label, and sources are
                // all fields after it; field 6 is not read. Example:
                // "o;sd1;1;b;t;0;zoneids;3;4;sourceids;2" gives zones 3 and 4 and source 2. The
                // label must be present.
                var sourceStart = Array.IndexOf(options, "sourceids");
                device.mZones.AddRange(options.Skip(7).Take(sourceStart - 7).Select(int.Parse));
                device.mSources.AddRange(options.Skip(sourceStart + 1).Select(int.Parse));
                // The device is added to the output's list, so a repeated sd line adds another
                // device.
                output.mDevices.Add(device);
            }
            else
            {
                // Reached for "p", "b", "ip", "type", "t" and unknown tags; the result is the same
                // object typed as InputInterface.
                return ApplyOptions(options, (InputInterface)albeNorInterface);
            }

            return albeNorInterface;
        }

        /// <summary>
        /// "p" sets eleven start indexes from fields 2 to 12. "b" only acts on an IR_Cookie_HVAC
        /// and is ignored on other interfaces. "ip" sets the address and port of BusAddress. "type"
        /// applies only to a ModBusInterface; on any other interface it matches no branch and
        /// reaches the final throw. "t" sets Option from field 2. Unknown tags throw
        /// NotImplementedException.
        /// </summary>
        private InputInterface ApplyOptions(String[] options, InputInterface inputInterface)
        {
            if (options[1] == "p")
            {
                inputInterface.InpStart = int.Parse(options[2]);
                inputInterface.SensStart = int.Parse(options[3]);
                inputInterface.AudZoneStart = int.Parse(options[4]);
                inputInterface.AudSourceStart = int.Parse(options[5]);
                inputInterface.OtherDeviceStart = int.Parse(options[6]);
                inputInterface.LcdStart = int.Parse(options[7]);
                inputInterface.DimStart = int.Parse(options[8]);
                inputInterface.BuzzerStart = int.Parse(options[9]);
                inputInterface.AccessControlStart = int.Parse(options[10]);
                inputInterface.MotionStart = int.Parse(options[11]);
                inputInterface.VentilationStart = int.Parse(options[12]);
                // A Pentus's keys are placeholders the writer leaves out: its offsets build them
                // again, before its table puts its favourites on them.
                if (inputInterface is PentusInterface)
                {
                    // The offsets are every field from index 2 on, plus a trailing 0, so the
                    // eleven values of a standard "p" line become twelve. Initialize is called
                    // after SetStartOffsets, so it sees the new offsets.
                    inputInterface.SetStartOffsets(new InputStartOffsets(options.Skip(2).Select(int.Parse).Concat(new[] { 0 }).ToArray()));
                    inputInterface.Initialize();
                }
            }
            else if (options[1] == "b")
            {
                // The connected brand and type; an audio interface takes its device from the
                // "sd" lines instead.
                if (inputInterface is IR_Cookie_HVAC hvacInterface)
                {
                    // Brand comes from field 2 and type from field 3; no third value is read here.
                    hvacInterface.SetHVAC(new irtable.irtable.TTSerialDevice(options[2], options[3]));
                }
            }
            else if (options[1] == "ip")
            {
                // The address string is stored without checking, and field 3 must parse as an int.
                inputInterface.BusAddress.IpAddress = options[2];
                inputInterface.BusAddress.IpPort = int.Parse(options[3]);
            }
            else if (options[1] == "type" && inputInterface is ModBusInterface modBusInterface)
            {
                // Brand, serial type, interface type and slave id in one field, split by '|'.
                var type = options[2].Split('|');
                // Fewer than four parts throws IndexOutOfRangeException. Part 2 is cast to
                // ModBusInterfaceType without a range check.
                modBusInterface.BrandType = type[0];
                modBusInterface.SerialType = type[1];
                modBusInterface.TypeOfModbusInterface = (ModBusInterface.ModBusInterfaceType)int.Parse(type[2]);
                modBusInterface.SlaveId = int.Parse(type[3]);
            }
            else if (options[1] == "t")
            {
                inputInterface.Option = int.Parse(options[2]);
            }
            else
            {
                throw new NotImplementedException("Unknown options " + options[1] +
                                                  " to apply to input interface " + inputInterface.Name);
            }

            return inputInterface;
        }

        /// <summary>
        /// Only "p" is known: field 2 is the icon and field 3 the room.
        /// </summary>
        private TTMotorBase ApplyOptions(String[] options, TTMotorBase motor)
        {
            if (options[1] == "p")
            {
                motor.Icon = int.Parse(options[2]);
                motor.Room = int.Parse(options[3]);
            }
            else
            {
                throw new NotImplementedException("Unknown options " + options[1] +
                                                  " to apply to motor " + motor.Name);
            }

            return motor;
        }

        /// <summary>
        /// "p" also reads power from field 4 and the option from field 5. bool.Parse accepts only
        /// "True" or "False", in any case and with surrounding spaces, so 0 or 1 throws
        /// FormatException.
        /// </summary>
        private TTRelay ApplyOptions(String[] options, TTRelay relay)
        {
            if (options[1] == "p")
            {
                relay.Icon = int.Parse(options[2]);
                relay.Room = int.Parse(options[3]);
                relay.mPower = int.Parse(options[4]);
                relay.Option = bool.Parse(options[5]);
            }
            else
            {
                throw new NotImplementedException("Unknown options " + options[1] +
                                                  " to apply to relay " + relay.Name);
            }

            return relay;
        }

        /// <summary>
        /// Same four fields as a relay: icon, room, power and the option flag.
        /// </summary>
        private TTDimmer ApplyOptions(String[] options, TTDimmer dimmer)
        {
            if (options[1] == "p")
            {
                dimmer.Icon = int.Parse(options[2]);
                dimmer.Room = int.Parse(options[3]);
                dimmer.mPower = int.Parse(options[4]);
                dimmer.Option = bool.Parse(options[5]);
            }
            else
            {
                throw new NotImplementedException("Unknown options " + options[1] +
                                                  " to apply to dimmer " + dimmer.Name);
            }

            return dimmer;
        }

        /// <summary>
        /// Icon in field 2 and room in field 3; other tags throw.
        /// </summary>
        private TTFanCoil ApplyOptions(String[] options, TTFanCoil fanCoil)
        {
            if (options[1] == "p")
            {
                fanCoil.Icon = int.Parse(options[2]);
                fanCoil.Room = int.Parse(options[3]);
            }
            else
            {
                throw new NotImplementedException("Unknown options " + options[1] +
                                                  " to apply to fancoil " + fanCoil.Name);
            }

            return fanCoil;
        }

        private TTFan ApplyOptions(String[] options, TTFan fan)
        {
            // The fan writer puts the icon before the room.
            if (options[1] == "p")
            {
                fan.Icon = int.Parse(options[2]);
                fan.Room = int.Parse(options[3]);
            }
            else
            {
                throw new NotImplementedException("Unknown options " + options[1] +
                                                  " to apply to fan " + fan.Name);
            }

            return fan;
        }

        /// <summary>
        /// Field 4, read with bool.Parse, sets IsDefaultUsedForDayLightCurve next to icon and room,
        /// so a group-style line would need True or False there too.
        /// </summary>
        private TTCDimmerBase ApplyOptions(String[] options, TTCDimmerBase tunableWhite)
        {
            if (options[1] == "p")
            {
                tunableWhite.Icon = int.Parse(options[2]);
                tunableWhite.Room = int.Parse(options[3]);
                tunableWhite.IsDefaultUsedForDayLightCurve = bool.Parse(options[4]);
            }
            else
            {
                throw new NotImplementedException("Unknown options " + options[1] +
                                                  " to apply to tunable white " + tunableWhite.Name);
            }

            return tunableWhite;
        }

        private TTTCDimmerGroup ApplyOptions(String[] options, TTTCDimmerGroup tunableWhiteGroup)
        {
            // A group always writes False in the daylight curve field, so only icon and room
            // are read.
            if (options[1] == "p")
            {
                tunableWhiteGroup.Icon = int.Parse(options[2]);
                tunableWhiteGroup.Room = int.Parse(options[3]);
            }
            else
            {
                throw new NotImplementedException("Unknown options " + options[1] +
                                                  " to apply to tunable white group " + tunableWhiteGroup.Name);
            }

            return tunableWhiteGroup;
        }

        private TTRgbDimmerGroup ApplyOptions(String[] options, TTRgbDimmerGroup rgbGroup)
        {
            // Written as the tunable white group's: icon, room and a fixed False.
            if (options[1] == "p")
            {
                rgbGroup.Icon = int.Parse(options[2]);
                rgbGroup.Room = int.Parse(options[3]);
            }
            else
            {
                throw new NotImplementedException("Unknown options " + options[1] +
                                                  " to apply to rgb group " + rgbGroup.Name);
            }

            return rgbGroup;
        }

        /// <summary>
        /// Icon and room only; other tags throw.
        /// </summary>
        private TTRGBDimmerBase ApplyOptions(String[] options, TTRGBDimmerBase rgb)
        {
            if (options[1] == "p")
            {
                rgb.Icon = int.Parse(options[2]);
                rgb.Room = int.Parse(options[3]);
            }
            else
            {
                throw new NotImplementedException("Unknown options " + options[1] +
                                                  " to apply to rgb " + rgb.Name);
            }

            return rgb;
        }

        /// <summary>
        /// Each triple gives a TTAdres, and its GetHashCode result goes into a new LcdInfo. The key
        /// is the current entry count, so with two entries present the next LCD gets key 2. A list
        /// whose length is not a multiple of three reads past its end and throws.
        /// </summary>
        private TTMessage ApplyOptions(String[] options, TTMessage message)
        {
            // Same "li" layout as the alarm: triples of central unit, type and load, one per LCD.
            if (options[1] == "li")
            {
                var lcds = options.Skip(2).ToList();
                for (var i = 0; i < lcds.Count; i += 3)
                {
                    var lcdAddress = new TTAdres(byte.Parse(lcds[i]), byte.Parse(lcds[i + 1]), short.Parse(lcds[i + 2]));
                    message.mInterfaces.Add(message.mInterfaces.Count, new LcdInfo(lcdAddress.GetHashCode(), true));
                }
            }
            else
            {
                throw new NotImplementedException("Unknown options " + options[1] +
                                                  " to apply to message " + message.Name);
            }

            return message;
        }

        /// <summary>
        /// Icon in field 2 and room in field 3; other tags throw.
        /// </summary>
        private TTFlag ApplyOptions(String[] options, TTFlag flag)
        {
            if (options[1] == "p")
            {
                flag.Icon = int.Parse(options[2]);
                flag.Room = int.Parse(options[3]);
            }
            else
            {
                throw new NotImplementedException("Unknown options " + options[1] +
                                                  " to apply to flag " + flag.Name);
            }

            return flag;
        }

        /// <summary>
        /// "p" and "pt" are read alike. Toggle and dimmable are taken only when the line has at
        /// least six fields, so a four-field line sets icon and room and leaves both flags as they
        /// were.
        /// </summary>
        private TTLocalMood ApplyOptions(String[] options, TTLocalMood localMood)
        {
            // Icon and room for every mood; a local mood also writes toggle and dimmable.
            if (options[1] == "p" || options[1] == "pt")
            {
                localMood.Icon = int.Parse(options[2]);
                localMood.Room = int.Parse(options[3]);
                if (options.Length > 5)
                {
                    localMood.Toggle = bool.Parse(options[4]);
                    localMood.Dimmable = bool.Parse(options[5]);
                }
            }
            else
            {
                throw new NotImplementedException("Unknown options " + options[1] +
                                                  " to apply to local mood " + localMood.Name);
            }

            return localMood;
        }

        /// <summary>
        /// Icon in field 2 and room in field 3; other tags throw.
        /// </summary>
        private TTGeneralMood ApplyOptions(String[] options, TTGeneralMood generalMood)
        {
            if (options[1] == "p")
            {
                generalMood.Icon = int.Parse(options[2]);
                generalMood.Room = int.Parse(options[3]);
            }
            else
            {
                throw new NotImplementedException("Unknown options " + options[1] +
                                                  " to apply to general mood " + generalMood.Name);
            }

            return generalMood;
        }

        /// <summary>
        /// Icon in field 2 and room in field 3; other tags throw.
        /// </summary>
        private TTDimGroup ApplyOptions(String[] options, TTDimGroup dimGroup)
        {
            if (options[1] == "p")
            {
                dimGroup.Icon = int.Parse(options[2]);
                dimGroup.Room = int.Parse(options[3]);
            }
            else
            {
                throw new NotImplementedException("Unknown options " + options[1] +
                                                  " to apply to dim group " + dimGroup.Name);
            }

            return dimGroup;
        }

        private ttmotorgroup ApplyOptions(String[] options, ttmotorgroup motorGroup)
        {
            // The motor group writer puts the room before the icon.
            if (options[1] == "p")
            {
                motorGroup.Room = int.Parse(options[2]);
                motorGroup.Icon = int.Parse(options[3]);
            }
            else
            {
                throw new NotImplementedException("Unknown options " + options[1] +
                                                  " to apply to motor group " + motorGroup.Name);
            }

            return motorGroup;
        }

        /// <summary>
        /// "l" stores user and password from fields 2 and 3 as given. For "b", empty fields are
        /// dropped before grouping, and each triple becomes an AutoBus stored under its number.
        /// Example: "o;b;1;0;2;3;1;2" sets buses 1 and 3. Bus type and baud rate are cast from int
        /// without a range check.
        /// </summary>
        private CentralUnit ApplyOptions(String[] options, CentralUnit centralUnit)
        {
            if (options[1] == "l")
            {
                centralUnit.User = options[2];
                centralUnit.Password = options[3];
            }
            else if (options[1] == "b")
            {
                // Triples of number, bus type and baud rate; an empty list is just "o;b;".
                var buses = options.Skip(2).Where(x => !string.IsNullOrEmpty(x)).ToList();
                for (var i = 0; i < buses.Count; i += 3)
                {
                    var autoBus = new AutoBus
                    {
                        Number = byte.Parse(buses[i]),
                        BusType = (BusType)int.Parse(buses[i + 1]),
                        BautRate = (BautRate)int.Parse(buses[i + 2])
                    };
                    // A later triple with the same number replaces the earlier bus.
                    centralUnit.Autobusses[autoBus.Number] = autoBus;
                }
            }
            else
            {
                throw new NotImplementedException("Unknown options " + options[1] +
                                                  " to apply to central unit " + centralUnit.Name);
            }

            return centralUnit;
        }

        #endregion

        #region dispose

        /// <summary>
        /// Signals completion on _innerLogStream to its subscribers; Dispose does nothing else.
        /// </summary>
        public void Dispose()
        {
            _innerLogStream.OnCompleted();
        }

        #endregion
    }
}
