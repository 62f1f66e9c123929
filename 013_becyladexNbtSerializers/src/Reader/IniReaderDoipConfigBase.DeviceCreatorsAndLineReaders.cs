/*
 * Turns semicolon-separated rows of a configuration text into central units, buses, interface
 * devices and functions, and routes follow-up configuration rows to the object read just before
 * them. ReadDevice and ReadFunction read a few leading fields, branch on a numeric type code and
 * pass the rest of the row to small Create helpers, which read type-specific fields from index 5
 * or 6 onward. ReadConfiguration sends a row to the ApplyConfigurations overload for the runtime
 * type of the most recently read object, so the caller has to keep that object current. ReadDevice
 * also writes sensors, audio zones and audio sources into the interface's own collections, and it
 * advances a sensor zone counter that the caller owns through a ref parameter. Type codes with no
 * match throw NotImplementedException, while some codes return Skip or Collapse instead of a new
 * object.
 */
using be.cyladex.nbtfile.devices;
using System;
using System.Linq;
using be.cyladex.nbtbase.classes;
using be.cyladex.nbtbase.constants;
using be.cyladex.nbtbase.doip.interfaces.audio;
using be.cyladex.nbtbase.interfaces;
using be.cyladex.nbtfile;
using be.cyladex.nbtfile.doip;
using be.cyladex.nbtfile.doip.interfaces;
using be.cyladex.nbtfile.doip.motors;

namespace be.cyladex.NbtSerializers.Reader
{
    public abstract partial class IniReaderDoipConfigBase<T> : IDoipConfigReader<T>, ILogProvider, IDisposable where T : class
    {
        /// <summary>
        /// The constructor takes the name first, while this method takes central unit, load, name,
        /// which is the order ReadFunction passes them in.
        /// </summary>
        private TTFlag CreateFlag(byte centralUnit, short load, string name) => new TTFlag(name, centralUnit, load);

        /// <summary>
        /// Builds a plain TTDimmer for device rows of type 0xdd, placed at the given index on the
        /// output interface, with a minimum level of 0 instead of the value CreateDimmer parses
        /// from parts[6].
        /// </summary>
        private TTDimmer CreateDaliDimmer(Interface outputInterface, string name, int indexOnInterface, short load,
            string[] parts)
        {
            var daliDimmer =
                new TTDimmer(name, outputInterface.BusAddress.CentralUnit, load, 0) {IndexOnInterface = indexOnInterface};
            return daliDimmer;
        }

        private TTDimmer CreateDimmer(Interface outputInterface, string name, int indexOnInterface, short load,
            string[] parts)
        {
            // parts[6] holds the minimum dim level. It is parsed before the branch so that both
            // dimmer classes receive it, and a row with fewer than seven fields throws
            // IndexOutOfRangeException here.
            var minlevel = int.Parse(parts[6]);

            // The row does not choose the dimmer class; the interface definition for this
            // interface kind does. The first output device type named "Dimmer" decides, and First
            // throws InvalidOperationException if the definition lists none. Only a DimmerType of
            // "POWER_FET" yields a TTPowerFetDimmer, and any other value falls through to a plain
            // TTDimmer.
            if (_interfaceService.GetTdsInterfaceDefinition(outputInterface.GetKind()).OutputDeviceTypes.First(x =>
                    x.DeviceType == "Dimmer").DimmerType == "POWER_FET")
            {
                var powerFetDimmer = new TTPowerFetDimmer(name, outputInterface.BusAddress.CentralUnit,
                    load, minlevel) {IndexOnInterface = indexOnInterface};
                return powerFetDimmer;
            }

            var dimmer =
                new TTDimmer(name, outputInterface.BusAddress.CentralUnit, load, minlevel) {IndexOnInterface = indexOnInterface};
            return dimmer;
        }

        /// <summary>
        /// lines[5] is optional. A row with six or more fields sets RegimeType from that integer (a
        /// sixth field of 2 gives (RegimeType)2), and a shorter row keeps whatever the constructor
        /// sets. Both branches build the same address from the central unit, the fixed 0xE and the
        /// load.
        /// </summary>
        private TTRegime CreateRegime(string name, byte cen, short load, string[] lines)
        {
            if (lines.Length > 5)
            {
                var regimeType = (RegimeType) int.Parse(lines[5]);
                return new TTRegime(new TTAdres(cen, 0xE, load), name, false) {RegimeType = regimeType};
            }

            return new TTRegime(new TTAdres(cen, 0xE, load), name, false);
        }

