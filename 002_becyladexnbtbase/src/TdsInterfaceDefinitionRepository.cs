/*
 * Builds the list of TDS interface definitions by deserializing four XML documents and merging
 * them: interface definitions, other-interface definitions, per-interface configuration and HVAC
 * configurations. The FileInfo constructor opens the four files and passes them through a private
 * constructor to the stream constructor. That constructor does all the parsing and merging and
 * then closes every stream. Configuration data is copied onto the matching definitions, and a
 * category is attached where one is set. The result is read through GetTdsInterfaceDefinitions;
 * the parameterless constructor yields an empty list.
 */
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Xml.Serialization;
using be.cyladex.nbtbase.classes;
using be.cyladex.nbtfile.doip.Definitions;
using be.cyladex.nbtfile.interfaces;

namespace be.cyladex.nbtbase
{
    public class TdsInterfaceDefinitionRepository : ITdsInterfaceRepository
    {
        /// <summary>
        /// Only the definition list is created here; the other-interface and HVAC lists stay null.
        /// </summary>
        public TdsInterfaceDefinitionRepository()
        {
            _tdsInterfaceDefinitionRepo = new List<TdsInterfaceDefinition>();
        }

        public TdsInterfaceDefinitionRepository(FileInfo tdsInterfaceDefinitionFile, FileInfo otherInterfaceDefinitionFile, FileInfo tdsInterfaceConfigurationFile, FileInfo hvacConfigurationsFile, ITdsInterfaceCategoryService tdsInterfaceCategoryService) :
            this(OpenAll(tdsInterfaceDefinitionFile, otherInterfaceDefinitionFile, tdsInterfaceConfigurationFile, hvacConfigurationsFile), tdsInterfaceCategoryService)
        {
        }

        /// <summary>
        /// Relies on OpenAll returning the streams in argument order: definitions, other
        /// definitions, configuration, then HVAC.
        /// </summary>
        private TdsInterfaceDefinitionRepository(Stream[] streams, ITdsInterfaceCategoryService tdsInterfaceCategoryService) :
            this(streams[0], streams[1], streams[2], streams[3], tdsInterfaceCategoryService)
        {
        }

        /// <summary>
        /// If any file fails to open, the streams already opened are closed before the exception is
        /// rethrown, so a partial open leaves no file handles behind.
        /// </summary>
        private static Stream[] OpenAll(params FileInfo[] files)
        {
            var streams = new List<Stream>();
            try
            {
                foreach (var file in files)
                    streams.Add(file.OpenRead());
                return streams.ToArray();
            }
            catch
            {
                foreach (var stream in streams)
                    stream.Close();
                throw;
            }
        }

