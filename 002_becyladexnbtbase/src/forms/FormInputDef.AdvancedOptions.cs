/*
 * Form logic for the advanced option panels of an input definition. Each control handler writes
 * its value straight into `InputInterface`, cast to the interface kind that option belongs to, and
 * returns early while `InitForm` is set so that filling the controls does not write values back.
 * The OLED tab methods keep `mSwitchButtons` (eight buttons per page) and `mInputNr` in step with
 * tab selection, tab dragging and orientation changes. The display-off timeout methods validate
 * typed text and then re-sync the combo box with the stored value. The radius sensor controls are
 * built in code and added to `flpFeedback`.
 */
namespace be.cyladex.nbtbase.forms
{
    using be.cyladex.nbtbase.classes;
    using be.cyladex.nbtbase.constants;
    using be.cyladex.nbtbase.Extensions;
using be.cyladex.nbtbase.oled;
    using be.cyladex.nbtbase.usercontrols;
    using be.cyladex.nbtbase.WorkspaceContext;
    using be.cyladex.nbtfile.doip;
    using be.cyladex.nbtfile.doip.Extensions;
    using be.cyladex.nbtfile.doip.interfaces;
    using System;
    using System.Collections.Generic;
    using System.Drawing;
    using System.Linq;
    using System.Windows.Forms;

    /// <summary>
    /// Summary description for FormInputDef.
    /// Formulier voor het instellen van een input
    /// </summary>
    public partial class FormInputDef : Form
    {

        /// <summary>
        /// what can the coupled button do?
        /// </summary>
        /// <returns>true => can be coupled</returns>
        private bool ButtonCanCouple()
        {
            // Down is checked first, and Up is looked at only when Down has no function or has a
            // `Load` of -1. If neither set qualifies, the result stays false.
            bool CanHaveCoupledButton = false;
            TTFncSet FncDown = InputInterface.GetFncSet(mInputNr, true);
            TTFncSet FncUp = InputInterface.GetFncSet(mInputNr, false);

            //Only check the funcsets whose actions have to trigger
            //  the coupled button to light up.

            if (FncDown.mFnc != 0
                 && FncDown.Load != -1)
            {
                // The device is looked up by the function set's source address. If no device is
                // found, the coupled button is refused outright rather than defaulting.
                TTDevice o = WorkspaceContext.ProsoftWorkspaceContext.Current.DoipTableManager.DoipTable.GetDevice<TTDevice>(FncDown.GetSourceAdres(), false);
                if (o == null)
                {
                    return false;
                }

                // The device decides from the set's action whether coupled OLED buttons can be
                // used.
                CanHaveCoupledButton = o.CanUseCoupledOledButtons(FncDown.Act, true);
            }
            else if (FncUp.mFnc != 0
                 && FncUp.Load != -1)
            {
                TTDevice o = WorkspaceContext.ProsoftWorkspaceContext.Current.DoipTableManager.DoipTable.GetDevice<TTDevice>(FncUp.GetSourceAdres(), false);
                if (o == null)
                {
                    return false;
                }

                CanHaveCoupledButton = o.CanUseCoupledOledButtons(FncUp.Act, true);
            }

            return CanHaveCoupledButton;
        }

        /// <summary>
        /// returns the Up or Down FncSet for the LCD coupled OLED button - all fields are copied directly except for
        /// function 30 - level 110/111 and 112/113 are swapped
        /// </summary>
        private TTFncSet GetCoupledLCDFncSet(TTFncSet fs)
        {
            // A separate `TTFncSet` is built from fs's fields, so adjusting `result.Lvl` below
            // leaves the caller's set untouched.
            TTFncSet result = new TTFncSet(fs.mFnc, fs.Load, fs.Centrale, fs.Act, fs.Lvl, fs.Opt);
            // Only function 30 is altered. Levels 110 and 111 are swapped, as are 112 and 113, so
            // an input at level 111 gives a result at level 110. Any other level is copied as is.
            if (fs.mFnc == 30)
            {
                if (fs.Lvl == 110)
                {
                    result.Lvl = 111;
                }
                else if (fs.Lvl == 111)
                {
                    result.Lvl = 110;
                }
                else if (fs.Lvl == 112)
                {
                    result.Lvl = 113;
                }
                else if (fs.Lvl == 113)
                {
                    result.Lvl = 112;
                }
            }
            return result;
        }


