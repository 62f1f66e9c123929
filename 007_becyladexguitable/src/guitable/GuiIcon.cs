/*
 * Describes an icon by its path, name, numeric icon value, several flags and an in-memory image.
 * The class is serializable, but the image is excluded, so an icon loaded from serialized data has
 * no image until SetImage sets one. The optional fields let serialized data that lacks them still
 * load.
 */
using System;
using System.IO;
using System.Drawing;
using System.Runtime.Serialization;

namespace be.cyladex.guitable.guitable {
	[Serializable()]
	public class GuiIcon {

		public String mPath;
		public String mName;
		[NonSerialized]
		public Image mImage;
		public int mIcon;

		#region optional fields
		[OptionalField]
		public bool mCyladex;
		[OptionalField]
		public bool mMotor;
		[OptionalField]
		public bool mAnimated;
		[OptionalField]
		public bool mLFLib = true;
		#endregion

		public GuiIcon(String path, String name, Image image, int icon, bool cyladex, bool motor, bool animated) {
			mPath = path;
			mName = name;
			mImage = image;
			mIcon = icon;
			mCyladex = cyladex;
			mMotor = motor;
			mAnimated = animated;
		}

		/// <summary>
		/// This image-only constructor uses an empty path, the name "item" and fixed flag values.
		/// </summary>
		public GuiIcon(Image img, int icon) {
			mPath = "";
			mName = "item";
			mImage = img;
			mCyladex = true;//default value;
			mLFLib = true;
			mMotor = false;
			mAnimated = false;
			mIcon = icon;
		}

		public void SetImage(String filename) {
			Image img = null;
			try {
				// A missing file changes nothing, so mImage and mPath keep their earlier values.
				if (File.Exists(filename)) {
					img = Image.FromFile(filename);
					// Copying into a new Bitmap lets the loaded image be disposed, which frees the
					// file that Image.FromFile keeps open.
					mImage = new Bitmap(img);
					img.Dispose();
					mPath = filename;
				}
			} catch (Exception) {
				if (img != null) {
					img.Dispose();
					img = null;
				}
				// If loading fails, the image is cleared but mPath is left unchanged.
				mImage = null;
			}
		}

	}
}
