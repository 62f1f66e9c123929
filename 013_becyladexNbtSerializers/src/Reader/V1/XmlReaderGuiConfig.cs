/*
 * Reads an XML GUI configuration into a DoipGuiTable, paired with the duplicate images met while
 * checking button pictures. GetGuiTable reads table settings from the first HUIS element. For each
 * PAGE it then builds a GuiPage and fills it with buttons from its ITEM, URL and GOTO children,
 * mapping stored function codes through RecallGuiButtonItemFnc. Picture checks run through
 * CheckGuiButtonImage, which routes duplicate-image events into duplicateGuiImageList and passes
 * failedImages along. Once all pages exist, RecallGotoIndexToPage links goto buttons to their
 * target pages.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.IO;
using System.Reactive.Subjects;
using System.Resources;
using System.Text;
using System.Xml;
using be.cyladex.guitable.guilibrary;
using be.cyladex.guitable.guitable;
using be.cyladex.nbtbase.classes;
using be.cyladex.nbtbase.constants;
using be.cyladex.nbtbase.interfaces;
using be.cyladex.nbtfile.doip;
using be.cyladex.resources.Resources;
using System.Windows.Forms;
namespace be.cyladex.NbtSerializers.Reader.V1
{
    /// <remarks>
    /// Please note, this class is Obsolete and should only support backwards compatibility. 
    /// If there is a new configuration set up for the gui table, make a new class called XmlReaderGuiConfigVXXX inheriting from the interface IGuiConfigReader.
    /// If this class is fundamentally building upon this one, please look into seperating the two
    /// </remarks>
    public class XmlReaderGuiConfig : IGuiConfigReader
    {

        public IObservable<LogEntry> LogStream => innerLogStream;

        private Subject<LogEntry> innerLogStream = new Subject<LogEntry>();

        public int SupportedVersion => 1;

        /// <summary>
        /// Returns the map from the latest GetGuiTable call. Each call assigns a new dictionary, so
        /// a reference taken earlier keeps the old contents.
        /// </summary>
        public IReadOnlyDictionary<string, string> FailedImages => failedImages;


        #region Read From XML


        /// <summary>
        /// Collects the RGB dimmers built for items whose function code is 1004, each paired with
        /// its button. The list is cleared at the start of every call.
        /// </summary>
        List<Tuple<TTRGBDimmerBase, GuiButton>> _newAddedRgbs = new List<Tuple<TTRGBDimmerBase, GuiButton>>() ;
        /// <summary>
        /// Supplies the "item" picture given to buttons of tables that are not floor plan based.
        /// </summary>
        ResourceManager RsmPic = new ResourceManager("be.cyladex.resources.Resources.Pictures", typeof(ProsoftNames).Assembly);
        DuplicateGuiImageList duplicateGuiImageList = new DuplicateGuiImageList();

        /// <summary>
        /// Returns the attribute's value, or defaultVal when the attribute is absent or the lookup
        /// throws. Attributes read directly with GetNamedItem(...).Value are required instead: a
        /// missing one throws and aborts the whole read.
        /// </summary>
        private string ReadNamedItemFromNodeMap(XmlNamedNodeMap nnm, string value, string defaultVal)
        {
            try
            {
                XmlNode node;
                node = nnm.GetNamedItem(value);
                if (node == null)
                {
                    return defaultVal; ;
                }
                else
                {
                    return node.Value;
                }
            }
            catch (Exception)
            {
                return defaultVal;
            }

        }//ReadNamedItemFromNodeMap

        Dictionary<string,string> failedImages = new Dictionary<string, string>();

        /// <summary>
        /// guiLicenses is changed in place. dirinf is prefixed to page image names and handed to
        /// every button picture check.
        /// </summary>
        public Tuple<DoipGuiTable,DuplicateGuiImageList> GetGuiTable(string configuration, List<GuiLicense> guiLicenses, string dirinf)
        {
            _newAddedRgbs.Clear();
            duplicateGuiImageList = new DuplicateGuiImageList();
            failedImages = new Dictionary<string, string>();
            MemoryStream s = null;
            try
            {
                XmlDocument xmlDocument = null;
                DoipGuiTable table = new DoipGuiTable(1);

                xmlDocument = new XmlDocument();

                // Encoding.Unicode's preamble decodes to the single byte-order-mark character; if
                // the string starts with it, the character is removed before LoadXml.
                string preambleString = System.Text.Encoding.Unicode.GetString(System.Text.Encoding.Unicode.GetPreamble());

                if (configuration.StartsWith(preambleString, StringComparison.Ordinal))
                    configuration = configuration.Remove(0, preambleString.Length);

                xmlDocument.LoadXml(configuration);

                XmlNodeList nodelist = xmlDocument.GetElementsByTagName("HUIS");

                // Settings come from the first HUIS element only; a document without one throws
                // here.
                XmlNamedNodeMap nnm = nodelist.Item(0).Attributes;

                // Optional settings fall back to the defaults given here, while portnr,
                // fullscreen, width, height, audiofb and name are required.
                table.TDS = int.Parse(ReadNamedItemFromNodeMap(nnm, "guitype", "15100"));

                table.mPath = ReadNamedItemFromNodeMap(nnm, "exportpath", "");
                table.mUseLocationIP = bool.Parse(ReadNamedItemFromNodeMap(nnm, "useLocationIP", "false"));

                table.mIPAddress = ReadNamedItemFromNodeMap(nnm, "ipaddress", null);
                table.mSkin = int.Parse(ReadNamedItemFromNodeMap(nnm, "skin", 1.ToString()));

                table.Address = new TTAdres(int.Parse(ReadNamedItemFromNodeMap(nnm, "key", "0")));
                table.mPortNr = int.Parse(nnm.GetNamedItem("portnr").Value); ;
                table.mFullscreen = bool.Parse(nnm.GetNamedItem("fullscreen").Value); 

                table.mGuiDescription.mWidth = int.Parse(nnm.GetNamedItem("width").Value);
                table.mGuiDescription.mHeight = int.Parse(nnm.GetNamedItem("height").Value);

                // The type is taken from a numeric MAIOR attribute. Only when that fails is
                // MAIOR-10 read, where true sets type 10. Only when MAIOR-10 is also missing or
                // not a bool is divus tried the same way. If all three fail, nothing is set.
                try
                {
                    table.mGuiDescription.SetMaiorType(int.Parse(nnm.GetNamedItem("MAIOR").Value));
                }
                catch (Exception)
                {

                    try
                    {
                        if (bool.Parse(nnm.GetNamedItem("MAIOR-10").Value))
                            table.mGuiDescription.SetMaiorType(10);
                    }
                    catch (Exception)
                    {
                        try
                        {
                            if (bool.Parse(nnm.GetNamedItem("divus").Value))
                                table.mGuiDescription.SetMaiorType(10);
                        }
                        catch (Exception)
                        {
                        }
                    }
                }
                try
                {
                    table.SetProtectionID(int.Parse(nnm.GetNamedItem("password").Value));
                    table.mRegimeSettings.SetProtectionID(int.Parse(nnm.GetNamedItem("regimespwd").Value));

                    table.AutoGenerated = bool.Parse(nnm.GetNamedItem("AutoGenerated").Value);
                }
                catch (Exception)
                {
                }
                table.mAudio = bool.Parse(nnm.GetNamedItem("audiofb").Value);
                table.SetName(nnm.GetNamedItem("name").Value);

                //LICENSE
                nodelist = xmlDocument.GetElementsByTagName("LICENSE");
                // Each LICENSE element needs all four attributes. Its GuiLicense is added only if
                // the list does not already contain an equal one.
                for (int i = 0; i < nodelist.Count; i++)
                {
                    nnm = nodelist[i].Attributes;
                    var license = nnm.GetNamedItem("lic").Value;
                    var pc = nnm.GetNamedItem("pc").Value;
                    var act = nnm.GetNamedItem("act").Value;
                    var licname = nnm.GetNamedItem("licname").Value;
                    var licenseObj = new GuiLicense(license, pc, act, licname);
                    if (!guiLicenses.Contains(licenseObj))
                        guiLicenses.Add(licenseObj);
                }

                guiLicenses.Clear();
                nodelist = xmlDocument.GetElementsByTagName("PAGE");
                // Pages are added in document order. The index attribute defaults to the 1-based
                // position, so the third PAGE without an index gets 3.
                for (int i = 0; i < nodelist.Count; i++)
                {
                    nnm = nodelist[i].Attributes;
                    var naam = nnm.GetNamedItem("naam").Value;
                    var index = int.Parse(ReadNamedItemFromNodeMap(nnm, "index", (i + 1).ToString()));
                    GuiPage guiPage = new GuiPage(naam, index);
                    int R = int.Parse(nnm.GetNamedItem("red").Value);
                    int G = int.Parse(nnm.GetNamedItem("green").Value);
                    int B = int.Parse(nnm.GetNamedItem("blue").Value);
                    guiPage.mBackColor = Color.FromArgb(R, G, B);
                    // A src with a slash keeps only the part after the first slash, e.g.
                    // "pics/back.png" gives "back.png". The name is then joined to dirinf with a
                    // backslash.
                    string imgName = nnm.GetNamedItem("src").Value.Contains("/") ? nnm.GetNamedItem("src").Value.Split('/')[1] : nnm.GetNamedItem("src").Value;
                    guiPage.SetImage(dirinf + "\\" + imgName);
                    guiPage.mVisible = bool.Parse(ReadNamedItemFromNodeMap(nnm, "visible", "true"));
                    table.mPages.Add(guiPage);

                    //ITEM
                    XmlNodeList nodelistItem = ((XmlElement)nodelist[i]).GetElementsByTagName("ITEM");
                    for (int j = 0; j < nodelistItem.Count; j++)
                    {
                        XmlNamedNodeMap nnmItem = nodelistItem[j].Attributes;

                        // itemfnc defaults to 1001 and cen to 0 when absent; the itemfnc value
                        // later selects the mapping in RecallGuiButtonItemFnc.
                        int ifnc = int.Parse(ReadNamedItemFromNodeMap(nnmItem, "itemfnc", (1001).ToString()));
                        int cen = int.Parse(ReadNamedItemFromNodeMap(nnmItem, "cen", "0"));
                        var fnc = int.Parse(nnmItem.GetNamedItem("fnc").Value);
                        
                        var load = int.Parse(nnmItem.GetNamedItem("ld").Value);
                        // Stored codes are normalised: 17 becomes 20 with cen untouched; 20 and 21
                        // become 20 with cen raised to at least 1; 31 also gets cen of at least 1.
                        // For 1004 only a cen of exactly 0 becomes 1. The adjusted fnc is the one
                        // used by the 1004 check further down.
                        switch (fnc)
                        {
                            case 17:
                                fnc = 20;
                                break;
                            case 20:
                            case 21:
                                fnc = 20;
                                if (cen <= 0)
                                    cen = 1;
                                break;
                            case 31:
                                fnc = 31;
                                if (cen <= 0)
                                    cen = 1;
                                break;
                            case 1004:
                                if (cen == 0)
                                    cen = 1;
                                break;
                        }
                        var lvl = int.Parse(nnmItem.GetNamedItem("lvl").Value);
                        var opt = int.Parse(nnmItem.GetNamedItem("opt").Value);
                        // act stays -1 unless the act attribute parses as an int; then data0,
                        // data1 and so on are read as bytes until one is missing. A missing act or
                        // a value outside 0–255 is swallowed, keeping what was read. For example,
                        // data0="5" and data1="300" give data [5].
                        var act = -1;
                        int parsedAct;
                        var data = new List<byte>();
                        try
                        {
                            if (int.TryParse(nnmItem.GetNamedItem("act").Value, out parsedAct))
                            {
                                act = parsedAct;
                                var i2 = 0;
                                while (true)
                                {
                                    var att = nnmItem.GetNamedItem("data" + i2);
                                    if (att == null) { break; }
                                    data.Add(byte.Parse(att.Value));
                                    i2++;
                                }
                            }
                        }
                        catch (Exception)
                        {

                        }
                        var icon = int.Parse(nnmItem.GetNamedItem("icon").Value);
                        GuiButton guiButton;

                        // For floor plan tables, pic must contain a slash and the name after it a
                        // hyphen. The key is that name up to its last hyphen. For example,
                        // "x/lamp-opened.png" gives key "lamp", and its tail "-opened.png" selects
                        // the first branch.
                        if (table.IsFloorPlanBased())
                        {
                            var img = nnmItem.GetNamedItem("pic").Value.Split('/')[1];
                            var key = img.Substring(0, img.LastIndexOf('-'));

                            if (img.Substring(img.LastIndexOf('-')).Contains("opened"))
                            {
                                // Pictures in the "opened" state get Actions.SIMPLE and
                                // CheckTTFncSet(true). Other pictures cast the parsed act, so -1
                                // goes through when no act was read.
                                guiButton = new GuiButton(new TTFncSet((byte)fnc, (short)load, (byte)cen, Actions.SIMPLE, (byte)lvl, (byte)opt), icon, true, key);
                                guiButton.mFncSet.CheckTTFncSet(true); // multiple config (MOTORIZED/RELAY)
                                CheckGuiButtonImage(guiButton, dirinf);
                                img = img.Replace("opened", "opening");
                            }
                            else
                            {
                                guiButton = new GuiButton(new TTFncSet((byte)fnc, (short)load, (byte)cen, (Actions)act, (byte)lvl, (byte)opt), icon, false, key);
                                guiButton.mFncSet.CheckTTFncSet();// multiple config (MOTORIZED/RELAY)
                                CheckGuiButtonImage(guiButton, dirinf);
                            }
                        }
                        else
                        {
                            // Non floor plan buttons use the shared "item" picture, take category
                            // from an optional attribute defaulting to 0, and always start with
                            // Actions.SIMPLE. Here act reaches the button only through
                            // RecallGuiButtonItemFnc.
                            var categoryNode = nnmItem.GetNamedItem("category");
                            guiButton = new GuiButton((Image)RsmPic.GetObject("item"), icon) { Category = categoryNode != null ? int.Parse(categoryNode.Value) : 0 };
                            guiButton.mFncSet = new TTFncSet((byte)fnc, (short)load, (byte)cen, Actions.SIMPLE, (byte)lvl, (byte)opt);
                            guiButton.mFncSet.CheckTTFncSet(true); // multiple config (MOTORIZED/RELAY)                              
                        }

                        // Must follow the creation of mFncSet, because it rewrites that set's
                        // function and action from ifnc and copies any data bytes over Data.
                        RecallGuiButtonItemFnc(guiButton, ifnc, act, data);

                        guiButton.mShowImage = bool.Parse(nnmItem.GetNamedItem("showpic").Value);
                        guiButton.mScaleImage = bool.Parse(nnmItem.GetNamedItem("scalepic").Value);

                        int width = int.Parse(nnmItem.GetNamedItem("imgwidth").Value);
                        int height = int.Parse(nnmItem.GetNamedItem("imgheight").Value);
                        guiButton.SetImage(width, height);

                        guiButton.Left = int.Parse(nnmItem.GetNamedItem("xpos").Value);
                        guiButton.Top = int.Parse(nnmItem.GetNamedItem("ypos").Value);
                        guiButton.Width = int.Parse(nnmItem.GetNamedItem("width").Value);
                        guiButton.Height = int.Parse(nnmItem.GetNamedItem("height").Value);
                        guiButton.ButtonText = nnmItem.GetNamedItem("name").Value;
                        guiButton.mTextLoc = int.Parse(nnmItem.GetNamedItem("text").Value);

                        guiButton.mDefaultOpen = bool.Parse(nnmItem.GetNamedItem("defopen").Value);
                        guiButton.mAllDefaultOpen = bool.Parse(ReadNamedItemFromNodeMap(nnmItem, "alldefopen", "false"));

                        guiButton.SetDisplayRectWidth(int.Parse(nnmItem.GetNamedItem("dispwidth").Value));
                        guiButton.SetDisplayRectHeight(int.Parse(nnmItem.GetNamedItem("dispheight").Value));
                        guiButton.SetDisplayRectX(int.Parse(nnmItem.GetNamedItem("dispx").Value));
                        guiButton.SetDisplayRectY(int.Parse(nnmItem.GetNamedItem("dispy").Value));

                        guiButton.mReadOnly = bool.Parse(nnmItem.GetNamedItem("readonly").Value);
                        guiButton.SetProtectionID(ReadNamedItemFromNodeMap(nnmItem, "pwdprotect", "0"));

                        guiButton.SetVisible(bool.Parse(ReadNamedItemFromNodeMap(nnmItem, "visible", "true")));

                        // Angle and scale are reset for every button rather than read from the
                        // file.
                        guiButton.mAngle = 0;
                        guiButton.mScale = 1;

                        // For code 1004 the channel loads come from ld, opt and lvl for Rood,
                        // Groen and Blauw. The button's own function set is replaced by a fixed
                        // placeholder, and the dimmer is kept with its button in _newAddedRgbs.
                        if (fnc == 1004)
                        {
                            TTRGBDimmer rgbdimmer = new TTRGBDimmer("RGB FUNCTION {0}", 0, 1);
                            rgbdimmer.Rood = new TTFncSet(2, (short)load, 1, Actions.DIM_STEP_DOWN, 100, 49);
                            rgbdimmer.Groen = new TTFncSet(2, (short)opt, 1, Actions.DIM_STEP_DOWN, 100, 49);
                            rgbdimmer.Blauw = new TTFncSet(2, (short)lvl, 1, Actions.DIM_STEP_DOWN, 100, 49);
                            guiButton.mFncSet = new TTFncSet(217, 0, 1, Actions.DIM_STEP_DOWN, 255, 0);//filler

                            _newAddedRgbs.Add(new Tuple<TTRGBDimmerBase,GuiButton>(rgbdimmer,guiButton));
                        }
                        guiPage.mItems.Add(guiButton);
                    }

                    // For URL children the fnc attribute is passed as the item function code, and
                    // act defaults to -1.
                    nodelistItem = ((XmlElement)nodelist[i]).GetElementsByTagName("URL");
                    for (int j = 0; j < nodelistItem.Count; j++)
                    {
                        XmlNamedNodeMap nnmItem = nodelistItem[j].Attributes;
                        var fnc = int.Parse(nnmItem.GetNamedItem("fnc").Value);
                        var act = int.Parse(ReadNamedItemFromNodeMap(nnmItem, "act", "-1"));
                        var target = nnmItem.GetNamedItem("target").Value;
                        var icon = int.Parse(nnmItem.GetNamedItem("icon").Value);
                        string img = null;
                        string key = null;
                        // On floor plan tables the key is the name after the slash up to its last
                        // hyphen; otherwise it is everything before the first slash, e.g.
                        // "icons/x.png" gives "icons". Only floor plan buttons get the picture
                        // check.
                        if (table.IsFloorPlanBased())
                        {
                            img = nnmItem.GetNamedItem("pic").Value.Split('/')[1];
                            key = img.Substring(0, img.LastIndexOf('-'));
                        }
                        else
                        {
                            key = nnmItem.GetNamedItem("pic").Value.Split('/')[0];
                        }

                        GuiButton guiButton = null;
                        if (table.IsFloorPlanBased())
                        {
                            guiButton = new GuiButton(icon, key);
                            CheckGuiButtonImage(guiButton, dirinf);
                        }
                        else
                        {
                            guiButton = new GuiButton((Image)RsmPic.GetObject("item"), icon);
                        }

                        // Centrale is forced to 0 and Load comes from an optional ld defaulting to
                        // -1. Both are set before RecallGuiButtonItemFnc, so a 1010 code packs
                        // this load.
                        guiButton.mFncSet.Centrale = 0;
                        guiButton.mFncSet.Load = short.Parse(ReadNamedItemFromNodeMap(nnmItem, "ld", "-1"));
                        guiButton.mTarget = target;
                        RecallGuiButtonItemFnc(guiButton, fnc, act);
                        guiButton.mShowImage = bool.Parse(nnmItem.GetNamedItem("showpic").Value);
                        guiButton.mScaleImage = bool.Parse(nnmItem.GetNamedItem("scalepic").Value);

                        int width = int.Parse(nnmItem.GetNamedItem("imgwidth").Value);
                        int height = int.Parse(nnmItem.GetNamedItem("imgheight").Value);
                        guiButton.SetImage(width, height);

                        guiButton.Left = int.Parse(nnmItem.GetNamedItem("xpos").Value);
                        guiButton.Top = int.Parse(nnmItem.GetNamedItem("ypos").Value);
                        guiButton.Width = int.Parse(nnmItem.GetNamedItem("width").Value);
                        guiButton.Height = int.Parse(nnmItem.GetNamedItem("height").Value);
                        guiButton.ButtonText = nnmItem.GetNamedItem("name").Value;
                        guiButton.mTextLoc = int.Parse(nnmItem.GetNamedItem("text").Value);

                        guiButton.mDefaultOpen = bool.Parse(nnmItem.GetNamedItem("defopen").Value);
                        guiButton.mAllDefaultOpen = bool.Parse(ReadNamedItemFromNodeMap(nnmItem, "alldefopen", "false"));

                        guiButton.SetDisplayRectWidth(int.Parse(nnmItem.GetNamedItem("dispwidth").Value));
                        guiButton.SetDisplayRectHeight(int.Parse(nnmItem.GetNamedItem("dispheight").Value));
                        guiButton.SetDisplayRectX(int.Parse(nnmItem.GetNamedItem("dispx").Value));
                        guiButton.SetDisplayRectY(int.Parse(nnmItem.GetNamedItem("dispy").Value));

                        guiButton.mReadOnly = bool.Parse(nnmItem.GetNamedItem("readonly").Value);
                        guiButton.SetProtectionID(ReadNamedItemFromNodeMap(nnmItem, "pwdprotect", "0"));

                        guiButton.SetVisible(bool.Parse(ReadNamedItemFromNodeMap(nnmItem, "visible", "true")));

                        guiButton.mAngle = 0;
                        guiButton.mScale = 1;

                        guiPage.mItems.Add(guiButton);
                    }

                    // GOTO children always use item function 1002, so RecallGuiButtonItemFnc sets
                    // MULTI_GOTO whatever act holds.
                    nodelistItem = ((XmlElement)nodelist[i]).GetElementsByTagName("GOTO");
                    for (int j = 0; j < nodelistItem.Count; j++)
                    {
                        XmlNamedNodeMap nnmItem = nodelistItem[j].Attributes;
                        var fnc = 1002;
                        var act = int.Parse(ReadNamedItemFromNodeMap(nnmItem, "act", "-1"));
                        int target;
                        // The target is the index attribute; when that is missing or not numeric,
                        // the target attribute plus one is used, e.g. target "0" gives 1.
                        try
                        {
                            target = int.Parse(nnmItem.GetNamedItem("index").Value);
                        }
                        catch (Exception)
                        {
                            target = int.Parse(nnmItem.GetNamedItem("target").Value) + 1;
                        }
                        var icon = int.Parse(nnmItem.GetNamedItem("icon").Value);
                        // Every GOTO needs a pic containing a slash and a hyphen in the name after
                        // it, whatever the table type.
                        var img = nnmItem.GetNamedItem("pic").Value.Split('/')[1];
                        var key = img.Substring(0, img.LastIndexOf('-'));

                        GuiButton guiButton = new GuiButton(icon, key);
                        // A motor picture is written in its "opened" state, as for a function item above.
                        guiButton.mMotor = img.Substring(img.LastIndexOf('-')).Contains("opened");
                        CheckGuiButtonImage(guiButton, dirinf);
                        RecallGuiButtonItemFnc(guiButton, fnc, act);
                        // Kept as text until RecallGotoIndexToPage turns it into a page reference.
                        guiButton.mTarget = "" + target;
                        guiButton.mShowImage = bool.Parse(nnmItem.GetNamedItem("showpic").Value);
                        guiButton.mScaleImage = bool.Parse(nnmItem.GetNamedItem("scalepic").Value);

                        int width = int.Parse(nnmItem.GetNamedItem("imgwidth").Value);
                        int height = int.Parse(nnmItem.GetNamedItem("imgheight").Value);
                        guiButton.SetImage(width, height);

                        guiButton.Left = int.Parse(nnmItem.GetNamedItem("xpos").Value);
                        guiButton.Top = int.Parse(nnmItem.GetNamedItem("ypos").Value);
                        guiButton.Width = int.Parse(nnmItem.GetNamedItem("width").Value);
                        guiButton.Height = int.Parse(nnmItem.GetNamedItem("height").Value);
                        guiButton.ButtonText = nnmItem.GetNamedItem("name").Value;
                        guiButton.mTextLoc = int.Parse(nnmItem.GetNamedItem("text").Value);
                        guiButton.mAngle = 0;
                        guiButton.mScale = 1;

                        guiPage.mItems.Add(guiButton);
                    }
                }//PAGE
                // Runs after the page loop, so a goto can point at a page that appears later in
                // the document.
                RecallGotoIndexToPage(table);
                table.CheckPageIndexen();
                return new Tuple<DoipGuiTable, DuplicateGuiImageList>(table,duplicateGuiImageList);
            }
            catch (Exception)
            {
                if (s != null)
                    s.Close();
                // Any failure propagates to the caller unchanged; no partial table is returned.
                throw;
            }
        }

        /// <summary>
        /// The handler is attached only while CheckImageInLibrary runs. Duplicate-image events
        /// raised during the check therefore land in this call's list, and the button keeps no
        /// reference to the reader afterwards.
        /// </summary>
        private void CheckGuiButtonImage( GuiButton gb, string dirinf )
        {
            gb.GUI_Duplicate_Image_Read += gb_GUI_Duplicate_Image_Read;
            gb.CheckImageInLibrary( dirinf, failedImages);
            gb.GUI_Duplicate_Image_Read -= gb_GUI_Duplicate_Image_Read;
        }

        void gb_GUI_Duplicate_Image_Read( GuiButton sender, string dir, string name, bool motor, string ImageIcon )
        {
            duplicateGuiImageList.AddDuplicateImage( dir, name, motor, ImageIcon );
        }

        /// <summary>
        /// For each goto button it finds the first page whose GetIndex equals the numeric mTarget,
        /// stores that page in mPageTarget and clears mTarget. A non-numeric target throws inside
        /// the try and is skipped page by page. With no match, the text target stays as it was.
        /// </summary>
        private void RecallGotoIndexToPage(DoipGuiTable gt)
        {
            foreach (GuiPage page in gt.mPages)
            {
                foreach (GuiButton gb in page.mItems)
                {
                    if (gb.mFncSet.mFnc == (byte)TTFnc.FUNC_MULTI_NEXT_PAGE && gb.mFncSet.Act == Actions.MULTI_GOTO)
                    {
                        foreach (GuiPage searchPage in gt.mPages)
                        {
                            try
                            {
                                if (searchPage.GetIndex() == int.Parse(gb.mTarget))
                                {
                                    gb.mPageTarget = searchPage;
                                    gb.mTarget = "";
                                    break;
                                }
                            }
                            catch (Exception)
                            {

                            }
                        }
                    }
                }
            }

        }

        /// <summary>
        /// Rewrites the button's function set from an item function code. Codes 1004, 1006, 1007,
        /// 1008 and any unlisted code leave it as built. After the switch a non-empty data list
        /// replaces Data, even the bytes packed by case 1010.
        /// </summary>
        private void RecallGuiButtonItemFnc(GuiButton gb, int ifnc, int act, List<byte> data = null)
        {
            switch (ifnc) //itemfnc
            {
                case 1001: //repeat last action
                    // Only an act equal to INFRA_MULTI changes the button; otherwise it keeps its
                    // function set.
                    if (act == (int)Actions.INFRA_MULTI)
                    {
                        gb.mFncSet.mFnc = (byte)TTFnc.FUNC_MULTI_NEXT_PAGE;
                        gb.mFncSet.Act = Actions.INFRA_MULTI;
                    }
                    break;
                case 1005: //go to previous page
                    gb.mFncSet.mFnc = (byte)TTFnc.FUNC_MULTI_NEXT_PAGE;
                    gb.mFncSet.Act = Actions.MULTI_PREVIOUS_PAGE;
                    break;
                case 1009: //back to first page
                    gb.mFncSet.mFnc = (byte)TTFnc.FUNC_MULTI_NEXT_PAGE;
                    gb.mFncSet.Act = Actions.MULTI_FIRST_PAGE;
                    break;
                case 1010: //called bus zone function
                    // Lvl, Opt and Data must be read from Centrale, mFnc and Load before those are
                    // overwritten. Data holds bits 8–11 and 0–7 of Load, e.g. Load 677 (0x2A5)
                    // gives {2, 165}.
                    gb.mFncSet.Lvl = gb.mFncSet.Centrale;
                    gb.mFncSet.Opt = gb.mFncSet.mFnc;
                    gb.mFncSet.Data = new byte[2] { (byte)((gb.mFncSet.Load & 0xF00) >> 8), (byte)(gb.mFncSet.Load & 0xFF) };
                    gb.mFncSet.mFnc = (byte)TTFnc.FUNC_MULTI_NEXT_PAGE;
                    gb.mFncSet.Act = Actions.INFRA_MULTI;
                    gb.mFncSet.Centrale = 0;
                    gb.mFncSet.Load = 0;
                    break;
                case 1003:
                    gb.mFncSet.mFnc = (byte)TTFnc.FUNC_SIMPLE_MACRO;
                    gb.mFncSet.Act = Actions.SIMPLE_MACRO_BURST;
                    break;
                case (int)TTFnc.FUNC_SIMPLE_MACRO:
                case 1011:
                    gb.mFncSet.mFnc = (byte)TTFnc.FUNC_MULTI_NEXT_PAGE;
                    gb.mFncSet.Act = Actions.MEMORY_CALL;
                    break;
                case (int)TTFnc.FUNC_MULTI_NEXT_PAGE:
                    // A missing act (-1) defaults to MULTI_GOTO; any other value is cast to
                    // Actions as given.
                    if (act == -1)
                    {
                        act = (int)Actions.MULTI_GOTO;
                    }
                    gb.mFncSet.mFnc = (byte)TTFnc.FUNC_MULTI_NEXT_PAGE;
                    gb.mFncSet.Act = (Actions)act;
                    break;
                case 1002:
                    gb.mFncSet.mFnc = (byte)TTFnc.FUNC_MULTI_NEXT_PAGE;
                    gb.mFncSet.Act = Actions.MULTI_GOTO;
                    break;
                case 1004: //RGB -> ignore
                    break;
                case 1006: //Multi goto previous page
                    break;
                case 1007: //RGB function
                    break;
                case 1008: //Temperature
                    break;
                default:
                    break;
            }
            if ((data?.Count ?? 0) > 0)
                gb.mFncSet.Data = data.ToArray();
        }
        #endregion
        public void Dispose()
        {
            innerLogStream.Dispose();
        }
    }
}
