/*
 * Translates function sets between the FncSet form and the TTFncSet form held by a DoipTable, and
 * upgrades tables saved by older versions. ConvertFncSet and ConvertToFncSet are near inverses.
 * For each function code they move values between load, action, level, option and centrale, and
 * for some codes they read the table's sensor, audio zone, motor and general mood lists to choose
 * keys or centrales. RecalTable parses the table's save version and runs the matching upgrade
 * steps in a fixed order; each step changes the table's objects in place and returns the table.
 * Several steps walk every function set in the table, which GetAllFunctionSets collects together
 * with the device that owns each set.
 */
using be.cyladex.nbtbase.classes;
using be.cyladex.nbtbase.constants;
using be.cyladex.nbtfile.doip;
using be.cyladex.nbtfile.doip.Extensions;
using be.cyladex.nbtfile.doip.interfaces;
using be.cyladex.nbtfile.doip.motors;
using be.cyladex.guitable.guitable;
using System;
using System.Collections.Generic;
using Actions = be.cyladex.nbtbase.constants.Actions;
using Functions = be.cyladex.nbtbase.constants.Functions;

namespace be.cyladex.nbtbase.doip
{
    public static class GConvertor
    {

        private static SortedList<int, int> motorKeys = new SortedList<int, int>();
        /// <summary>
        /// Indexes into the pair of flags kept per timed function key in RecalTimedAndMotion. Slot
        /// 0 records a reference to the key as a timed function, and slot 1 records a reference as
        /// a motion detector.
        /// </summary>
        private const int RecalAsTimed = 0;
        private const int ReaclAsMotion = 1;

        /// <summary>
        /// Shorthand for a non-button conversion with address 0, short motor actions selected and
        /// toIni false.
        /// </summary>
        public static TTFncSet ConvertFncSet(FncSet fs, DoipTable tabel)
        {
            return ConvertFncSet(fs, false, 0, true, tabel);
        }

