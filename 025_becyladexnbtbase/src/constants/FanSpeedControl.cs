/*
 * Fan speed choices whose values are pinned to FanSpeed, so a cast between the two keeps the
 * speed: MAX is FanSpeed.FULL (4) and AUTO is 5. Each member names the step counts it is offered
 * for and a ProSoftRes resource.
 */
using be.cyladex.nbtbase.Attributes;

namespace be.cyladex.nbtbase.constants
{
    public enum FanSpeedControl
    {
        [FanSupportedSpeedConstraint()]
        [ResourceLocation("be.cyladex.resources.Resources", "be.cyladex.resources.NBTRes.ProSoftRes", "DimFanLow")]
        NONE = FanSpeed.OFF,
        [FanSupportedSpeedConstraint(FanSupportedSpeeds.TWO_STEPS, FanSupportedSpeeds.THREE_STEPS, FanSupportedSpeeds.FOUR_STEPS)]
        [ResourceLocation("be.cyladex.resources.Resources", "be.cyladex.resources.NBTRes.ProSoftRes", "DimFanLow")]
        LOW = FanSpeed.LOW,
        [FanSupportedSpeedConstraint(FanSupportedSpeeds.THREE_STEPS, FanSupportedSpeeds.FOUR_STEPS)]
        [ResourceLocation("be.cyladex.resources.Resources", "be.cyladex.resources.NBTRes.ProSoftRes", "FanMed")]
        MED = FanSpeed.MED,
        /// <summary>
        /// HIGH lists only FOUR_STEPS; a THREE_STEPS fan finds its step count on LOW, MED, MAX and
        /// AUTO instead.
        /// </summary>
        [FanSupportedSpeedConstraint(FanSupportedSpeeds.FOUR_STEPS)]
        [ResourceLocation("be.cyladex.resources.Resources", "be.cyladex.resources.NBTRes.ProSoftRes", "DimFanHigh")]
        HIGH = FanSpeed.HIGH,
        /// <summary>
        /// MAX is the only member that lists ONE_STEPS.
        /// </summary>
        [FanSupportedSpeedConstraint(FanSupportedSpeeds.ONE_STEPS, FanSupportedSpeeds.TWO_STEPS, FanSupportedSpeeds.THREE_STEPS, FanSupportedSpeeds.FOUR_STEPS)]
        [ResourceLocation("be.cyladex.resources.Resources", "be.cyladex.resources.NBTRes.ProSoftRes", "DimFanMAX")]
        MAX = FanSpeed.FULL,
        [FanSupportedSpeedConstraint(FanSupportedSpeeds.TWO_STEPS, FanSupportedSpeeds.THREE_STEPS, FanSupportedSpeeds.FOUR_STEPS)]
        [ResourceLocation("be.cyladex.resources.Resources", "be.cyladex.resources.NBTRes.ProSoftRes", "AUTO")]
        AUTO = 5
    }
}
