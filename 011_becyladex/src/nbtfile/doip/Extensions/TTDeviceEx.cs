/*
 * Derives display facts for a TTDevice: whether it is active, its colour temperature range, and
 * whether it is internal. It also picks a view, a level filter and a default icon. Most choices
 * switch on the device's Fnc code and sometimes on an index supplied by the caller. When no case
 * matches, a neutral value is returned (Views.NONE, LevelFilters.None, or the given icon). The
 * colour temperature methods throw for types they do not handle. Icons come from attributes on
 * enum values, on types, or on TTAdresses properties, read through reflection.
 */
using be.cyladex.nbtbase.Attributes;
using be.cyladex.nbtbase.classes;
using be.cyladex.nbtbase.constants;
using be.cyladex.nbtbase.Extensions;
using be.cyladex.nbtfile.doip.motors;
using System;
using System.Linq;
using System.Reflection;

namespace be.cyladex.nbtfile.doip.Extensions
{
    public static class TTDeviceEx
    {
        public static bool IsDeviceActive(this TTDevice device)
        {
            // The name check ignores case, so "none", "None" and "NONE" all mark the device as
            // inactive.
            return !String.IsNullOrEmpty(device.Name) && device.Name.ToUpper() != "NONE";
        }

        public static short GetStartTemperatureColor(this TTDevice device)
        {
            if (device is TTCDimmerBase)
            {
                return ((TTCDimmerBase)(device)).GetWarmWhiteKelvin();
            }
            else if (device is TTTCDimmerGroup)
            {
                // A group reports the highest warm value among its members and, in the stop
                // method, the lowest cold value. If each member's warm value is below its cold
                // value, this is the range every member can reach. An empty group makes Max or Min
                // throw InvalidOperationException.
                return ((TTTCDimmerGroup)(device)).TcDimmers.Select(x => x.GetWarmWhiteKelvin()).Max();
            }
            else
            {
                throw new NotImplementedException();
            }
        }

        public static short GetStopTemperatureColor(this TTDevice device)
        {
            if (device is TTCDimmerBase)
            {
                return ((TTCDimmerBase)(device)).GetColdWhiteKelvin();
            }
            else if (device is TTTCDimmerGroup)
            {
                return ((TTTCDimmerGroup)(device)).TcDimmers.Select(x => x.GetColdWhiteKelvin()).Min();
            }
            else
            {
                throw new NotImplementedException();
            }
        }

        public static bool IsInternal(this TTDevice device)
        {
            // Only local moods and clock tables can be internal; every other device type is
            // treated as external.
            if (device is TTLocalMood)
            {
                return ((TTLocalMood)(device)).IsInternalLocalMood();
            }
            else if (device is TTClockTable)
            {
                return ((TTClockTable)(device)).IsInternalClockTable();
            }
            return false;
        }

        public static Views GetView(this TTDevice device, int mParentIndex)
        {
            var mView = Views.NONE;
            // Fnc codes not listed here, and index values not covered inside a case, leave the
            // view as NONE. For example, Fnc 4 with index 2 gives CURTAIN, but with index 5 it
            // gives NONE.
            switch (device.Fnc)
            {
                case 28:
                case 52:
                    mView = Views.DIMMER;
                    break;
                case 100:
                    mView = Views.DIMMER;
                    break;
                case 252:
                    mView = Views.FANSPEED;
                    break;
                case 8:
                    // The cast assumes every device with Fnc 8 is a TTLocalMood; any other type
                    // throws InvalidCastException here.
                    if (((TTLocalMood)device).Toggle)
                    {
                        mView = Views.CURTAIN;
                    }
                    else
                    {
                        mView = Views.FANSPEED;
                    }
                    break;
                case 23:
                    mView = Views.LED_C;
                    break;
                case 103:
                    mView = Views.LED_C;
                    break;
                case 4:
                case 12:
                    if (mParentIndex == 1 || mParentIndex == 2)
                    {
                        mView = Views.CURTAIN;
                    }
                    else if (mParentIndex == 0 || mParentIndex == 3)
                    {
                        mView = Views.LED_C;
                    }
                    break;
                case 3:
                    // Unlike cases 4, 12 and 25, only indexes 0 and 1 are mapped here.
                    if (mParentIndex == 1)
                    {
                        mView = Views.CURTAIN;
                    }
                    if (mParentIndex == 0)
                    {
                        mView = Views.LED_C;
                    }
                    break;
                case 25:
                    if (mParentIndex == 1 || mParentIndex == 2)
                    {
                        mView = Views.CURTAIN;
                    }
                    else if (mParentIndex == 0 || mParentIndex == 3)
                    {
                        mView = Views.LED_C;
                    }
                    break;
                case 60:
                    mView = Views.LED_C;
                    break;
                case 5:
                case 7:
                case 9:
                case 11:
                case 20:
                case 118:
                    mView = Views.CURTAIN;
                    break;
                case 6:
                    mView = mParentIndex == 0 ? Views.CURTAIN : Views.LED_C;
                    break;
                case 10:
                case 19:
                case 22:
                case 69:
                    mView = Views.FANSPEED;
                    break;
            }
            return mView;
        }

