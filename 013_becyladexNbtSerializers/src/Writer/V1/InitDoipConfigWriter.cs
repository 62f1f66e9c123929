/*
 * Turns a DoipTable into the line-based text config that GetConfig returns. The text is a header,
 * one block per output interface, one block per input interface, the function sections, and a
 * closing marker. Each interface block starts with an "I;" address line, followed by "o;" option
 * lines and "c;" configuration lines whose presence and order depend on the interface kind or
 * concrete type, and ends with device lines from the shared IniWriterDevices. Failures are caught
 * per interface or per section, logged to an inner Subject and collected, so one bad interface
 * does not stop the rest. GetConfig then throws them all together with the partial text, while
 * LogStream merges this writer's entries with the devices writer's entries.
 */
namespace be.cyladex.NbtSerializers.Writer.V1
{
    using System;
    using TTSensorEx = be.cyladex.NbtSerializers.Extensions.TTSensorEx;
    using System.Collections.Generic;
    using System.Linq;
    using System.Reactive.Linq;
    using System.Reactive.Subjects;
    using System.Text;
    using System.Threading;
    using System.Threading.Tasks;
    using be.cyladex.aurustft.table;
    using be.cyladex.irtable.irtable.serialtype;
    using be.cyladex.NbtSerializers.Exceptions;
    using be.cyladex.NbtSerializers.Extensions;
    using be.cyladex.nbtbase.classes;
    using be.cyladex.nbtbase.constants;
    using be.cyladex.nbtbase.doip.interfaces.audio;
    using be.cyladex.nbtbase.interfaces;
    using be.cyladex.nbtfile.doip;
    using be.cyladex.nbtfile.doip.buttons;
    using be.cyladex.nbtfile.doip.Extensions;
    using be.cyladex.nbtfile.doip.interfaces;
    using be.cyladex.nbtfile.doip.motors;
    using be.cyladex.oledtable.oledtable;

    /// <summary>
    /// the nbt.ini writer for doip v1.
    /// </summary>
    public sealed class InitDoipConfigWriter : IDoipConfigWriter, ILogProvider, IDisposable
    {
        /// <summary>
        /// Every interface block and every function section goes through this writer. It also holds
        /// the fancoil map that FillFancoilDictionary clears and refills on each GetConfig call, so
        /// concurrent GetConfig calls on one instance would share that map.
        /// </summary>
        private readonly IniWriterDevices devicesWriter;

        /// <summary>
        /// Initializes a new instance of the <see cref="InitDoipConfigWriter"/> class.
        /// </summary>
        /// <param name="devicesWriter">devices ini writer.</param>
        public InitDoipConfigWriter(IniWriterDevices devicesWriter)
        {
            // The field initializers for innerLogStream and broadCastStream run before this
            // constructor body, even though they are declared below it, so both subjects already
            // exist here.
            this.devicesWriter = devicesWriter;
            // Merge over a stream of streams subscribes to each inner stream as soon as it is
            // pushed into broadCastStream. Publish puts that merged stream behind one shared
            // subscription that every LogStream observer reuses.
            this.LogStream = Observable.Merge(this.broadCastStream).Publish();
            ((IConnectableObservable<LogEntry>)LogStream).Connect();
            // Connect has already subscribed Merge to broadCastStream before these two streams are
            // pushed. A Subject keeps no history, so pushing them before Connect would lose them.
            // Observers of LogStream only receive entries logged after they subscribe.
            broadCastStream.OnNext(this.innerLogStream);
            // Pushing the devices writer's stream makes its entries appear on the same LogStream
            // as this writer's own entries.
            broadCastStream.OnNext(this.devicesWriter.LogStream);
        }

        /// <summary>
        /// the innerstream.
        /// </summary>
        private readonly Subject<LogEntry> innerLogStream = new Subject<LogEntry>();

        /// <summary>
        /// All log stream.
        /// </summary>
        private readonly Subject<IObservable<LogEntry>> broadCastStream = new Subject<IObservable<LogEntry>>();

        /// <summary>
        /// Gets the log stream observable.
        /// </summary>
        /// <value>The log stream.</value>
        public IObservable<LogEntry> LogStream { get; private set; }

        /// <summary>
        /// Gets the ini for the bus as string.
        /// </summary>
        /// <param name="tabel">doiptable.</param>
        /// <param name="serializedOledTables">Serialized OledTables.</param>
        /// <param name="serializedTftTables">Serialized TftTables.</param>
        /// <param name="serializedIrCookieResult">Serialized Aurus-IRCookie Config;.</param>
        /// <param name="serializedPentusTables">Serialized pentus.</param>
        /// <returns>
        /// the ini config as string.
        /// </returns>
        public async Task<string> GetConfig(DoipTable tabel, Task<Tuple<IList<SerializedOledTableResult>, String, IList<Byte[]>, Byte[], IList<OLEDIcon>>> serializedOledTables, Task<IList<SerializedTftConfigResult>> serializedTftTables, Task<IList<SerializedIrCookieBinaryResult>> serializedIrCookieResult, Task<IList<SerializedPentusConfigResult>> serializedPentusTables)
        {
            // Resolves a function set to the device found at its source address in this table. The
            // same resolver is passed to output, input and function writing, so every block
            // resolves targets the same way.
            Func<TTFncSet, TTDevice> getTargetFunction = x => tabel.GetDevice<TTDevice>(x.GetSourceAdres());

            this.innerLogStream.OnNext(new LogEntry(Origin.IOservice, "Write Doip Config", "InitDoipConfigWriter", "Start writing doip configurations", LogLevel.Info));

            // Runs before any block is written. It clears the devices writer's fancoil map and
            // refills it from this table, so no fancoil from an earlier call survives into this
            // one.
            this.FillFancoilDictionary(tabel);

            StringBuilder config = new StringBuilder();
            // The header is three lines, and the same "TTHIF" marker closes the text at the end.
            // Every section is written between the two markers in a fixed order: output
            // interfaces, input interfaces, functions.
            config.AppendLine("TTHIF");
            config.AppendLine("G3");
            config.AppendLine("2"); // version;
            // Output interfaces are written synchronously and first. The returned failure list
            // becomes the collector that the input and function failures are added to later.
            var outputExceptions = this.WriteOutputInterfaces(tabel.OutputInterfaces, config, getTargetFunction);

            // This is the only awaited step. The serialized OLED, TFT, IR cookie and Pentus tasks
            // are awaited inside, each only when that kind of interface exists in the table, so a
            // table without TFT interfaces never waits on serializedTftTables. The KLM sensor,
            // audio zone and audio source lists are built from the table's function lists before
            // the call.
            var inputExceptions = await this.WriteInputInterfaces(
                tabel,
                tabel.InputInterfaces,
                tabel.GetFunctionList<TTSensor>(Functions.KLM, false).CreateGenericTTDeviceList(),
                tabel.GetFunctionList<TTAudioZone>(Functions.Audio_zone, false).CreateGenericTTDeviceList(),
                tabel.GetFunctionList<TTAudioSource>(Functions.Audio_source, false).CreateGenericTTDeviceList(),
                tabel.Alarms, config,
                serializedOledTables,
                serializedTftTables,
                serializedIrCookieResult,
                serializedPentusTables,
                getTargetFunction);

            // Functions are appended only after every interface block has been written.
            var functionExceptions = this.WriteFunctions(tabel, config, getTargetFunction);

            config.AppendLine("TTHIF");
            // Failures are merged in write order, so the message lists output failures first, then
            // input failures, then function failures.
            outputExceptions.AddRange(inputExceptions);
            outputExceptions.AddRange(functionExceptions);
            // Every section is appended with AppendLine, so a section that already ends in a
            // newline would leave an empty line. This collapses doubled newlines into one.
            // Example: "A\r\n\r\nB" becomes "A\r\nB" where the newline is "\r\n".
            var result = config.ToString().Replace(Environment.NewLine + Environment.NewLine, Environment.NewLine);

            // Any failure turns the whole call into an NbtWriteException. The text built so far,
            // including every block that did succeed, travels with it as the third argument, so a
            // caller can still inspect it.
            if (outputExceptions.Any())
            {
                StringBuilder sb = new StringBuilder();
                sb.AppendLine("Failed to serialize DOIP table.");
                // The heading line comes first, then one line per wrapped failure message. Each
                // message already carries the interface name or section and the inner exception
                // message.
                foreach (var exception in outputExceptions.Select(x => x.Message))
                {
                    sb.AppendLine(exception);
                }

                throw new NbtWriteException(sb.ToString(), outputExceptions, result);
            }

            return result;
        }

        /// <summary>
        /// Get a part of the nbe.ini as string for a output interface.
        /// </summary>
        /// <param name="outputInterface">output interface.</param>
        /// <param name="getTragetFunction">get target function.</param>
        /// <returns>
        /// part of nbt.ini as string for a output interface.
        /// </returns>
        private string GetOutputInterfaceAsString(KeyValuePair<int, OutputInterface> outputInterface, Func<TTFncSet, TTDevice> getTragetFunction)
        {
            // The address line has nine ';'-separated fields: "I", the kind, the name, the bus
            // address (central unit, autobus, autobus address), and the interface's own address
            // (function, number, central unit). Example: an interface of kind 250 named Hall
            // starts "I;250;Hall;", followed by the six address values. Names are written as they
            // are.
            this.innerLogStream.OnNext(new LogEntry(Origin.IOservice, "Write Doip Config", "InitDoipConfigWriter", "Start writing output interface " + outputInterface.Value.Name, LogLevel.Info));
            StringBuilder interfaceBuilder = new StringBuilder();
            interfaceBuilder.Append("I"); // i;
            interfaceBuilder.Append(";");
            interfaceBuilder.Append(outputInterface.Value.GetKind());
            interfaceBuilder.Append(";");
            interfaceBuilder.Append(outputInterface.Value.Name);
            interfaceBuilder.Append(";");
            interfaceBuilder.Append(outputInterface.Value.BusAddress.CentralUnit);
            interfaceBuilder.Append(";");
            interfaceBuilder.Append(outputInterface.Value.BusAddress.Autobus);
            interfaceBuilder.Append(";");
            interfaceBuilder.Append(outputInterface.Value.BusAddress.AutobusAddress);
            interfaceBuilder.Append(";");
            interfaceBuilder.Append(outputInterface.Value.Address.mFnc);
            interfaceBuilder.Append(";");
            interfaceBuilder.Append(outputInterface.Value.Address.mNr);
            interfaceBuilder.Append(";");
            interfaceBuilder.Append(outputInterface.Value.Address.CentralUnit);
            interfaceBuilder.AppendLine();
            // The "o;p" line gives the first output index of each device class on this interface.
            // The order is relay, dimmer, motor, fan, RGB and tunable white.
            interfaceBuilder.Append("o"); // o;
            interfaceBuilder.Append(";");
            interfaceBuilder.Append("p");
            interfaceBuilder.Append(";");
            interfaceBuilder.Append(outputInterface.Value.RelStart);
            interfaceBuilder.Append(";");
            interfaceBuilder.Append(outputInterface.Value.DimStart);
            interfaceBuilder.Append(";");
            interfaceBuilder.Append(outputInterface.Value.MotStart);
            interfaceBuilder.Append(";");
            interfaceBuilder.Append(outputInterface.Value.FanStart);
            interfaceBuilder.Append(";");
            interfaceBuilder.Append(outputInterface.Value.RgbStart);
            interfaceBuilder.Append(";");
            interfaceBuilder.Append(outputInterface.Value.TcStart);
            interfaceBuilder.AppendLine();

            // Kinds 250 and 259 get the fluorescent mode bit mask line, followed by the line of
            // minimum dim levels.
            if (outputInterface.Value.GetKind() == 250 || outputInterface.Value.GetKind() == 259)
            {
                this.WriteFluorecentModeConfiguration(outputInterface.Value, interfaceBuilder);
                this.WritePwmInterfaceConfigurations(outputInterface.Value, interfaceBuilder);
            }

            // A kind 249 interface whose relays all have Option set returns an empty string,
            // discarding the header built above, and WriteOutputInterfaces appends nothing for it.
            // With no relays at all, All returns true, so such an interface is skipped as well.
            if (outputInterface.Value.GetKind() == 249)
            {
                if (outputInterface.Value.mRelays.All(x => x.Value.Option))
                {
                    return string.Empty;
                }
            }

            // Kinds 156 and 158 get the power FET lines: minimum levels, then edge and curve
            // pairs.
            if (outputInterface.Value.GetKind() == 156 || outputInterface.Value.GetKind() == 158)
            {
                this.WritePowerFetInterfaceConfigurations(outputInterface.Value, interfaceBuilder);
            }

            // These five kinds get only the minimum dim level line, built from the TTDimmer
            // entries of mDimmers.
            if (outputInterface.Value.GetKind() == 155 ||
                outputInterface.Value.GetKind() == 157 ||
                outputInterface.Value.GetKind() == 106 || 
                outputInterface.Value.GetKind() == 204 || 
                outputInterface.Value.GetKind() == 251)
            {
                this.WritePwmInterfaceConfigurations(outputInterface.Value, interfaceBuilder);
            }

            // Kinds 239 and 242 write the bracketed bus dimmer and ballast line, then the full
            // line of fifteen device class counts.
            if (outputInterface.Value.GetKind() == 239 || outputInterface.Value.GetKind() == 242)
            {
                this.WriteBusInterfaceConfiguration(outputInterface.Value, interfaceBuilder);
                this.WriteInterfaceCounts(outputInterface.Value, interfaceBuilder);
            }

            // The device lines from the shared writer come last in the block, after every
            // kind-specific configuration line.
            interfaceBuilder.Append(this.devicesWriter.GetOutputDevicesAsString(outputInterface.Value, getTragetFunction));

            // The caller appends this block with AppendLine, so the final newline is cut here to
            // avoid an empty line. The Length check only guards against an empty builder; the
            // removal assumes the text ends with Environment.NewLine.
            if (interfaceBuilder.Length > 0)
            {
                interfaceBuilder.Remove(interfaceBuilder.Length - Environment.NewLine.Length, Environment.NewLine.Length);
            }

            return interfaceBuilder.ToString();
        }

