/*
 * Finds, for a target serial amplifier, a donor device of the same brand on an AlbeNor input
 * interface and copies the donor's usable audio sources onto the target. The first method picks
 * the donor, and the second filters the donor's sources against both amplifier types before
 * handing each one to CopyAudioSource. The temp table is passed through unchanged by both methods.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using be.cyladex.irtable.irtable;
using be.cyladex.irtable.irtable.serialtype;
using be.cyladex.nbtbase.constants;
using be.cyladex.nbtbase.doip.interfaces.audio;
using be.cyladex.nbtfile.doip.Extensions;
using be.cyladex.nbtfile.interfaces;
using Functions = be.cyladex.nbtbase.constants.Functions;

namespace be.cyladex.nbtfile.doip
{
    public partial class DoipTableManager : IDoipTableManager, INotifyPropertyChanged, IDisposable
    {
        #region Helpers
        private List<TTAudioSource> CopyToAudioSourcesOfAudioIpDevice(TTSerialDevice serialDevice,
            AlbeNorInterface inputInterface, SerialTypeAmplifier serialType,
            SerialBrand brand, IDictionary<int, int> serialDeviceSourceTempTable)
        {
            // The second method reads the target type's inputs and internal sources, so a null
            // type returns an empty list here instead.
            if (serialType == null)
            {
                return new List<TTAudioSource>();
            }

            // Walks every output device of every AlbeNor input interface and keeps devices of the
            // target's brand whose type is an amplifier, that are not the target object itself and
            // that already have sources. Sorting on a bool descending puts devices of the target's
            // own type first, and OrderBy is stable, so table order decides among equals. For
            // example, with donors of type X then Y and a target of type Y, the Y donor is chosen.
            var sers = (from input in DoipTable.InputInterfaces.Values.OfType<InputInterface>()
                        select new { input, avInput = input as AlbeNorInterface }
                        into b
                        where b.avInput != null
                        from output in b.input.IRtable.mOutputs
                        from device in output.mDevices
                        where serialDevice.mBrand == device.mBrand
                        select new { b.input, device, serialAmplifier = brand.mTypes[device.mType] as SerialTypeAmplifier }
                            into a
                        where a.serialAmplifier != null
                              &&
                              !ReferenceEquals(serialDevice, a.device) &&
                              a.device.mSources.Count > 0
                        orderby serialDevice.mType == a.device.mType descending
                        select new { a.input, a.device, a.serialAmplifier }
            ).FirstOrDefault();

            // With no donor the caller gets an empty list, never null.
            return sers == null
                ? new List<TTAudioSource>()
                : CopyToAudioSourcesOfIpDevice(serialDevice, inputInterface, serialType, sers.device, sers.input,
                    sers.serialAmplifier, brand, serialDeviceSourceTempTable);
        }

        /// <summary>
        /// Returns one copy per donor source that passes the filters, in the order of the donor's
        /// mSources.
        /// </summary>
        private List<TTAudioSource> CopyToAudioSourcesOfIpDevice(TTSerialDevice targetSerialDevice,
            AlbeNorInterface targetInputInterface, SerialTypeAmplifier targetSerialTypeAmplifier,
            TTSerialDevice sourceSerialDevice, InputInterface sourceInputInterface,
            SerialTypeAmplifier sourceSerialTypeAmplifier, SerialBrand brand,
            IDictionary<int, int> serialDeviceSourceTempTable)
        {
            var copiedAudioSources = new List<TTAudioSource>();

            var audioSources = DoipTable
                .GetFunctionList<TTAudioSource>(Functions.AudioSource)
                .CreateGenericTTDeviceList();
            // Keeps donor sources that the donor amplifier knows as a source (its internal
            // sources, keyed by the number on the device), and that the target amplifier knows as
            // an internal source or as an input. The old music-group/audio-source flags have no
            // counterpart; mSources holds keys into the audio source table.
            var sourceAudioSources = sourceSerialDevice.mSources
                .Where(s => audioSources.ContainsKey(s))
                .Select(s => audioSources[s])
                .ToList()
                .Where(s => sourceSerialTypeAmplifier.mInternalSources.ContainsKey(s.mNrOnDev))
                .Select(s => new { source = s, isAudioSource = targetSerialTypeAmplifier.GetInputs().ContainsKey(s.mNrOnDev) })
                .Where(a => targetSerialTypeAmplifier.mInternalSources.ContainsKey(a.source.mNrOnDev) || a.isAudioSource)
                .Select(a => a.source)
                .ToList();

            // Each kept source is copied on its own, and the same temp table is handed to every
            // copy.
            foreach (var audioSource in sourceAudioSources)
            {
                copiedAudioSources.Add(CopyAudioSource(audioSource, targetInputInterface, targetSerialDevice,
                    sourceInputInterface,
                    serialDeviceSourceTempTable));
            }

            return copiedAudioSources;
        }
        #endregion
    }
}
