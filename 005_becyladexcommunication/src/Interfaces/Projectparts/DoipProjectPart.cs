namespace be.cyladex.communication.Interfaces.Projectparts
{
    public class DoipProjectPart : IProjectPart
    {
        public DoipProjectPartType DoipProjectPartType { get; set; }

        public byte[] Configuration { get; set; }
        /// <summary>
        /// file name (incl extension) of the file to transmit
        /// </summary>
        public string FileName { get; set; }

        /// <summary>
        /// No MD5 checksum is requested for project configuration parts.
        /// </summary>
        public bool GenerateMd5CheckSum => false;
    }
}
