namespace be.cyladex.nbtbase.constants
{
    /// <summary>
    /// Lengths and capacity limits for names, links and tables. The original Dutch names are kept
    /// as they stand.
    /// </summary>
    public enum General
    {
		lengtenaam = 50,					/* naam lengte							*/
		/// <summary>
		/// Half of lengtenaam: 50 / 2 = 25.
		/// </summary>
		lengtehalf = 25,					/* half naam lengte						*/
		lengtedtmf = 5,						/* DTMF call lengte						*/
		lengtegravering = 7,				/* Gravear lengte						*/
		lengtemessage = 16,					/* message lengte						*/
		max_sw = 8,							/* Maximum switches per device			*/
		max_op = 8,							/* Maximum inputs>=8 per outputdevice	*/
		max_lmfncset  = 10,					/* Max local relay links			    */
		max_gmfncset  = 10,    				/* Max global relay links				*/
		max_seczones = 512,					/* maximum number of sec. zones			*/
		max_rooms = 50,
		max_sections = 50,
		max_items = 600,
		max_sens = 6,
		max_cus = 10,
		max_regimes = 6,
		max_service = 2,
        /// <summary>
        /// The orientation values live in the same enum as the limits, so ORIENTATION_DEFAULT
        /// shares 0 only with itself, while ORIENTATION_ROTATED = 1 shares no name with anything
        /// else.
        /// </summary>
        ORIENTATION_DEFAULT = 0,
        ORIENTATION_ROTATED=1,

		inputNumberLatchCount = 16

    }
}
