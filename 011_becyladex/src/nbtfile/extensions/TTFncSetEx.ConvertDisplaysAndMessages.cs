/*
 * Converts one relationship record in the old format into a new TTFncSet for a message,
 * touchscreen, buzzer, motion-detector or display target. The result depends on the Views value
 * and on the record's Act, Load and Lvl. Each method tests its cases in order and returns the
 * first match. Any combination it does not handle throws UnSupportedRelationShipException. The
 * methods hold no state: the only other input is the DoipTable passed in, which they use to look
 * up devices, the owning interface or motion detectors.
 */
using System.Linq;
using be.cyladex.nbtbase.classes;
using be.cyladex.nbtbase.constants;
using be.cyladex.nbtfile.doip;
using be.cyladex.nbtfile.doip.CONST;
using be.cyladex.nbtfile.doip.Extensions;
using be.cyladex.nbtfile.doip.interfaces;
using be.cyladex.nbtfile.exceptions;

namespace be.cyladex.nbtfile.extensions
{
    public static partial class TTFncSetEx
    {
        /// <summary>
        /// Finds the virtual log message device whose third address byte equals the record's Load.
        /// The result is aimed at that device's address, not at the record's own address. The
        /// action and levels come from the view and from whether the device found is a user-message
        /// device. Example: in View2, a user-message device with source Lvl 5 gives SET at level 5
        /// with OppositLvl {0}.
        /// </summary>
        private static TTFncSet ConvertMessage(this old.TTFncSet readerFncSet, TTDevice sourceDevice, Views views, DoipTable doip)
        {
            // The lookups run in a fixed order: error first, then user, then info, and the first
            // non-null device is used. If an error device and a user device share the same Load,
            // the error device wins and none of the user-specific branches below apply. Only the
            // last lookup passes true as the third argument.
            TTDevice messageDevice = doip.GetDevice<TTDevice>(new TTAdres((byte)TargetType.Station_virtueel_log, (byte)FunctionNumber.Bericht_fout, readerFncSet.Load), false);
            if (messageDevice == null) messageDevice = doip.GetDevice<TTDevice>(new TTAdres((byte)TargetType.Station_virtueel_log, (byte)FunctionNumber.Bericht_gebruiker, readerFncSet.Load), false);
            if (messageDevice == null) messageDevice = doip.GetDevice<TTDevice>(new TTAdres((byte)TargetType.Station_virtueel_log, (byte)FunctionNumber.Bericht_info, readerFncSet.Load), true);
                
            // In View1 the source Lvl is ignored. A user-message device gets the
            // clear-measured-sensor action at 0x67. Any other device gets MessageBox_Clear at
            // 0xFE.
            if (views == Views.View1)
            {
                if (messageDevice.Fnc == (byte)FunctionNumber.Bericht_gebruiker)
                    return new TTFncSet(messageDevice.Address, Actions.MessageBox_CLEAR_measured_sensor, 0x67, 0x00);

                return new TTFncSet(messageDevice.Address, 
                    Actions.MessageBox_Clear, 0xFE, 0x00);
            }
            
            // View2 copies the source Lvl and also sets OppositLvl. That value is 0 for a
            // user-message device and 0xFE for the others.
            if (views == Views.View2)
            {
                if (messageDevice.Fnc == (byte)FunctionNumber.Bericht_gebruiker)
                    return new TTFncSet(messageDevice.Address, 
                    Actions.SET, readerFncSet.Lvl, 0x00)
                    {
                        OppositLvl = new byte[] { 0 }
                    };

                return new TTFncSet(messageDevice.Address, 
                    Actions.MessageBox_Clear, readerFncSet.Lvl, 0x00)
                    {
                        OppositLvl = new byte[] { 0xFE }
                    };
            }

            // View3 handles a user-message device here with the source Lvl and no OppositLvl. Any
            // other device skips the View4 test and is handled by the second View3 test further
            // down.
            if (views == Views.View3)
            {
                if (messageDevice.Fnc == (byte)FunctionNumber.Bericht_gebruiker)
                    return new TTFncSet(messageDevice.Address, 
                    Actions.SET, readerFncSet.Lvl, 0x00);
            }

            if (views == Views.View4)
            {
                // View4 supports only user-message devices and uses the address-only constructor
                // with NoCondition. Lvl collapses to two values: source 255 stays 255, and
                // anything else becomes 0, so 100 becomes 0. A non-user device in View4 reaches
                // the throw.
                if (messageDevice.Fnc == (byte)FunctionNumber.Bericht_gebruiker)
                    return new TTFncSet(messageDevice.Address)
                    {
                        Condition = ConditionPropertie.NoCondition,
                        Lvl = readerFncSet.Lvl == 255 ? (byte)255 : (byte)0
                    };
            }

            // Reached only for View3 with a device that is not a user-message device. It produces
            // the same result as the non-user View1 case.
            if (views == Views.View3)
                return new TTFncSet(messageDevice.Address, 
                    Actions.MessageBox_Clear, 0xFE, 0x00);

            // Reached for any view other than View1 to View4, and for View4 when the device found
            // is not a user-message device.
            throw new UnSupportedRelationShipException(readerFncSet, sourceDevice, views, $"Unable to convert relationship to motion detector  with view {views} for action " + readerFncSet.Act.ToString());
        }

