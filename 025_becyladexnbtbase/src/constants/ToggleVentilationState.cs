/*
 * Names four toggle states, each pairing one VentilationState with AUTO through two
 * VentilatonStatePart attributes.
 */
namespace be.cyladex.nbtbase.constants
{
    using be.cyladex.nbtbase.Attributes;

    public enum ToggleVentilationState
    {
        /// <summary>
        /// LOW_AUTO is 0, and a cast to VentilationState gives AUTO, not LOW. The pairing is held
        /// only in the attributes.
        /// </summary>
        [VentilatonStatePart(VentilationState.LOW)]
        [VentilatonStatePart(VentilationState.AUTO)]
        LOW_AUTO = 0, 
        [VentilatonStatePart(VentilationState.MEDIUM)]
        [VentilatonStatePart(VentilationState.AUTO)]
        MEDIUM_AUTO = 1,
        [VentilatonStatePart(VentilationState.HIGH)]
        [VentilatonStatePart(VentilationState.AUTO)]
        HIGH_AUTO = 2, 
        [VentilatonStatePart(VentilationState.AWAY)]
        [VentilatonStatePart(VentilationState.AUTO)]
        AWAY_AUTO = 3
    };
}
