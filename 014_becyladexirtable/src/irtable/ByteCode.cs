namespace be.cyladex.irtable.irtable
{
    /// <summary>
    /// The bytes of one code part as they are sent to the flasher, with the direction of the part
    /// ("RCV" for a received code, the serial direction otherwise; none for an IR code).
    /// </summary>
    public class ByteCode
    {
        public ByteCode(byte[] bytes) : this(bytes, null)
        {
        }

        public ByteCode(byte[] bytes, string direction)
        {
            Bytes = bytes;
            Direction = direction;
        }

        public byte[] Bytes { get; }

        public string Direction { get; }
    }
}
