using System;
using System.Collections.Generic;
using System.Linq;
using be.cyladex.nbtbase.classes;
using System.Xml.Serialization;

namespace be.cyladex.nbtfile.doip.buttons
{
    /// <summary>
    /// Motion detector that holds its own list of function sets next to the usual ones and is
    /// always bistable.
    /// </summary>
    public class MotionDetectorButton : NoOptionsButton
    {
        /*
		 * De motion detector wordt nu volledig volgens MD functioneren 
		 * gebruik de bistable als fuctie voor een impuls andeler in F18S
		 * automatische omklap niet gebruiken, niet nodig vanwege != verificatie aanwezig in deze editor (eventueel wel bij importeren)
		 * 
		 * De functie wordt nooit weergegeven in de interface, dit is niet nodig.
		 */
        public List<TTFncSet> MotionDetectors = new List<TTFncSet>();

        public MotionDetectorButton(Byte fnc, Int16 load, Byte centralUnit) :
            base(fnc, load, centralUnit)
        {
            // Starts with one set of type "k", so the list is never empty after construction.
            MotionDetectors.Add(new TTFncSet { NbtType = "k" });
            IncludeInResetVisible = false;
        }

        public override bool HasEdgeTriggered
        {
            get { return true; }
        }

        /// <summary>
        /// Always reads true and the setter stores true, so Initialize cannot clear it.
        /// </summary>
        public override bool IsBistable
        {
            get { return true; }
            set { base.IsBistable = true; }
        }

        public override object Clone()
        {
            var newButton = new MotionDetectorButton(this.Address.mFnc, this.Address.mNr, this.Address.CentralUnit);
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

            // unique for this button
            newButton.MotionDetectors = MotionDetectors.Select(x => x.Clone()).ToList();

            return newButton;
        }
    }
}
