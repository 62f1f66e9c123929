/*
 * Turns the files written to an export directory into parts of a shared DoipTable. The main path
 * reads an XOR-inverted output.gui XML file into a new DoipGuiTable, and the other readers handle
 * OLED page and button text files, OLED icon folders and IR database files. ReadGuiV2 gets a
 * decoded stream from DecodeGuiFile and reads the HUIS attributes, the LICENSE entries and each
 * PAGE with its ITEM, URL and GOTO buttons. Each button passes through RecallGuiButtonItemFnc,
 * which rewrites its function set from a stored item-function code. RecallGotoIndexToPage then
 * swaps numeric page targets for page references before the GUI is added to the table. Duplicate
 * images, icons and IR brands are not merged here; they are passed on through the reader's events.
 */
using be.cyladex.guitable.guitable;
using be.cyladex.irtable.irtable;
using be.cyladex.nbtbase.classes;
using be.cyladex.nbtbase.constants;
using be.cyladex.nbtbase.doip;
using be.cyladex.nbtbase.interfaces;
using be.cyladex.nbtfile.doip;
using be.cyladex.nbtfile.doip.interfaces;
using be.cyladex.nbtfile.exceptions;
using be.cyladex.nbtfile.extensions;
using be.cyladex.oledtable.oledtable;
using System;
using System.Collections.Generic;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Reactive.Subjects;
using System.Resources;
using System.Security.Cryptography;
using System.Text;
using System.Xml;
using System.Collections.Concurrent;


namespace be.cyladex.nbtfile
{
    public partial class IniReader : IPassWordRequester, ILogProvider, IDisposable
    {
        /// <summary>
        /// Static list shared by every IniReader instance. ReadTTFncSet appends each function set
        /// it converts, and nothing in this code clears the list, so it keeps growing across reads.
        /// </summary>
        public static List<TTFncSet> CreatededFunctionSets = new List<TTFncSet>();

        #region public functions
        /// <summary>
        /// reads gui.
        /// </summary>
        /// <param name="doipTable">doiptable</param>
        /// <param name="dirinf">directory containing output.gui</param>
        /// <returns>the doip table</returns>

