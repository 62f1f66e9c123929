/*
 * Keeps one group node in the trvList tree that lists rooms with no associations, and rebuilds it
 * on each call to BuildUnsuedRoomsNode. That method gathers every room except key 0 that no screen
 * device, output, vivid-preset sensor or stereo-screen audio zone refers to. It then has
 * RemovePreviousUsedRooms prune child nodes whose rooms are no longer in that set, adds nodes for
 * newly unused rooms, and attaches or detaches the group. The nodeRoomNotUsed field holds the
 * group across calls and is created on first need.
 */
using be.cyladex.nbtbase.classes;
using be.cyladex.nbtbase.constants;
using be.cyladex.nbtbase.forms.Extensions;
using be.cyladex.nbtfile.doip;
using be.cyladex.nbtfile.doip.Extensions;
using be.cyladex.nbtfile.doip.interfaces;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;

namespace be.cyladex.nbtbase.forms
{
    public partial class FormMain : Form
    {
        private void RemovePreviousUsedRooms(IEnumerable<TTRoom> currentUnsuedRooms)
        {
            // Until a group node has been built there are no child nodes to prune.
            if (nodeRoomNotUsed == null) return;

            // Only children tagged with a TTRoom are candidates; other children are kept. The
            // nodes are collected into a list first so that removal does not change Nodes while it
            // is being enumerated.
            var removeRoomNodes = nodeRoomNotUsed.Nodes.Cast<TreeNode>()
                .Select(x => new { Node = x, Room = x.Tag as TTRoom })
                .Where(x => x.Room != null)
                .Where(x => !currentUnsuedRooms.Contains(x.Room))
                .Select(x => x.Node)
                .ToList();

            foreach (var roomNode in removeRoomNodes)
                nodeRoomNotUsed.Nodes.Remove(roomNode);
        }

        private void BuildUnsuedRoomsNode()
        {
            ShortNames shortNames = WorkspaceContext.ProsoftWorkspaceContext.Current.DoipTableManager.DoipTable.ShortNames;

            RemoveUnreferencedUnusedRooms();

            List<TTScreenDevice> flatFunctionsList = WorkspaceContext.ProsoftWorkspaceContext.Current.DoipTableManager.DoipTable
                .GetDevices<TTScreenDevice>()
                .Select(device => device).ToList();

            // Each output interface may hold several outputs, so they are flattened into one list
            // for the room lookup below.
            List<TTOutput> flatOutputsList = WorkspaceContext.ProsoftWorkspaceContext.Current.DoipTableManager.DoipTable.OutputInterfaces
                .SelectMany(outputDevice => outputDevice.Value.GetAllOutputs(),
                (outputDevice, output) => output).ToList();

            //remove rooms with association (screendevice, output, audiozone or multiroomscreendevice) from the unusedroom list
            var currentUnsuedRooms = WorkspaceContext.ProsoftWorkspaceContext.Current.DoipTableManager.DoipTable.Rooms.Where(room => room.Key != 0)
                .Where(roomKeyValue => !flatFunctionsList.Any(x => x.Room == roomKeyValue.Key))
                .Where(roomKeyValue => !flatOutputsList.Any(x => x.Room == roomKeyValue.Key))
                .Where(roomKeyValue => !WorkspaceContext.ProsoftWorkspaceContext.Current.DoipTableManager.DoipTable.GetFunctionList<TTSensor>(Functions.FN_VIVID_PRESET, false)
                   .Any(x => x.Value.Room.Any(y => y == roomKeyValue.Value.GetHashCode())))
                .Where(roomKeyValue => !WorkspaceContext.ProsoftWorkspaceContext.Current.DoipTableManager.DoipTable.GetFunctionList<TTAudioZone>(Functions.FN_STEREO1_SCREEN, false)
                   .Any(x => x.Value.Room.Any(y => y == roomKeyValue.Value.GetHashCode())))
                .ToList();

            // Room values are passed because the child nodes store TTRoom objects, not keys, in
            // their Tag.
            RemovePreviousUsedRooms(currentUnsuedRooms.Select(x => x.Value));

            if (currentUnsuedRooms.Any())
            {
                if (nodeRoomNotUsed == null)
                    nodeRoomNotUsed = new System.Windows.Forms.TreeNode(RsmText.GetString("HLIST_NO_ROOM_CONNECTIONS"));

                foreach (var unusedRoom in currentUnsuedRooms)
                {
                    // The group node survives between rebuilds, so a room already shown is not
                    // added twice; Tag is compared by reference.
                    if (!nodeRoomNotUsed.Nodes.Cast<TreeNode>().Any(x => x.Tag == unusedRoom.Value))
                    {
                        nodeRoomNotUsed.Nodes.Add(new TreeNode(unusedRoom.GetTreeNodeTitle(shortNames.FncShort[101])) { Tag = unusedRoom.Value });
                    }
                } //foreach

                if (!trvList.Nodes.Contains(nodeRoomNotUsed))
                    trvList.Nodes.Add(nodeRoomNotUsed);
            }

            // If no unused rooms remain, pruning may have emptied the group, so it is detached
            // from the tree but kept for reuse.
            if (nodeRoomNotUsed != null && nodeRoomNotUsed.Nodes.Count == 0)
            {
                trvList.Nodes.Remove(nodeRoomNotUsed);
            }
        }
    }
}
