/*
 * Models an amplifier with a number of zones, a set of inputs and a set of internal sources, kept
 * in step with the codes loaded into it. AddIRCode and AddRS232Code register "SELECT SRC" inputs
 * and any zone or source numbers they meet, then hand the code to the base type. SetCounts and the
 * AmplifierControlsSources property rebuild the zone and internal-source lists from the stored
 * counts. GetZoneCodeFor and the inherited source mapping turn actions into code names, and
 * GetCodeCollectionList lists the same names per zone and per source. The counts and the
 * source-control flag also feed the SETUP line, the description lines and the choice of codes to
 * delete.
 */
using be.cyladex.nbtbase.constants;
using be.cyladex.resources.Resources;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Resources;

namespace be.cyladex.irtable.irtable.serialtype
{
    public class SerialTypeAmplifier : SerialTypeAV
    {
        /// <summary>
        /// Set from the serial constructor's links value; Clone copies it and Equals compares it.
        /// </summary>
        public byte mUseLink;
        /// <summary>
        /// A non-zero value adds an "ALL ZONES OFF" code to each zone collection.
        /// </summary>
        public byte mAllOff;

        /// <summary>
        /// Number of zones; it sets how many amplifier collections and polling codes exist and
        /// which AMP codes are kept.
        /// </summary>
        public byte mZoneCount;
        /// <summary>
        /// Number of internal sources that CreateInternalSources builds, keyed 1 to this count.
        /// </summary>
        public byte mInternalSourceCount;

        /** 0: amplifier doesn't control the sources, 1: amplifier does control the sources */
        private byte mSourceControl;

        /** Controlling the sources through the amplifier */
        public bool AmplifierControlsSources
        {
            get
            {
                // Any non-zero stored value counts as controlling.
                if (mSourceControl > 0)
                {
                    return true;
                }
                return false;
            }
            set
            {
                // Only a real change acts, so setting the current value leaves the source list as
                // it is.
                if (AmplifierControlsSources != value)
                {
                    if (value)
                    {
                        // Switching on forces eight internal sources; switching off keeps the
                        // current count.
                        mInternalSourceCount = 0x8;
                        this.mSourceControl = 0x1;
                    }
                    else
                    {
                        mSourceControl = 0x0;
                    }
                    // Runs after the flag is stored, so every rebuilt source takes the new flag
                    // value.
                    CreateInternalSources();
                }
            }
        }

        public SortedList<int, Tuple<string, bool>> GetInputs()
        {
            // Returns the live list, not a copy, so changes made by callers show up in this
            // object.
            return mInputs;
        }

        /// <summary>
        /// Zone numbers, first 1 to mZoneCount, extended by any codes that name other zones.
        /// </summary>
        public List<int> mAmplifiers = new List<int>();
        /// <summary>
        /// Inputs keyed by the number after the "SELECT SRC" prefix, each holding a display name
        /// and a visibility flag.
        /// </summary>
        private SortedList<int, Tuple<string, bool>> mInputs = new SortedList<int, Tuple<string, bool>>();
        /// <summary>
        /// Internal source numbers, each mapped to whether the amplifier controls it.
        /// </summary>
        public SortedList<int, bool> mInternalSources = new SortedList<int, bool>();


        /// <summary>
        /// Starts with one zone and the zone list {1}, no source control, no link and no all-off.
        /// Clone uses this constructor and then clears the seeded lists.
        /// </summary>
        public SerialTypeAmplifier(string name, CarrierType type) : base(name, type)
        {
            mSourceControl = 0x0;
            mAmplifiers.Add(1);
            mZoneCount = 0x1;
            mUseLink = 0x0;
            mAllOff = 0x0;
        }
        public SerialTypeAmplifier(string name, string protocolAsString, byte serial, byte baud, byte links, byte alloff, byte resend, byte zoneCount,
            byte sourceCount, byte sourceControl, byte queryCount, byte receiveCodeCount, bool cyladex, byte recstart, byte recstop)
            : base(name, protocolAsString, serial, baud, resend, queryCount, receiveCodeCount, cyladex, recstart, recstop)
        {
            mZoneCount = zoneCount;
            mInternalSourceCount = sourceCount;
            // Zones 1 to zoneCount are listed; a zoneCount of 0 leaves the list empty.
            for (var c = 0x1; c <= zoneCount; c++)
            {
                mAmplifiers.Add(c);
            }

            mSourceControl = sourceControl;
            mUseLink = links;
            mAllOff = alloff;
            // The control flag is stored above before this call, so the new sources carry the
            // right flag.
            CreateInternalSources();
        }
        /// <summary>
        /// IP variant: links and all-off are not passed in, so both keep their default of 0.
        /// </summary>
        public SerialTypeAmplifier(string name, string protocolAsString, string portNr, byte driver, byte option, byte zoneCount, byte sourceCount, byte sourceControl, byte queryCount,
            byte receiveCodeCount, bool cyladex, byte[] strRecstart, byte[] strRecstop) : base(name, protocolAsString, portNr, driver, option, queryCount, receiveCodeCount, cyladex, strRecstart, strRecstop)
        {

            mZoneCount = zoneCount;
            mInternalSourceCount = sourceCount;
            mSourceControl = sourceControl;
            for (var c = 1; c <= mZoneCount; c++)
            {
                mAmplifiers.Add(c);
            }
            CreateInternalSources();
        }

