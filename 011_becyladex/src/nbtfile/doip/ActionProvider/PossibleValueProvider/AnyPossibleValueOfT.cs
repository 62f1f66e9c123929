/*
 * Offers exactly one candidate, a freshly created default instance of T, through both the generic
 * and non-generic views; the reversed sequence is that same one-element list.
 */
namespace be.cyladex.nbtfile.doip.ActionProvider.PossibleValueProvider
{
    using System.Collections;
    using System.Collections.Generic;
    using System;

    public class AnyPossibleValueOfT<T> : IPossibleValuesT<T>
    {
        public IEnumerable GetReversedValues()
        {
            return GetValues();
        }

        public IList<T> GetValues()
        {
            return new List<T> { Activator.CreateInstance<T>() };
        }

        IEnumerable IPossibleValues.GetValues()
        {
            return GetValues();
        }
    }
}
