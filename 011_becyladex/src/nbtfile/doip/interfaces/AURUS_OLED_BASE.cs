/*
 * Serves as the base for panels with an OLED display. It creates TTOledDisplay objects and keeps
 * two lists of display entries, one for sensors and one for audio zones, which it reads and writes
 * as option lines. ProcesOptionLineFromNbt handles 'a' lines (audio zones) and 't' lines (timeout
 * and feedback LEDs) and passes every other line to the base class. WriteDisplayInfo writes a
 * header followed by 'o;l', 'o;a' and 'o;t' lines in the same layout. The timeout is held on the
 * first display, which must implement IDisplayTimeout.
 */
using be.cyladex.nbtbase.constants;
using be.cyladex.nbtbase.doip;
using be.cyladex.nbtfile.doip.Extensions;
using System;
using System.Collections.Generic;
using System.Linq;
using be.cyladex.nbtbase.classes;
using be.cyladex.nbtfile.interfaces;

namespace be.cyladex.nbtfile.doip.interfaces
{
    public abstract class AURUS_OLED_BASE : AURUSInterface
    {
        #region Constructors

        public AURUS_OLED_BASE(int kind, BusAdres ba, bool fillDefaults, InputStartOffsets offsets = null) : base(kind, ba, fillDefaults, offsets)
        {
            mSensorDisplayInfo = new List<LcdInfo>();
        }

        #endregion Constructors

        #region Methods

        public int GetDisplayTimeOut()
        {
            // First throws when mDisplays is empty, and the cast throws if that display does not
            // implement IDisplayTimeout.
            return ((IDisplayTimeout)mDisplays.Select<KeyValuePair<int, TTDisplay>, TTDisplay>(x => x.Value).First<TTDisplay>()).DisplayTimeOut;
        }

        public void SetDisplayTimeOut(int timeout)
        {
            IDisplayTimeout display = (IDisplayTimeout)mDisplays.Select<KeyValuePair<int, TTDisplay>, TTDisplay>(x => x.Value).First<TTDisplay>();
            // Only 0 and the range 1 to 60 are accepted; any other value, for example 75 or -1,
            // leaves the current timeout unchanged.
            if (timeout == 0)
            {
                display.DisplayTimeOut = 0;
            }
            if (timeout > 0 && timeout <= 60)
            {
                display.DisplayTimeOut = timeout;
            }
        }

        public override bool IsLCDTP()
        {
            return true;
        }

        internal override TTDisplay CreateDisplayForIndex(int i)
        {
            return new TTOledDisplay(BusAddress.CentralUnit, 30, (short)(this.LcdStart + i))
            {
                IndexOnInterface = i
            };
        }

        public override void ProcessDisplayInfo(string[] data)
        {
            if (!data[1].Equals("d")) //dimmer waarde mag niet gedeclareerd worden
            {
                // data[2] goes through Int32.Parse, so a non-numeric key throws a FormatException.
                AddSensorDisplayInfo(Int32.Parse(data[2]));
            }
        }

        public int GetDisplaySensorKey()
        {
            // Returns the key of the first visible entry, or 0 when the list is null or nothing is
            // visible, so a sensor key of 0 cannot be told apart from no sensor.
            if (mSensorDisplayInfo == null)
            {
                return 0;
            }
            foreach (LcdInfo lcdInfo in mSensorDisplayInfo)
            {
                if (lcdInfo.mVisible)
                {
                    return lcdInfo.mKey;
                }
            }
            return 0;
        }

