/*
 * Defines a placeholder button kind whose capability flags for button enable, edge trigger, input
 * invert and remote enable are all false. It has the same flags and clone steps as NoOptionsButton
 * but derives straight from TTButton, so it does not count as a NoOptionsButton in type checks.
 */
using System;
using be.cyladex.nbtbase.classes;

namespace be.cyladex.nbtfile.doip.buttons
{
    public class DummyButton : TTButton
    {
        public DummyButton(Byte fnc, Int16 load, Byte centralUnit) :
            base(fnc, load, centralUnit)
        {
        }

        /// <summary>
        /// Builds the button from a name and an existing TTAdres, beside the overload that takes
        /// the address parts.
        /// </summary>
        public DummyButton(String name, TTAdres adres) :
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
            // The clone is built with the three-part address constructor even when the original
            // came from the name constructor.
            var newButton = new DummyButton(this.Address.mFnc, this.Address.mNr, this.Address.CentralUnit);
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
