/*
 * Turns ventilation, calculation, condition, ventilation engine and if-then-else functions into
 * semicolon-separated text, with one public method per function kind and one string returned per
 * call. Each method walks its input list in order. For each item it appends an "F" header line
 * with Fnc, Load, Centrale and Name to a single StringBuilder, then adds lines specific to that
 * kind, which start with "c", "o", "M" or "-". Most kinds then pass the same builder to
 * writeFunctionSet.WriteFunctionSet; the ventilation engine calls WriteMotionDetectors instead.
 * Progress and errors go to innerLogStream, and a failing item is added to the caller's
 * failedParsings list while the loop moves on to the next one. The last Environment.NewLine.Length
 * characters are cut before returning.
 */
namespace be.cyladex.NbtSerializers.Writer.V1
{
	using be.cyladex.nbtbase.classes;
	using be.cyladex.nbtbase.interfaces;
	using be.cyladex.nbtfile.doip;
	using be.cyladex.NbtSerializers.Extensions;
	using System;
	using System.Collections.Generic;
	using System.Linq;
	using System.Text;
	using System.Xml.Linq;

    using static System.String;

    /// <summary>
    /// TT Conductor, all doip devices are converted to INI
    /// </summary>
    public sealed partial class IniWriterDevices : ILogProvider, IDisposable
	{
		#region Methods

		#region Public

