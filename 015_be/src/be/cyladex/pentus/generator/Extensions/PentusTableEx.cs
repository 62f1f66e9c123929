/*
 * Builds the configuration table for a display, a PentusTable, out of a DoipTable project model.
 * Each extension method fills one part of the table and returns the same table, so callers can
 * chain the calls. The device methods take one function type from the project, usually keep only
 * items whose IsUIEnabled is true, and turn each item into a Device through ToDevice. They all
 * share a one-element int array as a running counter, and ToDevice increments it, so the order of
 * the Add calls decides each device's SortOrder. Sensors, audio zones, fans and motors also get
 * description lists, filled by separate methods that use the same filters as their device methods.
 */
using Google.Protobuf.Collections;
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using be.cyladex.nbtbase.Attributes;
using be.cyladex.nbtbase.classes;
using be.cyladex.nbtbase.constants;
using be.cyladex.nbtbase.Extensions;
using be.cyladex.nbtbase.interfaces;
using be.cyladex.nbtfile.doip;
using be.cyladex.nbtfile.doip.Extensions;
using be.cyladex.nbtfile.doip.interfaces;
using be.cyladex.nbtfile.doip.motors;

namespace be.cyladex.pentus.generator.Extensions
{
    /// <summary>
    /// Holds no state of its own. Each method gets what it needs as parameters, and the only
    /// mutable value shared between calls is the caller's index array.
    /// </summary>
    public static class PentusTableEx
    {
        /// <summary>
        /// Adds the device.
        /// </summary>
        /// <param name="pentus">The pentus.</param>
        /// <param name="lookupFunction">The lookup function.</param>
        /// <param name="adres">The adres.</param>
        /// <param name="culture">The culture.</param>
        /// <param name="index">The index.</param>
        /// <param name="defaultIcon">The default icon.</param>
        /// <returns></returns>
        public static PentusTable AddDevice(
            this PentusTable pentus,
            Func<TTAdres, TTScreenDevice> lookupFunction,
            TTAdres adres,
            CultureInfo culture,
            int[] index,
            DefaultIcon defaultIcon = DefaultIcon.NONE)
        {
            // The lookup result is used with no null check. The lookup must therefore return a
            // device for every address passed in, or the next line fails.
            var mood = lookupFunction(adres);
            // The device is added before any description. Because ToDevice increments index[0],
            // this device takes the next sort position in the sequence shared with the other Add
            // methods.
            pentus.Devices.Add(mood.ToDevice(index, culture, defaultIcon));

            // The type tests run in order and at most one branch runs, so a device gets at most
            // one extra description. A device matching none of the four types ends up only in
            // Devices. If one of these types derives from another, the earlier test wins, so keep
            // the order in mind when adding cases.
            if (mood is TTAudioZone audioZone)
            {
                pentus.AudioZones.Add(audioZone.ToAudioZoneDescription());
            }
            else if (mood is TTSensor sensor)
            {
                pentus.SensorDescriptions.Add(sensor.ToSensorDescription());
            }
            else if (mood is TTMotorBase motorBase)
            {
                pentus.MotorDescriptions.Add(motorBase.ToMotorDescription());
            }
            else if (mood is TTFan fan)
            {
                pentus.VentilatorDescriptions.Add(fan.ToVentilatorDescription());
            }
            return pentus;
        }

        /// <summary>
        /// Converts to device.
        /// </summary>
        /// <param name="screenDevice">The screen device.</param>
        /// <param name="index">The index.</param>
        /// <param name="culture">The culture.</param>
        /// <param name="defaultIcon">The default icon.</param>
        /// <returns></returns>
        public static Device ToDevice(
            this TTScreenDevice screenDevice,
            int[] index,
            CultureInfo culture,
            DefaultIcon defaultIcon = DefaultIcon.NONE)
        {
            // Increments the shared counter before use. With index = {0}, the first converted
            // device gets SortOrder 1 and the next gets 2. The array is passed by reference, so
            // numbering continues across every Add method given the same array. The calls sit
            // inside LINQ Select, so the increment happens when AddRange enumerates the sequence,
            // not when the query is built.
            index[0] = index[0] + 1;

            // The address is built once and used by both branches. The cast to ushort keeps only
            // the low 16 bits of mNr; for example, 0x10005 becomes 5.
            var deviceAddress =
               new DeviceAddress
               {
                   CentralUnitNumber = screenDevice.Address.CentralUnit,
                   ComponentType = screenDevice.Address.mFnc,
                   Load = (ushort)screenDevice.Address.mNr
               };

            // Devices of the multi-room type get their whole room list through ToRoomIds, which
            // turns an empty list into a single 0. Every other device goes to the single-room
            // branch below.
            if (screenDevice is TTMultiRoomScreenDevice multiRoomScreenDevice)
            {
                return new Device
                {
                    Name = screenDevice.GetScreenName(culture),
                    Category = (uint)screenDevice.GetCategory(),
                    Icon = (uint)screenDevice.GetDefaultIcon(defaultIcon),
                    RoomIds = { multiRoomScreenDevice.Room.ToRoomIds() },
                    IsVisible = true,
                    DeviceAddress = deviceAddress,
                    SortOrder = index[0]
                };
            }

            // A single-room device keeps only the low 16 bits of Room as its one room id. For
            // example, 0x20007 gives 7, and a Room of 0 gives id 0.
            return new Device
            {
                Name = screenDevice.GetScreenName(culture),
                Category = (uint)screenDevice.GetCategory(),
                Icon = (uint)screenDevice.GetDefaultIcon(defaultIcon),
                RoomIds = { (uint)(screenDevice.Room & 0xFFFF) },
                IsVisible = true,
                DeviceAddress = deviceAddress,
                SortOrder = index[0]
            };
        }

