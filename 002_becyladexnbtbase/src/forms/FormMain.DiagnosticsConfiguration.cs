/*
 * Builds the diagnostics device table from an XML configuration file stored on the active central
 * unit. ReadXML asks the central unit's configuration-file service for configuration entries,
 * downloads the first one and parses it as an XmlDocument. It fills the shared dTabel: four bus
 * flags from the HUIS element, then one diagnostic device per ITEM and one TTInterface per
 * INTERFACE inside each PAGE element. The PAGE's "naam" attribute picks which attributes are read
 * and which device class is built. Most devices get a lambda instead of a fixed service, so they
 * look up the active central unit's TdsCentralUnitService each time they need it.
 */
using System.Collections.Generic;
using System.Linq;
using System.Xml;
using be.cyladex.connection.Interfaces;
using be.cyladex.g3.proto.endpoints;
using be.cyladex.nbtbase.forms.diagnostics.Components;
using be.cyladex.nbtbase.constants;

namespace be.cyladex.nbtbase.forms
{
    public partial class FormMain : System.Windows.Forms.Form
    {
        /// <summary>
        /// Adds to dTabel and does not clear it first, so earlier contents stay. Errors before the
        /// page loop propagate to the caller: no configuration entries, a download failure,
        /// malformed XML, a missing HUIS element or a missing bus attribute. Inside the page loop,
        /// a bad ITEM or INTERFACE is caught and skipped on its own. A PAGE without "naam" also
        /// propagates, and devices from earlier pages stay in dTabel.
        /// </summary>
        private async System.Threading.Tasks.Task ReadXML()
        {
            // This gateway is resolved once and is used only to download the file. The devices
            // built below do not capture it. Their lambdas repeat this lookup when called, so they
            // follow whichever central unit is active at that moment.
            var gateway = be.cyladex.nbtbase.WorkspaceContext.ProsoftWorkspaceContext.Current.GetCentralConnectionService(be.cyladex.nbtbase.WorkspaceContext.ProsoftWorkspaceContext.Current.ActiveCentralUnit.SerialNumber);
            // The string argument is passed to the service as is. An empty result list is handled
            // just below.
            List<ConfigurationInfo> result = await gateway.TdsCentralUnitService.ConfigurationFile.GetConfigurationsInfoAsync("15011");
            // An empty list means the central unit holds no matching configuration. The error is
            // written to the workspace log before the exception is thrown, so the log records the
            // reason even if the caller only shows a generic failure.
            if (result.Count == 0)
            {
                be.cyladex.nbtbase.WorkspaceContext.ProsoftWorkspaceContext.Current.WriteLog(new be.cyladex.nbtbase.classes.LogEntry(be.cyladex.nbtbase.classes.Origin.DIAGNOSTIC, "Diagnostics", "LocalCentralConnection", "Failed to open diagnostics. No diagnostics configuration on CU", be.cyladex.nbtbase.classes.LogLevel.Error));
                throw new System.Exception("Failed to open diagnostics. No diagnostics configuration on CU");
            }
            using System.IO.MemoryStream reader = new(((await gateway.TdsCentralUnitService.ConfigurationFile.GetConfigurationFileAsync(result.First().Address))).FileContent);
            using System.Xml.XmlTextReader xmlReader = new(reader);
            // With no resolver, the reader does not fetch external resources such as DTDs or
            // entities that the downloaded file refers to.
            xmlReader.XmlResolver = null;

            System.Xml.XmlDocument document = new();
            // Malformed XML makes Load throw an XmlException. This happens outside any try block,
            // so it leaves ReadXML before dTabel is touched.
            document.Load(xmlReader);
            // Only the first HUIS element is used. If the document has none, Item(0) returns null
            // and reading Attributes throws, which aborts the whole load.
            System.Xml.XmlNodeList HUIS = document.GetElementsByTagName("HUIS");
            System.Xml.XmlNamedNodeMap item = HUIS.Item(0).Attributes;
            // Reads attributes bus1 to bus4 into mBussen[0] to mBussen[3]. For example, k = 2
            // reads "bus3" into mBussen[2]. bool.Parse accepts "true" or "false" in any letter
            // case, and anything else throws FormatException. A missing attribute makes
            // GetNamedItem return null and Value throw. Neither error is caught here.
            for (int k = 0; k < 4; k++)
            {
                dTabel.mBussen[k] = bool.Parse(item.GetNamedItem("bus" + (k + 1).ToString()).Value);
            }
            // The HUIS variable is reused to hold every PAGE element in the document, at any
            // depth.
            HUIS = document.GetElementsByTagName("PAGE");
            for (int i = 0; i < HUIS.Count; i++)
            {
                item = HUIS[i].Attributes;
                // "naam" decides how every ITEM on this page is read. This read is outside the
                // per-item try, so a PAGE without it aborts the load after earlier pages have
                // already been added.
                string text = item.GetNamedItem("naam").Value;
                // GetElementsByTagName on an element returns every ITEM descendant in document
                // order, not only direct children.
                System.Xml.XmlNodeList elementsByTagName = ((System.Xml.XmlElement)HUIS[i]).GetElementsByTagName("ITEM");
                for (int j = 0; j < elementsByTagName.Count; j++)
                {
                    // These locals are reset for each ITEM, so a value parsed for one item never
                    // carries over to the next.
                    byte cen = 0;
                    byte fnc = 0;
                    short ld = 0;
                    string name = null;
                    byte opt = 0;
                    System.Xml.XmlNamedNodeMap attributes = elementsByTagName[j].Attributes;
                    // One try covers all parsing of a single ITEM. Any exception, such as a
                    // missing attribute (null from GetNamedItem), a non-numeric value or a value
                    // outside the target type's range, skips this item silently. Nothing is
                    // logged. Processing continues with the next ITEM.
                    try
                    {
                        // Each case handles one page name. An ITEM on a page whose name matches no
                        // case adds nothing.
                        switch (text)
                        {
                            case "relais":
                                // byte.Parse accepts 0 to 255, so a "cen" of "256" throws
                                // OverflowException and the item is skipped. "ld" goes through
                                // short.Parse, which accepts -32768 to 32767.
                                cen = byte.Parse(attributes.GetNamedItem("cen").Value);
                                fnc = byte.Parse(attributes.GetNamedItem("fnc").Value);
                                ld = short.Parse(attributes.GetNamedItem("ld").Value);
                                name = attributes.GetNamedItem("name").Value;
                                _ = System.Threading.Thread.CurrentThread;
                                // The lambda body runs each time the device asks for its service,
                                // not here. It re-reads ProsoftWorkspaceContext.Current and
                                // ActiveCentralUnit on every call. The same pattern is used for
                                // every other device that takes a service factory.
                                TTRelayDiagDevice tTRelayDiagDevice = new TTRelayDiagDevice(name, cen, fnc, ld, () =>
                                {
                                    return be.cyladex.nbtbase.WorkspaceContext.ProsoftWorkspaceContext.Current.GetCentralConnectionService(be.cyladex.nbtbase.WorkspaceContext.ProsoftWorkspaceContext.Current.ActiveCentralUnit.SerialNumber).TdsCentralUnitService;
                                });
                                // The device is added only after all of its attributes have
                                // parsed. A failed item therefore leaves nothing behind in dTabel.
                                dTabel.AddDevice(tTRelayDiagDevice);
                                break;
                            case "dimmers":
                                {
                                    cen = byte.Parse(attributes.GetNamedItem("cen").Value);
                                    fnc = byte.Parse(attributes.GetNamedItem("fnc").Value);
                                    ld = short.Parse(attributes.GetNamedItem("ld").Value);
                                    name = attributes.GetNamedItem("name").Value;
                                    TTDimmerDiagDevice tTDimmerDiagDevice = new TTDimmerDiagDevice(name, cen, fnc, ld, () =>
                                    {
                                        return be.cyladex.nbtbase.WorkspaceContext.ProsoftWorkspaceContext.Current.GetCentralConnectionService(be.cyladex.nbtbase.WorkspaceContext.ProsoftWorkspaceContext.Current.ActiveCentralUnit.SerialNumber).TdsCentralUnitService;
                                    });
                                    // Unlike the other cases, the dimmer is added before its
                                    // DIMMER child is read. If parsing the DIMMER or a BALLAST
                                    // then throws, the catch leaves the dimmer in dTabel with no
                                    // DaliDimmer assigned.
                                    dTabel.AddDevice(tTDimmerDiagDevice);
                                    XmlNodeList elementsByTagName4 = ((System.Xml.XmlElement)elementsByTagName[j]).GetElementsByTagName("DIMMER");
                                    // XmlNodeList.Item returns null when the list is empty.
                                    // xmlNode is only dereferenced inside the Count check below,
                                    // and only the first DIMMER is used.
                                    XmlNode xmlNode = elementsByTagName4.Item(0);
                                    if (elementsByTagName4.Count > 0)
                                    {
                                        XmlNamedNodeMap attributes2 = xmlNode.Attributes;
                                        _ = int.Parse(attributes2.GetNamedItem("index").Value);
                                        // "type" is optional. When it is absent, BallastType keeps
                                        // whatever default DaliDimmer gives it. When present, it
                                        // must parse as a byte (0 to 255).
                                        string text2 = ((attributes2.GetNamedItem("type") != null) ? attributes2.GetNamedItem("type").Value : null);
                                        be.cyladex.dalitable.dalitable.DaliDimmer daliDimmer = new be.cyladex.dalitable.dalitable.DaliDimmer();
                                        if (text2 != null)
                                        {
                                            daliDimmer.BallastType = byte.Parse(text2);
                                        }
                                        // Each BALLAST under the first DIMMER needs an integer
                                        // "address" and a "name". For example, address="3"
                                        // name="Hall" calls AddBallastAddress(3, "Hall"). The
                                        // search is recursive, so BALLAST elements nested deeper
                                        // under the DIMMER are included too.
                                        foreach (XmlNode item2 in ((System.Xml.XmlElement)xmlNode).GetElementsByTagName("BALLAST"))
                                        {
                                            XmlAttributeCollection attributes3 = item2.Attributes;
                                            int num = int.Parse(attributes3.GetNamedItem("address").Value);
                                            string name2 = attributes3.GetNamedItem("name").Value;
                                            daliDimmer.AddBallastAddress(num, name2);
                                        }
                                        // The DaliDimmer is attached only after every BALLAST has
                                        // parsed. A failure part way through leaves the device
                                        // without any DaliDimmer, not with a partial one.
                                        tTDimmerDiagDevice.DaliDimmer = daliDimmer;
                                    }
                                    break;
                                }
                            case "inputs":
                                {
                                    cen = byte.Parse(attributes.GetNamedItem("cen").Value);
                                    fnc = byte.Parse(attributes.GetNamedItem("fnc").Value);
                                    ld = short.Parse(attributes.GetNamedItem("ld").Value);
                                    name = attributes.GetNamedItem("name").Value;
                                    // Digital inputs are built from the address and name only.
                                    // Unlike most other devices, they get no service factory.
                                    TTDigitalInputDiagDeviceTTOnOffDevice tTDigitalInputDiagDeviceTTOnOffDevice = new TTDigitalInputDiagDeviceTTOnOffDevice(name, cen, fnc, ld);
                                    dTabel.AddDevice(tTDigitalInputDiagDeviceTTOnOffDevice);
                                    break;
                                }
                            case "sensors":
                                {
                                    cen = byte.Parse(attributes.GetNamedItem("cen").Value);
                                    fnc = byte.Parse(attributes.GetNamedItem("fnc").Value);
                                    ld = short.Parse(attributes.GetNamedItem("ld").Value);
                                    // Sensors also need "opt". It selects below which constructor
                                    // is used and which extra attributes are required.
                                    opt = byte.Parse(attributes.GetNamedItem("opt").Value);
                                    name = attributes.GetNamedItem("name").Value;
                                    TTAnaInput tTAnaInput;
                                    // Only opt 7 and 102, and the pulse-counting group, read extra
                                    // attributes. Every other value, listed or caught by default,
                                    // uses the four-argument constructor, so unknown opt codes
                                    // still produce a sensor.
                                    switch (opt)
                                    {
                                        case 1:
                                        case 6:
                                        case 12:
                                        case 101:
                                        case 104:
                                        case 105:
                                        case 106:
                                            tTAnaInput = new TTAnaInput(name, cen, ld, opt);
                                            break;
                                        case 2:
                                            tTAnaInput = new TTAnaInput(name, cen, ld, opt);
                                            break;
                                        case 7:
                                        case 102:
                                            {
                                                // For opt 7 or 102, the attributes min, max, unit,
                                                // dec and sign are all required, and floats are
                                                // parsed with the current culture's number format.
                                                // For example, min="0" max="100" unit="%" dec="1"
                                                // sign="0" gives TTAnaInput(name, cen, ld, opt, 0,
                                                // 1, 0f, 100f, "%"). Note that signed is passed
                                                // before numDecimals.
                                                float minVal = float.Parse(attributes.GetNamedItem("min").Value);
                                                float maxVal = float.Parse(attributes.GetNamedItem("max").Value);
                                                string unit = attributes.GetNamedItem("unit").Value;
                                                int numDecimals = int.Parse(attributes.GetNamedItem("dec").Value);
                                                int signed = int.Parse(attributes.GetNamedItem("sign").Value);
                                                tTAnaInput = new TTAnaInput(name, cen, ld, opt, signed, numDecimals, minVal, maxVal, unit);
                                                break;
                                            }
                                        case 8:
                                        case 9:
                                        case 21:
                                        case 23:
                                        case 24:
                                        case 25:
                                        case 26:
                                        case 27:
                                        case 28:
                                        case 29:
                                        case 30:
                                        case 31:
                                        case 32:
                                            {
                                                // This group needs seven attributes: pulsperunit,
                                                // unit, rtunit, dec, showRealTime, rtunitsperunit
                                                // and timebase. If any is missing or malformed, the
                                                // whole sensor is skipped. The constructor takes
                                                // them in a different order from the XML reads:
                                                // numDecimals2 comes after realTimeUnit.
                                                int pulsPerUnit = int.Parse(attributes.GetNamedItem("pulsperunit").Value);
                                                string unit2 = attributes.GetNamedItem("unit").Value;
                                                string realTimeUnit = attributes.GetNamedItem("rtunit").Value;
                                                int numDecimals2 = int.Parse(attributes.GetNamedItem("dec").Value);
                                                bool showRealTime = bool.Parse(attributes.GetNamedItem("showRealTime").Value);
                                                int realTimeUnitsPerUnit = int.Parse(attributes.GetNamedItem("rtunitsperunit").Value);
                                                int timebase = int.Parse(attributes.GetNamedItem("timebase").Value);
                                                tTAnaInput = new TTAnaInput(name, cen, ld, opt, pulsPerUnit, unit2, realTimeUnit, numDecimals2, showRealTime, realTimeUnitsPerUnit, timebase);
                                                break;
                                            }
                                        default:
                                            // Opt values not listed above fall back to the basic
                                            // constructor.
                                            tTAnaInput = new TTAnaInput(name, cen, ld, opt);
                                            break;
                                    }
                                    // Every successfully parsed sensor reaches this single
                                    // AddDevice call, whichever constructor built it.
                                    dTabel.AddDevice(tTAnaInput);
                                    break;
                                }
                            case "climatecontrol":
                                {
                                    cen = byte.Parse(attributes.GetNamedItem("cen").Value);
                                    fnc = byte.Parse(attributes.GetNamedItem("fnc").Value);
                                    ld = short.Parse(attributes.GetNamedItem("ld").Value);
                                    name = attributes.GetNamedItem("name").Value;
                                    _ = attributes.GetNamedItem("outputType").Value;
                                    // All five allow flags are required and must be "true" or
                                    // "false". "outputType" must also be present, or the item is
                                    // skipped.
                                    bool allowHeating = bool.Parse(attributes.GetNamedItem("allowHeating").Value);
                                    bool allowCooling = bool.Parse(attributes.GetNamedItem("allowCooling").Value);
                                    bool allowVenting = bool.Parse(attributes.GetNamedItem("allowVenting").Value);
                                    bool allowDrying = bool.Parse(attributes.GetNamedItem("allowDrying").Value);
                                    bool allowAutoMode = bool.Parse(attributes.GetNamedItem("allowAutoMode").Value);
                                    bool nomeasurement = false;
                                    // "nomeasurement" is optional and defaults to false. It is
                                    // parsed only when the attribute exists.
                                    XmlNode xmlNode2 = attributes.GetNamedItem("nomeasurement");
                                    if (xmlNode2 != null)
                                    {
                                        nomeasurement = bool.Parse(xmlNode2.Value);
                                    }
                                    // The five allow flags, the literal true and nomeasurement are
                                    // passed in that fixed order after the service factory.
                                    TTClimateControlDiagDevice tTClimateControlDiagDevice = new TTClimateControlDiagDevice(name, cen, fnc, ld, () =>
                                    {
                                        return be.cyladex.nbtbase.WorkspaceContext.ProsoftWorkspaceContext.Current.GetCentralConnectionService(be.cyladex.nbtbase.WorkspaceContext.ProsoftWorkspaceContext.Current.ActiveCentralUnit.SerialNumber).TdsCentralUnitService;
                                    }, allowHeating, allowCooling, allowVenting, allowDrying, allowAutoMode, true, nomeasurement);
                                    dTabel.AddDevice(tTClimateControlDiagDevice);
                                    break;
                                }
                            case "presetcontrol":
                                {
                                    cen = byte.Parse(attributes.GetNamedItem("cen").Value);
                                    fnc = byte.Parse(attributes.GetNamedItem("fnc").Value);
                                    ld = short.Parse(attributes.GetNamedItem("ld").Value);
                                    name = attributes.GetNamedItem("name").Value;
                                    TTPresetControlDiagDevice tTPresetControlDiagDevice = new TTPresetControlDiagDevice(name, cen, fnc, ld, () =>
                                    {
                                        return be.cyladex.nbtbase.WorkspaceContext.ProsoftWorkspaceContext.Current.GetCentralConnectionService(be.cyladex.nbtbase.WorkspaceContext.ProsoftWorkspaceContext.Current.ActiveCentralUnit.SerialNumber).TdsCentralUnitService;
                                    });
                                    dTabel.AddDevice(tTPresetControlDiagDevice);
                                    break;
                                }
                            case "motors":
                                {
                                    // Motors read "opt" in addition to the common attributes. All
                                    // five are required.
                                    cen = byte.Parse(attributes.GetNamedItem("cen").Value);
                                    fnc = byte.Parse(attributes.GetNamedItem("fnc").Value);
                                    opt = byte.Parse(attributes.GetNamedItem("opt").Value);
                                    ld = short.Parse(attributes.GetNamedItem("ld").Value);
                                    name = attributes.GetNamedItem("name").Value;
                                    // These defaults apply when the optional attribute is absent.
                                    // Sun and wind protection are off and run-time adjustment is
                                    // on. Each one is parsed only when present.
                                    bool hasSunProtection = false;
                                    bool hasWindProtection = false;
                                    bool autoAdjustRunTime = true;
                                    XmlNode xmlNode3 = attributes.GetNamedItem("hasSunProtection");
                                    if (xmlNode3 != null)
                                    {
                                        hasSunProtection = bool.Parse(xmlNode3.Value);
                                    }
                                    XmlNode xmlNode4 = attributes.GetNamedItem("hasWindProtection");
                                    if (xmlNode4 != null)
                                    {
                                        hasWindProtection = bool.Parse(xmlNode4.Value);
                                    }
                                    XmlNode xmlNode5 = attributes.GetNamedItem("autoAdjustRunTime");
                                    if (xmlNode5 != null)
                                    {
                                        autoAdjustRunTime = bool.Parse(xmlNode5.Value);
                                    }
                                    // This constructor takes ld before fnc, the reverse of the
                                    // other device constructors. The service factory also comes
                                    // last here.
                                    TTMotorDiagDevice tTMotorDiagDevice = new TTMotorDiagDevice(name, cen, ld, fnc, opt, hasSunProtection, hasWindProtection, autoAdjustRunTime, () =>
                                    {
                                        return be.cyladex.nbtbase.WorkspaceContext.ProsoftWorkspaceContext.Current.GetCentralConnectionService(be.cyladex.nbtbase.WorkspaceContext.ProsoftWorkspaceContext.Current.ActiveCentralUnit.SerialNumber).TdsCentralUnitService;
                                    });
                                    dTabel.AddDevice(tTMotorDiagDevice);
                                    break;
                                }
                            case "guitables":
                                {
                                    cen = byte.Parse(attributes.GetNamedItem("cen").Value);
                                    fnc = byte.Parse(attributes.GetNamedItem("fnc").Value);
                                    ld = short.Parse(attributes.GetNamedItem("ld").Value);
                                    name = attributes.GetNamedItem("name").Value;
                                    // GUI tables have no dedicated class. A plain TTDiagDevice is
                                    // built around a TTAdres of the same three address values,
                                    // with fixed 0, 0 and null for the remaining arguments.
                                    dTabel.AddDevice(new be.cyladex.nbtbase.diagnostics.Views.TTDiagDevice(name, new be.cyladex.nbtbase.classes.TTAdres(cen, fnc, ld), 0, 0, null));
                                    break;
                                }
                            case "audio zones":
                                {
                                    cen = byte.Parse(attributes.GetNamedItem("cen").Value);
                                    fnc = byte.Parse(attributes.GetNamedItem("fnc").Value);
                                    ld = short.Parse(attributes.GetNamedItem("ld").Value);
                                    name = attributes.GetNamedItem("name").Value;
                                    TTAudioControlDiagDevice tTAudioControlDiagDevice = new TTAudioControlDiagDevice(name, cen, fnc, ld, () =>
                                    {
                                        return be.cyladex.nbtbase.WorkspaceContext.ProsoftWorkspaceContext.Current.GetCentralConnectionService(be.cyladex.nbtbase.WorkspaceContext.ProsoftWorkspaceContext.Current.ActiveCentralUnit.SerialNumber).TdsCentralUnitService;
                                    });
                                    dTabel.AddDevice(tTAudioControlDiagDevice);
                                    break;
                                }
                            case "cp":
                                {
                                    cen = byte.Parse(attributes.GetNamedItem("cen").Value);
                                    fnc = byte.Parse(attributes.GetNamedItem("fnc").Value);
                                    ld = short.Parse(attributes.GetNamedItem("ld").Value);
                                    // "brandType" and "serialType" are required strings and are
                                    // passed to the device unchanged.
                                    string brand = attributes.GetNamedItem("brandType").Value;
                                    string serialType = attributes.GetNamedItem("serialType").Value;
                                    // "phase" is optional and defaults to PowerPhase.single. When
                                    // present, its integer is cast straight to the enum, and the
                                    // cast does not check that the number names a defined member.
                                    PowerPhase powerPhase = PowerPhase.single;
                                    XmlNode xmlNode6 = attributes.GetNamedItem("phase");
                                    if (xmlNode6 != null)
                                    {
                                        powerPhase = (PowerPhase)int.Parse(xmlNode6.Value);
                                    }
                                    name = attributes.GetNamedItem("name").Value;
                                    TTCPDiagDevice tTCPDiagDevice = new TTCPDiagDevice(name, cen, fnc, ld, brand, serialType, powerPhase, () =>
                                    {
                                        return be.cyladex.nbtbase.WorkspaceContext.ProsoftWorkspaceContext.Current.GetCentralConnectionService(be.cyladex.nbtbase.WorkspaceContext.ProsoftWorkspaceContext.Current.ActiveCentralUnit.SerialNumber).TdsCentralUnitService;
                                    });
                                    dTabel.AddDevice(tTCPDiagDevice);
                                    break;
                                }
                            case "inverter":
                                {
                                    cen = byte.Parse(attributes.GetNamedItem("cen").Value);
                                    fnc = byte.Parse(attributes.GetNamedItem("fnc").Value);
                                    ld = short.Parse(attributes.GetNamedItem("ld").Value);
                                    name = attributes.GetNamedItem("name").Value;
                                    // Only fnc 81 (TTSolarPanelDiagDevice) and fnc 82
                                    // (TTSmartBatteryDiagDevice) produce a device. Any other fnc
                                    // on an inverter page parses without error but adds nothing.
                                    be.cyladex.nbtbase.forms.diagnostics.IDiagDevices iDiagDevices = null;
                                    if (fnc == 81)
                                    {
                                        iDiagDevices = new TTSolarPanelDiagDevice(name, cen, fnc, ld, () =>
                                        {
                                            return be.cyladex.nbtbase.WorkspaceContext.ProsoftWorkspaceContext.Current.GetCentralConnectionService(be.cyladex.nbtbase.WorkspaceContext.ProsoftWorkspaceContext.Current.ActiveCentralUnit.SerialNumber).TdsCentralUnitService;
                                        });
                                    }
                                    else if (fnc == 82)
                                    {
                                        iDiagDevices = new TTSmartBatteryDiagDevice(name, cen, fnc, ld, () =>
                                        {
                                            return be.cyladex.nbtbase.WorkspaceContext.ProsoftWorkspaceContext.Current.GetCentralConnectionService(be.cyladex.nbtbase.WorkspaceContext.ProsoftWorkspaceContext.Current.ActiveCentralUnit.SerialNumber).TdsCentralUnitService;
                                        });
                                    }
                                    // This null check is what silently drops inverter items whose
                                    // fnc matched neither value.
                                    if (iDiagDevices != null)
                                    {
                                        dTabel.AddDevice(iDiagDevices);
                                    }
                                    break;
                                }
                            case "functions":
                                {
                                    cen = byte.Parse(attributes.GetNamedItem("cen").Value);
                                    fnc = byte.Parse(attributes.GetNamedItem("fnc").Value);
                                    opt = byte.Parse(attributes.GetNamedItem("opt").Value);
                                    ld = short.Parse(attributes.GetNamedItem("ld").Value);
                                    name = attributes.GetNamedItem("name").Value;
                                    // Stays null for any fnc not handled by the switch below, and
                                    // the check after the switch then skips adding it.
                                    be.cyladex.nbtbase.diagnostics.Views.TTDiagDevice tTDiagDevice = null;
                                    switch (fnc)
                                    {
                                        case 8:
                                            {
                                                // "toggle_enabled" is optional. When it is missing,
                                                // day is true. When it is present, its parsed value
                                                // is used, so "false" gives false.
                                                bool day = attributes.GetNamedItem("toggle_enabled") == null || bool.Parse(attributes.GetNamedItem("toggle_enabled").Value);
                                                tTDiagDevice = new TTLocalMoodDiagDevice(name, cen, fnc, ld, day, () =>
                                                {
                                                    return be.cyladex.nbtbase.WorkspaceContext.ProsoftWorkspaceContext.Current.GetCentralConnectionService(be.cyladex.nbtbase.WorkspaceContext.ProsoftWorkspaceContext.Current.ActiveCentralUnit.SerialNumber).TdsCentralUnitService;
                                                });
                                                break;
                                            }
                                        case 14:
                                            tTDiagDevice = new TTRegimeDiagDevice(name, cen, fnc, ld, () =>
                                            {
                                                return be.cyladex.nbtbase.WorkspaceContext.ProsoftWorkspaceContext.Current.GetCentralConnectionService(be.cyladex.nbtbase.WorkspaceContext.ProsoftWorkspaceContext.Current.ActiveCentralUnit.SerialNumber).TdsCentralUnitService;
                                            });
                                            break;
                                        case 75:
                                            tTDiagDevice = new TTClockTableDiagDevice(name, cen, fnc, ld, () =>
                                            {
                                                return be.cyladex.nbtbase.WorkspaceContext.ProsoftWorkspaceContext.Current.GetCentralConnectionService(be.cyladex.nbtbase.WorkspaceContext.ProsoftWorkspaceContext.Current.ActiveCentralUnit.SerialNumber).TdsCentralUnitService;
                                            });
                                            break;
                                        case 10:
                                            tTDiagDevice = new TTGeneralMoodDiagDevice(name, cen, fnc, ld, () =>
                                            {
                                                return be.cyladex.nbtbase.WorkspaceContext.ProsoftWorkspaceContext.Current.GetCentralConnectionService(be.cyladex.nbtbase.WorkspaceContext.ProsoftWorkspaceContext.Current.ActiveCentralUnit.SerialNumber).TdsCentralUnitService;
                                            });
                                            break;
                                        case 3:
                                            tTDiagDevice = new TTProcessDiagDevice(name, cen, fnc, ld, () =>
                                            {
                                                return be.cyladex.nbtbase.WorkspaceContext.ProsoftWorkspaceContext.Current.GetCentralConnectionService(be.cyladex.nbtbase.WorkspaceContext.ProsoftWorkspaceContext.Current.ActiveCentralUnit.SerialNumber).TdsCentralUnitService;
                                            });
                                            break;
                                        case 4:
                                            tTDiagDevice = new TTIfThenElseDiagDevice(name, cen, fnc, ld, () =>
                                            {
                                                return be.cyladex.nbtbase.WorkspaceContext.ProsoftWorkspaceContext.Current.GetCentralConnectionService(be.cyladex.nbtbase.WorkspaceContext.ProsoftWorkspaceContext.Current.ActiveCentralUnit.SerialNumber).TdsCentralUnitService;
                                            });
                                            break;
                                        case 15:
                                            tTDiagDevice = new TTFlagDiagDevice(name, cen, fnc, ld, () =>
                                            {
                                                return be.cyladex.nbtbase.WorkspaceContext.ProsoftWorkspaceContext.Current.GetCentralConnectionService(be.cyladex.nbtbase.WorkspaceContext.ProsoftWorkspaceContext.Current.ActiveCentralUnit.SerialNumber).TdsCentralUnitService;
                                            });
                                            break;
                                        case 9:
                                            tTDiagDevice = new TTTimedLocalMoodDiagDevice(name, cen, fnc, ld, () =>
                                            {
                                                return be.cyladex.nbtbase.WorkspaceContext.ProsoftWorkspaceContext.Current.GetCentralConnectionService(be.cyladex.nbtbase.WorkspaceContext.ProsoftWorkspaceContext.Current.ActiveCentralUnit.SerialNumber).TdsCentralUnitService;
                                            });
                                            break;
                                        case 5:
                                            tTDiagDevice = new TTTimedFunctionDiagDevice(name, cen, fnc, ld, () =>
                                            {
                                                return be.cyladex.nbtbase.WorkspaceContext.ProsoftWorkspaceContext.Current.GetCentralConnectionService(be.cyladex.nbtbase.WorkspaceContext.ProsoftWorkspaceContext.Current.ActiveCentralUnit.SerialNumber).TdsCentralUnitService;
                                            });
                                            break;
                                        // Both fnc 220 and 42 build the same
                                        // TTTunableWhiteDiagDevice.
                                        case 220:
                                        case 42:
                                            tTDiagDevice = new TTTunableWhiteDiagDevice(name, cen, fnc, ld, () =>
                                            {
                                                return be.cyladex.nbtbase.WorkspaceContext.ProsoftWorkspaceContext.Current.GetCentralConnectionService(be.cyladex.nbtbase.WorkspaceContext.ProsoftWorkspaceContext.Current.ActiveCentralUnit.SerialNumber).TdsCentralUnitService;
                                            });
                                            break;
                                        // Both fnc 217 and 41 build the same TTRgbDiagDevice.
                                        case 217:
                                        case 41:
                                            tTDiagDevice = new TTRgbDiagDevice(name, cen, fnc, ld, () =>
                                            {
                                                return be.cyladex.nbtbase.WorkspaceContext.ProsoftWorkspaceContext.Current.GetCentralConnectionService(be.cyladex.nbtbase.WorkspaceContext.ProsoftWorkspaceContext.Current.ActiveCentralUnit.SerialNumber).TdsCentralUnitService;
                                            });
                                            break;
                                        case 26:
                                            // This device is built from name, cen and ld only. fnc
                                            // is not passed, and no service factory is given.
                                            tTDiagDevice = new be.cyladex.nbtbase.diagnostics.Views.TTDayLightCurveFunction(name, cen, ld);
                                            break;
                                        case 60:
                                            tTDiagDevice = new TTConditionDiagDevice(name, cen, fnc, ld, () =>
                                            {
                                                return be.cyladex.nbtbase.WorkspaceContext.ProsoftWorkspaceContext.Current.GetCentralConnectionService(be.cyladex.nbtbase.WorkspaceContext.ProsoftWorkspaceContext.Current.ActiveCentralUnit.SerialNumber).TdsCentralUnitService;
                                            });
                                            break;
                                        case 12:
                                            // The motion device gets the full address but no
                                            // service factory.
                                            tTDiagDevice = new TTMotionDiagDevice(name, cen, fnc, ld);
                                            break;
                                        case 18:
                                            tTDiagDevice = new TTVentilationControllerDiagDevice(name, cen, fnc, ld, () =>
                                              {
                                                  return be.cyladex.nbtbase.WorkspaceContext.ProsoftWorkspaceContext.Current.GetCentralConnectionService(be.cyladex.nbtbase.WorkspaceContext.ProsoftWorkspaceContext.Current.ActiveCentralUnit.SerialNumber).TdsCentralUnitService;
                                              }, ((x) =>
                                              {
                                                  // The second lambda maps a key to the matching
                                                  // device's Name in dTabel. The lookup runs when the
                                                  // lambda is called, not when it is created, so it
                                                  // can find devices added later in this load.
                                                  return dTabel.GetDevice(x).Name;
                                              }));
                                            break;
                                        case 59:
                                            tTDiagDevice = new TTAlarmDiagDevice(name, cen, fnc, ld, () =>
                                            {
                                                return be.cyladex.nbtbase.WorkspaceContext.ProsoftWorkspaceContext.Current.GetCentralConnectionService(be.cyladex.nbtbase.WorkspaceContext.ProsoftWorkspaceContext.Current.ActiveCentralUnit.SerialNumber).TdsCentralUnitService;
                                            });
                                            break;
                                        case 62:
                                            tTDiagDevice = new TTEmailDiagDevice(name, cen, fnc, ld, () =>
                                            {
                                                return be.cyladex.nbtbase.WorkspaceContext.ProsoftWorkspaceContext.Current.GetCentralConnectionService(be.cyladex.nbtbase.WorkspaceContext.ProsoftWorkspaceContext.Current.ActiveCentralUnit.SerialNumber).TdsCentralUnitService;
                                            });
                                            break;
                                        case 54:
                                            tTDiagDevice = new TTMessageDiagDevice(name, cen, fnc, ld, () =>
                                            {
                                                return be.cyladex.nbtbase.WorkspaceContext.ProsoftWorkspaceContext.Current.GetCentralConnectionService(be.cyladex.nbtbase.WorkspaceContext.ProsoftWorkspaceContext.Current.ActiveCentralUnit.SerialNumber).TdsCentralUnitService;
                                            });
                                            break;
                                        // On a functions page, fnc 13 builds a TTDimmerDiagDevice
                                        // with no DaliDimmer, unlike the dimmers page, which
                                        // attaches one from the DIMMER child.
                                        case 13:
                                            tTDiagDevice = new TTDimmerDiagDevice(name, cen, fnc, ld, () =>
                                            {
                                                return be.cyladex.nbtbase.WorkspaceContext.ProsoftWorkspaceContext.Current.GetCentralConnectionService(be.cyladex.nbtbase.WorkspaceContext.ProsoftWorkspaceContext.Current.ActiveCentralUnit.SerialNumber).TdsCentralUnitService;
                                            });
                                            break;
                                        case 7:
                                            tTDiagDevice = new TTFanExhaustDevice(name, cen, fnc, ld, () =>
                                            {
                                                return be.cyladex.nbtbase.WorkspaceContext.ProsoftWorkspaceContext.Current.GetCentralConnectionService(be.cyladex.nbtbase.WorkspaceContext.ProsoftWorkspaceContext.Current.ActiveCentralUnit.SerialNumber).TdsCentralUnitService;
                                            });
                                            break;
                                        case 118:
                                            tTDiagDevice = new TTStepDiagDevice(name, cen, fnc, ld, () =>
                                             {
                                                 return be.cyladex.nbtbase.WorkspaceContext.ProsoftWorkspaceContext.Current.GetCentralConnectionService(be.cyladex.nbtbase.WorkspaceContext.ProsoftWorkspaceContext.Current.ActiveCentralUnit.SerialNumber).TdsCentralUnitService;
                                             }
                                               );
                                            break;
                                        case 23:
                                            // Like the daylight-curve function, this device takes
                                            // only name, cen and ld.
                                            tTDiagDevice = new TTCalculationDiagDev(name, cen, ld);
                                            break;
                                        case 19:
                                            tTDiagDevice = new TTFanCeilingDiagDevice(name, cen, fnc, ld, () =>
                                            {
                                                return be.cyladex.nbtbase.WorkspaceContext.ProsoftWorkspaceContext.Current.GetCentralConnectionService(be.cyladex.nbtbase.WorkspaceContext.ProsoftWorkspaceContext.Current.ActiveCentralUnit.SerialNumber).TdsCentralUnitService;
                                            }
                                            );
                                            break;
                                        case 33:
                                            tTDiagDevice = new TTVentilationDiagDevice(name, cen, fnc, ld, () =>
                                              {
                                                  return be.cyladex.nbtbase.WorkspaceContext.ProsoftWorkspaceContext.Current.GetCentralConnectionService(be.cyladex.nbtbase.WorkspaceContext.ProsoftWorkspaceContext.Current.ActiveCentralUnit.SerialNumber).TdsCentralUnitService;
                                              });
                                            break;
                                        case 25:
                                            tTDiagDevice = new TTConstantLightingControlDiagDevice(name, cen, fnc, ld, () =>
                                            {
                                                return be.cyladex.nbtbase.WorkspaceContext.ProsoftWorkspaceContext.Current.GetCentralConnectionService(be.cyladex.nbtbase.WorkspaceContext.ProsoftWorkspaceContext.Current.ActiveCentralUnit.SerialNumber).TdsCentralUnitService;
                                            });
                                            break;
                                    }
                                    // Adds the device only when some case matched, so unrecognised
                                    // fnc values leave no entry.
                                    if (tTDiagDevice != null)
                                    {
                                        dTabel.AddDevice(tTDiagDevice);
                                    }
                                    break;
                                }
                        }
                    }
                    catch (System.Exception)
                    {
                    }
                }
                // Interfaces are read after all ITEMs of the same page. Like ITEM, the search
                // finds INTERFACE elements at any depth under this PAGE.
                XmlNodeList elementsByTagName5 = ((System.Xml.XmlElement)HUIS[i]).GetElementsByTagName("INTERFACE");
                for (int k = 0; k < elementsByTagName5.Count; k++)
                {
                    System.Xml.XmlNamedNodeMap attributes4 = elementsByTagName5[k].Attributes;
                    // Each INTERFACE has its own try, so one malformed interface is skipped
                    // without affecting the others or the devices already added.
                    try
                    {
                        be.cyladex.nbtbase.classes.TTInterface tTInterface = null;
                        // The interface uses its own attribute names: "centrale" for the unit,
                        // plus "bus", "adres", "tds", "index" and "name". All six are required.
                        // centrale must fit a byte, and tds must fit a short.
                        byte cen = byte.Parse(attributes4.GetNamedItem("centrale").Value);
                        int bus = int.Parse(attributes4.GetNamedItem("bus").Value);
                        int adres = int.Parse(attributes4.GetNamedItem("adres").Value);
                        short tds = short.Parse(attributes4.GetNamedItem("tds").Value);
                        int fcu = int.Parse(attributes4.GetNamedItem("index").Value);
                        // In this block, the local fnc holds the "name" string and fcu holds
                        // "index". Both are passed to TTInterface as the last two arguments.
                        string fnc = attributes4.GetNamedItem("name").Value;
                        tTInterface = new be.cyladex.nbtbase.classes.TTInterface(cen, bus, adres, tds, fcu, fnc);
                        // Interfaces go into a separate collection through AddInterface, not
                        // through AddDevice.
                        dTabel.AddInterface(tTInterface);
                    }
                    catch (System.Exception)
                    {
                    }
                }
            }
        }
    }
}
