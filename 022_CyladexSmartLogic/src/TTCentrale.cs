/*
 * Holds the IP address and port number of one central unit.
 */
using System;

namespace Cyladex.SmartLogic
{
    public class TTCentrale
    {
        public String mIpAddress;
        public int mPortNr;
        public TTCentrale(String ip, int port)
        {
            mIpAddress = ip;
            mPortNr = port;
        }
    }
}
