#if !EXTERNALREPONLY

using be.cyladex.nbtbase.classes;
using be.cyladex.nbtbase.constants;
using be.cyladex.nbtbase.extensions;
using be.cyladex.nbtbase.forms;
using be.cyladex.nbtbase.usercontrols;
using be.cyladex.nbtbase.WorkspaceContext;
using be.cyladex.nbtfile.doip;
using be.cyladex.nbtfile.doip.Definitions;
using be.cyladex.nbtfile.doip.Extensions;
using be.cyladex.nbtfile.doip.interfaces;
using be.cyladex.nbtfile.exceptions;
using be.cyladex.nbtfile.interfaces;
using ICSharpCode.SharpZipLib.Zip;
using Newtonsoft.Json;
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using System.Windows.Forms;

namespace be.cyladex.nbtbase.forms
{
    public partial class FormInputDef : Form
    {
        private void FillLsbExternalSensors()
        {
            lsbExternalSensors.Items.Clear();

            if (InputInterface.GetKind() == 68)
            {

                ModBusInterface modbusInterface = (ModBusInterface)InputInterface;

                // Merge all definitions of solar panels
                if (modbusInterface.mSolarPanels.Any())
                {
                    foreach (var solarPanel in modbusInterface.mSolarPanels)
                    {
                        lsbExternalSensors.Items.Add(new CmbObject(
                            InputInterface.Sensors
                                .First(x => x.Value.Address.Equals(solarPanel.Value.RealTimeProduceSensor.GetSourceAdres()))
                                .Key, RsmInt.GetString("SolarPanel")));
                    }
                }

                if (modbusInterface.mSmartBatteries.Any())
                {
                    foreach (var smartBattery in modbusInterface.mSmartBatteries)
                    {
                        lsbExternalSensors.Items.Add(
                            new CmbObject(InputInterface.Sensors
                                .First(x =>
                                    x.Value.Address.Equals(smartBattery.Value.RealTimeChargingSensor
                                        .GetSourceAdres())).Key, RsmInt.GetString("SmartBattery") + " (" +
                                                                 RsmInt.GetString("Charging") + ")"));

                        lsbExternalSensors.Items.Add(
                            new CmbObject(InputInterface.Sensors
                                .First(x =>
                                    x.Value.Address.Equals(smartBattery.Value.RealTimeDischargeSensor
                                        .GetSourceAdres())).Key, RsmInt.GetString("SmartBattery") + " (" +
                                                                 RsmInt.GetString("Discharging") + ")"));
                    }
                }

                #region smartmeter.electric definitions

                if (InputInterface.Sensors.Any(x => x.Value.ConsumerCategory == 1))
                {
                    lsbExternalSensors.Items.Add(new CmbObject(
                        InputInterface.Sensors.First(x => x.Value.GetSensType() == 9 &&
                                                          !modbusInterface.mSolarPanels.Values.SelectMany(z => z.GetAllFunctionSets()).Select(t => t.GetSourceAdres())
                                                              .Union(modbusInterface.mSmartBatteries.Values.SelectMany(v => v.GetAllFunctionSets()).Select(b => b.GetSourceAdres()))
                                                              .Contains(x.Value.Address)).Key,
                        RsmInt.GetString("SmartMeter") + " (" + RsmInt.GetString("consumption.Text") + ")"));
                    lsbExternalSensors.Items.Add(new CmbObject(
                        InputInterface.Sensors.First(x => x.Value.ConsumerCategory == 1 && x.Value.GetSensType() == 9).Key,
                        RsmInt.GetString("SmartMeter") + " (" + RsmInt.GetString("injection.Text") + ")"));
                }

                #endregion

                if (modbusInterface.mVentilation.Any())
                {
                    foreach (var vent in InputInterface.mVentilation)
                    {
                        ProsoftWorkspaceContext.Current.DoipTableManager.DoipTable
                            .GetDisplayString(vent.Value, false, true);

                        string display = "";
                        display += vent.Value.Load.ToString();
                        display = display.PadLeft(2, '0');
                        display = "VNT " + display;
                        display += $" {vent.Value.Name} (n:{vent.Value.ExternalId.PadLeft(2, '0')})";
                        lsbExternalSensors.Items.Add(new CmbObject(vent.Key, display));
                    }

                }
            }
            else
            {
                foreach (
                    KeyValuePair<int, TTSensor> Ssensor in InputInterface.Sensors)
                {
                    if (InputInterface.GetKind() == 256)
                    {
                        IExternalHvacSensorIdConverter hvacSensorIdConverter = ProsoftWorkspaceContext.Current.DoipTableManager.ExternalHvacSensorIdConverterService
                            .GetExternalHvacSensorIdConverter(_interfaceTypeDefinition.HVACConfiguration.DriverName);
                        lsbExternalSensors.Items.Add(
                            new CmbObject(Ssensor.Key,
                                hvacSensorIdConverter.GetExternalSensorId(Ssensor.Value) + " " + Ssensor.Value.Name));
                    }
                    else
                    {
                        lsbExternalSensors.Items.Add(
                            new CmbObject(Ssensor.Key,
                                Ssensor.Value.GetExternalSensZoneStr(InputInterface.GetKind()) + " " +
                                Ssensor.Value.Name));
                    }
                }
            }
        }

