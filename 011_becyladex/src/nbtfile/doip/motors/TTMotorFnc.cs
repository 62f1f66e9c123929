/*
 * Describes a motor driven through up to three function-set outputs instead of a motor interface.
 * MotorFunctionType (MOTOR, UPDOWNSTOP, MOTORSTOP or STARTSTOP) decides which outputs are labelled
 * and printed and which features are offered. STARTSTOP turns off direction, running-level
 * indication and arrows, and limits go-to-position to the two limit switches. The setters swap in
 * a fresh TTFncSet(1, -1, 0) for null or for any set whose mFnc is not 1, so the three outputs are
 * never null. For NBT files, the class writes an "F" definition line, the outputs tagged '1', '2'
 * and '3', and the function type on the option line. Reading accepts the same tags plus "d" and
 * "p".
 */
using System;
using System.Collections.Generic;
using System.Text;
using be.cyladex.print.print;
using be.cyladex.nbtbase.classes;
using System.Resources;
using be.cyladex.nbtbase.constants;
using System.Collections;
using be.cyladex.resources.Resources;

namespace be.cyladex.nbtfile.doip.motors
{
	public class TTMotorFnc : TTMotorBase, ICloneable, IPrintable
	{
		public TTFncSet FunctionSet1
		{
			get
			{
				return this.mFunctionSet1;
			}
			set
			{
				// A set with an mFnc other than 1, such as 6, is discarded here and replaced by an
				// empty function-1 set.
				this.mFunctionSet1 = this.GetFunctionSetAsNoneNullFunctionSet(value);
			}
		}

		public TTFncSet FunctionSet2
		{
			get
			{
				return this.mFunctionSet2;
			}
			set
			{
				this.mFunctionSet2 = this.GetFunctionSetAsNoneNullFunctionSet(value);
			}
		}

		public TTFncSet FunctionSet3
		{
			get
			{
				return this.mFunctionSet3;
			}
			set
			{
				this.mFunctionSet3 = this.GetFunctionSetAsNoneNullFunctionSet(value);
			}
		}

		/// <summary>
		/// Direction and Power are aliases for outputs 1 and 2. They match the "d" and "p" tags
		/// read in ProcesFunctionSetFromNbt and the MOTOR labels "Motor_Direction" and
		/// "Motor_Power".
		/// </summary>
		internal TTFncSet Direction
		{
			get
			{
				return this.FunctionSet1;
			}
			set
			{
				this.FunctionSet1 = value;
			}
		}

		internal TTFncSet Power
		{
			get
			{
				return this.FunctionSet2;
			}
			set
			{
				this.FunctionSet2 = value;
			}
		}

		public override bool CanInvertDirection
		{
			get
			{
				return false;
			}
		}

		public MotorFunctionTypes MotorFunctionType
		{
			get
			{
				return this.mMotorFunctionType;
			}
			// Switching to STARTSTOP drops a RUNNING_LEVEL indication to NONE, because STARTSTOP
			// cannot show it. Other types leave the indication unchanged.
			set
			{
				this.mMotorFunctionType = value;
				if (this.mMotorFunctionType == MotorFunctionTypes.STARTSTOP && this.LevelIndication == MotorLevelIndicationTypes.RUNNING_LEVEL)
				{
					this.LevelIndication = MotorLevelIndicationTypes.NONE;
				}
			}
		}

		private TTFncSet GetFunctionSetAsNoneNullFunctionSet(TTFncSet fncSet)
		{
			if(fncSet == null || fncSet.mFnc != 1)
				return  new TTFncSet(1, -1, 0);

			return fncSet;
		}

		public TTMotorFnc() : this("", 0, 0, 0, 0, 0, 0, 0)
		{
		}

		/// <summary>
		/// The relay sets created here are kept only if their mFnc is 1. Otherwise the setters
		/// replace them.
		/// </summary>
		public TTMotorFnc(string name, int icon, int room, byte centrale, short load, int power, int pulsetime, int runtime) : this(name, icon, room, centrale, load, power, MotorFunctionTypes.MOTOR, new TTFncSet(), new TTFncSet(), new TTFncSet(), MotorType.GetDefaultMotorType(), pulsetime, runtime, runtime, false, false, MotorLevelIndicationTypes.NONE, 0, 0, new TTFncSet(), 100, 300, 1200, new TTFncSet(), 0, 1800, new TTFncSet(), new TTFncSet(), 0, 100)
		{
		}