        protected override void ProcesOptionLineFromNbt(DoipTable table, string[] sets, int version, bool fixAudioZoneLoad = false)
        {
            TTDeviceList<int, TTAudioZone> pList = table.GetFunctionList<TTAudioZone>(be.cyladex.nbtbase.constants.Functions.FT_AZ, false).CreateGenericTTDeviceList<TTAudioZone>();
            if (sets[1].Equals("a"))
            {
                // For version 3 lines with the fix flag, sets[2] holds a packed key in which bits
                // 8 to 15 are the central unit and bits 0 to 7 the load. For example, 773 (0x0305)
                // gives central unit 3, load 5.
                if (fixAudioZoneLoad && version == 3)
                {
                    List<string> strList = new List<string>();
                    strList.Add(sets[0]);
                    strList.Add(sets[1]);
                    int keyWithoutLoad = Int32.Parse(sets[2]);
                    int num1 = keyWithoutLoad & 255;
                    int num2 = (keyWithoutLoad & 65280) >> 8;
                    if (pList.ContainsKey(TTAudioZone.GenerateLookUpKey(Convert.ToByte(num2), num1)))
                    {
                        strList.Add(num2.ToString());
                        strList.Add(num1.ToString());
                    }
                    else if (table.Centrales.Count == 1 && pList.ContainsKey(TTAudioZone.GenerateLookUpKey(1, keyWithoutLoad)))
                    {
                        // This is the fallback when only one central unit exists: the whole value
                        // is taken as the load on central unit 1.
                        strList.Add(1.ToString());
                        strList.Add(keyWithoutLoad.ToString());
                    }
                    else
                    {
                        // If neither lookup matches, the zone is unknown and is skipped.
                        return;
                    }
                    // sets is rebuilt into the unpacked layout of type, 'a', central unit and load
                    // that the lookup below reads.
                    sets = strList.ToArray();
                }
                // Convert.ToByte throws when the central unit field is above 255, and a zone that
                // is missing from the audio zone list is not added.
                int lookUpKey = TTAudioZone.GenerateLookUpKey(Convert.ToByte(sets[2]), Convert.ToInt32(sets[3]));
                if (pList.ContainsKey(lookUpKey))
                {
                    if (AudioDisplayInfo == null)
                    {
                        // The audio list is created only when the first matching zone arrives.
                        AudioDisplayInfo = new List<LcdInfo>();
                    }
                    AudioDisplayInfo.Add(new LcdInfo(lookUpKey));
                }
            }
            else
            {
                if (sets[1].Equals("t"))
                {
                    // The timeout goes through SetDisplayTimeOut, so out-of-range values are
                    // ignored. Convert.ToBoolean reads the True/False text that WriteDisplayInfo
                    // writes.
                    SetDisplayTimeOut(Convert.ToInt32(sets[2]));
                    mFeedBackLedsOFF = Convert.ToBoolean(sets[3]);
                    return;
                }
                base.ProcesOptionLineFromNbt(table, sets, version, fixAudioZoneLoad);  
            }
        }

        public void SetDisplaySensor(int key)
        {
            bool found = false;

            if (mSensorDisplayInfo == null)
            {
                mSensorDisplayInfo = new List<LcdInfo>();
            }
            // Every entry with this key becomes visible and all others are hidden, so the key
            // becomes the only visible sensor.
            foreach (LcdInfo lcdInfo in mSensorDisplayInfo)
            {
                if (lcdInfo.mKey == key)
                {
                    lcdInfo.mVisible = true;
                    found = true;
                }
                else
                {
                    lcdInfo.mVisible = false;
                }
            }

            // An unknown key is appended as a new visible entry.
            if (!found)
            {
                mSensorDisplayInfo.Add(new LcdInfo(key, true));
            }

          
        }

        public void ClearDisplaySensor()
        {
            if (mSensorDisplayInfo == null)
            {
                return;
            }
            // Entries are hidden, not removed, so SetDisplaySensor can make them visible again.
            foreach (LcdInfo lcdInfo in mSensorDisplayInfo)
            {
                lcdInfo.mVisible = false;
            }
        }

        internal override void WriteDisplayInfo(NbtStreamWriter stwr, DoipTable table)
        {
           
           // The header line identifies the display by the bus address hash and the panel name.
           stwr.WriteLine("+;" + 1.ToString() + ";" + 16.ToString() + ";" + BusAddress.GetHashCodeNC().ToString() + ";Display on " + Name);
            TTDeviceList<int, TTAudioZone> pList = table.GetFunctionList<TTAudioZone>(be.cyladex.nbtbase.constants.Functions.FT_AZ, false).CreateGenericTTDeviceList<TTAudioZone>();
            CheckDisplayInfo(table);

            if (mSensorDisplayInfo != null)
            {
                for (int i = 0; i < mSensorDisplayInfo.Count; i++)
                {
                    if (mSensorDisplayInfo[i].mVisible)
                    {
                        stwr.WriteLine("o;l;" + mSensorDisplayInfo[i].mKey.ToString());
                    }
                }
            }

            if (AudioDisplayInfo != null)
            {
                for (int i = 0; i < AudioDisplayInfo.Count; i++)
                {
                    // Any exception while looking up or writing an audio entry skips that entry,
                    // and the loop carries on.
                    try
                    {
                        if (AudioDisplayInfo[i].mVisible)
                        {
                            TTAudioZone az = pList[AudioDisplayInfo[i].mKey];
                            stwr.WriteLine("o;a;" + az.Centrale.ToString() + ";" + az.Load.ToString());
                        }

                    }
                    catch (Exception)
                    {
                        
                    }
                }
            }
            // This line is written last, in the same t;timeout;flag layout that
            // ProcesOptionLineFromNbt reads back.
            stwr.WriteLine("o;t;" + GetDisplayTimeOut().ToString() + ";" + mFeedBackLedsOFF.ToString());
        }
        #endregion Methods
    }
}
