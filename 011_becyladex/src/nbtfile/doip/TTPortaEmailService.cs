/*
 * System service whose Output set is built in the constructor from a fresh empty copy, with fixed
 * type, load, central unit, function, action and option.
 */
using be.cyladex.nbtbase.classes;
using be.cyladex.nbtbase.constants;
using be.cyladex.print.print;

namespace be.cyladex.nbtfile.doip
{
    public class TTPortaEmailService : TTSystemService
    {
        public TTPortaEmailService(string name, TTAdres adres) : base(name,adres)
        {
            Output = TTFncSet.Empty.Clone();
            Output.NbtType = "O";
            Output.Load = 501;
            Output.Centrale = 1;
            Output.mFnc = 0x3e;
            Output.Act = (Actions)242;
            Output.Opt = 1;
        }

        public override object Clone()
        {
            // The clone shares this Address object and gets a freshly built Output.
            return new TTPortaEmailService(Name, Address);
        }
        
      
    }
}
