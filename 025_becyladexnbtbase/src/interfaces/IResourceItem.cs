
/*
 * Exposes a resource location string and a translation ID string for an item.
 */
namespace be.cyladex.nbtbase.interfaces
{
    public interface IResourceItem
    {
        string ResourceLocation { get; }

        string TranslationId { get; }
    }
}
