using System.Globalization;

namespace be.cyladex.nbtbase.classes
{
	/// <summary>
	/// One entry of a DomainUpDown: the value stored in the project (its index) and the value shown
	/// to the user. The type is a Sensors code: a temperature index is in Kelvin unless delta is
	/// set, a dark or dim index is a lux byte, any other index is shown as it is. An entry made from
	/// a byte holds a raw bus value that ProsoftClass.GetFloatValueOld converts.
	/// </summary>
	public class DudObject
	{
		private const int TYPE_TEMPERATURE = 1;
		private const int TYPE_DARK = 3;
		private const int TYPE_DIM = 4;

		private readonly float mIndex;
		private readonly int mType;
		private readonly bool mDelta;
		private readonly bool mInteger;
		private readonly string mUnit;
		private readonly bool mRawByte;

		public DudObject(float index)
			: this(index, 0, false, false, null)
		{
		}

		public DudObject(float index, int type)
			: this(index, type, false, false, null)
		{
		}

		public DudObject(float index, int type, bool delta, bool integer)
			: this(index, type, delta, integer, null)
		{
		}

		/// <summary>
		/// An integer entry is shown without decimals; a unit, when given, follows the number.
		/// </summary>
		public DudObject(float index, int type, bool delta, bool integer, string unit)
		{
			mIndex = index;
			mType = type;
			mDelta = delta;
			mInteger = integer;
			mUnit = unit;
		}

		public DudObject(byte rawValue, int sensorType)
			: this(rawValue, sensorType, false, false, null)
		{
			mRawByte = true;
		}

		public float GetFloatIndex()
		{
			return mIndex;
		}

		public int GetIndex()
		{
			return (int)mIndex;
		}

		public float GetFloatValueFromLuxByte()
		{
			return ProsoftClass.GetFloatValueFromLuxByte((byte)mIndex);
		}

		public float getRealValue()
		{
			if (mRawByte)
				return ProsoftClass.GetFloatValueOld((int)mIndex, mDelta, mType);

			switch (mType)
			{
				case TYPE_TEMPERATURE:
					return mDelta ? mIndex : mIndex - 273f;
				case TYPE_DARK:
				case TYPE_DIM:
					return GetFloatValueFromLuxByte();
				default:
					return mIndex;
			}
		}

		public override string ToString()
		{
			float value = getRealValue();
			string text = mInteger
				? ((int)System.Math.Round(value)).ToString(CultureInfo.CurrentCulture)
				: value.ToString(CultureInfo.CurrentCulture);
			return mUnit == null ? text : text + " " + mUnit;
		}
	}
}
