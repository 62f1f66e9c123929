/*
 * Fills the load combo box with the addresses that can be chosen for the current function set,
 * then restores the existing selection. fillcmbLoad gets a sorted list from MakeSortList and may
 * insert a "no function" entry first. It then drops addresses that appear in the permission rules
 * or are missing from ValidDevices, labels each item and adds it to the box. If the function set
 * has a load, SelectLoad then matches items over several fallback passes. Both methods read
 * mFncset, mParentFnc, mParentOpt and mParentIndex, so these must be set before the call.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using System.Windows.Forms;
using System.Resources;
using be.cyladex.nbtbase.classes;
using be.cyladex.nbtfile.users;
using be.cyladex.nbtfile.interfaces;
using be.cyladex.nbtfile.doip.Extensions;
using be.cyladex.nbtbase.constants;
using be.cyladex.nbtfile.doip;

namespace be.cyladex.nbtbase.usercontrols
{
    public partial class FncSelector : UserControl
    {
        public void fillcmbLoad(int centrale, Views view)
        {
            cmbLoad.Items.Clear();
            cmbLoad.Enabled = true;
            bool mNoFncStart = false;
            List<SortItem> sorteerlijst = new List<SortItem>();
            // MakeSortList fills the list through ref, and its return value decides at the end
            // whether a trailing placeholder item is appended.
            mNoFncStart = MakeSortList(ref sorteerlijst, centrale, view);

            // The count is taken before the filters below, so a list that is emptied by filtering
            // still enters the else branch.
            int messorted = sorteerlijst.Count;
            bool mNoFnc = false;
            // At most one of these branches runs, and it adds the "no function" entry before any
            // real item, so that entry sits at index 0, which the fallback selection below relies
            // on.
            if (mParentFnc == 20 && mFncset.mFnc == 1 && mParentOpt != 1)
            {
                cmbLoad.Items.Add(new SortItem(1, 0, RsmPSTxt.GetString("IDS_NoFnc"), centrale));
                mNoFnc = true;
            }
            else if (mParentFnc == 12 && mParentIndex == 3)
            {
                cmbLoad.Items.Add(new SortItem(20, -1, RsmPSTxt.GetString("IDS_NoFnc"), centrale));
                mNoFnc = true;
            }
            else if (mParentFnc == 25 && mParentIndex == 3)
            {
                cmbLoad.Items.Add(new SortItem(20, -1, RsmPSTxt.GetString("IDS_NoFnc"), centrale));
                mNoFnc = true;
            }
            else if (mFncset.mFnc == 52 || mFncset.mFnc == 28)
            {
                cmbLoad.Items.Add(new SortItem(28, 0, RsmPSTxt.GetString("IDS_NoFnc"), centrale));
                mNoFnc = true;
            }

            if (messorted == 0 && !mNoFnc)
            {
                cmbLoad.Text = "";
            }
            else
            {
                if (mParentFnc == 252 && mParentOpt == 1)
                {

                    // ToList materialises the matches first, because removing from sorteerlijst
                    // while the lazy Where is still enumerating it would throw.
                    foreach (var item in sorteerlijst.Where(x => DoipTableManager.DoipTable.PermmissionsTable.PermissionRules.Select(y => y.Value.ComponentAddress).Distinct().Any(y => y.Equals(x.GetAdres()))).ToList())
                    {
                        sorteerlijst.Remove(item);
                    }
                }

                if (ValidDevices != null)
                {
                    // Devices are matched by hash code only: an item stays if any valid device has
                    // the same hash as its address. A null ValidDevices skips this filter.
                    foreach (var item in sorteerlijst.Where(x => !ValidDevices.Any(y => y.GetHashCode() == x.GetAdres().GetHashCode())).ToList())
                    {
                        sorteerlijst.Remove(item);
                    }
                }

                foreach (SortItem item in sorteerlijst)
                {
                    string mTekst = tabel.GetDisplayString(item.GetAdres(), false, true);
                    if (item.GetFnc() == 20)
                    {
                        var device = tabel.GetDevice<TTSensor>(item.GetAdres(), false);
                        var shortName = device?.GetSensorTypeShortName();
                        if (!String.IsNullOrEmpty(shortName))
                        {
                            var deviceName = tabel.GetDisplayString(item.GetAdres(), false, false);
                            // Example: if the full text is "A1 Kitchen" and the device name is
                            // "Kitchen", the prefix is "A1" and the label becomes "A1 <short name>
                            // Kitchen". If the text does not end with the name, the prefix is
                            // empty and the Where drops it.
                            var addressPrefix = mTekst.EndsWith(deviceName) ? mTekst.Substring(0, mTekst.Length - deviceName.Length).Trim() : "";
                            mTekst = string.Join(" ", new[] { addressPrefix, shortName, deviceName.Trim() }.Where(s => !string.IsNullOrEmpty(s)));
                        }
                    }
                    item.SetNaam(mTekst);
                    cmbLoad.Items.Add(item);
                }

                if (mFncset.Load != -1)
                {
                    SelectLoad();
                }
                // When nothing was matched, the "no function" entry at index 0 is selected if one
                // exists; otherwise the text is cleared.
                if (mNoFnc && cmbLoad.SelectedIndex == -1)
                {
                    cmbLoad.SelectedIndex = 0;
                }
                else if (cmbLoad.SelectedIndex == -1)
                {
                    cmbLoad.Text = "";
                }
            }

            // For these parent functions the trailing placeholder is never added, whatever
            // MakeSortList returned.
            if ((mParentFnc == 6) ||
                 (mParentFnc == 10) ||
                 (mParentFnc == 20) ||
                 (mParentFnc == 217) ||
                 (mParentFnc == 220) ||
                 (mParentFnc == 69) ||
                 (mParentFnc == 19) ||
                 (mParentFnc == 22))
            {
                mNoFncStart = false;
            }

            if (mNoFncStart && tabel.Centrales.Count > 1)
            {
                // The placeholder is added after selection, so it is never preselected, and only
                // when more than one central exists.
                cmbLoad.Items.Add(new SortItem(-1, -1, -1));
            }
        }

        private void SelectLoad()
        {
            // The first pass stops at the first match. Selector function 129 compares function,
            // load and central directly; function 216 with StartTimedSceneMin compares the extra
            // function set's source address; any other case compares the set's own source address
            // built from the item.
            foreach (SortItem item in cmbLoad.Items)
            {
                if (mFncset.GetFunctionSelectorFunction() == 129)
                {
                    if (item.GetFnc() == mFncset.mFnc && item.GetLd() == mFncset.Load && item.mCen == mFncset.Centrale)
                    {
                        cmbLoad.SelectedItem = item;
                        break;
                    }
                }
                else if (mFncset.mFnc == 216 && mFncset.Act == Actions.StartTimedSceneMin)
                {
                    if (mFncset.GetExtraFncSet().GetSourceAdres().Equals(new TTAdres((byte)item.mCen, (byte)item.GetFnc(), (short)item.GetLd())))
                    {
                        cmbLoad.SelectedItem = item;
                        break;
                    }
                }
                else if (mFncset.GetSourceAdres().Equals(new TTAdres((byte)item.mCen, (byte)item.GetFnc(), (short)item.GetLd())))
                {
                    cmbLoad.SelectedItem = item;
                    break;
                }
            }

            if (cmbLoad.SelectedIndex == -1 && mFncset.mFnc == 6)
            {
                foreach (SortItem item in cmbLoad.Items)
                {
                    // This matches an item whose load has bit 16 set over the stored load, for
                    // example stored load 5 matches item load 0x10005 (65541).
                    if ((item.GetLd() == (0x10000 | (ushort)mFncset.Load)) && item.mCen == mFncset.Centrale)
                    {
                        cmbLoad.SelectedItem = item;
                        break;
                    }
                }
            }

            if (cmbLoad.SelectedIndex == -1 && mFncset.mFnc == 13)
            {
                foreach (SortItem item in cmbLoad.Items)
                {
                    if ((item.GetLd() == mFncset.Load) && item.mCen == mFncset.Centrale)
                    {
                        cmbLoad.SelectedItem = item;
                        break;
                    }
                }
            }

            // For function 30, a list with a single item gets that item selected when no earlier
            // pass found a match.
            if (cmbLoad.SelectedIndex == -1 && mFncset.mFnc == 30 && cmbLoad.Items.Count == 1)
            {
                cmbLoad.SelectedItem = cmbLoad.Items[0];
            }
        }
    }
}
