using System;
using be.cyladex.nbtbase.classes;
using System.Text;
using System.Collections.Generic;
using System.Resources;
using be.cyladex.nbtbase.usercontrols;
using System.Reflection;
using be.cyladex.print.print;
using be.cyladex.nbtfile.interfaces;
using System.Xml;
using System.Collections;

using be.cyladex.nbtbase.interfaces;
using System.ComponentModel;
using be.cyladex.nbtfile.classes;

namespace be.cyladex.nbtfile.doip
{
	public partial class TTVideoDoorPhone : TTMultiRoomScreenDevice, IPrintable, IXMLWritable, INotifyPropertyChanged, INbtWritable
	{
		/// <summary>
		/// Holds one of the three codec constants below; setCodec and both readers can store any
		/// other byte, and then all three flags read false.
		/// </summary>
		private byte mCodec;
		private int mCloudPort;
	    public const string CLOUD_PORT_PROPERTY = "CloudPort";

		/// <summary>
		/// ProcesLineFromNbt replaces this set as a whole, while ReadFromXml overwrites only its
		/// central unit, function and load.
		/// </summary>
		public TTFncSet mFncSet = new TTFncSet();
	    private string _videoArguments = string.Empty;

		public int RequiredPages
		{
			get { return 1; }
		}


		///<summary>
		/// Get / Set the extra arguments required for making a RTP connection to the videoserver
		/// </summary>
		public string VideoArguments
		{
		    get { return _videoArguments; }
		    set
		    {
		        if (_videoArguments == value) return;
		        _videoArguments = value;
		        OnPropertyChanged("VideoArguments");
		    }
		}

		#region Codec Setting
		public bool IsH264
		{
			get { return mCodec == CODEX_H264; }
			set
			{
				// Only true selects H264. False is ignored because clearing one codec flag cannot
				// say which codec to use instead, and true when already H264 raises nothing.
				if (value == true && mCodec == CODEX_H264) return;
				if (value == false) return;
				mCodec = CODEX_H264;
				OnCodecPropertyChanged();
			}
		}
		#endregion

		public override string Name
		{
			get
			{
				return base.Name;
			}
			set
			{
				// An empty or null name is ignored, but the event still fires so a bound field
				// shows the kept name again.
				if (value != null && !value.Equals(""))
				{
					base.Name = value;
				}
				OnPropertyChanged("Name");
			}
		}

		#region DTMF Strings

		private string mDTMFDoor = "";
		public string DTMFDoor
		{
			get { return mDTMFDoor; }
			set
			{
				if (mDTMFDoor != value)
				{
					// Text that DtmfChecker rejects leaves the old value, yet the event fires so
					// the view drops the rejected entry.
					if (DtmfChecker.CheckDtmfText(value))
						mDTMFDoor = value;
					OnPropertyChanged("DTMFDoor");
				}
			}
		}

		private string mDTMFStop = "";
		public string DTMFStop
		{
			get { return mDTMFStop; }
			set
			{
				if (mDTMFStop != value)
				{
					if (DtmfChecker.CheckDtmfText(value))
						mDTMFStop = value;
					OnPropertyChanged("DTMFStop");
				}
			}
		}

		private string mDTMFTalk = "";
		public string DTMFTalk
		{
			get { return mDTMFTalk; }
			set
			{
				if (mDTMFTalk != value)
				{
					if (DtmfChecker.CheckDtmfText(value))
						mDTMFTalk = value;
					OnPropertyChanged("DTMFTalk");
				}
			}
		}
		#endregion

		private string mUrl = "";
		public string Url
		{
			get { return mUrl; }
			set
			{
				if (mUrl != value)
				{
					mUrl = value;
					OnPropertyChanged("Url");
					// HasCamera and HasPhoneOrCamera both derive from Url, so their views must
					// refresh too.
					OnPropertyChanged("HasCamera");
					OnPropertyChanged("HasPhoneOrCamera");
				}
			}
		}

