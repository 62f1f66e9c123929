/*
 * Availability held in ITdsCentralUnitService.TdsCentalUnitState; UnAvailable is the default.
 */
namespace be.cyladex.communication.Interfaces
{
    public enum TdsCentalUnitState
    {
        UnAvailable,
        Available
    }
}
