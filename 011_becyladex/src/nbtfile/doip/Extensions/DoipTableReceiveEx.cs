/*
 * Repairs and normalises a received DoipTable through a long chain of extension passes, each of
 * which edits the table in place and returns that same object. ToTableAfterReceive is the entry
 * point: it runs the passes in a fixed order, passing the format version to the regime migration
 * and an interface-definition service to the sensor-count restore. The passes share the table's
 * collections rather than state of their own. Several of those dictionaries are keyed by an item's
 * GetHashCode, so a pass that changes an address removes the entry first and stores it again under
 * its new hash. It then walks function sets, display info, room function lists and screens to
 * rewrite every reference to the old number. Later passes read what earlier ones produced, so the
 * sequence in ToTableAfterReceive cannot be reordered freely.
 */
using be.cyladex.guitable.guitable;
using be.cyladex.irtable.irtable;
using be.cyladex.irtable.irtable.serialtype;
using be.cyladex.nbtbase.classes;
using be.cyladex.nbtbase.constants;
using be.cyladex.nbtbase.doip;
using be.cyladex.nbtbase.doip.interfaces;
using be.cyladex.nbtbase.doip.interfaces.audio;
using be.cyladex.nbtbase.interfaces.Fix;
using be.cyladex.nbtbase.screentables;
using be.cyladex.nbtfile.doip.interfaces;
using be.cyladex.nbtfile.interfaces;
using be.cyladex.nbtfile.users;
using be.cyladex.nbtfile.users.cloud;
using be.cyladex.pentus;
using be.cyladex.resources.Resources;
using OpusTable;
using System;
using System.Collections.Generic;
using System.Diagnostics.CodeAnalysis;
using System.Linq;
using System.Resources;
using System.Text;
using SensorType = be.cyladex.nbtfile.doip.TTMemoryMap.SensType;

namespace be.cyladex.nbtfile.doip.Extensions
{
	// The root namespace PentusTable (the generator) would hide the message type otherwise.
	using PentusTable = be.cyladex.pentus.PentusTable;
	/// <summary>
	/// Each pass here is an extension on DoipTable that changes the table it is given and returns
	/// that same object, so passes can be chained or called one at a time; none of them keeps state
	/// between calls.
	/// </summary>
	public static class DoipTableReceiveEx
	{
		/// <summary>
		/// Runs the receive-side passes in a fixed sequence and returns the same, now modified,
		/// table. versionNumber only reaches FixRegime, which skips its migration from 2 upwards,
		/// and tdsInterfaceService only reaches RestoreSensorTotals.
		/// </summary>
		public static DoipTable ToTableAfterReceive(this DoipTable doipTable, int versionNumber, ITdsInterfaceService tdsInterfaceService)
		{
			// The order matters. Moods are merged first, and FixRegime remaps regime numbers
			// before FixRegimeNames looks regimes up by their new codes. FixRulesWithDeletedGroup,
			// CompactGlobalRules and FixPermissionTable prune and move rules before FixAccessItems
			// reads the global items. AddUnknownAudioSource creates the source the later audio
			// passes adjust. RemoveCurrentSensorsChargingPoints runs before
			// FixMasterIndexOnChargingPoints renumbers what is left. FixDimmerRelayCoupling runs
			// before FixCoupledDimmerAndRelays, so for options 255, 15, 240 and 0 the latter's
			// flags stand on light-coupled interfaces.
			return doipTable.RemoveLicenses()
				.CompressGlobalLocalMoods()
				.CompressGlobalGeneralMoods()
				.RemoveTrimDataClockLines()
				.FixSensorAndAudioList()
				.FixClockTableRelations()
				.FixVoiceDisplay()
				.FixGuiAddress()
				.Fix12116SensorRange()
				.AddSecondPart13610Interface()
				.RestoreSensorTotals(tdsInterfaceService)
				.FixSensorCountP1()
				.FixInjectionCategoryP1()
				.AddMissingCurrentSensorsP1()
				.FixMasterIndexOnP1()
				.FixMasterIndexOnInverterSmartMeter()
				.ChangeWeekendWeekClockLinesForRegimeReceive()
				.FixRulesWithDeletedGroup()
				.CompactGlobalRules()
				.FlattenSharedOutputs()
				.CheckRoomSections()
				.FixDimmerRelayCoupling()
				.FixLinkedSensors()
				.AddUnknownAudioSource()
				.FixNuvoSourceName()
				.FixUnknownAudioSourceSupportNextPrevious()
				.FixVisibilityUnknownAudioSource()
				.FixLineInAudioSource()
				.FixFixSerialDevices()
				.FixRegime(versionNumber)
				.FixDefaultUsersAndGroups()
				.FixCoupledDimmerAndRelays()
				.FixAudioZoneStart()
				.FixRegimeNames()
				.RestorePentusTableSortOrder()
				.FixPortaAndPermissionsTableSortOrder()
				.FixChargingPoints()
				.RemoveCurrentSensorsChargingPoints()
				.FixMasterIndexOnChargingPoints()
				.FixChargingPointsCurrentLimitActionToChargingPowerLimit()
				.FixAudioZonePlaySourceAction()
				.FixTooManyButtons()
				.FixGuiTableFunctionType()
				.FixDoubleFanCoils()
				.RemoveInterfacesFromLicense()
				.FixAutoModeAllowed()
				.FixPermissionTable()
				.FixAccessItems()
				.FixRgbOverlappingWithReservedRange()
				.ReplaceMotionToVentilationBoost()
				.FixMotionFunctionCentralUnitNumbers()
				.FixEmptyQualitySensors()
				.RemoveOrphanedAirQualitySensors();
		}
		/// <summary>
		/// Drops air-quality sensors whose CO2, RH and VOC sub-sensor lists are all empty and whose
		/// address no ventilation engine points to through its AirQualitySensor source address.
		/// Sensors that are owned by an interface are removed too when they meet both conditions.
		/// </summary>
		public static DoipTable FixEmptyQualitySensors(this DoipTable doip)
		{
			// The matches are copied with ToList before ForEach removes them, so Sensors is not
			// changed while the query is still enumerating it.
			doip.Sensors.Where(x => x.Value.GetSensType() == (int)SensorType.VentilationQAir_AirQualitySensor
							   && x.Value.CO2Sensors.Count == 0
							   && x.Value.RhSensors.Count == 0
							   && x.Value.VOCSensors.Count == 0)
				.Where(x => !doip.VentilationEngines.Values.Any(y => y.AirQualitySensor.GetSourceAdres().Equals(x.Value.Address)))
				.ToList()
				.ForEach(x => { doip.Sensors.Remove(x.Key); });

			return doip;
		}
		/// <summary>
		/// Removes air-quality sensors whose address belongs to no input interface's sensor list
		/// and that no ventilation engine references. Together with FixEmptyQualitySensors, an
		/// air-quality sensor stays only if an engine references it, or if an interface owns it and
		/// it has at least one sub-sensor.
		/// </summary>
		public static DoipTable RemoveOrphanedAirQualitySensors(this DoipTable doip)
		{
			// Both address lists are built once before the removal, so the filter compares each
			// sensor against fixed snapshots.
			var ownedByInterface = doip.InputInterfaces.Values.SelectMany(x => x.Sensors.Values).Select(x => x.Address).ToList();
			var referencedByVentilationEngine =
				doip.VentilationEngines.Values.Select(x => x.AirQualitySensor.GetSourceAdres()).ToList();
			doip.Sensors
					 .Where(x => x.Value.GetSensType() == (int)SensorType.VentilationQAir_AirQualitySensor
								 && !ownedByInterface.Any(a => a.Equals(x.Value.Address))
								 && !referencedByVentilationEngine.Any(a => a.Equals(x.Value.Address)))
					 .ToList()
					 .ForEach(x => doip.Sensors.Remove(x.Key));
			return doip;

		}
		/// <summary>
		/// Aligns each motion detector's Centrale with the central unit in the bus address of the
		/// input interface that owns it. A table with exactly one central unit is returned
		/// untouched. With zero or several central units every motion function is checked, and
		/// detectors without an owning input interface keep their value.
		/// </summary>
		public static DoipTable FixMotionFunctionCentralUnitNumbers(this DoipTable doip)
		{
			if (doip.Centrales.Count is 1)
			{
				return doip;
			}

			foreach (var motion in doip.GetFunctionList<TTMotionDetector>(Functions.MOTION))
			{
				var owner = doip.GetOwnerInterface<InputInterface>(motion.Value.Address);
				if (owner is not null && motion.Value.Centrale != owner.Item2.BusAddress.CentralUnit)
				{
					motion.Value.Centrale = owner.Item2.BusAddress.CentralUnit;
				}
			}

			return doip;
		}

		/// <summary>
		/// Drops permission rules whose ComponentAddress no longer resolves to a device. The loop
		/// walks a ToList copy, which lets it remove entries from PermissionRules as it goes.
		/// </summary>
		public static DoipTable FixPermissionTable(this DoipTable doip)
		{

			//remove permission table entries for deleted accesscontrollers
			foreach (var permissionRule in doip.PermmissionsTable.PermissionRules.ToList())
			{
				if (doip.GetDevice<TTDevice>(permissionRule.Value.ComponentAddress, false) == null)
				{
					doip.PermmissionsTable.PermissionRules.Remove(permissionRule.Key);
				}
			}

			return doip;

		}
		/// <summary>
		/// Rebuilds access items in two passes. The first looks at each access-control reader that
		/// has permission rules and adds a group access item when all the conditions below hold;
		/// readers whose address no longer resolves are skipped. The second copies each access item
		/// found on a controller to every controller that lacks one for the same user or group,
		/// unless a Denied rule ties that id to that controller.
		/// </summary>
		public static DoipTable FixAccessItems(this DoipTable doip)
		{
			// Rules on reader components are grouped by reader address, so each group holds every
			// rule aimed at one reader and its Key is that reader's address.
			foreach (var permissionRule in doip.PermmissionsTable.PermissionRules
						 .Select(x => x.Value)
						 .Where(x => x.ComponentAddress.mFnc == (int)PermissionRule.ComponentType.AccessControlReader)
						 .GroupBy(x => x.ComponentAddress))
			{
				var reader = doip.GetDevice<TTAccessControl>(permissionRule.Key, false);
				if (reader == null)
				{
					continue;
				}
				foreach (var group in doip.UserTable.Groups.Values)
				{
					//No permission rule on this reader and no access item for the group
					if (!permissionRule.Any(x => x.UserGroupId.Equals(group.Address)) && //no permissionrule for group
						!reader.AccessItems.Any(x => x.UserOrGroupId.Equals(group.Address)) && //no accessitem for group
						!doip.GlobalAccessItems.Values.Any(x => x.UserOrGroupId.Equals(group.Address)) &&  //no global access item for group
						doip.PermmissionsTable.PermissionRules.Values.Any(x => x.UserGroupId.Equals(group.Address)) && //permission rule for group somewhere else
						!doip.PermmissionsTable.PermissionRules.Values.Any(x => x.UserGroupId.Equals(group.Address) && x.ComponentAddress.Equals(reader.Address) && x.PermissionRuleType == PermissionRule.Type.Denied) // no denied rule for this reader
						)
					{
						TTAccessControl.AccessItem item = new TTAccessControl.AccessItem(group.Address) { Padress = reader.Address };
						reader.AccessItems.Add(item);
					}
				}

			}
			// The controller list is materialised once. Each access item is then compared with
			// every controller, including the one it came from; that one already holds an item for
			// the id and fails the first condition.
			var accessControllers = doip.GetFunctionList<TTAccessControl>(Functions.ACCESS_CONTROL).Select(x => x.Value).ToList();
			foreach (var accessItem in accessControllers.SelectMany(x => x.AccessItems))
			{
				foreach (var accessController in accessControllers)
				{
					if (!accessController.AccessItems.Any(x => x.UserOrGroupId.Equals(accessItem.UserOrGroupId)) && //does not have access item
						!doip.PermmissionsTable.PermissionRules.Values.Any(x => x.UserGroupId.Equals(accessItem.UserOrGroupId) && x.ComponentAddress.Equals(accessController.Address) && x.PermissionRuleType == PermissionRule.Type.Denied))
					{
						TTAccessControl.AccessItem item = new TTAccessControl.AccessItem(accessItem.UserOrGroupId) { Padress = accessController.Address };
						accessController.AccessItems.Add(item);
					}
				}

			}

			return doip;
		}

