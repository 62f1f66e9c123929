/*
 * Reads a G3 project, given as a set of serialized configuration strings, into one DoipTable, and
 * merges log entries from itself and its section readers into one observable. Deserialize starts
 * the section parses together on thread-pool tasks, then awaits them one at a time in a fixed
 * order and merges each result into the table. That order matters because later steps look up what
 * earlier ones stored: interfaces before their OLED, Dali, TFT and Pentus tables, and clock tables
 * before clock lines. Most merge steps sit in their own try block, which logs and collects its
 * failure, and the collected failures are rethrown together at the end. The private Get…Tables
 * helpers turn serialized table exports into lists keyed by bus address, and the constructor wires
 * the readers' log streams into LogStream.
 */
using be.cyladex.nbtfile.devices;
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reactive.Linq;
using System.Reactive.Subjects;
using System.Runtime.CompilerServices;
using System.Text;
using System.Threading.Tasks;
using be.cyladex.aurustft.table;
using be.cyladex.dalitable.dalitable;
using be.cyladex.guitable.guilibrary;
using be.cyladex.guitable.guitable;
using be.cyladex.irtable.irtable;
using be.cyladex.NbtSerialization.Exceptions;
using be.cyladex.NbtSerializers.Extensions;
using be.cyladex.NbtSerializers.NbtReader.Query;
using be.cyladex.nbtbase.classes;
using be.cyladex.nbtbase.doip;
using be.cyladex.nbtbase.interfaces;
using be.cyladex.nbtbase.usercontrols;
using be.cyladex.nbtfile.doip;
using be.cyladex.nbtfile.doip.Extensions;
using be.cyladex.nbtfile.doip.interfaces;
using be.cyladex.nbtfile.doip.motors;
using be.cyladex.nbtfile.interfaces;
using be.cyladex.nbtfile.users;
using be.cyladex.oledtable.oledtable;
using be.cyladex.pentus;
using TTStartUpService = be.cyladex.nbtfile.doip.TTStartUpService;

namespace be.cyladex.NbtSerializers.Reader
{
    using PentusTable = be.cyladex.pentus.PentusTable;

    /// <summary>
    /// Holds the section readers passed to the constructor and a published log stream that stays
    /// connected until Dispose, and turns one SerializedResult per Deserialize call into a
    /// DoipTable.
    /// </summary>
    public sealed class IniReaderG3 : IG3Reader, ILogProvider, IDisposable
    {
        /// <summary>
        /// Hot stream that merges this class's own entries with the readers' streams pushed in the
        /// constructor, so a subscriber sees only entries logged after it subscribes.
        /// </summary>
        public IObservable<LogEntry> LogStream { get; set; }

        /// <summary>
        /// Turns the integer system_cooling setting into the table's cooling system type while
        /// settings are merged.
        /// </summary>
        public ICoolingSystemTypeService CoolingSystemTypeService { get; }

        /// <summary>
        /// Turns the integer system_heating setting into the table's heating system type while
        /// settings are merged.
        /// </summary>
        public IHeatingSystemTypeService HeatingSystemTypeService { get; }

