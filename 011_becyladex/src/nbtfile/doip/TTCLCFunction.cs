/*
 * Models a device at function number 25 on a central unit. Its configuration is held in timing,
 * mode and flag properties plus four function sets: a light sensor and three light source areas.
 * The value properties raise a property-change notification only when the value actually changes.
 * The function-set setters retag each incoming set with "l", "a", "b" or "c". Sets with load -1
 * are left out of GetAllFunctionSets, GetAllOutputs and GetActiveLightAreas.
 * GetSerializedNbtOptions writes the settings as one semicolon-separated line,
 * DeserializeNbtOptions reads it back by position, and Clone copies the settings through the
 * setters.
 */
namespace be.cyladex.nbtfile.doip
{
    using System;
    using System.Collections.Generic;
    using be.cyladex.nbtbase.classes;
    using be.cyladex.nbtbase.constants;
    using be.cyladex.nbtfile.interfaces;

    public class TTCLCFunction : TTScreenDevice, INbtOptionsSerializable
    {
        // Configuration of the object

        public const int DefaultCLCTargetLux = 92;

        public const float DefaultCLCSafetyTargetInLux = 105f;
        
        /// <summary>
        /// Delay fields are written as TotalSeconds and read back with int.Parse into whole-second
        /// TimeSpans.
        /// </summary>
        private TimeSpan _generalDelayTime;

        private TimeSpan _walkThroughDetectionTime;

        private TimeSpan _walkTroughDelayTime;

        private TimeSpan _safetyOffDelayTime;

        private bool _isWalkThroughEnabled;

        private bool _isSafetyModeEnabled;

        private bool _isSafetyOffModeEnabled;

        private bool _isCLCAlwaysOnEnabled;

        private bool _isCLCOffAfterDelayEnabled;

        private PIDMode _pidMode;
        
        private CLCApplicationMode _applicationMode;

        private CLCSensorLocation _sensorLocation;

		/// <summary>
		/// Like the other value properties here, the setter returns early when the value is
		/// unchanged, so reassigning the same mode raises no PropertyChanged.
		/// </summary>
		public CLCApplicationMode ApplicationMode
		{
			get
			{
				return this._applicationMode;
			}
			set
			{
				if (this._applicationMode == value)
				{
					return;
				}
				this._applicationMode = value;
				base.OnPropertyChanged("ApplicationMode");
			}
		}

		public TimeSpan GeneralDelayTime
        {
            get
            {
                return this._generalDelayTime;
            }
			set
			{
				if (this._generalDelayTime == value)
				{
					return;
				}
				this._generalDelayTime = value;
				base.OnPropertyChanged("GeneralDelayTime");
			}
        }

		public bool IsWalkThroughEnabled
		{
			get
			{
				return this._isWalkThroughEnabled;
			}
			set
			{
				if (this._isWalkThroughEnabled == value)
				{
					return;
				}
				this._isWalkThroughEnabled = value;
				base.OnPropertyChanged("IsWalkThroughEnabled");
			}
		}

		public bool IsSafetyModeEnabled
		{
			get
			{
				return this._isSafetyModeEnabled;
			}
			set
			{
				if (this._isSafetyModeEnabled == value)
				{
					return;
				}
				this._isSafetyModeEnabled = value;
				base.OnPropertyChanged("IsSafetyModeEnabled");
			}
		}

		public bool IsSafetyOffModeEnabled
		{
			get
			{
				return this._isSafetyOffModeEnabled;
			}
			set
			{
				if (this._isSafetyOffModeEnabled == value)
				{
					return;
				}
				this._isSafetyOffModeEnabled = value;
				base.OnPropertyChanged("IsSafetyOffModeEnabled");
			}
		}
		
		public bool IsCLCAlwaysOnEnabled
		{
			get
			{
				return this._isCLCAlwaysOnEnabled;
			}
			set
			{
				if (this._isCLCAlwaysOnEnabled == value)
				{
					return;
				}
				this._isCLCAlwaysOnEnabled = value;
				base.OnPropertyChanged("IsCLCAlwaysOnEnabled");
			}
		}

