/*
 * Creates the TTSensor objects behind a charge-point Modbus interface and behind an inverter
 * interface's solar panel, smart battery and smart meter. Each sensor gets the address SensStart
 * plus a fixed index and is stored in the interface's Sensors under that same index. Real-time
 * sensors (type 9) are paired with total sensors (type 21): MasterIndexOnInterface ties each total
 * to its real-time sensor, and the inverter methods also add the total's address to the real-time
 * sensor's LinkedSensors. Device sensor slots are then pointed at the new addresses through
 * SetSourceAddress. The inverter methods call CheckSensorList with true after their first sensor
 * and with false after their last, so every input interface re-checks its sensor display info.
 */
using System.Data;
using System.Diagnostics.CodeAnalysis;
using System.Linq;
using System.Security.Cryptography;
using System.Text;
using System.Windows.Forms;
using be.cyladex.nbtbase.constants;
using be.cyladex.nbtbase.extensions;
using be.cyladex.nbtbase.WorkspaceContext;
using be.cyladex.nbtfile.doip;
using be.cyladex.nbtfile.doip.Extensions;
using be.cyladex.nbtfile.doip.interfaces;
using be.cyladex.nbtfile.interfaces;
using ICSharpCode.SharpZipLib.Zip;
using OpusTable;

namespace be.cyladex.nbtbase.forms
{
    public partial class FormInputDef : Form
    {
        /// <summary>
        /// Allocates the sensor block for a charge-point interface, then gives each connector a
        /// real-time and total sensor pair inside that block. It also stores the block's size and
        /// start on the interface, which later address arithmetic depends on.
        /// </summary>
        private void addCpSensors(ModBusInterface cPInterface)
        {
            // The block size is sensors per connector times connectors. For example, 2 per
            // connector and 3 connectors gives SensCount 6.
            cPInterface.SensCount = cPInterface.NrOfSensorsPerCPConnector * cPInterface.NrOfCPConnectors;
            // Only the first address returned for function 20 on this central unit is kept. Every
            // sensor below is addressed as this base plus its index, so SensStart must be set
            // before any TTSensor is built.
            cPInterface.SensStart = ProsoftWorkspaceContext.Current.DoipTableManager.DoipTable.GetNextFunctionAdresses(20,
                cPInterface.BusAddress.CentralUnit, cPInterface.SensCount)[0];
            for (int connector = 0; connector < cPInterface.NrOfCPConnectors; connector++)
            {
                var cpConnector = cPInterface.getCPConnector(connector);
                // Each connector owns a block starting at NrOfSensorsPerCPConnector times its
                // IndexOnInterface. With 2 per connector and connector index 1, the real-time
                // sensor sits at index 2 and the total at 3. The total uses master + 1, so this
                // relies on NrOfSensorsPerCPConnector being at least 2 to stay inside the
                // connector's own block.
                var masterIndexOnInterface = cPInterface.NrOfSensorsPerCPConnector * cpConnector.IndexOnInterface;
                var indexOnInterface = masterIndexOnInterface;
                //Real time sensor
                TTSensor realtimeSensor = new TTSensor(cpConnector.Name, cPInterface.BusAddress.CentralUnit,
                    (short)(cPInterface.SensStart + indexOnInterface));
                realtimeSensor.SetType(9);
                realtimeSensor.SetSensorDefaults(cPInterface, () => ProsoftWorkspaceContext.Current.DoipTableManager.DoipTable.GlbVar);
                realtimeSensor.IndexOnInterface = indexOnInterface;
                realtimeSensor.MasterIndexOnInterface = masterIndexOnInterface;
                // The zone number is the connector's IndexOnInterface. editCPSensorNames selects
                // sensors by this value, so both sensors of a connector share it.
                realtimeSensor.mExternalZoneNr = cpConnector.IndexOnInterface;
                cPInterface.Sensors.Add(indexOnInterface, realtimeSensor);
                // Points the connector's real-time slot at the new sensor's address, SensStart +
                // masterIndex.
                cpConnector.RealTimeSensor.SetSourceAddress(realtimeSensor.Address);
                //Totalsensor
                int totalSensorIndex = 1 + masterIndexOnInterface;
                TTSensor totalSensor = new TTSensor(cpConnector.Name, cPInterface.BusAddress.CentralUnit,
                    (short)(cPInterface.SensStart + totalSensorIndex));
                totalSensor.SetType(21);
                totalSensor.SetSensorDefaults(cPInterface, () => ProsoftWorkspaceContext.Current.DoipTableManager.DoipTable.GlbVar);
                totalSensor.IndexOnInterface = totalSensorIndex;
                totalSensor.MasterIndexOnInterface = masterIndexOnInterface;
                totalSensor.mExternalZoneNr = cpConnector.IndexOnInterface;
                cPInterface.Sensors.Add(totalSensorIndex, totalSensor);
                // Same wiring for the total slot, at address SensStart + masterIndex + 1.
                cpConnector.TotalSensor.SetSourceAddress(totalSensor.Address);

                // Runs once per connector, after both of its sensors are in Sensors.
                FillCPSensorsZoneNr(cPInterface, connector);
            }
        }