        /// <summary>
        /// Returns the converted table only when no failure was collected. Otherwise it throws
        /// NbtReadException holding every collected exception and the partly built table. The
        /// parses overlap in time, but all writes to doipTable happen one step after another on the
        /// awaiting code, so the steps never fill the table concurrently.
        /// </summary>
        public async Task<DoipTable> Deserialize(SerializedResult configs)
        {
            innerLogStream.OnNext(new LogEntry(Origin.G3, "Read G3 project", nameof(IniReaderG3), "Start parsing configurations"));
            // Every step below fills this table, and it is also handed to NbtReadException on
            // failure, so a caller still gets whatever was read.
            DoipTable doipTable = new DoipTable(string.Empty);
            List<OpusTable.OpusTable> opusTables;
            // Opus and voice tables are parsed right here, outside any try block and before the
            // tasks start, so a parse error in them leaves Deserialize at once instead of being
            // collected. A null section gives an empty list, and interfaces then get no table.
            if (configs.OpusConfigurations != null)
                opusTables = configs.OpusConfigurations.OpusConfigurationResult.Select(x => _tableDeserializer.GetTable(x.ConfigAsString)).ToList();
            else
                opusTables = new List<OpusTable.OpusTable>();

            // A null voice section gives an empty list, so the FirstOrDefault lookup in the doip
            // loop finds nothing and the voice interface's Table is set to null.
            List<VoiceTable.VoiceTable> voiceTables;
            if (configs.VoiceConfigurations != null)
                voiceTables = configs.VoiceConfigurations.VoiceConfigurationResult.Select(x => _voiceTableDeserializer.GetTable(x.ConfigAsString)).ToList();
            else
                voiceTables = new List<VoiceTable.VoiceTable>();

            // Each of these parses starts on the thread pool now and runs alongside the others.
            // The configs members are read inside the lambdas, so a null UserTableConfiguration,
            // PermissionsTableConfiguration or ClockTableConfigurations throws only when the
            // matching task is awaited, inside that step's own try block.
            Task<IDictionary<string, string>> infoTask = Task.Factory.StartNew(() => projetInfoReader.GetProjectInfo(configs.ProjectInoAsString));
            Task<Settings> settingsTask = Task.Factory.StartNew(() => settingsConfigReader.GetSettings(configs.SettingsConfigurationAsString));
            Task<Tuple<HeaderInfo, List<CentralUnit>>> updateTask = Task.Factory.StartNew(() => centralUnitConfigReader.GetDoipObjects(configs.CentralUnitConfigurationAsString));
            Task<Tuple<HeaderInfo, List<object>>> loadDoip = Task.Factory.StartNew(() => doipConfigReader.GetDoipObjects(configs.DoipConfigurationAsString));
            // GetOledTables returns tables without their interface, and the OLED step matches each
            // one by the bus address hash it carries.
            Task<List<OLEDTable>> oledTables = Task.Factory.StartNew(() => GetOledTables(configs.OledResult));
            Task<List<TTLicense>> licenses = Task.Factory.StartNew(() => licenseConfigReader.GetDoipLicences(configs.LicenseConfigurationAsString));
            Task<UserTable> userTables = Task.Factory.StartNew(() => userTableReader.GetUserTabels(configs.UserTableConfiguration.ConfigAsString));
            // Only Item1 of each clock table entry is handed to the reader. The dictionary keys
            // come back with the lines and are parsed as ClockTables keys in the clock-line step.
            Task<IDictionary<string, Tuple<ulong, List<TTClockLine>>>> clockLines = Task.Factory.StartNew(() => clockTableReader.GetClockLines(configs.ClockTableConfigurations.ToDictionary(x => x.Key, x => x.Value.Item1)));
            Task<PermissionsTable> permissionsTablesTask = Task.Factory.StartNew(() => permissionsTableReader.GetPermissionsTable(configs.PermissionsTableConfiguration.ConfigAsString));
            Task<List<Tuple<int, DaliTable>>> daliTableTask = Task.Factory.StartNew(() => GetDaliTables(configs.DaliResult));
            // GetGuiTables also writes icons into the temp ICONS folder. The GUI step deletes that
            // folder in its finally block after awaiting this task.
            Task<List<Tuple<DoipGuiTable, DuplicateGuiImageList>>> guiTableTask = Task.Factory.StartNew(() => GetGuiTables(configs.GuiConfigurations, doipTable.GuiLicenties));
            Task<List<Tuple<int, TftTable>>> tftTableTask = Task.Factory.StartNew(() => GetTftTables(configs.TftConfigurations));
            Task<List<Tuple<int, PentusTable>>> pentusTableTask = Task.Factory.StartNew(() => GetPentusTables(configs.PentusConfigurations));

            // Collects each failure that makes the whole read fail. The project-info step only
            // logs its failure and never adds to this list.
            List<Exception> exceptions = new List<Exception>();
            // Both services are fetched from the new table before any parsing and cast directly,
            // outside any try block. noAction receives the central unit's alarm function in the
            // next step.
            TTNoActionService noAction = (TTNoActionService)doipTable.SystemServices[TTAdresses.ActionTimerService.GetHashCode()];
            TTPortaEmailService emailService = (TTPortaEmailService)doipTable.SystemServices[TTAdresses.PortaEmailService.GetHashCode()];

            // Header version of the doip configuration, passed to ToTableAfterReceive. It stays 0
            // when the doip step fails before reading the header.
            Int32 versionNumber = 0;

            try
            {
                // Central unit 1 is required: First throws when no unit has Nr 1. That failure is
                // logged and collected, and then no unit is added and neither the startup nor the
                // alarm output is set.
                var updateResult = await updateTask.ConfigureAwait(false);
                CentralUnit centralUnit = updateResult.Item2.First(x => x.Nr == 1);
                // Units are keyed by Nr, and the system type is read back from unit 1 once all
                // units are added.
                doipTable.Centrales.AddRange(updateResult.Item2, y => y.Nr);
                doipTable.mSystem = doipTable.Centrales.Values.First(x => x.Nr == 1).Type;
                // A null function leaves the service's existing output in place. The same holds
                // for the alarm function below.
                if (centralUnit.StartupFunction != null)
                {
                    ((TTStartUpService)doipTable.SystemServices[TTAdresses.StartUpService.GetHashCode()]).Output = centralUnit.StartupFunction;
                }
                if (centralUnit.AlarmFunction != null)
                {
                    // This touches only the instance fetched before parsing. The doip loop later
                    // stores any TTNoActionService from the configuration under that object's own
                    // hash, and that object is not given this output.
                    noAction.Output = centralUnit.AlarmFunction;
                }
            }
            catch (Exception e)
            {
                innerLogStream.OnNext(new LogEntry(Origin.G3, "Read G3 project", nameof(IniReaderG3), "Failed to parse configuration for central units. " + e.Message, e.StackTrace, LogLevel.Error));
                exceptions.Add(e);
            }

            Settings settings = null;
            try
            {
                // All settings share one catch, so a failure at any point keeps the assignments
                // already made and skips every later one in this block.
                settings = await settingsTask;
                // The first room is forced to number 0 and named None before rooms are keyed. For
                // example, a first room with mNr 3 becomes room 0 "None" and is stored under key
                // 0.
                if (settings.Rooms[0].Address.mNr != 0)
                {
                    settings.Rooms[0].Address.mNr = 0;
                    settings.Rooms[0].Name = "None";
                }
                // Rooms are keyed by their number and room groups by their address hash.
                foreach (TTRoom room in settings.Rooms)
                {
                    doipTable.Rooms.Add(room.Address.mNr, room);
                }
                foreach (TTRoomGroup roomGroup in settings.RoomGroups)
                {
                    doipTable.RoomGroups.Add(roomGroup.Address.GetHashCode(), roomGroup);
                }
                // These keys are read without a ContainsKey check, unlike the optional keys
                // further down.
                doipTable.GlbVar.outpWait = settings.IntergerSettings["relay"];
                doipTable.GlbVar.BlinkOnError = settings.BoolSettings["error"];
                doipTable.GlbVar.dlaLong = settings.IntergerSettings["long_press"];
                doipTable.GlbVar.EnableLogging = settings.BoolSettings["chart_logging"];
                doipTable.GlbVar.hysLux = settings.IntergerSettings["light_hys"];
                doipTable.GlbVar.hysHum = settings.IntergerSettings["humidity_hys"];
                doipTable.GlbVar.SetVriesTemp(settings.FloatSettings["temp_frost_protection"]);
                doipTable.GlbVar.SetDeltaTemp(settings.FloatSettings["temp_delta"]);
                doipTable.GlbVar.AutoTempZoneON = settings.BoolSettings["auto_tempzone_on"];
                doipTable.GlbVar.SetAnalogDelta(settings.FloatSettings["temp_analog"]);
                // The stored integer codes are turned into system types by the injected services.
                doipTable.GlbVar.verwarming = HeatingSystemTypeService.GetHeatingSystemType(settings.IntergerSettings["system_heating"]);
                doipTable.GlbVar.koeling = CoolingSystemTypeService.GetCoolingSystemType(settings.IntergerSettings["system_cooling"]);

                // Optional keys: when a key is absent, the table keeps the value it already has.
                if (settings.StringSettings.ContainsKey("timezone"))
                {
                    doipTable.GlbVar.setTimeZone(settings.StringSettings["timezone"]);
                }
                if (settings.IntergerSettings.ContainsKey("pincode_prefix_length"))
                {
                    doipTable.GlbVar.PincodePrefixLength = settings.IntergerSettings["pincode_prefix_length"];
                }
                if (settings.IntergerSettings.ContainsKey("pincode_userpart_length"))
                {
                    doipTable.GlbVar.PincodeUserPartLength = settings.IntergerSettings["pincode_userpart_length"];
                }
                if (settings.StringSettings.ContainsKey("ui_interface_language"))
                {
                    doipTable.GlbVar.UiInterfaceLanguage = settings.StringSettings["ui_interface_language"];
                }
                if (settings.IntergerSettings.ContainsKey("alarm_buzzer_length"))
                {
                    doipTable.GlbVar.AlarmBuzzerLength = settings.IntergerSettings["alarm_buzzer_length"];
                }
                if (settings.StringSettings.ContainsKey("enable_user_function"))
                {
                    // bool.Parse accepts true or false in any letter case and throws on anything
                    // else. A throw here also skips alarm_repeat_interval.
                    doipTable.GlbVar.EnableUserFunctions = bool.Parse(settings.StringSettings["enable_user_function"]);
                }
                if (settings.IntergerSettings.ContainsKey("alarm_repeat_interval"))
                {
                    doipTable.GlbVar.AlarmRepeatInterval = settings.IntergerSettings["alarm_repeat_interval"];
                }
            }
            catch (Exception e)
            {
                innerLogStream.OnNext(new LogEntry(Origin.G3, "Read G3 project", nameof(IniReaderG3), "Failed to parse settings. " + (e.Message), e.StackTrace, LogLevel.Error));
                exceptions.Add(e);
            }

            try
            {
                // Licenses are added in the order the license reader returns them. One failure
                // stops the remaining licenses.
                foreach (var license in await licenses.ConfigureAwait(false))
                {
                    doipTable.Licenties.Add(license);
                }
            }
            catch (Exception e)
            {
                innerLogStream.OnNext(new LogEntry(Origin.G3, "Read G3 project", nameof(IniReaderG3), "Failed to parse licenses. " + (e.Message), e.StackTrace, LogLevel.Error));
                exceptions.Add(e);
            }

            try
            {
                // Doip objects come as one flat list in which each device follows the interface it
                // belongs to. The loop keeps the last interface in current and stores each
                // following device in that interface's collection at its IndexOnInterface.
                var doipResult = await loadDoip.ConfigureAwait(false);
                versionNumber = doipResult.Item1.Version;
                // Last interface seen. Reaching a device while this is null throws, and the shared
                // catch then skips every remaining object.
                Interface current = null;

                // Displays already held by the latest ModBus or Prosoft interface, and by the
                // latest kind-262 interface. Display objects found in these lists later are
                // skipped, so they are not stored again.
                IList<TTDisplay> auditiveFeedbackDisplays = new List<TTDisplay>();
                IList<TTDisplay> auditiveFeedbackLogoDisplays = new List<TTDisplay>();

                // Last TTParentDevice seen, reset at the next interface. Only motion detectors use
                // it.
                TTParentDevice parentDevice = null;
                foreach (object @object in doipResult.Item2)
                {
                    // There is no continue here, so a parent device still runs through the type
                    // checks below.
                    if (@object is TTParentDevice parent)
                    {
                        parentDevice = parent;
                    }
                    if (@object is Interface)
                    {
                        parentDevice = null;
                    }
                    if (@object is InputInterface)
                    {
                        InputInterface inputInterface = (InputInterface)@object;
                        // A ModBus interface records its displays and then goes on to the kind
                        // check and registration below. A Prosoft interface records them and
                        // becomes current, but is never added to InputInterfaces.
                        if (inputInterface is ModBusInterface)
                        {
                            auditiveFeedbackDisplays = inputInterface.mDisplays.Values;
                            current = inputInterface;
                        }
                        else if (inputInterface is ProsoftInterface)
                        {
                            auditiveFeedbackDisplays = inputInterface.mDisplays.Values;
                            current = inputInterface;
                            continue;
                        }
                        // An input interface of kind 262 becomes current for the devices that
                        // follow it, but is not registered in InputInterfaces.
                        if (inputInterface.GetKind() == 262)
                        {
                            auditiveFeedbackLogoDisplays = inputInterface.mDisplays.Values;
                            current = inputInterface;
                            continue;
                        }

                        current = inputInterface;
                        doipTable.InputInterfaces.Add(inputInterface.GetHashCode(), inputInterface);

                        // The table is matched on central unit, autobus and autobus address. For
                        // example, an interface at central 1, autobus 2, address 5 gets the table
                        // whose BusAddress is 1, 2, 5, or null when none matches. Null Opus
                        // entries are filtered out first.
                        if (@object is OpusInterface<OpusTable.OpusTable> opusInterface)
                        {
                            opusInterface.Table = opusTables.Where(x => x != null).FirstOrDefault(x => x.BusAddress.CentralUnit == opusInterface.BusAddress.CentralUnit && x.BusAddress.Bus == opusInterface.BusAddress.Autobus && x.BusAddress.Address == opusInterface.BusAddress.AutobusAddress);
                        }
                        if (@object is VoiceInterface<VoiceTable.VoiceTable> voiceInterface)
                        {
                            voiceInterface.Table = voiceTables.FirstOrDefault(x => x.BusAddress.CentralUnit == voiceInterface.BusAddress.CentralUnit && x.BusAddress.Bus == voiceInterface.BusAddress.Autobus && x.BusAddress.Address == voiceInterface.BusAddress.AutobusAddress);
                        }
                        continue;
                    }
                    if (@object is OutputInterface)
                    {
                        OutputInterface outputInterface = (OutputInterface)@object;
                        // Kind 249 is stored through the indexer, so an entry with the same hash
                        // replaces the earlier one. Other output interfaces go through Add.
                        if (outputInterface.GetKind() == 249)
                        {
                            current = outputInterface;
                            doipTable.OutputInterfaces[outputInterface.GetHashCode()] = outputInterface;
                            continue;
                        }
                        current = outputInterface;
                        doipTable.OutputInterfaces.Add(outputInterface.GetHashCode(), outputInterface);
                        continue;
                    }
                    if (@object is TTDisplay)
                    {
                        TTDisplay display = (TTDisplay)@object;
                        // Contains compares against the lists captured above, which hold only the
                        // latest such interfaces' displays.
                        if (auditiveFeedbackDisplays.Contains(@object) || (auditiveFeedbackLogoDisplays.Contains(@object)))
                            continue;
                        // The device is written into its slot on current, so a later device with
                        // the same IndexOnInterface replaces an earlier one. The relay, LED,
                        // ventilation, motor, dimmer and buzzer branches below work the same way.
                        current.mDisplays[display.IndexOnInterface] = display;
                        continue;
                    }
                    if (@object is TTCPConnector)
                    {
                        TTCPConnector cpConnector = (TTCPConnector)@object;
                        current.mCPConnectors[cpConnector.IndexOnInterface] = cpConnector;
                        continue;
                    }
                    // Solar panels and smart batteries cast current to ModBusInterface, so they
                    // must follow a ModBus interface. Any other current throws
                    // InvalidCastException and ends the doip step.
                    if (@object is TTSolarPanelDevice)
                    {
                        TTSolarPanelDevice tTSolarPanelDevice = (TTSolarPanelDevice)@object;
                        ((ModBusInterface)current).mSolarPanels[tTSolarPanelDevice.IndexOnInterface] = tTSolarPanelDevice;
                        continue;
                    }
                    if (@object is TTSmartBatteryDevice)
                    {
                        TTSmartBatteryDevice tTSmartBatteryDevice = (TTSmartBatteryDevice)@object;
                        ((ModBusInterface)current).mSmartBatteries[tTSmartBatteryDevice.IndexOnInterface] = tTSmartBatteryDevice;
                        continue;
                    }
                    if (@object is TTRelay)
                    {
                        TTRelay relay = (TTRelay)@object;
                        current.mRelays[relay.IndexOnInterface] = relay;
                        continue;
                    }
                    if (@object is TTRGBLed)
                    {
                        TTRGBLed led = (TTRGBLed)@object;
                        current.mRgb[led.IndexOnInterface] = led;
                        continue;
                    }
                    if (@object is TTVentilation)
                    {
                        TTVentilation ventilation = (TTVentilation)@object;
                        current.mVentilation[ventilation.IndexOnInterface] = ventilation;
                        continue;
                    }
                    if (@object is TTMotor)
                    {
                        TTMotor instance = (TTMotor)@object;
                        current.mMotors[instance.IndexOnInterface] = instance;
                        continue;
                    }

                    if (@object is TTDimmer)
                    {
                        TTDimmer dinner = (TTDimmer)@object;
                        current.mDimmers[dinner.IndexOnInterface] = dinner;
                        continue;
                    }

                    // An access control is stored twice at the same index: as an access control
                    // and as a button. This test comes before the TTButton test; if the order were
                    // swapped, an object of both types would only land in mButtons.
                    if (@object is TTAccessControl)
                    {
                        TTAccessControl control = (TTAccessControl)@object;
                        current.mAccesssControls[control.IndexOnInterface] = control;
                        current.mButtons[control.IndexOnInterface] = control;
                        continue;
                    }
                    if (@object is TTButton)
                    {
                        TTButton button = (TTButton)@object;
                        current.mButtons[button.IndexOnInterface] = button;
                        continue;
                    }
                    if (@object is TTBuzzer)
                    {

                        TTBuzzer buzzer = (TTBuzzer)@object;
                        current.mBuzzers[buzzer.IndexOnInterface] = buzzer;
                        continue;
                    }

                    if (@object is TTFan)
                    {
                        TTFan fanDevice = (TTFan)@object;
                        // A fan with no function set that has a device becomes a free ventilation
                        // function. Otherwise its first such set decides the target. If the owning
                        // output interface has FanCount above 0, the fan goes to current.mFans;
                        // with FanCount 0 or no owner found, it goes to VentFncs.
                        TTFncSet fnSet = fanDevice.mFunctionSetList.Values.Where(x => x.HasDevice()).FirstOrDefault();
                        if (fnSet == null)
                        {
                            doipTable.VentFncs.Add(fanDevice.GetHashCode(), fanDevice);
                        }
                        else
                        {
                            // The owner is looked up in the table being built, so the interface
                            // behind the fan's function set must come earlier in the list.
                            var speedControlInterface = doipTable.GetOwnerInterface<OutputInterface>(fnSet.GetSourceAdres());
                            if (speedControlInterface != null && speedControlInterface.Item2.FanCount > 0)
                            {
                                current.mFans[fanDevice.IndexOnInterface] = fanDevice;
                            }
                            else
                            {
                                doipTable.VentFncs.Add(fanDevice.GetHashCode(), fanDevice);
                            }
                        }
                        continue;
                    }

                    if (@object is TTFanCoil)
                    {
                        TTFanCoil coil = (TTFanCoil)@object;
                        current.mFans[coil.IndexOnInterface] = coil;
                        continue;
                    }
                    // From here on, most objects are system-wide functions stored in table
                    // dictionaries under their own hash, with no link to current.
                    if (@object is TTGeneralMood)
                    {
                        TTGeneralMood generalMood = (TTGeneralMood)@object;
                        doipTable.Generalmoods[generalMood.GetHashCode()] = generalMood;
                        continue;
                    }
                    if (@object is TTCDimmerBase)
                    {
                        TTCDimmerBase whiteDimmer = (TTCDimmerBase)@object;
                        doipTable.TunableWhites[whiteDimmer.GetHashCode()] = whiteDimmer;
                        continue;
                    }

                    if (@object is TTFanFnc)
                    {
                        TTFanFnc fanFnc = (TTFanFnc)@object;
                        doipTable.FanFncs[fanFnc.GetHashCode()] = fanFnc;
                        continue;
                    }

                    if (@object is TTSharedOutput)
                    {
                        TTSharedOutput sharedOutput = (TTSharedOutput)@object;
                        doipTable.SharedOutputs[sharedOutput.GetHashCode()] = sharedOutput;
                        continue;
                    }

                    if (@object is TTRGBDimmerBase)
                    {
                        TTRGBDimmerBase rgb = (TTRGBDimmerBase)@object;
                        doipTable.Rgbs[rgb.GetHashCode()] = rgb;
                        continue;
                    }

                    if (@object is TTVideoDoorPhone)
                    {
                        TTVideoDoorPhone doorPhone = (TTVideoDoorPhone)@object;
                        doipTable.VideoDoorPhones[doorPhone.GetHashCode()] = doorPhone;
                        continue;
                    }

                    if (@object is TTFlag)
                    {
                        TTFlag flag = (TTFlag)@object;
                        doipTable.Flags[flag.GetHashCode()] = flag;
                        continue;
                    }
                    if (@object is TTCLCFunction)
                    {
                        TTCLCFunction function = (TTCLCFunction)@object;
                        doipTable.ConstantLightControls[function.GetHashCode()] = function;
                        continue;
                    }

                    if (@object is TTCalculation)
                    {
                        TTCalculation calc = (TTCalculation)@object;
                        doipTable.Calculations[calc.GetHashCode()] = calc;
                        continue;
                    }
                    // Fnc picks the dictionary: 8 goes to Localmoods, 9 to TimedLocalMoods and 118
                    // to Stepfuncties. A mood with any other Fnc is not stored.
                    if (@object is TTLocalMood)
                    {
                        TTLocalMood mood = (TTLocalMood)@object;
                        var fnc = mood.Fnc;
                        if (fnc == 8)
                            doipTable.Localmoods[mood.GetHashCode()] = mood;
                        else if (fnc == 9)
                            doipTable.TimedLocalMoods[mood.GetHashCode()] = mood;
                        else if (fnc == 118)
                            doipTable.Stepfuncties[mood.GetHashCode()] = mood;
                        continue;
                    }
                    if (@object is TTTCDimmerGroup)
                    {
                        TTTCDimmerGroup group = (TTTCDimmerGroup)@object;
                        // Each member is resolved from TunableWhites by the key for its central
                        // and load. The member dimmers must therefore come earlier in the list
                        // than the group.
                        foreach (TTFncSet tTFncSet in group.TttcDimmersAsFncSet)
                        {
                            group.TcDimmers.Add(doipTable.TunableWhites[TTCDimmerBase.GenerateLookUpKey(tTFncSet.Centrale, tTFncSet.Load)]);
                        }
                        doipTable.TunableWhiteGroups[group.GetHashCode()] = group;

                        continue;
                    }
                    if (@object is TTRgbDimmerGroup)
                    {
                        TTRgbDimmerGroup group = (TTRgbDimmerGroup)@object;
                        // Members are resolved from Rgbs the same way, so the RGB dimmers must
                        // precede the group.
                        foreach (TTFncSet tTFncSet in group.RgbDimmersAsFncSet)
                        {
                            group.RgbDimmers.Add(doipTable.Rgbs[TTRGBDimmerBase.GenerateLookUpKey(tTFncSet.Centrale, tTFncSet.Load)]);
                        }
                        doipTable.RgbGroups[group.GetHashCode()] = group;
                        continue;
                    }
                    if (@object is TTTimedFnc)
                    {
                        TTTimedFnc timedFnc = (TTTimedFnc)@object;
                        doipTable.TimedFncs[timedFnc.GetHashCode()] = timedFnc;
                        continue;
                    }

                    if (@object is TTMessage)
                    {
                        TTMessage message = (TTMessage)@object;
                        doipTable.Messages[message.GetHashCode()] = message;
                        continue;
                    }

                    if (@object is TTAlarm)
                    {
                        TTAlarm alarm = (TTAlarm)@object;
                        doipTable.Alarms[alarm.GetHashCode()] = alarm;
                        continue;
                    }
                    if (@object is TTEmail)
                    {
                        TTEmail email = (TTEmail)@object;
                        doipTable.Emails[email.GetHashCode()] = email;
                        continue;
                    }
                    // Only sensors of sens type 50 at index 0 are stored here. Other sensors fall
                    // through to the later checks.
                    if ((@object is TTSensor) && (((TTSensor)@object).GetSensType() == 50) && ((TTSensor)@object).IndexOnInterface == 0)
                    {
                        TTSensor sensor = (TTSensor)@object;
                        doipTable.Sensors[sensor.GetHashCode()] = sensor;
                        continue;
                    }
                    if (@object is TTMotionDetector)
                    {
                        TTMotionDetector mbDevice = (TTMotionDetector)@object;
                        // IndexOnInterface -1 marks a stand-alone detector kept in the table. Any
                        // other index puts it in the current parent device, or in current when no
                        // parent device is active. For example, a detector at index 2 after a
                        // TTParentDevice goes to parentDevice.MotionDetectors[2].
                        if (mbDevice.IndexOnInterface == -1)
                        {
                            doipTable.MotionDetectors[mbDevice.GetHashCode()] = mbDevice;
                        }
                        else if (parentDevice != null)
                        {
                            parentDevice.MotionDetectors[mbDevice.IndexOnInterface] = mbDevice;
                        }
                        else
                        {
                            current.mMotionDetectors[mbDevice.IndexOnInterface] = mbDevice;
                        }
                        continue;
                    }
                    if (@object is TTTransFnc)
                    {
                        TTTransFnc transFnc = (TTTransFnc)@object;
                        doipTable.TransparentFncs[transFnc.GetHashCode()] = transFnc;
                        continue;
                    }

                    if (@object is TTAstroClock)
                    {
                        TTAstroClock astroClock = (TTAstroClock)@object;
                        doipTable.AstroClocks[astroClock.GetHashCode()] = astroClock;
                        continue;
                    }
                    if (@object is TTProcesFnc)
                    {
                        TTProcesFnc procesFnc = (TTProcesFnc)@object;
                        doipTable.Procesfncs[procesFnc.GetHashCode()] = procesFnc;
                        continue;
                    }
                    if (@object is TTCondition)
                    {
                        TTCondition condition = (TTCondition)@object;
                        doipTable.Conditions[condition.GetHashCode()] = condition;
                        continue;
                    }
                    if (@object is TTIfElseFnc)
                    {
                        TTIfElseFnc elseFnc = (TTIfElseFnc)@object;
                        doipTable.IfElseFncs[elseFnc.GetHashCode()] = elseFnc;
                        continue;
                    }

                    if (@object is TTDaylightSinusCurveFunction)
                    {
                        TTDaylightSinusCurveFunction daylightCurve = (TTDaylightSinusCurveFunction)@object;
                        doipTable.DaylightCurves[daylightCurve.GetHashCode()] = daylightCurve;
                        continue;
                    }
                    if (@object is TTClockTable)
                    {
                        TTClockTable clockTable = (TTClockTable)@object;
                        doipTable.ClockTables[clockTable.GetHashCode()] = clockTable;
                        continue;
                    }

                    if (@object is TTRegime)
                    {
                        TTRegime regime = (TTRegime)@object;
                        doipTable.Regimes[regime.GetHashCode()] = regime;
                        continue;
                    }
                    if (@object is TTRegimeGroup)
                    {
                        TTRegimeGroup regimeGroup = (TTRegimeGroup)@object;
                        doipTable.RegimeGroups[regimeGroup.GetHashCode()] = regimeGroup;
                        continue;
                    }

                    if (@object is TTDimGroup)
                    {
                        TTDimGroup dimGroup = (TTDimGroup)@object;
                        doipTable.DimmerGroups[dimGroup.GetHashCode()] = dimGroup;
                        continue;
                    }

                    if (@object is TTChart)
                    {
                        TTChart dimGroup = (TTChart)@object;
                        doipTable.Charts[dimGroup.GetHashCode()] = dimGroup;
                        continue;
                    }

                    if (@object is TTMotorFnc)
                    {
                        TTMotorFnc motorFnc = (TTMotorFnc)@object;
                        doipTable.MotorFncs[motorFnc.GetHashCode()] = motorFnc;
                        continue;
                    }

                    if (@object is TTMotorGroup)
                    {
                        TTMotorGroup motorFnc = (TTMotorGroup)@object;
                        doipTable.MotorGroups[motorFnc.GetHashCode()] = motorFnc;
                        continue;
                    }

                    if (@object is TTVentilationEngine)
                    {
                        TTVentilationEngine ventilationEngine = (TTVentilationEngine)@object;
                        doipTable.VentilationEngines[ventilationEngine.GetHashCode()] = ventilationEngine;
                        continue;
                    }

                    // The alarm_timeout setting is read here, so this needs the settings step to
                    // have succeeded. With settings null, this throws and ends the doip step. The
                    // service is stored in SystemServices under its own hash.
                    if (@object is TTNoActionService noAct)
                    {
                        noAct.NoActionTimer = settings.IntergerSettings["alarm_timeout"];
                        doipTable.SystemServices[noAct.GetHashCode()] = noAct;
                        continue;
                    }

                    // This is the last test in the loop, and an object that matches none of the
                    // tests is left out of the table.
                    if (@object is TTSystemService)
                    {
                        TTSystemService service = (TTSystemService)@object;
                        doipTable.SystemServices[service.GetHashCode()] = service;
                    }
                }

                // Motor addresses can only be resolved after the whole list is registered. They
                // are cleared afterwards so the addresses are not resolved again.
                foreach (var motorGroup in doipTable.MotorGroups.Values)
                {
                    if (motorGroup.MotorAddresses != null)
                        motorGroup.Motors.AddRange(motorGroup.MotorAddresses.Select(x => doipTable.GetDevice<TTMotorBase>(x)));
                    motorGroup.MotorAddresses = null;
                }
            }
            catch (Exception e)
            {
                innerLogStream.OnNext(new LogEntry(Origin.G3, "Read G3 project", nameof(IniReaderG3), "Failed to parse configuration for doip. " + (e.Message), e.StackTrace, LogLevel.Error));
                exceptions.Add(e);
            }

            try
            {
                // Tables are coupled to interfaces one at a time. The inner catch keeps one bad
                // table from stopping the rest, and the outer catch handles a failed parse task.
                foreach (var oledTable in await oledTables.ConfigureAwait(false))
                {
                    try
                    {
                        // Interfaces are found by the bus address rebuilt from the hash stored
                        // with the table. A table whose interface is not an AURUS_OLED_Interface
                        // is skipped without a log entry.
                        var foundInterface = doipTable.GetInterface<Interface>(new BusAdres(oledTable.InterfaceBusAddressHashCode));

                        if (foundInterface == null)
                        {
                            // Interface doesn't exist, skip.
                            innerLogStream.OnNext(new LogEntry(Origin.G3, "Read nbt", nameof(IniReaderG3), "Found Oled table for interface " + oledTable.InterfaceBusAddressHashCode + " but no Oled interface was found in the local.ini", LogLevel.Error));
                            continue;
                        }
                        var oledInterface = foundInterface as AURUS_OLED_Interface;
                        if (oledInterface == null)
                        {
                            continue;
                        }
                        // The page types are carried over from the interface's current table by
                        // position. For example, existing page types 0, 1, 2 give normal index 1
                        // and parameter index 2. When no page has the type, FirstOrDefault yields
                        // 0, so page 0 of the new table gets that type.
                        var normalPageIndex = oledInterface.mOledTable.mPages.Where(x => x.Type == 1).Select(x => oledInterface.mOledTable.mPages.ToList().IndexOf(x)).FirstOrDefault();
                        var parameterPageIndex = oledInterface.mOledTable.mPages.Where(x => x.Type == 2).Select(x => oledInterface.mOledTable.mPages.ToList().IndexOf(x)).FirstOrDefault();

                        oledTable.mPages[normalPageIndex].Type = 1;
                        oledTable.mPages[parameterPageIndex].Type = 2;

                        oledInterface.mOledTable = oledTable;
                    }
                    catch (Exception e)
                    {
                        innerLogStream.OnNext(new LogEntry(Origin.G3, "Read G3 project", nameof(IniReaderG3), "Failed to couple OLED table to the OLED interface. " + (e.Message), e.StackTrace, LogLevel.Error));
                        exceptions.Add(e);
                    }
                }
            }
            catch (Exception e)
            {
                innerLogStream.OnNext(new LogEntry(Origin.G3, "Read G3 project", nameof(IniReaderG3), "Failed to parse Oled table configurations for doip. " + (e.Message), e.StackTrace, LogLevel.Error));
                exceptions.Add(e);
            }

            try
            {
                // Dali tables are keyed by the hashed bus address of their output interface. A
                // table without an interface is logged and skipped, and a table with one replaces
                // that interface's mDaliTable.
                foreach (Tuple<int, DaliTable> daliTable in await daliTableTask.ConfigureAwait(false))
                {
                    try
                    {
                        OutputInterface daliInterface = doipTable.GetInterface<OutputInterface>(new BusAdres(daliTable.Item1));
                        if (daliInterface == null)
                        {
                            // Interface doesn't exist, skip.
                            innerLogStream.OnNext(new LogEntry(Origin.G3, "Read nbt", nameof(IniReaderG3), "Found Dali table for interface " + daliTable.Item1 + " but Dali interface was found in the local.ini", LogLevel.Error));
                            continue;
                        }
                        daliInterface.mDaliTable = daliTable.Item2;
                    }
                    catch (Exception e)
                    {
                        innerLogStream.OnNext(new LogEntry(Origin.G3, "Read G3 project", nameof(IniReaderG3), "Failed to couple Dali table to the Dali interface. " + (e.Message), e.StackTrace, LogLevel.Error));
                        exceptions.Add(e);
                    }
                }
            }
            catch (Exception e)
            {
                innerLogStream.OnNext(new LogEntry(Origin.G3, "Read G3 project", nameof(IniReaderG3), "Failed to parse Oled table configurations for doip. " + (e.Message), e.StackTrace, LogLevel.Error));
                exceptions.Add(e);
            }

            try
            {
                foreach (Tuple<int, TftTable> tftTable in await tftTableTask.ConfigureAwait(false))
                {
                    try
                    {
                        // The input interface found is cast to AURUS_TFT_Interface. Any other type
                        // throws in the inner catch and is collected, and the following tables
                        // still go through.
                        InputInterface tftInterface = doipTable.GetInterface<InputInterface>(new BusAdres(tftTable.Item1));
                        if (tftInterface == null)
                        {
                            // Interface doesn't exist, skip.
                            innerLogStream.OnNext(new LogEntry(Origin.G3, "Read nbt", nameof(IniReaderG3), "Found TFT table for interface " + tftTable.Item1 + " but TFT interface was not found in the local.ini", LogLevel.Error));
                            continue;
                        }
                        ((AURUS_TFT_Interface)tftInterface).mScreenTable = tftTable.Item2;
                    }
                    catch (Exception e)
                    {
                        innerLogStream.OnNext(new LogEntry(Origin.G3, "Read G3 project", nameof(IniReaderG3), "Failed to couple TFT table to the TFT interface. " + (e.Message), e.StackTrace, LogLevel.Error));
                        exceptions.Add(e);
                    }
                }
            }
            catch (Exception e)
            {
                innerLogStream.OnNext(new LogEntry(Origin.G3, "Read G3 project", nameof(IniReaderG3), "Failed to parse TFT table configurations for doip. " + (e.Message), e.StackTrace, LogLevel.Error));
                exceptions.Add(e);
            }

            try
            {
                foreach (var pentusTable in await pentusTableTask.ConfigureAwait(false))
                {
                    try
                    {
                        // Pentus tables are keyed by the number parsed from their name, used as
                        // the interface's bus address hash. The interface found is cast to
                        // PentusInterface.
                        InputInterface tftInterface = doipTable.GetInterface<InputInterface>(new BusAdres(pentusTable.Item1));
                        if (tftInterface == null)
                        {
                            // Interface doesn't exist, skip.
                            innerLogStream.OnNext(new LogEntry(Origin.G3, "Read nbt", nameof(IniReaderG3), "Found Pentus table for interface " + pentusTable.Item1 + " but TFT interface was not found in the local.ini", LogLevel.Error));
                            continue;
                        }

                        PentusInterface daliInterface = (PentusInterface)tftInterface;
                        daliInterface.Table = pentusTable.Item2;

                        // The configuration values are copied onto the interface. The hidden
                        // favourite button is enabled exactly when the configuration does not
                        // disable it, and brightness, screensaver and timeout are passed as ints.
                        daliInterface.AuditiveFeedback = daliInterface.Table.PentusConfiguration.HasBuzzer;
                        daliInterface.InvisibleButtonFav1Enabled = !daliInterface.Table.PentusConfiguration.IsHiddenButtonDisabled;
                        daliInterface.setLedsOn((int)daliInterface.Table.PentusConfiguration.DisplayBrightness);
                        daliInterface.GetScreenSaver().ScreenSaverType = (int)daliInterface.Table.PentusConfiguration.ScreensaverType;
                        daliInterface.SetDisplayTimeOut((int)daliInterface.Table.PentusConfiguration.DisplayTimeOut);
                        daliInterface.setLedsNight((int)daliInterface.Table.PentusConfiguration.NightlightBrightness);
                    }
                    catch (Exception e)
                    {
                        innerLogStream.OnNext(new LogEntry(Origin.G3, "Read G3 project", nameof(IniReaderG3), "Failed to couple Pentus table to the TFT interface. " + (e.Message), e.StackTrace, LogLevel.Error));
                        exceptions.Add(e);
                    }
                }
            }
            catch (Exception e)
            {
                innerLogStream.OnNext(new LogEntry(Origin.G3, "Read G3 project", nameof(IniReaderG3), "Failed to parse Pentus table configurations for doip. " + (e.Message), e.StackTrace, LogLevel.Error));
                exceptions.Add(e);
            }

            try
            {
                // Project info failures are only logged and not collected, so a missing or
                // malformed key never makes the read fail. Assignments after the failing key are
                // skipped.
                IDictionary<string, string> projectInfo = await infoTask;
                doipTable.NbtMetaData.VersionInfo.UniqueIdentifier = Guid.Parse(projectInfo["project_identifier"]);
                doipTable.NbtMetaData.CloudIdentifier = Int64.Parse(projectInfo["project_installation_id"]);
                doipTable.NbtMetaData.ReceiveFileName = projectInfo["project_file_name"];
                doipTable.GlbVar.nameKl = projectInfo["customer_name"];
                // Addresses are stored as two lines joined by '|'. For example, "Street 1|1000
                // City" gives "Street 1" and "1000 City". A value without '|' throws on index 1
                // and skips the remaining fields.
                doipTable.GlbVar.adres1Kl = projectInfo["customer_address"].Split('|')[0];
                doipTable.GlbVar.adres2Kl = projectInfo["customer_address"].Split('|')[1];
                doipTable.GlbVar.nameIns = projectInfo["system_Integrator_name"];
                doipTable.GlbVar.adres1Ins = projectInfo["system_Integrator_address"].Split('|')[0];
                doipTable.GlbVar.adres2Ins = projectInfo["system_Integrator_address"].Split('|')[1];
                doipTable.NbtMetaData.InstallationName = projectInfo["project_installation_name"];
            }
            catch (Exception e)
            {
                innerLogStream.OnNext(new LogEntry(Origin.G3, "Read G3 project", nameof(IniReaderG3), "Failed to parse project info for doip. " + (e.Message), e.StackTrace, LogLevel.Error));
            }
            try
            {
                // A null user table keeps the table's default user table.
                UserTable userTable = await userTables.ConfigureAwait(false);
                if (userTable != null)
                {
                    doipTable.UserTable = userTable;
                }
            }
            catch(Exception e) 
            {
                exceptions.Add(e); innerLogStream.OnNext(new LogEntry(Origin.G3, "Read G3 project", nameof(IniReaderG3), "Failed to parse user tables. " + (e.Message), e.StackTrace, LogLevel.Error)); 
            }

            try
            {
                // Each GUI table comes with a list of duplicate images. A non-empty list is posted
                // as a HandleDuplicateImages query on userInteractionStream, and the step waits
                // for its answer before going on.
                List<Tuple<DoipGuiTable, DuplicateGuiImageList>> tablesMissingImages = await guiTableTask.ConfigureAwait(false);
                if (tablesMissingImages.Count > 0)
                {
                    foreach (Tuple<DoipGuiTable, DuplicateGuiImageList> table in tablesMissingImages)
                    {
                        if (!table.Item2.IsEmty())
                        {
                            HandleDuplicateImages renameImagesQuery = new HandleDuplicateImages(table.Item2, false);
                            userInteractionStream.OnNext(renameImagesQuery);
                            var result = await renameImagesQuery.GetGuiImagesDuplicatesTask().ConfigureAwait(false);
                            // The answer maps old image names to new ones. Every GUI item whose
                            // mName is a key is renamed, and an item that has an image reloads it
                            // at its existing width and height.
                            if ((result != null) && result.Count > 0)
                            {
                                foreach (GuiButton invalidGuiButton in table.Item1.mPages.SelectMany(x => x.mItems).Where(x => result.ContainsKey(x.mName)))
                                {
                                    invalidGuiButton.mName = result[invalidGuiButton.mName];
                                    if (invalidGuiButton.Image != null)
                                    {
                                        invalidGuiButton.SetImage(invalidGuiButton.Image.Width, invalidGuiButton.Image.Height);
                                    }
                                }
                            }
                        }
                        // Each table is added, whether or not it had duplicates.
                        doipTable.AddGUI(table.Item1);
                    }
                }
            }
            catch (Exception e)
            {
                exceptions.Add(e); innerLogStream.OnNext(new LogEntry(Origin.G3, "Read G3 project", nameof(IniReaderG3), "Failed to parse gui tables. " + (e.Message), e.StackTrace, LogLevel.Error));
            }
            finally
            {
                // Runs even when the GUI step fails. It deletes the ICONS folder GetGuiTables
                // wrote into, after the GUI tables have been built from it.
                string KhiconsStorageLocation = System.IO.Path.Combine(System.IO.Path.GetTempPath(), "ICONS");
                if (System.IO.Directory.Exists(KhiconsStorageLocation))
                {
                    System.IO.Directory.Delete(KhiconsStorageLocation, true);
                }
            }


            try
            {
                // A null permissions table keeps the table's existing PermmissionsTable.
                PermissionsTable permissionsTable = await permissionsTablesTask.ConfigureAwait(false);
                if (permissionsTable != null)
                {
                    doipTable.PermmissionsTable = permissionsTable;
                }
            }
            catch (Exception e)
            {
                exceptions.Add(e); innerLogStream.OnNext(new LogEntry(Origin.G3, "Read G3 project", nameof(IniReaderG3), "Failed to parse permissions tables. " + (e.Message), e.StackTrace, LogLevel.Error));
            }

            if (configs.InfraredConfigurationAsString != null)
            {
                try
                {//Read irdb file
                    // The infrared text is wrapped in a UTF-8 stream so the library can read it as
                    // an IRDB file.
                    using (MemoryStream memStream = new MemoryStream(Encoding.UTF8.GetBytes(configs.InfraredConfigurationAsString)))
                    using (StreamReader reader = new StreamReader(memStream))
                    {
                        SortedList<string, SerialBrand> brands = new SerialLibrary().ReadIrdbFile(reader, false);
                        // When brands were read, a HandleIrdbDuplicates query over them and the
                        // table is posted on userInteractionStream, and the step waits for its
                        // task before going on.
                        if (brands.Count > 0)
                        {
                            var task = new HandleIrdbDuplicates(brands, doipTable);
                            userInteractionStream.OnNext(task);
                            await task.GetIrdbDuplicatesTask().ConfigureAwait(false);
                        }
                        // Any exception from saving the library is swallowed, so it never fails
                        // the read.
                        try
                        {
                            new SerialLibrary().SaveIRDB("", false);
                        }
                        catch (Exception)
                        {
                            //Not an issue
                        }
                    }
                }
                catch (Exception e)
                {
                    exceptions.Add(e); innerLogStream.OnNext(new LogEntry(Origin.G3, "Read G3 project", nameof(IniReaderG3), "Failed to parse ir codes. " + (e.Message), e.StackTrace, LogLevel.Error));
                }
            }

            try
            {
                // Each key is parsed as an int and used to index ClockTables, which the doip step
                // filled; the clock table's Id is set from Item1. A non-numeric key throws
                // FormatException and ends this step for the entries after it.
                foreach (KeyValuePair<string, Tuple<ulong, List<TTClockLine>>> clockLineResult in await clockLines)
                {
                    doipTable.ClockTables[Int32.Parse(clockLineResult.Key)].Id = clockLineResult.Value.Item1;
                    foreach (TTClockLine clockLine in clockLineResult.Value.Item2)
                    {
                        doipTable.ClockLines[clockLine.GetHashCode()] = clockLine;
                    }
                }
            }
            catch (Exception e)
            {
                exceptions.Add(e); innerLogStream.OnNext(new LogEntry(Origin.G3, "Read G3 project", nameof(IniReaderG3), "Failed to parse clock lines. " + (e.Message), e.StackTrace, LogLevel.Error));
            }

            // OLED icons are read last and only when both the OLED result and its icon map are
            // present.
            if ((configs.OledResult != null) && (configs.OledResult.OLEDIconsSerialized != null))
            {
                try
                {
                    ReadOledIcons(configs.OledResult.OLEDIconsSerialized, doipTable);
                }
                catch (Exception e)
                {
                    exceptions.Add(e); innerLogStream.OnNext(new LogEntry(Origin.G3, "Read G3 project", nameof(IniReaderG3), "Failed to deserialize OLED icons. " + (e.Message), e.StackTrace, LogLevel.Error));
                }
            }

            // The message shows only the first failure, while the exception carries them all
            // together with the partly filled table.
            if (exceptions.Any())
            {
                throw new NbtReadException("Failed to parse G3 project. " + exceptions[0].Message, exceptions, doipTable);
            }
            // Only reached when nothing was collected. The version read from the doip header goes
            // to the conversion, or 0 if it was never read.
            return doipTable.ToTableAfterReceive(versionNumber, tdsInterfaceService);
        }

