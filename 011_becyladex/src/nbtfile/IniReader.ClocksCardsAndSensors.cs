/*
 * Reads the clock, card, sensor, licence, user and speed sections of an unpacked NBT directory
 * into a DoipTable, one ".ini" file per section under DirName. Each file must start with a "TTHIF"
 * header line and end with a "TTHIF" trailer line; data lines are semicolon-separated records
 * tagged by their first field. Each reader opens its own StreamReader, modifies the table passed
 * in, and closes the reader on every exit path. On failure, ReadClockV1 and ReadCardV1 return
 * null, ReadUserFile rethrows, and most other readers show a message box and return the table with
 * whatever they had already added.
 */
using be.cyladex.nbtbase;
using be.cyladex.nbtbase.classes;
using be.cyladex.nbtbase.constants;
using be.cyladex.nbtbase.interfaces;
using be.cyladex.nbtfile.doip;
using be.cyladex.nbtfile.doip.Extensions;
using be.cyladex.nbtfile.exceptions;
using be.cyladex.nbtfile.extensions;
using be.cyladex.nbtfile.users;
using System;
using System.IO;
using System.Text;
using System.Windows.Forms;
using MetaData = be.cyladex.nbtbase.MetaData;

namespace be.cyladex.nbtfile
{
    public partial class IniReader : IPassWordRequester, ILogProvider, IDisposable
    {
        /// <summary>
        /// Opens local.ini as UTF-16 (Encoding.Unicode), checks the header and reads the table's
        /// metadata, then returns the reader still open and positioned just after the metadata. The
        /// caller owns the returned reader and must close it. lineCount starts at 0 and ends as the
        /// number of lines consumed so far, so the caller can go on counting from that point.
        /// </summary>
        private StreamReader GetLocalStreamReader(DoipTable table, ref int lineCount)
        {
            // Reset here because the parameter is passed by ref and may hold a count from an
            // earlier file.
            lineCount = 0;
            StreamReader streamReader = null;
            try
            {
                // Every failure from here on, including a missing file, reaches a catch below that
                // closes the reader before the exception leaves the method.
                streamReader = new StreamReader(DirName + "\\local.ini", Encoding.Unicode);
                string text = streamReader.ReadLine();
                lineCount++;
                // An empty file makes text null, so Equals throws NullReferenceException; the
                // general catch turns that into IniFileCorruptException as well.
                if (!text.Equals("TTHIF"))
                {
                    throw new IniFileCorruptException();
                }
                // Metadata parsing shares the same reader and advances lineCount through the ref
                // parameter, so the header line is already counted when it starts.
                table.NbtMetaData.ReadFromNbt(streamReader, ref lineCount);
                return streamReader;
            }
            catch (IniFileCorruptException)
            {
                if (streamReader != null)
                {
                    streamReader.Close();
                }
                // Rethrown unchanged, so the general catch below does not wrap it a second time.
                throw;
            }
            catch (Exception)
            {
                if (streamReader != null)
                {
                    streamReader.Close();
                }
                // Any other failure, such as an I/O error or a metadata parse error, reaches the
                // caller as IniFileCorruptException; the original exception is not kept.
                throw new IniFileCorruptException();
            }
        }