        /// <summary>
        /// Builds a TTFncSet from fs by reshaping its fields per function code. button selects the
        /// push-button encoding, where the level is moved into the action and the level itself
        /// becomes 255. adr is read only for code 30. kort picks the short motor actions. toIni
        /// strips the high key bits for codes 28 and 65. Codes without their own case get centrale
        /// 0 and keep their other fields.
        /// </summary>
        internal static TTFncSet ConvertFncSet(FncSet fs, bool button, int adr, bool kort, DoipTable tabel, bool toIni)
        {

            int aFnc = fs.GetFnc();
            int aLd = fs.GetLd();
            int aLvl = fs.GetLvl();
            int aOpt = fs.GetOpt();
            int aAct = 0;
            // The centrale starts as fs.mCen narrowed to a byte, and several cases below override
            // it.
            byte aCogr = (byte)fs.mCen;
            byte[] aData = null;

            switch (fs.GetFnc())
            {
                case 1:
                    {
                        // In a button set the stored level becomes the action and the level is
                        // forced to 255, so level 1 gives action 1 with level 255.
                        if (button)
                        {
                            aAct = aLvl;
                            aLvl = 255;
                        }
                        break;
                    }
                case 30:
                    {
                        aAct = (byte)aLd;
                        // The address holds the centrale in its top four bits and the load in its
                        // low twelve: adr 0x3012 gives centrale 3 and load 0x012. The old load
                        // moves into the action.
                        aCogr = (byte)((adr & 0xF000) >> 12);
                        aLd = (short)(adr & 0xFFF);
                        break;
                    }
                case 51:
                    {
                        // Keeps only the low 12 bits of the load, dropping any centrale bits
                        // stored above them.
                        aLd = (short)(fs.GetLd() & 0x0FFF);
                        break;
                    }
                case 4:
                case 118:
                case 9:
                    {
                        // Follows the same button rule as code 1, but the centrale is always
                        // cleared for these codes.
                        if (button)
                        {
                            aAct = aLvl;
                            aLvl = 255;
                        }
                        aCogr = 0;
                        break;
                    }
                case 2:
                    {
                        aAct = 2;
                        // Only non-button levels are rescaled through ConvertDimValToPerc; button
                        // levels pass unchanged to the final check for 3.
                        if (!button) aLvl = (byte)ProsoftClass.ConvertDimValToPerc(aLvl);
                        break;
                    }
                case 16:
                case 19:
                case 18:
                    {
                        // These three codes all become function 2, and the original code is kept
                        // as the action.
                        aAct = aFnc;
                        aFnc = 2;
                        break;
                    }
                case 217:
                    {
                        aAct = 2;
                        // The level holds a 24-bit value that is split big-endian into three
                        // bytes, so 0x123456 gives 0x12, 0x34 and 0x56. The level then becomes an
                        // on flag: 255 when the value is nonzero, 0 otherwise.
                        aData = new Byte[3];
                        aData[0] = (byte)(((aLvl) & 16711680) / 65536);
                        aData[1] = (byte)(((aLvl) & 65280) / 256);
                        aData[2] = (byte)(((aLvl) & 255) / 1);
                        if (aLvl != 0) aLvl = 255;
                        break;
                    }
                case 53:
                    {
                        // The load moves into the action, and the load is cleared.
                        aAct = aLd;
                        aLd = 0;
                        break;
                    }
                case 28:
                    {
                        aFnc = 20;
                        aAct = 28;
                        int sensType = 0;

                        // A sensor key may carry an extra 0x100 or 0x1000 bit. The plain load is
                        // tried first, then each variant in turn, and the first match replaces the
                        // load and supplies the sensor type. With no match the type stays 0, and
                        // the level passes through unscaled.
                        TTDeviceList<int, TTSensor> sensors = tabel.GetFunctionList<TTSensor>(Functions.SENSOR, false).CreateGenericTTDeviceList<TTSensor>();
                        if (sensors.ContainsKey(aLd))
                        {
                            sensType = sensors[aLd].GetSensType();
                        }
                        else if (sensors.ContainsKey(aLd | 0x100))
                        {
                            aLd = (short)(aLd | 0x100);
                            sensType = sensors[aLd].GetSensType();
                        }
                        else if (sensors.ContainsKey(aLd | 0x1000))
                        {
                            aLd = (short)(aLd | 0x1000);
                            sensType = sensors[aLd].GetSensType();
                        }
                        // toIni drops bits 12 and up only after the lookup. A 0x1000 match
                        // therefore still sets the sensor type but is not written out, while a
                        // 0x100 match keeps its bit.
                        if (toIni) aLd = (short)(aLd & 4095);

                        switch ((SensorTypeEnum)sensType)
                        {
                            case SensorTypeEnum.TEMP_EC060:
                            case SensorTypeEnum.TEMP_EC060_DUMMY:
                            case SensorTypeEnum.TEMP_LM335:
                            case SensorTypeEnum.TEMP_RELATIVE:
                            case SensorTypeEnum.TEMP_NTC_SOLAR_PANNEL:
                            case SensorTypeEnum.TEMP_EC060_HIGH:
                            case SensorTypeEnum.TEMP_EC060_LOW:
                                // Temperatures are encoded as 2*value+80 and cast to a byte, so 21
                                // becomes 122. ConvertToFncSet reverses this.
                                aLvl = (byte)(2 * fs.GetLvl() + 80);
                                break;
                            case SensorTypeEnum.HUMIDITY_HCC:
                            case SensorTypeEnum.HUMIDITY_HM1500LA:
                            case SensorTypeEnum.HUMIDITY_RELATIVE:
                                // Humidity is compressed as round(40*log10(value+1)), so 99
                                // becomes 80.
                                aLvl = (byte)(int)(Math.Round(Math.Log10(fs.GetLvl() + 1d) * 40.0, 0));
                                break;
                            default:
                                break;
                        }
                        break;
                    }
                case 65:
                    {
                        // Code 65 becomes function 20 with the option carried as the action. toIni
                        // clears bit 12 and up; otherwise bit 12 is set, so load 5 becomes 0x1005.
                        aFnc = 20;
                        aAct = aOpt;
                        aOpt = 0;
                        if (toIni)
                            aLd = (short)(aLd & 4095);
                        else
                            aLd = (short)(aLd | 4096);
                        break;
                    }
                case 66:
                    {
                        // Code 66 becomes function 31 with the option as the action, and only the
                        // low byte of the load is kept.
                        aFnc = 31;
                        aAct = aOpt;
                        aOpt = 0;
                        aLd = (short)(aLd & 0xff);
                        break;
                    }
                case 119:
                case 129:
                    {
                        // The option becomes the action, and only the low byte of the load is
                        // kept.
                        aAct = aOpt;
                        aOpt = 0;
                        aLd = (short)(aLd & 0xff);
                        break;
                    }
                case 14:
                    {
                        // The low byte of the load becomes the action, and the load and centrale
                        // are cleared.
                        aAct = (byte)aLd;
                        aLd = 0;
                        aCogr = 0;
                        break;
                    }
                case 20:
                case 22:
                case 31:
                case 52:
                    {
                        // These codes keep every field, including the centrale taken from fs.
                        break;
                    }
                case 5:
                case 12:
                    {
                        // Both codes become function 5, and the original code is kept in the
                        // action.
                        aAct = aFnc;
                        aFnc = 5;
                        aCogr = 0;
                        break;
                    }
                case 103:
                case 6:
                    {
                        // A load found in MotorFncs becomes function 6, taking its centrale from
                        // that motor's direction; any other load becomes 103. The original code
                        // stays in the action unless the button branch below replaces it.
                        aAct = aFnc;
                        if (tabel.MotorFncs.ContainsKey(aLd))
                        {
                            aFnc = 6;
                            aCogr = tabel.MotorFncs[aLd].Direction.Centrale;
                        }
                        else
                        {
                            aFnc = 103;
                        };


                        if (!button)
                        {
                            aLvl = (byte)ProsoftClass.ConvertDimValToPerc(aLvl);
                        }
                        else
                        {
                            // Button levels map to motor actions: 255 opens, 0 closes and anything
                            // else stops, with kort choosing the short variants. The level is then
                            // fixed at 255.
                            if (kort)
                            {
                                if (aLvl == 255)
                                    aAct = (int)(Actions.MOTOR_SHORT_OPEN);
                                else if (aLvl == 0)
                                    aAct = (int)(Actions.MOTOR_SHORT_CLOSE);
                                else
                                    aAct = (int)(Actions.MOTOR_SHORT_STOP);
                            }
                            else
                            {
                                if (aLvl == 255)
                                    aAct = (int)(Actions.MOTOR_OPEN);
                                else if (aLvl == 0)
                                    aAct = (int)(Actions.MOTOR_CLOSE);
                                else
                                    aAct = (int)(Actions.MOTOR_STOP);
                            }
                            aLvl = 255;
                        }
                        break;
                    }
                case 10:
                    {
                        try
                        {
                            // Any exception from this lookup falls back to centrale 1.
                            aCogr = tabel.Generalmoods[aLd].Centrale;
                        }
                        catch (Exception)
                        {
                            aCogr = 1;
                        }
                        break;
                    }
                default:
                    {
                        aCogr = 0;
                        break;
                    }
            }
            // A button level of 3 is widened to 255. For button sets of code 10 and of the default
            // case, ConvertToFncSet maps 255 back to 3.
            if (button && aLvl == 3) aLvl = 255;
            // Values are narrowed here: the function code, level and option to byte and the load
            // to short. mAutoFilled is copied from fs.
            return new TTFncSet((byte)aFnc, (short)aLd, aCogr, (Actions)aAct, (byte)aLvl, (byte)aOpt, aData)
            {
                mAutoFilled = fs.mAutoFilled
            };
        }

