/*
 * Loads an XML configuration file and turns it into a GuiTable holding one installation, its pages
 * with their controls, and its device tables. XMLReader parses the file once in its constructor;
 * Read then fills the table in two passes, first the root settings, door phones and centrales,
 * then the pages and the sensor, audio, motor, ventilation and alarm lists. Both passes write into
 * the same first installation, and URL entries on pages look up door phones that the first pass
 * stored. A failure inside a single page item drops only that item, but most other missing or
 * unparsable attributes make Read return null. The enums and delegates are declared alongside for
 * use by other code.
 */
using System;
using System.Collections.Generic;
using System.Collections;
using System.IO;
using System.Xml;
using Cyladex.SmartCommunication;
using Cyladex.SmartCommunication.Communication;
using System.Timers;
using Cyladex.SmartConfig;
using System.Drawing;
using Cyladex.MainPage;
using System.Net;
using be.cyladex.logger;
using Cyladex.SmartRemote;
using System.Net.NetworkInformation;
using be.cyladex.nbtbase.classes;
using be.cyladex.nbtbase.constants;
using be.cyladex.nbtbase.enums;
using be.cyladex.system.cpu;
using Cyladex.Netbricks.Connections;

namespace Cyladex.SmartLogic
{
    /// <summary>
    /// Values count up from 0 in declaration order, so ARROW_UP is 1 and ARROW_DOWN is 2; MOTOR
    /// entries store these numbers in their zeroArrow and hundredArrow attributes.
    /// </summary>
    public enum MotorArrows
    {
        ARROW_NONE, ARROW_UP, ARROW_DOWN, ARROW_LEFT, ARROW_RIGHT, ARROW_OPEN, ARROW_CLOSE, ARROW_OPEN_VERTICAL, ARROW_CLOSE_VERTICAL, ARROW_PLUS,
        ARROW_MINUS, ARROW_CLOCK_WISE, ARROW_COUNTER_CLOCK_WISE
    }
    public enum MotorProtectionVisibility
    {
        PROTECTION_NOT_VISIBLE, PROTECTION_WIND_VISIBLE, PROTECTION_SUN_VISIBLE
    }
    /// <summary>
    /// Declared without an access modifier, so it is internal to the assembly, unlike the public
    /// enums around it.
    /// </summary>
    enum MotorProtectionStatus
    {
        PROTECTION_NOT_APPLICABLE = 0, PROTECTION_ON_ACTIVE, PROTECTION_ON_PASSIVE, PROTECTION_OVERRULE, PROTECTION_OFF
    }
    public enum MotorRunState
    {
        RUN_STATE_OFF = 0, RUN_STATE_ACTIVE, RUN_STATE_PASSIVE
    }

    /// <summary>
    /// Signature for handlers told whether the given installation's TDS port is connected.
    /// </summary>
    public delegate void InstallationTDSPortStatusChanged(Installation inst, bool connected);

    /// <summary>
    /// Wraps one parsed XmlDocument; create it with a file name, then call Read, which does all the
    /// work through the private helpers below.
    /// </summary>
    public class XMLReader
    {
        private XmlDocument doc;
        private bool mDemo;
        public XMLReader(String fileName)
        {
            try
            {
                // The whole file is read into memory before parsing, so the file is not held open
                // while XmlDocument parses.
                MemoryStream memoryStream = new MemoryStream(File.ReadAllBytes(fileName));
                doc = new XmlDocument();
                doc.Load(memoryStream);
            }
            catch (Exception) { } // if file is corrupt 
        }

        /// <summary>
        /// Returns a filled GuiTable, or null when any exception escapes the two passes;
        /// locationurl may be null and only matters when the root sets useLocationIP to true.
        /// </summary>
        public GuiTable Read(String locationurl)
        {
            try
            {
                GuiTable tabel = new GuiTable(mDemo);
                readXMLGUITable(tabel, locationurl);
                // The page pass needs the installation created by readXMLGUITable, so this order
                // is required; it is reached as the first list entry.
                readPages(tabel, tabel.mInstallations[0]);
                return tabel;
            }
            catch (Exception)
            {
                return null;
            }
        }

