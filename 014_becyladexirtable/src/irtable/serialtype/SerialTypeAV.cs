/*
 * Builds and describes audio/video serial devices that are amplifiers, sources or other devices.
 * Two static factories pick a concrete subclass from a device-type string. The shared code turns a
 * device into a SETUP line and into lists of named codes. WriteSetup assembles that line from a
 * communication part chosen by carrier type, plus the device tag and count fields that each
 * subclass supplies. Source code names are produced by GetSourceCodeCollectionList and looked up
 * again by GetCodeForSourceAction, so both must use the same names, such as "PRESET 3" or "EXTRA
 * 10".
 */
using be.cyladex.nbtbase.constants;
using be.cyladex.resources.Resources;
using System.Collections.Generic;
using System.IO;
using System.Resources;


namespace be.cyladex.irtable.irtable.serialtype
{
    /// <summary>
    /// Subclasses must supply the device tag, the count fields of the SETUP line and SetCounts; the
    /// factories below return one of them.
    /// </summary>
    public abstract class SerialTypeAV : SerialType
    {
        public override SerialFunctionType SerialFunctionType { get => SerialFunctionType.AV; }

        public SerialTypeAV(string name, CarrierType type) : base(name, type) { }

        /// <summary>
        /// Serial-port factory: "AMP", "SRC" and "OTH" select the subclass, and any other string,
        /// null included, gives null. Links, all-off and zone count reach only the amplifier, and
        /// othercount reaches only the other-device type.
        /// </summary>
        public static SerialTypeAV CreateSerialTypeAV(string name, string protocolAsString, byte serial, byte baud, byte links, byte alloff, byte resend, byte zncount, byte srccount,
            byte othercount, byte sourcecontrol, byte querry, byte recmess, bool cyladex, string devtype, byte recstart, byte recstop)
        {
            switch (devtype)
            {
                case "AMP":
                    return new SerialTypeAmplifier(name, protocolAsString, serial, baud, links, alloff, resend, zncount, srccount, sourcecontrol, querry, recmess, cyladex, recstart, recstop);
                case "SRC":
                    return new SerialTypeSource(name, protocolAsString, serial, baud, resend, srccount, querry, recmess, cyladex, recstart, recstop);
                case "OTH":
                    return new SerialTypeOther(name, protocolAsString, serial, baud, resend, othercount, querry, recmess, cyladex, recstart, recstop);
                default:
                    return null;
            }
        }
        /// <summary>
        /// IP-style factory taking a port-number string, driver, option and start/stop byte arrays.
        /// Only "AMP" and "SRC" are built here, so "OTH" and any other value give null.
        /// </summary>
        public static SerialTypeAV CreateSerialTypeAV(string name, string protocolAsString, string devtype, string portNr, byte driver, byte option, byte zonecnt, byte srccnt, byte srcCntrl,
            byte querycnt, byte rcvcodecnt, bool cyladex, byte[] strRecstart, byte[] strRecstop)
        {
            switch (devtype)
            {
                case "AMP":
                    return new SerialTypeAmplifier(name, protocolAsString, portNr, driver, option, zonecnt, srccnt, srcCntrl, querycnt, rcvcodecnt, cyladex, strRecstart, strRecstop);
                case "SRC":
                    return new SerialTypeSource(name, protocolAsString, portNr, driver, option, srccnt, querycnt, rcvcodecnt, cyladex, strRecstart, strRecstop);
                default:
                    return null;
            }

        }

        public SerialTypeAV(string name, string protocolAsString, byte serial, byte baud, byte resend,
            byte querry, byte recmess, bool cyladex, byte recstart, byte recstop)
            : base(name, protocolAsString, serial, baud, resend, querry, recmess, cyladex, recstart, recstop)
        {
        }

        public SerialTypeAV(string modelname, string protocolasstring, string portNr,
            byte driver, byte option, byte querycnt, byte rcvcodecnt, bool cyladex, byte[] strRecstart, byte[] strRecstop) : base(modelname, protocolasstring, portNr, driver, option, querycnt, rcvcodecnt, cyladex, strRecstart, strRecstop)
        {
        }

