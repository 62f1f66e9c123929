/*
 * Serves as the abstract base for motors driven through an interface, with one concrete class per
 * interface kind. The shorter constructors chain into the full one, filling in defaults and fixing
 * the address function at 6. For NBT files, the class writes a "+" definition line, reads the
 * number and name back from fields 3 and 4, and appends TotalSlatTime and AutoAdjustRunTimes to
 * the option line. The static CreateMotor overloads return a Motor13525 for W2, a Motor13526 for
 * WG, and a Motor13524 for any other kind. mIndexOnInterface stays 0 until
 * SetMotorIndexOnInterface is called, and the definition line writes whatever value it holds.
 */
using System;
using System.Collections.Generic;
using be.cyladex.print.print;
using System.Resources;
using be.cyladex.nbtbase.classes;
using be.cyladex.nbtbase.constants;
using be.cyladex.nbtfile.doip.CurveConfiguration;

namespace be.cyladex.nbtfile.doip.motors
{
	public abstract class TTMotor : TTMotorBase, IPrintable
	{
		public TTMotor() : this("", 0, 0, 0, 0, 0, 0, 0)
		{
		}

		/// <summary>
		/// Unlike the other constructors, this one takes the address function from fnc and uses the
		/// short base constructor, so room and icon are 0.
		/// </summary>
		public TTMotor(string name, byte fnc, byte centralUnit, short nr) : base(name, new TTAdres(centralUnit, fnc, nr), 0, 0)
		{
		}

		/// <summary>
		/// Uses a 60 runtime for both directions and no pulse time. With positioning enabled,
		/// runtimes auto-adjust and the running level is shown. Without it, both are switched off
		/// explicitly.
		/// </summary>
		public TTMotor(byte centralUnit, short nr, bool PositionEnabled) : this("", 0, 0, centralUnit, nr, 0, 0, 60)
		{
			if (PositionEnabled)
			{
				this.AutoAdjustRunTimes = true;
				this.LevelIndication = MotorLevelIndicationTypes.RUNNING_LEVEL;
				return;
			}
			this.AutoAdjustRunTimes = false;
			this.LevelIndication = MotorLevelIndicationTypes.NONE;
		}

		/// <summary>
		/// Fills the remaining settings with defaults: the default motor type, positionSun 100,
		/// actionDelay 300, minimumHoldTimeSun 1200, positionWind 0, minimumHoldTimeWind 1800,
		/// positionUp 0 and positionDown 100. The single runtime is used for both up and down.
		/// </summary>
		public TTMotor(string name, int icon, int room, byte centrale, short load, int power, int pulsetime, int runtime) : this(name, icon, room, centrale, load, power, MotorType.GetDefaultMotorType(), pulsetime, runtime, runtime, false, false, MotorLevelIndicationTypes.NONE, 0, 0, new TTFncSet(), 100, 300, 1200, new TTFncSet(), 0, 1800, new TTFncSet(), new TTFncSet(), 0, 100)
		{
		}

		public TTMotor(string name, int icon, int room, byte centrale, short load, int power, MotorType motorType, int pulsetime, int runtimeUp, int runtimeDown, bool invertDirection, bool autoAdjustRuntimes, MotorLevelIndicationTypes levelIndication, int correctionZero, int correctionHundred, TTFncSet functionSetSun, int positionSun, int actionDelay, int minimumHoldTimeSun, TTFncSet functionSetWind, int positionWind, int minimumHoldTimeWind, TTFncSet limitSwitchZero, TTFncSet limitSwitchHundred, int positionUp, int positionDown) : base(name, new TTAdres(centrale, 6, load), room, icon, power, motorType, pulsetime, runtimeUp, runtimeDown, invertDirection, autoAdjustRuntimes, levelIndication, correctionZero, correctionHundred, functionSetSun, positionSun, actionDelay, minimumHoldTimeSun, functionSetWind, positionWind, minimumHoldTimeWind, limitSwitchZero, limitSwitchHundred, positionUp, positionDown)
		{
		}

		internal void SetMotorIndexOnInterface(int index)
		{
			this.mIndexOnInterface = index;
		}

