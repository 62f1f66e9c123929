/*
 * Extension methods that build default configurations: they create a temperature sensor on an
 * input interface, copy fan-coil or relay output data onto a sensor's heating and cooling outputs,
 * and fill button slots with short and long TTFncSet actions. Most public button methods take a
 * plain Interface and test whether it is an AURUS_OLED_Interface. If it is, they hand off to an
 * OLED overload that also updates the page's OLEDButton layout; otherwise they write straight into
 * mButtons through SetSFncSet and SetLFncSet. Default actions per device kind come from two
 * private dispatchers, which pick a per-type builder by the first matching type test. OLED pages
 * map onto the flat mButtons array as buttonNumber + 8 * page.
 */
namespace be.cyladex.nbtfile.doip.Extensions
{
    using System;
    using System.Linq;

    using be.cyladex.nbtbase.classes;
    using be.cyladex.nbtbase.constants;
    using be.cyladex.nbtbase.interfaces;
    using be.cyladex.nbtfile.doip.interfaces;
    using be.cyladex.nbtfile.interfaces;
    using be.cyladex.oledtable.oledtable;


    /// <summary>
    /// Holds no state of its own; the setters change the passed objects in place and return one of
    /// them so calls can be chained.
    /// </summary>
    public static class GeneratorEx
    {
        /// <summary>
        /// Builds a temperature sensor, attaches it to Interface and returns it. The steps run in
        /// this order: the sensor is created and given defaults, registered in Sensors, given
        /// default heating and cooling system types, then added to SensorDisplayInfo. The three
        /// lambdas are passed as delegates, not values, so what they look up depends on
        /// doipTableManager's state at the moment SetSensorDefaults invokes them.
        /// </summary>
        public static TTSensor CreateTemperatureSensorForOled(
            this InputInterface Interface,
            DoipTableManager doipTableManager)
        {
            var sensor = doipTableManager.CreateSensor(Interface, Sensors.Temperatur);
            // The second delegate looks up the definition for the argument's GetKind() and takes
            // the type whose Id equals its Option; LINQ First throws InvalidOperationException if
            // none matches. The third delegate ignores its first argument and picks a converter by
            // the HVAC driver name of its second.
            sensor.SetSensorDefaults(
                Interface,
                () => doipTableManager.DoipTable.GlbVar,
                x => doipTableManager.TdsInterfaceService.GetTdsInterfaceDefinition(x.GetKind()).PossibleTdsInterfaceTypes.First(y => y.Id == x.Option),
                (x, y) => doipTableManager.ExternalHvacSensorIdConverterService.GetExternalHvacSensorIdConverter(y.HVACConfiguration.DriverName)
            );

            // The key is the current count. With keys 0, 1 and 2 present, the new sensor is stored
            // under 3, so keys stay contiguous only while entries are added this way and none are
            // removed.
            Interface.Sensors.Add(Interface.Sensors.Count, sensor);
            // First(x => x.IsDefault) throws if no heating type is flagged default, and takes the
            // earliest one if several are; the cooling lookup on the next line behaves the same
            // way.
            sensor.HeatingSystemType = doipTableManager.HeatingSystemTypeService.GetHeatingSystemTypes().First(x => x.IsDefault);
            sensor.CoolingSystemType = doipTableManager.CoolingSystemTypeService.GetCoolingSystemTypes().First(x => x.IsDefault);
            // The display entry identifies the sensor only by its GetHashCode() value, with the
            // second argument fixed to true.
            Interface.SensorDisplayInfo.Add(new LcdInfo(sensor.GetHashCode(), true));
            return sensor;
        }

        /// <summary>
        /// Points the sensor's heating control at a fan coil. The fan coil's Fnc is cast to
        /// Functions as the control method, and SetFanCoilLd slot 0 receives its Load. The cooling
        /// overload uses slot 1, so within this file 0 is heating and 1 is cooling.
        /// </summary>
        public static TTSensor SetHeatingSensorOutput(this TTSensor sensor, TTFanCoil fanCoil)
        {
            sensor.HeatingControlMethode = (Functions)fanCoil.Fnc;
            sensor.SetFanCoilLd(0, fanCoil.Load, fanCoil);
            return sensor;
        }

        /// <summary>
        /// Cooling counterpart of the fan-coil heating setter, identical except that it writes
        /// CoolingControlMethode and uses SetFanCoilLd slot 1.
        /// </summary>
        public static TTSensor SetCoolingSensorOutput(this TTSensor sensor, TTFanCoil fanCoil)
        {
            sensor.CoolingControlMethode = (Functions)fanCoil.Fnc;
            sensor.SetFanCoilLd(1, fanCoil.Load, fanCoil);
            return sensor;
        }

        /// <summary>
        /// Single-relay heating: the relay's Fnc becomes both the control method (cast to
        /// Functions) and HeatingOutput1.mFnc, and Centrale and Load are copied field by field.
        /// HeatingOutput2 and 3 keep whatever they held before, so a sensor earlier set up with
        /// three relays keeps those entries.
        /// </summary>
        public static TTSensor SetHeatingSensorOutput(this TTSensor sensor, TTRelay relay)
        {
            sensor.HeatingControlMethode = (Functions)relay.Fnc;
            sensor.HeatingOutput1.mFnc = relay.Fnc;
            sensor.HeatingOutput1.Centrale = relay.Centrale;
            sensor.HeatingOutput1.Load = relay.Load;
            return sensor;
        }

        /// <summary>
        /// Cooling counterpart of the single-relay setter; it writes only CoolingControlMethode and
        /// CoolingOutput1.
        /// </summary>
        public static TTSensor SetCoolingSensorOutput(this TTSensor sensor, TTRelay relay)
        {
            sensor.CoolingControlMethode = (Functions)relay.Fnc;
            sensor.CoolingOutput1.mFnc = relay.Fnc;
            sensor.CoolingOutput1.Centrale = relay.Centrale;
            sensor.CoolingOutput1.Load = relay.Load;
            return sensor;
        }

        /// <summary>
        /// Three-relay heating. The control method does not come from any relay: it is
        /// (Functions)56 when andOutputs is true and (Functions)57 otherwise, the default. Relays
        /// 1, 2 and 3 are copied into HeatingOutput1, 2 and 3 in that order. All three must be
        /// non-null, because each one is dereferenced.
        /// </summary>
        public static TTSensor SetHeatingSensorOutput(this TTSensor sensor, TTRelay relay1, TTRelay relay2, TTRelay relay3, bool andOutputs = false)
        {
            sensor.HeatingControlMethode = andOutputs ? (Functions)56 : (Functions)57;
            sensor.HeatingOutput1.mFnc = relay1.Fnc;
            sensor.HeatingOutput1.Centrale = relay1.Centrale;
            sensor.HeatingOutput1.Load = relay1.Load;
            sensor.HeatingOutput2.mFnc = relay2.Fnc;
            sensor.HeatingOutput2.Centrale = relay2.Centrale;
            sensor.HeatingOutput2.Load = relay2.Load;
            sensor.HeatingOutput3.mFnc = relay3.Fnc;
            sensor.HeatingOutput3.Centrale = relay3.Centrale;
            sensor.HeatingOutput3.Load = relay3.Load;
            return sensor;
        }

