using System;
using System.Linq;
using System.Net.Sockets;
using Renci.SshNet.Common;

namespace be.cyladex.nbtbase.Extensions
{
    public static class ExceptionEx
    {
        /// <summary>
        /// The messages of the exception and all its inner exceptions, outermost first, joined
        /// with " ", so a wrapped cause is not lost in the log line.
        /// </summary>
        public static string GetFullMessage(this Exception exception)
        {
            if (exception is AggregateException aggregate)
            {
                return string.Join(" ", aggregate.Flatten().InnerExceptions.Select(x => x.GetFullMessage()));
            }

            var messages = new System.Collections.Generic.List<string>();
            for (var current = exception; current != null; current = current.InnerException)
            {
                messages.Add(current.Message);
            }
            return string.Join(" ", messages);
        }

        /// <summary>
        /// Null for the failures a connection expects (cancellation, time-outs, refused or lost
        /// network and SSH links), so those log without a stack trace; the full text otherwise.
        /// </summary>
        public static string GetStackTraceIfUnexpected(this Exception exception)
        {
            var inner = exception is AggregateException aggregate && aggregate.InnerExceptions.Count == 1
                ? aggregate.InnerExceptions[0]
                : exception;
            if (inner is OperationCanceledException
                || inner is TimeoutException
                || inner is SocketException
                || inner is SshException)
            {
                return null;
            }
            return exception.ToString();
        }
    }
}
