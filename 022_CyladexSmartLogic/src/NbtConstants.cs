using be.cyladex.nbtbase.constants;

namespace Cyladex.SmartLogic
{
    /// <summary>
    /// Function codes of the two-function editors (FormTwoFnc), as the function lists pass them.
    /// </summary>
    public class NbtConstants{
        public const int FNC_TRANSPARENT = (int)Functions.TRANS;
        public const int FNC_MOTION_DETECTOR = (int)Functions.MTN;
        public const int FNC_TIMED = (int)Functions.TIMFNC;
        public const int FNC_FAN = (int)Functions.FANFNC;
        public const int FNC_IFELSE = (int)Functions.IF_ELSE;
        public const int FNC_PROCESS = (int)Functions.PROCESFNC;

        public NbtConstants(){}
    }
}
