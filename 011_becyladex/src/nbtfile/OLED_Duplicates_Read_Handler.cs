/*
 * Callback given a string-keyed sorted list of OLEDIcon duplicates and a DoipTable.
 */
using System.Collections.Generic;
using be.cyladex.oledtable.oledtable;
using be.cyladex.nbtfile;
using be.cyladex.nbtfile.doip;


namespace be.cyladex.nbtfile
{
    public delegate void OLED_Duplicates_Read_Handler(SortedList<string, OLEDIcon> duplicates, DoipTable table);
}
