using be.cyladex.nbtbase.Attributes;

namespace be.cyladex.nbtbase.constants
{
    /// <summary>
    /// The constraint attribute lists the step counts under which each speed is offered. OFF has no
    /// constraint; FULL is valid from one step up, HIGH only at four.
    /// </summary>
    public enum FanSpeed
    {

        [ResourceLocation("be.cyladex.resources.Resources", "be.cyladex.resources.NBTRes.ProSoftRes", "OFF")]
        OFF,
        /// <summary>
        /// LOW needs at least two steps, so a one-step fan can only switch between OFF and FULL.
        /// </summary>
        [FanSupportedSpeedConstraint(FanSupportedSpeeds.TWO_STEPS, FanSupportedSpeeds.THREE_STEPS, FanSupportedSpeeds.FOUR_STEPS)]
        [ResourceLocation("be.cyladex.resources.Resources", "be.cyladex.resources.NBTRes.ProSoftRes", "DimFanLow")]
        LOW,
        [FanSupportedSpeedConstraint(FanSupportedSpeeds.THREE_STEPS, FanSupportedSpeeds.FOUR_STEPS)]
        [ResourceLocation("be.cyladex.resources.Resources", "be.cyladex.resources.NBTRes.ProSoftRes", "FanMedDiag")]
        MED,
        [FanSupportedSpeedConstraint(FanSupportedSpeeds.FOUR_STEPS)]
        [ResourceLocation("be.cyladex.resources.Resources", "be.cyladex.resources.NBTRes.ProSoftRes", "DimFanHigh")]
        HIGH,
        [FanSupportedSpeedConstraint(FanSupportedSpeeds.ONE_STEPS, FanSupportedSpeeds.TWO_STEPS, FanSupportedSpeeds.THREE_STEPS, FanSupportedSpeeds.FOUR_STEPS)]
        [ResourceLocation("be.cyladex.resources.Resources", "be.cyladex.resources.NBTRes.ProSoftRes", "DimFanFull")]
        FULL,

        // Names the action providers and the DoIP table extensions use; where the name gives no
        // number, one no other member uses.
        Auto = 5,

        // The multi-speed fans' and the ventilation engine's names for the speeds above (Four is
        // the top speed, Middel the middle one).
        Off = OFF,
        One = LOW,
        Two = MED,
        Three = HIGH,
        Four = FULL,
        Middel = MED
    }
}