		/// <summary>
		/// Renumbers RGB functions whose outputs point at none of the dimmers of the interface that
		/// owns them, then rewrites every place that refers to them by number. rgbToReplace maps
		/// each old address to its new one and drives all the dependent updates; when it stays
		/// empty, nothing beyond the check is touched.
		/// </summary>
		public static DoipTable FixRgbOverlappingWithReservedRange(this DoipTable doip)
		{
			var rgbToReplace = new Dictionary<be.cyladex.nbtbase.classes.TTAdres, be.cyladex.nbtbase.classes.TTAdres>();
			var rgbFunctions = doip.GetFunctionList<TTRGBDimmerBase>(Functions.RGBDIMMER).ToList();
			foreach (var rgb in rgbFunctions)
			{
				var owner = doip.GetOwnerInterface<Interface>(rgb.Value.Address);
				if (owner is not null &&
					!rgb.Value.GetAllOutputs().Any(x => owner.Item2.mDimmers.Values.Any(y => y.Address.Equals(x.GetSourceAdres()))))
				{
					// The new number is the next free RGB number on the function's own central
					// unit.
					var newNr = doip.GetNextFunctionAdress((int)Functions.RGBDIMMER, rgb.Value.Centrale);
					// The address is cloned before Load changes, because the stored address
					// reflects the new Load afterwards and the map needs the old value as its key.
					// Rgbs is keyed by the item's hash, so the entry is removed under the old key
					// and stored again under the new one.
					var oldAddress = (TTAdres)rgb.Value.Address.Clone();
					doip.Rgbs.Remove(rgb.Key);
					rgb.Value.Load = newNr;
					doip.Rgbs[rgb.Value.GetHashCode()] = rgb.Value;
					rgbToReplace.Add(oldAddress, rgb.Value.Address);
				}
			}

			if (rgbToReplace.Any())
			{
				//fix dependencies
				foreach (var fncSet in doip.GetDevices<TTDevice>().SelectMany(x => x.GetAllFunctionSets()).ToList())
				{
					// Function sets are matched by full source address and only their number
					// changes. Example: a set whose source was RGB 7 on central 1 gets Load 12
					// when that RGB moved to 12.
					if (rgbToReplace.ContainsKey(fncSet.GetSourceAdres()))
					{
						fncSet.Load = rgbToReplace[fncSet.GetSourceAdres()].mNr;
					}
				}

				// Room function lists keep central, function type and load as separate fields, so
				// the old address is found by comparing those three parts rather than by address
				// equality.
				foreach (var opusInterace in doip.InputInterfaces.Select(x => x.Value)
							 .OfType<be.cyladex.nbtfile.doip.interfaces.OpusInterface<OpusTable.OpusTable>>()
							 .ToList())
				{

					foreach (var item in opusInterace.Table.Rooms.SelectMany(x => x.Funtions))
					{
						var oldAddress = rgbToReplace.Keys.FirstOrDefault(x =>
						x.CentralUnit == item.Central &&
						x.mFnc == item.FunctionType &&
						x.mNr == item.Load);

						if (oldAddress != null)
						{
							item.Load = rgbToReplace[oldAddress].mNr;
						}
					}
				}


				ScreenBuilder sb = new ScreenBuilder();
				foreach (var screenTable in doip.Guis.Values.Where(x => (x.TDS == (int)ProjectType.SCREEN_RGB_SCENES ||
						 x.TDS == (int)ProjectType.SCREEN_RGB_ZONES ||
						 x.TDS == (int)ProjectType.SCREEN_RGB_SYNC) && x.AutoGenerated).ToList())
				{
					sb.CheckScreenTable(screenTable, doip);
					var creator = new ScreenFileCreator(doip);
					var gt = creator.GetGuiTableForXml(screenTable);
					doip.Guis[screenTable.Address.GetHashCode()] = gt;
				}
				// Collection screens are not regenerated. Each button's function set is patched in
				// place with the same three-part match used for the room lists.
				foreach (var screenTable in doip.Guis.Values.Where(x => x.TDS == (int)ProjectType.SCREEN_COLLECTION))
				{
					foreach (var screenPage in screenTable.mPages)
					{
						foreach (var guiButton in screenPage.mItems)
						{
							var oldAddress = rgbToReplace.Keys.FirstOrDefault(x =>
							x.CentralUnit == guiButton.mFncSet.Centrale &&
							x.mFnc == guiButton.mFncSet.mFnc &&
							x.mNr == guiButton.mFncSet.Load);

							if (oldAddress != null)
							{
								guiButton.mFncSet.Load = rgbToReplace[oldAddress].mNr;
							}
						}
					}

				}
				// Categories of all four screen kinds are rechecked last, after every reference
				// carries its new number.
				foreach (var screenTable in doip.Guis.Values.Where(x => x.TDS == (int)ProjectType.SCREEN_RGB_SCENES ||
																   x.TDS == (int)ProjectType.SCREEN_RGB_ZONES ||
																   x.TDS == (int)ProjectType.SCREEN_RGB_SYNC ||
																   x.TDS == (int)ProjectType.SCREEN_COLLECTION).ToList())
				{
					sb.CheckCategorys(screenTable, doip);
				}
			}
			return doip;

		}
		/// <summary>
		/// Retargets function sets whose source has function code 12 and whose action is LEVEL or
		/// the raw action value 242. They move from a motion detector to the ventilation engine
		/// that owns it. Both branches do the same work and keep the action they matched. The level
		/// comes from the detector's key in the engine's MotionDetectors: key 0 gives level 1, key
		/// 1 gives level 2, any other key gives level 3.
		/// </summary>
		public static DoipTable ReplaceMotionToVentilationBoost(this DoipTable doipTable)
		{
			foreach (var fncSet in doipTable.GetDevices<TTDevice>().SelectMany(x => x.GetAllFunctionSets()))
			{
				if (fncSet.GetSourceAdres().mFnc == 12 && fncSet.Act == Actions.LEVEL)
				{
					// Sources with code 12 that are not motion detectors, and detectors with no
					// owning engine, are left unchanged.
					var motion = doipTable.GetDevice<TTMotionDetector>(fncSet.GetSourceAdres(), false);
					if (motion is not null)
					{
						var owner = doipTable.GetOwner<TTVentilationEngine>(fncSet.GetSourceAdres());
						if (owner.Item2 is not null)
						{
							fncSet.SetSourceAddress(owner.Item2.Address);
							fncSet.Act = Actions.LEVEL;
							// If the detector is not among the engine's detectors, FirstOrDefault
							// yields the key type's default, and the switch maps that value like
							// any other key.
							var index = owner.Item2.MotionDetectors
								.Where(x => x.Value == motion)
								.Select(x => x.Key).FirstOrDefault();

							fncSet.Lvl = index switch
                            {
                                0 => 1,
                                1 => 2,
                                _ => 3
                            };
						}
					}
				}
				else if (fncSet.GetSourceAdres().mFnc == 12 && (int)fncSet.Act == 242)
				{
					var motion = doipTable.GetDevice<TTMotionDetector>(fncSet.GetSourceAdres(), false);
					if (motion is not null)
					{
						var owner = doipTable.GetOwner<TTVentilationEngine>(fncSet.GetSourceAdres());
						if (owner.Item2 is not null)
						{
							fncSet.SetSourceAddress(owner.Item2.Address);
							fncSet.Act = (Actions)242;
							var index = owner.Item2.MotionDetectors
								.Where(x => x.Value == motion)
								.Select(x => x.Key).FirstOrDefault();
							fncSet.Lvl = index switch
                            {
                                0 => 1,
                                1 => 2,
                                _ => 3
                            };
						}
					}
				}
			}
			return doipTable;
		}

		/// <summary>
		/// Turns AllowAutoMode off on every sensor function, whatever its received value.
		/// </summary>
		public static DoipTable FixAutoModeAllowed(this DoipTable doip)
		{
			foreach (var sensor in doip.GetFunctionList<TTSensor>(Functions.SENSOR))
			{
				sensor.Value.AllowAutoMode = false;
			}
			return doip;
		}


		/// <summary>
		/// For fan-coil output interfaces with more than one fan, removes fans that share a Load
		/// with an earlier fan. Then, on each fan-coil interface, the first remaining fan's
		/// function sets 1 to 5 are pointed at the interface's relays 0 to 4.
		/// </summary>
		public static DoipTable FixDoubleFanCoils(this DoipTable doip)
		{
			// Example: fans under keys 0, 1 and 2 with Loads 5, 5 and 6 keep keys 0 and 2, and key
			// 1 is removed. The groups are materialised with ToList before the first Remove, so
			// mFans is not changed while it is being grouped.
			foreach (var fcInterface in doip.OutputInterfaces.Values.Where(x => x.GetKind() is (int)Interfaces.FAN_COIL)
						 .Where(x => x.mFans.Count > 1)
						 .ToList())
			{

				// Within each group of fans with the same Load, all keys except the first are
				// collected. Skip(1) is applied per group, so the first fan of each group is kept.
				foreach (var item in fcInterface.mFans.GroupBy(x => x.Value.Load)
							 .Where(x => x.Count() > 1)
							 .ToList()
							 .SelectMany(x => x.Skip(1))
							 .Select(x => x.Key))
				{
					fcInterface.mFans.Remove(item);
				}
			}

			foreach (var fcInterface in doip.OutputInterfaces.Values.Where(x => x.GetKind() is (int)Interfaces.FAN_COIL))
			{
				var fan = fcInterface.mFans.Values.FirstOrDefault();
				if (fan is null)
				{
					continue;
				}
				// This needs the first fan to have function sets at indexes 1 to 5 and the
				// interface to have relays at keys 0 to 4. Function set 0 is not touched.
				fan.mFunctionSetList[1].SetSourceAddress(fcInterface.mRelays[0].Address);
				fan.mFunctionSetList[2].SetSourceAddress(fcInterface.mRelays[1].Address);
				fan.mFunctionSetList[3].SetSourceAddress(fcInterface.mRelays[2].Address);
				fan.mFunctionSetList[4].SetSourceAddress(fcInterface.mRelays[3].Address);
				fan.mFunctionSetList[5].SetSourceAddress(fcInterface.mRelays[4].Address);
			}
			return doip;
		}



		/// <summary>
		/// Removes input interfaces of the two driver kinds, then any KNX_MODBUS_GATEWAY input
		/// interface carrying exactly that name. Both loops copy the matches with ToList before
		/// removing them by GetHashCode, the key InputInterfaces is stored under elsewhere in this
		/// class.
		/// </summary>
		public static DoipTable RemoveInterfacesFromLicense(this DoipTable doip)
		{
			//remove drivers that were wrongly assigned in old versions
			foreach (var interf in doip.InputInterfaces.Values.Where(x => x.GetKind() is (int)Interfaces.DRIVER_OVER_IP or (int)Interfaces.DRIVER_SERIAL).ToList())
			{
				doip.InputInterfaces.Remove(interf.GetHashCode());
			}

			//remove 16120 driver, needed for old versions where drivers were wrongly assigned
			foreach (var interf in doip.InputInterfaces.Values.Where(x => (int)x.Kind is (int)Interfaces.KNX_MODBUS_GATEWAY && x.Name == "16120-0000-0000-0000-0000").ToList())
			{
				doip.InputInterfaces.Remove(interf.GetHashCode());
			}

			return doip;
		}

