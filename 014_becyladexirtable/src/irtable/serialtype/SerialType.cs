/*
 * Holds the settings of one device type that is driven over IR or IP: carrier, protocol string,
 * encoding, baud code, dedicated driver, counts and an IP port, plus the lists of send codes and
 * receive codes. While reading, AddIRCode and AddRS232Code build the send codes by finding or
 * creating a SerialCode for each name and zone number, and each extra line adds a part to it.
 * Receive lines start a new receive code on "STRING", and the lines after it add parts to that
 * last one. WriteCodes writes the send codes and then the receive codes; subclasses supply the
 * setup line, clone, description lines and the codes to drop before writing.
 */
namespace be.cyladex.irtable.irtable.serialtype
{
	using System;
	using System.Collections.Generic;
	using System.IO;
	using System.Resources;
	using System.Text;
	using Actions = be.cyladex.nbtbase.constants.Actions;
	using ProsoftNames = be.cyladex.resources.Resources.ProsoftNames;
	using System.ComponentModel;
	public abstract class SerialType : INotifyPropertyChanged, ICloneable
	{
		/// <summary>
		/// The baud constants are small codes stored in mBaudRate, not the rates themselves; a new
		/// non-IP type gets BAUD_19200 (5) and PROT_UNI_1 as its data file encoding.
		/// </summary>
		public const int PROT_UNI_1 = 4;
		public const int BAUD_9600 = 4;
		public const int BAUD_19200 = 5;
		public const int BAUD_38400 = 6;
		public const int BAUD_57600 = 7;
		public const int BAUD_115200 = 8;
		public const string CONST_PROTOCOL_STRING_IPASCII = "IPASCII";
		public const string CONST_PROTOCOL_STRING_IPHEX = "IPHEX";
		public String mName;
		private CarrierType mCarrierType;
		private String mProtocol;
		public byte mDataFileEncoding;
		public byte mBaudRate;
		public DedicatedDriver mDriver;
		public byte mOption;
		public byte mResendCycles;
		public byte mQuerryCount;
		public byte mRecMessageCount;
		public byte mRecByteStart;
		public byte mRecByteStop;
		public bool mCyladex;

		public abstract SerialFunctionType SerialFunctionType { get; }

		public event Serial_Code_Written_Handler Code_Written;
		public CarrierType CarrierType
		{
			get => mCarrierType;
			protected set => mCarrierType = value;
		}

		public bool UsesHumanEditableCodes
		{
			get => CarrierType == CarrierType.IP;
		}

		public SerialOutputType SerialOutputType
		{
			get => CarrierType switch
			{ CarrierType.IP => SerialOutputType.IP,
			 _ => SerialOutputType.IR,
			};
		}

		/// <summary>
		/// The IR arm reports "36" whatever mProtocol holds, and the setter stores only for IP; for
		/// example an IR type assigned "IPHEX" keeps reading back "36". For any other carrier the
		/// getter returns mProtocol, which this setter never changes.
		/// </summary>
		public String mProtocolAsString
		{
			get => CarrierType switch
			{ CarrierType.IP => mProtocol,
			  CarrierType.IR => "36",
			  _ => mProtocol,
			};
			set
			{
				if (UsesHumanEditableCodes) mProtocol = value;
			}
		}

		public bool IsHexProtocol
		{
			get
			{
				// Both the plain and the IP spellings count; an IR type reads "36" here, so it is
				// never hex or ASCII.
				if (mProtocolAsString == "HEX" || mProtocolAsString == "IPHEX")
					return true;
				return false;
			}
		}

		public bool IsAsciiProtocol
		{
			get
			{
				if (mProtocolAsString == "ASCII" || mProtocolAsString == "IPASCII")
					return true;
				return false;
			}
		}


