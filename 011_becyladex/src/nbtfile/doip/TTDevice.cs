using System;
using System.Collections.Generic;
using System.ComponentModel;
using be.cyladex.nbtbase.classes;
using be.cyladex.nbtbase.constants;
using be.cyladex.nbtbase.interfaces;
using be.cyladex.nbtbase.usercontrols;
using be.cyladex.nbtfile.doip.Extensions;
using be.cyladex.nbtfile.interfaces;
using Icons = be.cyladex.nbtbase.constants.Icons;

namespace be.cyladex.nbtfile.doip
{
    /// <summary>
    /// <para>
    ///     Base class for every object that can be searched using the DeviceSearcher
    /// </para>
    /// </summary>
    public abstract class TTDevice : ICloneable, IOledDevice, IDeviceSearchable, INotifyPropertyChanged, IAddressableObject
    {
        /// <summary>
        /// Type codes written as "fnc" in the diagnostics table: the function code of the device
        /// kind, and for the TVS types the list group of an input interface (ProsoftClass.GetListGroup:
        /// 8 for inputs). No kind's group is given for the audio inputs: group 4 holds the AV
        /// interfaces, which have no inputs (InpStart -1).
        /// </summary>
        public enum TTSetType
        {
            TDIM_TYPE_RELAY = Functions.REL,
            TDIM_TYPE_LIGHTING = Functions.DIM,
            TMOT_TYPE_MOTOR = Functions.MOTOR,
            TYPE_LOCALMOOD = Functions.LMD,
            TVAC_TYPE_CTRL = Functions.VENTILATION_CONTROL,
            TSEN_TYPE_SENSOR = Functions.SENSOR,
            TAUD_TYPE_ZONE = Functions.AUDZONE,
            TINP_TYPE_DINP = Functions.DIGITAL_INPUT,
            TINP_TYPE_BUTTON = 9, // no code given by any file: a value no other member uses
            TENERGY_TYPE_CP = Functions.CP_CONNECTOR,
            TENERGY_TYPE_PV = Functions.SOLAR_PANEL,
            TENERGY_TYPE_SB = Functions.SMART_BATTERY,
            TVS_TYPE_INPUT = 8,
            TVS_TYPE_INPUT_AUDIO = 3 // a list group no kind has
        }

        /// <summary>
        /// Sensor types whose "u" line carries its own units: a pulse meter's real-time sensor
        /// writes the real-time unit first, its total sensor the unit first (IniWriterDevices).
        /// </summary>
        public const int KIND_TTSENSOR_ELECTRICITY_CONSUMPTION = (int)Sensors.PULSE_REALTIME;
        public const int KIND_TTSENSOR_ELECTRICITY_CONSUMPTION_CLAMP = (int)Sensors.PULSE_TOTAL;

        // GUI table kinds (DoipGUITable.TDS) the GUI item form tells apart; no table kind carries these numbers yet.
        public const int GUI_16BUTTONS = -16;
        public const int GUI_16BUTTONS_GRAPH = -17;
        public const int GUI_48BUTTONS = -48;
        public const int GUI_GRAPH = -2;
        // Parent function/option a GUI item's function selector gets: a Prosoft function, a motor.
        public const int PROSOFT_FNC = (int)Functions.PROSOFTFNC;
        public const int MOTOR = (int)Functions.MOTOR;

        #region Protected Fields

        protected string mName = "";

        #endregion Protected Fields

        #region Constructors

        public TTDevice()
        {
        }

        public TTDevice(string name, TTAdres adres)
        {
            this.Address = adres;
            this.Name = name;
        }

        #endregion Constructors

        #region Properties

        public int IndexOnInterface { get; set; }

        public virtual string Name
        {
            get { return mName; }
            set
            {
                mName = value;
                OnPropertyChanged(nameof(Name));
            }
        }

        public virtual string BaseName
        {
            get { return Name; }
        }

