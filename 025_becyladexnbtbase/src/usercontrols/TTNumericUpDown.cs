/*
 * Shows a unit after the number and snaps typed values to the nearest multiple of Increment. The
 * constructor finds the inner TextBox among the child controls. The mValueSetByText flag is
 * cleared by the Value setter and by the spin buttons, so the following UpdateEditText skips
 * snapping and then sets the flag back.
 */
using System;
using System.Linq;
using System.Windows.Forms;

namespace be.cyladex.nbtbase.usercontrols
{
	public class TTNumericUpDown : NumericUpDown
	{
		private string mUnit;
		private TextBox mTextBox;
		private Boolean mValueSetByText = true;

		public String Unit
		{
			get { return mUnit; }
			set
			{
				if (null == value)
				{
					mUnit = null;
				}
				else
				{
					mUnit = value.Trim();
				}
			}
		}

		/// <summary>
		/// This property hides the base Value, so only callers holding a TTNumericUpDown reference
		/// reach this setter.
		/// </summary>
		public decimal Value
		{
			get
			{
				return base.Value;
			}
			set
			{
				if (base.Value != value)
				{
					mValueSetByText = false;
					base.Value = value;
				}
			}
		}

		public TTNumericUpDown()
		{
			foreach (Control c in Controls)
			{
				if (c is TextBox)
				{
					mTextBox = (TextBox)c;
					break;
				}
			}
		}

		public TTNumericUpDown(string unit)
			: this()
		{
			Unit = unit;

		}

		public override void UpButton()
		{
			mValueSetByText = false;
			base.UpButton();
		}

		public override void DownButton()
		{
			mValueSetByText = false;
			base.DownButton();
		}
		
		protected override void UpdateEditText()
		{
			if (mValueSetByText)
			{
				if (mTextBox == null || Unit == null)
				{
					base.UpdateEditText();
					return;
				}
				mTextBox.Text = GetNearestValidValueString(mTextBox.Text);
			}
			else
			{
				mValueSetByText = true;
			}
			base.UpdateEditText();
			// The unit is appended after base formatting so the control shows, for example, "10
			// kg".
			if (mUnit != null)
				mTextBox.Text += " " + mUnit;
		}


		private string GetNearestValidValueString(string text)
		{
			// Cuts the unit and everything after it before parsing. A unit at position 0 is not
			// removed.
			if (text.IndexOf(Unit) > 0)
				text = text.Substring(0, text.IndexOf(Unit));

			if (NeedToCheckIncrement())
			{
				try
				{
					decimal parsedValue = decimal.Parse(text); //get from text
					// Example with Increment 5: "12" leaves 2, which is at most 2.5, giving 10.
					// "13" leaves 3, giving 15. "-12" leaves -2, corrected to 3, giving -10.
					decimal temp = parsedValue % Increment; //get modulo
					if (temp < 0) temp += Increment;
					if (temp == 0) return text; //Value is valueok, Return
					if (temp <= Increment / 2) //if "below" nearest Increment, remove modulo from value
						parsedValue -= temp;
					else //else "above" nearest Increment, remove modlulo and add Increment
						parsedValue = parsedValue + Increment - temp;
					return parsedValue.ToString();
				}
				catch (Exception)
				{
					// Text that cannot be parsed is returned unchanged, so the base control
					// handles it.
					return text;
				}
			}
			else
				return text;
		}

		private Boolean NeedToCheckIncrement()
		{
			if (Increment == 1) //No need to check
				return false;
			return true;
		}
	}
}