        /// <summary>
        /// Behaves like the six-argument overload with toIni false.
        /// </summary>
        public static TTFncSet ConvertFncSet(FncSet fs, bool button, int adr, bool kort, DoipTable tabel)
        {
            return ConvertFncSet(fs, button, adr, kort, tabel, false);
        }

        /// <summary>
        /// Any exception yields an empty FncSet instead of propagating.
        /// </summary>
        public static FncSet ConvertToFncSet(TTFncSet ttfs, bool button, bool kort, DoipTable tabel)
        {
            // Reverses ConvertFncSet per function code and reads the table to restore centrale
            // bits in keys. The level is a float so that decoded sensor values can keep a fraction
            // until the final int cast drops it: 123 decodes to 21.5 and is stored as 21.
            try
            {
                int aFnc = ttfs.mFnc;
                int aLd = ttfs.Load;
                float aLvl = ttfs.Lvl;
                int aOpt = ttfs.Opt;
                Actions aAct = ttfs.Act;
                switch (ttfs.mFnc)
                {
                    case 4:
                    case 9:
                    case 118:
                    case 1:
                        {
                            // A button set carries its level in the action byte, so the level is
                            // read back from there.
                            if (button) aLvl = (byte)aAct;
                            break;
                        }
                    case 53:
                        {
                            aLd = (byte)aAct;
                            break;
                        }
                    case 2:
                        {
                            // Only non-button DIM sets are rescaled, from percent back to the dim
                            // scale.
                            if ((!button) && (ttfs.Act == Actions.DIM)) aLvl = (byte)ProsoftClass.ConvertPercToDimVal((int)aLvl);
                            break;
                        }

                    case 20:
                        {
                            // Function 20 stands for two source codes. A BLIND_POS action decodes
                            // as code 28; any other action decodes as code 65, with the action
                            // moved into the option.
                            TTDeviceList<int, TTSensor> sensors = tabel.GetFunctionList<TTSensor>(Functions.SENSOR, false).CreateGenericTTDeviceList<TTSensor>();
                            if (aAct == Actions.BLIND_POS)
                            {
                                aFnc = 28;

                                // The centrale is put into bits 8 and up before the sensor lookup.
                                // An absent key leaves the sensor type 0 and the level unscaled.
                                aLd |= ttfs.Centrale << 8;

                                int sensType = sensors.ContainsKey(aLd) ? sensors[aLd].GetSensType() : 0;
                                switch ((SensorTypeEnum)sensType)
                                {
                                    case SensorTypeEnum.TEMP_EC060:
                                    case SensorTypeEnum.TEMP_EC060_DUMMY:
                                    case SensorTypeEnum.TEMP_LM335:
                                    case SensorTypeEnum.TEMP_RELATIVE:
                                    case SensorTypeEnum.TEMP_NTC_SOLAR_PANNEL:
                                    case SensorTypeEnum.TEMP_EC060_HIGH:
                                    case SensorTypeEnum.TEMP_EC060_LOW:
                                        // Inverts 2*value+80, so 122 gives 21.
                                        aLvl = (float)((aLvl - 80) / 2.0);
                                        break;
                                    case SensorTypeEnum.HUMIDITY_HCC:
                                    case SensorTypeEnum.HUMIDITY_HM1500LA:
                                    case SensorTypeEnum.HUMIDITY_RELATIVE:
                                        // Inverts the logarithmic encoding, so 80 gives 10^2-1,
                                        // which is 99.
                                        aLvl = (float)(Math.Pow(10,(aLvl / 40.0))-1);
                                        break;
                                    default:
                                        break;
                                }
                                break;
                            }
                            else
                            {
                                aFnc = 65;
                                // The centrale goes into bits 12 and up only when the plain load
                                // is not a sensor key but the combined key is.
                                if (!sensors.ContainsKey(aLd))
                                {
                                    if (sensors.ContainsKey(aLd | (ttfs.Centrale << 12)))
                                        aLd |= ttfs.Centrale << 12;
                                }
                                aOpt = (byte)aAct;

                                break;
                            }
                        }
                    case 31:
                        {
                            // Function 31 decodes as code 66 with the action in the option. The
                            // centrale is shifted into bits 8 and up only when that makes the load
                            // a known audio zone.
                            TTDeviceList<int, TTAudioZone> zones = tabel.GetFunctionList<TTAudioZone>(Functions.AUDIO, false).CreateGenericTTDeviceList<TTAudioZone>();
                            aFnc = 66;
                            if (!zones.ContainsKey(aLd))
                            {
                                if (zones.ContainsKey(aLd | (ttfs.Centrale << 8)))
                                    aLd |= ttfs.Centrale << 8;
                            }
                            aOpt = (byte)aAct;
                            break;
                        }

                    case 30: { aLd = (byte)aAct; break; }
                    // Puts the centrale into bits 12 and up, mirroring the 12-bit mask applied by
                    // ConvertFncSet.
                    case 51: { aLd |= ttfs.Centrale << 12; break; }
                    case 14: { aLd = (byte)aAct; break; }

                    // The action holds the original code, 5 or 12.
                    case 5: { aFnc = (byte)aAct; break; }
                    case 103:
                    case 6:
                        {
                            // Non-button sets take their original code back from the action and
                            // rescale the level to the dim scale. Button sets become code 6 with
                            // level 255 for open, 0 for close and 3 for stop.
                            if (!button)
                            {
                                aLvl = ProsoftClass.ConvertPercToDimVal((int)aLvl);
                                aFnc = (byte)aAct;
                            }
                            else
                            {
                                aFnc = 6;
                                if (kort)
                                {
                                    if (aAct == Actions.MOTOR_SHORT_OPEN)
                                        aLvl = 255;
                                    else if (aAct == Actions.MOTOR_SHORT_CLOSE)
                                        aLvl = 0;
                                    else
                                        aLvl = 3;
                                }
                                else
                                {
                                    if (aAct == Actions.MOTOR_OPEN)
                                        aLvl = 255;
                                    else if (aAct == Actions.MOTOR_CLOSE)
                                        aLvl = 0;
                                    else
                                        aLvl = 3;
                                }

                            }

                            // The centrale is placed in bits 16 and up only when the combined key
                            // names a motor in MotorFncs.
                            int key = aLd | ttfs.Centrale << 16;
                            if (tabel.MotorFncs.ContainsKey(key))
                                aLd |= ttfs.Centrale << 16;
                            break;
                        }
                    case 217:
                        {
                            if (aAct == Actions.DIM)
                            {
                                // Rebuilds the 24-bit value from the three data bytes. Sets with
                                // any other action keep their on-flag level.
                                aLvl = ttfs.Data[0] << 16 | ttfs.Data[1] << 8 | ttfs.Data[2];
                            }
                            break;
                        }

                    case 10:
                        {
                            // A button level of 255 goes back to 3, undoing the final check in
                            // ConvertFncSet.
                            if ((button) && (aLvl == 255)) aLvl = 3;
                            break;
                        }
                    default:
                        {
                            if ((button) && (aLvl == 255)) aLvl = 3;
                            break;
                        }
                }
                // The centrale passes through unchanged, and mAutoFilled is copied.
                return new FncSet(aFnc, aLd, aOpt, (int)aLvl, ttfs.Centrale)
                {
                    mAutoFilled = ttfs.mAutoFilled
                };

            }
            catch (Exception)
            {
                return new FncSet();
            }
        }



