namespace be.cyladex.nbtfile.doip
{
	/// <summary>
	/// Info of an LCD
	/// </summary>
	public class LcdInfo
	{
		/// <summary>
		/// Holds the key and visibility of one LCD. A new instance is visible unless the
		/// constructor is told otherwise.
		/// </summary>
		public int mKey = 0;

		public bool mVisible;

		/// <summary>
		/// The address of the display: mKey is the display's packed address (TTAdres hash code), so
		/// its top byte is the central unit.
		/// </summary>
		public be.cyladex.nbtbase.classes.TTAdres LcdAdres => new be.cyladex.nbtbase.classes.TTAdres(mKey);

		/// <summary>
		/// The number of the display, the number part of its address.
		/// </summary>
		public int mDisplayNmr => LcdAdres.mNr;

		#region " Public functions "

		/// <summary>
		/// constructs an (visible) lcd with a key
		/// </summary>
		/// <param name="key">the key of the lcd</param>
		public LcdInfo( int key )
		{
			mKey = key;
			mVisible = true;
		}

		/// <summary>
		/// constructs a lcd with a key and a visibility
		/// </summary>
		/// <param name="key">the key of the lcd</param>
		/// <param name="vis">the visibility</param>
		public LcdInfo( int key, bool vis )
		{
			mKey = key;
			mVisible = vis;
		}

		/// <summary>
		/// Clones the lcd
		/// </summary>
		/// <returns>a copy of the lcd</returns>
		public LcdInfo Clone()
		{
			// Creates a separate object with the same key and visibility.
			return new LcdInfo( mKey, mVisible );
		}

		#endregion
	}
}
