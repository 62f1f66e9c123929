/*
 * Builds copies of a DoipTable and relays change notifications from its parts. Clone and CloneHack
 * build a new table named after GlbVar.nameKl. They fill each keyed collection with a Clone of
 * every source entry under the same key. Some members are assigned directly, so copy and source
 * hold the same instances. The two methods differ only in how Guis is copied. The private handlers
 * turn events from GlbVar, NbtMetaData and a function collection view into this table's own
 * PropertyChanged raises or TempFunctions removals. FirePropertyChanged and
 * FirePreviewPropertyChanged are the shared points where the table's two events are raised.
 */
using be.cyladex.nbtfile.devices;
namespace be.cyladex.nbtfile.doip;

using be.cyladex.nbtbase;
using be.cyladex.nbtbase.classes;
using be.cyladex.nbtbase.doip.metadata;
using be.cyladex.nbtbase.Mitsubishi;
using be.cyladex.nbtfile.doip.interfaces;
using be.cyladex.nbtfile.doip.motors;
using be.cyladex.nbtfile.interfaces;
using be.cyladex.nbtfile.users;
using System;
using System.Collections.Generic;
using System.Collections.Specialized;
using System.ComponentModel;
using System.Linq;
using System.Runtime.CompilerServices;
using be.cyladex.guitable.guitable;

