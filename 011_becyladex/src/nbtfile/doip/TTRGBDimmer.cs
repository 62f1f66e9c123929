/*
 * Models an RGB dimmer as three function sets, one each for red, green and blue, tagged "r", "g"
 * and "b". The constructors and UpdateCentralUnitAdress copy the device's central unit into all
 * three sets. Room and icon are saved as one "room;icon" option string and read back by
 * DeserializeNbtOptions. Clone and Print work on the three sets in a fixed order.
 */
using System;
using System.Collections.Generic;
using System.Text;
using be.cyladex.nbtbase.classes;
using be.cyladex.nbtbase.constants;
using be.cyladex.print.print;
using be.cyladex.resources.Resources;

namespace be.cyladex.nbtfile.doip
{
    public class TTRGBDimmer : TTRGBDimmerBase
    {
        public override string NbtType { get { return "1"; } } 
        /// <summary>
        /// Each colour starts with its own set built from the same arguments and tagged with its
        /// letter.
        /// </summary>
        private TTFncSet _rood = new TTFncSet(0x02, -1, 1, Actions.NEXT_DIM_STEP, 0x64, 0) { NbtType = "r"};
        public TTFncSet Rood
        {
            get { return _rood; }
            // The setter re-tags any set assigned to it, so cloned sets keep their colour letter,
            // and a null is stored untagged.
            set { _rood = value; if (_rood != null) { _rood.NbtType = "r"; } }
        }

        private TTFncSet _groen = new TTFncSet(0x02, -1, 1, Actions.NEXT_DIM_STEP, 0x64, 0) { NbtType = "g" };
        public TTFncSet Groen
        {
            get { return _groen; }
            set { _groen = value; if (_groen != null) { _groen.NbtType = "g"; }}
        }

        private TTFncSet _blauw = new TTFncSet(0x02, -1, 1, Actions.NEXT_DIM_STEP, 0x64, 0) { NbtType = "b" };
        public TTFncSet Blauw
        {
            get { return _blauw; }
            set { _blauw = value; if (_blauw != null) { _blauw.NbtType = "b"; } }
        }
        /// <summary>
        /// Both constructors copy the central unit into the three default sets.
        /// </summary>
        public TTRGBDimmer(byte cen, short nr, int room, int icon, string name)
            : base(cen, nr, room, icon, name)
        {
            Rood.Centrale = cen;
            Blauw.Centrale = cen;
            Groen.Centrale = cen;
        }

        public TTRGBDimmer(string name, Int16 nr, byte cen)
            : base(name, nr, cen)
        {
            Rood.Centrale = cen;
            Blauw.Centrale = cen;
            Groen.Centrale = cen;
        }

        /// <summary>
        /// The constructor creates fresh default sets. The initializer then swaps in clones of the
        /// current ones, and the setters re-tag them.
        /// </summary>
        public override object Clone()
        {
            return new TTRGBDimmer(
                Centrale,
                Address.mNr,
                Room,
                Icon,
                string.Copy(Name))
                {
                    Rood = Rood.Clone(),
                    Blauw = Blauw.Clone(),
                    Groen = Groen.Clone()
                };
        }

        /// <summary>
        /// "3;12" gives Room 3 and Icon 12. Empty entries are dropped, so ";12" gives Room 12 and
        /// leaves Icon unchanged. A non-numeric entry makes int.Parse throw.
        /// </summary>
        public override void DeserializeNbtOptions(DoipTable doipTalbe, string options)
        {
            var items = options.Split(new char[] {';'}, StringSplitOptions.RemoveEmptyEntries);
            if (items.Length > 0) Room = int.Parse(items[0]);
            if (items.Length > 1) Icon = int.Parse(items[1]);
        }

        public override IEnumerable<TTFncSet> GetAllFunctionSets()
        {
            return new List<TTFncSet>() { Rood, Groen, Blauw};
        }

        /// <summary>
        /// Produces the single "room;icon" string that DeserializeNbtOptions reads back.
        /// </summary>
        public override string[] GetSerializedNbtOptions()
        {
            return new string[]
            {
                string.Format("{0};{1}",
                this.Room,
                this.Icon)
            };
        }

        /// <summary>
        /// Keeps the device and all three colour sets on the same central unit.
        /// </summary>
        public override void UpdateCentralUnitAdress(byte centralUnit)
        {
            Centrale = centralUnit;
            Rood.Centrale = centralUnit;
            Groen.Centrale = centralUnit;
            Blauw.Centrale = centralUnit;
        }

        /// <summary>
        /// After the heading, prints one row each for red, green and blue with the colour label,
        /// function abbreviation and source address.
        /// </summary>
        public override void Print(PrintElement element, DoipTable tabel, int key, bool extended, int page)
        {
            ShortNames shorts = new ShortNames();
            System.Resources.ResourceManager manager = new System.Resources.ResourceManager("be.cyladex.resources.NBTRes.ProSoftRes", typeof(ProsoftNames).Assembly);

            string str = GetDisplayString(true, true, tabel);
            element.AddText(str, 4, 1);
                    element.AddBlankLine(6);
            element.AddText(
                new string[] {
                    manager.GetString("RED"),
                    shorts.FncShort[Rood.mFnc],
                    tabel.GetDisplayString(Rood.GetSourceAdres(),false,true)
                }, new int[] { 10, 100, 140 }, 3);
            element.AddText(
                new string[] { 
                    manager.GetString("GREEN"),
                    shorts.FncShort[Groen.mFnc],
                    tabel.GetDisplayString(Groen.GetSourceAdres(),false,true)
                }, new int[] { 10, 100, 140 }, 3);
            element.AddText(
                new string[] { 
                    manager.GetString("BLUE"),
                    shorts.FncShort[Blauw.mFnc],
                     tabel.GetDisplayString(Blauw.GetSourceAdres(),false,true)
                }, new int[] { 10, 100, 140 }, 3);
        }
    }
}
