using be.cyladex.nbtbase.classes;

namespace be.cyladex.nbtfile.doip
{
    public abstract class TTOutput : TTScreenDevice
    {
        /// <summary>
        /// power of the output
        /// </summary>
        public int mPower;

        /// <summary>
        /// Constructor
        /// </summary>
        /// <param name="name">name of the output</param>
        /// <param name="centrale">central unit of the output</param>
        /// <param name="fnc">function number of the deviceType</param>
        /// <param name="load">load number of the output</param>
        public TTOutput(string name, byte centrale, byte fnc, short load)
            : base(name, new TTAdres(centrale, fnc, load), 0x0, 0x0)
        {
        }

        /// <summary>
        /// Constructor
        /// </summary>
        /// <param name="name">name of the output</param>
        /// <param name="icon">icon of the output</param>
        /// <param name="room">room nr of the output</param>
        /// <param name="centrale">central unit of the output</param>
        /// <param name="fnc">function number of the deviceType</param>
        /// <param name="load">load number of the output</param>
        /// <param name="power">power of the output</param>
        public TTOutput(string name, int icon, int room, byte centrale, byte fnc, short load, int power)
            : base(name, new TTAdres(centrale, fnc, load), room, icon)
        {
            mPower = power;
        }

        public TTOutput(string name, TTAdres address, int room, int icon, int power)
            : base(name, address, room, icon)
        {
            this.mPower = power;
        }

        public override bool ShowCentralDisplayText()
        {
            return true;
        }
    }
}