        /** Create the number of virtual sources, used when controlling the sources through the amplifier */
        private void CreateInternalSources()
        {
            // Clears first, so any numbers added earlier by CheckAddInput or CheckAddZoneOrSource
            // are dropped. A count of 3 gives keys 1, 2 and 3.
            mInternalSources.Clear();
            for (var c = 0x0; c < mInternalSourceCount; c++)
            {
                mInternalSources.Add(c + 1, AmplifierControlsSources);
            }
        }

        /** Set the number of amplifiers and sources. */
        public override void SetCounts(byte ampCount, byte sourceCount, byte otherCount)
        {
            // otherCount is not used by amplifiers. Both lists are rebuilt, so any zones or
            // sources that codes added beyond the new counts are removed.
            mZoneCount = ampCount;
            mInternalSourceCount = sourceCount;
            CreateAmplifiers();
            CreateInternalSources();
        }

        private void CreateAmplifiers()
        {
            // mZoneCount 3 gives 1, 2 and 3; zero gives an empty list.
            mAmplifiers.Clear();
            for (var c = 0x0; c < mZoneCount; c++)
            {
                mAmplifiers.Add(c + 1);
            }
        }

        internal override SerialCode AddIRCode(SerialOutputType outputType, string name, string dispname, string device, string direction, string devNr, byte[] bytes, string volgnr, bool visible)
        {
            // Registers the input before the base stores the code as usual.
            if (name.StartsWith("SELECT SRC"))
            {
                CheckAddInput(name, dispname, visible);
            }
            // An empty number leaves the zone and source lists untouched.
            if (!devNr.Equals(""))
            {
                CheckAddZoneOrSource(devNr, device);
            }
            return base.AddIRCode(outputType, name, dispname, device, direction, devNr, bytes, volgnr, visible);
        }

        internal override void AddRS232Code(string name, string dispname, string DeviceType, string direction, string volgNr, string znNr, string dataencoding, string p1, string p2, string p3, string p4, string p5, string lengte, byte[] Codebytes, bool visible)
        {
            if (name.StartsWith("SELECT SRC"))
            {
                CheckAddInput(name, dispname, visible);
            }
            // Only sent codes that carry a zone number can add zones or sources; received codes
            // never do.
            if (direction.Equals("SND") && !znNr.Equals(""))
            {
                CheckAddZoneOrSource(znNr, DeviceType);
            }
            base.AddRS232Code(name, dispname, DeviceType, direction, volgNr, znNr, dataencoding, p1, p2, p3, p4, p5, lengte, Codebytes, visible);
        }

        private void CheckAddInput(string name, string dispname, bool visible)
        {
            // The text after the ten-character "SELECT SRC" prefix is the input number, so "SELECT
            // SRC3" gives 3. A non-numeric or empty rest throws FormatException, which is caught,
            // so the code is still added but no input is recorded. An input that is already known
            // keeps its first display name.
            var code = name.Substring(10);
            try
            {
                if (!mInputs.Keys.Contains(int.Parse(code)))
                {
                    mInputs.Add(int.Parse(code), new Tuple<string, bool>(dispname, visible));
                    var r = int.Parse(code);
                    // Also adds the matching internal source, flagged with the current control
                    // mode, unless that source already exists.
                    if (!mInternalSources.ContainsKey(r))
                    {
                        if (AmplifierControlsSources)
                        {
                            mInternalSources.Add(r, true);
                        }
                        else
                        {
                            mInternalSources.Add(r, false);
                        }
                    }
                }
            }
            catch (FormatException) { }
        }
        /// <summary>
        /// Each number is recorded once. Device types other than AMP and SRC are ignored, and a
        /// non-numeric number is swallowed. Sources added here are flagged false, meaning not
        /// controlled by the amplifier.
        /// </summary>
        private void CheckAddZoneOrSource(string number, string deviceType)
        {
            try
            {
                var c = int.Parse(number);
                if (deviceType.Equals("AMP"))
                {
                    if (!mAmplifiers.Contains(c))
                    {
                        mAmplifiers.Add(c);
                    }
                }
                else if (deviceType.Equals("SRC"))
                {
                    if (!mInternalSources.Keys.Contains(c))
                    {
                        mInternalSources.Add(c, false);
                    }
                }
            }
            catch (FormatException) { }
        }