        /// <summary>Resolves serialized Dali exports into tables keyed by bus address.</summary>
        private List<Tuple<Int32, DaliTable>> GetDaliTables(SerializedDaliResult daliReslult)
        {
            // A missing Dali section gives an empty list, so the Dali step in Deserialize has
            // nothing to couple.
            if (daliReslult == null)
            {
                return new List<Tuple<Int32, DaliTable>>();
            }
            List<Tuple<Int32, DaliTable>> retVal = new List<Tuple<Int32, DaliTable>>();
            // A parse failure here fails the whole task, and Deserialize then logs one failure for
            // the Dali step with no table coupled.
            foreach (SerializedDaliTableResult serializedDaliTableResult in daliReslult.DaliTableResult)
            {
                retVal.Add(new Tuple<Int32, DaliTable>(serializedDaliTableResult.HashedBussAddress, daliConfigReader.GetDaliTable(serializedDaliTableResult.SerializedTableAsXml)));
            }
            return retVal;
        }

        /// <summary>Resolves serialized TFT exports into tables keyed by bus address.</summary>
        private List<Tuple<Int32, TftTable>> GetTftTables(SerializedTftResult tftResult)
        {
            if (tftResult == null)
            {
                return new List<Tuple<Int32, TftTable>>();
            }
            List<Tuple<Int32, TftTable>> retVal = new List<Tuple<Int32, TftTable>>();
            foreach (SerializedTftConfigResult serializedTftTableResult in tftResult.TftConfigurationResult)
            {
                retVal.Add(new Tuple<Int32, TftTable>(serializedTftTableResult.AddressHashcode, tftConfigReader.GetTftTable(serializedTftTableResult.SerializedTableAsXml)));
            }
            return retVal;
        }

