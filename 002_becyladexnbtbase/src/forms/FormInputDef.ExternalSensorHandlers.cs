/*
 * Handles the input definition form's edits for sensors on external interfaces: renaming, choosing
 * system and zone numbers, adding new external sensors or Modbus components, selecting a listed
 * sensor, and editing the bus address and external zone identifier. Each handler writes the
 * control's value into the sensors of InputInterface, or puts the stored value back into the
 * control when the input is rejected. Selecting a list entry sets mInputNr and CurrentSensor,
 * which the other handlers then use to find the sensor they edit. The combo handlers do nothing
 * while mBusy is set, so refilling controls from code does not write values back.
 */
#nullable disable
namespace be.cyladex.nbtbase.forms
{
  using System;
  using System.Collections;
  using System.Collections.Generic;
  using System.Linq;
  using System.Resources;
  using System.Text;
  using System.Windows.Forms;
  using be.cyladex.nbtbase.classes;
  using be.cyladex.nbtbase.constants;
  using be.cyladex.nbtbase.usercontrols;
  using be.cyladex.nbtfile.doip;
  using be.cyladex.nbtfile.doip.Definitions;
  using be.cyladex.nbtfile.doip.interfaces;
  using be.cyladex.nbtfile.interfaces;
  using be.cyladex.prosoft.forms;
  using DoipTableEx = be.cyladex.nbtfile.doip.Extensions.DoipTableEx;

  public partial class FormInputDef : Form
  {
    /// <summary>
    /// On leaving the name box, an empty name is replaced by the current sensor's stored name. A
    /// non-empty name is applied according to the interface kind. When there is no current sensor,
    /// nothing changes in either case.
    /// </summary>
    private void txbSensName_Leave(object sender, EventArgs e)
    {
        if (this.txbSensorName.Text.Equals(""))
        {
         if (this.CurrentSensor != null)
                    {
                        this.txbSensorName.Text = CurrentSensor.Name;
                        return;
                    }
        }
        else
        {
            // A non-empty name with no current sensor is left in the box without being stored
            // anywhere.
            if (this.CurrentSensor == null)
                return;
            if (InputInterface.Kind == Interfaces.ENERGY_METER)
            {
                // Energy meters keep the name under the active button, then give it to every
                // sensor that shares the current sensor's MasterIndexOnInterface, since those
                // sensors are treated as one device.
                this._nameMapping[this.ActiveButton] = this.txbSensorName.Text;
                foreach (TTSensor ttSensor in InputInterface.Sensors.Values.Where<TTSensor>(x => x.MasterIndexOnInterface == this.CurrentSensor.MasterIndexOnInterface))
                        ttSensor.Name = this.txbSensorName.Text;
                // Master index 0 also renames every L1, L2 and L3 current sensor on the interface.
                if (this.CurrentSensor.MasterIndexOnInterface == 0)
                {
                    foreach (TTSensor ttSensor in InputInterface.Sensors.Values.Where<TTSensor>(x => x.IsCurrentL1Sensor() || x.IsCurrentL2Sensor() || x.IsCurrentL3Sensor()))
                            ttSensor.Name = this.txbSensorName.Text;
                }
            }
            else if (InputInterface.Kind == Interfaces.MODBUS)
            {
                foreach (TTSensor ttSensor in InputInterface.Sensors.Values.Where<TTSensor>(x => x.MasterIndexOnInterface == this.CurrentSensor.MasterIndexOnInterface))
                        ttSensor.Name = this.txbSensorName.Text;
                // The phase current sensors get the Modbus name only when all three hold: the
                // current sensor's address is not the source address of any solar panel or smart
                // battery function set, its sensor type is 9, and its ConsumerCategory is 0.
                if (!InputInterface.mSolarPanels.Values.SelectMany<TTSolarPanelDevice, TTFncSet>(z => z.GetAllFunctionSets()).Select<TTFncSet, TTAdres>(t => t.GetSourceAdres()).Union<TTAdres>(InputInterface.mSmartBatteries.Values.SelectMany<TTSmartBatteryDevice, TTFncSet>(v => v.GetAllFunctionSets()).Select<TTFncSet, TTAdres>(b => b.GetSourceAdres())).Contains<TTAdres>(CurrentSensor.Address) && this.CurrentSensor.GetSensType() == 9 && this.CurrentSensor.ConsumerCategory == 0)
                {
                    foreach (TTSensor ttSensor in InputInterface.Sensors.Values.Where<TTSensor>(x => x.IsCurrentL1Sensor() || x.IsCurrentL2Sensor() || x.IsCurrentL3Sensor()))
                            ttSensor.Name = this.txbSensorName.Text;
                }
            }
            else
                    CurrentSensor.Name = this.txbSensorName.Text;
            // The list is refilled so it shows the new name. The zone combo is rebuilt from the
            // sensor functions in the workspace DoIP table.
            if (this.InputInterface.IsExternalHvacInterface())
                this.FillLsbExternalSensors(this.mInputNr);
            this.FillCmbIRZones<TTSensor>(this.cmbSensorZone, DoipTableEx.CreateGenericTTDeviceList<TTSensor>(DoipTableEx.GetFunctionList<TTSensor>(WorkspaceContext.ProsoftWorkspaceContext.Current.DoipTableManager.DoipTable, Functions.Sensor, false)), this.InputInterface.mSensorzone);
        }
    }

