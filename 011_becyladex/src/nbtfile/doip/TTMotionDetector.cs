/*
 * Motion detector at function code 12 holding three function sets: the output it drives, a
 * light-sensor condition and an extra condition. The setters force both conditions to the void
 * action. The light setter also forces the light-sensor function, operator, condition and sensor
 * type, so every assignment, Clone's included, keeps those fixed. Print shows the light condition
 * and the output, with its delay, through an FncSelector.
 */
using System;
using System.Collections.Generic;
using be.cyladex.nbtbase.classes;
using be.cyladex.nbtbase.constants;
using be.cyladex.nbtbase.usercontrols;
using be.cyladex.print.print;
using SensorType = be.cyladex.nbtfile.doip.TTMemoryMap.SensType;

namespace be.cyladex.nbtfile.doip {
    public class TTMotionDetector : TTDevice, ICloneable, IPrintable {

        /// <summary>
        /// This default of 60 stays in place under the three-argument constructor, which never sets
        /// Delay.
        /// </summary>
        private int delay = 60;


		public int RequiredPages {
			get {
				return 1;
			}
		}

		private TTFncSet mLightCondition;
		/// <summary>
		/// Unlike the two conditions, Output has no setter logic and keeps whatever action it is
		/// given.
		/// </summary>
		public TTFncSet Output { get; set; }
        public TTFncSet LightCondition {
            get { return mLightCondition; }
            set {
                mLightCondition = value;
                // The level is not forced here, so a clone keeps the threshold of its source.
                mLightCondition.mFnc = (byte)Functions.LightSensor;
                LightCondition.ConditionOperator = ConditionalOperator.LessThenOrEqual;
                LightCondition.Condition = ConditionPropertie.IsHigherThen;
                LightCondition.SensorType = (byte) SensorType.GH3;
                value.Act = Actions.FctVoid;
            }
        }
		private TTFncSet mExtraCondition;
		public TTFncSet ExtraCondition {
			get { return mExtraCondition; }
			set {
				mExtraCondition = value;
				value.Act = Actions.FctVoid;
			}
		}

		public int Delay {
			get { return delay; }
			set { delay = value; }
		}

		public TTMotionDetector(string name, byte cen, short nr, TTFncSet output, int delay) : base(name, new TTAdres(cen, 12, nr)) {
			Output = output;
			ExtraCondition = new TTFncSet { NbtType = "c" };
			// The setter already applies the light-sensor fields. The lines below set them again
			// and add the level.
			LightCondition =new TTFncSet { NbtType = "l" };
            LightCondition.mFnc = (byte)Functions.LightSensor;
            LightCondition.ConditionOperator = ConditionalOperator.LessThenOrEqual;
            LightCondition.Condition = ConditionPropertie.IsHigherThen;
            LightCondition.Lvl = 0xFE; // 254: no light threshold set (AURUS_Motion_Detector treats 254 as off); no Val enum exists
            LightCondition.SensorType = (byte)SensorType.GH3;
			Delay = delay;
		}

        /// <summary>
        /// Used by Clone. Passing the cloned sets through the setters re-applies the void action
        /// and the light-sensor fields.
        /// </summary>
        private TTMotionDetector(string name, byte cen, short nr, TTFncSet output, TTFncSet light, TTFncSet extra, int delay) : base(name, new TTAdres(cen, 12, nr)) {
            Output = output;
            LightCondition = light;
            ExtraCondition = extra;
            Delay = delay;
        }

		/// <summary>
		/// Same as the other public constructor, but with a fresh output tagged "a" and the default
		/// delay.
		/// </summary>
		public TTMotionDetector(string name, byte cen, short nr) : base(name, new TTAdres(cen, 12, nr)) {
			Output = new TTFncSet { NbtType = "a" };
			ExtraCondition = new TTFncSet { NbtType = "c" };
			LightCondition = new TTFncSet { NbtType = "l" };
            LightCondition.mFnc = (byte)Functions.LightSensor;
            LightCondition.ConditionOperator = ConditionalOperator.LessThenOrEqual;
            LightCondition.Condition = ConditionPropertie.IsHigherThen;
            LightCondition.Lvl = 0xFE; // 254: no light threshold set (AURUS_Motion_Detector treats 254 as off); no Val enum exists
            LightCondition.SensorType = (byte)SensorType.GH3;
		}

        public override Object Clone() {
            return new TTMotionDetector(string.Copy(Name), Address.CentralUnit, Address.mNr, Output.Clone(),
                LightCondition.Clone(), ExtraCondition.Clone(), Delay);
        }

        public bool HasLightCondition() {
			return FncSetHasDevice(LightCondition);
		}

		public bool HasExtraCondition() {
			return FncSetHasDevice(ExtraCondition);
		}

		public bool HasOutput() {
			return FncSetHasDevice(Output);
		}

		/// <summary>
		/// A null set counts as having no device; otherwise the set itself decides.
		/// </summary>
		private bool FncSetHasDevice(TTFncSet fs) {
			if(fs == null) {
				return false;
			}

			return fs.HasDevice();
		}

		/// <summary>
		/// The order is light condition, extra condition, then output. GetAllOutputs returns only
		/// Output.
		/// </summary>
		public override IEnumerable<TTFncSet> GetAllFunctionSets() {
			return new List<TTFncSet>() { LightCondition, ExtraCondition, Output };
		}

		public override IEnumerable<TTFncSet> GetAllOutputs() {
			return new List<TTFncSet>() { Output };
		}

		public void Print(PrintElement element, DoipTable tabel, int key, bool extended, int page) {
			ShortNames shortNames = new ShortNames();
			string nameTemp = GetDisplayString(true, true, tabel);
			element.AddText(nameTemp, 4, 1);
			element.AddBlankLine(6);

			// For the light row the selector gets this device's function code 12 and index 3. For
			// the output row it gets index 1 and this device.
			FncSelector function = new FncSelector();
			function.setTables(tabel);
			function.setParentFnc(12);
			function.setParentIndex(3);

			if (LightCondition.HasDevice()) {
				function.setFncSet(LightCondition, -1, false, false);
			}
			else {
				// Without a sensor device an empty set is printed, so the row still appears.
				function.setFncSet(new TTFncSet(), -1, false, false);
			}

			String[] texts = new String[3] {
				function.GetLevelString(),
				shortNames.FncShort[ function.GetTTFncSet().mFnc],
				tabel.GetDisplayString(function.GetTTFncSet())
			};

			element.AddText(texts, new int[] { 10, 80, 120 }, 3);
			function.setParentIndex(1);
			function.Function = this;
			function.setFncSet(Output, -1, false, false);

			// The output row adds the selector's delay text as a fourth column.
			texts = new String[4] {
				function.GetLevelString(),
				shortNames.FncShort[  Output.mFnc ],
				tabel.GetDisplayString(Output),
				function.GetDelayString()
			};

			element.AddText(texts, new int[] { 10, 80, 120, 5 }, 3);
			element.AddBlankLine();
		}
	}
}
