/*
 * Dialog that lets the user choose which sensors and which audio zones appear on a display, and in
 * what order. The constructor asks the input interface for two LcdInfo lists, one for sensors and
 * one for audio. It then builds both checked lists from them. The up and down buttons swap entries
 * in those lists and rebuild the controls. Check events set mVisible on the entries. The flags
 * mInit and mSetCheckState stop the handlers from reacting to changes the code makes itself. OK
 * hands both lists back to the interface through SetDisplayInfo.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Reflection;
using System.Resources;
using System.Windows.Forms;
using be.cyladex.nbtbase.classes;
using be.cyladex.nbtbase.usercontrols;
using be.cyladex.nbtbase.WorkspaceContext;
using be.cyladex.nbtfile.doip;
using be.cyladex.nbtfile.doip.Extensions;
using be.cyladex.nbtfile.doip.interfaces;

namespace be.cyladex.nbtbase.forms
{
    public partial class FormLCD : System.Windows.Forms.Form
    {
        #region Fields

        private TTDeviceList<int, TTSensor> mSensors;
        private TTDeviceList<int, TTAudioZone> mAudio;
        /// <summary>
        /// True while a list is being rebuilt, so the ItemCheck and check-all handlers ignore those
        /// changes.
        /// </summary>
        private bool mInit = true;
        private InputInterface mIInterface;
        private List<LcdInfo> mSensDisplayInfo;
        private List<LcdInfo> mAudioDisplayInfo;
        /// <summary>
        /// True while the code sets a check-all box, so its CheckedChanged handler does not check
        /// or uncheck every item again.
        /// </summary>
        private bool mSetCheckState;
        #endregion Fields

        #region Constructors

        public FormLCD(InputInterface ii, TTDeviceList<int, TTSensor> sensors)
        {

            InitializeComponent();

            mIInterface = ii;
            mSensors = sensors;
            // When this is null, the constructor hides the audio group and mAudioDisplayInfo stays
            // null.
            mAudio = ProsoftWorkspaceContext.Current.DoipTableManager.DoipTable.GetFunctionList<TTAudioZone>(constants.Functions.AUDIO, false).CreateGenericTTDeviceList();

            mSensDisplayInfo = mIInterface.CheckSensorLcdInfo(mSensors);
            FillSensorList();
            // Centers the up/down buttons by setting the left padding. For example, a panel 200
            // wide and a button row 80 wide give 100 − 40 = 60.
            pnlSensorBottom.Padding = new Padding(pnlSensorBottom.Width / 2 - flpSensorBottom.Width / 2, pnlSensorBottom.Padding.Top, pnlSensorBottom.Padding.Right, pnlSensorBottom.Padding.Bottom);

            if (mAudio != null)
            {
                mAudioDisplayInfo = mIInterface.CheckAudioLcdInfo(mAudio);
                FillAudioList();
                pnlAudioBottom.Padding = new Padding(pnlAudioBottom.Width / 2 - flpAudioBottom.Width / 2, pnlAudioBottom.Padding.Top, pnlAudioBottom.Padding.Right, pnlAudioBottom.Padding.Bottom);

                // Makes both read-only text boxes the height of the taller one, so the two groups
                // line up.
                if (txbAudio.Height != txbSensor.Height)
                {
                    int h = Math.Max(txbAudio.Height, txbSensor.Height);
                    txbAudio.MinimumSize = new Size(0, h);
                    txbSensor.MinimumSize = new Size(0, h);
                }
            }
            else
            {
                grbAudioZones.Visible = false;
            }
        }
        #endregion Construktors

        #region Functions
        private void FillSensorList()
        {
            mInit = true;
            clbSensor.Items.Clear();
            foreach (LcdInfo info in mSensDisplayInfo)
            {
                // Key 0 is shown as the date and time entry and is not looked up in mSensors.
                // Every other key must exist in mSensors.
                if (info.mKey == 0)
                {
                    clbSensor.Items.Add("Date and time", info.mVisible);
                    continue;
                }
                else
                {
                    clbSensor.Items.Add(mSensors[info.mKey].Name, info.mVisible);
                }
            }
            SetChbCheckAllSensorsState(clbSensor.CheckedItems.Count);
            mInit = false;
        }

        /// <summary>
        /// Sets the check-all box to three states. If every item is checked, it is Checked. If none
        /// is, it is Unchecked. Otherwise it is Indeterminate; for example, 2 of 5 checked gives
        /// Indeterminate. An empty list counts as all checked, because the first test wins.
        /// </summary>
        private void SetChbCheckAllSensorsState(int checkedCount)
        {
            mSetCheckState = true;
            if (checkedCount == clbSensor.Items.Count)
            {
                chbCheckAllSensors.CheckState = CheckState.Checked;
            }
            else if (checkedCount == 0)
            {
                chbCheckAllSensors.CheckState = CheckState.Unchecked;
            }
            else
            {
                chbCheckAllSensors.CheckState = CheckState.Indeterminate;
            }

            mSetCheckState = false;
        }

        private void FillAudioList()
        {
            mInit = true;
            clbAudio.Items.Clear();
            foreach (LcdInfo info in mAudioDisplayInfo)
            {
                clbAudio.Items.Add(mAudio[info.mKey].Name, info.mVisible);
            }
            SetChbCheckAllAudioZonesState(clbAudio.CheckedItems.Count);
            mInit = false;
        }
        private void SetChbCheckAllAudioZonesState(int checkedCount)
        {
            mSetCheckState = true;
            if (checkedCount == clbAudio.Items.Count)
            {
                chbCheckAllAudioZones.CheckState = CheckState.Checked;
            }
            else if (checkedCount == 0)
            {
                chbCheckAllAudioZones.CheckState = CheckState.Unchecked;
            }
            else
            {
                chbCheckAllAudioZones.CheckState = CheckState.Indeterminate;
            }

            mSetCheckState = false;
        }
        #endregion Functions

        #region Events
        private void btnOK_Click(object sender, EventArgs e)
        {
            btnOK.Focus();
            // Without audio zones, at least one sensor must be checked. Otherwise a message is
            // shown and the dialog stays open. With audio zones, this test is skipped.
            if (mAudio == null && clbSensor.CheckedIndices.Count == 0)
            {
                TTMessageBox.Show(new ResourceManager("be.cyladex.resources.Resources.MainForm", typeof(be.cyladex.resources.Resources.ProsoftNames).Assembly).GetString("msbText78"));
                return;
            }
            mIInterface.SetDisplayInfo(mSensDisplayInfo, mAudioDisplayInfo);
            Close();
            Dispose();
        }

        /// <summary>
        /// Swaps the selected entry with the one above it, rebuilds the list and selects the moved
        /// entry. When nothing is selected or the top entry is selected, the index is out of range.
        /// The exception is swallowed and nothing changes.
        /// </summary>
        private void btnSensorUp_Click(object sender, EventArgs e)
        {
            try
            {
                int index = clbSensor.SelectedIndex;
                LcdInfo li = mSensDisplayInfo[index];
                LcdInfo li2 = mSensDisplayInfo[index - 1];
                mSensDisplayInfo[index] = li2;
                mSensDisplayInfo[index - 1] = li;

                FillSensorList();
                clbSensor.SelectedIndex = index - 1;
            }
            catch (Exception) { }
        }

        /// <summary>
        /// Same as moving up, but with the entry below. Selecting the last entry makes the click do
        /// nothing.
        /// </summary>
        private void btnSensorDown_Click(object sender, EventArgs e)
        {
            try
            {
                int index = clbSensor.SelectedIndex;
                LcdInfo li = mSensDisplayInfo[index];
                LcdInfo li2 = mSensDisplayInfo[index + 1];
                mSensDisplayInfo[index] = li2;
                mSensDisplayInfo[index + 1] = li;

                FillSensorList();
                clbSensor.SelectedIndex = index + 1;
            }
            catch (Exception) { }
        }

        private void btnAudioUp_Click(object sender, EventArgs e)
        {
            try
            {
                int index = clbAudio.SelectedIndex;
                LcdInfo li = mAudioDisplayInfo[index];
                LcdInfo li2 = mAudioDisplayInfo[index - 1];
                mAudioDisplayInfo[index] = li2;
                mAudioDisplayInfo[index - 1] = li;

                FillAudioList();
                clbAudio.SelectedIndex = index - 1;
            }
            catch (Exception) { }
        }

        private void btnAudioDown_Click(object sender, EventArgs e)
        {
            try
            {
                int index = clbAudio.SelectedIndex;
                LcdInfo li = mAudioDisplayInfo[index];
                LcdInfo li2 = mAudioDisplayInfo[index + 1];
                mAudioDisplayInfo[index] = li2;
                mAudioDisplayInfo[index + 1] = li;

                FillAudioList();
                clbAudio.SelectedIndex = index + 1;

            }
            catch (Exception) { }
        }

        /// <summary>
        /// For interfaces other than AURUS_OLED_Interface, entry 0 is held in place. Down is
        /// disabled at index 0 and up is disabled at index 1, so nothing can move into or out of
        /// the first slot. For AURUS_OLED_Interface, only the ends are blocked.
        /// </summary>
        private void clbSensor_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (clbSensor.SelectedIndex == clbSensor.Items.Count - 1 ||
                (clbSensor.SelectedIndex == 0 && !(mIInterface is AURUS_OLED_Interface)))
            {
                btnSensorDown.Enabled = false;
            }
            else
            {
                btnSensorDown.Enabled = true;
            }
            if ((clbSensor.SelectedIndex == 1 && !(mIInterface is AURUS_OLED_Interface)) ||
                clbSensor.SelectedIndex == 0)
            {
                btnSensorUp.Enabled = false;
            }
            else
            {
                btnSensorUp.Enabled = true;
            }
        }

        /// <summary>
        /// ItemCheck is raised before the check changes, so CheckedIndices still shows the old
        /// state. A selected item that is now checked is being unchecked, so its mVisible becomes
        /// false. The handler reads SelectedIndex, not e.Index, so the check-all handler selects
        /// each item before it checks it.
        /// </summary>
        private void clbSensor_ItemCheck(object sender, ItemCheckEventArgs e)
        {
            if (mInit)
            {
                return;
            }
            if (clbSensor.CheckedIndices.Contains(clbSensor.SelectedIndex))
            {
                mSensDisplayInfo[clbSensor.SelectedIndex].mVisible = false;
            }
            else
            {
                mSensDisplayInfo[clbSensor.SelectedIndex].mVisible = true;
            }

            // Adds or subtracts one for the pending change. For example, with 3 of 4 checked,
            // unchecking one gives 3 − 1 = 2, and the box becomes Indeterminate.
            SetChbCheckAllSensorsState(clbSensor.CheckedIndices.Count + ((e.NewValue == CheckState.Checked) ? 1 : -1));
        }

        /// <summary>
        /// Unlike the sensor list, no audio entry is held in place. Up is disabled only at index 0
        /// or when nothing is selected.
        /// </summary>
        private void clbAudio_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (clbAudio.SelectedIndex == clbAudio.Items.Count - 1)
            {
                btnAudioDown.Enabled = false;
            }
            else
            {
                btnAudioDown.Enabled = true;
            }
            if (clbAudio.SelectedIndex < 1)
            {
                btnAudioUp.Enabled = false;
            }
            else
            {
                btnAudioUp.Enabled = true;
            }
        }

        /// <summary>
        /// Same rule as the sensor ItemCheck handler. The old check state means the item is about
        /// to flip, and the count is corrected by one.
        /// </summary>
        private void clbAudio_ItemCheck(object sender, ItemCheckEventArgs e)
        {
            if (mInit)
            {
                return;
            }
            if (clbAudio.CheckedIndices.Contains(clbAudio.SelectedIndex))
            {
                mAudioDisplayInfo[clbAudio.SelectedIndex].mVisible = false;
            }
            else
            {
                mAudioDisplayInfo[clbAudio.SelectedIndex].mVisible = true;
            }
            SetChbCheckAllAudioZonesState(clbAudio.CheckedIndices.Count + ((e.NewValue == CheckState.Checked) ? 1 : -1));
        }

        /// <summary>
        /// Sets every sensor item to the new state of the box. Selecting each index first lets
        /// clbSensor_ItemCheck update the matching LcdInfo. The selection is then cleared, and the
        /// box state is worked out again from the real count.
        /// </summary>
        private void chbCheckAllSensors_CheckedChanged(object sender, EventArgs e)
        {
            if (mInit || mSetCheckState)
            {
                return;
            }
            bool check = (chbCheckAllSensors.CheckState == CheckState.Checked);
            for (int i = 0; i < clbSensor.Items.Count; i++)
            {
                clbSensor.SelectedIndex = i;
                clbSensor.SetItemChecked(i, check);
            }
            clbSensor.SelectedIndex = -1;
            SetChbCheckAllSensorsState(clbSensor.CheckedItems.Count);
        }

        /// <summary>
        /// Same procedure as for sensors, applied to the audio list and mAudioDisplayInfo.
        /// </summary>
        private void chbCheckAllAudioZones_CheckedChanged(object sender, EventArgs e)
        {
            if (mInit || mSetCheckState)
            {
                return;
            }
            bool check = (chbCheckAllAudioZones.CheckState == CheckState.Checked);
            for (int i = 0; i < clbAudio.Items.Count; i++)
            {
                clbAudio.SelectedIndex = i;
                clbAudio.SetItemChecked(i, check);
            }
            clbAudio.SelectedIndex = -1;
            SetChbCheckAllAudioZonesState(clbAudio.CheckedItems.Count);
        }

        #endregion Events

    }
}
