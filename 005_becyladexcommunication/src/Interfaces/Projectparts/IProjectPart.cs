/*
 * A project part: its type and whether an MD5 checksum is generated.
 */
namespace be.cyladex.communication.Interfaces.Projectparts
{
    public interface IProjectPart
    {
        DoipProjectPartType DoipProjectPartType { get; }

        bool GenerateMd5CheckSum { get; }
    }
}
