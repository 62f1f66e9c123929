/*
 * Lists bytes from a start value at a fixed step and pairs each one with the same fixed second
 * byte, in ascending order or, if asked, descending.
 */
namespace be.cyladex.nbtfile.doip.ActionProvider.PossibleValueProvider
{
    using System;
    using System.Collections;
    using System.Collections.Generic;
    using System.Linq;

    public class TupleRangeByteValue : IPossibleValuesT<Tuple<byte, byte>>
    {
        private readonly byte _startValue;
        private readonly byte _count;
        private readonly bool _reverse;
        private readonly int _stepSize;
        private readonly byte _opposite;

        public TupleRangeByteValue(byte startValue, byte count, byte opposite): this(startValue, count, opposite, false)
        {
        }

        public TupleRangeByteValue(byte startValue, byte count, byte opposite, bool reverse): this(startValue, count, opposite, 1, reverse)
        {
        }

        public TupleRangeByteValue(byte startValue, byte count, byte opposite, int stepSize, bool reverse)
        {
            _startValue = startValue;
            _count = count;
            _reverse = reverse;
            _stepSize = stepSize;
            _opposite = opposite;
        }

        public IList<Tuple<byte, byte>> GetValues()
        {
            // Unlike RangeShortValue, Range here takes exactly _count numbers, start through start
            // + _count - 1, before the step filter: start 0, count 5 and step 2 give 0, 2, 4.
            IEnumerable<byte> values = Enumerable.Range(_startValue, _count).Select(x => (byte)x).Where(x => (x - _startValue) % _stepSize == 0);

            if (_reverse)
            {
                values = values.OrderByDescending(x => x);
            }

            // Every tuple gets _opposite as its second item, so with opposite 7 the example
            // becomes (0,7), (2,7), (4,7).
            return values.Select(x => new Tuple<byte, byte>(x, _opposite)).ToList();
        }

        IEnumerable IPossibleValues.GetValues()
        {
            return GetValues();
        }

        public IEnumerable GetReversedValues()
        {
            // Reverses the GetValues list, so when _reverse is set the tuples come back ascending.
            return GetValues().Reverse();
        }
    }
}
