/*
 * Fan control kinds with explicit codes: 101 to 103, 120, 121.
 */
namespace be.cyladex.nbtbase.constants
{
    public enum FanControlType {

        TDS13522 = 101,
        AC_MOTOR_OR = 102,
        ELECTRONIC_CONTROL_AND = 103,
        FCU_2PIPE = 120,
        FCU_4PIPE = 121
    }
}
