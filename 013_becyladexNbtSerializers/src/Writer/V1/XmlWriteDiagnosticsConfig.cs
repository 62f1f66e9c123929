/*
 * Builds one XML diagnostics document for each ProsoftInterface in the DOIP table's input
 * interfaces, and returns each document with YAML metadata as a SerializedGuiConfigResult.
 * GetConfig writes a HUIS root whose PAGES element holds one PAGE per category: relays, inputs,
 * dimmers, motors, audio zones, sensors, charge points, inverters, climate and preset control,
 * functions, GUI tables and interfaces. A user-table page follows the PAGES element. WriteFunction
 * and WriteButtonsToDiagnostics write the ITEM elements for generic devices and for buttons, and
 * most items share cen, fnc and ld attributes that identify central unit, device type and load
 * number. Progress and warnings go out through the LogStream subject, which Dispose completes.
 */
using be.cyladex.nbtbase.classes;
using be.cyladex.nbtbase.constants;
using be.cyladex.nbtbase.interfaces;
using be.cyladex.NbtSerialization.Writer.V1;
using be.cyladex.NbtSerializers.Exceptions;
using be.cyladex.NbtSerializers.Extensions;
using be.cyladex.nbtfile.doip;
using be.cyladex.nbtfile.doip.buttons;
using be.cyladex.nbtfile.doip.Extensions;
using be.cyladex.nbtfile.doip.interfaces;
using be.cyladex.nbtfile.doip.motors;
using be.cyladex.nbtfile.users;
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reactive.Subjects;
using System.Xml;
using be.cyladex.nbtfile.devices;
namespace be.cyladex.NbtSerializers.Writer.V1
{
    /// <summary>
    /// The only state kept between calls is the log subject and the two injected collaborators, so
    /// GetConfig can run repeatedly. Every call pushes its log entries into the same subject.
    /// </summary>
    public class XmlWriteDiagnosticsConfig : IDiagnosticsConfigWriter, ILogProvider, IDisposable
    {
        /// <summary>
        /// Supplies the metadata attached to each result. GetConfig calls GetMetadata once per
        /// generated document, after that document's XML has been flushed.
        /// </summary>
        YamlMetadataWriter _yamlMetadataWriter;

        /// <summary>
        /// Resource lookup delegate that takes two strings and returns a string, set once from the
        /// constructor.
        /// </summary>
        Func<string, string, string> GetResourceString { get; set; }

        /// <summary>
        /// Subject behind LogStream; every log entry raised in this class goes through OnNext here.
        /// A plain Subject keeps no history, so only observers subscribed before GetConfig runs see
        /// its entries, and OnNext delivers them synchronously on the calling thread.
        /// </summary>
        Subject<LogEntry> _inner = new Subject<LogEntry>();

        /// <summary>
        /// Exposes the subject as IObservable only, so the public surface lets consumers subscribe
        /// but gives them no way to push or complete entries.
        /// </summary>
        public IObservable<LogEntry> LogStream => _inner;

        /// <summary>
        /// Stores both collaborators as given, without validation. A null metadata writer therefore
        /// only surfaces when GetConfig reaches its first GetMetadata call, and it never surfaces
        /// when there are no ProsoftInterfaces.
        /// </summary>
        public XmlWriteDiagnosticsConfig(Func<string, string, string> getResourceString, YamlMetadataWriter yamlMetadataWriter)
        {
            GetResourceString = getResourceString;
            _yamlMetadataWriter = yamlMetadataWriter;
        }

