/*
 * Converts one function-set record from the older reader model (old.TTFncSet) into a new TTFncSet
 * that describes a relationship to a sensor. The mapping is chosen first by the target view and
 * then by the record's action code. The MOBILE view yields results that carry a Condition and
 * ConditionOperator, while DETAIL, OVERVIEW and OLED yield results that carry an Act and a level,
 * and OLED also sets OppositLvl. Most results target an address built from Centrale, mFnc and the
 * low 12 bits of Load. The MOBILE measured-value and temperature cases instead look the sensor up
 * in the DoipTable and take its address. Pairs of view and action that have no mapping end in
 * UnSupportedRelationShipException, and a missing sensor can end in DeviceNotFoundException.
 */
using be.cyladex.nbtbase.classes;
using be.cyladex.nbtbase.constants;
using be.cyladex.nbtfile.doip.Extensions;
using be.cyladex.nbtfile.doip.interfaces;
using be.cyladex.nbtfile.doip;
using be.cyladex.nbtfile.exceptions;

namespace be.cyladex.nbtfile.extensions
{
    public static partial class TTFncSetEx
    {
        /// <summary>
        /// The source device's Fnc steers several MOBILE cases, and its Address is used to find the
        /// owning interface for action 51. The doip table supplies device lookups, owner interfaces
        /// and a global temperature value. Every path that does not throw returns a newly
        /// constructed TTFncSet, so the method never hands back the input record or null.
        /// </summary>
        static TTFncSet ConvertSensor(this old.TTFncSet readerFncSet, TTDevice sourceDevice, Views views, DoipTable doip)
        {
            // MOBILE results describe a condition to test (Condition plus ConditionOperator)
            // rather than an action to start. An action code with no branch here throws with the
            // action number in the message, which the other views leave out.
            if (views == Views.MOBILE)
            {
                // Action 28 always takes this path, and action 0 takes it only when the source
                // device's Fnc is 25. This test must stay ahead of the next action-0 branch: 25 is
                // not 23, so Fnc 25 records would otherwise land in the CHOICE branch and skip the
                // sensor lookup.
                if (readerFncSet.Act == 28 || (readerFncSet.Act == 0 && sourceDevice.Fnc == 25))
                {
                    // Masking Load with 0x0FFF keeps its low 12 bits, so the value is 0 to 4095
                    // and always fits the short cast. For example, Load 0x3A05 gives 0x0A05. Every
                    // branch in this method builds its address the same way.
                    var sensorAdres = new TTAdres(readerFncSet.Centrale, readerFncSet.mFnc, (short)(readerFncSet.Load & 0x0FFF));
                    // A null result means no sensor of this type is registered at the address.
                    // That case is handled just below rather than passed on.
                    var sensor = doip.GetDevice<TTSensor>(sensorAdres);

                    if (sensor == null)
                    {
                        // Only source devices with Fnc 25 or 12 may go on without a real sensor.
                        // For any other Fnc a missing sensor is an error that carries the address
                        // it looked for.
                        if (sourceDevice.Fnc == 25 || sourceDevice.Fnc == 12)
                        {
                            // A placeholder sensor is given type 4 before it reaches
                            // SetSensorLevel, so that call always receives a sensor with a type
                            // set.
                            sensor = new TTSensor("dummy", 1, 1);
                            sensor.SetType(4);
                        }
                        else
                            throw new DeviceNotFoundException("Device not found on adress " + sensorAdres.ToString(), sensorAdres);
                    }

                    // Lvl forms the low byte of the level and Opt the high byte. For example, Lvl
                    // 0x2C and Opt 0x01 give 0x012C, which is 300. No division by 10 happens here,
                    // unlike action 87 in the DETAIL, OVERVIEW and OLED views.
                    int sensorLevel = readerFncSet.Lvl | (readerFncSet.Opt << 8);

                    // The address comes from the sensor object, not from sensorAdres. A
                    // placeholder sensor's address is therefore whatever its constructor gives it,
                    // not the address read from the record.
                    var newFncSet = new TTFncSet(sensor.Address);
                    newFncSet.Condition = ConditionPropertie.MeasuredValue;
                    // The record's raw Condition number is cast straight to the enum. A C# enum
                    // cast keeps values that have no named member instead of rejecting them.
                    newFncSet.ConditionOperator = (ConditionalOperator)readerFncSet.Condition;

                    // The raw combined level goes in together with the sensor, the source device
                    // and the original record, so SetSensorLevel has the full context to fill in
                    // the level.
                    newFncSet.SetSensorLevel(sensorLevel, sensor, sourceDevice, readerFncSet);

                    return newFncSet;
                }
                else if (readerFncSet.Act == 0 && sourceDevice.Fnc != 23)
                {
                    var sensorAdres = new TTAdres(readerFncSet.Centrale, readerFncSet.mFnc, (short)(readerFncSet.Load & 0x0FFF));
                    return new TTFncSet(sensorAdres) { Condition = ConditionPropertie.CHOICE, Lvl = readerFncSet.Lvl, ConditionOperator = (ConditionalOperator)readerFncSet.Condition };
                }
                else if (readerFncSet.Act == 0 || readerFncSet.Act == 104)
                {
                    var sensorAdres = new TTAdres(readerFncSet.Centrale, readerFncSet.mFnc, (short)(readerFncSet.Load & 0x0FFF));
                    return new TTFncSet(sensorAdres) { Condition = ConditionPropertie.MeasuredValue, ConditionOperator = (ConditionalOperator)readerFncSet.Condition };
                }
                else if (readerFncSet.Act == 32)
                {
                    var sensorAdres = new TTAdres(readerFncSet.Centrale, readerFncSet.mFnc, (short)(readerFncSet.Load & 0x0FFF));
                    return new TTFncSet(sensorAdres) { Condition = ConditionPropertie.State, Lvl = 1, ConditionOperator = readerFncSet.Lvl == 0xFF ? ConditionalOperator.EQUALS_OP : ConditionalOperator.NOT_EQUALS };
                }
                else if (readerFncSet.Act == 33)
                {
                    var sensorAdres = new TTAdres(readerFncSet.Centrale, readerFncSet.mFnc, (short)(readerFncSet.Load & 0x0FFF));
                    return new TTFncSet(sensorAdres) { Condition = ConditionPropertie.State, Lvl = 2, ConditionOperator = readerFncSet.Lvl == 0xFF ? ConditionalOperator.EQUALS_OP : ConditionalOperator.NOT_EQUALS };
                }
                else if (readerFncSet.Act == 26)
                {
                    var sensorAdres = new TTAdres(readerFncSet.Centrale, readerFncSet.mFnc, (short)(readerFncSet.Load & 0x0FFF));
                    return new TTFncSet(sensorAdres) { Condition = ConditionPropertie.MOTION, Lvl = 1 };
                }
                else if (readerFncSet.Act == 25)
                {
                    var sensorAdres = new TTAdres(readerFncSet.Centrale, readerFncSet.mFnc, (short)(readerFncSet.Load & 0x0FFF));
                    return new TTFncSet(sensorAdres) { Condition = ConditionPropertie.MOTION, Lvl = 3 };
                }
                else if (readerFncSet.Act == 93)
                {
                    var sensorAdres = new TTAdres(readerFncSet.Centrale, readerFncSet.mFnc, (short)(readerFncSet.Load & 0x0FFF));
                    return new TTFncSet(sensorAdres) { Condition = ConditionPropertie.MOTION, Lvl = 2 };
                }
                else if (readerFncSet.Act == 94)
                {
                    var sensorAdres = new TTAdres(readerFncSet.Centrale, readerFncSet.mFnc, (short)(readerFncSet.Load & 0x0FFF));
                    return new TTFncSet(sensorAdres) { Condition = ConditionPropertie.State, Lvl = 5, ConditionOperator = readerFncSet.Lvl == 0xFF ? ConditionalOperator.EQUALS_OP : ConditionalOperator.NOT_EQUALS };
                }
                else if (readerFncSet.Act == 95)
                {
                    var sensorAdres = new TTAdres(readerFncSet.Centrale, readerFncSet.mFnc, (short)(readerFncSet.Load & 0x0FFF));
                    return new TTFncSet(sensorAdres) { Condition = ConditionPropertie.State, Lvl = 1, ConditionOperator = readerFncSet.Lvl == 0xFF ? ConditionalOperator.EQUALS_OP : ConditionalOperator.NOT_EQUALS };
                }
                else if (readerFncSet.Act == 96)
                {
                    var sensorAdres = new TTAdres(readerFncSet.Centrale, readerFncSet.mFnc, (short)(readerFncSet.Load & 0x0FFF));
                    return new TTFncSet(sensorAdres) { Condition = ConditionPropertie.State, Lvl = 2, ConditionOperator = readerFncSet.Lvl == 0xFF ? ConditionalOperator.EQUALS_OP : ConditionalOperator.NOT_EQUALS };
                }
                else if (readerFncSet.Act == 87)
                {
                    var sensorAdres = new TTAdres(readerFncSet.Centrale, readerFncSet.mFnc, (short)(readerFncSet.Load & 0x0FFF));
                    var sensor = doip.GetDevice<TTSensor>(sensorAdres);

                    if (sensor == null)
                    {
                        if (sourceDevice.Fnc == 25 || sourceDevice.Fnc == 12)
                        {
                            sensor = new TTSensor("dummy", 1, 1);
                            sensor.SetType(4);
                        }
                        else
                            throw new DeviceNotFoundException("Device not found on adress " + sensorAdres.ToString(), sensorAdres);
                    }

                    int sensorLevel = readerFncSet.Lvl | (readerFncSet.Opt << 8);

                    var newFncSet = new TTFncSet(sensor.Address);
                    newFncSet.Condition = ConditionPropertie.TEMPERATURE;
                    newFncSet.ConditionOperator = (ConditionalOperator)readerFncSet.Condition;

                    newFncSet.SetSensorLevel(sensorLevel, sensor, sourceDevice, readerFncSet);

                    return newFncSet;
                }
                else
                    throw new UnSupportedRelationShipException(readerFncSet, sourceDevice, views, "Unable to convert relationship to sensor with view " + views.ToString() + " for action " + readerFncSet.Act);
            }
            else if (views == Views.DETAIL || views == Views.OVERVIEW)
            {
                // DETAIL and OVERVIEW share one table of results that carry an Act and a Lvl. The
                // view is checked again only for actions 21, 22, 23, 90, 91 and 104. Any action
                // not listed throws, and the message names the view but not the action.
                if (readerFncSet.Act == 51)
                {
                    TTAdres deviceAdres = new TTAdres(readerFncSet.Centrale, readerFncSet.mFnc, (short)(readerFncSet.Load & 0x0FFF));
                    // Item2 of the returned tuple is the owning interface. An "is" test is false
                    // on null, so a null Item2 falls through to TTSTART_CHANGE. Both outcomes use
                    // level 254.
                    var tupleManifier = doip.GetOwnerInterface<Interface>(sourceDevice.Address);

                    if (tupleManifier.Item2 is AURUS_TFT_Interface)
                        return new TTFncSet(deviceAdres) { Act = Actions.TTSTART_LEVEL, Lvl = 254 };
                    return new TTFncSet(deviceAdres) { Act = Actions.TTSTART_CHANGE, Lvl = 254 };
                }
                else if (readerFncSet.Act == 26)
                {
                    var sensorAdres = new TTAdres(readerFncSet.Centrale, readerFncSet.mFnc, (short)(readerFncSet.Load & 0x0FFF));
                    return new TTFncSet(sensorAdres) { Act = Actions.TTSTART_MOTION, Lvl = 1 };
                }
                else if (readerFncSet.Act == 25)
                {
                    var sensorAdres = new TTAdres(readerFncSet.Centrale, readerFncSet.mFnc, (short)(readerFncSet.Load & 0x0FFF));
                    return new TTFncSet(sensorAdres) { Act = Actions.TTSTART_MOTION, Lvl = 3 };
                }
                else if (readerFncSet.Act == 93)
                {
                    var sensorAdres = new TTAdres(readerFncSet.Centrale, readerFncSet.mFnc, (short)(readerFncSet.Load & 0x0FFF));
                    return new TTFncSet(sensorAdres) { Act = Actions.TTSTART_MOTION, Lvl = 2 };
                }
                else if (readerFncSet.Act == 24)
                {
                    // For action 24 the temperature comes from the table's global value, not from
                    // the record, so the record's Lvl and Opt are ignored here.
                    float devTempVal = doip.GlbVar.getVriesTempVal();

                    var cwOfSensor = new TTFncSet(new TTAdres(readerFncSet.Centrale, readerFncSet.mFnc, (short)(readerFncSet.Load & 0x0FFF)))
                    { Act = Actions.TTSTART_TEMPERATURE_GROUP };
                    cwOfSensor.SetTemperature(devTempVal);

                    return cwOfSensor;
                }
                else if (readerFncSet.Act == 21)
                {
                    // Only DETAIL or OVERVIEW can reach this line, so the false arm always means
                    // OVERVIEW, which gets G_VALUE. Actions 21 and 22 differ only in level, 0x70
                    // versus 0x71.
                    var act = views == Views.DETAIL ? Actions.TTSTART_VALUE : Actions.G_VALUE;
                    return new TTFncSet(new TTAdres(readerFncSet.Centrale, readerFncSet.mFnc, (short)(readerFncSet.Load & 0x0FFF)))
                    { Act = act, Lvl = 0x70, Opt = 1 };
                }
                else if (readerFncSet.Act == 22)
                {
                    var act = views == Views.DETAIL ? Actions.TTSTART_VALUE : Actions.G_VALUE;
                    return new TTFncSet(new TTAdres(readerFncSet.Centrale, readerFncSet.mFnc, (short)(readerFncSet.Load & 0x0FFF)))
                    { Act = act, Lvl = 0x71, Opt = 1 };
                }
                else if (readerFncSet.Act == 23)
                {
                    var newAdres = new TTAdres(readerFncSet.Centrale, readerFncSet.mFnc, (short)(readerFncSet.Load & 0x0FFF));
                    // For action 23, OVERVIEW gets TTSTART_MOTION level 1, while DETAIL gets
                    // G_MOTION level 1 with one opposite level of 3. Actions 90 and 91 below
                    // follow the same split, with levels 3 and 2 and opposites 1 and 3.
                    if (views == Views.OVERVIEW)
                        return new TTFncSet(newAdres) { Act = Actions.TTSTART_MOTION, Lvl = 1 };
                    else
                        return new TTFncSet(newAdres) { Act = Actions.G_MOTION, Lvl = 1, OppositLvl = new byte[] { 3 } };
                }
                else if (readerFncSet.Act == 90)
                {
                    var newAdres = new TTAdres(readerFncSet.Centrale, readerFncSet.mFnc, (short)(readerFncSet.Load & 0x0FFF));
                    if (views == Views.OVERVIEW)
                        return new TTFncSet(newAdres) { Act = Actions.TTSTART_MOTION, Lvl = 3 };
                    else
                        return new TTFncSet(newAdres) { Act = Actions.G_MOTION, Lvl = 3, OppositLvl = new byte[] { 1 } };
                }
                else if (readerFncSet.Act == 91)
                {
                    var newAdres = new TTAdres(readerFncSet.Centrale, readerFncSet.mFnc, (short)(readerFncSet.Load & 0x0FFF));
                    if (views == Views.OVERVIEW)
                        return new TTFncSet(newAdres) { Act = Actions.TTSTART_MOTION, Lvl = 2 };
                    else
                        return new TTFncSet(newAdres) { Act = Actions.G_MOTION, Lvl = 2, OppositLvl = new byte[] { 3 } };
                }
                else if (readerFncSet.Act == 87)
                {
                    // Lvl is the low byte and Opt the high byte, and the result is divided by 10
                    // with integer division. For example, Lvl 0x2C and Opt 0x01 give 300, which
                    // becomes 30, and 305 also becomes 30 because the remainder is dropped.
                    int sensorLevel = (readerFncSet.Lvl | (readerFncSet.Opt << 8)) / 10;

                    var cwOfSensor = new TTFncSet(new TTAdres(readerFncSet.Centrale, readerFncSet.mFnc, (short)(readerFncSet.Load & 0x0FFF)))
                    { Act = Actions.TTSTART_TEMPERATURE_GROUP };
                    cwOfSensor.SetTemperature(sensorLevel);

                    return cwOfSensor;
                }
                else if (readerFncSet.Act == 92)
                {
                    // Action 92 carries only the address and the act, with no level or option set.
                    return new TTFncSet(new TTAdres(readerFncSet.Centrale, readerFncSet.mFnc, (short)(readerFncSet.Load & 0x0FFF))) { Act = Actions.TTSTART_BLIND_VALUE };
                }
                else if (readerFncSet.Act == 94)
                {
                    // Climate-timer actions 94, 95, 96, 105 and 108 map to levels 5, 1, 2, 3 and
                    // 4.
                    var sensorAdres = new TTAdres(readerFncSet.Centrale, readerFncSet.mFnc, (short)(readerFncSet.Load & 0x0FFF));
                    return new TTFncSet(sensorAdres) { Act = Actions.TTSTART_CLIMATE_TIMER, Lvl = 5 };
                }
                else if (readerFncSet.Act == 95)
                {
                    var sensorAdres = new TTAdres(readerFncSet.Centrale, readerFncSet.mFnc, (short)(readerFncSet.Load & 0x0FFF));
                    return new TTFncSet(sensorAdres) { Act = Actions.TTSTART_CLIMATE_TIMER, Lvl = 1 };
                }
                else if (readerFncSet.Act == 96)
                {
                    var sensorAdres = new TTAdres(readerFncSet.Centrale, readerFncSet.mFnc, (short)(readerFncSet.Load & 0x0FFF));
                    return new TTFncSet(sensorAdres) { Act = Actions.TTSTART_CLIMATE_TIMER, Lvl = 2 };
                }
                else if (readerFncSet.Act == 105)
                {
                    var sensorAdres = new TTAdres(readerFncSet.Centrale, readerFncSet.mFnc, (short)(readerFncSet.Load & 0x0FFF));
                    return new TTFncSet(sensorAdres) { Act = Actions.TTSTART_CLIMATE_TIMER, Lvl = 3 };
                }
                else if (readerFncSet.Act == 108)
                {
                    var sensorAdres = new TTAdres(readerFncSet.Centrale, readerFncSet.mFnc, (short)(readerFncSet.Load & 0x0FFF));
                    return new TTFncSet(sensorAdres) { Act = Actions.TTSTART_CLIMATE_TIMER, Lvl = 4 };
                }
                else if (readerFncSet.Act == 107)
                {
                    // Actions 107 and 106 are listed on their own but end in the same exception,
                    // with the same message, as the final fallback.
                    throw new UnSupportedRelationShipException(readerFncSet, sourceDevice, views, "Unable to convert relationship to sensor with view " + views.ToString());
                }
                else if (readerFncSet.Act == 106)
                {
                    throw new UnSupportedRelationShipException(readerFncSet, sourceDevice, views, "Unable to convert relationship to sensor with view " + views.ToString());
                }
                else if (readerFncSet.Act == 89)
                {
                    // Climate actions 89, 97, 99 and 98 map to levels 5, 1, 4 and 2. The branches
                    // are not in numeric order, so check the level against its action code when
                    // editing.
                    var sensorAdres = new TTAdres(readerFncSet.Centrale, readerFncSet.mFnc, (short)(readerFncSet.Load & 0x0FFF));
                    return new TTFncSet(sensorAdres) { Act = Actions.TTSTART_CLIMATE, Lvl = 5 };
                }
                else if (readerFncSet.Act == 97)
                {
                    var sensorAdres = new TTAdres(readerFncSet.Centrale, readerFncSet.mFnc, (short)(readerFncSet.Load & 0x0FFF));
                    return new TTFncSet(sensorAdres) { Act = Actions.TTSTART_CLIMATE, Lvl = 1 };
                }
                else if (readerFncSet.Act == 99)
                {
                    var sensorAdres = new TTAdres(readerFncSet.Centrale, readerFncSet.mFnc, (short)(readerFncSet.Load & 0x0FFF));
                    return new TTFncSet(sensorAdres) { Act = Actions.TTSTART_CLIMATE, Lvl = 4 };
                }
                else if (readerFncSet.Act == 98)
                {
                    var sensorAdres = new TTAdres(readerFncSet.Centrale, readerFncSet.mFnc, (short)(readerFncSet.Load & 0x0FFF));
                    return new TTFncSet(sensorAdres) { Act = Actions.TTSTART_CLIMATE, Lvl = 2 };
                }
                else if (readerFncSet.Act == 0)
                {
                    // In these views action 0 becomes a scenario group that keeps the record's Lvl
                    // unchanged. Unlike MOBILE, the source device's Fnc plays no part here.
                    var sensorAdres = new TTAdres(readerFncSet.Centrale, readerFncSet.mFnc, (short)(readerFncSet.Load & 0x0FFF));
                    return new TTFncSet(sensorAdres) { Act = Actions.TTSTART_SCENARIO_GROUP, Lvl = readerFncSet.Lvl };
                }
                else if (readerFncSet.Act == 1)
                {
                    // Actions 1 to 6 and 255 all map to EVENT_INFORMATION with Lvl equal to the
                    // action code. For example, action 4 gives level 4.
                    var sensorAdres = new TTAdres(readerFncSet.Centrale, readerFncSet.mFnc, (short)(readerFncSet.Load & 0x0FFF));
                    return new TTFncSet(sensorAdres) { Act = Actions.EVENT_INFORMATION, Lvl = 1 };
                }
                else if (readerFncSet.Act == 2)
                {
                    var sensorAdres = new TTAdres(readerFncSet.Centrale, readerFncSet.mFnc, (short)(readerFncSet.Load & 0x0FFF));
                    return new TTFncSet(sensorAdres) { Act = Actions.EVENT_INFORMATION, Lvl = 2 };
                }
                else if (readerFncSet.Act == 3)
                {
                    var sensorAdres = new TTAdres(readerFncSet.Centrale, readerFncSet.mFnc, (short)(readerFncSet.Load & 0x0FFF));
                    return new TTFncSet(sensorAdres) { Act = Actions.EVENT_INFORMATION, Lvl = 3 };
                }
                else if (readerFncSet.Act == 4)
                {
                    var sensorAdres = new TTAdres(readerFncSet.Centrale, readerFncSet.mFnc, (short)(readerFncSet.Load & 0x0FFF));
                    return new TTFncSet(sensorAdres) { Act = Actions.EVENT_INFORMATION, Lvl = 4 };
                }
                else if (readerFncSet.Act == 5)
                {
                    var sensorAdres = new TTAdres(readerFncSet.Centrale, readerFncSet.mFnc, (short)(readerFncSet.Load & 0x0FFF));
                    return new TTFncSet(sensorAdres) { Act = Actions.EVENT_INFORMATION, Lvl = 5 };
                }
                else if (readerFncSet.Act == 6)
                {
                    var sensorAdres = new TTAdres(readerFncSet.Centrale, readerFncSet.mFnc, (short)(readerFncSet.Load & 0x0FFF));
                    return new TTFncSet(sensorAdres) { Act = Actions.EVENT_INFORMATION, Lvl = 6 };
                }
                else if (readerFncSet.Act == 255)
                {
                    var sensorAdres = new TTAdres(readerFncSet.Centrale, readerFncSet.mFnc, (short)(readerFncSet.Load & 0x0FFF));
                    return new TTFncSet(sensorAdres) { Act = Actions.EVENT_INFORMATION, Lvl = 255 };
                }
                else if (readerFncSet.Act == 104)
                {
                    var sensorAdres = new TTAdres(readerFncSet.Centrale, readerFncSet.mFnc, (short)(readerFncSet.Load & 0x0FFF));

                    // OVERVIEW reduces the record's level to two values: 0xFF stays 255 and
                    // anything else becomes 0, so Lvl 0x80 gives 0. DETAIL ignores the record's
                    // level and always uses G_SCENARIO with level 103.
                    if (views == Views.OVERVIEW)
                    {
                        if (readerFncSet.Lvl == 0xFF)
                            return new TTFncSet(sensorAdres) { Act = Actions.TTSTART_SCENARIO_GROUP, Lvl = 255 };
                        return new TTFncSet(sensorAdres) { Act = Actions.TTSTART_SCENARIO_GROUP, Lvl = 0 };
                    }
                    else
                    {
                        return new TTFncSet(sensorAdres) { Act = Actions.G_SCENARIO, Lvl = 103 };
                    }
                }
                else
                    throw new UnSupportedRelationShipException(readerFncSet, sourceDevice, views, "Unable to convert relationship to sensor with view " + views.ToString());
            }
            else if (views == Views.OLED)
            {
                // OLED uses the same address rule, and every result it returns sets a one-element
                // OppositLvl. Actions 24 and 92 are rejected here even though DETAIL and OVERVIEW
                // map them. The motion actions 26, 25 and 93 all carry opposite level 254.
                if (readerFncSet.Act == 26)
                {
                    return new TTFncSet(new TTAdres(readerFncSet.Centrale, readerFncSet.mFnc, (short)(readerFncSet.Load & 0x0FFF))) { Act = Actions.TTSTART_MOTION, Lvl = 1, OppositLvl = new byte[] { 254 } };
                }
                else if (readerFncSet.Act == 25)
                {
                    return new TTFncSet(new TTAdres(readerFncSet.Centrale, readerFncSet.mFnc, (short)(readerFncSet.Load & 0x0FFF))) { Act = Actions.TTSTART_MOTION, Lvl = 3, OppositLvl = new byte[] { 254 } };
                }
                else if (readerFncSet.Act == 93)
                {
                    return new TTFncSet(new TTAdres(readerFncSet.Centrale, readerFncSet.mFnc, (short)(readerFncSet.Load & 0x0FFF))) { Act = Actions.TTSTART_MOTION, Lvl = 2, OppositLvl = new byte[] { 254 } };
                }
                else if (readerFncSet.Act == 24)
                {
                    throw new UnSupportedRelationShipException(readerFncSet, sourceDevice, views, "Unable to convert relationship to sensor with view " + views.ToString());
                }
                else if (readerFncSet.Act == 21)
                {
                    // OLED always uses G_VALUE for actions 21 and 22, with no choice between
                    // views, and keeps the 0x70 and 0x71 levels.
                    return new TTFncSet(new TTAdres(readerFncSet.Centrale, readerFncSet.mFnc, (short)(readerFncSet.Load & 0x0FFF))) { Act = Actions.G_VALUE, Lvl = 0x70, Opt = 1, OppositLvl = new byte[] { 254 } };
                }
                else if (readerFncSet.Act == 22)
                {
                    return new TTFncSet(new TTAdres(readerFncSet.Centrale, readerFncSet.mFnc, (short)(readerFncSet.Load & 0x0FFF))) { Act = Actions.G_VALUE, Lvl = 0x71, Opt = 1, OppositLvl = new byte[] { 254 } };
                }
                else if (readerFncSet.Act == 23)
                {
                    // OLED maps 23, 90 and 91 to TTSTART_MOTION rather than G_MOTION. The pairs of
                    // level and opposite are 1 with 3, 1 with 2, and 3 with 2, which differ from
                    // the DETAIL mapping for 90 and 91.
                    return new TTFncSet(new TTAdres(readerFncSet.Centrale, readerFncSet.mFnc, (short)(readerFncSet.Load & 0x0FFF))) { Act = Actions.TTSTART_MOTION, Lvl = 1, OppositLvl = new byte[] { 3 } };
                }
                else if (readerFncSet.Act == 90)
                {
                    return new TTFncSet(new TTAdres(readerFncSet.Centrale, readerFncSet.mFnc, (short)(readerFncSet.Load & 0x0FFF))) { Act = Actions.TTSTART_MOTION, Lvl = 1, OppositLvl = new byte[] { 2 } };
                }
                else if (readerFncSet.Act == 91)
                {
                    return new TTFncSet(new TTAdres(readerFncSet.Centrale, readerFncSet.mFnc, (short)(readerFncSet.Load & 0x0FFF))) { Act = Actions.TTSTART_MOTION, Lvl = 3, OppositLvl = new byte[] { 2 } };
                }
                else if (readerFncSet.Act == 87)
                {
                    // This is the same two-byte level divided by 10 as in DETAIL and OVERVIEW, so
                    // 300 becomes 30. The result also carries opposite level 254.
                    int sensorLevel = (readerFncSet.Lvl | (readerFncSet.Opt << 8)) / 10;

                    var cwOfSensor = new TTFncSet(new TTAdres(readerFncSet.Centrale, readerFncSet.mFnc, (short)(readerFncSet.Load & 0x0FFF)))
                    {
                        Act = Actions.TTSTART_TEMPERATURE_GROUP,
                        OppositLvl = new byte[] { 254 }
                    };
                    cwOfSensor.SetTemperature(sensorLevel);

                    return cwOfSensor;
                }
                else if (readerFncSet.Act == 92)
                {
                    throw new UnSupportedRelationShipException(readerFncSet, sourceDevice, views, "Unable to convert relationship to sensor with view " + views.ToString());
                }
                else if (readerFncSet.Act == 94)
                {
                    var sensorAdres = new TTAdres(readerFncSet.Centrale, readerFncSet.mFnc, (short)(readerFncSet.Load & 0x0FFF));
                    // Climate timers 94, 95 and 96 use opposite level 5, while 105 and 108 below
                    // use opposites 3 and 4, which equal their own levels.
                    return new TTFncSet(sensorAdres) { Act = Actions.TTSTART_CLIMATE_TIMER, Lvl = 5, OppositLvl = new byte[] { 5 } };
                }
                else if (readerFncSet.Act == 95)
                {
                    var sensorAdres = new TTAdres(readerFncSet.Centrale, readerFncSet.mFnc, (short)(readerFncSet.Load & 0x0FFF));
                    return new TTFncSet(sensorAdres) { Act = Actions.TTSTART_CLIMATE_TIMER, Lvl = 1, OppositLvl = new byte[] { 5 } };
                }
                else if (readerFncSet.Act == 96)
                {
                    var sensorAdres = new TTAdres(readerFncSet.Centrale, readerFncSet.mFnc, (short)(readerFncSet.Load & 0x0FFF));
                    return new TTFncSet(sensorAdres) { Act = Actions.TTSTART_CLIMATE_TIMER, Lvl = 2, OppositLvl = new byte[] { 5 } };
                }
                else if (readerFncSet.Act == 105)
                {
                    var sensorAdres = new TTAdres(readerFncSet.Centrale, readerFncSet.mFnc, (short)(readerFncSet.Load & 0x0FFF));
                    return new TTFncSet(sensorAdres) { Act = Actions.TTSTART_CLIMATE_TIMER, Lvl = 3, OppositLvl = new byte[] { 3 } };
                }
                else if (readerFncSet.Act == 108)
                {
                    var sensorAdres = new TTAdres(readerFncSet.Centrale, readerFncSet.mFnc, (short)(readerFncSet.Load & 0x0FFF));
                    return new TTFncSet(sensorAdres) { Act = Actions.TTSTART_CLIMATE_TIMER, Lvl = 4, OppositLvl = new byte[] { 4 } };
                }
                else if (readerFncSet.Act == 107)
                {
                    throw new UnSupportedRelationShipException(readerFncSet, sourceDevice, views, "Unable to convert relationship to sensor with view " + views.ToString());
                }
                else if (readerFncSet.Act == 106)
                {
                    throw new UnSupportedRelationShipException(readerFncSet, sourceDevice, views, "Unable to convert relationship to sensor with view " + views.ToString());
                }
                else if (readerFncSet.Act == 89)
                {
                    var sensorAdres = new TTAdres(readerFncSet.Centrale, readerFncSet.mFnc, (short)(readerFncSet.Load & 0x0FFF));
                    // All four climate actions, 89, 97, 99 and 98, keep their DETAIL levels and
                    // add opposite level 5.
                    return new TTFncSet(sensorAdres) { Act = Actions.TTSTART_CLIMATE, Lvl = 5, OppositLvl = new byte[] { 5 } };
                }
                else if (readerFncSet.Act == 97)
                {
                    var sensorAdres = new TTAdres(readerFncSet.Centrale, readerFncSet.mFnc, (short)(readerFncSet.Load & 0x0FFF));
                    return new TTFncSet(sensorAdres) { Act = Actions.TTSTART_CLIMATE, Lvl = 1, OppositLvl = new byte[] { 5 } };
                }
                else if (readerFncSet.Act == 99)
                {
                    var sensorAdres = new TTAdres(readerFncSet.Centrale, readerFncSet.mFnc, (short)(readerFncSet.Load & 0x0FFF));
                    return new TTFncSet(sensorAdres) { Act = Actions.TTSTART_CLIMATE, Lvl = 4, OppositLvl = new byte[] { 5 } };
                }
                else if (readerFncSet.Act == 98)
                {
                    var sensorAdres = new TTAdres(readerFncSet.Centrale, readerFncSet.mFnc, (short)(readerFncSet.Load & 0x0FFF));
                    return new TTFncSet(sensorAdres) { Act = Actions.TTSTART_CLIMATE, Lvl = 2, OppositLvl = new byte[] { 5 } };
                }
                else if (readerFncSet.Act == 0)
                {
                    var sensorAdres = new TTAdres(readerFncSet.Centrale, readerFncSet.mFnc, (short)(readerFncSet.Load & 0x0FFF));
                    // In OLED, action 0 becomes EVENT_INFORMATION with level 0 rather than a
                    // scenario group. Actions 0 to 6 and 255 all carry opposite level 255.
                    return new TTFncSet(sensorAdres) { Act = Actions.EVENT_INFORMATION, Lvl = 0, OppositLvl = new byte[] { 255 } };
                }
                else if (readerFncSet.Act == 1)
                {
                    var sensorAdres = new TTAdres(readerFncSet.Centrale, readerFncSet.mFnc, (short)(readerFncSet.Load & 0x0FFF));
                    return new TTFncSet(sensorAdres) { Act = Actions.EVENT_INFORMATION, Lvl = 1, OppositLvl = new byte[] { 255 } };
                }
                else if (readerFncSet.Act == 2)
                {
                    var sensorAdres = new TTAdres(readerFncSet.Centrale, readerFncSet.mFnc, (short)(readerFncSet.Load & 0x0FFF));
                    return new TTFncSet(sensorAdres) { Act = Actions.EVENT_INFORMATION, Lvl = 2, OppositLvl = new byte[] { 255 } };
                }
                else if (readerFncSet.Act == 3)
                {
                    var sensorAdres = new TTAdres(readerFncSet.Centrale, readerFncSet.mFnc, (short)(readerFncSet.Load & 0x0FFF));
                    return new TTFncSet(sensorAdres) { Act = Actions.EVENT_INFORMATION, Lvl = 3, OppositLvl = new byte[] { 255 } };
                }
                else if (readerFncSet.Act == 4)
                {
                    var sensorAdres = new TTAdres(readerFncSet.Centrale, readerFncSet.mFnc, (short)(readerFncSet.Load & 0x0FFF));
                    return new TTFncSet(sensorAdres) { Act = Actions.EVENT_INFORMATION, Lvl = 4, OppositLvl = new byte[] { 255 } };
                }
                else if (readerFncSet.Act == 5)
                {
                    var sensorAdres = new TTAdres(readerFncSet.Centrale, readerFncSet.mFnc, (short)(readerFncSet.Load & 0x0FFF));
                    return new TTFncSet(sensorAdres) { Act = Actions.EVENT_INFORMATION, Lvl = 5, OppositLvl = new byte[] { 255 } };
                }
                else if (readerFncSet.Act == 6)
                {
                    var sensorAdres = new TTAdres(readerFncSet.Centrale, readerFncSet.mFnc, (short)(readerFncSet.Load & 0x0FFF));
                    return new TTFncSet(sensorAdres) { Act = Actions.EVENT_INFORMATION, Lvl = 6, OppositLvl = new byte[] { 255 } };
                }
                else if (readerFncSet.Act == 255)
                {
                    var sensorAdres = new TTAdres(readerFncSet.Centrale, readerFncSet.mFnc, (short)(readerFncSet.Load & 0x0FFF));
                    return new TTFncSet(sensorAdres) { Act = Actions.EVENT_INFORMATION, Lvl = 255, OppositLvl = new byte[] { 255 } };
                }
                else if (readerFncSet.Act == 104)
                {
                    var sensorAdres = new TTAdres(readerFncSet.Centrale, readerFncSet.mFnc, (short)(readerFncSet.Load & 0x0FFF));

                    // OLED makes no distinction between views for action 104. Lvl 0xFF gives 255
                    // and anything else gives 0, and new byte[1] supplies a single opposite level
                    // of zero.
                    if (readerFncSet.Lvl == 0xFF)
                        return new TTFncSet(sensorAdres) { Act = Actions.TTSTART_SCENARIO_GROUP, Lvl = 255, OppositLvl = new byte[1] };
                    return new TTFncSet(sensorAdres) { Act = Actions.TTSTART_SCENARIO_GROUP, Lvl = 0, OppositLvl = new byte[1] };
                }
                else
                    throw new UnSupportedRelationShipException(readerFncSet, sourceDevice, views, "Unable to convert relationship to sensor with view " + views.ToString());
            }
            else
                throw new UnSupportedRelationShipException(readerFncSet, sourceDevice, views, "Unable to convert relationship to sensor with view " + views.ToString());
        }
    }
}