        /// <summary>
        /// The constructor receives the load before the central number, the reverse of this
        /// method's parameters. ReadDevice always supplies the phase, so the default only applies
        /// to other callers.
        /// </summary>
        private TTCPConnector CreateCPConnector(string name, byte centralNr, short load, string brandType,
            string serialType, int connectorIndex, PowerPhase powerPhase = PowerPhase.SINGLE_PHASE)
        {
            var tTCPConnector = new TTCPConnector(name, load, centralNr, brandType, serialType, connectorIndex, powerPhase);
            return tTCPConnector;
        }

        /// <summary>
        /// Like the connector and battery creators, this passes the load ahead of the central
        /// number to the constructor.
        /// </summary>
        private TTSolarPanelDevice CreateSolarPanelDevice(string name, byte centralNr, short load, PowerPhase powerPhase)
        {
            var ttSolarPanelDevice = new TTSolarPanelDevice(name, load, centralNr, powerPhase);
            return ttSolarPanelDevice;
        }

        private TTSmartBatteryDevice CreateSmartBatteryDevice(string name, byte centralNr, short load)
        {
            var ttSmartBatteryDevice = new TTSmartBatteryDevice(name, load, centralNr);
            return ttSmartBatteryDevice;
        }

        /// <summary>
        /// The address is built from the central unit, the fixed 0x20 and the load, and no
        /// type-specific field is read from the row.
        /// </summary>
        private TTRegimeGroup CreateRegimeGroup(string name, byte cen, short load, string[] lines)
        {
            return new TTRegimeGroup(name, new TTAdres(cen, 0x20, load));
        }

        private TTDimGroup CreateDimGroup(string name, byte cen, short load, string[] lines)
        {
            // Only name, central unit and load come from the row; the two trailing constructor
            // arguments are fixed at 0.
            return new TTDimGroup(name, cen, load, 0, 0);
        }

        private TTChart CreateChart(string name, byte cen, short load, string[] lines)
        {
            return new TTChart(name, cen, load);
        }

        private TTCalculation CreateCalculation(string name, byte cen, short load)
        {
            return new TTCalculation(name, load, cen);
        }

        /// <summary>
        /// The row needs at least eleven fields. Indexes 5 to 10 hold, in order, the URL, codec,
        /// cloud port, extra video arguments, user name and password, and a shorter row throws
        /// IndexOutOfRangeException.
        /// </summary>
        private TTVideoDoorPhone CreateCamera(string name, byte cen, short load, string[] lines)
        {
            var url = lines[5];
            // The codec is parsed as a byte, so text outside 0–255 throws OverflowException. It is
            // applied through setCodec after the initializer instead of as an initializer
            // property.
            var tmpCodec = byte.Parse(lines[6]);
            var cloudPort = lines[7];
            var extra2 = lines[8];
            var username = lines[9];
            var password = lines[10];

            var tTVideoDoorPhone = new TTVideoDoorPhone(name, load, cen)
            {
                Url = url, CloudPort = cloudPort, VideoArguments = extra2, UserName = username, PassWord = password
            };

            tTVideoDoorPhone.setCodec(tmpCodec);
            return tTVideoDoorPhone;
        }

        private TTFanFnc CreateFanFnc(string name, byte cen, short load, string[] lines)
        {
            // lines[5] and lines[6] are required, and lines[7] is optional. A seven-field row
            // therefore gives mDelayedOn 0, and an eight-field row parses its last field into it.
            var mSetting = int.Parse(lines[5]);
            var mDelay = int.Parse(lines[6]);
            var mDelayedOn = 0;
            if (lines.Length > 7)
            {
                mDelayedOn = int.Parse(lines[7]);
            }

            return new TTFanFnc(name, load, cen)
            {
                mSetting = mSetting,
                mDelay = mDelay,
                mDelayedOn = mDelayedOn
            };
        }

        private TTClockLine CreateClockLine(string name, byte cen, short load, string[] lines)
        {
            // bool.Parse accepts "true" or "false" in any letter case, and text such as "1" or "0"
            // throws FormatException.
            var runtimeControllable = bool.Parse(lines[5]);
            return new TTClockLine(name, cen, load, runtimeControllable);
        }

        private TTRelay CreateRelay(Interface outputInterface, string name, int indexOnInterface, short load)
        {
            // The central unit comes from the interface's bus address and not from the row. The
            // caller's interface address becomes IndexOnInterface.
            var relay = new TTRelay(name, 0, 0, outputInterface.BusAddress.CentralUnit, load, 0)
                {IndexOnInterface = indexOnInterface};
            return relay;
        }

        private TTVentilation CreateVentilation(Interface outputInterface, string name, int indexOnInterface, short load,
            string externalId)
        {
            // The fixed 0x21 passed here is the same code ReadDevice matches for this device type.
            // The external id from parts[6] is kept as unparsed text.
            var ventilation = new TTVentilation(name, 0, 0, outputInterface.BusAddress.CentralUnit, 0x21, load)
                {IndexOnInterface = indexOnInterface, ExternalId = externalId};
            return ventilation;
        }

