/*
 * Keeps global installation settings: names and addresses, output timing, sensor hysteresis and
 * temperature offsets, working days, time zone, RGB colour presets, pincode lengths and alarm
 * timing. The constructor fills in defaults, and Clone builds a copy that shares no arrays, colour
 * list or strings with the original. The get...Val methods return the stored floats unchanged,
 * while the get...TDS methods turn them into bytes with half-degree steps. Print writes the
 * settings section by section into a PrintElement, reading services, RGB devices and door phones
 * from the DoipTable it is given. getClockTable uses workdays to choose the workday or weekend
 * clock table for a weekday, and the notifying properties raise PropertyChanged only when their
 * value really changes.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Text;
using System.Windows.Forms;
using System.Resources;
using be.cyladex.nbtbase.classes;
using be.cyladex.nbtbase.usercontrols;
using be.cyladex.print.print;
using be.cyladex.resources.Resources;
using System.Threading;
using System.Globalization;



namespace be.cyladex.nbtfile.doip
{
	public class TTGlobalVar : IPrintable, INotifyPropertyChanged
	{
		/// <summary>
		/// Fixed five-step colour scale running from pure green through yellow and orange to red
		/// and a darker red; these are static and shared by every instance.
		/// </summary>
		public static Color VeryGood = Color.FromArgb(0x00, 0xff, 0x00);
		public static Color Good = Color.FromArgb(0xff, 0xff, 0x00);
		public static Color Moderate = Color.FromArgb(0xff, 0xA5, 0x00);
		public static Color Poor = Color.FromArgb(0xff, 0x00, 0x00);
		public static Color VeryPoor = Color.FromArgb(0xd3, 0x21, 0x2D);
		/// <summary>
		/// Default window for CtcStartTime and CtcStopTime, stored as time-of-day spans: 07:00 to
		/// 19:00.
		/// </summary>
		private TimeSpan _ctcStartTime = new TimeSpan(7, 0, 0);
		private TimeSpan _ctcStopTime = new TimeSpan(19, 0, 0);
		/// <summary>
		/// Name sent with PropertyChanged by AutoTempZoneON, so subscribers can compare against
		/// this constant instead of a literal.
		/// </summary>
		public const string AUTO_TEMP_ZONE_ON_PROPERTY = "AutoTempZoneON";

		/// <summary>
		/// Initial values for alarmBuzzerLength and alarmRepeatInterval, used by their field
		/// initializers, so a new instance starts at 300 and 60.
		/// </summary>
		public const int DefaultAlarmBuzzerLength = 300;
		public const int DefaultAlarmRepeatInterval = 60;

		/// <summary>
		/// Construtor, assigns default values
		/// </summary>
	    public TTGlobalVar()
		{
			// Indexed Monday (0) to Sunday (6), the way Print and getClockTable read it; the
			// default marks Monday to Friday as workdays.
			workdays= new int[7] {1,1,1,1,1,0,0};
			adres1Ins = "";
			adres1Kl = "";
			adres2Ins = "";
			adres2Kl = "";
			nameIns = "";
			nameKl = "";
			hysHum = 5;
			hysLux = 5;
			// The frost threshold is stored with a 273 offset, so 5 °C is held as 278;
			// getVriesTempTDS subtracts the offset again.
			vriesTemp = 5 + 273;
			deltaTemp = 0;
			analogDelta = 2;
			// Both arrays start with seven zero entries; Clone copies whatever length they have at
			// that moment.
			TeltoString = new int[7];
			TeltoNummer = new int[7];
			outpWait = 25;
			// Counts half seconds: Print divides it by 2, so the default 2 is shown as 1 s.
			dlaLong = 2;
			autoZomertijd = 1;
			fadeIn = 1;
			fadeOut = 3;
			mTimeZone = ClsGlb.timezone;
			// Appended to the list created by the field initializer, which runs before this body,
			// giving ten default RGB presets that start with white.
			mColors.Add(Color.FromArgb(255, 255, 255));
			mColors.Add(Color.FromArgb(255, 0, 0));
			mColors.Add(Color.FromArgb(255, 127, 0));
			mColors.Add(Color.FromArgb(255, 255, 0));
			mColors.Add(Color.FromArgb(127, 255, 0));
			mColors.Add(Color.FromArgb(0, 255, 0));
			mColors.Add(Color.FromArgb(0, 255, 255));
			mColors.Add(Color.FromArgb(0, 0, 255));
			mColors.Add(Color.FromArgb(127, 0, 255));
			mColors.Add(Color.FromArgb(255, 0, 255));
			this.pincodePrefixLength = 4;
			this.pincodeUserPartLength = 0;
		}

		/// <summary>
		/// Create a clone of the object
		/// </summary>
		/// <returns>object clone</returns>
		public TTGlobalVar Clone()
		{
			// The new instance first gets the constructor defaults, including the ten preset
			// colours, and these are then overwritten with the values of this object.
			TTGlobalVar var = new TTGlobalVar();
			// String.Copy gives the clone its own string instances; it throws
			// ArgumentNullException on null, so these fields must not have been set to null.
			var.adres1Ins = String.Copy(adres1Ins);
			var.adres1Kl = String.Copy(adres1Kl);
			var.adres2Ins = String.Copy(adres2Ins);
			var.adres2Kl = String.Copy(adres2Kl);
			var.analogDelta = analogDelta;
			var.autoZomertijd = autoZomertijd;
			var.BlinkOnError = BlinkOnError;
			var.UiInterfaceLanguage = UiInterfaceLanguage;
			var.EnableLogging = EnableLogging;
			var.deltaTemp = deltaTemp;
			var.dlaLong = dlaLong;
			var.fadeIn = fadeIn;
			var.fadeOut = fadeOut;
			var.hysHum = hysHum;
			var.hysLux = hysLux;
			var.koeling = koeling;
			// Replaces the presets the constructor has just added; without a fresh list the copied
			// colours would be appended after them, giving twenty entries.
			var.mColors = new List<Color>();
			var.hvacCooling = hvacCooling;
			var.hvacDrying = hvacDrying;
			var.hvacVenting = hvacVenting;
			var.HvacHeating = HvacHeating;
			var.EnableUserFunctions = EnableUserFunctions;
			foreach (Color c in mColors)
			{
				// Each colour is rebuilt from its ARGB value, so the copy keeps the colour value,
				// but a named colour is not equal to its copy under Color.Equals.
				var.mColors.Add(Color.FromArgb(c.ToArgb()));
			}
			var.mTimeZone = String.Copy(mTimeZone);
			var.nameIns = String.Copy(nameIns);
			var.nameKl = String.Copy(nameKl);
			var.outpWait = outpWait;
			var.PcTime = PcTime;
			// The arrays are copied element by element, so the clone never shares TeltoNummer,
			// TeltoString or workdays with this object.
			var.TeltoNummer = new int[TeltoNummer.Length];
			for (int x = 0; x < TeltoNummer.Length; x++)
				var.TeltoNummer[x] = TeltoNummer[x];

			var.TeltoString = new int[TeltoString.Length];
			for (int x = 0; x < TeltoString.Length; x++)
				var.TeltoString[x] = TeltoString[x];

			var.verwarming = verwarming;
			var.vriesTemp = vriesTemp;
			var.workdays = new int[workdays.Length];
			for (int x = 0; x < workdays.Length; x++)
				var.workdays[x] = workdays[x];

			var.mPwdProtect = mPwdProtect;
			var.EnableSunFunctionOverrule = EnableSunFunctionOverrule;
			var.mEnablePwdReset = mEnablePwdReset;
			// These assignments go through the property setters; the new object has no
			// PropertyChanged subscribers yet, so no listener is notified.
			var.AutoTempZoneON = AutoTempZoneON;
			var.CtcStartTime = CtcStartTime;
			var.CtcStopTime = CtcStopTime;
			var.pincodePrefixLength = pincodePrefixLength;
			var.pincodeUserPartLength = pincodeUserPartLength;
			var.AlarmBuzzerLength = AlarmBuzzerLength;
			var.AlarmRepeatInterval = AlarmRepeatInterval;

			return var;
		}

		/// <summary>
		/// Calculates the value of temperature below wich the
		/// frost protection is be activated
		/// </summary>
		/// <returns>temperature in kelvin</returns>
		public float getVriesTempVal()
		{
			return vriesTemp;
		}

		/// <summary>
		/// Calculates the value of temperature below wich the
		/// frost protection is be activated
		/// </summary>
		/// <returns>TDS byte: 2 × (temperature in °C) + 80</returns>
		public byte getVriesTempTDS()
		{
			// The (int) cast truncates toward zero before 80 is added: 278.7 gives 2 × 5.7 = 11.4,
			// truncated to 11, so the byte is 91; the default 278 gives 90.
			byte val = (byte)((int)(2*(vriesTemp - 273)) + 80);
			return val;
		}

		public float getAnalogDeltaVal()
		{
			return analogDelta;
		}

		public byte getAnalogDeltaTDS()
		{
			// Half-degree steps: the default 2 gives 4, and 1.3 gives 2.6, which is truncated to
			// 2.
			byte val = (byte)(int)(2*analogDelta);
			return val;
		}

		/// <summary>
		/// Getsthe value of the delta temperature for the automatic
		/// mode of the temperature regulation
		/// </summary>
		/// <returns></returns>
		public float getDeltaTempVal()
		{
			return deltaTemp;
		}

		/// <summary>
		/// Gets the value of the delta temperature for the automatic
		///	mode of the regulation.
		/// </summary>
		/// <returns>temperature in kelvin</returns>
		public byte getDeltaTempTDS()
		{
			// Same half-degree encoding as getAnalogDeltaTDS: the default 0 gives 0, and 1.5 gives
			// 3.
			byte val = (byte)(int)(2*deltaTemp);
			return val;
		}

		/// <summary>
		///  sets the delta temperature
		/// </summary>
		/// <param name="val">the delta value</param>
		public void SetDeltaTemp(float val)
		{
			deltaTemp = val;
		}

		public void SetAnalogDelta(float val)
		{
			analogDelta = val;
		}

		/// <summary>
		/// Sets the lower bound of the temperature range below wich
		/// the frost protection is activated.
		/// </summary>
		/// <param name="val">the temperature in kelvin</param>
		public void SetVriesTemp(float val)
		{
			vriesTemp = val;
		}

		/// <summary>
		/// Prints the global options to a printelement
		/// </summary>
		/// <param name="element">the print element to print to</param>
		/// <param name="tabel">the data table</param>
		public void Print(PrintElement element, DoipTable tabel, int key, bool extended,
		                  int page)
		{
			// All three resource managers load from the assembly that contains ProsoftNames;
			// GetString without a culture argument uses the current UI culture.
			ResourceManager optionRes = new ResourceManager("be.cyladex.resources.Resources.OptionForm", typeof(ProsoftNames).Assembly);
			ResourceManager mainRes = new ResourceManager("be.cyladex.resources.Resources.MainForm", typeof(ProsoftNames).Assembly);
			ResourceManager prosoftRes = new ResourceManager("be.cyladex.resources.NBTRes.ProSoftRes", typeof(ProsoftNames).Assembly);

			//Outputs
			element.AddText(optionRes.GetString("Specials"), 4, 1);
			element.AddBlankLine(6);
			element.AddData(optionRes.GetString("RelDelay"), outpWait + " mSec", 3, 10);
			if (extended)
			{
				// The BusLong value is derived here, not stored: above 2 s direct it is 3 s,
				// otherwise 1.5 s. For example dlaLong 2 gives 1 s direct and 1.5 s bus, and
				// dlaLong 5 gives 2.5 s and 3 s.
				float directLong = dlaLong / 2f;
				float busLong = directLong > 2f ? 3f : 1.5f;
				element.AddData(optionRes.GetString("BusLong"), busLong + " s", 3, 10);
				element.AddData(optionRes.GetString("DirectLong"), directLong + " s", 3, 10);
			}
			else
			{
				// Without extended output only one line is printed; it carries the BusLong label
				// but shows dlaLong / 2 itself.
				element.AddData(optionRes.GetString("BusLong"), (dlaLong / 2f) + " Sec", 3, 10);
			}
			element.AddBlankLine();

			//Timers
			element.AddText(optionRes.GetString("TimeSettings"), 4, 1);
			element.AddBlankLine(6);
			string[] dayKeys = new string[] { "Monday", "Tuesday", "Wednesday", "Thursday", "Friday", "Saturday", "Sunday" };
			string work = "";
			for (int day = 0; day < dayKeys.Length; day++)
			{
				// Any nonzero entry counts as a workday here; TrimEnd then removes the trailing ",
				// ", and with no workdays the text stays empty.
				if (workdays[day] != 0) work += mainRes.GetString(dayKeys[day]) + ", ";
			}
			work = work.TrimEnd(new char[] {' ',','});
			element.AddText(optionRes.GetString("Workdays") + " " + work, 3, 10);
			// The time zone and the sync source are read from tabel.GlbVar, which need not be this
			// instance.
			element.AddText(optionRes.GetString("TimeZone") + " " + tabel.GlbVar.mTimeZone, 3, 10);
			string synchro = tabel.GlbVar.PcTime
				? optionRes.GetString("TimePc")
				: optionRes.GetString("TimeInternet");
			element.AddText(optionRes.GetString("TimeSynchronize") + " " + synchro, 3, 10);
			element.AddBlankLine();

			//Services
			element.AddText(optionRes.GetString("Service"), 4, 1);
			element.AddBlankLine(6);
			// Both services are looked up by the hash code of their fixed address and cast to
			// their concrete types; a different type stored under that key makes the cast throw
			// InvalidCastException.
			TTStartUpService startUp = (TTStartUpService)
												tabel.SystemServices[TTAdresses.StartUpService.GetHashCode()];
			TTNoActionService noAct = (TTNoActionService)
												tabel.SystemServices[TTAdresses.ActionTimerService.GetHashCode()];
			element.AddData(optionRes.GetString("AutoStart"),
				tabel.GetDisplayString(startUp.Output.GetSourceAdres(), false, true), 3, 10);
			element.AddData(optionRes.GetString("NoActAlarm"),
				tabel.GetDisplayString(noAct.Output.GetSourceAdres(), false, true), 3, 10);
			// IntervalPicker is used here only to turn NoActionTimer into readable text.
			IntervalPicker picker = new IntervalPicker();
			picker.SetInterval(noAct.NoActionTimer);
			element.AddData(optionRes.GetString("NoActionTimer"), picker.GetIntervalString(), 3, 10);
			element.AddBlankLine();

			//Sensors
			element.AddText(prosoftRes.GetString("Sensor"), 4, 1);
			element.AddBlankLine(6);
			string heating = "";
			// A value outside 0 to 4 leaves the text empty, so the row is printed with a blank
			// value; the cooling switch below works the same way.
			switch (verwarming.Value)
			{
				case 0:
					heating = optionRes.GetString("HEAT_STANDARD");
					break;
				case 1:
					heating = optionRes.GetString("HEAT_AIR");
					break;
				case 2:
					heating = optionRes.GetString("HEAT_RADIATOR15");
					break;
				case 3:
					heating = optionRes.GetString("HEAT_RADIATOR20");
					break;
				case 4:
					heating = optionRes.GetString("HEAT_UNDERFLOOR");
					break;
			}
			element.AddData(optionRes.GetString("HEAT_TYPE"), heating, 3, 10);

			string cooling = "";
			switch (koeling.Value)
			{
				case 0:
					cooling = optionRes.GetString("COOL_STANDARD");
					break;
				case 1:
					cooling = optionRes.GetString("COOL_AIR10");
					break;
				case 2:
					cooling = optionRes.GetString("COOL_AIR15");
					break;
				case 3:
					cooling = optionRes.GetString("COOL_FLOOR20");
					break;
				case 4:
					cooling = optionRes.GetString("COOL_FLOOR30");
					break;
			}
			element.AddData(optionRes.GetString("COOL_TYPE"), cooling, 3, 10);
			element.AddData(optionRes.GetString("Delta"), deltaTemp + " °C", 3, 10);
			element.AddData(optionRes.GetString("Frost"), vriesTemp + " °C", 3, 10);
			element.AddData(optionRes.GetString("Temp"), analogDelta + " °C", 3, 10);
			element.AddData(optionRes.GetString("Hyslight"), hysLux + "", 3, 10);
			element.AddData(optionRes.GetString("HysHum"), hysHum + " %", 3, 10);

			// The colour presets are printed only when the table has RGB devices. Each preset
			// becomes a 200 × 15 swatch filled with its colour and outlined by a 2-pixel black
			// rectangle set one pixel in.
			if (tabel.Rgbs.Count > 0)
			{
				element.AddBlankLine();
				element.AddText(prosoftRes.GetString("RGB_Colors"), 4, 1);
				element.AddBlankLine(6);
				Pen p = new Pen(Brushes.Black);
				p.Width = 2;
				foreach (Color c in mColors)
				{
					Image img = new Bitmap(200, 15);
					using (Graphics g = Graphics.FromImage(img))
					using (SolidBrush b = new SolidBrush(c))
					{
						g.FillRectangle(b, new Rectangle(0, 0, 200, 15));
						g.DrawRectangle(p, 1, 1, 198, 13);
					}

					element.AddImage(img, 200, 15);
				}
				// One pen serves every swatch and is disposed once after the loop; the using
				// blocks dispose the graphics and the brush for each swatch.
				p.Dispose();
			}
			element.AddBlankLine();

			element.AddText(optionRes.GetString("TV_RADIO_CAM_DOORS"), 4, 1);
			element.AddBlankLine(6);
			element.AddBlankLine(6);
			element.AddText("IP Cameras", 3, 1);
			// Each door phone prints its own block, with extended output and page 1.
			foreach (TTVideoDoorPhone vdp in tabel.VideoDoorPhones.Values)
			{
				vdp.Print(element, tabel, 218, true, 1);
			}
		}

		/// <summary>
		/// Gets the time zone in which the system is installed
		/// </summary>
		/// <returns></returns>
		public String getTimeZone()
		{
			// A missing zone is repaired in place: null or empty becomes Europe/Brussels, and
			// later reads return that stored value.
			if (mTimeZone == null || mTimeZone.Equals(""))
			{
				mTimeZone = "Europe/Brussels";
			}
			return mTimeZone;
		}

		/// <summary>
		/// Sets the timezone
		/// </summary>
		/// <param name="tz">The timezone</param>
		public void setTimeZone(String tz)
		{
			// Null or empty input is ignored and the current zone is kept.
			if (tz != null && !tz.Equals("")) mTimeZone = tz;
		}

		/// <summary>
		/// Returns the correct clocktable for given day
		/// </summary>
		/// <param name="dayofweek">day of the week, 0 is sunday</param>
		/// <returns></returns>
		public TTAdres getClockTable(int dayofweek)
		{
			// dayofweek counts from Sunday = 0, as System.DayOfWeek does, while workdays starts at
			// Monday. So 0 maps to index 6 and 1 to 6 map to 0 to 5; Wednesday (3) reads
			// workdays[2]. A value outside 0 to 7 throws IndexOutOfRangeException.
			int day = 6;
			if (dayofweek != 0)
			{
				day = dayofweek - 1;
			}
			// Only an entry of exactly 1 selects the workday table; any other value, even another
			// nonzero one, selects the weekend table.
			if (this.workdays[day] == 1)
			{
				return TTAdresses.WorkDaysClockTable;
			}
			else
			{
				return TTAdresses.WeekendClockTable;
			}
		}

		/// <summary>
		/// Keys 0 to 6 use the same Sunday-first numbering as getClockTable, so key 0 holds
		/// Sunday's table.
		/// </summary>
		public SortedList<int, TTAdres> GetWorkWeekendDays()
		{
			SortedList<int, TTAdres> list = new SortedList<int, TTAdres>();
			for (int d = 0; d < 7; d++)
			{
				list.Add(d, getClockTable(d));
			}
			return list;
		}

		#region Properties

		/// <summary>
		/// Backing field of HvacHeating; it is separate from verwarming, which is the field Print
		/// reads for the heating type.
		/// </summary>
		private HeatingSystemType _hvacHeating;
		public CoolingSystemType hvacCooling;
		public VentingSystemType hvacVenting;
		public DryingSystemType hvacDrying;

		/// <summary>
		/// Print maps verwarming.Value and koeling.Value 0 to 4 onto the heating and cooling type
		/// texts.
		/// </summary>
		public HeatingSystemType verwarming;
		public CoolingSystemType koeling;

		/// <summary>
		/// The capacity of 10 matches the ten presets the constructor adds; the list can still grow
		/// beyond it.
		/// </summary>
		public List<Color> mColors = new List<Color>(10);
		/// <summary>
		/// The constructor always overwrites this initial value with ClsGlb.timezone; getTimeZone
		/// restores Europe/Brussels when the field is null or empty.
		/// </summary>
		private string mTimeZone = "Europe/Brussels";
		public bool BlinkOnError = true;
		public string UiInterfaceLanguage = "Linked PROSOFT Language";
		public bool mEnablePwdReset = true;

		/// <summary>
		/// Reachable only through the Set... and get... methods; vriesTemp carries the 273 offset,
		/// while the two deltas carry none.
		/// </summary>
		private float vriesTemp;
		private float deltaTemp;
		private float analogDelta;

		public HeatingSystemType HvacHeating
		{
		  get { return _hvacHeating; }
		  set { _hvacHeating = value; }
		}

		/// <summary>
		/// If User Functions Activated on MainForm, Apply for whole system
		/// </summary>
		public bool EnableUserFunctions { get; set; }

		public TimeSpan CtcStartTime
		{
			get => _ctcStartTime;
			set
			{
				// Assigning the current value returns early, so PropertyChanged is raised only on
				// a real change; the other notifying setters below follow the same pattern.
				if (_ctcStartTime == value) return;
				_ctcStartTime = value;
				OnPropertyChanged(nameof(CtcStartTime));
			}
		}

		public TimeSpan CtcStopTime
		{
			get => _ctcStopTime;
			set
			{
				if (_ctcStopTime == value) return;
				_ctcStopTime = value;
				OnPropertyChanged(nameof(CtcStopTime));
			}
		}

		private int pincodePrefixLength;
	    private int pincodeUserPartLength;

	    /// <summary>
	    /// The constructor writes 4 and 0 straight into the backing fields, so no change
	    /// notification is raised for these defaults.
	    /// </summary>
	    public int PincodePrefixLength
	    {
	        get { return pincodePrefixLength; }
	        set
			{
				if (value == this.pincodePrefixLength) return;
				this.pincodePrefixLength = value;
				OnPropertyChanged(nameof(PincodePrefixLength));
			}
	    }

	    public int PincodeUserPartLength
	    {
	        get { return pincodeUserPartLength; }
	        set
			{
				if (value == this.pincodeUserPartLength) return;
				this.pincodeUserPartLength = value;
				OnPropertyChanged(nameof(PincodeUserPartLength));
			}
	    }

	    private int alarmBuzzerLength = DefaultAlarmBuzzerLength;
	    public int AlarmBuzzerLength
		{
			get { return alarmBuzzerLength; }
			set
			{
				if (value == this.alarmBuzzerLength) return;
				this.alarmBuzzerLength = value;
				OnPropertyChanged(nameof(AlarmBuzzerLength));
			}
		}

		private int alarmRepeatInterval = DefaultAlarmRepeatInterval;
		public int AlarmRepeatInterval
		{
			get { return alarmRepeatInterval; }
			set
			{
				if (value == this.alarmRepeatInterval) return;
				this.alarmRepeatInterval = value;
				OnPropertyChanged(nameof(AlarmRepeatInterval));
			}
		}

		private bool mAutoTempZoneOn = true;

		public bool AutoTempZoneON
		{
			get { return mAutoTempZoneOn; }
			set
			{
				if (mAutoTempZoneOn != value)
				{
					mAutoTempZoneOn = value;
					this.OnPropertyChanged(AUTO_TEMP_ZONE_ON_PROPERTY);
				}
			}
		}

		/// <summary>
		/// Maps the stored language name to a neutral culture. Any other text, including
		/// UiInterfaceLanguage's initial value, falls back to the current thread's UI culture, and
		/// a new CultureInfo is created on every read.
		/// </summary>
		public CultureInfo UiInterfaceLanguageCulture
		{
			get
			{
				switch (this.UiInterfaceLanguage)
				{
					case "Nederlands":
						return new CultureInfo("nl");
					case "English":
						return new CultureInfo("en");
                    case "Chinese":
                        return new CultureInfo("zh-CHS");
					case "Français":
						return new CultureInfo("fr");
					case "Deutsch":
						return new CultureInfo("de");
					case "Español":
						return new CultureInfo("es");
					case "Italiano":
						return new CultureInfo("it");
					case "Português":
						return new CultureInfo("pt");
					case "Hebrew":
						return new CultureInfo("he");
					case "Hungarian":
						return new CultureInfo("hu");
					case "Russian":
						return new CultureInfo("ru");
					case "Latvian":
						return new CultureInfo("lv");
					case "Greek":
						return new CultureInfo("el");
					case "Slovenian":
						return new CultureInfo("sl");
					case "Turkish":
						return new CultureInfo("tr");
                    case "Polish":
                        return new CultureInfo("pl");
					default:
						return Thread.CurrentThread.CurrentUICulture;
				}
			}
		}

		/// <summary>
		/// Always one page for printing callers.
		/// </summary>
		public int RequiredPages
		{
			get { return 1; }
		}

	    public bool AutoModeEnabled
	    {
	        get { return false; }
	    }


        private bool mEnableSunFunctionOverrule = true;
        /// <summary>
        /// Unlike AUTO_TEMP_ZONE_ON_PROPERTY this is a static field, not a const, so the name sent
        /// with PropertyChanged is whatever the field holds at that moment.
        /// </summary>
        public static string ENABLE_SUN_FUNCTION_OVERRULE_PROPERTY = "EnableSunFunctionOverrule";

		public bool EnableSunFunctionOverrule
        {
			get { return mEnableSunFunctionOverrule; }
			set
			{
				if (mEnableSunFunctionOverrule != value)
				{
					mEnableSunFunctionOverrule = value;
					this.OnPropertyChanged(ENABLE_SUN_FUNCTION_OVERRULE_PROPERTY);
				}

			}
		}

		#endregion
		#region DretonVariabelen
		public int hysHum;
		public int hysLux;
		public int outpWait;
		public int dlaLong;
		public int fadeIn;
		public int fadeOut;
		public int autoZomertijd;

		/// <summary>
		/// Print and getClockTable index this array 0 to 6, so it needs at least seven entries.
		/// </summary>
		public int[] workdays;
		public int[] TeltoString;
		public int[] TeltoNummer;

		public String adres1Ins;
		public String adres1Kl;
		public String adres2Ins;
		public String adres2Kl;

		public String nameIns;
		public String nameKl;

		public Boolean PcTime;
		public Boolean EnableLogging;
		public bool mPwdProtect;
		//eindDretonvariabelen

		#region NotifyPropertyChanged
		public event PropertyChangedEventHandler PropertyChanged;

		private void OnPropertyChanged(string propertyName)
		{
			// The ?. operator reads the handler once, so with no subscribers nothing happens, and
			// a subscriber removed in between cannot cause a NullReferenceException.
			PropertyChanged?.Invoke(this, new PropertyChangedEventArgs(propertyName));
		}
		#endregion
			#endregion
	}
}