		/// <summary>
		/// The setter keeps the old port when the text is not a number or lies outside 1..65535,
		/// yet still raises PropertyChanged, so a bound view re-reads the kept value; "70000" or
		/// "abc" both leave the port as it was. Only an unchanged valid number returns early
		/// without notifying.
		/// </summary>
		public string IPPortNr
		{
			get => mIPPortNr.ToString();
			set {
				try
				{
					int port = Int32.Parse(value);
					if (port == mIPPortNr)
						return;
					if(port > 0 && port <= 0xFFFF)
					{
						mIPPortNr = port;
					}
				} catch (Exception)
				{
					// ignored
				}
				NotifyPropertyChanged(IPPORTNR_PROPERTY);
			}
		}

		public bool IsDedicated
		{
			// The driver checks below all require this exact protocol string first, so mDriver
			// means nothing for other protocols.
			get => "DEDICATED".Equals(mProtocolAsString);
		}

		public bool IsNuvoPX
		{
			get => IsDedicated && mDriver == DedicatedDriver.NUVO_PX;
		}

		public bool IsDenonHeos
		{
			get => IsDedicated && mDriver == DedicatedDriver.DENON_HEOS;
		}

		public bool isCP
		{
			get => IsDedicated && mDriver == DedicatedDriver.CP;
		}

		public bool IsSonos
		{
			get => IsDedicated && mDriver == DedicatedDriver.SONOS;
		}

		public bool IsBose
		{
			get => IsDedicated && mDriver == DedicatedDriver.BOSE;
		}

		public bool IsArtsound
		{
			get => IsDedicated && mDriver == DedicatedDriver.ARTSOUND;
		}

		public bool IsCyladex
		{
			get => IsDedicated && mDriver == DedicatedDriver.CYLADEX;
		}

		public List<SerialCode> mSerialCodes = new List<SerialCode>();
		public List<SerialReceiveCode> mRcvCodes = new List<SerialReceiveCode>();
		/// <summary>
		/// The limits for non-IP types; IP types read the larger private limits of 32 through
		/// GetMaxRcvCodesIP and GetMaxQueryCodesIP.
		/// </summary>
		public int mMaxRcvCodes = 6;
		public int mMaxQueryCodes = 5;
		/// <summary>
		/// waarde die voor IP de max rcvcodes moet weergeven
		/// </summary>
		private int mMaxRcvCodesIP = 32;
		/// <summary>
		/// waarde die voor IP het max aantal queryies
		/// </summary>
		private int mMaxQueryCodesIP = 32;

		public List<String> mComments = new List<String>();
		/// <returns> the mMaxRcvCodesIP</returns>

		public int GetMaxRcvCodesIP()
		{
			return mMaxRcvCodesIP;
		}
		/// <returns> the mMaxQueryCodesIP</returns>

		public int GetMaxQueryCodesIP()
		{
			return mMaxQueryCodesIP;
		}

		/// <summary>
		/// Default port, kept when a constructor or the setter gets text that is not a valid port.
		/// </summary>
		private int mIPPortNr = 5017;

		public SerialType(String name, CarrierType type)
		{
			mName = name;
			CarrierType = type; 
			// CarrierType must be set before this, because the protocol setter only stores when
			// the carrier is IP. For IR the "36" is dropped by the setter, but the getter yields
			// "36" anyway. For IP, "IPASCII" is stored.
			mProtocolAsString = CarrierType switch
			{
				CarrierType.IR => "36",
				CarrierType.IP => "IPASCII",
				_ => mProtocolAsString,
			};
			// An IP type's setup line carries no encoding, baud rate or resend count: read back, it
			// has 0 for each, so a new IP type keeps 0 too.
			if (CarrierType != CarrierType.IP)
			{
				mDataFileEncoding = PROT_UNI_1;
				mBaudRate = SerialType.BAUD_19200;
				mResendCycles = 1;
			}
			mQuerryCount = 0;
			mRecMessageCount = 0;
			mCyladex = false;
			this.mRecByteStart = 0;
			this.mRecByteStop = 0;
		}

