/*
 * Converts a TTScreenDevice into a new Function, copying its central, function type, load and name
 * across.
 */
using be.cyladex.nbtfile.doip;
namespace VoiceTable.Generator.Extensions
{
    public static class TTVoiceDeviceEx
    {
        public static Function ToFunction(this TTScreenDevice device)
        {
            // The icon becomes the Category, the only field that is cast rather than copied as is.
            var i = (be.cyladex.nbtbase.constants.Icons)device.Icon;
            return new Function
            {
                Central = device.Centrale,
                FunctionType = device.Fnc,
                Load = device.Load,
                Category = i,
                SuggestionName = device.Name
            };
        }
    }
}