        /// <summary>
        /// Reads the root HUIS element (only the first one if several exist), adds one Installation
        /// and sets its server address, port, date and key, then the table's screen settings, then
        /// door phones and centrales.
        /// </summary>
        private void readXMLGUITable(GuiTable tabel, String locationurl)
        {
            // If no HUIS element exists, indexing the empty node list throws and Read returns
            // null.
            XmlNamedNodeMap attributes = doc.GetElementsByTagName("HUIS")[0].Attributes;

            String centrales = attributes.GetNamedItem("centrales").Value;
            tabel.mInstallations.Add(new Installation("installation", centrales));
            if (Boolean.Parse(ReadNamedItemFromNodeMap(attributes, "useLocationIP", "false")) && locationurl != null)
            {
                if (locationurl.Contains("http:"))
                {
                    Uri uri = new Uri(locationurl);
                    tabel.mInstallations[0].mServerName = uri.Host;
                    // In every branch the port comes from the portnr attribute; the location
                    // string never sets it.
                    tabel.mInstallations[0].mPortNr = int.Parse(attributes.GetNamedItem("portnr").Value);
                }
                else
                {
                    IPAddress locIp;
                    bool ispIp = IPAddress.TryParse(locationurl, out locIp);
                    if (ispIp)
                    {
                        tabel.mInstallations[0].mServerName = locationurl;
                    }
                    else
                    {
                        tabel.mInstallations[0].mServerName = attributes.GetNamedItem("ipaddress").Value;
                    }
                    tabel.mInstallations[0].mPortNr = int.Parse(attributes.GetNamedItem("portnr").Value);
                }
            }
            else
            {
                tabel.mInstallations[0].mServerName = attributes.GetNamedItem("ipaddress").Value;
                tabel.mInstallations[0].mPortNr = int.Parse(attributes.GetNamedItem("portnr").Value);
            }
            // These attributes are required: GetNamedItem returns null when an attribute is
            // missing, so Value throws and the whole Read returns null.
            tabel.mFullscreen = Boolean.Parse(attributes.GetNamedItem("fullscreen").Value);
            tabel.mBreedte = int.Parse(attributes.GetNamedItem("width").Value);
            tabel.mHoogte = int.Parse(attributes.GetNamedItem("height").Value);
            int dag = int.Parse(attributes.GetNamedItem("dag").Value);
            int maand = int.Parse(attributes.GetNamedItem("maand").Value);
            int jaar = int.Parse(attributes.GetNamedItem("jaar").Value);

            // The three attributes feed DateTime as year, month and day; an invalid combination
            // such as month 13 throws here.
            tabel.mInstallations[0].mCreationDate = new DateTime(jaar, maand, dag);

            try
            {
                tabel.mAudioFB = Boolean.Parse(attributes.GetNamedItem("audiofb").Value);
            }
            catch (Exception)
            {
                // A missing or unparsable audiofb attribute turns the option on.
                tabel.mAudioFB = true;
            }

            // skin and key share one try, so if either fails both are reset: skin to 1 and key to
            // 0, even when the other one parsed.
            try
            {
                tabel.mSkin = int.Parse(attributes.GetNamedItem("skin").Value);
                tabel.mInstallations[0].mKey = int.Parse(attributes.GetNamedItem("key").Value);
            }
            catch (Exception)
            {
                tabel.mSkin = 1;
                tabel.mInstallations[0].mKey = 0;
            }
            try
            {
                // Optional; when missing, the table keeps whatever name it already had.
                tabel.mGuiName = attributes.GetNamedItem("name").Value;
            }
            catch (Exception) { }

            tabel.mProsoftVersion = attributes.GetNamedItem("prosoftversion").Value;

            // Unlike the required attributes above, MAIOR defaults to "0" through the helper.
            tabel.MaiorType = int.Parse(ReadNamedItemFromNodeMap(attributes, "MAIOR", "0"));

            // Each VIDEO_DOOR_PHONE element becomes an entry keyed by its key attribute; key, url,
            // cen, fnc, ld and name are required, while call_id may end up null.
            XmlNodeList itemList = doc.GetElementsByTagName("VIDEO_DOOR_PHONE");
            for (int i = 0; i < itemList.Count; i++)
            {
                XmlNamedNodeMap nnm = itemList.Item(i).Attributes;
                int key = int.Parse(nnm.GetNamedItem("key").Value);
                String call_id = ReadNamedItemFromNodeMap(nnm, "call_id", null);

                string target = nnm.GetNamedItem("url").Value;
                int cen = int.Parse(nnm.GetNamedItem("cen").Value);
                int fnc = int.Parse(nnm.GetNamedItem("fnc").Value);
                int ld = int.Parse(nnm.GetNamedItem("ld").Value);
                String name = nnm.GetNamedItem("name").Value;
                String dtmf = "", dtmfTalk = "", user = "", password = "", dtmfStop = "";
                int codec = -1;
                // dtmf is read first and without a default, so when it is missing the exception
                // skips every later assignment and all of them keep their initial values, codec
                // staying -1. When dtmf exists, the others default through the helper, with
                // videocodec defaulting to 0.
                try
                {
                    dtmf = nnm.GetNamedItem("dtmf").Value;
                    dtmfTalk = ReadNamedItemFromNodeMap(nnm, "dtmfTalk", "");
                    user = ReadNamedItemFromNodeMap(nnm, "username", "");
                    password = ReadNamedItemFromNodeMap(nnm, "password", "");
                    codec = int.Parse(ReadNamedItemFromNodeMap(nnm, "videocodec", "" + 0));
                    dtmfStop = ReadNamedItemFromNodeMap(nnm, "dtmfStop", "");
                }
                catch (Exception) { }
                // The shorter constructor is chosen only when username and password are both empty
                // and target is null; every other entry is built with user, password and codec as
                // well.
                if (user.Equals("") && password.Equals("") && target == null)
                {
                    tabel.mInstallations[0].mVideoDoorPhones.Add(key, new TTVideoDoorPhone(call_id, target, cen, fnc, ld, name, dtmf, dtmfTalk, dtmfStop));
                }
                else
                {
                    tabel.mInstallations[0].mVideoDoorPhones.Add(key, new TTVideoDoorPhone(call_id, target, cen, fnc, ld, name, dtmf, dtmfTalk, dtmfStop, user, password, codec));
                }
            }

            // One try surrounds the whole loop, so a bad CENTRALE stops the reading of it and of
            // every later one, while earlier ones stay stored.
            try
            {
                XmlNodeList centraleList = doc.GetElementsByTagName("CENTRALE");
                for (int i = 0; i < centraleList.Count; i++)
                {
                    XmlAttributeCollection nnm = centraleList.Item(i).Attributes;
                    String ba = nnm.GetNamedItem("ipaddress").Value;
                    // The stored port is one above the attribute, e.g. portnr 5000 gives 5001.
                    int nr = int.Parse(nnm.GetNamedItem("portnr").Value) + 1;
                    int key = int.Parse(nnm.GetNamedItem("key").Value);
                    tabel.mInstallations[0].mCentrales.Add(key, new TTCentrale(ba, nr));
                }
            }
            catch (Exception) { }
        }