		public SerialType(String name, String ProtocolAsString, byte serial, byte baud, byte resend, byte querry, byte recmess, bool cyladex, byte recstart, byte recstop)
		{
			this.mName = name;
			// The carrier is derived from the protocol string, with "DEDICATED" counting as IP. An
			// unknown string leaves mCarrierType at its default enum value. That value then
			// decides whether the protocol assignment on the next line is kept.
			this.CarrierType = ProtocolAsString switch
			{
				"36" => CarrierType.IR,
				"IPHEX" or "IPASCII" or "DEDICATED" => CarrierType.IP,
				_ => mCarrierType,
			};
			this.mProtocolAsString = ProtocolAsString;
			this.mDataFileEncoding = serial;
			this.mBaudRate = baud;
			this.mResendCycles = resend;
			this.mQuerryCount = querry;
			this.mRecMessageCount = recmess;
			this.mCyladex = cyladex;
			this.mRecByteStart = recstart;
			this.mRecByteStop = recstop;
		}

		public SerialType(String modelname, String protocolasstring, String portNr, byte driver, byte option, byte querycnt, byte rcvcodecnt, bool cyladex, byte[] strRecstart, byte[] strRecstop)
		{
			// Runs while PropertyChanged has no subscribers, so no event is seen. A bad port
			// string leaves 5017.
			IPPortNr = portNr;
			this.mDriver = (DedicatedDriver) driver;
			this.mOption = option;
			// This sets IP before the protocol, so the given protocol string is stored.
			CarrierType = CarrierType.IP;
			this.mName = modelname;
			this.mProtocolAsString = protocolasstring;
			this.mQuerryCount = querycnt;
			this.mRecMessageCount = rcvcodecnt;
			this.mCyladex = cyladex;
			// Only the first byte of each array is kept, and an empty array throws
			// IndexOutOfRangeException.
			this.mRecByteStart = strRecstart[0];
			this.mRecByteStop = strRecstop[0];
		}

		public override string ToString()
		{
			return mName;
		}

		public SerialOutputType GetPhysicalProtocolString()
		{
			return CarrierType switch
			{
				CarrierType.IP => SerialOutputType.IP,
				_ => SerialOutputType.IR,
			};
		}


		internal virtual SerialCode AddIRCode(SerialOutputType outputType, String name, String dispname,
											  String device, String direction, String znNr, byte[] bytes, String volgnr, bool visible)
		{
			// Lines that share a name and a 1-based zone number go into one SerialCode as extra
			// parts. The display name and device of later lines are ignored once the code exists.
			SerialCode serialCode = GetExistingOrNewSerialCode(name, dispname, device, znNr, false);
			serialCode.AddIRCodePart(outputType, direction, volgnr, bytes, false);

			return serialCode;
		}

		internal virtual void AddRS232Code(String name, String dispname, String DeviceType,
					   String direction, String volgNr, String znNr, String dataencoding, String p1, String p2,
					   String p3, String p4, String p5, String lengte, byte[] Codebytes, bool visible)
		{
			// SND and WAIT lines belong to send codes; every other direction is treated as part of
			// a receive code.
			if (direction.Equals("SND") ||
				direction.Equals("WAIT"))
			{
				SerialCode serialCode = GetExistingOrNewSerialCode(name, dispname, DeviceType, znNr, false);
				serialCode.AddRS232CodePart(direction, volgNr, dataencoding, p1, p2, p3, p4,
						p5, Codebytes, false);
			}
			else
			{
				// A "STRING" line always opens a new receive code, and the lines after it attach
				// to it.
				if (name == "STRING")
				{
					SerialReceiveCode rcCode = new SerialReceiveCode(name, dispname, DeviceType,
							volgNr, znNr, dataencoding, p1, p2, p3, p4, p5, lengte, Codebytes);
					mRcvCodes.Add(rcCode);
					return;
				}
				else
				{
					try
					{
						// A part is added only when the last receive code already has parts. With
						// no receive code yet, index -1 throws and the catch drops the line.
						if (mRcvCodes[mRcvCodes.Count - 1].
								GetRcvCodePartCount() != 0)
						{
							mRcvCodes[mRcvCodes.Count - 1].
								AddRS232ReceiveCodePart(name, dispname, DeviceType, volgNr, znNr,
										dataencoding, p1, p2, p3, p4, p5, lengte, Codebytes);
						}
					}
					catch (Exception)
					{
						// ignored
					}
				}
			}
		}