        /// <summary>
        /// The motor class is chosen by the interface kind, and all three supported kinds receive
        /// the same arguments. Any other kind throws NotImplementedException naming that kind, so a
        /// new motor interface needs its own branch here. ReadDevice always passes a device type of
        /// 6, which is narrowed to byte.
        /// </summary>
        private TTMotor CreateMotor(Interface outputInterface, short deviceType, string name, int indexOnInterface,
            short load)
        {
            if (outputInterface.GetKind() == InterfaceKind.TDS_INTERFACE_13526)
            {
                var motorIO2 = new Motor13526(name, (byte) deviceType, outputInterface.BusAddress.CentralUnit,
                    load)
                {IndexOnInterface = indexOnInterface};
                return motorIO2;
            }
            if (outputInterface.GetKind() == InterfaceKind.TDS_INTERFACE_13525)
            {
                var motorIO2 = new Motor13525(name, (byte) deviceType, outputInterface.BusAddress.CentralUnit,
                    load)
                {IndexOnInterface = indexOnInterface};
                return motorIO2;
            }
            if (outputInterface.GetKind() == InterfaceKind.TDS_INTERFACE_13524)
            {
                var motorIO2 = new Motor13524(name, (byte) deviceType, outputInterface.BusAddress.CentralUnit,
                    load)
                {IndexOnInterface = indexOnInterface};
                return motorIO2;
            }

            throw new NotImplementedException("Parsing of motor component for motor output interface type " +
                                              outputInterface.GetKind().ToString() + " is not implemented");
        }

        private TTMotorFnc CreateMotorFunction(byte centralUnit, short load, string name, string[] lines)
        {
            // lines[5] is cast to MotorFunctionTypes without validation, so an undefined number is
            // kept as it is. The fixed 6 given to the constructor matches the function type code
            // that ReadFunction sends here.
            var motorFunctionType = (MotorFunctionTypes) int.Parse(lines[5]);
            return new TTMotorFnc(name, 6, 0, centralUnit, load, 0, 0, 0)
            {
                MotorFunctionType = motorFunctionType
            };
        }

        private TTMotorGroup CreateMotorGroupFunction(byte centralUnit, short load, string name)
        {
            var motorGroup = new TTMotorGroup(name, centralUnit, load);
            return motorGroup;
        }

        /// <summary>
        /// The service is picked by comparing the load with the mNr of three predefined TTAdresses
        /// entries, and it is built on that predefined address instead of one made from the row.
        /// For example, a load equal to ActionTimerService.mNr yields a TTNoActionService. Any
        /// other load throws NotImplementedException with the number in its message.
        /// </summary>
        private TTSystemService CreateSystemService(byte centralUnit, short load, string name)
        {
            if (load == TTAdresses.ActionTimerService.mNr)
            {
                return new TTNoActionService(name, TTAdresses.ActionTimerService);
            }

            if (load == TTAdresses.StartUpService.mNr)
            {
                return new TTStartUpService(name, TTAdresses.StartUpService);
            }

            if (load == TTAdresses.PortaEmailService.mNr)
            {
                return new TTPortaEmailService(name, TTAdresses.PortaEmailService);
            }

            throw new NotImplementedException("Parsing of system component for " + load.ToString() +
                                              " is not implemented");
        }

        private TTMotionDetector CreateMotionDetector(byte centralUnit, short load, string name)
        {
            // Starts with IndexOnInterface set to -1. ReadDevice overwrites it with the interface
            // address for device rows of type 0xc, and function rows of type 12 keep -1.
            return new TTMotionDetector(name, centralUnit, load) {IndexOnInterface = -1};
        }

        private TTRGBLed CreateRgbLed(byte centralUnit, short load, string name)
        {
            return new TTRGBLed(centralUnit, load, 0, 0, name);
        }

        private TTFanCoil CreateFancoil(Interface outputInterface, string name, int indexOnInterface, short load,
            string[] parts)
        {
            // parts[6] is cast straight to the control type. parts[7] is stored one lower, so a 3
            // in the row gives (FanSupportedSpeeds)2 and a 0 gives (FanSupportedSpeeds)(-1).
            var controlType = (FanControlType) int.Parse(parts[6]);
            var supportedSpeeds = (FanSupportedSpeeds) (int.Parse(parts[7]) - 1);

            var fancoil = new TTFanCoil(name, load, outputInterface.BusAddress.CentralUnit)
            {
                IndexOnInterface = indexOnInterface, VentilationControlType = controlType,
                SupportedFanSpeeds = supportedSpeeds
            };
            return fancoil;
        }