        /// <summary>
        /// Cooling mirror of the three-relay setter. It makes the same 56/57 choice from andOutputs
        /// and fills CoolingOutput1 to 3.
        /// </summary>
        public static TTSensor SetCoolingSensorOutput(this TTSensor sensor, TTRelay relay1, TTRelay relay2, TTRelay relay3, bool andOutputs = false)
        {
            sensor.CoolingControlMethode = andOutputs ? (Functions)56 : (Functions)57;
            sensor.CoolingOutput1.mFnc = relay1.Fnc;
            sensor.CoolingOutput1.Centrale = relay1.Centrale;
            sensor.CoolingOutput1.Load = relay1.Load;
            sensor.CoolingOutput2.mFnc = relay2.Fnc;
            sensor.CoolingOutput2.Centrale = relay2.Centrale;
            sensor.CoolingOutput2.Load = relay2.Load;
            sensor.CoolingOutput3.mFnc = relay3.Fnc;
            sensor.CoolingOutput3.Centrale = relay3.Centrale;
            sensor.CoolingOutput3.Load = relay3.Load;
            return sensor;
        }

        /// <summary>
        /// Sets one OLED button from caller-supplied short and long actions and a label. The layout
        /// entry at mPages[page].mButtons[index] gets both actions, the same text for both labels,
        /// and an icon for each from doipTable.GetOledIcon. The flat slot at index + 8 * page gets
        /// Kort and Lang. Unlike the OLEDButton overload of SetOledButton further down, it does not
        /// touch IsCoupled, EnableButton or EnableRemote.
        /// </summary>
        public static void SetOledButton(
            this AURUS_OLED_Interface oledInterface,
            DoipTable doipTable,
            int page,
            int index,
            string text,
            TTFncSet kort,
            TTFncSet lang,
            IOledDevice oledDevice = null)
        {
            var kortOled = oledInterface.mOledTable.mPages[page].mButtons[index];
            var kortIcon = doipTable.GetOledIcon(kort);
            var langIcon = doipTable.GetOledIcon(lang);
            kortOled.FillDefaults(kort, lang, text, text, kortIcon, langIcon, true, oledDevice);

            // Each page spans eight flat slots, so page 2, index 3 lands in mButtons[19]. By the
            // same arithmetic, an index of 8 on page 0 reaches page 1's first slot.
            var indexWithOffset = 8 * page;
            oledInterface.mButtons[index + indexWithOffset].Kort = kort;
            oledInterface.mButtons[index + indexWithOffset].Lang = lang;
        }

        /// <summary>
        /// Entry point for a default button mapping on any interface. OLED interfaces go to their
        /// overload on page 0. Other interfaces get either a coupled pair at buttonNumber and
        /// buttonNumber + 1, or a single uncoupled slot. The same instance is returned, typed as
        /// Interface.
        /// </summary>
        public static Interface CreateDefaultButtonConfig(this Interface intputInterface, TTDevice device, int buttonNumber, bool coupleButton)
        {
            if (intputInterface is AURUS_OLED_Interface oledInterface)
            {
                // Because oledInterface has the more specific static type, overload resolution
                // picks the AURUS_OLED_Interface version here rather than this method again; page
                // takes its default of 0.
                return oledInterface.CreateDefaultButtonConfig(device, buttonNumber, coupleButton);
            }

            if (coupleButton)
            {
                intputInterface.CreateDefaultConfigForCoupledButton(device, buttonNumber);
            }
            else
            {
                intputInterface.CreateDefaultConfigForUnCoupledButton(device, buttonNumber);
            }

            return intputInterface;
        }

        /// <summary>
        /// OLED version: it works on mPages[page] and on the flat slots offset by 8 * page. A
        /// coupled request also occupies buttonNumber + 1 on the same page, so buttonNumber must
        /// leave room for it.
        /// </summary>
        public static AURUS_OLED_Interface CreateDefaultButtonConfig(this AURUS_OLED_Interface oledInterface, TTDevice device, int buttonNumber, bool coupleButton, byte page = 0)
        {
            var oled = oledInterface.mOledTable.mPages[page].mButtons[buttonNumber];
            if (coupleButton)
            {
                oledInterface.CreateDefaultConfigForCoupledOled(oled, device, buttonNumber, page);
            }
            else
            {
                oledInterface.CreateDefaultConfigForUnCoupledOled(oled, device, buttonNumber, page);
            }

            // This check runs after the config call, so setImage is applied to the already filled
            // layout. It matches any type deriving from TTRGBDimmerBase, coupled or not.
            if (device is TTRGBDimmerBase)
            {
                oled.setImage("RGB01");
            }

            return oledInterface;
        }

        /// <summary>
        /// Maps a button to the local-mood-on action. On a plain interface, the short action sends
        /// O_I_Stemming_Aan with 255 and 0 to device.Address, and the long action is an explicit
        /// Geen_Actie at address 0,0,0. OLED interfaces delegate, and that path always uses page 0.
        /// </summary>
        public static Interface CreateSetLocalMoodOn(this Interface intputInterface, TTDevice device, int buttonNumber)
        {
            if (intputInterface is AURUS_OLED_Interface oledInterface)
            {
                return oledInterface.CreateSetLocalMoodOn(device, buttonNumber);
            }

            var kort = new TTFncSet(device.Address, Actions.O_I_Stemming_Aan, 255, 0);
            var lang = new TTFncSet(new TTAdres(0, 0, 0), Actions.Geen_Actie, 0, 0);

            // SetSFncSet receives the short set and SetLFncSet the long one; buttonNumber is used
            // directly, with no page offset.
            intputInterface.mButtons[buttonNumber].SetSFncSet(kort);
            intputInterface.mButtons[buttonNumber].SetLFncSet(lang);
            return intputInterface;
        }

