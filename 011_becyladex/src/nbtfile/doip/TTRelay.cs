using System;
using be.cyladex.nbtbase.classes;
using be.cyladex.nbtbase.constants;
using be.cyladex.print.print;

namespace be.cyladex.nbtfile.doip
{
    public class TTRelay : TTOutput, IPrintable
    {
        private bool _option;

        public int RequiredPages
        {
            get { return 1; }
        }

        public bool Option
        {
            get { return _option; }
            set
            {
                if (value == _option)
                {
                    return;
                }
                _option = value;
                OnPropertyChanged("Option");
            }
        }

        /// <summary>
        /// Constructor
        /// </summary>
        /// <param name="name">name of the relay</param>
        /// <param name="icon">icon of the relay</param>
        /// <param name="room">room of the relay</param>
        /// <param name="centrale">central unit of the relay</param>
        /// <param name="load">load number of the relay</param>
        /// <param name="power">power of the relay</param>
        /// <param name="option">option of the relay</param>
        public TTRelay(string name, int icon, int room, byte centrale, short load, int power, bool option)
            : base(name, icon, room, centrale, 0x1, load, power)
        {

            Option = option;

        }

        /// <summary>
        /// Constructor
        /// </summary>
        /// <param name="name">name of the relay</param>
        /// <param name="icon">icon of the relay</param>
        /// <param name="room">room of the relay</param>
        /// <param name="centrale">central unit of the relay</param>
        /// <param name="load">load number of the relay</param>
        /// <param name="power">power of the relay</param>
        public TTRelay(string name, int icon, int room, byte centrale, short load, int power)
            : base(name, icon, room, centrale, 0x1, load, power)
        {
        }

        public override object Clone()
        {
            return new TTRelay(string.Copy(this.Name), this.Icon, this.Room, this.Address.CentralUnit, this.Address.mNr, mPower, Option);
        }

        public void Print(PrintElement element, DoipTable tabel, int key, bool extended, int page)
        {
            if (Name.Equals(""))
            {
                return;
            }

            element.AddData(GetDisplayString(false, true, tabel), "", mPower.ToString(), "VA", 3, 3);
        }
    }
}
