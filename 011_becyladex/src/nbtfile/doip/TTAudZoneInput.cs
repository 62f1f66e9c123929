/*
 * Holds one input slot of an audio zone: the source number and central unit it points at, and
 * whether it is available and visible; TTAudioZone keeps eight.
 */
using be.cyladex.nbtbase.classes;

namespace be.cyladex.nbtfile.doip {
    /// <summary>
    /// Lokale informatie voor een input
    /// </summary>
    public class TTAudZoneInput {
        public int Nr { get; set; }

        public bool Available { get; set; }

        public bool Visible { get; set; }

        public int CentralNr { get; set; }

        /// <summary>
        /// Constructor
        /// </summary>
        public TTAudZoneInput( int nr, bool available, int centralNr, bool visible ) {
            Nr = nr;
            Available = available;
            CentralNr = centralNr;
            Visible = visible;

        }
    }
}
