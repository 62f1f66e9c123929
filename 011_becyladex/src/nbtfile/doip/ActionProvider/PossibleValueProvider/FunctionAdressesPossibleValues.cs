/*
 * Offers as candidates the addresses of the devices that the DoipTable lists for one required
 * function, optionally limited to one central unit. The table is read on every call, so the result
 * follows its current contents.
 */
namespace be.cyladex.nbtfile.doip.ActionProvider.PossibleValueProvider
{
    using System.Collections;
    using System.Collections.Generic;
    using System.Linq;
    using be.cyladex.nbtbase.classes;
    using be.cyladex.nbtbase.constants;
    using be.cyladex.nbtfile.doip.Extensions;

    public class FunctionAdressesPossibleValues : IPossibleValuesT<TTAdres>
    {
        private readonly DoipTable _doipTable;
        private readonly byte _centralUnit;
        private readonly Functions _requiredFunction;

        public FunctionAdressesPossibleValues(Functions requiredFunction, byte centralUnit, DoipTable doipTable)
        {
            _doipTable = doipTable;
            _centralUnit = centralUnit;
            _requiredFunction = requiredFunction;
        }

        /// <summary>
        /// Keeps the table's order and drops only those entries that fail the central-unit test.
        /// </summary>
        public IList<TTAdres> GetValues()
        {
            return _doipTable.GetFunctionList<TTDevice>(_requiredFunction)
                .Select(x => x.Value.Address)
                .Where(x => _centralUnit == 0 || _centralUnit == x.CentralUnit)
                .ToList();
        }

        public IEnumerable GetReversedValues()
        {
            return GetValues().Reverse();
        }

        IEnumerable IPossibleValues.GetValues()
        {
            return GetValues();
        }
    }
}