public partial class DoipTable : INotifyPropertyChanged, INotifyPreviewPropertyChanged
{
	/// <summary>
	/// Returns a copy whose collection entries are new objects made by each entry's own Clone. Each
	/// result is cast back to the collection's element type, so a Clone returning another type
	/// throws InvalidCastException partway through the copy. Entries keep their keys, except in
	/// GlobalAccessItems. Adding a new collection to DoipTable needs a matching loop here and in
	/// CloneHack, or the copy silently starts empty for it.
	/// </summary>
	public DoipTable Clone()
	{
		// The new table is constructed from the source's GlbVar.nameKl. GlbVar itself is replaced
		// by a clone further down.
		DoipTable doipTable = new DoipTable(GlbVar.nameKl);
		// These five members are assigned, not cloned. For reference types the copy therefore
		// shares user, permission, central and metadata objects with the source, and a change
		// through one table is seen by the other.
		doipTable.UserTable = UserTable;
		doipTable.PermmissionsTable = PermmissionsTable;
		doipTable.OldCentral = OldCentral;
		doipTable.OldCentralBus = OldCentralBus;
		doipTable.NbtMetaData = NbtMetaData;

		foreach (var central in Centrales)
		{
			// Centrales entries need no cast, unlike the loops below, which cast each Clone
			// result.
			doipTable.Centrales[central.Key] = central.Value.Clone();
		}

		foreach (var inputInterface in InputInterfaces)
		{
			doipTable.InputInterfaces[inputInterface.Key] = (InputInterface)inputInterface.Value.Clone();
		}

		foreach (var transFnc in TransparentFncs)
		{
			doipTable.TransparentFncs[transFnc.Key] = (TTTransFnc)transFnc.Value.Clone();
		}

		foreach (var timedFnc in TimedFncs)
		{
			doipTable.TimedFncs[timedFnc.Key] = (TTTimedFnc)timedFnc.Value.Clone();
		}

		foreach (var clockTable in ClockTables)
		{
			doipTable.ClockTables[clockTable.Key] = (TTClockTable)clockTable.Value.Clone();
		}

		foreach (var motionDetector in MotionDetectors)
		{
			doipTable.MotionDetectors[motionDetector.Key] = (TTMotionDetector)motionDetector.Value.Clone();
		}

		foreach (var ifElseFnc in IfElseFncs)
		{
			doipTable.IfElseFncs[ifElseFnc.Key] = (TTIfElseFnc)ifElseFnc.Value.Clone();
		}

		foreach (var fanFnc in FanFncs)
		{
			doipTable.FanFncs[fanFnc.Key] = (TTFanFnc)fanFnc.Value.Clone();
		}

		foreach (var fan in VentFncs)
		{
			doipTable.VentFncs[fan.Key] = (TTFan)fan.Value.Clone();
		}

		foreach (var fancoil in FanCoilFncs)
		{
			doipTable.FanCoilFncs[fancoil.Key] = (TTFanCoil)fancoil.Value.Clone();
		}

		foreach (var Output in SharedOutputs)
		{
			doipTable.SharedOutputs[Output.Key] = (TTSharedOutput)Output.Value.Clone();
		}

		foreach (var service in SystemServices)
		{
			doipTable.SystemServices[service.Key] = (TTSystemService)service.Value.Clone();
		}

		foreach (var motorFnc in MotorFncs)
		{
			doipTable.MotorFncs[motorFnc.Key] = (TTMotorFnc)motorFnc.Value.Clone();
		}

		foreach (var rgbGroup in RgbGroups)
		{
			doipTable.RgbGroups[rgbGroup.Key] = (TTRgbDimmerGroup)rgbGroup.Value.Clone();
		}

		foreach (var motorGroup in MotorGroups)
		{
			doipTable.MotorGroups[motorGroup.Key] = (TTMotorGroup)motorGroup.Value.Clone();
		}

		foreach (var tunableWhiteGroup in TunableWhiteGroups)
		{
			doipTable.TunableWhiteGroups[tunableWhiteGroup.Key] = (TTTCDimmerGroup)tunableWhiteGroup.Value.Clone();
		}

		foreach (var calculation in Calculations)
		{
			doipTable.Calculations[calculation.Key] = (TTCalculation)calculation.Value.Clone();
		}

		foreach (var localMood in Localmoods)
		{
			doipTable.Localmoods[localMood.Key] = (TTLocalMood)localMood.Value.Clone();
		}

		foreach (var element in ConstantLightControls)
		{
			doipTable.ConstantLightControls[element.Key] = (TTCLCFunction)element.Value.Clone();
		}

		foreach (var element in DimmerGroups)
		{
			doipTable.DimmerGroups[element.Key] = (TTDimGroup)element.Value.Clone();
		}

		foreach (var element in Rgbs)
		{
			doipTable.Rgbs[element.Key] = (TTRGBDimmerBase)element.Value.Clone();
		}

		foreach (var element in RegimeGroups)
		{
			doipTable.RegimeGroups[element.Key] = (TTRegimeGroup)element.Value.Clone();
		}

		foreach (var element in TunableWhites)
		{
			doipTable.TunableWhites[element.Key] = (TTCDimmerBase)element.Value.Clone();
		}

		foreach (var element in TimedLocalMoods)
		{
			doipTable.TimedLocalMoods[element.Key] = (TTLocalMood)element.Value.Clone();
		}

		foreach (var videoDoorPhone in VideoDoorPhones)
		{
			doipTable.VideoDoorPhones[videoDoorPhone.Key] = (TTVideoDoorPhone)videoDoorPhone.Value.Clone();
		}

		foreach (var element in Generalmoods)
		{
			doipTable.Generalmoods[element.Key] = (TTGeneralMood)element.Value.Clone();
		}

		foreach (var OutputInterface in OutputInterfaces)
		{
			doipTable.OutputInterfaces[OutputInterface.Key] = (OutputInterface)OutputInterface.Value.Clone();
		}
		foreach (var condition in Conditions)
		{
			doipTable.Conditions[condition.Key] = (TTCondition)condition.Value.Clone();
		}

		foreach (var message in Messages)
		{
			doipTable.Messages[message.Key] = (TTMessage)message.Value.Clone();
		}

		foreach (var alarm in Alarms)
		{
			doipTable.Alarms[alarm.Key] = (TTAlarm)alarm.Value.Clone();
		}

		foreach (var email in Emails)
		{
			doipTable.Emails[email.Key] = (TTEmail)email.Value.Clone();
		}

		foreach (var element in RoomGroups)
		{
			doipTable.RoomGroups[element.Key] = (TTRoomGroup)element.Value.Clone();
		}

		foreach (var element in Procesfncs)
		{
			doipTable.Procesfncs[element.Key] = (TTProcesFnc)element.Value.Clone();
		}

		foreach (var element in Flags)
		{
			doipTable.Flags[element.Key] = (TTFlag)element.Value.Clone();
		}

		foreach (var element in VentilationEngines)
		{
			doipTable.VentilationEngines[element.Key] = (TTVentilationEngine)element.Value.Clone();
		}

		foreach (var element in Sensors)
		{
			doipTable.Sensors[element.Key] = (TTSensor)element.Value.Clone();
		}

		foreach (var element in Charts)
		{
			doipTable.Charts[element.Key] = (TTChart)element.Value.Clone();
		}

		foreach (var element in AstroClocks)
		{
			doipTable.AstroClocks[element.Key] = (TTAstroClock)element.Value.Clone();
		}

		// Stepfuncties entries are cast to TTLocalMood, the same type used for Localmoods and
		// TimedLocalMoods.
		foreach (var element in Stepfuncties)
		{
			doipTable.Stepfuncties[element.Key] = (TTLocalMood)element.Value.Clone();
		}

		foreach (var element in Rooms)
		{
			doipTable.Rooms[element.Key] = (TTRoom)element.Value.Clone();
		}

		foreach (var element in ClockLines)
		{
			doipTable.ClockLines[element.Key] = (TTClockLine)element.Value.Clone();
		}

		foreach (var element in Regimes)
		{
			doipTable.Regimes[element.Key] = (TTRegime)element.Value.Clone();
		}

		// Only the values are walked here, so the source keys are dropped.
		foreach (var element in GlobalAccessItems.Values)
		{
			// Each item is stored under the hash code of the source item, not of its clone. If two
			// source items give the same hash code, the later one overwrites the earlier, and the
			// copy holds fewer entries than the source.
			doipTable.GlobalAccessItems[element.GetHashCode()] = (TTAccessControl.AccessItem)element.Clone();
		}

		// Gui tables are deep-copied here. This is the one step where Clone differs from
		// CloneHack.
		foreach (var element in Guis)
		{
			doipTable.Guis[element.Key] = (DoipGuiTable)element.Value.Clone();
		}

		// ToList makes all license clones before any is added, so Licenties of the new table is
		// only touched after every Clone call has succeeded.
		foreach (var item in Licenties.Select(x => x.Clone()).ToList())
		{
			doipTable.Licenties.Add((TTLicense)item);
		}

		// GlbVar is cloned after the new table was built from its nameKl. Any setter logic on
		// GlbVar runs at this point, after all collections are filled.
		doipTable.GlbVar = GlbVar.Clone();
		// GuiLicenties are appended rather than assigned, so they land after whatever the
		// constructor may already have put in the list.
		doipTable.GuiLicenties.AddRange(GuiLicenties.Select(x => (GuiLicense)x.Clone()).ToList());

		foreach (var element in DaylightCurves)
		{
			doipTable.DaylightCurves[element.Key] = (TTDaylightSinusCurveFunction)element.Value.Clone();
		}
		// MitsubishiSpeeds and EnergyManagement are assigned directly like the members at the top,
		// so for reference types they are shared with the source.
		doipTable.MitsubishiSpeeds = MitsubishiSpeeds;
		doipTable.EnergyManagement = this.EnergyManagement;
		return doipTable;
	}