        /// <summary>
        /// Adds the audio sources.
        /// </summary>
        /// <param name="pentusTable">The pentus table.</param>
        /// <param name="doipTable">The doip table.</param>
        /// <returns></returns>
        public static PentusTable AddAudioSources(this PentusTable pentusTable, DoipTable doipTable)
        {
            // Audio sources are taken without an IsUIEnabled check and without the index counter.
            // They take no sort positions and are converted one by one by ToAudioSource.
            pentusTable.AudioSources.AddRange(doipTable
                .GetFunctionList<TTAudioSource>(Functions.fnc119AudioSource)
                .Select(x => x.Value.ToAudioSource()));

            return pentusTable;
        }

        /// <summary>
        /// Sets the settings.
        /// </summary>
        /// <param name="pentusTable">The pentus table.</param>
        /// <param name="pentusInterface">The pentus interface.</param>
        /// <returns></returns>
        public static PentusTable SetSettings(this PentusTable pentusTable, PentusInterface pentusInterface)
        {
            // Assigns a new Config object instead of changing the existing one, so a second call
            // replaces every earlier value. IsHiddenButtonDisabled is the negation of
            // InvisibleButtonFav1Enabled: an enabled button gives false here.
            pentusTable.PentusConfiguration = new Config
            {
                ScreensaverType = (uint)pentusInterface.GetScreenSaver().ScreenSaverType,
                /*
                 * Pentus Daytime illumination
                 */
                DisplayBrightness = (uint)pentusInterface.getLedsOn(),
                /*
                 * Pentus Nighttime illumination
                 */
                NightlightBrightness = (uint)pentusInterface.getLedsNight(),
                DisplayTimeOut = (uint)pentusInterface.GetDisplayTimeOut(),
                HasBuzzer = pentusInterface.AuditiveFeedback,
                IsHiddenButtonDisabled = !pentusInterface.InvisibleButtonFav1Enabled
            };
            return pentusTable;
        }

        /// <summary>
        /// Sets the own display address.
        /// </summary>
        /// <param name="pentusTable">The pentus table.</param>
        /// <param name="pentusInterface">The pentus interface.</param>
        /// <returns></returns>
        public static PentusTable SetOwnDisplayAddress(this PentusTable pentusTable, PentusInterface pentusInterface)
        {
            // Only the entry at index 0 of mDisplays is read, so the table's own address is always
            // that first display's address. As in ToDevice, the load is cut to its low 16 bits by
            // the ushort cast.
            pentusTable.OwnDisplayAddress = new DeviceAddress
            {
                CentralUnitNumber = pentusInterface.mDisplays[0].Centrale,
                ComponentType = pentusInterface.mDisplays[0].Fnc,
                Load = (ushort)pentusInterface.mDisplays[0].Load
            };
            return pentusTable;
        }

        /// <summary>
        /// Adds the categories.
        /// </summary>
        /// <param name="pentusTable">The pentus table.</param>
        /// <param name="project">The project.</param>
        /// <param name="translationResourceService">The translation resource service.</param>
        /// <returns></returns>
        public static PentusTable AddCategories(this PentusTable pentusTable, DoipTable project, ITranslationResourceService translationResourceService)
        {
            // Every Icons value carrying a UICategorieAttribute becomes a category, and values
            // without the attribute are dropped. Enum.GetValues returns values sorted by value,
            // and Distinct keeps the first of any repeated value.
            var values = Enum.GetValues(typeof(Icons))
                .OfType<Icons>()
                .Distinct() // an alias (RELAY, DIMMER) repeats its member's value
                .Select(x => new Tuple<Icons, UICategorieAttribute>(x, x.GetEnumAttribute<UICategorieAttribute>()))
                .Where(x => x.Item2 != null)
                .ToList();

            // OrderBy is stable, so categories with the same Order keep ascending enum-value
            // order. Id is the numeric enum value. Name is the resource string for the UI culture,
            // or the enum member name when that string is null or empty. The lookup runs twice for
            // each item that has a translation.
            pentusTable.Categories.AddRange(values
                .OrderBy(x => x.Item2.Order)
                .Select(x => new Category
                {
                    Id = (uint)x.Item1,
                    Name = string.IsNullOrEmpty(x.Item1.GetResourceString(translationResourceService, project.GlbVar.UiInterfaceLanguageCulture)) ? x.Item1.ToString() : x.Item1.GetResourceString(translationResourceService, project.GlbVar.UiInterfaceLanguageCulture)
                }));

            return pentusTable;
        }

        /// <summary>
        /// Adds the video phones.
        /// </summary>
        /// <param name="pentusTable">The pentus table.</param>
        /// <param name="doipTable">The doip table.</param>
        /// <param name="index">The index.</param>
        /// <returns></returns>
        public static PentusTable AddVideoPhones(
            this PentusTable pentusTable,
            DoipTable doipTable,
            int[] index)
        {
            // Video phones are read as TTDimmer items under fnc1011VideoPhone. Beyond IsUIEnabled,
            // an item is dropped when its Fnc, Load and Centrale all match a function set of any
            // tunable white or any RGB in the project. A channel belonging to such a composite is
            // then not listed here. Each item scans every function set of every composite.
            pentusTable.Devices.AddRange(doipTable
                .GetFunctionList<TTDimmer>(Functions.fnc1011VideoPhone)
                .Where(x => x.Value.IsUIEnabled())
                .Where(z => !doipTable.TunableWhites.Values.Any(x => x.GetAllFunctionSets().Any(y => y.mFnc == z.Value.Fnc && y.Load == z.Value.Load && y.Centrale == z.Value.Centrale)))
                .Where(z=>!doipTable.Rgbs.Values.Any(x => x.GetAllFunctionSets().Any(y => y.mFnc == z.Value.Fnc && y.Load == z.Value.Load && y.Centrale == z.Value.Centrale)))
                .Select(x => x.Value.ToDevice(index, doipTable.GlbVar.UiInterfaceLanguageCulture)));

            return pentusTable;
        }

