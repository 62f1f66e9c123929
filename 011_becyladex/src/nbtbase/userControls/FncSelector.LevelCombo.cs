/*
 * Fills the level combo box of the function selector from the action chosen in the action combo,
 * then selects the entry that matches the stored function settings. It also fills the delay
 * picker, and it has helpers that add action entries from a serial type's source or other codes.
 * fillcmbLvl reads the tuple carried by the selected action item, turns each allowed value into a
 * combo item with translated text, and may show a color preview instead of levels. Several pieces
 * of state link the steps. lvlbusy blocks nested fills, btnCondition.Tag carries the condition
 * operator list from the per-function branches to the button setup after them, and
 * _isInitializingLevel is raised while the code sets the selection itself. A selection in
 * cmbAction is needed before any levels can be listed.
 */
using be.cyladex.irtable.irtable.serialtype;
using be.cyladex.nbtbase.classes;
using be.cyladex.nbtbase.constants;
using be.cyladex.nbtbase.Extensions;
using be.cyladex.nbtbase.interfaces;
using be.cyladex.nbtfile.doip;
using be.cyladex.nbtfile.doip.ActionProvider;
using be.cyladex.nbtfile.doip.ActionProvider.PossibleValueProvider;
using be.cyladex.nbtfile.doip.Extensions;
using be.cyladex.nbtfile.doip.motors;
using be.cyladex.nbtfile.interfaces;
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using System.Runtime.CompilerServices;
using System.Windows.Forms;

