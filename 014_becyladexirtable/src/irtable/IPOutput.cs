namespace be.cyladex.irtable.irtable
{
    /// <summary>
    /// An output reached over IP.
    /// </summary>
    public class IPOutput : SerialOutput
    {
        public override SerialOutputType SerialOutputType => SerialOutputType.IP;

        public IPOutput(int index)
        {
            mIndex = index;
        }

        public override SerialCodePart GetAmpCode(int zoneIndexTovOutput, int zoneIndexTovDevice, int code, int volgnr)
        {
            return FindAmpCode(zoneIndexTovOutput, zoneIndexTovDevice, code, volgnr);
        }

        public override SerialCodePart GetSrcCode(int sourceIndexTovOutput, int zoneIndexTovDevice, int code, int volgnr)
        {
            return FindSrcCode(sourceIndexTovOutput, zoneIndexTovDevice, code, volgnr);
        }

        public override SerialCodePart GetOtherCode(int IndexTovOutput, int code, int volgnr)
        {
            return FindOtherCode(IndexTovOutput, code, volgnr);
        }
    }
}