        #region version 2 parser
        private DoipTable ReadGuiV2(DoipTable doipTable, DirectoryInfo dirinf)
        {
            // Returns the table unchanged when output.gui cannot be opened or decoded. Returns
            // null when any later parse step throws. Otherwise returns the same table with the new
            // GUI added.
            MemoryStream stream = null;
            try
            {
                XmlTextReader tr = null;
                XmlDocument xd = null;
                stream = this.DecodeGuiFile(dirinf);
                if (stream == null)
                    return doipTable;

                // The GUI table is filled in completely before doipTable.AddGUI is called at the
                // end, so a failure midway never adds a partial GUI. Licenses read before the
                // failure stay in doipTable, though, because they are added to it directly.
                DoipGuiTable gt = new DoipGuiTable(1);

                tr = new XmlTextReader(stream);
                // With no resolver, the reader does not fetch external DTDs or entities that the
                // document refers to.
                tr.XmlResolver = null;
                xd = new XmlDocument();
                xd.Load(tr);


                XmlNodeList xlist = xd.GetElementsByTagName("HUIS");
                // Only the first HUIS element is read; if there is none, Item(0) is null and the
                // whole read falls into the outer catch, which returns null as the read failed.
                XmlNamedNodeMap xnm = xlist.Item(0).Attributes;
                // ReadNamedItemFromNodeMap only supplies defaults for attributes that are absent.
                // A value that is present but malformed, such as guitype="abc", still makes the
                // parse throw and the whole read returns null.
                gt.TDS = int.Parse(ReadNamedItemFromNodeMap(xnm, "guitype", "15100")); 
                gt.mPath = ReadNamedItemFromNodeMap(xnm, "exportpath", "");
                gt.mSavePath = dirinf.Name; //this dir will be used when saving the images
                gt.mUseLocationIP = bool.Parse(ReadNamedItemFromNodeMap(xnm, "useLocationIP", "false"));
                gt.mIPAddress = ReadNamedItemFromNodeMap(xnm, "ipaddress", null);
                gt.mSkin = int.Parse(ReadNamedItemFromNodeMap(xnm, "skin", 1.ToString()));
                // The raw key is read as a short and converted through BusAdres, and its autobus
                // address becomes the GUI's own address number.
                short key = short.Parse(ReadNamedItemFromNodeMap(xnm, "key", "0"));
                gt.Address.mNr = (short)new BusAdres(key).AutobusAddress;

                // Attributes read straight through GetNamedItem(...).Value are required. If one is
                // missing, dereferencing the null node throws, the outer catch runs and the method
                // returns null.
                gt.mPortNr = int.Parse(xnm.GetNamedItem("portnr").Value);
                gt.mFullscreen = bool.Parse(xnm.GetNamedItem("fullscreen").Value);
                gt.mGuiDescription.mWidth = int.Parse(xnm.GetNamedItem("width").Value);
                gt.mGuiDescription.mHeight = int.Parse(xnm.GetNamedItem("height").Value);
                // The MAIOR type is resolved in order: a numeric MAIOR attribute first, then a
                // true MAIOR-10 flag giving type 10, then a true divus flag also giving type 10.
                // If none applies, the type is left unchanged. Example: MAIOR missing,
                // MAIOR-10="false", divus="true" gives type 10.
                try
                {
                    gt.mGuiDescription.SetMaiorType(int.Parse(xnm.GetNamedItem("MAIOR").Value));
                }
                catch (Exception)
                {
                    try
                    {
                        if (bool.Parse(xnm.GetNamedItem("MAIOR-10").Value))
                            gt.mGuiDescription.SetMaiorType(10);
                    }
                    catch (Exception)
                    {
                        try
                        {
                            if (bool.Parse(xnm.GetNamedItem("divus").Value))
                                gt.mGuiDescription.SetMaiorType(10);
                        }
                        catch (Exception)
                        {

                        }
                    }
                }
                try
                {
                    gt.SetProtectionID(int.Parse(xnm.GetNamedItem("password").Value));
                }
                catch (Exception)
                {
                }
                try
                {
                    gt.mRegimeSettings.SetProtectionID(int.Parse(xnm.GetNamedItem("regimespwd").Value));
                }
                catch (Exception)
                {
                }
                try
                {
                    gt.AutoGenerated = bool.Parse(xnm.GetNamedItem("AutoGenerated").Value);
                }
                catch (Exception)
                {
                }
                // audiofb and name are required like portnr, so a GUI file without them fails as a
                // whole.
                gt.mAudio = bool.Parse(xnm.GetNamedItem("audiofb").Value);
                gt.SetName(xnm.GetNamedItem("name").Value);

                //licenses
                xlist = xd.GetElementsByTagName("LICENSE");
                // A license is added to the shared table only when Contains finds no equal
                // GuiLicense. The same license appearing in several GUI files is therefore stored
                // once, using GuiLicense's own equality.
                for (int i = 0; i < xlist.Count; i++)
                {
                    xnm = xlist[i].Attributes;
                    //keys
                    string lic = xnm.GetNamedItem("lic").Value;
                    string pc = xnm.GetNamedItem("pc").Value;
                    string act = xnm.GetNamedItem("act").Value;
                    string licname = xnm.GetNamedItem("licname").Value;
                    GuiLicense gl = new GuiLicense(lic, pc, act, licname);
                    if (!doipTable.GuiLicenties.Contains(gl))
                        doipTable.GuiLicenties.Add(gl);
                }


                xlist = xd.GetElementsByTagName("PAGE");
                for (int i = 0; i < xlist.Count; i++)
                {
                    xnm = xlist[i].Attributes;
                    //keys
                    string name = xnm.GetNamedItem("naam").Value;
                    // A page without an index attribute gets its 1-based position in document
                    // order, so the third PAGE gets index 3.
                    int index = int.Parse(ReadNamedItemFromNodeMap(xnm, "index", (i + 1).ToString()));
                    GuiPage page = new GuiPage(name, index);
                    int red = int.Parse(xnm.GetNamedItem("red").Value);
                    int green = int.Parse(xnm.GetNamedItem("green").Value);
                    int blue = int.Parse(xnm.GetNamedItem("blue").Value);
                    page.mBackColor = Color.FromArgb(red, green, blue);

                    // src is expected to look like "folder/file". Only the part after the first
                    // '/' is kept and joined to the GUI directory, so "img/p1.png" becomes
                    // <dir>\p1.png. A src with no '/' throws and fails the read.
                    page.SetImage(dirinf.FullName + "\\" + xnm.GetNamedItem("src").Value.Split(new char[] { '/' })[1]);
                    page.mVisible = bool.Parse(ReadNamedItemFromNodeMap(xnm, "visible", "true"));
                    gt.mPages.Add(page);

                    // GetElementsByTagName on the page element searches all of its descendants, so
                    // only ITEM elements inside this PAGE are collected.
                    XmlNodeList xlist2 = ((XmlElement)(xlist[i])).GetElementsByTagName("ITEM");
                    for (int j = 0; j < xlist2.Count; j++)
                    {
                        XmlNamedNodeMap xnm2 = xlist2[j].Attributes;

                        //keys 
                        int itemFnc = int.Parse(ReadNamedItemFromNodeMap(xnm2, "itemfnc", ((int)RecallButtonTypeFncOnLoad.ttFunction).ToString()));
                        int centrale = int.Parse(ReadNamedItemFromNodeMap(xnm2, "cen", "0")); //will be set later on
                        int fnc = int.Parse(xnm2.GetNamedItem("fnc").Value);
                        int load = int.Parse(xnm2.GetNamedItem("ld").Value);
                        // DALI group on and off are both stored as DALI_GROUP_ON. For group and
                        // scene functions a zero or negative cen becomes 1, so fnc=DALI_GROUP_OFF
                        // with cen=0 ends as DALI_GROUP_ON with central 1. The RGB branch replaces
                        // cen only when it is exactly 0.
                        if (fnc == (int)Functions.DALI_GROUP_ON || fnc == (int)Functions.DALI_GROUP_OFF)
                        {
                            fnc = (int)Functions.DALI_GROUP_ON;
                            if (centrale <= 0)
                                centrale = 1; //default value
                        }
                        else if (fnc == (int)Functions.DALI_SCENE_ON)
                        {
                            fnc = (int)Functions.DALI_SCENE_ON;
                            if (centrale <= 0)
                                centrale = 1; //default value
                        }
                        else if (fnc == (int)RecallButtonTypeFncOnLoad.RGB)
                        {
                            if (centrale == 0)
                                centrale = 1; //default value
                        }
                        int lvl = int.Parse(xnm2.GetNamedItem("lvl").Value);
                        int opt = int.Parse(xnm2.GetNamedItem("opt").Value);
                        // act stays -1 when the act attribute is absent; that value is later
                        // passed to RecallGuiButtonItemFnc.
                        int act = -1;
                        List<byte> data = new List<byte>();
                        // act and the data bytes share one try block. A missing or bad act leaves
                        // data empty. Bytes are read from data0, data1, and so on until the first
                        // index that is missing, so data0, data1, data3 yields two bytes. A
                        // non-byte value stops collection but keeps the bytes already read.
                        try
                        {
                            act = int.Parse(xnm2.GetNamedItem("act").Value);
                            int count = 0;
                            while (true)
                            {
                                var dataNode = xnm2.GetNamedItem($"data{count}");
                                if (dataNode == null)
                                    break;
                                data.Add(byte.Parse(dataNode.Value));
                                count++;
                            }
                        }
                        catch (Exception)
                        { }

                        int icon = int.Parse(xnm2.GetNamedItem("icon").Value);
                        GuiButton gb = null;
                        // Floor-plan GUIs name each button after its picture. Other GUIs use the
                        // generic "item" resource image and read an optional category that
                        // defaults to 0.
                        if (gt.IsFloorPlanBased())
                        {
                            //just read the picture files as they are up till now
                            string pic = xnm2.GetNamedItem("pic").Value.Split(new char[] { '/' })[1];
                            // The output name is the picture name up to its last '-', so
                            // "lamp-closed.png" gives "lamp". When the suffix contains "opened",
                            // the button is built with ttSwitchOn and the true flag instead of the
                            // stored act. A name with no '-' makes Substring throw and fails the
                            // read.
                            string output = pic.Substring(0, pic.LastIndexOf('-'));
                            if (pic.Substring(pic.LastIndexOf('-')).Contains("opened"))
                            {
                                gb = new GuiButton(new TTFncSet((byte)fnc, (short)load, (byte)centrale, Actions.ttSwitchOn, (byte)lvl, (byte)opt), icon, true, output);
                                gb.mFncSet.CheckTTFncSet(true);
                                CheckGuiButtonImage(gb, dirinf);
                                pic = pic.Replace("opened", "opening");
                            }
                            else
                            {
                                // act is cast to Actions as it stands, so a button without an act
                                // attribute carries the value -1 here.
                                gb = new GuiButton(new TTFncSet((byte)fnc, (short)load, (byte)centrale, (Actions)act, (byte)lvl, (byte)opt), icon, false, output);
                                gb.mFncSet.CheckTTFncSet(true);
                                CheckGuiButtonImage(gb, dirinf);
                            }
                        }
                        else
                        {
                            var catnode = xnm2.GetNamedItem("category");
                            gb = new GuiButton((Image)RsmPic.GetObject("item"), icon);
                            gb.mFncSet = new TTFncSet((byte)fnc, (short)load, (byte)centrale, Actions.ttSwitchOn, (byte)lvl, (byte)opt);
                            gb.mFncSet.CheckTTFncSet(true);
                            gb.Category = catnode != null ? int.Parse(catnode.Value) : 0;
                        }
                        // This call must come after mFncSet is built, because it overwrites the
                        // function and action from itemFnc. The RGB block below runs after it and
                        // replaces mFncSet again.
                        this.RecallGuiButtonItemFnc(gb, itemFnc, act, data, doipTable);
                        gb.mShowImage = bool.Parse(xnm2.GetNamedItem("showpic").Value);
                        gb.mScaleImage = bool.Parse(xnm2.GetNamedItem("scalepic").Value);
                        int width = int.Parse(xnm2.GetNamedItem("imgwidth").Value);
                        int height = int.Parse(xnm2.GetNamedItem("imgheight").Value);
                        gb.SetImage(width, height);

                        gb.Left = int.Parse(xnm2.GetNamedItem("xpos").Value);
                        gb.Top = int.Parse(xnm2.GetNamedItem("ypos").Value);
                        gb.Width = int.Parse(xnm2.GetNamedItem("width").Value);
                        gb.Height = int.Parse(xnm2.GetNamedItem("height").Value);
                        gb.ButtonText = xnm2.GetNamedItem("name").Value;
                        gb.mTextLoc = int.Parse(xnm2.GetNamedItem("text").Value);
                        gb.mDefaultOpen = bool.Parse(xnm2.GetNamedItem("defopen").Value);
                        gb.mAllDefaultOpen = bool.Parse(ReadNamedItemFromNodeMap(xnm2, "alldefopen", "false"));

                        gb.SetDisplayRectWidth(int.Parse(xnm2.GetNamedItem("dispwidth").Value));
                        gb.SetDisplayRectHeight(int.Parse(xnm2.GetNamedItem("dispheight").Value));
                        gb.SetDisplayRectX(int.Parse(xnm2.GetNamedItem("dispx").Value));
                        gb.SetDisplayRectY(int.Parse(xnm2.GetNamedItem("dispy").Value));

                        gb.mReadOnly = bool.Parse(xnm2.GetNamedItem("readonly").Value);
                        gb.SetProtectionID(ReadNamedItemFromNodeMap(xnm2, "pwdprotect", "0"));
                        gb.SetVisible(bool.Parse(ReadNamedItemFromNodeMap(xnm2, "visible", "true")));
                        // Angle and scale are reset to neutral values rather than read from the
                        // file.
                        gb.mAngle = 0;
                        gb.mScale = 1;
                        // An RGB item creates an RGB dimmer at the next free Rgbb address. Its
                        // red, green and blue dimmer loads come from the ld, opt and lvl
                        // attributes, so ld=5, opt=6, lvl=7 gives red 5, green 6, blue 7. The
                        // button is then pointed at the new RGB function, and the reader's
                        // mRGB_GUI_RECALL flag is set.
                        if (fnc == (int)RecallButtonTypeFncOnLoad.RGB)
                        {
                            mRGB_GUI_RECALL = true;
                            int rgbadress = doipTable.GetNextFunctionAdress((int)Functions.Rgbb);
                            TTRGBDimmer rgb = new TTRGBDimmer("RGB FUNCTION " + rgbadress, (short)rgbadress, 1);

                            rgb.Rood = new TTFncSet((byte)Functions.Dimmer, (short)load, 1, Actions.ttBroadcast, 100, 49);
                            rgb.Groen = new TTFncSet((byte)Functions.Dimmer, (short)opt, 1, Actions.ttBroadcast, 100, 49);
                            rgb.Blauw = new TTFncSet((byte)Functions.Dimmer, (short)lvl, 1, Actions.ttBroadcast, 100, 49);

                            doipTable.Rgbs.Add(rgbadress, rgb);
                            gb.mFncSet = new TTFncSet((byte)Functions.Rgbb, (short)rgbadress, 1, Actions.ttBroadcast, 255, 0);
                        }
                        page.mItems.Add(gb);
                    }
                    //IP buttons
                    xlist2 = ((XmlElement)(xlist[i])).GetElementsByTagName("URL");
                    for (int j = 0; j < xlist2.Count; j++)
                    {
                        XmlNamedNodeMap xnm2 = xlist2[j].Attributes;
                        int fnc = int.Parse(xnm2.GetNamedItem("fnc").Value);
                        // Unlike ITEM buttons, act is optional here and defaults to -1.
                        int act = int.Parse(ReadNamedItemFromNodeMap(xnm2, "act", "-1"));
                        string target = xnm2.GetNamedItem("target").Value;
                        int icon = int.Parse(xnm2.GetNamedItem("icon").Value);
                        xnm2.GetNamedItem("pic");
                        GuiButton gb = null;
                        if (gt.IsFloorPlanBased())
                        {
                            string image = xnm2.GetNamedItem("pic").Value.Split(new char[] { '/' })[1];
                            string img = image.Substring(0, image.LastIndexOf('-'));

                            gb = new GuiButton(icon, img);
                            CheckGuiButtonImage(gb, dirinf);
                        }
                        else
                        {
                            gb = new GuiButton((Image)RsmPic.GetObject("item"), icon);
                        }

                        gb.mFncSet.Centrale = 0;
                        gb.mFncSet.Load = short.Parse(ReadNamedItemFromNodeMap(xnm2, "ld", "-1"));
                        gb.mTarget = target;
                        // For URL buttons the fnc attribute is passed as the item-function code
                        // rather than a bus function. Data is null, so any existing Data on the
                        // function set is left untouched.
                        RecallGuiButtonItemFnc(gb, fnc, act, null, doipTable);

                        gb.mShowImage = bool.Parse(xnm2.GetNamedItem("showpic").Value);
                        gb.mScaleImage = bool.Parse(xnm2.GetNamedItem("scalepic").Value);

                        int width = int.Parse(xnm2.GetNamedItem("imgwidth").Value);
                        int height = int.Parse(xnm2.GetNamedItem("imgheight").Value);
                        gb.SetImage(width, height);

                        gb.Left = int.Parse(xnm2.GetNamedItem("xpos").Value);
                        gb.Top = int.Parse(xnm2.GetNamedItem("ypos").Value);
                        gb.Width = int.Parse(xnm2.GetNamedItem("width").Value);
                        gb.Height = int.Parse(xnm2.GetNamedItem("height").Value);
                        gb.ButtonText = xnm2.GetNamedItem("name").Value;
                        gb.mTextLoc = int.Parse(xnm2.GetNamedItem("text").Value);
                        gb.mDefaultOpen = bool.Parse(xnm2.GetNamedItem("defopen").Value);
                        gb.mAllDefaultOpen = bool.Parse(ReadNamedItemFromNodeMap(xnm2, "alldefopen", "false"));
                        gb.SetDisplayRectWidth(int.Parse(xnm2.GetNamedItem("dispwidth").Value));
                        gb.SetDisplayRectHeight(int.Parse(xnm2.GetNamedItem("dispheight").Value));
                        gb.SetDisplayRectX(int.Parse(xnm2.GetNamedItem("dispx").Value));
                        gb.SetDisplayRectY(int.Parse(xnm2.GetNamedItem("dispy").Value));

                        gb.mReadOnly = bool.Parse(xnm2.GetNamedItem("readonly").Value);
                        gb.SetProtectionID(ReadNamedItemFromNodeMap(xnm2, "pwdprotect", "0"));
                        gb.SetVisible(bool.Parse(ReadNamedItemFromNodeMap(xnm2, "visible", "true")));
                        gb.mAngle = 0;
                        gb.mScale = 1;
                        page.mItems.Add(gb);
                    }

                    //GOTO buttons
                    xlist2 = ((XmlElement)(xlist[i])).GetElementsByTagName("GOTO");
                    for (int j = 0; j < xlist2.Count; j++)
                    {
                        XmlNamedNodeMap xnm2 = xlist2[j].Attributes;
                        // GOTO buttons always use Go_PAGE, which RecallGuiButtonItemFnc turns into
                        // DALI with ttGotoPage. That is exactly the pair RecallGotoIndexToPage
                        // later looks for.
                        int fnc = (int)RecallButtonTypeFncOnLoad.Go_PAGE;
                        int act = int.Parse(ReadNamedItemFromNodeMap(xnm2, "act", "-1"));
                        int pageIndex;
                        // A 1-based index attribute is preferred. Otherwise the target attribute
                        // is taken as 0-based and shifted by one, so target="0" gives page 1. If
                        // both are missing the parse throws and the read returns null.
                        try
                        {
                            pageIndex = int.Parse(xnm2.GetNamedItem("index").Value);
                        }
                        catch (Exception)
                        {
                            pageIndex = int.Parse(xnm2.GetNamedItem("target").Value) + 1;
                        }

                        int icon = int.Parse(xnm2.GetNamedItem("icon").Value);
                        // Unlike ITEM and URL buttons, GOTO buttons always take their image from
                        // pic, whether or not the GUI is floor-plan based, so pic is required
                        // here.
                        string pic = xnm2.GetNamedItem("pic").Value.Split(new char[] { '/' })[1];
                        string img = pic.Substring(0, pic.LastIndexOf('-'));
                        GuiButton gb = new GuiButton(icon, img);
                        CheckGuiButtonImage(gb, dirinf);
                        RecallGuiButtonItemFnc(gb, fnc, act, null, doipTable);
                        // The page index is kept as text until every page has been read, because
                        // the target page may appear later in the file.
                        gb.mTarget = pageIndex.ToString();

                        gb.mShowImage = bool.Parse(xnm2.GetNamedItem("showpic").Value);
                        gb.mScaleImage = bool.Parse(xnm2.GetNamedItem("scalepic").Value);

                        int width = int.Parse(xnm2.GetNamedItem("imgwidth").Value);
                        int height = int.Parse(xnm2.GetNamedItem("imgheight").Value);
                        gb.SetImage(width, height);

                        gb.Left = int.Parse(xnm2.GetNamedItem("xpos").Value);
                        gb.Top = int.Parse(xnm2.GetNamedItem("ypos").Value);
                        gb.Width = int.Parse(xnm2.GetNamedItem("width").Value);
                        gb.Height = int.Parse(xnm2.GetNamedItem("height").Value);
                        gb.ButtonText = xnm2.GetNamedItem("name").Value;
                        gb.mTextLoc = int.Parse(xnm2.GetNamedItem("text").Value);
                        gb.mAngle = 0;
                        gb.mScale = 1;
                        page.mItems.Add(gb);
                    }
                }

                // This runs only after all pages are loaded so that forward references resolve.
                // CheckPageIndexen runs next, and the GUI is added last.
                this.RecallGotoIndexToPage(gt);
                gt.CheckPageIndexen();
                doipTable.AddGUI(gt);
            }
            catch (Exception)
            {
                // On any failure the decoded stream is closed and null is returned. That separates
                // a failed parse from a missing file, which returns the table unchanged.
                if (stream != null)
                    stream.Close();
                return null;
            }
            return doipTable;
        }

