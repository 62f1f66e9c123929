/*
 * Starts a generator chain by returning the table itself as T, where the as cast yields null if
 * the table is not a T.
 */
using be.cyladex.nbtbase.interfaces;
using ICSharpCode.SharpZipLib.Zip;
using Newtonsoft.Json;

namespace Table.Generator.Serializer
{
    public class TableContainer<T, U, I> : ITableArtifactGeneratorT<T, U, I>
        where T : class 
        where U : class
    {

        public T GetArtifact(U table, I inputInterface, ArtifactMode mode)
        {
            return table as T;
        }
    }
}
