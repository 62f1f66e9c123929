/*
 * Supplies a System.Resources ResourceManager for a given resource path string.
 */
using System.Resources;

namespace be.cyladex.nbtbase.interfaces
{
    public interface ITranslationResourceService
    {
        ResourceManager GetResourceManager(string resourcePath);
    }
}
