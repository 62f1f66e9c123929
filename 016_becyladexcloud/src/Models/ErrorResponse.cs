/*
 * Error body that Validate reads for its Message; the properties map by name, matched
 * case-insensitively.
 */
namespace be.cyladex.cloud.Models
{
    public class ErrorResponse
    {
        public long Timestamp { get; set; }

        public int Status { get; set; }

        public string Error { get; set; }

        public string Message { get; set; }

        public string Path { get; set; }

    }
}
