/*
 * Lists fan direction settings, each with a ResourceLocation naming a ProSoftRes resource of the
 * same name. TEMPDIR0 to TEMPDIR6 take the positional values 0 to 6.
 */
using be.cyladex.nbtbase.Attributes;

namespace be.cyladex.nbtbase.constants
{
    public enum FanDirection
    {
        [ResourceLocation(ResourceBundle: "be.cyladex.resources.Resources", ResourceFile: "be.cyladex.resources.NBTRes.ProSoftRes", ResourceName: "TEMPDIR0")]
        TEMPDIR0,
        [ResourceLocation(ResourceBundle: "be.cyladex.resources.Resources", ResourceFile: "be.cyladex.resources.NBTRes.ProSoftRes", ResourceName: "TEMPDIR1")]
        TEMPDIR1,
        [ResourceLocation(ResourceBundle: "be.cyladex.resources.Resources", ResourceFile: "be.cyladex.resources.NBTRes.ProSoftRes", ResourceName: "TEMPDIR2")]
        TEMPDIR2,
        [ResourceLocation(ResourceBundle: "be.cyladex.resources.Resources", ResourceFile: "be.cyladex.resources.NBTRes.ProSoftRes", ResourceName: "TEMPDIR3")]
        TEMPDIR3,
        [ResourceLocation(ResourceBundle: "be.cyladex.resources.Resources", ResourceFile: "be.cyladex.resources.NBTRes.ProSoftRes", ResourceName: "TEMPDIR4")]
        TEMPDIR4,
        [ResourceLocation(ResourceBundle: "be.cyladex.resources.Resources", ResourceFile: "be.cyladex.resources.NBTRes.ProSoftRes", ResourceName: "TEMPDIR5")]
        TEMPDIR5,
        [ResourceLocation(ResourceBundle: "be.cyladex.resources.Resources", ResourceFile: "be.cyladex.resources.NBTRes.ProSoftRes", ResourceName: "TEMPDIR6")]
        TEMPDIR6,
        /// <summary>
        /// Swing is set apart at 0xff (255) instead of following as 7, so a direction added after
        /// TEMPDIR6 gets 7 without clashing with swing.
        /// </summary>
        [ResourceLocation(ResourceBundle: "be.cyladex.resources.Resources", ResourceFile: "be.cyladex.resources.NBTRes.ProSoftRes", ResourceName: "TEMPDIRSWING")]
        TEMPDIRSWING = 0xff, //swing

    }
}
