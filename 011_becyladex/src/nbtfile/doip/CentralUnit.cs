using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Net;
using be.cyladex.nbtbase;
using be.cyladex.nbtbase.classes;
using be.cyladex.nbtbase.constants;
using be.cyladex.nbtfile.interfaces;
using be.cyladex.print.print;
using System.Security.Cryptography;

namespace be.cyladex.nbtfile.doip
{
    /// <summary>
    /// Providing all necessary methodes to manage a gateway device
    /// </summary>
    public class CentralUnit : IPrintable, IComparable, INotifyPropertyChanged, INotifyPreviewPropertyChanged
    {
        public event PropertyChangedEventHandler PropertyChanged;

        public event EventHandler<PreviewPropertyChangedEventArgs> PreviewPropertyChanged;

        public const string PUBLIC_KEY_POSTFIX = "_public_key.pem";

        private byte _nr;

        private int _type;

        private int _portNr = 55955;

        private string _serialNumber = "";

        private string _ipAdres = "";

        private string _macAdres = "";

        private string _name = "";
        private int _buildnumber;
        private string _publicIp;
        private int _publicPort;

        private Dictionary<byte, AutoBus> _autobusses = new Dictionary<byte, AutoBus>();
        private ExtensionType _extensionType;

        /// <summary>
        /// Gets or sets the startup function
        /// </summary>
        public TTFncSet StartupFunction { get; set; }

        /// <summary>
        /// Gets or sets the alarm function
        /// </summary>
        public TTFncSet AlarmFunction { get; set; }

        /// <summary>
        /// return the list of autobusses of this central unit
        /// </summary>
        public Dictionary<byte, AutoBus> Autobusses
        {
            get { return this._autobusses; }
        }

        public ExtensionType ExtensionType
        {
            get { return _extensionType; }
            set
            {
                if (_extensionType == value)
                {
                    return;
                }

                _extensionType = value;
                OnExtensionTypeChanged();
            }
        }

        public byte[] PublicKey { get; set; }

        public byte[] Privatekey { get; set; }

        public string User { get; set; }

        public string Password { get; set; }

        /// <summary>
        /// Gets or sets the central unit number (centrale nr in the project)
        /// </summary>
        public byte Nr
        {
            get
            {
                return this._nr;
            }
            set
            {
                if (this._nr == value)
                {
                    return;
                }

                this._nr = value;
                this.FireOnPropertyChanged("Nr");
            }
        }

        /// <summary>
        /// Gets or sets the type of the gateway (5 = Saturn, 6 = Orion, 7 = Pegasus) use TDSTYPE for paralel function
        /// </summary>
        public int Type
        {
            get
            {
                return this._type;
            }
            set
            {
                if (this._type == value)
                {
                    return;
                }

                this._type = value;
                this.FireOnPropertyChanged("Type");
                this.OnTypeChanged();
            }
        }

        /// <summary>
        /// Gets or sets the portnumber of a gateway (Default 55955)
        /// </summary>
        public int PortNr
        {
            get
            {
                return this._portNr;
            }
            set
            {
                if (this._portNr == value)
                {
                    return;
                }

                this._portNr = value;
                this.FireOnPropertyChanged("PortNr");
            }
        }

        /// <summary>
        /// Gets or sets the name of the central unit
        /// </summary>
        public string Name
        {
            get
            {
                return this._name;
            }
            set
            {
                if (this._name == value)
                {
                    return;
                }

                this._name = value;
                this.FireOnPropertyChanged("Name");
            }
        }

        /// <summary>
        /// Returns type from given tdsnumber
        /// </summary>
        /// <param name="tdsNumber">the tds number</param>
        /// <returns>the tds type</returns>
        /// <exception cref="Exception">if tds nnumber is uknown</exception>
        public static int GetTypeFromTds(int tdsNumber)
        {
            //Saturn
            if (tdsNumber == 10300)
            {
                return 7;
            }

            //Picos
            if (tdsNumber == 10309)
            {
                return 17;
            }

            throw new Exception("no mapping found for tds number " + tdsNumber);
        }

