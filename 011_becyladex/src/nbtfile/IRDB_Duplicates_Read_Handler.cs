/*
 * Callback given a string-keyed sorted list of SerialBrand duplicates and a DoipTable.
 */
using System.Collections.Generic;
using be.cyladex.irtable.irtable;
using be.cyladex.nbtfile;
using be.cyladex.nbtfile.doip;

namespace be.cyladex.nbtfile
{
    public delegate void IRDB_Duplicates_Read_Handler(SortedList<string, SerialBrand> duplicates, DoipTable table);
}
