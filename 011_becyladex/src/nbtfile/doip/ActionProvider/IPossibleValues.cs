/*
 * Supplies a set of values in forward and in reversed order.
 */
using System.Collections;

namespace be.cyladex.nbtfile.doip.ActionProvider
{
    public interface IPossibleValues
    {
        IEnumerable GetValues();
        IEnumerable GetReversedValues();
    }
}