		private SerialCode GetExistingOrNewSerialCode(String name, String dispname, String device, string znNr, bool zeroBased)
		{
			// znNr must parse as an integer; a FormatException is not caught here and reaches the
			// caller.
			SerialCode serialCode = GetSerialCode(name, Int32.Parse(znNr), zeroBased);

			if (serialCode == null)
			{
				serialCode = new SerialCode(name, dispname, device, znNr);
				mSerialCodes.Add(serialCode);
			}

			return serialCode;
		}

		public SerialCode GetOtherCodeForAction(Actions prosoftaction)
		{
			// The code name is "CODE " plus the numeric action value, looked up in zone 1; an
			// action with value 12 looks for "CODE 12".
			return GetSerialCode("CODE " + ((int)prosoftaction).ToString(), 1, false);
		}

		public SerialCode GetSerialCode(String codename, int znSrcNr, bool zeroBased)
		{
			// Stored zone numbers are 1-based, so a zero-based caller's 0 is matched as 1.
			// "STRING" never matches, and the first match in list order wins.
			if (zeroBased)
				znSrcNr++;
			foreach (var test in mSerialCodes)
			{
				if (test.mName.Equals(codename) && codename != "STRING" && test.mZoneSourceNr == znSrcNr)
				{
					return test;
				}
			}

			return null;
		}

		public void DeleteCode(SerialCode ac)
		{
			mSerialCodes.Remove(ac);
		}

		public void DeleteCode(SerialCode ac, int volgnr)
		{
			// Removes part volgnr from the given code without checking that the code is in this
			// type's list.
			ac.DeleteCodePart(volgnr);
		}

		protected abstract IEnumerable<string> GetTypeSpecificDescriptionLines();

		public virtual List<string> GetDescriptionLines(String serialFunctionType, bool includeLibraryType, bool includeCodeCount, bool includeComments)
		{
			ResourceManager resources = new ResourceManager("be.cyladex.resources.Resources.IRSoftRes", typeof(ProsoftNames).Assembly);
			List<string> lines = new List<string>();
			// The medium line always comes first, and for IP it is prefixed with the caller's
			// function type text. Library, code count and subclass lines follow, and comments come
			// last after a blank separator line.
			if (CarrierType == CarrierType.IP)
				lines.Add(serialFunctionType + " " + resources.GetString("MediumIP"));
			else
				lines.Add(resources.GetString("MediumIR"));

			if (includeLibraryType)
			{
				if (mCyladex)
					lines.Add(resources.GetString("CyladexLibrary"));
				else
					lines.Add(resources.GetString("CustomLibrary"));
			}

			if (includeCodeCount)
				lines.Add(String.Format(resources.GetString("code_count"), GetCodeCount()));

			lines.AddRange(GetTypeSpecificDescriptionLines());

			if (includeComments)
			{
				lines.Add("");
				foreach (var comment in mComments)
				{
					lines.Add(comment);
				}
			}

			return lines;
		}

		protected virtual List<SerialCode> GetCodesToDelete()
		{
			return new List<SerialCode>();
		}

		public virtual int WriteCodes(StreamWriter w, bool GiveFeedback, int counter)
		{
			// Codes the subclass returns are removed for good from mSerialCodes, not only skipped
			// in this write.
			foreach (var toDelete in GetCodesToDelete())
			{
				mSerialCodes.Remove(toDelete);
			}

			foreach (var test in mSerialCodes)
			{
				// Send codes are written in list order with the current protocol string and output
				// type. Receive codes follow, each framed by the start and stop bytes.
				test.WriteCode(w, mProtocolAsString, SerialOutputType);
			}

			foreach (var code in mRcvCodes)
			{
				code.WriteRcvCode(w, mProtocolAsString, mRecByteStart, mRecByteStop);
			}

			// The counter comes back unchanged here; overrides may advance it.
			return counter;
		}

