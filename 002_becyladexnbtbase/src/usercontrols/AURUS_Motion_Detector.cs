/*
 * Edits the motion-detector settings of one input interface inside a WinForms user control. The
 * interface can own its detector, with an output function, a delay, a light-level condition, an
 * extra condition and, on ceiling sensors, a starlight follow-up detector. It can instead be
 * linked to a detector owned by another interface. SetData loads the interface's current detectors
 * from the workspace DOIP table into the controls and resets the per-interface state. ConfirmData
 * later writes the controls back, the main detector first and the starlight detector second. Both
 * calls share the cached detectors, the extra condition and the light sensor supplier, so SetData
 * must run before ConfirmData.
 */
using be.cyladex.nbtbase.classes;
using be.cyladex.nbtbase.constants;
using be.cyladex.nbtbase.Extensions;
using be.cyladex.nbtbase.WorkspaceContext;
using be.cyladex.nbtfile.doip;
using be.cyladex.nbtfile.doip.Extensions;
using be.cyladex.nbtfile.doip.interfaces;
using be.cyladex.resources.Resources;
using System;
using System.ComponentModel;
using System.Drawing;
using System.Linq;
using System.Resources;
using System.Windows.Forms;
using static be.cyladex.nbtfile.doip.Extensions.InputInterfaceEx;
using static be.cyladex.nbtfile.doip.Extensions.TTFncSetEx;

namespace be.cyladex.nbtbase.usercontrols
{
    public class AURUS_Motion_Detector : UserControl, INotifyPropertyChanged
    {
        /// <summary>
        /// Backing field for RequiresLightSensor; dudLight_SelectedItemChanged sets it to true
        /// whenever any level other than the None entry is selected.
        /// </summary>
        private bool _requiresLightSensor;

        /// <summary>
        /// Set by SetData and invoked by both Check methods during ConfirmData, so it must be
        /// assigned before ConfirmData runs.
        /// </summary>
        private Func<TTSensor> _lightSensorSupplier;

        /// <summary>
        /// Main detector of the loaded interface, or the other interface's detector it is linked
        /// to; CheckMainMotionDetector replaces it on confirm.
        /// </summary>
        private TTMotionDetector currentMotiondetector;
        /// <summary>
        /// Read only inside SetData; CheckStartLightMotionDetector looks the detector up again into
        /// a local variable of the same name.
        /// </summary>
        private TTMotionDetector currentStarLightMotiondetector;
        /// <summary>
        /// True only while a ceiling-sensor interface is loaded; it gates showing and enabling the
        /// starlight checkbox, label and picker.
        /// </summary>
        private bool HasStarlightOption { get; set; }

        /// <summary>
        /// The setter raises PropertyChanged only when the value actually changes.
        /// </summary>
        public bool RequiresLightSensor
        {
            get => _requiresLightSensor;
            set
            {
                if (_requiresLightSensor == value)
                {
                    return;
                }

                _requiresLightSensor = value;
                PropertyChanged.FireEvent(this, nameof(RequiresLightSensor));
            }
        }

        /// <summary>
        /// Sentinel entry appended after the level items; the code compares against it by reference
        /// to mean no light condition.
        /// </summary>
        private CmbObject _none = new CmbObject(201, "None");
        /// <summary>
        /// Working copy of the extra condition edited through the dialog; NbtType "c" is restored
        /// on every replacement and a Load of -1 is treated as empty.
        /// </summary>
        private TTFncSet _extraCondition = new TTFncSet() { NbtType = "c" };

        /// <summary>
        /// Builds the controls, fills the light list with 201 level items (values 0 to 200)
        /// followed by None, which starts selected, and hooks the selector's events. Widening
        /// MaxDate to noon must come after InitializeComponent, because the designer code sets it
        /// to midnight.
        /// </summary>
        public AURUS_Motion_Detector()
        {
            InitializeComponent();
            this.dateTimePicker1.MaxDate = new DateTime(2000, 1, 1, 12, 0, 0);
            ResourceManager rm = new ResourceManager("be.cyladex.resources.Resources.TwoFunctionForm", typeof(ProsoftNames).Assembly);
            toolTip1.SetToolTip(lblLightLevel, rm.GetString("SmartLightTip"));
            toolTip1.SetToolTip(dudLight, rm.GetString("SmartLightTip"));
            for (int i = 0; i <= 200; i++)
            {
                dudLight.Items.Add(new DudObject(i, 4));
            }

            this.dudLight.Items.Add(_none);
            this.dudLight.SelectedItem = _none;

            fncSelector1.New_Button_Clicked += fncSelector1_New_Button_Clicked;
            fncSelector1.Edit_Button_Clicked += fncSelector1_Edit_Button_Clicked;
            fncSelector1.Changed += FncSelector1_Changed;
        }

        /// <summary>
        /// Delay, light level and the starlight checkbox (the last only with the starlight option)
        /// are enabled only while the selected output has a device; without a device all three are
        /// disabled.
        /// </summary>
        private void FncSelector1_Changed(FncSelector sender)
        {
            if (fncSelector1.GetTTFncSet().HasDevice())
            {
                dateTimePicker1.Enabled = true;
                dudLight.Enabled = true;
                checkBoxStarLightFollowsMotion.Enabled = HasStarlightOption;
            }
            else
            {
                dateTimePicker1.Enabled = false;
                dudLight.Enabled = false;
                checkBoxStarLightFollowsMotion.Enabled = false;
            }
        }

