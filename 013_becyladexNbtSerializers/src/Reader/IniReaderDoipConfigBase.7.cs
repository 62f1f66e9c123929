using be.cyladex.nbtfile.devices;
using be.cyladex.nbtbase.classes;
using be.cyladex.NbtSerializers.Extensions;
using System;
using System.Collections.Generic;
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

        public class SkipDevice { }
        public class CollapseDevice { }

        #endregion

        #region consumable objects

        public static readonly SkipDevice Skip = new SkipDevice();
        public static readonly CollapseDevice Collapse = new CollapseDevice();

        #endregion

        #region private enumerations

        private enum Mode { ADD, REPLACE, DELETE }

        #endregion

        #region function set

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

                default:
                    throw new NotImplementedException($@"Parsing functionset for interface or device of type {lastInterfaceOrDevice.GetType().Name} is not implemented");
            }
        }

        #endregion

        #region module

        private object ReadModule(string[] parts, object lastInterfaceOrDevice)
        {
            switch (lastInterfaceOrDevice)
            {
                case TTSensor ttSensor:
                    if (parts[1] == "h" || parts[1] == "c" || parts[1] == "v" || parts[1] == "d")
                    {
                        var mtd = parts[1];
                        var functionItem =  ((TTSensorEx.OutputType)int.Parse(parts[5])).ToFunctions();
                        switch (mtd)
                        {
                            case "h":
                                ttSensor.HeatingControlMethode = functionItem;
                                if (ttSensor.HeatingControlMethode == nbtbase.constants.Functions.TT_RELAYOUTPUT)
                                {
                                    var outputAdres = new TTAdres(byte.Parse(parts[7]), byte.Parse(parts[6]), short.Parse(parts[8]));
                                    ttSensor.HeatingOutput2.SetSourceAddress(outputAdres);

                                    ttSensor.HeatingOutput2.Act = nbtbase.constants.Actions.TOGGLE;
                                    ttSensor.HeatingOutput2.Lvl = 100;
                                    ttSensor.HeatingOutput2.OppositLvl = new byte[] { 0 };
                                }
                                else if (ttSensor.HeatingControlMethode == nbtbase.constants.Functions.DIMMED_CONTROL)
                                {
                                    var outputAdres = new TTAdres(byte.Parse(parts[7]), byte.Parse(parts[6]), short.Parse(parts[8]));
                                    ttSensor.HeatingOutput1.SetSourceAddress(outputAdres);

                                }
                                break;
                            case "c":
                                ttSensor.CoolingControlMethode = functionItem;
                                if (ttSensor.CoolingControlMethode == nbtbase.constants.Functions.TT_RELAYOUTPUT)
                                {
                                    var outputAdres = new TTAdres(byte.Parse(parts[7]), byte.Parse(parts[6]), short.Parse(parts[8]));
                                    ttSensor.CoolingOutput2.SetSourceAddress(outputAdres);
                                    ttSensor.CoolingOutput2.Act = nbtbase.constants.Actions.TOGGLE;
                                    ttSensor.CoolingOutput2.Lvl = 100;
                                    ttSensor.CoolingOutput2.OppositLvl = new byte[] { 0 };
                                }
                                else if (ttSensor.CoolingControlMethode == nbtbase.constants.Functions.DIMMED_CONTROL)
                                {
                                    var outputAdres = new TTAdres(byte.Parse(parts[7]), byte.Parse(parts[6]), short.Parse(parts[8]));
                                    ttSensor.CoolingOutput1.SetSourceAddress(outputAdres);
                                }
                                break;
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
                    ((TTMultiSpeedFanBase)ttFan).VentilationControlType = (nbtbase.constants.FanControlType)int.Parse(parts[2]);
                    break;
            }

            return Collapse;
        }

        #endregion

        #region interface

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

            var targetInterface = new nbtbase.doip.BusAdres(busNumber, targetInterfaceNumber, targetObjectType);
            var key = new TTAdres(targetObjectStartId, targetObjId, targetObjectSubId);

            if (_interfaceService.GetTdsInterfaceDefinition(address) == null)
            {
                throw new KeyNotFoundException($"Interface definition not found for key {address}. Please add proper configurations in the TdsCatalog.xml and TdsInterfaceConfiguration.xml");
            }

            var interfaceType = _interfaceService.GetTdsInterfaceDefinition(address).Type;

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

        private object ReadOptions(string[] parts, object lastInterfaceOrDeviceOrFunctionSet, object lastInterfaceOrDevice)
        {
            switch (lastInterfaceOrDeviceOrFunctionSet)
            {
                case global::be.cyladex.nbtfile.doip.interfaces.OutputInterface outputInterface:
                    return ApplyOptions(parts, outputInterface);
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

        #region dispose

        public void Dispose()
        {
            _innerLogStream.OnCompleted();
        }

        #endregion
    }
}
