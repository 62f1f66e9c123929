/*
 * Supplies, for audio zone devices, the choices an editor offers for each action and condition. It
 * also converts stored TTFncSet records to and from typed values, and renders those values as
 * text. GetPossibleActions pairs each action with its value set from GetPossbleValues and an
 * additional-property map from GetAdditionalProperties, which is driven by the static attribute
 * cache. GetValue reads a TTFncSet into a Level, byte, TTAdres or a two-item tuple of these;
 * SetValue writes such a value back; GetTextForValue formats the same shapes. In the
 * AddressConfigTab2 view most values are pairs whose second item lands in OppositLvl, where the
 * value 254 gets special handling on read and display.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using be.cyladex.nbtbase;
using be.cyladex.nbtbase.Attributes;
using be.cyladex.nbtbase.classes;
using be.cyladex.nbtbase.constants;
using be.cyladex.nbtbase.Extensions;
using be.cyladex.nbtbase.interfaces;
using be.cyladex.nbtfile.doip.ActionProvider.PossibleValueProvider;
using be.cyladex.nbtfile.doip.Extensions;

namespace be.cyladex.nbtfile.doip.ActionProvider
{
    /// <summary>
    /// Action provider for Functions.Audio; every member dispatches on Actions, ConditionPropertie
    /// or the runtime type of a value, and the value shapes produced by GetPossbleValues must match
    /// those accepted by SetValue, GetValue and GetTextForValue.
    /// </summary>
    class AudioActionProvider : IActionProvider
    {
        /// <summary>
        /// Attributes are read once, at type initialisation, through EnumEx.GetEnumAttribute with
        /// Functions.Audio. GetAdditionalProperties indexes this table directly, so any action
        /// passed to it must have an entry here. A null entry is allowed and yields an empty
        /// property map.
        /// </summary>
        private static readonly Dictionary<Actions, AdditionalPropertieForActionAttribute>
            _attributesChach = new Dictionary<Actions, AdditionalPropertieForActionAttribute>
        {
            {Actions.FadingUp, EnumEx.GetEnumAttribute<AdditionalPropertieForActionAttribute>(Actions.FadingUp, Functions.Audio)},
            {Actions.PowerOnVolume, EnumEx.GetEnumAttribute<AdditionalPropertieForActionAttribute>(Actions.PowerOnVolume, Functions.Audio)},

            {Actions.StartUpDelay, EnumEx.GetEnumAttribute<AdditionalPropertieForActionAttribute>(Actions.StartUpDelay, Functions.Audio)},
            {Actions.FadingDown, EnumEx.GetEnumAttribute<AdditionalPropertieForActionAttribute>(Actions.FadingDown, Functions.Audio)},

            {Actions.PowerOn, EnumEx.GetEnumAttribute<AdditionalPropertieForActionAttribute>(Actions.PowerOn, Functions.Audio)},
            {Actions.PowerOff, EnumEx.GetEnumAttribute<AdditionalPropertieForActionAttribute>(Actions.PowerOff, Functions.Audio)},
            {Actions.PowerToggle, EnumEx.GetEnumAttribute<AdditionalPropertieForActionAttribute>(Actions.PowerToggle, Functions.Audio)},

            {Actions.ChangeVolume, EnumEx.GetEnumAttribute<AdditionalPropertieForActionAttribute>(Actions.ChangeVolume, Functions.Audio)},
            {Actions.Mute, EnumEx.GetEnumAttribute<AdditionalPropertieForActionAttribute>(Actions.Mute, Functions.Audio)},

            {Actions.Mono, EnumEx.GetEnumAttribute<AdditionalPropertieForActionAttribute>(Actions.Mono, Functions.Audio)},
            {Actions.ToggleMono, EnumEx.GetEnumAttribute<AdditionalPropertieForActionAttribute>(Actions.ToggleMono, Functions.Audio)},

            {Actions.BassGain, EnumEx.GetEnumAttribute<AdditionalPropertieForActionAttribute>(Actions.BassGain, Functions.Audio)},
            {Actions.TrebleGain, EnumEx.GetEnumAttribute<AdditionalPropertieForActionAttribute>(Actions.TrebleGain, Functions.Audio)},

            {Actions.ChangeStatus, EnumEx.GetEnumAttribute<AdditionalPropertieForActionAttribute>(Actions.ChangeStatus, Functions.Audio)},
            {Actions.ChangeProgram, EnumEx.GetEnumAttribute<AdditionalPropertieForActionAttribute>(Actions.ChangeProgram, Functions.Audio)},
            {Actions.ChangeSource, EnumEx.GetEnumAttribute<AdditionalPropertieForActionAttribute>(Actions.ChangeSource, Functions.Audio)},

            {Actions.PreviousSource, EnumEx.GetEnumAttribute<AdditionalPropertieForActionAttribute>(Actions.PreviousSource, Functions.Audio)},
            {Actions.NextSource, EnumEx.GetEnumAttribute<AdditionalPropertieForActionAttribute>(Actions.NextSource, Functions.Audio)},

            {Actions.ChangeOverloadLevel, EnumEx.GetEnumAttribute<AdditionalPropertieForActionAttribute>(Actions.ChangeOverloadLevel, Functions.Audio)},

            {Actions.MasterVolume, EnumEx.GetEnumAttribute<AdditionalPropertieForActionAttribute>(Actions.MasterVolume, Functions.Audio)},

            {Actions.ClearChannelMask, EnumEx.GetEnumAttribute<AdditionalPropertieForActionAttribute>(Actions.ClearChannelMask, Functions.Audio)}
        };

        /// <summary>
        /// Identifies which function family this provider answers for.
        /// </summary>
        public Functions Function => Functions.Audio;

        /// <summary>
        /// Builds 21 entries, one per audio action. The device is cast with "as", so a non-audio
        /// device reaches GetPossbleValues as null; the source, Mute and ToggleMono branches there
        /// pass that zone on, so they need a real TTAudioZone.
        /// </summary>
        public Tuple<Actions, IPossibleValues, IDictionary<AdditionalProperties, IPossibleValues>>[] GetPossibleActions(
            TTDevice device, Views view, LevelFilters levelFilters, DoipTable doip)
        {

            // Each tuple holds the action, its selectable main values and a map from additional
            // property to that property's selectable values.
            Tuple<Actions, IPossibleValues, IDictionary<AdditionalProperties, IPossibleValues>> changeStatus = new Tuple<Actions, IPossibleValues, IDictionary<AdditionalProperties, IPossibleValues>>(
                Actions.ChangeStatus, GetPossbleValues(Actions.ChangeStatus, device as TTAudioZone, view, levelFilters, doip),
                GetAdditionalProperties(Actions.ChangeStatus)
                );

            Tuple<Actions, IPossibleValues, IDictionary<AdditionalProperties, IPossibleValues>> fadingUp = new Tuple<Actions, IPossibleValues, IDictionary<AdditionalProperties, IPossibleValues>>(
                Actions.FadingUp, GetPossbleValues(Actions.FadingUp, device as TTAudioZone, view, levelFilters, doip),
                GetAdditionalProperties(Actions.FadingUp)
                );

            Tuple<Actions, IPossibleValues, IDictionary<AdditionalProperties, IPossibleValues>> overload = new Tuple<Actions, IPossibleValues, IDictionary<AdditionalProperties, IPossibleValues>>(
                Actions.ChangeOverloadLevel, GetPossbleValues(Actions.ChangeOverloadLevel, device as TTAudioZone, view, levelFilters, doip),
                GetAdditionalProperties(Actions.ChangeOverloadLevel)
                );

            Tuple<Actions, IPossibleValues, IDictionary<AdditionalProperties, IPossibleValues>> changevolume = new Tuple<Actions, IPossibleValues, IDictionary<AdditionalProperties, IPossibleValues>>(
                Actions.ChangeVolume, GetPossbleValues(Actions.ChangeVolume, device as TTAudioZone, view, levelFilters, doip),
                GetAdditionalProperties(Actions.ChangeVolume)
                );

            Tuple<Actions, IPossibleValues, IDictionary<AdditionalProperties, IPossibleValues>> mono = new Tuple<Actions, IPossibleValues, IDictionary<AdditionalProperties, IPossibleValues>>(
                Actions.Mono, GetPossbleValues(Actions.Mono, device as TTAudioZone, view, levelFilters, doip),
                GetAdditionalProperties(Actions.Mono)
                );

            Tuple<Actions, IPossibleValues, IDictionary<AdditionalProperties, IPossibleValues>> fadingDown = new Tuple<Actions, IPossibleValues, IDictionary<AdditionalProperties, IPossibleValues>>(
                Actions.FadingDown, GetPossbleValues(Actions.FadingDown, device as TTAudioZone, view, levelFilters, doip),
                GetAdditionalProperties(Actions.FadingDown)
                );

            Tuple<Actions, IPossibleValues, IDictionary<AdditionalProperties, IPossibleValues>> changeSource = new Tuple<Actions, IPossibleValues, IDictionary<AdditionalProperties, IPossibleValues>>(
                Actions.ChangeSource, GetPossbleValues(Actions.ChangeSource, device as TTAudioZone, view, levelFilters, doip),
                GetAdditionalProperties(Actions.ChangeSource)
                );

            Tuple<Actions, IPossibleValues, IDictionary<AdditionalProperties, IPossibleValues>> prevSource = new Tuple<Actions, IPossibleValues, IDictionary<AdditionalProperties, IPossibleValues>>(
                Actions.PreviousSource, GetPossbleValues(Actions.PreviousSource, device as TTAudioZone, view, levelFilters, doip),
                GetAdditionalProperties(Actions.PreviousSource)
                );

            Tuple<Actions, IPossibleValues, IDictionary<AdditionalProperties, IPossibleValues>> nextSource = new Tuple<Actions, IPossibleValues, IDictionary<AdditionalProperties, IPossibleValues>>(
                Actions.NextSource, GetPossbleValues(Actions.NextSource, device as TTAudioZone, view, levelFilters, doip),
                GetAdditionalProperties(Actions.NextSource)
                );

            // The variable name says level, but the entry is for Actions.PowerOn and shares its
            // value list with PowerOff and PowerToggle.
            Tuple<Actions, IPossibleValues, IDictionary<AdditionalProperties, IPossibleValues>> powerOnLvl = new Tuple<Actions, IPossibleValues, IDictionary<AdditionalProperties, IPossibleValues>>(
                Actions.PowerOn, GetPossbleValues(Actions.PowerOn, device as TTAudioZone, view, levelFilters, doip),
                GetAdditionalProperties(Actions.PowerOn)
                );

            Tuple<Actions, IPossibleValues, IDictionary<AdditionalProperties, IPossibleValues>> powerOff = new Tuple<Actions, IPossibleValues, IDictionary<AdditionalProperties, IPossibleValues>>(
                Actions.PowerOff, GetPossbleValues(Actions.PowerOff, device as TTAudioZone, view, levelFilters, doip),
                GetAdditionalProperties(Actions.PowerOff)
                );

            Tuple<Actions, IPossibleValues, IDictionary<AdditionalProperties, IPossibleValues>> powerToggle = new Tuple<Actions, IPossibleValues, IDictionary<AdditionalProperties, IPossibleValues>>(
                Actions.PowerToggle, GetPossbleValues(Actions.PowerToggle, device as TTAudioZone, view, levelFilters, doip),
                GetAdditionalProperties(Actions.PowerToggle)
                );

            Tuple<Actions, IPossibleValues, IDictionary<AdditionalProperties, IPossibleValues>> changeProgram = new Tuple<Actions, IPossibleValues, IDictionary<AdditionalProperties, IPossibleValues>>(
                Actions.ChangeProgram, GetPossbleValues(Actions.ChangeProgram, device as TTAudioZone, view, levelFilters, doip),
                GetAdditionalProperties(Actions.ChangeProgram)
                );

            Tuple<Actions, IPossibleValues, IDictionary<AdditionalProperties, IPossibleValues>> mute = new Tuple<Actions, IPossibleValues, IDictionary<AdditionalProperties, IPossibleValues>>(
                Actions.Mute, GetPossbleValues(Actions.Mute, device as TTAudioZone, view, levelFilters, doip),
                GetAdditionalProperties(Actions.Mute)
                );

            Tuple<Actions, IPossibleValues, IDictionary<AdditionalProperties, IPossibleValues>> togglemono = new Tuple<Actions, IPossibleValues, IDictionary<AdditionalProperties, IPossibleValues>>(
                Actions.ToggleMono, GetPossbleValues(Actions.ToggleMono, device as TTAudioZone, view, levelFilters, doip),
                GetAdditionalProperties(Actions.ToggleMono)
                );

            Tuple<Actions, IPossibleValues, IDictionary<AdditionalProperties, IPossibleValues>> startUpDelay = new Tuple<Actions, IPossibleValues, IDictionary<AdditionalProperties, IPossibleValues>>(
                Actions.StartUpDelay, GetPossbleValues(Actions.StartUpDelay, device as TTAudioZone, view, levelFilters, doip),
                GetAdditionalProperties(Actions.StartUpDelay)
                );

            Tuple<Actions, IPossibleValues, IDictionary<AdditionalProperties, IPossibleValues>> bassGain = new Tuple<Actions, IPossibleValues, IDictionary<AdditionalProperties, IPossibleValues>>(
                Actions.BassGain, GetPossbleValues(Actions.BassGain, device as TTAudioZone, view, levelFilters, doip),
                GetAdditionalProperties(Actions.BassGain)
                );

            Tuple<Actions, IPossibleValues, IDictionary<AdditionalProperties, IPossibleValues>> trebleGain = new Tuple<Actions, IPossibleValues, IDictionary<AdditionalProperties, IPossibleValues>>(
                Actions.TrebleGain, GetPossbleValues(Actions.TrebleGain, device as TTAudioZone, view, levelFilters, doip),
                GetAdditionalProperties(Actions.TrebleGain)
                );

            Tuple<Actions, IPossibleValues, IDictionary<AdditionalProperties, IPossibleValues>> powerOnVolume = new Tuple<Actions, IPossibleValues, IDictionary<AdditionalProperties, IPossibleValues>>(
                Actions.PowerOnVolume, GetPossbleValues(Actions.PowerOnVolume, device as TTAudioZone, view, levelFilters, doip),
                GetAdditionalProperties(Actions.PowerOnVolume));

            // Built directly rather than through the helpers: no main values and an empty property
            // map. GetPossbleValues would also return NoPossibleValues for this action.
            Tuple<Actions, IPossibleValues, IDictionary<AdditionalProperties, IPossibleValues>> clearChannel = new Tuple<Actions, IPossibleValues, IDictionary<AdditionalProperties, IPossibleValues>>(
                Actions.ClearChannelMask, NoPossibleValues.Instance, new Dictionary<AdditionalProperties, IPossibleValues>()
                );

            Tuple<Actions, IPossibleValues, IDictionary<AdditionalProperties, IPossibleValues>> masterVolume = new Tuple<Actions, IPossibleValues, IDictionary<AdditionalProperties, IPossibleValues>>(
                Actions.MasterVolume, GetPossbleValues(Actions.MasterVolume, device as TTAudioZone, view, levelFilters, doip),
                GetAdditionalProperties(Actions.MasterVolume)
                );

            // The array order is the order callers receive. It is not the declaration order:
            // changevolume comes before overload.
            return new[] { changeStatus, fadingUp, changevolume, overload,
            mono, fadingDown, changeSource, prevSource, nextSource,
            powerOnLvl, powerOff, powerToggle, changeProgram,
            mute, togglemono, startUpDelay, bassGain, trebleGain,
            powerOnVolume, clearChannel, masterVolume};
        }

        /// <summary>
        /// Expands the action's attribute flags into one entry per matching AdditionalProperties
        /// member, with values from the property overload of GetPossbleValues. For example, a flag
        /// set containing only ClearChannelMask gives a single entry whose values are
        /// RangeByteValue(0, 255).
        /// </summary>
        private IDictionary<AdditionalProperties, IPossibleValues> GetAdditionalProperties(Actions action)
        {
            var res = new Dictionary<AdditionalProperties, IPossibleValues>();
            // The dictionary indexer throws KeyNotFoundException for an action that is not in the
            // cache.
            var addProps = _attributesChach[action];
            // A missing attribute means the action has no additional properties, so the caller
            // gets an empty map rather than null.
            if (addProps == null)
            {
                return res;
            }

            // Every enum member is tested with HasFlag. HasFlag on a zero-valued member is always
            // true, so such a member, if the enum has one, is always included and maps to
            // NoPossibleValues.
            foreach (var prop in Enum.GetValues(typeof(AdditionalProperties)).OfType<AdditionalProperties>().Where(x => addProps.AdditionalProperties.HasFlag(x)))
            {
                res[prop] = GetPossbleValues(prop, action);
            }
            return res;
        }

        /// <summary>
        /// Value set for one additional property. Only None and ClearChannelMask are handled; any
        /// other flag reaching this method throws NotImplementedException, which would abort
        /// GetPossibleActions.
        /// </summary>
        private IPossibleValues GetPossbleValues(AdditionalProperties prop, Actions action)
        {
            if (prop == AdditionalProperties.None)
            {
                return NoPossibleValues.Instance;
            }
            if (prop == AdditionalProperties.ClearChannelMask)
            {
                // The bounds 0 and 255 cover the whole byte range that SetValue later stores in
                // fncSel.Opt.
                return new RangeByteValue(0, 255);
            }

            throw new NotImplementedException();
        }

        /// <summary>
        /// Lists four conditions, each with its value set and allowed operators. The explicit casts
        /// throw InvalidCastException if device is a non-null TTDevice that is not a TTAudioZone.
        /// </summary>
        public Tuple<ConditionPropertie, IPossibleValues, IPossibleValuesT<ConditionalOperator>>[] GetPossibleConditions(TTDevice device)
        {
            return new[]
            {
                new Tuple<ConditionPropertie, IPossibleValues, IPossibleValuesT<ConditionalOperator>>(
                    ConditionPropertie.ZoneLevel,
                    GetPossbleValues(ConditionPropertie.ZoneLevel, (TTAudioZone)device),
                    GetPossibleOperators(ConditionPropertie.ZoneLevel)
                    ),

                new Tuple<ConditionPropertie, IPossibleValues, IPossibleValuesT<ConditionalOperator>>(
                    ConditionPropertie.Volume,
                    GetPossbleValues(ConditionPropertie.Volume, (TTAudioZone)device),
                    GetPossibleOperators(ConditionPropertie.Volume)
                    ),

                new Tuple<ConditionPropertie, IPossibleValues, IPossibleValuesT<ConditionalOperator>>(
                    ConditionPropertie.SourceAddress,
                    GetPossbleValues(ConditionPropertie.SourceAddress, (TTAudioZone)device),
                    GetPossibleOperators(ConditionPropertie.SourceAddress)
                    ),

                new Tuple<ConditionPropertie, IPossibleValues, IPossibleValuesT<ConditionalOperator>>(
                    ConditionPropertie.BassLevel,
                    GetPossbleValues(ConditionPropertie.BassLevel, (TTAudioZone)device),
                    GetPossibleOperators(ConditionPropertie.BassLevel)
                    )
            };
        }

        private IPossibleValuesT<ConditionalOperator> GetPossibleOperators(ConditionPropertie condition)
        {
            // The operators come from the PossibleConditionalOperatorsAttribute on the condition's
            // enum member, so every condition listed above must carry that attribute.
            return new ArrayPossibleValuesT<ConditionalOperator>(condition.GetEnumAttribute<PossibleConditionalOperatorsAttribute>().RequiredOperators);
        }

        /// <summary>
        /// Main value set per action. In AddressConfigTab2 most branches wrap each value in a pair
        /// whose second item becomes OppositLvl in SetValue. That second item is Level.OFF or 0 for
        /// Mono and ChangeStatus, Level.Ignore for overload, 254 for the byte and power actions,
        /// Level 0 for ChangeSource, and TTAdresses.None for the address actions.
        /// </summary>
        private IPossibleValues GetPossbleValues(Actions action, TTAudioZone audioZone, Views view, LevelFilters levelFilters, DoipTable doipTable)
        {
            switch (action)
            {
                // Fading actions offer the single value Level.One.
                case Actions.FadingDown:
                    return new SinglePossibleValue<Level>(Level.One);
                case Actions.Mono:
                    // This test must come before the plain AddressConfigTab2 test below, which
                    // would also match. Without the Atmos filter both pairs are offered; with it
                    // only (ON, OFF) is offered.
                    if (view == Views.AddressConfigTab2 && !levelFilters.HasFlag(LevelFilters.Atmos))
                    {
                        return new ArrayPossibleValuesT<Tuple<Level, Level>>(new[]
                        {
                            new Tuple<Level, Level>(Level.ON, Level.OFF),
                            new Tuple<Level, Level>(Level.OFF, Level.OFF),
                        });
                    }
                    if (view == Views.AddressConfigTab2)
                    {
                        return new ArrayPossibleValuesT<Tuple<Level, Level>>(new[]
                        {
                            new Tuple<Level, Level>(Level.ON, Level.OFF)
                        });
                    }
                    // Outside AddressConfigTab2, Mono is a plain Level choice with no opposite
                    // value.
                    return new ArrayPossibleValuesT<Level>(new[] { Level.ON, Level.OFF });
                case Actions.ChangeStatus:
                    // Same structure as Mono, using the raw levels 255 and 0: two pairs without
                    // the Atmos filter, and only (255, 0) with it.
                    if (view == Views.AddressConfigTab2 && !levelFilters.HasFlag(LevelFilters.Atmos))
                    {
                        return new ArrayPossibleValuesT<Tuple<Level, Level>>(new[]
                        {
                            new Tuple<Level, Level>((Level)255, 0),
                            new Tuple<Level, Level>(0, 0),
                        });
                    }
                    if (view == Views.AddressConfigTab2)
                    {
                        return new ArrayPossibleValuesT<Tuple<Level, Level>>(new[]
                        {
                            new Tuple<Level, Level>((Level)255, 0)
                        });
                    }
                    // The same two raw levels as ZoneLevel in the condition overload, so actions
                    // and conditions share those values.
                    return new ArrayPossibleValuesT<Level>(new[] { (Level)255, (Level)0 });
                case Actions.FadingUp:
                    return new SinglePossibleValue<Level>(Level.One);
                case Actions.ChangeOverloadLevel:
                    if (view == Views.AddressConfigTab2)
                    {
                        // Transform turns each of the two protect levels into a pair with
                        // Level.Ignore as the second item.
                        return new ArrayPossibleValuesT<Level>(new[]
                    {
                        Level.ProtectReleaseProtection, Level.ProtectReleaseAmplifier
                    })
                            .Transform(x => new Tuple<Level, Level>(x, Level.Ignore));
                    }
                    return new ArrayPossibleValuesT<Level>(new[]
                    {
                        Level.ProtectReleaseProtection, Level.ProtectReleaseAmplifier
                    });
                case Actions.ChangeVolume:
                    if (view == Views.AddressConfigTab2)
                    {
                        // Volume bounds are 0 and 101. Each value is paired with 254, which
                        // GetTextForValue shows as the Level 254 resource text.
                        return new RangeByteValue(0, 101)
                            .Transform(x => new Tuple<byte, byte>(x, 254));
                    }
                    return new RangeByteValue(0, 101);
                case Actions.MasterVolume:
                    if (view == Views.AddressConfigTab2)
                    {
                        // Master volume runs between bounds 1 and 10 and follows the same 254
                        // pairing as ChangeVolume.
                        return new RangeByteValue(1, 10)
                            .Transform(x => new Tuple<byte, byte>(x, 254));
                    }
                    return new RangeByteValue(1, 10);
                case Actions.ChangeSource:
                    if (view == Views.AddressConfigTab2)
                    {
                        // Source addresses come from the zone, with 0 filtered out, and are
                        // wrapped as TTAdres. In AddressConfigTab2 each address is paired with
                        // Level 0.
                        return new ArrayPossibleValuesT<int>(audioZone.GetAvailableSources().Where(x => x != 0).ToArray())
                            .Transform(x => new TTAdres(x))
                            .Transform(x => new Tuple<TTAdres, Level>(x, 0));
                    }
                    return new ArrayPossibleValuesT<int>(audioZone.GetAvailableSources().Where(x => x != 0).ToArray())
                        .Transform(x => new TTAdres(x));
                case Actions.PreviousSource:
                case Actions.NextSource:
                    if (view == Views.AddressConfigTab2)
                    {
                        // Previous and next share one list. In AddressConfigTab2 each address is
                        // paired with TTAdresses.None, which GetTextForValue shows as the
                        // Level.Ignore text.
                        return new ArrayPossibleValuesT<int>(audioZone.GetAvailableSources().Where(x => x != 0).ToArray())
                            .Transform(x => new TTAdres(x))
                            .Transform(x => new Tuple<TTAdres, TTAdres>(x, TTAdresses.None));
                    }
                    return new ArrayPossibleValuesT<int>(audioZone.GetAvailableSources().Where(x => x != 0).ToArray())
                        .Transform(x => new TTAdres(x));
                case Actions.PowerOn:
                case Actions.PowerOff:
                case Actions.PowerToggle:
                    if (view == Views.AddressConfigTab2)
                    {
                        // All three power actions offer the same two protect levels. In
                        // AddressConfigTab2 each is paired with (Level)254.
                        return new ArrayPossibleValuesT<Level>(new[] { Level.ProtectSetReset, Level.ProtectReset })
                            .Transform(x => new Tuple<Level, Level>(x, (Level)254));
                    }
                    return new ArrayPossibleValuesT<Level>(new[] { Level.ProtectSetReset, Level.ProtectReset });
                case Actions.StartUpDelay:
                case Actions.BassGain:
                case Actions.TrebleGain:
                case Actions.ClearChannelMask:
                case Actions.PowerOnVolume:
                    // These actions have no main value. SetValue returns early when it receives
                    // NoPossibleValues.
                    return NoPossibleValues.Instance;
                case Actions.Mute:
                    if (view == Views.AddressConfigTab2)
                    {
                        // Mute targets the addresses of zones the DoipTable reports as linkable
                        // with this zone.
                        return new ArrayPossibleValuesT<TTAdres>(doipTable.GetLinkableZones(audioZone).Select(x => x.Address).ToArray())
                            .Transform(x => new Tuple<TTAdres, TTAdres>(x, TTAdresses.None));
                    }
                    return new ArrayPossibleValuesT<TTAdres>(doipTable.GetLinkableZones(audioZone).Select(x => x.Address).ToArray());
                case Actions.ToggleMono:
                    // ToggleMono always offers pairs, whatever the view. GetValue likewise always
                    // returns a pair for it.
                    return new ArrayPossibleValuesT<TTAdres>(doipTable.GetLinkableZones(audioZone).Select(x => x.Address).ToArray())
                        .Transform(x => new Tuple<TTAdres, TTAdres>(x, TTAdresses.None));
                case Actions.ChangeProgram:
                    if (view == Views.AddressConfigTab2)
                    {
                        // Program indices run between bounds 0 and 10. GetTextForValue displays
                        // them shifted by one, modulo 10.
                        return new RangeByteValue(0, 10)
                            .Transform(x => new Tuple<byte, byte>(x, 254));
                    }
                    return new RangeByteValue(0, 10);
                default:
                    // Any action not listed here throws, so a new audio action needs a case before
                    // GetPossibleActions can include it.
                    throw new NotImplementedException("");
            }
        }


        /// <summary>
        /// Value sets for the four conditions offered by GetPossibleConditions. Only SourceAddress
        /// uses the zone.
        /// </summary>
        private IPossibleValues GetPossbleValues(ConditionPropertie action, TTAudioZone audioZone)
        {
            switch (action)
            {
                case ConditionPropertie.ZoneLevel:
                    return new ArrayPossibleValuesT<Level>(new[] { (Level)255, (Level)0 });
                case ConditionPropertie.Volume:
                    return new RangeByteValue(0, 101);
                case ConditionPropertie.BassLevel:
                    return new ArrayPossibleValuesT<Level>(new[] { Level.BassMin, Level.BassMax });

                case ConditionPropertie.SourceAddress:
                    // Same source list as ChangeSource: zone sources other than 0, as TTAdres.
                    return new ArrayPossibleValuesT<int>(audioZone.GetAvailableSources().Where(x => x != 0).ToArray())
                     .Transform(x => new TTAdres(x));
                default:
                    throw new NotImplementedException("");
            }
        }

        public string GetTextForAction(TTDevice device, Actions action, ITranslationResourceService translation)
        {
            // The device's Fnc is cast to Functions to pick the resource context for the action's
            // text.
            return action.GetResourceString(translation, (Functions)device.Fnc);
        }

        public string GetTextForCondition(TTDevice device, ConditionPropertie condition, ITranslationResourceService translation)
        {
            return condition.GetResourceString(translation, (Functions)device.Fnc);
        }

        /// <summary>
        /// Tests the value's runtime type in a fixed order and renders pairs as "left / right".
        /// Level parts use translated resource text and addresses use device names, or "n/a" when
        /// the DoipTable has no such device.
        /// </summary>
        public string GetTextForValue(TTDevice device, Actions action, object value, ITranslationResourceService translation, DoipTable doipTable)
        {

            if (value is Level)
            {
                var opt = (Level)value;
                return opt.GetResourceString(translation, (Functions)device.Fnc, action, device.Address);
            }
            // A Level pair renders both halves through the same resource lookup, using the action
            // and device address as context.
            if (value is Tuple<Level, Level> dLvl)
            {
                return $"{dLvl.Item1.GetResourceString(translation, (Functions)device.Fnc, action, device.Address)} / {dLvl.Item2.GetResourceString(translation, (Functions)device.Fnc, action, device.Address)}";
            }
            // A plain byte becomes, for example, "42%" for ChangeVolume. For ChangeProgram it is
            // shown as (opt + 1) % 10: 0 gives "1", 8 gives "9" and 9 gives "0".
            if (value is byte)
            {
                var opt = (byte)value;
                if (action == Actions.ChangeVolume)
                {
                    return $"{value}%";
                }
                else if (action == Actions.ChangeProgram)
                {
                    int val = (opt + 1) % 10;
                    return val.ToString();
                }
                return value.ToString();
            }

            if (value is Tuple<byte, byte> dopt)
            {
                // For ChangeProgram the right side is always the Level 254 text, whatever Item2
                // holds. For example, (3, 254) renders as "4 / " followed by that text.
                if (action == Actions.ChangeProgram)
                {
                    int val = (dopt.Item1 + 1) % 10;
                    return $"{val.ToString()} / {((Level)254).GetResourceString(translation, (Functions)device.Fnc, action, device.Address)}";
                }
                else if (action == Actions.ChangeVolume)
                {
                    string lhs = $"{dopt.Item1}%";
                    // A volume pair whose second byte is 254 shows "50% / " followed by the Level
                    // 254 text; otherwise both sides get a percent sign, as in "50% / 30%".
                    if (dopt.Item2 == 254)
                    {
                        return $"{lhs} / {((Level)254).GetResourceString(translation, (Functions)device.Fnc, action, device.Address)}";
                    }
                    string rhs = $"{dopt.Item2}";
                    if (action == Actions.ChangeVolume)
                    {
                        rhs += "%";
                    }
                    return $"{lhs} / {rhs}";
                }
                // Other byte pairs, such as MasterVolume, show Item1 followed by the Level 254
                // text, regardless of Item2.
                return $"{dopt.Item1} / {((Level)254).GetResourceString(translation, (Functions)device.Fnc, action, device.Address)}";
            }
            if (value is TTAdres address)
            {
                // The lookup is called with false as its second argument. A null result is shown
                // as "n/a" instead of throwing.
                var device2 = doipTable.GetDevice<TTDevice>(address, false);
                return device2 == null ? "n/a" : device2.Name;
            }
            if (value is Tuple<TTAdres, TTAdres> dAddress)
            {
                var device1 = doipTable.GetDevice<TTDevice>(dAddress.Item1, false);
                string lhs = device1 == null ? "n/a" : device1.Name;
                // A None second address is shown as a level word: Level.Do for Mute and
                // ToggleMono, and Level.Ignore for the other address actions such as
                // PreviousSource and NextSource.
                if (dAddress.Item2 == TTAdresses.None)
                {
                    return $"{lhs} / {((action == Actions.Mute || action == Actions.ToggleMono ? Level.Do : Level.Ignore).GetResourceString(translation, (Functions)device.Fnc, action, device.Address))}";
                }
                var device2 = doipTable.GetDevice<TTDevice>(dAddress.Item2, false);
                string rhs = device2 == null ? "n/a" : device2.Name;
                return $"{lhs} / {rhs}";
            }
            // ChangeSource pairs show the source device name and the translated level.
            if (value is Tuple<TTAdres, Level> addrOpt)
            {
                var dev = doipTable.GetDevice<TTDevice>(addrOpt.Item1, false);
                string lhs = dev == null ? "n/a" : dev.Name;
                return $"{lhs} / {addrOpt.Item2.GetResourceString(translation, (Functions)device.Fnc, action, device.Address)}";
            }

            // Any unmatched type falls back to ToString. A null value passes every type test above
            // and reaches this call.
            return value.ToString();
        }


        public string GetTextForValue(TTDevice device, Actions action, object value, AdditionalProperties prop, ITranslationResourceService translation, DoipTable doipTable)
        {
            throw new NotImplementedException();
        }

        /// <summary>
        /// Condition variant of the formatter. Volume is tested first, so any value for it, Level
        /// included, is shown with a percent sign.
        /// </summary>
        public string GetTextForValue(TTDevice device, ConditionPropertie condition, object value, ITranslationResourceService translation, DoipTable doipTable)
        {
            if (condition == ConditionPropertie.Volume)
            {
                return $"{value}%";
            }
            if(value is Level)
            {
                var opt = (Level)value;
                // Actions.Condition is passed as the action context, so condition levels resolve
                // against condition text rather than action text.
                return opt.GetResourceString(translation, (Functions)device.Fnc, Actions.Condition, device.Address);
            }

            if(value is TTAdres address)
            {
                var device2 = doipTable.GetDevice<TTDevice>(address, false);
                return device2 == null ? "n/a" : device2.Name;
            }

            return value.ToString();
        }

        /// <summary>
        /// Inverse of SetValue: picks the value shape from Condition first, then Act. The Mute,
        /// ToggleMono and ChangeStatus branches modify fncSel before returning, so calling this
        /// method can change the record.
        /// </summary>
        public object GetValue(TTFncSet fncSel)
        {
            if (fncSel.Condition == ConditionPropertie.Volume)
            {
                return fncSel.Lvl;
            }

            if (fncSel.Act == Actions.ChangeVolume)
            {
                // Only the first OppositLvl byte is used. For example, Lvl 50 with OppositLvl
                // {254} gives (50, 254), which displays as "50% / " followed by the Level 254
                // text.
                if (fncSel.OppositLvl != null)
                {
                    return new Tuple<byte, byte>(fncSel.Lvl, fncSel.OppositLvl[0]);
                }
                return fncSel.Lvl;
            }
            if (fncSel.Act == Actions.Mute)
            {
                if (fncSel.OppositLvl != null)
                {
                    // A lone 254 is rewritten as the opposite address TTAdresses.None before the
                    // pair is built, so it displays as the Level.Do text.
                    if(fncSel.OppositLvl.Length == 1 && fncSel.OppositLvl[0] == 254)
                    {
                        fncSel.SetOppositAddres(TTAdresses.None);
                    }
                    return new Tuple<TTAdres, TTAdres>(fncSel.GetTargetAdres(), fncSel.GetOppositAdres());
                }
                return fncSel.GetTargetAdres();
            }
            if(fncSel.Act == Actions.ToggleMono)
            {
                // The && binds tighter than ||, so a null OppositLvl or a lone 254 both reset the
                // opposite address to None. A pair is always returned, matching ToggleMono's value
                // list.
                if(fncSel.OppositLvl == null || fncSel.OppositLvl.Length == 1 && fncSel.OppositLvl[0] == 254)
                {
                    fncSel.SetOppositAddres(TTAdresses.None);
                }
                return new Tuple<TTAdres, TTAdres>(fncSel.GetTargetAdres(), fncSel.GetOppositAdres());
            }

            // The same rules also cover the SourceAddress condition. There are three outcomes: a
            // full address pair, a pair with None, or a single address.
            if (fncSel.Act == Actions.PreviousSource || fncSel.Act == Actions.NextSource || fncSel.Condition == ConditionPropertie.SourceAddress)
            {
                // A first opposite byte other than 254 means a real opposite address is stored, so
                // both addresses are read.
                if (fncSel.OppositLvl != null && fncSel.OppositLvl.Length >= 1 && fncSel.OppositLvl[0] != 254)
                {
                    return new Tuple<TTAdres, TTAdres>(fncSel.GetTargetAdres(), fncSel.GetOppositAdres());
                }
                // A lone 254 becomes None on the right side, without rewriting fncSel as the Mute
                // branch does.
                if(fncSel.OppositLvl != null && fncSel.OppositLvl.Length == 1 && fncSel.OppositLvl[0] == 254)
                {
                    return new Tuple<TTAdres, TTAdres>(fncSel.GetTargetAdres(), TTAdresses.None);
                }
                return fncSel.GetTargetAdres();
            }

            if (fncSel.Act == Actions.ChangeSource)
            {
                if (fncSel.OppositLvl != null)
                {
                    // The first opposite byte is reinterpreted as a Level, which matches the
                    // (address, Level 0) pairs offered in AddressConfigTab2.
                    return new Tuple<TTAdres, Level>(fncSel.GetTargetAdres(), (Level)fncSel.OppositLvl[0]);
                }
                return fncSel.GetTargetAdres();
            }
            if (fncSel.Act == Actions.ChangeStatus)
            {
                if (fncSel.OppositLvl != null)
                {
                    // A stored 254 is replaced in place with 0, which persists in fncSel. The
                    // ChangeStatus pair lists only offer 0 as the second item, so the result
                    // matches an offered choice.
                    if (fncSel.OppositLvl[0] == 254)
                    {
                        fncSel.OppositLvl[0] = 0;
                    }
                    return new Tuple<Level, Level>((Level)fncSel.Lvl, (Level)fncSel.OppositLvl[0]);
                }
                return (Level)fncSel.Lvl;
            }
            if (fncSel.Act == Actions.ChangeProgram)
            {
                // ChangeProgram and MasterVolume return the bare byte even when OppositLvl is set,
                // so GetTextForValue formats them through its single-byte branch.
                return fncSel.Lvl;
            }
            if (fncSel.Act == Actions.MasterVolume)
            {
                return fncSel.Lvl;
            }

            // All remaining actions, such as Mono, fading, power and overload, read as a Level, or
            // as a Level pair when an opposite byte exists.
            if (fncSel.OppositLvl != null)
            {
                return new Tuple<Level, Level>((Level)fncSel.Lvl, (Level)fncSel.OppositLvl[0]);
            }

            return (Level)fncSel.Lvl;
        }

        /// <summary>
        /// Reads the value of an additional property. ClearChannelMask comes from Opt; any other
        /// property throws NotImplementedException.
        /// </summary>
        public object GetValue(TTFncSet fncSel, AdditionalProperties prop)
        {
            if (prop == AdditionalProperties.ClearChannelMask)
            {
                return fncSel.Opt;
            }
            throw new NotImplementedException();
        }

        /// <summary>
        /// Writes a value chosen from GetPossbleValues into the record, dispatching on its runtime
        /// type. Tests run in order and the first match wins; an unrecognised type throws.
        /// </summary>
        public void SetValue(TTFncSet fncSel, object value, Views view)
        {
            if (value is NoPossibleValues)
            {
                return;
            }
            if (value is Level)
            {
                var opt = (Level)value;
                fncSel.Lvl = (byte)opt;
                // A single Level in AddressConfigTab2 still writes OppositLvl {0}, so the record
                // takes the paired form that GetValue reads.
                if (view == Views.AddressConfigTab2)
                    fncSel.OppositLvl = new byte[] { 0 };
            }
            else if (value is Tuple<Level, Level> dLvl)
            {
                fncSel.Lvl = (byte)dLvl.Item1;
                // Each pair form replaces OppositLvl with a new one-byte array holding its second
                // item.
                fncSel.OppositLvl = new byte[] { (byte)dLvl.Item2 };
            }
            else if (value is TTAdres address)
            {
                // A single address sets only the target and leaves OppositLvl unchanged.
                fncSel.SetTargetAddres(address);
            }
            else if (value is Tuple<TTAdres, TTAdres> dAddress)
            {
                fncSel.SetTargetAddres(dAddress.Item1);
                // TTAdresses.None on the right is written like any other address, through
                // SetOppositAddres.
                fncSel.SetOppositAddres(dAddress.Item2);
            }
            else if (value is Tuple<TTAdres, Level> addrOpt)
            {
                fncSel.SetTargetAddres(addrOpt.Item1);
                // The Level half of a ChangeSource pair is stored as the first OppositLvl byte,
                // where GetValue reads it back as a Level.
                fncSel.OppositLvl = new byte[] { (byte)addrOpt.Item2 };
            }
            else if (value is byte)
            {
                var val = (byte)value;
                fncSel.Lvl = val;
                // A single byte in AddressConfigTab2 writes OppositLvl {254}. GetValue then
                // returns it as a byte pair for ChangeVolume and as a plain byte for ChangeProgram
                // and MasterVolume.
                if (view == Views.AddressConfigTab2)
                    fncSel.OppositLvl = new byte[] { 254 };
            }
            else if (value is Tuple<byte, byte> dopt)
            {
                fncSel.Lvl = dopt.Item1;
                fncSel.OppositLvl = new byte[] { dopt.Item2 };
            }
            else
            {
                throw new NotImplementedException();
            }
        }

        /// <summary>
        /// Writes an additional-property value. For ClearChannelMask the value is unboxed to byte,
        /// so any other boxed type throws InvalidCastException; any other property throws
        /// NotImplementedException.
        /// </summary>
        public void SetValue(TTFncSet fncSel, object value, AdditionalProperties prop)
        {
            if (prop == AdditionalProperties.ClearChannelMask)
            {
                fncSel.Opt = (byte)value;
                return;
            }
            throw new NotImplementedException();
        }
    }
}