        /// <summary>
        /// The argument types select this overload, which returns a TTFan and serves device type
        /// 0x13 and function type 19. The overload taking an Interface returns a TTVentilation for
        /// device type 0x21.
        /// </summary>
        private TTFan CreateVentilation(byte centralUnit, short load, string name)
        {
            var ventilation = new TTFan(name, load, centralUnit);
            return ventilation;
        }

        /// <summary>
        /// Rows for device type 251 carry no central number. parts[5] to parts[10] hold user name,
        /// password, IP address, serial number, MAC address and extension type, and the load
        /// becomes the unit number.
        /// </summary>
        private CentralUnit CreateRemoteCentralUnit(short load, string name, string[] parts)
        {
            var username = parts[5];
            var password = parts[6];
            var ipAddress = parts[7];
            var serialNumber = parts[8];
            var macAddress = parts[9];
            var extensionType = parts[10];

            // The IP and MAC addresses must be decimal integer text because int.Parse reads them.
            // The constructor takes the password before the user name, the reverse of their order
            // in the row, and the extension type is cast without validation.
            return new CentralUnit((byte) load, int.Parse(ipAddress), name, password, username, serialNumber, int.Parse(macAddress),
                (ExtensionType) int.Parse(extensionType));
        }

        private TTCLCFunction CreateConstantLightControl(byte centralUnit, short load, string name, string[] parts)
        {
            return new TTCLCFunction(name, centralUnit, load);
        }

        /// <summary>
        /// The checks run from top to bottom and the first type that matches wins. A class that
        /// derives from one tested further down must therefore stay above it, or its rows reach the
        /// base class overload. The second and third arguments are only used by the display types
        /// and TTFncSet.
        /// </summary>
        private void ReadConfiguration(string[] line, object lastInterfaceOrDeviceOrFunctionSet, object lastInterfaceOrDevice,
            object lastInterface)
        {
            var motorBase = lastInterfaceOrDeviceOrFunctionSet as TTMotorBase;
            if (motorBase != null)
            {
                ApplyConfigurations(line, motorBase);
                return;
            }

            var powerFetDimmer = lastInterfaceOrDeviceOrFunctionSet as TTPowerFetDimmer;
            if (powerFetDimmer != null)
            {
                ApplyConfigurations(line, powerFetDimmer);
                return;
            }

            var tTOledDisplay = lastInterfaceOrDeviceOrFunctionSet as TTOledDisplay;
            if (tTOledDisplay != null)
            {
                // The hard cast throws InvalidCastException when the last interface is some other
                // kind; a null value passes through as null.
                ApplyConfigurations(line, tTOledDisplay, (InputInterface) lastInterface);
                return;
            }

            var tT4TempDisplay = lastInterfaceOrDeviceOrFunctionSet as TT4TempDisplay;
            if (tT4TempDisplay != null)
            {
                ApplyConfigurations(line, tT4TempDisplay, (InputInterface) lastInterface);
                return;
            }

            if (lastInterfaceOrDeviceOrFunctionSet is TT6TempDisplay sixTempDisplay)
            {
                ApplyConfigurations(line, sixTempDisplay, (InputInterface) lastInterface);
                return;
            }

            var tTPentusLCD = lastInterfaceOrDeviceOrFunctionSet as TTPentusLCD;
            if (tTPentusLCD != null)
            {
                ApplyConfigurations(line, tTPentusLCD);
                return;
            }

            var tTButton = lastInterfaceOrDeviceOrFunctionSet as TTButton;
            if (tTButton != null)
            {
                ApplyConfigurations(line, tTButton);
                return;
            }

            var tTFanCoil = lastInterfaceOrDeviceOrFunctionSet as TTFanCoil;
            if (tTFanCoil != null)
            {
                ApplyConfigurations(line, tTFanCoil);
                return;
            }

            var tTFan = lastInterfaceOrDeviceOrFunctionSet as TTFan;
            if (tTFan != null)
            {
                ApplyConfigurations(line, tTFan);
                return;
            }

            var tTConstantLightControlFunction = lastInterfaceOrDeviceOrFunctionSet as TTCLCFunction;
            if (tTConstantLightControlFunction != null)
            {
                ApplyConfigurations(line, tTConstantLightControlFunction);
                return;
            }

            var ttMotorGroup = lastInterfaceOrDeviceOrFunctionSet as TTMotorGroup;
            if (ttMotorGroup != null)
            {
                ApplyConfigurations(line, ttMotorGroup);
                return;
            }

            var tTAudioZone = lastInterfaceOrDeviceOrFunctionSet as TTAudioZone;
            if (tTAudioZone != null)
            {
                ApplyConfigurations(line, tTAudioZone);
                return;
            }

            var tTAudioSource = lastInterfaceOrDeviceOrFunctionSet as TTAudioSource;
            if (tTAudioSource != null)
            {
                ApplyConfigurations(line, tTAudioSource);
                return;
            }

