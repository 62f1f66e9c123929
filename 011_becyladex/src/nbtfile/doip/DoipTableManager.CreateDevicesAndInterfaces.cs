/*
 * Builds new functions, devices, rooms and interfaces for the DoipTable held by this manager. Most
 * Create methods first take a load number from a GetNextFree…Load helper. The helpers defined here
 * ask DoipTable.GetNextFunctionAdresses for the next free number of one function type on a central
 * unit, and throw when it answers -1. The object is then built with that number and given
 * defaults, and most are stored in DoipTable.TempFunctions or TempInputInterfaces under their hash
 * code. Output interfaces also need a run of free bus addresses and, depending on their type,
 * prefilled fans. FillAlbeNorInterface turns the serial table that CreateInputInterface gives an
 * audio interface into audio zones and sources.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using System.Reactive.Linq;
using be.cyladex.dalitable.dalitable;
using be.cyladex.irtable.Extensions;
using be.cyladex.irtable.irtable;
using be.cyladex.irtable.irtable.serialtype;
using be.cyladex.nbtbase;
using be.cyladex.nbtbase.classes;
using be.cyladex.nbtbase.constants;
using be.cyladex.nbtbase.doip;
using be.cyladex.nbtbase.doip.interfaces;
using be.cyladex.nbtbase.doip.interfaces.audio;
using be.cyladex.nbtfile.doip.Definitions;
using be.cyladex.nbtfile.doip.Extensions;
using be.cyladex.nbtfile.doip.interfaces;
using be.cyladex.nbtfile.interfaces;

using OutputInterface = be.cyladex.nbtfile.doip.interfaces.OutputInterface;

namespace be.cyladex.nbtfile.doip
{
	public partial class DoipTableManager : IDoipTableManager, INotifyPropertyChanged, IDisposable
	{
		#region public methods
		/// <summary>
		/// Takes the next free calculation load for the central unit and builds the name from the
		/// calculation short name plus that load. For example, load 7 gives the short name, a space
		/// and 7. The third constructor argument is the constant 254, not the central number.
		/// </summary>
		public TTCalculation CreateCalculation(byte centralNr)
		{
			short load = GetNextFreeCalculationLoad(centralNr);

			var newCalculation =
				new TTCalculation($"{DoipTable.ShortNames.FncShort[(int)FncType.Calculation]} {load}", load, 254);

			// TempFunctions is keyed by the object's hash code, so lookups elsewhere must use the
			// same GetHashCode value and not the load.
			DoipTable.TempFunctions[newCalculation.GetHashCode()] = newCalculation;
			return newCalculation;
		}

		/// <summary>
		/// Same steps as CreateCalculation, but the central number is passed to the constructor
		/// where the calculation and condition pass 254.
		/// </summary>
		public TTFanFnc CreateFanExhaustFunction(byte centralNr)
		{
			short load = GetNextFreeFanFunctionLoad(centralNr);

			var newFan = new TTFanFnc($"{DoipTable.ShortNames.FncShort[(int)FncType.Fan]} {load}", load, centralNr);

			DoipTable.TempFunctions[newFan.GetHashCode()] = newFan;
			return newFan;
		}


		/// <summary>
		/// Mirrors CreateCalculation with the condition load helper and short name, including the
		/// constant 254 as the third constructor argument.
		/// </summary>
		public TTCondition CreateCondition(byte centralNr)
		{
			short load = GetNextFreeConditionLoad(centralNr);

			var newCondition =
				new TTCondition($"{DoipTable.ShortNames.FncShort[(int)FncType.Condition]} {load}", load, 254);

			DoipTable.TempFunctions[newCondition.GetHashCode()] = newCondition;
			return newCondition;
		}

		public TTCPConnector CreateCPConnector(byte centralNr, string name, string brandType, string serialType, int connectorIndex)
		{
			short load = GetNextFreeCPConnectorLoad(centralNr);

			var cpConnector = new TTCPConnector(name, load, centralNr, brandType, serialType, connectorIndex, PowerPhase.SinglePhase); // the connector's own default phase; the caller gives none
			// The name argument only reaches the constructor; it is replaced at once by "CP
			// connector" plus the load, so load 4 ends up named "CP connector 4" whatever the
			// caller passed.
			cpConnector.Name = $"CP connector {load}";

			DoipTable.TempFunctions[cpConnector.GetHashCode()] = cpConnector;
			return cpConnector;
		}

		/// <summary>
		/// Unlike the CP connector, the caller's name and power phase are kept as given; only the
		/// load comes from the helper.
		/// </summary>
		public TTSolarPanelDevice CreateSolarPanelDevice(byte centralNr, string name, PowerPhase powerPhase)
		{
			short load = GetNextFreeSolarPanelDeviceLoad(centralNr);
			var solarPanel = new TTSolarPanelDevice(name, load, centralNr, powerPhase);
			DoipTable.TempFunctions[solarPanel.GetHashCode()] = solarPanel;
			return solarPanel;
		}

		/// <summary>
		/// Same shape as CreateSolarPanelDevice, without a phase argument.
		/// </summary>
		public TTSmartBatteryDevice CreateSmartBatteryDevice(byte centralNr, string name)
		{
			short load = GetNextFreeSmartBatteryDeviceLoad(centralNr);
			var smartBattery = new TTSmartBatteryDevice(name, load, centralNr);
			DoipTable.TempFunctions[smartBattery.GetHashCode()] = smartBattery;
			return smartBattery;
		}

		public TTClockLine CreateClockLine(ClockTableTypes clockTable, byte cen, DateTime? dateTime)
		{
			// GetNextFunctionAdress answers -1 when the clock line range is exhausted, so the
			// check must run before the value is cast to short.
			int newAdress = DoipTable.GetNextFunctionAdress((int)FncType.ClockLine, cen);

			if (newAdress == -1)
				throw new Exception("Could not take a next load number for clock line");

			TTClockLine line;
			// With a date the line is built from that DateTime; without one the constructor that
			// takes no date is used. Both get the same address and defaults below.
			if (dateTime.HasValue)
				line = new TTClockLine(clockTable, dateTime.Value, cen, (short)newAdress);
			else
				line = new TTClockLine(clockTable, cen, (short)newAdress);

			// These defaults are applied after construction, so they override whatever either
			// constructor set for RepInterval and Days.
			line.RepInterval = 3;
			line.Days = 0x7F;

			return (line);
		}

		/// <summary>
		/// Builds a CLC function with a zero address and a fixed parameter set, then stores it in
		/// TempFunctions. Callers that need other parameters must change them after this returns.
		/// </summary>
		public TTCLCFunction CreateCLCFunction(byte centralNr)
		{
			// create clc
			var load = GetNextFreeCLCFunctionLoad(centralNr);
			// String.Format gives the same "short name, space, load" pattern as the interpolated
			// names elsewhere; load 3 gives the CLC short name followed by " 3".
			var name = String.Format("{0} {1}", DoipTable.ShortNames.FncShort[(int)FncType.CLC_Function], load);

			// adress will be set when its really added to the doiptable, never create an TTClcFunction without a TTAdress!!!
			var newClcFunction = new TTCLCFunction(name, centralNr, load, 0, 0);

			// parameters
			newClcFunction.ApplicationMode = CLCApplicationMode.SingleArea;
			newClcFunction.SensorLocation = CLCSensorLocation.None;
			newClcFunction.LightSensor.Lvl = 92;
			newClcFunction.SafetyTargetInLux = 105;
			// TimeSpan(0, 2, 20) is 2 minutes 20 seconds; the general delay below is 10 minutes,
			// and the walk-through detection and delay times are 20 seconds each.
			newClcFunction.SafetyOffDelayTime = new TimeSpan(0, 2, 20);
			newClcFunction.IsWalkThroughEnabled = true;
			newClcFunction.IsCLCAlwaysOnEnabled = true;
			newClcFunction.GeneralDelayTime = new TimeSpan(0, 10, 00);
			newClcFunction.WalkThroughDetectionTime = new TimeSpan(0, 0, 20);
			newClcFunction.WalkTroughDelayTime = new TimeSpan(0, 0, 20);
			newClcFunction.IsSafetyModeEnabled = false;
			newClcFunction.IsSafetyOffModeEnabled = false;
			newClcFunction.IsCLCOffAfterDelayEnabled = false;
			newClcFunction.PidMode = PIDMode.Normal;

			DoipTable.TempFunctions[newClcFunction.GetHashCode()] = newClcFunction;
			return newClcFunction;
		}

		/// <summary>
		/// Builds a ventilation engine and three presence sensors attached to it. Sensor i (0 to 2)
		/// drives the engine with SetStep at level i + 1, after a delay of 900.
		/// </summary>
		public TTVentilationEngine CreateVentilationEngine(byte centralNr)
		{
			// create ventilation engine
			var load = GetNextFreeVentilationEngineFunctionLoad(centralNr);
			var name = String.Format("{0} {1}", DoipTable.ShortNames.FncShort[(int)FncType.Ventilation], load);

			// The engine is stored in TempFunctions before its sensors are made; the sensors are
			// only reachable through MotionDetectors and are not stored here.
			var ventilationEngine = new TTVentilationEngine(name, centralNr, load, 0, 17);

			DoipTable.TempFunctions[ventilationEngine.GetHashCode()] = ventilationEngine;

			// Each sensor takes one PresenceSensor address with 500 as the last argument, the
			// position that GetNextFreeLocalMoodLoad fills with startRange. The sensor name uses
			// that address as its number.
			var adress = DoipTable.GetNextFunctionAdresses((int)(FncType.PresenceSensor), centralNr, 1, true, 500)[0];
			TTMotionDetector sensor1 = new TTMotionDetector($"{DoipTable.ShortNames.FncShort[(int)FncType.PresenceSensor]} {adress}", centralNr, adress);
			// The sensor output is pointed at the engine's address, and Lvl selects the step: 1
			// here, 2 and 3 for the next two sensors.
			sensor1.Output.SetSourceAddress(ventilationEngine.Address);
			sensor1.Output.Act = Actions.SetStep;
			sensor1.Output.Lvl = 1;
			// A one-byte array leaves the opposite level at 0.
			sensor1.Output.OppositLvl = new byte[1];
			sensor1.Delay = 900;					//Timeout = 15 min
			ventilationEngine.MotionDetectors[0] = sensor1;

			// Sensor 2 is placed in MotionDetectors before its output is set, which gives the same
			// end state because the same object is configured afterwards.
			adress = DoipTable.GetNextFunctionAdresses((int)(FncType.PresenceSensor), centralNr, 1, true, 500)[0];
			TTMotionDetector sensor2 = new TTMotionDetector($"{DoipTable.ShortNames.FncShort[(int)FncType.PresenceSensor]} {adress}", centralNr, adress);
			ventilationEngine.MotionDetectors[1] = sensor2;
			sensor2.Output.SetSourceAddress(ventilationEngine.Address);
			sensor2.Output.Act = Actions.SetStep;
			sensor2.Output.Lvl = 2;
			sensor2.Delay = 900;
			sensor2.Output.OppositLvl = new byte[1];

			adress = DoipTable.GetNextFunctionAdresses((int)(FncType.PresenceSensor), centralNr, 1, true, 500)[0];
			TTMotionDetector sensor3 = new TTMotionDetector($"{DoipTable.ShortNames.FncShort[(int)FncType.PresenceSensor]} {adress}", centralNr, adress);
			ventilationEngine.MotionDetectors[2] = sensor3;
			sensor3.Output.SetSourceAddress(ventilationEngine.Address);
			sensor3.Output.Act = Actions.SetStep;
			sensor3.Output.Lvl = 3;
			sensor3.Output.OppositLvl = new byte[1];
			sensor3.Delay = 900;

			return ventilationEngine;
		}

		/// <summary>
		/// Creates the ip camera.
		/// </summary>
		/// <param name="centralUnit"></param>
		/// <returns></returns>
		public TTVideoDoorPhone CreateIPCamera(byte centralUnit)
		{
			//Rooms: remove unknown room on default

			// create camera
			var load = GetNextFreeVideoDoorPhoneLoad(centralUnit);
			// The camera name uses the literal "Camera" plus the load rather than the short-name
			// table, and the camera is returned without being stored in TempFunctions.
			var name = String.Format("Camera {0}", load);
			var camera = new TTVideoDoorPhone(name, load, centralUnit);
			// Every room key except 0 is added, so with rooms 0, 1 and 4 the camera starts in
			// rooms 1 and 4.
			camera.Room.AddRange(from x in DoipTable.Rooms.Keys where x != 0 select x);
			return (camera);
		}

		/// <summary>
		/// Creates the day light curve function.
		/// </summary>
		/// <param name="cen">The cen.</param>
		/// <returns></returns>
		public TTDaylightSinusCurveFunction CreateDayLightCurveFunction(byte cen)
		{
			// The function is first built with load -1 because GetNextFreeCTCFunctionLoad reads
			// the central unit (and the name, for its error text) from the object itself. The name
			// and load are replaced once the real load is known; load 3 gives "CTC 3".
			var indexCTC = new TTDaylightSinusCurveFunction(string.Format("CTC"), cen, -1);
			var load = GetNextFreeCTCFunctionLoad(indexCTC);
			indexCTC.Name = string.Format("CTC {0}", load);
			indexCTC.Load = load;

			// Configuration items are generated only after Load is set, so the generator sees the
			// final load and not -1.
			indexCTC.ConfigurationItems = indexCTC.ConfigurationGenerator.GetConfigurationItems(DoipTable, true);

			DoipTable.TempFunctions[indexCTC.GetHashCode()] = indexCTC;
			return (indexCTC);
		}

		/// <summary>
		/// Creates the TT dali rgb dimmer.
		/// </summary>
		/// <param name="outputInterface">The output interface.</param>
		/// <param name="fysicalDimmer">The fysical dimmer.</param>
		/// <returns></returns>
		public TTDaliRGBDimmer CreateTTDaliRgbDimmer(OutputInterface outputInterface, TTDimmer fysicalDimmer)
		{
			// The load comes from the interface and physical dimmer. The new RGB dimmer copies the
			// physical dimmer's name, central unit, Fnc and load, passing Centrale in two places.
			var load = GetNextFreeDaliRgbDimmerLoad(outputInterface, fysicalDimmer);
			var newRgb = new TTDaliRGBDimmer(fysicalDimmer.Name, load, fysicalDimmer.Centrale, fysicalDimmer.Fnc,
					fysicalDimmer.Load, fysicalDimmer.Centrale);

			// The physical dimmer is marked as RGB-capable, so it stays linked to the logical RGB
			// dimmer created here.
			fysicalDimmer.SupportRgb = true;

			// -1 means the interface has no RGB block yet. Only the first RGB dimmer created on it
			// sets RgbStart; later ones leave it unchanged.
			if (outputInterface.RgbStart == -1)
				outputInterface.RgbStart = load;

			DoipTable.TempFunctions[newRgb.GetHashCode()] = newRgb;
			return newRgb;
		}

		/// <summary>
		/// Creates the motion detector.
		/// </summary>
		/// <param name="cu">The cu.</param>
		/// <returns></returns>
		public TTMotionDetector CreateMotionDetector(byte cu)
		{
			// Same naming as the ventilation sensors, but the number in the name is the load taken
			// from the motion function helper.
			var load = GetNextFreeMotionFunctionLoad(cu);
			TTMotionDetector m = new TTMotionDetector($"{DoipTable.ShortNames.FncShort[(int)FncType.PresenceSensor]} {load}", cu, load);
			DoipTable.TempFunctions[m.GetHashCode()] = m;
			return m;
		}

		/// <summary>
		/// Creates the room.
		/// </summary>
		/// <returns></returns>
		public TTRoom CreateRoom()
		{
			// Rooms are always numbered on central unit 0, whatever central the caller works with,
			// and are returned without being stored in TempFunctions.
			var load = GetNextFreeRoomLoad(0);
			return new TTRoom($"{DoipTable.ShortNames.FncShort[(int)FncType.Room]} {load}", load);
		}

		/// <summary>
		/// Creates the room group.
		/// </summary>
		/// <returns></returns>
		public TTRoomGroup CreateRoomGroup()
		{
			// Room groups also take their number on central 0 and pass 0 as the third constructor
			// argument.
			var load = GetNextFreeRoomGroupLoad(0);
			return new TTRoomGroup($"{DoipTable.ShortNames.FncShort[(int)FncType.RoomGroup]} {load}", load, 0);
		}

		/// <summary>
		/// Creates the tt RGB dimmer.
		/// </summary>
		/// <param name="central">The central unit in which this rgb dimmer exsist.</param>
		/// <returns></returns>
		public TTRGBDimmer CreateTTRgbDimmer(CentralUnit central)
		{
			// Uses the central's number for both the load lookup and the constructor.
			var load = GetNextFreeRgbLoad(central.Nr);
			var newRgb = new TTRGBDimmer($"{DoipTable.ShortNames.FncShort[(int)FncType.RGBDimmer]} {load}", load,
					central.Nr);

			DoipTable.TempFunctions[newRgb.GetHashCode()] = newRgb;
			return newRgb;
		}

		/// <summary>
		/// Creates the TT dali tc dimmer.
		/// </summary>
		/// <param name="outputInterface">The output interface.</param>
		/// <param name="fysicalDimmer">The fysical dimmer.</param>
		/// <param name="minimumKelvin">The minimum kelvin.</param>
		/// <param name="maximumKelvin">The maximum kelvin.</param>
		/// <returns></returns>
		public TTDaliTcDimmer CreateTTDaliTcDimmer(OutputInterface outputInterface, TTDimmer fysicalDimmer, short minimumKelvin, short maximumKelvin)
		{
			// The tunable-white dimmer copies the physical dimmer's identity like the RGB variant,
			// and adds the Kelvin range from the caller.
			var load = GetNextFreeDaliTcDimmerLoad(outputInterface, fysicalDimmer);
			var newTc = new TTDaliTcDimmer(fysicalDimmer.Name, load, fysicalDimmer.Centrale, fysicalDimmer.Fnc,
					fysicalDimmer.Load, fysicalDimmer.Centrale)
			{
				MinimumKelvin = minimumKelvin,
				MaximumKelvin = maximumKelvin
			};

			// The dimmer is stored in TunableWhites as well as TempFunctions below, under the same
			// hash code in both.
			DoipTable.TunableWhites.Add(newTc.GetHashCode(), newTc);
			fysicalDimmer.SupportTunableWhite = true;

			// TcStart is set only while it is still -1. It is placed so that offsets inside the
			// tunable-white block match offsets inside the dim block.
			if (outputInterface.TcStart == -1)
			{
				if (fysicalDimmer.Load == outputInterface.DimStart)
				{
					outputInterface.TcStart = load;
				}
				else
				{
					// Example: DimStart 10, physical dimmer load 13, new load 50 gives TcStart 50
					// - (13 - 10) = 47, so dimmer 13 maps to 47 as dimmer 10 would map to 47 + 0.
					// The branch above is the same formula with an offset of 0.
					outputInterface.TcStart = (short)(load - (fysicalDimmer.Load - outputInterface.DimStart));
				}
			}

			DoipTable.TempFunctions[newTc.GetHashCode()] = newTc;
			return newTc;
		}

		public InputInterface CreateInputInterface(int type, CentralUnit centrale,
				TdsInterfaceTypeDefinition interfaceTypeDefinition)
		{
			// The interface is created without an address; the load is taken next and becomes its
			// TTAdres with 100 as the middle value, while output interfaces use 105.
			var interf = DoipTable.CreateInterfaceWithoutAddress(type, centrale.Nr);
			short load = GetNextFreeInputInterfaceLoad(centrale.Nr);
			interf.Address = new TTAdres(centrale.Nr, 100, load);
			// BusAddress must be set before the HVAC and IP steps below, because both read
			// interf.BusAddress.
			var busAdres = interf.CreateAddress(centrale, DoipTable);
			interf.BusAddress = busAdres;

			// When the type definition has an HVAC configuration, a block of MaximumSensorZones
			// HVAC addresses is requested. Its first element becomes the start of the zone range,
			// and the definition's Id and Alias are passed along.
			if (interfaceTypeDefinition.HVACConfiguration != null)
			{
				interf.UpdateHVACConfig(
						start: DoipTable.GetNextFunctionAdresses((int)FncType.HVAC, interf.BusAddress.CentralUnit,
								interfaceTypeDefinition.HVACConfiguration.MaximumSensorZones)[0],
						interfaceTypeDefinition.HVACConfiguration.MaximumSensorZones, interfaceTypeDefinition.Id,
						interfaceTypeDefinition.Alias);
			}

			// Only IP interfaces get the definition's default port; other interfaces keep the port
			// that CreateAddress gave them.
			if (interf.IsIPInterface())
				interf.BusAddress.IpPort = interfaceTypeDefinition.DefaultIpPort;

			// Input interfaces go to TempInputInterfaces, not TempFunctions, and are keyed by hash
			// code there as well.
			DoipTable.TempInputInterfaces[interf.GetHashCode()] = interf;
			return interf;
		}

		/// <summary>
		/// The same steps as the overload above, without HVAC or port defaults, but with an extra
		/// set-up step for audio interfaces.
		/// </summary>
		public InputInterface CreateInputInterface(int type, CentralUnit centrale)
		{
			var interf = DoipTable.CreateInterfaceWithoutAddress(type, centrale.Nr);
			short load = GetNextFreeInputInterfaceLoad(centrale.Nr);
			interf.Address = new TTAdres(centrale.Nr, 100, load);

			var busAdres = interf.CreateAddress(centrale, DoipTable);
			interf.BusAddress = busAdres;

			if (interf is AlbeNorInterface audioInterface)
			{
				// Audio interfaces get a fresh serial table of their own kind, which
				// FillAlbeNorInterface later reads through IRtable.mOutputs[0].mDevices[0].
				audioInterface.IRtable = new SerialTable(audioInterface.GetKind());
			}

			DoipTable.TempInputInterfaces[interf.GetHashCode()] = interf;
			return interf;
		}

		/// <summary>
		/// Finds a bus address, widened to a run of consecutive free addresses when the type spans
		/// several interfaces. It then reserves output latches and a load block of the same size
		/// and applies type-specific defaults. The result is returned without being stored in a
		/// table.
		/// </summary>
		public OutputInterface CreateOutputInterface(int type, CentralUnit central)
		{
			//find next free adress in entire bustable
			var busAdress = DoipTable.GetNextIOAdress(central, true);

			//determine amount of special output interfaces to be created
			int interfaceCount = DoipTable.GetInterfCount(type);

			//if more than 1 interface found, make sure enough free bus adresses are available
			if (interfaceCount > 1)
			{
				// create autobus adresses until enough free ones have been found
				bool busAdressFound = false;
				// Each pass checks the addresses after the current candidate. On the first clash
				// or out-of-range address it moves to the next free address and checks again,
				// until a whole run fits.
				while (!busAdressFound)
				{
					busAdressFound = true;

					// Example: interfaceCount 3 with a candidate at autobus address 10 checks 11
					// and 12. If 12 is taken, the next free address after 10 becomes the candidate
					// and 1 and 2 past it are checked.
					for (int i = 1; i < interfaceCount; i++)
						if (busAdress.AutobusAddress + i < 200)
						{
							var b = new BusAdres(busAdress.CentralUnit, busAdress.Autobus,
									busAdress.AutobusAddress + i);

							if (!DoipTable.InterfaceFree(b.GetHashCode()))
							{
								// not enough free adresses
								// reset busAdressFound and do another loop
								// because we do not need to go through the entire bus table again, we just
								// take the next free address and run the loop again
								busAdressFound = false;
								break;
							}
						}
						else
						{
							// Any address of 200 or more counts as unusable, so a run that would
							// cross that bound is rejected just like one that hits an occupied
							// address.
							busAdressFound = false;
							break;
						}

					if (!busAdressFound)
					{
						// GetNextFreeAddress starts from the current candidate, so the search
						// moves forward instead of rescanning the whole bus table.
						busAdress = DoipTable.GetNextFreeAddress(busAdress);

						// A null result means no block of consecutive free addresses is left.
						if (busAdress == null)
							throw new Exception("error finding enough consecutive free bus addresses");
					}
				}
			}

			//get next free olatch
			var il = DoipTable.GetNextOLatch(type, central.Nr);

			//create new interface
			var newInterface = new OutputInterface(type,
					busAdress,
					il[0], il[1], il[2], il[3], il[4], il[5]);

			// assign address
			var load = GetNextFreeOutputInterfaceLoad(central.Nr, reservedCount: interfaceCount);
			// The latch values come from GetNextOLatch as six positional arguments. The load
			// helper reserves interfaceCount consecutive loads, so a multi-interface type gets as
			// many loads as bus addresses.
			newInterface.Address = new TTAdres(central.Nr, 105, load);

			//fix types
			if (type == 203)
				FillFanFunctions(newInterface);

			// The fan fill methods read BusAddress, FanCount and mRelays from the finished
			// interface, so they can only run after construction and addressing.
			if (type == 205)
				FillFancoilUntis(newInterface);

			if (type == 253)
				newInterface.Option = 4; //deafult rgb result type

			// Types 242 and 239 get a DaliTable that starts at the interface's DimStart.
			if (type == 242 || type == 239)
				newInterface.mDaliTable = new DaliTable(newInterface.DimStart); //init

			return newInterface;
		}

		#endregion

		#region private methods
		/// <summary>
		/// Builds presets numbered 0 to amount - 1, named "PRESET 0", "PRESET 1" and so on. An
		/// amount of 0 gives an empty array, a negative amount makes the array allocation throw,
		/// and the cen argument is not read.
		/// </summary>
		private TTPreset[] CreateDefaultPresets(int amount, byte cen)
		{
			var presets = new TTPreset[amount];

			for (int i = 0; i < amount; i++)
			{
				presets[i] = new TTPreset((byte)i, "PRESET " + i);
			}

			return presets;
		}

		private void FillFancoilUntis(OutputInterface outputInterface)
		{
			// Each fan coil on this interface gets its own function address from this block.
			var adresses = DoipTable.GetNextFunctionAdresses((int)FncType.FanTCP,
					outputInterface.BusAddress.CentralUnit, outputInterface.FanCount);

			// Each fan coil i owns five consecutive relays starting at i * 5, so coil 1 uses
			// relays 5 to 9. The relays' loads fill function sets 1 to 5 in order.
			for (int i = 0; i < outputInterface.FanCount; i++)
			{
				var adress = (int)adresses[i];
				// An address of -1 means the function address range ran out; the exception stops
				// the fill partway, leaving the coils added so far in mFans.
				if (adress == -1)
				{
					throw new Exception("error finding next available function address");
				}

				var newFan = new TTFanCoil(
						"",
						(short)adress,
						outputInterface.BusAddress.CentralUnit,
						FanControlType.FCU_4PIPE, // no DIRECT_5_STEPS type: FCU_4PIPE is the fan coil default
						FanSupportedSpeeds.OFF_FIVE4);
				var load = outputInterface.mRelays[i * 5].Load;

				// All five sets use Toggle with the values 255 and 0; only the relay load differs.
				newFan.FunctionSetList.Add(1, new TTFncSet(1, load,
						outputInterface.BusAddress.CentralUnit, Actions.Toggle, 255, 0));

				load = outputInterface.mRelays[i * 5 + 1].Load;

				newFan.FunctionSetList.Add(2, new TTFncSet(1, load,
						outputInterface.BusAddress.CentralUnit, Actions.Toggle, 255, 0));

				load = outputInterface.mRelays[i * 5 + 2].Load;

				newFan.FunctionSetList.Add(3, new TTFncSet(1, load,
						outputInterface.BusAddress.CentralUnit, Actions.Toggle, 255, 0));

				load = outputInterface.mRelays[i * 5 + 3].Load;

				newFan.FunctionSetList.Add(4, new TTFncSet(1, load,
						outputInterface.BusAddress.CentralUnit, Actions.Toggle, 255, 0));

				load = outputInterface.mRelays[i * 5 + 4].Load;

				newFan.FunctionSetList.Add(5, new TTFncSet(1, load,
						outputInterface.BusAddress.CentralUnit, Actions.Toggle, 255, 0));

				// mFans is keyed by the coil's position on the interface, not by its function
				// address.
				outputInterface.mFans.Add(i, newFan);
			}
		}

		/// <summary>
		/// Detaches this manager's handler from DoipEventBroadCast.PropertyChanged, so the
		/// broadcaster no longer holds a reference to the manager or calls into it after disposal.
		/// </summary>
		public void Dispose()
		{
			DoipEventBroadCast.PropertyChanged -= DoipEventBroadCast_PropertyChanged;
		}

		/// <summary>
		/// Derives the zones and sources of an audio interface from the first device of its serial
		/// table. Zones are returned only for amplifier types and sources only for the dedicated
		/// protocol, so either tuple item can be null.
		/// </summary>
		public Tuple<IList<TTAudioZone>, IList<TTAudioSource>> FillAlbeNorInterface(
				AlbeNorInterface audioInterface)
		{
			if (audioInterface == null)
				throw new ArgumentNullException(nameof(audioInterface));

			// Requires IRtable to have an output with a device, as CreateInputInterface sets up
			// for audio interfaces. The brand and type are looked up by the device's mBrand and
			// mType keys.
			var serialDevice = audioInterface.IRtable.mOutputs[0].mDevices[0];
			var serialBrand = SerialLibrary.mSerialBrands[serialDevice.mBrand];
			// The direct cast throws when the device type is not an AV serial type.
			var serialType = (SerialTypeAV)serialBrand.mTypes[serialDevice.mType];

			//which av templates also accept the same driver
			//but don't have ir templates so can accept the mCopyUUID of these templates
			if (serialType.mDriver.AllowedCopyUUIDOfOthers())
				CopyUUIDToInterface(audioInterface, serialType.mDriver);

			// A dedicated protocol points the interface at the loopback address, and the same
			// check below decides whether sources are built.
			if (serialType.mProtocolAsString.Equals("DEDICATED"))
				audioInterface.BusAddress.IpAddress = "127.0.0.1";

			IList<TTAudioSource> audioSources = null;
			IList<TTAudioZone> audioZones = null;

			if (serialType is SerialTypeAmplifier)
				audioZones = AddAudioZones(audioInterface, serialBrand,
						serialType as SerialTypeAmplifier, serialDevice);

			if (serialType.mProtocolAsString.Equals("DEDICATED"))
			{
				//add available sources
				audioSources = AddAudioSources(serialDevice, audioInterface, serialType, serialBrand);

				//generate a session id for audio sources
				var sessionID = Guid.NewGuid().ToString();

				//add speciale sources
				foreach (var audioSource in audioSources)
				{
					// Every source gets the same freshly generated session id and starts with
					// feedback on. Only the line-in and optical-in cases below turn feedback off.
					audioSource.UnderlayingDeviceId = sessionID;
					audioSource.HasFeedback = true;

					//add supported types
					if (audioSource.Name == "FAV")
					{
						// The name checks are independent ifs, not else-ifs; a name that matches
						// none of them keeps its default type and feedback on.
						audioSource.AudioSourceType = TTAudioSource.TTAudioSourceType.Favorits;
						audioSource.SupportNextPrevious = TTAudioSource.TTNextPreviousSupport.MAYBE;
						audioSource.HasFeedback = true;
					}

					if (audioSource.Name == "PLY")
					{
						audioSource.AudioSourceType = TTAudioSource.TTAudioSourceType.Playlists;
						audioSource.SupportNextPrevious = TTAudioSource.TTNextPreviousSupport.YES;
						audioSource.HasFeedback = true;
					}

					if (audioSource.Name == "DEEZER")
					{
						audioSource.AudioSourceType = TTAudioSource.TTAudioSourceType.Deezer;
						audioSource.SupportNextPrevious = TTAudioSource.TTNextPreviousSupport.MAYBE;
						audioSource.HasFeedback = true;
					}

					if (audioSource.Name == "AUX" || audioSource.Name == "LINE-IN")
					{
						audioSource.AudioSourceType = TTAudioSource.TTAudioSourceType.LineIn;
						audioSource.SupportNextPrevious = TTAudioSource.TTNextPreviousSupport.NO;
						audioSource.HasFeedback = false;
					}

					if (audioSource.Name == "OPT-IN")
					{
						audioSource.AudioSourceType = TTAudioSource.TTAudioSourceType.OptIn;
						audioSource.SupportNextPrevious = TTAudioSource.TTNextPreviousSupport.NO;
						audioSource.HasFeedback = false;
					}

					if (audioSource.Name == "TUNEIN")
					{
						// For one specific brand, TUNEIN is treated as favourites with
						// next/previous marked MAYBE. Other brands get a TuneIn source with no
						// next/previous.
						if (serialDevice.mBrand == "DENON")
						{
							audioSource.AudioSourceType = TTAudioSource.TTAudioSourceType.Favorits;
							audioSource.SupportNextPrevious = TTAudioSource.TTNextPreviousSupport.MAYBE;
							audioSource.HasFeedback = true;
						}
						else
						{
							audioSource.AudioSourceType = TTAudioSource.TTAudioSourceType.TuneIn;
							audioSource.SupportNextPrevious = TTAudioSource.TTNextPreviousSupport.NO;
							audioSource.HasFeedback = true;
						}
					}

					if (audioSource.Name == "FM")
					{
						// FM follows the same pattern as TUNEIN, with a different brand value
						// choosing favourites.
						if (serialDevice.mBrand == "NUVO")
						{
							audioSource.AudioSourceType = TTAudioSource.TTAudioSourceType.Favorits;
							audioSource.SupportNextPrevious = TTAudioSource.TTNextPreviousSupport.MAYBE;
							audioSource.HasFeedback = true;
						}
						else
						{
							audioSource.AudioSourceType = TTAudioSource.TTAudioSourceType.TuneIn;
							audioSource.SupportNextPrevious = TTAudioSource.TTNextPreviousSupport.NO;
							audioSource.HasFeedback = true;
						}
					}

					if (audioSource.Name == "HDD")
					{
						audioSource.AudioSourceType = TTAudioSource.TTAudioSourceType.ExternalLib;
						audioSource.SupportNextPrevious = TTAudioSource.TTNextPreviousSupport.YES;
						audioSource.HasFeedback = true;
					}

					// Contains matches any name with USB in it, such as "USB1" or "FRONT USB". One
					// brand maps these to playlists; the others map them to an external library.
					if (audioSource.Name.Contains("USB"))
					{
						if (serialDevice.mBrand == "DENON")
						{
							audioSource.AudioSourceType = TTAudioSource.TTAudioSourceType.Playlists;
							audioSource.SupportNextPrevious = TTAudioSource.TTNextPreviousSupport.YES;
							audioSource.HasFeedback = true;
						}
						else
						{
							audioSource.AudioSourceType = TTAudioSource.TTAudioSourceType.ExternalLib;
							audioSource.SupportNextPrevious = TTAudioSource.TTNextPreviousSupport.YES;
							audioSource.HasFeedback = true;
						}
					}

					if (audioSource.Name == "OTHER")
					{
						audioSource.AudioSourceType = TTAudioSource.TTAudioSourceType.Undifined;
						audioSource.SupportNextPrevious = TTAudioSource.TTNextPreviousSupport.MAYBE;
						audioSource.HasFeedback = true;
					}
				}
			}

			return (new Tuple<IList<TTAudioZone>, IList<TTAudioSource>>(audioZones, audioSources));
		}

		/// <summary>
		/// Fill all fan relays with the next free load address number
		/// </summary>
		/// <param name="mOInterface"></param>
		private void FillFanFunctions(OutputInterface mOInterface)
		{
			// The function addresses are requested with 2 as the count. Fan i then reads index i
			// of the result and takes its three relays from i * 3.
			var adresses = DoipTable.GetNextFunctionAdresses((int)FncType.MultiSpeedFan,
					mOInterface.BusAddress.CentralUnit, 2);

			for (int i = 0; i < mOInterface.FanCount; i++)
			{
				var adress = (int)adresses[i];
				if (adress == -1)
				{
					throw new Exception("error finding next available function address");
				}

				var newFan = new TTFan(
				"",
				(short)adress,
				0,
				0,
				mOInterface.BusAddress.CentralUnit,
				FanControlType.AC_MOTOR_OR, // no 3-relay toggle type: AC_MOTOR_OR is the 3-speed fan type CreateFanFunction uses
				FanSupportedSpeeds.OFF_MED_MAX4);
				// Relays map to set keys in reverse: for fan 0, relay 0 gets key 4, relay 1 key 2
				// and relay 2 key 1. Fan 1 repeats this with relays 3, 4 and 5.
				var load = mOInterface.mRelays[i * 3].Load;

				// Each set uses SetFanStep with 255 and an opposite level of 0, unlike the Toggle
				// sets used for fan coils.
				newFan.FunctionSetList.Add(4, new TTFncSet(1, load,
				mOInterface.BusAddress.CentralUnit, Actions.SetFanStep, 255, 0)
				{
					OppositLvl = new byte[] { 0x00 }
				});

				load = mOInterface.mRelays[i * 3 + 1].Load;

				newFan.FunctionSetList.Add(2, new TTFncSet(1, load,
				mOInterface.BusAddress.CentralUnit, Actions.SetFanStep, 255, 0)
				{
					OppositLvl = new byte[] { 0x00 }
				});

				load = mOInterface.mRelays[i * 3 + 2].Load;

				newFan.FunctionSetList.Add(1, new TTFncSet(1, load,
				mOInterface.BusAddress.CentralUnit, Actions.SetFanStep, 255, 0)
				{
					OppositLvl = new byte[] { 0x00 }
				});

				mOInterface.mFans.Add(i, newFan);
			}
		}

		/// <summary>
		/// Gets the name of the audio source.
		/// </summary>
		/// <param name="serialDevice">The serial device.</param>
		/// <param name="templateSource">The template source.</param>
		/// <returns></returns>
		private string GetAudioSourceName(TTSerialDevice serialDevice,
				KeyValuePair<int, Tuple<string, bool>> templateSource)
		{
			// By default the template's own text is the name.
			string name = templateSource.Value.Item1;

			int intparse = 0;

			// A purely numeric template name is replaced by the template key, brand and type. For
			// example, key 3 with brand B and type T gives "IP: 3-B T".
			if (int.TryParse(templateSource.Value.Item1, out intparse))
				name =
						$"IP: {templateSource.Key}-{serialDevice.mBrand} {serialDevice.mType}";

			//shorten name
			if (name.Length > 20)
			{
				// Names longer than 20 characters keep only their first 20, so a 25-character name
				// loses its last 5.
				name = name.Substring(0, 20);
			}

			return name;
		}

		/// <summary>
		/// Gets the next free CTC function load.
		/// </summary>
		/// <param name="ctcFunction"></param>
		/// <returns></returns>
		private short GetNextFreeCTCFunctionLoad(TTDaylightSinusCurveFunction ctcFunction)
		{
			// Asks for one CircadianRhythm address on the function's own central unit. The helpers
			// below follow the same pattern with their own function type: a count of 1, true, a
			// last argument of 1, element [0] taken and -1 turned into an exception.
			short newLoad = DoipTable.GetNextFunctionAdresses((int)FncType.CircadianRhythm, ctcFunction.Centrale, 1, true, 1)[0];

			if (newLoad == -1)
				throw new Exception($"Could not take a next load number for the new ctc function {ctcFunction.Name}");

			return newLoad;
		}

		private short GetNextFreeVideoDoorPhoneLoad(byte centralUnit)
		{
			// Used by CreateIPCamera; the load becomes the camera's number.
			short newLoad = DoipTable.GetNextFunctionAdresses((int)FncType.VideoDoorPhone, centralUnit, 1, true, 1)[0];

			if (newLoad == -1)
				throw new Exception($"Could not take a next load number for the new video door phone");

			return newLoad;
		}

		/// <summary>
		/// Gets the next free local mood load.
		/// </summary>
		/// <param name="centralUnit"></param>
		/// <param name="startRange"></param>
		/// <returns></returns>
		private short GetNextFreeLocalMoodLoad(byte centralUnit, int startRange)
		{
			// The only helper here that lets the caller choose the last argument, named
			// startRange, instead of fixing it at 1.
			short newLoad = DoipTable.GetNextFunctionAdresses((int)FncType.LocalSequencer, centralUnit, 1, true, startRange)[0];

			if (newLoad == -1)
				throw new Exception($"Could not take a next load number for the new local mood");

			return newLoad;
		}

		/// <summary>
		/// Gets the next free chart load.
		/// </summary>
		private short GetNextFreeChartLoad(byte centralUnit)
		{
			short newLoad = DoipTable.GetNextFunctionAdresses((int)FncType.Program, centralUnit, 1, true, 1)[0];

			if (newLoad == -1)
				throw new Exception($"Could not take a next load number for the new chart");

			return newLoad;
		}

		/// <summary>
		/// Gets the next free general mood load.
		/// </summary>
		private short GetNextFreeGeneralMoodLoad(byte centralUnit)
		{
			short newLoad = DoipTable.GetNextFunctionAdresses((int)FncType.GeneralSequencer, centralUnit, 1, true, 1)[0];

			if (newLoad == -1)
				throw new Exception($"Could not take a next load number for the new general mood");

			return newLoad;
		}

		/// <summary>
		/// Gets the next free timed local mood load.
		/// </summary>
		private short GetNextFreeTimedLocalMoodLoad(byte centralUnit)
		{
			short newLoad = DoipTable.GetNextFunctionAdresses((int)FncType.TimedSequencer, centralUnit, 1, true, 1)[0];

			if (newLoad == -1)
				throw new Exception($"Could not take a next load number for the new timed local mood");

			return newLoad;
		}

		/// <summary>
		/// Gets the next free timed function load.
		/// </summary>
		/// <returns></returns>
		private short GetNextFreeTimedFunctionLoad(byte centralUnit)
		{
			short newLoad = DoipTable.GetNextFunctionAdresses((int)FncType.TimedFunction, centralUnit, 1, true, 1)[0];

			if (newLoad == -1)
				throw new Exception($"Could not take a next load number for the new timed function");

			return newLoad;
		}

		/// <summary>
		/// Gets the next free step function load.
		/// </summary>
		/// <returns></returns>
		private short GetNextFreeStepFunctionLoad(byte centralUnit)
		{
			short newLoad = DoipTable.GetNextFunctionAdresses((int)FncType.StepFunction, centralUnit, 1, true, 1)[0];

			if (newLoad == -1)
				throw new Exception($"Could not take a next load number for the new step function");

			return newLoad;
		}

		/// <summary>
		/// Gets the next free room load.
		/// </summary>
		/// <returns></returns>
		private short GetNextFreeRoomLoad(byte centralUnit)
		{
			// CreateRoom always passes central 0 to this helper.
			short newLoad = DoipTable.GetNextFunctionAdresses((int)FncType.Room, centralUnit, 1, true, 1)[0];

			if (newLoad == -1)
				throw new Exception($"Could not take a next load number for the new room");

			return newLoad;
		}

		/// <summary>
		/// Gets the next free room group load.
		/// </summary>
		/// <returns></returns>
		private short GetNextFreeRoomGroupLoad(byte centralUnit)
		{
			// Shares its error text with the room helper, so the message alone does not tell a
			// failed room group from a failed room.
			short newLoad = DoipTable.GetNextFunctionAdresses((int)FncType.RoomGroup, centralUnit, 1, true, 1)[0];

			if (newLoad == -1)
				throw new Exception($"Could not take a next load number for the new room");

			return newLoad;
		}

		/// <summary>
		/// Gets the next free clc function load.
		/// </summary>
		/// <returns></returns>
		private short GetNextFreeCLCFunctionLoad(byte centralUnit)
		{
			// CreateCLCFunction takes its load from here before building the name.
			short newLoad = DoipTable.GetNextFunctionAdresses((int)FncType.CLC_Function, centralUnit, 1, true, 1)[0];

			if (newLoad == -1)
				throw new Exception("Could not take a next load number for the new clc function");

			return newLoad;
		}

		/// <summary>
		/// Gets the next free ventilation engine function load.
		/// </summary>
		/// <returns></returns>
		private short GetNextFreeVentilationEngineFunctionLoad(byte centralUnit)
		{
			// CreateVentilationEngine takes its load from here; the error text names the CLC
			// function.
			short newLoad = DoipTable.GetNextFunctionAdresses((int)FncType.Ventilation, centralUnit, 1, true, 1)[0];

			if (newLoad == -1)
				throw new Exception("Could not take a next load number for the new clc function");

			return newLoad;
		}

		/// <summary>
		/// Gets the next free input interface load.
		/// </summary>
		/// <param name="centralUnit"></param>
		/// <returns></returns>
		private short GetNextFreeInputInterfaceLoad(byte centralUnit)
		{
			// Input interface numbers come from the Functions.IINTERF range rather than an FncType
			// value.
			short newLoad = DoipTable.GetNextFunctionAdresses((int)Functions.IINTERF, centralUnit, 1, true, 1)[0];

			if (newLoad == -1)
				throw new Exception("Could not take a next load number for the new input interface");

			return newLoad;
		}

		/// <summary>
		/// Gets the next free output interface load.
		/// </summary>
		/// <param name="centralUnit"></param>
		/// <param name="reservedCount"></param>
		/// <returns></returns>
		private short GetNextFreeOutputInterfaceLoad(byte centralUnit, int reservedCount = 1)
		{
			// reservedCount asks for that many consecutive numbers; only the first is returned,
			// and the caller treats the rest as taken by the same multi-interface block.
			short newLoad = DoipTable.GetNextFunctionAdresses((int)Functions.OINTERF, centralUnit, reservedCount, true, 1)[0];

			if (newLoad == -1)
				throw new Exception("Could not take a next load number for the new output interface");

			return newLoad;
		}

		/// <summary>
		/// Gets the next free clock line load.
		/// </summary>
		/// <param name="centralUnit"></param>
		/// <returns></returns>
		private short GetNextFreeClockLineLoad(byte centralUnit)
		{
			// Takes the same kind of clock line number that CreateClockLine gets through
			// GetNextFunctionAdress.
			short newLoad = DoipTable.GetNextFunctionAdresses((int)FncType.ClockLine, centralUnit, 1, true, 1)[0];

			if (newLoad == -1)
				throw new Exception("Could not take a next load number for the new clock line");

			return newLoad;
		}

		/// <summary>
		/// Gets the next free load number for a message.
		/// </summary>
		/// <param name="centralUnit"></param>
		/// <returns></returns>
		private short GetNextFreeMessageLoad(byte centralUnit)
		{
			// Messages take their number from the FncType.Message range on the given central unit.
			short newLoad = DoipTable.GetNextFunctionAdresses((int)FncType.Message, centralUnit, 1, true, 1)[0];

			if (newLoad == -1)
				throw new Exception("Could not take a next load number for the new message");

			return newLoad;
		}
		#endregion
	}
}