        /// <summary>
        /// <para>The address of the device on the bus</para>
        /// </summary>
        public TTAdres Address { get; set; }

        #endregion Properties

        public event PropertyChangedEventHandler PropertyChanged;

        #region Public Properties

        public byte Centrale
        {
            get
            {
                return Address.CentralUnit;
            }
            set
            {
                Address.CentralUnit = value;
            }
        }

        #endregion Public Properties

        #region Public Properties

        public byte Fnc
        {
            get
            {
                return Address.mFnc;
            }
        }

        public short Load
        {
            get
            {
                return Address.mNr;
            }
            set
            {
                Address.mNr = value;
            }
        }

        #endregion Public Properties

        IAddressable IAddressableObject.Address
        {
            get
            {
                return Address;
            }
        }

        #region Public Methods

        /// <summary>
        /// Two devices are equal when their addresses are equal. A bare TTAdres also compares equal
        /// to the device at that address.
        /// </summary>
        public override bool Equals(object obj)
        {
            if (obj == null)
                return false;

            if (obj is TTDevice)
                return ((TTDevice)obj).Address.Equals(Address);

            return obj is TTAdres && obj.Equals(Address);
        }

        /// <summary>
        /// Must stay consistent with Equals, so the hash is taken from the address alone.
        /// </summary>
        public override int GetHashCode()
        {
            if (Address == null)
                return 0;

            return Address.GetHashCode();
        }

        #endregion Public Methods

        #region Abstract Methods

        public abstract object Clone();

        #endregion Abstract Methods

        #region Internal Methods

        internal virtual string GetLoadAsString()
        {
            return Address.mNr.ToString() ?? "";
        }

        #endregion Internal Methods

        #region Public Methods

        public virtual IEnumerable<TTFncSet> GetAllFunctionSets()
        {
            return new List<TTFncSet>();
        }

        public virtual IEnumerable<TTFncSet> GetAllOutputs()
        {
            return new List<TTFncSet>();
        }

        /// <summary>
        /// <para>Creates a new TTDevice of the same type</para>
        /// </summary>
        public TTDevice CreateCopy(short newLoad)
        {
            var clone = (TTDevice)Clone();
            clone.Address.mNr = newLoad;
            return clone;
        }

        /// <summary>
        /// <para>Gets the display string used in the ComboBox and DataGrids</para>
        /// </summary>
        /// <param name="addfunction">if true, adds a short version of the function that this device is in (DIM, SW, AUD, ...)</param>
        /// <param name="addNumber">if true, the current load gets added as well</param>
        /// <param name="tabel">Current projects table that contains this object. It's only needed in a few cases obviously</param>
        /// <returns></returns>
        public virtual string GetDisplayString(bool addfunction, bool addNumber, DoipTable tabel)
        {
            return (GetDisplayStringStart(addfunction, addNumber, tabel) + Name).TrimEnd();
        }

        #endregion Public Methods

        #region Protected Methods

        /// <summary>
        /// Pads the load to two digits and then to three characters. For example, 5 becomes " 05"
        /// and 123 stays "123".
        /// </summary>
        protected virtual string GetDisplayStringStart(bool addfunction, bool addNumber, DoipTable tabel)
        {
            var buff = "";

            if (addfunction)
            {
                try
                {
                    // If the function has no short name, the prefix is left out rather than
                    // failing.
                    buff = buff + tabel.ShortNames.FncShort[Fnc] + " ";
                }
                catch (Exception)
                {

                }
            }

            if (addNumber)
            {
                // The central unit's name is shown only when the project has more than one central
                // unit, and never for central unit 0.
                if (ShowCentralDisplayText() && tabel.Centrales.Count > 1 && Centrale != 0)
                {
                    buff = buff + CentralUnit.GetCentralUnitName(Centrale) + " ";
                }

                var tempLoad = GetLoadAsString();
                tempLoad = tempLoad.PadLeft(2, '0');
                tempLoad = tempLoad.PadLeft(3, ' ');
                buff += tempLoad;
                buff += "  ";
            }
            return buff;
        }

