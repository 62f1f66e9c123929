/*
 * Event handlers for the heating, cooling and preset part of the input-definition form, which
 * write what the user picks into the sensor being edited. Function selectors copy their function
 * set into the matching heating, cooling or preset output and then call SetUserControlPresetType.
 * The two arrangement combo boxes store the heating or cooling control method on the sensor and
 * pass it to SetControlRelationShips, which decides which of the three output selectors and labels
 * are shown and which sensor output each one edits. The handlers share CurrentSensor,
 * InputInterface and mInputNr; _isSettingSensData makes the preset and arrangement handlers do
 * nothing while it is set, and mBusy keeps the Modbus slave combo from prompting again when its
 * own selection is put back.
 */
using be.cyladex.nbtbase.classes;
using be.cyladex.nbtbase.constants;
using be.cyladex.nbtbase.extensions;
using be.cyladex.nbtbase.usercontrols;
using be.cyladex.nbtbase.WorkspaceContext;
using be.cyladex.nbtfile.doip;
using System;
using System.ComponentModel;
using System.Linq;
using System.Resources;
using System.Windows.Forms;

namespace be.cyladex.nbtbase.forms
{
    public partial class FormInputDef : Form
    {
        #region Controls

        #region FncSelectorSensor

        /// <summary>
        /// Copies only mFnc, Load and Centrale from the sender's function set into HeatingOutput1;
        /// Act, Lvl, Opt and OppositLvl are left as they are, unlike in the preset handler below.
        /// The sender must be a FncSelector or the cast throws InvalidCastException. With no sensor
        /// selected the change is dropped.
        /// </summary>
        private void fncSelH1_Changed(object sender)
        {
            if (CurrentSensor == null)
            {
                return;
            }

            CurrentSensor.HeatingOutput1.mFnc = ((FncSelector)sender).GetTTFncSet().mFnc;
            CurrentSensor.HeatingOutput1.Load = ((FncSelector)sender).GetTTFncSet().Load;
            CurrentSensor.HeatingOutput1.Centrale = ((FncSelector)sender).GetTTFncSet().Centrale;
            SetUserControlPresetType();
        }

        /// <summary>
        /// Same three-field copy as the first heating handler, into HeatingOutput2.
        /// </summary>
        private void fncSelH2_Changed(object sender)
        {
            if (CurrentSensor == null)
            {
                return;
            }

            CurrentSensor.HeatingOutput2.mFnc = ((FncSelector)sender).GetTTFncSet().mFnc;
            CurrentSensor.HeatingOutput2.Load = ((FncSelector)sender).GetTTFncSet().Load;
            CurrentSensor.HeatingOutput2.Centrale = ((FncSelector)sender).GetTTFncSet().Centrale;
            SetUserControlPresetType();
        }

        /// <summary>
        /// Same three-field copy, into HeatingOutput3; under SetControlRelationShips this selector
        /// is shown for the two-speed and three-output methods.
        /// </summary>
        private void fncSelH3_Changed(object sender)
        {
            if (CurrentSensor == null)
            {
                return;
            }

            CurrentSensor.HeatingOutput3.mFnc = ((FncSelector)sender).GetTTFncSet().mFnc;
            CurrentSensor.HeatingOutput3.Load = ((FncSelector)sender).GetTTFncSet().Load;
            CurrentSensor.HeatingOutput3.Centrale = ((FncSelector)sender).GetTTFncSet().Centrale;
            SetUserControlPresetType();
        }

        /// <summary>
        /// Cooling counterpart of the first heating handler, writing CoolingOutput1.
        /// </summary>
        private void fncSelC1_Changed(object sender)
        {
            if (CurrentSensor == null)
            {
                return;
            }

            CurrentSensor.CoolingOutput1.mFnc = ((FncSelector)sender).GetTTFncSet().mFnc;
            CurrentSensor.CoolingOutput1.Load = ((FncSelector)sender).GetTTFncSet().Load;
            CurrentSensor.CoolingOutput1.Centrale = ((FncSelector)sender).GetTTFncSet().Centrale;
            SetUserControlPresetType();
        }

