/*
 * Log levels taken by ICentralUnitService.OverruleLogLevel, least detail first.
 */
namespace be.cyladex.communication.Interfaces
{
    public enum OverruleLogLevel
    {
        info,
        debug,
        trace
    }
}
