/*
 * Extends the page item with a favorite-slot index, display text and an action byte. It packs
 * these into the fixed 106-byte favorite record that TftPage.GetFavoritesBytes joins for the eight
 * slots. GetVisual and SetVisual move icon and text to and from FavoriteVisual for display and
 * editing.
 */
using System;
using System.Collections.Generic;
using System.Text;
using System.Xml;
using be.cyladex.nbtbase;
using be.cyladex.nbtbase.classes;

namespace be.cyladex.aurustft.table
{
    /// <summary>
    /// Note the lines below: IsManual returns true, unlike the base class.
    /// </summary>
    class TftManualItem : TftItem
    {
        //Klasse representeert de manuele item, afkomstig uit de Favorites list
        private byte mAction;
        private byte mLevel;
        internal int mIndex;

        internal string ItemText { get; set; }

        public TftManualItem(TTAdres adres, int icon, string text, int index) : base (adres, icon)
        {
            this.ItemText = text;
            this.mIndex = index;
        }

        internal TftManualItem()
        {
        }

        internal override bool IsManual()
        {
            return true;
        }

        internal virtual bool CheckIconValid(int icon)
        {
            return this.CheckIconIs(icon);
        }


        /// <summary>
        /// Layout is 2 bytes of device index looked up in deviceIndexes, then icon, protect,
        /// read-only and action bytes, then UTF-16 text; the address must be a key in deviceIndexes
        /// or the indexer throws. The 6-byte header leaves 100 bytes, or 50 UTF-16 units, for text:
        /// "Lamp" gives 6 + 8 = 14 bytes plus 92 zero bytes of padding, and longer text is cut at
        /// byte 106.
        /// </summary>
        internal IEnumerable<byte> GetScreenBytes(SortedList<TTAdres, ushort> deviceIndexes)
        {
            List<byte> result = new List<byte>();
            //Bytes iets lager dan volgens commandospecs omdat deze in de table app in 2 bytes moeten
            result.AddRange(BitConverter.GetBytes(deviceIndexes[this.mAdres])); //2 bytes voor deviceindex
            result.Add((byte)this.mScreenIcon); //1 byte voor aansturing icon
            result.AddRange(this.GetScreenOptionBytes()); //2 bytes voor supervisie/readonly opties
            result.Add(this.mAction); //1 byte voor actie (refreshen, ....)
            result.AddRange(Encoding.Unicode.GetBytes(this.ItemText));

            if (result.Count > 106)
            {
                result = result.GetRange(0, 106);
            }

            result.AddRange(new byte[106 - result.Count]);
            return result;
        }

        public override void WriteToXml(XmlTextWriter writer)
        {
            writer.WriteStartElement("MANUAL_ITEM");
            writer.WriteAttributeString("text", this.ItemText);
            writer.WriteAttributeString("index", this.mIndex + "");
            this.WriteVarsToXml(writer);
            writer.WriteEndElement();
        }

        public override void ReadFromXml(XmlNode xmlNode)
        {
            this.ItemText = xmlNode.Attributes["text"].Value;
            this.mIndex = Int32.Parse(xmlNode.Attributes["index"].Value);
            this.ReadVarsFromXml(xmlNode);
        }

        public override object Clone()
        {
            TftManualItem item = new TftManualItem((TTAdres)this.mAdres.Clone(), this.mScreenIcon, String.Copy(this.ItemText), this.mIndex);
            this.CloneVars(item);
            return item;
        }

        internal FavoriteVisual GetVisual()
        {
            // Function 14 number 51 shows the current short time string, computed anew on each
            // call and flagged read-only. Every other item returns a copy of its text with
            // read-only false.
            if (this.mAdres.mFnc == 14 && this.mAdres.mNr == 51)
            {
                //Klokuur
                return new FavoriteVisual(this.mScreenIcon, DateTime.Now.ToShortTimeString(), true);
            }

            return new FavoriteVisual(this.mScreenIcon, String.Copy(this.ItemText));
        }

        /// <summary>
        /// Copies only text and icon; the visual's read-only flag is not applied to the item.
        /// </summary>
        internal void SetVisual(FavoriteVisual favoriteVisual)
        {
            this.ItemText = favoriteVisual.mText;
            this.mScreenIcon = favoriteVisual.mIcon;
        }

        internal void SetAction(byte act)
        {
            this.mAction = act;
        }

        internal void SetLevel(byte lvl)
        {
            this.mLevel = lvl;
        }
    }
}
