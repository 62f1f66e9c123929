/*
 * Models a ventilation engine at function 18 with an air-quality sensor input, an output set, and
 * tuning values for minimum on time, maximum health and maximum fan speed. Both the sensor and the
 * output are reported as function sets, even while they still hold the default load of -1. Only
 * the output is reported as an output. Clone deep-copies the sensor, the output and every motion
 * detector, keeping each detector's key.
 */
using System.Collections.Generic;
using be.cyladex.nbtbase.classes;
using be.cyladex.nbtbase.constants;
using static be.cyladex.nbtfile.doip.TTMotionDetector;

namespace be.cyladex.nbtfile.doip
{
    public class TTVentilationEngine : TTParentDevice
    {
        public int MimumOnTime
        {
            get => _minimumOnTime;
            set => _minimumOnTime = value;
        }

        public TTFncSet Output
        {
            get => _output;
            set => _output = value;
        }

        public TTFncSet AirQualitySensor
        {
            get => _airQualitySensor;
            set => _airQualitySensor = value;
        }

        public bool IsMaximumHealth
        {
            get => _isMaximumHealth;
            set => _isMaximumHealth = value;
        }

        public FanSpeed MaximumFanSpeedDuringSpeed
        {
            get => _maximumFanSpeedDuringSpeed;
            set => _maximumFanSpeedDuringSpeed = value;
        }

        /// <summary>
        /// This default placeholder uses -1 in the load position, like the solar sensors. Here,
        /// though, nothing filters it out of GetAllFunctionSets.
        /// </summary>
        private TTFncSet _airQualitySensor = new TTFncSet(0x14, -1, 1, 0, 0, 0) { NbtType = "air", Lvl = 255, Condition = ConditionPropertie.Overig, ConditionOperator = ConditionalOperator.Invalid };

        /// <summary>
        /// The output defaults to Actions.NoAction with a value byte of 0xFE.
        /// </summary>
        private TTFncSet _output = new TTFncSet(0x0, -1, 1, Actions.NoAction, 0xFE, 0) { NbtType = "a" };

        private FanSpeed _maximumFanSpeedDuringSpeed = FanSpeed.Middel;

        private bool _isMaximumHealth = true;
        /// <summary>
        /// The minimum on time starts at 30 and is exposed through the misspelled MimumOnTime
        /// property.
        /// </summary>
        private int _minimumOnTime = 30;

        public TTVentilationEngine(string name, byte cen, short ld, int room, int icon) : base(name, new TTAdres(cen, 18, ld), room, icon)
        {
        }

        public override int GetHashCode()
        {
            // The key uses the same layout as the dimmer group. For example, fnc 18 and nr 3 give
            // 0x120003.
            return (Address.mFnc << 16) | Address.mNr;
        }

        public override object Clone()
        {
            var clonedVentilationEngine = new TTVentilationEngine(Name, Centrale, Load, Room, Icon)
            {
                AirQualitySensor = AirQualitySensor.Clone(),
                Output = Output.Clone(),
                IsMaximumHealth = IsMaximumHealth,
                MaximumFanSpeedDuringSpeed = MaximumFanSpeedDuringSpeed,
                MimumOnTime = MimumOnTime
            };

            // A new list with cloned detectors keeps the copy from sharing motion detector
            // instances with the original.
            var motionDetectors = new TTDeviceList<int, TTMotionDetector>();

            foreach (var kvp in MotionDetectors)
            {
                motionDetectors[kvp.Key] = (TTMotionDetector)kvp.Value.Clone();
            }

            clonedVentilationEngine.MotionDetectors = motionDetectors;

            return clonedVentilationEngine;
        }

        public override IEnumerable<TTFncSet> GetAllFunctionSets()
        {
            // The field is read directly here, which returns the same instance as the
            // AirQualitySensor property.
            var allSets = new List<TTFncSet>
            {
                _airQualitySensor,
                Output
            };

            return allSets;
        }

        public override IEnumerable<TTFncSet> GetAllOutputs()
        {
            var allOutputs = new List<TTFncSet>
            {
                Output
            };

            return allOutputs;
        }
    }
}