	    public string CloudPort
	    {
	        get
	        {
	            // Zero reads as "", so an unset port shows blank in the view and in XML and NBT
	            // output.
	            if (mCloudPort == 0)
	                return "";
	            return mCloudPort.ToString();
	        }
	        set
	        {
	            // Blank or null text clears the port to 0. Text that fails to parse, or that lies
	            // outside 0 to 65535, throws into the catch, so "70000" or "abc" keeps the old
	            // port and only raises the event to reset the view.
	            try
	            {
	                var cloudPort = 0;
	                if (value != null && value.Trim().Length > 0)
	                    cloudPort = int.Parse(value);
	                if (cloudPort < 0 || cloudPort > 65535) throw new Exception();
	                if (cloudPort == mCloudPort) return;
	                mCloudPort = cloudPort;
	                OnPropertyChanged(CLOUD_PORT_PROPERTY);
	            }
	            catch (Exception)
	            {
	                OnPropertyChanged(CLOUD_PORT_PROPERTY);
	            }
	        }
	    }

		private string mCallID;
		public string CallID
		{
			get
			{
				// WriteToNbt stores an empty call ID as "-1", and InitFromNbt reads that back into
				// mCallID. This getter shows it as empty, while HasPhone tests mCallID itself.
				if (mCallID == "-1")
				{
					return string.Empty;
				}
				return mCallID;
			}
			set
			{
				if (mCallID == value) return;
				mCallID = value;
				OnCallIDPropertyChanged();
			}
		}

		public bool IsStillImage
		{
			get
			{
				return mCodec == CODEC_STILL_IMAGE;
			}
			set
			{
				// As with the other codec flags, false does nothing, and true sets the codec and
				// raises the codec events even when that codec is already selected.
				if (value)
				{

					mCodec = CODEC_STILL_IMAGE;
					OnCodecPropertyChanged();
				}
			}
		}

		public bool IsJpegStream
		{
			get
			{
				return mCodec == CODEX_MJPEG_STREAM;
			}
			set
			{
				if (value)
				{
					mCodec = CODEX_MJPEG_STREAM;
					OnCodecPropertyChanged();
				}
			}
		}

		#region UserName
		private string mUserName = "";
		public string UserName
		{
			get { return mUserName; }
			set
			{
				if (!mUserName.Equals(value))
				{
					mUserName = value;
					OnPropertyChanged("UserName");
				}
			}
		}
		#endregion
		#region PassWord
		private string mPassWord = "";
		public string PassWord
		{
			get { return mPassWord; }
			set
			{
				if (!mPassWord.Equals(value))
				{
					mPassWord = value;
					OnPropertyChanged("PassWord");
				}
			}
		}
		#endregion

		public bool HasCamera
		{
			get {
				return Url != ""; }
		}

		public bool HasPhone
		{
			get { return !string.IsNullOrEmpty(mCallID); }
		}

		public bool HasPhoneOrCamera
		{
            get
            {
                return HasPhone || HasCamera;
            }
		}

		/// <summary>
		/// All three constructors pass function 12 and an empty room list. They differ only in
		/// name, number and central unit, which default to "" and 0.
		/// </summary>
		public TTVideoDoorPhone(string name, short nr, byte cen)
			: base(name, 12, new List<int>(), cen, 218,nr)
		{
		}

		public TTVideoDoorPhone(string name, short nr)
			: base(name, 12, new List<int>(), 0, 218, nr)
		{
		}

		public TTVideoDoorPhone()
			: base("", 12, new List<int>(), 0, 218, 0)
		{
		}

	    private static byte CODEC_STILL_IMAGE = 0;
		private static byte CODEX_MJPEG_STREAM = 1;
		private static byte CODEX_H264 = 2;

