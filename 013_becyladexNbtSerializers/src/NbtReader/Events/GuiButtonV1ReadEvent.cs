/*
 * Carries a GUI button read from a file, together with its skin and the DoipTable being read, plus
 * a task that completes once a handler calls Completed.
 */
using System.Threading.Tasks;
using be.cyladex.guitable.guitable;
using be.cyladex.nbtfile.doip;

namespace be.cyladex.NbtSerializers.NbtReader.Events
{
    public class GuiButtonV1ReadEvent
    {
        private readonly TaskCompletionSource<bool> _handleGuiButtonV1Read;

        public int Skin { get; private set; }
        public GuiButton GuiButton { get; private set; }
        public DoipTable CurrentDoipTable { get; private set; }
        public GuiButtonV1ReadEvent(int skin, GuiButton guiButton, DoipTable currentDoipTable)
        {
            Skin = skin;
            GuiButton = guiButton;
            CurrentDoipTable = currentDoipTable;
            // RunContinuationsAsynchronously keeps code awaiting the handle task from running
            // inline inside whoever calls Completed.
            _handleGuiButtonV1Read = new TaskCompletionSource<bool>(TaskCreationOptions.RunContinuationsAsynchronously);
        }

        public Task GetHandleTask()
        {
            return _handleGuiButtonV1Read.Task;
        }

        public void Completed()
        {
            // SetResult can succeed only once, so a second call to Completed throws
            // InvalidOperationException.
            _handleGuiButtonV1Read.SetResult(true);
        }
    }
}
