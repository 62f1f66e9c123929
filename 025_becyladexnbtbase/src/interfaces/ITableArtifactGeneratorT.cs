
/*
 * Produces an artifact of type T from a table, an input and an ArtifactMode.
 */
namespace be.cyladex.nbtbase.interfaces
{
    public interface ITableArtifactGeneratorT<out T, U, in I>
    {
        T GetArtifact(U table, I inputInterface, ArtifactMode mode);
    }

}