        /// <summary>
        /// Same three-field copy, into CoolingOutput2.
        /// </summary>
        private void fncSelC2_Changed(object sender)
        {
            if (CurrentSensor == null)
            {
                return;
            }

            CurrentSensor.CoolingOutput2.mFnc = ((FncSelector)sender).GetTTFncSet().mFnc;
            CurrentSensor.CoolingOutput2.Load = ((FncSelector)sender).GetTTFncSet().Load;
            CurrentSensor.CoolingOutput2.Centrale = ((FncSelector)sender).GetTTFncSet().Centrale;
            SetUserControlPresetType();
        }

        /// <summary>
        /// Same three-field copy, into CoolingOutput3.
        /// </summary>
        private void fncSelC3_Changed(object sender)
        {
            if (CurrentSensor == null)
            {
                return;
            }

            CurrentSensor.CoolingOutput3.mFnc = ((FncSelector)sender).GetTTFncSet().mFnc;
            CurrentSensor.CoolingOutput3.Load = ((FncSelector)sender).GetTTFncSet().Load;
            CurrentSensor.CoolingOutput3.Centrale = ((FncSelector)sender).GetTTFncSet().Centrale;
            SetUserControlPresetType();
        }

        /// <summary>
        /// Writes the preset function set, with all seven fields including Act, Lvl, Opt and
        /// OppositLvl, either to the current sensor or to a related sensor entry.
        /// </summary>
        private void fncSelectorSens_Changed(object sender)
        {
            if (CurrentSensor == null)
            {
                return;
            }

            // While _isSettingSensData is set, a Changed event from the selector does not write
            // back into the sensor's preset.
            if (_isSettingSensData)
            {
                return;
            }

            // A consumption sensor that is not shown on the display keeps its preset on another
            // entry of the same Sensors list, not on itself.
            if (CurrentSensor.IsConsumptionSensor() && !CurrentSensor.ShowOnDisplay)
            {
                var sensorCount = InputInterface.InpCount;
                // The other entry sits InpCount places further on: with mInputNr 2 and InpCount 8
                // it is Sensors[10]. Sensors must hold at least mInputNr + InpCount + 1 entries,
                // or the indexer throws.
                var lastSensor = InputInterface.Sensors[mInputNr + sensorCount];

                lastSensor.PresetOutput1.mFnc = ((FncSelector)sender).GetTTFncSet().mFnc;
                lastSensor.PresetOutput1.Load = ((FncSelector)sender).GetTTFncSet().Load;
                lastSensor.PresetOutput1.Centrale = ((FncSelector)sender).GetTTFncSet().Centrale;
                lastSensor.PresetOutput1.Act = ((FncSelector)sender).GetTTFncSet().Act;
                lastSensor.PresetOutput1.Lvl = ((FncSelector)sender).GetTTFncSet().Lvl;
                lastSensor.PresetOutput1.Opt = ((FncSelector)sender).GetTTFncSet().Opt;
                lastSensor.PresetOutput1.OppositLvl = ((FncSelector)sender).GetTTFncSet().OppositLvl;
                // Only mFnc, Load and Centrale of the current sensor's own preset are cleared to
                // 0; its Act, Lvl, Opt and OppositLvl keep their earlier values.
                CurrentSensor.PresetOutput1.mFnc = 0;
                CurrentSensor.PresetOutput1.Load = 0;
                CurrentSensor.PresetOutput1.Centrale = 0;
            }
            else
            {
                CurrentSensor.PresetOutput1.mFnc = ((FncSelector)sender).GetTTFncSet().mFnc;
                CurrentSensor.PresetOutput1.Load = ((FncSelector)sender).GetTTFncSet().Load;
                CurrentSensor.PresetOutput1.Centrale = ((FncSelector)sender).GetTTFncSet().Centrale;
                CurrentSensor.PresetOutput1.Act = ((FncSelector)sender).GetTTFncSet().Act;
                CurrentSensor.PresetOutput1.Lvl = ((FncSelector)sender).GetTTFncSet().Lvl;
                CurrentSensor.PresetOutput1.Opt = ((FncSelector)sender).GetTTFncSet().Opt;
                CurrentSensor.PresetOutput1.OppositLvl = ((FncSelector)sender).GetTTFncSet().OppositLvl;
            }

            SetUserControlPresetType();
        }