        /// <summary>
        /// Gets the input interface as string.
        /// </summary>
        /// <param name="inputInterface">input interface.</param>
        /// <param name="doipTable">the doiptable.</param>
        /// <param name="sensors">doip sensors.</param>
        /// <param name="audioZones">doip audiozones.</param>
        /// <param name="audioSources">doip audiosource.</param>
        /// <param name="alarms">bundle alarms.</param>
        /// <param name="getTragetFunction">get target function.</param>
        /// <returns>
        /// the input interface as string.
        /// </returns>
        private string GetInputInterfaceAsString(
            InputInterface inputInterface,
            DoipTable doipTable,
            TTSortedList<int, TTSensor> sensors,
            TTSortedList<int, TTAudioZone> audioZones,
            TTSortedList<int, TTAudioSource> audioSources,
            TTSortedList<int, TTAlarm> alarms, 
            Func<TTFncSet, TTDevice> getTragetFunction)
        {
            // The input block opens with the same nine-field address line as an output block,
            // taken from the input interface's kind, name, bus address and address.
            this.innerLogStream.OnNext(new LogEntry(Origin.IOservice, "Write Doip Config", "InitDoipConfigWriter", "Start writing input interface " + inputInterface.Name, LogLevel.Info));
            StringBuilder interfaceBuilder = new StringBuilder();
            interfaceBuilder.Append("I"); // i;
            interfaceBuilder.Append(";");
            interfaceBuilder.Append(inputInterface.GetKind());
            interfaceBuilder.Append(";");
            interfaceBuilder.Append(inputInterface.Name);
            interfaceBuilder.Append(";");
            interfaceBuilder.Append(inputInterface.BusAddress.CentralUnit);
            interfaceBuilder.Append(";");
            interfaceBuilder.Append(inputInterface.BusAddress.Autobus);
            interfaceBuilder.Append(";");
            interfaceBuilder.Append(inputInterface.BusAddress.AutobusAddress);
            interfaceBuilder.Append(";");
            interfaceBuilder.Append(inputInterface.Address.mFnc);
            interfaceBuilder.Append(";");
            interfaceBuilder.Append(inputInterface.Address.mNr);
            interfaceBuilder.Append(";");
            interfaceBuilder.Append(inputInterface.Address.CentralUnit);

            // Ceiling sensor interfaces add a tenth field to the address line.
            // StringBuilder.Append(bool) renders it as True or False, and it tells whether the
            // table holds a star light motion detector for this interface.
            if (inputInterface is CEILING_SENSOR_Interface)
            {
                interfaceBuilder.Append(";");
                interfaceBuilder.Append(((CEILING_SENSOR_Interface)inputInterface).GeStarLightMotionDetector(doipTable) != null);
            }

            interfaceBuilder.AppendLine();
            // For every interface written by this overload, the start offset line follows the
            // address line directly, before any kind-specific line.
            this.WriteStartOffsetOption(inputInterface, interfaceBuilder);

            // These kinds get the sensor settings line. Eleven of them (61, 50, 47, 53, 52, 54,
            // 82, 81, 71, 72, 73) are also in the button list below, so they get the sensor line
            // first and the LED and button lines later. Kinds 207, 221, 67 and 65 get their sensor
            // line through their own branches instead.
            if (inputInterface.GetKind() == 258
                || inputInterface.GetKind() == 11
                || inputInterface.GetKind() == 247
                || inputInterface.GetKind() == 246
                || inputInterface.GetKind() == 61
                || inputInterface.GetKind() == 50
                || inputInterface.GetKind() == 47
                || inputInterface.GetKind() == 53
                || inputInterface.GetKind() == 52
                || inputInterface.GetKind() == 54
                || inputInterface.GetKind() == 58
                || inputInterface.GetKind() == 82
                || inputInterface.GetKind() == 81
                || inputInterface.GetKind() == 71
                || inputInterface.GetKind() == 72
                || inputInterface.GetKind() == 73
                || inputInterface.GetKind() == 160
                || inputInterface.GetKind() == 161
                || inputInterface.GetKind() == 162)
            {
                this.WriteSensorInterfaceConfiguration(inputInterface, interfaceBuilder);
            }

            // An autobus value of 5 adds an "o;ip" line whatever the kind.
            if (inputInterface.BusAddress.Autobus == 5)
            {
                this.WriteIpAddressAndPortOption(inputInterface, interfaceBuilder);
            }

            // This stays null except for kind 240 interfaces whose driver is one of those handled
            // in WriteAudioInterfaceConfiguration. Either way, the value is handed to the devices
            // writer at the end of the block.
            List<TTAdres> audiozoneAddresses = null;
                if( inputInterface.GetKind() == 240)
                {
                    // The cast goes through object, so it compiles for any InputInterface. An
                    // interface that is not an AlbeNorInterface throws InvalidCastException here,
                    // and WriteInputInterfaces records that as a failure of this interface. The
                    // returned list holds one zone address per interface of the same driver.
                    audiozoneAddresses = this.WriteAudioInterfaceConfiguration( ( AlbeNorInterface )(Object)inputInterface, doipTable, interfaceBuilder);
                    this.WriteAudioInterfaceOptions( ( AlbeNorInterface )(Object)inputInterface, interfaceBuilder);
                }

            // Kind 68 is written as a Modbus interface; the cast inside requires a
            // ModBusInterface.
            if (inputInterface.GetKind() == 68)
            {
                this.WriteCPInterfaceConfiguration( inputInterface, interfaceBuilder);
            }

            // Kind 256 gets the HVAC type option and its two sensor mapping lines.
            if (inputInterface.GetKind() == 256)
            {
                this.WriteHVACInterfaceConfiguration(inputInterface, interfaceBuilder);
            }

            // These three kinds write the digital input line, which includes empty button slots
            // with default values, followed by the pulse sensor line with one record per button
            // slot.
            if (inputInterface.GetKind() == 63 ||
                inputInterface.GetKind() == 30 ||
                inputInterface.GetKind() == 31)
            {
                this.WriteDigitialInputWithPulseSupportInterfaceConfiguration(inputInterface, interfaceBuilder);
                this.WritePulseSensorInterfaceConfiguration(inputInterface, interfaceBuilder);
            }

            // Kinds 207 and 221 write the sensor settings line before the digital input line.
            if (inputInterface.GetKind() == 207 || inputInterface.GetKind() == 221)
            {
                this.WriteSensorInterfaceConfiguration(inputInterface, interfaceBuilder);
                this.WriteDigitalInputInterfaceConfiguration(inputInterface, interfaceBuilder);
            }

            // Kind 67 writes, in order, the dimmer minimum levels from GetDimmers, the digital
            // input line and the sensor settings line.
            if (inputInterface.GetKind() == 67)
            {
                this.WritePwmInterfaceConfigurations(inputInterface as DimmerInteface, interfaceBuilder);
                this.WriteDigitalInputInterfaceConfiguration(inputInterface, interfaceBuilder);
                this.WriteSensorInterfaceConfiguration(inputInterface, interfaceBuilder);
            }

            // Kind 65 writes, in order, the LED bar colour, the motion immunity and sensitivity,
            // the digital inputs and the sensor settings. The direct cast requires a
            // RADIUS_Interface.
            if (inputInterface.GetKind() == 65)
            {
                this.WriteInterfaceLedConfiguration(inputInterface, interfaceBuilder);
                this.WriteRadiusMotionConfiguration((RADIUS_Interface)inputInterface, interfaceBuilder);
                this.WriteDigitalInputInterfaceConfiguration(inputInterface, interfaceBuilder);
                this.WriteSensorInterfaceConfiguration(inputInterface, interfaceBuilder);
            }

            // Kind 10 gets the "c;b" IR LED line here. It is not in the button list below, so this
            // is its only "c;b" line, and its digital input line follows.
            if (inputInterface.GetKind() == 10)
            {
                this.WriteIrLedConfiguration(inputInterface, interfaceBuilder);
            }

            // The digital input line for these kinds. Its index counts every button, not only the
            // digital ones.
            if (inputInterface.GetKind() == 244 ||
                inputInterface.GetKind() == 220 ||
                inputInterface.GetKind() == 245 ||
                inputInterface.GetKind() == 55 ||
                inputInterface.GetKind() == 64 ||
                inputInterface.GetKind() == 57 ||
                inputInterface.GetKind() == 16 ||
                inputInterface.GetKind() == 9 ||
                inputInterface.GetKind() == 10)
            {
                this.WriteDigitalInputInterfaceConfiguration(inputInterface, interfaceBuilder);
            }

            // These kinds get a "c;b" LED line followed by a "c;bb" button line, because
            // WriteButtonsInputInterfaceConfiguration writes both. Kind 16 is in the digital input
            // list too, so it gets that line first.
            if (inputInterface.GetKind() == 61 ||
                inputInterface.GetKind() == 50 ||
                inputInterface.GetKind() == 47 ||
                inputInterface.GetKind() == 53 ||
                inputInterface.GetKind() == 52 ||
                inputInterface.GetKind() == 54 ||
                inputInterface.GetKind() == 127 ||
                inputInterface.GetKind() == 16 ||
                inputInterface.GetKind() == 38 ||
                inputInterface.GetKind() == 39 ||
                inputInterface.GetKind() == 43 ||
                inputInterface.GetKind() == 44 ||
                inputInterface.GetKind() == 26 ||
                inputInterface.GetKind() == 69 ||
                inputInterface.GetKind() == 88 ||
                inputInterface.GetKind() == 82 ||
                inputInterface.GetKind() == 81 ||
                inputInterface.GetKind() == 71 ||
                inputInterface.GetKind() == 72 ||
                inputInterface.GetKind() == 73)
            {
               this.WriteButtonsInputInterfaceConfiguration(inputInterface, interfaceBuilder);
            }

            // Kind 52 adds a "c;bm" line after its button lines. Its cast requires an
            // AURUS_SENSE_Interface.
            if(inputInterface.GetKind() == 52)
            {
                this.WriteButtonsMotionInputInterfaceConfiguration(inputInterface, interfaceBuilder);
            }

            // Kind 66 gets the power phase line and the fixed slot line of power meter sensor
            // codes.
            if(inputInterface.GetKind() == 66)
            {
                this.WritePowerMeterSensorInterfaceConfiguration(inputInterface, interfaceBuilder);
            }

            // Input device lines are written before output device lines. For inputs, the resolver
            // is a fresh lambda over doipTable; output devices use the resolver passed by the
            // caller. audiozoneAddresses is null for every kind except 240.
            interfaceBuilder.Append(this.devicesWriter.GetInputDevicesAsString(inputInterface, sensors, alarms, doipTable.GlbVar.BlinkOnError, (x) => doipTable.GetDevice<TTDevice>(x.GetSourceAdres()), doipTable, audiozoneAddresses));
            interfaceBuilder.Append(this.devicesWriter.GetOutputDevicesAsString(inputInterface, getTragetFunction));

            if (interfaceBuilder.Length > 0)
            {
                interfaceBuilder.Remove(interfaceBuilder.Length - Environment.NewLine.Length, Environment.NewLine.Length);
            }

            return interfaceBuilder.ToString();
        }

        /// <summary>
        /// Gets the input interface as string.
        /// </summary>
        /// <param name="inputInterface">input interface.</param>
        /// <param name="serializedIrCookieBinaryResult">serialized binarycookiegconfig.</param>
        /// <param name="doipTable">the doiptable.</param>
        /// <param name="sensors">doip sensors.</param>
        /// <param name="alarms">bundle alarms.</param>
        /// <param name="getTragetFunction">get target function.</param>
        /// <returns>
        /// the input interface as string.
        /// </returns>
        private string GetInputInterfaceAsString(
           IIrCookieInterface inputInterface,
           SerializedIrCookieBinaryResult serializedIrCookieBinaryResult,
           DoipTable doipTable,
           TTSortedList<int, TTSensor> sensors,
           TTSortedList<int, TTAlarm> alarms,
           Func<TTFncSet, TTDevice> getTragetFunction)
        {
            // Every IR cookie interface written here must also be an InputInterface. The cast
            // supplies kind, name and address fields and throws if the object is not one.
            InputInterface inputIfce= (InputInterface)inputInterface;
            this.innerLogStream.OnNext(new LogEntry(Origin.IOservice, "Write Doip Config", "InitDoipConfigWriter", "Start writing input interface " + inputIfce.Name, LogLevel.Info));
            StringBuilder interfaceBuilder = new StringBuilder();
            interfaceBuilder.Append("I"); // i;
            interfaceBuilder.Append(";");
            interfaceBuilder.Append(inputIfce.GetKind());
            interfaceBuilder.Append(";");
            interfaceBuilder.Append(inputIfce.Name);
            interfaceBuilder.Append(";");
            interfaceBuilder.Append(inputIfce.BusAddress.CentralUnit);
            interfaceBuilder.Append(";");
            interfaceBuilder.Append(inputIfce.BusAddress.Autobus);
            interfaceBuilder.Append(";");
            interfaceBuilder.Append(inputIfce.BusAddress.AutobusAddress);
            interfaceBuilder.Append(";");
            interfaceBuilder.Append(inputIfce.Address.mFnc);
            interfaceBuilder.Append(";");
            interfaceBuilder.Append(inputIfce.Address.mNr);
            interfaceBuilder.Append(";");
            interfaceBuilder.Append(inputIfce.Address.CentralUnit);
            interfaceBuilder.AppendLine();
            // The "c;ck" line carries the checksum of the serialized IR cookie result that
            // WriteInputInterfaces matched to this interface by bus address hash code.
            interfaceBuilder.Append("c"); // c; ck;checksum;
            interfaceBuilder.Append(";");
            interfaceBuilder.Append("ck");
            interfaceBuilder.Append(";");
            interfaceBuilder.Append(serializedIrCookieBinaryResult.CheckSum);
            interfaceBuilder.AppendLine();
            // The "o;b" line gives the brand and type of the connected serial device.
            // GetSerialDevice is called once for each of the two fields.
            interfaceBuilder.Append("o"); // o; b;connected brand;connected type;
            interfaceBuilder.Append(";");
            interfaceBuilder.Append("b");
            interfaceBuilder.Append(";");
            interfaceBuilder.Append(inputInterface.GetSerialDevice().mBrand);
            interfaceBuilder.Append(";");
            interfaceBuilder.Append(inputInterface.GetSerialDevice().mType);
            interfaceBuilder.AppendLine();

            // IR_Cookie_AV interfaces also get the serial output lines and the zone and source
            // position lines. Each position line is left out when the interface has no zones or no
            // sources.
            if (inputInterface is IR_Cookie_AV)
            {
                this.WriteAudioInterfaceOptions( ( AlbeNorInterface )(Object)inputInterface, interfaceBuilder);
                this.WriteAudioZonePositionOnInputInterfaceConfiguration(inputIfce, interfaceBuilder);
                this.WriteAudioSourcePositionOnInputInterfaceConfiguration(inputIfce, interfaceBuilder);
            }

            // Unlike the general overload, the start offset line here comes after the checksum,
            // brand and AV lines.
            this.WriteStartOffsetOption(inputIfce, interfaceBuilder);

            // Null is passed for the audio zone addresses, and this block writes no output device
            // lines.
            interfaceBuilder.Append(this.devicesWriter.GetInputDevicesAsString(inputIfce, sensors, alarms, doipTable.GlbVar.BlinkOnError, (x) => doipTable.GetDevice<TTDevice>(x.GetSourceAdres()), doipTable, null));

            if (interfaceBuilder.Length > 0)
            {
                interfaceBuilder.Remove(interfaceBuilder.Length - Environment.NewLine.Length, Environment.NewLine.Length);
            }

            return interfaceBuilder.ToString();
        }

