/*
 * Gathers the serial devices of every input interface of a DoipTable into string-keyed sorted
 * lists. SerialLibrary.SaveIRDB then writes those devices into an in-memory stream, and the method
 * returns the stream's bytes decoded as UTF-8.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Reactive.Subjects;
using System.Text;
using be.cyladex.irtable.irtable;
using be.cyladex.nbtbase.classes;
using be.cyladex.nbtbase.interfaces;
using be.cyladex.nbtfile.doip;


namespace be.cyladex.NbtSerializers.Writer.V1
{
    public class IrdbWriterConfig : IInfraredCodeWriter
    {
        private readonly Subject<LogEntry> innerLogStream = new Subject<LogEntry>();
        public IObservable<LogEntry> LogStream => innerLogStream;

        public void Dispose()
        {
            innerLogStream.OnCompleted();
        }

        public string GetConfig(DoipTable table)
        {
            var mSerialdevices = new SortedList<string, List<string>>();
            var mFavorites = new SortedList<string, List<string>>();

            // Every interface adds its entries to the same shared lists, so the output reflects
            // all interfaces together, not just one.
            foreach (var inputInterface in table.InputInterfaces.Values)
                inputInterface.AddSerialDevicesToList(mSerialdevices, mFavorites);

            using (var stream = new MemoryStream())
            {
                new SerialLibrary().SaveIRDB(stream, false, mSerialdevices, false);
                return Encoding.UTF8.GetString(stream.ToArray());
            }
        }
    }
}
