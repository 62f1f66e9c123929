/*
 * Declares the contract for managing the project model held in the settable DoipTable property.
 * Most members come in three kinds: Create… builds an item, usually from a central number byte;
 * Add… takes an item and returns one of the same type; Remove… takes a TTAdres, or a BusAdres for
 * interfaces, and returns an item of the matching type. Read-only properties expose lookup
 * services for system, lamp, curve and TDS types. Generic GetTable members read typed sections of
 * the table. Change notification comes through INotifyPropertyChanged plus a separate
 * PreviewPropertyChanged event.
 */
using be.cyladex.nbtbase;
using be.cyladex.nbtbase.interfaces;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using be.cyladex.irtable.irtable;
using be.cyladex.nbtbase.doip;
using be.cyladex.nbtbase.classes;
using be.cyladex.nbtbase.doip.interfaces.audio;
using be.cyladex.nbtbase.constants;
using be.cyladex.nbtfile.doip.interfaces;
using be.cyladex.nbtfile.doip;
using be.cyladex.nbtfile.doip.motors;
using be.cyladex.nbtfile.doip.Definitions;
using be.cyladex.nbtfile.users;
using DoipTable = be.cyladex.nbtfile.doip.DoipTable;
using be.cyladex.nbtfile.devices;

namespace be.cyladex.nbtfile.interfaces
{
    /// <summary>
    /// Implementers have to provide two events: PropertyChanged, inherited from
    /// INotifyPropertyChanged, and PreviewPropertyChanged, declared below with its own
    /// PreviewPropertyChangedEventArgs.
    /// </summary>
    public interface IDoipTableManager : INotifyPropertyChanged
    {
        /// <summary>
        /// Each lookup service declared in this folder (drying, heating, venting, lamp, TDS
        /// interface) returns a full list or one entry by integer id. The TDS interface service can
        /// also look up an entry by number string.
        /// </summary>
        ICoolingSystemTypeService CoolingSystemTypeService { get; }
        IHeatingSystemTypeService HeatingSystemTypeService { get; }
        IVentingSystemTypeService VentingSystemTypeService { get; }

        IDryingSystemTypeService DryingSystemTypeService { get; }
        /// <summary>
        /// This interface does not inherit INotifyPreviewPropertyChanged, so an IDoipTableManager
        /// reference does not convert to it implicitly even though the event signature matches.
        /// </summary>
        event EventHandler<PreviewPropertyChangedEventArgs> PreviewPropertyChanged;
        ILampTypeService LampTypeService { get; }
        ICurveTypeService CurveTypeService { get; }
        ITdsInterfaceService TdsInterfaceService { get; }
        /// <summary>
        /// The converter service picks a converter by driver name string.
        /// </summary>
        IExternalHvacSensorIdConverterService ExternalHvacSensorIdConverterService { get; }
        /// <summary>
        /// The using alias near the top binds the name DoipTable to
        /// be.cyladex.nbtfile.doip.DoipTable, both here and in the GetTable generator constraints.
        /// The same-named type in the other imported doip namespace is therefore not the one used.
        /// </summary>
        DoipTable DoipTable { get; set; }

