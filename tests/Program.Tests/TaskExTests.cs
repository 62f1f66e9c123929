/*
 * Tests TimeoutAfter, which waits a number of milliseconds on a task: one that runs past the
 * window throws TimeoutException and cancels the given source, a result in time is returned, and a
 * fault in time is rethrown.
 */
using System;
using System.Threading;
using System.Threading.Tasks;
using Cyladex.Doip.Connection.Extensions;
using Xunit;

namespace Program.Tests
{
    public class TaskExTests
    {
        [Fact]
        public async Task AReceiveThatOutlastsTheSearchWindowIsCancelledAndTimesOut()
        {
            using (var cancellation = new CancellationTokenSource())
            {
                // An infinite delay completes only when its token is cancelled, so only the
                // timeout can end this wait.
                var receive = Task.Delay(Timeout.Infinite, cancellation.Token);

                await Assert.ThrowsAsync<TimeoutException>(() => receive.TimeoutAfter(50, cancellation));
                // The timeout cancels the source, and so also the pending delay.
                Assert.True(cancellation.IsCancellationRequested);
            }
        }

        [Fact]
        public async Task AnAnswerWithinTheWindowIsReturned()
        {
            using (var cancellation = new CancellationTokenSource())
            {
                Assert.Equal(7, await Task.FromResult(7).TimeoutAfter(5000, cancellation));
                // An answer within the window leaves the source uncancelled.
                Assert.False(cancellation.IsCancellationRequested);
            }
        }

        [Fact]
        public async Task AReceiveThatFailsWithinTheWindowPassesItsErrorOn()
        {
            using (var cancellation = new CancellationTokenSource())
            {
                var receive = Task.FromException(new InvalidOperationException());

                // The original exception type comes through, not a TimeoutException.
                await Assert.ThrowsAsync<InvalidOperationException>(() => receive.TimeoutAfter(5000, cancellation));
            }
        }
    }
}
