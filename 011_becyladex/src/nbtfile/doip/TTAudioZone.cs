/*
 * Models an audio zone with eight input slots, each able to point at an audio source on some
 * central unit. GetAvailableSources turns the available slots into TTAudioSource lookup keys.
 * Clone copies the slots and the room list. GenerateLookUpKey and getZoneAdres each work with
 * their own packed int layout.
 */
using System;
using System.Collections.Generic;
using System.Resources;
using System.Linq;
using be.cyladex.print.print;
using be.cyladex.nbtbase.classes;
using be.cyladex.nbtbase.constants;
using be.cyladex.resources.Resources;

namespace be.cyladex.nbtfile.doip
{
	public class TTAudioZone : TTMultiRoomScreenDevice, ICloneable, IPrintable
	{
		private int _param;

		/// <summary>
		/// the kind of the audiozone
		/// </summary>
		public int mKind;

		public int RequiredPages
		{
			get { return 1; }
		}

		public int Param
		{
			get
			{
				return _param;
			}
			set
			{
				_param = value;
			}
		}

		#region " Instance variables "

		/// <summary>
		/// One TTAudZoneInput per input; both constructors fill all eight slots.
		/// </summary>
		public TTAudZoneInput[] mInputs = new TTAudZoneInput[8];

		#endregion

		public TTAudioZone( int kind, int Param, string name, int cen, short load ) : base( name, 9, new List<int>(), (byte)cen, 31, load )
		{
			mKind = kind;
			this.Param = Param;
			for ( int i = 0; i < 8; i++ )
			{
				// Slots start unavailable, pointing at no central unit (-1) and hidden; the
				// name-only constructor makes them visible instead.
				this.mInputs[i] = new TTAudZoneInput( 0, false, -1, false );
			}
		}


		/// <summary>
		/// Constructs a zone with the given name and address
		/// </summary>
		/// <param name="name">name of the object</param>
		/// <param name="cen">centralUnit of the address</param>
		/// <param name="load">load of the address</param>
		public TTAudioZone( string name, int cen, short load ) : base( name, 9, new List<int>(), (byte)cen, 31, load )
		{
			this.mKind = 0;
			this.Param = 0;
			for ( int i = 0; i < 8; i++ )
			{
				this.mInputs[i] = new TTAudZoneInput( 0, false, -1, true );
			}
		}

		public void Print( PrintElement element, DoipTable tabel, int key, bool extended, int page )
		{
			ResourceManager rm = new ResourceManager( "be.cyladex.resources.NBTRes.ProSoftRes", typeof( be.cyladex.resources.Resources.ProsoftNames ).Assembly );
			// The label is the resource text, then the zone address built from key, then a colon,
			// followed by the zone name.
			element.AddData( rm.GetString( "IDS_Audiozone" ) + " " + getZoneAdres( key, tabel ) + ":", Name, 3, 1 );
		}

		#region " Public Functions "

		/// <summary>
		/// Clones the object
		/// </summary>
		/// <returns>a cloned Audoizone</returns>
		public override object Clone()
		{
			TTAudioZone az = new TTAudioZone( this.mKind, this.Param, this.Name, Centrale, this.Address.mNr );
			for ( int i = 0; i < this.mInputs.Length; i++ )
			{
				// Copies each slot field by field so the clone shares no input objects with this
				// zone.
				az.mInputs[i] = new TTAudZoneInput( this.mInputs[i].Nr, this.mInputs[i].Available, this.mInputs[i].CentralNr, this.mInputs[i].Visible );
			}
			az.Room = Room.ToList();
			return az;
		}

		public static string getZoneAdres( int key, DoipTable tabel )
		{
			// Expects the central unit in bits 8 to 15 and the number in bits 0 to 7, e.g. key
			// 0x0203 gives central 2, number 3. The central unit's name is prefixed only when the
			// table has more than one central unit.
			int cen = ( key & 0xff00 ) >> 8;
			int nr = key & 0xFF;
			if ( tabel.Centrales.Count > 1 )
			{
				return CentralUnit.GetCentralUnitName( cen ) + " " + nr;
			}
			return nr + "";
		}

		/// <summary>
		/// Function that returns an array with all sources
		/// </summary>
		/// <returns>the available sources</returns>
		public int[] GetAvailableSources()
		{
			int[] res = new int[8];
			for ( int i = 0; i < 8; i++ )
			{
				if ( mInputs[i].Available )
				{
					// Slots that aren't available stay 0 in the result.
					res[i] = TTAudioSource.GenerateLookUpKey( (byte)mInputs[i].CentralNr, mInputs[i].Nr );
				}
			}
			return res;
		}

		#endregion

		#region " Privates "

		internal override bool CheckRoom( int roomNr )
		{
			return true; // always in a room
		}

		public override bool CanUseCoupledOledButtons( Actions act, bool shortFunction )
		{
			// Previous, next and MP3 play work only as a short function; every other action is
			// refused.
			switch ( act )
			{
				case Actions.PREVIOUS:
				case Actions.NEXT:
				case Actions.PLAYMP3:
					return shortFunction;
				default:
					return false;
			}
		}

		#endregion

		public byte[] GetFunctionSelectorLevelValue()
		{
			byte[] result = new byte[3];
			byte[] loadBytes = BitConverter.GetBytes( Load );
			result[0] = Centrale;
			// Centrale goes first, then Load's bytes from BitConverter in machine byte order,
			// starting at index 1; this fits the three-byte array only when Load converts to two
			// bytes.
			Array.Copy( loadBytes, 0, result, 1, loadBytes.Length );
			return result;
		}

		public override bool ShowCentralDisplayText()
		{
			return true;
		}

		public static int GenerateLookUpKey( byte centralUnit, int load )
		{
			// Like TTAudioSource's key but with 0x1F (31, as passed to the base constructor) in
			// the third byte, e.g. central 1 and load 4 give 0x011F0004.
			return ( centralUnit << 24 ) | ( 0x001F0000 ) | load;
		}
	}
}
