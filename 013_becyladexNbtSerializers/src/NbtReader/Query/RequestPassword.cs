/*
 * Asks a listener for a password and returns the answer through a task. SetUserPassword supplies
 * the password, while cancelling the token ends the wait with an empty string.
 */
using System;
using System.Threading;
using System.Threading.Tasks;

namespace be.cyladex.NbtSerializers.NbtReader.Query
{
    public class RequestPassword
    {
        private readonly TaskCompletionSource<string> _userPasswordTask;

        public readonly bool DefaultPassword;
        public readonly CancellationToken cancellationToken;
        private readonly IDisposable cancellationRegistration;

        public RequestPassword(bool defaultPassword, CancellationToken cancellationToken)
        {
            DefaultPassword = defaultPassword;
            this.cancellationToken = cancellationToken;
            _userPasswordTask = new TaskCompletionSource<string>(TaskCreationOptions.RunContinuationsAsynchronously);
            // If the token is already cancelled, Register runs this callback at once, before the
            // field is assigned, which is why Dispose is called through ?. here. Because both
            // paths use TrySetResult, whichever of cancellation or SetUserPassword comes first
            // decides the result.
            cancellationRegistration = cancellationToken.Register(() =>
            {
                _userPasswordTask.TrySetResult("");
                cancellationRegistration?.Dispose();
            });
        }

        public Task<string> GetUserPasswordTask()
        {
            return _userPasswordTask.Task;
        }

        public void SetUserPassword(string password)
        {
            // Disposing the registration first stops a later cancellation from firing. If
            // cancellation already won, TrySetResult keeps the empty result and the password is
            // ignored.
            cancellationRegistration.Dispose();
            _userPasswordTask.TrySetResult(password);
        }
    }
}
