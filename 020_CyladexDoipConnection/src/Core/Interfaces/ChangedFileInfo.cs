/*
 * Mutable holder that pairs a file name and its raw bytes with configuration info.
 */
using be.cyladex.g3.proto.endpoints;

namespace Cyladex.Doip.Connection.Core.Interfaces
{
    public class ChangedFileInfo
    {
        public string FileName { get; set; }

        public ConfigurationInfo ConfigurationInfo { get; set; }

        public byte[] FileContent { get; set; }
    }
}
