/*
 * Defines a digital input kind that reports a pulse counter as available and hides remote enable,
 * reusing the display text of DigitalInputButton.
 */
using System;
using be.cyladex.nbtbase.classes;

namespace be.cyladex.nbtfile.doip.buttons
{
    public class PulseCounterButton : DigitalInputButton
    {
        /// <summary>
        /// The base DigitalInputButton constructor already assigns these same three values, so
        /// repeating them here changes nothing unless the base defaults change.
        /// </summary>
        public PulseCounterButton(Byte fnc, Int16 load, Byte centralUnit) :
            base(fnc, load, centralUnit)
        {
            // default options for PuleCounterButton
            EnableRemote = false;
            EnableButton = true;
            IncludeInResetVisible = false;
        }

        public override bool IsDigitalInput => true;

        public override bool HasRemoteEnable
        {
            // Do not allow enable button and remote button
            get { return false; }
        }

        public override bool HasPulseCounter
        {
            get { return true; }
        }

        public override object Clone()
        {
            var newButton = new PulseCounterButton(this.Address.mFnc, this.Address.mNr, this.Address.CentralUnit);
            newButton.Initialize(
                this.Kort.Clone(),
                this.Lang.Clone(),
                this.ExtraShort.Clone(),
                this.ExtraLong.Clone(),
                string.Copy(this.Comment),
                string.Copy(this.EngravingTop),
                string.Copy(this.EngravingBottom),
                this.EnableRemote,
                this.EnableButton,
                this.Invert,
                this.IsBistable,
                this.IncludeInResetVisible);

            //unique for this button
            newButton.IsPulseCounter = (IsPulseCounter);
            // IsPulseCounter and IndexOnInterface both lie outside the Initialize arguments and
            // must be set on the clone by hand.
            newButton.IndexOnInterface = (IndexOnInterface);

            return newButton;
        }
    }
}