        /// <summary>
        /// Most Add… members below have a matching Create… member further down that builds the
        /// item, mostly from a central number byte.
        /// </summary>
        User AddUser(User user);
        Group AddGroup(Group group);
        /// <summary>
        /// CancelNewDevice takes a TTDevice and returns nothing; no Create… member here returns
        /// TTDevice.
        /// </summary>
        void CancelNewDevice(TTDevice device);
        TTRoom AddRoom(TTRoom room);
        TTRoomGroup AddRoomGroup(TTRoomGroup room);
        TTDimGroup AddDimmerGroup(TTDimGroup dimmerGroup);
        TTVideoDoorPhone AddVideoDoorPhone(TTVideoDoorPhone videoDoorPhone);
        TTCalculation AddCalculation(TTCalculation calculation);
        TTLicense AddLicense(TTLicense license);
        TTMotionDetector AddMotionDetector(TTMotionDetector motionDetector);
        TTFlag AddFlag(TTFlag flag);
        TTMessage AddMessage(TTMessage message);
        TTAlarm AddAlarm(TTAlarm alarm);
        TTEmail AddEmail(TTEmail email);
        TTGeneralMood AddGeneralMood(TTGeneralMood email);
        TTCondition AddCondition(TTCondition condition);
        TTVentilationEngine AddVentilationEngine(TTVentilationEngine ventilationEngine);
        /// <summary>
        /// Both members return TTDaylightSinusCurveFunction. The second takes a TTFncSet and is
        /// reversed by RemoveTunableWhiteFunctionSetToDayLightCurve, which takes the same TTFncSet
        /// and returns nothing.
        /// </summary>
        TTDaylightSinusCurveFunction AddDaylightCurveFunctionToProject(TTDaylightSinusCurveFunction ctcFunction);
        TTDaylightSinusCurveFunction AddTunableWhiteFunctionSetToDayLightCurve(TTFncSet functionSet);
        TTClockLine AddClockLine(TTClockLine clockLine);
        /// <summary>
        /// isInternalLocalMood defaults to false here, matching the default on CreateLocalMood.
        /// </summary>
        TTLocalMood AddLocalMood(TTLocalMood localMood, bool isInternalLocalMood = false);
        void CleanupOrphanedStarLightMoods();
        TTChart AddChart(TTChart chart);
        /// <summary>
        /// Timed local moods and step functions share the TTLocalMood type with plain local moods.
        /// In these signatures, only the choice of Add, Create or Remove member tells them apart.
        /// </summary>
        TTLocalMood AddTimedLocalMood(TTLocalMood localMood);
        TTLocalMood AddStepFunction(TTLocalMood localModd);
        TTSensor AddSensor(TTSensor sensor);
        TTFanFnc AddFanExhaustFunction(TTFanFnc fanFunction);
        TTFanCoil AddFanCoil(TTFanCoil fanCoil);
        TTProcesFnc AddProcessFunction(TTProcesFnc procesFnc);
        TTFan AddFanFunction(TTFan ventilation);
        TTIfElseFnc AddIfThenElseFunction(TTIfElseFnc ifThenElseFunction);
        TTMotorFnc AddMotorFunction(TTMotorFnc motorFunction);
        TTBasicTcDimmer AddTunableWithWithDimmers(TTBasicTcDimmer basicTcDimmer);
        TTDaliTcDimmer AddTunableWhiteDali(TTDaliTcDimmer daliTcDimmer);
        TTMotorGroup AddMotorGroup(TTMotorGroup motorGroup);
        TTRgbDimmerGroup AddRgbGroup(TTRgbDimmerGroup rgbGroup);
        TTRGBDimmer AddRgbDimmer(TTRGBDimmer rgbDimmer);
        TTDaliRGBDimmer AddDaliRgbDimmer(TTDaliRGBDimmer daliRgbDimmer);
        TTTimedFnc AddTimedFunction(TTTimedFnc timedFnc);
        TTTCDimmerGroup AddTwGroup(TTTCDimmerGroup rgbGroup);
        TTTransFnc AddTransparentFunction(TTTransFnc transFnc);
        TTAstroClock AddAstroClock(TTAstroClock astroClock);
        TTCLCFunction AddCLCFunction(TTCLCFunction clcFunction);

        /// <summary>
        /// Returns a list, so one call can add several sources for one AlbeNorInterface;
        /// outputPrefix is passed as a plain string.
        /// </summary>
        IList<TTAudioSource> AddAudioSources(AlbeNorInterface audioInterface, SerialBrand serialBrand,
            be.cyladex.irtable.irtable.serialtype.SerialTypeAV serialType, SerialOutput serialOutput, string outputPrefix);

        /// <summary>
        /// Takes and returns a list of rules. The Remove…Permission… members below also return
        /// lists.
        /// </summary>
        IList<PermissionRule> AddPermissionRules(IList<PermissionRule> rules);

        /// <summary>
        /// Unlike AddAudioSources, zones are tied to a TTSerialDevice instead of a SerialOutput and
        /// prefix.
        /// </summary>
        IList<TTAudioZone> AddAudioZones(AlbeNorInterface audioInterface, SerialBrand serialBrand,
            be.cyladex.irtable.irtable.serialtype.SerialTypeAV serialType, TTSerialDevice serialDevice);

