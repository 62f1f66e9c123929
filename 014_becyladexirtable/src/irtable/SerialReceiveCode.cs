/*
 * Holds one receive code as an ordered list of named parts plus the number VolgNr. A part is found
 * by its exact name (STRING, SAMPLE, ZONE, SRC, PWR, VOL, LINE1 or LINE2), and the first part with
 * that name wins. Each family of getters returns that part's display name, data encoding, payload
 * encoding, code bytes or length, or null (0 for length) when no part has the name. Equality,
 * cloning and writing all walk the list in order, so the order of the parts belongs to a code's
 * identity.
 */
using System;
using System.IO;
using System.Collections.Generic;

using be.cyladex.nbtbase.constants;

namespace be.cyladex.irtable.irtable
{
    public class SerialReceiveCode
    {
        /// <summary>
        /// Set from the constructor's volgNr with TryParse, so text that is not a number gives 0
        /// instead of throwing. Clone copies it, and WriteRcvCode hands it to every part.
        /// </summary>
        public int VolgNr;

        /// <summary>
        /// Keeps the order in which parts were added; Equals compares by position and WriteRcvCode
        /// writes in this order.
        /// </summary>
        private List<ReceiveCodePart> mSerialCodePartList = new List<ReceiveCodePart>();

        /// <summary>
        /// Creates the code with its first part. lengte is parsed with Int32.Parse, so a
        /// non-numeric value throws and no code is built.
        /// </summary>
        public SerialReceiveCode(string name, string dispname, string device, string volgNr, string znNr, string dataencoding,
            string payloadEncoding, string p2, string p3, string p4, string p5, string lengte, byte[] bytes)
        {
            ReceiveCodePart mon = new ReceiveCodePart(name, dispname, device, znNr, dataencoding, payloadEncoding, p2, p3, p4, p5, Int32.Parse(lengte), bytes);
            mSerialCodePartList.Add(mon);
            Int32.TryParse(volgNr, out VolgNr);
        }

        /// <summary>
        /// Leaves the list empty and VolgNr at 0; Clone fills both.
        /// </summary>
        public SerialReceiveCode()
        {

        }

        /// <summary>
        /// Appends a further part, built as in the constructor, after the existing ones; a
        /// non-numeric lengte throws before anything is added.
        /// </summary>
        public void AddRS232ReceiveCodePart(string name, string dispname, string device, string volgNr, string znNr, string dataencoding,
            string payloadEncoding, string p2, string p3, string p4, string p5, string lengte, byte[] bytes)
        {
            ReceiveCodePart mon = new ReceiveCodePart(name, dispname, device, znNr, dataencoding, payloadEncoding, p2, p3, p4, p5, Int32.Parse(lengte), bytes);
            mSerialCodePartList.Add(mon);
        }

        /// <summary>
        /// Two codes are equal only when they have the same runtime type, the same number of parts
        /// and equal parts at each position; VolgNr is not compared. The same parts in another
        /// order are not equal.
        /// </summary>
        public override bool Equals(object obj)
        {
            if (obj == null || obj.GetType() != this.GetType())
            {
                return false;
            }

            SerialReceiveCode mon = (SerialReceiveCode)obj;
            if (mon.GetRcvCodePartCount() != this.GetRcvCodePartCount())
            {
                return false;
            }

            for (int i = 0; i < GetRcvCodePartCount(); i++)
            {
                if (!this.mSerialCodePartList[i].Equals(mon.mSerialCodePartList[i]))
                {
                    return false;
                }
            }
            return true;
        }

        /// <summary>
        /// Builds a new list from each part's Clone result, so adding or removing parts on the copy
        /// does not touch this list.
        /// </summary>
        public SerialReceiveCode Clone()
        {
            SerialReceiveCode clone = new SerialReceiveCode();
            clone.VolgNr = VolgNr;
            for (int i = 0; i < mSerialCodePartList.Count; i++)
            {
                clone.mSerialCodePartList.Add(mSerialCodePartList[i].Clone());
            }
            return clone;
        }

