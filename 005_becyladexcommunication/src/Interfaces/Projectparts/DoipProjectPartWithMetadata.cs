namespace be.cyladex.communication.Interfaces.Projectparts
{
    using System;
    using System.Collections.Generic;

    /// <summary>
    /// Project part with its meta data
    /// </summary>
    public class DoipProjectPartWithMetadata : IProjectPart
    {
        /// <summary>
        /// Backing field for GenerateMd5CheckSum; no initializer, so each constructor sets it
        /// itself.
        /// </summary>
        private bool _generateMd5CheckSum;

        /// <summary>
        /// With no arguments the part asks for an MD5 checksum, unlike the OLED parts, which always
        /// report false.
        /// </summary>
        public DoipProjectPartWithMetadata() => this._generateMd5CheckSum = true;

        /// <summary>
        /// Lets a caller turn off the checksum for this part when it is created.
        /// </summary>
        public DoipProjectPartWithMetadata(bool generateMd5CheckSum) =>
            this._generateMd5CheckSum = generateMd5CheckSum;

        /// <summary>
        /// Projectpart type, vb. infoconfig
        /// </summary>
        public DoipProjectPartType DoipProjectPartType { get; set; }

        /// <summary>
        /// name of the file, vb myfilename.xml
        /// </summary>
        public string FileName { get; set; }

        /// <summary>
        /// Projectpart hashcode
        /// </summary>
        public string InterfaceHashCode { get; set; }

        /// <summary>
        /// Projectpart
        /// </summary>
        public byte[] Configuration { get; set; }

        /// <summary>
        /// Project metadata
        /// </summary>
        public byte[] Metadata { get; set; }

        /// <summary>
        /// name of the projectpart metadata
        /// </summary>
        public string MetaDataFileName { get; set; }

        /// <summary>
        /// Additional files to copy in the doip package, like xmlns.xsd
        /// </summary>
        public List<Tuple<string, byte[]>> AdditionalFiles { get; set; }

        /// <summary>
        /// Read-write here, so the checksum choice can still change after construction.
        /// </summary>
        public bool GenerateMd5CheckSum
        {
            get => this._generateMd5CheckSum;
            set => this._generateMd5CheckSum = value;
        }
    }
}