        /// <summary>
        /// Returns one result per ProsoftInterface, in the enumeration order of
        /// table.InputInterfaces, and an empty list when there is none. The loop variable is used
        /// only for the log text, the device name and the metadata, so within one call every
        /// document has identical pages. Only the inputs page, the motor functions and the
        /// interfaces page filter on centralUnit.Nr; the other pages take every entry of their
        /// dictionaries. A repeated InpStart among this central unit's inputs aborts the whole call
        /// with InterfaceAlreadyPresentException.
        /// </summary>
        public IList<SerializedGuiConfigResult> GetConfig(DoipTable table, CentralUnit centralUnit, IDictionary<int, InputInterface> inputInterfaces, IDictionary<int, OutputInterface> outputInterfaces, IDictionary<int, TTVideoDoorPhone> videoPhones, IDictionary<int, TTSensor> sensors, IDictionary<int, TTAudioZone> audioZones, IDictionary<int, TTAudioSource> audioSources, IDictionary<int, TTMotorGroup> motorGroups, IDictionary<int, TTMotorFnc> motorFncs, IDictionary<int, TTGeneralMood> Generalmoods, IDictionary<int, TTLocalMood> localmoods, IDictionary<int, TTLocalMood> timedLocalMoods, IDictionary<int, TTTimedFnc> timedFncs, IDictionary<int, TTIfElseFnc> ifElseFncs, IDictionary<int, TTProcesFnc> processfncs, IDictionary<int, TTCDimmerBase> tunableWhites, IDictionary<int, TTTCDimmerGroup> tunableWhiteGroups, IDictionary<int, TTRGBDimmerBase> rgbs, IDictionary<int, TTRgbDimmerGroup> rgbGroups, IDictionary<int, TTCLCFunction> constantLightControls, IDictionary<int, TTMotionDetector> motionDetectors, IDictionary<int, TTFlag> flags, IDictionary<int, TTLocalMood> steps, IDictionary<int, TTCondition> conditions, IDictionary<int, TTDaylightSinusCurveFunction> daylightCurves, IDictionary<int, TTAstroClock> astroClocks, IDictionary<int, TTFanFnc> fanFncs, IDictionary<int, TTCalculation> calculations, IDictionary<int, TTFan> fans, IDictionary<int, TTMessage> messages, IDictionary<int, TTAlarm> alarms, IDictionary<int, TTEmail> emails, IDictionary<int, TTFanCoil> fanCoilFncs, IDictionary<int, TTRegime> regimes, IDictionary<int, TTRegimeGroup> regimeGroups, IDictionary<int, TTClockTable> clockTables, IDictionary<int, TTDimGroup> dimgrps, IDictionary<int, be.cyladex.guitable.guitable.DoipGuiTable> guiTable, UserTable userTable, IDictionary<int, TTCPConnector> cpConnectors, IDictionary<int, TTSolarPanelDevice> solarPanels, IDictionary<int, TTSmartBatteryDevice> smartBatteries, IDictionary<int, TTVentilation> ventilations, IDictionary<int, TTVentilationEngine> ventilationControllers, string productVersion, Func<TTDevice, string> getDisplayDeviceName, int tdsNumber)
        {
            // The source name here is the literal "IniWriteDiagnosticsConfig", while the other
            // entries use GetType().Name, so a log filter keyed on the source sees two different
            // names for this writer.
            _inner.OnNext(new LogEntry(Origin.Serializer, "Write diagnostics Config", "IniWriteDiagnosticsConfig", "Start writing diagnostics configuration", LogLevel.Trace));
            // OfType filters and casts in one step; input interfaces of any other type produce no
            // document.
            IEnumerable<ProsoftInterface> aus = table.InputInterfaces.Values.OfType<ProsoftInterface>();
            // Results are added in the order of aus and returned without further sorting.
            IList<SerializedGuiConfigResult> c = new List<SerializedGuiConfigResult>();
            foreach (ProsoftInterface j in aus)
            {
                _inner.OnNext(new LogEntry(Origin.Serializer, "Write diagnostics Config", GetType().Name, "Start writing Gui table for interface " + j.Table.GetName(), LogLevel.Info));
                // A fresh StringWriter and XmlWriter are created for each interface, so each
                // result is a separate, complete document. StringWriter reports UTF-16 as its
                // encoding, which is why the declaration is rewritten to utf-8 before the result
                // is stored.
                using (StringWriter str = new StringWriter())
                {
                    XmlWriterSettings config = new XmlWriterSettings();
                    // Indentation only changes layout; the elements and attributes are the same
                    // without it.
                    config.Indent = true;

                    using (XmlWriter writer = XmlWriter.Create(str, config))
                    {
                        // Passing true writes standalone="yes" into the XML declaration.
                        writer.WriteStartDocument(true);
                        writer.WriteStartElement("HUIS");
                        // The version text is productVersion prefixed with "PROSOFT SUITE V", with
                        // no other formatting.
                        writer.WriteAttributeString("prosoftversion", "PROSOFT SUITE V" + productVersion);
                        // bus1 to bus4 each read "True" when the central unit has at least that
                        // many autobuses. With a maximum of 2 they read True, True, False, False,
                        // and a maximum of 0 or less makes all four False.
                        int maxbus = centralUnit.GetMaxAutobusNumber();
                        writer.WriteAttributeString("bus1", (maxbus >= 1).ToString());
                        writer.WriteAttributeString("bus2", (maxbus >= 2).ToString());
                        writer.WriteAttributeString("bus3", (maxbus >= 3).ToString());
                        writer.WriteAttributeString("bus4", (maxbus >= 4).ToString());
                        // Each category page below is a child of PAGES until the interfaces page
                        // closes it.
                        writer.WriteStartElement("PAGES");

                        //Relais
                        writer.WriteStartElement("PAGE");
                        writer.WriteAttributeString("naam", "relais");
                        writer.WriteAttributeString("src", "");
                        writer.WriteStartElement("ITEMS");
                        // The sort key packs the central unit into the upper bits and the first
                        // relay number into the lower 16 bits. Central unit 1 with RelStart 5
                        // gives 65541, so interfaces sort by central unit and then by relay start.
                        // That order holds only while RelStart fits in 16 bits. SortedList.Add
                        // throws ArgumentException on a repeated key, and nothing here catches it.
                        SortedList<int, OutputInterface> oder = new SortedList<int, OutputInterface>();
                        foreach (OutputInterface oi in outputInterfaces.Values)
                        {
                            // Groups 2 and 13 feed this page. The dimmer page also takes group 13,
                            // so an interface of that group shows up on both pages.
                            if (oi.GetGroup() == 2 || oi.GetGroup() == 13)
                            {
                                oder.Add(((oi.BusAddress.CentralUnit << 16) | oi.RelStart), oi);
                            }
                        }
                        foreach (OutputInterface oi in oder.Values)
                        {
                            foreach (KeyValuePair<int, TTRelay> tr in oi.mRelays)
                            {
                                // On THSN2_O and THXOW interfaces a relay with Option set is left
                                // out; relays on interfaces of every other kind are always
                                // written.
                                if ((((oi.Kind != Interfaces.CYLADEX_THSN2_O && oi.Kind != Interfaces.CYLADEX_THXOW) || !tr.Value.Option)))
                                {
                                    string gevons = null;
                                    // The relay key is zero-based but shown one-based, so key 0
                                    // reads "/1". ld uses the zero-based key, giving RelStart +
                                    // key.
                                    gevons = "(" + oi.BusAddress + "/" + (tr.Key + 1) + "): " + getDisplayDeviceName.Invoke(tr.Value);
                                    writer.WriteStartElement("ITEM");
                                    writer.WriteAttributeString("cen", oi.BusAddress.CentralUnit.ToString() + "");
                                    // fnc holds the numeric value of the device-type enum, here
                                    // the relay type, so the output carries numbers rather than
                                    // enum names.
                                    writer.WriteAttributeString("fnc", ((int)TTDevice.TTSetType.TDIM_TYPE_RELAY).ToString() + "");
                                    writer.WriteAttributeString("ld", ((oi.RelStart + tr.Key)).ToString() + "");
                                    writer.WriteAttributeString("lvl", "0");
                                    writer.WriteAttributeString("opt", "0");
                                    writer.WriteAttributeString("icon", "0");
                                    writer.WriteAttributeString("name", gevons);
                                    writer.WriteAttributeString("readonly", "false");
                                    writer.WriteEndElement();
                                }
                            }
                        }
                        // The first end closes ITEMS and the second closes PAGE; each page below
                        // repeats this pair except the functions page.
                        writer.WriteEndElement();
                        writer.WriteEndElement();

                        //Button
                        writer.WriteStartElement("PAGE");
                        writer.WriteAttributeString("naam", "inputs");
                        writer.WriteAttributeString("src", "");
                        writer.WriteStartElement("ITEMS");
                        // Unlike the output pages, the key is InpStart alone, because only inputs
                        // of this central unit are admitted. Two such interfaces with the same
                        // InpStart therefore collide.
                        SortedList<int, InputInterface> order = new SortedList<int, InputInterface>();
                        foreach (InputInterface ii in inputInterfaces.Values)
                        {
                            // Admits kinds whose list group holds the input type, or the
                            // audio-input type except THOV4AUD.
                            if ((ProsoftClass.GetListGroup(ii.GetKind()).Contains((int)TTDevice.TTSetType.TVS_TYPE_INPUT) || (ProsoftClass.GetListGroup(ii.GetKind()).Contains((int)TTDevice.TTSetType.TVS_TYPE_INPUT_AUDIO) && ii.Kind != Interfaces.CYLADEX_THOV4AUD)))
                            {
                                // MSTHO interfaces and inputs on other central units are kept off
                                // this page.
                                if (ii.BusAddress.CentralUnit == centralUnit.Nr && ii.Kind != Interfaces.CYLADEX_MSTHO)
                                {
                                    try
                                    {
                                        order.Add(ii.InpStart, ii);
                                    }
                                    catch (ArgumentException e1)
                                    {
                                        // order[ii.InpStart] is the interface already stored, so
                                        // the message names both interfaces in the clash. The
                                        // original ArgumentException is kept as the inner
                                        // exception.
                                        throw new InterfaceAlreadyPresentException(ii, String.Format("Interface already present for key {0}. {1}, {2}. Please remove one of the two interfaces and add them again to the project", ii.InpStart, ii.Name, order[ii.InpStart].Name), e1);
                                    }
                                }
                            }
                        }
                        // Branches are tried in order. The first test matches every interface
                        // admitted through the input type, so the later kind checks only see
                        // interfaces admitted through the audio-input type. Admitted interfaces of
                        // any other kind add no items.
                        foreach (InputInterface ii in order.Values)
                        {
                            if (ProsoftClass.GetListGroup(ii.GetKind()).Contains((int)TTDevice.TTSetType.TVS_TYPE_INPUT))
                            {
                                // The second argument is the one-based index of the first button
                                // written; 1 writes them all.
                                WriteButtonsToDiagnostics(ii, 1, writer);
                            }
                            else if (ii.Kind == Interfaces.CYLADEX_DIG6C)
                            {
                                // DIG6C starts at button 6 and DIG8 at button 7, so the
                                // lower-numbered buttons of these kinds stay off the page.
                                WriteButtonsToDiagnostics(ii, 6, writer);
                            }
                            else if (ii.Kind == Interfaces.CYLADEX_DIG8)
                            {
                                WriteButtonsToDiagnostics(ii, 7, writer);
                            }
                            else if (ii.Kind == Interfaces.CYLADEX_THOVISION_ABC || ii.Kind == Interfaces.CYLADEX_THOVISION8C || ii.Kind == Interfaces.CYLADEX_IFC_3)
                            {
                                WriteButtonsToDiagnostics(ii, 1, writer);
                            }
                        }
                        writer.WriteEndElement();
                        writer.WriteEndElement();

                        //Dimmers
                        writer.WriteStartElement("PAGE");
                        writer.WriteAttributeString("naam", "dimmers");
                        writer.WriteAttributeString("src", "");
                        writer.WriteStartElement("ITEMS");
                        // Same packing as on the relay page, here with DimStart: central unit 2
                        // with DimStart 10 gives 131082.
                        oder = new SortedList<int, OutputInterface>();
                        foreach (OutputInterface oi in outputInterfaces.Values)
                        {
                            // Groups 3 and 13 feed this page; group 13 interfaces also appear on
                            // the relay page.
                            if (oi.GetGroup() == 3 || oi.GetGroup() == 13)
                            {
                                oder.Add(((oi.BusAddress.CentralUnit << 16) | oi.DimStart), oi);
                            }
                        }
                        foreach (OutputInterface oi in oder.Values)
                        {
                            foreach (KeyValuePair<int, TTDimmer> tr in oi.mDimmers)
                            {
                                // Dimmers that support RGB or tunable white are left off this
                                // page.
                                if (!tr.Value.SupportRgb && !tr.Value.SupportTunableWhite)
                                {

                                    string gevons = null;
                                    gevons = "(" + oi.BusAddress + "/" + (tr.Key + 1) + "): " + getDisplayDeviceName.Invoke(tr.Value);
                                    writer.WriteStartElement("ITEM");
                                    writer.WriteAttributeString("cen", oi.BusAddress.CentralUnit.ToString() + "");
                                    writer.WriteAttributeString("fnc", ((int)TTDevice.TTSetType.TDIM_TYPE_LIGHTING).ToString() + "");
                                    // ld is DimStart plus the zero-based key, while the name shows
                                    // the key one-based.
                                    writer.WriteAttributeString("ld", ((oi.DimStart + tr.Key)).ToString() + "");
                                    writer.WriteAttributeString("lvl", "0");
                                    writer.WriteAttributeString("opt", "0");
                                    writer.WriteAttributeString("icon", "0");
                                    writer.WriteAttributeString("name", gevons);
                                    writer.WriteAttributeString("readonly", "false");
                                    // For DALI_4_16 and ADB the DALI table writes into the
                                    // still-open ITEM, so this call must come before
                                    // WriteEndElement. What it adds is up to WriteDaliDimmer.
                                    if (oi.Kind == Interfaces.CYLADEX_DALI_4_16 || oi.Kind == Interfaces.CYLADEX_ADB)
                                    {
                                        oi.mDaliTable.WriteDaliDimmer(tr.Key, writer);
                                    }
                                    writer.WriteEndElement();
                                }
                            }
                        }
                        // Dimmers on input interfaces are appended afterwards, in dictionary order
                        // without sorting. They come from every input interface regardless of kind
                        // or central unit, and they get no DALI step.
                        foreach (InputInterface oi in inputInterfaces.Values)
                        {
                            foreach (KeyValuePair<int, TTDimmer> tr in oi.mDimmers)
                            {
                                if (!tr.Value.SupportRgb && !tr.Value.SupportTunableWhite)
                                {

                                    string gevons = null;
                                    gevons = "(" + oi.BusAddress + "/" + (tr.Key + 1) + "): " + getDisplayDeviceName.Invoke(tr.Value);
                                    writer.WriteStartElement("ITEM");
                                    writer.WriteAttributeString("cen", oi.BusAddress.CentralUnit.ToString() + "");
                                    writer.WriteAttributeString("fnc", ((int)TTDevice.TTSetType.TDIM_TYPE_LIGHTING).ToString() + "");
                                    writer.WriteAttributeString("ld", ((oi.DimStart + tr.Key)).ToString() + "");
                                    writer.WriteAttributeString("lvl", "0");
                                    writer.WriteAttributeString("opt", "0");
                                    writer.WriteAttributeString("icon", "0");
                                    writer.WriteAttributeString("name", gevons);
                                    writer.WriteAttributeString("readonly", "false");
                                    writer.WriteEndElement();
                                }
                            }
                        }
                        writer.WriteEndElement();
                        writer.WriteEndElement();

                        //Motors  
                        writer.WriteStartElement("PAGE");
                        writer.WriteAttributeString("naam", "motors");
                        writer.WriteAttributeString("src", "");
                        writer.WriteStartElement("ITEMS");

                        // This pool serves only the opt lookup for motor groups. It holds every
                        // motor of every output interface plus every motor function, as
                        // TTMotorBase. Union also drops entries that its default equality treats
                        // as duplicates.
                        var motlijst = outputInterfaces.SelectMany(x => x.Value.mMotors.Select(b => b.Value)).Select(x => (TTMotorBase)x).Union(motorFncs.Values.Select(x => (TTMotorBase)x)).ToList();
                        foreach (TTMotorGroup mg in motorGroups.Values)
                        {

                            // A group without function sets gets no item; otherwise its first set
                            // decides the opt value.
                            TTFncSet firstMotor = mg.GetAllFunctionSets().FirstOrDefault();
                            if (firstMotor != null)
                            {
                                string name = getDisplayDeviceName.Invoke(mg);

                                writer.WriteStartElement("ITEM");
                                writer.WriteAttributeString("cen", mg.Centrale + "");
                                writer.WriteAttributeString("fnc", mg.Fnc + "");
                                writer.WriteAttributeString("ld", mg.Load + "");
                                writer.WriteAttributeString("lvl", "0");
                                // A match needs the same Load, Centrale and Fnc as the group's
                                // first set; with no match, opt is "0".
                                TTMotorBase mot = motlijst.FirstOrDefault(x => x.Load == (firstMotor.Load) && x.Centrale == firstMotor.Centrale && x.Fnc == firstMotor.mFnc);
                                writer.WriteAttributeString("opt", "" + (mot == null ? "0" : ((int)mot.getMotorFunctionType()).ToString() + ""));
                                writer.WriteAttributeString("icon", "0");
                                writer.WriteAttributeString("name", name);
                                // Group items always report no sun or wind protection and no
                                // run-time adjustment. bool.ToString writes "False" with a
                                // capital, unlike the lowercase "false" literal used for readonly
                                // on most other items.
                                writer.WriteAttributeString("hasSunProtection", false.ToString());
                                writer.WriteAttributeString("hasWindProtection", false.ToString());
                                writer.WriteAttributeString("autoAdjustRunTime", false.ToString());
                                writer.WriteAttributeString("readonly", false.ToString());
                                writer.WriteEndElement();
                            }
                        }
                        // Only group 4 interfaces add per-motor items. They are sorted by central
                        // unit and then MotStart, with the same 16-bit packing.
                        SortedList<int, OutputInterface> oder2 = new SortedList<int, OutputInterface>();
                        foreach (OutputInterface oi in outputInterfaces.Values)
                        {
                            if (oi.GetGroup() == 4)
                            {
                                oder2.Add(((oi.BusAddress.CentralUnit << 16) | oi.MotStart), oi);
                            }
                        }
                        foreach (OutputInterface oi in oder2.Values)
                        {
                            foreach (KeyValuePair<int, TTMotor> tr in oi.mMotors)
                            {

                                string gevons = null;
                                gevons = "(" + oi.BusAddress + "/" + (tr.Key + 1) + "): " + getDisplayDeviceName.Invoke(tr.Value);
                                writer.WriteStartElement("ITEM");
                                writer.WriteAttributeString("cen", oi.BusAddress.CentralUnit.ToString() + "");
                                writer.WriteAttributeString("fnc", ((int)TTDevice.TTSetType.TMOT_TYPE_MOTOR).ToString() + "");
                                writer.WriteAttributeString("ld", ((oi.MotStart + tr.Key).ToString()) + "");
                                writer.WriteAttributeString("lvl", "0");
                                // opt is the motor's function type as its integer value.
                                writer.WriteAttributeString("opt", "" + (int)tr.Value.getMotorFunctionType() + "");
                                writer.WriteAttributeString("icon", "0");
                                writer.WriteAttributeString("name", gevons);
                                // Protection counts as present when the sun or wind function set
                                // has a nonzero mFnc.
                                writer.WriteAttributeString("hasSunProtection", (tr.Value.FunctionSetSun.mFnc != 0).ToString());
                                writer.WriteAttributeString("hasWindProtection", (tr.Value.FunctionSetWind.mFnc != 0).ToString());
                                writer.WriteAttributeString("autoAdjustRunTime", tr.Value.AutoAdjustRunTimes.ToString());
                                writer.WriteAttributeString("readonly", "false");
                                writer.WriteEndElement();
                            }
                        }
                        // Motor functions are limited to this central unit. They take cen, fnc and
                        // ld from their own Address rather than from an interface start number,
                        // and they are the only motor items with a real icon.
                        foreach (System.Collections.Generic.KeyValuePair<int, TTMotorFnc> k in motorFncs)
                        {
                            if (k.Value.Centrale == centralUnit.Nr)
                            {
                                writer.WriteStartElement("ITEM");
                                writer.WriteAttributeString("cen", k.Value.Address.CentralUnit.ToString());
                                writer.WriteAttributeString("fnc", (k.Value.Address.mFnc).ToString());
                                writer.WriteAttributeString("ld", (k.Value.Address.mNr).ToString());
                                writer.WriteAttributeString("lvl", "0");
                                writer.WriteAttributeString("opt", "" + (int)k.Value.getMotorFunctionType() + "");
                                writer.WriteAttributeString("icon", "" + k.Value.Icon + "");
                                writer.WriteAttributeString("name", getDisplayDeviceName.Invoke(k.Value));
                                writer.WriteAttributeString("hasSunProtection", (k.Value.FunctionSetSun.mFnc != 0).ToString());
                                writer.WriteAttributeString("hasWindProtection", (k.Value.FunctionSetWind.mFnc != 0).ToString());
                                writer.WriteAttributeString("autoAdjustRunTime", k.Value.AutoAdjustRunTimes.ToString());
                                writer.WriteAttributeString("readonly", "false");
                                writer.WriteEndElement();
                            }
                        }
                        writer.WriteEndElement();
                        writer.WriteEndElement();

                        //Audio
                        writer.WriteStartElement("PAGE");
                        writer.WriteAttributeString("naam", "audio zones");
                        writer.WriteAttributeString("src", "");
                        writer.WriteStartElement("ITEMS");
                        // Interfaces without audio zones are skipped. The rest sort by central
                        // unit and then AudZoneStart, and a repeated key throws ArgumentException.
                        SortedList<int, InputInterface> orderedInputInterfaces = new SortedList<int, InputInterface>();
                        foreach (InputInterface ii in inputInterfaces.Values)
                        {
                            if (ii.mAudZones.Any())
                            {
                                orderedInputInterfaces.Add((ii.BusAddress.CentralUnit << 16) | ii.AudZoneStart, ii);
                            }
                        }
                        foreach (InputInterface ii in orderedInputInterfaces.Values)
                        {
                            foreach (KeyValuePair<int, TTAudioZone> tr in ii.mAudZones)
                            {
                                TTAudioZone az = tr.Value;
                                string name = null;
                                // The name counts the zone key one-based, while ld comes from the
                                // zone's own address number rather than from AudZoneStart.
                                name = "(" + ii.BusAddress + "/" + (tr.Key + 1) + "): " + getDisplayDeviceName(az);

                                writer.WriteStartElement("ITEM");
                                writer.WriteAttributeString("cen", ii.BusAddress.CentralUnit.ToString() + "");
                                writer.WriteAttributeString("fnc", ((int)TTDevice.TTSetType.TAUD_TYPE_ZONE).ToString() + "");
                                writer.WriteAttributeString("ld", az.Address.mNr + "");
                                writer.WriteAttributeString("lvl", "0");
                                writer.WriteAttributeString("opt", "0");
                                writer.WriteAttributeString("icon", "0");
                                writer.WriteAttributeString("name", name);
                                // Apart from buttons, audio zones are the only items marked
                                // readonly "true".
                                writer.WriteAttributeString("readonly", "true");
                                // Only AlbeNor interfaces carry a "brand" attribute.
                                if (ii is nbtbase.doip.interfaces.audio.AlbeNorInterface albeNorInterface)
                                {
                                    writer.WriteAttributeString("brand", albeNorInterface.GetAudioDriver().ToString());
                                }
                                // Writes src1 to srcN, one per available source id; n is one-based
                                // and the array index is n - 1. With sources [4, 9] and only 4
                                // known, src1 is the name of source 4 and src2 is "src 2". An
                                // empty array adds no src attributes.
                                for (int n = 1; n <= az.GetAvailableSources().Length; n++)
                                {
                                    try
                                    {
                                        // GetAvailableSources is called again for each attribute
                                        // rather than once per zone.
                                        int N = az.GetAvailableSources()[n - 1];
                                        if (audioSources.ContainsKey(N))
                                        {
                                            writer.WriteAttributeString("src" + n.ToString(), "" + audioSources[N].Name + "");
                                        }
                                        else
                                        {
                                            writer.WriteAttributeString("src" + n.ToString(), "src " + n.ToString());
                                        }
                                    }
                                    catch (Exception e)
                                    {
                                        // Any failure while resolving a source falls back to the
                                        // same placeholder as an unknown id.
                                        writer.WriteAttributeString("src" + n.ToString(), "src " + n.ToString());
                                    }
                                }
                                writer.WriteEndElement();
                            }
                        }
                        writer.WriteEndElement();
                        writer.WriteEndElement();

                        //Sensoren
                        writer.WriteStartElement("PAGE");
                        writer.WriteAttributeString("naam", "sensors");
                        writer.WriteAttributeString("src", "");
                        writer.WriteStartElement("ITEMS");
                        // Only sensors marked for display that also have a measured value reach
                        // this page, with no central-unit filter.
                        foreach (TTSensor sens in sensors.Values.Where(x => x.ShowOnDisplay == true && x.HasMeasuredValue == true))
                        {
                            // Records whether ITEM was started, so the catch can close it and keep
                            // the element nesting balanced for the rest of the document.
                            bool itemOpen = false;
                            try
                            {
                                writer.WriteStartElement("ITEM");
                                itemOpen = true;
                                writer.WriteAttributeString("cen", sens.Centrale + "");
                                writer.WriteAttributeString("fnc", ((int)TTDevice.TTSetType.TSEN_TYPE_SENSOR).ToString() + "");
                                writer.WriteAttributeString("ld", sens.Address.mNr + "");
                                writer.WriteAttributeString("lvl", "0");
                                // opt carries the raw sensor type number, and the same number
                                // picks the extra attribute set below.
                                writer.WriteAttributeString("opt", "" + sens.GetSensType() + "");
                                writer.WriteAttributeString("icon", "0");
                                writer.WriteAttributeString("name", getDisplayDeviceName.Invoke(sens));
                                writer.WriteAttributeString("readonly", "false");

                                // Types 7 and 102 get range, unit, decimals and signal attributes.
                                // This check runs first, so a consumption sensor of one of these
                                // types gets this set and not the pulse set.
                                if (sens.GetSensType() == 7 || sens.GetSensType() == 102)
                                {
                                    writer.WriteAttributeString("min", sens.Minimum + "");
                                    writer.WriteAttributeString("max", sens.Maximum + "");
                                    writer.WriteAttributeString("unit", sens.mUnit);
                                    writer.WriteAttributeString("dec", sens.mDecimals + "");
                                    writer.WriteAttributeString("sign", sens.mSignalType + "");
                                }
                                else if (sens.IsConsumptionSensor())
                                {
                                    writer.WriteAttributeString("pulsperunit", sens.PulseCountPerTotalUnit + "");
                                    writer.WriteAttributeString("unit", sens.mUnit);
                                    writer.WriteAttributeString("rtunit", sens.mRTUnit);
                                    writer.WriteAttributeString("dec", sens.mDecimals + "");
                                    // The page filter admits only sensors with ShowOnDisplay set,
                                    // so this attribute always reads True here.
                                    writer.WriteAttributeString("showRealTime", (sens.ShowOnDisplay) + "");
                                    writer.WriteAttributeString("rtunitsperunit", sens.RTUnitsPerTotalUnit + "");
                                    writer.WriteAttributeString("timebase", sens.TimeBase + "");
                                }

                                writer.WriteEndElement();

                            }
                            catch (Exception e)
                            {
                                // Closing the half-written ITEM keeps later items out of it; any
                                // attributes written before the failure stay in the output.
                                if (itemOpen)
                                {
                                    writer.WriteEndElement();
                                }
                                // A failing sensor is skipped with a warning instead of aborting
                                // the document.
                                _inner.OnNext(new LogEntry(Origin.Serializer, "Write diagnostics Config", GetType().Name, "Error writing sensor: " + e.Message, LogLevel.Warn));
                                continue;
                            }
                        }
                        writer.WriteEndElement();
                        writer.WriteEndElement();

                        //Charge points
                        writer.WriteStartElement("PAGE");
                        writer.WriteAttributeString("naam", "cp");
                        writer.WriteAttributeString("src", "");
                        writer.WriteStartElement("ITEMS");
                        // Charge points, like the energy devices below, get no lvl, opt, icon or
                        // readonly attributes and no central-unit filter.
                        foreach (TTCPConnector cp in cpConnectors.Values)
                        {
                            writer.WriteStartElement("ITEM");
                            writer.WriteAttributeString("cen", cp.Centrale + "");
                            writer.WriteAttributeString("fnc", $"{((int)nbtfile.doip.TTDevice.TTSetType.TENERGY_TYPE_CP)}");
                            writer.WriteAttributeString("ld", cp.Address.mNr + "");
                            writer.WriteAttributeString("name", getDisplayDeviceName.Invoke(cp));
                            writer.WriteAttributeString("brandType", cp.BrandType + "");
                            writer.WriteAttributeString("serialType", cp.SerialType + "");
                            // PowerPhase is written as its enum's integer value, not its name.
                            writer.WriteAttributeString("phase", $"{((int)cp.PowerPhase)}");
                            writer.WriteEndElement();
                        }
                        writer.WriteEndElement();
                        writer.WriteEndElement();

                        //Solar panels
                        writer.WriteStartElement("PAGE");
                        writer.WriteAttributeString("naam", "inverter");
                        writer.WriteAttributeString("src", "");
                        writer.WriteStartElement("ITEMS");
                        foreach (TTSolarPanelDevice pv in solarPanels.Values)
                        {
                            writer.WriteStartElement("ITEM");
                            writer.WriteAttributeString("cen", pv.Centrale + "");
                            writer.WriteAttributeString("fnc", $"{((int)nbtfile.doip.TTDevice.TTSetType.TENERGY_TYPE_PV)}");
                            writer.WriteAttributeString("ld", pv.Address.mNr + "");
                            writer.WriteAttributeString("name", getDisplayDeviceName.Invoke(pv));
                            writer.WriteEndElement();
                        }
                        // Smart batteries share the inverter page with solar panels; fnc is the
                        // only thing that tells them apart.
                        foreach (TTSmartBatteryDevice battery in smartBatteries.Values)
                        {
                            writer.WriteStartElement("ITEM");
                            writer.WriteAttributeString("cen", battery.Centrale + "");
                            writer.WriteAttributeString("fnc", $"{((int)nbtfile.doip.TTDevice.TTSetType.TENERGY_TYPE_SB)}");
                            writer.WriteAttributeString("ld", battery.Address.mNr + "");
                            writer.WriteAttributeString("name", getDisplayDeviceName.Invoke(battery));
                            writer.WriteEndElement();
                        }
                        writer.WriteEndElement();
                        writer.WriteEndElement();

                        //Climate Control
                        writer.WriteStartElement("PAGE");
                        writer.WriteAttributeString("naam", "climatecontrol");
                        writer.WriteAttributeString("src", "");
                        writer.WriteStartElement("ITEMS");
                        // Takes controlled temperature sensors whether or not they have a measured
                        // value; nomeasurement below records which case applies.
                        foreach (TTSensor sens in sensors.Values.Where(x => x.IsTemperatureSensor())
                                                        .Where(x => x.IsControlled() == true))
                        {
                            writer.WriteStartElement("ITEM");
                            writer.WriteAttributeString("cen", sens.Centrale + "");

                            writer.WriteAttributeString("fnc", ((int)TTDevice.TTSetType.TVAC_TYPE_CTRL).ToString() + "");
                            writer.WriteAttributeString("ld", sens.Address.mNr.ToString() + "");
                            writer.WriteAttributeString("name", getDisplayDeviceName.Invoke(sens));
                            writer.WriteAttributeString("outputType", sens.GetHeatingOutputType().ToString());

                            // Heating is offered only when the permission flag and the sensor's
                            // heating capability both hold, and cooling likewise. Venting, drying
                            // and auto mode come from their flags alone.
                            writer.WriteAttributeString("allowHeating", (sens.AllowHeating && sens.IsHeating()).ToString());
                            writer.WriteAttributeString("allowCooling", (sens.AllowCooling && sens.IsCooling()).ToString());
                            writer.WriteAttributeString("allowVenting", (sens.AllowVentilation).ToString());
                            writer.WriteAttributeString("allowDrying", (sens.AllowDry).ToString());
                            writer.WriteAttributeString("allowAutoMode", (sens.ExternalAutoMode).ToString());

                            writer.WriteAttributeString("nomeasurement", (!sens.HasMeasuredValue) + "");

                            writer.WriteEndElement();
                        }
                        writer.WriteEndElement();
                        writer.WriteEndElement();

                        writer.WriteStartElement("PAGE");
                        writer.WriteAttributeString("naam", "presetcontrol");
                        writer.WriteAttributeString("src", "");
                        writer.WriteStartElement("ITEMS");
                        // Takes controlled sensors that are not temperature sensors. They share
                        // the control fnc value with the climate page but carry only identity and
                        // name.
                        foreach (TTSensor sens in sensors.Values.Where(x => !x.IsTemperatureSensor())
                                                        .Where(x => x.IsControlled() == true))
                        {
                            writer.WriteStartElement("ITEM");
                            writer.WriteAttributeString("cen", sens.Centrale + "");
                            writer.WriteAttributeString("fnc", ((int)TTDevice.TTSetType.TVAC_TYPE_CTRL).ToString() + "");
                            writer.WriteAttributeString("ld", sens.Address.mNr.ToString() + "");
                            writer.WriteAttributeString("name", getDisplayDeviceName.Invoke(sens));
                            writer.WriteEndElement();
                        }
                        writer.WriteEndElement();
                        writer.WriteEndElement();

                        // No ITEMS element is opened on this page, so each ITEM below is a direct
                        // child of PAGE, and a single WriteEndElement closes it. Items appear in
                        // the order of these calls, one dictionary after another.
                        writer.WriteStartElement("PAGE");
                        writer.WriteAttributeString("naam", "functions");
                        writer.WriteAttributeString("src", "");
                        // nameStyle keeps its default of 0 in every call here, so names are the
                        // plain display names.
                        WriteFunction(localmoods, writer, getDisplayDeviceName);
                        WriteFunction(timedLocalMoods, writer, getDisplayDeviceName);
                        WriteFunction(tunableWhites, writer, getDisplayDeviceName);
                        WriteFunction(tunableWhiteGroups, writer, getDisplayDeviceName);
                        WriteFunction(rgbs, writer, getDisplayDeviceName);
                        WriteFunction(rgbGroups, writer, getDisplayDeviceName);
                        WriteFunction(constantLightControls, writer, getDisplayDeviceName);
                        WriteFunction(ventilationControllers, writer, getDisplayDeviceName);
                        WriteFunction(ventilations, writer, getDisplayDeviceName);
                        WriteFunction(daylightCurves, writer, getDisplayDeviceName);
                        WriteFunction(astroClocks, writer, getDisplayDeviceName);
                        // General moods are written inline. Their ld comes from Address.mNr
                        // instead of Load, and their names skip the invalid-character filter that
                        // WriteFunction applies.
                        foreach (TTGeneralMood gm in Generalmoods.Values)
                        {
                            writer.WriteStartElement("ITEM");
                            writer.WriteAttributeString("cen", gm.Centrale + "");
                            writer.WriteAttributeString("fnc", gm.Fnc + "");
                            writer.WriteAttributeString("ld", gm.Address.mNr.ToString());
                            writer.WriteAttributeString("lvl", "0");
                            writer.WriteAttributeString("opt", "0");
                            writer.WriteAttributeString("icon", "0");
                            writer.WriteAttributeString("name", getDisplayDeviceName.Invoke(gm));
                            writer.WriteAttributeString("readonly", "false");
                            writer.WriteEndElement();
                        }
                        WriteFunction(timedFncs, writer, getDisplayDeviceName);
                        WriteFunction(steps, writer, getDisplayDeviceName);
                        WriteFunction(motionDetectors, writer, getDisplayDeviceName);
                        WriteFunction(flags, writer, getDisplayDeviceName);
                        WriteFunction(conditions, writer, getDisplayDeviceName);
                        WriteFunction(ifElseFncs, writer, getDisplayDeviceName);
                        WriteFunction(processfncs, writer, getDisplayDeviceName);
                        WriteFunction(fanFncs, writer, getDisplayDeviceName);
                        WriteFunction(messages, writer, getDisplayDeviceName);
                        WriteFunction(alarms, writer, getDisplayDeviceName);
                        WriteFunction(emails, writer, getDisplayDeviceName);
                        WriteFunction(calculations, writer, getDisplayDeviceName);
                        WriteFunction(fans, writer, getDisplayDeviceName);
                        WriteFunction(fanCoilFncs, writer, getDisplayDeviceName);
                        WriteFunction(videoPhones, writer, getDisplayDeviceName);
                        WriteFunction(regimes, writer, getDisplayDeviceName);
                        WriteFunction(regimeGroups, writer, getDisplayDeviceName);
                        WriteFunction(clockTables, writer, getDisplayDeviceName);
                        // Dim groups are also written inline, without a readonly attribute and
                        // without the name filter.
                        foreach (KeyValuePair<int, TTDimGroup> dg in dimgrps)
                        {
                            writer.WriteStartElement("ITEM");
                            writer.WriteAttributeString("cen", dg.Value.Centrale + "");
                            writer.WriteAttributeString("fnc", dg.Value.Fnc + "");
                            writer.WriteAttributeString("ld", dg.Value.Load + "");
                            writer.WriteAttributeString("lvl", "0");
                            writer.WriteAttributeString("opt", "0");
                            writer.WriteAttributeString("icon", "0");
                            writer.WriteAttributeString("name", getDisplayDeviceName.Invoke(dg.Value));
                            writer.WriteEndElement();
                        }
                        // A single end closes the functions PAGE, since it has no ITEMS wrapper.
                        writer.WriteEndElement();

                        //GuiTables
                        writer.WriteStartElement("PAGE");
                        writer.WriteAttributeString("naam", "guitables");
                        writer.WriteAttributeString("src", "");
                        writer.WriteStartElement("ITEMS");

                        // Names come from the GUI table's own GetName, not from
                        // getDisplayDeviceName.
                        foreach (var gui in guiTable.Values)
                        {
                            writer.WriteStartElement("ITEM");
                            writer.WriteAttributeString("cen", gui.Address.CentralUnit + "");
                            writer.WriteAttributeString("fnc", gui.Address.mFnc + "");
                            writer.WriteAttributeString("ld", gui.Address.mNr + "");
                            writer.WriteAttributeString("name", gui.GetName());
                            writer.WriteEndElement();
                        }

                        writer.WriteEndElement();
                        writer.WriteEndElement();

                        writer.WriteStartElement("PAGE");
                        writer.WriteAttributeString("naam", "interfaces");
                        writer.WriteAttributeString("src", "");
                        foreach (InputInterface inputInterface in inputInterfaces.Values)
                        {
                            // Only input interfaces of this central unit with a nonzero TDS get an
                            // INTERFACE element.
                            if (inputInterface.BusAddress.CentralUnit == centralUnit.Nr && (inputInterface.GetTDS() != 0))
                            {
                                writer.WriteStartElement("INTERFACE");
                                writer.WriteAttributeString("name", inputInterface.Name);
                                writer.WriteAttributeString("centrale", inputInterface.BusAddress.CentralUnit + "");
                                writer.WriteAttributeString("bus", inputInterface.BusAddress.Autobus + "");
                                writer.WriteAttributeString("adres", inputInterface.BusAddress.AutobusAddress + "");
                                writer.WriteAttributeString("tds", inputInterface.GetTDS() + "");
                                int index = 1;
                                // index is 2 for THOWVISION_ABC, THOWVISION_8C and FCH, and 1 for
                                // every other kind.
                                switch (inputInterface.Kind)
                                {
                                    case Interfaces.CYLADEX_THOWVISION_ABC:
                                    case Interfaces.CYLADEX_THOWVISION_8C:
                                    case Interfaces.CYLADEX_FCH:
                                        index = 2;
                                        break;
                                }
                                writer.WriteAttributeString("index", index + "");
                                writer.WriteEndElement();
                            }
                        }
                        foreach (OutputInterface oi in outputInterfaces.Values)
                        {
                            if (oi.BusAddress.CentralUnit == centralUnit.Nr)
                            {
                                int tds = oi.getTDS();
                                bool writeit = true;
                                // A THSN2_O is listed only when a partner interface has at least
                                // one dimmer with Option false. The partner is the first output
                                // interface whose BusAddress hash code is one less than this
                                // one's.
                                if (oi.Kind == Interfaces.CYLADEX_THSN2_O)
                                {
                                    writeit = false;
                                    nbtfile.doip.interfaces.OutputInterface p = outputInterfaces.Values.Where(x => x.BusAddress.GetHashCode() == oi.BusAddress.GetHashCode() - 1).FirstOrDefault();
                                    // Stops at the first dimmer with Option false; a partner with
                                    // no dimmers leaves writeit false.
                                    for (int v = 0; v < p.mDimmers.Count; v++)
                                    {
                                        if (p.mDimmers.Values[v].Option == false)
                                        {
                                            writeit = true;
                                            break;
                                        }
                                    }
                                }
                                if (writeit)
                                {
                                    writer.WriteStartElement("INTERFACE");
                                    writer.WriteAttributeString("name", oi.Name);
                                    writer.WriteAttributeString("centrale", oi.BusAddress.CentralUnit + "");
                                    writer.WriteAttributeString("bus", oi.BusAddress.Autobus + "");
                                    writer.WriteAttributeString("adres", oi.BusAddress.AutobusAddress + "");
                                    writer.WriteAttributeString("tds", tds + "");
                                    int index = 1;
                                    // THSN2_O interfaces that pass are marked index 2, and every
                                    // other output interface gets 1.
                                    if (oi.Kind == Interfaces.CYLADEX_THSN2_O)
                                    {
                                        index = 2;
                                    }
                                    writer.WriteAttributeString("index", index + "");
                                    writer.WriteEndElement();
                                }
                            }
                        }
                        // The first end closes the interfaces PAGE and the second closes PAGES, so
                        // the user-table page that follows is a direct child of HUIS rather than
                        // of PAGES.
                        writer.WriteEndElement();
                        writer.WriteEndElement();

                        writer.WriteStartElement("PAGE");
                        writer.WriteAttributeString("naam", "User table");
                        writer.WriteAttributeString("src", "");
                        // UserTable writes itself into this PAGE, so its layout is set by
                        // WriteToXml.
                        userTable.WriteToXml(writer);
                        writer.WriteEndElement();


                        // Closes HUIS with an explicit end tag, leaving nothing open for
                        // WriteEndDocument. Flush pushes all output into the StringWriter before
                        // its text is read below.
                        writer.WriteFullEndElement();
                        writer.WriteEndDocument();
                        writer.Flush();

                        var deviceName = j.Table.GetName();
                        // The metadata gets the device name plus ".xml" as file name; tdsNumber is
                        // the same for every document of this call.
                        var metadata = _yamlMetadataWriter.GetMetadata(deviceName, j.BusAddress, tdsNumber, deviceName + ".xml", null);

                        // The declaration says utf-16 because of the StringWriter, and Replace
                        // rewrites it to utf-8. Replace works on the whole text, so the same
                        // sequence anywhere in a name or attribute value changes too.
                        c.Add(new SerializedGuiConfigResult(j.BusAddress, deviceName, str.ToString().Replace("utf-16", "utf-8"), metadata, null));
                    }
                }
            }
            return c;
        }

