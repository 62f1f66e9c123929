/*
 * Turns a DoipTable and a chosen CentralUnit into one SerializedResult by running many
 * configuration writers over a transmission-ready form of the table and collecting what they
 * produce. Serialize takes a semaphore shared by every instance, then SerializeLocked prepares the
 * table, starts one task per writer, waits for them, and assembles the result: most parts become
 * null when their writer faulted, while some must succeed or the whole call throws. The DOIP
 * config writer is handed the OLED, TFT, IR cookie and Pentus tasks themselves, so those tasks are
 * created before it. Log entries from this class and from the subscribed writers flow through one
 * merged, hot LogStream, which Dispose completes.
 */
using be.cyladex.NbtSerializers.Exceptions;
using be.cyladex.nbtbase.classes;
using be.cyladex.nbtbase.constants;
using be.cyladex.nbtbase.Extensions;
using be.cyladex.nbtbase.interfaces;
using be.cyladex.nbtbase.screentables;
using be.cyladex.nbtfile.doip;
using be.cyladex.nbtfile.doip.Extensions;
using be.cyladex.nbtfile.doip.interfaces;
using be.cyladex.nbtfile.interfaces;
using be.cyladex.nbtfile.users;
using be.cyladex.oledtable.oledtable;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reactive;
using System.Reactive.Linq;
using System.Reactive.Subjects;
using System.Reactive.Threading.Tasks;
using System.Security.Cryptography;
using System.Text;
using System.Threading.Tasks;

namespace be.cyladex.NbtSerializers.Writer
{
    /// <summary>
    /// Holds one writer per output artifact, all supplied through the constructor and kept for the
    /// instance's lifetime; the writers named in Dispose are disposed with it.
    /// </summary>
    public sealed class IniWriterG3 : IG3Writer, ILogProvider, IDisposable
    {
        /// <summary>
        /// Hot stream built in the constructor from broadCastStream; the published sequence is
        /// connected at once and nothing is replayed, so a subscriber only receives entries emitted
        /// after it subscribes.
        /// </summary>
        public IObservable<LogEntry> LogStream { get; private set; }
        /// <summary>
        /// Entries raised by this class itself, including those the Pentus and Opus writers report
        /// through the callback passed to their GetConfig.
        /// </summary>
        private readonly Subject<LogEntry> innerLogStream = new Subject<LogEntry>();
        /// <summary>
        /// A stream of log streams; each inner stream pushed into it is subscribed to by the Merge
        /// built in the constructor, so its entries join LogStream.
        /// </summary>
        private readonly Subject<IObservable<LogEntry>>
            broadCastStream = new Subject<IObservable<LogEntry>>();

        /// <summary>
        /// Static, so one permit covers every IniWriterG3 in the process: two Serialize calls, even
        /// on different instances, run one after the other. Initial and maximum count are both 1.
        /// </summary>
        private static readonly System.Threading.SemaphoreSlim _serializeLock = new System.Threading.SemaphoreSlim(1, 1);
        /// <summary>
        /// Chooses in SerializeLocked between starting each writer with Task.Run and wrapping it
        /// with TaskEx.FromWork.
        /// </summary>
        private readonly bool _writeInParallel;
        /// <summary>
        /// Passed only to the diagnostics writer.
        /// </summary>
        private readonly string _productVersion;
        /// <summary>
        /// Used only by ToTableForTransmition when the table is prepared before any writer runs.
        /// </summary>
        private readonly ScreenBuilder _screenBuilder;
        /// <summary>
        /// Handed to the GUI writer together with the central unit.
        /// </summary>
        private readonly IIconConfigurationsRepository _configurationsRepository;

        /// <summary>
        /// Produces the main DOIP configuration text, the one output with its own error handling in
        /// SerializeLocked.
        /// </summary>
        private readonly IDoipConfigWriter _doipConfigWriter;
        private readonly ICentralUnitConfigWriter _centralUnitConfigWriter;
        private readonly IAurusOledTableWriter _aurusOledWriter;
        private readonly IAurusTempTableWriter _aurusTempTableWriter;
        private readonly ILicenseConfigWriter _licenseConfigWriter;
        private readonly IDaliTableWriter _daliTableWriter;

        /// <summary>
        /// HVAC and CP output come from two separate IpConfigWriter instances; both are called with
        /// GetConfigs(table, cu.Nr), and their results are wrapped into different result types.
        /// </summary>
        private readonly IpConfigWriter _hvacIpWriter;
        private readonly IpConfigWriter _cpIpWriter;
        private readonly ISettingsConfigWriter _settingsConfigWriter;
        private readonly IProjectInfoWriter _projectWriter;
        /// <summary>
        /// The Bose, Sonos, Linkplay, Nuvo and HEOS writers share the IAudioIpConfigWriter
        /// interface; each yields a string that is null in the result when its task faulted.
        /// </summary>
        private readonly IAudioIpConfigWriter _boseConfigWriter;
        private readonly IAudioIpConfigWriter _sonosConfigWriter;
        private readonly IAudioIpConfigWriter _linkplayConfigWriter;
        private readonly IGatewayConfigWriter _gatewayConfigWriter;
        private readonly IDiagnosticsConfigWriter _diagnosticsConfigWriter;
        private readonly IUserTableSettingsWriter _userTableSettingsWriter;
        private readonly IGatewaySettingsWriter _gateWaySettingsWriter;
        private readonly IUserTableWriter _userTableWriter;
        private readonly IAudioIpConfigWriter _nuvoConfigWriter;
        private readonly IClockTableConfigWriter _clockTableWriter;
        private readonly ITftConfigWriter _tftWriter;
        private readonly IPermissionsWriter _permissionWriter;
        private readonly IAudioIpConfigWriter _heosConfigWriter;
        private readonly IOpusConfigWriter _opusConfigWriter;
        private readonly IVoiceConfigWriter _voiceConfigWriter;
        private readonly IGuiConfigWriter _guiConfigWriter;
        private readonly IPentusConfigWriter _pentusConfigWriter;
        private readonly IIrCookieBinaryConfigWriter _irCookieBinaryConfigWriter;