        /// <summary>
        /// For each DALI button whose action is ttGotoPage and whose mTarget parses as an integer,
        /// the first page with that index becomes mPageTarget and mTarget is cleared. When no page
        /// matches, the number stays in mTarget. ttSensor buttons whose act defaulted to ttGotoPage
        /// are included too.
        /// </summary>
        private void RecallGotoIndexToPage(DoipGuiTable gt)
        {
            foreach (GuiPage p in gt.mPages)
            {
                foreach (GuiButton g in p.mItems)
                {
                    int targetIndex;
                    if (g.mFncSet.mFnc == (int)Functions.DALI && g.mFncSet.Act == Actions.ttGotoPage && int.TryParse(g.mTarget, out targetIndex))
                    {
                        foreach (GuiPage p2 in gt.mPages)
                        {
                            // A button whose mTarget is empty or not a number is skipped.
                            if (p2.GetIndex() == targetIndex)
                            {
                                g.mPageTarget = p2;
                                g.mTarget = "";
                                break;
                            }
                        }
                    }
                }
            }
        }
        #endregion
        #endregion
        #region private functions
        /// <summary>
        /// Returns defaultVal when the attribute is absent or when the lookup throws, for example
        /// on a null map. The default may itself be null, as it is for ipaddress.
        /// </summary>
        private string ReadNamedItemFromNodeMap(XmlNamedNodeMap nnm, string value, string defaultVal)
        {
            try
            {
                XmlNode xn = nnm.GetNamedItem(value);
                if (xn == null)
                    return defaultVal;

                return xn.Value;
            }
            catch (Exception)
            {
                return defaultVal;
            }
        }
        /// <summary>
        /// Opens output.gui in the given directory and inverts every byte except the last three
        /// (XOR with 0xFF, so 0x0F becomes 0xF0). The result is returned in a memory stream
        /// positioned at 0. A missing or unreadable file returns null instead of throwing.
        /// </summary>
        private MemoryStream DecodeGuiFile(DirectoryInfo dirinf)
        {
            //decode outputfile
            FileStream decodeFs = null;
            MemoryStream ms = null;
            try
            {
                decodeFs = new FileStream(dirinf.FullName + "\\" + "output.gui", FileMode.Open, FileAccess.Read);
                ms = new MemoryStream();

                // The last three bytes of the file are never read. A file shorter than three bytes
                // gives a negative array size, which throws and ends in null. A file of exactly
                // three bytes gives an empty stream.
                byte[] buffer = new byte[(int)decodeFs.Length - 3];
                decodeFs.Read(buffer, 0, buffer.Length);
                for (int i = 0; i < buffer.Length; i++)
                {
                    buffer[i] ^= 0xFF;
                }
                ms.Write(buffer, 0, buffer.Length);
                ms.Position = 0;
                decodeFs.Close();
                return ms;
            }
            catch (Exception)
            {
                if (decodeFs != null)
                    decodeFs.Close();
                if (ms != null)
                    ms.Close();
                return null;
            }
        }

        