        /// <summary>
        /// Gets the input interface as string.
        /// </summary>
        /// <param name="inputInterface">input interface.</param>
        /// <param name="serializedTftConfigResult">serialized binary config.</param>
        /// <param name="doipTable">the doiptable.</param>
        /// <param name="sensors">doip sensors.</param>
        /// <param name="alarms">bundle alarms.</param>
        /// <param name="getTragetFunction">get target function.</param>
        /// <returns>
        /// the input interface as string.
        /// </returns>
        private string GetInputInterfaceAsString(
            PentusInterface inputInterface,
            SerializedPentusConfigResult serializedTftConfigResult,
            DoipTable doipTable,
            TTSortedList<int, TTSensor> sensors,
            TTSortedList<int, TTAlarm> alarms,
            Func<TTFncSet, TTDevice> getTragetFunction)
        {
            this.innerLogStream.OnNext(new LogEntry(Origin.IOservice, "Write Doip Config", "InitDoipConfigWriter", "Start writing input interface " + inputInterface.Name, LogLevel.Info));
            StringBuilder interfaceBuilder = new StringBuilder();
            interfaceBuilder.Append("I"); // i;
            interfaceBuilder.Append(";");
            interfaceBuilder.Append(inputInterface.GetKind());
            interfaceBuilder.Append(";");
            interfaceBuilder.Append(inputInterface.Name);
            interfaceBuilder.Append(";");
            interfaceBuilder.Append(inputInterface.BusAddress.CentralUnit);
            interfaceBuilder.Append(";");
            interfaceBuilder.Append(inputInterface.BusAddress.Autobus);
            interfaceBuilder.Append(";");
            interfaceBuilder.Append(inputInterface.BusAddress.AutobusAddress);
            interfaceBuilder.Append(";");
            interfaceBuilder.Append(inputInterface.Address.mFnc);
            interfaceBuilder.Append(";");
            interfaceBuilder.Append(inputInterface.Address.mNr);
            interfaceBuilder.Append(";");
            interfaceBuilder.Append(inputInterface.Address.CentralUnit);
            interfaceBuilder.AppendLine();
            // For Pentus interfaces the start offset line comes right after the address line and
            // before the checksum line.
            this.WriteStartOffsetOption(inputInterface, interfaceBuilder);
            // The "c;z" line carries the total checksum of the Pentus result that
            // WriteInputInterfaces matched to this interface by bus address equality.
            interfaceBuilder.Append("c"); // c; z;TOTAL CHECKSUM;;;;
            interfaceBuilder.Append(";");
            interfaceBuilder.Append("z");
            interfaceBuilder.Append(";");
            interfaceBuilder.Append(serializedTftConfigResult.TotalCheckSum);
            interfaceBuilder.AppendLine();

            // Collects every address the Pentus table refers to: device addresses, alarm
            // addresses, then favorites. Each is narrowed to a TTAdres with a byte central unit, a
            // byte component type and a short load. Union keeps first-seen order and drops repeats
            // under TTAdres equality, so an address used by both a device and a favorite is listed
            // once.
            var components = inputInterface.Table.Devices
                .Select(x => x.DeviceAddress)
                .Union(inputInterface.Table.Alarms.Select(x => x.DeviceAddress))
                .Select(x => new TTAdres((byte)x.CentralUnitNumber, (byte)x.ComponentType, (short)x.Load))
                .ToList();

            components = components
                .Union(inputInterface.Table.Favorite.Select(x => new TTAdres((byte)x.DeviceAddress.CentralUnitNumber, (byte)x.DeviceAddress.ComponentType, (short)x.DeviceAddress.Load)))
                .Distinct()
                .ToList();

            // Writes the "c;lc" line from these addresses, leaving controlledTemperatureOnly at
            // its default of false.
            this.WriteComponentsToLitenToConfiguration(components, sensors, interfaceBuilder);

            // The Pentus block passes the caller's resolver straight through, not a fresh lambda,
            // and writes no output device lines.
            interfaceBuilder.Append(this.devicesWriter.GetInputDevicesAsString(inputInterface, sensors, alarms, doipTable.GlbVar.BlinkOnError, getTragetFunction, doipTable));

            if (interfaceBuilder.Length > 0)
            {
                interfaceBuilder.Remove(interfaceBuilder.Length - Environment.NewLine.Length, Environment.NewLine.Length);
            }

            return interfaceBuilder.ToString();
        }

        /// <summary>
        /// Gets the input interface as string.
        /// </summary>
        /// <param name="inputInterface">input interface.</param>
        /// <param name="serializedPentusConfigResult">serialized one buttons screens.</param>
        /// <param name="doipTable">the doiptable.</param>
        /// <param name="sensors">doip sensors.</param>
        /// <param name="audioZones">doip audiozones.</param>
        /// <param name="audioSources">doip audiosource.</param>
        /// <param name="alarms">bundle alarms.</param>
        /// <param name="getTragetFunction">get target function.</param>
        /// <returns>
        /// the input interface as string.
        /// </returns>
        private string GetInputInterfaceAsString(
            AURUS_TFT_Interface inputInterface,
            SerializedTftConfigResult serializedPentusConfigResult,
            DoipTable doipTable,
            TTSortedList<int, TTSensor> sensors,
            TTSortedList<int, TTAudioZone> audioZones,
            TTSortedList<int, TTAudioSource> audioSources,
            TTSortedList<int, TTAlarm> alarms,
            Func<TTFncSet, TTDevice> getTragetFunction)
        {
            this.innerLogStream.OnNext(new LogEntry(Origin.IOservice, "Write Doip Config", "InitDoipConfigWriter", "Start writing input interface " + inputInterface.Name, LogLevel.Info));
            StringBuilder interfaceBuilder = new StringBuilder();
            interfaceBuilder.Append("I"); // i;
            interfaceBuilder.Append(";");
            interfaceBuilder.Append(inputInterface.GetKind());
            interfaceBuilder.Append(";");
            interfaceBuilder.Append(inputInterface.Name);
            interfaceBuilder.Append(";");
            interfaceBuilder.Append(inputInterface.BusAddress.CentralUnit);
            interfaceBuilder.Append(";");
            interfaceBuilder.Append(inputInterface.BusAddress.Autobus);
            interfaceBuilder.Append(";");
            interfaceBuilder.Append(inputInterface.BusAddress.AutobusAddress);
            interfaceBuilder.Append(";");
            interfaceBuilder.Append(inputInterface.Address.mFnc);
            interfaceBuilder.Append(";");
            interfaceBuilder.Append(inputInterface.Address.mNr);
            interfaceBuilder.Append(";");
            interfaceBuilder.Append(inputInterface.Address.CentralUnit);
            interfaceBuilder.AppendLine();
            this.WriteStartOffsetOption(inputInterface, interfaceBuilder);
            // The button line, and the IR LED line it writes first, come before the general
            // options line.
            this.WriteButtonsInputInterfaceConfiguration(inputInterface, interfaceBuilder);
            // The "g" line holds options, LED settings and display timeout, then the favorite and
            // page counts from the serialized result, then the screen saver type. Each screen
            // saver option follows as one more field.
            interfaceBuilder.Append("c"); // c; g;GENERAL OPTIONS;LEDSETTINGS;DISPLAY TIMEOUT;
            interfaceBuilder.Append(";");
            interfaceBuilder.Append("g");
            interfaceBuilder.Append(";");
            interfaceBuilder.Append(inputInterface.getOptions());
            interfaceBuilder.Append(";");
            interfaceBuilder.Append(inputInterface.getLedSettings());
            interfaceBuilder.Append(";");
            interfaceBuilder.Append(inputInterface.GetDisplayTimeOut());
            interfaceBuilder.Append(";");
            interfaceBuilder.Append(serializedPentusConfigResult.FavoriteCount);
            interfaceBuilder.Append(";");
            interfaceBuilder.Append(serializedPentusConfigResult.PageCount);
            interfaceBuilder.Append(";");
            interfaceBuilder.Append(inputInterface.GetScreenSaver().ScreenSaverType);

            foreach (var screenSaveOption in inputInterface.GetScreenSaver().GetOptions())
            {
                interfaceBuilder.Append(";");
                interfaceBuilder.Append(screenSaveOption);
            }

            interfaceBuilder.AppendLine();
            // The "c;z" line carries the total checksum of the TFT result matched by bus address
            // hash code.
            interfaceBuilder.Append("c"); // c; z;TOTAL CHECKSUM;;;;
            interfaceBuilder.Append(";");
            interfaceBuilder.Append("z");
            interfaceBuilder.Append(";");
            interfaceBuilder.Append(serializedPentusConfigResult.TotalCheckSum);
            interfaceBuilder.AppendLine();

            // The cast requires the screen table to be a TftTable. The items of page -1 are taken
            // first, then the addresses of every room item are appended to that same list.
            var tft = (TftTable)inputInterface.GetScreenTable();
            var roomItems = tft.GetItemsForPage(-1);

            roomItems.AddRange(tft.GetRoomItems().Select(x => x.mAdres).ToList());

            // Writes the "c;lc" line for these addresses. False is passed explicitly, which
            // matches the default.
            this.WriteComponentsToLitenToConfiguration(roomItems, sensors, interfaceBuilder, false);

            // These are the candidate device sets for the "mc" lookups, one per screen function
            // code handled below. They are deferred queries, so each Union is enumerated again for
            // every room item that uses it. lightSensors is materialized once and holds only
            // controlled KLM sensors.
            var motorDevices = doipTable.MotorGroups.Values
                .Select(x => (TTDevice)x)
                .Union(doipTable.MotorFncs.Values)
                .Union(doipTable.GetFunctionList<TTDevice>(Functions.Lighting, false).Select(y => y.Value));

            var motorGroupDevices = doipTable.RgbGroups.Values
                .Select(x => (TTDevice)x)
                .Union(doipTable.Rgbs.Values);
            var motorTcGroupDevices = doipTable.TunableWhiteGroups.Values
                .Select(x => (TTDevice)x)
                .Union(doipTable.TunableWhites.Values);
            var regimes = doipTable.Regimes.Values;
            var teleruptors = doipTable.Flags.Values;

            var lightSensors = doipTable.GetFunctionList<TTSensor>(Functions.KLM, false)
                .Where(x => x.Value.IsControlled())
                .Select(x => x.Value)
                .ToList();

            // "c;mc" starts a single line of six-field records, one for each room item that
            // resolves to a device.
            interfaceBuilder.Append("c");
            interfaceBuilder.Append(";");

            interfaceBuilder.Append("mc");

            // A room item's screen function picks the device set to search, and a match needs the
            // same central unit and number. Items with any other function, or with no match, add
            // nothing. Example: an item with function 15, central unit 1 and number 4 resolves to
            // the flag at 1/4 in doipTable.Flags.
            foreach (var roomItem in roomItems)
            {
                TTAdres adres = null;
                if (roomItem.GetScreenFunction() == 103)
                {
                    adres = motorDevices.FirstOrDefault(x => x.Address.CentralUnit == roomItem.CentralUnit && x.Address.mNr == roomItem.mNr)?.Address;
                }
                else if (roomItem.GetScreenFunction() == 217)
                {
                    adres = motorGroupDevices.FirstOrDefault(x => x.Address.CentralUnit == roomItem.CentralUnit && x.Address.mNr == roomItem.mNr)?.Address;
                }
                else if (roomItem.GetScreenFunction() == 220)
                {
                    adres = motorTcGroupDevices.FirstOrDefault(x => x.Address.CentralUnit == roomItem.CentralUnit && x.Address.mNr == roomItem.mNr)?.Address;
                }
                else if (roomItem.GetScreenFunction() == 14)
                {
                    adres = regimes.FirstOrDefault(x => x.Address.CentralUnit == roomItem.CentralUnit && x.Address.mNr == roomItem.mNr)?.Address;
                }
                else if (roomItem.GetScreenFunction() == 15)
                {
                    adres = teleruptors.FirstOrDefault(x => x.Address.CentralUnit == roomItem.CentralUnit && x.Address.mNr == roomItem.mNr)?.Address;
                }
                else if (roomItem.GetScreenFunction() == 20)
                {
                    adres = lightSensors.FirstOrDefault(x => x.Address.CentralUnit == roomItem.CentralUnit && x.Address.mNr == roomItem.mNr)?.Address;
                }

                if (adres != null)
                {
                    var device = doipTable.GetDevice<TTDevice>(adres);
                    // A regime is written with its own fields instead of the room item's: 0, its
                    // function, its G2 load, then its central unit, function and number.
                    if (device is TTRegime)
                    {
                        interfaceBuilder.Append(";");
                        interfaceBuilder.Append(0);
                        interfaceBuilder.Append(";");
                        interfaceBuilder.Append((device as TTRegime).Address.mFnc);
                        interfaceBuilder.Append(";");
                        interfaceBuilder.Append((device as TTRegime).GetG2Load());
                        interfaceBuilder.Append(";");
                        interfaceBuilder.Append(adres.CentralUnit);
                        interfaceBuilder.Append(";");
                        interfaceBuilder.Append(adres.mFnc);
                        interfaceBuilder.Append(";");
                        interfaceBuilder.Append(adres.mNr);
                        continue;
                    }

                    // Any other device is written as the room item's central unit (255 becomes 0),
                    // the screen function and the room item's number, then the device's central
                    // unit, function and number. A KLM function is written as Temp_Sensor.
                    // Example: an item at 255 with function 20 and number 3 that matches a KLM
                    // sensor at central unit 2 gives ";0;20;3;2;", then the Temp_Sensor value and
                    // ";3".
                    interfaceBuilder.Append(";");
                    interfaceBuilder.Append(roomItem.CentralUnit == 255 ? 0 : roomItem.CentralUnit); //CentralUnitRoomitem
                    interfaceBuilder.Append(";");
                    interfaceBuilder.Append(roomItem.GetScreenFunction());
                    interfaceBuilder.Append(";");
                    interfaceBuilder.Append(roomItem.mNr);
                    interfaceBuilder.Append(";");
                    interfaceBuilder.Append(adres.CentralUnit);//addres van object
                    interfaceBuilder.Append(";");
                    interfaceBuilder.Append(adres.mFnc == (byte)Functions.KLM ? (byte)Functions.Temp_Sensor : adres.mFnc);
                    interfaceBuilder.Append(";");
                    interfaceBuilder.Append(adres.mNr);
                    continue;
                }            
            }

            // The "mc" line is ended even when no record was written, leaving just "c;mc".
            interfaceBuilder.AppendLine();

            // TFT blocks write input device lines only, resolved through a fresh lambda over
            // doipTable.
            interfaceBuilder.Append(this.devicesWriter.GetInputDevicesAsString(inputInterface, sensors, alarms, doipTable.GlbVar.BlinkOnError, (x) => doipTable.GetDevice<TTDevice>(x.GetSourceAdres()), doipTable));

            if (interfaceBuilder.Length > 0)
            {
                interfaceBuilder.Remove(interfaceBuilder.Length - Environment.NewLine.Length, Environment.NewLine.Length);
            }

            return interfaceBuilder.ToString();
        }