    /// <summary>
    /// Stores the chosen system number only if CheckExternalSensorAvailable accepts the selected
    /// system and zone pair. Otherwise the combo goes back to the sensor's stored SystemNr. Any
    /// exception, such as mInputNr not being a key in Sensors, is swallowed and leaves the combo as
    /// it is.
    /// </summary>
    private void cmbSystemAdr_SelectedIndexChanged(object sender, EventArgs e)
    {
      if (this.mBusy)
        return;
      try
      {
        if (!this.CheckExternalSensorAvailable(this.cmbSystemAdr.SelectedKey, this.cmbZoneNr.SelectedKey))
        {
          this.cmbSystemAdr.SelectedKey = InputInterface.Sensors[this.mInputNr].SystemNr;
        }
        else
        {
                    InputInterface.Sensors[this.mInputNr].SystemNr = this.cmbSystemAdr.SelectedKey;
        }
      }
      catch (Exception ex)
      {
      }
    }

    /// <summary>
    /// Works like the system combo handler, but validates and stores the external zone number, and
    /// restores mExternalZoneNr when the pair is rejected.
    /// </summary>
    private void cmbZoneNr_SelectedIndexChanged(object sender, EventArgs e)
    {
      if (this.mBusy)
        return;
      try
      {
        if (!this.CheckExternalSensorAvailable(this.cmbSystemAdr.SelectedKey, this.cmbZoneNr.SelectedKey))
        {
          this.cmbZoneNr.SelectedKey = InputInterface.Sensors[this.mInputNr].mExternalZoneNr;
        }
        else
        {
                    InputInterface.Sensors[this.mInputNr].mExternalZoneNr = this.cmbZoneNr.SelectedKey;
        }
      }
      catch (Exception ex)
      {
      }
    }

