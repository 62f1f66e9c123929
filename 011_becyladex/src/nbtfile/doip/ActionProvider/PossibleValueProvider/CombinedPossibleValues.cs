/*
 * Joins the candidates of several providers of the same type into one list, in constructor order.
 * Nothing is deduplicated, so a value offered by two providers appears twice, and each call
 * queries every provider again.
 */
namespace be.cyladex.nbtfile.doip.ActionProvider.PossibleValueProvider
{
    using System.Collections;
    using System.Collections.Generic;
    using System.Linq;

    public class CombinedPossibleValues<T> : IPossibleValuesT<T>
    {
        private IList<IPossibleValuesT<T>> _generators;

        public CombinedPossibleValues(params IPossibleValuesT<T>[] generators)
        {
            _generators = generators;
        }

        public IEnumerable GetReversedValues()
        {
            return GetValues().Reverse();
        }

        public IList<T> GetValues()
        {
            return _generators.SelectMany(x => x.GetValues()).ToList();
        }

        IEnumerable IPossibleValues.GetValues()
        {
            return GetValues();
        }
    }
}