        /// <summary>
        /// Builds the list of all sensor functions (TTS_FUNC_SENSOR) as generic devices and passes
        /// it, with newVisible, to CheckSensorDisplayInfo on each input interface.
        /// </summary>
        private void CheckSensorList(bool newVisible)
        {
            foreach (var item in ProsoftWorkspaceContext.Current.DoipTableManager.DoipTable.InputInterfaces.Values)
            {
                // The sensor list is rebuilt for every interface inside the loop, so each call
                // sees the sensors added so far.
                item.CheckSensorDisplayInfo(ProsoftWorkspaceContext.Current.DoipTableManager.DoipTable.GetFunctionList<TTSensor>(Functions.TTS_FUNC_SENSOR, false).CreateGenericTTDeviceList(),
                                                                     newVisible);
            }
        }

        /// <summary>
        /// Adds a real-time and total production pair, at SensStart + 0 and + 1 by default, reading
        /// SensStart as the caller left it on the interface. Both sensors are named after the
        /// device with a " PV" suffix.
        /// </summary>
        private void AddSolarPanelSensors(ModBusInterface inverterInterface, TTSolarPanelDevice solarPanelDevice, int realTimeIndex = 0, int totalSensorIndex = 1)
        {
            TTSensor realTimeSensor = new TTSensor($"{solarPanelDevice.Name} PV", inverterInterface.BusAddress.CentralUnit,
                (short)(inverterInterface.SensStart + realTimeIndex));
            realTimeSensor.SetType(9);
            realTimeSensor.SetSensorDefaults(inverterInterface, () => ProsoftWorkspaceContext.Current.DoipTableManager.DoipTable.GlbVar);
            realTimeSensor.IndexOnInterface = realTimeIndex;
            realTimeSensor.MasterIndexOnInterface = realTimeIndex;
            realTimeSensor.ConsumerCategory = 0;
            inverterInterface.Sensors.Add(realTimeIndex, realTimeSensor);
            // Connects the device's real-time production slot to the new sensor before the display
            // check runs.
            solarPanelDevice.RealTimeProduceSensor.SetSourceAddress(realTimeSensor.Address);
            // Runs the display check with true right after the first sensor is added. The one at
            // the end of the method uses false.
            CheckSensorList(true);

            TTSensor totalSensor = new TTSensor($"{solarPanelDevice.Name} PV", inverterInterface.BusAddress.CentralUnit,
                (short)(inverterInterface.SensStart + totalSensorIndex));
            totalSensor.SetType(21);
            totalSensor.SetSensorDefaults(inverterInterface, () => ProsoftWorkspaceContext.Current.DoipTableManager.DoipTable.GlbVar);
            totalSensor.IndexOnInterface = totalSensorIndex;
            // The total's master index is the real-time index, not its own, and this marks the
            // pair.
            totalSensor.MasterIndexOnInterface = realTimeIndex;
            totalSensor.ConsumerCategory = 0;
            inverterInterface.Sensors.Add(totalSensorIndex, totalSensor);
            // The link is added after the total is registered, because its Address is only known
            // once it has been constructed.
            realTimeSensor.LinkedSensors.Add(totalSensor.Address);
            solarPanelDevice.TotalProduceSensor.SetSourceAddress(totalSensor.Address);
            CheckSensorList(false);
        }

