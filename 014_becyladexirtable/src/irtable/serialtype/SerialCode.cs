/*
 * Declares a delegate that takes no arguments and returns nothing, and an enumeration of zone link
 * kinds whose zero value is NONE.
 */
using System.Windows.Forms;
using be.cyladex.irtable.irtable.convertors;

namespace be.cyladex.irtable.irtable.serialtype
{
    public delegate void Serial_Code_Written_Handler();

    public enum ZoneLinkType
    {
        NONE = 0,
        NUVO_PX = 1,
        DENON_HEOS = 2,
        SONOS = 3,
        BOSE = 4,
        /// <summary>
        /// From this value on, the numbers no longer match DedicatedDriver, where 5 is CP.
        /// </summary>
        LINKPLAY = 5,
        MULTI_ZONE = 6
    }
}
