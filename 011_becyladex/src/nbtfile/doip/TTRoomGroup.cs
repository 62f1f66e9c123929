/*
 * Represents a room group at function 152 on central unit 0, identified by its number and carrying
 * a sort order. It is written to NBT as "number;sortorder;name", read back from the same layout,
 * and can also be written as a ROOMSECTION XML element.
 */
namespace be.cyladex.nbtfile.doip
{
    using System;
    using System.Xml;
    using be.cyladex.nbtbase.classes;
    using be.cyladex.nbtbase.constants;
    using be.cyladex.nbtfile.interfaces;

    public class TTRoomGroup : TTDevice, INbtWritable
	{
		public int SortOrder { get; set; }


		public TTRoomGroup(string name, short id, int sortOrder)
			:
			base(name, new TTAdres(0, 152, id))
		{
			this.SortOrder = sortOrder;

		}

		public TTRoomGroup(string name, TTAdres adres): base(name, adres)
		{
			
		}


		public void InitFromNbt(string line, int version)
		{
			
		}
		/// <summary>
		/// Needs at least three fields, otherwise indexing throws. Only field 2 becomes the name,
		/// so a name containing ';' is cut at the first one. Replaces the address and returns null.
		/// </summary>
		public object ProcesLineFromNbt(DoipTable doipTabel, string line, int version, bool fixAudioZoneLoad = false)
		{
			string[] strings = line.Split(';');
			this.Address = new TTAdres(0, 152, short.Parse(strings[0]));
			this.SortOrder = int.Parse(strings[1]);
			this.Name = strings[2];
			return null;
		}

		public void WriteToNbt(NbtStreamWriter stwr, DoipTable table)
		{
			stwr.WriteData(Address.mNr, SortOrder, Name);
		}

		public void WriteToXml(XmlTextWriter writer)
		{
			writer.WriteStartElement("ROOMSECTION");
			writer.WriteAttributeString("id", Address.mNr.ToString());
			writer.WriteAttributeString("name", Name);
			writer.WriteAttributeString("sortorder", SortOrder.ToString());
			writer.WriteEndElement();
        }
		public string GetNbtLine()
		{
			return string.Format("{0};{1};{2}", Address.mNr, SortOrder, Name);
		}

		public override object Clone()
		{
			var result = new TTRoomGroup(Name, Address);
			result.SortOrder = SortOrder;
			return result;
		}

	}
}
