/*
 * Parses a line-based OLED table configuration into an OLEDTable. GetOledTable checks the header
 * line, then walks the remaining lines in order and dispatches on the first semicolon-separated
 * column: a version line, table options, a page selector, and button lines that fill the most
 * recently selected page. Warnings and parse failures go out through LogStream. A failing line's
 * exception is rethrown after logging, so one bad line aborts the whole read.
 */
using System;
using System.Linq;
using System.Reactive.Subjects;
using be.cyladex.oledtable.oledtable;
using be.cyladex.guitable.guilibrary;
using be.cyladex.guitable.guitable;
using be.cyladex.nbtbase.classes;
using be.cyladex.nbtbase.interfaces;

namespace be.cyladex.NbtSerializers.Reader.V1
{
    public sealed class IniReaderAurusOledConfig : IOledTableConfigReader
    {
        private Subject<LogEntry> innerLogStream = new Subject<LogEntry>();
        public IObservable<LogEntry> LogStream => innerLogStream;

        public int SupportedVersion => 1;

        public void Dispose()
        {
            innerLogStream.OnCompleted();
        }
     
        #region Read from ini
        public OLEDTable GetOledTable(string configuration)
        {
            if (string.IsNullOrEmpty(configuration))
            {
                throw new ArgumentNullException(nameof(configuration));
            }

            // Lines are split on Environment.NewLine and blanks are dropped, so text with
            // different line endings stays one line and fails the header check.
            string[] lines = configuration.Split(new[] {Environment.NewLine}, StringSplitOptions.RemoveEmptyEntries);
            if (lines.Length == 0)
                throw new Exception("Empty configuration");
            if (lines[0] != "TTHIF")
                throw new Exception("Corrupted configuration");

            var table = new OLEDTable();

            int lineNr = 2;
            int pageNr = 0;
            // Skips the header and also the final line, so the last non-empty line is not parsed.
            // With only a header, nothing runs and an empty table is returned. First columns not
            // matched below are ignored.
            foreach (var line in lines.Skip(1).Take(lines.Length - 2))
            {
                try
                {
                    string[] columns = line.Split(';');
                    switch (columns[0])
                    {
                        case "v":
                            // Versions below 2 abort the read; versions above 2 only log a warning
                            // and parsing continues.
                            if (int.Parse(columns[1]) < 2)
                            {
                                throw new Exception("Backwards compatibility is not possible for the oled table nbt serialization");
                            }
                            if (int.Parse(columns[1]) > 2)
                            {
                                innerLogStream.OnNext(new LogEntry(Origin.ConfigurationReader, "Read oled Config", "IniReaderAurusOledConfig",
                                "Reading new Oled table version with older parser can lead to unknown number of problems", LogLevel.Warning));
                            }
                                
                            break;
                        case "o":
                            table.setVertical(bool.Parse(columns[1]));
                            table.InterfaceBusAddressHashCode = Int32.Parse(columns[2]);
                            break;
                        case "p":
                            // The selected page stays current for all following "b" lines, and
                            // buttons before any "p" line go to page 0. Pages are looked up by
                            // index rather than added, so the index must exist in the new table.
                            pageNr = int.Parse(columns[1]);
                            if (columns.Length > 2)
                                table.mPages[pageNr].mName = columns[2];
                            table.mPages[pageNr].Key = pageNr;
                            break;
                        case "b":
                            // Button lines need at least six columns: index, coupling int, image
                            // name and two texts, plus an optional arrow name in the seventh.
                            // Fewer columns throw, and the catch below logs the line.
                            int buttonIndex = int.Parse(columns[1]);
                            OLEDButton btn = table.mPages[pageNr].mButtons[buttonIndex];
                            btn.IsCoupled = int.Parse(columns[2]);
                            if (columns[3].Trim() != "")
                                btn.ImageName = columns[3];
                            var text1 = columns[4].Trim();
                            var text2 = columns[5].Trim();
                            // The first text is always appended, even when empty; the second only
                            // when it has content.
                            btn.mText.Add(text1);
                            if (text2 != "")
                                btn.mText.Add(text2);
                            if (columns.Length > 6 && columns[6].Trim() != "")
                                btn.ArrowName = columns[6].Trim();
                            break;
                    }

                    lineNr++;
                }
                catch (Exception ex)
                {
                    innerLogStream.OnNext(new LogEntry(Origin.ConfigurationReader,"Read oled Config", "IniReaderAurusOledConfig",
                    "Failed to parse line on line number" + lineNr + ". " + line + ". " + ex.Message, ex.StackTrace, LogLevel.Error));
                    throw;
                }
            }

            return table;
        }


        #endregion
    }
}
