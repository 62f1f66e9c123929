/*
 * Groups TC dimmers under function 42. Each non-null dimmer is exposed as a newly built function
 * set typed "t", and those sets serve as both function sets and outputs. Room and icon are saved
 * as a single "Room;Icon" option string and parsed back in the same order. The hash code and the
 * static lookup key share one layout, with the function in the high 16 bits and the load in the
 * low bits.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using be.cyladex.nbtbase.classes;
using be.cyladex.nbtbase.constants;
using be.cyladex.nbtfile.interfaces;

namespace be.cyladex.nbtfile.doip
{
    public class TTTCDimmerGroup : TTScreenDevice, INbtOptionsSerializable, IGroup
    {
        private readonly List<TTCDimmerBase> _tcDimmers = new List<TTCDimmerBase>();
        private readonly List<TTFncSet> _tttcDimmersAsFncSet = new List<TTFncSet>();

        public TTTCDimmerGroup(string name, byte cen, short load) : base(name, new TTAdres(cen, 42, load), 0, 0)
        {

        }

        public List<TTCDimmerBase> TcDimmers => _tcDimmers;
        public List<TTFncSet> TttcDimmersAsFncSet => _tttcDimmersAsFncSet;

        public override IEnumerable<TTFncSet> GetAllFunctionSets()
        {
            // New TTFncSet objects are created on every call, with each copying only the dimmer's
            // Fnc, Load and Centrale, so changes to them do not reach the dimmers.
            return TcDimmers.Where(x => x != null).Select(x => new TTFncSet(x.Fnc, x.Load, x.Centrale) { NbtType = "t" }).ToList();
        }

        public override object Clone()
        {
            var rval = new TTTCDimmerGroup(Name, Address.CentralUnit, Address.mNr) { Room = Room, Icon = Icon };
            // The copy gets its own list but shares the dimmer instances. TttcDimmersAsFncSet is
            // not carried over.
            rval.TcDimmers.AddRange(TcDimmers);
            return rval;
        }

        public override bool CanUseCoupledOledButtons(Actions act, bool shortFunction)
        {
            return true;
        }

        public string[] GetSerializedNbtOptions()
        {
            return new[]
            {
                $"{Room};{Icon}"
            };
        }

        public void DeserializeNbtOptions(DoipTable table, string options)
        {
            // Empty entries are dropped, so ";5" yields only "5", which is read as Room rather
            // than Icon. "3;7" gives Room 3 and Icon 7. int.Parse throws on a non-numeric part.
            string[] optionsArray = options.Split(new[] { ';' }, StringSplitOptions.RemoveEmptyEntries);
            if (optionsArray.Length > 0)
            {
                Room = int.Parse(optionsArray[0]);
                if (optionsArray.Length > 1)
                {
                    Icon = int.Parse(optionsArray[1]);
                }
            }
        }

        public override int GetHashCode()
        {
            // For example, fnc 42 and nr 5 give 0x2A0005.
            return (Address.mFnc << 16) | Address.mNr;
        }

        public static int GenerateLookUpKey(byte centralUnit, int load)
        {
            // centralUnit is not part of the key. The function is fixed at 42 to match GetHashCode
            // for a group with the same load.
            return (42 << 16) | load;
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
