/*
 * Part of FormMain that builds TreeView nodes showing where a function and load on a central unit
 * are referenced, by scanning the workspace DoipTable's searchable devices, motors, multi-speed
 * fans, touch screens and GUIs for function sets that match. Each match becomes a child node, and
 * most matches are handed on to a ZoekFunctie overload so their own references can be added
 * beneath them. The calls share state through their parameters. Items that end up with no children
 * get their address hash added to notUsed, and items found to be referenced have their hash
 * removed from noOutputs. cachedNodes is only passed along here. AddFncToNotUsedNode and
 * AddFncLdToNotUsedNode later turn the collected notUsed hashes into grouped nodes, optionally
 * searching each one again with throwaway lists.
 */
namespace be.cyladex.nbtbase.forms {
    using be.cyladex.nbtbase.classes;
    using be.cyladex.nbtbase.constants;
    using be.cyladex.nbtbase.interfaces;
    using be.cyladex.nbtbase.WorkspaceContext;
    using be.cyladex.nbtfile.doip;
    using be.cyladex.nbtfile.doip.Extensions;
    using System;
    using System.Collections.Generic;
    using System.Linq;
    using System.Windows.Forms;

    public partial class FormMain : Form {
        /// <summary>
        /// Builds a label suffix for switch sw on the input interface at position ld of
        /// InputInterfaces.Values. Values 255, 254, 253 and 252 each select a fixed resource
        /// string. Any other value is treated as a button index: the "Button" resource text is
        /// followed by sw + 1 (so sw 3 shows as 4) and then the button's info.
        /// </summary>
        string GetText(int ld, int sw) {
            // Any failure, such as ld being out of range or no button existing for that key, is
            // swallowed, and the bare ":" is returned instead of the " : " prefixed label.
            try {
                string Name = " : ";
                if (sw == 255) Name += this.RsmText.GetString("AUD_ZONE");
                else if (sw == 254) Name += this.RsmText.GetString("Interface");
                else if (sw == 253) Name += this.RsmText.GetString("SENS_ZONE");
                else if (sw == 252) Name += this.RsmText.GetString("RGB_ZONE");
                else Name += this.RsmText.GetString("Button") + " " + (sw + 1) + " " + ProsoftWorkspaceContext.Current.DoipTableManager.DoipTable.InputInterfaces.Values[ld].GetButtonForKey(sw).GetInfo();
                return (Name);
            }
            catch (Exception) {
                return ":";
            }
        }

        /// <summary>
        /// For every device of searchableType whose function sets point at (cen, fnc, ld), adds a
        /// node under treenode, then searches that device's own references beneath the new node.
        /// </summary>
        private void ZoekFunctieInISearchables(Functions searchableType, int fnc, int ld, int steps, TreeNode treenode, int cen, SortedList<int, List<int>> notUsed, SortedList<int, List<int>> noOutputs, Dictionary<TTAdres, TreeNode> cachedNodes) {
            classes.ShortNames shortNames = ProsoftWorkspaceContext.Current.DoipTableManager.DoipTable.ShortNames;
            foreach (KeyValuePair<int, nbtfile.doip.TTDevice> item in nbtfile.doip.Extensions.DoipTableEx.CreateGenericTTDeviceList<nbtfile.doip.TTDevice>(nbtfile.doip.Extensions.DoipTableEx.GetFunctionList<nbtfile.doip.TTDevice>(ProsoftWorkspaceContext.Current.DoipTableManager.DoipTable, searchableType, false))) {
                try {
                    if (item.Value.SearchDeviceInFunctionSets(cen, fnc, ld)) {
                        // The device counts as referenced, so its address hash leaves its
                        // function's noOutputs list. If noOutputs has no entry for that function,
                        // the indexer throws and the empty catch below skips the device.
                        noOutputs[item.Value.Fnc].Remove(item.Value.Address.GetHashCode());
                        TreeNode tnSearchable = new TreeNode(shortNames.FncShort[item.Value.Fnc] + " " + ProsoftWorkspaceContext.Current.DoipTableManager.DoipTable.GetDisplayString(item.Value, false, true), 2, 2);
                        // The tag holds the function type, the load and the central unit, which is
                        // the same three-int layout every tagged node in this file uses.
                        tnSearchable.Tag = new int[] { (int)searchableType, item.Value.Load, item.Value.Centrale };
                        treenode.Nodes.Add(tnSearchable);
                        int ico = 0;
                        int room = 0;
                        // Only screen devices carry an icon and a room; all other devices search
                        // with 0 for both.
                        if (item.Value is nbtfile.doip.TTScreenDevice) {
                            ico = ((nbtfile.doip.TTScreenDevice)item.Value).Icon;
                            room = ((nbtfile.doip.TTScreenDevice)item.Value).Room;
                        }
                        ZoekFunctie((int)searchableType, item.Value.Load, steps, ico, room, tnSearchable, -1, notUsed, noOutputs, cachedNodes);
                        // Nothing was found beneath this device, so its address is recorded in
                        // notUsed.
                        if (tnSearchable.Nodes.Count == 0) {
                            AddToNotUsed((int)searchableType, item.Value.Address.GetHashCode(), notUsed);
                        }
                    }
                }
                catch (Exception) {
                }
            }
        }

