namespace be.cyladex.communication.Interfaces.Projectparts
{
    using System.Collections.Generic;

    /// <summary>
    /// Oled project part class to store, edit and create a new project
    /// </summary>
    public class OledInterfacePart : IProjectPart
    {
        /// <summary>
        /// Projectpart hashcode
        /// </summary>
        public int InterfaceHashCode { get; set; }

        /// <summary>
        /// Projectpart type, vb. allValues
        /// </summary>
        public DoipProjectPartType DoipProjectPartType { get; set; }

        /// <summary>
        /// OledConfiguration.
        /// </summary>
        public Dictionary<byte, byte[]> Pages { get; set; }

        /// <summary>
        /// Projectpart
        /// </summary>
        public byte[] Configuration { get; set; }

        /// <summary>
        /// Keyed by a byte, in the same way as Pages.
        /// </summary>
        public Dictionary<byte, byte[]> Strings { get; set; }

        /// <summary>
        /// Fixed to false, so no MD5 checksum is asked for this part.
        /// </summary>
        public bool GenerateMd5CheckSum => false;
    }
}