        /// <summary>
        /// OLED form of the local-mood-on mapping. It builds the same two sets and passes them to
        /// the OLEDButton overload of SetOledButton, which updates the layout, writes Kort and Lang
        /// into mButtons[buttonNumber] and enables button and remote. It is page 0 only, so
        /// buttonNumber is both the layout index and the flat index.
        /// </summary>
        public static AURUS_OLED_Interface CreateSetLocalMoodOn(this AURUS_OLED_Interface oledInterface, TTDevice device, int buttonNumber)
        {
            var page = oledInterface.mOledTable.mPages[0];
            var oled = page.mButtons[buttonNumber];
            var kort = new TTFncSet(device.Address, Actions.O_I_Stemming_Aan, 255, 0);
            var lang = new TTFncSet(new TTAdres(0, 0, 0), Actions.Geen_Actie, 0, 0);
            oled.SetOledButton(oledInterface.mButtons[buttonNumber], kort, lang, device);

            return oledInterface;
        }

        /// <summary>
        /// Same as the OLED local-mood-on mapping, except the short action is O_I_Stemming_Toggle
        /// with 0 and 0. There is no plain-interface overload, so it needs an AURUS_OLED_Interface.
        /// </summary>
        public static AURUS_OLED_Interface CreateSetLocalMoodToggle(this AURUS_OLED_Interface oledInterface, TTDevice device, int buttonNumber)
        {
            var page = oledInterface.mOledTable.mPages[0];
            var oled = page.mButtons[buttonNumber];
            var kort = new TTFncSet(device.Address, Actions.O_I_Stemming_Toggle, 0, 0);
            var lang = new TTFncSet(new TTAdres(0, 0, 0), Actions.Geen_Actie, 0, 0);
            oled.SetOledButton(oledInterface.mButtons[buttonNumber], kort, lang, device);

            return oledInterface;
        }

        /// <summary>
        /// Maps a button to a fixed level, with targetLevel and fadespeed as the two trailing
        /// arguments of both sets. Short and long both use O_I_Stemming_Aan; they differ only in
        /// address, device.Address for short and 0,0,0 for long.
        /// </summary>
        public static Interface CreateDimToLevel(this Interface Interface, TTDevice device, int buttonNumber, byte targetLevel, byte fadespeed = 19)
        {
            if (Interface is AURUS_OLED_Interface oledInterface)
            {
                // page has to be passed explicitly as 0 because it comes before fadespeed in the
                // OLED overload's parameters; without it, fadespeed would bind to page.
                return oledInterface.CreateDimToLevel(device, buttonNumber, targetLevel, 0, fadespeed);
            }

            var kort = new TTFncSet(device.Address, Actions.O_I_Stemming_Aan, targetLevel, fadespeed);
            var lang = new TTFncSet(new TTAdres(0, 0, 0), Actions.O_I_Stemming_Aan, targetLevel, fadespeed);

            Interface.mButtons[buttonNumber].SetSFncSet(kort);
            Interface.mButtons[buttonNumber].SetLFncSet(lang);
            return Interface;
        }

        /// <summary>
        /// OLED dim-to-level on any page. The layout comes from mPages[page] and the flat slot is
        /// buttonNumber + 8 * page; for example, page 1 and button 2 give mButtons[10].
        /// SetOledButton fills both from the same sets.
        /// </summary>
        public static AURUS_OLED_Interface CreateDimToLevel(this AURUS_OLED_Interface oledInterface, TTDevice device, int buttonNumber, byte targetLevel, byte page = 0, byte fadespeed = 19)
        {
            var oled = oledInterface.mOledTable.mPages[page].mButtons[buttonNumber];
            var kort = new TTFncSet(device.Address, Actions.O_I_Stemming_Aan, targetLevel, fadespeed);
            var lang = new TTFncSet(new TTAdres(0, 0, 0), Actions.O_I_Stemming_Aan, targetLevel, fadespeed);

            oled.SetOledButton(oledInterface.mButtons[buttonNumber + 8 * page], kort, lang, device);

            return oledInterface;
        }

        /// <summary>
        /// OLED-only mapping on page 0. The short press sends O_I_Lastlevel to the device with 0
        /// and fadespeed; the long press sends O_I_Stemming_Aan with 0 and fadespeed to address
        /// 0,0,0.
        /// </summary>
        public static AURUS_OLED_Interface CreateDimToLastLevel(this AURUS_OLED_Interface oledInterface, TTDevice device, int buttonNumber, byte fadespeed = 19)
        {
            var oled = oledInterface.mOledTable.mPages[0].mButtons[buttonNumber];
            var kort = new TTFncSet(device.Address, Actions.O_I_Lastlevel, 0, fadespeed);
            var lang = new TTFncSet(new TTAdres(0, 0, 0), Actions.O_I_Stemming_Aan, 0, fadespeed);

            oled.SetOledButton(oledInterface.mButtons[buttonNumber], kort, lang, device);

            return oledInterface;
        }

        /// <summary>
        /// The short press sends O_I_Dimwaarde_Aan_Uit_Toggle to the device; the long press sends
        /// O_I_Stemming_Aan with 0 to address 0,0,0. OLED interfaces delegate to the page-0
        /// overload below, which builds the same sets.
        /// </summary>
        public static Interface CreateToggleLastOffLevel(this Interface Interface, TTDevice device, int buttonNumber, byte fadespeed = 19)
        {
            if (Interface is AURUS_OLED_Interface oledInterface)
            {
                return oledInterface.CreateToggleLastOffLevel(device, buttonNumber, fadespeed);
            }

            var kort = new TTFncSet(device.Address, Actions.O_I_Dimwaarde_Aan_Uit_Toggle, 0, fadespeed);
            var lang = new TTFncSet(new TTAdres(0, 0, 0), Actions.O_I_Stemming_Aan, 0, fadespeed);

            Interface.mButtons[buttonNumber].SetSFncSet(kort);
            Interface.mButtons[buttonNumber].SetLFncSet(lang);
            return Interface;
        }

        /// <summary>
        /// OLED twin of the previous method with identical sets. It routes through SetOledButton,
        /// so the layout and both enable flags are set as well.
        /// </summary>
        public static AURUS_OLED_Interface CreateToggleLastOffLevel(this AURUS_OLED_Interface oledInterface, TTDevice device, int buttonNumber, byte fadespeed = 19)
        {
            var oled = oledInterface.mOledTable.mPages[0].mButtons[buttonNumber];
            var kort = new TTFncSet(device.Address, Actions.O_I_Dimwaarde_Aan_Uit_Toggle, 0, fadespeed);
            var lang = new TTFncSet(new TTAdres(0, 0, 0), Actions.O_I_Stemming_Aan, 0, fadespeed);

            oled.SetOledButton(oledInterface.mButtons[buttonNumber], kort, lang, device);

            return oledInterface;
        }