        /// <summary>
        /// Adds charging and discharging pairs. The default indices 2–5 follow the solar panel
        /// defaults 0–1 and precede the smart meter defaults 6–12, so all three device groups can
        /// share one interface's Sensors without clashing keys.
        /// </summary>
        private void AddSmartBatterySensors(ModBusInterface inverterInterface, TTSmartBatteryDevice smartBatteryDevice, int chargingRealTimeIndex = 2,
            int chargingTotalSensorIndex = 3, int dischargingRealTimeIndex = 4, int dischargingTotalSensorIndex = 5)
        {
            // The name combines the device name with the localized "Charging" string from RsmInt.
            // The discharging sensors below use "Discharging".
            TTSensor chargingRealTimeSensor = new TTSensor($"{smartBatteryDevice.Name} {RsmInt.GetString("Charging")}", inverterInterface.BusAddress.CentralUnit,
                (short)(inverterInterface.SensStart + chargingRealTimeIndex));
            chargingRealTimeSensor.SetType(9);
            chargingRealTimeSensor.SetSensorDefaults(inverterInterface, () => ProsoftWorkspaceContext.Current.DoipTableManager.DoipTable.GlbVar);
            chargingRealTimeSensor.IndexOnInterface = chargingRealTimeIndex;
            chargingRealTimeSensor.MasterIndexOnInterface = chargingRealTimeIndex;
            chargingRealTimeSensor.ConsumerCategory = 0;
            inverterInterface.Sensors.Add(chargingRealTimeIndex, chargingRealTimeSensor);
            smartBatteryDevice.RealTimeChargingSensor.SetSourceAddress(chargingRealTimeSensor.Address);
            // Only the first of the four sensors is followed by CheckSensorList(true). The
            // charging total and the discharging pair get no display check until the final
            // CheckSensorList(false).
            CheckSensorList(true);

            TTSensor chargingTotalSensor = new TTSensor($"{smartBatteryDevice.Name} {RsmInt.GetString("Charging")}", inverterInterface.BusAddress.CentralUnit,
                (short)(inverterInterface.SensStart + chargingTotalSensorIndex));
            chargingTotalSensor.SetType(21);
            chargingTotalSensor.SetSensorDefaults(inverterInterface, () => ProsoftWorkspaceContext.Current.DoipTableManager.DoipTable.GlbVar);
            chargingTotalSensor.IndexOnInterface = chargingTotalSensorIndex;
            // Ties the charging total to the charging real-time index (default 2).
            chargingTotalSensor.MasterIndexOnInterface = chargingRealTimeIndex;
            chargingTotalSensor.ConsumerCategory = 0;
            inverterInterface.Sensors.Add(chargingTotalSensorIndex, chargingTotalSensor);
            chargingRealTimeSensor.LinkedSensors.Add(chargingTotalSensor.Address);
            smartBatteryDevice.TotalChargeSensor.SetSourceAddress(chargingTotalSensor.Address);

            TTSensor dischargingRealTimeSensor = new TTSensor($"{smartBatteryDevice.Name} {RsmInt.GetString("Discharging")}", inverterInterface.BusAddress.CentralUnit,
                (short)(inverterInterface.SensStart + dischargingRealTimeIndex));
            dischargingRealTimeSensor.SetType(9);
            dischargingRealTimeSensor.SetSensorDefaults(inverterInterface, () => ProsoftWorkspaceContext.Current.DoipTableManager.DoipTable.GlbVar);
            dischargingRealTimeSensor.IndexOnInterface = dischargingRealTimeIndex;
            dischargingRealTimeSensor.MasterIndexOnInterface = dischargingRealTimeIndex;
            dischargingRealTimeSensor.ConsumerCategory = 0;
            inverterInterface.Sensors.Add(dischargingRealTimeIndex, dischargingRealTimeSensor);
            smartBatteryDevice.RealTimeDischargeSensor.SetSourceAddress(dischargingRealTimeSensor.Address);

            TTSensor dischargingTotalSensor = new TTSensor($"{smartBatteryDevice.Name} {RsmInt.GetString("Discharging")}", inverterInterface.BusAddress.CentralUnit,
                (short)(inverterInterface.SensStart + dischargingTotalSensorIndex));
            dischargingTotalSensor.SetType(21);
            dischargingTotalSensor.SetSensorDefaults(inverterInterface, () => ProsoftWorkspaceContext.Current.DoipTableManager.DoipTable.GlbVar);
            dischargingTotalSensor.IndexOnInterface = dischargingTotalSensorIndex;
            // The discharging total points back to the discharging real-time index (default 4),
            // not to the charging one.
            dischargingTotalSensor.MasterIndexOnInterface = dischargingRealTimeIndex;
            dischargingTotalSensor.ConsumerCategory = 0;
            inverterInterface.Sensors.Add(dischargingTotalSensorIndex, dischargingTotalSensor);
            dischargingRealTimeSensor.LinkedSensors.Add(dischargingTotalSensor.Address);
            smartBatteryDevice.TotalDischargeSensor.SetSourceAddress(dischargingTotalSensor.Address);
            CheckSensorList(false);
        }

