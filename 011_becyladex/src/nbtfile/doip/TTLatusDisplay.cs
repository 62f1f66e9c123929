/*
 * Display device that reports support for messages and alarms but exposes no function sets; the
 * constructor sets Icon to 0, and Clone rebuilds it from central, function and load number.
 */
namespace be.cyladex.nbtfile.doip
{
    using be.cyladex.nbtbase.classes;
    using System.Collections.Generic;

    public sealed class TTLatusDisplay : TTDisplay
    {
        public override IEnumerable<TTFncSet> GetAllFunctionSets()
        {
            return new List<TTFncSet>();
        }

        public TTLatusDisplay(byte cen, byte fnc, short nr)
            : base(cen, fnc, nr)
        {
            Icon = 0;
        }

        public override object Clone()
        {
            return new TTLatusDisplay(Centrale, Fnc, Load);
        }

        public override bool SupportMessages
        {
            get { return true; }
        }

        public override bool SupportAlarms
        {
            get { return true; }
        }
    }
}
