/*
 * Identifies a device by central unit, bus number and address on that bus, with an optional IP
 * address, port and UUID for bus 5, plus account and device details. Bus 5 marks an IP connection:
 * IsIpAddress, the ToString variants and GetAdresString all branch on it. GetHashCode packs the
 * three numbers into one int that the int constructor unpacks, and GetHashCodeNC packs bus and
 * address for the (byte, int) constructor. Equality and ordering use only the three numbers.
 */
using System;

using be.cyladex.nbtbase.classes;
using be.cyladex.nbtbase.constants;
using be.cyladex.nbtfile.interfaces;

namespace be.cyladex.nbtbase.doip
{
    [Serializable]
    public class BusAdres : IComparable, IAddressable
    {
        byte mCentrale;
        int mBus;
        int mAutobusAddress;
        string mIpAdres;
        int mPort;
        string mUuid;
        /// <summary>
        /// These five fields are public and also wrapped by properties, so both routes read and
        /// change the same storage.
        /// </summary>
        public string mProsoftUser;
        public string mProsoftPw;
        public string mTdsNumber;
        public string mSerialNumber;
        public string mMacAddress;

        public byte CentralUnit
        {
            get { return mCentrale; }
            set { mCentrale = value; }
        }

        public int Autobus
        {
            get { return mBus; }
            set { mBus = value; }
        }

        public int AutobusAddress
        {
            get { return mAutobusAddress; }
            set { mAutobusAddress = value; }
        }

        public string IpAddress
        {
            get { return mIpAdres; }
            set { mIpAdres = value; }
        }

        public int IpPort {
            get { return mPort; }
            set { mPort = value; }
        }

        public string UUID
        {
            get { return mUuid; }
            set
            {
                // Assigning the current value is a no-op. Any other value, including null,
                // replaces the stored UUID.
                if (mUuid == value)
                {
                    return;
                }
                mUuid = value;
            }
        }

        public string ProsoftUser
        {
            get { return mProsoftUser; }
            set { mProsoftUser = value; }
        }
        
        public string ProsoftPW
        {
            get { return mProsoftPw; }
            set { mProsoftPw = value; }
        }
        
        public string TdsNumber
        {
            get { return mTdsNumber; }
            set { mTdsNumber = value; }
        }

        public string MacAddress
        {
            get { return mMacAddress; }
            set { mMacAddress = value; }
        }

        public string SerialNumber
        {
            get { return mSerialNumber; }
            set { mSerialNumber = value; }
        }

        /// <summary>
        /// Unpacks bits 12 to 15 as the central unit, bits 8 to 11 as the bus and the low byte as
        /// the address. For example, 0x1203 gives central unit 1, bus 2 and address 3. Bits above
        /// 15 are ignored.
        /// </summary>
        public BusAdres(int hashcode)
        {
            mCentrale = (byte)((hashcode & 0xF000) >> 12);
            mBus = (hashcode & 0x0F00) >> 8;
            AutobusAddress = hashcode & 0x00FF;

            mIpAdres = "";
            // Unless set otherwise, addresses built by the numeric constructors have an empty IP
            // address, port 80 and an empty UUID.
            mPort = 80;
            mUuid = "";
        }

        public BusAdres(byte centrale, int bus, int adres)
        {
            mCentrale = centrale;
            mBus = bus;
            mAutobusAddress = adres;

            mIpAdres = "";
            mPort = 80;
            mUuid = "";
        }

        /// <summary>
        /// Takes the bus from bits 8 to 15 and the address from the low byte, matching
        /// GetHashCodeNC. For example, 0x0512 gives bus 5 and address 18.
        /// </summary>
        public BusAdres(byte centrale, int hashCodeNC)
        {
            mCentrale = centrale;
            mBus = (hashCodeNC >> 8) & 0x00FF;
            mAutobusAddress = hashCodeNC & 0x00FF;

            mIpAdres = "";
            mPort = 80;
            mUuid = "";
        }

        /// <summary>
        /// Reads the central unit, bus and address from three consecutive strings starting at
        /// index. The bus is parsed as a byte and the address as a short. The IP address, port and
        /// UUID keep their field defaults of null, 0 and null.
        /// </summary>
        public BusAdres(string[] nbtParameters, int index)
        {
            try
            {
                mCentrale = byte.Parse(nbtParameters[index]);
                mBus = byte.Parse(nbtParameters[index + 1]);
                mAutobusAddress = short.Parse(nbtParameters[index + 2]);
            }
            catch (Exception)
            {
                // Any failure resets all three numbers to 0, even when earlier parts parsed: a
                // missing index, bad text, overflow or null.
                mAutobusAddress = 0;
                mBus = 0;
                mCentrale = 0;
            }
        }