        /// <summary>
        /// Same shape as AddAudioSources, but works on an InputInterface and returns TTOtherDevice
        /// items.
        /// </summary>
        IList<TTOtherDevice> AddOtherDevices(InputInterface inputInterface, SerialBrand serialBrand,
            be.cyladex.irtable.irtable.serialtype.SerialTypeAV serialType, SerialOutput serialOutput, string prefix);

        OutputInterface AddOutputInterface(OutputInterface outputInterface);
        InputInterface AddInputInterface(InputInterface inputInterface);
        void CleanProjectSpecificData();
        User CreateUser();
        Group CreateGroup();
        /// <summary>
        /// CreateIPCamera returns TTVideoDoorPhone, the type that AddVideoDoorPhone accepts.
        /// </summary>
        TTVideoDoorPhone CreateIPCamera(byte cen);
        TTDaylightSinusCurveFunction CreateDayLightCurveFunction(byte cen);
        TTDimGroup CreateDimmerGroup(byte cen);
        TTCondition CreateCondition(byte centralNr);
        /// <summary>
        /// Name, brand type and serial type are passed as strings, and connectorIndex as an int.
        /// </summary>
        TTCPConnector CreateCPConnector(byte centralNr, string name, string brandType, string serialType, int connectorIndex);
        TTSolarPanelDevice CreateSolarPanelDevice(byte centralNr, string name, PowerPhase powerPhase);
        TTSmartBatteryDevice CreateSmartBatteryDevice(byte centralNr, string name);
        /// <summary>
        /// dateTime is nullable, so a clock line can be created without a date and time.
        /// </summary>
        TTClockLine CreateClockLine(ClockTableTypes clockTable, byte cen, DateTime? dateTime);
        TTBasicTcDimmer CreateBasicTcDimmer(byte centralNr);
        TTMotorGroup CreateMotorGroup(byte centralNr);
        TTMessage CreateMessage(byte centralNr);
        TTEmail CreateEmail(byte centralNr);
        TTFanFnc CreateFanExhaustFunction(byte centralNr);
        TTIfElseFnc CreateIfThenElseFunction(byte centralNr);
        TTProcesFnc CreateProcessFunction(byte centralNr);
        TTMotorFnc CreateMotorFunction(byte centralNr);
        TTFan CreateFanFunction(byte centralNr);
        TTAlarm CreateAlarm(byte centralNr);
        TTTCDimmerGroup CreateTwGroup(byte centralNr);
        TTRgbDimmerGroup CreateRgbGroup(byte centralNr);
        TTRGBDimmer CreateRgbFunction(byte centralNr);
        TTLocalMood CreateLocalMood(byte centralNr, bool isInternalLocalMood = false);
        TTChart CreateChart(byte centralNr);
        TTGeneralMood CreateGeneralMood(byte centralNr);
        TTLocalMood CreateTimedLocalMood(byte centralNr);
        /// <summary>
        /// This overload also takes a name and a short load number.
        /// </summary>
        TTLocalMood CreateTimedLocalMood(string name, byte centralNr, short loadNr);
        /// <summary>
        /// The InputInterface overload leaves sensorName, zoneNr and index optional, with zoneNr
        /// and index defaulting to 0. The other overload needs only a central number and sensor
        /// type.
        /// </summary>
        TTSensor CreateSensor(InputInterface inputInterface, Sensors sensorType, string sensorName = "", int zoneNr = 0, int index = 0);
        TTSensor CreateSensor(byte centralNr, Sensors sensorType);
        TTFlag CreateFlag(byte centralNr);
        TTLocalMood CreateStepFunction(byte centralNr);
        TTAstroClock CreateAstroClock(byte centralNr, double longitude, double latitude);
        /// <summary>
        /// Returns the concrete DoipTableManager, not a DoipTable, built from a SystemType and a
        /// project name.
        /// </summary>
        DoipTableManager CreateDoipTable(SystemType centralUnitType, string projectName);
        TTTransFnc CreateTransparentFunction(byte central);
        TTTimedFnc CreateTimedFunction(byte centralNr);

        /// <summary>
        /// Takes an int type and a CentralUnit object rather than a central number byte.
        /// </summary>
        OutputInterface CreateOutputInterface(int type, CentralUnit central);

        InputInterface CreateInputInterface(int type, CentralUnit centrale);