        /// <summary>
        /// Like the last-off-level toggle, but the short press is O_I_Stemming_Toggle carrying the
        /// caller's level; the long press is the same.
        /// </summary>
        public static Interface CreateToggleLevelOffLevel(this Interface Interface, TTDevice device, int buttonNumber, byte level, byte fadespeed = 19)
        {
            if (Interface is AURUS_OLED_Interface oledInterface)
            {
                return oledInterface.CreateToggleLevelOffLevel(device, buttonNumber, level, fadespeed);
            }

            var kort = new TTFncSet(device.Address, Actions.O_I_Stemming_Toggle, level, fadespeed);
            var lang = new TTFncSet(new TTAdres(0, 0, 0), Actions.O_I_Stemming_Aan, 0, fadespeed);

            Interface.mButtons[buttonNumber].SetSFncSet(kort);
            Interface.mButtons[buttonNumber].SetLFncSet(lang);
            return Interface;
        }

        /// <summary>
        /// OLED twin with the same level-carrying toggle and page-0 indexing.
        /// </summary>
        public static AURUS_OLED_Interface CreateToggleLevelOffLevel(this AURUS_OLED_Interface oledInterface, TTDevice device, int buttonNumber, byte level, byte fadespeed = 19)
        {
            var oled = oledInterface.mOledTable.mPages[0].mButtons[buttonNumber];
            TTFncSet kort = new TTFncSet(device.Address, Actions.O_I_Stemming_Toggle, level, fadespeed);
            TTFncSet lang = new TTFncSet(new TTAdres(0, 0, 0), Actions.O_I_Stemming_Aan, 0, fadespeed);

            oled.SetOledButton(oledInterface.mButtons[buttonNumber], kort, lang, device);

            return oledInterface;
        }

        /// <summary>
        /// Continuous-dimming mapping, stored crossed relative to the variable names. The
        /// 0,0,0-addressed O_I_Stemming_Aan set goes into the short slot, and the device's
        /// O_I_Stemming_Doven set goes into the long slot. Neither set carries a fade speed.
        /// </summary>
        public static Interface CreateContinuesDimming(this Interface Interface, TTDevice device, int buttonNumber)
        {
            if (Interface is AURUS_OLED_Interface oledInterface)
            {
                return oledInterface.CreateContinuesDimming(device, buttonNumber);
            }

            var kort = new TTFncSet(device.Address, Actions.O_I_Stemming_Doven, 0, 0);
            var lang = new TTFncSet(new TTAdres(0, 0, 0), Actions.O_I_Stemming_Aan, 0, 0);

            Interface.mButtons[buttonNumber].SetSFncSet(lang);
            Interface.mButtons[buttonNumber].SetLFncSet(kort);
            return Interface;
        }

        /// <summary>
        /// OLED twin that keeps the same crossing by passing lang as shortAction and kort as
        /// longAction to SetOledButton.
        /// </summary>
        public static AURUS_OLED_Interface CreateContinuesDimming(this AURUS_OLED_Interface oledInterface, TTDevice device, int buttonNumber)
        {
            var oled = oledInterface.mOledTable.mPages[0].mButtons[buttonNumber];
            var kort = new TTFncSet(device.Address, Actions.O_I_Stemming_Doven, 0, 0);
            var lang = new TTFncSet(new TTAdres(0, 0, 0), Actions.O_I_Stemming_Aan, 0, 0);

            oled.SetOledButton(oledInterface.mButtons[buttonNumber], lang, kort, device);

            return oledInterface;
        }

        /// <summary>
        /// Coupled pair on a plain interface: two consecutive flat slots starting at buttonNumber +
        /// 8 * page, both marked bistable only for TTTransFnc devices. CreateDefaultButtonConfig
        /// does not pass page, so from there it is 0. If the dispatcher matches no type, all four
        /// actions written are the default TTFncSet value.
        /// </summary>
        private static void CreateDefaultConfigForCoupledButton(this Interface outputInterface, TTDevice device, int buttonNumber, byte page = 0)
        {
            (TTFncSet shortActionOn, TTFncSet longActionOn, TTFncSet shortActionOff, TTFncSet longActionOff) sets = device.GetDefaultCoupledFunctionSets();

            outputInterface.mButtons[buttonNumber + 8 * page].IsBistable = device is TTTransFnc;
            outputInterface.mButtons[buttonNumber + 8 * page + 1].IsBistable = device is TTTransFnc;

            // The first slot of the pair gets the "on" actions and the +1 slot the "off" actions.
            outputInterface.mButtons[buttonNumber + 8 * page].SetButton(sets.shortActionOn, sets.longActionOn);
            outputInterface.mButtons[buttonNumber + 8 * page + 1].SetButton(sets.shortActionOff, sets.longActionOff);
        }

        /// <summary>
        /// Coupled pair on an OLED page. The layout button passed in becomes COUPLE_RIGHT with the
        /// on actions, and the next layout button on the same page becomes COUPLE_SLAVE with the
        /// off actions. Both matching flat slots get Kort, Lang and both enable flags. IsBistable
        /// is not set on this path.
        /// </summary>
        private static void CreateDefaultConfigForCoupledOled(this AURUS_OLED_Interface oledInterface, OLEDButton button, TTDevice device, int buttonNumber, byte page)
        {
            (TTFncSet shortActionOn, TTFncSet longActionOn, TTFncSet shortActionOff, TTFncSet longActionOff) sets = device.GetDefaultCoupledFunctionSets();

            button.IsCoupled = OLEDButton.COUPLE_RIGHT;
            button.SetCoupledLayout(sets.shortActionOn, sets.shortActionOn, device.Name, device.GetOledIcon(), device);
            // FillDefaults gets the device name for both labels and the device icon for both
            // presses, plus the on actions as short and long.
            button.FillDefaults(sets.shortActionOn, sets.longActionOn, device.Name, device.Name, device.GetOledIcon(), device.GetOledIcon(), true, device);

            // The pair's flat slots are buttonNumber + 8 * page and the next one; for example,
            // page 1 and button 4 use mButtons[12] and [13].
            oledInterface.mButtons[buttonNumber + 8 * page].Kort = sets.shortActionOn;
            oledInterface.mButtons[buttonNumber + 8 * page].Lang = sets.longActionOn;
            oledInterface.mButtons[buttonNumber + 8 * page].EnableButton = true;
            oledInterface.mButtons[buttonNumber + 8 * page].EnableRemote = true;

            // The layout neighbour at buttonNumber + 1 on the same page, whatever the page number
            // is.
            var page1Button1 = oledInterface.mOledTable.mPages[page].mButtons[buttonNumber + 1];
            page1Button1.IsCoupled = OLEDButton.COUPLE_SLAVE;
            page1Button1.SetCoupledLayout(sets.shortActionOff, sets.longActionOff, device.Name, device.GetOledIcon(), device);

            oledInterface.mButtons[buttonNumber + 1 + 8 * page].Kort = sets.shortActionOff;
            oledInterface.mButtons[buttonNumber + 1 + 8 * page].Lang = sets.longActionOff;
            oledInterface.mButtons[buttonNumber + 1 + 8 * page].EnableButton = true;
            oledInterface.mButtons[buttonNumber + 1 + 8 * page].EnableRemote = true;
            page1Button1.FillDefaults(sets.shortActionOff, sets.longActionOff, device.Name, device.Name, device.GetOledIcon(), device.GetOledIcon(), true, device);
        }

