/*
 * Signals that the library holds an image of the same name whose content differs.
 */
using System;
namespace be.cyladex.guitable.exceptions
{
    public class ImageExistInLibraryException : Exception
    {
        internal ImageExistInLibraryException()
        { }
    }
}
