/*
 * Exposes a working folder as a DirectoryInfo and a path string, and clears it.
 */
using System.IO;

namespace be.cyladex.nbtbase.interfaces
{
    public interface IWorkFolderService
    {
        DirectoryInfo WorkingFolder { get; }

        string WorkFolderPath { get; }

        void ClearWorkFolder();
    }
}
