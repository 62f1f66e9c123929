/*
 * A TFT display that supports messages and alarms and has a display timeout. When the timeout is
 * nonzero, GetAllFunctionSets exposes it as one function set addressed to the display itself. A
 * timeout of 0 means no set is produced.
 */
using System.Collections.Generic;
using be.cyladex.nbtbase.classes;
using be.cyladex.nbtbase.constants;
using be.cyladex.nbtfile.interfaces;

namespace be.cyladex.nbtfile.doip
{
    public sealed class TTTftDisplay : TTDisplay, IDisplayTimeout
    {
        private const Actions DisplayTimeoutAction = (Actions)55;

        /// <summary>
        /// Default timeout is 15.
        /// </summary>
        private int _displayTimeout = 15;
        /// <summary>
        /// Each display gets its own clone of the empty set rather than sharing TTFncSet.Empty.
        /// </summary>
        private TTFncSet _autoDisplayOn = TTFncSet.Empty.Clone();

        public int DisplayTimeOut
        {
            get { return _displayTimeout; }
            set { _displayTimeout = value; }
        }

        public override bool SupportMessages
        {
            get { return true; }
        }

        public override bool SupportAlarms
        {
            get { return true; }
        }

        public TTFncSet AutoDisplayOn
        {
            get { return _autoDisplayOn; }
            set { _autoDisplayOn = value; }
        }

        public TTTftDisplay(byte cen, byte fnc, short nr) : base(cen, fnc, nr)
        {
            // The icon is forced to 0 for every TFT display.
            Icon = 0;
        }

        public override object Clone()
        {
            // Only the address and timeout are copied. The clone's AutoDisplayOn starts as a fresh
            // empty set.
            return new TTTftDisplay(Centrale, Fnc, Load)
            {
                DisplayTimeOut = DisplayTimeOut
            };
        }

        public override IEnumerable<TTFncSet> GetAllFunctionSets()
        {
            // A timeout of 0 produces no set.
            if (_displayTimeout == 0)
                return new List<TTFncSet>();

            // The timeout is cast to byte, so in an unchecked context a value such as 300 is
            // stored as 44. NbtType "t" marks this set as the timeout entry.
            var timeoutSet = new TTFncSet(Address.mFnc, Address.mNr, Address.CentralUnit, DisplayTimeoutAction, (byte)DisplayTimeOut, 0)
            {
                NbtType = "t"
            };
            return new List<TTFncSet> { timeoutSet };
        }
    }
}
