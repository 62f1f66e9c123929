/*
 * Validates the sensor display settings on the input definition form and creates Modbus device
 * interfaces. Each editor handler rebuilds a preview of at most six characters through
 * UpdateMaxPreview. It stores the edited value on CurrentSensor only when that preview fits;
 * otherwise it shows the shared msbText11 message and puts the stored value back into the control.
 * Most handlers do nothing while InitForm or mButtonChanged is set. The parse and format helpers
 * use '.' as the decimal separator. GetOrCreateModbusDevice runs a device selection dialog,
 * creates a Modbus input interface through the workspace DoipTableManager, and sets it up as a
 * charge point, an inverter (with a solar panel and, for SMA, a battery) or a ventilation unit,
 * numbering its name after the existing devices of that kind.
 */
using System;
using System.Globalization;
using System.Linq;
using System.Resources;
using System.Windows.Forms;
using be.cyladex.irtable.irtable;
using be.cyladex.irtable.irtable.serialtype;
using be.cyladex.nbtbase.albenor;
using be.cyladex.nbtbase.classes;
using be.cyladex.nbtbase.constants;
using be.cyladex.nbtbase.interfaces;
using be.cyladex.nbtbase.usercontrols;
using be.cyladex.nbtfile.doip;
using be.cyladex.nbtfile.doip.Extensions;
using be.cyladex.nbtfile.doip.interfaces;
using be.cyladex.nbtfile.exceptions;
using Cyladex.Doip.Connection;
using Button = System.Windows.Forms.Button;
using ComboBox = System.Windows.Forms.ComboBox;
using DataFormats = System.Windows.Forms.DataFormats;
using DragEventArgs = System.Windows.Forms.DragEventArgs;
using Label = System.Windows.Forms.Label;
using MouseEventArgs = System.Windows.Forms.MouseEventArgs;
using TextBox = System.Windows.Forms.TextBox;

namespace be.cyladex.nbtbase.forms
{
    public partial class FormInputDef : Form
    {
        #region Private Methodes
        
        /// <summary>
        /// Returns true only when the preview text fits in six characters and has been written to a
        /// label; callers use this result to decide between committing the edit and restoring the
        /// old value. Sensor types 8 and 9 are delegated to UpdateRealTimeMax, types 21 and 29
        /// build a pulse preview, and every other type formats txbMaximum.
        /// </summary>
        private bool UpdateMaxPreview(int senstype)
        {
            // No preview is built for these interface kinds, and the false result is what every
            // handler below treats as a rejected value.
            if (this.InputInterface.Kind == Interfaces.AV750 || this.InputInterface.Kind == Interfaces.ModBusconnection)
            {
                return false;
            }

            // max preview controle
            switch (senstype)
            {
                // Pulse devices use other text boxes
                case 21:
                case 29:
                case 8:
                case 9:
                {
                    // Types 8 and 9 share this case with 21 and 29 but take the real-time path
                    // instead of the pulse string.
                    if ((senstype == 8 || senstype == 9))
                    {
                        return UpdateRealTimeMax();
                    }
                    else
                    {
                        // The separator here comes from the current culture, unlike the helpers
                        // below. Example: 1 decimal, unit "m3" gives "9.9m3" (5 chars), padded to
                        // "99.9m3"; 2 decimals with unit "kWh" gives "9.99kWh" (7 chars) and is
                        // rejected.
                        string strMax = "9";
                        if (udDecimalPlacesPulse.Value > 0)
                        {
                            strMax += NumberFormatInfo.CurrentInfo.NumberDecimalSeparator;
                            for (int i = 0; i < udDecimalPlacesPulse.Value; i++)
                            {
                                strMax += "9";
                            }
                        }

                        strMax += txbTotalUnit.Text;
                        // The digits, separator and unit together must fit in six characters.
                        if (strMax.Length > 6)
                        {
                            return false;
                        }
                        // Left-pads with nines so the label shows the largest value the
                        // six-character field can hold, e.g. "9kWh" becomes "999kWh".
                        while (strMax.Length < 6)
                        {
                            strMax = "9" + strMax;
                        }

                        lblPulseMax2.Text = strMax;
                        return true;
                    }
                }

                default:
                {
                    int iDec = (int)udDecimals.Value;
                    var dblMax = 0f;
                    string strUnit = txbUnit.Text;

                    try
                    {
                        // Any parse failure, such as empty or non-numeric text, rejects the value
                        // instead of showing a stale preview.
                        dblMax = TotaalOverbodigeParseFloat(txbMaximum.Text);
                    }
                    catch (Exception)
                    {
                        return false;
                    }

                    // Example: maximum "1234,5" with 1 decimal and unit "W" gives "1234.5W" (7
                    // chars) and is rejected; the same value with no unit gives "1234.5" and fits.
                    string str = TotaalOverbodigeFloatToString(dblMax, iDec) + strUnit;
                    if (str.Length > 6)
                    {
                        return false;
                    }

                    lblMaxPreview.Text = str;
                    return true;
                }
            }
        }

