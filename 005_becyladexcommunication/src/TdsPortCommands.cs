/*
 * Command codes with explicit values, listed out of numeric order and with gaps: KeepAlive 11
 * follows ExtendedOutputReport 16, and the largest is 134. Casting an unlisted number such as 10
 * gives a value with no name.
 */
namespace be.cyladex.communication
{
    public enum TdsPortCommands
    {
        CCTRLM = 0,
        FunctionLog = 3,
        CCTWRF = 4,
        ActiveInterfaceTest = 5,
        GetExtendedLoadLevel = 6,
        SetExtendedLoadLevel = 7,
        CCTORP = 8,
        FunctionGroupGet = 9,
        ExtendedOutputReport = 16,
        KeepAlive = 11,
        LogLine = 12,
        LicenseRequest = 13,
        LicenseResult = 14,
        CCTSD = 17,
        InterfaceUpgrade = 18,
        InterfaceMessage = 22,
        CloudConnectionStatus = 23,
        InterfaceInfoListResult = 24,
        AccessLog = 25,
        SubscribeInterface = 32,
        InterfaceRawMessage = 33,
        InterfaceMemoryProgressReport = 134
    }
}