        public override int GetHashCode()
        {
            // Packs the values as central unit << 12 | bus << 8 | address. Central unit 1, bus 2,
            // address 3 gives 0x1203, which the int constructor turns back into the same three
            // numbers. That round trip holds only while the central unit and bus fit in four bits
            // and the address in eight.
            return (((mCentrale<<4|mBus)<<8)|AutobusAddress);
        }

        public int GetHashCodeNC()
        {
            // Leaves out the central unit: bus << 8 | address, the layout the (byte, int)
            // constructor reads.
            return (mBus << 8) | AutobusAddress;
        }

        public BusAdres Clone()
        {
            // Copies only the three numbers, the IP address, the port and the UUID. The user,
            // password, TDS number, serial number and MAC address are not copied, and the result
            // is always a plain BusAdres, even for an IPBusAddress.
            return new BusAdres(mCentrale, mBus, AutobusAddress)
            {
                mIpAdres = mIpAdres,
                mPort = mPort,
                mUuid = mUuid
            };
        }

        public override string ToString()
        {
            // Central units 1 to 10 map to letters A to J. Any other value, including 0, falls
            // back to 'A'.
            char addr = 'A';
            switch (mCentrale)
            {
                case 1: addr = 'A'; break;
                case 2: addr = 'B'; break;
                case 3: addr = 'C'; break;
                case 4: addr = 'D'; break;
                case 5: addr = 'E'; break;
                case 6: addr = 'F'; break;
                case 7: addr = 'G'; break;
                case 8: addr = 'H'; break;
                case 9: addr = 'I'; break;
                case 10: addr = 'J'; break;
            }

            if (IsIpAddress())
            {
                return addr+" DOIP";
            }

            // Addresses of 100 and above are shown with prefix O and 100 subtracted, lower ones
            // with prefix I, zero-padded to two digits. Central unit 2, bus 3, address 105 gives
            // "B 3  O05", and address 7 gives "B 3  I07".
            int actualAdr = AutobusAddress;
            if (actualAdr >= 100)
            {
                actualAdr -= 100;
            }
            string adrString = actualAdr.ToString() ?? "";
            adrString = adrString.PadLeft(2,'0');

            if (AutobusAddress >= 100)
            {
                adrString = "O" + adrString;
            } else
            {
                adrString = "I" + adrString;
            }

            return addr.ToString() + " " + mBus.ToString() + "  " + adrString;
        }

        /// <summary>
        /// With ShowCentrale true this calls the virtual ToString, so a derived override such as
        /// IPBusAddress's is used. Otherwise it returns "DOIP " for bus 5, or the bus and the
        /// prefixed address, such as "3   O05".
        /// </summary>
        public string ToString(bool ShowCentrale)
        {
            if(ShowCentrale)
            {
                return ToString();
            }
            if(IsIpAddress())
            {
                return "DOIP ";
            }

            int actualAdr = AutobusAddress;
            if(actualAdr>=100)
            {
                actualAdr -= 100;
            }
            string adrString = actualAdr.ToString() ?? "";
            adrString = adrString.PadLeft(2, '0');

            if (AutobusAddress >= 100)
            {
                adrString = "O" + adrString;
            } else
            {
                adrString = "I" + adrString;
            }

            return mBus.ToString() + "   " + adrString;
        }
        
        /// <summary>
        /// Only IP addresses get " ip:port" appended. For an IPBusAddress with showcentrale true,
        /// the base text is already the IP address, so the address appears twice.
        /// </summary>
        public string ToFullIpString(bool showcentrale)
        {
            if (IsIpAddress())
            {
                String output = ToString(showcentrale);
                return output + " " + mIpAdres + ":" + mPort.ToString(); 
            }

            return ToString(showcentrale);
        }


        public override bool Equals(object obj)
        {
            // Requires the exact same runtime type, so a BusAdres never equals an IPBusAddress
            // with the same numbers. IP address, port and UUID are ignored, and a null argument
            // throws NullReferenceException.
            if (obj.GetType() == GetType())
            {
                var adres = (BusAdres) obj;
                if (adres.CentralUnit == mCentrale)
                {
                    if (adres.Autobus == mBus)
                    {
                        if (adres.AutobusAddress == AutobusAddress)
                        {
                            return true;
                        }
                    }
                }
            }
            return false;
        }

