/*
 * States held in ICentralUnitService.CentalUnitState; Unavailable is the default value.
 */
namespace be.cyladex.communication.Interfaces
{
    public enum CentalUnitServiceState
    {
        Unavailable,
        Available,
        Busy,
        Idle
    }
}
