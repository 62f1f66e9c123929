/*
 * Writes a line made unique by a new Guid through TTLogger, flushes it, and checks that the newest
 * GuiLog log file in the working directory holds it after ": ".
 */
using System;
using System.IO;
using System.Linq;
using be.cyladex.logger;
using Xunit;

namespace Program.Tests
{
    public class LoggerTests
    {
        [Fact]
        public void LogWritesTheLineToTheRunsLogFile()
        {
            string text = "log line " + Guid.NewGuid();
            TTLogger.Log(text);
            TTLogger.Flush();

            // The newest file by last write time is taken, since other runs can leave GuiLog files
            // in the same directory.
            string file = Directory.GetFiles(Environment.CurrentDirectory, "GuiLog-*.log")
                .OrderByDescending(File.GetLastWriteTimeUtc).First();
            using (var reader = new StreamReader(new FileStream(file, FileMode.Open, FileAccess.Read, FileShare.ReadWrite)))
                Assert.Contains(": " + text, reader.ReadToEnd());
        }
    }
}
