/*
 * Decides which function entries the cmbFunction combo box offers and which entry it selects, from
 * the function stored in mFncset and the parent context held in mParentFnc, mParentOpt and
 * mParentIndex. fillcmbFunction first resolves the key to select, forcing NOTHING1 for several
 * stored actions. It returns early when that key is already selected. Otherwise it builds an
 * allow-list per parent function, adjusts it for the conditions view, the If row and non-demo
 * projects, then either reuses the current items or rebuilds them from
 * mCmbFunctionsItemCollection. Rebuilding groups the items with separators. SelectFunctionKey maps
 * stored variant keys onto the entry that is shown, and AddRS232Function adds RS232_COMMAND when
 * the project defines matching devices.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using be.cyladex.nbtbase.classes;
using be.cyladex.nbtbase.constants;
using be.cyladex.nbtbase.doip.interfaces.audio;
using be.cyladex.nbtfile.interfaces;
using be.cyladex.nbtfile.doip;
using be.cyladex.nbtbase.usercontrols;

namespace be.cyladex.nbtbase.usercontrols
{
    public partial class FncSelector : UserControl
    {
        /// <summary>
        /// Refills and reselects the function combo. It reads mFncset, the three parent fields and
        /// the current combo selection, so those must be set before the call. It writes only
        /// FadeEnabled and cmbFunction.
        /// </summary>
        private void fillcmbFunction()
        {
            // Cleared on every call, before any early return, so a refill that ends at the
            // shortcut below also leaves it false.
            FadeEnabled = false;
            
            // Starting point for the key to select. The checks below can only replace it with
            // NOTHING1, never with any other function.
            int index = mFncset.GetFunctionSelectorFunction();
            // Keeps a NOTHING1 choice that the user already made while FADE is still stored. For
            // example, if the stored value is FADE and the combo shows NOTHING1, index becomes
            // NOTHING1 and the selection does not jump back. The null check covers the first fill,
            // when nothing is selected yet.
            if (index == (int)Functions.FADE && (cmbFunction.SelectedItem != null) && (cmbFunction.SelectedItem.Index == (int)Functions.NOTHING1))
                index = (int)Functions.NOTHING1;
                
            // Same rule for a stored STEPDIMMER_CMD: a NOTHING1 already shown in the combo wins
            // over the stored step-dimmer command.
            if (index == (int)Functions.STEPDIMMER_CMD && (cmbFunction.SelectedItem != null) && (cmbFunction.SelectedItem.Index == (int)Functions.NOTHING1))
                index = (int)Functions.NOTHING1;

            //Set Fade as nothing when Command == Return DALI/Return BACNET/NOT USED
            if(mFncset.mFnc == 30)                
                if ((mFncset.Act == Actions.OA_DALI_RETURN) || (mFncset.Act == Actions.OA_DALI_RETURN_BACNET) || (mFncset.Act == Actions.OA_DALI_RETURN_KNX))
                    index = (int)Functions.NOTHING1;

            //Set Step Dim as Nothing when command == pulse, step dim return or vice versa
            if(mFncset.mFnc == 30)
                if (mFncset.Act == Actions.PULSE || mFncset.Act == Actions.OA_DALI_RETURN || mFncset.Act == Actions.OA_DALI_RETURN_BACNET || mFncset.Act == Actions.OA_DALI_RETURN_KNX || mFncset.Act == Actions.OA_DALI_CMD) //sobald ein Return gesetzt ist, soll NOTHING angeziegt werden
                    index = (int)Functions.NOTHING1;


            // Nothing needs to change when the resolved index is already selected. Infrared
            // parents skip this shortcut, so their list is always re-evaluated and reselected.
            // SelectKey keeps a one-entry list disabled after setFncSet enabled it.
            if (index == cmbFunction.SelectedKey && mParentOpt != (int)HWType.INFRARED)
            {
                cmbFunction.SelectKey(index);
                // The early return skips building the list, so the items stay as they were.
                return;
            }

            // Allow-list for this parent. A parent with no matching case, or a branch that adds
            // nothing, leaves it empty. The SensorZone step below then does not run, because it
            // requires a non-empty list.
            List<Functions> functionsToInclude = new List<Functions>();

            switch (mParentFnc)
            {
                case (int)Functions.MEMORYCHANELSELECTORDIST35:
                    // For IO_INP4 the only possible entry is TOGGLE, and only when the stored mFnc
                    // is one of the three checked values. Any other stored value leaves the list
                    // empty.
                    if (mParentOpt == (int)HWType.IO_INP4)
                    {
                        // If ioInp4 in Mem35 -> Only Low:Bit & High:Bit & Toggle
                        if (mFncset.mFnc == 103)
                            functionsToInclude.Add(Functions.TOGGLE);
                        if (mFncset.mFnc == (int)Functions.TOGGLE)
                            functionsToInclude.Add(Functions.TOGGLE);
                        // A stored BIT_HIGH_MEM_CHANGE is shown through the TOGGLE entry;
                        // SelectFunctionKey does the same mapping when selecting.
                        if (mFncset.mFnc == (int)Functions.BIT_HIGH_MEM_CHANGE)
                            functionsToInclude.Add(Functions.TOGGLE);
                    }
                    else if (mParentOpt == 1010)  ///If memorychannelselectordist35(008b4038/Mem35) is assigned to our soft-timer (feature) interface
                    {
                        // Include ON, IS_ON, TOGGLE, STATUSONOFF, LOCK_MEM_CHANNEL
                        functionsToInclude.AddRange(new List<Functions> { Functions.ON, Functions.IS_ON, Functions.TOGGLE, Functions.STATUSONOFF, Functions.LOCK_MEM_CHANNEL });
                    }
                    else
                    {
                        // Default set for this parent when mParentOpt is neither IO_INP4 nor 1010.
                        functionsToInclude.AddRange(new List<Functions> { Functions.ON, Functions.IS_ON, Functions.IS_MEM_65000_ENABLED, Functions.IS_MEM_65000_LOW, Functions.IS_MEM_65000_HIGH, Functions.IS_MEM_65000_INVERTED,
                            Functions.BIT_MEMORY_CHANGE, Functions.STATUSONOFF, Functions.LOCK_MEM_CHANNEL, Functions.SING_CHAN_MEM500, Functions.LIST_RGB, Functions.LIST_RGBW, Functions.PULSE_ON, Functions.BIT_MEMORY_CHANGE, Functions.IS_OFF });
                    }
                    break;
                case (int)Functions.BITMEMORYLIST200:
                    // Only row 1 gets the explicit list; every other row index gets the shared
                    // condition set.
                    if (mParentIndex == 1)
                    {
                        functionsToInclude.AddRange(new List<Functions> { Functions.OFF, Functions.ON, Functions.IS_ON, Functions.IS_OFF, Functions.TOGGLE,
                            Functions.IS_MEM_500_CHANNEL, Functions.PULSE_ON, Functions.IS_MEM_65000_ENABLED, Functions.IS_MEM_65000_LOW, Functions.IS_MEM_65000_HIGH,
                            Functions.BIT_MEMORY_CHANGE, Functions.STATUSONOFF, Functions.LOCK_MEM_CHANNEL, Functions.CHANNEL_TIMEPROGRAM, Functions.DIMLIST, Functions.LIST, Functions.RAW_DATA, Functions.MEM65000_INPUT_CHANNEL});
                    }
                    else
                    {
                        functionsToInclude.AddRange(GetConditionFunctions());
                    }
                    break;
                case (int)Functions.OPERATION:
                    // Operation parents get a fixed set regardless of option or row.
                    functionsToInclude.AddRange(new List<Functions> { Functions.OFF, Functions.ON, Functions.IS_ON, Functions.IS_MEM_65000_ENABLED, Functions.LOCK_MEM_CHANNEL, Functions.SING_CHAN_MEM500 });
                    break;
                case (int)Functions.LOGIC_EVENT:
                case (int)Functions.LOGIC_EVENT_XOR:
                    // Both logic event kinds share one list.
                    functionsToInclude.AddRange(new List<Functions> { Functions.OFF, Functions.ON, Functions.IS_ON, Functions.IS_MEM_65000_ENABLED, Functions.IS_MEM_500_CHANNEL, Functions.PULSE_ON,
                        Functions.LOCK_MEM_CHANNEL, Functions.LIST, Functions.RAW_DATA, Functions.SING_CHAN_MEM500 });
                    break;
                case ((int)Functions.JOIN_EVENT):
                    // Row 0 takes a condition and every other row takes an action list.
                    // COUNTERCTR13, DIMVALUEFEEDBACK and JUSTNOT below follow the same split.
                    if (mParentIndex == 0)
                    {
                        functionsToInclude.AddRange(GetConditionFunctions());
                    }
                    else
                    {
                        functionsToInclude.AddRange(new List<Functions> { Functions.OFF, Functions.ON, Functions.IS_ON, Functions.IS_MEM_65000_ENABLED, Functions.IS_MEM_500_CHANNEL, Functions.PULSE_ON,
                            Functions.LOCK_MEM_CHANNEL, Functions.LIST_RGB, Functions.LIST_RGBW, Functions.LIST, Functions.RAW_DATA, Functions.SING_CHAN_MEM500 });
                    }
                    break;
                case (int)Functions.COUNTERCTR13:
                    if (mParentIndex == 0)
                    {
                        functionsToInclude.AddRange(GetConditionFunctions());
                    }
                    else
                    {
                        functionsToInclude.AddRange(new List<Functions> { Functions.OFF, Functions.ON, Functions.IS_ON, Functions.IS_MEM_65000_ENABLED, Functions.IS_MEM_500_CHANNEL, Functions.PULSE_ON, 
                            Functions.LOCK_MEM_CHANNEL, Functions.LIST, Functions.RAW_DATA, Functions.SING_CHAN_MEM500 });
                    }
                    break;
                case (int)Functions.DIMVALUEFEEDBACK:
                    if (mParentIndex == 0)
                    {
                        // Row 0 uses the astro variant of the condition set, which differs from
                        // GetConditionFunctions.
                        functionsToInclude.AddRange(GetConditionFunctionsForAstro());
                    }
                    else
                    {
                        functionsToInclude.AddRange(new List<Functions> { Functions.OFF, Functions.ON, Functions.IS_ON, Functions.IS_MEM_65000_ENABLED, Functions.LOCK_MEM_CHANNEL, Functions.LIST, Functions.RAW_DATA, Functions.SING_CHAN_MEM500 });
                    }
                    break;
                case (int)Functions.RETURN:
                    functionsToInclude.AddRange(new List<Functions> { Functions.OFF, Functions.ON, Functions.LIST, Functions.IS_ON, Functions.IS_MEM_65000_ENABLED, Functions.LOCK_MEM_CHANNEL });
                    break;
                case (int)Functions.IRRECEIVED:
                    // Infrared parents get PULSE_ON only; other options also get
                    // SING_CHAN_MEM258_CONT.
                    if (mParentOpt == (int)HWType.INFRARED)
                    {
                        functionsToInclude.AddRange(new List<Functions> { Functions.PULSE_ON });
                    }
                    else
                    {
                        functionsToInclude.AddRange(new List<Functions> { Functions.PULSE_ON, Functions.SING_CHAN_MEM258_CONT });
                    }
                    break;
                case (int)Functions.INFRARED:
                // Both parents offer ON as their only entry.
                case (int)Functions.LONG_SHORT_CLICK:
                    functionsToInclude.Add(Functions.ON);
                    break;
                case (int)Functions.JUSTNOTCTR10:
                    // Rows 0 and 1 share one list; rows from 2 upward get OFF and
                    // SET_FEEDBACK_OUTPUT.
                    if (mParentIndex < 2)
                    {
                        functionsToInclude.AddRange(new List<Functions> { Functions.OFF, Functions.LOCK_MEM_CHANNEL, Functions.CHNLSELECTOR, Functions.STATUSONOFF });
                    }
                    else
                    {
                        functionsToInclude.AddRange(new List<Functions> { Functions.OFF, Functions.SET_FEEDBACK_OUTPUT });
                    }
                    break;
                case (int)Functions.DOUBLE_CLICKFNCCTR38:
                    functionsToInclude.Add(Functions.OFF); //OFF muss da drinn bleiben, da es wird bein DealHexRead in NBtActionEduction draus gelesen wird.
                    // ON is the second and last entry offered for this parent.
                    functionsToInclude.Add(Functions.ON);
                    break;
                case (int)Functions.JUSTNOT:
                    if (mParentIndex == 0)
                    {
                        functionsToInclude.AddRange(GetConditionFunctions());
                    }
                    else
                    {
                        functionsToInclude.AddRange(new List<Functions> { Functions.OFF, Functions.ON, Functions.IS_ON, Functions.IS_OFF, Functions.TOGGLE, Functions.IS_MEM_500_CHANNEL, Functions.PULSE_ON,
                            Functions.IS_MEM_65000_ENABLED, Functions.IS_MEM_65000_LOW, Functions.IS_MEM_65000_HIGH, Functions.DIMLIST, Functions.DIMLIST_MEM65000, Functions.LOCK_MEM_CHANNEL,
                            Functions.ENABLE_MEM_65000, Functions.INVERT_MEM_65000, Functions.DISABLE_MEM_65000, Functions.LIST_RGB, Functions.LIST_RGBW, Functions.BIT_MEMORY_CHANGE, Functions.STATUSONOFF,
                            Functions.LIST, Functions.RAW_DATA, Functions.SING_CHAN_MEM500 });
                    }
                    break;
                case (int)Functions.LOGIC_OR_EVENT:
                    // Row 0 takes a condition and row 1 an action list. Rows from 2 upward leave
                    // the list empty.
                    if (mParentIndex == 0)
                    {
                        functionsToInclude.AddRange(GetConditionFunctions());
                    }
                    else if (mParentIndex == 1)
                    {
                        functionsToInclude.AddRange(new List<Functions> { Functions.OFF, Functions.ON, Functions.IS_ON, Functions.IS_OFF, Functions.TOGGLE, Functions.IS_MEM_500_CHANNEL, Functions.LIST_RGB, Functions.LIST_RGBW,
                            Functions.PULSE_ON, Functions.IS_MEM_65000_ENABLED, Functions.IS_MEM_65000_LOW, Functions.IS_MEM_65000_HIGH, Functions.BIT_MEMORY_CHANGE, Functions.STATUSONOFF, Functions.LOCK_MEM_CHANNEL,
                            Functions.CHANNEL_TIMEPROGRAM, Functions.RAW_DATA, Functions.ENABLE_MEM_65000, Functions.INVERT_MEM_65000, Functions.DISABLE_MEM_65000, Functions.SING_CHAN_MEM500 });
                    }
                    break;
                case (int)Functions.LIFT:
                    // Lift parents offer only OFF and STATUSONOFF.
                    functionsToInclude.AddRange(new List<Functions> { Functions.OFF, Functions.STATUSONOFF });
                    break;
                case (int)Functions.DOUBLE_CLICKFNC32:
                case (int)Functions.CRICLE:
                case (int)Functions.AUTO_CLICK_CTR252:
                    // This list is shared by the three cases above. Unlike most lists it includes
                    // NOTHING1 and OA_DALI_RETURN; the latter is removed again below outside demo
                    // projects.
                    functionsToInclude.AddRange(new List<Functions> { Functions.OFF, Functions.ON, Functions.TOGGLE, Functions.STATUSONOFF, Functions.BIT_MEMORY_CHANGE, Functions.IS_ON,
                        Functions.LOCK_MEM_CHANNEL, Functions.IS_MEM_65000_ENABLED, Functions.IS_MEM_65000_LOW, Functions.IS_MEM_65000_HIGH, Functions.IS_OFF, Functions.ALARM_OFF,
                        Functions.LIST_RGB, Functions.LIST_RGBW, Functions.MODEASIGNMENTSCTR10, Functions.DIMLIST, Functions.DIMLIST_MEM65000, Functions.NOTHING1, Functions.IS_MEM_500_CHANNEL, Functions.PULSE_ON,
                        Functions.CHANNEL_TIMEPROGRAM, Functions.LIST, Functions.RAW_DATA, Functions.MEM65000_INPUT_CHANNEL, Functions.ENABLE_MEM_65000, Functions.INVERT_MEM_65000, Functions.DISABLE_MEM_65000,
                        Functions.OA_DALI_RETURN, Functions.SING_CHAN_MEM258_CONT, Functions.SING_CHAN_MEM500});
                    // CRICLE shares the list but never gets PROFILE.
                    if (mParentFnc == (int)Functions.DOUBLE_CLICKFNC32 || mParentFnc == (int)Functions.AUTO_CLICK_CTR252)
                    {
                        functionsToInclude.Add(Functions.PROFILE); //only in type or profil interface
                    }
                    // May add RS232_COMMAND, depending on the project's interfaces.
                    AddRS232Function(functionsToInclude);
                    break;

                case (int)Functions.HOTELCTR118:
                    // Hotel parents get a fixed action list with no condition split by row.
                    functionsToInclude.AddRange(new List<Functions> { Functions.OFF, Functions.ON, Functions.IS_ON, Functions.IS_OFF, Functions.TOGGLE, Functions.IS_MEM_500_CHANNEL, Functions.PULSE_ON,
                        Functions.IS_MEM_65000_ENABLED, Functions.IS_MEM_65000_LOW, Functions.IS_MEM_65000_HIGH, Functions.DIMLIST, Functions.DIMLIST_MEM65000, Functions.BIT_MEMORY_CHANGE,
                        Functions.STATUSONOFF, Functions.LOCK_MEM_CHANNEL, Functions.CHANNEL_TIMEPROGRAM, Functions.LIST, Functions.LIST_RGB, Functions.LIST_RGBW, Functions.SING_CHAN_MEM258_CONT, Functions.SING_CHAN_MEM500 });
                    break;

                case (int)Functions.SCENECTR10:
                    // This scene list has no ON, IS_ON or PULSE_ON, but it does have ALARM_OFF.
                    functionsToInclude.AddRange(new List<Functions> { Functions.OFF, Functions.IS_OFF, Functions.TOGGLE, Functions.IS_MEM_500_CHANNEL, Functions.RAW_DATA, Functions.ALARM_OFF,
                        Functions.MEM65000_INPUT_CHANNEL, Functions.IS_MEM_65000_ENABLED, Functions.IS_MEM_65000_LOW, Functions.DIMLIST, Functions.DIMLIST_MEM65000, Functions.BIT_MEMORY_CHANGE,
                        Functions.STATUSONOFF, Functions.LOCK_MEM_CHANNEL, Functions.CHANNEL_TIMEPROGRAM, Functions.LIST, Functions.SING_CHAN_MEM258_CONT, Functions.SING_CHAN_MEM500 });
                    break;

                case (int)Functions.LOGIC_AND_EVENT:
                    // Every row of an AND event takes a condition.
                    functionsToInclude.AddRange(GetConditionFunctions());
                    break;

                case (int)Functions.SENSORCTR7:
                case (int)Functions.ADVSENSORCTR7:
                case (int)Functions.COSEC_CMD:
                case (int)Functions.CARDSOFT: // access rules (ReaderVisual)
                case (int)Functions.NO: // protected items (FormAddEditPermissionRules)
                case (int)Functions.LMD: // local moods (FormLMD)
                case (int)Functions.TLM: // timed local moods (FormLMD)
                case (int)Functions.STEP: // step functions (FormLMD)
                case (int)Functions.TIMED: // timed functions (FormTwoFnc)
                case (int)Functions.PROCESFNC: // process, if/else, fan, transparent and motion functions (FormTwoFnc)
                case (int)Functions.IF_ELSE:
                case (int)Functions.FANFNC:
                case (int)Functions.TRANS:
                case (int)Functions.MTN:
                case (int)Functions.SENSOR: // a sensor's output (FormInputDef)
                case (int)Functions.ASTRO_CLOCK: // astro clocks (FormAstroClock)
                case (int)Functions.COND: // conditions (FormCondition)
                case (int)Functions.DIGITAL_INPUT: // keys and inputs (FormInputDef: the button's function)
                case (int)Functions.TPKEY:
                case (int)Functions.BLIND_CTR9:
                case (int)Functions.RGBW_CTR40:
                    // Here mParentOpt is compared with a Functions value. When it matches, a
                    // reduced list is used, and the FADE, alarm, PROFILE and RS232 additions below
                    // are skipped.
                    if (mParentOpt == (int)Functions.CURVE_MOTORISED_SHUTTER)
                    {
                        functionsToInclude.AddRange(new List<Functions> { Functions.OFF, Functions.ON, Functions.IS_ON, Functions.IS_OFF, Functions.TOGGLE, Functions.LOCK_MEM_CHANNEL, Functions.PULSE_ON,
                            Functions.IS_MEM_65000_ENABLED, Functions.IS_MEM_65000_LOW, Functions.IS_MEM_65000_HIGH, Functions.BIT_MEMORY_CHANGE, Functions.STATUSONOFF, Functions.LIST_RGB, Functions.LIST_RGBW,
                            Functions.SING_CHAN_MEM500, Functions.MODEASIGNMENTSCTR10 });
                    }
                    else
                    {
                        // General list for the many input, sensor and mood parents above.
                        functionsToInclude.AddRange(new List<Functions> { Functions.OFF, Functions.ON, Functions.IS_ON, Functions.IS_OFF, Functions.TOGGLE, Functions.IS_MEM_500_CHANNEL, Functions.LOCK_MEM_CHANNEL,
                            Functions.PULSE_ON, Functions.IS_MEM_65000_ENABLED, Functions.IS_MEM_65000_LOW, Functions.IS_MEM_65000_HIGH, Functions.BIT_MEMORY_CHANGE, Functions.STATUSONOFF, Functions.CHANNEL_TIMEPROGRAM,
                            Functions.DIMLIST, Functions.LIST, Functions.RAW_DATA, Functions.MEM65000_INPUT_CHANNEL, Functions.LIST_RGB, Functions.LIST_RGBW, Functions.MODEASIGNMENTSCTR10, Functions.NOTHING1,
                            Functions.OA_DALI_RETURN, Functions.SING_CHAN_MEM500 });
                        // FADE is offered only when the parent option is an LCD interface.
                        if (InputInterface.IsLCDInterface(mParentOpt))
                        {
                            functionsToInclude.Add(Functions.FADE);
                        }
                        // Even rows (0, 2, 4, …) also get the two alarm entries and PROFILE; odd
                        // rows do not. Appending them at the end does not affect the shown order,
                        // which follows mCmbFunctionsItemCollection.
                        if (mParentIndex % 2 == 0)
                        {
                            functionsToInclude.Add(Functions.ALARM_KO);
                            functionsToInclude.Add(Functions.ALARM_OFF);
                            functionsToInclude.Add(Functions.PROFILE);
                        }
                        // Runs only in the non-shutter branch.
                        AddRS232Function(functionsToInclude);
                    }
                    break;
                case (int)Functions.CALCULATION: // calculations (FormCalculation): the writer reads sensors
                    // OFF plus a sensor zone entry.
                    functionsToInclude.AddRange(new List<Functions> { Functions.OFF, Functions.SensorZone });
                    break;
                case (int)Functions.VENTILATION_CONTROL: // a ventilation engine's output (FormVentilationEngine): the writer takes a fan
                    // Unlike most lists, this one uses Functions.None instead of OFF.
                    functionsToInclude.AddRange(new List<Functions> { Functions.None, Functions.VentilationSystemOutput });
                    break;
                case (int)Functions.RGB_CTR53:
                    // RGB parents get switching, memory-state and raw-data entries only.
                    functionsToInclude.AddRange(new List<Functions> { Functions.OFF, Functions.ON, Functions.IS_MEM_65000_ENABLED, Functions.IS_MEM_65000_LOW, Functions.IS_MEM_65000_HIGH, Functions.RAW_DATA });
                    break;
                case (int)Functions.MENUFNCCTR14:
                    // With any other option the list stays empty.
                    if(mParentOpt == (int)HWType.AURUS_MENU)
                    {
                        functionsToInclude.Add(Functions.STATUSONOFF);
                    }
                    break;
                case (int)Functions.AURUSMENUFNCCTR69:
                    if (mParentOpt == (int)HWType.AURUS_MENU )
                    {
                        functionsToInclude.Add(Functions.STATUSONOFF);
                    }
                    else
                    {
                        // Outside the AURUS_MENU option, this parent gets a full action list that
                        // includes PROFILE.
                        functionsToInclude.AddRange(new List<Functions> { Functions.OFF, Functions.ON, Functions.IS_ON, Functions.IS_OFF, Functions.TOGGLE, Functions.IS_MEM_65000_ENABLED, Functions.IS_MEM_65000_LOW,
                            Functions.IS_MEM_65000_HIGH, Functions.DIMLIST, Functions.DIMLIST_MEM65000, Functions.BIT_MEMORY_CHANGE, Functions.STATUSONOFF, Functions.LOCK_MEM_CHANNEL, Functions.CHANNEL_TIMEPROGRAM,
                            Functions.LIST, Functions.LIST_RGB, Functions.LIST_RGBW, Functions.PROFILE, Functions.RAW_DATA, Functions.MEM65000_INPUT_CHANNEL, Functions.SING_CHAN_MEM500 });
                    }
                    break;
                case (int)Functions.ACM_CTR155:
                    // Only the off and memory-state checks are offered.
                    functionsToInclude.AddRange(new List<Functions> { Functions.OFF, Functions.IS_OFF, Functions.IS_MEM_65000_ENABLED, Functions.IS_MEM_65000_LOW });
                    break;
                case (int)Functions.SCENE100:
                    functionsToInclude.Add(Functions.OFF);
                    // Scene 100 offers OFF and BIT_MEMORY_CHANGE.
                    functionsToInclude.Add(Functions.BIT_MEMORY_CHANGE);
                    break;
            }

            // A condition row also takes a sensor's measured value, as the conditions view lists it.
            if (GetView() == Views.Conditions && functionsToInclude.Count > 0 && !functionsToInclude.Contains(Functions.SensorZone))
                functionsToInclude.Add(Functions.SensorZone);

            // The If row of an if-then-else function (FormTwoFnc) picks one of the project's
            // conditions.
            if (mParentFnc == (int)Functions.IF_ELSE && mParentIndex == 0)
                functionsToInclude = new List<Functions> { Functions.COND };

            //Only available in demo projects
            if (!DoipTableManager.DoipTable.GlbVar.nameKl.StartsWith("DEMO"))
                functionsToInclude.Remove(Functions.OA_DALI_RETURN);

            // The current items are kept only when the combo reports no update is needed and the
            // item counts also match. In that case only the selection is reapplied.
            if (!cmbFunction.ItemListNeedsUpdate(functionsToInclude) && cmbFunction.Items.Count == functionsToInclude.Count)
            {
                SelectFunctionKey(index);
            }
            else
            {
                // Rebuilding starts from an empty combo, so no entries from the previous parent
                // remain.
                cmbFunction.ClearItems();
                // Re-enabled before filling; selecting a key afterwards may disable a combo with
                // one entry, as the earlier comment on SelectKey notes.
                cmbFunction.Enabled = true;

                FillFunctionsCombobox_Include(functionsToInclude);
                // Selection runs after filling, so the key is looked up among the new items.
                SelectFunctionKey(index);
            }
        }

        /// <summary>
        /// Selects the shown entry for a stored key. Three stored variants have no entry of their
        /// own: BIT_HIGH_MEM_CHANGE selects TOGGLE, RGB_ENUM selects LIST_RGB and RGBW_ENUM selects
        /// LIST_RGBW. For example, a stored RGB_ENUM shows the LIST_RGB entry. Any other key is
        /// passed on unchanged.
        /// </summary>
        private void SelectFunctionKey(int index)
        {
            if (index == (int)Functions.BIT_HIGH_MEM_CHANGE)
                cmbFunction.SelectKey((int)Functions.TOGGLE);
            else if (index == (int)Functions.RGB_ENUM)
                cmbFunction.SelectKey((int)Functions.LIST_RGB);
            else if (index == (int)Functions.RGBW_ENUM)
                cmbFunction.SelectKey((int)Functions.LIST_RGBW);
            else
                cmbFunction.SelectKey(index);
        }

        /// <summary>
        /// Gets a list of functions that are only used in conditions
        /// </summary>
        /// <returns></returns>
        private IEnumerable<Functions> GetConditionFunctions()
        {
            // A new list is built on each call, so callers can append to it freely. Its order does
            // not matter, because the combo orders entries by mCmbFunctionsItemCollection.
            return new List<Functions> { Functions.OFF, Functions.ON, Functions.IS_ON, Functions.IS_OFF, Functions.TOGGLE, Functions.IS_MEM_500_CHANNEL, Functions.PULSE_ON,
                Functions.IS_MEM_65000_ENABLED, Functions.IS_MEM_65000_LOW, Functions.IS_MEM_65000_HIGH, Functions.BIT_MEMORY_CHANGE, Functions.STATUSONOFF, Functions.LOCK_MEM_CHANNEL,
                Functions.CHNLSELECTOR, Functions.CHANNEL_TIMEPROGRAM, Functions.LIST_RGBW, Functions.LIST_RGB, Functions.RAW_DATA, Functions.FEEDBACK_CURVE, Functions.DIMLIST,
                Functions.ENABLE_MEM_65000, Functions.DISABLE_MEM_65000, Functions.SING_CHAN_MEM258_CONT, Functions.SING_CHAN_MEM500 };
        }

        /// <summary>
        /// Gets a list of functions that are only used in conditions, for using in astro widget
        /// </summary>
        /// <returns>List of functions</returns>
        private IEnumerable<Functions> GetConditionFunctionsForAstro()
        {
            // Compared with GetConditionFunctions, this set adds LIST and drops LIST_RGB,
            // LIST_RGBW and SING_CHAN_MEM500.
            return new List<Functions> { Functions.OFF, Functions.ON, Functions.IS_ON, Functions.IS_OFF, Functions.TOGGLE, Functions.IS_MEM_500_CHANNEL, Functions.PULSE_ON, 
                Functions.IS_MEM_65000_ENABLED, Functions.IS_MEM_65000_LOW, Functions.IS_MEM_65000_HIGH, Functions.LIST, Functions.BIT_MEMORY_CHANGE, Functions.STATUSONOFF,
                Functions.LOCK_MEM_CHANNEL, Functions.CHNLSELECTOR, Functions.CHANNEL_TIMEPROGRAM, Functions.RAW_DATA, Functions.FEEDBACK_CURVE, Functions.DIMLIST,
                Functions.ENABLE_MEM_65000, Functions.DISABLE_MEM_65000, Functions.SING_CHAN_MEM258_CONT };
        }

        /// <summary>
        /// Looks up the display text for a function number across all groups of
        /// mCmbFunctionsItemCollection. The search does not depend on what the combo currently
        /// lists.
        /// </summary>
        public string GetFunctionTypeName(int fnc)
        {
            // Groups are scanned in order and the first matching key wins.
            foreach (List<KeyValuePair<Functions, string>> dataList in mCmbFunctionsItemCollection)
            {
                foreach (KeyValuePair<Functions, string> data in dataList)
                {
                    if ((int)data.Key == fnc)
                        return data.Value;
                }
            }

            // Returned when no group holds the key.
            return "";
        }

        /// <summary>
        /// Only functions that were added to the function list by FillFunctionsCombobox_Excl will be added the function combobox.
        /// Functions that need a license, will be removed from the given list if the user doesn't have the license
        /// </summary>
        /// <param name="functionsToInclude"></param>
        private void FillFunctionsCombobox_Include(List<Functions> functionsToInclude)
        {
            // With a null list the combo is left as the caller left it; in fillcmbFunction it was
            // just cleared.
            if (functionsToInclude == null)
                return;

            // Items are collected first and passed to the combo in one AddItems call.
            List<CmbObject> comboItems = new List<CmbObject>();
            // Before each later group, the last item added so far is flagged so that a separator
            // follows it. A group that contributes nothing just flags the same item again, so
            // empty groups never produce double separators.
            foreach (List<KeyValuePair<Functions, string>> dataList in mCmbFunctionsItemCollection)
            {
                // Add seperator item
                if (comboItems.Count > 0)
                    comboItems[comboItems.Count - 1].AddingSeparator = true;

                foreach (KeyValuePair<Functions, string> data in dataList)
                {
                    // Entries keep the order of the collection, not the order of
                    // functionsToInclude. Keys in the list that appear in no group are silently
                    // dropped.
                    if (functionsToInclude.Contains(data.Key))
                        comboItems.Add(new CmbObject((int)data.Key, data.Value));
                }
            }
            
            //Remove seperator item from the last combobox item
            if (comboItems.Count > 0)
                comboItems[comboItems.Count - 1].AddingSeparator = false;

            // Example: with groups {ON, OFF} and {X} where X is not allowed, OFF is flagged before
            // the second group. Nothing is added after it, so the final clear removes the flag and
            // the combo shows ON and OFF with no trailing separator.
            cmbFunction.AddItems(comboItems);
        }

        /// <summary>
        /// Appends RS232_COMMAND to the given list when any AlbeNorInterface in the project has at
        /// least one audio source or other device. Otherwise the list is left unchanged.
        /// </summary>
        private void AddRS232Function(List<Functions> functionsToInclude)
        {
            foreach(InputInterface input in tabel.InputInterfaces.Values)
            {
                // Interfaces of any other type are skipped by the cast.
                AlbeNorInterface iface = input as AlbeNorInterface;
                if (iface != null)
                {
                    if (iface.mAudSources.Count > 0 || iface.mOtherDevs.Count > 0)
                    {
                        functionsToInclude.Add(Functions.RS232_COMMAND); //enble RS232_Command function only when one of the sources 8744 or projectors/tv/audio devices are defined.
                        // Stopping at the first matching interface adds the entry once, however
                        // many interfaces qualify.
                        break;
                    }
                }
            }
        }
    }
}
