/*
 * Carries duplicate OLED icons, keyed by string, together with the DoipTable being read; it has no
 * completion task.
 */
using System.Collections.Generic;
using be.cyladex.nbtfile.doip;
using be.cyladex.oledtable.oledtable;

namespace be.cyladex.NbtSerializers.NbtReader.Events
{
    public class OLEDDuplicateReadEvent
    {
        public SortedList<string, OLEDIcon> DuplicateOledImage { get; private set; }
        public DoipTable CurrentDoipTable { get; private set; }

        /// <summary>
        /// Stores both references as given; they cannot be changed from outside afterwards.
        /// </summary>
        public OLEDDuplicateReadEvent(SortedList<string, OLEDIcon> duplicateOledImage, DoipTable currentDoipTable)
        {
            DuplicateOledImage = duplicateOledImage;
            CurrentDoipTable = currentDoipTable;
        }
    }
}