        /// <summary>
        /// Keeps the record's own address from GetTTAdres and always overrides mFnc with
        /// Touchscreen. The output action is chosen by Act. View1 and View3 share one mapping.
        /// View2 maps the same Act values to the same actions and adds OppositLvl 0xFE to each. Any
        /// other Act value or view throws.
        /// </summary>
        private static TTFncSet ConvertTouchScreenFunction(this old.TTFncSet readerFncSet, TTDevice sourceDevice, Views views, DoipTable doip)
        {
            if (views == Views.View1 || views == Views.View3)
            {
                if (readerFncSet.Act == (byte)ActionNumber.Invoer7) 
                    return new TTFncSet(readerFncSet.GetTTAdres(), Actions.SET, readerFncSet.Lvl, 0) { mFnc = (byte)FunctionNumber.Touchscreen };
                // The values 125 and 129 are compared as raw numbers, unlike the named
                // ActionNumber cases around them.
                if (readerFncSet.Act == 125)
                    return new TTFncSet(readerFncSet.GetTTAdres(), Actions.GOTO_page, readerFncSet.Lvl, 0) { mFnc = (byte)FunctionNumber.Touchscreen };
                if (readerFncSet.Act == 129) 
                {
                    // In View1 and View3 the language action's level is fixed at 0xFE. The source
                    // Lvl goes only into the third byte of the target address. In View2 the source
                    // Lvl is used as the level as well.
                    var item = new TTFncSet(readerFncSet.GetTTAdres(), Actions.Toccata_SET_language, 0xFE, 0x00) { mFnc = (byte)FunctionNumber.Touchscreen };
                    // The language, backlight and dim cases all replace the target with address
                    // (0, 218, source Lvl). The SET and GOTO_page cases keep the target that the
                    // constructor gives them.
                    item.SetTargetAddres(new TTAdres(0, 218, readerFncSet.Lvl));
                    return item;
                }
                if (readerFncSet.Act == (byte)ActionNumber.BackLight)
                {
                    var item = new TTFncSet(readerFncSet.GetTTAdres(), Actions.Backlight_Toccata, readerFncSet.Lvl, 0x00) { mFnc = (byte)FunctionNumber.Touchscreen };
                    item.SetTargetAddres(new TTAdres(0, 218, readerFncSet.Lvl));
                    return item;
                }
                if (readerFncSet.Act == (byte)ActionNumber.Invoer_DIM) 
                {
                    var item = new TTFncSet(readerFncSet.GetTTAdres(), Actions.DIM_Toccata, readerFncSet.Lvl, 0x00) { mFnc = (byte)FunctionNumber.Touchscreen };
                    item.SetTargetAddres(new TTAdres(0, 218, readerFncSet.Lvl));
                    return item;
                }
            }
            else if (views == Views.View2) 
            {
                // This mirrors the View1/View3 Invoer7 case. The only difference is OppositLvl
                // {0xFE} added in the initializer.
                if (readerFncSet.Act == (byte)ActionNumber.Invoer7)
                    return new TTFncSet(readerFncSet.GetTTAdres(), Actions.SET, readerFncSet.Lvl, 0x00)
                    {
                        mFnc = (byte)FunctionNumber.Touchscreen,
                        OppositLvl = new byte[] { 0xFE }
                    };

                if (readerFncSet.Act == 125)
                    return new TTFncSet(readerFncSet.GetTTAdres(), Actions.GOTO_page, readerFncSet.Lvl, 0x00)
                    {
                        mFnc = (byte)FunctionNumber.Touchscreen,
                        OppositLvl = new byte[] { 0xFE }
                    };

                if (readerFncSet.Act == 129)
                {
                    // Unlike the View1/View3 language case, this passes the source Lvl as the
                    // level instead of 0xFE.
                    var item = new TTFncSet(readerFncSet.GetTTAdres(), Actions.Toccata_SET_language, readerFncSet.Lvl, 0x00)
                    {
                        mFnc = (byte)FunctionNumber.Touchscreen,
                        OppositLvl = new byte[] { 0xFE }
                    };
                    item.SetTargetAddres(new TTAdres(0, 218, readerFncSet.Lvl));
                    return item;
                }
                if (readerFncSet.Act == (byte)ActionNumber.BackLight)
                {
                    var item = new TTFncSet(readerFncSet.GetTTAdres(), Actions.Backlight_Toccata, readerFncSet.Lvl, 0x00) 
                    {
                        mFnc = (byte)FunctionNumber.Touchscreen ,
                        OppositLvl = new byte[] { 0xFE }
                    };
                    item.SetTargetAddres(new TTAdres(0, 218, readerFncSet.Lvl));
                    return item;
                }
                
                if (readerFncSet.Act == (byte)ActionNumber.Invoer_DIM)
                {
                    var item = new TTFncSet(readerFncSet.GetTTAdres(), Actions.DIM_Toccata, readerFncSet.Lvl, 0x00)
                    {
                        mFnc = (byte)FunctionNumber.Touchscreen,
                        OppositLvl = new byte[] { 0xFE }
                    };
                    item.SetTargetAddres(new TTAdres(0, 218, readerFncSet.Lvl));
                    return item;
                    }
            }

            throw new UnSupportedRelationShipException(readerFncSet, sourceDevice, views, $"Unable to convert relationship to message  with view {views} for action " + readerFncSet.Act.ToString());
        }