        /// <summary>
        /// Adds the dimmers.
        /// </summary>
        /// <param name="pentusTable">The pentus table.</param>
        /// <param name="doipTable">The doip table.</param>
        /// <param name="index">The index.</param>
        /// <returns></returns>
        public static PentusTable AddDimmers(
            this PentusTable pentusTable,
            DoipTable doipTable,
            int[] index)
        {
            // Uses the same exclusion as AddVideoPhones. For example, a dimmer at Centrale 1 and
            // Load 4 that appears among a tunable white's function sets is not listed as a dimmer
            // of its own. Only dimmers matching no tunable white or RGB set reach ToDevice and
            // take a sort number.
            pentusTable.Devices.AddRange(doipTable
                 .GetFunctionList<TTDimmer>(Functions.fnc2Dimmer)
                 .Where(x => x.Value.IsUIEnabled())
                 .Where(z => !doipTable.TunableWhites.Values.Any(x => x.GetAllFunctionSets().Any(y => y.mFnc == z.Value.Fnc && y.Load == z.Value.Load && y.Centrale == z.Value.Centrale)))
                 .Where(z => !doipTable.Rgbs.Values.Any(x => x.GetAllFunctionSets().Any(y => y.mFnc == z.Value.Fnc && y.Load == z.Value.Load && y.Centrale == z.Value.Centrale)))
                 .Select(x => x.Value.ToDevice(index, doipTable.GlbVar.UiInterfaceLanguageCulture)));

            return pentusTable;
        }

        /// <summary>
        /// Adds the rooms.
        /// </summary>
        /// <param name="pentusTable">The pentus table.</param>
        /// <param name="doipTable">The doip table.</param>
        /// <returns></returns>
        public static PentusTable AddRooms(this PentusTable pentusTable, DoipTable doipTable)
        {
            // Rooms come from fnc101Room, and the entry with key 0 is skipped. Id keeps only the
            // low 16 bits of Load, while SortOrder keeps the full Load, so rooms are ordered by
            // their load number. There is no IsUIEnabled filter and no index, so rooms never move
            // device sort numbers.
            pentusTable.Rooms.AddRange(doipTable
                .GetFunctionList<TTRoom>(Functions.fnc101Room)
                .Where(x => x.Key != 0)
                .Select(x => new Room
                {
                    Id = (ushort)x.Value.Load,
                    Name = x.Value.Name,
                    IsVisible = true,
                    SortOrder = x.Value.Load
                }));

            return pentusTable;
        }

        /// <summary>
        /// Adds the relays.
        /// </summary>
        /// <param name="pentusTable">The pentus table.</param>
        /// <param name="doipTable">The doip table.</param>
        /// <param name="index">The index.</param>
        /// <returns></returns>
        public static PentusTable AddRelays(
            this PentusTable pentusTable,
            DoipTable doipTable,
            int[] index)
        {
            // Produces one device per UI-enabled relay. Each takes the next number from the shared
            // index.
            pentusTable.Devices.AddRange(doipTable
                .GetFunctionList<TTRelay>(Functions.fnc1Relay)
                .Where(x => x.Value.IsUIEnabled())
                .Select(x => x.Value.ToDevice(index, doipTable.GlbVar.UiInterfaceLanguageCulture)));

            return pentusTable;
        }

        /// <summary>
        /// Adds the motor descriptions.
        /// </summary>
        /// <param name="pentusTable">The pentus table.</param>
        /// <param name="doipTable">The doip table.</param>
        /// <param name="index">The index.</param>
        /// <returns></returns>
        public static PentusTable AddMotorDescriptions(
            this PentusTable pentusTable,
            DoipTable doipTable,
            int[] index)
        {
            // Uses the same function list and IsUIEnabled filter as AddMotors. Calling both gives
            // one description for each motor device. Descriptions take no sort numbers.
            pentusTable.MotorDescriptions.AddRange(doipTable
                .GetFunctionList<TTMotorBase>(Functions.fnc6SimpleMotor)
                .Where(x => x.Value.IsUIEnabled())
                .Select(x => x.Value.ToMotorDescription()));

            return pentusTable;
        }

        /// <summary>
        /// Adds the motors.
        /// </summary>
        /// <param name="pentusTable">The pentus table.</param>
        /// <param name="doipTable">The doip table.</param>
        /// <param name="index">The index.</param>
        /// <returns></returns>
        public static PentusTable AddMotors(
            this PentusTable pentusTable,
            DoipTable doipTable,
            int[] index)
        {
            // Simple motors are read as TTMotorBase. Each UI-enabled one becomes a device with the
            // next sort number; its description comes from AddMotorDescriptions.
            pentusTable.Devices.AddRange(doipTable
                .GetFunctionList<TTMotorBase>(Functions.fnc6SimpleMotor)
                .Where(x => x.Value.IsUIEnabled())
                .Select(x => x.Value.ToDevice(index, doipTable.GlbVar.UiInterfaceLanguageCulture)));

            return pentusTable;
        }

        /// <summary>
        /// Adds the motor groups.
        /// </summary>
        /// <param name="pentusTable">The pentus table.</param>
        /// <param name="doipTable">The doip table.</param>
        /// <param name="index">The index.</param>
        /// <returns></returns>
        public static PentusTable AddMotorGroups(
            this PentusTable pentusTable,
            DoipTable doipTable,
            int[] index)
        {
            // Motor groups are added as devices only; no motor description is produced for them
            // here.
            pentusTable.Devices.AddRange(doipTable
                .GetFunctionList<TTMotorGroup>(Functions.fnc40MotorGroup)
                .Where(x => x.Value.IsUIEnabled())
                .Select(x => x.Value.ToDevice(index, doipTable.GlbVar.UiInterfaceLanguageCulture)));

            return pentusTable;
        }

        /// <summary>
        /// Adds the local moods.
        /// </summary>
        /// <param name="pentusTable">The pentus table.</param>
        /// <param name="doipTable">The doip table.</param>
        /// <param name="index">The index.</param>
        /// <returns></returns>
        public static PentusTable AddLocalMoods(this PentusTable pentusTable,
            DoipTable doipTable,
            int[] index) 
        {
            // Local moods under fnc8LocalMood become devices, numbered through the shared index.
            pentusTable.Devices.AddRange(doipTable
                .GetFunctionList<TTLocalMood>(Functions.fnc8LocalMood)
                .Where(x => x.Value.IsUIEnabled())
                .Select(x => x.Value.ToDevice(index, doipTable.GlbVar.UiInterfaceLanguageCulture)));

            return pentusTable;
        }

