/*
 * Lets a group hand out all of its function sets as one sequence.
 */
using System.Collections.Generic;
using be.cyladex.nbtbase.classes;

namespace be.cyladex.nbtfile.doip
{
    public interface IGroup
    {
        IEnumerable<TTFncSet> GetAllFunctionSets();
    }
}
