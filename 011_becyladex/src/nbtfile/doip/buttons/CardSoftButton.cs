/*
 * Defines a button kind built on NoOptionsButton that, besides having no option flags, pins both
 * remote enable and button enable to false. Clone rebuilds it from its address and copies its
 * settings.
 */
using System;
using be.cyladex.nbtbase.classes;

namespace be.cyladex.nbtfile.doip.buttons
{
    public class CardSoftButton : NoOptionsButton
    {
        public CardSoftButton(string name, TTAdres adres) :
            base(name, adres)
        {
        }

        public CardSoftButton(Byte fnc, Int16 load, Byte centralUnit) :
            base(fnc, load, centralUnit)
        {
        }

        public override Boolean EnableRemote
        {
            get
            {
                return false;
            }
            // Any value written is ignored and false goes to the base property, so reads and
            // writes agree; Clone also passes false for both flags because it reads these getters.
            set
            {
                base.EnableRemote = false;
            }
        }
        public override Boolean EnableButton
        {
            get
            {
                return false;
            }
            set
            {
                base.EnableButton = false;
            }
        }

        public override object Clone()
        {
            var newButton = new CardSoftButton(this.Address.mFnc, this.Address.mNr, this.Address.CentralUnit);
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

            return newButton;
        }
    }

}
