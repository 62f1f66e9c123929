/*
 * Lists sixteen fade speeds, each pointing through a ResourceLocation attribute at a resource in
 * the ProSoftRes file of the be.cyladex resources bundle. The members carry no explicit values, so
 * Fade1 is 0 and FadeN is N minus 1.
 */
using be.cyladex.nbtbase.Attributes;

namespace be.cyladex.nbtbase.constants
{
    /// <summary>
    /// Because values come from position, reordering or inserting a member changes the number of
    /// every speed after it; Fade5, for example, is 4 only while four members precede it.
    /// </summary>
    public enum FadeSpeed
    {
        /// <summary>
        /// The resource name is IDS_Fade plus the same digit as the member name, so Fade1 reads
        /// IDS_Fade1 even though its numeric value is 0.
        /// </summary>
        [ResourceLocation(ResourceBundle: "be.cyladex.resources.Resources", ResourceFile: "be.cyladex.resources.NBTRes.ProSoftRes", ResourceName: "IDS_Fade1")]
        Fade1,
        [ResourceLocation(ResourceBundle: "be.cyladex.resources.Resources", ResourceFile: "be.cyladex.resources.NBTRes.ProSoftRes", ResourceName: "IDS_Fade2")]
        Fade2,
        [ResourceLocation(ResourceBundle: "be.cyladex.resources.Resources", ResourceFile: "be.cyladex.resources.NBTRes.ProSoftRes", ResourceName: "IDS_Fade3")]
        Fade3,
        [ResourceLocation(ResourceBundle: "be.cyladex.resources.Resources", ResourceFile: "be.cyladex.resources.NBTRes.ProSoftRes", ResourceName: "IDS_Fade4")]
        Fade4,
        [ResourceLocation(ResourceBundle: "be.cyladex.resources.Resources", ResourceFile: "be.cyladex.resources.NBTRes.ProSoftRes", ResourceName: "IDS_Fade5")]
        Fade5,
        [ResourceLocation(ResourceBundle: "be.cyladex.resources.Resources", ResourceFile: "be.cyladex.resources.NBTRes.ProSoftRes", ResourceName: "IDS_Fade6")]
        Fade6,
        [ResourceLocation(ResourceBundle: "be.cyladex.resources.Resources", ResourceFile: "be.cyladex.resources.NBTRes.ProSoftRes", ResourceName: "IDS_Fade7")]
        Fade7,
        [ResourceLocation(ResourceBundle: "be.cyladex.resources.Resources", ResourceFile: "be.cyladex.resources.NBTRes.ProSoftRes", ResourceName: "IDS_Fade8")]
        Fade8,
        [ResourceLocation(ResourceBundle: "be.cyladex.resources.Resources", ResourceFile: "be.cyladex.resources.NBTRes.ProSoftRes", ResourceName: "IDS_Fade9")]
        Fade9,
        [ResourceLocation(ResourceBundle: "be.cyladex.resources.Resources", ResourceFile: "be.cyladex.resources.NBTRes.ProSoftRes", ResourceName: "IDS_Fade10")]
        Fade10,
        [ResourceLocation(ResourceBundle: "be.cyladex.resources.Resources", ResourceFile: "be.cyladex.resources.NBTRes.ProSoftRes", ResourceName: "IDS_Fade11")]
        Fade11,
        [ResourceLocation(ResourceBundle: "be.cyladex.resources.Resources", ResourceFile: "be.cyladex.resources.NBTRes.ProSoftRes", ResourceName: "IDS_Fade12")]
        Fade12,
        [ResourceLocation(ResourceBundle: "be.cyladex.resources.Resources", ResourceFile: "be.cyladex.resources.NBTRes.ProSoftRes", ResourceName: "IDS_Fade13")]
        Fade13,
        [ResourceLocation(ResourceBundle: "be.cyladex.resources.Resources", ResourceFile: "be.cyladex.resources.NBTRes.ProSoftRes", ResourceName: "IDS_Fade14")]
        Fade14,
        [ResourceLocation(ResourceBundle: "be.cyladex.resources.Resources", ResourceFile: "be.cyladex.resources.NBTRes.ProSoftRes", ResourceName: "IDS_Fade15")]
        Fade15,
        /// <summary>
        /// Last member, value 15; a value of 16 or more cast to FadeSpeed is not a named member and
        /// has no attribute to read.
        /// </summary>
        [ResourceLocation(ResourceBundle: "be.cyladex.resources.Resources", ResourceFile: "be.cyladex.resources.NBTRes.ProSoftRes", ResourceName: "IDS_Fade16")]
        Fade16
    }
}
