/*
 * Represents an action with no choosable value: one shared Instance whose GetValues, its
 * non-generic form and GetReversedValues all yield a fresh empty list of Unit.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Reactive;

namespace be.cyladex.nbtfile.doip.ActionProvider
{
    public class NoPossibleValues : IPossibleValuesT<Unit>
    {
        public static NoPossibleValues Instance = new NoPossibleValues();

        public IList<Unit> GetValues()
        {
            return new List<Unit>();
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