		/// <summary>
		/// Forces the function code of every GUI table address to Functions.GUI. The Guis entries
		/// are not moved, so each stays under the key it already had.
		/// </summary>
		public static DoipTable FixGuiTableFunctionType(this DoipTable doip)
		{
			foreach (var guiTable in doip.Guis.Values)
			{
				guiTable.Address.mFnc = (int)Functions.GUI;
			}
			return doip;
		}
		/// <summary>
		/// Trims input interfaces that hold more ordinary buttons than InpCount. Example: InpCount
		/// 8 with ten ordinary buttons and one access control gives count 2. The last two ordinary
		/// button keys in enumeration order are removed, and the access control stays.
		/// </summary>
		public static DoipTable FixTooManyButtons(this DoipTable doiptable)
		{
			// Only each interface's mButtons is edited, never InputInterfaces itself, and the keys
			// to drop are copied with ToList before removal.
			foreach (var interf in doiptable.InputInterfaces.Values.Where(x => x.mButtons.Values.Where(y => y is not TTAccessControl).Count() > x.InpCount))
			{
				// The number to trim is counted over ordinary buttons only, and access controls
				// are kept. The last ordinary keys are removed first.
				var count = interf.mButtons.Values.Where(y => y is not TTAccessControl).Count() - interf.InpCount;
				foreach (var item in interf.mButtons.Where(y => y.Value is not TTAccessControl).Select(y => y.Key).Reverse().Take(count).ToList())
				{
					interf.mButtons.Remove(item);
				}
			}
			return doiptable;
		}
		/// <summary>
		/// Fills in the real-time and total sensor links of charging-point connectors that lack
		/// either one. On the owning interface it takes the first total-power sensor and the first
		/// sensor of type 21 whose mExternalZoneNr equals the connector's IndexOnInterface. A link
		/// is set only when a match exists, and a link that was already set is overwritten by a
		/// match. This runs before FixMasterIndexOnChargingPoints recomputes mExternalZoneNr, so
		/// the received zone numbers are used.
		/// </summary>
		public static DoipTable FixChargingPoints(this DoipTable doipTable)
		{


			foreach (var cpController in doipTable.GetFunctionList<TTCPConnector>(Functions.CP_CONNECTOR).Where(x => !x.Value.RealTimeSensor.HasDevice() || !x.Value.TotalSensor.HasDevice()))
			{
				var cpInterface = doipTable.GetOwnerInterface<Interface>(cpController.Value.Address);
				var realtime = cpInterface.Item2.Sensors.Where(x => x.Value.GetSensType() == (int)SensorType.Power_W_TotalPower && x.Value.mExternalZoneNr == cpController.Value.IndexOnInterface).Select(x => x.Value).FirstOrDefault();
				if (realtime is not null)
				{
					cpController.Value.RealTimeSensor.SetSourceAddress(realtime.Address);
				}
				var total = cpInterface.Item2.Sensors.Where(x => x.Value.GetSensType() == 21 && x.Value.mExternalZoneNr == cpController.Value.IndexOnInterface).Select(x => x.Value).FirstOrDefault();
				if (total is not null)
				{
					cpController.Value.TotalSensor.SetSourceAddress(total.Address);
				}
			}
			return doipTable;
		}

		/// <summary>
		/// For every access item on every access controller, removes the first permission rule with
		/// the same user or group, the same controller and rule type value 0. At most one rule is
		/// removed per access item.
		/// </summary>
		public static DoipTable FixPortaAndPermissionsTableSortOrder(this DoipTable doipTable)
		{
			foreach (var accessControl in doipTable.GetFunctionList<TTAccessControl>(Functions.ACCESS_CONTROL))
			{
				foreach (var item in accessControl.Value.AccessItems)
				{

					var deniedPermission = doipTable.PermmissionsTable.PermissionRules.FirstOrDefault(x =>
						x.Value.UserGroupId.Equals(item.UserOrGroupId)
						&& x.Value.PermissionRuleType == 0
						&& x.Value.ComponentAddress.Equals(accessControl.Value.Address));

					// FirstOrDefault over a dictionary yields a default pair when nothing matches,
					// so a null Value means no rule was found.
					if (deniedPermission.Value is not null)
					{

						doipTable.PermmissionsTable.PermissionRules.Remove(deniedPermission.Key);
					}
				}
			}
			return doipTable;
		}
		/// <summary>
		/// Sets each room's SortOrder to its position in the Rooms list, so the third room gets 2.
		/// Interfaces whose table is null are skipped.
		/// </summary>
		public static DoipTable RestorePentusTableSortOrder(this DoipTable doipTable)
		{
			foreach (var configTableInterface in doipTable.InputInterfaces.Values.OfType<IConfigTable<PentusTable>>())
			{
				if (configTableInterface.Table == null)
				{
					continue;
				}
				for (int i = 0; i < configTableInterface.Table.Rooms.Count; i++)
				{
					configTableInterface.Table.Rooms[i].SortOrder = i;
				}
			}

			return doipTable;
		}
		/// <summary>
		/// Aligns AudZoneStart, AudSourceStart and OtherDeviceStart with the Load of the first
		/// entry in mAudZones, mAudSources and mOtherDevs. For each pair the second loop resets the
		/// start whenever it differs. After both loops, an interface with entries has its start
		/// equal to its first entry's Load whether it was -1 or not, and an interface without
		/// entries keeps its start, including -1.
		/// </summary>
		public static DoipTable FixAudioZoneStart(this DoipTable doipTable)
		{
			foreach (var interf in doipTable.InputInterfaces.Values.Where(x =>
						 x.AudZoneStart == -1 && x.mAudZones.Any())) //fallback
			{
				interf.AudZoneStart = interf.mAudZones.First().Value.Load;
			}
			foreach (var interf in doipTable.InputInterfaces.Values.Where(x => x.mAudZones.Any()).Where(x => x.AudZoneStart != x.mAudZones.First().Value.Load))
			{
				interf.AudZoneStart = interf.mAudZones.First().Value.Load;
			}


			foreach (var interf in doipTable.InputInterfaces.Values.Where(x =>
						 x.AudSourceStart == -1 && x.mAudSources.Any())) //fallback
			{
				interf.AudSourceStart = interf.mAudSources.First().Value.Load;
			}
			foreach (var interf in doipTable.InputInterfaces.Values.Where(x => x.mAudSources.Any()).Where(x => x.AudSourceStart != x.mAudSources.First().Value.Load))
			{
				interf.AudSourceStart = interf.mAudSources.First().Value.Load;
			}

			foreach (var interf in doipTable.InputInterfaces.Values.Where(x =>
						 x.OtherDeviceStart == -1 && x.mOtherDevs.Any())) //fallback
			{
				interf.OtherDeviceStart = interf.mOtherDevs.First().Value.Load;
			}
			foreach (var interf in doipTable.InputInterfaces.Values.Where(x => x.mOtherDevs.Any()).Where(x => x.OtherDeviceStart != x.mOtherDevs.First().Value.Load))
			{
				interf.OtherDeviceStart = interf.mOtherDevs.First().Value.Load;
			}



			return doipTable;
		}
		/// <summary>
		/// Sets the Option flag of relays and dimmers on coupled output interfaces from the
		/// interface's Option value. 255 turns all flags on and 0 all off. 15 turns the first four
		/// in enumeration order on and the rest off, and 240 does the reverse. Any other value
		/// leaves the flags as they were.
		/// </summary>
		public static DoipTable FixCoupledDimmerAndRelays(this DoipTable doipTable)
		{
			foreach (var coupledMasterInterface in doipTable.OutputInterfaces.Values.Where(x => (int)x.Kind is (int)Interfaces.LIGHT_INTERFACE_COUPLED))
			{

				var option = coupledMasterInterface.Option;
				if (option is 255)
				{
					foreach (var item in coupledMasterInterface.mRelays)
					{
						item.Value.Option = true;
					}
					foreach (var item in coupledMasterInterface.mDimmers)
					{
						item.Value.Option = true;
					}
				}
				else if (option is 15)
				{
					foreach (var item in coupledMasterInterface.mRelays.Take(4))
					{
						item.Value.Option = true;
					}

					foreach (var item in coupledMasterInterface.mRelays.Skip(4))
					{
						item.Value.Option = false;
					}

					foreach (var item in coupledMasterInterface.mDimmers.Take(4))
					{
						item.Value.Option = true;
					}

					foreach (var item in coupledMasterInterface.mDimmers.Skip(4))
					{
						item.Value.Option = false;
					}
				}
				else if (option is 240)
				{
					foreach (var item in coupledMasterInterface.mRelays.Take(4))
					{
						item.Value.Option = false;
					}

					foreach (var item in coupledMasterInterface.mRelays.Skip(4))
					{
						item.Value.Option = true;
					}

					foreach (var item in coupledMasterInterface.mDimmers.Take(4))
					{
						item.Value.Option = false;
					}

					foreach (var item in coupledMasterInterface.mDimmers.Skip(4))
					{
						item.Value.Option = true;
					}
				}
				else if (option is 0)
				{
					foreach (var item in coupledMasterInterface.mRelays)
					{
						item.Value.Option = false;
					}
					foreach (var item in coupledMasterInterface.mDimmers)
					{
						item.Value.Option = false;
					}
				}



			}

			foreach (var coupledMasterInterface in doipTable.OutputInterfaces.Values.Where(x => (int)x.Kind is (int)Interfaces.FLUORICIENT_INTERFACE_COUPLED))
			{
				// The partner is the output interface on the same central unit and autobus whose
				// autobus address is one lower. First throws when no such interface exists.
				var fluor = coupledMasterInterface;
				var coupledFluorInterface = doipTable.OutputInterfaces.Values.First(x => x.BusAddress.Autobus == fluor.BusAddress.Autobus && x.BusAddress.CentralUnit == fluor.BusAddress.CentralUnit && x.BusAddress.AutobusAddress + 1 == fluor.BusAddress.AutobusAddress);
				var option = coupledMasterInterface.Option;
				// Only 255 and 240 are handled here. For 240, the first four relays of this
				// interface and the first four dimmers of its partner are switched off and the
				// rest on. Other values leave every flag unchanged.
				if (option is 255)
				{
					foreach (var item in fluor.mRelays)
					{
						item.Value.Option = true;
					}

					foreach (var item in fluor.mDimmers)
					{
						item.Value.Option = true;
					}

					foreach (var item in coupledFluorInterface.mRelays)
					{
						item.Value.Option = true;
					}

					foreach (var item in coupledFluorInterface.mDimmers)
					{
						item.Value.Option = true;
					}
				}
				else if (option is 240)
				{
					foreach (var item in fluor.mRelays.Take(4))
					{
						item.Value.Option = false;
					}

					foreach (var item in fluor.mRelays.Skip(4))
					{
						item.Value.Option = true;
					}

					foreach (var item in coupledFluorInterface.mDimmers.Take(4))
					{
						item.Value.Option = false;
					}

					foreach (var item in coupledFluorInterface.mDimmers.Skip(4))
					{
						item.Value.Option = true;
					}
				}
			}

			return doipTable;
		}

