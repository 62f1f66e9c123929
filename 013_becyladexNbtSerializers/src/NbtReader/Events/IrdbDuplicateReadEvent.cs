/*
 * Carries the duplicate serial brands found during reading, keyed by string, together with the
 * DoipTable they came from.
 */
using System.Collections.Generic;
using System.Threading.Tasks;
using be.cyladex.irtable.irtable;
using be.cyladex.nbtfile.doip;

namespace be.cyladex.NbtSerializers.NbtReader.Events
{
    public class IrdbDuplicateReadEvent
    {
        private readonly TaskCompletionSource<bool> _handleDuplicateBrands;

        public SortedList<string, SerialBrand> DuplicateSerialBrand { get; private set; }
        public DoipTable CurrentDoipTable { get; private set; }

        /// <summary>
        /// Both references are stored as passed, and the private setters keep them fixed after
        /// construction.
        /// </summary>
        public IrdbDuplicateReadEvent(SortedList<string, SerialBrand> duplicateSerialBrand, DoipTable currentDoipTable)
        {
            DuplicateSerialBrand = duplicateSerialBrand;
            CurrentDoipTable = currentDoipTable;
            _handleDuplicateBrands = new TaskCompletionSource<bool>(TaskCreationOptions.RunContinuationsAsynchronously);
        }
    }
}