		public TTMotorFnc(string name, int icon, int room, byte centrale, short load, int power, MotorFunctionTypes functionType, TTFncSet relay1, TTFncSet relay2, TTFncSet relay3, MotorType motorType, int pulsetime, int runtimeUp, int runtimeDown, bool invertDirection, bool autoAdjustRuntimes, MotorLevelIndicationTypes levelIndication, int correctionZero, int correctionHundred, TTFncSet functionSetSun, int positionSun, int actionDelay, int minimumHoldTimeSun, TTFncSet functionSetWind, int positionWind, int minimumHoldTimeWind, TTFncSet limitSwitchZero, TTFncSet limitSwitchHundred, int positionUp, int positionDown) : base(name, new TTAdres(centrale, 6, load), room, icon, power, motorType, pulsetime, runtimeUp, runtimeDown, invertDirection, autoAdjustRuntimes, levelIndication, correctionZero, correctionHundred, functionSetSun, positionSun, actionDelay, minimumHoldTimeSun, functionSetWind, positionWind, minimumHoldTimeWind, limitSwitchZero, limitSwitchHundred, positionUp, positionDown)
		{
			// The function type is set after the base constructor has stored levelIndication, so a
			// STARTSTOP motor passed RUNNING_LEVEL ends up with NONE.
			this.MotorFunctionType = functionType;
			this.FunctionSet1 = relay1;
			this.FunctionSet2 = relay2;
			this.FunctionSet3 = relay3;
		}

		public override object Clone()
		{
			// The name is copied with string.Copy. The three output sets are passed by reference,
			// and the setters keep an instance whose mFnc is 1, so the clone then shares those
			// objects with the original.
			return new TTMotorFnc(string.Copy(this.Name), this.Icon, this.Room, this.Centrale, this.Load, this.mPower, this.MotorFunctionType, this.FunctionSet1, this.FunctionSet2, this.FunctionSet3, this.mMotorType, this.TotalSlatTime, this.RuntimeUp, this.RuntimeDown, this.InvertDirection, this.AutoAdjustRunTimes, this.LevelIndication, this.CorrectionZero, this.CorrectionHundred, this.FunctionSetSun, this.PositionSun, this.ActionDelay, this.MinimumHoldTimeSun, this.FunctionSetWind, this.PositionWind, this.MinimumHoldTimeWind, this.LimitSwitchZero, this.LimitSwitchHundred, this.mPositionUp, this.mPositionDown);
		}

		protected override void WriteMotorDefinitionLine(NbtStreamWriter stwr, DoipTable table)
		{
			// When the name is replaced, the fallback text names the motor number. The third field
			// packs the central unit into the high 16 bits and the number into the low 16. For
			// example, unit 2 and number 5 give 2<<16 | 5 = 131077, and InitFromNbt masks with
			// 65535 to get 5 back.
			string arg = stwr.CheckName(this.Name, "Motor function " + ((int)this.Address.mNr).ToString());
			stwr.WriteData(new object[]
			{
				"F",
				(int)this.Address.mFnc,
				(Address.CentralUnit << 16 | (int)this.Address.mNr),
				arg,
				this.Address.CentralUnit
			});
		}

		protected override void WriteFunctionSets(NbtStreamWriter stwr, DoipTable table)
		{
			// Writes the base sets first, then the three outputs under the tags that
			// ProcesFunctionSetFromNbt reads back.
			base.WriteFunctionSets(stwr, table);
            this.mFunctionSet1.WriteToNbt(stwr, '1');
            this.mFunctionSet2.WriteToNbt(stwr, '2');
            this.mFunctionSet3.WriteToNbt(stwr, '3');
		}