        /// <summary>
        /// Uses only the part count, which equal codes always share, so it agrees with Equals;
        /// codes with the same number of parts share a hash.
        /// </summary>
        public override int GetHashCode()
        {
            return GetRcvCodePartCount();
        }

        /// <summary>
        /// An index outside the list throws from List.RemoveAt.
        /// </summary>
        public void RemoveRcvCodePart(int i)
        {
            mSerialCodePartList.RemoveAt(i);
        }

        public void DeleteAllCodeParts()
        {
            mSerialCodePartList.Clear();
        }

        /// <summary>
        /// A null part is ignored rather than added.
        /// </summary>
        public void AddSerialRcvCodePartToList(ReceiveCodePart rcvp)
        {
            if (rcvp != null)
            {
                mSerialCodePartList.Add(rcvp);
            }
        }

        public int GetRcvCodePartCount()
        {
            return mSerialCodePartList.Count;
        }

        /// <summary>
        /// An index at or past the end gives null; a negative index throws from the list indexer.
        /// </summary>
        public ReceiveCodePart GetRcvCodePart(int i)
        {
            if (i >= mSerialCodePartList.Count)
            {
                return null;
            }

            return mSerialCodePartList[i];
        }

        public ReceiveCodePart GetStringPart()
        {
            return GetCodePart("STRING");
        }

        public ReceiveCodePart GetSamplePart()
        {
            return GetCodePart("SAMPLE");
        }

        public ReceiveCodePart GetZonePart()
        {
            return GetCodePart("ZONE");
        }

        public ReceiveCodePart GetSrcPart()
        {
            return GetCodePart("SRC");
        }

        public ReceiveCodePart GetPwrPart()
        {
            return GetCodePart("PWR");
        }

        public ReceiveCodePart GetVolPart()
        {
            return GetCodePart("VOL");
        }

        public ReceiveCodePart GetLine1Part()
        {
            return GetCodePart("LINE1");
        }

        public ReceiveCodePart GetLine2Part()
        {
            return GetCodePart("LINE2");
        }

        /// <summary>
        /// Exact, case-sensitive match on mName; when several parts share a name, only the first is
        /// returned.
        /// </summary>
        private ReceiveCodePart GetCodePart(string name)
        {
            foreach (ReceiveCodePart mon in mSerialCodePartList)
            {
                if (mon.mName.Equals(name))
                {
                    return mon;
                }
            }
            return null;
        }

        /// <summary>
        /// Each getter below pairs one named lookup with one of four null-tolerant field readers.
        /// </summary>
        public string GetStringDispName()
        {
            return GetPartDispName(GetStringPart());
        }

        public string GetZoneDispName()
        {
            return GetPartDispName(GetZonePart());
        }

        public string GetSrcDispName()
        {
            return GetPartDispName(GetSrcPart());
        }

        public string GetPwrDispName()
        {
            return GetPartDispName(GetPwrPart());
        }

        public string GetVolDispName()
        {
            return GetPartDispName(GetVolPart());
        }

        public string GetLine1DispName()
        {
            return GetPartDispName(GetLine1Part());
        }

        public string GetLine2DispName()
        {
            return GetPartDispName(GetLine2Part());
        }

        private string GetPartDispName(ReceiveCodePart part)
        {
            if (part != null)
            {
                return part.mDispname;
            }
            return null;
        }

        public string GetStringDataEncoding()
        {
            return GetPartDataEncoding(GetStringPart());
        }

        public string GetZoneDataEncoding()
        {
            return GetPartDataEncoding(GetZonePart());
        }

        public string GetSrcDataEncoding()
        {
            return GetPartDataEncoding(GetSrcPart());
        }

        public string GetPwrDataEncoding()
        {
            return GetPartDataEncoding(GetPwrPart());
        }

        public string GetVolDataEncoding()
        {
            return GetPartDataEncoding(GetVolPart());
        }

