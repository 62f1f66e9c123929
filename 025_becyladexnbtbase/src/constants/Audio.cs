namespace be.cyladex.nbtbase.constants
{
    /// <summary>
    /// One enum mixes audio protocol kinds (1 to 6) with size limits, so equal numbers such as
    /// maxSource and RS232_MAX_SRC (both 16) are aliases of one value.
    /// </summary>
    public enum Audio
    {
        MRX = 1,
        RC5ESI = 2,
        IR = 3,
        BEO = 4,                    // Beocom 
        BOSE = 5,
        LIFESTYLE = 6,              // Beovision via Ligtsyle dock

        // max nbr of sources and ampliflyers
        maxSource = 16,

        //RS 232 
        RS232_MAX_AMP = 24,
        RS232_MAX_SRC = 16,
        RS232_MAX_OTH = 5,
        RS232_MAX_AMP_CODES = 40,   // max codes / amplifyer
        RS232_MAX_SRC_CODES = 25,   // max codes / source
        RS232_MAX_OTH_CODES = 40,   // max codes / other
        /// <summary>
        /// Start sectors of the config, setup and code areas; each area ends where the next begins.
        /// </summary>
        RS232_STARTSECTOR_CONFIG = 0,
        RS232_STARTSECTOR_SETUP = 21,
        RS232_STARTSECTOR_CODES = 32,
    }
}
