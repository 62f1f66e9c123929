using System.Collections.Generic;

namespace be.cyladex.NbtSerializers {
    /// <summary>
    /// This result holds a list with all CP configurations.
    /// </summary>
    public sealed class SerializedCPResult {
        /// <summary>
        /// SerializedResult reads only the first entry of this list, so it must hold at least one
        /// item when passed there.
        /// </summary>
        public IList<SerializedConfigResult> CPConfigurationResult { get; private set; }

        public SerializedCPResult(IList<SerializedConfigResult> cpConfigurationResult) {
            CPConfigurationResult = cpConfigurationResult;
        }
    }
}