		public override object Clone()
		{
			// CheckUrl first normalises this object's own Url, so the clone copies the prefixed
			// form.
			CheckUrl();
			var result = new TTVideoDoorPhone(string.Copy(Name), Address.mNr, Centrale);
			foreach (int room in Room)
			{
				result.Room.Add(room);
			}

			result.mFncSet = mFncSet.Clone();
			// The values are copied through the setters, so the DTMF strings pass DtmfChecker
			// again and each assignment raises events on the new object.
			result.DTMFDoor = string.Copy(DTMFDoor);
			result.DTMFTalk = string.Copy(DTMFTalk);
			result.DTMFStop = string.Copy(DTMFStop);
			result.Url = string.Copy(Url);
			result.UserName = string.Copy(UserName);
			result.PassWord = string.Copy(PassWord);
			// CallID is read through the getter, so a stored "-1" arrives in the clone as empty.
			result.CallID = CallID;
			result.mCodec = mCodec;
		    result.mCloudPort = mCloudPort;
		    result.VideoArguments = VideoArguments;
			return result;
		}

		internal string GetOptionsString()
		{
			// Rooms 3 and 7 give "o;3;7", and no rooms give just "o".
			string line = "o";
			foreach (int r in Room)
			{
				line += ";" + r;
			}
			return line;
		}
		
		internal void SetOptionsString(string[] sets)
		{
			//options
			if (sets[0] != "o") return;
			// Rooms are appended without clearing the list, and an entry that does not parse as an
			// int is skipped.
			for (int i = 1; i < sets.Length; i++)
			{
				try
				{
					Room.Add(int.Parse(sets[i]));
				}
				catch (Exception)
				{

				}
			}
		}

		public override bool IsScreenAble()
		{
			return HasCamera;
		}

		internal SortedList<TTAdres, List<byte>> GetExtraScreenBytes()
		{
			// One record per TTAdres key, with a first argument of 1 to 4: codec and port data,
			// host, path, and an optional path remainder.
			SortedList<TTAdres, List<byte>> bytes = new SortedList<TTAdres, List<byte>>();
			CheckUrl();


			// new Uri throws on an empty or relative Url, and any exception ends the build
			// quietly. The list then keeps only the records added so far, so an empty Url yields
			// an empty list.
			try
			{
				// Record 1 holds the address bytes, codec byte, port, four zero bytes, the output
				// source address and function byte, then the user name and password, each preceded
				// by its length as a byte.
				List<byte> protocoloptions = new List<byte>();
				TTAdres protocol = new TTAdres(1, Fnc, Load);
				protocoloptions.AddRange(protocol.GetScreenBytes());
				protocoloptions.Add(mCodec);

				Uri objUri = new Uri(Url);

				// When no port is given, Uri fills in the scheme default, 80 for http.
				// BitConverter writes the two bytes in the machine's byte order.
				protocoloptions.AddRange(BitConverter.GetBytes((short)objUri.Port));

				for (int i = 0; i < 4; i++)
				{
					protocoloptions.Add(0x00);
				}

				//Outputs
				protocoloptions.AddRange(mFncSet.GetSourceAdres().GetScreenBytes());
				protocoloptions.Add(mFncSet.mFnc);

				//Username / Password

				protocoloptions.Add((byte)UserName.Length);
				protocoloptions.AddRange(Encoding.ASCII.GetBytes(UserName));
				protocoloptions.Add((byte)PassWord.Length);
				protocoloptions.AddRange(Encoding.ASCII.GetBytes(PassWord));

				bytes.Add(protocol, protocoloptions);

				//serveradres
				TTAdres tcpserver = new TTAdres(2, Fnc, Load);

				List<byte> servAdresOpts = new List<byte>();
				servAdresOpts.AddRange(tcpserver.GetScreenBytes());
				for (int i = 0; i < 3; i++)
				{
					servAdresOpts.Add(0x00);
				}

				string hostname = objUri.Host;
				if (hostname.StartsWith("http://"))
				{
					hostname = hostname.Substring(7);
				}

				servAdresOpts.AddRange(Encoding.ASCII.GetBytes(hostname));

				bytes.Add(tcpserver, servAdresOpts);

				//path
				TTAdres streampath = new TTAdres(3, Fnc, Load);

				List<byte> pathOpts = new List<byte>();
				pathOpts.AddRange(streampath.GetScreenBytes());

				String path = objUri.PathAndQuery;

				// ignore / at beginning of string
				if (path.StartsWith("/")) path = path.Substring(1);

				if (path.Contains("?"))
					pathOpts.Add((byte)path.IndexOf('?'));
				else
					pathOpts.Add(255);

				pathOpts.Add(0x00);
				pathOpts.Add(0x00);

				byte[] allBytes = Encoding.ASCII.GetBytes(path);

				// Paths under 100 bytes go in record 3. Longer ones put the first 100 bytes there
				// and the rest, however long, in record 4 behind three zero bytes: a 130-byte path
				// splits 100 and 30, and exactly 100 bytes gives an empty record 4.
				if (allBytes.Length < 100)
				{
					pathOpts.AddRange(allBytes);
					bytes.Add(streampath, pathOpts);
				}
				else
				{
					byte[] b100 = new byte[100];
					System.Array.Copy(allBytes, b100, 100);
					pathOpts.AddRange(b100);
					bytes.Add(streampath, pathOpts);
					//100 more bytes to send
					TTAdres streampath2 = new TTAdres(4, Fnc, Load);

					List<byte> pathOpts2 = new List<byte>();
					pathOpts2.AddRange(streampath2.GetScreenBytes());
					for (int i = 0; i < 3; i++) pathOpts2.Add(0x00);
					byte[] rest = new byte[allBytes.Length - 100];
					System.Array.Copy(allBytes, 100, rest, 0, rest.Length);
					pathOpts2.AddRange(rest);

					bytes.Add(streampath2, pathOpts2);

				}
			}
			catch(Exception)
			{
				//no url, do nothing
			}
			return bytes;
		}

