/*
 * Loads four lists of system type definitions (cooling, heating, venting and drying) from XML and
 * serves each list through its own repository interface. The FileInfo constructor opens all four
 * files through OpenAll and passes the streams, in the same order, down to the stream constructor.
 * That constructor deserializes each stream and closes every stream whether or not parsing
 * succeeds. The parameterless constructor leaves all four lists empty, and the getters hand the
 * stored lists out directly.
 */
using be.cyladex.nbtbase.classes;
using be.cyladex.nbtfile.doip;
using be.cyladex.nbtfile.interfaces;
using System.Collections.Generic;
using System.IO;
using System.Xml.Serialization;

namespace be.cyladex.nbtbase
{
    public class CoolHeatingSystemRepository: ICoolingSystemTypeRepository, IHeatingSystemTypeRepository, IVentingSystemTypeRepository, IDryingSystemTypeRepository
    {
        private List<CoolingSystemType> _coolingSystemTypeRepo;
        private List<HeatingSystemType> _heatingSystemTypeRepo;
        private List<DryingSystemType> _dryingSystemTypeRepo;
        private List<VentingSystemType> _ventingSystemTypeRepo;

        public CoolHeatingSystemRepository()
        {
            _coolingSystemTypeRepo = new List<CoolingSystemType>();
            _heatingSystemTypeRepo = new List<HeatingSystemType>();
            _dryingSystemTypeRepo = new List<DryingSystemType>();
            _ventingSystemTypeRepo = new List<VentingSystemType>();
        }

        public CoolHeatingSystemRepository(FileInfo coolingSystemTypeDefinitionFile, FileInfo heatingSystemTypeDefinitionFile, FileInfo ventingSystemTypeDefinitionFile, FileInfo dryingSystemTypeDefinitionFile)
            : this(OpenAll(coolingSystemTypeDefinitionFile, heatingSystemTypeDefinitionFile, ventingSystemTypeDefinitionFile, dryingSystemTypeDefinitionFile))
        {

        }

        /// <summary>
        /// Only spreads the array from OpenAll over the four stream parameters: index 0 is cooling,
        /// 1 heating, 2 venting and 3 drying, matching the order in which OpenAll was given the
        /// files.
        /// </summary>
        private CoolHeatingSystemRepository(Stream[] streams)
            : this(streams[0], streams[1], streams[2], streams[3])
        {

        }

        /// <summary>
        /// Opens every file for reading or none. If opening the third file fails, the first two
        /// streams are closed before the exception is rethrown with its stack intact, so a failed
        /// constructor leaves no file handle open.
        /// </summary>
        private static Stream[] OpenAll(params FileInfo[] files)
        {
            var streams = new Stream[files.Length];
            try
            {
                for (int i = 0; i < files.Length; i++)
                    streams[i] = files[i].OpenRead();
            }
            catch
            {
                foreach (var s in streams)
                    if (s != null) s.Close();
                throw;
            }
            return streams;
        }
        public CoolHeatingSystemRepository(Stream coolingSystemTypeDefinitionStream, Stream heatingSystemTypeDefinitionStream, Stream ventingSystemTypeDefintionStream, Stream dryingSystemTypeDefinitionStream)
        {
            // Each XmlSerializer reads its own stream into its root definitions type. An exception
            // from any of them ends construction, and the finally block below still closes all
            // four streams.
            try
            {
                var HeatingSerializer = new XmlSerializer(typeof(HeatingSystemTypeDefinitions));
                var heatingSystemConfig = (HeatingSystemTypeDefinitions)HeatingSerializer.Deserialize(heatingSystemTypeDefinitionStream);
                _heatingSystemTypeRepo = heatingSystemConfig.HeatingSystemTypes;
                var coolingSerializer = new XmlSerializer(typeof(CoolingSystemTypeDefinitions));
                var coolingSystemConfig = (CoolingSystemTypeDefinitions)coolingSerializer.Deserialize(coolingSystemTypeDefinitionStream);
                _coolingSystemTypeRepo = coolingSystemConfig.CoolingSystemTypes;
                var ventingSerializer = new XmlSerializer(typeof(VentingSystemTypeDefinitions));
                var ventingSystemConfig = (VentingSystemTypeDefinitions)ventingSerializer.Deserialize(ventingSystemTypeDefintionStream);
                _ventingSystemTypeRepo = ventingSystemConfig.VentingSystemTypes;
                var dryingSerializer = new XmlSerializer(typeof(DryingSystemTypeDefinitions));
                var dryingSystemConfig = (DryingSystemTypeDefinitions)dryingSerializer.Deserialize(dryingSystemTypeDefinitionStream);
                _dryingSystemTypeRepo = dryingSystemConfig.DryingSystemTypes;
            }
            finally
            {
                // The stream constructor takes ownership of its streams: they are closed here even
                // when the caller supplied them directly, so they cannot be read again afterwards.
                coolingSystemTypeDefinitionStream.Close();
                heatingSystemTypeDefinitionStream.Close();
                ventingSystemTypeDefintionStream.Close();
                dryingSystemTypeDefinitionStream.Close();
            }
        }

        /// <summary>
        /// Returns the stored list itself, not a copy, so a change made by one caller is seen by
        /// every later caller of this getter.
        /// </summary>
        public List<CoolingSystemType> GetCoolingSystemTypes()
        {
            return _coolingSystemTypeRepo;
        }

        public List<VentingSystemType> GetVentingSystemTypes()
        {
            return _ventingSystemTypeRepo;
        }

        public List<DryingSystemType> GetDryingSystemTypes()
        {
            return _dryingSystemTypeRepo;
        }

        public List<HeatingSystemType> GetHeatingSystemTypes()
        {
            return _heatingSystemTypeRepo;
        }
    }
}