            var tTSensor = lastInterfaceOrDeviceOrFunctionSet as TTSensor;
            if (tTSensor != null)
            {
                ApplyConfigurations(line, tTSensor);
                return;
            }

            var ifElseFnc = lastInterfaceOrDeviceOrFunctionSet as TTIfElseFnc;
            if (ifElseFnc != null)
            {
                ApplyConfigurations(line, ifElseFnc);
                return;
            }

            var ttCDimmerBase = lastInterfaceOrDeviceOrFunctionSet as TTCDimmerBase;
            if (ttCDimmerBase != null)
            {
                ApplyConfigurations(line, ttCDimmerBase);
                return;
            }

            var aurusInterface = lastInterfaceOrDeviceOrFunctionSet as AURUS_TFT_Interface;
            if (aurusInterface != null)
            {
                ApplyConfigurations(line, aurusInterface);
                return;
            }

            var tftDisplay = lastInterfaceOrDeviceOrFunctionSet as TTTftDisplay;
            if (tftDisplay != null)
            {
                ApplyConfigurations(line, tftDisplay);
                return;
            }

            var albeNorInterface = lastInterfaceOrDeviceOrFunctionSet as AlbeNorInterface;
            if (albeNorInterface != null)
            {
                ApplyConfigurations(line, albeNorInterface);
                return;
            }

            var inputInterface = lastInterfaceOrDeviceOrFunctionSet as InputInterface;
            if (inputInterface != null)
            {
                ApplyConfigurations(line, inputInterface);
                return;
            }

            var outputInterface = lastInterfaceOrDeviceOrFunctionSet as OutputInterface;
            if (outputInterface != null)
            {
                ApplyConfigurations(line, outputInterface);
                return;
            }

            var timedFunction = lastInterfaceOrDeviceOrFunctionSet as TTTimedFnc;
            if (timedFunction != null)
            {
                ApplyConfigurations(line, timedFunction);
                return;
            }

            var ttMotionDetector = lastInterfaceOrDeviceOrFunctionSet as TTMotionDetector;
            if (ttMotionDetector != null)
            {
                ApplyConfigurations(line, ttMotionDetector);
                return;
            }

            var ttCalculation = lastInterfaceOrDeviceOrFunctionSet as TTCalculation;
            if (ttCalculation != null)
            {
                ApplyConfigurations(line, ttCalculation);
                return;
            }

            var ttVentilationEngine = lastInterfaceOrDeviceOrFunctionSet as TTVentilationEngine;
            if (ttVentilationEngine != null)
            {
                ApplyConfigurations(line, ttVentilationEngine);
                return;
            }

            var ttMessage = lastInterfaceOrDeviceOrFunctionSet as TTMessage;
            if (ttMessage != null)
            {
                ApplyConfigurations(line, ttMessage);
                return;
            }

            var ttChart = lastInterfaceOrDeviceOrFunctionSet as TTChart;
            if (ttChart != null)
            {
                ApplyConfigurations(line, ttChart);
                return;
            }

            var ttAlarm = lastInterfaceOrDeviceOrFunctionSet as TTAlarm;
            if (ttAlarm != null)
            {
                ApplyConfigurations(line, ttAlarm);
                return;
            }

            var ttEmail = lastInterfaceOrDeviceOrFunctionSet as TTEmail;
            if (ttEmail != null)
            {
                ApplyConfigurations(line, ttEmail);
                return;
            }

            var ttClockLine = lastInterfaceOrDeviceOrFunctionSet as TTClockLine;
            if (ttClockLine != null)
            {
                ApplyConfigurations(line, ttClockLine);
                return;
            }

            var ttFncSet = lastInterfaceOrDeviceOrFunctionSet as TTFncSet;
            if (ttFncSet != null)
            {
                // A function set is the only target that also receives the most recent interface
                // or device as extra context.
                ApplyConfigurations(line, ttFncSet, lastInterfaceOrDevice);
                return;
            }

            var ttDaylightSinusCurveFunction = lastInterfaceOrDeviceOrFunctionSet as TTDaylightSinusCurveFunction;
            if (ttDaylightSinusCurveFunction != null)
            {
                ApplyConfigurations(line, ttDaylightSinusCurveFunction);
                return;
            }

            var ttRegimeGroup = lastInterfaceOrDeviceOrFunctionSet as TTRegimeGroup;
            if (ttRegimeGroup != null)
            {
                ApplyConfigurations(line, ttRegimeGroup);
                return;
            }

            // Any type without a branch throws with its type name. A null object also reaches this
            // point, where GetType throws NullReferenceException instead.
            throw new NotImplementedException("Parsing of configuration not implemented for interface or device of type " +
                                              lastInterfaceOrDeviceOrFunctionSet.GetType().Name);
        }

