/*
 * Wraps exactly one value as a possible-value set, so a caller offering choices gets a one-element
 * list, such as TOGGLE_STATE for an inverted set level. Instances are built directly or taken from
 * GetSinglePossibleValue, which caches one per distinct value.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;

namespace be.cyladex.nbtfile.doip.ActionProvider
{
    public class SinglePossibleValue<T> : IPossibleValuesT<T>
    {
        /// <summary>
        /// Being static, each closed type T has its own cache shared by every caller, with keys
        /// compared by T's equality.
        /// </summary>
        private static IDictionary<T, SinglePossibleValue<T>> _singlePossibleValue = new Dictionary<T, SinglePossibleValue<T>>();
        public T Value { get; }
        public SinglePossibleValue(T value)
        {
            this.Value = value;
        }

        public static SinglePossibleValue<T> GetSinglePossibleValue(T value)
        {
            if (_singlePossibleValue.ContainsKey(value))
            {
                return _singlePossibleValue[value];
            }
            _singlePossibleValue[value] = new SinglePossibleValue<T>(value);
            return _singlePossibleValue[value];
        }

        public IList<T> GetValues()
        {
            return new List<T> { Value};
        }

        IEnumerable IPossibleValues.GetValues()
        {
            return GetValues();
        }

        public IEnumerable GetReversedValues()
        {
            return GetValues().Reverse();
        }
    }
}
