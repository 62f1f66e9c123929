/*
 * Builds, sizes and labels the input buttons shown in the interface group box, and tracks which
 * input (switch, sensor, audio/logic value or external sensor) is selected on the form. Each
 * button made by MakeButton stores its zero-based position in Tag. Its click handler passes that
 * Tag to SetActiveInput, which unhighlights the old input using mInputNr and mInputType,
 * highlights the new one, and calls btnClicked. btnClicked stores the new mInputNr and mInputType
 * and loads the data for that input. For Opus interfaces, a checked list of derived consumption,
 * injection, gas and water values is rebuilt for each input index, and its check boxes write the
 * Room lists of the matching sensors.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using System.Drawing;
using be.cyladex.nbtbase.forms.gui;
using be.cyladex.nbtbase.classes;
using be.cyladex.nbtbase.constants;
using be.cyladex.nbtbase.usercontrols;
using be.cyladex.nbtfile.doip;
using be.cyladex.nbtfile.doip.interfaces;
using be.cyladex.nbtbase.WorkspaceContext;
using be.cyladex.nbtbase.Classes;

namespace be.cyladex.nbtbase.forms
{
    public partial class FormInputDef : Form
    {
        /// <summary>
        /// Labels the buttons from start to end inclusive with nr + i. For example, start 0, end 3
        /// and nr 1 give "1" to "4". Both bounds must be valid list positions, or the indexer
        /// throws.
        /// </summary>
        private void SetButtonNumber(List<Button> list, int start, int end, int nr)
        {
            for (int i = start; i <= end; i++)
            {
                list[i].Text = (nr + i).ToString();
            }
        }

        /// <summary>
        /// Gives every button a new font with the same family at the new size. This constructor
        /// makes a regular-style font, so any bold selection style on a button is dropped as well.
        /// </summary>
        private void SetButtonFontSize(List<Button> list, float fontSize)
        {
            foreach (Button b in list)
            {
                b.Font = new Font(b.Font.FontFamily, fontSize);
            }
        }

        /// <summary>
        /// Sets the same image on buttons start to end inclusive. The try sits inside the loop, so
        /// a failing index is skipped and the loop goes on with the next one.
        /// </summary>
        private void SetButtonImage(List<Button> list, int start, int end, Image img)
        {
            for (int i = start; i <= end; i++)
            {
                try
                {
                    list[i].Image = img;
                }
                catch (Exception)
                {
                }
            }
        }

        private void SetSwitchButtonSize(int w, int h)
        {
            SetButtonSize(w, h, mSwitchButtons);
        }

        private void SetSenorButtonSize(int w, int h)
        {
            SetButtonSize(w, h, mSensorButtons);
        }

        /// <summary>
        /// w and h are in a 320-unit design space. They are scaled to the current picture size
        /// first, so every button in the list gets the same scaled size.
        /// </summary>
        private void SetButtonSize(int w, int h, List<Button> list)
        {
            w = GetWidth(w);
            h = GetHeigth(h);

            foreach (Button b in list)
            {
                b.Size = new Size(w, h);
            }
        }

        /// <summary>
        /// Scales h from the 320-unit reference to picInterface.Height with Math.Round. For
        /// example, a picture height of 480 and h 40 give 480 * 40 / 320 = 60.
        /// </summary>
        private int GetHeigth(int h)
        {
            return (int)Math.Round((double)picInterface.Height * h / 320);
        }

        /// <summary>
        /// Width version of the same scaling: a picture width of 640 and w 50 give 640 * 50 / 320 =
        /// 100.
        /// </summary>
        private int GetWidth(int w)
        {
            return (int)Math.Round((double)picInterface.Width * w / 320);
        }

        private void MakeSensorButtons(int count)
        {
            MakeButton(count, mSensorButtons, BtnSensor_Click);
        }

        private void MakeSwitchButtons(int count)
        {
            MakeButton(count, mSwitchButtons, BtnSwitch_Click);
        }

        /// <summary>
        /// Appends count flat white buttons to list and to grbTypeInterface, all using the same
        /// click handler. The text shows the position one-based and Tag keeps it zero-based. Tag
        /// restarts at 0 on each call, so it matches the list position only when the list was empty
        /// beforehand, as it is after ClearButtons.
        /// </summary>
        private void MakeButton(int count, List<Button> list, EventHandler fnc)
        {
            for (int i = 0; i < count; i++)
            {
                Button btn = new Button();
                btn.FlatStyle = FlatStyle.Flat;
                btn.BackColor = Color.White;
                btn.FlatAppearance.BorderColor = SystemColors.ControlText;
                btn.ForeColor = SystemColors.ControlText;
                btn.Text = (i + 1).ToString();
                btn.Click += fnc;
                btn.TextImageRelation = TextImageRelation.ImageAboveText;
                // Click handlers read this boxed int back as the input index passed to
                // SetActiveInput.
                btn.Tag = i;

                list.Add(btn);

                grbTypeInterface.Controls.Add(btn);
                // Puts the new button on top of the controls already in the group box so it stays
                // visible and clickable.
                btn.BringToFront();
            }
        }

        /// <summary>
        /// Disposes any earlier sense button and places a new one at the given spot in the group
        /// box. Its Tag of 8 is the index BtnMotionSense_Click forwards, except for ceiling and
        /// radius sensor interfaces, which use 0.
        /// </summary>
        private void MakeAurusSenseBtn(int x, int y, int width, int height)
        {
            if (aurusSenseSensorBtn != null)
            {
                aurusSenseSensorBtn.Dispose();
            }

            aurusSenseSensorBtn = new AurusSenseSensorBtn();
            aurusSenseSensorBtn.Width = width;
            aurusSenseSensorBtn.Height = height;
            aurusSenseSensorBtn.Location = new Point(x, y);
            aurusSenseSensorBtn.BackColor = Color.Transparent;
            aurusSenseSensorBtn.ID = "Aurus Sense btn";
            aurusSenseSensorBtn.Tag = 8;
            // Hooked to MouseClick, not Click, so BtnMotionSense_Click gets this control as
            // sender.
            aurusSenseSensorBtn.MouseClick += BtnMotionSense_Click;

            grbTypeInterface.Controls.Add(aurusSenseSensorBtn);
            aurusSenseSensorBtn.BringToFront();
        }

        /// <summary>
        /// Takes the switch, audio and sensor buttons out of the group box and empties the three
        /// lists. The buttons are not disposed here, and aurusSenseSensorBtn is left in place.
        /// </summary>
        private void ClearButtons()
        {
            for (int i = 0; i < mSwitchButtons.Count; i++)
            {
                grbTypeInterface.Controls.Remove(mSwitchButtons[i]);
            }

            for (int i = 0; i < mAudioButtons.Count; i++)
            {
                grbTypeInterface.Controls.Remove(mAudioButtons[i]);
            }


            for (int i = 0; i < mSensorButtons.Count; i++)
            {
                grbTypeInterface.Controls.Remove(mSensorButtons[i]);
            }

            mSensorButtons.Clear();
            mAudioButtons.Clear();
            mSwitchButtons.Clear();
        }

        /// <summary>
        /// Clears CurrentSensor, records the clicked button and hides the Opus group for Opus
        /// interfaces. It then selects the button's Tag as a plain button input.
        /// </summary>
        private void BtnSwitch_Click(object sender, EventArgs e)
        {
            CurrentSensor = null;
            ActiveButton = (Button)sender;

            int selLogicIndex = ((CmbObject)cmbInterfaces.SelectedItem).Index;

            if (InputInterface.Kind == Interfaces.Opus)
            {
                grbOpus.Visible = false;
            }

            SetActiveInput((int)((Button)sender).Tag, DefForm.eBtns);
        }

        /// <summary>
        /// Passes the Tag as both index and realIndex, so for Opus interfaces the checked list
        /// entry with that same index is selected at the end of SetActiveInput.
        /// </summary>
        private void BtnSensor_Click(object sender, EventArgs e)
        {
            ActiveButton = (Button)sender;
            SetActiveInput((int)((Button)sender).Tag, DefForm.eSensor, sender, (int)((Button)sender).Tag);
        }

        /// <summary>
        /// Also runs from the sense button's MouseClick, and that control is not a Button, so
        /// ActiveButton is set only when the sender really is a Button.
        /// </summary>
        private void BtnMotionSense_Click(object sender, EventArgs e)
        {
            CurrentSensor = null;

            if(sender is Button)
                ActiveButton = (Button)sender;

            // Ceiling and radius sensor interfaces always select button input 0, whatever Tag the
            // sender holds.
            if (this.InputInterface is CEILING_SENSOR_Interface || this.InputInterface is RADIUS_Interface)
            {
                SetActiveInput(0, DefForm.eBtns);
                return;
            }

           SetActiveInput((int)((AurusSenseSensorBtn)sender).Tag, DefForm.eBtns);
        }

        /// <summary>
        /// Does nothing when the same index and type are already active. Otherwise the order is:
        /// handle the external HVAC shortcut, turn pulse-counter inputs into sensor inputs, rebuild
        /// the Opus checked list, unhighlight the old input, highlight the new one, and call
        /// btnClicked. Opus and ModBus fields are filled last, because they rely on the state
        /// btnClicked has just stored.
        /// </summary>
        public void SetActiveInput(int index, DefForm inputType, object sender = null, int realIndex = -1)
        {
            if (mInputNr == index && mInputType == inputType)
            {
                return;
            }

            // External HVAC interfaces store the state here and only move the list box selection
            // to the item whose Index equals the new index. No highlighting happens and btnClicked
            // is never called. If no item matches, the list box selection is left unchanged.
            if (InputInterface.IsExternalHvacInterface())
            {
                mInputNr = index;
                mInputType = inputType;

                // select the correct sensor in the list
                for (int i = 0; i < lsbExternalSensors.Items.Count; i++)
                {
                    CmbObject item = (CmbObject)lsbExternalSensors.Items[i];

                    if (item.Index == mInputNr)
                    {
                        lsbExternalSensors.SelectedIndex = i;
                        return;
                    }
                }

                return;
            }
            // A digital input set up as a pulse counter is treated as a sensor even when it was
            // clicked through a switch button.
            if (InputInterface.DigitalInputUsedAsPulseCounter(index))
            {
                inputType = DefForm.eSensor;
            }

            // A button input only hides the checked list. Any other known type rebuilds it for the
            // group that starts at index 0, 4, 6 or 8. Other indices leave the list empty.
            if(InputInterface.Kind==Interfaces.Opus && inputType != DefForm.UNKNOWN)
            {
                if (inputType == DefForm.eBtns)
                {
                    _checkedListP1.Visible = false;
                }
                else
                {
                    _checkedListP1.Visible = false;
                    _checkedListP1.Items.Clear();
                    // Index 0 yields items 0 to 3 and index 4 yields items 4 and 5. Index 6 yields
                    // items 6 and 7, and index 8 yields items 8 and 9.
                    switch (index)
                    {
                        case 0:
                            // The first item of each group is added as Indeterminate. The others
                            // are checked only when a sensor exists at that key and has at least
                            // one room; the && stops before the indexer when the key is missing.
                            _checkedListP1.Items.Add(
                                new ResourceCmbObjectT<ResourceKeyWrapper>(0, "Consumption RT",
                                    new ResourceKeyWrapper("be.cyladex.resources.Resources.InputDefForm",
                                        "ConsumptionRealTimeShort.Text"),
                                    ProsoftWorkspaceContext.Current.TranslationResourceService), CheckState.Indeterminate);

                            _checkedListP1.Items.Add(
                                new ResourceCmbObjectT<ResourceKeyWrapper>(1, "Consumption Total",
                                    new ResourceKeyWrapper("be.cyladex.resources.Resources.InputDefForm",
                                        "ConsumptionTotal.Text"),
                                    ProsoftWorkspaceContext.Current.TranslationResourceService),
                                InputInterface.Sensors.ContainsKey(1)
                                && ((TTSortedList<int, TTSensor>)InputInterface.Sensors)[1].Room.Any());
                            _checkedListP1.Items.Add(
                                new ResourceCmbObjectT<ResourceKeyWrapper>(2, "Consumption Quarterly",
                                    new ResourceKeyWrapper("be.cyladex.resources.Resources.InputDefForm",
                                        "ConsumptionQuarterly.Text"),
                                    ProsoftWorkspaceContext.Current.TranslationResourceService),
                                InputInterface.Sensors.ContainsKey(2)
                                && ((TTSortedList<int, TTSensor>)InputInterface.Sensors)[2].Room.Any());
                            _checkedListP1.Items.Add(
                                new ResourceCmbObjectT<ResourceKeyWrapper>(3, "Consumption Average Monthly Peak",
                                    new ResourceKeyWrapper("be.cyladex.resources.Resources.InputDefForm",
                                        "ConsumptionMonthlyPeak.Text"),
                                    ProsoftWorkspaceContext.Current.TranslationResourceService),
                                InputInterface.Sensors.ContainsKey(3)
                                && ((TTSortedList<int, TTSensor>)InputInterface.Sensors)[3].Room.Any());
                            break;
                        case 4:
                            _checkedListP1.Items.Add(
                                new ResourceCmbObjectT<ResourceKeyWrapper>(4, "Injection RT",
                                    new ResourceKeyWrapper("be.cyladex.resources.Resources.InputDefForm",
                                        "InjectionRealTimeShort.Text"),
                                    ProsoftWorkspaceContext.Current.TranslationResourceService), CheckState.Indeterminate);
                            _checkedListP1.Items.Add(
                                new ResourceCmbObjectT<ResourceKeyWrapper>(5, "Injection Total",
                                    new ResourceKeyWrapper("be.cyladex.resources.Resources.InputDefForm",
                                        "InjectionTotal.Text"),
                                    ProsoftWorkspaceContext.Current.TranslationResourceService),
                                InputInterface.Sensors.ContainsKey(5)
                                && ((TTSortedList<int, TTSensor>)InputInterface.Sensors)[5].Room.Any());
                            break;
                        case 6:
                            _checkedListP1.Items.Add(
                                new ResourceCmbObjectT<ResourceKeyWrapper>(6, "Gas RT",
                                    new ResourceKeyWrapper("be.cyladex.resources.Resources.InputDefForm",
                                        "GasQuarterly.Text"),
                                    ProsoftWorkspaceContext.Current.TranslationResourceService), CheckState.Indeterminate);
                            _checkedListP1.Items.Add(
                                new ResourceCmbObjectT<ResourceKeyWrapper>(7, "Gas Total",
                                    new ResourceKeyWrapper("be.cyladex.resources.Resources.InputDefForm",
                                        "GasTotal.Text"),
                                    ProsoftWorkspaceContext.Current.TranslationResourceService),
                                InputInterface.Sensors.ContainsKey(7)
                                && ((TTSortedList<int, TTSensor>)InputInterface.Sensors)[7].Room.Any());
                            break;
                        case 8:
                            _checkedListP1.Items.Add(
                                new ResourceCmbObjectT<ResourceKeyWrapper>(8, "Water RT",
                                    new ResourceKeyWrapper("be.cyladex.resources.Resources.InputDefForm",
                                        "WaterQuarterly.Text"),
                                    ProsoftWorkspaceContext.Current.TranslationResourceService), CheckState.Indeterminate);
                            _checkedListP1.Items.Add(
                                new ResourceCmbObjectT<ResourceKeyWrapper>(9, "Water Total",
                                    new ResourceKeyWrapper("be.cyladex.resources.Resources.InputDefForm",
                                        "WaterTotal.Text"),
                                    ProsoftWorkspaceContext.Current.TranslationResourceService),
                                InputInterface.Sensors.ContainsKey(9)
                                && ((TTSortedList<int, TTSensor>)InputInterface.Sensors)[9].Room.Any());
                            break;
                    }
                    // The list is added to the properties panel but stays hidden. btnClicked makes
                    // it visible only when a current sensor is found.
                    pnlInputProperties.Controls.Add(_checkedListP1);
                    _checkedListP1.BringToFront();
                }
            }

            // deselect previous active button/sensor
            switch (mInputType)
            {
                // mInputNr and mInputType still hold the previous selection here, because
                // btnClicked overwrites them later. Any type not listed falls to the default and
                // unhighlights a switch button.
                case DefForm.eSensor:
                    SetButtonSelectedState(mSensorButtons, mInputNr, false);
                    break;
                case DefForm.eLogicValueOnly:
                    SetButtonSelectedState(mAudioButtons, mInputNr, false);
                    break;
                // For external sensors, the new index is stored right away and used as a list box
                // position. The list box is filled first if it is empty, and the index must be a
                // valid position in it.
                case DefForm.eExternalSensor:
                    // fill the listbox
                    mInputNr = index;

                    // select sensor
                    if (lsbExternalSensors.Items.Count > 0)
                    {
                        lsbExternalSensors.SelectedIndex = mInputNr;
                    }
                    else
                    {
                        FillLsbExternalSensors();
                        lsbExternalSensors.SelectedIndex = mInputNr;
                    }
                    break;
                default:
                    SetButtonSelectedState(mSwitchButtons, mInputNr, false);
                    break;
            }

            // select new active button/sensor
            switch (inputType)
            {
                case DefForm.eSensor:
                    // A sensor selection switches the property panels with only the second flag
                    // set before highlighting the sensor button.
                    SetInputPropertiesPanelsVisibility(false, true, false);
                    SetButtonSelectedState(mSensorButtons, index, true);
                    break;
                case DefForm.eLogicValueOnly:
                    SetButtonSelectedState(mAudioButtons, index, true);
                    break;
                default:
                    // Card input interfaces use the eight-flag overload with only the first flag
                    // set. All other interfaces use the default flags.
                    if (this.InputInterface is CardInputInterface)
                    {
                        SetInputPropertiesPanelsVisibility(true, false, false, false, false, false, false, false);
                    }
                    else
                    {
                        SetInputPropertiesPanelsVisibility();
                    }

                    // Highlights a switch button only when one exists at index. GV2G3 index 8 and
                    // GV1 index 0 go to SetButtonSelectedState anyway, which then falls back to
                    // the sense button.
                    if (mSwitchButtons.Count > index)
                    {
                        // enabling tab with the correct page for the aurus oled
                        if (this.InputInterface is AURUS_OLED_Interface)
                        {
                            // The OLED tabs hold eight buttons each, so index 13 gives tab 1.
                            // InitForm is true only while the tab is switched and its handler is
                            // called explicitly with null arguments.
                            int q = index / 8;
                            if (this.tbcAurusOLED.SelectedIndex != q)
                            {
                                InitForm = true;
                                this.tbcAurusOLED.SelectedIndex = q;
                                this.tbcAurusOLED_SelectedIndexChanged(null, null);
                                InitForm = false;
                            }
                        }

                        SetButtonSelectedState(mSwitchButtons, index, true);
                    }
                    else if (InputInterface.Kind == Interfaces.GV2G3 && index == 8)
                    {
                        SetButtonSelectedState(mSwitchButtons, index, true);
                    }
                    else if (InputInterface.Kind == Interfaces.GV1 || InputInterface.Kind == Interfaces.GV1_OC)
                    {
                        if (index == 0)
                        {
                            SetButtonSelectedState(mSwitchButtons, index, true);
                        }
                    }
                    break;
            }

            // mInputNr and mInputType have not been updated on these paths, so btnClicked's own
            // early-return check lets it run and store the new selection.
            btnClicked(index, inputType, sender);

            // Selects the checked list entry whose Index equals realIndex. With the default of -1
            // no entry matches, so FirstOrDefault gives null and nothing is selected.
            if (InputInterface.Kind == Interfaces.Opus)
            {
                int UniqueValue = realIndex;
                _checkedListP1.SelectedItem =
                    _checkedListP1.Items.OfType<ResourceCmbObjectT<ResourceKeyWrapper>>().Where(x => x.Index == UniqueValue)
                        .FirstOrDefault();
            }
            else if (InputInterface is ModBusInterface mb && mb.TypeOfModbusInterface != ModBusInterface.ModBusInterfaceType.SSH)
            {
                if(mb.TypeOfModbusInterface == ModBusInterface.ModBusInterfaceType.CombinedPower)
                {
                    txbCPConnectorName.Text = mb.getCPConnector(index).Name;
                }
                else
                {
                    txbCPConnectorName.Text = mb.Name;
                }

                if (mb.TypeOfModbusInterface == ModBusInterface.ModBusInterfaceType.CombinedPower)
                {
                    cmbPowerPhases.SelectedKey = (int)mb.getCPConnector(index).PowerPhase;
                }
            }
        }

        /// <summary>
        /// Acts only when the selected row is neither missing nor the first row. The checked item
        /// maps to sensor mInputNr + e.Index; for example, mInputNr 4 and e.Index 1 give sensor 5.
        /// Checking copies the rooms of that sensor's master, given by MasterIndexOnInterface, or
        /// sets the single room 0 when the master has none. Unchecking clears the rooms.
        /// </summary>
        private void CheckedListP1_ItemCheck(object sender, ItemCheckEventArgs e)
        {
            if (_checkedListP1.SelectedIndex != -1 && _checkedListP1.SelectedIndex != 0)
            {
                //-1 = deselect all items;
                //0 ="Consumption RT";
                int relativeIndex = mInputNr + e.Index;
                if (e.NewValue == CheckState.Checked)
                {
                    if (InputInterface.Sensors.ContainsKey(relativeIndex))
                    {
                        TTSensor realInputTTSensor = ((TTSortedList<int, TTSensor>)InputInterface.Sensors)[relativeIndex];
                        TTSensor rtTTSensor = ((TTSortedList<int, TTSensor>)InputInterface.Sensors)[realInputTTSensor.MasterIndexOnInterface];
                        if (rtTTSensor.Room.Any())
                        {
                            // ToList gives the sensor its own copy, so later changes to either
                            // Room list do not reach the other.
                            realInputTTSensor.Room = rtTTSensor.Room.ToList();
                        }
                        else
                        {
                            realInputTTSensor.Room.Clear();
                            realInputTTSensor.Room.Add(0);
                        }
                    }
                }
                else
                {
                    if (InputInterface.Sensors.ContainsKey(relativeIndex))
                    {
                        TTSensor ttSensor = ((TTSortedList<int, TTSensor>)InputInterface.Sensors)[relativeIndex];
                        ttSensor.Room.Clear();
                    }
                }
            }

            // While the first row is selected, any check change is undone by putting back the
            // current value. This applies whichever item was clicked, since the test uses
            // SelectedIndex and not e.Index.
            if (_checkedListP1.SelectedIndex == -1 || _checkedListP1.SelectedIndex == 0)
            {
                if (_checkedListP1.SelectedIndex == 0)
                {
                    e.NewValue = e.CurrentValue;
                }
                return;
            }
        }
        /// <summary>
        /// Highlights or unhighlights one button. An empty list on a GV1 interface with index 0
        /// maps to the sense button. A valid index styles that list button and, when selecting,
        /// makes it ActiveButton. Any other index falls back to the sense button, which is redrawn
        /// only when its state really changes.
        /// </summary>
        private void SetButtonSelectedState(List<Button> list, int index, bool selected)
        {
            try
            {
                if (list.Count == 0 && (InputInterface.Kind == Interfaces.GV1 || InputInterface.Kind == Interfaces.GV1_OC))
                {
                    if (index == 0)
                    {
                        if (aurusSenseSensorBtn.IsSelected != selected)
                        {
                            aurusSenseSensorBtn.IsSelected = selected;
                            aurusSenseSensorBtn.Refresh();
                        }
                        return;
                    }
                }
                if (list.Count > index)
                {
                    if (selected)
                    {
                        list[index].BackColor = Color.Yellow;
                        list[index].FlatAppearance.BorderSize = 2;
                        // This Font constructor replaces the whole style, so selected buttons
                        // become bold only and deselected ones become regular.
                        list[index].Font = new Font(list[index].Font, FontStyle.Bold);
                        ActiveButton = list[index];
                    }
                    else
                    {
                        list[index].BackColor = Color.White;
                        list[index].FlatAppearance.BorderSize = 1;
                        list[index].Font = new Font(list[index].Font, FontStyle.Regular);
                    }
                }
                else
                {
                    if (aurusSenseSensorBtn != null && aurusSenseSensorBtn.IsSelected != selected)
                    {
                        aurusSenseSensorBtn.IsSelected = selected;
                        aurusSenseSensorBtn.Refresh();
                    }
                }
            }
            catch (Exception) { } //exception occurs when still initializing and button doesn't exist yet
        }

        /// <summary>
        /// Stores the new selection and loads its data. mButtonChanged is true while loading and is
        /// reset at the end. The early return means re-selecting the current input reloads nothing.
        /// </summary>
        private void btnClicked(int index, DefForm inputType, object sender = null)
        {
            if (mInputNr == index && mInputType == inputType)
            {
                return;
            }

            mButtonChanged = true;

            if (inputType == DefForm.eBtns || inputType == DefForm.eSwitchOutput || inputType == DefForm.eAccessControl)
            {
                // Runs before mInputNr and mInputType are overwritten, so it works on the input
                // being left, not the new one.
                CheckFunctionSets();
            }

            mInputNr = index;
            mInputType = inputType;

            int selLogicIndex = ((CmbObject)cmbInterfaces.SelectedItem).Index;

            if (inputType == DefForm.eBtns || inputType == DefForm.eSwitchOutput || inputType == DefForm.eAccessControl)
            {
                // Button-like inputs load options, function sets and switch data in this order.
                // Each step reads the newly stored mInputNr.
                SetButtonOptions();
                FillFunctionData();
                FillSwitchData(mInputNr);
            }
            else if (inputType == DefForm.eLogicValueOnly)
            {
                ToonDataAudio();
            }

            // For sensors, GetCurrentSensor decides what is shown. When a sensor exists, its type
            // is selected in the combo. Opus and non-CombinedPower ModBus interfaces hide
            // compensation and show the checked list; other interfaces enable compensation. When
            // no sensor exists, type entry 0 is chosen, the name field is disabled and
            // compensation is hidden.
            if (inputType == DefForm.eSensor)
            {
                InitializeSensorVisuals();
                CurrentSensor = GetCurrentSensor();
                if (CurrentSensor != null)
                {
                    cmbSensorType.SelectedItem = cmbSensorType.Items.OfType<CmbObject>().FirstOrDefault(x => CurrentSensor.GetSensType() == x.Index);
                    //don't show the compensation for opus input, because it's not relevant for input Power Sensor
                    if (InputInterface.Kind == Interfaces.Opus || (InputInterface.Kind == Interfaces.ModBus && ((ModBusInterface)InputInterface).TypeOfModbusInterface!=ModBusInterface.ModBusInterfaceType.CombinedPower))
                    {
                        txbSensorName.Enabled = true;
                        udCompensation.Visible = false;
                        _checkedListP1.Visible = true;
                    }
                    else
                    {
                        txbSensorName.Enabled = true;
                        udCompensation.Enabled = true;
                    }
                    ToonDataSensor();
                }
                else
                {
                    if (InputInterface.Kind == Interfaces.Opus || (InputInterface.Kind == Interfaces.ModBus && ((ModBusInterface)InputInterface).TypeOfModbusInterface != ModBusInterface.ModBusInterfaceType.CombinedPower))
                    {
                        _checkedListP1.Visible = false;
                        cmbSensorType.SelectedItem = cmbSensorType.Items.OfType<CmbObject>().FirstOrDefault(x => x.Index == 0);
                        txbSensorName.Enabled = false;
                        udCompensation.Visible = false;
                    }
                    else
                    {
                        cmbSensorType.SelectedItem = cmbSensorType.Items.OfType<CmbObject>().FirstOrDefault(x => x.Index == 0);
                        txbSensorName.Enabled = false;
                        udCompensation.Enabled = false;
                        udCompensation.Visible = false;
                    }
                }
            }

            // Runs for every input type once the per-type loading is done.
            FillTabsFunctions();

            mButtonChanged = false;
        }

        #region "BUTTON TAB"

        /// <summary>
        /// Access control interfaces look up the button by mInputNr in their own dictionary. Other
        /// interfaces use GetButtonForKey. A missing entry leaves button null, which fills both
        /// selectors with empty sets.
        /// </summary>
        private void FillFunctionData()
        {
            TTButton button = null;

            // access controls are looked up in their own list
            if (InputInterface.GetKind() == (int)Interfaces.ACCESS_CONTROL)
            {
                if (InputInterface.mAccesssControls.ContainsKey(mInputNr))
                {
                    button = InputInterface.mAccesssControls[mInputNr];
                }
            }
            else
            {
                button = InputInterface.GetButtonForKey(mInputNr);
            }

            FillFunctionData(button);

            // Set only after the selectors have been filled, so the filling above runs with the
            // flags' earlier values.
            dualFncSelectorButton.DataChangedByUser = true;
            dualFncSelectorExtra.DataChangedByUser = true;
        }

        /// <summary>
        /// Hides the Galaxy zone controls every time. The main selector gets the Kort and Lang sets
        /// and the extra selector gets ExtraShort and ExtraLong. A null button gives both selectors
        /// two fresh, empty sets instead.
        /// </summary>
        private void FillFunctionData(TTButton btn)
        {
            lblGalaxyZoneName.Visible = false;
            lblGalaxyZoneNr.Visible = false;
            cmbGalaxyZoneNr.Visible = false;
            txbGalaxyZoneName.Visible = false;

            if (btn == null)
            {
                FillFunctionDataToSelector(dualFncSelectorButton, new TTFncSet(), new TTFncSet());
                FillFunctionDataToSelector(dualFncSelectorExtra, new TTFncSet(), new TTFncSet());
                return;
            }

            FillFunctionDataToSelector(dualFncSelectorButton, btn.Kort, btn.Lang);
            FillFunctionDataToSelector(dualFncSelectorExtra, btn.ExtraShort, btn.ExtraLong);
        }

        #endregion
    }
}
