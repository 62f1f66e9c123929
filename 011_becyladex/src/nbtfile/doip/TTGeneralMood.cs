/*
 * Models a general mood (a screen device whose address uses function code 10) as function sets
 * grouped by output kind: relay, dimmer, motor level, tunable white and RGB lists, plus a keyed
 * dictionary of extra functions. Clear and ClearForSplit empty or trim these collections, and
 * Clone deep-copies them. GetAllFunctionSets and the address-based lookups search all groups
 * together. Print walks each group in turn and writes one row per set, sorted by source central
 * unit and then number. The level and speed helpers turn stored values into display text through
 * the GMDForm resources.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Resources;
using be.cyladex.nbtbase.classes;
using be.cyladex.nbtbase.constants;
using be.cyladex.nbtbase.interfaces;
using be.cyladex.nbtbase.usercontrols;
using be.cyladex.nbtfile.doip.ActionProvider;
using be.cyladex.nbtfile.doip.Extensions;
using be.cyladex.print.print;
using be.cyladex.resources.Resources;

namespace be.cyladex.nbtfile.doip
{
    public class TTGeneralMood : TTScreenDevice, System.ICloneable, IPrintable
    {
        /// <summary>
        /// The print layer can rely on a mood always fitting on one page.
        /// </summary>
        public int RequiredPages => 1;

        /// <summary>
        /// Nothing else in this class reads or writes this list: Clear, ClearForSplit, Clone and
        /// Print all leave it out.
        /// </summary>
        private List<TTFncSet> _partialGeneralMoods = new List<TTFncSet>();

        public List<TTFncSet> PartialGeneralMoods
        {
            get { return _partialGeneralMoods; }
            set { _partialGeneralMoods = value;}
        }

        private List<TTFncSet> _relayFunctionSets = new List<TTFncSet>();

        public List<TTFncSet> RelayFunctionSets
        {
            get { return _relayFunctionSets; }
            set { _relayFunctionSets = value;}
        }
        private List<TTFncSet> _dimmerFunctionSets = new List<TTFncSet>();

        public List<TTFncSet> DimmerFunctionSets
        {
            get { return _dimmerFunctionSets; }
            set { _dimmerFunctionSets = value;}
        }
        private List<TTFncSet> _motorLevelFunctionSets = new List<TTFncSet>();

        public List<TTFncSet> MotorLevelFunctionSets
        {
            get { return _motorLevelFunctionSets; }
            set { _motorLevelFunctionSets = value;}
        }
        private List<TTFncSet> _tunableWhiteFunctionSets = new List<TTFncSet>();

        public List<TTFncSet> TunableWhiteFunctionSets
        {
            get { return _tunableWhiteFunctionSets; }
            set { _tunableWhiteFunctionSets = value;}
        }
        private List<TTFncSet> _rgbFunctionSets = new List<TTFncSet>();

        public List<TTFncSet> RgbFunctionSets
        {
            get { return _rgbFunctionSets; }
            set { _rgbFunctionSets = value;}
        }
        /// <summary>
        /// Keyed by slot index; the constructor fills slots 0 to 9, but Clear can leave the
        /// dictionary empty.
        /// </summary>
        private Dictionary<int, TTFncSet> _extfncs = new Dictionary<int, TTFncSet>();

        public Dictionary<int, TTFncSet> Extfncs
        {
            get { return _extfncs; }
            set { _extfncs = value;}
        }

        /// <summary>
        /// The base address is built as (cen, 10, nr), so Address.mFnc is 10 for every mood, which
        /// GenerateLookUpKey relies on.
        /// </summary>
        public TTGeneralMood(string name, byte cen, short nr) : base(name, new TTAdres(cen, 10, nr), 0, 0)
        {
            // Every extra slot starts as its own clone of the empty set, so editing one slot never
            // changes another or TTFncSet.Empty itself.
            for (int i = 0; i < 10; i++)
            {
                _extfncs[i] = TTFncSet.Empty.Clone();
                _extfncs[i].NbtType = "e";
            }
        }

        /// <summary>
        /// Extfncs is emptied rather than reset, so after this Print lists no extra functions and
        /// Clone falls back to the constructor's ten default slots.
        /// </summary>
        public void Clear()
        {
            RelayFunctionSets.Clear();
            DimmerFunctionSets.Clear();
            MotorLevelFunctionSets.Clear();
            TunableWhiteFunctionSets.Clear();
            RgbFunctionSets.Clear();
            Extfncs.Clear();
        }
        
        
        /// <summary>
        /// Keeps only the sets whose Centrale is 0 and drops those tied to any other central unit,
        /// in every list and in Extfncs.
        /// </summary>
        public void ClearForSplit()
        {
            RelayFunctionSets.RemoveAll(x=>x.Centrale != 0);
            DimmerFunctionSets.RemoveAll(x=>x.Centrale != 0);
            MotorLevelFunctionSets.RemoveAll(x=>x.Centrale != 0);
            TunableWhiteFunctionSets.RemoveAll(x=>x.Centrale != 0);
            RgbFunctionSets.RemoveAll(x=>x.Centrale != 0);
            // ToList takes a snapshot first, because removing keys from a Dictionary while
            // enumerating it throws InvalidOperationException.
            foreach (var item in Extfncs.Where(x=>x.Value.Centrale != 0).ToList())
            {
                Extfncs.Remove(item.Key);
            }
        }

        public void SetCentralUnit(byte cu)
        {
            Address.CentralUnit = cu;
        }

        public override object Clone()
        {
            // The constructor gives the clone ten default extra slots, and the loop below
            // overwrites only the keys this mood has. A mood cleared with Clear therefore clones
            // back to ten defaults.
            TTGeneralMood clone = new TTGeneralMood(Name, Centrale, Address.mNr);
            clone.Icon = Icon;
            clone.Room = Room;
            // Each set is cloned so that edits to the copy leave this mood's lists unchanged.
            // PartialGeneralMoods is not copied, so the clone starts with an empty list.
            clone.RelayFunctionSets = RelayFunctionSets.Select(x => x.Clone()).ToList();
            clone.DimmerFunctionSets = DimmerFunctionSets.Select(x => x.Clone()).ToList();
            clone.MotorLevelFunctionSets = MotorLevelFunctionSets.Select(x => x.Clone()).ToList();
            clone.TunableWhiteFunctionSets = TunableWhiteFunctionSets.Select(x => x.Clone()).ToList();
            clone.RgbFunctionSets = RgbFunctionSets.Select(x => x.Clone()).ToList();
            foreach (KeyValuePair<int, TTFncSet> x in Extfncs)
            {
                clone.Extfncs[x.Key] = x.Value.Clone();
            }
            return clone;
        }

        /// <summary>
        /// Union removes duplicates and keeps first-seen order. Extra sets with a non-zero mFnc
        /// come first, then the five typed lists. The final Union adds the remaining extra sets,
        /// those with mFnc 0, at the end.
        /// </summary>
        public override IEnumerable<TTFncSet> GetAllFunctionSets()
        {
            return Extfncs.Values.Where(x => x.mFnc != 0).Union(RelayFunctionSets)
                .Union(DimmerFunctionSets).Union(MotorLevelFunctionSets).Union(TunableWhiteFunctionSets).Union(RgbFunctionSets).Union(Extfncs.Values).ToList();
        }

        /// <summary>
        /// centralUnit is ignored and the function code is fixed at 10. For example, load 5 gives
        /// (10 &lt;&lt; 16) | 5 = 655365, the same value GetHashCode yields for a mood with mNr 5.
        /// </summary>
        public static int GenerateLookUpKey(byte centralUnit, int load)
        {
            return (10 << 16) | load;
        }

        /// <summary>
        /// Packs the function code into the high 16 bits and the number into the low bits. For
        /// example, mFnc 10 and mNr 3 give 655363.
        /// </summary>
        public override int GetHashCode()
        {
            return Address.mFnc << 16 | Address.mNr;
        }
        
        public override IEnumerable<TTFncSet> GetAllOutputs()
        {
            return GetAllFunctionSets();
        }

        /// <summary>
        /// Writes the mood name and then each group as rows of level text and source address
        /// display string, separated by blank lines. The sections print in the same order as the
        /// groups are declared.
        /// </summary>
        public void Print(PrintElement element, DoipTable tabel, int key, bool extended, int page)
        {
            ResourceManager gmdFormResources = (new ResourceManager("be.cyladex.resources.Resources.GMDForm", typeof(ProsoftNames).Assembly));

            var names = new ShortNames();

            //Naam
            string name = GetDisplayString(true, true, tabel);
            element.AddText(name, 4, 1);

            element.AddBlankLine(6);

            //Relays

            foreach (var item in RelayFunctionSets.OrderBy(x => x.GetSourceAdres().CentralUnit)
                .ThenBy(x => x.GetSourceAdres().mNr))
            {
                // Each row has two columns of width 10 and 80: the level text first, then the
                // source address display string.
                element.AddText(new[]
                    {
                        GetLevelString(item.Lvl, gmdFormResources),
                        tabel.GetDisplayString(item.GetSourceAdres(), false, true)
                    }, new int[] {10, 80},
                    3);
            }

            element.AddBlankLine(6);

            //Dimbare Relays
            foreach (var item in DimmerFunctionSets.OrderBy(x => x.GetSourceAdres().CentralUnit)
                .ThenBy(x => x.GetSourceAdres().mNr))
            {
                element.AddText(new[]
                    {
                        GetLevelString(item.Lvl, gmdFormResources),
                        tabel.GetDisplayString(item.GetSourceAdres(), false, true)
                    }, new int[] {10, 80},
                    3);
            }

            element.AddBlankLine(6);

            //Motor
            foreach (var item in MotorLevelFunctionSets.OrderBy(x => x.GetSourceAdres().CentralUnit)
                .ThenBy(x => x.GetSourceAdres().mNr))
            {
                // Motor rows use GetMtrLevelString, so level 0 prints as "0%" rather than the OFF
                // text that other groups show.
                element.AddText(new[]
                    {
                        GetMtrLevelString(item.Lvl, gmdFormResources),
                        tabel.GetDisplayString(item.GetSourceAdres(), false, true)
                    }, new int[] {10, 80},
                    3);
            }

            element.AddBlankLine(6);
            //Tunable white
            foreach (var item in TunableWhiteFunctionSets.OrderBy(x => x.GetSourceAdres().CentralUnit)
                .ThenBy(x => x.GetSourceAdres().mNr))
            {
                element.AddText(new[]
                    {
                        GetLevelString(item.Lvl, gmdFormResources),
                        tabel.GetDisplayString(item.GetSourceAdres(), false, true)
                    }, new int[] {10, 80},
                    3);
            }

            element.AddBlankLine(6);
            //RGB
            foreach (var item in RgbFunctionSets.OrderBy(x => x.GetSourceAdres().CentralUnit)
                .ThenBy(x => x.GetSourceAdres().mNr))
            {
                element.AddText(new[]
                    {
                        GetLevelString(item.Lvl, gmdFormResources),
                        tabel.GetDisplayString(item.GetSourceAdres(), false, true)
                    }, new int[] {10, 80},
                    3);
            }
            
            element.AddBlankLine(6);
            element.AddText(gmdFormResources.GetString(""),3,10);
            // All extra slots are printed, including unused ones. The constructor's ten defaults
            // therefore produce ten rows unless the slots were removed.
            foreach (var item in Extfncs.Values.OrderBy(x => x.GetSourceAdres().CentralUnit)
                .ThenBy(x => x.GetSourceAdres().mNr))
            {
                // The level text for an extra function comes from a fresh FncSelector bound to
                // this table and set, not from GetLevelString. The short function name is looked
                // up by mFnc.
                var sel = new FncSelector();
                sel.setTables(tabel);
                sel.setFncSet(item, -1, false, false);
                element.AddText(new[]
                    {
                        sel.GetLevelString(),
                        names.FncShort[item.mFnc],
                        tabel.GetDisplayString(item.GetSourceAdres(), false, true)
                    }, new int[] {10, 80, 120, 5},
                    3);
            }

            element.AddBlankLine();
        }

        public Tuple<int, string> GetLevelString(TTAdres address, ResourceManager gmdFormResources)
        {
            // Groups are searched in order relay, dimmer, motor, tunable white, RGB, extra, and
            // the first set whose source address equals the argument wins.
            var fncSet = RelayFunctionSets.Union(DimmerFunctionSets).Union(MotorLevelFunctionSets)
                .Union(TunableWhiteFunctionSets).Union(RgbFunctionSets).Union(Extfncs.Values)
                .FirstOrDefault(x => x.GetSourceAdres().Equals(address));

            if (fncSet == null)
            {
                // 254 matches the Uncoupled case in both string helpers, so callers get the same
                // marker value and text for an address that no set refers to.
                return new Tuple<int, string>(254, gmdFormResources.GetString("Uncoupled"));
            }
            
            var result = fncSet.Lvl;
            // Motor and motor-choice sets keep their raw Lvl and use the motor formatting, which
            // shows 0 as a percentage.
            if (fncSet.GetSourceAdres().mFnc == (int) Actions.Motor ||
                fncSet.GetSourceAdres().mFnc == (int) Actions.MotorChoice)
            {
                return new Tuple<int, string>(result, GetMtrLevelString(result, gmdFormResources));
            }

            if (fncSet.GetSourceAdres().mFnc == (int) Actions.TunableWhite)
            {
                // For tunable white, the number shown is the brightness from GetBrightnessFor, not
                // Lvl.
                result = fncSet.GetBrightnessFor();
            }

            return new Tuple<int, string>(result, GetLevelString(result, gmdFormResources));
        }

        /// <summary>
        /// Returns Opt with the texts of both additional properties, formatted as dimmer values and
        /// joined as "first / second". Unmatched or motor addresses give (0, "-/-").
        /// </summary>
        public Tuple<int, string> GetSpeedString(TTAdres address, ITranslationResourceService translation)
        {
            var fncSet = RelayFunctionSets.Union(DimmerFunctionSets).Union(MotorLevelFunctionSets)
                .Union(TunableWhiteFunctionSets).Union(RgbFunctionSets).Union(Extfncs.Values)
                .FirstOrDefault(x => x.GetSourceAdres().Equals(address));

            if (fncSet == null)
            {
                return new Tuple<int, string>(0, "-/-");
            }
            
            var result = fncSet.Opt;
            if (fncSet.GetSourceAdres().mFnc == (int) Actions.Motor ||
                fncSet.GetSourceAdres().mFnc == (int) Actions.MotorChoice)
            {
                return new Tuple<int, string>(0, "-/-");
            }
            // A throwaway TTDimmer is passed so that ActionProvider formats the values as it would
            // for a dimmer, whatever kind of set was found.
            var text = ActionProvider.ActionProvider.Instance.GetTextForValue(new TTDimmer("",0 ,0, 0), 
                Actions.Dimmer, ActionProvider.ActionProvider.Instance.GetValue(fncSet, AdditionalProperties.AdditionalProperty1), 
            AdditionalProperties.AdditionalProperty1, translation, null);
            var text2 = ActionProvider.ActionProvider.Instance.GetTextForValue(new TTDimmer("",0 ,0, 0), 
                Actions.Dimmer, ActionProvider.ActionProvider.Instance.GetValue(fncSet, AdditionalProperties.AdditionalProperty2), 
                AdditionalProperties.AdditionalProperty2, translation, null);

            return new Tuple<int, string>(result, text+ " / "+ text2);
        }

        /// <summary>
        /// 0 maps to OFF, both 100 and 255 map to ON, and 254 maps to Uncoupled. Any other value
        /// prints as a percentage, so 50 becomes "50%".
        /// </summary>
        public string GetLevelString(int lvl, ResourceManager gmdFormResources)
        {
            if (lvl == 0)
            {
                return gmdFormResources.GetString("OFF");
            }
            if (lvl == 100)
            {
                return gmdFormResources.GetString("ON");
            }
            if (lvl == 255)
            {
                return gmdFormResources.GetString("ON");
            }
            if (lvl == 254)
            {
                return gmdFormResources.GetString("Uncoupled");
            }
            return lvl + "%";
        }

        /// <summary>
        /// Only 254 is special here; 0 gives "0%" and 100 gives "100%".
        /// </summary>
        public string GetMtrLevelString(int lvl, ResourceManager gmdFormResources)
        {
            if (lvl == 254)
            {
                return gmdFormResources.GetString("Uncoupled");
            }
            return lvl + "%";
        }
    }
}