        /// <summary>
        /// When the sensor selector reports a table change, both dual selectors are given the
        /// DoipTable held by the current workspace.
        /// </summary>
        private void fncSelectorSens_TableChanged(object sender)
        {
            dualFncSelectorButton.Table = ProsoftWorkspaceContext.Current.DoipTableManager.DoipTable;
            dualFncSelectorExtra.Table = ProsoftWorkspaceContext.Current.DoipTableManager.DoipTable;
        }

        #endregion

        #region Combobox

        private void cmbModbusSlave_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (InputInterface == null)
                return;

            // Logigram-node interfaces never react to a slave change, not even to reload group and
            // zone data.
            if (InputInterface.Kind == Interfaces.LogigramNode)
                return;

            var cmbNotChanged = true;

            // During form start-up or while the selection is being put back (mBusy), the prompt
            // and sensor rebuild are skipped.
            if (!InitForm && !mBusy)
            {
                // Short-circuit: an interface with no sensors changes slave without asking;
                // otherwise the user must answer Yes to the warning built from two resource
                // strings.
                if (InputInterface.Sensors.Count == 0 || TTMessageBox.Show(RsmInt.GetString("msbtext1") + "\n" + RsmInt.GetString("msbtext2"), MessageBoxButtons.YesNo, MessageBoxIcon.Warning) == DialogResult.Yes)
                {
                    // Option is stored before the sensors are removed and the external-sensor list
                    // refilled, so those calls run with the new slave already in place.
                    InputInterface.Option = cmbModbusSlave.SelectedKey;
                    RemoveInterfaceSensors();
                    FillLsbExternalSensors();
                    ToonDataSensor();
                }
                else
                {
                    // Refused change: the old Option is put back into the combo. mBusy is raised
                    // around the assignment so that, if it raises this handler again, the nested
                    // call neither prompts nor reloads group and zone data.
                    cmbNotChanged = false;
                    mBusy = true;
                    cmbModbusSlave.SelectedKey = InputInterface.Option;
                    mBusy = false;
                }
            }

            // Group and zone data are reloaded after an accepted change and during InitForm, but
            // not after a refused change, since cmbNotChanged is then false.
            if (cmbNotChanged && !mBusy)
            {
                InitGroupAndZoneData();
            }
        }

        /// <summary>
        /// Any exception from the assignment, a null CurrentSensor included, is swallowed, so the
        /// checkbox can differ from the stored ExternalAutoMode.
        /// </summary>
        private void chbAutoMode_CheckedChanged(object sender, EventArgs e)
        {
            try
            {
                CurrentSensor.ExternalAutoMode = chbAutoMode.Checked;
            }
            catch (Exception)
            { }
        }

        /// <summary>
        /// Same pattern as the auto-mode checkbox, for ExternalAutoSpeed.
        /// </summary>
        private void chbAutoSpeed_CheckedChanged(object sender, EventArgs e)
        {
            try
            {
                CurrentSensor.ExternalAutoSpeed = chbAutoSpeed.Checked;
            }
            catch (Exception)
            { }
        }

