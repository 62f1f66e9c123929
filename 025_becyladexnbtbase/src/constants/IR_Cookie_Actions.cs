/*
 * HVAC action codes, explicit hex values from HVAC_OFF 500 to HVAC_EXTRA0 670.
 */
namespace be.cyladex.nbtbase.constants
{
    public enum IR_Cookie_Actions
    {
		HVAC_OFF = 0x01f4,
		HVAC_DRY = 0x01f5,
		HVAC_VENT_SPEED1 = 0x01f6,
		HVAC_HEAT_START = 0x01fe,
		HVAC_COOL_START = 0x024e,
		HVAC_EXTRA0 = 0x029e
    }
}