        /// <summary>
        /// Always produces MessageBox_Clear at the record's own address with the source Lvl,
        /// whatever Act is. Load is masked to its low 12 bits, so 0x1234 becomes 0x0234. View2 adds
        /// OppositLvl 0xFE. Other views throw.
        /// </summary>
        private static TTFncSet ConvertBuzzerFunction(this old.TTFncSet readerFncSet, TTDevice sourceDevice, Views views, DoipTable doip)
        {
            if (views == Views.View1 || views == Views.View3) 
            {
                return new TTFncSet(readerFncSet.GetTTAdres(),
                    Actions.MessageBox_Clear, readerFncSet.Lvl, 0x00)
                {
                    Load = (short)(readerFncSet.Load & 0x0FFF)
                };
            }
            else if (views == Views.View2) 
            {
                var fnc = new TTFncSet(readerFncSet.GetTTAdres(),
                    Actions.MessageBox_Clear, readerFncSet.Lvl, 0x00);
                // Setting Load after construction has the same effect as the initializer in the
                // View1/View3 branch. In both cases it overrides whatever Load the constructor
                // gave.
                fnc.Load = (short)(readerFncSet.Load & 0x0FFF);
                fnc.OppositLvl = new byte[] { 0xFE };
                return fnc;
            }

            throw new UnSupportedRelationShipException(readerFncSet, sourceDevice, views, $"Unable to convert relationship to buzzer  with view {views} for action " + readerFncSet.Act.ToString());
        }

