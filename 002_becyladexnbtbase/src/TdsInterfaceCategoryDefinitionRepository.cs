/*
 * Loads the list of TDS interface category definitions from one XML stream and hands the stored
 * list out unchanged. The stream is closed whether or not deserialization succeeds. The FileInfo
 * constructor opens the file and passes the stream to the stream constructor. The parameterless
 * constructor starts with an empty list.
 */
using System.Collections.Generic;
using System.IO;
using System.Xml.Serialization;
using be.cyladex.nbtbase.classes;
using be.cyladex.nbtfile.doip.Definitions;
using be.cyladex.nbtfile.interfaces;

namespace be.cyladex.nbtbase;

public class TdsInterfaceCategoryDefinitionRepository : ITdsInterfaceCategoryRepository
{
    private List<TdsInterfaceCategorieDefinition> _tdsInterfaceCategoryDefinitionRepo;

    public TdsInterfaceCategoryDefinitionRepository()
    {
        _tdsInterfaceCategoryDefinitionRepo = new List<TdsInterfaceCategorieDefinition>();
    }

    public TdsInterfaceCategoryDefinitionRepository(FileInfo tdsInterfaceCategoryDefinitionFile)
        : this(tdsInterfaceCategoryDefinitionFile.OpenRead())
    {
    }

    public TdsInterfaceCategoryDefinitionRepository(Stream tdsInterfaceCategoryDefinitionStream)
    {
        try
        {
            // FromTypes returns one serializer per requested type, so index 0 is the serializer
            // for the single type.
            var tdsInterfaceCategorieDefinitions = (TdsInterfaceCategorieDefinitions)XmlSerializer
                .FromTypes(
                    new[] { typeof(TdsInterfaceCategorieDefinitions) })[0]
                .Deserialize(tdsInterfaceCategoryDefinitionStream);
            _tdsInterfaceCategoryDefinitionRepo = tdsInterfaceCategorieDefinitions.TdsInterfaceCategories;
        }
        finally
        {
            tdsInterfaceCategoryDefinitionStream.Close();
        }
    }

    public List<TdsInterfaceCategorieDefinition> GetTdsInterfaceCategorieDefinitions()
    {
        return _tdsInterfaceCategoryDefinitionRepo;
    }
}