        /// <summary>
        /// Single uncoupled slot on a plain interface at buttonNumber, with no page offset and
        /// bistable only for TTTransFnc. The sets come from the uncoupled dispatcher, so an
        /// unrecognised device yields the default pair.
        /// </summary>
        private static void CreateDefaultConfigForUnCoupledButton(this Interface oledInterface, TTDevice device, int buttonNumber)
        {
            (TTFncSet shortAction, TTFncSet longAction) sets = device.GetDefaultUncoupledFunctionSets();
            oledInterface.mButtons[buttonNumber].IsBistable = device is TTTransFnc;
            oledInterface.mButtons[buttonNumber].SetButton(sets.shortAction, sets.longAction);
        }

        /// <summary>
        /// Flat-slot-only uncoupled setup: it writes the bistable flag and both actions at
        /// buttonNumber + 8 * page without touching any OLEDButton layout.
        /// </summary>
        private static void CreateDefaultConfigForUnCoupledOled(this Interface oledInterface, TTDevice device, int buttonNumber, byte page)
        {
            (TTFncSet shortAction, TTFncSet longAction) sets = device.GetDefaultUncoupledFunctionSets();
            oledInterface.mButtons[buttonNumber + 8 * page].IsBistable = device is TTTransFnc;
            oledInterface.mButtons[buttonNumber + 8 * page].SetButton(sets.shortAction, sets.longAction); ;
        }

        /// <summary>
        /// Uncoupled OLED setup. The passed layout button and the flat slot at buttonNumber + 8 *
        /// page are both filled through SetOledButton, which marks the layout COUPLE_NONE. A button
        /// that was earlier the COUPLE_RIGHT half of a pair is uncoupled here, but its neighbour
        /// keeps COUPLE_SLAVE. IsBistable is not touched.
        /// </summary>
        private static void CreateDefaultConfigForUnCoupledOled(this AURUS_OLED_Interface oledInterface, OLEDButton button, TTDevice device, int buttonNumber, byte page)
        {
            (TTFncSet shortAction, TTFncSet longAction) sets = device.GetDefaultUncoupledFunctionSets();
            button.SetOledButton(oledInterface.mButtons[buttonNumber + 8 * page], sets.shortAction, sets.longAction, device);
        }

        /// <summary>
        /// Writes one uncoupled button to both its OLED layout and its flat TTButton from one pair
        /// of actions, labelled with device.Name and the device's icon. device must be non-null:
        /// device.Name is read before GetOledIcon, so that method's null check is never reached
        /// from here. Returns the layout button.
        /// </summary>
        public static OLEDButton SetOledButton(
            this OLEDButton oledButton,
            TTButton button,
            TTFncSet shortAction,
            TTFncSet longAction,
            TTDevice device)
        {
            // Reset first, so a button that was COUPLE_RIGHT or COUPLE_SLAVE becomes uncoupled
            // before it is laid out again.
            oledButton.IsCoupled = OLEDButton.COUPLE_NONE;
            oledButton.SetCoupledLayout(shortAction, longAction, device.Name, device.GetOledIcon(), device);

            oledButton.FillDefaults(shortAction, longAction, device.Name, device.Name, device.GetOledIcon(), device.GetOledIcon(), true, device);
            button.SetButton(shortAction, longAction);

            // Both enable flags are set only after Kort and Lang are stored.
            button.EnableRemote = true;
            button.EnableButton = true;

            return oledButton;
        }

        /// <summary>
        /// Assigns shortAction to Kort and longAction to Lang and returns the same button.
        /// </summary>
        private static TTButton SetButton(this TTButton button, TTFncSet shortAction, TTFncSet longAction)
        {
            button.Kort = shortAction;
            button.Lang = longAction;
            return button;
        }

        /// <summary>
        /// Picks default on/off sets for a coupled pair by runtime type. The checks run top to
        /// bottom and the first match wins, so if a listed type derives from one listed later, the
        /// earlier check decides. TTSensor, TTMessage and any unlisted type fall through to
        /// default.
        /// </summary>
        private static (TTFncSet shortActionOn, TTFncSet longActionOn, TTFncSet shortActionOff, TTFncSet longActionOff) GetDefaultCoupledFunctionSets(this TTDevice device)
        {
            if (device is TTDimmer dimmer)
            {
                return dimmer.GetDefaultCoupledFunctionSets();
            }

            if (device is TTRGBDimmerBase rGBDimmer)
            {
                return rGBDimmer.GetDefaultCoupledFunctionSets();
            }

            if (device is TTCDimmerBase tunableWhiteDimmer)
            {
                return tunableWhiteDimmer.GetDefaultCoupledFunctionSets();
            }

            if (device is TTRelay relay)
            {
                return relay.GetDefaultCoupledFunctionSets();
            }

            if (device is TTFlag flag)
            {
                return flag.GetDefaultCoupledFunctionSets();
            }

            if (device is TTLocalMood localmood)
            {
                return localmood.GetDefaultCoupledFunctionSets();
            }

            if (device is TTTransFnc transFnc)
            {
                return transFnc.GetDefaultCoupledFunctionSets();
            }

            if (device is TTMotionDetector motionFnc)
            {
                return motionFnc.GetDefaultCoupledFunctionSets();
            }

            if (device is TTTimedFnc timedFnc)
            {
                return timedFnc.GetDefaultCoupledFunctionSets();
            }

            // default for this four-member tuple gives each member TTFncSet's default value (null
            // if it is a reference type), and callers write those values straight into buttons.
            return default;
        }

