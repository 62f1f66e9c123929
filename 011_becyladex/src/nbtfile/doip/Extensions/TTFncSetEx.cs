/*
 * Reads and writes typed values packed into a TTFncSet's raw fields: RGB colours, address records
 * and big-endian shorts, ushorts, uints and floats in Data or OppositLvl, fade speeds in the two
 * nibbles of Opt, and brightness in Lvl. Data holds one meaning at a time, and its length serves
 * as the tag: two bytes for a short, four for a float, uint or single target address, a multiple
 * of four for an address list, and at least three for RGB. Getters return 0, null or an empty list
 * when the length does not fit; setters reallocate instead. IsEdgeTriggeredRequired separately
 * classifies function and action codes.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using be.cyladex.nbtbase.constants;
using System.Linq;
using be.cyladex.nbtbase.classes;
using be.cyladex.nbtfile.doip.buttons;

namespace be.cyladex.nbtfile.doip.Extensions
{
    public static class TTFncSetEx
    {
        /// <summary>
        /// F_LOCK always returns true. F_MOM_OS_ON and F_MOM_OS_INV return true only when parent is
        /// a TTButton and either it is a digital input, parent is a MotionDetectorButton, or the
        /// action is A_SET_NO_PULSE_MODE. The mode-memory functions need A_MODE_MEM4_SELECT,
        /// F_SWITCHPANEL needs A_SWITCH_PANEL_JOIN, and F_AC needs A_SET_NO_PULSE_MODE. Anything
        /// else returns false.
        /// </summary>
        public static bool IsEdgeTriggeredRequired(this TTFncSet fncSet, TTDevice parent)
        {
            switch ((Functions)fncSet.mFnc)
            {
                case Functions.F_MOM_OS_ON:
                case Functions.F_MOM_OS_INV:
                    TTButton ttButton = parent as TTButton;
                    // The null check comes first, so a parent that is not a TTButton yields false
                    // even when the action is A_SET_NO_PULSE_MODE.
                    return (ttButton != null && (ttButton.IsDigitalInput || parent is MotionDetectorButton || fncSet.Act == Actions.A_SET_NO_PULSE_MODE));
                case Functions.F_LOCK:
                    return true;
                case Functions.F_MODE_MEM:
                case Functions.F_INV_MODE_MEM:
                    if (fncSet.Act == Actions.A_MODE_MEM4_SELECT)
                    {
                        return true;
                    }
                    // Other actions break out of the switch and reach the F_AC test below, which
                    // cannot match these functions, so they end as false.
                    break;
                case Functions.F_SWITCHPANEL:
                    if (fncSet.Act == Actions.A_SWITCH_PANEL_JOIN)
                    {
                        return true;
                    }
                    break;
            }

            // This test sits after the switch because F_AC has no case there.
            if (fncSet.mFnc == (int)Functions.F_AC && fncSet.Act == Actions.A_SET_NO_PULSE_MODE)
            {
                return true;
            }

            return false;
        }

        /// <summary>
        /// Data[0], Data[1] and Data[2] are red, green and blue, with alpha fixed at 255. Data must
        /// be non-null and hold at least three bytes.
        /// </summary>
        public static Color GetRgbColor(this TTFncSet fncSet)
        {
            return Color.FromArgb(255, fncSet.Data[0], fncSet.Data[1], fncSet.Data[2]);
        }

        public static Color GetOppositRgbColor(this TTFncSet fncSet)
        {
            return Color.FromArgb(255, fncSet.OppositLvl[0], fncSet.OppositLvl[1], fncSet.OppositLvl[2]);
        }

        /// <summary>
        /// Fade-in lives in the high nibble of Opt, so Opt 0x35 gives fade-in 3, while GetFadeOut
        /// reads 5 from the same byte.
        /// </summary>
        public static FadeSpeed GetFadeIn(this TTFncSet functionset)
        {
            return (FadeSpeed)((functionset.Opt & 240) >> 4);
        }

        /// <summary>
        /// Only the low nibble of Opt is read, so the result is always between 0 and 15.
        /// </summary>
        public static FadeSpeed GetFadeOut(this TTFncSet functionset)
        {
            return (FadeSpeed)(functionset.Opt & 15);
        }

        /// <summary>
        /// Decodes Data as consecutive four-byte records, each holding a central unit, a function
        /// and a big-endian 16-bit number; this is the layout AddToAddresList writes. For example,
        /// {1, 2, 0x01, 0x2C} yields one address with number 300. Null Data, or Data shorter than
        /// four bytes, gives an empty list.
        /// </summary>
        public static List<TTAdres> GetAddresList(this TTFncSet functionset)
        {
            if (functionset.Data == null || functionset.Data.Length < 4)
            {
                return new List<TTAdres>();
            }
            List<TTAdres> ttAdresList = new List<TTAdres>();
            for (int i = 0; i < functionset.Data.Length; i += 4)
            {
                // The cast to short turns a high byte of 0x80 or more into a negative number, so
                // 0x80, 0x00 becomes -32768.
                TTAdres item = new TTAdres(functionset.Data[i], functionset.Data[i + 1], (short)(functionset.Data[i + 2] << 8 & 65535 | functionset.Data[i + 3]));
                ttAdresList.Add(item);
            }
            return ttAdresList;
        }

        /// <summary>
        /// Applies the same record decoding as GetAddresList to OppositLvl, the list that
        /// AddToOppositeAddresList builds.
        /// </summary>
        public static List<TTAdres> GetOppositeAddresList(this TTFncSet functionset)
        {
            if (functionset.OppositLvl == null || functionset.OppositLvl.Length < 4)
            {
                return new List<TTAdres>();
            }
            List<TTAdres> ttAdresList = new List<TTAdres>();
            for (int i = 0; i < functionset.OppositLvl.Length; i += 4)
            {
                TTAdres item = new TTAdres(functionset.OppositLvl[i], functionset.OppositLvl[i + 1], (short)(functionset.OppositLvl[i + 2] << 8 & 65535 | functionset.OppositLvl[i + 3]));
                ttAdresList.Add(item);
            }
            return ttAdresList;
        }

        /// <summary>
        /// The daylight curve and the target address share one four-byte slot in Data, so both read
        /// and write the same bytes.
        /// </summary>
        public static TTAdres GetDayLightCurve(this TTFncSet functionSet)
        {
            return functionSet.GetTargetAdres();
        }

        /// <summary>
        /// Requires exactly four bytes. A longer address list, or a two-byte value, returns null
        /// rather than its first record.
        /// </summary>
        public static TTAdres GetTargetAdres(this TTFncSet functionSet)
        {
            if (functionSet.Data == null || functionSet.Data.Length != 4)
            {
                return null;
            }
            return new TTAdres(functionSet.Data[0], functionSet.Data[1],
                (short)(functionSet.Data[2] << 8 & 65535 | functionSet.Data[3]));
        }

        /// <summary>
        /// OppositLvl counterpart of GetTargetAdres, with the same exactly-four-bytes rule.
        /// </summary>
        public static TTAdres GetOppositAdres(this TTFncSet functionSet)
        {
            if (functionSet.OppositLvl == null || functionSet.OppositLvl.Length != 4)
            {
                return null;
            }
            return new TTAdres(functionSet.OppositLvl[0], functionSet.OppositLvl[1],
                (short)(functionSet.OppositLvl[2] << 8 & 65535 | functionSet.OppositLvl[3]));
        }

        /// <summary>
        /// Brightness is the Lvl byte itself. SetShort, SetUint, SetUshort and SetFloatValue reset
        /// Lvl to 0.
        /// </summary>
        public static byte GetBrightnessFor(this TTFncSet functionSet)
        {
            return functionSet.Lvl;
        }

        /// <summary>
        /// Temperature colour, humidity, VOC, ampere and power all decode the same two-byte Data
        /// value. SensorType is never checked here, so the caller must know which meaning was
        /// stored.
        /// </summary>
        public static short GetTemperatureColor(this TTFncSet functionSet)
        {
            return functionSet.GetShortValue();
        }

        /// <summary>
        /// Temperature, lux and analog values all read the same four-byte float from Data.
        /// </summary>
        public static float GetTemperature(this TTFncSet functionSet)
        {
            return functionSet.GetFloatValue();
        }

        public static short GetHumidity(this TTFncSet functionSet)
        {
            return functionSet.GetShortValue();
        }

        public static short GetVoc(this TTFncSet functionSet)
        {
            return functionSet.GetShortValue();
        }

        public static short GetAmpere(this TTFncSet functionSet)
        {
            return functionSet.GetShortValue();
        }

        public static short GetPower(this TTFncSet functionSet)
        {
            return functionSet.GetShortValue();
        }

        /// <summary>
        /// Needs exactly two bytes, otherwise returns 0. The bytes are reversed before
        /// BitConverter, so on a little-endian machine Data[0] is the high byte: {0x01, 0x2C} gives
        /// 300 and {0xFF, 0xFE} gives -2.
        /// </summary>
        public static short GetShortValue(this TTFncSet functionSet)
        {
            if (functionSet.Data == null || functionSet.Data.Length != 2)
            {
                return 0;
            }
            return BitConverter.ToInt16(functionSet.Data.Take(2).Reverse().ToArray(), 0);
        }

        /// <summary>
        /// Uses the same layout as GetShortValue but reads it unsigned, so {0xFF, 0xFE} gives
        /// 65534.
        /// </summary>
        public static ushort GetUshortValue(this TTFncSet functionSet)
        {
            if (functionSet.Data == null || functionSet.Data.Length != 2)
            {
                return 0;
            }
            return BitConverter.ToUInt16(functionSet.Data.Take(2).Reverse().ToArray(), 0);
        }

        /// <summary>
        /// Needs exactly four bytes, read most significant first after the reversal, so {0, 0, 1,
        /// 0} gives 256.
        /// </summary>
        public static uint GetuIntValue(this TTFncSet functionSet)
        {
            if (functionSet.Data == null || functionSet.Data.Length != 4)
            {
                return 0;
            }
            return BitConverter.ToUInt32(functionSet.Data.Take(4).Reverse().ToArray(), 0);
        }

        /// <summary>
        /// Reads a big-endian IEEE single from exactly four bytes, so {0x41, 0xA0, 0, 0} gives
        /// 20.0. Any other length gives 0.
        /// </summary>
        public static float GetFloatValue(this TTFncSet functionSet)
        {
            if (functionSet.Data == null || functionSet.Data.Length != 4)
            {
                return 0;
            }
            return BitConverter.ToSingle(functionSet.Data.Take(4).Reverse().ToArray(), 0);
        }

        /// <summary>
        /// Applies the same float decoding to OppositLvl, which also needs exactly four bytes.
        /// </summary>
        public static float GetOppositeFloatValue(this TTFncSet functionSet)
        {
            if (functionSet.OppositLvl == null || functionSet.OppositLvl.Length != 4)
            {
                return 0;
            }
            return BitConverter.ToSingle(functionSet.OppositLvl.Take(4).Reverse().ToArray(), 0);
        }

        /// <summary>
        /// Two-byte big-endian read from OppositLvl, the counterpart of SetOppositePower.
        /// </summary>
        public static short GetOppositeShortValue(this TTFncSet functionSet)
        {
            if (functionSet.OppositLvl == null || functionSet.OppositLvl.Length != 2)
            {
                return 0;
            }
            return BitConverter.ToInt16(functionSet.OppositLvl.Take(2).Reverse().ToArray(), 0);
        }

        public static float GetOppositTemperature(this TTFncSet functionSet)
        {
            return functionSet.GetOppositeFloatValue();
        }

        public static float GetLuxValue(this TTFncSet functionSet)
        {
            return functionSet.GetFloatValue();
        }

        /// <summary>
        /// Air quality is taken from Lvl, not from Data.
        /// </summary>
        public static byte GetAirqualityValue(this TTFncSet functionSet)
        {
            return functionSet.Lvl;
        }

        public static float GetAnalogValue(this TTFncSet functionSet)
        {
            return functionSet.GetFloatValue();
        }

        public static float GetOppositLuxValue(this TTFncSet functionSet)
        {
            return functionSet.GetOppositeFloatValue();
        }

        public static short GetOppositePowerValue(this TTFncSet functionSet)
        {
            return functionSet.GetOppositeShortValue();
        }

        /// <summary>
        /// Only the length is tested, so any two-byte Data, including a humidity or power value,
        /// reports temperature colour as enabled.
        /// </summary>
        public static bool IsTemperatureColorEnabled(this TTFncSet funtionSet)
        {
            return funtionSet.Data != null && funtionSet.Data.Length == 2;
        }

        /// <summary>
        /// Also true for any four-byte Data, such as a stored float or uint, not only a
        /// daylight-curve address.
        /// </summary>
        public static bool IsMarkedForDayLightCurve(this TTFncSet funtionSet)
        {
            return funtionSet.Data != null && funtionSet.Data.Length == 4;
        }

        /// <summary>
        /// If adres is the set's own primary address (Centrale, mFnc, Load), the primary is
        /// cleared, and if Data holds a full record, the first record is promoted into the primary
        /// and dropped from Data. Otherwise every matching record in Data is removed, duplicates
        /// included. When the primary matches, matching records inside Data are left alone.
        /// </summary>
        public static void RemoveSensorAddress(this TTFncSet functionset, TTAdres adres)
        {
            if (functionset.mFnc == adres.mFnc && functionset.Centrale == adres.CentralUnit && functionset.Load == adres.mNr)
            {
                functionset.mFnc = 0;
                functionset.Load = 0;
                functionset.Centrale = 0;
                // With no records to promote, the primary stays zeroed.
                if (functionset.Data == null || functionset.Data.Length == 0)
                {
                    return;
                }
                // Data of one to three bytes is left as it is, and the primary remains zero.
                if (functionset.Data.Length >= 4)
                {

                    functionset.Centrale= functionset.Data[0];
                    functionset.mFnc = functionset.Data[1];
                    functionset.Load = (short)(functionset.Data[2] << 8 & 65535 | functionset.Data[3]);
                    // For example, eight bytes become four, holding what was the second record.
                    if (functionset.Data.Length > 4)
                    {
                        var newData = functionset.Data;
                        functionset.Data = new byte[newData.Length - (4)];
                        Array.Copy(newData, 4, functionset.Data, 0, newData.Length - (4));
                    }
                    else
                    {
                        // With exactly one record, Data becomes null after the record is promoted,
                        // rather than an empty array.
                        functionset.Data = null;
                    }
                }
            }
            else if (functionset.Data != null && functionset.Data.Length > 0)
            {
                List<TTAdres> ttAdresList = new List<TTAdres>();
                // Decodes Data with the same layout as GetAddresList, then rebuilds Data from the
                // records that remain. If none remain, Data becomes an empty array, not null.
                for (int i = 0; i < functionset.Data.Length; i += 4)
                {
                    TTAdres item = new TTAdres(functionset.Data[i], functionset.Data[i + 1], (short)(functionset.Data[i + 2] << 8 & 65535 | functionset.Data[i + 3]));
                    ttAdresList.Add(item);
                }
                ttAdresList.RemoveAll(x => x.mFnc == adres.mFnc && x.CentralUnit == adres.CentralUnit && x.mNr == adres.mNr);
                functionset.Data = new byte[ttAdresList.Count() * 4];
                int j = 0;
                foreach (TTAdres ttAdre in ttAdresList)
                {
                    functionset.Data[j] = ttAdre.CentralUnit;
                    functionset.Data[j + 1] = ttAdre.mFnc;
                    // Splits the number big-endian, so 300 becomes 0x01, 0x2C.
                    functionset.Data[j + 2] = (byte)((ttAdre.mNr & 65280) >> 8);
                    functionset.Data[j + 3] = (byte)(ttAdre.mNr & 255);
                    j += 4;
                }
            }
        }

        /// <summary>
        /// Replaces the high nibble of Opt and keeps the current fade-out, so Opt 0x35 with speed 7
        /// becomes 0x75. The byte cast drops any bits of the speed above the low four.
        /// </summary>
        public static void SetFadeIn(this TTFncSet functionset, FadeSpeed fadeInSpeed)
        {
            byte num1 = (byte)fadeInSpeed;
            byte num2 = (byte)functionset.GetFadeOut();
            functionset.Opt = (byte)(num2 | (uint)num1 << 4);
        }

        /// <summary>
        /// Reuses Data when it has three or more bytes, so bytes past index 2 survive. Null or
        /// shorter Data is replaced by a new three-byte array. color needs at least three entries.
        /// </summary>
        public static void SetRgbColor(this TTFncSet fncSet, byte[] color)
        {
            if (fncSet.Data == null || fncSet.Data.Length < 3)
            {
                fncSet.Data = new byte[3];
            }
            fncSet.Data[0] = color[0];
            fncSet.Data[1] = color[1];
            fncSet.Data[2] = color[2];
        }

        public static void SetRgbColor(this TTFncSet fncSet, byte red, byte green, byte blue)
        {
            if (fncSet.Data == null || fncSet.Data.Length < 3)
            {
                fncSet.Data = new byte[3];
            }
            fncSet.Data[0] = red;
            fncSet.Data[1] = green;
            fncSet.Data[2] = blue;
        }

        /// <summary>
        /// Alpha is discarded; only R, G and B are stored.
        /// </summary>
        public static void SetRgbColor(this TTFncSet fncSet, Color color)
        {
            fncSet.SetRgbColor(color.R, color.G, color.B);
        }

        /// <summary>
        /// OppositLvl counterpart, with the same reuse-or-allocate rule.
        /// </summary>
        public static void SetOppositRgbColor(this TTFncSet fncSet, byte[] color)
        {
            if (fncSet.OppositLvl == null || fncSet.OppositLvl.Length < 3)
            {
                fncSet.OppositLvl = new byte[3];
            }
            fncSet.OppositLvl[0] = color[0];
            fncSet.OppositLvl[1] = color[1];
            fncSet.OppositLvl[2] = color[2];
        }

        public static void SetOppositRgbColor(this TTFncSet fncSet, byte red, byte green, byte blue)
        {
            if (fncSet.OppositLvl == null || fncSet.OppositLvl.Length < 3)
            {
                fncSet.OppositLvl = new byte[3];
            }
            fncSet.OppositLvl[0] = red;
            fncSet.OppositLvl[1] = green;
            fncSet.OppositLvl[2] = blue;
        }

        public static void SetOppositRgbColor(this TTFncSet fncSet, Color color)
        {
            fncSet.SetOppositRgbColor(color.R, color.G, color.B);
        }

        /// <summary>
        /// Replaces the low nibble and keeps fade-in, so Opt 0x35 with speed 9 becomes 0x39. The
        /// speed is ORed in without a mask, so a value above 15 also sets bits in the fade-in
        /// nibble.
        /// </summary>
        public static void SetFadeOut(this TTFncSet functionset, FadeSpeed fadeOutSpeed)
        {
            byte num1 = (byte)fadeOutSpeed;
            byte num2 = (byte)functionset.GetFadeIn();
            functionset.Opt = (byte)(num1 | (uint)num2 << 4);
        }

        /// <summary>
        /// Appends one four-byte record to Data, allocating Data when it is null. Existing bytes
        /// are copied into an array four bytes longer. There is no duplicate check, so adding an
        /// address twice stores it twice.
        /// </summary>
        public static void AddToAddresList(this TTFncSet functionset, TTAdres adres)
        {
            if (functionset.Data == null)
            {
                functionset.Data = new byte[4];
                functionset.Data[0] = adres.CentralUnit;
                functionset.Data[1] = adres.mFnc;
                functionset.Data[2] = (byte)((adres.mNr & 65280) >> 8);
                functionset.Data[3] = (byte)(adres.mNr & 255);
            }
            else
            {
                var tmp = functionset.Data;
                functionset.Data = new byte[functionset.Data.Length + 4];
                Array.Copy(tmp, functionset.Data, tmp.Length);
                functionset.Data[functionset.Data.Length - 4] = adres.CentralUnit;
                functionset.Data[functionset.Data.Length - 3] = adres.mFnc;
                functionset.Data[functionset.Data.Length - 2] = (byte)((adres.mNr & 65280) >> 8);
                functionset.Data[functionset.Data.Length - 1] = (byte)(adres.mNr & 255);
            }
        }

        /// <summary>
        /// Performs the same append on OppositLvl, which GetOppositeAddresList reads back.
        /// </summary>
        public static void AddToOppositeAddresList(this TTFncSet functionset, TTAdres adres)
        {
            if (functionset.OppositLvl == null)
            {
                functionset.OppositLvl = new byte[4];
                functionset.OppositLvl[0] = adres.CentralUnit;
                functionset.OppositLvl[1] = adres.mFnc;
                functionset.OppositLvl[2] = (byte)((adres.mNr & 65280) >> 8);
                functionset.OppositLvl[3] = (byte)(adres.mNr & 255);
            }
            else
            {
                var tmp = functionset.OppositLvl;
                functionset.OppositLvl = new byte[functionset.OppositLvl.Length + 4];
                Array.Copy(tmp, functionset.OppositLvl, tmp.Length);
                functionset.OppositLvl[functionset.OppositLvl.Length - 4] = adres.CentralUnit;
                functionset.OppositLvl[functionset.OppositLvl.Length - 3] = adres.mFnc;
                functionset.OppositLvl[functionset.OppositLvl.Length - 2] = (byte)((adres.mNr & 65280) >> 8);
                functionset.OppositLvl[functionset.OppositLvl.Length - 1] = (byte)(adres.mNr & 255);
            }
        }

        /// <summary>
        /// Writes the same slot that GetDayLightCurve reads.
        /// </summary>
        public static void SetDaylightCurve(this TTFncSet functionset, TTAdres adres)
        {
            functionset.SetTargetAddres(adres);
        }

        /// <summary>
        /// Any Data that is not exactly four bytes, including a multi-record list, is replaced by
        /// one new record, so its previous contents are lost.
        /// </summary>
        public static void SetTargetAddres(this TTFncSet functionset, TTAdres adres)
        {
            if (functionset.Data == null || functionset.Data.Length != 4)
            {
                functionset.Data = new byte[4];
            }
            functionset.Data[0] = adres.CentralUnit;
            functionset.Data[1] = adres.mFnc;
            functionset.Data[2] = (byte)((adres.mNr & 65280) >> 8);
            functionset.Data[3] = (byte)(adres.mNr & 255);
        }

        public static void SetOppositAddres(this TTFncSet functionset, TTAdres adres)
        {
            if (functionset.OppositLvl == null || functionset.OppositLvl.Length != 4)
            {
                functionset.OppositLvl = new byte[4];
            }
            functionset.OppositLvl[0] = adres.CentralUnit;
            functionset.OppositLvl[1] = adres.mFnc;
            functionset.OppositLvl[2] = (byte)((adres.mNr & 65280) >> 8);
            functionset.OppositLvl[3] = (byte)(adres.mNr & 255);
        }

        public static void SetBrightnessFor(this TTFncSet functionset, byte brightness)
        {
            functionset.Lvl = brightness;
        }

        /// <summary>
        /// Stores the fixed value 254 in Lvl instead of clearing it to 0.
        /// </summary>
        public static void SetNoBrightnessFor(this TTFncSet functionSet)
        {
            functionSet.Lvl = 254;
        }

        /// <summary>
        /// Writes the value most significant byte first on a little-endian machine, so 300 becomes
        /// {0x01, 0x2C}. Unlike SetShort, it leaves Lvl unchanged.
        /// </summary>
        public static void SetTemperatureColor(this TTFncSet functionset, short temperatureColor)
        {
            if (functionset.Data == null || functionset.Data.Length != 2)
            {
                functionset.Data = new byte[2];
            }
            Array.Copy(BitConverter.GetBytes(temperatureColor).Take(2).Reverse().ToArray(), 0, functionset.Data, 0, 2);
        }

        /// <summary>
        /// Resizes Data to two bytes when needed, sets Lvl to 0, and stores the value most
        /// significant byte first, the form GetShortValue reads back.
        /// </summary>
        public static void SetShort(this TTFncSet functionset, short value)
        {
            if (functionset.Data == null || functionset.Data.Length != 2)
            {
                functionset.Data = new byte[2];
            }
            functionset.Lvl = 0;
            Array.Copy(BitConverter.GetBytes(value).Take(2).Reverse().ToArray(), 0, functionset.Data, 0, 2);
        }

        /// <summary>
        /// Four-byte counterpart of SetShort, so 256 becomes {0, 0, 1, 0}, the form GetuIntValue
        /// reads back.
        /// </summary>
        public static void SetUint(this TTFncSet functionset, uint value)
        {
            if (functionset.Data == null || functionset.Data.Length != 4)
            {
                functionset.Data = new byte[4];
            }
            functionset.Lvl = 0;
            Array.Copy(BitConverter.GetBytes(value).Take(4).Reverse().ToArray(), 0, functionset.Data, 0, 4);
        }

        public static void SetUshort(this TTFncSet functionset, ushort value)
        {
            if (functionset.Data == null || functionset.Data.Length != 2)
            {
                functionset.Data = new byte[2];
            }
            functionset.Lvl = 0;
            Array.Copy(BitConverter.GetBytes(value).Take(2).Reverse().ToArray(), 0, functionset.Data, 0, 2);
        }

        /// <summary>
        /// Tags SensorType as 1 before storing the float. The readers never check this tag.
        /// </summary>
        public static void SetTemperature(this TTFncSet functionset, float kelvin)
        {
            functionset.SensorType = 1;
            functionset.SetFloatValue(kelvin);
        }

        /// <summary>
        /// Unlike SetTemperature, this does not set SensorType or touch Lvl.
        /// </summary>
        public static void SetOppositTemperature(this TTFncSet functionset, float kelvin)
        {
            if (functionset.OppositLvl == null || functionset.OppositLvl.Length != 4)
            {
                functionset.OppositLvl = new byte[4];
            }
            Array.Copy(BitConverter.GetBytes(kelvin).Take(4).Reverse().ToArray(), 0, functionset.OppositLvl, 0, 4);
        }

        /// <summary>
        /// Two-byte big-endian write to OppositLvl, which GetOppositePowerValue reads back.
        /// </summary>
        public static void SetOppositePower(this TTFncSet functionset, short power)
        {
            if (functionset.OppositLvl == null || functionset.OppositLvl.Length != 2)
            {
                functionset.OppositLvl = new byte[2];
            }
            Array.Copy(BitConverter.GetBytes(power).Take(2).Reverse().ToArray(), 0, functionset.OppositLvl, 0, 2);
        }

        /// <summary>
        /// Shared by the temperature, lux and analog setters. It sets Lvl to 0 and stores the float
        /// most significant byte first, so 20.0 becomes {0x41, 0xA0, 0, 0}.
        /// </summary>
        public static void SetFloatValue(this TTFncSet functionset, float value)
        {
            if (functionset.Data == null || functionset.Data.Length != 4)
            {
                functionset.Data = new byte[4];
            }
            functionset.Lvl = 0;
            Array.Copy(BitConverter.GetBytes(value).Take(4).Reverse().ToArray(), 0, functionset.Data, 0, 4);
        }

        public static void SetLuxValue(this TTFncSet functionset, float lux)
        {
            functionset.SensorType = 4;
            functionset.SetFloatValue(lux);
        }

        public static void SetHumidityValue(this TTFncSet functionset, short vocht)
        {
            functionset.SensorType = 2;
            functionset.SetShort(vocht);
        }

        /// <summary>
        /// Unlike the humidity setter, this leaves SensorType unchanged.
        /// </summary>
        public static void SetPowerValue(this TTFncSet functionset, short power)
        {
            functionset.SetShort(power);
        }

        public static void SetAnalogValue(this TTFncSet functionset, float value)
        {
            functionset.SensorType = 7;
            functionset.SetFloatValue(value);
        }

        public static void SetOppositLuxValue(this TTFncSet functionset, float lux)
        {
            if (functionset.OppositLvl == null || functionset.OppositLvl.Length != 4)
            {
                functionset.OppositLvl = new byte[4];
            }
            Array.Copy(BitConverter.GetBytes(lux).Take(4).Reverse().ToArray(), 0, functionset.OppositLvl, 0, 4);
        }

        /// <summary>
        /// Nulls Data outright, which drops any address list or stored value along with the colour
        /// temperature.
        /// </summary>
        public static void SetNoTemperatureColor(this TTFncSet functionset)
        {
            functionset.Data = null;
        }
    }
}
