using be.cyladex.nbtbase.constants;

namespace be.cyladex.nbtbase.usercontrols
{
    /// <summary>
    /// Parent function codes (mParentFnc) by which the function selector narrows its sensor and
    /// fan coil lists. The fan coil, thermostat, other-device and buzzer codes are those of
    /// Functions; no file gives the others, so they take numbers above a byte, which no parent
    /// function code can match.
    /// </summary>
    public static class UnitFunctions
    {
        public const int FanCoil = (int)Functions.FanCoil;
        public const int Thermostat = (int)Functions.Thermostat;
        public const int OtherDevice = (int)Functions.OtherDevice;
        public const int Buzzer = (int)Functions.Buzzer;
        public const int InputInterface = 0x100;
        public const int BufferTank = 0x101;
        public const int AutomaticShutdown = 0x102;
        public const int EnergyCoolingOffset = 0x103;
        public const int Maintenance = 0x104;
    }
}
