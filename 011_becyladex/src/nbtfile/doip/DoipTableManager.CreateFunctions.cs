/*
 * Factory methods that build new table functions, sensors, users and groups on the current
 * DoipTable. Most function creators follow one pattern: ask a next-free-load helper for a load
 * number on the given central unit, name the object from the ShortNames.FncShort entry for its
 * function type plus that number, and store it in DoipTable.TempFunctions keyed by its hash code.
 * CreateDoipTable replaces the table these methods read from, so it has to run before them.
 * Sensors created for an input interface are also registered in that interface's Sensors map.
 * CopyUUIDToInterface lets an AV input reuse the UUID of a matching input.
 */
using System;
using System.ComponentModel;
using System.Linq;
using be.cyladex.irtable.Extensions;
using be.cyladex.irtable.irtable;
using be.cyladex.irtable.irtable.serialtype;
using be.cyladex.nbtbase.classes;
using be.cyladex.nbtbase.constants;
using be.cyladex.nbtbase.doip.interfaces;
using be.cyladex.nbtbase.doip.interfaces.audio;
using be.cyladex.nbtfile.doip.Definitions;
using be.cyladex.nbtfile.doip.Extensions;
using be.cyladex.nbtfile.doip.motors;
using be.cyladex.nbtfile.interfaces;
using be.cyladex.nbtfile.users;
using be.cyladex.nbtfile.devices;

namespace be.cyladex.nbtfile.doip
{
	public partial class DoipTableManager : IDoipTableManager, INotifyPropertyChanged, IDisposable
	{
		/// <summary>
		/// Gives an AlbeNorInterface the UUID of another AlbeNorInterface in the table that drives
		/// the same driver. It returns without changes when the driver does not allow copying, when
		/// the input is not an AlbeNorInterface, or when no match is found.
		/// </summary>
		private void CopyUUIDToInterface(InputInterface inputInterface, DedicatedDriver driver)
		{
			if (!driver.AllowedCopyUUIDOfOthers())
			{
				return;
			}

			var avInput = inputInterface as AlbeNorInterface;
			if (avInput == null)
			{
				return;
			}

			// Only the first device of each output is checked, resolved through the serial brand
			// and type tables to its driver; the cast to SerialTypeAV throws if that type is not
			// one. The nested anonymous objects make a.a.a.a.a.avInput the candidate input. The
			// target itself is excluded by reference. Null addresses and UUIDs are filtered out,
			// and the descending sort puts inputs with a non-empty UUID first, so an empty one is
			// chosen only if no other candidate exists.
			var sameAvInput = this.DoipTable.InputInterfaces.Values
								.OfType<InputInterface>()
								.Select(input => new { input, avInput = input as AlbeNorInterface })
								.Where(a => a.avInput != null)
								.Where(a => !ReferenceEquals(a.avInput, inputInterface))
								.SelectMany(a => a.input.IRtable.mOutputs, (a, output) => new { a, output })
								.Where(a => a.output.mDevices.Any())
								.Select(a => new { a, device = a.output.mDevices[0] })
								.Select(a => new { a, serialBrand = SerialLibrary.mSerialBrands[a.device.mBrand] })
								.Select(a => new { a, serialType = (SerialTypeAV)a.serialBrand.mTypes[a.a.device.mType] })
								.Where(a => a.serialType.mDriver == driver)
								.Where(a => a.a.a.a.a.avInput.BusAddress != null)
								.Where(a => a.a.a.a.a.avInput.BusAddress.UUID != null)
								.OrderByDescending(a => !String.IsNullOrEmpty(a.a.a.a.a.avInput.BusAddress.UUID))
								.Select(a => a.a.a.a.a.avInput)
								.FirstOrDefault();

			if (sameAvInput == null)
			{
				return;
			}

			avInput.CopyUUIDFromOtherInterface(sameAvInput);
		}

		public TTAstroClock CreateAstroClock(byte centralNr, double longitude, double latitude)
		{
			// A result of 0 means no free number on this central. Function type 27 is used both in
			// the address and as the short-name index.
			var next = this.DoipTable.GetNextFunctionAdress(27, centralNr);
			if (next == 0)
			{
				throw new Exception("Could not take a next load number for astroclock function");
			}
			var func = new TTAstroClock(DoipTable.ShortNames.FncShort[27] + " " + next, new TTAdres(centralNr, 27, next), 2);
			func.Longitude = longitude;
			func.Latitude = latitude;
			// The key is the object's hash code, so another object with an equal hash code would
			// overwrite this entry.
			this.DoipTable.TempFunctions[func.GetHashCode()] = func;
			return func;
		}

