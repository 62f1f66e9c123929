/*
 * DALI RGB dimmer on the RGB base at function code 217, exposing a single function set tagged "d".
 * Its NBT options hold room and icon as "room;icon". Clone, GetAllFunctionSets and Print all reach
 * that set through the DaliDimmer property.
 */
using System;
using System.Collections.Generic;
using System.Resources;
using System.Text;
using be.cyladex.nbtbase.classes;
using be.cyladex.nbtbase.constants;
using be.cyladex.print.print;
using be.cyladex.resources.Resources;

namespace be.cyladex.nbtfile.doip {
    /// <summary>
    /// Creates the DALI RGB dimmer, it contains 1 DALI Load command.
    /// </summary>
    public class TTDaliRGBDimmer : TTRGBDimmerBase {

        public override string NbtType => "2";

        private TTFncSet _daliDimmer = new TTFncSet(2, -1, 1, Actions.SetVal, 100, 0) { NbtType = "d" };
        public TTFncSet DaliDimmer {
            get => _daliDimmer;
            // Any set assigned here has its tag forced to "d", so clones and replacements keep the
            // right tag. A null value is stored as is.
            set {
                _daliDimmer = value;
                if (_daliDimmer != null) {
                    _daliDimmer.NbtType = "d";
                }
            }
        }

        public TTDaliRGBDimmer(byte cen, short nr, int room, int icon, string name) : base(cen, nr, room, icon, name) {
            _daliDimmer.Centrale = cen;
        }

        public TTDaliRGBDimmer(string name, short nr, byte cen) : base(name, nr, cen) {
            _daliDimmer.Centrale = cen;
        }
        public TTDaliRGBDimmer(string name, short nr, byte cen, byte fnc, short loadNr, byte loadCnt) : base(name, nr, cen) {
            _daliDimmer.Centrale = cen;
            _daliDimmer = new TTFncSet(fnc, loadNr, loadCnt) { NbtType = "d" };
        }

        /// <summary>
        /// The five-argument constructor rebuilds name, number, room and icon. The initializer then
        /// swaps the default set for a deep clone of this one.
        /// </summary>
        public override object Clone() {
            return new TTDaliRGBDimmer(Centrale, Address.mNr, Room, Icon, string.Copy(Name)) {
                DaliDimmer = DaliDimmer.Clone()
            };
        }

        /// <summary>
        /// Example: "3;7" sets Room 3 and Icon 7, while "3" sets only Room. Because empty fields
        /// are dropped, ";7" sets Room to 7. A non-numeric token makes int.Parse throw.
        /// </summary>
        public override void DeserializeNbtOptions(DoipTable doipTalbe, string options) {
            string[] tokens = options.Split(new[] { ';' }, StringSplitOptions.RemoveEmptyEntries);
            if (tokens.Length != 0) {
                Room = int.Parse(tokens[0]);
            }

            if (tokens.Length > 1) {
                Icon = int.Parse(tokens[1]);
            }
        }

        public override IEnumerable<TTFncSet> GetAllFunctionSets() {
            return new List<TTFncSet>() { DaliDimmer };
        }

        /// <summary>
        /// Produces the single "room;icon" string that DeserializeNbtOptions reads back.
        /// </summary>
        public override string[] GetSerializedNbtOptions() {
            return new [] { $"{Room};{Icon}" };
        }

        /// <summary>
        /// The device and its function set are updated together so that both carry the new unit.
        /// </summary>
        public override void UpdateCentralUnitAdress(byte centralUnit) {
            Centrale = centralUnit;
            DaliDimmer.Centrale = centralUnit;
        }

        public override bool CanUseCoupledOledButtons(Actions act, bool shortFunction) {
            return true;
        }

        /// <summary>
        /// Prints the display name, then one row at columns 10, 100 and 140: the localized "RGB"
        /// label, the short function name and the set's display text.
        /// </summary>
        public override void Print(PrintElement element, DoipTable tabel, int key, bool extended, int page) {
            ShortNames shortNames = new ShortNames();
            ResourceManager prosoftNames = new ResourceManager("be.cyladex.resources.NBTRes.ProSoftRes", typeof(ProsoftNames).Assembly);

            string nameTemp = GetDisplayString(true, true, tabel);
            element.AddText(nameTemp, 4, 1);
            element.AddBlankLine(6);

            String[] texts = new String[3] {
                prosoftNames.GetString("RGB"),
                shortNames.FncShort[DaliDimmer.mFnc],
                tabel.GetDisplayString(DaliDimmer)
            };

            element.AddText(texts, new int[] { 10, 100, 140 }, 3);
        }
    }

}