        /// <summary>
        /// Row layout: parts[1] is the index on the interface, parts[2] the device type byte and
        /// parts[3] the load. Most types then have the central number at parts[4], the name at
        /// parts[5] and extra fields from parts[6]. The method returns a new device, Skip or
        /// Collapse, or throws for an unknown type.
        /// </summary>
        private object ReadDevice(string[] parts, Interface ttInterface, ref int sensorZoneNr)
        {
            var interfaceAddress = int.Parse(parts[1]);
            var deviceType = byte.Parse(parts[2]);
            var load = short.Parse(parts[3]);

            // Types 250 and 251 are checked before parts[4] is parsed as a central number, because
            // their rows do not have one there. Type 250 returns after reading four fields, and
            // type 251 keeps its name at parts[4].
            if (deviceType == 250)
            {
                return Skip;
            }

            if (deviceType == 251)
            {
                var name = parts[4];
                return CreateRemoteCentralUnit(load, name, parts);
            }

            var centralNr = byte.Parse(parts[4]);
            var name1 = parts[5];

            if (deviceType == 1)
            {
                return CreateRelay(ttInterface, name1, interfaceAddress, load);
            }

            if (deviceType == 2)
            {
                // On an HC DALI dimmer interface, type 2 rows yield Skip instead of a dimmer. Kind
                // is cast to int so it can be compared with the constant.
                if ((int)ttInterface.Kind == InterfaceKind.TDS_INTERFACE_HC_DALI_DIMMER)
                {
                    return Skip;
                }

                return CreateDimmer(ttInterface, name1, interfaceAddress, load, parts);
            }

            if (deviceType == 0x21)
            {
                var externalId = parts[6];
                return CreateVentilation(ttInterface, name1, interfaceAddress, load, externalId);
            }

            if (deviceType == 0xdd)
            {
                return CreateDaliDimmer(ttInterface, name1, interfaceAddress, load, parts);
            }

            if (deviceType == 6)
            {
                return CreateMotor(ttInterface, deviceType, name1, interfaceAddress, load);
            }

            if (deviceType == 22)
            {
                return CreateFancoil(ttInterface, name1, interfaceAddress, load, parts);
            }

            if (deviceType == 52)
            {
                return CreateButton(ttInterface, deviceType, name1, interfaceAddress, load, parts);
            }

            if (deviceType == 0x1c)
            {
                return CreateDigitalInput(ttInterface, deviceType, name1, interfaceAddress, load, parts);
            }

            if (deviceType == 0x33)
            {
                return CreateBuzzer(ttInterface, deviceType, name1, interfaceAddress, load, parts);
            }

            if (deviceType == 0x14)
            {
                TTSensor tTSensor = CreateSensor(ttInterface, name1, interfaceAddress, load, parts);
                // The sensor gets the interface address as its index and is also stored in the
                // interface's Sensors at that address.
                tTSensor.IndexOnInterface = interfaceAddress;

                // The zone counter is passed by ref, so its value carries across the caller's
                // rows. A new zone begins when the interface already holds a sensor and this
                // sensor's MasterIndexOnInterface is 0; otherwise the sensor shares the current
                // zone. Starting at 0: the first sensor on an empty interface gets zone 0, a next
                // one with master index 0 gets zone 1, and one after that with master index 4
                // stays in zone 1. The count is taken before this sensor is inserted.
                if (ttInterface.Sensors.Count > 0 && tTSensor.MasterIndexOnInterface == 0)
                {
                    sensorZoneNr++;
                }

                tTSensor.ExternalZoneNr = sensorZoneNr;
                ttInterface.Sensors[interfaceAddress] = tTSensor;
                return tTSensor;
            }

            if (deviceType == 0x11)
            {
                // Type 0x11 is the only device type that returns Collapse instead of Skip or an
                // object.
                return Collapse;
            }

            if (deviceType == 0x32)
            {
                // Types 0x32, 0x1d and 0x48 produce Skip, as do type 250 and type 2 rows on HC
                // DALI dimmer interfaces.
                return Skip;
            }

            if (deviceType == 0x1d)
            {
                return Skip;
            }

            if (deviceType == 0x48)
            {
                return Skip;
            }

            if (deviceType == 0x1e)
            {
                return CreateDisplay(ttInterface, deviceType, name1, interfaceAddress, load, parts);
            }

            if (deviceType == 0x3a)
            {
                return CreateAccessControl(ttInterface, name1, interfaceAddress, load, parts);
            }

