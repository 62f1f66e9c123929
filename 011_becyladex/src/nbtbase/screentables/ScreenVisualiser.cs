/*
 * Builds editable lists of rooms, regimes and the items on each, taking them from a screen table
 * and the devices of a DoipTable, and writes the edited state back with ConfirmChanges. One of the
 * init overloads must run first, because every other method reads mScreen. All items of each room
 * and regime are kept in mItems and mRegimeItems. Items and RegimeItems show only the entries for
 * the selected room or regime whose icon equals Icon. Before either view list is refilled, its
 * contents are copied back into the stored list of the room or regime it was showing, so edits in
 * the view carry over.
 */
using be.cyladex.aurustft.table;
using be.cyladex.guitable.guitable;
using be.cyladex.nbtbase.classes;
using be.cyladex.nbtbase.interfaces;
using be.cyladex.nbtfile.doip;
using be.cyladex.nbtfile.doip.Extensions;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using System.Net.Mail;
using be.cyladex.nbtbase.Properties;
using System.Resources;

namespace be.cyladex.nbtbase.screentables
{
    public class ScreenVisualiser
    {
        /// <summary>
        /// Supplies device names, room names and display strings.
        /// </summary>
        private DoipTable mTable;
        private IScreenTable mScreen;
        /// <summary>
        /// Maps a resource base name to a ResourceManager; it is used to translate regime titles.
        /// </summary>
        private Func<string, ResourceManager> _translationService;

        /// <summary>
        /// Icon filter for the view lists. The value 9 selects regime items, which are always
        /// created with icon 9.
        /// </summary>
        private int mIcon = 0;
        private int mRegime = 0;
        /// <summary>
        /// The room or regime whose stored list the current view was filled from;
        /// UpdateCurrentItems and UpdateCurrentRegimeItems write back into it.
        /// </summary>
        private int mLastRegime = 0;
        private int mRoom = 0;
        private int mLastRoom = 0;
        public BindingList<RoomVisual> Rooms;
        /// <summary>
        /// All items per room number, kept in saved order; Items is a filtered view of one of these
        /// lists.
        /// </summary>
        private SortedList<int, BindingList<ItemVisual>> mItems = new SortedList<int, BindingList<ItemVisual>>();
        private SortedList<int, BindingList<ItemVisual>> mRegimeItems = new SortedList<int, BindingList<ItemVisual>>();

        public BindingList<RoomVisual> Regimes = new BindingList<RoomVisual>();

        public BindingList<ItemVisual> Items = new BindingList<ItemVisual>();
        public BindingList<ItemVisual> RegimeItems = new BindingList<ItemVisual>();
        public int Icon
        {
            private get
            {
                return mIcon;
            }
            set
            {
                // The view is first written back and then refilled with the new icon. Because
                // mLastRoom equals mRoom at this point, the edits stay in the same room.
                mIcon = value;
                if (mIcon != 9)
                    UpdateItemList();
                else
                    UpdateRegimeItemList();
            }
        }

        /// <summary>
        /// Passed to GetRegimePageList, so in the TftTable overload it must be set before
        /// BuildRegimes runs.
        /// </summary>
        public bool EnableConfiguration { get; set; }

        private string mEmailRecipients = "";

        private SortedList<int, FavoriteVisual> mFavorites;

        public ScreenVisualiser(DoipTable table, Func<string, ResourceManager> translationService)
        {
            Rooms = new BindingList<RoomVisual>();
            mTable = table;
            _translationService = translationService;
        }

        public void init(TftTable screen)
        {
            mScreen = screen;
            // This order matters: EnableConfiguration is read inside BuildRegimes.
            mEmailRecipients = screen.GetEmailRecipients();
            EnableConfiguration = screen.EnableConfiguration;
            BuildRooms();
            BuildRegimes();
            BuildFavorites();
        }

        /// <summary>
        /// This overload builds no favorites, so mFavorites stays null and ConfirmChanges never
        /// casts mScreen to TftTable.
        /// </summary>
        public void init(DoipGuiTable gt)
        {
            mScreen = gt;
            BuildRooms();
            BuildRegimes();
        }

        public int GetFavoritesCount()
        {
            if (mFavorites == null)
                return 0;
            return mFavorites.Count;
        }