        /// <summary>
        /// Maps a stored item-function code onto the function and action of the button's existing
        /// function set. Codes not listed here leave the set as the caller built it. Non-empty data
        /// is copied into Data afterwards, whatever the case.
        /// </summary>
        private void RecallGuiButtonItemFnc(GuiButton gb, int ifnc, int act, List<byte> data, DoipTable doipTable)
        {

            switch (ifnc)
            {
                case (int)RecallButtonTypeFncOnLoad.ttFunction:
                    {
                        // For a plain function, the set is changed only when act is ttDecrStart;
                        // the function is then replaced by DALI.
                        if(act == (int)Actions.ttDecrStart)
                        {
                            gb.mFncSet.mFnc = (byte)Functions.DALI;
                            gb.mFncSet.Act = Actions.ttDecrStart;
                        }
                        break;
                    }
                case (int)RecallButtonTypeFncOnLoad.IncrStart:
                    {
                        gb.mFncSet.mFnc = (byte)Functions.DALI;
                        gb.mFncSet.Act = Actions.ttIncrStart;
                        break;
                    }
                case (int)RecallButtonTypeFncOnLoad.IncrDecrStop:
                    {
                        gb.mFncSet.mFnc = (byte)Functions.DALI;
                        gb.mFncSet.Act = Actions.ttStop;
                        break;
                    }
                // An EDA scene moves the old central into Lvl and the old function into Opt. It
                // packs bits 8 to 11 and the low byte of Load into two Data bytes, so Load 0x2A5
                // gives {0x02, 0xA5}. Only then are the function set to DALI/ttDecrStart and
                // central and load zeroed. Reordering these lines would pack the zeroed values.
                case (int)RecallButtonTypeFncOnLoad.EDA_SCENE://EDA Scene
                    {
                        gb.mFncSet.Lvl = gb.mFncSet.Centrale;
                        gb.mFncSet.Opt = gb.mFncSet.mFnc;
                        gb.mFncSet.Data = new byte[2]{
                                                     (byte) ((gb.mFncSet.Load & 0xF00)>>8),
                                                     (byte) (gb.mFncSet.Load & 0xFF)
                                                     };
                        gb.mFncSet.mFnc = (byte)Functions.DALI;
                        gb.mFncSet.Act = Actions.ttDecrStart;
                        gb.mFncSet.Centrale = 0;
                        gb.mFncSet.Load = 0;
                        break;
                    }
                case (int)RecallButtonTypeFncOnLoad.Controller://controller
                    {
                        gb.mFncSet.mFnc = (byte)Functions.Controller;
                        gb.mFncSet.Act = Actions.ttDataReply;
                        break;
                    }
                case (int)RecallButtonTypeFncOnLoad.DEV:
                case (int)RecallButtonTypeFncOnLoad.DALI_RGB://RGB DEVICE
                    {
                        gb.mFncSet.mFnc = (byte)Functions.DALI;
                        gb.mFncSet.Act = Actions.ttDevice;
                        break;
                    }
                case (int)RecallButtonTypeFncOnLoad.Go_PAGE://GO PAGE
                    {
                        gb.mFncSet.mFnc = (byte)Functions.DALI;
                        gb.mFncSet.Act = Actions.ttGotoPage;
                        break;
                    }
                // RGB and the three dimming codes leave the function set unchanged. RGB is
                // completed by the caller after this call returns.
                case (int)RecallButtonTypeFncOnLoad.RGB://RGB
                    {
                        break;
                    }
                case (int)RecallButtonTypeFncOnLoad.DIM_ONOFF://DIM_ONOFF
                    {
                        break;
                    }
                case (int)RecallButtonTypeFncOnLoad.DIM_PLUSMIN://DIM_PLUSMIN
                    {
                        break;
                    }
                case (int)RecallButtonTypeFncOnLoad.DIM_START://DIM_START
                    {
                        break;
                    }
                // A sensor with no act (-1) becomes a page jump. Any other act value is cast to
                // Actions unchanged.
                case (int)RecallButtonTypeFncOnLoad.ttSensor:
                    {
                        if (act == -1)
                            act = (int)Actions.ttGotoPage;
                        gb.mFncSet.mFnc = (byte)Functions.DALI;
                        gb.mFncSet.Act = (Actions)act;
                        break;
                    }
            }
            // Non-empty data from the file replaces Data, including the two bytes packed for an
            // EDA scene.
            if (data != null && data.Count > 0)
                gb.mFncSet.Data = data.ToArray();
        }


