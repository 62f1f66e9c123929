/*
 * Pairs downloaded log file parts with an optional serialized project, which LogContainerEx.ToZip
 * packs together.
 */
using be.cyladex.communication.Interfaces;
using be.cyladex.NbtSerializers;

namespace be.cyladex.prosoft.Classes
{
    public class LogContainer
    {
        public LogFilesParts LogFileParts { get; set; }

        public SerializedResult Project { get; set; }
    }
}