		/// <summary>
		/// For air-conditioner-over-IP input interfaces whose SensCount is 0, sets SensCount to the
		/// MaximumSensorZones of the possible interface type whose Id equals the interface's
		/// Option. That type comes from the definition the service returns for the interface kind.
		/// First throws when no type matches, and interfaces with a non-zero count are left alone.
		/// </summary>
		private static DoipTable RestoreSensorTotals(this DoipTable doipTable, ITdsInterfaceService tdsInterfaceService)
		{

			foreach (var aircoOverIp in doipTable.InputInterfaces.Select(x => x.Value).Where(x => (int)x.Kind is (int)Interfaces.AIRCONDITIONER_OVER_IP)
						 .Where(x => x.SensCount == 0)
						 .ToList())

			{
				aircoOverIp.SensCount = tdsInterfaceService.GetTdsInterfaceDefinition(aircoOverIp.GetKind()).PossibleTdsInterfaceTypes.Where(x => x.Id == aircoOverIp.Option).Select(x => x.HVACConfiguration.MaximumSensorZones).First();
			}

			return doipTable;

		}
		/// <summary>
		/// Makes sure group 0 and user 0 exist. A missing group 0 is created with the
		/// NoGroupAssigned resource text as its name and AllowAllExcept behaviour. User 0 is
		/// created as Guest in group 0 with the plain user cloud role. If user 0 exists but carries
		/// an e-mail address, it is replaced by a new Guest object, so its other settings are
		/// dropped as well.
		/// </summary>
		public static DoipTable FixDefaultUsersAndGroups(this DoipTable doipTable)
		{
			if (!doipTable.UserTable.Groups.ContainsKey(new TTAdres(0, (byte)Functions.USER_GROUP, 0)))
			{
				var noGroup = new Group(new ResourceManager("be.cyladex.resources.Resources.CardSoftRes", typeof(ProsoftNames).Assembly).GetString("NoGroupAssigned"), new TTAdres(0, (byte)Functions.USER_GROUP, 0));
				noGroup.AccessRuleBehavior = Group.AccessRuleBehaviorType.AllowAllExcept;
				doipTable.UserTable.Groups.Add(noGroup.Address, noGroup);
			}
			if (!doipTable.UserTable.Users.ContainsKey(new TTAdres(0, (byte)Functions.USER, 0)))
			{
				var guest = new User(new TTAdres(0, (byte)Functions.USER, 0), "Guest");
				guest.CloudRole = CloudRoleBase.CreateCloudRole(CloudRoles.User);
				guest.Group = new TTAdres(0, (byte)Functions.USER_GROUP, 0);
				doipTable.UserTable.Users[guest.Address] = guest;
			}
			else if (doipTable.UserTable.Users[new TTAdres(0, (byte)Functions.USER, 0)].EmailAddress is not null)
			{
				var guest = new User(new TTAdres(0, (byte)Functions.USER, 0), "Guest");
				guest.CloudRole = CloudRoleBase.CreateCloudRole(CloudRoles.User);
				guest.Group = new TTAdres(0, (byte)Functions.USER_GROUP, 0);
				doipTable.UserTable.Users[guest.Address] = guest;
			}

			return doipTable;

		}
		/// <summary>
		/// Renames the default regime group and six fixed regimes from resource texts and resets
		/// each regime's type. It indexes the dictionaries directly, so it expects all seven
		/// entries to exist. It runs after FixRegime so that old tables already use the new regime
		/// codes.
		/// </summary>
		public static DoipTable FixRegimeNames(this DoipTable doipTable)
		{
			doipTable.RegimeGroups[TTAdresses.DefaultRegimeGroup.GetGlobalCodeCode()].Name = doipTable.RmPSTxt.GetString("IDS_Regime");
			doipTable.Regimes[TTAdresses.AutoRegime.GetGlobalCodeCode()].Name = doipTable.RmPSTxt.GetString("R_AUTO");
			doipTable.Regimes[TTAdresses.AutoRegime.GetGlobalCodeCode()].RegimeType = RegimeType.AUTO;
			doipTable.Regimes[TTAdresses.NoneRegime.GetGlobalCodeCode()].Name = doipTable.RmPSTxt.GetString("R_MANUAL");
			doipTable.Regimes[TTAdresses.NoneRegime.GetGlobalCodeCode()].RegimeType = RegimeType.MANUAL;
			doipTable.Regimes[TTAdresses.PresenseRegime.GetGlobalCodeCode()].Name = doipTable.RmPSTxt.GetString("R_SIMULATION");
			doipTable.Regimes[TTAdresses.PresenseRegime.GetGlobalCodeCode()].RegimeType = RegimeType.SIMULATION;
			doipTable.Regimes[TTAdresses.WeekendRegime.GetGlobalCodeCode()].Name = doipTable.RmPSTxt.GetString("R_WEEKEND");
			doipTable.Regimes[TTAdresses.WeekendRegime.GetGlobalCodeCode()].RegimeType = RegimeType.WEEKEND;
			doipTable.Regimes[TTAdresses.WorkDayRegime.GetGlobalCodeCode()].Name = doipTable.RmPSTxt.GetString("R_WORKDAY");
			doipTable.Regimes[TTAdresses.WorkDayRegime.GetGlobalCodeCode()].RegimeType = RegimeType.WORKDAY;
			doipTable.Regimes[TTAdresses.CustomRegime.GetGlobalCodeCode()].Name = doipTable.RmPSTxt.GetString("R_CUSTOM");
			doipTable.Regimes[TTAdresses.CustomRegime.GetGlobalCodeCode()].RegimeType = RegimeType.CUSTOM;
			return doipTable;
		}
		/// <summary>
		/// Migrates regime numbering for tables written with a version below 2; version 2 and
		/// higher are returned as they are. Old numbers 1 to 6 map to the custom, auto, manual,
		/// simulation, workday and weekend regimes. The mapping is applied first to the regimes
		/// themselves and then to every regime function set, and numbers outside 1 to 6 keep their
		/// value.
		/// </summary>
		public static DoipTable FixRegime(this DoipTable doipTable, int versionNumber)
		{
			if (versionNumber >= 2)
			{
				return doipTable;
			}

			// Each regime is taken out of Regimes before it is renumbered and put back only in the
			// second loop, so a renumbered regime cannot overwrite one that still waits under its
			// old key.
			var regimesToChange = doipTable.GetFunctionList<TTRegime>(Functions.REGIME).ToList();
			foreach (var regime in regimesToChange)
			{
				doipTable.Regimes.Remove(regime.Key);
				//old codecodes for regime
				if (regime.Value.Address.mNr == 1) //CustomRegime
				{
					regime.Value.Address.mNr = TTAdresses.CustomRegime.mNr;
					regime.Value.RegimeType = RegimeType.CUSTOM;
				}
				else if (regime.Value.Address.mNr == 2)//AutoRegime
				{
					regime.Value.Address.mNr = TTAdresses.AutoRegime.mNr;
					regime.Value.RegimeType = RegimeType.AUTO;
					// The auto regime's first action gets its data cleared and the workday and
					// weekend clock tables added to its address list. First throws when the regime
					// has no action.
					TTFncSet fncSet = regime.Value.Actions.First();
					fncSet.Data = null;
					fncSet.AddToAddresList(TTAdresses.WorkDaysClockTable);
					fncSet.AddToAddresList(TTAdresses.WeekendClockTable);
				}
				else if (regime.Value.Address.mNr == 3)//NoneRegime
				{
					regime.Value.Address.mNr = TTAdresses.NoneRegime.mNr;
					regime.Value.RegimeType = RegimeType.MANUAL;
				}
				else if (regime.Value.Address.mNr == 4)//Standby Regime
				{
					regime.Value.Address.mNr = TTAdresses.PresenseRegime.mNr;
					regime.Value.RegimeType = RegimeType.SIMULATION;
				}
				else if (regime.Value.Address.mNr == 5)//Workday Regime
				{
					regime.Value.Address.mNr = TTAdresses.WorkDayRegime.mNr;
					regime.Value.RegimeType = RegimeType.WORKDAY;
				}
				else if (regime.Value.Address.mNr == 6)//Weekend Regime
				{
					regime.Value.Address.mNr = TTAdresses.WeekendRegime.mNr;
					regime.Value.RegimeType = RegimeType.WEEKEND;
				}

			}
			foreach (var regime in regimesToChange)
			{
				doipTable.Regimes[regime.Value.GetHashCode()] = regime.Value;
			}


			// Example: a function set with mFnc REGIME and Load 2 is changed to point at the new
			// auto regime number.
			var changableFncs = doipTable.GetDevices<TTDevice>().SelectMany(x => x.GetAllFunctionSets().Select(y => new System.Tuple<TTFncSet, TTDevice>(y, x))).Where(x => x.Item1.mFnc == (int)Functions.REGIME).ToList();
			foreach (var changeFnx in changableFncs)
			{
				if (changeFnx.Item1.Load == 1)
				{
					changeFnx.Item1.Load = TTAdresses.CustomRegime.mNr;
				}
				else if (changeFnx.Item1.Load == 2)
				{
					changeFnx.Item1.Load = TTAdresses.AutoRegime.mNr;
				}
				else if (changeFnx.Item1.Load == 3)
				{
					changeFnx.Item1.Load = TTAdresses.NoneRegime.mNr;
				}
				else if (changeFnx.Item1.Load == 4)
				{
					changeFnx.Item1.Load = TTAdresses.PresenseRegime.mNr;
				}
				else if (changeFnx.Item1.Load == 5)
				{
					changeFnx.Item1.Load = TTAdresses.WorkDayRegime.mNr;
				}
				else if (changeFnx.Item1.Load == 6)
				{
					changeFnx.Item1.Load = TTAdresses.WeekendRegime.mNr;
				}
			}

			// Only the first regime group is reset. Auto becomes its default, and its actions are
			// replaced by five activate actions for auto, workday, weekend, simulation and manual,
			// each with a one-byte zero OppositLvl. The custom regime gets no action here, and
			// First throws when there is no regime group.
			var regimeGroup = doipTable.RegimeGroups.Values.First();
			regimeGroup.DeaultRegime = TTAdresses.AutoRegime;

			regimeGroup.Actions.Clear();
			regimeGroup.Actions.Add(new TTFncSet(TTAdresses.AutoRegime, Actions.RegimeActivate, 255, 0) { OppositLvl = new byte[1] });
			regimeGroup.Actions.Add(new TTFncSet(TTAdresses.WorkDayRegime, Actions.RegimeActivate, 255, 0) { OppositLvl = new byte[1] });
			regimeGroup.Actions.Add(new TTFncSet(TTAdresses.WeekendRegime, Actions.RegimeActivate, 255, 0) { OppositLvl = new byte[1] });
			regimeGroup.Actions.Add(new TTFncSet(TTAdresses.PresenseRegime, Actions.RegimeActivate, 255, 0) { OppositLvl = new byte[1] });
			regimeGroup.Actions.Add(new TTFncSet(TTAdresses.NoneRegime, Actions.RegimeActivate, 255, 0) { OppositLvl = new byte[1] });



			return doipTable;


		}
		/// <summary>
		/// Voice interfaces whose LcdStart is -1 get start offsets built from the next free input
		/// latch on their central unit. Initialize is called only after the offsets have been set.
		/// </summary>
		public static DoipTable FixVoiceDisplay(this DoipTable doipTable)
		{
			foreach (var interf in doipTable.InputInterfaces.Values.OfType<VoiceInterface<VoiceTable.VoiceTable>>().Where(x => x.LcdStart == -1))
			{
				interf.SetStartOffsets(new InputStartOffsets(doipTable.GetNextILatch(interf.GetKind(), false, interf, interf.BusAddress.CentralUnit)));
				interf.Initialize();
			}

			return doipTable;
		}

