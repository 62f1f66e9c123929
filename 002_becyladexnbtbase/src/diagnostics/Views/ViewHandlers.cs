using be.cyladex.nbtbase.classes;

namespace be.cyladex.nbtbase.diagnostics.Views
{
	/// <summary>
	/// Raised with the address that was clicked. SliderChanged carries no data.
	/// </summary>
	internal delegate void ClickHandler(TTAdres adr);

	internal delegate void SliderChanged();

	/// <summary>
	/// Tells the parent view which device address was clicked.
	/// </summary>
	public delegate void UpdateCallback(TTAdres adr);
}
