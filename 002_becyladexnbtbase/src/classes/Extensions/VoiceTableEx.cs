/*
 * Builds voice-selection view models by pairing DOIP table rooms with VoiceTable rooms that have
 * the same Index, dropping rooms without a counterpart. Each function gets its suggestion name,
 * its voice name, a translated category, a type label and the room name. A function is enabled
 * only when it has a voice name. Each room's list is sorted by category and wrapped in a
 * BindingList.
 */
using be.cyladex.nbtbase.constants;
using be.cyladex.nbtbase.Extensions;
using be.cyladex.nbtbase.interfaces;
using be.cyladex.nbtfile.doip.Extensions;
using VoiceTable;
using be.cyladex.nbtfile.interfaces;
using System;
using System.Collections.Generic;
using System.Linq;
using be.cyladex.nbtbase.classes;

namespace be.cyladex.nbtbase.Classes.Extensions
{
    public static class VoiceTableEx
    {
        public static IList<ItemVoiceRoomItemViewModel> ToRoomSelectionItem(this VoiceTable.VoiceTable opusTable, IDoipTableManager doipTableManager,ITranslationResourceService translationResourceService)
        {
            return doipTableManager.DoipTable.Rooms
                .Select(room => new { room, opusRoom = opusTable.Rooms.FirstOrDefault(x => x.Index == room.Key) })
                .Where(a => a.opusRoom != null)
                .Select(a => new ItemVoiceRoomItemViewModel
                {
                    RoomName = a.room.Value.Name,
                    Model = a.opusRoom,
                    OrderIndex = a.opusRoom.SortOrder,
                    FuntionsForRooms = GetItemSelectionFunctionItemViewModel(a.opusRoom.Funtions, doipTableManager, a.room.Value.Name, translationResourceService),
                }).ToList();
        }

        /// <summary>
        /// The label is the function type's short name, replaced by "SEC" for type 17, then an
        /// optional central letter and a two-digit load; for example, two centrals, central 3 and
        /// load 12 give the name followed by " C 12".
        /// </summary>
        private static String getFunctionType(IDoipTableManager doipTableManager, byte centralUnit, byte functionType, short load)
        {
            // The short names are taken from the DOIP table itself, and this lookup still runs for
            // type 17 before the name is replaced.
            String functionTypeString = doipTableManager.DoipTable.ShortNames.FncShort[functionType];
            if (functionType == 17)
            {
                functionTypeString = "SEC";
            }
            if (doipTableManager.DoipTable.Centrales.Count > 1 && centralUnit > 0)
            {
                return functionTypeString + " " + Convert.ToChar(centralUnit + 64).ToString() + " " + load.ToString("00");
            }
            return functionTypeString + " " + load.ToString("00");
        }

        private static System.ComponentModel.BindingList<ItemVoiceSelectionFunctionItemViewModel> GetItemSelectionFunctionItemViewModel(List<Function> opusFunctions,
                    IDoipTableManager doipTableManager,
                    string roomName,
                    ITranslationResourceService translationResourceService)
        {
            // The result of this call is not used here.
            doipTableManager.GetScreenDevicesForUi();

            var list = opusFunctions
                .Select(functionOfRoom => new ItemVoiceSelectionFunctionItemViewModel
                {
                    DefaultName=functionOfRoom.SuggestionName,
                    VoiceFriendlyName = functionOfRoom.Name,
                    CategoryType = functionOfRoom.Category.GetResourceString(translationResourceService),
                    FunctionType = getFunctionType(doipTableManager, functionOfRoom.Central, functionOfRoom.FunctionType, functionOfRoom.Load),
                    Model = functionOfRoom,
                    IsEnabled = !String.IsNullOrEmpty(functionOfRoom.Name),
                    OrderIndex = functionOfRoom.SortOrder,
                    RoomName=roomName
                }).OrderBy(x => ((Function)x.Model).Category).ToList();

            // The BindingList wraps the sorted list so that bound UI controls receive change
            // notifications.
            return new System.ComponentModel.BindingList<ItemVoiceSelectionFunctionItemViewModel>(list);
        }
    }
}