		/// <summary>
		/// GUI tables whose address has function code 0 are moved to function code 55 on central
		/// unit 1. Each is removed and added again because Guis is keyed by the table's hash.
		/// FixGuiTableFunctionType later sets the function code of every GUI table once more.
		/// </summary>
		public static DoipTable FixGuiAddress(this DoipTable doipTable)
		{
			foreach (var guiTable in doipTable.Guis.Where(x => x.Value.Address.mFnc == 0).ToList())
			{
				doipTable.Guis.Remove(guiTable.Key);
				guiTable.Value.Address.mFnc = 55;
				guiTable.Value.Address.CentralUnit = 1;
				doipTable.Guis.Add(guiTable.Value.GetHashCode(), guiTable.Value);
			}
			return doipTable;
		}
		/// <summary>
		/// On button and touch-button interfaces that hold a sensor numbered at or beyond SensStart
		/// + SensCount, moves every sensor numbered SensStart + 16 or higher down by 8, in both
		/// number and IndexOnInterface, and re-keys it under its new index. Example: with SensStart
		/// 40, sensor 58 at index 18 becomes sensor 50 at index 10. References in function sets,
		/// display info and room function lists are shifted down by 8 as well.
		/// </summary>
		public static DoipTable Fix12116SensorRange(this DoipTable doipTable)
		{
			foreach (var digInputInterface in doipTable.InputInterfaces.Values.Where(x => x.GetKind() is (int)Interfaces.BUTTON or (int)Interfaces.BUTTON_TOUCH))
			{
				if (digInputInterface.Sensors.Any(x => x.Value.Address.mNr >= digInputInterface.SensStart + digInputInterface.SensCount))
				{
					// The old addresses are cloned before the shift so that the reference updates
					// below can still recognise them.
					var formerAdresses = digInputInterface.Sensors.Where(x => x.Value.Address.mNr >= 16 + digInputInterface.SensStart).Select(x => x.Value.Address.Clone()).OfType<TTAdres>().ToList();

					// Walking a clone of Sensors lets the loop remove and re-add entries in the
					// original.
					foreach (var sensor in digInputInterface.Sensors.Clone().Where(x => x.Value.Address.mNr >= 16 + digInputInterface.SensStart))
					{
						sensor.Value.Address.mNr -= 8;
						sensor.Value.IndexOnInterface -= 8;
						digInputInterface.Sensors.Remove(sensor.Key);
						digInputInterface.Sensors[sensor.Value.IndexOnInterface] = sensor.Value;
					}

					var aurusOledInterfaces =
						doipTable.InputInterfaces.Select(x => x.Value)
							.OfType<AURUS_OLED_Interface>()
							.Select(x => (AURUS_OLED_BASE)x);

					// A function set that points at a moved sensor keeps its central and function
					// code and only has its Load lowered by 8.
					foreach (var fncSet in doipTable.GetDevices<TTDevice>()
								 .SelectMany(x => x.GetAllFunctionSets())
								 .ToList())
					{
						//from first box change dependencies
						if (formerAdresses.FirstOrDefault(x => x.Equals(fncSet.GetSourceAdres())) is not null)
						{
							fncSet.Load -= 8;
						}
					}
					foreach (var aurusInterface in aurusOledInterfaces)
					{
						foreach (var dispInfo in aurusInterface.SensorDisplayInfo)
						{
							//from first box change dependencies
							if (formerAdresses.Any(x => x.GetHashCode() == dispInfo.mKey))
							{
								// Display info stores the sensor as an address hash in mKey. The
								// hash is decoded, lowered by 8 and encoded again, and mVisible is
								// refreshed from the moved sensor's ShowOnDisplay.
								var newAddress = new TTAdres(dispInfo.mKey);
								newAddress.mNr -= 8;
								dispInfo.mKey = newAddress.GetHashCode();
								TTSensor dispSensor = doipTable.GetDevice<TTSensor>(newAddress, false);
								dispInfo.mVisible = dispSensor.ShowOnDisplay;
							}
						}
					}
					foreach (var opusInterace in doipTable.InputInterfaces.Select(x => x.Value)
								 .OfType<be.cyladex.nbtfile.doip.interfaces.OpusInterface<OpusTable.OpusTable>>()
								 .ToList())
					{

						foreach (var item in opusInterace.Table.Rooms.SelectMany(x => x.Funtions))
						{
							//from first box change dependencies
							if (formerAdresses.Any(x =>
							x.CentralUnit == item.Central &&
							x.mFnc == item.FunctionType &&
							x.mNr == item.Load))
							{
								item.Load -= 8;
							}
						}
					}
				}

			}
			return doipTable;
		}
		/// <summary>
		/// For each RELAYMATRIX_13610 output interface without a FLUORICIENT_INTERFACE_COUPLED
		/// partner whose bus address hash is one higher, creates that partner. It has the same
		/// name, an autobus address one higher, output latches from GetNextOLatch, and a table
		/// address with function code 105 and the next free number on the same central unit.
		/// FixDimmerRelayCoupling later finds the partner by the same hash rule.
		/// </summary>
		public static DoipTable AddSecondPart13610Interface(this DoipTable doipTable)
		{
			var firstParts13610 = doipTable.OutputInterfaces.Where(x => (int)x.Value.Kind is (int)Interfaces.RELAYMATRIX_13610)
				.Select(x => x.Value).ToList();

			foreach (var tds13610Interface in firstParts13610)
			{
				if (doipTable.OutputInterfaces.Values.Where(x => x.GetKind() is (int)Interfaces.FLUORICIENT_INTERFACE_COUPLED).FirstOrDefault(x => x.BusAddress.GetHashCode() == (tds13610Interface.BusAddress.GetHashCode() + 1)) is null)
				{
					var busAddress = new BusAdres(tds13610Interface.BusAddress.CentralUnit, tds13610Interface.BusAddress.Autobus, tds13610Interface.BusAddress.AutobusAddress + 1);
					var addressArray = doipTable.GetNextOLatch((int)Interfaces.FLUORICIENT_INTERFACE_COUPLED, tds13610Interface.Address.CentralUnit);
					var second13610Interface = new OutputInterface(tds13610Interface.Name, (int)Interfaces.FLUORICIENT_INTERFACE_COUPLED, busAddress, addressArray[0], addressArray[1], addressArray[2], addressArray[3]);
					short nr = doipTable.GetNextFunctionAdresses(105, tds13610Interface.BusAddress.CentralUnit, 1, true)[0];
					second13610Interface.Address = new TTAdres(tds13610Interface.BusAddress.CentralUnit, 105, nr);
					doipTable.OutputInterfaces.Add(second13610Interface.GetHashCode(), second13610Interface);
				}

			}
			return doipTable;
		}
		/// <summary>
		/// Moves S1v2 input interfaces whose sensor range overlaps another interface's SensStart to
		/// a free sensor range and updates every reference. An overlap means another interface
		/// starts within [SensStart, SensStart + SensCount). Example: an interface at 40 with 13
		/// sensors overlaps one starting at 45.
		/// </summary>
		public static DoipTable FixSensorCountP1(this DoipTable doipTable)
		{

			var allP1Interfaces = doipTable.InputInterfaces.Select(x => x.Value).Where(x => (int)x.Kind is ((int)Interfaces.DIGITAL_INPUT_INTERFACE_S1v2)).ToList();
			// Output and input interfaces are combined as Interface so both kinds count as
			// overlaps, and the interface's own entry is excluded by address.
			var allInOutInterfaces = doipTable.OutputInterfaces.Select(x => (Interface)x.Value).Union(doipTable.InputInterfaces.Select(x => x.Value)).ToList();
			// The overlap check reads snapshots taken before any move, so an interface that has
			// just been moved is still compared by its old start.
			foreach (var p1Interface in allP1Interfaces.Where(x =>
				allInOutInterfaces.Where(z => !z.Address.Equals(x.Address)).Any(y => y.SensStart >= x.SensStart && y.SensStart < (x.SensStart + x.SensCount))))
			{
				var formerAdresses = p1Interface.Sensors.Select(x => x.Value.Address.Clone()).OfType<TTAdres>().ToList();
				// The interface is removed from InputInterfaces before the new range is requested
				// and is stored again afterwards under its hash.
				doipTable.InputInterfaces.Remove(p1Interface.GetHashCode());
				// newSensStart is the first of SensCount consecutive free sensor numbers on the
				// interface's central unit, and each sensor's Load becomes newSensStart plus its
				// key.
				var newSensStart = doipTable.GetNextFunctionAdresses((int)Functions.SENSOR, p1Interface.BusAddress.CentralUnit, p1Interface.SensCount, false)[0];
				var sensStartOffset = p1Interface.SensStart;
				p1Interface.SensStart = newSensStart;
				foreach (var item in p1Interface.Sensors)
				{
					item.Value.Load = (short)(newSensStart + item.Key);
				}

				doipTable.InputInterfaces[p1Interface.GetHashCode()] = p1Interface;
				// sensorNrDiff is the shift applied to outside references. Example: old start 40
				// and new start 100 give +60, so a function set that pointed at sensor 43 now
				// points at 103.
				var sensorNrDiff = p1Interface.SensStart - sensStartOffset;
				var aurusOledInterfaces =
					doipTable.InputInterfaces.Select(x => x.Value)
						.OfType<AURUS_OLED_Interface>()
						.Select(x => (AURUS_OLED_BASE)x);

				foreach (var fncSet in doipTable.GetDevices<TTDevice>()
							 .SelectMany(x => x.GetAllFunctionSets())
							 .ToList())
				{
					//from first box change dependencies
					if (formerAdresses.FirstOrDefault(x => x.Equals(fncSet.GetSourceAdres())) is not null)
					{
						fncSet.Load = (short)(fncSet.Load + sensorNrDiff);
					}
				}
				foreach (var aurusInterface in aurusOledInterfaces)
				{
					foreach (var dispInfo in aurusInterface.SensorDisplayInfo)
					{
						//from first box change dependencies
						if (formerAdresses.Any(x => x.GetHashCode() == dispInfo.mKey))
						{
							var newAddress = new TTAdres(dispInfo.mKey);
							newAddress.mNr = (short)(newAddress.mNr + sensorNrDiff);
							dispInfo.mKey = newAddress.GetHashCode();
							TTSensor dispSensor = doipTable.GetDevice<TTSensor>(newAddress, false);
							dispInfo.mVisible = dispSensor.ShowOnDisplay;
						}
					}
				}
				foreach (var opusInterace in doipTable.InputInterfaces.Select(x => x.Value)
							 .OfType<be.cyladex.nbtfile.doip.interfaces.OpusInterface<OpusTable.OpusTable>>()
							 .ToList())
				{

					foreach (var item in opusInterace.Table.Rooms.SelectMany(x => x.Funtions))
					{
						//from first box change dependencies
						if (formerAdresses.Any(x =>
						x.CentralUnit == item.Central &&
						x.mFnc == item.FunctionType &&
						x.mNr == item.Load))
						{
							item.Load = (short)(item.Load + sensorNrDiff);
						}
					}
				}
			}
			return doipTable;
		}

