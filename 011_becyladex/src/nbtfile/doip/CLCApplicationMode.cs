/*
 * Application modes with implicit values from None = 0 to StepControlled = 3.
 */
namespace be.cyladex.nbtfile.doip
{
    public enum CLCApplicationMode
    {
        None,
        SingleArea,
        MultiArea,
        StepControlled
    }
}
