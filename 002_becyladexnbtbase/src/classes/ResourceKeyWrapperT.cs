namespace be.cyladex.nbtbase.Classes
{
    /// <summary>
    /// A generic implementation for the ResourceKeyWrapper class
    /// </summary>
    /// <typeparam name="T">The resource data Type</typeparam>
    public class ResourceKeyWrapperT<T> : ResourceKeyWrapper
    {
        /// <summary>
        /// Get additional data reference t for this wrapper item
        /// </summary>
        public T Data { get; private set; }

        /// <summary>
        /// Create a new instance of the ResourceKeyWrapperT class
        /// </summary>
        /// <param name="resourceLocation">The resource location where the file is located</param>
        /// <param name="translationId">The translation id ir identifies a generated string by id </param>
        /// <param name="data">A reference to the reference item data</param>
        public ResourceKeyWrapperT(string resourceLocation,string translationId, T data):base(resourceLocation, translationId)
        {
            // Data can only be set here, so it stays fixed for the wrapper's lifetime. The
            // inherited TranslationId and ResourceLocation stay writable. Arguments go to the base
            // as location first, then id.
            Data = data;
        }
    }
}
