/*
 * Group codes counted from UNKNOW = 0, so OUT_DIMMERS_RELAYS is 13; add new members only at the
 * end.
 */
namespace be.cyladex.nbtbase.constants
{
    public enum Groups
    {
        UNKNOW = 0,
		OUT_ALL,				/* All output */
		OUT_RELAYS,
		OUT_DIMMERS,
        OUT_MOTORS,
        OUT_FANS,
		INT_ALL,				/* All touchscreens*/
		INT_TOUCHPANELS,
		INT_INPUTS,
		INT_SENSORS,
		INT_AUDIOZONES,
		INT_SPECIALS,
		IINTERFACES,
        OUT_DIMMERS_RELAYS

    }
}