		public bool IsCLCOffAfterDelayEnabled
		{
			get
			{
				return this._isCLCOffAfterDelayEnabled;
			}
			set
			{
				if (this._isCLCOffAfterDelayEnabled == value)
				{
					return;
				}
				this._isCLCOffAfterDelayEnabled = value;
				base.OnPropertyChanged("IsCLCOffAfterDelayEnabled");
			}
		}
		
		// light sources

		private TTFncSet _lightSensor = new TTFncSet(20, -1, 1, Actions.None, 0, 0)
        {
            NbtType = "l",
            Lvl = 255
        };

		/// <summary>
		/// Each area starts tagged "a", "b" or "c" with a two-byte Data buffer; the light sensor
		/// above starts tagged "l" with Lvl 255.
		/// </summary>
		private TTFncSet _lightSourceArea1 = new TTFncSet(0, -1, 1, Actions.None, 0, 0) { NbtType = "a", Data = new byte[2] };

		private TTFncSet _lightSourceArea2 = new TTFncSet(0, -1, 1, Actions.None, 0, 0) { NbtType = "b", Data = new byte[2] };
		private TTFncSet _lightSourceArea3 = new TTFncSet(0, -1, 1, Actions.None, 0, 0) { NbtType = "c", Data = new byte[2] };

		/// <summary>
		/// Unlike the value properties, this setter raises PropertyChanged on every assignment and
		/// overwrites NbtType on the incoming object with "l", so a set moved here from elsewhere
		/// is retagged. A null value is stored as is and is then skipped by the listing methods and
		/// by Clone.
		/// </summary>
		public TTFncSet LightSensor
		{
			get
			{
				return this._lightSensor;
			}
			set
			{
				this._lightSensor = value;
				if (this._lightSensor != null)
				{
					this._lightSensor.NbtType = "l";
				}
				base.OnPropertyChanged("LightSensor");
			}
		}

		/// <summary>
		/// Forces tag "a" on the assigned set; the area 2 and area 3 setters do the same with "b"
		/// and "c".
		/// </summary>
		public TTFncSet LightSourceArea1
		{
			get
			{
				return this._lightSourceArea1;
			}
			set
			{
				this._lightSourceArea1 = value;
				if (this._lightSourceArea1 != null)
				{
					this._lightSourceArea1.NbtType = "a";
				}
				base.OnPropertyChanged("LightSourceArea1");
			}
		}

		public TTFncSet LightSourceArea2
		{
			get
			{
				return this._lightSourceArea2;
			}
			set
			{
				this._lightSourceArea2 = value;
				if (this._lightSourceArea2 != null)
				{
					this._lightSourceArea2.NbtType = "b";
				}
				base.OnPropertyChanged("LightSourceArea2");
			}
		}

		public TTFncSet LightSourceArea3
		{
			get
			{
				return this._lightSourceArea3;
			}
			set
			{
				this._lightSourceArea3 = value;
				if (this._lightSourceArea3 != null)
				{
					this._lightSourceArea3.NbtType = "c";
				}
				base.OnPropertyChanged("LightSourceArea3");
			}
		}

		/// <summary>
		/// Starts at 1. The serialized options end in a literal "1", and DeserializeNbtOptions
		/// reads only the first 13 fields, so this value is carried over only by Clone.
		/// </summary>
		public int PidType
        {
            get
            {
                return this._pidType;
            }
			set
			{
				if (this._pidType == value)
				{
					return;
				}
				this._pidType = value;
				base.OnPropertyChanged("PidType");
			}
		}

		public PIDMode PidMode
		{
			get
			{
				return this._pidMode;
			}
			set
			{
				if (this._pidMode == value)
				{
					return;
				}
				this._pidMode = value;
				base.OnPropertyChanged("PidMode");
			}
		}

        public TimeSpan SafetyOffDelayTime
		{
			get
			{
				return this._safetyOffDelayTime;
			}
			set
			{
				if (value == this._safetyOffDelayTime)
				{
					return;
				}
				this._safetyOffDelayTime = value;
				base.OnPropertyChanged("SafetyOffDelayTime");
			}
		}

