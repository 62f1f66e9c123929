/*
 * Holds one named device code as a list of parts, each numbered by mVolgNr, plus a name, display
 * name, device type and zone or source number. Adding a part with increment moves every part at or
 * above the new number up by one, and deleting a part moves the parts above it down by one, which
 * keeps the numbers contiguous. WriteCode sorts the parts, drops those without bytes and writes
 * the rest, each behind a shared header. Equals sorts both part lists in place before comparing
 * them pair by pair.
 */
namespace be.cyladex.irtable.irtable
{
    using System;
    using System.Collections.Generic;
    using System.IO;
    using System.Net.Sockets;
    using be.cyladex.irtable.irtable.convertors;
    using be.cyladex.irtable.irtable.serialtype;
    using be.cyladex.irtable.Exceptions;

    public class SerialCode
    {
        /// <summary>
        /// The three groups reuse the same values (AMP_ON, SRC_START and OTHER_1 are all 1), so a
        /// number alone does not tell which group it came from.
        /// </summary>
        public const int AMP_ON = 1;
        public const int AMP_OFF = 2;
        public const int AMP_VOL_UP_STEP = 3;
        public const int AMP_VOL_DOWN_STEP = 4;
        public const int AMP_VOL_MUTE = 5;
        public const int AMP_SEL_SRC1 = 6;
        public const int AMP_SEL_SRC2 = 7;
        public const int AMP_SEL_SRC3 = 8;
        public const int AMP_SEL_SRC4 = 9;
        public const int AMP_SEL_SRC5 = 10;
        public const int AMP_SEL_SRC6 = 11;
        public const int AMP_SEL_SRC7 = 12;
        public const int AMP_SEL_SRC8 = 13;
        public const int AMP_ALL_OFF = 14;
        public const int AMP_VOL_UP_START = 15;
        public const int AMP_VOL_UP_STOP = 16;
        public const int AMP_VOL_DOWN_START = 17;
        public const int AMP_VOL_DOWN_STOP = 18;
        public const int AMP_QUERY1 = 19;
        public const int AMP_QUERY2 = 20;
        public const int AMP_QUERY3 = 21;
        public const int AMP_QUERY4 = 22;
        public const int AMP_QUERY5 = 23;
        public const int AMP_SRC_CODES_OFFSET = 25;
        public const int AMP_RCVSTRING = 200;
        public const int SRC_START = 1;
        public const int SRC_STOP = 2;
        public const int SRC_NEXT = 3;
        public const int SRC_PREV = 4;
        public const int SRC_PRESET0 = 5;
        public const int SRC_PRESET1 = 6;
        public const int SRC_PRESET2 = 7;
        public const int SRC_PRESET3 = 8;
        public const int SRC_PRESET4 = 9;
        public const int SRC_PRESET5 = 10;
        public const int SRC_PRESET6 = 11;
        public const int SRC_PRESET7 = 12;
        public const int SRC_PRESET8 = 13;
        public const int SRC_PRESET9 = 14;
        public const int SRC_EXTRA1 = 15;
        public const int SRC_EXTRA2 = 16;
        public const int SRC_EXTRA3 = 17;
        public const int SRC_EXTRA4 = 18;
        public const int SRC_EXTRA5 = 19;
        public const int SRC_EXTRA6 = 20;
        public const int SRC_EXTRA7 = 21;
        public const int SRC_EXTRA8 = 22;
        public const int SRC_EXTRA9 = 23;
        public const int SRC_EXTRA10 = 24;
        public const int SRC_QUERY1 = 25;
        public const int OTHER_1 = 1;
        public const int OTHER_2 = 2;
        public const int OTHER_3 = 3;
        public const int OTHER_4 = 4;
        public const int OTHER_5 = 5;
        public const int OTHER_6 = 6;
        public const int OTHER_7 = 7;
        public const int OTHER_8 = 8;
        public const int OTHER_9 = 9;
        public const int OTHER_10 = 10;
        public const int OTHER_11 = 11;
        public const int OTHER_12 = 12;
        public const int OTHER_13 = 13;
        public const int OTHER_14 = 14;
        public const int OTHER_15 = 15;
        public const int OTHER_16 = 16;
        public const int OTHER_17 = 17;
        public const int OTHER_18 = 18;
        public const int OTHER_19 = 19;
        public const int OTHER_20 = 20;
        public const int OTHER_21 = 21;
        public const int OTHER_22 = 22;
        public const int OTHER_23 = 23;
        public const int OTHER_24 = 24;
        public const int OTHER_25 = 25;
        public const int OTHER_26 = 26;
        public const int OTHER_27 = 27;
        public const int OTHER_28 = 28;
        public const int OTHER_29 = 29;
        public const int OTHER_30 = 30;
        public const int OTHER_31 = 31;
        public const int OTHER_32 = 32;
        public const int OTHER_33 = 33;
        public const int OTHER_34 = 34;
        public const int OTHER_35 = 35;
        public const int OTHER_36 = 36;
        public const int OTHER_37 = 37;
        public const int OTHER_38 = 38;
        public const int OTHER_39 = 39;
        public const int OTHER_40 = 40;
        public const int INT_MAX_RCVLEN = 100;