        /// <summary>
        /// Writes back every room and regime with its position, visibility, read-only flag and
        /// protection flag. Each item's index is its position in the stored list. The views are
        /// flushed first so that unsaved reordering is included.
        /// </summary>
        public void ConfirmChanges()
        {
            int offset = 0;
            // When favorites exist, room positions are written starting at 1 instead of 0.
            if (mFavorites != null)
                offset = 1;
            UpdateCurrentItems();
            UpdateCurrentRegimeItems();
            for (int i = 0; i < Rooms.Count; i++)
            {
                RoomVisual room = Rooms[i];
                mScreen.SetRoomVisibleAtIndex(room.mNr, room.RoomVisible, i + offset);
                for (int j = 0; j < mItems[room.mNr].Count; j++)
                {
                    ItemVisual item = mItems[room.mNr][j];
                    mScreen.SetItemVisibleOnRoomAtIndex(item.mAdres, item.Visible, room.mNr, j);
                    mScreen.SetItemProtectOnRoom(item.mAdres, room.mNr, item.PwdProtect );
                    mScreen.SetItemReadOnlyOnRoom(item.mAdres, room.mNr, item.ReadOnly);
                }
            }
            for (int i = 0; i < Regimes.Count; i++)
            {
                RoomVisual room = Regimes[i];
                mScreen.SetRegimeVisibleAtIndex(room.mNr, room.RoomVisible, i);
                for (int j = 0; j < mRegimeItems[room.mNr].Count; j++)
                {
                    ItemVisual item = mRegimeItems[room.mNr][j];
                    mScreen.SetItemVisibleOnRegimeAtIndex(item.mAdres, item.Visible, room.mNr, j);
                    mScreen.SetItemProtectOnRegime(item.mAdres, room.mNr, item.PwdProtect);
                    mScreen.SetItemReadOnlyOnRegime(item.mAdres, room.mNr, item.ReadOnly);
                }
            }
            if (mFavorites != null)
            {
                foreach (KeyValuePair<int, FavoriteVisual> pair in mFavorites)
                {
                    ((TftTable)mScreen).SetVisualForIndex(pair.Key, pair.Value);
                }
            }
            mScreen.SetEmailRecipients(mEmailRecipients);
            mScreen.EnableConfiguration = EnableConfiguration;
        }

        private void BuildFavorites()
        {
            mFavorites = ((TftTable)mScreen).GetFavoritesVisuals();
        }

        private void BuildRooms()
        {
            // Visible rooms are added before hidden ones, so the visible rooms come first in the
            // list.
            Rooms = new BindingList<RoomVisual>();
            List<int> rooms = mScreen.GetAutoGeneratedPageList();
            AddRooms(rooms, true);
            AddRooms(rooms, false);
            AddItems(rooms);
        }

        public void BuildRegimes()
        {
            // Regimes is cleared instead of replaced, so UI bindings to this list stay valid.
            Regimes.Clear();
            List<int> regimes = mScreen.GetRegimePageList(false, EnableConfiguration);
            AddRegimes(regimes, true);
            AddRegimes(regimes, false);
            AddRegimeItems(regimes);
        }

        private void AddRegimes(List<int> regimes, bool visible)
        {
            foreach (int regime in regimes)
            {
                try
                {
                    if (mScreen.GetRegimeVisible(regime) == visible)
                    {
                        // Every regime gets the same translated title, REGIMES. A regime is
                        // skipped if its lookup throws.
                        RoomVisual rv = new RoomVisual(regime, _translationService.Invoke("be.cyladex.resources.Resources.Servus").GetString("REGIMES"), visible);
                        Regimes.Add(rv);
                    }
                }
                catch (Exception)
                {
                }
            }
        }

        private void AddRegimeItems(List<int> regimes)
        {
            // Rebuilds the regime items from scratch, so calling BuildRegimes again does not add
            // duplicate keys.
            mRegimeItems.Clear();
            foreach (int regime in regimes)
            {
                mRegimeItems.Add(regime, new BindingList<ItemVisual>());
                List<TTAdres> items = mScreen.GetItemsForRegime(regime);
                BindingList<ItemVisual> list = mRegimeItems[regime];
                list.Clear();
                AddRegimeItems(items, list, regime, true);
                AddRegimeItems(items, list, regime, false);
            }
        }

        private void AddRegimeItems(List<TTAdres> items, BindingList<ItemVisual> list, int regime, bool visible)
        {
            foreach (TTAdres adr in items)
            {
                try
                {
                    // Visible items are added in the first pass and hidden ones in the second, so
                    // visible items come first. Any exception, including one from a device that
                    // cannot be found, silently skips that item.
                    if (mScreen.GetRegimeVisibleOnPage(adr, regime) == visible)
                    {
                        TTDevice device = mTable.GetDevice<TTDevice>(adr, false);
                        ItemVisual iv = new ItemVisual(adr, device.Name, visible, 
                            9, mScreen.GetItemReadOnlyOnRegime(adr, regime), mScreen.GetItemProtectOnRegime(adr, regime),mTable.GetDisplayString(device, true, true));
                        list.Add(iv);
                    }
                }
                catch (Exception)
                {
                }
            }
        }