            if (deviceType == 0x1f)
            {
                // An audio zone takes its central unit from the row and not from the interface. It
                // is also stored in mAudZones at the interface address.
                TTAudioZone tTAudioZone = CreateAudioZone(centralNr, load, name1);
                tTAudioZone.IndexOnInterface = interfaceAddress;
                ttInterface.mAudZones[interfaceAddress] = tTAudioZone;
                return tTAudioZone;
            }

            if (deviceType == 0x77)
            {
                // Before the source is created, the load from parts[3] is replaced with the value
                // GetUniqueAudioSourceLoad returns for this central unit. Both the object and its
                // mAudSources entry therefore carry the adjusted load.
                load = GetUniqueAudioSourceLoad(centralNr, load);

                TTAudioSource tTAudioSource = CreateAudioSource(centralNr, load, name1, parts);
                tTAudioSource.IndexOnInterface = interfaceAddress;
                ttInterface.mAudSources[interfaceAddress] = tTAudioSource;
                return tTAudioSource;
            }

            if (deviceType == 0xc)
            {
                TTMotionDetector tTMotionDetector = CreateMotionDetector(centralNr, load, name1);
                // This replaces the -1 that CreateMotionDetector sets, so motion detectors read
                // from device rows are tied to their interface slot.
                tTMotionDetector.IndexOnInterface = interfaceAddress;
                return tTMotionDetector;
            }

            if (deviceType == 0xd9)
            {
                TTRGBLed tTRGBLed = CreateRgbLed(centralNr, load, name1);
                tTRGBLed.IndexOnInterface = interfaceAddress;
                return tTRGBLed;
            }

            if (deviceType == 0x13)
            {
                TTFan tTVentilation = CreateVentilation(centralNr, load, name1);
                tTVentilation.IndexOnInterface = interfaceAddress;
                return tTVentilation;
            }

            if (deviceType == 0x50)
            {
                // The hard cast throws InvalidCastException when a 0x50 row sits on an interface
                // that is not a ModBusInterface. The brand and serial type come from that
                // interface and not from the row.
                var modBusInterface = (ModBusInterface) ttInterface;
                var powerPhase = PowerPhase.Single;
                // The phase field is optional and defaults to single phase. Type 0x51 has no such default,
                // so parts[6] must be present there.
                if (parts.Length > 6)
                {
                    powerPhase = (PowerPhase) int.Parse(parts[6]);
                }

                return CreateCPConnector(name1, centralNr, load, modBusInterface.BrandType, modBusInterface.SerialType,
                    interfaceAddress, powerPhase);
            }

            if (deviceType == 0x51)
            {
                var phase = (PowerPhase) int.Parse(parts[6]);
                return CreateSolarPanelDevice(name1, centralNr, load, phase);
            }

            if (deviceType == 0x52)
            {
                return CreateSmartBatteryDevice(name1, centralNr, load);
            }

            throw new NotImplementedException("Parsing of device with type " + deviceType.ToString() +
                                              " is not implemented");
        }

        private object ReadMasterCentralUnit(string line)
        {
            // Empty fields are kept, so positions stay fixed: split[1] to split[7] hold number,
            // user name, password, IP address, name, serial number and MAC address. split[8] is
            // optional, and an eight-field line gives (ExtensionType)0.
            var split = line.Split(';');
            var number = split[1];
            var username = split[2];
            var password = split[3];
            var ipAddress = split[4];
            var name = split[5];
            var serialNumber = split[6];
            var macAddress = split[7];
            var extensionType = split.Length > 8 ? split[8] : null;

            // As with remote units, the constructor takes the password before the user name, and
            // the IP and MAC addresses must be decimal integer text.
            return new CentralUnit(byte.Parse(number), int.Parse(ipAddress), name, password, username, serialNumber, int.Parse(macAddress),
                (ExtensionType) (extensionType == null ? 0 : int.Parse(extensionType)));
        }

        /// <summary>
        /// Function rows put the type in line[1], the load in line[2], the central unit in line[3]
        /// and the name in line[4], with type-specific fields from line[5]. This is one position
        /// earlier than device rows, which carry an interface address first.
        /// </summary>
        private object ReadFunction(string[] line)
        {
            var functionType = int.Parse(line[1]);
            var load = short.Parse(line[2]);
            var centralUnit = byte.Parse(line[3]);
            var name = line[4];

            // Codes 220 and 42 both lead to CreateTunableWhite, just as 217 and 41 both lead to
            // CreateRgb further down.
            if (functionType == 220)
            {
                return CreateTunableWhite(centralUnit, load, name, line);
            }

            if (functionType == 42)
            {
                return CreateTunableWhite(centralUnit, load, name, line);
            }

            if (functionType == 20)
            {
                return CreateSensor(centralUnit, load, name, line);
            }

            if (functionType == 217)
            {
                return CreateRgb(centralUnit, load, name, line);
            }

