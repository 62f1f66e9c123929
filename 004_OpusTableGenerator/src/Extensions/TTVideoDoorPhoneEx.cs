/*
 * Converts a video door phone record into a visible Function entry that is not subscribable,
 * tagging it with the device id the caller passes in.
 */
using be.cyladex.nbtfile.doip;

namespace OpusTable.Generator.Extensions
{
    public static class TTVideoDoorPhoneEx
    {
        public static Function ToFunction(this TTVideoDoorPhone video, int id)
        {
            return new Function
            {
                Central = video.Centrale,
                FunctionType = video.Fnc,
                Load = video.Load,
                Category = (be.cyladex.nbtbase.constants.Icons)video.Icon,
                Name = video.Name,
                IsVisible = true,
                DeviceId = id,
                IsSubscribable = false
            };
        }
    }
}
