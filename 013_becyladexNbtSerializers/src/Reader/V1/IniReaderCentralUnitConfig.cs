/*
 * Validates the header of a central unit configuration, given as lines of text, before the base
 * reader handles the rest. parseHeader checks in order that there are lines, that the first and
 * last start with TTCIF, that the second starts with G3 and that the third parses to version 1.
 * Each failure is logged to the inner log stream and then thrown as an Exception.
 */
using System;
using System.Linq;

using be.cyladex.nbtbase.classes;
using be.cyladex.NbtSerializers.Extensions;
using be.cyladex.nbtfile.doip;

namespace be.cyladex.NbtSerializers.Reader.V1
{
    public sealed class IniReaderCentralUnitConfig : IniReaderDoipConfigBase<CentralUnit>, ICentralUnitConfigReader
    {

        /// <summary>
        /// Passes on only the footer line count; the six other base constructor arguments are null.
        /// </summary>
        public IniReaderCentralUnitConfig(int totalFooterLines) : base( totalFooterLines, null, null, null, null, null, null)
        {

        }


        override protected HeaderInfo parseHeader(string[] entries)
        {

            // This check has to come first, because First and Last throw on an empty array.
            if(entries.Any() == false)
            {
                _innerLogStream.OnNext(new LogEntry(Origin.SOFIE, "Read Central unit Config", nameof(IniReaderCentralUnitConfig), "Unable to read central unit configuration because configuration is empty", LogLevel.ERROR));
                throw new Exception("Invalid Header");
            }


            if (entries.First().StartsWith("TTCIF") == false)
            {
                _innerLogStream.OnNext(new LogEntry(Origin.SOFIE, "Read Central unit Config", nameof(IniReaderCentralUnitConfig), "Unable to read central unit configuration because missing start header", LogLevel.ERROR));
                throw new Exception("Invalid Header");
            }
            if (entries.Last().StartsWith("TTCIF") == false)
            {
                _innerLogStream.OnNext(new LogEntry(Origin.SOFIE, "Read Central unit Config", nameof(IniReaderCentralUnitConfig), "Unable to read central unit configuration because missing terminator", LogLevel.ERROR));
                throw new Exception("Invalid Header");
            }
            // entries[1] and entries[2] are indexed without a length check: a single TTCIF line
            // passes the first and last checks and then throws IndexOutOfRangeException here, with
            // no log entry.
            if (entries[1].StartsWith("G3") == false)
            {
                _innerLogStream.OnNext(new LogEntry(Origin.SOFIE, "Read Central unit Config", nameof(IniReaderCentralUnitConfig), "Unable to read central unit configuration because wrong project type", LogLevel.ERROR));
                throw new Exception("Invalid Header");
            }

            // int.Parse throws FormatException on non-numeric text, without a log entry. For
            // example, lines TTCIF, G3, 1, then items, then TTCIF pass, while a third line of 2 is
            // logged as the wrong version and throws Invalid version.
            var version = int.Parse(entries[2]);
            if (version != 1)
            {
                _innerLogStream.OnNext(new LogEntry(Origin.SOFIE, "Read Central unit Config", nameof(IniReaderCentralUnitConfig), "Unable to read central unit configuration because wrong version", LogLevel.ERROR));
                throw new Exception("Invalid version");
            }


            // The id is always 0 and items start at line 3, as in the doip table reader.
            return new HeaderInfo(0, 3, version);
        }
    }
}
