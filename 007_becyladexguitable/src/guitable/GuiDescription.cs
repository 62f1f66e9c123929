/*
 * Describes a display either by width and height or by a nonzero type code. The type code marks
 * the description as that kind and picks its text in ToString. Clone, Equals and GetHashCode all
 * work from the same width, height and type values.
 */
using System;

namespace be.cyladex.guitable.guitable {
	public class GuiDescription {

		public int mWidth;
		public int mHeight;
		public bool mMaior { get; private set; }
		private int mMaiorType;


		public GuiDescription(int w, int h) {
			mWidth = w;
			mHeight = h;
			mMaior = false;
		}
		public GuiDescription(int w, int h, int maior) {
			mWidth = w;
			mHeight = h;
			// A nonzero value sets mMaior to true, and zero keeps the plain width-by-height form.
			SetMaiorType(maior);
		}

		public void SetMaiorType(int t) {
			mMaiorType = t;
			mMaior = (t != 0);
		}

		public int GetMaiorType() {
			return mMaiorType;
		}

		public override String ToString() {
			if (mMaior) {
				switch (mMaiorType) {
					case 15:
						return "TDS12052 MAIOR 15\"";
					case 19:
						return "TDS12053 MAIOR 19\"";
					// Any other nonzero type code, for example 7, falls through to this text.
					default:
						return "TDS12051 MAIOR 10\"";
				}
			} else {
				// For example, a width of 800 and a height of 600 give "800 x 600".
				return mWidth + " x " + mHeight;
			}
		}

		public GuiDescription Clone() {
			// Passing the type code lets SetMaiorType recompute mMaior for the copy.
			return new GuiDescription(mWidth, mHeight, mMaiorType);
		}

		public override bool Equals(Object obj) {
			// The exact type must match, so an instance of a subclass never equals one of this
			// class.
			if (obj == null || obj.GetType() != typeof(GuiDescription)) {
				return false;
			}
			GuiDescription gd = (GuiDescription)obj;
			if (gd.mWidth != mWidth || gd.mHeight != mHeight) {
				return false;
			}
			if (gd.mMaior != mMaior) {
				return false;
			}
			if (gd.mMaiorType != mMaiorType) {
				return false;
			}
			return true;
		}

		public override int GetHashCode() {
			// Combines the same values that Equals compares, so equal descriptions hash alike.
			unchecked {
				int hash = 17;
				hash = hash * 31 + mWidth;
				hash = hash * 31 + mHeight;
				hash = hash * 31 + mMaiorType;
				return hash;
			}
		}
	}
}
