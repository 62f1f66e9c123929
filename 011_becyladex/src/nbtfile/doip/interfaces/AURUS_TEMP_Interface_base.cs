/*
 * Shared base for temperature panels. It adds the display start offset and builds the binary
 * interface data block. The block starts with 0. If no temperature sensor is shown, it holds just
 * one more 0. Otherwise it holds the temperature scale, the sensor's screen bytes, the display
 * timeout, an options byte, and two action bytes for each button that is not remote-only.
 * GetOledActionMapping turns each function set's action, function and level into the byte written
 * to that block.
 */
using be.cyladex.nbtbase.classes;
using be.cyladex.nbtbase.constants;
using be.cyladex.nbtbase.doip;
using be.cyladex.nbtfile.doip.buttons;
using be.cyladex.nbtfile.doip.Extensions;
using System.Collections.Generic;
using System.Resources;

namespace be.cyladex.nbtfile.doip.interfaces
{
    public abstract class AURUS_TEMP_Interface_base : AURUS_OLED_BASE
    {
        public AURUS_TEMP_Interface_base(int kind, BusAdres ba, bool fillDefaults, InputStartOffsets offsets = null) : base(kind, ba, fillDefaults, offsets)
        {
        }
        
        protected override void SetStartOffsets_Internal(InputStartOffsets offsets)
        {
            base.SetStartOffsets_Internal(offsets);
            // The base sets the other starts first; LcdStart is the start used by
            // CreateDisplayForIndex in subclasses.
            LcdStart = offsets.DisplayStart;
        }

        protected override List<byte> GetInterfaceDataBinary(DoipTable tabel)
        {
            var bytes = new List<byte>();
            // The first byte is always 0, whatever the sensor state.
            bytes.Add(0);
            
            var sensor = tabel.GetDevice<TTSensor>(GetDisplaySensor(), false);
            // With no sensor, or a sensor that is not a temperature sensor, the block is exactly
            // [0, 0].
            if (sensor == null || !sensor.IsTemperatureSensor())
            {
                bytes.Add(0);
                return bytes;
            }
            bytes.Add((byte)ClsGlb.GetTempScale());
            bytes.AddRange(sensor.Address.GetScreenBytes());
            bytes.Add((byte)GetDisplayTimeOut());

            // Bit 1 means multi-mode and bit 2 multi-speed; bit 4 is always set. A
            // multi-speed-only sensor gives 2 | 4 = 6, and one with both gives 7.
            byte options = 0;
            if (sensor.IsMultiMode())
                options = 1;
            if (sensor.IsMultiSpeed())
                options |= 2;

            options |= 4;

            bytes.Add(options);

            // Action bytes follow the dictionary's enumeration order. On the six-key temperature
            // panel, keys 0–5 add 12 bytes, while keys 6, 7 and 101 are remote-only and add none.
            foreach (var button in mButtons)
            {
                // remote only buttons are skipped
                if (!(button.Value is RemoteOnlyButton))
                {
                    bytes.AddRange(GetDisplayActions(button.Value));
                }
            }

            return bytes;
        }
       
        public TTAdres GetDisplaySensor()
        {
            // The first visible entry wins. The result is null when no entry is visible.
            foreach (var di in mSensorDisplayInfo)
            {
                if (di.mVisible)
                {
                    return new TTAdres(di.mKey);
                }
            }
            return null;
        }

        public IEnumerable<byte> GetDisplayActions(TTButton btn)
        {
            // The S action goes in slot 0 and the L action in slot 1. A null button yields two
            // zero bytes.
            byte[] actions = new byte[2];

            if (btn == null) return actions;

            actions[0] = GetDisplayAction(btn.getSFncSet());
            actions[1] = GetDisplayAction(btn.getLFncSet());

            return actions;
        }

        byte GetDisplayAction(TTFncSet fs)
        {
            return GetOledActionMapping(fs.Act,fs.mFnc,fs.Lvl);
        }

        byte GetOledActionMapping(Actions action, byte fnc, byte lvl)
        {
            // This one pairing is checked before the function-6 table, so it applies whatever
            // other rules follow.
            if (fnc == 30 && action == Actions.A_TP_OLED)
            {
                return 53;
            }
            // Function 6 has its own table. Plain and custom roller-up both map to 11, and both
            // roller-down actions to 15. Any other action falls through to its enum value narrowed
            // to a byte.
            if (fnc == 6)
            {
                if (action == Actions.PT_P_TRANSPARANT)
                {
                    return 6;
                }
                else if (action == Actions.A_CUSTOM_PT_P_TRANSPARANT)
                {
                    return 7;
                }
                else if (action == Actions.A_CUSTOM_PT_PL_TRANSPARANT)
                {
                    return 8;
                }
                else if (action == Actions.ROLLER_UP)
                {
                    return 11;
                }
                else if (action == Actions.A_CUSTOM_PT_ROLLER_UP)
                {
                    return 11;
                }
                else if (action == Actions.ROLLER_DOWN)
                {
                    return 15;
                }
                else if (action == Actions.A_CUSTOM_PT_ROLLER_DOWN)
                {
                    return 15;
                }
                else if (action == Actions.REVERSE_TOGGLE)
                {
                    return 16;
                }
                else if (action == Actions.A_CUSTOM_PT_PROG)
                {
                    return 234;
                }

                return (byte)action;
            }
            if (action == Actions.A_CTC_OLED)
            {
                return 104;
            }
            else if (action == Actions.A_TP_OLED_UP || action == Actions.A_TP_OLED_DWN)
            {
                // The level decides the code, not the direction. Level 112 gives 21 for both UP
                // and DWN, and any other level gives 22.
                if (lvl == 112)
                    return 21;
                else
                    return 22;
            }
            else if (action == Actions.A_OLED_MENU_BACK)
            {
                return 50;
            }
            else if (action == Actions.A_OLED_MENU_ENTER)
            {
                return 52; // A_UTILITY_ENTER_LONG;
            }
            else if (action == Actions.A_OLED_MENU_MINUS)
            {
                return 31;
            }
            // Unmapped actions are sent as their enum value cast to byte, which keeps only the low
            // 8 bits.
            return (byte)action;
        }
    }
}
