/*
 * Checks that RequestApprovalToConnectToDifferentCentralUnit's GetApprovalResult hands back the
 * user's answer, and hands back false when its token is cancelled.
 */
using System.Threading;
using be.cyladex.connection.Query;
using Xunit;

namespace Program.Tests
{
    public class RequestApprovalTests
    {
        [Fact]
        public void TheUsersAnswerIsWhatTheConnectionWaitsFor()
        {
            var request = new RequestApprovalToConnectToDifferentCentralUnit(1, "000000002", "000000001", CancellationToken.None);

            // The answer is given before the result is read, so .Result finds it already set.
            request.SetApproval(true);

            Assert.True(request.GetApprovalResult().Result);
        }

        [Fact]
        public void CancellingTheConnectionAnswersNo()
        {
            using (var cancel = new CancellationTokenSource())
            {
                var request = new RequestApprovalToConnectToDifferentCentralUnit(1, "000000002", "000000001", cancel.Token);

                // No answer is ever given; cancelling the token alone must resolve the result to
                // false.
                cancel.Cancel();

                Assert.False(request.GetApprovalResult().Result);
            }
        }
    }
}