        /// <summary>
        /// Adds the ventilation engines.
        /// </summary>
        /// <param name="pentusTable">The pentus table.</param>
        /// <param name="doipTable">The doip table.</param>
        /// <param name="index">The index.</param>
        /// <returns></returns>
        public static PentusTable AddVentilationEngines(
            this PentusTable pentusTable,
            DoipTable doipTable,
            int[] index)
        {
            // Ventilation engines are added as plain devices, with no description list.
            pentusTable.Devices.AddRange(doipTable
                .GetFunctionList<TTVentilationEngine>(Functions.fnc18VentilationEngine)
                .Where(x => x.Value.IsUIEnabled())
                .Select(x => x.Value.ToDevice(index, doipTable.GlbVar.UiInterfaceLanguageCulture)));

            return pentusTable;
        }

        /// <summary>
        /// Adds the dim groups.
        /// </summary>
        /// <param name="pentusTable">The pentus table.</param>
        /// <param name="doipTable">The doip table.</param>
        /// <param name="index">The index.</param>
        /// <returns></returns>
        public static PentusTable AddDimGroups(
            this PentusTable pentusTable,
            DoipTable doipTable,
            int[] index)
        {
            // Dim groups are added as devices and numbered in sequence after whatever was added
            // before this call.
            pentusTable.Devices.AddRange(doipTable
                .GetFunctionList<TTDimGroup>(Functions.fnc13DimGroup)
                .Where(x => x.Value.IsUIEnabled())
                .Select(x => x.Value.ToDevice(index, doipTable.GlbVar.UiInterfaceLanguageCulture)));

            return pentusTable;
        }

        /// <summary>
        /// Adds the timed local moods.
        /// </summary>
        /// <param name="pentusTable">The pentus table.</param>
        /// <param name="doipTable">The doip table.</param>
        /// <param name="index">The index.</param>
        /// <returns></returns>
        public static PentusTable AddTimedLocalMoods(
            this PentusTable pentusTable,
            DoipTable doipTable,
            int[] index)
        {
            // Uses the same TTLocalMood type as AddLocalMoods but reads fnc9TimedLocalMood, so
            // timed and plain local moods come from separate lists and form separate device runs.
            pentusTable.Devices.AddRange(doipTable
                .GetFunctionList<TTLocalMood>(Functions.fnc9TimedLocalMood)
                .Where(x => x.Value.IsUIEnabled())
                .Select(x => x.Value.ToDevice(index, doipTable.GlbVar.UiInterfaceLanguageCulture)));

            return pentusTable;
        }

        /// <summary>
        /// Adds the general moods.
        /// </summary>
        /// <param name="pentusTable">The pentus table.</param>
        /// <param name="doipTable">The doip table.</param>
        /// <param name="index">The index.</param>
        /// <returns></returns>
        public static PentusTable AddGeneralMoods(
            this PentusTable pentusTable,
            DoipTable doipTable,
            int[] index)
        {
            // General moods are added as devices with consecutive sort numbers.
            pentusTable.Devices.AddRange(doipTable
                .GetFunctionList<TTGeneralMood>(Functions.fnc10GeneralMood)
                .Where(x => x.Value.IsUIEnabled())
                .Select(x => x.Value.ToDevice(index, doipTable.GlbVar.UiInterfaceLanguageCulture)));

            return pentusTable;
        }

        /// <summary>
        /// Adds the regimes.
        /// </summary>
        /// <param name="pentusTable">The pentus table.</param>
        /// <param name="doipTable">The doip table.</param>
        /// <param name="index">The index.</param>
        /// <returns></returns>
        public static PentusTable AddRegimes(
            this PentusTable pentusTable,
            DoipTable doipTable,
            int[] index)
        {
            // Unlike most Add methods, regimes have no IsUIEnabled filter: every regime group and
            // every regime becomes a device.
            var temp = doipTable.GetFunctionList<TTRegimeGroup>(Functions.fnc32RegimeGroup);

            // Groups are converted and added before plain regimes. Within this call, every group
            // gets a lower sort number than every regime.
            pentusTable.Devices.AddRange(temp
                .Select(x => x.Value.ToDevice(index, doipTable.GlbVar.UiInterfaceLanguageCulture)));

            // Plain regimes follow and continue the numbering from the last group.
            var temp2 = doipTable.GetFunctionList<TTRegime>(Functions.fnc14Regime);

            pentusTable.Devices.AddRange(temp2
                .Select(x => x.Value.ToDevice(index, doipTable.GlbVar.UiInterfaceLanguageCulture)));

            return pentusTable;
        }

        /// <summary>
        /// Adds the flags.
        /// </summary>
        /// <param name="pentusTable">The pentus table.</param>
        /// <param name="doipTable">The doip table.</param>
        /// <param name="index">The index.</param>
        /// <returns></returns>
        public static PentusTable AddFlags(
            this PentusTable pentusTable,
            DoipTable doipTable,
            int[] index)
        {
            // Flags are added as devices; only UI-enabled ones take a sort number.
            pentusTable.Devices.AddRange(doipTable
                .GetFunctionList<TTFlag>(Functions.fnc15Flag)
                .Where(x => x.Value.IsUIEnabled())
                .Select(x => x.Value.ToDevice(index, doipTable.GlbVar.UiInterfaceLanguageCulture)));

            return pentusTable;
        }

        /// <summary>
        /// Adds the step functions.
        /// </summary>
        /// <param name="pentusTable">The pentus table.</param>
        /// <param name="doipTable">The doip table.</param>
        /// <param name="index">The index.</param>
        /// <returns></returns>
        public static PentusTable AddStepFunctions(
            this PentusTable pentusTable,
            DoipTable doipTable,
            int[] index)
        {
            // Step functions are also read as TTLocalMood, but from fnc118StepFunction, and
            // converted the same way as local moods.
            pentusTable.Devices.AddRange(doipTable
                .GetFunctionList<TTLocalMood>(Functions.fnc118StepFunction)
                .Where(x => x.Value.IsUIEnabled())
                .Select(x => x.Value.ToDevice(index, doipTable.GlbVar.UiInterfaceLanguageCulture)));

            return pentusTable;
        }

