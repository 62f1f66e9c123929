/*
 * Builds one YAML configuration text that lists the Modbus TCP charging points, inverters and
 * ventilation systems attached to one central unit of a DoipTable. GetConfigs selects the matching
 * ModBusInterface entries and writes a fixed header. It then writes one section per device kind,
 * through AddCpConfig, AddInverterConfig and AddVentilationConfig. Charging points are routed by
 * brand to a per-brand writer that decides port, slave id and register offset per connector. Every
 * unit entry ends in the shared WriteConnectorInfo and WriteSensorPositions helpers. All writers
 * append to the same StringBuilder in call order, so the sequence of calls fixes the YAML nesting.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reactive.Subjects;
using System.Text;
using be.cyladex.nbtbase.classes;
using be.cyladex.nbtbase.constants;
using be.cyladex.nbtbase.interfaces;
using be.cyladex.nbtfile.doip;
using be.cyladex.nbtfile.doip.interfaces;

namespace be.cyladex.NbtSerializers.Writer.V1
{
    /// <summary>
    /// Serializer implementation for creating yaml configuration files for modbus charging points, inverters and ventilation systems.
    /// </summary>
    internal class YamlWriterCPConfig : IpConfigWriter
    {
        /// <summary>
        /// Backing subject for LogStream; within this class it is only completed, in Dispose.
        /// </summary>
        private readonly Subject<LogEntry> innerLogStream = new Subject<LogEntry>();

        /// <summary>
        /// Translates the five supported sensor types into the YAML key names used under
        /// sensorPositions; a sensor type outside these five makes the indexer throw
        /// KeyNotFoundException in GetSensorList and GetInverterSensorList.
        /// </summary>
        private static readonly Dictionary<Sensors, string> sensorNameMap =
            new Dictionary<Sensors, string>
            {
                { Sensors.SENS_POWER_REALTIME, "POWER_REALTIME" },
                { Sensors.SENS_POWER_TOTAL, "POWER_TOTAL" },
                { Sensors.SENS_CURRENT_REALTIME_PHASE_1, "CURRENT_L1_REALTIME" },
                { Sensors.SENS_CURRENT_REALTIME_PHASE_2, "CURRENT_L2_REALTIME" },
                { Sensors.SENS_CURRENT_REALTIME_PHASE_3, "CURRENT_L3_REALTIME" }
            };

        public YamlWriterCPConfig()
        {
        }

        /// <summary>
        /// Exposed as IObservable so callers can subscribe but cannot push entries into the
        /// subject.
        /// </summary>
        public IObservable<LogEntry> LogStream => innerLogStream;

        /// <summary>
        /// Completes the stream; by Rx Subject rules, anyone subscribing afterwards receives the
        /// completion at once.
        /// </summary>
        public void Dispose() => innerLogStream.OnCompleted();

        /// <summary>
        /// Returns a list that always holds exactly one result containing the whole YAML text, or
        /// throws when the central unit has no matching Modbus interface of any of the three kinds.
        /// </summary>
        public IList<SerializedConfigResult> GetConfigs(DoipTable table, byte centralUnit)
        {
            var serializationResults = new List<SerializedConfigResult>();

            // Each of the three queries filters the input interfaces by TDS code 15301 and the
            // requested central unit, keeps only ModBusInterface instances, and then splits them
            // by TypeOfModbusInterface.
            var cpInterfaces = table.InputInterfaces.Values
                .Where(x => x.GetTDS() == 15301)
                .Where(x => x.BusAddress.CentralUnit == centralUnit)
                .OfType<ModBusInterface>()
                .Where(x => x.TypeOfModbusInterface == ModBusInterface.ModBusInterfaceType.CP)
                .ToList();

            // Both INVERTER and Inverter enum members are accepted, so either spelling lands in
            // the inverter section.
            var inverterConfigs = table.InputInterfaces.Values
                .Where(x => x.GetTDS() == 15301)
                .Where(x => x.BusAddress.CentralUnit == centralUnit)
                .OfType<ModBusInterface>()
                .Where(x => x.TypeOfModbusInterface == ModBusInterface.ModBusInterfaceType.INVERTER || x.TypeOfModbusInterface == ModBusInterface.ModBusInterfaceType.Inverter)
                .ToList();

            var ventilationConfigs = table.InputInterfaces.Values
                .Where(x => x.GetTDS() == 15301)
                .Where(x => x.BusAddress.CentralUnit == centralUnit)
                .OfType<ModBusInterface>()
                .Where(x => x.TypeOfModbusInterface == ModBusInterface.ModBusInterfaceType.VENTILATIONSYSTEM)
                .ToList();

            // A project that has only one or two of the device kinds is still serialized; only a
            // total absence of all three aborts.
            if (cpInterfaces.Count == 0 && inverterConfigs.Count == 0 && ventilationConfigs.Count == 0)
            {
                throw new Exception("No modbus interfaces configured in project");
            }

            var stringBuilder = new StringBuilder(500);

            // Header values are constants written before any device section, so they appear once
            // per file regardless of how many devices follow.
            stringBuilder.AppendLine("zeroMQConnectionId: CP");

            stringBuilder.Append("powerUpdateThresholdInWatt:");
            stringBuilder.Append(" " + 500);
            stringBuilder.AppendLine();

            stringBuilder.Append("currentUpdateThresholdInAmpere:");
            // The float is formatted with ProsoftClass.floatFormatter rather than the current
            // culture, which keeps the decimal separator stable in the YAML.
            stringBuilder.Append(" " + 0.5f.ToString(ProsoftClass.floatFormatter));
            stringBuilder.AppendLine();

            // A section key is written only when its list is non-empty, so an absent device kind
            // leaves no empty key in the output.
            if(cpInterfaces.Count > 0) {
                stringBuilder.Append("chargingPointConfigs");
                stringBuilder.Append(":");
                stringBuilder.AppendLine();

                foreach (var chargingPointInterface in cpInterfaces)
                {
                    AddCpConfig(chargingPointInterface, stringBuilder);
                }
            }

            if (inverterConfigs.Count > 0)
            {
                stringBuilder.Append("inverterConfigs");
                stringBuilder.Append(":");
                stringBuilder.AppendLine();

                foreach (var inverterInterface in inverterConfigs)
                {
                    AddInverterConfig(inverterInterface, stringBuilder);
                }
            }

            if(ventilationConfigs.Count > 0)
            {
                stringBuilder.Append("ventilationConfigs");
                stringBuilder.Append(":");
                stringBuilder.AppendLine();

                foreach(var ventilationInterface in ventilationConfigs)
                {
                    AddVentilationConfig(ventilationInterface, stringBuilder);
                }
            }

            // The builder is turned into a string only after all three sections, because the
            // helpers append to it in place.
            serializationResults.Add(new SerializedConfigResult(stringBuilder.ToString()));
            
            return serializationResults;
        }

        /// <summary>
        /// Writes one list item under chargingPointConfigs at two-space indent; its nested
        /// communicationConfig and units keys rely on the exact space counts used here.
        /// </summary>
        private void AddCpConfig(ModBusInterface modBusInterface, StringBuilder stringBuilder)
        {
            stringBuilder.Append("  - chargingPointName:");
            stringBuilder.Append(" " + modBusInterface.Name);
            stringBuilder.AppendLine();

            stringBuilder.Append("    brand:");
            stringBuilder.Append(" " + modBusInterface.BrandType.ToUpper());
            stringBuilder.AppendLine();

            stringBuilder.Append("    interfaceAddress:");
            // The interface address written is the hash code of BusAddress; the same hash is
            // shifted left by 8 bits to form the unitId of every unit under this interface.
            stringBuilder.Append(" " + modBusInterface.BusAddress.GetHashCode().ToString());
            stringBuilder.AppendLine();
            stringBuilder.Append("    communicationConfig:");
            stringBuilder.AppendLine();
            stringBuilder.Append("      communicationProtocol:");
            stringBuilder.Append(" modbus_ip");
            stringBuilder.AppendLine();
            stringBuilder.Append("      serverIp:");
            stringBuilder.Append(" " + modBusInterface.BusAddress.IpAddress);
            stringBuilder.AppendLine();

            // When the interface has no charging-point connectors, the units key is omitted
            // entirely instead of being written empty.
            var cPconnectors = modBusInterface.mCPConnectors.Values;

            if (cPconnectors.Count > 0)
            {
                stringBuilder.Append("      units:");
                stringBuilder.AppendLine();

                WriteConfig(modBusInterface, stringBuilder, cPconnectors);
            }
        }

        /// <summary>
        /// Same header layout as a charging point, but units are written only for SMA and Huawei
        /// brands, matched case-insensitively by substring; any other brand yields an inverter
        /// entry without units.
        /// </summary>
        private void AddInverterConfig(ModBusInterface modBusInterface, StringBuilder stringBuilder)
        {
            stringBuilder.Append("  - inverterName:");
            stringBuilder.Append(" " + modBusInterface.Name);
            stringBuilder.AppendLine();

            stringBuilder.Append("    brand:");
            stringBuilder.Append(" " + modBusInterface.BrandType.ToUpper());
            stringBuilder.AppendLine();

            stringBuilder.Append("    interfaceAddress:");
            stringBuilder.Append(" " + modBusInterface.BusAddress.GetHashCode().ToString());
            stringBuilder.AppendLine();
            stringBuilder.Append("    communicationConfig:");
            stringBuilder.AppendLine();
            stringBuilder.Append("      communicationProtocol:");
            stringBuilder.Append(" modbus_ip");
            stringBuilder.AppendLine();
            stringBuilder.Append("      serverIp:");
            stringBuilder.Append(" " + modBusInterface.BusAddress.IpAddress);
            stringBuilder.AppendLine();

            // SMA is checked first, so a brand string containing both names is treated as SMA.
            if (modBusInterface.BrandType.ToLower().Contains("sma"))
            {
                stringBuilder.Append("      units:");
                stringBuilder.AppendLine();

                // A single unit is written for the solar panel stored under index 0, with port 502
                // and fixed slave id 3; e.g. address hash 5 and panel index 1 give unitId 5 << 8 |
                // 1 = 1281.
                WriteConnectorInfo(stringBuilder, 502, 3, modBusInterface.BusAddress.GetHashCode() << 8 | modBusInterface.mSolarPanels[0].IndexOnInterface, modBusInterface.mSolarPanels[0].PowerPhase, GetInverterSensorList(modBusInterface));
            }
            else if (modBusInterface.BrandType.ToLower().Contains("huawei"))
            {
                stringBuilder.Append("      units:");
                stringBuilder.AppendLine();

                // Huawei differs from SMA only in taking the slave id from the interface's own
                // SlaveId property.
                WriteConnectorInfo(stringBuilder, 502, modBusInterface.SlaveId, modBusInterface.BusAddress.GetHashCode() << 8 | modBusInterface.mSolarPanels[0].IndexOnInterface, modBusInterface.mSolarPanels[0].PowerPhase, GetInverterSensorList(modBusInterface));
            }
        }

        /// <summary>
        /// Ventilation entries start with interfaceAddress instead of a name, and the units key is
        /// always written, even when mVentilation is empty.
        /// </summary>
        private void AddVentilationConfig(ModBusInterface modBusInterface, StringBuilder stringBuilder)
        {
            stringBuilder.AppendLine("  - interfaceAddress: " + modBusInterface.BusAddress.GetHashCode().ToString());
            stringBuilder.AppendLine("    brand: " + modBusInterface.BrandType.ToUpper());
            stringBuilder.AppendLine("    communicationConfig:");
            stringBuilder.AppendLine("      communicationProtocol: modbus_ip");
            stringBuilder.AppendLine("      serverIp: " + modBusInterface.BusAddress.IpAddress);
            stringBuilder.AppendLine("      units:");

            foreach (var ventilation in modBusInterface.mVentilation)
            {
                // ExternalId must parse as an integer, otherwise int.Parse throws FormatException
                // and the whole GetConfigs call fails.
                var typeVentilation = int.Parse(ventilation.Value.ExternalId);
                // Unlike charging points, the low byte is the dictionary key plus one; e.g. hash 2
                // and key 0 give 2 << 8 | 1 = 513.
                stringBuilder.AppendLine("          - unitId: " + (modBusInterface.BusAddress.GetHashCode() << 8 | (ventilation.Key + 1)).ToString());
                stringBuilder.AppendLine("            port: 502");
                stringBuilder.AppendLine("            slaveId: 1");
                // Type 1 maps to box and every other parsed value to valve; the register offset is
                // type times 100, so type 2 gives 200 and type 1 gives 100.
                stringBuilder.AppendLine("            modbusDeviceType: " + ( typeVentilation == 1 ? "box" : "valve" ));
                stringBuilder.AppendLine("            registerOffset: " + (typeVentilation * 100).ToString());
            }
        }

        /// <summary>
        /// Chooses the brand writer by case-insensitive substring match in the order shown; the
        /// first match wins, and a brand matching none writes no units beneath the units key
        /// already emitted by AddCpConfig.
        /// </summary>
        private void WriteConfig(ModBusInterface chargingPointInterface, StringBuilder stringBuilder, IEnumerable<TTCPConnector> connectors)
        {
            // Each call lowercases BrandType again; the check order matters when one brand string
            // contains several of the names.
            if (chargingPointInterface.BrandType.ToLower().Contains("mennekes"))
            {
                WriteMennekes(stringBuilder, connectors, chargingPointInterface.Sensors, chargingPointInterface.BusAddress.GetHashCode());
            }
            else if (chargingPointInterface.BrandType.ToLower().Contains("alfen"))
            {
                WriteAlfen(stringBuilder, connectors, chargingPointInterface.Sensors, chargingPointInterface.BusAddress.GetHashCode());
            }
            else if (chargingPointInterface.BrandType.ToLower().Contains("abb"))
            {
                WriteAbb(stringBuilder, connectors, chargingPointInterface.Sensors, chargingPointInterface.BusAddress.GetHashCode());
            }
            else if (chargingPointInterface.BrandType.ToLower().Contains("etrel"))
            {
                WriteEtrel(stringBuilder, connectors, chargingPointInterface.Sensors, chargingPointInterface.BusAddress.GetHashCode());
            }
            else if (chargingPointInterface.BrandType.ToLower().Contains("veton"))
            {
                WriteVeton(stringBuilder, connectors, chargingPointInterface.Sensors, chargingPointInterface.BusAddress.GetHashCode());
            }
            else if (chargingPointInterface.BrandType.ToLower().Contains("blitz"))
            {
                WriteBlitz(stringBuilder, connectors, chargingPointInterface.Sensors, chargingPointInterface.BusAddress.GetHashCode());
            }
            else if (chargingPointInterface.BrandType.ToLower().Contains("cyladex"))
            {
                WriteHms(stringBuilder, connectors, chargingPointInterface.Sensors, chargingPointInterface.BusAddress.GetHashCode());
            }
        }

        /// <summary>
        /// Etrel units share port 502 and slave id 1 and are told apart only by registerOffset,
        /// which starts at 0 and grows by 100 per connector: 0, 100, 200.
        /// </summary>
        private void WriteEtrel(StringBuilder stringBuilder, IEnumerable<TTCPConnector> connectors, TTDeviceList<int, TTSensor> sensors, int hashAddressInterface)
        {
            const int port = 502;
            var offset = 0;

            foreach (var connector in connectors)
            {
                var sensorList = GetSensorList(sensors, connector.IndexOnInterface);

                WriteConnectorInfoWithOffset(stringBuilder, port, 1, hashAddressInterface << 8 | connector.IndexOnInterface, offset, connector.PowerPhase, sensorList);

                // Offsets follow enumeration order of the connectors, not their IndexOnInterface,
                // so reordering the collection changes which connector gets which offset.
                offset += 100;
            }
        }

        /// <summary>
        /// Used for the cyladex brand: every connector gets port 502, slave id 1 and no register
        /// offset, so only unitId and sensors distinguish them.
        /// </summary>
        private void WriteHms(StringBuilder stringBuilder, IEnumerable<TTCPConnector> connectors, TTDeviceList<int, TTSensor> sensors, int hashAddressInterface)
        {
            const int port = 502;

            foreach (var connector in connectors)
            {
                var sensorList = GetSensorList(sensors, connector.IndexOnInterface);

                WriteConnectorInfo(stringBuilder, port, 1, hashAddressInterface << 8 | connector.IndexOnInterface, connector.PowerPhase, sensorList);
            }
        }

        /// <summary>
        /// Veton offsets start at 1000 and step by 1000, giving 1000, 2000, 3000 for three
        /// connectors.
        /// </summary>
        private void WriteVeton(StringBuilder stringBuilder, IEnumerable<TTCPConnector> connectors, TTDeviceList<int, TTSensor> sensors, int hashAddressInterface)
        {
            const int port = 502;

            int offset = 1000;

            foreach (var connector in connectors)
            {
                var sensorList = GetSensorList(sensors, connector.IndexOnInterface);

                WriteConnectorInfoWithOffset(stringBuilder, port, 1, hashAddressInterface << 8 | connector.IndexOnInterface, offset, connector.PowerPhase, sensorList);

                offset += 1000;
            }
        }

        /// <summary>
        /// Same scheme as WriteVeton: port 502, slave id 1, offsets 1000, 2000 and so on in
        /// enumeration order.
        /// </summary>
        private void WriteBlitz(StringBuilder stringBuilder, IEnumerable<TTCPConnector> connectors, TTDeviceList<int, TTSensor> sensors, int hashAddressInterface)
        {
            const int port = 502;
            int offset = 1000;

            foreach (var connector in connectors)
            {
                var sensorList = GetSensorList(sensors, connector.IndexOnInterface);

                WriteConnectorInfoWithOffset(stringBuilder, port, 1, hashAddressInterface << 8 | connector.IndexOnInterface, offset, connector.PowerPhase, sensorList);

                offset += 1000;
            }
        }

        /// <summary>
        /// Mennekes connectors share slave id 1 and are separated by port, which starts at 502 and
        /// increments per connector: 502, 503, 504.
        /// </summary>
        private void WriteMennekes(StringBuilder stringBuilder, IEnumerable<TTCPConnector> connectors, TTDeviceList<int, TTSensor> sensors, int hashAddressInterface)
        {
            var port = 502;

            foreach (var connector in connectors)
            {
                var sensorList = GetSensorList(sensors, connector.IndexOnInterface);

                // Phase switching is flagged only when the connector's SerialType contains AMTRON
                // 4You and its phase is single; every other Mennekes connector writes False.
                WriteConnectorInfo(stringBuilder, port, 1, hashAddressInterface << 8 | connector.IndexOnInterface, connector.PowerPhase, sensorList ,
                    connector.SerialType.Contains("AMTRON 4You") && connector.PowerPhase == PowerPhase.Single);
                port++;
            }
        }

        /// <summary>
        /// Alfen keeps port 502 and gives each connector its own slave id, counting up from 1 in
        /// enumeration order.
        /// </summary>
        private void WriteAlfen(StringBuilder stringBuilder, IEnumerable<TTCPConnector> connectors, TTDeviceList<int, TTSensor> sensors, int hashAddressInterface)
        {
            var slaveId = 1;
            var port = 502;

            foreach (var connector in connectors)
            {
                var sensorList = GetSensorList(sensors, connector.IndexOnInterface);

                // Any single-phase Alfen connector is marked as supporting phase switching, with
                // no model check as for Mennekes.
                WriteConnectorInfo(stringBuilder, port, slaveId, hashAddressInterface << 8 | connector.IndexOnInterface, connector.PowerPhase, sensorList, connector.PowerPhase == PowerPhase.Single);
                slaveId++;
            }
        }

        /// <summary>
        /// Same slave id scheme as Alfen, but uses the overload without supportsPhaseSwitching, so
        /// that key is absent for ABB units.
        /// </summary>
        private void WriteAbb(StringBuilder stringBuilder, IEnumerable<TTCPConnector> connectors, TTDeviceList<int, TTSensor> sensors, int hashAddressInterface)
        {
            var slaveId = 1;
            var port = 502;

            foreach (var connector in connectors)
            {
                var sensorList = GetSensorList(sensors, connector.IndexOnInterface);

                WriteConnectorInfo(stringBuilder, port, slaveId, hashAddressInterface << 8 | connector.IndexOnInterface, connector.PowerPhase, sensorList);

                slaveId++;
            }
        }

        /// <summary>
        /// Pairs each sensor assigned to a connector with its YAML key name and a one-based
        /// position; sensors are matched by mExternalZoneNr equal to the connector's
        /// IndexOnInterface.
        /// </summary>
        private static List<Tuple<string, int>> GetSensorList(TTDeviceList<int, TTSensor> sensors, int connectorIndex)
        {
            // IndexOnInterface is zero-based, so adding 1 gives the one-based sensor position
            // written to YAML; e.g. index 0 is written as 1.
            return sensors.Select(x => x.Value).Where(x => x.mExternalZoneNr == connectorIndex)
                .Select(x => new Tuple<string, int>(sensorNameMap[(Sensors)x.GetSensType()], x.IndexOnInterface + 1))
                .ToList();
        }

        /// <summary>
        /// Collects the sensor positions for an inverter in a fixed order: panel production, then
        /// battery values if a battery exists, then meter values if any sensor has consumer
        /// category 1.
        /// </summary>
        private static List<Tuple<string, int>> GetInverterSensorList(ModBusInterface inverterInterface)
        {
            var sensorList = new List<Tuple<string, int>>();

            // Sensors are located by comparing their Address with the source address of the
            // panel's function sets; First throws InvalidOperationException when no sensor
            // matches.
            var realTimeSensor = inverterInterface.Sensors.First(x => x.Value.Address.Equals(inverterInterface.mSolarPanels[0].RealTimeProduceSensor.GetSourceAdres())).Value;
            var totalSensor = inverterInterface.Sensors.First(x => x.Value.Address.Equals(inverterInterface.mSolarPanels[0].TotalProduceSensor.GetSourceAdres())).Value;

            sensorList.Add(new Tuple<string, int>("POWER_REALTIME", realTimeSensor.IndexOnInterface + 1));
            sensorList.Add(new Tuple<string, int>("POWER_TOTAL", totalSensor.IndexOnInterface + 1));

            // Only the battery stored under index 0 is used, even when several batteries exist.
            if (inverterInterface.mSmartBatteries.Any())
            {
                var realTimeCharging = inverterInterface.Sensors.First(x => x.Value.Address.Equals(inverterInterface.mSmartBatteries[0].RealTimeChargingSensor.GetSourceAdres())).Value;
                var totalCharging = inverterInterface.Sensors.First(x => x.Value.Address.Equals(inverterInterface.mSmartBatteries[0].TotalChargeSensor.GetSourceAdres())).Value;
                var realTimeDischarging = inverterInterface.Sensors.First(x => x.Value.Address.Equals(inverterInterface.mSmartBatteries[0].RealTimeDischargeSensor.GetSourceAdres())).Value;
                var totalDischarging = inverterInterface.Sensors.First(x => x.Value.Address.Equals(inverterInterface.mSmartBatteries[0].TotalDischargeSensor.GetSourceAdres())).Value;

                sensorList.Add(new Tuple<string, int>("POWER_REALTIME_BATTERY_CHARGING", realTimeCharging.IndexOnInterface + 1));
                sensorList.Add(new Tuple<string, int>("POWER_TOTAL_BATTERY_CHARGING", totalCharging.IndexOnInterface + 1));
                sensorList.Add(new Tuple<string, int>("POWER_REALTIME_BATTERY_DISCHARGING", realTimeDischarging.IndexOnInterface + 1));
                sensorList.Add(new Tuple<string, int>("POWER_TOTAL_BATTERY_DISCHARGING", totalDischarging.IndexOnInterface + 1));
            }

            // Any sensor with consumer category 1 signals that a smart meter with an injection
            // side is present, which switches on the meter block.
            if (inverterInterface.Sensors.Any(x => x.Value.ConsumerCategory == 1))
            {
                // Keeps power and current sensors of the five mapped types whose address is not a
                // source of any solar panel or battery function set, leaving only meter sensors.
                var allCounterSensors = inverterInterface.Sensors.Where(x => (x.Value.GetSensType() == (int)Sensors.SENS_POWER_REALTIME || x.Value.GetSensType() == (int)Sensors.SENS_POWER_TOTAL || x.Value.GetSensType() == (int)Sensors.SENS_CURRENT_REALTIME_PHASE_1 || x.Value.GetSensType() == (int)Sensors.SENS_CURRENT_REALTIME_PHASE_2 || x.Value.GetSensType() == (int)Sensors.SENS_CURRENT_REALTIME_PHASE_3) && !inverterInterface.mSolarPanels.Values.SelectMany(z => z.GetAllFunctionSets()).Select(t => t.GetSourceAdres()).Union(inverterInterface.mSmartBatteries.Values.SelectMany(v => v.GetAllFunctionSets()).Select(b => b.GetSourceAdres())).Contains(x.Value.Address)).ToList();

                // Consumer category 0 marks consumption and category 1 marks injection; both
                // realtime and total sensors must exist for each category or First throws.
                var realTimeSensorSmartMeter = allCounterSensors.First(x => x.Value.ConsumerCategory == 0 && x.Value.GetSensType() == (int)Sensors.SENS_POWER_REALTIME).Value;
                var totalSensorSmartMeter = allCounterSensors.First(x => x.Value.ConsumerCategory == 0 && x.Value.GetSensType() == (int)Sensors.SENS_POWER_TOTAL).Value;

                var realTimeSensorInjectionMeter = allCounterSensors.First(x => x.Value.ConsumerCategory == 1 && x.Value.GetSensType() == (int)Sensors.SENS_POWER_REALTIME).Value;
                var totalSensorInjectionMeter = allCounterSensors.First(x => x.Value.ConsumerCategory == 1 && x.Value.GetSensType() == (int)Sensors.SENS_POWER_TOTAL).Value;

                // Phase currents are taken regardless of consumer category, so the first matching
                // sensor in collection order is used for each phase.
                var currentSensor1 = allCounterSensors.First(x => x.Value.GetSensType() == (int)Sensors.SENS_CURRENT_REALTIME_PHASE_1).Value;
                var currentSensor2 = allCounterSensors.First(x => x.Value.GetSensType() == (int)Sensors.SENS_CURRENT_REALTIME_PHASE_2).Value;
                var currentSensor3 = allCounterSensors.First(x => x.Value.GetSensType() == (int)Sensors.SENS_CURRENT_REALTIME_PHASE_3).Value;

                sensorList.Add(new Tuple<string, int>("POWER_REALTIME_CONSUMPTION_SMART_METER", realTimeSensorSmartMeter.IndexOnInterface + 1));
                sensorList.Add(new Tuple<string, int>("POWER_TOTAL_CONSUMPTION_SMART_METER", totalSensorSmartMeter.IndexOnInterface + 1));

                sensorList.Add(new Tuple<string, int>("POWER_REALTIME_INJECTION_SMART_METER", realTimeSensorInjectionMeter.IndexOnInterface + 1));
                sensorList.Add(new Tuple<string, int>("POWER_TOTAL_INJECTION_SMART_METER", totalSensorInjectionMeter.IndexOnInterface + 1));

                sensorList.Add(new Tuple<string, int>(sensorNameMap[(Sensors)currentSensor1.GetSensType()], currentSensor1.IndexOnInterface + 1));
                sensorList.Add(new Tuple<string, int>(sensorNameMap[(Sensors)currentSensor2.GetSensType()], currentSensor2.IndexOnInterface + 1));
                sensorList.Add(new Tuple<string, int>(sensorNameMap[(Sensors)currentSensor3.GetSensType()], currentSensor3.IndexOnInterface + 1));
            }

            return sensorList;
        }

        /// <summary>
        /// Writes a normal unit entry and then appends registerOffset at the same 12-space indent
        /// as port and slaveId, so YAML reads it as a key of the same list item even though it
        /// follows the sensor lines.
        /// </summary>
        private void WriteConnectorInfoWithOffset(StringBuilder stringBuilder, int port, int slaveId, int unitId, int offset, PowerPhase powerPhase, IEnumerable<Tuple<string, int>> sensors)
        {
            WriteConnectorInfo(stringBuilder, port, slaveId, unitId, powerPhase, sensors);

            stringBuilder.Append("            registerOffset:");
            stringBuilder.Append(" " + offset.ToString());
            stringBuilder.AppendLine();
        }
        /// <summary>
        /// Overload that adds supportsPhaseSwitching; bool.ToString writes True or False with a
        /// capital first letter.
        /// </summary>
        private void WriteConnectorInfo(StringBuilder stringBuilder, int port, int slaveId, int unitId, PowerPhase powerPhase, IEnumerable<Tuple<string, int>> sensors, bool supportsPhaseSwitching)
        {
            stringBuilder.Append("          - port:");
            stringBuilder.Append(" " + port.ToString());
            stringBuilder.AppendLine();

            stringBuilder.Append("            slaveId:");
            stringBuilder.Append(" " + slaveId.ToString());
            stringBuilder.AppendLine();

            stringBuilder.Append("            unitId:");
            stringBuilder.Append(" " + unitId.ToString());
            stringBuilder.AppendLine();

            stringBuilder.Append("            powerPhase:");
            stringBuilder.Append(" " + powerPhase.ToString());
            stringBuilder.AppendLine();

            // Written before sensorPositions so that the sensor block stays the last nested
            // mapping in the unit when no offset follows.
            stringBuilder.Append("            supportsPhaseSwitching:");
            stringBuilder.Append(" " + supportsPhaseSwitching.ToString());
            stringBuilder.AppendLine();

            WriteSensorPositions(stringBuilder, sensors);
        }

        /// <summary>
        /// Variant without the phase switching key, used by every writer except Mennekes and Alfen.
        /// </summary>
        private void WriteConnectorInfo(StringBuilder stringBuilder, int port, int slaveId, int unitId, PowerPhase powerPhase, IEnumerable<Tuple<string, int>> sensors)
        {
            stringBuilder.Append("          - port:");
            stringBuilder.Append(" " + port.ToString());
            stringBuilder.AppendLine();

            stringBuilder.Append("            slaveId:");
            stringBuilder.Append(" " + slaveId.ToString());
            stringBuilder.AppendLine();

            stringBuilder.Append("            unitId:");
            stringBuilder.Append(" " + unitId.ToString());
            stringBuilder.AppendLine();

            stringBuilder.Append("            powerPhase:");
            stringBuilder.Append(" " + powerPhase.ToString());
            stringBuilder.AppendLine();

            WriteSensorPositions(stringBuilder, sensors);
        }

        /// <summary>
        /// Writes each name and position pair as a key under sensorPositions at 14-space indent; an
        /// empty sensor list leaves sensorPositions with no value, which YAML reads as null.
        /// </summary>
        private void WriteSensorPositions(StringBuilder stringBuilder, IEnumerable<Tuple<string, int>> sensors)
        {
            stringBuilder.Append("            sensorPositions:");
            stringBuilder.AppendLine();

            // Entries keep the order of the input list, so the order built in GetSensorList or
            // GetInverterSensorList is the order in the file.
            foreach (var sensor in sensors)
            {
                stringBuilder.Append("              " + sensor.Item1 + ":");
                stringBuilder.Append(" " + sensor.Item2.ToString());
                stringBuilder.AppendLine();
            }
        }
    }
}
