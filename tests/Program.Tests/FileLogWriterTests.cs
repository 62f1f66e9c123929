/*
 * Checks FileLogWriter and TabDelimitedLogFormatter against real files, each test in a temp folder
 * of its own. Writing an entry creates name.txt, and disposing the writer replaces it with
 * name.zip holding that text as an entry. A zip that already has the name pushes the archive to a
 * numbered name, Rename moves the open log so later writes land in the new file, and the formatter
 * keeps a multi-line stack trace on one line.
 */
using System;
using System.IO;
using be.cyladex.nbtbase.classes;
using be.cyladex.nbtbase.LogFormatters;
using be.cyladex.nbtbase.LogWriters;
using ICSharpCode.SharpZipLib.Zip;
using Xunit;

namespace Program.Tests
{
    public class FileLogWriterTests
    {
        private static string NewFolder()
        {
            // The "N" format gives a GUID without hyphens, so every call gets a new folder and no
            // test sees another test's files; the folders are not removed afterwards.
            string folder = Path.Combine(Path.GetTempPath(), "part025-" + Guid.NewGuid().ToString("N"));
            Directory.CreateDirectory(folder);
            return folder;
        }

        [Fact]
        public void WrittenEntriesEndUpZippedWhenTheWriterIsDisposed()
        {
            string folder = NewFolder();
            var writer = new FileLogWriter(folder, "session");
            writer.WriteLog(new LogEntry(Origin.Prosoft, "transmit", "WorkspaceContext", "Start writing backup nbt", LogLevel.Information), new TabDelimitedLogFormatter());
            Assert.True(File.Exists(Path.Combine(folder, "session.txt")));

            // Zipping happens on Dispose: up to here the log is a plain .txt, as checked just
            // above, and afterwards only the zip is left.
            writer.Dispose();

            Assert.False(File.Exists(Path.Combine(folder, "session.txt")));
            using (var zip = new ZipFile(Path.Combine(folder, "session.zip")))
            using (var reader = new StreamReader(zip.GetInputStream(zip.GetEntry("session.txt"))))
                Assert.Contains("\ttransmit\tWorkspaceContext\t\tStart writing backup nbt\t", reader.ReadToEnd());
        }

        [Fact]
        public void ANameAlreadyTakenByAZipGetsANumberedSuffix()
        {
            string folder = NewFolder();
            // An empty file is enough, since only the taken name matters; the expected result is
            // "session (2).zip" rather than an overwrite or a "(1)" suffix.
            File.WriteAllText(Path.Combine(folder, "session.zip"), "");

            using (var writer = new FileLogWriter(folder, "session"))
                writer.WriteLog(new LogEntry(Origin.User, "open file", "FormOpen", "opened"), new TabDelimitedLogFormatter());

            Assert.True(File.Exists(Path.Combine(folder, "session (2).zip")));
        }

        [Fact]
        public void RenameMovesTheOpenLogToTheNewName()
        {
            string folder = NewFolder();
            var writer = new FileLogWriter(folder, "session");
            writer.WriteLog(new LogEntry(Origin.User, "open file", "FormOpen", "first"), new TabDelimitedLogFormatter());

            // Only the bare name changes; the folder and the .txt extension stay, and the entry
            // written before the rename is carried over with the file.
            writer.Rename("project");
            writer.WriteLog(new LogEntry(Origin.User, "open file", "FormOpen", "second"), new TabDelimitedLogFormatter());

            Assert.False(File.Exists(Path.Combine(folder, "session.txt")));
            string text = File.ReadAllText(Path.Combine(folder, "project.txt"));
            Assert.Contains("first", text);
            Assert.Contains("second", text);
        }

        [Fact]
        public void TheFormatterKeepsAStackTraceOnOneLine()
        {
            var entry = new LogEntry(Origin.File, "open file", "FormMain", "failed", "at A\r\nat B", LogLevel.Error);

            string line = new TabDelimitedLogFormatter().FormatLogEntry(entry);

            // The CRLF inside the trace becomes "|", so the entry ends with a single
            // Environment.NewLine.
            Assert.EndsWith("\tfailed\tat A|at B" + Environment.NewLine, line);
        }
    }
}