		public TTBasicTcDimmer CreateBasicTcDimmer(byte centralNr)
		{
			var nextLoad = GetNextFreeTwLoad(centralNr);

			// New tunable-white dimmers default to a white range from 2700 K to 8000 K.
			var lf = new TTBasicTcDimmer($"{DoipTable.ShortNames.FncShort[220]} {nextLoad}", nextLoad, centralNr)
			{
				KelvinWarmWhite = 2700,
				KelvinColdWhite = 8000,
			};

			DoipTable.TempFunctions[lf.GetHashCode()] = lf;
			return lf;
		}

		public TTMotorGroup CreateMotorGroup(byte centralNr)
		{
			var nextLoad = GetNextFreeMotorGroupFunctionLoad(centralNr);
			var lf = new TTMotorGroup($"{DoipTable.ShortNames.FncShort[40]} {nextLoad}", centralNr, nextLoad);
			DoipTable.TempFunctions[lf.GetHashCode()] = lf;
			return lf;
		}

		public TTLocalMood CreateLocalMood(byte centralNr, bool isInternalLocalMood = false)
		{
			// Internal local moods pass 500 to the load search and ordinary ones pass 1. The name
			// joins short name and number without a space, unlike most other functions here.
			var nextLoad = GetNextFreeLocalMoodLoad(centralNr, isInternalLocalMood ? 500 : 1);
			var lf = new TTLocalMood(DoipTable.ShortNames.FncShort[8] + nextLoad, nextLoad, centralNr, 8);
			DoipTable.TempFunctions[lf.GetHashCode()] = lf;
			return lf;
		}

		public TTChart CreateChart(byte centralNr)
		{
			var nextLoad = GetNextFreeChartLoad(centralNr);
			var lc = new TTChart(DoipTable.ShortNames.FncShort[63] + " " + nextLoad, centralNr, nextLoad);
			DoipTable.TempFunctions[lc.GetHashCode()] = lc;
			return lc;
		}

		public TTLocalMood CreateStepFunction(byte centralNr)
		{
			var nextLoad = GetNextFreeStepFunctionLoad(centralNr);
			// A step function is a TTLocalMood built with function type 118 instead of 8.
			var lf = new TTLocalMood(DoipTable.ShortNames.FncShort[118] + nextLoad, nextLoad, centralNr, 118);
			DoipTable.TempFunctions[lf.GetHashCode()] = lf;
			return lf;
		}

		public TTGeneralMood CreateGeneralMood(byte centralNr)
		{
			var nextLoad = GetNextFreeGeneralMoodLoad(centralNr);
			var lf = new TTGeneralMood(DoipTable.ShortNames.FncShort[10] + " " + nextLoad, centralNr, nextLoad);
			DoipTable.TempFunctions[lf.GetHashCode()] = lf;
			return lf;
		}

		public TTFan CreateFanFunction(byte cenralNr)
		{
			var nextLoad = GetNextFreeFanLoad(cenralNr);
			var lf = new TTFan(
				$"{DoipTable.ShortNames.FncShort[33]} {nextLoad}",
				nextLoad,
				0, 0, cenralNr,
				FanControlType.AC_MOTOR_OR,
				FanSupportedSpeeds.Low_Medium_High);

			DoipTable.TempFunctions[lf.GetHashCode()] = lf;
			return lf;
		}

		public TTTimedFnc CreateTimedFunction(byte centralNr)
		{
			// One address is requested and -1 signals that none was free. First() would throw if
			// the sequence came back empty.
			var nextLoad = DoipTable.GetNextFunctionAdresses(5, centralNr, 1, true, 1).First();
			if (nextLoad == -1)
			{
				throw new Exception("Could not take a next load number for timed function");
			}
			var lf = new TTTimedFnc(DoipTable.ShortNames.FncShort[5] + " " + nextLoad, centralNr, nextLoad, TTFncSet.Empty, 20, 0, 0);
			lf.Centrale = centralNr;
			DoipTable.TempFunctions[lf.GetHashCode()] = lf;
			return lf;
		}

		public TTLocalMood CreateTimedLocalMood(byte centralNr)
		{
			var nextLoad = GetNextFreeTimedLocalMoodLoad(centralNr);
			// The constructor gets 1 in the position where other local moods get the central
			// number. The real central is then set through Centrale, and toggling is enabled.
			var lf = new TTLocalMood(DoipTable.ShortNames.FncShort[9] + " " + nextLoad, nextLoad, 1, 9)
			{
				Centrale = centralNr,
				Toggle = true,
			};
			DoipTable.TempFunctions[lf.GetHashCode()] = lf;

			return lf;
		}

		/// <summary>
		/// Uses the caller's name and load number as given, with no free-number search and no check
		/// that loadNr is unused.
		/// </summary>
		public TTLocalMood CreateTimedLocalMood(string name, byte centralNr, short loadNr)
		{
			var lf = new TTLocalMood(name, loadNr, 1, 9)
			{
				Centrale = centralNr,
				Toggle = true,
			};
			DoipTable.TempFunctions[lf.GetHashCode()] = lf;

			return lf;
		}