        /// <summary>
        /// Pulse types have no minimum preview, so for them this returns true and never blocks an
        /// edit.
        /// </summary>
        private bool UpdateMinPreview(int senstype)
        {
            // min preview controle
            switch (senstype)
            {
                // Pulse devices use other text boxes
                case 21:
                case 29:
                case 8:
                case 9:
                    return true;
            }

            int iDec = (int)udDecimals.Value;
            var dblMin = 0f;
            string strUnit = txbUnit.Text;

            try
            {
                // A parse failure returns false, so lblMinPreview keeps its previous text.
                dblMin = TotaalOverbodigeParseFloat(txbMinimum.Text);
            }
            catch (Exception)
            {
                return false;
            }

            string str = TotaalOverbodigeFloatToString(dblMin, iDec) + strUnit;
            if (str.Length > 6)
            {
                return false;
            }

            lblMinPreview.Text = str;
            return true;
        }

        /// <summary>
        /// Accepts either ',' or '.' as the decimal mark by turning commas into dots, so group
        /// separators cannot be used: "1,234.5" becomes "1.234.5" and fails to parse.
        /// </summary>
        private float TotaalOverbodigeParseFloat(String text)
        {
            var numberFormatInfo = new NumberFormatInfo();
            numberFormatInfo.NumberDecimalSeparator = ".";
            numberFormatInfo.NumberGroupSeparator = "";
            return float.Parse(text.Replace(",", "."), numberFormatInfo);
        }

        /// <summary>
        /// Formats with '.' as the decimal separator and no group separator, whatever the current
        /// culture.
        /// </summary>
        private string TotaalOverbodigeFloatToString(float f)
        {
            var numberFormatInfo = new NumberFormatInfo();
            numberFormatInfo.NumberDecimalSeparator = ".";
            numberFormatInfo.NumberGroupSeparator = "";
            return f.ToString(numberFormatInfo);
        }

        /// <summary>
        /// Builds a custom pattern with one zero per decimal, e.g. dec = 2 gives "0.00", so 3.14159
        /// becomes "3.14".
        /// </summary>
        private string TotaalOverbodigeFloatToString(float f, int dec)
        {
            NumberFormatInfo nfi = new NumberFormatInfo();
            nfi.NumberDecimalSeparator = ".";
            nfi.NumberDecimalDigits = dec;
            nfi.NumberGroupSeparator = "";
            if (dec > 0)
            {
                var S = "0.";
                for (var i = 0; i < dec; ++i)
                {
                    S += "0";
                }

                return f.ToString(S, nfi);
            }

            // For dec of zero or less, the "0." pattern rounds to a whole number with no decimal
            // point, e.g. 12.6 gives "13". The current culture is used here because no separator
            // appears in the result.
            return f.ToString("0.");
        }

        /// <summary>
        /// UpdateMaxPreview reads txbTotalUnit directly, so the new text is checked before it is
        /// stored in mUnit; a rejected unit is replaced by the stored one.
        /// </summary>
        private void txbTotalUnit_Leave(object sender, EventArgs e)
        {
            if (InitForm || this.mButtonChanged)
            {
                return;
            }

            if (this.CurrentSensor == null)
            {
                return;
            }

            // Text that was not changed skips validation, so leaving the box without editing never
            // shows the message.
            if (this.CurrentSensor.mUnit.Equals(txbTotalUnit.Text) == false)
            {
                if (UpdateMaxPreview(this.CurrentSensor.GetSensType()))
                {
                    this.CurrentSensor.mUnit = txbTotalUnit.Text;
                }
                else
                {
                    MessageBox.Show(RsmInt.GetString("msbText11").Replace("\\n", "\n"),
                        "CYLADEX " + this.RsmPro.GetString("Domotic_System"));
                    txbTotalUnit.Text = CurrentSensor.mUnit;
                }
            }
        }