		/// <summary>
		/// On S1v2 interfaces where the sensor at index 4 still has ConsumerCategory 0, sets
		/// ConsumerCategory 1 on the sensors at indexes 4 and 5. Interfaces whose index-4 sensor
		/// already has another category are left as they are.
		/// </summary>
		public static DoipTable FixInjectionCategoryP1(this DoipTable doipTable)
		{
			foreach (var inputInterface in doipTable.InputInterfaces.Values.Where(x => (int)x.Kind is ((int)Interfaces.DIGITAL_INPUT_INTERFACE_S1v2)).Where(x => x.Sensors.Any(y => y.Value.IndexOnInterface == 4 && y.Value.ConsumerCategory is 0)).ToList())
			{
				foreach (var injectionSensor in inputInterface.Sensors.Select(x => x.Value).Where(x => x.IndexOnInterface == 4 || x.IndexOnInterface == 5).ToList())
				{
					injectionSensor.ConsumerCategory = 1;
				}
			}
			return doipTable;
		}
		/// <summary>
		/// For S1v2 interfaces with a total-power sensor but no Current_I_Amp sensor, switches the
		/// interface to three phases. It then adds sensors of types Current_I_Amp, Current_I_Amp_2
		/// and Current_I_Amp_3 at indexes 10, 11 and 12, numbered SensStart + 10 to + 12. Example:
		/// SensStart 40 gives sensors 50, 51 and 52. Their base name comes from the category-0
		/// total-power sensor, or is Phase when there is none.
		/// </summary>
		public static DoipTable AddMissingCurrentSensorsP1(this DoipTable doipTable)
		{
			foreach (var inputInterface in doipTable.InputInterfaces.Values.Where(x => (int)x.Kind is ((int)Interfaces.DIGITAL_INPUT_INTERFACE_S1v2))
						 .Where(x => x.Sensors.Any(y => y.Value.GetSensType() is (int)SensorType.Power_W_TotalPower) && x.Sensors.All(y => y.Value.GetSensType() != (int)SensorType.Current_I_Amp))
						 .ToList())
			{
				(inputInterface as DigitalInputInterface).PowerPhase = PowerPhase.THREE_PHASES;
				var baseName = "Phase";
				var powerSensor = inputInterface.Sensors.Select(x => x.Value).FirstOrDefault(x => x.GetSensType() == (int)SensorType.Power_W_TotalPower && x.ConsumerCategory == 0);
				if (powerSensor is not null)
				{
					baseName = powerSensor.BaseName;
				}
				{ //Add L1

					var meter = new TTSensor(baseName, inputInterface.BusAddress.CentralUnit, (short)(inputInterface.SensStart + 10));
					meter.ConsumerCategory = 0;
					meter.SetType((int)SensorType.Current_I_Amp);
					meter.SetSensorDefaults(inputInterface, () => doipTable.GlbVar, null, null);
					meter.IndexOnInterface = 10;
					meter.MasterIndexOnInterface = 0;
					inputInterface.AddSensorForIndex(meter, meter.IndexOnInterface);
				}
				{ //Add L2

					var meter = new TTSensor(baseName, inputInterface.BusAddress.CentralUnit, (short)(inputInterface.SensStart + 11));
					meter.ConsumerCategory = 0;
					meter.SetType((int)SensorType.Current_I_Amp_2);
					meter.SetSensorDefaults(inputInterface, () => doipTable.GlbVar, null, null);
					meter.IndexOnInterface = 11;
					meter.MasterIndexOnInterface = 0;
					inputInterface.AddSensorForIndex(meter, meter.IndexOnInterface);
				}
				{ //Add L3

					var meter = new TTSensor(baseName, inputInterface.BusAddress.CentralUnit, (short)(inputInterface.SensStart + 12));
					meter.ConsumerCategory = 0;
					meter.SetType((int)SensorType.Current_I_Amp_3);
					meter.SetSensorDefaults(inputInterface, () => doipTable.GlbVar, null, null);
					meter.IndexOnInterface = 12;
					meter.MasterIndexOnInterface = 0;
					inputInterface.AddSensorForIndex(meter, meter.IndexOnInterface);
				}

			}
			return doipTable;
		}

		/// <summary>
		/// Ties the three phase-current sensor types on every S1v2 interface to master index 0.
		/// Each is named after the category-0 total-power sensor's base name, or Phase when there
		/// is none. This also covers the sensors AddMissingCurrentSensorsP1 has just added.
		/// </summary>
		public static DoipTable FixMasterIndexOnP1(this DoipTable doipTable)
		{
			foreach (var inputInterface in doipTable.InputInterfaces.Values
				.Where(x => (int)x.Kind is ((int)Interfaces.DIGITAL_INPUT_INTERFACE_S1v2))
				.ToList())
			{
				var baseName = "Phase";
				var powerSensor = inputInterface.Sensors.Select(x => x.Value).FirstOrDefault(x => x.GetSensType() == (int)SensorType.Power_W_TotalPower && x.ConsumerCategory == 0);
				if (powerSensor is not null)
				{
					baseName = powerSensor.BaseName;
				}

				foreach (var phaseSensor in inputInterface.Sensors.Select(x => x.Value).Where(x => x.GetSensType() == (int)SensorType.Current_I_Amp || x.GetSensType() == (int)SensorType.Current_I_Amp_2 || x.GetSensType() == (int)SensorType.Current_I_Amp_3))
				{
					phaseSensor.MasterIndexOnInterface = 0;
					phaseSensor.Name = baseName;
				}
			}
			return doipTable;
		}

		/// <summary>
		/// On inverter and inverter-with-battery gateways, copies the master index of the
		/// category-0 total-power sensor onto the three phase-current sensor types. A gateway
		/// without such a sensor is skipped.
		/// </summary>
		public static DoipTable FixMasterIndexOnInverterSmartMeter(this DoipTable doipTable)
		{
			foreach (var modBusInterface in doipTable.InputInterfaces.Values.Where(x => (int)x.Kind is ((int)Interfaces.MODBUS_GATEWAY))
				.Where(x => (x as ModBusInterface).TypeOfModbusInterface is ModBusInterface.ModBusInterfaceType.INVERTER or ModBusInterface.ModBusInterfaceType.INVERTER_BATTERY)
				.ToList())
			{
				var powerReferenceSensor = modBusInterface.Sensors.Select(x => x.Value).FirstOrDefault(x => x.GetSensType() == (int)SensorType.Power_W_TotalPower && x.ConsumerCategory == 0);
				if (powerReferenceSensor is not null)
				{
					foreach (var phaseSensor in modBusInterface.Sensors.Select(x => x.Value).Where(x => x.GetSensType() == (int)SensorType.Current_I_Amp || x.GetSensType() == (int)SensorType.Current_I_Amp_2 || x.GetSensType() == (int)SensorType.Current_I_Amp_3))
					{
						phaseSensor.MasterIndexOnInterface = powerReferenceSensor.MasterIndexOnInterface;
					}
				}
			}
			return doipTable;
		}

		/// <summary>
		/// On charging-point gateways, each sensor's zone is its IndexOnInterface divided by 10
		/// with integer division, and its master index is the zone times NrOfSensorsPerCPConnector.
		/// Example: index 23 with 8 sensors per connector gives zone 2, master index 16 and
		/// mExternalZoneNr 2.
		/// </summary>
		public static DoipTable FixMasterIndexOnChargingPoints(this DoipTable doipTable)
		{
			foreach (var modBusInterface in doipTable.InputInterfaces.Values.Where(x => (int)x.Kind is ((int)Interfaces.MODBUS_GATEWAY))
				.Where(x => (x as ModBusInterface).TypeOfModbusInterface == ModBusInterface.ModBusInterfaceType.CHARGING_POINT)
				.ToList())
			{
				foreach (var sensor in modBusInterface.Sensors)
				{
					var zone = sensor.Value.IndexOnInterface / 10;
					sensor.Value.MasterIndexOnInterface = zone * (modBusInterface as ModBusInterface).NrOfSensorsPerCPConnector;
					sensor.Value.mExternalZoneNr = zone;
				}
			}
			return doipTable;
		}
		/// <summary>
		/// Converts old charging-point levels into power values on function sets that target a CP
		/// connector and use either RegimeActivate or the current-limit condition. A level from 1
		/// to 32 is multiplied by 230 for single phase and by 690 for three phases, so 16 gives
		/// 3680 or 11040; the level is then set to 0. A connector with another PowerPhase still
		/// gets its level cleared, with no power set. Levels outside 1 to 32 and sets whose
		/// connector is not found stay as they are.
		/// </summary>
		public static DoipTable FixChargingPointsCurrentLimitActionToChargingPowerLimit(this DoipTable doipTable)
		{
			foreach (var fncSet in doipTable.GetDevices<TTDevice>().SelectMany(x => x.GetAllFunctionSets()).Where(x => (x.Act == Actions.RegimeActivate || x.Condition == ConditionPropertie.CONDITION_TWCPCURRENTLIMIT) && x.mFnc == (int)Functions.CP_CONNECTOR).ToList())
			{
				if (fncSet.Lvl <= 32 && fncSet.Lvl > 0)
				{
					var cpController = doipTable.GetDevice<TTCPConnector>(fncSet.GetSourceAdres(), false);
					if (cpController is not null)
					{
						if (cpController.PowerPhase == PowerPhase.SINGLE_PHASE)
						{
							fncSet.SetPowerValue((short)(fncSet.Lvl * 230));
						}
						else if (cpController.PowerPhase == PowerPhase.THREE_PHASES)
						{
							fncSet.SetPowerValue((short)(fncSet.Lvl * 230 * 3));
						}
						fncSet.Lvl = 0;
					}
				}
			}
			return doipTable;
		}

		/// <summary>
		/// Gives AUDIO_PLAY actions on audio zones a one-byte zero OppositLvl when it is null;
		/// existing arrays are kept.
		/// </summary>
		public static DoipTable FixAudioZonePlaySourceAction(this DoipTable doipTable)
		{
			foreach (var fncSet in doipTable.GetDevices<TTDevice>().SelectMany(x => x.GetAllFunctionSets()).Where(x => x.Act == Actions.AUDIO_PLAY && x.mFnc == (int)Functions.AUDIOZONE).ToList())
			{
				if (fncSet.OppositLvl is null)
				{
					fncSet.OppositLvl = new byte[1];
				}
			}
			return doipTable;
		}



		/// <summary>
		/// On charging-point gateways holding both a total-power sensor and a Current_I_Amp sensor,
		/// removes every sensor of the three phase-current types. The keys are copied with ToList
		/// first, and gateways lacking either type keep their sensors.
		/// </summary>
		public static DoipTable RemoveCurrentSensorsChargingPoints(this DoipTable doipTable)
		{
			foreach (var modBusInterface in doipTable.InputInterfaces.Values.Where(x => (int)x.Kind is ((int)Interfaces.MODBUS_GATEWAY))
				.Where(x => (x as ModBusInterface).TypeOfModbusInterface == ModBusInterface.ModBusInterfaceType.CHARGING_POINT)
				.Where(x => x.Sensors.Any(y => y.Value.GetSensType() == (int)SensorType.Power_W_TotalPower) && x.Sensors.Any(y => y.Value.GetSensType() == (int)SensorType.Current_I_Amp))

			   .ToList())
			{
				foreach (var sensor in modBusInterface.Sensors.Where(x => x.Value.GetSensType() == (int)SensorType.Current_I_Amp || x.Value.GetSensType() == (int)SensorType.Current_I_Amp_2 || x.Value.GetSensType() == (int)SensorType.Current_I_Amp_3).ToList())
				{
					modBusInterface.Sensors.Remove(sensor.Key);
				}
			}
			return doipTable;
		}