        /// <summary>
        /// Reads the first-generation clocks.ini (ASCII) and adds one TTClockLine per "K" record.
        /// Returns null when the header is wrong, the trailer is missing or any field fails to
        /// parse. Clock lines added before such a failure stay in the table.
        /// </summary>
        private DoipTable ReadClockV1(DoipTable table)
        {
            StreamReader streamReader = null;
            try
            {
                streamReader = new StreamReader(DirName + "\\clocks.ini", Encoding.ASCII);
                if (!streamReader.ReadLine().Equals("TTHIF"))
                {
                    streamReader.Close();
                    return null;
                }
                // Skips the second line; unlike ReadClockV2, this reader does not record a file
                // version.
                streamReader.ReadLine();
                bool result = false;
                while (!streamReader.EndOfStream)
                {
                    string[] array = streamReader.ReadLine().Split(';');
                    // Record layout: 1 = date and time, 2 = clock table type, 3 = repeat count, 4
                    // = repeat interval, 5 to 10 = output function fields. Lines with any other
                    // tag are ignored.
                    if (array[0].Equals("K"))
                    {
                        // Splitting on space, slash and colon gives six parts in the order day,
                        // month, year, hour, minute, second; the DateTime constructor below takes
                        // them back in year, month, day order.
                        string[] array2 = array[1].Split(' ', '/', ':');
                        // Version 1 records carry no function address, so a new address is taken
                        // from the table for every clock line.
                        short nextFunctionAdress = table.GetNextFunctionAdress(69, 1);
                        TTClockLine tTClockLine = new TTClockLine((ClockTableTypes)int.Parse(array[2]), 1, nextFunctionAdress);
                        tTClockLine.Date = new DateTime(int.Parse(array2[2]), int.Parse(array2[1]), int.Parse(array2[0]), int.Parse(array2[3]), int.Parse(array2[4]), int.Parse(array2[5]));
                        tTClockLine.RepCount = int.Parse(array[3]);
                        tTClockLine.RepInterval = int.Parse(array[4]);
                        // Fields 8 to 10 may be written as signed bytes; adding 256 maps -128..-1
                        // onto 128..255, e.g. -1 becomes 255 and -56 becomes 200, while 0..255
                        // pass through unchanged.
                        int num = int.Parse(array[8]);
                        if (num < 0)
                        {
                            num += 256;
                        }
                        int num2 = int.Parse(array[9]);
                        if (num2 < 0)
                        {
                            num2 += 256;
                        }
                        int num3 = int.Parse(array[10]);
                        if (num3 < 0)
                        {
                            num3 += 256;
                        }
                        // Fields 5, 7 and 6 fill the constructor's first three arguments in that
                        // order; field 7 is the only one parsed as a short.
                        tTClockLine.mOutput = new TTFncSet(byte.Parse(array[5]), short.Parse(array[7]), byte.Parse(array[6]), (Actions)num, (byte)num2, (byte)num3);
                        tTClockLine.mOutput.CheckTTFncSet(true);
                        // Version 1 files hold no day mask, so every clock line gets the table's
                        // global work/weekend days.
                        tTClockLine.SetDays(table.GlbVar.GetWorkWeekendDays());
                        // Lines are keyed by their own hash code, so a later lookup needs the same
                        // TTClockLine instance.
                        table.ClockLines.Add(tTClockLine.GetHashCode(), tTClockLine);
                    }
                    else if (array[0].Equals("TTHIF"))
                    {
                        // Only a "TTHIF" line after the header marks the file as complete; the
                        // records themselves are read whether or not it appears.
                        result = true;
                    }
                }
                streamReader.Close();
                if (!result)
                {
                    return null;
                }
                return table;
            }
            catch (Exception)
            {
                if (streamReader != null)
                {
                    streamReader.Close();
                }
                return null;
            }
        }