        private void ZoekFunctieInUsersAndGroups(int fnc, int ld, int steps, int icon, int room, TreeNode trnode, int cen, SortedList<int, List<int>> notUsed, SortedList<int, List<int>> noOutputs) {
        }
        /// <summary>
        /// Runs two passes over motors. The first pass covers motor functions, always with function
        /// code 6, and treats them like the other searchables: it updates noOutputs, tags the node,
        /// recurses and adds the sun, wind and limit-switch sources. The second pass covers motor
        /// devices on the output interfaces, which become plain untagged leaf nodes with no
        /// recursion and no list updates.
        /// </summary>
        private void ZoekFunctieInMotors(int fnc, int ld, int steps, int icon, int room, TreeNode trnode, int cen, SortedList<int, List<int>> notUsed, SortedList<int, List<int>> noOutputs, Dictionary<TTAdres, TreeNode> cachedNodes) {
            classes.ShortNames shortNames = ProsoftWorkspaceContext.Current.DoipTableManager.DoipTable.ShortNames;
            var motorFncs = ProsoftWorkspaceContext.Current.DoipTableManager.DoipTable.MotorFncs;
            for (int i = 0; i < motorFncs.Count; i++) {
                if (ProsoftWorkspaceContext.Current.DoipTableManager.DoipTable.MotorFncs.Values[i].SearchDeviceInFunctionSets(cen, fnc, ld)) {
                    // Unlike the searchable path, this step is outside any try, so a missing
                    // noOutputs[6] entry throws out of the method.
                    noOutputs[6].Remove(ProsoftWorkspaceContext.Current.DoipTableManager.DoipTable.MotorFncs.Values[i].Address.GetHashCode());
                    TreeNode tnMotorFnc = new TreeNode(shortNames.FncShort[6] + " " + ProsoftWorkspaceContext.Current.DoipTableManager.DoipTable.GetDisplayString(motorFncs.Values[i].Address, false, true), 2, 2);
                    tnMotorFnc.Tag = new int[] { 6, motorFncs.Values[i].Load, motorFncs.Values[i].Centrale };
                    trnode.Nodes.Add(tnMotorFnc);
                    // Here the motor function's own central unit is passed, not -1, so the child
                    // search is limited to that unit.
                    ZoekFunctie(6, motorFncs.Values[i].Load, steps, motorFncs.Values[i].Icon, motorFncs.Values[i].Room, tnMotorFnc, motorFncs.Values[i].Centrale, notUsed, noOutputs, cachedNodes);
                    // The source nodes are added after the recursive search but before the child
                    // count is checked, so a motor with only a sun, wind or limit source is not
                    // reported as not used.
                    AddSunAndWindNode(motorFncs.Values[i], tnMotorFnc, notUsed, noOutputs);
                    if (tnMotorFnc.Nodes.Count == 0) {
                        AddToNotUsed(6, motorFncs.Values[i].Address.GetHashCode(), notUsed);
                    }
                }
            }
            foreach (nbtfile.doip.interfaces.OutputInterface inter in ProsoftWorkspaceContext.Current.DoipTableManager.DoipTable.OutputInterfaces.Values) {
                foreach (nbtfile.doip.motors.TTMotor motorDevice in inter.mMotors.Values) {
                    if (motorDevice.SearchDeviceInFunctionSets(cen, fnc, ld)) {
                        TreeNode node = new TreeNode(ProsoftWorkspaceContext.Current.DoipTableManager.DoipTable.GetDisplayString(motorDevice, true, true), 2, 2);
                        trnode.Nodes.Add(node);
                    }
                }
            }
        }

