/*
 * Abstract base for one step of a code: a sequence number, a direction string and raw bytes. Parts
 * sort and compare by number, so SerialCode can keep its list ordered and renumber it. For "SND"
 * parts, trailing CR (13) and LF (10) bytes can be read out or replaced. Wait parts keep their
 * wait value in byte index 1.
 */
namespace be.cyladex.irtable.irtable
{
    using System;
    using System.Collections.Generic;
    using System.IO;
    using System.Net.Sockets;
    using be.cyladex.irtable.irtable.convertors;
    using be.cyladex.irtable.irtable.serialtype;

    public abstract class SerialCodePart : IComparable
    {
        protected byte[] mCode;
        public int mVolgNr;
        public string mDirection;

        public bool IsWaitCode => mDirection == "WAIT";
        public abstract ByteCode GetByteCode(int flasherNr, CarrierType type);
        internal abstract void WriteCode(StreamWriter w, string header, int ZoneSrcNr);
        internal abstract SerialCodePart Clone();
        internal abstract HexToIrConvertor GetHexToIrConvertor();

        public virtual int GetCodeTime()
        {
            return 0;
        }

        /// <summary>
        /// Rounds the last entry of a subclass's GetEdgeTimes, so 1234.6 becomes 1235. It returns 0
        /// when there is no code or the list is empty.
        /// </summary>
        protected int GetCodeTimeOfLastEdge()
        {
            if (mCode == null)
            {
                return 0;
            }
            List<double> tab = GetEdgeTimes();
            return tab.Count > 0 ? (int)Math.Round(tab[tab.Count - 1], 0) : 0;
        }

        public virtual void SetCodeLength(int length)
        {
        }

        /// <summary>
        /// The hash is the number alone, which fits Equals because equal parts always share their
        /// number.
        /// </summary>
        public override int GetHashCode()
        {
            return mVolgNr;
        }

        internal virtual string TestCodeOnIP(TcpClient client, bool cr, bool lf, SetTelnetConsoleCallback consoleCallbackHandler,
            bool isAsciiComms)
        {
            return "ok";
        }

        /// <summary>
        /// Non-parts compare as -1, and parts order by ascending number.
        /// </summary>
        public int CompareTo(object obj)
        {
            if (!(obj is SerialCodePart))
            {
                return -1;
            }
            SerialCodePart scp = (SerialCodePart)obj;
            return mVolgNr.CompareTo(scp.mVolgNr);
        }

        /// <summary>
        /// Two parts are equal when number, direction and bytes all match. Bytes are compared
        /// element by element, and two null codes count as equal.
        /// </summary>
        public override bool Equals(object obj)
        {
            if (!(obj is SerialCodePart))
            {
                return false;
            }
            SerialCodePart scp = (SerialCodePart)obj;
            if (mVolgNr != scp.mVolgNr)
            {
                return false;
            }
            if (!scp.mDirection.Equals(mDirection))
            {
                return false;
            }
            if ((mCode == null) ^ (scp.mCode == null))
            {
                return false;
            }
            if (mCode != null)
            {
                if (scp.mCode.Length != mCode.Length)
                {
                    return false;
                }
                for (var i = 0; i < mCode.Length; i++)
                {
                    if (scp.mCode[i] != mCode[i])
                    {
                        return false;
                    }
                }
            }
            return true;
        }


        /// <summary>
        /// Removes a trailing LF, then a trailing CR, then appends them as the flags say. "AB\r\n"
        /// with cr true and lf false becomes "AB\r".
        /// </summary>
        internal void CheckCarriageReturnAndLineFeed(bool cr, bool lf)
        {
            if (mDirection == "SND")
            {
                List<byte> l = new List<byte>(mCode);
                // A null or empty mCode fails here. An SND code that becomes empty skips the CR
                // check.
                if (l[l.Count - 1] == 10)
                {
                    l.RemoveAt(l.Count - 1);
                }
                if (l.Count > 0 && l[l.Count - 1] == 13)
                {
                    l.RemoveAt(l.Count - 1);
                }
                if (cr)
                {
                    l.Add(13);
                }
                if (lf)
                {
                    l.Add(10);
                }
                mCode = l.ToArray();
            }
        }

        /// <summary>
        /// A missing terminator clears its flag, and present ones are removed from mCode. "AB\n"
        /// keeps lf, clears cr and stores "AB".
        /// </summary>
        internal void GetCarriageReturnAndLineFeed(ref bool cr, ref bool lf)
        {
            if (mDirection == "SND")
            {
                List<byte> bytes = new List<byte>(mCode);
                if (bytes[bytes.Count - 1] == 10)
                {
                    bytes.RemoveAt(bytes.Count - 1);
                }
                else
                {
                    lf = false;
                }
                if (bytes.Count > 0 && bytes[bytes.Count - 1] == 13)
                {
                    bytes.RemoveAt(bytes.Count - 1);
                }
                else
                {
                    cr = false;
                }
                mCode = bytes.ToArray();
            }
        }

        internal virtual void SetCodeBytes(byte[] bytes)
        {
            mCode = bytes;
        }

        internal virtual void SetCodeBytesFromCopy(byte[] bytes)
        {
            SetCodeBytes(bytes);
        }

        public virtual byte[] GetCodeBytes()
        {
            return mCode;
        }

        public virtual List<double> GetEdgeTimes()
        {
            return null;
        }

        /// <summary>
        /// Needs mCode to hold at least two bytes, since the wait value sits at index 1.
        /// </summary>
        public int GetWaitByte()
        {
            return mCode[1];
        }

        public void SetWaitByte(byte wait)
        {
            mCode[1] = wait;
        }
    }
}
