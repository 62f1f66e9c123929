/*
 * Pairs a license byte from a port report with its installation, for transport on the TDSQueue.
 */
namespace Cyladex.SmartLogic
{
    public class LicenseData
    {
        public byte mLic;

        public Installation mInstallation;

        public LicenseData(byte lic, Installation inst)
        {
            mLic = lic;
            mInstallation = inst;
        }
    }   
}
