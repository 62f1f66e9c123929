/*
 * Lists every value of an enum type as a candidate, minus any values given in an exclude list; the
 * parameterless constructor excludes nothing.
 */
namespace be.cyladex.nbtfile.doip.ActionProvider.PossibleValueProvider
{
    using System;
    using System.Collections;
    using System.Collections.Generic;
    using System.Linq;

    public class EnumValuesT<T> : IPossibleValuesT<T> where T : Enum
    {
        private IEnumerable<T> _excude;

        public EnumValuesT()
        {
            _excude = new List<T>();
        }

        public EnumValuesT(IEnumerable<T> exclude)
        {
            _excude = exclude;
        }

        public IEnumerable GetReversedValues()
        {
            return GetValues().Reverse();
        }

        public IList<T> GetValues()
        {
            // Enum.GetValues orders members by underlying value. A member is dropped when
            // CompareTo against any excluded value returns 0, meaning the two are equal.
            return Enum.GetValues(typeof (T))
                .Cast<T>()
                .Where(x => !_excude.Any(y => y.CompareTo(x) == 0))
                .ToList();
        }

        IEnumerable IPossibleValues.GetValues()
        {
            return GetValues();
        }
    }
}
