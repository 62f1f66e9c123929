/*
 * Serializes the artifact of a wrapped generator to JSON with Newtonsoft.Json's default settings;
 * a null artifact becomes the text "null".
 */
using be.cyladex.nbtbase.interfaces;
using ICSharpCode.SharpZipLib.Zip;
using Newtonsoft.Json;

namespace Table.Generator.Serializer
{
    public class TableToStringGenerator<T, U, I> : ITableArtifactGeneratorT<string, U, I>
    {
        private ITableArtifactGeneratorT<T, U, I> _instance;

        public TableToStringGenerator(ITableArtifactGeneratorT<T, U, I> instance)
        {
            _instance = instance;
        }

        public string GetArtifact(U table, I inputInterface, ArtifactMode mode)
        {
            return JsonConvert.SerializeObject(_instance.GetArtifact(table, inputInterface, mode));
        }
    }
}