        /// <summary>
        /// Adds consumption and injection pairs plus per-phase sensors. It takes no device object,
        /// so none of these sensors is wired to a source slot; they are only registered on the
        /// interface.
        /// </summary>
        private void AddSmartMeterSensors(ModBusInterface inverterInterface, PowerPhase powerPhase,
            int consumptionRealTimeIndex = 6, int consumptionTotalIndex = 7, int injectionRealTimeIndex = 8,
            int injectionTotalIndex = 9, int l1Index = 10, int l2Index = 11, int l3Index = 12)
        {
            // The name is the fixed text "Consumption", not localized and not tied to a device
            // name.
            TTSensor consumptionRealTimeSensor = new TTSensor("Consumption", inverterInterface.BusAddress.CentralUnit,
                (short)(inverterInterface.SensStart + consumptionRealTimeIndex));
            consumptionRealTimeSensor.SetType(9);
            consumptionRealTimeSensor.SetSensorDefaults(inverterInterface, () => ProsoftWorkspaceContext.Current.DoipTableManager.DoipTable.GlbVar);
            consumptionRealTimeSensor.IndexOnInterface = consumptionRealTimeIndex;
            consumptionRealTimeSensor.MasterIndexOnInterface = consumptionRealTimeIndex;
            consumptionRealTimeSensor.ConsumerCategory = 0;
            inverterInterface.Sensors.Add(consumptionRealTimeIndex, consumptionRealTimeSensor);
            CheckSensorList(true);

            TTSensor consumptionTotalSensor = new TTSensor("Consumption", inverterInterface.BusAddress.CentralUnit,
                (short)(inverterInterface.SensStart + consumptionTotalIndex));
            consumptionTotalSensor.SetType(21);
            consumptionTotalSensor.SetSensorDefaults(inverterInterface, () => ProsoftWorkspaceContext.Current.DoipTableManager.DoipTable.GlbVar);
            consumptionTotalSensor.IndexOnInterface = consumptionTotalIndex;
            consumptionTotalSensor.MasterIndexOnInterface = consumptionRealTimeIndex;
            consumptionTotalSensor.ConsumerCategory = 0;
            inverterInterface.Sensors.Add(consumptionTotalIndex, consumptionTotalSensor);
            consumptionRealTimeSensor.LinkedSensors.Add(consumptionTotalSensor.Address);

            TTSensor injectionRealTimeSensor = new TTSensor("Injection", inverterInterface.BusAddress.CentralUnit,
                (short)(inverterInterface.SensStart + injectionRealTimeIndex));
            injectionRealTimeSensor.SetType(9);
            injectionRealTimeSensor.SetSensorDefaults(inverterInterface, () => ProsoftWorkspaceContext.Current.DoipTableManager.DoipTable.GlbVar);
            injectionRealTimeSensor.IndexOnInterface = injectionRealTimeIndex;
            injectionRealTimeSensor.MasterIndexOnInterface = injectionRealTimeIndex;
            // Injection sensors use ConsumerCategory 1, where every other sensor in this file that
            // sets a category uses 0.
            injectionRealTimeSensor.ConsumerCategory = 1;
            inverterInterface.Sensors.Add(injectionRealTimeIndex, injectionRealTimeSensor);

            TTSensor injectionTotalSensor = new TTSensor("Injection", inverterInterface.BusAddress.CentralUnit,
                (short)(inverterInterface.SensStart + injectionTotalIndex));
            injectionTotalSensor.SetType(21);
            injectionTotalSensor.SetSensorDefaults(inverterInterface, () => ProsoftWorkspaceContext.Current.DoipTableManager.DoipTable.GlbVar);
            injectionTotalSensor.IndexOnInterface = injectionTotalIndex;
            injectionTotalSensor.MasterIndexOnInterface = injectionRealTimeIndex;
            injectionTotalSensor.ConsumerCategory = 1;
            inverterInterface.Sensors.Add(injectionTotalIndex, injectionTotalSensor);
            injectionRealTimeSensor.LinkedSensors.Add(injectionTotalSensor.Address);

            // Phase sensors are named after the interface and use types 30, 31 and 32. They set no
            // ConsumerCategory and keep whatever SetSensorDefaults leaves. Each one reports to the
            // consumption real-time sensor as its master.
            TTSensor l1Sensor = new TTSensor(inverterInterface.Name, inverterInterface.BusAddress.CentralUnit,
                (short)(inverterInterface.SensStart + l1Index));
            l1Sensor.SetType(30);
            l1Sensor.SetSensorDefaults(inverterInterface, () => ProsoftWorkspaceContext.Current.DoipTableManager.DoipTable.GlbVar);
            l1Sensor.IndexOnInterface = l1Index;
            l1Sensor.MasterIndexOnInterface = consumptionRealTimeIndex;
            inverterInterface.Sensors.Add(l1Index, l1Sensor);

            // L2 and L3 are only created for three-phase meters. For single phase, indices 11 and
            // 12 stay empty and the meter uses 5 sensors instead of 7.
            if (powerPhase == PowerPhase.ThreePhase)
            {
                TTSensor l2Sensor = new TTSensor(inverterInterface.Name, inverterInterface.BusAddress.CentralUnit,
                    (short)(inverterInterface.SensStart + l2Index));
                l2Sensor.SetType(31);
                l2Sensor.SetSensorDefaults(inverterInterface, () => ProsoftWorkspaceContext.Current.DoipTableManager.DoipTable.GlbVar);
                l2Sensor.IndexOnInterface = l2Index;
                l2Sensor.MasterIndexOnInterface = consumptionRealTimeIndex;
                inverterInterface.Sensors.Add(l2Index, l2Sensor);

                TTSensor l3Sensor = new TTSensor(inverterInterface.Name, inverterInterface.BusAddress.CentralUnit,
                    (short)(inverterInterface.SensStart + l3Index));
                l3Sensor.SetType(32);
                l3Sensor.SetSensorDefaults(inverterInterface, () => ProsoftWorkspaceContext.Current.DoipTableManager.DoipTable.GlbVar);
                l3Sensor.IndexOnInterface = l3Index;
                l3Sensor.MasterIndexOnInterface = consumptionRealTimeIndex;
                inverterInterface.Sensors.Add(l3Index, l3Sensor);
            }
            // One display check with false covers all meter sensors added after the first
            // consumption sensor.
            CheckSensorList(false);
        }

        /// <summary>
        /// Renames every sensor whose zone number equals connector to that connector's current
        /// name. In addCpSensors this covers both its real-time and total sensor.
        /// </summary>
        private void editCPSensorNames(int connector, ModBusInterface cPInterface)
        {
            // Matching is by mExternalZoneNr, not by dictionary key. addCpSensors set it from
            // cpConnector.IndexOnInterface, so the lookup only hits when that index equals the
            // connector number passed here.
            foreach (var item in cPInterface.Sensors.Where(x => x.Value.mExternalZoneNr == connector))
            {
                item.Value.Name = cPInterface.getCPConnector(connector).Name;
            }
        }
    }
}
