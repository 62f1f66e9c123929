/*
 * Lays out the selector's controls on one row at fixed pixel positions, and fills the action combo
 * box with the actions or conditions that the current function's source device allows.
 * fillcmbAction finds the device from the function set's source address and asks the
 * ActionProvider singleton for candidates. It narrows them with the ConstraintPossible…ForUi
 * extensions, using either the parent device or the parent function, and wraps each one in a
 * CmbObjectT with translated text. It then decides whether the combo is enabled and picks the
 * entry that matches the stored action or condition. It reads the shared fields mFncset,
 * mParentFnc, mParentOpt, _inputSource and ParentDevice, so these must be set before it is called.
 */
using be.cyladex.nbtbase.classes;
using be.cyladex.nbtbase.constants;

using be.cyladex.nbtbase.interfaces;
using be.cyladex.nbtbase.usercontrols;

using System;
using System.Collections.Generic;

using System.Linq;
using System.Windows.Forms;
using be.cyladex.nbtfile.doip;
using be.cyladex.nbtfile.doip.ActionProvider;
using be.cyladex.nbtfile.doip.Extensions;
using be.cyladex.nbtfile.interfaces;

namespace be.cyladex.nbtbase.usercontrols
{
    public partial class FncSelector : UserControl
    {
        /// <summary>
        /// Every control sits at top 5, and the labels at 9 to line up their text. cmbAction starts
        /// at 477 and is 179 wide, so it ends at 656, the same right edge as cmbFadeOut (601 + 55).
        /// It therefore covers the same horizontal span as the fade-in label through the fade-out
        /// combo.
        /// </summary>
        private void SetSingleLineCommons()
        {
            #region cmbFunction
            SetControlLocationAndSize(cmbFunction, 5, 5, 120, 21);
            cmbFunction.DropDownWidth = 250;
            #endregion
            #region cmbLoad
            SetControlLocationAndSize(cmbLoad, 130, 5, 288, 21);
            #endregion
            #region Edit and New button
            SetControlLocationAndSize(btnNew, 420, 5, 26, 21);
            SetControlLocationAndSize(btnEdit, 445, 5, 26, 21);
            #endregion
            #region cmbFadeIn
            SetControlLocationAndSize(lblFadeIn, 477, 9, 42, 13);
            SetControlLocationAndSize(cmbFadeIn, 519, 5, 55, 21);
            #endregion
            #region cmbFadeOut
            SetControlLocationAndSize(lblFadeOut, 579, 9, 22, 13);
            SetControlLocationAndSize(cmbFadeOut, 601, 5, 55, 21);
            #endregion
            #region cmbAction            
            SetControlLocationAndSize(cmbAction, 477, 5, 179, 21);
            #endregion
        }
        #region SetControlLocationAndSize
        private void SetControlLocationAndSize(Control c, int left, int top, int width, int height)
        {
            // A null control is skipped silently, so a layout call for a control that does not
            // exist does nothing.
            if (c == null) return;
            c.Left = left;
            c.Top = top;
            c.Width = width;
            c.Height = height;
        }
        #endregion
        #region fillcmbAction
        public void fillcmbAction(Views view, LevelFilters levelFilters)
        {
            // Text and items are cleared first. For a function value that is not in the case list,
            // the combo then ends up empty and disabled.
            cmbAction.Text = "";
            cmbAction.Items.Clear();
            // Only the function values listed below fill the combo. Any other value adds nothing,
            // which leads to the disable-and-return path further down.
            switch ((int)mFncset.mFnc)
            {


                case 1:
                case 2:
                case 3:
                case 4:
                case 5:
                case 6:
                case 7:
                case 8:
                case 9:
                case 10:
                case 11:
                case 12:
                case 13:
                case 14:
                case 15:
                case 18:
                case 19:
                case 20:
                case 23:
                case 25:
                case 30:
                case 31:
                case 32:
                case 33:
                case (int)Functions.GENFNC:
                case 41:
                case 42:
                case 51:
                case 53:
                case 54:
                case 58:
                case 59:
                case 60:
                case 62:
                case 80:
                case 81:
                case 82:
                case 118:
                case 119:
                case (int)Functions.BINAIR:
                case 217:
                case 220:
                    {
                        // The device is resolved from the function set's source address. If no
                        // device is found, the null check below skips all filling.
                        var device = DoipTableManager.DoipTable.GetDevice<TTDevice>(GetTTFncSet().GetSourceAdres(), false);
                        // 40 = GENFNC must also work but GENFNC won't ever be source of a fnc So get the source from the child
                        if (mFncset.mFnc == (int)Functions.GENFNC)
                            device =
                                DoipTableManager.DoipTable.GetDevice<TTDevice>((from x in device.GetAllFunctionSets() select x.GetSourceAdres()).FirstOrDefault(), false);
                        if (device != null)
                        {

                            // The conditions view always lists conditions, whatever the function.
                            // The other two branches list actions.
                            if (view == Views.Conditions)
                            {
                                // Without a parent device, the constraint address is built from 0,
                                // the parent function cast to a byte, and -1.
                                var items = ActionProvider.Instance.GetPossibleConditions(device).ConstraintPossibleConditionsForUi(
                                        _inputSource, ParentDevice == null
                                            ? new TTAdres(0, (byte)mParentFnc, -1)
                                            : ParentDevice.Address, GetTTFncSet().GetSourceAdres(), DoipTableManager.DoipTable).ToList();
                                // A required condition narrows the list to itself only if it
                                // survived the constraints. If it was filtered out, the full list
                                // stays, so the combo is not left empty.
                                if (RequiredCondition.HasValue && items.Any(x => x.Item1 == RequiredCondition.Value))
                                    items = items.Where(x => x.Item1 == RequiredCondition.Value).ToList();
                                cmbAction.Items.AddRange((from x in items
                                                          select new CmbObjectT<Tuple<ConditionPropertie, IPossibleValues, IPossibleValuesT<ConditionalOperator>>>((int)x.Item1, ActionProvider.Instance.GetTextForCondition(device, x.Item1, TranslationResourceService), false, x))
                            .ToArray());

                            }
                            else if (cmbFunction.SelectedItem != null && cmbFunction.SelectedItem.Index == (int)Functions.BINAIR)
                            {
                                // When cmbFunction has BINAIR selected, actions are requested with
                                // that function passed explicitly. They are then constrained with
                                // the same parent address and mParentOpt.
                                var items = ActionProvider.Instance.GetPossibleActions(Functions.BINAIR, device, view, levelFilters, DoipTableManager.DoipTable).ToList()
                                    .ConstraintPossibleActionsForUi(_inputSource, ParentDevice == null
                                            ? new TTAdres(0, (byte)mParentFnc, -1)
                                            : ParentDevice.Address, GetTTFncSet().GetSourceAdres(), DoipTableManager.DoipTable, mParentOpt).ToList();
                                cmbAction.Items.AddRange((from x in items
                                                          select new CmbObjectT<Tuple<Actions, IPossibleValues, IDictionary<AdditionalProperties, IPossibleValues>>>((int)x.Item1, ActionProvider.Instance.GetTextForAction(device, x.Item1, TranslationResourceService), false, x))
                                    .ToArray());
                            }
                            else
                            {
                                var actionsForDevice = ActionProvider.Instance.GetPossibleActions(device, view, levelFilters, DoipTableManager.DoipTable).ToList();
                                var byteToUse = (byte)mParentFnc;
                                var tTAdresToUse = this.GetTTFncSet().GetSourceAdres();
                                // For GENFNC the parent byte becomes 0, and the constraint source
                                // is the child device's address rather than the function set's
                                // source. This matches the device swap made above.
                                if (mFncset.mFnc == (int)Functions.GENFNC)
                                {
                                    byteToUse = 0x00;
                                    tTAdresToUse = device.Address;
                                }
                                var items = actionsForDevice.ConstraintPossibleActionsForUi(
                                                    _inputSource, ParentDevice == null
                                                        ? new TTAdres(0x00, byteToUse, -1)
                                                        : ParentDevice.Address, tTAdresToUse, DoipTableManager.DoipTable, mParentOpt).ToList();

                                cmbAction.Items.AddRange((from x in items
                                                          select new CmbObjectT<Tuple<Actions, IPossibleValues, IDictionary<AdditionalProperties, IPossibleValues>>>((int)x.Item1, ActionProvider.Instance.GetTextForAction(device, x.Item1, TranslationResourceService), false, x))
                                    .ToArray());

                                // The stored action may be missing from the filtered list even
                                // though the device offers it. In that case it is appended, so an
                                // existing setup still shows and stays selected instead of
                                // vanishing.
                                if (mFncset.Act != Actions.NONE && !items.Any(x => x.Item1 == mFncset.Act))
                                {  //keep incorrect setup
                                    var failedToFilterOut = actionsForDevice.Where(x => x.Item1 == mFncset.Act).FirstOrDefault();
                                    if (failedToFilterOut != null)
                                    {
                                        // When the preserved action is CLOSEBUTTON, the other
                                        // entries are removed first. The combo then holds only
                                        // that entry, so the checks below disable the combo and
                                        // select index 0.
                                        if (mFncset.Act == Actions.CLOSEBUTTON)
                                        {
                                            cmbAction.Items.Clear(); // Activate Main Window and Close can not be together in one action box
                                        }

                                        cmbAction.Items.Add(new CmbObjectT<Tuple<Actions, IPossibleValues, IDictionary<AdditionalProperties, IPossibleValues>>>((int)failedToFilterOut.Item1, ActionProvider.Instance.GetTextForAction(device, failedToFilterOut.Item1, TranslationResourceService), false, failedToFilterOut));
                                    }
                                }
                            }

                        }
                    }
                    break;

            }


            // The combo is enabled only when a load is set (Load is not -1) and there is a real
            // choice. For example, Load 3 with 4 items is enabled, but Load 3 with 1 item or Load
            // -1 with 4 items is disabled.
            if ((mFncset.Load != -1) && (cmbAction.Items.Count > 1))
            {
                cmbAction.Enabled = true;
            }
            else
            {
                cmbAction.Enabled = false;
            }

            // An empty combo is left with no selection.
            if (cmbAction.Items.Count == 0)
                return;
            if (cmbAction.Items.Count == 1)
            {
                // A single entry is always selected, even when the combo is disabled.
                cmbAction.SelectedIndex = 0;
                return;
            }
            // With several entries, the one whose tuple's first element equals the stored
            // condition or action is selected. If none matches, FirstOrDefault returns null and
            // the selection is cleared.
            if (view == Views.Conditions)
            {
                // OfType keeps only condition wrappers, which are the same type the conditions
                // branch added, so only those entries are compared with mFncset.Condition.
                var firstOrDefault = cmbAction.Items.OfType<CmbObjectT<Tuple<ConditionPropertie, IPossibleValues, IPossibleValuesT<ConditionalOperator>>>>()
                    .FirstOrDefault(x => x.DataObject.Item1 == this.mFncset.Condition);
                cmbAction.SelectedItem = firstOrDefault;
            }
            else
            {
                // Only action wrappers are searched here. This covers both action branches and the
                // preserved entry appended above.
                var firstOrDefault = cmbAction.Items.OfType<CmbObjectT<Tuple<Actions, IPossibleValues, IDictionary<AdditionalProperties, IPossibleValues>>>>()
                    .FirstOrDefault(x => x.DataObject.Item1 == this.mFncset.Act);
                cmbAction.SelectedItem = firstOrDefault;
            }
        }
        #endregion
    }
}