		/// <summary>
		/// Starts at -1 from the field initialiser, not at DefaultCLCSafetyTargetInLux; the change
		/// check is an exact float comparison.
		/// </summary>
		public float SafetyTargetInLux
		{
			get
			{
				return this._safetyTargetInLux;
			}
			set
			{
				if (this._safetyTargetInLux == value)
				{
					return;
				}
				this._safetyTargetInLux = value;
				base.OnPropertyChanged("SafetyTargetInLux");
			}
		}
		
        public CLCSensorLocation SensorLocation
		{
			get
			{
				return this._sensorLocation;
			}
			set
			{
				if (value == this._sensorLocation)
				{
					return;
				}
				this._sensorLocation = value;
				base.OnPropertyChanged("SensorLocation");
			}
		}

		public TimeSpan WalkThroughDetectionTime
		{
			get
			{
				return this._walkThroughDetectionTime;
			}
			set
			{
				if (this._walkThroughDetectionTime == value)
				{
					return;
				}
				this._walkThroughDetectionTime = value;
				base.OnPropertyChanged("WalkThroughDetectionTime");
			}
		}

		public TimeSpan WalkTroughDelayTime
		{
			get
			{
				return this._walkTroughDelayTime;
			}
			set
			{
				if (this._walkTroughDelayTime == value)
				{
					return;
				}
				this._walkTroughDelayTime = value;
				base.OnPropertyChanged("WalkTroughDelayTime");
			}
		}

        /// <summary>
        /// Field initialisers run before any constructor body, so these defaults are in place even
        /// though the fields are declared after the properties.
        /// </summary>
        private float _safetyTargetInLux = -1f;
        private int _pidType = 1;

        /// <summary>
        /// Function number 25 in the address matches GenerateLookUpKey. The body marks the light
        /// sensor with the startup-value condition and sensor type 4, and copies cen onto all four
        /// function sets so they share the device's central unit.
        /// </summary>
        public TTCLCFunction(string name, byte cen, short ld, int room, int icon)
           : base(name, new TTAdres(cen, 25, ld), room, icon)
        {
            this.LightSensor.Condition = ConditionPropertie.StartupValue;
            this.LightSensor.SensorType = 0x04;
            this.LightSensor.Centrale = cen;
			this.LightSourceArea1.Centrale = cen;
			this.LightSourceArea2.Centrale = cen;
            this.LightSourceArea3.Centrale = cen;
        }

		/// <summary>
		/// Room and icon default to 0. Unlike the five-argument constructor, this one does not copy
		/// cen onto the four function sets.
		/// </summary>
		public TTCLCFunction(string name, byte cen, short ld): base(name, new TTAdres(cen, 25, ld), 0, 0)
        {
            this.LightSensor.Condition = ConditionPropertie.StartupValue;
            this.LightSensor.SensorType = 0x04;
		}

		/// <summary>
		/// Any non-zero general delay gives "A" and a zero delay gives "B". For example, 30 seconds
		/// gives "A", TimeSpan.Zero gives "B", and a negative delay also gives "A".
		/// </summary>
		public string GetClcType()
		{
			return (this.GeneralDelayTime.TotalMilliseconds != 0.0) ? "A" : "B";
        }

		/// <summary>
		/// Counts the areas that are non-null with a Load other than -1, so the result is 0 to 3;
		/// the light sensor is not counted. For example, area 1 assigned, area 2 null and area 3 at
		/// -1 gives 1.
		/// </summary>
		public int GetActiveLightAreas()
		{
			int result = 0;
			if (this.LightSourceArea1 != null && this.LightSourceArea1.Load != -1)
			{
				result++;
			}
			if (this.LightSourceArea2 != null && this.LightSourceArea2.Load != -1)
			{
				result++;
			}
			if (this.LightSourceArea3 != null && this.LightSourceArea3.Load != -1)
			{
				result++;
			}
			return result;
		}