        /// <summary>
        /// Adds the timed functions.
        /// </summary>
        /// <param name="pentusTable">The pentus table.</param>
        /// <param name="doipTable">The doip table.</param>
        /// <param name="index">The index.</param>
        /// <returns></returns>
        public static PentusTable AddTimedFunctions(
            this PentusTable pentusTable,
            DoipTable doipTable,
            int[] index)
        {
            // Timed functions become devices numbered through the shared index.
            pentusTable.Devices.AddRange(doipTable
                .GetFunctionList<TTTimedFnc>(Functions.fnc5TimedFunction)
                .Where(x => x.Value.IsUIEnabled())
                .Select(x => x.Value.ToDevice(index, doipTable.GlbVar.UiInterfaceLanguageCulture)));

            return pentusTable;
        }

        /// <summary>
        /// Adds the tunable white.
        /// </summary>
        /// <param name="pentusTable">The pentus table.</param>
        /// <param name="doipTable">The doip table.</param>
        /// <param name="index">The index.</param>
        /// <returns></returns>
        public static PentusTable AddTunableWhite(
            this PentusTable pentusTable,
            DoipTable doipTable,
            int[] index)
        {
            // Tunable white dimmers are read as TTCDimmerBase from fnc220TWDimmer. Each UI-enabled
            // one becomes a single device.
            pentusTable.Devices.AddRange(doipTable
                 .GetFunctionList<TTCDimmerBase>(Functions.fnc220TWDimmer)
                 .Where(x => x.Value.IsUIEnabled())
                 .Select(x => x.Value.ToDevice(index, doipTable.GlbVar.UiInterfaceLanguageCulture)));

            return pentusTable;
        }

        /// <summary>
        /// Adds the tunable white group.
        /// </summary>
        /// <param name="pentusTable">The pentus table.</param>
        /// <param name="doipTable">The doip table.</param>
        /// <param name="index">The index.</param>
        /// <returns></returns>
        public static PentusTable AddTunableWhiteGroup(
            this PentusTable pentusTable,
            DoipTable doipTable,
            int[] index)
        {
            // Tunable white groups are added as devices with the next sort numbers.
            pentusTable.Devices.AddRange(doipTable
                 .GetFunctionList<TTTCDimmerGroup>(Functions.fnc42TWDimmerGroup)
                 .Where(x => x.Value.IsUIEnabled())
                 .Select(x => x.Value.ToDevice(index, doipTable.GlbVar.UiInterfaceLanguageCulture)));

            return pentusTable;
        }

        /// <summary>
        /// Adds the RGB.
        /// </summary>
        /// <param name="pentusTable">The pentus table.</param>
        /// <param name="doipTable">The doip table.</param>
        /// <param name="index">The index.</param>
        /// <returns></returns>
        public static PentusTable AddRgb(
            this PentusTable pentusTable,
            DoipTable doipTable,
            int[] index)
        {
            // RGB dimmers are read as TTRGBDimmerBase from fnc217VGDimmer and added as single
            // devices.
            pentusTable.Devices.AddRange(doipTable
                 .GetFunctionList<TTRGBDimmerBase>(Functions.fnc217VGDimmer)
                 .Where(x => x.Value.IsUIEnabled())
                 .Select(x => x.Value.ToDevice(index, doipTable.GlbVar.UiInterfaceLanguageCulture)));

            return pentusTable;
        }

        /// <summary>
        /// Adds the RGB group.
        /// </summary>
        /// <param name="pentusTable">The pentus table.</param>
        /// <param name="doipTable">The doip table.</param>
        /// <param name="index">The index.</param>
        /// <returns></returns>
        public static PentusTable AddRgbGroup(
            this PentusTable pentusTable,
            DoipTable doipTable,
            int[] index)
        {
            // RGB dimmer groups come from fnc41RGDimmerGroup and are added as devices.
            pentusTable.Devices.AddRange(doipTable
                .GetFunctionList<TTRgbDimmerGroup>(Functions.fnc41RGDimmerGroup)
                .Where(x => x.Value.IsUIEnabled())
                .Select(x => x.Value.ToDevice(index, doipTable.GlbVar.UiInterfaceLanguageCulture)));

            return pentusTable;
        }

        /// <summary>
        /// Adds the CLC.
        /// </summary>
        /// <param name="pentusTable">The pentus table.</param>
        /// <param name="doipTable">The doip table.</param>
        /// <param name="index">The index.</param>
        /// <returns></returns>
        public static PentusTable AddClc(
            this PentusTable pentusTable,
            DoipTable doipTable,
            int[] index)
        {
            // CLC functions are added as devices; only UI-enabled ones take a sort number.
            pentusTable.Devices.AddRange(doipTable
                .GetFunctionList<TTCLCFunction>(Functions.fnc25CLCFunction)
                .Where(x => x.Value.IsUIEnabled())
                .Select(x => x.Value.ToDevice(index, doipTable.GlbVar.UiInterfaceLanguageCulture)));

            return pentusTable;
        }

        /// <summary>
        /// Adds the ventilators.
        /// </summary>
        /// <param name="pentusTable">The pentus table.</param>
        /// <param name="doipTable">The doip table.</param>
        /// <param name="index">The index.</param>
        /// <returns></returns>
        public static PentusTable AddVentilators(
            this PentusTable pentusTable,
            DoipTable doipTable,
            int[] index)
        {
            // Fans need a non-zero Room as well as IsUIEnabled. These are the same two filters as
            // AddVentilationDescriptions, so the fan devices and ventilator descriptions cover the
            // same fans.
            pentusTable.Devices.AddRange(doipTable
                .GetFunctionList<TTFan>(Functions.fnc19Fan)
                .Where(x => x.Value.IsUIEnabled())
                .Where(x => x.Value.Room != 0)
                .Select(x => x.Value.ToDevice(index, doipTable.GlbVar.UiInterfaceLanguageCulture)));

            return pentusTable;
        }

