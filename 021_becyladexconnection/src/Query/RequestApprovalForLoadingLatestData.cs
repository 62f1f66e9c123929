using System.Threading;
using System.Threading.Tasks;

namespace be.cyladex.connection.Query
{
    /// <summary>
    /// Asks whether newer data read from the central unit may replace the project's own. Call
    /// <see cref="SetApproval(bool)"/> to answer; cancelling the token answers with false.
    /// </summary>
    public abstract class RequestApprovalForLoadingLatestData : IRequestApproval
    {
        public enum DataType
        {
            UserTable,
            PermissionTable,
            ClockTable
        }

        private readonly TaskCompletionSource<bool> _requestApproval;
        private readonly CancellationTokenRegistration _cancellationRegistration;

        public DataType LatestDataType { get; private set; }

        protected RequestApprovalForLoadingLatestData(DataType dataType, CancellationToken cancellationToken)
        {
            LatestDataType = dataType;
            // Continuations run asynchronously, so code awaiting the answer does not run inside
            // SetApproval or the cancellation callback.
            _requestApproval = new TaskCompletionSource<bool>(TaskCreationOptions.RunContinuationsAsynchronously);
            _cancellationRegistration = cancellationToken.Register(() => _requestApproval.TrySetResult(false));
        }

        public Task<bool> GetApprovalResult()
        {
            return _requestApproval.Task;
        }

        public void SetApproval(bool canContinue)
        {
            _cancellationRegistration.Dispose();
            _requestApproval.SetResult(canContinue);
        }
    }

    /// <summary>
    /// A request to load newer data, carrying the data it is about.
    /// </summary>
    public class RequestApprovalForLoadingLatestDataT<T> : RequestApprovalForLoadingLatestData
    {
        public T Data { get; private set; }

        public RequestApprovalForLoadingLatestDataT(DataType dataType, T data, CancellationToken cancellationToken)
            : base(dataType, cancellationToken)
        {
            Data = data;
        }
    }
}
