/*
 * Carries duplicate GUI images, plus whether they come from an import, to a handler that replies
 * with an old-to-new name map; the raiser awaits GetGuiImagesDuplicatesTask until SetResult is
 * called.
 */
using be.cyladex.guitable.guilibrary;
using System.Threading.Tasks;

namespace be.cyladex.NbtSerializers.NbtReader.Query
{
    public class HandleDuplicateImages
    {
        private readonly TaskCompletionSource<System.Collections.Generic.SortedList<string, string>> _guiImagesDuplicatesTask;
        public DuplicateGuiImageList Duplicates { get; private set; }
        public bool FromImport { get; private set; }



        public HandleDuplicateImages(
            DuplicateGuiImageList duplicates,
            bool fromImport)
        {
            Duplicates = duplicates;
            FromImport = fromImport;

       
        // This keeps awaiting code from running inline on the thread calling SetResult; a second
        // SetResult throws InvalidOperationException.
        _guiImagesDuplicatesTask = new TaskCompletionSource<System.Collections.Generic.SortedList<string, string>>(
           TaskCreationOptions.RunContinuationsAsynchronously);
        }

        public Task<System.Collections.Generic.SortedList<string, string>> GetGuiImagesDuplicatesTask()
        {
            return _guiImagesDuplicatesTask.Task;
        }

        public void SetResult(System.Collections.Generic.SortedList<string, string> oldNameToNewName)
        {
            _guiImagesDuplicatesTask.SetResult(oldNameToNewName);
        }
    }
}