        /** Get the number of codes affected when sending a POLLING action. */
        public virtual int GetCodeCountForPollingCode()
        {
            // Base value: no codes are counted for polling unless a subclass overrides it.
            return 0;
        }

        /** Get the SerialCode for the given Actions value. 
         * This is where sources are handled.*/
        public virtual SerialCode GetSourceCodeForAction(Actions prosoftaction, int sourceNr, bool zeroBased)
        {
            // The base returns null, so a device type that does not override this never supplies a
            // source code.
            return null;
        }

        /// <summary>
        /// Builds one collection per source, numbered 1 to sourceCount, each holding 24 "SRC" code
        /// names: PLAY, STOP, PRESET +, PRESET -, PRESET 0 to 9 and EXTRA 1 to 10. A count of zero
        /// gives an empty list. The "Source_nr" resource string is the title format, with the
        /// source number as its argument.
        /// </summary>
        protected List<CodeCollection> GetSourceCodeCollectionList(int sourceCount)
        {
            var manager = new ResourceManager("be.cyladex.resources.Resources.IRSoftRes", typeof(ProsoftNames).Assembly);
            var list = new List<CodeCollection>();
            for (var c = 1; c <= sourceCount; c++)
            {
                CodeCollection code2 = new CodeCollection(string.Format(manager.GetString("Source_nr"), c), c);
                code2.AddCodeDescription("PLAY", "SRC");
                code2.AddCodeDescription("STOP", "SRC");
                code2.AddCodeDescription("PRESET +", "SRC");
                code2.AddCodeDescription("PRESET -", "SRC");
                // Presets run 0 to 9 while extras run 1 to 10; these are the exact names
                // GetCodeForSourceAction looks up.
                for (var d = 0; d < 10; d++)
                {
                    code2.AddCodeDescription("PRESET " + d, "SRC");
                }
                for (var d = 1; d <= 10; d++)
                {
                    code2.AddCodeDescription("EXTRA " + d, "SRC");
                }
                list.Add(code2);
            }
            return list;
        }

        /// <summary>
        /// Maps source actions to fixed code names; AUD_EXTRA1..10 map to "EXTRA 1".."EXTRA 10".
        /// Any other action gives null.
        /// </summary>
        protected SerialCode GetCodeForSourceAction(Actions prosoftaction, int zonenr, bool zeroBased)
        {
            // Each case only chooses the code name. The number and zeroBased flag go unchanged to
            // GetSerialCode, which does the lookup, so a name missing from the device also yields
            // whatever that lookup returns.
            switch (prosoftaction)
            {
                case Actions.AUDIOSRC_PLAY:
                    return GetSerialCode("PLAY", zonenr, zeroBased);
                case Actions.AUDIOSRC_STOP:
                    return GetSerialCode("STOP", zonenr, zeroBased);
                case Actions.AUD_NEXT:
                    return GetSerialCode("PRESET +", zonenr, zeroBased);
                case Actions.AUD_PREV:
                    return GetSerialCode("PRESET -", zonenr, zeroBased);
                case Actions.AUDIOKEY0:
                    return GetSerialCode("PRESET 0", zonenr, zeroBased);
                case Actions.AUDIOKEY1:
                    return GetSerialCode("PRESET 1", zonenr, zeroBased);
                case Actions.AUDIOKEY2:
                    return GetSerialCode("PRESET 2", zonenr, zeroBased);
                case Actions.AUDIOKEY3:
                    return GetSerialCode("PRESET 3", zonenr, zeroBased);
                case Actions.AUDIOKEY4:
                    return GetSerialCode("PRESET 4", zonenr, zeroBased);
                case Actions.AUDIOKEY5:
                    return GetSerialCode("PRESET 5", zonenr, zeroBased);
                case Actions.AUDIOKEY6:
                    return GetSerialCode("PRESET 6", zonenr, zeroBased);
                case Actions.AUDIOKEY7:
                    return GetSerialCode("PRESET 7", zonenr, zeroBased);
                case Actions.AUDIOKEY8:
                    return GetSerialCode("PRESET 8", zonenr, zeroBased);
                case Actions.AUDIOKEY9:
                    return GetSerialCode("PRESET 9", zonenr, zeroBased);
                case Actions.AUD_EXTRA1:
                    return GetSerialCode("EXTRA 1", zonenr, zeroBased);
                case Actions.AUD_EXTRA2:
                    return GetSerialCode("EXTRA 2", zonenr, zeroBased);
                case Actions.AUD_EXTRA3:
                    return GetSerialCode("EXTRA 3", zonenr, zeroBased);
                case Actions.AUD_EXTRA4:
                    return GetSerialCode("EXTRA 4", zonenr, zeroBased);
                case Actions.AUD_EXTRA5:
                    return GetSerialCode("EXTRA 5", zonenr, zeroBased);
                case Actions.AUD_EXTRA6:
                    return GetSerialCode("EXTRA 6", zonenr, zeroBased);
                case Actions.AUD_EXTRA7:
                    return GetSerialCode("EXTRA 7", zonenr, zeroBased);
                case Actions.AUD_EXTRA8:
                    return GetSerialCode("EXTRA 8", zonenr, zeroBased);
                case Actions.AUD_EXTRA9:
                    return GetSerialCode("EXTRA 9", zonenr, zeroBased);
                case Actions.AUD_EXTRA10:
                    return GetSerialCode("EXTRA 10", zonenr, zeroBased);
            }
            return null;
        }