		public TTTCDimmerGroup CreateTwGroup(byte centralNr)
		{
			var nextLoad = GetNextFreeTwGroupFunctionLoad(centralNr);
			var lf = new TTTCDimmerGroup($"{DoipTable.ShortNames.FncShort[42]} {nextLoad}", centralNr, nextLoad);
			DoipTable.TempFunctions[lf.GetHashCode()] = lf;
			return lf;
		}

		public TTRgbDimmerGroup CreateRgbGroup(byte centralNr)
		{
			var nextLoad = GetNextFreeRgbGroupFunctionLoad(centralNr);
			var lf = new TTRgbDimmerGroup($"{DoipTable.ShortNames.FncShort[41]} {nextLoad}", centralNr, nextLoad);
			DoipTable.TempFunctions[lf.GetHashCode()] = lf;
			return lf;
		}

		public TTIfElseFnc CreateIfThenElseFunction(byte centralNr)
		{
			var nextLoad = GetNextFreeIfThenElseLoad(centralNr);
			var lf = new TTIfElseFnc(DoipTable.ShortNames.FncShort[4] + " " + nextLoad, centralNr, nextLoad);
			DoipTable.TempFunctions[lf.GetHashCode()] = lf;
			return lf;
		}

		public TTMotorFnc CreateMotorFunction(byte centralNr)
		{
			var nextLoad = GetNextFreeMotorFunctionLoad(centralNr);
			var lf = new TTMotorFnc(DoipTable.ShortNames.FncShort[6] + " " + nextLoad, 0, 0, centralNr, nextLoad, 0, 0, 60);
			DoipTable.TempFunctions[lf.GetHashCode()] = lf;
			return lf;
		}

		public TTProcesFnc CreateProcessFunction(byte centralNr)
		{
			var nextLoad = GetNextFreeProcessLoad(centralNr);
			var lf = new TTProcesFnc(DoipTable.ShortNames.FncShort[3] + " " + nextLoad, centralNr, nextLoad);
			DoipTable.TempFunctions[lf.GetHashCode()] = lf;
			return lf;
		}

		public TTDimGroup CreateDimmerGroup(byte centralNr)
		{
			var nextLoad = GetNextFreeDimGoupLoad(centralNr);
			var lf = new TTDimGroup(DoipTable.ShortNames.FncShort[13] + " " + nextLoad, centralNr, nextLoad, 0, 0);
			DoipTable.TempFunctions[lf.GetHashCode()] = lf;
			return lf;
		}

		public DoipTableManager CreateDoipTable(SystemType centralUnitType, string projectName)
		{
			// Replaces the whole table, so any TempFunctions held by the previous table go with
			// it. Returns the manager for chaining.
			DoipTable = new DoipTable((int)centralUnitType, projectName);
			DoipTable.InitTabel();

			return this;
		}

		public TTFlag CreateFlag(byte centralNr)
		{
			// Flags are looked up and addressed on central 255, whatever centralNr is passed.
			var load = DoipTable.GetNextFunctionAdresses(15, 255, 1, true, 1).First();
			var lf = new TTFlag(DoipTable.ShortNames.FncShort[15] + " " + load, 255, load);
			DoipTable.TempFunctions[lf.GetHashCode()] = lf;
			return lf;
		}

		public TTMessage CreateMessage(byte centralNr)
		{
			var nextLoad = GetNextFreeMessageLoad(centralNr);
			var messageInstance = new TTMessage(DoipTable.ShortNames.FncShort[54] + " " + nextLoad, nextLoad, centralNr);
			DoipTable.TempFunctions[messageInstance.GetHashCode()] = messageInstance;
			return messageInstance;
		}

		public TTEmail CreateEmail(byte centralNr)
		{
			var nextLoad = GetNextFreeEmailLoad(centralNr);
			var emailInstance = new TTEmail(DoipTable.ShortNames.FncShort[62] + " " + nextLoad, nextLoad, centralNr);
			DoipTable.TempFunctions[emailInstance.GetHashCode()] = emailInstance;
			return emailInstance;
		}

		public TTAlarm CreateAlarm(byte centralNr)
		{
			var nextLoad = GetNextFreeAlarmLoad(centralNr);
			var alarmInstance = new TTAlarm(DoipTable.ShortNames.FncShort[59] + " " + nextLoad, nextLoad, centralNr);
			DoipTable.TempFunctions[alarmInstance.GetHashCode()] = alarmInstance;
			return alarmInstance;
		}

