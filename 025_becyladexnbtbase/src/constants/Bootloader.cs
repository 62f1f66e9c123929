/*
 * Lists boot steps 1 to 7 and result codes 0 and 91 to 93; BOOT_NONE and BOOT_RES_ALLOK share 0.
 */
namespace be.cyladex.nbtbase.constants
{
    public enum Bootloader
    {
        BOOT_NONE = 0,
        BOOT_REQUEST = 1,
        BOOT_INFO,
        BOOT_ERASE,
        BOOT_DATA,
        BOOT_PACKETACK,
        BOOT_VERIFY,
        BOOT_FINISH,

        BOOT_RES_ALLOK = 0,
        BOOT_RES_WRONGCHSUM = 91,
        BOOT_RES_WRONGSIZE,
        BOOT_RES_DATASIZE
    }
}
