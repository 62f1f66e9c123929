/*
 * Models one bus interface board: lists of the devices it carries, sorted by kind, and a start
 * number and count for each device group, with its configuration written to and read from files.
 * For writing, WriteInterfaceData first lets the subclass prepare through
 * PrepareInterfaceForBinaryOrXML. It then pulls a binary image and an XML table from the abstract
 * hooks and writes them to files named after BusAddress.GetHashCode(). Reading loads an XML file
 * and hands it to the subclass's ReadInterfaceData(XmlNode), then deletes the file. Equality
 * follows BusAddress, while hashing follows Address, so both addresses matter to collections
 * holding interfaces.
 */
using System;
using System.Collections.Generic;
using System.Xml;
using System.IO;

using be.cyladex.irtable.irtable;
using be.cyladex.nbtbase.classes;
using be.cyladex.nbtbase.constants;
using be.cyladex.nbtbase.interfaces;
using be.cyladex.nbtbase.usercontrols;
using be.cyladex.nbtfile.interfaces;
using be.cyladex.nbtfile.doip.motors;
using be.cyladex.nbtbase.doip;

namespace be.cyladex.nbtfile.doip
{
	public abstract class Interface : NbtObject, IAddressableObject
	{
		/// <summary>
		/// GetIOType returns INPUT or OUTPUT from these values, or 0 for a type it doesn't list.
		/// </summary>
		public static int INPUT = 1;
		public static int IO = 2;
		public static int OUTPUT = 3;
		/// <summary>
		/// Every device group has a start number and a count. Starts begin at -1 and counts at 0
		/// until something assigns them, and forceSetDimCount builds the dimmer range shown in Name
		/// from DimStart and the new count.
		/// </summary>
		private int _inpStart = -1;
		private int _inpCount = 0;
		private int _audZoneStart = -1;
		private int _audZoneCount = 0;
		private int _audSourceStart = -1;
		private int _audSourceCount = 0;
		private int _sensStart = -1;
		private int _sensCount = 0;
		private int _otherStart = -1;
		private int _otherCount = 0;
		private int _lcdStart = -1;
		private int _lcdCount = 0;
		private int _motionStart = -1;
		private int _motionCount = 0;
		private int _accessControlStart = -1;
		private int _accessControlCount = 0;
		private int _relStart = -1;
		private int _relCount = 0;
		private int _dimStart = -1;
		private int _dimCount = 0;
		private int _motStart = -1;
		private int _motCount = 0;
		private int _ventilationStart = -1;
		private int _ventilationCount = 0;
		private int _fanStart = -1;
		private int _fanCount = 0;
		private int _rgbStart = -1;
		private int _rgbCount = 0;
		private int _tcStart = -1;
		private int _tcCount = 0;
		private int _buzzerStart = -1;
		private int _buzzerCount = 0;
		private int _option = 0;
		/// <summary>
		/// Holds the raw int passed to the constructor; Kind casts it to Interfaces and GetKind
		/// returns it unchanged.
		/// </summary>
		private int _kind;



		/// <summary>
		/// Default bus address until the setter, SetAddress or CreateCopy replaces it; Equals,
		/// ToString and the names of written files all read it.
		/// </summary>
		private BusAdres _busAddress = new BusAdres(1, 1, 0);

		/// <summary>
		/// Each subclass derives its own bus address from the central unit and the table.
		/// </summary>
		public abstract BusAdres CreateAddress( CentralUnit centrale, DoipTable table );

		public virtual BusAdres BusAddress
		{
			get
			{
				return _busAddress;
			}
			set
			{
				_busAddress = value;
			}
		}
		
		/// <summary>
		/// Kept apart from BusAddress: GetHashCode and the IAddressableObject view use this one, so
		/// it has to be assigned before the object is hashed.
		/// </summary>
		public TTAdres Address { get; set; }
		
		IAddressable IAddressableObject.Address => Address;
		
		public be.cyladex.dalitable.dalitable.DaliTable mDaliTable { get; set; }

