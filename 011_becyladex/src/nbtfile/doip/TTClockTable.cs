/*
 * Clock table device holding clock lines keyed by each function set's source address, together
 * with a table type, an Id and an AutoStart flag. Clone copies these values and rebuilds the lines
 * from cloned function sets.
 */
using System.Collections.Generic;
using System.Linq;
using be.cyladex.nbtbase.classes;
using be.cyladex.nbtbase.constants;

namespace be.cyladex.nbtfile.doip
{
    public class TTClockTable : TTDevice
    {
        public ClockTableTypes ClockTableTypes { get; private set; }

        public Dictionary<TTAdres, TTFncSet> ClockLines { get; private set; }

        public ulong Id { get; set; }

        public bool AutoStart { get; set; }

        public TTClockTable(TTAdres adress, string name, ClockTableTypes clockTableType, bool autoStart) : base(name, adress)
        {
            ClockTableTypes = clockTableType;
            ClockLines = new Dictionary<TTAdres, TTFncSet>();
            AutoStart = autoStart;
        }

        public override object Clone()
        {
            TTClockTable ctd = new TTClockTable(Address, Name, ClockTableTypes, AutoStart);
            ctd.ClockLines = ClockLines.Values.ToDictionary(x => x.GetSourceAdres(), x => x);
            ctd.Id = Id;
            // Keys are recomputed with GetSourceAdres instead of being copied; lines whose source
            // addresses compare equal make ToDictionary throw ArgumentException.
            ctd.ClockLines = ClockLines.Values.ToDictionary(x => x.GetSourceAdres(), x => x.Clone());
            return ctd;
        }

        public override IEnumerable<TTFncSet> GetAllFunctionSets()
        {
            // Returns the live value collection of the dictionary, not a copy.
            return ClockLines.Values;
        }
    }
}
