/*
 * Builds OpusSipSettings from SipCredentials, passing host, password, user name and port in that
 * order; the fifth argument is true only when HostName is null or empty while Port is set.
 */
using be.cyladex.nbtbase.interfaces;
using be.cyladex.nbtbase.usercontrols;
using OpusTable;

namespace be.cyladex.nbtbase.Extensions
{
    public static class SipCredentialsEx
    {
        public static OpusSipSettingsControl.OpusSipSettings ToOpusSipSettings(this SipCredentials sipCredientials)
        {
            return new OpusSipSettingsControl.OpusSipSettings(sipCredientials.HostName, sipCredientials.Password, sipCredientials.UserName, sipCredientials.Port, ((string.IsNullOrEmpty(sipCredientials.HostName)) && (!string.IsNullOrEmpty(sipCredientials.Port))), sipCredientials.UseSipVideoStream);
        }
    }
}