        /// <summary>Resolves serialized Pentus exports into tables keyed by the number in their name.</summary>
        private List<Tuple<Int32, PentusTable>> GetPentusTables(SerializedPentusResult pentusResult)
        {
            if (pentusResult == null)
            {
                return new List<Tuple<Int32, PentusTable>>();
            }
            List<Tuple<Int32, PentusTable>> retVal = new List<Tuple<Int32, PentusTable>>();
            foreach (SerializedPentusConfigResult serializedTftTableResult in pentusResult.PentusConfigurationResult)
            {
                // A non-numeric name throws FormatException and fails the whole Pentus task. For
                // example, a name of "3" gives key 3.
                retVal.Add(new Tuple<Int32, PentusTable>(Int32.Parse(serializedTftTableResult.Name), pentusConfigReader.GetPentusTable(serializedTftTableResult.ConfigAsString)));
            }
            return retVal;
        }

        /// <summary>Resolves serialized GUI exports into tables and image lists, writing the embedded icons to a temp folder.</summary>
        private List<Tuple<DoipGuiTable, DuplicateGuiImageList>> GetGuiTables(SerializedGuiResult guiResult, List<GuiLicense> guiLicenses)
        {
            if (guiResult == null)
            {
                return new List<Tuple<DoipGuiTable, DuplicateGuiImageList>>();
            }
            List<Tuple<DoipGuiTable, DuplicateGuiImageList>> retVal = new List<Tuple<DoipGuiTable, DuplicateGuiImageList>>();
            // CreateDirectory returns the existing folder when it is already there, so icons from
            // every GUI configuration share one folder.
            var directoryInfo = Directory.CreateDirectory(Path.Combine(Path.GetTempPath(), "ICONS"));
            // A trailing separator is added so the prefix check below cannot match a sibling
            // folder such as ICONS2.
            string iconBasePath = directoryInfo.FullName.TrimEnd(Path.DirectorySeparatorChar, Path.AltDirectorySeparatorChar) + Path.DirectorySeparatorChar;
            Dictionary<string, string> allFailedImages = new Dictionary<string, string>();
            foreach (SerializedGuiConfigResult serializedGuiTableResult in guiResult.GuiConfigurationResult)
            {
                // The comparison ignores case and extension, so doip_inventory.xml and
                // DOIP_INVENTORY both match.
                if (string.Equals(Path.GetFileNameWithoutExtension(serializedGuiTableResult.Name), "doip_inventory", StringComparison.OrdinalIgnoreCase))
                {
                    // The diagnostics configuration is regenerated on write.
                    innerLogStream.OnNext(new LogEntry(Origin.G3, "Read G3 project", nameof(IniReaderG3), "Skipped diagnostics configuration " + serializedGuiTableResult.Name + ", it is regenerated on write"));
                    continue;
                }
                if (serializedGuiTableResult.Icons != null)
                {
                    foreach (var icon in serializedGuiTableResult.Icons)
                    {
                        try
                        {
                            // Icon names are resolved against the folder and kept only if they
                            // stay inside it. For example, with base /tmp/ICONS/, "sub/a.png" is
                            // written but "../a.png" resolves to /tmp/a.png and is skipped with a
                            // warning.
                            string iconPath = Path.GetFullPath(Path.Combine(directoryInfo.FullName, icon.Key));
                            if (!iconPath.StartsWith(iconBasePath, StringComparison.OrdinalIgnoreCase))
                            {
                                innerLogStream.OnNext(new LogEntry(Origin.G3, "Read G3 project", nameof(IniReaderG3), "Failed to write icon " + icon.Key + " of gui configuration " + serializedGuiTableResult.Name + ". The icon name points outside the icon folder.", LogLevel.Warning));
                                continue;
                            }
                            // WriteAllBytes replaces a file of the same name, so a later
                            // configuration's icon overwrites an earlier one.
                            File.WriteAllBytes(iconPath, icon.Value);
                        }
                        catch (Exception ee)
                        {
                            innerLogStream.OnNext(new LogEntry(Origin.G3, "Read G3 project", nameof(IniReaderG3), "Failed to write icon " + icon.Key + " of gui configuration " + serializedGuiTableResult.Name + ". " + ee.Message, ee.StackTrace, LogLevel.Warning));
                        }
                    }
                }

                // A configuration that fails to parse is logged and skipped here. It is not
                // collected, so it does not make Deserialize throw.
                try
                {
                    retVal.Add(guiConfigReader.GetGuiTable(serializedGuiTableResult.ConfigAsString, guiLicenses, directoryInfo.FullName));
                }
                catch (Exception e)
                {
                    innerLogStream.OnNext(new LogEntry(Origin.G3, "Read G3 project", nameof(IniReaderG3), "Failed to parse gui configuration " + serializedGuiTableResult.Name + ", configuration is skipped. " + e.Message, e.StackTrace, LogLevel.Error));
                }
                // Failed images are merged by key, so an image that fails in several
                // configurations is counted once in the summary.
                foreach (KeyValuePair<string, string> failedImage in guiConfigReader.FailedImages)
                {
                    innerLogStream.OnNext(new LogEntry(Origin.G3, "Read G3 project", nameof(IniReaderG3), "Failed to copy image " + failedImage.Key + " of gui configuration " + serializedGuiTableResult.Name + " to the user library, a default image is shown. " + failedImage.Value, LogLevel.Warning));
                    allFailedImages[failedImage.Key] = failedImage.Value;
                }
            }
            if (allFailedImages.Count > 0)
            {
                // The summary lists at most 20 file names. For example, 25 failures show 20 names
                // followed by "... and 5 more", while the count in the message stays 25.
                List<string> names = allFailedImages.Keys.Select(x => Path.GetFileName(x)).ToList();
                string summary = string.Join(Environment.NewLine, names.Take(20)) + (names.Count > 20 ? Environment.NewLine + "... and " + (names.Count - 20) + " more" : "");
                TTMessageBox.Show("Failed to copy " + names.Count + " GUI image(s) to the user library, a default image is shown instead. Usually the image is missing in the project or on the central unit, see the log for details:" + Environment.NewLine + Environment.NewLine + summary);
            }
            return retVal;
        }