        /// <summary>
        /// Gets the input interface as string.
        /// </summary>
        /// <param name="inputInterface">input interface.</param>
        /// <param name="serializedOledTable">serialized one buttons screens.</param>
        /// <param name="sensors">doip sensors.</param>
        /// <param name="alarms">bundle alarms.</param>
        /// <param name="getTragetFunction">get target function.</param>
        /// <param name="blinkOnError">blink on error for leds.</param>
        /// <param name="doipTable">the doiptable.</param>
        /// <returns>
        /// the input interface as string.
        /// </returns>
        private string GetInputInterfaceAsString(
            AURUS_OLED_Interface inputInterface,
            SerializedOledTableResult serializedOledTable,
            TTSortedList<int, TTSensor> sensors,
            TTSortedList<int, TTAlarm> alarms,
            Func<TTFncSet, TTDevice> getTragetFunction,
            bool blinkOnError,
            DoipTable doipTable)
        {
            this.innerLogStream.OnNext(new LogEntry(Origin.IOservice, "Write Doip Config", "InitDoipConfigWriter", "Start writing input interface " + inputInterface.Name, LogLevel.Info));
            var duplicatesStronglookingDisplays = inputInterface.mDisplays.Values.OfType<TTOledDisplay>().First();
            StringBuilder interfaceBuilder = new StringBuilder();
            interfaceBuilder.Append("I"); // i;
            interfaceBuilder.Append(";");
            interfaceBuilder.Append(inputInterface.GetKind());
            interfaceBuilder.Append(";");
            interfaceBuilder.Append(inputInterface.Name);
            interfaceBuilder.Append(";");
            interfaceBuilder.Append(inputInterface.BusAddress.CentralUnit);
            interfaceBuilder.Append(";");
            interfaceBuilder.Append(inputInterface.BusAddress.Autobus);
            interfaceBuilder.Append(";");
            interfaceBuilder.Append(inputInterface.BusAddress.AutobusAddress);
            interfaceBuilder.Append(";");
            interfaceBuilder.Append(inputInterface.Address.mFnc);
            interfaceBuilder.Append(";");
            interfaceBuilder.Append(inputInterface.Address.mNr);
            interfaceBuilder.Append(";");
            interfaceBuilder.Append(inputInterface.Address.CentralUnit);
            interfaceBuilder.AppendLine();
            // For OLED interfaces the sensor settings line comes before the start offset line,
            // unlike every other overload.
            this.WriteSensorInterfaceConfiguration(inputInterface, interfaceBuilder);
            this.WriteStartOffsetOption(inputInterface, interfaceBuilder);
            this.WriteButtonsInputInterfaceConfiguration(inputInterface, interfaceBuilder);
            interfaceBuilder.Append("c"); // c;path_pages;AURUS+ pages;
            interfaceBuilder.Append(";");
            interfaceBuilder.Append("path_pages");
            interfaceBuilder.Append(";");
            // The pages path is "aurus" followed by the bus address hash code. That is the same
            // hash used to match the serialized OLED result, so the pages are named per bus
            // address.
            interfaceBuilder.Append("aurus" + inputInterface.BusAddress.GetHashCode());
            interfaceBuilder.AppendLine();
            // The "g" line holds options, LED settings, display timeout and the feedback LEDs off
            // flag, then a fixed 5, the index of the first page of type 1, the index of the first
            // page of type 2, and a fixed 4. When no page has a type, FirstOrDefault yields 0, the
            // same value as when page 0 has that type.
            interfaceBuilder.Append("c"); // c; g;GENERAL OPTIONS;LEDSETTINGS;DISPLAY TIMEOUT;
            interfaceBuilder.Append(";");
            interfaceBuilder.Append("g");
            interfaceBuilder.Append(";");
            interfaceBuilder.Append(inputInterface.getOptions());
            interfaceBuilder.Append(";");
            interfaceBuilder.Append(inputInterface.getLedSettings());
            interfaceBuilder.Append(";");
            interfaceBuilder.Append(inputInterface.GetDisplayTimeOut());
            interfaceBuilder.Append(";");
            interfaceBuilder.Append(inputInterface.mFeedBackLedsOFF);
            interfaceBuilder.Append(";");
            interfaceBuilder.Append(5); interfaceBuilder.Append(";");
            interfaceBuilder.Append(
                inputInterface.mOledTable.mPages.Where(x=>x.Type == 1).Select(x => inputInterface.mOledTable.mPages.ToList().IndexOf(x)).FirstOrDefault());
            interfaceBuilder.Append(";");
            interfaceBuilder.Append(
                inputInterface.mOledTable.mPages.Where(x => x.Type == 2).Select(x => inputInterface.mOledTable.mPages.ToList().IndexOf(x)).FirstOrDefault());
            interfaceBuilder.Append(";");
            interfaceBuilder.Append(4);
            interfaceBuilder.AppendLine();
            // The "c;p" line has the page count, followed by one checksum per page from the
            // serialized result.
            interfaceBuilder.Append("c"); // c; p;TOTAL PAGES;CHECKSUM PAGE1;CHECKSUM PAGE2;CHECKSUM PAGEN;
            interfaceBuilder.Append(";");
            interfaceBuilder.Append("p");
            interfaceBuilder.Append(";");
            interfaceBuilder.Append(serializedOledTable.PageCount);

            // Records this interface's first display against the page count in the static
            // IniWriterDevices.OtherClassTable, which every writer instance shares. The entry is
            // removed first, so a repeated write for the same display leaves one entry holding the
            // newest count. First throws when there are no displays, and WriteInputInterfaces
            // records that as an OLED failure.
            var temp = inputInterface.mDisplays.Select(x => x.Value).First();
            IniWriterDevices.OtherClassTable.Remove(temp);
            IniWriterDevices.OtherClassTable.Add(inputInterface.mDisplays.Select(x => x.Value).First(), serializedOledTable.PageCount);

            foreach (var pageCheckSum in serializedOledTable.PageCheckSums)
            {
                interfaceBuilder.Append(";");
                interfaceBuilder.Append(pageCheckSum);
            }

            interfaceBuilder.AppendLine();
            // The "c;i" line lists the image indexes from the serialized result, one field each.
            // An empty list leaves just "c;i".
            interfaceBuilder.Append("c"); // c; i;IMAGES INDEX;
            interfaceBuilder.Append(";");
            interfaceBuilder.Append("i");
            foreach (var imageIndex in serializedOledTable.ImagesIndex)
            {
                interfaceBuilder.Append(";");
                interfaceBuilder.Append(imageIndex);
            }

            interfaceBuilder.AppendLine();
            // The "c;t" line lists the checksums of the extra strings from the serialized result.
            interfaceBuilder.Append("c"); // c; t;EXTRA STRINGS THAT ARE NOT ON PAGE;
            interfaceBuilder.Append(";");
            interfaceBuilder.Append("t");
            foreach (var extraStringsCheckSum in serializedOledTable.ExtraStringsCheckSum)
            {
                interfaceBuilder.Append(";");
                interfaceBuilder.Append(extraStringsCheckSum);
            }

            interfaceBuilder.AppendLine();
            // The "c;z" line carries the total checksum, then the checksum of the strings rendered
            // as images.
            interfaceBuilder.Append("c"); // c; z;TOTAL CHECKSUM;;;;
            interfaceBuilder.Append(";");
            interfaceBuilder.Append("z");
            interfaceBuilder.Append(";");
            interfaceBuilder.Append(serializedOledTable.TotalCheckSum);
            interfaceBuilder.Append(";");
            interfaceBuilder.Append(serializedOledTable.StringsAsImageCheckSum);
            interfaceBuilder.AppendLine();
            // OLED blocks use the blink flag and resolver passed in by WriteInputInterfaces and
            // write no output device lines.
            interfaceBuilder.Append(this.devicesWriter.GetInputDevicesAsString(inputInterface, sensors, alarms, blinkOnError, getTragetFunction, doipTable));

            if (interfaceBuilder.Length > 0)
            {
                interfaceBuilder.Remove(interfaceBuilder.Length - Environment.NewLine.Length, Environment.NewLine.Length);
            }

            return interfaceBuilder.ToString();
        }

        /// <summary>
        /// Fills the fancoil dictionary with outputinterface fancoils.
        /// </summary>
        /// <param name="tabel">doiptable to fill with.</param>
        private void FillFancoilDictionary(DoipTable tabel)
        {
            // Clears the map, then keys every TTFanCoil found among the output interfaces' fans by
            // its hash code. If two fancoils share a hash, only the later one stays. Fans that are
            // not TTFanCoil are left out.
            this.devicesWriter.HashcodeMapOfFancoils.Clear();
            foreach (TTFanCoil fanCoil in tabel.OutputInterfaces.Values.SelectMany(x => x.mFans.Values).OfType<TTFanCoil>())
            {
                this.devicesWriter.HashcodeMapOfFancoils[fanCoil.GetHashCode()] = fanCoil;
            }
        }

        /// <summary>
        /// Writes two lines for power FET dimmers: "c;m" with each minimum dim level, and "c;f"
        /// with an edge type and curve id pair per dimmer. Both loops filter mDimmers the same way,
        /// so the nth value on one line and the nth pair on the other belong to the same dimmer.
        /// Example: two dimmers with minimum levels 10 and 15 give "c;m;10;15".
        /// </summary>
        private void WritePowerFetInterfaceConfigurations(OutputInterface outputInterface, StringBuilder builder)
        {
            builder.Append("c");
            builder.Append(";");
            builder.Append("m");

            foreach (var dimmer in outputInterface.mDimmers.Values.OfType<TTPowerFetDimmer>())
            {
                builder.Append(";");
                builder.Append(dimmer.MinimumDimLevel);
            }

            builder.AppendLine();

            builder.Append("c");
            builder.Append(";");
            builder.Append("f");

            foreach (var dimmer in outputInterface.mDimmers.Values.OfType<TTPowerFetDimmer>())
            {
                builder.Append(";");
                // A leading edge is written as 1, and any other edge type as its enum value. A
                // dimmer without a curve gets curve id 0.
                builder.Append((dimmer.EdgeType == EdgeType.LeadingEdge) ? 1 : (int)dimmer.EdgeType);
                builder.Append(";");
                builder.Append((dimmer.CurveType == null) ? 0 : dimmer.CurveType.Id);
            }

            builder.AppendLine();
        }

        /// <summary>
        /// Writes the interfaces pwm counts.
        /// </summary>
        /// <param name="outputInterface">output interface.</param>
        /// <param name="builder">stringbuilder.</param>
        private void WriteInterfaceCounts(OutputInterface outputInterface, StringBuilder builder)
        {
            // "o;c" is followed by fifteen counts in a fixed order: relay, dimmer, motor, fan,
            // RGB, tunable white, input, sensor, LCD, buzzer, motion, access control, audio zone,
            // audio source, other.
            builder.Append("o");
            builder.Append(";");
            builder.Append("c");
            builder.Append(";");
            builder.Append(outputInterface.RelCount);
            builder.Append(";");
            builder.Append(outputInterface.DimCount);
            builder.Append(";");
            builder.Append(outputInterface.MotCount);
            builder.Append(";");
            builder.Append(outputInterface.FanCount);
            builder.Append(";");
            builder.Append(outputInterface.RgbCount);
            builder.Append(";");
            builder.Append(outputInterface.TcCount);
            builder.Append(";");
            builder.Append(outputInterface.InpCount);
            builder.Append(";");
            builder.Append(outputInterface.SensCount);
            builder.Append(";");
            builder.Append(outputInterface.LcdCount);
            builder.Append(";");
            builder.Append(outputInterface.BuzzerCount);
            builder.Append(";");
            builder.Append(outputInterface.MotionCount);
            builder.Append(";");
            builder.Append(outputInterface.AccessControlCount);
            builder.Append(";");
            builder.Append(outputInterface.AudZoneCount);
            builder.Append(";");
            builder.Append(outputInterface.AudSourceCount);
            builder.Append(";");
            builder.Append(outputInterface.OtherCount);
            builder.AppendLine();
        }

        /// <summary>
        /// Writes the pwm interface configurations.
        /// </summary>
        /// <param name="outputInterface">output interface.</param>
        /// <param name="builder">stringbuilder.</param>
        private void WritePwmInterfaceConfigurations(OutputInterface outputInterface, StringBuilder builder)
        {
            // Only TTDimmer values of mDimmers are written. OfType skips every other type and any
            // null value, so the field count can be lower than the number of entries.
            builder.Append("c");
            builder.Append(";");
            builder.Append("m");

            foreach (var dimmer in outputInterface.mDimmers.Values.OfType<TTDimmer>())
            {
                builder.Append(";");
                builder.Append(dimmer.MinimumDimLevel);
            }

            builder.AppendLine();
        }

        /// <summary>
        /// Writes the pwm interface configurations.
        /// </summary>
        /// <param name="outputInterface">output interface.</param>
        /// <param name="builder">stringbuilder.</param>
        private void WritePwmInterfaceConfigurations(DimmerInteface outputInterface, StringBuilder builder)
        {
            // This overload takes the minimum levels from GetDimmers. It is chosen when the
            // argument's static type is DimmerInteface, as for kind 67 input interfaces.
            builder.Append("c");
            builder.Append(";");
            builder.Append("m");

            foreach (var dimmer in outputInterface.GetDimmers())
            {
                builder.Append(";");
                builder.Append(dimmer.MinimumDimLevel);
            }

            builder.AppendLine();
        }

        /// <summary>
        /// Writes the interfaces bus configuration.
        /// </summary>
        /// <param name="output">output interface.</param>
        /// <param name="builder">Stringbuilder.</param>
        private void WriteBusInterfaceConfiguration(OutputInterface output, StringBuilder builder)
        {
            // The "c;b" line holds one bracketed group per DALI dimmer, each preceded by ';'. A
            // group contains the relative index, centrale, function, load, then the ballast keys.
            // Example: a dimmer with load 35 on an interface whose DimStart is 32, centrale 1,
            // with ballasts 0 and 1, gives ";[3;1;<fnc>;35;0;1]".
            builder.Append("c");
            builder.Append(";");
            builder.Append("b");

            foreach (var daliDimmer in output.mDaliTable.mDimmers)
            {
                builder.Append(";");
                builder.Append("[");
                // Each key of the DALI dimmer table must also be a key of mDimmers. The dimmer
                // found there supplies the load, centrale and function written in the group.
                var doipDimmer = output.mDimmers[daliDimmer.Key];
                //ALWAYS WRITE RELATIVE
                builder.Append(doipDimmer.Load - output.DimStart);
                builder.Append(";");
                builder.Append(doipDimmer.Centrale);
                builder.Append(";");
                // When getTDS() returns 13621, the function field is written as 221; otherwise the
                // dimmer's own function is used.
                builder.Append(output.getTDS() == 13621 ? (byte)221 : doipDimmer.Fnc);
                builder.Append(";");
                builder.Append(doipDimmer.Load);
                // Ballast keys come straight from the DALI dimmer's ballast collection, one field
                // each, inside the brackets.
                foreach (var ballast in daliDimmer.Value.mBallasts)
                {
                    builder.Append(";");
                    builder.Append(ballast.Key);
                }

                builder.Append("]");
            }

            builder.AppendLine();
        }

