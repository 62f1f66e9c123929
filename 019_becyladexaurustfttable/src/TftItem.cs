/*
 * Models one address entry on a room page: its screen icon, protect level, visibility and
 * read-only flag. It can turn the entry into bytes, XML or a copy. TftItemFromXmlNode picks the
 * concrete type from the element name and then ReadFromXml fills it. TftManualItem overrides
 * writing, reading and cloning but reuses the protected WriteVarsToXml, ReadVarsFromXml and
 * CloneVars helpers, so attributes added there reach both types.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Xml;
using be.cyladex.nbtbase;
using be.cyladex.nbtbase.classes;
using be.cyladex.nbtbase.interfaces;

namespace be.cyladex.aurustft.table
{
    class TftItem : IXMLWritable, ICloneable, IParentItem
    {
        internal TTAdres mAdres;
        /// <summary>
        /// Kept as an int but emitted as a single byte by GetScreenOptionBytes, so values above 255
        /// lose their high bits.
        /// </summary>
        internal int mProtect;
        internal bool mVisible = true;
        internal bool mReadOnly;
        internal int mScreenIcon;

        public int ParentDeviceID { get; set; }

        public TftItem(TTAdres adres, int screenIcon)
        {
            this.mAdres = adres;
            this.mScreenIcon = screenIcon;
        }

        protected TftItem() { }

        /// <summary>
        /// Converts the icon with ProsoftClass.GetScreenIconNr before the equality test, whereas
        /// CheckScreenIconValid compares the raw number.
        /// </summary>
        virtual internal bool CheckProsoftIconValid(int icon)
        {
            return this.CheckIconIs(ProsoftClass.GetScreenIconNr(icon, 51, true, 51));
        }

        virtual internal bool CheckScreenIconValid(int icon)
        {
            return this.CheckIconIs(icon);
        }

        internal bool CheckIconIs(int icon)
        {
            return this.mScreenIcon == icon;
        }

        virtual internal bool IsManual()
        {
            return false;
        }

        internal bool IsVisible()
        {
            return this.mVisible;
        }

        /// <summary>
        /// Produces four bytes: two zero bytes that RoomItem.SetIndex later overwrites with the
        /// item's index, then the protect byte and the read-only byte.
        /// </summary>
        internal byte[] GetRoomItemBytes()
        {
            List<byte> list = new List<byte>() { 0, 0 };
            list.AddRange(this.GetScreenOptionBytes());
            return list.ToArray();
        }

        protected byte[] GetScreenOptionBytes()
        {
            byte[] options = new byte[2];
            options[0] = (byte)this.mProtect;

            if (this.mReadOnly)
            {
                options[1] = 1;
            }

            return options;
        }

        virtual public void WriteToXml(XmlTextWriter writer)
        {
            writer.WriteStartElement("ITEM");
            this.WriteVarsToXml(writer);
            writer.WriteEndElement();
        }

        protected void WriteVarsToXml(XmlTextWriter writer)
        {
            writer.WriteAttributeString("protect", this.mProtect + "");
            writer.WriteAttributeString("visible", this.mVisible + "");
            writer.WriteAttributeString("readonly", this.mReadOnly + "");
            writer.WriteAttributeString("icon", this.mScreenIcon + "");
            this.mAdres.WriteToXml(writer);
        }

        virtual public void ReadFromXml(XmlNode xmlNode)
        {
            this.ReadVarsFromXml(xmlNode);
        }

        protected void ReadVarsFromXml(XmlNode xmlNode)
        {
            this.mProtect = Int32.Parse(xmlNode.Attributes["protect"].Value);
            this.mVisible = Boolean.Parse(xmlNode.Attributes["visible"].Value);
            this.mReadOnly = Boolean.Parse(xmlNode.Attributes["readonly"].Value);
            this.mScreenIcon = Int32.Parse(xmlNode.Attributes["icon"].Value);
            this.mAdres = new TTAdres(xmlNode.FirstChild);

            // Normalises the central unit of loaded addresses by function number. For example,
            // function 14 with central unit 1 and number 50 becomes central unit 255 and number
            // 51; the != 255 guard stops an address already at 255 from being shifted again.
            if (this.mAdres.mFnc == 15)
            {
                this.mAdres.CentralUnit = 255;
            }
            else if (this.mAdres.mFnc == 8)
            {
                this.mAdres.CentralUnit = 1;
            }
            else if (this.mAdres.mFnc == 14 && this.mAdres.CentralUnit != 255)
            {
                this.mAdres.CentralUnit = 255;
                this.mAdres.mNr++;
            }
        }

        internal static TftItem TftItemFromXmlNode(XmlNode node)
        {
            TftItem item = null;

            // Any element name other than ITEM, such as the MANUAL_ITEM that TftManualItem writes,
            // yields a manual item.
            if (node.Name == "ITEM")
            {
                item = new TftItem();
            }
            else
            {
                item = new TftManualItem();
            }

            item.ReadFromXml(node);
            return item;
        }

        virtual public object Clone()
        {
            TftItem item = new TftItem((TTAdres)this.mAdres.Clone(), this.mScreenIcon);
            this.CloneVars(item);
            return item;
        }

        protected void CloneVars(TftItem item)
        {
            item.mProtect = this.mProtect;
            item.mVisible = this.mVisible;
            item.mReadOnly = this.mReadOnly;
        }
    }
}