        /// <summary>Resolves serialized Oled exports into OLED tables.</summary>
        private List<OLEDTable> GetOledTables(SerializedOledResult oledResult)
        {
            if (oledResult == null)
            {
                return new List<OLEDTable>();
            }
            List<OLEDTable> retVal = new List<OLEDTable>();
            foreach (SerializedOledTableResult serializedOledTableResult in oledResult.OledTablesResult)
            {
                OtherClassTable.TryGetValue(serializedOledTableResult, out var CopyToIg3Result);
                // Tables are returned in input order without their bus address. Deserialize
                // matches each one by InterfaceBusAddressHashCode.
                retVal.Add(oledTableConfigReader.GetOledTable(serializedOledTableResult.OledTableAsNbtString));
            }
            return retVal;
        }

        /// <summary>
        /// Adds the project's OLED icons whose names are new to the shared OLEDLibrary and saves
        /// them, and drops icons that equal a local one. Afterwards allOledIcons holds only names
        /// that exist locally with different content.
        /// </summary>
        private void ReadOledIcons(IDictionary<string, byte[]> oledIcons, DoipTable table)
        {
            SortedList<string, OLEDIcon> allOledIcons = new OLEDLibrary().readOLEDIcons(oledIcons, false);
            for (var i = 0; i < allOledIcons.Count; i++)
            {
                if (!OLEDLibrary.mOledIcons.ContainsKey(allOledIcons.Keys[i]))
                {
                    // Icon doesn't exist, add to local.
                    OLEDLibrary.mOledIcons.Add(allOledIcons.Keys[i], allOledIcons.Values[i]);
                    // After RemoveAt, the next icon shifts into index i. The decrement makes the
                    // loop look at that index again. For example, removing index 2 of 5 leaves 4
                    // entries, and the loop checks the new entry at index 2.
                    allOledIcons.Values[i].Save();
                    allOledIcons.RemoveAt(i);
                    i--;
                }
                else if (OLEDLibrary.mOledIcons[allOledIcons.Keys[i]].Equals(allOledIcons.Values[i]))
                {
                    // Skip identical images.
                    allOledIcons.RemoveAt(i);
                    i--;
                }
            }
        }


