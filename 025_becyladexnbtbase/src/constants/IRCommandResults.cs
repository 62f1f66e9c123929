/*
 * Two positional blocks: READY 1 to NO_CODE_RECORDED 3, and COM_PORT_ERROR 100 to DESCRIBED_ERROR
 * 108.
 */
namespace be.cyladex.nbtbase.constants
{
    public enum IRCommandResults
    {
		READY = 0x01,
		OK,
        NO_CODE_RECORDED,
		COM_PORT_ERROR = 100,
		COMMUNICATION_PROGRESS,
		CODE_TOO_LONG,
		NO_TDS14042_CONNECTED,
		ERROR,
		NO_CODE_SELECTED,
		COM_TIMEOUT,
		COM_EXCEPTION,
		DESCRIBED_ERROR
    }
}
