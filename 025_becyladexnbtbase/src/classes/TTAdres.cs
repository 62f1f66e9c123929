using System;
using System.Collections.Generic;
using System.Xml;
using be.cyladex.nbtbase.constants;
using be.cyladex.nbtbase.interfaces;
using be.cyladex.nbtfile.interfaces;


namespace be.cyladex.nbtbase.classes
{
    /// <summary>
    /// Een TTAdres.
    /// Hierin kan je de centrale, function en het nummer instellen
    /// </summary>
    public class TTAdres : IComparable, ICloneable, IXMLWritable, IAddressable
    {
        #region Properties
        /// <summary>
        /// De fucntie waarop je wilt schakelen.
        /// (bvb:  32 voor schakelen van de schakelaar.
        ///         36 voor dimmen
        /// </summary>
        public byte mFnc;

        /// <summary>
        /// Het nummer van de functie waarop je wilt schakelen.
        /// </summary>
        public short mNr;

        private byte mCentrale;
        public byte CentralUnit
        {
            get
            {
                return mCentrale;
            }
            set
            {
                mCentrale = value;
            }
        }
        #endregion

        #region Constructors
        /// <summary>
        /// Creatie van een nieuw TTAdres.
        /// </summary> 
        /// <param name="centrale">De centrale waarop de functie/ het nummer gekoppeld is. </param>
        /// <param name="fnc">De functie die je wilt schakelen.</param>
        /// <param name="nr">Het nummer die je wilt schakelen.</param>
        public TTAdres(byte centrale, byte fnc, short nr)
        {
            CentralUnit = centrale;
            this.mFnc = fnc;
            this.mNr = nr;
        }

        public TTAdres(XmlNode xmlNode)
        {
            ReadFromXml(xmlNode);
        }

        public TTAdres(int hashCode)
        {
            // Packed layout is centrale in bits 24-31, function in 16-23, number in 0-15, the same
            // one GetHashCode produces, so new TTAdres(a.GetHashCode()) equals a. Example:
            // 0x0120002A gives centrale 1, function 32, number 42.
            CentralUnit = (byte)((hashCode & 0xFF000000) >> 24);
            mFnc = (byte)((hashCode & 0x00FF0000) >> 16);
            // The low 16 bits are cast back to short, so a number written from a negative short
            // comes back negative.
            mNr = (short)(hashCode & 0x0000FFFF);
        }
        /// <summary>
        /// Creatie van een nieuw TTAdres.
        /// </summary>
        /// <param name="nbtParameters">De reeds geparste NBT.</param>
        /// <param name="index">Vanaf welke index een TTAdres zou kunnen staan.</param> 
        public TTAdres(String[] nbtParameters, int index)
        {
            // Any parse failure, missing index or overflow (for example a centrale above 255)
            // yields the all-zero address instead of throwing.
            try
            {
                CentralUnit = Byte.Parse(nbtParameters[index]);
                mFnc = Byte.Parse(nbtParameters[index + 1]);
                mNr = Int16.Parse(nbtParameters[index + 2]);
            }
            catch (Exception)
            {
                mFnc = 0;
                mNr = 0;
                CentralUnit = 0;
            }
        }
        /// <summary>
        /// Creatie van een nieuw TTAdres.
        /// </summary> 
        /// <param name="fnc">De functie die je wilt schakelen.</param>
        /// <param name="BasicHashCode">De centrale (bovenste 4 bits) en het nummer (onderste 12 bits).</param>
        public TTAdres(byte fnc, short BasicHashCode)
        {
            mFnc = fnc;
            // The mask keeps 8 bits but the shift drops the lower 4, so only the top 4 bits reach
            // the centrale (0 to 15). Example: 0x302A gives centrale 3 and number 0x02A = 42.
            CentralUnit = (byte)((BasicHashCode & 0xFF00) >> 12);
            mNr = (short)(BasicHashCode & 0x0FFF);
        }

        #endregion

        #region Methodes
        /// <summary>
        /// Opvragen van de hashcode.
        /// Deze wordt gebruikt voor optimalisaties bij de hashtable.
        /// </summary>
        /// <returns>Een unieke hashcode.</returns>
        public override int GetHashCode()
        {
            // The number is cast to ushort before OR-ing so a negative short does not sign-extend
            // over the centrale and function bits. Distinct addresses always give distinct hash
            // codes.
            return (CentralUnit << 24)
                    | (mFnc << 16)
                    | (ushort)mNr;
        }

        /// <summary>
        /// Returned een globale code, zonder CentralCode
        /// </summary>
        /// <returns></returns>
        public int GetGlobalCodeCode()
        {
            // Same packing as GetHashCode without the centrale byte, so equal values can come from
            // addresses on different central units.
            return (mFnc << 16)
                    | (ushort)mNr;
        }

        /// <summary>
        /// Checken als dit TTAdres hetzelfde is als het meegegeven object.
        /// </summary>
        /// <param name="obj">Het TTAdres waarmee vergeleken wordt.</param>
        /// <returns>True als beide gelijk zijn.</returns>
        public override bool Equals(object obj)
        {
            if (obj == null)
            {
                return false;
            }

            // An exact type match is required, so a subclass instance never equals a TTAdres with
            // the same fields.
            if (obj.GetType() != GetType())
            {
                return false;
            }

            TTAdres destination = (TTAdres)obj;

            return destination.CentralUnit == CentralUnit &&
                   destination.mFnc == mFnc &&
                   destination.mNr == mNr;
        }

