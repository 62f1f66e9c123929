/*
 * Reconfigures the interface-definition form when a different interface type is chosen, and reacts
 * to power-phase changes. SetInterfaceOptions reads the selected type code from cmbInterfaces and
 * first returns a fixed set of panels, group boxes and checkboxes to default states. A switch on
 * the type code then shows, hides, enables or fills the controls that type needs. Cases that place
 * group boxes on the advanced tab raise a local flag, and the final block adds tabAdvanced to
 * tbcInterface or removes it according to that flag. CmbPowerPhases_SelectedIndexChanged compares
 * the chosen phase with the phase stored for InputInterface and calls a change routine only when
 * they differ.
 */
#region usings

using System;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using be.cyladex.nbtbase.classes;
using be.cyladex.nbtbase.constants;
using be.cyladex.nbtbase.usercontrols;
using be.cyladex.nbtfile.classes;
using be.cyladex.nbtfile.doip;
using be.cyladex.nbtfile.doip.Definitions;
using be.cyladex.nbtfile.doip.interfaces;
using be.cyladex.nbtbase.Classes;
using be.cyladex.nbtbase.WorkspaceContext;
using OpusTable;
using be.cyladex.nbtbase.userControls;
using be.cyladex.pentus;

#endregion

namespace be.cyladex.nbtbase.forms
{
    public partial class FormInputDef : Form
    {
        /// <summary>
        /// Must run while cmbInterfaces has a selected item. Each call resets the controls listed
        /// below to their defaults, then applies the rules of one type code, so settings made for
        /// an earlier type do not carry over to those controls.
        /// </summary>
        private void SetInterfaceOptions()
        {
            // The Index of the selected CmbObject is the interface type code, matched against
            // InterfaceIds constants and literal numbers below. A null selection makes this line
            // throw a NullReferenceException, and an item of another class throws an
            // InvalidCastException.
            var selectedMainType = ((CmbObject)cmbInterfaces.SelectedItem).Index;

            // The pulse checkbox is shown again only for type codes 30, 31 and 63 further down.
            inputDescription.chbPulse.Visible = false;

            //default
            grbFeedback.Visible = false;
            // The caption is restored here because type 65 replaces it with a localized radius
            // caption; without this reset, that caption would stay when another type is selected.
            grbFeedback.Text = grbFeedbackDefaultText;
            pnlRadiusLed.Visible = false;
            // These two feedback panels default to visible. Type 51 hides the brightness panel,
            // and type 65 hides both.
            pnlFeedBackLedsBrightnes.Visible = true;
            pnlAuditiveFeedback.Visible = true;
            grbDisplay.Visible = false;
            grbInterfaceOrientation.Visible = false;
            grbOpus.Visible = false;
            grbMitsubishiSpeed.Visible = false;
            pnlIDCode.Visible = false;
            pnlMotionDetectorFeedBackOnIRLed.Visible = false;
            grbPorta.Visible = false;
            // The power-phase label and combo are shown again only for type 66, and for type 68
            // when its modbus subtype is CP.
            lblPowerPhase.Visible = false;
            cmbPowerPhases.Visible = false;
            opusSipSettingsControl.Visible = false;

            // Records whether any case put a group on the advanced tab; it is read once after the
            // switch to add or remove tabAdvanced.
            bool isAadvancedVisible = false;

            // IP fields default to hidden. Types 68 and 240 and the KNX, BacNet IP and HdBaseT
            // group turn them on again with their own arguments.
            SetIpAddressVisibility(false);

            // The Daikin panel is hidden here for every type except KNX, BacNet IP and HdBaseT,
            // which turn it on in the second switch. Type 68 is hidden here and turned back on
            // only for its non-CP subtype.
            switch (selectedMainType)
            {
                case InterfaceIds.KnxInterfaceID:
                case InterfaceIds.BacNetIP:
                case InterfaceIds.HdBaseT:
                    //KNX works differently
                    break;
                default:
                    SetPanelDaikinVisibility(false);
                    break;
            }

            //button

            switch (selectedMainType)
            {

                case InterfaceIds.touch_panel_interface: //touch panel
                case 55: //Video-image module interface
                case 57: //DaliBroadcast
                case 64: //mirage blend interface
                    // These four types use no address or bus number, so the address fields and the
                    // bus combo are hidden, and the interface options and input-property panels
                    // are switched off before the button group is shown.
                    txbAdress.Visible = false;
                    lblAdress.Visible = false;
                    cmbBusNr.Visible = false;
                    SetInterfaceOptionsVisibility(false);
                    SetInputPropertiesPanelsVisibility(); //hide all

                    txbAdress.Enabled = false;
                    txbAdress.BackColor = Color.White;

                    SetButtonGroupBoxVisibility(true);
                    break;

                case 38: //RF SC/Spy
                case 43: //EnOcean
                    SetInterfaceOptionsVisibility(false, true, true, false);
                    // Unlike the IP variants in the next case, these types keep the address
                    // editable.
                    txbAdress.Enabled = true;
                    SetInputPropertiesPanelsVisibility();
                    SetButtonGroupBoxVisibility(true, true, true, true);

                    // The remote-control checkbox takes its enabled state from the IR-enable
                    // checkbox at the moment of the call; for example, IR unchecked leaves it
                    // disabled. Most button-style cases below repeat this rule.
                    inputDescription.chbRemoteControl.Enabled = chbIREnable.Checked;
                    break;
                case 39: //RF SC/IP
                case 44: //EnOcean/IP
                    SetInterfaceOptionsVisibility(false, true, true, false);
                    txbAdress.Enabled = false;
                    cmbBusNr.Enabled = false;

                    // The address and bus fields are locked for these IP variants, and setting a
                    // white BackColor makes them show white instead of the disabled grey.
                    txbAdress.BackColor = Color.White;

                    cmbBusNr.BackColor = Color.White;

                    SetInputPropertiesPanelsVisibility(); //hide all
                    SetButtonGroupBoxVisibility(true, true, true, true);

                    inputDescription.chbRemoteControl.Enabled = chbIREnable.Checked;
                    break;
                case 16: //courtesy
                case 26: //light level
                case 69: //sample 
                case 88: //Server control
                case InterfaceIds.OpenTherm:
                    SetInterfaceOptionsVisibility(false, true);
                    SetInputPropertiesPanelsVisibility(); //hide all
                    SetButtonGroupBoxVisibility(true, true, true, true);

                    inputDescription.chbRemoteControl.Enabled = chbIREnable.Checked;
                    break;
                case 51: //LCD display interface
                    // Type 51 puts the display and feedback groups on the advanced tab, then hides
                    // the OLED panel, the brightness panel and the LEDs-off panel inside those
                    // groups.
                    isAadvancedVisible = true;
                    SetInterfaceOptionsVisibility(false, true, true, false);
                    txbAdress.Enabled = true;
                    SetInputPropertiesPanelsVisibility(); //hide all

                    SetAdvancedOptionGroupBoxVisible(grbDisplay, 0, 0, 1, 1);
                    pnlOledDisplay.Visible = false;

                    SetAdvancedOptionGroupBoxVisible(grbFeedback, 1);
                    pnlFeedBackLedsBrightnes.Visible = false;

                    pnlLedsOffIfOledDisplayOFF.Visible = false;

                    SetButtonGroupBoxVisibility(true, true, true, false);
                    inputDescription.chbRemoteControl.Enabled = chbIREnable.Checked;
                    break;
                case 83: //sensor interface
                    // The sensor interface uses no advanced tab. It hides the generic panels, then
                    // calls the panel and option setters again with explicit arguments; these
                    // later calls run last.
                    isAadvancedVisible = false;
                    SetInputPropertiesPanelsVisibility(); //hide all
                    SetInterfaceOptionsVisibility(false);
                    SetIpAddressVisibility(false, false, false);
                    inputDescription.Visible = false;
                    SetInputPropertiesPanelsVisibility(true);
                    SetInterfaceOptionsVisibility(false, false, false, false, false);
                    SetButtonGroupBoxVisibility(true, false, false);
                    // Copies the visibility flag from the edited item to its model. The model must
                    // be a pentus Device, because any other type makes the as-cast yield null and
                    // the assignment throw.
                    itemSelection.SynchronizeFunctionChangesToModel = (x) =>
                    {
                        (x.Model as be.cyladex.pentus.Device).IsVisible = x.IsVisible;
                    };
                    // Same rule for rooms: the model must be a pentus Room.
                    itemSelection.SynchronizeRoomChangesToModel = (x) =>
                    {
                        (x.Model as be.cyladex.pentus.Room).IsVisible = x.IsVisible;
                    };
                    // Long entries are turned off, and the selector uses the FunctionAndLoad
                    // layout for this type.
                    dualFncSelectorButton.ShowLong = false;
                    dualFncSelectorButton.FncLayout = "FunctionAndLoad";
                    break;
                case 47: //outside light level
                case 50:
                case 52:
                case InterfaceIds.rfsc_motiondetector_indoor:
                case 61:
                case 65:
                case 67:
                case 81:
                case 160:
                case 161:
                case 162:
                case InterfaceIds.modbus: //modbus interface
                case InterfaceIds.ModbusAurusIpIn:
                case InterfaceIds.ModbusAurusIpOut:
                    // Every type in this shared case starts with the feedback group on the
                    // advanced tab; the branches below then adjust it per type code.
                    isAadvancedVisible = true;
                    SetAdvancedOptionGroupBoxVisible(grbFeedback, 1);
                    pnlLedsOffIfOledDisplayOFF.Visible = false;

                    // Orientation is offered only when the interface reports rotation. An
                    // Orientation of 0 checks the vertical button, and any other value, for
                    // example 1, checks btnHorizontal.
                    if (InputInterface.HasRotation())
                    {
                        SetAdvancedOptionGroupBoxVisible(grbInterfaceOrientation);
                        if (InputInterface.Orientation == 0) //Vertical
                        {
                            btnVertical.Checked = true;
                        }
                        else
                        {
                            btnHorizontal.Checked = true;
                        }
                    }
                    // Types 52, 65 and 67 hide edge triggering and pass InputInterface, plus a
                    // lambda that looks up the light sensor, to the motion-detector control. The
                    // lambda defers GetLightSensor until the control invokes it.
                    if (selectedMainType == 52)
                    {
                        inputDescription.chbEdgeTriggered.Visible = false;
                        AURUS_Motion_Detector1.SetData(InputInterface, () => GetLightSensor());
                        pnlMotionDetectorFeedBackOnIRLed.Visible = true;
                        SetInterfaceOptionsVisibility(false, true, true, false);
                    }
                    else if (selectedMainType == 160 || selectedMainType == 162 || selectedMainType == 161)
                    {
                        // Clearing the flag overrides the true set at the top of this case, so for
                        // 160, 161 and 162 the advanced tab is removed at the end of the method.
                        // Type 67 does the same below.
                        isAadvancedVisible = false;
                        SetInterfaceOptionsVisibility(false);
                    }
                    else if (selectedMainType == 65) //Microwave Radar Radius motion detector	
                    {
                        inputDescription.chbEdgeTriggered.Visible = false;
                        AURUS_Motion_Detector1.SetData(InputInterface, () => GetLightSensor());
                        // The feedback group is reused for radius options. Brightness and auditive
                        // panels are hidden, the radius LED panel is shown, and the caption comes
                        // from the resource string; the reset at the top of the method restores
                        // the caption for other types.
                        pnlFeedBackLedsBrightnes.Visible = false;
                        pnlAuditiveFeedback.Visible = false;
                        pnlRadiusLed.Visible = true;
                        grbFeedback.Text = RsmInt.GetString("RADIUS_OPTIONS");
                        SetInterfaceOptionsVisibility(false); //No IR-Out
                    }
                    else if (selectedMainType == 67) //Microwave Radar ceiling motion detector
                    {
                        inputDescription.chbEdgeTriggered.Visible = false;
                        AURUS_Motion_Detector1.SetData(InputInterface, () => GetLightSensor());
                        isAadvancedVisible = false;
                        SetInterfaceOptionsVisibility(false);
                    }
                    else
                    {
                        SetInterfaceOptionsVisibility(false, true, true, false, false, false, false); // no ir-code
                    }
                    // Runs after the per-type branches for every type in this case, so the
                    // input-property panels are hidden whatever branch was taken.
                    SetInputPropertiesPanelsVisibility(); //hide all
                    SetButtonGroupBoxVisibility(true, true, true, false);

                    inputDescription.chbRemoteControl.Enabled = chbIREnable.Checked;
                    // The three modbus variants hide the beep and IR-enable checkboxes. This runs
                    // after the remote-control checkbox has already taken its enabled state from
                    // chbIREnable.
                    if (selectedMainType == InterfaceIds.modbus || selectedMainType == InterfaceIds.ModbusAurusIpIn || selectedMainType == InterfaceIds.ModbusAurusIpOut)
                    {
                        chbBeepOnIR.Visible = false;
                        chbIREnable.Visible = false;
                    }
                    break;
                case InterfaceIds.Modbus_slot_in:
                case InterfaceIds.Modbus_slot_out:
                    // Both modbus slot directions show the feedback and display groups, keep the
                    // LEDs-off panel visible and hide the TFT panel.
                    isAadvancedVisible = true;
                    SetAdvancedOptionGroupBoxVisible(grbFeedback, 1);
                    SetAdvancedOptionGroupBoxVisible(grbDisplay);
                    pnlLedsOffIfOledDisplayOFF.Visible = true;
                    pnlTftDisplay.Visible = false;
                    SetInputPropertiesPanelsVisibility(); //hide all
                    SetInterfaceOptionsVisibility(false, true, true, false, false, false, false);
                    SetButtonGroupBoxVisibility(true, true, true, false);
                    inputDescription.chbRemoteControl.Enabled = chbIREnable.Checked;
                    break;
                case 48:
                case 62: //GPIO
                    // The GPIO-style types show feedback and display groups without the TFT panel;
                    // the orientation group appears only when the interface reports rotation.
                    isAadvancedVisible = true;
                    SetAdvancedOptionGroupBoxVisible(grbFeedback, 1, 0, 1, 2);
                    SetAdvancedOptionGroupBoxVisible(grbDisplay, 0, 1, 1, 1);
                    pnlTftDisplay.Visible = false;
                    SetInputPropertiesPanelsVisibility(); //hide all
                    SetInterfaceOptionsVisibility(false, true, true, false, false, false, false);

                    if (InputInterface.HasRotation())
                    {
                        SetAdvancedOptionGroupBoxVisible(grbInterfaceOrientation);
                    }

                    // Unlike the previous case, the orientation buttons are set whether or not
                    // their group is shown, and a non-zero Orientation also rotates the input
                    // description.
                    if (InputInterface.Orientation == 0) //Vertical
                    {
                        btnVertical.Checked = true;
                    }
                    else
                    {
                        btnHorizontal.Checked = true;
                        inputDescription.Rotated = true;
                    }
                    SetButtonGroupBoxVisibility(true, true, true, false);
                    inputDescription.chbRemoteControl.Enabled = chbIREnable.Checked;
                    break;
                case InterfaceIds.switch_panel_with_edit_display: //Display Switchpanel
                    // The display switch panel shows the porta group on the advanced tab and keeps
                    // the input-property panels on. It is the only case that passes false as the
                    // first button-group flag.
                    isAadvancedVisible = true;
                    SetAdvancedOptionGroupBoxVisible(grbPorta, 0, 0, 1, 1);
                    SetInterfaceOptionsVisibility(false);
                    SetInputPropertiesPanelsVisibility(true);
                    SetButtonGroupBoxVisibility(false, true, true, false);
                    break;
                case 9: //on/off
                case 10: //bellbutton
                case 30:
                case 31:
                case 34:
                case 63: //LCD keypad code > 10
                case 66: //LED button 
                case 207:
                case 220:
                case 221:
                case 244:
                case 245:
                    // The beep-on-IR checkbox is hidden for this whole group. Codes 10, 34, 221
                    // and 245 call SetInterfaceOptionsVisibility with a second true argument,
                    // while the rest pass false alone.
                    chbBeepOnIR.Visible = false;
                    if (
                        (selectedMainType == 10) || (selectedMainType == 34) || 
                        (selectedMainType == 245)
                        || (selectedMainType == 221)
                        )
                    {
                        SetInterfaceOptionsVisibility(false, true);
                    }
                    else
                    {
                        SetInterfaceOptionsVisibility(false);
                    }
                    // Only code 31 locks the address and bus number; every other code in this
                    // group gets an editable address.
                    if (selectedMainType == 31) //on/off with feedback
                    {
                        txbAdress.Enabled = false;
                        txbAdress.BackColor = Color.White;
                        cmbBusNr.Enabled = false;
                        cmbBusNr.BackColor = Color.White;
                    }
                    else
                    {
                        txbAdress.Enabled = true;
                    }

                    SetInputPropertiesPanelsVisibility();
                    // The second flag is the inverse of the edge-triggered checkbox; for example,
                    // edge triggering checked passes false.
                    SetButtonGroupBoxVisibility(true, !inputDescription.chbEdgeTriggered.Checked, true, true);

                    inputDescription.chbEdgeTriggered.Visible = true;
                    // Invert-input visibility: 30, 31 and 63 show it together with pulse; 207,
                    // 220, 221, 244 and 245 show it alone; 9, 10, 34 and 66 hide it.
                    if ((selectedMainType == 30) 
                        || (selectedMainType == 31) 
                        || (selectedMainType == 63))
                    {
                        inputDescription.chbInvertInput.Visible = true;
                        inputDescription.chbPulse.Visible = true;
                    }
                    else if (
                        (selectedMainType == 244) 
                        || (selectedMainType == 220)
                        || (selectedMainType == 245)
                        || (selectedMainType == 221)
                        || (selectedMainType == 207)
                        )
                    {
                        inputDescription.chbInvertInput.Visible = true;
                    }
                    else
                    {
                        inputDescription.chbInvertInput.Visible = false;
                    }

                    // These two are re-enabled for every code in the group because code 221
                    // disables them below. Without this step, switching from 221 to another code
                    // would leave them disabled.
                    inputDescription.chbButtonEnable.Enabled = true;

                    inputDescription.chkCludeForPresentReset.Enabled = true;

                    // Remote control is offered only for 10, 34, 221 and 245, enabled when IR is
                    // enabled. For 221 the next block then disables and unchecks it, so the order
                    // of these two blocks matters.
                    if ((selectedMainType == 10) || (selectedMainType == 34) || (selectedMainType == 245) || (selectedMainType == 221))
                    {
                        inputDescription.chbRemoteControl.Enabled = chbIREnable.Checked;
                        inputDescription.chbRemoteControl.Visible = true;
                    }
                    else
                    {
                        inputDescription.chbRemoteControl.Enabled = false;
                        inputDescription.chbRemoteControl.Visible = false;
                    }
                    if (selectedMainType == 221)
                    {
                        inputDescription.chbRemoteControl.Enabled = false;
                        inputDescription.chbButtonEnable.Enabled = false;
                        inputDescription.chkCludeForPresentReset.Enabled = false;
                        inputDescription.chbRemoteControl.Checked = false;
                    }
                    // Code 66 hides the engraving fields and invert input, and shows the
                    // power-phase selector whose changes CmbPowerPhases_SelectedIndexChanged
                    // handles.
                    if (selectedMainType == 66)
                    {
                        inputDescription.lblEngravingTop.Visible = false;
                        inputDescription.lblEngravingBottom.Visible = false;
                        inputDescription.txbEngraveBottom.Visible = false; inputDescription.txbEngraveTop.Visible = false;
                        inputDescription.chbInvertInput.Visible = false;
                        lblPowerPhase.Visible = true;
                        cmbPowerPhases.Visible = true;
                    }

                    break;
                case InterfaceIds.xdimmer: //x-dimmer
                    // The x-dimmer shows only the fifth input-property panel flag and no interface
                    // options or IP fields.
                    SetInputPropertiesPanelsVisibility(false, false, false, false, true, false, false);
                    SetInterfaceOptionsVisibility(false);
                    SetIpAddressVisibility(false, false, false);
                    break;
                case 260: //door bell
                    SetInterfaceOptionsVisibility(false);
                    SetIpAddressVisibility(false, false, false);
                    // Type 260 replaces the input description with the item selection. The Opus
                    // group goes on the advanced tab, the camera list is filled and the SIP
                    // settings control is shown.
                    inputDescription.Visible = false;
                    SetInputPropertiesPanelsVisibility(false);
                    SetAdvancedOptionGroupBoxVisible(grbOpus, 0, 0, 1, 1);
                    isAadvancedVisible = true;
                    fillShowCameraForDoorBell();
                    opusSipSettingsControl.Visible = true;
                    // Copies visibility, passcode protection, read-only flag and order index from
                    // the edited item into its model. The model must be an OpusTable.Function;
                    // otherwise the as-cast gives null and the first assignment throws.
                    itemSelection.SynchronizeFunctionChangesToModel = (x) =>
                    {
                        var f = x.Model as OpusTable.Function;
                        f.IsVisible = x.IsVisible;
                        f.IsPasscodeProtected = x.IsPasscodeProtected;
                        f.IsReadonly = x.IsReadOnly;
                        f.SortOrder = x.OrderIndex;
                    };
                    // Rooms keep only visibility, through the model's IsVisble property, and sort
                    // order; the model must be an OpusTable.Room.
                    itemSelection.SynchronizeRoomChangesToModel = (x) =>
                    {
                        var g = x.Model as OpusTable.Room;
                        g.IsVisble = x.IsVisible;
                        g.SortOrder = x.OrderIndex;
                    };
                    // Empties the properties panel and adds itemSelection, so afterwards it is the
                    // only control the panel holds.
                    pnlInputProperties.Controls.Clear();
                    pnlInputProperties.Controls.Add(itemSelection);
                    break;
                case 240: //audio over IP: AlbeNorInterface writes its IP address and port, and is edited in AlbeNor
                    // Shows the fifth input-property flag and the IP address fields, and hides all
                    // interface options.
                    SetInputPropertiesPanelsVisibility(false, false, false, false, true, false, false);
                    SetInterfaceOptionsVisibility(false);
                    SetIpAddressVisibility(true, true);
                    break;
                case 60: //display empty button
                    // The empty display button shows the fifth input-property flag and keeps the
                    // address editable.
                    SetInputPropertiesPanelsVisibility(false, false, false, false, true, false, false);
                    SetInterfaceOptionsVisibility(false);
                    txbAdress.Enabled = true;
                    break;
                case 68:
                    // Type 68 requires InputInterface to be a ModBusInterface; the direct casts
                    // below throw otherwise.
                    SetInterfaceOptionsVisibility(false, false, false, false, false, false, true);
                    SetIpAddressVisibility(true, false, false);
                    pnlInputProperties.Visible = true;

                    // The Modbus id label and box stay visible only when BrandType equals one
                    // exact string. The comparison is case-sensitive, so any other value,
                    // including null, hides them.
                    if (((ModBusInterface)InputInterface).BrandType != "Huawei")
                    {
                        lblModbusId.Visible = false;
                        txbModbusId.Visible = false;
                    }

                    // The CP subtype shows only the eighth input-property flag and the power-phase
                    // selector. Every other subtype reuses the Daikin panel for modbus components,
                    // with the slave combo hidden and disabled and no input mask.
                    if (((ModBusInterface)InputInterface).TypeOfModbusInterface == ModBusInterface.ModBusInterfaceType.CP)
                    {
                        SetInputPropertiesPanelsVisibility(false, false, false, false, false, false, false, true);
                        cmbPowerPhases.Visible = true;
                        lblPowerPhase.Visible = true;
                    }
                    else
                    {
                        SetInputPropertiesPanelsVisibility(false, false, true, false, false, false, false);
                        SetPanelDaikinVisibility(true);

                        grbExternalSensor.Text = "Modbus components";
                        lblModbusSlaveType.Visible = true;
                        cmbModbusSlave.Visible = false;
                        cmbModbusSlave.Enabled = false;
                        txbDaikinZoneNr.Mask = "";

                        // This second, three-argument call to the panel setter runs after the
                        // seven-argument call above.
                        SetInputPropertiesPanelsVisibility(false, true, false);
                    }

                    break;
                case 11:
                case 12:
                case 58:
                case 246:
                case 247:
                case 258:
                    // These codes hide the address-count controls and keep the bus combo enabled;
                    // code 58 also hides the address, its label and the bus combo.
                    SetInterfaceOptionsVisibility(false);
                    lblAantalAdr.Visible = false;
                    cmbAantalAdr.Visible = false;
                    cmbBusNr.Enabled = true;

                    if (selectedMainType == 58)
                    {
                        txbAdress.Visible = false;
                        lblAdress.Visible = false;
                        cmbBusNr.Visible = false;
                    }

                    SetInputPropertiesPanelsVisibility(false, true, false);
                    break;
                case 59:
                    // Type 59 requires an IR_Cookie_HVAC interface and shows its brand type string
                    // in txbHvacType.
                    SetInterfaceOptionsVisibility(false, false, false, false, false, true, false);
                    SetInputPropertiesPanelsVisibility(false, true, false);
                    txbHvacType.Text = ((IR_Cookie_HVAC)InputInterface).GetBrandTypeString();
                    break;




                case InterfaceIds.KnxInterfaceID:
                case InterfaceIds.BacNetIP:
                case InterfaceIds.HdBaseT:
                    // These three type codes are handled only in the second switch, because the
                    // first switch skipped hiding the Daikin panel for them. They share interface
                    // options, IP fields and the panel setup at the end.
                    SetInterfaceOptionsVisibility(false);
                    SetPanelDaikinVisibility(true);
                    SetIpAddressVisibility(true, true);

                    if (selectedMainType == InterfaceIds.KnxInterfaceID)
                    {
                        // For KNX, the zone box takes a MaskedTextBox pattern of required digits,
                        // for example 1:2-03. HdBaseT and BacNet IP clear the mask.
                        txbDaikinZoneNr.Mask = "0:0-00";
                    }
                    else if (selectedMainType == InterfaceIds.HdBaseT)
                    {
                        // The HdBaseT type definition is resolved once and cached in
                        // _interfaceTypeDefinition. First throws an InvalidOperationException if
                        // no possible type has an Id equal to InputInterface.Option. Later calls
                        // skip the lookup but still refill the slave combo.
                        if (_interfaceTypeDefinition == null)
                        {
                            var possibleTdsInterfaceTypes = WorkspaceContext.ProsoftWorkspaceContext.Current.DoipTableManager.TdsInterfaceService.GetTdsInterfaceDefinition(InputInterface.GetKind()).PossibleTdsInterfaceTypes;
                            _interfaceTypeDefinition = possibleTdsInterfaceTypes.First(x => x.Id == InputInterface.Option);
                            FillInterfaceTypesInCmbModbusSlave(possibleTdsInterfaceTypes);
                        }
                        else
                        {
                            var possibleTdsInterfaceTypes = WorkspaceContext.ProsoftWorkspaceContext.Current.DoipTableManager.TdsInterfaceService.GetTdsInterfaceDefinition(InputInterface.GetKind()).PossibleTdsInterfaceTypes;
                            FillInterfaceTypesInCmbModbusSlave(possibleTdsInterfaceTypes);
                        }

                        // The slave combo shows the possible types but cannot be changed here.
                        lblModbusSlaveType.Visible = true;
                        cmbModbusSlave.Visible = true;
                        cmbModbusSlave.Enabled = false;
                        txbDaikinZoneNr.Mask = "";

                        // The speed group is shown only when SupportedSpeeds has more entries than
                        // CyladexSpeeds and custom mapping is enabled. For example, 5 supported
                        // speeds and 3 mapped with mapping enabled shows it, while equal counts or
                        // disabled mapping leave it hidden.
                        if (
                            _interfaceTypeDefinition.HVACConfiguration.SupportedSpeeds.Count > _interfaceTypeDefinition.HVACConfiguration.CyladexSpeeds.Count
                            &&
                            _interfaceTypeDefinition.HVACConfiguration.EnableCustomMapping == true
                            )
                        {
                            isAadvancedVisible = true;
                            SetAdvancedOptionGroupBoxVisible(grbMitsubishiSpeed);
                        }
                    }
                    else
                    {
                        // Only BacNet IP reaches this branch, and it always shows the speed group
                        // on the advanced tab.
                        txbDaikinZoneNr.Mask = "";
                        isAadvancedVisible = true;
                        SetAdvancedOptionGroupBoxVisible(grbMitsubishiSpeed);
                    }

                    SetInputPropertiesPanelsVisibility(false, true, false);
                    break;
            }

            if (isAadvancedVisible)
            {
                // The Contains check stops tabAdvanced from being added twice when the method runs
                // again. BringToFront moves the tab control above sibling controls in z-order.
                if (!tbcInterface.TabPages.Contains(tabAdvanced))
                {
                    tbcInterface.TabPages.Add(tabAdvanced);
                }

                tbcInterface.Visible = true;
                tbcInterface.BringToFront();
            }
            else
            {
                if (!isAadvancedVisible)
                {
                    // The page is removed only when present, so types without advanced options
                    // leave the tab control without it.
                    if (tbcInterface.TabPages.Contains(tabAdvanced))
                    {
                        tbcInterface.TabPages.Remove(tabAdvanced);
                    }
                }
            }
        }

