/*
 * Returns collections held by a TTTable, an Interface or an array of Interfaces as a
 * Dictionary<int, T>. Each value is cast with the as operator, so a value that is not a T is
 * stored as null and no exception is raised. TTTable overloads keep the table's own integer keys.
 * Interface-array overloads flatten the matching collection from every interface and pass the
 * items through the imported Distinct overload, using each item's Address hash code as the key and
 * the item as the value. Single-Interface overloads pass the collection's values to a To... helper
 * from the imported extension classes and build the dictionary from whatever that helper yields.
 */
using be.cyladex.guitable;
using be.cyladex.guitable.guitable;
using be.cyladex.nbtfile.doip.interfaces;
using be.cyladex.nbtfile.doip.motors;
using Google.Protobuf.WellKnownTypes;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Security.Policy;
using static be.cyladex.nbtfile.doip.Extensions.IEnumerableEx;
using static be.cyladex.nbtfile.doip.Extensions.IEnumerableEx2;

namespace be.cyladex.nbtfile.doip.Extensions
{
    public static partial class DoipTableEx
    {
        /// <summary>
        /// Each entry keeps its key and has its value cast with as T. For example, if T is a type
        /// that none of the service objects derive from, the result has the same keys as
        /// SystemServices and every value is null. The other single-line TTTable overloads below
        /// follow the same pattern and differ only in which table collection they read.
        /// </summary>
        public static Dictionary<int, T> GetSystemServices<T>(this TTTable table) where T : class => table.SystemServices.Select(x => new KeyValuePair<int, T>(x.Key, x.Value as T)).ToDictionary();
        public static Dictionary<int, T> GetLocalMoods<T>(this TTTable table) where T : class => table.LocalMoods.Select(x => new KeyValuePair<int, T>(x.Key, x.Value as T)).ToDictionary();
        public static Dictionary<int, T> GetGeneralMoods<T>(this TTTable table) where T : class => table.GeneralMoods.Select(x => new KeyValuePair<int, T>(x.Key, x.Value as T)).ToDictionary();
        public static Dictionary<int, T> GetHvacs<T>(this TTTable table) where T : class => table.Hvacs.Select(x => new KeyValuePair<int, T>(x.Key, x.Value as T)).ToDictionary();
        public static Dictionary<int, T> GetHvacModes<T>(this TTTable table) where T : class => table.HvacModes.Select(x => new KeyValuePair<int, T>(x.Key, x.Value as T)).ToDictionary();
        /// <summary>
        /// Reads the table's RgbDimmerCs collection, so the entries come from that member and not
        /// from one named RgbDimmers.
        /// </summary>
        public static Dictionary<int, T> GetRgbDimmers<T>(this TTTable table) where T : class => table.RgbDimmerCs.Select(x => new KeyValuePair<int, T>(x.Key, x.Value as T)).ToDictionary();
        public static Dictionary<int, T> GetCdimmers<T>(this TTTable table) where T : class => table.Cdimmers.Select(x => new KeyValuePair<int, T>(x.Key, x.Value as T)).ToDictionary();
        public static Dictionary<int, T> GetAstroClocks<T>(this TTTable table) where T : class => table.AstroClocks.Select(x => new KeyValuePair<int, T>(x.Key, x.Value as T)).ToDictionary();
        public static Dictionary<int, T> GetTransFncs<T>(this TTTable table) where T : class => table.TransFncs.Select(x => new KeyValuePair<int, T>(x.Key, x.Value as T)).ToDictionary();
        public static Dictionary<int, T> GetTimedFncs<T>(this TTTable table) where T : class => table.TimedFncs.Select(x => new KeyValuePair<int, T>(x.Key, x.Value as T)).ToDictionary();
        public static Dictionary<int, T> GetCharts<T>(this TTTable table) where T : class => table.Charts.Select(x => new KeyValuePair<int, T>(x.Key, x.Value as T)).ToDictionary();
        /// <summary>
        /// Only the engine's MotionDetectors values reach ToMotionDetectors, so the source
        /// dictionary's keys are not carried over. Any key in the result comes from that helper.
        /// </summary>
        public static Dictionary<int, T> GetMotionDetectors<T>(this TTVentilationEngine table) where T : class => table.MotionDetectors.Values.ToMotionDetectors().ToDictionary();
        /// <summary>
        /// Same shape as the engine overload above, but reads the interface's mMotionDetectors
        /// values.
        /// </summary>
        public static Dictionary<int, T> GetMotionDetectors<T>(this Interface table) where T : class => table.mMotionDetectors.Values.ToMotionDetectors().ToDictionary();
        /// <summary>
        /// Merges the engine's motion detectors with those of every given interface.
        /// Enumerable.Union first drops items that are equal under their default equality comparer.
        /// The imported Distinct overload then takes each detector's Address hash code as the key
        /// and the detector as the value, and the Select casts that value to T.
        /// </summary>
        public static Dictionary<int, T> GetMotionDetectors<T>(this TTVentilationEngine ventilationEngine, Interface[] interfaces) where T : class
            => ventilationEngine.MotionDetectors.Values
                .Union(interfaces.SelectMany(x => x.mMotionDetectors.Values))
                .Distinct(x => x.Address.GetHashCode(), x => x)
                .Select(x => new KeyValuePair<int, T>(x.Key, x.Value as T))
                .ToDictionary();
        public static Dictionary<int, T> GetClcfncs<T>(this TTTable table) where T : class => table.Clcfncs.Select(x => new KeyValuePair<int, T>(x.Key, x.Value as T)).ToDictionary();
        public static Dictionary<int, T> GetDaylightSinusCurves<T>(this TTTable table) where T : class => table.DaylighSinusCurves.Select(x => new KeyValuePair<int, T>(x.Key, x.Value as T)).ToDictionary();
        public static Dictionary<int, T> GetRegimes<T>(this TTTable table) where T : class => table.Regimes.Select(x => new KeyValuePair<int, T>(x.Key, x.Value as T)).ToDictionary();
        public static Dictionary<int, T> GetRegimeGroups<T>(this TTTable table) where T : class => table.RegimeGroups.Select(x => new KeyValuePair<int, T>(x.Key, x.Value as T)).ToDictionary();
        public static Dictionary<int, T> GetClockTables<T>(this TTTable table) where T : class => table.ClockTables.Select(x => new KeyValuePair<int, T>(x.Key, x.Value as T)).ToDictionary();
        public static Dictionary<int, T> GetClockLines<T>(this TTTable table) where T : class => table.ClockLines.Select(x => new KeyValuePair<int, T>(x.Key, x.Value as T)).ToDictionary();
        /// <summary>
        /// Reads the table's CoverGroups collection, so callers asking for motor groups get the
        /// cover group entries with their original keys.
        /// </summary>
        public static Dictionary<int, T> GetMotorGroups<T>(this TTTable table) where T : class => table.CoverGroups.Select(x => new KeyValuePair<int, T>(x.Key, x.Value as T)).ToDictionary();
        public static Dictionary<int, T> GetRgbDimmerGroups<T>(this TTTable table) where T : class => table.RgbDimmerGroups.Select(x => new KeyValuePair<int, T>(x.Key, x.Value as T)).ToDictionary();
        public static Dictionary<int, T> GetTcdimmerGroups<T>(this TTTable table) where T : class => table.TcDimmerGroups.Select(x => new KeyValuePair<int, T>(x.Key, x.Value as T)).ToDictionary();
        public static Dictionary<int, T> GetIfElseFncs<T>(this TTTable table) where T : class => table.IfElseFncs.Select(x => new KeyValuePair<int, T>(x.Key, x.Value as T)).ToDictionary();
        public static Dictionary<int, T> GetConditions<T>(this TTTable table) where T : class => table.Conditions.Select(x => new KeyValuePair<int, T>(x.Key, x.Value as T)).ToDictionary();
        /// <summary>
        /// Reads the table's ProcesFncs member, whose spelling differs from the method name.
        /// </summary>
        public static Dictionary<int, T> GetProcessFncs<T>(this TTTable table) where T : class => table.ProcesFncs.Select(x => new KeyValuePair<int, T>(x.Key, x.Value as T)).ToDictionary();
        /// <summary>
        /// Converts the interface's sensor values through ToSensors. The source dictionary's keys
        /// are not passed on, so the keys come from that helper.
        /// </summary>
        public static Dictionary<int, T> GetSensors<T>(this Interface table) where T : class => table.Sensors.Values.ToSensors().ToDictionary();
        /// <summary>
        /// Collects the sensors of every given interface into one sequence, then keys them through
        /// Distinct by the hash code of each sensor's Address. Because the keys are hashes, they do
        /// not match the keys of any single interface's Sensors dictionary.
        /// </summary>
        public static Dictionary<int, T> GetSensors<T>(this TTTable table, Interface[] interfaces) where T : class
            => interfaces.SelectMany(x => x.Sensors.Values)
                .Distinct(x => x.Address.GetHashCode(), x => x)
                .Select(x => new KeyValuePair<int, T>(x.Key, x.Value as T))
                .ToDictionary();
        public static Dictionary<int, T> GetAudioZones<T>(this Interface table) where T : class => table.mAudZones.Values.ToAudioZones().ToDictionary();
        /// <summary>
        /// Flattens mAudZones across all interfaces and keys each zone by its Address hash code
        /// through Distinct, in the same way as the other interface-array overloads.
        /// </summary>
        public static Dictionary<int, T> GetAudioZones<T>(this Interface[] interfaces) where T : class
            => interfaces.SelectMany(x => x.mAudZones.Values)
                .Distinct(x => x.Address.GetHashCode(), x => x)
                .Select(x => new KeyValuePair<int, T>(x.Key, x.Value as T))
                .ToDictionary();
        /// <summary>
        /// Converts the interface's mAudZones values with ToAudioSources and passes the interface
        /// itself as the helper's second argument. This overload therefore starts from the
        /// audio-zone collection.
        /// </summary>
        public static Dictionary<int, T> GetAudioSources<T>(this Interface table) where T : class => table.mAudZones.Values.ToAudioSources(table).ToDictionary();
        public static Dictionary<int, T> GetAudioSources<T>(this Interface[] interfaces) where T : class
        {
            // Pairs each audio source with the interface that holds it. Distinct takes the key
            // from the source's Address hash code and the value from the source, so the result
            // holds the sources cast to T.
            var sources = interfaces.SelectMany(x => x.mAudSources.Values.Select(s => new { Interface = x, Source = s }))
              .Distinct(x => x.Source.Address.GetHashCode(), x => x.Source)
              .Select(x => new KeyValuePair<int, T>(x.Key, x.Value as T))
              .ToDictionary();

            return sources;
        }
        /// <summary>
        /// Converts the interface's mOtherDevs values through ToOtherDevices. The source keys are
        /// not carried over.
        /// </summary>
        public static Dictionary<int, T> GetOtherDevices<T>(this Interface table) where T : class => table.mOtherDevs.Values.ToOtherDevices().ToDictionary();
        public static Dictionary<int, T> GetOtherDevices<T>(this Interface[] interfaces) where T : class
            => interfaces.SelectMany(x => x.mOtherDevs.Values)
                .Distinct(x => x.Address.GetHashCode(), x => x)
                .Select(x => new KeyValuePair<int, T>(x.Key, x.Value as T))
                .ToDictionary();
        public static Dictionary<int, T> GetRooms<T>(this TTTable table) where T : class => table.Rooms.Select(x => new KeyValuePair<int, T>(x.Key, x.Value as T)).ToDictionary();
        public static Dictionary<int, T> GetRoomGroups<T>(this TTTable table) where T : class => table.RoomGroups.Select(x => new KeyValuePair<int, T>(x.Key, x.Value as T)).ToDictionary();
        public static Dictionary<int, T> GetFlags<T>(this TTTable table) where T : class => table.Flags.Select(x => new KeyValuePair<int, T>(x.Key, x.Value as T)).ToDictionary();
        public static Dictionary<int, T> GetMessages<T>(this TTTable table) where T : class => table.Messages.Select(x => new KeyValuePair<int, T>(x.Key, x.Value as T)).ToDictionary();
        public static Dictionary<int, T> GetAlarms<T>(this TTTable table) where T : class => table.Alarms.Select(x => new KeyValuePair<int, T>(x.Key, x.Value as T)).ToDictionary();
        public static Dictionary<int, T> GetEmails<T>(this TTTable table) where T : class => table.Emails.Select(x => new KeyValuePair<int, T>(x.Key, x.Value as T)).ToDictionary();
        public static Dictionary<int, T> GetCalculations<T>(this TTTable table) where T : class => table.Calculations.Select(x => new KeyValuePair<int, T>(x.Key, x.Value as T)).ToDictionary();
        public static Dictionary<int, T> GetDimGroups<T>(this TTTable table) where T : class => table.DimGroups.Select(x => new KeyValuePair<int, T>(x.Key, x.Value as T)).ToDictionary();
        /// <summary>
        /// Flattens mCPConnectors from every interface and keys each connector by its Address hash
        /// code through Distinct before the cast to T. The next several interface-array overloads
        /// repeat this pipeline on their own collections.
        /// </summary>
        public static Dictionary<int, T> GetCpConnectors<T>(this Interface[] interfaces) where T : class => interfaces.SelectMany(x => x.mCPConnectors.Values).Distinct(x => x.Address.GetHashCode(), x => x).Select(x => new KeyValuePair<int, T>(x.Key, x.Value as T)).ToDictionary();
        /// <summary>
        /// Single-interface counterpart of the overload above, handing the values to
        /// ToCpConnectors.
        /// </summary>
        public static Dictionary<int, T> GetCpConnectors<T>(this Interface table) where T : class => table.mCPConnectors.Values.ToCpConnectors().ToDictionary();
        public static Dictionary<int, T> GetSolarPanels<T>(this Interface[] interfaces) where T : class => interfaces.SelectMany(x => x.mSolarPanels.Values).Distinct(x => x.Address.GetHashCode(), x => x).Select(x => new KeyValuePair<int, T>(x.Key, x.Value as T)).ToDictionary();
        public static Dictionary<int, T> GetSolarPanels<T>(this Interface table) where T : class => table.mSolarPanels.Values.ToSolarPanels().ToDictionary();
        public static Dictionary<int, T> GetSmartbats<T>(this Interface[] interfaces) where T : class => interfaces.SelectMany(x => x.mSmartBatteries.Values).Distinct(x => x.Address.GetHashCode(), x => x).Select(x => new KeyValuePair<int, T>(x.Key, x.Value as T)).ToDictionary();
        public static Dictionary<int, T> GetSmartbats<T>(this Interface table) where T : class => table.mSmartBatteries.Values.ToSmartbats().ToDictionary();
        public static Dictionary<int, T> GetVideodoors<T>(this TTTable table) where T : class => table.Videodoors.Select(x => new KeyValuePair<int, T>(x.Key, x.Value as T)).ToDictionary();
        public static Dictionary<int, T> GetRelays<T>(this Interface[] interfaces) where T : class => interfaces.SelectMany(x => x.mRelays.Values).Distinct(x => x.Address.GetHashCode(), x => x).Select(x => new KeyValuePair<int, T>(x.Key, x.Value as T)).ToDictionary();
        public static Dictionary<int, T> GetRelays<T>(this Interface table) where T : class => table.mRelays.Values.ToRelays().ToDictionary();
        public static Dictionary<int, T> GetAccControl<T>(this Interface[] interfaces) where T : class => interfaces.SelectMany(x => x.mAccesssControls.Values).Distinct(x => x.Address.GetHashCode(), x => x).Select(x => new KeyValuePair<int, T>(x.Key, x.Value as T)).ToDictionary();
        public static Dictionary<int, T> GetAccControl<T>(this Interface table) where T : class => table.mAccesssControls.Values.ToAccControl().ToDictionary();
        /// <summary>
        /// Gathers buttons from all interfaces, removes some of them, and keys the rest by Address
        /// hash code.
        /// </summary>
        public static Dictionary<int, T> GetButtons<T>(this Interface[] interfaces) where T : class
            => interfaces.SelectMany(x => x.mButtons.Values)
                .Where(x => x != null)
                .Where(x => x.Address.mFnc != (byte)0x1C && x.Address.mFnc != (byte)0x3A)
                .Distinct(x => x.Address.GetHashCode(), x => x)
                .Select(x => new KeyValuePair<int, T>(x.Key, x.Value as T))
                .ToDictionary();
        /// <summary>
        /// Unlike the array overload, no null check or mFnc filter is applied here. The values go
        /// straight to ToButtons, and whatever filtering happens is up to that helper.
        /// </summary>
        public static Dictionary<int, T> GetButtons<T>(this Interface table) where T : class
            => table.mButtons.Values.ToButtons().ToDictionary();