        public string mName;
        private string mDispName;
        public string mDevType;
        private List<SerialCodePart> mSerialCodeParts;
        public int mZoneSourceNr;

        public string DispName => mDispName;

        public SerialCode(string name, string dispname, string devtype, string znnr)
        {
            mName = name;
            mDispName = dispname;
            mDevType = devtype;
            // The "0" prefix makes a null or empty znnr parse as 0, while "12" becomes "012" and
            // parses as 12.
            mZoneSourceNr = Convert.ToInt16("0" + znnr);
            mSerialCodeParts = new List<SerialCodePart>();
        }

        /// <summary>
        /// Returns null when no part has this number: GetCodeForNr gives null and the call on it
        /// throws NullReferenceException, which is caught here. A NullReferenceException thrown
        /// inside the part's own GetByteCode also ends as null.
        /// </summary>
        public ByteCode GetByteCode(int volgnr, int flasher, CarrierType type)
        {
            try
            {
                return GetCodeForNr(volgnr).GetByteCode(flasher, type);
            }
            catch (NullReferenceException)
            {
                return null;
            }
        }

        /// <summary>
        /// Linear search that returns the first part with a matching number, or null when none
        /// matches.
        /// </summary>
        public SerialCodePart GetCodeForNr(int volgnr)
        {
            foreach (var p in mSerialCodeParts)
            {
                if (p.mVolgNr == volgnr)
                {
                    return p;
                }
            }
            return null;
        }

        /// <summary>
        /// Parts with null or empty bytes are removed before writing. DeleteCodePart shifts the
        /// list and renumbers the later parts, so i-- checks the same index again. For example,
        /// with parts 1, 2 and 3 where 2 is empty, part 3 becomes part 2 and is checked next.
        /// </summary>
        internal void WriteCode(StreamWriter w, string typeName, SerialOutputType outputType)
        {
            mSerialCodeParts.Sort();
            for (var i = 0; i < mSerialCodeParts.Count; i++)
            {
                if (!HasCodeForNr(mSerialCodeParts[i].mVolgNr))
                {
                    DeleteCodePart(mSerialCodeParts[i].mVolgNr);
                    i--;
                }
            }
            // When pruning leaves no parts and the display name is not blank, one empty "SND" part
            // numbered 1 is added. For IP this is an RS232 part and for IR an IR part; other
            // output types add none.
            if (mSerialCodeParts.Count == 0 && mDispName != null && !mDispName.Trim().Equals(""))
            {
                AddSerialCodePart(outputType, "SND", 1, null);
            }
            foreach (SerialCodePart part in mSerialCodeParts)
            {
                // Each part receives the header "name;dispname;typeName;devtype;", for example
                // "A;B;T;D;". The zone number is passed separately.
                part.WriteCode(w, mName + ";" + mDispName + ";" + typeName + ";" + mDevType + ";", mZoneSourceNr);
            }
        }

