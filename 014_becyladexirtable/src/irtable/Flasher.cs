namespace be.cyladex.irtable.irtable
{
    /// <summary>
    /// An IR flasher output. The carrier of the flasher is given when it is made.
    /// </summary>
    public class Flasher : SerialOutput
    {
        private readonly SerialOutputType mSerialOutputType;

        public override SerialOutputType SerialOutputType => mSerialOutputType;

        public Flasher(int index, SerialOutputType serialOutputType)
        {
            mIndex = index;
            mSerialOutputType = serialOutputType;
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
