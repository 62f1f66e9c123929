/*
 * A motor type whose constructors pass every argument straight to TTMotor. Its own code overrides
 * three things: it refuses runtime adjustment, it reports a slat or plain primary motor ID
 * according to its motor type, and it clones itself through the full constructor using the current
 * settings.
 */
using be.cyladex.nbtbase.classes;
using be.cyladex.nbtbase.constants;
using be.cyladex.nbtfile.interfaces;

namespace be.cyladex.nbtfile.doip.motors
{
    public class Motor13524 : TTMotor
    {
        public Motor13524(string name, byte fnc, byte centralUnit, short nr)
            : base(name, fnc, centralUnit, nr)
        {
        }

        public Motor13524(byte centralUnit, short nr, bool PositionEnabled)
            : base(centralUnit, nr, PositionEnabled)
        {
        }

        public Motor13524(string name, int icon, int room, byte centrale, short load, int power, int pulsetime, int runtime)
            :base(name, icon, room, centrale, load, power, pulsetime, runtime)
        {
        }

        /// <summary>
        /// The full form, which Clone relies on; arguments must keep this order.
        /// </summary>
        public Motor13524(string name, int icon, int room, byte centrale, short load, int power, MotorType motorType, int pulsetime, int runtimeUp, int runtimeDown, bool invertDirection, bool autoAdjustRuntimes, MotorLevelIndicationTypes levelIndication, int correctionZero, int correctionHundred, TTFncSet functionSetSun, int positionSun, int actionDelay, int minimumHoldTimeSun, TTFncSet functionSetWind, int positionWind, int minimumHoldTimeWind, TTFncSet limitSwitchZero, TTFncSet limitSwitchHundred, int positionUp, int positionDown)
            : base(name, icon, room, centrale, load, power, motorType, pulsetime, runtimeUp, runtimeDown, invertDirection, autoAdjustRuntimes, levelIndication, correctionZero, correctionHundred, functionSetSun, positionSun, actionDelay, minimumHoldTimeSun, functionSetWind, positionWind, minimumHoldTimeWind, limitSwitchZero, limitSwitchHundred, positionUp, positionDown)
        {}

        public Motor13524()
        {}

        /// <summary>
        /// Fixed false whatever AutoAdjustRunTimes holds; Clone still carries that setting over.
        /// </summary>
        public override bool CanAdjustRuntimes
        {
            get { return false; }
        }

        public override MotorFunctionTypes getMotorFunctionType()
        {
            // HasSlats on the motor type picks the slat ID; otherwise the plain primary ID is
            // used.
            return mMotorType.HasSlats ? MotorFunctionTypes.PRIMARY_MOTOR_ID_SLAT : MotorFunctionTypes.PRIMARY_MOTOR_ID;
        }

        public override object Clone()
        {
            // The current TotalSlatTime goes in the pulsetime position and the name is copied. The
            // sun, wind and limit switch function sets are handed over as they are, with no Clone
            // call here.
            return new Motor13524(string.Copy(Name), Icon, Room, Centrale, Load, mPower, mMotorType, TotalSlatTime, RuntimeUp, RuntimeDown, InvertDirection, AutoAdjustRunTimes, LevelIndication, CorrectionZero, CorrectionHundred, FunctionSetSun, PositionSun, ActionDelay, MinimumHoldTimeSun, FunctionSetWind, PositionWind, MinimumHoldTimeWind, LimitSwitchZero, LimitSwitchHundred, mPositionUp, mPositionDown);
        }

       
    }
}
