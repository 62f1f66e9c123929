/*
 * Models a regime whose RegimeType picks its UI order, localized names, load code and category.
 * Custom and the five built-in types (Automatic, WorkDay, Weekend, PresenceSimulation, None) get
 * fixed entries, and any other type falls back to the address or base behaviour. GetScreenBytes
 * builds the screen record in a fixed order: address, icon, options, then UTF-16 name. Actions
 * holds the function sets this regime reports.
 */
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using System.Resources;
using System.Text;
using be.cyladex.nbtbase.classes;
using be.cyladex.nbtbase.constants;
using be.cyladex.nbtfile.interfaces;
using be.cyladex.print.print;
using be.cyladex.resources.NBTRes;
using be.cyladex.resources.Resources;

namespace be.cyladex.nbtfile.doip
{
    /// <summary>
    /// Represents a CylaDex regime
    /// </summary>
    public class TTRegime : TTScreenDevice, ISupportedOperationsDevice
    {
        /// <summary>
        /// The actions for this <see cref="TTRegime"/>
        /// </summary>
        public List<TTFncSet> Actions { get; set; }
        /// <summary>
        /// The type of regime defines the behaviour fo the device
        /// </summary>
        public RegimeType RegimeType { get; set; }
        /// <summary>
        /// Defines if this device cam be toggled
        /// </summary>
        public bool Toggle { get; set; }
        /// <summary>
        /// The supported operations for this device
        /// </summary>
        public DeviceSupportedOperationsType SupportedOperations => Toggle ? DeviceSupportedOperationsType.Toggle : DeviceSupportedOperationsType.Press;

        public short UiOrder
        {
            get
            {
                // The built-in types sort as Automatic 1, WorkDay 2, Weekend 3, PresenceSimulation
                // 4, None 5.
                switch (RegimeType)
                {
                    case RegimeType.Automatic:
                        return 1;
                    case RegimeType.None:
                        return 5;
                    case RegimeType.PresenceSimulation:
                        return 4;
                    case RegimeType.WorkDay:
                        return 2;
                    case RegimeType.Weekend:
                        return 3;
                    default:
                        // Custom and any other type sort by address number, so a custom regime at
                        // number 12 gets order 12.
                        return Address.mNr;
                }
            }
        }

        /// <summary>
        /// This manager reads the Pentus resource set for the plain screen names. The Servus set
        /// further down supplies the TFT names.
        /// </summary>
        private static ResourceManager _resourceManager = new ResourceManager(typeof(ProsoftNames).Namespace + ".Pentus", typeof(ProsoftNames).Assembly);

        public override string GetScreenName(CultureInfo cultureInfo = null)
        {
            // A null culture makes ResourceManager use the current UI culture. The types listed
            // here return a fixed resource key and ignore Name.
            switch (this.RegimeType)
            {
                case RegimeType.Custom:
                    return _resourceManager.GetString("CUSTOM", cultureInfo);
                case RegimeType.Automatic:
                    return _resourceManager.GetString("AUTOMATIC", cultureInfo);
                case RegimeType.None:
                    return _resourceManager.GetString("NONE", cultureInfo);
                case RegimeType.PresenceSimulation:
                    return _resourceManager.GetString("PRES_SIMULATION", cultureInfo);
                case RegimeType.WorkDay:
                    return _resourceManager.GetString("WORKDAY", cultureInfo);
                case RegimeType.Weekend:
                    return _resourceManager.GetString("WEEKEND", cultureInfo);
                default:
                    // Any type not listed above falls back to the base screen name.
                    return base.GetScreenName(cultureInfo);
            }
        }

        public short GetG2Load()
        {
            // Each type maps to its own load code in the screen address. A type not listed gets 0,
            // the same code as Automatic.
            switch (this.RegimeType)
            {
                case RegimeType.Custom:
                    return 0x5;
                case RegimeType.Automatic:
                    return 0x0;
                case RegimeType.None:
                    return 0x04;
                case RegimeType.PresenceSimulation:
                    return 0x03;
                case RegimeType.WorkDay:
                    return 0x01;
                case RegimeType.Weekend:
                    return 0x02;
                default:
                    return 0;
            }
        }

