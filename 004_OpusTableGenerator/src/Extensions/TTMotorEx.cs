/*
 * Maps a motor to an Opus Function that uses the motor's icon as its category and carries a
 * MotorInfo with the end texts, arrows, up and down positions and level indication.
 */
using be.cyladex.nbtfile.doip.motors;
using be.cyladex.nbtbase.constants;

namespace OpusTable.Generator.Extensions
{
    public static class TTMotorEx
    {
        public static Function ToFunction(
                this TTMotorBase device
        )
        {
            // The raw Icon value is cast to Icons once and used for both Category and the
            // visibility test.
            var icon = (Icons)device.Icon;
            // A motor shown as a blind, rollup, louvre or awning is marked not visible, and any
            // other icon keeps the function visible.
            return new Function
            {
                Central = device.Centrale,
                FunctionType = device.Fnc,
                Load = device.Load,
                Category = icon,
                Name = device.Name,
                IsSubscribable = true,
                IsVisible = !(
                    icon==Icons.BLIND || 
                    icon == Icons.ROLLUP ||
                    icon == Icons.LOUVRE ||
                    icon == Icons.AWNING
                ),
                MotorInfo = device.ToMotorInfo()
            };
        }

        public static MotorInfo ToMotorInfo(
                this TTMotorBase device
        )
        {
            // A null motor gives a null MotorInfo instead of throwing.
            if (!(device is object))
            {
                return null;
            }
            // The hundred-side arrow comes from the arrow that corresponds to ArrowTowardsZero, so
            // both ends are derived from one setting.
            return new MotorInfo
            {
                ZeroText = device.mMotorType.ZeroText,
                HundredText = device.mMotorType.HundredText,
                ZeroArrow = device.GetArrowForScreen(device.mMotorType.ArrowTowardsZero),
                HundredArrow = device.GetArrowForScreen(be.cyladex.nbtbase.classes.MotorType.GetCorrespondingArrow(device.mMotorType.ArrowTowardsZero)),
                UpPosition = device.mPositionUp,
                DownPosition = device.mPositionDown,
                PositionIndication = (int)device.LevelIndication
            };
        }
    }
}
