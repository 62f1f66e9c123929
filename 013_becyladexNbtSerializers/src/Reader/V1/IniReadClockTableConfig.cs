/*
 * Validates the header lines of one clock table configuration and works out where its content
 * starts, and the base class reads the rest. Every rejected header first pushes a warning that
 * names clockTableId to the log stream and then throws, so the caller gets both a log entry and an
 * exception.
 */
using System;
using System.Linq;
using System.Reactive.Subjects;
using be.cyladex.nbtbase.classes;
using be.cyladex.nbtbase.interfaces;
using be.cyladex.nbtfile.doip;

namespace be.cyladex.NbtSerializers.Reader.V1
{
    public class IniReadClockTableConfig : IniReaderDoipConfigBase<TTClockLine>
    {
        private string clockTableId;

        /// <summary>
        /// Every service slot of the base is passed as null. Only the footer line count and the
        /// table id are kept, and the id is used in log messages.
        /// </summary>
        public IniReadClockTableConfig(int totalFooterLines, string clockTableId) : base(totalFooterLines, null, null, null, null, null, null)
        {
            this.clockTableId = clockTableId;
        }

        protected override HeaderInfo parseHeader(string[] entries)
        {
            if (!entries.Any())
            {
                _innerLogStream.OnNext(
                    new LogEntry(Origin.FILE, "Read clock table Config", "IniReadClockTableConfig",
                        "Unable to clock table configuration " + clockTableId + " because configuration is empty",
                        LogLevel.WARNING));
                throw new Exception("Invalid Header");
            }

            if (!entries.First().StartsWith("TTHIF"))
            {
                _innerLogStream.OnNext(new LogEntry(Origin.FILE, "Read license Config", "IniReadClockTableConfig",
                    "Unable to read clock table configuration " + clockTableId + " because missing start header",
                    LogLevel.WARNING));
                throw new Exception("Invalid Header");
            }

            if (!entries.Last().StartsWith("TTHIF"))
            {
                _innerLogStream.OnNext(new LogEntry(Origin.FILE, "Read license Config", "IniReadClockTableConfig",
                    "Unable to clock table configuration " + clockTableId + " because missing terminator",
                    LogLevel.WARNING));
                throw new Exception("Invalid Header");
            }

            if (!entries[1].StartsWith("G3"))
            {
                _innerLogStream.OnNext(new LogEntry(Origin.FILE, "Read license Config", "IniReadClockTableConfig",
                    "Unable to read clock table configuration " + clockTableId + " because wrong project type",
                    LogLevel.WARNING));
                throw new Exception("Invalid Header");
            }

            // A version line that is not a number throws FormatException here, and no warning is
            // logged for it.
            int version = int.Parse(entries[2]);

            // Version 1 gives a start index of 4 and every other version gives 5. For example,
            // version "2" with a fourth line of "123" gives id 123 and index 5. Version "1" gives
            // id 0 and index 4. Version "0" keeps id 0 but still gives index 5.
            int footerIndexStart = version == 1 ? 4 : 5;
            ulong guid = 0;
            if (version > 1)
            {
                // The id is read only for versions above 1. A fourth line that is not a number
                // throws FormatException without a log entry.
                guid = ulong.Parse(entries[3]);
            }

            return new HeaderInfo(guid, footerIndexStart, 1);
        }
    }
}