		/// <summary>
		/// For each fan it writes an F header, an "o;p;Icon;Room" line and a "c;f;speeds" line.
		/// When any function set has a device, it also writes one "M" line that lists every such
		/// set, repeats the "c;f" line and passes the fan to WriteFunctionSet with the extra true
		/// flag. For example, sets with keys 1 and 3 give
		/// "M;ceil;&lt;control&gt;;1;&lt;fnc&gt;;&lt;centrale&gt;;&lt;load&gt;;3;&lt;fnc&gt;;&lt;centrale&gt;;&lt;load&gt;".
		/// </summary>
		public string GetVentilationFunction(List<KeyValuePair<int, TTFan>> ventilationFncs, Func<TTFncSet, TTDevice> getTragetFunction, List<Exception> failedParsings)
		{
			// One builder collects the lines for every fan, so the result is all items joined in
			// list order.
			StringBuilder stringBuilder = new StringBuilder();

			// Write ventilation function

			// Inform tracing
			innerLogStream.OnNext(new LogEntry(Origin.File, "Write Doip Config", "DevicesWriter", "Start writing calculation functions"));

			// Only vent.Value is written; the pair's Key never reaches the output.
			foreach (var vent in ventilationFncs)
			{
				// The try is per item, so one bad fan does not stop the others. Lines already
				// appended for the failing fan stay in the builder.
				try
				{
					//Inform tracing
					innerLogStream.OnNext(new LogEntry(Origin.File, "Write Doip Config", "DevicesWriter", "Start writing general mood " + vent.Value.Name));

					// Writing general info
					stringBuilder.Append("F");
					stringBuilder.Append(";");
					stringBuilder.Append(vent.Value.Fnc);
					stringBuilder.Append(";");
					stringBuilder.Append(vent.Value.Load);
					stringBuilder.Append(";");
					stringBuilder.Append(vent.Value.Centrale);
					stringBuilder.Append(";");
					// AppendLine ends each line with Environment.NewLine, which is the sequence
					// the final trim cuts off.
					stringBuilder.AppendLine(vent.Value.Name);

					// A null Icon or Room appends nothing, which leaves an empty field between the
					// separators.
					stringBuilder.Append("o");
					stringBuilder.Append(";");
					stringBuilder.Append("p");
					stringBuilder.Append(";");
					stringBuilder.Append(vent.Value.Icon);
					stringBuilder.Append(";");
					stringBuilder.Append(vent.Value.Room);
					stringBuilder.AppendLine();

					stringBuilder.Append("c");
					stringBuilder.Append(";");
					stringBuilder.Append("f");
					stringBuilder.Append(";");
					// The (int) cast writes the speeds value as a number.
					stringBuilder.Append((int)vent.Value.SupportedFanSpeeds);
					stringBuilder.AppendLine();

					// Where is lazy, so Any, FirstOrDefault and Skip each enumerate
					// mFunctionSetList again and call HasDevice again, in the list's own order.
					IEnumerable<KeyValuePair<int, TTFncSet>> fncSets = vent.Value.mFunctionSetList.Where(x => x.Value.HasDevice());

					// If no set has a device, the fan yields only its three lines: no M line, no
					// second c;f line and no WriteFunctionSet call.
					if (fncSets.Any() == true)
					{
						// Writing main function body
						KeyValuePair<int, TTFncSet> pair = fncSets.FirstOrDefault();

						// Any has just passed, so pair is a real entry and not the default. Its
						// fields follow the fixed "ceil" token and the control type.
						stringBuilder.Append("M");
						stringBuilder.Append(";");
						stringBuilder.Append("ceil");
						stringBuilder.Append(";");
						stringBuilder.Append((int)vent.Value.VentilationControlType);
						stringBuilder.Append(";");
						stringBuilder.Append(pair.Key);
						stringBuilder.Append(";");
						stringBuilder.Append(pair.Value.mFnc);
						stringBuilder.Append(";");
						stringBuilder.Append(pair.Value.Centrale);
						stringBuilder.Append(";");
						stringBuilder.Append(pair.Value.Load);

						// Skip(1) keeps the first set from being listed twice. Each further set
						// adds four more fields to the same M line.
						foreach (KeyValuePair<int, TTFncSet> fncSet in fncSets.Skip(1))
						{
							stringBuilder.Append(";");
							stringBuilder.Append(fncSet.Key);
							stringBuilder.Append(";");
							stringBuilder.Append(fncSet.Value.mFnc);
							stringBuilder.Append(";");
							stringBuilder.Append(fncSet.Value.Centrale);
							stringBuilder.Append(";");
							stringBuilder.Append(fncSet.Value.Load);
						}

						// The M line is closed only after every device-bearing set is on it.
						stringBuilder.AppendLine();

						// The same c;f speeds line is written again directly after the M line.
						stringBuilder.Append("c");
						stringBuilder.Append(";");
						stringBuilder.Append("f");
						stringBuilder.Append(";");
						stringBuilder.Append((int)vent.Value.SupportedFanSpeeds);
						stringBuilder.AppendLine();

						// Write main function element
						writeFunctionSet.WriteFunctionSet(vent.Value, stringBuilder, getTragetFunction, true);
					}
				}
				catch (Exception e)
				{
					// The message is prefixed with the fan's name, and the original exception is
					// kept as the inner exception.
					Exception exception = new Exception("Failed writing ventilation fnc " + vent.Value.Name + ". " + e.Message, e);

					// A new exception that was never thrown has no stack trace, so e.StackTrace is
					// logged to show where the failure actually happened.
					innerLogStream.OnNext(new LogEntry(Origin.File, "Write Doip Config", "DevicesWriter", exception.Message, e.StackTrace, LogLevel.Error));
					failedParsings.Add(exception);
				}
			}

			// Without this check an empty builder would pass a negative start to Remove and throw.
			// With Windows line ends, two characters are cut.
			if (IsNullOrEmpty(stringBuilder.ToString()) == false)
			{
				stringBuilder.Remove(stringBuilder.Length - Environment.NewLine.Length, Environment.NewLine.Length);
			}

			return stringBuilder.ToString();
		}

