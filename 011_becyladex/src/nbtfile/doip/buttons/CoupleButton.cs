/*
 * Defines a touch-panel button kind that reports a couple button and edge triggering but no input
 * invert, and that carries an IsCoupled index beside the usual settings. Its internal constructor
 * builds one from a given short function set with empty other sets and strings, while the public
 * constructor and Clone go through the three-argument base constructor.
 */
using System;
using be.cyladex.nbtbase.classes;

namespace be.cyladex.nbtfile.doip.buttons
{
    public class CoupleButton : TTButton
    {
        #region Fields

        int _isCoupled;

        #endregion Fields

        public override bool IsTouchPanelButton
        {
            get { return true; }
        }

        /// <summary>
        /// Passes shortFncSet first, then three new empty TTFncSet instances, three empty strings
        /// and five fixed booleans to the base; in this class only this overload lets a caller
        /// supply the function set at construction.
        /// </summary>
        internal CoupleButton(Byte fnc, Int16 load, Byte centralUnit, TTFncSet shortFncSet) :
            base(fnc, load, centralUnit, shortFncSet, new TTFncSet(), new TTFncSet(), new TTFncSet(), "", "", "", false, true, false, false, true)
        {

        }

        public CoupleButton(Byte fnc, Int16 load, Byte centralUnit) :
            base(fnc, load, centralUnit)
        {

        }

        #region Properties

        /// <summary>
        /// Index aanduiding van het gekoppelde onderdeel bij het bewaren van het register
        /// bij het inlezen wordt dit op het juiste object geplaatst, bij het bewaren wordt er een nieuw blok aangemaakt
        /// </summary>
        public int IsCoupled
        {
            get { return _isCoupled; }
            set { _isCoupled = value; }
        }

        public override bool HasEdgeTriggered
        {
            get { return true; }
        }

        public override bool HasInputInverted
        {
            get { return false; }
        }

        public override bool HasCoupleButton
        {
            get { return true; }
        }

        public override object Clone()
        {
            var newButton = new CoupleButton(this.Address.mFnc, this.Address.mNr, this.Address.CentralUnit);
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

            // IndexOnInterface and IsCoupled are outside the Initialize arguments, so both are
            // copied after it.
            newButton.IndexOnInterface = (IndexOnInterface);

            // unique for this button
            newButton.IsCoupled = (this.IsCoupled);

            return newButton;
        }

        #endregion
    }
}