	/// <summary>
	/// Same copy as Clone, member for member, except that Guis values are not cloned. The new
	/// table's Guis dictionary holds the very same DoipGuiTable objects as the source, so editing a
	/// GUI through either table changes both. Every other collection entry is cloned and cast
	/// exactly as in Clone, with the same GlobalAccessItems rekeying by source hash code.
	/// </summary>
	public DoipTable CloneHack()
	{
		DoipTable doipTable = new DoipTable(GlbVar.nameKl);
		doipTable.UserTable = UserTable;
		doipTable.PermmissionsTable = PermmissionsTable;
		doipTable.OldCentral = OldCentral;
		doipTable.OldCentralBus = OldCentralBus;
		doipTable.NbtMetaData = NbtMetaData;

		foreach (var central in Centrales)
		{
			doipTable.Centrales[central.Key] = central.Value.Clone();
		}

		foreach (var inputInterface in InputInterfaces)
		{
			doipTable.InputInterfaces[inputInterface.Key] = (InputInterface)inputInterface.Value.Clone();
		}

		foreach (var transFnc in TransparentFncs)
		{
			doipTable.TransparentFncs[transFnc.Key] = (TTTransFnc)transFnc.Value.Clone();
		}

		foreach (var timedFnc in TimedFncs)
		{
			doipTable.TimedFncs[timedFnc.Key] = (TTTimedFnc)timedFnc.Value.Clone();
		}

		foreach (var clockTable in ClockTables)
		{
			doipTable.ClockTables[clockTable.Key] = (TTClockTable)clockTable.Value.Clone();
		}

		foreach (var motionDetector in MotionDetectors)
		{
			doipTable.MotionDetectors[motionDetector.Key] = (TTMotionDetector)motionDetector.Value.Clone();
		}

		foreach (var ifElseFnc in IfElseFncs)
		{
			doipTable.IfElseFncs[ifElseFnc.Key] = (TTIfElseFnc)ifElseFnc.Value.Clone();
		}

		foreach (var fanFnc in FanFncs)
		{
			doipTable.FanFncs[fanFnc.Key] = (TTFanFnc)fanFnc.Value.Clone();
		}

		foreach (var fan in VentFncs)
		{
			doipTable.VentFncs[fan.Key] = (TTFan)fan.Value.Clone();
		}

		foreach (var fancoil in FanCoilFncs)
		{
			doipTable.FanCoilFncs[fancoil.Key] = (TTFanCoil)fancoil.Value.Clone();
		}

		foreach (var Output in SharedOutputs)
		{
			doipTable.SharedOutputs[Output.Key] = (TTSharedOutput)Output.Value.Clone();
		}

		foreach (var service in SystemServices)
		{
			doipTable.SystemServices[service.Key] = (TTSystemService)service.Value.Clone();
		}

		foreach (var motorFnc in MotorFncs)
		{
			doipTable.MotorFncs[motorFnc.Key] = (TTMotorFnc)motorFnc.Value.Clone();
		}

		foreach (var rgbGroup in RgbGroups)
		{
			doipTable.RgbGroups[rgbGroup.Key] = (TTRgbDimmerGroup)rgbGroup.Value.Clone();
		}

		foreach (var motorGroup in MotorGroups)
		{
			doipTable.MotorGroups[motorGroup.Key] = (TTMotorGroup)motorGroup.Value.Clone();
		}

		foreach (var tunableWhiteGroup in TunableWhiteGroups)
		{
			doipTable.TunableWhiteGroups[tunableWhiteGroup.Key] = (TTTCDimmerGroup)tunableWhiteGroup.Value.Clone();
		}

		foreach (var calculation in Calculations)
		{
			doipTable.Calculations[calculation.Key] = (TTCalculation)calculation.Value.Clone();
		}

		foreach (var localMood in Localmoods)
		{
			doipTable.Localmoods[localMood.Key] = (TTLocalMood)localMood.Value.Clone();
		}

		foreach (var element in ConstantLightControls)
		{
			doipTable.ConstantLightControls[element.Key] = (TTCLCFunction)element.Value.Clone();
		}

		foreach (var element in DimmerGroups)
		{
			doipTable.DimmerGroups[element.Key] = (TTDimGroup)element.Value.Clone();
		}

		foreach (var element in Rgbs)
		{
			doipTable.Rgbs[element.Key] = (TTRGBDimmerBase)element.Value.Clone();
		}

		foreach (var element in RegimeGroups)
		{
			doipTable.RegimeGroups[element.Key] = (TTRegimeGroup)element.Value.Clone();
		}

		foreach (var element in TunableWhites)
		{
			doipTable.TunableWhites[element.Key] = (TTCDimmerBase)element.Value.Clone();
		}

		foreach (var element in TimedLocalMoods)
		{
			doipTable.TimedLocalMoods[element.Key] = (TTLocalMood)element.Value.Clone();
		}

		foreach (var videoDoorPhone in VideoDoorPhones)
		{
			doipTable.VideoDoorPhones[videoDoorPhone.Key] = (TTVideoDoorPhone)videoDoorPhone.Value.Clone();
		}

		foreach (var element in Generalmoods)
		{
			doipTable.Generalmoods[element.Key] = (TTGeneralMood)element.Value.Clone();
		}

		foreach (var OutputInterface in OutputInterfaces)
		{
			doipTable.OutputInterfaces[OutputInterface.Key] = (OutputInterface)OutputInterface.Value.Clone();
		}
		foreach (var condition in Conditions)
		{
			doipTable.Conditions[condition.Key] = (TTCondition)condition.Value.Clone();
		}

		foreach (var message in Messages)
		{
			doipTable.Messages[message.Key] = (TTMessage)message.Value.Clone();
		}

		foreach (var alarm in Alarms)
		{
			doipTable.Alarms[alarm.Key] = (TTAlarm)alarm.Value.Clone();
		}

		foreach (var email in Emails)
		{
			doipTable.Emails[email.Key] = (TTEmail)email.Value.Clone();
		}

		foreach (var element in RoomGroups)
		{
			doipTable.RoomGroups[element.Key] = (TTRoomGroup)element.Value.Clone();
		}

		foreach (var element in Procesfncs)
		{
			doipTable.Procesfncs[element.Key] = (TTProcesFnc)element.Value.Clone();
		}

		foreach (var element in Flags)
		{
			doipTable.Flags[element.Key] = (TTFlag)element.Value.Clone();
		}

		foreach (var element in VentilationEngines)
		{
			doipTable.VentilationEngines[element.Key] = (TTVentilationEngine)element.Value.Clone();
		}

		foreach (var element in Sensors)
		{
			doipTable.Sensors[element.Key] = (TTSensor)element.Value.Clone();
		}

		foreach (var element in Charts)
		{
			doipTable.Charts[element.Key] = (TTChart)element.Value.Clone();
		}

		foreach (var element in AstroClocks)
		{
			doipTable.AstroClocks[element.Key] = (TTAstroClock)element.Value.Clone();
		}

		foreach (var element in Stepfuncties)
		{
			doipTable.Stepfuncties[element.Key] = (TTLocalMood)element.Value.Clone();
		}

		foreach (var element in Rooms)
		{
			doipTable.Rooms[element.Key] = (TTRoom)element.Value.Clone();
		}

		foreach (var element in ClockLines)
		{
			doipTable.ClockLines[element.Key] = (TTClockLine)element.Value.Clone();
		}

		foreach (var element in Regimes)
		{
			doipTable.Regimes[element.Key] = (TTRegime)element.Value.Clone();
		}

		foreach (var element in GlobalAccessItems.Values)
		{
			doipTable.GlobalAccessItems[element.GetHashCode()] = (TTAccessControl.AccessItem)element.Clone();
		}
	
		foreach (var element in Guis)
		{
			// Reference copy: only the dictionary is new, its values are the source's GUI tables.
			doipTable.Guis[element.Key] = element.Value;
		}

		foreach (var item in Licenties.Select(x => x.Clone()).ToList())
		{
			doipTable.Licenties.Add((TTLicense)item);
		}

		doipTable.GlbVar = GlbVar.Clone();
		doipTable.GuiLicenties.AddRange(GuiLicenties.Select(x => (GuiLicense)x.Clone()).ToList());

		foreach (var element in DaylightCurves)
		{
			doipTable.DaylightCurves[element.Key] = (TTDaylightSinusCurveFunction)element.Value.Clone();
		}
		doipTable.MitsubishiSpeeds = MitsubishiSpeeds;
		doipTable.EnergyManagement = this.EnergyManagement;
		return doipTable;
	}

