using System.Collections.Generic;
using System.Threading.Tasks;
using be.cyladex.irtable.irtable;
using be.cyladex.nbtfile.doip;

namespace be.cyladex.NbtSerializers.NbtReader.Query
{
    /// <summary>
    /// Asks how to resolve conflicts where a device with the same naming is present in the nbt and in the irdb
    /// </summary>
    public class HandleIrdbDuplicates
    {
        private readonly TaskCompletionSource<bool> _irdbDuplicatesTask;

        public SortedList<string, SerialBrand> Duplicates { get; }
        public DoipTable DoipTable { get; }

        public HandleIrdbDuplicates(
            SortedList<string, SerialBrand> duplicates,
            DoipTable doipTable)
        {
            Duplicates = duplicates;
            DoipTable = doipTable;

            _irdbDuplicatesTask = new TaskCompletionSource<bool>(
                TaskCreationOptions.RunContinuationsAsynchronously);
        }

        public Task<bool> GetIrdbDuplicatesTask()
        {
            return _irdbDuplicatesTask.Task;
        }

        public void SetResult(bool result)
        {
            _irdbDuplicatesTask.SetResult(result);
        }
    }
}