        /// <summary>
        /// The three table generators are not called directly here; they are passed to
        /// ToTableForTransmition, which builds the table every writer reads.
        /// </summary>
        private readonly
            ITableArtifactGeneratorT<VoiceTable.VoiceTable, DoipTable, IConfigTable<VoiceTable.VoiceTable>>
            _voiceTableGenerator;

        private readonly
            ITableArtifactGeneratorT<OpusTable.OpusTable, DoipTable, IOpusInterface<OpusTable.OpusTable>>
            _opusTableGenerator;

        private readonly
            ITableArtifactGeneratorT<global::be.cyladex.pentus.PentusTable, DoipTable, IPentusInterface<global::be.cyladex.pentus.PentusTable>>
            _pentusTableGenerator;

        /// <summary>
        /// Produces the string stored last in SerializedResult; its task has no fault guard, so a
        /// failure there fails the call.
        /// </summary>
        private readonly IInfraredCodeWriter _infraredCodeWriter;

        /// <summary>
        /// Stores each dependency, then wires up logging. The order inside matters:
        /// published.Connect() runs before any inner stream is pushed, because broadCastStream is a
        /// plain Subject that does not replay, so a stream pushed before Merge subscribed would be
        /// lost.
        /// </summary>
        public IniWriterG3(
            IDoipConfigWriter doipConfigWriter,
            ICentralUnitConfigWriter centralUnitConfigWriter,
            IAurusOledTableWriter aurusOledWriter,
            IDaliTableWriter daliTableWriter,
            IIrCookieBinaryConfigWriter irCookieBinaryConfigWriter,
            ILicenseConfigWriter licenseConfigWriter,
            IpConfigWriter hvacIpConfigWriter,
            IAudioIpConfigWriter boseConfigWriter,
            IAudioIpConfigWriter sonosConfigWriter,
            IAudioIpConfigWriter linkplayConfigWriter,
            IAudioIpConfigWriter nuvoConfigWriter,
            IAudioIpConfigWriter heosConfigWriter,
            IpConfigWriter cpIpConfigWriter,
            ISettingsConfigWriter settingsConfigWriter,
            IProjectInfoWriter projectWriter,
            IDiagnosticsConfigWriter diagnosticsConfigWriter,
            string productVersion,
            IUserTableWriter userTabelWriter,
            IGatewayConfigWriter gatewayConfigWriter,
            IUserTableSettingsWriter userTableSettingsWriter,
            IAurusTempTableWriter aurusTempTableWriter,
            IClockTableConfigWriter clockTableWriter,
            ITftConfigWriter tftWriter,
            IPermissionsWriter permissionWriter,
            IGatewaySettingsWriter gateWaySettingsWriter,
            IOpusConfigWriter opusConfigWriter,
            IGuiConfigWriter guiConfigWriter,
            IVoiceConfigWriter voiceConfigWriter,
            IIconConfigurationsRepository configurationsRepository,
            ITableArtifactGeneratorT<VoiceTable.VoiceTable, DoipTable, IConfigTable<VoiceTable.VoiceTable>> voiceTableGenerator,
            ITableArtifactGeneratorT<OpusTable.OpusTable, DoipTable, IOpusInterface<OpusTable.OpusTable>> opusTableGenerator,
            ITableArtifactGeneratorT<global::be.cyladex.pentus.PentusTable, DoipTable, IPentusInterface<global::be.cyladex.pentus.PentusTable>> pentusTableGenerator,
            IPentusConfigWriter pentusConfigWriter,
            ScreenBuilder screenBuilder,
            IInfraredCodeWriter infraredCodeWriter)
        {
            _pentusConfigWriter = pentusConfigWriter;
            _configurationsRepository = configurationsRepository;
            _screenBuilder = screenBuilder;
            _voiceTableGenerator = voiceTableGenerator;
            _opusTableGenerator = opusTableGenerator;
            _productVersion = productVersion;
            _doipConfigWriter = doipConfigWriter;
            _centralUnitConfigWriter = centralUnitConfigWriter;
            _aurusOledWriter = aurusOledWriter;
            _daliTableWriter = daliTableWriter;
            _licenseConfigWriter = licenseConfigWriter;
            _hvacIpWriter = hvacIpConfigWriter;
            _cpIpWriter = cpIpConfigWriter;
            _heosConfigWriter = heosConfigWriter;
            _nuvoConfigWriter = nuvoConfigWriter;
            _settingsConfigWriter = settingsConfigWriter;
            _projectWriter = projectWriter;
            _sonosConfigWriter = sonosConfigWriter;
            _linkplayConfigWriter = linkplayConfigWriter;
            _clockTableWriter = clockTableWriter;
            _tftWriter = tftWriter;
            _boseConfigWriter = boseConfigWriter;
            _diagnosticsConfigWriter = diagnosticsConfigWriter;
            _userTableWriter = userTabelWriter;
            _aurusTempTableWriter = aurusTempTableWriter;
            _gatewayConfigWriter = gatewayConfigWriter;
            _userTableSettingsWriter = userTableSettingsWriter;
            _permissionWriter = permissionWriter;
            _gateWaySettingsWriter = gateWaySettingsWriter;
            _opusConfigWriter = opusConfigWriter;
            _pentusTableGenerator = pentusTableGenerator;
            _guiConfigWriter = guiConfigWriter;
            _voiceConfigWriter = voiceConfigWriter;
            _irCookieBinaryConfigWriter = irCookieBinaryConfigWriter;
            _infraredCodeWriter = infraredCodeWriter;

            // Merge flattens the stream of log streams into one sequence. It subscribes to each
            // inner stream as it arrives and completes only when broadCastStream and every inner
            // stream have completed.
            var observables = broadCastStream.Merge();
            // Publish shares a single subscription to the merged sequence among all subscribers of
            // LogStream.
            var published = observables.Publish();
            LogStream = published;
            // Connect subscribes now, which makes Merge listen to broadCastStream before the
            // OnNext calls below; without it, the inner streams pushed next would be missed.
            published.Connect();
            // Not every writer's log is forwarded: the voice, GUI and user-table-related
            // writers take no part in this list except where shown. A writer added later must be
            // pushed here or its entries never appear in LogStream.
            broadCastStream.OnNext(innerLogStream);
            // Each writer's LogStream property is read once here, so Merge follows that object; a
            // writer that later swapped in a new LogStream object would not be followed.
            broadCastStream.OnNext(gateWaySettingsWriter.LogStream);
            broadCastStream.OnNext(pentusConfigWriter.LogStream);
            broadCastStream.OnNext(nuvoConfigWriter.LogStream);
            broadCastStream.OnNext(heosConfigWriter.LogStream);
            broadCastStream.OnNext(tftWriter.LogStream);
            broadCastStream.OnNext(aurusTempTableWriter.LogStream);
            broadCastStream.OnNext(doipConfigWriter.LogStream);
            broadCastStream.OnNext(centralUnitConfigWriter.LogStream);
            broadCastStream.OnNext(aurusOledWriter.LogStream);
            broadCastStream.OnNext(irCookieBinaryConfigWriter.LogStream);
            broadCastStream.OnNext(daliTableWriter.LogStream);
            broadCastStream.OnNext(hvacIpConfigWriter.LogStream);
            broadCastStream.OnNext(cpIpConfigWriter.LogStream);
            broadCastStream.OnNext(settingsConfigWriter.LogStream);
            broadCastStream.OnNext(projectWriter.LogStream);
            broadCastStream.OnNext(boseConfigWriter.LogStream);
            broadCastStream.OnNext(sonosConfigWriter.LogStream);
            broadCastStream.OnNext(linkplayConfigWriter.LogStream);
            broadCastStream.OnNext(diagnosticsConfigWriter.LogStream);
            broadCastStream.OnNext(userTabelWriter.LogStream);
            broadCastStream.OnNext(userTableSettingsWriter.LogStream);
            broadCastStream.OnNext(gatewayConfigWriter.LogStream);
            broadCastStream.OnNext(licenseConfigWriter.LogStream);
            broadCastStream.OnNext(clockTableWriter.LogStream);
            broadCastStream.OnNext(permissionWriter.LogStream);
            broadCastStream.OnNext(opusConfigWriter.LogStream);
            broadCastStream.OnNext(infraredCodeWriter.LogStream);
        }