        /// <summary>
        /// Uncoupled counterpart of the dispatcher. It checks relays and flags first and also
        /// covers TTSensor and TTMessage; the first match wins and unmatched types return default.
        /// </summary>
        private static (TTFncSet shortAction, TTFncSet longAction) GetDefaultUncoupledFunctionSets(this TTDevice device)
        {
            if (device is TTRelay relay)
            {
                return relay.GetDefaultUncoupledFunctionSets();
            }

            if (device is TTFlag flag)
            {
                return flag.GetDefaultUncoupledFunctionSets();
            }

            if (device is TTDimmer dimmer)
            {
                // The dimmer builder names its tuple (shortActionOn, shortActionOff), but tuple
                // conversion goes by position, so its second element arrives here as longAction.
                return dimmer.GetDefaultUnCoupledFunctionSets();
            }

            if (device is TTRGBDimmerBase rGBDimmer)
            {
                return rGBDimmer.GetDefaultUncoupledFunctionSets();
            }

            if (device is TTCDimmerBase tunableWhiteDimmer)
            {
                return tunableWhiteDimmer.GetDefaultUncoupledFunctionSets();
            }

            if (device is TTLocalMood localmood)
            {
                return localmood.GetDefaultUncoupledFunctionSets();
            }

            if (device is TTTransFnc transFnc)
            {
                return transFnc.GetDefaultUncoupledFunctionSets();
            }

            if (device is TTSensor sensor)
            {
                return sensor.GetDefaultUncoupledFunctionSets();
            }

            if (device is TTMotionDetector motionFnc)
            {
                return motionFnc.GetDefaultUncoupledFunctionSets();
            }

            if (device is TTTimedFnc timedFnc)
            {
                return timedFnc.GetDefaultUncoupledFunctionSets();
            }

            if (device is TTMessage timedFnc2)
            {
                return timedFnc2.GetDefaultUncoupledFunctionSets();
            }

            return default;
        }

        /// <summary>
        /// Dimmer uncoupled defaults, addressed through Fnc, Load and Centrale rather than Address.
        /// The first element toggles the dim value with fade 19. The second, used as the long
        /// action, sends O_I_Stemming_Doven with 255 and 0.
        /// </summary>
        private static (TTFncSet shortActionOn, TTFncSet shortActionOff) GetDefaultUnCoupledFunctionSets(this TTDimmer dimmer)
        {
            // Same value as the fadespeed default of the public dim methods above.
            const byte FadingSpeedConstant = 19;

            var shortActionToggle = new TTFncSet(dimmer.Fnc, dimmer.Load, dimmer.Centrale, Actions.O_I_Dimwaarde_Aan_Uit_Toggle, 0, FadingSpeedConstant);
            var shortActionOff = new TTFncSet(dimmer.Fnc, dimmer.Load, dimmer.Centrale, Actions.O_I_Stemming_Doven, 255, 0);

            return (shortActionToggle, shortActionOff);
        }

        /// <summary>
        /// Coupled local-mood defaults. The on-button sends O_I_Stemming_Aan with 255. The
        /// off-button sends O_I_Stemming_Aan with 0 only when Toggle is set; otherwise it stays
        /// TTFncSet.None(). Both long presses are None().
        /// </summary>
        private static (TTFncSet shortActionOn, TTFncSet longActionOn, TTFncSet shortActionOff, TTFncSet longActionOff) GetDefaultCoupledFunctionSets(this TTLocalMood localmood)
        {
            var shortActionOn = new TTFncSet(localmood.Fnc, localmood.Load, localmood.Centrale, Actions.O_I_Stemming_Aan, 255, 0);
            var longActionOn = TTFncSet.None();
            var shortActionOff = TTFncSet.None();
            if (localmood.Toggle)
            {
                shortActionOff = new TTFncSet(localmood.Fnc, localmood.Load, localmood.Centrale, Actions.O_I_Stemming_Aan, 0, 0);
            }

            var longActionOff = TTFncSet.None();

            return (shortActionOn, longActionOn, shortActionOff, longActionOff);
        }

        /// <summary>
        /// Flag uncoupled default: O_I_Flag_Toggle at the flag's Address for the short press, and
        /// None() for the long press.
        /// </summary>
        private static (TTFncSet shortAction, TTFncSet longAction) GetDefaultUncoupledFunctionSets(this TTFlag flag)
        {
            var shortAction = new TTFncSet(flag.Address, Actions.O_I_Flag_Toggle, 0, 0);
            var longAction = TTFncSet.None();
            return (shortAction, longAction);
        }

        /// <summary>
        /// The local-mood uncoupled default depends on Toggle. True gives O_I_Stemming_Toggle with
        /// 0; false gives O_I_Stemming_Aan with 255. The long press is None().
        /// </summary>
        private static (TTFncSet shortAction, TTFncSet longAction) GetDefaultUncoupledFunctionSets(this TTLocalMood localmood)
        {
            TTFncSet shortAction;
            if (localmood.Toggle)
            {
                shortAction = new TTFncSet(localmood.Address, Actions.O_I_Stemming_Toggle, 0, 0);
            }
            else
            {
                shortAction = new TTFncSet(localmood.Address, Actions.O_I_Stemming_Aan, 255, 0);
            }

            var longAction = TTFncSet.None();
            return (shortAction, longAction);
        }

        /// <summary>
        /// Sensor uncoupled default: the short press sends S_O_Verwarming_Manual with 255 to the
        /// sensor's Address, and the long press is None(). The coupled dispatcher has no sensor
        /// case.
        /// </summary>
        private static (TTFncSet shortAction, TTFncSet longAction) GetDefaultUncoupledFunctionSets(this TTSensor sensor)
        {
            var shortAction = new TTFncSet(sensor.Address, Actions.S_O_Verwarming_Manual, 255, 0);
            var longAction = TTFncSet.None();
            return (shortAction, longAction);
        }

        /// <summary>
        /// Relay uncoupled default uses the same O_I_Flag_Toggle action as flags, addressed by the
        /// relay's Address.
        /// </summary>
        private static (TTFncSet shortAction, TTFncSet longAction) GetDefaultUncoupledFunctionSets(this TTRelay relay)
        {
            var shortAction = new TTFncSet(relay.Address, Actions.O_I_Flag_Toggle, 0, 0);
            var longAction = TTFncSet.None();
            return (shortAction, longAction);
        }

        /// <summary>
        /// Timed functions share the flag and relay default: O_I_Flag_Toggle for the short press
        /// and None() for the long press.
        /// </summary>
        private static (TTFncSet shortAction, TTFncSet longAction) GetDefaultUncoupledFunctionSets(this TTTimedFnc timedFnc)
        {
            var shortAction = new TTFncSet(timedFnc.Address, Actions.O_I_Flag_Toggle, 0, 0);
            var longAction = TTFncSet.None();
            return (shortAction, longAction);
        }

        /// <summary>
        /// Message default: Send_Message to the message's Address on a short press, None() on a
        /// long press.
        /// </summary>
        private static (TTFncSet shortAction, TTFncSet longAction) GetDefaultUncoupledFunctionSets(this TTMessage timedFnc)
        {
            var shortAction = new TTFncSet(timedFnc.Address, Actions.Send_Message, 0, 0);
            var longAction = TTFncSet.None();
            return (shortAction, longAction);
        }