        /// <summary>
        /// The forwarding handler is attached only for the duration of CheckImageInLibrary.
        /// Duplicate-image reports raised during that call reach this reader's event, and no
        /// handler stays on the button afterwards.
        /// </summary>
        private void CheckGuiButtonImage(GuiButton gb, DirectoryInfo dirinf)
        {
            gb.GUI_Duplicate_Image_Read += gb_GUI_Duplicate_Image_Read;
            gb.CheckImageInLibrary(dirinf.FullName, null);
            gb.GUI_Duplicate_Image_Read -= gb_GUI_Duplicate_Image_Read;
        }
        /// <summary>
        /// Relays a button's duplicate-image report to this reader's GUI_Duplicate_Image_Read
        /// subscribers, if there are any.
        /// </summary>
        private void gb_GUI_Duplicate_Image_Read(GuiButton sender, string dir, string name, bool motor, string ImageIcon)
        {
            if (GUI_Duplicate_Image_Read != null)
                GUI_Duplicate_Image_Read(sender, dir, name, motor, ImageIcon);
        }


        /// <summary>
        /// Reads a UTF-16 text file whose first line must be TTHIF, then semicolon-separated
        /// records keyed by their first field. A later TTHIF line marks the file complete; without
        /// it the method returns without attaching the table. The file is deleted in every case,
        /// including after errors.
        /// </summary>
        public void ReadOLEDV1(DoipTable tabel, string filename)
        {
            int currentLineEdit = 0;
            StreamReader sr = null;
            string line = null;
            
            try
            {
                OLEDTable oledTable = new OLEDTable();
                sr = new StreamReader(filename, Encoding.Unicode);
                line = sr.ReadLine();
                // For an empty file, ReadLine returns null and Equals throws. That lands in the
                // catch and is wrapped as a parser exception.
                if (!line.Equals("TTHIF"))
                {
                    sr.Close();
                    throw new Exception("Unexpected header for oled table");
                }
                currentLineEdit++;
                bool finish = false;
                // page_nr follows the most recent "p" record, so button records that come before
                // any page record go to page 0.
                int page_nr = 0;
                while (!sr.EndOfStream)
                {
                    line = sr.ReadLine();
                    currentLineEdit++;
                    string[] pars = line.Split(';');
                    switch (pars[0])
                    {
                        case "o"://Orientation
                            {

                                oledTable.setVertical(bool.Parse(pars[1]));
                                break;
                            }
                        case "p"://Page
                            {
                                page_nr = int.Parse(pars[1]);
                                // The page name is an optional third field. The page key is always
                                // set to the page number.
                                if (pars.Length > 2)
                                    oledTable.mPages[page_nr].mName = pars[2];
                                oledTable.mPages[page_nr].Key = page_nr;
                                break;
                            }
                        case "b"://Button
                            {
                                // A button record looks like
                                // b;nr;coupled;image;text1;text2[;arrow]. text1 is always added,
                                // text2 only when not blank, so "b;2;0;;Light;" gives button 2 the
                                // single text "Light" and leaves its image unchanged.
                                int button_nr = int.Parse(pars[1]);
                                OLEDButton button = oledTable.mPages[page_nr].mButtons[button_nr];
                                button.IsCoupled = int.Parse(pars[2]);
                                if (pars[3].Trim() != "")
                                    button.ImageName = pars[3];
                                string t1 = pars[4].Trim();
                                string t2 = pars[5].Trim();
                                button.mText.Add(t1);
                                if (t2 != "")
                                    button.mText.Add(t2);
                                if (pars.Length > 6)
                                {
                                    if (pars[6].Trim() != "")
                                        button.ArrowName = pars[6].Trim();
                                }
                                break;
                            }
                        // Reaching the closing header sets the flag but does not stop the loop,
                        // which reads on to the end of the stream.
                        case "TTHIF":
                            {
                                finish = true;
                                break;
                            }
                        // "v" records and any unknown keys are skipped without error.
                        case "v"://Is Deprecated
                            {
                                break;
                            }
                    }
                }
                sr.Close();
                if (!finish)
                    return;

                FileInfo fileInfo = new FileInfo(filename);
                // The bus address is parsed from the file name, from character 5 up to the first
                // '.'. Five prefix characters followed by "37.txt" give address 37. A name with no
                // digits there throws and is wrapped.
                int busadr = int.Parse(fileInfo.Name.Substring(5, fileInfo.Name.IndexOf('.') - 5));
                BusAdres busAdres = new BusAdres(busadr);
                // The table must hold an interface at that bus address, and it must be the OLED
                // interface type; either failure throws and is wrapped with the file name.
                InputInterface interf = tabel.InputInterfaces.Values.FirstOrDefault(x => x.BusAddress.Equals(busAdres));
                if (interf == null)
                    throw new Exception("Cannot find oled interface with address " + busAdres + ".Unable to set parsed oled table");
                var ii = interf as AURUS_OLED_Interface;
                if (ii != null)
                    ii.mOledTable = oledTable;
                else
                    throw new Exception("incompable interface on address " + busAdres + ".Unable to set parsed oled table");

            }
            catch (Exception ex)
            {
                // Every error is rethrown as NbtParserException carrying the file name, the count
                // of lines read and the last line read, with the original as inner exception.
                if (sr != null)
                    sr.Close();
                throw new NbtParserException(filename, currentLineEdit, line, true, "Unable to parse oled table", ex);
            }
            finally
            {
                // Failure to delete the file is ignored, so it cannot hide the result or the
                // exception above.
                try
                {
                    File.Delete(filename);
                }
                catch (Exception)
                {
                }
            }
        }
        
