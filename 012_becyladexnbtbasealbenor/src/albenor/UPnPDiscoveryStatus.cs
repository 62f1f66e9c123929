/*
 * Names the three stages of a discovery run: initial, searching, complete.
 */
namespace be.cyladex.nbtbase.albenor.albenor
{
    public enum UPnPDiscoveryStatus
    {
        INIT,
        SEARCHING,
        SEARCH_COMPLETE
    }
}