        /** Get the SerialCode for the given Actions value.*/
        public SerialCode GetZoneCodeFor(Actions functie, int zonenr, bool zeroBased)
        {
            // With no zones every action gives null. The per-zone actions listed before
            // OFF (ALL AMP STANDBY) break out and also return null.
            if (mZoneCount > 0)
            {
                switch (functie)
                {
                    case Actions.SELECT_AMP_INPUT:
                        break;
                    case Actions.SELECT_AMP_PROGRAM:
                        break;
                    case Actions.STANDBY:
                        break;
                    case Actions.AMP_WAKEUP:
                        break;

                    case Actions.AMP_SELECT_PSL1:
                        break;
                    case Actions.AMP_SELECT_PSL2:
                        break;
                    case Actions.AMP_SELECT_PSL3:
                        break;
                    case Actions.OFF:
                        return GetSerialCode("SYSTEM OFF", zonenr, zeroBased);
                    case Actions.ALL_ZONES_OFF:
                        return GetSerialCode("ALL ZONES OFF", zonenr, zeroBased);
                    case Actions.ON:
                        return GetSerialCode("SYSTEM ON", zonenr, zeroBased);
                    // The eight source actions map in order to SELECT SRC1 to SELECT SRC8, the
                    // names that CheckAddInput registers as inputs.
                    case Actions.AUDIOSRC1_FM:
                        return GetSerialCode("SELECT SRC1", zonenr, zeroBased);
                    case Actions.AUDIOSRC2_CD:
                        return GetSerialCode("SELECT SRC2", zonenr, zeroBased);
                    case Actions.AUDIOSRC3_HDD:
                        return GetSerialCode("SELECT SRC3", zonenr, zeroBased);
                    case Actions.AUDIOSRC4_MP3:
                        return GetSerialCode("SELECT SRC4", zonenr, zeroBased);
                    case Actions.AUDIOSRC5_DVD:
                        return GetSerialCode("SELECT SRC5", zonenr, zeroBased);
                    case Actions.AUDIOSRC6_VID:
                        return GetSerialCode("SELECT SRC6", zonenr, zeroBased);
                    case Actions.AUDIOSRC7_SAT:
                        return GetSerialCode("SELECT SRC7", zonenr, zeroBased);
                    case Actions.AUDIOSRC8_AUX:
                        return GetSerialCode("SELECT SRC8", zonenr, zeroBased);
                    case Actions.AUDIODOWN:
                        // Falls back from the single-step code to the start code and then the stop
                        // code, returning the first that exists, or null.
                        var c = GetSerialCode("VOLUME DOWN", zonenr, zeroBased);
                        if (c == null)
                            c = GetSerialCode("VOLUME DOWN START", zonenr, zeroBased);
                        if (c == null)
                            c = GetSerialCode("VOLUME DOWN STOP", zonenr, zeroBased);
                        return c;
                    case Actions.AUDIOUP:
                        var i = GetSerialCode("VOLUME UP", zonenr, zeroBased);
                        if (i == null)
                            i = GetSerialCode("VOLUME UP START", zonenr, zeroBased);
                        if (i == null)
                            i = GetSerialCode("VOLUME UP STOP", zonenr, zeroBased);
                        return i;
                    case Actions.SET_VOLUME:
                        SerialCode r = null;
                        // Scans levels 0 to 100 and returns the first VOLUME SET code found; if
                        // none exists, r ends as null.
                        for (var s = 0; s <= 100; s++)
                        {
                            r = GetSerialCode("VOLUME SET " + s, zonenr, zeroBased);
                            if (r != null)
                            {
                                return r;
                            }
                        }
                        return r;
                    case Actions.AUDIOMUTE:
                        return GetSerialCode("MUTE", zonenr, zeroBased);
                }
            }
            return null;
        }