        /// <summary>
        /// Rooms whose visibility check or room-name lookup throws are left out of the list.
        /// </summary>
        private void AddRooms(List<int> rooms, bool visible)
        {
            foreach (int roomNr in rooms)
            {
                try
                {
                    if (mScreen.GetRoomVisible(roomNr) == visible)
                    {
                        RoomVisual rv = new RoomVisual(roomNr, mTable.Rooms[roomNr].Name, visible);
                        Rooms.Add(rv);
                    }
                }
                catch (Exception)
                {
                }
            }
        }



        private void AddItems(List<int> rooms)
        {
            foreach (int roomNr in rooms)
            {
                // mItems is not cleared here, so this expects each room number to appear only once
                // over the object's lifetime.
                mItems.Add(roomNr, new BindingList<ItemVisual>());

                List<TTAdres> items = mScreen.GetItemsForPage(roomNr);

                AddItems(items, roomNr, true);
                AddItems(items, roomNr, false);
            }
        }

        private void AddItems(List<TTAdres> items, int roomNr, bool visible)
        {
            BindingList<ItemVisual> list = mItems[roomNr];
            foreach (TTAdres adr in items)
            {
                try
                {
                    if (mScreen.GetItemVisibleOnRoom(adr, roomNr) == visible)
                    {
                        TTDevice device = mTable.GetDevice<TTDevice>(adr, false);
                        // Addresses with no matching device are skipped, as are any items whose
                        // lookups throw.
                        if (device != null)
                        {
                            ItemVisual iv = new ItemVisual(adr, device.Name, visible, mScreen.GetItemScreenIconOnRoom(adr, roomNr),
                                mScreen.GetItemReadOnlyOnRoom(adr, roomNr), mScreen.GetItemProtectOnRoom(adr, roomNr), mTable.GetDisplayString(device, true,true));
                            list.Add(iv);
                        }
                    }
                }
                catch (Exception)
                {
                }
            }
        }

        public void SetRoom(int roomNr)
        {
            // The previous room is recorded so that UpdateItemList can flush the current view into
            // that room's stored list before showing the new room.
            mLastRoom = mRoom;
            mRoom = roomNr;
            UpdateItemList();
        }

        public void SetRoom(RoomVisual roomVisual)
        {
            SetRoom(roomVisual.mNr);
        }

        public void SetRegime(int regime)
        {
            mLastRegime = mRegime;
            mRegime = regime;
            UpdateRegimeItemList();
        }

        public void SetRegime(RoomVisual roomVisual)
        {
            SetRegime(roomVisual.mNr);
        }



        /// <summary>
        /// For example, moving from room 3 to room 5 saves the view into room 3's list. Then
        /// mLastRoom becomes 5, and Items is refilled with room 5's items whose icon matches mIcon.
        /// </summary>
        private void UpdateItemList()
        {
            UpdateCurrentItems();
            mLastRoom = mRoom;
            Items.Clear();
            if (mItems.ContainsKey(mRoom))
            {
                foreach (ItemVisual iv in mItems[mRoom])
                {
                    if (iv.mIcon == mIcon)
                        Items.Add(iv);
                }
            }
        }

        private void UpdateRegimeItemList()
        {
            UpdateCurrentRegimeItems();
            mLastRegime = mRegime;
            RegimeItems.Clear();
            if (mRegimeItems.ContainsKey(mRegime))
            {
                foreach (ItemVisual iv in mRegimeItems[mRegime])
                {
                    if (iv.mIcon == Icon)
                        RegimeItems.Add(iv);                   
                }
            }
        }

        /// <summary>
        /// Each viewed item is removed and added again, which moves it to the end of the stored
        /// list in view order. Items with other icons keep their places ahead of them. Example:
        /// stored [X(icon 2), A, B] with view [B, A] becomes [X, B, A].
        /// </summary>
        private void UpdateCurrentItems()
        {
            if (mItems.ContainsKey(mLastRoom))
            {
                foreach (ItemVisual i in Items)
                {
                    mItems[mLastRoom].Remove(i);
                    mItems[mLastRoom].Add(i);
                }
            }
        }

