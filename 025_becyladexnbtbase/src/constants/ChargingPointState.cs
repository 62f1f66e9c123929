/*
 * Names a charging point's three states, 1 to 3, each with a display key and each limited to
 * CP_CONNECTOR functions. No member is 0, so default(ChargingPointState) names nothing.
 * ConditionPropertie.State_cp takes READY as its DefaultValue.
 */
using be.cyladex.nbtbase.Attributes;

namespace be.cyladex.nbtbase.constants
{
    public enum ChargingPointState
    {
        [ResourceLocation("be.cyladex.resources.Resources", "be.cyladex.resources.NBTRes.ProSoftRes", "EV_READY")]
        [FunctionConstraint(new[] { Functions.CP_CONNECTOR })]
        READY = 1,

        [ResourceLocation("be.cyladex.resources.Resources", "be.cyladex.resources.NBTRes.ProSoftRes", "CAR_CONNECTED")]
        [FunctionConstraint(new[] { Functions.CP_CONNECTOR })]
        CAR_CONNECTED = 2,

        [ResourceLocation("be.cyladex.resources.Resources", "be.cyladex.resources.NBTRes.ProSoftRes", "CHARGING")]
        [FunctionConstraint(new[] { Functions.CP_CONNECTOR })]
        CHARGING = 3
    }
}