		/// <summary>
		/// Casts the stored int to the Interfaces enum; only subclasses may change it after
		/// construction.
		/// </summary>
		public Interfaces Kind
		{
			get
			{
				return (Interfaces)_kind;
			}
			protected set
			{
				_kind = (int)value;
			}
		}

		/// <summary>
		/// The device lists are keyed by int and each holds one kind of device; no code in this
		/// class fills them.
		/// </summary>
		public TTDeviceList<int, TTAudioZone> mAudZones = new TTDeviceList<int, TTAudioZone>();

		public TTDeviceList<int, TTAudioSource> mAudSources = new TTDeviceList<int, TTAudioSource>();

		public TTDeviceList<int, TTSensor> Sensors = new TTDeviceList<int, TTSensor>();

		public TTDeviceList<int, TTOtherDevice> mOtherDevs = new TTDeviceList<int, TTOtherDevice>();

		public TTDeviceList<int, TTButton> mButtons = new TTDeviceList<int, TTButton>();

		public TTDeviceList<int, TTDisplay> mDisplays = new TTDeviceList<int, TTDisplay>();

		public TTDeviceList<int, TTCPConnector> mCPConnectors = new TTDeviceList<int, TTCPConnector>();

		public TTDeviceList<int, TTSolarPanelDevice> mSolarPanels = new TTDeviceList<int, TTSolarPanelDevice>();

		public TTDeviceList<int, TTSmartBatteryDevice> mSmartBatteries = new TTDeviceList<int, TTSmartBatteryDevice>();

		public int LcdStart
		{
			get
			{
				return _lcdStart;
			}
			set
			{
				_lcdStart = value;
			}
		}

		public TTDeviceList<int, TTAccessControl> mAccesssControls = new TTDeviceList<int, TTAccessControl>();

		public int TcStart
		{
			get
			{
				return _tcStart;
			}
			set
			{
				_tcStart = value;
			}
		}

		public TTDeviceList<int, TTMotionDetector> mMotionDetectors = new TTDeviceList<int, TTMotionDetector>();

		public int RgbStart
		{
			get
			{
				return _rgbStart;
			}
			set
			{
				_rgbStart = value;
			}
		}

		public int FanStart
		{
			get
			{
				return _fanStart;
			}
			set
			{
				_fanStart = value;
			}
		}

		public TTDeviceList<int, TTBuzzer> mBuzzers = new TTDeviceList<int, TTBuzzer>();

		public int MotStart
		{
			get
			{
				return _motStart;
			}
			set
			{
				_motStart = value;
			}
		}

		public int RelStart
		{
			get
			{
				return _relStart;
			}
			set
			{
				_relStart = value;
			}
		}

		public int DimStart
		{
			get
			{
				return _dimStart;
			}
			set
			{
				_dimStart = value;
			}
		}

		public int VentilationStart
		{
			get
			{
				return _ventilationStart;
			}
			set
			{
				_ventilationStart = value;
			}
		}

		/// <summary>
		/// Reports -1 whenever mAudZones is empty, whatever start was stored; e.g. _audZoneStart 5
		/// with no zones gives -1.
		/// </summary>
		public int AudZoneStart
		{
			get
			{
				if (mAudZones.Count == 0)
				{
					return -1;
				}
				return _audZoneStart;
			}
			set
			{
				_audZoneStart = value;
			}
		}

		public int AudSourceStart
		{
			get
			{
				return _audSourceStart;
			}
			set
			{
				_audSourceStart = value;
			}
		}

		public int BuzzerStart
		{
			get
			{
				return _buzzerStart;
			}
			set
			{
				_buzzerStart = value;
			}
		}

		public int OtherDeviceStart
		{
			get
			{
				return _otherStart;
			}
			set
			{
				_otherStart = value;
			}
		}

		public int InpStart
		{
			get
			{
				return _inpStart;
			}
			set
			{
				_inpStart = value;
			}
		}