		public abstract void WriteSetup(StreamWriter w, String brandName, String typeName);

		public override int GetHashCode()
		{
			return base.GetHashCode();
		}

		public SerialCode AddSerialCode(String name, String device, String znNr)
		{
			// Always appends, even when a code with the same name and zone already exists, unlike
			// GetExistingOrNewSerialCode.
			SerialCode ncode = new SerialCode(name, "", device, znNr);
			mSerialCodes.Add(ncode);
			return ncode;
		}

		protected SerialCodePart GetSerialCodePart(String codeName, int zoneSrcNr, int partNr, String devType)
		{
			for (int i = 0; i < mSerialCodes.Count; i++)
			{
				// zoneSrcNr is zero-based here (+1 matches the stored 1-based number), and the
				// device type must match too. The first matching code answers even when it has no
				// part partNr, and then the result is null.
				if (mSerialCodes[i].mZoneSourceNr == zoneSrcNr + 1
						 && mSerialCodes[i].mName == codeName
						 && mSerialCodes[i].mDevType == devType)
				{
					return mSerialCodes[i].GetCodeForNr(partNr);
				}
			}

			return null;
		}

		public int GetSerialRcvCodesCount()
		{
			return mRcvCodes.Count;
		}

		public int GetQueryCount()
		{
			return mQuerryCount;
		}

		public SerialCodePart GetSerialCodePart(String code, int VolgNr)
		{
			for (int i = 0; i < mSerialCodes.Count; i++)
			{
				// Matches by name only, across all zones, and returns the part from the first code
				// that has part VolgNr.
				if (mSerialCodes[i].mName == code)
				{
					if (mSerialCodes[i].GetCodeForNr(VolgNr) != null)
						return mSerialCodes[i].GetCodeForNr(VolgNr);
				}
			}

			return null;
		}

		public void ClearCodes()
		{
			mSerialCodes.Clear();
		}

		public int GetCodeCount()
		{
			return mSerialCodes.Count;
		}

		/// <summary>
		/// if we need feedback codes in our serial codes
		/// </summary>
		/// <returns></returns>
		public virtual bool SupportsFeedBackCodes()
		{
			return CarrierType == CarrierType.IP;
		}

		public bool SupportsCoupledCodes()
		{
			// Only the AV function type supports coupled codes.
			return SerialFunctionType switch
			{SerialFunctionType.AV => true,
				_ => false,
			};
		}

		public SerialReceiveCode GetSerialRcvCode(int VolgNr)
		{
			// VolgNr is a zero-based index; on a non-empty list an out-of-range value throws
			// instead of returning null.
			if (mRcvCodes.Count == 0)
				return null;
			// The index comes from the VolgNr argument.
			return mRcvCodes[VolgNr];
		}

		protected virtual void AddPropertiesToClone(SerialType serialType)
		{
			// Codes are cloned one by one and comments get a new list, so the copy shares no list
			// with the source.
			serialType.mComments = new List<String>(mComments);
			serialType.mSerialCodes.Clear();
			serialType.mRcvCodes.Clear();
			serialType.mBaudRate = mBaudRate;
			foreach (var serialCode in mSerialCodes)
			{
				serialType.mSerialCodes.Add(serialCode.Clone());
			}
			foreach (SerialReceiveCode code in mRcvCodes)
			{
				serialType.mRcvCodes.Add(code.Clone());
			}
			serialType.mName = mName;
			serialType.mDataFileEncoding = mDataFileEncoding;
			serialType.mQuerryCount = mQuerryCount;
			serialType.mRecMessageCount = mRecMessageCount;
			serialType.mResendCycles = mResendCycles;
			serialType.mCyladex = mCyladex;
			// The carrier is copied before the protocol string so that the setter stores it on the
			// copy. The port goes through the string setter and so notifies the copy's
			// subscribers.
			serialType.CarrierType = CarrierType;
			serialType.mProtocolAsString = mProtocolAsString;
			serialType.mRecByteStart = mRecByteStart;
			serialType.mRecByteStop = mRecByteStop;
			serialType.IPPortNr = this.IPPortNr;
		}