        /// <summary>
        /// Adds the sensors.
        /// </summary>
        /// <param name="pentusTable">The pentus table.</param>
        /// <param name="doipTable">The doip table.</param>
        /// <param name="index">The index.</param>
        /// <returns></returns>
        public static PentusTable AddSensors(
            this PentusTable pentusTable,
            DoipTable doipTable,
            int[] index)
        {
            // Sensors with an empty room list are skipped. The filters match
            // AddSensorDescriptions, so each sensor device has a matching description when both
            // methods are called.
            pentusTable.Devices.AddRange(doipTable
                .GetFunctionList<TTSensor>(Functions.fnc20Sensor)
                .Where(x => x.Value.IsUIEnabled())
                .Where(x => x.Value.Room.Any())
                .Select(x => x.Value.ToDevice(index, doipTable.GlbVar.UiInterfaceLanguageCulture)));

            return pentusTable;
        }

        /// <summary>
        /// Converts to roomids.
        /// </summary>
        /// <param name="rooms">The rooms.</param>
        /// <returns></returns>
        static RepeatedField<uint> ToRoomIds(this List<int> rooms)
        {
            // An empty list gives the single id 0, so the device still carries one room entry; for
            // example, [] becomes [0].
            if (!rooms.Any())
            {
                return new RepeatedField<uint>
                {
                    0
                };
            }

            // Otherwise each room is cut to its low 16 bits, in list order, and duplicates are
            // kept. For example, [0x10003, 5] becomes [3, 5].
            var result = new RepeatedField<uint>();
            foreach (var room in rooms)
            {
                result.Add((uint)(room & 0xFFFF));
            }
            return result;
        }

        /// <summary>
        /// Adds the audio zones.
        /// </summary>
        /// <param name="pentusTable">The pentus table.</param>
        /// <param name="doipTable">The doip table.</param>
        /// <param name="index">The index.</param>
        /// <returns></returns>
        public static PentusTable AddAudioZones(
            this PentusTable pentusTable,
            DoipTable doipTable,
            int[] index)
        {
            // Audio zones need at least one room. This matches AddAudioZoneDescriptions, so each
            // listed zone also gets a description when both are called.
            pentusTable.Devices.AddRange(doipTable
                .GetFunctionList<TTAudioZone>(Functions.fnc31AudioZone)
                .Where(x => x.Value.IsUIEnabled())
                .Where(x => x.Value.Room.Any())
                .Select(x => x.Value.ToDevice(index, doipTable.GlbVar.UiInterfaceLanguageCulture)));

            return pentusTable;
        }

        /// <summary>
        /// Adds the sensor descriptions.
        /// </summary>
        /// <param name="pentusTable">The pentus table.</param>
        /// <param name="doipTable">The doip table.</param>
        /// <returns></returns>
        public static PentusTable AddSensorDescriptions(this PentusTable pentusTable, DoipTable doipTable)
        {
            // Sensor descriptions use the same filters as AddSensors but take no sort numbers.
            pentusTable.SensorDescriptions.AddRange(doipTable
                .GetFunctionList<TTSensor>(Functions.fnc20Sensor)
                .Where(x => x.Value.IsUIEnabled())
                .Where(x => x.Value.Room.Any())
                .Select(x => x.Value.ToSensorDescription()));

            return pentusTable;
        }

        /// <summary>
        /// Adds the audio zone descriptions.
        /// </summary>
        /// <param name="pentusTable">The pentus table.</param>
        /// <param name="doipTable">The doip table.</param>
        /// <returns></returns>
        public static PentusTable AddAudioZoneDescriptions(this PentusTable pentusTable, DoipTable doipTable)
        {
            // Audio zone descriptions use the same filters as AddAudioZones and do not touch the
            // index.
            pentusTable.AudioZones.AddRange(doipTable
                .GetFunctionList<TTAudioZone>(Functions.fnc31AudioZone)
                .Where(x => x.Value.IsUIEnabled())
                .Where(x => x.Value.Room.Any())
                .Select(x => x.Value.ToAudioZoneDescription()));

            return pentusTable;
        }

        /// <summary>
        /// Adds the ventilation descriptions.
        /// </summary>
        /// <param name="pentusTable">The pentus table.</param>
        /// <param name="doipTable">The doip table.</param>
        /// <returns></returns>
        public static PentusTable AddVentilationDescriptions(this PentusTable pentusTable, DoipTable doipTable)
        {
            // Ventilator descriptions keep only UI-enabled fans with a non-zero Room, the same set
            // AddVentilators turns into devices.
            pentusTable.VentilatorDescriptions.AddRange(doipTable
                .GetFunctionList<TTFan>(Functions.fnc19Fan)
                .Where(x => x.Value.IsUIEnabled())
                .Where(x => x.Value.Room != 0)
                .Select(x => x.Value.ToVentilatorDescription()));

            return pentusTable;
        }

        /// <summary>
        /// Adds the alarms.
        /// </summary>
        /// <param name="pentusTable">The pentus table.</param>
        /// <param name="doipTable">The doip table.</param>
        /// <param name="displayHashcode">The display hashcode.</param>
        /// <returns></returns>
        public static PentusTable AddAlarms(this PentusTable pentusTable, DoipTable doipTable, int displayHashcode)
        {
            // Only alarms whose interface map is not null are examined; the rest are skipped
            // without error.
            foreach (var alarm in doipTable
                .Alarms
                .Values
                .Select(x => x)
                .Where(x => x.mInterfaces != null))
            {
                // Looks for the first interface whose mKey equals displayHashcode. This ties the
                // alarm to the display whose table is being built.
                var lcdInfo = alarm
                        .mInterfaces
                        .Values
                        .FirstOrDefault(x => x.mKey == displayHashcode);

                // An alarm with no matching interface is left out, so it does not appear on this
                // display.
                if (lcdInfo == null)
                {
                    continue;
                }
                // Only the alarm's address is copied. Load is masked to its low 16 bits, the same
                // range ToDevice keeps with its ushort cast.
                pentusTable.Alarms.Add(new Alarm
                {
                    DeviceAddress = new DeviceAddress
                    {
                        CentralUnitNumber = alarm.Centrale,
                        ComponentType = alarm.Fnc,
                        Load = (uint)(alarm.Load & 0xffff)
                    }
                });
            }
            return pentusTable;
        }