		/// <summary>
		/// For each calculation it writes the F header and resolves the first device-bearing
		/// function set to a sensor through getTragetFunction. The sensor kind selects one
		/// "c;u;a;b;decimals;d" line, and then WriteFunctionSet appends the sets.
		/// </summary>
		public string GetCalclationFunction(List<KeyValuePair<int, TTCalculation>> calculationFunc, Func<TTFncSet, TTDevice> getTragetFunction, List<Exception> failedParsings)
		{
			StringBuilder stringBuilder = new StringBuilder();

			// Write calculation function

			// Inform tracing
			innerLogStream.OnNext(new LogEntry(Origin.File, "Write Doip Config", "DevicesWriter", "Start writing calculation functions"));

			foreach (var condition in calculationFunc)
			{
				try
				{
					//Inform tracing
					innerLogStream.OnNext(new LogEntry(Origin.File, "Write Doip Config", "DevicesWriter", "Start writing condition function " + condition.Value.Name));

					// Writing general info
					stringBuilder.Append("F");
					stringBuilder.Append(";");
					stringBuilder.Append(condition.Value.Fnc);
					stringBuilder.Append(";");
					stringBuilder.Append(condition.Value.Load);
					stringBuilder.Append(";");
					stringBuilder.Append(condition.Value.Centrale);
					stringBuilder.Append(";");
					stringBuilder.Append(condition.Value.Name);
					stringBuilder.AppendLine();

					// First throws when no set has a device. That error is caught below, and the F
					// header already written stays in the output.
					TTFncSet fncSet = condition.Value.GetAllFunctionSets().First(x => x.HasDevice() == true);

					// Get sensor
					TTSensor sensor = (TTSensor)getTragetFunction(fncSet);

					// The chain is tested top to bottom and the first match wins. A sensor that
					// matches no branch, or a sens type with no listed case, writes no c;u line
					// and goes straight on to WriteFunctionSet. For example, a temperature sensor
					// with mDecimals 2 gives "c;u;0;0;2;0".
					if (sensor.GetSensorType() == TTSensorEx.SensorType.TemperatureSensor)
					{
						stringBuilder.Append("c");
						stringBuilder.Append(";");
						stringBuilder.Append("u");
						stringBuilder.Append(";");
						stringBuilder.Append("0");
						stringBuilder.Append(";");
						stringBuilder.Append("0");
						stringBuilder.Append(";");
						stringBuilder.Append(sensor.mDecimals);
						stringBuilder.Append(";");
						stringBuilder.Append("0");
						stringBuilder.AppendLine();
					}
					else if (sensor.GetSensorType() == TTSensorEx.SensorType.LightSensor)
					{
						stringBuilder.Append("c");
						stringBuilder.Append(";");
						stringBuilder.Append("u");
						stringBuilder.Append(";");
						stringBuilder.Append("1");
						stringBuilder.Append(";");
						stringBuilder.Append("0");
						stringBuilder.Append(";");
						stringBuilder.Append(sensor.mDecimals);
						stringBuilder.Append(";");
						stringBuilder.Append("1");
						stringBuilder.AppendLine();
					}
					else if (sensor.GetSensorType() == TTSensorEx.SensorType.HumiditySensor)
					{
						stringBuilder.Append("c");
						stringBuilder.Append(";");
						stringBuilder.Append("u");
						stringBuilder.Append(";");
						stringBuilder.Append("2");
						stringBuilder.Append(";");
						stringBuilder.Append("0");
						stringBuilder.Append(";");
						stringBuilder.Append(sensor.mDecimals);
						stringBuilder.Append(";");
						stringBuilder.Append("2");
						stringBuilder.AppendLine();
					}
					else if (sensor.GetSensorType() == TTSensorEx.SensorType.ConsumptionSensor && sensor.IsRealTimeSensor() == true)
					{
						if (sensor.GetSensType() == 9)
						{
							stringBuilder.Append("c");
							stringBuilder.Append(";");
							stringBuilder.Append("u");
							stringBuilder.Append(";");
							stringBuilder.Append("4");
							stringBuilder.Append(";");
							stringBuilder.Append("0");
							stringBuilder.Append(";");
							stringBuilder.Append(sensor.mDecimals);
							stringBuilder.Append(";");
							stringBuilder.Append("4");
							stringBuilder.AppendLine();
						}
						else if (sensor.GetSensType() == 25)
						{
							stringBuilder.Append("c");
							stringBuilder.Append(";");
							stringBuilder.Append("u");
							stringBuilder.Append(";");
							stringBuilder.Append("8");
							stringBuilder.Append(";");
							stringBuilder.Append("0");
							stringBuilder.Append(";");
							stringBuilder.Append(sensor.mDecimals);
							stringBuilder.Append(";");
							stringBuilder.Append("8");
							stringBuilder.AppendLine();
						}
						else if (sensor.GetSensType() == 27)
						{
							stringBuilder.Append("c");
							stringBuilder.Append(";");
							stringBuilder.Append("u");
							stringBuilder.Append(";");
							stringBuilder.Append("10");
							stringBuilder.Append(";");
							stringBuilder.Append("0");
							stringBuilder.Append(";");
							stringBuilder.Append(sensor.mDecimals);
							stringBuilder.Append(";");
							stringBuilder.Append("10");
							stringBuilder.AppendLine();
						}
						else if (sensor.GetSensType() == 8)
						{
							stringBuilder.Append("c");
							stringBuilder.Append(";");
							stringBuilder.Append("u");
							stringBuilder.Append(";");
							stringBuilder.Append("3");
							stringBuilder.Append(";");
							stringBuilder.Append(sensor.mRTUnit);
							stringBuilder.Append(";");
							stringBuilder.Append(sensor.mDecimals);
							stringBuilder.Append(";");
							stringBuilder.Append("30");
							stringBuilder.AppendLine();
						}
					}
					else if (sensor.GetSensorType() == TTSensorEx.SensorType.ConsumptionSensor && sensor.IsTotalSenor() == true)
					{
						// Sens type 21 is the only listed case that writes 1 in the fourth field.
						if (sensor.GetSensType() == 21)
						{
							stringBuilder.Append("c");
							stringBuilder.Append(";");
							stringBuilder.Append("u");
							stringBuilder.Append(";");
							stringBuilder.Append("5");
							stringBuilder.Append(";");
							stringBuilder.Append("1");
							stringBuilder.Append(";");
							stringBuilder.Append(sensor.mDecimals);
							stringBuilder.Append(";");
							stringBuilder.Append("5");
							stringBuilder.AppendLine();
						}
						else if (sensor.GetSensType() == 26)
						{
							stringBuilder.Append("c");
							stringBuilder.Append(";");
							stringBuilder.Append("u");
							stringBuilder.Append(";");
							stringBuilder.Append("9");
							stringBuilder.Append(";");
							stringBuilder.Append("0");
							stringBuilder.Append(";");
							stringBuilder.Append(sensor.mDecimals);
							stringBuilder.Append(";");
							stringBuilder.Append("9");
							stringBuilder.AppendLine();
						}
						else if (sensor.GetSensType() == 28)
						{
							stringBuilder.Append("c");
							stringBuilder.Append(";");
							stringBuilder.Append("u");
							stringBuilder.Append(";");
							stringBuilder.Append("11");
							stringBuilder.Append(";");
							stringBuilder.Append("0");
							stringBuilder.Append(";");
							stringBuilder.Append(sensor.mDecimals);
							stringBuilder.Append(";");
							stringBuilder.Append("11");
							stringBuilder.AppendLine();
						}
						else if (sensor.GetSensType() == 29)
						{
							stringBuilder.Append("c");
							stringBuilder.Append(";");
							stringBuilder.Append("u");
							stringBuilder.Append(";");
							stringBuilder.Append("3");
							stringBuilder.Append(";");
							stringBuilder.Append(sensor.mUnit);
							stringBuilder.Append(";");
							stringBuilder.Append(sensor.mDecimals);
							stringBuilder.Append(";");
							stringBuilder.Append("31");
							stringBuilder.AppendLine();
						}
					}
					else if (sensor.GetSensorType() == TTSensorEx.SensorType.ConsumptionSensor && sensor.IsQuarterlyAvearge() == true)
					{
						if (sensor.GetSensType() == 23)
						{
							stringBuilder.Append("c");
							stringBuilder.Append(";");
							stringBuilder.Append("u");
							stringBuilder.Append(";");
							stringBuilder.Append("4");
							stringBuilder.Append(";");
							stringBuilder.Append("0");
							stringBuilder.Append(";");
							stringBuilder.Append(sensor.mDecimals);
							stringBuilder.Append(";");
							stringBuilder.Append("6");
							stringBuilder.AppendLine();
						}
					}
					else if (sensor.GetSensorType() == TTSensorEx.SensorType.ConsumptionSensor && sensor.IsMonthlyPeak() == true)
					{
						if (sensor.GetSensType() == 24)
						{
							stringBuilder.Append("c");
							stringBuilder.Append(";");
							stringBuilder.Append("u");
							stringBuilder.Append(";");
							stringBuilder.Append("4");
							stringBuilder.Append(";");
							stringBuilder.Append("0");
							stringBuilder.Append(";");
							stringBuilder.Append(sensor.mDecimals);
							stringBuilder.Append(";");
							stringBuilder.Append("7");
							stringBuilder.AppendLine();
						}
					}
					else if (sensor.GetSensorType() == TTSensorEx.SensorType.AnalogSensor)
					{
						stringBuilder.Append("c");
						stringBuilder.Append(";");
						stringBuilder.Append("u");
						stringBuilder.Append(";");
						stringBuilder.Append("3");
						stringBuilder.Append(";");
						stringBuilder.Append(sensor.mUnit);
						stringBuilder.Append(";");
						stringBuilder.Append(sensor.mDecimals);
						stringBuilder.Append(";");
						stringBuilder.Append("32");
						stringBuilder.AppendLine();
					}

					// Write calculation
					writeFunctionSet.WriteFunctionSet(condition.Value, stringBuilder);
				}
				catch (Exception e)
				{
					// The wrapped message names the calculation, and the original exception is
					// kept as the inner one.
					Exception exception = new Exception("Failed writing calculation fuc " + condition.Value.Name + ". " + e.Message, e);

					innerLogStream.OnNext(new LogEntry(Origin.File, "Write Doip Config", "DevicesWriter", exception.Message, e.StackTrace, LogLevel.Error));
					failedParsings.Add(exception);
				}
			}

			// The same trim as the other methods: cut the final newline, and skip the cut when
			// nothing was written.
			if (IsNullOrEmpty(stringBuilder.ToString()) == false)
			{
				stringBuilder.Remove(stringBuilder.Length - Environment.NewLine.Length, Environment.NewLine.Length);
			}

			return stringBuilder.ToString();
		}