        /// <summary>
        /// Writes one semicolon-separated line: the SETUP tag, brand, type, protocol, the subclass
        /// device tag, five empty fields and a fixed 12. Then come the communication fields, the
        /// subclass count fields, the query and receive-code counts cast to byte, and the receive
        /// start and stop values.
        /// </summary>
        public override void WriteSetup(StreamWriter w, string brandName, string typeName)
        {
            w.WriteLine("SETUP;" + brandName + ";" + typeName + ";" + mProtocolAsString + ";" + GetDeviceType() + ";;;;;;12;" + GetSetupStringCommunication() + ";" +
              GetSetupStringCounts() + ";" + (byte)GetQueryCount() + ";" + (byte)GetSerialRcvCodesCount() + ";" + mRecByteStart + ";" + mRecByteStop);
        }
        /// <summary>
        /// Gives six fields, and the first one marks the carrier. IP writes 0, then port, driver,
        /// option and two zeros. IR writes 5 and any other carrier writes 4, each followed by baud
        /// rate, two zeros, resend cycles and a zero. For example, IR with baud value 3 and 2
        /// resends gives "5;3;0;0;2;0".
        /// </summary>
        protected virtual string GetSetupStringCommunication()
        {
            switch (CarrierType)
            {
                case CarrierType.IP:
                    return 0 + ";" + IPPortNr + ";" + (byte)mDriver + ";" + mOption + ";0;0";
                case CarrierType.IR:
                    return 5 + ";" + mBaudRate + ";0;0;" + mResendCycles + ";" + 0;
                default:
                    return 4 + ";" + mBaudRate + ";0;0;" + mResendCycles + ";" + 0;
            }
        }

        /// <summary>
        /// Device tag written into the SETUP line, such as "AMP" from the amplifier subclass.
        /// </summary>
        protected abstract string GetDeviceType();

        /// <summary>
        /// Subclass count fields, placed between the communication fields and the query count.
        /// </summary>
        protected abstract string GetSetupStringCounts();

        /// <summary>
        /// Looks up a code part under the "SRC" device type, so a source code and an amplifier code
        /// with the same name and number stay apart.
        /// </summary>
        public SerialCodePart GetSerialCodePartSRC(string codeName, int srcNr, int partNr)
        {
            return GetSerialCodePart(codeName, srcNr, partNr, "SRC");
        }

        public SerialCodePart GetSerialCodePartAMP(string codeName, int zoneNr, int partNr)
        {
            return GetSerialCodePart(codeName, zoneNr, partNr, "AMP");
        }
        /// <summary>
        /// Resets the device counts; each subclass decides which of the three counts it uses and
        /// what it rebuilds.
        /// </summary>
        public abstract void SetCounts(byte ampCount, byte sourceCount, byte otherCount);
    }
}
