namespace be.cyladex.communication.Interfaces.Projectparts
{
    using System.Collections.Generic;

    /// <summary>
    /// Oled project part class to store, edit and create a new project
    /// </summary>
    public class OledBmpProjectPart : IProjectPart
    {
        /// <summary>
        /// Projectpart type, vb. infoconfig
        /// </summary>
        public DoipProjectPartType DoipProjectPartType { get; set; }

        /// <summary>
        /// Projectpart
        /// </summary>
        public byte[] Configuration { get; set; }

        /// <summary>
        /// Fixed to false: this part never asks for an MD5 checksum.
        /// </summary>
        public bool GenerateMd5CheckSum => false;

        /// <summary>
        /// Public fields, not properties, and left null until a caller assigns them.
        /// </summary>
        public Dictionary<byte, byte[]> Images;
        public Dictionary<string, byte[]> LibraryImages;
    }
}
