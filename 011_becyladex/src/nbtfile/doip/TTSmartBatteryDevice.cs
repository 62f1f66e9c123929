/*
 * Battery device at function 82 that holds four sensor sets: real-time discharge, total discharge,
 * real-time charge and total charge. Each property setter stamps its own NBT type on the assigned
 * set and raises a property change. GetAllFunctionSets reports only the sensors that are non-null
 * and have a load other than -1. Clone copies all four sets through the setters.
 */
using System.Collections.Generic;
using be.cyladex.nbtbase.classes;
using be.cyladex.nbtbase.constants;

namespace be.cyladex.nbtfile.doip
{
    /// <summary>
    /// A device with 4 sensors. The total discharge, total charge, real time discharge and real time charge.
    /// </summary>
    public class TTSmartBatteryDevice : TTDevice
    {
        /// <summary>
        /// The four defaults are built with load -1, so GetAllFunctionSets leaves them out until a
        /// real sensor is assigned. They keep type "r" because field initializers bypass the
        /// setters.
        /// </summary>
        private TTFncSet _realTimeDischargingSensor = new TTFncSet(20, -1, 1, Actions.Off, 0, 0) { NbtType = "r", Lvl = 255, Condition = ConditionPropertie.DisabledIf};
        private TTFncSet _totalDischargingSensor = new TTFncSet(20, -1, 1, Actions.Off, 0, 0) { NbtType = "r", Lvl = 255, Condition = ConditionPropertie.DisabledIf };
        private TTFncSet _realTimeChargingSensor = new TTFncSet(20, -1, 1, Actions.Off, 0, 0) { NbtType = "r", Lvl = 255, Condition = ConditionPropertie.DisabledIf };
        private TTFncSet _totalChargingSensor = new TTFncSet(20, -1, 1, Actions.Off, 0, 0) { NbtType = "r", Lvl = 255, Condition = ConditionPropertie.DisabledIf };

        /// <summary>
        /// The parameter order is name, nr, cu, but the address takes them as cu, 82, nr.
        /// </summary>
        public TTSmartBatteryDevice(string name, short nr, byte cu) : base(name, new TTAdres(cu,82,nr))
        {

        }
        /// <summary>
        /// The real time discharge sensor
        /// </summary>
        public TTFncSet RealTimeDischargeSensor
        {
            get { return _realTimeDischargingSensor; }
            set
            {
                // The set is stored by reference, so stamping "rd" changes the caller's object as
                // well.
                _realTimeDischargingSensor = value;
                if(_realTimeDischargingSensor != null)
                    _realTimeDischargingSensor.NbtType = "rd";
                // The change notification fires even when null is assigned.
                OnPropertyChanged("RealTimeDischargeSensor");
            }
        }
        /// <summary>
        /// The total discharge sensor
        /// </summary>
        public TTFncSet TotalDischargeSensor
        {
            get { return _totalDischargingSensor; }
            set
            {
                // The assigned object gets type "td" and is shared with the caller.
                _totalDischargingSensor = value;
                if (_totalDischargingSensor != null)
                    _totalDischargingSensor.NbtType = "td";
                OnPropertyChanged("TotalDischargeSensor");
            }
        }

        /// <summary>
        /// The real time charging sensor
        /// </summary>
        public TTFncSet RealTimeChargingSensor
        {
            get { return _realTimeChargingSensor; }
            set
            {
                // The assigned object gets type "rc" and is shared with the caller.
                _realTimeChargingSensor = value;
                if (_realTimeChargingSensor != null)
                    _realTimeChargingSensor.NbtType = "rc";
                OnPropertyChanged("RealTimeChargingSensor");
            }
        }
        /// <summary>
        /// The total charge sensor
        /// </summary>
        public TTFncSet TotalChargeSensor
        {
            get { return _totalChargingSensor; }
            set
            {
                // The assigned object gets type "tc" and is shared with the caller.
                _totalChargingSensor = value;
                if (_totalChargingSensor != null)
                    _totalChargingSensor.NbtType = "tc";
                OnPropertyChanged("TotalChargeSensor");
            }
        }

        public override IEnumerable<TTFncSet> GetAllFunctionSets()
        {
            // The order is fixed at real-time discharge, total discharge, real-time charge, total
            // charge. With only the total charge sensor set up, the list has one entry.
            var returnList = new List<TTFncSet>();
            // A null sensor or one still at load -1 is skipped.
            if (RealTimeDischargeSensor != null  && RealTimeDischargeSensor.Load != -1  )
            {
                returnList.Add(RealTimeDischargeSensor);
            }
            if (TotalDischargeSensor != null && TotalDischargeSensor.Load != -1)
            {
                returnList.Add(TotalDischargeSensor);
            }
            if (RealTimeChargingSensor != null && RealTimeChargingSensor.Load != -1)
            {
                returnList.Add(RealTimeChargingSensor);
            }
            if (TotalChargeSensor != null && TotalChargeSensor.Load != -1)
            {
                returnList.Add(TotalChargeSensor);
            }
            return returnList;
        }

        public override object Clone()
        {
            // Load and Centrale go back in as nr and cu. Assigning through the setters gives each
            // cloned set its per-sensor type.
            return new TTSmartBatteryDevice(this.Name, Load,Centrale)
            {
                RealTimeDischargeSensor = RealTimeDischargeSensor.Clone(),
                TotalDischargeSensor = TotalDischargeSensor.Clone(),
                RealTimeChargingSensor = RealTimeChargingSensor.Clone(),
                TotalChargeSensor = TotalChargeSensor.Clone()
            };
        }
    }
}