		public void CheckUrl()
		{
			if (!Url.Contains("://") && !Url.Trim().Equals(""))
				Url = "http://" + Url;
		}

		public int getCodec()
		{
			return mCodec;
		}

		public override IEnumerable<TTFncSet> GetAllFunctionSets()
		{
			return new List<TTFncSet>() { mFncSet };
		}

		public void setCodec(byte codex)
		{
			mCodec = codex;
		}

		#region IPrintable Members
				

		public void Print(PrintElement element, DoipTable tabel, int key, bool extended, int page)
		{
			// The labels come from a form's resource set in the entry assembly, so the printed
			// captions match that form.
			ResourceManager rm = new ResourceManager("be.cyladex.prosoft.forms.FormIPCamera", System.Reflection.Assembly.GetEntryAssembly());
			CheckUrl();
			element.AddText(this.Name, 4, 1);
			element.AddBlankLine(6);

			// The camera block prints only when Url is set, and the phone block when either a
			// camera or a phone exists. The call ID and DTMF lines need a call ID, and the
			// function line needs a nonzero function.
			if (this.HasCamera)
			{
				element.AddText(rm.GetString("grbVideoSettings.Text"), 3, 1);
				element.AddText(new string[] { rm.GetString("lblUrl.Text"), Url }, new int[] { 10, 150 }, 5);
			    element.AddText(new string[] {rm.GetString("lblCloudAccessPort.Text"), CloudPort}, new int[] {10, 150},
			        5);

				string mode = rm.GetString("rdbStillImage.Text");
				// MJPEG and H264 each get their own text; H264 is printed by its codec name.
				if (mCodec == CODEX_MJPEG_STREAM)
				{
					mode = rm.GetString("rdbServerStreaming.Text");
				}
				else if (mCodec == CODEX_H264)
				{
					mode = "H264";
				}

				element.AddText(new string[] { rm.GetString("lblVideoMode.Text"), mode }, new int[] { 10, 150 }, 5);
				element.AddBlankLine(6);
			}
			if (this.HasPhoneOrCamera)
			{
				element.AddText(rm.GetString("grbPhoneSettings.Text"), 3, 1);
				if (this.HasPhone)
				{
					element.AddText(new string[] { rm.GetString("lblCallID.Text"), CallID }, new int[] { 10, 150 }, 5);

					if (!this.DTMFTalk.Equals(""))
					{
						element.AddText(new string[] { rm.GetString("lblDtmfTalk.Text"), DTMFTalk }, new int[] { 10, 150 }, 5);
					}
					if (!this.DTMFStop.Equals(""))
					{
						element.AddText(new string[] { rm.GetString("lblDtmfStopTalk.Text"), DTMFStop }, new int[] { 10, 150 }, 5);
					}
					if (!this.DTMFDoor.Equals(""))
					{
						element.AddText(new string[] { rm.GetString("lblDtmfDoor.Text"), DTMFDoor }, new int[] { 10, 150 }, 5);
					}
				}
				if (mFncSet.mFnc != 0)
				{
					// Do not use mFncSetField.GetDisplayString(), because we need to use the tabel of the base station now
					element.AddText(new string[] { rm.GetString("lblFunction.Text"), tabel.GetDisplayString(mFncSet) }, new int[] { 10, 150 }, 5);
				}

				element.AddBlankLine(6);
			}
			if (this.Room.Count > 0)
			{
				element.AddText(rm.GetString("btnRooms.Text"), 3, 1);
				string roomstring = "";
				int idx = 0;
				// Room names go eight to a line. A room index missing from the table throws inside
				// the try and is skipped without being counted. With ten rooms, eight print on one
				// line and two on the next, and only that last line has its trailing ", " trimmed.
				foreach (int room in this.Room)
				{
					try
					{
						roomstring += tabel.Rooms[room].Name + ", ";
						idx++;
						if (idx == 8)
						{
							element.AddText(roomstring, 5, 10);
							idx = 0;
							roomstring = "";
						}
					}
					catch (Exception) { }
				}
				if (idx > 0)
					element.AddText(roomstring.TrimEnd(new char[] { ' ', ',' }), 5, 10);
				element.AddBlankLine(6);
			}
			element.AddBlankLine(6);
		}

