/*
 * Describes the touch screen function to the action editor. It lists five actions with their
 * allowed values and one FUNCTION_IN_PROGRESS condition, translates values to text, and reads and
 * writes values in a TTFncSet. A stored value takes one of three shapes. The three actions whose
 * values are OLED_FNC addresses store a TTAdres, CUST_WRITE_VAR_DATA stores a raw byte, and the
 * other actions store a Level. GetValue picks the shape from fncSel.Act, while SetValue and
 * GetTextForValue pick it from the runtime type of the value. The DoipTable is used to look up
 * device names and OLED page names.
 */
using System;
using System.Collections.Generic;
using be.cyladex.nbtbase.Attributes;
using be.cyladex.nbtbase.classes;
using be.cyladex.nbtbase.constants;
using be.cyladex.nbtbase.interfaces;
using be.cyladex.nbtfile.doip.ActionProvider.PossibleValueProvider;
using be.cyladex.nbtfile.doip.interfaces;
using be.cyladex.nbtfile.doip.Extensions;
using be.cyladex.nbtbase.Extensions;

namespace be.cyladex.nbtfile.doip.ActionProvider
{
    public class TouchScreenActionProvider : IActionProvider
    {
        public Functions Function => Functions.TOUCH_SCREEN_FNC;

        /// <summary>
        /// View and levelFilter are not read; only doip feeds the value sets, which the address
        /// actions need.
        /// </summary>
        public Tuple<Actions, IPossibleValues, IDictionary<AdditionalProperties, IPossibleValues>>[] GetPossibleActions(TTDevice device, Views view, LevelFilters levelFilter, DoipTable doip)
        {
            return new[]
{
                new Tuple<Actions, IPossibleValues, IDictionary<AdditionalProperties, IPossibleValues>>(Actions.VARIABLE_CONTROL, GetPossbleValues(Actions.VARIABLE_CONTROL, doip), new Dictionary<AdditionalProperties, IPossibleValues>()),
                  new Tuple<Actions, IPossibleValues, IDictionary<AdditionalProperties, IPossibleValues>>(Actions.CUST_WRITE_VAR_DATA, GetPossbleValues(Actions.CUST_WRITE_VAR_DATA, doip), new Dictionary<AdditionalProperties, IPossibleValues>()),
                   new Tuple<Actions, IPossibleValues, IDictionary<AdditionalProperties, IPossibleValues>>(Actions.SET_SCREEN_PAGE, GetPossbleValues(Actions.SET_SCREEN_PAGE, doip), new Dictionary<AdditionalProperties, IPossibleValues>()),
                new Tuple<Actions, IPossibleValues, IDictionary<AdditionalProperties, IPossibleValues>>(Actions.SET_OSD_LOCAL_NAME, GetPossbleValues(Actions.SET_OSD_LOCAL_NAME, doip), new Dictionary<AdditionalProperties, IPossibleValues>()),
                new Tuple<Actions, IPossibleValues, IDictionary<AdditionalProperties, IPossibleValues>>(Actions.SET_VAR_INSIDE_VAR_DATA_NAME, GetPossbleValues(Actions.SET_VAR_INSIDE_VAR_DATA_NAME, doip), new Dictionary<AdditionalProperties, IPossibleValues>()),
            };
        }

        /// <summary>
        /// One value set is chosen per action; each call builds a new instance.
        /// </summary>
        private IPossibleValues GetPossbleValues(Actions action, DoipTable doip)
        {
            switch (action)
            {
                case Actions.VARIABLE_CONTROL:
                    return new ArrayPossibleValuesT<Level>(new[] { Level.TRUE,Level.FALSE});
                case Actions.CUST_WRITE_VAR_DATA:                                    
                    // This byte range starts at 0. GetValue and SetValue keep this value as the
                    // raw Lvl, not as a Level.
                    return new RangeByteValue(0, 4);
                case Actions.SET_SCREEN_PAGE:
                // These three actions share one value set: the addresses of OLED_FNC functions
                // found in doip.
                case Actions.SET_VAR_INSIDE_VAR_DATA_NAME:
                case Actions.SET_OSD_LOCAL_NAME:
                    {
                        return new FunctionAdressesPossibleValues(Functions.OLED_FNC,0, doip);
                    }
                default:
                    // Any action not listed by GetPossibleActions throws.
                    throw new NotImplementedException("");
            
            }            
        }

        public Tuple<ConditionPropertie, IPossibleValues, IPossibleValuesT<ConditionalOperator>>[] GetPossibleConditions(TTDevice device)
        {
            return new[] {
                new Tuple<ConditionPropertie, IPossibleValues, IPossibleValuesT<ConditionalOperator>>(ConditionPropertie.FUNCTION_IN_PROGRESS,GetPossbleValues(ConditionPropertie.FUNCTION_IN_PROGRESS),GetPossibleOperators(ConditionPropertie.FUNCTION_IN_PROGRESS)),
                };
        }

        private IPossibleValuesT<ConditionalOperator> GetPossibleOperators(ConditionPropertie condition)
        {
            // The allowed operators come from the attribute on the condition's enum member.
            return new ArrayPossibleValuesT<ConditionalOperator>(condition.GetEnumAttribute<PossibleConditionalOperatorsAttribute>().RequiredOperators);
        }

