/*
 * Builds the list of loads a function selector can offer, chosen by the function code that mFncset
 * reports and limited to one central unit. For relays, dimmers and motors, matching entries from
 * the interface table and the DOIP table are appended to the caller's list, which is then
 * returned. The display case instead returns a freshly built list and ignores the incoming one.
 * Any exception stops the work and the list is returned as far as it was filled.
 */
using Fncs = be.cyladex.nbtbase.constants.Functions;
using be.cyladex.nbtbase.classes;
using be.cyladex.nbtbase.constants;
using be.cyladex.nbtbase.Properties;
using be.cyladex.nbtfile.doip;
using be.cyladex.nbtfile.doip.Extensions;
using be.cyladex.nbtfile.interfaces;
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;

namespace be.cyladex.nbtbase.usercontrols
{
    public partial class FncSelector : UserControl
    {
        #region Load
        /// <summary>
        /// Appends SortItems to sortlist in place and returns that same instance, except for
        /// displays. centrale is matched against each interface's BusAddress.CentralUnit or an
        /// item's Centrale.
        /// </summary>
        private List<SortItem> AddLoads(List<SortItem> sortlist, int centrale, Views view)
        {
            // An exception anywhere below is swallowed by the empty catch, so callers get a
            // partially filled list rather than an error.
            try
            {
                // This code picks the case below. A code that matches no case leaves sortlist
                // unchanged.
                var functionSelectorFunction = mFncset.GetFunctionSelectorFunction();
                switch (functionSelectorFunction)
                {
                    case (byte)Fncs.RELAY:

                        foreach (var ttinterface in tabel.OutputInterfaces.Values)
                        {
                            // Special relay interfaces are skipped, as are interfaces on other
                            // central units.
                            if (!ttinterface.IsSpecialRelayInterface() && (ttinterface.BusAddress.CentralUnit == centrale))
                            {
                                foreach (var keyValue in ttinterface.mRelays)
                                {
                                    // On IR2 interfaces, relays with Option set are left out. On
                                    // every other kind, all relays pass this check.
                                    if (((int)ttinterface.Kind != InterfaceKind.IR2) || (!keyValue.Value.Option))
                                    {
                                        // Relays whose name is empty or only whitespace are not
                                        // offered.
                                        if (keyValue.Value.Name.Trim() != "")
                                        {
                                            // The load number is the interface's relay start plus
                                            // the relay's key, e.g. RelStart 16 and key 3 give
                                            // load 19.
                                            sortlist.Add(new SortItem(functionSelectorFunction, ttinterface.RelStart + keyValue.Key, keyValue.Value.Room, keyValue.Value.Icon, centrale));
                                        }
                                    }
                                }
                            }
                        }
                        break;

                    case (byte)Fncs.Display:
                        // The display branches return a new list, so anything already in sortlist
                        // is dropped and centrale is not applied.
                        if (ParentDevice != null)
                        {
                            // Item2 holds the input interface that owns the parent device's
                            // address, or null when none is found.
                            var parentInterface = DoipTableManager.DoipTable.GetOwnerInterface<InputInterface>(ParentDevice.Address);
                            if (parentInterface.Item2 != null)
                            {
                                // With an owning interface, only that interface's displays are
                                // offered.
                                return parentInterface.Item2.mDisplays.Values.Select(x => new SortItem(x.Fnc, x.Load, x.Centrale)).ToList();
                            }
                            else
                            {
                                // Union merges the regular and temporary input interfaces without
                                // repeating an interface present in both. ITV2 interfaces
                                // contribute no displays.
                                return tabel.InputInterfaces.Select(x => x.Value).Union(tabel.TempInputInterfaces.Select(x => x.Value))
                                .Where(x => (int)x.Kind != InterfaceKind.ITV2)
                                .SelectMany(x => x.mDisplays.Values)
                                .Select(x => new SortItem(x.Fnc, x.Load, x.Centrale)).ToList();
                            }
                        }
                        else
                        {
                            return tabel.InputInterfaces.Select(x => x.Value).Union(tabel.TempInputInterfaces.Select(x => x.Value))
                            .Where(x => (int)x.Kind != InterfaceKind.ITV2)
                            .SelectMany(x => x.mDisplays.Values)
                            .Select(x => new SortItem(x.Fnc, x.Load, x.Centrale)).ToList();
                        }
                    case (byte)Fncs.Dimmer:
                        IEnumerable<Tuple<int, KeyValuePair<int, TTDimmer>>> dimmers;
                        // For an RGB or RGBW parent, only dimmers on output interfaces qualify.
                        // Non-HLC2 and HLC2 interfaces are queried separately and then merged.
                        if (mParentFnc == (byte)Fncs.Rgb || mParentFnc == (byte)Fncs.RgbW)
                        {
                            // Each result pairs the interface's DimStart with one named dimmer
                            // entry. Dimmers that support tunable white or RGB are excluded.
                            dimmers = tabel.OutputInterfaces.Where(ttInterface => ttInterface.Value.GetKind() != OutputInterfaceKind.HLC2).Where(ttInterface => ttInterface.Value.BusAddress.CentralUnit == centrale).SelectMany(ttInterface => ttInterface.Value.mDimmers, (ttInterface, dimmer) => new { ttInterface, dimmer })
                             .Where(a => !string.IsNullOrEmpty(a.dimmer.Value.Name.Trim()))
                             .Where(a => !a.dimmer.Value.SupportTunableWhite && !a.dimmer.Value.SupportRgb)
                             .Select(a => new Tuple<int, KeyValuePair<int, TTDimmer>>(a.ttInterface.Value.DimStart, a.dimmer));
                            var hlc2Dimmers = tabel.OutputInterfaces.Where(ttInterface => ttInterface.Value.GetKind() == OutputInterfaceKind.HLC2).Where(ttInterface => ttInterface.Value.BusAddress.CentralUnit == centrale).SelectMany(ttInterface => ttInterface.Value.mDimmers, (ttInterface, dimmer) => new { ttInterface, dimmer })
                                .Where(a => !string.IsNullOrEmpty(a.dimmer.Value.Name.Trim()))
                                .Where(a => !a.dimmer.Value.SupportTunableWhite && !a.dimmer.Value.SupportRgb)
                                .Select(a => new Tuple<int, KeyValuePair<int, TTDimmer>>(a.ttInterface.Value.DimStart, a.dimmer));
                            dimmers = dimmers.Union(hlc2Dimmers);
                        }
                        else
                        {
                            // For other parents, dimmers on input interfaces qualify as well.
                            dimmers = tabel.OutputInterfaces.Select(x => x.Value).Union<Interface>(tabel.InputInterfaces.Values)
                             .Where(ttInterface => ttInterface.BusAddress.CentralUnit == centrale).SelectMany(ttInterface => ttInterface.mDimmers, (ttInterface, dimmer) => new { ttInterface, dimmer })
                             .Where(a => !string.IsNullOrEmpty(a.dimmer.Value.Name.Trim()))
                             .Where(a => a.dimmer.Value.Load < 500 || GetTTFncSet().Load >= 500)
                             .Where(a => !a.dimmer.Value.SupportTunableWhite && !a.dimmer.Value.SupportRgb)
                             .Select(a => new Tuple<int, KeyValuePair<int, TTDimmer>>(a.ttInterface.DimStart, a.dimmer));
                        }
                        foreach (var dimmer in dimmers)
                        {
                            // The load number is DimStart plus the dimmer key, e.g. DimStart 32
                            // and key 5 give load 37.
                            sortlist.Add(new SortItem(functionSelectorFunction, dimmer.Item1 + dimmer.Item2.Key, dimmer.Item2.Value.Room, dimmer.Item2.Value.Icon, centrale));
                        }
                        // Dimmer groups are offered only for non-RGB parents.
                        if (mParentFnc != (byte)Fncs.Rgb && mParentFnc != (byte)Fncs.RgbW)
                        {
                            foreach (var dimmerToAdd in DoipTableManager.DoipTable.DimmerGroups.Values)
                            {
                                // A group is skipped when an item with the same load, function and
                                // central unit is already listed. Otherwise it keeps its own Fnc
                                // rather than the selector's function code.
                                if (!sortlist.Any(x => x.GetLd() == dimmerToAdd.Load && x.GetFnc() == dimmerToAdd.Fnc && x.mCen == dimmerToAdd.Centrale))
                                {
                                    if (centrale == dimmerToAdd.Centrale)
                                    {
                                        sortlist.Add(new SortItem(dimmerToAdd.Fnc, dimmerToAdd.Load, dimmerToAdd.Room, dimmerToAdd.Icon, dimmerToAdd.Centrale));
                                    }
                                }
                            }
                        };
                        break;
                    case (byte)Fncs.Motor:
                    case (byte)Fncs.MotorGroup:
                        {
                            // Motor groups and then motor functions are added first, each skipped
                            // if already listed or on another central unit.
                            foreach (var item in tabel.MotorGroups)
                            {
                                if (!sortlist.Any(x => x.GetLd() == item.Value.Load && x.GetFnc() == item.Value.Fnc && x.mCen == item.Value.Centrale))
                                {
                                    if (centrale == item.Value.Centrale)
                                    {
                                        sortlist.Add(new SortItem(item.Value.Fnc, item.Value.Load, item.Value.Centrale));
                                    }
                                }
                            }
                            foreach (var item in tabel.MotorFncs)
                            {
                                if (!sortlist.Any(x => x.GetLd() == item.Value.Load && x.GetFnc() == item.Value.Fnc && x.mCen == item.Value.Centrale))
                                {
                                    if (centrale == item.Value.Centrale)
                                    {
                                        sortlist.Add(new SortItem(item.Value.Fnc, item.Value.Load, item.Value.Centrale));
                                    }
                                }
                            }
                            // Individual motors are collected separately so they can be sorted by
                            // load number before being appended.
                            var loads = new List<int>();
                            foreach (var ttinterface in tabel.OutputInterfaces.Values)
                            {
                                if (ttinterface.MotCount > 0)
                                {
                                    if (ttinterface.BusAddress.CentralUnit == centrale)
                                    {
                                        for (int i = 0; i < ttinterface.MotCount; i++)
                                        {
                                            // Slots 0 to MotCount-1 are read. Null slots and
                                            // unnamed motors are skipped.
                                            var mot = ttinterface.mMotors[i];
                                            if (mot != null)
                                            {
                                                if (mot.Name.Trim() != "")
                                                {
                                                    // The load number is MotStart plus the slot index,
                                                    // e.g. MotStart 8 and slot 2 give load 10.
                                                    loads.Add(ttinterface.MotStart + i);
                                                }
                                            }
                                        }
                                    }
                                }
                            }
                            loads.Sort();
                            foreach (var item in loads)
                            {
                                // Individual motors are tagged with the selector's function code,
                                // not a motor-specific one.
                                sortlist.Add(new SortItem(functionSelectorFunction, item, centrale));
                            }
                            var motorFncs = new List<SortItem>();
                            foreach (var mMotorFnc in tabel.MotorFncs)
                            {
                                // Bits 16–23 of the key are taken as the central unit, e.g. key
                                // 0x020005 gives 2. A centrale of 0 accepts every key.
                                if (((mMotorFnc.Key & 0xFF0000) >> 16) == centrale || centrale == 0)
                                    motorFncs.Add(new SortItem(functionSelectorFunction, mMotorFnc.Key, centrale));
                            };
                            foreach (var item in motorFncs)
                            {
                                sortlist.Add(item);
                            }
                            break;
                        }
                }
            }
            catch (Exception)
            {

            }
            // The caller's list is returned, holding whatever was appended before any exception.
            return sortlist;
        }
        #endregion
    }
}
