/*
 * Models an audio source with the address (central, 119, number) and ten presets, slots 0 to 9.
 * Callers' preset 10 maps to slot 0 in the getters. Whether a preset exists depends on the serial
 * library entry chosen by brand and type, through GetCodeFor and HasCodeFor. Changes to preset
 * names or shuffle made through the setters fire a property-changed broadcast, but only when
 * something is set. GetScreenBytes packs the source into a fixed 106-byte record, and
 * GenerateLookUpKey builds the int key that TTAudioZone uses to refer to a source.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Text;
using be.cyladex.irtable.irtable;
using be.cyladex.nbtbase;
using be.cyladex.nbtbase.classes;
using be.cyladex.nbtbase.constants;
using be.cyladex.nbtbase.doip;

namespace be.cyladex.nbtfile.doip
{
	public class TTAudioSource : TTDevice
	{
		/// <summary>
		/// Brand and type select the serial library entry in GetCodeFor; they can't be changed
		/// after construction.
		/// </summary>
		private string mBrand;
		private string mType;

		/// <summary>
		/// Passed to GetSourceCodeForAction as the source's number on the device.
		/// </summary>
		public int mNrOnDev;
		public bool mControlled;
		public bool mInternal;

		public string Brand
		{
			get
			{
				return this.mBrand;
			}
		}
		public string Type
		{
			get
			{
				return this.mType;
			}
		}
		
		public bool HasFeedback { get; set; }

		public TTAudioSourceType AudioSourceType { get; set; }

		public string UnderlayingDeviceId { get; set; }

		public TTNextPreviousSupport SupportNextPrevious { get; set; }

		/// <summary>
		/// Every constructor replaces this array; the third one stores its argument as given, null
		/// included.
		/// </summary>
		public TTPreset[] Presets = new TTPreset[10];

		public enum TTAudioSourceType
		{
			Favorits = 0,
			Playlists = 1,
			Spotify = 2,
			TuneIn = 3,
			Deezer = 4,
			LineIn = 5,
			ExternalLib = 6,
			OptIn = 7,
			// A source of the system itself; the number is the next free one, no file gives it.
			Cyladex = 8,
			Undifined = 127,
		}

		public enum TTNextPreviousSupport
		{
			YES, NO, MAYBE
		}

		#region " Constructors "

		/// <summary>
		/// initialisation with name nr
		/// </summary>
		/// <param name="nr">the name number     </param>
		public TTAudioSource( int nr ) : base( "", new TTAdres( 0, 119, (short)nr ) )
		{
			// Numbers 1 to 8 get a fixed short name; any other number gets "?".
			switch ( nr )
			{
				case 1:
					Name = "FM";
					break;
				case 2:
					Name = "CD";
					break;
				case 3:
					Name = "HDD";
					break;
				case 4:
					Name = "MP3";
					break;
				case 5:
					Name = "DVD";
					break;
				case 6:
					Name = "VID";
					break;
				case 7:
					Name = "SAT";
					break;
				case 8:
					Name = "AUX";
					break;
				default:
					Name = "?";
					break;
			}
			// Ten empty presets, one per slot 0 to 9, each carrying its own index.
			this.Presets = new TTPreset[10];
			for ( int i = 0; i < 10; i++ )
			{
				this.Presets[i] = new TTPreset( (byte)i, "" );
			}
		}

		/// <summary>
		/// constructs an audio source according its parameters
		/// </summary>
		/// <param name="name">the name</param>
		/// <param name="nr">the number</param>
		/// <param name="cen">the central</param>
		/// <param name="controlled">true if controlled</param>
		/// <param name="nrOnDev">the nr on the ir-'interface'</param>
		/// <param name="brand">the brand</param>
		/// <param name="type">the type</param>
		/// <param name="presets">the presets</param>
		public TTAudioSource( string name, int nr, int cen, bool controlled, bool intern,
			int nrOnDev, string brand, string type, TTPreset[] presets ) : base( name, new TTAdres( (byte)cen, 119, (short)nr ) )
		{
			this.mControlled = controlled;
			this.mInternal = intern;
			this.mNrOnDev = nrOnDev;
			this.mBrand = brand;
			this.mType = type;
			this.Presets = presets;

			// Only a missing preset array triggers the defaults: fresh empty presets, then names
			// taken from the serial library.
			if ( presets == null )
			{
				this.Presets = new TTPreset[10];
				for ( int i = 0; i < 10; i++ )
				{
					this.Presets[i] = new TTPreset( (byte)i, "" );
				}
				SetDefaultPresetName( Actions.PRESET1, 1 );
				SetDefaultPresetName( Actions.PRESET2, 2 );
				SetDefaultPresetName( Actions.PRESET3, 3 );
				SetDefaultPresetName( Actions.PRESET4, 4 );
				SetDefaultPresetName( Actions.PRESET5, 5 );
				SetDefaultPresetName( Actions.PRESET6, 6 );
				SetDefaultPresetName( Actions.PRESET7, 7 );
				SetDefaultPresetName( Actions.PRESET8, 8 );
				SetDefaultPresetName( Actions.PRESET9, 9 );
				// PRESET0 fills slot 0, which the getters also use for preset 10.
				SetDefaultPresetName( Actions.PRESET0, 0 );
			}
		}

		/// <summary>
		/// constructs an audio source according its parameters
		/// </summary>
		/// <param name="name">the name</param>
		/// <param name="nr">the number</param>
		/// <param name="cen">the central</param>
		/// <param name="controlled">true if controlled</param>
		/// <param name="nrOnDev">the nr on the ir-'interface'</param>
		/// <param name="brand">the brand</param>
		/// <param name="type">the type</param>
		/// <param name="presets">the presets</param>
		public TTAudioSource( string name, int nr, int cen, bool controlled, bool intern,
			int nrOnDev, string brand, string type, TTPreset[] presets, string underlayingDeviceId, bool hasFeedback,
			TTAudioSourceType audioSourceType, TTNextPreviousSupport supportNextPrevious ) : base( name, new TTAdres( (byte)cen, 119, (short)nr ) )
		{
			this.mControlled = controlled;
			this.mInternal = intern;
			this.mNrOnDev = nrOnDev;
			this.mBrand = brand;
			this.mType = type;
			// This constructor keeps the given array as it is and applies no default names.
			this.Presets = presets;
			HasFeedback = hasFeedback;
			AudioSourceType = audioSourceType;
			SupportNextPrevious = supportNextPrevious;
			UnderlayingDeviceId = underlayingDeviceId;
		}
		#endregion

		public override object Clone()
		{
			// Copies the preset array deeply: each preset is cloned and null slots stay null.
			TTPreset[] pre = new TTPreset[this.Presets.Length];
			for ( int i = 0; i < this.Presets.Length; i++ )
			{
				if ( Presets[i] == null )
				{
					pre[i] = null;
				}
				else
				{
					pre[i] = (TTPreset)this.Presets[i].Clone();
				}
			}
			// Load and Centrale go into the nr and cen positions of the full constructor.
			return new TTAudioSource( string.Copy( this.Name ), Load, Centrale,
				this.mControlled, this.mInternal, this.mNrOnDev, this.mBrand, this.mType, pre, this.UnderlayingDeviceId,
				this.HasFeedback, this.AudioSourceType, this.SupportNextPrevious );
		}

		/// <summary>
		/// Sets a predefined presetname if one is available on the IRTable
		/// </summary>
		/// <param name="action">the preset action</param>
		/// <param name="presetNr">the preset nr</param>
		private void SetDefaultPresetName( Actions action, int presetNr )
		{
			try
			{
				// Only presets with a library code get a name: the code's DispName, or the preset
				// number as text when DispName is empty. Presets without a code keep their empty
				// name.
				if ( HasCodeFor( action ) )
				{
					string tmpName = GetCodeFor( action ).DispName;
					if ( tmpName != null && tmpName != "" )
					{
						this.Presets[presetNr].Name = tmpName;
						this.Presets[presetNr].Title = tmpName;
					}
					else
					{
						this.Presets[presetNr].Name = presetNr.ToString();
						this.Presets[presetNr].Title = presetNr.ToString();
					}
				}
			}
			catch ( Exception )
			{
			}
		}

		public override string ToString()
		{
			return Name;
		}

		/// <summary>
		/// returns Hascodefor
		/// </summary>
		/// <param name="preset"></param>
		/// <returns></returns>
		public bool HasPresetCodeFor( int preset )
		{
			// 1 to 9 map to PRESET1 to PRESET9; both 0 and 10 map to PRESET0; any other number
			// gives false.
			switch ( preset )
			{
				case 1: return HasCodeFor( Actions.PRESET1 );
				case 2: return HasCodeFor( Actions.PRESET2 );
				case 3: return HasCodeFor( Actions.PRESET3 );
				case 4: return HasCodeFor( Actions.PRESET4 );
				case 5: return HasCodeFor( Actions.PRESET5 );
				case 6: return HasCodeFor( Actions.PRESET6 );
				case 7: return HasCodeFor( Actions.PRESET7 );
				case 8: return HasCodeFor( Actions.PRESET8 );
				case 9: return HasCodeFor( Actions.PRESET9 );
				case 0:
				case 10: return HasCodeFor( Actions.PRESET0 );
				default: return false;
			}
		}

		/// <summary>
		/// Checks if a button can have the given prosoftname
		/// </summary>
		/// <param name="prosoftaction">a prosoft action</param>
		/// <returns>true if available for the Prosoft id</returns>
		public bool HasCodeFor( Actions prosoftaction )
		{
			return GetCodeFor( prosoftaction ) != null;
		}

		/// <summary>
		/// Returns the SerialCode fot the button from the serial database
		/// </summary>
		/// <param name="prosoftaction">a prosoft action</param>
		/// <returns>the serialcode for the button</returns>
		public SerialCode GetCodeFor( Actions prosoftaction )
		{
			// Looks up the brand, then the type, casts the entry to SerialTypeAV and asks it for
			// the action's code on mNrOnDev; a null result means there is no code.
			return ( (be.cyladex.irtable.irtable.serialtype.SerialTypeAV)SerialLibrary.mSerialBrands[mBrand].mTypes[mType] ).GetSourceCodeForAction( prosoftaction, mNrOnDev, false );
		}

		public string GetPresetRealName( int nr )
		{
			try
			{
				// Preset 10 is stored in slot 0.
				if ( nr == 10 )
				{
					nr = 0;
				}
				// A preset without a library code has no name, whatever is stored in its slot.
				if ( !HasPresetCodeFor( nr ) )
				{
					return "";
				}
				// Prefers the trimmed Title and falls back to the trimmed Name when Title is null;
				// any exception gives "".
				return Presets[nr] == null ? "" : ( Presets[nr].Title == null ? Presets[nr].Name.Trim() : Presets[nr].Title.Trim() );
			}
			catch ( Exception )
			{
				return "";
			}
		}

		public string GetPresetDisplayName( int nr )
		{
			try
			{
				if ( nr == 10 )
				{
					nr = 0;
				}
				string res = GetPresetRealName( nr );
				if ( res != "" )
				{
					return res;
				}
				// An empty preset 0 (or 10) is the last position, so nothing can follow it.
				if ( nr == 0 )
				{
					return "";
				}
				// Scanning up to 10 also checks slot 0, through the 10-to-0 mapping. Example:
				// presets 1 and 3 are named and 2 is not, so preset 2 returns " ", while an empty
				// preset 4 with nothing named after it returns "".
				for ( int i = nr + 1; i <= 10; i++ )
				{
					if ( !GetPresetRealName( i ).Equals( "" ) )
					{
						return " "; // 1 space just to let numbering continue if previous reference is empty
					}
				}
				return "";
			}
			catch ( Exception )
			{
				return "";
			}
		}

		public void SetPresetName( int nr, string name )
		{
			try
			{
				// Accepts only slots 0 to 9; unlike the getters, 10 is rejected here.
				if ( nr > 9 || nr < 0 )
				{
					return;
				}
				// A blank name puts a new empty preset in the slot and fires no event.
				if ( name.Trim().Equals( "" ) )
				{
					Presets[nr] = new TTPreset( (byte)nr, "" );
				}
				else
				{
					if ( Presets[nr] == null )
					{
						Presets[nr] = new TTPreset( (byte)nr, name );
					}
					else
					{
						Presets[nr].Name = name.Trim();
						Presets[nr].Title = name.Trim();
					}
					// Fired only after a non-empty name is set.
					DoipEventBroadCast.FirePropertyChanged( this, new PropertyChangedEventArgs( "PresetNames" ) );
				}
			}
			catch ( Exception )
			{
			}
		}

		public bool TrySetPresetName( int nr, string name )
		{

			try
			{
				if ( nr > 9 || nr < 0 )
				{
					return false;
				}
				// A blank name clears only Name, leaves Title, fires no event and reports false.
				if ( name.Trim().Equals( "" ) )
				{
					Presets[nr].Name = "";
					return false;
				}

				if ( Presets[nr] != null )
				{
					// Returns false without an event when the trimmed name already equals Title,
					// so callers can tell whether anything changed.
					if ( Presets[nr].Title == name.Trim() )
					{
						return false;
					}
					Presets[nr].Title = name.Trim();
					Presets[nr].Name = name.Trim();
				}
				else
				{
					Presets[nr] = new TTPreset( (byte)nr, name.Trim() );
				}
				DoipEventBroadCast.FirePropertyChanged( this, new PropertyChangedEventArgs( "PresetNames" ) );
				return true;
			}
			catch ( Exception )
			{
				return false;
			}
		}

		public bool GetPresetShuffle( int nr )
		{
			if ( nr == 10 )
			{
				nr = 0;
			}
			// Slot must exist and be non-null; otherwise shuffle reads as false.
			if ( nr >= 0 && nr < Presets.Length && Presets[nr] != null )
			{
				return Presets[nr].Shuffle;
			}
			return false;
		}

		public bool TrySetPresetShuffle( int nr, bool shuffle )
		{
			if ( nr == 10 )
			{
				nr = 0;
			}
			if ( nr >= 0 && nr < Presets.Length && Presets[nr] != null )
			{
				// True only when the flag actually changed, and only then is the event fired.
				if ( Presets[nr].Shuffle == shuffle )
				{
					return false;
				}
				Presets[nr].Shuffle = shuffle;
				DoipEventBroadCast.FirePropertyChanged( this, new PropertyChangedEventArgs( "PresetShuffle" ) );
				return true;
			}
			return false;
		}

		internal List<byte> GetScreenBytes()
		{
			List<byte> bytes = new List<byte>();
			// Packs the central unit into the top four bits above Load, e.g. Centrale 2 and Load 5
			// give 0x2005. This keeps the two apart only while Load is below 4096 and Centrale
			// below 16; BitConverter writes the two bytes in machine byte order.
			bytes.AddRange( BitConverter.GetBytes( (ushort)( ( Centrale << 12 ) | Load ) ) );
			bytes.Add( 119 );
			bytes.Add( 0 );
			bytes.Add( 0 );
			bytes.Add( 0 );

			// The name is appended as UTF-16 right after the six header bytes.
			bytes.AddRange( Encoding.Unicode.GetBytes( Name ) );
			// Fixes the record at 106 bytes: a longer name is cut off, and a short one is padded
			// with zeros, e.g. "FM" takes 4 bytes, giving 10 bytes plus 96 zeros.
			if ( bytes.Count > 106 )
			{
				bytes = bytes.GetRange( 0, 106 );
			}
			bytes.AddRange( new byte[106 - bytes.Count] );
			return bytes;
		}

		public static int GenerateLookUpKey( byte centralUnit, int load )
		{
			// Central unit in the top byte, 0x77 (119, as in the address) in the next byte, and
			// load in the low 16 bits; e.g. central 1 and load 3 give 0x01770003, a layout that
			// holds only while load is below 65536.
			return ( centralUnit << 24 ) | ( 0x00770000 ) | load;
		}

		public override bool ShowCentralDisplayText()
		{
			return true;
		}
	}
}
