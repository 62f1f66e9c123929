/*
 * Enumerates the discovery states, declared from idle and start through DTR handling, address
 * search, short-address programming and info retrieval to stop.
 */
namespace be.cyladex.DaliConfigurator
{
    public enum discovery_state
    {
        DISCOVERY_IDLE,
        DISCOVERY_START,
        DISCOVERY_TERMINATE,
        DISCOVERY_INITIALISE,
        DISCOVERY_RESET_DTR,
        DISCOVERY_STORE_DTR_AS_SHORT_ADDRESS,
        DISCOVERY_REMOVE_FROM_GROUP,
        DISCOVERY_SEARCH_ADDR,
        DISCOVERY_PROGRAM_SHORT_ADDRESS,
        DISCOVERY_GET_INFO,
        DISCOVERY_STOP,
    }
}