        private IPossibleValues GetPossbleValues(ConditionPropertie action)
        {
            if (action == ConditionPropertie.FUNCTION_IN_PROGRESS)
            {
                return new ArrayPossibleValuesT<Level>(new[] { Level.TRUE,Level.FALSE });
            }
            throw new NotImplementedException("");
        }

        public string GetTextForAction(TTDevice device, Actions action, ITranslationResourceService translation) 
        {
            return action.GetResourceString(translation, (Functions)device.Fnc);
        }

        public string GetTextForCondition(TTDevice device, ConditionPropertie condition, ITranslationResourceService translation) 
        {
            return condition.GetResourceString(translation, (Functions)device.Fnc);
        }

        /// <summary>
        /// Dispatches on the runtime type of the value, in the same order that SetValue uses.
        /// </summary>
        public string GetTextForValue(TTDevice device, Actions action, object value, ITranslationResourceService translation, DoipTable doipTable) 
        {
            if (value is Level)
            {
                var lvl = (Level)value;
                return lvl.GetResourceString(translation, (Functions)device.Fnc, action, device.Address);
            }
            else if (value is TTAdres)
            {
                // An address is shown as the name of the device it resolves to in doipTable.
                var addressedDevice = doipTable.GetDevice<TTDevice>((TTAdres)value,false);
                return addressedDevice.Name;
            }
            else if (value is byte)
            {
                // A byte is treated as a page index into the OLED table of the interface that owns
                // this device; Item2 of the returned tuple is that interface.
                var ownerInterface = doipTable.GetOwnerInterface<InputInterface>(device.Address);
                if (ownerInterface.Item2 != null)
                {
                    var oledInterface = ownerInterface.Item2 as AURUS_OLED_Interface;
                    // The page name is used only when the owner is an AURUS_OLED_Interface and the
                    // index falls inside mPages. For example, index 2 with 5 pages returns
                    // mPages[2].mName, while index 7 falls through.
                    if (oledInterface != null && (byte)value < oledInterface.mOledTable.mPages.Length)
                    {
                        return ((AURUS_OLED_Interface)ownerInterface.Item2).mOledTable.mPages[(byte)value].mName;
                    }
                }
                
             
            }
            // Unmatched values and bytes with no usable page end here, so index 7 from the example
            // above shows as "7".
            return value.ToString();
        }

        public string GetTextForValue(TTDevice device, Actions action, object value, AdditionalProperties prop, ITranslationResourceService translation, DoipTable doipTable)
        {
            throw new NotImplementedException();
        }

        /// <summary>
        /// Condition values are translated with Actions.EMPTY; values that are not a Level use
        /// ToString.
        /// </summary>
        public string GetTextForValue(TTDevice device, ConditionPropertie condition, object value, ITranslationResourceService translation, DoipTable doipTable)
        {
            if (value is Level)
            {
                Level lvl = (Level)value;
                return lvl.GetResourceString(translation, (Functions)device.Fnc, Actions.EMPTY, device.Address);
            }            
            return value.ToString();
        }

        /// <summary>
        /// The shape of the returned value depends on fncSel.Act, not on the stored data, so Act
        /// must be set before reading.
        /// </summary>
        public object GetValue(TTFncSet fncSel)
        {
            if (fncSel.Act == Actions.SET_SCREEN_PAGE || fncSel.Act == Actions.SET_VAR_INSIDE_VAR_DATA_NAME || fncSel.Act == Actions.SET_OSD_LOCAL_NAME)
            {
               
                // Address actions read their target from fncSel through GetTargetAdres instead of
                // from Lvl.
                return fncSel.GetTargetAdres();
            }
            else if (fncSel.Act == Actions.CUST_WRITE_VAR_DATA)
            {
                // This returns the raw Lvl value without a Level cast, matching the way SetValue
                // stores a byte.
                return fncSel.Lvl;
            }
            else
            {
                // Every other action, including VARIABLE_CONTROL, reads Lvl as a Level.
                return (Level)fncSel.Lvl;
            }
        }

        public object GetValue(TTFncSet fncSel, AdditionalProperties prop)
        {
            throw new NotImplementedException();
        }

        /// <summary>
        /// Chooses the field to write from the runtime type of the value and ignores view.
        /// NoPossibleValues.Instance leaves fncSel untouched.
        /// </summary>
        public void SetValue(TTFncSet fncSel, object value, Views view) 
        {
            if (value == NoPossibleValues.Instance)
                return;

            if (value is Level)
            {
                var level = (Level)value;
                fncSel.Lvl = (byte)level;
            }
            else if (value is TTAdres)
            {
                // Addresses go through SetTargetAddres and leave Lvl as it was.
                fncSel.SetTargetAddres((TTAdres)value);
            }
            else if (value is byte)
            {
                // The type test matches only a boxed byte; a boxed int fails every test and
                // reaches the throw below.
                byte b = (byte)value;
                fncSel.Lvl = b;
            }
            else
            {
                // Any other value type is rejected.
                throw new NotImplementedException();
            }
        }

        public void SetValue(TTFncSet fncSel, object value, AdditionalProperties prop)
        {
            throw new NotImplementedException();
        }
    }
}
