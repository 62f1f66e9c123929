using System.Drawing;

namespace be.cyladex.nbtbase.classes
{
	/// <summary>
	/// A combo box entry shown with a picture next to its text.
	/// </summary>
	public class ImageComboboxObject : CmbObject
	{
		public Image Image { get; }

		public ImageComboboxObject(int index, string name, Image image)
			: base(index, name)
		{
			Image = image;
		}
	}
}
