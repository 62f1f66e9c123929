/*
 * Wraps another provider and keeps only the candidates that the predicate accepts, in the inner
 * provider's order. The filter runs on every call, so the result follows whatever the inner
 * provider returns at that moment.
 */
namespace be.cyladex.nbtfile.doip.ActionProvider.PossibleValueProvider
{
    using System;
    using System.Collections;
    using System.Collections.Generic;
    using System.Linq;

    public class FilterPossibleValues<T> : IPossibleValuesT<T>
    {
        private readonly IPossibleValuesT<T> _provider;
        private readonly Func<T, bool> _filter;

        public FilterPossibleValues(IPossibleValuesT<T> provider, Func<T, bool> filter)
        {
            _filter = filter;
            _provider = provider;
        }

        public IEnumerable GetReversedValues()
        {
            return GetValues().Reverse();
        }

        public IList<T> GetValues()
        {
            return _provider.GetValues().Where(x => _filter.Invoke(x)).ToList();
        }

        IEnumerable IPossibleValues.GetValues()
        {
            return GetValues();
        }
    }
}
