/*
 * Models a solar panel device at function 81 with two sensor function sets, one for real-time
 * production and one for total production. Each setter stamps its fixed NbtType onto the assigned
 * set and raises a property change. Function sets are reported only for sensors that are present
 * and whose load is not -1. The default placeholders are built with -1 in the load position, so
 * they stay out of the list until real sensors are assigned. Cloning deep-copies both sensors.
 */
using System.Collections.Generic;
using be.cyladex.nbtbase.classes;
using be.cyladex.nbtbase.constants;
using be.cyladex.nbtfile.doip.interfaces;

namespace be.cyladex.nbtfile.doip
{
    public class TTSolarPanelDevice : TTDevice, IPowerPhaseDevice
    {
        /// <summary>
        /// The placeholder is created directly in the field rather than through the setter, so no
        /// NbtType stamping or change notification happens here.
        /// </summary>
        private TTFncSet _realTimeProduceSensor = new TTFncSet(0x14, -1, 0x1, 0, 0, 0) { NbtType = "r", Lvl = 255, Condition = ConditionPropertie.Overig };

        private TTFncSet _totalProduceSensor = new TTFncSet(0x14, -1, 0x1, 0, 0, 0) { NbtType = "r", Lvl = 255, Condition = ConditionPropertie.Overig };

        public TTSolarPanelDevice(string name, short nr, byte cu, PowerPhase powerPhase) : base(name, new TTAdres(cu, 81, nr))
        {
            PowerPhase = powerPhase;
        }

        public TTFncSet TotalProduceSensor
        {
            get => _totalProduceSensor;
            set
            {
                _totalProduceSensor = value;
                // The NbtType is forced to "t" on the assigned instance itself, so a set shared
                // elsewhere is changed too; null is stored without stamping.
                if (_totalProduceSensor != null)
                {
                    _totalProduceSensor.NbtType = "t";
                }

                OnPropertyChanged("TotalProduceSensor");
            }
        }

        public TTFncSet RealTimeProduceSensor
        {
            get => _realTimeProduceSensor;
            set
            {
                _realTimeProduceSensor = value;
                if (_realTimeProduceSensor != null)
                {
                    _realTimeProduceSensor.NbtType = "r";
                }

                OnPropertyChanged("RealTimeProduceSensor");
            }
        }

        public override IEnumerable<TTFncSet> GetAllFunctionSets()
        {
            var ttFncSets = new List<TTFncSet>();

            // A load of -1 excludes the sensor, so a device with only default placeholders yields
            // an empty list.
            if (RealTimeProduceSensor != null && RealTimeProduceSensor.Load != -1)
            {
                ttFncSets.Add(RealTimeProduceSensor);
            }

            if (TotalProduceSensor != null && TotalProduceSensor.Load != -1)
            {
                ttFncSets.Add(TotalProduceSensor);
            }

            return ttFncSets;
        }

        public PowerPhase PowerPhase { get; set; }

        public override object Clone()
        {
            // The cloned sensors go through the setters, so they get their NbtType stamped again
            // and raise change notifications on the new object.
            return new TTSolarPanelDevice(Name, Load, Centrale, PowerPhase)
            {
                TotalProduceSensor = TotalProduceSensor.Clone(),
                RealTimeProduceSensor = RealTimeProduceSensor.Clone()
            };
        }
    }
}
