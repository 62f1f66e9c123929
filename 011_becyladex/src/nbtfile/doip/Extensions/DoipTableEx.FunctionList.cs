/*
 * Returns, for a requested Functions value, the matching objects held by a DoipTable as int-keyed
 * pairs, each value cast through object to the caller's T. Kinds stored directly on the table keep
 * the keys of their own collection. Kinds held by interfaces are gathered from the input
 * interfaces, the output interfaces and GetTempInterfaces(table), merged with any table-level
 * collection of the same kind, and re-keyed by the hash code of each object's Address. Union drops
 * repeated objects by equality before ToDictionary runs, and ToDictionary runs during the call, so
 * clashing keys throw at once rather than later while the result is enumerated.
 */
using System.Linq;
using System;
using System.Collections.Generic;
using be.cyladex.nbtbase.constants;
using be.cyladex.nbtfile.doip.motors;
using be.cyladex.nbtfile.doip.interfaces;
using be.cyladex.guitable.guitable;

namespace be.cyladex.nbtfile.doip.Extensions;

public static partial class DoipTableEx
{
    /// <summary>
    /// T must be the stored type for the chosen function or one of its bases, because the
    /// (T)(object) cast throws InvalidCastException otherwise. Where the cast sits in a trailing
    /// Select, it only runs when the caller enumerates the result. Where it sits in ToDictionary's
    /// value selector, it runs during this call.
    /// </summary>
    public static IEnumerable<KeyValuePair<int, T>> GetFunctionList<T>(this DoipTable table, Functions function, bool includeTempFunc = false) where T : class
    {
        // Each case returns directly, so no case falls through. A value with no case reaches
        // default and gets an empty list, not an exception.
        switch(function)
        {
            // System services are passed through with the keys they already have in
            // table.SystemServices, and no address hashing is applied.
            case Functions.SYSTEMSERVICE:
                return table.SystemServices
                    .Select(e => new KeyValuePair<int, T>(e.Key, (T)(object)e.Value));
            // AsEnumerable only changes the static type to IEnumerable, so Select runs as LINQ to
            // Objects. Each pair keeps the key it has in Localmoods, and the same holds for the
            // table-level cases that follow.
            case Functions.LOCALMOOD:
                return table.Localmoods
                    .AsEnumerable()
                    .Select(e => new KeyValuePair<int, T>(e.Key, (T)(object)e.Value));
            case Functions.GENERALMOOD:
                return table.Generalmoods
                    .AsEnumerable()
                    .Select(e => new KeyValuePair<int, T>(e.Key, (T)(object)e.Value));
            case Functions.TIMEDLOCALMOOD:
                return table.TimedLocalMoods
                    .AsEnumerable()
                    .Select(e => new KeyValuePair<int, T>(e.Key, (T)(object)e.Value));
            case Functions.STEPMOOD:
                return table.Stepfuncties
                    .AsEnumerable()
                    .Select(e => new KeyValuePair<int, T>(e.Key, (T)(object)e.Value));
            case Functions.RGB:
                return table.Rgbs
                    .AsEnumerable()
                    .Select(e => new KeyValuePair<int, T>(e.Key, (T)(object)e.Value));
            case Functions.WHITEDIMMER:
                return table.TunableWhites
                    .AsEnumerable()
                    .Select(e => new KeyValuePair<int, T>(e.Key, (T)(object)e.Value));
            case Functions.ASTROCLOCK:
                return table.AstroClocks
                    .AsEnumerable()
                    .Select(e => new KeyValuePair<int, T>(e.Key, (T)(object)e.Value));
            case Functions.TRANSLOCAL:
                return table.TransparentFncs
                    .AsEnumerable()
                    .Select(e => new KeyValuePair<int, T>(e.Key, (T)(object)e.Value));
            case Functions.TIMEDFUNC:
                return table.TimedFncs
                    .AsEnumerable()
                    .Select(e => new KeyValuePair<int, T>(e.Key, (T)(object)e.Value));
            case Functions.CHART:
                return table.Charts
                    .AsEnumerable()
                    .Select(e => new KeyValuePair<int, T>(e.Key, (T)(object)e.Value));
            case Functions.MACRO:
                // Collects temporary motion detectors in two ways: as children of
                // TTVentilationEngine entries in TempFunctions, and as TempFunctions entries that
                // are themselves TTMotionDetector. Other temporary functions are ignored by the
                // OfType filters.
                var tempMotionDetectors = table.TempFunctions.Values
                    .OfType<TTVentilationEngine>()
                    .SelectMany(e => e.MotionDetectors.Values.OfType<TTMotionDetector>())
                    .Union(table.TempFunctions.Values.OfType<TTMotionDetector>());
                // The MACRO list is built from motion detectors from four sources: interface
                // detectors, table.MotionDetectors, detectors of the stored ventilation engines,
                // and the temporary ones above. The same detector object reached twice is kept
                // once by Union. Two distinct detectors whose Address hash codes are equal make
                // ToDictionary throw ArgumentException.
                return table.InputInterfaces.Select(e => (Interface)e.Value)
                    .Union(table.OutputInterfaces.Select(e => (Interface)e.Value))
                    .Union(GetTempInterfaces(table))
                    .SelectMany(e => e.mMotionDetectors.Values)
                    .Union(table.MotionDetectors.Values)
                    .Union(table.VentilationEngines.Values.SelectMany(e => e.MotionDetectors.Values))
                    .Union(tempMotionDetectors)
                    .ToDictionary(e => e.Address.GetHashCode(), e => e)
                    .Select(e => new KeyValuePair<int, T>(e.Key, (T)(object)e.Value));
            case Functions.CLC:
                return table.ConstantLightControls
                    .AsEnumerable()
                    .Select(e => new KeyValuePair<int, T>(e.Key, (T)(object)e.Value));
            case Functions.DSCURVE:
                return table.DaylightCurves
                    .AsEnumerable()
                    .Select(e => new KeyValuePair<int, T>(e.Key, (T)(object)e.Value));
            case Functions.REGIME:
                return table.Regimes
                    .AsEnumerable()
                    .Select(e => new KeyValuePair<int, T>(e.Key, (T)(object)e.Value));
            case Functions.REGIMEGROUP:
                return table.RegimeGroups
                    .AsEnumerable()
                    .Select(e => new KeyValuePair<int, T>(e.Key, (T)(object)e.Value));
            case Functions.CLOCKTABLE:
                return table.ClockTables
                    .AsEnumerable()
                    .Select(e => new KeyValuePair<int, T>(e.Key, (T)(object)e.Value));
            case Functions.CLOCKLINE:
                return table.ClockLines
                    .AsEnumerable()
                    .Select(e => new KeyValuePair<int, T>(e.Key, (T)(object)e.Value));
            case Functions.MOTORGROUP:
                return table.MotorGroups
                    .AsEnumerable()
                    .Select(e => new KeyValuePair<int, T>(e.Key, (T)(object)e.Value));
            case Functions.RGBGROUP:
                return table.RgbGroups
                    .AsEnumerable()
                    .Select(e => new KeyValuePair<int, T>(e.Key, (T)(object)e.Value));
            case Functions.WHITEGROUP:
                return table.TunableWhiteGroups
                    .AsEnumerable()
                    .Select(e => new KeyValuePair<int, T>(e.Key, (T)(object)e.Value));
            case Functions.IFELSE:
                return table.IfElseFncs
                    .AsEnumerable()
                    .Select(e => new KeyValuePair<int, T>(e.Key, (T)(object)e.Value));
            case Functions.CONDITION:
                return table.Conditions
                    .AsEnumerable()
                    .Select(e => new KeyValuePair<int, T>(e.Key, (T)(object)e.Value));
            case Functions.PROCES:
                return table.Procesfncs
                    .AsEnumerable()
                    .Select(e => new KeyValuePair<int, T>(e.Key, (T)(object)e.Value));
            case Functions.TEMP:
                // Sensors attached to interfaces are merged with the table's own Sensors. A sensor
                // object present in both is kept once, and the result is keyed by
                // Address.GetHashCode() rather than by the Sensors keys.
                return table.InputInterfaces.Select(e => (Interface)e.Value)
                    .Union(table.OutputInterfaces.Select(e => (Interface)e.Value))
                    .Union(GetTempInterfaces(table))
                    .SelectMany(e => e.Sensors.Values)
                    .Union(table.Sensors.Values)
                    .ToDictionary(e => e.Address.GetHashCode(), e => e)
                    .Select(e => new KeyValuePair<int, T>(e.Key, (T)(object)e.Value));
            case Functions.AUDZONE:
                // Audio zones come only from interfaces; no table-level collection is merged in.
                // Interfaces are united first, so an interface object that appears in both the
                // input and output lists contributes its zones once.
                return table.InputInterfaces.Select(e => (Interface)e.Value)
                    .Union(table.OutputInterfaces.Select(e => (Interface)e.Value))
                    .Union(GetTempInterfaces(table))
                    .SelectMany(e => e.mAudZones.Values)
                    .ToDictionary(e => e.Address.GetHashCode(), e => e)
                    .Select(e => new KeyValuePair<int, T>(e.Key, (T)(object)e.Value));
            case Functions.AUDSOURCE:
                // The sources are materialised into a list so that the failure path below can scan
                // the same items again without rebuilding the query.
                var audiosources = table.InputInterfaces.Select(e => (Interface)e.Value)
                    .Union(table.OutputInterfaces.Select(e => (Interface)e.Value))
                    .Union(GetTempInterfaces(table))
                    .SelectMany(e => e.mAudSources.Values)
                    .ToList();

                // ToDictionary is eager and the cast to T happens in its value selector, so both a
                // duplicate key and a wrong T surface inside this try. Only the ArgumentException
                // from a duplicate key is caught.
                try
                {
                    return audiosources.ToDictionary(e => e.Address.GetHashCode(), e => (T)(object)e)
                        .Select(e => new KeyValuePair<int, T>(e.Key, e.Value));
                }
                catch (ArgumentException ex)
                {
                    // Groups by Address value, not by its hash code, and keeps each address that
                    // occurs more than once. For example, two sources with equal addresses yield a
                    // single line naming that address.
                    var duplicates = audiosources
                        .GroupBy(e => e.Address)
                        .Where(g => g.Count() > 1)
                        .Select(g => $"Address {g.Key}");

                    // Rethrows as InvalidOperationException with one line per duplicated address,
                    // keeping the original ArgumentException as the inner exception for the stack
                    // trace.
                    throw new InvalidOperationException(
                        "Duplicate AUDSOURCE address(es) found:" + Environment.NewLine +
                        string.Join(Environment.NewLine, duplicates),
                        ex
                    );
                }
            case Functions.OtherDevice:
                // Other devices from interfaces only, keyed by address hash. The cast to T runs
                // here during the call, so a wrong T fails immediately instead of on enumeration.
                return table.InputInterfaces.Select(e => (Interface)e.Value)
                    .Union(table.OutputInterfaces.Select(e => (Interface)e.Value))
                    .Union(GetTempInterfaces(table))
                    .SelectMany(e => e.mOtherDevs.Values)
                    .ToDictionary(e => e.Address.GetHashCode(), e => (T)(object)e)
                    .Select(e => new KeyValuePair<int, T>(e.Key, e.Value));
            case Functions.ROOM:
                // Rooms and the plain table collections below keep their stored keys. Their cast
                // is deferred until the caller enumerates the result.
                return table.Rooms.Select(e => new KeyValuePair<int, T>(e.Key, (T)(object)e.Value));
            case Functions.ROOM_GROUP:
                return table.RoomGroups.Select(e => new KeyValuePair<int, T>(e.Key, (T)(object)e.Value));
            case Functions.FLAG:
                return table.Flags.Select(e => new KeyValuePair<int, T>(e.Key, (T)(object)e.Value));
            case Functions.MESSAGE:
                return table.Messages.Select(e => new KeyValuePair<int, T>(e.Key, (T)(object)e.Value));
            case Functions.ALARM:
                return table.Alarms.Select(e => new KeyValuePair<int, T>(e.Key, (T)(object)e.Value));
            case Functions.EMAIL:
                return table.Emails.Select(e => new KeyValuePair<int, T>(e.Key, (T)(object)e.Value));
            case Functions.CALCULATION:
                return table.Calculations.Select(e => new KeyValuePair<int, T>(e.Key, (T)(object)e.Value));
            case Functions.DIMMERGROUP :
                return table.DimmerGroups.Select(e => new KeyValuePair<int, T>(e.Key, (T)(object)e.Value));
            case Functions.CPCONNECTOR:
                // Charge-point connectors follow the interface-only pattern. The solar panel,
                // smart battery, relay and access branches below differ only in the device
                // collection they read from each interface.
                return table.InputInterfaces.Select(e => (Interface)e.Value)
                    .Union(table.OutputInterfaces.Select(e => (Interface)e.Value))
                    .Union(GetTempInterfaces(table))
                    .SelectMany(e => e.mCPConnectors.Values)
                    .ToDictionary(e => e.Address.GetHashCode(), e => (T)(object)e)
                    .Select(e => new KeyValuePair<int, T>(e.Key, e.Value));
            case Functions.SolarPanel:
                return table.InputInterfaces.Select(e => (Interface)e.Value)
                    .Union(table.OutputInterfaces.Select(e => (Interface)e.Value))
                    .Union(GetTempInterfaces(table))
                    .SelectMany(e => e.mSolarPanels.Values)
                    .ToDictionary(e => e.Address.GetHashCode(), e => (T)(object) e)
                    .Select(e => new KeyValuePair<int, T>(e.Key, e.Value));
            case Functions.SmartBattery:
                return table.InputInterfaces.Select(e => (Interface)e.Value)
                    .Union(table.OutputInterfaces.Select(e => (Interface)e.Value))
                    .Union(GetTempInterfaces(table))
                    .SelectMany(e => e.mSmartBatteries.Values)
                    .ToDictionary(e => e.Address.GetHashCode(), e => (T)(object) e)
                    .Select(e => new KeyValuePair<int, T>(e.Key, e.Value));
            case Functions.VideoDoorPhone:
                // Video door phones are read from the table's own collection with its keys, not
                // from interfaces.
                return table.VideoDoorPhones.Select(e => new KeyValuePair<int, T>(e.Key, (T) (object) e.Value));
            case Functions.RELAY:
                return table.InputInterfaces.Select(e => (Interface)e.Value)
                    .Union(table.OutputInterfaces.Select(e => (Interface)e.Value))
                    .Union(GetTempInterfaces(table))
                    .SelectMany(e => e.mRelays.Values)
                    .ToDictionary(e => e.Address.GetHashCode(), e => (T)(object) e)
                    .Select(e => new KeyValuePair<int, T>(e.Key, e.Value));
            case Functions.ACCESS:
                return table.InputInterfaces.Select(e => (Interface)e.Value)
                    .Union(table.OutputInterfaces.Select(e => (Interface)e.Value))
                    .Union(GetTempInterfaces(table))
                    .SelectMany(e => e.mAccesssControls.Values)
                    .ToDictionary(e => e.Address.GetHashCode(), e => (T)(object) e)
                    .Select(e => new KeyValuePair<int, T>(e.Key, e.Value));
            // Each button is listed under the function its address carries, as GetDevice looks it
            // up: digital inputs (28) here, touch keys (52) under ONETOUCH below. A slot that
            // DeleteButtonForKey emptied (a null button) is skipped.
            case Functions.BUTTONS:
                // A button missing from an interface's mButtons is not listed. Two buttons with
                // equal address hashes, even on different interfaces, make ToDictionary throw
                // ArgumentException.
                return table.InputInterfaces.Select(e => (Interface)e.Value)
                    .Union(table.OutputInterfaces.Select(e => (Interface)e.Value))
                    .Union(GetTempInterfaces(table))
                    .SelectMany(e => e.mButtons.Values
                        .Where(v => v?.Address.mFnc == (byte)Functions.BUTTONS))
                    .ToDictionary(e => e.Address.GetHashCode(), e => e)
                    .Select(e => new KeyValuePair<int, T>(e.Key, (T)(object) e.Value));
            case Functions.ONETOUCH:
                // The ToList calls materialise both interface lists before the union. The items
                // and their order are the same as in the BUTTONS branch; only the mFnc value in
                // the filter differs.
                return table.InputInterfaces.Select(e => (Interface)e.Value)
                    .ToList()
                    .Union(table.OutputInterfaces.Select(e => (Interface)e.Value).ToList())
                    .Union(GetTempInterfaces(table))
                    .SelectMany(e => e.mButtons.Values
                        .Where(v => v?.Address.mFnc == (byte)Functions.ONETOUCH))
                    .ToDictionary(e => e.Address.GetHashCode(), e => e)
                    .Select(e => new KeyValuePair<int, T>(e.Key, (T)(object) e.Value));
            case Functions.DIMMER:
                // Dimmers that report SupportTunableWhite are left out here, so this list holds
                // only dimmers without that flag.
                return table.InputInterfaces.Select(e => (Interface)e.Value)
                    .Union(table.OutputInterfaces.Select(e => (Interface)e.Value))
                    .Union(GetTempInterfaces(table))
                    .SelectMany(e => e.mDimmers.Values)
                    .Where(e => !e.SupportTunableWhite)
                    .ToDictionary(e => e.Address.GetHashCode(), e => e)
                    .Select(e => new KeyValuePair<int, T>(e.Key, (T)(object) e.Value));
            case Functions.MOTORS:
                // Interface motors are cast to TTMotorBase so they share an element type with
                // table.MotorFncs for the Union. Both sources then share one address-hash key
                // space.
                return table.InputInterfaces.Select(e => (Interface)e.Value)
                    .Union(table.OutputInterfaces.Select(e => (Interface)e.Value))
                    .Union(GetTempInterfaces(table))
                    .SelectMany(e => e.mMotors.Values)
                    .Select(e => (TTMotorBase)e)
                    .Union(table.MotorFncs.Values)
                    .ToDictionary(e => e.Address.GetHashCode(), e => e)
                    .Select(e => new KeyValuePair<int, T>(e.Key, (T)(object)e.Value));
            case Functions.FANCOIL:
                // Only entries of mFans that are TTFanCoil are taken. They are merged with
                // table.FanCoilFncs; a fan coil present in both is listed once.
                return table.InputInterfaces.Select(e => (Interface)e.Value)
                    .Union(table.OutputInterfaces.Select(e => (Interface)e.Value))
                    .Union(GetTempInterfaces(table))
                    .SelectMany(e => e.mFans.Values.OfType<TTFanCoil>())
                    .Union(table.FanCoilFncs.Values)
                    .ToDictionary(e => e.Address.GetHashCode(), e => e)
                    .Select(e => new KeyValuePair<int, T>(e.Key, (T)(object)e.Value));
            case Functions.FANCOILFNC:
                // Same shape as FANCOIL, but the OfType filter keeps TTFanFnc entries and the
                // merge uses table.FanFncs.
                return table.InputInterfaces.Select(e => (Interface)e.Value)
                    .Union(table.OutputInterfaces.Select(e => (Interface)e.Value))
                    .Union(GetTempInterfaces(table))
                    .SelectMany(e => e.mFans.Values.OfType<TTFanFnc>())
                    .Union(table.FanFncs.Values)
                    .ToDictionary(e => e.Address.GetHashCode(), e => e)
                    .Select(e => new KeyValuePair<int, T>(e.Key, (T)(object)e.Value));
            // The interfaces' ventilation fans (fan coils are listed under FANCOIL) are merged with the global VentFncs table under the same address
            // rule.
            case Functions.VENT:
                return table.InputInterfaces.Select(e => (Interface)e.Value)
                    .Union(table.OutputInterfaces.Select(e => (Interface)e.Value))
                    .Union(GetTempInterfaces(table))
                    .SelectMany(e => e.mFans.Values.OfType<TTFan>())
                    .Union(table.VentFncs.Values)
                    .ToDictionary(e => e.Address.GetHashCode(), e => e)
                    .Select(e => new KeyValuePair<int, T>(e.Key, (T)(object)e.Value));
            case Functions.VENTILATION:
                // Ventilation units come only from interfaces' mVentilation, keyed by address
                // hash. No table-level collection is merged in.
                return table.InputInterfaces.Select(e => (Interface)e.Value)
                    .Union(table.OutputInterfaces.Select(e => (Interface)e.Value))
                    .Union(GetTempInterfaces(table))
                    .SelectMany(e => e.mVentilation.Values)
                    .ToDictionary(e => e.Address.GetHashCode(), e => e)
                    .Select(e => new KeyValuePair<int, T>(e.Key, (T)(object)e.Value));
            case Functions.VENTILATIONENGINE:
                // Stored ventilation engines keep their table keys. Their motion detectors are
                // listed under MACRO instead.
                return table.VentilationEngines.Select(e => new KeyValuePair<int, T>(e.Key, (T)(object)e.Value));
            case Functions.DISPLAY:
                // Displays from interfaces only. As in every address-keyed branch, colliding
                // address hashes throw ArgumentException during this call.
                return table.InputInterfaces.Select(e => (Interface)e.Value)
                    .Union(table.OutputInterfaces.Select(e => (Interface)e.Value))
                    .Union(GetTempInterfaces(table))
                    .SelectMany(e => e.mDisplays.Values)
                    .ToDictionary(e => e.Address.GetHashCode(), e => e)
                    .Select(e => new KeyValuePair<int, T>(e.Key, (T)(object)e.Value));
            case Functions.BUZZER:
                // The ToList materialises the buzzers before ToDictionary, which builds its
                // dictionary from the same items either way.
                return table.InputInterfaces.Select(e => (Interface)e.Value)
                    .Union(table.OutputInterfaces.Select(e => (Interface)e.Value))
                    .Union(GetTempInterfaces(table))
                    .SelectMany(e => e.mBuzzers.Values)
                    .ToList()
                    .ToDictionary(e => e.Address.GetHashCode(), e => e)
                    .Select(e => new KeyValuePair<int, T>(e.Key, (T)(object)e.Value));
            case Functions.GUITABLE:
                // Only interfaces implementing IConfigTable<DoipGuiTable> contribute, each through
                // its Table property. These tables are merged with table.Guis, and a GUI table
                // present in both is kept once.
                return table.InputInterfaces.Select(e => (Interface)e.Value)
                    .Union(table.OutputInterfaces.Select(e => (Interface)e.Value))
                    .Union(GetTempInterfaces(table))
                    .OfType<IConfigTable<DoipGuiTable>>()
                    .Select(e => e.Table)
                    .Union(table.Guis.Values)
                    .ToDictionary(e => e.Address.GetHashCode(), e => e)
                    .Select(e => new KeyValuePair<int, T>(e.Key, (T)(object)e.Value));
            default:
                // Any function without a case, including ones added to Functions later, yields an
                // empty sequence, so callers can enumerate the result without a null check.
                return new List<KeyValuePair<int, T>>();
        }
    }
}