        #region OLED tab Control




        /// <summary>
        /// event handler for when a tab is selected
        /// </summary>
        private void tbcAurusOLED_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Skipped while a tab is being dragged; the drag handler reorders the buttons itself.
            if (tbcAurusOLED.mDragging)
            {
                return;
            }
            // This ends up holding the first button of the selected page, or stays null when no
            // page in 0..3 is selected.
            Button temp = null;
            //make all switches on the page visible, and the others invisible
            for (int i = 0; i < 4; i++)
            {
                bool visible = false;
                if (i == tbcAurusOLED.SelectedIndex)
                {
                    visible = true;
                }
                // Buttons are stored page by page, eight per page. For example, `SelectedIndex` 2
                // shows buttons 16..23 and hides the other 24.
                for (int j = 0; j < 8; j++)
                {
                    if (visible && j == 0)
                    {
                        temp = mSwitchButtons[8 * i + j];
                    }
                    mSwitchButtons[8 * i + j].Visible = visible;
                }
            }
            // Clicking the first button of the new page makes it the current input. This is not
            // done during form initialisation.
            if (temp != null && !InitForm)
            {
                this.BtnSwitch_Click(temp, null);
            }
        }



        /// <summary>
        /// event handler for when the size of the control changes
        /// is used to redistribute the width of the tabs over the width of the control
        /// </summary>
        private void tbcAurusOLED_SizeChanged(object sender, EventArgs e)
        {
            // Changing `ItemSize` or `Size` below can raise this event again, so the flag stops
            // that re-entry.
            if (mDraggabaleControlBusy)
            {
                //this function has been raised from the code we are in => break out so that the events chain doesn't continue
                return;
            }
            //set busy flag - so that the event chain breaks... otherwise the change of tbcAurusOLED.Size will come back here
            mDraggabaleControlBusy = true;
            int numTabs = 1;
            // The current size is saved before `ItemSize` changes and set back afterwards, with
            // the flag still raised.
            Size currentSize = new Size(tbcAurusOLED.Width, tbcAurusOLED.Height);
            if (tbcAurusOLED.TabCount > 0)
            {
                numTabs = tbcAurusOLED.TabCount;
            }
            // Tab width is the control width divided by the tab count, minus 1. For example, a
            // width of 400 with 4 tabs gives 99 pixels per tab. `numTabs` stays 1 when there are
            // no tabs, which avoids division by zero.
            tbcAurusOLED.ItemSize = new Size(tbcAurusOLED.Width / numTabs - 1, tbcAurusOLED.ItemSize.Height);
            tbcAurusOLED.Size = currentSize;
            //event chain has broken
            mDraggabaleControlBusy = false;
        }

        /// <summary>
        /// tab has been dragged...
        /// - adjust INterface's page order list
        /// - adjust mSwitchButtons order
        /// - adjust mInputNr
        /// </summary>
        /// <param name="oldIndex"></param>
        /// <param name="newIndex"></param>
        private void tbcAurusOLED_tabPageDragged(int oldIndex, int newIndex)
        {

            // The interface reorders its pages. The returned list maps each button index to its
            // position in the new order.
            SortedList<int, int> pageOrder = ((AURUS_OLED_Interface)InputInterface).MovePage(oldIndex, newIndex);
            List<Button> newButtons = new List<Button>();
            for (int i = 0; i < mSwitchButtons.Count; i++)
            {
                //get the lacution of switch i in the page order list
                int pageNumber = pageOrder[i];
                Button b = mSwitchButtons[i];
                // The tag is updated to the button's new position in the page order.
                b.Tag = pageNumber;
                //add page button i to the new list at its new position
                if (pageNumber >= newButtons.Count)
                {//simple add
                    newButtons.Add(b);
                }
                else
                { //insert at the right location
                    newButtons.Insert(pageNumber, b);
                }
            }
            // The reordered list replaces `mSwitchButtons`, so later page-based indexing (8 * page
            // + j) follows the new order.
            mSwitchButtons = newButtons;
            //Adjust the mInputNr to the new order
            if (mInputType == DefForm.Switch)
            {
                // The button's position within its page is kept and the page becomes newIndex. For
                // example, `mInputNr` 13 (page 1, button 5) with `newIndex` 3 becomes 5 + 24 = 29.
                mInputNr = mInputNr % 8 + newIndex * 8;
            }
        }

