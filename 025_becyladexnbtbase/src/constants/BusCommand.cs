/*
 * Gives each message kind its command code. Every value lies between 0x00 and 0xF3, so each fits
 * in one byte, although the enum itself is an int. The codes run in three blocks: 0x00 to 0x29,
 * with 0x1E unused; 0x86 to 0x8C; and 0xF0 to 0xF3.
 */
namespace be.cyladex.nbtbase.constants
{
    public enum BusCommand
    {
        REPORT              = 0x00,
        SWITCH_PULSE        = 0x01,
        SWITCH_PRESSED      = 0x02,
        SWITCH_RELEASED     = 0x03,
        SET_LED_STATUS      = 0x04,
        READY               = 0x05,
        ACTIVE_POWER_RATE   = 0x06,
        SPARE_2             = 0x07,
        SPARE_3             = 0x08,
        SWITCH_VERY_LONG_PRESSED = 0x09,
        BUZZER_ACTIVATE     = 0x0A,
        PROGRAMM            = 0x0B,
        STATUS_KEYS         = 0x0C,
        RESERVED_USER_CODE  = 0x0D,
        AUDIO_FUNCTION      = 0x0E,
        ANALOG_INPUT_CHANGE = 0x0F,
        RELAY_SET           = 0x10,
        MOTOR_SET           = 0x11,
        SPARE_4             = 0x12,
        FUNCTION_SET        = 0x13,
        DIMMER_SET          = 0x14,
        DIM_MANUAL          = 0x15,
        SENS_TARGET         = 0x16,
        SENS_SETTING        = 0x17,
        SPARE_5             = 0x18,
        DISPLAY_DATA        = 0x19,
        PAGE_SET            = 0x1A,
        ANALOG_TOTAL        = 0x1B,
        REGISTER_STATE      = 0x1C,
        DALI2_SET_COMMAND   = 0x1D,
        LONG_MESSAGE_PLACE_HOLDER = 0x1F,
        CLK_REPORT          = 0x20,
        CLK_SET             = 0x21,
        CHART_REPORT        = 0x22,
        FAN_SET             = 0x23,
        INTERFACE_LOG       = 0x24,
        METER_READINGS      = 0x25,
        DISPLAY_MESSAGE     = 0x26,
        LOGIN_RESULT        = 0x27,
        LOGIN               = 0x28,
        SET_RGB_LED_STATUS  = 0x29,
        /// <summary>
        /// The codes jump from 0x29 to 0x86 here, so a value from 0x2A to 0x85 cast to BusCommand
        /// has no name, and its ToString gives the bare number.
        /// </summary>
        PROGRAMM_MEMORY     = 0x86,
        DISPLAY_REPORT      = 0x87,
        ERROR_REPORT        = 0x88,
        BOOT_LOADER         = 0x89,
        EXTRA_REPORT        = 0x8A,
        PROSOFT             = 0x8B,
        REQUEST_RESPONSE    = 0x8C,
        /// <summary>
        /// From 0xF0 up, the codes sit at the top of the byte range, and 0xF3 is the largest value
        /// in the enum.
        /// </summary>
        END_OF_TRANSMISSION = 0xF0,
        GUI_COMMAND	        = 0xF1,
        EXTENDED_REPORT     = 0xF2,
        TRIGGER_KEEP_ALIVE  = 0xF3
    }
}
