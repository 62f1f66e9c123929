/*
 * Startup system service whose single output starts as its own copy of TTFncSet.Empty. Clone uses
 * the private constructor so that the copied output is kept instead of being replaced by a fresh
 * empty one.
 */
using be.cyladex.nbtbase.classes;

namespace be.cyladex.nbtfile.doip
{
    public class TTStartUpService : TTSystemService
    {
        public TTStartUpService(string name, TTAdres adres) : base(name, adres)
        {
            Output = TTFncSet.Empty.Clone();
        }

        private TTStartUpService(string name, TTAdres adres, TTFncSet output) : base(name, adres)
        {
            Output = output;
        }

        public override object Clone()
        {
            return new TTStartUpService(Name, Address, Output.Clone());
        }
    }
}
