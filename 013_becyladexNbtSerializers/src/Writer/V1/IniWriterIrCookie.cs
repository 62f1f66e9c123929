/*
 * Collects download data for every IR cookie input interface in a DOIP table and wraps each in a
 * SerializedIrCookieBinaryResult. The interfaces produce their own data through
 * GetInterfaceDownloadData. This class only selects them, checks that at least one exists, and
 * passes on the returned pair.
 */
using System;
using System.Reactive.Subjects;
using System.Linq;
using System.Collections.Generic;
using be.cyladex.nbtbase.classes;
using be.cyladex.nbtfile.doip;
using be.cyladex.nbtfile.doip.interfaces;

namespace be.cyladex.NbtSerializers.Writer.V1
{
    public class IniWriterIrCookie : IIrCookieBinaryConfigWriter
    {
        #region ILogProvider Implementation
        private readonly Subject<LogEntry> innerLogStream = new Subject<LogEntry>();
        public IObservable<LogEntry> LogStream => innerLogStream;
        #endregion

        public IList<SerializedIrCookieBinaryResult> GetSerializedIrCookieInterfaces(DoipTable tabel)
        {
            innerLogStream.OnNext(new LogEntry(Origin.Backend, "Write Ir cookie Config", GetType().Name, $"Start writing Ircookie table for interfaces", LogLevel.Debug));

            var irCookieInterfaces = tabel.InputInterfaces.Select(x => x.Value).OfType<IIrCookieInterface>();
            // Having no such interface is an error, not an empty list.
            if (!irCookieInterfaces.Any())
            {
                throw new Exception("No ircookie interfaces configured in project");
            }

            IList<SerializedIrCookieBinaryResult> result = new List<SerializedIrCookieBinaryResult>();
            foreach (var irCookieInterface in irCookieInterfaces)
            {
                var downloadTextAndHash = irCookieInterface.GetInterfaceDownloadData(tabel);
                // The tuple's second item is passed before its first, so the constructor receives
                // them in reverse tuple order. The cast throws InvalidCastException for an
                // implementation that is not an InputInterface.
                result.Add(new SerializedIrCookieBinaryResult((InputInterface)irCookieInterface, downloadTextAndHash.Item2, downloadTextAndHash.Item1));
            }
            return result;
        }

    

        public void Dispose()
        {
            innerLogStream.OnCompleted();
        }
    }
}