        #endregion


        private void fillShowCameraForDoorBell()
        {
            cmbBellPushButton.Items.Clear();
            // "None" carries index 0, so a stored door bell camera of 0 selects it.
            cmbBellPushButton.Items.Add(
                        new CmbObject(0, "None"));
            ComboBox.ObjectCollection mArray = cmbBellPushButton.Items;
            // A door phone is listed if it has a camera, a non-zero function, or a DTMF door text.
            // Its dictionary key becomes the item index.
            mArray.AddRange(
                        (
                        from x in WorkspaceContext.ProsoftWorkspaceContext.Current.DoipTableManager.DoipTable.VideoDoorPhones
                        where x.Value.HasCamera == true || x.Value.mFncSet.mFnc != 0 || !string.IsNullOrEmpty(x.Value.DTMFDoor)
                        select new CmbObject(x.Key, x.Value.Name)).ToArray<CmbObject>());
            // If no item matches the stored `DoorBellCamera`, `FirstOrDefault` yields null and the
            // selection is cleared.
            cmbBellPushButton.SelectedItem =
                        (
                        from x in cmbBellPushButton.Items.OfType<CmbObject>()
                        where x.Index == _opusTable.DoorBellCamera
                        select x).FirstOrDefault<CmbObject>();
        }

        #region TFT tab
        private void cmbTftBrightness_SelectedIndexChanged(object sender, EventArgs e)
        {
            // The `InitForm` guard stops programmatic selection during form loading from writing
            // back to the interface.
            if (InitForm) return;
            ((AURUS_TFT_Interface)InputInterface).setLedsOn(cmbTftBrightness.SelectedKey);
        }
        private void cmbTftDisplayOFFTimeout_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (InitForm) return;
            ((AURUS_TFT_Interface)InputInterface).SetDisplayTimeOut(cmbTftDisplayOFFTimeout.SelectedKey);
        }
        #endregion

        private void chbAuditiveFeedback_CheckedChanged(object sender, EventArgs e)
        {
            // Auditive feedback is set on the base interface, so no cast is needed.
            if (InitForm) return;
            InputInterface.SetAuditiveFeedback(chbAuditiveFeedback.Checked);
        }
        private void chbMotionDetectorFeedBackOnIRLed_CheckedChanged(object sender, EventArgs e)
        {
            if (InitForm) return;
            ((AURUS_SENSE_Interface)InputInterface).MotionDetectorFeedbackOnIRLed = chbMotionDetectorFeedBackOnIRLed.Checked;
        }

        #region Mitsubishi tab
        private void SetMitsubishiSpeedTable()
        {
            // The grid is bound directly to the workspace's speed table rather than to a copy.
            dtgMitsubishiSpeed.DataSource = WorkspaceContext.ProsoftWorkspaceContext.Current.DoipTableManager.DoipTable.MitsubishiSpeeds.mSpeedTable;
        }
        #endregion
        private void cmbLedsOn_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (InitForm) return;
            ((AURUSInterface)InputInterface).setLedsOn(((CmbObject)cmbLedsOn.SelectedItem).Index);
        }

        #region Radius Special Panel
        /// <summary>
        /// generates the radius led controls...
        /// </summary>
        private void CreateRadiusLedControls()
        {
            // The group box's original text is kept in `grbFeedbackDefaultText`.
            grbFeedbackDefaultText = grbFeedback.Text;

            //the parent control
            pnlRadiusLed = new Panel
            {
                Name = "pnlRadiusLed",
                Size = new Size(407, 81),
                Margin = new Padding(0),
                Visible = false
            };

            //LedsMax, LedsMed, LedsMin, Leds off
            lblRadiusLed = new Label
            {
                Name = "lblRadiusLed",
                AutoSize = true,
                Location = new Point(3, 6),
                Text = RsmInt.GetString("RADIUS_LED")
            };

            cmbRadiusLed = new ComboBox
            {
                Name = "cmbRadiusLed",
                DropDownStyle = ComboBoxStyle.DropDownList,
                FormattingEnabled = true,
                Location = new Point(323, 3),
                Size = new Size(81, 21)
            };
            // Each item carries the underlying `LedStates` value as its index, and
            // `cmbRadiusLed_SelectedIndexChanged` passes that index to `setLedsNight`.
            cmbRadiusLed.Items.Add(new CmbObject(LedStates.NIGHT_MAX.GetUnderlayingValue(), RsmInt.GetString("LEDS_MAX")));//Max
            cmbRadiusLed.Items.Add(new CmbObject(LedStates.NIGHT_MEDIUM.GetUnderlayingValue(), RsmInt.GetString("LEDS_MED")));//Med
            cmbRadiusLed.Items.Add(new CmbObject(LedStates.NIGHT_MIN.GetUnderlayingValue(), RsmInt.GetString("LEDS_MIN")));//Min
            cmbRadiusLed.Items.Add(new CmbObject(LedStates.NIGHT_OFF.GetUnderlayingValue(), RsmInt.GetString("LEDS_OFF")));//Off
            cmbRadiusLed.SelectedIndexChanged += cmbRadiusLed_SelectedIndexChanged;

            //Immunity 2..5
            lblRadiusImmunity = new Label
            {
                Name = "lblRadiusImmunity",
                AutoSize = true,
                Location = new Point(3, 33),
                Text = RsmInt.GetString("RADIUS_IMMUNITY")
            };

            cmbRadiusImmunity = new ComboBox
            {
                Name = "cmbRadiusImmunity",
                DropDownStyle = ComboBoxStyle.DropDownList,
                FormattingEnabled = true,
                Location = new Point(323, 30),
                Size = new Size(81, 21)
            };
            // Immunity choices are 2 to 5, and the item index equals the shown value.
            for (int i = 2; i <= 5; i++)
            {
                cmbRadiusImmunity.Items.Add(new CmbObject(i, i.ToString()));
            }
            cmbRadiusImmunity.SelectedIndexChanged += cmbRadiusImmunity_SelectedIndexChanged;
            
            //Sensitivity 0..9
            lblRadiusSensitivity = new Label
            {
                Name = "lblRadiusSensitivity",
                AutoSize = true,
                Location = new Point(3, 60),
                Text = RsmInt.GetString("RADIUS_SENSITIVITY")
            };

            cmbRadiusSensitivity = new ComboBox
            {
                Name = "cmbRadiusSensitivity",
                DropDownStyle = ComboBoxStyle.DropDownList,
                FormattingEnabled = true,
                Location = new Point(323, 57),
                Size = new Size(81, 21)
            };
            // Sensitivity choices are 0 to 9, again with the index equal to the shown number.
            for (int i = 0; i <= 9; i++)
            {
                cmbRadiusSensitivity.Items.Add(new CmbObject(i, i.ToString()));
            }
            cmbRadiusSensitivity.SelectedIndexChanged += cmbRadiusSensitivity_SelectedIndexChanged;


            // Each combo box is added to the panel just before its label.
            pnlRadiusLed.Controls.Add(this.cmbRadiusLed);
            pnlRadiusLed.Controls.Add(this.lblRadiusLed);
            pnlRadiusLed.Controls.Add(this.cmbRadiusImmunity);
            pnlRadiusLed.Controls.Add(this.lblRadiusImmunity);
            pnlRadiusLed.Controls.Add(this.cmbRadiusSensitivity);
            pnlRadiusLed.Controls.Add(this.lblRadiusSensitivity);

            //put the radius panel in front of the orientation stuff!
            flpFeedback.Controls.Add(this.pnlRadiusLed);
            // Child index 0 makes the radius panel the first control in the flow panel, ahead of
            // the orientation controls.
            flpFeedback.Controls.SetChildIndex(this.pnlRadiusLed, 0);
        }

        ///<summary>
        /// event handler for the led setting of the radius sensor
        /// </summary>
        private void cmbRadiusLed_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (InitForm)
            {
                return;
            }

            // The handler does nothing unless the current input is a radius sensor.
            if (!(InputInterface is RADIUS_Interface radiusInterface))
            {
                return;
            }

            // `SelectedItem` is null when nothing is selected. The pattern match fails in that
            // case, and nothing is written.
            if (!(cmbRadiusLed.SelectedItem is CmbObject cmbItem))
            {
                return;
            }

            // The item's index is the `LedStates` value stored when the combo box was filled.
            radiusInterface.setLedsNight(cmbItem.Index);
        }

        ///<summary>
        /// event handler for the immunitiy setting of the radius sensor
        /// </summary>
        private void cmbRadiusImmunity_SelectedIndexChanged(object sender, EventArgs e)
        {

            if (InitForm)
            {
                return;
            }

            if (!(InputInterface is RADIUS_Interface radiusInterface))
            {
                return;
            }

            if (!(cmbRadiusImmunity.SelectedItem is CmbObject cmbItem))
            {
                return;
            }

            // Item index 2..5 is written straight to the interface.
            radiusInterface.Immunity = cmbItem.Index;
        }

        ///<summary>
        /// event handler for the sensitivity setting of the radius sensor
        /// </summary>
        private void cmbRadiusSensitivity_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (InitForm)
            {
                return;
            }

            if (!(InputInterface is RADIUS_Interface radiusInterface))
            {
                return;
            }

            if (!(cmbRadiusSensitivity.SelectedItem is CmbObject cmbItem))
            {
                return;
            }

            // Item index 0..9 is written straight to the interface.
            radiusInterface.Sensitivity = cmbItem.Index;
        }

        #endregion
        #region OLED tab
        private void cmbLedsNight_SelectedIndexChanged(object sender, EventArgs e)
        {
            // The item's index is passed to `setLedsNight`, with the combo box text ignored.
            if (InitForm) return;
            ((AURUSInterface)InputInterface).setLedsNight(((CmbObject)cmbLedsNight.SelectedItem).Index);
        }
        private void cmbOledOffTimeout_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (InitForm) return;
            ((AURUS_OLED_BASE)InputInterface).SetDisplayTimeOut(((CmbObject)cmbOledOffTimeout.SelectedItem).Index);
        }
        private void cmbOledOffTimeout_Leave(object sender, EventArgs e)
        {
            // This handler and the TFT one share `DisplayOFFTimout_Leave`, which sets whichever
            // display the interface is.
            DisplayOFFTimout_Leave(cmbOledOffTimeout);
        }
        private void cmbTftDisplayOFFTimeout_Leave(object sender, EventArgs e)
        {
            DisplayOFFTimout_Leave(cmbTftDisplayOFFTimeout);
        }
        private void DisplayOFFTimout_Leave(ComboBox sender)
        {
            // Only typed text that matches no list item is handled here. A listed selection was
            // already written by the `SelectedIndexChanged` handler.
            if (sender.SelectedIndex == -1)
            {
                try
                {
                    int ss = int.Parse(sender.Text);
                    // Typed values from 1 to 60 are accepted, so "15" sets 15. Values such as "0"
                    // or "75" are ignored and reverted in finally.
                    if (ss > 0 && ss <= 60)
                    {
                        SetDisplayOffTimeoutValue(ss);
                    }
                }
                catch (Exception)
                {
                    // Text that is not a number is accepted only if it is exactly "never". It
                    // needs both confirmations, and it is stored as timeout 0.
                    if (sender.Text.Equals("never"))
                    {
                        if (MessageBox.Show("WARNING: This will shorten the lifetime of your AURUS Touch Panel\nOLED Display lifetime limited to about 1.5 years \nContinue?", "CYLADEX " + RsmPro.GetString("Domotic_System"), MessageBoxButtons.OKCancel, MessageBoxIcon.Stop, MessageBoxDefaultButton.Button2) == DialogResult.OK &&
                           MessageBox.Show("Are you really sure?", "CYLADEX " + RsmPro.GetString("Domotic_System"), MessageBoxButtons.YesNo, MessageBoxIcon.Stop, MessageBoxDefaultButton.Button2) == DialogResult.Yes)
                        {
                            SetDisplayOffTimeoutValue(0);
                        }
                    }
                }
                finally
                {
                    // The stored timeout is shown again whether the text was accepted, rejected or
                    // unparsable, so invalid input disappears.
                    SelectDisplayOffTimeout();
                }
            }
        }
        private void SetDisplayOffTimeoutValue(int timeout)
        {
            // A TFT interface has its own setter, and any other interface is treated as an OLED
            // base.
            if (InputInterface is AURUS_TFT_Interface tft)
            {
                tft.SetDisplayTimeOut(timeout);
            }
            else
            {
                ((AURUS_OLED_BASE)InputInterface).SetDisplayTimeOut(timeout);
            }
        }
        private void chbOledLedsOff_CheckedChanged(object sender, EventArgs e)
        {
            if (InitForm) return;
            // This flag is stored on the base interface and is not cast to any panel type.
            InputInterface.mFeedBackLedsOFF = chbOledLedsOff.Checked;
        }
        private void btnVertical_CheckedChanged(object sender, EventArgs e)
        {
            if (!InitForm)
            {
                if (btnVertical.Checked)
                {
                    // Vertical sets `Orientation` to 0 and horizontal sets it to 1, so unchecking
                    // vertical means horizontal.
                    InputInterface.Orientation = 0;//Vertical
                }
                else
                {
                    InputInterface.Orientation = 1;//Horizontal
                }
                if (InputInterface is AURUS_OLED_Interface oled)
                {
                    // Only OLED panels rotate the description. The first button of the current
                    // page is clicked, e.g. `mInputNr` 13 gives (13 / 8) * 8 = 8.
                    inputDescription.Rotated = btnHorizontal.Checked;
                    BtnSwitch_Click(mSwitchButtons[(mInputNr / 8) * 8], null);
                    // `InitForm` is raised around `SetButtonOptions` so that refilling the option
                    // controls does not fire handlers that write back to the interface.
                    InitForm = true;
                    SetButtonOptions();
                    InitForm = false;
                }
                // The picture and buttons are redrawn for the new orientation, then the current
                // input's button is marked selected again from the sensor or switch list.
                SetPicture();
                SetButtons();
                if (mInputType == DefForm.Sensor)
                {
                    SetButtonSelectedState(mSensorButtons, mInputNr, true);
                }
                else
                {
                    SetButtonSelectedState(mSwitchButtons, mInputNr, true);
                }
            }
        }
        #endregion OLED tab

        private void txbIDCode_Leave(object sender, EventArgs e)
        {
            string s = txbIDCode.Text.Trim();
            // Short input is padded with leading zeros to six characters, so "123" becomes
            // "000123".
            while (s.Length < 6)
            {
                s = "0" + s;
            }
            // Only the first six characters are used, stored in reverse. Element 0 gets the sixth
            // character and element 5 gets the first, so "000123" gives 3, 2, 1, 0, 0, 0.
            WorkspaceContext.ProsoftWorkspaceContext.Current.DoipTableManager.DoipTable.GlbVar.TeltoNummer[0] = int.Parse(s.Substring(5, 1));
            WorkspaceContext.ProsoftWorkspaceContext.Current.DoipTableManager.DoipTable.GlbVar.TeltoNummer[1] = int.Parse(s.Substring(4, 1));
            WorkspaceContext.ProsoftWorkspaceContext.Current.DoipTableManager.DoipTable.GlbVar.TeltoNummer[2] = int.Parse(s.Substring(3, 1));
            WorkspaceContext.ProsoftWorkspaceContext.Current.DoipTableManager.DoipTable.GlbVar.TeltoNummer[3] = int.Parse(s.Substring(2, 1));
            WorkspaceContext.ProsoftWorkspaceContext.Current.DoipTableManager.DoipTable.GlbVar.TeltoNummer[4] = int.Parse(s.Substring(1, 1));
            WorkspaceContext.ProsoftWorkspaceContext.Current.DoipTableManager.DoipTable.GlbVar.TeltoNummer[5] = int.Parse(s.Substring(0, 1));
        }

        /// <summary>
        /// Sets the content of a control in the panel, makes the control visible, and puts it in front of all the others
        /// </summary>
        /// <param name="c">The control (GroupBox) you want to set and make visible and put on front</param>
        /// <param name="column">The control's new column</param>
        /// <param name="row">The control's new row</param>
        private void SetAdvancedOptionGroupBoxVisible(Control c, int column = -1, int row = -1, int columnSpan = 1, int rowSpan = 1)
        {
            // A column or row of -1 lets the table place the box. The column and row spans default
            // to 1, so a call without them clears any wider span set earlier.
            c.Visible = true;
            // `BringToFront` puts the box on top of any control that overlaps it in the same cell.
            c.BringToFront();
            tlpInterfaceOptions.SetCellPosition(c, new TableLayoutPanelCellPosition(column, row));
            tlpInterfaceOptions.SetColumnSpan(c, columnSpan);
            tlpInterfaceOptions.SetRowSpan(c, rowSpan);
        }

        private void SelectDisplayOffTimeout()
        {
            // OLED panels show timeout 0 as "never"; otherwise the item with the same index is
            // selected. If no item matches, the selection is left as it was.
            if (InputInterface is AURUS_OLED_BASE)
            {
                if (((AURUS_OLED_BASE)InputInterface).GetDisplayTimeOut() == 0)
                {
                    cmbOledOffTimeout.Text = "never";
                }
                else
                {
                    for (int i = 0; i < cmbOledOffTimeout.Items.Count; i++)
                    {
                        if (((CmbObject)cmbOledOffTimeout.Items[i]).Index == ((AURUS_OLED_BASE)InputInterface).GetDisplayTimeOut())
                        {
                            cmbOledOffTimeout.SelectedIndex = i;
                            break;
                        }
                    }
                }
            }
            else if (InputInterface.Kind == Interfaces.OLED_92_630_70)
            {// tft

                // The TFT panel uses the same 0-means-"never" rule, but selects through
                // `SelectedKey` rather than by searching the items.
                if (((AURUS_TFT_Interface)InputInterface).GetDisplayTimeOut() == 0)
                {
                    cmbTftDisplayOFFTimeout.Text = "never";
                }
                else
                {
                    cmbTftDisplayOFFTimeout.SelectedKey = ((AURUS_TFT_Interface)InputInterface).GetDisplayTimeOut();
                }
            }
        }

        private void chbPorta_CheckedChanged(object sender, EventArgs e)
        {
            // Card inputs store the checkbox state in `PortaEnabled`, guarded by `InitForm` like
            // the other handlers.
            if (InitForm) return;
            ((CardInputInterface)InputInterface).PortaEnabled = chbPorta.Checked;
        }
    }
}
