using System.Threading.Tasks;

namespace be.cyladex.connection.Query
{
    /// <summary>
    /// Tells the user that the central unit runs an operating system older than supported; the
    /// connection waits until the warning is acknowledged through <see cref="SetApproval(bool)"/>.
    /// </summary>
    public class WarnForOutOfDateOs : IRequestApproval
    {
        private readonly TaskCompletionSource<bool> _requestApproval = new TaskCompletionSource<bool>(TaskCreationOptions.RunContinuationsAsynchronously);

        public int BuildNumber { get; private set; }

        public WarnForOutOfDateOs(int buildNumber)
        {
            BuildNumber = buildNumber;
        }

        public Task<bool> GetApprovalResult()
        {
            return _requestApproval.Task;
        }

        public void SetApproval(bool canContinue)
        {
            _requestApproval.SetResult(canContinue);
        }
    }
}
