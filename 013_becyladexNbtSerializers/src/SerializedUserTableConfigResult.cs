/*
 * Holds one serialized user table: its configuration text together with an optional address, name
 * and metadata.
 */
using be.cyladex.nbtfile.interfaces;

namespace be.cyladex.NbtSerializers {
    public sealed class SerializedUserTableConfigResult {
        public IAddressable Addres { get; private set; }
        public string Name { get; private set; }
        public string ConfigAsString { get; set; }
        public string Metadata { get; private set; }

        public SerializedUserTableConfigResult(IAddressable address, string name, string configAsString, string metadata) {
            Addres = address;
            Name = name;
            Metadata = metadata;
            ConfigAsString = configAsString;
        }

        /// <summary>
        /// Leaves Addres and Metadata null. ConfigAsString can still be set publicly after either
        /// constructor.
        /// </summary>
        public SerializedUserTableConfigResult(string name, string configAsString) {
            Name = name;
            ConfigAsString = configAsString;
        }

    }
}