		public int SensStart
		{
			get
			{
				return _sensStart;
			}
			set
			{
				_sensStart = value;
			}
		}

		public int MotionStart
		{
			get
			{
				return _motionStart;
			}
			set
			{
				_motionStart = value;
			}
		}

		public int AccessControlStart
		{
			get
			{
				return _accessControlStart;
			}
			set
			{
				_accessControlStart = value;
			}
		}

		public TTDeviceList<int, TTMotor> mMotors = new TTDeviceList<int, TTMotor>();

		public TTDeviceList<int, TTRelay> mRelays = new TTDeviceList<int, TTRelay>();

		public TTDeviceList<int, TTDimmer> mDimmers = new TTDeviceList<int, TTDimmer>();

		public TTDeviceList<int, TTMultiSpeedFanBase> mFans = new TTDeviceList<int, TTMultiSpeedFanBase>();

		public TTDeviceList<int, TTVentilation> mVentilation = new TTDeviceList<int, TTVentilation>();

		public TTDeviceList<int, TTRGBDimmerBase> mRgb = new TTDeviceList<int, TTRGBDimmerBase>();

		/// <summary>
		/// Virtual, so a subclass can compute the input count instead of using the stored field.
		/// </summary>
		public virtual int InpCount
		{
			get
			{
				return _inpCount;
			}
			set
			{
				_inpCount = value;
			}
		}

		/// <summary>
		/// Virtual for the same reason as InpCount.
		/// </summary>
		public virtual int VentilationCount
		{
			get
			{
				return _ventilationCount;
			}
			set
			{
				_ventilationCount = value;
			}
		}

		public int BuzzerCount
		{
			get
			{
				return _buzzerCount;
			}
			set
			{
				_buzzerCount = value;
			}
		}

		public int AudZoneCount
		{
			get
			{
				return _audZoneCount;
			}
			set
			{
				_audZoneCount = value;
			}
		}

		public int AudSourceCount
		{
			get
			{
				return _audSourceCount;
			}
			set
			{
				_audSourceCount = value;
			}
		}

		public int OtherCount
		{
			get
			{
				return _otherCount;
			}
			set
			{
				_otherCount = value;
			}
		}

		public int SensCount
		{
			get
			{
				return _sensCount;
			}
			set
			{
				_sensCount = value;
			}
		}

		public int AccessControlCount
		{
			get
			{
				return _accessControlCount;
			}
			set
			{
				_accessControlCount = value;
			}
		}

		public int MotionCount
		{
			get
			{
				return _motionCount;
			}
			set
			{
				_motionCount = value;
			}
		}

		public int LcdCount
		{
			get
			{
				return _lcdCount;
			}
			set
			{
				_lcdCount = value;
			}
		}

		public int RelCount
		{
			get
			{
				return _relCount;
			}
			set
			{
				_relCount = value;
			}
		}

		public int DimCount
		{
			get
			{
				return _dimCount;
			}
			set
			{
				_dimCount = value;
			}
		}

		public int MotCount
		{
			get
			{
				return _motCount;
			}
			set
			{
				_motCount = value;
			}
		}

		public int FanCount
		{
			get
			{
				return _fanCount;
			}
			set
			{
				_fanCount = value;
			}
		}

		public int RgbCount
		{
			get
			{
				return _rgbCount;
			}
			set
			{
				_rgbCount = value;
			}
		}

		public int TcCount
		{
			get
			{
				return _tcCount;
			}
			set
			{
				_tcCount = value;
			}
		}

		public int Option
		{
			get
			{
				return _option;
			}
			set
			{
				_option = value;
			}
		}

#region " Constructors & instance functions "

		/// <summary>
		/// Creates a interfaceobject with the given IO-type
		/// </summary>
		/// <param name="kind">can be IO, OUTPUT or INPUT</param>
		protected Interface( int kind ) : this( "", kind )
		{
		}

