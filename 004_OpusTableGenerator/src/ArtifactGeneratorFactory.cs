using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using OpusTable.Generator.Extensions;
using Table.Generator.Serializer;

using Table.Generator.Deserializer;
using be.cyladex.nbtbase.classes;
using be.cyladex.nbtbase.constants;
using be.cyladex.nbtbase.interfaces;
using be.cyladex.nbtfile.doip.interfaces;
using OpusTable;
using be.cyladex.nbtbase.doip;
using System.Text;

namespace OpusTable.Generator
{
    /// <summary>
    /// Entry points that chain table generators into pipelines, plus the table fix-ups those
    /// pipelines apply.
    /// </summary>
    public static class ArtifactGeneratorFactory
    {
        /// <summary>
        /// Emitting no byte order mark keeps the first byte of the JSON as the opening brace for
        /// readers that do not skip a BOM.
        /// </summary>
        static readonly Encoding utf8WithoutBom = new UTF8Encoding(encoderShouldEmitUTF8Identifier: false);
        const string OpusFileExtension = "json";

        /// <summary>
        /// Produces the zipped file: the table is coerced, serialised to a JSON string, written as
        /// a .json file and then packed into a zip at the same path and name.
        /// </summary>
        public static ITableArtifactGeneratorT<FileInfo, OpusTable, IConfigTable<OpusTable>> CreateTableArtifactGenerator(
            string opusArtifactName,
            be.cyladex.nbtfile.doip.DoipTable doipTable,
            string opusArtifactOuputPath,
            Action<LogEntry> writeLog
        )
        {
            //
            // zip --to-- string --to-- OpusTable
            //
            return new FileToZipGenerator<OpusTable, IConfigTable<OpusTable>>(
                opusArtifactOuputPath,
                opusArtifactName,
                // the string version we use to encode in zip format
                new StringToFileGenerator<OpusTable, IConfigTable<OpusTable>>(//save it as a file
                    opusArtifactOuputPath,
                    opusArtifactName,
                    OpusFileExtension,
                    utf8WithoutBom,
                    CreateArtifactForTransmit(doipTable, writeLog)
                )
            );
        }

        /// <summary>
        /// Same pipeline as the file variant but kept in memory; the zip entry is named after the
        /// artifact with a .json extension.
        /// </summary>
        public static ITableArtifactGeneratorT<byte[], OpusTable, IConfigTable<OpusTable>> CreateTableArtifactGenerator(
            string opusArtifactName,
            be.cyladex.nbtfile.doip.DoipTable doipTable,
            Action<LogEntry> writeLog
        )
        {
            return new StreamToZipGenerator<OpusTable, IConfigTable<OpusTable>>(
                opusArtifactName + ".json",
                new StringToStreamGenerator<OpusTable, IConfigTable<OpusTable>>(
                    utf8WithoutBom,
                    CreateArtifactForTransmit(doipTable, writeLog)
                )
            );
        }

        /// <summary>
        /// Nested generators run from the innermost outward, so the clone runs first, then the bus
        /// address, visibility filter and so on, and unreferenced-device removal runs last, after
        /// video phone filtering has shrunk the device list.
        /// </summary>
        static ITableArtifactGeneratorT<string, OpusTable, IConfigTable<OpusTable>> CreateArtifactForTransmit(
            be.cyladex.nbtfile.doip.DoipTable doipTable,
            Action<LogEntry> writeLog
        )
        {
            return new TableToStringGenerator<OpusTable, OpusTable, IConfigTable<OpusTable>>(

                //remove unreferenced devices
                new CoercionArtifactGenerator<OpusTable, OpusTable, IConfigTable<OpusTable>>((u, x, i) => x.RemovedUnreferencedDevicesInRoom(),

                //Filter double sip video phones
                new CoercionArtifactGenerator<OpusTable, OpusTable, IConfigTable<OpusTable>>((u, x, i) => x.FilterDoubleSipVideoPhones(i, doipTable, writeLog),

                //Set opus name
                new CoercionArtifactGenerator<OpusTable, OpusTable, IConfigTable<OpusTable>>((u, x, i) => x.SetOpusName(i.ConfigurationName),

                //Set visible for user
                new CoercionArtifactGenerator<OpusTable, OpusTable, IConfigTable<OpusTable>>((u, x, i) => x.SetDevicesVisibleToUser(),

               //Remove empty
               new CoercionArtifactGenerator<OpusTable, OpusTable, IConfigTable<OpusTable>>((u, x, i) => x.RemoveUnusedDevices(),

               // Remove empty sip credentials
               new CoercionArtifactGenerator<OpusTable, OpusTable, IConfigTable<OpusTable>>((u, x, i) => x.RemoveEmptySipCredentials(),

                //Remove invisible devices
                new CoercionArtifactGenerator<OpusTable, OpusTable, IConfigTable<OpusTable>>((u, x, i) => x.FilterNonVisibleElements(),
                // Fill bust address in each table
                new CoercionArtifactGenerator<OpusTable, OpusTable, IConfigTable<OpusTable>>((u, x, i) => x.FillBusAddress(i),

                //This step is needed to output the produced table to zip, json or string
                //Also needed in older transmit artifacts, due to serialize issues in DoipTableToArtifactFactory
                //Will have a negative impact on transmit peformance
                new CoercionArtifactGenerator<OpusTable, OpusTable, IConfigTable<OpusTable>>((u, x, i) => (OpusTable)x.Clone(),

                new TableContainer<OpusTable, OpusTable, IConfigTable<OpusTable>>()
                )))))))))
            );
        }