        /// <summary>
        /// Passes the selector's edit request to this control's Edit_Button_Clicked subscribers and
        /// returns their device, or null when nobody is subscribed.
        /// </summary>
        private TTDevice fncSelector1_Edit_Button_Clicked(FncSelector sender)
        {
            return Edit_Button_Clicked?.Invoke(sender);
        }

        /// <summary>
        /// Same forwarding for New requests; null comes back when there is no subscriber.
        /// </summary>
        private TTDevice fncSelector1_New_Button_Clicked(FncSelector sender)
        {
            return New_Button_Clicked?.Invoke(sender);
        }

        /// <summary>
        /// Loads one interface into the controls. The radio buttons are set last. If their state
        /// changes, rdbMotionDetector's CheckedChanged handler applies the panel visibility again
        /// for the final mode.
        /// </summary>
        public void SetData(InputInterface interf, Func<TTSensor> sensorSupplier)
        {
            // HasStarlightOption is cleared on every load and set to true here only for ceiling sensors.
            HasStarlightOption = false;
            if (interf is CEILING_SENSOR_Interface)
            {
                HasStarlightOption = true;
            }

            fncSelector1.setParentIndex(2);
            fncSelector1.setParentFnc((int)Functions.MOTION_DETECTOR);
            fncSelector1.setTables(ProsoftWorkspaceContext.Current.DoipTableManager.DoipTable);

            // Reset on every load so a condition, light level or starlight choice from a previously
            // shown interface does not carry over.
            _extraCondition = new TTFncSet() { NbtType = "c" };
            dudLight.SelectedItem = _none;
            checkBoxStarLightFollowsMotion.Checked = false;

            _lightSensorSupplier = sensorSupplier;

            // Both lookups read the shared workspace DOIP table, and the code below handles either
            // result being null.
            currentMotiondetector = interf.GetMainMotionDetector(ProsoftWorkspaceContext.Current.DoipTableManager.DoipTable);
            currentStarLightMotiondetector = interf.GeStarLightMotionDetector(ProsoftWorkspaceContext.Current.DoipTableManager.DoipTable);
            // The link combo is refilled before the ownership check so it can be pre-selected when
            // the main detector belongs to another interface.
            FillCmbOtherAurusSense(interf);

            if (currentMotiondetector != null)
            {
                // Ownership test: when the owning interface has this interface's bus address, the
                // detector is its own and is shown for editing; otherwise it is a link to another
                // sense.
                var tuple = ProsoftWorkspaceContext.Current.DoipTableManager.DoipTable.GetOwnerInterface<InputInterface>(currentMotiondetector.Address);
                if (tuple != null && tuple.Item2.BusAddress.Equals(interf.BusAddress))
                {
                    dateTimePicker1.Enabled = true;
                    dudLight.Enabled = true;
                    checkBoxStarLightFollowsMotion.Enabled = HasStarlightOption;

                    // Cloned so edits in the selector leave the stored detector unchanged until
                    // ConfirmData writes a new output.
                    fncSelector1.setFncSet(currentMotiondetector.Output.Clone());

                    if (currentMotiondetector.ExtraCondition != null)
                    {
                        _extraCondition = currentMotiondetector.ExtraCondition.Clone();
                    }

                    // The delay is added to MinDate, which is midnight. Delay 330 gives
                    // 00:05:30. A delay above 43200 s would exceed MaxDate, and DateTimePicker
                    // throws when Value is set past MaxDate.
                    dateTimePicker1.Value = dateTimePicker1.MinDate.AddSeconds(currentMotiondetector.Delay);

                    // select light condition fnc (level always = 254 if fnc type = 0 no)
                    if (currentMotiondetector.LightCondition.Lvl != 254)
                    {
                        // Picks the level entry whose lux value equals the stored one;
                        // FirstOrDefault gives null when no entry matches exactly.
                        dudLight.SelectedItem = dudLight.Items.OfType<DudObject>().FirstOrDefault(x => x.GetFloatValueFromLuxByte() == currentMotiondetector.LightCondition.GetLuxValue());
                    }
                }
                else
                {
                    // Pre-selects the linked detector, matching combo entries by the hash code of
                    // the detector object each one carries.
                    cmbLinkedToInterface.SelectedItem = cmbLinkedToInterface.Items.OfType<CmbObjectT<TTMotionDetector>>().FirstOrDefault(x => x.DataObject.GetHashCode().Equals(currentMotiondetector.GetHashCode()));
                }
            }
            else
            {
                dateTimePicker1.Enabled = false;
                dudLight.Enabled = false;
                checkBoxStarLightFollowsMotion.Enabled = false;
            }

            if (currentStarLightMotiondetector != null)
            {
                // When a main detector exists, ownership is judged by the main detector's address
                // rather than the starlight detector's.
                Tuple<int, InputInterface> tuple = null;
                if (currentMotiondetector == null)
                {
                    tuple = ProsoftWorkspaceContext.Current.DoipTableManager.DoipTable.GetOwnerInterface<InputInterface>(currentStarLightMotiondetector.Address);
                }
                else
                {
                    tuple = ProsoftWorkspaceContext.Current.DoipTableManager.DoipTable.GetOwnerInterface<InputInterface>(currentMotiondetector.Address);
                }
                if (tuple != null && tuple.Item2.BusAddress.Equals(interf.BusAddress))
                {
                    // The stored starlight delay is the main delay plus the follow-up time, so the
                    // picker shows the difference: stored 390 with main 330 shows 00:01:00.
                    // Without a main detector the whole delay is shown.
                    int delay = (currentStarLightMotiondetector.Delay - (currentMotiondetector?.Delay ?? 0));

                    dateTimePicker2.Enabled = true;
                    checkBoxStarLightFollowsMotion.Checked = true;
                    dateTimePicker2.Value = dateTimePicker2.MinDate.AddSeconds(delay);
                }
            }
            else
            {
                dateTimePicker2.Enabled = false;
            }

            updateStarLightPanelsVisibility();
            updateStarLightPanelsEditability();
            updatePanelsAccordingToLinkedRdbSelection();
            UpdateExtraConditionButton();

            // The link radio is checked when an owner is found for the main detector's address and
            // its bus address differs from this interface's; otherwise the own-detector radio is
            // checked.
            var toCheckAddress = TTAdresses.None;
            if (currentMotiondetector != null)
            {
                toCheckAddress = currentMotiondetector.Address;
            }
            var tuple2 = ProsoftWorkspaceContext.Current.DoipTableManager.DoipTable.GetOwnerInterface<InputInterface>(toCheckAddress);
            rdbLinkWithOtherSense.Checked = tuple2 != null && !tuple2.Item2.BusAddress.Equals(interf.BusAddress);
            rdbMotionDetector.Checked = !rdbLinkWithOtherSense.Checked;
        }

