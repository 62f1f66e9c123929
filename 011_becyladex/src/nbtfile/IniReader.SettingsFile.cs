/*
 * ReadSettingsV1 parses a UTF-16, semicolon-separated settings.ini from DirName into a DoipTable
 * and a list of rooms, each paired with a camera key and sensor lookup keys. It dispatches on each
 * line's first token. Central units, room groups, rooms and video door phones go into the table,
 * and i/n/u lines set values that later "c" lines pick up. A "v" line makes that door phone
 * current, so the "o" and "-" lines after it attach to it. A second pass re-reads the file to
 * check every room key and the terminator. The two audio helpers find a load that no interface's
 * audio source uses on a given central unit.
 */
using System;
using System.IO;
using System.Text;
using System.Collections.Generic;
using System.Linq;

using be.cyladex.nbtbase.constants;
using be.cyladex.nbtbase.interfaces;
using be.cyladex.nbtbase.classes;

using be.cyladex.nbtfile.doip;
using be.cyladex.nbtfile.doip.Extensions;

namespace be.cyladex.nbtfile
{
    public partial class IniReader : IPassWordRequester, ILogProvider, IDisposable
    {
        /// <summary>
        /// Returns null when the header or "s" line is wrong, the closing TTHIF line is absent, or
        /// any line fails to parse; otherwise returns the table and the room tuples.
        /// </summary>
        private Tuple<DoipTable, IList<Tuple<TTRoom, int, int[]>>> ReadSettingsV1()
        {
            // Declared outside the try blocks so each catch can close the reader.
            StreamReader sr = null;
            DoipTable doipTable = null;
            bool found = false;
            IList<Tuple<TTRoom, int, int[]>> rooms = new List<Tuple<TTRoom, int, int[]>>();

            try
            {
                // Encoding.Unicode reads the file as UTF-16 little-endian; the path is DirName
                // joined with a backslash.
                sr = new StreamReader(DirName + "\\settings.ini", Encoding.Unicode);
                string nbtHeader = sr.ReadLine();
                string[] tokens;

                // The second line must read "s;<int>"; that integer is the DoipTable's first
                // constructor argument. If the file has only one line, ReadLine returns null,
                // Split throws and the catch returns null.
                tokens = sr.ReadLine().Split(';');
                if (tokens[0].Equals("s"))
                {
                    doipTable = new DoipTable(int.Parse(tokens[1]), string.Empty);
                    // Cleared so that "c" lines alone populate Centrales.
                    doipTable.Centrales.Clear();
                }

                if (nbtHeader.Equals("TTHIF") && doipTable != null)
                {
                    // These three values persist once set: an i, n or u line affects every "c"
                    // line that follows it, not just the next one.
                    string inOption = null;
                    string nameOption = null;
                    string useRoomGroup = null;
                    // Holds the current video door phone; every record type except "g", "o" and
                    // "-" clears it.
                    TTVideoDoorPhone lastGroup = null;


                    string line;
                    while (!sr.EndOfStream)
                    {
                        line = sr.ReadLine();
                        tokens = line.Split(';');
                        // A line starting with TTHIF ends the section; anything after it is never
                        // read.
                        if (tokens[0].Equals("TTHIF"))
                        {
                            found = true;
                            break;
                        }

                        // Lines with an unrecognised first token fall through the switch and are
                        // skipped.
                        switch (tokens[0])
                        {
                            case "o":
                                // Before any "v" line, or after a record that cleared it, "o" sets
                                // table-level values from tokens 1 and 2; otherwise it passes the
                                // whole token array to the current door phone.
                                if (lastGroup == null)
                                {
                                    doipTable.OldCentral = int.Parse(tokens[1]);
                                    doipTable.OldCentralBus = int.Parse(tokens[2]);
                                }
                                else
                                {
                                    lastGroup.SetOptionsString(tokens);
                                }
                                break;
                            case "i":
                                lastGroup = null;
                                inOption = tokens[1];
                                break;
                            case "n":
                                lastGroup = null;
                                nameOption = tokens[1];
                                break;
                            case "u":
                                lastGroup = null;
                                useRoomGroup = tokens[1];
                                break;
                            case "c":
                                lastGroup = null;
                                #region Maak nieuwe centrale aan en voeg ze toe
                                // A "c" line needs at least ten tokens; a shorter line throws
                                // IndexOutOfRangeException and the whole read returns null.
                                int key = int.Parse(tokens[1]);
                                string centraleNaam = tokens[2];
                                byte master = byte.Parse(tokens[3]);
                                string masterIp = tokens[4];
                                int masterPort = int.Parse(tokens[5]);
                                string masterSerialNumber = tokens[6];
                                string centraleIp = tokens[7];
                          
                                if (inOption != null)
                                {
                                    centraleIp = inOption;
                                }

                                int centralePort = int.Parse(tokens[8]);
                                if (nameOption != null)
                                {
                                    // A pending "n" value replaces tokens[8] as the port and must
                                    // itself parse as an int.
                                    centralePort = int.Parse(nameOption);
                                }
                                int extensionType = int.Parse(tokens[9]);
                                
                                // bool.Parse accepts only true/false (any case); any other text
                                // throws and the read returns null.
                                if (tokens.Length >= 12)
                                {
                                    var securityCode = tokens[10];
                                    bool useEncryption = bool.Parse(tokens[11]);
                                }
                                else if(useRoomGroup != null)
                                {
                                    bool useEn = bool.Parse(useRoomGroup);
                                }

                                var central = new CentralUnit(master, masterPort, centraleNaam, masterIp, masterSerialNumber, centraleIp, centralePort,
                                    (ExtensionType)extensionType);
                                // Dictionary.Add throws on a repeated key, so two "c" lines with
                                // the same key make the read return null.
                                doipTable.Centrales.Add(key, central);
                                #endregion
                                break;

                            case "g":
                                #region Load roomgroups
                                // Fields: tokens[1] as short, tokens[2] as int, tokens[3] as text.
                                // Indexer assignment overwrites an entry with an equal hash code
                                // instead of throwing.
                                int addressCharacteristic = int.Parse(tokens[2]);
                                TTRoomGroup ttrg = new TTRoomGroup(tokens[3], short.Parse(tokens[1]), addressCharacteristic);
                                doipTable.RoomGroups[ttrg.GetHashCode()] = ttrg;
                                #endregion
                                break;

                            case "r":
                                lastGroup = null;
                                #region Load Rooms
                                int roomKey = int.Parse(tokens[1]);
                                string roomName = tokens[2];
                                int roomCamKey = int.Parse(tokens[3]);
                                // Five slots filled from tokens 4 to 8; a zero token leaves its
                                // slot at zero.
                                int[] sensorKeys = new int[5];
                                for (int i = 0; i < sensorKeys.Length; i++)
                                {
                                    int sensK = int.Parse(tokens[i + 4]);
                                    if (sensK != 0)
                                    {
                                        // The packed value holds the central in the bits above 12
                                        // and the sensor number in the low 12 bits. Example: 12293
                                        // (0x3005) gives central 3, sensor 5.
                                        byte fromCentral = (byte)(sensK >> 12);
                                        short sensNbr = (short) (sensK & 0xfff);
                                        int lookupKey =  TTSensor.GenerateLookUpKey(fromCentral, sensNbr);
                                        sensorKeys[i] = lookupKey;
                                    }
                                }

                                
                                // The cast to short truncates in the default unchecked context, so
                                // a key of 70000 becomes 4464 in the room, while the table uses
                                // the full int.
                                TTRoom ttr = new TTRoom(roomName, (short)roomKey);
                                rooms.Add(new Tuple<TTRoom, int, int[]>(ttr, roomCamKey, sensorKeys));

                                // Optional tenth token: TryParse checks it is an int, but
                                // short.Parse then throws for values outside the short range,
                                // which returns null.
                                if (tokens.Length > 9)
                                {
                                    /* Room group extension */
                                    var groupAsAddress = 0;
                                    if(int.TryParse(tokens[9], out groupAsAddress))
                                    {
                                        ttr.RoomGroup = new TTAdres(0, 0x98, short.Parse(tokens[9])).GetHashCode();
                                    }
                                }
                               
                                // A repeated room key throws here and the read returns null; key 0
                                // marks the room as a dummy.
                                doipTable.Rooms.Add(roomKey, ttr);
                                if (roomKey == 0)
                                {
                                    doipTable.Rooms[roomKey].IsDummyRoom = true;
                                }

                                #endregion
                                break;

                            // These three record types have no data to read and only end the
                            // current door phone's scope.
                            case "t":
                                lastGroup = null;
                                break;
                            case "p":
                                lastGroup = null;
                                break;
                            case "d":
                                lastGroup = null;
                                break;
                            case "v":
                                // The door phone parses the whole line starting at token 1 and is
                                // stored under its own hash code; Add throws if that hash code is
                                // already present.
                                lastGroup = new TTVideoDoorPhone();
                                lastGroup.InitFromNbt(line, 1);
                                doipTable.VideoDoorPhones.Add(lastGroup.GetHashCode(), lastGroup);
                                break;
                            case "-":
                                if (lastGroup != null)
                                {
                                    // A "-" line reads a function set for the current door phone
                                    // and is ignored when none is current.
                                    lastGroup.mFncSet = ReadTTFncSet(tokens, lastGroup, Views.VideoDoorPhone, doipTable, true);
                                }
                                break;
                        }
                    }
                    sr.Close();

                    // Reaching end of file without the TTHIF line means the file is incomplete.
                    if (!found)
                    {
                        return null;
                    }
                }
                else
                {
                    sr.Close();
                    return null;
                }
            }
            catch (Exception e)
            {
                // Any exception in the first pass closes the reader and yields null.
                if (sr != null)
                {
                    sr.Close();
                }
                return null;
            }

            // The second pass re-opens the file and skips only the header. Looking up each "r" key
            // throws KeyNotFoundException if it is absent, which yields null; the terminator check
            // repeats.
            try
            {
                found = false;
                string[] tokens;
                sr = new StreamReader(DirName + "\\settings.ini", System.Text.Encoding.Unicode);
                sr.ReadLine();

                while (!sr.EndOfStream)
                {
                    tokens = sr.ReadLine().Split(';');
                    if (tokens[0].Equals("TTHIF"))
                    {
                        found = true;
                        break;
                    }

                    switch (tokens[0])
                    {
                        case "r":
                            int roomKey = int.Parse(tokens[1]);
                            TTRoom room = doipTable.Rooms[roomKey];
                            break;
                    }
                }

                sr.Close();

                if (!found)
                {
                    return null;
                }
            }
            catch (Exception e)
            {
                if (sr != null)
                {
                    sr.Close();
                }

                return null;
            }

            return new Tuple<DoipTable, IList<Tuple<TTRoom, int, int[]>>>(doipTable, rooms);
        }

        /// <summary>
        /// Each input and output interface goes through SwapInterface, and the temporary interfaces
        /// are added. Union removes duplicates by default equality, and the result is true if any
        /// audio source on any of them matches both the central unit and the load.
        /// </summary>
        private bool AudioSourceAddressInUse(DoipTable table, byte centralUnit, int load)
        {
            return (
                    from entry in table.InputInterfaces
                    select table.SwapInterface(entry.Value))
                .Union(
                    from entry in table.OutputInterfaces
                    select table.SwapInterface(entry.Value))
                .Union(table.GetTempInterfaces())
                .SelectMany(x => x.mAudSources.Values)
                .Any(s => s.Centrale == centralUnit && s.Load == load);
        }

        /// <summary>
        /// Steps the load upward until it is free, rescanning all interfaces each time. Example:
        /// preferred load 4 with 4 and 5 taken on that central returns 6; if 4 is free it returns 4
        /// unchanged.
        /// </summary>
        private int GetUniqueAudioSourceLoad(DoipTable table, byte centralUnit, int preferredLoad)
        {
            var resultLoad = preferredLoad;
            while (AudioSourceAddressInUse(table, centralUnit, resultLoad))
            {
                resultLoad++;
            }

            return resultLoad;
        }
    }
}