        public override SerialCode GetSourceCodeForAction(Actions prosoftaction, int sourceNr, bool zeroBased)
        {
            // Without internal sources no source code is given, even for a known action.
            if (mInternalSources.Count > 0)
            {
                return GetCodeForSourceAction(prosoftaction, sourceNr, zeroBased);
            }
            return null;
        }

        protected override string GetDeviceType()
        {
            return "AMP";
        }

        protected override string GetSetupStringCounts()
        {
            // For IP the third field is empty instead of 0. For example, 4 zones, 2 sources and
            // control 1 give "4;2;;1" over IP and "4;2;0;1" otherwise.
            if (CarrierType == CarrierType.IP)
            {
                return mZoneCount + ";" + mInternalSourceCount + ";" + ";" + mSourceControl;
            }
            return mZoneCount + ";" + mInternalSourceCount + ";" + 0 + ";" + mSourceControl;
        }

        protected override List<SerialCode> GetCodesToDelete()
        {
            // Lists the codes whose zone or source number is past the current counts. For example,
            // lowering the zones from 4 to 2 lists the AMP codes for zones 3 and 4. Codes of any
            // other device type are never listed.
            List<SerialCode> codesToDelete = new List<SerialCode>();
            foreach (SerialCode code in mSerialCodes)
            {
                if (code.mDevType == "AMP" && code.mZoneSourceNr > mZoneCount)
                {
                    codesToDelete.Add(code);
                }
                else if (code.mDevType == "SRC" && code.mZoneSourceNr > mInternalSourceCount)
                {
                    codesToDelete.Add(code);
                }
            }
            return codesToDelete;
        }

        /** Return a clone of this object, where the lists are new instances. */
        public override object Clone()
        {
            // The short constructor seeds mAmplifiers with 1, so the lists are cleared before the
            // entries are copied.
            var c = new SerialTypeAmplifier(mName, CarrierType);
            base.AddPropertiesToClone(c);
            c.mAmplifiers.Clear();
            c.mInternalSources.Clear();
            c.mInputs.Clear();
            c.mAllOff = mAllOff;

            foreach (var r in mAmplifiers)
            {
                c.mAmplifiers.Add(r);
            }
            foreach (var t in mInputs)
            {
                c.mInputs.Add(t.Key, new Tuple<string, bool>(t.Value.Item1, t.Value.Item2));
            }
            c.mSourceControl = mSourceControl;

            foreach (var v in mInternalSources)
            {
                c.mInternalSources.Add(v.Key, v.Value);
            }
            c.mUseLink = mUseLink;
            c.mZoneCount = mZoneCount;
            c.mInternalSourceCount = mInternalSourceCount;
            return c;
        }
        public override bool Equals(object obj)
        {
            try
            {
                // Compares the five byte settings and then defers to the base. The zone, input and
                // internal-source lists are not compared, and any exception gives false.
                if (!(obj is SerialTypeAmplifier a))
                {
                    return false;
                }
                else if (a.mUseLink != mUseLink || a.mAllOff != mAllOff || a.mZoneCount != mZoneCount || a.mInternalSourceCount != mInternalSourceCount || a.mSourceControl != mSourceControl)
                {
                    return false;
                }
                else return base.Equals(obj);
            }
            catch (Exception)
            {
                return false;
            }
        }

        public override bool SetDisplayNameForCode(SerialCode code, string displayName)
        {
            // The base update runs first; the rest spreads the name to related codes and inputs.
            base.SetDisplayNameForCode(code, displayName);
            var b = false;
            // For amplifier codes, every other code with the same name, meaning the same command
            // for another zone, gets the name too. The result is true only if at least one other
            // code changed.
            if (code.mDevType == "AMP")
            {
                foreach (var c in mSerialCodes)
                {
                    if (c != code)
                    {
                        if (c.mName.Equals(code.mName))
                        {
                            c.SetDisplayName(displayName);
                            b = true;
                        }
                    }
                }
                if (code.mName.StartsWith("SELECT SRC"))
                {
                    // Each digit 1 to 8 found in the name updates that input and marks it visible,
                    // so "SELECT SRC3" updates input 3.
                    for (var i = 1; i <= 8; i++)
                    {
                        if (code.mName.Contains("" + i))
                        {
                            if (!mInputs.ContainsKey(i))
                            {
                                mInputs.Add(i, new Tuple<string, bool>(displayName, true));
                            }
                            else
                            {
                                mInputs[i] = new Tuple<string, bool>(displayName, true);
                            }
                        }
                    }
                }
            }
            return b;
        }

