/*
 * An analog interface whose kind sets its sensor count and TDS number, with one buzzer and one RGB
 * output in every case. Start offsets set only the sensor, buzzer and RGB starts.
 */
using be.cyladex.nbtbase.classes;
using be.cyladex.nbtbase.constants;
using be.cyladex.nbtbase.doip;
using be.cyladex.nbtfile.doip.buttons;
using be.cyladex.nbtfile.interfaces;

using System.Resources;
namespace be.cyladex.nbtfile.doip.interfaces {
    public class MULTI_SENSOR_Interface : AnalogInputInterface {
        protected override void InitializeCounts() {
            // TDS12266 gives 9 sensors, TDS12263 gives 5, and any other kind gives 7, which GetTDS
            // reports as 12265.
            SensCount = (int)Kind == (int)Interfaces.TDS12266 ? 9 : (int)Kind == (int)Interfaces.TDS12263 ? 5 : 7;
            BuzzerCount = 1;
            RgbCount = 1;

        }

        internal MULTI_SENSOR_Interface(int kind, BusAdres ba, bool fillDefaults
            , InputStartOffsets offsets = null)
            : base(kind, ba, fillDefaults, offsets) {
        }

        protected override void SetStartOffsets_Internal(InputStartOffsets offsets) {
            SensStart = offsets.SensorStart;
            BuzzerStart = offsets.BuzzerStart;
            RgbStart = offsets.RgbStart;
        }

        public override int GetTDS() {
            if ((int)Kind == (int)Interfaces.TDS12266) return 12266;
            if ((int)Kind == (int)Interfaces.TDS12263) return 12263;
            return 12265;
        }

    }
}