        /// <summary>
        /// Fills the link combo with each non-starlight motion detector in the table that is either
        /// unowned or owned by an interface on another bus address, so an interface cannot link to
        /// itself. Each item is keyed by the detector's Load and carries the detector object.
        /// </summary>
        private void FillCmbOtherAurusSense(InputInterface current)
        {
            cmbLinkedToInterface.ClearItems();
            var entries = ProsoftWorkspaceContext.Current
                .DoipTableManager.DoipTable.GetFunctionList<TTMotionDetector>(Functions.MOTION_DETECTOR, false)
                .Select(x => x.Value)
                .Where(x => !x.IsStarlightMotionDetector(ProsoftWorkspaceContext.Current.DoipTableManager.DoipTable))
                .Select(x => new Tuple<Tuple<int, Interface>, TTMotionDetector>(ProsoftWorkspaceContext.Current.DoipTableManager.DoipTable.GetOwnerInterface<Interface>(x.Address), x))
                .Where(x => x.Item1 == null || !x.Item1.Item2.BusAddress.Equals(current.BusAddress))
                .Select(x => x.Item2);
            // ToList runs the query completely before the combo items are added.
            foreach (TTMotionDetector entry in entries.ToList())
            {
                cmbLinkedToInterface.AddItem(new CmbObjectT<TTMotionDetector>(entry.Load, entry.Name, false, entry));
            }
        }

        /// <summary>
        /// Writes the main detector, then the starlight detector, back to the interface; each step
        /// invokes the light sensor supplier set by SetData.
        /// </summary>
        public void ConfirmData(InputInterface current)
        {
            CheckMainMotionDetector(current);
            CheckStartLightMotionDetector(current);
        }

        /// <summary>
        /// With no detector, creates one on the interface's central unit numbered MotionStart +
        /// index and stores it in slot index (0 main, 1 starlight); otherwise only renames it.
        /// Example: MotionStart 40 and index 1 give number 41. The delay is overwritten in both
        /// cases.
        /// </summary>
        private TTMotionDetector CreateOrUpdateMotionDetector(TTMotionDetector currentMotiondetector, string name, InputInterface current, int delay, int index = 0)
        {
            if (currentMotiondetector == null)
            {
                currentMotiondetector = new TTMotionDetector(name, current.BusAddress.CentralUnit, (short)(current.MotionStart + index));
                current.mMotionDetectors[index] = currentMotiondetector;
            }
            else
            {
                currentMotiondetector.Name = name;
            }

            currentMotiondetector.Delay = delay;

            return currentMotiondetector;
        }