		/// <summary>
		/// Constructs an interface object with the given name and kind
		/// </summary>
		/// <param name="name">Name of the interface</param>
		/// <param name="kind">kind of the interface</param>
		public Interface( string name, int kind )
		{
			this.Name = name;
			_kind = kind;
		}

		public int GetKind()
		{
			return _kind;
		}

		/// <summary>
		/// Indicates if a device type is supported by a <= 2.6 system
		/// </summary>
		/// <param name="type"></param>
		/// <returns></returns>
		public static bool CompatibilityPROSOFT5( int type )
		{
			// Membership test: only the numbers in the first case group give true. The second
			// group falls through to default, so it returns false just like any unlisted number,
			// e.g. 2 or 1000.
			switch ( type )
			{
				case 1:
				case 9:
				case 10:
				case 11:
				case 16:
				case 26:
				case 30:
				case 31:
				case 35:
				case 38:
				case 39:
				case 43:
				case 44:
				case 47:
				case 48:
				case 50:
				case 51:
				case 52:
				case 53:
				case 54:
				case 55:
				case 57:
				case 58:
				case 59:
				case 60:
				case 61:
				case 62:
				case 63:
				case 64:
				case 65:
				case 66:
				case 67:
				case 69:
				case 71:
				case 72:
				case 73:
				case 81:
				case 82:
				case 88:
				case 104:
				case 105:
				case 106:
				case 127:
				case 151:
				case 152:
				case 153:
				case 154:
				case 155:
				case 156:
				case 157:
				case 158:
				case 159:
				case 201:
				case 202:
				case 203:
				case 204:
				case 205:
				case 206:
				case 207:
				case 220:
				case 221:
				case 239:
				case 240:
				case 242:
				case 243:
				case 244:
				case 245:
				case 246:
				case 247:
				case 248:
				case 249:
				case 250:
				case 251:
				case 256:
				case 258:
				case 259:
				case 260:
				case 261:
					return true;
				case 2:
				case 4:
				case 12:
				case 13:
				case 14:
				case 15:
				case 22:
				case 23:
				case 24:
				case 25:
				case 27:
				case 28:
				case 29:
				case 32:
				case 33:
				case 34:
				case 36:
				case 37:
				case 40:
				case 41:
				case 42:
				case 45:
				case 46:
				case 49:
				case 131:
				case 140:
				case 241:
				case 253:
				default:
					return false;
			}
		}

		/// <summary>
		/// Gets bitmask IO, INPUT or OUTPUT depending on the tpyoe
		/// </summary>
		public static int GetIOType( int type )
		{
			// Classifies a device type by lookup: 1 gives INPUT, 104 gives OUTPUT, and 3 is in
			// neither list, so it gives 0.
			switch ( type )
			{
				case 1:
				case 2:
				case 4:
				case 9:
				case 10:
				case 11:
				case 12:
				case 16:
				case 26:
				case 30:
				case 31:
				case 34:
				case 35:
				case 38:
				case 39:
				case 43:
				case 44:
				case 45:
				case 47:
				case 48:
				case 49:
				case 50:
				case 51:
				case 52:
				case 53:
				case 54:
				case 55:
				case 57:
				case 58:
				case 59:
				case 60:
				case 61:
				case 62:
				case 63:
				case 64:
				case 65:
				case 66:
				case 67:
				case 69:
				case 71:
				case 72:
				case 73:
				case 81:
				case 82:
				case 88:
				case 127:
				case 207:
				case 220:
				case 221:
				case 240:
				case 244:
				case 245:
				case 246:
				case 247:
				case 256:
				case 258:
				case 260:
				case 261:
					return INPUT;
				case 104:
				case 105:
				case 106:
				case 131:
				case 140:
				case 151:
				case 152:
				case 153:
				case 154:
				case 155:
				case 156:
				case 157:
				case 158:
				case 159:
				case 201:
				case 202:
				case 203:
				case 204:
				case 205:
				case 206:
				case 239:
				case 242:
				case 243:
				case 248:
				case 249:
				case 250:
				case 251:
				case 253:
				case 259:
					return OUTPUT;
				default:
					return 0;
			}
		}

