/*
 * Maps an SSDP notification subtype string to its enum value.
 */
namespace Cyladex.Doip.Connection.Extensions {
    using System;
    using Cyladex.Doip.Connection.Infrastructure.Discovery.Ssdp;

    public static class StringEx {
        public static SsdpNotificationType ToSsdpNotificationType(this String notificationType) {
            // The comparison is exact and case-sensitive. Anything other than "byebye" or
            // "update", including null, becomes Alive.
            if (notificationType == "byebye")
                return SsdpNotificationType.ByeBye;
            if (notificationType == "update")
                return SsdpNotificationType.Update;
            return SsdpNotificationType.Alive;
        }
    }
}