        /// <summary>
        /// Writes the table as plain JSON with only the bus address filled in, with none of the
        /// filtering steps.
        /// </summary>
        public static ITableArtifactGeneratorT<FileInfo, OpusTable, IConfigTable<OpusTable>> CreateTableFileGenerator(
            string opusArtifactName,
            string opusArtifactOuputPath
        )
        {
            return new StringToFileGenerator<OpusTable, IConfigTable<OpusTable>>(//save it as a file
                opusArtifactOuputPath,
                opusArtifactName,
                OpusFileExtension,
                utf8WithoutBom,
                new TableToStringGenerator<OpusTable, OpusTable, IConfigTable<OpusTable>>(// generate the opus json
                    new CoercionArtifactGenerator<OpusTable, OpusTable, IConfigTable<OpusTable>>((u, x, i) => x.FillBusAddress(i), // Fill bust address in each table
                    new TableContainer<OpusTable, OpusTable, IConfigTable<OpusTable>>() //put it on top
                    )
                )
            );
        }

        /// <summary>
        /// String-only variant that sets the name and bus address and applies no filtering.
        /// </summary>
        public static ITableArtifactGeneratorT<string, OpusTable, IConfigTable<OpusTable>> CreateTableFileGenerator()
        {
            return new TableToStringGenerator<OpusTable, OpusTable, IConfigTable<OpusTable>>(// generate the opus json
                new CoercionArtifactGenerator<OpusTable, OpusTable, IConfigTable<OpusTable>>((u, x, i) => x.SetOpusName(i.ConfigurationName), // Set opus name
                new CoercionArtifactGenerator<OpusTable, OpusTable, IConfigTable<OpusTable>>((u, x, i) => x.FillBusAddress(i), // Fill bust address in each table
                new TableContainer<OpusTable, OpusTable, IConfigTable<OpusTable>>() //put it on top
                ))
            );
        }

        /// <summary>
        /// Builds the table from the project; each panel keeps one video phone per SIP id, and room
        /// video phone functions whose device was dropped are then removed.
        /// </summary>
        public static ITableArtifactGeneratorT<OpusTable, be.cyladex.nbtfile.doip.DoipTable, IOpusInterface<OpusTable>> CreateTableGenerater(Action<LogEntry> writeLog)
        {
            return new CoercionArtifactGenerator<OpusTable, be.cyladex.nbtfile.doip.DoipTable, IOpusInterface<OpusTable>>(
                (u, x, i) => x.RemovedUnreferencedDevicesInRoom(),//cyladex ignores devices that are not linked to a room
                new CoercionArtifactGenerator<OpusTable, be.cyladex.nbtfile.doip.DoipTable, IOpusInterface<OpusTable>>(
                    (u, x, i) => x.FilterDoubleSipVideoPhones(i, u, writeLog),// Only 1 sip videophone per sip id
                    new DoipTableToOpusTableGenerator()
                )
            );
        }

        /// <summary>
        /// Reverse of the zipped pipeline: unzip to bytes, decode to a string, then parse into a
        /// table.
        /// </summary>
        public static ITableDeserializer<OpusTable, FileInfo> CreateTableArtifactDeserializer(
        )
        {

            //
            // zip --to-- string --to-- OpusTable
            //
            return new UnZipToBytesGenerator<OpusTable>(
                // the string version we use to encode in zip format
                new BytesToStringGenerator<OpusTable>(//read it as string
                    new TableAsStringToOpusTable<OpusTable>()
                )
            );
        }

