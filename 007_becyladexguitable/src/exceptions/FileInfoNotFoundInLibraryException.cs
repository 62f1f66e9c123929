/*
 * Exception thrown by the library lookup when an image set is incomplete; it carries the fallback
 * default file, which can be null.
 */
using System;
using System.IO;
namespace be.cyladex.guitable.exceptions
{
    internal class FileInfoNotFoundInLibraryException : Exception
    {
        internal FileInfo mFileInfo;
        internal FileInfoNotFoundInLibraryException(FileInfo fi)
        {
            this.mFileInfo = fi;
        }

    }
}
