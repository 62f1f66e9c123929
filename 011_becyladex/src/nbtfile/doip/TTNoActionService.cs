/*
 * A system service with a single output function set, created from a clone of the empty set with
 * type "O" and level 40. The level doubles as NoActionTimer, and Clone copies the output through
 * the private constructor.
 */
using be.cyladex.nbtbase.classes;
using be.cyladex.nbtbase.interfaces;
using be.cyladex.nbtfile.interfaces;

namespace be.cyladex.nbtfile.doip
{
    public class TTNoActionService:TTSystemService
    {
        public int NoActionTimer
        {
            get { return Output.Lvl; }
            // The cast keeps only the low byte, so 300 is stored as 44.
            set { Output.Lvl = (byte) value; }
        }



        public TTNoActionService(string name, TTAdres adres)
            : base(name, adres)
        {
            Output = TTFncSet.Empty.Clone();
            Output.NbtType = "O";
            Output.Lvl = 40;
        }

        private TTNoActionService(string name, TTAdres adres,TTFncSet output)
            : base(name, adres)
        {
            Output = output;
        }

        public override object Clone()
        {
            return new TTNoActionService(Name, Address, Output.Clone());
        }

      
      
    }
}
