/*
 * Parses a line-based settings configuration into a Settings object that holds rooms, room groups
 * and typed setting dictionaries, logging problems to an observable stream. It applies the same
 * header checks as the license reader: the first and last lines start with "TTHIF", the second
 * with "G3", and the third equals 1. Each remaining line is split on ';' and dispatched on its
 * first field: "R" goes to CreateRoom, "RG" to CreateRoomGroup, and "S" to a fixed list of known
 * setting names. A line that throws is logged as Critical and skipped, so one bad entry does not
 * stop the rest. Dispose completes the log stream.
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
    public class IniReaderSettingsConfig : ISettingsConfigReader, IDisposable, ILogProvider
    {
        private Subject<LogEntry> innerLogStream = new Subject<LogEntry>();
        /// <summary>
        /// Markers are compared by exact, case-sensitive equality of the whole first field, so "RG"
        /// is never mistaken for "R".
        /// </summary>
        private const string ROOM_MARKER = "R";
        private const string ROOM_GROUP_MARKER = "RG";
        private const string SETTINGS_MARKER = "S";

        public IObservable<LogEntry> LogStream => innerLogStream;
        public int SupportedVersion { get; } = 1;

        public void Dispose()
        {
            // Completing the subject signals end-of-stream to LogStream subscribers; the subject
            // itself is not disposed here.
            innerLogStream.OnCompleted();
        }

        public Settings GetSettings(string configuration)
        {
            var rooms = new List<TTRoom>();
            var roomGroups = new List<TTRoomGroup>();
            // Settings are sorted into four dictionaries by value type. A key that appears twice
            // keeps the value from the later line, because values are assigned through the
            // indexer.
            var intergerSettings = new Dictionary<string, int>();
            var boolSettings = new Dictionary<string, bool>();
            var floatSettings = new Dictionary<string, float>();
            var stringSettings = new Dictionary<string, string>();
            
            // Blank lines are removed before indexing, so the header checks and lineNumber count
            // only non-empty lines.
            var lines = configuration.Split(new[] { Environment.NewLine }, StringSplitOptions.RemoveEmptyEntries);
            if (!lines.Any())
            {
                innerLogStream.OnNext(
                    new LogEntry(
                        Origin.FileSerializer,
                        "Read settings Config",
                        "IniReadSettingsConfig",
                        "Unable to read settings configuration because configuration is empty",
                        LogLevel.Error));
                return new Settings();
            }
            if (!lines.First().StartsWith("TTHIF"))
            {
                innerLogStream.OnNext(
                    new LogEntry(
                        Origin.FileSerializer,
                        "Read settings Config",
                        "IniReadSettingsConfig",
                        "Unable to read settings configuration because missing start header",
                        LogLevel.Error));
                return new Settings();
            }
            if (!lines.Last().StartsWith("TTHIF"))
            {
                innerLogStream.OnNext(
                    new LogEntry(
                        Origin.FileSerializer,
                        "Read settings Config",
                        "IniReadSettingsConfig",
                        "Unable to read settings configuration because missing terminator",
                        LogLevel.Error));
                return new Settings();
            }
            if (!lines[1].StartsWith("G3"))
            {
                innerLogStream.OnNext(
                    new LogEntry(
                        Origin.FileSerializer,
                        "Read settings Config",
                        "IniReadSettingsConfig",
                        "Unable to read settings configuration because wrong project type",
                        LogLevel.Error));
                return new Settings();
            }

            // The header checks run outside the try block. A non-numeric third line, or fewer than
            // three non-empty lines, throws to the caller, while the other failures log an Error
            // and return new Settings().
            if (int.Parse(lines[2]) != 1)
            {
                innerLogStream.OnNext(
                    new LogEntry(
                        Origin.FileSerializer,
                        "Read settings Config",
                        "IniReadSettingsConfig",
                        "Unable to read settings configuration because wrong version",
                        LogLevel.Error));
                return new Settings();
            }

            // Starts at 4 to match the position of the first line after the three header lines.
            var lineNumber = 4;
            foreach (var line in lines.Skip(3).SkipLast(1))
            {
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
                                "IniReadSettingsConfig",
                                "Encountered blank line on line number " + lineNumber,
                                LogLevel.Error));
                        continue;
                    }
                    // Lines whose first field matches none of the three markers are ignored
                    // without logging.
                    if (parts[0] == ROOM_MARKER)
                    {
                        rooms.Add(CreateRoom(parts.Skip(1).ToArray()));
                    }
                    else if (parts[0] == ROOM_GROUP_MARKER)
                    {
                        roomGroups.Add(CreateRoomGroup(parts.Skip(1).ToArray()));
                    }
                    else if (parts[0] == SETTINGS_MARKER)
                    {
                        // Setting names not in this list are ignored. The relay value is halved
                        // with integer division, so "S;relay;7" stores 3 and "S;relay;8" stores 4;
                        // every other integer setting is stored as parsed.
                        if (parts[1] == "relay") intergerSettings[parts[1]] = int.Parse(parts[2]) / 2;
                        // bool.Parse accepts only "True" or "False", in any case and with
                        // surrounding whitespace allowed. A value such as "1" throws, and the
                        // catch below logs the line and skips it.
                        if (parts[1] == "error") boolSettings[parts[1]] = bool.Parse(parts[2]);
                        if (parts[1] == "ui_interface_language") stringSettings[parts[1]] = parts[2];
                        if (parts[1] == "long_press") intergerSettings[parts[1]] = int.Parse(parts[2]);
                        if (parts[1] == "chart_logging") boolSettings[parts[1]] = bool.Parse(parts[2]);
                        if (parts[1] == "system_heating") intergerSettings[parts[1]] = int.Parse(parts[2]);
                        if (parts[1] == "system_cooling") intergerSettings[parts[1]] = int.Parse(parts[2]);
                        if (parts[1] == "auto_tempzone_on") boolSettings[parts[1]] = bool.Parse(parts[2]);
                        // Float settings are parsed with ProsoftClass.floatFormatter; a value it
                        // cannot parse throws, and the line is skipped.
                        if (parts[1] == "temp_delta") floatSettings[parts[1]] = float.Parse(parts[2], ProsoftClass.floatFormatter);
                        if (parts[1] == "temp_frost_protection") floatSettings[parts[1]] = float.Parse(parts[2], ProsoftClass.floatFormatter);
                        if (parts[1] == "light_hys") intergerSettings[parts[1]] = int.Parse(parts[2]);
                        if (parts[1] == "humidity_hys") intergerSettings[parts[1]] = int.Parse(parts[2]);
                        if (parts[1] == "alarm_timeout") intergerSettings[parts[1]] = int.Parse(parts[2]);
                        if (parts[1] == "temp_analog") floatSettings[parts[1]] = float.Parse(parts[2], ProsoftClass.floatFormatter);
                        if (parts[1] == "mail_server") stringSettings[parts[1]] = parts[2];
                        if (parts[1] == "timezone") stringSettings[parts[1]] = parts[2];
                        if (parts[1] == "enable_user_function") stringSettings[parts[1]] = parts[2];
                        if (parts[1] == "pincode_prefix_length") intergerSettings[parts[1]] = int.Parse(parts[2]);
                        if (parts[1] == "pincode_userpart_length") intergerSettings[parts[1]] = int.Parse(parts[2]);
                    }
                    lineNumber++;
                }
                catch (Exception e)
                {
                    // The message uses lineNumber before it is incremented, so it names the
                    // failing line; an exception on the first body line reports 4.
                    innerLogStream.OnNext(
                        new LogEntry(
                            Origin.FileSerializer,
                            "Read settings Config",
                            "IniReadSettingsConfig",
                            "Failed to parse line on line number" + lineNumber + ". " + line + ". " + e.Message,
                            e.StackTrace,
                            LogLevel.Critical));
                    lineNumber++;
                }

            }

            return new Settings()
            {
                Rooms = rooms,
                IntergerSettings = intergerSettings,
                BoolSettings = boolSettings,
                FloatSettings = floatSettings,
                StringSettings = stringSettings,
                RoomGroups = roomGroups
            };
        }

        /// <summary>
        /// Two layouts are accepted, told apart by the field count after the marker. Exactly three
        /// fields are read as id, name and group: "R;5;Kitchen;0" gives a room with id 5, name
        /// Kitchen and RoomGroup 0, and the 0 is then replaced by the hash code of TTAdres(0, 152,
        /// 0). Any other count is read as channel, serial number, address type, name, zone, subzone
        /// and group address type. Fewer than seven fields throws IndexOutOfRangeException, which
        /// the caller logs before skipping the line, and fields after the seventh are ignored.
        /// </summary>
        private TTRoom CreateRoom(string[]  parts)
        {
            if (parts.Length == 3)
            {
                var room = new TTRoom(
                            name: parts[1],
                            id: short.Parse(parts[0])
                        )
                {
                    RoomGroup = parts.Length > 2 ?  int.Parse(parts[2]) : 0
                };
                if (room.RoomGroup == 0)
                {
                    room.RoomGroup = new TTAdres(0, 152, 0).GetHashCode();
                }
                return room;
            }
            var channel = parts[0];
            var serialNumber = parts[1];
            var addressType = parts[2];
            var name = parts[3];
            var zone = parts[4];
            var subzone = parts[5];
            var groupAddressType = parts[6];
            // The room's own address is built in (addressType, channel, serialNumber) order. A
            // byte field outside 0–255, or a serial number outside the short range, makes Parse
            // throw.
            return new TTRoom(
                            name: name,
                            adress: new TTAdres(byte.Parse(addressType), byte.Parse(channel), short.Parse(serialNumber))
                            
                            ){
                                // RoomGroup holds the hash code of a TTAdres built from the group
                                // address type, zone and subzone, in the same argument order that
                                // CreateRoomGroup uses for a group's address.
                                RoomGroup = new TTAdres(byte.Parse(groupAddressType), byte.Parse(zone), short.Parse(subzone)).GetHashCode() };
        }

        /// <summary>
        /// Expects at least five fields after the "RG" marker: channel, serial number, address
        /// type, name and sort order. For example, "RG;1;20;3;Ground floor;2" gives a group named
        /// Ground floor at TTAdres(3, 1, 20) with SortOrder 2.
        /// </summary>
        private TTRoomGroup CreateRoomGroup(string[] parts)
        {
            var channel = parts[0];
            var serialNumber = parts[1];
            var addressType = parts[2];
            var name = parts[3];
            var sortorder = parts[4];
            return new TTRoomGroup(name,
                            new TTAdres(byte.Parse(addressType), byte.Parse(channel), short.Parse(serialNumber)))
            {
                SortOrder = int.Parse(sortorder)
            };
        }
    }
}