        private void GenerateCPConnectorAddresses(ModBusInterface modBusInterface, int nrOfConnectors)
        {
            for (int i = 0; i < nrOfConnectors; i++)
            {
                var cpConnector = ProsoftWorkspaceContext.Current.DoipTableManager.CreateCPConnector(
                    modBusInterface.Address.CentralUnit, "CP connector ", modBusInterface.BrandType,
                    modBusInterface.SerialType, i);
                cpConnector.Name = cpConnector.Name + cpConnector.Load.ToString();

                modBusInterface.SetCPConnector(i, cpConnector);
            }
        }

        private void FillCPSensorsZoneNr(ModBusInterface modBusInterface, int connectorNr)
        {
            int indexing = connectorNr * modBusInterface.NrOfSensorsPerCPConnector;
            int i = 0;
            foreach (KeyValuePair<int, TTSensor> Ssensor in modBusInterface.Sensors)
            {
                if (Ssensor.Key >= indexing)
                {
                    Ssensor.Value.mExternalZoneNr = connectorNr;
                    i++;
                }

                if (i >= modBusInterface.NrOfSensorsPerCPConnector)
                    break;
            }
        }

        private void FillLsbExternalSensors(int nr)
        {
            mBusy = true;
            FillLsbExternalSensors();

            for (int i = 0; i < lsbExternalSensors.Items.Count; i++)
            {
                if (((CmbObject)lsbExternalSensors.Items[i]).Index == mInputNr)
                {
                    lsbExternalSensors.SelectedIndex = i;
                    break;
                }
            }

            mBusy = false;
        }

        private bool CheckExternalSensorAvailable(int groupnr, int zonenr)
        {
            foreach (int i in InputInterface.Sensors.Keys)
            {
                if (i != mInputNr && InputInterface.Sensors[i].mExternalZoneNr == zonenr)
                {
                    if (groupnr == InputInterface.Sensors[i].SystemNr || groupnr == -1)
                    {
                        String name = null;

                        try
                        {
                            name = InputInterface.Sensors[i].Name;
                        }
                        catch (Exception)
                        {
                        }

                        if (name != null)
                            TTMessageBox.Show(RsmInt.GetString("msbText8") + " (" + name + ")");
                        else
                            TTMessageBox.Show(RsmInt.GetString("msbText8") + " (sensor ?)");

                        return false;
                    }
                }
            }

            return true;
        }

        private void FillInterfaceTypesInCmbModbusSlave(List<TdsInterfaceTypeDefinition> supportedInterfaceTypes)
        {
            FillInterfaceTypeDefinitions(supportedInterfaceTypes);
            // Showing the type the module already has is no change of type: its zones stay.
            var busy = mBusy;
            mBusy = true;
            cmbModbusSlave.SelectedItem =
                cmbModbusSlave.Items.OfType<ResourceCmbObjectT<TdsInterfaceTypeDefinition>>().Where(item => item.DataObject == _interfaceTypeDefinition).FirstOrDefault();
            mBusy = busy;
        }


        InputInterface CheckHVACCSelected(int interfaceId)
        {
            InputInterface input = null;

            // Create a certain type of input
            // Select input type
            List<TdsInterfaceTypeDefinition> supportedInterfaceTypes = ProsoftWorkspaceContext.Current.DoipTableManager.TdsInterfaceService.
                GetTdsInterfaceDefinition(interfaceId).PossibleTdsInterfaceTypes;

            FormSelectInterfaceItem form = new FormSelectInterfaceItem(supportedInterfaceTypes, RsmInt.GetString("msbText17"), null);

            if (form.ShowDialog() == DialogResult.OK)
            {
                _interfaceTypeDefinition = form.GetInterfaceType();
                try
                {
                    input = ProsoftWorkspaceContext.Current.DoipTableManager.CreateInputInterface(mType, mCentrale, _interfaceTypeDefinition);
                }
                catch (Exception ex)
                {
                    TTMessageBox.Show(ex.Message);
                    throw new CancelInterfaceCreationException();
                }

                this.FillInterfaceTypesInCmbModbusSlave(supportedInterfaceTypes);
                lblModbusSlaveType.Text = (RsmInt.GetString("msbText18"));
            }
            else
            {
                throw new CancelInterfaceCreationException();
            }

            return input;
        }