        /// <summary>
        /// This overload adds a TdsInterfaceTypeDefinition, the type of entry returned by
        /// ITdsInterfaceService.
        /// </summary>
        InputInterface CreateInputInterface(int type, CentralUnit centrale,
            TdsInterfaceTypeDefinition interfaceTypeDefinition);

        TTCLCFunction CreateCLCFunction(byte centralNr);
        TTVentilationEngine CreateVentilationEngine(byte centralNr);
        TTCalculation CreateCalculation(byte centralNr);
        /// <summary>
        /// The Kelvin range is passed as two shorts, the same type
        /// GetMinimumMaxiumKelvinForCurrentTunableWhiteFunctions returns.
        /// </summary>
        TTDaliTcDimmer CreateTTDaliTcDimmer(OutputInterface outputInterface, TTDimmer fysicalDimmer, short minimumKelvin, short maximumKelvin);
        TTDaliRGBDimmer CreateTTDaliRgbDimmer(OutputInterface outputInterface, TTDimmer fysicalDimmer);
        TTRGBDimmer CreateTTRgbDimmer(CentralUnit central);
        TTMotionDetector CreateMotionDetector(byte cu);
        TTRoom CreateRoom();
        TTRoomGroup CreateRoomGroup();


        /// <summary>
        /// Item1 holds the zones and Item2 the sources, the same element types as AddAudioZones and
        /// AddAudioSources return.
        /// </summary>
        Tuple<IList<TTAudioZone>, IList<TTAudioSource>> FillAlbeNorInterface(AlbeNorInterface audioInterface);

        /// <summary>
        /// T must be ICloneable and IMergable. U must be a generator for T over a DoipTable and
        /// this IConfigTable&lt;T&gt;. getDefaultName is a delegate, so the name is computed only
        /// if the implementation invokes it.
        /// </summary>
        T GetTable<T, U>(IConfigTable<T> configTable, U defaultOpusTableGenerator, Func<string> getDefaultName) where T : ICloneable, IMergable where U : ITableArtifactGeneratorT<T, DoipTable, IConfigTable<T>>;