        /// <summary>
        /// Runs the same null removal, mFnc exclusion and Address-hash keying as the
        /// interface-array GetButtons overload above, over the buttons of every given interface.
        /// </summary>
        public static Dictionary<int, T> GetButtons<T>(this TTTable table, Interface[] interfaces) where T : class
        {
           var allButtons = interfaces.SelectMany(x => x.mButtons.Values)
                    .Where(x => x != null)
                    .Where(x => x.Address.mFnc != (byte)0x1C && x.Address.mFnc != (byte)0x3A)
                    .Distinct(x => x.Address.GetHashCode(), x => x)
                    .Select(x => new KeyValuePair<int, T>(x.Key, x.Value as T))
                    .ToDictionary();

            return allButtons;
        }
        /// <summary>
        /// Dimmers are taken from each interface's mButtons collection with OfType&lt;TTDimmer&gt;,
        /// so only buttons whose runtime type is TTDimmer or derives from it are included. They are
        /// then keyed by Address hash code.
        /// </summary>
        public static Dictionary<int, T> GetDimmers<T>(this Interface[] interfaces) where T : class => interfaces.SelectMany(x => x.mButtons.Values.OfType<TTDimmer>()).Where(x => x != null).Distinct(x => x.Address.GetHashCode(), x => x).Select(x => new KeyValuePair<int, T>(x.Key, x.Value as T)).ToDictionary();
        /// <summary>
        /// Also starts from mButtons rather than a separate dimmer collection, leaving the
        /// selection to ToDimmers.
        /// </summary>
        public static Dictionary<int, T> GetDimmers<T>(this Interface table) where T : class => table.mButtons.Values.ToDimmers().ToDictionary();
        /// <summary>
        /// Each motor is viewed as TTMotorBase so that Distinct can read Address through that type.
        /// The keys are then the hash codes of those addresses.
        /// </summary>
        public static Dictionary<int, T> GetMotors<T>(this Interface[] interfaces) where T : class => interfaces.SelectMany(x => x.mMotors.Values).Select(x => x as TTMotorBase).Distinct(x => x.Address.GetHashCode(), x => x).Select(x => new KeyValuePair<int, T>(x.Key, x.Value as T)).ToDictionary();
        public static Dictionary<int, T> GetMotors<T>(this Interface table) where T : class => table.mMotors.Values.ToMotors().ToDictionary();
        /// <summary>
        /// Fan coils live in each interface's mHvacs collection and are picked out by runtime type
        /// with OfType&lt;TTFanCoil&gt;.
        /// </summary>
        public static Dictionary<int, T> GetFanCoils<T>(this Interface[] interfaces) where T : class => interfaces.SelectMany(x => x.mHvacs.Values.OfType<TTFanCoil>()).Distinct(x => x.Address.GetHashCode(), x => x).Select(x => new KeyValuePair<int, T>(x.Key, x.Value as T)).ToDictionary();
        public static Dictionary<int, T> GetFanCoils<T>(this Interface table) where T : class => table.mHvacs.Values.ToFanCoils().ToDictionary();
        /// <summary>
        /// Reads the same mHvacs collection as GetFanCoils but keeps only TTFanFnc instances. An
        /// HVAC entry is placed in each result only if its runtime type matches that result's
        /// OfType filter.
        /// </summary>
        public static Dictionary<int, T> GetFanFncs<T>(this Interface[] interfaces) where T : class => interfaces.SelectMany(x => x.mHvacs.Values.OfType<TTFanFnc>()).Distinct(x => x.Address.GetHashCode(), x => x).Select(x => new KeyValuePair<int, T>(x.Key, x.Value as T)).ToDictionary();
        /// <summary>
        /// Single-interface counterpart, passing all mHvacs values to ToFanFncs.
        /// </summary>
        public static Dictionary<int, T> GetFanFncs<T>(this Interface table) where T : class => table.mHvacs.Values.ToFanFncs().ToDictionary();
        public static Dictionary<int, T> GetFans<T>(this Interface[] interfaces) where T : class => interfaces.SelectMany(x => x.mFans.Values).Distinct(x => x.Address.GetHashCode(), x => x).Select(x => new KeyValuePair<int, T>(x.Key, x.Value as T)).ToDictionary();
        public static Dictionary<int, T> GetFans<T>(this Interface table) where T : class => table.mFans.Values.ToFans().ToDictionary();
        /// <summary>
        /// Reads each interface's mVentilation collection. This is distinct from the table-level
        /// VentilationEngines read by GetVentilationEngines below.
        /// </summary>
        public static Dictionary<int, T> GetVentilations<T>(this Interface[] interfaces) where T : class => interfaces.SelectMany(x => x.mVentilation.Values).Distinct(x => x.Address.GetHashCode(), x => x).Select(x => new KeyValuePair<int, T>(x.Key, x.Value as T)).ToDictionary();
        public static Dictionary<int, T> GetVentilations<T>(this Interface table) where T : class => table.mVentilation.Values.ToVentilation().ToDictionary();
        /// <summary>
        /// Keeps the table's own keys for ventilation engines. The engines are also the receivers
        /// of the GetMotionDetectors overloads above.
        /// </summary>
        public static Dictionary<int, T> GetVentilationEngines<T>(this TTTable table) where T : class => table.VentilationEngines.Select(x => new KeyValuePair<int, T>(x.Key, x.Value as T)).ToDictionary();
        /// <summary>
        /// Flattens mDisplays from every interface and keys each display by its Address hash code
        /// through Distinct.
        /// </summary>
        public static Dictionary<int, T> GetDisplays<T>(this Interface[] interfaces) where T : class => interfaces.SelectMany(x => x.mDisplays.Values).Distinct(x => x.Address.GetHashCode(), x => x).Select(x => new KeyValuePair<int, T>(x.Key, x.Value as T)).ToDictionary();
        public static Dictionary<int, T> GetDisplays<T>(this Interface table) where T : class => table.mDisplays.Values.ToDisplays().ToDictionary();
        /// <summary>
        /// Same pipeline for mBuzzers. As with the other array overloads, a buzzer value that is
        /// not a T ends up as a null entry under its hash key.
        /// </summary>
        public static Dictionary<int, T> GetBuzzers<T>(this Interface[] interfaces) where T : class => interfaces.SelectMany(x => x.mBuzzers.Values).Distinct(x => x.Address.GetHashCode(), x => x).Select(x => new KeyValuePair<int, T>(x.Key, x.Value as T)).ToDictionary();
        public static Dictionary<int, T> GetBuzzers<T>(this Interface table) where T : class => table.mBuzzers.Values.ToBuzzers().ToDictionary();
        /// <summary>
        /// Exposes the table's GuiTables entries with their original keys.
        /// </summary>
        public static Dictionary<int, T> GetGuiTable<T>(this TTTable table) where T : class => table.GuiTables.Select(x => new KeyValuePair<int, T>(x.Key, x.Value as T)).ToDictionary();
        /// <summary>
        /// Accepts any IConfigTable&lt;DoipGuiTable&gt; and reads its Items entries with the same
        /// key-preserving cast as the TTTable overload above. This lets callers that hold only the
        /// config-table abstraction get the same dictionary shape.
        /// </summary>
        public static Dictionary<int, T> GetGuiTable<T>(this IConfigTable<DoipGuiTable> table) where T : class => table.Items.Select(x => new KeyValuePair<int, T>(x.Key, x.Value as T)).ToDictionary();
    }
}