        /// <summary>
        /// The connection of the published log stream is disposed first, then both subjects are
        /// completed.
        /// </summary>
        public void Dispose()
        {
            _logSubscription.Dispose();
            broadCastStream.OnCompleted();
            innerLogStream.OnCompleted();
        }

        /// <summary>
        /// Static, so one table is shared by every reader instance. ConditionalWeakTable does not
        /// keep its keys alive, so an entry goes away once its SerializedOledTableResult is
        /// collected.
        /// </summary>
        public static readonly ConditionalWeakTable<SerializedOledTableResult, object> OtherClassTable = new ConditionalWeakTable<SerializedOledTableResult, object>();

        /// <summary>
        /// Entries logged by this class itself. It is the first stream merged into LogStream.
        /// </summary>
        private readonly Subject<LogEntry> innerLogStream = new Subject<LogEntry>();
        private readonly ICentralUnitConfigReader centralUnitConfigReader;
        private readonly IDoipConfigReader<object> doipConfigReader;
        private readonly IOledTableConfigReader oledTableConfigReader;
        private readonly ILicenseConfigReader licenseConfigReader;
        private readonly ISettingsConfigReader settingsConfigReader;
        private readonly IProjectInfoReader projetInfoReader;
        private readonly IUserTableReader userTableReader;
        private readonly IClockTableConfigReader clockTableReader;
        private readonly IPermissionsTableReader permissionsTableReader;
        private readonly IDaliConfigReader daliConfigReader;
        private readonly IPentusConfigReader pentusConfigReader;
        /// <summary>
        /// Shared subject on which Deserialize posts query objects, for duplicate GUI images and IR
        /// brands, and then waits for their tasks. Whatever handles this stream must complete those
        /// tasks, or the read never finishes.
        /// </summary>
        private readonly Subject<Object> userInteractionStream;
        private readonly IGuiConfigReader guiConfigReader;
        private readonly ITftConfigReader tftConfigReader;
        private readonly ITdsInterfaceService tdsInterfaceService;

