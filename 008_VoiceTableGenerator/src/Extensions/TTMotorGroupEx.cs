/*
 * Converts a motor group into a voice function whose motor info comes from its first motor, or is
 * null when the group has none.
 */
using System.Linq;
using be.cyladex.nbtfile.doip;


namespace VoiceTable.Generator.Extensions
{
    public static class TTMotorGroupEx
    {
        public static Function ToFunction(this TTMotorGroup device)
        {
            Function func = TTVoiceDeviceEx.ToFunction(device);
            func.MotorInfo = device.Motors?.FirstOrDefault().ToMotorInfo();
            return func;
        }
    }
}
