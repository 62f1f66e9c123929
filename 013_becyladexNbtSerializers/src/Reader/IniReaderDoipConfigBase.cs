/*
 * Turns a line-based text configuration into a list of objects of type T, editing a list the
 * caller passes in. GetDoipObjects splits the text into non-empty lines and lets the subclass
 * parse the header. It drops a fixed number of footer lines, then dispatches each remaining line
 * on its first semicolon-separated field. Interface, central unit, autobus, device, function and
 * function set lines move a set of "current" context variables. Later module, configuration and
 * option lines are applied to those, and transaction log lines switch whether produced objects are
 * added, removed or replaced. A failing line is logged to LogStream and parsing goes on with the
 * next one, while the ApplyConfigurations overloads map configuration codes onto the settings of
 * specific device and sensor types.
 */
using System;
using System.Reactive.Subjects;
using System.Collections.Generic;
using System.Linq;

using be.cyladex.nbtbase.classes;
using be.cyladex.nbtbase.doip.interfaces.audio;
using be.cyladex.nbtbase.interfaces;
using be.cyladex.nbtbase.constants;
using be.cyladex.nbtfile.doip;
using be.cyladex.nbtfile.doip.interfaces;
using be.cyladex.nbtfile.interfaces;
using be.cyladex.NbtSerializers.Extensions;

