/*
 * Abstract screen-device base that passes name, address, room and icon through to TTScreenDevice
 * and gives each instance its own empty MotionDetectors list.
 */
using be.cyladex.nbtbase.classes;
using be.cyladex.nbtbase.constants;
using be.cyladex.nbtfile.doip.Extensions;
using be.cyladex.resources.NBTRes;
using be.cyladex.resources.Resources;

namespace be.cyladex.nbtfile.doip
{
    public abstract class TTParentDevice : TTScreenDevice
    {
        public TTDeviceList<int, TTMotionDetector>  MotionDetectors = new TTDeviceList<int, TTMotionDetector>();

        protected TTParentDevice(string name, TTAdres adres, int room, int icon) : base(name, adres, room, icon)
        {
        }
    }
}
