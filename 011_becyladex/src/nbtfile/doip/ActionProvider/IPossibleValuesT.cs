/*
 * Typed value set whose GetValues hides the untyped one, returning IList<T>.
 */
using System.Collections.Generic;

namespace be.cyladex.nbtfile.doip.ActionProvider
{
    public interface IPossibleValuesT<T> : IPossibleValues
    {
        new IList<T> GetValues();
    }
}
