/*
 * Base for the communicators. It defines events for recorded codes, action start and finish,
 * progress and interface replies, and provides protected helpers that subclasses call to raise
 * them. RecordCode, TestCode and Close do nothing here and return at once; subclasses override
 * them to talk to a device. StartAction and FinishAction only raise their events, so a caller
 * wraps an operation with them.
 */
using System.Threading.Tasks;
using be.cyladex.irtable.irtable.serialtype;
using be.cyladex.irtable.irtable;
using be.cyladex.nbtbase.albenor.albenor.classes;
using be.cyladex.nbtbase.constants;

namespace be.cyladex.nbtbase.albenor.albenor.communication
{
    /// <summary>
    /// Base class for serial communications, a socket or a serial device
    /// </summary>
    public class SerialCommunicator
    {
        #region Events
        public event SerialTesterCodeRecordedEventHandler CodeRecorded;
        public event SerialTesterEventHandler ActionStarting;
        public event SerialTesterEventHandler ActionFinished;
        public event SerialTesterProgressHandler ProgressReceived;
        public event SerialTesterInterfaceResponse InterfaceReplyReceived;


        #endregion Events
        #region Public methods

        /// <summary>
        /// Returns an already completed task, so awaiting it on the base class does nothing.
        /// </summary>
        internal virtual Task RecordCode(CarrierType carrierType)
        {
            return Task.CompletedTask;
        }

        internal virtual Task TestCode(SerialCode serialCode, CarrierType carrierType)
        {
            return Task.CompletedTask;
        }

        internal virtual void Close()
        {

        }
        #endregion Public methods

        #region Protected methods
        protected void RaiseCodeRecordedEvent(byte[] codeBytes)
        {
            // With no subscribers the call does nothing.
            if (this.CodeRecorded != null)
            {
                this.CodeRecorded(this, codeBytes);
            }
        }

        protected void RaiseInterfaceReplyReceived(InterfaceCommands command, IRCommandResults result)
        {
            InterfaceReplyReceived?.Invoke(this, new InterfaceResultEventArgs(command, result));
        }

        /// <summary>
        /// Result is always DESCRIBED_ERROR with this overload, since the event args constructor
        /// sets it that way.
        /// </summary>
        protected void RaiseInterfaceReplyReceived(InterfaceCommands command, string message)
        {
            InterfaceReplyReceived?.Invoke(this, new InterfaceResultEventArgs(command, message));
        }

        protected void RaiseProgressReceived(int count, int total)
        {
            ProgressReceived?.Invoke(this,new InterfaceProgressEventArgs(count, total));
        }

        #endregion Protected methods

        /// <summary>
        /// Handlers run on the caller's thread.
        /// </summary>
        internal void StartAction()
        {
            ActionStarting?.Invoke(this);
        }

        internal void FinishAction()
        {
            ActionFinished?.Invoke(this);
        }

    }
}
