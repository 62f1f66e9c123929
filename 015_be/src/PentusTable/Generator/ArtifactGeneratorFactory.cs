/*
 * Builds the two generators for the Pentus configuration: one turns a DoipTable into a
 * PentusTable, the other turns a PentusTable into the protobuf bytes of the file. The second is a
 * chain of CoercionArtifactGenerator wrappers around a TableContainer, where each lambda receives
 * the table and the config and returns a table, most of them after editing it in place. The
 * private helpers do that editing: they add devices that buttons point at, drop devices and
 * descriptions nothing refers to, and retype controlled temperature sensors. The outermost wrapper
 * turns the table into bytes through WriteToMemory, which logs the table as JSON first.
 */
using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Linq;
using be.cyladex.nbtbase.classes;
using be.cyladex.nbtbase.constants;
using be.cyladex.nbtbase.extensions;
using be.cyladex.nbtbase.interfaces;
using be.cyladex.nbtfile.doip;
using be.cyladex.nbtfile.doip.interfaces;
using be.cyladex.pentus;
using be.cyladex.pentus.Extensions;
using be.cyladex.pentus.generator;
using be.cyladex.pentus.generator.Extensions;
using Google.Protobuf;
using Table.Generator.Serializer;

namespace PentusTable.Generator
{
    // The root namespace PentusTable (this generator) would hide the message type otherwise.
    using PentusTable = be.cyladex.pentus.PentusTable;

    public static class ArtifactGeneratorFactory
    {
        public const string PentusFileExtension = "bin";

        /// <summary>
        /// Component type a sensor device address carries; ChangeFunctionTypeForSensors rewrites it
        /// to ControlledSensorComponentType for controlled temperature sensors.
        /// </summary>
        private const uint SensorComponentType = 20;
        private const uint ControlledSensorComponentType = 17;

        /// <summary>
        /// Returns a DoipTableToPentusTableGenerator built on the translation service alone; the
        /// log callback is not passed to it.
        /// </summary>
        public static ITableArtifactGeneratorT<PentusTable, DoipTable, IPentusInterface<PentusTable>>
            CreateTableGenerater(ITranslationResourceService translation, Action<LogEntry> writeLog)
        {
            return new DoipTableToPentusTableGenerator(translation);
        }

