/*
 * Builds the same item-selection view models from a PentusTable. Rooms are matched by Id against
 * the DOIP room address number mNr, and a room's functions are the table's devices whose RoomIds
 * contain that number. Device addresses are narrowed to byte and short, so the same description
 * format is used. Unlike the Opus builder, no passcode flag or protection image is set.
 */
using be.cyladex.pentus;
using be.cyladex.nbtbase.constants;
using be.cyladex.nbtbase.Extensions;
using be.cyladex.nbtbase.interfaces;
using be.cyladex.nbtfile.interfaces;
using be.cyladex.nbtbase.classes;
using be.cyladex.nbtfile.doip.Extensions;
using System;
using System.Collections.Generic;
using System.Linq;

namespace be.cyladex.nbtbase.Classes.Extensions
{
    public static class PentusTableEx
    {
        public static IList<ItemSelectionRoomItemViewModel> ToRoomsSelectionItem(this be.cyladex.pentus.PentusTable opusTable, IDoipTableManager doipTableManager, ShortNames shortNames, ITranslationResourceService translation)
        {
            // Id is compared as a long; the first match wins, and DOIP rooms without a match are
            // skipped.
            return doipTableManager.DoipTable.Rooms
                .Select(room => new { room, opusRoom = opusTable.Rooms.FirstOrDefault(x => (long)x.Id == room.Value.Address.mNr) })
                .Where(a => a.opusRoom != null)
                .Select(a => new ItemSelectionRoomItemViewModel
                {
                    IsVisible = a.opusRoom.IsVisible,
                    RoomName = a.room.Value.Name,
                    Model = a.opusRoom,
                    OrderIndex = a.opusRoom.SortOrder,
                    FuntionsForRooms = GetItemSelectionFunctionItemViewModel(opusTable.Devices.Where(x => x.RoomIds.Contains((uint)a.room.Value.Address.mNr)).ToList(), doipTableManager, shortNames, translation),
                }).ToList();
        }

        private static List<ItemSelectionFunctionItemViewModel> GetItemSelectionFunctionItemViewModel(IList<Device> opusFunctions,
            IDoipTableManager doipTableManager,
            ShortNames shortNames,
            ITranslationResourceService translation)
        {
            // The result of this call is not used here.
            doipTableManager.GetScreenDevicesForUi();

            return opusFunctions
                .Select(functionOfRoom => new ItemSelectionFunctionItemViewModel
                {
                    IsVisible = functionOfRoom.IsVisible,
                    FunctionName = functionOfRoom.Name,
                    FunctionDescription = getFunctionDescription(doipTableManager, shortNames, (byte)functionOfRoom.DeviceAddress.CentralUnitNumber, (byte)functionOfRoom.DeviceAddress.ComponentType, (short)functionOfRoom.DeviceAddress.Load),
                    CategoryType = ((Icons)functionOfRoom.Category).GetResourceString(translation),
                    IsReadOnly = functionOfRoom.ReadOnly,
                    Model = functionOfRoom,
                    OrderIndex = functionOfRoom.SortOrder
                }).ToList();
        }

        private static String getFunctionDescription(IDoipTableManager doipTableManager, ShortNames shortNames, byte centralUnit, byte functionType, short load)
        {
            // For example, with two centrals, central 1 and load 3, the result is the short name
            // followed by " A 03"; a single central omits the letter.
            if (doipTableManager.DoipTable.Centrales.Count > 1 && centralUnit > 0)
            {
                return shortNames.FncShort[functionType] + " " + Convert.ToChar(centralUnit + 64).ToString() + " " + load.ToString("00");
            }
            return shortNames.FncShort[functionType] + " " + load.ToString("00");
        }
    }
}
