/*
 * Models a temperature display whose function sets are a display-timeout entry and an optional
 * auto-display-on set. A timeout of zero turns the display's function sets off entirely. The
 * timeout entry is built from the display's own address each time it is requested.
 */
using System.Collections.Generic;
using be.cyladex.nbtbase.classes;
using be.cyladex.nbtbase.constants;
using be.cyladex.nbtfile.interfaces;

using static be.cyladex.nbtfile.doip.CentralUnit;

namespace be.cyladex.nbtfile.doip
{
    public sealed class TT6TempDisplay : TTDisplay, IDisplayTimeout
    {
        public TTFncSet AutoDisplayOn { get; set; }
        private int _displayTimeout = 1;

        public int DisplayTimeOut
        {
            get => _displayTimeout;
            set => _displayTimeout = value;
        }

        public TT6TempDisplay(byte cen, byte fnc, short nr) : base(cen, fnc, nr)
        {
            Icon = 0;
        }

        /// <summary>
        /// The copy shares the same AutoDisplayOn instance as the original, since the set itself is
        /// not cloned.
        /// </summary>
        public override object Clone()
        {
            return new TT6TempDisplay(Centrale, Fnc, Load)
            {
                AutoDisplayOn = AutoDisplayOn,
                DisplayTimeOut = DisplayTimeOut
            };
        }

        public override IEnumerable<TTFncSet> GetAllFunctionSets()
        {
            // Zero means no timeout: neither the timeout entry nor AutoDisplayOn is returned.
            if (_displayTimeout == 0)
                return new List<TTFncSet>();

            // The timeout is narrowed to a byte, so only values 0–255 survive unchanged; for
            // example, a value of 300 is stored as 44.
            var displaytimeoutfncset = new TTFncSet(Address.mFnc, Address.mNr, Address.CentralUnit, Actions.Invalid, (byte)DisplayTimeOut, 0) { NbtType = "t" };
            if (AutoDisplayOn != null)
            {
                return new List<TTFncSet> { displaytimeoutfncset, AutoDisplayOn };
            }

            return new List<TTFncSet> { displaytimeoutfncset };
        }

        public override bool SupportMessages => false;

        public override bool SupportAlarms => false;
    }
}
