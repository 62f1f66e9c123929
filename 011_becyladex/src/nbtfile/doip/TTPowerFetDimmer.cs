/*
 * A dimmer that also tracks a lamp type id, a curve type and an edge type. Each of these raises
 * PropertyChanged through the inherited OnPropertyChanged only when its value changes. Clone
 * rebuilds the dimmer through the full constructor and then copies the three settings.
 */
using be.cyladex.nbtbase.classes;
using be.cyladex.nbtbase.constants;

namespace be.cyladex.nbtfile.doip
{
    public class TTPowerFetDimmer : TTDimmer
    {
        private int _lampTypeId;
        private CurveType _curveType;
        private EdgeType _edgeType;

        public int LampTypeId
        {
            get => _lampTypeId;
            set
            {
                // Assigning the current id again returns early, so no PropertyChanged fires.
                if (value == _lampTypeId) return;
                _lampTypeId = value;
                OnPropertyChanged(nameof(LampTypeId));
            }
        }

        public CurveType CurveType
        {
            get => _curveType;
            set
            {
                // The check is by reference, so only assigning the very same instance skips the
                // notification.
                if (ReferenceEquals(_curveType, value)) return;
                _curveType = value;
                OnPropertyChanged(nameof(CurveType));
            }
        }

        public EdgeType EdgeType
        {
            get => _edgeType;
            set
            {
                if (_edgeType == value) return;
                _edgeType = value;
                OnPropertyChanged(nameof(EdgeType));
            }
        }

        public TTPowerFetDimmer(string name, byte centrale, short load, int minimumLevel) : base(name, centrale, load, minimumLevel)
        {
        }

        public TTPowerFetDimmer(string name, int icon, int room, byte centrale, short load, int power, bool option, int minimumLevel) : base(name, icon, room, centrale, load, power, option, minimumLevel)
        {
        }

        public TTPowerFetDimmer(string name, int icon, int room, byte centrale, short load, int power) : base(name, icon, room, centrale, load, power)
        {
        }

        public override object Clone()
        {
            // The initializer runs the setters on the new object, which has no subscribers yet, so
            // no listener is notified.
            return new TTPowerFetDimmer(string.Copy(Name), Icon, Room, Centrale, Load, mPower, Option, MinimumDimLevel)
            {
                LampTypeId = LampTypeId,
                CurveType = CurveType,
                EdgeType = EdgeType
            };
        }
    }
}
