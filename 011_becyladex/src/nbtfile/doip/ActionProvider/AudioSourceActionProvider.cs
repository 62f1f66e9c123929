/*
 * Lists the audio-source actions a device supports by looking up its serial AV type in the shared
 * serial library and keeping each action for which that type has a source code. GetPossibleActions
 * checks that the device is an audio source, resolves its brand and type to a SerialTypeAV, and
 * asks CheckAddSrcCodeFor about each of 24 fixed actions. Actions with no code come back null and
 * are dropped, so the result keeps the fixed order with gaps removed. Each kept action carries
 * NoPossibleValues and an empty property dictionary. GetTextForAction repeats the same lookup to
 * return the code's display name, and GetValue reads the stored level back.
 */
using be.cyladex.irtable.irtable.serialtype;
using be.cyladex.nbtbase.constants;
using be.cyladex.nbtbase.interfaces;
using System;
using System.Collections.Generic;
using System.Linq;

namespace be.cyladex.nbtfile.doip.ActionProvider
{
    class AudioSourceActionProvider : IActionProvider
    {
        public Functions Function => Functions.AUDIOSOURCE;

        /// <summary>
        /// The view, level filters and table are only passed along to GetPossbleValues, which
        /// returns the same empty value set for every source action, so they do not change the
        /// result.
        /// </summary>
        public Tuple<Actions, IPossibleValues, IDictionary<AdditionalProperties, IPossibleValues>>[] GetPossibleActions(TTDevice device, Views view, LevelFilters levelFilters, DoipTable doip)
        {
            // A device that is not a TTAudioSource gets an empty array rather than null, so
            // callers can iterate the result without a null check.
            if(!(device is TTAudioSource src))
            {
                return new Tuple<Actions, IPossibleValues, IDictionary<AdditionalProperties, IPossibleValues>>[0];
            }

            // Brand selects the entry in the library and Type selects the model within it; there
            // is no fallback when either is absent, and the explicit cast throws
            // InvalidCastException if the entry is not a SerialTypeAV.
            SerialTypeAV av = (SerialTypeAV)irtable.irtable.SerialLibrary.mSerialBrands[src.Brand].mTypes[src.Type];

            // Each query is independent and has no side effects here, so these calls can be
            // reordered freely; the order of the returned actions is fixed by the array below.
            Tuple<Actions, IPossibleValues, IDictionary<AdditionalProperties, IPossibleValues>> action_src_channel_increment =
                CheckAddSrcCodeFor(Actions.SRC_CHANNEL_INCREMENT, src, av, device, view, levelFilters, doip);
            Tuple<Actions, IPossibleValues, IDictionary<AdditionalProperties, IPossibleValues>> action_src_channel =
                CheckAddSrcCodeFor(Actions.SRC_CHANNEL, src, av, device, view, levelFilters, doip);
            Tuple<Actions, IPossibleValues, IDictionary<AdditionalProperties, IPossibleValues>> action_src_power =
                CheckAddSrcCodeFor(Actions.SRC_POWER, src, av, device, view, levelFilters, doip);
            Tuple<Actions, IPossibleValues, IDictionary<AdditionalProperties, IPossibleValues>> action_src_volume_increment =
                CheckAddSrcCodeFor(Actions.SRC_VOLUME_INCREMENT, src, av, device, view, levelFilters, doip);
            Tuple<Actions, IPossibleValues, IDictionary<AdditionalProperties, IPossibleValues>> action_src_volume =
                CheckAddSrcCodeFor(Actions.SRC_VOLUME, src, av, device, view, levelFilters, doip);
            Tuple<Actions, IPossibleValues, IDictionary<AdditionalProperties, IPossibleValues>> action_src_pause =
                CheckAddSrcCodeFor(Actions.SRC_PAUSE, src, av, device, view, levelFilters, doip);
            Tuple<Actions, IPossibleValues, IDictionary<AdditionalProperties, IPossibleValues>> action_src_play =
                CheckAddSrcCodeFor(Actions.SRC_PLAY, src, av, device, view, levelFilters, doip);
            Tuple<Actions, IPossibleValues, IDictionary<AdditionalProperties, IPossibleValues>> action_src_backwardstart =
                CheckAddSrcCodeFor(Actions.SRC_BACKWARDSTART, src, av, device, view, levelFilters, doip);
            Tuple<Actions, IPossibleValues, IDictionary<AdditionalProperties, IPossibleValues>> action_src_backward =
                CheckAddSrcCodeFor(Actions.SRC_BACKWARD, src, av, device, view, levelFilters, doip);
            Tuple<Actions, IPossibleValues, IDictionary<AdditionalProperties, IPossibleValues>> action_src_skipback =
                CheckAddSrcCodeFor(Actions.SRC_SKIPBACK, src, av, device, view, levelFilters, doip);
            Tuple<Actions, IPossibleValues, IDictionary<AdditionalProperties, IPossibleValues>> action_src_forward =
                CheckAddSrcCodeFor(Actions.SRC_FORWARD, src, av, device, view, levelFilters, doip);
            Tuple<Actions, IPossibleValues, IDictionary<AdditionalProperties, IPossibleValues>> action_src_skipforward =
                CheckAddSrcCodeFor(Actions.SRC_SKIPFORWARD, src, av, device, view, levelFilters, doip);
            Tuple<Actions, IPossibleValues, IDictionary<AdditionalProperties, IPossibleValues>> action_src_forwardstart =
                CheckAddSrcCodeFor(Actions.SRC_FORWARDSTART, src, av, device, view, levelFilters, doip);
            Tuple<Actions, IPossibleValues, IDictionary<AdditionalProperties, IPossibleValues>> action_src_stop =
                CheckAddSrcCodeFor(Actions.SRC_STOP, src, av, device, view, levelFilters, doip);


            // Input selection and picture settings are probed the same way; a type with no code
            // for one of them simply leaves it out.
            Tuple<Actions, IPossibleValues, IDictionary<AdditionalProperties, IPossibleValues>> action_input_increment =
                CheckAddSrcCodeFor(Actions.SRC_INPUT_INCREMENT, src, av, device, view, levelFilters, doip);
            Tuple<Actions, IPossibleValues, IDictionary<AdditionalProperties, IPossibleValues>> action_input =
                CheckAddSrcCodeFor(Actions.SRC_INPUT, src, av, device, view, levelFilters, doip);
            Tuple<Actions, IPossibleValues, IDictionary<AdditionalProperties, IPossibleValues>> action_src_channel_search =
                CheckAddSrcCodeFor(Actions.SRC_CHANNEL_SEARCH, src, av, device, view, levelFilters, doip);
            Tuple<Actions, IPossibleValues, IDictionary<AdditionalProperties, IPossibleValues>> action_src_aspectratio =
                CheckAddSrcCodeFor(Actions.SRC_ASPECTRATIO, src, av, device, view, levelFilters, doip);
            Tuple<Actions, IPossibleValues, IDictionary<AdditionalProperties, IPossibleValues>> action_src_aspectratio_increment =
                CheckAddSrcCodeFor(Actions.SRC_ASPECTRATIO_INCREMENT, src, av, device, view, levelFilters, doip);
            Tuple<Actions, IPossibleValues, IDictionary<AdditionalProperties, IPossibleValues>> action_src_brightness =
                CheckAddSrcCodeFor(Actions.SRC_BRIGHTNESS, src, av, device, view, levelFilters, doip);
            Tuple<Actions, IPossibleValues, IDictionary<AdditionalProperties, IPossibleValues>> action_src_brightness_increment =
                CheckAddSrcCodeFor(Actions.SRC_BRIGHTNESS_INCREMENT, src, av, device, view, levelFilters, doip);
            Tuple<Actions, IPossibleValues, IDictionary<AdditionalProperties, IPossibleValues>> action_src_contrast =
                CheckAddSrcCodeFor(Actions.SRC_CONTRAST, src, av, device, view, levelFilters, doip);
            Tuple<Actions, IPossibleValues, IDictionary<AdditionalProperties, IPossibleValues>> action_src_contrast_increment =
                CheckAddSrcCodeFor(Actions.SRC_CONTRAST_INCREMENT, src, av, device, view, levelFilters, doip);
            Tuple<Actions, IPossibleValues, IDictionary<AdditionalProperties, IPossibleValues>> action_src_saturation =
                CheckAddSrcCodeFor(Actions.SRC_SATURATION, src, av, device, view, levelFilters, doip);

            // The null filter removes every action the type has no code for. For example, if the
            // type defines codes only for SRC_VOLUME and SRC_POWER, the result is [power, volume],
            // in this array's order and not in the type's order.
            return new[] {
                action_src_channel_increment,
                action_src_channel,
                action_src_power,
                action_src_volume_increment,
                action_src_volume,
                action_src_pause,
                action_src_play,
                action_src_backwardstart,
                action_src_backward,
                action_src_skipback,
                action_src_forward,
                action_src_skipforward,
                action_src_forwardstart,
                action_src_stop,
                action_input_increment,
                action_input,
                action_src_channel_search,
                action_src_aspectratio,
                action_src_aspectratio_increment,
                action_src_brightness,
                action_src_brightness_increment,
                action_src_contrast,
                action_src_contrast_increment,
                action_src_saturation
            }.Where(x => x != null).ToArray();
        }