        /// <summary>
        /// Reads an unzipped JSON file straight into a table.
        /// </summary>
        public static ITableDeserializer<OpusTable, FileInfo> CreateTableFileDeserializer()
        {
            return new FileToBytesGenerator<OpusTable>(//read it as string
                    new TableAsStringToOpusTable<OpusTable>()
                );
        }

        // this step removes SIP credentials that only contain white spaces in all of their fields
        // Opus marks these SIP credential fields as mandatory in their json schema
        // However, they don't check them accourdingly, thus empty whitespaces are passing the check
        static OpusTable RemoveEmptySipCredentials(this OpusTable opus)
        {
            foreach (var device in opus.Devices)
            {
                // SIP info is cleared only when all four fields are null, empty or whitespace.
                if(device.SipInfo is object &&
                    string.IsNullOrWhiteSpace(device.SipInfo.DtmfAcceptCall) &&
                    string.IsNullOrWhiteSpace(device.SipInfo.DtmfEndCall) &&
                    string.IsNullOrWhiteSpace(device.SipInfo.DtmfOpenDoor) &&
                    string.IsNullOrWhiteSpace(device.SipInfo.Id))
                {
                    device.SipInfo = null;
                }
            }

            return opus;
        }

        static OpusTable FillBusAddress(this OpusTable opus, IConfigTable<OpusTable> configTable)
        {
            opus.BusAddress = configTable.BusAddress.ToBusAddress();
            return opus;
        }

        /// <summary>
        /// Devices without a SIP id are always kept. Within a group sharing an id, each panel keeps
        /// one device chosen by its rank among all panels in the project, so different panels tend
        /// to get different devices.
        /// </summary>
        static OpusTable FilterDoubleSipVideoPhones(this OpusTable opus, IConfigTable<OpusTable> configTable, be.cyladex.nbtfile.doip.DoipTable doipble, Action<LogEntry> writeLog)
        {
            var devices = opus.Devices.Where(x => x.SipInfo is null || string.IsNullOrEmpty(x.SipInfo.Id)).ToList();

            var groups = opus.Devices.Where(x => x.SipInfo is object && !string.IsNullOrEmpty(x.SipInfo.Id))
                .GroupBy(x => x.SipInfo.Id);
            foreach (var group in groups)
            {
                var count = group.Count();
                if (count == 1 || string.IsNullOrWhiteSpace(group.Key))
                {
                    devices.AddRange(group.ToList());
                }
                else
                {
                    // The current panel is added if absent so that IndexOf below never returns -1.
                    var masters = doipble.InputInterfaces.Values.OfType<IConfigTable<OpusTable>>().ToList();
                    if (!masters.Contains(configTable))
                    {
                        masters.Add(configTable);
                    }

                    // Ranking by bus address makes every panel compute the same order
                    // independently.
                    masters = masters.OrderBy(x => x.BusAddress).ToList();

                    var index = masters.IndexOf(configTable);
                    // When there are more panels than devices, the index wraps. Example: with
                    // count 3 and index 5, rest is 5 - (5 / 3 * 3) = 2.
                    if (count > index)
                    {
                        // Ordering by Id keeps the chosen device stable between runs.
                        devices.Add(group.OrderBy(x => x.Id).ToList()[index]);
                    }
                    else
                    {
                        // Integer division makes this index modulo count, which is always below
                        // count.
                        var rest = index - (index / count * count);
                        devices.Add(group.OrderBy(x => x.Id).ToList()[rest]);
                    }
                }

            }

            foreach (var device in devices)
            {
                // One notice is written for every device that is kept, not only for the SIP ones.
                writeLog(new LogEntry(Origin.Table, "Match doorphones to OPUS", configTable.ToString(), device.Id.ToString() + ":" + device.Name, LogLevel.Notice));
            }
            opus.Devices = devices;
            return opus;
        }

        /// <summary>
        /// Only functions of type 218 are checked; other room functions stay even if their device
        /// is missing.
        /// </summary>
        static OpusTable RemovedUnreferencedDevicesInRoom(this OpusTable opus)
        {
            //pu need to take only be the devices that are linked to a room
            foreach (var room in opus.Rooms)
            {
                // remove those functions from room that donot refere to a device
                foreach (var function in room.Funtions
                    .Where(function => function.FunctionType == 218) //Video phone
                    .Where(function => !opus.Devices.Any(x => x.Id == function.DeviceId)).ToList())
                {
                    room.Funtions.Remove(function);
                }
            }
            return opus;
        }
    }
}
