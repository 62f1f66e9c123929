/*
 * Event handlers of the input-definition form write control values straight into the
 * InputInterface being edited or into its CurrentSensor. This covers its sensor, ventilation,
 * solar panel and smart battery maps, its zones and its bus address. The InitForm flag makes some
 * handlers return early, and handlers set it themselves around programmatic SelectedIndex changes
 * so a revert does not re-run the handler. OK and Cancel both drop the interface's entry from the
 * DoipTable's TempInputInterfaces, keyed by InputInterface.GetHashCode(). Bus address edits are
 * checked against the 1..99 range and CheckAdres, and the previous value is restored when a check
 * fails.
 */
using be.cyladex.irtable.irtable;
using be.cyladex.irtable.irtable.serialtype;
using be.cyladex.nbtbase.WorkspaceContext;
using be.cyladex.nbtbase.classes;
using be.cyladex.nbtbase.constants;
using be.cyladex.nbtbase.doip;
using be.cyladex.nbtbase.forms;
using be.cyladex.nbtbase.usercontrols;
using be.cyladex.nbtfile.doip;
using be.cyladex.nbtfile.doip.interfaces;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using System.Windows.Forms;

namespace be.cyladex.nbtbase.forms
{
    public partial class FormInputDef : Form
    {
        /// <summary>
        /// Deletes the external device selected in lsbExternalSensors, then refills the list and
        /// selects its first item, or clears CurrentDevice when the list is empty.
        /// </summary>
        private void btnDeleteDaikin_Click(object sender, EventArgs e)
        {
            if (lsbExternalSensors.SelectedItem == null)
            {
                return;
            }

            // Only IR_ interfaces need the ventilation, solar panel and smart battery handling;
            // any other kind just drops the Sensors entry keyed by mInputNr.
            if (InputInterface.Kind == Interfaces.IR_)
            {
                var device = CurrentDevice;
                if (device is TTVentilation vent)
                {
                    // Ventilation keys are ints, so FirstOrDefault gives 0 when vent is not in
                    // mVentilation, and 0 is treated as not found.
                    var inputVentilationNr = InputInterface.mVentilation.Where(x => x.Value == vent).Select(x => x.Key).FirstOrDefault();
                    if (inputVentilationNr == 0)
                    {
                        return;
                    }

                    InputInterface.mVentilation.Remove(mInputNr);
                }
                else
                {

                    // A sensor whose address is the source of any solar panel function set is not
                    // deleted, and nothing is shown to the user.
                    if (InputInterface.mSolarPanels.SelectMany(x => x.Value.GetAllFunctionSets()).Any(x => x.GetSourceAdres().Equals(CurrentSensor.Address)))
                    {
                        return;
                    }
                    // When the sensor feeds a smart battery, the battery is removed together with
                    // every sensor that takes the battery's own address as its source.
                    if (InputInterface.mSmartBatteries.SelectMany(x => x.Value.GetAllFunctionSets()).Any(x => x.GetSourceAdres().Equals(CurrentSensor.Address)))
                    {

                        var smartBatteryToDelete = InputInterface.mSmartBatteries.First(x => x.Value.GetAllFunctionSets().Any(y => y.GetSourceAdres().Equals(CurrentSensor.Address)));
                        // ToList fixes the matches before anything is removed, because removing
                        // from the dictionary while a lazy query still enumerates it would throw.
                        var smartBatterySensorsOutputsToDelete = InputInterface.Sensors.Where(x => x.Value.GetAllFunctionSets().Any(y => y.GetSourceAdres().Equals(smartBatteryToDelete.Value.Address))).ToList();

                        InputInterface.mSmartBatteries.Remove(smartBatteryToDelete.Key);

                        foreach (var sensorAndOutputToDelete in smartBatterySensorsOutputsToDelete)
                        {
                            InputInterface.Sensors.Remove(sensorAndOutputToDelete.Key);
                        }
                    }
                    else
                    {
                        // Otherwise every sensor of type 9, 21, 30, 31 or 32 is removed, except
                        // those whose address is a source for a solar panel or a smart battery.
                        var sourceAddressesToRemove = InputInterface.Sensors.Where(x => (x.Value.GetSensType() == 9 || x.Value.GetSensType() == 21 || x.Value.GetSensType() == 30 || x.Value.GetSensType() == 31 || x.Value.GetSensType() == 32) && !(InputInterface.mSolarPanels.Values.SelectMany(z => z.GetAllFunctionSets()).Select(t => t.GetSourceAdres()).Union(InputInterface.mSmartBatteries.Values.SelectMany(v => v.GetAllFunctionSets()).Select(b => b.GetSourceAdres())).Contains(x.Value.Address))).ToList();
                        foreach (var itemToRemove in sourceAddressesToRemove)
                        {
                            InputInterface.Sensors.Remove(itemToRemove.Key);
                        }
                    }
                }
            }
            else
            {
                InputInterface.Sensors.Remove(mInputNr);
            }

            // The list is rebuilt after the maps change so it no longer shows removed entries.
            FillLsbExternalSensors();

            if (lsbExternalSensors.Items.Count > 0)
            {
                lsbExternalSensors.SelectedIndex = 0;
            }
            else
            {
                CurrentDevice = null;
            }
        }

