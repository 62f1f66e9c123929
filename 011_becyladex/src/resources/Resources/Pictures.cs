namespace be.cyladex.resources.Resources
{
    /// <summary>
    /// Stands for the resource set be.cyladex.resources.Resources.Pictures (Pictures.resx beside this file, embedded
    /// under that name): the code builds its ResourceManagers from this type's full name or assembly.
    /// </summary>
    public class Pictures
    {
    }
}