		public override bool Equals(Object obj)
		{
			try
			{
				int i = 0;
				if (obj is not SerialType)
				{
					return false;
				}

				SerialType ost = (SerialType)obj;
				// Cheap count and field checks run first, so differing types return before any
				// code is compared.
				if (ost.GetSerialRcvCodesCount() != this.GetSerialRcvCodesCount())
					return false;
				if (ost.GetQueryCount() != this.GetQueryCount())
					return false;
				if (ost.mSerialCodes.Count != this.mSerialCodes.Count)
					return false;
				if (ost.mComments.Count != this.mComments.Count)
					return false;
				if (ost.mProtocolAsString != this.mProtocolAsString)
					return false;
				if (ost.mDataFileEncoding != this.mDataFileEncoding
						|| ost.mBaudRate != this.mBaudRate
						|| ost.mResendCycles != this.mResendCycles
						|| ost.mQuerryCount != this.mQuerryCount
						|| ost.mRecMessageCount != this.mRecMessageCount
						|| ost.mCyladex != this.mCyladex
						|| ost.mRecByteStart != this.mRecByteStart
						|| ost.mRecByteStop != this.mRecByteStop
						|| ost.IPPortNr != this.IPPortNr)
				{
					return false;
				}
				for (i = 0; i < mComments.Count; i++)
				{
					if (!(ost.mComments[i].Equals(this.mComments[i])))
					{
						return false;
					}
				}
				i = 0;
				// Receive codes must match in the same order as in the other type.
				foreach (SerialReceiveCode ostCode in ost.mRcvCodes)
				{
					if (!ostCode.Equals(this.mRcvCodes[i]))
						return false;
					i++;
				}

				SerialCode ownSerial = null;
				SerialCode ostSerial = null;
				// Send codes are matched by name and zone number, not by position, so two types
				// with the same codes in a different order are equal. A missing match gives null,
				// and Equals on null is expected to fail.
				for (i = 0; i < this.mSerialCodes.Count; i++)
				{
					ownSerial = this.mSerialCodes[i];
					ostSerial = ost.GetSerialCode(ownSerial.mName,
							ownSerial.mZoneSourceNr, false);
					if (!ownSerial.Equals(ostSerial))
					{
						return false;
					}
				}

				return true;
			}
			catch (Exception)
			{
				// Any exception during the comparison, such as an index out of range, makes the
				// types unequal.
				return false;
			}
		}

		public String GetStartOfCodeAsString()
		{
			byte[] start = new byte[1];
			start[0] = mRecByteStart;
			// Yields a one-character string; with Encoding.ASCII a byte above 127 becomes '?'.
			return Encoding.ASCII.GetString(start);
		}

		public virtual String GetDefaultDisplayNameForCode(SerialCode code)
		{
			return "";
		}

		public virtual bool SetDisplayNameForCode(SerialCode code, String displayName)
		{
			// The base sets the name and returns false; overrides may return true.
			code.SetDisplayName(displayName);
			return false;
		}

		/// <summary>
		/// Integer form of the port, without the string parsing of IPPortNr.
		/// </summary>
		public int IpPort => mIPPortNr;

		/// <summary>
		/// The property name sent with PropertyChanged when the port is assigned.
		/// </summary>
		public static string IPPORTNR_PROPERTY = "IPPortNr";

		public event PropertyChangedEventHandler PropertyChanged;

		private void NotifyPropertyChanged(String propertyname)
		{
			// Raises the event only when a handler is attached.
			if (PropertyChanged != null)
			{
				PropertyChanged(this, new PropertyChangedEventArgs(propertyname));
			}
		}

		public abstract object Clone();

		public abstract List<CodeCollection> GetCodeCollectionList();
	}
}
