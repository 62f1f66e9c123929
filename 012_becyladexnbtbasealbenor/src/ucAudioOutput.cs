/*
 * Provides the base panel for one serial audio output of the parent form, holding that output and
 * the form that owns it. Subclasses override InitializeComponent, ReCalChilds, UpdateSources and
 * FullUpdate. The two-argument constructor calls InitializeComponent and ReCalChilds, so those
 * overrides run before the subclass constructor body. Adding a device goes through
 * ShowFormSelectDevice; the caller then reads the new device from the end of mOutput.mDevices and
 * passes its type to CheckCanAddDevice, which removes that last entry again when the interface has
 * no room for it.
 */
using be.cyladex.irtable.irtable;
using be.cyladex.irtable.irtable.serialtype;
using be.cyladex.nbtbase.classes;
using be.cyladex.nbtbase.constants;
using be.cyladex.nbtbase.usercontrols;
using be.cyladex.nbtfile.doip;
using be.cyladex.nbtfile.doip.Extensions;
using be.cyladex.nbtfile.interfaces;
using System;
using System.ComponentModel;
using System.Windows.Forms;

namespace be.cyladex.nbtbase.albenor
{
    public class ucAudioOutput : UserControl
    {
        /// <summary>
        /// The output whose device list this panel shows and edits; the parameterless constructor
        /// leaves it null.
        /// </summary>
        public SerialOutput mOutput;
        public FrmALBENOR formAV_Soft;
        private IContainer components;

        public ucAudioOutput()
        {
            this.InitializeComponent();
        }

        public ucAudioOutput(SerialOutput output, FrmALBENOR parent)
        {
            // Both fields are assigned before InitializeComponent and ReCalChilds, because
            // overrides of those virtual calls read them.
            this.mOutput = output;
            this.formAV_Soft = parent;
            this.InitializeComponent();
            this.ReCalChilds();
        }

        /// <summary>
        /// Rebuilds the per-device child rows; does nothing in this base class.
        /// </summary>
        public virtual void ReCalChilds()
        {
        }

        /// <summary>
        /// Hooks for the parent form to push the sorted audio source list down to child rows; both
        /// do nothing here.
        /// </summary>
        internal virtual void UpdateSources(TTSortedList<int, TTAudioSource> sortedList)
        {
        }

        internal virtual void FullUpdate(TTSortedList<int, TTAudioSource> sortedList)
        {
        }

        protected DialogResult ShowFormSelectDevice()
        {
            // The dialog gets the current device count, plus the TDS port list and table manager
            // from the parent form.
            FrmSelectDevice frmd = new FrmSelectDevice(this.mOutput, this.mOutput.mDevices.Count, true, this.formAV_Soft.GetTdsPortList(), this.formAV_Soft.DoipTableManager);

            // Requests from the dialog to save the IR database or refresh outputs are forwarded to
            // the parent form.
            frmd.SaveIRDBNeeded += new EventHandler(this.frmd_SaveIRDBNeeded);
            frmd.RefreshOutputsNeeded += new EventHandler(this.frmd_RefreshOutputsNeeded);

            DialogResult result = frmd.ShowDialog();
            // A form shown with ShowDialog is hidden, not disposed, when it closes, so it is
            // disposed here once the result is read.
            frmd.Dispose();
            return result;
        }

        /// <summary>
        /// Assumes the candidate device is the last entry of mOutput.mDevices. On either rejection
        /// it shows a message, removes that entry and returns false, so the output keeps only
        /// accepted devices.
        /// </summary>
        protected bool CheckCanAddDevice(InputInterface inputInterface, SerialTypeAV type)
        {
            // First check: whether the central unit still has free audio capacity, given the
            // current audio zone list.
            if (!formAV_Soft.DoipTableManager.DoipTable.AudioFree(formAV_Soft.GetCentrale(), formAV_Soft.DoipTableManager.DoipTable.GetFunctionList<TTAudioZone>(Functions.AUDZONE).CreateGenericTTDeviceList<TTAudioZone>()))
            {
                TTMessageBox.Show(this.formAV_Soft.RsmText.GetString("msbText49"), MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                mOutput.mDevices.RemoveAt(mOutput.mDevices.Count - 1);
                return false;
            }
            // Second check: zones, sources and other devices, existing plus added, must each stay
            // within the interface limits. For example, 6 zones in use plus an amplifier with 4
            // zones gives 10, which exceeds a limit of 8 and rejects the device.
            if (inputInterface.mAudZones.Count + this.GetZoneCount(type) > inputInterface.AudZoneCount
                || inputInterface.mAudSources.Count + this.GetSourceCount(type) > inputInterface.AudSourceCount
                || inputInterface.mOtherDevs.Count + this.GetOtherCount(type) > inputInterface.OtherCount)
            {
                TTMessageBox.Show(this.formAV_Soft.RsmText.GetString("msbText57"), MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                this.mOutput.mDevices.RemoveAt(this.mOutput.mDevices.Count - 1);
                return false;
            }

            return true;
        }

        private int GetZoneCount(SerialTypeAV type)
        {
            // Only amplifiers add zones; every other type adds none.
            if (type is SerialTypeAmplifier)
                return ((SerialTypeAmplifier)type).mZoneCount;
            else
                return 0;
        }

        private int GetSourceCount(SerialTypeAV type)
        {
            // Amplifiers count their internal sources and source types their source count; any
            // other type counts zero.
            if (type is SerialTypeAmplifier)
                return ((SerialTypeAmplifier)type).mInternalSourceCount;
            else if (type is SerialTypeSource)
                return ((SerialTypeSource)type).mSourceCount;
            else
                return 0;
        }

        private int GetOtherCount(SerialTypeAV type)
        {
            // Only SerialTypeOther contributes other-device slots.
            if (type is SerialTypeOther)
                return ((SerialTypeOther)type).mOtherCount;
            else
                return 0;
        }

        private void frmd_SaveIRDBNeeded(object sender, EventArgs e)
        {
            this.formAV_Soft.SaveIRDB();
        }

        private void frmd_RefreshOutputsNeeded(object sender, EventArgs e)
        {
            this.formAV_Soft.RefreshOutputs(true);
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (this.components != null))
            {
                this.components.Dispose();
            }
            base.Dispose(disposing);
        }

        public virtual void InitializeComponent()
        {
            ComponentResourceManager resources = new ComponentResourceManager(typeof(ucAudioOutput));
            this.SuspendLayout();
            // 
            // ucAudioOutput
			// 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Name = "ucAudioOutput";
            this.ResumeLayout(false);

        }
    }
}