        private void FillInterfaceTypeDefinitions(List<TdsInterfaceTypeDefinition> interfaceTypes)
        {
            foreach (TdsInterfaceTypeDefinition interfaceType in interfaceTypes.OrderBy(x => x.Order))
            {
                cmbModbusSlave.Items.Add(new ResourceCmbObjectT<TdsInterfaceTypeDefinition>(interfaceType.Id,
                                                                                            interfaceType.Alias, interfaceType, ProsoftWorkspaceContext.Current.TranslationResourceService));
            }
        }

        private void FillModes()
        {
            chbModes.Items.Add(RsmInt.GetString("ModeHeat"));
            chbModes.Items.Add(RsmInt.GetString("ModeCool"));
            chbModes.Items.Add(RsmInt.GetString("ModeVentilation"));
            chbModes.Items.Add(RsmInt.GetString("ModeDry"));
        }

        private void AddSensor(TTSensor sens, int index)
        {
            InputInterface.Sensors.Add(index, sens);
            sens.IndexOnInterface = index;
            sens.MasterIndexOnInterface = index;
        }

        // Copy the rooms from the first sensor found with rooms.
        private void CopyRoomsFromFirstSensor(TTSensor newSensor)
        {
            if (!SensorsShareRoomsInterfaces.Contains(InputInterface.Kind))
            {
                return;
            }
            var sensor =
                (from x in InputInterface.Sensors.Values
                 where x != newSensor && x.Room.Any(r => r > 0)
                 orderby x.IndexOnInterface
                 select x).FirstOrDefault();

            if (sensor != null)
            {
                TTMultiRoomScreenDevice s = newSensor;
                s.Room = new List<int>(sensor.Room);
            }
        }

        private bool CheckSensorFree()
        {
            if (!ProsoftWorkspaceContext.Current.DoipTableManager.DoipTable.SensorFree(mCentrale,
                                                                                       ProsoftWorkspaceContext.Current.DoipTableManager.DoipTable
                                                                                            .GetFunctionList<TTSensor>(Functions.DaylightSaving, false)
                                                                                            .Select(x => x.Value)))
            {
                TTMessageBox.Show(RsmInt.GetString("msbtext5"), MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                return false;
            }

            return true;
        }

        private void RemoveInterfaceSensors()
        {
            InputInterface.Sensors.Clear();
        }

        private void cmbSignalType_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (InitForm || mButtonChanged)
            {
                return;
            }

            int signalType = ((CmbObject)cmbSignalType.SelectedItem).Index;

            if (CurrentSensor == null)
            {
                return;
            }

            CurrentSensor.mSignalType = signalType;

            string min = "";
            string max = "";

            switch (signalType)
            {
                case 2:
                    min = "( 0 mA )";
                    max = "( 20 mA )";
                    break;
                case 3:
                    min = "( 4 mA )";
                    max = "( 20 mA )";
                    break;
                case 1:
                    min = "( 0 V )";
                    max = "( 10 V )";
                    break;
                case 0:
                    min = "( 0 V )";
                    max = "( 5 V )";
                    break;
            }

            lblMinimun.Text = RsmInt.GetString("Minimum") + " " + min + ":";
            lblMaximum.Text = RsmInt.GetString("Maximum") + " " + max + ":";

            UpdateResolution();
        }

        private void txbUnit_Leave(object sender, EventArgs e)
        {
            if (CurrentSensor == null)
            {
                return;
            }

            if (!CurrentSensor.mUnit.Equals(txbUnit.Text))
            {
                if (UpdateMinPreview(CurrentSensor.GetSensType()) && UpdateMaxPreview(CurrentSensor.GetSensType()))
                {
                    CurrentSensor.mUnit = txbUnit.Text;
                    UpdateResolution();
                }
                else
                {
                    MessageBox.Show(RsmInt.GetString("msbText11").Replace("\\n", "\n"), "CYLADEX " + RsmPro.GetString("Domotic_System"));
                    txbUnit.Text = CurrentSensor.mUnit;
                    UpdateMinPreview(CurrentSensor.GetSensType());
                    UpdateMaxPreview(CurrentSensor.GetSensType());
                }
            }
        }

