/*
 * Defines a digital input kind that overrides only IsDigitalInput, so every option flag and
 * default keeps the behavior of TTButton; Clone rebuilds it from its address and copies its
 * settings.
 */
using System;
using be.cyladex.nbtbase.classes;

namespace be.cyladex.nbtfile.doip.buttons
{
    public class DigitalInputRemoteButton : TTButton
    {
        /// <summary>
        /// Unlike the other digital input kinds, this constructor sets no defaults of its own.
        /// </summary>
        public DigitalInputRemoteButton(Byte fnc, Int16 load, Byte centralUnit) :
            base(fnc, load, centralUnit)
        {

        }

        public override bool IsDigitalInput => true;

        public override object Clone()
        {
            var newButton = new DigitalInputRemoteButton(this.Address.mFnc, this.Address.mNr, this.Address.CentralUnit);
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

            // IndexOnInterface is passed outside Initialize, so it is set on the clone separately.
            newButton.IndexOnInterface = (IndexOnInterface);

            return newButton;
        }
    }
}