        /// <summary>
        /// Functie om de eigenschappen (nodig voor de doip.com) te recalculeren naar een nieuwe DoipTable die nodig is
        /// voor de nieuwe doip.com. 
        /// </summary>
        /// <param name="table">Nog te recalculeren tabel.</param>
        /// <returns>Tabel waarvan de eigenschappen zijn aangepast volgens de opgeslagen versie, 
        /// of null wanneer het herberekenen van getimede functies mislukt.</returns>
        public static DoipTable RecalTable(DoipTable table)
        {
            String[] versie = table.NbtMetaData.mSaveVersion.Split('.');

            int[] versieVals = new int[versie.Length];
            for (int idx = 0; idx < versie.Length; idx++)
            {
                try { versieVals[idx] = int.Parse(versie[idx]); }
                catch (Exception) { }
            }

            // The steps run in this order, each receiving the table returned by the previous one.
            // Only 3.0.0.x with x at most 34 redoes the LCD functions.
            if (versieVals[0] == 3 && versieVals[1] == 0 && versieVals[2] == 0 && versieVals[3] <= 34)
            {
                table = RecalLcdFunctions(table);
            }

            if (versieVals[0] == 3)
            {
                // Versions up to 3.4.6 run both steps below; 3.4.6 itself is included, and 3.4.7
                // runs neither.
                if (versieVals[1] < 4 || versieVals[1] == 4 && versieVals[2] <= 6)
                {
                    table = RecalTimedAndMotion(table);
                    table = RecalIfThenElseCondition(table);
                }
            }

            if (versieVals[0] == 3)
            {
                // Card readers are reset for versions up to and including 3.4.10.
                if (versieVals[1] < 4 || (versieVals[1] == 4 && versieVals[2] <= 10))
                {
                    table = RecalCardsToUsers(table);
                }
            }

            // Applies only to 3.4.x up to 3.4.15; 3.3 and older skip this step.
            if (versieVals[0] == 3 && versieVals[1] == 4 && versieVals[2] <= 15)
            {
                table = CheckIPInterfaceAddresses(table);
            }

            if (versieVals[0] == 3)
            {
                // Covers every 3.4 and older version, plus 3.5.0 to 3.5.4.
                if (versieVals[1] <= 4 || (versieVals[1] == 5 && versieVals[2] <= 4))
                {
                    table = RecalculateMotorActions(table);
                }
            }

            if (versieVals[0] == 3)
            {
                // Covers every 3.4 and older version, plus 3.5.0 to 3.5.15.
                if (versieVals[1] <= 4 || (versieVals[1] == 5 && versieVals[2] <= 15))
                {
                    table = RecalculatePicosSensors(table);
                }
            }


            return table;
        }

