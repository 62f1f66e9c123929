/*
 * Parses a permissions table of TTHIF-framed, semicolon-separated lines into a PermissionsTable.
 * The header is checked line by line: start marker, G3 project type, version 1, then a numeric id.
 * Each item line is then dispatched on its first field. g and u lines create a permission rule,
 * and o lines change the rule created most recently, which is tracked in lastUserOrGroup. Header
 * problems log a warning and return null. A failing item line is logged with its line number, and
 * the loop goes on to the next line.
 */
using System;
using System.Linq;
using System.Reactive.Subjects;
using be.cyladex.nbtbase.classes;
using be.cyladex.nbtbase.interfaces;
using be.cyladex.nbtfile.users;
using be.cyladex.NbtSerializers.Extensions;

namespace be.cyladex.NbtSerializers.Reader.V1
{
    public class IniReaderPermissionsTable : IPermissionsTableReader
    {
        private const string GROUP_MARKER = "g";
        private const string USER_MARKER = "u";
        private const string OPTIONAL_MARKER = "o";

        public IObservable<LogEntry> LogStream => innerLogStream;

        private Subject<LogEntry> innerLogStream = new Subject<LogEntry>();

        private PermissionsTable permissionsTable;

        public int SupportedVersion => 1;

        public PermissionsTable GetPermissionsTable(string configuration)
        {
            // Null or empty input throws, while a bad header only logs and returns null.
            permissionsTable = null;

            if (string.IsNullOrEmpty(configuration))
            {
                throw new Exception("No permissions table found for project");
            }

            // Empty entries are removed, so blank lines are dropped and are not counted in the
            // line numbers reported later.
            var lines = configuration.Split(new string[]
                {Environment.NewLine}, StringSplitOptions.RemoveEmptyEntries);

            if (!lines.Any())
            {
                innerLogStream.OnNext(
                    new LogEntry(Origin.FILE, "Read User Table",
                        "IniReaderPermissionsTable",
                        "Unable to read permissions table because configuration is empty", LogLevel.WARNING));
                return permissionsTable;
            }

            if (!lines.First().StartsWith("TTHIF"))
            {
                innerLogStream.OnNext(
                    new LogEntry(Origin.FILE, "Read User Table",
                        "IniReaderPermissionsTable",
                        "Unable to read permissions table because missing start header", LogLevel.WARNING));
                return permissionsTable;
            }

            if (!lines.Last().StartsWith("TTHIF"))
            {
                innerLogStream.OnNext(
                    new LogEntry(Origin.FILE, "Read User Table",
                        "IniReaderPermissionsTable",
                        "Unable to read permissions table because missing terminator", LogLevel.WARNING));
                return permissionsTable;
            }

            if (!lines[1].StartsWith("G3"))
            {
                innerLogStream.OnNext(
                    new LogEntry(Origin.FILE, "Read User Table",
                        "IniReaderPermissionsTable",
                        "Unable to read permissions table because wrong project type", LogLevel.WARNING));
                return permissionsTable;
            }

            // A non-numeric version throws FormatException out of this method instead of being
            // logged.
            int version = int.Parse(lines[2]);

            if (version != 1)
            {
                innerLogStream.OnNext(
                    new LogEntry(Origin.FILE, "Read User Table",
                        "IniReaderPermissionsTable",
                        "Unable to read permissions table because wrong version", LogLevel.WARNING));
                return permissionsTable;
            }

            // Item lines begin at lines[4], the fifth non-blank line, so the log numbering starts
            // at 5 and rises by one per item.
            var itemLineStartIndex = 5;

            // The id comes from lines[3]. It is parsed outside the per-line try, so a bad value
            // throws out of the method.
            permissionsTable = new PermissionsTable
            {
                Address = new TTAdres(0, 53, 101),
                Id = ulong.Parse(lines.Skip(3).First().ToString())
            };

            object lastUserOrGroup = null;

            // Skipping the four header lines and the final terminator leaves only the item lines.
            foreach (string permission in lines.Skip(4).SkipLast(1))
            {
                try
                {
                    var lineParts = permission.Split(';');
                    if (lineParts.Length == 0)
                    {
                        itemLineStartIndex++;
                        innerLogStream.OnNext(
                            new LogEntry(Origin.FILE, "Read User Table",
                                "IniReaderUserTable",
                                "Encountered blank line on line number " + itemLineStartIndex, LogLevel.WARNING));
                        continue;
                    }

                    if (lineParts[0] == GROUP_MARKER)
                    {
                        lastUserOrGroup = CreatePermissionRule(lineParts.Skip(1).ToArray());
                        // Rules are keyed by the rule object's GetHashCode, so a later rule with
                        // the same hash replaces the earlier one.
                        permissionsTable.PermissionRules[lastUserOrGroup.GetHashCode()] =
                            (PermissionRule) lastUserOrGroup;
                    }

                    if (lineParts[0] == USER_MARKER)
                    {
                        lastUserOrGroup = CreatePermissionRule(lineParts.Skip(1).ToArray());
                        permissionsTable.PermissionRules[lastUserOrGroup.GetHashCode()] =
                            (PermissionRule) lastUserOrGroup;
                    }

                    // An o;r line that comes before any g or u line reaches applyOptions with
                    // null. The exception this causes is caught and logged below. Lines with any
                    // other marker are ignored.
                    if (lineParts[0] == OPTIONAL_MARKER)
                    {
                        applyOptions(lineParts.Skip(1).ToArray(), lastUserOrGroup);
                    }

                    itemLineStartIndex++;
                }
                catch (Exception e)
                {
                    // The count also advances here, so the numbering stays aligned after a failed
                    // line.
                    innerLogStream.OnNext(new LogEntry(Origin.FILE, "Read doip Config",
                        "IniReaderDoipConfig",
                        "Failed to parse line on line number" + itemLineStartIndex + ". " + permission + ". " +
                        e.Message, e.StackTrace, LogLevel.ERROR));
                    itemLineStartIndex++;
                }
            }

            return permissionsTable;
        }

