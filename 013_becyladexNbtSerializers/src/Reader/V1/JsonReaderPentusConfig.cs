/*
 * Turns a configuration string into a PentusTable by handing it to a generic string-to-table
 * deserializer. The log stream is exposed and completed on Dispose, but nothing here pushes
 * entries onto it.
 */
using System;
using System.Reactive.Subjects;
using be.cyladex.guitable.guilibrary;
using be.cyladex.guitable.guitable;
using be.cyladex.nbtbase.classes;
using be.cyladex.nbtbase.constants;
using be.cyladex.nbtbase.interfaces;
using be.cyladex.pentus;

using Table.Generator.Deserializer;

namespace be.cyladex.NbtSerializers.Reader.V1
{
    using PentusTable = be.cyladex.pentus.PentusTable;

    public class JsonReaderPentusConfig: IPentusConfigReader
    {
        public IObservable<LogEntry> LogStream => innerLogStream;   
        private Subject<LogEntry> innerLogStream = new Subject<LogEntry>();
        private readonly TableAsStringToOpusTable<PentusTable> _tableDeserializer = new TableAsStringToOpusTable<PentusTable>();

        public void Dispose()
        {
            innerLogStream.OnCompleted();
        }

        #region Read From Pento Json

        public PentusTable GetPentusTable(string configuration)
        {
            // The string is passed on unchanged, with no null or empty check of its own.
            var table = _tableDeserializer.GetTable(configuration);
            return table;
        }

        #endregion

    }
}
