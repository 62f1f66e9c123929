/*
 * Contract with two settable flags for appending carriage return and line feed.
 */
namespace be.cyladex.nbtbase.albenor.albenor.interfaces
{
    interface ILineSupportedTester
    {
        bool AddCarriageReturn { get; set; }
        bool AddLineFeed { get; set; }
    }
}