        public static ITableArtifactGeneratorT<byte[], PentusTable, IConfigTable<PentusTable>>
            CreateTableArtifactGenerator(Action<LogEntry> writeLog, Func<TTAdres, TTScreenDevice> lookupFunction, CultureInfo culture)
        {
            // Each CoercionArtifactGenerator wraps the generator nested inside it, from Clone next
            // to the TableContainer out to RemoveUnusedDescriptions, and the outermost wrapper
            // changes the result type from PentusTable to byte[]. The lambdas that cast i to
            // PentusInterface throw InvalidCastException for any other IConfigTable
            // implementation. The log name is the bus address in parentheses followed by the
            // configuration name, e.g. "(3) - Kitchen"; a null bus address gives "() - Kitchen".
            return
                new CoercionTypeArtifactGenerator<byte[], PentusTable, PentusTable, IConfigTable<PentusTable>>(
                    (u, i) =>
                        WriteToMemory(u, "(" + i.BusAddress?.ToString() + ") - " + i.ConfigurationName, writeLog),
                    new CoercionArtifactGenerator<PentusTable, PentusTable, IConfigTable<PentusTable>>(
                        (u, x, i) =>
                            RemoveUnusedDescriptions(x),
                        new CoercionArtifactGenerator<PentusTable, PentusTable, IConfigTable<PentusTable>>(
                            (u, x, i) =>
                                ChangeFunctionTypeForSensors(x, lookupFunction),
                            new CoercionArtifactGenerator<PentusTable, PentusTable, IConfigTable<PentusTable>>(
                                (u, x, i) =>
                                    RemoveDevicesWithoutRoomOrFavorit(x),
                                new CoercionArtifactGenerator<PentusTable, PentusTable, IConfigTable<PentusTable>>(
                                    (u, x, i) =>
                                        AddMissingDevices(x, lookupFunction, ((PentusInterface) i).mButtons.Values
                                                .Where(y => y.Kort.HasDevice())
                                                .Select(y => y.Kort.GetSourceAdres())
                                                .Where(y => !x.Devices.Any(z =>
                                                    z.DeviceAddress.CentralUnitNumber == y.CentralUnit &&
                                                    z.DeviceAddress.ComponentType == y.mFnc &&
                                                     z.DeviceAddress.Load == y.mNr))
                                                .ToList(), culture),
                                    new CoercionArtifactGenerator<PentusTable, PentusTable, IConfigTable<PentusTable>>(
                                        (u, x, i) => x
                                            .SetToDefaultIconForFavorits(),
                                        new CoercionArtifactGenerator<PentusTable, PentusTable, IConfigTable<PentusTable>>(
                                            (u, x, i) =>
                                                x
                                                    .FilterEmptyRooms(),
                                            new CoercionArtifactGenerator<PentusTable, PentusTable, IConfigTable<PentusTable>>(
                                                (u, x, i) =>
                                                    x.FilterEmptyCategries(),
                                                new CoercionArtifactGenerator<PentusTable, PentusTable, IConfigTable<PentusTable>>(
                                                    (u, x, i) =>
                                                        x.FilterNonVisibleElements(
                                                            ((PentusInterface) i)
                                                            .mButtons.Values
                                                            .Where(y =>
                                                                y.Kort
                                                                    .HasDevice())
                                                            .Select(y =>
                                                                y.Kort
                                                                    .GetSourceAdres())
                                                            .ToList()),
                                                    new CoercionArtifactGenerator<PentusTable, PentusTable, IConfigTable<PentusTable>>(
                                                        (u, x, i) =>
                                                            x.SetSettings(
                                                                (PentusInterface)
                                                                i),
                                                        new CoercionArtifactGenerator<PentusTable, PentusTable, IConfigTable<PentusTable>>(
                                                            (u, x,
                                                                    i) =>

                                                                x
                                                                .Clone(),
                                                            new
                                                                TableContainer
                                                                <PentusTable
                                                                    ,
                                                                    PentusTable
                                                                    ,
                                                                    IConfigTable
                                                                    <PentusTable
                                                                    >>())))))))))));
        }

        /// <summary>
        /// The caller passes only the button addresses that no device in the table matches on
        /// central unit, component type and load; AddDevice adds each one with LIGHT_03 as its
        /// icon.
        /// </summary>
        private static PentusTable AddMissingDevices(PentusTable table,
            Func<TTAdres, TTScreenDevice> lookupFunction, List<TTAdres> missingDevices,
            CultureInfo culture)
        {
            // One-element array starting at the current device count, e.g. 12 devices gives {12}.
            // Unlike an int argument, AddDevice can change its element, and the next call in the
            // loop sees that change.
            var i = new[] {table.Devices.Count};

            foreach (var x in missingDevices)
                table.AddDevice(lookupFunction, x, culture, i, DefaultIcon.LIGHT_03);

            return table;
        }

        /// <summary>
        /// Drops devices assigned to rooms the table no longer holds, unless they are favorites.
        /// Devices whose room ids are all zero, or that have no room ids at all, are kept, because
        /// All returns true on an empty list.
        /// </summary>
        private static PentusTable RemoveDevicesWithoutRoomOrFavorit(PentusTable table)
        {
            var roomsIds = table.Rooms.Select(x => x.Id).ToList();

            // With rooms {3, 4}, RoomIds [0] is kept and [5, 3] is kept, while [5] is removed
            // unless a favorite has the same address by ValueEquals. The final ToList snapshots
            // the matches, so removing from Devices does not disturb the enumeration.
            foreach (var x in table.Devices.Where(x => !x.RoomIds.All(y => y == 0)).ToList().Where(x =>
                    !x.RoomIds.Any(y => roomsIds.Contains(y)) && !table.Favorite.Any(y => y.DeviceAddress.ValueEquals(x.DeviceAddress))).ToList()) {
                table.Devices.Remove(x);
            }

            return table;
        }

