/*
 * Defines a button kind that hides the remote-enable, edge-trigger and input-invert options by
 * overriding their capability flags to false, and that can copy itself into a new instance of the
 * same kind.
 */
using System;
using be.cyladex.nbtbase.classes;

namespace be.cyladex.nbtfile.doip.buttons
{
    public class ButtonOnlyButton : TTButton
    {
        public ButtonOnlyButton(Byte fnc, Int16 load, Byte centralUnit) :
            base(fnc, load, centralUnit)
        {
        }

        public ButtonOnlyButton(Byte fnc, Int16 load, Byte centralUnit, TTFncSet kort) :
            base(fnc, load, centralUnit)
        {
            // Runs after the base constructor, so this function set replaces the one present once
            // the three-argument base constructor has finished.
            Kort = kort;
        }

        public override bool HasRemoteEnable
        {
            get { return false; }
        }

        public override bool HasEdgeTriggered
        {
            get { return false; }
        }

        public override bool HasInputInverted
        {
            get { return false; }
        }

        public override object Clone()
        {
            var newButton = new ButtonOnlyButton(this.Address.mFnc, this.Address.mNr, this.Address.CentralUnit);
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

            // IndexOnInterface is not among the Initialize arguments, so it is copied on its own
            // to keep the clone at the same position.
            newButton.IndexOnInterface = (IndexOnInterface);

            return newButton;
        }
    }
}
