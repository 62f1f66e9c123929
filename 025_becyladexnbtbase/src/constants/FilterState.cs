/*
 * Filter condition codes Ok 0, Dirty 1 and Inactive 2, each with a ProSoftRes resource named OK,
 * DIRTY or INACTIVE.
 */
using be.cyladex.nbtbase.Attributes;

namespace be.cyladex.nbtbase.constants
{
    public enum FilterState
    {
        [ResourceLocation("be.cyladex.resources.Resources", "be.cyladex.resources.NBTRes.ProSoftRes", "OK")]
        Ok = 0,
        [ResourceLocation("be.cyladex.resources.Resources", "be.cyladex.resources.NBTRes.ProSoftRes", "DIRTY")]
        Dirty = 1,
        [ResourceLocation("be.cyladex.resources.Resources", "be.cyladex.resources.NBTRes.ProSoftRes", "INACTIVE")]
        Inactive = 2
    }
}
