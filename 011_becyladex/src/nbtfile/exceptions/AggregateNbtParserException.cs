/*
 * Bundles several exceptions, through AggregateException, together with the DoipTable they relate
 * to; the table can still be replaced after construction.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using be.cyladex.nbtfile.doip;

namespace be.cyladex.nbtfile.exceptions
{
    public class AggregateNbtParserException : AggregateException
    {
        public DoipTable DoipTable { get; set; }


        public AggregateNbtParserException(DoipTable doipTable, IEnumerable<Exception> exceptions) : base(exceptions) {
            DoipTable = doipTable;
        }
    }
}