        public TTRegime(TTAdres adres, string name, bool toggle) : base(name, adres, 0, 13)
        {
            Actions = new List<TTFncSet>();
            Toggle = toggle;
        }

        public override object Clone()
        {
            // The address and every action are cloned, so editing the clone leaves this regime
            // untouched. Toggle, RegimeType, Room and Icon are copied as values.
            return new TTRegime((TTAdres)this.Address.Clone(), Name, Toggle) { Actions = this.Actions.Select(x => x.Clone()).ToList(), RegimeType = RegimeType, Room = Room, Icon = Icon};
        }

        public override int GetHashCode()
        {
            // The ushort cast keeps a negative number from spreading into the function bits. For
            // example, function 3 with number -1 gives (3 << 16) | 0xFFFF = 262143, not -1.
            return this.Address.mFnc << 16 | (ushort)this.Address.mNr;
        }

        public override IEnumerable<TTFncSet> GetAllFunctionSets()
        {
            // The live Actions list is returned, so callers that modify it change this regime.
            return Actions;
        }


        internal override List<byte> GetScreenBytes(bool demo, CultureInfo cultureInfo = null)
        {
            var screenBytes = new List<byte>();
            // The address always uses central unit 0 and swaps the real number for the type's load
            // code. A WorkDay regime therefore writes load 1 whatever its own number is.
            screenBytes.AddRange(new TTAdres(0, Address.mFnc, GetG2Load()).GetScreenBytes());
            // The icon is converted to a screen icon number and truncated to one byte.
            screenBytes.Add((byte)ProsoftClass.GetScreenIconNr(Icon, 0x33, true, 0x33));
            // BitConverter writes the option short as two bytes in the machine's byte order.
            screenBytes.AddRange(BitConverter.GetBytes(GetScreenOptionShort(demo)));
            // The name comes last, so its length decides the total record size.
            screenBytes.AddRange(GetScreenNameBytes(cultureInfo));
            return screenBytes;
        }

        public override string GetDisplayString(bool addfunction, bool addNumber, DoipTable tabel)
        {
            // TrimEnd strips trailing whitespace, so an empty Name leaves only the trimmed prefix.
            var str = GetDisplayStringStart(addfunction, addNumber, tabel) + this.Name;
            return str.TrimEnd();
        }

        private static ResourceManager _resourceMan = new ResourceManager(typeof(ProsoftNames).Namespace + ".Servus", typeof(ProsoftNames).Assembly);

        /// <summary>
        /// Encoding.Unicode produces UTF-16 little-endian bytes, two per character for common text.
        /// </summary>
        protected override IEnumerable<byte> GetScreenNameBytes(CultureInfo cultureInfo = null)
        {
            switch (RegimeType)
            {
                case RegimeType.Custom:
                    return Encoding.Unicode.GetBytes(_resourceMan.GetString("CUSTOM_TFT", cultureInfo));
                case RegimeType.Automatic:
                    return Encoding.Unicode.GetBytes(_resourceMan.GetString("AUTOMATIC_TFT", cultureInfo));
                case RegimeType.None:
                    return Encoding.Unicode.GetBytes(_resourceMan.GetString("NONE_TFT", cultureInfo));
                case RegimeType.PresenceSimulation:
                    return Encoding.Unicode.GetBytes(_resourceMan.GetString("PRES_SIMULATION_TFT", cultureInfo));
                case RegimeType.WorkDay:
                    return Encoding.Unicode.GetBytes(_resourceMan.GetString("WORKDAY_TFT", cultureInfo));
                case RegimeType.Weekend:
                    return Encoding.Unicode.GetBytes(_resourceMan.GetString("WEEKEND_TFT", cultureInfo));
                default:
                    // Other types send their own Name instead of a resource string.
                    return Encoding.Unicode.GetBytes(Name);
            }
        }
        public override int GetCategory()
        {
            var regime = this.RegimeType;
            // Only the five built-in types go to category 0. Custom and any other type use the
            // base category.
            if (regime == RegimeType.None || regime == RegimeType.PresenceSimulation || regime == RegimeType.Automatic || regime == RegimeType.WorkDay || regime == RegimeType.Weekend)
                return 0;
            else
                return base.GetCategory();
        }
    }
}