        /// <summary>
        /// Coupled dimmer defaults, all addressed through Fnc, Load and Centrale. The on-button
        /// uses O_I_Stemming_Aan with 0 and 19 short, and O_I_Heldering with 255 long. The
        /// off-button uses O_I_Dimwaarde_Aan with 255 and 19 short, and O_I_Donkerder with 255
        /// long.
        /// </summary>
        private static (TTFncSet shortActionOn, TTFncSet longActionOn, TTFncSet shortActionOff, TTFncSet longActionOff) GetDefaultCoupledFunctionSets(this TTDimmer dimmer)
        {
            var shortActionOn = new TTFncSet(dimmer.Fnc, dimmer.Load, dimmer.Centrale, Actions.O_I_Stemming_Aan, 0, 19);
            var longActionOn = new TTFncSet(dimmer.Fnc, dimmer.Load, dimmer.Centrale, Actions.O_I_Heldering, 255, 0);
            var shortActionOff = new TTFncSet(dimmer.Fnc, dimmer.Load, dimmer.Centrale, Actions.O_I_Dimwaarde_Aan, 255, 19);
            var longActionOff = new TTFncSet(dimmer.Fnc, dimmer.Load, dimmer.Centrale, Actions.O_I_Donkerder, 255, 0);

            return (shortActionOn, longActionOn, shortActionOff, longActionOff);
        }

        /// <summary>
        /// Coupled relay defaults: both buttons send O_I_Stemming_Aan, the on-button with 0 and the
        /// off-button with 255. The long presses are Geen_Actie sets built with zero fields rather
        /// than TTFncSet.None().
        /// </summary>
        private static (TTFncSet shortActionOn, TTFncSet longActionOn, TTFncSet shortActionOff, TTFncSet longActionOff) GetDefaultCoupledFunctionSets(this TTRelay relay)
        {
            var shortActionOn = new TTFncSet(relay.Fnc, relay.Load, relay.Centrale, Actions.O_I_Stemming_Aan, 0, 0);
            var longActionOn = new TTFncSet(0, 0, 0, Actions.Geen_Actie, 0, 0);
            var shortActionOff = new TTFncSet(relay.Fnc, relay.Load, relay.Centrale, Actions.O_I_Stemming_Aan, 255, 0);
            var longActionOff = new TTFncSet(0, 0, 0, Actions.Geen_Actie, 0, 0);

            return (shortActionOn, longActionOn, shortActionOff, longActionOff);
        }

        /// <summary>
        /// Coupled flag defaults use the same pattern and values as the relay ones, with the flag's
        /// Fnc, Load and Centrale.
        /// </summary>
        private static (TTFncSet shortActionOn, TTFncSet longActionOn, TTFncSet shortActionOff, TTFncSet longActionOff) GetDefaultCoupledFunctionSets(this TTFlag flag)
        {
            var shortActionOn = new TTFncSet(flag.Fnc, flag.Load, flag.Centrale, Actions.O_I_Stemming_Aan, 0, 0);
            var longActionOn = new TTFncSet(0, 0, 0, Actions.Geen_Actie, 0, 0);
            var shortActionOff = new TTFncSet(flag.Fnc, flag.Load, flag.Centrale, Actions.O_I_Stemming_Aan, 255, 0);
            var longActionOff = new TTFncSet(0, 0, 0, Actions.Geen_Actie, 0, 0);

            return (shortActionOn, longActionOn, shortActionOff, longActionOff);
        }

        /// <summary>
        /// RGB uncoupled defaults. The short press is O_I_Stemming_Toggle with 0 and fade 19, then
        /// recoloured by SetRgbColor(240, 200, 100) after construction. The long press is
        /// O_I_Stemming_Doven with 255.
        /// </summary>
        private static (TTFncSet shortAction, TTFncSet longAction) GetDefaultUncoupledFunctionSets(this TTRGBDimmerBase rgb)
        {
            const byte FadingSpeedConstant = 19;
            var shortActionRGB = new TTFncSet(rgb.Address, Actions.O_I_Stemming_Toggle, 0, FadingSpeedConstant);
            var longActionRGB = new TTFncSet(rgb.Address, Actions.O_I_Stemming_Doven, 255, 0);
            shortActionRGB.SetRgbColor(240, 200, 100);
            return (shortActionRGB, longActionRGB);
        }

        /// <summary>
        /// Transparent-function defaults leave the short press as TTFncSet.Empty and put
        /// O_I_Stemming_Doven on the long press. The callers above also mark these slots bistable.
        /// </summary>
        private static (TTFncSet shortAction, TTFncSet longAction) GetDefaultUncoupledFunctionSets(this TTTransFnc transparent)
        {
            var shortAction = TTFncSet.Empty;
            var longAction = new TTFncSet(transparent.Address, Actions.O_I_Stemming_Doven, 255, 0);
            return (shortAction, longAction);
        }

        /// <summary>
        /// Motion detector uncoupled defaults: Enable_Motion with 255 short and O_I_Stemming_Doven
        /// with 255 long, both at the detector's Address.
        /// </summary>
        private static (TTFncSet shortAction, TTFncSet longAction) GetDefaultUncoupledFunctionSets(this TTMotionDetector motion)
        {
            var shortAction = new TTFncSet(motion.Address, Actions.Enable_Motion, 255, 0);
            var longAction = new TTFncSet(motion.Address, Actions.O_I_Stemming_Doven, 255, 0);
            return (shortAction, longAction);
        }

        /// <summary>
        /// Coupled transparent defaults give both buttons the same sets: an Empty short press and
        /// an O_I_Stemming_Doven long press.
        /// </summary>
        private static (TTFncSet shortActionOn, TTFncSet longActionOn, TTFncSet shortActionOff, TTFncSet longActionOff) GetDefaultCoupledFunctionSets(this TTTransFnc transFnc)
        {
            var shortActionOn = TTFncSet.Empty;
            var longActionOn = new TTFncSet(transFnc.Address, Actions.O_I_Stemming_Doven, 255, 0);
            var shortActionOff = TTFncSet.Empty;
            var longActionOff = new TTFncSet(transFnc.Address, Actions.O_I_Stemming_Doven, 255, 0);

            return (shortActionOn, longActionOn, shortActionOff, longActionOff);
        }

        /// <summary>
        /// Coupled motion defaults repeat the uncoupled pair on both buttons, so the on and off
        /// buttons carry identical actions.
        /// </summary>
        private static (TTFncSet shortActionOn, TTFncSet longActionOn, TTFncSet shortActionOff, TTFncSet longActionOff) GetDefaultCoupledFunctionSets(this TTMotionDetector motionFnc)
        {
            var shortActionOn = new TTFncSet(motionFnc.Address, Actions.Enable_Motion, 255, 0);
            var longActionOn = new TTFncSet(motionFnc.Address, Actions.O_I_Stemming_Doven, 255, 0);
            var shortActionOff = new TTFncSet(motionFnc.Address, Actions.Enable_Motion, 255, 0);
            var longActionOff = new TTFncSet(motionFnc.Address, Actions.O_I_Stemming_Doven, 255, 0);

            return (shortActionOn, longActionOn, shortActionOff, longActionOff);
        }

