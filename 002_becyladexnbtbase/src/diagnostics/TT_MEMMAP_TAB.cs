namespace be.cyladex.nbtbase.diagnostics
{
	/// <summary>
	/// Function codes of the central unit's memory map tables, as used in a device address.
	/// </summary>
	public enum TT_MEMMAP_TAB : byte
	{
		/// <summary>
		/// The daylight (human centric lighting) curve, the code TTDaylightSinusCurveFunction is
		/// addressed with.
		/// </summary>
		TT_MEMMAP_DAYLIGHTCURVE = 26
	}
}
