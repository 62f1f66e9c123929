/*
 * Converts a motor group record into a Function entry. It uses the same address, name, category
 * and visibility rule as fans, and adds motor details from the group.
 */
using System.Linq;
using be.cyladex.nbtbase.constants;
using be.cyladex.nbtfile.doip;

namespace OpusTable.Generator.Extensions
{
    public static class TTMotorGroupEx
    {
        public static Function ToFunction(this TTMotorGroup device)
        {
            var icon = (Icons)device.Icon;
            // Only the first motor in the list supplies MotorInfo, and a null Motors list leaves
            // MotorInfo null.
            return new Function
            {
                Central = device.Centrale,
                FunctionType = device.Fnc,
                Load = device.Load,
                Category = icon,
                Name = device.Name,
                IsSubscribable = true,
                IsVisible = !(icon == Icons.cgrphmdcont || icon == Icons.cgrphmdcontbi || icon == Icons.consigne || icon == Icons.cgrpconslum),
                MotorInfo = device.Motors == null ? null : device.Motors.FirstOrDefault().ToMotorInfo()
            };
        }
    }
}
