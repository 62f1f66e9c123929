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
			SetMaiorType(maior);
		}

		public void SetMaiorType(int t) {
			mMaiorType = t;
			// Any nonzero type marks a Maior panel; ToString maps 15 and 19 to their models and
			// every other nonzero value to the 10-inch one.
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
					default:
						return "TDS12051 MAIOR 10\"";
				}
			} else {
				return mWidth + " x " + mHeight;
			}
		}

		public GuiDescription Clone() {
			return new GuiDescription(mWidth, mHeight, mMaiorType);
		}

		public override bool Equals(Object obj) {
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
			// Uses the reference hash although Equals compares values, so equal descriptions can
			// hash differently.
			return base.GetHashCode();
		}
	}
}