        private static DoipTable RecalculatePicosSensors(DoipTable table)
        {
            // Collects the PICOS2 interfaces first, then handles each one in turn.
            List<InputInterface> picosAnalogInputs = new List<InputInterface>();
            foreach (InputInterface inp in table.InputInterfaces.Values)
            {
                if (inp.GetKind() == (int)Interfaces.PICOS2)
                {
                    picosAnalogInputs.Add(inp);
                }
            }
            foreach (InputInterface analogInput in picosAnalogInputs)
            {
                RecalculatePicosSensors(table, analogInput);
            }
            return table;
        }


        private static void RecalculatePicosSensors(DoipTable table, InputInterface picosAnalogIn)
        {


            SortedList<int, int> sensorKeys = new SortedList<int, int>();

            // Remaps every sensor reference through sensorKeys: the loads of sensor function sets,
            // the LCD display info keys and the sensor zones of all interfaces. A key missing from
            // the map stays as it is.
            foreach (var function in GetAllFunctionSets(table))
            {

                if ((function.Key.mFnc == (int)Functions.SENSOR) && (sensorKeys.ContainsKey(function.Key.Load)))
                {
                    function.Key.Load = (short)sensorKeys[function.Key.Load];

                }

            }
            foreach (TTRoom room in table.Rooms.Values)
            {
            }

            foreach (InputInterface x in table.InputInterfaces.Values)
            {

                if (x.mSensorDisplayInfo != null)
                {
                    foreach (LcdInfo info in x.mSensorDisplayInfo)
                    {
                        if (sensorKeys.ContainsKey(info.mKey))
                            info.mKey = sensorKeys[info.mKey];

                    }

                }
                if (sensorKeys.ContainsKey(x.mSensorzone))
                {
                    x.mSensorzone = sensorKeys[x.mSensorzone];
                }


            }
        }

