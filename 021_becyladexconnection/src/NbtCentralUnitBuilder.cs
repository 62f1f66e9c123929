/*
 * Static factories that build NBT writers and a reader on top of a central unit service. The first
 * writer is a bare NbtTransmitter over the connection manager's service. The second wraps a new
 * transmitter in an NbtDoipTableSerializerWriter for the manager's central unit number, in
 * TRANSMIT mode. The reader pairs an NbtReceiver over the given service with an
 * NbtG3DoipTableDeserializeReader built from the type services, and each factory passes the
 * environment supplier on unchanged.
 */
using System;
using System.Collections.Generic;
using be.cyladex.communication.Interfaces;
using be.cyladex.connection.Interfaces;
using be.cyladex.connection.NbtReader;
using be.cyladex.connection.NbtWriter;
using be.cyladex.NbtSerializers;
using be.cyladex.NbtSerializers.NbtReader;
using be.cyladex.NbtSerializers.NbtWriter;
using be.cyladex.nbtbase.interfaces;
using be.cyladex.nbtfile.doip;
using be.cyladex.nbtfile.interfaces;

namespace be.cyladex.connection
{
    public static class NbtCentralUnitBuilder
    {
        /// <summary>
        /// Each call creates a new transmitter; nothing is cached between calls.
        /// </summary>
        public static INbtWriter<SerializedResult, SerializedResult> CreateNbtWriter(
            ICentraleConnectionManager sshSerice, 
            Func<IDictionary<string, string>> environmentSupplier)
        {
            return new NbtTransmitter(sshSerice.CentralUnitService, environmentSupplier);
        }

        public static INbtWriter<DoipTable, SerializedResult> CreateNbtWriter(
            ICentraleConnectionManager sshSerice,
            string productVersion,
            Func<string, string, string> getResourceString,
            Func<IDictionary<string, string>> environmentSupplier,
            ITdsInterfaceService interfaceService,
            IIconConfigurationsRepository iconConfigurationsRepository,
            ITranslationResourceService translation,
            string versionNumber)
        {
            // The unit number is read once, here, so the writer keeps that number even if the
            // manager later points at another unit.
            return new NbtDoipTableSerializerWriter<SerializedResult>(
                sshSerice.CentralUnit.Nr, 
                productVersion, 
                getResourceString, 
                interfaceService, 
                new NbtTransmitter(sshSerice.CentralUnitService, environmentSupplier),
                ArtifactMode.TRANSMIT,
                iconConfigurationsRepository,
                translation,
                versionNumber);
        }

        /// <summary>
        /// Takes the service directly rather than a connection manager, unlike both writers.
        /// </summary>
        public static INbtReader<object, DoipTable> CreateNbtReader(
            ICentralUnitService connectionService,
            ITdsInterfaceService interfaceService,
            ICurveTypeService curveService,
            IHeatingSystemTypeService heatSystemService,
            ICoolingSystemTypeService coolSystemService,
            IVentingSystemTypeService ventingSystemService,
            IDryingSystemTypeService dryingSystemTypeService,
            Func<IDictionary<string, string>> environmentSupplier)
        {
            return new NbtReceiver<DoipTable>(
                connectionService,
                new NbtG3DoipTableDeserializeReader(
                    interfaceService,
                    curveService,
                    heatSystemService,
                    coolSystemService,
                    ventingSystemService,
                    dryingSystemTypeService),
                environmentSupplier);
        }
    }
}