		#endregion

		public void WriteToXml(XmlTextWriter writer)
		{
			CheckUrl();
			writer.WriteStartElement("VIDEO_DOOR_PHONE");
			writer.WriteAttributeString("key", Address.mNr.ToString());
			writer.WriteAttributeString("call_id", mCallID);
			writer.WriteAttributeString("url", Url);
			writer.WriteAttributeString("name", Name);
			// The cen, fnc and ld attributes come from the set that CheckTTFncSetForWrite returns,
			// not from mFncSet directly.
			var fs = mFncSet.CheckTTFncSetForWrite();
			writer.WriteAttributeString("cen", fs.Centrale.ToString());
			writer.WriteAttributeString("fnc", fs.mFnc.ToString());
			writer.WriteAttributeString("ld", fs.Load.ToString());
			writer.WriteAttributeString("dtmf", DTMFDoor);
			writer.WriteAttributeString("dtmfTalk", DTMFTalk);
			writer.WriteAttributeString("dtmfStop", DTMFStop);
			writer.WriteAttributeString("username", UserName);
			writer.WriteAttributeString("password", PassWord);
			writer.WriteAttributeString("videocodec", mCodec.ToString());
		    writer.WriteAttributeString("cloudport", CloudPort);
			writer.WriteEndElement();
		}

