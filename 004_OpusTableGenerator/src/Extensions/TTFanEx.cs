/*
 * Converts a fan record into a Function entry. It copies the address fields, name and icon
 * category, and records the supported speeds as an integer mode.
 */
using be.cyladex.nbtbase.constants;
using be.cyladex.nbtfile.doip;

namespace OpusTable.Generator.Extensions
{
    public static class TTFanEx
    {
        public static Function ToFunction(this TTFan device)
        {
            var icon = (Icons)device.Icon;
            // Fans are always subscribable, and they are hidden only when the icon is one of the
            // four listed values.
            return new Function
            {
                Central = device.Centrale,
                FunctionType = device.Fnc,
                Load = device.Load,
                Category = icon,
                Name = device.Name,
                IsSubscribable = true,
                Fan = new FanInfo
                {
                    SpeedMode = (int)device.SupportedFanSpeeds
                },
                IsVisible = !(icon == Icons.cgrphmdcont || icon == Icons.cgrphmdcontbi || icon == Icons.consigne || icon == Icons.cgrpconslum)
            };
        }
    }
}
