/*
 * Builds one pair of R enum values for each member of enum T, taking both values from the
 * PartAttribute entries attached to that member.
 */
namespace be.cyladex.nbtfile.doip.ActionProvider.PossibleValueProvider
{
    using System.Collections;
    using System;
    using System.Collections.Generic;
    using System.Linq;
    using be.cyladex.nbtbase.Extensions;

    public class TupleEnumComposedValuesT<T, R> : IPossibleValuesT<Tuple<R, R>> where T : Enum where R : Enum
    {
        public IList<Tuple<R, R>> GetValues()
        {
            // For each T member, the first two PartAttribute entries give two bytes that are
            // converted to R. A member with fewer than two such attributes makes First throw
            // InvalidOperationException.
            return Enum.GetValues(typeof(T)).Cast<T>().Select(x => x.GetEnumAttributes<be.cyladex.nbtbase.Attributes.PartAttribute>())
                .Select(x => new Tuple<byte, byte>(x.First().GetPart(), x.Skip(1).First().GetPart()))
                .Select(x => new Tuple<R, R>((R) Enum.ToObject(typeof(R), x.Item1), (R) Enum.ToObject(typeof(R), x.Item2))).ToList();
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