        /// <summary>
        /// Sets a sensor-driven condition when a level other than None is chosen and a light sensor
        /// exists. Otherwise it clears the condition's fields and sets Lvl to 0xFE (254), the value
        /// SetData treats as no light condition.
        /// </summary>
        private void UpdateLightCondition(TTMotionDetector currentMainMotiondetector, TTSensor lightSensor)
        {
            if (dudLight.SelectedItem != _none && dudLight.SelectedItem != null && lightSensor != null)
            {
                currentMainMotiondetector.LightCondition.SetSourceAddress(lightSensor.Address);
                currentMainMotiondetector.LightCondition.Act = Actions.SENSOR_UDMI;
                currentMainMotiondetector.LightCondition.SetLuxValue(((DudObject)dudLight.SelectedItem).GetFloatValueFromLuxByte());
            }
            else
            {
                currentMainMotiondetector.LightCondition.Act = Actions.NONE;
                currentMainMotiondetector.LightCondition.Lvl = 0xFE;
                currentMainMotiondetector.LightCondition.Data = null;
                currentMainMotiondetector.LightCondition.mFnc = 0;
                currentMainMotiondetector.LightCondition.Load = 0;
                currentMainMotiondetector.LightCondition.Centrale = 0;
            }
        }

        /// <summary>
        /// Removes, rebuilds or links the starlight detector from the checkbox and radio states,
        /// then adds the light sensor to its condition and stores the result on the interface.
        /// </summary>
        private void CheckStartLightMotionDetector(InputInterface current)
        {
            TTSensor currentLightSensor = _lightSensorSupplier.Invoke();
            TTMotionDetector currentStarLightMotiondetector = current.GeStarLightMotionDetector(ProsoftWorkspaceContext.Current.DoipTableManager.DoipTable);

            string starLightName = string.Format(ProsoftWorkspaceContext.Current.TranslationResourceService.GetResourceManager("be.cyladex.resources.Resources.InputDefForm").GetString("AURUS_SENSE_STARLIGHT_DETECTOR_NAME"), current.Name);

            // Unless the own-detector radio and the checkbox are both selected, the interface's
            // starlight detector is removed; in linked mode a linked one may still be assigned
            // below.
            if (!checkBoxStarLightFollowsMotion.Checked || !rdbMotionDetector.Checked)
            {
                current.RemoveStarLightMotionDetector(ProsoftWorkspaceContext.Current.DoipTableManager.DoipTable);
                currentStarLightMotiondetector = null;
            }
            else if (rdbMotionDetector.Checked && checkBoxStarLightFollowsMotion.Checked)
            {
                // Both pickers count seconds from midnight; 00:05:30 and 00:01:00 give 330 + 60 =
                // 390 s stored on the starlight detector.
                int toAdd = dateTimePicker1.Value.Hour * 3600 + dateTimePicker1.Value.Minute * 60 + dateTimePicker1.Value.Second;
                int extra = dateTimePicker2.Value.Hour * 3600 + dateTimePicker2.Value.Minute * 60 + dateTimePicker2.Value.Second;

                currentStarLightMotiondetector = CreateOrUpdateMotionDetector(currentStarLightMotiondetector, starLightName, current, toAdd + extra, 1);
                currentStarLightMotiondetector.ExtraCondition = GetExtraCondition();

                UpdateLightCondition(currentStarLightMotiondetector, currentLightSensor);
            }

            if (rdbLinkWithOtherSense.Checked)
            {
                // With no item selected in cmbLinkedToInterface, no starlight detector is linked.
                currentStarLightMotiondetector = (cmbLinkedToInterface.SelectedItem as CmbObjectT<TTMotionDetector>)?.DataObject;

                // Finds a starlight-capable interface whose main detector is the selected one and
                // takes that interface's starlight detector, or null when there is none.
                currentStarLightMotiondetector = ProsoftWorkspaceContext.Current.DoipTableManager.DoipTable.InputInterfaces.Values
                                                              .Where(x => currentStarLightMotiondetector != null && x.HasStarLight())
                                                              .Where(x => x.GetMainMotionDetector(ProsoftWorkspaceContext.Current.DoipTableManager.DoipTable) == currentStarLightMotiondetector)
                                                              .Select(x => x.GeStarLightMotionDetector(ProsoftWorkspaceContext.Current.DoipTableManager.DoipTable))
                                                              .FirstOrDefault(x => x != null);
            }

            // Nothing is stored when no starlight detector results, so the removal above stands.
            if (currentStarLightMotiondetector == null)
            {
                return;
            }

            if (currentLightSensor != null)
            {
                currentStarLightMotiondetector.LightCondition.AddToOppositeAddresList(currentLightSensor.Address);
            }

            // Stores the own or linked starlight detector on this interface through the DOIP table
            // manager.
            current.SetSartLightMotionDetector(currentStarLightMotiondetector, true, ProsoftWorkspaceContext.Current.DoipTableManager);
        }

        /// <summary>
        /// Returns a clone so the detector and _extraCondition never share an instance; a null
        /// condition or a Load of -1 becomes a new empty one, and NbtType is forced to "c".
        /// </summary>
        private TTFncSet GetExtraCondition()
        {
            var condition = _extraCondition?.Clone();
            if (condition == null || condition.Load == -1)
            {
                return new TTFncSet() { NbtType = "c" };
            }

            condition.NbtType = "c";
            return condition;
        }