        public override string GetDefaultDisplayNameForCode(SerialCode code)
        {
            // For input selections, the first other code with the same name and a non-blank
            // display name supplies the name, so all zones show one name for that input. Otherwise
            // the first digit 1 to 8 in the name gives "Source n", and a name with no such digit
            // falls back to the base default.
            if (code.mName.StartsWith("SELECT SRC"))
            {
                foreach (var c in mSerialCodes)
                {
                    if (c != code)
                    {
                        if (c.mName.Equals(code.mName))
                        {
                            if (c.DispName != null)
                            {
                                if (!c.DispName.Trim().Equals(""))
                                {
                                    return c.DispName;
                                }
                            }
                        }
                    }
                }
                for (var i = 1; i <= 8; i++)
                {
                    if (code.mName.Contains("" + i))
                    {
                        return "Source " + i;
                    }
                }
            }
            return base.GetDefaultDisplayNameForCode(code);
        }

        /** Returns the type of link between the zones. */
        public ZoneLinkType GetLinkType()
        {
            // The brand checks run first, in this fixed order, and the first match wins. Only when
            // none match does a zone count above 1 give MULTI_ZONE, otherwise NONE.
            if (IsNuvoPX)
            {
                return ZoneLinkType.NUVO_PX;
            }
            if (IsDenonHeos)
            {
                return ZoneLinkType.DENON_HEOS;
            }
            if (IsSonos)
            {
                return ZoneLinkType.SONOS;
            }
            if (IsBose)
            {
                return ZoneLinkType.BOSE;
            }
            if (IsArtsound || IsCyladex)
            {
                return ZoneLinkType.LINKPLAY;
            }
            if (mZoneCount > 1)
            {
                return ZoneLinkType.MULTI_ZONE;
            }
            return ZoneLinkType.NONE;
        }

        /** 0: amplifier doesn't control the sources, 1: amplifier does control the sources */
        public byte GetSourceControl()
        {
            return mSourceControl;
        }

        protected override IEnumerable<string> GetTypeSpecificDescriptionLines()
        {
            var manager = new ResourceManager("be.cyladex.resources.Resources.IRSoftRes", typeof(ProsoftNames).Assembly);
            var c = new List<string>();
            // The heading depends on source control. The internal-source count line appears only
            // when the amplifier does not control sources and the count is above zero.
            if (AmplifierControlsSources)
            {
                c.Add(manager.GetString("Type_amplifier_SC"));
            }
            else
            {
                c.Add(manager.GetString("Type_amplifier"));
            }
            c.Add(string.Format(manager.GetString("zone_count"), mZoneCount));
            c.Add(string.Format(manager.GetString("input_count"), GetInputs().Count));
            if (!AmplifierControlsSources && mInternalSourceCount > 0)
            {
                c.Add(string.Format(manager.GetString("internalsource_count"), mInternalSourceCount));
            }
            return c;
        }

        public override int GetCodeCountForPollingCode()
        {
            // One polling code per zone.
            return mZoneCount;
        }

        public override List<CodeCollection> GetCodeCollectionList()
        {
            var manager = new ResourceManager("be.cyladex.resources.Resources.IRSoftRes", typeof(ProsoftNames).Assembly);
            var list = new List<CodeCollection>();
            // One collection per zone, numbered 1 to mZoneCount, each with "AMP" code names.
            for (var c = 1; c <= mZoneCount; c++)
            {
                CodeCollection code2 = new CodeCollection(string.Format(manager.GetString("Amplifier_nr"), c), c);
                list.Add(code2);
                if (mAllOff != 0)
                {
                    code2.AddCodeDescription("ALL ZONES OFF", "AMP");
                }
                // The action names come from SerialLibrary and depend on whether the amplifier
                // controls the sources.
                foreach (var s in SerialLibrary.GetAmplifierActions(AmplifierControlsSources).Values)
                {
                    code2.AddCodeDescription(s, "AMP");
                }
                // IP amplifiers also get the 101 names VOLUME SET 0 to VOLUME SET 100, the same
                // names the SET_VOLUME lookup scans.
                if (CarrierType == CarrierType.IP)
                {
                    for (var v = 0; v <= 100; v++)
                    {
                        code2.AddCodeDescription("VOLUME SET " + v, "AMP");
                    }
                }
            }
            // Separate source collections exist only when the amplifier does not control the
            // sources; they are numbered from 1 again, like the zones.
            if (!AmplifierControlsSources)
            {
                list.AddRange(GetSourceCodeCollectionList(mInternalSourceCount));
            }
            return list;
        }
    }
}
