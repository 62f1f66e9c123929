/*
 * Holds two overlapping code sets, icon categories 0 to 12 and write targets 1 to 3, so WRITE_NBT
 * equals ICON_LIGHT.
 */
namespace be.cyladex.nbtbase.constants
{
    public enum Gui
    {
		ICON_ALL = 0,
		ICON_LIGHT = 1,
		ICON_DEVICE = 2,
		ICON_MOOD = 3,
		ICON_MOTOR = 4,
		ICON_THERMOSTATE = 5,
		ICON_AUDIO = 6,
		ICON_CAM = 7,
		ICON_CONTROL = 8,
		ICON_CLOCK = 9,
		ICON_TEMP = 10,
		ICON_ENERGY = 11,
		ICON_VENTILATION = 12,

		WRITE_NBT = 1,
        WRITE_EXPORT = 2,
        WRITE_DOIP = 3

    }
}
