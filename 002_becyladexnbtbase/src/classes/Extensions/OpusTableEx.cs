/*
 * Builds item-selection view models by pairing each DOIP table room with the OpusTable room whose
 * Index equals the room key; DOIP rooms with no Opus counterpart are dropped. Each kept room's
 * functions become function view models. Each one gets a description made from the function type's
 * short name, an optional central unit letter and a two-digit load. Functions whose address
 * appears among the DOIP table's protected-item permission rules also get a green checkmark image.
 */
using be.cyladex.nbtbase.constants;
using be.cyladex.nbtbase.Extensions;
using be.cyladex.nbtbase.interfaces;
using be.cyladex.nbtfile.doip.Extensions;
using be.cyladex.nbtfile.interfaces;
using OpusTable;
using System;
using System.Collections.Generic;
using System.Linq;
using be.cyladex.nbtbase.classes;
using be.cyladex.prosoft.Properties;

namespace be.cyladex.nbtbase.Classes.Extensions
{
    public static class OpusTableEx
    {
        public static IList<ItemSelectionRoomItemViewModel> ToRoomsSelectionItem(this OpusTable.OpusTable opusTable, IDoipTableManager doipTableManager, ShortNames shortNames, ITranslationResourceService translation)
        {
            // Output order follows the DOIP rooms, and FirstOrDefault takes the first Opus room
            // when several share an index.
            return doipTableManager.DoipTable.Rooms
                .Select(room => new { room, opusRoom = opusTable.Rooms.FirstOrDefault(x => x.Index == room.Key) })
                .Where(a => a.opusRoom != null)
                .Select(a => new ItemSelectionRoomItemViewModel
                {
                    IsVisible = a.opusRoom.IsVisble,
                    RoomName = a.room.Value.Name,
                    Model = a.opusRoom,
                    OrderIndex = a.opusRoom.SortOrder,
                    FuntionsForRooms = GetItemSelectionFunctionItemViewModel(a.opusRoom.Funtions, doipTableManager, shortNames, translation),
                }).ToList();
        }

        private static List<ItemSelectionFunctionItemViewModel> GetItemSelectionFunctionItemViewModel(List<Function> opusFunctions,
            IDoipTableManager doipTableManager,
            ShortNames shortNames,
            ITranslationResourceService translation)
        {
            // The result of this call is not used here.
            doipTableManager.GetScreenDevicesForUi();
            // The protected addresses are collected into a HashSet once per room, so each
            // function's check below is a set lookup.
            var rulesList = doipTableManager.DoipTable.GetPermissionRulesOfProtectedItems().Select(x=>x.ComponentAddress).ToHashSet();
            return opusFunctions
                .Select(functionOfRoom => new ItemSelectionFunctionItemViewModel
                {
                    IsVisible = functionOfRoom.IsVisible,
                    FunctionName = functionOfRoom.Name,
                    FunctionDescription = getFunctionDescription(doipTableManager, shortNames, functionOfRoom.Central, functionOfRoom.FunctionType, functionOfRoom.Load),
                    CategoryType = functionOfRoom.Category.GetResourceString(translation),
                    IsPasscodeProtected = functionOfRoom.IsPasscodeProtected,
                    ProtectedImage = rulesList.Contains(new TTAdres(functionOfRoom.Central,functionOfRoom.FunctionType,functionOfRoom.Load)) ? be.cyladex.prosoft.Properties.Resources.icon_greencheckmark_01 : null,
                    IsReadOnly = functionOfRoom.IsReadonly,
                    Model = functionOfRoom,
                    OrderIndex = functionOfRoom.SortOrder
                }).ToList();
        }

        private static String getFunctionDescription(IDoipTableManager doipTableManager, ShortNames shortNames, byte centralUnit, byte functionType, short load)
        {
            // The central letter appears only when the table has more than one central and the
            // unit number is above zero. The letter is computed as unit + 64, so unit 2 gives 'B'
            // and load 5 yields the short name followed by " B 05".
            if (doipTableManager.DoipTable.Centrales.Count > 1 && centralUnit > 0)
            {
                return shortNames.FncShort[functionType] + " " + Convert.ToChar(centralUnit + 64).ToString() + " " + load.ToString("00");
            }
            // With a single central or unit 0 there is no letter; load 7 prints as "07", and loads
            // of 100 or more print all their digits.
            return shortNames.FncShort[functionType] + " " + load.ToString("00");
        }
    }
}
