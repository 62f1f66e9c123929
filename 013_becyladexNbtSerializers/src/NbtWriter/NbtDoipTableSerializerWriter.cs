/*
 * Turns a DoipTable into a SerializedResult and hands it to the next writer in a chain. The
 * constructor builds one writer or generator per configuration format and injects them all into an
 * IniWriterG3, which does the serialization. Log entries from the table generators, the G3 writer
 * and the next writer are merged into one hot LogStream. ApplyWrite fills in missing email text
 * from resources, picks the central unit matching the configured number, serializes it and
 * forwards the result. Dispose completes the streams and disposes both writers.
 */
using be.cyladex.NbtSerializers.Writer;

using System;
using System.Linq;
using System.Text;
using System.Threading;
using System.Threading.Tasks;

using be.cyladex.nbtbase.classes;
using be.cyladex.NbtSerializers.Writer.V1;
using be.cyladex.nbtbase.interfaces;
using be.cyladex.NbtSerializers.Writer.V2;
using be.cyladex.nbtfile.doip;
using System.Reactive.Linq;
using System.Reactive.Subjects;
using be.cyladex.nbtfile.interfaces;
using be.cyladex.nbtbase.screentables;
using be.cyladex.NbtSerialization.Writer.V1;
using Table.Generator;

namespace be.cyladex.NbtSerializers.NbtWriter
{
    public class NbtDoipTableSerializerWriter<R> : INbtWriter<DoipTable, R>
    {


        public IObservable<LogEntry> LogStream { get; private set; }

        public ITranslationResourceService Translation { get; private set; }

        /// <summary>
        /// Outer subject whose items are log streams; Merge flattens them, so a stream pushed into
        /// it after construction still reaches LogStream subscribers.
        /// </summary>
        private Subject<IObservable<LogEntry>> _logstream = new Subject<IObservable<LogEntry>>();



        /// <summary>
        /// Every format writer is built here rather than received, so the outside dependencies are
        /// the resource lookup, interface service, icon repository, translation service and next
        /// writer; getResourceString goes only to the Aurus OLED and diagnostics writers.
        /// </summary>
        public NbtDoipTableSerializerWriter(byte centralUnitNumber, string productVersion, Func<string, string, string> getResourceString, ITdsInterfaceService interfaceService, INbtWriter<SerializedResult, R> next, ArtifactMode mode, IIconConfigurationsRepository iconConfigurationsRepository, ITranslationResourceService translation, string versionNumber)
        {

            _versionNumber = versionNumber;
            _mode = mode;

            _centralUnitNumber = centralUnitNumber;

            var licenseConfig = new IniLicenceConfig();
            var auruswriter = new IniWriterAurusOled(getResourceString);
            var centralunitconfigwriter = new IniWriterCentralUnitConfig();
            // IniWriterDevices is created twice over the same interfaceService, once wrapped by
            // the init writer and once for the clock table writer, so those two do not share an
            // instance.
            var initwriter = new InitDoipConfigWriter(new IniWriterDevices(interfaceService));
            var daliwriter = new IniWriterDali();
            var generalsettingswriter = new IniWriterSettings();
            var projectinfowriter = new IniWriterProjectInfo();
            var boseaudioconfigwriter = new JsonWriterBoseAudioConfig();
            var sonosaudioconfigwriter = new JsonWriterSonosAudioConfig();
            var linkplayaudioconfigwriter = new JsonWriterLinkplayAudioConfig();
            // This one metadata writer is passed to the diagnostics, user table, permissions,
            // clock table, Opus, voice, GUI and Pentus proto writers, so all eight share it.
            var metadatawriter = new YamlMetadataWriter();
            var diagnosticwriter = new XmlWriteDiagnosticsConfig(getResourceString, metadatawriter);
            var usertableconfigwriter = new IniWriterUserTableConfig(metadatawriter);
            var gatewayconfigwriter = new IniWriterGatewayConfig();
            var gatewaysettingswriter = new IniWriteGatewaySettings();
            var usertablesettingswriter = new IniWriteUserTableSettings();
            var permissionswriter = new IniPermissionsWriterConfig(metadatawriter);
            var auruswriter2 = new IniWriteAurusTemp();
            var heosaudioconfigwriter = new JsonWriterHeosAudioConfig();
            var nuvoaudioconfigwriter = new JsonWriterNuvoAudioConfig();
            var irritation = new IniWriterIrCookie();
            var clocktableconfigwriter = new IniWriterClockTableConfig(new IniWriterDevices(interfaceService), metadatawriter);
            var roomcontrollerconfigwriter = new YamlWriterHvacConfig();
            var cpconfigwriter = new YamlWriterCPConfig();
            var  opusconfigwriter = new JsonWriterOpusConfig(metadatawriter);
            var voiceconfigwriter = new JsonWriterVoiceConfig(metadatawriter);
            var guiconfigwriter = new XmlWriterGuiConfig(metadatawriter);


            var voicegenerator = VoiceTable.Generator.ArtifactGeneratorFactory.CreateTableGenerater();
            // The Opus and Pentus generators log through the local function AddToLogList, which C#
            // lets code reference before its declaration further down; whatever they report goes
            // into _innerstream.
            var opusgenerator = OpusTable.Generator.ArtifactGeneratorFactory.CreateTableGenerater(AddToLogList);
            var pentusgenerator  = PentusTable.Generator.ArtifactGeneratorFactory.CreateTableGenerater(translation, AddToLogList);
            var irwriter = new IrdbWriterConfig();
            var screenbuilder = new ScreenBuilder();
            var protoWriterPentusConfig = new ProtoWriterPentusConfig(metadatawriter);
            var tftconfigwriter = new BinaryWriterTftConfig();

            Translation = translation;


            // Arguments are positional, so their order must follow the IniWriterG3 constructor;
            // productVersion is given here, while versionNumber is kept for Serialize.
            _g3Writer = new IniWriterG3(initwriter, 
                centralunitconfigwriter, 
                auruswriter, 
                daliwriter, 
                irritation, 
                licenseConfig, 
                roomcontrollerconfigwriter,
                boseaudioconfigwriter,
                sonosaudioconfigwriter,
                linkplayaudioconfigwriter, 
                nuvoaudioconfigwriter, 
                heosaudioconfigwriter,
                cpconfigwriter,
                generalsettingswriter,
                projectinfowriter,
                diagnosticwriter,
                productVersion,
                usertableconfigwriter,
                gatewayconfigwriter,
                usertablesettingswriter,
                auruswriter2,
                clocktableconfigwriter,
                tftconfigwriter, 
                permissionswriter,
                gatewaysettingswriter,
                opusconfigwriter, 
                guiconfigwriter,
                voiceconfigwriter,
                iconConfigurationsRepository,
                voicegenerator,
                opusgenerator,
                pentusgenerator,
                protoWriterPentusConfig,
                screenbuilder,
                irwriter
                );



            _next = next;
            // Publish plus the immediate Connect makes the merged stream hot: it runs from
            // construction on, all subscribers share one subscription, and entries emitted before
            // a subscriber attaches are not replayed to it.
            LogStream = _logstream.Merge().Publish();
            ((IConnectableObservable<LogEntry>)LogStream).Connect();
            // These pushes come after Connect, so Merge is already listening on the outer subject
            // and takes up each stream; _innerstream is non-null here because field initializers
            // run before the constructor body.
            _logstream.OnNext(_innerstream);
            _logstream.OnNext(_next.LogStream);
            _logstream.OnNext(_g3Writer.LogStream);



            void AddToLogList(LogEntry x)
            {
                _innerstream.OnNext(x);
            }

        }