        /// <summary>
        /// Sorts ascending by central unit, then bus, then address. An object of another runtime
        /// type compares as 0, equal, and null throws.
        /// </summary>
        public int CompareTo(object obj)
        {
            if (obj.GetType() == GetType())
            {
                //objecten zijn hetzelfde.
                var adres = (BusAdres)obj;

                if (adres.CentralUnit < mCentrale)
                {
                    return 1;
                }
                if (adres.CentralUnit > mCentrale)
                {
                    return -1;
                }

                if (adres.Autobus < mBus)
                {
                    return 1;
                }

                if (adres.Autobus > mBus)
                {
                    return -1;
                }

                if (adres.AutobusAddress < AutobusAddress)
                {
                    return 1;
                }

                if (adres.AutobusAddress > AutobusAddress)
                {
                    return -1;
                }
            }
            return 0;
        }

        public string GetAdresString()
        {
            return GetAdresString(mCentrale, mBus, AutobusAddress);
        }

        /// <summary>
        /// Unlike ToString, bus 5 gives "&lt;letter&gt; DOIP &lt;nr&gt;" with the raw number. The
        /// letter and bus are joined with no space, so cen 2, bus 3, nr 105 gives "B3   O05".
        /// </summary>
        public static string GetAdresString(int cen, int bus, int nr)
        {
            char addr = 'A';

            switch (cen)
            {
                case 1: addr = 'A'; break;
                case 2: addr = 'B'; break;
                case 3: addr = 'C'; break;
                case 4: addr = 'D'; break;
                case 5: addr = 'E'; break;
                case 6: addr = 'F'; break;
                case 7: addr = 'G'; break;
                case 8: addr = 'H'; break;
                case 9: addr = 'I'; break;
                case 10: addr = 'J'; break;
            }

            if (bus == 5)
            {
                return addr.ToString()+" DOIP "+nr.ToString();
            }

            int actualAdr = nr;
            if (actualAdr >= 100)
            {
                actualAdr -= 100;
            }
            string adr = actualAdr.ToString() ?? "";

			while (adr.Length < 2)
			{
                adr = "0" + adr;
			}
            

            if (nr >= 100) {
                adr = "O" + adr;
            } else {
                adr = "I" + adr;
            }
			return (addr.ToString() + bus + "   " + adr);
        }

        /// <summary>
        /// Bus number 5 alone decides whether the address is treated as an IP connection.
        /// </summary>
        public bool IsIpAddress()
        {
            if (mBus == 5)
            {
                return true;
            }
            return false;
        }

        /// <summary>
        /// Null or empty counts as having no UUID. A whitespace-only string counts as present.
        /// </summary>
        public bool HasUuid()
        {
            if (mUuid == null)
            {
                return false;
            }

            if (mUuid == "")
            {
                return false;
            }

            return true;
        }

        public void SetIpAddress(string ipAddr)
        {
            // Validation runs before the assignment, so when ValidateInput throws, the field keeps
            // its old value and the exception reaches the caller. The other Set methods below work
            // the same way.
            try
            {
                mIpAdres = ValidateInput.CheckIpAddress(ipAddr);
            }
            catch (FormatException)
            {
                throw;
            }
        }

        public void SetIpPort(string ipPort)
        {
            try
            {
                mPort = ValidateInput.CheckIpPort(ipPort);
            }
            catch (FormatException)
            {
                throw;
            }
        }

        public void SetAutobusNr(string autobusNr)
        {
            try
            {
                mBus = ValidateInput.CheckAutobusNr(autobusNr);
            }
            catch (FormatException)
            {
                throw;
            }
        }

        public void SetAutobusAddress(string autobusAddr)
        {
            try
            {
                mAutobusAddress = ValidateInput.CheckAutobusAddress(autobusAddr);
            }
            catch (FormatException)
            {
                throw;
            }
        }

        public void SetCentralUnit(string centraleNr)
        {
            try
            {
                mCentrale = ValidateInput.CheckCentralUnit(centraleNr);
            }
            catch (FormatException)
            {
                throw;
            }
        }

        /// <summary>
        /// Writes "central;bus;address;" with a trailing separator, such as "1;2;3;". These are the
        /// same three values, in the same order, that the string[] constructor reads from
        /// consecutive entries.
        /// </summary>
        public string GetNbtString()
        {
            return "" + mCentrale.ToString() + ";" + mBus.ToString() + ";" + mAutobusAddress.ToString() + ";";
        }

        public virtual AddressType GetAddressType()
        {
            return AddressType.Bus;
        }
    }
}
