/*
 * Maps a screen device onto a new Function, and lets a Function be adjusted inline through an
 * action and then returned for chaining.
 */
using be.cyladex.nbtbase.constants;
using be.cyladex.nbtfile.doip;
using System;

namespace OpusTable.Generator.Extensions
{
    public static class TTSreenDeviceEx
    {
        public static Function ToFunction(this TTScreenDevice device)
        {
            // Kept so the visibility rule can test it: RGB, RGBW, RELAY and PUSHBUTTON icons give
            // a hidden function.
            Icons i = (Icons) device.Icon;
            return new Function()
            {
                Central = device.Centrale,
                FunctionType = device.Fnc,
                Load = device.Load,
                Category = (Icons)device.Icon,
                Name = device.Name,
                IsSubscribable = true,
                IsVisible = !(i == Icons.RGB || i == Icons.RGBW || i == Icons.RELAY || i == Icons.PUSHBUTTON)
            };
        }
        public static Function DoTransform(this Function device, Action<Function> action)
        {
            // The action edits this same instance, which is then returned.
            action(device);
            return device;
        }
    }
}
