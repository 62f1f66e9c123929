/*
 * Loads curve types and lamp types from two XML definition streams and links each lamp type's
 * settings to its curve type by id. Both streams are read completely and are closed in every case,
 * even if deserialization fails. The FileInfo constructor opens the curve file first. It then
 * opens the lamp file through OpenReadOrClose, so a failure there still closes the curve stream.
 * The getters hand out the stored lists themselves, so callers see and share the same instances.
 */
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Xml.Serialization;
using be.cyladex.nbtbase.classes;
using be.cyladex.nbtfile.doip;
using be.cyladex.nbtfile.interfaces;

namespace be.cyladex.nbtbase;

public class LampRepository : ILampTypeRepository, ICurveTypeRepository
{
    private List<LampType> _lampTypeRepo;

    private List<CurveType> _curveTypeRepo;

    public LampRepository()
    {
        _lampTypeRepo = new List<LampType>();
        _curveTypeRepo = new List<CurveType>();
    }

    /// <summary>
    /// Opens the curve file here, before the private constructor opens the lamp file.
    /// </summary>
    public LampRepository(FileInfo curveTypeDefinitionFile, FileInfo lampTypeDefinitionFile)
        : this(curveTypeDefinitionFile.OpenRead(), lampTypeDefinitionFile)
    {
    }

    private LampRepository(Stream curveTypeDefinitionStream, FileInfo lampTypeDefinitionFile)
        : this(curveTypeDefinitionStream, OpenReadOrClose(lampTypeDefinitionFile, curveTypeDefinitionStream))
    {
    }

    /// <summary>
    /// If opening the second file throws, closes the stream that is already open and rethrows the
    /// original exception.
    /// </summary>
    private static Stream OpenReadOrClose(FileInfo file, Stream openedStream)
    {
        try
        {
            return file.OpenRead();
        }
        catch
        {
            openedStream.Close();
            throw;
        }
    }

    /// <summary>
    /// Curves must be loaded before lamps because the loop below looks up each lamp's curve by id.
    /// A lamp whose CurveTypeId matches no curve gets a null CurveType. Lamps without settings are
    /// skipped.
    /// </summary>
    public LampRepository(Stream curveTypeDefinitionStream, Stream lampTypeDefinitionStream)
    {
        try
        {
            // FromTypes returns one serializer per requested type, so index 0 is the serializer
            // for the single type.
            var curveDefinitons = (CurveTypeDefinitions)XmlSerializer
                .FromTypes(
                    new[] { typeof(CurveTypeDefinitions) })[0]
                .Deserialize(curveTypeDefinitionStream);
            _curveTypeRepo = curveDefinitons.CurveTypes;
            var lampDefinitions = (LampTypeDefinitions)XmlSerializer
                .FromTypes(
                    new[] { typeof(LampTypeDefinitions) })[0]
                .Deserialize(lampTypeDefinitionStream);
            _lampTypeRepo = lampDefinitions.LampTypes;

            foreach (var lampType in _lampTypeRepo)
                if (lampType.LampTypeSettings != null)
                    lampType.LampTypeSettings.CurveType =
                        _curveTypeRepo.FirstOrDefault(x => x.Id == lampType.LampTypeSettings.CurveTypeId);
        }
        finally
        {
            curveTypeDefinitionStream.Close();
            lampTypeDefinitionStream.Close();
        }
    }

    public List<LampType> GetLampTypes()
    {
        return _lampTypeRepo;
    }

    public List<CurveType> GetCurveTypes()
    {
        return _curveTypeRepo;
    }
}