        /// <summary>
        /// Stores the chosen speed key on the current sensor entry; auto speed is only offered when
        /// the key is not 1.
        /// </summary>
        private void cmbSpeedMode_SelectedIndexChanged(object sender, EventArgs e)
        {
            InputInterface.Sensors[mInputNr].SpeedCount = cmbSpeedMode.SelectedKey;
            chbAutoSpeed.Enabled = cmbSpeedMode.SelectedKey != 1;
        }

        private void cmbHVACResolution_SelectedValueChanged(object sender, EventArgs e)
        {
            try
            {
                // The cast throws when the selection is not a CmbObjectT<float>; the exception is
                // swallowed, so the resolution keeps its old value.
                CurrentSensor.StepSizeResolution = (float)((CmbObjectT<float>)cmbHVACResolution.SelectedItem).DataObject;
            }
            catch (Exception)
            { }
        }

        private void btnCancel_Click(object sender, EventArgs e)
        {
            // The form is hidden first, then the temporary interface entry is discarded before
            // closing.
            Visible = false;
            ProsoftWorkspaceContext.Current.DoipTableManager.DoipTable.TempInputInterfaces.Remove(InputInterface.GetHashCode());

            Close();
        }

        private void btnEditHVACDevice_Click(object sender, EventArgs e)
        {
            // The brand and type are looked up by the cookie's HVAC device indices, so a missing
            // key in mSerialBrands or mTypes throws KeyNotFoundException here.
            var irDataFile = ((IR_Cookie_HVAC)InputInterface).GetHVACDevice();
            var brand = SerialLibrary.mSerialBrands[irDataFile.mBrand];
            var serialtype = brand.mTypes[irDataFile.mType];

            var flasher = new Flasher(1, SerialOutputType.IR);
            // Central unit services are keyed by unit Nr; ToDictionary throws if two connections
            // share a Nr.
            var devices = ProsoftWorkspaceContext.Current.GetCentralConnectionServices().ToDictionary(x => x.CentralUnit.Nr, x => x.TdsCentralUnitService);
            var form = new be.cyladex.nbtbase.albenor.FrmRecord(serialtype, brand, false, flasher, devices);
            // When the recorder asks for it, a fresh SerialLibrary saves the IR database, with an
            // empty string and false as arguments.
            form.SaveIRDBNeeded += (o, i) =>
            {
                var sl = new SerialLibrary();
                sl.SaveIRDB("", false);
            };

            if (form.ShowDialog() == DialogResult.OK)
            {
                // The type text is refreshed only when the dialog confirms, since only then may
                // the device have changed.
                txbHvacType.Text = ((IR_Cookie_HVAC)InputInterface).GetBrandTypeString();
            }
        }

        private void btnOK_Click(object sender, EventArgs e)
        {
            // The temporary entry is removed before HandleOK runs, so it is gone even when
            // HandleOK fails and the form stays open.
            ProsoftWorkspaceContext.Current.DoipTableManager.DoipTable.TempInputInterfaces.Remove(InputInterface.GetHashCode());
            // Moving focus to OK and pumping messages lets pending Leave handlers, such as those
            // for the address and name boxes, commit their values before they are read.
            this.okCancelPanel.OKButton.Select();
            Application.DoEvents();

            if (InputInterface.Kind == Interfaces.AURUS_OLED)
            {
                ((AURUS_OLED_BASE)InputInterface).SetDisplaySensor(((AURUS_OLED_BASE)InputInterface).GetDisplaySensorKey());
            }

            // Only a successful HandleOK closes the form with OK and marks the main form as
            // unsaved.
            if (HandleOK())
            {
                DialogResult = DialogResult.OK;
                _formList.FrmMain.SetSaved(false);
                Close();
            }
        }