		protected override void WriteMotorDefinitionLine(NbtStreamWriter stwr, DoipTable table)
		{
			string value = stwr.CheckName(this.Name, "<NOT USED>");
			// The record fields are "+", the index on the interface, the constant 103, the motor
			// number, the checked name, and the power.
			stwr.WriteData(new List<object>
			{
				"+",
				this.mIndexOnInterface,
				103,
				this.Address.mNr,
				value,
				this.mPower
			});
		}

		public override void InitFromNbt(string line, int version)
		{
			// RemoveEmptyEntries drops empty fields, so an empty field moves every later field
			// down one index.
			string[] array = line.Split(new char[]
			{
				';'
			}, StringSplitOptions.RemoveEmptyEntries);
			this.Address.mNr = short.Parse(array[3]);
			this.Name = array[4];
			this.InitFromNbtV3(array);
		}

		private void InitFromNbtV3(string[] sets)
		{
			// A ten-field line is the older layout. Field 5 holds the slat time in units of 8, so
			// "3" gives TotalSlatTime 24, and any nonzero value switches to the default slatted
			// motor type. Lines with any other field count supply only the power, from field 5.
			if (sets.Length == 10)
			{
				this.TotalSlatTime = int.Parse(sets[5]) * 8;
				if (this.TotalSlatTime != 0)
				{
					this.mMotorType = MotorType.GetDefaultSlattedMotorType();
				}
				this.RuntimeDown = int.Parse(sets[6]);
				this.RuntimeUp = this.RuntimeDown;
				this.Icon = int.Parse(sets[7]);
				this.Room = int.Parse(sets[8]);
				this.mPower = int.Parse(sets[9]);
				this.LevelIndication = MotorLevelIndicationTypes.NONE;
				return;
			}
			this.mPower = int.Parse(sets[5]);
		}

		protected override List<object> GetOptionLineData()
		{
			List<object> optionLineData = base.GetOptionLineData();
			optionLineData.Add(this.TotalSlatTime);
			optionLineData.Add(this.AutoAdjustRunTimes);
			return optionLineData;
		}

		protected override int ProcesOptionLineFromNbt(string[] sets, int version)
		{
			// The base consumes the shared option fields and returns the index of the last one it
			// used. The two extra fields are then read in the order GetOptionLineData appends
			// them.
			int num = base.ProcesBaseOptionLineFromNbt(sets, version, 2);
			this.TotalSlatTime = int.Parse(sets[num + 1]);
			this.AutoAdjustRunTimes = bool.Parse(sets[num + 2]);
			// Returns the index of the last field consumed.
			return num + 2;
		}

		/// <summary>
		/// Creates a motor for the given kind using its default constructor.
		/// </summary>
		internal static TTMotor CreateMotor(Interfaces Kind)
		{
			if (Kind == Interfaces.W2)
			{
				return new Motor13525();
			}
			if (Kind == Interfaces.WG)
			{
				return new Motor13526();
			}
			return new Motor13524();
		}

		internal static TTMotor CreateMotor(Interfaces Kind, byte centralUnit, short motorNumber, bool PositionEnabled)
		{
			if (Kind == Interfaces.W2)
			{
				return new Motor13525(centralUnit, motorNumber, PositionEnabled);
			}
			if (Kind == Interfaces.WG)
			{
				return new Motor13526(centralUnit, motorNumber, PositionEnabled);
			}
			return new Motor13524(centralUnit, motorNumber, PositionEnabled);
		}

		internal static TTMotor CreateMotor(Interfaces Kind, string name, int icon, int room, byte centralUnit, short motorNumber, int power, int pt, int rt)
		{
			if (Kind == Interfaces.W2)
			{
				return new Motor13525(name, icon, room, centralUnit, motorNumber, power, pt, rt);
			}
			if (Kind == Interfaces.WG)
			{
				return new Motor13526(name, icon, room, centralUnit, motorNumber, power, pt, rt);
			}
			return new Motor13524(name, icon, room, centralUnit, motorNumber, power, pt, rt);
		}

		/// <summary>
		/// Position of this motor on its interface, written into the definition line.
		/// </summary>
		private int mIndexOnInterface;
	}
}
