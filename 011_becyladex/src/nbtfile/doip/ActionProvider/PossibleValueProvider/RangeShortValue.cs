/*
 * Lists the shorts from a start value through start plus count that lie a whole number of steps
 * from the start, in ascending order or, if asked, descending.
 */
namespace be.cyladex.nbtfile.doip.ActionProvider.PossibleValueProvider
{
    using System.Collections;
    using System.Collections.Generic;
    using System.Linq;

    public class RangeShortValue : IPossibleValuesT<short>
    {
        private readonly short _startValue;
        private readonly short _count;
        private readonly bool _reverse;
        private readonly int _stepSize;

        public RangeShortValue(short startValue, short count): this(startValue, count, false)
        {
        }

        public RangeShortValue(short startValue, short count, bool reverse): this(startValue, count, 1, reverse)
        {
        }

        public RangeShortValue(short startValue, short count, int stepSize, bool reverse)
        {
            _startValue = startValue;
            _count = count;
            _stepSize = stepSize;
            _reverse = reverse;
        }

        public IEnumerable GetReversedValues()
        {
            // Reverses the result of GetValues, so it undoes the descending order that _reverse
            // sets.
            return GetValues().Reverse();
        }

        public IList<short> GetValues()
        {
            // Range takes _count + 1 numbers, so count is the span and not the number of results:
            // start 10, count 6 and step 2 give 10, 12, 14, 16. A step of 0 throws
            // DivideByZeroException when the list is built.
            IEnumerable<short> values = Enumerable.Range(_startValue, _count + 1).Select(x => (short)x).Where(x => (x - _startValue) % _stepSize == 0);
            if (_reverse)
            {
                values = values.OrderByDescending(x => x);
            }
            return values.ToList();
        }

        IEnumerable IPossibleValues.GetValues()
        {
            return GetValues();
        }
    }
}
