/*
 * Carries one port report through the TDSQueue. Installation pushes command 15 for a DoReport and
 * 16 for an ExtReport, together with the address, error code, data bytes and source installation.
 */
using Cyladex.SmartLogic;
using be.cyladex.logger;
using be.cyladex.nbtbase.classes;

namespace Cyladex.SmartLogic
{   
    public class ReportMessage
    {
        public TTAdres mAdres;
        public int mErr;
        public int mCommand;
        public byte[] mData;
        public Installation mInstallation;
        public ReportMessage(int command,TTAdres adr,int err ,byte[] data,Installation inst)
        {
            mCommand = command;
            mAdres = adr;
            mErr = err;
            mData = data;
            mInstallation = inst;
        }      
    }
}