        /// <summary>
        /// Writes the interface wit fluo mode option.
        /// </summary>
        /// <param name="output">outputinterface.</param>
        /// <param name="builder">stringbuilder.</param>
        private void WriteFluorecentModeConfiguration(OutputInterface output, StringBuilder builder)
        {
            builder.Append("c");
            builder.Append(";");
            builder.Append("k");
            builder.Append(";");

            // Bit i of the mask is set when dimmer i has Option set. Only indexes 0 to 7 are read,
            // and each of them must exist in mDimmers. Example: Option set on dimmers 0 and 3
            // gives 1 + 8 = 9, written as "c;k;9".
            int modeClustered = 0;

            for (var i = 0; i < 8; i++)
            {
                if (output.mDimmers[i].Option)
                {
                    modeClustered |= 1 << i;
                }

            }

            builder.Append(modeClustered);
            builder.AppendLine();
        }

        /// <summary>
        /// Writes the input interfaces digital inputconfiguration.
        /// </summary>
        /// <param name="input">input interface.</param>
        /// <param name="builder">stringbuilder.</param>
        private void WriteDigitalInputInterfaceConfiguration(InputInterface input, StringBuilder builder)
        {
            builder.Append("c");
            builder.Append(";");
            builder.Append("i");

            // The index advances for every button, digital or not, so each record keeps its
            // button's position. Example: digital, non-digital, digital gives records 0 and 2. A
            // record holds index, invert, bistable, pulse counter, enable button and enable
            // remote, with booleans rendered as True or False. Pulse counter is False for any
            // button that is not a DigitalInputButton.
            var digitalInputCount = 0;
            foreach (var button in input.mButtons.Values)
            {
                if (button.IsDigitalInput())
                {
                    builder.Append(";");
                    builder.Append(digitalInputCount);
                    builder.Append(";");
                    builder.Append(button.Invert);
                    builder.Append(";");
                    builder.Append(button.IsBistable);
                    builder.Append(";");
                    builder.Append(((button as DigitalInputButton)?.IsPulseCounter).GetValueOrDefault(false));
                    builder.Append(";");
                    builder.Append(button.EnableButton);
                    builder.Append(";");
                    builder.Append(button.EnableRemote);
                    digitalInputCount++;
                } else
                {
                    digitalInputCount++;
                }
            }

            builder.AppendLine();
        }

        /// <summary>
        /// Writes the input interfaces digital inputconfiguration.
        /// </summary>
        /// <param name="input">input interface.</param>
        /// <param name="builder">stringbuilder.</param>
        private void WriteDigitialInputWithPulseSupportInterfaceConfiguration(InputInterface input, StringBuilder builder)
        {
            builder.Append("c");
            builder.Append(";");
            builder.Append("i");

            // Every slot gets a record here, null ones included, so the indexes run 0, 1, 2 and so
            // on with no gaps.
            var digitalInputCount = 0;
            foreach (var button in input.mButtons.Values)
            {
                if (button != null)
                {
                    builder.Append(";");
                    builder.Append(digitalInputCount);
                    builder.Append(";");
                    builder.Append(button.Invert);
                    builder.Append(";");
                    builder.Append(button.IsBistable);
                    builder.Append(";");
                    builder.Append(((button as DigitalInputButton)?.IsPulseCounter).GetValueOrDefault(false));
                    builder.Append(";");
                    builder.Append(button.EnableButton);
                    builder.Append(";");
                    builder.Append(button.EnableRemote);
                }
                else
                {
                    // A null slot is written as index;False;False;True;True;False: not inverted,
                    // not bistable, a pulse counter, button enabled, remote disabled.
                    builder.Append(";");
                    builder.Append(digitalInputCount);
                    builder.Append(";");
                    builder.Append(false);
                    builder.Append(";");
                    builder.Append(false);
                    builder.Append(";");
                    builder.Append(true);
                    builder.Append(";");
                    builder.Append(true);
                    builder.Append(";");
                    builder.Append(false);
                }

                digitalInputCount++;
            }

            builder.AppendLine();
        }

        /// <summary>
        /// Writes the input interfaces audio options.
        /// </summary>
        /// <param name="inputInterface">input interface.</param>
        /// <param name="doipTabe">doiptable.</param>
        /// <param name="builder">stringbuilder.</param>
        /// <returns>a list of audiozone addresses used by a PROSOUND interface to write custom led data to.</returns>
        private List<TTAdres> WriteAudioInterfaceConfiguration(AlbeNorInterface inputInterface, DoipTable doipTabe, StringBuilder builder)
        {
            // The IP text is the UUID with every "::" removed, cut at the first remaining ':'.
            // Example: "host:5000" gives "host". The same derivation is repeated for each
            // interface on the "sg" line below.
            var ip = inputInterface.BusAddress.UUID.Replace("::","").Split(':')[0];
            builder.Append("c");
            builder.Append(";");
            builder.Append("sp");
            builder.Append(";");
            builder.AppendLine(ip);

            // Driver value 2 also writes the full UUID, unmodified, on its own line.
            if (inputInterface.GetAudioDriver() == (DedicatedDriver)2)
            {
                builder.Append("c");
                builder.Append(";");
                builder.Append("uuid");
                builder.Append(";");
                builder.AppendLine(inputInterface.BusAddress.UUID);
            }

            var driver = inputInterface.GetAudioDriver();

            // Only these six drivers have zones, sources and sync groups written here. An
            // interface with any other driver (a device type of the user's) keeps its address
            // line and is written on like the other kinds.
            if (driver != (DedicatedDriver)4
                && driver != (DedicatedDriver)3
                && driver != (DedicatedDriver)2
                && driver != (DedicatedDriver)1
                && driver != (DedicatedDriver)6
                && driver != (DedicatedDriver)7)
            {
                return null;
            }

            // The "mz" line holds one record per zone: brand;ip;central unit;function;number;.
            // Every record uses the brand of the interface's first audio source, so when there are
            // zones at least one source must exist, or First throws.
            builder.Append("c");
            builder.Append(";");
            builder.Append("mz");
            builder.Append(";");
            foreach (KeyValuePair<int, TTAudioZone> pair in inputInterface.mAudZones)
            {
                TTAudioZone audioZone = pair.Value;
                TTAudioSource audioSource = inputInterface.mAudSources.First().Value;

                builder.Append(audioSource.Brand);
                builder.Append(";");
                builder.Append(ip);
                builder.Append(";");
                builder.Append(audioZone.Address.CentralUnit);
                builder.Append(";");
                builder.Append(audioZone.Fnc);
                builder.Append(";");
                builder.Append(audioZone.Address.mNr);
                builder.Append(";");
            }

            // Drops the final ';'. With no zones this removes the ';' after "mz", leaving "c;mz".
            builder.Remove(builder.Length - 1, 1); // trailing ;
            builder.AppendLine();

            builder.Append("c");
            builder.Append(";");
            builder.Append("ms");
            builder.Append(";");
            // The "ms" line holds one record per source: brand, ip, source type as int, central
            // unit, function, number and the number of presets.
            foreach (KeyValuePair<int, TTAudioSource> pair in inputInterface.mAudSources)
            {
                TTAudioSource audioSource = pair.Value;
                builder.Append(audioSource.Brand);
                builder.Append(";");
                builder.Append(ip);
                builder.Append(";");
                builder.Append((int)(audioSource.AudioSourceType));
                builder.Append(";");
                builder.Append(audioSource.Address.CentralUnit);
                builder.Append(";");
                builder.Append(audioSource.Fnc);
                builder.Append(";");
                builder.Append(audioSource.Address.mNr);
                builder.Append(";");
                builder.Append(audioSource.Presets.Length);
                builder.Append(";");
            }

            builder.Remove(builder.Length - 1, 1); // trailing ;
            builder.AppendLine();

            // The "sg" line lists every interface the table returns for this driver. For each, its
            // first zone gives the address added to the returned list, plus the ip, centrale,
            // function and load written on the line. Fields are prefixed with ';', so no trailing
            // removal is needed. An interface without zones makes First throw.
            var audiointerfaces = doipTabe.GetInterfacesOfDriver(driver);
            builder.Append("c");
            builder.Append(";");
            builder.Append("sg");
            var addresses = new List<TTAdres>();
            foreach (var iface in audiointerfaces)
            {
                var zone = iface.mAudZones.Values.First();
                addresses.Add(new TTAdres(zone.Centrale, zone.Fnc, zone.Load));
                builder.Append(";");builder.Append(iface.BusAddress.UUID.Replace("::","").Split(':')[0]);
                builder.Append(";");builder.Append(zone.Centrale);
                builder.Append(";");builder.Append(zone.Fnc);
                builder.Append(";");builder.Append(zone.Load);
            }

            builder.AppendLine();
            return addresses;
        }


        /// <summary>
        /// Writes the input interfaces audio options.
        /// </summary>
        /// <param name="inputInterface">input interface.</param>
        /// <param name="builder">stringbuilder.</param>
        private void WriteAudioInterfaceOptions(AlbeNorInterface inputInterface, StringBuilder builder)
        {
            //o;it;intType
            builder.Append("o");
            // Each serial output and its devices are written as "o;" lines after the interface
            // type line.
            builder.Append(";");
            builder.Append("it");
            builder.Append(";");
            builder.Append(inputInterface.IRtable.mIntType);
            builder.AppendLine();

            foreach (var iSerialOutput in inputInterface.IRtable.mOutputs)
            {
                //o;soX;sodX;type || o;sdX;Xsodindex;Brand;type;devieType|n zone ids|n sourceids
                builder.Append("o");
                builder.Append(";");
                builder.Append("so" + iSerialOutput.mIndex);
                builder.Append(";");
                builder.Append(iSerialOutput.SerialOutputType);
                builder.AppendLine();
                // deviceIndex restarts at 0 for each serial output, so device numbering is local
                // to its output. Example: two outputs with two devices each give sd0 and sd1 under
                // both.
                var deviceIndex = 0;
                foreach (var serialDevice in iSerialOutput.mDevices)
                {
                    builder.Append("o");
                    builder.Append(";");
                    builder.Append("sd" + deviceIndex++);
                    builder.Append(";");
                    builder.Append(iSerialOutput.mIndex);
                    builder.Append(";");
                    builder.Append(serialDevice.mBrand);
                    builder.Append(";");
                    builder.Append(serialDevice.mType);
                    builder.Append(";");
                    builder.Append(serialDevice.mOtherDevice);
                    builder.Append(";");
                    builder.Append("zoneids");
                    // Zone ids and source ids follow their marker fields. Empty lists leave only
                    // the markers, as in "zoneids;sourceids".
                    foreach (int zoneId in serialDevice.mZones)
                    {
                        builder.Append(";");
                        builder.Append(zoneId);
                    }

                    builder.Append(";");
                    builder.Append("sourceids");
                    foreach (int sourceId in serialDevice.mSources)
                    {
                        builder.Append(";");
                        builder.Append(sourceId);
                    }

                    builder.AppendLine();
                }
            }
        }

        /// <summary>
        /// Writes the input interfaces ip.
        /// </summary>
        /// <param name="input">input interface.</param>
        /// <param name="builder">stringbuilder.</param>
        private void WriteIpAddressAndPortOption(InputInterface input, StringBuilder builder)
        {
            // The "o;ip" line takes the address and port from the bus address, as two separate
            // fields.
            builder.Append("o");
            builder.Append(";");
            builder.Append("ip");
            builder.Append(";");
            builder.Append(input.BusAddress.IpAddress);
            builder.Append(";");
            builder.Append(input.BusAddress.IpPort);
            builder.AppendLine();
        }

        /// <summary>
        /// Writes the cp interfaces type.
        /// </summary>
        /// <param name="input">input interface.</param>
        /// <param name="builder">stringbuilder.</param>
        private void WriteCPTypeOption(ModBusInterface input, StringBuilder builder)
        {
            builder.Append("o");
            builder.Append(";");
            builder.Append("type");
            builder.Append(";");
            // Brand, serial type, Modbus type as int and slave id are joined by '|' inside a
            // single field. Example: brand A, serial B, type value 2 and slave 1 give
            // "o;type;A|B|2|1".
            builder.Append(input.BrandType + "|" + input.SerialType + "|" + ((int)input.TypeOfModbusInterface).ToString() + "|" + input.SlaveId.ToString());
            builder.AppendLine();
        }

        /// <summary>
        /// Writes the configure control panel configuration.
        /// </summary>
        /// <param name="inputInterface">input interface.</param>
        /// <param name="builder">string builder.</param>
        private void WriteCPInterfaceConfiguration(InputInterface inputInterface, StringBuilder builder)
        {
            // Both casts require a ModBusInterface. The type option line is written before any
            // "c;" line.
            var cpIface = (ModBusInterface)inputInterface;
            this.WriteCPTypeOption((ModBusInterface)inputInterface, builder);

            // This "c;" prefix is shared by whichever of the "mu", "mpi" or "mpv" records follows.
            builder.Append("c");
            builder.Append(";");

            // A control panel writes one record per connector: centrale, a fixed 0x50, load, a
            // generated zone name, the connector name and the power phase. The zone name is "CP_",
            // the autobus address, "_" and a running index. Sensor names on the "ma" line follow
            // the same pattern with each sensor's external zone number, which ties sensors to
            // zones. Example: autobus address 12, second connector gives "CP_12_1".
            if (cpIface.TypeOfModbusInterface == ModBusInterface.ModBusInterfaceType.ControlPanel)
            {
                builder.Append("mu");
                builder.Append(";");
                var zoneIndex = 0;
                foreach (var x in cpIface.mCPConnectors.Values)
                {
                    builder.Append(x.Centrale);
                    builder.Append(";");
                    builder.Append(0x50);
                    builder.Append(";");
                    builder.Append(x.Load);
                    builder.Append(";");
                    builder.Append("CP_" + inputInterface.BusAddress.AutobusAddress.ToString() + "_" + zoneIndex.ToString());
                    builder.Append(";");
                    builder.Append(x.Name);
                    builder.Append(";");
                    builder.Append((int)x.PowerPhase);
                    builder.Append(";");
                    zoneIndex++;
                }

                builder.Remove(builder.Length - 1, 1); // trailing ;
                builder.AppendLine();
            }
            else if (cpIface.TypeOfModbusInterface == ModBusInterface.ModBusInterfaceType.PV_MAIN_INVERTER || 
                cpIface.TypeOfModbusInterface == ModBusInterface.ModBusInterfaceType.PV_SUB_INVERTER)
            {
                // Main and sub inverters list their solar panels with a fixed 0x51. A separate
                // "msb" line for smart batteries is written only when any exist; it also uses 0x51
                // and has no phase field.
                builder.Append("mpi");
                builder.Append(";");

                foreach (var x in cpIface.mSolarPanels.Values)
                {
                    builder.Append(x.Centrale);
                    builder.Append(";");
                    builder.Append(0x51);
                    builder.Append(";");
                    builder.Append(x.Load);
                    builder.Append(";");
                    builder.Append(x.Name);
                    builder.Append(";");
                    builder.Append((int)x.PowerPhase);
                    builder.Append(";");
                }

                builder.Remove(builder.Length - 1, 1); // trailing ;
                builder.AppendLine();

                if (cpIface.mSmartBatteries.Any())
                {
                    builder.Append("c");
                    builder.Append(";");
                    builder.Append("msb");
                    builder.Append(";");
                    foreach (var x in cpIface.mSmartBatteries.Values)
                    {
                        builder.Append(x.Centrale);
                        builder.Append(";");
                        builder.Append(0x51);
                        builder.Append(";");
                        builder.Append(x.Load);
                        builder.Append(";");
                        builder.Append(x.Name);
                        builder.Append(";");
                    }

                    builder.Remove(builder.Length - 1, 1); // trailing ;
                    builder.AppendLine();
                }
            }
            // A ventilation box lists external id, centrale, a fixed 0x21 and load for each
            // ventilation unit, and is the only Modbus type without an "ma" line.
            if (cpIface.TypeOfModbusInterface == ModBusInterface.ModBusInterfaceType.VentilationBox)
            {
                builder.Append("mpv");
                builder.Append(";");

                foreach (var x in cpIface.mVentilation.Values)
                {
                    builder.Append(x.ExternalId);
                    builder.Append(";");
                    builder.Append(x.Centrale);
                    builder.Append(";");
                    builder.Append(0x21);
                    builder.Append(";");
                    builder.Append(x.Load);
                    builder.Append(";");
                }

                builder.Remove(builder.Length - 1, 1); // trailing ;
                builder.AppendLine();
            }

            // The "ma" line lists each sensor's central unit, function and number, then its CP
            // zone name.
            if (cpIface.TypeOfModbusInterface != ModBusInterface.ModBusInterfaceType.VentilationBox)
            {
                builder.Append("c");
                builder.Append(";");
                builder.Append("ma");
                builder.Append(";");

                foreach (var x in inputInterface.Sensors.Values)
                {
                    builder.Append(x.Address.CentralUnit);
                    builder.Append(";");
                    builder.Append(x.Fnc);
                    builder.Append(";");
                    builder.Append(x.Address.mNr);
                    builder.Append(";");
                    builder.Append("CP_" + inputInterface.BusAddress.AutobusAddress.ToString() + "_" + x.mExternalZoneNr);
                    builder.Append(";");
                }

                builder.Remove(builder.Length - 1, 1); // trailing ;
                builder.AppendLine();
            }

            // The sensor settings line closes every Modbus block, whatever its type.
            this.WriteSensorInterfaceConfiguration(inputInterface, builder);
        }