        /// <summary>
        /// Adds the clock regimes group descriptions.
        /// </summary>
        /// <param name="pentusTable">The pentus table.</param>
        /// <param name="doipTable">The doip table.</param>
        /// <returns></returns>
        public static PentusTable AddClockRegimesGroupDescriptions(this PentusTable pentusTable, DoipTable doipTable)
        {
            // Produces one clock regime description per regime group, with no IsUIEnabled filter,
            // just as AddRegimes takes every group. The lambda lets the conversion look up a
            // referenced item in the project as a TTDevice, passing false as GetDevice's second
            // argument.
            pentusTable.ClockRegimeDescriptions.AddRange(doipTable
                .GetFunctionList<TTRegimeGroup>(Functions.fnc32RegimeGroup)
                .Select(x => x.Value.ToClockRegimeGroupDescription(y => doipTable.GetDevice<TTDevice>(y, false))));

            return pentusTable;
        }

        /// <summary>
        /// Fills the display's fixed strings. Day and month names come from the UI culture's
        /// DateTimeFormat, and the other labels come from a resource manager by key. A new
        /// Translations object is assigned first, so a repeated call replaces the lists instead of
        /// appending duplicates.
        /// </summary>
        public static PentusTable AddTranslations(this PentusTable pentusTable, DoipTable project, ITranslationResourceService translationResourceService)
        {
            // The resource manager is found by its full name through the translation service.
            // Every GetString call below passes the project's UI culture, so all labels share one
            // language.
            var pentusResources =
                translationResourceService.GetResourceManager("be.cyladex.resources.Resources.Pentus");

            // Day and month names come from the culture itself rather than from resources; a
            // French culture, for example, gives lundi for Monday.
            var dateTimeFormat = project.GlbVar.UiInterfaceLanguageCulture.DateTimeFormat;
            pentusTable.PentusTranslations = new Translations();

            // Weekdays are added from Monday to Sunday, unlike DayOfWeek, which starts at Sunday.
            // Position 0 holds Monday and position 6 holds Sunday, and only the position tells the
            // entries apart.
            pentusTable.PentusTranslations.Weekday.Add(new WeekdayTranslation { WeekdayName = dateTimeFormat.GetDayName(DayOfWeek.Monday) });
            pentusTable.PentusTranslations.Weekday.Add(new WeekdayTranslation { WeekdayName = dateTimeFormat.GetDayName(DayOfWeek.Tuesday) });
            pentusTable.PentusTranslations.Weekday.Add(new WeekdayTranslation { WeekdayName = dateTimeFormat.GetDayName(DayOfWeek.Wednesday) });
            pentusTable.PentusTranslations.Weekday.Add(new WeekdayTranslation { WeekdayName = dateTimeFormat.GetDayName(DayOfWeek.Thursday) });
            pentusTable.PentusTranslations.Weekday.Add(new WeekdayTranslation { WeekdayName = dateTimeFormat.GetDayName(DayOfWeek.Friday) });
            pentusTable.PentusTranslations.Weekday.Add(new WeekdayTranslation { WeekdayName = dateTimeFormat.GetDayName(DayOfWeek.Saturday) });
            pentusTable.PentusTranslations.Weekday.Add(new WeekdayTranslation { WeekdayName = dateTimeFormat.GetDayName(DayOfWeek.Sunday) });

            // GetMonthName takes the numbers 1 to 12, so position 0 holds January and position 11
            // holds December.
            pentusTable.PentusTranslations.Month.Add(new MonthTranslation { MonthName = dateTimeFormat.GetMonthName(1) });
            pentusTable.PentusTranslations.Month.Add(new MonthTranslation { MonthName = dateTimeFormat.GetMonthName(2) });
            pentusTable.PentusTranslations.Month.Add(new MonthTranslation { MonthName = dateTimeFormat.GetMonthName(3) });
            pentusTable.PentusTranslations.Month.Add(new MonthTranslation { MonthName = dateTimeFormat.GetMonthName(4) });
            pentusTable.PentusTranslations.Month.Add(new MonthTranslation { MonthName = dateTimeFormat.GetMonthName(5) });
            pentusTable.PentusTranslations.Month.Add(new MonthTranslation { MonthName = dateTimeFormat.GetMonthName(6) });
            pentusTable.PentusTranslations.Month.Add(new MonthTranslation { MonthName = dateTimeFormat.GetMonthName(7) });
            pentusTable.PentusTranslations.Month.Add(new MonthTranslation { MonthName = dateTimeFormat.GetMonthName(8) });
            pentusTable.PentusTranslations.Month.Add(new MonthTranslation { MonthName = dateTimeFormat.GetMonthName(9) });
            pentusTable.PentusTranslations.Month.Add(new MonthTranslation { MonthName = dateTimeFormat.GetMonthName(10) });
            pentusTable.PentusTranslations.Month.Add(new MonthTranslation { MonthName = dateTimeFormat.GetMonthName(11) });
            pentusTable.PentusTranslations.Month.Add(new MonthTranslation { MonthName = dateTimeFormat.GetMonthName(12) });

            // Three HVAC action names are added in the order heating, cooling, venting. Entries
            // are told apart only by their position in the list.
            pentusTable.PentusTranslations.HvacAction.Add(new HvacActionTranslation { HvacActionName = pentusResources.GetString("HEATING", project.GlbVar.UiInterfaceLanguageCulture) });
            pentusTable.PentusTranslations.HvacAction.Add(new HvacActionTranslation { HvacActionName = pentusResources.GetString("COOLING", project.GlbVar.UiInterfaceLanguageCulture) });
            pentusTable.PentusTranslations.HvacAction.Add(new HvacActionTranslation { HvacActionName = pentusResources.GetString("VENTING", project.GlbVar.UiInterfaceLanguageCulture) });

            // Six HVAC mode names are added in the order heat, cool, auto, vent, dry, stop. The
            // STOP key is used again later for StopName.
            pentusTable.PentusTranslations.HvacMode.Add(new HvacModeTranslation { HvacModeName = pentusResources.GetString("HEAT", project.GlbVar.UiInterfaceLanguageCulture) });
            pentusTable.PentusTranslations.HvacMode.Add(new HvacModeTranslation { HvacModeName = pentusResources.GetString("COOL", project.GlbVar.UiInterfaceLanguageCulture) });
            pentusTable.PentusTranslations.HvacMode.Add(new HvacModeTranslation { HvacModeName = pentusResources.GetString("AUTO", project.GlbVar.UiInterfaceLanguageCulture) });
            pentusTable.PentusTranslations.HvacMode.Add(new HvacModeTranslation { HvacModeName = pentusResources.GetString("VENT", project.GlbVar.UiInterfaceLanguageCulture) });
            pentusTable.PentusTranslations.HvacMode.Add(new HvacModeTranslation { HvacModeName = pentusResources.GetString("DRY", project.GlbVar.UiInterfaceLanguageCulture) });
            pentusTable.PentusTranslations.HvacMode.Add(new HvacModeTranslation { HvacModeName = pentusResources.GetString("STOP", project.GlbVar.UiInterfaceLanguageCulture) });

            // The password label comes from the PASSWORD resource key.
            pentusTable.PentusTranslations.PasswordName = pentusResources.GetString("PASSWORD", project.GlbVar.UiInterfaceLanguageCulture);

            // The CLEAN key is also used for CleaningName below, so both fields hold the same
            // text.
            pentusTable.PentusTranslations.CleanName = pentusResources.GetString("CLEAN", project.GlbVar.UiInterfaceLanguageCulture);
            pentusTable.PentusTranslations.VersionName = pentusResources.GetString("VERSION", project.GlbVar.UiInterfaceLanguageCulture);
            pentusTable.PentusTranslations.VoltageName = pentusResources.GetString("VOLTAGE", project.GlbVar.UiInterfaceLanguageCulture);

            // Single direction and switch labels. The OFF string is used again as the first fan
            // speed.
            pentusTable.PentusTranslations.UpName = pentusResources.GetString("UP", project.GlbVar.UiInterfaceLanguageCulture);
            pentusTable.PentusTranslations.DownName = pentusResources.GetString("DOWN", project.GlbVar.UiInterfaceLanguageCulture);
            pentusTable.PentusTranslations.OffName = pentusResources.GetString("OFF", project.GlbVar.UiInterfaceLanguageCulture);
            pentusTable.PentusTranslations.OnName = pentusResources.GetString("ON", project.GlbVar.UiInterfaceLanguageCulture);


            // Five fan speed names from off to max, with position 0 reusing the OFF label, so
            // speed 0 and OffName read the same.
            pentusTable.PentusTranslations.FanSpeed.Add(new FanSpeedTranslation { SpeedName = pentusResources.GetString("OFF", project.GlbVar.UiInterfaceLanguageCulture), });
            pentusTable.PentusTranslations.FanSpeed.Add(new FanSpeedTranslation { SpeedName = pentusResources.GetString("LOW", project.GlbVar.UiInterfaceLanguageCulture), });
            pentusTable.PentusTranslations.FanSpeed.Add(new FanSpeedTranslation { SpeedName = pentusResources.GetString("MED", project.GlbVar.UiInterfaceLanguageCulture), });
            pentusTable.PentusTranslations.FanSpeed.Add(new FanSpeedTranslation { SpeedName = pentusResources.GetString("HIGH", project.GlbVar.UiInterfaceLanguageCulture), });
            pentusTable.PentusTranslations.FanSpeed.Add(new FanSpeedTranslation { SpeedName = pentusResources.GetString("MAX", project.GlbVar.UiInterfaceLanguageCulture), });

            // Labels for snooze, clear, message and alarm, each from its own resource key.
            pentusTable.PentusTranslations.SnoozeName = pentusResources.GetString("SNOOZE", project.GlbVar.UiInterfaceLanguageCulture);
            pentusTable.PentusTranslations.ClearName = pentusResources.GetString("CLEAR", project.GlbVar.UiInterfaceLanguageCulture);
            pentusTable.PentusTranslations.MessageName = pentusResources.GetString("MESSAGE", project.GlbVar.UiInterfaceLanguageCulture);
            pentusTable.PentusTranslations.AlarmName = pentusResources.GetString("ALARM", project.GlbVar.UiInterfaceLanguageCulture);

            // OK, START and STOP labels. STOP is the same string as the last HVAC mode.
            pentusTable.PentusTranslations.OkName = pentusResources.GetString("OK", project.GlbVar.UiInterfaceLanguageCulture);
            pentusTable.PentusTranslations.StartName = pentusResources.GetString("START", project.GlbVar.UiInterfaceLanguageCulture);
            pentusTable.PentusTranslations.StopName = pentusResources.GetString("STOP", project.GlbVar.UiInterfaceLanguageCulture);

            // EnterName is read from the ADDR_INPUT key, so the field name and the resource key
            // differ.
            pentusTable.PentusTranslations.EnterName = pentusResources.GetString("ADDR_INPUT", project.GlbVar.UiInterfaceLanguageCulture);


            // Labels for the CPU temperature and the bus address, from CPU_TEMP and BUS_ADDRESS.
            pentusTable.PentusTranslations.CpuTemperatureName = pentusResources.GetString("CPU_TEMP", project.GlbVar.UiInterfaceLanguageCulture);
            pentusTable.PentusTranslations.AddressName = pentusResources.GetString("BUS_ADDRESS", project.GlbVar.UiInterfaceLanguageCulture);


            // Reads the same CLEAN key as CleanName, so the two fields always match.
            pentusTable.PentusTranslations.CleaningName = pentusResources.GetString("CLEAN", project.GlbVar.UiInterfaceLanguageCulture);

            return pentusTable;
        }

    }
}
