/*
 * Defines the touch-panel button kind: it flags itself as a touch-panel button with edge
 * triggering and hides input invert, the same three flag values CoupleButton uses. Clone rebuilds
 * it from its address and copies its settings.
 */
using System;

namespace be.cyladex.nbtfile.doip.buttons
{
    public class TouchPanelButton : TTButton
    {
        public TouchPanelButton(Byte fnc, Int16 load, Byte centralUnit) :
            base(fnc, load, centralUnit)
        {
        }

        /// <summary>
        /// Leaves all set-up to the parameterless base constructor, unlike the other overload,
        /// which passes the address parts.
        /// </summary>
        public TouchPanelButton()
        {
        }

        public override bool IsTouchPanelButton
        {
            get { return true; }
        }

        public override bool HasEdgeTriggered
        {
            get { return true; }
        }

        public override bool HasInputInverted
        {
            get { return false; }
        }

        public override object Clone()
        {
            var newButton = new TouchPanelButton(
                this.Address.mFnc,
                this.Address.mNr,
                this.Address.CentralUnit
            );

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
                this.IncludeInResetVisible
            );

            // IndexOnInterface is copied separately because Initialize does not take it.
            newButton.IndexOnInterface = (IndexOnInterface);

            return newButton;
        }
    }
}