        /// <summary>
        /// For each PAGE element, appends a TTPage and then its ITEM, URL and GOTO children;
        /// afterwards it fills the installation's sensor, audio, motor, ventilation and alarm
        /// tables from document-wide element lists. Errors inside page children skip that child
        /// only; errors in the later lists escape to Read.
        /// </summary>
        private void readPages(GuiTable tabel, Installation inst)
        {
            XmlNodeList pageList = doc.GetElementsByTagName("PAGE");
            for (int i = 0; i < pageList.Count; i++)
            {
                XmlNode pageNode = (XmlNode)pageList[i];
                XmlAttributeCollection aColl = pageNode.Attributes;
                String naam = aColl.GetNamedItem("naam").Value;
                String src = aColl.GetNamedItem("src").Value;
                int r = int.Parse(aColl.GetNamedItem("red").Value);
                int g = int.Parse(aColl.GetNamedItem("green").Value);
                int b = int.Parse(aColl.GetNamedItem("blue").Value);
                int index = int.Parse(aColl.GetNamedItem("index").Value);

                // Children are later added to mPages[i], which relies on each page being appended
                // in document order at index i.
                tabel.mPages.Add(new TTPage(naam, src, Color.FromArgb(r, g, b), index));

                XmlNodeList itemList = ((XmlElement)pageNode).GetElementsByTagName("ITEM");
                for (int j = 0; j < itemList.Count; j++)
                {
                    XmlNamedNodeMap nnm = itemList[j].Attributes;

                    try
                    {
                        // The parsed value is cast to byte, keeping only its low 8 bits, e.g. 257
                        // becomes 1; the other three use byte.Parse, which rejects values above
                        // 255.
                        byte inst_type = (byte)int.Parse(nnm.GetNamedItem("cen").Value);
                        byte function = (byte)byte.Parse(nnm.GetNamedItem("fnc").Value);
                        byte option = (byte)byte.Parse(nnm.GetNamedItem("opt").Value);
                        byte level = (byte)byte.Parse(nnm.GetNamedItem("lvl").Value);
                        // act is treated as on (255) unless it is "OFF" or "0"; a missing act
                        // defaults to "0", so it gives 0. For example act="ON" gives 255.
                        byte activated = (byte)((!ReadNamedItemFromNodeMap(nnm, "act", "0").Equals("OFF") && !ReadNamedItemFromNodeMap(nnm, "act", "0").Equals("0")) ? 255 : 0);

                        List<byte> data = new List<byte>();
                        // Collects data0, data1, ... in order until a missing or unparsable
                        // attribute throws, which ends the loop. For example data0="5", data1="12"
                        // and no data2 give the array {5, 12}.
                        try
                        {
                            int i2 = 0;
                            while (true)
                            {
                                data.Add(byte.Parse(nnm.GetNamedItem("data" + i2).Value));
                                i2++;
                            }
                        }
                        catch (Exception) { }

                        String target = ReadNamedItemFromNodeMap(nnm, "target", "");

                        int ldInt = int.Parse(nnm.GetNamedItem("ld").Value);
                        // The cast keeps the low 16 bits in the default unchecked context, so
                        // 65537 becomes 1 and 40000 becomes -25536.
                        short ld = (short)ldInt;
                        if (function == (byte)6 && ldInt > 65536)
                        {
                            ld = (short)(ld & 65535);
                        }
                        int icon = int.Parse(nnm.GetNamedItem("icon").Value);
                        String pic = nnm.GetNamedItem("pic").Value;
                        bool showpic = Boolean.Parse(nnm.GetNamedItem("showpic").Value);
                        bool scalepic = Boolean.Parse(nnm.GetNamedItem("scalepic").Value);
                        int imgwidth = int.Parse(nnm.GetNamedItem("imgwidth").Value);
                        // A zero image width or height is replaced by 32; URL and GOTO entries
                        // below keep zero as read.
                        if (imgwidth == 0) imgwidth = 32;
                        int imgheight = int.Parse(nnm.GetNamedItem("imgheight").Value);
                        if (imgheight == 0) imgheight = 32;
                        int x = int.Parse(nnm.GetNamedItem("xpos").Value);
                        int y = int.Parse(nnm.GetNamedItem("ypos").Value);
                        int width = int.Parse(nnm.GetNamedItem("width").Value);
                        int height = int.Parse(nnm.GetNamedItem("height").Value);
                        String itemName = nnm.GetNamedItem("name").Value;
                        int text = int.Parse(nnm.GetNamedItem("text").Value);
                        bool defOpen = Boolean.Parse(nnm.GetNamedItem("defopen").Value);
                        int dispx = int.Parse(nnm.GetNamedItem("dispx").Value);
                        int dispy = int.Parse(nnm.GetNamedItem("dispy").Value);
                        int dispwidth = int.Parse(nnm.GetNamedItem("dispwidth").Value);
                        int dispheight = int.Parse(nnm.GetNamedItem("dispheight").Value);
                        bool readOnly = Boolean.Parse(nnm.GetNamedItem("readonly").Value);
                        bool pwdProtect = false;
                        // pwdprotect and alldefopen are optional and stay false when missing or
                        // unparsable.
                        try
                        {
                            pwdProtect = Boolean.Parse(nnm.GetNamedItem("pwdprotect").Value);
                        }
                        catch (Exception) { }
                        Rectangle valueRectangle = new Rectangle(dispx, dispy, dispwidth, dispheight);
                        bool allDefOpen = false;
                        try
                        {
                            allDefOpen = Boolean.Parse(nnm.GetNamedItem("alldefopen").Value);
                        }
                        catch (Exception) { }
                        // Items whose fnc is 0 are parsed but never added to the page.
                        if (function != (byte)0)
                        {
                            // ITEM and URL entries pass -1 in the slot where GOTO entries pass
                            // their target page index.
                            tabel.mPages[i].mItems.Add(new Item(inst_type, function, ld, level, option, activated, data.ToArray(), icon, pic, showpic,
                            scalepic, imgwidth, imgheight, x, y, width, height, itemName, text, defOpen, valueRectangle, readOnly, pwdProtect, target, -1, allDefOpen, inst));
                        }
                    }
                    catch (Exception ex)
                    {
                        String str = ex.Message;
                    }
                }
                itemList = ((XmlElement)pageNode).GetElementsByTagName("URL");
                for (int j = 0; j < itemList.Count; j++)
                {
                    XmlNamedNodeMap nnm = itemList[j].Attributes;

                    try
                    {
                        // Every URL entry uses the fixed type 216, and act is parsed strictly as a
                        // byte, so a non-numeric act throws and drops the entry.
                        byte inst_type = 216;
                        byte activated = byte.Parse(ReadNamedItemFromNodeMap(nnm, "act", "0"));
                        short ld = short.Parse(ReadNamedItemFromNodeMap(nnm, "ld", "0"));
                        String username = "";
                        String password = "";
                        String target = "";
                        int codec = 0;
                        // act 218 only marks the page as a door phone page and leaves target
                        // empty; act 113 with an ld matching a stored door phone copies that
                        // phone's URL, credentials and codec; every other case reads the required
                        // target attribute.
                        if (activated == 218)
                        {
                            tabel.mPages[i].mIsVideoDoorPhonePage = true;
                        }
                        else if (activated == (byte)113 && tabel.mInstallations[0].mVideoDoorPhones.ContainsKey(ld))
                        {
                            TTVideoDoorPhone phone = tabel.mInstallations[0].mVideoDoorPhones[ld];
                            username = phone.mUsername;
                            password = phone.mPasswoord;
                            codec = phone.mVideocodec;
                            target = phone.mUrl;
                        }
                        else
                        {
                            target = nnm.GetNamedItem("target").Value;
                        }

                        int icon = int.Parse(nnm.GetNamedItem("icon").Value);
                        String pic = nnm.GetNamedItem("pic").Value;
                        bool showpic = Boolean.Parse(nnm.GetNamedItem("showpic").Value);
                        bool scalepic = Boolean.Parse(nnm.GetNamedItem("scalepic").Value);
                        int imgwidth = int.Parse(nnm.GetNamedItem("imgwidth").Value);
                        int imgheight = int.Parse(nnm.GetNamedItem("imgheight").Value);
                        int x = int.Parse(nnm.GetNamedItem("xpos").Value);
                        int y = int.Parse(nnm.GetNamedItem("ypos").Value);
                        int width = int.Parse(nnm.GetNamedItem("width").Value);
                        int height = int.Parse(nnm.GetNamedItem("height").Value);
                        String itemName = nnm.GetNamedItem("name").Value;
                        int text = int.Parse(nnm.GetNamedItem("text").Value);
                        bool defOpen = Boolean.Parse(nnm.GetNamedItem("defopen").Value);
                        int dispx = int.Parse(nnm.GetNamedItem("dispx").Value);
                        int dispy = int.Parse(nnm.GetNamedItem("dispy").Value);
                        int dispwidth = int.Parse(nnm.GetNamedItem("dispwidth").Value);
                        int dispheight = int.Parse(nnm.GetNamedItem("dispheight").Value);
                        bool readOnly = Boolean.Parse(nnm.GetNamedItem("readonly").Value);
                        bool pwdProtect = false;
                        try
                        {
                            pwdProtect = Boolean.Parse(nnm.GetNamedItem("pwdprotect").Value);
                        }
                        catch (Exception) { }
                        Rectangle valueRectangle = new Rectangle(dispx, dispy, dispwidth, dispheight);
                        bool allDefOpen = false;
                        try
                        {
                            allDefOpen = Boolean.Parse(nnm.GetNamedItem("alldefopen").Value);
                        }
                        catch (Exception) { }

                        // Argument order differs from ITEM entries: a fixed 1 comes first and the
                        // type 216 second, with zero function, level and option and no data bytes.
                        Item item = new Item(1, inst_type, 0, 0, 0, activated, null, icon, pic, showpic,
                            scalepic, imgwidth, imgheight, x, y, width, height, itemName, text, defOpen, valueRectangle, readOnly, pwdProtect, target, -1, allDefOpen, inst);
                        // Credentials and codec are set after construction because the constructor
                        // takes none of them; they stay empty or 0 unless the act 113 branch
                        // filled them.
                        item.mUsername = username;
                        item.mPasswoord = password;
                        item.mVideoCodec = codec;
                        tabel.mPages[i].mItems.Add(item);
                    }
                    catch (Exception ex)
                    {
                        String str = ex.Message;
                    }
                }
                itemList = ((XmlElement)pageNode).GetElementsByTagName("GOTO");
                for (int j = 0; j < itemList.Count; j++)
                {
                    XmlNamedNodeMap nnm = itemList[j].Attributes;

                    try
                    {
                        // index is the page this control points to; it is passed in the slot where
                        // the other entries pass -1.
                        int pageIndex = int.Parse(nnm.GetNamedItem("index").Value);
                        int icon = int.Parse(nnm.GetNamedItem("icon").Value);
                        String pic = nnm.GetNamedItem("pic").Value;
                        bool showpic = Boolean.Parse(nnm.GetNamedItem("showpic").Value);
                        bool scalepic = Boolean.Parse(nnm.GetNamedItem("scalepic").Value);
                        int imgwidth = int.Parse(nnm.GetNamedItem("imgwidth").Value);
                        int imgheight = int.Parse(nnm.GetNamedItem("imgheight").Value);
                        int x = int.Parse(nnm.GetNamedItem("xpos").Value);
                        int y = int.Parse(nnm.GetNamedItem("ypos").Value);
                        int width = int.Parse(nnm.GetNamedItem("width").Value);
                        int height = int.Parse(nnm.GetNamedItem("height").Value);
                        String itemName = nnm.GetNamedItem("name").Value;
                        int text = int.Parse(nnm.GetNamedItem("text").Value);


                        // GOTO entries use fixed values: type 216, act 101, no data, not open by
                        // default, an empty value rectangle, not read-only, no password and an
                        // empty target.
                        Item item = new Item(1, 216, 0,
                                     0, 0, 101, null, icon, pic, showpic,
                            scalepic, imgwidth, imgheight, x, y, width, height, itemName, text, false,
                            new Rectangle(), false, false, "", pageIndex, false, inst);

                        tabel.mPages[i].mItems.Add(item);
                    }
                    catch (Exception ex)
                    {
                        String str = ex.Message;
                    }
                }
            }
            // From here on nothing is caught locally, so a bad SENSORZONE, AUDIOSOURCE, AUDIOZONE,
            // MOTOR, VENTILATIONFUNCTION or ALARM element makes Read return null.
            pageList = doc.GetElementsByTagName("SENSORZONE");
            for (int i = 0; i < pageList.Count; i++)
            {
                XmlNamedNodeMap nnm = pageList[i].Attributes;

                String naam = nnm.GetNamedItem("name").Value;

                //Sensor type
                int type = int.Parse(nnm.GetNamedItem("type").Value);

                byte centrale = byte.Parse(nnm.GetNamedItem("cen").Value);
                bool isControlled = Boolean.Parse(nnm.GetNamedItem("iscontrolled").Value);
                byte input = (byte)byte.Parse(nnm.GetNamedItem("fnc").Value);
                int speedcount = 0;
                // speedcount is optional and defaults to 0; it is used only by the third sensor
                // kind below.
                if (nnm.GetNamedItem("speedcount") != null)
                {
                    speedcount = int.Parse(nnm.GetNamedItem("speedcount").Value);
                }
                int ldInt = int.Parse(nnm.GetNamedItem("ld").Value);
                short ld = (short)ldInt;
                if (type == 7 || 102 == type)
                {
                    // CultureInfo("") is the invariant culture, and the separator is also set to
                    // ".", so "21.5" parses as 21.5 whatever the machine's regional settings are.
                    System.Globalization.CultureInfo MyCultureInfo = new System.Globalization.CultureInfo("");
                    MyCultureInfo.NumberFormat.NumberDecimalSeparator = ".";
                    float min = float.Parse(nnm.GetNamedItem("min").Value, MyCultureInfo);
                    float max = float.Parse(nnm.GetNamedItem("max").Value, MyCultureInfo);
                    String un = nnm.GetNamedItem("unit").Value;
                    int dec = int.Parse(nnm.GetNamedItem("dec").Value);
                    int sign = int.Parse(nnm.GetNamedItem("sign").Value);
                    // hasChart defaults to true when the attribute is absent; when present it must
                    // parse as a boolean.
                    Boolean hasChart = nnm.GetNamedItem("hasChart") == null || Boolean.Parse(nnm.GetNamedItem("hasChart").Value);
                    // Sensors are keyed by address built from cen, fnc and ld.
                    tabel.mInstallations[0].mSensors.Add(new TTAdres(centrale, input, ld), new Sensor(naam, type, min, max, un, dec, sign, isControlled, hasChart));
                }
                else if (Sensor.IsConsumptionType(type))
                {
                    String un = nnm.GetNamedItem("unit").Value;
                    int dec = int.Parse(nnm.GetNamedItem("dec").Value);
                    Boolean hasChart = nnm.GetNamedItem("hasChart") == null || Boolean.Parse(nnm.GetNamedItem("hasChart").Value);
                    tabel.mInstallations[0].mSensors.Add(new TTAdres(centrale, input, ld), new Sensor(naam, type, un, dec, isControlled, hasChart));
                }
                else
                {
                    Boolean hasChart = nnm.GetNamedItem("hasChart") == null || Boolean.Parse(nnm.GetNamedItem("hasChart").Value);
                    tabel.mInstallations[0].mSensors.Add(new TTAdres(centrale, input, ld), new Sensor(naam, type, speedcount, isControlled, hasChart));
                }
            }

            pageList = doc.GetElementsByTagName("AUDIOSOURCE");
            foreach (XmlNode node in pageList)
            {
                XmlNamedNodeMap nnm = node.Attributes;

                int nr = int.Parse(nnm.GetNamedItem("nr").Value);
                String name = nnm.GetNamedItem("name").Value;
                SortedList<int, String> presets = new SortedList<int, String>();
                // Exactly ten presets are read, from attributes preset78 to preset87, stored under
                // keys 0 to 9; e.g. j=0 reads preset78. Any missing one throws out of Read.
                for (int j = 0; j < 10; j++)
                {
                    String s = nnm.GetNamedItem("preset" + (j + 78)).Value;
                    presets.Add(j, s);
                }

                tabel.mInstallations[0].mAudioSources.Add(nr, new AudioSource(nr, name, presets));
            }

            pageList = doc.GetElementsByTagName("AUDIOZONE");

            for (int i = 0; i < pageList.Count; i++)
            {
                XmlNamedNodeMap nnm = pageList[i].Attributes;
                String naam = nnm.GetNamedItem("name").Value;
                byte centrale = byte.Parse(nnm.GetNamedItem("cen").Value);
                short ld = short.Parse(nnm.GetNamedItem("ld").Value);
                AudioZone zone = new AudioZone(naam);
                // Audio zones are keyed with the fixed function byte 31 rather than a value from
                // the file.
                tabel.mInstallations[0].mAudio.Add(new TTAdres(centrale, (byte)31, ld), zone);
                try
                {
                    // Reads up to eight slots, source0 to source7; each names a source number
                    // already loaded above. A missing attribute or an unknown source number leaves
                    // that slot out, and the remaining slots keep their own indexes.
                    for (int j = 0; j < 8; j++)
                    {
                        try
                        {
                            int source = int.Parse(nnm.GetNamedItem("source" + j).Value);
                            zone.mAudioSources.Add(j, tabel.mInstallations[0].mAudioSources[source]);
                        }
                        catch (Exception)
                        {

                        }
                    }
                }
                catch (Exception) { }
            }

            pageList = doc.GetElementsByTagName("MOTOR");

            for (int i = 0; i < pageList.Count; i++)
            {
                XmlNamedNodeMap nnm = pageList[i].Attributes;
                String naam = nnm.GetNamedItem("name").Value;
                byte centrale = byte.Parse(nnm.GetNamedItem("cen").Value);
                int ldInt = int.Parse(nnm.GetNamedItem("ld").Value);
                short ld = (short)ldInt;
                // Motors are keyed with the fixed function byte 6; ld is cut to its low 16 bits as
                // with page items.
                if (ldInt > 65536)
                {
                    ld = (short)(ld & 65535);
                }

                // Defaults: texts "Open" and "Closed", arrows ARROW_UP and ARROW_DOWN, positions 0
                // and 100.
                String zeroText = ReadNamedItemFromNodeMap(nnm, "zeroText", "Open");
                String hundredText = ReadNamedItemFromNodeMap(nnm, "hundredText", "Closed");
                // The parsed number is cast to MotorArrows without a range check.
                MotorArrows zeroArrow = (MotorArrows)int.Parse(ReadNamedItemFromNodeMap(nnm, "zeroArrow", "" + (int)MotorArrows.ARROW_UP));
                MotorArrows hundredArrow = (MotorArrows)int.Parse(ReadNamedItemFromNodeMap(nnm, "hundredArrow", "" + (int)MotorArrows.ARROW_DOWN));

                int upPosition = int.Parse(ReadNamedItemFromNodeMap(nnm, "upPosition", "0"));
                int downPosition = int.Parse(ReadNamedItemFromNodeMap(nnm, "downPosition", "100"));

                tabel.mInstallations[0].mMotors.Add(new TTAdres(centrale, (byte)6, ld), new Motor(naam, zeroText, hundredText, zeroArrow,
                    hundredArrow, upPosition, downPosition));
            }

            pageList = doc.GetElementsByTagName("VENTILATIONFUNCTION");
            for (int i = 0; i < pageList.Count; i++)
            {
                XmlAttributeCollection aColl = pageList[i].Attributes;
                String naam = aColl.GetNamedItem("name").Value;
                byte centrale = byte.Parse(aColl.GetNamedItem("cen").Value);
                int ldInt = int.Parse(aColl.GetNamedItem("ld").Value);
                short ld = (short)ldInt;
                if (ldInt > 65536)
                {
                    ld = (short)(ld & 65535);
                }
                // speedmode is cast to byte and then to FanSupportedSpeeds; ventilation entries
                // are keyed with the fixed function byte 19.
                int speedmode = int.Parse(aColl.GetNamedItem("speedmode").Value);
                tabel.mInstallations[0].mVents.Add(new TTAdres(centrale, (byte)19, ld), new Ventilation(naam, (FanSupportedSpeeds)(byte)speedmode));
            }

            pageList = doc.GetElementsByTagName("ALARM");
            for (int i = 0; i < pageList.Count; i++)
            {
                XmlNamedNodeMap nnm = pageList[i].Attributes;

                // beeps is optional and defaults to 0; all other ALARM attributes are required.
                int beeps = int.Parse(ReadNamedItemFromNodeMap(nnm, "beeps", "0"));
                byte cen = byte.Parse(nnm.GetNamedItem("cen").Value);
                short ld = short.Parse(nnm.GetNamedItem("ld").Value);
                byte fnc = byte.Parse(nnm.GetNamedItem("fnc").Value);
                String text1 = nnm.GetNamedItem("text1").Value;
                String text2 = nnm.GetNamedItem("text2").Value;
                // The same address is given to the alarm and used as its key in the installation's
                // alarm table.
                Alarm a = new Alarm(text1, text2, tabel.mInstallations[0], new TTAdres(cen, fnc, ld));
                a.mBeeps = beeps;

                tabel.mInstallations[0].mAlarms.Add(new TTAdres(cen, fnc, ld), a);
            }
        }
        /// <summary>
        /// Returns the attribute's value, or defaultVal when the attribute is missing, since
        /// GetNamedItem then returns null and reading Value throws. Only the lookup is guarded;
        /// callers parse the returned string outside it.
        /// </summary>
        private String ReadNamedItemFromNodeMap(XmlNamedNodeMap nnm, String value, String defaultVal)
        {
            try
            {
                return nnm.GetNamedItem(value).Value;
            }
            catch (Exception)
            {
                return defaultVal;
            }
        }
    }

    /// <summary>
    /// Signature for handlers receiving an extended report: the device address, an error code, the
    /// raw data bytes and the installation.
    /// </summary>
    public delegate void InstallationExtReportEventHandler(TTAdres adr, int err, byte[] data, Installation inst);
}