        /// <summary>
        /// read oled zip files from network controller
        /// </summary>
        /// <param name="dirname">directory to read oled files</param> 
        /// <param name="table">to find interface</param>
        /// <see cref="OLEDLibrary.readOLEDIcons"/>
        private void ReadOledIcons(string dirname, DoipTable table)
        {
            // Icons are read before the directory is deleted, and a failed delete is ignored. A
            // new key is added to the static library and saved. An equal existing icon is simply
            // dropped. After RemoveAt, i-- keeps the index on the next entry, because the sorted
            // list shifts down.
            SortedList<string, OLEDIcon> icons = new OLEDLibrary().readOLEDIcons(dirname, false);
            try
            {
                Directory.Delete(dirname, true);
            }
            catch (Exception)
            {
            }
            for (int i = 0; i < icons.Count; i++)
            {
                if (!OLEDLibrary.mOledIcons.ContainsKey(icons.Keys[i]))
                {
                    OLEDLibrary.mOledIcons.Add(icons.Keys[i], icons.Values[i]);
                    icons.Values[i].Save();
                    icons.RemoveAt(i);
                    i--;
                }
                else
                {
                    if (OLEDLibrary.mOledIcons[icons.Keys[i]].Equals(icons.Values[i]))
                    {
                        icons.RemoveAt(i);
                        i--;
                    }
                }
            }
            // Only icons whose key already exists with different content remain at this point.
            if (icons.Count > 0)
            {
                //in the case there are duplicates fire an event so for instance the aurus library
                //application can save them
                if (OLED_Duplicates_Read != null)
                    OLED_Duplicates_Read(icons, table);
            }
        }