        private readonly Table.Generator.Deserializer.TableAsStringToOpusTable<OpusTable.OpusTable> _tableDeserializer = new Table.Generator.Deserializer.TableAsStringToOpusTable<OpusTable.OpusTable>();
        private readonly Table.Generator.Deserializer.TableAsStringToOpusTable<VoiceTable.VoiceTable> _voiceTableDeserializer = new Table.Generator.Deserializer.TableAsStringToOpusTable<VoiceTable.VoiceTable>();
        /// <summary>
        /// Subject of log streams. Merge subscribes to each stream pushed into it and forwards its
        /// entries to LogStream.
        /// </summary>
        private readonly Subject<IObservable<LogEntry>> broadCastStream = new Subject<IObservable<LogEntry>>();

        /// <summary>
        /// Connection made by Connect in the constructor. Disposing it in Dispose unsubscribes the
        /// merged stream from its sources.
        /// </summary>
        private readonly IDisposable _logSubscription;



        /// <summary>
        /// Stores the readers and services, then builds LogStream from this class's own entries and
        /// those of the readers pushed below.
        /// </summary>
        public IniReaderG3(ICentralUnitConfigReader centralUnitConfigReader,
            IDoipConfigReader<object> doipConfigReader,
            IOledTableConfigReader oledTableConfigReader,
            ILicenseConfigReader licenseConfigReader,
            ISettingsConfigReader settingsConfigReader,
            IProjectInfoReader projetInfoReader,
            IUserTableReader userTableReader,
            IClockTableConfigReader clockTableReader,
            IPermissionsTableReader permissionsTableReader,
            IDaliConfigReader daliReader,
            IGuiConfigReader guiConfigReader,
            ITftConfigReader tftConfigReader,
            IPentusConfigReader pentusConfigReader,
            IHeatingSystemTypeService heatingSystemTypeService,
            ICoolingSystemTypeService coolingSystemTypeService,
            Subject<Object> userInteractionStream,
            ITdsInterfaceService tdsInterface)

