/*
 * Checks that each of the three NTS header values of an SSDP NOTIFY maps to its matching
 * notification type through the string extension.
 */
using Cyladex.Doip.Connection.Extensions;
using Cyladex.Doip.Connection.Infrastructure.Discovery.Ssdp;
using Xunit;

namespace Program.Tests
{
    public class SsdpNotificationTypeTests
    {
        [Theory]
        [InlineData("byebye", SsdpNotificationType.ByeBye)]
        [InlineData("update", SsdpNotificationType.Update)]
        [InlineData("alive", SsdpNotificationType.Alive)]
        public void NtsValueOfANotifyGivesItsType(string nts, SsdpNotificationType expected)
        {
            Assert.Equal(expected, nts.ToSsdpNotificationType());
        }
    }
}
