/*
 * Turns key=value lines into a dictionary of project information; the log stream is exposed and
 * disposed, but this class emits no entries.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reactive.Subjects;
using be.cyladex.nbtbase.interfaces;
using be.cyladex.nbtbase.classes;

namespace be.cyladex.NbtSerializers.Reader.V1
{
    public class IniReaderProjectInfo : IProjectInfoReader, ILogProvider, IDisposable
    {
        private Subject<LogEntry> innerLogStream = new Subject<LogEntry>();

        public IObservable<LogEntry> LogStream => innerLogStream;
        public int SupportedVersion { get; } = 1;

        public void Dispose() => innerLogStream.Dispose();

        public IDictionary<string, string> GetProjectInfo(string configuration)
        {
            // The key is the text before the first '=' and the value is the text up to any second
            // one ("a=b=c" gives a→b). A line without '=', or a repeated key, throws.
            return configuration.Split(new[] { Environment.NewLine }, StringSplitOptions.RemoveEmptyEntries)
                .Select(x => x.Split('='))
                .ToDictionary(x => x[0], x => x[1]);
        }
    }
}
