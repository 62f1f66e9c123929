/*
 * Fills the fade-in and fade-out dropdowns and sets up the color controls from the extra property
 * values offered for a device action. Each dropdown entry pairs a raw value with its right-aligned
 * display text, and the preselected entry is the one matching the value stored in mFncset. Fade
 * controls are enabled only when a list offers more than one entry.
 */
using be.cyladex.nbtbase.classes;
using be.cyladex.nbtbase.constants;
using be.cyladex.nbtbase.Extensions;
using be.cyladex.nbtfile.doip;
using be.cyladex.nbtfile.doip.ActionProvider;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;

namespace be.cyladex.nbtbase.usercontrols
{
    public partial class FncSelector : UserControl
    {
        /// <summary>
        /// A dropdown is cleared and rebuilt only when its property key is present; otherwise its
        /// old items stay as they were.
        /// </summary>
        private void FillAdditionalProperties(TTDevice device, Actions action, IDictionary<AdditionalProperties, IPossibleValues> additionalValues)
        {
            bool dimmerExists = false;
            if (additionalValues.ContainsKey(AdditionalProperties.FadeInSpeed))
            {
                cmbFadeIn.Items.Clear();
                // idx is the entry's position in the list, passed to each CmbObjectT.
                int idx = 0;
                foreach (object o in additionalValues[AdditionalProperties.FadeInSpeed].GetValues())
                {
                    cmbFadeIn.Items.Add(new CmbObjectT<object>(idx, ActionProvider.Instance.GetTextForValue(device, action, o, AdditionalProperties.FadeInSpeed, TranslationResourceService, DoipTableManager.DoipTable
                        ).RightAlignNumber(' ', 3), false, o));
                    idx++;
                }
                // Entries are matched by Equals on the wrapped value; if none matches,
                // FirstOrDefault yields null and nothing is selected.
                cmbFadeIn.SelectedItem = cmbFadeIn.Items.OfType<CmbObjectT<object>>().FirstOrDefault(x => x.DataObject.Equals(ActionProvider.Instance.GetValue(mFncset, AdditionalProperties.FadeInSpeed)));
                // A single entry is no real choice: one value gives Count 1, so this is false.
                dimmerExists = cmbFadeIn.Items.Count > 1;
            }
            if (additionalValues.ContainsKey(AdditionalProperties.FadeOutSpeed))
            {
                cmbFadeOut.Items.Clear();
                int idx = 0;
                foreach (object o in additionalValues[AdditionalProperties.FadeOutSpeed].GetValues())
                {
                    cmbFadeOut.Items.Add(new CmbObjectT<object>(idx, ActionProvider.Instance.GetTextForValue(device, action, o, AdditionalProperties.FadeOutSpeed, TranslationResourceService, DoipTableManager.DoipTable
                        ).RightAlignNumber(' ', 3), false, o));
                    idx++;
                }
                cmbFadeOut.SelectedItem = cmbFadeOut.Items.OfType<CmbObjectT<object>>().FirstOrDefault(x => x.DataObject.Equals(ActionProvider.Instance.GetValue(mFncset, AdditionalProperties.FadeOutSpeed)));
                // When both fade lists exist, either list with several choices is enough.
                dimmerExists = dimmerExists || cmbFadeOut.Items.Count > 1;
            }

            // Only RED or BLUE is checked here, and the col_only parent option always hides the
            // color controls.
            if ((additionalValues.ContainsKey(AdditionalProperties.RED) || additionalValues.ContainsKey(AdditionalProperties.BLUE))
                    && mParentOpt != (int)DhtOptions.col_only)
            {
                SetPicColorForTc();
                ColorVisible = true;
                btnColor.Enabled = true;
                picColorPrev.Enabled = true;
            }
            else
            {
                ColorVisible = false;
            }

            // If neither fade key is present, dimmerExists stays false and fade is disabled.
            FadeEnabled = dimmerExists;
        }

    }
}