        public string GetLine1DataEncoding()
        {
            return GetPartDataEncoding(GetLine1Part());
        }

        public string GetLine2DataEncoding()
        {
            return GetPartDataEncoding(GetLine2Part());
        }

        private string GetPartDataEncoding(ReceiveCodePart part)
        {
            if (part != null)
            {
                return part.mDataencoding;
            }
            return null;
        }

        public string GetStringPayloadEncoding()
        {
            return GetPartPayloadEncoding(GetStringPart());
        }

        public string GetZonePayloadEncoding()
        {
            return GetPartPayloadEncoding(GetZonePart());
        }

        public string GetSrcPayloadEncoding()
        {
            return GetPartPayloadEncoding(GetSrcPart());
        }

        public string GetPwrPayloadEncoding()
        {
            return GetPartPayloadEncoding(GetPwrPart());
        }

        public string GetVolPayloadEncoding()
        {
            return GetPartPayloadEncoding(GetVolPart());
        }

        public string GetLine1PayloadEncoding()
        {
            return GetPartPayloadEncoding(GetLine1Part());
        }

        public string GetLine2PayloadEncoding()
        {
            return GetPartPayloadEncoding(GetLine2Part());
        }

        private string GetPartPayloadEncoding(ReceiveCodePart part)
        {
            if (part != null)
            {
                return part.mPayloadEncoding;
            }
            return null;
        }

        public byte[] GetStringCodebytes()
        {
            return GetPartCodeBytes(GetStringPart());
        }

        public byte[] GetSampleCodebytes()
        {
            return GetPartCodeBytes(GetSamplePart());
        }

        public byte[] GetZoneCodebytes()
        {
            return GetPartCodeBytes(GetZonePart());
        }

        public byte[] GetSrcCodebytes()
        {
            return GetPartCodeBytes(GetSrcPart());
        }

        public byte[] GetPwrCodebytes()
        {
            return GetPartCodeBytes(GetPwrPart());
        }

        public byte[] GetVolCodebytes()
        {
            return GetPartCodeBytes(GetVolPart());
        }

        public byte[] GetLine1Codebytes()
        {
            return GetPartCodeBytes(GetLine1Part());
        }

        public byte[] GetLine2Codebytes()
        {
            return GetPartCodeBytes(GetLine2Part());
        }
        
        private byte[] GetPartCodeBytes(ReceiveCodePart part)
        {
            if (part != null)
            {
                return part.Code;
            }
            return null;
        }

        public int GetStringLength()
        {
            return GetPartLength(GetStringPart());
        }

        public int GetZoneLength()
        {
            return GetPartLength(GetZonePart());
        }

        public int GetSrcLength()
        {
            return GetPartLength(GetSrcPart());
        }

        public int GetPwrLength()
        {
            return GetPartLength(GetPwrPart());
        }

        public int GetVolLength()
        {
            return GetPartLength(GetVolPart());
        }

        public int GetLine1Length()
        {
            return GetPartLength(GetLine1Part());
        }

        public int GetLine2Length()
        {
            return GetPartLength(GetLine2Part());
        }

        /// <summary>
        /// A missing part gives 0, which cannot be told apart from a part whose length is 0.
        /// </summary>
        private int GetPartLength(ReceiveCodePart part)
        {
            if (part != null)
            {
                return part.mLength;
            }
            return 0;
        }

        /// <summary>
        /// Writes each part in list order through ReceiveCodePart.WriteCode, passing the same
        /// protocol text, start and stop bytes and this code's VolgNr to all of them.
        /// </summary>
        public void WriteRcvCode(StreamWriter w, string mProtocolAsString, byte mRecByteStart, byte mRecByteStop)
        {
            foreach (ReceiveCodePart rcp in mSerialCodePartList)
            {
                rcp.WriteCode(w, mProtocolAsString, VolgNr, mRecByteStart, mRecByteStop);
            }
        }
    }
}
