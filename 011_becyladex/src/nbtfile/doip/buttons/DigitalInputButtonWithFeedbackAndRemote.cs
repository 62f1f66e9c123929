/*
 * Defines two digital input kinds that differ in two points: the first reports remote enable as
 * available and starts with IncludeInResetVisible false, the second hides remote enable and starts
 * with IncludeInResetVisible true. Both start with remote enable off and button enable on, keep a
 * pulse-counter flag, and copy it in Clone along with the shared settings.
 */
using System;
using be.cyladex.nbtbase.classes;

namespace be.cyladex.nbtfile.doip.buttons
{
    public class DigitalInputButtonWithFeedbackAndRemote : TTButton
    {
        public override bool IsDigitalInput => true;

        public bool IsPulseCounter { get; set; }

        /// <summary>
        /// The defaults are assigned after the base constructor runs, so they take precedence over
        /// any values it sets; remote enable starts off here even though HasRemoteEnable reports
        /// true.
        /// </summary>
        public DigitalInputButtonWithFeedbackAndRemote(Byte fnc, Int16 load, Byte centralUnit) :
            base(fnc, load, centralUnit)
        {
            // default options for DigitalInputButtonWithFeedbackAndRemote
            EnableRemote = false;
            EnableButton = true;
            IncludeInResetVisible = false;
        }

        public override bool HasRemoteEnable
        {
            get { return true; }
        }

        public override object Clone()
        {
            var newButton = new DigitalInputButtonWithFeedbackAndRemote(this.Address.mFnc, this.Address.mNr, this.Address.CentralUnit);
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

            // IndexOnInterface and IsPulseCounter are outside the Initialize arguments, so both
            // are copied after it; without this the clone would keep IsPulseCounter at its default
            // false.
            newButton.IndexOnInterface = (IndexOnInterface);

            //unique for this button
            newButton.IsPulseCounter = IsPulseCounter;

            return newButton;
        }
    }
    /// <summary>
    /// Same pulse-counter flag and clone steps as the class above, but without remote enable.
    /// </summary>
    public class DigitalInputButtonWithFeedback : TTButton
    {
        public override bool IsDigitalInput => true;

        public bool IsPulseCounter { get; set; }

        /// <summary>
        /// Same defaults as the class above except IncludeInResetVisible, which starts true here.
        /// </summary>
        public DigitalInputButtonWithFeedback(Byte fnc, Int16 load, Byte centralUnit) :
            base(fnc, load, centralUnit)
        {
            // default options for DigitalInputButtonWithFeedback
            EnableRemote = false;
            EnableButton = true;
            IncludeInResetVisible = true;
        }

        public override bool HasRemoteEnable
        {
            get { return false; }
        }

        public override object Clone()
        {
            var newButton = new DigitalInputButtonWithFeedback(this.Address.mFnc, this.Address.mNr, this.Address.CentralUnit);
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

            //unique for this button
            newButton.IsPulseCounter = IsPulseCounter;

            return newButton;
        }
    }
}