        /// <summary>
        /// Looks up the four source addresses of a motor's function sets: sun, wind, the 0% limit
        /// switch and the 100% limit switch. A tagged child node is added for each one that
        /// resolves to a device, in that fixed order, and a lookup that returns null adds nothing.
        /// </summary>
        private void AddSunAndWindNode(nbtfile.doip.motors.TTMotorBase motor, TreeNode trnode, SortedList<int, List<int>> notUsed, SortedList<int, List<int>> noOutputs) {
            var sun = ProsoftWorkspaceContext.Current.DoipTableManager.DoipTable.GetDevice<nbtfile.doip.TTDevice>(motor.FunctionSetSun.GetSourceAdres(), false);
            if (sun != null) {
                TreeNode tnSun = new TreeNode("SUN:  " + ProsoftWorkspaceContext.Current.DoipTableManager.DoipTable.GetDisplayString(sun, true, true), 2, 2);
                tnSun.Tag = new int[] { sun.Fnc, sun.Load, sun.Centrale };
                trnode.Nodes.Add(tnSun);
            }
            var wind = ProsoftWorkspaceContext.Current.DoipTableManager.DoipTable.GetDevice<nbtfile.doip.TTDevice>(motor.FunctionSetWind.GetSourceAdres(), false);
            if (wind != null) {
                TreeNode tnWind = new TreeNode("WIND:  " + ProsoftWorkspaceContext.Current.DoipTableManager.DoipTable.GetDisplayString(wind, true, true), 2, 2);
                tnWind.Tag = new int[] { wind.Fnc, wind.Load, wind.Centrale };
                trnode.Nodes.Add(tnWind);
            }
            var limitZero = ProsoftWorkspaceContext.Current.DoipTableManager.DoipTable.GetDevice<nbtfile.doip.TTDevice>(motor.LimitSwitchZero.GetSourceAdres(), false);
            if (limitZero != null) {
                TreeNode tnLimitZero = new TreeNode("LIMIT 0%:  " + ProsoftWorkspaceContext.Current.DoipTableManager.DoipTable.GetDisplayString(limitZero, true, true), 2, 2);
                tnLimitZero.Tag = new int[] { limitZero.Fnc, limitZero.Load, limitZero.Centrale };
                trnode.Nodes.Add(tnLimitZero);
            }

            var limitHundred = ProsoftWorkspaceContext.Current.DoipTableManager.DoipTable.GetDevice<nbtfile.doip.TTDevice>(motor.LimitSwitchHundred.GetSourceAdres(), false);
            if (limitHundred != null) {
                TreeNode tnLimitHundred = new TreeNode("LIMIT 100%:  " + ProsoftWorkspaceContext.Current.DoipTableManager.DoipTable.GetDisplayString(limitHundred, true, true), 2, 2);
                tnLimitHundred.Tag = new int[] { limitHundred.Fnc, limitHundred.Load, limitHundred.Centrale };
                trnode.Nodes.Add(tnLimitHundred);
            }
        }

        /// <summary>
        /// Forwards a device to the numeric ZoekFunctie overloads. Screen devices also pass their
        /// icon and room, while all other devices use the overload without them, and a null device
        /// is ignored.
        /// </summary>
        private void ZoekFunctie(nbtfile.doip.TTDevice dev, int steps, TreeNode node, SortedList<int, List<int>> notUsed, SortedList<int, List<int>> noOutputs, Dictionary<TTAdres, TreeNode> cachedNodes) {
            if (dev == null)
                return;

            if (dev is nbtfile.doip.TTMultiRoomScreenDevice) {
                ZoekFunctie(dev.Fnc, dev.Load, steps, ((nbtfile.doip.TTMultiRoomScreenDevice)dev).Icon, ((nbtfile.doip.TTMultiRoomScreenDevice)dev).Room, node, dev.Centrale, notUsed, noOutputs, cachedNodes);
                return;
            }

            if (dev is nbtfile.doip.TTScreenDevice) {
                ZoekFunctie(dev.Fnc, dev.Load, steps, ((nbtfile.doip.TTScreenDevice)dev).Icon, ((nbtfile.doip.TTScreenDevice)dev).Room, node, dev.Centrale, notUsed, noOutputs, cachedNodes);
                return;
            }

            ZoekFunctie(dev.Fnc, dev.Load, steps, node, dev.Centrale, notUsed, noOutputs, cachedNodes);
        }