        {
            this.pentusConfigReader = pentusConfigReader;
            this.centralUnitConfigReader = centralUnitConfigReader;
            this.doipConfigReader = doipConfigReader;
            this.oledTableConfigReader = oledTableConfigReader;
            this.licenseConfigReader = licenseConfigReader;
            this.settingsConfigReader = settingsConfigReader;
            this.projetInfoReader = projetInfoReader;
            this.userTableReader = userTableReader;
            this.clockTableReader = clockTableReader;
            this.permissionsTableReader = permissionsTableReader;
            this.daliConfigReader = daliReader;
            this.guiConfigReader = guiConfigReader;
            this.tftConfigReader = tftConfigReader;
            this.CoolingSystemTypeService = coolingSystemTypeService;
            this.HeatingSystemTypeService = heatingSystemTypeService;
            this.userInteractionStream = userInteractionStream;
            tdsInterfaceService = tdsInterface;

            // Publish makes one shared subscription to the merged stream, so all LogStream
            // subscribers get the same entries.
            var connectable = broadCastStream
                .Merge()
                .Publish();
            LogStream = connectable;

            // Connect subscribes Merge to broadCastStream. The Subject keeps no earlier items, so
            // the streams must be pushed after this line or they would never be merged.
            _logSubscription = connectable.Connect();

            // Each pushed reader stream is merged from here on. Entries a reader logs during
            // Deserialize reach LogStream subscribers through this merge.
            broadCastStream.OnNext(innerLogStream);
            broadCastStream.OnNext(daliReader.LogStream);
            broadCastStream.OnNext(centralUnitConfigReader.LogStream);
            broadCastStream.OnNext(doipConfigReader.LogStream);
            broadCastStream.OnNext(pentusConfigReader.LogStream);
            broadCastStream.OnNext(oledTableConfigReader.LogStream);
            broadCastStream.OnNext(settingsConfigReader.LogStream);
            broadCastStream.OnNext(projetInfoReader.LogStream);
            broadCastStream.OnNext(userTableReader.LogStream);
            broadCastStream.OnNext(clockTableReader.LogStream);
            broadCastStream.OnNext(permissionsTableReader.LogStream);

        }
    }
}
