/*
 * Produces a run of consecutive integers as candidates. The run is tagged with a sensor type that
 * callers can read back, but the type plays no part in producing the values.
 */
namespace be.cyladex.nbtfile.doip.ActionProvider.PossibleValueProvider
{
    using System.Collections;
    using System.Collections.Generic;
    using System.Linq;
    using be.cyladex.nbtbase.constants;

    public class LinearSensorRangeByteValue : IPossibleValuesT<int>
    {
        private readonly int _startValue;
        private readonly int _count;
        private readonly bool _reverse;
        public Sensors SensorType { get; private set; }

        public LinearSensorRangeByteValue(Sensors sensorType, int startValue, int count)
            : this(sensorType, startValue, count, false)
        {
        }

        public LinearSensorRangeByteValue(Sensors sensorType, int startValue, int count, bool reverse)
        {
            SensorType = sensorType;
            _count = count;
            _reverse = reverse;
            _startValue = startValue;
        }

        public IList<int> GetValues()
        {
            // Yields _count values starting at _startValue. For example, start 5 and count 3 give
            // 5, 6, 7, and with _reverse set they become 7, 6, 5.
            var result = Enumerable.Range(_startValue, _count);

            if (_reverse) result = result.OrderByDescending(x => x);

            return result.ToList();
        }

        public IEnumerable GetReversedValues()
        {
            // Reverses whatever GetValues returns, so with _reverse set the result is ascending
            // again.
            return GetValues().Reverse();
        }

        IEnumerable IPossibleValues.GetValues()
        {
            return GetValues();
        }
    }
}