        public static LevelFilters GetLevelFilter(this TTDevice device, int fncSetInex)
        {
            var mFilter = LevelFilters.None;
            switch (device.Fnc)
            {
                case 7:
                    // Fnc 7 is filtered only at index 1, while Fnc 6 and 11 are filtered at every
                    // index.
                    mFilter = (fncSetInex == 1 ? LevelFilters.MOOD : LevelFilters.None);
                    break;
                case 6:
                case 11:
                    mFilter = LevelFilters.MOOD;
                    break;
            }
            return mFilter;
        }

        public static string GetDefaultIconName(this TTDevice device)
        {
            // Gives an empty string when the chosen icon has no DefaultIconName attribute.
            return device.GetDefaultIcon().GetEnumAttribute<DefaultIconNameAttribute>()?.Name ?? "";
        }

        public static DefaultIcon GetDefaultIcon(this TTDevice device, DefaultIcon defaultIcon = DefaultIcon.NONE)
        {
            var mIcon = defaultIcon;
            // The defaultIcon argument only survives when no case replaces it. Cases 6 and 19, and
            // case 14 when a property matches, fall back to NONE rather than to the argument. Case
            // 32 always returns NONE.
            switch (device.Fnc)
            {
                case 6:
                    mIcon = ((TTMotorBase)device).mMotorType.TypeOfMotor.GetEnumAttribute<DefaultIconAttribute>()?.DefaultIcon ?? DefaultIcon.NONE;
                    break;
                case 19:
                    mIcon = ((TTFan)device).GetType().GetCustomAttributes(true).OfType<DefaultIconAttribute>().FirstOrDefault()?.DefaultIcon ?? DefaultIcon.NONE;
                    break;
                case 32:
                    return DefaultIcon.NONE;
                case 14:
                    // Searches the public properties of TTAdresses for the first TTAdres value
                    // equal to the device address, then reads the icon attribute declared on that
                    // property.
                    var mPropertyInfo = typeof(TTAdresses).GetProperties().Where(x =>
                    {
                        var mTTAdres = x.GetValue(typeof(TTAdresses)) as TTAdres;
                        return mTTAdres != null && mTTAdres.Equals(device.Address);
                    }).FirstOrDefault();
                    if (mPropertyInfo != default(PropertyInfo))
                    {
                        mIcon = mPropertyInfo.GetCustomAttributes(true).OfType<DefaultIconAttribute>().FirstOrDefault()?.DefaultIcon ?? DefaultIcon.NONE;
                    }
                    break;
                default:
                    if (device is TTScreenDevice)
                    {
                        // A category of Icons.NONE leaves the passed-in default in place.
                        var mIcons = (Icons)((TTScreenDevice)(device)).GetCategory();
                        if (mIcons != Icons.NONE)
                        {
                            mIcon = mIcons.GetEnumAttribute<DefaultIconAttribute>()?.DefaultIcon ?? DefaultIcon.NONE;
                        }
                    }
                    break;
            }
            return mIcon;
        }
    }
}
