/*
 * Extension methods that classify new-format function sets and convert legacy function sets
 * (old.TTFncSet) into new TTFncSet objects. IsOffAction decides from the function code, action and
 * level whether a set switches its target off. ToTTFncSet is the conversion entry point. It
 * dispatches on the legacy mFnc code to one converter per function kind and stamps Centrale = 1 on
 * the results of the central variants. It also rewraps missing-device errors with the parent
 * device's name and address. The service, audio-source and constant-light converters each choose
 * their output by the Views value and the legacy Act code, and they throw
 * UnSupportedRelationShipException for any combination they do not handle.
 */
using System.Drawing;
using System.Linq;
using System.Runtime.CompilerServices;
using be.cyladex.nbtbase.classes;
using be.cyladex.nbtbase.constants;
using be.cyladex.nbtfile.doip;
using be.cyladex.nbtfile.doip.ActionProvider;
using be.cyladex.nbtfile.doip.Extensions;
using be.cyladex.nbtfile.exceptions;


namespace be.cyladex.nbtfile.extensions;

public static partial class TTFncSetEx
{
    /// <summary>
    /// Returns true only when the set describes switching its target off. For most codes this means
    /// SetLevel with level 0. For example, mFnc 2 with Act SetLevel and Lvl 0 gives true, while Lvl
    /// 50 or a different action gives false. Codes 217 and 11 have their own rules, and every other
    /// code gives false.
    /// </summary>
    public static bool IsOffAction(this TTFncSet readerFncSet)
    {
        // These codes share the level-based rule, so a SetLevel at level 0 is the only off case
        // for them.
        if (readerFncSet.mFnc == 1 || readerFncSet.mFnc == 59 || readerFncSet.mFnc == 31 || readerFncSet.mFnc == 2 || readerFncSet.mFnc == 7 || readerFncSet.mFnc == 15 || readerFncSet.mFnc == 4 || readerFncSet.mFnc == 8 || readerFncSet.mFnc == 3 || readerFncSet.mFnc == 14 || readerFncSet.mFnc == 20 || readerFncSet.mFnc == 5 || readerFncSet.mFnc == 9 || readerFncSet.mFnc == 220 || readerFncSet.mFnc == 19)
        {
            return readerFncSet.Act == Actions.SetLevel && readerFncSet.Lvl == 0;
        }
        
        // Code 217 is judged by colour when it sets a level: only a colour equal to Color.Black
        // counts as off.
        if (readerFncSet.mFnc == 217)
        {
            if (readerFncSet.Act == Actions.SetLevel)
            {
                return readerFncSet.GetRgbColor().Equals(Color.Black);
            }
            
            // Any non-SetLevel action on code 217 counts as off only if it is RgbW_Toggle_Off with
            // level 0.
            return readerFncSet.Act == Actions.RgbW_Toggle_Off && readerFncSet.Lvl == 0;
        }
        // Falls through to false for every code not handled above, except code 11 carrying
        // TransparentOff.
        return readerFncSet.mFnc == 11 && readerFncSet.Act == Actions.TransparentOff;
    }