        /// <summary>
        /// ItemCheck fires before the checked state changes, so CheckedIndices still counts the
        /// item being clicked and e.NewValue holds the value it is about to take.
        /// </summary>
        private void chbModes_ItemCheck(object sender, ItemCheckEventArgs e)
        {
            // Verbied de laatste vinkje uit te vinken zodat er altijd minstens 1 vinkje aan staat
            if (chbModes.CheckedIndices.Count == 1 && e.CurrentValue == CheckState.Checked)
            {
                // Setting NewValue back to CurrentValue cancels the uncheck; the sensor's Allow
                // flags are not touched in that case.
                e.NewValue = e.CurrentValue;
            }

            else
            {
                // Item positions map to AllowHeating, AllowCooling, AllowVentilation and AllowDry
                // in that order; any other index changes nothing. The flags go to
                // InputInterface.Sensors[mInputNr], not to CurrentSensor.
                switch (e.Index)
                {
                    case 0:
                        InputInterface.Sensors[mInputNr].AllowHeating = (e.NewValue == CheckState.Checked);
                        break;

                    case 1:
                        InputInterface.Sensors[mInputNr].AllowCooling = (e.NewValue == CheckState.Checked);
                        break;

                    case 2:
                        InputInterface.Sensors[mInputNr].AllowVentilation = (e.NewValue == CheckState.Checked);
                        break;

                    case 3:
                        InputInterface.Sensors[mInputNr].AllowDry = (e.NewValue == CheckState.Checked);
                        break;

                    default:
                        break;
                }
            }
        }

        private void cmbCooling_SelectedValueChanged(object sender, EventArgs e)
        {
            if (CurrentSensor == null)
            {
                return;
            }

            // Only a null selection clears CoolingSystemType; a non-null item of another type sets
            // the default flag below but leaves the stored type as it was.
            if (cmbCooling.SelectedItem == null)
            {
                CurrentSensor.CoolingSystemType = null;
            }

            // Any item that is not a ResourceCmbObjectT<CoolingSystemType>, null included, means
            // the global default cooling type is used.
            bool useDefaultCoolingType = (!(cmbCooling.SelectedItem is ResourceCmbObjectT<CoolingSystemType>));

            CurrentSensor.UseDeafultCoolingType = useDefaultCoolingType;

            if (CurrentSensor.UseDeafultCoolingType)
            {
                // Finds the combo entry whose DataObject Id matches the global koeling Id, so the
                // label can show the text of the default in use.
                var defaultCoolingType = cmbCooling.Items.OfType<ResourceCmbObjectT<CoolingSystemType>>().FirstOrDefault(x => ProsoftWorkspaceContext.Current.DoipTableManager.DoipTable.GlbVar.koeling.Id == x.DataObject.Id);

                if (defaultCoolingType != null)
                {
                    lblCurrentDefaultCoolingType.Text = defaultCoolingType.ToString();
                    // The default label is shown only while the cooling arrangement is past its
                    // first entry, matching the rows that cmbArrangementC_SelectedIndexChanged
                    // shows.
                    lblCurrentDefaultCoolingType.Visible = cmbArrangementC.SelectedIndex > 0;
                }
                else
                {
                    lblCurrentDefaultCoolingType.Visible = false;
                }
            }
            else
            {
                // Reaching this branch means the item is a ResourceCmbObjectT<CoolingSystemType>,
                // so the cast holds; the label is cleared because an explicit type replaces the
                // default.
                CurrentSensor.CoolingSystemType = ((ResourceCmbObjectT<CoolingSystemType>)cmbCooling.SelectedItem).DataObject;
                lblCurrentDefaultCoolingType.Text = "";
                lblCurrentDefaultCoolingType.Visible = false;
            }
        }