        private void txbMinimum_Leave(object sender, EventArgs e)
        {
            if ((CurrentSensor == null))
            {
                return;
            }

            float min = 0;

            try
            {
                min = TotaalOverbodigeParseFloat(txbMinimum.Text);
            }
            catch (Exception)
            {
                txbMinimum.Text = TotaalOverbodigeFloatToString(CurrentSensor.Minimum);
                return;
            }

            if (CurrentSensor.Minimum != min)
            {
                if (UpdateMinPreview(CurrentSensor.GetSensType()))
                {
                    CurrentSensor.Minimum = min;
                    UpdateResolution();
                }
                else
                {
                    MessageBox.Show(RsmInt.GetString("msbText11").Replace("\\n", "\n"), "CYLADEX " + RsmPro.GetString("Domotic_System"));
                    txbMinimum.Text = TotaalOverbodigeFloatToString(CurrentSensor.Minimum);
                }
            }
        }

        private void txbMaximum_Leave(object sender, EventArgs e)
        {
            if ((CurrentSensor == null))
            {
                return;
            }
            float max = 0;

            try
            {
                max = TotaalOverbodigeParseFloat(txbMaximum.Text);
            }
            catch (Exception)
            {
                txbMaximum.Text = TotaalOverbodigeFloatToString(CurrentSensor.Maximum);
                return;
            }

            if (CurrentSensor.Maximum != max)
            {
                if (UpdateMaxPreview(CurrentSensor.GetSensType()) || CurrentSensor.GetSensType() == 11)
                {
                    CurrentSensor.Maximum = max;
                    UpdateResolution();
                }
                else
                {
                    MessageBox.Show(RsmInt.GetString("msbText11").Replace("\\n", "\n"), "CYLADEX " + RsmPro.GetString("Domotic_System"));
                    txbMaximum.Text = TotaalOverbodigeFloatToString(CurrentSensor.Maximum);
                }
            }
        }

        private void udDecimals_ValueChanged(object sender, EventArgs e)
        {
            if (InitForm || mButtonChanged)
            {
                return;
            }

            if ((CurrentSensor == null))
            {
                return;
            }

            if (UpdateMinPreview(CurrentSensor.GetSensType()) && UpdateMaxPreview(CurrentSensor.GetSensType()))
            {
                CurrentSensor.mDecimals = (int)udDecimals.Value;
                UpdateResolution();
            }
            else
            {
                MessageBox.Show(RsmInt.GetString("msbText11").Replace("\\n", "\n"), "CYLADEX " + RsmPro.GetString("Domotic_System"));
                udDecimals.Value = CurrentSensor.mDecimals;
                UpdateMinPreview(CurrentSensor.GetSensType());
                UpdateMaxPreview(CurrentSensor.GetSensType());
            }
        }

        private void UpdateResolution()
        {
            double resolution = Math.Round(CurrentSensor.StepSizeResolution, 4);
            lblResolution.Text = TotaalOverbodigeFloatToString((float)resolution, 4) + CurrentSensor.mUnit;
        }

        private bool UpdateRealTimeMax()
        {
            if (InputInterface.Kind == Interfaces.ModBusSlave)
            {
                return false;
            }

            string tempString = "9";

            if (udDecimalPlacesPulse.Value > 0)
            {
                tempString += NumberFormatInfo.CurrentInfo.NumberDecimalSeparator;

                for (int i = 0; i < udDecimalPlacesPulse.Value; i++)
                {
                    tempString += "9";
                }
            }

            while (tempString.Length < 6 - txbRealTimeUnit.Text.Length)
            {
                tempString = "9" + tempString;
            }

            double baseMultipyer = 1;
            double maxDouble = 0;
            double loadDouble = 0;
            int timeBase = ((CmbObject)cmbRealTimeBase.SelectedItem).Index;

            switch (timeBase)
            {
                case 1:
                    baseMultipyer = 1;
                    break;
                case 2:
                    baseMultipyer = 60;
                    break;
                case 3:
                    baseMultipyer = 3600;
                    break;
                case 4:
                    baseMultipyer = 86400;
                    break;
            }

            try
            {
                maxDouble =5 * baseMultipyer * double.Parse(txbRTUnitsPerUnit.Text) / double.Parse(txbPulsesPerUnit.Text);
                loadDouble = double.Parse(tempString);
            }
            catch (Exception)
            {
                return false;
            }

            if (maxDouble < loadDouble)
            {
                tempString = TotaalOverbodigeFloatToString((float)maxDouble, (int)udDecimalPlacesPulse.Value);
            }

            tempString += txbRealTimeUnit.Text;

            if (tempString.Length > 6)
            {
                return false;
            }

            lblPulseMax1.Text = tempString;
            return true;
        }
    }
}
#endif
