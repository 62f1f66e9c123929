/*
 * Names five toggle modes, each pairing one engine mode with PILOT through two
 * VentilatonEngineModePart attributes. Values run 1 to 5, so the default 0 matches no member.
 */
namespace be.cyladex.nbtbase.constants
{
    using be.cyladex.nbtbase.Attributes;

    public enum ToggleVentilationMode
    {
        /// <summary>
        /// The numbers differ from the paired VentilationEngineMode values. For example, LOW_PILOT
        /// is 3, and a cast gives HIGH, not LOW.
        /// </summary>
        [VentilatonEngineModePart(VentilationEngineMode.AWAY)]
        [VentilatonEngineModePart(VentilationEngineMode.PILOT)]
        AWAY_PILOT = 1,
        [VentilatonEngineModePart(VentilationEngineMode.SLEEP)]
        [VentilatonEngineModePart(VentilationEngineMode.PILOT)]
        SLEEP_PILOT = 2,
        [VentilatonEngineModePart(VentilationEngineMode.LOW)]
        [VentilatonEngineModePart(VentilationEngineMode.PILOT)]
        LOW_PILOT = 3,
        [VentilatonEngineModePart(VentilationEngineMode.MED)]
        [VentilatonEngineModePart(VentilationEngineMode.PILOT)]
        MEDIUM_PILOT = 4,
        [VentilatonEngineModePart(VentilationEngineMode.HIGH)]
        [VentilatonEngineModePart(VentilationEngineMode.PILOT)]
        HIGH_PILOT = 5
    };
}
