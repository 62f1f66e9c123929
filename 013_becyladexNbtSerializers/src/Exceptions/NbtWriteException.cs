/*
 * Exception for a failed write that gathers several inner errors through AggregateException and
 * keeps the string the caller passes as the corrupted table.
 */
using System;
using System.Collections.Generic;

namespace be.cyladex.NbtSerializers.Exceptions
{
    public class NbtWriteException : AggregateException
    {
        public readonly string CorruptedTable;

        public NbtWriteException(string message, IList<Exception> errors, string corruptedTable) : base(message, errors)
        {
            this.CorruptedTable = corruptedTable;
        }
    }
}