        private void txbPulsesPerUnit_Leave(object sender, EventArgs e)
        {
            if (InitForm || this.mButtonChanged)
            {
                return;
            }

            if (this.CurrentSensor == null)
            {
                return;
            }

            float pulsesPerUnit;
            // TryParse uses the current culture, not the comma-tolerant helper. Because of the
            // short-circuit, the preview is rebuilt only after the number has parsed.
            if (float.TryParse(txbPulsesPerUnit.Text, out pulsesPerUnit) && UpdateMaxPreview(this.CurrentSensor.GetSensType()))
            {
                this.CurrentSensor.PulseCountPerTotalUnit = pulsesPerUnit;
                if (this.CurrentSensor.GetSensType() == 9 || this.CurrentSensor.GetSensType() == 8)
                {
                    // For types 8 and 9 this also refreshes the pulse label lblPulseMax2; its
                    // result is ignored.
                    UpdateMaxPreview(21);
                }
            }
            else
            {
                MessageBox.Show(RsmInt.GetString("msbText11").Replace("\\n", "\n"),
                    "CYLADEX " + this.RsmPro.GetString("Domotic_System"));
                txbPulsesPerUnit.Text = this.CurrentSensor.PulseCountPerTotalUnit.ToString();
            }
        }

        /// <summary>
        /// Restoring Value raises ValueChanged again when the value differs, so this handler runs a
        /// second time and validates the stored decimal count.
        /// </summary>
        private void udDecimalPlacesPulse_ValueChanged(object sender, EventArgs e)
        {
            if (InitForm || this.mButtonChanged)
            {
                return;
            }

            if (this.CurrentSensor == null)
            {
                return;
            }

            if (UpdateMaxPreview(this.CurrentSensor.GetSensType()))
            {
                this.CurrentSensor.mDecimals = (int)udDecimalPlacesPulse.Value;
            }
            else
            {
                MessageBox.Show(RsmInt.GetString("msbText11").Replace("\\n", "\n"),
                    "CYLADEX " + this.RsmPro.GetString("Domotic_System"));
                udDecimalPlacesPulse.Value = this.CurrentSensor.mDecimals;
            }
        }

        /// <summary>
        /// Shows the real-time fields only while the box is checked, and selects Hour as the time
        /// base when checked or Day when unchecked. On success it stores the display flag and the
        /// time base and resets the Day and Night counters; on failure it rolls the form back to
        /// the sensor's stored state. The caller has already checked that CurrentSensor is not
        /// null.
        /// </summary>
        private void UpdateShowRealTimeCheckedChangedForPulse()
        {
            lblRealTimeUnit.Visible = chbShowRealTime.Checked;
            lblRTUnitsPerUnit.Visible = chbShowRealTime.Checked;
            txbRealTimeUnit.Visible = chbShowRealTime.Checked;
            txbRTUnitsPerUnit.Visible = chbShowRealTime.Checked;
            int IndexTimeBase = ((int)TimeBase.Day);
            if (chbShowRealTime.Checked)
            {
                IndexTimeBase = (int)TimeBase.Hour;
            }

            for (int i = 0; i < cmbRealTimeBase.Items.Count; i++)
            {
                if (((CmbObject)cmbRealTimeBase.Items[i]).Index == IndexTimeBase)
                {
                    // Detaching the handler stops cmbTimeBase_SelectedIndexChanged from validating
                    // and committing this automatic selection.
                    cmbRealTimeBase.SelectedIndexChanged -= cmbTimeBase_SelectedIndexChanged;
                    cmbRealTimeBase.SelectedIndex = i;
                    cmbRealTimeBase.SelectedIndexChanged += cmbTimeBase_SelectedIndexChanged;
                    break;
                }
            }

            if (UpdateMaxPreview(this.CurrentSensor.GetSensType()))
            {
                this.CurrentSensor.ShowOnDisplay = chbShowRealTime.Checked;
                this.CurrentSensor.TimeBase = IndexTimeBase;
                this.CurrentSensor.Day = 0;
                this.CurrentSensor.Night = 0;
            }
            else
            {
                MessageBox.Show(RsmInt.GetString("msbText11").Replace("\\n", "\n"),
                    "CYLADEX " + this.RsmPro.GetString("Domotic_System"));
                // Flipping the box raises chbShowRealTime_CheckedChanged again, which reruns this
                // method with the previous state.
                chbShowRealTime.Checked = !chbShowRealTime.Checked; //Execute one more time..
                // The refill clears the selection, and the loop then selects the sensor's stored
                // time base. Here the selection handler stays attached, so that selection is
                // validated as well.
                FillCmbTimeBase();
                for (int i = 0; i < cmbRealTimeBase.Items.Count; i++)
                {
                    if (((CmbObject)cmbRealTimeBase.Items[i]).Index == CurrentSensor.TimeBase)
                    {
                        cmbRealTimeBase.SelectedIndex = i;
                        break;
                    }
                }
            }
        }