        /// <summary>
        /// Public entry point. WaitAsync queues the caller until the static permit is free. The
        /// finally block releases it whether SerializeLocked returns, throws, or rethrows the
        /// NbtWriteException after Cancel, so a failed call does not block later ones.
        /// </summary>
        public async Task<SerializedResult> Serialize(DoipTable tabel, CentralUnit cu, ArtifactMode mode,
            string versionNumber)
        {
            // serialize entire doip table
            await _serializeLock.WaitAsync().ConfigureAwait(false);
            // The try starts only after the permit is taken, so Release runs only for a permit
            // actually held.
            try
            {
                return await SerializeLocked(tabel, cu, mode, versionNumber).ConfigureAwait(false);
            }
            finally
            {
                _serializeLock.Release();
            }
        }

        /// <summary>
        /// Does the work under the lock: log the start, prepare the table, start one task per
        /// writer, wait for all of them while swallowing failures, resolve the DOIP config with its
        /// own error handling, then build the result. Optional parts are null when their task
        /// faulted; required parts rethrow through Result or through the second WhenAll.
        /// </summary>
        private async Task<SerializedResult> SerializeLocked(DoipTable tabel, CentralUnit cu, ArtifactMode mode, string versionNumber)
        {
            // The mode is appended by string concatenation, so ArtifactMode.Production gives
            // "Start writing configurations Production".
            innerLogStream.OnNext(new LogEntry(Origin.NbtSerializers, "Write G3 project", nameof(IniWriterG3),
            "Start writing configurations " + mode, LogLevel.Information));
            // Every writer below reads clonetabel, the table after CloneHack and
            // ToTableForTransmition, and never the tabel argument directly.
            var clonetabel = tabel.CloneHack();
            // The transform takes the central unit, the three table generators, the screen builder
            // and the mode; its result replaces clonetabel before any writer starts.
            clonetabel = clonetabel.ToTableForTransmition(cu, _opusTableGenerator, _voiceTableGenerator, _pentusTableGenerator, _screenBuilder, mode);
            // Serial number and TdsType are read up front. The type is later prefixed with "TDS",
            // so a TdsType that prints as 1234 gives "TDS1234".
            var serialNumber = cu.SerialNumber;
            var centralUnitType = cu.TdsType;
            // One task variable per writer, declared here so that both branches below assign the
            // same set before the shared wait.
            Task<IList<SerializedDaliTableResult>> daliTableTask;
            // The OLED task returns a five-part tuple that is unpacked by position when the result
            // is built.
            Task<Tuple<IList<SerializedOledTableResult>, string, IList<byte[]>, byte[], IList<OLEDIcon>>> oledPageTask;
            // Each temperature entry pairs an input interface with its bytes; the interface is
            // later reduced to the hash code of its bus address.
            Task<IList<Tuple<InputInterface, List<byte>>>> tempConfigTask;
            Task<IList<SerializedOpusConfigResult>> opusConfigWriterTask;
            Task<IList<SerializedVoiceConfigResult>> voiceConfigWriterTask;
            Task<IList<SerializedGuiConfigResult>> guiConfigWriterTask;
            Task<IList<SerializedConfigResult>> hvacWriterTask;
            Task<IList<SerializedConfigResult>> cpWriterTask;
            // Clock table config is keyed by TTAdres; the keys are turned into hash-code strings
            // in the result.
            Task<IDictionary<TTAdres, Tuple<string, string>>> clockTableConfig;
            Task<IList<SerializedTftConfigResult>> tftConfigTask;
            Task<IList<SerializedIrCookieBinaryResult>> ircCookieSerializer;
            Task<string> centralUnitConfigTask;
            Task<string> doipConfigWriterTask;
            Task<string> settingsConfigWriterTask;
            Task<string> doipLicenseWriterTask;
            Task<string> doipInfoWriterTask;
            Task<string> boseConfigWriterTask;
            Task<string> sonosConfigWriterTask;
            Task<string> linkplayConfigWriterTask;
            Task<string> irdbConfigWriterTask;
            // Diagnostics output has the same element type as the GUI writer's and is merged into
            // the GUI result.
            Task<IList<SerializedGuiConfigResult>> diagnosticsConfigWriterTask;
            Task<SerializedUserTableConfigResult> userTableWriterTask;
            Task<string> gatewayConfigWriterTask;
            Task<string> usertTableSettingsWriterTask;
            Task<string> heosConfigWriterTask;
            Task<string> nuvoConfigWriterTask;
            Task<SerializedPermissionTableConfigResult> permissionsConfigWriterTask;
            Task<string> gatewaySettingsWriterTask;
            Task<IList<SerializedPentusConfigResult>> pentusConfigWriterTask;

            // Parallel branch: each writer runs on the thread pool, and all of them read the same
            // clonetabel concurrently.
            if (_writeInParallel)
            {
                daliTableTask = Task.Run(() => _daliTableWriter.GetSerializedDaliInterfaces(clonetabel, mode));
                oledPageTask = Task.Run(() => _aurusOledWriter.GetSerializedOledInterfaces(clonetabel, mode));
                tempConfigTask = Task.Run(() => _aurusTempTableWriter.GetSerializedTempInterfaces(clonetabel, mode, cu.Nr));
                // The Pentus and Opus writers report log entries through a callback that forwards
                // them into innerLogStream, and so into LogStream.
                pentusConfigWriterTask =
                    Task.Run(() => _pentusConfigWriter.GetConfig(clonetabel, mode, (x) => innerLogStream.OnNext(x)));
                opusConfigWriterTask =
                    Task.Run(() => _opusConfigWriter.GetConfig(clonetabel, mode, (x) => innerLogStream.OnNext(x)));
                voiceConfigWriterTask = Task.Run(() => _voiceConfigWriter.GetConfig(clonetabel, mode));
                guiConfigWriterTask = Task.Run(() => _guiConfigWriter.GetConfig(clonetabel, mode, _configurationsRepository, cu));
                hvacWriterTask = Task.Run(() => _hvacIpWriter.GetConfigs(clonetabel, cu.Nr));
                cpWriterTask = Task.Run(() => _cpIpWriter.GetConfigs(clonetabel, cu.Nr));
                clockTableConfig = Task.Run(() => _clockTableWriter.GetConfig(clonetabel));
                tftConfigTask = Task.Run(() => _tftWriter.GetConfig(clonetabel, mode));
                ircCookieSerializer = Task.Run(() => _irCookieBinaryConfigWriter.GetSerializedIrCookieInterfaces(clonetabel));
                centralUnitConfigTask = Task.Run(() => _centralUnitConfigWriter.GetConfig(clonetabel, cu.Nr));
                // The DOIP writer receives the OLED, TFT, IR cookie and Pentus tasks rather than
                // their results, so those four must be assigned above this line. Task.Run with an
                // async lambda unwraps the inner task and yields a Task<string>.
                doipConfigWriterTask = Task.Run(async () => await _doipConfigWriter.GetConfig(clonetabel, oledPageTask, tftConfigTask, ircCookieSerializer, pentusConfigWriterTask));
                settingsConfigWriterTask = Task.Run(() => _settingsConfigWriter.GetConfig(clonetabel));
                doipLicenseWriterTask = Task.Run(() => _licenseConfigWriter.GetConfig(clonetabel));
                // The project info writer gets the central unit number only in Simulation mode.
                // With cu.Nr equal to 3, Simulation passes 3 and any other mode passes 0.
                doipInfoWriterTask =
                    Task.Run(() => _projectWriter.GetConfig(clonetabel,
                        mode == ArtifactMode.Simulation ? cu.Nr : (byte) 0, versionNumber));
                boseConfigWriterTask = Task.Run(() => _boseConfigWriter.GetConfig(clonetabel, cu.Nr));
                sonosConfigWriterTask = Task.Run(() => _sonosConfigWriter.GetConfig(clonetabel, cu.Nr));
                linkplayConfigWriterTask = Task.Run(() => _linkplayConfigWriter.GetConfig(clonetabel, cu.Nr));
                irdbConfigWriterTask = Task.Run(() => _infraredCodeWriter.GetConfig(clonetabel));
                // The diagnostics writer receives the central unit, many collections and function
                // lists of clonetabel, the product version, a lambda that asks clonetabel for
                // display strings, and the literal 15011. The motion detector list is turned into
                // a dictionary with the same keys and values, while the other function lists go
                // through CreateGenericTTDeviceList.
                diagnosticsConfigWriterTask = Task.Run(() =>
                    _diagnosticsConfigWriter.GetConfig(clonetabel, cu, clonetabel.InputInterfaces,
                        clonetabel.OutputInterfaces,
                        clonetabel.VideoDoorPhones,
                        clonetabel.GetFunctionList<TTSensor>(Functions.Temperatuursensor).CreateGenericTTDeviceList(),
                        clonetabel.GetFunctionList<TTAudioZone>(Functions.Audio_Zone).CreateGenericTTDeviceList(),
                        clonetabel.GetFunctionList<TTAudioSource>(Functions.Audio_Source).CreateGenericTTDeviceList(),
                        clonetabel.MotorGroups,
                        clonetabel.MotorFncs,
                        clonetabel.Generalmoods,
                        clonetabel.Localmoods,
                        clonetabel.TimedLocalMoods,
                        clonetabel.TimedFncs,
                        clonetabel.IfElseFncs,
                        clonetabel.Procesfncs,
                        clonetabel.TunableWhites,
                        clonetabel.TunableWhiteGroups,
                        clonetabel.Rgbs,
                        clonetabel.RgbGroups,
                        clonetabel.ConstantLightControls,
                        clonetabel.GetFunctionList<TTMotionDetector>(Functions.Motiondetector)
                            .ToDictionary(x => x.Key, x => x.Value),
                        clonetabel.Flags, clonetabel.Stepfuncties, clonetabel.Conditions,
                        clonetabel.DaylightCurves,
                        clonetabel.AstroClocks, clonetabel.FanFncs, clonetabel.Calculations,
                        clonetabel.GetFunctionList<TTFan>(Functions.Fan).CreateGenericTTDeviceList(), clonetabel.Messages,
                        clonetabel.Alarms,
                        clonetabel.Emails, clonetabel.FanCoilFncs, clonetabel.Regimes, clonetabel.RegimeGroups,
                        clonetabel.ClockTables,
                        clonetabel.DimmerGroups, clonetabel.Guis, clonetabel.UserTable,
                        clonetabel.GetFunctionList<TTCPConnector>(Functions.CP_Connector)
                            .CreateGenericTTDeviceList(),
                        clonetabel.GetFunctionList<TTSolarPanelDevice>(Functions.SolarPanel)
                            .CreateGenericTTDeviceList(),
                        clonetabel.GetFunctionList<TTSmartBatteryDevice>(Functions.SmartBattery)
                            .CreateGenericTTDeviceList(),
                        clonetabel.GetFunctionList<TTVentilation>(Functions.Ventilation)
                            .CreateGenericTTDeviceList(),
                        clonetabel.GetFunctionList<TTVentilationEngine>(Functions.VentilationEngine)
                            .CreateGenericTTDeviceList(),
                        _productVersion, (x) => clonetabel.GetDisplayString(x), 15011));
                // The user table, user table settings and permissions writers each see one part of
                // the table (UserTable, NbtMetaData or PermmissionsTable) rather than all of
                // clonetabel.
                userTableWriterTask = Task.Run(() => _userTableWriter.GetConfig(clonetabel.UserTable));
                gatewayConfigWriterTask = Task.Run(() => _gatewayConfigWriter.GetConfig(clonetabel, cu));
                usertTableSettingsWriterTask = Task.Run(() => _userTableSettingsWriter.GetConfig(clonetabel.NbtMetaData, cu));
                heosConfigWriterTask = Task.Run(() => _heosConfigWriter.GetConfig(clonetabel, cu.Nr));
                nuvoConfigWriterTask = Task.Run(() => _nuvoConfigWriter.GetConfig(clonetabel, cu.Nr));
                permissionsConfigWriterTask = Task.Run(() => _permissionWriter.GetConfig(clonetabel.PermmissionsTable));
                // Passes the Address of the first GUI, in Values order, whose TDS equals 15132.
                // When there is no such GUI, FirstOrDefault yields the default value of the
                // Address type.
                gatewaySettingsWriterTask = Task.Run(() => _gateWaySettingsWriter.GetConfig(clonetabel.NbtMetaData, cu, clonetabel.Guis.Values.Where(x => x.TDS == 15132).Select(x => x.Address).FirstOrDefault()));
            }
            else
            {
                // Sequential branch: the same writers with the same arguments, wrapped by
                // TaskEx.FromWork instead of Task.Run. Any change to a writer call has to be made
                // in both branches.
                daliTableTask = TaskEx.FromWork(() => _daliTableWriter.GetSerializedDaliInterfaces(clonetabel, mode));
                oledPageTask = TaskEx.FromWork(() => _aurusOledWriter.GetSerializedOledInterfaces(clonetabel, mode));
                tempConfigTask = TaskEx.FromWork(() => _aurusTempTableWriter.GetSerializedTempInterfaces(clonetabel, mode, cu.Nr));
                pentusConfigWriterTask =
                    TaskEx.FromWork(() => _pentusConfigWriter.GetConfig(clonetabel, mode, (x) => innerLogStream.OnNext(x)));
                opusConfigWriterTask =
                    TaskEx.FromWork(() => _opusConfigWriter.GetConfig(clonetabel, mode, (x) => innerLogStream.OnNext(x)));
                voiceConfigWriterTask = TaskEx.FromWork(() => _voiceConfigWriter.GetConfig(clonetabel, mode));
                guiConfigWriterTask = TaskEx.FromWork(() => _guiConfigWriter.GetConfig(clonetabel, mode, _configurationsRepository, cu));
                hvacWriterTask = TaskEx.FromWork(() => _hvacIpWriter.GetConfigs(clonetabel, cu.Nr));
                cpWriterTask = TaskEx.FromWork(() => _cpIpWriter.GetConfigs(clonetabel, cu.Nr));
                clockTableConfig = TaskEx.FromWork(() => _clockTableWriter.GetConfig(clonetabel));
                tftConfigTask = TaskEx.FromWork(() => _tftWriter.GetConfig(clonetabel, mode));
                ircCookieSerializer = TaskEx.FromWork(() => _irCookieBinaryConfigWriter.GetSerializedIrCookieInterfaces(clonetabel));
                centralUnitConfigTask = TaskEx.FromWork(() => _centralUnitConfigWriter.GetConfig(clonetabel, cu.Nr));
                // Here the async lambda is wrapped by TaskEx.FromWork and that outer task is
                // awaited. This leaves doipConfigWriterTask holding the inner Task<string>
                // returned by the DOIP writer, the same shape the parallel branch gets from
                // Task.Run.
                doipConfigWriterTask = await TaskEx.FromWork(async () => await _doipConfigWriter.GetConfig(clonetabel, oledPageTask, tftConfigTask, ircCookieSerializer, pentusConfigWriterTask).ConfigureAwait(false));
                settingsConfigWriterTask = TaskEx.FromWork(() => _settingsConfigWriter.GetConfig(clonetabel));
                doipLicenseWriterTask = TaskEx.FromWork(() => _licenseConfigWriter.GetConfig(clonetabel));
                doipInfoWriterTask =
                    TaskEx.FromWork(() => _projectWriter.GetConfig(clonetabel,
                        mode == ArtifactMode.Simulation ? cu.Nr : (byte) 0, versionNumber));
                boseConfigWriterTask = TaskEx.FromWork(() => _boseConfigWriter.GetConfig(clonetabel, cu.Nr));
                sonosConfigWriterTask = TaskEx.FromWork(() => _sonosConfigWriter.GetConfig(clonetabel, cu.Nr));
                linkplayConfigWriterTask = TaskEx.FromWork(() => _linkplayConfigWriter.GetConfig(clonetabel, cu.Nr));
                irdbConfigWriterTask = TaskEx.FromWork(() => _infraredCodeWriter.GetConfig(clonetabel));
                // Same argument list as in the parallel branch; the two calls have to be kept
                // identical.
                diagnosticsConfigWriterTask = TaskEx.FromWork(() =>
                    _diagnosticsConfigWriter.GetConfig(clonetabel, cu, clonetabel.InputInterfaces,
                        clonetabel.OutputInterfaces,
                        clonetabel.VideoDoorPhones,
                        clonetabel.GetFunctionList<TTSensor>(Functions.Temperatuursensor).CreateGenericTTDeviceList(),
                        clonetabel.GetFunctionList<TTAudioZone>(Functions.Audio_Zone).CreateGenericTTDeviceList(),
                        clonetabel.GetFunctionList<TTAudioSource>(Functions.Audio_Source).CreateGenericTTDeviceList(),
                        clonetabel.MotorGroups,
                        clonetabel.MotorFncs,
                        clonetabel.Generalmoods,
                        clonetabel.Localmoods,
                        clonetabel.TimedLocalMoods,
                        clonetabel.TimedFncs,
                        clonetabel.IfElseFncs,
                        clonetabel.Procesfncs,
                        clonetabel.TunableWhites,
                        clonetabel.TunableWhiteGroups,
                        clonetabel.Rgbs,
                        clonetabel.RgbGroups,
                        clonetabel.ConstantLightControls,
                        clonetabel.GetFunctionList<TTMotionDetector>(Functions.Motiondetector)
                            .ToDictionary(x => x.Key, x => x.Value),
                        clonetabel.Flags, clonetabel.Stepfuncties, clonetabel.Conditions,
                        clonetabel.DaylightCurves,
                        clonetabel.AstroClocks, clonetabel.FanFncs, clonetabel.Calculations,
                        clonetabel.GetFunctionList<TTFan>(Functions.Fan).CreateGenericTTDeviceList(), clonetabel.Messages,
                        clonetabel.Alarms,
                        clonetabel.Emails, clonetabel.FanCoilFncs, clonetabel.Regimes, clonetabel.RegimeGroups,
                        clonetabel.ClockTables,
                        clonetabel.DimmerGroups, clonetabel.Guis, clonetabel.UserTable,
                        clonetabel.GetFunctionList<TTCPConnector>(Functions.CP_Connector)
                            .CreateGenericTTDeviceList(),
                        clonetabel.GetFunctionList<TTSolarPanelDevice>(Functions.SolarPanel)
                            .CreateGenericTTDeviceList(),
                        clonetabel.GetFunctionList<TTSmartBatteryDevice>(Functions.SmartBattery)
                            .CreateGenericTTDeviceList(),
                        clonetabel.GetFunctionList<TTVentilation>(Functions.Ventilation)
                            .CreateGenericTTDeviceList(),
                        clonetabel.GetFunctionList<TTVentilationEngine>(Functions.VentilationEngine)
                            .CreateGenericTTDeviceList(),
                        _productVersion, (x) => clonetabel.GetDisplayString(x), 15011));
                userTableWriterTask = TaskEx.FromWork(() => _userTableWriter.GetConfig(clonetabel.UserTable));
                gatewayConfigWriterTask = TaskEx.FromWork(() => _gatewayConfigWriter.GetConfig(clonetabel, cu));
                usertTableSettingsWriterTask = TaskEx.FromWork(() => _userTableSettingsWriter.GetConfig(clonetabel.NbtMetaData, cu));
                heosConfigWriterTask = TaskEx.FromWork(() => _heosConfigWriter.GetConfig(clonetabel, cu.Nr));
                nuvoConfigWriterTask = TaskEx.FromWork(() => _nuvoConfigWriter.GetConfig(clonetabel, cu.Nr));
                permissionsConfigWriterTask = TaskEx.FromWork(() => _permissionWriter.GetConfig(clonetabel.PermmissionsTable));
                gatewaySettingsWriterTask = TaskEx.FromWork(() => _gateWaySettingsWriter.GetConfig(clonetabel.NbtMetaData, cu, clonetabel.Guis.Values.Where(x => x.TDS == 15132).Select(x => x.Address).FirstOrDefault()));
            }

            // WhenAll waits until every listed task has completed, so the IsFaulted checks below
            // see final states for those tasks. The exception it throws when any of them faulted
            // is discarded by the empty catch, and failures are handled task by task afterwards.
            try
            {
                await Task.WhenAll(
                      centralUnitConfigTask,
                      doipConfigWriterTask,
                      boseConfigWriterTask,
                      sonosConfigWriterTask,
                      linkplayConfigWriterTask,
                      oledPageTask,
                      daliTableTask,
                      doipLicenseWriterTask,
                      tftConfigTask,
                      hvacWriterTask,
                      settingsConfigWriterTask,
                      doipInfoWriterTask,
                      diagnosticsConfigWriterTask,
                      gatewayConfigWriterTask,
                      userTableWriterTask,
                      usertTableSettingsWriterTask,
                      tempConfigTask,
                      clockTableConfig,
                      usertTableSettingsWriterTask,
                      nuvoConfigWriterTask,
                      gatewaySettingsWriterTask,
                      permissionsConfigWriterTask,
                      heosConfigWriterTask,
                      cpWriterTask,
                      opusConfigWriterTask,
                      voiceConfigWriterTask,
                      guiConfigWriterTask,
                      pentusConfigWriterTask,
                      irdbConfigWriterTask
                    ).ConfigureAwait(false);
            }
            catch
            {
                // ignored
            }
            // doipConfig is required. It comes from the DOIP task or, on NbtWriteException, from
            // the exception's CorruptedTable.
            string doipConfig;
            try
            {
                // Awaiting rethrows the task's own exception. Any type other than
                // NbtWriteException leaves Serialize, and the finally in Serialize releases the
                // lock.
                doipConfig = await doipConfigWriterTask.ConfigureAwait(false);
            }
            catch (NbtWriteException e)
            {
                // The partial output carried by the exception is kept in every mode, so outside
                // Production this error does not stop serialization.
                doipConfig = e.CorruptedTable;
                // Only Production mode asks the user whether to go on.
                if (mode == ArtifactMode.Production)
                {
                    // One line per inner exception message, so two inner exceptions give a
                    // two-line message text.
                    var stringBuilder = new StringBuilder();
                    foreach (var exceptionMessage in from exception in e.InnerExceptions
                                                     select exception.Message)
                    {
                        stringBuilder.AppendLine(exceptionMessage);
                    }
                    // A blocking WinForms message box with OK and Cancel, shown with the
                    // ServiceNotification option; OK is the default button.
                    var dialogResult =
                            System.Windows.Forms.MessageBox.Show(stringBuilder.ToString(),
                                "Problem in serializing doip table",
                                System.Windows.Forms.MessageBoxButtons.OKCancel,
                                System.Windows.Forms.MessageBoxIcon.Error,
                                System.Windows.Forms.MessageBoxDefaultButton.Button1,
                                System.Windows.Forms.MessageBoxOptions.ServiceNotification);
                    // Cancel rethrows the NbtWriteException with its stack intact, so Serialize
                    // fails. OK continues with CorruptedTable as the DOIP config.
                    if (dialogResult == System.Windows.Forms.DialogResult.Cancel)
                        throw;
                }
            }

            // These three results have no IsFaulted guard. Awaiting them rethrows the first
            // failure among them and ends the call instead of producing a partial result.
            await Task.WhenAll(centralUnitConfigTask, clockTableConfig, diagnosticsConfigWriterTask);
            // The optional parts follow one pattern: the result stays null when its task faulted;
            // otherwise it wraps or takes Result.
            SerializedOledResult oledResult = null;
            if (!oledPageTask.IsFaulted)
            {
                // The tuple items are passed in a different order from their declaration: Item2
                // (string), Item4 (byte[]), Item3 (list of byte arrays), then Item1 (table
                // results). Item5, the icons, is set by the initializer.
                oledResult = new SerializedOledResult(oledPageTask.Result.Item2, oledPageTask.Result.Item4,
                    oledPageTask.Result.Item3, oledPageTask.Result.Item1)
                {
                    OLEDIcons = oledPageTask.Result.Item5
                };
                // Runs after the initializer has assigned OLEDIcons.
                oledResult.GetCustomIconLibraryFiles();
            }

            SerializedDaliResult daliResult = null;
            if (!daliTableTask.IsFaulted)
            {
                daliResult = new SerializedDaliResult(daliTableTask.Result);
            }

            SerializedHvacResult hvacResult = null;
            if (!hvacWriterTask.IsFaulted)
            {
                hvacResult = new SerializedHvacResult(hvacWriterTask.Result);
            }

            SerializedTftResult tftResult = null;
            if (!tftConfigTask.IsFaulted)
            {
                tftResult = new SerializedTftResult(tftConfigTask.Result);
            }

            // The audio results stay plain strings; each is null when its writer faulted.
            string boseResult = null;
            if (!boseConfigWriterTask.IsFaulted)
            {
                boseResult = boseConfigWriterTask.Result;
            }

            string sonosResult = null;
            if (!sonosConfigWriterTask.IsFaulted)
            {
                sonosResult = sonosConfigWriterTask.Result;
            }
            string linkplayResult = null;
            if (!linkplayConfigWriterTask.IsFaulted)
            {
                linkplayResult = linkplayConfigWriterTask.Result;
            }
            string heosResult = null;
            if (!heosConfigWriterTask.IsFaulted)
            {
                heosResult = heosConfigWriterTask.Result;
            }
            string nuvoResult = null;
            if (!nuvoConfigWriterTask.IsFaulted)
            {
                nuvoResult = nuvoConfigWriterTask.Result;
            }
            SerializedCPResult cpResult = null;
            if (!cpWriterTask.IsFaulted)
            {
                cpResult = new SerializedCPResult(cpWriterTask.Result);
            }

            SerializedOpusResult opusResult = null;
            if (!opusConfigWriterTask.IsFaulted)
            {
                opusResult = new SerializedOpusResult(opusConfigWriterTask.Result);
            }
            SerializedPentusResult pentusResult = null;
            if (!pentusConfigWriterTask.IsFaulted)
            {
                pentusResult = new SerializedPentusResult(pentusConfigWriterTask.Result);
            }

            SerializedVoiceResult voiceResult = null;
            if (!voiceConfigWriterTask.IsFaulted)
            {
                voiceResult = new SerializedVoiceResult(voiceConfigWriterTask.Result);
            }
            SerializedGuiResult guiResult = null;
            if (!guiConfigWriterTask.IsFaulted)
            {
                guiResult = new SerializedGuiResult(guiConfigWriterTask.Result);
            }

            // guiResult merges two sources. If the GUI writer faulted, the result is built from
            // the diagnostics entries alone; otherwise each diagnostics entry is appended to
            // GuiConfigurationResult. Diagnostics already succeeded at the second WhenAll, so
            // guiResult has a value either way.
            if (guiResult == null)
            {
                guiResult = new SerializedGuiResult(diagnosticsConfigWriterTask.Result);
            }
            else
            {
                foreach (var tpl in diagnosticsConfigWriterTask.Result)
                {
                    guiResult.GuiConfigurationResult.Add(tpl);
                }
            }

            // IR cookie results are passed on as the raw list, or as null if the task faulted.
            IList<SerializedIrCookieBinaryResult> ircCookieResult = null;
            if (!ircCookieSerializer.IsFaulted)
                ircCookieResult = ircCookieSerializer.Result;

            // Temperature entries are keyed by the hash code of the interface's BusAddress and
            // paired with the byte list; the value is null when the task faulted.
            var tempResult = tempConfigTask.IsFaulted
                ? null
                : tempConfigTask.Result.Select(x => new Tuple<int, List<byte>>(x.Item1.BusAddress.GetHashCode(), x.Item2)).ToList();

            // The remaining results are read via Result without a guard. If the doipInfo,
            // centralUnit, license, settings, user table, gateway, gateway settings, user table
            // settings, permissions, clock table or infrared task faulted, Result throws an
            // AggregateException here. Clock table keys become the string form of each key's hash
            // code, and each chart is named "charts" plus its hash code.
            var serializedResultInfo = new SerializedResult(
                serialNumber, "TDS" + centralUnitType, doipInfoWriterTask.Result,
                centralUnitConfigTask.Result, doipConfig, doipLicenseWriterTask.Result,
                settingsConfigWriterTask.Result,
                oledResult, tftResult, daliResult, GetSerializedCentralUnitKeysResult(clonetabel, cu.Nr),
                hvacResult,
                cpResult,
                boseResult, sonosResult, linkplayResult, nuvoResult, heosResult,
                userTableWriterTask.Result, gatewayConfigWriterTask.Result, gatewaySettingsWriterTask.Result,
                usertTableSettingsWriterTask.Result, permissionsConfigWriterTask.Result,
                tempResult, clockTableConfig.Result.ToDictionary(x => x.Key.GetHashCode().ToString(), x => x.Value),
                opusResult, voiceResult, guiResult, ircCookieResult, pentusResult,
                clonetabel.Charts.Values.Select(x => "charts" + x.GetHashCode()).ToList(),
                irdbConfigWriterTask.Result)
            {
                System = (byte)clonetabel.mSystem
            };

            // Logged only on success; every failure path above throws before reaching this line.
            innerLogStream.OnNext(new LogEntry(Origin.NbtSerializers, "Write G3 project", nameof(IniWriterG3), "Finished writing configurations", LogLevel.Information));

            return serializedResultInfo;
        }

