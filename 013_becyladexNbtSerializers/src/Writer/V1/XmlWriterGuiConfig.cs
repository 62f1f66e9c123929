/*
 * Turns the GUI interfaces of a DoipTable into serialized panel configurations: an XML document, a
 * YAML metadata document and a set of image files, with one SerializedGuiConfigResult for each
 * interface that is written without an exception. GetConfig loops over the interfaces and calls
 * GetGuiConfig. GetGuiConfig first has GetConfigAsString write the XML and fill a per-interface
 * icons dictionary, then passes the resulting file names to the YAML writer. Each written page is
 * split into ITEMS, URLS and GOTOS by WriteItems, WriteUrls and WriteGoTos, which share the image
 * and pop-up attribute writers. Progress, failures and missing images go to LogStream, and Dispose
 * completes that stream and disposes the metadata writer.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.IO;
using System.IO.Compression;
using System.Linq;
using System.Reactive.Subjects;
using System.Xml;
using be.cyladex.NbtSerialization.Writer.V1;
using be.cyladex.nbtbase.Attributes;
using be.cyladex.nbtbase.classes;
using be.cyladex.nbtbase.constants;
using be.cyladex.nbtbase.Extensions;
using be.cyladex.nbtbase.interfaces;
using be.cyladex.nbtfile.doip;
using be.cyladex.nbtfile.doip.Definitions;
using be.cyladex.nbtfile.doip.Extensions;
using be.cyladex.nbtfile.doip.motors;
using be.cyladex.nbtfile.interfaces;
using be.cyladex.nbtfile.users;
using be.cyladex.guitable.guitable;
using ICSharpCode.SharpZipLib.GZip;
using Constants = be.cyladex.NbtSerializers.Writer.V1.Constants;

namespace be.cyladex.NbtSerializers.Writer.V1
{
    public partial class XmlWriterGuiConfig : IGuiConfigWriter, ILogProvider, IDisposable
    {
        /// <summary>
        /// Builds the YAML part of every result; it is set once in the constructor and disposed
        /// together with this instance.
        /// </summary>
        private IYamlMetadataWriter _yamlMetadataWriter;
        /// <summary>
        /// Carries every log entry this writer produces, across all interfaces. A Subject does not
        /// replay earlier entries, so callers must subscribe before calling GetConfig to see them.
        /// </summary>
        readonly Subject<LogEntry> innerLogStream = new Subject<LogEntry>();

        /// <summary>
        /// Exposed only as IObservable, so subscribers can read entries but cannot push their own
        /// into the stream.
        /// </summary>
        public IObservable<LogEntry> LogStream { get { return innerLogStream; } }

        /// <summary>
        /// The writer passed in becomes owned by this instance, because Dispose disposes it; the
        /// caller should not use it after disposing this object.
        /// </summary>
        public XmlWriterGuiConfig(YamlMetadataWriter yamlMetadataWriter)
        {
            _yamlMetadataWriter = yamlMetadataWriter;
        }

        /// <summary>
        /// Fails as a whole only when the table has no GUI interfaces. A failure inside one
        /// interface is logged as an error with its stack trace and that interface is skipped. The
        /// returned list can therefore be shorter than table.Guis, and it keeps the order of the
        /// dictionary's values.
        /// </summary>
        public IList<SerializedGuiConfigResult> GetConfig(DoipTable table, ArtifactMode mode, IIconConfigurationsRepository configurationsRepository, CentralUnit cu)
        {
            // Only the dictionary values are used; the keys play no part in the output.
            var guis = table.Guis.Select(x => x.Value).ToList();
            if (guis.Count == 0)
            {
                throw new Exception("No gui interfaces configured in project");
            }
            IList<SerializedGuiConfigResult> serializedResults = new List<SerializedGuiConfigResult>();
            foreach (DoipGuiTable t in guis)
            {
                innerLogStream.OnNext(new LogEntry(Origin.Export, "Write Gui Config", GetType().Name, "Start writing Gui table for interface " + t.GetName()));
                try
                {
                    // Each interface gets its own call and its own icons dictionary, so images of
                    // one interface never leak into another's result.
                    serializedResults.Add(this.GetGuiConfig(table, t, mode, configurationsRepository));
                }
                catch (Exception ex)
                {
                    innerLogStream.OnNext(new LogEntry(Origin.Export, "Write Gui Config", GetType().Name, "Failed to write config for Gui interface " + t.GetName() + ". " + ex.Message, ex.StackTrace, LogLevel.Error));
                }
            }
            return serializedResults;
        }

        /// <summary>
        /// Order matters here: the icons dictionary is empty until GetConfigAsString has run, and
        /// the YAML needs the icon names that the XML pass collects.
        /// </summary>
        private SerializedGuiConfigResult GetGuiConfig(DoipTable table, DoipGuiTable guiInterface, ArtifactMode mode, IIconConfigurationsRepository configurationsRepository)
        {
            #region Init

            var icons = new Dictionary<string, byte[]>();

            #endregion

            #region Get xml content

            string xml = GetConfigAsString(table, guiInterface, mode, configurationsRepository, icons);

            #endregion


            #region Get Yaml content

            // The YAML lists icon file names without their folder, taking the part after the last
            // backslash, so "GUI Data\page2.png" is listed as "page2.png". The XML file name is
            // the interface name plus ".xml".
            string yaml = _yamlMetadataWriter.GetMetadata(guiInterface.GetName(), guiInterface.Address, guiInterface.TDS,
            guiInterface.GetName() + ".xml", icons.Keys.Select(x => x.Split('\\').Last()).ToList());

            #endregion

            // The same icons dictionary goes into the result, keyed by the backslash paths under
            // "GUI Data\".
            return new SerializedGuiConfigResult(guiInterface.Address, guiInterface.GetName(), xml, yaml, icons);
        }

        /// <summary>
        /// Builds the panel XML: a HUIS element with the panel settings and one PAGE element per
        /// page that must be written, holding its ITEMS, URLS and GOTOS. Page backgrounds and, for
        /// floor-plan panels, the state images of the buttons are added to icons under
        /// "GUI Data\"; images that cannot be read are logged and left out.
        /// </summary>
        private string GetConfigAsString(DoipTable table, DoipGuiTable guiInterface, ArtifactMode mode, IIconConfigurationsRepository configurationsRepository, Dictionary<string, byte[]> icons)
        {
            var missingImages = new List<string>();
            // Built once per interface as a set, so the pwdprotect check on every button is a hash
            // lookup on component addresses instead of a scan of the permission rules.
            var protectedItems = new HashSet<TTAdres>(table.GetPermissionRulesOfProtectedItems().Select(x => x.ComponentAddress));
            // These three lists are filled through AddDeviceKeyToGuiList while the items are
            // written, and they collect keys across all pages of the interface.
            var sensZones = new List<int>();
            var audZones = new List<int>();
            var motors = new List<int>();
            // Computed once and passed down, because it decides both how the button "pic"
            // attributes are written and whether button images are collected.
            var isFloorPlanBased = guiInterface.IsFloorPlanBased();

            using (var stringWriter = new StringWriter())
            {
                // A StringWriter reports UTF-16 as its encoding, so WriteStartDocument declares
                // encoding="utf-16" in the XML header.
                using (var writer = new XmlTextWriter(stringWriter) { Formatting = Formatting.Indented })
                {
                    writer.WriteStartDocument();
                    writer.WriteStartElement("HUIS");
                    writer.WriteAttributeString("name", guiInterface.GetName());
                    writer.WriteAttributeString("guitype", guiInterface.TDS.ToString());
                    writer.WriteAttributeString("exportpath", guiInterface.mPath);
                    writer.WriteAttributeString("useLocationIP", guiInterface.mUseLocationIP.ToString());
                    // The ipaddress attribute is left out entirely when no address is set, instead
                    // of being written empty.
                    if (guiInterface.mIPAddress != null)
                        writer.WriteAttributeString("ipaddress", guiInterface.mIPAddress);
                    writer.WriteAttributeString("portnr", guiInterface.mPortNr.ToString());
                    writer.WriteAttributeString("skin", guiInterface.mSkin.ToString());
                    // The key is the hash code of the interface address, written as a decimal
                    // string.
                    writer.WriteAttributeString("key", guiInterface.Address.GetHashCode().ToString());
                    writer.WriteAttributeString("fullscreen", guiInterface.mFullscreen.ToString());
                    writer.WriteAttributeString("width", guiInterface.mGuiDescription.mWidth.ToString());
                    writer.WriteAttributeString("height", guiInterface.mGuiDescription.mHeight.ToString());
                    writer.WriteAttributeString("MAIOR", guiInterface.mGuiDescription.GetMaiorType().ToString());
                    writer.WriteAttributeString("password", guiInterface.GetProtectionID().ToString());
                    writer.WriteAttributeString("regimespwd", guiInterface.mRegimeSettings.GetProtectionID().ToString());
                    writer.WriteAttributeString("AutoGenerated", guiInterface.AutoGenerated.ToString());
                    writer.WriteAttributeString("audiofb", guiInterface.mAudio.ToString());

                    // Pages are written in list order. Skipped pages leave gaps, because each
                    // written page keeps its own GetIndex value.
                    foreach (GuiPage page in guiInterface.mPages)
                    {
                        if (!GuiPageMustBeWritten(page, guiInterface, mode))
                        {
                            continue;
                        }

                        writer.WriteStartElement("PAGE");
                        writer.WriteAttributeString("naam", page.mName);
                        writer.WriteAttributeString("index", page.GetIndex().ToString());
                        writer.WriteAttributeString("red", page.mBackColor.R.ToString());
                        writer.WriteAttributeString("green", page.mBackColor.G.ToString());
                        writer.WriteAttributeString("blue", page.mBackColor.B.ToString());
                        // Calling AddPageImage here also stores the background bytes in icons as a
                        // side effect of writing the attribute.
                        writer.WriteAttributeString("src", AddPageImage(icons, page));
                        writer.WriteAttributeString("visible", page.mVisible.ToString());

                        // Page jumps go to GOTOS, links (door phone URLs, click and alert
                        // actions) to URLS and every other button to ITEMS.
                        var gotos = page.mItems.Where(x => x.mPageTarget != null).ToList();
                        // Except removes the GOTO buttons first, so a page-jump button never lands
                        // in URLS even when its action is Click or Alert. Except also yields
                        // distinct elements, so a button listed twice appears once.
                        var urls = page.mItems.Except(gotos)
                            .Where(x => (x.mFncSet.mFnc == (int)Functions.IP_VIDEO_DOORPHONE && x.mFncSet.Load > 0) || x.mFncSet.Act == Actions.Click || x.mFncSet.Act == Actions.Alert)
                            .ToList();
                        // Every button lands in exactly one of the three lists; ITEMS gets
                        // whatever is neither a jump nor a link.
                        var items = page.mItems.Except(gotos).Except(urls).ToList();

                        // The three sections are always written in the order ITEMS, URLS, GOTOS,
                        // and each is written even when its list is empty, giving an empty
                        // element.
                        WriteItems(writer, items, mode, page, guiInterface, table, sensZones, audZones, motors, configurationsRepository, protectedItems);
                        WriteUrls(writer, urls, mode, page, guiInterface, table, configurationsRepository, protectedItems);
                        WriteGoTos(writer, gotos, isFloorPlanBased, configurationsRepository, table);

                        // Images are collected for every button on the page, including buttons
                        // that the visibility filters in WriteItems and WriteUrls leave out of the
                        // XML.
                        if (isFloorPlanBased)
                        {
                            foreach (GuiButton button in page.mItems)
                            {
                                AddButtonIcons(icons, button, missingImages);
                            }
                        }

                        writer.WriteEndElement();
                    }

                    writer.WriteEndElement();
                    writer.WriteEndDocument();
                }

                // Missing images of all pages are reported as one warning after the document is
                // closed; they do not stop the export.
                if (missingImages.Count > 0)
                {
                    innerLogStream.OnNext(new LogEntry(Origin.Export, "Write Gui Config", GetType().Name, "Images missing for Gui interface " + guiInterface.GetName() + ": " + string.Join(", ", missingImages), LogLevel.Warning));
                }

                // The inner using has already disposed the XmlTextWriter at this point, which
                // flushes everything into the StringWriter before it is read.
                return stringWriter.ToString();
            }
        }

        /// <summary>
        /// Adds the page background as a PNG under "GUI Data\" and returns the src the reader
        /// takes; a page without background gets an empty src.
        /// </summary>
        private static string AddPageImage(IDictionary<string, byte[]> icons, GuiPage page)
        {
            // Pages without a background get src="" and add nothing to icons.
            if (page.GetImage() == null)
            {
                return "";
            }

            // The file name comes from the page index, so for example page 3 becomes "page3.png";
            // two pages with the same index would overwrite each other's entry.
            var name = "page" + page.GetIndex() + ".png";
            using (var stream = new MemoryStream())
            {
                // Copying into a new Bitmap lets the image be saved as PNG whatever its source
                // format, and the copy is disposed right after saving.
                using (var image = new Bitmap(page.GetImage()))
                {
                    image.Save(stream, System.Drawing.Imaging.ImageFormat.Png);
                }

                // The dictionary key uses a backslash, while the returned src uses a forward
                // slash; both name the same file.
                icons["GUI Data\\" + name] = stream.ToArray();
            }

            return "GUI Data/" + name;
        }

        /// <summary>
        /// Adds every state image of a floor-plan button from the icon library, under the name
        /// the button's "pic" attribute gives with the state changed.
        /// </summary>
        private static void AddButtonIcons(IDictionary<string, byte[]> icons, GuiButton button, List<string> missingImages)
        {
            // This name must contain a '-', and so must the library file's full path below.
            // Without one, LastIndexOf returns -1, Substring throws, and GetConfig logs the
            // interface as failed and skips it.
            var nbtName = button.GetImageNameForNbt();
            var libraryFile = be.cyladex.guitable.guilibrary.GuiImageLibrary.GetImageFileInfo(button.mName, button.mMotor, button.mCyladex, button.mImageIcon);
            // A button with no library image is recorded by its NBT name, and none of its states
            // are added.
            if (libraryFile == null)
            {
                missingImages.Add(nbtName);
                return;
            }

            // Both names are cut at their last '-' and then rebuilt once per state. For example,
            // NBT name "kitchen-on.gif" with library file "lib\lamp-on.gif" gives "GUI
            // Data\kitchen-off.gif" read from "lib\lamp-off.gif" for the off state.
            var nbtKey = nbtName.Substring(0, nbtName.LastIndexOf('-'));
            var libraryKey = libraryFile.FullName.Substring(0, libraryFile.FullName.LastIndexOf('-'));
            // Buttons with mMotor set need four state images and all others need two.
            var states = button.mMotor ? new[] { "opening", "opened", "closed", "closing" } : new[] { "on", "off" };
            foreach (var state in states)
            {
                AddIcon(icons, "GUI Data\\" + nbtKey + "-" + state + ".gif", libraryKey + "-" + state + ".gif", missingImages);
            }
        }

        /// <summary>
        /// Only IOException is caught, which includes file-not-found and directory-not-found. Other
        /// failures, such as UnauthorizedAccessException, propagate and make GetConfig skip the
        /// whole interface.
        /// </summary>
        private static void AddIcon(IDictionary<string, byte[]> icons, string name, string sourcePath, List<string> missingImages)
        {
            try
            {
                icons[name] = File.ReadAllBytes(sourcePath);
            }
            catch (IOException ex)
            {
                // The recorded entry keeps only the file name after the last backslash, followed
                // by the exception message in brackets.
                missingImages.Add(name.Split('\\').Last() + " (" + ex.Message + ")");
            }
        }

        /// <summary>
        /// Page filtering applies only to the two TDS values 15101 and 15102, and only outside
        /// ArtifactMode.Local; in that case hidden pages are left out.
        /// </summary>
        private bool GuiPageMustBeWritten(GuiPage gp, DoipGuiTable gt, ArtifactMode mode)
        {
     
            if (gt.TDS != 15101 && gt.TDS != 15102)
            {
                //if not a CF12 tds no need filter all pages will be written!
                return true;
            }

            if (mode == ArtifactMode.Local)
            {
                return true;
            }

            if (gp.mVisible)
            {
                return true;
            }

            return false;

        }

        /// <summary>
        /// Writes one ITEM per button that passes the visibility filter. Attributes come from the
        /// fnc set returned by CheckTTFncSetForWrite, while the filter, the visible flag and the
        /// action checks still read the button's own mFncSet.
        /// </summary>
        private void WriteItems(XmlTextWriter writer, List<GuiButton> items, ArtifactMode mode, GuiPage pg, DoipGuiTable gt, DoipTable tabel, List<int> SensZones, List<int> AudZones,List<int>Motors, IIconConfigurationsRepository configurationsRepository, HashSet<TTAdres> protectedItems)
        {
            // Write start of items
            writer.WriteStartElement("ITEMS");

            // Get all buttons we need to find
            foreach (GuiButton it in items)
            {
                // The visibility check uses the page index as the room number.
                if (!GuiButtonMustBeWritten(it.mFncSet.GetSourceAdres(), pg.GetIndex(), gt, mode))
                {
                    continue;
                }
                #region If we have CF12 as TDS we need to remove other fnc sets

                TTFncSet ttfs = it.mFncSet.CheckTTFncSetForWrite();

                #endregion

                // Write fnckey
                writer.WriteStartElement("ITEM");

                int fnc = ttfs.mFnc;
                int load = ttfs.Load;

                #region Check if items under CP12 are vis sensors need to write fnc key 17 and not 20

                // A sensor-state key is written with the controlled-state key only when the sensor
                // is found in the table and reports IsControlled; otherwise it stays unchanged.
                if (fnc == Constants.FncKeyLightingSensorState)
                {
                    var sensorKey = tabel.GetDevice<TTSensor>(ttfs.GetSourceAdres());
                    if (sensorKey != null && sensorKey.IsControlled())
                    {
                        fnc = Constants.FncKeyLightingSensorControlledState;
                    }
                }

                #endregion

                // Registration runs on ttfs.mFnc, before any of the remapping below, so keys are
                // collected by the original function number.
                AddDeviceKeyToGuiList(ttfs, SensZones,Motors, AudZones);

                #region ParentItemID

                // The parentItemID attribute appears only for positive ids; zero or negative ids
                // leave it out.
                if (it.ParentDeviceID > 0)
                    writer.WriteAttributeString("parentItemID", it.ParentDeviceID.ToString());

                #endregion

                #region Special cases first

                // Fnc 103 is written out as fnc 6, and the load keeps only its low 16 bits.
                // Example: load 65600 becomes 64. A load of exactly 65536 is written as 0.
                if (fnc == 6 || fnc == 103)
                {
                    // Fnc 6 enters this block too, so its load is masked in the same way.
                    fnc = 6;
                    if (load >= 65536)
                        load = load & 65535;
                }

                // The action is read from the button's mFncSet, but the extra target fnc set comes
                // from ttfs. The target's device key is also registered, and its name from the
                // table is written as "target".
                if (it.mFncSet.Act == Actions.CyladexRegimeGoto)
                {
                    var target = ttfs.GetExtraFncSet();
                    AddDeviceKeyToGuiList(target, SensZones, Motors, AudZones);

                    writer.WriteAttributeString("target", tabel.GetName(target.GetSourceAdres()));
                }

                //A blind is a motor but control it can be an action as a function
                if (fnc == 8 && it.mFncSet.Act == Actions.On)
                {
                    // Example: a button with fnc 8 and action On is written with fnc="13", and its
                    // load is unchanged.
                    fnc = 13;
                }

                #endregion

                writer.WriteAttributeString("cen", ttfs.Centrale.ToString());
                writer.WriteAttributeString("fnc", fnc.ToString());
                writer.WriteAttributeString("ld", load.ToString());
                writer.WriteAttributeString("act", ttfs.Act.ToString());
                writer.WriteAttributeString("lvl", ttfs.Lvl.ToString());
                writer.WriteAttributeString("opt", ttfs.Opt.ToString());

                // Each Data entry becomes its own attribute, named data0, data1 and so on. A null
                // Data array writes no data attributes.
                if (ttfs.Data != null)
                {
                    for (int j = 0; j < ttfs.Data.Length; j++)
                    {
                        writer.WriteAttributeString("data" + j, ttfs.Data[j].ToString());
                    }
                }

                // Written as the bool's ToString, so the value is "True" or "False", unlike
                // pwdprotect, which uses "1" or "0".
                writer.WriteAttributeString("visible", gt.GetItemVisibleOnRoom(it.mFncSet.GetSourceAdres(), pg.GetIndex()).ToString());

                WriteGuiButtonImageProperties(writer, it, gt.IsFloorPlanBased(), configurationsRepository, tabel);

                WriteGuiButtonPopUpProperties(writer, it);

                writer.WriteAttributeString("readonly", it.mReadOnly.ToString());

                //add password protect **! To be kept as last import when we write stuff!
                writer.WriteAttributeString("pwdprotect",
                    protectedItems.Contains(new TTAdres(ttfs.Centrale, ttfs.mFnc, ttfs.Load))
                        ? "1"
                        : "0");
                // Write End of Item
                writer.WriteEndElement();
            }
            // Write End of Items
            writer.WriteEndElement();
        }

        /// <summary>
        /// Adds a lookup key for sensor, motor and audio functions to the matching list, skipping
        /// keys that are already present. Other function numbers are ignored.
        /// </summary>
        private void AddDeviceKeyToGuiList(TTFncSet ttfs, List<int> SensZones, List<int> Motors,  List<int> AudZones)
        {
            switch (ttfs.mFnc)
            {
                case Constants.FncKeyLightingSensorControlledState:
                case Constants.FncKeyLightingSensorState:
                    // The load is cut to 16 bits and the central unit is shifted by 12. Example:
                    // centrale 2 and load 5 give 5 | 8192 = 8197.
                    if (!SensZones.Contains((ushort) ttfs.Load | (ttfs.Centrale << 12)))
                    {
                        SensZones.Add((ushort) ttfs.Load | (ttfs.Centrale << 12));
                    }

                    break;
                case 6:
                case 40:
                case 103:
                    // Here the central unit is shifted by 16 instead. Example: centrale 2 and load
                    // 5 give 131072 | 5 = 131077.
                    if (!Motors.Contains((ushort) ttfs.Load | (ttfs.Centrale << 16)))
                    {
                        Motors.Add((ushort) ttfs.Load | (ttfs.Centrale << 16));
                    }

                    break;
                case 31:
                    // The audio key comes from TTAudioZone.GenerateLookUpKey, so it matches
                    // however audio zones build their own keys.
                    var key = TTAudioZone.GenerateLookUpKey(ttfs.Centrale, ttfs.Load);
                    if (!AudZones.Contains(key))
                    {
                        AudZones.Add(key);
                    }

                    break;
            }
        }

        /// <summary>
        /// Writes the link buttons. Unlike WriteItems, it reads the button's own mFncSet directly,
        /// without CheckTTFncSetForWrite, and applies the same visibility filter.
        /// </summary>
        private void WriteUrls(XmlTextWriter writer, List<GuiButton> urls, ArtifactMode mode, GuiPage pg, DoipGuiTable gt, DoipTable tabel, IIconConfigurationsRepository configurationsRepository, HashSet<TTAdres> protectedItems)
        {
            // Write start of urls
            writer.WriteStartElement("URLS");

            // Get all buttons we need to find
            foreach (GuiButton it in urls)
            {
                if (!GuiButtonMustBeWritten(it.mFncSet.GetSourceAdres(), pg.GetIndex(), gt, mode))
                {
                    continue;
                }
                // Write fnckey
                writer.WriteStartElement("URL");

                string target = it.mTarget;
                // For fnc 218 with a positive load, the link is written as fnc 1003. Its target is
                // the door phone URL stored under the hash code of the source address; when no
                // entry exists, the button's mTarget is kept.
                if (it.mFncSet.mFnc == 218 && it.mFncSet.Load > 0)
                {
                    writer.WriteAttributeString("fnc", 1003.ToString());

                    if (tabel.VideoDoorPhones.ContainsKey(it.mFncSet.GetSourceAdres().GetHashCode()))
                    {
                        target = tabel.VideoDoorPhones[it.mFncSet.GetSourceAdres().GetHashCode()].Url;
                    }
                    // An action of 0 is set to Click on the button object itself, so the "act"
                    // written below shows Click's value and the change stays on the model after
                    // export.
                    if (it.mFncSet.Act == 0)
                    {
                        it.mFncSet.Act = Actions.Click;
                    }
                }
                else
                {
                    // Alert is written as fnc 1005 and Click as 1003; any other action keeps the
                    // button's own function number.
                    switch (it.mFncSet.Act)
                    {
                        case Actions.Alert:
                            writer.WriteAttributeString("fnc", 1005.ToString());
                            break;
                        case Actions.Click:
                            writer.WriteAttributeString("fnc", 1003.ToString());
                            break;
                        default:
                            writer.WriteAttributeString("fnc", it.mFncSet.mFnc.ToString());
                            break;
                    }
                }

                // The action is written as its integer value, not as an enum name.
                writer.WriteAttributeString("act", ((int)it.mFncSet.Act).ToString());
                writer.WriteAttributeString("ld", it.mFncSet.Load.ToString());
                writer.WriteAttributeString("target", target);
                writer.WriteAttributeString("visible", gt.GetItemVisibleOnRoom(it.mFncSet.GetSourceAdres(), pg.GetIndex()).ToString());

                WriteGuiButtonImageProperties(writer, it, gt.IsFloorPlanBased(), configurationsRepository, tabel);

                WriteGuiButtonPopUpProperties(writer, it);

                writer.WriteAttributeString("readonly", it.mReadOnly.ToString());

                //add password protect **! To be kept as last import when we write stuff!
                writer.WriteAttributeString("pwdprotect",
                    protectedItems.Contains(new TTAdres(it.mFncSet.Centrale, it.mFncSet.mFnc, it.mFncSet.Load))
                        ? "1"
                        : "0");
                // Write End of Item
                writer.WriteEndElement();
            }
            // Write End of Items
            writer.WriteEndElement();
        }

        /// <summary>
        /// GOTO entries carry only the target page index plus the image attributes. No visibility
        /// filter is applied here, so every jump button on a written page is output.
        /// </summary>
        private void WriteGoTos(XmlTextWriter writer, List<GuiButton> go, bool isFloorplanBased, IIconConfigurationsRepository configurationsRepository, DoipTable doipTable)
        {
            // Write start of gotos
            writer.WriteStartElement("GOTOS");

            // Get all buttons we need to find
            foreach (GuiButton it in go)
            {
                // Buttons without a target page are skipped, so every GOTO written has an index.
                if (it.mPageTarget != null)
                {
                    // Write fnckey
                    writer.WriteStartElement("GOTO");

                    int pid = it.mPageTarget.GetIndex();
                    writer.WriteAttributeString("index", pid.ToString());

                    WriteGuiButtonImageProperties(writer, it, isFloorplanBased, configurationsRepository, doipTable);

                    writer.WriteEndElement();
                }
            }
            // Write End of Items
            writer.WriteEndElement();
        }

        /// <summary>
        /// Uses the same rule as GuiPageMustBeWritten, applied per button: outside the two TDS
        /// values or in Local mode everything is written; otherwise only buttons that are visible
        /// on the given room are written.
        /// </summary>
        private bool GuiButtonMustBeWritten(TTAdres adr, int roomNr, DoipGuiTable gt, ArtifactMode mode)
        {
            if (gt.TDS != 15101 && gt.TDS != 15102)
            {
                //if not a CF12 tds no need filter all items will be written!
                return true;
            }

            if (mode == ArtifactMode.Local)
            {
                return true;
            }

            if (gt.GetItemVisibleOnRoom(adr, roomNr))
            {
                return true;
            }

            return false;

        }

        /// <summary>
        /// Writes the attributes shared by ITEM, URL and GOTO. The "pic" attribute holds the
        /// button's own image path on floor-plan panels, and a default icon name on all other
        /// panels.
        /// </summary>
        private void WriteGuiButtonImageProperties(XmlTextWriter writer, GuiButton it, bool isFloorplanBased, IIconConfigurationsRepository configurationsRepository, DoipTable tabel)
        {
            var category = it.Category;
            var icon = it.mIcon;
            writer.WriteAttributeString("icon", icon.ToString());
            writer.WriteAttributeString("category", category.ToString());


            if (isFloorplanBased)
            {
                //add wizard image to icon println
                writer.WriteAttributeString("pic", "GUI Data/" + it.GetImageNameForNbt());
            }
            else
            {
                // The first icon configuration whose category matches is used; if none matches,
                // the default stays an empty string.
                var iconConfiguration = configurationsRepository
                    .GetIconConfigurations()
                    .Where(x => x.CategorieId == it.Category)
                    .FirstOrDefault();

                string defaultIcon = "";
                if (iconConfiguration != null) defaultIcon = iconConfiguration.DefaultIcon;

                if (it.mFncSet != null)
                {
                    // For these function numbers the device's own icon name replaces the category
                    // default; a device missing from the table falls back to the LightRelai
                    // default icon.
                    if (it.mFncSet.mFnc == 6 || it.mFncSet.mFnc == 103 || it.mFncSet.mFnc == 40)
                    {
                        var dev = tabel.GetDevice<TTMotorBase>(it.mFncSet.GetSourceAdres());
                        if (dev != null)
                        {
                            defaultIcon = dev.GetDefaultIconName();
                        }
                        else
                        {
                            defaultIcon = EnumEx.GetEnumAttribute<DefaultIconNameAttribute>(DefaultIcon.LightRelai).Name;
                        }
                    }
                    else if (it.mFncSet.mFnc == 19)
                    {
                        // A fan missing from the table falls back to the FancoilValve default
                        // icon.
                        var dev = tabel.GetDevice<TTFan>(it.mFncSet.GetSourceAdres());
                        if (dev != null)
                        {
                            defaultIcon = dev.GetDefaultIconName();
                        }
                        else
                        {
                            defaultIcon = EnumEx.GetEnumAttribute<DefaultIconNameAttribute>(DefaultIcon.FancoilValve).Name;
                        }
                    }
                    else if (it.mFncSet.mFnc == 14 || it.mFncSet.mFnc == 32)
                    {
                        var dev = tabel.GetDevice<TTDevice>(it.mFncSet.GetSourceAdres());
                        if (dev != null)
                        {
                            defaultIcon = dev.GetDefaultIconName();
                        }
                    }
                }
                writer.WriteAttributeString("pic", defaultIcon);
            }

            writer.WriteAttributeString("showpic", it.mShowImage.ToString());
            writer.WriteAttributeString("scalepic", it.mScaleImage.ToString());

            // Buttons without an image are written with a size of 0 by 0.
            if (it.Image != null)
            {
                writer.WriteAttributeString("imgwidth", it.Image.Width.ToString());
                writer.WriteAttributeString("imgheight", it.Image.Height.ToString());
            }
            else
            {
                writer.WriteAttributeString("imgwidth", "0");
                writer.WriteAttributeString("imgheight", "0");
            }

            writer.WriteAttributeString("xpos", it.Left.ToString());
            writer.WriteAttributeString("ypos", it.Top.ToString());
            writer.WriteAttributeString("width", it.Width.ToString());
            writer.WriteAttributeString("height", it.Height.ToString());
            writer.WriteAttributeString("name", it.ButtonText);
            writer.WriteAttributeString("text", it.mTextLoc.ToString());
            writer.WriteAttributeString("angle", it.mAngle.ToString());
            writer.WriteAttributeString("scale", it.mScale.ToString());
        }

        /// <summary>
        /// Writes the pop-up display settings; the four display attributes are the X, Y, width and
        /// height of GetDisplayRect.
        /// </summary>
        private void WriteGuiButtonPopUpProperties(XmlTextWriter writer, GuiButton it)
        {
            writer.WriteAttributeString("defopen", it.mDefaultOpen.ToString());
            writer.WriteAttributeString("alldefopen", it.mAllDefaultOpen.ToString());
            writer.WriteAttributeString("dispx", it.GetDisplayRect().X.ToString());
            writer.WriteAttributeString("dispy", it.GetDisplayRect().Y.ToString());
            writer.WriteAttributeString("dispwidth", it.GetDisplayRect().Width.ToString());
            writer.WriteAttributeString("dispheight", it.GetDisplayRect().Height.ToString());
        }

        /// <summary>
        /// Completes the log stream first, so subscribers see the end of the stream, and then
        /// disposes the metadata writer received in the constructor.
        /// </summary>
        public void Dispose()
        {
            innerLogStream.OnCompleted();

            _yamlMetadataWriter.Dispose();

        }
    }
}
