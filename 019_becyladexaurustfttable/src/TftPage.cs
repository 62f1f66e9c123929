/*
 * Holds one page of items: either a room page whose items are keyed by address, or the manual
 * favorites page whose items are keyed by slot index. Callers add and edit items through address
 * lookups (GetItemForAdres) or index lookups (GetManualItemForIndex). They then export room
 * records through AddRoomItems, eight fixed favorite records through GetFavoritesBytes, or XML
 * through WriteToXml. Lookups return the first match in list order, so RemoveDuplicates matters
 * for room pages after items are added without duplicate checks.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Security.AccessControl;
using System.Xml;
using be.cyladex.nbtbase;
using be.cyladex.nbtbase.classes;
using be.cyladex.nbtbase.interfaces;
using be.cyladex.nbtbase.constants;

namespace be.cyladex.aurustft.table
{
    public class TftPage : IXMLWritable, ICloneable
    {
        /// <summary>
        /// Set to -1 for the manual page made by the parameterless constructor.
        /// </summary>
        internal int mRoomNr;
        /// <summary>
        /// List order is the order of room records and XML items; SetItemVisibleAtIndex reorders
        /// it.
        /// </summary>
        private List<TftItem> mItems;

        internal bool mManual;
        internal bool mVisible = true;

        internal TftPage(int nr)
        {
            this.Init(nr);
        }

        internal TftPage()
        {
            this.mManual = true;
            this.Init(-1);
        }

        /// <summary>
        /// ReadFromXml calls Init, so the item list exists before items are added.
        /// </summary>
        public TftPage(XmlNode node)
        {
            this.ReadFromXml(node);
        }

        private void Init(int nr)
        {
            this.mRoomNr = nr;
            this.mItems = new List<TftItem>();
        }

        //Geeft lijst van met deze kamer geassocieerde TTAdres -> voor aanmaak ingang
        internal List<TTAdres> GetItems()
        {
            List<TTAdres> list = new List<TTAdres>();

            foreach (TftItem item in this.mItems)
            {
                list.Add(item.mAdres);
            }

            return list;
        }

        //Verwijder item voor gegeven adres
        internal void RemoveItem(TTAdres adr)
        {

            TftItem item = this.GetItemForAdres(adr);

            if (item == null)
            {
                return;
            }

            this.mItems.Remove(item);
        }

        /// <summary>
        /// An address with no item on this page counts as valid.
        /// </summary>
        internal bool CheckScreenIconFor(TTAdres adr, int icon)
        {
            TftItem item = this.GetItemForAdres(adr);

            if (item == null)
            {
                return true;
            }

            return item.CheckScreenIconValid(icon);
        }

        //Geeft terug of item met gegeven adres manueel item is
        //Wordt gebruikt om icoon te updaten van niet manuel naar manuel item
        internal bool CheckItemManual(TTAdres adr)
        {
            TftItem item = this.GetItemForAdres(adr);
            if (item == null)
                return true;
            return item.IsManual();
        }

        //Kijkt na of item met geassocieerde kamer met adres heeft en geeft eventueel item terug
        internal Tuple<bool, object> HasItemForIcon(TTAdres adres, int icon, int category)
        {
            // Returns (false, null) when there is no item and (icon match, item) otherwise, so a
            // caller can use the second value to tell an item with another icon from no item at
            // all.
            TftItem item = this.GetItemForAdres(adres);

            if (item == null)
            {
                return new Tuple<bool, object>(false, null);
            }

            return new Tuple<bool, object>(item.CheckIconIs(icon), item);
        }

        //Item met gegeven adres komt nog niet in huidige lijsten voor -> nieuw item maken
        internal object AddItemForScreenIcon(TTAdres adres, int icon)
        {
            // There is no duplicate check, so a second call for the same address adds another
            // item; RemoveDuplicates later drops it on room pages.
            TftItem item = new TftItem(adres, icon);
            this.mItems.Add(item);
            return item;
        }


        internal ushort GetVisibleItemCount()
        {
            ushort count = 0;

            foreach (TftItem item in this.mItems)
            {
                if (item.IsVisible())
                {
                    count++;
                }
            }

            return count;
        }

        internal ushort GetAvailableIcons()
        {
            int count = 0;

            foreach (TftItem item in this.mItems)
            {
                if (item.mVisible)
                {
                    // Builds a bitmask of visible icons: visible icons 0 and 3 give 1 + 8 = 9. The
                    // ushort cast keeps only icons 0 to 15.
                    count |= (1 << item.mScreenIcon);
                }
            }

            return (ushort)count;
        }

        //Voeg de roomitems van deze kamer toe aan lijst
        internal void AddRoomItems(List<RoomItem> items)
        {
            // Appends to the caller's list without clearing it and skips hidden items; each
            // RoomItem's two leading zero bytes wait for SetIndex.
            foreach (TftItem item in this.mItems)
            {
                if (item.mVisible)
                {
                    items.Add(new RoomItem(item.mAdres, item.GetRoomItemBytes()));
                }
            }
        }

        //Verwijder een manual item uit de Favorites lijst
        internal void DeleteManualItem(int index)
        {
            TftManualItem item = this.GetManualItemForIndex(index);

            if (item != null)
            {
                this.mItems.Remove(item);
            }
        }

        //Controleer een Favorite item en verifieer generiekheid
        //idx is indexnummer vd item z'n positie in de grid
        internal void CheckManualItem(TTAdres adr, int icon, int room, int index, string text, Actions act, byte lvl)
        {
            // An existing slot with the same address keeps its icon and text and only gets the new
            // action and level. A different address replaces the item, and an empty slot gets a
            // new one.
            TftManualItem item = this.GetManualItemForIndex(index);

            if (item != null)
            {
                //Al eerder in lijst -> check adres

                if (!item.mAdres.Equals(adr))
                {
                    //Verwijder oude item en vervang met nieuwe
                    this.mItems.Remove(item);
                    item = new TftManualItem(adr, icon, text, index);
                    this.mItems.Add(item);
                }
            }
            else
            {
                //Item met indexnummer komt niet voor in lijst
                item = new TftManualItem(adr, icon, text, index);
                this.mItems.Add(item);
            }

            item.SetAction((byte)act);
            item.SetLevel(lvl);
        }

        //Geef bytes terug voor favorites om wegtsturen naar TFT
        internal List<byte> GetFavoritesBytes(SortedList<TTAdres, ushort> deviceIndexes)
        {
            List<byte> items = new List<byte>();

            // Slots 0 to 7 are emitted in order, 106 bytes each, 848 bytes in total. Empty slots
            // are zero-filled, and items with an index outside 0 to 7 are not sent.
            for (int i = 0; i < 8; i++)
            {
                TftManualItem item = this.GetManualItemForIndex(i);

                if (item == null)
                {
                    items.AddRange(new byte[106]);
                }
                else
                {
                    items.AddRange(item.GetScreenBytes(deviceIndexes));
                }
            }

            return items;
        }

        //Geef visuals terug om in Proosft table weer te geven
        internal SortedList<int, FavoriteVisual> GetFavoritesVisuals()
        {
            SortedList<int, FavoriteVisual> visuals = new SortedList<int, FavoriteVisual>();

            // The foreach casts every item to TftManualItem, so this needs a page holding only
            // manual items. Two items with the same index make SortedList.Add throw.
            foreach (TftManualItem item in this.mItems)
            {
                visuals.Add(item.mIndex, item.GetVisual());
            }

            return visuals;
        }

        internal bool GetItemVisible(TTAdres adr)
        {
            TftItem item = this.GetItemForAdres(adr);

            if (item == null)
            {
                return false;
            }

            return item.mVisible;
        }

        internal void SetItemVisibleAtIndex(TTAdres adr, bool visible, int index)
        {
            TftItem item = this.GetItemForAdres(adr);

            if (item != null)
            {
                // Because the item is removed before Insert, the index counts positions in the
                // list without the item: in [A, B, C], moving C to 0 gives [C, A, B]. An index
                // above the shortened count makes Insert throw.
                this.mItems.Remove(item);
                this.mItems.Insert(index, item);
                item.mVisible = visible;
            }
        }

        internal bool GetItemReadOnly(TTAdres adr)
        {
            TftItem item = this.GetItemForAdres(adr);

            if (item == null)
            {
                return false;
            }

            return item.mReadOnly;
        }

        internal bool GetItemProtect(TTAdres adr)
        {
            TftItem item = this.GetItemForAdres(adr);

            if (item == null)
            {
                return false;
            }

            // Any nonzero protect level reads as protected.
            return item.mProtect != 0;
        }

        internal void SetItemReadOnly(TTAdres adr, bool ro)
        {
            TftItem item = this.GetItemForAdres(adr);

            if (item != null)
            {
                item.mReadOnly = ro;
            }
        }

        internal void SetItemProtect(TTAdres adr, bool protect)
        {          
            TftItem item = this.GetItemForAdres(adr);

            if (item != null)
            {
                // Stores only 1 or 0, although XML may load other levels.
                if (protect)
                    item.mProtect = 1;
                else
                    item.mProtect = 0;
            }
        }

        internal int GetItemScreenIcon(TTAdres adr)
        {
            TftItem item = this.GetItemForAdres(adr);

            if (item == null)
            {
                // Returns 0 for a missing address, the same value as icon 0.
                return 0;
            }

            return item.mScreenIcon;
        }

        internal void SetVisualForIndex(int index, FavoriteVisual favoriteVisual)
        {
            TftManualItem item = this.GetManualItemForIndex(index);

            if (item == null)
            {
                return;
            }

            item.SetVisual(favoriteVisual);
        }

        private TftItem GetItemForAdres(TTAdres adr)
        {
            // Linear search using TTAdres.Equals; with duplicates, the first item in list order
            // wins.
            foreach (TftItem item in this.mItems)
            {
                if (item.mAdres.Equals(adr))
                {
                    return item;
                }
            }

            return null;
        }

        private TftManualItem GetManualItemForIndex(int index)
        {
            // Casts every item to TftManualItem, so index lookups are only valid on pages whose
            // items are all manual.
            foreach (TftManualItem item in this.mItems)
            {
                if (item.mIndex == index)
                {
                    return item;
                }
            }

            return null;
        }

        public void WriteToXml(XmlTextWriter writer)
        {
            writer.WriteStartElement("PAGE");
            writer.WriteAttributeString("RoomNr", this.mRoomNr + "");
            writer.WriteAttributeString("Manual", this.mManual + "");
            writer.WriteAttributeString("Visible", this.mVisible + "");
            // ReadFromXml reads items from the first child node, so ITEMS must stay the first
            // child of PAGE.
            writer.WriteStartElement("ITEMS");

            foreach (TftItem item in this.mItems)
            {
                item.WriteToXml(writer);
            }

            writer.WriteEndElement();
            writer.WriteEndElement();
        }

        public void ReadFromXml(XmlNode xmlNode)
        {
            // Init replaces the item list, so reading into an existing page discards its items
            // rather than merging.
            this.Init(Int32.Parse(xmlNode.Attributes["RoomNr"].Value));
            this.mManual = Boolean.Parse(xmlNode.Attributes["Manual"].Value);
            this.mVisible = Boolean.Parse(xmlNode.Attributes["Visible"].Value);

            foreach (XmlNode node in xmlNode.FirstChild.ChildNodes)
            {
                this.mItems.Add(TftItem.TftItemFromXmlNode(node));
            }
        }

        public object Clone()
        {
            // Uses the room-number constructor and copies mManual afterwards. Each item is cloned
            // through its own Clone, so manual items stay manual.
            TftPage page = new TftPage(this.mRoomNr);
            page.mManual = this.mManual;
            page.mVisible = this.mVisible;

            foreach (TftItem item in this.mItems)
            {
                page.mItems.Add((TftItem)item.Clone());
            }

            return page;
        }

        internal void RemoveDuplicates()
        {
            // Manual pages are skipped because their items are told apart by slot index, and two
            // slots may share an address.
            if (this.mManual)
            {
                return;
            }

            List<TTAdres> adrList = new List<TTAdres>();

            for (int i = 0; i < this.mItems.Count; i++)
            {
                if (!adrList.Contains(this.mItems[i].mAdres))
                {
                    adrList.Add(this.mItems[i].mAdres);
                }
                else
                {
                    // Keeps the first occurrence; i-- re-tests the item that shifted into slot i,
                    // so [A, B, A, A, C] becomes [A, B, C].
                    this.mItems.RemoveAt(i);
                    i--;
                }
            }
        }
    }
}