        /// <summary>
        /// For every fan on central unit cen, each function set whose load equals ld adds its own
        /// node. A fan with several matching sets therefore appears several times. Only the load is
        /// compared here, not the function code.
        /// </summary>
        private void SearchRelayInMultiSpeedFans<T>(nbtfile.doip.TTDeviceList<int, T> fans, int ld, int steps, TreeNode trnode, int cen, SortedList<int, List<int>> notUsed, SortedList<int, List<int>> noOutputs, Dictionary<TTAdres, TreeNode> cachedNodes) where T : nbtfile.doip.TTMultiSpeedFanBase {
            foreach (KeyValuePair<int, T> kvp in fans) {
                if (kvp.Value.Centrale == cen) {
                    foreach (TTFncSet fs in kvp.Value.FunctionSetList.Values) {
                        if (fs.Load == ld) {
                            noOutputs[kvp.Value.Fnc].Remove(kvp.Value.Address.GetHashCode());
                            TreeNode tnMultiSpeedFan = new TreeNode(ProsoftWorkspaceContext.Current.DoipTableManager.DoipTable.GetDisplayString(kvp.Value, false, true), 2, 2);
                            tnMultiSpeedFan.Tag = new int[] { kvp.Value.Fnc, kvp.Value.Load, kvp.Value.Centrale };
                            trnode.Nodes.Add(tnMultiSpeedFan);
                            // The central unit passed on comes from the fan's Address rather than
                            // its Centrale property, which was the value filtered on above.
                            ZoekFunctie(kvp.Value.Fnc, kvp.Value.Load, steps, tnMultiSpeedFan, kvp.Value.Address.CentralUnit, notUsed, noOutputs, cachedNodes);
                            // Recorded as not used when the recursive search added no children
                            // beneath this fan.
                            if (tnMultiSpeedFan.Nodes.Count == 0) {
                                AddToNotUsed(kvp.Value.Fnc, kvp.Value.Address.GetHashCode(), notUsed);
                            }
                        }
                    }
                }
            }
        }

		/// <summary>
		/// Adds a node for each touch-screen interface, GUI page or virtual-button interface that
		/// references (cen, fnc, ld) in any of the given rooms. These nodes are neither tagged nor
		/// searched further, and notUsed and noOutputs are left unchanged.
		/// </summary>
		private void ZoekFunctieInTouchScreens(int fnc, int ld, int steps, int icon, List<int> rooms, TreeNode trnode, int cen, SortedList<int, List<int>> notUsed, SortedList<int, List<int>> noOutputs) {
			classes.ShortNames shortNames = ProsoftWorkspaceContext.Current.DoipTableManager.DoipTable.ShortNames;
			foreach (InputInterface inter in ProsoftWorkspaceContext.Current.DoipTableManager.DoipTable.InputInterfaces.Values) {
				// An exact type comparison is used, so subclasses of AURUS_TFT_Interface are not
				// matched here.
				if (inter.GetType() == typeof(nbtfile.doip.interfaces.AURUS_TFT_Interface)) {
					if (((nbtfile.doip.interfaces.AURUS_TFT_Interface)inter).GetScreenTable() != null) {
						foreach (int roomtemp in rooms) {
							if (SearchInScreenTable(((nbtfile.doip.interfaces.AURUS_TFT_Interface)inter).GetScreenTable(), fnc, ld, cen, roomtemp)) {
								TreeNode tnTft1 = new TreeNode(shortNames.FncShort[100] + " " + inter.BusAddress.ToString() + " " + inter.Name + " ");
								trnode.Nodes.Add(tnTft1);
								// Stops at the first matching room, so each interface adds at most
								// one node however many of the rooms match.
								break;
							}
						}
					}
				}
			}

			// Creating an empty list when Guis is null lets the loop below run over nothing
			// instead of failing. The created list stays on the table.
			if (ProsoftWorkspaceContext.Current.DoipTableManager.DoipTable.Guis == null)
				ProsoftWorkspaceContext.Current.DoipTableManager.DoipTable.Guis = new SortedList<int, be.cyladex.guitable.guitable.DoipGuiTable>();

			foreach (be.cyladex.guitable.guitable.DoipGuiTable gui in ProsoftWorkspaceContext.Current.DoipTableManager.DoipTable.Guis.Values) {
				if (gui.TDS == 15101 || gui.TDS == 15102) {
					if (gui.AutoGenerated) {
						foreach (int roomtemp in rooms) {
							if (SearchInScreenTable(gui, fnc, ld, cen, roomtemp)) {
								TreeNode node = new TreeNode("GUI: " + gui.GetName(), 2, 2);
								node.Tag = null;
								trnode.Nodes.Add(node);
								break;
							}
						}
						continue;
					}
				}

				// This break only leaves the button loop, so a GUI can add one node for every page
				// that has a matching button.
				foreach (be.cyladex.guitable.guitable.GuiPage page in gui.mPages) {
					foreach (be.cyladex.guitable.guitable.GuiButton button in page.mItems) {
						if (button.mFncSet.mFnc == fnc && button.mFncSet.Load == ld) {
							// A cen of -1 matches buttons on any central unit.
							if (button.mFncSet.Centrale == cen || cen == -1) {
								TreeNode node = new TreeNode("GUI: " + gui.GetName() + ", PAGE: " + page.mName, 2, 2);
								node.Tag = null;
								trnode.Nodes.Add(node);
								break;
							}
						}
					}
				}
			}

			foreach (nbtfile.doip.InputInterface inter in ProsoftWorkspaceContext.Current.DoipTableManager.DoipTable.InputInterfaces.Values) {
				// The central unit, function and load are narrowed to byte, byte and short to
				// build the address that is looked up in the interface's virtual-button table.
				if(inter is nbtfile.doip.interfaces.IDummyOpusInterface<ISearchable> dummyInputInterfaceWithVirtualButtons && dummyInputInterfaceWithVirtualButtons.GetTable().HasItem(new TTAdres((byte)cen, (byte)fnc, (short)ld))) {
					TreeNode node = new TreeNode(shortNames.FncShort[100] + " " + inter.BusAddress.ToString() + " " + inter.Name + " ");
					trnode.Nodes.Add(node);
				}
			}
		}