        /// <summary>
        /// Writes one ITEM per dictionary entry, in enumeration order, with cen, fnc and ld from
        /// the device's Centrale, Fnc and Load and with lvl, opt and icon fixed at zero. nameStyle
        /// 1 prefixes the name with address and load, as in "(address/12): name"; any other value
        /// uses the display name alone. An empty dictionary writes nothing.
        /// </summary>
        void WriteFunction<T>(IDictionary<int, T> lijst, XmlWriter writer, Func<TTDevice, string> getDisplayDeviceName, int nameStyle = 0)
            where T : TTDevice
        {
            foreach (KeyValuePair<int, T> tmd in lijst)
            {
                writer.WriteStartElement("ITEM");
                writer.WriteAttributeString("cen", tmd.Value.Centrale.ToString());
                writer.WriteAttributeString("fnc", tmd.Value.Fnc.ToString());
                writer.WriteAttributeString("ld", tmd.Value.Load.ToString());
                writer.WriteAttributeString("lvl", "0");
                writer.WriteAttributeString("opt", "0");
                writer.WriteAttributeString("icon", "0");
                string name;
                if (nameStyle == 1)
                {
                    name = "(" + tmd.Value.Address + "/" + tmd.Value.Load + "): " + getDisplayDeviceName.Invoke(tmd.Value);
                }
                else
                {
                    name = getDisplayDeviceName.Invoke(tmd.Value);
                }

                // With default settings XmlWriter checks characters and throws on any outside the
                // XML range, so one bad name would abort the whole document. The warning quotes
                // the name before it is cleaned.
                if (name.Any(c => XmlConvert.IsXmlChar(c) == false))
                {
                    _inner.OnNext(new LogEntry(Origin.Serializer, "Write diagnostics Config", this.GetType().Name, $"Invalid XML character found in device name '{name}'", LogLevel.Warn));
                }
                // Each invalid char becomes '?', so "A" + U+0001 + "B" gives "A?B". IsXmlChar
                // rejects surrogate halves, so a character outside the Basic Multilingual Plane
                // turns into "??".
                name = new string(name.Select(c => XmlConvert.IsXmlChar(c) ? c : '?').ToArray());

                writer.WriteAttributeString("name", name);
                // Local moods also get toggle_enabled. The cast assumes that every device with
                // this Fnc is a TTLocalMood.
                if (tmd.Value.Fnc == (int)TTDevice.TTSetType.TYPE_LOCALMOOD)
                {
                    TTLocalMood mood = tmd.Value as TTLocalMood;
                    writer.WriteAttributeString("toggle_enabled", mood.Toggle.ToString());
                }
                writer.WriteEndElement();
            }
        }
        /// <summary>
        /// Writes one ITEM per button from index p up to InpCount, both one-based and inclusive,
        /// and writes nothing when p exceeds InpCount. The label comes from the button found by
        /// position. The item is written only when some button in mButtons has Load equal to
        /// InpStart + index - 1, and that button decides fnc.
        /// </summary>
        void WriteButtonsToDiagnostics(InputInterface ii, int p, XmlWriter writer)
        {
            string name = "";
            for (int ab = p; ab <= ii.InpCount; ab++)
            {
                TTButton t = ii.GetButtonAtIndex(ab - 1);
                if (t != null)
                {
                    // serial combines the absolute load with the local position: InpStart 100 at
                    // index 6 gives "105 (" + bus address + "/6)".
                    string serial = (ii.InpStart + ab - 1) + " (" + ii.BusAddress + "/" + ab + ")";
                    // Blank info text falls back to the interface name plus the one-based
                    // IndexOnInterface, with the number left out for motion detectors; otherwise
                    // the trimmed info text is used.
                    if (t.GetInfo().Trim().Equals(""))
                    {
                        name = serial + ": " + ii.Name + (t is MotionDetectorButton ? "" : ": " + ((t.IndexOnInterface) + 1));
                    }
                    else
                    {
                        name = serial + ": " + t.GetInfo().Trim();
                    }
                    int templd = ii.InpStart + ab - 1;
                    // Any exception from the lookup or from writing is swallowed, and the loop
                    // goes on with the next index.
                    try
                    {
                        // Buttons are matched here by Load, not by position. Null entries are
                        // skipped, and no match means no item for this index.
                        TTButton b = ii.mButtons.Where(x => x.Value != null).Where(x => x.Value.Load == templd).Select(x => x.Value).FirstOrDefault();
                        if (b == null)
                        {
                            continue;
                        }
                        writer.WriteStartElement("ITEM");
                        writer.WriteAttributeString("cen", ii.BusAddress.CentralUnit.ToString() + "");
                        // Digital inputs and motion detectors get the digital-input type; every
                        // other button gets the button type.
                        if (b.IsDigitalInput || b is MotionDetectorButton)
                        {
                            writer.WriteAttributeString("fnc", "" + ((int)TTDevice.TTSetType.TINP_TYPE_DINP) + "");
                        }
                        else
                        {
                            writer.WriteAttributeString("fnc", "" + ((int)TTDevice.TTSetType.TINP_TYPE_BUTTON) + "");
                        }
                        writer.WriteAttributeString("ld", templd + "");
                        writer.WriteAttributeString("lvl", "0");
                        writer.WriteAttributeString("opt", "0");
                        writer.WriteAttributeString("icon", "0");
                        writer.WriteAttributeString("readonly", "true");
                        writer.WriteAttributeString("name", name);
                        writer.WriteEndElement();
                    }
                    catch (Exception e)
                    {

                    }
                }
            }
        }
        /// <summary>
        /// Completes the log stream so subscribers receive OnCompleted; nothing else is released
        /// here.
        /// </summary>
        public void Dispose() => _inner.OnCompleted();

    }
}