		/// <summary>
		/// Checks the light sensor first, then areas 1 to 3, keeping each only when it is non-null
		/// with Load not -1. The list therefore holds 0 to 4 sets in that order.
		/// </summary>
		public override IEnumerable<TTFncSet> GetAllFunctionSets()
		{
			List<TTFncSet> list = new List<TTFncSet>();
            if (this.LightSensor != null && this.LightSensor.Load != -1)
			{
				list.Add(this.LightSensor);
			}
			if (this.LightSourceArea1 != null && this.LightSourceArea1.Load != -1)
			{
				list.Add(this.LightSourceArea1);
			}
			if (this.LightSourceArea2 != null && this.LightSourceArea2.Load != -1)
			{
				list.Add(this.LightSourceArea2);
			}
			if (this.LightSourceArea3 != null && this.LightSourceArea3.Load != -1)
			{
				list.Add(this.LightSourceArea3);
			}
			return list;
		}

		/// <summary>
		/// Builds the sort item from this device's own function, number, room and icon together
		/// with the given cen.
		/// </summary>
		public override SortItem GetSortItem(int key, int cen)
		{
            return new SortItem(Address.mFnc, this.Address.mNr, this.Room, this.Icon, cen);
		}

		public override bool ShowCentralDisplayText()
		{
			return true;
		}

		/// <summary>
		/// Uses the five-argument constructor and then the setters, so the copy raises change
		/// notifications while it is filled in. Function sets are cloned rather than shared. Where
		/// the source holds null, the copy keeps its freshly created default set instead of null.
		/// </summary>
		public override object Clone()
		{
			TTCLCFunction tTCLCFunction = new TTCLCFunction(this.Name, this.Centrale, this.Load, this.Room, this.Icon);
			tTCLCFunction.ApplicationMode = this.ApplicationMode;
			tTCLCFunction.SensorLocation = this.SensorLocation;
			tTCLCFunction.GeneralDelayTime = this.GeneralDelayTime;
			tTCLCFunction.IsWalkThroughEnabled = this.IsWalkThroughEnabled;
			tTCLCFunction.IsSafetyModeEnabled = this.IsSafetyModeEnabled;
			tTCLCFunction.IsSafetyOffModeEnabled = this.IsSafetyOffModeEnabled;
			tTCLCFunction.IsCLCAlwaysOnEnabled = this.IsCLCAlwaysOnEnabled;
			tTCLCFunction.IsCLCOffAfterDelayEnabled = this.IsCLCOffAfterDelayEnabled;
			if (this.LightSensor != null)
			{
				tTCLCFunction.LightSensor = this.LightSensor.Clone();
			}
			if (this.LightSourceArea1 != null)
			{
				tTCLCFunction.LightSourceArea1 = this.LightSourceArea1.Clone();
			}
			if (this.LightSourceArea2 != null)
			{
				tTCLCFunction.LightSourceArea2 = this.LightSourceArea2.Clone();
			}
			if (this.LightSourceArea3 != null)
			{
				tTCLCFunction.LightSourceArea3 = this.LightSourceArea3.Clone();
			}
			tTCLCFunction.PidType = this.PidType;
			tTCLCFunction.PidMode = this.PidMode;
			tTCLCFunction.SafetyOffDelayTime = this.SafetyOffDelayTime;
			tTCLCFunction.SafetyTargetInLux = this.SafetyTargetInLux;
            tTCLCFunction.WalkThroughDetectionTime = this.WalkThroughDetectionTime;
			tTCLCFunction.WalkTroughDelayTime = this.WalkTroughDelayTime;
			return tTCLCFunction;
		}

		/// <summary>
		/// Produces one string of 14 semicolon-separated fields: enums as integers, delays as
		/// TotalSeconds, booleans as True or False, the lux target as a float, then a literal "1".
		/// Numbers are formatted in the current culture. For example, default settings with a 30 s
		/// delay and PID mode 2 give "0;0;30;False;0;0;False;-1;False;0;False;False;2;1".
		/// </summary>
		public String[] GetSerializedNbtOptions()
		{
            return new String[] { string.Format("{0};{1};{2};{3};{4};{5};{6};{7};{8};{9};{10};{11};{12};{13}",
                                                      (int)this.ApplicationMode,
                                                      (int)this.SensorLocation, 
                                                      this.GeneralDelayTime.TotalSeconds,
                                                      this.IsWalkThroughEnabled,
                                                      this.WalkThroughDetectionTime.TotalSeconds,
                                                      this.WalkTroughDelayTime.TotalSeconds,
                                                      this.IsSafetyModeEnabled,
                                                      this.SafetyTargetInLux,
                                                      this.IsSafetyOffModeEnabled,
                                                      this.SafetyOffDelayTime.TotalSeconds,
                                                      this.IsCLCAlwaysOnEnabled,
                                                      this.IsCLCOffAfterDelayEnabled,
                                                      (int)this.PidMode, 
                                                      "1"
                                                     ) 
                                       };
		}
        
