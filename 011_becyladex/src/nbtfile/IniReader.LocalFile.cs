/*
 * Reads local.ini into the given DoipTable in three passes over the same file, each reopened
 * through GetLocalStreamReader. Pass 1 builds the globals, interfaces, devices and functions. Pass
 * 2 finds those objects again from their keys and applies option ("o"), voice ("v") and fan
 * function-set lines. Pass 3 finds them once more and wires the function-set ("-") lines, which
 * may refer to any object made in pass 1. The passes share the local "current context" variables,
 * which each "I", "+" and "F" line resets. Parse failures are collected, the deferred
 * motion-detector changes are applied, and any collected error is thrown as one aggregate.
 */
using be.cyladex.irtable.irtable;
using be.cyladex.nbtbase.classes;
using be.cyladex.nbtbase.constants;
using be.cyladex.nbtbase.doip;
using be.cyladex.nbtbase.doip.interfaces.audio;
using be.cyladex.nbtbase.energy;
using be.cyladex.nbtbase.interfaces;
using be.cyladex.nbtfile.doip;
using be.cyladex.nbtfile.doip.buttons;
using be.cyladex.nbtfile.doip.Extensions;
using be.cyladex.nbtfile.doip.interfaces;
using be.cyladex.nbtfile.doip.motors;
using be.cyladex.nbtfile.exceptions;
using be.cyladex.nbtfile.extensions;
using be.cyladex.nbtfile.interfaces;
using System;
using System.Collections;
using System.Collections.Generic;
using System.Drawing;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Threading;
using System.Windows.Forms;
using be.cyladex.nbtfile.devices;
namespace be.cyladex.nbtfile
{
	public partial class IniReader : IPassWordRequester, ILogProvider, IDisposable
	{
		/// <summary>
		/// Builds the table in three passes and returns it. Returns null when pass 2 sees no TTHIF
		/// header line, or when pass 2 or 3 meets an unhandled device type. Throws
		/// AggregateNbtParserException if any line or the whole read failed; the partly filled
		/// table is carried by that exception.
		/// </summary>
		private DoipTable ReadFileV3(DoipTable table, ICoolingSystemTypeService coolingSystemTypes, IHeatingSystemTypeService heatingSystemTypes, IVentingSystemTypeService ventingSystemTypes, IDryingSystemTypeService dryingSystemTypes)
		{
			// Motion detectors moved in pass 3 that must get their owning interface's central unit
			// again once all passes are done; the loop at the end of the method applies them.
			List<Tuple<Interface, TTMotionDetector, TTFncSet>> motionDetectorFixups = new List<Tuple<Interface, TTMotionDetector, TTFncSet>>();
			// Gathers every per-line and whole-file failure so parsing can go on past bad lines;
			// it is thrown as one AggregateNbtParserException at the end.
			List<Exception> errors = new List<Exception>();
			StreamReader reader = null;
			// The current-context variables: each names the object the following "c", "o", "v" or
			// "-" lines belong to, and the "I", "+" and "F" cases reset them.
			Interface currentInterface = null;
			TTOutput currentOutput = null;
			TTButton currentButton = null;
			TTGlobalVar globals = null;
			TTSensor sensor = null;
			TTAudioZone audioZone = null;
			TTAudioSource audioSource = null;
			TTDevice device = null;
			INbtWritable writable = null;
			// Split fields of the current line; the local ReadFunctionSet reads this captured
			// variable, so it always sees the line being handled.
			string[] fields = null;
			string[] interfaceOptions = null;
			string line = null;
			// Label used only in error messages: the interface name, extended with " | device" for
			// each named device line, or a function name.
			string currentName = "";
			int lineNumber = 0;
			// Index from the last "+" line; pass 3 passes it as the view number to ReadFunctionSet
			// for most parents.
			int index = 0;
			// Set by a TTHIF line. Only pass 2 sets it again after its reset, so its value at the
			// final check comes from pass 2.
			bool hasHeader = false;

			// Reads a function set from the current fields, using the object picked by
			// GetParentDevice from the current context as parent and that parent's view for the
			// given number. The context variables must be set for the current line before this is
			// called.
			TTFncSet ReadFunctionSet(int view, bool sensorLine)
			{
				return ReadTTFncSet(fields, GetParentDevice(currentOutput, currentButton, sensor, audioZone, audioSource, device), GetParentDevice(currentOutput, currentButton, sensor, audioZone, audioSource, device).GetView(view), table, sensorLine);
			}

			try
			{
				lineNumber = 0;
				currentName = "";
				int retries = 0;
				// Waits up to 30 seconds, polling once a second, for local.ini to appear in
				// DirName. Parsing starts even if it never appears, and then the reader call below
				// has to cope with the missing file.
				while (!File.Exists(DirName + "\\local.ini") && retries < 30)
				{
					retries++;
					Thread.Sleep(1000);
				}
				// lineNumber is passed by ref, so the reader helper can change the count before
				// the first line is read. It is reset to 0 before each of the three opens.
				reader = GetLocalStreamReader(table, ref lineNumber);
				hasHeader = false;
				index = 0;
				while (!reader.EndOfStream)
				{
					line = reader.ReadLine();
					lineNumber++;
					// Pass 1 drops empty entries, so a blank field shifts the later indexes:
					// "a;;b" gives ["a","b"] here but ["a","","b"] in passes 2 and 3.
					fields = line.Split(new char[1]
					{
						';'
					}, StringSplitOptions.RemoveEmptyEntries);
					// Each line has its own try, so one bad line is logged and recorded and the
					// loop goes on with the next line.
					try
					{
						switch (fields[0])
						{
						// Header marker. Pass 1 sets hasHeader, but the reset before pass 2
						// discards this value.
						case "TTHIF":
							hasHeader = true;
							break;
						// Global settings line. It also sets the local globals that later sensor
						// lines in this pass use as their default heating and cooling types.
						case "G":
						{
							currentName = "Globals";
							globals = new TTGlobalVar();
							int heatingValue = 0;
							int.TryParse(fields[1], out heatingValue);
							// An unknown or unparsable heating value (TryParse leaves 0) falls
							// back to the type marked IsDefault. The cooling type below works the
							// same way.
							globals.verwarming = heatingSystemTypes.GetHeatingSystemTypes().FirstOrDefault((HeatingSystemType x) => x.Value == heatingValue);
							if (globals.verwarming == null)
							{
								globals.verwarming = heatingSystemTypes.GetHeatingSystemTypes().FirstOrDefault((HeatingSystemType x) => x.IsDefault);
							}
							int coolingValue = 0;
							int.TryParse(fields[2], out coolingValue);
							globals.koeling = coolingSystemTypes.GetCoolingSystemTypes().FirstOrDefault((CoolingSystemType x) => x.Value == coolingValue);
							if (globals.koeling == null)
							{
								globals.koeling = coolingSystemTypes.GetCoolingSystemTypes().FirstOrDefault((CoolingSystemType x) => x.IsDefault);
							}
							// Delta fields are stored at double scale: a value of 6 becomes 3.0.
							// float.Parse uses the current culture here.
							globals.SetAnalogDelta((float)((double)float.Parse(fields[3]) / 2.0));
							globals.SetDeltaTemp((float)((double)float.Parse(fields[4]) / 2.0));
							// Subtracts 80, halves and adds 273: a field of 100 gives (100 - 80) /
							// 2 + 273 = 283.
							globals.SetVriesTemp((float)(((double)float.Parse(fields[5]) - 80.0) / 2.0) + 273f);
							globals.hysHum = int.Parse(fields[6]);
							globals.hysLux = int.Parse(fields[7]);
							globals.outpWait = int.Parse(fields[8]);
							globals.dlaLong = int.Parse(fields[9]);
							globals.fadeIn = int.Parse(fields[10]);
							globals.fadeOut = int.Parse(fields[11]);
							// Fields 12 to 18 fill workdays[0] to workdays[6], one entry per day.
							for (int day = 12; day <= 18; day++)
							{
								globals.workdays[day - 12] = int.Parse(fields[day]);
							}
							globals.autoZomertijd = int.Parse(fields[19]);
							globals.nameKl = fields[20];
							globals.nameIns = fields[21];
							globals.adres1Kl = fields[22];
							globals.adres2Kl = fields[23];
							globals.adres1Ins = fields[24];
							globals.adres2Ins = fields[25];
							// Takes the first six characters of field 26 one digit at a time. A
							// shorter string or a non-digit character throws and fails the whole G
							// line.
							for (int digit = 0; digit < 6; digit++)
							{
								globals.TeltoNummer[digit] = int.Parse(fields[26].Substring(digit, 1));
							}
							((TTNoActionService)table.SystemServices[TTAdresses.ActionTimerService.GetHashCode()]).NoActionTimer = int.Parse(fields[27]);
							// Field 27 on the line above sets the timer of the no-action service
							// in table.SystemServices, so that service must already be registered
							// in the table.
							globals.PcTime = bool.Parse(fields[28]);
							globals.setTimeZone(fields[29]);
							globals.BlinkOnError = bool.Parse(fields[30]);
							// Skips any non-boolean fields after field 30 until the first one that
							// parses as a bool. For example, if field 31 is "x" and field 32 is
							// "True", skipped is 1 and the options start at 32. If no bool is
							// found, optionStart equals fields.Length and none of the options
							// below apply.
							int skipped = 0;
							bool found = false;
							while (31 + skipped < fields.Length && !found)
							{
								bool ignored;
								if (bool.TryParse(fields[31 + skipped], out ignored))
								{
									found = true;
								}
								else
								{
									skipped++;
								}
							}
							// Options are read only as far as the line reaches. The logging flag
							// needs one field, the password and sun flags need four together, and
							// the auto temperature zone flag needs a fifth.
							int optionStart = 31 + skipped;
							if (fields.Length >= optionStart + 1)
							{
								globals.EnableLogging = bool.Parse(fields[optionStart]);
							}
							if (fields.Length >= optionStart + 4)
							{
								globals.mPwdProtect = bool.Parse(fields[optionStart + 1]);
								globals.mEnablePwdReset = bool.Parse(fields[optionStart + 2]);
								globals.EnableSunFunctionOverrule = bool.Parse(fields[optionStart + 3]);
							}
							if (fields.Length >= optionStart + 5)
							{
								globals.AutoTempZoneON = bool.Parse(fields[optionStart + 4]);
							}
							else
							{
								// Lines without the fifth option set AutoTempZoneON to false, so
								// they do not keep whatever value the new TTGlobalVar started
								// with.
								globals.AutoTempZoneON = false;
							}
							table.GlbVar = globals;
							break;
						}
						// Heating or cooling type override for the sensor made by the latest
						// type-20 device line. Lines before any sensor, or with another kind
						// letter, are ignored.
						case "c":
						{
							string kind = fields[1];
							if (sensor != null)
							{
								switch (kind)
								{
								case "h":
								{
									sensor.UseDefaultHeatingType = bool.Parse(fields[2]);
									int valueOfHeatingType = int.Parse(fields[3]);
									// First throws when no heating type has that value. The catch
									// records this as a line error, and the sensor keeps the
									// UseDefault flag already set from field 2.
									sensor.HeatingSystemType = heatingSystemTypes.GetHeatingSystemTypes().First((HeatingSystemType x) => x.Value == valueOfHeatingType);
									break;
								}
								case "k":
								{
									sensor.UseDeafultCoolingType = bool.Parse(fields[2]);
									int valueOfCoolingType = int.Parse(fields[3]);
									sensor.CoolingSystemType = coolingSystemTypes.GetCoolingSystemTypes().First((CoolingSystemType x) => x.Value == valueOfCoolingType);
									break;
								}
								}
							}
							break;
						}
						// Colour table entry in table.GlbVar. A line whose position field is 0
						// clears the list first, so a run starting at 0 replaces the colours
						// instead of adding to them.
						case "C":
						{
							if (int.Parse(fields[1]) == 0)
							{
								table.GlbVar.mColors.Clear();
							}
							// Fields 2 to 4 are red, green and blue. Color.FromArgb throws for
							// values outside 0 to 255.
							Color color = Color.FromArgb(int.Parse(fields[2]), int.Parse(fields[3]), int.Parse(fields[4]));
							table.GlbVar.mColors.Add(color);
							break;
						}
						// Fields 1 and 2 are seconds: 3600 becomes a TimeSpan of one hour.
						case "D":
							table.GlbVar.CtcStartTime = TimeSpan.FromSeconds(int.Parse(fields[1]));
							table.GlbVar.CtcStopTime = TimeSpan.FromSeconds(int.Parse(fields[2]));
							break;
						// Interface line. It drops all device context and makes a new input or
						// output interface the current one.
						case "I":
						{
							currentOutput = null;
							currentButton = null;
							sensor = null;
							audioZone = null;
							audioSource = null;
							writable = null;
							device = null;
							// Some older type codes are mapped onto other codes before they are
							// used. The 8, 64, 264 and "56 with 16 in the name" mappings are
							// repeated in passes 2 and 3 so the same type is found there. Only
							// this pass also maps 5 and 6.
							int interfaceType = int.Parse(fields[1]);
							string interfaceName = fields[2];
							if (interfaceType == 8)
							{
								interfaceType = 127;
							}
							else if (interfaceType == 64)
							{
								interfaceType = 67;
							}
							else if (interfaceType == 264)
							{
								interfaceType = 66;
							}
							else if (interfaceType == 56 && interfaceName.Contains("16"))
							{
								interfaceType = 64;
							}
							else if (interfaceType == 5)
							{
								interfaceType = 69;
							}
							else if (interfaceType == 6)
							{
								interfaceType = 88;
							}
							currentName = interfaceName;
							byte centralUnit = byte.Parse(fields[3]);
							int autobus = int.Parse(fields[4]);
							int autobusAddress = int.Parse(fields[5]);
							// Optional numeric settings with their defaults. Fields 6 to 8 and 14
							// to 16 go to output interfaces, fields 9 to 13 go to input
							// interfaces, and field 17 is a dimmer count.
							int field6 = 0;
							int field7 = 0;
							int field8 = 0;
							int field9 = 0;
							int field11 = 0;
							int field10 = 0;
							int field12 = 0;
							int field14 = 0;
							int field13 = 0;
							int field15 = -1;
							int field16 = -1;
							int field17 = -1;
							// Once the line has more than six fields, all of fields 6 to 13 are
							// read together. Fields 14, 15 and 16, and 17 each need a longer line.
							if (fields.Length > 6)
							{
								field6 = int.Parse(fields[6]);
								field7 = int.Parse(fields[7]);
								field8 = int.Parse(fields[8]);
								field9 = int.Parse(fields[9]);
								field10 = int.Parse(fields[10]);
								field11 = int.Parse(fields[11]);
								field12 = int.Parse(fields[12]);
								field13 = int.Parse(fields[13]);
							}
							if (fields.Length >= 15)
							{
								field14 = int.Parse(fields[14]);
							}
							if (fields.Length >= 16)
							{
								field15 = int.Parse(fields[15]);
								field16 = int.Parse(fields[16]);
							}
							if (fields.Length >= 18)
							{
								field17 = int.Parse(fields[17]);
							}
							BusAdres busAddress = new BusAdres(centralUnit, autobus, autobusAddress);
							// An incompatible type only shows a message box. The interface is
							// still built, so reading goes on.
							if (!Interface.CompatibilityPROSOFT5(interfaceType))
							{
								MessageBox.Show("Interface not compatible with PROSOFT 5: " + interfaceName + " " + autobus.ToString() + "/" + autobusAddress.ToString() + "\n\rPlease remove in PROSOFT 4 before importing", "CYLADEX " + RsmPro.GetString("Domotic_System"));
							}
							// Input interfaces get a block of input latch offsets on their central
							// unit, one function address under code 100, and are stored in
							// InputInterfaces keyed by their hash.
							if (Interface.GetIOType(interfaceType) == Interface.INPUT || interfaceType == 8)
							{
								InputStartOffsets offsets = new InputStartOffsets(table.GetNextILatch(interfaceType, false, null, busAddress.CentralUnit));
								currentInterface = InputInterface.CreateInputInterface(interfaceName, interfaceType, busAddress, field9, field10, field11, field12, field13, 0, -1, 0, offsets.AccessControlStart, 0, 0, 0);
								// Asks the table for the next free address under function code 100
								// on this central unit and uses the first one returned.
								short inputAddress = table.GetNextFunctionAdresses(100, currentInterface.BusAddress.CentralUnit, 1, true, 1)[0];
								currentInterface.Address = new TTAdres(currentInterface.BusAddress.CentralUnit, 100, inputAddress);
								table.InputInterfaces.Add(currentInterface.GetHashCode(), (InputInterface)currentInterface);
							}
							else if (Interface.GetIOType(interfaceType) == Interface.OUTPUT)
							{
								// Output interfaces get one function address under code 105 and
								// are stored in OutputInterfaces keyed by their hash. A type that
								// is neither input nor output adds nothing here.
								currentInterface = new OutputInterface(interfaceName, interfaceType, busAddress, field6, field7, field8, field14, field15, field16);
								short outputAddress = table.GetNextFunctionAdresses(105, currentInterface.BusAddress.CentralUnit, 1, true, 1)[0];
								currentInterface.Address = new TTAdres(currentInterface.BusAddress.CentralUnit, 105, outputAddress);
								table.OutputInterfaces.Add(currentInterface.GetHashCode(), (OutputInterface)currentInterface);
								// -1 means field 17 was missing, so the interface keeps its own
								// dimmer count.
								if (field17 != -1)
								{
									currentInterface.initDimCount(field17);
								}
							}
							break;
						}
						// Device line on the current interface. It needs a preceding interface
						// line; otherwise it throws and is recorded as a line error.
						case "+":
						{
							device = null;
							writable = null;
							currentOutput = null;
							if (currentInterface == null)
							{
								throw new Exception();
							}
							// Field 1 is the device's index on the interface, field 2 its type,
							// field 3 its load or latch, and field 4 its name.
							index = int.Parse(fields[1]);
							int deviceType = int.Parse(fields[2]);
							string deviceName = fields[4];
							if (deviceType == 8)
							{
								deviceType = 127;
							}
							else if (deviceType == 64)
							{
								deviceType = 67;
							}
							else if (deviceType == 264)
							{
								deviceType = 66;
							}
							else if (deviceType == 56 && deviceName.Contains("16"))
							{
								deviceType = 64;
							}
							int load = int.Parse(fields[3]);
							// Blank names leave the label alone. Otherwise the label becomes
							// "Interface | Device"; it is never reset between devices of the same
							// interface, so it keeps growing.
							if (!deviceName.Trim().Equals(""))
							{
								currentName = currentName + " | " + deviceName;
							}
							// Types 61 and 215 are accepted but build nothing. Any type not listed
							// throws in the default case and is recorded.
							switch (deviceType)
							{
							case 61:
								break;
							case 215:
								break;
							case 103:
								// The motor kind is chosen from the interface kind. InitFromNbt
								// then parses the whole line itself, starting from field 3.
								writable = TTMotor.CreateMotor((Interfaces)currentInterface.GetKind());
								currentOutput = (TTMotor)writable;
								writable.InitFromNbt(line, 3);
								((TTMotor)writable).Centrale = currentInterface.BusAddress.CentralUnit;
								currentButton = null;
								audioZone = null;
								audioSource = null;
								sensor = null;
								// A motor named "<NOT USED>" is built but not stored. Otherwise it
								// replaces any motor already at this index.
								if (!deviceName.Equals("<NOT USED>"))
								{
									if (currentInterface.mMotors.ContainsKey(index))
									{
										currentInterface.mMotors[index] = (TTMotor)writable;
									}
									else
									{
										currentInterface.mMotors.Add(index, (TTMotor)writable);
									}
								}
								break;
							// Relay address is RelStart + index: with RelStart 40 and index 3 the
							// relay gets load 43. Field 5 is the delay before, field 6 the on time
							// and field 7 the lamp flag.
							case 1:
							{
								int before = int.Parse(fields[5]);
								int onTime = int.Parse(fields[6]);
								int onlyLamp = int.Parse(fields[7]);
								audioZone = null;
								audioSource = null;
								currentButton = null;
								sensor = null;
								// Only interface kind 259 carries the extra feedback flag in field
								// 8.
								if (currentInterface.GetKind() == 259)
								{
									bool useDeviceParentForFeedback = bool.Parse(fields[8]);
									currentOutput = new TTRelay(deviceName, before, onTime, currentInterface.BusAddress.CentralUnit, (short)(currentInterface.RelStart + index), onlyLamp, useDeviceParentForFeedback);
								}
								else
								{
									currentOutput = new TTRelay(deviceName, before, onTime, currentInterface.BusAddress.CentralUnit, (short)(currentInterface.RelStart + index), onlyLamp);
								}
								// "<NOT USED>" relays are still stored at their index, but with an
								// empty name.
								if (currentOutput.Name.Equals("<NOT USED>"))
								{
									currentOutput.Name = "";
								}
								currentInterface.mRelays[index] = (TTRelay)currentOutput;
								break;
							}
							// Dimmer address is DimStart + index for the named kinds. Any other
							// kind takes its load straight from field 3.
							case 2:
							{
								int startLevel = int.Parse(fields[5]);
								int before = int.Parse(fields[6]);
								int onTime = int.Parse(fields[7]);
								int onlyLamp = int.Parse(fields[8]);
								audioZone = null;
								audioSource = null;
								currentButton = null;
								sensor = null;
								// Kinds 156 and 158 read the lamp type, edge type and curve from
								// fields 9 to 12. The curve is attached only when its id is above
								// 0.
								if (currentInterface.GetKind() == 156 || currentInterface.GetKind() == 158)
								{
									int lampTypeId = int.Parse(fields[9]);
									int edgeType = int.Parse(fields[10]);
									int curveId = int.Parse(fields[11]);
									int curveValue = int.Parse(fields[12]);
									if (curveId > 0)
									{
										currentOutput = new TTPowerFetDimmer(deviceName, before, onTime, currentInterface.BusAddress.CentralUnit, (short)(currentInterface.DimStart + index), onlyLamp, true, startLevel)
										{
											LampTypeId = lampTypeId,
											EdgeType = (EdgeType)edgeType,
											CurveType = new CurveType
											{
												Id = curveId,
												Value = curveValue
											}
										};
									}
									else
									{
										currentOutput = new TTPowerFetDimmer(deviceName, before, onTime, currentInterface.BusAddress.CentralUnit, (short)(currentInterface.DimStart + index), onlyLamp, true, startLevel)
										{
											LampTypeId = lampTypeId,
											EdgeType = (EdgeType)edgeType
										};
									}
								}
								else if (currentInterface.GetKind() == 259)
								{
									bool useDeviceParentForFeedback = bool.Parse(fields[9]);
									currentOutput = new TTDimmer(deviceName, before, onTime, currentInterface.BusAddress.CentralUnit, (short)(currentInterface.DimStart + index), onlyLamp, useDeviceParentForFeedback, startLevel);
								}
								else if (currentInterface.GetKind() == 239)
								{
									// Kind 239 reads optional RGB and tunable-white flags, each
									// present only when the line reaches field 9 or 10.
									bool supportRgb = false;
									bool supportTunableWhite = false;
									if (fields.Length > 9)
									{
										supportRgb = bool.Parse(fields[9]);
									}
									if (fields.Length > 10)
									{
										supportTunableWhite = bool.Parse(fields[10]);
									}
									currentOutput = new TTDimmer(deviceName, before, onTime, currentInterface.BusAddress.CentralUnit, (short)(currentInterface.DimStart + index), onlyLamp, true, startLevel)
									{
										SupportRgb = supportRgb,
										SupportTunableWhite = supportTunableWhite
									};
								}
								else
								{
									currentOutput = new TTDimmer(deviceName, before, onTime, currentInterface.BusAddress.CentralUnit, short.Parse(fields[3]), onlyLamp, true, startLevel);
									// When DimStart has not been set (below 1), the first such
									// dimmer's load becomes it.
									if (currentInterface.DimStart < 1)
									{
										currentInterface.DimStart = currentOutput.Load;
									}
								}
								if (currentOutput.Name.Equals("<NOT USED>"))
								{
									currentOutput.Name = "";
								}
								currentInterface.mDimmers[index] = (TTDimmer)currentOutput;
								break;
							}
							// Button line. It updates the button the interface already has at this
							// index; a missing button is created only for ceiling and radius
							// sensors.
							case 52:
							{
								bool buttonEnabled = bool.Parse(fields[5]);
								bool remoteEnabled = bool.Parse(fields[6]);
								bool bistable = bool.Parse(fields[7]);
								bool invert = bool.Parse(fields[8]);
								string engravingTop = fields[9];
								string engravingBottom = fields[10];
								currentOutput = null;
								sensor = null;
								audioZone = null;
								audioSource = null;
								// Skips this update for OLED interfaces at index 32 or above, for
								// card readers, and for index 7 on four-temperature interfaces.
								if ((index < 32 || !(currentInterface is AURUS_OLED_Interface)) && !(currentInterface is CardInputInterface) && (index != 7 || !(currentInterface is AURUS_4_TEMP_Interface)))
								{
									currentButton = ((InputInterface)currentInterface).GetButtonAtIndex(index);
									if (currentButton != null)
									{
										currentButton.Comment = deviceName;
										currentButton.EngravingBottom = engravingBottom;
										currentButton.EngravingTop = engravingTop;
										currentButton.EnableRemote = remoteEnabled;
										currentButton.EnableButton = buttonEnabled;
										currentButton.Invert = invert;
										currentButton.IsBistable = bistable;
									}
									else if (currentInterface is CEILING_SENSOR_Interface ceilingSensorInterface)
									{
										// Creates a motion-detector button with type code 28 and
										// load from field 3. Its load also becomes the interface's
										// InpStart, and remote control is turned off.
										MotionDetectorButton ceilingButton = new MotionDetectorButton(28, short.Parse(fields[3]), ceilingSensorInterface.BusAddress.CentralUnit)
										{
											IndexOnInterface = index
										};
										ceilingSensorInterface.InpStart = ceilingButton.Load;
										ceilingSensorInterface.mButtons.Add(index, ceilingButton);
										ceilingButton.EnableRemote = false;
									}
									else if (currentInterface is RADIUS_Interface radiusInterface)
									{
										MotionDetectorButton radiusButton = new MotionDetectorButton(28, short.Parse(fields[3]), radiusInterface.BusAddress.CentralUnit)
										{
											IndexOnInterface = index
										};
										radiusInterface.InpStart = radiusButton.Load;
										radiusInterface.mButtons.Add(index, radiusButton);
										radiusButton.EnableRemote = false;
									}
								}
								// Runs for any index below 100 on non-card interfaces, including
								// the indexes skipped above, and sets the button's load from field
								// 3.
								if (index < 100 && !(currentInterface is CardInputInterface))
								{
									currentButton = ((InputInterface)currentInterface).GetButtonAtIndex(index);
									if (currentButton != null)
									{
										currentButton.Load = short.Parse(fields[3]);
									}
								}
								break;
							}
							// Audio zone line. Field 5 is the zone number and field 6 an option;
							// the zone is stored in mAudZones at the line's index.
							case 31:
							{
								currentOutput = null;
								currentButton = null;
								sensor = null;
								int zoneNumber = int.Parse(fields[5]);
								int zoneOption = int.Parse(fields[6]);
								// On an interface whose AudZoneStart is set below 256, a load
								// above 256 keeps only its low byte: 300 & 0xFF = 44.
								// changedAudioZoneLoad records this and is later passed to
								// ProcesLineFromNbt in pass 2.
								if (currentInterface is AlbeNorInterface && ((AlbeNorInterface)currentInterface).AudZoneStart != -1 && ((AlbeNorInterface)currentInterface).AudZoneStart < 256 && load > 256)
								{
									load &= 0xFF;
									changedAudioZoneLoad = true;
								}
								TTAudioZone newZone = new TTAudioZone(zoneNumber, zoneOption, deviceName, currentInterface.BusAddress.CentralUnit, (short)load);
								Interfaces kind = ((InputInterface)currentInterface).Kind;
								// Only kinds 60 and 240 link the zone to a serial device and make
								// it the current audio zone.
								if ((int)kind == 60 || (int)kind == 240)
								{
									InputInterface inputInterface = (InputInterface)currentInterface;
									inputInterface.mAudZones.Add(index, newZone);
									if (inputInterface.IRtable == null)
									{
										// Creates the serial table on demand, then picks the
										// serial output numbered by field 9.
										inputInterface.IRtable = new SerialTable(inputInterface.GetKind());
									}
									SerialOutput serialOutput = inputInterface.IRtable.mOutputs[int.Parse(fields[9])];
									TTSerialDevice serialDevice = null;
									// Finds an existing serial device by brand (field 7) and type
									// (field 8), adds one if none matches, and records the zone's
									// hash in it.
									foreach (TTSerialDevice candidate in serialOutput.mDevices)
									{
										if (candidate.mBrand.Equals(fields[7]) && candidate.mType.Equals(fields[8]))
										{
											serialDevice = candidate;
											break;
										}
									}
									if (serialDevice == null)
									{
										serialDevice = new TTSerialDevice();
										serialDevice.mBrand = fields[7];
										serialDevice.mType = fields[8];
										serialOutput.mDevices.Add(serialDevice);
									}
									serialDevice.mZones.Add(newZone.GetHashCode());
									audioZone = newZone;
								}
								else
								{
									((InputInterface)currentInterface).mAudZones.Add(index, newZone);
								}
								break;
							}
							// Audio source line. The cast below throws on a non-AlbeNorInterface,
							// and that is recorded as a line error.
							case 119:
							{
								currentOutput = null;
								currentButton = null;
								sensor = null;
								audioZone = null;
								AlbeNorInterface albeNorInterface = (AlbeNorInterface)currentInterface;
								// When AudSourceStart is set below 256, every load keeps only its
								// low byte, with no size check: 300 becomes 44 and 44 stays 44.
								if (albeNorInterface.AudSourceStart != -1 && albeNorInterface.AudSourceStart < 256)
								{
									load &= 0xFF;
								}
								// A load already used by another source on this central unit is
								// swapped for a unique one from GetUniqueAudioSourceLoad.
								if (AudioSourceAddressInUse(table, currentInterface.BusAddress.CentralUnit, load))
								{
									load = GetUniqueAudioSourceLoad(table, currentInterface.BusAddress.CentralUnit, load);
								}
								// Brand and type come from fields 5 and 6, and the flags and
								// number from fields 8 to 10. The source gets ten empty preset
								// slots, which "o" lines fill in pass 2.
								audioSource = new TTAudioSource(deviceName, load, currentInterface.BusAddress.CentralUnit, bool.Parse(fields[8]), bool.Parse(fields[9]), int.Parse(fields[10]), fields[5], fields[6], new TTPreset[10]);
								albeNorInterface.mAudSources.Add(index, audioSource);
								if (albeNorInterface.IRtable == null)
								{
									albeNorInterface.IRtable = new SerialTable(albeNorInterface.GetKind());
								}
								SerialOutput serialOutput = albeNorInterface.IRtable.mOutputs[int.Parse(fields[7])];
								TTSerialDevice serialDevice = null;
								foreach (TTSerialDevice candidate in serialOutput.mDevices)
								{
									if (candidate.mBrand.Equals(fields[5]) && candidate.mType.Equals(fields[6]))
									{
										serialDevice = candidate;
										break;
									}
								}
								// A matching device that is the "Uncontrolled source" placeholder
								// is not shared: each such source gets its own new serial device
								// entry.
								if (serialDevice == null || (serialDevice.mBrand == "CYLADEX" && serialDevice.mType == "Uncontrolled source"))
								{
									serialDevice = new TTSerialDevice();
									serialDevice.mBrand = fields[5];
									serialDevice.mType = fields[6];
									serialOutput.mDevices.Add(serialDevice);
								}
								// The serial device keeps a list of source hashes, so several
								// sources can share one device.
								serialDevice.mSources.Add(audioSource.GetHashCode());
								break;
							}
							// Other-device line. Any failure inside the try below is discarded, so
							// it is not logged and adds nothing to errors.
							case 129:
							{
								currentOutput = null;
								currentButton = null;
								sensor = null;
								audioZone = null;
								audioSource = null;
								try
								{
									AlbeNorInterface albeNorInterface = (AlbeNorInterface)currentInterface;
									// Unlike audio zones, the low-byte mask here also applies at
									// exactly 256.
									if (albeNorInterface.OtherDeviceStart != -1 && albeNorInterface.OtherDeviceStart < 256 && load >= 256)
									{
										load &= 0xFF;
									}
									TTOtherDevice otherDevice = new TTOtherDevice(deviceName, load, currentInterface.BusAddress.CentralUnit);
									albeNorInterface = (AlbeNorInterface)currentInterface;
									albeNorInterface.mOtherDevs.Add(index, otherDevice);
									if (albeNorInterface.IRtable == null)
									{
										albeNorInterface.IRtable = new SerialTable(albeNorInterface.GetKind());
									}
									SerialOutput serialOutput = albeNorInterface.IRtable.mOutputs[int.Parse(fields[7])];
									TTSerialDevice serialDevice = null;
									foreach (TTSerialDevice candidate in serialOutput.mDevices)
									{
										if (candidate.mBrand.Equals(fields[5]) && candidate.mType.Equals(fields[6]))
										{
											serialDevice = candidate;
											break;
										}
									}
									if (serialDevice == null)
									{
										serialDevice = new TTSerialDevice();
										serialDevice.mBrand = fields[5];
										serialDevice.mType = fields[6];
										serialOutput.mDevices.Add(serialDevice);
									}
									// A serial device holds a single other-device hash, so a later
									// match on the same brand and type replaces this one.
									serialDevice.mOtherDevice = otherDevice.GetHashCode();
								}
								catch (Exception)
								{
								}
								break;
							}
							// Sensor line. Field 5 is the sensor type and field 6 a chart flag.
							case 20:
							{
								int sensType = int.Parse(fields[5]);
								int chartFlag = int.Parse(fields[6]);
								// Only the low 12 bits of the load are kept: 0x1005 gives address
								// number 5.
								sensor = new TTSensor(deviceName, currentInterface.BusAddress.CentralUnit, (short)(load & 0xFFF));
								sensor.SetType(sensType);
								// A positive chart flag makes a new chart at the next free code-63
								// address. The chart gets a function set pointing at this sensor,
								// which is also added to CreatededFunctionSets.
								if (chartFlag > 0)
								{
									short chartLoad = table.GetNextFunctionAdresses(63, sensor.Centrale, 1, true, 1)[0];
									TTChart chart = new TTChart(table.ShortNames.FncShort[63] + " " + chartLoad.ToString(), sensor.Centrale, chartLoad);
									TTFncSet functionSet = new TTFncSet(sensor.Fnc, sensor.Load, sensor.Centrale, Actions.Add, 255, 0);
									CreatededFunctionSets.Add(functionSet);
									chart.Sensors.Add(functionSet);
									table.Charts.Add(chart.GetHashCode(), chart);
								}
								sensor.ShowOnDisplay = true;
								// Types 101 and 104 start with Unknown control methods, and type
								// 106 with SystemHVAC. Both take the system types with Id 99;
								// First throws if any service has none.
								if (sensType == 101 || sensType == 104)
								{
									sensor.HeatingControlMethode = Functions.Unknown;
									sensor.CoolingControlMethode = Functions.Unknown;
									sensor.VentingControlMethode = Functions.Unknown;
									sensor.DryingControlMethode = Functions.Unknown;
									sensor.HeatingSystemType = heatingSystemTypes.GetHeatingSystemTypes().First((HeatingSystemType x) => x.Id == 99);
									sensor.CoolingSystemType = coolingSystemTypes.GetCoolingSystemTypes().First((CoolingSystemType x) => x.Id == 99);
									sensor.VentingSystemType = ventingSystemTypes.GetVentingSystemTypes().First((VentingSystemType x) => x.Id == 99);
									sensor.DryingSystemType = dryingSystemTypes.GetDryingSystemTypes().First((DryingSystemType x) => x.Id == 99);
									sensor.UseDeafultCoolingType = false;
									sensor.UseDefaultHeatingType = false;
								}
								else if (sensType == 106)
								{
									sensor.HeatingControlMethode = Functions.SystemHVAC;
									sensor.CoolingControlMethode = Functions.SystemHVAC;
									sensor.VentingControlMethode = Functions.SystemHVAC;
									sensor.DryingControlMethode = Functions.SystemHVAC;
									sensor.HeatingSystemType = heatingSystemTypes.GetHeatingSystemTypes().First((HeatingSystemType x) => x.Id == 99);
									sensor.CoolingSystemType = coolingSystemTypes.GetCoolingSystemTypes().First((CoolingSystemType x) => x.Id == 99);
									sensor.VentingSystemType = ventingSystemTypes.GetVentingSystemTypes().First((VentingSystemType x) => x.Id == 99);
									sensor.DryingSystemType = dryingSystemTypes.GetDryingSystemTypes().First((DryingSystemType x) => x.Id == 99);
									sensor.UseDeafultCoolingType = false;
									sensor.UseDefaultHeatingType = false;
								}
								else
								{
									// Other sensor types use the types from globals, so a G line
									// must come before them in the file.
									sensor.CoolingSystemType = globals.koeling;
									sensor.HeatingSystemType = globals.verwarming;
									sensor.UseDeafultCoolingType = true;
									sensor.UseDefaultHeatingType = true;
								}
								((InputInterface)currentInterface).AddSensorForIndex(sensor, index);
								// The index is stored as both the sensor's own and its master
								// index.
								sensor.IndexOnInterface = index;
								sensor.MasterIndexOnInterface = index;
								break;
							}
							// Display start line. It sets LcdStart and, if a display exists, moves
							// the first display's address number to the load.
							case 30:
								currentInterface.LcdStart = load;
								if (currentInterface.mDisplays.Any())
								{
									KeyValuePair<int, TTDisplay> firstDisplay = currentInterface.mDisplays.First();
									firstDisplay.Value.Address.mNr = (short)load;
								}
								break;
							// Only TFT interfaces take this line. The display goes to index - 1,
							// because the file's index starts at 1.
							case 18:
							{
								if (!(currentInterface is AURUS_TFT_Interface))
								{
									break;
								}
								TTTftDisplay tftDisplay = new TTTftDisplay(currentInterface.BusAddress.CentralUnit, 30, (short)load);
								tftDisplay.Name = deviceName;
								currentInterface.mDisplays[index - 1] = tftDisplay;
								currentInterface.LcdStart = tftDisplay.Load;
								break;
							}
							// Renames and moves the first display of the type that matches the
							// interface. First throws when the interface has none.
							case 16:
							{
								if (currentInterface is AURUS_4_TEMP_Interface)
								{
									TT4TempDisplay tempDisplay4 = currentInterface.mDisplays.Values.OfType<TT4TempDisplay>().First();
									tempDisplay4.Name = deviceName;
									tempDisplay4.Load = (short)load;
									currentInterface.LcdStart = tempDisplay4.Load;
								}
								else if (currentInterface is AURUS_6_TEMP_Interface)
								{
									TT6TempDisplay tempDisplay6 = currentInterface.mDisplays.Values.OfType<TT6TempDisplay>().First();
									tempDisplay6.Name = deviceName;
									tempDisplay6.Load = (short)load;
									currentInterface.LcdStart = tempDisplay6.Load;
								}
								else
								{
									TTOledDisplay oledDisplay = currentInterface.mDisplays.Values.OfType<TTOledDisplay>().First();
									oledDisplay.Name = deviceName;
									oledDisplay.Load = (short)load;
									currentInterface.LcdStart = oledDisplay.Load;
								}
								break;
							}
							// Keeps one buzzer: it is created at index - 1 when the interface has
							// none, and otherwise the existing one is renamed and moved. In both
							// cases BuzzerStart follows its load.
							case 51:
							{
								if (currentInterface.mBuzzers.Values.Count == 0)
								{
									TTBuzzer newBuzzer = new TTBuzzer(new TTAdres(currentInterface.BusAddress.CentralUnit, 51, (short)load));
									newBuzzer.Name = deviceName;
									currentInterface.mBuzzers.Add(index - 1, newBuzzer);
									currentInterface.BuzzerStart = newBuzzer.Load;
								}
								else
								{
									TTBuzzer existingBuzzer = currentInterface.mBuzzers.Values.First();
									existingBuzzer.Name = deviceName;
									existingBuzzer.Load = (short)load;
									currentInterface.BuzzerStart = existingBuzzer.Load;
								}
								break;
							}
							default:
								throw new Exception();
							}
							break;
						}
						// Function line. Functions are not tied to an interface, so all context,
						// the interface included, is cleared.
						case "F":
						{
							currentInterface = null;
							currentOutput = null;
							currentButton = null;
							sensor = null;
							audioZone = null;
							audioSource = null;
							writable = null;
							device = null;
							// Field 1 is the function type, field 2 its number and field 3 its
							// name. A blank name keeps the previous label.
							int functionType = int.Parse(fields[1]);
							int number = int.Parse(fields[2]);
							string functionName = fields[3];
							if (!functionName.Trim().Equals(""))
							{
								currentName = functionName;
							}
							// A function type not listed here builds nothing and leaves device
							// null, without an error.
							switch (functionType)
							{
							case 21:
							{
								EnergyManagement energyManagement = new EnergyManagement();
								writable = energyManagement;
								device = (TTDevice)writable;
								// Energy management parses its own fields from the line and
								// replaces table.EnergyManagement.
								writable.InitFromNbt(line, 3);
								table.EnergyManagement = energyManagement;
								break;
							}
							case 8:
							{
								// Dimmable stays false unless field 5 exists, parses, and is True.
								// Both conditions are folded into dimmableParsed.
								bool toggle = bool.Parse(fields[4]);
								bool dimmable = false;
								bool dimmableParsed = false;
								if (fields.Length < 6)
								{
									dimmable = false;
								}
								else
								{
									dimmableParsed = bool.TryParse(fields[5], out dimmable);
								}
								if (!dimmable)
								{
									dimmableParsed = false;
								}
								// Local moods, timed moods (type 9) and step functions (type 118)
								// are all TTLocalMood objects that differ only in the last
								// constructor argument. Each goes into its own table collection.
								TTLocalMood localMood = new TTLocalMood(functionName, (short)number, 1, 8);
								device = localMood;
								localMood.Toggle = toggle;
								localMood.Dimmable = dimmableParsed;
								table.Localmoods.Add(device.GetHashCode(), localMood);
								break;
							}
							case 13:
							{
								TTDimGroup dimGroup = new TTDimGroup(functionName, 1, (short)number, 0, 0);
								device = dimGroup;
								// Dimmer groups are keyed by their number, not by hash. Pass 2
								// looks them up the same way.
								table.DimmerGroups.Add(number, dimGroup);
								break;
							}
							case 10:
							{
								int channel = int.Parse(fields[4]);
								// The parsed value is discarded, but a non-boolean field 5 still
								// fails the line.
								bool.Parse(fields[5]);
								// The number is masked to 16 bits before the short cast: 65535
								// becomes -1. Pass 2 applies the same mask to build its lookup
								// key.
								TTGeneralMood generalMood = new TTGeneralMood(functionName, (byte)channel, (short)(number & 0xFFFF));
								device = generalMood;
								table.Generalmoods.Add(device.GetHashCode(), generalMood);
								break;
							}
							case 9:
							{
								bool repeat = bool.Parse(fields[4]);
								TTLocalMood timedMood = new TTLocalMood(functionName, (short)number, 1, 9);
								device = timedMood;
								timedMood.Repeate = repeat;
								table.TimedLocalMoods.Add(device.GetHashCode(), timedMood);
								break;
							}
							case 118:
							{
								bool toggle = bool.Parse(fields[4]);
								TTLocalMood stepMood = new TTLocalMood(functionName, (short)number, 1, 118);
								device = stepMood;
								stepMood.Toggle = toggle;
								table.Stepfuncties.Add(device.GetHashCode(), stepMood);
								break;
							}
							case 217:
								// With field 5 missing or "1" the function is a plain RGB dimmer,
								// and with "2" a DALI RGB dimmer. Any other value builds nothing.
								if (fields.Length < 6 || fields[5] == "1")
								{
									int channel = int.Parse(fields[4]);
									TTRGBDimmer rgbDimmer = new TTRGBDimmer(functionName, (short)number, (byte)channel);
									device = rgbDimmer;
									table.Rgbs.Add(device.GetHashCode(), rgbDimmer);
								}
								else if (fields[5] == "2")
								{
									int channel = int.Parse(fields[4]);
									TTDaliRGBDimmer daliRgbDimmer = new TTDaliRGBDimmer(functionName, (short)number, (byte)channel);
									device = daliRgbDimmer;
									table.Rgbs.Add(device.GetHashCode(), daliRgbDimmer);
								}
								break;
							case 220:
							{
								int channel = int.Parse(fields[4]);
								// A DALI tunable-white dimmer also sets the owning interface's
								// TcStart, but only while that is still -1, so the first dimmer
								// found decides it.
								if (fields[5] == "1")
								{
									TTDaliTcDimmer daliTcDimmer = new TTDaliTcDimmer(functionName, short.Parse(fields[2]), (byte)channel);
									device = daliTcDimmer;
									Tuple<int, Interface> ownerInterface = DoipTableEx.GetOwnerInterface<Interface>(table, daliTcDimmer.DaliDimmer.GetSourceAdres());
									if (ownerInterface != null && ownerInterface.Item2.TcStart == -1)
									{
										ownerInterface.Item2.TcStart = daliTcDimmer.DaliDimmer.Load;
									}
								}
								else if (fields[5] == "2")
								{
									device = new TTBasicTcDimmer(functionName, short.Parse(fields[2]), (byte)channel);
								}
								table.TunableWhites.Add(device.GetHashCode(), device as TTCDimmerBase);
								break;
							}
							case 40:
							{
								int channel = int.Parse(fields[4]);
								// Channel 0 is stored as 1, and the number is offset by 1000:
								// number 5 gives address 1005. Passes 2 and 3 apply the same
								// changes when building the key.
								if (channel == 0)
								{
									channel = 1;
								}
								TTMotorGroup motorGroup = new TTMotorGroup(functionName, (byte)channel, (short)(short.Parse(fields[2]) + 1000));
								device = motorGroup;
								table.MotorGroups.Add(device.GetHashCode(), motorGroup);
								break;
							}
							case 42:
							{
								int channel = int.Parse(fields[4]);
								device = new TTTCDimmerGroup(functionName, (byte)channel, short.Parse(fields[2]));
								table.TunableWhiteGroups.Add(device.GetHashCode(), device as TTTCDimmerGroup);
								break;
							}
							case 41:
							{
								int channel = int.Parse(fields[4]);
								device = new TTRgbDimmerGroup(functionName, (byte)channel, short.Parse(fields[2]));
								table.RgbGroups.Add(device.GetHashCode(), device as TTRgbDimmerGroup);
								break;
							}
							case 27:
							{
								int centralUnit = int.Parse(fields[4]);
								int city = int.Parse(fields[5]);
								// Commas are turned into dots before parsing with
								// CoordinatesFormatter, so "51,05" and "51.05" both give 51.05.
								double lat = double.Parse(fields[6].Replace(",", "."), TTAstroClock.CoordinatesFormatter);
								double lon = double.Parse(fields[7].Replace(",", "."), TTAstroClock.CoordinatesFormatter);
								TTAstroClock astroClock = new TTAstroClock(functionName, new TTAdres((byte)centralUnit, 27, (short)number), city, lat, lon);
								device = astroClock;
								table.AstroClocks.Add(device.GetHashCode(), astroClock);
								break;
							}
							case 25:
							{
								int channel = int.Parse(fields[4]);
								device = new TTCLCFunction(functionName, (byte)channel, short.Parse(fields[5]), int.Parse(fields[6]), int.Parse(fields[7]));
								table.ConstantLightControls.Add(device.GetHashCode(), device as TTCLCFunction);
								break;
							}
							case 26:
							{
								int channel = int.Parse(fields[4]);
								// Only "sin" daylight curves are supported. Other curve names
								// throw and are recorded.
								if (fields[6] == "sin")
								{
									device = new TTDaylightSinusCurveFunction(functionName, (byte)channel, short.Parse(fields[5]));
									table.DaylightCurves.Add(device.GetHashCode(), device as TTDaylightSinusCurveFunction);
								}
								else
								{
									throw new NotSupportedException(string.Format("Unknown Curve type {0}", fields[6]));
								}
								break;
							}
							case 11:
							{
								TTTransFnc transFnc = new TTTransFnc(functionName, 1, (short)number);
								device = transFnc;
								table.TransparentFncs.Add(device.GetHashCode(), transFnc);
								break;
							}
							case 5:
							{
								TTTimedFnc timedFnc = new TTTimedFnc(functionName, 1, (short)number, 0, 0);
								device = timedFnc;
								table.TimedFncs.Add(device.GetHashCode(), timedFnc);
								break;
							}
							case 12:
							{
								TTMotionDetector motionDetector = new TTMotionDetector(functionName, 1, (short)number);
								device = motionDetector;
								table.MotionDetectors.Add(device.GetHashCode(), motionDetector);
								break;
							}
							case 4:
							{
								TTIfElseFnc ifElseFnc = new TTIfElseFnc(functionName, 1, (short)number);
								device = ifElseFnc;
								table.IfElseFncs.Add(device.GetHashCode(), ifElseFnc);
								break;
							}
							case 60:
							{
								TTCondition condition = new TTCondition(functionName, (short)number, 254);
								device = condition;
								table.Conditions.Add(device.GetHashCode(), condition);
								break;
							}
							case 3:
							{
								TTProcesFnc procesFnc = new TTProcesFnc(functionName, 1, (short)number);
								device = procesFnc;
								table.Procesfncs.Add(device.GetHashCode(), procesFnc);
								break;
							}
							case 15:
							{
								TTFlag flag = new TTFlag(functionName, 255, (short)number);
								device = flag;
								table.Flags.Add(device.GetHashCode(), flag);
								break;
							}
							case 6:
							{
								TTMotorFnc motorFnc = new TTMotorFnc();
								writable = motorFnc;
								device = (TTDevice)writable;
								// Motor functions and calculations (type 23) parse their own
								// fields through InitFromNbt. They are also kept as writable, but
								// the next function or interface line clears that.
								writable.InitFromNbt(line, 3);
								table.MotorFncs.Add(motorFnc.GetHashCode(), motorFnc);
								break;
							}
							case 23:
							{
								TTCalculation calculation = new TTCalculation();
								writable = calculation;
								device = (TTDevice)writable;
								writable.InitFromNbt(line, 3);
								table.Calculations.Add(device.GetHashCode(), calculation);
								break;
							}
							case 7:
							{
								TTFanFnc fanFnc = new TTFanFnc(functionName, (short)number, 1);
								device = fanFnc;
								table.FanFncs.Add(device.GetHashCode(), fanFnc);
								break;
							}
							case 19:
							{
								int ventType = int.Parse(fields[4]);
								TTFan fan = new TTFan(functionName, (short)number, (byte)ventType);
								device = fan;
								table.VentFncs.Add(device.GetHashCode(), fan);
								break;
							}
							case 22:
							{
								int ventType = int.Parse(fields[4]);
								TTFanCoil fanCoil = new TTFanCoil(functionName, (short)number, (byte)ventType);
								device = fanCoil;
								table.FanCoilFncs.Add(device.GetHashCode(), fanCoil);
								break;
							}
							case 54:
							{
								// Field 4 is first tried as a byte: 0 is a message, 1 an alarm, 2
								// an e-mail, and any other value builds nothing. If it is not a
								// byte (for example "True"), the catch reads it as a bool: true
								// gives a message, false an alarm.
								try
								{
									byte logicType = byte.Parse(fields[4]);
									if (logicType == 0)
									{
										device = new TTMessage(functionName, (short)number, 1);
									}
									else if (logicType == 1)
									{
										device = new TTAlarm(functionName, (short)number, 1);
									}
									else if (logicType == 2)
									{
										device = new TTEmail(functionName, (short)number, 1);
									}
								}
								catch (Exception)
								{
									bool isMessage = bool.Parse(fields[4]);
									if (isMessage)
									{
										device = new TTMessage(functionName, (short)number, 1);
									}
									else
									{
										device = new TTAlarm(functionName, (short)number, 1);
									}
								}
								// Files the function in the collection that matches its runtime
								// type. A null device matches none of them.
								if (device is TTMessage message)
								{
									table.Messages.Add(message.GetHashCode(), message);
								}
								else if (device is TTAlarm alarm)
								{
									table.Alarms.Add(alarm.GetHashCode(), alarm);
								}
								else if (device is TTEmail email)
								{
									table.Emails.Add(email.GetHashCode(), email);
								}
								break;
							}
							}
							break;
						}
						}
					}
					catch (Exception ex)
					{
						// The message carries the line number, the raw line, the exception text
						// and the current label. The NbtParserException is marked non-fatal
						// (false).
						string message = string.Format("Failed to parse line {0} for '{3}' in pass 1 with parser version 3. {1}. {2}", lineNumber, line, ex.Message, currentName);
						errors.Add(new NbtParserException("local.ini", lineNumber, line, false, message, ex));
						_relayLogStream.OnNext(new LogEntry(Origin.View, "ReadFile", GetType().Name, message, ex.StackTrace, LogLevel.Error));
					}
				}
				reader.Close();
				lineNumber = 0;
				// Pass 2 reopens the file and clears all context so that no state from pass 1
				// carries over.
				reader = GetLocalStreamReader(table, ref lineNumber);
				currentInterface = null;
				globals = null;
				currentOutput = null;
				currentButton = null;
				sensor = null;
				device = null;
				writable = null;
				audioZone = null;
				audioSource = null;
				hasHeader = false;
				index = 0;
				while (!reader.EndOfStream)
				{
					line = reader.ReadLine();
					lineNumber++;
					// From here on, empty entries are kept, so field indexes count every
					// separator.
					fields = line.Split(';');
					try
					{
						switch (fields[0])
						{
						case "TTHIF":
							hasHeader = true;
							break;
						case "G":
							globals = new TTGlobalVar();
							break;
						// Finds the interface built in pass 1 by its bus address. First throws if
						// none matches, and every device line after it then fails until the next
						// interface line.
						case "I":
						{
							currentOutput = null;
							globals = null;
							currentButton = null;
							sensor = null;
							audioZone = null;
							audioSource = null;
							device = null;
							writable = null;
							int interfaceType = int.Parse(fields[1]);
							string interfaceName = fields[2];
							if (interfaceType == 8)
							{
								interfaceType = 127;
							}
							else if (interfaceType == 64)
							{
								interfaceType = 67;
							}
							else if (interfaceType == 264)
							{
								interfaceType = 66;
							}
							else if (interfaceType == 56 && interfaceName.Contains("16"))
							{
								interfaceType = 64;
							}
							currentName = interfaceName;
							byte centralUnit = byte.Parse(fields[3]);
							int autobus = int.Parse(fields[4]);
							int autobusAddress = int.Parse(fields[5]);
							BusAdres busAddress = new BusAdres(centralUnit, autobus, autobusAddress);
							if (Interface.GetIOType(interfaceType) == Interface.INPUT)
							{
								currentInterface = table.InputInterfaces.Values.First((InputInterface x) => x.BusAddress.Equals(busAddress));
							}
							else if (Interface.GetIOType(interfaceType) == Interface.OUTPUT)
							{
								currentInterface = table.OutputInterfaces.Values.First((OutputInterface x) => x.BusAddress.Equals(busAddress));
							}
							break;
						}
						// Device line in pass 2. It only points the context at the object pass 1
						// stored; nothing is created here.
						case "+":
						{
							if (currentInterface == null)
							{
								throw new Exception("Could not parse device line due to missing parent interface,device or function");
							}
							device = null;
							writable = null;
							currentButton = null;
							sensor = null;
							audioZone = null;
							audioSource = null;
							currentOutput = null;
							globals = null;
							index = int.Parse(fields[1]);
							int deviceType = int.Parse(fields[2]);
							string deviceName = fields[4];
							if (deviceType == 8)
							{
								deviceType = 127;
							}
							else if (deviceType == 64)
							{
								deviceType = 67;
							}
							else if (deviceType == 264)
							{
								deviceType = 66;
							}
							else if (deviceType == 56 && deviceName.Contains("16"))
							{
								deviceType = 64;
							}
							int latch = int.Parse(fields[3]);
							if (!deviceName.Trim().Equals(""))
							{
								currentName = currentName + " | " + deviceName;
							}
							switch (deviceType)
							{
							// These types get no option lines in this pass, so they set no
							// context.
							case 16:
							case 18:
							case 30:
							case 51:
							case 61:
							case 129:
							case 215:
								break;
							// Motors are both output and writable, so their "o" lines go to the
							// motor's own ProcesLineFromNbt.
							case 103:
								writable = currentInterface.mMotors[index];
								currentOutput = currentInterface.mMotors[index];
								break;
							case 1:
								currentOutput = currentInterface.mRelays[index];
								break;
							case 2:
								currentOutput = currentInterface.mDimmers[index];
								break;
							case 52:
								// Card readers keep their entries in the access-control map. A
								// missing index gives a null button instead of an exception.
								if (currentInterface is CardInputInterface)
								{
									if (currentInterface.mAccesssControls.ContainsKey(index))
									{
										currentButton = currentInterface.mAccesssControls[index];
									}
									else
									{
										currentButton = null;
									}
								}
								else
								{
									currentButton = ((InputInterface)currentInterface).GetButtonAtIndex(index);
								}
								break;
							case 31:
								// Applies the same low-byte mask as pass 1, so the key matches the
								// zone that was stored; FirstOrDefault leaves audioZone null when
								// nothing matches.
								if (currentInterface is AlbeNorInterface && ((AlbeNorInterface)currentInterface).AudZoneStart != -1 && ((AlbeNorInterface)currentInterface).AudZoneStart < 256 && latch > 256)
								{
									latch &= 0xFF;
								}
								audioZone = DoipTableEx.GetFunctionList<TTAudioZone>(table, Functions.Audio_Global_Source, false).Where((KeyValuePair<int, TTAudioZone> x) => x.Key == TTAudioZone.GenerateLookUpKey(currentInterface.BusAddress.CentralUnit, latch)).Select((KeyValuePair<int, TTAudioZone> x) => x.Value).FirstOrDefault();
								break;
							case 119:
								if (((AlbeNorInterface)currentInterface).AudSourceStart != -1 && ((AlbeNorInterface)currentInterface).AudSourceStart < 256 && latch > 256)
								{
									latch &= 0xFF;
								}
								audioSource = DoipTableEx.GetFunctionList<TTAudioSource>(table, Functions.Audio_Global_Output_Input, false).Where((KeyValuePair<int, TTAudioSource> x) => x.Key == TTAudioSource.GenerateLookUpKey(currentInterface.BusAddress.CentralUnit, latch)).Select((KeyValuePair<int, TTAudioSource> x) => x.Value).FirstOrDefault();
								break;
							case 20:
								// Picks the interface sensor whose address number equals the
								// latch. First throws when there is none.
								sensor = currentInterface.Sensors.Select((KeyValuePair<int, TTSensor> x) => x.Value).Where((TTSensor x) => x.Address.mNr == (short)latch).First();
								break;
							// An unhandled device type ends the whole read: the reader is closed
							// and null is returned, which skips pass 3, the motion-detector fixups
							// and the error aggregate.
							default:
								reader.Close();
								return null;
							}
							break;
						}
						// Function line in pass 2. Each case rebuilds the lookup key pass 1 used
						// and fetches the stored function.
						case "F":
						{
							currentInterface = null;
							currentOutput = null;
							currentButton = null;
							sensor = null;
							audioZone = null;
							audioSource = null;
							globals = null;
							writable = null;
							device = null;
							int functionType = int.Parse(fields[1]);
							int number = int.Parse(fields[2]);
							string functionName = fields[3];
							if (!functionName.Trim().Equals(""))
							{
								currentName = functionName;
							}
							switch (functionType)
							{
							case 21:
								writable = table.EnergyManagement;
								device = (TTDevice)writable;
								break;
							case 13:
								// Indexed directly by number, matching how pass 1 keyed dimmer
								// groups. A missing key throws KeyNotFoundException, which is
								// recorded.
								device = table.DimmerGroups[number];
								break;
							case 217:
								device = table.Rgbs[TTRGBDimmerBase.GenerateLookUpKey(byte.Parse(fields[4]), int.Parse(fields[2]))];
								break;
							case 220:
								device = table.TunableWhites[TTCDimmerBase.GenerateLookUpKey(byte.Parse(fields[4]), int.Parse(fields[2]))];
								break;
							case 40:
								// Rebuilds the key with channel 0 treated as 1 and the number
								// offset by 1000, as pass 1 stored it.
								device = table.MotorGroups[TTMotorGroup.GenerateLookUpKey((byte.Parse(fields[4]) == 0) ? ((byte)1) : byte.Parse(fields[4]), int.Parse(fields[2]) + 1000)];
								break;
							case 42:
								device = table.TunableWhiteGroups[TTTCDimmerGroup.GenerateLookUpKey(byte.Parse(fields[4]), int.Parse(fields[2]))];
								break;
							case 41:
								device = table.RgbGroups[TTRgbDimmerGroup.GenerateLookUpKey(byte.Parse(fields[4]), int.Parse(fields[2]))];
								break;
							case 10:
								device = table.Generalmoods[TTGeneralMood.GenerateLookUpKey(byte.Parse(fields[4]), int.Parse(fields[2]) & 0xFFFF)];
								break;
							case 27:
								device = table.AstroClocks[TTAstroClock.GenerateLookUpKey(byte.Parse(fields[4]), int.Parse(fields[2]))];
								break;
							case 25:
								// The number for this key comes from field 5, not field 2.
								device = table.ConstantLightControls[TTCLCFunction.GenerateLookUpKey(byte.Parse(fields[4]), int.Parse(fields[5]))];
								break;
							case 26:
								if (fields[6] == "sin")
								{
									device = table.DaylightCurves[TTDaylightSinusCurveFunction.GenerateLookUpKey(byte.Parse(fields[4]), int.Parse(fields[5]))];
								}
								break;
							case 19:
								device = table.VentFncs[TTFan.GenerateLookUpKey(byte.Parse(fields[4]), int.Parse(fields[2]))];
								break;
							case 22:
								device = table.FanCoilFncs[TTFanCoil.GenerateLookUpKey(byte.Parse(fields[4]), int.Parse(fields[2]))];
								break;
							case 15:
							{
								// Flags are looked up on central unit 255 and conditions (type 60)
								// on 254, matching the units used when they were built.
								TTDevice flagDevice = DoipTableEx.GetDevice<TTDevice>(table, new TTAdres(255, (byte)functionType, (short)number), false);
								device = flagDevice;
								if (flagDevice is INbtWritable)
								{
									writable = (INbtWritable)flagDevice;
								}
								break;
							}
							case 60:
							{
								TTDevice conditionDevice = DoipTableEx.GetDevice<TTDevice>(table, new TTAdres(254, (byte)functionType, (short)number), false);
								device = conditionDevice;
								if (conditionDevice is INbtWritable)
								{
									writable = (INbtWritable)conditionDevice;
								}
								break;
							}
							case 54:
								// Tries function code 54 first, then 59, then 62 on central unit
								// 1, and keeps the first device found.
								device = DoipTableEx.GetDevice<TTDevice>(table, new TTAdres(1, (byte)functionType, (short)number), false);
								if (device == null)
								{
									device = DoipTableEx.GetDevice<TTDevice>(table, new TTAdres(1, 59, (short)number), false);
								}
								if (device == null)
								{
									device = DoipTableEx.GetDevice<TTDevice>(table, new TTAdres(1, 62, (short)number), false);
								}
								break;
							default:
							{
								// Any other type is searched in its function list for address (1,
								// type, number). Devices that are INbtWritable also become the
								// writable context.
								TTAdres lookupAddress = new TTAdres(1, (byte)functionType, (short)number);
								TTDevice foundDevice = DoipTableEx.GetFunctionList<TTDevice>(table, (Functions)functionType, false).Where((KeyValuePair<int, TTDevice> x) => x.Value.Address.Equals(lookupAddress)).Select((KeyValuePair<int, TTDevice> x) => x.Value)
									.FirstOrDefault();
								device = foundDevice;
								if (foundDevice is INbtWritable)
								{
									writable = (INbtWritable)foundDevice;
								}
								break;
							}
							}
							break;
						}
						case "o":
							// An option line goes to the first context that is set, checked in
							// this order: sensor, audio zone, audio source, writable, device,
							// interface. With none set it throws.
							if (sensor != null)
							{
								switch (sensor.GetSensType())
								{
								case 1:
								case 12:
								case 105:
								{
									// Fields 1 and 2 are the heating and cooling control methods,
									// as Functions codes.
									Functions heatingMethod = (Functions)int.Parse(fields[1]);
									Functions coolingMethod = (Functions)int.Parse(fields[2]);
									// When the heating field holds Functions.Sensor, the cooling
									// method is used for heating as well.
									if (heatingMethod == Functions.Sensor)
									{
										sensor.HeatingControlMethode = coolingMethod;
									}
									else
									{
										sensor.HeatingControlMethode = heatingMethod;
									}
									sensor.CoolingControlMethode = coolingMethod;
									// For methods 56 and 57, all three outputs on that side are
									// reset to the same fixed set: function 1, load 0, action 40,
									// level 255, and a single zero opposite level.
									if (sensor.HeatingControlMethode == (Functions)56 || sensor.HeatingControlMethode == (Functions)57)
									{
										foreach (TTFncSet heatingOutput in new TTFncSet[] { sensor.HeatingOutput1, sensor.HeatingOutput2, sensor.HeatingOutput3 })
										{
											heatingOutput.mFnc = 1;
											heatingOutput.Load = 0;
											heatingOutput.Act = (Actions)40;
											heatingOutput.Lvl = 255;
											heatingOutput.OppositLvl = new byte[1];
										}
									}
									if (sensor.CoolingControlMethode == (Functions)56 || sensor.CoolingControlMethode == (Functions)57)
									{
										foreach (TTFncSet coolingOutput in new TTFncSet[] { sensor.CoolingOutput1, sensor.CoolingOutput2, sensor.CoolingOutput3 })
										{
											coolingOutput.mFnc = 1;
											coolingOutput.Load = 0;
											coolingOutput.Act = (Actions)40;
											coolingOutput.Lvl = 255;
											coolingOutput.OppositLvl = new byte[1];
										}
									}
									// Field 3 is the compensation byte. The maximum and minimum
									// temperatures in fields 4 and 5 are optional.
									sensor.SetCompensationByte((byte)int.Parse(fields[3]));
									if (fields.Length > 4)
									{
										sensor.SetSensMaxTemp(short.Parse(fields[4]));
									}
									if (fields.Length > 5)
									{
										sensor.SetSensMinTemp(short.Parse(fields[5]));
									}
									break;
								}
								case 7:
								case 11:
								case 102:
								case 107:
								{
									sensor.mSignalType = int.Parse(fields[1]);
									sensor.mDecimals = int.Parse(fields[2]);
									sensor.mUnit = fields[3];
									// Invariant culture means "0.5" parses the same way whatever
									// the system locale is.
									float minimum = float.Parse(fields[4], CultureInfo.InvariantCulture);
									float maximum = float.Parse(fields[5], CultureInfo.InvariantCulture);
									sensor.SetMinimumAndMaximum(minimum, maximum);
									break;
								}
								// Pulse-counter fields: pulses per unit, decimals, total and
								// real-time units, display flag, real-time units per total unit,
								// and time base.
								case 8:
								case 9:
								case 21:
								case 29:
									sensor.PulseCountPerTotalUnit = int.Parse(fields[1]);
									sensor.mDecimals = int.Parse(fields[2]);
									sensor.mUnit = fields[3];
									sensor.mRTUnit = fields[4];
									sensor.ShowOnDisplay = bool.Parse(fields[5]);
									sensor.RTUnitsPerTotalUnit = int.Parse(fields[6]);
									sensor.TimeBase = int.Parse(fields[7]);
									break;
								case 6:
									sensor.SystemNr = int.Parse(fields[1]);
									sensor.mExternalZoneNr = int.Parse(fields[2]);
									break;
								case 104:
									sensor.SystemNr = int.Parse(fields[1]);
									sensor.mExternalZoneNr = int.Parse(fields[2]);
									sensor.SpeedCount = int.Parse(fields[3]);
									sensor.ExternalAutoSpeed = bool.Parse(fields[4]);
									sensor.AllowHeating = bool.Parse(fields[5]);
									sensor.AllowCooling = bool.Parse(fields[6]);
									sensor.AllowVentilation = bool.Parse(fields[7]);
									sensor.AllowDry = bool.Parse(fields[8]);
									// The auto mode flag and the step size come together when the
									// line has more than nine fields. The stored byte is in
									// tenths: 5 gives 0.5.
									if (fields.Length > 9)
									{
										sensor.ExternalAutoMode = bool.Parse(fields[9]);
										sensor.StepSizeResolution = byte.Parse(fields[10]) / 10f;
									}
									break;
								case 101:
								case 106:
									// Field 1 is the external zone. The system number in field 11
									// is read only on lines that reach it, and the later fields
									// are nested by length.
									sensor.mExternalZoneNr = int.Parse(fields[1]);
									if (fields.Length > 11)
									{
										sensor.SystemNr = int.Parse(fields[11]);
									}
									if (fields.Length > 2)
									{
										sensor.SpeedCount = int.Parse(fields[2]);
										if (fields.Length > 3)
										{
											sensor.ExternalAutoSpeed = bool.Parse(fields[3]);
											sensor.AllowHeating = bool.Parse(fields[4]);
											sensor.AllowCooling = bool.Parse(fields[5]);
											sensor.AllowVentilation = bool.Parse(fields[6]);
											sensor.AllowDry = bool.Parse(fields[7]);
											if (fields.Length > 8)
											{
												sensor.ExternalAutoMode = bool.Parse(fields[8]);
												sensor.StepSizeResolution = byte.Parse(fields[9]) / 10f;
											}
											if (fields.Length > 10)
											{
												sensor.HasSwing = bool.Parse(fields[10]);
											}
										}
									}
									else
									{
										// A line with only the zone gets three speeds: "o;4" gives
										// zone 4 and SpeedCount 3.
										sensor.SpeedCount = 3;
									}
									break;
								}
							}
							else if (audioZone != null)
							{
								// Each zone input is read from the line in turn. Its layout
								// depends on whether fields 2 and 5 both parse as bools.
								int inputCount = audioZone.mInputs.Length;
								for (int input = 0; input < inputCount; input++)
								{
									bool ignored = false;
									bool threeFieldsPerInput = false;
									if (bool.TryParse(fields[2], out ignored) && bool.TryParse(fields[5], out ignored))
									{
										threeFieldsPerInput = true;
									}
									// Three fields per input: input i uses fields 1+3i to 3+3i.
									// Any blank one marks the input unused (-1, false, 0, false).
									// A parse error is discarded and leaves that input as it was.
									if (threeFieldsPerInput)
									{
										try
										{
											if (fields[1 + input * 3] == "" || fields[2 + input * 3] == "" || fields[3 + input * 3] == "")
											{
												audioZone.mInputs[input] = new TTAudZoneInput(-1, false, 0, false);
											}
											else
											{
												audioZone.mInputs[input] = new TTAudZoneInput(int.Parse(fields[1 + input * 3]), bool.Parse(fields[2 + input * 3]), int.Parse(fields[3 + input * 3]), true);
											}
										}
										catch (Exception)
										{
										}
										continue;
									}
									// Two fields per input: input 2 reads fields 5 and 6. An
									// unused input becomes (0, false, -1, false).
									int sourceLoad = int.Parse(fields[1 + input * 2]);
									bool used = bool.Parse(fields[2 + input * 2]);
									if (!used)
									{
										audioZone.mInputs[input] = new TTAudZoneInput(0, false, -1, false);
									}
									else
									{
										// Source loads above 256 keep only their low byte when the
										// interface's source start is below 256, matching the
										// masking applied to sources in pass 1.
										if (((AlbeNorInterface)currentInterface).AudSourceStart != -1 && ((AlbeNorInterface)currentInterface).AudSourceStart < 256 && sourceLoad > 256)
										{
											sourceLoad &= 0xFF;
										}
										audioZone.mInputs[input] = new TTAudZoneInput(sourceLoad, true, audioZone.Centrale, true);
									}
								}
							}
							else if (audioSource != null)
							{
								// Fields 1 to 10 name the ten presets, so the line must have at
								// least eleven fields.
								for (int preset = 0; preset < 10; preset++)
								{
									audioSource.SetPresetName(preset, fields[preset + 1]);
								}
							}
							else if (writable != null)
							{
								// Writable objects parse the whole raw line themselves, with
								// format version 3.
								writable.ProcesLineFromNbt(table, line, 3, false);
							}
							else if (device != null)
							{
								// Most branches test the exact runtime type. Motion detectors, fan
								// coils, astro clocks, option-serializable devices and screen
								// devices are matched with "is" and so include subclasses.
								// Option-serializable devices get the line with every "o;"
								// removed.
								if (device.GetType() == typeof(TTLocalMood))
								{
									TTLocalMood localMood = (TTLocalMood)device;
									// Fields 1 and 2 are room and icon. From field 3 on, up to ten
									// delays replace mDelay: "o;2;5;10;20" gives room 2, icon 5,
									// mDelay[0] = 10 and mDelay[1] = 20, and the rest stay 0.
									localMood.Room = int.Parse(fields[1]);
									localMood.Icon = int.Parse(fields[2]);
									if (fields.Length > 3)
									{
										localMood.mDelay = new int[10];
										for (int delay = 3; delay < fields.Length; delay++)
										{
											localMood.mDelay[delay - 3] = int.Parse(fields[delay]);
										}
									}
								}
								else if (device.GetType() == typeof(TTTimedFnc))
								{
									// With more than two fields, room and icon come first and the
									// delay is field 3: "o;2;5;30". Otherwise the delay is field
									// 1: "o;30".
									int delayIndex = 1;
									if (fields.Length > 2)
									{
										((TTTimedFnc)device).Room = int.Parse(fields[1]);
										((TTTimedFnc)device).Icon = int.Parse(fields[2]);
										delayIndex = 3;
									}
									((TTTimedFnc)device).mDelay = int.Parse(fields[delayIndex]);
								}
								else if (device is TTMotionDetector)
								{
									((TTMotionDetector)device).Delay = int.Parse(fields[1]);
								}
								else if (device.GetType() == typeof(TTProcesFnc))
								{
									TTProcesFnc procesFnc = (TTProcesFnc)device;
									procesFnc.SetSetting(0, int.Parse(fields[1]));
									procesFnc.SetSetting(1, int.Parse(fields[2]));
								}
								else if (device.GetType() == typeof(TTFanFnc))
								{
									TTFanFnc fanFnc = (TTFanFnc)device;
									fanFnc.mSetting = int.Parse(fields[1]);
									fanFnc.mDelay = int.Parse(fields[2]);
								}
								else if (device.GetType() == typeof(TTFan))
								{
									TTFan fan = (TTFan)device;
									// Fields 3 and 4 give the fan's control type and supported
									// speeds; fields 1 and 2 give room and icon.
									fan.VentilationControlType = (FanControlType)int.Parse(fields[3]);
									fan.SupportedFanSpeeds = (FanSupportedSpeeds)int.Parse(fields[4]);
									fan.Room = int.Parse(fields[1]);
									fan.Icon = int.Parse(fields[2]);
								}
								else if (device is TTFanCoil)
								{
									TTFanCoil fanCoil = (TTFanCoil)device;
									fanCoil.VentilationControlType = (FanControlType)int.Parse(fields[1]);
									fanCoil.SupportedFanSpeeds = (FanSupportedSpeeds)int.Parse(fields[2]);
									fanCoil.mSwitchOnDelay = int.Parse(fields[3]);
									fanCoil.mSwitchOffDelay = int.Parse(fields[4]);
									fanCoil.ValveProtection = bool.Parse(fields[5]);
									fanCoil.mAllowHeating = bool.Parse(fields[6]);
									fanCoil.mAllowCooling = bool.Parse(fields[7]);
									fanCoil.mAllowVentilation = bool.Parse(fields[8]);
									// The always-on flags are read only when the line has more
									// than ten fields. The heating flag parses leniently (a bad
									// value gives false), while the cooling flag throws on a bad
									// value.
									if (fields.Length > 10)
									{
										bool heatingAlwaysOn = false;
										bool.TryParse(fields[9], out heatingAlwaysOn);
										fanCoil.FanHeatingAlwaysOn = heatingAlwaysOn;
										fanCoil.FanCoolingAlwaysOn = bool.Parse(fields[10]);
									}
								}
								else if (device.GetType() == typeof(TTEmail))
								{
									TTEmail email = (TTEmail)device;
									email.Subject = fields[1].TrimEnd(' ');
									// Body text stores line breaks as '#'. Each one becomes CRLF.
									email.Body = fields[2].TrimEnd(' ').Replace("#", "\r\n");
									// Every non-blank field from 3 on is a recipient address.
									for (int recipient = 3; recipient < fields.Length; recipient++)
									{
										if (fields[recipient] != "")
										{
											email.EMailAdressen.Add(fields[recipient]);
										}
									}
								}
								else if (device.GetType() == typeof(TTMessage))
								{
									TTMessage message = (TTMessage)device;
									message.Line1 = fields[1].TrimEnd(' ');
									message.Line2 = fields[2].TrimEnd(' ');
									// Fields 3 up to the next-to-last are packed bus addresses of
									// displays, and the last field is the beep count.
									// "o;L1;L2;A;B;3" adds two displays and 3 beeps.
									for (int display = 3; display < fields.Length - 1; display++)
									{
										BusAdres displayBus = new BusAdres(int.Parse(fields[display]));
										// Displays on autobus 5 are skipped when no interface is
										// found; for other autobuses the interface is required.
										if (displayBus.Autobus != 5)
										{
											// mInterfaces is keyed by its current count, so the
											// displays get keys 0, 1, 2 in line order.
											InputInterface displayInterface = DoipTableEx.GetInterface<InputInterface>(table, displayBus);
											message.mInterfaces.Add(message.mInterfaces.Count, new LcdInfo(displayInterface.GetDisplayKey(), true));
										}
										else
										{
											InputInterface displayInterface = DoipTableEx.GetInterface<InputInterface>(table, displayBus);
											if (displayInterface != null)
											{
												message.mInterfaces.Add(message.mInterfaces.Count, new LcdInfo(displayInterface.GetDisplayKey(), true));
											}
										}
									}
									message.Beeps = int.Parse(fields[fields.Length - 1]);
								}
								else if (device.GetType() == typeof(TTAlarm))
								{
									TTAlarm alarm = (TTAlarm)device;
									alarm.Line1 = fields[1].TrimEnd(' ');
									alarm.Line2 = fields[2].TrimEnd(' ');
									for (int display = 3; display < fields.Length - 1; display++)
									{
										BusAdres displayBus = new BusAdres(int.Parse(fields[display]));
										if (displayBus.Autobus != 5)
										{
											InputInterface displayInterface = DoipTableEx.GetInterface<InputInterface>(table, displayBus);
											alarm.mInterfaces.Add(alarm.mInterfaces.Count, new LcdInfo(displayInterface.GetDisplayKey(), true));
										}
										else
										{
											InputInterface displayInterface = DoipTableEx.GetInterface<InputInterface>(table, displayBus);
											if (displayInterface != null)
											{
												alarm.mInterfaces.Add(alarm.mInterfaces.Count, new LcdInfo(displayInterface.GetDisplayKey(), true));
											}
										}
									}
									alarm.Beeps = int.Parse(fields[fields.Length - 1]);
								}
								else if (device is TTAstroClock)
								{
									TTAstroClock astroClock = (TTAstroClock)device;
									int eventIndex = 0;
									// Each field after the first is the offset for the next event
									// slot. The event kind and action already in that slot are
									// kept.
									foreach (string value in fields.Skip(1))
									{
										double offset = double.Parse(value);
										astroClock.EventAction[eventIndex] = new Tuple<TTAstroClock.Events, double, TTFncSet>(astroClock.EventAction[eventIndex].Item1, offset, astroClock.EventAction[eventIndex].Item3);
										eventIndex++;
									}
								}
								else if (device is INbtOptionsSerializable)
								{
									((INbtOptionsSerializable)device).DeserializeNbtOptions(table, line.Replace("o;", ""));
								}
								else if (device is TTScreenDevice)
								{
									// Screen devices take room and icon from fields 1 and 2.
									TTScreenDevice screenDevice = (TTScreenDevice)device;
									screenDevice.Room = int.Parse(fields[1]);
									screenDevice.Icon = int.Parse(fields[2]);
								}
							}
							else if (currentInterface != null)
							{
								if (Interface.GetIOType(currentInterface.GetKind()) == Interface.INPUT)
								{
									InputInterface inputInterface = (InputInterface)currentInterface;
									// Input interfaces parse the raw line themselves. The flag
									// from pass 1 tells them whether audio zone loads were masked.
									if (inputInterface is INbtOptionsSerializable)
									{
										((INbtOptionsSerializable)inputInterface).DeserializeNbtOptions(table, line);
									}
									else
									{
										inputInterface.ProcesLineFromNbt(table, line, 3, changedAudioZoneLoad);
									}
								}
								else if ((int)currentInterface.Kind == 250)
								{
									OutputInterface outputInterface = (OutputInterface)currentInterface;
									// Bit 0 of field 1 turns on dimmers 0 to 3 and bit 4 turns on
									// dimmers 4 to 7: 17 (0x11) gives 0xFF, so all eight dimmers
									// get the option.
									int optionBits = int.Parse(fields[1]);
									int option = 0;
									if ((optionBits & 1) != 0)
									{
										option |= 0xF;
									}
									if ((optionBits & 0x10) != 0)
									{
										option |= 0xF0;
									}
									outputInterface.Option = option;
									for (int dimmer = 0; dimmer < 8; dimmer++)
									{
										outputInterface.mDimmers[dimmer].Option = (option & (1 << dimmer)) != 0;
									}
									// Bus address of the next module on the same autobus: 1/2/10
									// gives 1/2/11.
									BusAdres nextBusAddress = new BusAdres(currentInterface.BusAddress.CentralUnit, currentInterface.BusAddress.Autobus, currentInterface.BusAddress.AutobusAddress + 1);
									// With all eight options on, an extra kind-249 output
									// interface is added at the next bus address, with its own
									// latches and code-105 function address.
									if (option == 255)
									{
										int[] nextOLatch = table.GetNextOLatch(249, currentInterface.BusAddress.CentralUnit);
										OutputInterface extraInterface = new OutputInterface(currentInterface.Name, 249, nextBusAddress, nextOLatch[0], nextOLatch[1], nextOLatch[2], nextOLatch[3]);
										short nextFunctionAdress = table.GetNextFunctionAdresses(105, currentInterface.BusAddress.CentralUnit, 1, true, 1)[0];
										extraInterface.Address = new TTAdres(currentInterface.BusAddress.CentralUnit, 105, nextFunctionAdress);
										table.OutputInterfaces.Add(extraInterface.GetHashCode(), extraInterface);
									}
								}
							}
							else
							{
								throw new Exception("Could not parse option line due to missing parent interface,device or function");
							}
							break;
						// A voice name goes to a screen device first, and otherwise to the current
						// output.
						case "v":
							if (device != null && device is TTScreenDevice)
							{
								((TTScreenDevice)device).VoiceFriendlyName = fields[1];
							}
							else if (currentOutput != null)
							{
								currentOutput.VoiceFriendlyName = fields[1];
							}
							break;
						case "-":
							// Only multi-speed fans take function-set lines in this pass. They
							// fill FunctionSetList keyed by field 1, which pass 3 reads to find
							// the fan's owner interface.
							if (device is TTMultiSpeedFanBase)
							{
								TTFncSet fanFunctionSet = ReadTTFncSet(fields, GetParentDevice(currentOutput, currentButton, sensor, audioZone, audioSource, device), Views.Freetopology, table, true);
								TTMultiSpeedFanBase multiSpeedFan = (TTMultiSpeedFanBase)device;
								int fanKey = int.Parse(fields[1]);
								multiSpeedFan.FunctionSetList.Add(fanKey, fanFunctionSet);
							}
							break;
						}
					}
					catch (Exception ex2)
					{
						// Same reporting as pass 1, except that the log entry is written before
						// the error is added.
						string message = string.Format("Failed to parse line {0} for '{3}' in pass 2 with parser version 3. {1}. {2}", lineNumber, line, ex2.Message, currentName);
						_relayLogStream.OnNext(new LogEntry(Origin.View, "ReadFile", GetType().Name, message, ex2.StackTrace, LogLevel.Error));
						errors.Add(new NbtParserException("local.ini", lineNumber, line, false, message, ex2));
					}
				}
				// Pass 3 reopens the file. It clears the context and the saved interface options
				// but does not reset globals.
				reader.Close();
				lineNumber = 0;
				currentInterface = null;
				currentOutput = null;
				currentButton = null;
				sensor = null;
				audioZone = null;
				audioSource = null;
				writable = null;
				device = null;
				interfaceOptions = null;
				reader = GetLocalStreamReader(table, ref lineNumber);
				// The null check lets this pass be skipped when the reader helper returns no
				// reader.
				while (reader != null && !reader.EndOfStream)
				{
					line = reader.ReadLine();
					lineNumber++;
					fields = line.Split(';');
					try
					{
						switch (fields[0])
						{
						// Marks that the following "-" lines belong to the global services.
						case "G":
							globals = new TTGlobalVar();
							break;
						case "I":
						{
							// Every interface, device and function line clears globals, so service
							// function sets must come right after the G line.
							globals = null;
							currentOutput = null;
							currentButton = null;
							sensor = null;
							audioZone = null;
							audioSource = null;
							device = null;
							writable = null;
							int interfaceType = int.Parse(fields[1]);
							string interfaceName = fields[2];
							if (interfaceType == 8)
							{
								interfaceType = 127;
							}
							else if (interfaceType == 64)
							{
								interfaceType = 67;
							}
							else if (interfaceType == 264)
							{
								interfaceType = 66;
							}
							else if (interfaceType == 56 && interfaceName.Contains("16"))
							{
								interfaceType = 64;
							}
							currentName = interfaceName;
							byte centralUnit = byte.Parse(fields[3]);
							int autobus = int.Parse(fields[4]);
							int autobusAddress = int.Parse(fields[5]);
							BusAdres busAddress = new BusAdres(centralUnit, autobus, autobusAddress);
							if (Interface.GetIOType(interfaceType) == Interface.INPUT)
							{
								currentInterface = table.InputInterfaces.Values.First((InputInterface x) => x.BusAddress.Equals(busAddress));
							}
							else if (Interface.GetIOType(interfaceType) == Interface.OUTPUT)
							{
								currentInterface = table.OutputInterfaces.Values.First((OutputInterface x) => x.BusAddress.Equals(busAddress));
							}
							break;
						}
						// Same lookups as pass 2. This is where the objects become parents for the
						// "-" lines that follow.
						case "+":
						{
							if (currentInterface == null)
							{
								throw new Exception("Could not parse device line due to missing parent interface,device or function");
							}
							globals = null;
							device = null;
							writable = null;
							currentButton = null;
							sensor = null;
							audioZone = null;
							audioSource = null;
							currentOutput = null;
							index = int.Parse(fields[1]);
							int deviceType = int.Parse(fields[2]);
							string deviceName = fields[4];
							if (deviceType == 8)
							{
								deviceType = 127;
							}
							else if (deviceType == 64)
							{
								deviceType = 67;
							}
							else if (deviceType == 264)
							{
								deviceType = 66;
							}
							else if (deviceType == 56 && deviceName.Contains("16"))
							{
								deviceType = 64;
							}
							int latch = int.Parse(fields[3]);
							if (!deviceName.Trim().Equals(""))
							{
								currentName = currentName + " | " + deviceName;
							}
							switch (deviceType)
							{
							case 16:
							case 18:
							case 30:
							case 51:
							case 61:
							case 129:
							case 215:
								break;
							case 103:
								writable = currentInterface.mMotors[index];
								currentOutput = currentInterface.mMotors[index];
								break;
							case 1:
								currentOutput = currentInterface.mRelays[index];
								break;
							case 2:
								currentOutput = currentInterface.mDimmers[index];
								break;
							case 52:
								// Card readers always use access control 0 in this pass, whatever
								// the index.
								if (currentInterface is CardInputInterface)
								{
									currentButton = currentInterface.mAccesssControls[0];
								}
								else
								{
									currentButton = ((InputInterface)currentInterface).GetButtonAtIndex(index);
								}
								break;
							case 31:
								if (currentInterface is AlbeNorInterface && ((AlbeNorInterface)currentInterface).AudZoneStart != -1 && ((AlbeNorInterface)currentInterface).AudZoneStart < 256 && latch > 256)
								{
									latch &= 0xFF;
								}
								audioZone = DoipTableEx.GetFunctionList<TTAudioZone>(table, Functions.Audio_Global_Source, false).Where((KeyValuePair<int, TTAudioZone> x) => x.Key == TTAudioZone.GenerateLookUpKey(currentInterface.BusAddress.CentralUnit, latch)).Select((KeyValuePair<int, TTAudioZone> x) => x.Value).FirstOrDefault();
								break;
							case 119:
								if (((AlbeNorInterface)currentInterface).AudSourceStart != -1 && ((AlbeNorInterface)currentInterface).AudSourceStart < 256 && latch > 256)
								{
									latch &= 0xFF;
								}
								audioSource = DoipTableEx.GetFunctionList<TTAudioSource>(table, Functions.Audio_Global_Output_Input, false).Where((KeyValuePair<int, TTAudioSource> x) => x.Key == TTAudioSource.GenerateLookUpKey(currentInterface.BusAddress.CentralUnit, latch)).Select((KeyValuePair<int, TTAudioSource> x) => x.Value).FirstOrDefault();
								break;
							case 20:
								sensor = currentInterface.Sensors.Select((KeyValuePair<int, TTSensor> x) => x.Value).Where((TTSensor x) => x.Address.mNr == (short)latch).First();
								break;
							// An unhandled device type closes the reader and makes the whole read
							// return null, as in pass 2.
							default:
								reader.Close();
								return null;
							}
							break;
						}
						// Function line in pass 3. Each case resolves the same keys as pass 2, and
						// some cases also move objects between collections.
						case "F":
						{
							globals = null;
							currentInterface = null;
							currentOutput = null;
							currentButton = null;
							sensor = null;
							audioZone = null;
							audioSource = null;
							writable = null;
							device = null;
							int functionType = int.Parse(fields[1]);
							int key = int.Parse(fields[2]);
							string functionName = fields[3];
							if (!functionName.Trim().Equals(""))
							{
								currentName = functionName;
							}
							switch (functionType)
							{
							case 21:
								writable = table.EnergyManagement;
								device = (TTDevice)writable;
								break;
							case 8:
							{
								// Local moods are found by their address (1, 8, number).
								TTAdres moodAddress = new TTAdres(1, 8, (short)key);
								device = DoipTableEx.GetDevice<TTDevice>(table, moodAddress, false);
								break;
							}
							case 19:
							{
								device = table.VentFncs[TTFan.GenerateLookUpKey(byte.Parse(fields[4]), int.Parse(fields[2]))];
								TTFan fan = (TTFan)device;
								// A fan whose first function set drives a relay on an output
								// interface of kind 203 is moved into that interface's fan list
								// and removed from VentFncs. FunctionSetList was filled by the "-"
								// lines in pass 2.
								if (fan.FunctionSetList.Values.Count > 0)
								{
									TTFncSet firstSet = fan.FunctionSetList.Values[0];
									OutputInterface relayInterface = be.cyladex.nbtfile.old.Extensions.DoipTableEx.GetInterfaceFromRelay(table, firstSet.Load, firstSet.Centrale);
									if (relayInterface != null && (int)relayInterface.Kind == 203)
									{
										// mFans is keyed by its current count, so fans get keys 0,
										// 1, 2 in file order.
										relayInterface.mFans.Add(relayInterface.mFans.Count, fan);
										table.VentFncs.Remove(device.GetHashCode());
									}
								}
								break;
							}
							case 25:
								device = table.ConstantLightControls[TTCLCFunction.GenerateLookUpKey(byte.Parse(fields[4]), int.Parse(fields[5]))];
								break;
							case 26:
								if (fields[6] == "sin")
								{
									device = table.DaylightCurves[TTDaylightSinusCurveFunction.GenerateLookUpKey(byte.Parse(fields[4]), int.Parse(fields[5]))];
								}
								break;
							case 22:
								device = table.FanCoilFncs[TTFanCoil.GenerateLookUpKey(byte.Parse(fields[4]), int.Parse(fields[2]))];
								break;
							case 217:
								device = table.Rgbs[TTRGBDimmerBase.GenerateLookUpKey(byte.Parse(fields[4]), int.Parse(fields[2]))];
								break;
							case 220:
								device = table.TunableWhites[TTCDimmerBase.GenerateLookUpKey(byte.Parse(fields[4]), int.Parse(fields[2]))];
								break;
							case 40:
								device = table.MotorGroups[TTMotorGroup.GenerateLookUpKey((byte.Parse(fields[4]) == 0) ? ((byte)1) : byte.Parse(fields[4]), int.Parse(fields[2]) + 1000)];
								break;
							case 41:
								device = table.RgbGroups[TTRgbDimmerGroup.GenerateLookUpKey(byte.Parse(fields[4]), int.Parse(fields[2]))];
								break;
							case 10:
								device = table.Generalmoods[TTGeneralMood.GenerateLookUpKey(byte.Parse(fields[4]), int.Parse(fields[2]) & 0xFFFF)];
								break;
							case 42:
								device = table.TunableWhiteGroups[TTTCDimmerGroup.GenerateLookUpKey(byte.Parse(fields[4]), int.Parse(fields[2]))];
								break;
							case 27:
								device = table.AstroClocks[TTAstroClock.GenerateLookUpKey(byte.Parse(fields[4]), int.Parse(fields[2]))];
								break;
							case 15:
							{
								TTDevice flagDevice = DoipTableEx.GetDevice<TTDevice>(table, new TTAdres(255, (byte)functionType, (short)key), false);
								device = flagDevice;
								if (flagDevice is INbtWritable)
								{
									writable = (INbtWritable)flagDevice;
								}
								break;
							}
							case 60:
							{
								TTDevice conditionDevice = DoipTableEx.GetDevice<TTDevice>(table, new TTAdres(254, (byte)functionType, (short)key), false);
								device = conditionDevice;
								if (conditionDevice is INbtWritable)
								{
									writable = (INbtWritable)conditionDevice;
								}
								break;
							}
							case 54:
								device = DoipTableEx.GetDevice<TTDevice>(table, new TTAdres(1, (byte)functionType, (short)key), false);
								if (device == null)
								{
									device = DoipTableEx.GetDevice<TTDevice>(table, new TTAdres(1, 59, (short)key), false);
								}
								if (device == null)
								{
									device = DoipTableEx.GetDevice<TTDevice>(table, new TTAdres(1, 62, (short)key), false);
								}
								break;
							case 12:
								// Motion detectors are matched by load among the LightSensor
								// function list; FirstOrDefault leaves device null when none
								// matches.
								device = DoipTableEx.GetFunctionList<TTMotionDetector>(table, Functions.LightSensor, false).Select((KeyValuePair<int, TTMotionDetector> x) => x.Value).FirstOrDefault((TTMotionDetector x) => x.Load == (short)key);
								break;
							default:
							{
								TTAdres lookupAddress = new TTAdres(1, (byte)functionType, (short)key);
								TTDevice foundDevice = DoipTableEx.GetFunctionList<TTDevice>(table, (Functions)functionType, false).Where((KeyValuePair<int, TTDevice> x) => x.Value.Address.Equals(lookupAddress)).Select((KeyValuePair<int, TTDevice> x) => x.Value)
									.FirstOrDefault();
								device = foundDevice;
								if (foundDevice is INbtWritable)
								{
									writable = (INbtWritable)foundDevice;
								}
								break;
							}
							}
							break;
						}
						// Option lines here only keep an interface's fields for the motion-button
						// handling below, where field 6 is read as a bool, and pass their fields
						// to conditions.
						case "o":
							if (currentInterface != null)
							{
								interfaceOptions = fields;
							}
							if (device != null && device.GetType() == typeof(TTCondition))
							{
								((TTCondition)device).SetOptions(fields);
							}
							break;
						case "-":
						{
							// Set only by a G line that is not yet followed by an interface or
							// function line. Key "s" sets the no-action service output and any
							// other key the start-up service output.
							if (globals != null)
							{
								// A placeholder local mood with the Local view is used as the
								// parent, because a service is not a device.
								TTFncSet serviceOutput = ReadTTFncSet(fields, new TTLocalMood("dummy", 1, 1, 8), Views.Local, table, true);
								if (fields[1].Equals("s"))
								{
									((TTNoActionService)table.SystemServices[TTAdresses.ActionTimerService.GetHashCode()]).Output = serviceOutput;
								}
								else
								{
									((TTStartUpService)table.SystemServices[TTAdresses.StartUpService.GetHashCode()]).Output = serviceOutput;
								}
								break;
							}
							// Sensor function sets are keyed by field 1: "h" heating, "c" cooling,
							// "1" to "3" heating slots, "4" to "6" cooling slots, and "f" the
							// preset.
							if (sensor != null)
							{
								TTFncSet sensorOutput = ReadFunctionSet(index, true);
								if (fields[1] == "h")
								{
									// A set with function 2 always goes to slot 2. Other sets take
									// the first slot whose output has no device yet; if all three
									// are taken, the set is dropped.
									if (sensorOutput.mFnc == 2)
									{
										sensor.HeatingOutput2 = sensorOutput;
									}
									else if (!sensor.HeatingOutput1.HasDevice())
									{
										// A set with function 22 in the first heating slot
										// switches the heating control method to FCU.
										if (sensorOutput.mFnc == 22)
										{
											sensor.HeatingControlMethode = Functions.FCU;
										}
										sensor.HeatingOutput1 = sensorOutput;
									}
									else if (!sensor.HeatingOutput2.HasDevice())
									{
										sensor.HeatingOutput2 = sensorOutput;
									}
									else if (!sensor.HeatingOutput3.HasDevice())
									{
										sensor.HeatingOutput3 = sensorOutput;
									}
								}
								else if (fields[1] == "c")
								{
									if (sensorOutput.mFnc == 2)
									{
										sensor.CoolingOutput2 = sensorOutput;
									}
									else if (!sensor.CoolingOutput1.HasDevice())
									{
										if (sensorOutput.mFnc == 22)
										{
											sensor.HeatingControlMethode = Functions.FCU;
										}
										sensor.CoolingOutput1 = sensorOutput;
									}
									else if (!sensor.CoolingOutput2.HasDevice())
									{
										sensor.CoolingOutput2 = sensorOutput;
									}
									else if (!sensor.CoolingOutput3.HasDevice())
									{
										sensor.CoolingOutput3 = sensorOutput;
									}
								}
								else if (fields[1] == "1")
								{
									// Numbered keys name the slot directly and read the set again
									// for it, overwriting whatever is there.
									sensor.HeatingOutput1 = ReadFunctionSet(index, true);
								}
								else if (fields[1] == "2")
								{
									sensor.HeatingOutput2 = ReadFunctionSet(index, true);
								}
								else if (fields[1] == "3")
								{
									sensor.HeatingOutput3 = ReadFunctionSet(index, true);
								}
								else if (fields[1] == "4")
								{
									sensor.CoolingOutput1 = ReadFunctionSet(index, true);
								}
								else if (fields[1] == "5")
								{
									sensor.CoolingOutput2 = ReadFunctionSet(index, true);
								}
								else if (fields[1] == "6")
								{
									sensor.CoolingOutput3 = ReadFunctionSet(index, true);
								}
								else if (fields[1] == "f")
								{
									sensor.PresetOutput1 = ReadFunctionSet(index, true);
								}
								break;
							}
							if (currentButton != null)
							{
								TTFncSet buttonSet = ReadFunctionSet(index, true);
								// The key is stored on the set as NbtType. Motion buttons use it
								// below to replace their earlier set of the same kind.
								buttonSet.NbtType = fields[1];
								if (fields[1].Equals("k"))
								{
									MotionDetectorButton motionButton = currentButton as MotionDetectorButton;
									if (motionButton != null)
									{
										// Field 6 of the saved interface option line decides the
										// mode. When false, the set's target is a motion detector
										// that becomes the interface's own detector in slot 0.
										if (!bool.Parse(interfaceOptions[6]))
										{
											// The set's load becomes the interface's MotionStart.
											currentInterface.MotionStart = buttonSet.Load;
											TTMotionDetector detector = DoipTableEx.GetDevice<TTMotionDetector>(table, buttonSet.GetSourceAdres(), false);
											bool deferred = false;
											if (detector == null)
											{
												// When no detector is found at the set's address, a
												// copy of the set on central unit 1 is tried. A
												// detector found there whose name contains the
												// interface name is removed from the table now and
												// queued, so its central unit is set again after all
												// passes.
												TTFncSet centralOneSet = buttonSet.Clone();
												centralOneSet.Centrale = 1;
												detector = DoipTableEx.GetDevice<TTMotionDetector>(table, centralOneSet.GetSourceAdres(), false);
												if (detector != null && detector.Name.Contains(currentInterface.Name))
												{
													deferred = true;
													table.MotionDetectors.Remove(detector.GetHashCode());
													motionDetectorFixups.Add(new Tuple<Interface, TTMotionDetector, TTFncSet>(currentInterface, detector, buttonSet));
												}
											}
											// The detector leaves the table's list in both cases,
											// because the interface now owns it.
											if (!deferred)
											{
												table.MotionDetectors.Remove(detector.GetHashCode());
											}
											// A detector on another central unit is moved to the
											// interface's unit. Every function set in the table
											// that pointed at its old address follows it, so
											// references stay valid.
											if (detector.Centrale != currentInterface.BusAddress.CentralUnit)
											{
												int oldAddressHash = detector.Address.GetHashCode();
												detector.Centrale = currentInterface.BusAddress.CentralUnit;
												buttonSet.Centrale = currentInterface.BusAddress.CentralUnit;
												foreach (TTDevice otherDevice in DoipTableEx.GetDevices<TTDevice>(table))
												{
													foreach (TTFncSet functionSet in otherDevice.GetAllFunctionSets())
													{
														if (oldAddressHash == functionSet.GetSourceAdres().GetHashCode())
														{
															functionSet.Centrale = detector.Centrale;
														}
													}
												}
											}
											currentInterface.mMotionDetectors.Add(0, detector);
										}
										else
										{
											// When field 6 is true, the interface's first light
											// sensor, if any, is added to the detector's
											// light-condition opposite addresses.
											TTSensor lightSensor = currentInterface.Sensors.Values.Where((TTSensor x) => x.IsLightSensor()).FirstOrDefault();
											if (lightSensor != null)
											{
												DoipTableEx.GetDevice<TTMotionDetector>(table, buttonSet.GetSourceAdres(), false).LightCondition.AddToOppositeAddresList(lightSensor.Address);
											}
										}
										// Motion-button sets always use the On action, and replace
										// any earlier "k" set on the button.
										buttonSet.Act = Actions.On;
										motionButton.MotionDetectors.RemoveAll((TTFncSet x) => x.NbtType == "k");
										motionButton.MotionDetectors.Add(buttonSet);
									}
									else
									{
										// On ordinary buttons, "k" is just the short-press set.
										currentButton.SetSFncSet(buttonSet);
									}
								}
								else if (fields[1].Equals("s"))
								{
									MotionDetectorButton motionButton = currentButton as MotionDetectorButton;
									if (motionButton != null)
									{
										if (!bool.Parse(interfaceOptions[6]))
										{
											// "s" sets on motion buttons are renamed "close1" and
											// own the detector in interface slot 1.
											buttonSet.NbtType = "close1";
											TTMotionDetector detector = DoipTableEx.GetDevice<TTMotionDetector>(table, buttonSet.GetSourceAdres(), false);
											TTAdres detectorAddress;
											// When no detector is found and the set is on a
											// central unit above 1, the first detector with the
											// same load is used and moved to that unit. Every set
											// that pointed at its old address is updated to match.
											if (detector == null && buttonSet.Centrale > 1)
											{
												detector = table.MotionDetectors.Values.FirstOrDefault((TTMotionDetector x) => x.Load == buttonSet.Load);
												detectorAddress = (TTAdres)detector.Address.Clone();
												if (detector != null)
												{
													int oldAddressHash = detector.Address.GetHashCode();
													detector.Centrale = buttonSet.Centrale;
													foreach (TTDevice otherDevice in DoipTableEx.GetDevices<TTDevice>(table))
													{
														foreach (TTFncSet functionSet in otherDevice.GetAllFunctionSets())
														{
															if (oldAddressHash == functionSet.GetSourceAdres().GetHashCode())
															{
																functionSet.Centrale = detector.Centrale;
															}
														}
													}
												}
											}
											else
											{
												detectorAddress = (TTAdres)detector.Address.Clone();
											}
											// The detector is removed from the table by its
											// address hash, taken before any move.
											table.MotionDetectors.Remove(detectorAddress.GetHashCode());
											currentInterface.mMotionDetectors.Add(1, detector);
										}
										else
										{
											TTSensor lightSensor = currentInterface.Sensors.Values.Where((TTSensor x) => x.IsLightSensor()).FirstOrDefault();
											if (lightSensor != null)
											{
												DoipTableEx.GetDevice<TTMotionDetector>(table, buttonSet.GetSourceAdres(), false).LightCondition.AddToOppositeAddresList(lightSensor.Address);
											}
										}
										motionButton.MotionDetectors.RemoveAll((TTFncSet x) => x.NbtType == "close1");
										motionButton.MotionDetectors.Add(buttonSet);
									}
									else
									{
										currentButton.SetSFncSet(buttonSet);
									}
								}
								else if (fields[1].Equals("e"))
								{
									// "e" is the extra short-press set and "f" the extra
									// long-press set. Any other key is the long-press set.
									currentButton.ExtraShort = buttonSet;
								}
								else if (fields[1].Equals("f"))
								{
									currentButton.ExtraLong = buttonSet;
								}
								else
								{
									currentButton.SetLFncSet(buttonSet);
								}
								break;
							}
							// Motors take only the sun, wind and two limit-switch sets, read with
							// view 1. Other keys and other output types are ignored.
							if (currentOutput != null)
							{
								TTMotor motor = currentOutput as TTMotor;
								if (motor != null)
								{
									if (fields[1] == "s")
									{
										motor.FunctionSetSun = ReadFunctionSet(1, true);
									}
									else if (fields[1] == "w")
									{
										motor.FunctionSetWind = ReadFunctionSet(1, true);
									}
									else if (fields[1] == "z")
									{
										motor.LimitSwitchZero = ReadFunctionSet(1, true);
									}
									else if (fields[1] == "h")
									{
										motor.LimitSwitchHundred = ReadFunctionSet(1, true);
									}
								}
								break;
							}
							// Function sets with no parent at all fail the line.
							if (device == null)
							{
								throw new Exception("Unknow parent device to parse functionset");
							}
							// Most branches below test the exact runtime type, so subclasses of
							// these types end up in the NotSupportedException at the bottom unless
							// an "is" branch matches them.
							Type deviceClass = device.GetType();
							if (deviceClass == typeof(TTDimGroup))
							{
								// "f" adds one dimmer set. "d" with "13" copies every set of the
								// dimmer group numbered by field 4. The non-short-circuit & means
								// field 2 is read even on "f" lines.
								if (fields[1].Equals("f"))
								{
									TTFncSet dimmerSet = ReadFunctionSet(index, true);
									((TTDimGroup)device).Dimmers.Add(dimmerSet);
								}
								if (fields[1].Equals("d") & fields[2].Equals("13"))
								{
									int groupKey = int.Parse(fields[4]);
									TTDimGroup linkedGroup = table.DimmerGroups[groupKey];
									((TTDimGroup)device).Dimmers.AddRange(linkedGroup.GetAllFunctionSets());
								}
							}
							else if (deviceClass == typeof(TTMotorFnc))
							{
								TTMotorFnc motorFnc = device as TTMotorFnc;
								if (fields[1] == "s")
								{
									motorFnc.FunctionSetSun = ReadFunctionSet(1, true);
								}
								else if (fields[1] == "w")
								{
									motorFnc.FunctionSetWind = ReadFunctionSet(1, true);
								}
								else if (fields[1] == "z")
								{
									motorFnc.LimitSwitchZero = ReadFunctionSet(1, true);
								}
								else if (fields[1] == "h")
								{
									motorFnc.LimitSwitchHundred = ReadFunctionSet(1, true);
								}
								else
								{
									// Keys 1 to 3 fill FunctionSet1 to FunctionSet3 with view 0. A
									// non-numeric key other than s, w, z and h fails the line.
									TTFncSet motorSet = ReadFunctionSet(0, true);
									if (int.Parse(fields[1]) == 1)
									{
										motorFnc.FunctionSet1 = motorSet;
									}
									else if (int.Parse(fields[1]) == 2)
									{
										motorFnc.FunctionSet2 = motorSet;
									}
									else if (int.Parse(fields[1]) == 3)
									{
										motorFnc.FunctionSet3 = motorSet;
									}
								}
							}
							else if (deviceClass == typeof(TTLocalMood))
							{
								// "d;13" lines name another dimmer group and are ignored here.
								// Other sets fill the first of ten slots whose function is 0; with
								// all ten used the set is dropped.
								if (!(fields[1].Equals("d") && fields[2].Equals("13")))
								{
									TTFncSet moodSet = ReadFunctionSet(index, true);
									TTLocalMood localMood = (TTLocalMood)device;
									for (int slot = 0; slot < 10; slot++)
									{
										if (localMood.mOutput[slot].mFnc == 0)
										{
											localMood.mOutput[slot] = moodSet;
											break;
										}
									}
								}
							}
							else if (deviceClass == typeof(TTGeneralMood))
							{
								TTFncSet moodSet = ReadFunctionSet(index, true);
								TTGeneralMood generalMood = (TTGeneralMood)device;
								// Relay sets (key "r" or function 1) and dimmer sets (key "d" or
								// function 2) go to their own lists. Anything else takes the first
								// of ten empty extended slots. NbtType is set to match the list
								// used.
								if (fields[1].Equals("r") || moodSet.mFnc == 1)
								{
									moodSet.NbtType = "r";
									generalMood.RelayFunctionSets.Add(moodSet);
								}
								else if (fields[1].Equals("d") || moodSet.mFnc == 2)
								{
									moodSet.NbtType = "d";
									generalMood.DimmerFunctionSets.Add(moodSet);
								}
								else
								{
									for (int slot = 0; slot < 10; slot++)
									{
										if (generalMood.Extfncs[slot].mFnc == 0)
										{
											moodSet.NbtType = "e";
											generalMood.Extfncs[slot] = moodSet;
											break;
										}
									}
								}
							}
							else if (deviceClass == typeof(TTRGBDimmer))
							{
								TTFncSet colourSet = ReadFunctionSet(index, true);
								TTRGBDimmer rgbDimmer = (TTRGBDimmer)device;
								// "r" is red and "g" green; any other key becomes blue.
								if (fields[1].Equals("r"))
								{
									rgbDimmer.Rood = colourSet;
								}
								else if (fields[1].Equals("g"))
								{
									rgbDimmer.Groen = colourSet;
								}
								else
								{
									rgbDimmer.Blauw = colourSet;
								}
							}
							else if (deviceClass == typeof(TTDaliRGBDimmer))
							{
								TTFncSet daliDimmer = ReadFunctionSet(index, true);
								((TTDaliRGBDimmer)device).DaliDimmer = daliDimmer;
							}
							else if (deviceClass == typeof(TTDaliTcDimmer))
							{
								TTFncSet daliDimmer = ReadFunctionSet(index, true);
								((TTDaliTcDimmer)device).DaliDimmer = daliDimmer;
							}
							else if (deviceClass == typeof(TTCLCFunction))
							{
								TTCLCFunction clcFunction = device as TTCLCFunction;
								if (fields[1].Equals("l"))
								{
									// The light sensor is read with view 3, and the three areas
									// with view 1. These sets are read with false for the
									// sensor-line argument.
									clcFunction.LightSensor = ReadFunctionSet(3, false);
								}
								else if (fields[1].Equals("a"))
								{
									clcFunction.LightSourceArea1 = ReadFunctionSet(1, false);
								}
								else if (fields[1].Equals("b"))
								{
									clcFunction.LightSourceArea2 = ReadFunctionSet(1, false);
								}
								else if (fields[1].Equals("c"))
								{
									clcFunction.LightSourceArea3 = ReadFunctionSet(1, false);
								}
							}
							else if (deviceClass == typeof(TTDaylightSinusCurveFunction))
							{
								TTDaylightSinusCurveFunction curveFunction = device as TTDaylightSinusCurveFunction;
								if (fields[1].Equals("t"))
								{
									// These group members are built straight from fields 2, 4 and
									// 3 instead of through ReadTTFncSet.
									TTFncSet tunableWhiteSet = new TTFncSet(byte.Parse(fields[2]), short.Parse(fields[4]), byte.Parse(fields[3]))
									{
										NbtType = "t"
									};
									curveFunction.TunableWhiteFunctions.Add(tunableWhiteSet);
								}
							}
							else if (deviceClass == typeof(TTMotorGroup))
							{
								TTMotorGroup motorGroup = device as TTMotorGroup;
								if (fields[1] == "m")
								{
									// The member set is forced to function 6. The group stores the
									// motor device found at its address, not the set.
									TTFncSet motorSet = new TTFncSet(byte.Parse(fields[2]), short.Parse(fields[4]), byte.Parse(fields[3]))
									{
										mFnc = 6,
										NbtType = "m"
									};
									motorGroup.Motors.Add(DoipTableEx.GetDevice<TTMotorBase>(table, motorSet.GetSourceAdres(), false));
								}
							}
							else if (deviceClass == typeof(TTTCDimmerGroup))
							{
								TTTCDimmerGroup tcDimmerGroup = device as TTTCDimmerGroup;
								if (fields[1] == "t")
								{
									TTFncSet tcDimmerSet = new TTFncSet(byte.Parse(fields[2]), short.Parse(fields[4]), byte.Parse(fields[3]))
									{
										NbtType = "t"
									};
									tcDimmerGroup.TcDimmers.Add(DoipTableEx.GetDevice<TTCDimmerBase>(table, tcDimmerSet.GetSourceAdres(), false));
								}
							}
							else if (deviceClass == typeof(TTRgbDimmerGroup))
							{
								TTRgbDimmerGroup rgbDimmerGroup = device as TTRgbDimmerGroup;
								if (fields[1] == "r")
								{
									TTFncSet rgbDimmerSet = new TTFncSet(byte.Parse(fields[2]), short.Parse(fields[4]), byte.Parse(fields[3]))
									{
										NbtType = "r"
									};
									rgbDimmerGroup.RgbDimmers.Add(DoipTableEx.GetDevice<TTRGBDimmerBase>(table, rgbDimmerSet.GetSourceAdres(), false));
								}
							}
							else if (deviceClass == typeof(TTBasicTcDimmer))
							{
								TTBasicTcDimmer basicTcDimmer = device as TTBasicTcDimmer;
								TTFncSet whiteSet = ReadFunctionSet(index, false);
								// "w" is warm white and "c" cold white. The set is read even for
								// other keys, but then not stored.
								if (fields[1].Equals("w"))
								{
									basicTcDimmer.WarmWhite = whiteSet;
								}
								else if (fields[1].Equals("c"))
								{
									basicTcDimmer.ColdWhite = whiteSet;
								}
							}
							else if (deviceClass == typeof(TTTransFnc))
							{
								TTFncSet transOutput = ReadFunctionSet(index, true);
								((TTTransFnc)device).mOutput = transOutput;
							}
							else if (deviceClass == typeof(TTTimedFnc))
							{
								TTFncSet timedOutput = ReadFunctionSet(index, true);
								((TTTimedFnc)device).mOutput = timedOutput;
							}
							else if (device is TTMotionDetector)
							{
								TTMotionDetector motionDetector = (TTMotionDetector)device;
								if (fields[1].Equals("c"))
								{
									motionDetector.ExtraCondition = ReadFunctionSet(0, true);
								}
								else if (fields[1].Equals("l"))
								{
									// The opposite levels of the old light condition are copied
									// onto the new one, so levels set before this line are kept.
									TTFncSet lightCondition = ReadFunctionSet(0, true);
									byte[] oppositLvl = motionDetector.LightCondition.OppositLvl;
									motionDetector.LightCondition = lightCondition;
									motionDetector.LightCondition.OppositLvl = oppositLvl;
								}
								else
								{
									motionDetector.Output = ReadFunctionSet(1, true);
								}
							}
							else if (deviceClass == typeof(TTIfElseFnc))
							{
								TTIfElseFnc ifElseFnc = (TTIfElseFnc)device;
								// "i" is the condition, read with view 3. "t" is the true branch
								// and any other key the false branch, both with view 1.
								if (fields[1].Equals("i"))
								{
									ifElseFnc.mCondition = ReadFunctionSet(3, true);
								}
								else if (fields[1].Equals("t"))
								{
									ifElseFnc.mContrue = ReadFunctionSet(1, true);
								}
								else
								{
									ifElseFnc.mConfalse = ReadFunctionSet(1, true);
								}
							}
							else if (deviceClass == typeof(TTCondition))
							{
								TTFncSet conditionOutput = ReadFunctionSet(index, true);
								TTCondition condition = (TTCondition)device;
								// Fills the first of five output slots whose function is 0; with
								// all five used the set is dropped.
								for (int slot = 0; slot < 5; slot++)
								{
									if (condition.GetOutput(slot).mFnc == 0)
									{
										condition.SetOutput(slot, conditionOutput);
										break;
									}
								}
							}
							else if (deviceClass == typeof(TTCalculation))
							{
								TTFncSet calculationSet = ReadFunctionSet(index, true);
								TTCalculation calculation = (TTCalculation)device;
								// Appends at the current count of sets: with two sets already, the
								// new one goes to index 2.
								calculation.SetFunctionSetAtIndex(calculationSet, calculation.GetAllFunctionSets().Count());
							}
							else if (deviceClass == typeof(TTProcesFnc))
							{
								TTProcesFnc procesFnc = (TTProcesFnc)device;
								if (fields[1].Equals("c"))
								{
									procesFnc.mChk = ReadFunctionSet(0, true);
								}
								else
								{
									procesFnc.mOutp = ReadFunctionSet(1, true);
								}
							}
							else if (deviceClass == typeof(TTFanFnc))
							{
								TTFncSet fanOutput = ReadFunctionSet(index, true);
								TTFanFnc fanFnc = (TTFanFnc)device;
								if (fields[1].Equals("l"))
								{
									fanFnc.mOutplight = fanOutput;
								}
								else
								{
									fanFnc.mOutpfan = fanOutput;
								}
							}
							else if (device is TTAstroClock)
							{
								TTAstroClock astroClock = (TTAstroClock)device;
								TTFncSet action = ReadFunctionSet(index, true);
								char eventLetter = char.Parse(fields[1]);
								// Upper-case letters set sunrise slots and lower-case letters
								// sunset slots, counted from 'A' or 'a': 'C' is sunrise slot 2 and
								// 'b' sunset slot 1. The offset is set to 0.0.
								if (eventLetter >= 'A' && eventLetter < 'a')
								{
									int sunriseIndex = eventLetter - 'A';
									astroClock.EventAction[sunriseIndex] = new Tuple<TTAstroClock.Events, double, TTFncSet>(TTAstroClock.Events.SUNRISE, 0.0, action);
								}
								else
								{
									int sunsetIndex = eventLetter - 'a';
									astroClock.EventAction[sunsetIndex] = new Tuple<TTAstroClock.Events, double, TTFncSet>(TTAstroClock.Events.SUNSET, 0.0, action);
								}
							}
							else if (device is TTMultiSpeedFanBase)
							{
								// Fan coils whose first function set belongs to an output
								// interface of kind 205 are moved into that interface's fan list
								// and removed from FanCoilFncs. Their function sets were read in
								// pass 2.
								if (device is TTFanCoil fanCoil)
								{
									TTFncSet firstSet = fanCoil.FunctionSetList.Values[0];
									Tuple<int, OutputInterface> owner = DoipTableEx.GetOwnerInterface<OutputInterface>(table, firstSet.GetSourceAdres());
									if (owner != null && (int)owner.Item2.Kind == 205)
									{
										owner.Item2.mFans.Add(owner.Item2.mFans.Count, fanCoil);
										table.FanCoilFncs.Remove(device.GetHashCode());
									}
								}
							}
							else
							{
								throw new NotSupportedException(string.Format("Parsing of function sets for function of type {0} is not implemented", device.GetType().Name));
							}
							break;
						}
						}
					}
					catch (Exception ex3)
					{
						// Same reporting as the other passes, tagged "pass 3".
						string message = string.Format("Failed to parse line {0} for '{3}' in pass 3 with parser version 3. {1}. {2}", lineNumber, line, ex3.Message, currentName);
						_relayLogStream.OnNext(new LogEntry(Origin.View, "ReadFile", GetType().Name, message, ex3.StackTrace, LogLevel.Error));
						errors.Add(new NbtParserException("local.ini", lineNumber, line, false, message, ex3));
					}
				}
				if (reader != null)
				{
					reader.Close();
					reader = null;
				}
				// hasHeader holds the pass 2 value. A file with no TTHIF line returns null here,
				// before the fixups and the error check.
				if (!hasHeader)
				{
					return null;
				}
			}
			catch (Exception ex4)
			{
				// A failure outside the line loops, such as opening the file, is recorded twice:
				// as the raw exception and as a NbtParserException marked fatal (true). The read
				// then goes on to the fixups below.
				errors.Add(ex4);
				string message = string.Format("Failed to parse local.ini with version 3. {0}", ex4.Message);
				errors.Add(new NbtParserException("local.ini", 0, null, true, message, ex4));
				_relayLogStream.OnNext(new LogEntry(Origin.View, "ReadFile", GetType().Name, message, ex4.StackTrace, LogLevel.Error));
				if (reader != null)
				{
					reader.Close();
					reader = null;
				}
			}
			// Deferred motion detectors and their button sets take their interface's central unit.
			// This runs after all passes, even after a whole-file failure.
			foreach (Tuple<Interface, TTMotionDetector, TTFncSet> fixup in motionDetectorFixups)
			{
				fixup.Item2.Centrale = fixup.Item1.BusAddress.CentralUnit;
				fixup.Item3.Centrale = fixup.Item1.BusAddress.CentralUnit;
			}
			// Any collected error fails the read. The exception carries the partly filled table
			// together with all the errors.
			if (errors.Count > 0)
			{
				throw new AggregateNbtParserException(table, errors);
			}
			return table;
		}
	}
}