        #endregion Protected Methods

        #region Public Methods

        public virtual bool ShowCentralDisplayText()
        {
            return false;
        }

        public virtual SortItem GetSortItem(int key, int cen)
        {
            return new SortItem(Address.mFnc, Address.mNr, cen);
        }

        public virtual bool IsSingleRoomDevice()
        {
            return false;
        }

        #endregion Public Methods

        #region Internal Methods

        internal virtual List<CmbObject> GetActions()
        {
            return new List<CmbObject>();
        }

        #endregion Internal Methods

        #region Internal Methods

        internal virtual bool FunctionSetsAreTogglable()
        {
            return true;
        }

        #endregion Internal Methods

        #region Public Methods

        //virtual methods for the SpecificIconPanel functions
        public virtual string GetArrow(Actions action)
        {
            return "";
        }

        public virtual string GetImage(Actions action)
        {
            return "";
        }

        #endregion Public Methods

        #region Internal Methods

        /// <summary>
        /// <para>Method that updates the shortfunction</para>
        /// </summary>
        /// <param name="buttonNumber">Load of button that was chosen in FncSelector</param>
        /// <param name="centrale">Central of button that was chosen in FncSelector</param>
        /// <param name="oldFncSet">The previous function or fnc set that was used</param>
        /// <param name="newFncset">The newly selected function or fnc set</param>
        /// <param name="table">The doip table</param>
        internal virtual void UpdateButtonShortFunction(int buttonNumber, int centrale, TTFncSet oldFncSet, TTFncSet newFncset, DoipTable table)
        {
        }

        internal virtual void RemoveButtonShortFunction(int buttonNumber, int centrale, TTFncSet oldFncSet, DoipTable table)
        {
        }

        internal virtual void SetButtonShortFunction(int buttonNumber, int centrale, TTFncSet newFncset, DoipTable table)
        {
        }

        public virtual bool CanUseCoupledOledButtons(Actions act, bool shortFunction)
        {
            return false;
        }

        #endregion Internal Methods

        #region Protected Methods

        protected List<string> GetFunctionSetPrintTexts(TTFncSet fs, DoipTable table, int index)
        {
            FncSelector fsel = GetFunctionSelectorForPrinting(fs, table, index);
            return new List<string>
            {
                fsel.GetLevelString(),
                new ShortNames().FncShort[fs.mFnc],
                table.GetDisplayString(fs)
            };
        }

        protected FncSelector GetFunctionSelectorForPrinting(TTFncSet fs, DoipTable table, int index)
        {
            FncSelector fsel = new FncSelector();
            fsel.setTables(table);
            fsel.Function = this;
            fsel.setParentIndex(index);
            fsel.setFncSet(fs, -1, false, false);
            return fsel;
        }

        protected void OnPropertyChanged(string property)
        {
            if (PropertyChanged == null)
                return;

            PropertyChanged(this, new PropertyChangedEventArgs(property));
        }

        #endregion Protected Methods

        public virtual bool SearchDeviceInFunctionSets(int cen, int fnc, int ld)
        {
            return SearchDeviceInFunctionSets(GetAllFunctionSets(), cen, fnc, ld);
        }

        protected bool SearchDeviceInFunctionSets(IEnumerable<TTFncSet> functionSets, int cen, int fnc, int ld)
        {
            foreach (TTFncSet ttfs in functionSets)
            {
                if (SearchDeviceInFunctionSet(ttfs, cen, fnc, ld))
                {
                    return true;
                }
            }

            return false;
        }

        /// <summary>
        /// A cen of -1 matches any central unit.
        /// </summary>
        public bool SearchDeviceInFunctionSet(TTFncSet ttfs, int cen, int fnc, int ld)
        {
            if (ttfs.mFnc == fnc && ttfs.Load == ld && (ttfs.Centrale == cen || cen == -1))
            {
                return true;
            }

            return false;
        }
    }
}
