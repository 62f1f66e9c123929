/*
 * Turns a SerializedResult into a DoipTable by delegating to an IniReaderG3 and passing its output
 * through FixTools.FixToggleLocalmood. The constructor builds every section reader the G3 reader
 * takes and shares the injected services with them. It also hands the G3 reader this class's
 * user-interaction subject, so prompts raised there reach subscribers of UserInteractionStream.
 * Log entries from this class and from the G3 reader are merged into one hot LogStream that is
 * already connected.
 */
using System;
using System.Reactive.Linq;
using System.Reactive.Subjects;
using System.Threading;
using System.Threading.Tasks;
using be.cyladex.NbtSerializers.Reader;
using be.cyladex.NbtSerializers.Reader.V1;
using be.cyladex.nbtbase.classes;
using be.cyladex.nbtbase.interfaces;
using be.cyladex.nbtbase.interfaces.Fix;
using be.cyladex.nbtfile.doip;
using be.cyladex.nbtfile.interfaces;

namespace be.cyladex.NbtSerializers.NbtReader
{
    public class NbtG3DoipTableDeserializeReader : INbtReader<SerializedResult, DoipTable>
    {
        private readonly IniReaderG3 _g3Reader;
        
        private Subject<IObservable<LogEntry>> _broadcastLogstream = new Subject<IObservable<LogEntry>>();
        private Subject<LogEntry> _innerstream = new Subject<LogEntry>();
        private Subject<object> _userInteractionStream = new Subject<object>();
        public IObservable<LogEntry> LogStream { get; private set; }
        public IObservable<object> UserInteractionStream { get { return _userInteractionStream; } }

        private readonly IDisposable _logSubscription;

        /// <summary>
        /// The heating and cooling services and the TDS interface go both to the DOIP table reader
        /// and directly to the G3 reader, so all of them share the same service instances.
        /// </summary>
        public NbtG3DoipTableDeserializeReader(ITdsInterfaceService tdsInterface, ICurveTypeService curveService,
            IHeatingSystemTypeService heatSystemService, ICoolingSystemTypeService coolSystemService, 
            IVentingSystemTypeService ventingSystemService, IDryingSystemTypeService dryingSystemTypeService)
        {
            ILicenseConfigReader licenseReader = new IniReadLicenseConfig();

            IniReaderDoipTableConfig doipReader = new IniReaderDoipTableConfig(1, tdsInterface, curveService,
                heatSystemService, coolSystemService, ventingSystemService, dryingSystemTypeService);

            IniReaderAurusOledConfig aurusOledReader = new IniReaderAurusOledConfig();

            IniReaderSettingsConfig settingsReader = new IniReaderSettingsConfig();

            IniReaderProjectInfo projectInfoReader = new IniReaderProjectInfo();

            IniReaderUserTable userReader = new IniReaderUserTable();

            IniReadClockTablesConfig clockReader = new IniReadClockTablesConfig();

            IniReaderCentralUnitConfig cuReader = new IniReaderCentralUnitConfig(1);

            IniReaderPermissionsTable permissionsReader = new IniReaderPermissionsTable();

            XmlReaderDaliConfig daliReader = new XmlReaderDaliConfig();

            XmlReaderGuiConfig guiReader = new XmlReaderGuiConfig();

            XmlReaderTftConfig tftReader = new XmlReaderTftConfig();

            JsonReaderPentusConfig pentusReader = new JsonReaderPentusConfig();

            // The argument order must match the IniReaderG3 constructor, and
            // _userInteractionStream already exists here because it is created as a field
            // initialiser.
            _g3Reader = new IniReaderG3(cuReader, doipReader, aurusOledReader, licenseReader,
                settingsReader, projectInfoReader, userReader, clockReader, permissionsReader, daliReader, guiReader, tftReader,
                pentusReader, heatSystemService, coolSystemService, _userInteractionStream, tdsInterface);

            var connectableObserable = _broadcastLogstream.Merge().Publish();
            LogStream = connectableObserable;
            _logSubscription = connectableObserable.Connect();
            _broadcastLogstream.OnNext(_innerstream);
            // The G3 reader's LogStream can be added after Connect because Merge subscribes to
            // each inner observable as it arrives.
            _broadcastLogstream.OnNext(_g3Reader.LogStream);
        }

        public async Task<DoipTable> ApplyRead(SerializedResult serializedResult, IProgress<ProgressInfo> progress = null, CancellationToken cancellationToken = default(CancellationToken))
        {
            // Cancellation is checked only here: the token is not passed to Deserialize, so
            // cancelling during deserialisation does not stop it.
            cancellationToken.ThrowIfCancellationRequested();
            _innerstream.OnNext(new LogEntry(Origin.InApp, "NbtReader", "NbtG3DoipTableDeserializeReader", "Start building doip table from serialized result", LogLevel.INFO));
            progress?.Report(new ProgressInfo(ProgressInfo.ExecutingTask.G3_INIT, ""));
            var importedDoip = await _g3Reader.Deserialize(serializedResult).ConfigureAwait(false);
            // The fix runs on every imported table before it is returned, so callers never receive
            // the raw deserialised result.
            var fixedResult = FixTools.FixToggleLocalmood(importedDoip);

            return fixedResult;
        }

        public void Dispose()
        {
            _logSubscription.Dispose();
            _broadcastLogstream.OnCompleted();
            _innerstream.OnCompleted();
            // The user-interaction subject is disposed instead of completed, so its subscribers
            // get no OnCompleted call.
            _userInteractionStream.Dispose();
        }
    }
}
