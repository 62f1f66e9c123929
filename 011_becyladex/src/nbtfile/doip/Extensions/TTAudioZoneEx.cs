/*
 * Finds the serial device in an IR table that serves an audio zone, and derives the zone's link
 * type from that device's serial type.
 */
using System;
using System.Linq;

using be.cyladex.nbtbase.classes;
using be.cyladex.nbtfile.doip.interfaces;
using be.cyladex.irtable.irtable;
using be.cyladex.irtable.irtable.serialtype;
using be.cyladex.nbtbase.doip.interfaces;
using be.cyladex.nbtbase.doip.interfaces.audio;

namespace be.cyladex.nbtfile.doip.Extensions
{
    public static class TTAudioZoneEx
    {
        public static ZoneLinkType GetLinkType(this TTAudioZone audioZone, DoipTable doip)
        {
            // The direct cast lets null through, which gives NONE; a type that is not an amplifier
            // also gives NONE.
            var type = (SerialTypeAV)SerialLibrary.GetSerialTypeForDevice(audioZone.GetSerialDeviceForAudioZone(doip));
            if (type == null)
            {
                return ZoneLinkType.NONE;
            }
            if (type is SerialTypeAmplifier)
            {
                return ((SerialTypeAmplifier)type).GetLinkType();
            }
            return ZoneLinkType.NONE;
        }

        /// <summary>
        /// Throws for a null zone, and returns null when no owning AlbeNorInterface is found.
        /// Otherwise it returns the first device on any IR output whose mZones holds the zone's
        /// hash code.
        /// </summary>
        public static TTSerialDevice GetSerialDeviceForAudioZone(this TTAudioZone audioZone, DoipTable doip)
        {
            if (audioZone == null)
            {
                throw new ArgumentNullException("audioZone");
            }
            var audioInput = doip.GetOwnerInterface<AlbeNorInterface>(audioZone.Address);
            if (audioInput == null)
            {
                return null;
            }
            return audioInput.Item2.IRtable.mOutputs.SelectMany(x => x.mDevices).Where(x => x.mZones.Any(y => y == audioZone.GetHashCode())).FirstOrDefault();

        }
    }
}
