/*
 * Builds an export value of covariant type T using a translation service.
 */
namespace be.cyladex.nbtbase.interfaces
{
    public interface IExportT<out T>
    {
        T ToStringExport(ITranslationResourceService translationService);
    }
}