        /// <summary>
        /// Does nothing when the file is missing. Duplicate brands returned by ReadIrdbFile are
        /// reported through IRDB_Duplicates_Read, then the library is saved, and errors from that
        /// save are ignored.
        /// </summary>
        private void ReadIrdb(string filename, DoipTable table)
        {
            if (File.Exists(filename))
            {
                StreamReader sr = new StreamReader(filename);
                SortedList<string, SerialBrand> irdb_duplicates = new SerialLibrary().ReadIrdbFile(sr, false);
                if (irdb_duplicates.Count > 0)
                {
                    if (IRDB_Duplicates_Read != null)
                        IRDB_Duplicates_Read(irdb_duplicates, table);
                }
                try
                {
                    new SerialLibrary().SaveIRDB("", false);
                }
                catch (Exception)
                {
                }
            }
        }

        /// <summary>
        /// Converts legacy parameters through old.TTFncSet, passing hackLoadOfSensor on, and
        /// records the result in the static CreatededFunctionSets list. Any exception is rethrown
        /// unchanged.
        /// </summary>
        private TTFncSet ReadTTFncSet(string[] pars, TTDevice sourceDevice, Views view, DoipTable doipTable, bool hackLoadOfSensor=true)
        {
            try
            {
                TTFncSet fncset = new old.TTFncSet(pars, hackLoadOfSensor).ToTTFncSet(sourceDevice, view,doipTable);
                CreatededFunctionSets.Add(fncset);
                return fncset;
            }
            catch (Exception)
            {
                throw;
            }
        }

        void IPassWordRequester.CancelProtectedAction()
        {
            // Sets the reader's cancel flag, so code that checks mCancelSecureAction can abandon
            // the protected action.
            mCancelSecureAction = true;
        }

        void IPassWordRequester.Resume(bool b)
        {
        }

        void IPassWordRequester.SetPwd(string pwd)
        {
            // Stores the supplied password into Hash as given; nothing is transformed here.
            Hash = pwd;
        }

        public void Dispose()
        {
            // Signals completion to subscribers of the relayed log stream when the reader is
            // disposed.
            _relayLogStream.OnCompleted();
        }
        #endregion private functions
    }
}