    /// <summary>
    /// Converts one legacy set by testing mFnc against each supported code in turn. Every matching
    /// branch returns, so reaching the final throw means the code is unsupported. Converters may
    /// themselves throw UnSupportedRelationShipException for actions or views they do not handle.
    /// </summary>
    public static TTFncSet ToTTFncSet(this old.TTFncSet readerFncSet, TTDevice sourceDevice, Views views, DoipTable doip)
    {
        // The try wraps every converter call, so a DeviceNotFoundException raised inside any of
        // them is rewrapped below with context about the device that owns this set.
        try
        {
            if (readerFncSet.mFnc == 0)
            {
                // Code 0 yields TTFncSet.Empty.Clone() rather than the Empty instance itself, so
                // callers get their own object back.
                return TTFncSet.Empty.Clone();
            }

            if (readerFncSet.mFnc == 1)
            {
                return ConvertRelay(readerFncSet, sourceDevice, views, doip);
            }

            if (readerFncSet.mFnc == 60)
            {
                return ConvertCondition(readerFncSet, sourceDevice, views, doip);
            }

            if (readerFncSet.mFnc == 23)
            {
                return ConvertCalculation(readerFncSet, sourceDevice, views, doip);
            }

            if (readerFncSet.mFnc == 5)
            {
                return ConvertTimedFunction(readerFncSet, sourceDevice, views, doip);
            }

            if (readerFncSet.mFnc == 15)
            {
                return ConvertFlag(readerFncSet, sourceDevice, views, doip);
            }

            // Codes 2 and 13 both go through ConvertDimmer, and only 13 additionally sets Centrale
            // to 1 on the result. The pairs 220/42, 217/41 and 6/40 below follow the same pattern.
            if (readerFncSet.mFnc == 2 || readerFncSet.mFnc == 13)
            {
                TTFncSet converted = ConvertDimmer(readerFncSet, sourceDevice, views, doip);
                if (readerFncSet.mFnc == 13)
                {
                    converted.Centrale = 1;
                }

                return converted;
            }

            if (readerFncSet.mFnc == 220 || readerFncSet.mFnc == 42)
            {
                TTFncSet converted = ConvertTunableWhite(readerFncSet, sourceDevice, views, doip);
                if (readerFncSet.mFnc == 42)
                {
                    converted.Centrale = 1;
                }

                return converted;
            }

            if (readerFncSet.mFnc == 217 || readerFncSet.mFnc == 41)
            {
                TTFncSet converted = ConvertRgb(readerFncSet, sourceDevice, views, doip);
                if (readerFncSet.mFnc == 41)
                {
                    converted.Centrale = 1;
                }

                return converted;
            }

            if (readerFncSet.mFnc == 6 || readerFncSet.mFnc == 40)
            {
                TTFncSet converted = ConvertMotor(readerFncSet, sourceDevice, views, doip);
                // Code 40 also raises Load by 1000 after conversion; for example, a converted Load
                // of 5 becomes 1005. The sum is computed as int and cast back to short, so in an
                // unchecked context values above 32767 wrap.
                if (readerFncSet.mFnc == 40)
                {
                    converted.Centrale = 1;
                    converted.Load = (short)(converted.Load + 1000);
                }

                return converted;
            }

            if (readerFncSet.mFnc == 8)
            {
                return ConvertLocalMood(readerFncSet, sourceDevice, views, doip);
            }

            if (readerFncSet.mFnc == 9)
            {
                return ConvertTimedLocalMood(readerFncSet, sourceDevice, views, doip);
            }

            if (readerFncSet.mFnc == 10)
            {
                return ConvertGeneralMood(readerFncSet, sourceDevice, views, doip);
            }

            if (readerFncSet.mFnc == 20)
            {
                return ConvertSensor(readerFncSet, sourceDevice, views, doip);
            }

            if (readerFncSet.mFnc == 118)
            {
                return ConvertStep(readerFncSet, sourceDevice, views, doip);
            }

            if (readerFncSet.mFnc == 7)
            {
                return ConvertFan(readerFncSet, sourceDevice, views, doip);
            }

            if (readerFncSet.mFnc == 19)
            {
                return ConvertVentilation(readerFncSet, sourceDevice, views, doip);
            }

            if (readerFncSet.mFnc == 11)
            {
                return ConvertTransparent(readerFncSet, sourceDevice, views, doip);
            }

            if (readerFncSet.mFnc == 3)
            {
                return ConvertProcessFunction(readerFncSet, sourceDevice, views, doip);
            }

            if (readerFncSet.mFnc == 52)
            {
                return ConvertDigitalInput(readerFncSet, sourceDevice, views, doip);
            }

            if (readerFncSet.mFnc == 22)
            {
                return ConvertFanCoil(readerFncSet, sourceDevice, views, doip);
            }

            if (readerFncSet.mFnc == 30)
            {
                return ConvertDisplay(readerFncSet, sourceDevice, views, doip);
            }

            if (readerFncSet.mFnc == 12)
            {
                return ConvertMotion(readerFncSet, sourceDevice, views, doip);
            }

            if (readerFncSet.mFnc == 51)
            {
                return ConvertBuzzerFunction(readerFncSet, sourceDevice, views, doip);
            }

            // Codes 18 and 216 are both handled by ConvertTouchScreenFunction.
            if (readerFncSet.mFnc == 18)
            {
                return ConvertTouchScreenFunction(readerFncSet, sourceDevice, views, doip);
            }

            if (readerFncSet.mFnc == 216)
            {
                return ConvertTouchScreenFunction(readerFncSet, sourceDevice, views, doip);
            }

            if (readerFncSet.mFnc == 54)
            {
                return ConvertMessage(readerFncSet, sourceDevice, views, doip);
            }

            if (readerFncSet.mFnc == 4)
            {
                return ConvertIfThenElse(readerFncSet, sourceDevice, views, doip);
            }

            if (readerFncSet.mFnc == 31)
            {
                return ConvertAudioZone(readerFncSet, sourceDevice, views, doip);
            }

            if (readerFncSet.mFnc == 14)
            {
                return ConvertRegime(readerFncSet, sourceDevice, views, doip);
            }

            if (readerFncSet.mFnc == 25)
            {
                return ConvertConstantLightControl(readerFncSet, sourceDevice, views, doip);
            }

            if (readerFncSet.mFnc == 53)
            {
                return ConvertService(readerFncSet, sourceDevice, views, doip);
            }

            if (readerFncSet.mFnc == 119)
            {
                return ConvertAudioSource(readerFncSet, sourceDevice, views, doip);
            }


        }
        catch (DeviceNotFoundException ex)
        {
            // The new message appends the parent device's name and address. ex.Adres is passed on
            // as the missing address, and the original exception is kept as the inner exception.
            throw new DeviceNotFoundInFunctionSetException(ex.Message + " for parent device " + sourceDevice.Name + " (" + sourceDevice.Address + ")",
                sourceDevice.Address, ex.Adres, ex);
        }

        // Reached only when no mFnc branch matched; the message names the unsupported code and the
        // view.
        throw new UnSupportedRelationShipException(readerFncSet, sourceDevice, views,"Unable to convert relationship to " + readerFncSet.mFnc + " with view " + views);
        
    }
    