        private void cmbHeating_SelectedValueChanged(object sender, EventArgs e)
        {
            if (CurrentSensor == null)
            {
                return;
            }

            if (cmbHeating.SelectedItem == null)
            {
                CurrentSensor.HeatingSystemType = null;
            }

            // As for cooling, but a DigitaleSchakelaar sensor never uses the default heating type,
            // whatever item is selected.
            bool useDefaultHeatingType = (!(cmbHeating.SelectedItem is ResourceCmbObjectT<HeatingSystemType>) && CurrentSensor.GetSensType() != TTSensType.DigitaleSchakelaar);

            CurrentSensor.UseDefaultHeatingType = useDefaultHeatingType;

            if (CurrentSensor.UseDefaultHeatingType)
            {
                var defaultHeatingType = cmbHeating.Items.OfType<ResourceCmbObjectT<HeatingSystemType>>().FirstOrDefault(x => ProsoftWorkspaceContext.Current.DoipTableManager.DoipTable.GlbVar.verwarming.Id == x.DataObject.Id);

                if (defaultHeatingType != null)
                {
                    lblCurrentDefaultHeatingType.Text = defaultHeatingType.ToString();
                    // Unlike cooling, the default label follows the visibility of lblHeating
                    // rather than the arrangement index.
                    lblCurrentDefaultHeatingType.Visible = lblHeating.Visible;
                }
                else
                {
                    lblCurrentDefaultHeatingType.Visible = false;
                }
            }
            else
            {
                // For a DigitaleSchakelaar sensor the selected item is not stored. For any other
                // sensor this branch is reached only when the item is a
                // ResourceCmbObjectT<HeatingSystemType>, so the cast holds.
                if (CurrentSensor.GetSensType() != TTSensType.DigitaleSchakelaar)
                {
                    CurrentSensor.HeatingSystemType = ((ResourceCmbObjectT<HeatingSystemType>)cmbHeating.SelectedItem).DataObject;
                }
                lblCurrentDefaultHeatingType.Text = "";
                lblCurrentDefaultHeatingType.Visible = false;
            }
        }

        private void cmbArrangementH_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Skipped while _isSettingSensData is set, so neither the control method nor the
            // visibility of the heating rows changes then.
            if (_isSettingSensData)
            {
                return;
            }