        /// <summary>
        /// Gets or Sets the Tdstype of the central unit
        /// </summary>
        public int TdsType
        {
            get
            {
                switch (this.Type)
                {
                    case 5:
                        return 10200;
                    case 7:
                        return 10300;
                    case 17:
                        return 10309;
                    case 6:
                        return 10009;
                    default:
                        return 10300;
                }
            }
            set
            {
                switch (value)
                {
                    case 10200:
                        this.Type = 5;
                        break;
                    case 10009:
                        this.Type = 6;
                        break;
                    case 10300:
                        this.Type = 7;
                        break;
                    case 10309:
                        this.Type = 17;
                        break;
                    default:
                        this.Type = 7;
                        break;
                }

                this.FireOnPropertyChanged("TdsType");
            }
        }

        /// <summary>
        /// gets or sets the public ip used in project upload
        /// </summary>
        public string PublicIp
        {
            get
            {
                return this._publicIp;
            }
            set
            {
                if (this._publicIp == value)
                {
                    return;
                }

                this._publicIp = value;
                this.FireOnPropertyChanged("PublicIp");
            }
        }

        /// <summary>
        /// gets or sets the public port used in project upload
        /// </summary>
        public int PublicPort
        {
            get
            {
                return this._publicPort;
            }
            set
            {
                if (this._publicPort == value)
                {
                    return;
                }

                this._publicPort = value;
                this.FireOnPropertyChanged("PublicPort");
            }
        }

        /// <summary>
        /// Gets or sets the serialnumber of a gateway (can be null)
        /// </summary>
        public string SerialNumber
        {
            get
            {
                return this._serialNumber;
            }
            set
            {
                if (value == this._serialNumber)
                {
                    return;
                }

                this.FirePreviewPropertyChanged("SerialNumber", this._serialNumber, value);
                this._serialNumber = value;
                this.FireOnPropertyChanged("SerialNumber");
            }
        }

        /// <summary>
        /// Gets or sets the ip adres of the gateway
        /// </summary>
        public string IpAdres
        {
            get
            {
                return this._ipAdres;
            }
            set
            {
                if (this._ipAdres == value)
                {
                    return;
                }

                this._ipAdres = value;
                this.FireOnPropertyChanged("IpAdres");
            }
        }

        /// <summary>
        /// Gets or sets the MAC adres of the gateway
        /// </summary>
        public string MacAdres
        {
            get
            {
                return this._macAdres;
            }
            set
            {
                if (this._macAdres == value)
                {
                    return;
                }

                this._macAdres = value;
                this.FireOnPropertyChanged("MacAdres");
            }
        }

        public int RequiredPages
        {
            get { return 1; }
        }

        /// <summary>
        /// gets or sets the build number and version number (required for Piccos)
        /// </summary>
        public int BuildNumber
        {
            get
            {
                return _buildnumber;
            }
            set
            {
                if (_buildnumber == value)
                {
                    return;
                }
                _buildnumber = value;
                FireOnPropertyChanged("BuildNumber");
            }
        }

        public CentralUnit()
        {
        }

        public CentralUnit(byte nr, int type, string name)
        {
            Nr = nr;
            Type = type;
            Name = name;
            initializeBusses();
        }

        public CentralUnit(byte nr, int type, string name, string serial, string mac, string ip, int port, ExtensionType ext)
        {
            Nr = nr;
            Type = type;
            Name = name;
            SerialNumber = serial;
            MacAdres = mac;
            IpAdres = ip;
            PortNr = port;
            ExtensionType = ext;
            initializeBusses();
        }

        /// <summary>
        /// this method initializes busses (replaces method preparecorrectbusses)
        /// must always be called when all of the following conditions are met
        /// 1) creating a new central unit
        /// 2) after setting the central unit type
        /// before save
        /// </summary>
        public void initializeBusses()
        {
            var max = GetMaxAutobusNumber();

            for (byte i = 0; i <= max; i++)
            {
                BusType type;
                if (i == 0)
                {
                    type = BusType.INTERNAL_BUS;
                }
                else if (i == 1 || i == 2)
                {
                    type = BusType.SERIAL_BUS;
                }
                else
                {
                    type = BusType.EXTENDED_BUS;
                }

                if (i != 0 || _type == 17)
                {
                    _autobusses[i] = new AutoBus { BusType = type, Number = i, BautRate = BautRate.NORMAL };
                }
            }

            // always initialize the system bus if connected to an internet central
            if (_type == 17 || _type == 7)
            {
                _autobusses[99] = new AutoBus { BusType = BusType.SYSTEM_BUS, Number = 99, BautRate = BautRate.NONE };
            }
        }

