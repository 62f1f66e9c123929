/*
 * Fixes an analog interface to the IF_NTSP kind with two sensors, its own picture and its own
 * default name. Sensors are stored in swapped slots, so index 0 goes to slot 1 and index 1 to slot
 * 0.
 */
using be.cyladex.nbtbase.classes;
using be.cyladex.nbtbase.constants;
using be.cyladex.nbtbase.doip;
using System.Drawing;
using System.Resources;
using System.Text;

namespace be.cyladex.nbtfile.doip.interfaces
{
    class AnalogPicosInputInterface : AnalogInputInterface
    {
        #region Constructors
        internal AnalogPicosInputInterface(bool fillDefaults,BusAdres ba, InputStartOffsets offsets = null)
            : base((int)Interfaces.IF_NTSP, ba, fillDefaults, offsets)
        {
        }

        #endregion Constructors

        #region Methods

        protected override void InitializeCounts()
        {
            // This matches the two sensors the base assigns to IF_NTSP.
            SensCount = 2;
        }

        public override Image GetImage(ResourceManager RsmPic)
        {
            return (Image)RsmPic.GetObject("TDS10009O4");
        }

        protected override string GetInterfaceDefaultName(ResourceManager RsmInt)
        {
            return RsmInt.GetString("TDS10009IA");
        }

        internal override void WriteAnaInputs(be.cyladex.nbtbase.classes.NbtStreamWriter stwr, DoipTable table)
        {
            for (int i = 0; i < this.Sensors.Count; i++)
            {
            }
        }

        internal override void AddSensorForIndex(TTSensor sensor, int index)
        {
            // The index is swapped before the base stores the sensor.
            base.AddSensorForIndex(sensor, GetReversedIndex(index));
        }

        private int GetReversedIndex(int index)
        {
            // 0 maps to 1, and any other index maps to 0, including 1 and out-of-range values such
            // as 5.
            if (index == 0)
            {
                return 1;
            }
            else
            {
                return 0;
            }
        }
        #endregion Methods
    }
}
