/*
 * Prepares a DoipTable for transmission by running it through a fixed chain of extension methods,
 * each of which changes the table in place and returns the same instance so the calls can be
 * chained. The chain removes and recreates licences and regenerates GUI and display tables through
 * the injected generators and the ScreenBuilder. It also creates interfaces from licences,
 * rebuilds derived clock lines, shared outputs and mood splits, and moves functions and alarms
 * between central units. Several steps read what earlier steps wrote, so the order in
 * ToTableForTransmition matters.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using be.cyladex.nbtbase;
using be.cyladex.nbtbase.classes;
using be.cyladex.guitable.guitable;
using be.cyladex.nbtbase.constants;
using be.cyladex.oledtable.oledtable;
using static be.cyladex.oledtable.oledtable.OLEDTable;
using be.cyladex.nbtbase.Extensions;
using be.cyladex.nbtbase.screentables;
using be.cyladex.nbtbase.doip;
using be.cyladex.nbtfile.doip.interfaces;
using be.cyladex.nbtbase.Attributes;
using be.cyladex.nbtfile.interfaces;
using be.cyladex.nbtbase.interfaces;
using be.cyladex.nbtfile.devices;
using OpusTable;

namespace be.cyladex.nbtfile.doip.Extensions
{
    /// <summary>
    /// Holds only static extension methods on DoipTable and keeps no state of its own.
    /// FillDummyIconsForVentilationControl does write into the static OLEDLibrary icon dictionary,
    /// which is shared beyond a single table.
    /// </summary>
    public static class DoipTableTransmitEx
    {
        /// <summary>
        /// Runs every transformation step in order on the given table and returns it. The steps
        /// change doipTable itself, so the caller's table is modified rather than a copy being
        /// built. cu selects which licences CreateInputInterfacesFromLic turns into interfaces. The
        /// generators, screenBuilder and mode are used only by the GUI refresh, the screen check
        /// and interface creation.
        /// </summary>
        public static DoipTable ToTableForTransmition(this DoipTable doipTable, CentralUnit cu, ITableArtifactGeneratorT<global::OpusTable.OpusTable, DoipTable, IOpusInterface<global::OpusTable.OpusTable>> opusTableGenerator, ITableArtifactGeneratorT<global::VoiceTable.VoiceTable, DoipTable, IConfigTable<global::VoiceTable.VoiceTable>> voiceTableGenerator, ITableArtifactGeneratorT<be.cyladex.pentus.PentusTable, DoipTable, IPentusInterface<be.cyladex.pentus.PentusTable>> pentusTableGenerator, ScreenBuilder screenBuilder, be.cyladex.nbtbase.interfaces.ArtifactMode mode)
        {
      
            // ClearSensorClockLines precedes the two trim clock line steps, so the TSTAT_COR lines
            // made here replace those of an earlier run rather than adding to them. Central units
            // are settled before the mood splits, which group function sets by Centrale.
            // CreateLicenses must precede CreateInputInterfacesFromLic, which reads the licence
            // list. SetButtonNames computes names from the buttons as they stand at that point, so
            // a button changed by a later step such as FixHomeButtons keeps the name computed
            // before the change.
            return doipTable.RemoveLicenses()
                            .ChangeCentralUnitNumberForFunctions()
                            .RefreshGuiConfigs(opusTableGenerator, voiceTableGenerator, pentusTableGenerator, screenBuilder, mode)
                            .CheckScreenTableTft(screenBuilder)
                            .SetButtonNames()
                            .CreateLicenses()
                            .ClearSensorClockLines()
                            .ClearOlDisplayReferencesForMessageTemplateBase()
                            .ClearBokenReferencesRoom()
                            .CreateInputInterfacesFromLic(cu, screenBuilder)
                            .CreateTrimTotalsClockLines()
                            .CreateTrimChartsClockLines()
                            .DeleteChartsWithNoSensors()
                            .CreateSharedOutput()
                            .ChangeWeekendWeekClockLinesForRegime()
                            .SplitGeneralMoods()
                            .SplitLocalMoods()
                            .FillSensorControlsForSensorControlPageAction()
                            .FillAudioControlsForSensorControlPageAction()
                            .FillDeltaHeatCoolAndAnalog()
                            .FullDimmableItemsForLocalMood()
                            .FillGlobalRules()
                            .FillMockAccessConrolBusAddress()
                            .FixHomeButtons()
                            .FillAurus6TempSensorList()
                            .FillIpAndPortOfGuiTables()
                            .ReplaceVentilationBoostToMotion()
                            .FixOledPageTypes()
                            .FillDummyIconsForVentilationControl();
        }

        /// <summary>
        /// For every OLED interface button whose short press targets a VENTILATION function, adds
        /// four extra on-image entries to that button's icon in the static OLEDLibrary.mOledIcons
        /// dictionary. Each entry is a copy of the icon's own name and on image. The icon object is
        /// shared, so every button and interface that uses the same image name sees the change.
        /// </summary>
        public static DoipTable FillDummyIconsForVentilationControl(this DoipTable doipTable)
        {
            foreach (var aurus in doipTable.InputInterfaces.Values.OfType<AURUS_OLED_Interface>())
            {
                foreach (var button in aurus.mButtons)
                {
                    if (button.Value.Kort.mFnc == (byte)Functions.VENTILATION)
                    {
                        // The OLED table is looked up with the same key as mButtons. Image names
                        // that are not in the library are skipped.
                        var oledButton = aurus.mOledTable.getButton(button.Key);
                        if (OLEDLibrary.mOledIcons.ContainsKey(oledButton.ImageName))
                        {
                            var iconOled = OLEDLibrary.mOledIcons[oledButton.ImageName];

                            // Only fills the list when it is missing or empty. A second run, or a
                            // second ventilation button using the same icon, therefore leaves the
                            // four entries as they are. An icon that already has its own extra
                            // images is not touched.
                            if (iconOled.mAdditionalOnImage == null || iconOled.mAdditionalOnImage.Count() <= 0)
                            {
                                iconOled.mAdditionalOnImage = new List<Tuple<string, System.Drawing.Image>>();
                                iconOled.mAdditionalOnImage.Add(new Tuple<string, System.Drawing.Image>(iconOled.mName, iconOled.mOnImage));
                                iconOled.mAdditionalOnImage.Add(new Tuple<string, System.Drawing.Image>(iconOled.mName, iconOled.mOnImage));
                                iconOled.mAdditionalOnImage.Add(new Tuple<string, System.Drawing.Image>(iconOled.mName, iconOled.mOnImage));
                                iconOled.mAdditionalOnImage.Add(new Tuple<string, System.Drawing.Image>(iconOled.mName, iconOled.mOnImage));
                            }
                        }
                    }
                }
            }

            return doipTable;

        }
        /// <summary>
        /// Rewrites function sets that point at a ventilation function with BOOST_ON or
        /// MOTION_WITHOUT_TIMEOUT so that they point at one of that ventilation engine's motion
        /// detectors instead. The old level picks the detector: Lvl 1, 2 and 3 select
        /// MotionDetectors[0], [1] and [2]. The action is kept, Lvl becomes 255 and Opt becomes 1.
        /// </summary>
        public static DoipTable ReplaceVentilationBoostToMotion(this DoipTable doipTable) {
            // Every device is taken except motion detectors whose Load is 500 or more, whose
            // function sets are left as they are. The last Where keeps only function sets whose
            // target function number is VENTILATION.
            foreach (var functionSet in doipTable.GetDevices<TTDevice>()
                                                 .Where(x => x.Fnc != (byte)Functions.MOTION_DETECTOR || x.Load < 500)
                                                 .SelectMany(x => x.GetAllFunctionSets())
                                                 .Where(x => x.GetSourceAdres().mFnc == (byte)Functions.VENTILATION)) {
                if (functionSet.Act == Actions.BOOST_ON) {
                    // A target that does not resolve to a TTVentilationEngine gives null, and the
                    // function set is left unchanged.
                    var ventilationFunction = doipTable.GetDevice<TTVentilationEngine>(functionSet.GetSourceAdres(), false);
                    if (ventilationFunction != null) {
                        // Levels other than 1, 2 or 3 fall through every branch and keep their
                        // ventilation target. Example: BOOST_ON at Lvl 2 becomes BOOST_ON at Lvl
                        // 255, Opt 1, pointing at MotionDetectors[1].Address.
                        if (functionSet.Lvl == 1) {
                            functionSet.SetSourceAddress(ventilationFunction.MotionDetectors[0].Address);
                            functionSet.Act = Actions.BOOST_ON;
                            functionSet.Lvl = 255;
                            functionSet.Opt = 1;
                        }
                        else if (functionSet.Lvl == 2) {
                            functionSet.SetSourceAddress(ventilationFunction.MotionDetectors[1].Address);
                            functionSet.Act = Actions.BOOST_ON;
                            functionSet.Lvl = 255;
                            functionSet.Opt = 1;
                        }
                        else if (functionSet.Lvl == 3) {
                            functionSet.SetSourceAddress(ventilationFunction.MotionDetectors[2].Address);
                            functionSet.Act = Actions.BOOST_ON;
                            functionSet.Lvl = 255;
                            functionSet.Opt = 1;
                        }
                    }
                }
                else if (functionSet.Act == Actions.MOTION_WITHOUT_TIMEOUT) {
                    var ventilationFunction = doipTable.GetDevice<TTVentilationEngine>(functionSet.GetSourceAdres(), false);
                  
                    if (ventilationFunction != null) {
                        if (functionSet.Lvl == 1)
                        {
                            functionSet.SetSourceAddress(ventilationFunction.MotionDetectors[0].Address);
                            functionSet.Act = Actions.MOTION_WITHOUT_TIMEOUT;
                            functionSet.Lvl = 255;
                            functionSet.Opt = 1;
                        }
                        else if (functionSet.Lvl == 2)
                        {
                            functionSet.SetSourceAddress(ventilationFunction.MotionDetectors[1].Address);
                            functionSet.Act = Actions.MOTION_WITHOUT_TIMEOUT;
                            functionSet.Lvl = 255;
                            functionSet.Opt = 1;
                        }
                        else if (functionSet.Lvl == 3)
                        {
                            functionSet.SetSourceAddress(ventilationFunction.MotionDetectors[2].Address);
                            functionSet.Act = Actions.MOTION_WITHOUT_TIMEOUT;
                            functionSet.Lvl = 255;
                            functionSet.Opt = 1;
                        }
                    }
                }
            }

            return doipTable;
        }

        /// <summary>
        /// For every OLED interface, marks at most one of the first four pages as the Weather page
        /// and at most one as the InputDevice page. Any other page of either type among the first
        /// four is reset to Normal. The chosen page for each type is derived from which buttons
        /// carry the related actions.
        /// </summary>
        public static DoipTable FixOledPageTypes(this DoipTable doipTable)
        {
            foreach (var aurus in doipTable.InputInterfaces.Values.OfType<AURUS_OLED_Interface>())
            {
                var certainWeatherButton = -1;
                var inputDevicesButton = -1;

                // A button's page is its key divided by 8 and truncated by the byte cast, so eight
                // keys share a page: key 13 gives 13 / 8.0 = 1.625, which is page 1. A button with
                // the WEATHER_PAGE action wins outright, and the first such button in mButtons
                // order decides the page.
                var btnsWithWeatherPage = aurus.mButtons.Where(x => x.Value.Kort.Act == Actions.WEATHER_PAGE).Select(x => (byte)(x.Key / 8.0)).ToList();
                if (!btnsWithWeatherPage.Any())
                {
                    var btnsWithAnyOtherWeatherPage = aurus.mButtons.Where(x => x.Value.Kort.Act == Actions.FORCAST_WEATHER_PAGE ||
                                                                   x.Value.Kort.Act == Actions.HISTORY_WEATHER_PAGE ||
                                                                   x.Value.Kort.Act == Actions.CURRENT_WEATHER_PAGE ||
                                                                   x.Value.Kort.Act == Actions.WEATHER_SENSOR_PAGE)
                                                          .Select(x => (byte)(x.Key / 8.0)).GroupBy(x => x);
                    // Without a WEATHER_PAGE button, the page holding the most buttons with any
                    // other weather action is taken. OrderByDescending is stable, so on a tie the
                    // page seen first in mButtons order wins. For example, keys 3, 9 and 10 give
                    // pages 0, 1 and 1, so page 1 is chosen.
                    if (btnsWithAnyOtherWeatherPage.Any())
                    {
                        certainWeatherButton = btnsWithAnyOtherWeatherPage.OrderByDescending(x=>x.Count()).First().Key;
                    }
                }
                else
                {
                    certainWeatherButton = btnsWithWeatherPage.First();
                }

                // Only pages 0 to 3 are examined; a Weather page beyond index 3 is neither reset
                // nor set. When no button qualifies, certainWeatherButton stays -1, which matches
                // no index, so every Weather page among the first four becomes Normal.
                for (int i = 0; i < aurus.mOledTable.mPages.Length; i++)
                {
                    if (i == 4)
                        break;
               

                    if (i != certainWeatherButton && aurus.mOledTable.mPages[i].Type == OLEDPageType.Weather)
                    {
                        aurus.mOledTable.mPages[i].Type = OLEDPageType.Normal;
                    }
                }

                // A chosen page of 4 or more is not set, so the Weather type is only ever assigned
                // within the first four pages.
                if (certainWeatherButton < 4 && certainWeatherButton != -1)
                {
                    aurus.mOledTable.mPages[certainWeatherButton].Type = OLEDPageType.Weather;
                }

                ///inputsettings

        
                var btnsWithInputsPage = aurus.mButtons.Where(x => x.Value.Kort.Act == Actions.INPUT_PAGE).Select(x => (byte)(x.Key / 8.0)).ToList();
                // The input page follows the same rules as the weather page. An INPUT_PAGE button
                // wins; otherwise the page with the most buttons carrying the audio actions listed
                // below is chosen, with ties going to the page seen first.
                if (!btnsWithInputsPage.Any())
                {
                    var btnsWithAnyOtherInputsPage = aurus.mButtons.Where(x => x.Value.Kort.Act == Actions.AUDIO_POWER_ON_DELAY ||
                                                                   x.Value.Kort.Act == Actions.AUDIO_REMOVE_ERRORBAR ||
                                                                   x.Value.Kort.Act == Actions.AUDIO_SOURCE ||
                                                                   x.Value.Kort.Act == Actions.AUDIO_MUTE_ON||
                                                                   x.Value.Kort.Act == Actions.AUDIO_MUTE_HOLD ||
                                                                   x.Value.Kort.Act == Actions.AUDIO_EXTRA_VOLUME)
                                                          .Select(x => (byte)(x.Key / 8.0)).GroupBy(x => x);
                    if (btnsWithAnyOtherInputsPage.Any())
                    {
                        inputDevicesButton = btnsWithAnyOtherInputsPage.OrderByDescending(x => x.Count()).First().Key;
                    }
                }
                else
                {
                    inputDevicesButton = btnsWithInputsPage.First();
                }



                for (int i = 0; i < aurus.mOledTable.mPages.Length; i++)
                {
                    if (i == 4)
                        break;


                    if (i != inputDevicesButton && aurus.mOledTable.mPages[i].Type == OLEDPageType.InputDevice)
                    {
                        aurus.mOledTable.mPages[i].Type = OLEDPageType.Normal;
                    }
                }

                // The two types are handled independently. If the same page index is chosen for
                // both, the InputDevice type set here overwrites the Weather type set above.
                if (inputDevicesButton < 4 && inputDevicesButton != -1)
                {
                    aurus.mOledTable.mPages[inputDevicesButton].Type = OLEDPageType.InputDevice;
                }
            }
            return doipTable;
        }

        /// <summary>
        /// Removes GUI tables with TDS 15100 and every licence of type TDS15101 or TDS15100. It
        /// also removes licences of the other listed types, but only when their licence code
        /// contains the pattern given in the filter. All three licence lists are materialised with
        /// ToList before any removal, so removing from Licenties does not disturb the queries.
        /// </summary>
        public static DoipTable RemoveLicenses(this DoipTable doipTable)
        {
            // ToList takes a snapshot of the matching entries, so the removal loop does not
            // enumerate the dictionary it is changing.
            foreach (var gui in doipTable.Guis.Where(x => x.Value.TDS == 15100).ToList())
            {
                doipTable.Guis.Remove(gui.Key);
            }
            var rt30= doipTable.Licenties.Where(x => x.GetLicType() == "TDS15101").ToList();
         
            var rt30Upgrades = doipTable.Licenties.Where(x => x.GetLicType() == "TDS15100").ToList();

            var RtAndOtherVirtuals = doipTable.Licenties.Where(x => (x.GetLicType() == "TDS15105" ||
                                                                   x.GetLicType() == "TDS15102" ||
                                                                   x.GetLicType() == "TDS16120" ||
                                                                   x.GetLicType() == "TDS15240" ||
                                                                   x.GetLicType() == "TDS15200" ||
                                                                   x.GetLicType() == "TDS15101" ||
                                                                   x.GetLicType() == "TDS15132") && x.getLicCode().Contains("0000-0000-0000-0000")).ToList();
            foreach (var lic in rt30)
            {
                doipTable.Licenties.Remove(lic);
            }
            foreach (var lic in rt30Upgrades)
            {
                doipTable.Licenties.Remove(lic);
            }
            foreach (var lic in RtAndOtherVirtuals)
            {
                doipTable.Licenties.Remove(lic);
            }
            return doipTable;
        }

        /// <summary>
        /// Points every GUI table at the central unit numbered 1. That unit's IpAdres is copied
        /// when it is not empty; otherwise the table keeps its own address. The port is always set
        /// to 55958. First throws InvalidOperationException when there are GUI tables and no
        /// central unit has Nr 1. With no GUI tables the lookup never runs, because it sits inside
        /// the loop.
        /// </summary>
        public static DoipTable FillIpAndPortOfGuiTables(this DoipTable doipTable)
        {
            foreach (var guiTable in doipTable.Guis.Values)
            {
                var ip = doipTable.Centrales.Values.Where(x => x.Nr == 1).First().IpAdres;
                if (!string.IsNullOrEmpty(ip))
                {
                    guiTable.mIPAddress = ip;
                }
                guiTable.mPortNr = 55958;
            }
            return doipTable;
        }
        /// <summary>
        /// For each function set with the ACCESS_CONTROL_READ_RFID_BUS action, copies the bus
        /// position of the interface that owns the function set's target. Autobus goes into Lvl and
        /// AutobusAddress into Opt, each narrowed to a byte. ToList collects all matching function
        /// sets before any of them is changed.
        /// </summary>
        public static DoipTable FillMockAccessConrolBusAddress(this DoipTable doipTable) {
            foreach (var fs in doipTable.GetDevices<TTDevice>().SelectMany(x => x.GetAllFunctionSets()).Where(x => x.Act == Actions.ACCESS_CONTROL_READ_RFID_BUS).ToList()) {
                // Item2 of the returned tuple is the owning interface, and its BusAddress supplies
                // both values.
                var inter = doipTable.GetOwnerInterface<Interface>(fs.GetSourceAdres());
                fs.Lvl = (byte)inter.Item2.BusAddress.Autobus;
                fs.Opt = (byte)inter.Item2.BusAddress.AutobusAddress;
            }
            return doipTable;
        }
        public static DoipTable RefreshGuiConfigs(this DoipTable doipTable, ITableArtifactGeneratorT<global::OpusTable.OpusTable, DoipTable, IOpusInterface<global::OpusTable.OpusTable>> opusTableGenerator, ITableArtifactGeneratorT<global::VoiceTable.VoiceTable, DoipTable, IConfigTable<global::VoiceTable.VoiceTable>> voiceTableGenerator, ITableArtifactGeneratorT<be.cyladex.pentus.PentusTable, DoipTable, IPentusInterface<be.cyladex.pentus.PentusTable>> pentusTableGenerator, ScreenBuilder screenBuilder, ArtifactMode mode)
        {
            // The lock object is the DoipTable Type instance, which is the same object for every
            // table of that type. These refreshes therefore run one at a time across all tables in
            // the process, not just per table.
            lock (doipTable.GetType())
            {
                return doipTable
                    .RefreshGuiConfigs(opusTableGenerator, mode)
                    .RefreshGuiConfigs(voiceTableGenerator, mode)
                    .RefreshGuiConfigs(pentusTableGenerator, mode)
                    .RefreshGuiConfigs(screenBuilder);
            }
        }

        public static DoipTable RefreshGuiConfigs(this DoipTable doipTable, ScreenBuilder screenBuilder)
        {
            foreach (var gui in doipTable.Guis.Values.Where(x => (x.TDS == 15101 || x.TDS == 15102) && x.AutoGenerated).ToList())
            {
                screenBuilder.CheckScreenTable(gui, doipTable);
                var screenFileCreator = new ScreenFileCreator(doipTable);
                var newGuiTable = screenFileCreator.GetGuiTableForXml(gui);
                // The replacement is stored under gui.Address.GetHashCode(), so it overwrites the
                // old entry only when Guis is keyed by that hash. The ToList above keeps the loop
                // from enumerating the dictionary being written.
                doipTable.Guis[gui.Address.GetHashCode()] = newGuiTable;
            }

            // This second query reads Guis again, so it sees the rebuilt tables stored by the
            // first loop rather than the old ones.
            foreach (var gui in doipTable.Guis.Values.Where(x => x.TDS == 15101 || x.TDS == 15102).ToList())
            {
                screenBuilder.CheckCategorys(gui, doipTable);
            }

            return doipTable;
        }

        /// <summary>
        /// Gives each six-sensor temperature interface that has no display sensor a display list
        /// holding all of its sensors. Each entry is keyed by the sensor's hash code and marked
        /// visible, and the second list is empty. Interfaces that already have a display sensor are
        /// left alone.
        /// </summary>
        public static DoipTable FillAurus6TempSensorList(this DoipTable doipTable)
        {
            foreach (var aurus in doipTable.InputInterfaces.Select(x => x.Value).OfType<AURUS_6_TEMP_Interface>().Where(x=>x.GetDisplaySensor()==null).ToList())
            {
                aurus.SetDisplayInfo(aurus.Sensors.Values.Select(x => new LcdInfo(x.GetHashCode()) {mVisible=true }).ToList(), new List<LcdInfo>());
            }
            return doipTable;
        }

        public static DoipTable RefreshGuiConfigs<U,T>(this DoipTable doipTable, ITableArtifactGeneratorT<T, DoipTable,U> tableGenerator, be.cyladex.nbtbase.interfaces.ArtifactMode mode) where U : IConfigTable<T> where T : IMergable
        {
            foreach (U aurus in doipTable.InputInterfaces.Values.OfType<U>().Where(x => x.IsTableAutoGenerated))
            {
                T newTable = tableGenerator.GetArtifact(doipTable, aurus, mode);
                // When the interface is an IDummyOpusInterface<ISipCredentials>, the SIP host,
                // port, user name, password and video stream flag are read from the current table
                // before the merge. They are copied into a new SipCredentials on the generated
                // table, so regeneration keeps them. This requires the generated table to
                // implement ISipCredentials; otherwise the as cast gives null and the call throws.
                var pentus = aurus as IDummyOpusInterface<ISipCredentials>;
                if (pentus != null) {
                    var originCreds = pentus.GetTable().GetSipCredentials();
                    (newTable as ISipCredentials).SetSipCredentials(new SipCredentials() { HostName = originCreds.HostName, Port = originCreds.Port, UserName = originCreds.UserName, Password = originCreds.Password, UseSipVideoStream = originCreds.UseSipVideoStream });
                }

                if (aurus.Table != null) {
                    // Merge receives a new Subject that nothing here subscribes to, so any
                    // ItemChanged notifications raised during the merge reach no observer.
                    aurus.Table.Merge(newTable, new System.Reactive.Subjects.Subject<ItemChanged>());
                }
                else {
                    aurus.Table = newTable;
                }
              
            }
            return doipTable;
        }

        /// <summary>
        /// Runs the ScreenBuilder check on the screen table of every TFT interface, passing the
        /// interface and the whole table along with it.
        /// </summary>
        public static DoipTable CheckScreenTableTft(this DoipTable doipTable, ScreenBuilder screenBuilder)
        {
            foreach (var aurus in doipTable.InputInterfaces.Select(x => x.Value).OfType<AURUS_TFT_Interface>())
            {
                screenBuilder.CheckScreenTable(aurus.GetScreenTable(), aurus, doipTable);
            }

            return doipTable;
        }


        /// <summary>
        /// Adds the licences the transmitted table needs. An expiring TDS15102 licence for the
        /// central unit numbered 1 is always added. Expiring TDS15240, TDS15200, TDS15105 and
        /// TDS15132 licences are added when modules or GUI tables with those TDS numbers exist and
        /// no non-expiring licence of that type is present. Every TDS15011 licence is replaced by
        /// one per distinct central unit serial number.
        /// </summary>
        public static DoipTable CreateLicenses(this DoipTable doipTable)
        {
            // First throws when no central unit has Nr 1. Every licence below that is not tied to
            // another serial number is issued for this unit.
            CentralUnit centralUnit =  doipTable.Centrales.Where(x=>x.Value.Nr == 1).Select(x=>x.Value).First();
            doipTable.Licenties.Add(new TTExpireLicense("TDS15102", centralUnit.GetTdsTypeAsString(), centralUnit.SerialNumber));
            // Only a licence that is not a TTExpireLicense blocks the addition. An expiring
            // licence of the same type already in the list does not stop another one from being
            // added.
            if (!doipTable.Licenties.Any(x => x.GetLicType() == "TDS15240" && !(x is TTExpireLicense)))
            {
                if (doipTable.InputInterfaces.Values.Any(y => y.GetTDS() == 15240)) // the module that needs this licence reports TDS 15240, as the ini writer checks
                {
                    doipTable.Licenties.Add(new TTExpireLicense("TDS15240", centralUnit.GetTdsTypeAsString(), centralUnit.SerialNumber));
                }
            }
            if (!doipTable.Licenties.Any(x => x.GetLicType() == "TDS15200" && !(x is TTExpireLicense)))
            {
                if (doipTable.InputInterfaces.Values.Any(y => y.GetTDS() == 15200)) // likewise TDS 15200
                {
                    doipTable.Licenties.Add(new TTExpireLicense("TDS15200", centralUnit.GetTdsTypeAsString(), centralUnit.SerialNumber));
                }
            }

            if (!doipTable.Licenties.Any(x => x.GetLicType() == "TDS15105" && !(x is TTExpireLicense)))
            {
                // Any existing TDS15104 licence suppresses this branch; that case is handled in
                // the block below instead.
                if (doipTable.Licenties.All(x => x.GetLicType() != "TDS15104"))
                {
                    if (doipTable.Guis.Values.Any(y=>y.TDS==15105))
                    {
                        doipTable.Licenties.Add(new TTExpireLicense("TDS15105", centralUnit.GetTdsTypeAsString(), centralUnit.SerialNumber));
                    }
                }
            }

            // When TDS15104 licences exist, the first central unit whose serial number matches one
            // of them gets an expiring TDS15105 licence with expiry DateTime.Now.AddYears(2000).
            // When no central unit matches, nothing is added.
            if (doipTable.Licenties.Any(x => x.GetLicType() == "TDS15104"))
            {
                var guiUpgradeLicenses = doipTable.Licenties.Where(x => x.GetLicType() == "TDS15104");
                var Rts50Central = doipTable.Centrales.Where(x => guiUpgradeLicenses.Any(y=>y.getCentraleSn()==x.Value.SerialNumber)).Select(x => x.Value).FirstOrDefault();
                if (Rts50Central != null) {
                    doipTable.Licenties.Add(new TTExpireLicense("TDS15105", Rts50Central.GetTdsTypeAsString(), Rts50Central.SerialNumber, DateTime.Now.AddYears(2000)));
                }
            }

        
            // Removes every TDS15011 licence before adding fresh ones, so running this again
            // leaves one per serial number instead of duplicates.
            foreach (var licToRemove in doipTable.Licenties.Where(x => x.GetLicType() == "TDS15011").ToList())
            {
                doipTable.Licenties.Remove(licToRemove);
            }

            // Central units are grouped by serial number and the first of each group is used, so
            // two entries sharing a serial get a single licence. The licence string joins, with
            // slashes: the unit's TDS type, TDS15011, the fixed code, the serial, a fixed version,
            // a count of 1, and today's date formatted dd-M-yyyy.
            foreach (var central in doipTable.Centrales.Values.GroupBy(x => x.SerialNumber).Select(x => x.First()).ToList())
            {
                doipTable.Licenties.Add(new TTLicense(central.GetTdsTypeAsString() + "/TDS15011/0000-0000-0000-0000/" + central.SerialNumber + "/3.0.0.70/1/" + DateTime.Now.ToString("dd-M-yyyy"), null));
            }

            if (!doipTable.Licenties.Any(x => x.GetLicType() == "TDS15132" && !(x is TTExpireLicense)))
            {
                if (doipTable.Guis.Values.Any(y => y.TDS == 15132))
                {
                    doipTable.Licenties.Add(new TTExpireLicense("TDS15132", centralUnit.GetTdsTypeAsString(), centralUnit.SerialNumber));
                }
            }


            return doipTable;
        }

        /// <summary>
        /// Widens day masks in two clock lists. Every list-one clock line that runs on the day
        /// index GetIndexForDayOfWeek(5) returns also gets bits 5 and 6 set. Every list-two line
        /// that runs on the day index for 0 gets bits 0 to 4 set. Example: a qualifying list-one
        /// mask of 16 becomes 16 | 32 | 64 = 112, and a qualifying list-two mask of 64 becomes 64 |
        /// 31 = 95. Lines that do not match keep their mask.
        /// </summary>
        public static DoipTable ChangeWeekendWeekClockLinesForRegime(this DoipTable doipTable) {
            foreach (var weekClockLines in doipTable.ClockLines.Select(x => x.Value).Where(x => x.ClockList == ClockTableTypes.ClockListOne && x.GetExecuteOnDay(TTClockLine.GetIndexForDayOfWeek(5)))) {
                ///has friday on
                weekClockLines.Days = (byte)(weekClockLines.Days | (1<<6) | (1<<5));
            }

            foreach (var weekendClockLines in doipTable.ClockLines.Select(x => x.Value).Where(x => x.ClockList == ClockTableTypes.ClockListTwo && x.GetExecuteOnDay(TTClockLine.GetIndexForDayOfWeek(0)))) {
                ///has sunday on
                weekendClockLines.Days = (byte)(weekendClockLines.Days | 31);
            }

            return doipTable;
        }

        /// <summary>
        /// Moves functions and alarms to the central unit that uses them, but only when the table
        /// has at least two central units; with fewer, the table is returned unchanged. Alarms are
        /// handled first. The old-to-new address map they fill is passed on so that the function
        /// step applies it.
        /// </summary>
        public static DoipTable ChangeCentralUnitNumberForFunctions(this DoipTable doipTable)
        {
           if (doipTable.Centrales.Count < 2)
            {
                return doipTable;
            }
           // Only functions of these types are candidates for moving; functions owned by an
           // interface are excluded later.
           var functionsToCheck = new List<Functions>() {
               Functions.AUDIO,Functions.VOIP,Functions.MESSAGE,Functions.WEATHER_SENSOR,Functions.MOTION_DETECTOR,Functions.PROCESS,Functions.SYSTEM_CLOCK_TABLE,Functions.REGIME,Functions.OUTPUT,Functions.CONDITION,Functions.ALARM,Functions.MODBUS_REGISTER
           };

            var mapFromOldToNewAddress = new Dictionary<int, be.cyladex.nbtbase.classes.TTAdres>();

            doipTable.ChangeAlarmCentralUnit(ref mapFromOldToNewAddress);
            doipTable.ChangeFunctionsCentralUnit(ref mapFromOldToNewAddress, functionsToCheck);

            return doipTable;
        }

      

        /// <summary>
        /// Reassigns the central unit of free-standing functions of the listed types based on where
        /// the functions they drive sit. Functions are settled leaves first: one is ready only when
        /// none of its outputs point at another pending candidate, so each decides after the
        /// functions it drives. After each round, every function set pointing at a moved address
        /// gets the new unit, which lets the next round see updated outputs. Functions caught in
        /// cycles are settled by a majority rule at the end.
        /// </summary>
        private static void ChangeFunctionsCentralUnit(this DoipTable doipTable, ref Dictionary<int, be.cyladex.nbtbase.classes.TTAdres> mapFromOldToNewAddress,List<Functions> functionsToCheck)
        {
            // Candidates are functions of the listed types that no interface owns and whose
            // Centrale is a real unit, neither 0 nor 255.
            var toFix = functionsToCheck.SelectMany(x => doipTable.GetFunctionList<TTDevice>(x, false))
                                        .Where(x=>doipTable.GetOwnerInterface<Interface>(x.Value.Address)==null)
                                        .Select(x=>x.Value)
                                        .Where(x => x.Centrale != 0 && x.Centrale != 255).ToList();
            // A function is ready when none of its outputs that have a device point at another
            // candidate. For example, a process driving only relays is ready, while one driving
            // another candidate process waits until that process is settled.
            var readyToFix = toFix.Where(x => !x.GetAllOutputs().Where(y => y.HasDevice()).Any(y => toFix.Any(z => y.GetSourceAdres().Equals(z.Address)))).ToList();
            // Buttons of the two input device mapper types are used later to break ties when a
            // function's outputs span several central units.
            var usedInputDevices = doipTable.GetFunctionList<TTButton>(Functions.KEY_INPUT_DEVICE_MAPPER, false).Union(doipTable.GetFunctionList<TTButton>(Functions.INPUT_DEVICE, false)).Select(x=>x.Value).ToList();
            // Pairs every function set in the table with its owning device once. These pairs are
            // rewritten after each round and again in the final pass.
            var allDevices = doipTable.GetDevices<TTDevice>().SelectMany(x => x.GetAllFunctionSets().Select(y => new Tuple<be.cyladex.nbtbase.classes.TTFncSet, TTDevice>(y, x))).ToList();
            var fixCu = new List<TTDevice>();

            // Every ready function is added to fixCu in each branch below, so the pending set
            // shrinks every round and the loop ends. It also ends when all remaining candidates
            // are waiting on each other.
            while (readyToFix.Count() > 0)
            {
                foreach (var function in readyToFix)
                {
                    var sourceFunctionSets = function.GetAllOutputs().Where(x => x.HasDevice()).ToList();
                    // A function with no device outputs keeps its central unit.
                    if (sourceFunctionSets.Count() == 0)
                    {
                        fixCu.Add(function);
                    }
                    else
                    {
                        // Outputs are grouped by central unit, ignoring 0 and 255. The number of
                        // groups selects one of the three cases below.
                        var measeuredByOtherCus = sourceFunctionSets
                            .Where(x => x.Centrale != 255 && x.Centrale != 0).GroupBy(x => x.Centrale).ToList();

                        // Outputs on two or more units: the function moves only if the input
                        // device buttons that point at it, through any of their four presses, all
                        // sit on one unit that differs from the function's own. Example: outputs
                        // on units 1 and 2, with every pointing button on unit 2 and the function
                        // on unit 1, moves the function to unit 2.
                        if ((measeuredByOtherCus.Count()) > 1)
                        {
                            var cus = usedInputDevices.Where(x => x.Kort.GetSourceAdres().Equals(function.Address) ||
                                                                  x.Lang.GetSourceAdres().Equals(function.Address) ||
                                                                  x.ExtraLong.GetSourceAdres().Equals(function.Address) ||
                                                                  x.ExtraShort.GetSourceAdres().Equals(function.Address))
                                                      .Select(x => x.Centrale).Distinct().ToList();
                            if (cus.Count() != 1)
                            {
                               fixCu.Add(function);
                            }
                            else if (cus[0]==function.Centrale) {
                                fixCu.Add(function);
                            }
                            else
                            {
                                // The old address hash is taken before Centrale changes, and the
                                // map stores function.Address as read after the change. Its
                                // CentralUnit is later copied onto function sets still pointing at
                                // the old address.
                                var oldAdress = function.Address.GetHashCode();
                                function.Centrale = cus[0];
                                mapFromOldToNewAddress.Add(oldAdress, function.Address);
                                fixCu.Add(function);
                            }
                            
                        }
                        else if ((measeuredByOtherCus.Count()) == 0) {
                            fixCu.Add(function);
                        }
                        else
                        {
                            // Exactly one unit among the outputs: the function moves there unless
                            // it is already on that unit. Example: a process on unit 1 whose
                            // relays are all on unit 2 is moved to unit 2.
                            var measeuredByOtherCu = (measeuredByOtherCus.FirstOrDefault());
                            if (measeuredByOtherCu == null)
                            {
                                fixCu.Add(function);
                            }
                            else {
                                var peCi = measeuredByOtherCu.Key;
                                if (peCi == function.Centrale) {
                                    fixCu.Add(function);
                                    continue;
                                }
                                var oldAdress = function.Address.GetHashCode();
                                function.Centrale = peCi;
                                mapFromOldToNewAddress.Add(oldAdress, function.Address);
                                fixCu.Add(function);
                            }
                        }
                    }
                }
                // Candidates not yet in fixCu form the pending set, and the next ready set is
                // computed against that set alone. Dependencies on settled functions therefore no
                // longer block anything.
                var withDependancies = toFix.Where(x => !fixCu.Any(y => y == x)).ToList();
              
                readyToFix = withDependancies.Where(x => !x.GetAllOutputs().Where(y => y.HasDevice()).Any(y => withDependancies.Any(z => y.GetSourceAdres().Equals(z.Address)))).ToList();

                // Applies this round's moves, including any alarm moves passed in by the caller:
                // each function set whose target hash matches an old address takes the new unit.
                // The map is then cleared, so each round applies only its own moves and later Add
                // calls do not meet keys from earlier rounds.
                foreach (var function in allDevices)
                {
                    if (mapFromOldToNewAddress.ContainsKey(function.Item1.GetSourceAdres().GetHashCode())) {
                        function.Item1.Centrale = mapFromOldToNewAddress[function.Item1.GetSourceAdres().GetHashCode()].CentralUnit;
                    }
                }

                mapFromOldToNewAddress.Clear();
            }
           



            // Fallback for functions still pending, which happens when candidates point at each
            // other in a cycle. Each takes the unit most of its outputs sit on, ignoring 0 and
            // 255, with ties going to the first unit seen. Function sets pointing at its old
            // address are rewritten at once rather than through the map. Unlike the loop above,
            // outputs are not filtered by HasDevice here.
            foreach (var function in toFix.Where(x => !fixCu.Any(y => y == x)).ToList()) {
                    var allOutputs = function.GetAllOutputs();
                    if (allOutputs.Count() == 0)
                    {
                        continue;
                    }
                    else
                    {
                        var measeuredByOtherCu = allOutputs
                           .Where(x => x.Centrale != 255 && x.Centrale != 0).GroupBy(x => x.Centrale)
                           .Where(x => x.Key != 255 && x.Key != 0).OrderByDescending(x => x.Count()).FirstOrDefault();

                    if (measeuredByOtherCu != null)
                    {
                        var peCi = measeuredByOtherCu.Key;
                        if (peCi == function.Centrale)
                        {
                            continue;
                        }
                        var oldAdress = function.Address.GetHashCode();
                        function.Centrale = peCi;

                        foreach (var x in allDevices)
                        {
                            if (oldAdress == x.Item1.GetSourceAdres().GetHashCode())
                            {
                                x.Item1.Centrale = peCi;
                            }
                        }
                    }
                }
            }

        }

        /// <summary>
        /// Picks one central unit for all alarms and records each moved alarm in the map. With any
        /// GUI table present, every alarm goes to unit 1. Without GUI tables, the unit carrying the
        /// most displays wins, ignoring 0 and 0xFF, with ties going to the first unit seen; with no
        /// displays at all, unit 1 is used. Example: displays on units 2, 2 and 3 send every alarm
        /// to unit 2.
        /// </summary>
        private static void ChangeAlarmCentralUnit(this DoipTable doipTable, ref Dictionary<int, be.cyladex.nbtbase.classes.TTAdres> mapFromOldToNewAddress)
        {
            if (doipTable.Guis.Count > 0)
            {
                foreach (var alarmItem in doipTable.Alarms)
                {
                    if (alarmItem.Value.Centrale != 1) {
                        var oldAdress = alarmItem.Value.Address.GetHashCode();
                        alarmItem.Value.Centrale = 1;
                        mapFromOldToNewAddress.Add(oldAdress, alarmItem.Value.Address);
                    }
                }
            }
            else
            {
                var adresses = doipTable.GetDevices<TTDisplay>().Select(x => x.Address).ToList();
                byte CentralUnitIndex;

                if (!adresses.Any())
                {
                    CentralUnitIndex = 1;
                }
                else {
                    CentralUnitIndex = adresses.GroupBy(x => x.CentralUnit).Where(x => x.Key != 0xFF && x.Key != 0).OrderByDescending(x => x.Count()).First().Key;
                }

                foreach (var alarmItem in doipTable.Alarms)
                {
                    if (alarmItem.Value.Centrale != CentralUnitIndex) {
                        var oldAdress = alarmItem.Value.Address.GetHashCode();
                        alarmItem.Value.Centrale = CentralUnitIndex;
                        mapFromOldToNewAddress.Add(oldAdress, alarmItem.Value.Address);
                    }
                }
            }
        }

        /// <summary>
        /// Routes fan functions that drive the same output through a new shared output. Fans whose
        /// mOutpfan targets a real function are grouped by that function set, using its equality.
        /// For each group of two or more, a TTSharedOutput is created on the central unit of the
        /// driven device, named after it, and given the next free SHARED_OUTPUT address on that
        /// unit. The common function set becomes its Output.
        /// </summary>
        public static DoipTable CreateSharedOutput(this DoipTable doipTable) {
            foreach (var toGroup in doipTable.FanFncs.Select(x => x.Value).Where(x => x.mOutpfan.mFnc != (byte)Functions.NO_FUNCTION).GroupBy(x => x.mOutpfan).Where(x => x.Count() > 1)) {
                var firstFunction = doipTable.GetDevice<TTDevice>(toGroup.Key.GetSourceAdres(), false);
                var sharedOutput = new TTSharedOutput(firstFunction.Name, firstFunction.Centrale,doipTable.GetNextFunctionAdress((byte)Functions.SHARED_OUTPUT, firstFunction.Centrale));
                sharedOutput.Output = toGroup.Key;
                doipTable.SharedOutputs[sharedOutput.GetHashCode()] = sharedOutput;
                // Each fan in the group now points at the shared output with ON, level 255, option
                // 0 and a one-byte OppositLvl array holding zero. GroupBy has already read all
                // fans, so replacing mOutpfan here does not change the groups being iterated.
                foreach (var shared in toGroup)
                {
                    var functionSet = new be.cyladex.nbtbase.classes.TTFncSet(sharedOutput.Address, Actions.ON, 255, 0);
                    functionSet.OppositLvl = new byte[1];

                    shared.mOutpfan = functionSet;
                }
            }
            return doipTable;
        }

        /// <summary>
        /// Rebuilds DimmableOutput for every local mood. Dimmable moods get one BOOST_ON function
        /// set at level 0, with NbtType d, for each item GetDimmableItems returns; all other moods
        /// get an empty list. No list from an earlier run survives.
        /// </summary>
        public static DoipTable FullDimmableItemsForLocalMood(this DoipTable doipTable) {
            foreach (var localMood in doipTable.Localmoods.Values) {
                if (localMood.Dimmable) {
                    localMood.DimmableOutput = localMood.GetDimmableItems(doipTable).Select(x=>new be.cyladex.nbtbase.classes.TTFncSet(x,Actions.BOOST_ON,0,0) {NbtType="d" }).ToList();
                }
                else {
                    localMood.DimmableOutput = new List<be.cyladex.nbtbase.classes.TTFncSet>();
                }
            }
            return doipTable;
        }

        /// <summary>
        /// Removes every clock line whose output action is TSTAT_COR, both from the table and from
        /// the system clock table's entries. This clears the trim lines that
        /// CreateTrimTotalsClockLines and CreateTrimChartsClockLines add, so each run starts
        /// without the previous run's copies.
        /// </summary>
        public static DoipTable ClearSensorClockLines(this DoipTable doipTable) {
            var trimClockLinesOfSensors = doipTable.ClockLines.Where(x => x.Value.mOutput.Act == Actions.TSTAT_COR).ToList();
            var systemClockTable = doipTable.GetDevice<TTClockTable>(be.cyladex.nbtbase.classes.TTAdresses.SystemClockTable, false);
            foreach (var trimClockOfSensor in trimClockLinesOfSensors) {
                // The key used is the dictionary key of the clock line.
                doipTable.ClockLines.Remove(trimClockOfSensor.Key);
                // The system clock table is keyed by clock line address, not by the table
                // dictionary key used on the line above.
                systemClockTable.ClockLines.Remove(trimClockOfSensor.Value.Address);
            }
            return doipTable;
        }

        /// <summary>
        /// Adds one trim clock line per total sensor on that sensor's central unit, using the next
        /// free CLOCK_LINE address there. The line sends TSTAT_COR to the sensor, sits in clock
        /// list three and gets the fixed date set below. SetDays(127) sets all seven low bits of
        /// the day mask.
        /// </summary>
        public static DoipTable CreateTrimTotalsClockLines(this DoipTable table) {
            var systemClockTable = table.GetDevice<TTClockTable>(be.cyladex.nbtbase.classes.TTAdresses.SystemClockTable, false);

            foreach (var totalSensor in table.GetFunctionList<TTSensor>(Functions.SENSOR, false).Where(x => x.Value.IsTotalSenor()))
            {
                var newClockLine = new TTClockLine("Trim totals of sensor " + totalSensor.Value.Name, totalSensor.Value.Centrale, table.GetNextFunctionAdress((byte)Functions.CLOCK_LINE, totalSensor.Value.Centrale));
                newClockLine.mOutput = new be.cyladex.nbtbase.classes.TTFncSet(totalSensor.Value.Address, Actions.TSTAT_COR, 0, 0) {NbtType="a" };
                newClockLine.ClockList = ClockTableTypes.ClockListThree;
                newClockLine.Date = new System.DateTime(2000, 1, 1, 0, 1, 0);
                newClockLine.SetDays(127);

                table.ClockLines[newClockLine.GetHashCode()] = newClockLine;
                // The line is registered twice: in the table under its hash, and in the system
                // clock table under its address. The system clock table entry is a
                // MOTION_WITHOUT_TIMEOUT function set at level 0 pointing at the line.
                systemClockTable.ClockLines[newClockLine.Address] = new be.cyladex.nbtbase.classes.TTFncSet(newClockLine.Address, Actions.MOTION_WITHOUT_TIMEOUT, 0, 0);
            }
            return table;
        }

        /// <summary>
        /// Works like CreateTrimTotalsClockLines, but creates one trim line per chart function
        /// instead of one per total sensor.
        /// </summary>
        public static DoipTable CreateTrimChartsClockLines(this DoipTable table) {
            var systemClockTable = table.GetDevice<TTClockTable>(be.cyladex.nbtbase.classes.TTAdresses.SystemClockTable, false);
            foreach (var chart in table.GetFunctionList<TTChart>(Functions.CHART, false))
            {
                var newClockLine = new TTClockLine("Trim charts of chart " + chart.Value.Name, chart.Value.Centrale, table.GetNextFunctionAdress((byte)Functions.CLOCK_LINE, chart.Value.Centrale));
                newClockLine.mOutput = new be.cyladex.nbtbase.classes.TTFncSet(chart.Value.Address, Actions.TSTAT_COR, 0, 0) { NbtType = "a" };
                newClockLine.ClockList = ClockTableTypes.ClockListThree;
                newClockLine.Date = new System.DateTime(2000, 1, 1, 0, 1, 0);
                newClockLine.SetDays(127);

                table.ClockLines[newClockLine.GetHashCode()] = newClockLine;
                systemClockTable.ClockLines[newClockLine.Address] = new be.cyladex.nbtbase.classes.TTFncSet(newClockLine.Address, Actions.MOTION_WITHOUT_TIMEOUT, 0, 0);
            }
            return table;
        }

        /// <summary>
        /// First drops sensor references that no longer resolve to a TTSensor, then removes every
        /// chart left with no sensors or a null list. Both loops work on ToList copies because they
        /// change the collections they are derived from. Example: a chart listing two sensors, one
        /// of them deleted, keeps one sensor and stays; if both were deleted, the chart is removed.
        /// </summary>
        public static DoipTable DeleteChartsWithNoSensors(this DoipTable table) {

            foreach (var chart in table.Charts.Select(x=>x.Value).ToList())
            {
                foreach (var sensor in chart.Sensors.ToList())
                {
                    if (table.GetDevice<TTSensor>(sensor.GetSourceAdres(),false) == null)
                    {
                        chart.Sensors.Remove(sensor);
                    }
                }
            }

            foreach (var emptyCharts in table.Charts.Where(x=>x.Value.Sensors==null || x.Value.Sensors.Count == 0).ToList())
            {
                table.Charts.Remove(emptyCharts.Key);
            }

            return table;
        }

        /// <summary>
        /// Resets the room of every screen device to 0 when its room number is not a key in Rooms.
        /// </summary>
        public static DoipTable ClearBokenReferencesRoom(this DoipTable table) {
            foreach (var screenDevice in table.GetDevices<TTScreenDevice>())
            {
                if (!table.Rooms.ContainsKey(screenDevice.Room)) {
                    screenDevice.Room = 0;
                }
            }

            return table;
        }

        /// <summary>
        /// Removes from every alarm and message template the display and GUI references that no
        /// longer exist. Alarms are cast to TTDisplayMessageTemplateBase and combined with the
        /// messages by Union, which also drops a template listed twice.
        /// </summary>
        public static DoipTable ClearOlDisplayReferencesForMessageTemplateBase(this DoipTable table) {
            var displays = table.GetFunctionList<TTDisplay>(Functions.DISPLAY, false).Select(x => x.Value);
            foreach (var messageTemplate in table.Alarms.Values.Select(x => x as TTDisplayMessageTemplateBase).Union(table.Messages.Values)) {
                ValidateDisplay(messageTemplate, displays, table.Guis.Values.ToList());
            }
            return table;
        }

        /// <summary>
        /// For each licence issued to the given central unit's serial number, calls
        /// GetInputInterfaceFromLic as many times as the licence count. Each created interface is
        /// stored under its address hash. Licence types that map to no interface return null and
        /// are skipped.
        /// </summary>
        public static DoipTable CreateInputInterfacesFromLic(this DoipTable doipTable, CentralUnit cu, ScreenBuilder builder) {
            foreach (var lic in doipTable.Licenties.Where(x => cu.SerialNumber == x.getCentraleSn())) {
                for (int i = 0; i < lic.getCount(); i++)
                {
                    var inter = lic.GetInputInterfaceFromLic(doipTable, cu,builder);
                    if (inter != null)
                    {
                        doipTable.InputInterfaces[inter.Address.GetHashCode()] = inter;
                    }
                }
            }
            return doipTable;
        }

        /// <summary>
        /// Maps a licence type to a new interface on the central unit: TDS15101 gives RT30_OLED,
        /// TDS15102 gives RT50_TFT, TDS15132 gives RT30G, TDS15105 gives RTS50G, and TDS15011 gives
        /// a Prosoft interface with a GUI table. Any other type returns null. Every interface
        /// created from a licence is named with that licence's full code.
        /// </summary>
        private static InputInterface GetInputInterfaceFromLic(this TTLicense license,DoipTable doipTable, CentralUnit cu,ScreenBuilder builder)
        {
            InputInterface newInterface = null;
                if (license.GetLicType() == "TDS15101") {
                    // Every branch works in the same order: create the interface, take its bus
                    // address from CreateAddress on the new interface, then build its function
                    // address from the unit number, REC_CONFIG and the next free number on that
                    // unit.
                    newInterface = doipTable.CreateInterfaceWithoutAddress((int)Functions.RT30_OLED, cu.Nr);
                    BusAdres newBusAddress = newInterface.CreateAddress(cu, doipTable);
                    newInterface.BusAddress = newBusAddress;
                    short newFunctionAddress = doipTable.GetNextFunctionAdresses((byte)Functions.REC_CONFIG, cu.Nr, 1, true, 1)[0];
                    newInterface.Address = new be.cyladex.nbtbase.classes.TTAdres(cu.Nr, (byte)Functions.REC_CONFIG, newFunctionAddress);
                }
                else if (license.GetLicType() == "TDS15102")
                {
                    newInterface = doipTable.CreateInterfaceWithoutAddress((int)Functions.RT50_TFT, cu.Nr);
                    BusAdres newBusAddress = newInterface.CreateAddress(cu, doipTable);
                    newInterface.BusAddress = newBusAddress;
                    short newFunctionAddress = doipTable.GetNextFunctionAdresses((byte)Functions.REC_CONFIG, cu.Nr, 1, true, 1)[0];
                    newInterface.Address = new be.cyladex.nbtbase.classes.TTAdres(cu.Nr, (byte)Functions.REC_CONFIG, newFunctionAddress);
                }
                else if(license.GetLicType() == "TDS15132"){
                    newInterface = doipTable.CreateInterfaceWithoutAddress((int)Functions.RT30G, cu.Nr);
                    BusAdres newBusAddress = newInterface.CreateAddress(cu, doipTable);
                    newInterface.BusAddress = newBusAddress;
                    short newFunctionAddress = doipTable.GetNextFunctionAdresses((byte)Functions.REC_CONFIG, cu.Nr, 1, true, 1)[0];
                    newInterface.Address = new be.cyladex.nbtbase.classes.TTAdres(cu.Nr, (byte)Functions.REC_CONFIG, newFunctionAddress);
                }
                else if (license.GetLicType() == "TDS15011")
                {
                    newInterface = doipTable.CreateProsoftInterface(cu);
                    var toSave = new DoipGuiTable(cu.Nr); // no ProsoftBusAddress constants: the GUI table sits on this central unit, as FormGui builds it
                    toSave.TDS = 15011;
                    String fileName = "doip_inventory";
                    toSave.SetName(fileName);
                    toSave.mIPAddress = cu.IpAdres;
                    toSave.mPortNr = 55955;
                    toSave.AutoGenerated = true;
                    builder.CheckScreenTable(toSave, doipTable);
                    ((ProsoftInterface)newInterface).Table = toSave;
            }
            else if (license.GetLicType() == "TDS15105")
            {
                newInterface = doipTable.CreateInterfaceWithoutAddress((int)Functions.RTS50G, cu.Nr);
                BusAdres newBusAddress = newInterface.CreateAddress(cu, doipTable);
                newInterface.BusAddress = newBusAddress;
                short newFunctionAddress = doipTable.GetNextFunctionAdresses((byte)Functions.REC_CONFIG, cu.Nr, 1, true, 1)[0];
                newInterface.Address = new be.cyladex.nbtbase.classes.TTAdres(cu.Nr, (byte)Functions.REC_CONFIG, newFunctionAddress);
             
            }
            else {
                return null;
            }

            if (newInterface != null) {
                newInterface.Name = license.getLicCode();
            }

            return newInterface;
        }

        /// <summary>
        /// Builds the Prosoft interface on an IP bus address of the unit, gives it the next free
        /// REC_CONFIG function address and sets fixed input start offsets. The caller attaches its
        /// GUI table.
        /// </summary>
        private static InputInterface CreateProsoftInterface(this DoipTable doipTable, CentralUnit centralUnit)
        {
            be.cyladex.nbtbase.doip.IPBusAddress newBusAddress = new be.cyladex.nbtbase.doip.IPBusAddress(centralUnit.Nr, 5, 0x7FFF); // 5: the IP bus that IP modules such as this one are addressed on
            InputInterface prosoftInterface = InputInterface.CreateInputInterface((int)Functions.PROSOFT_INTERFACE, newBusAddress);
            short newFunctionAddress = doipTable.GetNextFunctionAdresses((byte)Functions.REC_CONFIG, centralUnit.Nr, 1, true, 1)[0];
            prosoftInterface.Address = new be.cyladex.nbtbase.classes.TTAdres(centralUnit.Nr, (byte)Functions.REC_CONFIG, newFunctionAddress);
            prosoftInterface.SetStartOffsets(new InputStartOffsets(0, 0, 0, 0, 0, 32762, 0, 0, 0, 0, 0, 0));
            return prosoftInterface;
        }

        /// <summary>
        /// Returns a free load number of at least 10000 for a new private general mood. Loads
        /// already used are removed from the numbers counted up from 10000. GroupAdjacentBy with x
        /// + 1 == y then splits the rest, and the first group whose last value exceeds its first by
        /// at least one supplies its first value. If the groups are runs of consecutive numbers and
        /// 10000 and 10002 are used, the lone 10001 is skipped and 10003 is returned.
        /// </summary>
        private static short GetNextFreePrivateGeneralMoodkey(this DoipTable doipTable) {
            var alreadyUsed = doipTable.Generalmoods.Select(x => x.Value.Load);
            return (short)Enumerable.Range(10000, short.MaxValue)
                                    .Except(alreadyUsed.Select(x => (int)x))
                                    .GroupAdjacentBy((x, y) => x+1 == y)
                                    .Select(g=>new int[] {g.First(),g.Last()})
                                    .Where(x=>x[1]-x[0]>=1)
                                    .Select(x=>x[0])
                                    .First();
        }

        /// <summary>
        /// Same search as GetNextFreePrivateGeneralMoodkey, run over the loads of local moods
        /// instead of general moods.
        /// </summary>
        private static short GetNextFreePrivateLocalMoodkey(this DoipTable doipTable)
        {
            var alreadyUsed = doipTable.Localmoods.Select(x => x.Value.Load);
            return (short)Enumerable.Range(10000, short.MaxValue)
                                    .Except(alreadyUsed.Select(x => (int)x))
                                    .GroupAdjacentBy((x, y) => x + 1 == y)
                                    .Select(g => new int[] { g.First(), g.Last() })
                                    .Where(x => x[1] - x[0] >= 1)
                                    .Select(x => x[0])
                                    .First();
        }

        /// <summary>
        /// Buttons whose short or long press targets a DISPLAY function are paired with their
        /// interface's first IDisplayTimeout display and grouped by that display. Each display then
        /// gets an AUTO_ON_FUNCTION_SET at level 0xFE listing those button positions. Position
        /// 0x65, which is 101, is left out, and a display left with no positions keeps its current
        /// setting. First throws if such an interface has no IDisplayTimeout display.
        /// </summary>
        public static DoipTable FillTempAutoOnFunctionSet(this DoipTable table) {

            foreach (var oledButtons in table.InputInterfaces.Select(x=>x.Value).OfType<AURUS_TEMP_Interface_base>().SelectMany(avInterface => avInterface.mButtons.Select(buttonKeyValue => new {avInterface, buttonKeyValue})).Where(a => a.buttonKeyValue.Value.Kort.mFnc == (byte)Functions.DISPLAY || a.buttonKeyValue.Value.Lang.mFnc == (byte)Functions.DISPLAY).Select(a => new { AurusInterface = a.avInterface, Position = a.buttonKeyValue.Key, Display = a.avInterface.mDisplays.Values.OfType<IDisplayTimeout>().First() }).GroupBy(x => x.Display)) {
                var displayPositions = oledButtons.Where(x => x.Position != 0x65).Select(x => (byte)x.Position).ToArray();
                if (displayPositions.Length != 0) {
                    oledButtons.Key.AutoDisplayOn = new be.cyladex.nbtbase.classes.TTFncSet(oledButtons.Key.Address, Actions.AUTO_ON_FUNCTION_SET, 0xFE, 0, displayPositions) {NbtType="d" };
                }
            }
            return table;
        }

        /// <summary>
        /// Copies the global delta heat/cool value and the analog delta value onto every
        /// temperature sensor, overwriting whatever the sensor held before.
        /// </summary>
        public static DoipTable FillDeltaHeatCoolAndAnalog(this DoipTable table) {
            foreach (var sensor in table.GetFunctionList<TTSensor>(Functions.SENSOR, false).Select(x => x.Value).Where((sensor) => sensor.IsTemperatureSensor())) {
                sensor.DeltaHeatCool = table.GlbVar.getDeltaTempVal();
                sensor.AnalogDelta = table.GlbVar.getAnalogDeltaVal();
            }
            return table;
        }

        /// <summary>
        /// For OLED and temperature interfaces, rebuilds the address list of each button press that
        /// targets a DISPLAY action marked NEED_SENSOR_CONTROL_DISPLAY, using the sensors the
        /// interface shows as visible. Short presses list each such sensor, switched to its
        /// TEMPERATURE_CONTROLLER address when the sensor is controlled. Long presses list only
        /// controlled sensors. Union keeps an interface matching more than one of the three types
        /// only once.
        /// </summary>
        public static DoipTable FillSensorControlsForSensorControlPageAction(this DoipTable table) {
            var aurusInterfaces = table.InputInterfaces.Select(x => x.Value).OfType<AURUS_4_TEMP_Interface>().Cast<AURUS_OLED_BASE>()
                                       .Union(table.InputInterfaces.Select(x => x.Value).OfType<AURUS_6_TEMP_Interface>().Cast<AURUS_OLED_BASE>())
                                       .Union(table.InputInterfaces.Select(x => x.Value).OfType<AURUS_OLED_Interface>().Cast<AURUS_OLED_BASE>());

            // An action without the attribute is read through
            // AdditionalPropertieForActionAttribute.Empty instead of failing. Hidden entries and
            // entries with key 0 are ignored.
            foreach (var functionbutton in from avInterface in aurusInterfaces
                                           from button in avInterface.mButtons.Values
                                           where button != null
                                           let shortPress = button.Kort
                                           where shortPress.mFnc == (byte)Functions.DISPLAY && shortPress.Act.GetEnumAttribute(Functions.DISPLAY, () => AdditionalPropertieForActionAttribute.Empty).AdditionalProperties.HasFlag(AdditionalProperties.NEED_SENSOR_CONTROL_DISPLAY)
                                           select new { shortPress, displayInfo = (from x in avInterface.SensorDisplayInfo where x.mVisible && x.mKey!=0 select x.mKey).ToList()})
            {
                // Data is reset before the addresses are added. A key that does not resolve to a
                // TTSensor is skipped.
                functionbutton.shortPress.Data =null;
                foreach (var toAdd in functionbutton.displayInfo)
                {
                    var adres = new be.cyladex.nbtbase.classes.TTAdres(toAdd);
                    var ttsensor = table.GetDevice<TTSensor>(adres, false);
                    if (ttsensor != null)
                    {
                        // The address is cloned before its function number changes, and the clone
                        // is what gets added. A controlled sensor is therefore listed with
                        // TEMPERATURE_CONTROLLER as its function number while the rest of its
                        // address stays the same.
                        var fixR = (be.cyladex.nbtbase.classes.TTAdres)adres.Clone();
                        if (ttsensor.IsControlled()) {
                            fixR.mFnc = (byte)Functions.TEMPERATURE_CONTROLLER;
                        }
                        functionbutton.shortPress.AddToAddresList(fixR);
                    }
                }
            }

            foreach (var functionbutton in from avInterface in aurusInterfaces
                                           from button in avInterface.mButtons.Values
                                           where button != null
                                           let longPress = button.Lang
                                           where longPress.mFnc == (byte)Functions.DISPLAY && longPress.Act.GetEnumAttribute(Functions.DISPLAY, () => AdditionalPropertieForActionAttribute.Empty).AdditionalProperties.HasFlag(AdditionalProperties.NEED_SENSOR_CONTROL_DISPLAY)
                                           select new { longPress, displayInfo = (from x in avInterface.SensorDisplayInfo where x.mVisible && x.mKey != 0 select x.mKey).ToList() }) {

                functionbutton.longPress.Data = null;
                foreach (var toAdd in functionbutton.displayInfo)
                {
                    var adres = new be.cyladex.nbtbase.classes.TTAdres(toAdd);
                    var ttsensor = table.GetDevice<TTSensor>(adres, false);
                    if (ttsensor != null) {
                        if (ttsensor.IsControlled())
                        {
                            // Here the new address itself is changed, since it is built afresh for
                            // each key.
                            adres.mFnc = (byte)Functions.TEMPERATURE_CONTROLLER;
                            functionbutton.longPress.AddToAddresList(adres);
                        }
                    }
                }
            }
            return table;
        }
        /// <summary>
        /// Copies every global access item into every access control as a global rule. Each copy
        /// gets its own clones of the condition and group function, with Padress set to that
        /// control's address. Nothing checks for copies already present, so each run appends
        /// another full set.
        /// </summary>
        public static DoipTable FillGlobalRules(this DoipTable doipTable) {
            var accessControls = doipTable.GetFunctionList<TTAccessControl>(Functions.ACCESS_CONTROL, false).Select(x => x.Value);
            foreach (var accessControl in doipTable.GlobalAccessItems.Values)
            {
                foreach (var control in accessControls)
                {
                    control.AccessItems.Add(new TTAccessControl.AccessItem(accessControl.UserOrGroupId) {
                        Condition=accessControl.Condition.Clone(),
                        GroupFunction=accessControl.GroupFunction.Clone(),
                        IsGlobalRule = true,
                        Padress = control.Address
                    });
                }
            }
            return doipTable;
        }


        /// <summary>
        /// For each four-sensor temperature interface that has a TT4TempDisplay, sets the short
        /// press of button 101 to switch that display ON at level 0xFF. This is the same position,
        /// 0x65, that FillTempAutoOnFunctionSet leaves out of display lists.
        /// </summary>
        public static DoipTable FixHomeButtons(this DoipTable doipTable) {
            foreach (var aurus in doipTable.InputInterfaces.Select(x => x.Value).OfType<AURUS_4_TEMP_Interface>()) {
                var oledTemp = aurus.mDisplays.Select(x => x.Value).OfType<TT4TempDisplay>().FirstOrDefault();
                if (oledTemp != null) {
                    aurus.mButtons[101].SetSFncSet(new be.cyladex.nbtbase.classes.TTFncSet(oledTemp.Fnc, oledTemp.Load, oledTemp.Centrale, be.cyladex.nbtbase.constants.Actions.ON, 0xFF, 0));
                }
            }
            return doipTable;
        }
        /// <summary>
        /// Works like the sensor control step, but for NEED_AUDIO_DISPLAY actions on OLED
        /// interfaces. Both short and long presses list every visible entry of AudioDisplayInfo,
        /// converted to an address. Unlike the sensor lists, keys are not checked against zero or
        /// resolved to devices.
        /// </summary>
        public static DoipTable FillAudioControlsForSensorControlPageAction(this DoipTable table)
        {
            var allAurusButtons = table.InputInterfaces.Select(x => x.Value).OfType<AURUS_OLED_Interface>()
                                               .Cast<AURUS_OLED_BASE>();
            foreach (var functionbutton in from avInterface in allAurusButtons
                                           from button in avInterface.mButtons.Values
                                           where button != null
                                           let shortPress = button.Kort
                                           where shortPress.mFnc == (byte)Functions.DISPLAY && shortPress.Act.GetEnumAttribute(Functions.DISPLAY, () => AdditionalPropertieForActionAttribute.Empty).AdditionalProperties.HasFlag(AdditionalProperties.NEED_AUDIO_DISPLAY)
                                           select new { shortPress, displayInfo = (from x in avInterface.AudioDisplayInfo where x.mVisible select new be.cyladex.nbtbase.classes.TTAdres(x.mKey)).ToList()})
            {
                functionbutton.shortPress.Data = null;
                foreach (var toAdd in functionbutton.displayInfo)
                {
                    functionbutton.shortPress.AddToAddresList(toAdd);
                }
            }

            foreach (var functionbutton in from avInterface in allAurusButtons
                                           from button in avInterface.mButtons.Values
                                           where button != null
                                           let longPress = button.Lang
                                           where longPress.mFnc == (byte)Functions.DISPLAY && longPress.Act.GetEnumAttribute(Functions.DISPLAY, () => AdditionalPropertieForActionAttribute.Empty).AdditionalProperties.HasFlag(AdditionalProperties.NEED_AUDIO_DISPLAY)
                                           select new { longPress, displayInfo = (from x in avInterface.AudioDisplayInfo where x.mVisible select new be.cyladex.nbtbase.classes.TTAdres(x.mKey)).ToList()})
            {
                functionbutton.longPress.Data = null;
                foreach (var toAdd in functionbutton.displayInfo)
                {
                    functionbutton.longPress.AddToAddresList(toAdd);
                }
            }

            return table;
        }
        /// <summary>
        /// Splits every general mood with Centrale 0. The list is taken with ToList because
        /// splitting adds new moods to Generalmoods.
        /// </summary>
        public static DoipTable SplitGeneralMoods(this DoipTable doipTable)
        {
            if (doipTable.Centrales.Count < 1)
            {
                return doipTable;
            }
            var asigned = doipTable.Generalmoods.Where(x => x.Value.Centrale == 0).Select(x=>x.Value).ToList();
            foreach (var generalMood in asigned)
            {
                doipTable.SplitGeneralMood(generalMood);
            }
            return doipTable;
        }

        /// <summary>
        /// Creates one new general mood per nonzero central unit among the mood's function sets and
        /// copies those function sets into it by type. It then calls ClearForSplit on the original
        /// and gives it one partial general mood function set per new mood. Function sets on unit 0
        /// get no new mood. Example: relays on unit 1 and dimmers on unit 2 give two new moods, and
        /// the original then switches both ON at level 0xFF.
        /// </summary>
        private static void SplitGeneralMood(this DoipTable doipTable, TTGeneralMood generalMood)
        {
            if (doipTable.Centrales.Count < 1) {
                return;
            }
            var allCentralUnites = generalMood.GetAllFunctionSets().GroupBy(x => x.Centrale);
            // A mood whose function sets all share one central unit, including unit 0, is left
            // untouched.
            if (allCentralUnites.Count() == 1)
            {
                return;
            }
            var generalMoods = new List<TTGeneralMood>();
            foreach (var centralUnit in allCentralUnites)
            {
                var cu = centralUnit.Key;
                if (cu != 0) {
                    // Each new mood is stored in Generalmoods before the next key is requested, so
                    // the next search counts its load as used and returns a different number.
                    short nextLoadKey = doipTable.GetNextFreePrivateGeneralMoodkey();
                    var newMood = new TTGeneralMood("GMD " + nextLoadKey, cu, nextLoadKey);
                    doipTable.Generalmoods[newMood.GetHashCode()] = newMood;
                    generalMoods.Add(newMood);
                    foreach (var functionsets in centralUnit.GroupBy(x => x.mFnc))
                    {
                        if (functionsets.Key == (byte)Functions.RELAY)
                        {
                            newMood.RelayFunctionSets.AddRange(functionsets);
                        }
                        else if (functionsets.Key == (byte)Functions.DIMMER)
                        {
                            newMood.DimmerFunctionSets.AddRange(functionsets);
                        }
                        else if (functionsets.Key == (byte)Functions.MOTORLEVEL)
                        {
                            newMood.MotorLevelFunctionSets.AddRange(functionsets);
                        }
                        else if (functionsets.Key == (byte)Functions.TUNABLE_WHITE)
                        {
                            newMood.TunableWhiteFunctionSets.AddRange(functionsets);
                        }
                        else if (functionsets.Key == (byte)Functions.RGB_COLOR)
                        {
                            newMood.RgbFunctionSets.AddRange(functionsets);
                        }
                        else
                        {
                            // Function sets of other types are copied only when they appear among
                            // the original's Extfncs values, compared with ==, and they keep their
                            // Extfncs key.
                            foreach (var extraFnc in functionsets)
                            {
                                if (generalMood.Extfncs.Any(x=>x.Value==extraFnc))
                                {
                                    var nextFnc = generalMood.Extfncs.First(x => x.Value == extraFnc);
                                    newMood.Extfncs[nextFnc.Key] = nextFnc.Value;
                                }
                            }
                        }
                    }
                }
            }
            generalMood.ClearForSplit();
            // The NbtType a set in the initializer is replaced by g on the next line, so every
            // partial function set ends up with g.
            var newGeneralMoodFunctionSets = generalMoods.Select(x => new be.cyladex.nbtbase.classes.TTFncSet(x.Fnc, x.Load, x.Centrale, be.cyladex.nbtbase.constants.Actions.ON, 0xFF,0) {NbtType="a" }).ToList();
            newGeneralMoodFunctionSets.ForEach(x => x.NbtType = "g");
            generalMood.PartialGeneralMoods.AddRange(newGeneralMoodFunctionSets);
        }

        /// <summary>
        /// Splits every local mood with Centrale 0. SplitLocalMood itself acts only when the table
        /// has at least two central units.
        /// </summary>
        public static DoipTable SplitLocalMoods(this DoipTable doipTable) {
            if (doipTable.Centrales.Count < 1)
            {
                return doipTable;
            }
            var asigned = doipTable.Localmoods.Where(x => x.Value.Centrale == 0).Select(x => x.Value).ToList();
            foreach (var toSplit in asigned) {
                doipTable.SplitLocalMood(toSplit);
            }
            return doipTable;
        }
        /// <summary>
        /// When the table has at least two units, splits clock tables whose function sets use more
        /// than one real unit. Regimes that switched an original table get ON actions for its new
        /// copies, at level 0 for the none regime and 255 otherwise. If the auto regime referenced
        /// any affected table, its actions are rebuilt to pair each workday table with the weekend
        /// table on the same unit.
        /// </summary>
        public static DoipTable SplitClockTables(this DoipTable doipTable) {
            if (doipTable.Centrales.Count <2)
            {
                return doipTable;
            }
          // Real units exclude 0 and 0xFF. A table with lines on units 1 and 2 qualifies; a table
          // with lines on units 1 and 0 does not.
          var clocktablesToSplit =  doipTable.ClockTables.Select(x => x.Value).Where(x => x.GetAllFunctionSets().Select(y => y.Centrale).Distinct().Where(y => y != 0 && y != 0xFF).Count() > 1).ToList();
            var affectedClockTables = new List<be.cyladex.nbtbase.classes.TTAdres>();
            foreach (var clockTable in clocktablesToSplit.ToList()) {
                var newSplitClocktables = doipTable.SplitClockTable(clockTable);
                affectedClockTables.AddRange(newSplitClocktables.Select(x => x.Address));
                var otherClockTables = newSplitClocktables.Where(x => !x.Address.Equals(clockTable.Address));
                // Regimes are found by any function set pointing at the original table's address.
                // Each new table other than the original is appended to their actions.
                foreach (var regime in doipTable.Regimes.Where(x => x.Value.GetAllFunctionSets().Any(y => y.GetSourceAdres().Equals(clockTable.Address)))) {
                    regime.Value.Actions.AddRange(otherClockTables.Select(x=>new be.cyladex.nbtbase.classes.TTFncSet(x.Address,Actions.ON,regime.Value.Address.Equals(be.cyladex.nbtbase.classes.TTAdresses.NoneRegime)?(byte)0:(byte)255,0)).ToList());
                }
            }

            var autoRegime = doipTable.GetDevice<TTRegime>(be.cyladex.nbtbase.classes.TTAdresses.AutoRegime, false);
            if (autoRegime.GetAllFunctionSets().Any(x => affectedClockTables.Any(y => x.GetAddresList().Any(z => z.Equals(y)))))
            {
                autoRegime.Actions.Clear();

                // Each list-one table is paired with the list-two table on the same central unit,
                // or with TTAdresses.None when there is none. The workday address goes first and
                // the weekend address second.
                foreach (var workdayTable in doipTable.ClockTables.Values.Where(x => x.ClockTableTypes == ClockTableTypes.ClockListOne).ToList())
                {
                    var counter = doipTable.ClockTables.Values.Where(x => x.ClockTableTypes == ClockTableTypes.ClockListTwo && x.Centrale == workdayTable.Centrale).Select(x => x.Address).FirstOrDefault();
                    if (counter == null) {
                        counter = be.cyladex.nbtbase.classes.TTAdresses.None;
                    }
                    var newAutoRegimeAction = new be.cyladex.nbtbase.classes.TTFncSet(be.cyladex.nbtbase.classes.TTAdresses.AutoRegime, Actions.DEVICE_SELECT, 0xFF, 0);
                    newAutoRegimeAction.AddToAddresList(workdayTable.Address);
                    newAutoRegimeAction.AddToAddresList(counter);
                    autoRegime.Actions.Add(newAutoRegimeAction);
                }
                // List-two tables that no action references yet get their own pair, with the
                // weekend address second. ToList fixes this selection after the workday pass, so
                // tables paired above are not added again.
                foreach (var weekend in doipTable.ClockTables.Values.Where(x => x.ClockTableTypes == ClockTableTypes.ClockListTwo && !autoRegime.Actions.Any(y => y.GetAddresList().Any(z => z.Equals(x.Address)))).ToList())
                {
                    var counter = doipTable.ClockTables.Values.Where(x => x.ClockTableTypes == ClockTableTypes.ClockListOne && x.Centrale == weekend.Centrale).Select(x => x.Address).FirstOrDefault();
                    if (counter == null)
                    {
                        counter = be.cyladex.nbtbase.classes.TTAdresses.None;
                    }
                    var newAutoRegimeAction = new be.cyladex.nbtbase.classes.TTFncSet(be.cyladex.nbtbase.classes.TTAdresses.AutoRegime, Actions.DEVICE_SELECT, 0xFF, 0);
                    newAutoRegimeAction.AddToAddresList(counter);
                    newAutoRegimeAction.AddToAddresList(weekend.Address);
                    autoRegime.Actions.Add(newAutoRegimeAction);
                }
            }
            return doipTable;
        }

        /// <summary>
        /// Splits a local mood across central units in place. It needs at least two units in the
        /// table and function sets on at least two real units, ignoring 0 and 255. Each nonzero
        /// unit gets a new local mood holding that unit's function sets at their original slot
        /// positions. The original's nonzero slots are then replaced in order by function sets that
        /// switch the new moods, and any nonzero slots left over become empty.
        /// </summary>
        private static void SplitLocalMood(this DoipTable doipTable, TTLocalMood localMood) {
            if (doipTable.Centrales.Count < 2)
            {
                return;
            }

            if (localMood.GetAllFunctionSets().Where(x => x.Centrale != 255 && x.Centrale != 0).GroupBy(x=>x.Centrale).Count() < 2) {
                return;
            }


            var allCentralUnites = localMood.GetAllFunctionSets().GroupBy(x => x.Centrale);
            if (allCentralUnites.Count() == 1)
            {
                return;
            }

            var toSplit = new Queue<TTLocalMood>();

            foreach (var centralUnit in allCentralUnites)
            {
                var cu = centralUnit.Key;
                if (cu != 0)
                {
                    short nextLoadKey = doipTable.GetNextFreePrivateLocalMoodkey();
                    var newMood = new TTLocalMood("LMD " + nextLoadKey + " - " + localMood.Name, nextLoadKey, cu, 8);
                    doipTable.Localmoods[newMood.GetHashCode()] = newMood;
                    toSplit.Enqueue(newMood);
                    foreach (var functionsets in centralUnit) {
                        var index = 0;

                        // The slot is found by == against the original outputs; a function set not
                        // found there lands in slot 0.
                        for (int i = 0; i < localMood.mOutput.Length; i++)
                        {
                            if (localMood.mOutput[i] == functionsets) {
                                index = i;
                                break;
                            }
                        }
                        newMood.mOutput[index] = functionsets;
                    }
                }
            }

            var functionindex = -1;
 
            // Example: slots A on unit 1, B on unit 2, C on unit 1 and D on unit 0, with groups
            // met in the order 1 then 2, give a unit-1 mood holding A in slot 0 and C in slot 2,
            // and a unit-2 mood holding B in slot 1. The original becomes: slot 0 switches the
            // unit-1 mood, slot 1 switches the unit-2 mood, slot 2 is an empty function set of
            // type a, and slot 3 keeps D.
            foreach (var localmood in localMood.mOutput)
            {
                functionindex++;
                if (localmood.Centrale != 0) {
                    localMood.mOutput[functionindex] = be.cyladex.nbtbase.classes.TTFncSet.Empty.Clone();
                    localMood.mOutput[functionindex].NbtType = "a";
                    if (toSplit.Count > 0) {
                        localMood.mOutput[functionindex] = toSplit.Dequeue().ToFunctionSet();
                    }
                }

            }
        }

        /// <summary>
        /// return the clocktables the clocktable is splitted in.
        /// </summary>
        private static List<TTClockTable> SplitClockTable(this DoipTable doipTable, TTClockTable clockTable) {
            // The original table is always first in the result and keeps function sets on unit 0
            // or on its own unit. Every other unit gets a new table with the same function number,
            // load, name, type and auto start, which is stored in ClockTables.
            var result = new List<TTClockTable>();
            result.Add(clockTable);

            // ToList reads and groups all function sets before ClockLines is cleared on the next
            // line, so the clear cannot affect the groups.
            var clockTablesSplitted = clockTable.GetAllFunctionSets().GroupBy(x => x.Centrale).ToList();
            clockTable.ClockLines.Clear();
            foreach (var newClockFNcs in clockTablesSplitted) {
                TTClockTable choosenTable = null;
                if (newClockFNcs.Key == 0 || newClockFNcs.Key == clockTable.Address.CentralUnit)
                {
                    choosenTable = clockTable;
                }
                else
                {
                    TTClockTable next = new TTClockTable(new be.cyladex.nbtbase.classes.TTAdres(newClockFNcs.Key, clockTable.Fnc, clockTable.Load), clockTable.Name, clockTable.ClockTableTypes, clockTable.AutoStart);
                    result.Add(next);
                    choosenTable = next;
                    doipTable.ClockTables[next.GetHashCode()] = next;
                }
                foreach (var functionSet in newClockFNcs)
                {
                    // Lines in the chosen table are keyed by the address each function set points
                    // at.
                    choosenTable.ClockLines[functionSet.GetSourceAdres()] = functionSet;
                }
            }
            return result;
        }

        
        /// <summary>
        /// Sets the Name of every button on input and output interfaces to the string GetFileString
        /// builds for it with both flags false. Union drops an interface that appears in both
        /// collections, and null buttons are skipped.
        /// </summary>
        public static DoipTable SetButtonNames(this DoipTable doipTable)
        {
            foreach (var button in doipTable.InputInterfaces.Values.Union<Interface>(doipTable.OutputInterfaces.Values)
                                             .SelectMany(ttInterface => ttInterface.mButtons.Values, (ttInterface, button) => new { ttInterface, button }).Where(a => a.button != null).Select(a => a.button).ToList()
                                             .Where(x => x != null).ToList())
            {
                button.Name = button.GetFileString(false, false, doipTable);
            }
            return doipTable;
        
        }
        /// <summary>
        /// Builds the function set that switches a local mood: ON at level 255, option 0, NbtType
        /// a, on the mood's own address. A toggle mood also gets a one-byte OppositLvl array, the
        /// same shape CreateSharedOutput gives to fans.
        /// </summary>
        private static be.cyladex.nbtbase.classes.TTFncSet ToFunctionSet(this TTLocalMood localMood)
        {
            if (localMood.Toggle) {
                var functionSet = new be.cyladex.nbtbase.classes.TTFncSet(localMood.Fnc, localMood.Load, localMood.Centrale, Actions.ON, 255, 0) ;
                functionSet.NbtType = "a";
                functionSet.OppositLvl = new byte[1];
              return functionSet;
            }
            return new be.cyladex.nbtbase.classes.TTFncSet(localMood.Fnc, localMood.Load, localMood.Centrale, Actions.ON, 255, 0) { NbtType = "a" };
        }

        /// <summary>
        /// Removes interface entries whose key, read as a TTAdres, is a DISPLAY address with no
        /// matching display, and those that are a GUI address with no matching GUI table. Entries
        /// of any other function type are kept. Both removal lists are taken with ToList before
        /// mInterfaces is changed.
        /// </summary>
        private static void ValidateDisplay(TTDisplayMessageTemplateBase messageTemplateBase, IEnumerable<TTDisplay> displays, List<be.cyladex.guitable.guitable.DoipGuiTable> guiTables) {

            foreach (var toRemoveOLed in messageTemplateBase.mInterfaces.Where(x => new be.cyladex.nbtbase.classes.TTAdres(x.Value.mKey).mFnc == (byte)Functions.DISPLAY).Where(x => !displays.Any(y => y.Address.IsEquals(x.Value))).ToList()) {
                messageTemplateBase.mInterfaces.Remove(toRemoveOLed.Key);
            }
            foreach (var toRemoveGui in messageTemplateBase.mInterfaces.Where(x => new be.cyladex.nbtbase.classes.TTAdres(x.Value.mKey).mFnc == (byte)Functions.GUI).Where(x => !guiTables.Any(y => y.Address.IsEquals(x.Value))).ToList())
            {
                messageTemplateBase.mInterfaces.Remove(toRemoveGui.Key);
            }
        }
    }
}