        /// <summary>
        /// clone this central unit
        /// </summary>
        /// <returns>the cloned version of this central unit</returns>
        public CentralUnit Clone()
        {
            CentralUnit newCentrale = new CentralUnit(this.Nr, this.Type, this.Name, this.SerialNumber, this.MacAdres, this.IpAdres, this.PortNr, ExtensionType) { PublicKey = PublicKey };
            newCentrale.Autobusses.Clear();
            foreach (KeyValuePair<byte, AutoBus> kvBus in Autobusses)
            {
                newCentrale.Autobusses.Add(kvBus.Key, kvBus.Value.Clone());
            }
            return newCentrale;
        }

        /// <summary>
        /// Returns the connection ip. 
        /// public ip if available else ip adress
        /// </summary>
        /// <returns>ip address for connection</returns>
        private string GetConnectionIp()
        {
            if (!String.IsNullOrEmpty(PublicIp))
            {
                return PublicIp;
            }
            return IpAdres;
        }

        public string GetPassword()
        {
            SHA1CryptoServiceProvider sha1 = new SHA1CryptoServiceProvider();
            return Convert.ToBase64String(sha1.ComputeHash(System.Text.Encoding.ASCII.GetBytes(SerialNumber ?? "")));
        }

        /// <summary>
        /// Gets THe central unit name from central nr
        /// </summary>
        /// <param name="id">id of centre</param>
        /// <returns>letter of central unit</returns>
        public static string GetCentralUnitName(int id)
        {
            switch (id)
            {
                case 1:
                    return "A";
                case 2:
                    return "B";
                case 3:
                    return "C";
                case 4:
                    return "D";
                case 5:
                    return "E";
                case 6:
                    return "F";
                case 7:
                    return "G";
                case 8:
                    return "H";
                case 9:
                    return "I";
                case 10:
                    return "J";
                default:
                    return "";
            }
        }

        /// <summary>
        /// Gets the TDS type as string (e.g. TDS10300)
        /// </summary>
        /// <returns></returns>
        public string GetTdsTypeAsString()
        {
            return "TDS" + TdsType;
        }

        /// <summary>
        /// Gets the serial number as integer
        /// </summary>
        /// <returns>int serial nr</returns>
        public int GetSerialNumberAsInt()
        {
            try
            {
                if (string.IsNullOrEmpty(SerialNumber))
                {
                    return 0;
                }
                return Int32.Parse(SerialNumber);
            }
            catch (Exception)
            {
                return 0;
            }
        }

        /// <summary>
        /// returns the max autobus number of this central unit
        /// </summary>
        /// <returns></returns>
        public byte GetMaxAutobusNumber()
        {
            switch (Type)
            {
                case 7: //Gateway Pegasus (Saturn)
                    if (ExtensionType == ExtensionType.AUTO_2)
                    {
                        return 4;
                    }
                    else
                        return 2;
                case 17: //Gateway picos (Pegasus and inernal bus)
                    return 1;
                default:
                    return 0;
            }
        }

        /// <summary>
        /// return all autobus numbers available in this central unit (except the internal autobus 0)
        /// </summary>
        /// <returns> list of autobusnumbers </returns>
        public List<int> GetAvailableAutobusNumbers()
        {
            List<int> busnrs = new List<int>();
            int max = GetMaxAutobusNumber();
            for (int i = 1; i <= max; i++)
            {
                busnrs.Add(i);
            }
            return busnrs;
        }

        /// <summary>
        /// Gets the IP adres of the central unit
        /// </summary>
        /// <returns></returns>
        public string GetIpAdres()
        {
            if (String.IsNullOrEmpty(GetConnectionIp()))
            {
                return null;
            }

            string ip = "";

            try
            {
                ip = Dns.GetHostAddresses(GetConnectionIp())[0].ToString();
            }
            catch (Exception)
            {
                return "";
            }

            return ip;
        }

