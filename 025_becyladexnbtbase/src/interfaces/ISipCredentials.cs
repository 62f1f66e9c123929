/*
 * Stores and returns an OpusTable SipCredentials object through a setter and getter.
 */
using OpusTable;

namespace be.cyladex.nbtbase.interfaces
{
    public interface ISipCredentials
    {
        void SetSipCredentials(SipCredentials sipCredentials);

        SipCredentials GetSipCredentials();
    }
}