        /// <summary>
        /// Reads the newer clocks.ini, with the reader's default encoding, into the table and
        /// converts older repeat-interval codes to the current scheme. On a wrong header, a missing
        /// trailer or a parse error it shows a message box and returns the same table, so lines
        /// added before the error stay in it.
        /// </summary>
        private DoipTable ReadClockV2(DoipTable table)
        {
            StreamReader streamReader = null;
            try
            {
                streamReader = new StreamReader(DirName + "\\clocks.ini");
                if (!streamReader.ReadLine().Equals("TTHIF"))
                {
                    streamReader.Close();
                    MessageBox.Show(RsmText.GetString("msbText31"), "CYLADEX " + RsmPro.GetString("Domotic_System"));
                    // A file without the header leaves the clock lines untouched; only the user is
                    // told.
                    return table;
                }
                // The second line holds the file version and is stored in the metadata instead of
                // being skipped.
                table.NbtMetaData.SetFileVersionInfo(MetaData.FileVersionTypes.TASK_FILE_VERSION, streamReader.ReadLine());
                bool result = false;
                while (!streamReader.EndOfStream)
                {
                    string[] array = streamReader.ReadLine().Split(';');
                    if (array[0].Equals("K"))
                    {
                        // Field 1 is passed both to the address allocator and to the TTClockLine
                        // constructor, in the place where ReadClockV1 passes the constant 1.
                        byte parse = byte.Parse(array[1]);
                        int num = 0;
                        short num2;
                        // An optional field 2 holds a stored function address. If it parses as a
                        // short, num becomes 1 and every later field moves one place right; if not
                        // (for example when field 2 is already the date text), a new address is
                        // allocated and the offsets stay as they are.
                        try
                        {
                            num2 = short.Parse(array[2]);
                            num = 1;
                        }
                        catch (Exception)
                        {
                            num2 = table.GetNextFunctionAdress(69, parse);
                        }
                        // The date text is split into day, month, year, hour, minute and second,
                        // as in ReadClockV1.
                        string[] array2 = array[2 + num].Split(' ', '/', ':');
                        TTClockLine tTClockLine = new TTClockLine((ClockTableTypes)int.Parse(array[3 + num]), parse, num2);
                        tTClockLine.Date = new DateTime(int.Parse(array2[2]), int.Parse(array2[1]), int.Parse(array2[0]), int.Parse(array2[3]), int.Parse(array2[4]), int.Parse(array2[5]));
                        tTClockLine.RepCount = int.Parse(array[4 + num]);
                        tTClockLine.RepInterval = int.Parse(array[5 + num]);
                        int num3 = int.Parse(array[9 + num]);
                        if (num3 < 0)
                        {
                            num3 += 256;
                        }
                        int num4 = int.Parse(array[10 + num]);
                        if (num4 < 0)
                        {
                            num4 += 256;
                        }
                        int num5 = int.Parse(array[11 + num]);
                        if (num5 < 0)
                        {
                            num5 += 256;
                        }
                        // The three signed-byte fields, corrected to 0..255 above, are cast
                        // straight to byte for the older TTFncSet type, which takes no Actions
                        // value.
                        be.cyladex.nbtfile.old.TTFncSet tTFncSet = new be.cyladex.nbtfile.old.TTFncSet(byte.Parse(array[6 + num]), short.Parse(array[8 + num]), byte.Parse(array[7 + num]), (byte)num3, (byte)num4, (byte)num5);
                        tTFncSet.CheckTTFncSet(true);
                        // The older set is checked first and then converted to the current
                        // TTFncSet, using the clock line, the combined view and the table.
                        tTClockLine.mOutput = tTFncSet.ToTTFncSet(tTClockLine, Views.COMBINED, table);
                        // The trailing fields are optional and are read only when the record is
                        // long enough: day mask, user-change flag and then name. Without a day
                        // mask the global work/weekend days are used, as in version 1.
                        if (array.Length > 12 + num)
                        {
                            tTClockLine.SetDays(byte.Parse(array[12 + num]));
                        }
                        else
                        {
                            tTClockLine.SetDays(table.GlbVar.GetWorkWeekendDays());
                        }
                        if (array.Length > 13 + num)
                        {
                            tTClockLine.AllowUserChanges = bool.Parse(array[13 + num]);
                        }
                        if (array.Length > 14 + num)
                        {
                            tTClockLine.Name = array[14 + num];
                        }
                        // Converts older interval codes. The chain tests RepInterval once, so a
                        // value set in one branch (8 becoming 5, for example) is not handled again
                        // by a later branch. Where a branch sets Days, it overwrites the mask set
                        // from the file above.
                        if (tTClockLine.RepInterval == 3)
                        {
                            if (tTClockLine.RepCount == 1)
                            {
                                // 127 sets the low seven bits of the mask, bits 0 to 6.
                                tTClockLine.Days = 127;
                            }
                        }
                        else if (tTClockLine.RepInterval == 4)
                        {
                            if (tTClockLine.RepCount == 1)
                            {
                                tTClockLine.RepInterval = 3;
                                // Keeps only the bit for the start date's weekday, at the index
                                // GetIndexForDayOfWeek maps it to.
                                tTClockLine.Days = (short)(1 << TTClockLine.GetIndexForDayOfWeek((int)tTClockLine.Date.DayOfWeek));
                            }
                        }
                        else if (tTClockLine.RepInterval == 5)
                        {
                            // Interval 5 always becomes 4. With count 1 the mask uses a month bit
                            // of Month - 1, as the interval 8 case below does.
                            tTClockLine.RepInterval = 4;
                            if (tTClockLine.RepCount == 1)
                            {
                                tTClockLine.Days = (short)(1 << tTClockLine.Date.Month - 1);
                            }
                        }
                        else if (tTClockLine.RepInterval == 8)
                        {
                            if (tTClockLine.RepCount == 1)
                            {
                                tTClockLine.RepInterval = 4;
                                // Subtraction binds tighter than the shift, so this is 1 << (Month
                                // - 1); a date in month 3 gives 1 << 2 = 4.
                                tTClockLine.Days = (short)(1 << tTClockLine.Date.Month - 1);
                            }
                            else
                            {
                                // Only the repeat interval changes here, so the stored Days value
                                // is left as it is.
                                tTClockLine.RepInterval = 5;
                            }
                        }
                        else if (tTClockLine.RepInterval == 7)
                        {
                            if (tTClockLine.RepCount == 1)
                            {
                                tTClockLine.RepInterval = 3;
                                // 96 sets only bits 5 and 6 of the mask.
                                tTClockLine.Days = 96;
                            }
                        }
                        else if (tTClockLine.RepInterval == 6 && tTClockLine.RepCount == 1)
                        {
                            tTClockLine.RepInterval = 3;
                            // 31 sets bits 0 to 4 of the mask.
                            tTClockLine.Days = 31;
                        }
                        // The line is added only after all conversion, so the stored entry already
                        // carries the converted interval and day mask.
                        table.ClockLines.Add(tTClockLine.GetHashCode(), tTClockLine);
                    }
                    else if (array[0].Equals("TTHIF"))
                    {
                        result = true;
                    }
                }
                streamReader.Close();
                // A missing trailer and a successful read both return the same table; the only
                // difference is the message box.
                if (!result)
                {
                    MessageBox.Show("Error in NBT file: Clocks could not be read");
                    return table;
                }
                return table;
            }
            catch (Exception)
            {
                if (streamReader != null)
                {
                    streamReader.Close();
                }
                MessageBox.Show("Error in NBT file: Clocks could not be read");
                // Parse errors land here as well, so a malformed record stops the loop and later
                // records are not read.
                return table;
            }
        }

