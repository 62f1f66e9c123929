/*
 * Builds one binary configuration block per temperature input interface in a DOIP table and
 * returns each interface paired with its bytes. GetSerializedTempInterfaces selects the
 * interfaces, optionally narrows them to one central unit, and calls GetInterfaceDataBinary for
 * each. Failures are logged and collected so that every interface is tried before an
 * AggregateException is thrown. GetInterfaceDataBinary writes a leading zero byte and a presence
 * byte. When a temperature sensor is found, it then adds the sensor's address bytes, the display
 * timeout, a flags byte and the actions of each non-remote button.
 */
using be.cyladex.nbtfile.interfaces;
using System;
using System.Collections.Generic;
using System.Reactive.Subjects;
using System.Linq;
using be.cyladex.nbtbase.classes;
using be.cyladex.nbtbase.interfaces;
using be.cyladex.nbtfile.doip;
using be.cyladex.nbtfile.doip.buttons;
using be.cyladex.nbtfile.doip.Extensions;
using be.cyladex.nbtfile.doip.interfaces;

namespace be.cyladex.NbtSerializers.Writer.V1
{
    public class IniWriteAurusTemp : IAurusTempTableWriter
    {
        #region ILogProvider Implementation
        private readonly Subject<LogEntry> innerLogStream = new Subject<LogEntry>();
        public IObservable<LogEntry> LogStream => innerLogStream;
        #endregion

        public IList<Tuple<InputInterface, List<byte>>> GetSerializedTempInterfaces(DoipTable doip, ArtifactMode mode,
            byte centralUnit)
        {
            var tempInterfaces =
                doip.InputInterfaces.Select(x => x.Value)
                    .OfType<AURUS_TEMP_Interface_base>()
                    .ToList();

            // In V1_SHARED mode only interfaces on the given central unit are kept. Other modes
            // use all of them.
            if (mode == ArtifactMode.V1_SHARED)
            {
                tempInterfaces = tempInterfaces.Where(x => x.BusAddress.CentralUnit == centralUnit).ToList();
            }

            // An empty selection is an error rather than an empty result, including one emptied by
            // the central unit filter.
            if (tempInterfaces.Count == 0)
            {
                throw new Exception("No Temp interfaces configured in project");
            }

            var results = new List<Tuple<InputInterface, List<byte>>>();
            var exceptions = new List<Exception>();
            foreach (var tempInterface in tempInterfaces)
            {
                try
                {
                    results.Add(new Tuple<InputInterface, List<byte>>(tempInterface,
                        GetInterfaceDataBinary(tempInterface, doip)));
                }
                catch (Exception ex)
                {
                    exceptions.Add(ex);
                    innerLogStream.OnNext(new LogEntry(Origin.Backend, "Write", "IniWriteAurusTemp",
                        "Failed to seriealize aurus 4 temp. " + tempInterface.Name, ex.StackTrace, LogLevel.Error));
                }
            }

            // Partial results are discarded when any interface fails. The caller gets either every
            // block or the aggregate of all failures.
            if (exceptions.Count > 0)
                throw new AggregateException("Exeception occured for serializing aurus 4 temp", exceptions);

            return results;
        }

        List<byte> GetInterfaceDataBinary(AURUS_TEMP_Interface_base tempInterface, DoipTable tabel)
        {
            var data = new List<byte>();

            data.Add(0x00);

            var sensor = tabel.GetDevice<TTSensor>(tempInterface.GetDisplaySensor());
            // A missing or non-temperature sensor yields the two-byte block 00 00 and no further
            // fields.
            if (sensor == null || !sensor.IsTemperatureSensor())
            {
                data.Add(0x00);
                return data;
            }

            // The display timeout below comes from the first display implementing IDisplayTimeout.
            // First throws InvalidOperationException when no display does, and the exception is
            // then collected by the caller's loop.
            data.Add(0x01);

            //add monitored sensor
            data.AddRange(sensor.Address.GetScreenBytes());

            //add displaytimeout
            data.Add((byte) tempInterface.mDisplays.Select(x => x.Value).OfType<IDisplayTimeout>()
                .First().DisplayTimeOut);

            // add flags
            // flag1 - multimode
            // flag2 - fan
            // flag4 - enable fanspeed and multimode
            byte flags = 0;

            // Worked values: a multimode, multispeed sensor gives 0x07, and a sensor with neither
            // gives 0x04, because 0x04 is always set.
            if (sensor.IsMultiMode())
            {
                flags = 0x01;
            }

            if (sensor.IsMultiSpeed())
            {
                flags = (byte)(flags | 0x02);
            }

            flags = (byte)(flags | 0x04);

            data.Add(flags);

            // Button actions are appended in the dictionary's enumeration order, with no count or
            // separator between them.
            foreach (var button in tempInterface.mButtons)
            {
                if (button.Value is RemoteOnlyButton)
                {
                    //skip buttons for that are for external controllers...
                    continue;
                }

                data.AddRange(tempInterface.GetDisplayActions(button.Value));
            }

            return data;
        }

        public void Dispose()
        {
            innerLogStream.OnCompleted();
        }
    }
}
