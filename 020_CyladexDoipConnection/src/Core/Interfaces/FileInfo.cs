/*
 * Mutable holder for a file name and its content, with attachments of the same type that can nest
 * into a tree.
 */
using System.Collections.Generic;

namespace Cyladex.Doip.Connection.Core.Interfaces
{
    public class FileInfo
    {
        public string FileName { get; set; }

        public byte[] FileContent { get; set; }

        public List<FileInfo> Attachments { get; set; }
    }
}
