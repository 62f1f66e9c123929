/*
 * Adapts one provider into another by passing each of its values through a function, keeping the
 * inner provider's order.
 */
namespace be.cyladex.nbtfile.doip.ActionProvider.PossibleValueProvider
{
    using System;
    using System.Collections;
    using System.Collections.Generic;
    using System.Linq;

    public class TransformPossibleValueT<T, R> : IPossibleValuesT<R>
    {
        private readonly Func<T, R> _transformFunc;
        private readonly IPossibleValuesT<T> _provider;

        public TransformPossibleValueT(Func<T, R> transformFunc, IPossibleValuesT<T> provider)
        {
            _transformFunc = transformFunc;
            _provider = provider;
        }

        public IList<R> GetValues()
        {
            // A fresh list is built and the function runs again on every call, including every
            // call to GetReversedValues.
            return _provider.GetValues().Select(x => _transformFunc(x)).ToList();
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
