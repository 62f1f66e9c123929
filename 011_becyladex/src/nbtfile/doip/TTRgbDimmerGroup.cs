/*
 * Groups RGB dimmers under a screen address whose function is fixed at 41. Output queries build a
 * new "r"-tagged set for each non-null dimmer, and room and icon round-trip as a "room;icon"
 * options string. GenerateLookUpKey produces the same value GetHashCode gives for a group with
 * that number.
 */
using System.Collections.Generic;
using System.Linq;
using be.cyladex.nbtbase.classes;
using be.cyladex.nbtbase.constants;
using be.cyladex.nbtfile.doip.Extensions;
using be.cyladex.nbtfile.interfaces;

namespace be.cyladex.nbtfile.doip
{
    public class TTRgbDimmerGroup : TTScreenDevice, INbtOptionsSerializable, IGroup
    {
        private List<TTRGBDimmerBase> _rgbDimmers = new List<TTRGBDimmerBase>();
        private List<TTFncSet> _rgbDimmersAsFncSet = new List<TTFncSet>();
        public TTRgbDimmerGroup(string name, byte cen, short load) : base(name, new TTAdres(cen, 41, load), 0, 0)
        {

        }

        public List<TTRGBDimmerBase> RgbDimmers => _rgbDimmers;
        public List<TTFncSet> RgbDimmersAsFncSet => _rgbDimmersAsFncSet;

        public override IEnumerable<TTFncSet> GetAllFunctionSets()
        {
            // Each set is a new object holding only the dimmer's function, load and central unit,
            // and null entries are skipped.
            return RgbDimmers.Where(x => x != null).Select(x => new TTFncSet(x.Fnc, x.Load, x.Centrale) { NbtType = "r" }).ToList();
        }

        public override int GetHashCode()
        {
            return this.Address.mFnc << 16 | this.Address.mNr;
        }

        public static int GenerateLookUpKey(byte centralUnit, int load)
        {
            // With load 5 the key is 41 × 65536 + 5 = 2686981, equal to GetHashCode for group
            // number 5.
            return 41 << 16 | load;
        }

        public override object Clone()
        {
            var rgbDimmerGroup = new TTRgbDimmerGroup(Name, Address.CentralUnit, Address.mNr) { Room = Room, Icon = Icon };
            // The clone shares the dimmer objects and starts with an empty RgbDimmersAsFncSet.
            rgbDimmerGroup.RgbDimmers.AddRange(this.RgbDimmers);
            return rgbDimmerGroup;
        }



        public override bool CanUseCoupledOledButtons(Actions act, bool shortFunction)
        {
            // Coupled OLED buttons are refused for every action.
            return false;
        }

        public string[] GetSerializedNbtOptions()
        {
            return new string[] { $"{Room};{Icon}" };
        }

        public void DeserializeNbtOptions(DoipTable table, string options)
        {
            // Empty fields are dropped before counting, so "4;2" sets Room 4 and Icon 2, while a
            // non-numeric field makes int.Parse throw.
            var splitted = options.Split(new[] { ';' }, System.StringSplitOptions.RemoveEmptyEntries);
            if (splitted.Length >= 1) Room = int.Parse(splitted[0]);
            if (splitted.Length >= 2) Icon = int.Parse(splitted[1]);
        }

        public override IEnumerable<TTFncSet> GetAllOutputs()
        {
            return GetAllFunctionSets();
        }

        public override bool ShowCentralDisplayText()
        {
            return true;
        }
    }
}