        /// <summary>
        /// Builds the key material for the result. The private key is included only for the central
        /// unit keyed by centralUnit, and only when its serial number is non-empty. Public keys are
        /// collected for every central unit with a non-empty serial. For units 1 (serial A), 2
        /// (empty serial) and 3 (serial C) with centralUnit 1, this gives private {A} and public
        /// {A, C}. Two units sharing a serial make ToDictionary throw an ArgumentException.
        /// </summary>
        private SerializedCentralUnitKeysResult GetSerializedCentralUnitKeysResult(DoipTable tabel, byte centralUnit)
        {
            var keysForLicenses = new Dictionary<string, byte[]>();
            // The indexer needs an entry for centralUnit, which SerializeLocked passes as cu.Nr.
            var con = tabel.Centrales[centralUnit];
            if (!string.IsNullOrEmpty(con.SerialNumber))
                keysForLicenses[con.SerialNumber] = con.Privatekey;

            var licencePublicKeys =
                tabel.Centrales.Values.Where(x => !string.IsNullOrEmpty(x.SerialNumber)).ToDictionary(
                    x => x.SerialNumber,
                    x => x.PublicKey);
            return new SerializedCentralUnitKeysResult(keysForLicenses, licencePublicKeys);
        }

        /// <summary>
        /// Completes innerLogStream, disposes the writers named below, then completes
        /// broadCastStream. Merge ends LogStream only after broadCastStream and each inner stream
        /// have completed, so LogStream stays open while any forwarded writer stream is still open.
        /// </summary>
        public void Dispose()
        {
            // Completing this class's own stream first ends its contribution to the merge before
            // the writers are disposed.
            innerLogStream.OnCompleted();
            _gateWaySettingsWriter.Dispose();
            _nuvoConfigWriter.Dispose();
            _heosConfigWriter.Dispose();
            _pentusConfigWriter.Dispose();
            _aurusTempTableWriter.Dispose();
            _doipConfigWriter.Dispose();
            _centralUnitConfigWriter.Dispose();
            _aurusOledWriter.Dispose();
            _daliTableWriter.Dispose();
            _hvacIpWriter.Dispose();
            _settingsConfigWriter.Dispose();
            _projectWriter.Dispose();
            _boseConfigWriter.Dispose();
            _sonosConfigWriter.Dispose();
            _linkplayConfigWriter.Dispose();
            _diagnosticsConfigWriter.Dispose();
            _userTableWriter.Dispose();
            _userTableSettingsWriter.Dispose();
            _gatewayConfigWriter.Dispose();
            _licenseConfigWriter.Dispose();
            _clockTableWriter.Dispose();
            _permissionWriter.Dispose();
            _opusConfigWriter.Dispose();
            // Completing the outer stream last means no further inner streams are accepted.
            // Subscribers see LogStream complete only once every merged stream has completed too.
            broadCastStream.OnCompleted();
        }
    }
}
