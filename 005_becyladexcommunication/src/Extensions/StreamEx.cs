/*
 * Copies a stream's full contents into a byte array starting from offset zero, whatever its
 * current position. The position is put back afterwards, even when a read throws.
 */
namespace be.cyladex.communication.Extensions
{
    using System.IO;

    public static class StreamEx
    {
        /// <summary>
        /// Read all bytes from the start of the stream, keeping its position
        /// </summary>
        public static byte[] ReadAllBytes(this Stream source)
        {
            // Reading and setting Position need a seekable stream; on one that is not seekable
            // this throws before any byte is read.
            var position = source.Position;
            source.Position = 0;

            try
            {
                byte[] buffer = new byte[4096];
                var bytesRead = 0;
                int chunkBytesRead;
                while ((chunkBytesRead = source.Read(buffer, bytesRead, buffer.Length - bytesRead)) > 0)
                {
                    bytesRead += chunkBytesRead;

                    // A full buffer may only mean the stream ended exactly at its size, so one
                    // byte is probed first. Only if that byte exists does the buffer double, for
                    // example from 4096 to 8192, with the probed byte stored at index 4096.
                    if (bytesRead == buffer.Length)
                    {
                        var nextByte = source.ReadByte();

                        if (nextByte != -1)
                        {
                            var temp = new byte[buffer.Length * 2];
                            System.Buffer.BlockCopy(buffer, 0, temp, 0, buffer.Length);
                            System.Buffer.SetByte(temp, bytesRead, (byte)nextByte);
                            buffer = temp;
                            bytesRead++;
                        }
                    }
                }

                var result = buffer;
                // The buffer is usually larger than the data read, so it is trimmed to fit; an
                // empty stream gives a zero-length array.
                if (buffer.Length != bytesRead)
                {
                    result = new byte[bytesRead];
                    System.Buffer.BlockCopy(buffer, 0, result, 0, bytesRead);
                }

                return result;
            }
            finally
            {
                source.Position = position;
            }
        }
    }
}
