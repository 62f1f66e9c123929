/*
 * Edits one CLC function object in a WinForms dialog. Assigning the TTCLCFunction property loads
 * the object into the controls under an initializing flag. After that, each control's change
 * handler writes straight back into the same object and keeps the related checkboxes and pickers
 * enabled or disabled to match. OK copies the area selectors into the object, registers it through
 * the workspace's DoipTableManager, marks the parent's main form unsaved and closes. The
 * constructors only build and fill the fixed lists, so a caller must set TTCLCFunction afterwards,
 * and the light sensor list waits for that because it is filtered by the function's Centrale.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using System.Windows.Forms;
using be.cyladex.nbtbase.classes;
using be.cyladex.nbtbase.Classes;
using be.cyladex.nbtbase.constants;
using be.cyladex.nbtbase.Extensions;
using be.cyladex.nbtfile.doip;
using be.cyladex.nbtfile.doip.Extensions;
using be.cyladex.prosoft.forms.IInterfaces;

namespace be.cyladex.nbtbase.forms
{
    public partial class FormCLC : Form, IInterfaces.INewDeviceScreenT<TTCLCFunction>, be.cyladex.prosoft.forms.IInterfaces.INewDeviceScreen
    {
        /// <summary>
        /// Assigned only in btnOk_Click and returned by GetNewDevice, so it stays null when the
        /// dialog is cancelled or closed any other way.
        /// </summary>
        public TTCLCFunction NewDevice { get; private set; }
        TTCLCFunction _ttCLCFunction;
        /// <summary>
        /// The setter returns early when the same reference is assigned again, so repeated
        /// assignments do not reload the controls. Otherwise it points the display header at the
        /// new object and then calls AfterCLCModelChanged to load every control from it.
        /// </summary>
        public TTCLCFunction TTCLCFunction
        {
            get { return _ttCLCFunction; }
            set
            {
                if (_ttCLCFunction == value) return;
                _ttCLCFunction = value;
                displayHeader.ScreenDevice = TTCLCFunction;
                this.AfterCLCModelChanged();

            }
        }

        /// <summary>
        /// Optional owner list. It is used only after OK, to mark its main form as unsaved.
        /// </summary>
        FormList _parent;
        /// <summary>
        /// Address of a light sensor to preselect. It is applied at the end of
        /// AfterCLCModelChanged, so it replaces whatever sensor the loaded function already had.
        /// </summary>
        TTAdres _lightSensorToSelect;
        /// <summary>
        /// True only while AfterCLCModelChanged runs. The safety-mode and sensor-location handlers
        /// check it so that loading does not overwrite the stored switch-off flag or the stored
        /// per-area correction values.
        /// </summary>
        Boolean _initializing;

        public FormCLC()
        {
            InitializeComponent();
            // These LostFocus handlers are attached here rather than in InitializeComponent. They
            // snap typed-in text to a list entry.
            this.upDefaultTarget.LostFocus += upDefaultTarget_LostFocus;
            this.upSafetyStandbyTarget.LostFocus += upSafetyStandbyTarget_LostFocus;

            // Fills only the fixed lists. The light sensor list depends on the function's Centrale
            // and is filled later, when TTCLCFunction is assigned.
            FillApplicationMode();
            FillSensorLocation();
            FillLuxTarget();
            FillPIDMode();
        }

        /// <summary>
        /// The field is stored before any caller can assign TTCLCFunction, so it is already set
        /// when AfterCLCModelChanged reads it.
        /// </summary>
        public FormCLC(TTAdres lightSensorToSelect)
            : this()
        {
            this._lightSensorToSelect = lightSensorToSelect;
        }

        public FormCLC(FormList parent)
            : this()
        {
            this._parent = parent;
        }

        /// <summary>
        /// Combines both overloads: a parent to mark unsaved and a sensor to preselect.
        /// </summary>
        public FormCLC(FormList parent, TTAdres lightSensorToSelect)
            : this()
        {
            this._parent = parent;
            this._lightSensorToSelect = lightSensorToSelect;
        }

        /// <summary>
        /// Raises any delay under 20 seconds to exactly 20 seconds and returns longer values
        /// unchanged. For example, 5 s becomes 20 s and 45 s stays 45 s.
        /// </summary>
        private TimeSpan CohurseWalkThroughDelayTime(TimeSpan newWalkthroughDelayTime)
        {
            if (newWalkthroughDelayTime.TotalSeconds < 20)
            {
                return new TimeSpan(0, 0, 20);
            }
            return newWalkthroughDelayTime;
        }
        /// <summary>
        /// Same 20 second floor, applied to the walk-through detection time.
        /// </summary>
        private TimeSpan CohurseWalkthroughDetectionTime(TimeSpan newWalkthroughDetectionTime)
        {
            if (newWalkthroughDetectionTime.TotalSeconds < 20)
            {
                return new TimeSpan(0, 0, 20);
            }
            return newWalkthroughDetectionTime;
        }
        /// <summary>
        /// Same 20 second floor, applied to the safety switch-off delay.
        /// </summary>
        private TimeSpan CohurseSafetyOffTime(TimeSpan newSafetyOffTime)
        {
            if (newSafetyOffTime.TotalSeconds < 20)
            {
                return new TimeSpan(0, 0, 20);
            }
            return newSafetyOffTime;
        }

        private void FillPIDMode()
        {
            // Item indices 0, 1 and 2 are the values that cmbPidControl_SelectedValueChanged maps
            // to the PIDMode members. New entries need a matching case there.
            cmbPidControl.Items.Add(new ResourceCmbObjectT<ResourceKeyWrapper>(0, "Normal", new ResourceKeyWrapper("be.cyladex.resources.NBTRes.ProSoftRes", "CLC_PIDMODE_1"), WorkspaceContext.ProsoftWorkspaceContext.Current.TranslationResourceService));
            cmbPidControl.Items.Add(new ResourceCmbObjectT<ResourceKeyWrapper>(1, "Slow", new ResourceKeyWrapper("be.cyladex.resources.NBTRes.ProSoftRes", "CLC_PIDMODE_2"), WorkspaceContext.ProsoftWorkspaceContext.Current.TranslationResourceService));
            cmbPidControl.Items.Add(new ResourceCmbObjectT<ResourceKeyWrapper>(2, "Fast", new ResourceKeyWrapper("be.cyladex.resources.NBTRes.ProSoftRes", "CLC_PIDMODE_3"), WorkspaceContext.ProsoftWorkspaceContext.Current.TranslationResourceService));
        }

        private void FillLuxTarget()
        {
            // Adds 201 entries, counting down from 200 to 0, to both up-downs. List position i
            // therefore holds index 200 - i, so the highest index appears first.
            for (int luxindex = 200; luxindex >= 0; luxindex--)
            {
                this.upDefaultTarget.Items.Add(new DudObject(luxindex, 3));
                this.upSafetyStandbyTarget.Items.Add(new DudObject(luxindex, 3));
            }
        }

        private void FillApplicationMode()
        {
            // Without a current workspace context the list stays empty, and the application-mode
            // handler then never gets a selection.
            if (WorkspaceContext.ProsoftWorkspaceContext.Current == null) return;
            // Indices 1 and 2 are compared against (int)CLCApplicationMode in
            // cmbApplication_SelectedValueChanged and AfterCLCModelChanged.
            cmbApplication.Items.Add(new ResourceCmbObjectT<ResourceKeyWrapper>(1, "Single area", new ResourceKeyWrapper("be.cyladex.resources.NBTRes.ProSoftRes", "CLC_APPMODE_1"), WorkspaceContext.ProsoftWorkspaceContext.Current.TranslationResourceService));
            cmbApplication.Items.Add(new ResourceCmbObjectT<ResourceKeyWrapper>(2, "Multi area", new ResourceKeyWrapper("be.cyladex.resources.NBTRes.ProSoftRes", "CLC_APPMODE_2"), WorkspaceContext.ProsoftWorkspaceContext.Current.TranslationResourceService));
        }

        private void FillLightSensors()
        {
            // Keeps only light-sensor entries of the DOIP table that pass IsLightSensor. When the
            // CLC function's Centrale is nonzero, the next step narrows the list to sensors on
            // that same Centrale. A zero Centrale keeps every light sensor.
            List<TTSensor> sensors = WorkspaceContext.ProsoftWorkspaceContext.Current.DoipTableManager.DoipTable.GetFunctionList<TTSensor>(Functions.Lightsensor, false).Select(x => x.Value).OfType<TTSensor>().Where(x => x.IsLightSensor()).ToList();
            if (_ttCLCFunction.Centrale != 0x00)
            {
                sensors = sensors.Where(x => x.Centrale == _ttCLCFunction.Centrale).ToList();
            }
            foreach (TTSensor sensor in sensors)
            {
                // Each item wraps the TTSensor itself, so the selection handler can read Fnc, Load
                // and Centrale back from DataObject.
                cmbLightSensor.Items.Add(new CmbObjectT<TTSensor>(sensor.GetHashCode(), WorkspaceContext.ProsoftWorkspaceContext.Current.DoipTableManager.DoipTable.GetDisplayString(sensor, false, true), false, sensor));
            }
        }

        private void FillSensorLocation()
        {
            if (WorkspaceContext.ProsoftWorkspaceContext.Current == null) return;
            // Indices 1 to 3 are the cases handled by cmbSensorLocation_SelectedValueChanged,
            // which loads a preset of correction values for each.
            cmbSensorLocation.Items.Add(new ResourceCmbObjectT<ResourceKeyWrapper>(1, "brightest area", new ResourceKeyWrapper("be.cyladex.resources.NBTRes.ProSoftRes", "CLC_SENSORLOC_1"), WorkspaceContext.ProsoftWorkspaceContext.Current.TranslationResourceService));
            cmbSensorLocation.Items.Add(new ResourceCmbObjectT<ResourceKeyWrapper>(2, "central area", new ResourceKeyWrapper("be.cyladex.resources.NBTRes.ProSoftRes", "CLC_SENSORLOC_2"), WorkspaceContext.ProsoftWorkspaceContext.Current.TranslationResourceService));
            cmbSensorLocation.Items.Add(new ResourceCmbObjectT<ResourceKeyWrapper>(3, "darkest area", new ResourceKeyWrapper("be.cyladex.resources.NBTRes.ProSoftRes", "CLC_SENSORLOC_3"), WorkspaceContext.ProsoftWorkspaceContext.Current.TranslationResourceService));
        }

        /// <summary>
        /// Enabling only restores the Enabled flags and leaves each Checked state as it is. CLC-off
        /// is re-enabled only while always-on is unchecked, because the two exclude each other.
        /// Disabling clears each box first, so the CheckedChanged handlers write false into the
        /// matching flags of TTCLCFunction.
        /// </summary>
        private void SetMotionTriggerEnabled(Boolean motionTriggerEnabled)
        {
            if (motionTriggerEnabled)
            {
                chkActivateWalkTrough.Enabled = true;
                chkActiveSafetyMode.Enabled = true;
                chkCLCAlwaysOn.Enabled = true;
                if (!chkCLCAlwaysOn.Checked)
                {
                    chkCLCOff.Enabled = true;
                }
            }
            else
            {
                chkActivateWalkTrough.Checked = false;
                chkActivateWalkTrough.Enabled = false;
                
                // Unchecking safety mode here fires its handler, which, outside initialization,
                // also unchecks switch-off and disables its target up-down.
                chkActiveSafetyMode.Checked = false;
                chkActiveSafetyMode.Enabled = false;
                
                chkSwitchSafetyOff.Checked = false;
                chkSwitchSafetyOff.Enabled = false;
                
                chkCLCOff.Checked = false;
                chkCLCOff.Enabled = false;

                chkCLCAlwaysOn.Enabled = false;
                chkCLCAlwaysOn.Checked = false;
            }
        }
        /// <summary>
        /// Disabling also clears the box. That raises chkCLCOff_CheckedChanged only if the box was
        /// checked, which then writes false to IsCLCOffAfterDelayEnabled and re-enables always-on.
        /// </summary>
        private void SetChkOffEnabled(Boolean chkOffEnabled)
        {
            if (chkOffEnabled == true)
            {
                chkCLCOff.Enabled = true;
            }
            else
            {
                chkCLCOff.Checked = false;
                chkCLCOff.Enabled = false;
            }
        }
        private void AfterCLCModelChanged()
        {
            if (TTCLCFunction == null) return;
            // The try/finally resets the flag even when loading throws, so the handlers do not
            // stay in their loading mode.
            _initializing = true;
            try
            {
                // fill lightsensor list
                FillLightSensors();
                // A preselection is made only for a stored sensor with a real Load (not -1) whose
                // function byte is Lightsensor. Selecting it raises the selection handler, which
                // returns early because the address is unchanged.
                if (TTCLCFunction.LightSensor != null && TTCLCFunction.LightSensor.Load != -1 && TTCLCFunction.LightSensor.mFnc == (byte)Functions.Lightsensor)
                {
                    cmbLightSensor.SelectedItem = cmbLightSensor.Items.OfType<CmbObjectT<TTSensor>>().FirstOrDefault(x => x.DataObject.Load == TTCLCFunction.LightSensor.Load && x.DataObject.Centrale == TTCLCFunction.LightSensor.Centrale && x.DataObject.Fnc == TTCLCFunction.LightSensor.mFnc);
                }


                // Selecting the mode raises cmbApplication_SelectedValueChanged. For single area
                // it zeroes the area corrections and resets SensorLocation. For multi area it
                // selects the central location, but that handler returns while _initializing is
                // set. The next line then selects the stored location, and the stored area data
                // loaded below overrides the zeroing.
                cmbApplication.SelectedItem = cmbApplication.Items.OfType<ResourceCmbObjectT<ResourceKeyWrapper>>().FirstOrDefault(x => x.Index == (int)TTCLCFunction.ApplicationMode);
                cmbSensorLocation.SelectedItem = cmbSensorLocation.Items.OfType<ResourceCmbObjectT<ResourceKeyWrapper>>().FirstOrDefault(x => x.Index == (int)TTCLCFunction.SensorLocation);

                if (TTCLCFunction.LightSensor != null && TTCLCFunction.LightSensor.Lvl == (byte)LuxIndexes.STDLUX2)
                {
                    // Because the list counts down from 200, the entry for index k sits at
                    // position Count - 1 - k. For example, with 201 items and k = 5 the position
                    // is 195, and 200 - 195 = 5.
                    upDefaultTarget.SelectedIndex = upDefaultTarget.Items.Count - 1 - (int)LuxIndexes.STDLUX2;
                }
                else if (TTCLCFunction.LightSensor != null)
                {
                    // Matches the exact float lux value. The selection raises
                    // upDefaultTarget_SelectedItemChanged, which writes that value back into
                    // LightSensor.
                    upDefaultTarget.SelectedItem = upDefaultTarget.Items.OfType<DudObject>().FirstOrDefault(x => x.GetFloatValueFromLuxByte() == TTCLCFunction.LightSensor.GetLuxValue()); ;
                }
                // Picks the entry whose lux value is nearest the stored safety target. On a tie
                // OrderBy keeps list order, so the entry listed first wins. The resulting
                // selection event writes that entry's value back into SafetyTargetInLux, so a
                // stored value that is not on the list is snapped to the nearest entry.
                upSafetyStandbyTarget.SelectedItem = upSafetyStandbyTarget.Items.OfType<DudObject>().OrderBy(x => (Math.Abs(x.GetFloatValueFromLuxByte() - TTCLCFunction.SafetyTargetInLux))).FirstOrDefault();

                // Each picker shows a duration as an offset from its MinDate at midnight. For
                // example, 90 s is shown as 00:01:30. ValueChanged fires only when the value
                // actually changes, and the handler then applies the 20 second floor to the model.
                dtSafetyStandbyDelayTime.Value = dtSafetyStandbyDelayTime.MinDate + TTCLCFunction.SafetyOffDelayTime;
                dtWalkthroughDelayTime.Value = dtWalkthroughDelayTime.MinDate + TTCLCFunction.WalkTroughDelayTime;
                dtWalkthroughDetectionTime.Value = dtWalkthroughDetectionTime.MinDate + TTCLCFunction.WalkThroughDetectionTime;
                dtGeneralDelayTime.Value = dtGeneralDelayTime.MinDate + TTCLCFunction.GeneralDelayTime;

                // Safety mode is assigned before switch-off, and its handler skips forcing
                // switch-off while initializing, so the stored switch-off flag is not overwritten.
                chkActivateWalkTrough.Checked = TTCLCFunction.IsWalkThroughEnabled;
                chkActiveSafetyMode.Checked = TTCLCFunction.IsSafetyModeEnabled;
                chkSwitchSafetyOff.Checked = TTCLCFunction.IsSafetyOffModeEnabled;
                chkCLCAlwaysOn.Checked = TTCLCFunction.IsCLCAlwaysOnEnabled;
                chkCLCOff.Checked = TTCLCFunction.IsCLCOffAfterDelayEnabled;
                // Enablement is set directly here, after the checkboxes, because handlers fire
                // only on real state changes and may not have run.
                chkSwitchSafetyOff.Enabled = chkActiveSafetyMode.Checked;
                dtSafetyStandbyDelayTime.Enabled = chkSwitchSafetyOff.Checked;
                // The standby target follows the switch-off box's Enabled state, which mirrors the
                // safety-mode checkbox, not the switch-off Checked state.
                upSafetyStandbyTarget.Enabled = chkSwitchSafetyOff.Enabled;

                cmbPidControl.SelectedItem = cmbPidControl.Items.OfType<ResourceCmbObjectT<ResourceKeyWrapper>>().FirstOrDefault(x => x.Index == (int)TTCLCFunction.PidMode);

                // Data[0] holds the correction mode and Data[1] the level, the same layout
                // btnOk_Click writes, so Data needs at least two bytes.
                if (TTCLCFunction.LightSourceArea1 != null && TTCLCFunction.LightSourceArea1.Data != null)
                {
                    fncArea1.ClcCorrectionMode = (CLCCorrectionMode)TTCLCFunction.LightSourceArea1.Data[0];
                    fncArea1.CorrectionLevel = TTCLCFunction.LightSourceArea1.Data[1];
                }
                fncArea1.SetAdress(TTCLCFunction.LightSourceArea1.mFnc, TTCLCFunction.LightSourceArea1.Centrale, TTCLCFunction.LightSourceArea1.Load);

                if (TTCLCFunction.LightSourceArea2 != null && TTCLCFunction.LightSourceArea2.Data != null)
                {
                    fncArea2.ClcCorrectionMode = (CLCCorrectionMode)TTCLCFunction.LightSourceArea2.Data[0];
                    fncArea2.CorrectionLevel = TTCLCFunction.LightSourceArea2.Data[1];
                }
                fncArea2.SetAdress(TTCLCFunction.LightSourceArea2.mFnc, TTCLCFunction.LightSourceArea2.Centrale, TTCLCFunction.LightSourceArea2.Load);

                if (TTCLCFunction.LightSourceArea3 != null && TTCLCFunction.LightSourceArea3.Data != null)
                {
                    fncArea3.ClcCorrectionMode = (CLCCorrectionMode)TTCLCFunction.LightSourceArea3.Data[0];
                    fncArea3.CorrectionLevel = TTCLCFunction.LightSourceArea3.Data[1];
                }

                fncArea3.SetAdress(TTCLCFunction.LightSourceArea3.mFnc, TTCLCFunction.LightSourceArea3.Centrale, TTCLCFunction.LightSourceArea3.Load);

                // Runs after the rest of the load so that this address wins. If the address
                // differs from the current one, the selection handler replaces LightSensor with a
                // new TTFncSet.
                if (this._lightSensorToSelect != null)
                {
                    cmbLightSensor.SelectedItem = cmbLightSensor.Items.OfType<CmbObjectT<TTSensor>>().FirstOrDefault(x => x.DataObject.Centrale == this._lightSensorToSelect.CentralUnit && x.DataObject.Fnc == this._lightSensorToSelect.mFnc && x.DataObject.Load == this._lightSensorToSelect.mNr);
                }

                // The motion-trigger options are enabled only when GetClcType returns "A".
                SetMotionTriggerEnabled(this.TTCLCFunction.GetClcType() == "A");
                // CLC-off is allowed when safety mode is off, or when it is on together with
                // switch-off, and only while always-on is unchecked and the type is "A". For
                // example, safety mode on with switch-off off disables and clears it.
                SetChkOffEnabled((chkActiveSafetyMode.Checked == true && chkSwitchSafetyOff.Checked == true || chkActiveSafetyMode.Checked == false) && chkCLCAlwaysOn.Checked == false && TTCLCFunction.GetClcType() == "A");

            }
            finally
            {
                _initializing = false;
            }
        }

        private void btnCancel_Click(object sender, EventArgs e)
        {
            // The change handlers have already written into TTCLCFunction, so closing here leaves
            // those edits on the object. What is skipped is NewDevice, registration and the
            // unsaved mark.
            this.Close();
        }

        private void btnOk_Click(object sender, EventArgs e)
        {
            this.NewDevice = TTCLCFunction;
            // The area addresses live only in the fncArea controls until this point and are copied
            // into new TTFncSet objects here. If the mode is neither single nor multi area, the
            // area sets are left unchanged.
            if (TTCLCFunction.ApplicationMode == CLCApplicationMode.SingleArea)
            {
                TTCLCFunction.LightSourceArea1 = new TTFncSet((byte)fncArea1.FunctionType, fncArea1.FunctionLoad, fncArea1.FunctionCentral);
                TTCLCFunction.LightSourceArea1.Data = new byte[2];
                // Single area stores zero correction mode and level regardless of what the
                // selector shows.
                TTCLCFunction.LightSourceArea1.Data[0] = 0x00;
                TTCLCFunction.LightSourceArea1.Data[1] = 0x00;
                // Areas 2 and 3 become empty sets that carry only the function's Centrale.
                TTCLCFunction.LightSourceArea2 = new TTFncSet();
                TTCLCFunction.LightSourceArea2.Centrale = NewDevice.Centrale;
                TTCLCFunction.LightSourceArea3 = new TTFncSet();
                TTCLCFunction.LightSourceArea3.Centrale = NewDevice.Centrale;
            }

            else if (TTCLCFunction.ApplicationMode == CLCApplicationMode.MultiArea)
            {
                TTCLCFunction.LightSourceArea1 = new TTFncSet((byte)fncArea1.FunctionType, fncArea1.FunctionLoad, fncArea1.FunctionCentral);
                TTCLCFunction.LightSourceArea1.Data = new byte[2];
                // Multi area stores each selector's mode and level as bytes in the same two-byte
                // layout that AfterCLCModelChanged reads back.
                TTCLCFunction.LightSourceArea1.Data[0] = (byte)fncArea1.ClcCorrectionMode;
                TTCLCFunction.LightSourceArea1.Data[1] = (byte)fncArea1.CorrectionLevel;
                TTCLCFunction.LightSourceArea2 = new TTFncSet((byte)fncArea2.FunctionType, fncArea2.FunctionLoad, fncArea2.FunctionCentral);
                TTCLCFunction.LightSourceArea2.Data = new byte[2];
                TTCLCFunction.LightSourceArea2.Data[0] = (byte)fncArea2.ClcCorrectionMode;
                TTCLCFunction.LightSourceArea2.Data[1] = (byte)fncArea2.CorrectionLevel;
                TTCLCFunction.LightSourceArea3 = new TTFncSet((byte)fncArea3.FunctionType, fncArea3.FunctionLoad, fncArea3.FunctionCentral);
                TTCLCFunction.LightSourceArea3.Data = new byte[2];
                TTCLCFunction.LightSourceArea3.Data[0] = (byte)fncArea3.ClcCorrectionMode;
                TTCLCFunction.LightSourceArea3.Data[1] = (byte)fncArea3.CorrectionLevel;
            }
            // Registration happens before the parent is marked unsaved and before the form closes.
            WorkspaceContext.ProsoftWorkspaceContext.Current.DoipTableManager.AddCLCFunction(TTCLCFunction);
            if (_parent != null) _parent.FrmMain.SetSaved(false);
            this.Close();
        }

        private void chkCLCAlwaysOn_CheckedChanged(object sender, EventArgs e)
        {
            // Always-on and CLC-off are mutually exclusive, so checking always-on clears and
            // disables CLC-off. Unchecking it reapplies the shared rule from AfterCLCModelChanged.
            TTCLCFunction.IsCLCAlwaysOnEnabled = chkCLCAlwaysOn.Checked;
            if (TTCLCFunction.IsCLCAlwaysOnEnabled)
            {
                chkCLCOff.Checked = false;
                chkCLCOff.Enabled = false;
            }
            else
            {
                SetChkOffEnabled((chkActiveSafetyMode.Checked == true && chkSwitchSafetyOff.Checked == true || chkActiveSafetyMode.Checked == false) && chkCLCAlwaysOn.Checked == false && TTCLCFunction.GetClcType() == "A");
            }
        }

        private void chkCLCOff_CheckedChanged(object sender, EventArgs e)
        {
            // The reverse of always-on: checking CLC-off clears and disables always-on, and
            // unchecking it enables always-on again.
            TTCLCFunction.IsCLCOffAfterDelayEnabled = chkCLCOff.Checked;
            if (TTCLCFunction.IsCLCOffAfterDelayEnabled)
            {
                chkCLCAlwaysOn.Enabled = false;
                chkCLCAlwaysOn.Checked = false;
            }
            else
            {
                chkCLCAlwaysOn.Enabled = true;
            }
        }

        private void chkSwitchSafetyOff_CheckedChanged(object sender, EventArgs e)
        {
            // The delay picker is usable only while switch-off is checked. The CLC-off rule is
            // then reapplied, since it depends on this box.
            dtSafetyStandbyDelayTime.Enabled = chkSwitchSafetyOff.Checked;
            TTCLCFunction.IsSafetyOffModeEnabled = chkSwitchSafetyOff.Checked;
            SetChkOffEnabled((chkActiveSafetyMode.Checked == true && chkSwitchSafetyOff.Checked == true || chkActiveSafetyMode.Checked == false) && chkCLCAlwaysOn.Checked == false && TTCLCFunction.GetClcType() == "A");

        }

        private void chkActivateWalkTrough_CheckedChanged(object sender, EventArgs e)
        {
            // The flag and both walk-through pickers follow the checkbox.
            TTCLCFunction.IsWalkThroughEnabled = chkActivateWalkTrough.Checked;
            dtWalkthroughDelayTime.Enabled = chkActivateWalkTrough.Checked;
            dtWalkthroughDetectionTime.Enabled = chkActivateWalkTrough.Checked;
        }

        private void chkActiveSafetyMode_CheckedChanged(object sender, EventArgs e)
        {
            // Switch-off and the standby target are usable only with safety mode on. Outside
            // loading, switch-off is also forced to match safety mode, so turning safety mode on
            // turns switch-off on with it.
            chkSwitchSafetyOff.Enabled = chkActiveSafetyMode.Checked;
            upSafetyStandbyTarget.Enabled = chkActiveSafetyMode.Checked;
            if (!_initializing)
            {
                if (chkActiveSafetyMode.Checked)
                {
                    chkSwitchSafetyOff.Checked = true;
                }
                else
                {
                    chkSwitchSafetyOff.Checked = false;
                }
            }
            TTCLCFunction.IsSafetyModeEnabled = chkActiveSafetyMode.Checked;
            SetChkOffEnabled((chkActiveSafetyMode.Checked == true && chkSwitchSafetyOff.Checked == true || chkActiveSafetyMode.Checked == false) && chkCLCAlwaysOn.Checked == false && TTCLCFunction.GetClcType() == "A");
        }

        private void cmbApplication_SelectedValueChanged(object sender, EventArgs e)
        {
            // A null selection, such as an empty list, is ignored.
            if (cmbApplication.SelectedItem == null) return;

            // Single area hides the location picker and areas 2 and 3 and zeroes all three
            // correction settings. Multi area shows everything and selects the central location,
            // which outside loading fires the location handler and loads its preset values. Any
            // other index throws.
            if (((ResourceCmbObjectT<ResourceKeyWrapper>)cmbApplication.SelectedItem).Index == (int)CLCApplicationMode.SingleArea)
            {
                lblSensorLocation.Visible = false;
                cmbSensorLocation.Visible = false;
                grbArea1.Visible = true;
                grbArea2.Visible = false;
                grbArea3.Visible = false;
                fncArea1.ClcCorrectionMode = 0;
                fncArea1.CorrectionLevel = 0;
                fncArea2.ClcCorrectionMode = 0;
                fncArea2.CorrectionLevel = 0;
                fncArea3.ClcCorrectionMode = 0;
                fncArea3.CorrectionLevel = 0;
                TTCLCFunction.ApplicationMode = CLCApplicationMode.SingleArea;
                TTCLCFunction.SensorLocation = default(CLCSensorLocation);
            }
            else if (((ResourceCmbObjectT<ResourceKeyWrapper>)cmbApplication.SelectedItem).Index == (int)CLCApplicationMode.MultiArea)
            {
                lblSensorLocation.Visible = true;
                cmbSensorLocation.Visible = true;
                grbArea1.Visible = true;
                grbArea2.Visible = true;
                grbArea3.Visible = true;
                TTCLCFunction.ApplicationMode = CLCApplicationMode.MultiArea;
                cmbSensorLocation.SelectedItem = cmbSensorLocation.Items.OfType<ResourceCmbObjectT<ResourceKeyWrapper>>().FirstOrDefault(x => x.Index == (int) CLCSensorLocation.CentralArea);
            }
            else
                throw new NotImplementedException();
        }

        private void cmbLightSensor_SelectedValueChanged(object sender, EventArgs e)
        {
            // With no function loaded yet the event is ignored. Selection events raised before
            // TTCLCFunction is assigned therefore change nothing.
            if (TTCLCFunction == null) return;

            // Clearing the selection removes the sensor from the function.
            if (cmbLightSensor.SelectedItem == null)
            {
                TTCLCFunction.LightSensor = null;
                return;
            }
            
            TTSensor sensor = ((CmbObjectT<TTSensor>)cmbLightSensor.SelectedItem).DataObject;
            
            // An unchanged address returns early, so the existing set keeps its lux value and
            // condition.
            if (TTCLCFunction.LightSensor != null && TTCLCFunction.LightSensor.mFnc == sensor.Fnc && TTCLCFunction.LightSensor.Load == sensor.Load && TTCLCFunction.LightSensor.Centrale == sensor.Centrale ) return;

            // A new set gets condition Hogerdan, sensor type 0x04 and the lux value of the
            // currently selected default target, if there is one.
            TTCLCFunction.LightSensor = new TTFncSet(sensor.Fnc, sensor.Load, sensor.Centrale);
            TTCLCFunction.LightSensor.Condition = ConditionPropertie.Hogerdan;
            TTCLCFunction.LightSensor.SensorType = 0x04;
            if (upDefaultTarget.SelectedItem != null) TTCLCFunction.LightSensor.SetLuxValue(((DudObject)upDefaultTarget.SelectedItem).GetFloatValueFromLuxByte());
        }

        private void cmbPidControl_SelectedValueChanged(object sender, EventArgs e)
        {
            if (cmbPidControl.SelectedItem == null) return;

            int selectedIndex = ((ResourceCmbObjectT<ResourceKeyWrapper>)cmbPidControl.SelectedItem).Index;
            // Maps item indices 0, 1 and 2 from FillPIDMode to Normal, Slow and Fast. Any other
            // index throws.
            switch (selectedIndex)
            {
                case 0: TTCLCFunction.PidMode = PIDMode.Normal; break;
                case 1: TTCLCFunction.PidMode = PIDMode.Slow; break;
                case 2: TTCLCFunction.PidMode = PIDMode.Fast; break;
                default:
                    throw new NotImplementedException();
            }
        }

        private void cmbSensorLocation_SelectedValueChanged(object sender, EventArgs e)
        {
            if (cmbSensorLocation.SelectedItem == null) return;

            // Skipped while loading, so the stored per-area corrections and SensorLocation are
            // kept instead of being replaced by a preset.
            if (_initializing) return;
            int selectedIndex = ((ResourceCmbObjectT<ResourceKeyWrapper>)cmbSensorLocation.SelectedItem).Index;
            switch (selectedIndex)
            {
                // Each location loads a preset that gives the matching area PLUS and the others
                // MIN. For example, brightest area sets area 1 to PLUS 80, area 2 to MIN 70 and
                // area 3 to MIN 90.
                case 1:
                    fncArea1.ClcCorrectionMode = CLCCorrectionMode.PLUS;
                    fncArea2.ClcCorrectionMode = CLCCorrectionMode.MIN;
                    fncArea3.ClcCorrectionMode = CLCCorrectionMode.MIN;
                    fncArea1.CorrectionLevel = 80;
                    fncArea2.CorrectionLevel = 70;
                    fncArea3.CorrectionLevel = 90;
                    TTCLCFunction.SensorLocation = CLCSensorLocation.BrightestArea;
                    break;
                case 2:
                    fncArea1.ClcCorrectionMode = CLCCorrectionMode.MIN;
                    fncArea2.ClcCorrectionMode = CLCCorrectionMode.PLUS;
                    fncArea3.ClcCorrectionMode = CLCCorrectionMode.MIN;
                    fncArea1.CorrectionLevel = 30;
                    fncArea2.CorrectionLevel = 80;
                    fncArea3.CorrectionLevel = 70;
                    TTCLCFunction.SensorLocation = CLCSensorLocation.CentralArea;
                    break;
                case 3:
                    fncArea1.ClcCorrectionMode = CLCCorrectionMode.MIN;
                    fncArea2.ClcCorrectionMode = CLCCorrectionMode.MIN;
                    fncArea3.ClcCorrectionMode = CLCCorrectionMode.PLUS;
                    fncArea1.CorrectionLevel = 10;
                    fncArea2.CorrectionLevel = 30;
                    fncArea3.CorrectionLevel = 80;
                    TTCLCFunction.SensorLocation = CLCSensorLocation.DarkestArea;
                    break;
                default:
                    throw new NotImplementedException();
            }
        }

        private void dtSafetyStandbyDelayTime_ValueChanged(object sender, EventArgs e)
        {
            // Only hours, minutes and seconds are read, so a day added by picking past midnight is
            // dropped.
            var newSafetyOffTime = new TimeSpan(dtSafetyStandbyDelayTime.Value.Hour, dtSafetyStandbyDelayTime.Value.Minute, dtSafetyStandbyDelayTime.Value.Second);
            TTCLCFunction.SafetyOffDelayTime = CohurseSafetyOffTime(newSafetyOffTime);

            // update graphical
            if (newSafetyOffTime.Ticks != TTCLCFunction.SafetyOffDelayTime.Ticks)
            {
                dtSafetyStandbyDelayTime.Value = dtSafetyStandbyDelayTime.MinDate + TTCLCFunction.SafetyOffDelayTime;
            }
        }

        private void dtWalkthroughDelayTime_ValueChanged(object sender, EventArgs e)
        {
            // Same hour/minute/second reading and 20 second floor as the safety delay, applied to
            // the walk-through delay.
            var newWalkthroughDelayTime = new TimeSpan(dtWalkthroughDelayTime.Value.Hour, dtWalkthroughDelayTime.Value.Minute, dtWalkthroughDelayTime.Value.Second);
            TTCLCFunction.WalkTroughDelayTime = CohurseWalkThroughDelayTime(newWalkthroughDelayTime);

            // update graphical
            if (newWalkthroughDelayTime.Ticks != TTCLCFunction.WalkTroughDelayTime.Ticks)
            {
                dtWalkthroughDelayTime.Value = dtWalkthroughDelayTime.MinDate + TTCLCFunction.WalkTroughDelayTime;
            }
        }

        private void dtWalkthroughDetectionTime_ValueChanged(object sender, EventArgs e)
        {
            // Same pattern for the detection time. The reset back into the picker fires a second
            // pass that ends because the values now agree.
            var newWalkthroughDetectionTime = new TimeSpan(dtWalkthroughDetectionTime.Value.Hour, dtWalkthroughDetectionTime.Value.Minute, dtWalkthroughDetectionTime.Value.Second);
            TTCLCFunction.WalkThroughDetectionTime = CohurseWalkthroughDetectionTime(newWalkthroughDetectionTime);

            // update graphical
            if (newWalkthroughDetectionTime.Ticks != TTCLCFunction.WalkThroughDetectionTime.Ticks)
            {
                dtWalkthroughDetectionTime.Value = dtWalkthroughDetectionTime.MinDate + TTCLCFunction.WalkThroughDetectionTime;
            }

        }

        private void dtGeneralDelayTime_ValueChanged(object sender, EventArgs e)
        {
            // The general delay has no minimum. After storing it, both enable rules are evaluated
            // again through GetClcType.
            TTCLCFunction.GeneralDelayTime = new TimeSpan(dtGeneralDelayTime.Value.Hour, dtGeneralDelayTime.Value.Minute, dtGeneralDelayTime.Value.Second);
            SetMotionTriggerEnabled(this.TTCLCFunction.GetClcType() == "A");
            SetChkOffEnabled((chkActiveSafetyMode.Checked == true && chkSwitchSafetyOff.Checked == true || chkActiveSafetyMode.Checked == false) && chkCLCAlwaysOn.Checked == false && TTCLCFunction.GetClcType() == "A");
        }

        private void upDefaultTarget_SelectedItemChanged(object sender, EventArgs e)
        {
            // Without a light sensor there is nowhere to store the target, so the change is
            // ignored.
            if (TTCLCFunction.LightSensor == null) return;

            // A null selection stores 0 lux on the sensor.
            if (upDefaultTarget.SelectedItem == null)
            {
                TTCLCFunction.LightSensor.SetLuxValue(0x00);
                return;
            }

            TTCLCFunction.LightSensor.SetLuxValue(((DudObject)upDefaultTarget.SelectedItem).GetFloatValueFromLuxByte());
        }

        private void upDefaultTarget_LostFocus(object sender, EventArgs e)
        {
            float value = 0;
            // Typed text is parsed after removing "Lx". If parsing fails, the typed text is left
            // as it is.
            if (!float.TryParse(upDefaultTarget.Text.Replace("Lx", ""), out value)) return;

            if (this.upDefaultTarget.Text != null)
            {
                // Only when the text differs from the selected item's ToString does it pass the
                // parsed number and a rounded lux key for each entry to Closest, and select the
                // entry Closest returns.
                if (this.upDefaultTarget.SelectedItem == null || this.upDefaultTarget.SelectedItem.ToString() != this.upDefaultTarget.Text)
                {
                    this.upDefaultTarget.SelectedItem = this.upDefaultTarget.Items.OfType<DudObject>().Closest(x => ProsoftClass.RoundLuxFloat(ProsoftClass.GetFloatValueFromLuxByte((byte)x.GetFloatIndex())), value);
                }
            }
        }

        private void upSafetyStandbyTarget_LostFocus(object sender, EventArgs e)
        {
            float value = 0;
            // Same text snapping as the default target, applied to the safety standby target.
            if (!float.TryParse(upSafetyStandbyTarget.Text.Replace("Lx", ""), out value)) return;
            if (this.upSafetyStandbyTarget.Text != null)
            {
                if (this.upSafetyStandbyTarget.SelectedItem == null || this.upSafetyStandbyTarget.SelectedItem.ToString() != this.upSafetyStandbyTarget.Text)
                {
                    this.upSafetyStandbyTarget.SelectedItem = this.upSafetyStandbyTarget.Items.OfType<DudObject>().Closest(x => ProsoftClass.RoundLuxFloat(ProsoftClass.GetFloatValueFromLuxByte((byte)x.GetFloatIndex())), value);
                }
            }
        }

        private void upSafetyStandbyTarget_SelectedItemChanged(object sender, EventArgs e)
        {
            // A null selection leaves the stored safety target unchanged.
            if (upSafetyStandbyTarget.SelectedItem == null) return;
            TTCLCFunction.SafetyTargetInLux = ((DudObject)upSafetyStandbyTarget.SelectedItem).GetFloatValueFromLuxByte();
        }

        /// <summary>
        /// Returns the object only after OK has been pressed, and null otherwise.
        /// </summary>
        public TTDevice GetNewDevice() { return this.NewDevice; }
    }
}