		/// <summary>
		/// Initialisation of the dimmercounter
		/// </summary>
		/// <param name="value">the value it is initialised to</param>
		public void initDimCount( int value )
		{
			// Sets DimCount only; unlike forceSetDimCount, it leaves Name, RgbCount and TcCount
			// untouched.
			DimCount = value;
		}

		/// <summary>
		/// change the value of a dimmercounter
		/// </summary>
		/// <param name="value">the new value</param>
		public void forceSetDimCount( int value )
		{
			// IndexOf finds the first "(" in the name.
			int index = Name.IndexOf( "(" );
			// If second check fails, "(" is that of the units so ignore it
			if ( index != -1 && Name.Substring( index ).EndsWith( ")" ) )
			{
				// Last number of the range, e.g. DimStart 1 and value 4 give max 4, so "Dimmer (1
				// - 8)" becomes "Dimmer (1 - 4)".
				int max = value + ( DimStart - 1 );
				Name = Name.Substring( 0, index ).Trim() + " (" + DimStart + " - " + max + ")";
			}
			DimCount = value;
			// RGB and colour-temperature counts follow the new dimmer count only when they are
			// already positive; a zero count stays zero.
			if ( RgbCount > 0 )
			{
				RgbCount = value;
			}
			if ( TcCount > 0 )
			{
				TcCount = value;
			}
		}
#endregion

		/// <summary>
		/// adds the given button to this board at the given index
		/// </summary>
		/// <param name="index">the entrynr where the button has to be added</param>
		/// <param name="sw">the button to be added</param>
		public virtual void AddInput( int index, TTButton sw )
		{
		}

		/// <summary>
		/// Hook for subclasses to run before removal from the table; the base does nothing.
		/// </summary>
		public virtual void PrepareForDelete( DoipTable table )
		{
		}

		/// <summary>
		/// The base only stores the address; the table parameter is there for overrides.
		/// </summary>
		internal virtual void SetAddress( BusAdres address, DoipTable table )
		{
			BusAddress = address;
		}

		public virtual Interface CreateCopy( BusAdres address, DoipTable table )
		{
			// Clone comes from NbtObject; the copy then gets the new bus address and this object's
			// Address.
			Interface result = (Interface)Clone();
			result.BusAddress = address;
			result.Address = Address;
			return result;
		}

		public string ToString( bool showCentrale )
		{
			// Bus address text, then a space, then Name; showCentrale is passed on to
			// BusAdres.ToString.
			return BusAddress.ToString( showCentrale ) + " " + Name;
		}

		public override string ToString()
		{
			return ToString( true );
		}

		public override bool Equals( object obj )
		{
			// Two interfaces count as equal when their bus addresses are equal; any other case
			// falls back to base.Equals.
			if ( obj is Interface && ( ( Interface ) obj ).BusAddress.Equals( BusAddress ) )
			{
				return true;
			}
			return base.Equals( obj );
		}

		public bool WriteInterfaceData( IDoipTableManager tabel, int writeaction, string path )
		{
			bool res = true;
			// Preparation runs before both writers so the binary and XML data come from the same
			// prepared state.
			PrepareInterfaceForBinaryOrXML( tabel );
			if ( writeaction == 3 )
			{
				// The binary file is written only when writeaction is 3. The &= assignment still
				// evaluates the XML write afterwards, so a failed binary write doesn't stop it;
				// the result is false if either write fails.
				res &= WriteInterfaceDataBinary( tabel.DoipTable, path );
			}
			res &= WriteInterfaceDataXML( tabel.DoipTable, path );
			return res;
		}