        /// <summary>
        /// The copy gets its own list filled by each part's Clone, so adding or removing parts on
        /// the copy leaves this list unchanged.
        /// </summary>
        public SerialCode Clone()
        {
            SerialCode c = CreateBasicClone();
            CloneCodePartsToSerialCode(c);
            return c;
        }

        private SerialCode CreateBasicClone()
        {
            // The zone number goes back through a string and the constructor's "0" prefix, so 7
            // becomes "07" and parses as 7 again.
            return new SerialCode(mName, mDispName, mDevType, mZoneSourceNr.ToString());
        }

        private void CloneCodePartsToSerialCode(SerialCode serialCode)
        {
            serialCode.mSerialCodeParts.Clear();
            foreach (SerialCodePart p in mSerialCodeParts)
            {
                serialCode.mSerialCodeParts.Add(p.Clone());
            }
        }

        public override bool Equals(object obj)
        {
            if (obj == null)
            {
                return false;
            }
            if (!(obj is SerialCode))
            {
                return false;
            }
            SerialCode c = (SerialCode)obj;
            if (!c.mName.Equals(mName))
            {
                return false;
            }
            if (!c.mDispName.Equals(mDispName) || !c.mDevType.Equals(mDevType) || c.mZoneSourceNr != mZoneSourceNr)
            {
                return false;
            }
            if (c.mSerialCodeParts.Count != mSerialCodeParts.Count)
            {
                return false;
            }
            // Both lists are sorted in place, so calling Equals also reorders the other object's
            // parts.
            SortCodes();
            c.SortCodes();
            for (var i = 0; i < mSerialCodeParts.Count; i++)
            {
                if (!mSerialCodeParts[i].Equals(c.mSerialCodeParts[i]))
                {
                    return false;
                }
            }
            return true;
        }

        /// <summary>
        /// Equals compares contents, and the hash is built from the same name, type, zone and part
        /// count fields, so equal instances hash alike.
        /// </summary>
        public override int GetHashCode()
        {
            unchecked
            {
                int h = mName == null ? 0 : mName.GetHashCode();
                h = h * 31 + (mDispName == null ? 0 : mDispName.GetHashCode());
                h = h * 31 + (mDevType == null ? 0 : mDevType.GetHashCode());
                h = h * 31 + mZoneSourceNr;
                return h * 31 + mSerialCodeParts.Count;
            }
        }

        private void SortCodes()
        {
            mSerialCodeParts.Sort();
        }

        /// <summary>
        /// IP output creates an RS232 part with protocol "FIX" and five "0" parameters, and every
        /// other type goes to AddIRCodePart. With increment, parts at or above volgnr move up
        /// first. Adding at 2 to parts 1, 2 and 3 turns the old 2 and 3 into 3 and 4. Without
        /// increment, two parts can end up with the same number.
        /// </summary>
        public void AddSerialCodePart(SerialOutputType outputType, string direction, int volgnr, byte[] bytes = null, bool increment = true)
        {
            if (outputType == SerialOutputType.IP)
            {
                AddRS232CodePart(direction, volgnr.ToString(), "FIX", "0", "0", "0", "0", "0", bytes, increment);
            }
            else
            {
                AddIRCodePart(outputType, direction, volgnr.ToString(), bytes, increment);
            }
        }

        /// <summary>
        /// Only SerialOutputType.IR creates a part here, an IRLongCodePart.
        /// </summary>
        internal void AddIRCodePart(SerialOutputType outputType, string direction, string volgnr, byte[] bytes, bool increment)
        {
            if (increment)
            {
                // int.Parse throws FormatException when volgnr is not numeric.
                IncrementHigherVolgNumbers(int.Parse(volgnr));
            }
            if (outputType == SerialOutputType.IR)
            {
                mSerialCodeParts.Add(new IRLongCodePart(direction, volgnr, bytes));
            }
            SortCodes();
        }