        /// <summary>
        /// Changes the stored power phase only when the selected key differs from the phase already
        /// stored. A digital input interface is handled only when its Kind is 66; a modbus
        /// interface compares against its entry at mInputNr. An interface of neither type is
        /// ignored.
        /// </summary>
        private void CmbPowerPhases_SelectedIndexChanged(object sender, EventArgs e)
        {
            var digitalInputInterface = InputInterface as DigitalInputInterface;
            if (digitalInputInterface != null)
            {
                // The phase enum cast to int is compared with the combo key; for example, stored 2
                // and selected 2 returns without a change.
                if ((int)digitalInputInterface.PowerPhase == cmbPowerPhases.SelectedKey) return;
                // Only Kind 66 reaches PowerPhaseChangedP1, matching type 66 in
                // SetInterfaceOptions, the digital case that shows this combo.
                if ((int)InputInterface.Kind != 66) return;
                PowerPhaseChangedP1();
            }
            else
            {
                var modBusInterface = InputInterface as ModBusInterface;
                if (modBusInterface != null)
                {
                    // The CP subtype compares with the connector at mInputNr; PVPanel and EXPOpen
                    // compare with the solar panel at mInputNr.
                    if ((modBusInterface.TypeOfModbusInterface == ModBusInterface.ModBusInterfaceType.CP)
                        && ((int)modBusInterface.getCPConnector(mInputNr).PowerPhase == cmbPowerPhases.SelectedKey))
                    {
                        return;
                    }

                    if ((modBusInterface.TypeOfModbusInterface == ModBusInterface.ModBusInterfaceType.PVPanel)
                        || (modBusInterface.TypeOfModbusInterface == ModBusInterface.ModBusInterfaceType.EXPOpen))
                    {
                        if ((int)modBusInterface.GetSolarPanel(mInputNr).PowerPhase == cmbPowerPhases.SelectedKey)
                        {
                            return;
                        }
                    }

                    // Reached when no comparison above matched the selected phase. Subtypes other
                    // than CP, PVPanel and EXPOpen skip both checks and always arrive here.
                    PowerPhaseChangedModBusInterface(modBusInterface.TypeOfModbusInterface);
                }
            }
        }
    }
}