		private bool WriteInterfaceDataBinary( DoipTable tabel, string path )
		{
			try
			{
				// Any exception from building or writing the bytes is shown in a message box and
				// turned into false.
				List<byte> bytes = GetInterfaceDataBinary( tabel );
				WriteInterfaceDataBinary( path, bytes );
				return true;
			}
			catch ( Exception ex )
			{
				TTMessageBox.Show( "Error for Interface " + Name + ": " + ex.Message );
				return false;
			}
		}

		private void WriteInterfaceDataBinary( string path, List<byte> bytes )
		{
			// A subclass that returns null bytes gets no file, and the caller still reports
			// success.
			if ( bytes == null )
			{
				return;
			}
			try
			{
				// write to file
				FileInfo fic = new FileInfo( path + "\\download\\interface" + BusAddress.GetHashCode() + "\\download1.cfg" );
				if ( !fic.Directory.Exists )
				{
					// Creates the folder on first write; WriteAllBytes then replaces any existing
					// file.
					Directory.CreateDirectory( fic.DirectoryName );
				}
				File.WriteAllBytes( fic.FullName, bytes.ToArray() );
			}
			catch ( Exception ex )
			{
				// Wraps the cause so the caller's message box shows this text with the inner
				// exception attached.
				throw new Exception( "Failed to write binary to file", ex );
			}
		}

		/// <summary>
		/// The order of these hooks is fixed by WriteInterfaceData: prepare first, then the binary
		/// data, then the XML data.
		/// </summary>
		protected abstract void PrepareInterfaceForBinaryOrXML( IDoipTableManager tabel );
		protected abstract List<byte> GetInterfaceDataBinary( DoipTable tabel );
		protected abstract IXMLWritable GetInterfaceDataXML();

		private bool WriteInterfaceDataXML( DoipTable tabel, string path )
		{
			try
			{
				// A failure in either building or writing the XML table is reported per interface,
				// and the method returns false.
				IXMLWritable xmlTable = GetInterfaceDataXML();
				WriteInterfaceDataXML( path, xmlTable );
			}
			catch ( Exception ex )
			{
				TTMessageBox.Show( "Error for Interface " + Name + ": " + ex.Message );
				return false;
			}
			return true;
		}

		protected void WriteInterfaceDataXML( string path, IXMLWritable table )
		{
			// A null table writes no file and counts as success.
			if ( table == null )
			{
				return;
			}
			XmlTextWriter writer = null;
			try
			{
				// Written next to the download folder as <path>\interface<hash of BusAddress>.xml;
				// a null encoding lets XmlTextWriter choose its default.
				writer = new XmlTextWriter( path + "\\interface" + BusAddress.GetHashCode() + ".xml", null );
				writer.Formatting = Formatting.Indented;
				// Writes an XML declaration marked standalone="yes".
				writer.WriteStartDocument( true );
				table.WriteToXml( writer );
				writer.WriteEndDocument();
				writer.Flush();
				writer.Close();
			}
			catch ( Exception ex )
			{
				throw new Exception( "Failed to write nbt to file", ex );
			}
			finally
			{
				// Closes the writer when an exception skipped the Close inside the try block.
				if ( writer != null )
				{
					writer.Close();
				}
			}
		}

		public bool ReadInterfaceData( string filename )
		{
			try
			{
				XmlDocument xdoc = new XmlDocument();
				// With no resolver, external DTDs and entities referenced by the file aren't
				// fetched.
				xdoc.XmlResolver = null;
				xdoc.Load( filename );
				// The subclass parses the document's first child node.
				ReadInterfaceData( xdoc.FirstChild );
				// The file is deleted only after loading and parsing succeed; on any exception it
				// stays on disk and false is returned.
				File.Delete( filename );
				return true;
			}
			catch ( Exception exc )
			{
				TTMessageBox.Show( "Error for Interface " + Name + ": " + exc.Message );
			}
			return false;
		}

		protected abstract void ReadInterfaceData( XmlNode node );

		/// <summary>
		/// Hashes Address, not the BusAddress that Equals compares.
		/// </summary>
		public override int GetHashCode()
		{
			return Address.GetHashCode();
		}
	}
}