        public string ToLongString()
        {
            return this.ToString() + ": " + this.Name;
        }

        public new string ToString()
        {
            return GetCentralUnitName(Nr);
        }

        public void Print(PrintElement element, DoipTable tabel, int key, bool Extended, int page)
        {
            System.Resources.ResourceManager _RsmForm = new System.Resources.ResourceManager("be.cyladex.nbtbase.forms.FormHardware", System.Reflection.Assembly.GetEntryAssembly());
            System.Resources.ResourceManager _RsmMainform = new System.Resources.ResourceManager("be.cyladex.resources.Resources.MainForm", typeof(be.cyladex.resources.Resources.ProsoftNames).Assembly);

            if (tabel.Centrales.Count == 1)
            {
                element.AddData(_RsmMainform.GetString("DoipCentral"), "", 4, 1);
            }
            else
            {
                element.AddData(_RsmMainform.GetString("DoipCentral"), ToString(), 4, 1);
            }
            element.AddBlankLine();
            string type = _RsmForm.GetString("rdbDoip.Text"); 
            if (Type == 7)
            {
                type = _RsmForm.GetString("rdbDoip.Text"); 
            }
            if (Type == 17)
            {
                type = _RsmForm.GetString("rdbPicos.Text"); 
            }
            element.AddData(_RsmMainform.GetString("DoipCentralType"), type, 3, 10);
            element.AddData(_RsmMainform.GetString("DoipCentralName"), Name, 3, 10);
            if (Type != 17)
            {
                var extension = _RsmForm.GetString("rdbNoExtension.Text");
                if (ExtensionType == ExtensionType.AUTO_2)
                {
                    extension = _RsmForm.GetString("rdbAuto2Extension.Text");
                }

                element.AddData(_RsmForm.GetString("gbrExtension.Text"), extension, 3, 10);
            }
            element.AddData(_RsmForm.GetString("lblSerialNumber.Text"), SerialNumber, 3, 10);
            element.AddData(_RsmForm.GetString("lblIPadres.Text"), IpAdres, 3, 10);
            element.AddData(_RsmForm.GetString("lblPortNr.Text"), PortNr + "", 3, 10);
            element.AddData(_RsmForm.GetString("lblMacAdres.Text"), MacAdres, 3, 10);

            element.AddBlankLine();
        }

        public int CompareTo(object obj)
        {
            if (obj is CentralUnit)
            {
                CentralUnit temp = obj as CentralUnit;
                if (temp.Nr > Nr)
                    return 1;
                if (temp.Nr == Nr)
                    return 0;
            }
            return -1;
        }

        /// <summary>
        /// 	Returns whether system has a gateway(external)/internal(second controller) extension
        /// </summary>
        /// <returns></returns>
        public bool HasExtention()
        {
            if (this.ExtensionType == ExtensionType.AUTO_2)
            {
                return true;
            }
            return false;
        }

        private void FireOnPropertyChanged(string property)
        {
            if (this.PropertyChanged == null)
            {
                return;
            }

            this.PropertyChanged(this, new PropertyChangedEventArgs(property));
        }

        private void FirePreviewPropertyChanged(string property, object oldValue, object newValue)
        {
            if (PreviewPropertyChanged == null)
            {
                return;
            }
            var evtArgs = new PreviewPropertyChangedEventArgs(property, oldValue, newValue);
            PreviewPropertyChanged(this, evtArgs);
        }

        private void OnTypeChanged()
        {
        }

        private void OnExtensionTypeChanged()
        {
            if (ExtensionType == ExtensionType.NONE)
            {
                _autobusses.Remove(3);
                _autobusses.Remove(4);
                return;
            }

            if (!_autobusses.ContainsKey(3))
            {
                _autobusses[3] = new AutoBus { BautRate = BautRate.NORMAL, BusType = BusType.EXTENDED_BUS, Number = 3 };
            }
            if (!_autobusses.ContainsKey(4))
            {
                _autobusses[4] = new AutoBus { BautRate = BautRate.NORMAL, BusType = BusType.EXTENDED_BUS, Number = 4 };
            }
        }
    }
}
