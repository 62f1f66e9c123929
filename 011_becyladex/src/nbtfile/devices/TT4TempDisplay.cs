/*
 * Represents a display whose only configurable behaviour is a display timeout and an optional
 * auto-display-on action. GetAllFunctionSets turns these into function sets: a SET_DISPLAY_TIMEOUT
 * set aimed at the display's own function and number on its central unit, followed by
 * AutoDisplayOn when one is assigned. A timeout of zero produces no sets at all. Messages and
 * alarms are both reported as unsupported.
 */
using System.Collections.Generic;

using be.cyladex.nbtbase.classes;
using be.cyladex.nbtbase.constants;
using be.cyladex.nbtfile.interfaces;
using be.cyladex.nbtfile.doip;

namespace be.cyladex.nbtfile.devices
{
    public sealed class TT4TempDisplay : TTDisplay, IDisplayTimeout
    {
        public TTFncSet AutoDisplayOn { get; set; }

        /// <summary>
        /// Starts at 1, so a new display emits a timeout set unless this is changed to 0.
        /// </summary>
        private int _displayTimeout = 1;
        public int DisplayTimeOut { get { return _displayTimeout; }  set { _displayTimeout = value; } }

        public TT4TempDisplay(byte cen, byte fnc, short nr) : base(cen, fnc, nr)
        {
            Icon = 0;
        }

        public override object Clone()
        {
            // The clone shares the same AutoDisplayOn instance rather than copying it.
            return new TT4TempDisplay(Centrale, Fnc, Load)
            {
                AutoDisplayOn = AutoDisplayOn,
                DisplayTimeOut = DisplayTimeOut
            };
        }

        public override bool SupportMessages
        {
            get
            {
                return false;
            }
        }

        public override bool SupportAlarms
        {
            get
            {
                return false;
            }
        }

        public override IEnumerable<TTFncSet> GetAllFunctionSets()
        {
            // Zero disables every output, including an assigned AutoDisplayOn.
            if(_displayTimeout == 0)
            {
                return new List<TTFncSet>();
            }

            // The byte cast keeps only the low 8 bits in the default unchecked context, so a
            // timeout of 300 is sent as 44.
            TTFncSet time = new TTFncSet(Address.mFnc, Address.mNr, Address.CentralUnit, Actions.SET_DISPLAY_TIMEOUT, (byte)DisplayTimeOut, 0) { NbtType = "t" };

            if (!ReferenceEquals(AutoDisplayOn, null))
            {
                return new List<TTFncSet>()
                {
                    time,
                    AutoDisplayOn
                };
            }

            return new List<TTFncSet>()
            {
                time
            };
        }
    }
}