        /// <summary>
        /// Raises every part numbered at or above volgnr by one, which frees that number for a new
        /// part.
        /// </summary>
        private void IncrementHigherVolgNumbers(int volgnr)
        {
            foreach (SerialCodePart scp in mSerialCodeParts)
            {
                if (scp.mVolgNr >= volgnr)
                {
                    scp.mVolgNr++;
                }
            }
        }

        internal void AddRS232CodePart(string direction, string volgNr, string protocol, string p1, string p2, string p3, string p4,
            string p5, byte[] bytes, bool increment)
        {
            if (increment)
            {
                IncrementHigherVolgNumbers(int.Parse(volgNr));
            }

            // The list is sorted again after the append so that lookups and writing see the parts
            // in ascending number order.
            mSerialCodeParts.Add(new RS232CodePart(direction, volgNr, protocol, p1, p2, p3, p4, p5, bytes));
            SortCodes();
        }

        /// <summary>
        /// True only when the part exists and its bytes are neither null nor empty. WriteCode uses
        /// this to decide which parts to keep.
        /// </summary>
        public bool HasCodeForNr(int volgnr)
        {
            SerialCodePart scp = GetCodeForNr(volgnr);
            if (scp == null)
            {
                return false;
            }
            if (scp.GetCodeBytes() == null)
            {
                return false;
            }
            if (scp.GetCodeBytes().Length == 0)
            {
                return false;
            }
            return true;
        }

        /// <summary>
        /// Does nothing when the number is missing. Otherwise it removes the part and lowers every
        /// higher number by one. Deleting 2 from 1, 2, 3 leaves 1 and 2.
        /// </summary>
        public void DeleteCodePart(int volgnr)
        {
            var scp = GetCodeForNr(volgnr);
            if (scp == null)
            {
                return;
            }
            mSerialCodeParts.Remove(scp);
            foreach (SerialCodePart part in mSerialCodeParts)
            {
                if (part.mVolgNr > volgnr)
                {
                    part.mVolgNr--;
                }
            }
        }

        /// <summary>
        /// Unlike DeleteCodePart, this throws NoSuchCodePartException for a missing number. It
        /// keeps the part and its number and only nulls the bytes, so the next WriteCode removes
        /// the part.
        /// </summary>
        public void ClearCodePart(int volgnr)
        {
            SerialCodePart scp = GetCodeForNr(volgnr);
            if (scp == null)
            {
                throw new NoSuchCodePartException();
            }
            scp.SetCodeBytes(null);
        }

        public void SetCodeBytesForSerialCodePart(int nr, byte[] bytes)
        {
            SerialCodePart scp = GetCodeForNr(nr);
            if (scp == null)
            {
                throw new NoSuchCodePartException();
            }
            scp.SetCodeBytes(bytes);
        }

        /// <summary>
        /// Goes through the part's SetCodeBytesFromCopy. The base version stores the array the same
        /// way SetCodeBytes does.
        /// </summary>
        public void SetCodeBytesForSerialCodePartFromCopy(int nr, byte[] bytes)
        {
            SerialCodePart scp = GetCodeForNr(nr);
            if (scp == null)
            {
                throw new NoSuchCodePartException();
            }
            scp.SetCodeBytesFromCopy(bytes);
        }

        /// <summary>
        /// Returns 0 for a missing part, which is the same as the base GetCodeTime result.
        /// </summary>
        public int GetTimeForSerialCodePart(int nr)
        {
            SerialCodePart scp = GetCodeForNr(nr);
            if (scp == null)
            {
                return 0;
            }
            return scp.GetCodeTime();
        }

        /// <summary>
        /// Returns 0 both for a missing part and for a part with null bytes.
        /// </summary>
        public int GetLengthForSerialCodePart(int nr)
        {
            SerialCodePart scp = GetCodeForNr(nr);
            if (scp == null || scp.GetCodeBytes() == null)
            {
                return 0;
            }
            return scp.GetCodeBytes().Length;
        }

