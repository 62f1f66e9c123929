/*
 * Collects the UI-visible devices and functions from the shared DoipTable, orders them by icon,
 * and decides whether presets or UUIDs may be copied between audio sources and interfaces. The
 * copy checks are layered: the preset check finds the target's device through the input
 * interfaces' IR tables, then delegates to the brand and preset-type checks. The last two methods
 * remove an RGB function or a tunable-white function set from the table and its daylight curves.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using be.cyladex.nbtbase.classes;
using be.cyladex.nbtbase;
using be.cyladex.nbtbase.constants;
using be.cyladex.nbtbase.interfaces;
using be.cyladex.nbtbase.doip.interfaces.audio;
using be.cyladex.irtable.irtable;
using be.cyladex.irtable;
using be.cyladex.irtable.Extensions;
using be.cyladex.irtable.irtable.serialtype;
using be.cyladex.nbtfile.interfaces;
using be.cyladex.nbtfile.doip.interfaces;
using be.cyladex.nbtfile.doip.motors;
using System.Diagnostics.CodeAnalysis;
using be.cyladex.nbtfile.doip.Extensions;

namespace be.cyladex.nbtfile.doip
{
    public partial class DoipTableManager : IDoipTableManager, INotifyPropertyChanged, IDisposable
    {
        public IList<TTScreenDevice> GetScreenDevicesForUi()
        {
            // Union drops duplicates under each element's default equality. The single IsUIEnabled
            // filter covers everything unioned up to TimedFncs, including relays, dimmers and
            // motors. Video door phones, sensors and audio zones are filtered separately and
            // appended after.
            return this.DoipTable.OutputInterfaces
                .SelectMany(x => x.Value.mRelays.Values.OfType<TTScreenDevice>()
                .Union(x.Value.mDimmers.Select(y => y.Value))
                .Union(x.Value.mMotors.Select(y => y.Value)))
                .Union(this.DoipTable.Localmoods.Values)
                .Union(this.DoipTable.DimmerGroups.Values)
                .Union(this.DoipTable.Generalmoods.Values)
                .Union(this.DoipTable.TimedLocalMoods.Values)
                .Union(this.DoipTable.Stepfuncties.Values)
                .Union(this.DoipTable.MotorFncs.Values)
                .Union(this.DoipTable.Flags.Values)
                .Union(this.DoipTable.Rgbs.Values)
                .Union(this.DoipTable.TunableWhites.Values)
                .Union(this.DoipTable.ConstantLightControls.Values)
                .Union(this.DoipTable.VentFncs.Values)
                .Union(this.DoipTable.TimedFncs.Values)
                .Where(x => x.IsUIEnabled())
                .Union(this.DoipTable.VideoDoorPhones.Values.Where(x => x.IsUIEnabled()))
                .Union(this.DoipTable.GetFunctionList<TTSensor>(Functions.FNC_SENSOR, false).Where(x => x.Value.IsUIEnabled()).Select(x => x.Value))
                .Union(this.DoipTable.GetFunctionList<TTAudioZone>(Functions.FNC_AUDIO_ZONE, false).Where(x => x.Value.IsUIEnabled()).Select(x => x.Value))

                .ToList();
        }

        public IList<TTScreenDevice> GetSortScreenDevicesForUi(IList<TTScreenDevice> list)
        {
            // A true key sorts before false under descending order, so icon 2 comes first, then 7,
            // 1, 6, 11, 3, 9, 12, then all other icons. For example, icons [5, 1, 2] become [2, 1,
            // 5]. LINQ ordering is stable, so ties keep their input order.
            return list
                .OrderByDescending(x => x.Icon == 2)
                .ThenByDescending
                    (x => x.Icon == 7)
                .ThenByDescending
                    (x => x.Icon == 1)
                .ThenByDescending
                    (x => x.Icon == 6)
                .ThenByDescending
                    (x => x.Icon == 11)
                .ThenByDescending
                    (x => x.Icon == 3)
                .ThenByDescending
                    (x => x.Icon == 9)
                .ThenByDescending
                    (x => x.Icon == 12)
                 .ToList();
        }

        private bool IsAllowedToCopyPresetsToOtherAudioSource(TTAudioSource sourceAudioSource, AlbeNorInterface sourceInterface, TTSerialDevice sourceDevice, TTAudioSource targetAudioSource)
        {
           // Takes the first AlbeNorInterface input whose IR table has an output with a device
           // listing the target source's hash code in mSources. Only each output's first device is
           // examined.
           var targetSource = DoipTable.InputInterfaces.Values.OfType<InputInterface>()
           .Select(input => new { input, avInput = input as AlbeNorInterface }) //only those who are avinputs
           .Where(a => a.avInput != null)
           .Where(a => a.avInput.IRtable != null)
           .Where(a => a.avInput.IRtable.mOutputs != null)
           .SelectMany(a => a.avInput.IRtable.mOutputs, (a, output) => new { a, output }) //only interesting outputs
           .Where(a => a.output.mDevices.Any())
           .Select(a => new {
                                avInput =a.a.avInput,
                                device = a.output.mDevices[0]
                            })
            .Where(a => a.device.mSources.Any(x => x == targetAudioSource.GetHashCode()))
            .Select(a => new
                            {
                                avInput = a.avInput,
                                TargetDevice = a.device
                            })
           .FirstOrDefault();

            // No interface serves the target source, so there is no target device to compare
            // against.
            if (targetSource == null)
            {
                return false;
            }

            if (sourceDevice.mBrand != targetSource.TargetDevice.mBrand)
            {
                return false;
            }

            if (!IsAudioSourceOfSameBrand(sourceAudioSource, sourceDevice, targetAudioSource, targetSource.TargetDevice))
            { return false; }
            
            // Even with matching brands, the two sources' inputs on their amplifier types must
            // carry the same name.
            if (!IsAudioSourceOfSamePresetType(sourceAudioSource, sourceDevice, targetAudioSource, targetSource.TargetDevice))
            { return false; }

            return true;
        }

        private bool IsAllowedToCopyUuiToOtherInterfaces(AlbeNorInterface albenorInterface,out SerialTypeAV serialTypeAV)
        {
            // Looks up each output's first device in SerialLibrary by brand and type. The explicit
            // SerialTypeAV cast throws if the stored type is not of that kind. The first type
            // whose driver permits copying other UUIDs is returned through the out parameter.
            serialTypeAV = albenorInterface.IRtable.mOutputs
            .Where(output => output.mDevices.Any())
            .Select(output => new { output, device = output.mDevices[0] }) //only interesting outputs
            .Select(a => new { a, serialBrand = SerialLibrary.mSerialBrands[a.device.mBrand] })
            .Select(a => new { a, serialType = (SerialTypeAV)a.serialBrand.mTypes[a.a.device.mType] })
            .Where(a => a.serialType.mDriver.AllowedCopyUUIDOfOthers())
            .Select(a => a.serialType)
            .FirstOrDefault();

            // serialTypeAV stays null here, so callers must check the result before using it.
            if (serialTypeAV == null)
            {
                return false;
            }

            return true;
        }

        private bool IsAudioSourceOfSameBrand(TTAudioSource sourceAudioSource, TTSerialDevice sourceDevice, TTAudioSource targetAudioSource, TTSerialDevice targetSerialDevice)
        {
            if (sourceDevice.mBrand != targetSerialDevice.mBrand)
            {
                return false;
            }

            return true;
        }

        private bool IsAudioSourceOfSamePresetType(TTAudioSource sourceAudioSource, TTSerialDevice sourceDevice,TTAudioSource targetAudioSource, TTSerialDevice targetDevice)
        {

        // Both devices must resolve to SerialTypeAmplifier. The as-cast yields null for other
        // SerialTypeAV kinds, which fails the check instead of throwing.
        var sourceBrand = SerialLibrary.mSerialBrands[sourceDevice.mBrand];
        
        var sourceType = (SerialTypeAV)sourceBrand.mTypes[sourceDevice.mType] as SerialTypeAmplifier;
        
        if (sourceType == null)
        {
           return false;
        }
        var targetBrand = SerialLibrary.mSerialBrands[targetDevice.mBrand];
        
        var targetType = (SerialTypeAV)sourceBrand.mTypes[targetDevice.mType] as SerialTypeAmplifier;
        
        if (targetType == null)
        {
           return false;
        }
        
        Tuple<string, bool> sourceTuple = null;
        // GetInputs is keyed by each source's number on its device. A number missing on either
        // side means the sources cannot be compared.
        if (!sourceType.GetInputs().TryGetValue(sourceAudioSource.mNrOnDev, out sourceTuple))
        {
           return false;
        }

        Tuple<string, bool> targetTuple = null;

        if (!targetType.GetInputs().TryGetValue(targetAudioSource.mNrOnDev, out targetTuple))
        {
           return false;
        }

        // Only the Item1 strings are compared, with case-sensitive ordinal equality. Item2 plays
        // no part in the result.
        if (sourceTuple.Item1 != targetTuple.Item1)
        {
           return false;
        }

            return true;
        }

        public void RemoveRgbFunction(TTRGBDimmerBase rbgDimmerBase)
        {
           // Matches by hash code and removes by that same value, so the hash code must equal the
           // entry's key in Rgbs. The same rule holds for TempFunctions below.
           var fncRgb = DoipTable.Rgbs.Values.FirstOrDefault(x => x.GetHashCode() == rbgDimmerBase.GetHashCode());
           if (fncRgb != null)
           {
            DoipTable.Rgbs.Remove(fncRgb.GetHashCode());

           }

           // This lookup runs whether or not an RGB entry was found, so a function present only in
           // TempFunctions is still removed.
           var tempFnc = DoipTable.TempFunctions.Values.FirstOrDefault(x => x.GetHashCode() == rbgDimmerBase.GetHashCode());

           if (tempFnc != null)
           {
            DoipTable.TempFunctions.Remove(tempFnc.GetHashCode());
           }
        }

        public void RemoveTunableWhiteFunctionSetToDayLightCurve(TTFncSet functionSet)
        {
           foreach(var item in DoipTable.DaylightCurves.Values)
           {
            // A function matches when Centrale, Load and mFnc all agree. Only the first match in
            // each curve is removed, so any later duplicates in the same curve stay.
            var twfnc = item.TunableWhiteFunctions.FirstOrDefault(x=>x.Centrale == functionSet.Centrale && x.Load == functionSet.Load && x.mFnc == functionSet.mFnc);
            if (twfnc != null)
            {
              item.TunableWhiteFunctions.Remove(twfnc);
            }

           }
        }

    }
}
