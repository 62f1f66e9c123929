/*
 * Builds a float sequence from a start value by adding a fixed step a set number of times. It can
 * cap the values at a maximum and can sort them descending, and it serves the result through both
 * the generic and non-generic possible-values interfaces.
 */
using System.Collections;

namespace be.cyladex.nbtfile.doip.ActionProvider.PossibleValueProvider
{
    using System;
    using System.Collections.Generic;
    using System.Linq;

    public class RangeFloatValue : IPossibleValuesT<float>
    {
        private readonly float _startValue;
        private readonly short _count;
        private readonly bool _reverse;
        private readonly float _stepSize;
        private readonly float? _maxValue;

        public RangeFloatValue(float startValue, short count) : this(startValue, count, false)
        {
        }

        public RangeFloatValue(float startValue, short count, bool reverse): this(startValue, count, 1F, reverse)
        {
        }

        public RangeFloatValue(float startValue, short count, float stepSize, bool reverse): this(startValue, count, stepSize, null, reverse)
        {
        }

        public RangeFloatValue(float startValue, short count, float stepSize, float? maxValue, bool reverse)
        {
            _startValue = startValue;
            _count = count;
            _stepSize = stepSize;
            _reverse = reverse;
            _maxValue = maxValue;
        }

        public IList<float> GetValues()
        {
            var list = new List<float>();
            // The start value is always the first element, even when it is above _maxValue, so the
            // list holds between 1 and _count + 1 items.
            var currentVal = _startValue;
            list.Add(currentVal);
            for (var i = 0; i < _count; i++)
            {
                // The addition is done in decimal, which first rounds each float to its short
                // decimal form, so 0.1F steps from 0 land on the floats nearest 0.2 and 0.3
                // instead of drifting.
                currentVal = (float)((decimal)currentVal + (decimal)_stepSize);
                // Values past the cap are skipped but the loop still advances, so start 0, count
                // 5, step 0.5 and max 1.5 give 0, 0.5, 1, 1.5.
                if (_maxValue != null)
                {
                    // don't add
                    if (!(currentVal <= _maxValue)) continue;
                }
                list.Add(currentVal);
            }

            if (_reverse)
            {
                // The list is sorted rather than flipped, so it comes out descending even when the
                // step is negative.
                return list.OrderByDescending(x => x).ToList();
            }

            return list;
        }

        IEnumerable IPossibleValues.GetValues()
        {
            return GetValues();
        }

        public IEnumerable GetReversedValues()
        {
            // Reverses whatever GetValues returns, so when _reverse is set this yields ascending
            // order.
            return GetValues().Reverse();
        }
    }
}