        /// <summary>
        /// Only option r is handled. Each field after it is parsed as an int and cast to an
        /// Operation, and the result replaces the rule's list. For example, o;r;1;3 gives
        /// operations 1 and 3. Other option codes do nothing.
        /// </summary>
        private void applyOptions(string[] parts, object lastUserOrGroup)
        {
            if (parts[0] == "r")
            {
                ((PermissionRule) lastUserOrGroup).Operations = parts.Skip(1)
                    .Select(x => (PermissionRule.Operation) int.Parse(x)).ToList();
            }
        }

        /// <summary>
        /// Expects seven fields after the marker. Fewer fields throw IndexOutOfRangeException, and
        /// values outside the byte or short range throw OverflowException. The caller catches both
        /// for each line.
        /// </summary>
        private PermissionRule CreatePermissionRule(string[] parts)
        {
            byte moduleId = byte.Parse(parts[0]);
            byte groupId = byte.Parse(parts[1]);
            short number = short.Parse(parts[2]);

            // For the fields 1;2;3;4;5;6;allow, the source is TTAdres(2, 1, 3) and the target is
            // TTAdres(5, 4, 6). The argument order differs from the field order.
            byte type = byte.Parse(parts[3]);
            byte destGroupId = byte.Parse(parts[4]);
            byte destModuleId = byte.Parse(parts[5]);

            // A type of 17 is stored as 20, and every other value passes through unchanged.
            if (type == 17)
            {
                type = 20;
            }

            // Only the exact text "allow" gives Allow; anything else gives Denied.
            return new PermissionRule(new TTAdres(groupId, moduleId, number),
                parts[6] == "allow" ? PermissionRule.Type.Allow : PermissionRule.Type.Denied,
                new TTAdres(destGroupId, type, destModuleId));
        }

        public void Dispose()
        {
            // Disposing the subject releases its subscribers without sending OnCompleted.
            innerLogStream.Dispose();
        }
    }
}