        public async Task<R> ApplyWrite(DoipTable toApply, IProgress<ProgressInfo> progress, CancellationToken cancellationToken)
        {


            var email = toApply.Emails[TTEmail.GetHashCode(501)];

            // Only a null or empty body or subject is replaced; text already set on the email is
            // kept, and both defaults come from the same resource set.
            if(string.IsNullOrEmpty(email.Body))
            {
                email.Body = Translation.GetResourceManager("be.cyladex.resources.Resources.ProsoftNames").GetString("PORTA_MAIL_BODY");
            }
            if (string.IsNullOrEmpty(email.Subject))
            {
                email.Subject = Translation.GetResourceManager("be.cyladex.resources.Resources.ProsoftNames").GetString("PORTA_MAIL_SUBJECT");
            }


            // The token is checked once here and is then passed only to the next writer, not to
            // the G3 serialization.
            cancellationToken.ThrowIfCancellationRequested();
            progress.Report(new ProgressInfo(ProgressInfo.ExecutingTask.PROCESSING, "Serializing doip table"));
            // Takes the values of Centrales whose Nr equals the number given at construction;
            // First throws InvalidOperationException when none match, and when several match the
            // first in enumeration order is serialized.
            var result = await _g3Writer.Serialize(toApply, toApply.Centrales.Where(x => x.Value.Nr == _centralUnitNumber).Select(x => x.Value).First(), _mode, _versionNumber);
            return await _next.ApplyWrite(result, progress, cancellationToken).ConfigureAwait(false);
        }

        /// <summary>
        /// LogStream completes only after the outer subject, _innerstream and the G3 and next
        /// writers' streams have all completed.
        /// </summary>
        public void Dispose()
        {
            _g3Writer.Dispose();
            _logstream.OnCompleted();
            _innerstream.OnCompleted();
            _next.Dispose();
        }

        private IniWriterG3 _g3Writer;
        private byte _centralUnitNumber;
        private readonly ArtifactMode _mode;
        private readonly string _versionNumber;
        private INbtWriter<SerializedResult, R> _next;
        private Subject<LogEntry> _innerstream = new Subject<LogEntry>();
    }
}