		public User CreateUser()
		{
			// Assigns the address of the group whose mNr is 0, or the default value if no such
			// group exists. The user is not added to the user table here.
			var user = new User
			{
				Group = DoipTable.UserTable.Groups.Select(x => x.Value.Address).FirstOrDefault(x => x.mNr == 0)
			};
			return user;
		}

		public Group CreateGroup()
		{
			var _group = new Group();
			return _group;
		}

		public TTLicense CreateLicenseFile(string[] licenseFileContent)
		{
			// The array needs at least two entries, the first two being passed to TTLicense; fewer
			// throw IndexOutOfRangeException.
			TTLicense LicenseFile = new TTLicense(licenseFileContent[0], licenseFileContent[1]);
			return LicenseFile;
		}

		public TTRGBDimmer CreateRgbFunction(byte centralNr)
		{
			var nextLoad = GetNextFreeRgbLoad(centralNr);
			var lf = new TTRGBDimmer($"{DoipTable.ShortNames.FncShort[217]} {nextLoad}", nextLoad, centralNr);
			DoipTable.TempFunctions[lf.GetHashCode()] = lf;
			return lf;
		}

		public TTTransFnc CreateTransparentFunction(byte centralNr)
		{
			var nextLoad = GetNextFreeTransparentLoad(centralNr);
			var lf = new TTTransFnc($"{DoipTable.ShortNames.FncShort[11]} {nextLoad}", centralNr, nextLoad);
			DoipTable.TempFunctions[lf.GetHashCode()] = lf;
			return lf;
		}

		/// <summary>
		/// The load number comes from the interface rather than a central number. The sensor is
		/// registered on the interface but not put in TempFunctions.
		/// </summary>
		public TTSensor CreateSensor(InputInterface inputInterface, Sensors sensorType, string sensorName = "", int sensorZone = 0, int index = 0)
		{
			var nextLoad = GetNextFreeSensorLoad(inputInterface);
			// An empty name is replaced by the default short name plus load number. A null name
			// would throw here.
			if (sensorName.Equals(""))
			{
				sensorName = DoipTable.ShortNames.FncShort[20] + " " + nextLoad;
			}

			var sensor = new TTSensor(sensorName, inputInterface.BusAddress.CentralUnit, nextLoad);
			sensor.SetType((int)sensorType);
			sensor.MasterIndexOnInterface = index;
			// Master index and index on the interface both start at the same value.
			sensor.IndexOnInterface = index;

			// Defaults are computed through delegates: global variables, the TDS interface type
			// whose Id equals the interface Option (First throws if none matches), and the HVAC
			// sensor id converter chosen by the HVAC driver name.
			sensor.SetSensorDefaults(inputInterface,
									 () => this.DoipTable.GlbVar,
									 x => TdsInterfaceService.GetTdsInterfaceDefinition(x.GetKind())
															 .PossibleTdsInterfaceTypes
															 .First(y => y.Id == x.Option),
									 (x, y) => ExternalHvacSensorIdConverterService.GetExternalHvacSensorIdConverter(y.HVACConfiguration
																													   .DriverName)
				);
			sensor.mExternalZoneNr = sensorZone;

			// Interfaces with TDS 12025 take fixed slots: brightness at key 0 and proximity at key
			// 1. Other sensor types are not registered there. TDS 12117 never registers the
			// sensor. Every other interface appends it at key Count, so with keys 0 and 1 taken
			// the next sensor goes to key 2.
			if (inputInterface.GetTDS() == 12025)
			{
				if (sensor.GetSensType() == (int)Sensors.Brightness_Light)
				{
					inputInterface.Sensors.Add(0, sensor);
				}
				else if (sensor.GetSensType() == (int)Sensors.Proximity_Light)
				{
					inputInterface.Sensors.Add(1, sensor);
				}
			}
			else if (inputInterface.GetTDS() != 12117)
			{
				inputInterface.Sensors.Add(inputInterface.Sensors.Count, sensor);
			}

			return sensor;
		}

		public TTSensor CreateSensor(byte centralNr, Sensors type)
		{
			var nextLoad = GetNextFreeSensorLoad(centralNr);
			var sensor = new TTSensor($"{DoipTable.ShortNames.FncShort[20]} {nextLoad}", centralNr, nextLoad);
			sensor.SetType((int)Sensors.Heating_Cooling_Status);
			// The name set by the constructor is rebuilt from the short name of the sensor type
			// that was just set, plus the load number.
			sensor.Name = $"{sensor.GetSensorTypeShortName()} {nextLoad}";
			// No interface, type lookup or HVAC converter is supplied here, only the global
			// variables.
			sensor.SetSensorDefaults(null,
									 () => DoipTable.GlbVar,
									 null, null);
			DoipTable.TempFunctions[sensor.GetHashCode()] = sensor;
			return sensor;
		}
	}
}