        /// <summary>
        /// Adds key to the list kept for function fnc, creating that list the first time the
        /// function is seen. Adding the same key again is ignored, so each address appears at most
        /// once for each function.
        /// </summary>
        public void AddToNotUsed(int fnc, int key, SortedList<int, List<int>> notUsed) {
            if (!notUsed.ContainsKey(fnc)) {
                notUsed.Add(fnc, new List<int>());
            }
            if (!notUsed[fnc].Contains(key)) {
                notUsed[fnc].Add(key);
            }
        }

        /// <summary>
        /// Wraps the not-used hashes of one function type in a labelled group node under nuNode.
        /// Function types not listed in the switch return without adding anything.
        /// </summary>
        private void AddFncToNotUsedNode(int fnc, List<int> hashCodes, TreeNode nuNode, bool searchChilds, Dictionary<TTAdres, TreeNode> cachedNodes) {
            classes.ShortNames shortNames = ProsoftWorkspaceContext.Current.DoipTableManager.DoipTable.ShortNames;
            TreeNode tnFncNode = null;
            switch (fnc) {
                case (int)Functions.FncProcess:
                    tnFncNode = new TreeNode(RsmPS.GetString("IDS_ProcesFnc"));
                    break;
                case (int)Functions.FncIfElse:
                    tnFncNode = new TreeNode(RsmPS.GetString("IDS_IfElseFnc"));
                    break;
                case (int)Functions.FncTimer:
                    tnFncNode = new TreeNode(RsmPS.GetString("IDS_Timer"));
                    break;
                case (int)Functions.FncFan:
                    tnFncNode = new TreeNode(RsmPS.GetString("IDS_FanFnc"));
                    break;
                case (int)Functions.FncVentilationEngine:
                    tnFncNode = new TreeNode(RsmPS.GetString("IDS_VentilationEngine"));
                    break;
                case (int)Functions.FncVentilationSystem:
                    tnFncNode = new TreeNode(RsmPS.GetString("IDS_VentilationSystem"));
                    break;
                case (int)Functions.FncTempVentilation:
                    tnFncNode = new TreeNode(RsmPS.GetString("IDS_TLM"));
                    break;
                case (int)Functions.FncMotor:
                    tnFncNode = new TreeNode(RsmPS.GetString("IDS_Motor"));
                    break;
                // General moods are resolved to their mood objects, and each node is tagged with
                // the mood's number and central unit. This case returns early, after adding the
                // group, instead of going through AddFncLdToNotUsedNode.
                case (int)Functions.FncGeneralMood:
                    tnFncNode = new TreeNode(RsmPS.GetString("IDS_GMD"));
                    foreach (int hashCode in hashCodes) {
                        // First throws if no mood has that address hash, and nothing in this
                        // method catches it.
                        TTGeneralMood mood = ProsoftWorkspaceContext.Current.DoipTableManager.DoipTable.Generalmoods.Values.First(x => x.Address.GetHashCode() == hashCode);
                        TreeNode tnMood = new TreeNode(shortNames.FncShort[fnc] + " " + ProsoftWorkspaceContext.Current.DoipTableManager.DoipTable.GetDisplayString(mood.Address, false, true));
                        tnMood.Tag = new int[] { fnc, mood.Address.mNr, mood.Address.CentralUnit };
                        tnFncNode.Nodes.Add(tnMood);
                        if (searchChilds) {
                            // A fresh noOutputs list, prepared by FillNoOutpustList, and an empty
                            // notUsed list are passed to the child search, so it does not alter
                            // the caller's lists.
                            SortedList<int, List<int>> dummyNoOutputs = new SortedList<int, List<int>>();
                            FillNoOutpustList(dummyNoOutputs);
                            // The search uses the mood's own central unit and passes steps as 0.
                            ZoekFunctie(fnc, mood.Address.mNr, 0, tnMood, mood.Address.CentralUnit, new SortedList<int, List<int>>(), dummyNoOutputs, cachedNodes);
                        }
                    }
                    nuNode.Nodes.Add(tnFncNode);
                    return;
                case (int)Functions.FncLocalMood:
                    tnFncNode = new TreeNode(RsmPS.GetString("IDS_LMD"));
                    break;
                case (int)Functions.FncMessage:
                    tnFncNode = new TreeNode(RsmPS.GetString("IDS_Messages"));
                    break;
                case (int)Functions.FncPresenceDetector:
                    tnFncNode = new TreeNode(RsmPS.GetString("IDS_Motion"));
                    break;
                case (int)Functions.FncTranslation:
                    tnFncNode = new TreeNode(RsmPS.GetString("IDS_Trans"));
                    break;
                case (int)Functions.FncCalculation:
                    tnFncNode = new TreeNode(RsmPS.GetString("Calculation"));
                    break;
                case (int)Functions.FncStep:
                    tnFncNode = new TreeNode(RsmPS.GetString("IDS_STEP"));
                    break;
                case (int)Functions.FncRGB:
                    tnFncNode = new TreeNode(RsmPS.GetString("IDS_RGB"));
                    break;
                case (int)Functions.FncConditions:
                    tnFncNode = new TreeNode(RsmPS.GetString("IDS_Cond"));
                    break;
                case (int)Functions.FncAlarms:
                    tnFncNode = new TreeNode(RsmPS.GetString("IDS_Alarms"));
                    break;
                case (int)Functions.FncEmail:
                    tnFncNode = new TreeNode(RsmPS.GetString("IDS_Emails"));
                    break;
                default:
                    return;
            }
            // Children are filled before the group node is attached to nuNode.
            AddFncLdToNotUsedNode(fnc, hashCodes, tnFncNode, searchChilds, cachedNodes);
            nuNode.Nodes.Add(tnFncNode);
        }

