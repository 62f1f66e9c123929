/*
 * Serves a fixed set of values passed to the constructor, in argument order, and also gives them
 * in reverse for callers that walk candidates backwards.
 */
namespace be.cyladex.nbtfile.doip.ActionProvider.PossibleValueProvider
{
    using System.Collections;
    using System.Collections.Generic;
    using System.Linq;

    public class ArrayPossibleValuesT<T> : IPossibleValuesT<T>
    {
        private readonly T[] _values;

        public ArrayPossibleValuesT(params T[] values)
        {
            _values = values;
        }

        public IEnumerable GetReversedValues()
        {
            return _values.Reverse();
        }

        public IList<T> GetValues()
        {
            return _values.ToList();
        }

        IEnumerable IPossibleValues.GetValues()
        {
            // Returns the stored array itself, whereas the generic GetValues builds a new list on
            // each call.
            return _values;
        }
    }
}
