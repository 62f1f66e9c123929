/*
 * Holds the identifier, header line count and version taken from a header. The values cannot
 * change after the constructor runs, because each setter is private.
 */
using be.cyladex.nbtfile.doip;
using be.cyladex.nbtfile.interfaces;
using be.cyladex.nbtbase.classes;
using be.cyladex.nbtbase.interfaces;
using System;
using System.Security.Cryptography;

namespace be.cyladex.NbtSerializers.Reader
{
    public class HeaderInfo
    {
        public int TotalHeaderLines { get; private set; }
        public int Version { get; private set; }
        public ulong Id { get; private set; }

        /// <summary>
        /// The arguments come in the order id, line count, version, which differs from the order
        /// the properties are declared in.
        /// </summary>
        public HeaderInfo(ulong id, int totalHeaderLines, int version)
        {
            TotalHeaderLines = totalHeaderLines;
            Id = id;
            Version = version;
        }

    }
}
