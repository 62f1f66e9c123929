/*
 * Defines a digital input kind that inherits the defaults and display text of DigitalInputButton
 * but hides the input-invert option; Clone copies the pulse-counter flag along with the shared
 * settings.
 */
using System;
using be.cyladex.nbtbase.classes;

namespace be.cyladex.nbtfile.doip.buttons
{
    public class OldDigitalInputButton : DigitalInputButton
    {
        public OldDigitalInputButton(Byte fnc, Int16 load, Byte centralUnit) :
            base(fnc, load, centralUnit)
        {
        }

        public override bool HasInputInverted
        {
            get { return false; }
        }

        public override bool IsDigitalInput => true;

        public override object Clone()
        {
            // Creates an OldDigitalInputButton rather than calling the base Clone, which would
            // return a DigitalInputButton and lose the subclass type.
            var newButton = new OldDigitalInputButton(this.Address.mFnc, this.Address.mNr, this.Address.CentralUnit);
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

            newButton.IndexOnInterface = (IndexOnInterface);
            newButton.IsPulseCounter = this.IsPulseCounter;

            return newButton;
        }
    }
}
