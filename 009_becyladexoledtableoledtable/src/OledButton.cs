/*
 * Models one OLED button: an icon name, an arrow name, text lines and a coupling state, all filled
 * from two function sets, kort and lang. FillDefaults picks the set that drives the button. It
 * then fixes the image with GetDefaultImageName and the text with GetDefaultName, and recomputes
 * the arrow with SetDefaultArrows only if the image name changed. Images and arrows are fetched by
 * name from OLEDLibrary's static tables, so OLEDLibrary.OLEDInit must have filled those tables
 * before getImage or getArrows can return anything. SetCoupledLayout moves a given button's image
 * and text onto this one and then derives this button's arrow.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Resources;
using System.Text;
using be.cyladex.oledtable.oledtable;
using be.cyladex.nbtbase.classes;
using be.cyladex.nbtbase.interfaces;
using be.cyladex.nbtbase.constants;

namespace be.cyladex.oledtable.oledtable
{
    /// <summary>
    /// One arrow image stored under its name, together with the name of its opposite arrow.
    /// OLEDLibrary builds these in pairs whose mCounterPart names point at each other, and
    /// getArrows relies on that to fetch both halves.
    /// </summary>
    public class OLEDArrow
    {
        public string mName;
        public string mCounterPart;
        public Image mImage;

        public OLEDArrow(string name, Image img, string counterpart)
        {
            mName = name;
            mCounterPart = counterpart;
            mImage = img;
        }
    }
    public class OLEDButton : ICloneable
    {
        /// <summary>
        /// Values held by IsCoupled. COUPLE_RIGHT and COUPLE_BELOW act as directions in
        /// getSlaveIndex and SetCoupledArrow. COUPLE_SLAVE stops FillDefaults from writing text,
        /// and COUPLE_NONE empties the arrow in SetDefaultArrows. COUPLE_DISABLED is not tested
        /// anywhere in this file.
        /// </summary>
        public const int COUPLE_NONE = 0, COUPLE_RIGHT = 1, COUPLE_BELOW = 2, COUPLE_SLAVE = 3, COUPLE_DISABLED = 4;

        private string _imageName;
        public string ImageName { get => _imageName; set => _imageName = value; }
        public string ArrowName;
        /// <summary>
        /// Starts as an empty list. FillDefaults writes at most one entry into it, cut to eight
        /// characters.
        /// </summary>
        public List<string> mText = new List<String>();
        public byte mParam1, mParam2;
        /// <summary>
        /// Chooses between the vertical and horizontal arrow tables in getArrows. It also chooses
        /// the partner direction in SetCoupledArrow and the index step in getSlaveIndex.
        /// </summary>
        public bool mVertical = true;
        public int _isCoupled;

        public OLEDButton()
        {
        }

        public int IsCoupled { get => _isCoupled; set => _isCoupled = value; }

        /// <summary>
        /// Returns the on image of the library icon named by ImageName. A null or empty name
        /// returns null. A name missing from OLEDLibrary.mOledIcons makes the SortedList indexer
        /// throw, and the catch also turns that into null.
        /// </summary>
        public Image getImage()
        {
            if (this.ImageName == null || this.ImageName == "")
                return null;
            try
            {
                return OLEDLibrary.mOledIcons[this.ImageName].mOnImage;
            }
            catch (Exception)
            {
                return null;
            }
        }

        public void setImage(string name)
        {
            this.ImageName = name;

        }

        /// <summary>
        /// Returns two images: the named arrow and its counterpart, both taken from the table
        /// chosen by mVertical. For example, ArrowName "UpDown-up" with a loaded pair gives {up
        /// image, down image}. If either lookup misses, the throw inside the try produces null
        /// instead.
        /// </summary>
        public Image[] getArrows()
        {
            if (this.ArrowName == null || this.ArrowName == "")
                return null;
            try
            {
                OLEDArrow arrow1 = OLEDLibrary.getArrow(this.ArrowName, mVertical);
                OLEDArrow arrow2 = OLEDLibrary.getArrow(arrow1.mCounterPart, mVertical);
                return new Image[] { arrow1.mImage, arrow2.mImage };
            }
            catch (Exception)
            {
                return null;
            }
        }

        public Object Clone()
        {
            // Copies orientation, coupling, image and arrow names, and the text lines into a new
            // button. mParam1 and mParam2 stay at zero in the copy.
            OLEDButton x = new OLEDButton();
            x.mVertical = this.mVertical;
            x.IsCoupled = this.IsCoupled;
            if (this.ImageName != null)
                x.ImageName = String.Copy(this.ImageName);
            if (this.ArrowName != null)
                x.ArrowName = String.Copy(this.ArrowName);
            if (this.mText != null && this.mText.Count > 0)
            {
                foreach (string str in this.mText)
                    x.mText.Add(String.Copy(str));
            }
            return x;
        }

        /// <summary>
        /// Chooses the active set and then derives the image, text and arrow from it. The image
        /// must be decided first, because only a replaced image name triggers the arrow
        /// recomputation at the end.
        /// </summary>
        public void FillDefaults(TTFncSet kort, TTFncSet lang, string nameShort, string nameLong, int iconShort, int iconLong, bool fromkort, IOledDevice device)
        {
            TTFncSet fs;
            string name;
            int icon;
            bool nameUpdated = false;
            // kort wins when it has a function and a non-empty short name. In that case a call
            // with fromkort false returns at once and changes nothing, whatever lang holds.
            if (kort.mFnc != (int)ETTLoadType.nothing && nameShort != "")
            {
                if (!fromkort)
                    return;
                fs = kort;
                name = this.GetDefaultName(fs, nameShort);
                icon = iconShort;
            }
            else if (lang.mFnc != (int)ETTLoadType.nothing && nameLong != "")
            {
                fs = lang;
                name = this.GetDefaultName(fs, nameLong);
                // GetDefaultName returns null for some coupled or unlabelled actions. On the lang
                // path nameLong then stands in for the label. On the kort path a null name leaves
                // the text empty instead.
                if (name == null)
                    name = nameLong;
                icon = iconLong;
            }
            else
            {
                // With no usable set, the image and arrow names become empty strings rather than
                // null, and any text lines are removed.
                this.ImageName = "";
                this.ArrowName = "";
                if(this.mText != null)
                    this.mText.Clear();
                return;
            }
            // An existing image is kept only when it is in the library and its mIcon equals the
            // requested icon. A different category, a name missing from the library (caught as an
            // exception) or an empty name each take the default image instead. Each of these sets
            // nameUpdated. GetDefaultImageName may itself return null.
            if (this.ImageName != null && this.ImageName != "")
            {
                try
                {
                    if (OLEDLibrary.mOledIcons[this.ImageName].mIcon != icon)
                    {
                        this.ImageName = this.GetDefaultImageName(icon, fs, device);
                        nameUpdated = true;
                    }
                }
                catch (Exception)
                {
                    this.ImageName = this.GetDefaultImageName(icon, fs, device);
                    nameUpdated = true;
                }
            }
            else
            {
                this.ImageName = this.GetDefaultImageName(icon, fs, device);
                nameUpdated = true;
            }

            // Text is rewritten when called from kort or when kort has no function. A slave button
            // or a null name gets no line. Names longer than eight characters are cut, so
            // "Livingroom" becomes "Livingro".
            if (fromkort || kort.mFnc == (int)ETTLoadType.nothing)
            {
                this.mText.Clear();
                if (this.IsCoupled != OLEDButton.COUPLE_SLAVE  && name != null)
                {
                    if (name.Length > 8)
                        this.mText.Add(name.Substring(0, 8));
                    else
                        this.mText.Add(name);
                }
            }
            // Because of this guard, a button that keeps its matching image also keeps whatever
            // arrow it had before.
            if (nameUpdated)
                SetDefaultArrows(kort, lang, device);
        }

        /// <summary>
        /// Sets ArrowName, and for some actions clears ImageName, from the shown set: kort if it
        /// has a function, otherwise lang. An uncoupled button always ends with an empty arrow
        /// name. An action or level that matches no inner branch leaves ArrowName as it was.
        /// </summary>
        private void SetDefaultArrows(TTFncSet kort, TTFncSet lang, IOledDevice device)
        {
            if (this.IsCoupled == COUPLE_NONE)
            {
                this.ArrowName = "";
                return;
            }

            // A fresh TTFncSet stands in when neither set has a function, and its mFnc then
            // selects the case below.
            TTFncSet shown = new TTFncSet();
            if (kort.mFnc != (int)ETTLoadType.nothing)
                shown = kort;
            else if (lang.mFnc != (int)ETTLoadType.nothing)
                shown = lang;

            switch (shown.mFnc)
            {
                case (int)ETTLoadType.motor:
                case (int)ETTLoadType.shade:
                    // When a device is given, it names the arrow for motor and shade actions, and
                    // the local up/down mapping below is not used.
                    if(device != null)
                    {
                        ArrowName = device.GetArrow(shown.Act);
                        break;
                    }
                    switch (shown.Act)
                    {
                        case Actions.RelLocalUp:
                        case Actions.MLocalUp:
                            this.ArrowName = "UpDown-up";
                            break;
                        case Actions.RelLocalDown:
                        case Actions.MLocalDown:
                            this.ArrowName = "UpDown-down";
                            break;
                    }
                    break;
                case (int)ETTLoadType.relay:
                case (int)ETTLoadType.aux:
                case (int)ETTLoadType.forcedOn:
                case (int)ETTLoadType.audio:
                    switch (shown.Act)
                    {
                        case Actions.RelLocalUp:
                            this.ArrowName = "UpDown-up";
                            break;
                        case Actions.RelLocalDown:
                            this.ArrowName = "UpDown-down";
                            break;
                        default:
                            // When kort is the shown set but its action is neither local up nor
                            // local down, lang's action can still set the arrow.
                            if (shown == kort)
                                switch (lang.Act)
                                {
                                    case Actions.RelLocalUp:
                                        this.ArrowName = "UpDown-up";
                                        break;
                                    case Actions.RelLocalDown:
                                        this.ArrowName = "UpDown-down";
                                        break;
                                }
                            break;
                    }
                    break;
                case (int)ETTLoadType.moodControl:
                    // moodControl reads lang's action even when kort is the shown set.
                    switch (lang.Act)
                    {
                        case Actions.RelLocalUp: this.ArrowName = "UpDown-up"; break;
                        case Actions.RelLocalDown: this.ArrowName = "UpDown-down"; break;
                    }
                    break;
                case (int)ETTLoadType.dimmer:
                    // Action and level codes decide together. Action 210 with level 112 gives
                    // UpDown-up and with 113 gives UpDown-down. Action 220 with 110 or 111 gives a
                    // LeftRight arrow. Any other combination leaves ArrowName unchanged.
                    if ((int)shown.Act == 210)
                    {
                        if (shown.Lvl == 112)
                            ArrowName = "UpDown-up";
                        else if (shown.Lvl == 113)
                            ArrowName = "UpDown-down";
                    }
                    else if ((int)shown.Act == 220)
                    {
                        if (shown.Lvl == 110)
                            ArrowName = "LeftRight-right";
                        else if (shown.Lvl == 111)
                            ArrowName = "LeftRight-left-right";
                    }
                    break;
                case (int)ETTLoadType.conversion:
                    // Conversion buttons lose their image and get an arrow pointing toward the
                    // coupled partner.
                    this.ImageName = null;
                    SetCoupledArrow();
                    break;
                case (int)ETTLoadType.thermostat:
                    switch ((int)shown.Act)
                    {
                        // Actions 212 and 109 clear the image. 109 also empties the arrow, so that
                        // button shows neither.
                        case 212:
                            this.ImageName = null;
                            switch (shown.Lvl)
                            {
                                case 112: ArrowName = "UpDown-up"; break;
                                case 113: ArrowName = "UpDown-down"; break;
                            }
                            break;
                        case 221:
                        case 213:
                        case 223:
                            if (shown.Lvl == 110 || shown.Lvl == 112)
                                ArrowName = "LeftRight-right";
                            else if (shown.Lvl == 111)
                                ArrowName = "LeftRight-left-right";
                            break;
                        case 109:
                            this.ImageName = null;
                            this.ArrowName = "";
                            break;
                    }
                    break;
                case (int)ETTLoadType.widecalls:
                    // Every widecalls action listed here clears the image. Action 211 maps level
                    // 113 to Volume-down and 112 to Volume-up. The track actions map level 111 or
                    // 113 to Track-down and 110 to Track-up.
                    switch ((int)shown.Act)
                    {
                        case 211:
                            this.ImageName = null;
                            switch (shown.Lvl)
                            {
                                case 113: ArrowName = "Volume-down"; break;
                                case 112: ArrowName = "Volume-up"; break;
                            }
                            break;
                        case 222:
                        case 221:
                        case 213:
                        case 212:
                            this.ImageName = null;
                            if (shown.Lvl == 111 || shown.Lvl == 113)
                                ArrowName = "Track-down";
                            else if (shown.Lvl == 110)
                                ArrowName = "Track-up";
                            break;
                    }
                    break;
                case (int)ETTLoadType.heatingzone:
                    // Actions 225 and 226 keep the image and only point at the partner. 220, 223,
                    // 224 and 227 clear the image first.
                    switch ((int)shown.Act)
                    {
                        case 225:
                        case 226:
                            SetCoupledArrow();
                            break;
                        case 220:
                        case 223:
                        case 227:
                        case 224:
                            this.ImageName = null;
                            SetCoupledArrow();
                            break;
                        case 211:
                            this.ImageName = null;
                            switch(shown.Lvl)
                            {
                                case 113: ArrowName = "Volume-down"; break;
                                case 112: ArrowName = "Volume-up"; break;
                            }
                            break;
                        case 222:
                        case 229:
                            this.ImageName = null;
                            if (shown.Lvl == 111)
                                ArrowName = "Track-down";
                            else if (shown.Lvl == 110)
                                ArrowName = "Track-up";
                            break;
                        case 212:
                            switch (shown.Lvl)
                            {
                                case 112: ArrowName = "UpDown-up"; break;
                                case 113: ArrowName = "UpDown-down"; break;
                            }
                            break;
                    }
                    break;
                default:
                    // Any other function type empties the arrow.
                    this.ArrowName = "";
                    break;
            }
        }

        /// <summary>
        /// Points the arrow toward the partner. In vertical layout COUPLE_RIGHT gives
        /// LeftRight-left and any other state gives LeftRight-right. In horizontal layout
        /// COUPLE_BELOW gives UpDown-up and any other state gives UpDown-down.
        /// </summary>
        private void SetCoupledArrow()
        {
            if (mVertical)
            {
                if (IsCoupled == COUPLE_RIGHT)
                    this.ArrowName = "LeftRight-left";
                else
                    this.ArrowName = "LeftRight-right";
            }
            else
            {
                if (IsCoupled == COUPLE_BELOW)
                    this.ArrowName = "UpDown-up";
                else
                    this.ArrowName = "UpDown-down";
            }
        }

        /// <summary>
        /// Maps a function set and icon category to a library icon name. The checks run in order:
        /// airquality first, then a known icon category, then type- and action-specific names, with
        /// onOff01 as the fallback. Several coupled cases return null, which leaves the button
        /// without an image. Example: widecalls action 211, level 113, an icon matching no category
        /// and an uncoupled button gives volDown01; the same set on a coupled button gives null.
        /// </summary>
        private string GetDefaultImageName(int icon, TTFncSet fs, IOledDevice device)
        {
            if (fs.mFnc == (int)ETTLoadType.airquality)
                return "airq01";
            switch (icon)
            {
                case ClsGlb.TTICON_AUDIO_SYSTEM: return "audio01";
                case ClsGlb.TTICON_SOCKET: return "socket01";
                case ClsGlb.TTICON_LIGHT: return "light03";
                case ClsGlb.TTICON_MOOD: return "mood01";
                // Only this case calls the device, so device must be non-null whenever icon is
                // TTICON_SENSOR.
                case ClsGlb.TTICON_SENSOR: return device.GetImage(fs.Act);
                case ClsGlb.TTICON_MOTOR: return "blind01";
            }
            switch (fs.mFnc)
            {
                case (int)ETTLoadType.dimmer: return "Fan_03";
                case (int)ETTLoadType.motor:
                case (int)ETTLoadType.shade: return "blind01";
                case (int)ETTLoadType.moodControl:
                case (int)ETTLoadType.moodControlScen:
                case (int)ETTLoadType.moodControlScenDisp: return "mood01";
                case (int)ETTLoadType.widecalls:
                    switch ((int)fs.Act)
                    {
                        case 222:
                            if (fs.Lvl == 111)
                                return "prevTrack01";
                            return "nextTrack01";
                        case 211:
                            if (IsCoupled != COUPLE_NONE)
                                return null;
                            if (fs.Lvl == 113)
                                return "volDown01";
                            return "volUp01";
                        case 226:
                            return "RoomSelection";
                    }
                    if (IsCoupled != COUPLE_NONE)
                        return null;
                    return "audio01";
                case (int)ETTLoadType.thermostat:
                    switch (fs.Act)
                    {
                        case Actions.ThermostWWDeg: return "sun01";
                        case Actions.ThermostFreezeDeg: return "Freeze01";
                        case Actions.MModeNE:
                        case Actions.MModeEco: return "heatSP1";
                        case Actions.ThermostNightDeg: return "Night01";
                        case Actions.MModeStandby:
                        case Actions.MModeOccupation: return "Standby01";
                        case Actions.MModeNV:
                        case Actions.MModeComfort: return "Fan01";
                        case Actions.MModeNK: return "coolSP1";
                    }
                    // This is reached only by thermostat actions not mapped above. 225 gets the
                    // room selection image even when the button is coupled.
                    if ((int)fs.Act == 225)
                        return "RoomSelection";
                    if (IsCoupled != COUPLE_NONE)
                        return null;
                    return "Temp01";
                case (int)ETTLoadType.heatingzone:
                    if ((int)fs.Act == 225 || (int)fs.Act == 226)
                        return "RoomSelection";
                    if (IsCoupled != COUPLE_NONE)
                        return null;
                    // A heatingzone action other than 225 or 226 on an uncoupled button falls
                    // through to onOff01.
                    break;
            }
            return "onOff01";
        }

        /// <summary>
        /// Returns a label from the InputDefForm resource table for some heatingzone, widecalls,
        /// thermostat and conversion actions, null for the actions listed without a label, and
        /// devName for everything else. A new ResourceManager is built on each call. GetString
        /// returns null for a missing key, which FillDefaults treats the same as no name. Track
        /// actions get a label only when uncoupled and at level 110 or 111.
        /// </summary>
        private string GetDefaultName(TTFncSet fs, String devName)
        {
            ResourceManager inputDefinitions = new ResourceManager("be.cyladex.resources.Resources.InputDefForm", typeof(be.cyladex.resources.Resources.ProsoftNames).Assembly);
            switch (fs.mFnc)
            {
                case (int)ETTLoadType.heatingzone:
                    switch ((int)fs.Act)
                    {
                        case 225:
                        case 226:
                            if (IsCoupled == COUPLE_NONE)
                                return inputDefinitions.GetString("Zone");
                            return null;
                        case 211:
                            return inputDefinitions.GetString("AudVolume");
                        case 222:
                        case 229:
                            if (IsCoupled == COUPLE_NONE && fs.Lvl == 111)
                                return inputDefinitions.GetString("PrevTrack");
                            if (IsCoupled == COUPLE_NONE && fs.Lvl == 110)
                                return inputDefinitions.GetString("NextTrack");
                            return null;
                        case 212:
                        case 220:
                            return null;
                        case 223:
                            return inputDefinitions.GetString("Mode");
                        case 227:
                            return inputDefinitions.GetString("Preset");
                        case 224:
                            return inputDefinitions.GetString("Speed");

                    }
                    break;
                case (int)ETTLoadType.widecalls:
                    switch ((int)fs.Act)
                    {
                        case 211:
                            return inputDefinitions.GetString("AudVolume");
                        case 222:
                            if (IsCoupled == COUPLE_NONE && fs.Lvl == 111)
                                return inputDefinitions.GetString("PrevTrack");
                            if (IsCoupled == COUPLE_NONE && fs.Lvl == 110)
                                return inputDefinitions.GetString("NextTrack");
                            return null;
                        case 220:
                            return null;
                    }
                    break;
                case (int)ETTLoadType.thermostat:
                    switch ((int)fs.Act)
                    {
                        case 212:
                        case 213:
                            return inputDefinitions.GetString("Target");
                        case 223:
                            return inputDefinitions.GetString("Mode");
                        case 221:
                            return inputDefinitions.GetString("Preset");
                        case 224:
                            return inputDefinitions.GetString("Speed");
                    }
                    break;
                case (int)ETTLoadType.conversion:
                    return inputDefinitions.GetString("Regime");
            }
            return devName;
        }

        /// <summary>
        /// Gives the partner's index from this button's index nr. Right coupling adds 1. Below
        /// coupling adds 2 in vertical layout and 4 otherwise. Every other state returns 0.
        /// Example: nr 3 coupled below in horizontal layout gives 7. The byte cast wraps, so nr 255
        /// coupled right gives 0.
        /// </summary>
        public byte getSlaveIndex(int nr)
        {
            switch (IsCoupled)
            {
                case COUPLE_NONE: return 0;
                case COUPLE_RIGHT: return (byte)(nr + 1);
                case COUPLE_BELOW:
                    if (mVertical)
                        return (byte)(nr + 2);
                    else
                        return (byte)(nr + 4);
                case COUPLE_SLAVE: return 0;
            }
            return 0;
        }

        /// <summary>
        /// Overload with no source button, so only the arrow is recomputed.
        /// </summary>
        public void SetCoupledLayout(TTFncSet cfs, TTFncSet cfl, String devname, int icon, IOledDevice device)
        {
            this.SetCoupledLayout(cfs, cfl, devname, icon, null, device);
        }

        /// <summary>
        /// When masterButton is given, its image name and text lines are copied here and then
        /// cleared on masterButton, so only this button shows them. A null image name on
        /// masterButton leaves this button's own image name in place. The arrow is then derived
        /// from cfs and lfs with this button's coupling state.
        /// </summary>
        public void SetCoupledLayout(TTFncSet cfs, TTFncSet lfs, String devname, int icon, OLEDButton masterButton, IOledDevice device)
        {
            if (masterButton != null)
            {
                if (masterButton.ImageName != null)
                    this.ImageName = String.Copy(masterButton.ImageName);
                this.mText = new List<string>();
                if (masterButton.mText != null && masterButton.mText.Count > 0)
                {
                    this.mText = new List<string>();
                }
                for (int i = 0; i < masterButton.mText.Count; i++)
                    this.mText.Add(String.Copy(masterButton.mText[i]));
                masterButton.mText = new List<string>();
                masterButton.ImageName = null;
            }
            this.SetDefaultArrows(cfs, lfs, device);
        }
    }
}