namespace be.cyladex.nbtbase.usercontrols
{
    public partial class FncSelector : UserControl
    {
        /// <summary>
        /// Rebuilds cmbLevel for the given view. Outside the Logic view it lists action levels. In
        /// the Logic view it lists condition values and collects the allowed condition operators.
        /// Besides the items and selection, it can change btnCondition, the color preview controls,
        /// this control's Enabled state, and mFncset's Opt and ConditionOperator.
        /// </summary>
        public void fillcmbLvl(Views view)
        {
            // Returns at once while a fill is in progress, so nested calls made during the rebuild
            // do nothing. The finally block clears lvlbusy on every exit, including the early
            // returns below.
            if (lvlbusy)
            {
                return;
            }
            try
            {
                lvlbusy = true;
                // Clearing the text, the items and the operator tag first means every early return
                // below leaves an empty combo with no operator list, not the levels of an earlier
                // action.
                cmbLevel.Text = "";
                cmbLevel.Items.Clear();
                btnCondition.Tag = null;
                // In the service layout the combo is hidden and nothing is filled.
                if (LayOut == LAYOUT_SERVICE)
                {
                    cmbLevel.Visible = false;
                    return;
                }
                // A parent function code of 0xFD leaves the combo empty and disabled.
                if (mParentFnc == 0xFD)
                {
                    cmbLevel.Enabled = false;
                    return;
                }
                // With no device behind the function settings there is nothing to take levels
                // from, so the combo and the color button and preview are greyed out.
                if (!mFncset.HasDevice())
                {
                    cmbLevel.BackColor = SystemColors.Control;
                    cmbLevel.Enabled = false;
                    btnColor.Enabled = false;
                    picColorPrev.Enabled = false;
                    return;
                }
                if (view == Views.Link)
                {
                    cmbLevel.Enabled = false;
                }
                // Taken before the switch; the DudObject and plain CmbObject matches at the end
                // compare item indexes against this stored level.
                var levelToSet = mFncset.Lvl;
                // The selected action item carries the tuple that drives the fill. With no
                // selection the method returns with an empty combo.
                CmbObject cmbActionSelectedItem = cmbAction.SelectedItem as CmbObject;
                if (cmbActionSelectedItem == null)
                {
                    return;
                }

                // Lists of function codes share one fill routine each; codes not listed fall to
                // the default case, which only disables the combo.
                switch (mFncset.mFnc)
                {
                    // No function: no items are added, so the code after the switch leaves the
                    // combo greyed out and disabled, with nothing to select.
                    case MainFunctions.NoFunction:
                        cmbLevel.Enabled = false;
                        break;
                    case MainFunctions.Window:
                    case MainFunctions.Zone:
                    case MainFunctions.Blind:
                    case MainFunctions.Customizable_Moteur:
                    case MainFunctions.Perso_Blind:
                    case MainFunctions.Mood:
                    case MainFunctions.TempoFunc:
                    case MainFunctions.ScenarioFunc:
                    case MainFunctions.Heater:
                    case MainFunctions.HeaterUnrestricted:
                    case MainFunctions.Valve:
                    case MainFunctions.SimpleLink:
                    case MainFunctions.ChangeNotify:
                    case MainFunctions.Volet_Analogique:
                    case MainFunctions.AdjustableNFO_Motor:
                    case MainFunctions.OrderBox:
                    case MainFunctions.BlindActuator:
                    case MainFunctions.BlindActuatorCtrl:
                    case MainFunctions.SingleBlindActuator:
                    case MainFunctions.SimpleLinkPulse:
                    case MainFunctions.log:
                    case MainFunctions.HeatingLogic:
                    case MainFunctions.FanFnc:
                    case MainFunctions.ProfileSwitchButtonWithRGB:
                    case MainFunctions.ScenarioFuncChannel:
                    case MainFunctions.FadeZone:
                    case MainFunctions.Colorloop:
                    case MainFunctions.ColorloopRandom:
                    case MainFunctions.SimpleRGB:
                    case MainFunctions.ColorRGB:
                    case MainFunctions.ProfileSwitchButton:
                    case MainFunctions.ColorHSV:
                    case MainFunctions.ProfileSwitchMultiChoiceButton:
                    case MainFunctions.colorxyChip:
                    case MainFunctions.FadeColorTempWarmCold:
                    case MainFunctions.Dali_custom_fade_colortemp:
                    case (byte)Functions.REL: // relays, dimmers and dimmer groups, motors, flags and sensors take their levels from their action providers
                    case (byte)Functions.DIM: case (byte)Functions.DIM_GROUP:
                    case (byte)Functions.MOTOR:
                    case (byte)Functions.FLAG:
                    case (byte)Functions.SENSOR:
                        // Outside the Logic view the tuple holds (action, possible levels,
                        // additional property map). In the Logic view it holds (condition
                        // property, possible values, condition operators).
                        if (view != Views.Logic)
                        {
                            var dataObject = cmbActionSelectedItem.GetDataObject() as ITuple;
                            var fncLevel = dataObject[1] as IPossibleValues;
                            var openCloseStop = (Actions)dataObject[0];
                            var parameters = dataObject[2] as IDictionary<AdditionalProperties, IPossibleValues>;
                            // The device is looked up by the source address and is used both to
                            // filter the allowed levels and to produce their texts.
                            var device = DoipTableManager.DoipTable.GetDevice<TTDevice>(mFncset.GetSourceAdres());

                            // cindex numbers values in the order they pass the filter, so an
                            // item's Index is its position among the allowed values, not the value
                            // itself. For allowed values 0 and 100 after 50 was filtered out, 100
                            // gets index 1.
                            var cindex = 0;
                            // OfType<Object> yields each value as an object, so one loop serves
                            // byte, int and tuple values. IsLevelAllowed drops the values the
                            // device, table and view don't permit.
                            foreach (var item in fncLevel.GetValues().OfType<Object>().Where(x => x.IsLevelAllowed(device, DoipTableManager.DoipTable, view)))
                            {
                                // Linear sensor ranges become DudObject items built from the byte
                                // value and the sensor type. At the end they are matched by
                                // GetIndex against the stored level rather than by their data.
                                if (fncLevel is LinearSensorRangeByteValue)
                                {
                                    cmbLevel.Items.Add(new DudObject((byte)item, (int)((LinearSensorRangeByteValue)fncLevel).SensorType));
                                }
                                else if (cmbFunction.SelectedItem != null && cmbFunction.SelectedItem.Index == 0xD8)
                                {
                                    // When the function combo's selected entry has Index 0xD8,
                                    // texts come from the overload that takes
                                    // Functions.READ_FUNCTION_DATA; the final value lookup uses
                                    // the same rule.
                                    cmbLevel.Items.Add(new CmbObjectT<Object>(cindex, ActionProvider.Instance.GetTextForValue(Functions.READ_FUNCTION_DATA, device, openCloseStop, item, TranslationResourceService, DoipTableManager.DoipTable), false, item));
                                }
                                else if (mFncset.mFnc == MainFunctions.Blind && mFncset.Act == Actions.ALIGN_FOR_BLIND)
                                {
                                    // A blind with the ALIGN_FOR_BLIND action lists only the value
                                    // equal to the stored level. cindex still counts the skipped
                                    // values, so that single item keeps its position in the full
                                    // allowed list. If no value matches, the combo stays empty.
                                    if ((int)item == mFncset.Lvl)
                                    {
                                        cmbLevel.Items.Add(new CmbObjectT<Object>(cindex, ActionProvider.Instance.GetTextForValue(device, openCloseStop, item, TranslationResourceService, DoipTableManager.DoipTable), false, item));
                                        // This disables the whole selector control, not just the
                                        // combo, once the alignment level has been added.
                                        this.Enabled = false;
                                    }
                                }
                                else
                                {
                                    cmbLevel.Items.Add(new CmbObjectT<Object>(cindex, ActionProvider.Instance.GetTextForValue(device, openCloseStop, item, TranslationResourceService, DoipTableManager.DoipTable), false, item));
                                }
                                cindex++;
                            }


                            // The additional property controls are filled for the same device,
                            // action and parameter map.
                            FillAdditionalProperties(device, openCloseStop, parameters);
                            // A blind whose motor type has slats and whose parameters include
                            // MotorRunType gets its run type set to TIME_ANGLE.
                            if (mFncset.mFnc == MainFunctions.Blind)
                            {
                                TTMotor motor = device as TTMotor;

                                if (motor != null && parameters.ContainsKey(AdditionalProperties.MotorRunType) && motor.mMotorType.HasSlats)
                                {
                                    // chk keeps Opt from before SetValue, so OnEvent is queued
                                    // only when the run type actually changed Opt. BeginInvoke
                                    // posts it to the message loop, so it runs later rather than
                                    // inside this fill.
                                    byte chk = mFncset.Opt;
                                    ActionProvider.Instance.SetValue(mFncset, MotorRunType.TIME_ANGLE, AdditionalProperties.MotorRunType);
                                    if (chk != mFncset.Opt)
                                    {
                                        this.BeginInvoke(new Action(() => { OnEvent(); }));
                                    }
                                }

                            }
                        }
                        else
                        {
                            // In the Logic view the first tuple element is a condition property.
                            // Texts come from the condition overload and no additional properties
                            // are filled.
                            var dataObject = cmbActionSelectedItem.GetDataObject() as ITuple;
                            var fncLevel = dataObject[1] as IPossibleValues;
                            var conditionPropertie = (ConditionPropertie)dataObject[0];
                            var device = DoipTableManager.DoipTable.GetDevice<TTDevice>(mFncset.GetSourceAdres());

                            var cindex = 0;
                            foreach (var item in fncLevel.GetValues().OfType<Object>().Where(x => x.IsLevelAllowed(device, DoipTableManager.DoipTable, view)))
                            {
                                if (fncLevel is LinearSensorRangeByteValue)
                                {
                                    cmbLevel.Items.Add(new DudObject((byte)item, (int)((LinearSensorRangeByteValue)fncLevel).SensorType));
                                }
                                else
                                {
                                    cmbLevel.Items.Add(new CmbObjectT<Object>(cindex, ActionProvider.Instance.GetTextForValue(device, conditionPropertie, item, TranslationResourceService, DoipTableManager.DoipTable), false, item));
                                }
                                cindex++;
                            }

                            // The third element is the list of allowed operators. Stored in
                            // btnCondition.Tag, it decides after the switch the default operator,
                            // the button's enabled state and its text.
                            var conditionOperators = (IPossibleValuesT<ConditionalOperator>)dataObject[2];
                            btnCondition.Tag = conditionOperators.GetValues();
                        }
                        break;
                    // A motor group sensor takes its levels and texts from the group's first
                    // motor. A group without motors returns with an empty combo.
                    case MainFunctions.AdjustableMoteurSensor:
                        var groupers = DoipTableManager.DoipTable.GetDevice<TTMotorGroup>(mFncset.GetSourceAdres());
                        var firstMotorGeen = groupers.Motors.FirstOrDefault();
                        if (firstMotorGeen == null)
                        {
                            return;
                        }
                        if (view != Views.Logic)
                        {
                            var dataObject = cmbActionSelectedItem.GetDataObject() as ITuple;
                            var fncLevel = dataObject[1] as IPossibleValues;
                            var openCloseStop = (Actions)dataObject[0];
                            var parameters = dataObject[2] as IDictionary<AdditionalProperties, IPossibleValues>;

                            var cindex = 0;
                            foreach (var item in fncLevel.GetValues().OfType<Object>().Where(x => x.IsLevelAllowed(firstMotorGeen, DoipTableManager.DoipTable, view)))
                            {
                                if (fncLevel is LinearSensorRangeByteValue)
                                {
                                    cmbLevel.Items.Add(new DudObject((byte)item, (int)((LinearSensorRangeByteValue)fncLevel).SensorType));
                                }
                                else
                                {
                                    cmbLevel.Items.Add(new CmbObjectT<Object>(cindex, ActionProvider.Instance.GetTextForValue(firstMotorGeen, openCloseStop, item, TranslationResourceService, DoipTableManager.DoipTable), false, item));
                                }
                                cindex++;
                            }

                            FillAdditionalProperties(firstMotorGeen, openCloseStop, parameters);
                        }
                        else
                        {
                            var dataObject = cmbActionSelectedItem.GetDataObject() as ITuple;
                            var fncLevel = dataObject[1] as IPossibleValues;
                            var conditionPropertie = (ConditionPropertie)dataObject[0];

                            var cindex = 0;
                            foreach (var item in fncLevel.GetValues().OfType<Object>().Where(x => x.IsLevelAllowed(firstMotorGeen, DoipTableManager.DoipTable, view)))
                            {
                                if (fncLevel is LinearSensorRangeByteValue)
                                {
                                    cmbLevel.Items.Add(new DudObject((byte)item, (int)((LinearSensorRangeByteValue)fncLevel).SensorType));
                                }
                                else
                                {
                                    // In the Logic view the texts here are produced with the fixed
                                    // action ACTION_SENSOR_BLIND, not with the condition property.
                                    cmbLevel.Items.Add(new CmbObjectT<Object>(cindex, ActionProvider.Instance.GetTextForValue(firstMotorGeen, Actions.ACTION_SENSOR_BLIND, item, TranslationResourceService, DoipTableManager.DoipTable), false, item));
                                }
                                cindex++;
                            }
                            var conditionOperators = (IPossibleValuesT<ConditionalOperator>)dataObject[2];
                            btnCondition.Tag = conditionOperators.GetValues();
                        }
                        break;
                    // Push buttons follow the generic branch but without the sensor-range-free
                    // blind rules; linear sensor ranges are still handled outside the Logic view.
                    case MainFunctions.PushButton:
                    case MainFunctions.SensorPushButton:
                        if (view != Views.Logic)
                        {
                            var dataObject = cmbActionSelectedItem.GetDataObject() as ITuple;
                            var fncLevel = dataObject[1] as IPossibleValues;
                            var openCloseStop = (Actions)dataObject[0];
                            var parameters = dataObject[2] as IDictionary<AdditionalProperties, IPossibleValues>;
                            var device = DoipTableManager.DoipTable.GetDevice<TTDevice>(mFncset.GetSourceAdres());

                            var cindex = 0;
                            foreach (var item in fncLevel.GetValues().OfType<Object>().Where(x => x.IsLevelAllowed(device, DoipTableManager.DoipTable, view)))
                            {
                                if (fncLevel is LinearSensorRangeByteValue)
                                {
                                    cmbLevel.Items.Add(new DudObject((byte)item, (int)((LinearSensorRangeByteValue)fncLevel).SensorType));
                                }
                                else if (cmbFunction.SelectedItem != null && cmbFunction.SelectedItem.Index == 0xD8)
                                {
                                    cmbLevel.Items.Add(new CmbObjectT<Object>(cindex, ActionProvider.Instance.GetTextForValue(Functions.READ_FUNCTION_DATA, device, openCloseStop, item, TranslationResourceService, DoipTableManager.DoipTable), false, item));
                                }
                                else
                                {
                                    cmbLevel.Items.Add(new CmbObjectT<Object>(cindex, ActionProvider.Instance.GetTextForValue(device, openCloseStop, item, TranslationResourceService, DoipTableManager.DoipTable), false, item));
                                }
                                cindex++;
                            }
                            FillAdditionalProperties(device, openCloseStop, parameters);
                        }
                        else
                        {
                            var dataObject = cmbActionSelectedItem.GetDataObject() as ITuple;
                            var fncLevel = dataObject[1] as IPossibleValues;
                            var conditionPropertie = (ConditionPropertie)dataObject[0];
                            var device = DoipTableManager.DoipTable.GetDevice<TTDevice>(mFncset.GetSourceAdres());

                            // A temperature status condition shows a color instead of levels,
                            // unless the parent option is TemperatureColoring. The first Int16
                            // value is stored as the temperature color, so the possible values
                            // must contain at least one Int16 for First to succeed.
                            if (conditionPropertie == ConditionPropertie.TemperatureFunctionStatus && mParentOpt != MainFunctions.TemperatureColoring)
                            {
                                var item = fncLevel.GetValues().OfType<Int16>().First();
                                mFncset.SetTemperatureColor(item);
                                SetPicColorForTc();
                                // With ColorVisible set, the code after the switch hides cmbLevel
                                // and returns before any selection is made.
                                ColorVisible = true;
                                btnColor.Enabled = true;
                                picColorPrev.Enabled = true;
                            }
                            else
                            {
                                var cindex = 0;
                                foreach (var item in fncLevel.GetValues().OfType<Object>().Where(x => x.IsLevelAllowed(device, DoipTableManager.DoipTable, view)))
                                {
                                    cmbLevel.Items.Add(new CmbObjectT<Object>(cindex, ActionProvider.Instance.GetTextForValue(device, conditionPropertie, item, TranslationResourceService, DoipTableManager.DoipTable), false, item));
                                    cindex++;
                                }
                            }

                            var conditionOperators = (IPossibleValuesT<ConditionalOperator>)dataObject[2];
                            btnCondition.Tag = conditionOperators.GetValues();
                        }
                        break;
                    // Coloring links, RGB groups, color temperature functions and TW groups show a
                    // color preview instead of a level list.
                    case MainFunctions.ColoringLink: case (byte)Functions.RGBGROUP:
                    case MainFunctions.ColorTemperatureFunc: case (byte)Functions.TWGROUP:
                        if (view != Views.Logic)
                        {
                            var dataObject = cmbActionSelectedItem.GetDataObject() as ITuple;
                            var openCloseStop = (Actions)dataObject[0];
                            var fncLevel = dataObject[1] as IPossibleValues;
                            var device = DoipTableManager.DoipTable.GetDevice<TTDevice>(mFncset.GetSourceAdres());
                            var parameters = dataObject[2] as IDictionary<AdditionalProperties, IPossibleValues>;
                            FillAdditionalProperties(device, openCloseStop, parameters);
                            // The color controls appear only when the action has possible values
                            // (anything other than the NoPossibleValues singleton) and the parent
                            // option isn't TemperatureColoring. Otherwise the combo stays empty.
                            if (fncLevel != NoPossibleValues.Instance && mParentOpt != MainFunctions.TemperatureColoring)
                            {
                                SetPicForOthers();
                                ColorVisible = true;
                                btnColor.Enabled = true;
                                picColorPrev.Enabled = true;
                                // The current value comes from a new TT function set. A pair of
                                // colors shows its first color, a single Color is shown as it is,
                                // and any other result leaves the preview's color unchanged.
                                var item = ActionProvider.Instance.GetValue(GetTTFncSet());
                                var clrTuple = item as Tuple<Color, Color>;
                                if (clrTuple != null)
                                {
                                    picColorPrev.BackColor = clrTuple.Item1;
                                }
                                else if (item is Color)
                                {
                                    var itemColor = (Color)item;
                                    picColorPrev.BackColor = itemColor;
                                }
                            }
                        }
                        else
                        {
                            var dataObject = cmbActionSelectedItem.GetDataObject() as ITuple;
                            var conditionPropertie = (ConditionPropertie)dataObject[0];
                            var fncLevel = dataObject[1] as IPossibleValues;
                            var device = DoipTableManager.DoipTable.GetDevice<TTDevice>(mFncset.GetSourceAdres());

                            // A SimpleBlind condition lists levels like the other functions and
                            // hides the color controls. Every other condition shows a color when
                            // it has possible values.
                            if (conditionPropertie == ConditionPropertie.SimpleBlind)
                            {
                                ColorVisible = false;
                                var cindex = 0;
                                foreach (var item in fncLevel.GetValues().OfType<Object>().Where(x => x.IsLevelAllowed(device, DoipTableManager.DoipTable, view)))
                                {
                                    cmbLevel.Items.Add(new CmbObjectT<Object>(cindex, ActionProvider.Instance.GetTextForValue(device, conditionPropertie, item, TranslationResourceService, DoipTableManager.DoipTable), false, item));
                                    cindex++;
                                }
                                var conditionOperators = (IPossibleValuesT<ConditionalOperator>)dataObject[2];
                                btnCondition.Tag = conditionOperators.GetValues();
                            }
                            else
                            {
                                // Unlike the non-Logic branch, the value is cast straight to
                                // Color, so GetValue must return a Color for these conditions.
                                if (fncLevel != NoPossibleValues.Instance)
                                {
                                    cmbLevel.Visible = false;
                                    SetPicForOthers();
                                    ColorVisible = true;
                                    btnColor.Enabled = true;
                                    picColorPrev.Enabled = true;
                                    var item = (Color)ActionProvider.Instance.GetValue(GetTTFncSet());
                                    picColorPrev.BackColor = item;
                                }
                                // The operator list is stored even when no color is shown, so the
                                // condition button still gets set up.
                                var conditionOperators = (IPossibleValuesT<ConditionalOperator>)dataObject[2];
                                btnCondition.Tag = conditionOperators.GetValues();
                            }
                        }
                        break;
                    // Unknown function codes leave the combo empty and disabled.
                    default:
                        cmbLevel.Enabled = false;
                        break;
                }

                // With a color preview shown, the level combo is hidden and no selection is
                // attempted; the finally block still clears lvlbusy.
                if (ColorVisible)
                {
                    cmbLevel.Visible = false;
                    return;
                }
                else
                {
                    // In the four load layouts the combo's visibility is left as it is. In all
                    // other layouts the combo is visible only when it has items.
                    if (LayOut != LAYOUT_FNC_AND_LOAD && LayOut != LAYOUT_FNC_AND_LOAD_ONLY && LayOut != LAYOUT_LOADONLY && LayOut != LAYOUT_LOADONLY_FILL)
                    {
                        cmbLevel.Visible = cmbLevel.Items.Count > 0;
                    }
                    // A white background marks a real choice of more than one item; a single entry
                    // gets the greyed control color.
                    if (cmbLevel.Items.Count > 1)
                    {
                        cmbLevel.BackColor = Color.White;
                    }
                    else
                    {
                        cmbLevel.BackColor = SystemColors.Control;
                    }
                    if (LayOut != LAYOUT_FNC_AND_LOAD && LayOut != LAYOUT_FNC_AND_LOAD_ONLY && LayOut != LAYOUT_LOADONLY && LayOut != LAYOUT_LOADONLY_FILL)
                    {
                        cmbLevel.BringToFront();
                    }
                    // When operators exist and the stored operator holds 0xFE, the first allowed
                    // operator is written into mFncset. The test further down then sees a value
                    // other than 0xFE and sets the button text from it.
                    if (btnCondition.Tag != null && (int)mFncset.ConditionOperator == 0xFE)
                    {
                        mFncset.ConditionOperator = ((IList<ConditionalOperator>)btnCondition.Tag).First();
                    }
                    // The operator button is usable only when there is more than one operator to
                    // choose from.
                    if (btnCondition.Tag != null && ((IList<ConditionalOperator>)btnCondition.Tag).Count > 1)
                    {
                        btnCondition.Enabled = true;
                    }
                    else
                    {
                        btnCondition.Enabled = false;
                    }
                    // Under a Scenario parent the level is hidden through LevelVisible, but the
                    // items are still filled and selected.
                    if (mParentFnc == MainFunctions.Scenario)
                    {
                        LevelVisible = false;
                    }
                    if (btnCondition.Tag != null && (int)mFncset.ConditionOperator != 0xFE)
                    {
                        btnCondition.Text = mFncset.ConditionOperator.GetResourceString(TranslationResourceService);
                    }

                    // By the same rule as the background, a single item can't be changed, so the
                    // combo is enabled only for two or more.
                    cmbLevel.Enabled = cmbLevel.Items.Count > 1;

                    // fncvalue is the current value from the action provider. It is looked up when
                    // Act or else Condition holds something other than 0xFE. When both hold 0xFE
                    // it stays null, no CmbObjectT item matches, and the first item is selected at
                    // the end.
                    Object fncvalue = null;
                    if ((int)mFncset.Act != 0xFE)
                    {
                        if (cmbFunction.SelectedItem != null && cmbFunction.SelectedItem.Index == 0xD8)
                        {
                            fncvalue = ActionProvider.Instance.GetValue(Functions.READ_FUNCTION_DATA, mFncset);
                        }
                        else
                        {
                            fncvalue = ActionProvider.Instance.GetValue(mFncset);
                        }
                    }
                    else if ((int)mFncset.Condition != 0xFE)
                    {
                        fncvalue = ActionProvider.Instance.GetValue(mFncset);
                    }
                    // The first matching item is selected and the method returns. CmbObjectT items
                    // are matched by their data against fncvalue. DudObject items and other
                    // CmbObject items are matched by their index against levelToSet.
                    for (var i = 0; i < cmbLevel.Items.Count; i++)
                    {
                        var val = cmbLevel.Items[i] as CmbObjectT<Object>;
                        if (val != null)
                        {
                            // Four matches are tried in order: exact equality, the first byte of
                            // a byte pair, the first item of a stored pair (a row with an opposite
                            // level) against a single entry, and a byte value widened to int. The
                            // widening is needed because a boxed byte never equals a boxed int.
                            var fncFound = val.DataObject.Equals(fncvalue);
                            if (!fncFound && val.DataObject is Tuple<Byte, Byte>)
                            {
                                fncFound = ((Tuple<Byte, Byte>)val.DataObject).Item1.Equals(fncvalue);
                            }
                            if (!fncFound && fncvalue is ITuple pair && !(val.DataObject is ITuple))
                            {
                                fncFound = val.DataObject.Equals(pair[0]);
                            }
                            if (!fncFound && fncvalue is Byte)
                            {
                                var x = (Byte)fncvalue;
                                fncFound = val.DataObject.Equals((int)x);
                            }
                            if (!fncFound)
                            {
                                continue;
                            }
                            // The flag is raised only for the duration of this assignment and
                            // lowered before returning.
                            _isInitializingLevel = true;
                            cmbLevel.SelectedIndex = i;
                            _isInitializingLevel = false;
                            return;
                        }
                        // This is reached only for items that aren't CmbObjectT<Object>, because a
                        // non-matching CmbObjectT item continues the loop above.
                        if (cmbLevel.Items[i].GetType() == typeof(DudObject))
                        {
                            if (((DudObject)cmbLevel.Items[i]).GetIndex() == levelToSet)
                            {
                                _isInitializingLevel = true;
                                cmbLevel.SelectedIndex = i;
                                _isInitializingLevel = false;
                                return;
                            }
                        }
                        else
                        {
                            // Plain CmbObject items compare their Index, which is the filter
                            // position from cindex, with the stored level.
                            if (((CmbObject)cmbLevel.Items[i]).Index == levelToSet)
                            {
                                cmbLevel.SelectedIndex = i;
                                return;
                            }
                        }
                    }
                }
                // When nothing matched, the first item is selected. For example, when fncvalue is
                // null and every item is a CmbObjectT, item 0 is chosen.
                if (cmbLevel.Items.Count > 0)
                {
                    _isInitializingLevel = true;
                    cmbLevel.SelectedIndex = 0;
                    _isInitializingLevel = false;
                }
            }
            finally { lvlbusy = false; }
        }