		/// <summary>
		/// Reads back what WriteToXml writes. Attributes missing in older files keep their current
		/// values; the function set keeps its action and level, only its address is read.
		/// </summary>
		public void ReadFromXml(XmlNode xmlNode)
		{
			// Attr yields null for a missing attribute. "key" must be present, since short.Parse
			// of null throws, and call_id overwrites mCallID even when it is absent.
			string Attr(string name) => xmlNode.Attributes[name]?.Value;
			Address.mNr = short.Parse(Attr("key"));
			mCallID = Attr("call_id");
			Url = Attr("url") ?? Url;
			Name = Attr("name") ?? Name;
			// "cen" and "ld" are read only when "fnc" exists, and they must then be present too.
			if (Attr("fnc") != null)
			{
				mFncSet.Centrale = byte.Parse(Attr("cen"));
				mFncSet.mFnc = byte.Parse(Attr("fnc"));
				mFncSet.Load = short.Parse(Attr("ld"));
			}
			DTMFDoor = Attr("dtmf") ?? DTMFDoor;
			DTMFTalk = Attr("dtmfTalk") ?? DTMFTalk;
			DTMFStop = Attr("dtmfStop") ?? DTMFStop;
			UserName = Attr("username") ?? UserName;
			PassWord = Attr("password") ?? PassWord;
			if (Attr("videocodec") != null)
				mCodec = byte.Parse(Attr("videocodec"));
			if (Attr("cloudport") != null)
				CloudPort = Attr("cloudport");
			CheckUrl();
		}

		/// <summary>
		/// Reads the lines WriteToNbt writes after the "v" line: the "o" line with the rooms and the
		/// "-" line with the function set. Other lines are ignored.
		/// </summary>
		public object ProcesLineFromNbt(DoipTable doipTabel, string line, int version, bool fixAudioZoneLoad = false)
		{
			string[] sets = line.Split(';');
			if (sets[0] == "o")
			{
				SetOptionsString(sets);
			}
			else if (sets[0] == "-")
			{
				// The whole line, tag included, goes to the TTFncSet constructor and replaces the
				// previous set.
				mFncSet = new TTFncSet(sets, true);
			}
			return null;
		}

		private void OnCodecPropertyChanged()
		{
			OnPropertyChanged("IsJpegStream");
			OnPropertyChanged("IsStillImage");
			OnPropertyChanged("IsH264");
		}

		private void OnCallIDPropertyChanged()
		{
			OnPropertyChanged("CallID");
			OnPropertyChanged("HasPhone");
			OnPropertyChanged("HasPhoneOrCamera");
		}

		public void WriteToNbt(NbtStreamWriter stwr, DoipTable table)
		{
			CheckUrl();
			// InitFromNbt reads these fields back by index, from 1 for the number to 12 for the
			// video arguments, so their order must stay as it is.
			stwr.WriteData("v", Address.mNr, Name, Url, (string.IsNullOrEmpty(mCallID)) ? "-1" : mCallID, DTMFDoor, DTMFTalk, UserName, PassWord, mCodec, DTMFStop, CloudPort, VideoArguments);
			stwr.WriteLine(GetOptionsString());
			var fs = mFncSet.CheckTTFncSetForWrite();
			stwr.WriteLine(fs.GetNbtString('f'));
		}

		public void InitFromNbt(string line, int version)
		{
			string[] parts = line.Split(';');
			Address.mNr = short.Parse(parts[1]);
			Name = parts[2];
			Url = parts[3].Trim();
			mCallID = parts[4];
			// Each length check covers fields added later, so shorter lines keep the defaults. A
			// line with a seventh field must also carry indexes 7 to 9, because they are read
			// together.
			if (parts.Length > 5)
				DTMFDoor = parts[5].Trim();
			if (parts.Length > 6)
			{
				DTMFTalk = parts[6].Trim();
				UserName = parts[7].Trim();
				PassWord = parts[8].Trim();
				mCodec = byte.Parse(parts[9]);
			}
			if (parts.Length > 10)
			{
				DTMFStop = parts[10].Trim();
			}
			if (parts.Length > 11)
			{
				CloudPort = parts[11].Trim();
			}
            if (parts.Length > 12)
            {
                VideoArguments = parts[12].Trim();
            }

			CheckUrl();

		}


	    public override int GetHashCode()
	    {
            // The number is cast to UInt16 so a negative value fills only the low 16 bits:
            // function 12 with number -1 gives 0xCFFFF.
            return (Address.mFnc << 16) | (UInt16)Address.mNr;
	    }
	}
}