		public override void InitFromNbt(string line, int version)
		{
			string[] array = line.Split(new char[]
			{
				';'
			}, StringSplitOptions.RemoveEmptyEntries);
			// The address function is always 6. The central unit is read from field 4, not from
			// the high bits of field 2.
			this.Address.mFnc = 6;
			this.Address.mNr = (short)(int.Parse(array[2]) & 65535);
			this.Address.CentralUnit = byte.Parse(array[4]);
			this.Name = array[3];
		}

		protected override void ProcesFunctionSetFromNbt(string[] sets, int version)
		{
			string key;
			// "d" and "p" are accepted as alternatives to "1" and "2". Any other tag goes to the
			// base class.
			switch (key = sets[1])
			{
			case "1":
			case "d":
				this.FunctionSet1 = new TTFncSet(sets, true);
				return;
			case "2":
			case "p":
				this.FunctionSet2 = new TTFncSet(sets, true);
				return;
			case "3":
				this.FunctionSet3 = new TTFncSet(sets, true);
				return;
			default:
				base.ProcesFunctionSetFromNbt(sets, version);
				return;
			}
		}

		protected override List<object> GetOptionLineData()
		{
			List<object> optionLineData = base.GetOptionLineData();
			optionLineData.Add((int)this.MotorFunctionType);
			return optionLineData;
		}

		protected override int ProcesOptionLineFromNbt(string[] sets, int version)
		{
			// A two-field option line holds only a runtime, which is used for both directions,
			// with type MOTOR and no level indication. Longer lines let the base consume the
			// shared fields, then read the function type from the next field and return its index.
			if (sets.Length == 2)
			{
				this.RuntimeUp = int.Parse(sets[1]);
				this.RuntimeDown = this.RuntimeUp;
				this.LevelIndication = MotorLevelIndicationTypes.NONE;
				this.MotorFunctionType = MotorFunctionTypes.MOTOR;
				return 2;
			}
			int num = base.ProcesBaseOptionLineFromNbt(sets, version, 1);
			this.MotorFunctionType = (MotorFunctionTypes)int.Parse(sets[num + 1]);
			return num + 1;
		}

		public override IEnumerable<TTFncSet> GetAllFunctionSets()
		{
			// The cast needs the base class to return a List<TTFncSet>; any other sequence throws
			// InvalidCastException. The three outputs are appended after the base sets.
			List<TTFncSet> allFunctionSets = (List<TTFncSet>)base.GetAllFunctionSets();
			allFunctionSets.AddRange(this.GetAllOutputs());
			return allFunctionSets;
		}

		public override IEnumerable<TTFncSet> GetAllOutputs()
		{
			return new List<TTFncSet>
			{
				this.FunctionSet1,
				this.FunctionSet2,
				this.FunctionSet3
			};
		}

		public override int GetArrowForScreen(Arrows arrow)
		{
			// STARTSTOP motors get 0 for every arrow.
			if (this.mMotorFunctionType == MotorFunctionTypes.STARTSTOP)
			{
				return 0;
			}
			return base.GetArrowForScreen(arrow);
		}

		public override MotorFunctionTypes getMotorFunctionType()
		{
			return this.mMotorFunctionType;
		}

		public override bool SupportsLevelIndication(MotorLevelIndicationTypes motorLevelIndicationType)
		{
			// Returns false only for running-level indication on a STARTSTOP motor.
			return motorLevelIndicationType != MotorLevelIndicationTypes.RUNNING_LEVEL || this.MotorFunctionType != MotorFunctionTypes.STARTSTOP;
		}

		public override bool CanAdjustRuntimes
		{
			get
			{
				return false;
			}
		}

		public override bool SupportsLvlGoToPostion(int level)
		{
			// STARTSTOP supports only levels 0 and 100, and only when the matching limit switch
			// has a device. A level such as 50 returns false.
			if (this.MotorFunctionType == MotorFunctionTypes.STARTSTOP)
			{
				if (level == 100)
				{
					return this.LimitSwitchHundred.HasDevice();
				}
				return level == 0 && this.LimitSwitchZero.HasDevice();
			}
			else
			{
				return base.SupportsLvlGoToPostion(level);
			}
		}

