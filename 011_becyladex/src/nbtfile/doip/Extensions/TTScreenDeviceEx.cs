/*
 * Decides whether a screen device, sensor, audio zone or video door phone should appear in the
 * user interface. Each check returns false as soon as a required room, name or non-zero icon is
 * missing.
 */
using be.cyladex.nbtbase.Attributes;
using be.cyladex.nbtbase.classes;
using be.cyladex.nbtbase.constants;
using be.cyladex.nbtbase.Extensions;
using System;
using System.Linq;

namespace be.cyladex.nbtfile.doip.Extensions
{
    public static class TTScreenDeviceEx
    {
        public static bool IsUIEnabled(this TTScreenDevice device)
        {
            // Only a TTMultiRoomScreenDevice may have Room set to -1; a Room of 0 still excludes
            // every screen device below.
            if (!(device is TTMultiRoomScreenDevice))
            {
                if (device.Room == -1)
                {
                    return false;
                }
            }

            if (String.IsNullOrEmpty(device.Name))
            {
                return false;
            }

            if (device.Icon == 0)
            {
                return false;
            }

            if (device.Room == 0)
            {
                return false;
            }
            return true;
        }

        public static bool IsUIEnabled(this TTSensor sensor)
        {
            // Room is a sequence here, so a sensor needs at least one room entry.
            if (sensor.Room.Count() == 0)
            {
                return false;
            }

            if (String.IsNullOrEmpty(sensor.Name))
            {
                return false;
            }

            if (sensor.Icon == 0)
            {
                return false;
            }

            return true;
        }

        public static bool IsUIEnabled(this TTAudioZone audioZone)
        {
            if (audioZone.Room.Count() == 0)
            {
                return false;
            }

            if (String.IsNullOrEmpty(audioZone.Name))
            {
                return false;
            }

            if (audioZone.Icon == 0)
            {
                return false;
            }

            return true;
        }

        public static bool IsUIEnabled(this TTVideoDoorPhone video)
        {
            // The null test comes first because Any would throw on a null Room.
            if (video.Room == null)
            {
                return false;
            }

            if (!video.Room.Any())
            {
                return false;
            }

            if (String.IsNullOrEmpty(video.Name))
            {
                return false;
            }

            if (video.Icon == 0)
            {
                return false;
            }

            return true;
        }
    }
}