        /// <summary>
        /// Only a View1 relationship from a TTButton source is converted. Both possible actions use
        /// level 0xFE at the record's own address. Every other view, and any non-button source,
        /// throws.
        /// </summary>
        private static TTFncSet ConvertMotion(this old.TTFncSet readerFncSet, TTDevice sourceDevice, Views views, DoipTable doip)
        {
            if (views == Views.View1) 
            {
                if (sourceDevice is TTButton)
                {
                    TTFncSet  result;

                    var button = sourceDevice as TTButton;
                    // Bistable buttons get the meld-condition-and-reset action. All other buttons
                    // get MessageBox_Clear.
                    if (button.IsBistable)
                        result = new TTFncSet(readerFncSet.GetTTAdres(),
                        Actions.Bistable_MELD_CONDITION_EN_RESET, 0xFE, 0x00);
                    else
                        result = new TTFncSet(readerFncSet.GetTTAdres(),
                        Actions.MessageBox_Clear, 0xFE, 0x00);

                    // Takes the first motion detector whose address mNr equals the record's Load.
                    // When one exists, its Centrale is copied onto the result. When none exists,
                    // Centrale keeps whatever value the constructor gave it.
                    var motion = doip.GetFunctionList<TTMotionDetector>(Functions.Possible_bewegingsdetector, false)
                        .Select(x => x.Value).Where(x => x.Address.mNr == readerFncSet.Load).FirstOrDefault();

                    if (motion != null)
                        result.Centrale = motion.Centrale;

                    return result;
                }

                // A View1 relationship whose source is not a TTButton.
                throw new UnSupportedRelationShipException(readerFncSet, sourceDevice, views, $"Unable to convert relationship to motion detector with view {views} for action " + readerFncSet.Act.ToString());
            }
            
            throw new UnSupportedRelationShipException(readerFncSet, sourceDevice, views, $"Unable to convert relationship to motion detector  with view {views} for action " + readerFncSet.Act.ToString());
        }