		/// <summary>
		/// Conditions need no sensor lookup, so there is no getTragetFunction parameter. Each
		/// condition produces its F header and whatever WriteFunctionSet appends.
		/// </summary>
		public string GetConditionFunction(List<KeyValuePair<int, TTCondition>> conditionFunc, List<Exception> failedParsings)
		{
			StringBuilder stringBuilder = new StringBuilder();

			// Write condition function

			// Inform tracing
			innerLogStream.OnNext(new LogEntry(Origin.File, "Write Doip Config", "DevicesWriter", "Start writing condition functions"));

			foreach (var condition in conditionFunc)
			{
				try
				{
					//Inform tracing
					innerLogStream.OnNext(new LogEntry(Origin.File, "Write Doip Config", "DevicesWriter", "Start writing condition function " + condition.Value.Name));

					// Writing general info
					stringBuilder.Append("F");
					stringBuilder.Append(";");
					stringBuilder.Append(condition.Value.Fnc);
					stringBuilder.Append(";");
					stringBuilder.Append(condition.Value.Load);
					stringBuilder.Append(";");
					stringBuilder.Append(condition.Value.Centrale);
					stringBuilder.Append(";");
					stringBuilder.Append(condition.Value.Name);
					stringBuilder.AppendLine();

					// Write condition
					writeFunctionSet.WriteFunctionSet(condition.Value, stringBuilder);
				}
				catch (Exception e)
				{
					Exception exception = new Exception("Failed writing condition " + condition.Value.Name + ". " + e.Message, e);

					innerLogStream.OnNext(new LogEntry(Origin.File, "Write Doip Config", "DevicesWriter", exception.Message, e.StackTrace, LogLevel.Error));
					failedParsings.Add(exception);
				}
			}

			// The empty check keeps Remove from getting a negative index when every condition
			// failed before writing or the list was empty.
			if (IsNullOrEmpty(stringBuilder.ToString()) == false)
			{
				stringBuilder.Remove(stringBuilder.Length - Environment.NewLine.Length, Environment.NewLine.Length);
			}

			return stringBuilder.ToString();
		}

