/*
 * Pairs a receive stage with its string arguments.
 */
namespace be.cyladex.communication.Interfaces
{
    public class ReceiveReport
    {
        public ReceivePart ReceivePart { get; set; }
        public string[] Args { get; set; }
    }
}
