/*
 * Defines a button kind with every optional setting hidden: button enable, edge trigger, input
 * invert and remote enable all report false. CardSoftButton and MotionDetectorButton derive from
 * it and replace Clone, since this Clone always creates a plain NoOptionsButton.
 */
using System;
using be.cyladex.nbtbase.classes;

namespace be.cyladex.nbtfile.doip.buttons
{
    public class NoOptionsButton : TTButton
    {
        public NoOptionsButton(Byte fnc, Int16 load, Byte centralUnit) :
            base(fnc, load, centralUnit)
        {
        }

        public NoOptionsButton(string name, TTAdres adres) :
            base(name, adres)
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

        public override bool HasRemoteEnable
        {
            get { return false; }
        }

        public override object Clone()
        {
            // Uses the exact type NoOptionsButton, so a subclass that does not override Clone
            // would be copied as the base kind and lose its own members.
            var newButton = new NoOptionsButton(this.Address.mFnc, this.Address.mNr, this.Address.CentralUnit);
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