            // Load index 0 selects the heating branch and the heating output selectors and labels.
            // The selected item must be a CmbObject; a null selection throws when its Index is
            // read.
            cmbControlMethod_SelectedIndexChanged(cmbArrangementH, 0, fncSelH1, fncSelH2, fncSelH3, lblH1, lblH2, lblH3);
            // The heating-type label, combo and default label are shown only past the first
            // arrangement entry. The default label is made visible here even when its text is
            // empty.
            if (cmbArrangementH.SelectedIndex > 0)
            {
                lblHeating.Visible = true;
                cmbHeating.Visible = true;
                lblCurrentDefaultHeatingType.Visible = true;
            }
            else
            {
                lblHeating.Visible = false;
                cmbHeating.Visible = false;
                lblCurrentDefaultHeatingType.Visible = false;
            }
        }

        /// <summary>
        /// Cooling counterpart of the heating arrangement handler; any load index other than 0
        /// selects the cooling branch.
        /// </summary>
        private void cmbArrangementC_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (_isSettingSensData)
            {
                return;
            }

            cmbControlMethod_SelectedIndexChanged(cmbArrangementC, 1, fncSelC1, fncSelC2, fncSelC3, lblC1, lblC2, lblC3);
            if (cmbArrangementC.SelectedIndex > 0)
            {
                lblCooling.Visible = true;
                cmbCooling.Visible = true;
                lblCurrentDefaultCoolingType.Visible = true;
            }
            else
            {
                lblCooling.Visible = false;
                cmbCooling.Visible = false;
                lblCurrentDefaultCoolingType.Visible = false;
            }
        }

        /// <summary>
        /// Maps the chosen control method to up to three output selectors: each visible selector is
        /// bound with setFncSet to the matching heating or cooling output, and its label gets a
        /// text. Selector n always edits output n, so methods that use outputs 1 and 3 leave
        /// selector 2 hidden.
        /// </summary>
        private void SetControlRelationShips(ComboBox cmb, int loadIndex, FncSelector fncSel1, FncSelector fncSel2, FncSelector fncSel3, Label lbl1, Label lbl2, Label lbl3)
        {
            // Index of the CmbObject is cast to Functions in the comparisons, so combo indexes
            // must equal the Functions values.
            var nIndex = ((CmbObject)cmb.SelectedItem).Index;
            if (loadIndex == 0)
            {
                switch (nIndex)
                {
                    // NotActive hides every selector and label.
                    case (int)Functions.NotActive:
                        fncSel1.Visible = false;
                        fncSel2.Visible = false;
                        fncSel3.Visible = false;
                        lbl1.Visible = false;
                        lbl2.Visible = false;
                        lbl3.Visible = false;
                        break;
                    // Single-output methods bind only output 1; the methods grouped here differ
                    // only in the text of the first label.
                    case (int)Functions.fnc_relayswitch:
                    case (int)Functions.fnc_fcu_1pipe_2pos_slim_e:
                    case (int)Functions.fnc_clima_opentherm_blower:
                    case (int)Functions.fncFullIncrementalFanCoilUnit:
                    case (int)Functions.fnc_ir_cookie:
                        fncSel1.setFncSet(CurrentSensor.HeatingOutput1);
                        fncSel1.Visible = true;
                        fncSel2.Visible = false;
                        fncSel3.Visible = false;
                        if (nIndex == (int)Functions.fncFullIncrementalFanCoilUnit)
                        {
                            lbl1.Text = RsmInt.GetString("FanCoilUnit");
                        }
                        else if (nIndex == (int)Functions.fnc_ir_cookie)
                        {
                            // This label text is a fixed string, not taken from RsmInt like the
                            // others.
                            lbl1.Text = "IR Cookie:";
                        }
                        else
                        {
                            lbl1.Text = RsmInt.GetString("OnOff");
                        }
                        lbl1.Visible = true;
                        lbl2.Visible = false;
                        lbl3.Visible = false;
                        break;
                    // Variable relay uses outputs 1 and 2: an on/off output and an analog output.
                    case (int)Functions.fnc_variablerelay:
                        fncSel1.setFncSet(CurrentSensor.HeatingOutput1);
                        fncSel2.setFncSet(CurrentSensor.HeatingOutput2);
                        fncSel1.Visible = true;
                        fncSel2.Visible = true;
                        fncSel3.Visible = false;
                        lbl1.Text = RsmInt.GetString("OnOff");
                        // The analog label shows 50 divided by the analog delta, rounded to a
                        // whole number: a delta of 10 gives 5. The division is floating point, so
                        // a zero delta gives an infinite value rather than an exception.
                        lbl2.Text = RsmInt.GetString("AnalogOutput") + Math.Round((50F / ProsoftWorkspaceContext.Current.DoipTableManager.DoipTable.GlbVar.getAnalogDeltaVal()), 0).ToString() + RsmInt.GetString("percentage") + ")";
                        lbl1.Visible = true;
                        lbl2.Visible = true;
                        lbl3.Visible = false;
                        break;
                    // Two- and four-pipe fan coils use outputs 1 and 3 for low and high speed;
                    // selector 2 stays hidden.
                    case (int)Functions.fnc_fcu_2pipe:
                    case (int)Functions.fnc_fcu_4pipe:
                        fncSel1.setFncSet(CurrentSensor.HeatingOutput1);
                        fncSel3.setFncSet(CurrentSensor.HeatingOutput3);
                        fncSel1.Visible = true;
                        fncSel2.Visible = false;
                        fncSel3.Visible = true;
                        lbl1.Text = RsmInt.GetString("SpeedLow");
                        lbl3.Text = RsmInt.GetString("SpeedHigh") + " -" + ProsoftWorkspaceContext.Current.DoipTableManager.DoipTable.GlbVar.getAnalogDeltaVal().ToString() + RsmInt.GetString("SpeedEnd");
                        lbl1.Visible = true;
                        lbl2.Visible = false;
                        lbl3.Visible = true;
                        break;
                    // Three-output methods bind all three outputs; the medium-speed label shows
                    // half the analog delta and the high-speed label the full delta, so a delta of
                    // 20 shows 10 and 20.
                    case (int)Functions.fnc_threecomponentValve:
                    case (int)Functions.fnc_threecomponentValveFcu:
                        fncSel1.setFncSet(CurrentSensor.HeatingOutput1);
                        fncSel2.setFncSet(CurrentSensor.HeatingOutput2);
                        fncSel3.setFncSet(CurrentSensor.HeatingOutput3);
                        fncSel1.Visible = true;
                        fncSel2.Visible = true;
                        fncSel3.Visible = true;
                        lbl1.Text = RsmInt.GetString("SpeedLow");
                        lbl2.Text = RsmInt.GetString("SpeedMed") + " -" + (ProsoftWorkspaceContext.Current.DoipTableManager.DoipTable.GlbVar.getAnalogDeltaVal() / 2).ToString() + RsmInt.GetString("SpeedEnd");
                        lbl3.Text = RsmInt.GetString("SpeedHigh") + " -" + ProsoftWorkspaceContext.Current.DoipTableManager.DoipTable.GlbVar.getAnalogDeltaVal().ToString() + RsmInt.GetString("SpeedEnd");
                        lbl1.Visible = true;
                        lbl2.Visible = true;
                        lbl3.Visible = true;
                        break;
                    // Unlisted methods hide the selectors but leave the labels in whatever state
                    // an earlier method left them.
                    default:
                        fncSel1.Visible = false;
                        fncSel2.Visible = false;
                        fncSel3.Visible = false;
                        break;
                }
            }
            else
            {
                // The cooling branch stores the method on the sensor itself as well, so a direct
                // call for cooling also updates CoolingControlMethode; for heating only the caller
                // stores it.
                CurrentSensor.CoolingControlMethode = (Functions)nIndex;
                switch (nIndex)
                {
                    case (int)Functions.NotActive:
                        fncSel1.Visible = false;
                        fncSel2.Visible = false;
                        fncSel3.Visible = false;
                        lbl1.Visible = false;
                        lbl2.Visible = false;
                        lbl3.Visible = false;
                        break;
                    case (int)Functions.fnc_relayswitch:
                    case (int)Functions.fnc_fcu_1pipe_2pos_slim_e:
                    case (int)Functions.fnc_clima_opentherm_blower:
                    case (int)Functions.fncFullIncrementalFanCoilUnit:
                    case (int)Functions.fnc_ir_cookie:

                        fncSel1.setFncSet(CurrentSensor.CoolingOutput1);
                        fncSel1.Visible = true;
                        fncSel2.Visible = false;
                        fncSel3.Visible = false;
                        if (nIndex == (int)Functions.fncFullIncrementalFanCoilUnit)
                        {
                            lbl1.Text = RsmInt.GetString("FanCoilUnit");
                        }
                        else if (nIndex == (int)Functions.fnc_ir_cookie)
                        {
                            lbl1.Text = "IR Cookie:";
                        }
                        else
                        {
                            lbl1.Text = RsmInt.GetString("OnOff");
                        }
                        lbl1.Visible = true;
                        lbl2.Visible = false;
                        lbl3.Visible = false;
                        break;
                    case (int)Functions.fnc_variablerelay:
                        fncSel1.setFncSet(CurrentSensor.CoolingOutput1);
                        fncSel2.setFncSet(CurrentSensor.CoolingOutput2);
                        fncSel1.Visible = true;
                        fncSel2.Visible = true;
                        fncSel3.Visible = false;
                        lbl1.Text = RsmInt.GetString("OnOff");
                        lbl2.Text = RsmInt.GetString("AnalogOutput") + Math.Round((50F / ProsoftWorkspaceContext.Current.DoipTableManager.DoipTable.GlbVar.getAnalogDeltaVal()), 0).ToString() + RsmInt.GetString("percentage") + ")";
                        lbl1.Visible = true;
                        lbl2.Visible = true;
                        lbl3.Visible = false;
                        break;
                    case (int)Functions.fnc_fcu_2pipe:
                    case (int)Functions.fnc_fcu_4pipe:
                        fncSel1.setFncSet(CurrentSensor.CoolingOutput1);
                        fncSel3.setFncSet(CurrentSensor.CoolingOutput3);
                        fncSel1.Visible = true;
                        fncSel2.Visible = false;
                        fncSel3.Visible = true;
                        lbl1.Text = RsmInt.GetString("SpeedLow");
                        lbl3.Text = RsmInt.GetString("SpeedHigh") + " -" + ProsoftWorkspaceContext.Current.DoipTableManager.DoipTable.GlbVar.getAnalogDeltaVal().ToString() + RsmInt.GetString("SpeedEnd");
                        lbl1.Visible = true;
                        lbl2.Visible = false;
                        lbl3.Visible = true;
                        break;
                    case (int)Functions.fnc_threecomponentValve:
                    case (int)Functions.fnc_threecomponentValveFcu:
                        fncSel1.setFncSet(CurrentSensor.CoolingOutput1);
                        fncSel2.setFncSet(CurrentSensor.CoolingOutput2);
                        fncSel3.setFncSet(CurrentSensor.CoolingOutput3);
                        fncSel1.Visible = true;
                        fncSel2.Visible = true;
                        fncSel3.Visible = true;
                        lbl1.Text = RsmInt.GetString("SpeedLow");
                        lbl2.Text = RsmInt.GetString("SpeedMed") + " -" + (ProsoftWorkspaceContext.Current.DoipTableManager.DoipTable.GlbVar.getAnalogDeltaVal() / 2).ToString() + RsmInt.GetString("SpeedEnd");
                        lbl3.Text = RsmInt.GetString("SpeedHigh") + " -" + ProsoftWorkspaceContext.Current.DoipTableManager.DoipTable.GlbVar.getAnalogDeltaVal().ToString() + RsmInt.GetString("SpeedEnd");
                        lbl1.Visible = true;
                        lbl2.Visible = true;
                        lbl3.Visible = true;
                        break;
                    default:
                        fncSel1.Visible = false;
                        fncSel2.Visible = false;
                        fncSel3.Visible = false;
                        break;
                }
            }
        }

        /// <summary>
        /// Not an event handler despite its name: both arrangement handlers call it. It stores the
        /// selected method as the heating or cooling control method, then lets
        /// SetControlRelationShips set up the selectors for it.
        /// </summary>
        private void cmbControlMethod_SelectedIndexChanged(ComboBox cmb, int loadIndex, FncSelector fncSel1, FncSelector fncSel2, FncSelector fncSel3, Label lbl1, Label lbl2, Label lbl3)
        {
            var nIndex = ((CmbObject)cmb.SelectedItem).Index;
            if (loadIndex == 0)
            {
                CurrentSensor.HeatingControlMethode = (Functions)nIndex;
            }
            else
            {
                CurrentSensor.CoolingControlMethode = (Functions)nIndex;
            }

            SetControlRelationShips(cmb, loadIndex, fncSel1, fncSel2, fncSel3, lbl1, lbl2, lbl3);
        }

        /// <summary>
        /// No selection leaves Compensation unchanged. The value is read before CurrentSensor is
        /// checked, and a NullReferenceException anywhere in the block is swallowed.
        /// </summary>
        private void udSensorCompensation_SelectedItemChanged(object sender, EventArgs e)
        {
            if (udCompensation.SelectedItem == null)
            {
                return;
            }

            try
            {
                // Takes the float that the DudObject gives for the selected step, then stores it
                // as the sensor's Compensation.
                float fCompensation = ((DudObject)udCompensation.SelectedItem).GetFloatIndex();

                if (CurrentSensor == null)
                {
                    return;
                }

                CurrentSensor.Compensation = fCompensation;
            }
            catch (NullReferenceException)
            { }
        }

        #endregion

        #endregion
    }
}