        /// <summary>
        /// Opens a modal dialog, built in code, whose single FncSelector edits a clone of the extra
        /// condition. Only OK replaces _extraCondition, so Cancel leaves both it and the label
        /// unchanged.
        /// </summary>
        private void btnExtraCondition_Click(object sender, EventArgs e)
        {
            // The using block disposes the dialog together with its child controls once ShowDialog
            // returns.
            using (var dlg = new Form())
            {
                dlg.Text = lblExtraCondition.Text.TrimEnd(':', ' ');
                dlg.FormBorderStyle = FormBorderStyle.FixedDialog;
                dlg.StartPosition = FormStartPosition.CenterParent;
                dlg.MinimizeBox = false;
                dlg.MaximizeBox = false;
                dlg.ShowInTaskbar = false;
                dlg.AutoScaleMode = AutoScaleMode.Font;
                dlg.ClientSize = new Size(780, 90);

                var fs = new FncSelector
                {
                    ColorVisible = false,
                    DelayVisible = false,
                    FadeEnabled = false,
                    FncSelectorMode = FncSelectorMode.LightSensor,
                    LayOut = "SingleLine",
                    LevelVisible = true,
                    Location = new Point(10, 10),
                    Size = new Size(760, 31),
                    Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right
                };
                fs.setTables(ProsoftWorkspaceContext.Current.DoipTableManager.DoipTable);
                fs.setParentFnc(12);
                fs.setParentIndex(0);
                // The selector gets the cached main detector as its Function, which is null when
                // the interface has no detector of its own.
                fs.Function = currentMotiondetector;
                fs.setFncSet(_extraCondition.Clone());
                // New and Edit clicks in the dialog go through the same handlers to this control's
                // events.
                fs.New_Button_Clicked += fncSelector1_New_Button_Clicked;
                fs.Edit_Button_Clicked += fncSelector1_Edit_Button_Clicked;

                var okButton = new Button
                {
                    Text = "OK",
                    DialogResult = DialogResult.OK,
                    Size = new Size(75, 23),
                    Location = new Point(614, 55),
                    Anchor = AnchorStyles.Bottom | AnchorStyles.Right
                };
                var cancelButton = new Button
                {
                    Text = "Cancel",
                    DialogResult = DialogResult.Cancel,
                    Size = new Size(75, 23),
                    Location = new Point(695, 55),
                    Anchor = AnchorStyles.Bottom | AnchorStyles.Right
                };

                dlg.Controls.Add(fs);
                dlg.Controls.Add(okButton);
                dlg.Controls.Add(cancelButton);
                dlg.AcceptButton = okButton;
                dlg.CancelButton = cancelButton;

                // The containing form is passed as owner, so CenterParent centers the dialog on
                // it.
                if (dlg.ShowDialog(this.FindForm()) != DialogResult.OK)
                {
                    return;
                }

                var result = fs.GetTTFncSet();
                // A Load of -1 from the selector counts as no condition, which matches
                // GetExtraCondition.
                if (result == null || result.Load == -1)
                {
                    _extraCondition = new TTFncSet() { NbtType = "c" };
                }
                else
                {
                    _extraCondition = result;
                    _extraCondition.NbtType = "c";
                }
                UpdateExtraConditionButton();
            }
        }

        /// <summary>
        /// Shows the extra condition's function type name, or the name for Functions.NONE, and
        /// makes the button bold only when the condition has a device.
        /// </summary>
        private void UpdateExtraConditionButton()
        {
            bool hasCondition = _extraCondition != null && _extraCondition.HasDevice();
            lblExtraConditionType.Text = fncSelector1.GetFunctionTypeName(hasCondition ? _extraCondition.mFnc : (int)Functions.NONE);
            btnExtraCondition.Font = new Font(btnExtraCondition.Font, hasCondition ? FontStyle.Bold : FontStyle.Regular);
        }

        /// <summary>
        /// In own-detector mode, builds or updates the main detector from the controls. In linked
        /// mode, points the interface at the selected detector of another interface and empties its
        /// own detector list.
        /// </summary>
        private void CheckMainMotionDetector(InputInterface current)
        {
            TTSensor lightSensor = _lightSensorSupplier.Invoke();
            if (rdbMotionDetector.Checked)
            {
                // A cached detector is reused only when its owner's Address equals this
                // interface's Address; otherwise it is dropped and a new one is created in slot 0.
                var t = currentMotiondetector == null ? null : ProsoftWorkspaceContext.Current.DoipTableManager.DoipTable.GetOwnerInterface<Interface>(currentMotiondetector.Address);
                if (t == null || !t.Item2.Address.Equals(current.Address))
                {
                    currentMotiondetector = null;
                }
                string name = string.Format(ProsoftWorkspaceContext.Current.TranslationResourceService.GetResourceManager("be.cyladex.resources.Resources.InputDefForm").GetString("AURUS_SENSE_DETECTOR_NAME"), current.Name);

                // Seconds since midnight on the first picker; 00:05:30 gives 330.
                var delay = dateTimePicker1.Value.Hour * 3600 + dateTimePicker1.Value.Minute * 60 + dateTimePicker1.Value.Second;

                currentMotiondetector = CreateOrUpdateMotionDetector(currentMotiondetector, name, current, delay);
                currentMotiondetector.Output = fncSelector1.GetTTFncSet();
                // A fresh clone, so later edits to _extraCondition do not reach the stored
                // detector.
                currentMotiondetector.ExtraCondition = GetExtraCondition();

                UpdateLightCondition(currentMotiondetector, lightSensor);
            }
            else if (rdbLinkWithOtherSense.Checked)
            {
                // With no item selected in cmbLinkedToInterface, no detector is linked.
                currentMotiondetector = (cmbLinkedToInterface.SelectedItem as CmbObjectT<TTMotionDetector>)?.DataObject;

                // The linked detector stays with its owner and only gains this sensor's address in
                // its opposite list.
                current.mMotionDetectors.Clear();
                if (lightSensor != null && currentMotiondetector != null)
                {
                    currentMotiondetector.LightCondition.AddToOppositeAddresList(lightSensor.Address);
                }
            }

            // Runs in both modes; in linked mode with no combo selection it is passed null.
            current.SetMainMotionDetector(currentMotiondetector, true);
        }