        private void CurrentSensor_PropertyChanged(object sender, PropertyChangedEventArgs e)
        {
            // The preset user control depends on the heating and cooling methods, so a change to
            // either one rebuilds it; property names are compared as plain strings.
            if (e.PropertyName == "HeatControlMethode" || e.PropertyName == "CoolingControlMethode")
            {
                this.SetUserControlPresetType();
            }
        }

        private void chbIREnable_CheckedChanged(object sender, EventArgs e)
        {
            if (InitForm)
            {
                return;
            }

            // Toggling IR also enables and ticks, or disables and clears, the remote-control and
            // beep options. Changing chbBeepOnIR here fires its own handler, which writes
            // SetBeepOnIR.
            InputInterface.SetIREnable(chbIREnable.Checked);

            if (chbIREnable.Checked)
            {
                inputDescription.chbRemoteControl.Enabled = true;
                chbBeepOnIR.Enabled = true;
            }
            else
            {
                inputDescription.chbRemoteControl.Enabled = false;
                chbBeepOnIR.Enabled = false;
            }

            inputDescription.chbRemoteControl.Checked = chbIREnable.Checked;
            chbBeepOnIR.Checked = chbIREnable.Checked;
        }

        private void chbBeepOnIR_CheckedChanged(object sender, EventArgs e)
        {
            InputInterface.SetBeepOnIR(chbBeepOnIR.Checked);
        }

        private void chbIsHvacModeUncontrollable_CheckedChanged(object sender, EventArgs e)
        {
            CurrentSensor.UncontrollableMode = chbIsHvacModeUncontrollable.Checked;
        }

        private void cmbAudioZone_SelectedIndexChanged(object sender, EventArgs e)
        {
            InputInterface.mAudiozone = ((CmbObject)cmbAudioZone.SelectedItem).Index;
        }

        private void cmbSensorZone_SelectedIndexChanged(object sender, EventArgs e)
        {
            InputInterface.mSensorzone = ((CmbObject)cmbSensorZone.SelectedItem).Index;
        }

        private void cmbRgbZone_SelectedIndexChanged(object sender, EventArgs e)
        {
            InputInterface.mRgbZone = ((CmbObject)cmbRgbZone.SelectedItem).Index;
        }

        private void txbAdress_Leave(object sender, EventArgs e)
        {
            // Parse errors and values outside 1..99 put back the current address text. For
            // example, "150" or "abc" reverts to the stored AutobusAddress.
            int autoBusAddress;

            try
            {
                autoBusAddress = int.Parse(txbAdress.Text);
            }
            catch (Exception ex) when (ex is FormatException || ex is OverflowException)
            {
                txbAdress.Text = InputInterface.BusAddress.AutobusAddress.ToString() ?? "";

                return;
            }

            if (autoBusAddress > 99 || autoBusAddress < 1)
            {
                // Restore
                txbAdress.Text = InputInterface.BusAddress.AutobusAddress.ToString() ?? "";

                return;
            }

            // The candidate address combines the selected central unit and bus with the typed
            // number.
            var newAddress = new BusAdres((byte)((CmbObject)cmbCentrale.SelectedItem).Index, ((CmbObject)cmbBusNr.SelectedItem).Index, autoBusAddress);

            // Leaving the box without a real change skips the occupancy check.
            if (newAddress.Equals(InputInterface.BusAddress))
            {
                return;
            }

            // An address that CheckAdres refuses is reported with its number and bus name, and the
            // old text is shown again.
            if (this.CheckAdres(newAddress, false))
            {
                InputInterface.BusAddress = newAddress;
            }
            else
            {
                MessageBox.Show(string.Format(RsmInt.GetString("msbText14"), autoBusAddress, cmbBusNr.SelectedItem.ToString()), "CYLADEX " + RsmPro.GetString("Domotic_System"));

                txbAdress.Text = InputInterface.BusAddress.AutobusAddress.ToString() ?? "";
            }
        }

        /// <summary>
        /// Moves the interface to the selected bus. It first tries the original address and then
        /// the current address number; failing both, it scans for a free one and reverts the combo
        /// if none is found.
        /// </summary>
        private void cmbBusNr_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (InitForm)
            {
                return;
            }

            var org = this.GetOriginalBusAddress();

