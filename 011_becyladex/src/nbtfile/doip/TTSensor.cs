using System;
using be.cyladex.nbtbase.classes;
using be.cyladex.nbtbase.constants;
using be.cyladex.print.print;

namespace be.cyladex.nbtfile.doip
{
    public class TTSensor : TTScreenDevice, ICloneable, IPrintable
    {
        public TTSensor(string name, int cen, short nr) : base(name, new TTAdres((byte)cen, (byte)Functions.SENSOR, nr), 0, 0)
        {
        }

        public int RequiredPages => 1;

        public override object Clone()
        {
            var clone = (TTSensor)MemberwiseClone();
            clone.Address = new TTAdres(Address.CentralUnit, Address.mFnc, Address.mNr);
            return clone;
        }

        public void Print(PrintElement element, DoipTable tabel, int key, bool extended, int page)
        {
        }
    }
}
