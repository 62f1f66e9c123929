/*
 * Turns a DoipTable and a TftTable screen layout into one binary screen file, and separately
 * copies room and device names into a clone of a GUI table. WriteScreenTableToBinaray builds
 * several blocks: option records, room records, room-item bytes, a function lookup table,
 * favorites and device records. It writes a header and then passes each block through
 * CompressBytes, which encodes runs of zeros as short packets. The blocks share state through the
 * fields mScreen, OptionsOffset, mAdressen and mExtraAdressen. A device's index in the file is its
 * position in the device block plus the number of option records that come before it, so the
 * blocks must be built in the order WriteScreenTableToBinaray uses.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.Linq;
using System.Resources;
using System.Text;
using System.Windows.Forms;
using be.cyladex.nbtbase.classes;
using be.cyladex.nbtbase.constants;
using be.cyladex.nbtfile.doip;
using be.cyladex.nbtfile.doip.interfaces;
using be.cyladex.nbtfile.doip.Extensions;
using be.cyladex.nbtfile.exceptions;
using be.cyladex.resources.Resources;
using be.cyladex.nbtbase.doip.interfaces.audio;
using be.cyladex.aurustft.table;
using be.cyladex.guitable.guitable;
using System.Collections;

namespace be.cyladex.nbtbase.screentables
{
    public class ScreenFileCreator
    {
        /// <summary>
        /// Size in bytes of each fixed-size record; EnsureDeviceLength trims or zero-pads a record
        /// to this length, and a Unicode text field can hold about half as many characters.
        /// </summary>
        const int DEVICE_LENGTH = 106;
        /// <summary>
        /// Written into the function lookup table at byte offset 132 after every function entry is
        /// filled, so it replaces whatever the loop put there.
        /// </summary>
        const Int16 STRING_START = 4;
        const int TIME_SETTINGS = 2;

        /// <summary>
        /// Source of rooms, devices, global settings and energy management; it is set once in the
        /// constructor.
        /// </summary>
        private DoipTable mTable;
        /// <summary>
        /// Screen layout for the current WriteScreenTableToBinaray call; the builder methods read
        /// it instead of taking it as a parameter.
        /// </summary>
        private TftTable mScreen;

        private List<RoomItem> mRoomItems;
        /// <summary>
        /// Main device records keyed by address and sorted with the TTAdres.sortTFT comparer; a
        /// record's device index is its sorted position plus OptionsOffset, so an index read before
        /// the last insert can be shifted by a later one.
        /// </summary>
        private SortedList<TTAdres, List<byte>> mAdressen;
        /// <summary>
        /// Number of whole 106-byte records in the options block; every device index is moved up by
        /// this amount because the option records come first in the index numbering.
        /// </summary>
        private int OptionsOffset;
        /// <summary>
        /// Records written after mAdressen in the device block: a blank record first, then palette,
        /// audio zone, audio source, preset and camera records, addressed by their position when
        /// the dictionary is enumerated.
        /// </summary>
        private Dictionary<TTAdres, byte[]> mExtraAdressen;


        public ScreenFileCreator(DoipTable table)
        {
            this.mTable = table;
        }

        /// <summary>
        /// Works on a clone: each page gets its name and room group from mTable.Rooms at the page's
        /// index, and each item's button text comes from the name of the device at its source
        /// address.
        /// </summary>
        internal DoipGuiTable GetGuiTableForXml(DoipGuiTable gt)
        {
            DoipGuiTable cloned = (DoipGuiTable)gt.Clone();
            foreach (var page in cloned.mPages)
            {
                page.mName = mTable.Rooms[page.GetIndex()].Name;
                page.mRoomSection = mTable.Rooms[page.GetIndex()].RoomGroup;
                foreach (var item in page.mItems)
                {
                    // A failed lookup for one item is swallowed, so that item keeps its cloned
                    // values and the remaining items are still filled.
                    try
                    { 
                        TTDevice line = mTable.GetDevice<TTDevice>(item.mFncSet.GetSourceAdres());
                        item.ButtonText = line.Name;
                        // Both the ClockSignal and the ClockLine case need the SWITCHGET action;
                        // only those items take their target from the video door phone's Url.
                        if ((item.mFncSet.mFnc == (Byte)Functions.ClockSignal && item.mFncSet.Act == Actions.SWITCHGET) ||
                            (item.mFncSet.mFnc == (Byte)Functions.ClockLine && item.mFncSet.Act == Actions.SWITCHGET))
                        {
                            item.mTarget = mTable.GetDevice<TTVideoDoorPhone>(item.mFncSet.GetSourceAdres()).Url;
                        }
                    }
                    catch (Exception e)
                    {

                    }
                }
            }

            return cloned;
        }

        /// <summary>
        /// Call order matters: options come first so that OptionsOffset is known, room items fill
        /// mAdressen, the lookup table and favorites read indexes from mAdressen, and devices come
        /// last because building them writes pointers into the mAdressen records. Any exception is
        /// replaced by a ScreenFileCreateException.
        /// </summary>
        public List<byte> WriteScreenTableToBinaray(TftTable screen, AURUS_TFT_Interface ii)
        {
            try
            {
                this.mScreen = screen;
                
                var options = GetOptionBytes(ii);
                // Integer division, so this counts whole records only when every part of the
                // options block is a multiple of 106 bytes; each part built in this class is
                // padded to that size.
                OptionsOffset = options.Count / DEVICE_LENGTH;
                var rooms = GetRoomBytes();
                // The room block is counted as 53000 bytes long; the skip marker stands for the
                // part that has no data.
                var skip1 = GetSkipBytes(rooms, 53000);
                var roomitems = GetRoomItemsBytes();
                var skip2 = GetSkipBytes(roomitems, 40000);
                var functionlookup = GetFunctionLookupTableBytes();
                var favoriten = GetFavoritesBytes();
                var devices = GetDevicesBytes();
                
                var total = new List<byte>();

                // 0x17096 is 94358, which equals 53000 + 40000 + 510 + 848, the fixed sizes of the
                // room, room-item, lookup and favorites blocks; options and devices vary, so their
                // lengths are added.
                int length = 0x17096;
                length += options.Count + devices.Count;

                // The header is the byte 2 followed by the four-byte length; reversing the
                // BitConverter output writes the length high byte first on a little-endian host.
                total.Add(2);
                var array = BitConverter.GetBytes(length);
                Array.Reverse(array);
                total.AddRange(array);


                // Skip markers are placed between the compressed blocks without being compressed
                // themselves; a packet's first byte is at most 250, so a marker's 255 cannot be
                // read as a packet length.
                total.AddRange(CompressBytes(rooms));
                total.AddRange(skip1);
                total.AddRange(CompressBytes(roomitems));
                total.AddRange(skip2);
                total.AddRange(CompressBytes(functionlookup));
                total.AddRange(CompressBytes(favoriten));
                total.AddRange(CompressBytes(options));
                total.AddRange(CompressBytes(devices));
                
                return total;
            }
            catch (Exception e)
            {
                throw new ScreenFileCreateException();
            }          
        }

        /// <summary>
        /// Cuts the input into packets of at most 250 bytes. A packet is closed early when a
        /// nonzero byte follows a run of 10 or more zeros, and that trailing run is dropped and
        /// only counted. Zero runs shorter than 10 stay in the data as they are. CompressPacket
        /// adds the two length bytes.
        /// </summary>
        private List<byte> CompressBytes(IEnumerable<byte> total)
        {
            var result = new List<byte>();
            var pakket = new List<byte>();
            int nulCount = 0;
            // Minimum length of a trailing zero run that is stripped instead of written out.
            int NULMAX = 10;

            foreach(byte b in total)
            {
                // The limit of 250 keeps both length bytes of a packet within one byte each,
                // because even a stripped run cannot make the full length exceed 250.
                if(pakket.Count == 250)
                {
                    // A full packet whose trailing zeros number fewer than NULMAX keeps them as
                    // data; resetting the count tells CompressPacket to strip nothing.
                    if(nulCount < NULMAX)
                    {
                        nulCount = 0;
                    }
                    result.AddRange(CompressPacket(pakket,nulCount));
                    nulCount = 0;
                    pakket = new List<byte>();
                }
                // Zeros are stored for now and only counted; whether they stay depends on what
                // byte comes next.
                if(b == 0)
                {
                    pakket.Add(b);
                    nulCount++;
                }
                else
                {
                    // A short zero run followed by data stays inside the packet, and the count
                    // restarts for the next run.
                    if(nulCount < NULMAX)
                    {
                        pakket.Add(b);
                        nulCount = 0;
                    }
                    else
                    {
                        // Example: the packet [5,7] followed by 10 zeros, then the byte 9, is
                        // written as [2,12,5,7], and a new packet starts with [9].
                        result.AddRange(CompressPacket(pakket,nulCount));
                        pakket = new List<byte>();
                        pakket.Add(b);
                        nulCount = 0;
                    }
                }
            }
            // The last packet follows the same rule: a trailing run shorter than NULMAX is kept as
            // data.
            if (nulCount < NULMAX)
            {
                nulCount = 0;
            }

            // Empty input still produces one packet, [0,0].
            result.AddRange(CompressPacket(pakket,nulCount));
            return result;

        }

        /// <summary>
        /// Produces a marker of the byte 255 followed by a big-endian count of the bytes missing up
        /// to lengte. Example: a 318-byte room block gives 53000 - 318 = 52682, written as [255,
        /// 0xCD, 0xCA].
        /// </summary>
        private List<byte> GetSkipBytes(List<byte> data, UInt16 lengte)
        {
            var result = new List<byte>();
            UInt16 nulLenght = (ushort)(lengte - data.Count);

            //Only add skip if larger then 0
            if (nulLenght > 0)
            {
                result.Add(255);
                byte[] array = BitConverter.GetBytes(nulLenght);
                Array.Reverse(array);
                result.AddRange(array);
            }

            return result;
        }

        /// <summary>
        /// Changes pakket in place. It removes the trailing zeros, puts the remaining data length
        /// first, and then puts data length plus stripped zeros second, which is the packet's
        /// length after expansion. Example: data [5,7] with nulCount 10 becomes [2,12,5,7].
        /// </summary>
        private List<byte> CompressPacket(List<byte> pakket, int nulCount)
        {
            pakket.RemoveRange(pakket.Count-nulCount, nulCount);
            pakket.Insert(0,(byte)pakket.Count);
            pakket.Insert(1,(byte)(pakket.Count-1+nulCount));
            return pakket;
        }

        /// <summary>
        /// The banner lines are always printed, but the byte dump and the closing banner appear
        /// only while a debugger is attached.
        /// </summary>
        private void PrintPacket(List<byte> pakket, String Name)
        {
            Console.WriteLine("----------------------------------------------------------------");
            Console.WriteLine("Start packet: "+ Name);
            Console.WriteLine("----------------------------------------------------------------");

            if(!Debugger.IsAttached)
            {
                return;
            }

            foreach(byte b in pakket)
            {
                Console.Write(b.ToString()+", ");
            }
          

            Console.WriteLine();
            Console.WriteLine("----------------------------------------------------------------");
            Console.WriteLine("End packet: " + Name);
            Console.WriteLine("----------------------------------------------------------------");
            Console.WriteLine();
            Console.WriteLine();
        }

        private List<byte> GetRoomBytes()
        {
            // The running counter is shared by all pages, so their item ranges follow one another.
            // For example, a room with 3 items covers 0 to 2 and the next room starts at 3.
            UInt16 itemIndex = 0;
            var total = new List<byte>();
            foreach (var roomId in mScreen.GetAutoGeneratedPageList(true))
            {
                total.AddRange(GetBytesForRoom(roomId, ref itemIndex));
            }
            foreach (var regime in mScreen.GetRegimePageList(true))
            {
                total.AddRange(GetBytesForRegime((short)regime, ref itemIndex));
            }
            return total;
        }

        /// <summary>
        /// Regime record: first item index, last item index, the regime number, and then a name
        /// text read from resources. All fields before the text use the host byte order.
        /// </summary>
        private IEnumerable<byte> GetBytesForRegime(short regime, ref ushort itemIndex)
        {
            var result = new List<Byte>();

            result.AddRange(BitConverter.GetBytes(itemIndex));
            itemIndex += mScreen.GetItemCountForRegime(regime);
            // The last index is one below the next page's start; for a page with no items it ends
            // up below its start, and this is 65535 on the first page.
            result.AddRange(BitConverter.GetBytes((ushort)(itemIndex - 1)));
            result.AddRange(BitConverter.GetBytes(regime));
            try
            {
                var imageResourceName = "be.cyladex.resources.Resources.Servus";

                var imageResourceManager = new System.Resources.ResourceManager(imageResourceName, typeof(ProsoftNames).Assembly);

                // If the REGIMES entry is missing, GetString returns null and the encoder throws;
                // the catch then leaves the record without a name, padded with zeros.
                result.AddRange(Encoding.Unicode.GetBytes(imageResourceManager.GetString("REGIMES")));
            }
            catch (Exception e)
            {

            }

            EnsureDeviceLength(result);

            return result;
        }

        /// <summary>
        /// Room record: first item index, last item index, the icons available on the page, and the
        /// room's display name in UTF-16, trimmed or padded to 106 bytes.
        /// </summary>
        private IEnumerable<byte> GetBytesForRoom(int roomNr, ref ushort itemIndex)
        {
            var result = new List<Byte>();

            result.AddRange(BitConverter.GetBytes(itemIndex));
            itemIndex += mScreen.GetItemCountForRoom(roomNr);       
            result.AddRange(BitConverter.GetBytes((UInt16)(itemIndex - 1)));
            result.AddRange(BitConverter.GetBytes(mScreen.GetAvailableIconsOnPage(roomNr)));
            try
            {
                result.AddRange(Encoding.Unicode.GetBytes(mTable.GetRoomDisplayName(roomNr, true)));
            }
            catch (IconRoomNotNeededException e)
            {
                // No added bytes needed.
            }
            // A name longer than the space left is truncated, a shorter one is zero-padded.
            EnsureDeviceLength(result);  //maximize to 106 bytes
            return result;
        }

        /// <summary>
        /// Fills mAdressen with one screen record per distinct room-item address, plus favorites
        /// and energy management, then gives each room item its final device index and concatenates
        /// their bytes.
        /// </summary>
        private List<byte> GetRoomItemsBytes()
        {
            mRoomItems = mScreen.GetRoomItems();
            // The sortTFT comparer sets the order of mAdressen, and that order becomes the device
            // index order in the file.
            mAdressen = new SortedList<TTAdres, List<Byte>>(TTAdres.sortTFT());

            foreach (RoomItem roomItem in mRoomItems)
            {
                try
                {
                    // Addresses already in the list are skipped, unless their central unit is 255.
                    if (!mAdressen.ContainsKey(roomItem.mAdres) || roomItem.mAdres.CentralUnit == 255)
                    {
                        var device = mTable.GetDevice<TTScreenDevice>(roomItem.mAdres);
                        if (device == null)
                        {
                            // A device not found as a TTScreenDevice gets no record, and no error
                            // is raised for it.
                            continue;
                        }

                        var bytes = device.GetScreenBytes(mTable.IsDemo(), mTable.GlbVar.UiInterfaceLanguageCulture);
                        EnsureDeviceLength(bytes);

                        // An exception in this step, including one from a duplicate key, is
                        // swallowed by the catch below and the next item is processed.
                        mAdressen.Add(roomItem.mAdres, bytes);

                        //check for extra items 
                        CheckForExtraItems(roomItem.mAdres);
                    }
                }
                catch (Exception e)
                {

                }
            }

            // Favorite addresses not already present get a minimal record built from the address
            // itself, padded to 106 bytes.
            foreach (var adres in mScreen.GetItemsForPage(-1))
            {
                if (!mAdressen.ContainsKey(adres))
                {
                    var bytes = new List<byte>();

                    bytes.AddRange(adres.GetScreenBytes());
                    bytes.AddRange(new byte[DEVICE_LENGTH - bytes.Count]);
                    mAdressen.Add(adres, bytes);
                }
            }


            // The energy management record is added last, as a sorted entry like the others.
            var eMtable = mTable.EnergyManagement.GetScreenBytes(mTable.IsDemo(),
                mTable.GlbVar.UiInterfaceLanguageCulture);
            EnsureDeviceLength(eMtable);
            mAdressen.Add(mTable.EnergyManagement.Address,eMtable);

            // Indexes are assigned only after all inserts, because every Add into the sorted list
            // can shift the positions of later keys. IndexOfKey returns -1 for a missing address,
            // which gives OptionsOffset - 1.
            foreach (var roomItem in mRoomItems)
            {
                roomItem.SetIndex(mAdressen.IndexOfKey(roomItem.mAdres) + this.OptionsOffset);
            }

            var total = new List<byte>();

            foreach (var roomItem in mRoomItems)
            {
                total.AddRange(roomItem.mBytes);
            }

            return total;
        }

        /// <summary>
        /// For audio zones, this pulls the zone's audio sources into the device list as well, so
        /// that AddExtraAudioZone can later find their indexes. With an AlbeNor owner, only the
        /// zone's available sources are added. Otherwise sources 1 to 8 are added.
        /// </summary>
        private void CheckForExtraItems(TTAdres adr)
        {
            switch (adr.mFnc)
            {
                case (Byte)Functions.AudioZone:
                    var zone = mTable.GetDevice<TTAudioZone>(adr);
                    if (zone != null)
                    {
                        var tuple = mTable.GetOwnerInterface<InputInterface>(zone.Address);
                        var ii = tuple.Item2;
                        if (ii is AlbeNorInterface)
                        {
                            var sourceList = mTable.GetFunctionList<TTAudioSource>(Functions.AUDIO_SOURCE).CreateGenericTTDeviceList();
                            var availableSources = zone.GetAvailableSources();
                            foreach (var availableSource in availableSources)
                            {
                                if (sourceList.ContainsKey(availableSource))
                                {
                                    var source = sourceList[availableSource];
                                    if (!mAdressen.ContainsKey(source.Address))
                                    {
                                        mAdressen.Add(source.Address, source.GetScreenBytes());
                                    }
                                }
                            }
                        }
                        else
                        {
                           for (int i = 1; i < 9; i++)
                           {
                               var source = mTable.GetDevice<TTAudioSource>(new TTAdres(0, (Byte)Functions.AUDIO_SOURCE, (Byte)(i)));
                               if (!mAdressen.ContainsKey(source.Address))
                               {
                                   mAdressen.Add(source.Address, source.GetScreenBytes());
                               }
                           }
                        }
                    }
                    break;
            }
        }

        /// <summary>
        /// 255 two-byte slots, one for each screen function value from 1 to 255. The slot for
        /// function f, at byte (f-1)*2, holds the device index of the first address with that
        /// function in sorted order, which is its lowest index. Functions with no device keep 0.
        /// </summary>
        private byte[] GetFunctionLookupTableBytes()
        {
            byte[] array = new byte[255 * 2];
            var list = new List<Byte>();
            for (ushort i = 0; i < mAdressen.Count; i++)
            {
                if (!list.Contains(mAdressen.Keys[i].GetScreenFunction()))
                {
                    BitConverter.GetBytes((UInt16)(i + this.OptionsOffset)).CopyTo(
                        array,
                        (mAdressen.Keys[i].GetScreenFunction() - 1) * 2);
                    // Recording the function makes sure that later devices with the same function
                    // do not overwrite the first index.
                    list.Add(mAdressen.Keys[i].GetScreenFunction());
                }
            }

            // Byte 132 is the slot for function 67, since (67-1)*2 = 132, so that slot is replaced
            // by STRING_START.
            var PageAdresOffset = 132;

            //Set page adr
            BitConverter.GetBytes(STRING_START).CopyTo(
                        array,
                        PageAdresOffset);

            return array;
        }

        /// <summary>
        /// Maps each favorite address to its device index and lets the screen encode them, then
        /// pads the result to a fixed 848 bytes, the size counted in the header length.
        /// </summary>
        private List<byte> GetFavoritesBytes()
        {
            var items = mScreen.GetItemsForPage(-1);
            // A favorite that appears more than once is mapped only once.
            var adressen = new SortedList<TTAdres, ushort>();
            foreach (var adres in items)
            {
                if (!adressen.ContainsKey(adres))
                {
                    adressen.Add(adres, (ushort)(mAdressen.IndexOfKey(adres) + this.OptionsOffset));
                }
            }

            var byteArray = this.mScreen.GetFavoritesBytes(adressen);
            byteArray.AddRange(new byte[848 - byteArray.Count]);
            return byteArray;
        }

        /// <summary>
        /// Writes the mAdressen records in sorted order, so that each record's position matches the
        /// index given by IndexOfKey plus OptionsOffset, and then the extra records in enumeration
        /// order.
        /// </summary>
        private List<byte> GetDevicesBytes()
        {
            // Extra records must be built before the main records are written, because building
            // them writes pointers into bytes 4 and 5 of those records.
            this.BuildExtraAddressList();

            var list = new List<Byte>();
            foreach (var pair in mAdressen)
            {
                try
                {
                    list.AddRange(pair.Value);
                }
                catch (Exception e)
                {
                    // A record that cannot be added is replaced by 106 zero bytes, which keeps
                    // every later device index in the right place.
                    list.AddRange(new byte[DEVICE_LENGTH]);
                }
            }
            foreach (var pair in mExtraAdressen)
            {
                list.AddRange(pair.Value);

            }
            return list;
        }

        /// <summary>
        /// Changes the list in place: it cuts the list down to 106 bytes, or adds zeros up to 106.
        /// An empty list becomes 106 zeros.
        /// </summary>
        private void EnsureDeviceLength(List<byte> bytes)
        {
            if (bytes.Count > DEVICE_LENGTH)
            {
                bytes.RemoveRange(DEVICE_LENGTH, bytes.Count - DEVICE_LENGTH);
            }
            bytes.AddRange(new byte[DEVICE_LENGTH - bytes.Count]);
        }

        private List<byte> GetStringBytes(short nr, string text)
        {
            return GetStringBytes(nr, 0, text);
        }
        private List<byte> GetStringBytes(short opt1, byte opt2, string text)
        {
            return GetStringBytes(opt1, opt2, text, false);
        }
        /// <summary>
        /// Text record layout: a two-byte number, the byte 0x43, one option byte, and then the
        /// text. UTF-16 text keeps at most 51 characters ((106 - 4) / 2), and ASCII text keeps at
        /// most 102.
        /// </summary>
        private List<byte> GetStringBytes(short opt1, byte opt2, string text, bool ascii)
        {
            var bytes = new List<byte>();
            bytes.AddRange(BitConverter.GetBytes(opt1));
            bytes.Add(0x43);
            bytes.Add(opt2);
            if (ascii)
            {
                bytes.AddRange(Encoding.ASCII.GetBytes(text));
            }
            else
            {
                bytes.AddRange(Encoding.Unicode.GetBytes(text));
            }
            EnsureDeviceLength(bytes);
            return bytes;
        }

        /// <summary>
        /// Rebuilt on every call. Main records are visited in sorted order, and each audio zone,
        /// audio source, RGB or ClockLine device gets an extra record, or a pointer to a shared
        /// one.
        /// </summary>
        private void BuildExtraAddressList()
        {
            this.mExtraAdressen = new Dictionary<TTAdres, byte[]>();
            // The blank record takes the first extra position, OptionsOffset + mAdressen.Count, so
            // every real extra record comes after it.
            this.mExtraAdressen.Add(new TTAdres(0, 0, 0), new byte[DEVICE_LENGTH]);

            foreach (var adres in mAdressen.Keys)
            {
                switch (adres.mFnc)
                {
                    case (Byte)Functions.AudioZone:
                        AddExtraAudioZone(adres);
                        break;
                    case (Byte)Functions.AUDIO_SOURCE:
                        AddExtraAudioSource(adres);
                        break;
                    case (Byte)Functions.RGB:
                        AddExtraRGB(adres);
                        break;
                    case (Byte)Functions.ClockLine:
                        AddExtraCamera(adres);
                        break;
                }
            }
        }

        /// <summary>
        /// All RGB devices share one palette record keyed (0, RGB, 0). The first RGB device creates
        /// the record, and later ones are pointed to that same record.
        /// </summary>
        private void AddExtraRGB(TTAdres adr)
        {
            var rgbAdres = new TTAdres(0, (Byte)Functions.RGB, 0);
            if (!mExtraAdressen.ContainsKey(rgbAdres))
            {
                var addressBytes = new List<byte>();
                addressBytes.AddRange(BitConverter.GetBytes((Int16)0));
                addressBytes.Add((Byte)Functions.RGB);
                addressBytes.Add(0); //is_favorite
                addressBytes.Add(0); //index position in favorites > doesn't matter
                addressBytes.Add(0); //not used
                // The colour count is followed by R, G and B as two-byte values for each colour.
                // The header uses 8 bytes, so at most 16 colours fit (8 + 6 × 16 = 104).
                addressBytes.Add((Byte)this.mTable.GlbVar.mColors.Count());
                addressBytes.Add(0);                
                foreach (var color in this.mTable.GlbVar.mColors)
                {
                    addressBytes.AddRange(BitConverter.GetBytes((UInt16)color.R));
                    addressBytes.AddRange(BitConverter.GetBytes((UInt16)color.G));
                    addressBytes.AddRange(BitConverter.GetBytes((UInt16)color.B));
                }
               addressBytes.AddRange(new byte[DEVICE_LENGTH - addressBytes.Count]);
                mExtraAdressen.Add(rgbAdres, addressBytes.ToArray());
                SetExtraDevicePointer(adr);
            }
            else
            {
                // The palette already exists, so its position is found by searching the extra
                // keys.
                SetExtraDevicePointer(adr, rgbAdres);
            }
        }

        /// <summary>
        /// A camera can have several extra records from GetExtraScreenBytes, all padded to 106
        /// bytes. The first record links to the second and third at bytes 6 to 9, and the main
        /// record links to the first.
        /// </summary>
        private void AddExtraCamera(TTAdres adr)
        {
            try
            {
                var cameraBytesList = this.mTable.GetDevice<TTVideoDoorPhone>(adr).GetExtraScreenBytes();
                for (int j = 0; j < cameraBytesList.Count; j++)
                {
                    this.EnsureDeviceLength(cameraBytesList.Values[j]);
                }
                byte[] cameraBytes = cameraBytesList.Values[0].ToArray();

                // Position of the second camera record. Example: with base = OptionsOffset +
                // mAdressen.Count and E extras so far, the first record lands at base + E, and
                // this value is base + E + 1.
                int cameraAddressOffset = this.OptionsOffset + this.mAdressen.Count + this.mExtraAdressen.Count + 1;               
                for (int j = 1; j <= 2; j++)
                {
                    // Bytes 6 to 7 get base + E + 1 and bytes 8 to 9 get base + E + 2; after the
                    // loop the offset is base + E + 3, where the fourth record will land.
                    Array.Copy(BitConverter.GetBytes((UInt16)cameraAddressOffset), 0, cameraBytes, 6 + 2 * (j - 1), 2);
                    cameraAddressOffset += 1;
                }
                mExtraAdressen.Add(cameraBytesList.Keys[0], cameraBytes);
                SetExtraDevicePointer(adr);

                // With more than three records, bytes 4 and 5 of the third record are set to the
                // fourth record's index.
                if (cameraBytesList.Count > 3)
                {
                    cameraBytesList.Values[2].RemoveRange(4, 2);
                    cameraBytesList.Values[2].InsertRange(4, BitConverter.GetBytes((UInt16)cameraAddressOffset));
                }

                // The other records are added right after the first one, so their positions match
                // the offsets computed above.
                for (int i = 1; i < cameraBytesList.Count; i++)
                {
                    this.mExtraAdressen.Add(cameraBytesList.Keys[i], cameraBytesList.Values[i].ToArray());
                }
            }
            catch (Exception e)
            {

            }
        }

        /// <summary>
        /// Builds a copy of the zone's screen record in which bytes 6 onward hold the device
        /// indexes of its audio sources, two bytes for each. The main record is then pointed at
        /// that copy.
        /// </summary>
        private void AddExtraAudioZone(TTAdres zoneAddress)
        {
            try
            {
                var zone = this.mTable.GetDevice<TTAudioZone>(zoneAddress);
                if (zone != null)
                {
                    var cZoneBytes = zone.GetScreenBytes(mTable.IsDemo(), mTable.GlbVar.UiInterfaceLanguageCulture);
                    EnsureDeviceLength(cZoneBytes);
                    var zoneBytes = cZoneBytes.ToArray();
                    var tuple = mTable.GetOwnerInterface<InputInterface>(zone.Address);
                    var ii = tuple.Item2;
                    if (ii is AlbeNorInterface)
                    {
                        var sourceList = this.mTable.GetFunctionList<TTAudioSource>(Functions.AUDIO_SOURCE).CreateGenericTTDeviceList();

                        UInt16 adres_audio;

                        var sourceArray = zone.GetAvailableSources();
                        for(var i=0 ; i < sourceArray.Length; i++)
                        {
                            adres_audio = 0;
                            try
                            {
                                var source = sourceList[sourceArray[i]];
                                // The sources were put into mAdressen earlier by
                                // CheckForExtraItems, so IndexOfKey finds their final positions.
                                adres_audio = (UInt16)(this.mAdressen.IndexOfKey(source.Address) + OptionsOffset);
                            }
                            catch(Exception e)
                            {

                            }

                            // A source that cannot be looked up leaves its slot at 0.
                            Array.Copy(BitConverter.GetBytes(adres_audio), 0, zoneBytes, 6 + 2 * i, 2);
                        }
                    }
                    else
                    {
                        // Without an AlbeNor owner, the zone always lists sources 1 to 8 at bytes 6
                        // to 21.
                        for (int j = 0; j < 8; j++)
                        {
                            var source = this.mTable.GetDevice<TTAudioSource>(new TTAdres(0, (Byte)Functions.AUDIO_SOURCE, (Byte)((j + 1))));
                            Array.Copy(BitConverter.GetBytes((UInt16)(this.mAdressen.IndexOfKey(source.Address) + OptionsOffset)), 0, zoneBytes, 6 + 2 * j, 2);
                        }
                    }

                    mExtraAdressen.Add(zoneAddress, zoneBytes);
                    SetExtraDevicePointer(zoneAddress);
                }
            }
            catch (Exception e)
            {

            }
        }

        /// <summary>
        /// Writes a source record whose bytes 6 to 25 hold the indexes of its 10 preset records,
        /// and then adds those presets right after it.
        /// </summary>
        private void AddExtraAudioSource(TTAdres adr)
        {
            var source = this.mTable.GetDevice<TTAudioSource>(adr);
            if (source == null)
            {
                return;
            }
            var sourceBytes = source.GetScreenBytes().ToArray();
            // Example: with base = OptionsOffset + mAdressen.Count and E extras so far, the source
            // lands at base + E and its presets at base + E + 1 to base + E + 10, the values
            // written here.
            int presetIdOffset = this.OptionsOffset + this.mAdressen.Count + this.mExtraAdressen.Count + 1;
            for (int j = 1; j < 11; j++)
            {
                Array.Copy(BitConverter.GetBytes((UInt16)presetIdOffset), 0, sourceBytes, 6 + 2 * (j - 1), 2);
                presetIdOffset += 1;
            }
            mExtraAdressen.Add(adr, sourceBytes);
            SetExtraDevicePointer(adr);

            // The presets must be added immediately and in order 1 to 10 to land on the indexes
            // already written into the source record.
            for (int j = 1; j < 11; j++)
            {
                AddExtraAudioPreset(source.GetPresetDisplayName(j));              
            }
        }

        /// <summary>
        /// Each preset takes the first free key (0, AUDIO_SOURCE, id) with id from 10 upward, so
        /// presets from different sources never share a key.
        /// </summary>
        private void AddExtraAudioPreset(string name)
        {
            short id = 10;
            //Search for the next available address
            while (mExtraAdressen.ContainsKey(new TTAdres(0, (Byte)Functions.AUDIO_SOURCE, id)))
            {
                id++;
            }

            var presetAdres = new TTAdres(0, (Byte)Functions.AUDIO_SOURCE, id);
            var presetBytes = new List<byte>();
            presetBytes.AddRange(BitConverter.GetBytes((UInt16)id));
            presetBytes.Add((Byte)Functions.AUDIO_SOURCE); //set the fnc at poisition 2
            presetBytes.Add(0);
            presetBytes.Add(0);
            presetBytes.Add(0);
            // The UTF-16 name follows a 6-byte header, so at most 50 characters fit ((106 - 6) /
            // 2).
            presetBytes.AddRange(Encoding.Unicode.GetBytes(name));
            if (presetBytes.Count > DEVICE_LENGTH)
            {
                presetBytes = presetBytes.GetRange(0,DEVICE_LENGTH);
            }
            presetBytes.AddRange(new byte[DEVICE_LENGTH - presetBytes.Count]);
            mExtraAdressen.Add(presetAdres, presetBytes.ToArray());
        }

        private void SetExtraDevicePointer(TTAdres adr)
        {
            // Index of the extra record added last. Example: with 40 option records, 30 main
            // records and 2 extras (the blank one and the new one), the result is 71.
            int pointerRef = this.OptionsOffset + this.mAdressen.Count + this.mExtraAdressen.Count - 1;
            SetExtraDevicePointer(adr, (UInt16)pointerRef);
        }

        /// <summary>
        /// Searches the extra keys in enumeration order. If extra is not found, the count runs to
        /// the end and the pointer lands just past the last extra.
        /// </summary>
        private void SetExtraDevicePointer(TTAdres adr, TTAdres extra)
        {
            int count = 0;
            foreach (var key in mExtraAdressen.Keys)
            {
                if (key.Equals(extra))
                {
                    break;
                }
                count++;
            }
            count = count + this.OptionsOffset + this.mAdressen.Count;
            SetExtraDevicePointer(adr, (UInt16)count);
        }

        /// <summary>
        /// The pointer goes into bytes 4 and 5 of the main record for adr, in host byte order.
        /// </summary>
        private void SetExtraDevicePointer(TTAdres adr, ushort pointer)
        {
            var pointerBytes = BitConverter.GetBytes(pointer);
            this.mAdressen[adr][4] = pointerBytes[0];
            this.mAdressen[adr][5] = pointerBytes[1];
        }

        /// <summary>
        /// Builds the options block as a series of 106-byte records. It starts with display and
        /// screen saver settings, then date formatting, user changes and energy settings, then
        /// numbered text records for day names, month names, e-mail recipients and interface
        /// strings.
        /// </summary>
        private List<byte> GetOptionBytes(AURUS_TFT_Interface ii)
        {

            string imageResourceName = "be.cyladex.resources.Resources.InputDefForm";

            // Both ResourceManager instances look texts up in the current UI culture. A missing
            // key returns null, the string encoder then throws, and the whole file build ends in
            // ScreenFileCreateException.
            System.Resources.ResourceManager imageResourceManager = new System.Resources.ResourceManager(imageResourceName, typeof(ProsoftNames).Assembly);

            var imageResourceName2 = "be.cyladex.resources.Resources.Servus";

            var imageResourceManager2 = new System.Resources.ResourceManager(imageResourceName2, typeof(ProsoftNames).Assembly);


            var total = new List<Byte>();

            //1 - 18 clock strings
            total.AddRange(BitConverter.GetBytes((Int16)1));
            // The first record starts like a text record, with number 1, the byte 0x43 and an
            // option byte of 0.
            total.Add(0x43);
            total.Add(0);

            // Time settings have to be sent after the string (TTF-647)
            total.AddRange(BitConverter.GetBytes((ushort)ii.GetDisplayTimeOut()));
            total.Add(ii.getLedSettings());



            total.Add((Byte)ii.GetScreenSaver().ScreenSaverType);
            total.AddRange(ii.GetScreenSaver().GetOptions());

            // The first record is padded before the date formatting bytes are appended.
            EnsureDeviceLength(total);

            total.AddRange(TTScreenSaver.GetDateFormattingOptions(TIME_SETTINGS));

            total.AddRange(GetUserChangesOptions());

            total.AddRange(this.GetEnergySettings());


            // Text records 0 to 6 take day names in the order 1, 2, …, 6, 0. Each one carries, as
            // its option byte, the type of the clock table with the same index.
            var t_Names = TTScreenSaver.GetDayNames();
            total.AddRange(GetStringBytes(0, (Byte)mTable.GlbVar.getClockTable(1).GetClockTableType(), t_Names[1]));
            total.AddRange(GetStringBytes(1, (Byte)mTable.GlbVar.getClockTable(2).GetClockTableType(), t_Names[2]));
            total.AddRange(GetStringBytes(2, (Byte)mTable.GlbVar.getClockTable(3).GetClockTableType(), t_Names[3]));
            total.AddRange(GetStringBytes(3, (Byte)mTable.GlbVar.getClockTable(4).GetClockTableType(), t_Names[4]));
            total.AddRange(GetStringBytes(4, (Byte)mTable.GlbVar.getClockTable(5).GetClockTableType(), t_Names[5]));
            total.AddRange(GetStringBytes(5, (Byte)mTable.GlbVar.getClockTable(6).GetClockTableType(), t_Names[6]));
            total.AddRange(GetStringBytes(6, (Byte)mTable.GlbVar.getClockTable(0).GetClockTableType(), t_Names[0]));


            var t_Month = TTScreenSaver.GetMonthNames();
            // Month names 0 to 11 become text records 7 to 18, with option byte 0.
            total.AddRange(GetStringBytes(7, t_Month[0]));
            total.AddRange(GetStringBytes(8, t_Month[1]));
            total.AddRange(GetStringBytes(9, t_Month[2]));
            total.AddRange(GetStringBytes(10, t_Month[3]));
            total.AddRange(GetStringBytes(11, t_Month[4]));
            total.AddRange(GetStringBytes(12, t_Month[5]));
            total.AddRange(GetStringBytes(13, t_Month[6]));
            total.AddRange(GetStringBytes(14, t_Month[7]));
            total.AddRange(GetStringBytes(15, t_Month[8]));
            total.AddRange(GetStringBytes(16, t_Month[9]));
            total.AddRange(GetStringBytes(17, t_Month[10]));
            total.AddRange(GetStringBytes(18, t_Month[11]));



            //22 - 26 email strings
            total.AddRange(GetEmailBytes());



            //27 - 93 device strings

            total.AddRange(GetStringBytes(27, imageResourceManager2.GetString("Configuration")));
            // Interface strings are numbered text records; the number is written into each record,
            // and the position of the record in the block follows the call order.
            total.AddRange(GetStringBytes(28, imageResourceManager2.GetString("Autobus_address")));
            total.AddRange(GetStringBytes(29, imageResourceManager2.GetString("Network_Configuration")));
            total.AddRange(GetStringBytes(30, imageResourceManager2.GetString("Technical_Password")));
            total.AddRange(GetStringBytes(31, imageResourceManager2.GetString("Password")));
            total.AddRange(GetStringBytes(32, imageResourceManager2.GetString("Address")));
            total.AddRange(GetStringBytes(33, imageResourceManager2.GetString("Connecting_To_Camera")));
            total.AddRange(GetStringBytes(34, imageResourceManager2.GetString("Network_Com_Error")));
            total.AddRange(GetStringBytes(35, imageResourceManager2.GetString("Favorites")));
            total.AddRange(GetStringBytes(36, imageResourceManager2.GetString("Display_off")));
            total.AddRange(GetStringBytes(37, imageResourceManager.GetString("Snooze")));
            total.AddRange(GetStringBytes(38, imageResourceManager.GetString("Clear")));
            total.AddRange(GetStringBytes(39, imageResourceManager2.GetString("OFF")));
            total.AddRange(GetStringBytes(40, imageResourceManager2.GetString("Window_Open")));
            total.AddRange(GetStringBytes(41, imageResourceManager2.GetString("COOL")));
            total.AddRange(GetStringBytes(42, imageResourceManager2.GetString("HEAT")));
            total.AddRange(GetStringBytes(43, imageResourceManager2.GetString("AUTO")));
            total.AddRange(GetStringBytes(44, imageResourceManager2.GetString("HEATP")));
            total.AddRange(GetStringBytes(45, imageResourceManager2.GetString("VENT")));
            total.AddRange(GetStringBytes(46, imageResourceManager2.GetString("STOP")));
            total.AddRange(GetStringBytes(47, imageResourceManager2.GetString("DRY")));
            total.AddRange(GetStringBytes(48, imageResourceManager2.GetString("Measuring")));
            total.AddRange(GetStringBytes(49, imageResourceManager2.GetString("Year")));
            total.AddRange(GetStringBytes(50, imageResourceManager2.GetString("DAY_OF_Month")));
            total.AddRange(GetStringBytes(51, imageResourceManager2.GetString("Month")));

            total.AddRange(GetStringBytes(52, imageResourceManager2.GetString("IP_ADDRESS")));
            total.AddRange(GetStringBytes(53, imageResourceManager2.GetString("SubNetMask")));
            total.AddRange(GetStringBytes(54, imageResourceManager2.GetString("DefaultGateway")));
            total.AddRange(GetStringBytes(55, imageResourceManager2.GetString("DNS_SERVER")));
            total.AddRange(GetStringBytes(56, imageResourceManager2.GetString("MAC_ADDRESS")));
            total.AddRange(GetStringBytes(57, imageResourceManager2.GetString("SerialNr")));
            total.AddRange(GetStringBytes(58, imageResourceManager2.GetString("Version")));
            total.AddRange(GetStringBytes(59, imageResourceManager2.GetString("BusVoltage")));
            total.AddRange(GetStringBytes(60, imageResourceManager2.GetString("Demo")));
            total.AddRange(GetStringBytes(61, imageResourceManager2.GetString("TFT_RESET")));
            total.AddRange(GetStringBytes(62, imageResourceManager2.GetString("TFT_UPGRADE")));
            total.AddRange(GetStringBytes(63, imageResourceManager2.GetString("OK")));
            total.AddRange(GetStringBytes(64, imageResourceManager2.GetString("Date")));
            total.AddRange(GetStringBytes(65, imageResourceManager2.GetString("Time")));
            total.AddRange(GetStringBytes(66, imageResourceManager2.GetString("CLOCK_REPEAT")));
            total.AddRange(GetStringBytes(67, imageResourceManager2.GetString("YES")));
            total.AddRange(GetStringBytes(68, imageResourceManager2.GetString("NO")));
            total.AddRange(GetStringBytes(69, imageResourceManager2.GetString("ConfirmCancel")));
            total.AddRange(GetStringBytes(70, imageResourceManager2.GetString("ChangesLost")));
            total.AddRange(GetStringBytes(71, imageResourceManager2.GetString("REP_ONCE")));
            total.AddRange(GetStringBytes(72, imageResourceManager2.GetString("REP_MIN")));
            total.AddRange(GetStringBytes(73, imageResourceManager2.GetString("REP_HOUR")));
            total.AddRange(GetStringBytes(74, imageResourceManager2.GetString("REP_WORKDAY")));
            total.AddRange(GetStringBytes(75, imageResourceManager2.GetString("REP_WEEKEND")));
            total.AddRange(GetStringBytes(76, imageResourceManager2.GetString("REP_WEEK")));
            total.AddRange(GetStringBytes(77, imageResourceManager2.GetString("Save")));
            total.AddRange(GetStringBytes(78, imageResourceManager2.GetString("DoNotSave")));
            // The WantToSave text is split into two records, 79 and 80, near its middle; if it
            // cannot be split, record 80 is empty.
            var d_saveList = GetSplittedString(imageResourceManager2.GetString("WantToSave"));


            total.AddRange(GetStringBytes(79, d_saveList[0]));
            total.AddRange(GetStringBytes(80, d_saveList[1]));

            total.AddRange(GetStringBytes(81, imageResourceManager2.GetString("MailSent")));
            total.AddRange(GetStringBytes(82, imageResourceManager2.GetString("MailSnapShot")));
            total.AddRange(GetStringBytes(83, imageResourceManager2.GetString("MailError")));
            total.AddRange(GetStringBytes(84, imageResourceManager2.GetString("InvalidHost")));
            total.AddRange(GetStringBytes(85, imageResourceManager2.GetString("NoChart")));
            total.AddRange(GetStringBytes(86, imageResourceManager2.GetString("IP_Dynamic")));

            total.AddRange(GetStringBytes(87, imageResourceManager2.GetString("EnergyToday")));
            total.AddRange(GetStringBytes(88, imageResourceManager2.GetString("EnergyCurrent")));
            total.AddRange(GetStringBytes(89, imageResourceManager2.GetString("EnergyCurrentCurrency")));
            total.AddRange(GetStringBytes(90, imageResourceManager2.GetString("ErrorCameraDNS")));
            total.AddRange(GetStringBytes(91, imageResourceManager2.GetString("ErrorStillImage")));
            total.AddRange(GetStringBytes(92, imageResourceManager2.GetString("ErrorImageStream")));
            total.AddRange(GetStringBytes(93, imageResourceManager2.GetString("ResendMail")));                        

            return total;
        }
        /// <summary>
        /// Searches outward from the middle for a space, checking the index after the middle before
        /// the one before it at each step. Example: "Do you want to save" (19 characters, middle 9)
        /// splits at index 11 into "Do you want" and "to save".
        /// </summary>
        private string[] GetSplittedString(string toSplit)
        {
            string[] result = new string[2];
            try
            {

                int halfLength = toSplit.Length / 2;
                int split = 0;

                for (var i = 0; i < halfLength; i++)
                {
                    if (toSplit[halfLength + i] == ' ')
                    {
                        split = halfLength + i;
                        break;
                    }
                    if (toSplit[halfLength - i] == ' ')
                    {
                        split = halfLength - i;
                        break;
                    }
                }

                // A split of 0 means no space was found. The loop also never tests index 0, so a
                // leading space does not cause a split.
                if (split != 0)
                {
                    result[0] = toSplit.Substring(0, split);
                    result[1] = toSplit.Substring(split + 1);

                    return result;
                }
            }
            catch (Exception e)
            {

            }
            result[0] = toSplit;
            result[1] = "";
            return result;
        }

        /// <summary>
        /// Energy record: the header 0, 0, 0x43, then 0xFF if the currency comes first and 0
        /// otherwise, two zero bytes, maximum production, maximum consumption, and the currency
        /// text followed by "/h" in UTF-16.
        /// </summary>
        private IEnumerable<byte> GetEnergySettings()
        {
            var bytes = new List<byte>();

            bytes.Add(0);
            bytes.Add(0);
            bytes.Add(0x43);
            if (this.mTable.EnergyManagement.CurrencyFirst)
            {
                bytes.Add(0xFF);
            }
            else
            {
                bytes.Add(0x00);
            }
            bytes.Add(0x00);
            bytes.Add(0x00);

            if (this.mTable.EnergyManagement.HasProducers())
            {
                // When there are no producers, two zero bytes are written instead, so the value
                // written here has to be two bytes wide for the fields after it to stay at the
                // same offsets.
                bytes.AddRange(BitConverter.GetBytes(this.mTable.EnergyManagement.MaxProduction));
            }
            else
            {
                bytes.Add(0x00);
                bytes.Add(0x00);
            }

            if (this.mTable.EnergyManagement.HasConsumers())
            {
                bytes.AddRange(BitConverter.GetBytes(this.mTable.EnergyManagement.MaxConsumption));
            }
            else
            {
                bytes.Add(0x00);
                bytes.Add(0x00);
            }

            var currency = mTable.EnergyManagement.Currency + "/h";
            bytes.AddRange(Encoding.Unicode.GetBytes(currency));

            EnsureDeviceLength(bytes);
            return bytes;
        }
        /// <summary>
        /// User-changes record: the header 0, 0, 0x43, then the configuration flag as 1 or 0, two
        /// fixed two-byte values, and the range of regime pages.
        /// </summary>
        private IEnumerable<byte> GetUserChangesOptions()
        {
            var bytes = new List<byte>();

            bytes.Add(0);
            bytes.Add(0);
            bytes.Add(0x43);

            bytes.Add(Convert.ToByte(mScreen.EnableConfiguration));
            bytes.AddRange(BitConverter.GetBytes((Int16)0x0adc));
            bytes.AddRange(BitConverter.GetBytes((Int16)0x0bda));

            var regimePageList = this.mScreen.GetRegimePageList(true);
            if (regimePageList.Count == 0)
            {
                for (var j = 0; j < 4; j++)
                {
                    bytes.Add(0);
                }
            }
            else
            {
                var autoGeneratedPageList = this.mScreen.GetAutoGeneratedPageList(true);
                // Regime pages come after the room pages in GetRoomBytes, so their range starts at
                // the room page count. Example: with 5 rooms and 2 regimes, the start is 5 and the
                // end is 6.
                var room_start = autoGeneratedPageList.Count;
                var room_end = autoGeneratedPageList.Count + regimePageList.Count - 1;

                var start = BitConverter.GetBytes((Int16)room_start);
                var end = BitConverter.GetBytes((Int16)room_end);

                bytes.AddRange(start);
                bytes.AddRange(end);

            }



            EnsureDeviceLength(bytes);
            return bytes;
        }
        /// <summary>
        /// Writes e-mail recipients as ASCII text records numbered from 22, and adds empty records
        /// until at least five (22 to 26) are written.
        /// </summary>
        private IEnumerable<byte> GetEmailBytes()
        {
            var bytes = new List<byte>();
            var array = this.mScreen.GetEmailRecipientsAsArray();
            int array_L = array.Length;
            int k;
            for (k = 0; k < array_L; k++)
            {
                bytes.AddRange(GetStringBytes((short)(22 + k), 0x00, array[k], true));
            }
            while (k < 5)
            {
                bytes.AddRange(GetStringBytes((short)(22 + k), 0x00, "", true));
                k++;
            }
            return bytes;
        }

    }
}