            // Going back to the original bus restores the original address, provided it still
            // passes CheckAdres.
            if (org != null && org.CentralUnit == InputInterface.BusAddress.CentralUnit && org.Autobus == ((CmbObject)cmbBusNr.SelectedItem).Index && this.CheckAdres(org, true))
            {
                InputInterface.BusAddress = org.Clone();
                txbAdress.Text = InputInterface.BusAddress.AutobusAddress.ToString() ?? "";
            }
            else
            {
                var newAddress = new BusAdres(InputInterface.BusAddress.CentralUnit, ((CmbObject)cmbBusNr.SelectedItem).Index, InputInterface.BusAddress.AutobusAddress);
                if (!this.CheckAdres(newAddress, true))
                {
                    // Start values 1 through 99 are tried with GetNextIOAdress until CheckAdres
                    // accepts one, so there are at most 99 calls.
                    var tryAddress = 1;
                    newAddress = ProsoftWorkspaceContext.Current.DoipTableManager.DoipTable.GetNextIOAdress((byte)((CmbObject)cmbCentrale.SelectedItem).Index, false, ((CmbObject)cmbBusNr.SelectedItem).Index, tryAddress, 99);

                    while (!this.CheckAdres(newAddress, true) && tryAddress < 99)
                    {
                        tryAddress++;
                        newAddress = ProsoftWorkspaceContext.Current.DoipTableManager.DoipTable.GetNextIOAdress((byte)((CmbObject)cmbCentrale.SelectedItem).Index, false, ((CmbObject)cmbBusNr.SelectedItem).Index, tryAddress, 99);
                    }

                    if (!this.CheckAdres(newAddress, true))
                    {
                        MessageBox.Show(string.Format(RsmInt.GetString("msbText14"), txbAdress.Text, cmbBusNr.SelectedItem.ToString()), "CYLADEX " + RsmPro.GetString("Domotic_System"));

                        // Restore the old address
                        for (int i = 0; i < cmbBusNr.Items.Count; i++)
                        {
                            // The combo is set back to the bus of the unchanged BusAddress.
                            // InitForm is held true during that so this handler returns at once
                            // instead of running again.
                            if (((CmbObject)cmbBusNr.Items[i]).Index == InputInterface.BusAddress.Autobus)
                            {
                                InitForm = true;
                                cmbBusNr.SelectedIndex = i;
                                InitForm = false;
                            }
                        }

                        return;
                    }

                    txbAdress.Text = newAddress.AutobusAddress.ToString() ?? "";
                    InputInterface.BusAddress = newAddress;
                    return;
                }
                // The current address number is free on the new bus, so it is kept unchanged.
                InputInterface.BusAddress = newAddress;
            }
        }

        private void txbName_Leave(object sender, EventArgs e)
        {
            // An empty name is refused by showing the stored name again.
            if (txbName.Text.Equals(""))
            {
                txbName.Text = InputInterface.Name;
            }
            else
            {

                InputInterface.Name = txbName.Text;
            }
        }

        /// <summary>
        /// Sets how many consecutive interface keys this input occupies.
        /// </summary>
        private void cmbAantalAdr_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (!InitForm)
            {
                // Every key from mKey+1 to mKey+count-1 must be free or hold an interface of the
                // same Kind with Option 0. For example, mKey 10 with count 3 checks keys 11 and
                // 12.
                var newnbrAdress = int.Parse(cmbAantalAdr.SelectedItem.ToString());
                bool freeAdresses = true;
                int i = 1;

                for (; i < newnbrAdress; i++)
                {
                    if (!ProsoftWorkspaceContext.Current.DoipTableManager.DoipTable.InterfaceFree(mKey + i) && (ProsoftWorkspaceContext.Current.DoipTableManager.DoipTable.InputInterfaces[mKey + i].Kind != InputInterface.Kind || ProsoftWorkspaceContext.Current.DoipTableManager.DoipTable.InputInterfaces[mKey + i].Option != 0))
                    {
                        freeAdresses = false;
                        break;
                    }
                }

                // The message shows the typed address plus i, the offset of the first conflicting
                // key.
                if (!freeAdresses)
                {
                    // Interfaces der Eingaben überschneiden sich!
                    MessageBox.Show(RsmInt.GetString("msbtext3") + " " + (int.Parse(txbAdress.Text) + i).ToString() + " " + RsmInt.GetString("msbtext4"), "CYLADEX " + RsmPro.GetString("Domotic_System"), MessageBoxButtons.OK, MessageBoxIcon.Asterisk);

                    // The combo is reverted to index Option - 1 under InitForm, so its items are
                    // taken to start at count 1.
                    InitForm = true;
                    cmbAantalAdr.SelectedIndex = InputInterface.Option - 1;
                    InitForm = false;

                    return;
                }

                InputInterface.Option = newnbrAdress;
            }
        }
    }
}