        /// <summary>
        /// Coupled timed defaults: the on-button uses O_I_Stemming_Aan with 255, the off-button the
        /// same action with 0. Both long presses are TTFncSet.Empty rather than None().
        /// </summary>
        private static (TTFncSet shortActionOn, TTFncSet longActionOn, TTFncSet shortActionOff, TTFncSet longActionOff) GetDefaultCoupledFunctionSets(this TTTimedFnc timedFnc)
        {
            var shortActionOn = new TTFncSet(timedFnc.Address, Actions.O_I_Stemming_Aan, 255, 0);
            var longActionOn = TTFncSet.Empty;

            var shortActionOff = new TTFncSet(timedFnc.Address, Actions.O_I_Stemming_Aan, 0, 0);
            var longActionOff = TTFncSet.Empty;

            return (shortActionOn, longActionOn, shortActionOff, longActionOff);
        }

        /// <summary>
        /// Coupled RGB defaults. The on short press goes to Address with fade 19 and colour 0, 0,
        /// 0. The off short press goes through Fnc, Load and Centrale with 255, fade 19 and colour
        /// 240, 200, 100, the same colour as the uncoupled toggle. The long presses are
        /// O_I_Heldering and O_I_Donkerder with 255.
        /// </summary>
        private static (TTFncSet shortActionOn, TTFncSet longActionOn, TTFncSet shortActionOff, TTFncSet longActionOff) GetDefaultCoupledFunctionSets(this TTRGBDimmerBase rgb)
        {
            const byte FadingSpeedConstant = 19;
            var shortActionOn = new TTFncSet(rgb.Address, Actions.O_I_Stemming_Aan, 0, FadingSpeedConstant);
            var longActionOn = new TTFncSet(rgb.Fnc, rgb.Load, rgb.Centrale, Actions.O_I_Heldering, 255, 0);

            var shortActionOff = new TTFncSet(rgb.Fnc, rgb.Load, rgb.Centrale, Actions.O_I_Stemming_Aan, 255, FadingSpeedConstant);
            var longActionOff = new TTFncSet(rgb.Fnc, rgb.Load, rgb.Centrale, Actions.O_I_Donkerder, 255, 0);

            shortActionOn.SetRgbColor(0, 0, 0);
            shortActionOff.SetRgbColor(240, 200, 100);

            return (shortActionOn, longActionOn, shortActionOff, longActionOff);
        }

        /// <summary>
        /// Tunable-white uncoupled defaults. The short press is O_I_Dimwaarde_Aan_Uit_Toggle with
        /// fade 19, with its colour temperature set from GetWarmWhiteKelvin(). The long press is
        /// O_I_Stemming_Doven with 255.
        /// </summary>
        private static (TTFncSet shortAction, TTFncSet longAction) GetDefaultUncoupledFunctionSets(this TTCDimmerBase tunableWhiteDimmer)
        {
            const byte FadingSpeedConstant = 19;
            var shortAction = new TTFncSet(tunableWhiteDimmer.Address, Actions.O_I_Dimwaarde_Aan_Uit_Toggle, 0, FadingSpeedConstant);
            var longAction = new TTFncSet(tunableWhiteDimmer.Fnc, tunableWhiteDimmer.Load, tunableWhiteDimmer.Centrale, Actions.O_I_Stemming_Doven, 255, 0);
            shortAction.SetTemperatureColor(tunableWhiteDimmer.GetWarmWhiteKelvin());
            return (shortAction, longAction);
        }

        /// <summary>
        /// Coupled tunable-white defaults follow the dimmer pattern (O_I_Stemming_Aan,
        /// O_I_Heldering, O_I_Dimwaarde_Aan, O_I_Donkerder). In addition, the on short press gets
        /// SetBrightnessFor(0), and both short presses get the warm-white temperature.
        /// </summary>
        private static (
            TTFncSet shortActionOn,
            TTFncSet longActionOn,
            TTFncSet shortActionOff,
            TTFncSet longActionOff) GetDefaultCoupledFunctionSets(this TTCDimmerBase tunableWhiteDimmer)
        {
            const byte FadingSpeedConstant = 19;
            var shortActionOn = new TTFncSet(tunableWhiteDimmer.Address, Actions.O_I_Stemming_Aan, 0, FadingSpeedConstant);
            var longActionOn = new TTFncSet(tunableWhiteDimmer.Fnc, tunableWhiteDimmer.Load, tunableWhiteDimmer.Centrale, Actions.O_I_Heldering, 255, 0);

            var shortActionOff = new TTFncSet(tunableWhiteDimmer.Fnc, tunableWhiteDimmer.Load, tunableWhiteDimmer.Centrale, Actions.O_I_Dimwaarde_Aan, 255, FadingSpeedConstant);
            var longActionOff = new TTFncSet(tunableWhiteDimmer.Fnc, tunableWhiteDimmer.Load, tunableWhiteDimmer.Centrale, Actions.O_I_Donkerder, 255, 0);

            shortActionOn.SetBrightnessFor(0);
            shortActionOn.SetTemperatureColor(tunableWhiteDimmer.GetWarmWhiteKelvin());
            shortActionOff.SetTemperatureColor(tunableWhiteDimmer.GetWarmWhiteKelvin());
            return (shortActionOn, longActionOn, shortActionOff, longActionOff);
        }

        /// <summary>
        /// Maps a device to an icon number for OLED layouts. null gives 0. A TTScreenDevice with
        /// Icon 0 gives 10, Icon 4, 5 or 8 gives 6, and any other Icon is returned unchanged, so 3
        /// stays 3. Any other device gives 10.
        /// </summary>
        private static int GetOledIcon(this TTDevice dev)
        {
            try
            {
                if (dev == null)
                {
                    return 0;
                }

                // The type test guarantees that the casts below succeed.
                if (dev is TTScreenDevice)
                {
                    switch (((TTScreenDevice)dev).Icon)
                    {
                        case 0:
                            return 10;
                        case 4:
                        case 5:
                        case 8:
                            return 6;
                        default:
                            return ((TTScreenDevice)dev).Icon;
                    }
                }

                return 10;
            }
            catch (Exception)
            {
                // Any exception thrown inside the try, such as one from the Icon getter, is
                // swallowed and yields the same 10 as a non-screen device.
                return 10;
            }
        }
    }
}
