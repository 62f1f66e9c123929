/*
 * Defines a button kind that leaves remote enable as its only option among these flags: button
 * enable, edge trigger, input invert and include-in-reset are hidden, while remote enable keeps
 * its TTButton behavior. Clone rebuilds it from its address and copies its settings.
 */
using System;
using be.cyladex.nbtbase.classes;

namespace be.cyladex.nbtfile.doip.buttons
{
    public class RemoteOnlyButton : TTButton
    {
        public RemoteOnlyButton(Byte fnc, Int16 load, Byte centralUnit) :
            base(fnc, load, centralUnit)
        {
        }

        public override bool HasButtonEnbable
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

        /// <summary>
        /// Unlike the other kinds here, this one also hides include-in-reset, yet Clone still
        /// passes the stored IncludeInResetVisible value on.
        /// </summary>
        public override bool HasIncludeInReset
        {
            get { return false; }
        }

        public override object Clone()
        {
            var newButton = new RemoteOnlyButton(this.Address.mFnc, this.Address.mNr, this.Address.CentralUnit);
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

            // Copied apart from Initialize, which does not take the index.
            newButton.IndexOnInterface = (IndexOnInterface);

            return newButton;
        }
    }
}
