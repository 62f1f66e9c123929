using System.Collections.Generic;
using be.cyladex.nbtfile.interfaces;

namespace be.cyladex.NbtSerializers {
    /// <summary>
    /// This result holds a voice message config and the Id of the voicemessage.
    /// </summary>
    public sealed class SerializedVoiceConfigResult {
        public IAddressable Address { get; private set; }
        public string Name { get; private set; }
        public string ConfigAsString { get; set; }
        public byte[] ConfigAsBytes { get; set; }
        public string Metadata { get; private set; }

        /// <summary>
        /// The config content is not set here and has to be filled through ConfigAsString or
        /// ConfigAsBytes afterwards.
        /// </summary>
        public SerializedVoiceConfigResult(IAddressable address, string name, string metadata) {
            Address = address;
            Name = name;
            Metadata = metadata;
        }

        /// <summary>
        /// Leaves Address and Metadata null.
        /// </summary>
        public SerializedVoiceConfigResult(string name, string configAsString) {
            Name = name;
            ConfigAsString = configAsString;
        }
    }

    /// <summary>
    /// This result holds a list with all voice configurations.
    /// </summary>
    public sealed class SerializedVoiceResult {
        /// <summary>
        /// List as passed in, which may be null.
        /// </summary>
        public IList<SerializedVoiceConfigResult> VoiceConfigurationResult { get; private set; }

        public SerializedVoiceResult(IList<SerializedVoiceConfigResult> voiceConfigurationResult) {
            VoiceConfigurationResult = voiceConfigurationResult;
        }
    }
}
