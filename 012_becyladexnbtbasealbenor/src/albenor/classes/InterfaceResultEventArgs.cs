/*
 * Event data for a reply from an interface, pairing the command with a result code and an optional
 * message. Both internal constructors go through the private one.
 */
using System;
using be.cyladex.nbtbase.constants;


namespace be.cyladex.nbtbase.albenor.albenor.classes
{
    /// <summary>
    /// Event args for an interface result notice
    /// </summary>
    public class InterfaceResultEventArgs : EventArgs
    {
        /// <summary>
        /// The command (record/test)
        /// </summary>
        public InterfaceCommands Command { get; private set; }

        public IRCommandResults Result { get; private set; }

        /// <summary>
        /// Stays null when the command-and-result constructor is used.
        /// </summary>
        public string Message { get; private set; }

        internal InterfaceResultEventArgs(InterfaceCommands command, IRCommandResults result) : this(command,result, null)
        {
        }


        /// <summary>
        /// A text message always comes with Result set to DESCRIBED_ERROR.
        /// </summary>
        internal InterfaceResultEventArgs(InterfaceCommands command, string    message) : this(command, IRCommandResults.DESCRIBED_ERROR, message)
        {
        }

        InterfaceResultEventArgs(InterfaceCommands command, IRCommandResults result, string message)
        {
            this.Command = command;
            this.Result = result;
            this.Message = message;
        }


    }
}
