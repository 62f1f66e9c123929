using System;

namespace be.cyladex.nbtbase.Classes
{
    /// <summary>
    /// A class that can be inherited to implement custom tagging to a event args
    /// </summary>
    /// <typeparam name="T1">The Tag type</typeparam>
    /// <typeparam name="T2">The metadata class to go along with the tag</typeparam>
    public class TaggedEventArgs<T1, T2> : EventArgs
    {
        /// <summary>
        /// Gets the main tag
        /// </summary>
        public T1 Tag { get; private set; }
        /// <summary>
        /// Gets the tag information
        /// </summary>
        public T2 TagMetaData { get; private set; }
        /// <summary>
        /// Creates a new instance of the TaggedEventArgs
        /// </summary>
        /// <param name="tag">A reference to the tag</param>
        /// <param name="tagMetaData">A reference to the tag metadata</param>
        public TaggedEventArgs(T1 tag, T2 tagMetaData)
        {
            // Both values can only be set here, so handlers cannot replace the tag or metadata
            // references that other handlers receive.
            Tag = tag;
            TagMetaData = tagMetaData;
        }
    }
}