        /// <summary>
        /// The streams are closed in the finally block whether parsing succeeds or fails. The
        /// caller therefore gives up the streams and must not use them afterwards.
        /// </summary>
        public TdsInterfaceDefinitionRepository(Stream tdsInterfaceDefinitionStream, Stream otherInterfaceDefinitionStream, Stream tdsInterfaceConfigurationStream, Stream hvacConfigurationDefinitions, ITdsInterfaceCategoryService tdsInterfaceCategoryService)
        {
            try
            {
                var definitions = (TdsInterfaceDefinitions) XmlSerializer.FromTypes(new[] { typeof(TdsInterfaceDefinitions) })[0].Deserialize(tdsInterfaceDefinitionStream);
                var otherDefinitions = (OtherInterfaceDefinitions)XmlSerializer.FromTypes(new[] { typeof(OtherInterfaceDefinitions) })[0].Deserialize(otherInterfaceDefinitionStream);
                _otherInterfaceDefinitionRepo = otherDefinitions.OtherInterfaces;

                var config = (TdsInterfaceConfigurationDefinitions) XmlSerializer.FromTypes(new[] { typeof(TdsInterfaceConfigurationDefinitions) })[0].Deserialize(tdsInterfaceConfigurationStream);
                var hvacConfigurations = (HVACConfigurationDefinitions) XmlSerializer.FromTypes(new[] { typeof(HVACConfigurationDefinitions) })[0].Deserialize(hvacConfigurationDefinitions);
                _hvacConfigurationDefinitions = hvacConfigurations.HVACConfigurations;

                foreach (var tdsInterface in config.TdsInterfaces)
                {
                    // First throws InvalidOperationException if a configured interface has no
                    // definition with the same Id, which aborts the whole construction.
                    var tdsInterfaceDefinition = definitions.TdsInterfaces.First(x => x.Id == tdsInterface.Id);
                    
                    foreach (var possibleType in tdsInterface.PossibleTdsInterfaceTypes)
                    {
                        // Replaces the deserialized HVACConfiguration with the HVAC definition
                        // that has the same Id; First throws if there is none.
                        possibleType.HVACConfiguration = _hvacConfigurationDefinitions.First(x => x.Id == possibleType.HVACConfiguration.Id);
                        // A TdsNumber selects display data from the TDS definitions by Id and
                        // number. Otherwise an OtherNumber selects it from the other definitions.
                        // With neither, Alias, ResourceLocation and TranslationId stay as
                        // deserialized.
                        if (possibleType.TdsNumber != null)
                        {
                            var refType = definitions.TdsInterfaces.First(x => x.Id == possibleType.Id && x.TdsNumber == possibleType.TdsNumber);
                            possibleType.Alias = refType.Alias;
                            possibleType.ResourceLocation = refType.ResourceLocation;
                            possibleType.TranslationId = refType.TranslationId;
                        }
                        else if (possibleType.OtherNumber != null)
                        {
                            var refType = _otherInterfaceDefinitionRepo.First(x => x.Id == possibleType.Id && x.OtherNumber == possibleType.OtherNumber);
                            possibleType.Alias = refType.Alias;
                            possibleType.ResourceLocation = refType.ResourceLocation;
                            possibleType.TranslationId = refType.TranslationId;
                        }
                    }

                    // The configured collections replace the definition's own values rather than
                    // being merged with them.
                    tdsInterfaceDefinition.PossibleTdsInterfaceTypes = tdsInterface.PossibleTdsInterfaceTypes;
                    tdsInterfaceDefinition.Type = tdsInterface.Type;
                    tdsInterfaceDefinition.OutputDeviceTypes = tdsInterface.OutputDeviceTypes;
                    tdsInterfaceDefinition.InputDeviceTypes = tdsInterface.InputDeviceTypes;
                    tdsInterfaceDefinition.TdsInterfaceOptions = tdsInterface.TdsInterfaceOptions;
                }

                // Only definitions with a positive CategoryId get a category looked up; the
                // service is not called for the others.
                foreach (var tdsInterfaceDefinition in definitions.TdsInterfaces.Where(x => x.CategoryId > 0))
                {
                    tdsInterfaceDefinition.TdsInterfaceCategorieDefinition = tdsInterfaceCategoryService.GetTdsInterfaceCategorieDefinition(tdsInterfaceDefinition.CategoryId);
                }

                _tdsInterfaceDefinitionRepo = definitions.TdsInterfaces;
            }
            finally
            {
                tdsInterfaceDefinitionStream.Close();
                otherInterfaceDefinitionStream.Close();
                tdsInterfaceConfigurationStream.Close();
                hvacConfigurationDefinitions.Close();
            }
        }

        /// <summary>
        /// Returns the internal list itself, so changes a caller makes to it are seen by the
        /// repository.
        /// </summary>
        public List<TdsInterfaceDefinition> GetTdsInterfaceDefinitions()
        {
            return _tdsInterfaceDefinitionRepo;
        }

        private List<TdsInterfaceDefinition> _tdsInterfaceDefinitionRepo;
        private List<OtherInterfaceDefinition> _otherInterfaceDefinitionRepo;
        private List<HvacConfigurationDefinition> _hvacConfigurationDefinitions;
    }
}