		public override bool IsDirectionEnabled()
		{
			return this.mMotorFunctionType != MotorFunctionTypes.STARTSTOP;
		}

		protected override void PrintDescription(ResourceManager rsm, PrintElement element, DoipTable tabel)
		{
			base.PrintDescription(rsm, element, tabel);
			// The output labels come from the TwoFunctionForm resources, not from rsm.
			ResourceManager Rsm = new ResourceManager("be.cyladex.resources.Resources.TwoFunctionForm", typeof(ProsoftNames).Assembly);
			element.AddText(new string[]
			{
				this.GetFunctionText1(Rsm),
				tabel.GetDisplayString(this.mFunctionSet1)
			}, new int[]
			{
				20,
				8
			}, 5);
			// Output 1 is always printed, output 2 for every type except STARTSTOP, and output 3
			// only for MOTORSTOP.
			if (this.MotorFunctionType != MotorFunctionTypes.STARTSTOP)
			{
				element.AddText(new string[]
				{
					this.GetFunctionText2(Rsm),
					tabel.GetDisplayString(this.mFunctionSet2)
				}, new int[]
				{
					20,
					8
				}, 5);
			}
			if (this.MotorFunctionType == MotorFunctionTypes.MOTORSTOP)
			{
				element.AddText(new string[]
				{
					this.GetFunctionText3(Rsm),
					tabel.GetDisplayString(this.mFunctionSet3)
				}, new int[]
				{
					20,
					8
				}, 5);
			}
		}

		protected override void PrintRunTimes(ResourceManager rsm, PrintElement element, DoipTable tabel)
		{
			// A STARTSTOP motor has one relay, so only RuntimeDown is printed, under the
			// single-relay label.
			if (this.mMotorFunctionType == MotorFunctionTypes.STARTSTOP)
			{
				element.AddText(new string[]
				{
					rsm.GetString("lblRuntimeSingleRelay.Text"),
					TTMotorBase.GetPrintTextForTime(this.RuntimeDown)
				}, new int[]
				{
					20,
					8
				}, 5);
				return;
			}
			base.PrintRunTimes(rsm, element, tabel);
		}

		/// <summary>
		/// Returns the label for output 1 for the current function type; unknown types give "".
		/// </summary>
		public string GetFunctionText1(ResourceManager rsm)
		{
			switch (this.MotorFunctionType)
			{
			case MotorFunctionTypes.MOTOR:
				return rsm.GetString("Motor_Direction");
			case MotorFunctionTypes.UPDOWNSTOP:
			case MotorFunctionTypes.MOTORSTOP:
				return rsm.GetString("Motor_Up");
			case MotorFunctionTypes.STARTSTOP:
				return rsm.GetString("Motor_StartStop");
			default:
				return "";
			}
		}

		/// <summary>
		/// STARTSTOP falls through to "", which is fine because output 2 is not printed for that
		/// type.
		/// </summary>
		public string GetFunctionText2(ResourceManager Rsm)
		{
			switch (this.MotorFunctionType)
			{
			case MotorFunctionTypes.MOTOR:
				return Rsm.GetString("Motor_Power");
			case MotorFunctionTypes.UPDOWNSTOP:
			case MotorFunctionTypes.MOTORSTOP:
				return Rsm.GetString("Motor_Down");
			default:
				return "";
			}
		}

		/// <summary>
		/// Returns the same label for every type; it is printed only for MOTORSTOP.
		/// </summary>
		public string GetFunctionText3(ResourceManager Rsm)
		{
			return Rsm.GetString("Motor_Stop");
		}

		/// <summary>
		/// The outputs start as function-1 sets, so they are non-null before any setter runs.
		/// </summary>
		private TTFncSet mFunctionSet1 = new TTFncSet(1, -1, 0);

		private TTFncSet mFunctionSet2 = new TTFncSet(1, -1, 0);

		private TTFncSet mFunctionSet3 = new TTFncSet(1, -1, 0);

		private MotorFunctionTypes mMotorFunctionType = MotorFunctionTypes.MOTOR;
	}
}
