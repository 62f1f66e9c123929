using System.IO;

namespace be.cyladex.nbtbase.classes
{
    /// <summary>
    /// Names that end up as file names (a panel, an installation) may hold no character that the
    /// platform refuses in a file name, such as '/'.
    /// </summary>
    public static class FileNameVerifier
    {
        public static bool VerifyFileName(string name)
        {
            return name.IndexOfAny(Path.GetInvalidFileNameChars()) < 0;
        }
    }
}
