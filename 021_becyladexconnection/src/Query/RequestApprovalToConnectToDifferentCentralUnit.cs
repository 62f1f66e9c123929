using System;
using System.Threading;
using System.Threading.Tasks;

namespace be.cyladex.connection.Query
{
    /// <summary>
    /// Asks for approval to connect to a central unit whose real serial number differs from
    /// the serial number set in the project. Call <see cref="SetApproval(bool)"/> to answer;
    /// cancelling the token answers with false.
    /// </summary>
    public class RequestApprovalToConnectToDifferentCentralUnit : IRequestApproval
    {
        private readonly TaskCompletionSource<bool> _requestApproval;

        public readonly bool _canConnectToCentralUnit;

        public byte CentralUnitNumber { get; private set; }

        public string RealCentralUnitSerialNumber { get; private set; }

        public string ProjectCentralUnitSerialNumber { get; private set; }

        public readonly CancellationToken cancellationToken;

        private readonly IDisposable cancellationRegistration;

        public RequestApprovalToConnectToDifferentCentralUnit(byte centralUnitNumber, string realSerialNumber, string projectSerialNumber, CancellationToken cancellationToken)
        {
            CentralUnitNumber = centralUnitNumber;
            RealCentralUnitSerialNumber = realSerialNumber;
            ProjectCentralUnitSerialNumber = projectSerialNumber;

            // Continuations run asynchronously, so code awaiting the result does not run inline
            // inside SetApproval or the cancellation callback.
            _requestApproval = new TaskCompletionSource<bool>(TaskCreationOptions.RunContinuationsAsynchronously);

            cancellationRegistration = cancellationToken.Register(() => {
                _requestApproval.SetResult(false);
                // If the token is already cancelled, Register runs this callback at once, before
                // the field is assigned, so the field can still be null here.
                cancellationRegistration?.Dispose();
            });
        }

        public Task<bool> GetApprovalResult()
        {
            return _requestApproval.Task;
        }

        public void SetApproval(bool canContinue)
        {
            // Disposing first stops a later cancellation from completing the task again.
            cancellationRegistration.Dispose();
            // Answer at most once and before cancellation; SetResult throws on an already
            // completed task.
            _requestApproval.SetResult(canContinue);
        }
    }
}
