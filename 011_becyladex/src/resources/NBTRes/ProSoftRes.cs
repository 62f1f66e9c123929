namespace be.cyladex.resources.NBTRes
{
    /// <summary>
    /// Stands for the resource set be.cyladex.resources.NBTRes.ProSoftRes (ProSoftRes.resx beside this file, embedded
    /// under that name): the code builds its ResourceManagers from this type's full name or assembly.
    /// </summary>
    public class ProSoftRes
    {
    }
}
