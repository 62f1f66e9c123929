using System.Resources;
using be.cyladex.nbtbase.classes;
using be.cyladex.nbtbase.constants;
using be.cyladex.nbtfile.interfaces;
using be.cyladex.print.print;
using be.cyladex.resources.NBTRes;
using be.cyladex.resources.Resources;

namespace be.cyladex.nbtfile.doip
{
    /// <summary>
    /// A pentus lcd 
    /// </summary>
    public sealed class TTPentusLCD : TTDisplay, IDisplayTimeout
    {
        /// <summary>
        /// The timeting amount of seconds after this display will turn off
        /// </summary>
        public int DisplayTimeOut
        {
            get { return _displayTimeout; }
            set { _displayTimeout = value; }
        }
        /// <summary>
        /// Defines if the device supports message.
        /// </summary>
        public override bool SupportMessages => true;
        /// <summary>
        /// Defines is the device supports alarms.
        /// </summary>
        public override bool SupportAlarms => true;
        /// <summary>
        /// Gets or sets the auto display on tt fnc set.
        /// </summary>
        /// <value>The auto display on tt fnc set.</value>
        public TTFncSet AutoDisplayOn
        {
            get => _autoDisplayOn;
            set => _autoDisplayOn = value;
        }
        private int _displayTimeout= 15;
        /// <summary>
        /// Each display gets its own copy of the empty set, so changing it here does not touch
        /// TTFncSet.Empty.
        /// </summary>
        private TTFncSet _autoDisplayOn = TTFncSet.Empty.Clone();

        public TTPentusLCD(byte cen, byte fnc, short nr) : base(cen, fnc, nr)
        {
            // The icon is forced to 0 whatever the base constructor set.
            Icon = 0;
        }

        public override object Clone()
        {
            // The timeout and AutoDisplayOn are copied; other state goes back to its defaults
            // in the clone.
            return new TTPentusLCD(Centrale, Fnc, Load) { DisplayTimeOut = DisplayTimeOut, AutoDisplayOn = _autoDisplayOn?.Clone() };
        }


    }
}