        /// <summary>
        /// Tests one action by asking the serial type for its source code at this source's position
        /// on the device, with the flag false. A non-null code yields a tuple of the action, its
        /// possible values and its additional properties. A null code yields null, which
        /// GetPossibleActions filters out. GetTextForAction uses the same three-argument query, so
        /// the code it reads for a listed action is the one this check found.
        /// </summary>
        private Tuple<Actions, IPossibleValues, IDictionary<AdditionalProperties, IPossibleValues>> CheckAddSrcCodeFor(Actions prosoftaction, TTAudioSource src, SerialTypeAV at, TTDevice device, Views view, LevelFilters levelFilters, DoipTable doip)
        {
            if (at.GetSourceCodeForAction(prosoftaction, src.mNrOnDev, false) != null)
            {
                return new Tuple<Actions, IPossibleValues, IDictionary<AdditionalProperties, IPossibleValues>>(prosoftaction, GetPossbleValues(prosoftaction, device as TTAudioSource, view, levelFilters, doip), GetAdditionalProperties(prosoftaction));
            }
            else
            {
                return null;
            }
        }

        /// <summary>
        /// A new empty dictionary is built on each call, so a caller that adds to one action's
        /// properties does not affect another action's properties.
        /// </summary>
        private IDictionary<AdditionalProperties, IPossibleValues> GetAdditionalProperties(Actions action)
        {
            var result = new Dictionary<AdditionalProperties, IPossibleValues>();
            return result;
        }