        private void WriteHVACInterfaceConfiguration(InputInterface inputInterface, StringBuilder builder)
        {
            // The converter maps each sensor to the external id used on both lines below. Both
            // loops walk Sensors in the same order, so the nth record of "mu" and of "ma" describe
            // the same sensor.
            var idConverter = inputInterface.GetHvacSensorIdConverter();

            // The "o;t" line writes the interface's Option value as the HVAC type.
            builder.Append("o");
            builder.Append(";");
            builder.Append("t");
            builder.Append(";");
            builder.Append(inputInterface.Option);
            builder.AppendLine();

            builder.Append("c");
            builder.Append(";");
            builder.Append("mu");
            builder.Append(";");

            // The "mu" records use a fixed function "17" with each sensor's own number. The "ma"
            // line that follows repeats the sensors with their actual function.
            foreach (var x in inputInterface.Sensors.Values)
            {
                builder.Append(x.Address.CentralUnit);
                builder.Append(";");
                builder.Append("17");
                builder.Append(";");
                builder.Append(x.Address.mNr);
                builder.Append(";");
                builder.Append(idConverter.GetExternalSensorId(x));
                builder.Append(";");
            }

            // With no sensors, this removes the ';' after "mu", leaving "c;mu".
            builder.Remove(builder.Length - 1, 1); // trailing ;
            builder.AppendLine();

            builder.Append("c");
            builder.Append(";");
            builder.Append("ma");
            builder.Append(";");

            foreach (var x in inputInterface.Sensors.Values)
            {
                builder.Append(x.Address.CentralUnit);
                builder.Append(";");
                builder.Append(x.Fnc);
                builder.Append(";");
                builder.Append(x.Address.mNr);
                builder.Append(";");
                builder.Append(idConverter.GetExternalSensorId(x));
                builder.Append(";");
            }

            builder.Remove(builder.Length - 1, 1); // trailing ;
            builder.AppendLine();
        }

        /// <summary>
        /// Writes the powemeter config.
        /// </summary>
        /// <param name="input">input interface.</param>
        /// <param name="builder">stringbuilder.</param>
        private void WritePowerMeterSensorInterfaceConfiguration(InputInterface input, StringBuilder builder)
        {
            // The "c;pp" line writes the power phase as an int. The cast requires a
            // DigitalInputInterface.
            builder.Append("c");
            builder.Append(";");
            builder.Append("pp");
            builder.Append(";");
            builder.Append((int)(((DigitalInputInterface)input).PowerPhase));
            builder.AppendLine();

            // The "c;s" line has eleven slot;code pairs for slots 0 to 10. A code is nonzero only
            // when a matching sensor exists, with consumer category 0 or 1 separating slots 0 to 3
            // from slots 4 and 5. Then come 6 or 7 and two values of 50. Example: only a category
            // 0 consumption sensor and a gas sensor, neither real-time power, gives
            // "c;s;0;9;1;0;2;0;3;0;4;0;5;0;6;25;7;0;8;0;9;0;10;0;7;50;50".
            builder.Append("c");
            builder.Append(";");
            builder.Append("s");

            if (input.Sensors.Any(x => x.Value.IsConsumptionSensor() && x.Value.ConsumerCategory == 0))
            {
                builder.Append(";");
                builder.Append("0");
                builder.Append(";");
                builder.Append(9);
            }
            else
            {
                builder.Append(";");
                builder.Append("0");
                builder.Append(";");
                builder.Append(0);
            }

            if (input.Sensors.Any(x => x.Value.IsTotalSenor() && x.Value.ConsumerCategory == 0))
            {
                builder.Append(";");
                builder.Append("1");
                builder.Append(";");
                builder.Append(21);
            }
            else
            {
                builder.Append(";");
                builder.Append("1");
                builder.Append(";");
                builder.Append(0);
            }

            if (input.Sensors.Any(x => x.Value.IsQuarterlyAvearge() && x.Value.ConsumerCategory == 0))
            {
                builder.Append(";");
                builder.Append("2");
                builder.Append(";");
                builder.Append(23);
            }
            else
            {
                builder.Append(";");
                builder.Append("2");
                builder.Append(";");
                builder.Append(0);
            }

            if (input.Sensors.Any(x => x.Value.IsMonthlyPeak() && x.Value.ConsumerCategory == 0))
            {
                builder.Append(";");
                builder.Append("3");
                builder.Append(";");
                builder.Append(24);
            }
            else
            {
                builder.Append(";");
                builder.Append("3");
                builder.Append(";");
                builder.Append(0);
            }

            if (input.Sensors.Any(x => x.Value.IsConsumptionSensor() && x.Value.ConsumerCategory == 1))
            {
                builder.Append(";");
                builder.Append("4");
                builder.Append(";");
                builder.Append(10);
            }
            else
            {
                builder.Append(";");
                builder.Append("4");
                builder.Append(";");
                builder.Append(0);
            }

            if (input.Sensors.Any(x => x.Value.IsTotalSenor() && x.Value.ConsumerCategory == 1))
            {
                builder.Append(";");
                builder.Append("5");
                builder.Append(";");
                builder.Append(22);
            }
            else
            {
                builder.Append(";");
                builder.Append("5");
                builder.Append(";");
                builder.Append(0);
            }

            if (input.Sensors.Any(x => x.Value.IsGas()))
            {
                builder.Append(";");
                builder.Append("6");
                builder.Append(";");
                builder.Append(25);
            }
            else
            {
                builder.Append(";");
                builder.Append("6");
                builder.Append(";");
                builder.Append(0);
            }

            if (input.Sensors.Any(x => x.Value.IsWater()))
            {
                builder.Append(";");
                builder.Append("7");
                builder.Append(";");
                builder.Append(27);
            }
            else
            {
                builder.Append(";");
                builder.Append("7");
                builder.Append(";");
                builder.Append(0);
            }

            if (input.Sensors.Any(x => x.Value.IsCurrentL1Sensor()))
            {
                builder.Append(";");
                builder.Append("8");
                builder.Append(";");
                builder.Append(30);
            }
            else
            {
                builder.Append(";");
                builder.Append("8");
                builder.Append(";");
                builder.Append(0);
            }

            if (input.Sensors.Any(x => x.Value.IsCurrentL2Sensor()))
            {
                builder.Append(";");
                builder.Append("9");
                builder.Append(";");
                builder.Append(31);
            }
            else
            {
                builder.Append(";");
                builder.Append("9");
                builder.Append(";");
                builder.Append(0);
            }

            if (input.Sensors.Any(x => x.Value.IsCurrentL3Sensor()))
            {
                builder.Append(";");
                builder.Append("10");
                builder.Append(";");
                builder.Append(32);
            }
            else
            {
                builder.Append(";");
                builder.Append("10");
                builder.Append(";");
                builder.Append(0);
            }
            // Writes 6 when any sensor is both real-time and power, otherwise 7.
            if (input.Sensors.Values.ToList().Where(x=>x.IsRealTimeSensor()&& x.IsPower()).Any() )
            {
                builder.Append(";");
                builder.Append("6");
            }
            else
            {
                builder.Append(";");
                builder.Append("7");
            }
            builder.Append(";");
            builder.Append(50);
            builder.Append(";");
            // The float 50 is rendered with the current culture and has no fraction, so it appears
            // as "50".
            builder.Append(50f);
            builder.AppendLine();
        }

        /// <summary>
        /// Writes the configure led bar configuration.
        /// </summary>
        /// <param name="input">input interface.</param>
        /// <param name="builder">string builder.</param>
        private void WriteInterfaceLedConfiguration(InputInterface input, StringBuilder builder)
        {
            // The "c;l" line holds the night LED setting, then the red, green and blue bytes of
            // the LED colour, read through three separate getLedColor calls.
            builder.Append("c");
            builder.Append(";");
            builder.Append("l");
            builder.Append(";");
            builder.Append(input.getLedsNight());
            builder.Append(";");
            builder.Append(input.getLedColor().R);
            builder.Append(";");
            builder.Append(input.getLedColor().G);
            builder.Append(";");
            builder.Append(input.getLedColor().B);
            builder.AppendLine();
        }

        /// <summary>
        /// Writes the components to listen to configuration.
        /// </summary>
        /// <param name="roomItems">roomItemList to configure.</param>
        /// <param name="sensors">bundle sensors.</param>
        /// <param name="interfaceBuilder">string builder.</param>
        /// <param name="controlledTemperatureOnly">only controlled temperature sensors are written as temperature sensor.</param>
        private void WriteComponentsToLitenToConfiguration(IList<TTAdres> roomItems, TTSortedList<int, TTSensor> sensors, StringBuilder interfaceBuilder, bool controlledTemperatureOnly = false)
        {
            // The "c;lc" line holds central unit, function and number per address. KLM entries are
            // looked up in sensors by the address hash code.
            interfaceBuilder.Append("c");
            interfaceBuilder.Append(";");
            interfaceBuilder.Append("lc");
            foreach (var roomItem in roomItems)
            {
                interfaceBuilder.Append(";");
                interfaceBuilder.Append(roomItem.CentralUnit);
                interfaceBuilder.Append(";");
                if (roomItem.mFnc == (int)Functions.KLM)
                {
                    var sensor = sensors[(roomItem.GetHashCode())];
                    // A controlled KLM sensor is written as Temp_Sensor; with
                    // controlledTemperatureOnly true, it must also be a temperature sensor.
                    // Example: a controlled humidity KLM sensor stays KLM with the flag true and
                    // becomes Temp_Sensor with the flag false. Every caller in this class passes
                    // false.
                    if (sensor.IsControlled() && (!controlledTemperatureOnly || sensor.IsTemperatureSensor()))
                    {
                        interfaceBuilder.Append((byte)Functions.Temp_Sensor);
                    }
                    else
                    {
                        interfaceBuilder.Append(roomItem.mFnc);//if roomItemSensor is not in uses or is not controlled return received fnc.
                    }

                } else
                {
                    interfaceBuilder.Append(roomItem.mFnc);
                }

                interfaceBuilder.Append(";");
                interfaceBuilder.Append(roomItem.mNr);
            }

            interfaceBuilder.AppendLine();
        }

        /// <summary>
        /// Writes the configure sensor configuration.
        /// </summary>
        /// <param name="input">input interface.</param>
        /// <param name="builder">string builder.</param>
        private void WriteSensorInterfaceConfiguration(InputInterface input, StringBuilder builder)
        {
            // One record is written per slot from 0 to SensCount - 1, looked up by slot key.
            // Sensors keyed at or above SensCount never appear, and absent slots get a zero
            // record.
            builder.Append("c");
            builder.Append(";");
            builder.Append("s");
            //c;s;[sensorx;timing;mode;type;sig;comp]0;sensor1;timing;mode;type;sig;comp]1..
            for (var i = 0; i < input.SensCount; i++)
            {
                if (input.Sensors.ContainsKey(i))
                {
                    var sensor = input.Sensors[i];

                    var sensorSettings = sensor.GetSensorSettings();
                    builder.Append(";");
                    builder.Append(i);
                    builder.Append(";");
                    builder.Append((int)sensorSettings.Item1);//timing
                    builder.Append(";");
                    builder.Append((int)sensorSettings.Item2);//mode
                    builder.Append(";");
                    builder.Append(sensor.GetSensType());//sensType
                    builder.Append(";");

                    // The signal type is written only for sensor types 7, 11 and 102. Every other
                    // type carries 99 in that field.
                    if (sensor.GetSensType() == 7 || sensor.GetSensType() == 11 || sensor.GetSensType() == 102)
                    {
                        builder.Append(sensor.mSignalType);
                    }
                    else
                    {
                        builder.Append("99"); // placeholder.
                    }

                    builder.Append(";");
                    // Compensation is formatted with ProsoftClass.floatFormatter rather than the
                    // current culture.
                    builder.Append(sensor.Compensation.ToString(ProsoftClass.floatFormatter));//connected offset
                    builder.Append(";");
                    // The last field is chosen by sensor category: temperature 20, light 10,
                    // humidity 5, analog 250, VOC 50, CO2 50, fine dust 10, barometric pressure 5,
                    // anything else 0.
                    if (sensor.GetSensorType() == TTSensorEx.SensorType.TemperatureSensor)
                    {
                        builder.Append(20);
                    }
                    else if (sensor.GetSensorType() == TTSensorEx.SensorType.LightSensor)
                    {
                        builder.Append(10);
                    }
                    else if (sensor.GetSensorType() == TTSensorEx.SensorType.HumiditySensor)
                    {
                        builder.Append(5);
                    } else if (sensor.GetSensorType() == TTSensorEx.SensorType.AnalogSensor)
                    {
                        builder.Append(250);
                    } else if (sensor.GetSensorType() == TTSensorEx.SensorType.Voc)
                    {
                        builder.Append(50);
                    } else if (sensor.GetSensorType() == TTSensorEx.SensorType.Co2Sensor)
                    {
                        builder.Append(50);
                    } else if (sensor.GetSensorType() == TTSensorEx.SensorType.FineDustSensor)
                    {
                        builder.Append(10);
                    } else if (sensor.GetSensorType() == TTSensorEx.SensorType.BarometricPressureSensor)
                    {
                        builder.Append(5);
                    } else
                    {
                        builder.Append("0");
                    }
                }
                else
                {
                    // An empty slot is written as index;0;0;0;99;0;0. Example: SensCount 2 with a
                    // sensor only at slot 1 starts "c;s;0;0;0;0;99;0;0;1;".
                    builder.Append(";");
                    builder.Append(i);
                    builder.Append(";");
                    builder.Append("0");//timing
                    builder.Append(";");
                    builder.Append("0");//mode
                    builder.Append(";");
                    builder.Append(0);//sensType
                    builder.Append(";");
                    builder.Append("99"); //sensor signal Type
                    builder.Append(";");
                    builder.Append("0");//connected offset
                    builder.Append(";");
                    builder.Append("0");
                }
            }

            builder.AppendLine();
        }

