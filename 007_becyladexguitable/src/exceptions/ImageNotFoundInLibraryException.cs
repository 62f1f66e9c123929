/*
 * Thrown by GetImage when an item's image is missing; it carries the loaded category default image
 * so callers can still show something.
 */
using System;
using System.Drawing;
namespace be.cyladex.guitable.exceptions
{
    public class ImageNotFoundInLibraryException : Exception
    {
        internal Image mDefaultImage;
        internal ImageNotFoundInLibraryException(Image DefaultImage)
        {
            this.mDefaultImage = DefaultImage;
        }
    }
}