        /// <summary>
        /// Checks the structure of the first-generation cards.ini: header, version line and
        /// trailer. "C" records are skipped and the table is never modified. Returns null when the
        /// file is incomplete or cannot be read, and the table otherwise.
        /// </summary>
        private DoipTable ReadCardV1(DoipTable table)
        {
            StreamReader streamReader = null;
            try
            {
                streamReader = new StreamReader(DirName + "\\cards.ini", Encoding.ASCII);
                if (!streamReader.ReadLine().Equals("TTHIF"))
                {
                    streamReader.Close();
                    return null;
                }
                streamReader.ReadLine();
                bool result = false;
                while (!streamReader.EndOfStream)
                {
                    string[] array = streamReader.ReadLine().Split(';');
                    // Card records are passed over without being parsed, so their contents never
                    // reach the table.
                    if (array[0].Equals("C"))
                    {
                        continue;
                    }
                    if (array[0].Equals("TTHIF"))
                    {
                        result = true;
                    }
                }
                streamReader.Close();
                if (!result)
                {
                    return null;
                }
                return table;
            }
            catch (Exception)
            {
                if (streamReader != null)
                {
                    streamReader.Close();
                }
                return null;
            }
        }

        /// <summary>
        /// Same structure check as ReadCardV1, but failure shows the card-error message box and
        /// returns the table instead of null.
        /// </summary>
        private DoipTable ReadCardV2(DoipTable table)
        {
            StreamReader streamReader = null;
            try
            {
                streamReader = new StreamReader(DirName + "\\cards.ini", Encoding.ASCII);
                if (!streamReader.ReadLine().Equals("TTHIF"))
                {
                    streamReader.Close();
                    MessageBox.Show(RsmText.GetString("msbText39"), "CYLADEX " + RsmPro.GetString("Domotic_System"));
                    // The same message is shown for a wrong header, a missing trailer and an
                    // exception, so the user cannot tell these cases apart.
                    return table;
                }
                streamReader.ReadLine();
                bool result = false;
                while (!streamReader.EndOfStream)
                {
                    string[] array = streamReader.ReadLine().Split(';');
                    if (array[0].Equals("C"))
                    {
                        continue;
                    }
                    if (array[0].Equals("TTHIF"))
                    {
                        result = true;
                    }
                }
                streamReader.Close();
                if (!result)
                {
                    MessageBox.Show(RsmText.GetString("msbText39"), "CYLADEX " + RsmPro.GetString("Domotic_System"));
                    return table;
                }
                return table;
            }
            catch (Exception)
            {
                if (streamReader != null)
                {
                    streamReader.Close();
                }
                MessageBox.Show(RsmText.GetString("msbText39"), "CYLADEX " + RsmPro.GetString("Domotic_System"));
                return table;
            }
        }