        public Tuple<ConditionPropertie, IPossibleValues, IPossibleValuesT<ConditionalOperator>>[] GetPossibleConditions(TTDevice device)
        {
            throw new NotImplementedException();
        }

        /// <summary>
        /// Every action falls to the default case, so each source action gets a new
        /// NoPossibleValues and takes no chosen value.
        /// </summary>
        private IPossibleValues GetPossbleValues(Actions action, TTAudioSource audioZone, Views view, LevelFilters levelFilters, DoipTable doipTable)
        {
            switch (action)
            {
                default:
                    return new NoPossibleValues();
            }
        }

        /// <summary>
        /// A non-audio device gets its plain name. For an audio source, the display name comes from
        /// the code found by the same lookup that GetPossibleActions performs, so the action should
        /// be one that GetPossibleActions listed for this device.
        /// </summary>
        public string GetTextForAction(TTDevice device, Actions action, ITranslationResourceService translation)
        {
            if (!(device is TTAudioSource src))
            {
                return device.Name;
            }
            SerialTypeAV av = (SerialTypeAV)irtable.irtable.SerialLibrary.mSerialBrands[src.Brand].mTypes[src.Type];

            return av.GetSourceCodeForAction(action, src.mNrOnDev, false).DispName;
        }

        public string GetTextForCondition(TTDevice device, ConditionPropertie condition, ITranslationResourceService translation)
        {
            throw new NotImplementedException();
        }

        public string GetTextForValue(TTDevice device, Actions action, object value, ITranslationResourceService translation, DoipTable doipTable)
        {
            throw new NotImplementedException();
        }

        public string GetTextForValue(TTDevice device, Actions action, object value, AdditionalProperties prop, ITranslationResourceService translation, DoipTable doipTable)
        {
            throw new NotImplementedException();
        }

        public string GetTextForValue(TTDevice device, ConditionPropertie condition, object value, ITranslationResourceService translation, DoipTable doipTable)
        {
            throw new NotImplementedException();
        }

        public object GetValue(nbtbase.classes.TTFncSet fncSel)
        {
            // The old selector value has no counterpart; the set's action is switched on instead, and
            // every case falls to the default, so the stored level is returned whatever it holds.
            switch (fncSel.Act)
            {
                default:
                    // The cast wraps the raw stored number in the Level enum without checking that
                    // it is a defined member.
                    return (Level)fncSel.Lvl;
            }
        }

        public object GetValue(nbtbase.classes.TTFncSet fncSel, AdditionalProperties prop)
        {
            throw new System.NotImplementedException();
        }


        public void SetValue(nbtbase.classes.TTFncSet fncSel, object value, Views view)
        {
            throw new NotImplementedException();
        }

        public void SetValue(nbtbase.classes.TTFncSet fncSel, object value, AdditionalProperties prop)
        {
            throw new System.NotImplementedException();
        }

    }
}
