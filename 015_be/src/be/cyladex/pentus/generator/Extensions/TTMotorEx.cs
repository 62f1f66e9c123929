/*
 * Builds a MotorDescription from a TTMotorBase. It copies the address, up and down positions,
 * motor type, level indication and zero and hundred labels, and sets sun and wind protection when
 * those function sets have a device.
 */
using be.cyladex.nbtfile.doip;
using be.cyladex.nbtfile.doip.motors;

namespace be.cyladex.pentus.generator.Extensions
{
    public static class TTMotorEx
    {
        public static MotorDescription ToMotorDescription(this TTMotorBase motor)
        {
            // The hundred-side arrow is not read from the motor type. It is derived from the
            // zero-side arrow through MotorType.GetCorrespondingArrow.
            return new MotorDescription()
            {
                DeviceAddress = new DeviceAddress()
                {
                    CentralUnitNumber = motor.Address.CentralUnit,
                    ComponentType = motor.Address.mFnc,
                    Load = (ushort)motor.Load
                },
                DownPosition = (uint)motor.mPositionDown,
                UpPosition = (uint)motor.mPositionUp,
                MotorType = (uint)motor.mMotorType.TypeOfMotor,
                HasSunProtection = motor.FunctionSetSun.HasDevice(),
                HasWindProtection = motor.FunctionSetWind.HasDevice(),
                LevelIndication = (uint)motor.LevelIndication,
                ZeroArrowType = (uint)motor.mMotorType.ArrowTowardsZero,
                ZeroText = motor.mMotorType.ZeroText,
                HundredText = motor.mMotorType.HundredText,
                HundredArrowType = (uint)nbtbase.classes.MotorType.GetCorrespondingArrow(motor.mMotorType.ArrowTowardsZero)
            };
        }
    }
}
