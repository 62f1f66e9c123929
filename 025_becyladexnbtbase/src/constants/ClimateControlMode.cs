/*
 * Lists climate modes 0 to 5, each tied to a display key; the keys match the member names except
 * for NONE, whose key is NONE_1.
 */
using be.cyladex.nbtbase.Attributes;

namespace be.cyladex.nbtbase.constants
{
    public enum ClimateControlMode
    {
        /// <summary>
        /// NONE is 0, so default(ClimateControlMode) and an unset field both read as NONE.
        /// </summary>
        [ResourceLocation("be.cyladex.resources.Resources", "be.cyladex.resources.NBTRes.ProSoftRes", "NONE_1")]
        NONE = 0,
        [ResourceLocation("be.cyladex.resources.Resources", "be.cyladex.resources.NBTRes.ProSoftRes", "HEAT")]
        HEAT = 1,
        [ResourceLocation("be.cyladex.resources.Resources", "be.cyladex.resources.NBTRes.ProSoftRes", "COOL")]
        COOL = 2,
        [ResourceLocation("be.cyladex.resources.Resources", "be.cyladex.resources.NBTRes.ProSoftRes", "VENT")]
        VENT = 3,
        [ResourceLocation("be.cyladex.resources.Resources", "be.cyladex.resources.NBTRes.ProSoftRes", "DRY")]
        DRY = 4,
        [ResourceLocation("be.cyladex.resources.Resources", "be.cyladex.resources.NBTRes.ProSoftRes", "AUTO")]
        AUTO = 5,
    }
}
