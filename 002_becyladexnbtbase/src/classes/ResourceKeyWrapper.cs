using be.cyladex.nbtbase.interfaces;

namespace be.cyladex.nbtbase.Classes
{
    /// <summary>
    /// Gets a implementation for a interface that holds a resource location, usefull in the language pages for btn type  
    /// </summary>
    public class ResourceKeyWrapper : IResourceItem
    {
        /// <summary>
        /// Gets the translation id
        /// </summary>
        public string TranslationId { get; set; }
        /// <summary>
        /// Gets the resource location
        /// </summary>
        public string ResourceLocation { get; set; }
        /// <summary>
        /// Creates a new instance of the ResourceKeyWrapper class
        /// </summary>
        /// <param name="resourceLocation">The resource location where the file is located</param>
        /// <param name="translationId">The translation id, that identifies a generated string by id</param>
        public ResourceKeyWrapper(string resourceLocation,string translationId)
        {
            // Both parameters are strings, so passing them in the wrong order still compiles. The
            // location comes first, then the id. Both stay writable after construction.
            TranslationId = translationId;
            ResourceLocation = resourceLocation;
        }
    }
}