        private static DoipTable RecalculateMotorActions(DoipTable table)
        {
            // Motor function sets are rewritten first. Each motor then takes its room and icon
            // from the screen device at the source address of its first function set; motors with
            // no such screen keep their own.
            foreach (KeyValuePair<TTFncSet, TTDevice> kvp in GetAllFunctionSets(table))
            {
                if (kvp.Key.mFnc == (int)Functions.MOTOR)
                {
                    RecalculateMotorActions(kvp.Key, kvp.Value, table);
                }
            }

            foreach (TTMotorFnc motor in table.MotorFncs.Values)
            {
                TTScreenDevice screen = table.GetDevice<TTScreenDevice>(motor.FunctionSet1.GetSourceAdres());
                if (screen != null)
                {
                    motor.Room = screen.Room;
                    motor.Icon = screen.Icon;
                }
            }

            return table;
        }

        private static void RecalculateMotorActions(TTFncSet fs, TTDevice device, DoipTable table)
        {

            // A TOGGLE always becomes MOTOR_GO_TO_POSITION. When the device's sets are togglable,
            // level 0 becomes 200 and any other level 201; otherwise level 0 becomes 100 and any
            // other level 0. Button and GUI sets have a null device and so take the second path.
            if (fs.Act == Actions.TOGGLE)
            {
                if (device != null && device.FunctionSetsAreTogglable())
                {
                    if (fs.Lvl == 0)
                    {
                        fs.Act = Actions.MOTOR_GO_TO_POSITION;
                        fs.Lvl = 200;
                        return;
                    }
                    else
                    {
                        fs.Act = Actions.MOTOR_GO_TO_POSITION;
                        fs.Lvl = 201;
                        return;
                    }
                }
                else
                {
                    if (fs.Lvl == 0)
                    {
                        fs.Lvl = 100;
                        fs.Act = Actions.MOTOR_GO_TO_POSITION;
                        return;
                    }
                    else
                    {
                        fs.Lvl = 0;
                        fs.Act = Actions.MOTOR_GO_TO_POSITION;
                        return;
                    }
                }
            }

            // Non-toggle levels from 1 to 20 become BLIND_PERC only when the source motor has a
            // slat time above 0.
            if (fs.Lvl >= 1 && fs.Lvl <= 20)
            {
                TTMotorBase motorBase = table.GetDevice<TTMotorBase>(fs.GetSourceAdres());
                if (motorBase != null && motorBase.TotalSlatTime > 0)
                {
                    fs.Act = Actions.BLIND_PERC;
                }
            }
        }

        private static Dictionary<TTFncSet, TTDevice> GetAllFunctionSets(DoipTable table)
        {
            // Maps each function set in the table to the device that owns it, or to null for
            // button and GUI item sets. Both the short and long set of each button are included.
            Dictionary<TTFncSet, TTDevice> functionSets = new Dictionary<TTFncSet, TTDevice>();

            foreach (var inputInterface in table.InputInterfaces.Values)
            {

                for (int b = 0; b < inputInterface.GetButtonCount(); b++)
                {
                    TTButton button = inputInterface.GetButtonAtIndex(b);
                    if (button != null)
                    {
                        functionSets.Add(button.getSFncSet(), null);


                        functionSets.Add(button.getLFncSet(), null);
                    }
                }
            }
            foreach (var localMood in table.Localmoods.Values)
            {
                AddDeviceFunctionSetsToList(functionSets, localMood);

            }
            foreach (var timedLocalMood in table.TimedLocalMoods.Values)
            {
                AddDeviceFunctionSetsToList(functionSets, timedLocalMood);

            }
            foreach (var stepfunctie in table.Stepfuncties.Values)
            {
                AddDeviceFunctionSetsToList(functionSets, stepfunctie);

            }
            foreach (var generalMood in table.Generalmoods.Values)
            {
                AddDeviceFunctionSetsToList(functionSets, generalMood);

            }
            foreach (var condition in table.Conditions.Values)
            {
                AddDeviceFunctionSetsToList(functionSets, condition);

            }
            foreach (var timedFnc in table.TimedFncs.Values)
            {
                AddDeviceFunctionSetsToList(functionSets, timedFnc);

            }
            foreach (var motionDetector in table.MotionDetectors.Values)
            {
                AddDeviceFunctionSetsToList(functionSets, motionDetector);

            }
            foreach (var rgb in table.Rgbs.Values)
            {
                AddDeviceFunctionSetsToList(functionSets, rgb);

            }
            foreach (var fan in table.FanFncs.Values)
            {
                AddDeviceFunctionSetsToList(functionSets, fan);

            }
            foreach (var trafo in table.TransparentFncs.Values)
            {
                AddDeviceFunctionSetsToList(functionSets, trafo);

            }
            foreach (var ventilation in table.VentFncs.Values)
            {
                AddDeviceFunctionSetsToList(functionSets, ventilation);
            }
            foreach (var fancoil in table.FanCoilFncs.Values)
            {
                AddDeviceFunctionSetsToList(functionSets, fancoil);
            }

            foreach (var motor in table.MotorFncs.Values)
            {
                AddDeviceFunctionSetsToList(functionSets, motor);
            }
            foreach (var ifThenElse in table.IfElseFncs.Values)
            {
                AddDeviceFunctionSetsToList(functionSets, ifThenElse);

            }
            foreach (var proces in table.Procesfncs.Values)
            {
                AddDeviceFunctionSetsToList(functionSets, proces);

            }
            foreach (var clockline in table.ClockLines.Values)
            {
                AddDeviceFunctionSetsToList(functionSets, clockline);

            }


            foreach (var gui in table.Guis.Values)
            {
                if (!(((gui.TDS == 15101 || gui.TDS == 15102) && gui.AutoGenerated)))
                {
                    foreach (var page in gui.mPages)
                    {
                        foreach (var button in page.mItems)
                        {
                            functionSets.Add(button.mFncSet, null);
                        }
                    }
                }
            }

            return functionSets;
        }
        private static void AddDeviceFunctionSetsToList(Dictionary<TTFncSet, TTDevice> functionSets, TTDevice dev)
        {
            foreach (TTFncSet fs in dev.GetAllFunctionSets())
            {
                // Duplicate keys are swallowed, so the first device to add a set keeps it.
                try
                {
                    functionSets.Add(fs, dev);
                }
                catch (Exception) { }
            }
        }