        /// <summary>
        /// Same check as ReadCardV2, for card files saved as UTF-16.
        /// </summary>
        private DoipTable ReadCardV3(DoipTable table)
        {
            StreamReader streamReader = null;
            try
            {
                // Encoding.Unicode is the only difference from ReadCardV2; a card file with the
                // wrong encoding fails the header comparison and brings up the error message.
                streamReader = new StreamReader(DirName + "\\cards.ini", Encoding.Unicode);
                if (!streamReader.ReadLine().Equals("TTHIF"))
                {
                    streamReader.Close();
                    MessageBox.Show(RsmText.GetString("msbText39"), "CYLADEX " + RsmPro.GetString("Domotic_System"));
                    return table;
                }
                streamReader.ReadLine();
                bool result = false;
                while (!streamReader.EndOfStream)
                {
                    string[] array = streamReader.ReadLine().Split(';');
                    if (array[0].Equals("C"))
                    {
                        continue;
                    }
                    if (array[0].Equals("TTHIF"))
                    {
                        result = true;
                    }
                }
                streamReader.Close();
                if (!result)
                {
                    MessageBox.Show(RsmText.GetString("msbText39"), "CYLADEX " + RsmPro.GetString("Domotic_System"));
                    return table;
                }
                return table;
            }
            catch (Exception)
            {
                if (streamReader != null)
                {
                    streamReader.Close();
                }
                MessageBox.Show(RsmText.GetString("msbText39"), "CYLADEX " + RsmPro.GetString("Domotic_System"));
                return table;
            }
        }

        /// <summary>
        /// Checks the structure of the first-generation sensors.ini; the table is never modified. A
        /// wrong header, a missing trailer or an exception shows the sensor-error message box, and
        /// the table is returned in every case.
        /// </summary>
        private DoipTable ReadSensV1(DoipTable table)
        {
            StreamReader streamReader = null;
            try
            {
                streamReader = new StreamReader(DirName + "\\sensors.ini", Encoding.ASCII);
                if (!streamReader.ReadLine().Equals("TTHIF"))
                {
                    streamReader.Close();
                    MessageBox.Show(RsmText.GetString("msbText34"), "CYLADEX " + RsmPro.GetString("Domotic_System"));
                    // Unlike ReadClockV1 and ReadCardV1, this version-1 reader never returns null.
                    return table;
                }
                streamReader.ReadLine();
                bool result = false;
                while (!streamReader.EndOfStream)
                {
                    string[] array = streamReader.ReadLine().Split(';');
                    if (array[0].Equals("S"))
                    {
                        int.Parse(array[1]);
                    }
                    else if (array[0].Equals("TTHIF"))
                    {
                        result = true;
                    }
                }
                streamReader.Close();
                if (!result)
                {
                    MessageBox.Show(RsmText.GetString("msbText34"), "CYLADEX " + RsmPro.GetString("Domotic_System"));
                    return table;
                }
                return table;
            }
            catch (Exception)
            {
                if (streamReader != null)
                {
                    streamReader.Close();
                }
                MessageBox.Show(RsmText.GetString("msbText34"), "CYLADEX " + RsmPro.GetString("Domotic_System"));
                return table;
            }
        }