            if (functionType == 41)
            {
                return CreateRgb(centralUnit, load, name, line);
            }

            if (functionType == 0x17)
            {
                return CreateCalculation(name, centralUnit, load);
            }

            if (functionType == 0xf)
            {
                return CreateFlag(centralUnit, load, name);
            }

            if (functionType == 0xa)
            {
                return CreateGeneralMood(centralUnit, load, name, line);
            }

            if (functionType == 0x8)
            {
                return CreateLocalMood(centralUnit, load, name, line);
            }

            if (functionType == 18)
            {
                return CreateVentilationEngine(centralUnit, load, name, line);
            }

            if (functionType == 0x9)
            {
                return CreateTimedLocalMood(centralUnit, load, name, line);
            }

            if (functionType == 118)
            {
                // The step function receives its own type code narrowed to byte, which is 118.
                return CreateStepFunction((byte) functionType, centralUnit, load, name, line);
            }

            if (functionType == 19)
            {
                return CreateVentilation(centralUnit, load, name);
            }

            if (functionType == 25)
            {
                return CreateConstantLightControl(centralUnit, load, name, line);
            }

            if (functionType == 5)
            {
                return CreateTimedFunction(centralUnit, load, name);
            }

            if (functionType == 54)
            {
                return CreateMessage(centralUnit, load, name, line);
            }

            if (functionType == 59)
            {
                return CreateAlarm(centralUnit, load, name, line);
            }

            if (functionType == 62)
            {
                return CreateEmail(centralUnit, load, name, line);
            }

            if (functionType == 55)
            {
                // Function type 55 produces Skip instead of an object.
                return Skip;
            }

            if (functionType == 12)
            {
                TTMotionDetector tTMotionDetector = CreateMotionDetector(centralUnit, load, name);
                tTMotionDetector.IndexOnInterface = -1;
                return tTMotionDetector;
            }

            if (functionType == 11)
            {
                return CreateTransparentFunction(centralUnit, load, name);
            }

            if (functionType == 27)
            {
                return CreateAstroClock(centralUnit, load, name, line);
            }

            if (functionType == 3)
            {
                return CreateProcessFunction(centralUnit, load, name, line);
            }

            if (functionType == 60)
            {
                return CreateConditionFunction(centralUnit, load, name);
            }

            if (functionType == 4)
            {
                return CreateIfThenElseFunction(centralUnit, load, name);
            }

            if (functionType == 26)
            {
                return CreateDaylightSinusCurveFunction(centralUnit, load, name);
            }

            if (functionType == 75)
            {
                return CreateClockTable(centralUnit, load, name, line);
            }

            if (functionType == 69)
            {
                return CreateClockLine(name, centralUnit, load, line);
            }

            if (functionType == 14)
            {
                return CreateRegime(name, centralUnit, load, line);
            }

            if (functionType == 32)
            {
                return CreateRegimeGroup(name, centralUnit, load, line);
            }

            if (functionType == 13)
            {
                return CreateDimGroup(name, centralUnit, load, line);
            }

            if (functionType == 218)
            {
                return CreateCamera(name, centralUnit, load, line);
            }

            if (functionType == 63)
            {
                return CreateChart(name, centralUnit, load, line);
            }

            if (functionType == 7)
            {
                return CreateFanFnc(name, centralUnit, load, line);
            }

            if (functionType == 73)
            {
                return CreateSharedOutput(centralUnit, load, name);
            }

            if (functionType == 6)
            {
                return CreateMotorFunction(centralUnit, load, name, line);
            }

            if (functionType == 40)
            {
                return CreateMotorGroupFunction(centralUnit, load, name);
            }

            if (functionType == 53)
            {
                // Type 53 branches a second time on the load inside CreateSystemService, so a
                // valid type code can still throw there.
                return CreateSystemService(centralUnit, load, name);
            }


            // The message carries the unmatched type code.
            throw new NotImplementedException("Function type not yet implemented " + functionType.ToString());
        }

        private AutoBus ReadAutobus(string line)
        {
            // Unlike ReadMasterCentralUnit, the split drops empty entries, so an empty field moves
            // later values down one index. "A;;1;2" splits into A, 1 and 2, and parts[3] then
            // throws IndexOutOfRangeException.
            var parts = line.Split(new[] {";"}, StringSplitOptions.RemoveEmptyEntries);
            var number = parts[1];
            var busType = parts[2];
            var baudRate = parts[3];

            // The number is parsed as a byte (0–255). The bus type and baud rate are integer codes
            // cast to their enums without validation.
            var autobus = new AutoBus
            {
                Number = byte.Parse(number),
                BusType = (BusType) int.Parse(busType),
                BautRate = (BautRate) int.Parse(baudRate)
            };

            return autobus;
        }
    }
}