    private void btnAddExternalSensor_Click(object sender, EventArgs e)
    {
        // For Modbus, the user picks a component type in a dialog only when more than one is
        // possible. With exactly one possible type, it is preset without showing the dialog.
        if (InputInterface.Kind == Interfaces.MODBUS)
        {
            using FormChooseModbusComponentType chooseModbusComponentType = new FormChooseModbusComponentType();
            Functions[] possibleComponents = ((ModBusInterface)this.InputInterface).GetPossibleComponents();
            if (possibleComponents.Count<Functions>() > 1)
            {
                chooseModbusComponentType.ShowDialog();
                if (chooseModbusComponentType.DialogResult != DialogResult.OK)
                    return;
            }
            else if (possibleComponents.Count<Functions>() == 1)
                chooseModbusComponentType.FunctionResult = possibleComponents[0];
            switch (chooseModbusComponentType.FunctionResult)
            {
                case Functions.Sensor:
                    // A smart meter counts as already present when any sensor has sensor type 9
                    // and ConsumerCategory 1. Each Modbus component type can be added only once.
                    if (InputInterface.Sensors.Any<KeyValuePair<int, TTSensor>>(x =>
                    {
                        if (x.Value.GetSensType() == 9 && x.Value.ConsumerCategory == 1)
                            return true;
                        return false;
                    }))
                    {
                        TTMessageBox.Show(this, this.RsmInt.GetString("SmartMeter") + " " + this.RsmInt.GetString("AlreadyAdded"), MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                        return;
                    }
                    // The smart meter takes the power phase of the first solar panel, or NONE when
                    // there is no panel.
                    this.AddSmartMeterSensors((ModBusInterface)this.InputInterface, InputInterface.mSolarPanels.FirstOrDefault<KeyValuePair<int, TTSolarPanelDevice>>().Value?.PowerPhase ?? PowerPhase.NONE, 6, 7, 8, 9, 10, 11, 12);
                    break;
                case Functions.SolarPanel:
                    if (InputInterface.mSolarPanels.Any<KeyValuePair<int, TTSolarPanelDevice>>())
                    {
                        TTMessageBox.Show(this, this.RsmInt.GetString("SolarPanel") + " " + this.RsmInt.GetString("AlreadyAdded"), MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                        return;
                    }
                    TTSolarPanelDevice panelDevice = this.CreateAndAddSolarPanelDevice((ModBusInterface)this.InputInterface, PowerPhase.NONE);
                    this.AddSolarPanelSensors((ModBusInterface)this.InputInterface, panelDevice, 0, 1);
                    break;
                case Functions.SmartBattery:
                    if (InputInterface.mSmartBatteries.Any<KeyValuePair<int, TTSmartBatteryDevice>>())
                    {
                        TTMessageBox.Show(this, this.RsmInt.GetString("SmartBattery") + " " + this.RsmInt.GetString("AlreadyAdded"), MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                        return;
                    }
                    TTSmartBatteryDevice batteryDevice = this.CreateAndAddSmartBatteryDevice((ModBusInterface)this.InputInterface);
                    this.AddSmartBatterySensors((ModBusInterface)this.InputInterface, batteryDevice, 2, 3, 4, 5);
                    break;
                case Functions.Ventilation:
                    this.CreateAndAddVentilation((ModBusInterface)this.InputInterface);
                    break;
                default:
                    return;
            }
            // The item count is read before the refill. The selection is then set to index count,
            // the first position past the old items. This happens only when the list was not empty
            // before.
            int count = this.lsbExternalSensors.Items.Count;
            this.FillLsbExternalSensors();
            if (count > 0)
                this.lsbExternalSensors.SelectedIndex = count;
        }
        else
        {
            // Finds the lowest input index below SensCount that is not yet a key in Sensors. For
            // example, with SensCount 4 and keys 0, 1 and 3, num becomes 2.
            int num = -1;
            int sensCount = InputInterface.SensCount;
            for (int num1 = 0; num1 < sensCount; ++num1)
            {
                if (!InputInterface.Sensors.ContainsKey(num1))
                {
                    num = num1;
                    break;
                }
            }
            // When no index is free, the message shown depends on whether the interface is Daikin,
            // CoolMaster or another kind.
            if (num == -1)
            {
                if (InputInterface.Kind == Interfaces.DAIKIN)
                {
                    TTMessageBox.Show(this.RsmInt.GetString("msbText6"));
                    return;
                }
                if (InputInterface.Kind == Interfaces.COOLMASTER)
                {
                    TTMessageBox.Show(this.RsmInt.GetString("msbText13"));
                    return;
                }
                TTMessageBox.Show(this.RsmInt.GetString("msbtext5"));
                return;
            }
            if (!this.CheckSensorFree())
                return;
            int num4 = -1;
            int num5 = -1;
            // Collects the zone numbers already used by existing sensors, grouped by group number,
            // so the first free group and zone pair can be found.
            SortedList<int, List<int>> sortedList = new SortedList<int, List<int>>();
            sortedList.Add(this.InputInterface.GetFirstGroupNr(), new List<int>());
            foreach (TTSensor ttSensor in InputInterface.Sensors.Values)
                sortedList[0].Add(ttSensor.mExternalZoneNr);
            // The bytes hold inclusive bounds: entries 0 and 1 are the lowest and highest group,
            // entries 2 and 3 the lowest and highest zone.
            byte[] groupZoneBounds = ((HVACInputInterface)this.InputInterface).GetGroupZoneBounds();
            int num6 = groupZoneBounds[0];
            int num7 = groupZoneBounds[1];
            int num8 = groupZoneBounds[2];
            int num9 = groupZoneBounds[3];
            // A group with no entry yields that group with the lowest zone. Otherwise the group's
            // first unused zone is taken. For example, with groups 0 to 1 and zones 1 to 3, if
            // group 0 already uses 1, 2 and 3, the result is group 1, zone 1.
            for (int intKey = num6; intKey <= num7; ++intKey)
            {
                if (!sortedList.ContainsKey(intKey))
                {
                    num4 = intKey;
                    num5 = num8;
                    break;
                }
                bool found = false;
                for (int zoneNr = num8; zoneNr <= num9; ++zoneNr)
                {
                    if (!sortedList[intKey].Contains(zoneNr))
                    {
                        found = true;
                        num4 = intKey;
                        num5 = zoneNr;
                        break;
                    }
                }
                if (found)
                    break;
            }
            // Both values stay -1 when every zone of every group in the bounds is used.
            if (num4 == -1 || num5 == -1)
            {
                TTMessageBox.Show(this.RsmInt.GetString("msbText15"));
            }
            else
            {
                // The free pair is stored as temporary values for the new sensor, and mInputNr
                // points at the free input index. If the sensor type combo is already at index 0,
                // its handler is called directly, because assigning the same index raises no
                // change event.
                this.tmpExternalzoneNr = num5;
                this.tmpExternalGroupNr = num4;
                this.mInputNr = num;
                if (this.cmbSensorType.SelectedIndex == 0)
                    this.cmbSensType_SelectedIndexChanged(sender, e);
                else
                    this.cmbSensorType.SelectedIndex = 0;
            }
        }
    }

    private void lsbExternalSensor_SelectedIndexChanged(object sender, EventArgs e)
    {
      if (this.mBusy || this.lsbExternalSensors.SelectedItem == null)
        return;
      // Index of the CmbObject is the key used for Sensors or mVentilation.
      this.mInputNr = ((CmbObject) this.lsbExternalSensors.SelectedItem).Index;
      // On a ventilation-type Modbus interface the selection picks a ventilation device. On every
      // other interface it picks a sensor.
      if (this.InputInterface is ModBusInterface && ((ModBusInterface) this.InputInterface).TypeOfModbusInterface == ModBusInterface.ModBusInterfaceType.VENTILATION)
      {
        this.mInputType = DefForm.VENTILATION;
        this.CurrentDevice = InputInterface.mVentilation[this.mInputNr];
      }
      else
        this.mInputType = DefForm.INRMSB;
      if (this.mInputType == DefForm.INRMSB)
      {
        this.CurrentSensor = this.GetCurrentSensor();
        // Selects the type entry whose Index equals the sensor's type, or none if no entry
        // matches.
        this.cmbSensorType.SelectedItem = cmbSensorType.Items.OfType<CmbObject>().FirstOrDefault<CmbObject>(x => this.CurrentSensor.GetSensType() == x.Index);
      }
      this.txbSensorName.Enabled = true;
      this.udCompensation.Enabled = false;
      this.udCompensation.Visible = false;
    }

    /// <summary>
    /// If assigning the text to the bus address throws, the box is reset to the stored IP address.
    /// </summary>
    private void txbIpAdres_Leave(object sender, EventArgs e)
    {
      try
      {
                InputInterface.BusAddress.IpAddress = this.txbIpAdres.Text;
      }
      catch (Exception ex)
      {
        this.txbIpAdres.Text = InputInterface.BusAddress.IpAddress;
      }
    }

    /// <summary>
    /// A non-numeric or out-of-range entry makes int.Parse throw, and the box then shows the stored
    /// port again.
    /// </summary>
    private void txbPortNr_Leave(object sender, EventArgs e)
    {
      try
      {
        int num = int.Parse(this.txbPortNr.Text);
                InputInterface.BusAddress.IpPort = num;
      }
      catch (Exception ex)
      {
        this.txbPortNr.Text = InputInterface.BusAddress.IpPort.ToString();
      }
    }

    private void txbDaikinZoneNr_Leave(object sender, EventArgs e)
    {
      TTSensor sensor = InputInterface.Sensors[this.mInputNr];
      // Interface kind 256 uses a converter chosen by the HVAC configuration's driver name. The
      // converter validates and stores the sensor id itself, or puts the stored id back into the
      // box.
      if ((int)InputInterface.Kind == 256)
      {
        IExternalHvacSensorIdConverter hvacSensorIdConverter = WorkspaceContext.ProsoftWorkspaceContext.Current.DoipTableManager.ExternalHvacSensorIdConverterService.GetExternalHvacSensorIdConverter(this._interfaceTypeDefinition.HVACConfiguration.DriverName);
        if (!hvacSensorIdConverter.IsSensorIdValid(this.txbDaikinZoneNr.Text))
          this.txbDaikinZoneNr.Text = hvacSensorIdConverter.GetExternalSensorId(sensor);
        else
          hvacSensorIdConverter.SetExternalSensorId(this.txbDaikinZoneNr.Text, sensor);
      }
      else
      {
        string str = this.txbDaikinZoneNr.Text;
        int num1 = -1;
        if (InputInterface.Kind == Interfaces.DAIKIN)
        {
          try
          {
            // Daikin ids use digits at positions 0, 2 and 4 to 5; the characters at positions 1
            // and 3 are not checked. A five-character entry gets a 0 inserted at position 4, so
            // "1-2-5" becomes "1-2-05".
            if (str.Length == 5)
              str = str.Insert(4, "0");
            if (str.Length != 6)
            {
              this.txbDaikinZoneNr.Text = InputInterface.Sensors[this.mInputNr].GetExternalSensZoneStr(InputInterface.GetKind());
              return;
            }
            int num2 = int.Parse(str.Substring(0, 1));
            int num3 = int.Parse(str.Substring(2, 1));
            int num4 = int.Parse(str.Substring(4, 2));
            // Allowed ranges are 1 to 2 for the first digit, 1 to 4 for the second and 0 to 15 for
            // the last pair.
            if (num2 < 1 || num2 > 2 || num3 < 1 || num3 > 4 || num4 < 0 || num4 > 15)
            {
              this.txbDaikinZoneNr.Text = InputInterface.Sensors[this.mInputNr].GetExternalSensZoneStr(InputInterface.GetKind());
              return;
            }
            // Packs the three parts into one zone number from 0 to 127. For example, "2-3-07"
            // gives 64*1 + 16*2 + 7 = 103.
            num1 = 64 * (num2 - 1) + 16 * (num3 - 1) + num4;
          }
          catch (Exception ex)
          {
            this.txbDaikinZoneNr.Text = InputInterface.Sensors[this.mInputNr].GetExternalSensZoneStr(InputInterface.GetKind());
            return;
          }
        }
        else
        {
          try
          {
            // Other kinds take the zone number as a plain integer.
            num1 = int.Parse(str);
          }
          catch (Exception ex)
          {
            this.txbDaikinZoneNr.Text = InputInterface.Sensors[this.mInputNr].GetExternalSensZoneStr(InputInterface.GetKind());
            return;
          }
        }
        try
        {
          // The check is passed -1 as the system number and only the new zone number. A rejected
          // zone puts the sensor's stored zone string back into the box.
          if (!this.CheckExternalSensorAvailable(-1, num1))
          {
            this.txbDaikinZoneNr.Text = InputInterface.Sensors[this.mInputNr].GetExternalSensZoneStr(InputInterface.GetKind());
          }
          else
          {
            sensor.mExternalZoneNr = num1;
            this.FillLsbExternalSensors(this.mInputNr);
          }
        }
        catch (Exception ex)
        {
          this.txbDaikinZoneNr.Text = InputInterface.Sensors[this.mInputNr].GetExternalSensZoneStr(InputInterface.GetKind());
        }
      }
    }
  }
}
