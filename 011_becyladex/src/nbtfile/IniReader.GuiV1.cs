/*
 * Reads a V1 gui directory into the shared DoipTable. The gui description is decoded into a memory
 * stream and loaded as XML, and a DoipGuiTable is filled from the attributes of the first HUIS
 * element. LICENSE elements go straight into the shared table. Each PAGE becomes a GuiPage whose
 * ITEM, URL and GOTO children become positioned GuiButtons. RGB items also create TTRGBDimmer
 * entries in the table, and goto targets are resolved only after every page exists.
 * GetParentDevice returns the first non-null of its device arguments.
 */
using be.cyladex.guitable.guitable;
using be.cyladex.nbtbase.classes;
using be.cyladex.nbtbase.constants;
using be.cyladex.nbtbase.interfaces;
using be.cyladex.nbtfile.doip;
using System;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using System.Xml;

namespace be.cyladex.nbtfile
{
    public partial class IniReader : IPassWordRequester, ILogProvider, IDisposable
    {
        /// <summary>
        /// Reads a gui dir (V1), adds the gui info to the given doip table and returns it.
        /// </summary>
        /// <param name="tabel">Table to add gui info to.</param>
        /// <param name="dirinf">DirectoryInfo containg the .dat and all images of a gui.</param>
        /// <returns>Table containing the gui info.</returns>
        private DoipTable ReadGuiV1(DoipTable tabel, DirectoryInfo dirinf)
        {
            // Declared outside the try so that the catch can still close the stream when parsing
            // fails.
            MemoryStream ms = null;
            try
            {
                XmlTextReader xtr = null;
                XmlDocument xd = null;
                ms = DecodeGuiFile(dirinf);

                // When nothing could be decoded, the table comes back unchanged and no gui is
                // added. This differs from a parse failure, which returns null.
                if (ms == null)
                {
                    return tabel;
                }
                DoipGuiTable doipTab = new DoipGuiTable(1);

                xtr = new XmlTextReader(ms);
                // Setting XmlResolver to null on both the reader and the document stops external
                // entities and DTD references from being resolved while the XML loads.
                xtr.XmlResolver = null;
                xd = new XmlDocument();
                xd.XmlResolver = null;
                xd.Load(xtr);

                // Only the first HUIS element is read. If there is none, Item(0) is null, reading
                // its Attributes throws, and the outer catch makes the whole call return null.
                XmlNodeList hlist = xd.GetElementsByTagName("HUIS");
                XmlNamedNodeMap xmap = hlist.Item(0).Attributes;

                // For an optional attribute, GetNamedItem returns null when it is absent and
                // reading Value throws. Each such read therefore sits in its own empty catch,
                // which leaves the DoipGuiTable's default in place.
                try
                {
                    doipTab.TDS = int.Parse(xmap.GetNamedItem("guitype").Value);
                }
                catch (Exception)
                {
                }
                try
                {
                    doipTab.mPath = xmap.GetNamedItem("exportpath").Value;
                }
                catch (Exception)
                {
                }

                // Only the directory's own name is stored here, not its full path.
                doipTab.mSavePath = dirinf.Name;

                // A missing attribute, or a value other than true or false, falls back explicitly
                // to false.
                try
                {
                    doipTab.mUseLocationIP = bool.Parse(xmap.GetNamedItem("useLocationIP").Value);
                }
                catch (Exception)
                {
                    doipTab.mUseLocationIP = false;
                }
                try
                {
                    doipTab.mIPAddress = xmap.GetNamedItem("ipaddress").Value;
                }
                catch (Exception)
                {
                }

                // Skin and key share one try. If skin is missing, key is never read and
                // Address.mNr keeps its previous value. If skin parses but key fails, mSkin is
                // still reset to 1.
                try
                {
                    doipTab.mSkin = int.Parse(xmap.GetNamedItem("skin").Value);
                    short key = short.Parse(xmap.GetNamedItem("key").Value);
                    doipTab.Address.mNr = key;
                }
                catch (Exception)
                {
                    doipTab.mSkin = 1;
                }

                // These attributes are required. A missing or malformed one throws to the outer
                // catch, and the whole read then returns null.
                doipTab.mPortNr = int.Parse(xmap.GetNamedItem("portnr").Value);
                doipTab.mFullscreen = bool.Parse(xmap.GetNamedItem("fullscreen").Value);
                doipTab.mGuiDescription.mWidth = int.Parse(xmap.GetNamedItem("width").Value);
                doipTab.mGuiDescription.mHeight = int.Parse(xmap.GetNamedItem("height").Value);
                doipTab.mAudio = bool.Parse(xmap.GetNamedItem("audiofb").Value);
                doipTab.SetName(xmap.GetNamedItem("name").Value);

                // Licenses are added to the shared table, not to the gui table. Contains compares
                // through GuiLicense's equality, so a license already present from another gui is
                // not added twice.
                hlist = xd.GetElementsByTagName("LICENSE");
                for (int x = 0; x < hlist.Count; x++)
                {
                    xmap = hlist[x].Attributes;
                    string act = xmap.GetNamedItem("lic").Value;
                    string pc = xmap.GetNamedItem("pc").Value;
                    string mac = xmap.GetNamedItem("act").Value;
                    string licname = xmap.GetNamedItem("licname").Value;
                    GuiLicense license = new GuiLicense(act, pc, mac, licname);

                    if (!tabel.GuiLicenties.Contains(license))
                    {
                        tabel.GuiLicenties.Add(license);
                    }
                }

                // Pages are processed in document order. Each page is added to the gui before its
                // buttons are read, and the buttons are then added to that same page object.
                hlist = xd.GetElementsByTagName("PAGE");
                for (int x = 0; x < hlist.Count; x++)
                {
                    xmap = hlist[x].Attributes;
                    string name = xmap.GetNamedItem("naam").Value;
                    GuiPage page;
                    // A page without an index attribute takes its 1-based position. For example,
                    // the third PAGE element gets index 3.
                    try
                    {
                        int index = int.Parse(xmap.GetNamedItem("index").Value);
                        page = new GuiPage(name, index);
                    }
                    catch (Exception)
                    {
                        page = new GuiPage(name, x + 1);
                    }
                    int r = int.Parse(xmap.GetNamedItem("red").Value);
                    int g = int.Parse(xmap.GetNamedItem("green").Value);
                    int b = int.Parse(xmap.GetNamedItem("blue").Value);

                    // Color.FromArgb throws for any component outside 0 to 255, and that aborts
                    // the whole read.
                    page.mBackColor = Color.FromArgb(r, g, b);

                    // Only the segment after the first slash of src is kept, so "images/bg.png"
                    // gives "bg.png", and a value without a slash throws. The image path joins the
                    // directory's full name and that file name with a backslash.
                    string pic = xmap.GetNamedItem("src").Value.Split('/')[1];
                    page.SetImage(dirinf.FullName + @"\" + pic);
                    doipTab.mPages.Add(page);

                    // The search runs on this page's element, so only ITEM elements inside this
                    // page are found.
                    XmlNodeList itemlist = ((XmlElement)hlist[x]).GetElementsByTagName("ITEM");
                    for (int y = 0; y < itemlist.Count; y++)
                    {
                        XmlNamedNodeMap itemmap = itemlist[y].Attributes;

                        // itemFnc is kept apart from fnc. itemFnc goes to RecallGuiButtonItemFnc,
                        // while fnc ends up in the TTFncSet.
                        int itemFnc = int.Parse(itemmap.GetNamedItem("itemfnc").Value);

                        // cen stays 0 when the attribute is absent or unparsable.
                        int cen = 0;
                        try
                        {
                            cen = int.Parse(itemmap.GetNamedItem("cen").Value);
                        }
                        catch (Exception)
                        {
                        }

                        int fnc = int.Parse(itemmap.GetNamedItem("fnc").Value);

                        int ld = int.Parse(itemmap.GetNamedItem("ld").Value);
                        // Normalises fnc and cen. Function 21 is folded into 20. For 20, 21 and
                        // 31, a cen at or below 0 becomes 1. For RGB_FUNCTION, only a cen of
                        // exactly 0 becomes 1.
                        switch (fnc)
                        {
                            case 20:
                            case 21:
                                fnc = 20;
                                if (cen <= 0)
                                {
                                    cen = 1;
                                }
                                break;
                            case 31:
                                {
                                    fnc = 31;
                                    if (cen <= 0)
                                    {
                                        cen = 1;
                                    }
                                    // When changedAudioZoneLoad is set, cen is packed into the
                                    // upper byte of ld. For example, cen 2 and ld 5 give (2 << 8)
                                    // | 5 = 517, which the later short cast keeps intact.
                                    if (changedAudioZoneLoad)
                                    {
                                        ld = (cen << 8) | ld;
                                    }
                                    break;
                                }
                            case (int)Functions.RGB_FUNCTION:
                                if (cen == 0)
                                {
                                    cen = 1;
                                }
                                break;
                        }

                        // For RGB items, ld, opt and lvl later serve as the addresses of the red,
                        // green and blue channels.
                        int lvl = int.Parse(itemmap.GetNamedItem("lvl").Value);

                        int opt = int.Parse(itemmap.GetNamedItem("opt").Value);


                        int icon = int.Parse(itemmap.GetNamedItem("icon").Value);
                        // The file name is split at its last dash, so "lamp-opened.png" gives cat
                        // "lamp" and ext "-opened.png". A name without a dash makes LastIndexOf
                        // return -1, and Substring then throws.
                        pic = itemmap.GetNamedItem("pic").Value.Split('/')[1];
                        string cat = pic.Substring(0, pic.LastIndexOf('-'));
                        string ext = pic.Substring(pic.LastIndexOf('-'));

                        GuiButton button = null;

                        // Floor-plan guis build the button from its category, with the opened flag
                        // set when the extension contains "opened", and then check its image in
                        // the directory. Other guis use the generic "item" resource image and set
                        // the function set afterwards.
                        if (doipTab.IsFloorPlanBased())
                        {
                            if (ext.Contains("opened"))
                            {
                                button = new GuiButton(new TTFncSet((byte)fnc, (short)ld, (byte)cen, Actions.NONE, (byte)lvl, (byte)opt), icon, true, cat);
                                button.mFncSet.CheckTTFncSet(true);
                                CheckGuiButtonImage(button, dirinf);
                                pic = pic.Replace("opened", "opening");
                            }
                            else
                            {
                                XmlNode category = itemmap.GetNamedItem("category");

                                button = new GuiButton(new TTFncSet((byte)fnc, (short)ld, (byte)cen, Actions.NONE, (byte)lvl, (byte)opt), icon, false, cat);
                                button.mFncSet.CheckTTFncSet(true);
                                CheckGuiButtonImage(button, dirinf);
                                // The category attribute is optional and only read in this branch.
                                // It falls back to 0 when absent.
                                button.Category = category != null ? int.Parse(category.Value) : 0;
                            }
                        }
                        else
                        {
                            button = new GuiButton((Image)RsmPic.GetObject("item"), icon);
                            button.mFncSet = new TTFncSet((byte)fnc, (short)ld, (byte)cen, Actions.NONE, (byte)lvl, (byte)opt);
                            button.mFncSet.CheckTTFncSet(true);
                        }

                        // Runs after the function set is built, with the raw itemfnc value and the
                        // shared table.
                        RecallGuiButtonItemFnc(button, itemFnc, -1, null, tabel);

                        button.mShowImage = bool.Parse(itemmap.GetNamedItem("showpic").Value);
                        button.mScaleImage = bool.Parse(itemmap.GetNamedItem("scalepic").Value);

                        int width = int.Parse(itemmap.GetNamedItem("imgwidth").Value);
                        int height = int.Parse(itemmap.GetNamedItem("imgheight").Value);
                        button.SetImage(width, height);

                        // Positions in the file are offset by 10 and clamped at 0. For example,
                        // xpos 50 gives Left 40, and xpos 4 gives Left 0.
                        button.Left = int.Parse(itemmap.GetNamedItem("xpos").Value) - 10;
                        button.Top = int.Parse(itemmap.GetNamedItem("ypos").Value) - 10;

                        if (button.Left < 0)
                        {
                            button.Left = 0;
                        }
                        if (button.Top < 0)
                        {
                            button.Top = 0;
                        }

                        button.Width = int.Parse(itemmap.GetNamedItem("width").Value);
                        button.Height = int.Parse(itemmap.GetNamedItem("height").Value);

                        button.ButtonText = itemmap.GetNamedItem("name").Value;
                        button.mTextLoc = int.Parse(itemmap.GetNamedItem("text").Value);

                        button.mDefaultOpen = bool.Parse(itemmap.GetNamedItem("defopen").Value);
                        try
                        {
                            button.mAllDefaultOpen = bool.Parse(itemmap.GetNamedItem("alldefopen").Value);
                        }
                        catch (Exception)
                        {
                        }
                        // The display rectangle gets the same minus-10 offset as the button
                        // position.
                        button.SetDisplayRectWidth(int.Parse(itemmap.GetNamedItem("dispwidth").Value));
                        button.SetDisplayRectHeight(int.Parse(itemmap.GetNamedItem("dispheight").Value));
                        button.SetDisplayRectX(int.Parse(itemmap.GetNamedItem("dispx").Value) - 10);
                        button.SetDisplayRectY(int.Parse(itemmap.GetNamedItem("dispy").Value) - 10);

                        // A button that is not open by default always gets -1 for its display X
                        // and Y, whatever the file says. An open-by-default button is clamped at 0
                        // instead.
                        if (!button.mDefaultOpen)
                        {
                            button.SetDisplayRectX(-1);
                            button.SetDisplayRectY(-1);
                        }
                        else
                        {
                            if (button.GetDisplayRect().X < 0)
                            {
                                button.SetDisplayRectX(0);
                            }
                            if (button.GetDisplayRect().Y < 0)
                            {
                                button.SetDisplayRectY(0);
                            }
                        }

                        button.mReadOnly = bool.Parse(itemmap.GetNamedItem("readonly").Value);

                        // An RGB item is turned into a dimmer. A fresh MRGB_LED_DIMMER address is
                        // taken from the table, and a TTRGBDimmer with three NORMAL_LED_DIMMER
                        // channels (ld, opt, lvl) is stored in tabel.Rgbs under its hash code. The
                        // button's function set is then replaced to point at that dimmer, and
                        // mRGB_GUI_RECALL records that this happened.
                        if (fnc == (int)Functions.RGB_FUNCTION)
                        {
                            mRGB_GUI_RECALL = true;
                            int cAdres = tabel.GetNextFunctionAdress((int)Functions.MRGB_LED_DIMMER);
                            TTRGBDimmer rgb = new TTRGBDimmer("RGB FUNCTION " + cAdres, (short)cAdres, 1);
                            rgb.Rood = new TTFncSet((byte)Functions.NORMAL_LED_DIMMER, (short)ld, 1, Actions.RAMP_TO_LEVEL, 100, 49);
                            rgb.Groen = new TTFncSet((byte)Functions.NORMAL_LED_DIMMER, (short)opt, 1, Actions.RAMP_TO_LEVEL, 100, 49);
                            rgb.Blauw = new TTFncSet((byte)Functions.NORMAL_LED_DIMMER, (short)lvl, 1, Actions.RAMP_TO_LEVEL, 100, 49);

                            tabel.Rgbs.Add(rgb.GetHashCode(), rgb);
                            button.mFncSet = new TTFncSet((byte)Functions.MRGB_LED_DIMMER, (short)cAdres, 1, Actions.RAMP_TO_LEVEL, 255, 0);
                        }

                        // The check uses the possibly replaced mFnc, so RGB items arrive here as
                        // MRGB_LED_DIMMER. The event is raised only when a handler is attached,
                        // and it receives the skin, the button and the shared table.
                        switch (button.mFncSet.mFnc)
                        {
                            case (int)Functions.NORMAL_LED_DIMMER:
                            case 20:
                            case 31:
                            case (int)Functions.MRGB_LED_DIMMER:
                                if (GUI_Button_V1_Read != null)
                                {
                                    GUI_Button_V1_Read(doipTab.mSkin, button, tabel);
                                }
                                break;
                            default:
                                break;
                        }
                        page.mItems.Add(button);
                    }
                    // url load
                    XmlNodeList url_list = ((XmlElement)hlist[x]).GetElementsByTagName("URL");
                    // URL buttons build no TTFncSet. Their fnc goes straight to
                    // RecallGuiButtonItemFnc, and the target string is stored in mTarget.
                    for (int y = 0; y < url_list.Count; y++)
                    {
                        XmlNamedNodeMap itemmap = url_list[y].Attributes;

                        int fnc = int.Parse(itemmap.GetNamedItem("fnc").Value);

                        string url_str = itemmap.GetNamedItem("target").Value;
                        int icon = int.Parse(itemmap.GetNamedItem("icon").Value);

                        pic = itemmap.GetNamedItem("pic").Value.Split('/')[1];
                        string cat = pic.Substring(0, pic.LastIndexOf('-'));

                        GuiButton button = null;

                        // In floor-plan mode a URL button is built from icon and category only.
                        // Otherwise it uses the generic "item" image, as items do.
                        if (doipTab.IsFloorPlanBased())
                        {
                            button = new GuiButton(icon, cat);
                            CheckGuiButtonImage(button, dirinf);
                        }
                        else
                        {
                            button = new GuiButton((Image)RsmPic.GetObject("item"), icon);
                        }

                        RecallGuiButtonItemFnc(button, fnc, -1, null, tabel);

                        button.mTarget = url_str;

                        button.mShowImage = bool.Parse(itemmap.GetNamedItem("showpic").Value);
                        button.mScaleImage = bool.Parse(itemmap.GetNamedItem("scalepic").Value);

                        int width = int.Parse(itemmap.GetNamedItem("imgwidth").Value);
                        int height = int.Parse(itemmap.GetNamedItem("imgheight").Value);
                        button.SetImage(width, height);

                        button.Left = int.Parse(itemmap.GetNamedItem("xpos").Value) - 10;
                        button.Top = int.Parse(itemmap.GetNamedItem("ypos").Value) - 10;

                        if (button.Left < 0)
                        {
                            button.Left = 0;
                        }
                        if (button.Top < 0)
                        {
                            button.Top = 0;
                        }

                        button.Width = int.Parse(itemmap.GetNamedItem("width").Value);
                        button.Height = int.Parse(itemmap.GetNamedItem("height").Value);

                        button.ButtonText = itemmap.GetNamedItem("name").Value;
                        button.mTextLoc = int.Parse(itemmap.GetNamedItem("text").Value);

                        // Same rules as for items: when defopen is false the display X and Y
                        // become -1, otherwise they are clamped at 0.
                        button.mDefaultOpen = bool.Parse(itemmap.GetNamedItem("defopen").Value);
                        try
                        {
                            button.mAllDefaultOpen = bool.Parse(itemmap.GetNamedItem("alldefopen").Value);
                        }
                        catch (Exception)
                        {
                        }
                        button.SetDisplayRectWidth(int.Parse(itemmap.GetNamedItem("dispwidth").Value));
                        button.SetDisplayRectHeight(int.Parse(itemmap.GetNamedItem("dispheight").Value));
                        button.SetDisplayRectX(int.Parse(itemmap.GetNamedItem("dispx").Value) - 10);
                        button.SetDisplayRectY(int.Parse(itemmap.GetNamedItem("dispy").Value) - 10);

                        if (!button.mDefaultOpen)
                        {
                            button.SetDisplayRectX(-1);
                            button.SetDisplayRectY(-1);
                        }
                        else
                        {
                            if (button.GetDisplayRect().X < 0)
                            {
                                button.SetDisplayRectX(0);
                            }
                            if (button.GetDisplayRect().Y < 0)
                            {
                                button.SetDisplayRectY(0);
                            }
                        }

                        button.mReadOnly = bool.Parse(itemmap.GetNamedItem("readonly").Value);

                        page.mItems.Add(button);
                    }
                    // end url load
                    //goto load
                    XmlNodeList goto_list = ((XmlElement)hlist[x]).GetElementsByTagName("GOTO");
                    // GOTO buttons always use the icon-and-category constructor, whatever the gui
                    // type, and their function is fixed to GOTO_PAGE_INDEX.
                    for (int y = 0; y < goto_list.Count; y++)
                    {
                        XmlNamedNodeMap itemmap = goto_list[y].Attributes;

                        int fnc = (int)Functions.GOTO_PAGE_INDEX;

                        int goto_index;
                        // The fallback target is shifted by one, so target 0 gives index 1. This
                        // matches page indexes, which default to position plus one. If both
                        // attributes are missing, the exception reaches the outer catch.
                        try
                        {
                            goto_index = int.Parse(itemmap.GetNamedItem("index").Value);
                        }
                        catch (Exception)
                        {
                            goto_index = int.Parse(itemmap.GetNamedItem("target").Value) + 1;
                        }
                        int icon = int.Parse(itemmap.GetNamedItem("icon").Value);

                        pic = itemmap.GetNamedItem("pic").Value.Split('/')[1];
                        string cat = pic.Substring(0, pic.LastIndexOf('-'));

                        GuiButton button = new GuiButton(icon, cat);
                        CheckGuiButtonImage(button, dirinf);

                        RecallGuiButtonItemFnc(button, fnc, -1, null, tabel);

                        // Only the page number is stored here. It is turned into a page link after
                        // loading, by RecallGotoIndexToPage.
                        button.mTarget = goto_index.ToString();

                        // GOTO buttons read no defopen, display rectangle or readonly attributes,
                        // so those keep their defaults.
                        button.mShowImage = bool.Parse(itemmap.GetNamedItem("showpic").Value);
                        button.mScaleImage = bool.Parse(itemmap.GetNamedItem("scalepic").Value);

                        int width = int.Parse(itemmap.GetNamedItem("imgwidth").Value);
                        int height = int.Parse(itemmap.GetNamedItem("imgheight").Value);
                        button.SetImage(width, height);

                        button.Left = int.Parse(itemmap.GetNamedItem("xpos").Value) - 10;
                        button.Top = int.Parse(itemmap.GetNamedItem("ypos").Value) - 10;

                        if (button.Left < 0)
                        {
                            button.Left = 0;
                        }
                        if (button.Top < 0)
                        {
                            button.Top = 0;
                        }

                        button.Width = int.Parse(itemmap.GetNamedItem("width").Value);
                        button.Height = int.Parse(itemmap.GetNamedItem("height").Value);

                        button.ButtonText = itemmap.GetNamedItem("name").Value;
                        button.mTextLoc = int.Parse(itemmap.GetNamedItem("text").Value);

                        page.mItems.Add(button);
                    }
                    // end goto load
                }


                // These run only after every page is loaded, so a goto can refer to a page that
                // appears later in the file. The gui is added to the table only after both steps
                // succeed.
                RecallGotoIndexToPage(doipTab);
                doipTab.CheckPageIndexen();
                tabel.AddGUI(doipTab);
            }
            catch (Exception)
            {
                // The table may already hold licenses and RGB dimmers added before the failure,
                // but the caller receives null instead of the table.
                if (ms != null)
                {
                    ms.Close();
                }
                return null;
            }

            // On success the same table instance that was passed in is returned, now holding the
            // new gui.
            return tabel;
        }

        /// <summary>
        /// Checks the arguments in fixed priority: output, button, sensor, audio zone, audio
        /// source. If all of these are null it returns function, which may itself be null.
        /// </summary>
        private TTDevice GetParentDevice(TTOutput outp, TTButton inp, TTSensor sens, TTAudioZone audZone, TTAudioSource audSrc, TTDevice function)
        {
            if (outp != null)
            {
                return outp;
            }
            if (inp != null)
            {
                return inp;
            }
            if (sens != null)
            {
                return sens;
            }
            if (audZone != null)
            {
                return audZone;
            }
            if (audSrc != null)
            {
                return audSrc;
            }
            return function;
        }
    }
}
