using System;

namespace be.cyladex.nbtbase.albenor.albenor.classes
{
    /// <summary>
    /// Event args for an interface's progress notice
    /// </summary>
    public class InterfaceProgressEventArgs : EventArgs
    {
        /// <summary>
        /// The actual value
        /// </summary>
        public int Count
        {
            get;
            private set;
        }

        /// <summary>
        /// The total value
        /// </summary>
        public int Total
        {
            get;
            private set;
        }

        public InterfaceProgressEventArgs(int count, int total)
        {
            this.Count = count;
            this.Total = total;
        }
    }
}
