/*
 * Extension methods that query and adjust a DoipTable. They find temporary interfaces that have no
 * committed counterpart and swap an interface for its temporary copy. They also build
 * address-keyed interface lists, find audio zones that can be linked to a given zone, and find the
 * interfaces whose IR tables use a given driver. The remaining methods test whether an address
 * belongs to a group and copy one astro clock's coordinates onto all clocks. Each method reads or
 * changes only the table it is given.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using be.cyladex.irtable.irtable;
using be.cyladex.irtable.irtable.serialtype;
using be.cyladex.nbtbase.classes;
using be.cyladex.nbtbase.constants;
using be.cyladex.nbtbase.doip.interfaces;
using be.cyladex.nbtbase.doip.interfaces.audio;
using be.cyladex.nbtfile.devices;

namespace be.cyladex.nbtfile.doip.Extensions
{
    public static partial class DoipTableEx
    {
        #region TempInterfaces

        public static IEnumerable<Interface> GetTempInterfaces(this DoipTable table)
        {
            // Only temporary entries whose address is absent from the matching committed list are
            // kept. Union then drops any interface that appears on both the input and output
            // sides, using Interface equality.
            return table.TempInputInterfaces.ToList().Where(x => !table.InputInterfaces.ToList().Any(y => y.Value.Address.Equals(x.Value.Address))).Select(x => x.Value).Union<Interface>(table.TempOutputInterfaces.Where(x => !table.OutputInterfaces.Any(y => y.Value.Address.Equals(x.Value.Address))).Select(x => x.Value));
        }

        public static Interface SwapInterface(this DoipTable table, Interface ttInterface)
        {
            // Temporary entries are keyed by the interface's hash code. Input is checked before
            // output, so input wins if both hold the key. The argument comes back unchanged when
            // neither list has it.
            if (table.TempInputInterfaces.ContainsKey(ttInterface.GetHashCode()))
                return table.TempInputInterfaces[ttInterface.GetHashCode()];
            if (table.TempOutputInterfaces.ContainsKey(ttInterface.GetHashCode()))
                return table.TempOutputInterfaces[ttInterface.GetHashCode()];
            return ttInterface;
        }

        #endregion

        public static TTSortedList<int, Interface> GetInterfaceList(this DoipTable table, Functions function)
        {
            switch (function)
            {
                // The list is re-keyed by address hash. ToDictionary throws if two interfaces
                // share that hash. Any other function value gives null, so callers must check for
                // it.
                case (Functions)100:
                    return CreateGenericTTInterfaceList(table.InputInterfaces.ToDictionary(x => x.Value.Address.GetHashCode(), x => x.Value));
                case (Functions)105:
                    return CreateGenericTTInterfaceList(table.OutputInterfaces.ToDictionary(x => x.Value.Address.GetHashCode(), x => x.Value));
                default:
                    return null;
            }
        }

        // Audio only
        public static IList<TTAudioZone> GetLinkableZones(this DoipTable table, TTAudioZone audioZone)
        {
            var lt = audioZone.GetLinkType(table);
            // An unlinkable zone gets an empty list, never null.
            if (lt == ZoneLinkType.NONE)
                return new List<TTAudioZone>();
            // For this link type, candidates must also have their Load among the serial device's
            // zones. Without that device the result is empty.
            if (lt == (ZoneLinkType)6)
            {
                var serialDevice = audioZone.GetSerialDeviceForAudioZone(table);
                if (serialDevice == null)
                    return new List<TTAudioZone>();
                return table.GetFunctionList<TTAudioZone>((Functions)31, false).Select(x => x.Value).Where(x => x != audioZone && x.GetLinkType(table) == lt && serialDevice.mZones.Any(y => y == x.Load)).Where(x => x.Centrale == audioZone.Centrale).ToList();
            }
            // The zone itself is excluded, and candidates must share both its link type and its
            // Centrale.
            return table.GetFunctionList<TTAudioZone>((Functions)31, false).Select(x => x.Value).Where(x => x != audioZone && x.GetLinkType(table) == lt).Where(x => x.Centrale == audioZone.Centrale).ToList();
        }

        public static IList<AlbeNorInterface> GetInterfacesOfDriver(this DoipTable table, DedicatedDriver driver)
        {
            // Interfaces without an IR table are skipped. Each output device's brand and type are
            // looked up in SerialLibrary, and a missing key or a type that is not SerialTypeAV
            // throws. Distinct keeps each interface once even when several of its devices match.
            return table.InputInterfaces.Select(x => x.Value).OfType<AlbeNorInterface>()
                .Where(avInterface => avInterface.IRtable != null).SelectMany(avInterface => avInterface.IRtable.mOutputs, (avInterface, output) => new { avInterface, output })
                .SelectMany(a => a.output.mDevices, (a, device) => new { a, device })
                .Select(a => new { a, serialBrand = SerialLibrary.mSerialBrands[a.device.mBrand] })
                .Select(a => new { a, serialType = (SerialTypeAV)a.serialBrand.mTypes[a.a.device.mType] })
                .Where(a => a.serialType.mDriver == driver).Select(a => a.a.a.a.avInterface)
                .Distinct().ToList();
        }

        public static T GetPartOfGroup<T>(this DoipTable doipTabel, TTAdres deviceAdres)
        {
            if (doipTabel == null)
                throw new ArgumentNullException("doipTable");
            if (deviceAdres == null)
                throw new ArgumentNullException("deviceAdres");
            // Groups are searched in order, and OfType then drops matches that are not T. A group
            // that holds the address but is of another type therefore yields default(T).
            return doipTabel.GetDevices<IGroup>().Where(x => x.GetAllFunctionSets().Any(y => y.GetSourceAdres().Equals(deviceAdres))).OfType<T>().FirstOrDefault();
        }

        public static bool IsPartOfGroup(this DoipTable doipTabel, TTAdres deviceAdres)
        {
            if (doipTabel == null)
                throw new ArgumentNullException("doipTable");
            if (deviceAdres == null)
                throw new ArgumentNullException("deviceAdres");
            // Null groups are skipped before any function sets are read.
            return doipTabel.GetDevices<IGroup>().Where(x => x != null).Any(x => x.GetAllFunctionSets().Any(y => y.GetSourceAdres().Equals(deviceAdres)));
        }

        public static DoipTable SynchronizeAstroClockCoordinates(this DoipTable doipTable, TTAstroClock referenceClock)
        {
            // The reference clock's own values are rewritten too if it is in the table. The same
            // table is returned so calls can be chained.
            foreach (var other in doipTable.AstroClocks.Select(x => x.Value))
            {
                other.Longitude = referenceClock.Longitude;
                other.Latitude = referenceClock.Latitude;
            }
            return doipTable;
        }
    }
}