		/// <summary>
		/// For each engine it writes, in order: the F header, a "c;v" settings line, a "c;t"
		/// minimum-on-time line, an "o;p" icon and room line, an optional "-;s" air quality line, a
		/// "-;I" line for three motion detectors, and a "-;O" output line. Outputs with mFnc 19
		/// also get a "c;O" line, and WriteMotionDetectors adds the rest.
		/// </summary>
		public string GetVentilationEngineFunction(List<KeyValuePair<int, TTVentilationEngine>> ventilationEngineFunc, Func<TTFncSet, TTDevice> getTragetFunction, List<Exception> failedParsings)
		{
			StringBuilder stringBuilder = new StringBuilder();

			// Write ventilation engine function

			// Inform tracing
			innerLogStream.OnNext(new LogEntry(Origin.File, "Write Doip Config", "DevicesWriter", "Start writing ventilation functions"));

			foreach (var vent in ventilationEngineFunc)
			{
				try
				{
					//Inform tracing
					innerLogStream.OnNext(new LogEntry(Origin.File, "Write Doip Config", "DevicesWriter", "Start writing ventilation engine function " + vent.Value.Name));

					// Writing general info
					stringBuilder.Append("F");
					stringBuilder.Append(";");
					stringBuilder.Append(vent.Value.Fnc);
					stringBuilder.Append(";");
					stringBuilder.Append(vent.Value.Load);
					stringBuilder.Append(";");
					stringBuilder.Append(vent.Value.Centrale);
					stringBuilder.Append(";");
					stringBuilder.Append(vent.Value.Name);
					stringBuilder.AppendLine();

					// Write all information of the main function
					TTSensor sensor = (TTSensor)getTragetFunction(vent.Value.AirQualitySensor);

					stringBuilder.Append("c");
					stringBuilder.Append(";");
					stringBuilder.Append("v");
					stringBuilder.Append(";");
					stringBuilder.Append(vent.Value.IsMaximumHealth);
					stringBuilder.Append(";");
					stringBuilder.Append((int)vent.Value.MaximumFanSpeedDuringSpeed);
					stringBuilder.Append(";");
					// With a null sensor the int? is null and nothing is appended, so the line
					// ends in an empty field, such as "c;v;<x>;<y>;".
					stringBuilder.Append((int?)sensor?.GetSensorType());
					stringBuilder.AppendLine();
					stringBuilder.Append("c");
					stringBuilder.Append(";");
					stringBuilder.Append("t");
					stringBuilder.Append(";");
					stringBuilder.Append(vent.Value.MimumOnTime);
					stringBuilder.AppendLine();

					stringBuilder.Append("o");
					stringBuilder.Append(";");
					stringBuilder.Append("p");
					stringBuilder.Append(";");
					stringBuilder.Append(vent.Value.Icon);
					stringBuilder.Append(";");
					stringBuilder.Append(vent.Value.Room);
					stringBuilder.AppendLine();

					// Write air quality output
					if (vent.Value.AirQualitySensor.Load != -1)
					{
						stringBuilder.Append("-");
						stringBuilder.Append(";");
						stringBuilder.Append("s");
						stringBuilder.Append(";");
						stringBuilder.Append(vent.Value.AirQualitySensor.mFnc);
						stringBuilder.Append(";");
						stringBuilder.Append(vent.Value.AirQualitySensor.Centrale);
						stringBuilder.Append(";");
						stringBuilder.Append(vent.Value.AirQualitySensor.Load);
						stringBuilder.Append(";");
						stringBuilder.Append((int?)sensor?.GetSensorType());
						stringBuilder.AppendLine();
					}

					// Write movement detectors
					stringBuilder.Append("-");
					stringBuilder.Append(";");
					stringBuilder.Append("I");
					stringBuilder.Append(";");
					// Indexes 0 to 2 are read directly, so fewer than three motion detectors
					// raises an index error that the catch records. The first detector sits
					// between "I" and "m", and the other two follow "m". Each detector's address
					// gives mFnc, CentralUnit and mNr.
					stringBuilder.Append(vent.Value.MotionDetectors[0].Address.mFnc);
					stringBuilder.Append(";");
					stringBuilder.Append(vent.Value.MotionDetectors[0].Address.CentralUnit);
					stringBuilder.Append(";");
					stringBuilder.Append(vent.Value.MotionDetectors[0].Address.mNr);
					stringBuilder.Append(";");
					stringBuilder.Append("m");
					stringBuilder.Append(";");
					stringBuilder.Append(vent.Value.MotionDetectors[1].Address.mFnc);
					stringBuilder.Append(";");
					stringBuilder.Append(vent.Value.MotionDetectors[1].Address.CentralUnit);
					stringBuilder.Append(";");
					stringBuilder.Append(vent.Value.MotionDetectors[1].Address.mNr);
					stringBuilder.Append(";");
					stringBuilder.Append(vent.Value.MotionDetectors[2].Address.mFnc);
					stringBuilder.Append(";");
					stringBuilder.Append(vent.Value.MotionDetectors[2].Address.CentralUnit);
					stringBuilder.Append(";");
					stringBuilder.Append(vent.Value.MotionDetectors[2].Address.mNr);
					stringBuilder.AppendLine();

					// Write Output
					stringBuilder.Append("-");
					stringBuilder.Append(";");
					stringBuilder.Append("O");
					stringBuilder.Append(";");
					stringBuilder.Append(vent.Value.Output.mFnc);
					stringBuilder.Append(";");
					stringBuilder.Append(vent.Value.Output.Centrale);
					stringBuilder.Append(";");
					stringBuilder.Append(vent.Value.Output.Load);
					stringBuilder.Append(";");
					// The last field is 1 when the output's mFnc is 33 and 2 for any other value.
					stringBuilder.Append(vent.Value.Output.mFnc == 33 ? "1" : "2");
					stringBuilder.AppendLine();

					// Only outputs with mFnc 19 are looked up as a fan. The cast throws for a
					// device that is not a TTFan, and a null device writes 3 as the speeds.
					if (vent.Value.Output.mFnc == 19)
					{
						TTFan fan = (TTFan)getTragetFunction(vent.Value.Output);

						stringBuilder.Append("c");
						stringBuilder.Append(";");
						stringBuilder.Append("O");
						stringBuilder.Append(";");
						stringBuilder.Append(fan == null ? 3 : (int)fan.SupportedFanSpeeds);
						stringBuilder.AppendLine();
					}

					// Write motion detector
					WriteMotionDetectors(vent.Value, stringBuilder, getTragetFunction);
				}
				catch (Exception e)
				{
					Exception exception = new Exception("Failed writing ventilation engine " + vent.Value.Name + ". " + e.Message, e);

					innerLogStream.OnNext(new LogEntry(Origin.File, "Write Doip Config", "DevicesWriter", exception.Message, e.StackTrace, LogLevel.Error));
					failedParsings.Add(exception);
				}
			}

			if (IsNullOrEmpty(stringBuilder.ToString()) == false)
			{
                // Remove returns the same builder instance, so the assignment leaves the later
                // ToString unchanged.
                stringBuilder = stringBuilder.Remove(stringBuilder.Length - Environment.NewLine.Length, Environment.NewLine.Length);
			}

			return stringBuilder.ToString();
		}

