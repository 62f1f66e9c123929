using be.cyladex.nbtbase.classes;
using be.cyladex.nbtbase.constants;
using be.cyladex.print.print;

namespace be.cyladex.nbtfile.doip
{
    public class TTDimmer : TTOutput, IPrintable
    {
        private bool _option;

        public bool SupportRgb { get; set; }

        public bool SupportTunableWhite { get; set; }

        public bool Option
        {
            get { return _option; }
            set
            {
                if (_option == value)
                {
                    return;
                }

                _option = value;
                OnPropertyChanged("Option");
            }
        }

        public int RequiredPages 
        {
            get { return 1; }
        }

        private int mMinimumDimLevel;

        public int MinimumDimLevel
        {
            get { return mMinimumDimLevel; }
            set {
                if (value < 0)
                {
                    mMinimumDimLevel = 0;
                }
                else if (value > 40)
                {
                    mMinimumDimLevel = 40;
                }
                else
                {
                    mMinimumDimLevel = value;
                }

            }
        }

        /// <summary>
        /// Constructor
        /// </summary>
        /// <param name="name">name of the dimmer</param>
        /// <param name="centrale">central unit of the dimmer</param>
        /// <param name="load">load number of the dimmer</param>
        /// <param name="minimumLevel"></param>
        public TTDimmer(string name, byte centrale, short load, int minimumLevel)
            : base(name, centrale, 0x2, load)
        {
            MinimumDimLevel = minimumLevel;
        }

        /// <summary>
        /// Constructor
        /// </summary>
        /// <param name="name">name of the dimmer</param>
        /// <param name="icon">icon of the dimmer</param>
        /// <param name="room">room of the dimmer</param>
        /// <param name="centrale">central unit of the dimmer</param>
        /// <param name="load">load number of the dimmer</param>
        /// <param name="power">power of the dimmer</param>
        /// <param name="option">option of the dimmer</param>
        /// <param name="minimumLevel"></param>
        public TTDimmer(string name, int icon, int room, byte centrale, short load, int power, bool option, int minimumLevel)
            : base(name, icon, room, centrale, 0x2, load, power)
        {
            Option = option;
            MinimumDimLevel = minimumLevel;
        }

        /// <summary>
        /// Constructor
        /// </summary>
        /// <param name="name">name of the dimmer</param>
        /// <param name="icon">icon of the dimmer</param>
        /// <param name="room">room of the dimmer</param>
        /// <param name="centrale">central unit of the dimmer</param>
        /// <param name="load">load number of the dimmer</param>
        /// <param name="power">power of the dimmer</param>
        public TTDimmer(string name, int icon, int room, byte centrale, short load, int power)
            : base(name, icon, room, centrale, 0x2, load, power)
        {
        }

        public override object Clone()
        {
            return new TTDimmer(string.Copy(this.Name), this.Icon, this.Room, this.Centrale, this.Load, mPower, Option, MinimumDimLevel) {SupportRgb = SupportRgb, SupportTunableWhite = SupportTunableWhite};
        }

        public decimal GetMinimumDimValue(MinDimLevelSupport MinDimSup)
        {
            if (MinDimSup == MinDimLevelSupport.VOLTAGE)
            {
                return (decimal)MinimumDimLevel / 10;
            }
            else if (MinDimSup == MinDimLevelSupport.PROCENT)
            {
                return MinimumDimLevel;
            }
            return 0;
        }

        public void SetMinimumDimValueInVolt(decimal level, MinDimLevelSupport MinDimSup)
        {
            if (MinDimSup == MinDimLevelSupport.VOLTAGE)
            {
                MinimumDimLevel = (int) (level * 10);
            }
            else if (MinDimSup == MinDimLevelSupport.PROCENT)
            {
                MinimumDimLevel = (int)level;
            }
            else
            {
                MinimumDimLevel = 0;
            }
        }

        public override bool CanUseCoupledOledButtons(Actions act, bool shortFunction)
        {
            return true;
        }

        public void Print(PrintElement element, DoipTable tabel, int key, bool extended, int page)
        {
            if (Name.Equals(""))
            {
                return;
            }

            var toAdd = new string[3];
            toAdd[0] = GetDisplayString(false, true, tabel);
            toAdd[1] = "";
            if (MinimumDimLevel > 0)
            {
                toAdd[1] = GetMinimumDimValue(MinDimLevelSupport.PROCENT) + " %";
            }
            toAdd[2] = mPower + " VA";

            element.AddText(toAdd, new[] { 1, 5, 3 }, 3);
        }
    }
}
