/*
 * Connector device whose address always uses function byte 80. It keeps two sensor function sets,
 * a total sensor whose NbtType is kept at "t" and a real-time sensor kept at "r". It also stores
 * brand and serial type strings, a connector index and a PowerPhase. The sensor setters re-apply
 * the tag and raise property-change notifications. Clone copies the settings and clones both
 * sensors.
 */
namespace be.cyladex.nbtfile.doip
{
    using be.cyladex.nbtbase.classes;
    using be.cyladex.nbtbase.constants;
    using System;
    using System.Collections.Generic;

    public class TTCPConnector : TTDevice, ICloneable
    {
        private string brandType;
        /// <summary>
        /// Both default sensors are built identically apart from NbtType.
        /// </summary>
        private TTFncSet _totalSensor = new TTFncSet(20, -1, 1, Actions.NONE, 0, 0) { NbtType = "t", Lvl = 0xff, Condition = ConditionPropertie.AndBeforeEqual };
        private TTFncSet _realTimeSensor = new TTFncSet(20, -1, 1, Actions.NONE, 0, 0) { NbtType = "r", Lvl = 0xff, Condition = ConditionPropertie.AndBeforeEqual };
        private PowerPhase _powerPhase = PowerPhase.SinglePhase;
        private string serialType;

        public TTCPConnector(string name, short nr, byte cu, string brandType, string serialType, int connectorIndex, PowerPhase powerPhase)
            : base(name, new TTAdres(cu, 80, nr))
        {
            this.brandType = brandType;
            this.serialType = serialType;
            IndexOnInterface = connectorIndex;
            PowerPhase = powerPhase;
        }

        public TTFncSet TotalSensor
        {
            get { return _totalSensor; }
            set
            {
                _totalSensor = value;
                // Null is accepted; the tag is only applied to a non-null set, but the change
                // notification is raised either way.
                if (_totalSensor != null)
                {
                    _totalSensor.NbtType = "t";
                }
                OnPropertyChanged("TotalSensor");
            }
        }

        public TTFncSet RealTimeSensor
        {
            get { return _realTimeSensor; }
            set
            {
                _realTimeSensor = value;
                if (_realTimeSensor != null)
                {
                    _realTimeSensor.NbtType = "r";
                }
                OnPropertyChanged("RealTimeSensor");
            }
        }

        public string BrandType
        {
            get { return brandType; }
            set { brandType = value; }
        }

        public string SerialType
        {
            get { return serialType; }
            set { serialType = value; }
        }

        public PowerPhase PowerPhase
        {
            get { return _powerPhase; }
            set { _powerPhase = value; }
        }

        public override IEnumerable<TTFncSet> GetAllFunctionSets()
        {
            // Real-time sensor first, then total; an entry is null if that sensor was set to null.
            return new List<TTFncSet> { RealTimeSensor, TotalSensor };
        }

        public override object Clone()
        {
            // Both sensors must be non-null, since each is cloned. The object initializer goes
            // through the setters, so the clones get their NbtType re-applied and raise change
            // notifications.
            return new TTCPConnector(Name, Load, Centrale, brandType, serialType, IndexOnInterface, PowerPhase) { RealTimeSensor = RealTimeSensor.Clone(), TotalSensor = TotalSensor.Clone() };
        }

        public override bool ShowCentralDisplayText()
        {
            return true;
        }
    }
}