        /// <summary>
        /// Returns true when the serial type has a source code for the action on this audio
        /// source's number on its device.
        /// </summary>
        private Boolean CheckHasSrcCodeFor(Actions code, TTAudioSource src, SerialTypeSource at)
        {
            if (at.GetSourceCodeForAction(code, src.mNrOnDev, false) == null)
            {
                return false;
            }
            return true;
        }

        /// <summary>
        /// Adds an action entry to cmbAction only when the serial type has a source code for it.
        /// The entry's Index is the action's numeric value. Its text is the code's display name, or
        /// the resource string named resname when that name is null or empty.
        /// </summary>
        private void CheckAddSrcCodeFor(Actions prosoftaction, TTAudioSource src, SerialTypeAV at, String resname)
        {
            var sc = at.GetSourceCodeForAction(prosoftaction, src.mNrOnDev, false);
            if (sc != null)
            {
                if (sc.DispName == null || sc.DispName.Equals(""))
                {
                    cmbAction.Items.Add(new CmbObject((int)prosoftaction, RsmPSTxt.GetString(resname)));
                }
                else
                {
                    cmbAction.Items.Add(new CmbObject((int)prosoftaction, sc.DispName));
                }
            }
        }

        /// <summary>
        /// Returns true when the serial type defines another code for the action.
        /// </summary>
        private Boolean CheckHasOtherCodeFor(Actions prosoftaction, SerialType st)
        {
            if (st.GetOtherCodeForAction(prosoftaction) == null)
            {
                return false;
            }
            return true;
        }