        /// <summary>
        /// Non-pulse sensors have no time-base controls to update, so a valid preview only resets
        /// the Day and Night counters.
        /// </summary>
        private void UpdateShowRealTimeCheckedChangedForPower()
        {
            if (UpdateMaxPreview(this.CurrentSensor.GetSensType()))
            {
                this.CurrentSensor.Day = 0;
                this.CurrentSensor.Night = 0;
            }
            else
            {
                MessageBox.Show(RsmInt.GetString("msbText11").Replace("\\n", "\n"),
                    "CYLADEX " + this.RsmPro.GetString("Domotic_System"));
                chbShowRealTime.Checked = !chbShowRealTime.Checked; //Execute one more time..
            }
        }

        private void chbShowTotalTime_CheckedChanged(object sender, EventArgs e)
        {
            int cnt = this.InputInterface.InpCount;
            // Targets the sensor InpCount slots after mInputNr in Sensors, the same slot
            // chbShowRealTime_CheckedChanged uses when real time is off.
            var s = mInputNr + cnt;
            this.InputInterface.Sensors[s].ShowOnDisplay = chbShowTotalTime.Checked;
        }

        private void chbShowRealTime_CheckedChanged(object sender, EventArgs e)
        {
            if (this.CurrentSensor == null)
            {
                return;
            }

            // This is set before validation; the helpers below may flip the checkbox back, which
            // re-enters this handler and overwrites the flag.
            this.CurrentSensor.ShowOnDisplay = chbShowRealTime.Checked;

            TTSensor sensor = null;
            // The preset output goes to CurrentSensor when real time is shown and to the sensor
            // InpCount slots further on otherwise.
            if (this.CurrentSensor.ShowOnDisplay)
            {
                sensor = this.CurrentSensor;
            }
            else
            {
                int cnt = this.InputInterface.InpCount;
                sensor = this.InputInterface.Sensors[mInputNr + cnt];
            }

            sensor.PresetOutput1.mFnc = fncSelectorSens.GetTTFncSet().mFnc;
            sensor.PresetOutput1.Load = fncSelectorSens.GetTTFncSet().Load;
            sensor.PresetOutput1.Centrale = fncSelectorSens.GetTTFncSet().Centrale;

            // Only the first preset control in pnlPresets is retargeted to the chosen sensor.
            PulseCounterPresetControl control =
                this.pnlPresets.Controls.OfType<PulseCounterPresetControl>().FirstOrDefault();
            if (control != null)
            {
                control.CurrentSensor = sensor;
            }

            // Types 29 and 8 take the pulse path with its time-base combo; every other type takes
            // the power path.
            if (this.CurrentSensor.GetSensType() == 29 || this.CurrentSensor.GetSensType() == 8)
            {
                UpdateShowRealTimeCheckedChangedForPulse();
            }
            else
            {
                UpdateShowRealTimeCheckedChangedForPower();
            }
        }

        private void cmbTimeBase_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (InitForm || this.mButtonChanged)
            {
                return;
            }

            if (this.CurrentSensor == null)
            {
                return;
            }

            if (UpdateMaxPreview(this.CurrentSensor.GetSensType()))
            {
                // The cast relies on FillCmbTimeBase having filled the combo with CmbObject items;
                // TimeBase stores their Index, not the list position.
                this.CurrentSensor.TimeBase = ((CmbObject)cmbRealTimeBase.SelectedItem).Index;
                if (this.CurrentSensor.GetSensType() == 9 || this.CurrentSensor.GetSensType() == 8)
                {
                    UpdateMaxPreview(21);
                }
            }
            else
            {
                MessageBox.Show(RsmInt.GetString("msbText11").Replace("\\n", "\n"),
                    "CYLADEX " + this.RsmPro.GetString("Domotic_System"));
                // Setting SelectedIndex raises this event again, which revalidates with the stored
                // time base.
                for (int i = 0; i < cmbRealTimeBase.Items.Count; i++)
                {
                    if (((CmbObject)cmbRealTimeBase.Items[i]).Index == this.CurrentSensor.TimeBase)
                    {
                        cmbRealTimeBase.SelectedIndex = i;
                        break;
                    }
                }
            }
        }