        /// <summary>
        /// Tests the parts in list order and stops at the first result other than "ok". With no
        /// parts it returns an empty string, not "ok".
        /// </summary>
        public string TestCodeOnIP(TcpClient client, bool cr, bool lf, SetTelnetConsoleCallback consoleCallbackHandler, bool isAsciiComms)
        {
            var testResult = "";
            foreach (var p in mSerialCodeParts)
            {
                testResult = p.TestCodeOnIP(client, cr, lf, consoleCallbackHandler, isAsciiComms);
                if (!testResult.Equals("ok"))
                {
                    break;
                }
            }
            return testResult;
        }

        /// <summary>
        /// A missing number is ignored silently.
        /// </summary>
        public void SetLengthForSerialCodePart(int volgnr, int CutPointer)
        {
            SerialCodePart scp = GetCodeForNr(volgnr);
            if (scp != null)
            {
                scp.SetCodeLength(CutPointer);
            }
        }

        public string GetDirectionForSerialCodePart(int nr)
        {
            try
            {
                SerialCodePart scp = GetCodeForNr(nr);
                if (scp != null)
                {
                    return scp.mDirection;
                }
                return null;
            }
            catch (NoSuchCodePartException)
            {
                return null;
            }
        }

        /// <summary>
        /// Returns null when the part is missing or has no bytes.
        /// </summary>
        public byte[] GetBytesForSerialCodePart(int nr)
        {
            SerialCodePart scp = GetCodeForNr(nr);
            return scp?.GetCodeBytes();
        }

        public int GetVolgNrForSerialCodePart(SerialCodePart scp)
        {
            return scp.mVolgNr;
        }

        public int GetCodePartCount()
        {
            return mSerialCodeParts.Count;
        }

        /// <summary>
        /// Returns the live list, so callers that add, remove or renumber through it bypass the
        /// shifting done by the add and delete methods.
        /// </summary>
        public List<SerialCodePart> GetSerialCodePartList()
        {
            return mSerialCodeParts;
        }

        /// <summary>
        /// Sorts and then renumbers the parts 1..n, closing gaps and separating duplicates: numbers
        /// 2, 5, 5 become 1, 2, 3. List.Sort is not stable, so the order between parts with the
        /// same number is not guaranteed.
        /// </summary>
        internal void CheckCodeParts()
        {
            mSerialCodeParts.Sort();
            for (var i = 1; i <= mSerialCodeParts.Count; i++)
            {
                mSerialCodeParts[i - 1].mVolgNr = i;
            }
        }

        /// <summary>
        /// The base class reports option 0, and subclasses may override it.
        /// </summary>
        public virtual byte GetBinaryOption()
        {
            return 0;
        }

        /// <summary>
        /// Applies the same CR and LF setting to every part. Only "SND" parts are changed.
        /// </summary>
        public void CheckCarriageReturnAndLineFeed(bool cr, bool lf)
        {
            foreach (SerialCodePart p in mSerialCodeParts)
            {
                p.CheckCarriageReturnAndLineFeed(cr, lf);
            }
        }

        /// <summary>
        /// Each part can only clear the flags, so the caller passes true and gets true only if
        /// every "SND" part ended with that terminator. This also strips the terminators from each
        /// "SND" part's stored bytes.
        /// </summary>
        public void GetCarriageReturnAndLineFeed(ref bool cr, ref bool lf)
        {
            foreach (SerialCodePart p in mSerialCodeParts)
            {
                p.GetCarriageReturnAndLineFeed(ref cr, ref lf);
            }
        }

        internal void SetDisplayName(string displayName)
        {
            mDispName = displayName;
        }

        /// <summary>
        /// Uses the convertor of the first part and returns null when there are no parts.
        /// </summary>
        public List<byte> GetIRCodeFromHexString(string text)
        {
            return mSerialCodeParts.Count == 0 ? null : mSerialCodeParts[0].GetHexToIrConvertor().GetIRCodeFromHexString(text);

        }
    }
}