        /// <summary>
        /// Zet alle gegevens naar een string.
        /// </summary>
        /// <returns>Nuttige gegevens weergeven als string.</returns>
        public override String ToString()
        {
            return CentralUnit + "-" + mFnc.ToString() + "-" + mNr.ToString();
        }

        public int CompareTo(object obj)
        {
            // Null sorts after every address, and an object of another type compares as equal (0).
            if (obj == null)
            {
                return -1;
            }
            if (obj.GetType() == GetType())
            {
                TTAdres nb = (TTAdres)obj;
                // Order is centrale, then function, then number. This matches Equals, so CompareTo
                // returns 0 exactly when the fields are equal.
                if (nb.CentralUnit < CentralUnit)
                {
                    return 1;
                }
                if (nb.CentralUnit > CentralUnit)
                {
                    return -1;
                }
                if (nb.mFnc < mFnc)
                {
                    return 1;
                }
                if (nb.mFnc > mFnc)
                {
                    return -1;
                }
                if (nb.mNr < mNr)
                {
                    return 1;
                }
                if (nb.mNr > mNr)
                {
                    return -1;
                }
                return 0;
            }
            return 0;
        }
        /// <summary>
        /// Touch-screen order: grouped by screen function, then centrale, then number. This is not
        /// the CompareTo order.
        /// </summary>
        private class sortTFTHelper : IComparer<TTAdres>
        {
            int IComparer<TTAdres>.Compare(TTAdres a1, TTAdres a2)
            {
                byte fnc1 = a1.GetScreenFunction();
                byte fnc2 = a2.GetScreenFunction();

                byte cen1 = a1.CentralUnit;
                byte cen2 = a2.CentralUnit;
                // Centrale 255 sorts as centrale 1.
                if (a1.CentralUnit == 255)
                {
                    cen1 = 1;
                }
                if (a2.CentralUnit == 255)
                {
                    cen2 = 1;
                }
                // Packed as screen function << 16 | centrale << 12 | number. A centrale above 15
                // or a number above 0x0FFF overlaps the neighbouring field, so the order only
                // holds inside those ranges.
                int a = fnc1 << 16 | cen1 << 12 | (ushort)a1.mNr;
                int b = fnc2 << 16 | cen2 << 12 | (ushort)a2.mNr;
                return a.CompareTo(b);
            }
        }
        public static IComparer<TTAdres> sortTFT()
        {
            return new sortTFTHelper();
        }

        public object Clone()
        {
            return new TTAdres(CentralUnit, mFnc, mNr);
        }

        public void WriteToXml(XmlTextWriter writer)
        {
            writer.WriteStartElement("ADRES");
            writer.WriteAttributeString("centrale", CentralUnit.ToString());
            writer.WriteAttributeString("function", mFnc.ToString());
            writer.WriteAttributeString("number", mNr.ToString());
            writer.WriteEndElement();
        }

        public void ReadFromXml(XmlNode xmlNode)
        {
            // Throws when an attribute is missing or out of range. There is no fallback here,
            // unlike the string-array constructor.
            CentralUnit = Byte.Parse(xmlNode.Attributes["centrale"].Value);
            mFnc = Byte.Parse(xmlNode.Attributes["function"].Value);
            mNr = Int16.Parse(xmlNode.Attributes["number"].Value);
        }
        public byte GetScreenFunction()
        {
            // Function pairs share one screen code: 6/40 map to 103, 42 to 220 and 41 to 217. Any
            // other function passes through unchanged.
            if (mFnc == 6 || mFnc == 40)
            {
                return 103;
            }
            if (mFnc == 220 || mFnc == 42)
            {
                return 220;
            }
            if (mFnc == 217 || mFnc == 41)
            {
                return 217;
            }
            return mFnc;
        }
        public string GetNbtString()
        {
            // Each field is followed by ';', including the last, so the string can be prefixed to
            // further fields.
            return CentralUnit + ";" + mFnc + ";" + mNr + ";";
        }
        public IEnumerable<byte> GetScreenBytes()
        {
            var resultBytes = new List<byte>();
            // Two bytes hold centrale << 12 | number, in the machine byte order used by
            // BitConverter (little-endian on the Windows target), followed by one byte for the
            // screen function. Example: centrale 1, number 5 gives bytes 0x05, 0x10.
            resultBytes.AddRange(BitConverter.GetBytes((ushort)(CentralUnit << 12 | (ushort)mNr)));
            resultBytes.Add(GetScreenFunction());
            return resultBytes;
        }

        public AddressType GetAddressType()
        {
            return AddressType.Device;
        }

        public bool IsMotorFunction
        {
            get
            {
                // Functions 6 and 40 count as motor functions, the same pair that
                // GetScreenFunction maps to 103.
                if (mFnc == 6 || mFnc == 40)
                {
                    return true;
                }
                return false;
            }
        }
        #endregion
    }
}