        private void checkBoxStarLightFollowsMotion_CheckedChanged(object sender, EventArgs e)
        {
            updateStarLightPanelsEditability();
        }

        /// <summary>
        /// Wired only to rdbMotionDetector; the two radios share a container and toggle each other,
        /// so this one event covers both.
        /// </summary>
        private void rdbMotionDetector_CheckedChanged(object sender, EventArgs e)
        {
            updatePanelsAccordingToLinkedRdbSelection();
        }

        /// <summary>
        /// The starlight delay and its label are enabled only while the follow-motion checkbox is
        /// ticked.
        /// </summary>
        private void updateStarLightPanelsEditability()
        {
            if (checkBoxStarLightFollowsMotion.Checked)
            {
                lblStarLightTime.Enabled = true;
                dateTimePicker2.Enabled = true;
            }
            else
            {
                lblStarLightTime.Enabled = false;
                dateTimePicker2.Enabled = false;
            }
        }

        /// <summary>
        /// Only hides; updatePanelsAccordingToLinkedRdbSelection shows these controls again when
        /// HasStarlightOption is true.
        /// </summary>
        private void updateStarLightPanelsVisibility()
        {
            if (!HasStarlightOption)
            {
                lblStarLightTime.Hide();
                dateTimePicker2.Hide();
                checkBoxStarLightFollowsMotion.Hide();
            }
        }

        /// <summary>
        /// Own-detector mode shows the editing controls (the starlight ones only with the option)
        /// and hides the link combo; linked mode shows only the combo.
        /// </summary>
        private void updatePanelsAccordingToLinkedRdbSelection()
        {
            if (rdbMotionDetector.Checked)
            {
                if (HasStarlightOption)
                {
                    lblStarLightTime.Show();
                    dateTimePicker2.Show();
                    checkBoxStarLightFollowsMotion.Show();
                }

                lblTime.Show();
                fncSelector1.Show();
                pnlExtraCondition.Show();
                btnExtraCondition.Show();
                dateTimePicker1.Show();
                dudLight.Show();
                lblLightLevel.Show();
                cmbLinkedToInterface.Hide();
            }
            else
            {
                lblTime.Hide();
                fncSelector1.Hide();
                pnlExtraCondition.Hide();
                btnExtraCondition.Hide();
                checkBoxStarLightFollowsMotion.Hide();
                lblStarLightTime.Hide();
                dateTimePicker1.Hide();
                lblLightLevel.Hide();
                dudLight.Hide();
                dateTimePicker2.Hide();
                cmbLinkedToInterface.Show();
            }
        }

        /// <summary>
        /// Any selection other than the None entry sets RequiresLightSensor to true.
        /// </summary>
        private void dudLight_SelectedItemChanged(object sender, EventArgs e)
        {
            RequiresLightSensor = dudLight.SelectedItem != _none;
        }

        #region Events

        /// <summary>
        /// Raised when a function selector asks for a new device; the returned device goes back to
        /// that selector.
        /// </summary>
        public event FncSelectorNewHandler New_Button_Clicked;

        /// <summary>
        /// Raised when a function selector asks to edit a device; the returned device goes back to
        /// that selector.
        /// </summary>
        public event FncSelectorEditHandler Edit_Button_Clicked;

        public event PropertyChangedEventHandler PropertyChanged;

        #endregion Events

        #region Component Designer generated code

        /// <summary>
        /// Designer container that owns the tooltip; Dispose releases it.
        /// </summary>
        private IContainer components;
        private TableLayoutPanel tableLayoutPanel1;
        private RadioButton rdbMotionDetector;
        private RadioButton rdbLinkWithOtherSense;
        private TTComboBox cmbLinkedToInterface;
        private GoodDomainUpDownCounter dudLight;
        private Label lblTime;
        private Label lblLightLevel;
        private ToolTip toolTip1;
        private Label lblStarLightTime;
        private DateTimePicker dateTimePicker2;
        private CheckBox checkBoxStarLightFollowsMotion;
        private DateTimePicker dateTimePicker1;
        private FncSelector fncSelector1;
        private Panel pnlExtraCondition;
        private Label lblExtraCondition;
        private Label lblExtraConditionType;
        private Button btnExtraCondition;

