/*
 * Holds a device at function number 26 with a list of tunable-white function sets and a list of
 * sinus curve configuration items. Each item serializes through its own GetSerializedNbtOptions,
 * and this class prefixes every resulting line with "c;" and the item's index.
 * DeserializeNbtOptions strips that prefix and appends one new item per line. Items are therefore
 * restored in the order the lines arrive, not by the written index.
 */
namespace be.cyladex.nbtfile.doip
{
    using System;
    using System.Collections.Generic;
    using System.Linq;
    using be.cyladex.nbtbase.classes;
    using be.cyladex.nbtbase.constants;
    using be.cyladex.nbtfile.doip.CurveConfiguration;
    using be.cyladex.nbtfile.interfaces;

    public class TTDaylightSinusCurveFunction : TTDevice, INbtOptionsSerializable   
    {
        public TTDaylightSinusCurveFunction(string name, byte cen , short load) : base(name, new TTAdres(cen, 26, load))
        {
            this.ConfigurationGenerator = new SinusCurveConfiguratorGenerator();
            // CurveType has a private setter, so every instance, including clones, carries "sin".
            this.CurveType = "sin";
        }

        public SinusCurveConfiguratorGenerator ConfigurationGenerator { get; set; }
        
        public List<SinusCurveConfigurationItem> ConfigurationItems
        {
            get 
            { 
                return this._configurationItems; 
            }

            set
            { 
                this._configurationItems = value; 
            }
        }
        public List<TTFncSet> TunableWhiteFunctions
        {
            get 
            { 
                return this._tunableWhiteFunctions; 
            } 
        }

        private string _curveType;

        private List<TTFncSet> _tunableWhiteFunctions = new List<TTFncSet>();

        private List<SinusCurveConfigurationItem> _configurationItems = new List<SinusCurveConfigurationItem>();

        public string CurveType
        {
            get 
            { 
                return this._curveType; 
            }
            private set 
            { 
                this._curveType = value; 
            }
        }

        /// <summary>
        /// Clone does not carry this flag over.
        /// </summary>
        public bool IsDefault { get; set; }

        public override IEnumerable<TTFncSet> GetAllFunctionSets()
        {
            return TunableWhiteFunctions;
        }

        public override object Clone()
        {
            TTDaylightSinusCurveFunction daylightSinusCurve = new TTDaylightSinusCurveFunction(this.Name, this.Address.CentralUnit, this.Address.mNr);
            // Copies only the references in the list, so the copy and the original share the same
            // TTFncSet objects; configuration items, by contrast, are cloned.
            daylightSinusCurve.TunableWhiteFunctions.AddRange(this.TunableWhiteFunctions);
            daylightSinusCurve.ConfigurationItems = new List<SinusCurveConfigurationItem>();
            daylightSinusCurve.ConfigurationItems.AddRange(this.ConfigurationItems.Select(x => (SinusCurveConfigurationItem)x.Clone()));
            
            return daylightSinusCurve;
        }

        public string[] GetSerializedNbtOptions()
        {
            List<string> items = new List<string>();
            
            for (int i = 0; i < this.ConfigurationItems.Count; i++)
            {
                foreach (string conf in this.ConfigurationItems[i].GetSerializedNbtOptions())
                {
                    // For example, item 0 returning "x;y" yields "c;0;x;y"; an item that returns
                    // several lines gives several options with the same index.
                    string option = "c;" + i.ToString() + ";" + conf;
                    items.Add(option);
                }
            }

            return items.ToArray();
        }

        public void DeserializeNbtOptions(DoipTable table, string options)
        {
            // Lines without the "c;" prefix are ignored. Skip(2) drops the prefix and the index
            // and rejoins the rest with semicolons. "c;0;" leaves an empty string, while "c;0"
            // leaves nothing, and Aggregate on an empty sequence throws InvalidOperationException.
            if (options.StartsWith("c;"))
            {
                var conf = new SinusCurveConfigurationItem();
                var optionString = options.Split(new char[] { ';' }).Skip(2).Aggregate((x, y) => x + ";" + y);

                conf.DeserializeNbtOptions(table, optionString);
                this.ConfigurationItems.Add(conf);
            }
        }

        public static int GenerateLookUpKey(byte centralUnit, int load)
        {
            // Uses the same bit packing as the other devices with function 26; for example, unit 1
            // and load 3 give 0x011A0003.
            return (centralUnit << 24 | 26 << 16 | load);
        }
    }
}
