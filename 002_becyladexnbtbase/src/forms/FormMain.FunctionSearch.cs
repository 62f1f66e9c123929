using System;
using System.Collections.Generic;
using System.Windows.Forms;
using be.cyladex.nbtbase.classes;
using be.cyladex.nbtbase.constants;
using be.cyladex.nbtbase.WorkspaceContext;
using be.cyladex.nbtfile.doip;

namespace be.cyladex.nbtbase.forms
{
    public partial class FormMain : Form
    {
        #region Private Methods

       
        /// <summary>
        /// Fills the Commander/Dispatcher tree node with all devices found that are sending/receiving
        /// the specified function.
        /// </summary>
        /// <param name="devices">List of devices to look up.</param>
        /// <param name="dev">Device node.</param>
        /// <param name="cen">Central device id.</param>
        /// <param name="listNode">The treenode to add all devices with their matching outputs to.</param>
        /// <param name="notUsed">Collection of all Devices that do not send or receive any functions.</param>
        /// <param name="noOutputs">All devices that do not send any functions.</param>
        /// <param name="cachedNodes">Tree nodes already created, by address.</param>
        private void FillDevHList(IEnumerable<KeyValuePair<int, TTDevice>> devices,
            Functions dev, int cen, TreeNode listNode,
            SortedList<int, List<int>> notUsed, SortedList<int, List<int>> noOutputs,
            Dictionary<TTAdres, TreeNode> cachedNodes)
        {
            foreach (var kvp in devices)
            {
                var device = kvp.Value;
                // Devices on another central are skipped, but a Centrale of 255 or 0 passes for
                // any cen.
                if (device.Centrale != cen && device.Centrale != 255 && device.Centrale != 0)
                    continue;

                if (device.Name.Equals("")) continue;

                var adres = ProsoftWorkspaceContext.Current.DoipTableManager.DoipTable.GetDisplayString(device, true, true);
                var trnode = new TreeNode(adres, 0, 0);
                // The node is added before the search, so a device with no matches still gets an
                // empty branch.
                listNode.Nodes.Add(trnode);
                // The device's own Centrale is passed, not cen.
                ZoekFunctie((int)dev, device.Load, 0, trnode, device.Centrale, notUsed, noOutputs, cachedNodes);
            }
        }

        private void RemoveEmptyNodes(TreeNode node)
        {
            // Removing a child shifts the next sibling into slot i, so i is stepped back to avoid
            // skipping it. Only direct children are checked, and a child counts as empty only when
            // it has no children of its own.
            for (var i = 0; i < node.Nodes.Count; i++)
            {
                if (node.Nodes[i].Nodes.Count == 0)
                {
                    // remove the child node from the parent
                    node.Nodes[i].Remove();
                    // decrement node count tracker
                    i--;
                }
            }

            // The node removes itself from its parent once it has no children left, so the
            // caller's reference ends up detached from the tree.
            if (node.Nodes.Count == 0)
            {
                node.Remove();
            }
        }

        public void ZoekFunctie(int fnc, int ld, int steps, TreeNode trnode, int cen,
            SortedList<int, List<int>> notUsed, SortedList<int, List<int>> noOutputs,
            Dictionary<TTAdres, TreeNode> cachedNodes)
        {
            ZoekFunctie(fnc, ld, steps, 0, 0, trnode, cen, notUsed, noOutputs, cachedNodes);
        }

        public void ZoekFunctie(int fnc, int ld, int steps, int icon, int room, TreeNode trnode,
            int cen, SortedList<int, List<int>> notUsed, SortedList<int, List<int>> noOutputs,
            Dictionary<TTAdres, TreeNode> cachedNodes)
        {
            ZoekFunctieInFunctions(fnc, ld, steps, icon, room, trnode, cen, notUsed, noOutputs, cachedNodes); 
            var roomArray = new List<int> { room };
            ZoekFunctieInTouchScreens(fnc, ld, steps, icon, roomArray, trnode, cen, notUsed, noOutputs);
        }

        public void ZoekFunctie(Func<TTFncSet, bool> searchCriteria, int fnc, int ld, int steps, int icon, TreeNode trnode,
            int cen, SortedList<int, List<int>> notUsed, SortedList<int, List<int>> noOutputs,
            Dictionary<TTAdres, TreeNode> cachedNodes)
        {
            // This overload searches functions only, not touch screens.
            ZoekFunctieInFunctions(searchCriteria, fnc, ld, steps, icon, 0, trnode, cen, notUsed, noOutputs, cachedNodes); 
        }

        public void ZoekFunctie(int fnc, int ld, int steps, int icon, List<int> rooms, TreeNode trnode,
            int cen, SortedList<int, List<int>> notUsed, SortedList<int, List<int>> noOutputs,
            Dictionary<TTAdres, TreeNode> cachedNodes)
        {
            // Functions are searched with room 0, while touch screens get the whole room list.
            ZoekFunctieInFunctions(fnc, ld, steps, icon, 0, trnode, cen, notUsed, noOutputs, cachedNodes);
            ZoekFunctieInTouchScreens(fnc, ld, steps, icon, rooms, trnode, cen, notUsed, noOutputs);
        }

        #endregion
    }
}
