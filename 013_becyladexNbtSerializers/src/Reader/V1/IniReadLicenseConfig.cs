/*
 * Parses a line-based license configuration into a list of TTLicense objects and reports progress
 * and problems as LogEntry values on an observable stream. The text is split into non-empty lines.
 * The first and last lines must start with "TTHIF", the second with "G3", and the third must parse
 * to 1; any other failed check logs an Error and returns an empty list. Each remaining line is
 * split on ';', and only lines whose first field is "L" are turned into licenses by CreateLicense,
 * in file order.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reactive.Subjects;
using be.cyladex.nbtbase.interfaces;
using be.cyladex.nbtbase.classes;
using be.cyladex.nbtfile.doip;
using be.cyladex.NbtSerializers.Extensions;

namespace be.cyladex.NbtSerializers.Reader.V1
{
    public class IniReadLicenseConfig : ILicenseConfigReader
    {
        /// <summary>
        /// Subject behind LogStream. Every validation failure, per-line debug message and caught
        /// parse exception is pushed here, so a caller must subscribe before calling
        /// GetDoipLicences to see them.
        /// </summary>
        private Subject<LogEntry> innerLogStream = new Subject<LogEntry>();
        private const string LICENSE_MARKER = "L";

        public IObservable<LogEntry> LogStream => innerLogStream;
        public int SupportedVersion => 1;

        public List<TTLicense> GetDoipLicences(string configuration)
        {
            var licenses = new List<TTLicense>();
            // Splitting on Environment.NewLine with RemoveEmptyEntries drops blank lines, so
            // header positions 0, 1 and 2 count only non-empty lines. Text that uses a different
            // line ending stays a single line.
            var lines = configuration.Split(new[] { Environment.NewLine }, StringSplitOptions.RemoveEmptyEntries);
            if (!lines.Any())
            {
                innerLogStream.OnNext(
                    new LogEntry(
                        Origin.FileSerializer,
                        "Read license Config",
                        "IniReaderLicenseConfig",
                        "Unable to read license configuration because configuration is empty",
                        LogLevel.Error));
                return licenses;
            }
            if (!lines.First().StartsWith("TTHIF"))
            {
                innerLogStream.OnNext(
                    new LogEntry(
                        Origin.FileSerializer,
                        "Read license Config",
                        "IniReaderLicenseConfig",
                        "Unable to read license configuration because missing start header",
                        LogLevel.Error));
                return licenses;
            }
            if (!lines.Last().StartsWith("TTHIF"))
            {
                innerLogStream.OnNext(
                    new LogEntry(
                        Origin.FileSerializer,
                        "Read license Config",
                        "IniReaderLicenseConfig",
                        "Unable to read license configuration because missing terminator",
                        LogLevel.Error));
                return licenses;
            }
            if (!lines[1].StartsWith("G3"))
            {
                innerLogStream.OnNext(
                    new LogEntry(
                        Origin.FileSerializer,
                        "Read license Config",
                        "IniReaderLicenseConfig",
                        "Unable to read license configuration because wrong project type",
                        LogLevel.Error));
                return licenses;
            }

            // This check and the index lookups above run outside the try block. A non-numeric
            // third line, or a configuration with fewer than three non-empty lines, throws to the
            // caller instead of being logged.
            if (int.Parse(lines[2]) != 1)
            {
                innerLogStream.OnNext(
                    new LogEntry(
                        Origin.FileSerializer,
                        "Read license Config",
                        "IniReaderLicenseConfig",
                        "Unable to read license configuration because wrong version",
                        LogLevel.Error));
                return licenses;
            }
            // Starts at 4 because the three header lines are skipped, so the count matches the
            // 1-based position of the current line among the non-empty lines.
            var lineNumber = 4;
            foreach (var line in lines.Skip(3).SkipLast(1))
            {
                innerLogStream.OnNext(
                    new LogEntry(
                        Origin.FileSerializer,
                        "Read license Config",
                        "IniReaderLicenseConfig",
                        "Start parsting line " + lineNumber,
                        LogLevel.Debug));
                try
                {
                    var parts = line.Split(';');
                    if (parts.Length == 0)
                    {
                        lineNumber++;
                        innerLogStream.OnNext(
                            new LogEntry(
                                Origin.FileSerializer,
                                "Read license Config",
                                "IniReaderLicenseConfig",
                                "Encountered blank line on line number " + lineNumber,
                                LogLevel.Error));
                        continue;
                    }
                    // Lines with any other first field are passed over without a log entry. For
                    // example, "L;key;value" splits to ["L","key","value"], and CreateLicense
                    // receives ["key","value"].
                    if (parts[0] == LICENSE_MARKER)
                    {
                        licenses.Add(CreateLicense(parts.Skip(1).ToArray()));
                    }
                    lineNumber++;
                }
                catch (Exception e)
                {
                    // A failing line is logged as Critical with its text and stack trace, and the
                    // loop moves on. An example is an "L" line with one field whose first field is
                    // not eight slash-separated pieces, since CreateLicense then reads a second
                    // field that does not exist.
                    innerLogStream.OnNext(
                        new LogEntry(
                            Origin.FileSerializer,
                            "Read doip Config",
                            "IniReaderDoipConfig",
                            "Failed to parse line on line number" + lineNumber + ". " + line + ". " + e.Message,
                            e.StackTrace,
                            LogLevel.Critical));
                    lineNumber++;
                }
            }
            return licenses;
        }

        /// <summary>
        /// Chooses the license type by the shape of the first field. If splitting it on '/' yields
        /// exactly eight pieces (seven slashes, e.g. "a/b/c/d/e/f/g/h"), a TTExpireLicense is built
        /// from that field alone and any further fields are ignored. Otherwise a TTLicense is built
        /// from the first two fields.
        /// </summary>
        private TTLicense CreateLicense(string[] parts)
        {
            if (parts[0].Split('/').Length == 8) return new TTExpireLicense(parts[0]);
            return new TTLicense(parts[0], parts[1]);
        }
    }
}