        /// <summary>
        /// Disposes the designer container, then the base UserControl.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Designer layout: places the controls in a table, applies localized text and layout from
        /// resources, and wires the CheckedChanged, SelectedItemChanged and Click handlers. Both
        /// bounds of dateTimePicker1 are set to midnight here, and the constructor widens them
        /// afterwards. dateTimePicker2 is allowed up to one month past MinDate. Tooltips stay up
        /// for 15000 ms and appear after 500 ms.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new Container();
            ComponentResourceManager resources = new ComponentResourceManager(typeof(AURUS_Motion_Detector));
            this.tableLayoutPanel1 = new TableLayoutPanel();
            this.fncSelector1 = new FncSelector();
            this.cmbLinkedToInterface = new TTComboBox();
            this.rdbLinkWithOtherSense = new RadioButton();
            this.rdbMotionDetector = new RadioButton();
            this.lblLightLevel = new Label();
            this.dateTimePicker1 = new DateTimePicker();
            this.dateTimePicker2 = new DateTimePicker();
            this.lblTime = new Label();
            this.checkBoxStarLightFollowsMotion = new CheckBox();
            this.dudLight = new GoodDomainUpDownCounter();
            this.lblStarLightTime = new Label();
            this.pnlExtraCondition = new Panel();
            this.lblExtraCondition = new Label();
            this.lblExtraConditionType = new Label();
            this.btnExtraCondition = new Button();
            this.toolTip1 = new ToolTip(this.components);
            this.tableLayoutPanel1.SuspendLayout();
            this.pnlExtraCondition.SuspendLayout();
            this.SuspendLayout();

            resources.ApplyResources(this.tableLayoutPanel1, "tableLayoutPanel1");
            this.tableLayoutPanel1.Controls.Add(this.fncSelector1, 1, 3);
            this.tableLayoutPanel1.Controls.Add(this.cmbLinkedToInterface, 1, 2);
            this.tableLayoutPanel1.Controls.Add(this.rdbLinkWithOtherSense, 0, 1);
            this.tableLayoutPanel1.Controls.Add(this.rdbMotionDetector, 0, 0);
            this.tableLayoutPanel1.Controls.Add(this.lblLightLevel, 1, 6);
            this.tableLayoutPanel1.Controls.Add(this.dateTimePicker1, 2, 5);
            this.tableLayoutPanel1.Controls.Add(this.dateTimePicker2, 2, 9);
            this.tableLayoutPanel1.Controls.Add(this.lblTime, 1, 5);
            this.tableLayoutPanel1.Controls.Add(this.checkBoxStarLightFollowsMotion, 1, 8);
            this.tableLayoutPanel1.Controls.Add(this.dudLight, 2, 6);
            this.tableLayoutPanel1.Controls.Add(this.lblStarLightTime, 1, 9);
            this.tableLayoutPanel1.Controls.Add(this.pnlExtraCondition, 1, 7);
            this.tableLayoutPanel1.Name = "tableLayoutPanel1";

            resources.ApplyResources(this.fncSelector1, "fncSelector1");
            this.fncSelector1.ColorVisible = true;
            this.fncSelector1.DelayVisible = false;
            this.fncSelector1.FadeEnabled = false;
            this.fncSelector1.FncSelectorMode = FncSelectorMode.LightSensor;
            this.fncSelector1.Function = null;
            this.fncSelector1.InputSource = default(InputSource);
            this.fncSelector1.LayOut = "Service";
            this.fncSelector1.LevelVisible = false;
            this.fncSelector1.Name = "fncSelector1";
            this.fncSelector1.ParentDevice = null;
            this.fncSelector1.RequiredCondition = null;
            this.tableLayoutPanel1.SetRowSpan(this.fncSelector1, 2);
            this.toolTip1.SetToolTip(this.fncSelector1, resources.GetString("fncSelector1.ToolTip"));
            this.fncSelector1.ValidDevices = null;

            this.tableLayoutPanel1.SetColumnSpan(this.cmbLinkedToInterface, 2);
            resources.ApplyResources(this.cmbLinkedToInterface, "cmbLinkedToInterface");
            this.cmbLinkedToInterface.DropDownStyle = ComboBoxStyle.DropDownList;
            this.cmbLinkedToInterface.FormattingEnabled = true;
            this.cmbLinkedToInterface.Name = "cmbLinkedToInterface";
            this.cmbLinkedToInterface.SelectedItem = null;
            this.cmbLinkedToInterface.SelectedKey = -1;
            this.toolTip1.SetToolTip(this.cmbLinkedToInterface, resources.GetString("cmbLinkedToInterface.ToolTip"));

            resources.ApplyResources(this.rdbLinkWithOtherSense, "rdbLinkWithOtherSense");
            this.tableLayoutPanel1.SetColumnSpan(this.rdbLinkWithOtherSense, 2);
            this.rdbLinkWithOtherSense.Name = "rdbLinkWithOtherSense";
            this.rdbLinkWithOtherSense.TabStop = true;
            this.toolTip1.SetToolTip(this.rdbLinkWithOtherSense, resources.GetString("rdbLinkWithOtherSense.ToolTip"));
            this.rdbLinkWithOtherSense.UseVisualStyleBackColor = true;

