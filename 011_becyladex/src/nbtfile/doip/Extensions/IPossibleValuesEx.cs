/*
 * Builds IPossibleValuesT providers from arrays and chains them LINQ-style. Each method returns a
 * new PossibleValueProvider wrapper around its inputs, and what that wrapper yields is decided by
 * the wrapper class.
 */
using System;
using System.Collections.Generic;


using ValueTransformDictionary = System.Collections.Generic.IDictionary<byte, System.Func<byte, byte>>;
using ActionSet = be.cyladex.nbtbase.classes.TTFncSet;
using be.cyladex.nbtfile.doip.interfaces;
using PossibleValueProvider = be.cyladex.nbtfile.doip.ActionProvider.PossibleValueProvider;
using be.cyladex.nbtfile.doip.ActionProvider;


namespace be.cyladex.nbtfile.doip.Extensions
{
    public static class IPossibleValuesEx {


        /// <summary>
        /// The array's values, in their order, as a provider.
        /// </summary>
        public static IPossibleValuesT<T> AsIPossibleValue<T>(this T[] values)
        {
            return new PossibleValueProvider.ArrayPossibleValuesT<T>(values);
        }

        /// <summary>
        /// The wrapper's constructor takes the transform first and the source provider second.
        /// </summary>
        public static IPossibleValuesT<R> Transform<T, R>(this IPossibleValuesT<T> provider, Func<T, R> transform)
        {
            return new PossibleValueProvider.TransformPossibleValueT<T, R>(transform, provider);
        }


        /// <summary>
        /// Both providers go to the combined wrapper in a two-element array, with first before
        /// second.
        /// </summary>
        public static IPossibleValuesT<T> Concat<T>(this IPossibleValuesT<T> first, IPossibleValuesT<T> second)
        {
            return new PossibleValueProvider.CombinedPossibleValues<T>(new[] { first, second });
        }

        public static IPossibleValuesT<T> Where<T>(this IPossibleValuesT<T> first, Func<T, bool> where)
        {
            return new PossibleValueProvider.FilterPossibleValues<T>(first, where);
        }
    }
}