        private static DoipTable CheckIPInterfaceAddresses(DoipTable table)
        {
            // Moves IP interfaces on an autobus below 5 to autobus 5. Their keys are gathered
            // first because the dictionary is changed while they are moved.
            List<int> ipInterfaces = new List<int>();
            foreach (KeyValuePair<int, InputInterface> kvp in table.InputInterfaces)
            {
                if (kvp.Value.IsIPInterface() && (kvp.Value.BusAddress.Autobus < 5))
                    ipInterfaces.Add(kvp.Key);
            }
            foreach (int key in ipInterfaces)
            {
                InputInterface inp = table.InputInterfaces[key];
                table.InputInterfaces.Remove(key);
                inp.BusAddress.Autobus = 5;

                // The autobus address is raised one step at a time until the bus address's hash
                // code is not yet a key, and the interface is re-added under that code.
                while (table.InputInterfaces.ContainsKey(inp.BusAddress.GetHashCode()))
                {
                    inp.BusAddress.AutobusAddress += 1;
                }

                table.InputInterfaces.Add(inp.BusAddress.GetHashCode(), inp);

            }

            return table;
        }

        private static DoipTable RecalCardsToUsers(DoipTable table)
        {
            foreach (CardInputInterface inp in table.GetCardReaders())
            {
                // For each card reader, the long function sets of buttons 0 to 7 are replaced by
                // new empty TTFncSets.
                for (int i = 0; i < 8; i++)
                {
                    inp.GetButtonAtIndex(i).SetLFncSet(new TTFncSet());
                }
            }

            return table;
        }

        private static DoipTable RecalIfThenElseCondition(DoipTable table)
        {
            foreach (TTIfElseFnc ifte in table.IfElseFncs.Values)
            {
                // Each condition level is set to 255. A failure on one function is ignored, and
                // the loop goes on to the next.
                try
                {
                    if (ifte.mCondition != null)
                    {
                        ifte.mCondition.Lvl = 255;
                    }
                }
                catch (Exception) { }
            }

            return table;
        }