        /// <summary>
        /// Same as the overload above, but also hands back a Reactive Extensions ReplaySubject of
        /// ItemChanged, which replays its buffered notifications to each new subscriber.
        /// </summary>
        T GetTable<T, U>(IConfigTable<T> configTable, U defaultOpusTableGenerator, Func<string> getDefaultName, out System.Reactive.Subjects.ReplaySubject<ItemChanged> changes) where T : ICloneable, IMergable where U : ITableArtifactGeneratorT<T, DoipTable, IConfigTable<T>>;
        /// <summary>
        /// The Pentus and Opus variants match GetTable except for the source type:
        /// IPentusInterface&lt;T&gt; or IOpusInterface&lt;T&gt;. The same type appears in U's
        /// constraint.
        /// </summary>
        T GetPentusTable<T, U>(IPentusInterface<T> configTable, U defaultOpusTableGenerator, Func<string> getDefaultName, out System.Reactive.Subjects.ReplaySubject<ItemChanged> changes) where T : ICloneable, IMergable where U : ITableArtifactGeneratorT<T, DoipTable, IPentusInterface<T>>;
        T GetOpusTable<T, U>(IOpusInterface<T> configTable, U defaultOpusTableGenerator, Func<string> getDefaultName, out System.Reactive.Subjects.ReplaySubject<ItemChanged> changes) where T : ICloneable, IMergable where U : ITableArtifactGeneratorT<T, DoipTable, IOpusInterface<T>>;
        IList<TTScreenDevice> GetScreenDevicesForUi();
        /// <summary>
        /// Takes the list to sort as input, so it can be fed the result of GetScreenDevicesForUi.
        /// </summary>
        IList<TTScreenDevice> GetSortScreenDevicesForUi(IList<TTScreenDevice> list);
        /// <summary>
        /// Both Kelvin bounds are nullable, so either one can be absent in the result.
        /// </summary>
        Tuple<short?, short?> GetMinimumMaxiumKelvinForCurrentTunableWhiteFunctions();
        /// <summary>
        /// The license content is passed as an array of strings rather than a path.
        /// </summary>
        TTLicense CreateLicenseFile(string[] licenseFileContent);
        TTRoom RemoveRoom(TTAdres room);
        TTRoomGroup RemoveRoomGroup(TTAdres roomGroup);
        TTVideoDoorPhone RemoveVideoDoorPhone(TTAdres videoDoorPhone);
        TTCalculation RemoveCalculation(TTAdres calculation);
        TTMotionDetector RemoveMotionDetector(TTAdres motionDetector);
        TTFlag RemoveFlag(TTAdres flag);
        TTDimGroup RemoveDimmerGroup(TTAdres calculation);
        TTMessage RemoveMessage(TTAdres message);
        User RemoveUser(TTAdres id);
        Group RemoveGroup(TTAdres id);
        TTAlarm RemoveAlarm(TTAdres alarm);
        TTEmail RemoveEmail(TTAdres email);
        TTGeneralMood RemoveGeneralMood(TTAdres email);
        TTCondition RemoveCondition(TTAdres condition);
        /// <summary>
        /// Removal of permissions comes in four scopes: all rules of an item, an item's rules for
        /// one group, all rules of a group, and an item's rules for one user. Each returns a list.
        /// </summary>
        IList<PermissionRule> RemovePermissionsOfItem(TTAdres adres);
        IList<PermissionRule> RemoveGroupPermissionsOfItem(TTAdres adres, TTAdres groepId);
        IList<PermissionRule> RemovePermissionRulesForGroup(TTAdres groupAddress);
        IList<PermissionRule> RemoveUserPermissionsOfItem(TTAdres adres, TTAdres userId);
        TTClockLine RemoveClockLine(TTAdres clockLine);
        TTLocalMood RemoveLocalMood(TTAdres localMood);
        TTCLCFunction RemoveConstantLightingControl(TTAdres constantLightingControl);
        TTChart RemoveChart(TTAdres chart);
        TTLocalMood RemoveTimedLocalMood(TTAdres localMood);
        TTLocalMood RemoveStepFunction(TTAdres localModd);
        TTSensor RemoveSensor(TTAdres sensor);
        TTFanFnc RemoveFanExhaustFunction(TTAdres fanFunction);
        TTFanCoil RemoveFanCoil(TTAdres fanCoil);
        TTProcesFnc RemoveProcessFunction(TTAdres procesFnc);
        TTFan RemoveFanFunction(TTAdres ventilation);
        TTIfElseFnc RemoveIfThenElseFunction(TTAdres ifThenElseFunction);
        TTMotorFnc RemoveMotorFunction(TTAdres motorFunction);
        TTCDimmerBase RemoveTunableWhite(TTAdres basicTcDimmer);
        TTMotorGroup RemoveMotorGroup(TTAdres motorGroup);
        TTRgbDimmerGroup RemoveRgbGroup(TTAdres rgbGroup);
        TTRGBDimmerBase RemoveRgbDimmer(TTAdres rgbDimmer);
        TTVentilationEngine RemoveVentilationEngine(TTAdres rgbDimmer);
        TTTimedFnc RemoveTimedFunction(TTAdres timedFnc);
        TTTCDimmerGroup RemoveTunableWhiteGroup(TTAdres rgbGroup);
        TTTransFnc RemoveTransparentFunction(TTAdres transFnc);
        TTAstroClock RemoveAstroClock(TTAdres astroClock);
        /// <summary>
        /// Interfaces can be removed either by BusAdres or by TTAdres, through overloads.
        /// </summary>
        OutputInterface RemoveOutputInterface(BusAdres outputInterface);
        OutputInterface RemoveOutputInterface(TTAdres adress);
        InputInterface RemoveInputInterface(BusAdres inputInterface);
        InputInterface RemoveInputInterface(TTAdres adress);
        void UpdateAccessRules(AccessRuleList accessRules);
        /// <summary>
        /// Unlike the Remove… members above, these take the item itself instead of an address and
        /// return nothing.
        /// </summary>
        void RemoveTunableWhiteFunctionSetToDayLightCurve(TTFncSet functionSet);
        void RemoveDaliRgbFunction(TTDimmer dimmerToRemove);
        void RemoveRgbFunction(TTRGBDimmerBase rbgDimmerBase);
        void RemoveDaliTcFunction(TTDimmer dimmerToRemove);
        /// <summary>
        /// Identifies the interface by three integers rather than by an address object.
        /// </summary>
        void ResynchronizeInterface(int autoBus, int autoBusAddress, int centralUnit);
    }
}