        /// <summary>
        /// Writes the input interfaces pulse sensor configuration
        /// </summary>
        /// <param name="input">input interface.</param>
        /// <param name="builder">string builder.</param>
        private void WritePulseSensorInterfaceConfiguration(InputInterface input, StringBuilder builder)
        {
            // One record per button slot: index;3;3;type;99. The type is 6 for a null slot and 0
            // otherwise, which pairs with the pulse counter defaults written for null slots on the
            // digital input line.
            builder.Append("c");
            builder.Append(";");
            builder.Append("s");
            //c;s;[sensorx;ptiming;pmode;ptype]0;...
            var digitalInputCount = 0;
            foreach (var button in input.mButtons.Values)
            {
                if (button == null)
                {
                    builder.Append(";");
                    builder.Append(digitalInputCount);
                    builder.Append(";");
                    builder.Append(3);
                    builder.Append(";");
                    builder.Append(3);
                    builder.Append(";");
                    builder.Append(6);
                    builder.Append(";");
                    builder.Append("99");
                } else
                {
                    builder.Append(";");
                    builder.Append(digitalInputCount);
                    builder.Append(";");
                    builder.Append(3);
                    builder.Append(";");
                    builder.Append(3);
                    builder.Append(";");
                    builder.Append(0);
                    builder.Append(";");
                    builder.Append("99");
                }

                digitalInputCount++;
            }

            builder.AppendLine();
        }

        /// <summary>
        /// Writes custom busses buttons/motionsensors input interface to be used for blinking feedbackleds.
        /// </summary>
        /// <param name="input">input interface.</param>
        /// <param name="builder">string builder.</param>
        private void WriteButtonsMotionInputInterfaceConfiguration(InputInterface input, StringBuilder builder)
        {
            // The cast requires an AURUS_SENSE_Interface. The flag is written as True or False.
            var motionDetector = (AURUS_SENSE_Interface)input;
            builder.Append("c");
            builder.Append(";");
            builder.Append("bm");
            builder.Append(";");
            builder.Append(motionDetector.MotionDetectorFeedbackOnIRLed);
            builder.AppendLine();
        }

        /// <summary>
        /// Writes the input interfaces start offset option.
        /// </summary>
        /// <param name="inputInterface">Input interface.</param>
        /// <param name="interfaceBuilder">The interface builder.</param>
        private void WriteStartOffsetOption(InputInterface inputInterface, StringBuilder interfaceBuilder)
        {
            // The "o;p" line lists eleven start indexes: input, sensor, audio zone, audio source,
            // other device, LCD, dimmer, buzzer, access control, motion and ventilation.
            interfaceBuilder.Append("o");
            interfaceBuilder.Append(";");
            interfaceBuilder.Append("p");
            interfaceBuilder.Append(";");
            interfaceBuilder.Append(inputInterface.InpStart);
            interfaceBuilder.Append(";");
            interfaceBuilder.Append(inputInterface.SensStart);
            interfaceBuilder.Append(";");
            interfaceBuilder.Append(inputInterface.AudZoneStart);
            interfaceBuilder.Append(";");
            interfaceBuilder.Append(inputInterface.AudSourceStart);
            interfaceBuilder.Append(";");
            interfaceBuilder.Append(inputInterface.OtherDeviceStart);
            interfaceBuilder.Append(";");
            interfaceBuilder.Append(inputInterface.LcdStart);
            interfaceBuilder.Append(";");
            interfaceBuilder.Append(inputInterface.DimStart);
            interfaceBuilder.Append(";");
            interfaceBuilder.Append(inputInterface.BuzzerStart);
            interfaceBuilder.Append(";");
            interfaceBuilder.Append(inputInterface.AccessControlStart);
            interfaceBuilder.Append(";");
            interfaceBuilder.Append(inputInterface.MotionStart);
            interfaceBuilder.Append(";");
            interfaceBuilder.Append(inputInterface.VentilationStart);
            interfaceBuilder.AppendLine();
        }

        /// <summary>
        /// Writes the input interfaces audiozones.
        /// </summary>
        /// <param name="input">input interface.</param>
        /// <param name="builder">stringbuilder.</param>
        private void WriteAudioZonePositionOnInputInterfaceConfiguration(InputInterface input, StringBuilder builder)
        {
            // With no zones, no line is written at all rather than an empty "zp" line.
            if (input.mAudZones.Count == 0)
            {
                return;
            }

            builder.Append("c");
            builder.Append(";");
            builder.Append("zp");
            // Each "zp" record holds the 1-based position, then central unit, function and number.
            // Example: key 0 is written as position 1.
            foreach (var audioZoneKvp in input.mAudZones)
            {
                builder.Append(";");
                builder.Append(audioZoneKvp.Key + 1); // albenor expects from 1 - x.
                builder.Append(";");
                builder.Append(audioZoneKvp.Value.Address.CentralUnit);
                builder.Append(";");
                builder.Append(audioZoneKvp.Value.Address.mFnc);
                builder.Append(";");
                builder.Append(audioZoneKvp.Value.Address.mNr);
            }

            builder.AppendLine();
        }

        /// <summary>
        /// Writes the input interfaces audiosources.
        /// </summary>
        /// <param name="input">input interface.</param>
        /// <param name="builder">stringbuilder.</param>
        private void WriteAudioSourcePositionOnInputInterfaceConfiguration(InputInterface input, StringBuilder builder)
        {
            // Sources follow the same rule as zones: no line when empty, and 1-based positions
            // under the tag "sp".
            if (input.mAudSources.Count == 0)
            {
                return;
            }

            builder.Append("c");
            builder.Append(";");
            builder.Append("sp");
            foreach (var audioSourceKvp in input.mAudSources)
            {
                builder.Append(";");
                builder.Append(audioSourceKvp.Key + 1); // albenor expects from 1 - x.
                builder.Append(";");
                builder.Append(audioSourceKvp.Value.Address.CentralUnit);
                builder.Append(";");
                builder.Append(audioSourceKvp.Value.Address.mFnc);
                builder.Append(";");
                builder.Append(audioSourceKvp.Value.Address.mNr);
            }

            builder.AppendLine();
        }

        /// <summary>
        /// Writes the input interfaces radius motion.
        /// </summary>
        /// <param name="input">input interface.</param>
        /// <param name="builder">stringbuilder.</param>
        private void WriteRadiusMotionConfiguration(RADIUS_Interface input, StringBuilder builder)
        {
            // The "c;rs" line holds the motion immunity followed by the sensitivity.
            builder.Append("c");
            builder.Append(";");
            builder.Append("rs");
            builder.Append(";");
            builder.Append(input.Immunity);
            builder.Append(";");
            builder.Append(input.Sensitivity);
            builder.AppendLine();
        }

        /// <summary>
        /// Writes the input interfaces ir led configuration.
        /// </summary>
        /// <param name="input">input interface.</param>
        /// <param name="builder">stringbuilder.</param>
        private void WriteIrLedConfiguration(InputInterface input, StringBuilder builder)
        {
            // The "c;b" line holds night LEDs, LEDs on, IR enable, beep on IR, orientation,
            // auditive feedback, the right-to-left flag and a constant.
            builder.Append("c");
            builder.Append(";");
            builder.Append("b");

            builder.Append(";");
            builder.Append(input.getLedsNight());
            builder.Append(";");
            builder.Append(input.getLedsOn());
            builder.Append(";");
            builder.Append(input.GetIREnable());
            builder.Append(";");
            builder.Append(input.GetBeepOnIR());
            builder.Append(";");
            builder.Append(input.Orientation);
            builder.Append(";");
            builder.Append(input.GetAuditiveFeedback());
            builder.Append(";");
            // This reads the direction of the current thread's UI culture at write time, so the
            // same table can produce different text under different UI cultures.
            builder.Append(Thread.CurrentThread.CurrentUICulture.TextInfo.IsRightToLeft);
            builder.Append(";");
            // The constant from ClsGlb is written exactly as it is.
            builder.Append(ClsGlb.AT_CYLADEX);

            builder.AppendLine();
        }

        /// <summary>
        /// Writes custom buttons input interface.
        /// </summary>
        /// <param name="input">input interface.</param>
        /// <param name="builder">string builder.</param>
        private void WriteButtonsInputInterfaceConfiguration(InputInterface input, StringBuilder builder)
        {
            // The IR LED line is written first, so every "bb" line is preceded by a "b" line.
            WriteIrLedConfiguration(input, builder);

            builder.Append("c");
            builder.Append(";");
            builder.Append("bb");
            var buttonIndex = 0;
            // Records use the dictionary key as the index. Null buttons are skipped entirely,
            // unlike the digital input line, which keeps them. The fields are key, invert,
            // bistable, enable button and enable remote, with no pulse counter field.
            foreach (var button in input.mButtons)
            {
                if (button.Value != null)
                {
                    builder.Append(";");
                    builder.Append(button.Key);
                    builder.Append(";");
                    builder.Append(button.Value.Invert);
                    builder.Append(";");
                    builder.Append(button.Value.IsBistable);
                    builder.Append(";");
                    builder.Append(button.Value.EnableButton);
                    builder.Append(";");
                    builder.Append(button.Value.EnableRemote);
                    buttonIndex++;
                }
            }

            builder.AppendLine();
        }

        /// <summary>
        /// Writes the input interfaces.
        /// </summary>
        /// <param name="doipTable">doiptable.</param>
        /// <param name="inputInterfaces">input interfaces.</param>
        /// <param name="sensors">bundle sensors.</param>
        /// <param name="audioZones">bundle audiozones.</param>
        /// <param name="audioSources">bundle audiosources.</param>
        /// <param name="alarms">bundle alarms.</param>
        /// <param name="stringBuilder">stringbuilder to append to.</param>
        /// <param name="serializedOledTables">Serialized OledTables.</param>
        /// <param name="serializedTftTables">Serialized TftTables.</param>
        /// <param name="serializedIrCookieResult">Serialized IR cookie results.</param>
        /// <param name="serializedPentusConfigResult">Serialized Pentus.</param>
        /// <param name="getTragetFunction">get target function.</param>
        /// <returns>
        /// list of parsing exceptions if errors occured.
        /// </returns>
        private async Task<List<Exception>> WriteInputInterfaces(
            DoipTable doipTable,
            TTSortedList<int, InputInterface> inputInterfaces,
            TTSortedList<int, TTSensor> sensors,
            TTSortedList<int, TTAudioZone> audioZones,
            TTSortedList<int, TTAudioSource> audioSources,
            TTSortedList<int, TTAlarm> alarms,
            StringBuilder stringBuilder,
            Task<Tuple<IList<SerializedOledTableResult>, String, IList<Byte[]>, Byte[], IList<OLEDIcon>>> serializedOledTables,
            Task<IList<SerializedTftConfigResult>> serializedTftTables,
            Task<IList<SerializedIrCookieBinaryResult>> serializedIrCookieResult,
            Task<IList<SerializedPentusConfigResult>> serializedPentusConfigResult,
            Func<TTFncSet, TTDevice> getTragetFunction)
        {
            // Failures from every group are collected here and returned instead of being thrown,
            // except when awaiting the IR cookie or Pentus tasks fails.
            var failedParsings = new List<Exception>();

            this.innerLogStream.OnNext(new LogEntry(Origin.IOservice, "Write Doip Config", "InitDoipConfigWriter", "Start writing input interfaces configurations", LogLevel.Info));
            // Splits the interfaces into OLED, TFT, IR cookie and Pentus ones (key true) and all
            // others (key false); OrderBy puts the false group first. The grouping is a deferred
            // query, so each FirstOrDefault below runs it again over inputInterfaces.
            var interfaceGroups = inputInterfaces.Values.GroupBy(x => x is AURUS_OLED_Interface 
                                                                      || x is AURUS_TFT_Interface 
                                                                      || x is IIrCookieInterface 
                                                                      || x is PentusInterface).OrderBy(x => x.Key);

            // General interfaces are written first, each inside its own try, so one failure is
            // recorded with the interface name and the loop continues.
            if (interfaceGroups.FirstOrDefault(x => x.Key == false) != null)
            {
                foreach (var inputInterface in interfaceGroups.FirstOrDefault(x => x.Key == false))
                {
                    try
                    {
                        stringBuilder.AppendLine(GetInputInterfaceAsString(inputInterface, doipTable, sensors, audioZones, audioSources, alarms, getTragetFunction));
                    }
                    catch (Exception ex)
                    {
                        var exception = new Exception("Failed writing input interface " + inputInterface.Name + ". " + ex.Message, ex);
                        this.innerLogStream.OnNext(new LogEntry(Origin.IOservice, "Write Doip Config", "DevicesWriter", exception.Message, ex.StackTrace, LogLevel.Error));
                        failedParsings.Add(exception);
                    }
                }
            }

            // The special kinds follow in a fixed order: OLED, TFT, IR cookie, Pentus. Each is
            // written only if at least one interface of that type exists.
            var interfaceWithOled = interfaceGroups.FirstOrDefault(x => x.Key)?.FirstOrDefault(x => x is AURUS_OLED_Interface);

            if (interfaceWithOled != null)
            {
                // A single try covers both the await and the loop. A faulted task, or an interface
                // with no result for its bus address hash, records one OLED failure and skips the
                // remaining OLED interfaces.
                try
                {
                    var oledTables = await serializedOledTables.ConfigureAwait(false);
                    foreach (var inputInterface in interfaceGroups.FirstOrDefault(x => x.Key).OfType<AURUS_OLED_Interface>())
                    {
                        stringBuilder.AppendLine(GetInputInterfaceAsString(
                            inputInterface,
                            oledTables.Item1.First(x => x.AddressHashCode == inputInterface.BusAddress.GetHashCode()),
                            sensors,
                            alarms,
                            (x) => doipTable.GetDevice<TTDevice>(x.GetSourceAdres()),
                            doipTable.GlbVar.BlinkOnError,
                            doipTable));
                    }
                }
                catch (Exception ex)
                {
                    var exception = new Exception("Failed writing OLED config." + ex.Message, ex);
                    this.innerLogStream.OnNext(new LogEntry(Origin.IOservice, "Write Doip Config", "DevicesWriter", exception.Message, ex.StackTrace, LogLevel.Error));
                    failedParsings.Add(exception);
                }
            }

            var aurusTft = interfaceGroups.FirstOrDefault(x => x.Key)?.FirstOrDefault(x => x is AURUS_TFT_Interface);

            // TFT follows the OLED pattern: one try around the await and the loop, results matched
            // by bus address hash, and one failure stops the remaining TFT interfaces.
            if (aurusTft != null)
            {
                try
                {
                    var binairies = await serializedTftTables.ConfigureAwait(false);
                    foreach (var inputInterface in interfaceGroups.FirstOrDefault(x => x.Key).OfType<AURUS_TFT_Interface>())
                    {
                        stringBuilder.AppendLine(GetInputInterfaceAsString(
                            inputInterface,
                            binairies.First(x => x.AddressHashcode == inputInterface.BusAddress.GetHashCode()),
                            doipTable,
                            sensors,
                            audioZones,
                            audioSources,
                            alarms,
                            getTragetFunction));
                    }
                }
                catch (Exception ex)
                {
                    var exception = new Exception("Failed writing TFT config." + ex.Message, ex);
                    this.innerLogStream.OnNext(new LogEntry(Origin.IOservice, "Write Doip Config", "DevicesWriter", exception.Message, ex.StackTrace, LogLevel.Error));
                    failedParsings.Add(exception);
                }
            }

            var aurusIrCookie = interfaceGroups.FirstOrDefault(x => x.Key)?.FirstOrDefault(x => x is IIrCookieInterface);

            if (aurusIrCookie != null)
            {
                    // The task is awaited outside any try, so a faulted IR cookie task leaves this
                    // method and GetConfig with its own exception instead of being collected.
                    // After that, each interface has its own try.
                    var binaries = await serializedIrCookieResult.ConfigureAwait(false);
                    foreach (var cookies in interfaceGroups.FirstOrDefault(x => x.Key).OfType<IIrCookieInterface>())
                    {
                    try { 
                        stringBuilder.AppendLine(
                             GetInputInterfaceAsString(
                                cookies,
                                 binaries.First(x => x.HashedBussAddress == cookies.BusAddress.GetHashCode()),
                                doipTable,
                                sensors,
                                alarms,
                                getTragetFunction));
                    }
                    catch (Exception ex)
                    {
                        var exception = new Exception("Failed writing IR Cookies config " + cookies.BusAddress + ". " + ex.Message, ex);
                        this.innerLogStream.OnNext(new LogEntry(Origin.IOservice, "Write Doip Config", "DevicesWriter", exception.Message, ex.StackTrace, LogLevel.Error));
                        failedParsings.Add(exception);
                    }
                }
            }

            var pentus = interfaceGroups.FirstOrDefault(x => x.Key)?.FirstOrDefault(x => x is PentusInterface);

            if (pentus != null)
            {
                // Pentus results are also awaited outside any try. They are matched with Equals on
                // the bus address instead of a hash code, and each interface has its own try.
                var binaries = await serializedPentusConfigResult.ConfigureAwait(false);
                foreach (var pentusInterfce in interfaceGroups.FirstOrDefault(x => x.Key).OfType<PentusInterface>())
                {
                    try
                    {
                        stringBuilder.AppendLine(GetInputInterfaceAsString(pentusInterfce, binaries.First(x => x.BusAddres.Equals(pentusInterfce.BusAddress)), doipTable, sensors, alarms, getTragetFunction));
                    }
                    catch (Exception ex)
                    {
                        var exception = new Exception("Failed writing PENTUS config " + pentusInterfce.Name + ". " + ex.Message, ex);
                        this.innerLogStream.OnNext(new LogEntry(Origin.IOservice, "Write Doip Config", "DevicesWriter", exception.Message, ex.StackTrace, LogLevel.Error));
                        failedParsings.Add(exception);
                    }
                }
            }

            return failedParsings;
        }