        private void UpdateCurrentRegimeItems()
        {
            if (mRegimeItems.ContainsKey(mLastRegime))
            {
                foreach (ItemVisual i in RegimeItems)
                {

                    mRegimeItems[mLastRegime].Remove(i);
                    mRegimeItems[mLastRegime].Add(i);
                }
            }
        }

        public FavoriteVisual GetFavoriteVisual(int index)
        {
            if (mFavorites.ContainsKey(index))
                return mFavorites[index];
            return null;
        }

        /// <summary>
        /// Returns the item's position among the visible items in the view only, or -1 if the
        /// address is not in Items. Example: for view [A(hidden), B, C], C gives 1.
        /// </summary>
        public int GetIndexForAddress(TTAdres adr)
        {
            ItemVisual iv = GetItemVisualForAdresFromCurrentItems(adr);
            if (iv == null)
                return -1;
            return Items.ToList().Where((x) => { return x.Visible; }).ToList().IndexOf(iv);
        }
       
        public void SetIndexForAdres(TTAdres adr, int index)
        {
            SetIndexForAdres(adr, index, true);
        }

        /// <summary>
        /// The target index refers to the list before removal, so moving forward lowers it by one.
        /// Example: moving A from [A,B,C] to index 2 gives index 1, then [B,C], then [B,A,C].
        /// Indexes past the end are clamped to append.
        /// </summary>
        private void SetIndexForAdres(TTAdres adr, int index, bool visible)
        {
            ItemVisual iv = GetItemVisualForAdresFromCurrentItems(adr);
            if (iv == null)
                return;
            int oldIndex = Items.IndexOf(iv);
            if (oldIndex == index)
                return;
            if (oldIndex < index)
            {
                index--;
            }
            Items.Remove(iv);
            if (index > Items.Count)
                index = Items.Count;
            Items.Insert(index, iv);
            iv.Visible = visible;
            mScreen.SetItemVisibleOnRoomAtIndex(iv.mAdres, visible, mRoom, index);
        }

        public void SetOptionsForAdres(TTAdres adr, bool ro, int pwd)
        {
            ItemVisual iv = GetItemVisualForAdresFromCurrentItems(adr);
            if (iv == null)
                return;
            bool pr = true;
            // Any non-zero pwd turns password protection on.
            if (pwd == 0)
                pr = false;
            iv.PwdProtect = pr;
            iv.ReadOnly = ro;
            mScreen.SetItemProtectOnRoom(adr, mRoom, pr);
            mScreen.SetItemReadOnlyOnRoom(adr, mRoom, ro);
        }

        public void RemoveItemForAdres(TTAdres adr)
        {
            // Moves the item to the end of the view and marks it invisible. For [A,B,C], removing
            // A gives [B,C,A] with A hidden.
            SetIndexForAdres(adr, Items.Count, false);
        }

        public TTSortedList<int, TTRoom> GetInvisibleRooms()
        {
            TTSortedList<int, TTRoom> rooms = new TTSortedList<int, TTRoom>();
            foreach (RoomVisual r in Rooms)
            {
                if (!r.RoomVisible)
                    rooms.Add(r.GetRoomNr(), new TTRoom(r.RoomName, (short)r.mNr));
            }
            return rooms;
        }

        /// <summary>
        /// Searches only the filtered view. Items that are not shown for the current room and icon
        /// are not found, so the methods calling this do nothing for them.
        /// </summary>
        private ItemVisual GetItemVisualForAdresFromCurrentItems(TTAdres adr)
        {
            foreach (ItemVisual iv in Items)
            {
                if (iv.mAdres.Equals(adr))
                    return iv;
            }
            return null;
        }

        /// <summary>
        /// Accepts at most five addresses separated by ';'; empty entries are ignored. Each trimmed
        /// entry must parse as a MailAddress, and its address must not contain a space. Any
        /// failure, including a null input, returns false and keeps the old value. On success the
        /// string is stored as given, without trimming.
        /// </summary>
        public bool SetEmailRecipients(string rec)
        {
            try
            {
                string[] recipients = rec.Split(new char[1] { ';' }, StringSplitOptions.RemoveEmptyEntries);
                if (recipients.Length > 5)
                    return false;
                foreach (string r in recipients)
                {
                    MailAddress a = new MailAddress(r.Trim());
                    if (a.Address.Contains(" "))
                        throw new Exception();
                }
                mEmailRecipients = rec;
                return true;
            }
            catch (Exception)
            {
            }
            return false;
        }

        public string GetEmailRecipients()
        {
            return mEmailRecipients;
        }
    }
}
