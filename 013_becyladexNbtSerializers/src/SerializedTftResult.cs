/*
 * Carries serialized Tft tables keyed by an address hash. Each SerializedTftConfigResult holds one
 * table as XML, and optionally as raw bytes with a checksum and counts, while SerializedTftResult
 * collects them in a list.
 */
using System.Collections.Generic;

namespace be.cyladex.NbtSerializers {
    /// <summary>
    /// This result holds number key and the Tft serialized config as xml string.
    /// </summary>
    public sealed class SerializedTftConfigResult {
        public int AddressHashcode { get; private set; }
        public byte[] SerializedTable { get; private set; }
        public string SerializedTableAsXml { get; private set; }
        public int TotalCheckSum { get; private set; }
        public int PageCount { get; private set; }
        public int FavoriteCount { get; private set; }

        /// <summary>
        /// XML-only form. SerializedTable stays null and TotalCheckSum, PageCount and FavoriteCount
        /// stay 0, so a 0 here is not a computed value.
        /// </summary>
        public SerializedTftConfigResult(int addressHashcode, string serializedTableAsXml) {
            AddressHashcode = addressHashcode;
            SerializedTableAsXml = serializedTableAsXml;
        }

        /// <summary>
        /// Full form, used when the byte table and its counts are known. The values are stored
        /// without checks.
        /// </summary>
        public SerializedTftConfigResult(int addressHashcode, string serializedTableAsXml, byte[] serializedTable, int totalCheckSum, int pageCount, int favoriteCount) {
            AddressHashcode = addressHashcode;
            SerializedTableAsXml = serializedTableAsXml;
            SerializedTable = serializedTable;
            TotalCheckSum = totalCheckSum;
            PageCount = pageCount;
            FavoriteCount = favoriteCount;
        }
    }

    /// <summary>
    /// This result holds a list with all Tft configurations.
    /// </summary>
    public sealed class SerializedTftResult {
        public IList<SerializedTftConfigResult> TftConfigurationResult { get; private set; }

        public SerializedTftResult(IList<SerializedTftConfigResult> tftConfigurationResult) {
            TftConfigurationResult = tftConfigurationResult;
        }
    }
}