        /// <summary>
        /// For each item it writes the F header, then a "c;e;flag" line, then calls
        /// WriteFunctionSet with getTragetFunction so the referenced devices can be resolved.
        /// </summary>
        public string GetIfThenElseFunction(List<KeyValuePair<int, TTIfElseFnc>> ifThenElseFunc, Func<TTFncSet, TTDevice> getTragetFunction, List<Exception> failedParsings)
        {
            StringBuilder stringBuilder = new StringBuilder();

            // Write if then else function

            // Inform tracing
            innerLogStream.OnNext(new LogEntry(Origin.File, "Write Doip Config", "DevicesWriter", "Start writing if then else functions"));

            foreach (var condition in ifThenElseFunc)
            {
                try
                {
                    //Inform tracing
                    innerLogStream.OnNext(new LogEntry(Origin.File, "Write Doip Config", "DevicesWriter", "Start writing if then else function " + condition.Value.Name));

                    // Writing general info
                    stringBuilder.Append("F");
                    stringBuilder.Append(";");
                    stringBuilder.Append(condition.Value.Fnc);
                    stringBuilder.Append(";");
                    stringBuilder.Append(condition.Value.Load);
                    stringBuilder.Append(";");
                    stringBuilder.Append(condition.Value.Centrale);
                    stringBuilder.Append(";");
                    stringBuilder.Append(condition.Value.Name);
                    stringBuilder.AppendLine();
                    stringBuilder.Append("c");
                    stringBuilder.Append(";");
                    stringBuilder.Append("e");
                    stringBuilder.Append(";");

                    // The checks run in order, so the true branch wins. Both mFnc values at 0 give
                    // 2, only the false branch at 0 gives 1, and both non-zero give 0.
                    if (condition.Value.mContrue.mFnc == 0)
                    {
                        stringBuilder.Append("2");
                    }
                    else if (condition.Value.mConfalse.mFnc == 0)
                    {
                        stringBuilder.Append("1");
                    }
                    else
                    {
                        stringBuilder.Append("0");
                    }

                    stringBuilder.AppendLine();

                    // Write condition
                    writeFunctionSet.WriteFunctionSet(condition.Value, stringBuilder, getTragetFunction);
                }
                catch (Exception e)
                {
                    // The item's name is put in the message, the original error is kept as the
                    // inner exception, and the loop goes on to the next if-then-else.
                    Exception exception = new Exception("Failed writing if then else " + condition.Value.Name + ". " + e.Message, e);

                    innerLogStream.OnNext(new LogEntry(Origin.File, "Write Doip Config", "DevicesWriter", exception.Message, e.StackTrace, LogLevel.Error));
                    failedParsings.Add(exception);
                }
            }

            // A non-empty builder loses its final Environment.NewLine.Length characters, and an
            // empty one is returned as an empty string.
            if (IsNullOrEmpty(stringBuilder.ToString()) == false)
            {
				stringBuilder = stringBuilder.Remove(stringBuilder.Length - Environment.NewLine.Length, Environment.NewLine.Length);
			}

            return stringBuilder.ToString();
        }

        #endregion

		#endregion
	}
}
