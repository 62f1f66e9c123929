/*
 * Produces byte candidates from a counted range, keeping every stepSize-th value and optionally
 * ordering them from high to low. The shorter constructors default to a step of 1 and ascending
 * order.
 */
namespace be.cyladex.nbtfile.doip.ActionProvider.PossibleValueProvider
{
    using System.Collections;
    using System.Collections.Generic;
    using System.Linq;

    public class RangeByteValue : IPossibleValuesT<byte>
    {
        private readonly byte _startValue;
        private readonly byte _count;
        private readonly bool _reverse;
        private readonly int _stepSize;

        public RangeByteValue(byte startValue, byte count)
            : this(startValue, count, false)
        {
        }

        public RangeByteValue(byte startValue, byte count, bool reverse)
            : this(startValue, count, 1, reverse)
        {
        }

        public RangeByteValue(byte startValue, byte count, int stepSize, bool reverse)
        {
            _startValue = startValue;
            _count = count;
            _reverse = reverse;
            _stepSize = stepSize;
        }

        public IEnumerable GetReversedValues()
        {
            // Reverses the order from GetValues, which undoes _reverse when it is set.
            return GetValues().Reverse();
        }

        public IList<byte> GetValues()
        {
            // The step is measured from the start value, so start 10, count 6 and step 2 give 10,
            // 12, 14. Count is the width of the range, not the number of results.
            var result = Enumerable.Range(_startValue, _count).Select(x => (byte)x).Where(x => (x - _startValue) % _stepSize == 0);

            if (_reverse) result = result.OrderByDescending(x => x);

            return result.ToList();
        }

        IEnumerable IPossibleValues.GetValues()
        {
            return GetValues();
        }
    }
}
