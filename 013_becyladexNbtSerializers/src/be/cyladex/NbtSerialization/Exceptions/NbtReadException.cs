using System;
using System.Collections.Generic;
using be.cyladex.nbtfile.doip;

namespace be.cyladex.NbtSerialization.Exceptions
{
    /// <summary>
    /// Carries the table read so far with the errors, so a caller can still use a partly read
    /// project.
    /// </summary>
    public class NbtReadException : AggregateException
    {
        /// <summary>
        /// The table that might not be fully populated due to file corruption.
        /// </summary>
        public readonly DoipTable CorruptedTable;
        
        public NbtReadException(string message, IList<Exception> errors, DoipTable corruptedTable) : base(message, errors)
        {
            this.CorruptedTable = corruptedTable;
        }
    }
}