        /// <summary>
        /// Chooses the conversion by the type of the interface that owns the source device. The
        /// views argument only appears in the exception messages. The three AURUS interface types
        /// require Act 0 and a nonzero Load, then map Load to an action on the interface's first
        /// display. LATUS and OCTO_PENTO interfaces get a fixed refresh action.
        /// </summary>
        private static TTFncSet ConvertDisplay(this old.TTFncSet readerFncSet, TTDevice sourceDevice, Views views, DoipTable doip)
        {
            // Item2 of the returned tuple is the owning interface. If the lookup returns null,
            // every type test fails and execution reaches the final throw.
            var intf = doip.GetOwnerInterface<Interface>(sourceDevice.Address);
            if( intf != null && intf.Item2 is AURUS_OLED_Interface)
            {
                if (readerFncSet.Act == 0 &&
                    readerFncSet.Load != 0)
                {
                    // The interface must have at least one display, because First throws
                    // InvalidOperationException on an empty sequence. Only the first display is
                    // ever targeted.
                    var display = intf.Item2.mDisplays.Select(x => x.Value).First();

                    // Load values are tested one after another and the first match returns.
                    // Several Load values share an action and differ only in level, 0x6F versus
                    // 0x6E, or 0x70 versus 0x71. Every result here uses the display's address
                    // rather than the record's.
                    if (readerFncSet.Load == (byte)SensorNumber.Aurus_zwart_omlaag)
                        return new TTFncSet(display.Address, Actions.t_02_Down, 0x71, 0x01);
                    if (readerFncSet.Load == (byte)SensorNumber.Aurus_zwart_omhoog)
                        return new TTFncSet(display.Address, Actions.t_02_Down, 0x70, 0x01);

                    if (readerFncSet.Load == 50)
                        return new TTFncSet(display.Address, Actions.t_08_Down, 0x6f, 0x01);
                    if (readerFncSet.Load == 64)
                        return new TTFncSet(display.Address, Actions.t_08_Down, 0x6E, 0x01);

                    if (readerFncSet.Load == 52)
                        return new TTFncSet(display.Address, Actions.t_03_Up, 0x6f, 0x01);
                    if (readerFncSet.Load == 55)
                        return new TTFncSet(display.Address, Actions.t_03_Down, 0x6f, 0x01);

                    if (readerFncSet.Load == 30)
                        return new TTFncSet(display.Address, Actions.t_03_Up, 0x6E, 0x01);
                    if (readerFncSet.Load == 31)
                        return new TTFncSet(display.Address, Actions.t_03_Down, 0x6E, 0x01);

                    if (readerFncSet.Load == 53)
                        return new TTFncSet(display.Address, Actions.t_06_Up, 0x6E, 0x01);

                    // 120 and 104 are the only mappings in this block with a mode byte of 0x00
                    // instead of 0x01.
                    if (readerFncSet.Load == 120)
                        return new TTFncSet(display.Address, Actions.GOTO_standalone_DALI_page, 0x05, 0x00);
                    if (readerFncSet.Load == 104)
                        return new TTFncSet(display.Address, Actions.ALL_SCROLLING, 0x67, 0x00);

                    if (readerFncSet.Load == 13)
                        return new TTFncSet(display.Address, Actions.t_06_Down, 0x6f, 0x01);
                    if (readerFncSet.Load == 12)
                        return new TTFncSet(display.Address, Actions.t_06_Down, 0x6E, 0x01);

                    if (readerFncSet.Load == 33)
                        return new TTFncSet(display.Address, Actions.t_02_Up, 0x71, 0x01);
                    if (readerFncSet.Load == 32)
                        return new TTFncSet(display.Address, Actions.t_02_Up, 0x70, 0x01);

                    if (readerFncSet.Load == 89)
                        return new TTFncSet(display.Address, Actions.t_06_Down_Long, 0x6f, 0x01);
                    if (readerFncSet.Load == 79)
                        return new TTFncSet(display.Address, Actions.t_06_Up_Long, 0x6f, 0x01);
                    if (readerFncSet.Load == 88)
                        return new TTFncSet(display.Address, Actions.t_06_Down_Long, 0x6E, 0x01);
                    if (readerFncSet.Load == 80)
                        return new TTFncSet(display.Address, Actions.t_06_Up_Long, 0x6E, 0x01);

                    if (readerFncSet.Load == 16)
                        return new TTFncSet(display.Address, Actions.t_08_Up, 0x6E, 0x01);
                    if (readerFncSet.Load == 17)
                        return new TTFncSet(display.Address, Actions.t_08_Up, 0x6f, 0x01);
                    if (readerFncSet.Load == 34)
                        return new TTFncSet(display.Address, Actions.ALL_SCROLLING_STOP, 0x67, 0x00);
                    // The VOICE_NEXT_MESSAGE sensor maps to two different results. If the source
                    // sits at interface index 32 it gets the voice action. Otherwise it becomes
                    // t_02_Down 0x71 with Data {1}. The indexed test must stay before the general
                    // one, or it would never be reached.
                    if (readerFncSet.Load == (byte)SensorNumber.VOICE_NEXT_MESSAGE && sourceDevice.IndexOnInterface == 32)
                        return new TTFncSet(display.Address, Actions.VOICE_NEXT_MESSAGE, 0xFF, 0x00);
                    if (readerFncSet.Load == (byte)SensorNumber.VOICE_NEXT_MESSAGE)
                        return new TTFncSet(display.Address, Actions.t_02_Down, 0x71, 0x01) { Data = new byte[] { 1 } };

                    if (readerFncSet.Load == (byte)SensorNumber.VOICE_REPLAY_MESSAGE)
                        return new TTFncSet(display.Address, Actions.VOICE_REPLAY_MESSAGE, 0xFF, 0x00);
                    if (readerFncSet.Load == (byte)SensorNumber.VOICE_PAUSE_PLAY)
                        return new TTFncSet(display.Address, Actions.VOICE_PAUSE_PLAY, 0xFF, 0x00);
                    if (readerFncSet.Load == (byte)SensorNumber.VOICE_RECORD)
                        return new TTFncSet(display.Address, Actions.VOICE_RECORD, 0xFF, 0x00);
                    if (readerFncSet.Load == (byte)SensorNumber.VOICE_STOP)
                        return new TTFncSet(display.Address, Actions.VOICE_STOP, 0xFF, 0x00);
                    // 124 and 126 select the same Voice_ADC_Pause action and differ only in level,
                    // 0x6F versus 0x6E.
                    if (readerFncSet.Load == 124)
                        return new TTFncSet(display.Address, Actions.Voice_ADC_Pause, 0x6f, 0x01);
                    if (readerFncSet.Load == 125)
                        return new TTFncSet(display.Address, Actions.GOTO_page, 0x00, 0x00);
                    if (readerFncSet.Load == 126)
                        return new TTFncSet(display.Address, Actions.Voice_ADC_Pause, 0x6E, 0x01);
                    // Data tells apart results that share an action and level. Voice_Play gives
                    // t_02_Down 0x70 with Data {1}, and PenDigitaleVoice_max gives the same with
                    // Data {2}. The Aurus_zwart_omhoog case gives t_02_Down 0x70 with no Data set.
                    if (readerFncSet.Load == (byte)SensorNumber.Voice_Play)
                        return new TTFncSet(display.Address, Actions.t_02_Down, 0x70, 0x01) { Data = new byte[] { 1 } };
                    if (readerFncSet.Load == (byte)SensorNumber.Voice_max)
                        return new TTFncSet(display.Address, Actions.t_02_Down, 0x71, 0x01) { Data = new byte[] { 2 } };

                    if (readerFncSet.Load == (byte)SensorNumber.PenDigitaleVoice_max)
                        return new TTFncSet(display.Address, Actions.t_02_Down, 0x70, 0x01) { Data = new byte[] { 2 } };

                    // Loads 118 and 119 are the only cases in this block that also set the target
                    // address explicitly, to the display's own address.
                    if (readerFncSet.Load == 118)
                    {
                        var item = new TTFncSet(display.Address, Actions.t_06_Up, 0x6E, 0x01);
                        item.SetTargetAddres(display.Address);
                        return item;
                    }

                    if (readerFncSet.Load == 119)
                    {
                        var item = new TTFncSet(display.Address, Actions.GOTO_page, 0x01, 0x01);
                        item.SetTargetAddres(display.Address);
                        return item;
                    }

                    // Reached when Act is 0 and Load is nonzero but matches none of the values
                    // above. If Act is nonzero or Load is 0, the enclosing test fails and
                    // execution reaches the final throw.
                    throw new UnSupportedRelationShipException(readerFncSet, sourceDevice, views, "Unable to convert relationship to " + readerFncSet.mFnc + " with view " + views);
                }

            }
            else if (intf != null && intf.Item2 is AURUS_4_TEMP_Interface)
            {
                // A smaller mapping than the OLED interface. ALL_SCROLLING here uses level 0xFF
                // with mode 0, where the OLED branch uses 0x67.
                if (readerFncSet.Act == 0 &&
                    readerFncSet.Load != 0)
                {
                    var display = intf.Item2.mDisplays.Select(x => x.Value).First();

                    if (readerFncSet.Load == 30)
                        return new TTFncSet(display.Address, Actions.t_03_Up, 0x6E, 0x01);
                    if (readerFncSet.Load == 64)
                        return new TTFncSet(display.Address, Actions.t_08_Down, 0x6E, 0x01);
                    if (readerFncSet.Load == 50)
                        return new TTFncSet(display.Address, Actions.t_08_Down, 0x6f, 0x01);
                    if (readerFncSet.Load == (byte)SensorNumber.Aurus_zwart_omlaag)
                        return new TTFncSet(display.Address, Actions.t_02_Down, 0x71, 0x01);
                    if (readerFncSet.Load == (byte)SensorNumber.Aurus_zwart_omhoog)
                        return new TTFncSet(display.Address, Actions.t_02_Down, 0x70, 0x01);
                    if (readerFncSet.Load == 31)
                        return new TTFncSet(display.Address, Actions.t_03_Down, 0x6E, 0x01);
                    if (readerFncSet.Load == 104)
                        return new TTFncSet(display.Address, Actions.ALL_SCROLLING, 0xFF, 0);
                    if (readerFncSet.Load == 125)
                        return new TTFncSet(display.Address, Actions.GOTO_page, 0x00, 0x00);

                    // A nonzero Load with Act 0 that this interface does not map. The else below
                    // rejects any record with a nonzero Act or a zero Load.
                    throw new UnSupportedRelationShipException(readerFncSet, sourceDevice, views, "Unable to convert relationship to " + readerFncSet.mFnc + " with view " + views);
                }
                else
                    throw new UnSupportedRelationShipException(readerFncSet, sourceDevice, views, "Unable to convert relationship to " + readerFncSet.mFnc + " with view " + views);
            }
            else if (intf != null && intf.Item2 is AURUS_6_TEMP_Interface)
            {
                // The same mapping as the four-temperature interface, plus Load 53, which gives
                // t_06_Up at 0x6E.
                if (readerFncSet.Act == 0 &&
                    readerFncSet.Load != 0)
                {
                    var display = intf.Item2.mDisplays.Select(x => x.Value).First();

                    if (readerFncSet.Load == 30)
                        return new TTFncSet(display.Address, Actions.t_03_Up, 0x6E, 0x01);
                    if (readerFncSet.Load == 64)
                        return new TTFncSet(display.Address, Actions.t_08_Down, 0x6E, 0x01);
                    if (readerFncSet.Load == 50)
                        return new TTFncSet(display.Address, Actions.t_08_Down, 0x6f, 0x01);
                    if (readerFncSet.Load == (byte)SensorNumber.Aurus_zwart_omlaag)
                        return new TTFncSet(display.Address, Actions.t_02_Down, 0x71, 0x01);
                    if (readerFncSet.Load == (byte)SensorNumber.Aurus_zwart_omhoog)
                        return new TTFncSet(display.Address, Actions.t_02_Down, 0x70, 0x01);
                    if (readerFncSet.Load == 31)
                        return new TTFncSet(display.Address, Actions.t_03_Down, 0x6E, 0x01);
                    if (readerFncSet.Load == 104)
                        return new TTFncSet(display.Address, Actions.ALL_SCROLLING, 0xFF, 0);
                    if (readerFncSet.Load == 125)
                        return new TTFncSet(display.Address, Actions.GOTO_page, 0x00, 0x00);
                    if (readerFncSet.Load == 53)
                        return new TTFncSet(display.Address, Actions.t_06_Up, 0x6E, 0x01);

                    throw new UnSupportedRelationShipException(readerFncSet, sourceDevice, views, "Unable to convert relationship to " + readerFncSet.mFnc + " with view " + views);
                }
                else
                    throw new UnSupportedRelationShipException(readerFncSet, sourceDevice, views, "Unable to convert relationship to " + readerFncSet.mFnc + " with view " + views);
            }
            else if (intf != null && intf.Item2 is LATUSInterface)
                return new TTFncSet(0, 0, 0, Actions.Forced_Refresh_3_Html ,0xFE, 0xFE);
            else if (intf != null && intf.Item2 is OCTO_PENTO_DisplayInterface)
                return new TTFncSet(0, 0, 0, Actions.Forced_Refresh_3_Html, 0xFE, 0xFE);

            // Reached when no owning interface is found, when the interface type matches none of
            // the tested types, or when an OLED record fails the Act/Load test. LATUS and
            // OCTO_PENTO interfaces return before this point, with the same refresh action at
            // address 0, 0, 0 and both levels at 0xFE, whatever Act, Load or view.
            throw new UnSupportedRelationShipException(readerFncSet, sourceDevice, views, "Unable to convert relationship to " + readerFncSet.mFnc + " with view " + views);
        }
    }
}
