/*
 * Applies the power phase picked in cmbPowerPhases to the interface being edited. For a digital
 * input it stores the phase, then brings the interface's sensors of types 30, 31 and 32 in line
 * with it. It adds missing ones at fixed offsets from SensStart and removes surplus ones. For
 * ModBus interfaces it stores the phase on the connector or solar panel selected by mInputNr.
 */
namespace be.cyladex.nbtbase.forms
{
    using System.Collections.Generic;
    using System.Linq;
    using System.Windows.Forms;
    using System.Drawing.Imaging;
    using be.cyladex.nbtbase.constants;
    using be.cyladex.nbtbase.WorkspaceContext;
    using be.cyladex.nbtfile.interfaces;
    using be.cyladex.nbtfile.doip;
    using be.cyladex.nbtfile.doip.Definitions;
    using be.cyladex.nbtfile.doip.interfaces;
    using be.cyladex.nbtfile.doip.Extensions;

    public partial class FormInputDef
    {
        private void PowerPhaseChangedP1()
        {
            // A hard cast: calling this for any other interface class throws InvalidCastException.
            var sin = (DigitalInputInterface)InputInterface;
            sin.PowerPhase = (PowerPhase)cmbPowerPhases.SelectedKey;

            // Presence is checked before any change, so the branches below add a sensor only when
            // none of that type existed.
            var powerSensorExists = InputInterface.Sensors.Any(x => x.Value.GetSensType() == 30);
            var gasSensorExists = InputInterface.Sensors.Any(x => x.Value.GetSensType() == 31);
            var waterSensorExists = InputInterface.Sensors.Any(x => x.Value.GetSensType() == 32);

            var sensorname = txbSensorName.Text;
            // A type 9 sensor with consumer category 0 overrides the typed sensor name; its
            // BaseName becomes the name of every sensor created below.
            var deviceSensor = InputInterface.Sensors.Select(x => x.Value).FirstOrDefault(x => x.GetSensType() == 9 && x.ConsumerCategory == 0);
            if (deviceSensor != null) sensorname = deviceSensor.BaseName;

            // Single phase keeps one type 30 sensor at SensStart + 10 and drops types 31 and 32;
            // with SensStart 100 that sensor is number 110.
            if (sin.PowerPhase == PowerPhase.SINGLE_PHASE)
            {
                if (!powerSensorExists)
                {
                    var power = new TTSensor(sensorname, InputInterface.BusAddress.CentralUnit, (short)(InputInterface.SensStart + 10));
                    power.ConsumerCategory = 0;
                    power.SetType(30);
                    // The three delegates supply the workspace's global variables, this form's
                    // interface type definition, and the HVAC sensor id converter chosen by the
                    // driver name of the second argument's HVAC configuration.
                    power.SetSensorDefaults(
                        InputInterface,
                        () => WorkspaceContext.ProsoftWorkspaceContext.Current.DoipTableManager.DoipTable.GlbVar,
                        x => this._interfaceTypeDefinition,
                        (x, y) => WorkspaceContext.ProsoftWorkspaceContext.Current.DoipTableManager.ExternalHvacSensorIdConverterService.GetExternalHvacSensorIdConverter(y.HVACConfiguration.DriverName));
                    AddSensor(power, 10);
                    // Set after AddSensor, so the sensor ends with index 0 whatever AddSensor left
                    // there.
                    power.MasterIndexOnInterface = 0;
                }
                if (gasSensorExists)
                {
                    // Only the first sensor of each type is removed; its key in Sensors is the
                    // sensor number.
                    var gas = InputInterface.Sensors.FirstOrDefault(x => x.Value.GetSensType() == 31);
                    InputInterface.Sensors.Remove(gas.Key);
                }
                if (waterSensorExists)
                {
                    var water = InputInterface.Sensors.FirstOrDefault(x => x.Value.GetSensType() == 32);
                    InputInterface.Sensors.Remove(water.Key);
                }
            }
            else if (sin.PowerPhase == PowerPhase.THREE_PHASE)
            {
                // Three phase needs types 30, 31 and 32 at SensStart + 10, 11 and 12; with
                // SensStart 100 they are numbered 110, 111 and 112. Any sensor already present is
                // left as it is. Other phase values are stored above but change no sensors.
                if (!powerSensorExists)
                {
                    var totalConsuption = new TTSensor(sensorname, InputInterface.BusAddress.CentralUnit, (short)(InputInterface.SensStart + 10));
                    totalConsuption.ConsumerCategory = 0;
                    totalConsuption.SetType(30);
                    totalConsuption.SetSensorDefaults(
                        InputInterface,
                        () => WorkspaceContext.ProsoftWorkspaceContext.Current.DoipTableManager.DoipTable.GlbVar,
                        x => this._interfaceTypeDefinition,
                        (x, y) => WorkspaceContext.ProsoftWorkspaceContext.Current.DoipTableManager.ExternalHvacSensorIdConverterService.GetExternalHvacSensorIdConverter(y.HVACConfiguration.DriverName));
                    AddSensor(totalConsuption, 10);
                    totalConsuption.MasterIndexOnInterface = 0;
                }
                if (!gasSensorExists)
                {
                    var gas = new TTSensor(sensorname, InputInterface.BusAddress.CentralUnit, (short)(InputInterface.SensStart + 11));
                    gas.ConsumerCategory = 0;
                    gas.SetType(31);
                    gas.SetSensorDefaults(
                        InputInterface,
                        () => WorkspaceContext.ProsoftWorkspaceContext.Current.DoipTableManager.DoipTable.GlbVar,
                        x => this._interfaceTypeDefinition,
                        (x, y) => WorkspaceContext.ProsoftWorkspaceContext.Current.DoipTableManager.ExternalHvacSensorIdConverterService.GetExternalHvacSensorIdConverter(y.HVACConfiguration.DriverName));
                    AddSensor(gas, 11);
                    gas.MasterIndexOnInterface = 0;
                }
                if (!waterSensorExists)
                {
                    var water = new TTSensor(sensorname, InputInterface.BusAddress.CentralUnit, (short)(InputInterface.SensStart + 12));
                    water.ConsumerCategory = 0;
                    water.SetType(32);
                    water.SetSensorDefaults(
                        InputInterface,
                        () => WorkspaceContext.ProsoftWorkspaceContext.Current.DoipTableManager.DoipTable.GlbVar,
                        x => this._interfaceTypeDefinition,
                        (x, y) => WorkspaceContext.ProsoftWorkspaceContext.Current.DoipTableManager.ExternalHvacSensorIdConverterService.GetExternalHvacSensorIdConverter(y.HVACConfiguration.DriverName));
                    AddSensor(water, 12);
                    water.MasterIndexOnInterface = 0;
                }
            }
        }

        private void PowerPhaseChangedModBusInterface(ModBusInterface.ModBusInterfaceType modBusInterfaceType)
        {
            // A CP interface keeps the phase per connector, and the two solar panel types keep it
            // per solar panel, each picked by mInputNr. Any other ModBus type is left untouched.
            if (modBusInterfaceType == ModBusInterface.ModBusInterfaceType.CP)
            {
                // The argument, not InputInterface, chooses the branch, so the cast throws if
                // InputInterface is not a ModBusInterface.
                var modBusInterface = (ModBusInterface)InputInterface;
                modBusInterface.getCPConnector(mInputNr).PowerPhase = (PowerPhase)cmbPowerPhases.SelectedKey;
            }
            else if (modBusInterfaceType == ModBusInterface.ModBusInterfaceType.ChargingPointModBusSolarPanel ||
                modBusInterfaceType == ModBusInterface.ModBusInterfaceType.ModBusSolarPanel)
            {
                var modBusInterface = (ModBusInterface)InputInterface;
                modBusInterface.GetSolarPanel(mInputNr).PowerPhase = (PowerPhase)cmbPowerPhases.SelectedKey;
            }
        }
    }
}