        private static DoipTable RecalTimedAndMotion(DoipTable table)
        {
            // Finds timed functions that are referenced as motion detectors and adds a
            // TTMotionDetector for each. The recal table holds one pair of flags per timed
            // function key, filled in while every set that can reference one is scanned.
            SortedList<int, bool[]> timedRecalTable = new SortedList<int, bool[]>();

            //maak recaltable aan
            foreach (KeyValuePair<int, TTTimedFnc> timedFunc in table.TimedFncs)
            {
                timedRecalTable.Add(timedFunc.Key, new bool[] { false, false });

            }

            try
            {
                foreach (InputInterface inp in table.InputInterfaces.Values)
                {
                    for (int i = 0; i < inp.GetButtonCount(); i++)
                    {
                        TTButton button = inp.GetButtonAtIndex(i);
                        if (button != null)
                        {
                            button.SetSFncSet(RecalFncSetToTimedOrMotion(button.getSFncSet(), timedRecalTable));
                            button.SetLFncSet(RecalFncSetToTimedOrMotion(button.getLFncSet(), timedRecalTable));
                        }
                    }
                }

                foreach (TTLocalMood localMood in table.Localmoods.Values)
                {
                    // Only the first 10 outputs of each mood are scanned.
                    for (int i = 0; i < 10; i++)
                    {
                        localMood.mOutput[i] = RecalFncSetToTimedOrMotion(localMood.mOutput[i], timedRecalTable);

                    }
                }
                foreach (TTLocalMood timedlocalMood in table.TimedLocalMoods.Values)
                {
                    for (int i = 0; i < 10; i++)
                    {
                        timedlocalMood.mOutput[i] = RecalFncSetToTimedOrMotion(timedlocalMood.mOutput[i], timedRecalTable);

                    }
                }
                foreach (TTLocalMood stepfunctie in table.Stepfuncties.Values)
                {
                    for (int i = 0; i < 10; i++)
                    {
                        stepfunctie.mOutput[i] = RecalFncSetToTimedOrMotion(stepfunctie.mOutput[i], timedRecalTable);

                    }
                }
                foreach (TTGeneralMood generalMood in table.Generalmoods.Values)
                {
                }

                foreach (TTIfElseFnc ifThenElse in table.IfElseFncs.Values)
                {
                    ifThenElse.mConfalse = RecalFncSetToTimedOrMotion(ifThenElse.mConfalse, timedRecalTable);
                    ifThenElse.mContrue = RecalFncSetToTimedOrMotion(ifThenElse.mContrue, timedRecalTable);

                }

                foreach (TTProcesFnc proces in table.Procesfncs.Values)
                {
                    proces.mOutp = RecalFncSetToTimedOrMotion(proces.mOutp, timedRecalTable);

                }
                foreach (TTClockLine clockline in table.ClockLines.Values)
                {
                    clockline.mOutput = RecalFncSetToTimedOrMotion(clockline.mOutput, timedRecalTable);

                }

                // A key flagged as motion gets a motion detector under the same key, with the
                // timed function's name, centrale, load, outputs and delay. The timed function is
                // removed unless it was also referenced as timed; keys flagged only as timed stay
                // as they are.
                foreach (KeyValuePair<int, bool[]> pair in timedRecalTable)
                {
                    if (table.TimedFncs.ContainsKey(pair.Key))
                    {
                        TTTimedFnc timedFnc = table.TimedFncs[pair.Key];
                        if (pair.Value[ReaclAsMotion])
                        {
                            TTMotionDetector timedFncAsMotion = new TTMotionDetector(timedFnc.Name,
                                 timedFnc.Centrale,
                                 timedFnc.Load,
                                 timedFnc.mOutput,
                                 timedFnc.mDelay);

                            table.MotionDetectors.Add(pair.Key, timedFncAsMotion);
                            if (!pair.Value[RecalAsTimed])
                                table.TimedFncs.Remove(pair.Key);
                        }
                    }
                }
            }
            catch (Exception)

            {
                // Any exception, including Add on a key that MotionDetectors already holds, makes
                // the whole step return null.
                return null;
            }

            return table;
        }

        private static TTFncSet RecalFncSetToTimedOrMotion(TTFncSet fncSet, SortedList<int, bool[]> timedRecalTable)
        {
            // A TIMED reference has its action cleared to UNDEFINED and marks slot 0 for the key
            // in its Load; a MOTION_DETECTOR reference marks slot 1. The same set is returned.
            if (fncSet.mFnc == (int)Functions.TIMED)

            {
                fncSet.Act = Actions.UNDEFINED;
                SetTimedRecalTable(fncSet.Load, timedRecalTable, RecalAsTimed);

            }
            else if (fncSet.mFnc == (int)Functions.MOTION_DETECTOR)
            {
                SetTimedRecalTable(fncSet.Load, timedRecalTable, ReaclAsMotion);
            }
            return fncSet;
        }

        private static void SetTimedRecalTable(short key, SortedList<int, bool[]> timedRecalTable, int index)
        {
            try
            {
                // Loads that name no timed function key are ignored.
                if (timedRecalTable.ContainsKey(key))
                    timedRecalTable[key][index] = true;
            }
            catch (Exception) { }
        }

        private static DoipTable RecalLcdFunctions(DoipTable table)
        {
            foreach (InputInterface inp in table.InputInterfaces.Values)
            {
                // On CARD_KEY_PAD_LCD, TOUCH_SCREEN and BLACK_SWITCH_PLATE_PIC_LCD interfaces, a
                // long BLIND set with Load 3 gets Load BLIND_Z_M_TILT_POS. All other loads and
                // interface kinds stay unchanged.
                switch (inp.Kind)
                {
                    case Interfaces.CARD_KEY_PAD_LCD:
                    case Interfaces.TOUCH_SCREEN:
                    case Interfaces.BLACK_SWITCH_PLATE_PIC_LCD:
                        {
                            for (int i = 0; i < inp.GetButtonCount(); i++)
                            {
                                TTButton button = inp.GetButtonAtIndex(i);
                                if (button != null)
                                {
                                    if (button.getLFnc() == (int)Functions.BLIND)
                                    {
                                        if (button.getLFncSet().Load == 3)
                                            button.getLFncSet().Load = (short)Actions.BLIND_Z_M_TILT_POS;
                                    }
                                }
                            }
                            break;
                        }
                    default:
                        break;
                }
            }
            return table;
        }
    }
}