		/// <summary>
		/// Passes each serial HVAC receiver's current HVAC device back to its own SetHVAC.
		/// </summary>
		public static DoipTable FixFixSerialDevices(this DoipTable doipTable)
		{
			foreach (var serialReceiver in doipTable.InputInterfaces.Values.OfType<IR_Cookie_HVAC>())
			{
				serialReceiver.SetHVAC(serialReceiver.GetHVACDevice());
			}
			return doipTable;
		}
		/// <summary>
		/// Asks every input interface to check its display info against the whole table.
		/// </summary>
		public static DoipTable FixSensorAndAudioList(this DoipTable doipTable)
		{
			foreach (var inputInterface in doipTable.InputInterfaces.Values)
			{
				inputInterface.CheckDisplayInfo(doipTable);
			}
			return doipTable;
		}
		/// <summary>
		/// Syncs each relay-matrix output interface with its coupled partner, found as the coupled
		/// interface whose bus address hash is one higher; masters without a partner are skipped.
		/// The partner takes the master's Option, and its relays take the names of the master
		/// dimmers under the same keys for the part that option enables. The master dimmers get
		/// their flags from the value, and finally every partner relay copies the flag of the
		/// master dimmer under its key.
		/// </summary>
		public static DoipTable FixDimmerRelayCoupling(this DoipTable table)
		{
			foreach (var coupledMasterInterface in table.OutputInterfaces.Values.OfType<OutputInterface>().Where(x => x.GetKind() == (int)Interfaces.RELAYMATRIX_13610))
			{
				var coupledRelayInterface = table.OutputInterfaces.Values.OfType<OutputInterface>().Where(x => x.GetKind() == (int)Interfaces.FLUORICIENT_INTERFACE_COUPLED).FirstOrDefault(x => x.BusAddress.GetHashCode() == coupledMasterInterface.BusAddress.GetHashCode() + 1);
				if (coupledRelayInterface is not null)
				{
					coupledRelayInterface.Option = coupledMasterInterface.Option;
					if (coupledMasterInterface.Option == 255)
					{
						foreach (var item in coupledRelayInterface.mRelays)
						{
							// Indexing mDimmers by the relay's key needs the master to have a
							// dimmer for every partner relay key.
							item.Value.Name = coupledMasterInterface.mDimmers[item.Key].Name;
						}
						foreach (var item in coupledMasterInterface.mDimmers)
						{
							item.Value.Option = true;
						}
					} 
					else if (coupledMasterInterface.Option == 15)
					{
						foreach (var item in coupledRelayInterface.mRelays.Take(4))
						{
							item.Value.Name = coupledMasterInterface.mDimmers[item.Key].Name;
						}
						foreach (var item in coupledMasterInterface.mDimmers.Take(4))
						{
							item.Value.Option = true;
						}
						// Skip(4).Take(4) limits the change to the fifth to eighth dimmers in
						// enumeration order.
						foreach (var item in coupledMasterInterface.mDimmers.Skip(4).Take(4))
						{
							item.Value.Option = false;
						}
					}
					else if (coupledMasterInterface.Option == 240)
					{
						foreach (var item in coupledRelayInterface.mRelays.Skip(4).Take(4))
						{
							item.Value.Name = coupledMasterInterface.mDimmers[item.Key].Name;
						}
						foreach (var item in coupledMasterInterface.mDimmers.Take(4))
						{
							item.Value.Option = false;
						}
						foreach (var item in coupledMasterInterface.mDimmers.Skip(4).Take(4))
						{
							item.Value.Option = true;
						}
					}
					else if (coupledMasterInterface.Option == 0)
					{
						foreach (var item in coupledMasterInterface.mDimmers)
						{
							item.Value.Option = false;
						}
					}

					// This runs for every Option value, so with an unhandled value the relays copy
					// whatever flags the dimmers already hold.
					foreach (var item in coupledRelayInterface.mRelays)
					{
						item.Value.Option = coupledMasterInterface.mDimmers[item.Key].Option;
					}
				}
			}
			// For light-coupled interfaces, the eight bits of Option are read from the top: index
			// i follows bit 7 − i, and a set bit turns both the dimmer and the relay at that index
			// off. Example: Option 15 (00001111) turns indexes 0 to 3 on and 4 to 7 off, and 240
			// gives the reverse. The interface needs dimmers and relays at keys 0 to 7.
			foreach (var interf in table.OutputInterfaces.Values.OfType<OutputInterface>().Where(x => x.GetKind() == (int)Interfaces.LIGHT_INTERFACE_COUPLED))
			{
				var option = interf.Option;
				for (int i = 0; i < 8; i++)
				{
					if ((option & 128) > 0)
					{

						interf.mDimmers[i].Option = false;
						interf.mRelays[i].Option = false;
					}
					else
					{
						interf.mDimmers[i].Option = true;
						interf.mRelays[i].Option = true;
					}
					// Shifting left brings the next lower bit into position 7 for the next index.
					option <<= 1;
				}
			}
			return table;
		}
		/// <summary>
		/// When the table has no room group, adds one default group named from the AllSections
		/// resource text with address values 0. A table that already has groups is unchanged.
		/// </summary>
		public static DoipTable CheckRoomSections(this DoipTable doipTable)
		{
			if (doipTable.RoomGroups.Count == 0)
			{
				var defaultRoomGroup = new TTRoomGroup(doipTable.RsmPro.GetString("AllSections"), 0x0, 0);
				doipTable.RoomGroups.Add(defaultRoomGroup.GetHashCode(), defaultRoomGroup);
			}
			return doipTable;
		}
		/// <summary>
		/// Clips clock lines so that workday lines keep only the bits of mask 31 and weekend lines
		/// only the bits of mask 96. Example: Days 127 becomes 31 on a workday line and 96 on a
		/// weekend line. A line is rewritten only when it runs on the day index its filter checks.
		/// </summary>
		public static DoipTable ChangeWeekendWeekClockLinesForRegimeReceive(this DoipTable doipTable)
		{
			//workday regime is not on weekend.
			foreach (var clockLine in doipTable.ClockLines.Select(x => x.Value).Where(x => x.ClockList is ClockTableTypes.Workday && x.GetExecuteOnDay(TTClockLine.GetIndexForDayOfWeek(5))).ToList())
			{
				clockLine.Days = (byte)(clockLine.Days & 31);
			}
			//weekend regime is not on weekdays
			foreach (var clockLine in doipTable.ClockLines.Select(x => x.Value).Where(x => x.ClockList is ClockTableTypes.Weekend && x.GetExecuteOnDay(TTClockLine.GetIndexForDayOfWeek(0))).ToList())
			{
				clockLine.Days = (byte)(clockLine.Days & 96);
			}
			return doipTable;
		}
		/// <summary>
		/// Removes clock lines whose output action has the raw value 251, while lines without an
		/// output are kept. The dictionary is copied with ToList so entries can be removed while
		/// the matches are walked.
		/// </summary>
		public static DoipTable RemoveTrimDataClockLines(this DoipTable doipTable)
		{
			foreach (var clockLine in doipTable.ClockLines.ToList().Where(x => x.Value.mOutput is not null)
				.Where(x => (int)x.Value.mOutput.Act == 251)
				.ToList())
			{
				doipTable.ClockLines.Remove(clockLine.Key);
			}
			return doipTable;
		}
		/// <summary>
		/// Replaces each fan function's mOutpfan that points at a shared output with that shared
		/// output's own Output, then empties SharedOutputs.
		/// </summary>
		public static DoipTable FlattenSharedOutputs(this DoipTable doipTable)
		{
			foreach (var sharedOutpt in doipTable.SharedOutputs)
			{
				foreach (var output in doipTable.GetDevices<TTFanFnc>().Where(x => x.mOutpfan.GetSourceAdres().Equals(sharedOutpt.Value.Address)).ToList())
				{
					output.mOutpfan = sharedOutpt.Value.Output;
				}
			}
			doipTable.SharedOutputs.Clear();
			return doipTable;
		}
		/// <summary>
		/// Removes permission rules whose UserGroupId matches no group key. The removal uses the
		/// rule's own hash as the key.
		/// </summary>
		public static DoipTable FixRulesWithDeletedGroup(this DoipTable doipTable)
		{
			foreach (var prule in doipTable.PermmissionsTable.PermissionRules.Where(x => !doipTable.UserTable.Groups.Keys.Any(y => y.Equals(x.Value.UserGroupId))).Select(x => x.Value).ToList())
			{
				doipTable.PermmissionsTable.PermissionRules.Remove(prule.GetHashCode());
			}
			return doipTable;
		}
		/// <summary>
		/// On each access controller, first drops access items whose id matches neither a group nor
		/// a user, then moves items marked as global rules into GlobalAccessItems. Such an item
		/// always leaves the controller, but it is stored only when no global item exists yet for
		/// the same user or group. A second global item for the same id is therefore dropped.
		/// </summary>
		public static DoipTable CompactGlobalRules(this DoipTable doipTable)
		{
			var accesControl = doipTable.GetFunctionList<TTAccessControl>(Functions.ACCESS_CONTROL).Select(x => x.Value).ToList();
			foreach (var ac in accesControl)
			{
				//remove not existing access items
				foreach (var toCkeck in ac.AccessItems.ToList())
				{
					var groupFound = doipTable.UserTable.Groups.Values.Any(x => x.Address.Equals(toCkeck.UserOrGroupId));
					var userFound = doipTable.UserTable.Users.Values.Any(x => x.Address.Equals(toCkeck.UserOrGroupId));
					if (!groupFound && !userFound)
					{
						ac.AccessItems.Remove(toCkeck);
					}
				}

				//take global rules to global rule table
				foreach (var globalRule in ac.AccessItems.Where(x => x.IsGlobalRule).ToList())
				{
					ac.AccessItems.Remove(globalRule);
					if (!doipTable.GlobalAccessItems.Values.Any(x => x.UserOrGroupId.Equals(globalRule.UserOrGroupId)))
					{
						doipTable.GlobalAccessItems[globalRule.GetHashCode()] = globalRule;
					}
				}
			}

			// The global rules stay in the global rule table, where FillGlobalRules took them from
			// when the table was written and where the access rules of a group read them ("All
			// readers"); spreading them back to the access controllers as their own items made a
			// rule set for all readers come back as one rule per reader.
			return doipTable;

		}
		/// <summary>
		/// For audio interfaces on the three listed drivers, hides the first zone's input that
		/// feeds the Undifined-type source; only mAudZones[0] is touched. SingleOrDefault throws
		/// when an interface holds more than one such source.
		/// </summary>
		public static DoipTable FixVisibilityUnknownAudioSource(this DoipTable doipTable)
		{
			foreach (var audioInterface in doipTable.InputInterfaces.Values.OfType<AlbeNorInterface>()
						 .Where(x => x.GetAudioDriver() is DedicatedDriver.GENERAL_PURPOSE or DedicatedDriver.CYLADEX_AVS
											   or DedicatedDriver.PIONEER_FIREWIRE_MAC))
			{
				var unknownSource = audioInterface.mAudSources.Values.SingleOrDefault(x => x.AudioSourceType is TTAudioSource.TTAudioSourceType.Undifined);
				if (unknownSource is not null)
				{
					var unknownSourceAudZoneInput = audioInterface.mAudZones[0].mInputs.FirstOrDefault(x => x.Nr == unknownSource.Load && x.CentralNr == unknownSource.Centrale);
					// Array.IndexOf returns -1 when no input matches, and the zone is then left as
					// it is.
					var zoneInputIndex = Array.IndexOf(audioInterface.mAudZones[0].mInputs, unknownSourceAudZoneInput);
					if (zoneInputIndex is not -1)
					{
						audioInterface.mAudZones[0].mInputs[zoneInputIndex].Visible = false;
					}
				}
			}
			return doipTable;
		}
		/// <summary>
		/// Removes sources named LINE-IN, AUX or OPT-IN from the listed audio interfaces and
		/// replaces their input slot in the first zone with a fresh TTAudZoneInput(0, false, -1,
		/// false). A source whose slot cannot be found is still removed.
		/// </summary>
		public static DoipTable FixLineInAudioSource(this DoipTable doipTable)
		{
			foreach (var audioInterface in doipTable.InputInterfaces.Values.OfType<AlbeNorInterface>()
						 .Where(x => x.GetAudioDriver() is DedicatedDriver.GENERAL_PURPOSE or DedicatedDriver.CYLADEX_AVS
											   or DedicatedDriver.PIONEER_FIREWIRE_MAC))
			{
				// Keys are collected here and removed after the loop, because mAudSources is being
				// enumerated during the loop.
				var toRemove = new List<int>();
				foreach (var audioSource in audioInterface.mAudSources)
				{
					if (audioSource.Value.Name is "LINE-IN" or "AUX" or "OPT-IN")
					{
						toRemove.Add(audioSource.Key);
						var unknownSourceAudZoneInput = audioInterface.mAudZones[0].mInputs.FirstOrDefault(x => x.Nr == audioSource.Value.Load && x.CentralNr == audioSource.Value.Centrale);
						if (unknownSourceAudZoneInput is null)
						{
							continue;
						}
						var zoneInputIndex = Array.IndexOf(audioInterface.mAudZones[0].mInputs, unknownSourceAudZoneInput);
						if (zoneInputIndex is not -1)
						{
							audioInterface.mAudZones[0].mInputs[zoneInputIndex] = new TTAudZoneInput(0, false, -1, false);
						}
					}
				}

				foreach (var item in toRemove)
				{
					audioInterface.mAudSources.Remove(item);
				}
			}
			return doipTable;
		}
		/// <summary>
		/// Adds an Undifined-type source named OTHER to each listed audio interface that has none.
		/// The source takes the next free audio-source number on the interface's central unit, and
		/// its brand and type come from the first device of the first IR output. Its underlying
		/// device id is taken from the first existing source, so the interface needs at least one
		/// source.
		/// </summary>
		public static DoipTable AddUnknownAudioSource(this DoipTable doipTable)
		{
			foreach (var audioInterface in doipTable.InputInterfaces.Values.OfType<AlbeNorInterface>()
						 .Where(x => x.GetAudioDriver() is DedicatedDriver.GENERAL_PURPOSE or DedicatedDriver.CYLADEX_AVS
											   or DedicatedDriver.PIONEER_FIREWIRE_MAC))
			{
				if (!audioInterface.mAudSources.Values.Any(x => x.AudioSourceType is TTAudioSource.TTAudioSourceType.Undifined) && audioInterface.GetAudioDriver() is not DedicatedDriver.LINN)

				{
					var nextNr = doipTable.GetNextFunctionAdresses((int)Functions.AUDIOSOURCE, audioInterface.Address.CentralUnit, 1, true)[0];
					var centralNr = audioInterface.IRtable.mOutputs[0].mDevices[0].mBrand;
					var deviceType = audioInterface.IRtable.mOutputs[0].mDevices[0].mType;
					TTAudioSource ttAudioSource = new TTAudioSource("OTHER", nextNr, audioInterface.Address.CentralUnit,
						false, true, (audioInterface.mAudSources.Count + 1),
						centralNr, deviceType, Array.Empty<TTPreset>());
					ttAudioSource.UnderlayingDeviceId = audioInterface.mAudSources.Values[0].UnderlayingDeviceId;
					ttAudioSource.HasFeedback = true;
					ttAudioSource.AudioSourceType = TTAudioSource.TTAudioSourceType.Undifined;
					ttAudioSource.SupportNextPrevious = TTAudioSource.TTNextPreviousSupport.MAYBE;
					audioInterface.IRtable.mOutputs[0].mDevices[0].mSources.Add(ttAudioSource.GetHashCode());
					// After the Add, Count − 1 is the zero-based zone input slot for the new key.
					// Example: sources under keys 1 to 3 give the new key 4, and zone-0 input 3 is
					// made available but hidden.
					audioInterface.mAudSources.Add(audioInterface.mAudSources.Count + 1, ttAudioSource);
					audioInterface.mAudZones[0].mInputs[audioInterface.mAudSources.Count - 1].Available = true;
					audioInterface.mAudZones[0].mInputs[audioInterface.mAudSources.Count - 1].Visible = false;
					audioInterface.mAudZones[0].mInputs[audioInterface.mAudSources.Count - 1].CentralNr = ttAudioSource.Centrale;
					audioInterface.mAudZones[0].mInputs[audioInterface.mAudSources.Count - 1].Nr = ttAudioSource.Load;

				}

			}
			return doipTable;
		}
		/// <summary>
		/// On general-purpose dedicated audio interfaces, renames the first favourites source from
		/// FM to TOP 10. Other names, and interfaces without such a source, are left alone.
		/// </summary>
		public static DoipTable FixNuvoSourceName(this DoipTable doipTable)
		{
			foreach (var audioInterface in doipTable.InputInterfaces.Values.OfType<AlbeNorInterface>().Where(x => x.GetAudioDriver() is DedicatedDriver.GENERAL_PURPOSE && x.IsDedicated()))
			{
				var favoriteSource = audioInterface.mAudSources.Values.FirstOrDefault(x => x.AudioSourceType is TTAudioSource.TTAudioSourceType.Favorits);
				if (favoriteSource?.Name is "FM")
				{
					favoriteSource.Name = "TOP 10";
				}

			}
			return doipTable;
		}