        /// <summary>
        /// Reads the newer sensors.ini and writes preset values into sensors that already exist in
        /// the table. No sensors are created here, so the analog sensor functions must be loaded
        /// before this method is called.
        /// </summary>
        private DoipTable ReadSensV2(DoipTable table)
        {
            StreamReader streamReader = null;
            try
            {
                streamReader = new StreamReader(DirName + "\\sensors.ini", Encoding.ASCII);
                if (!streamReader.ReadLine().Equals("TTHIF"))
                {
                    streamReader.Close();
                    MessageBox.Show(RsmText.GetString("msbText34"), "CYLADEX " + RsmPro.GetString("Domotic_System"));
                    return table;
                }
                // Builds an int-keyed lookup of the analog sensor functions already present in the
                // table; records are matched against it by key.
                TTDeviceList<int, TTSensor> tTDeviceList = table.GetFunctionList<TTSensor>(Functions.FNC_ANALOG_SENSOR, false).CreateGenericTTDeviceList();
                // The second line is the sensor file version and goes into the metadata.
                table.NbtMetaData.SetFileVersionInfo(MetaData.FileVersionTypes.SENSE_FILE_VERSION, streamReader.ReadLine());
                bool result = false;
                while (!streamReader.EndOfStream)
                {
                    string[] array = streamReader.ReadLine().Split(';');
                    if (array[0].Equals("S"))
                    {
                        // Field 1 packs the function base above bit 12 and the address in the low
                        // 12 bits. For example, 4101 (0x1005) gives base 1 and address 5.
                        int num = int.Parse(array[1]);
                        // The cast keeps only the low 8 bits of the shifted value.
                        byte funcBase = (byte)(num >> 12);
                        num &= 4095;
                        // The key must be built the same way as the keys of tTDeviceList; a record
                        // whose key is not in the list leaves the loop through the catch below.
                        int key = TTSensor.GenerateLookUpKey(funcBase, (short)num);
                        TTSensor tTSensor = tTDeviceList[key];
                        // The sensor kind decides the layout of the record: temperature sensors
                        // carry day, standby, night and an optional cooling-night value; the other
                        // sensors carry only day and night.
                        if (tTSensor.IsTemperatureSensor())
                        {
                            tTSensor.SetDayShort(short.Parse(array[2]));
                            tTSensor.SetStandbyShort(short.Parse(array[3]));
                            tTSensor.SetNightShort(short.Parse(array[4]));
                            if (array.Length > 5)
                            {
                                tTSensor.SetCoolingNightShort(short.Parse(array[5]));
                            }
                            else
                            {
                                // Older records without the fifth field get a cooling-night value
                                // of 30 through the float setter, not the short one.
                                tTSensor.SetCoolingNight(30f);
                            }
                        }
                        else if (tTSensor.SupportsShortPreset())
                        {
                            // Short-preset sensors read fields 2 and 3 as day and night; field 3
                            // is night here, whereas for temperature sensors it is standby.
                            tTSensor.SetDayShort(short.Parse(array[2]));
                            tTSensor.SetNightShort(short.Parse(array[3]));
                        }
                        else
                        {
                            // All remaining sensors take their presets as bytes, so values outside
                            // 0..255 fail to parse and abort the read.
                            tTSensor.SetDayByte(byte.Parse(array[2]));
                            tTSensor.SetNightByte(byte.Parse(array[3]));
                        }
                    }
                    else if (array[0].Equals("TTHIF"))
                    {
                        result = true;
                    }
                }
                streamReader.Close();
                if (!result)
                {
                    MessageBox.Show(RsmText.GetString("msbText34"), "CYLADEX " + RsmPro.GetString("Domotic_System"));
                    return table;
                }
                return table;
            }
            catch (Exception ex)
            {
                // Only this reader logs the exception, with its message and stack trace, before
                // telling the user.
                _relayLogStream.OnNext(new LogEntry(Origin.System, "reader", "IniReader", "Failed to read sensors. " + ex.Message, ex.StackTrace, LogLevel.Error));
                if (streamReader != null)
                {
                    streamReader.Close();
                }
                MessageBox.Show(RsmText.GetString("msbText34"), "CYLADEX " + RsmPro.GetString("Domotic_System"));
                return table;
            }
        }

