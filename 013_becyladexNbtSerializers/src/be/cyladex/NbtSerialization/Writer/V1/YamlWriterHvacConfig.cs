/*
 * Produces a single YAML configuration text for the HVAC interfaces of one central unit.
 * GetConfigs filters the table's input interfaces and writes fixed header settings. It then
 * appends one nested block per interface through AddAircoConfig and reports progress and failures
 * on LogStream. Sensor IDs are produced by a converter created together with the writer. When the
 * method returns normally, the result list holds exactly one entry.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reactive.Subjects;
using System.Text;
using be.cyladex.nbtbase.classes;
using be.cyladex.nbtfile.doip;
using be.cyladex.nbtfile.doip.ExternalHvacSensorConverters;
using be.cyladex.nbtfile.interfaces;
using be.cyladex.NbtSerializers;
using be.cyladex.NbtSerializers.Writer;

namespace be.cyladex.NbtSerialization.Writer.V1
{
    /// <summary>
    /// Used in V1/P1 to write Hvac to a yml file (CoolmasterConfig)
    /// </summary>
    public sealed class YamlWriterHvacConfig : IpConfigWriter
    {
        
        private readonly Subject<LogEntry> innerLogStream = new Subject<LogEntry>();
        /// <summary>
        /// One converter per writer instance, shared by all interfaces; it turns each sensor into
        /// the ID listed under internalUnitIds.
        /// </summary>
        private readonly IExternalHvacSensorIdConverter _converter = new CoolMasterConverter();
        
        public IObservable<LogEntry> LogStream => innerLogStream;
        
        public void Dispose()
        {
            innerLogStream.OnCompleted();
        }

        /// <summary>
        /// Extracts the Airco interfaces (hvacInterfaces and their config from the table) gets the config and formats it to yml
        /// </summary>
        /// <param name="table"></param>
        /// <param name="centralUnit"></param>
        /// <returns></returns>
        public IList<SerializedConfigResult> GetConfigs(DoipTable table, byte centralUnit)
        {
            IList<SerializedConfigResult> result = new List<SerializedConfigResult>();
            
            // Keeps interfaces whose kind is 256 and whose Option is 70 or 56, then only those on
            // the requested central unit. Block order follows the enumeration order of
            // InputInterfaces.
            var hvacInterfaces = table.InputInterfaces
                .Select(x => x.Value)
                .Where(x => x.GetKind() == 256 && (x.Option == 70 || x.Option == 56))
                .Where(x => x.BusAddress.CentralUnit == centralUnit).ToList();

            // When no interface matches, the method throws instead of returning a config with only
            // the header.
            if (hvacInterfaces.Count == 0)
            {
                throw new Exception("No airco interfaces configured in project");
            }

            // The header values are fixed text and are written the same for every project.
            var config = new StringBuilder(500);
            config.Append("instanceId");
            config.Append(": ");
            config.AppendLine("1");
            config.Append("zeroMQConnectionId");
            config.Append(": ");
            config.AppendLine("COOLMASTER");
            config.Append("pollingInterval");
            config.Append(": ");
            config.AppendLine("15000");
            config.Append("interfaceSocketTimeoutInMs");
            config.Append(": ");
            config.AppendLine("2000");
            
            // Opens the map that AddAircoConfig fills, with one key per interface indented by two
            // spaces.
            config.Append("hvacInterfaces");
            config.AppendLine(": ");
            
            foreach (var hvacInterface in hvacInterfaces)
            {
                innerLogStream.OnNext(
                    new LogEntry(
                        Origin.Internal,
                        "Write HVAC Config",
                        GetType().Name,
                        "Start writing Hvac table for interface "+
                        $"{hvacInterface.Name}",LogLevel.Debug));
                    
                // A failing interface is logged and skipped so the others are still written; any
                // lines already appended for it are removed from the text.
                var lengthBefore = config.Length;
                try
                {
                    AddAircoConfig(hvacInterface, config);
                }
                catch (Exception e)
                {
                    config.Length = lengthBefore;
                    innerLogStream.OnNext(new LogEntry(
                        Origin.Internal,
                        "Write HVAC Config",
                        GetType().Name,
                        "Failed to write config for HVAC interface "+hvacInterface.Name+". "+e.Message,
                        e.StackTrace,
                        LogLevel.Error));
                        
                }
            }

            // Even when every interface failed and was rolled back, the header and the empty
            // hvacInterfaces key are still returned as one result.
            result.Add(new SerializedConfigResult(config.ToString()));
            return result;
        }

        private void AddAircoConfig(InputInterface hvacInterface, StringBuilder stringBuilder)
        {
            stringBuilder.Append("  ");
            // The address hash is written twice, as the block key and as interfaceAddressHash. If
            // it hashes to 7, the block starts with "7:" followed by "interfaceAddressHash: 7" at
            // four spaces, so two interfaces with the same hash produce the same key.
            stringBuilder.Append(hvacInterface.BusAddress.GetHashCode());
            stringBuilder.AppendLine(":");
                        
            stringBuilder.Append("    interfaceAddressHash");
            stringBuilder.Append(": ");
            stringBuilder.AppendLine(hvacInterface.BusAddress.GetHashCode().ToString());
            stringBuilder.Append("    ipAddress");
            stringBuilder.Append(": ");
            stringBuilder.AppendLine(hvacInterface.BusAddress.IpAddress.ToString());
            stringBuilder.Append("    port");
            stringBuilder.Append(": ");
            stringBuilder.AppendLine(hvacInterface.BusAddress.IpPort.ToString());
            stringBuilder.Append("    interfaceName");
            stringBuilder.Append(": ");
            stringBuilder.AppendLine(hvacInterface.Name);
                        
            stringBuilder.Append("    internalUnitIds");
            stringBuilder.AppendLine(": ");
                        
            // An interface with no sensors still gets the internalUnitIds key, with no items. A
            // converter exception here leaves a partly written block, which GetConfigs then
            // removes.
            foreach (var sensor in hvacInterface.Sensors.Values)
            {
                stringBuilder.Append("      - ");
                stringBuilder.AppendLine(_converter.GetExternalSensorId(sensor));
            }
        }
    }
}