		/// <summary>
		/// Reads fields by position and only as many as are present, so a shorter string updates
		/// just the leading settings and leaves the rest unchanged. RemoveEmptyEntries drops empty
		/// fields, which moves every later field one position to the left. A field that fails to
		/// parse throws after the earlier settings have already been assigned.
		/// </summary>
		public void DeserializeNbtOptions(DoipTable table, string options)
        {
			string[] array = options.Split(new char[] { ';' }, StringSplitOptions.RemoveEmptyEntries);
            if (array.Length > 0)
			{
				this.ApplicationMode = (CLCApplicationMode)int.Parse(array[0]);
			}
			if (array.Length > 1)
			{
				this.SensorLocation = (CLCSensorLocation)int.Parse(array[1]);
			}
			if (array.Length > 2)
			{
				// Seconds are parsed with int.Parse, so the field must be a whole number such as
				// "30".
				this.GeneralDelayTime = new TimeSpan(0, 0, 0, int.Parse(array[2]));
			}
			if (array.Length > 3)
			{
				this.IsWalkThroughEnabled = bool.Parse(array[3]);
			}
			if (array.Length > 4)
			{
				this.WalkThroughDetectionTime = new TimeSpan(0, 0, 0, int.Parse(array[4]));
			}
			if (array.Length > 5)
			{
				this.WalkTroughDelayTime = new TimeSpan(0, 0, 0, int.Parse(array[5]));
			}
			if (array.Length > 6)
			{
				this.IsSafetyModeEnabled = bool.Parse(array[6]);
			}
			if (array.Length > 7)
			{
				// The safety target is parsed as a float.
				this.SafetyTargetInLux = float.Parse(array[7]);
			}
			if (array.Length > 8)
			{
				this.IsSafetyOffModeEnabled = bool.Parse(array[8]);
			}
			if (array.Length > 9)
			{
				this.SafetyOffDelayTime = new TimeSpan(0, 0, 0, int.Parse(array[9]));
			}
			if (array.Length > 10)
			{
				this.IsCLCAlwaysOnEnabled = bool.Parse(array[10]);
			}
			if (array.Length > 11)
			{
				this.IsCLCOffAfterDelayEnabled = bool.Parse(array[11]);
			}
			if (array.Length > 12)
			{
                this.PidMode = (PIDMode)int.Parse(array[12]);
			}
        }

		/// <summary>
		/// Same filter as GetAllFunctionSets but without the light sensor, so only the assigned
		/// areas are returned.
		/// </summary>
		public override IEnumerable<TTFncSet> GetAllOutputs()
		{
			List<TTFncSet> list = new List<TTFncSet>();
			if (this.LightSourceArea1 != null && this.LightSourceArea1.Load != -1)
			{
				list.Add(this.LightSourceArea1);
			}
			if (this.LightSourceArea2 != null && this.LightSourceArea2.Load != -1)
			{
				list.Add(this.LightSourceArea2);
			}
			if (this.LightSourceArea3 != null && this.LightSourceArea3.Load != -1)
			{
				list.Add(this.LightSourceArea3);
			}
			return list;
        }

		/// <summary>
		/// Packs the central unit into bits 24 to 31, function 25 into bits 16 to 23 and the load
		/// into the low bits. For example, unit 2 and load 7 give 0x02190007. The load is OR-ed
		/// without masking, so a negative load or one above 0xFFFF changes the upper bits too.
		/// </summary>
		public static int GenerateLookUpKey(byte centralUnit, int load)
		{
			int num = centralUnit << 24;
			num |= 25 << 16;
			return num | load;
		}
	}
}
