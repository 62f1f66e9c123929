/*
 * Carries one binary file and its name as a project part, with no MD5 checksum requested.
 */
namespace be.cyladex.communication.Interfaces.Projectparts
{
    public class DoipBinaryPart : IProjectPart
    {
        public DoipProjectPartType DoipProjectPartType { get; set; }
        public byte[] BinaryFile { get; set; }
        public string FileName { get; set; }

        public bool GenerateMd5CheckSum => false;
    }
}