            resources.ApplyResources(this.rdbMotionDetector, "rdbMotionDetector");
            this.tableLayoutPanel1.SetColumnSpan(this.rdbMotionDetector, 2);
            this.rdbMotionDetector.Name = "rdbMotionDetector";
            this.rdbMotionDetector.TabStop = true;
            this.toolTip1.SetToolTip(this.rdbMotionDetector, resources.GetString("rdbMotionDetector.ToolTip"));
            this.rdbMotionDetector.UseVisualStyleBackColor = true;
            this.rdbMotionDetector.CheckedChanged += new EventHandler(this.rdbMotionDetector_CheckedChanged);

            resources.ApplyResources(this.lblLightLevel, "lblLightLevel");
            this.lblLightLevel.Name = "lblLightLevel";

            resources.ApplyResources(this.dateTimePicker1, "dateTimePicker1");
            this.dateTimePicker1.Format = DateTimePickerFormat.Custom;
            this.dateTimePicker1.MaxDate = new DateTime(2000, 1, 1, 0, 0, 0, 0);
            this.dateTimePicker1.MinDate = new DateTime(2000, 1, 1, 0, 0, 0, 0);
            this.dateTimePicker1.Name = "dateTimePicker1";
            this.dateTimePicker1.ShowUpDown = true;
            this.toolTip1.SetToolTip(this.dateTimePicker1, resources.GetString("dateTimePicker1.ToolTip"));
            this.dateTimePicker1.Value = new DateTime(2000, 1, 1, 0, 0, 0, 0);

            resources.ApplyResources(this.dateTimePicker2, "dateTimePicker2");
            this.dateTimePicker2.Format = DateTimePickerFormat.Custom;
            this.dateTimePicker2.MaxDate = new DateTime(2000, 2, 1, 0, 0, 0, 0);
            this.dateTimePicker2.MinDate = new DateTime(2000, 1, 1, 0, 0, 0, 0);
            this.dateTimePicker2.Name = "dateTimePicker2";
            this.dateTimePicker2.ShowUpDown = true;
            this.toolTip1.SetToolTip(this.dateTimePicker2, resources.GetString("dateTimePicker2.ToolTip"));
            this.dateTimePicker2.Value = new DateTime(2000, 1, 1, 0, 0, 0, 0);

            resources.ApplyResources(this.lblTime, "lblTime");
            this.lblTime.Name = "lblTime";

            resources.ApplyResources(this.checkBoxStarLightFollowsMotion, "checkBoxStarLightFollowsMotion");
            this.checkBoxStarLightFollowsMotion.Name = "checkBoxStarLightFollowsMotion";
            this.checkBoxStarLightFollowsMotion.UseVisualStyleBackColor = true;
            this.checkBoxStarLightFollowsMotion.CheckedChanged += new EventHandler(this.checkBoxStarLightFollowsMotion_CheckedChanged);

            resources.ApplyResources(this.dudLight, "dudLight");
            this.dudLight.LinkEnteredTextWithIndex = false;
            this.dudLight.LinkEnteredTextWithItem = false;
            this.dudLight.Name = "dudLight";
            this.toolTip1.SetToolTip(this.dudLight, resources.GetString("dudLight.ToolTip"));
            this.dudLight.SelectedItemChanged += new EventHandler(this.dudLight_SelectedItemChanged);

            resources.ApplyResources(this.lblStarLightTime, "lblStarLightTime");
            this.lblStarLightTime.Name = "lblStarLightTime";

            this.pnlExtraCondition.Controls.Add(this.btnExtraCondition);
            this.pnlExtraCondition.Controls.Add(this.lblExtraConditionType);
            this.pnlExtraCondition.Controls.Add(this.lblExtraCondition);
            resources.ApplyResources(this.pnlExtraCondition, "pnlExtraCondition");
            this.tableLayoutPanel1.SetColumnSpan(this.pnlExtraCondition, 2);
            this.pnlExtraCondition.Name = "pnlExtraCondition";

            resources.ApplyResources(this.lblExtraConditionType, "lblExtraConditionType");
            this.lblExtraConditionType.Name = "lblExtraConditionType";

            resources.ApplyResources(this.lblExtraCondition, "lblExtraCondition");
            this.lblExtraCondition.Name = "lblExtraCondition";

            resources.ApplyResources(this.btnExtraCondition, "btnExtraCondition");
            this.btnExtraCondition.Name = "btnExtraCondition";
            this.toolTip1.SetToolTip(this.btnExtraCondition, resources.GetString("btnExtraCondition.ToolTip"));
            this.btnExtraCondition.UseVisualStyleBackColor = true;
            this.btnExtraCondition.Click += new EventHandler(this.btnExtraCondition_Click);

            this.toolTip1.AutoPopDelay = 15000;
            this.toolTip1.InitialDelay = 500;
            this.toolTip1.ReshowDelay = 100;

            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = AutoScaleMode.Font;
            this.Controls.Add(this.tableLayoutPanel1);
            this.Name = "AURUS_Motion_Detector";
            this.pnlExtraCondition.ResumeLayout(false);
            this.pnlExtraCondition.PerformLayout();
            this.tableLayoutPanel1.ResumeLayout(false);
            this.tableLayoutPanel1.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        #endregion
    }
}
