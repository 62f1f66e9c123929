/*
 * Describes transmit progress: a stage, message arguments, file name, total size and uploaded
 * bytes. The constructors chain, each adding one field. The message and file name go into Args and
 * Filename, then Uploaded is set. The last one takes Size from a System.IO.FileInfo and uses the
 * version text as the message.
 */
namespace be.cyladex.communication.Interfaces
{
    public class TransmitReport
    {
        public TransmitReport()
        {
        }

        /// <summary>
        /// A free-text step (e.g. "Unzipping...") about one file; both go into Args.
        /// </summary>
        public TransmitReport(string message, string filename)
        {
            Args = new[] { message, filename };
            Filename = filename;
        }

        public TransmitReport(string message, string filename, long uploaded) : this(message, filename)
        {
            Uploaded = uploaded;
        }

        public TransmitReport(System.Version version, System.IO.FileInfo file, long uploaded) : this(version.ToString(), file.Name, uploaded)
        {
            Size = file.Length;
        }

        public TransmitPart TransmitPart { get; set; }
        public string[] Args { get; set; }
        public string Filename { get; set; }
        public long Size { get; set; }
        public long Uploaded { get; set; }
        public double ProgressPercentage { get; set; }
    }
}