        /// <summary>
        /// Removes each description whose address (central unit, component type, load) matches no
        /// device in the table.
        /// </summary>
        private static PentusTable RemoveUnusedDescriptions(PentusTable table)
        {
            // The trailing ToList collects every description to remove before Remove changes the
            // list that is being filtered.
            foreach (var x in table.SensorDescriptions.ToList().Where(x =>
                        !table.Devices.Any(y =>
                            y.DeviceAddress.CentralUnitNumber == x.DeviceAddress.CentralUnitNumber &&
                            y.DeviceAddress.ComponentType == x.DeviceAddress.ComponentType &&
                            y.DeviceAddress.Load == x.DeviceAddress.Load)).ToList())
                table.SensorDescriptions.Remove(x);

            // The same rule applies to motor descriptions.
            foreach (var x in table.MotorDescriptions.ToList().Where(x =>
                        !table.Devices.Any(y =>
                            y.DeviceAddress.CentralUnitNumber == x.DeviceAddress.CentralUnitNumber &&
                            y.DeviceAddress.ComponentType == x.DeviceAddress.ComponentType &&
                            y.DeviceAddress.Load == x.DeviceAddress.Load)).ToList())
                table.MotorDescriptions.Remove(x);

            return table;
        }

        /// <summary>
        /// Retypes controlled temperature sensors to ControlledSensorComponentType in three places:
        /// the device, its first matching sensor description and its first matching favorite.
        /// </summary>
        private static PentusTable ChangeFunctionTypeForSensors(PentusTable table,
            Func<TTAdres, TTScreenDevice> lookupFunction)
        {
            // Changing a matched item's ComponentType inside the loop only alters an element
            // field, not the Devices list, so the enumeration continues. Any exception from the
            // lookup, the TTSensor cast or the sensor checks is swallowed, and that device keeps
            // its type.
            foreach (var item in table.Devices.Where(x => x.DeviceAddress.ComponentType == SensorComponentType))
                try
                {
                    // The address fields are narrowed to byte, byte and short for TTAdres, and
                    // out-of-range values are truncated, e.g. load 70000 becomes 4464.
                    var device = (TTSensor) lookupFunction(new TTAdres((byte) item.DeviceAddress.CentralUnitNumber,
                        (byte) item.DeviceAddress.ComponentType, (short) item.DeviceAddress.Load));

                    if (!device.IsControlled())
                        continue;

                    if (!device.IsTemperatureSensor())
                        continue;

                    // The description and favorite are matched on the device's address while it
                    // still carries the sensor type, which is why the device's own type is changed
                    // last. If it were changed first, both lookups would compare 17 against 20 and
                    // find nothing.
                    var desc = table.SensorDescriptions.FirstOrDefault(x => x.DeviceAddress.CentralUnitNumber == item.DeviceAddress.CentralUnitNumber &&
                        x.DeviceAddress.ComponentType == item.DeviceAddress.ComponentType &&
                        x.DeviceAddress.Load == item.DeviceAddress.Load);

                    if (desc != null)
                        desc.DeviceAddress.ComponentType = ControlledSensorComponentType;

                    var favorite = table.Favorite.FirstOrDefault(x => x.DeviceAddress.CentralUnitNumber == item.DeviceAddress.CentralUnitNumber &&
                        x.DeviceAddress.ComponentType == item.DeviceAddress.ComponentType &&
                        x.DeviceAddress.Load == item.DeviceAddress.Load);

                    if (favorite != null)
                        favorite.DeviceAddress.ComponentType = ControlledSensorComponentType;
                    item.DeviceAddress.ComponentType = ControlledSensorComponentType;
                }
                catch (Exception)
                {
                }

            return table;
        }

        /// <summary>
        /// Formats the table as JSON only for the Debug-level log entry under the given name; the
        /// returned bytes are the binary protobuf encoding.
        /// </summary>
        private static byte[] WriteToMemory(PentusTable table, string name, Action<LogEntry> writeLog)
        {
            var json = JsonFormatter.Default.Format(table);

            writeLog(new LogEntry(Origin.Menu, "Pentus config " + name, nameof(ArtifactGeneratorFactory), json, LogLevel.Debug));

            using (var stream = new MemoryStream())
            using (var output = new CodedOutputStream(stream))
            {
                // CodedOutputStream buffers its writes, so Flush must run before ToArray, or the
                // array may miss the tail of the message. Disposing the stream would flush too
                // late, because ToArray already runs inside the using block.
                table.WriteTo(output);
                output.Flush();

                return stream.ToArray();
            }
        }
    }
}
