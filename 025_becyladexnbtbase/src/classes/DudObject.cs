using System.Globalization;

namespace be.cyladex.nbtbase.classes
{
	/// <summary>
	/// One entry of a DomainUpDown: the value stored in the project (its index) and the value shown
	/// to the user. The type is a Sensors code: a temperature index is in Kelvin unless delta is
	/// set (its real value stays Kelvin, the unit the preset controls compare, its text is °C),
	/// a dark or dim index is a lux byte, any other index is shown as it is. An entry made from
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
				case TYPE_DARK:
				case TYPE_DIM:
					return GetFloatValueFromLuxByte();
				default:
					return mIndex;
			}
		}

		/// <summary>
		/// Text for a value already in its real unit: a temperature (type 1) with one decimal, any
		/// other type as it is; a unit, when not empty, follows the number.
		/// </summary>
		public static string StaticGetString(float value, int type, string unit)
		{
			string text = type == TYPE_TEMPERATURE
				? value.ToString("F1", CultureInfo.CurrentCulture)
				: value.ToString(CultureInfo.CurrentCulture);
			return string.IsNullOrEmpty(unit) ? text : text + " " + unit;
		}

		/// <summary>
		/// Text for a sensor value with the sensor's decimals; a real-time sensor shows its real-time
		/// unit, any other its unit.
		/// </summary>
		public static string StaticGetSensorString(float value, be.cyladex.nbtbase.constants.Sensors type, string unit, int decimals, string realTimeUnit)
		{
			bool realTime = type == be.cyladex.nbtbase.constants.Sensors.PULSE_REALTIME || type == be.cyladex.nbtbase.constants.Sensors.POWER_REALTIME
				|| type == be.cyladex.nbtbase.constants.Sensors.GAS_REALTIME || type == be.cyladex.nbtbase.constants.Sensors.WATER_REALTIME;
			string text = value.ToString("F" + System.Math.Max(0, decimals), CultureInfo.CurrentCulture);
			string shown = realTime ? realTimeUnit : unit;
			return string.IsNullOrEmpty(shown) ? text : text + " " + shown;
		}

		public override string ToString()
		{
			float value = mType == TYPE_TEMPERATURE && !mDelta && !mRawByte ? mIndex - 273f : getRealValue();
			string text = mInteger
				? ((int)System.Math.Round(value)).ToString(CultureInfo.CurrentCulture)
				: value.ToString(CultureInfo.CurrentCulture);
			return mUnit == null ? text : text + " " + mUnit;
		}
	}
}
