/*
 * Ties each icon number to a name string held in its DefaultIconName attribute, which is reached
 * by reflection on the enum field of that number.
 */
using be.cyladex.nbtbase.Attributes;

namespace be.cyladex.nbtbase.constants
{
    public enum DefaultIcon
    {
        [DefaultIconName("")]               NONE = 0,
        [DefaultIconName("light03")]        LIGHT_03 = 1,
        [DefaultIconName("devices")]        DEVICES = 2,
        [DefaultIconName("mood01")]         MOOD_01 = 3,
        [DefaultIconName("blind01")]        BLIND_01 = 4,
        [DefaultIconName("temp01")]         TEMP_01 = 5,
        [DefaultIconName("audio")]          AUDIO = 6,
        [DefaultIconName("sensors")]        SENSORS = 7,
        [DefaultIconName("cameras")]        CAMERAS = 8,
        [DefaultIconName("control")]        CONTROL = 9,
        [DefaultIconName("onoff01")]        ON_OFF_01 = 10,
        [DefaultIconName("blind11")]        BLIND_11 = 11,
        [DefaultIconName("blind12")]        BLIND_12 = 12,
        [DefaultIconName("blind13")]        BLIND_13 = 13,
        [DefaultIconName("blind03")]        BLIND_03 = 14,
        /// <summary>
        /// The attribute strings do not always follow the member names: this one is capitalised and
        /// BLIND_02 carries blinds02. Always take an icon name from the attribute, never by
        /// rebuilding it from the member name.
        /// </summary>
        [DefaultIconName("Blind05")]        BLIND_05 = 15,
        [DefaultIconName("blind09")]        BLIND_09 = 16,
        [DefaultIconName("blind10")]        BLIND_10 = 17,
        [DefaultIconName("blinds02")]       BLIND_02 = 18,
        /// <summary>
        /// No member has 19, and every value here is explicit, so moving lines does not renumber
        /// anything.
        /// </summary>
        [DefaultIconName("blind04")]        BLIND_04 = 20,
        [DefaultIconName("gate02")]         GATE_02 = 21,
        [DefaultIconName("gate03")]         GATE_03 = 22,
        [DefaultIconName("gate04")]         GATE_04 = 23,
        [DefaultIconName("gate01")]         GATE_01 = 24,
        [DefaultIconName("door01")]         DOOR_01 = 25,
        [DefaultIconName("blind06")]        BLIND_06 = 26,
        [DefaultIconName("blind07")]        BLIND_07 = 27,
        [DefaultIconName("blind08")]        BLIND_08 = 28,
        [DefaultIconName("window01")]       WINDOW_01 = 29,
        [DefaultIconName("fan_03")]         FAN_03 = 30,
        [DefaultIconName("clock01")]        CLOCK_01 = 31,
        [DefaultIconName("regime01_auto")]  REGIME_01_AUTO = 32,
        [DefaultIconName("regime01_none")]  REGIME_01_NONE = 33,
        [DefaultIconName("regime01_simul")] REGIME_01_SIMUL = 34,
        [DefaultIconName("regime01_work")]  REGIME_01_WORK = 35,
        [DefaultIconName("regime01_weekend")] REGIME_01_WEEKEND = 36,

        // Other names of the icons above: a fan's (Slider, FancoilValve), the relay fallback's
        // and the pentus generator's standard (no icon of its own).
        Slider = FAN_03,
        /// <summary>
        /// Aliases carry no attribute of their own: looking up the field Slider, FancoilValve,
        /// LightRelai or Standard finds no DefaultIconName, and Enum.GetName for a shared value may
        /// return either name, so read the attribute from the main member.
        /// </summary>
        FancoilValve = FAN_03,
        LightRelai = LIGHT_03,
        Standard = NONE

    }
}
