/*
 * Holds twelve start positions, one per kind of input interface. Other code uses them to find
 * where each kind begins in one list. Both constructors fill the same twelve properties: one takes
 * them by array position, the other by parameter.
 */
namespace be.cyladex.nbtbase.classes
{
    public class InputStartOffsets
    { //has the index of the first interface of each type in the inputInterfaces list.
    public int InpStart { get; set; }
    public int SensorStart { get; set; }
    public int AudZoneStart { get; set; }
    public int AudSourceStart { get; set; }
    public int OtherStart { get; set; }
    public int DisplayStart { get; set; }
        public int DimmerStart { get; set; }
        public int BuzzerStart { get; set; }

        public int AccessControlStart { get; set; }
        public int MotionStart { get; set; }
        public int VentilationStart { get; set; }
        public int RgbStart { get; set; }

        /// <summary>
        /// The array needs at least twelve elements in this fixed order: input, sensor, audio zone,
        /// audio source, other, display, dimmer, buzzer, access control, motion, ventilation, RGB.
        /// A shorter array throws IndexOutOfRangeException, and elements past index 11 are ignored.
        /// </summary>
        public InputStartOffsets(int[] offsets)
        {
            InpStart = offsets[0];
            SensorStart = offsets[1];
            AudZoneStart = offsets[2];
            AudSourceStart = offsets[3];
            OtherStart = offsets[4];
            DisplayStart = offsets[5];
            DimmerStart = offsets[6];
            BuzzerStart = offsets[7];
            AccessControlStart = offsets[8];
            MotionStart = offsets[9];
            VentilationStart = offsets[10];
            RgbStart = offsets[11];
        }

        /// <summary>
        /// Parameters come in the same order as the array form, with dimStart before buzzerStart,
        /// so the two constructors can be swapped without reordering values.
        /// </summary>
        public InputStartOffsets(int inpStart, int senStart, int audZoneStart,
       int audSourceStart, int otherstart, int displayStart, int dimStart, int buzzerStart, int accessControlStart, int motionStart, int ventilationStart, int rgbStart)
        {
            InpStart = inpStart;
            SensorStart = senStart;
            AudZoneStart = audZoneStart;
            AudSourceStart = audSourceStart;
            OtherStart = otherstart;
            DisplayStart = displayStart;
            BuzzerStart = buzzerStart;
            DimmerStart = dimStart;
            AccessControlStart = accessControlStart;
            MotionStart = motionStart;
            VentilationStart = ventilationStart;
            RgbStart = rgbStart;
        }

    }

}