    /// <summary>
    /// Converts a service relation. Under Views.Convert, Act 0 becomes ServiceToggle with level 254
    /// on the fixed ActionTimerService address, and Act 1 becomes SetLevel on the set's own
    /// address, copying Lvl. Both of these set OppositLvl explicitly. In any other view, Act 0
    /// gives the same toggle without OppositLvl, and Act 1 becomes On with level 103.
    /// </summary>
    private static TTFncSet ConvertService(this old.TTFncSet readerFncSet, TTDevice sourceDevice, Views views, DoipTable doip)
    {
        if (views == Views.Convert)
        {
            TTFncSet setConverted;
            if (readerFncSet.Act == 0)
            {
                // Act 0 ignores the legacy set's own address and always targets
                // TTAdresses.ActionTimerService.
                setConverted = new TTFncSet(TTAdresses.ActionTimerService);
                setConverted.Act = Actions.ServiceToggle;
                setConverted.Lvl = 254;
                // The opposite level mirrors the forward level of 254, held in a one-element
                // array.
                setConverted.OppositLvl = new[] { (byte)254 };
                return setConverted;
            }
            
            if (readerFncSet.Act == 1)
            {
                setConverted = new TTFncSet(readerFncSet.GetTTAdres());
                setConverted.Act = Actions.SetLevel;
                setConverted.Lvl = readerFncSet.Lvl;
                // new byte[1] gives a single opposite level of zero while the forward level is
                // copied from the legacy set.
                setConverted.OppositLvl = new byte[1];
                return setConverted;
            }

            // Any Act other than 0 or 1 is rejected in the Convert view.
            throw new UnSupportedRelationShipException(readerFncSet, sourceDevice, views, "Unable to convert relationship to to regime with view " + views + " for action " + readerFncSet.Act);
        }
        
        // Outside Views.Convert, OppositLvl is not assigned, so it keeps whatever the TTFncSet
        // constructor leaves there.
        if (readerFncSet.Act == 0)
        {
            return new TTFncSet(TTAdresses.ActionTimerService)
            {
                Act = Actions.ServiceToggle,
                Lvl = 254
            };
        }
        
        if (readerFncSet.Act == 1)
        {
            // Act 1 ignores the legacy Lvl here and always emits On with level 103.
            return new TTFncSet(readerFncSet.GetTTAdres())
            {
                Act = Actions.On,
                Lvl = 103
            };
        }
        
        throw new UnSupportedRelationShipException(readerFncSet, sourceDevice, views, "Unable to convert relationship to to regime with view " + views + " for action " + readerFncSet.Act);

    }