        /// <summary>
        /// Writes the output interfaces.
        /// </summary>
        /// <param name="outputInterfaces">output interfaces.</param>
        /// <param name="stringBuilder">stringbuilder to append to.</param>
        /// <param name="getTragetFunction">get target function.</param>
        /// <returns>
        /// list of parsing exceptions if errors occured.
        /// </returns>
        private List<Exception> WriteOutputInterfaces(
            TTSortedList<int, OutputInterface> outputInterfaces,
            StringBuilder stringBuilder,
            Func<TTFncSet, TTDevice> getTragetFunction)
        {
            this.innerLogStream.OnNext(new LogEntry(Origin.IOservice, "Write Doip Config", "InitDoipConfigWriter", "Start writing output interfaces configurations", LogLevel.Info));
            // Each output interface is written inside its own try. A failure is wrapped with the
            // interface name and the original exception as inner, logged, and collected.
            var failedParsings = new List<Exception>();

            foreach (var outputInterface in outputInterfaces)
            {
                try
                {
                    var configValue = this.GetOutputInterfaceAsString(outputInterface, getTragetFunction);
                    // An empty result, such as a kind 249 interface whose relays all have Option
                    // set, appends nothing, so no empty line is written.
                    if (configValue.Length > 0)
                    {
                        stringBuilder.AppendLine(configValue);
                    }
                }
                catch (Exception ex)
                {
                    var exception = new Exception("Failed writing OUTPUT interface " + outputInterface.Value.Name + ". " + ex.Message, ex);
                    this.innerLogStream.OnNext(new LogEntry(Origin.IOservice, "Write Doip Config", "DevicesWriter", exception.Message, ex.StackTrace, LogLevel.Error));
                    failedParsings.Add(exception);
                }
            }

            return failedParsings;
        }

        /// <summary>
        /// Writes the functions.
        /// </summary>
        /// <param name="doiptable">doip table.</param>
        /// <param name="stringBuilder">string builder.</param>
        /// <param name="getTargetFunction">gets the target function set.</param>
        /// <returns>
        /// A list of exceptions that occured.
        /// </returns>
        private List<Exception> WriteFunctions(DoipTable doiptable, StringBuilder stringBuilder, Func<TTFncSet, TTDevice> getTargetFunction)
        {
            this.innerLogStream.OnNext(new LogEntry(Origin.IOservice, "Write Doip Config", "InitDoipConfigWriter", "Start writing functions configurations", LogLevel.Info));
            // Regime groups, regimes and clock tables are always written, even when empty; every
            // later section only when it has entries, in this fixed order. functionExceptions is
            // handed to each call and returned at the end.
            var functionExceptions = new List<Exception>();

            stringBuilder.AppendLine(this.devicesWriter.GetRegimeGroupsAsString(doiptable.RegimeGroups.ToList(), getTargetFunction, functionExceptions));
            stringBuilder.AppendLine(this.devicesWriter.GetRegimesAsString(doiptable.Regimes.ToList(), getTargetFunction, functionExceptions));
            stringBuilder.AppendLine(this.devicesWriter.GetClockTableAsAsString(doiptable.ClockTables.ToList(), functionExceptions));
            if (doiptable.Localmoods.Any())
            {
                stringBuilder.AppendLine(this.devicesWriter.GetLocalMoodAsAsString(doiptable.Localmoods.ToList(), getTargetFunction, functionExceptions));
            }

            if (doiptable.DimmerGroups.Any())
            {
                stringBuilder.AppendLine(this.devicesWriter.GetDimmerGroupAsString(doiptable.DimmerGroups.ToList(), functionExceptions));
            }

            if (doiptable.Generalmoods.Any())
            {
                stringBuilder.AppendLine(this.devicesWriter.GetGeneralMoodAsString(doiptable.Generalmoods.ToList(), getTargetFunction, functionExceptions));
            }

            if (doiptable.TimedLocalMoods.Any())
            {
                stringBuilder.AppendLine(this.devicesWriter.GetTimedLocalMoodAsAsString(doiptable.TimedLocalMoods.ToList(), getTargetFunction, functionExceptions));
            }

            if (doiptable.Flags.Any())
            {
                stringBuilder.AppendLine(this.devicesWriter.GetFlagsAsAsString(doiptable.Flags.ToList(), functionExceptions));
            }

            if (doiptable.VideoDoorPhones.Any())
            {
                stringBuilder.AppendLine(this.devicesWriter.GetCamerasAsString(doiptable.VideoDoorPhones.ToList(), getTargetFunction, functionExceptions));
            }

            if (doiptable.TunableWhites.Any())
            {
                stringBuilder.AppendLine(this.devicesWriter.GetTunableWhiteAsString(doiptable.TunableWhites.ToList(), functionExceptions));
            }

            if (doiptable.TunableWhiteGroups.Any())
            {
                stringBuilder.AppendLine(this.devicesWriter.GetTunableWhiteGroupAsString(doiptable.TunableWhiteGroups.ToList(), functionExceptions));
            }

            if (doiptable.Rgbs.Any())
            {
                stringBuilder.AppendLine(this.devicesWriter.GetRgbAsString(doiptable.Rgbs.ToList(), functionExceptions));
            }

            if (doiptable.RgbGroups.Any())
            {
                stringBuilder.AppendLine(this.devicesWriter.GetRgbGroupAsString(doiptable.RgbGroups.ToList(), functionExceptions));
            }

            if (doiptable.FanFncs.Any())
            {
                stringBuilder.AppendLine(this.devicesWriter.GetFanExhaustAsString(doiptable.FanFncs.ToList(), getTargetFunction, functionExceptions));
            }

            if (doiptable.Guis.Any())
            {
                stringBuilder.AppendLine(this.devicesWriter.GetDoipGuiTableAsString(doiptable.Guis.ToList(), functionExceptions));
            }

            if (doiptable.SharedOutputs.Any())
            {
                stringBuilder.AppendLine(this.devicesWriter.GetSharedOutputsAsString(doiptable.SharedOutputs.ToList(), getTargetFunction, functionExceptions));
            }

            if (doiptable.MotionDetectors.Any())
            {
                stringBuilder.AppendLine(this.devicesWriter.GetMotionFunctionAsString(doiptable.MotionDetectors.ToList(), getTargetFunction, functionExceptions));
            }

            if (doiptable.TimedFncs.Any())
            {
                stringBuilder.AppendLine(this.devicesWriter.GetTimedFunctionAsString(doiptable.TimedFncs.ToList(), getTargetFunction, functionExceptions));
            }

            if (doiptable.TransparentFncs.Any())
            {
                stringBuilder.AppendLine(this.devicesWriter.GetTransparentFunctionAsString(doiptable.TransparentFncs.ToList(), getTargetFunction, functionExceptions));
            }

            if (doiptable.Messages.Any())
            {
                stringBuilder.AppendLine(this.devicesWriter.GetMessagesAsString(doiptable.Messages.ToList(), functionExceptions));
            }

            if (doiptable.Alarms.Any())
            {
                stringBuilder.AppendLine(this.devicesWriter.GetAlarmAsString(doiptable.Alarms.ToList(), functionExceptions));
            }

            if (doiptable.Emails.Any())
            {
                stringBuilder.AppendLine(this.devicesWriter.GetEmailAsString(doiptable.Emails.ToList(), functionExceptions));
            }

            if (doiptable.AstroClocks.Any())
            {
                stringBuilder.AppendLine(this.devicesWriter.GetAstroClockAsString(doiptable.AstroClocks.ToList(), functionExceptions));
            }

            if (doiptable.Procesfncs.Any())
            {
                stringBuilder.AppendLine(this.devicesWriter.GetProcessFunction(doiptable.Procesfncs.ToList(), getTargetFunction, functionExceptions));
            }

            if (doiptable.VentFncs.Any())
            {
                stringBuilder.AppendLine(this.devicesWriter.GetVentilationFunction(doiptable.VentFncs.ToList(), getTargetFunction, functionExceptions));
            }

            if (doiptable.Calculations.Any())
            {
                stringBuilder.AppendLine(this.devicesWriter.GetCalclationFunction(doiptable.Calculations.ToList(), getTargetFunction, functionExceptions));
            }

            if (doiptable.Conditions.Any())
            {
                stringBuilder.AppendLine(this.devicesWriter.GetConditionFunction(doiptable.Conditions.ToList(), functionExceptions));
            }

            if (doiptable.IfElseFncs.Any())
            {
                stringBuilder.AppendLine(this.devicesWriter.GetIfThenElseFunction(doiptable.IfElseFncs.ToList(), getTargetFunction, functionExceptions));
            }

            if (doiptable.Stepfuncties.Any())
            {
                stringBuilder.AppendLine(this.devicesWriter.GetStepAsString(doiptable.Stepfuncties.ToList(), getTargetFunction, functionExceptions));
            }

            if (doiptable.DaylightCurves.Any())
            {
                // Human centric light also receives the tunable whites list alongside the daylight
                // curves.
                stringBuilder.AppendLine(this.devicesWriter.GetHumanCentricLightAsString(doiptable.DaylightCurves.ToList(), doiptable.TunableWhites.ToList(), functionExceptions));
            }

            if (doiptable.Charts.Any())
            {
                stringBuilder.AppendLine(this.devicesWriter.GetChartsAsString(doiptable.Charts.ToList(), getTargetFunction, functionExceptions));
            }

            if (doiptable.ConstantLightControls.Any())
            {
                stringBuilder.AppendLine(this.devicesWriter.GetConstantLightControlAsString(doiptable.ConstantLightControls.ToList(), getTargetFunction, functionExceptions));
            }

            if (doiptable.MotorFncs.Any())
            {
                stringBuilder.AppendLine(this.devicesWriter.GetMotorFunctionAsString(doiptable.MotorFncs.ToList(), functionExceptions));
            }

            if (doiptable.MotorGroups.Any())
            {
                stringBuilder.AppendLine(this.devicesWriter.GetMotorGroupAsString(doiptable.MotorGroups.ToList(), functionExceptions));
            }

            if (doiptable.Sensors.Any())
            {
                stringBuilder.AppendLine(this.devicesWriter.GetSensorsAsString(doiptable.Sensors.ToList(), functionExceptions));
            }

            if (doiptable.VentilationEngines.Any())
            {
                stringBuilder.AppendLine(this.devicesWriter.GetVentilationEngineFunction(doiptable.VentilationEngines.ToList(), getTargetFunction, functionExceptions));
            }

            if (doiptable.SystemServices.Any())
            {
                stringBuilder.AppendLine(this.devicesWriter.GetSystemServicesAsString(doiptable.SystemServices.ToList(), functionExceptions));
            }

            return functionExceptions;
        }

        /// <summary>
        /// Disposes the instance and all its streams.
        /// </summary>
        public void Dispose()
        {
            // Completes the inner subject, then the outer stream. Merge completes its output only
            // after the outer stream and every inner stream have completed, so LogStream's
            // completion also depends on the devices writer's stream. The devices writer is
            // disposed last.
            this.innerLogStream.OnCompleted();
            this.broadCastStream.OnCompleted();
            this.devicesWriter.Dispose();
        }
    }
}