namespace be.cyladex.NbtSerializers.Reader
{
    public abstract partial class IniReaderDoipConfigBase<T> : IDoipConfigReader<T>, ILogProvider, IDisposable
        where T : class
    {
        private readonly IniReadFunctionSet _iniReadFunctionSet = new IniReadFunctionSet();

        /// <summary>
        /// Set once by the constructor and never reassigned.
        /// </summary>
        private readonly ITdsInterfaceService _interfaceService;
        private readonly ICurveTypeService _curveTypeService;

        private readonly IHeatingSystemTypeService _heatingSystemTypeService;
        private readonly ICoolingSystemTypeService _coolingSystemTypeService;
        private readonly IVentingSystemTypeService _ventingSystemTypeService;
        private readonly IDryingSystemTypeService _dryingSystemTypeService;

        /// <summary>
        /// Subclass hook that gets every non-empty line of the configuration. The TotalHeaderLines
        /// it returns decides where entry parsing starts.
        /// </summary>
        protected abstract HeaderInfo parseHeader(string[] entries);

        /// <summary>
        /// Count of trailing non-empty lines excluded from entry parsing by SkipLast in
        /// GetDoipObjects.
        /// </summary>
        private readonly int _totalFooterLines;

        // Audio source address deduplication state.
        // The remap dictionary lets us fix cross-references
        // that were emitted before deduplication.
        private HashSet<int> _usedAudioSourceAddresses = new HashSet<int>();
        /// <summary>
        /// Both collections are replaced at the start of every GetDoipObjects call, so recorded
        /// remaps do not carry from one parse into the next.
        /// </summary>
        private Dictionary<int, int> _remappedAudioSourceAddresses = new Dictionary<int, int>();

        /// <summary>
        /// Decides what happens to each produced T object. GetDoipObjects never resets it, so a
        /// mode set by a T line in one call is still active at the start of the next call.
        /// </summary>
        private Mode mode = Mode.ADD;

        /// <summary>
        /// Markers are matched exactly against field 0 of a line and are case-sensitive, so "C"
        /// (central unit) and "c" (configuration) are different markers.
        /// </summary>
        private const string AUTOBUS_MARKER = "*";
        private const string INTERNAL_BUS_MARKER = "$";
        private const string CENTRALUNIT_MARKER = "C";
        private const string INTERFACE_MARKER = "I";
        private const string CONFIGURATION_MARKER = "c";
        private const string OPTIONS_MARKER = "o";
        private const string FUNCTIONSET_MARKER = "-";
        private const string DEVICE_MARKER = "+";
        private const string MODULE_MARKER = "M";
        private const string FUNCTION_MARKER = "F";
        private const string TRANSACTION_LOG_MARKER = "T";

        /// <summary>
        /// Subscribers receive the blank-line warnings and the per-line parse failures raised while
        /// reading.
        /// </summary>
        public IObservable<LogEntry> LogStream => _innerLogStream;
        /// <summary>
        /// Protected so derived readers, including parseHeader implementations, can publish into
        /// the same stream.
        /// </summary>
        protected Subject<LogEntry> _innerLogStream = new Subject<LogEntry>();

        public IniReaderDoipConfigBase(int totalFooterLines, ITdsInterfaceService interfaceService, ICurveTypeService curveTypeService, IHeatingSystemTypeService heatingSystemTypeService, ICoolingSystemTypeService coolingSystemTypeService, IVentingSystemTypeService ventingSystemTypeService, IDryingSystemTypeService dryingSystemTypeService)
        {
            _totalFooterLines = totalFooterLines;
            _interfaceService = interfaceService;
            _curveTypeService = curveTypeService;
            _heatingSystemTypeService = heatingSystemTypeService;
            _coolingSystemTypeService = coolingSystemTypeService;
            _ventingSystemTypeService = ventingSystemTypeService;
            _dryingSystemTypeService = dryingSystemTypeService;
        }

        /// <summary>
        /// Convenience overload that parses into a fresh empty list, so every produced object is
        /// simply added or replaced.
        /// </summary>
        public Tuple<HeaderInfo, List<T>> GetDoipObjects(string configuration)
        {
            var list = new List<T>();
            return GetDoipObjects(configuration, list);
        }

        /// <summary>
        /// Mutates currentList in place and returns that same instance, so the caller's list
        /// reflects every add, remove and replace.
        /// </summary>
        public Tuple<HeaderInfo, List<T>> GetDoipObjects(string configuration, List<T> currentList)
        {
            // Seed audio source address tracker from existing config so new ones don't collide.
            // Remapped addresses are stored so downstream refs can be corrected.
            _usedAudioSourceAddresses = new HashSet<int>(currentList.OfType<TTAudioSource>().Select(x => x.Address.GetHashCode()));
            _remappedAudioSourceAddresses = new Dictionary<int, int>();

            // Splitting on Environment.NewLine means line endings must match the running platform.
            // RemoveEmptyEntries drops empty lines, so header, footer and logged line counts refer
            // to non-empty lines only.
            var entries = configuration.Split(new[] { Environment.NewLine }, StringSplitOptions.RemoveEmptyEntries);
            var headerInfo = parseHeader(entries);

            // Entry parsing starts right after the header lines that parseHeader reports.
            var currentIndex = headerInfo.TotalHeaderLines;

            // currentObject is the owner that modules and function sets attach to, and
            // currentDevice is the target of configuration and option lines. currentInterface is
            // the parent handed to ReadDevice, and currentFunctionSet is the last function set
            // read.
            object currentObject = null;
            object currentDevice = null;
            TTFncSet currentFunctionSet = null;
            object currentInterface = null;
            // Passed by reference to ReadDevice, which can update it. Only an interface line
            // resets it to 0.
            var totalDevicesOnBus = 0;

            var totalEntryLines = currentIndex;
            foreach (var entry in entries
                .Skip(currentIndex)
                .SkipLast(_totalFooterLines))
            {
                // Holds the object a line produces. It stays null for lines that only change
                // context or apply settings, and those lines never touch the list.
                object json=null;
                totalEntryLines++;
                try
                {
                    // Field 0 is the marker, and the remaining fields are the line's arguments in
                    // order.
                    var splitEntry = entry.Split(';');

                    var marker = splitEntry[0];

                    // A transaction log line only changes the mode for the lines after it and
                    // yields no object. For example, "T;D" makes following interfaces, devices and
                    // functions be removed from the list. A T line without a second field throws,
                    // is logged, and leaves the mode unchanged.
                    if(marker==TRANSACTION_LOG_MARKER )
                    {
                        var editMode = splitEntry[1];

                        // "D" means delete and "A" means add. Any other value, including an empty
                        // field, selects replace.
                        mode = editMode switch
                        {
                            "D" => Mode.DELETE,
                            "A" => Mode.ADD,
                            _ => Mode.REPLACE
                        };
                        continue;
                    }

                    if (splitEntry.Length == 0)
                    {
                        // Logged as a warning and skipped, without producing anything or changing
                        // context.
                        _innerLogStream.OnNext(new LogEntry(Origin.C2000Server, "Read doip Config", "IniReaderDoipConfig",
                            "Encountered blank line on line number " + totalEntryLines, LogLevel.WARNING));
                        continue;
                    }

                    else if (marker == INTERFACE_MARKER)
                    {
                        // An interface starts a new context, so every pointer and the device count
                        // are cleared first. The interface then serves as object and device, so
                        // configuration and option lines right after it apply to the interface
                        // itself.
                        currentInterface = null;
                        currentDevice = null;
                        currentObject = null;
                        currentFunctionSet = null;
                        totalDevicesOnBus = 0;
                        json = ReadInterface(splitEntry);
                        currentInterface = json;
                        currentObject = currentInterface;
                        currentDevice = currentInterface;
                    }
                    else if (marker == CENTRALUNIT_MARKER)
                    {
                        // Like an interface line, but the whole unsplit line goes to the reader,
                        // and the bus device count is left as it was.
                        currentInterface = null;
                        currentDevice = null;
                        currentObject = null;
                        currentFunctionSet = null;
                        json = ReadMasterCentralUnit(entry);
                        currentInterface = json;
                        currentDevice = json;
                        currentObject = json;
                    }
                    else if (marker == AUTOBUS_MARKER)
                    {
                        // An autobus needs the current interface to be a central unit. Otherwise
                        // the cast on the next line throws, and the line is logged as failed. It
                        // is stored by its number, so a second autobus with the same number
                        // replaces the first. The autobus itself never reaches the result list.
                        currentFunctionSet = null;
                        currentDevice = null;
                        currentObject = null;
                        var autoBus = ReadAutobus(entry);
                        ((CentralUnit)currentInterface).Autobusses[autoBus.Number] = autoBus;
                        currentDevice = autoBus;
                        currentObject = autoBus;
                    }
                    else if (marker == INTERNAL_BUS_MARKER)
                    {
                        currentFunctionSet = null;
                        // The internal bus is skipped, together with all subsequent functions
                        currentObject = Skip;
                        // Setting both pointers matters because function set lines test
                        // currentObject while configuration and option lines test currentDevice.
                        // Everything up to the next context line is therefore ignored.
                        currentDevice = Skip;
                    }
                    else if (marker == DEVICE_MARKER)
                    {
                        currentFunctionSet = null;
                        try
                        {
                            // The as cast passes null when the current context is not an
                            // Interface, such as after a function line.
                            json = ReadDevice(splitEntry, currentInterface as Interface, ref totalDevicesOnBus);
                            // A Collapse result means the line adds no device of its own.
                            // Configuration and option lines then fall back to the current owner
                            // object, which is left unchanged.
                            if (json != Collapse)
                            {
                                currentDevice = json;
                                currentObject = json;
                            }
                            else if (json == Collapse)
                            {
                                currentDevice = currentObject;
                            }
                        }
                        catch (Exception)
                        {
                            // Clearing both pointers on failure keeps the configuration and option
                            // lines that follow from landing on an earlier device. The rethrow
                            // lets the outer handler log the line.
                            currentDevice = null;
                            currentObject = null;
                            throw;
                        }
                    }
                    else if (marker == MODULE_MARKER)
                    {
                        currentFunctionSet = null;
                        // Modules attach to the current owner and change no other context besides
                        // ending the function set.
                        ReadModule(splitEntry, currentObject);
                    }
                    else if (marker == FUNCTION_MARKER)
                    {
                        // A function starts a new top-level context with no interface, so later
                        // device lines get a null parent.
                        currentInterface = null;
                        currentFunctionSet = null;
                        currentDevice = null;
                        currentObject = null;
                        json = ReadFunction(splitEntry);
                        currentObject = json;
                        currentDevice = json;
                    }
                    else if (marker == FUNCTIONSET_MARKER)
                    {
                        if (currentObject == Skip)
                        {
                            // Function sets under a skipped internal bus are dropped without
                            // parsing.
                            continue;
                        }
                        try
                        {
                            // The reader gets the function set produced by the previous function
                            // set line, if any. A TTFncSet result becomes the new current set, and
                            // any non-Collapse result becomes the target of following
                            // configuration and option lines. Function set results are kept in
                            // jsonfs, not json, so they never reach the result list.
                            var jsonfs = ReadFunctionSet(splitEntry, currentObject, currentFunctionSet);
                            if (jsonfs is TTFncSet fs)
                            {
                                currentFunctionSet = fs;
                            }
                            if (jsonfs != Collapse)
                            {
                                currentDevice = jsonfs;
                            }
                        }
                        catch (Exception)
                        {
                            // After a failed function set, its configuration and option lines are
                            // skipped. currentObject is kept, so the next function set line of the
                            // same owner is still tried.
                            currentDevice = Skip;
                            throw;
                        }
                    }
                    else if (marker == CONFIGURATION_MARKER)
                    {
                        if (currentDevice == Skip)
                        {
                            continue;
                        }
                        // Configuration lines get all three context levels so the reader can pick
                        // whichever target fits.
                        ReadConfiguration(splitEntry, currentDevice, currentObject, currentInterface);
                    }
                    else if (marker == OPTIONS_MARKER)
                    {
                        if (currentDevice == Skip)
                        {
                            continue;
                        }
                        ReadOptions(splitEntry, currentDevice, currentObject);
                    }

                    // Only interface, central unit, device and function lines can get past these
                    // checks, and Skip or Collapse results are marker values, not objects.
                    if (json == null) continue;
                    if (json == Skip) continue;
                    if (json == Collapse) continue;

                    // Objects that are not T are dropped. Remove, Contains and IndexOf use T's
                    // equality, so delete and replace find an existing entry only when Equals
                    // matches. In replace mode, if the list holds A and a new A' equals it, A'
                    // takes A's index. With no match, replace appends like add.
                    if (json is T tObject)
                    {
                        if (mode==Mode.ADD)
                            currentList.Add(tObject);
                        else if (mode == Mode.DELETE)
                            currentList.Remove(tObject);
                        else if (mode == Mode.REPLACE && currentList.Contains(tObject))
                            currentList[currentList.IndexOf(tObject)] = tObject;
                        else if (mode == Mode.REPLACE)
                            currentList.Add(tObject);
                    }
                }
                catch (Exception e)
                {
                    // Anything thrown while handling a line, including the rethrows above, ends up
                    // here. It is logged with the line number, the raw text and the message, and
                    // the loop carries on with the next line.
                    _innerLogStream.OnNext(new LogEntry(Origin.C2000Server, "Read doip Config", "IniReaderDoipConfig",
                        "Failed to parse line on line number" + totalEntryLines + ". " + entry + ". " + e.Message, e.StackTrace, LogLevel.RELEASE));
                }
            }

            // Fix stale cross-references that were emitted with the original (pre-remap) audio source addresses
            if (_remappedAudioSourceAddresses.Count > 0)
                RemapStaleAudioSourceReferences(currentList);

            // The header comes from parseHeader, and the list is the caller's own instance after
            // all edits.
            return new Tuple<HeaderInfo, List<T>>(headerInfo, currentList);
        }

        private void ApplyConfigurations(string[] configuration, AURUS_TFT_Interface tftInterface)
        {
            // The "g" code reads the feedback LED from field 3, the display timeout from field 4
            // and the screen saver type from field 7. Fields 2, 5 and 6 are not read.
            if (configuration[1] == "g")
            {
                var feddbackLed = byte.Parse(configuration[3]);
                var displayTimeOut = int.Parse(configuration[4]);
                var screenSaver = int.Parse(configuration[7]);

                tftInterface.setLedSettings(feddbackLed);
                tftInterface.SetDisplayTimeOut(displayTimeOut);
                tftInterface.GetScreenSaver().ScreenSaverType = screenSaver;


                // Option numbers start at 1 and map to fields from 8 onward. With 10 fields,
                // option 1 comes from field 8 and option 2 from field 9.
                for (int i = 0; i < configuration.Length; i++)
                {
                    if (configuration.Length > (i + 8))
                    {
                        tftInterface.GetScreenSaver().SetOption(i + 1, byte.Parse(configuration[i + 8]));
                    }
                }
                return;
            }
            // Every code other than "g" is handled by the general input interface overload.
            ApplyConfigurations(configuration, (InputInterface)tftInterface);
        }

        private void ApplyConfigurations(string[] configuration, TTTftDisplay tftDisplay)
        {
            // Only "t" sets anything here. Other codes are ignored without an exception.
            if (configuration[1] == "t") //display timeout
            {
                var timeOut = int.Parse(configuration[2]);
                tftDisplay.DisplayTimeOut = timeOut;
            }
        }

        private void ApplyConfigurations(string[] configuration, AlbeNorInterface inputInterface)
        {
            // Codes "sg", "mz" and "ms" are accepted and leave the interface unchanged.
            if (configuration[1] == "sg")
            {
                return;
            }
            if (configuration[1] == "sp")
            {
                // "sp" and "uuid" both store field 2 as the bus address UUID, but only for the
                // media connection kind. For other kinds they are accepted with no effect.
                if (inputInterface.GetKind() == TTBusDevice.KIND_ALBENOR_MEDIA_CONNECTION_INTERFACE)
                {
                    var uuid = configuration[2];
                    inputInterface.BusAddress.UUID = uuid;
                }
                return;
            }
            if (configuration[1] == "uuid")
            {
                if (inputInterface.GetKind()== TTBusDevice.KIND_ALBENOR_MEDIA_CONNECTION_INTERFACE)
                {
                    var uuid = configuration[2];
                    inputInterface.BusAddress.UUID = uuid;
                }
                return;
            }
            if (configuration[1] == "mz") //friendly name
            {
                return;
            }
            if (configuration[1] == "ms") //friendly name
            {
                return;
            }


            // Any code not listed above is rejected with NotImplementedException.
            throw new NotImplementedException("Unknown configuration " + configuration[1] + " to apply to albenor interface " + inputInterface.Name);
        }

        private void ApplyConfigurations(string[] configuration, InputInterface inputInterface)
        {
            // "b" needs fields 2 through 7. bool.Parse accepts only "True" or "False"
            // (case-insensitive), so numeric flags throw. Field 7 is passed to
            // SetAuditiveFeedback.
            if (configuration[1] == "b") //led settings
            {
                var ledsNight = byte.Parse(configuration[2]);
                var ledsOn = byte.Parse(configuration[3]);
                var irEnable = bool.Parse(configuration[4]);
                var irBeep = bool.Parse(configuration[5]);
                var orientation = byte.Parse(configuration[6]);
                var visualRingEnabled = bool.Parse(configuration[7]);

                inputInterface.setLedsNight(ledsNight);
                inputInterface.setLedsOn(ledsOn);
                inputInterface.SetIREnable(irEnable);
                inputInterface.SetBeepOnIR(irBeep);
                inputInterface.Orientation = orientation;
                inputInterface.SetAuditiveFeedback(visualRingEnabled);
                return;
            }
            // "l" sets only the night LED level from field 2.
            if (configuration[1] == "l") //led settings
            {
                var ledsNight = byte.Parse(configuration[2]);

                inputInterface.setLedsNight(ledsNight);
                return;
            }
            // This and the following empty branches accept a code without changing the interface,
            // so it does not reach the throw at the end.
            if (configuration[1] == "m") //MFeedbackLEDOff - behaviour ok
            {
                return;
            }
            else if (configuration[1] == "rs") //immunity + sensitivity
            {
                // Immunity and sensitivity are set only for RADIUS interfaces with at least four
                // fields. Otherwise the code is silently accepted.
                if (inputInterface is RADIUS_Interface ri && configuration.Length > 3)
                {
                    ri.Immunity = int.Parse(configuration[2]);
                    ri.Sensitivity = int.Parse(configuration[3]);
                }
                return;
            }
            else if (configuration[1] == "sp") //UUID
            {
                // Same UUID rule as the Albenor overload: only the media connection kind stores
                // field 2.
                if (inputInterface.GetKind() == TTBusDevice.KIND_ALBENOR_MEDIA_CONNECTION_INTERFACE)
                {
                    var uuid = configuration[2];
                    inputInterface.BusAddress.UUID = uuid;
                }
                return;
            }
            else if (configuration[1] == "bb") //battery
            {
                return;
            }
            else if (configuration[1] == "s") //sensitivity
            {
                return;
            }
            else if (configuration[1] == "i") // iprime sensor has no ir
            {
                return;
            }
            else if (configuration[1] == "mz") //friendly name
            {
                return;
            }
            else if (configuration[1] == "ms") //friendly name
            {
                return;
            }
            else if (configuration[1] == "path_pages") //path tps
            {
                return;
            }
            else if (configuration[1] == "p") //ts displays page
            {
                return;
            }
            else if (configuration[1] == "t") //ts displays page
            {
                return;
            }
            else if (configuration[1] == "z") //ts displays zone
            {
                return;
            }
            else if (configuration[1] == "lc") //compass visibility (iAcces)
            {
                return;
            }
            else if (configuration[1] == "ck") //colorkiteye
            {
                return;
            }
            else if (configuration[1] == "mpv") //power voltages
            {
                return;
            }
            else if (configuration[1] == "mu")
            {
                // Records start at field 2 and each holds brand, communication address, serial
                // type, a "-" field and a name. A sixth phase field is read only when the field
                // count after index 2 is not a multiple of 5, and that choice applies to every
                // record. For example, a length of 12 gives two 5-field records, while a length of
                // 14 gives two 6-field records.
                if (inputInterface.GetTDS() == TTBusDevice.KIND_MODBUS_INTERFACE)
                {
                    var modBusInterface = (ModBusInterface)inputInterface;

                    // Connectors are numbered 0, 1, 2… in record order.
                    var connectorCounter = 0;
                    for (var i = 2; i < configuration.Length; i++)
                    {
                        var brandType = byte.Parse(configuration[i]);

                        //ignore communication address
                        int.Parse(configuration[++i]);
                        var serialType = short.Parse(configuration[++i]);

                        // ignore "-"
                        _ = configuration[++i];
                        var friendlyName = configuration[++i];

                        var phase = PowerPhase.NONE;
                        if ((configuration.Length - 2) % 5 != 0) // SolarPanel is not linked
                        {
                            phase = (PowerPhase)int.Parse(configuration[++i]);
                        }

                        var cPConnector = CreateCPConnector(friendlyName, brandType, 
                            serialType, modBusInterface.BrandType, modBusInterface.SerialType, connectorCounter, phase);

                        modBusInterface.SetCPConnector(connectorCounter, cPConnector);

                        connectorCounter++;

                    }
                    // The sensor count is derived from the interface's sensors per connector times
                    // its connector count.
                    inputInterface.SensCount = (modBusInterface.NrOfSensorsPerCPConnector * modBusInterface.NrOfCPConnectors);
                }
                return;
            }
            else if (configuration[1] == "mpi")
            {
                if (inputInterface.GetTDS() == TTBusDevice.KIND_MODBUS_INTERFACE)
                {
                    var modBusInterface = (ModBusInterface)inputInterface;

                    var counter = 0;
                    // Each solar panel record is 5 fields wide: brand, communication address
                    // (parsed but discarded), serial type, name and phase. A trailing partial
                    // record throws IndexOutOfRangeException.
                    for (var i = 2; i < configuration.Length; i += 5)
                    {
                        var brandType = byte.Parse(configuration[i]);
                        //ignore communication address
                        int.Parse(configuration[i + 1]);
                        var serialType = short.Parse(configuration[i + 2]);
                        var friendlyName = configuration[i + 3];
                        var phase = (PowerPhase)int.Parse(configuration[i + 4]);

                        var solarPanel = CreateSolarPanelDevice(friendlyName, brandType, serialType, phase);

                        modBusInterface.SetSolarPanel(counter, solarPanel);

                        counter++;
                    }
                    // A TwoDeltaX_I interface gets 11 sensors, and every other type gets 15.
                    inputInterface.SensCount = modBusInterface.TypeOfModbusInterface == ModBusInterface.ModBusInterfaceType.TwoDeltaX_I ? 11 : 15;
                }
                return;
            }
            else if (configuration[1] == "msb")
            {
                if (inputInterface.GetTDS() == TTBusDevice.KIND_MODBUS_INTERFACE)
                {
                    var modBusInterface = (ModBusInterface)inputInterface;

                    var counter = 0;
                    // Each smart battery record is 4 fields wide: brand, communication address
                    // (parsed but discarded), serial type and name.
                    for (var i = 2; i < configuration.Length; i += 4)
                    {
                        var brandType = byte.Parse(configuration[i]);
                        //ignore communication address
                        int.Parse(configuration[i + 1]);
                        var serialType = short.Parse(configuration[i + 2]);
                        var friendlyName = configuration[i + 3];

                        var smartBattery = CreateSmartBatteryDevice(friendlyName, brandType, serialType);

                        modBusInterface.SetSmartBattery(counter, smartBattery);

                        counter++;
                    }
                    inputInterface.SensCount = modBusInterface.TypeOfModbusInterface == ModBusInterface.ModBusInterfaceType.TwoDeltaX_I ? 11 : 15;
                }
                return;
            }
            else if (configuration[1] == "ma")
            {
                return;
            }
            else if (configuration[1] == "bm") //aurus sense + presense
            {
                // For a "bm" line on anything other than an AURUS_SENSE interface, control falls
                // through to the throw at the end. The same applies to "g" on a non-OLED interface
                // and "pp" on a non-digital-input interface.
                if (inputInterface is AURUS_SENSE_Interface)
                {
                    var motionDetectorFeedbackOnIRLed = bool.Parse(configuration[2]);
                    ((AURUS_SENSE_Interface)inputInterface).MotionDetectorFeedbackOnIRLed = motionDetectorFeedbackOnIRLed;
                    return;
                }
            }
            else if (configuration[1] == "g")
            {
                if (inputInterface is AURUS_OLED_Interface)
                {
                    // Fields 2 through 9 must all be present and parse. Fields 4, 6 and 9 are
                    // parsed only for format and then discarded.
                    var nOptions = byte.Parse(configuration[2]);
                    var ledSettings = byte.Parse(configuration[3]);
                    // nNoTouch
                    _ = byte.Parse(configuration[4]);
                    var nFeedBackOn = bool.Parse(configuration[5]);
                    // uNoInput
                    _ = byte.Parse(configuration[6]);
                    var dimValue = byte.Parse(configuration[7]);
                    var contrastValue = byte.Parse(configuration[8]);
                    // nClock
                    _ = byte.Parse(configuration[9]);

                    var oledInterface = ((AURUS_OLED_Interface)inputInterface);
                    oledInterface.mFeedBackLedsOFF = nFeedBackOn;
                    oledInterface.setOptions(nOptions);
                    oledInterface.setLedSettings(ledSettings);
                    // The dim and contrast values are used as page indices, marking those pages as
                    // type 1 and type 2. An index beyond the page table throws.
                    oledInterface.mOledTable.mPages[dimValue].Type = 1;
                    oledInterface.mOledTable.mPages[contrastValue].Type = 2;
                    return;
                }
            }
            else if (configuration[1] == "pp")
            {
                if (inputInterface is DigitalInputInterface digitalInputInterface)
                {
                    // Field 2 is cast directly to PowerPhase, so any integer is accepted.
                    var phase = (PowerPhase)int.Parse(configuration[2]);
                    digitalInputInterface.PowerPhase = phase;
                    return;
                }
            }
            throw new NotImplementedException("Unknown configuration " + configuration[1] + " to apply to input interface " + inputInterface.Name);
        }

        private void ApplyConfigurations(string[] configuration, OutputInterface outputInterface)
        {
            // Only "k" changes anything here. The other listed codes are accepted unchanged, and
            // unknown codes throw.
            if (configuration[1] == "m") //MFeedbackLEDOff - behaviour ok
            {
                return;
            }
            else if (configuration[1] == "f") //favorites
            {
                return;
            }
            else if (configuration[1] == "path_config")
            {
                return;
            }
            else if (configuration[1] == "i") //icons
            {
                return;
            }
            else if (configuration[1] == "b")
            {
                return;
            }
            else if (configuration[1] == "k")
            {
                // The option from field 2 is stored only for RGB key and key lighting kinds.
                if (outputInterface.GetKind() == TTBusDevice.KIND_AURUS_RGB_KEY || outputInterface.GetKind() == TTBusDevice.KIND_AURUS_KEY_LIGHTING)
                {
                    outputInterface.Option = int.Parse(configuration[2]);
                }
                return;
            }
            throw new NotImplementedException("Unknown configuration " + configuration[1] + " to apply to output interface " + outputInterface.Name);
        }

        private void ApplyConfigurations(string[] configuration, TTSensor sensor)
        {
            if (configuration[1] == "c") //compensation
            {
                // Sensor floats are parsed with ProsoftClass.floatFormatter as format provider, so
                // the decimal separator follows that provider, not the current culture.
                sensor.Compensation = float.Parse(configuration[2], ProsoftClass.floatFormatter);
                return;
            }
            else if (configuration[1] == "p") //presets
            {
                // Temperature sensors read fields 2 through 8 and field 11, with fields 9 and 10
                // not read. Field 12 is optional, and without it frost protection falls back to
                // 242. Other sensors take only Day from field 2 and Night from field 3.
                if (sensor.IsTemperatureSensor())
                {
                    sensor.Day = float.Parse(configuration[2], ProsoftClass.floatFormatter);
                    sensor.Standby = float.Parse(configuration[3], ProsoftClass.floatFormatter);
                    sensor.Night = float.Parse(configuration[4], ProsoftClass.floatFormatter);
                    sensor.CoolNight = float.Parse(configuration[5], ProsoftClass.floatFormatter);
                    sensor.DeltaHeatCool = float.Parse(configuration[6], ProsoftClass.floatFormatter);
                    sensor.SensMinTemp = float.Parse(configuration[7], ProsoftClass.floatFormatter);
                    sensor.SensMaxTemp = float.Parse(configuration[8], ProsoftClass.floatFormatter);

                    sensor.StepSizeResolution = float.Parse(configuration[11], ProsoftClass.floatFormatter);
                    if (configuration.Length > 12)
                    {
                        sensor.FrostProtection = float.Parse(configuration[12], ProsoftClass.floatFormatter);
                    }
                    else
                    {
                        sensor.FrostProtection = 242;
                    }
                }
                else
                {
                    sensor.Day = float.Parse(configuration[2], ProsoftClass.floatFormatter);
                    sensor.Night = float.Parse(configuration[3], ProsoftClass.floatFormatter);
                }
                return;
            }
            else if (configuration[1] == "tres") //thresholds
            {
                // Each group is found by its tag, and the values follow it. For
                // "…;voc;1;2;3;4;co2;…" the VOC thresholds become 1, 2, 3 and 4. A missing tag
                // yields an empty array, so indexing it throws.
                var vocThresholds = configuration.SkipWhile(x => x != "voc").Skip(1).Take(4).ToArray();
                sensor.VocSensorThreshold.GoodThreshold = int.Parse(vocThresholds[0]);
                sensor.VocSensorThreshold.ModerateThreshold = int.Parse(vocThresholds[1]);
                sensor.VocSensorThreshold.BadThreshold = int.Parse(vocThresholds[2]);
                sensor.VocSensorThreshold.VeryBadThreshold = int.Parse(vocThresholds[3]);

                var co2Thresholds = configuration.SkipWhile(x => x != "co2").Skip(1).Take(4).ToArray();
                sensor.Co2SensorThreshold.GoodThreshold = int.Parse(co2Thresholds[0]);
                sensor.Co2SensorThreshold.ModerateThreshold = int.Parse(co2Thresholds[1]);
                sensor.Co2SensorThreshold.BadThreshold = int.Parse(co2Thresholds[2]);
                sensor.Co2SensorThreshold.VeryBadThreshold = int.Parse(co2Thresholds[3]);

                var particleThreshold = configuration.SkipWhile(x => x != "par").Skip(1).Take(4).ToArray();
                sensor.ParticleSensorThreshold.GoodThreshold = int.Parse(particleThreshold[0]);
                sensor.ParticleSensorThreshold.ModerateThreshold = int.Parse(particleThreshold[1]);
                sensor.ParticleSensorThreshold.BadThreshold = int.Parse(particleThreshold[2]);
                sensor.ParticleSensorThreshold.VeryBadThreshold = int.Parse(particleThreshold[3]);

                // Humidity takes eight values, ordered from very bad low end, through very good,
                // to bad high end.
                var rhThreshold = configuration.SkipWhile(x => x != "rh").Skip(1).Take(8).ToArray();
                sensor.RhSensorThreshold.VeryBadLowEndThreshold = int.Parse(rhThreshold[0]);
                sensor.RhSensorThreshold.BadLowEndThreshold = int.Parse(rhThreshold[1]);
                sensor.RhSensorThreshold.ModerateLowEndThreshold = int.Parse(rhThreshold[2]);
                sensor.RhSensorThreshold.GoodLowEndThreshold = int.Parse(rhThreshold[3]);
                sensor.RhSensorThreshold.VeryGoodThreshold = int.Parse(rhThreshold[4]);
                sensor.RhSensorThreshold.GoodHighEndThreshold = int.Parse(rhThreshold[5]);
                sensor.RhSensorThreshold.ModerateHighEndThreshold = int.Parse(rhThreshold[6]);
                sensor.RhSensorThreshold.BadHighEndThreshold = int.Parse(rhThreshold[7]);

                return;
            }
            else if (configuration[1] == "col") //colors
            {
                return;
            }
            else if (configuration[1] == "l") //lightening
            {
                // The "l", "b", "bz" and "ra" codes each take five values from fields 2 to 6,
                // ordered from very bad to very good.
                sensor.AirqualitySettings.VeryBadBrightness = byte.Parse(configuration[2]);
                sensor.AirqualitySettings.BadBrightness = byte.Parse(configuration[3]);
                sensor.AirqualitySettings.ModerateBrightness = byte.Parse(configuration[4]);
                sensor.AirqualitySettings.GoodBrightness = byte.Parse(configuration[5]);
                sensor.AirqualitySettings.VeryGoodBrightness = byte.Parse(configuration[6]);
                return;
            }
            else if (configuration[1] == "b") //blinking
            {
                sensor.AirqualitySettings.VeryBadBlinking = bool.Parse(configuration[2]);
                sensor.AirqualitySettings.BadBlinking = bool.Parse(configuration[3]);
                sensor.AirqualitySettings.ModerateBlinking = bool.Parse(configuration[4]);
                sensor.AirqualitySettings.GoodBlinking = bool.Parse(configuration[5]);
                sensor.AirqualitySettings.VeryGoodBlinking = bool.Parse(configuration[6]);
                return;
            }
            else if (configuration[1] == "bz") //buzzer
            {
                sensor.AirqualitySettings.VeryBadBuzzer = bool.Parse(configuration[2]);
                sensor.AirqualitySettings.BadBuzzer = bool.Parse(configuration[3]);
                sensor.AirqualitySettings.ModerateBuzzer = bool.Parse(configuration[4]);
                sensor.AirqualitySettings.GoodBuzzer = bool.Parse(configuration[5]);
                sensor.AirqualitySettings.VeryGoodBuzzer = bool.Parse(configuration[6]);
                return;
            }
            else if (configuration[1] == "ra") //repeat alarm
            {
                sensor.AirqualitySettings.VeryBadRepeatAlarm = bool.Parse(configuration[2]);
                sensor.AirqualitySettings.BadRepeatAlarm = bool.Parse(configuration[3]);
                sensor.AirqualitySettings.ModerateRepeatAlarm = bool.Parse(configuration[4]);
                sensor.AirqualitySettings.GoodRepeatAlarm = bool.Parse(configuration[5]);
                sensor.AirqualitySettings.VeryGoodRepeatAlarm = bool.Parse(configuration[6]);
                return;
            }
            else if (configuration[1] == "t") //delta
            {
                // Only field 3 is read for the delta. Field 2 is not used.
                sensor.AnalogDelta = float.Parse(configuration[3], ProsoftClass.floatFormatter);
                return;
            }
            else if (configuration[1] == "s") //display settings
            {
                // Decimals apply only to analog, pulse and wind sensors. Consumer category (field
                // 3) and total-to-display time base (field 4) are optional and set for any sensor
                // when present.
                if (sensor.IsAnalogSensor() || sensor.IsPulseSensor() || sensor.IsWindSensor())
                {
                    int Decimals = Int32.Parse(configuration[2]);
                    sensor.mDecimals = Decimals;
                }

                if (configuration.Length > 3) //consumer category
                {
                    var ConsumerCategory = int.Parse(configuration[3]);
                    sensor.ConsumerCategory = ConsumerCategory;
                }

                if (configuration.Length > 4) //total to display multiplication
                {
                    var TotalToDisplayTimeBase = int.Parse(configuration[4]);
                    sensor.TotalToDisplayTimeBase = TotalToDisplayTimeBase;
                }
                return;
            }
            else if (configuration[1] == "d")
            {
                bool.Parse(configuration[2]);
                return;
            }
            else if (configuration[1] == "u") //unit configuration
            {
                // Units are changed only when the line has fewer than 6 fields. Power, water, gas
                // and current sensors get fixed units, ignoring the fields.
                if (configuration.Length < 6)
                {
                    if (sensor.IsConsumptionSensor())
                    {
                        if (sensor.IsPower())
                        {
                            sensor.mUnit = "kWh";
                            sensor.mRTUnit = "W";
                        }
                        else if (sensor.IsWater())
                        {
                            sensor.mUnit = "m³";
                            sensor.mRTUnit = "L/h";
                        }
                        else if (sensor.IsGas())
                        {
                            sensor.mUnit = "m³";
                            sensor.mRTUnit = "m³/h";
                        }
                        else if (sensor.IsCurrentL1Sensor() || sensor.IsCurrentL2Sensor() || sensor.IsCurrentL3Sensor())
                        {
                            sensor.mUnit = "Ah";
                            sensor.mRTUnit = "A";
                        }
                        else if (sensor.GetSensType() == TTDevice.KIND_TTSENSOR_ELECTRICITY_CONSUMPTION_CLAMP)
                        {
                            // The clamp type reads the total unit from field 3 and the real-time
                            // unit from field 4, while the plain consumption type below reads them
                            // the other way round.
                            sensor.mUnit = configuration[3];
                            sensor.mRTUnit = configuration[4];
                        }
                        else if (sensor.GetSensType() == TTDevice.KIND_TTSENSOR_ELECTRICITY_CONSUMPTION)
                        {
                            sensor.mRTUnit = configuration[3];
                            sensor.mUnit = configuration[4];
                        }
                    }
                    else if (sensor.IsAnalogSensor() || sensor.IsWindSensor())
                    {
                        // Analog and wind sensors take their unit from field 3. Other
                        // non-consumption sensors keep their unit.
                        var unit = configuration[3];
                        sensor.mUnit = unit;
                    }

                }
                return;
            }
            else if (configuration[1] == "sp")
            {
                return;
            }
            else if (configuration[1] == "n")
            {
                return;
            }

            // Unknown sensor codes are rejected with NotImplementedException carrying the code and
            // the sensor name.
            throw new NotImplementedException("Unknown configuration " + configuration[1] + " to apply to sensor " + sensor.Name);
        }
    }
}
