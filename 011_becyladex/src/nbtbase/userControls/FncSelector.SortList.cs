/*
 * Builds the list of loads a function selector offers for the function currently chosen in
 * mFncset, reading devices mostly from the shared tabel and, for fan coils, from DoipTableManager.
 * MakeSortList switches on that function byte and either appends to the list the caller passed by
 * ref or replaces it with a new one, so earlier entries survive only in the appending branches.
 * Some branches also clear or disable cmbLoad when nothing can be chosen. Every path, including
 * one that threw, ends in Sort. AddDigitalInputsToSortlist fills the list for the programmable
 * scenario functions.
 */
#region

using System;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using be.cyladex.nbtbase.classes;
using be.cyladex.nbtbase.constants;
using be.cyladex.nbtfile.doip;
using be.cyladex.nbtfile.doip.Extensions;
using be.cyladex.nbtfile.doip.interfaces;
using irtable = be.cyladex.irtable.irtable;

#endregion

namespace be.cyladex.nbtbase.usercontrols
{
	public partial class FncSelector
	{
		/// <summary>
		/// Returns true in two cases: the scenario-like branch when a nonzero centrale was given,
		/// and the sensor fallback branch when centrale is nonzero and at least one display sensor
		/// exists. A centrale of 0 gathers loads across units.
		/// </summary>
		private bool MakeSortList(ref List<SortItem> sortlist, int centrale, Views view)
		{
			bool result = false;

			try
			{
				switch (mFncset.GetFunctionSelectorFunction())
				{
					// No function is chosen, so the load box is blanked and locked; the incoming
					// list is left as it was and is still sorted below.
					case (byte) Functions.U_null:
						cmbLoad.Text = string.Empty;
						cmbLoad.Enabled = false;
						break;
					case (byte) Functions.Scenario:
					case (byte) Functions.Program16:
					case (byte) Functions.Selector:
					case (byte) Functions.Group:
					case (byte) Functions.TimeLogic:
					case (byte) Functions.Room:
						// A centrale of 0 normally means every unit, numbered from 1. With three
						// units, AddLoads runs for 1, 2 and 3. When mParentFnc is 6, only the unit
						// of mFncset is used.
						if (centrale == 0)
						{
							if (mParentFnc == 6)
							{
								sortlist = AddLoads(sortlist, mFncset.Centrale, view);
							}
							else
							{
								for (int cnt = 1; cnt <= tabel.Centrales.Count; cnt++)
								{
									sortlist = AddLoads(sortlist, cnt, view);
								}
							}
						}
						else
						{
							sortlist = AddLoads(sortlist, centrale, view);
							// Reports to the caller that the list was limited to the single
							// requested unit.
							result = true;
						}

						break;
					case (byte) Functions.FanCoil:
						TTDeviceList<int, TTFanCoil> lst;
						// Under a fan-coil parent, only fan coils on mCentrale that support the
						// mode derived from mParentOpt are kept. They are copied into a new
						// TTDeviceList under their original keys.
						if (mParentFnc == UnitFunctions.FanCoil)
						{
							var fclst = DoipTableManager.DoipTable.GetFunctionList<TTFanCoil>(Functions.FanCoil).Where(x => x.Value.Centrale == mCentrale &&
							                                                                                               x.Value.SupportsMode(((byte) mParentOpt).ToActions())).ToList();
							lst = new TTDeviceList<int, TTFanCoil>();

							foreach (var pair in fclst)
							{
								lst.Add(pair.Key, pair.Value);
							}
						}
						else
						{
							lst = DoipTableManager.DoipTable.GetFunctionList<TTFanCoil>(Functions.FanCoil).CreateGenericTTDeviceList<TTFanCoil>();
						}

						sortlist = MakeSortList(lst);
						break;
					case (byte) Functions.Temperature:
					{
						// Temperature choices are the sensors whose type is TemperatureSetpoint,
						// and they are entered under the Sensor function code.
						var computedProp = from x in tabel.GetFunctionList<TTSensor>(Functions.Sensor) select x.Value;

						foreach (TTSensor sensor in computedProp)
						{
							if (sensor.GetSensType() == SensorTypes.TemperatureSetpoint)
							{
								sortlist.Add(new SortItem((int) Functions.Sensor, sensor.Load, sensor.Centrale));
							}
						}
					}
						break;
					case (byte) Functions.RGBdimmer192CurrentDetect:
					case (byte) Functions.RGBdimmerControl:
						// Both RGB selectors list the single dimmers first, with room and icon,
						// and then the RGB groups, which carry no room or icon.
						foreach (var pair in tabel.Rgbs)
						{
							sortlist.Add(new SortItem(pair.Value.Fnc, pair.Value.Load, pair.Value.Room, pair.Value.Icon, pair.Value.Centrale));
						}

						foreach (var pair in tabel.RgbGroups)
						{
							sortlist.Add(new SortItem(pair.Value.Fnc, pair.Value.Load, pair.Value.Centrale));
						}

						break;
					case (byte) Functions.TunableWhiteControlExtend:
					case (byte) Functions.TunableWhiteControl:
						foreach (var pair in tabel.TunableWhites)
						{
							sortlist.Add(new SortItem(pair.Value.Fnc, pair.Value.Load, pair.Value.Room, pair.Value.Icon, pair.Value.Centrale));
						}

						foreach (var pair in tabel.TunableWhiteGroups)
						{
							sortlist.Add(new SortItem(pair.Value.Fnc, pair.Value.Load, pair.Value.Centrale));
						}

						break;
					case (byte) Functions.GeneralMood:
						// The list is replaced. Keys[i] and Values[i] are read at the same index,
						// so each mood's key becomes its load number, and mFncset's function is
						// used.
						sortlist = new List<SortItem>();

						for (int i = 0; i < tabel.Generalmoods.Count; i++)
						{
							TTGeneralMood value = tabel.Generalmoods.Values[i];
							sortlist.Add(new SortItem(mFncset.mFnc, tabel.Generalmoods.Keys[i], value.Room, value.Icon, value.Centrale));
						}

						break;
					case (byte) Functions.AudioZone:
					case (byte) Functions.DoorphoneOutSwitch:
						// The door phone output switch reuses the audio zone list, with each entry
						// tagged with mFncset's function.
						foreach (var pair in tabel.GetFunctionList<TTAudioZone>(Functions.AudioZone))
						{
							sortlist.Add(new SortItem(mFncset.mFnc, pair.Value.Load, pair.Value.Centrale));
						}

						break;
					case (byte) Functions.Ventilation:
						foreach (var pair in tabel.GetFunctionList<TTVentilation>(Functions.Ventilation))
						{
							sortlist.Add(new SortItem(mFncset.mFnc, pair.Value.Load, pair.Value.Centrale));
						}

						break;
					case (byte) Functions.VentilationEngine:
						foreach (var pair in tabel.GetFunctionList<TTVentilationEngine>(Functions.VentilationEngine))
						{
							sortlist.Add(new SortItem(mFncset.mFnc, pair.Value.Load, pair.Value.Centrale));
						}

						break;
					case (byte) Functions.OtherDevice:
					case (byte) Functions.AudioSource:
						// An other device is offered only when its name is not blank and a serial
						// device linked to it through its hash code has a code for at least one
						// action.
						foreach (var pair in tabel.GetFunctionList<TTOtherDevice>(Functions.OtherDevice))
						{
							if (pair.Value.Name.Trim() != string.Empty)
							{
								bool add = false;

								int hash = pair.Value.GetHashCode();
								irtable.irtable.TTSerialDevice ttSerialDevice = null;

								// Only the first input interface that holds the device is
								// searched. The final break ends this loop after that interface's
								// outputs, whether or not a match was found. The inner breaks stop
								// at the first matching serial device.
								foreach (var otherDevice in tabel.InputInterfaces.Values.Where(irinput => irinput.mOtherDevs.Any(x => x.Value.GetHashCode() == hash)))
								{
									foreach (var irtSouce in otherDevice.IRtable.mOutputs)
									{
										foreach (var device in irtSouce.mDevices.Where(x => x.mOtherDevice == hash))
										{
											ttSerialDevice = device;

											break;
										}

										if (ttSerialDevice != null)
										{
											break;
										}
									}

									break;
								}

								if (ttSerialDevice != null)
								{
									var deviceType = irtable.irtable.SerialLibrary.mSerialBrands[ttSerialDevice.mBrand].mTypes[ttSerialDevice.mType];

									// Actions 1 to 40 are tried in order, and the loop stops at
									// the first one the device type can send. If only action 3 has
									// a code, the checks run for 1, 2 and 3 and then stop.
									for (int i = 1; i <= 40; i++)
									{
										add = CheckHasOtherCodeFor((Actions) i, deviceType);
										if (add)
										{
											break;
										}
									}
								}

								if (add)
								{
									// The entry uses the OtherDevice function code even when the
									// selector is set to AudioSource.
									sortlist.Add(new SortItem((byte) Functions.OtherDevice, pair.Value.Load, pair.Value.Centrale));
								}
							}
						}

						// Audio sources are appended next under a similar rule, but the serial
						// device is found through its mSources list containing the source's hash.
						foreach (var pair in tabel.GetFunctionList<TTAudioSource>(Functions.AudioSource))
						{
							if (pair.Value.Name.Trim() != string.Empty)
							{
								bool add = false;

								int hash = pair.Value.GetHashCode();

								TTAudioSource src = pair.Value;

								irtable.irtable.TTSerialDevice ttSerialDevice = null;

								foreach (var otherDevice in tabel.InputInterfaces.Values.Where(irinput => irinput.mAudSources.Any(x => x.Value.GetHashCode() == src.GetHashCode())))
								{
									foreach (var irtSouce in otherDevice.IRtable.mOutputs)
									{
										foreach (var device in irtSouce.mDevices)
										{
											if (device.mSources.Contains(hash))
											{
												ttSerialDevice = device;

												break;
											}
										}

										if (ttSerialDevice != null)
										{
											break;
										}
									}

									break;
								}

								if (ttSerialDevice != null)
								{
									// A serial type that is not a SerialTypeSource makes continue
									// skip this source entirely, so it is never added.
									if (!(irtable.irtable.SerialLibrary.mSerialBrands[ttSerialDevice.mBrand].mTypes[ttSerialDevice.mType] is irtable.irtable.serialtype.SerialTypeSource deviceType))
									{
										continue;
									}

									// Source, favourite, transport and remote-button actions are
									// tried in turn, and the first action with a code ends the
									// chain. One coded action is enough for the source to be
									// listed.
									add = CheckHasSrcCodeFor(Actions.SourceSelect, src, deviceType);
									if (!add)
									{
										add = CheckHasSrcCodeFor(Actions.SourceDown, src, deviceType);
									}

									if (!add)
									{
										add = CheckHasSrcCodeFor(Actions.SourceNext, src, deviceType);
									}

									if (!add)
									{
										add = CheckHasSrcCodeFor(Actions.SourcePrev, src, deviceType);
									}

									if (!add)
									{
										add = CheckHasSrcCodeFor(Actions.SourceFav, src, deviceType);
									}

									if (!add)
									{
										add = CheckHasSrcCodeFor(Actions.SourceFav2, src, deviceType);
									}

									if (!add)
									{
										add = CheckHasSrcCodeFor(Actions.FavPrev, src, deviceType);
									}

									if (!add)
									{
										add = CheckHasSrcCodeFor(Actions.FavNext, src, deviceType);
									}

									if (!add)
									{
										add = CheckHasSrcCodeFor(Actions.Play, src, deviceType);
									}

									if (!add)
									{
										add = CheckHasSrcCodeFor(Actions.Pause, src, deviceType);
									}

									if (!add)
									{
										add = CheckHasSrcCodeFor(Actions.Stop, src, deviceType);
									}

									if (!add)
									{
										add = CheckHasSrcCodeFor(Actions.BtnP, src, deviceType);
									}

									if (!add)
									{
										add = CheckHasSrcCodeFor(Actions.BtnR, src, deviceType);
									}

									if (!add)
									{
										add = CheckHasSrcCodeFor(Actions.BtnN, src, deviceType);
									}

									if (!add)
									{
										add = CheckHasSrcCodeFor(Actions.BtnBack, src, deviceType);
									}

									if (!add)
									{
										add = CheckHasSrcCodeFor(Actions.BtnInfo, src, deviceType);
									}

									if (!add)
									{
										add = CheckHasSrcCodeFor(Actions.BtnUp, src, deviceType);
									}

									if (!add)
									{
										add = CheckHasSrcCodeFor(Actions.BtnDown, src, deviceType);
									}

									if (!add)
									{
										add = CheckHasSrcCodeFor(Actions.BtnLeft, src, deviceType);
									}

									if (!add)
									{
										add = CheckHasSrcCodeFor(Actions.BtnRight, src, deviceType);
									}

									if (!add)
									{
										add = CheckHasSrcCodeFor(Actions.BtnOk, src, deviceType);
									}

									if (!add)
									{
										add = CheckHasSrcCodeFor(Actions.BtnMenu, src, deviceType);
									}

									if (!add)
									{
										add = CheckHasSrcCodeFor(Actions.BtnHome, src, deviceType);
									}

									if (!add)
									{
										add = CheckHasSrcCodeFor(Actions.BtnExit, src, deviceType);
									}
								}

								if (add)
								{
									sortlist.Add(new SortItem((byte) Functions.AudioSource, pair.Value.Load, pair.Value.Centrale));
								}
							}
						}

						break;
					case (byte) Functions.NavigatorCommand:
					case (byte) Functions.NavigatorCommand2:
						// Both navigator functions read the NavigatorCommand connector list and
						// tag entries with mFncset's function.
						var naviCL = tabel.GetFunctionList<TTCPConnector>(Functions.NavigatorCommand);
						sortlist = new List<SortItem>();

						foreach (var pair in naviCL)
						{
							TTCPConnector cpconnector = pair.Value;
							sortlist.Add(new SortItem(mFncset.mFnc, cpconnector.Load, cpconnector.Centrale));
						}

						break;
					case (byte) Functions.SolarPanel:
						var solarPanelList = tabel.GetFunctionList<TTSolarPanelDevice>(Functions.SolarPanel);
						sortlist = new List<SortItem>();

						foreach (var pair in solarPanelList)
						{
							TTSolarPanelDevice solarPanelDevice = pair.Value;
							sortlist.Add(new SortItem(mFncset.mFnc, solarPanelDevice.Load, solarPanelDevice.Centrale));
						}

						break;
					case (byte) Functions.SmartBatteryInverter:
						var smartBatteryList = tabel.GetFunctionList<TTSmartBatteryDevice>(Functions.SmartBatteryInverter);
						sortlist = new List<SortItem>();

						foreach (var pair in smartBatteryList)
						{
							TTSmartBatteryDevice smartBattery = pair.Value;
							sortlist.Add(new SortItem(mFncset.mFnc, smartBattery.Load, smartBattery.Centrale));
						}

						break;
					case (byte) Functions.Sensor:
						// Only sensors marked ShowOnDisplay are considered; each branch below then
						// filters them further by parent context.
						var lstSNSSrcs = tabel.GetFunctionList<TTSensor>(Functions.Sensor).ToList();

						lstSNSSrcs = lstSNSSrcs.Where(x => x.Value.ShowOnDisplay).ToList();

						sortlist = new List<SortItem>();
						// A thermostat parent, or a buffer tank in thermostat mode, gets only the
						// sensors that act as a thermostat on mCentrale. The buffer tank case also
						// locks the load box.
						if (mParentFnc == UnitFunctions.Thermostat || (mParentFnc == UnitFunctions.BufferTank && mParentOpt == (int) BufferTank.Thermostat))
						{
							foreach (var pair in lstSNSSrcs)
							{
								TTSensor sensor = pair.Value;
								if (sensor.IsThermostatOnCentralUnit(mCentrale))
								{
									sortlist.Add(new SortItem(mFncset.mFnc, sensor.Load, sensor.Centrale));
								}
							}

							if (mParentFnc == UnitFunctions.BufferTank && mParentOpt == (int) BufferTank.Thermostat)
							{
								cmbLoad.Enabled = false;
							}
						}
						else if (mParentFnc == UnitFunctions.AutomaticShutdown &&
						         mParentIndex == (int) AutomaticShutdown.Sensors)
						{
							// For the sensor entry of automatic shutdown, only light sensors are
							// offered.
							foreach (var pair in lstSNSSrcs)
							{
								if (pair.Value.IsLightSensor())
								{
									sortlist.Add(new SortItem((int) Functions.Sensor, pair.Value.Load, pair.Value.Centrale));
								}
							}
						}
						else if (mParentFnc == UnitFunctions.EnergyCoolingOffset && mParentIndex == 3)
						{
							// The energy cooling offset entry at index 3 also offers only light
							// sensors.
							foreach (var pair in lstSNSSrcs)
							{
								if (pair.Value.IsLightSensor())
								{
									sortlist.Add(new SortItem((int) Functions.Sensor, pair.Value.Load, pair.Value.Centrale));
								}
							}
						}
						else if (mParentFnc == UnitFunctions.Maintenance)
						{
							// Maintenance offers only temperature sensors.
							foreach (var pair in lstSNSSrcs)
							{
								if (pair.Value.IsTemperatureSensor())
								{
									sortlist.Add(new SortItem((int) Functions.Sensor, pair.Value.Load, pair.Value.Centrale));
								}
							}
						}
						else
						{
							foreach (var pair in lstSNSSrcs)
							{
								TTSensor sensor = pair.Value;
								// Because && binds tighter than ||, a sensor qualifies through any
								// one of these: it is controlled, the view is diagnostics, the
								// parent is an item index page, an input interface or other-device
								// parent has one of the listed options, or the layout is one of
								// the four load layouts and the parent is not a buzzer.
								if (sensor.IsControlled() || view == Views.DIAGNOSTICS || mParentFnc == ExtendedFunctions.ItemIndexPage ||
								    (mParentFnc == UnitFunctions.InputInterface || mParentFnc == UnitFunctions.OtherDevice) &&
								    (mParentOpt == 0x33 &&
								     FncSelectorMode == FncSelectorMode.Short ||
								     mParentOpt == 0x30 ||
								     mParentOpt == 0x3E) ||
								    // Exception for filling InputInterface Inputs
								    mParentFnc != UnitFunctions.Buzzer /* TFTAurus8 Buzzers */ &&
								    (LayOut == LAYOUT_LOADONLY ||
								     LayOut == LAYOUT_LOADONLY_FILL ||
								     LayOut == LAYOUT_FNC_AND_LOAD ||
								     LayOut == LAYOUT_FNC_AND_LOAD_ONLY))
								{
									// Among the qualifying sensors, only those on the requested
									// unit are kept; a centrale of 0 accepts every unit.
									if (sensor.Centrale == centrale || centrale == 0)
									{
										sortlist.Add(new SortItem((int) Functions.Sensor, sensor.Load, sensor.Centrale));
									}
								}

								// This runs inside the loop, so it stays false when no display
								// sensor exists.
								if (centrale != 0)
								{
									result = true;
								}
							}
						}

						break;
					case (byte) Functions.Regime:
					case (byte) Functions.TimeInfo:
						sortlist = new List<SortItem>();

						// Regime => Group
						if (mParentInterface != null)
						{
							// Regime groups come first and only when the selector belongs to an
							// interface. Plain regimes follow in both cases, and TimeInfo shares
							// this listing.
							foreach (var pair in tabel.RegimeGroups)
							{
								sortlist.Add(new SortItem(pair.Value.Fnc, pair.Value.Load, pair.Value.Name, pair.Value.Centrale));
							}
						}

						foreach (var pair in tabel.Regimes)
						{
							sortlist.Add(new SortItem(pair.Value.Fnc, pair.Value.Load, pair.Value.Name, pair.Value.Centrale));
						}

						break;
					case (byte) Functions.TelevisionIr:
					case (byte) Functions.TelTyIr:
					case (byte) Functions.DvdIr:
						// In the diagnostics view only alarms are listed. Otherwise messages are
						// appended, followed by emails with a load below 500.
						if (view == Views.DIAGNOSTICS)
						{
							sortlist = MakeSortList(tabel.Alarms);
						}
						else
						{
							sortlist = MakeSortList(tabel.Alarms);
							sortlist.AddRange(MakeSortList(tabel.Messages));
							sortlist.AddRange(MakeSortList(tabel.Emails.Where(x => x.Value.Load < 500).ToDictionary(x => x.Key, x => x.Value)));
						}

						break;
					case (byte) Functions.Keyboard:
						// Every system service except the start-up services is listed.
						sortlist = MakeSortList(tabel.SystemServices.Where(x => !(x.Value is TTStartUpService)).ToDictionary(x => x.Key, x => x.Value));
						break;
					case (byte) Functions.AllCentrales:
						// Loads of every unit, numbered from 1, are appended to the incoming list.
						for (int cnt = 1; cnt <= tabel.Centrales.Count; cnt++)
						{
							sortlist = AddLoads(sortlist, cnt, view);
						}

						break;
					case (byte) Functions.Buzzer:
						// Buzzers from all input interfaces are flattened into a new list, each
						// keeping its own function and load.
						sortlist = tabel.InputInterfaces.Values.SelectMany(x => x.mBuzzers.Values).Select(x => new SortItem(x.Fnc, x.Load, x.Centrale)).ToList();
						break;
					case (byte) Functions.VideoDoorPhone:
						sortlist = new List<SortItem>();
						// Only interfaces of the listed kinds, or those derived from
						// AURUS_OLED_BASE, qualify, and each one is represented by its first
						// display.
						foreach (var iinput in tabel.InputInterfaces.Values.Where(x => x.Kind == Interfaces.AURUS19 ||
						                                                               x is AURUS_OLED_BASE ||
						                                                               x.Kind == Interfaces.AURUS19_WLAN ||
						                                                               x.Kind == Interfaces.AURUS24_OLED_SERIAL))
						{
							// Interfaces without a display are skipped.
							if (!iinput.mDisplays.Values.Any())
							{
								continue;
							}

							var iinterface = iinput.mDisplays.Values.First();
							sortlist.Add(new SortItem(iinterface.Fnc, iinterface.Load, iinterface.Centrale));
						}

						break;
					case (byte) Functions.DoorphoneGroup:
						foreach (var pair in tabel.VideoDoorPhones)
						{
							if (pair.Value.HasCamera)
							{
								// Door phones are listed only when they have a camera, keyed by
								// their dictionary key and with central unit 0.
								sortlist.Add(new SortItem(mFncset.mFnc, pair.Key, 0));
							}
						}

						break;
					case (byte) Functions.ScenarioProgrammable:
					case (byte) Functions.MasterProgrammable:
						// Digital input buttons are appended to the caller's list rather than
						// replacing it.
						AddDigitalInputsToSortlist(sortlist);
						break;
					default:
						// For any other function, devices with a load below 500 are taken. A null
						// list resets the function to 0 and clears and locks the load box.
						var lst3 = tabel.GetFunctionList<TTDevice>((Functions) mFncset.GetFunctionSelectorFunction()).Where(x => x.Value.Load < 500).CreateGenericTTDeviceList();
						if (lst3 != null)
						{
							sortlist = MakeSortList(lst3);
						}
						else
						{
							mFncset.mFnc = 0;
							cmbLoad.Text = string.Empty;
							cmbLoad.Enabled = false;
						}

						break;
				}
			}
			catch (Exception)
			{
				// Any exception leaves an empty list, and the result computed so far is still
				// returned.
				sortlist = new List<SortItem>();
			}

			// Sort returns a list, and assigning it back makes the sorted result visible to the
			// caller through ref.
			sortlist = Sort(sortlist);

			return result;
		}

		/// <summary>
		/// Programmable scenarios are started from digital inputs: the buttons of every digital
		/// input interface on this selector's central unit (every unit when it is 0) are listed.
		/// </summary>
		private void AddDigitalInputsToSortlist(List<SortItem> sortlist)
		{
			foreach (var inputInterface in tabel.InputInterfaces.Values.OfType<DigitalInputInterface>())
			{
				// With mCentrale set to 2, only interfaces whose bus address is on unit 2
				// contribute buttons.
				if (mCentrale != 0 && inputInterface.BusAddress.CentralUnit != mCentrale)
					continue;
				foreach (var button in inputInterface.mButtons.Values)
				{
					// Each button keeps its own function, load and name, so the entries appear
					// under the button's own name.
					sortlist.Add(new SortItem(button.Fnc, button.Load, button.Name, button.Centrale));
				}
			}
		}
	}
}