	/// <summary>
	/// Forwards a GlbVar change as a change of this table, with the name prefixed. A change of
	/// "nameKl" inside GlbVar is raised here as "GlbVar.nameKl". Listeners on the table can then
	/// tell nested changes from direct ones by the dotted prefix.
	/// </summary>
	private void GlbVar_PropertyChanged(object sender, PropertyChangedEventArgs e)
	{
		FirePropertyChanged(sender, "GlbVar." + e.PropertyName);
	}

	/// <summary>
	/// Same forwarding as for GlbVar, with the prefix "NbtMetaData.". A change of "X" on the
	/// metadata object is raised as "NbtMetaData.X".
	/// </summary>
	private void MMetaDataPriv_PropertyChanged(object sender, PropertyChangedEventArgs e)
	{
		FirePropertyChanged(sender, "NbtMetaData." + e.PropertyName);
	}

	/// <summary>
	/// Drops cached entries from TempFunctions when devices appear in or leave the function
	/// collection view. Items are expected to be tuples whose second element, at index 1, is the
	/// TTDevice. The device's hash code is the key into TempFunctions.
	/// </summary>
	private void FunctionCollectionView_CollectionChanged(object sender, NotifyCollectionChangedEventArgs e)
	{
		// A Reset carries no item lists, so nothing is removed. After a clear, TempFunctions keeps
		// all its entries.
		if (e.Action == NotifyCollectionChangedAction.Reset)
		{
			return;
		}
		// Added and removed items are treated alike: in both cases the device's TempFunctions
		// entry is removed.
		if (e.NewItems != null)
		{
			// Items that are not ITuple are skipped, as are tuples whose second element is not a
			// TTDevice. A tuple with fewer than two elements makes the indexer throw.
			foreach (TTDevice item in e.NewItems.OfType<ITuple>().Select((ITuple x) => x[1]).OfType<TTDevice>())
			{
				TempFunctions.Remove(item.GetHashCode());
			}
		}
		// Removed items go through the same filter, so a replace action clears the entries for
		// both the old and the new device.
		if (e.OldItems != null)
		{
			foreach (TTDevice item2 in e.OldItems.OfType<ITuple>().Select((ITuple x) => x[1]).OfType<TTDevice>())
			{
				TempFunctions.Remove(item2.GetHashCode());
			}
		}
	}

	/// <summary>
	/// The sender argument is not used; the event is always raised with this table as its sender.
	/// Nested changes forwarded by the handlers above therefore appear to come from the table, and
	/// only the dotted name tells where they arose. With no subscribers nothing is allocated or
	/// raised.
	/// </summary>
	private void FirePropertyChanged(object sender, string name)
	{
		if (PropertyChanged != null)
		{
			PropertyChanged(this, new PropertyChangedEventArgs(name));
		}
	}

	/// <summary>
	/// Raises PreviewPropertyChanged with the property name and both values, for listeners that
	/// need the old value as well as the new one. Nothing happens when there are no subscribers.
	/// </summary>
	private void FirePreviewPropertyChanged(string property, object oldValue, object newValue)
	{
		if (PreviewPropertyChanged != null)
		{
			PreviewPropertyChanged(this, new PreviewPropertyChangedEventArgs(property, oldValue, newValue));
		}
	}
}
