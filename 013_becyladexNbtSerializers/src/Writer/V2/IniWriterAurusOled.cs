/*
 * Converts a project's OLED interfaces into the byte blocks sent to those interfaces. These are
 * the per-page button records, extra strings packed in groups of 28, 4-bit grayscale icon bitmaps
 * and a fixed block of resource strings, each with a Fletcher checksum from TTHash in front.
 * GetSerializedOledInterfaces drives the run: GetOleds serializes every interface against one
 * shared icon-file list, GetOledIconsToBmp then renders that list in order, and
 * FillCheckSumsForOledInterface adds up each interface's total. Icon files are numbered from 1 in
 * the shared list, while each interface keeps its own ImagesIndex that maps its local slots to
 * those numbers. A failing step is logged on LogStream and collected, and the next step continues
 * with empty data.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using System.Reactive.Subjects;
using System.Text;
using be.cyladex.nbtbase.classes;
using be.cyladex.nbtbase.constants;
using be.cyladex.nbtbase.interfaces;
using be.cyladex.nbtfile.doip;
using be.cyladex.nbtfile.doip.Extensions;
using be.cyladex.nbtfile.doip.interfaces;
using be.cyladex.nbtfile.doip.motors;
using be.cyladex.NbtSerializers.Extensions;
using be.cyladex.NbtSerializers.Reader;
using be.cyladex.oledtable.oledtable;

namespace be.cyladex.NbtSerializers.Writer.V2
{
    /// <summary>
    /// The instance holds only the log subject and the resource lookup. The icon list, index lists
    /// and extra strings live in locals that are passed between methods during one
    /// GetSerializedOledInterfaces call.
    /// </summary>
    public sealed class IniWriterAurusOled : IAurusOledTableWriter, ILogProvider, IDisposable
    {
        /// <summary>
        /// Read-only view of the log subject. Callers subscribe here to receive the Info and Error
        /// entries raised while tables, pages and icons are written.
        /// </summary>
        public IObservable<LogEntry> LogStream => innerLogStream;

        /// <summary>
        /// Every log entry of this writer goes through this subject, and Dispose completes it.
        /// </summary>
        private readonly Subject<LogEntry> innerLogStream = new Subject<LogEntry>();

        /// <summary>
        /// Resource lookup that takes a resource set name and a key, as GetFixedStringAsImages
        /// calls it. Only the constructor sets it.
        /// </summary>
        private Func<string, string, string> GetResourceString { get; set; }

        public IniWriterAurusOled(Func<string, string, string> getResourceString)
        {
            // Stored as given. It is first called when GetSerializedOledInterfaces builds the
            // fixed string block.
            GetResourceString = getResourceString;
        }

        /// <summary>
        /// Fill in the required check sums for a given serialized oled table
        /// </summary>
        /// <param name="oledTable">Oled table for a specific oled interfaces to insert the checksums in</param>
        /// <param name="checkSumOfExtraString">Check sum of extra strings required for serializing the oled interface</param>
        /// <param name="checkSumsOfIconsAsBmp">Resulting check sum of the icons that are used in the serialization of the oled interface (<see cref="GetOledIconsToBmp(IList{System.Tuple{string, OLEDIconFile}})"/>)</param>
        private SerializedOledTableResult FillCheckSumsForOledInterface(SerializedOledTableResult oledTable, int checkSumOfExtraString, IList<int> checkSumsOfIconsAsBmp)
        {
            //Set the oled icon table
            var oledIconTable = oledTable.ImagesIndex.Select(x => checkSumsOfIconsAsBmp[x - 1]).ToArray();

            //Fill in our custom levels string check sum in the oled table
            oledTable.StringsAsImageCheckSum = checkSumOfExtraString;

            //Calculate total checksum of all parts and puth it in the oled interface object
            oledTable.TotalCheckSum =
                oledTable.PageCheckSums.Aggregate(0, (x, y) => x + y) +
                oledTable.ExtraStringsCheckSum.Aggregate(0, (x, y) => x + y) +
                oledIconTable.Aggregate(0, (x, y) => x + y) +
                checkSumOfExtraString;

            // The object passed in is changed in place and returned. ImagesIndex holds 1-based
            // numbers into the shared icon list, hence the x - 1. For example, ImagesIndex [3, 1]
            // adds the checksums of the third and the first rendered icon. Pages marked unused
            // carry a page checksum of 0, so they add nothing to the total.
            return oledTable;
        }

        /// <summary>
        /// Reads key page * 8 + btn of the interface and fills the main target (dev, nr, cen, act)
        /// and the long-press target (ldev, lnr, lcen, lact). It then rewrites function codes into
        /// the forms written to the OLED record, keeping the replaced code in odev or oldev. The
        /// caller must zero the ref variables first, because the long-press set is not written when
        /// Kort has no function.
        /// </summary>
        private void GetDevNrCenAct(ref byte dev, ref byte odev, ref short nr, ref byte cen, ref byte act, ref byte ldev, ref byte oldev, ref short lnr, ref byte lcen, ref byte lact, InputInterface ii, int page, int btn)
        {
            // Pages hold eight buttons each, so page 2, button 3 reads key 19.
            var button = ii.GetButtonForKey(page * 8 + btn);
            // A nonzero Kort.mFnc means the short press is configured, and then both presses are
            // copied. Otherwise the Lang settings become the main target, so a button configured
            // only for long press still gets a function.
            if (button.Kort.mFnc != 0)
            {
                dev = button.Kort.mFnc;
                nr = button.Kort.Load;
                cen = button.Kort.Centrale;
                act = Convert.ToByte(button.Kort.Act);

                ldev = button.Lang.mFnc;
                lnr = button.Lang.Load;
                lcen = button.Lang.Centrale;
                lact = Convert.ToByte(button.Lang.Act);
            }
            else
            {
                dev = button.Lang.mFnc;
                nr = button.Lang.Load;
                cen = button.Lang.Centrale;
                act = Convert.ToByte(button.Lang.Act);
            }

            //Vervangingsregels bedradingstabel en för NBT
            // OXYTIMER, SCHEDENDCAT and SCHEDULE_CATEGORY lie above 255, so a byte dev never equals
            // them and these two rules never fire; unchecked keeps the byte fields compiling.
            if (dev == (int)Functions.OXYTIMER)
            {
                dev = unchecked((byte)Functions.SCHEDENDCAT);
                odev = unchecked((byte)Functions.OXYTIMER);
            }
            if (dev == (int)Functions.SCHEDULE_CATEGORY)
            {
                dev = unchecked((byte)Functions.SCHEDENDCAT);
                odev = unchecked((byte)Functions.SCHEDULE_CATEGORY);
            }
            // MOOD is written as OLED, and odev or oldev keeps MOOD. This applies to the main and
            // the long-press target alike.
            if (dev == (int)Functions.MOOD)
            {
                dev = (int)Functions.OLED;
                odev = (int)Functions.MOOD;
            }
            if (ldev == (int)Functions.MOOD)
            {
                ldev = (int)Functions.OLED;
                oldev = (int)Functions.MOOD;
            }
            // Like the MOOD rule just above them, these four rules remap the long press function.
            if (ldev == (int)Functions.SPECTRAV2)
            {
                ldev = (int)Functions.SPECTRAV3;
                oldev = (int)Functions.SPECTRAV2;
            }
            if (ldev == (int)Functions.UNIHUEV2)
            {
                ldev = (int)Functions.UNIHUEV3;
                oldev = (int)Functions.UNIHUEV2;
            }
            if (ldev == (int)Functions.SPECTRA)
            {
                ldev = (int)Functions.UNIHUE;
                oldev = (int)Functions.SPECTRA;
            }
            if (ldev == (int)Functions.MSTERHUESPECTRA)
            {
                ldev = (int)Functions.MSTERHUESTRIP;
                oldev = (int)Functions.MSTERHUESPECTRA;
            }
            // DISHWASHMTR is folded into MOTOR here. GetSerializedOledPages later writes every
            // MOTOR function byte as DISHWASHMTR, so both kinds end up with the same code in the
            // record.
            if (dev == (int)Functions.DISHWASHMTR)
            {
                dev = (int)Functions.MOTOR;
            }
            if (ldev == (int)Functions.DISHWASHMTR)
            {
                ldev = (int)Functions.MOTOR;
            }
            // For PRESSWITCH, the configured load number carries the action. Its low byte moves
            // into act, nr becomes 1 only when that value is 5 and 0 otherwise, and the central is
            // cleared. Example: Load 5 gives act 5, nr 1, cen 0, while Load 3 gives act 3, nr 0.
            if (dev == (int)Functions.PRESSWITCH)
            {
                act = (byte)nr;
                if (act == 5)
                {
                    nr = 1;
                }
                else
                {
                    nr = 0;
                }
                cen = 0;
            }
            // The same rewrite is applied to the long-press target through lnr, lact and lcen.
            if (ldev == (int)Functions.PRESSWITCH)
            {
                lact = (byte)lnr;
                if (lact == 5)
                {
                    lnr = 1;
                }
                else
                {
                    lnr = 0;
                }
                lcen = 0;
            }
            //Default function schakelaar -> daglicht
            if (dev == (int)Functions.SWITCH)
            {
                dev = (int)Functions.DAYLIGHT;
            }
            if (ldev == (int)Functions.SWITCH)
            {
                ldev = (int)Functions.DAYLIGHT;
            }

        }

        /// <summary>
        /// Returns DIM_CONSTANT_DOWN only when the long press targets the same central, function
        /// and number as the main target and its action is DIM, DIM_DOWN or DIM_CONSTANT_DOWN.
        /// Every other pairing gives LEVEL. Example: a long DIM on the same relay gives
        /// DIM_CONSTANT_DOWN, and a long DIM on another relay gives LEVEL. The main action act is
        /// not consulted.
        /// </summary>
        private byte GetDimPar(byte cen, byte dev, short nr, byte act, byte lcen, byte ldev, short lnr, byte lact)
        {
            if (lcen == cen && ldev == dev && lnr == nr)
                if (
                    lact == (byte)Actions.DIM ||
                    lact == (byte)Actions.DIM_DOWN ||
                    lact == (byte)Actions.DIM_CONSTANT_DOWN
                )
                    return (byte)Actions.DIM_CONSTANT_DOWN;
            return (byte)Actions.LEVEL;
        }

        /// <summary>
        /// Get the strings that are  used (if configured) by the oled icons encoded as bytes ready to be sent to the interface
        /// </summary>
        /// <param name="extraStrings">List of strings to encode</param>
        /// <param name="checkSum">Out parameter for calculated checksum of the strings</param>
        private byte[] GetEncodeBytesForExtraStrings(List<string> extraStrings, out int checkSum)
        {
            // Each string becomes its UTF-16 little-endian bytes, cut to the first 14 (seven
            // characters), followed by a two-byte zero terminator. Example: "Up" gives 55 00 70 00
            // 00 00.
            var bytes = new List<byte>();
            foreach (var item in extraStrings)
            {
                // An empty string still takes a two-byte slot, so the strings after it keep their
                // order in the block.
                if (item.Length == 0)
                {
                    bytes.Add(0x00);
                    bytes.Add(0x00);
                    continue;
                }
                // The 14-byte cut applies per string. A longer text is shortened silently, and its
                // terminator is still added.
                var encodedstring = System.Text.Encoding.Unicode.GetBytes(item);
                for (int i = 0; i < encodedstring.Length && i < 14; i++)
                    bytes.Add(encodedstring[i]);
                bytes.Add(0x00);
                bytes.Add(0x00);
            }

            // The checksum covers only the string bytes. It is then put in front via
            // NumberHelper.IntToByteArray and also returned through checkSum, which
            // GetOledExtraStrings collects per block.
            checkSum = TTHash.CalcFletcher(bytes);

            bytes.InsertRange(0, NumberHelper.IntToByteArray(checkSum));

            return bytes.ToArray();
        }

        /// <summary>
        /// Get all the icon (distinct) that are configured on the interface we want to serialize to send to the interface
        /// </summary>
        /// <param name="tabel">OleD table to get the icons from (<see cref="OLEDTable"/>)</param>
        private List<string> GetFileIcons(OLEDTable tabel) => tabel.mPages
            .SelectMany(page => page.mButtons, (page, btn) => new { page, btn })
            .Where(b => !string.IsNullOrEmpty(b.btn.ImageName))
            .Select(b => b.btn.ImageName)
            .Distinct()
            .ToList();

        /// <summary>
        /// Returns the 1-based position of text in list, appending text first when it is absent.
        /// The list therefore grows as a side effect, and duplicates share one index. Example: with
        /// ["Open"], "Closed" is appended and gives 2, while "Open" again gives 1.
        /// </summary>
        private byte GetIndexFromStringInList(string text, List<string> list)
        {
            var index = list.IndexOf(text);

            if (index == -1)
            {
                list.Add(text);

                // A newly appended string is the last entry, so its 1-based position equals the
                // new Count.
                index = list.Count;
            }
            else
            {
                // IndexOf is 0-based, so one is added to match the numbering of appended strings.
                index++;
            }

            // The index must fit one byte. From the 255th string on, every result is 255, while
            // further strings are still appended to the list.
            if (index > 0xff)
                index = 0xff;

            return (byte)index;
        }

        /// <summary>
        /// Splits the strings into blocks of at most 28 and encodes each block with its own
        /// checksum, so checksums[i] belongs to block i. Example: 60 strings give blocks of 28, 28
        /// and 4. No strings give no blocks and an empty checksum array. Because
        /// GetIndexFromStringInList numbers strings across the whole list, string n sits in block
        /// (n - 1) / 28.
        /// </summary>
        private List<byte[]> GetOledExtraStrings(List<string> extraStrings, out int[] checksums)
        {
            var cs = new List<int>();
            var list = new List<byte[]>();

            for (int i = 0; i < extraStrings.Count; i += 28)
            {
                int count = 28;
                // The last block takes only the strings that remain.
                if (i + count > extraStrings.Count)
                    count = extraStrings.Count - i;

                // GetRange hands over a separate list, so the encoding never touches extraStrings
                // itself.
                list.Add(GetEncodeBytesForExtraStrings(extraStrings.GetRange(i, count), out int checkSum));
                cs.Add(checkSum);
            }

            checksums = cs.ToArray();

            return list;
        }

        /// <summary>
        /// Builds the two parameter bytes of a button record. Nonzero button-level mParam1 or
        /// mParam2 win outright. Otherwise the main function picks a first value; some cases return
        /// at once, and others fall through to the coupled step below. A direct cast of a lookup
        /// result to the wrong type throws, and nothing here catches it, so it reaches the handler
        /// around GetSerializedOledPages.
        /// </summary>
        private byte[] GetParamBytes(byte cen, byte dev, byte odev, short nr, byte act, byte lcen, byte ldev, short lnr, byte lact, int coupled, OLEDButton btn, Func<TTAdres, TTDevice> lookup)
        {
            var bytes = new byte[2];
            // If either parameter is set, both are copied as they are, including a zero in the
            // other byte.
            if (btn.mParam1 != 0 || btn.mParam2 != 0)
            {
                bytes[0] = btn.mParam1;
                bytes[1] = btn.mParam2;
                return bytes;
            }

            switch (dev)
            {
                // Relay and hue functions take their first byte from GetDimPar and return before
                // the coupled step.
                case (byte)Functions.RELAY:
                case (byte)Functions.UNIHUE:
                case (byte)Functions.UNIHUEV2:
                case (byte)Functions.UNIHUEV3:
                    bytes[0] = GetDimPar(cen, dev, nr, act, lcen, ldev, lnr, lact);
                    return bytes;
                // bytes[0] becomes BUSFEEDBACK only when the motor is found and HashFeedback
                // reports true. For a schedule category, that is the first motor of its group. A
                // missing group, or a group without function sets, returns two zero bytes.
                case (byte)Functions.MOTOR:
                case (byte)Functions.DISHWASHMTR:
                    if (odev == (int)Functions.SCHEDULE_CATEGORY)
                    {
                        TTMotorGroup motorGroup = (TTMotorGroup)lookup(new TTAdres(cen, odev, nr));
                        if (motorGroup == null)
                            return bytes;
                        if (!motorGroup.GetAllFunctionSets().Any())
                            return bytes;
                        var connectedmotor = lookup(motorGroup.GetAllFunctionSets().First().GetSourceAdres()) as TTMotorBase;
                        if (connectedmotor != null && connectedmotor.HashFeedback())
                            bytes[0] = (byte)Functions.BUSFEEDBACK;
                    }
                    else
                    {
                        TTMotorBase motor = (TTMotorBase)lookup(new TTAdres(cen, dev, nr));
                        if (motor != null && motor.HashFeedback())
                            bytes[0] = (byte)Functions.BUSFEEDBACK;
                    }
                    return bytes;
                // This case label is an Actions value compared against the function code in dev.
                // It writes HALL and returns.
                case (byte)Actions.DATCENTRALET:
                    bytes[0] = (byte)Functions.HALL;
                    return bytes;
                // PASSCODE sets the first byte but breaks instead of returning, so the coupled
                // step can still fill the second byte.
                case (byte)Functions.PASSCODE:
                    bytes[0] = (byte)Functions.PLAYBACKPASSCODE;
                    break;
                case (byte)Functions.FANCOIL:
                case (byte)Functions.THERMO:
                case (byte)Functions.MOOD:
                case (byte)Functions.NOVO:
                case (byte)Functions.OLED:
                    // For this group of functions the main action selects the value.
                    // THERMOSTAT_SET, THERMOSTAT_SET_OK_2 and HVACMETHOD_SET also fill the second
                    // byte and return when the function is THERMO. For the other functions they
                    // break with only the first byte set, leaving the second byte to the coupled
                    // step.
                    switch (act)
                    {
                        case (byte)Actions.THERMOSTAT_SET_OK: bytes[0] = (byte)Functions.THERMOSTAT_SET; break;
                        case (byte)Actions.THERMOSTAT_SET:
                        case (byte)Actions.THERMOSTAT_SET_OK_2:
                            bytes[0] = (byte)Functions.THERMOSTAT_SET;
                            if (dev == (int)Functions.THERMO)
                            {
                                bytes[1] = (int)Functions.TEMPERATUREMINUSDEC;
                                return bytes;
                            }
                            break;
                        // These raw action codes map to raw parameter values as written and then
                        // fall through to the coupled step.
                        case 223: bytes[0] = 30; break;
                        case 224: bytes[0] = 31; break;
                        case 227: bytes[0] = 64; break;
                        case (byte)Actions.HVACMETHOD_SET:
                            bytes[0] = (byte)Functions.HVACMETHOD;
                            if (dev == (int)Functions.THERMO)
                            {
                                bytes[1] = (int)Functions.HVAC_IGNORE;
                                return bytes;
                            }
                            break;
                        case (byte)Actions.OVERRIDE_TOGGLE:
                            bytes[0] = 32;
                            return bytes;
                        // Action 222 needs a coupled button. With IsCoupled 0 both bytes stay
                        // zero; otherwise both vacation functions are written and the method
                        // returns. Action 112 writes the same pair without that check.
                        case 222:
                            if (coupled == 0)
                                return bytes;
                            bytes[0] = (byte)Functions.VACATIONHEATING;
                            bytes[1] = (byte)Functions.VACATIONCOOLING;
                            return bytes;
                        case 112:
                            bytes[0] = (byte)Functions.VACATIONHEATING;
                            bytes[1] = (byte)Functions.VACATIONCOOLING;
                            return bytes;
                        case (byte)Actions.OVERRIDE_STATUS:
                            bytes[0] = (byte)Actions.OVERRIDE_STATUS;
                            break;
                        // The two vacation actions set a byte only for coupled buttons. Uncoupled
                        // ones return two zeros at once and skip the coupled step.
                        case (byte)Actions.VACATIONHEATING:
                            if (coupled == 0)
                                return bytes;
                            bytes[0] = (byte)Functions.HVAC_IGNORE;
                            break;
                        case (byte)Actions.VACATIONCOOLING:
                            if (coupled == 0)
                                return bytes;
                            bytes[0] = (byte)Functions.TEMPERATUREMINUSDEC;
                            break;

                    }
                    break;
                // For THERMOSTAT only action 220 sets a value. Any other action leaves the first
                // byte at zero for the coupled step.
                case (byte)Functions.THERMOSTAT:
                    if (act == 220)
                        bytes[0] = 121;
                    break;
            }

            //als we coupled op verschillende dim of dec/inc besturingen ook maken met parameteer dim
            if (lnr == nr && ldev == dev && lcen == cen)
            {
                // The coupled step is reached only when no earlier case returned, and only when
                // the long press targets the same central, function and number. par starts at 0
                // and is written into the first byte if that is still zero, and into the second
                // byte otherwise. A first value set above is therefore kept, and the long-press
                // value becomes the second byte.
                byte par = 0;
                switch (ldev)
                {
                    case (int)Functions.SWITCH:
                        if (lact == (byte)Actions.DIM ||
                            lact == (byte)Actions.DIM_DOWN ||
                            lact == (byte)Actions.DIM_CONSTANT_DOWN
                        )
                            par = (int)Actions.NONE;
                        break;
                    case (int)Functions.RELAY:
                    case (int)Functions.UNIHUE:
                    case (int)Functions.UNIHUEV3:
                        par = (int)Actions.LEVEL;
                        break;
                    case (int)Functions.MOTOR:
                    case (int)Functions.DISHWASHMTR:
                        par = (int)Functions.BUSFEEDBACK;
                        break;
                    case (int)Actions.DATCENTRALET:
                        par = (int)Functions.HALL;
                        break;
                    case (int)Functions.FANCOIL:
                    case (int)Functions.THERMO:
                    case (int)Functions.NOVO:
                        switch (lact)
                        {
                            case (int)Actions.THERMOSTAT_SET_OK: par = (int)Functions.THERMOSTAT_SET; break;
                            case 223: par = 30; break;
                            case 224: par = 31; break;
                            case 227: par = 64; break;
                            case (int)Actions.HVACMETHOD_SET: par = (int)Functions.HVACMETHOD; break;
                            // A long-press OVERRIDE_TOGGLE writes 32 into the first byte and
                            // returns at once, replacing any first value set above.
                            case (int)Actions.OVERRIDE_TOGGLE:
                                bytes[0] = 32;
                                return bytes;
                            case (int)Actions.OVERRIDE_STATUS: par = (int)Actions.OVERRIDE_STATUS; break;
                            case (int)Actions.VACATIONHEATING:
                                if (coupled == 0)
                                    return bytes;
                                par = (int)Functions.HVAC_IGNORE;
                                break;
                            case (int)Actions.VACATIONCOOLING:
                                if (coupled == 0)
                                    return bytes;
                                par = (int)Functions.TEMPERATUREMINUSDEC;
                                break;
                        }
                        break;
                    case (int)Functions.THERMOSTAT:
                        // This branch tests act, the main action, while the rest of the step looks
                        // at lact.
                        if (act == 220)
                            par = 121;
                        break;
                }
                if (bytes[0] == 0)
                    bytes[0] = par;
                else
                    bytes[1] = par;
            }

            return bytes;
        }

        /// <summary>
        /// Serializes one interface, with each step in its own try. A failing step is logged, its
        /// exception kept, and its outputs replaced by empty values so the next step still runs.
        /// All kept exceptions travel in the result as one AggregateException, or null when there
        /// are none. icons is the list shared across interfaces and grows as pages reference new
        /// images.
        /// </summary>
        private SerializedOledTableResult GetSerializedOLED(AURUS_OLED_Interface ii, List<Tuple<string, OLEDIconFile>> icons, TTDeviceList<int, TTSensor> sensorLookup, Func<TTAdres, TTDevice> lookup, bool isDemo)
        {
            innerLogStream.OnNext(new LogEntry(Origin.Conversion, "Write OLED Config", GetType().Name, $"Start writing OLED table for interface {ii.Name}", LogLevel.Info));

            // The transmit copy of the interface supplies both the bus address and the table. The
            // bus-address hash is stored on the table before cloning, and GetOledTableAsNbt writes
            // InterfaceBusAddressHashCode on its "o" line.
            var actualOledTable = ii.GetOledForTransmit();
            actualOledTable.mOledTable.InterfaceBusAddressHashCode = actualOledTable.BusAddress.GetHashCode();
            
            // The clone feeds only the nbt text, while getTableForTransmit supplies the table used
            // for the page records. Both pass CheckTable before use.
            var backupOledTable = (OLEDTable)actualOledTable.mOledTable.Clone();
            var oledTables = actualOledTable.mOledTable.getTableForTransmit();
            // A null transmit table is replaced by an empty one before it is checked.
            backupOledTable.CheckTable();

            if (oledTables == null)
            {
                oledTables = new OLEDTable();
            }
            oledTables.CheckTable();

            // nbt stays empty when its step fails, so the result then carries an empty text.
            var nbt = string.Empty;
            var exceptions = new List<Exception>();
            try
            {
                // The text comes from the clone, so serializing it leaves the transmit table as it
                // was.
                nbt = GetOledTableAsNbt(backupOledTable);
            }
            catch (Exception ex)
            {
                exceptions.Add(ex);

                nbt = string.Empty;

                innerLogStream.OnNext(new LogEntry(Origin.Conversion, "Write OLED Config", GetType().Name, $"Failed to serialize Oled table to nbt format {ii.Name}. {ex.Message}", ex.StackTrace, LogLevel.Error));
            }


            // Filled by GetSerializedOledPages as pages reference icons. It holds 1-based numbers
            // into the shared icon list, in the order this interface first uses them.
            var imagesIndex = new List<int>();
            try
            {
                GetFileIcons(oledTables);
            }
            catch (Exception ex)
            {
                exceptions.Add(ex);

                innerLogStream.OnNext(new LogEntry(Origin.Conversion, "Write OLED Config", GetType().Name, $"Failed to get file image names for OLED interface {ii.Name}. {ex.Message}", ex.StackTrace, LogLevel.Error));
            }

            Dictionary<int, byte[]> dictionary;
            int[] pageSums;
            int pageCount;
            List<string> extraStrings;

            try
            {
                // This step yields the page records, the page checksums, the page count and the
                // motor texts that the extra-string step encodes next.
                dictionary = GetSerializedOledPages(actualOledTable, sensorLookup, lookup, isDemo, oledTables, imagesIndex, icons, out pageSums, out extraStrings, out pageCount);
            }
            catch (Exception ex)
            {
                exceptions.Add(ex);

                // On failure every page output restarts empty, including imagesIndex, which may
                // already hold entries from pages written before the exception. Icons those pages
                // appended to the shared list stay there.
                dictionary = new Dictionary<int, byte[]>();
                imagesIndex = new List<int>();
                pageSums = new int[] { };
                pageCount = 0;
                extraStrings = new List<string>();

                innerLogStream.OnNext(new LogEntry(Origin.Conversion, "Write OLED Config", GetType().Name, $"Failed to serialize OLED pages for OLED interface {ii.Name}. {ex.Message}", ex.StackTrace, LogLevel.Error));
            }

            int[] cs;
            List<byte[]> oledExtraStrings;
            try
            {
                // extraStrings comes from the page step, so after a page failure this step encodes
                // an empty list and yields no blocks.
                oledExtraStrings = GetOledExtraStrings(extraStrings, out cs);
            }
            catch (Exception ex)
            {
                exceptions.Add(ex);

                oledExtraStrings = new List<byte[]>();
                cs = new int[] { };

                innerLogStream.OnNext(new LogEntry(Origin.Conversion, "Write OLED Config", GetType().Name, $"Failed to serialize extra strings for OLED interface {ii.Name}. {ex.Message}", ex.StackTrace, LogLevel.Error));
            }

            //Serialize the total oled table
            var serialisedOledTable = new SerializedOledTableResult(ii.BusAddress.GetHashCode(), dictionary, pageCount, pageSums, oledExtraStrings, cs, imagesIndex.ToArray(), nbt, exceptions.Any() ? new AggregateException(exceptions) : null);

            return serialisedOledTable;
        }

        /// <summary>
        /// Builds one byte record per page, keyed by page index; ii supplies the button functions.
        /// Each record holds: page number (from 1), four checksum bytes, and then per button two
        /// texts, on-image, off-image and arrow slots, slave index, action, function, the number's
        /// low byte, number high bits with central, six option or padding bytes and two parameter
        /// bytes. After the buttons come a bistable bit mask, seven zeros and the page name.
        /// </summary>
        private Dictionary<int, byte[]> GetSerializedOledPages(AURUS_OLED_Interface ii, TTDeviceList<int, TTSensor> sensorLookup, Func<TTAdres, TTDevice> lookup, bool isDemo, OLEDTable tabel, List<int> imagesIndex, List<Tuple<string, OLEDIconFile>> icons, out int[] pageSums, out List<string> extraStrings, out int pagecount)
        {
            //Data array for oled page
            var parrays = new Dictionary<int, byte[]>();

            // pagecount ends as the highest page, among the first four, that the use rule below
            // marks as used.
            pagecount = 0;
            extraStrings = new List<string>();

            //Array for page checksums
            pageSums = new int[tabel.mPages.Length];

            //Do per page
            for (var x = 0; x < tabel.mPages.Length; x++)
            {
                //Variables
                var bytes = new List<byte>();
                // tabel gives texts and images, while the functions come from ii through the same
                // page * 8 + b key.
                var page = tabel.mPages[x];

                //Add page number
                bytes.Add((byte)(x + 1));

                //Flag if this page is used
                var isUsed = false;

                //For bistable icons
                byte dfl = 0;

                for (var b = 0; b < page.mButtons.Length; b++)
                {
                    //Fetch data for this page
                    var btn = page.mButtons[b];
                    // Example: page 1, button 5 reads key 13.
                    var iBtn = ii.GetButtonForKey(x * 8 + b);
                    // Bit b of dfl is set for bistable button b. For example, bistable buttons 0
                    // and 2 give 0x05.
                    var bis = 0;
                    if (iBtn.IsBistable)
                        bis = 1;
                    dfl |= (byte)(bis << b);

                    // Page 1 (x 0) is always used. Pages 2 to 4 count when any button has a short
                    // or long function, which also raises pagecount to that page number. From page
                    // 5 on, every page is marked used without changing pagecount. Example:
                    // functions only on page 3 give pagecount 3, with page 2 unused.
                    if (pagecount < (x + 1) && x < 4)
                    {
                        if (x == 0 || iBtn.getSFnc() != 0 || iBtn.getLFnc() != 0)
                        {
                            pagecount = x + 1;
                            isUsed = true;
                        }
                    }
                    else if (x >= 4)
                    {
                        isUsed = true;
                    }

                    //Button1 text (14bytes)
                    var b1 = btn.GetOLEDButtonText(0);
                    bytes.AddRange(b1);
                    //Button2 text (14bytes)
                    var b2 = btn.GetOLEDButtonText(1);
                    bytes.AddRange(b2);

                    // The record stores 1-based positions in this interface's imagesIndex, not
                    // global icon numbers. A new icon is appended to the shared list as its on
                    // image, then any additional on images, then the off image. Its numbers go
                    // into imagesIndex, so the byte written is imagesIndex.Count. Additional on
                    // images are numbered right after the on image but are not written in the
                    // record. An icon without an off image writes 0.
                    if (btn.ImageName != null && btn.ImageName != "")
                    {
                        //Add button onDevice, offDevice to file list
                        Tuple<string, OLEDIconFile> pair = null;
                        // The library entry supplies the off image and the additional on images
                        // checked below.
                        var icon = OLEDLibrary.mOledIcons[btn.ImageName];
                        if (!icons.Any(f => f.Item1 == btn.ImageName && f.Item2.mOn && f.Item2.mVert == page.getVertical()))
                        {
                            var fp = new OLEDIconFile(btn.ImageName, true, page.getVertical());
                            fp.OledIcon = icon;
                            pair = new Tuple<string, OLEDIconFile>(btn.ImageName, fp);
                            icons.Add(pair);
                            // idx is the 1-based number of the new entry in the shared list, which
                            // can be well above the local slot when other interfaces added icons
                            // first.
                            var idx = icons.IndexOf(pair) + 1;
                            imagesIndex.Add(idx);
                            bytes.Add((byte)imagesIndex.Count);
                            if (icon.mAdditionalOnImage != null)
                            {
                                for (int i = 0; i < icon.mAdditionalOnImage.Count; i++)
                                {
                                    var fpao = new OLEDIconFile(btn.ImageName, true, page.getVertical()) { OledIcon = icon, AdditionalPosition = i };
                                    icons.Add(new Tuple<string, OLEDIconFile>(btn.ImageName, fpao));
                                    // The additional images sit directly after the on image in the
                                    // shared list, so they take idx + 1, idx + 2 and so on.
                                    imagesIndex.Add(idx + (i + 1));
                                }
                            }
                            if (icon.mOffImage != null)
                            {
                                fp = new OLEDIconFile(btn.ImageName, false, page.getVertical());
                                fp.OledIcon = icon;
                                pair = new Tuple<string, OLEDIconFile>(btn.ImageName, fp);
                                icons.Add(pair);
                                idx = icons.IndexOf(pair) + 1;
                                imagesIndex.Add(idx);
                                bytes.Add((byte)imagesIndex.Count);
                            }
                            else
                            {
                                bytes.Add(0);
                            }
                        }
                        else
                        {
                            // The icon is already in the shared list, possibly added by an earlier
                            // interface. Its numbers are added to this interface's imagesIndex if
                            // missing, relying on the additional on images following the on image
                            // in the shared list.
                            pair = icons.First(f => f.Item1 == btn.ImageName && f.Item2.mOn && f.Item2.mVert == page.getVertical());
                            var idx1 = icons.IndexOf(pair) + 1;
                            if (!imagesIndex.Contains(idx1))
                            {
                                imagesIndex.Add(idx1);
                                if (icon.mAdditionalOnImage != null)
                                {
                                    for (int i = 0; i < icon.mAdditionalOnImage.Count; i++)
                                        imagesIndex.Add(idx1 + (i + 1));
                                }
                            }
                            // IndexOf + 1 turns the global number back into this interface's slot.
                            // Example: imagesIndex [4, 7] with idx1 7 gives slot 2.
                            bytes.Add((byte)(imagesIndex.IndexOf(idx1) + 1));

                            if (icon.mOffImage != null)
                            {
                                pair = icons.First(f => f.Item1 == btn.ImageName && !f.Item2.mOn && f.Item2.mVert == page.getVertical());
                                var idx2 = icons.IndexOf(pair) + 1;
                                if (!imagesIndex.Contains(idx2)) imagesIndex.Add(idx2);
                                bytes.Add((byte)(imagesIndex.IndexOf(idx2) + 1));
                            }
                            else
                            {
                                bytes.Add(0);
                            }
                        }
                    }
                    else
                    {
                        //Image 1 and 2 index
                        bytes.Add(0);
                        bytes.Add(0);
                    }

                    //Add button arrow to file list
                    if (btn.ArrowName != null && btn.ArrowName != "")
                    {
                        // Arrows are matched by name and orientation only, numbered the same way
                        // as images, and written as 0 when the button has no arrow.
                        Tuple<string, OLEDIconFile> pair = null;
                        if (!icons.Any(f => f.Item1 == btn.ArrowName && f.Item2.mVert == page.getVertical()))
                        {
                            var fa = new OLEDIconFile(btn.ArrowName, page.getVertical());
                            pair = new Tuple<string, OLEDIconFile>(btn.ArrowName, fa);
                            icons.Add(pair);
                            var index = icons.IndexOf(pair) + 1;
                            imagesIndex.Add(index);
                            bytes.Add((byte)imagesIndex.Count);
                        }
                        else
                        {
                            pair = icons.First(f => f.Item1 == btn.ArrowName && f.Item2.mVert == page.getVertical());
                            var index = icons.IndexOf(pair) + 1;
                            if (!imagesIndex.Contains(index)) imagesIndex.Add(index);
                            bytes.Add((byte)(imagesIndex.IndexOf(index) + 1));
                        }
                    }
                    else
                    {
                        bytes.Add(0);
                    }

                    //Add slave index or 0 if no connection
                    bytes.Add(btn.getSlaveIndex(b));

                    //Match functions
                    byte dev = 0;
                    byte cen = 0;
                    byte act = 0;
                    short nr = 0;

                    byte odev = 0;
                    byte oldev = 0;
                    byte ldev = 0;
                    byte lcen = 0;
                    byte lact = 0;
                    short lnr = 0;

                    // The locals start at zero because GetDevNrCenAct leaves the long-press set
                    // untouched when the short press is not configured.
                    GetDevNrCenAct(ref dev, ref odev, ref nr, ref cen, ref act, ref ldev, ref oldev, ref lnr, ref lcen, ref lact, ii, x, b);

                    //Add action
                    bytes.Add(GetOledActionMapping((Actions)act, dev));

                    //Add dev
                    if (dev == (int)Functions.MOTOR)
                        bytes.Add((byte)Functions.DISHWASHMTR);//Map motor dish was
                    else
                        bytes.Add(dev);

                    //Add nr
                    bytes.Add((byte)(nr & 0xff));

                    // These four bytes default to zero and are filled only for motors, motor
                    // groups and AURIN sensors below.
                    byte mt0 = 0, mt1 = 0;
                    byte ot0 = 0, ot1 = 0;

                    // The low byte of nr is already in the record, so these branches change only
                    // the high bits written next. They also change the nr later given to
                    // GetParamBytes, where it is compared with lnr. SHUTTER and PRESSWITCH keep
                    // just the low byte, DM functions use 0, and AURIN keeps twelve bits.
                    if (dev == (int)Functions.SHUTTER)
                    {
                        nr &= 0xff;
                    }
                    else if (dev == (int)Functions.UN_DM || dev == (int)Functions.DM)
                    {
                        nr = 0;
                    }
                    else if (odev == (int)Functions.SCHEDULE_CATEGORY)
                    {
                        TTMotorGroup motorGroup = null;
                        try
                        {
                            // Lookup failures here are logged, and the motor bytes stay zero, so
                            // the button is still written.
                            motorGroup = (TTMotorGroup)lookup(new TTAdres(cen, odev, nr));
                        }
                        catch (Exception ex)
                        {
                            innerLogStream.OnNext(new LogEntry(Origin.Conversion, "Write OLED Config", GetType().Name, $"Failed to write motor group ({cen}-{odev}-{nr}) on OLED button for interface {ii.Name}. {ex.Message}", LogLevel.Error));
                        }
                        if (motorGroup != null && motorGroup.GetAllFunctionSets().Any())
                        {
                            var connectedMotor = lookup(motorGroup.GetAllFunctionSets().First().GetSourceAdres()) as TTMotorBase;

                            if (connectedMotor != null)
                            {
                                // mt0 and mt1 are 1-based indexes of the motor type's zero and
                                // hundred texts in extraStrings. ot0 and ot1 are its up and down
                                // positions cut to a byte. Example: the first motor adds its two
                                // texts and gets 1 and 2, and a second motor with the same texts
                                // reuses 1 and 2.
                                mt0 = GetIndexFromStringInList(connectedMotor.mMotorType.ZeroText, extraStrings);
                                mt1 = GetIndexFromStringInList(connectedMotor.mMotorType.HundredText, extraStrings);
                                ot0 = (byte)connectedMotor.mPositionUp;
                                ot1 = (byte)connectedMotor.mPositionDown;
                            }
                        }
                    }
                    else if (dev == (int)Functions.DISHWASHMTR || dev == (int)Functions.MOTOR)
                    {
                        TTMotorBase busMotor = null;
                        try
                        {
                            busMotor = (TTMotorBase)lookup(new TTAdres(cen, dev, nr));
                        }
                        catch (Exception ex)
                        {
                            innerLogStream.OnNext(new LogEntry(Origin.Conversion, "Write OLED Config", GetType().Name, $"Failed to write motor busmotor ({cen}-{odev}-{nr}) on OLED button for interface {ii.Name}. {ex.Message}", LogLevel.Error));
                        }
                        if (busMotor != null)
                        {
                            mt0 = GetIndexFromStringInList(busMotor.mMotorType.ZeroText, extraStrings);
                            mt1 = GetIndexFromStringInList(busMotor.mMotorType.HundredText, extraStrings);
                            ot0 = (byte)busMotor.mPositionUp;
                            ot1 = (byte)busMotor.mPositionDown;
                        }
                    }
                    else if (dev == (int)Functions.AURIN)
                    {
                        //oled option sensor tabel..
                        var key = TTSensor.GenerateLookUpKey(cen, nr);
                        // The sensor's screen option is kept to seven bits. A key not in the list
                        // leaves mt0 at zero.
                        if (sensorLookup.ContainsKey(key))
                            mt0 = (byte)(sensorLookup[key].GetScreenOptionShort(isDemo) & 0x7f);
                        nr &= 0x0fff;
                    }
                    else if (dev == (int)Functions.PRESSWITCH)
                    {
                        nr &= 0xff;
                    }

                    // Bits 8 to 11 of nr go in the low nibble and cen in the high nibble. Example:
                    // nr 0x0123 with cen 2 gives 0x01 | 0x20 = 0x21.
                    bytes.Add((byte)(((nr & 0xff00) >> 8) | (cen << 4)));

                    //Add schedule parameters
                    bytes.Add(mt0);
                    bytes.Add(mt1);
                    //Add schedule parameters
                    bytes.Add(ot0);
                    bytes.Add(ot1);
                    //Add non checked parameters
                    bytes.Add(0);
                    bytes.Add(0);

                    //Add parameters
                    var parBytes = GetParamBytes(cen, dev, odev, nr, act, lcen, ldev, lnr, lact, btn.IsCoupled, btn, lookup);
                    bytes.Add(parBytes[0]);
                    bytes.Add(parBytes[1]);

                }
                //Add bistable.
                bytes.Add(dfl);

                // Seven zero bytes pad the record between the bistable mask and the page name.
                for (int i = 0; i < 7; i++) bytes.Add(0);

                //Add 10 byte page name
                var arr = page.mName.FormatOLEDText();
                for (int i = 0; i < arr.Length; i++)
                    bytes.Add(arr[i]);

                //Calculate checksum over bytes
                var pageSum = TTHash.CalcFletcher(bytes);
                // The checksum covers the record from the page number onward, before the checksum
                // itself is inserted. Unused pages still carry that checksum in their bytes but
                // report 0 in pageSums, so they add nothing to the interface total.
                if (isUsed)
                    pageSums[x] = pageSum;
                else
                    pageSums[x] = 0;
                //Insert checksum page sum into bytes array so it is ready to send
                bytes.Insert(1, (byte)(pageSum & 0xff));
                // The checksum goes right after the page number, least significant byte first.
                // Icon and fixed-string checksums use the same order.
                bytes.Insert(2, (byte)((pageSum & 0xff00) >> 8));
                bytes.Insert(3, (byte)((pageSum & 0xff0000) >> 16));
                bytes.Insert(4, (byte)((pageSum & 0xff000000) >> 24));

                parrays[x] = bytes.ToArray();
            }

            return parrays;
        }

        /// <summary>
        /// Encodes a bitmap as 4-bit grayscale taken from the red channel. An 8-byte header (two
        /// ones, two zeros, then width and height as 16-bit little-endian) is followed by rows from
        /// bottom to top, each read right to left with two pixels per byte. The first pixel of each
        /// pair goes in the high nibble.
        /// </summary>
        private byte[] GetOledIconAsBytes(Bitmap img, out int checksum)
        {
            var bytes = new List<byte>();

            bytes.Add(0x01);//version number
            bytes.Add(0x01);//masking number
            bytes.Add(0);
            bytes.Add(0);
            bytes.Add((byte)(img.Width & 0xff));
            bytes.Add((byte)((img.Width & 0xff00) >> 8));
            bytes.Add((byte)(img.Height & 0xff));
            bytes.Add((byte)((img.Height & 0xff00) >> 8));

            for (var iy = img.Height - 1; iy >= 0; iy--)
            {
                for (var ix = img.Width - 1; ix >= 0; ix -= 2)
                {
                    // Dividing by 0x11 maps 0 to 255 onto 0 to 15: red 0xFF gives 15 and 0x88
                    // gives 8. For an odd width, the last byte of a row pairs pixel 0 with a zero
                    // nibble, so width 3 gives two bytes per row.
                    var v = img.GetPixel(ix, iy).R / 0x11;
                    var w = 0;
                    if (ix > 0) w = img.GetPixel(ix - 1, iy).R / 0x11;
                    var value = (byte)(((v & 0xf) << 4) | ((w & 0xf) << 0));

                    bytes.Add(value);
                }
            }

            // The checksum covers the header and the pixels. It is then put in front, least
            // significant byte first, and returned for the interface totals.
            checksum = TTHash.CalcFletcher(bytes);


            bytes.Insert(0, (byte)(checksum & 0xff));
            bytes.Insert(1, (byte)((checksum & 0xff00) >> 8));
            bytes.Insert(2, (byte)((checksum & 0xff0000) >> 16));
            bytes.Insert(3, (byte)((checksum & 0xff000000) >> 24));

            return bytes.ToArray();
        }

        /// <summary>
        /// Translates a configuration action into the action byte of the record, depending on the
        /// function. For MSTERVENTILATION, UP and DOWN become COVERNEXT and COVERPREC. MOTOR has
        /// its own table and otherwise keeps the action value. Other functions map the listed
        /// actions to function-code values and pass every other action through unchanged.
        /// </summary>
        private byte GetOledActionMapping(Actions action, byte fnc)
        {
            if (fnc == (byte)Functions.MSTERVENTILATION && action == Actions.UP)
                return (byte)Functions.COVERNEXT;
            if (fnc == (byte)Functions.MSTERVENTILATION && action == Actions.DOWN)
                return (byte)Functions.COVERPREC;
            // fnc is the dev from GetDevNrCenAct, where DISHWASHMTR is already folded into MOTOR,
            // so dishwasher motors use this table too. LEVEL, TOGGLE and DIM all become TOGGLE.
            if (fnc == (byte)Functions.MOTOR)
            {
                switch (action)
                {
                    case Actions.UP: return (byte)Actions.UP;
                    case Actions.STOP: return (byte)Functions.MSTERMOTORSTOP;
                    case Actions.DOWN: return (byte)Actions.DOWN;
                    case Actions.LEVEL: return (byte)Actions.TOGGLE;
                    case Actions.TOGGLE: return (byte)Actions.TOGGLE;
                    case Actions.DIM: return (byte)Actions.TOGGLE;
                    case Actions.UP_DOWN: return (byte)Functions.MOTORCHANGEDIRECTION;
                    case Actions.MOTOR_CHANGE_DIR: return 17;
                }
                return (byte)(int)action;
            }

            switch (action)
            {
                case Actions.RECALL: return (byte)Functions.SCENARIORESET;
                case Actions.RECALL_UP: return (byte)Functions.SCENARIORESET;
                case Actions.HVACMETHODFANCOIL_SET: return (byte)Functions.GENERICCALLBACK;
                case Actions.THERMOSTAT_SET_OK: return (byte)Functions.MSTERVENTILATION;
                case Actions.HVACMETHODFANCOIL_SET_OK: return (byte)Functions.LOCKVALUE;
                case Actions.THERMOSTAT_SET: return (byte)Functions.HOOGLAAGTHRESHOLD;
                case Actions.NOVOTRANSCEIVER_Settings_Temp_add: return (byte)Functions.PHONETEST;
                case Actions.UNTIMERLEVEL: return (byte)Functions.PHONECALL;
                case Actions.MOOD_SET: return (byte)Functions.TIMERINTERVALREAD;
                case Actions.UNO_IO_STA: return (byte)Functions.PHONEATENDTEST;
                default: return (byte)(int)action;
            }
        }


        /// <summary>
        /// Serializes each interface in order against one icon list shared by all. An image used by
        /// several interfaces is therefore rendered and numbered once. Each result is also
        /// registered in IniReaderG3.OtherClassTable with its source interface. The returned object
        /// carries the filled icon list for GetOledIconsToBmp.
        /// </summary>
        private OledInterfacesResult GetOleds(List<AURUS_OLED_Interface> tabel, TTDeviceList<int, TTSensor> sensorLookup, Func<TTAdres, TTDevice> lookup, bool isDemo)
        {
            var serializedOledTables = new List<SerializedOledTableResult>();

            var oledIcons = new List<Tuple<string, OLEDIconFile>>();

            foreach (var item in tabel)
            {
                var serializedOledTable = GetSerializedOLED(item, oledIcons, sensorLookup, lookup, isDemo);
                IniReaderG3.OtherClassTable.Add(serializedOledTable, item);
                serializedOledTables.Add(serializedOledTable);
            }

            return new OledInterfacesResult(serializedOledTables, oledIcons);
        }

        /// <summary>
        /// Get all the configured oled icons used in the entire project
        /// </summary>
        /// <param name="oledIcons">List of tuples representing the oled icon files </param>
        /// <returns></returns>
        private Tuple<IList<int>, IList<byte[]>> GetOledIconsToBmp(IList<Tuple<string, OLEDIconFile>> oledIcons)
        {
            // Produces one byte array and one checksum per entry, in list order, so entry i
            // belongs to icon number i + 1 as used in every ImagesIndex. Arrows come from
            // OLEDLibrary.getArrow. Images come from the entry's own OledIcon or, by name, from
            // the library, as the on image, an additional on image by position, or the off image.
            var cs = new List<int>();
            var list = new List<byte[]>();

            //Add internal icons
            for (int i = 0; i < oledIcons.Count; i++)
            {
                var icon = oledIcons[i].Item2;
                Image img = null;
                if (icon.mArrow)
                {
                    try
                    {
                        // A failing arrow lookup is logged and leaves img null, which falls to the
                        // blank icon below.
                        img = OLEDLibrary.getArrow(icon.mName, icon.mVert).mImage;
                    }
                    catch (Exception ex)
                    {
                        innerLogStream.OnNext(new LogEntry(Origin.Conversion, "Write OLED Config", GetType().Name, $"Failed to get arrow image {icon.mName}. {ex.Message}", ex.StackTrace, LogLevel.Error));
                    }
                }
                else
                {
                    OLEDIcon of;
                    if (icon.OledIcon != null)
                        of = icon.OledIcon;
                    else
                        of = OLEDLibrary.mOledIcons[icon.mName];

                    if (icon.mOn)
                    {
                        if (!icon.AdditionalPosition.HasValue)
                            img = of.mOnImage;
                        else
                            img = of.mAdditionalOnImage[icon.AdditionalPosition.Value].Item2;
                    }
                    else
                    {
                        img = of.mOffImage;
                    }
                }
                // A missing image keeps its place as a blank 1x1 icon, since
                // FillCheckSumsForOledInterface relies on one entry per icon file.
                if (img != null)
                {
                    Bitmap bmp;
                    // Copying and rotating run under a lock on the Bitmap type object, so they
                    // never overlap other code locking on that same object. Vertical icons are
                    // rotated 270 degrees before encoding.
                    lock (typeof(Bitmap))
                    {
                        bmp = new Bitmap(img);
                        if (icon.mVert)
                        {
                            bmp.RotateFlip(RotateFlipType.Rotate270FlipNone);
                        }
                    }

                    var bytes = GetOledIconAsBytes(bmp, out int checksum);
                    // Only the local copy is disposed; the library image it was made from stays
                    // untouched.
                    bmp.Dispose();
                    list.Add(bytes);
                    cs.Add(checksum);
                }
                else
                {
                    // A 1x1 blank encodes as the 8-byte header and one pixel byte, with the four
                    // checksum bytes in front.
                    list.Add(GetOledIconAsBytes(new Bitmap(1, 1), out int checksum));
                    cs.Add(checksum);
                }
            }

            return new Tuple<IList<int>, IList<byte[]>>(cs, list);
        }

        /// <summary>
        /// Get the fixed strings for text that is based on an enumartion (e.g. setOption Temperature 2..10 => 21.0°C, timer Presence, Away, Night => "Presence")
        /// These strings are converted to images and are saved as an array of bytes. We always save all these strings/images completely in there order
        /// </summary>
        private Tuple<int, byte[]> GetFixedStringAsImages()
        {
            // Positions in this block are fixed. It starts with 40 zero bytes in five groups of
            // eight, then each resource string converted by ToOledBytes, with empty strings
            // holding reserved places. Adding, removing or reordering a line shifts every later
            // entry.
            var bytes = new List<byte>();
            for (int q = 0; q < 8; q++) bytes.Add(0x00); //00-08 auto
            for (int q = 0; q < 8; q++) bytes.Add(0x00); //08-10 coolthreshold
            for (int q = 0; q < 8; q++) bytes.Add(0x00); //10-18 heatingThreshold
            for (int q = 0; q < 8; q++) bytes.Add(0x00); //18-20 HVAchumidityresetvalue
            for (int q = 0; q < 8; q++) bytes.Add(0x00); //20-28 progtimeremaining
            bytes.AddRange(GetResourceString(@"be.cyladex.resources.Resources.Servus", "AUTO").ToOledBytes()); //28 = AUTO                 
            bytes.AddRange(GetResourceString(@"be.cyladex.resources.Resources.Servus", "COOL").ToOledBytes()); //29 = KOELEN                
            bytes.AddRange(GetResourceString(@"be.cyladex.resources.Resources.Servus", "HEAT").ToOledBytes()); //2a = VERWARMEN                
            bytes.AddRange(GetResourceString(@"be.cyladex.resources.Resources.Servus", "HEATP").ToOledBytes()); //2b = VERWARMING VOORVERWARMING                
            bytes.AddRange(GetResourceString(@"be.cyladex.resources.Resources.Servus", "VENT").ToOledBytes()); //2c = VENT PIJLTJE LINKS                
            bytes.AddRange(GetResourceString(@"be.cyladex.resources.Resources.Servus", "STOP").ToOledBytes()); //2d = STOP VENTILATEUR AAN/UIT                
            bytes.AddRange(GetResourceString(@"be.cyladex.resources.Resources.Servus", "DRY").ToOledBytes()); //2e = ONTVOCHTIGING                
            bytes.AddRange("".ToOledBytes());
            bytes.AddRange(GetResourceString(@"be.cyladex.resources.Resources.Servus", "DAY").ToOledBytes()); //30  = !Day                         
            bytes.AddRange(GetResourceString(@"be.cyladex.resources.Resources.Servus", "STANDBY").ToOledBytes()); //31  = Aanwezig                         
            bytes.AddRange(GetResourceString(@"be.cyladex.resources.Resources.Servus", "NIGHT").ToOledBytes()); // 32= Night                        
            bytes.AddRange(GetResourceString(@"be.cyladex.resources.Resources.Servus", "FrostProtoction").ToOledBytes()); //33= Frost                      
            bytes.AddRange(GetResourceString(@"be.cyladex.resources.Resources.Servus", "Manual").ToOledBytes()); //34  = Manual                         
            bytes.AddRange(GetResourceString(@"be.cyladex.resources.Resources.Servus", "Window").ToOledBytes()); //35  = Window                         
            bytes.AddRange(GetResourceString(@"be.cyladex.resources.Resources.Servus", "FrostProtoction").ToOledBytes()); //36  = Vacation                         
            bytes.AddRange(GetResourceString(@"be.cyladex.resources.Resources.Servus", "OFF").ToOledBytes()); //36  = Off                         
            //setOptions text
            bytes.AddRange(GetResourceString(@"be.cyladex.resources.Resources.Servus", "AUTOMATIC_OLED").ToOledBytes());
            bytes.AddRange(GetResourceString(@"be.cyladex.resources.Resources.Servus", "WORKDAY_OLED").ToOledBytes());
            bytes.AddRange(GetResourceString(@"be.cyladex.resources.Resources.Servus", "WEEKEND_OLED").ToOledBytes());
            bytes.AddRange(GetResourceString(@"be.cyladex.resources.Resources.Servus", "PRES_SIMULATION_OLED").ToOledBytes());
            bytes.AddRange(GetResourceString(@"be.cyladex.resources.Resources.Servus", "NONE_OLED").ToOledBytes());
            bytes.AddRange(GetResourceString(@"be.cyladex.resources.Resources.Servus", "CUSTOM_OLED").ToOledBytes());
            bytes.AddRange("".ToOledBytes());
            bytes.AddRange("".ToOledBytes());
            bytes.AddRange("".ToOledBytes());

            //thermoset
            bytes.AddRange(GetResourceString(@"be.cyladex.resources.Resources.InputDefForm", "SP1").ToOledBytes());
            bytes.AddRange(GetResourceString(@"be.cyladex.resources.Resources.InputDefForm", "SP2").ToOledBytes());
            bytes.AddRange(GetResourceString(@"be.cyladex.resources.Resources.InputDefForm", "SP2.5").ToOledBytes());
            bytes.AddRange(GetResourceString(@"be.cyladex.resources.Resources.InputDefForm", "SP3").ToOledBytes());
            bytes.AddRange("".ToOledBytes());
            bytes.AddRange("".ToOledBytes());
            bytes.AddRange(GetResourceString(@"be.cyladex.resources.Resources.InputDefForm", "SPA").ToOledBytes());

            bytes.AddRange(GetResourceString(@"be.cyladex.resources.Resources.InputDefForm", "OLED_VERY_BAD").ToOledBytes());
            bytes.AddRange(GetResourceString(@"be.cyladex.resources.Resources.InputDefForm", "OLED_BAD").ToOledBytes());
            bytes.AddRange(GetResourceString(@"be.cyladex.resources.Resources.InputDefForm", "OLED_MODERATE").ToOledBytes());
            bytes.AddRange(GetResourceString(@"be.cyladex.resources.Resources.InputDefForm", "OLED_GOOD").ToOledBytes());
            bytes.AddRange(GetResourceString(@"be.cyladex.resources.Resources.InputDefForm", "OLED_VERY_GOOD").ToOledBytes());
            bytes.AddRange("".ToOledBytes());
            bytes.AddRange("".ToOledBytes());
            bytes.AddRange("".ToOledBytes());

            bytes.AddRange(GetResourceString(@"be.cyladex.resources.Resources.InputDefForm", "OLED_AUTO").ToOledBytes());
            bytes.AddRange(GetResourceString(@"be.cyladex.resources.Resources.InputDefForm", "OLED_LOW").ToOledBytes());
            bytes.AddRange(GetResourceString(@"be.cyladex.resources.Resources.InputDefForm", "OLED_MEDIUM").ToOledBytes());
            bytes.AddRange(GetResourceString(@"be.cyladex.resources.Resources.InputDefForm", "OLED_HIGH").ToOledBytes());
            bytes.AddRange(GetResourceString(@"be.cyladex.resources.Resources.InputDefForm", "OLED_SLEEP").ToOledBytes());
            bytes.AddRange(GetResourceString(@"be.cyladex.resources.Resources.InputDefForm", "OLED_AWAY").ToOledBytes());
            bytes.AddRange("".ToOledBytes());
            bytes.AddRange("".ToOledBytes());


            // The checksum covers all entries and is put in front, least significant byte first.
            // The same number is returned as Item1 and added into every interface total.
            var total = TTHash.CalcFletcher(bytes);

            bytes.Insert(0, (byte)(total & 0xff));
            bytes.Insert(1, (byte)((total & 0xff00) >> 8));
            bytes.Insert(2, (byte)((total & 0xff0000) >> 16));
            bytes.Insert(3, (byte)((total & 0xff000000) >> 24));

            return new Tuple<int, byte[]>(total, bytes.ToArray());
        }

        /// <summary>
        /// Get al infromation required to write oled bytes to MsterclassG3 (.h files)
        /// </summary>
        /// <param name="tabel"><see cref="DoipTable"/> file containtining the complete project</param>
        /// <param name="mode"></param>
        public Tuple<IList<SerializedOledTableResult>, string, IList<byte[]>, byte[], IList<OLEDIcon>> GetSerializedOledInterfaces(DoipTable tabel, ArtifactMode mode)
        {
            // Only AURUS_OLED_Interface entries of InputInterfaces are serialized, in the order
            // the dictionary yields them.
            var filteredTable = tabel.InputInterfaces.Select(x => x.Value).OfType<AURUS_OLED_Interface>().ToList();

            if (filteredTable.Any())
            {
                // AURIN sensors, searched by TTSensor.GenerateLookUpKey(cen, nr) when AURIN
                // buttons take their screen option.
                var sensorLookup = tabel.GetFunctionList<TTSensor>(Functions.AURIN).CreateGenericTTDeviceList();

                // Page serialization fills the shared icon list, so icons can only be rendered
                // after every interface is done. The icon checksums and the fixed-string checksum
                // then complete each interface result.
                var oledInterfacesResult = GetOleds(filteredTable, sensorLookup, x => tabel.GetDevice<TTDevice>(x), tabel.IsDemo());

                var bmpResults = GetOledIconsToBmp(oledInterfacesResult.RequiredOLEDIconFiles);

                var fixedString = GetFixedStringAsImages();

                var oledList = new List<SerializedOledTableResult>();

                foreach (var oledCs in oledInterfacesResult.SerializedOledTableResult)
                {
                    oledList.Add(FillCheckSumsForOledInterface(oledCs, fixedString.Item1, bmpResults.Item1));
                }

                // Each library icon referenced by name is listed once. Names not found in
                // OLEDLibrary.mOledIcons are left out.
                var requiredIcons = oledInterfacesResult.RequiredOLEDIconFiles
                    .Where(x => OLEDLibrary.mOledIcons.ContainsKey(x.Item2.mName))
                    .Select(x => x.Item2.mName)
                    .Distinct()
                    .Select(x => OLEDLibrary.mOledIcons[x])
                    .ToList();

                // The tuple holds, in order: the results, the icon checksums through
                // ToBmpCheckSumString, the icon byte arrays in icon-number order, the fixed string
                // block and the library icons.
                return new Tuple<IList<SerializedOledTableResult>, string, IList<byte[]>, byte[], IList<OLEDIcon>>(oledList, bmpResults.Item1.ToBmpCheckSumString(), bmpResults.Item2, fixedString.Item2, requiredIcons);
            }
            else
            {
                // Raised before any serialization or logging takes place.
                throw new Exception("No Oled interfaces configured in project");
            }
        }

        /// <summary>
        /// Generates a nbt representation of the serialized oled interface
        /// </summary>
        /// <param name="tabel">Table to encode as human readable nbt</param>
        private string GetOledTableAsNbt(OLEDTable tabel)
        {
            // The text starts with a TTHIF line, a "v;2" line and an "o" line with orientation and
            // bus-address hash. Then each page writes "p;index;name", and each button writes
            // "b;index;coupled;image;text1;text2;arrow;" with 0-based indexes. A closing TTHIF
            // ends it. Example: button 0 with only the text "On" and IsCoupled 0 gives "b;0;0;
            // ;On; ; ;".
            StringBuilder sb = new StringBuilder();

            sb.AppendLine("TTHIF");
            sb.AppendLine("v;2");
            sb.AppendLine("o;" + tabel.getVertical() + ";" + tabel.InterfaceBusAddressHashCode);


            for (int no = 0; no < tabel.mPages.Length; no++)
            {
                var page = tabel.mPages[no];
                sb.AppendLine("p;" + no + ";" + page.mName);

                for (int nb = 0; nb < page.mButtons.Length; nb++)
                {
                    var btn = page.mButtons[nb];
                    // Empty fields are written as one space, so every field between separators has
                    // content.
                    string img = " ", t1 = " ", t2 = " ", arrow = " ";
                    if (btn.ImageName != null && btn.ImageName != "")
                    {
                        img = btn.ImageName;
                    }
                    // mText may hold fewer than two entries, and a missing entry counts as empty.
                    if (btn.mText.Count > 0 && btn.mText[0] != "")
                    {
                        t1 = btn.mText[0];
                    }
                    if (btn.mText.Count > 1 && btn.mText[1] != "")
                    {
                        t2 = btn.mText[1];
                    }
                    if (btn.ArrowName != null && btn.ArrowName != "")
                    {
                        arrow = btn.ArrowName;
                    }
                    sb.Append("b;");
                    sb.Append(nb);
                    sb.Append(";");
                    sb.Append(btn.IsCoupled);
                    sb.Append(";");
                    sb.Append(img);
                    sb.Append(";");
                    sb.Append(t1);
                    sb.Append(";");
                    sb.Append(t2);
                    sb.Append(";");
                    sb.Append(arrow);
                    sb.AppendLine(";");
                }
            }
            sb.AppendLine("TTHIF");

            return sb.ToString();
        }

        /// <summary>
        /// Completes the log subject so subscribers see the stream end. No other resources are
        /// held.
        /// </summary>
        public void Dispose()
        {
            innerLogStream.OnCompleted();
        }

        /// <summary>
        /// Pairs the per-interface results with the icon list their ImagesIndex numbers point into.
        /// The list is the same instance the pages appended to.
        /// </summary>
        public sealed class OledInterfacesResult
        {
            public List<SerializedOledTableResult> SerializedOledTableResult { get; private set; }
            public List<Tuple<string, OLEDIconFile>> RequiredOLEDIconFiles { get; private set; }

            public OledInterfacesResult(List<SerializedOledTableResult> serializedOledTableResult, List<Tuple<string, OLEDIconFile>> oledIcons)
            {
                SerializedOledTableResult = serializedOledTableResult;
                RequiredOLEDIconFiles = oledIcons;
            }

            /// <summary>
            /// A single static instance with empty lists.
            /// </summary>
            public static OledInterfacesResult EMPTY = new OledInterfacesResult(new List<SerializedOledTableResult>(), new List<Tuple<string, OLEDIconFile>>());
        }
    }
}
