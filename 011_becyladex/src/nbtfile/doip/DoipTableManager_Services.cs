/*
 * Keeps a DoipTable, the project table, and adds items to its collections, along with the audio
 * sources and zones that hang off an audio interface. Swapping the table through the DoipTable
 * property runs a fixed order: hooks around the change, a preview event that carries the old and
 * new values, and then the property-changed notification. Most Add methods give an item a free
 * Load number when it has none, then store it in a dictionary of the current DoipTable under its
 * GetHashCode value, so a DoipTable must be set before they are called. The audio methods build
 * TTAudioSource and TTAudioZone objects, register them in the interface's mAudSources and
 * mAudZones, and record their hash codes on the serial output's device or on the TTSerialDevice.
 * For zones on the same device, they also fill in the matching zone inputs.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using System.Runtime.CompilerServices;
using be.cyladex.irtable.irtable;
using be.cyladex.irtable.irtable.serialtype;
using be.cyladex.nbtbase;
using be.cyladex.nbtbase.classes;
using be.cyladex.nbtbase.constants;
using be.cyladex.nbtbase.doip;
using be.cyladex.nbtbase.doip.interfaces;
using be.cyladex.nbtbase.doip.interfaces.audio;
using be.cyladex.nbtbase.Extensions;
using be.cyladex.nbtfile;
using be.cyladex.nbtfile.doip;
using be.cyladex.nbtfile.doip.Extensions;
using be.cyladex.nbtfile.interfaces;
using be.cyladex.nbtfile.users;
using be.cyladex.nbtfile.devices;

namespace be.cyladex.nbtfile.doip;

public partial class DoipTableManager : IDoipTableManager, INotifyPropertyChanged, IDisposable
{
	private DoipTable _doipTable;

	private bool _ignorePresetChangeEvents;

	public DoipTable DoipTable
	{
		get
		{
			return _doipTable;
		}
		set
		{
			// Uses a reference comparison, so assigning the same instance again does nothing and
			// raises no events.
			if (_doipTable == value)
			{
				return;
			}
			// Order matters here: the hook runs while the old table is still set, the preview
			// handlers see both old and new values before the swap, and AfterDoipTableChange and
			// PropertyChanged only run once the new table is in place.
			BeforeDoipTableChange();
			FirePreviewPropertyChanged("DoipTable", _doipTable, value);
			_doipTable = value;
			AfterDoipTableChange();
			PropertyChanged.FireEvent(this, "DoipTable");
		}
	}

	public ICoolingSystemTypeService CoolingSystemTypeService { get; }

	public IHeatingSystemTypeService HeatingSystemTypeService { get; }

	public ILampTypeService LampTypeService { get; }

	public ICurveTypeService CurveTypeService { get; }

	public ITdsInterfaceService TdsInterfaceService { get; }

	public IExternalHvacSensorIdConverterService ExternalHvacSensorIdConverterService { get; }

	public IVentingSystemTypeService VentingSystemTypeService { get; }

	public IDryingSystemTypeService DryingSystemTypeService { get; }

	/// <summary>
	/// Passes null for every repository. Each service gets a null repository, except the HVAC
	/// sensor converter, which the constructor gives a fresh repository of its own.
	/// </summary>
	public DoipTableManager()
		: this(null, null, null, null, null, null, null, null)
	{
	}

	public DoipTableManager(ICurveTypeRepository curveTypeRespository, ILampTypeRepository lampTypeRepository, IHeatingSystemTypeRepository heatingSystemTypeRepository, ICoolingSystemTypeRepository coolingSystemTypeRepository, ITdsInterfaceRepository tdsInterfaceRepository, IExternalHvacSensorIdConverterRepository externalHvacSensorIdConverterRepository, IVentingSystemTypeRepository ventingSystemTypeRepository, IDryingSystemTypeRepository dryingSystemTypeRepository)
	{
		VentingSystemTypeService = new VentingSystemTypeService(ventingSystemTypeRepository);
		DryingSystemTypeService = new DryingSystemTypeService(dryingSystemTypeRepository);
		CoolingSystemTypeService = new CoolingSystemTypeService(coolingSystemTypeRepository);
		HeatingSystemTypeService = new HeatingSystemTypeService(heatingSystemTypeRepository);
		LampTypeService = new LampTypeService(lampTypeRepository);
		CurveTypeService = new CurveTypeService(curveTypeRespository);
		TdsInterfaceService = new TdsInterfaceService(tdsInterfaceRepository);
		// The external HVAC converter is the only service with a fallback, so a null repository
		// for it still gives a working service.
		if (externalHvacSensorIdConverterRepository != null)
		{
			ExternalHvacSensorIdConverterService = new ExternalHvacSensorIdConverterService(externalHvacSensorIdConverterRepository);
		}
		else
		{
			ExternalHvacSensorIdConverterService = new ExternalHvacSensorIdConverterService(new ExternalHvacSensorIdConverterRepository());
		}
		// Subscribes to a shared broadcast event. The handler stays attached for as long as the
		// broadcaster holds this reference.
		DoipEventBroadCast.PropertyChanged += DoipEventBroadCast_PropertyChanged;
	}

	public event EventHandler<PreviewPropertyChangedEventArgs> PreviewPropertyChanged;

	public event PropertyChangedEventHandler PropertyChanged;

	public User AddUser(User user)
	{
		// The numeric second argument goes to UserTable.AddUser unchanged. The same user object is
		// returned.
		DoipTable.UserTable.AddUser(user, 2);
		return user;
	}

	public Group AddGroup(Group group)
	{
		DoipTable.UserTable.AddGroup(group);
		return group;
	}

	public TTRoom AddRoom(TTRoom room)
	{
		// Rooms are the exception among the Add methods: a free load is chosen when the address
		// mNr is 0, not when Load is 0.
		if (room.Address.mNr == 0)
		{
			room.Load = GetNextFreeRoomLoad(room.Centrale);
		}
		// Keyed by the item's hash code, so adding an item whose hash code is already present
		// replaces the stored entry instead of duplicating it.
		DoipTable.Rooms[room.GetHashCode()] = room;
		return room;
	}

	public TTSensor AddSensor(TTSensor sensor)
	{
		DoipTable.Sensors[sensor.GetHashCode()] = sensor;
		return sensor;
	}

	public TTRoomGroup AddRoomGroup(TTRoomGroup roomGroup)
	{
		if (roomGroup.Address.mNr == 0)
		{
			roomGroup.Load = GetNextFreeRoomLoad(roomGroup.Centrale);
		}
		DoipTable.RoomGroups[roomGroup.GetHashCode()] = roomGroup;
		return roomGroup;
	}

	public TTVideoDoorPhone AddVideoDoorPhone(TTVideoDoorPhone videoDoorPhone)
	{
		// A Load of 0 means no load is assigned yet. A free load on the same Centrale is taken
		// before storing. The same pattern is used by the Add methods that follow.
		if (videoDoorPhone.Load == 0)
		{
			videoDoorPhone.Load = GetNextFreeVideoDoorPhoneLoad(videoDoorPhone.Centrale);
		}
		DoipTable.VideoDoorPhones[videoDoorPhone.GetHashCode()] = videoDoorPhone;
		return videoDoorPhone;
	}

	public TTDaylightSinusCurveFunction AddDaylightCurveFunctionToProject(TTDaylightSinusCurveFunction ctcFunction)
	{
		if (ctcFunction.Load == 0)
		{
			ctcFunction.Load = GetNextFreeCTCFunctionLoad(ctcFunction);
		}
		DoipTable.DaylightCurves[ctcFunction.GetHashCode()] = ctcFunction;
		return ctcFunction;
	}

	public TTGeneralMood AddGeneralMood(TTGeneralMood generalMood)
	{
		if (generalMood.Load == 0)
		{
			generalMood.Load = GetNextFreeGeneralMoodLoad(generalMood.Centrale);
		}
		DoipTable.Generalmoods[generalMood.GetHashCode()] = generalMood;
		return generalMood;
	}

	public TTMotionDetector AddMotionDetector(TTMotionDetector motionDetector)
	{
		if (motionDetector.Load == 0)
		{
			motionDetector.Load = GetNextFreeMotionFunctionLoad(motionDetector.Centrale);
		}
		DoipTable.MotionDetectors[motionDetector.GetHashCode()] = motionDetector;
		return motionDetector;
	}

	public TTTransFnc AddTransparentFunction(TTTransFnc transFnc)
	{
		if (transFnc.Load == 0)
		{
			transFnc.Load = GetNextFreeTransparentFunctionLoad(transFnc.Centrale);
		}
		DoipTable.TransparentFncs[transFnc.GetHashCode()] = transFnc;
		return transFnc;
	}

	public TTRGBDimmer AddRgbDimmer(TTRGBDimmer rgbDimmer)
	{
		if (rgbDimmer.Load == 0)
		{
			rgbDimmer.Load = GetNextFreeRgbLoad(rgbDimmer.Centrale);
		}
		DoipTable.Rgbs[rgbDimmer.GetHashCode()] = rgbDimmer;
		return rgbDimmer;
	}

	public TTTimedFnc AddTimedFunction(TTTimedFnc tmdFunction)
	{
		if (tmdFunction.Load == 0)
		{
			tmdFunction.Load = GetNextFreeTimedFunctionLoad(tmdFunction.Centrale);
		}
		DoipTable.TimedFncs[tmdFunction.GetHashCode()] = tmdFunction;
		return tmdFunction;
	}

	public TTDaylightSinusCurveFunction AddTunableWhiteFunctionSetToDayLightCurve(TTFncSet functionSet)
	{
		// Picks the first daylight curve on the same Centrale as the function set, and creates one
		// for that Centrale if none exists yet.
		TTDaylightSinusCurveFunction ctrlCurve = DoipTable.DaylightCurves.Select((KeyValuePair<int, TTDaylightSinusCurveFunction> x) => x.Value).FirstOrDefault((TTDaylightSinusCurveFunction x) => x.Centrale == functionSet.Centrale);
		if (ctrlCurve == null)
		{
			ctrlCurve = CreateDayLightCurveFunction(functionSet.Centrale);
		}
		return AddTunableWhiteFunctionSetToDayLightCurve(functionSet, ctrlCurve);
	}

	private TTDaylightSinusCurveFunction AddTunableWhiteFunctionSetToDayLightCurve(TTFncSet functionSet, TTDaylightSinusCurveFunction curve)
	{
		// An entry counts as the same when Centrale, Load and mFnc all match. It is removed first,
		// so each function keeps only one entry in the curve and the new set replaces the old one.
		TTFncSet tTFncSet = curve.TunableWhiteFunctions.FirstOrDefault((TTFncSet x) => x.Centrale == functionSet.Centrale && x.Load == functionSet.Load && x.mFnc == functionSet.mFnc);
		if (tTFncSet != null)
		{
			curve.TunableWhiteFunctions.Remove(tTFncSet);
		}
		// The NbtType is overwritten on the incoming set before it joins the curve.
		functionSet.NbtType = "t";
		curve.TunableWhiteFunctions.Add(functionSet);
		return curve;
	}

	public TTFlag AddFlag(TTFlag flag)
	{
		if (flag.Load == 0)
		{
			flag.Load = GetNextFreeFlagLoad(flag.Centrale);
		}
		DoipTable.Flags[flag.GetHashCode()] = flag;
		return flag;
	}

	public TTMotorGroup AddMotorGroup(TTMotorGroup motorGroup)
	{
		if (motorGroup.Load == 0)
		{
			motorGroup.Load = GetNextFreeMotorGroupFunctionLoad(motorGroup.Centrale);
		}
		DoipTable.MotorGroups[motorGroup.GetHashCode()] = motorGroup;
		return motorGroup;
	}

	public TTRgbDimmerGroup AddRgbGroup(TTRgbDimmerGroup rgbDimmerGroup)
	{
		if (rgbDimmerGroup.Load == 0)
		{
			rgbDimmerGroup.Load = GetNextFreeRgbGroupFunctionLoad(rgbDimmerGroup.Centrale);
		}
		DoipTable.RgbGroups[rgbDimmerGroup.GetHashCode()] = rgbDimmerGroup;
		return rgbDimmerGroup;
	}

	public TTCondition AddCondition(TTCondition condition)
	{
		if (condition.Load == 0)
		{
			condition.Load = GetNextFreeConditionLoad(condition.Centrale);
		}
		DoipTable.Conditions[condition.GetHashCode()] = condition;
		return condition;
	}

	public TTDimGroup AddDimmerGroup(TTDimGroup dimGroup)
	{
		if (dimGroup.Load == 0)
		{
			dimGroup.Load = GetNextFreeDimGoupLoad(dimGroup.Centrale);
		}
		DoipTable.DimmerGroups[dimGroup.GetHashCode()] = dimGroup;
		return dimGroup;
	}

	public TTCalculation AddCalculation(TTCalculation calculation)
	{
		if (calculation.Load == 0)
		{
			calculation.Load = GetNextFreeCalculationLoad(calculation.Centrale);
		}
		DoipTable.Calculations[calculation.GetHashCode()] = calculation;
		return calculation;
	}

	public TTCLCFunction AddCLCFunction(TTCLCFunction clcFunction)
	{
		if (clcFunction.Load == 0)
		{
			clcFunction.Load = GetNextFreeCLCFunctionLoad(clcFunction.Centrale);
		}
		DoipTable.ConstantLightControls[clcFunction.GetHashCode()] = clcFunction;
		return clcFunction;
	}

	public TTVentilationEngine AddVentilationEngine(TTVentilationEngine ventilationEngine)
	{
		// The cloned address is not used further in this method.
		TTAdres tTAdres = (TTAdres)ventilationEngine.Address.Clone();
		if (ventilationEngine.Load == 0)
		{
			ventilationEngine.Load = GetNextFreeVentilationEngineFunctionLoad(ventilationEngine.Centrale);
		}
		DoipTable.VentilationEngines[ventilationEngine.GetHashCode()] = ventilationEngine;
		// After the engine is stored, TempFunctions in the table is emptied.
		DoipTable.TempFunctions.Clear();
		return ventilationEngine;
	}

	public TTClockLine AddClockLine(TTClockLine clockLine)
	{
		if (clockLine.Load == 0)
		{
			clockLine.Load = GetNextFreeClockLineLoad(clockLine.Centrale);
		}
		// Validation runs against the whole table before the day check and before the clock line
		// is stored.
		be.cyladex.nbtfile.doip.Extensions.TTClockLineEx.Validate(clockLine, DoipTable);
		// Only the Current_Week and General clock lists are checked against the table's work and
		// weekend days.
		if (clockLine.ClockList == ClockTableTypes.Current_Week || clockLine.ClockList == ClockTableTypes.General)
		{
			clockLine.CheckDays(DoipTable.GlbVar.GetWorkWeekendDays());
		}
		DoipTable.ClockLines[clockLine.GetHashCode()] = clockLine;
		return clockLine;
	}

	public TTBasicTcDimmer AddTunableWithWithDimmers(TTBasicTcDimmer basicTcDimmer)
	{
		if (basicTcDimmer.Load == 0)
		{
			basicTcDimmer.Load = GetNextFreeTwLoad(basicTcDimmer.Centrale);
		}
		DoipTable.TunableWhites[basicTcDimmer.GetHashCode()] = basicTcDimmer;
		return basicTcDimmer;
	}

	public TTAstroClock AddAstroClock(TTAstroClock astroClock)
	{
		DoipTable.AstroClocks[astroClock.GetHashCode()] = astroClock;
		// The astro clock is stored first, and then its coordinates are synchronized with the
		// table.
		DoipTable.SynchronizeAstroClockCoordinates(astroClock);
		return astroClock;
	}

	private TTAudioSource AddSource(AlbeNorInterface audioInterface, bool sourceControl, bool internalSource, int nrondev, int input, SerialBrand serialBrand, SerialType serialType, SerialOutput serialOutput, string sname, string outputPrefix, bool visible)
	{
		// The load is reserved before anything else. It also serves as the default nrondev (when
		// -1 is passed) and appears in the generated name.
		int nextFreeAudioSourceLoad = GetNextFreeAudioSourceLoad(audioInterface);
		if (nrondev == -1)
		{
			nrondev = nextFreeAudioSourceLoad;
		}
		if (string.IsNullOrEmpty(sname))
		{
			// Example: prefix "Out1", load 5, brand "B", type "T" gives "Out1: 5-B T". Any
			// generated name longer than 20 characters is cut to its first 20.
			sname = outputPrefix + ": " + nextFreeAudioSourceLoad + "-" + serialBrand.mName + " " + serialType.mName;
			if (sname.Length > 20)
			{
				sname = sname.Substring(0, 20);
			}
		}
		// Each new source starts with 10 default presets on the interface's central unit.
		TTAudioSource tTAudioSource = new TTAudioSource(sname, nextFreeAudioSourceLoad, audioInterface.BusAddress.CentralUnit, sourceControl, internalSource, nrondev, serialBrand.mName, serialType.mName, CreateDefaultPresets(10, audioInterface.BusAddress.CentralUnit));
		tTAudioSource.UnderlayingDeviceId = tTAudioSource.GetHashCode().ToString();
		// An AudSourceStart of -1 means the interface has no sources yet, so the first source
		// added records its load as the start.
		if (audioInterface.AudSourceStart == -1)
		{
			audioInterface.AudSourceStart = nextFreeAudioSourceLoad;
		}
		// The new slot is one past the last key, not the count. Example: keys {0, 3} give slot 4,
		// and an empty list gives slot 0.
		int num = ((audioInterface.mAudSources.Keys.Count == 0) ? 0 : (audioInterface.mAudSources.Keys[audioInterface.mAudSources.Keys.Count - 1] + 1));
		audioInterface.mAudSources[num] = tTAudioSource;
		// The source is attached to the last device of the serial output, so mDevices must already
		// hold at least one device.
		serialOutput.mDevices[serialOutput.mDevices.Count - 1].mSources.Add(tTAudioSource.GetHashCode());
		// Zone inputs are updated only for internal sources, or for controlled ones whose driver
		// is not UNCONTROLLED_SOURCE. Uncontrolled calls pass input -1 and never reach the input
		// indexing.
		if (tTAudioSource.mInternal || (tTAudioSource.mControlled && serialType.mDriver != DedicatedDriver.UNCONTROLLED_SOURCE))
		{
			for (int b = 0; b < audioInterface.mAudZones.Count; b++)
			{
				// Only zones already registered on that same last device get the input at index
				// "input" marked available and pointed at the new source.
				if (serialOutput.mDevices[serialOutput.mDevices.Count - 1].mZones.Contains(audioInterface.mAudZones.Values[b].GetHashCode()))
				{
					audioInterface.mAudZones[b].mInputs[input].Available = true;
					audioInterface.mAudZones[b].mInputs[input].Visible = visible;
					audioInterface.mAudZones[b].mInputs[input].Nr = tTAudioSource.Load;
					audioInterface.mAudZones[b].mInputs[input].CentralNr = tTAudioSource.Centrale;
				}
			}
		}
		return tTAudioSource;
	}

	public IList<TTAudioSource> AddAudioSources(AlbeNorInterface audioInterface, SerialBrand serialBrand, SerialTypeAV serialType, SerialOutput serialOutput, string outputPrefix)
	{
		if (audioInterface == null)
		{
			throw new ArgumentNullException("audioInterface");
		}
		if (serialBrand == null)
		{
			throw new ArgumentNullException("serialBrand");
		}
		if (serialType == null)
		{
			throw new ArgumentNullException("serialType");
		}
		if (serialOutput == null)
		{
			throw new ArgumentNullException("serialOutput");
		}
		List<TTAudioSource> list = new List<TTAudioSource>();
		// A device with the uncontrolled-source driver gets exactly one source named "uncontr".
		// Its nrondev of -1 makes it take its own load number.
		if (serialType.mDriver == DedicatedDriver.UNCONTROLLED_SOURCE)
		{
			string sname = "uncontr";
			list.Add(AddSource(audioInterface, sourceControl: false, internalSource: false, -1, -1, serialBrand, serialType, serialOutput, sname, outputPrefix, visible: true));
		}
		else if (serialType is SerialTypeAmplifier)
		{
			SerialTypeAmplifier serialTypeAmplifier = (SerialTypeAmplifier)(object)serialType;
			// The loop stops at whichever is smaller: the internal source count or the number of
			// defined inputs.
			for (int i = 0; i < serialTypeAmplifier.mInternalSourceCount && i < serialTypeAmplifier.GetInputs().Count; i++)
			{
				bool sourceControl = serialTypeAmplifier.mInternalSources.Values[i];
				bool flag = true;
				int nrondev = 0;
				nrondev = serialTypeAmplifier.mInternalSources.Keys[i];
				string sname = "";
				bool flag2 = false;
				if (flag)
				{
					// An input label that parses as an integer is treated as having no name, so
					// AddSource builds one. Example: "3" gives a generated name, while "Tuner" is
					// used as the name itself.
					try
					{
						int.Parse(serialTypeAmplifier.GetInputs().Values[i].Item1);
					}
					catch (Exception)
					{
						flag2 = true;
					}
				}
				if (flag2)
				{
					sname = serialTypeAmplifier.GetInputs().Values[i].Item1;
				}
				list.Add(AddSource(audioInterface, sourceControl, flag, nrondev, i, serialBrand, serialType, serialOutput, sname, outputPrefix, serialTypeAmplifier.GetInputs().Values[i].Item2));
			}
		}
		else if (serialType is SerialTypeSource)
		{
			SerialTypeSource serialTypeSource = (SerialTypeSource)(object)serialType;
			// Source devices use their own numbers from mSources as nrondev, and always get
			// generated names. Serial types that are neither amplifier nor source return an empty
			// list.
			for (int j = 0; j < serialTypeSource.mSourceCount; j++)
			{
				int nrondev2 = serialTypeSource.mSources[j];
				list.Add(AddSource(audioInterface, sourceControl: false, internalSource: false, nrondev2, j, serialBrand, serialType, serialOutput, "", outputPrefix, visible: true));
			}
		}
		return list;
	}

	private TTAudioSource AddAudioSource(string sourceName, TTSerialDevice serialDevice, AlbeNorInterface inputInterface, SerialTypeAmplifier serialTypeAv, KeyValuePair<int, Tuple<string, bool>> templateSource, IDictionary<int, int> serialDeviceSourceTempTable)
	{
		bool value;
		// Only template keys listed as internal sources of the amplifier get a source. Other keys
		// return null.
		if (!serialTypeAv.mInternalSources.TryGetValue(templateSource.Key, out value))
		{
			return null;
		}
		// Template keys start at 1 and slots start at 0. Example: key 1 goes to slot 0 and uses
		// zone input 0, and an existing source in that slot is replaced.
		int num = templateSource.Key - 1;
		int nextFreeAudioSourceLoad = GetNextFreeAudioSourceLoad(inputInterface);
		TTAudioSource tTAudioSource = new TTAudioSource(sourceName, nextFreeAudioSourceLoad, inputInterface.BusAddress.CentralUnit, controlled: false, intern: true, templateSource.Key, serialDevice.mBrand, serialDevice.mType, CreateDefaultPresets(10, inputInterface.BusAddress.CentralUnit));
		inputInterface.mAudSources[num] = tTAudioSource;
		if (inputInterface.AudSourceStart == -1)
		{
			inputInterface.AudSourceStart = nextFreeAudioSourceLoad;
		}
		// The hash code is only recorded in the temporary table here. It reaches
		// serialDevice.mSources later, in sorted order.
		serialDeviceSourceTempTable[num] = tTAudioSource.GetHashCode();
		if (tTAudioSource.mInternal || tTAudioSource.mControlled)
		{
			for (int b = 0; b < inputInterface.mAudZones.Count; b++)
			{
				if (serialDevice.mZones.Contains(inputInterface.mAudZones.Values[b].GetHashCode()))
				{
					inputInterface.mAudZones.Values[b].mInputs[num].Available = true;
					inputInterface.mAudZones.Values[b].mInputs[num].Visible = templateSource.Value.Item2;
					inputInterface.mAudZones.Values[b].mInputs[num].Nr = tTAudioSource.Load;
					inputInterface.mAudZones.Values[b].mInputs[num].CentralNr = tTAudioSource.Centrale;
				}
			}
		}
		return tTAudioSource;
	}

	private TTAudioSource AddAudioSources(TTSerialDevice serialDevice, AlbeNorInterface inputInterface, SerialTypeAmplifier serialTypeAv, KeyValuePair<int, Tuple<string, bool>> templateSource, IDictionary<int, int> serialDeviceSourceTempTable)
	{
		if (!serialTypeAv.mInternalSources.ContainsKey(templateSource.Key))
		{
			return null;
		}
		string audioSourceName = GetAudioSourceName(serialDevice, templateSource);
		return AddAudioSource(audioSourceName, serialDevice, inputInterface, serialTypeAv, templateSource, serialDeviceSourceTempTable);
	}

	private IList<TTAudioSource> AddAudioSources(TTSerialDevice serialDevice, AlbeNorInterface inputInterface, SerialTypeAmplifier serialTypeAv, IDictionary<int, int> serialDeviceSourceTempTable)
	{
		if (serialTypeAv == null)
		{
			return null;
		}
		TTDeviceList<int, TTAudioSource> sources = this.DoipTable.GetFunctionList<TTAudioSource>(Functions.FNC_AVDEV, false).CreateGenericTTDeviceList();
		// Takes the device's current source keys together with those just recorded in the
		// temporary table, and keeps only the keys that resolve to an existing AV source in the
		// table.
		List<TTAudioSource> currentSources = serialDevice.mSources.Union(serialDeviceSourceTempTable.Select((KeyValuePair<int, int> x) => x.Value).ToList()).Where((int currentSourceKey) => sources.ContainsKey(currentSourceKey)).Select((int currentSourceKey) => new
		{
			currentSourceKey = currentSourceKey,
			currentSource = sources[currentSourceKey]
		}).Select(a => a.currentSource)
			.ToList();
		// Selects inputs not yet used by any current source (matched on mNrOnDev) and with a key
		// no higher than the internal source count, in key order.
		List<KeyValuePair<int, Tuple<string, bool>>> list = (from template in serialTypeAv.GetInputs()
			where !currentSources.Any((TTAudioSource x) => x.mNrOnDev == template.Key)
			where template.Key <= serialTypeAv.mInternalSourceCount
			select template into t
			orderby t.Key
			select t).ToList();
		List<TTAudioSource> list2 = new List<TTAudioSource>();
		foreach (KeyValuePair<int, Tuple<string, bool>> item in list)
		{
			// The list can contain null where a template key is not an internal source.
			list2.Add(AddAudioSources(serialDevice, inputInterface, serialTypeAv, item, serialDeviceSourceTempTable));
		}
		return list2;
	}

	private IList<TTAudioSource> AddAudioSources(TTSerialDevice serialDevice, AlbeNorInterface inputInterface, SerialTypeAV serialType, SerialBrand serialBrand)
	{
		Dictionary<int, int> dictionary = new Dictionary<int, int>();
		IList<TTAudioSource> list = CopyToAudioSourcesOfAudioIpDevice(serialDevice, inputInterface, serialType as SerialTypeAmplifier, serialBrand, dictionary);
		// The fallback to an empty sequence covers the case where the serial type is not an
		// amplifier and the helper returns null.
		foreach (TTAudioSource item in AddAudioSources(serialDevice, inputInterface, serialType as SerialTypeAmplifier, dictionary) ?? Enumerable.Empty<TTAudioSource>())
		{
			list.Add(item);
		}
		// The copy step and the fill-in step both record into the shared dictionary, so the
		// device's source list is extended once, after both have run.
		AddAudioSourcesSortedToSerialDevice(serialDevice, dictionary);
		return list;
	}

	private void AddAudioSourcesSortedToSerialDevice(TTSerialDevice serialDevice, IDictionary<int, int> serialDeviceSourceTempTable)
	{
		// Sorted by slot. Example: {2: h2, 0: h0} appends h0 and then h2.
		int[] array = (from x in serialDeviceSourceTempTable
			orderby x.Key
			select x).Select((KeyValuePair<int, int> x) => x.Value).ToArray();
		foreach (int item in array)
		{
			serialDevice.mSources.Add(item);
		}
	}

	public IList<TTAudioZone> AddAudioZones(AlbeNorInterface audioInterface, SerialBrand serialBrand, SerialTypeAV serialType, TTSerialDevice serialDevice)
	{
		if (audioInterface == null)
		{
			throw new ArgumentNullException("audioInterface");
		}
		if (serialBrand == null)
		{
			throw new ArgumentNullException("serialBrand");
		}
		if (serialType == null)
		{
			throw new ArgumentNullException("serialType");
		}
		if (serialDevice == null)
		{
			throw new ArgumentNullException("serialDevice");
		}
		List<TTAudioZone> list = new List<TTAudioZone>();
		// Only amplifier types create zones. Any other type returns an empty list.
		if (serialType is SerialTypeAmplifier)
		{
			for (int i = 0; i < ((SerialTypeAmplifier)(object)serialType).mZoneCount; i++)
			{
				int nextFreeAudioZoneLoad = GetNextFreeAudioZoneLoad(audioInterface);
				// Each zone reserves its own free load, which is also used as its number in the
				// name.
				TTAudioZone tTAudioZone = new TTAudioZone("Zone " + nextFreeAudioZoneLoad + " on " + audioInterface.BusAddress.CentralUnit, audioInterface.BusAddress.CentralUnit, (short)nextFreeAudioZoneLoad);
				tTAudioZone.mKind = 3;
				// Param is the zone's 1-based position, for example 3 when two zones already
				// exist. The zone is stored under the count (2 in that example), so keys follow
				// one another as long as they started at 0.
				tTAudioZone.Param = audioInterface.mAudZones.Count + 1;
				if (audioInterface.AudZoneStart == -1)
				{
					audioInterface.AudZoneStart = nextFreeAudioZoneLoad;
				}
				audioInterface.mAudZones[audioInterface.mAudZones.Count] = tTAudioZone;
				// The hash code is added only if not already present, so the device never lists
				// the same zone twice.
				if (!serialDevice.mZones.Contains(tTAudioZone.GetHashCode()))
				{
					serialDevice.mZones.Add(tTAudioZone.GetHashCode());
				}
				list.Add(tTAudioZone);
			}
		}
		// The returned list holds the created zones, which are also visible through the interface
		// and the device.
		return list;
	}

	public TTMessage AddMessage(TTMessage message)
	{
		// Messages follow the same pattern: a free load on their Centrale when Load is 0, then
		// storage under the hash code.
		if (message.Load == 0)
		{
			message.Load = GetNextFreeMessageLoad(message.Centrale);
		}
		DoipTable.Messages[message.GetHashCode()] = message;
		return message;
	}
}
