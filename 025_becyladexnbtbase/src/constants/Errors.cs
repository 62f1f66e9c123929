/*
 * Numeric error codes of two kinds: bus and device errors with explicit hex values, and an OS
 * errors region numbered mostly by position.
 */
namespace be.cyladex.nbtbase.constants
{
    public enum Errors
    {
		BUS_ERR_SND_BUSY = 0x6e,
		BUS_ERR_SND_NOTFOUND = 0x6f,
		BUS_ERR_SND_BUSERROR = 0x70,
		BUS_ERR_SND_NOACK = 0x71,
		BUS_ERR_SND_WRONGACK = 0x72,
		BUS_ERR_DALI_SHORT_CIRCUIT = 0x77,
		BUS_ERR_RCV_NOCMD = 0x78,
		BUS_ERR_RCV_OTHERADDRESS = 0x79,
		BUS_ERR_RCV_DATAADDRESS = 122,
		BUS_ERR_RCV_ADDRESSDATA = 123,
		BUS_ERR_RCV_NODATA = 0x7c,
		BUS_ERR_RCV_WRONGCHSUM = 0x7d,
		BUS_ERR_SND_TOEARLY = 0x7f,
		BUS_ERR_SWBUG1 = 0x65,
		BUS_ERR_SWBUG2 = 0x66,
		BUS_ERR_SWBUG3 = 0x67,
		BUS_ERR_SWBUG4 = 0x68,
		BUS_ERR_SWBUG5 = 0x69,
		BUS_ERR_SWBUG6 = 0x6a,
		BUS_ERR_SWBUG7 = 0x6b,
		BUS_ERR_SWBUG8 = 0x6c,
		BUS_ERR_SWBUG9 = 0x6d,
		BUS_ERR_SWBUGA = 0x73,
		BUS_ERR_COMM_ERR = 0x80,
		CENTRAL_ERROR = 0x7e,
		MAX_BUS_ERROR = 0xef,
		/// <summary>
		/// DEV_ERR_CENCOMM has the same value 0x7E as CENTRAL_ERROR, so a 0x7E code converts to one
		/// enum value that both names denote, and ToString may show either name.
		/// </summary>
		DEV_ERR_CENCOMM = 0x7E,
		DEV_ERR_NODATA = 0xff,
		DEV_ERR_NOT_FOUND = 0xfe,
		DEV_ERR_ERROR = 0xfd,
		DEV_ERR_NOPOWER = 0xfc,
		DEV_ERR_NOMESS = 0xfb,
		DEV_ERR_NOLOOP = 0xfa,
		DEV_ERR_NOSLAVE = 0xf9,
		DEV_ERR_VERSION = 0xf0,
		END_OF_LIST = 0xf8, // no file gives the number: one no other member uses
		UnKnowLastOK = 0x01,


        #region OSErrors

        ERROR_NO = 0,
		ERROR_MULTIPLE = 2,
		/// <summary>
		/// From ERROR_MULTIPLE = 2 the next members count up by one, giving ERROR_DEV_CENTRAL 3
		/// through ERROR_DEV_CALIBRATE 11; inserting a name here shifts every later value.
		/// </summary>
		ERROR_DEV_CENTRAL,
		ERROR_DEV_OVERHEAT,
		ERROR_DALI_LAMP,
		ERROR_DALI_BALLATST,
		ERROR_DALI_POWER,
		ERROR_DALI_NOTFOUND,
		ERROR_DALI_BUS,
        ERROR_HVAC_ERROR,
        ERROR_DEV_CALIBRATE,

        ERROR_INTERFACE_TEMP_CECK = 130,
        /// <summary>
        /// Counts on from 130, so ERROR_INTERFACE_MISSING_COMPONENT is 136.
        /// </summary>
        ERROR_INTERFACE_OVERHEAT,
        ERROR_INTERFACE_MANUAL_OVERRIDE,
        ERROR_INTERFACE_ADC,
        ERROR_INTERFACE_VOLTAGE,
        ERROR_INTERFACE_DALI_SHORT_CIRCUITE,
        ERROR_INTERFACE_MISSING_COMPONENT,


		GENERAL_ERROR = 65535,

        #endregion OSErrors


    }
}