		/// <summary>
		/// For the listed drivers plus one more, sets SupportNextPrevious of the first
		/// Undifined-type source to MAYBE. Taken together, the two conditions mean any such source
		/// ends up with MAYBE, and interfaces without one are untouched.
		/// </summary>
		public static DoipTable FixUnknownAudioSourceSupportNextPrevious(this DoipTable doipTable)
		{
			foreach (var audioInterface in doipTable.InputInterfaces.Values.OfType<AlbeNorInterface>()
						 .Where(x => x.GetAudioDriver() is DedicatedDriver.GENERAL_PURPOSE or DedicatedDriver.CYLADEX_AVS
											   or DedicatedDriver.PIONEER_FIREWIRE_MAC or DedicatedDriver.LINN))
			{
				var unknownSource = audioInterface.mAudSources.Values.FirstOrDefault(x => x.AudioSourceType is TTAudioSource.TTAudioSourceType.Undifined);
				if (unknownSource is null || unknownSource.SupportNextPrevious is not TTAudioSource.TTNextPreviousSupport.MAYBE)
				{
					if (unknownSource is not null)
					{
						unknownSource.SupportNextPrevious = TTAudioSource.TTNextPreviousSupport.MAYBE;
					}
				}
			}
			return doipTable;
		}

		/// <summary>
		/// On every input interface, groups consumption sensors by BaseName and
		/// MasterIndexOnInterface. The first real-time sensor of each group is linked to the first
		/// total, quarterly and monthly sensor of that group. Groups without a real-time sensor get
		/// no links.
		/// </summary>
		public static DoipTable FixLinkedSensors(this DoipTable doipTable)
		{
			foreach (var inputInterface in doipTable.InputInterfaces.Values)
			{
				var sensorsWithLinkedSensors = inputInterface.Sensors.Values
					.Where(x => x.IsConsumptionSensor());

				// Any exception stops the linking for the current interface and is discarded.
				// Links added before it stay, and the loop carries on with the next interface.
				try
				{
					foreach (var sensorGroup in sensorsWithLinkedSensors.GroupBy(x => (x.BaseName, x.MasterIndexOnInterface))
						.Select(x => x.ToList()))
					{
						var realTime = sensorGroup.FirstOrDefault(x => x.IsRealTimeSensor());
						var total = sensorGroup.FirstOrDefault(x => x.IsTotalSenor());
						var quarterly = sensorGroup.FirstOrDefault(x => x.IsQuarterlyAvearge());
						var monthly = sensorGroup.FirstOrDefault(x => x.IsMonthlyPeak());
						if (realTime is not null)
						{
							if (total is not null)
							{
								realTime.LinkedSensors.Add(total.Address);
							}
							if (quarterly is not null)
							{
								realTime.LinkedSensors.Add(quarterly.Address);
							}
							if (monthly is not null)
							{
								realTime.LinkedSensors.Add(monthly.Address);
							}
						}
					}
				}
				catch (Exception)
				{
				}
			}
			return doipTable;
		}

		/// <summary>
		/// Merges clock tables that share a number across central units into the central-unit-1
		/// table with that number. Each function set of the other tables is stored in that table's
		/// ClockLines under its source address, so a line with the same address replaces the
		/// existing one. The other tables are then removed, and regime actions that pointed at a
		/// removed table are deleted.
		/// </summary>
		public static DoipTable MergeClockTables(this DoipTable doipTable)
		{
			var clockTableGroups = doipTable.ClockTables.Values.GroupBy(x => x.Address.mNr).ToList();
			List<TTAdres> removedTables = new List<TTAdres>();
			foreach (var clockTableGroup in clockTableGroups.Where(x => x.Count() > 1))
			{
				var cu1ClockTable = doipTable.GetDevice<TTClockTable>(new TTAdres(1, (int)Functions.CLOCKTABLE, clockTableGroup.Key), false);
				foreach (var others in clockTableGroup.Where(x => x.Address.CentralUnit != 1))
				{
					foreach (var clockItem in others.GetAllFunctionSets())
					{

						cu1ClockTable.ClockLines[clockItem.GetSourceAdres()] = clockItem;
					}
					doipTable.ClockTables.Remove(others.GetHashCode());
					removedTables.Add(others.Address);
				}
			}
			foreach (var regime in doipTable.Regimes.Values)
			{
				regime.Actions.RemoveAll(x => removedTables.Any(y => x.GetSourceAdres().Equals(y)));
			}
			return doipTable;
		}

		#region Global And Local Moods
		/// <summary>
		/// For each general mood that lists partial moods, finds the general mood each partial
		/// entry points at by central, load and function code. It appends that mood's relay,
		/// dimmer, motor, RGB and tunable-white function sets, and copies its external functions
		/// that have a device. Absorbed moods are removed only after the loops, because
		/// partialMoods is a lazy query over Generalmoods and removing entries during it would
		/// change the collection being walked.
		/// </summary>
		private static DoipTable CompressGlobalGeneralMoods(this DoipTable doip)
		{
			var partialMoods = doip.Generalmoods.Select(x => x.Value).Where(x => x.PartialGeneralMoods.Count > 0);
			List<TTGeneralMood> toRemove = new List<TTGeneralMood>();
			foreach (var partialMood in partialMoods)
			{
				foreach (var partial in partialMood.PartialGeneralMoods)
				{
					var generalMood = doip.Generalmoods.Select(x => x.Value)
						.Where(x => partial.Centrale == x.Centrale && partial.Load == x.Load && partial.mFnc == x.Fnc)
						.FirstOrDefault();
					if (generalMood is not null)
					{
						toRemove.Add(generalMood);
						partialMood.RelayFunctionSets.AddRange(generalMood.RelayFunctionSets);
						partialMood.DimmerFunctionSets.AddRange(generalMood.DimmerFunctionSets);
						partialMood.MotorLevelFunctionSets.AddRange(generalMood.MotorLevelFunctionSets);
						partialMood.RgbFunctionSets.AddRange(generalMood.RgbFunctionSets);
						partialMood.TunableWhiteFunctionSets.AddRange(generalMood.TunableWhiteFunctionSets);
						foreach (var ex in generalMood.Extfncs)
						{
							if (ex.Value.HasDevice())
							{
								// An external function under a key the mood already holds is
								// overwritten by the absorbed one.
								partialMood.Extfncs[ex.Key] = ex.Value;
							}
						}
					}
				}
			}
			foreach (var item in toRemove)
			{
				doip.Generalmoods.Remove(item.GetHashCode());
			}
			return doip;
		}
		/// <summary>
		/// Folds local moods into the local mood that references them through an output with
		/// function code 8 and a Load of 10000 or more. Each slot of the referenced mood whose mFnc
		/// is not 0 overwrites the slot with the same index, while its empty slots leave the
		/// original. Example: if only slot 2 of the referenced mood is filled, just slot 2 changes.
		/// Referenced moods are removed at the end.
		/// </summary>
		private static DoipTable CompressGlobalLocalMoods(this DoipTable doip)
		{
			var localMoodsWithFncs = doip.Localmoods.Select(x => x.Value).Where(x => x.mOutput.Any(y => y.mFnc == 8 && y.Load >= 10000)).ToList();
			List<TTLocalMood> toRemove = new List<TTLocalMood>();
			foreach (var localMood in localMoodsWithFncs)
			{
				foreach (var partial in localMood.mOutput.Where(x => x.mFnc == 8 && x.Load >= 10000).ToList())
				{
					TTLocalMood generalMood = doip.Localmoods.Select(x => x.Value)
						.Where(x => partial.Centrale == x.Centrale && partial.Load == x.Load && partial.mFnc == x.Fnc)
						.FirstOrDefault();
					if (generalMood is not null)
					{
						toRemove.Add(generalMood);
						// The copy runs over the referenced mood's length, so the referencing
						// mood's mOutput must be at least as long.
						for (int i = 0; i < generalMood.mOutput.Length; i++)
						{
							if (generalMood.mOutput[i].mFnc != 0)
							{
								localMood.mOutput[i] = generalMood.mOutput[i];
							}
						}
					}
				}
			}
			foreach (var item in toRemove)
			{
				doip.Localmoods.Remove(item.GetHashCode());
			}
			return doip;
		}
		#endregion Global And Local Moods
	}
}
