/*
 * Turns motor devices into voice functions and maps each motor type to a fixed set of voice
 * settings. ToFunction builds the common function fields through TTVoiceDeviceEx.ToFunction, then
 * attaches the MotorInfo from ToMotorInfo. ToMotorInfo is a lookup by motor type: every listed
 * type yields a voice category, an open direction and invert and rotation flags, all as strings,
 * while a null device or an unlisted type yields null.
 */
using be.cyladex.nbtbase.classes;
using be.cyladex.nbtfile.doip.motors;

namespace VoiceTable.Generator.Extensions
{
    public static class TTMotorEx
    {
        /// <summary>
        /// Because ToMotorInfo can return null, the returned Function can carry a null MotorInfo.
        /// </summary>
        public static Function ToFunction(this TTMotorBase device)
        {
            Function func = TTVoiceDeviceEx.ToFunction(device);
            func.MotorInfo = device.ToMotorInfo();
            return func;
        }

        public static MotorInfo ToMotorInfo(this TTMotorBase device)
        {
            // Returning before the switch keeps mMotorType from being read on null; this also
            // covers an empty motor list in TTMotorGroupEx, where FirstOrDefault yields null.
            if (device == null)
            {
                return null;
            }

            // Example: a WOOGA_SHUTTER_LEFT motor gives voiceType SHUTTER, openDirection LEFT,
            // invert "true" and rotation "true".
            switch (device.mMotorType.TypeOfMotor)
            {
                case MotorType.MotorTypes.ELV_BLIND:
                    // cyladexType holds the numeric enum value as text; the ?? "" fallback is
                    // never taken, because int.ToString never returns null.
                    return new MotorInfo { cyladexType = ((int)device.mMotorType.TypeOfMotor).ToString() ?? "", voiceType = "BLINDS", openDirection = "UP", invert = "true", rotation = "false" };
                case MotorType.MotorTypes.WOOGA_BLIND:
                    return new MotorInfo { cyladexType = ((int)device.mMotorType.TypeOfMotor).ToString() ?? "", voiceType = "BLINDS", openDirection = "UP", invert = "true", rotation = "false" };
                case MotorType.MotorTypes.BACK_CURTAIN_LEFT:
                    return new MotorInfo { cyladexType = ((int)device.mMotorType.TypeOfMotor).ToString() ?? "", voiceType = "CURTAIN", openDirection = "LEFT", invert = "true", rotation = "false" };
                case MotorType.MotorTypes.BACK_CURTAIN_RIGHT:
                    return new MotorInfo { cyladexType = ((int)device.mMotorType.TypeOfMotor).ToString() ?? "", voiceType = "CURTAIN", openDirection = "RIGHT", invert = "true", rotation = "false" };
                case MotorType.MotorTypes.BACK_CURTAIN_BOTH:
                    // Motors that open both ways list both directions in one comma-separated
                    // string, "LEFT,RIGHT".
                    return new MotorInfo { cyladexType = ((int)device.mMotorType.TypeOfMotor).ToString() ?? "", voiceType = "CURTAIN", openDirection = "LEFT,RIGHT", invert = "true", rotation = "false" };
                // The flags are the strings "true" and "false", not booleans; rotation is "true"
                // only for ELV_SHUTTER and the three WOOGA_SHUTTER types, and invert is "false"
                // only for the garage, gate and Velux window types.
                case MotorType.MotorTypes.ELV_SHUTTER:
                    return new MotorInfo { cyladexType = ((int)device.mMotorType.TypeOfMotor).ToString() ?? "", voiceType = "SHUTTER", openDirection = "UP", invert = "true", rotation = "true" };
                case MotorType.MotorTypes.WOOGA_SHUTTER_LEFT:
                    return new MotorInfo { cyladexType = ((int)device.mMotorType.TypeOfMotor).ToString() ?? "", voiceType = "SHUTTER", openDirection = "LEFT", invert = "true", rotation = "true" };
                case MotorType.MotorTypes.WOOGA_SHUTTER_RIGHT:
                    return new MotorInfo { cyladexType = ((int)device.mMotorType.TypeOfMotor).ToString() ?? "", voiceType = "SHUTTER", openDirection = "RIGHT", invert = "true", rotation = "true" };
                case MotorType.MotorTypes.WOOGA_SHUTTER_BOTH:
                    return new MotorInfo { cyladexType = ((int)device.mMotorType.TypeOfMotor).ToString() ?? "", voiceType = "SHUTTER", openDirection = "LEFT,RIGHT", invert = "true", rotation = "true" };
                case MotorType.MotorTypes.SHUTTER_ROTATING:
                    return new MotorInfo { cyladexType = ((int)device.mMotorType.TypeOfMotor).ToString() ?? "", voiceType = "SHUTTER", openDirection = "UP", invert = "true", rotation = "false" };
                case MotorType.MotorTypes.SHUTTER_MONO:
                    return new MotorInfo { cyladexType = ((int)device.mMotorType.TypeOfMotor).ToString() ?? "", voiceType = "SHUTTER", openDirection = "UP", invert = "true", rotation = "false" };
                case MotorType.MotorTypes.GARAGE_DOOR:
                    // Garage doors, GATE_ONE_MOTOR_BOTH, double-motor gates and both Bijster types
                    // get a null openDirection instead of a direction string.
                    return new MotorInfo { cyladexType = ((int)device.mMotorType.TypeOfMotor).ToString() ?? "", voiceType = "GARAGE", openDirection = null, invert = "false", rotation = "false" };
                case MotorType.MotorTypes.GATE_ONE_MOTOR_LEFT:
                    return new MotorInfo { cyladexType = ((int)device.mMotorType.TypeOfMotor).ToString() ?? "", voiceType = "GATE", openDirection = "LEFT", invert = "false", rotation = "false" };
                case MotorType.MotorTypes.GATE_ONE_MOTOR_RIGHT:
                    return new MotorInfo { cyladexType = ((int)device.mMotorType.TypeOfMotor).ToString() ?? "", voiceType = "GATE", openDirection = "RIGHT", invert = "false", rotation = "false" };
                case MotorType.MotorTypes.GATE_ONE_MOTOR_BOTH:
                    return new MotorInfo { cyladexType = ((int)device.mMotorType.TypeOfMotor).ToString() ?? "", voiceType = "GATE", openDirection = null, invert = "false", rotation = "false" };
                case MotorType.MotorTypes.GATE_DOUBLE_MOTOR_BOTH_CLOSE:
                    return new MotorInfo { cyladexType = ((int)device.mMotorType.TypeOfMotor).ToString() ?? "", voiceType = "GATE", openDirection = null, invert = "false", rotation = "false" };
                case MotorType.MotorTypes.ZIP_SCREEN:
                    return new MotorInfo { cyladexType = ((int)device.mMotorType.TypeOfMotor).ToString() ?? "", voiceType = "AWNING", openDirection = "OUT", invert = "true", rotation = "false" };
                case MotorType.MotorTypes.BIJSTER_BLIND:
                    return new MotorInfo { cyladexType = ((int)device.mMotorType.TypeOfMotor).ToString() ?? "", voiceType = "BLINDS", openDirection = null, invert = "true", rotation = "false" };
                case MotorType.MotorTypes.BIJSTER_SHUTTER:
                    return new MotorInfo { cyladexType = ((int)device.mMotorType.TypeOfMotor).ToString() ?? "", voiceType = "BLINDS", openDirection = null, invert = "true", rotation = "false" };
                case MotorType.MotorTypes.VELUX_WINDOW:
                    return new MotorInfo { cyladexType = ((int)device.mMotorType.TypeOfMotor).ToString() ?? "", voiceType = "WINDOW", openDirection = "OUT", invert = "false", rotation = "false" };
                // Any motor type not listed above gets a null MotorInfo, the same as a null
                // device.
                default:
                    return null;
            }

        }


    }
}