        /// <summary>
        /// Works like CheckAddSrcCodeFor, but uses the serial type's other codes. When the display
        /// name is null or empty, the resource string is used as a format with resnr as its
        /// argument.
        /// </summary>
        private void CheckAddOtherCodeFor(Actions prosoftaction, TTOtherDevice src, SerialType at, String resname, Int32 resnr)
        {
            var sc = at.GetOtherCodeForAction(prosoftaction);
            if (sc != null)
            {
                if (sc.DispName == null || sc.DispName.Equals(""))
                {
                    cmbAction.Items.Add(new CmbObject((int)prosoftaction, string.Format(RsmPSTxt.GetString(resname), resnr)));
                }
                else
                {
                    cmbAction.Items.Add(new CmbObject((int)prosoftaction, sc.DispName));
                }
            }
        }

        /// <summary>
        /// Shows the function's delay in seconds as a time of day on dateTimePicker1, and enables
        /// or disables the picker according to the load.
        /// </summary>
        public void fillDla()
        {
            // The picker is first reset to midnight of a fixed day, so the seconds added below
            // show up as the time of day.
            dateTimePicker1.Value = new DateTime(2000, 01, 01, 00, 00, 00);
            if (Function != null)
            {
                // The starting value of 100000 is above the 12-hour limit below, so a Function of
                // any other type leaves the picker at midnight. A TTTimedFnc with mDelay 90 shows
                // 00:01:30.
                var dly = 100000;
                // GetType() is compared for exact types, so subclasses of these types don't match.
                // A local mood reads its delay at the parent index.
                if (Function.GetType() == typeof(TTLocalMood))
                {
                    dly = ((TTLocalMood)Function).mDelay[mParentIndex];
                }
                else if (Function.GetType() == typeof(TTTimedFnc))
                {
                    dly = ((TTTimedFnc)Function).mDelay;
                }
                else if (Function.GetType() == typeof(TTMotionDetector))
                {
                    dly = ((TTMotionDetector)Function).Delay;
                }
                else if (Function.GetType() == typeof(TTFanFnc))
                {
                    dly = ((TTFanFnc)Function).mDelay;
                }
                // 12 * 60 * 60 is 43200 seconds. A delay of exactly 43200 shows 12:00:00, and
                // longer delays leave the picker at midnight.
                if (dly <= 12 * 60 * 60)
                {
                    dateTimePicker1.Value = dateTimePicker1.Value.AddSeconds(dly);
                }
            }
            // A load of -1 disables the picker. This check runs even when Function is null.
            if (mFncset.Load == -1)
            {
                dateTimePicker1.Enabled = false;
            }
            else
            {
                dateTimePicker1.Enabled = true;
            }
        }
    }
}