        private void txbRealTimeUnit_Leave(object sender, EventArgs e)
        {
            if (InitForm || this.mButtonChanged)
            {
                return;
            }

            if (this.CurrentSensor == null)
            {
                return;
            }

            // As with the total unit, validation runs only when the text differs from mRTUnit.
            if (this.CurrentSensor.mRTUnit.Equals(txbRealTimeUnit.Text) == false)
            {
                if (UpdateMaxPreview(this.CurrentSensor.GetSensType()))
                {
                    this.CurrentSensor.mRTUnit = txbRealTimeUnit.Text;
                }
                else
                {
                    MessageBox.Show(RsmInt.GetString("msbText11").Replace("\\n", "\n"),
                        "CYLADEX " + this.RsmPro.GetString("Domotic_System"));
                    txbRealTimeUnit.Text = this.CurrentSensor.mRTUnit;
                }
            }
        }

        private void txbRTUnitsPerUnit_Leave(object sender, EventArgs e)
        {
            if (InitForm || this.mButtonChanged)
            {
                return;
            }

            if (this.CurrentSensor == null)
            {
                return;
            }

            float rtUnitsPerUnit;
            // Parsing is culture-dependent here as well, and the preview is rebuilt only after a
            // successful parse.
            if (float.TryParse(txbRTUnitsPerUnit.Text, out rtUnitsPerUnit) && UpdateMaxPreview(this.CurrentSensor.GetSensType()))
            {
                this.CurrentSensor.RTUnitsPerTotalUnit = rtUnitsPerUnit;
            }
            else
            {
                MessageBox.Show(RsmInt.GetString("msbText11").Replace("\\n", "\n"),
                    "CYLADEX " + this.RsmPro.GetString("Domotic_System"));
                txbRTUnitsPerUnit.Text = this.CurrentSensor.RTUnitsPerTotalUnit.ToString();
            }
        }

        /// <summary>
        /// Each item carries a TimeBase value as its Index, so the handlers look items up by Index
        /// rather than by position. The real-time combo offers Second to Day, and the total display
        /// combo offers Day (shown as "today") and H24.
        /// </summary>
        private void FillCmbTimeBase()
        {
            cmbRealTimeBase.Items.Clear();
            cmbTotalDisplayTimeBase.Items.Clear();
            cmbRealTimeBase.Items.Add(new CmbObject((int)TimeBase.Second, RsmInt.GetString("TB_SECOND")));
            cmbRealTimeBase.Items.Add(new CmbObject((int)TimeBase.Minute, RsmInt.GetString("TB_MINUTE")));
            cmbRealTimeBase.Items.Add(new CmbObject((int)TimeBase.Hour, RsmInt.GetString("TB_HOUR")));
            cmbRealTimeBase.Items.Add(new CmbObject((int)TimeBase.Day, RsmInt.GetString("TB_DAY")));
            cmbTotalDisplayTimeBase.Items.Add(new CmbObject((int)TimeBase.Day, RsmInt.GetString("TB_TODAY")));
            cmbTotalDisplayTimeBase.Items.Add(new CmbObject((int)TimeBase.H24, RsmInt.GetString("TB_24H")));
        }