    /// <summary>
    /// Maps audio-source commands one-to-one from the legacy Act code to an Actions value on the
    /// set's own address. Lvl is not set. It only converts in the AudioSource and Convert views;
    /// codes 18–27 cover transport, shuffle and repeat, and 53 and 58 step between sources.
    /// </summary>
    private static TTFncSet ConvertAudioSource(this old.TTFncSet readerFncSet, TTDevice sourceDevice, Views views, DoipTable doip)
    {
        if (views == Views.AudioSource || views == Views.Convert)
        {
            if (readerFncSet.Act == 18)
            {
                return new TTFncSet(readerFncSet.GetTTAdres())
                {
                    Act = Actions.Play
                };
            }
            if (readerFncSet.Act == 19)
            {
                return new TTFncSet(readerFncSet.GetTTAdres())
                {
                    Act = Actions.Pause
                };
            }
            if (readerFncSet.Act == 20)
            {
                return new TTFncSet(readerFncSet.GetTTAdres())
                {
                    Act = Actions.Stop
                };
            }
            if (readerFncSet.Act == 21)
            {
                return new TTFncSet(readerFncSet.GetTTAdres())
                {
                    Act = Actions.Skip
                };
            }
            if (readerFncSet.Act == 22)
            {
                return new TTFncSet(readerFncSet.GetTTAdres())
                {
                    Act = Actions.Previous
                };
            }

            if (readerFncSet.Act == 23)
            {
                return new TTFncSet(readerFncSet.GetTTAdres())
                {
                    Act = Actions.ShuffleOn
                };
            }

            if (readerFncSet.Act == 24)
            {
                return new TTFncSet(readerFncSet.GetTTAdres())
                {
                    Act = Actions.ShuffleOff
                };
            }
            
            if (readerFncSet.Act == 25)
            {
                return new TTFncSet(readerFncSet.GetTTAdres())
                {
                    Act = Actions.RepeatOn
                };
            }
            
            if (readerFncSet.Act == 26)
            {
                return new TTFncSet(readerFncSet.GetTTAdres())
                {
                    Act = Actions.RepeatOff
                };
            }
            
            if (readerFncSet.Act == 27)
            {
                return new TTFncSet(readerFncSet.GetTTAdres())
                {
                    Act = Actions.PlayPause
                };
            }
            
            if (readerFncSet.Act == 53)
            {
                return new TTFncSet(readerFncSet.GetTTAdres())
                {
                    Act = Actions.NextSource
                };
            }
            
            if (readerFncSet.Act == 58)
            {
                return new TTFncSet(readerFncSet.GetTTAdres())
                {
                    Act = Actions.PreviousSource
                };
            }
            
            // Preset codes are consecutive: Act 78 + n − 1 maps to Preset n. For example, 84
            // becomes Preset7 and 89 becomes Preset12.
            if (readerFncSet.Act == 78)
            {
                return new TTFncSet(readerFncSet.GetTTAdres())
                {
                    Act = Actions.Preset1
                };
            }
            if (readerFncSet.Act == 79)
            {
                return new TTFncSet(readerFncSet.GetTTAdres())
                {
                    Act = Actions.Preset2
                };
            }
            if (readerFncSet.Act == 80)
            {
                return new TTFncSet(readerFncSet.GetTTAdres())
                {
                    Act = Actions.Preset3
                };
            }
            if (readerFncSet.Act == 81)
            {
                return new TTFncSet(readerFncSet.GetTTAdres())
                {
                    Act = Actions.Preset4
                };
            }
            if (readerFncSet.Act == 82)
            {
                return new TTFncSet(readerFncSet.GetTTAdres())
                {
                    Act = Actions.Preset5
                };
            }
            if (readerFncSet.Act == 83)
            {
                return new TTFncSet(readerFncSet.GetTTAdres())
                {
                    Act = Actions.Preset6
                };
            }
            if (readerFncSet.Act == 84)
            {
                return new TTFncSet(readerFncSet.GetTTAdres())
                {
                    Act = Actions.Preset7
                };
            }
            if (readerFncSet.Act == 85)
            {
                return new TTFncSet(readerFncSet.GetTTAdres())
                {
                    Act = Actions.Preset8
                };
            }
            if (readerFncSet.Act == 86)
            {
                return new TTFncSet(readerFncSet.GetTTAdres())
                {
                    Act = Actions.Preset9
                };
            }
            if (readerFncSet.Act == 87)
            {
                return new TTFncSet(readerFncSet.GetTTAdres())
                {
                    Act = Actions.Preset10
                };
            }
            if (readerFncSet.Act == 88)
            {
                return new TTFncSet(readerFncSet.GetTTAdres())
                {
                    Act = Actions.Preset11
                };
            }
            if (readerFncSet.Act == 89)
            {
                return new TTFncSet(readerFncSet.GetTTAdres())
                {
                    Act = Actions.Preset12
                };
            }
        }

        // Reached for any other view, or for an Act code not listed above.
        throw new UnSupportedRelationShipException(readerFncSet, sourceDevice, views, "Unable to convert relationship to to audio source with view " + views + " for action " + readerFncSet.Act);
    }
    
    
    /// <summary>
    /// Converts a constant-light-control relation by Act code. 242 toggles, 241 sets a level, and
    /// 240 selects a scene whose lux value comes from the ActionProvider's measured-value list.
    /// Under Views.Convert the results also carry an OppositLvl array; in other views the toggle
    /// depends on the button type.
    /// </summary>
    private static TTFncSet ConvertConstantLightControl(this old.TTFncSet readerFncSet, TTDevice sourceDevice,
        Views views, DoipTable doip)
    {
        if (views == Views.Convert)
        {
            TTFncSet setConverted;
            if (readerFncSet.Act == 242)
            {
                setConverted = new TTFncSet(readerFncSet.GetTTAdres());
                setConverted.Act = Actions.ConstantLightControlToggle;
                setConverted.Lvl = 254;
                setConverted.OppositLvl = new[] { (byte)254 };
                return setConverted;
            }

            if (readerFncSet.Act == 241)
            {
                setConverted = new TTFncSet(readerFncSet.GetTTAdres());
                setConverted.Act = Actions.SetLevel;
                setConverted.Lvl = readerFncSet.Lvl;
                setConverted.OppositLvl = new byte[1];
                return setConverted;
            }

            // Act 240 builds a throwaway TTSensor typed as ConstantLightControl only to ask the
            // ActionProvider which conditions such a sensor offers. It then takes the value list
            // of the MeasuredValue condition.
            if (readerFncSet.Act == 240)
            {
                TTSensor contSensor = new TTSensor("dummy", 1, 1);
                contSensor.SetType(SensorTypes.ConstantLightControl);

                var possibleactions = ActionProvider.Instance.GetPossibleConditions(contSensor);

                // First() throws InvalidOperationException if no MeasuredValue condition is
                // returned. ToTTFncSet catches only DeviceNotFoundException, so that exception
                // propagates unchanged.
                var binaryActions = possibleactions.Where(x => x.Item1.Equals(ConditionPropertie.MeasuredValue)).First();

                var values = binaryActions.Item2.GetValues();
                
                // selectedVal starts as a boxed int 0 and is replaced only when an item sits at
                // index Lvl. With three values, Lvl 1 picks the second item, but Lvl 5 leaves the
                // int in place, and the ITuple cast below then throws InvalidCastException.
                object selectedVal = 0;
                int count = 0;
                // The loop does not break, so it always walks the whole list, and count equals the
                // item's index when the comparison is made.
                foreach (var item in values)
                {
                    if (readerFncSet.Lvl == count)
                    {
                        selectedVal = item;
                    }
                    count++;
                }
                
                
                setConverted = new TTFncSet(readerFncSet.GetTTAdres());
                setConverted.Act = Actions.ConstantLightSetScene;
                setConverted.Lvl = readerFncSet.Lvl;
                setConverted.OppositLvl = new[] { (byte)254 };
                // Item 0 of the selected tuple is unboxed straight to float, so that element must
                // be a boxed float for this cast to succeed.
                setConverted.SetLuxValue((float)((ITuple)selectedVal)[0]);
                return setConverted;
            }
            
            
            throw new UnSupportedRelationShipException(readerFncSet, sourceDevice, views,
                "Unable to convert relationship to to regime with view " + views + " for action " + readerFncSet.Act);
        }

        // Outside Views.Convert, Act 242 becomes a toggle that copies the source device's
        // Centrale. Only a TTButton whose IsBistable is true gets
        // Relay_DC_Bistability_State_Toggle; non-buttons and other buttons get
        // ConstantLightControlToggle.
        if (readerFncSet.Act == 242)
        {
            TTButton? btn = sourceDevice as TTButton;
            if (btn == null)
            {
                return new TTFncSet(readerFncSet.GetTTAdres(), Actions.ConstantLightControlToggle, 254, 0)
                {
                    Centrale = sourceDevice.Centrale
                };
            }

            if (btn.IsBistable)
            {
                return new TTFncSet(readerFncSet.GetTTAdres(), Actions.Relay_DC_Bistability_State_Toggle, 254, 0){
                    Centrale = sourceDevice.Centrale
                };
            }
            
            return new TTFncSet(readerFncSet.GetTTAdres(), Actions.ConstantLightControlToggle, 254, 0){
                Centrale = sourceDevice.Centrale
            };
        }
        
        
        if (readerFncSet.Act == 241)
        {
            // Level 103 is turned into an On action carrying 103; any other level becomes SetLevel
            // with the legacy level.
            if (readerFncSet.Lvl == 103)
            {
                return new TTFncSet(readerFncSet.GetTTAdres())
                {
                    Act = Actions.On,
                    Lvl = 103
                };
            }

            return new TTFncSet(readerFncSet.GetTTAdres())
            {
                Act = Actions.SetLevel,
                Lvl = readerFncSet.Lvl
            };
        }
        
        // Performs the same lookup as the Convert branch and is subject to the same index and cast
        // rules. Unlike that branch, it does not set OppositLvl.
        if (readerFncSet.Act == 240)
        {
            TTSensor contSensor = new TTSensor("dummy", 1, 1);
            contSensor.SetType(SensorTypes.ConstantLightControl);

            var possibleactions = ActionProvider.Instance.GetPossibleConditions(contSensor);

            var binaryActions = possibleactions.Where(x => x.Item1.Equals(ConditionPropertie.MeasuredValue)).First();

            var values = binaryActions.Item2.GetValues();

            object selectedVal = 0;
            int count = 0;
            foreach (var item in values)
            {
                if (readerFncSet.Lvl == count)
                {
                    selectedVal = item;
                }
                count++;
            }

            TTFncSet toConvertCase = new TTFncSet(readerFncSet.GetTTAdres())
            {
                Act = Actions.ConstantLightSetScene,
                Lvl = readerFncSet.Lvl,
            };
            
            toConvertCase.SetLuxValue((float)((ITuple)selectedVal)[0]);
            return toConvertCase;
        }
        // Any Act other than 240, 241 or 242 is rejected in this view.
        throw new UnSupportedRelationShipException(readerFncSet, sourceDevice, views,
            "Unable to convert relationship to to regime with view " + views + " for action " + readerFncSet.Act);
    }

}