        /// <summary>
        /// Reads lics.ini (ASCII) and adds a TTLicense for each "L" record. There is no version
        /// line, so reading starts right after the header. Failures show the licence-error message
        /// box and return the table with the licences added up to that point.
        /// </summary>
        private DoipTable ReadLicV(DoipTable table)
        {
            StreamReader streamReader = null;
            try
            {
                streamReader = new StreamReader(DirName + "\\lics.ini", Encoding.ASCII);
                if (!streamReader.ReadLine().Equals("TTHIF"))
                {
                    streamReader.Close();
                    MessageBox.Show(RsmText.GetString("msbText35"), "CYLADEX " + RsmPro.GetString("Domotic_System"));
                    return table;
                }
                // Lines tagged with anything other than "L" or "TTHIF" are skipped.
                bool result = false;
                while (!streamReader.EndOfStream)
                {
                    string[] array = streamReader.ReadLine().Split(';');
                    if (array[0].Equals("L"))
                    {
                        // Fields 1 and 2 are passed to the constructor as strings without parsing;
                        // a record with fewer than three fields throws and ends the read.
                        TTLicense item = new TTLicense(array[1], array[2]);
                        table.Licenties.Add(item);
                    }
                    else if (array[0].Equals("TTHIF"))
                    {
                        result = true;
                    }
                }
                streamReader.Close();
                if (!result)
                {
                    MessageBox.Show(RsmText.GetString("msbText35"), "CYLADEX " + RsmPro.GetString("Domotic_System"));
                    return table;
                }
                return table;
            }
            catch (Exception)
            {
                if (streamReader != null)
                {
                    streamReader.Close();
                }
                MessageBox.Show(RsmText.GetString("msbText35"), "CYLADEX " + RsmPro.GetString("Domotic_System"));
                return table;
            }
        }

        /// <summary>
        /// Reads users.ini, with the reader's default encoding, into tabel.UserTable; version
        /// decides whether a version line follows the header and is passed on to the parser. A
        /// missing or unreadable file is ignored, an incomplete file is rethrown, and any other
        /// exception propagates after the reader is closed.
        /// </summary>
        private DoipTable ReadUserFile(DoipTable tabel, int version)
        {
            StreamReader streamReader = null;
            try
            {
                streamReader = new StreamReader(DirName + "\\users.ini");
                if (!streamReader.ReadLine().Equals("TTHIF"))
                {
                    // Thrown without a partial object, so the catch below rethrows it and leaves
                    // UserTable unchanged.
                    throw new IncompleteIniFileException();
                }
                // Version 1 files have no version line; reading one there would consume the first
                // user record.
                if (version > 1)
                {
                    tabel.NbtMetaData.SetFileVersionInfo(MetaData.FileVersionTypes.USER_FILE_VERSION, streamReader.ReadLine());
                }
                // UserTable.ReadFromNbt continues from the current position, so this must come
                // after the header check and the optional version line.
                tabel.UserTable = UserTable.ReadFromNbt(tabel, streamReader, version);
            }
            catch (IncompleteIniFileException ex)
            {
                // If the parser attached the part it managed to read, that part is stored in the
                // table before the exception goes on to the caller.
                if (ex.mObject != null)
                {
                    tabel.UserTable = (UserTable)ex.mObject;
                }
                // Callers must handle IncompleteIniFileException; the table they passed may
                // already hold a partial user table.
                throw;
            }
            catch (IOException)
            {
            }
            finally
            {
                // The reader is closed on every path, including the rethrow above.
                if (streamReader != null)
                {
                    streamReader.Close();
                }
            }
            // Reached after a successful read or a swallowed IOException such as a missing file;
            // in the second case UserTable keeps its earlier value.
            return tabel;
        }

        /// <summary>
        /// Lets the table's speed collection read its own file from DirName. Any exception is
        /// swallowed, so a missing or damaged speed file leaves that collection as the reader left
        /// it.
        /// </summary>
        private DoipTable ReadMitsubishiSpeed(DoipTable table)
        {
            try
            {
                // Only the directory is passed; choosing and opening the file is left to
                // ReadFromFile.
                table.MitsubishiSpeeds.ReadFromFile(DirName);
                return table;
            }
            catch (Exception)
            {
                // The table is returned on both paths, so callers cannot tell from the result
                // whether the speeds were read.
                return table;
            }
        }
    }
}