        /// <summary>
        /// Always creates a new interface or throws CancelInterfaceCreationException when the
        /// dialog is cancelled, so callers must catch it. mType is set to ModBusconnection before
        /// creation. A function type other than charge point, inverter or ventilation returns the
        /// interface without any of this setup.
        /// </summary>
        private InputInterface GetOrCreateModbusDevice(int InterfType)
        {
            var serialFunctionType = SerialFunctionType.CP;
            var flasherData = new Flasher(1, SerialOutputType.RS232);
            // Maps central unit numbers to their services for the dialog; duplicate numbers would
            // make ToDictionary throw ArgumentException.
            var dict = WorkspaceContext.ProsoftWorkspaceContext.Current.GetCentralConnectionServices().ToDictionary(x => x.CentralUnit.Nr, x => x.TdsCentralUnitService);
            
            var frmSelectDevice = new FrmSelectDevice(flasherData, 1, serialFunctionType, dict, WorkspaceContext.ProsoftWorkspaceContext.Current.DoipTableManager);
            if (frmSelectDevice.ShowDialog() == DialogResult.Cancel)
            {
                throw new CancelInterfaceCreationException(); // Throw cancel exception
            }

            this.mType = (int)Interfaces.ModBusconnection;
            this.lblCPTypeValue.Text = "";
            this.lblCPTypeValue.Text = frmSelectDevice.BrandType + " " + frmSelectDevice.SerialType;
            
            InputInterface ii =
                WorkspaceContext.ProsoftWorkspaceContext.Current.DoipTableManager.CreateInputInterface(this.mType, this.mCentrale);
            if (frmSelectDevice.SerialFunctionType == SerialFunctionType.CP)
            {
                // This relies on CreateInputInterface returning a ModBusInterface for the
                // ModBusconnection type.
                var chargePoint = ii as ModBusInterface;
                chargePoint.TypeOfModbusInterface = ModBusInterface.ModBusInterfaceType.EvChargePoint;
                chargePoint.BrandType = frmSelectDevice.BrandType;
                chargePoint.SerialType = frmSelectDevice.SerialType;

                // Numbers the device after the existing charge point connectors, e.g. 3 existing
                // connectors give 4.
                var @from = WorkspaceContext.ProsoftWorkspaceContext.Current.DoipTableManager.DoipTable.GetFunctionList<TTCPConnector>(Functions.ChargePoint, false).Count() + 1;
                chargePoint.Name = "EV Charger " + chargePoint.BrandType + " " + chargePoint.SerialType;
                // The base name is cut to 44 characters before the number suffix is appended.
                chargePoint.Name = chargePoint.Name.Substring(0, chargePoint.Name.Length > 44 ? 44 : chargePoint.Name.Length);
                if (frmSelectDevice.NumberOfConnectorsCp > 1)
                {
                    chargePoint.Name += string.Format(" ({0}-", @from);
                    // The loop runs exactly once and appends the last connector number, e.g. @from
                    // = 4 with 2 connectors gives " (4-5)" and with 3 connectors gives " (4-6)".
                    for (int i = frmSelectDevice.NumberOfConnectorsCp - 1; i < frmSelectDevice.NumberOfConnectorsCp; i++)
                    {
                        chargePoint.Name += string.Format("{0}", @from + i);
                    }

                    chargePoint.Name += ")";
                }
                else
                {
                    chargePoint.Name += string.Format(" ({0})", @from);
                }

                // Connector addresses are generated before the charge point sensors are added.
                GenerateCPConnectorAddresses(chargePoint, frmSelectDevice.NumberOfConnectorsCp);
                addCpSensors(chargePoint);
            }
            else if (frmSelectDevice.SerialFunctionType == SerialFunctionType.INVERTER ||
                     frmSelectDevice.SerialFunctionType == SerialFunctionType.INVERTER_BATTERY)
            {
                var inverter = ii as ModBusInterface;
                inverter.TypeOfModbusInterface =
                    frmSelectDevice.SerialFunctionType == SerialFunctionType.INVERTER
                        ? ModBusInterface.ModBusInterfaceType.InverterModbusRtu
                        : ModBusInterface.ModBusInterfaceType.InverterSma;
                inverter.BrandType = frmSelectDevice.BrandType;
                inverter.SerialType = frmSelectDevice.SerialType;
                // SMA inverters get slave id 3 and all other brands get 1; the brand is compared
                // in lower case.
                inverter.SlaveId = (inverter.BrandType.ToLower() == "sma") ? 3 : 1;
                // Counts the existing Modbus inverters of either kind, so RTU and SMA inverters
                // share one numbering.
                var @from = WorkspaceContext.ProsoftWorkspaceContext.Current.DoipTableManager.DoipTable.InputInterfaces
                        .Where(x => x.Value.Kind == Interfaces.ModBusconnection &&
                                    (((ModBusInterface)x.Value).TypeOfModbusInterface ==
                                     ModBusInterface.ModBusInterfaceType.InverterModbusRtu ||
                                     ((ModBusInterface)x.Value).TypeOfModbusInterface ==
                                     ModBusInterface.ModBusInterfaceType.InverterSma)).Count() + 1;
                inverter.Name = "Inverter " + inverter.BrandType + " " + inverter.SerialType;
                inverter.Name = inverter.Name.Substring(0, inverter.Name.Length > 44 ? 44 : inverter.Name.Length);
                inverter.Name += string.Format(" ({0})", @from);
                // RTU inverters reserve 14 sensors and SMA inverters 18; SensStart is the first of
                // that many consecutive solar panel function addresses on the inverter's central
                // unit.
                inverter.SensCount =
                    inverter.TypeOfModbusInterface == ModBusInterface.ModBusInterfaceType.InverterModbusRtu ? 14 : 18;
                inverter.SensStart =

                        WorkspaceContext.ProsoftWorkspaceContext.Current.DoipTableManager.DoipTable.GetNextFunctionAdresses(
                            (int)Functions.Solarpanel, inverter.BusAddress.CentralUnit, inverter.SensCount)[0];
                // The solar panel device is created before its sensors; only SMA inverters then
                // get a battery device and its sensors.
                var solarPanelDevice = CreateAndAddSolarPanelDevice(inverter, frmSelectDevice.PowerPhaseInverter);
                AddSolarPanelSensors(inverter, solarPanelDevice, 0, 1);
                if (inverter.TypeOfModbusInterface == ModBusInterface.ModBusInterfaceType.InverterSma)
                {
                    var smartBattery = CreateAndAddSmartBatteryDevice(inverter);
                    AddSmartBatterySensors(inverter, smartBattery, 2, 3, 4, 5);
                }
            }
            else if (frmSelectDevice.SerialFunctionType == SerialFunctionType.VENTILATION)
            {
                var ventilation = ii as ModBusInterface;
                // Port 502 is the standard Modbus TCP port. mInputNr is reset to 0 after the
                // ventilation engine is created.
                ventilation.VentilationCount = 20;
                ventilation.TypeOfModbusInterface = ModBusInterface.ModBusInterfaceType.Ventilation;
                ventilation.BusAddress.IpPort = 502;
                ventilation.BrandType = frmSelectDevice.BrandType;
                ventilation.SerialType = frmSelectDevice.SerialType;
                var @from = WorkspaceContext.ProsoftWorkspaceContext.Current.DoipTableManager.DoipTable.InputInterfaces
                        .Where(x => x.Value.Kind == Interfaces.ModBusconnection &&
                                    ((ModBusInterface)x.Value).TypeOfModbusInterface ==
                                    ModBusInterface.ModBusInterfaceType.Ventilation).Count() + 1;
                ventilation.Name = "Ventilation " + ventilation.BrandType + " " + ventilation.SerialType;
                ventilation.Name = ventilation.Name.Substring(0,
                    ventilation.Name.Length > 44 ? 44 : ventilation.Name.Length);
                ventilation.Name += string.Format(" ({0})", @from);
                CreateAndAddVentilation(ventilation);
                this.mInputNr = 0;
            }

            return ii;
        }

