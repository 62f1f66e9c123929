/*
 * Lists the ventilation states, numbered 0 to 4, each tagged with the same two resource paths and
 * a display-text key.
 */
namespace be.cyladex.nbtbase.constants
{
    using be.cyladex.nbtbase.Attributes;

    public enum VentilationState
    {
        [ResourceLocation("be.cyladex.resources.Resources", "be.cyladex.resources.NBTRes.ProSoftRes", "AUTO")]
        AUTO = 0,
        /// <summary>
        /// LOW looks up the SLOW key. Unlike VentilationEngineMode, AWAY here is 4, and there is no
        /// SLEEP.
        /// </summary>
        [ResourceLocation("be.cyladex.resources.Resources", "be.cyladex.resources.NBTRes.ProSoftRes", "SLOW")]
        LOW =1,
        [ResourceLocation("be.cyladex.resources.Resources", "be.cyladex.resources.NBTRes.ProSoftRes", "MEDIUM")]
        MEDIUM =2,
        [ResourceLocation("be.cyladex.resources.Resources", "be.cyladex.resources.NBTRes.ProSoftRes", "HIGH")]
        HIGH = 3,
        [ResourceLocation("be.cyladex.resources.Resources", "be.cyladex.resources.NBTRes.ProSoftRes", "AWAY")]
        AWAY = 4
    };


}
