/*
 * Lists the engine modes, numbered 0 to 5. Each carries a ResourceLocation attribute with two
 * resource paths and a key for its display text.
 */
namespace be.cyladex.nbtbase.constants
{
    using be.cyladex.nbtbase.Attributes;

    public enum VentilationEngineMode
    {
        /// <summary>
        /// PILOT looks up the AUTO key and LOW looks up SLOW, so the key differs from the member
        /// name for these two.
        /// </summary>
        [ResourceLocation("be.cyladex.resources.Resources", "be.cyladex.resources.NBTRes.ProSoftRes", "AUTO")]
        PILOT =0,
        [ResourceLocation("be.cyladex.resources.Resources", "be.cyladex.resources.NBTRes.ProSoftRes", "SLOW")]
        LOW = 1,
        [ResourceLocation("be.cyladex.resources.Resources", "be.cyladex.resources.NBTRes.ProSoftRes", "MEDIUM")]
        MED = 2,
        [ResourceLocation("be.cyladex.resources.Resources", "be.cyladex.resources.NBTRes.ProSoftRes", "HIGH")]
        HIGH = 3,
        [ResourceLocation("be.cyladex.resources.Resources", "be.cyladex.resources.NBTRes.ProSoftRes", "SLEEP")]
        SLEEP = 4,
        [ResourceLocation("be.cyladex.resources.Resources", "be.cyladex.resources.NBTRes.ProSoftRes", "AWAY")]
        AWAY = 5
    };
}