        /// <summary>
        /// Adds one node per address hash under fncNode and, when searchChilds is set, searches
        /// that address's references using throwaway lists and any central unit (-1).
        /// </summary>
        private void AddFncLdToNotUsedNode(int fnc, List<int> hashCodes, TreeNode fncNode, bool searchChilds, Dictionary<TTAdres, TreeNode> cachedNodes) {
            classes.ShortNames shortNames = ProsoftWorkspaceContext.Current.DoipTableManager.DoipTable.ShortNames;
            foreach (int hashCode in hashCodes) {
                // The hash key is turned back into a TTAdres only so its display string can be
                // built.
                TreeNode ldNode = new TreeNode(shortNames.FncShort[fnc] + " " + ProsoftWorkspaceContext.Current.DoipTableManager.DoipTable.GetDisplayString(new TTAdres(hashCode), false, true));
                // The tag splits the hash into the load and central-unit slots. For example, hash
                // 0x0300002A gives load 0x2A (42) from the low 16 bits and central unit 3 from the
                // top byte.
                ldNode.Tag = new int[] { fnc, (hashCode & 0xffff), (byte)((hashCode & 0xff000000) >> 24) };
                fncNode.Nodes.Add(ldNode);
                if (searchChilds) {
                    SortedList<int, List<int>> dummyNoOutputs = new SortedList<int, List<int>>();
                    FillNoOutpustList(dummyNoOutputs);
                    ZoekFunctie(fnc, (hashCode & 0xffff), 0, ldNode, -1, new SortedList<int, List<int>>(), dummyNoOutputs, cachedNodes);
                }
            }
        }
    }
}
