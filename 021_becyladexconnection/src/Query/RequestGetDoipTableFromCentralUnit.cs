using System.Threading.Tasks;

namespace be.cyladex.connection.Query
{
    /// <summary>
    /// Asks whether the project may be replaced by the table the central unit holds, because that
    /// table differs from the open one. Call <see cref="SetApproval(bool)"/> to answer.
    /// </summary>
    public class RequestGetDoipTableFromCentralUnit : IRequestApproval
    {
        private readonly TaskCompletionSource<bool> _requestApproval = new TaskCompletionSource<bool>(TaskCreationOptions.RunContinuationsAsynchronously);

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