        private TTVentilation CreateAndAddVentilation(ModBusInterface ii)
        {
            return ii.CreateVentilationEngine();
        }

        private TTSolarPanelDevice CreateAndAddSolarPanelDevice(ModBusInterface inverterInterface, PowerPhase powerPhase)
        {
            // The device is created with an empty name on the inverter's central unit and then
            // named from its Load. It is attached at the index given by the current
            // NrOfSolarPanels.
            TTSolarPanelDevice device = WorkspaceContext.ProsoftWorkspaceContext.Current.DoipTableManager.CreateSolarPanelDevice(
                    inverterInterface.Address.CentralUnit, "", powerPhase);
            device.Name = "Solar Panel " + device.Load;
            inverterInterface.SetSolarPanel(inverterInterface.NrOfSolarPanels, device);
            return device;
        }

        private TTSmartBatteryDevice CreateAndAddSmartBatteryDevice(ModBusInterface inverterInterface)
        {
            // Follows the same pattern as the solar panel: created on the inverter's central unit,
            // named from its Load, and attached at the index given by NrOfSmartBatteries.
            TTSmartBatteryDevice device =
                WorkspaceContext.ProsoftWorkspaceContext.Current.DoipTableManager.CreateSmartBatteryDevice(
                    inverterInterface.Address.CentralUnit, "");
            device.Name = "Battery " + device.Load;
            inverterInterface.SetSmartBattery(inverterInterface.NrOfSmartBatteries, device);
            return device;
        }
        #endregion
    }
}
