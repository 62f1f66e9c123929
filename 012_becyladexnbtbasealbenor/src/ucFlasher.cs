/*
 * Shows one flasher output as a stack of device rows and lets the user add a device. Each
 * configured serial device gets one amplifier, source or other-device control. Adding runs the
 * base class dialog and checks the new last device against the selected AlbeNor interface. It then
 * registers the device's zones, sources and other devices with the DoIP table manager and rebuilds
 * the rows. ReCalChilds also drops devices whose brand or type is no longer in the serial library,
 * and decides whether adding stays enabled.
 */
using be.cyladex.irtable.irtable;
using be.cyladex.irtable.irtable.serialtype;
using be.cyladex.nbtbase.classes;
using be.cyladex.nbtbase.constants;
using be.cyladex.nbtfile.doip;
using be.cyladex.nbtfile.doip.Extensions;
using be.cyladex.nbtfile.interfaces;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Windows.Forms;

namespace be.cyladex.nbtbase.albenor
{
    public class ucFlasher : ucAudioOutput
    {
        private IDoipTableManager _doipTableManager;
        private IContainer components;

        /// <summary>
        /// When this body runs, the base constructor has already called InitializeComponent and
        /// ReCalChilds. So _doipTableManager is still null during that first rebuild, and
        /// ReCalChilds reaches the manager through the parent form instead. The click handler is
        /// attached here, exactly once.
        /// </summary>
        public ucFlasher(irtable.irtable.Flasher f, FrmALBENOR parent, IDoipTableManager doipTableManager)
            : base(f, parent)
        {
            _doipTableManager = doipTableManager;
            this.lblID.Text = "Flasher " + f.mIndex;
            this.btnAddDevice.Click += new System.EventHandler(this.btnAddDevice_Click);
        }

        private void btnAddDevice_Click(object sender, EventArgs e)
        {
            // A cancelled dialog changes nothing.
            if (this.ShowFormSelectDevice() != DialogResult.OK)
                return;

            be.cyladex.nbtbase.doip.interfaces.audio.AlbeNorInterface logicalInterface = this.GetAlbeNorInterface();
            // The device picked in the dialog is taken to be the last entry of the output's list.
            be.cyladex.irtable.irtable.TTSerialDevice serialDevice = this.mOutput.mDevices[this.mOutput.mDevices.Count - 1];
            SerialBrand brand = be.cyladex.irtable.irtable.SerialLibrary.mSerialBrands[serialDevice.mBrand];
            // This cast assumes every library type reached here derives from SerialTypeAV.
            SerialTypeAV type = (SerialTypeAV)brand.mTypes[serialDevice.mType];

            if (!CheckCanAddDevice(logicalInterface, type))
                return;

            // Registration happens only after the capacity check, because a rejected device has
            // already been removed from the list. Other devices are registered only for
            // SerialTypeOther.
            _doipTableManager.AddAudioZones(logicalInterface, brand, type, serialDevice);
            _doipTableManager.AddAudioSources(logicalInterface, brand, type, mOutput, "FL");

            if (type is SerialTypeOther)
                _doipTableManager.AddOtherDevices(logicalInterface, brand, type, mOutput, "FL");

            this.ReCalChilds();
            this.formAV_Soft.SetSaved(false);
        }

        private be.cyladex.nbtbase.doip.interfaces.audio.AlbeNorInterface GetAlbeNorInterface()
        {
            // Requires an interface selected in lsbAudInterfaces, and that interface must be an
            // AlbeNorInterface.
            return (be.cyladex.nbtbase.doip.interfaces.audio.AlbeNorInterface)this.formAV_Soft.DoipTableManager.DoipTable.InputInterfaces[((CmbObject)this.formAV_Soft.lsbAudInterfaces.SelectedItem).Index];
        }

        public override void ReCalChilds()
        {
            // Old rows are copied out, detached and then disposed, so the panel is empty before
            // the new rows are built.
            Control[] oldRows = new Control[tlpZonesSources.Controls.Count];
            tlpZonesSources.Controls.CopyTo(oldRows, 0);
            tlpZonesSources.Controls.Clear();
            foreach (Control oldRow in oldRows)
                oldRow.Dispose();
            tlpZonesSources.RowCount = 0;
            var sourceList = formAV_Soft.DoipTableManager.DoipTable.GetFunctionList<TTAudioSource>(Functions.AUDSOURCE).CreateGenericTTDeviceList<TTAudioSource>();
            for (int i = 0; i < mOutput.mDevices.Count; i++)
            {
                // A device with an empty brand or type is kept but gets no row.
                if (!mOutput.mDevices[i].mBrand.Equals("") && !mOutput.mDevices[i].mType.Equals(""))
                {
                    try
                    {
                        SerialType type = SerialLibrary.mSerialBrands[mOutput.mDevices[i].mBrand].mTypes[mOutput.mDevices[i].mType];

                        // The row control follows the library type: ucAmpDevice with the current
                        // source list for amplifiers, ucSrcDevice for sources, and ucOtherDevice
                        // for anything else. Each row gets its index in mDevices.
                        if (type is SerialTypeAmplifier)
                        {
                            ucAmpDevice ucAmpDevice = new ucAmpDevice(mOutput, sourceList, formAV_Soft, i, false);
                            tlpZonesSources.RowCount++;
                            tlpZonesSources.Controls.Add(ucAmpDevice);
                            ucAmpDevice.Dock = DockStyle.Fill;
                        }
                        else if (type is SerialTypeSource)
                        {
                            ucSrcDevice ucSrcDevice = new ucSrcDevice(mOutput, formAV_Soft, i);
                            tlpZonesSources.RowCount++;
                            tlpZonesSources.Controls.Add(ucSrcDevice);
                            ucSrcDevice.Dock = DockStyle.Fill;
                        }
                        else
                        {
                            ucOtherDevice ucOtherDevice = new ucOtherDevice(mOutput, formAV_Soft, i);
                            tlpZonesSources.RowCount++;
                            tlpZonesSources.Controls.Add(ucOtherDevice);
                            ucOtherDevice.Dock = DockStyle.Fill;
                        }
                    }
                    catch (KeyNotFoundException)
                    {
                        // A brand or type missing from the library throws on lookup; the device is
                        // dropped and i is stepped back, so the entry that shifted into slot i is
                        // not skipped. With three devices, removing index 1 moves the old index 2
                        // to index 1, and the next pass visits it.
                        this.mOutput.mDevices.RemoveAt(i);
                        --i;
                    }
                }
            }

            // Adding stays enabled when the interface allows several devices on this output index,
            // or when the output is still empty; otherwise one device is the limit.
            if (GetAlbeNorInterface().SupportsMultipleDevicesOnOutput(mOutput.mIndex) || mOutput.mDevices.Count == 0)
                btnAddDevice.Enabled = true;
            else
                btnAddDevice.Enabled = false;

            // When several devices are allowed, the parent form is asked to update sources after
            // the rebuild.
            if (GetAlbeNorInterface().SupportsMultipleDevicesOnOutput(mOutput.mIndex))
                formAV_Soft.UpdateSources();

            this.Refresh();
        }

        internal override void UpdateSources(TTSortedList<int, TTAudioSource> sortedList)
        {
            foreach (Control ctrl in tlpZonesSources.Controls)
            {
                // The exact type comparison means only ucAmpDevice rows receive the list; source
                // and other rows, and any subclass of ucAmpDevice, are skipped.
                if (ctrl.GetType() == typeof(ucAmpDevice))
                    ((ucAmpDevice)ctrl).UpdateInputs(sortedList);
            }
        }

        internal override void FullUpdate(TTSortedList<int, TTAudioSource> sortedList)
        {
            foreach (Control ctrl in tlpZonesSources.Controls)
            {
                // Same filter as UpdateSources, but each amplifier row has its layout rebuilt with
                // initLayout instead of UpdateInputs.
                if (ctrl.GetType() == typeof(ucAmpDevice))
                    ((ucAmpDevice)ctrl).initLayout(sortedList);
            }
        }

        /// <summary> 
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Component Designer generated code

        /// <summary> 
        /// Required method for Designer support - do not modify 
        /// the contents of this method with the code editor.
        /// </summary>
        public override void InitializeComponent()
        {
            ComponentResourceManager resources = new ComponentResourceManager(typeof(ucFlasher));
            this.lblID = new Label();
            this.btnAddDevice = new Button();
            this.tlpZonesSources = new TableLayoutPanel();
            this.pnlTop = new Panel();
            this.pnlTop.SuspendLayout();
            this.SuspendLayout();
            // 
            // lblID
            // 
            resources.ApplyResources(this.lblID, "lblID");
            this.lblID.Name = "lblID";
            // 
            // btnAddDevice
            // 
            resources.ApplyResources(this.btnAddDevice, "btnAddDevice");
            this.btnAddDevice.Name = "btnAddDevice";
            this.btnAddDevice.UseVisualStyleBackColor = true;
            // 
            // tlpZonesSources
            // 
            resources.ApplyResources(this.tlpZonesSources, "tlpZonesSources");
            this.tlpZonesSources.Name = "tlpZonesSources";
            // 
            // pnlTop
            // 
            resources.ApplyResources(this.pnlTop, "pnlTop");
            this.pnlTop.Controls.Add(this.lblID);
            this.pnlTop.Controls.Add(this.btnAddDevice);
            this.pnlTop.Name = "pnlTop";
            // 
            // ucFlasher
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.White;
            this.BorderStyle = BorderStyle.Fixed3D;
            this.Controls.Add(this.tlpZonesSources);
            this.Controls.Add(this.pnlTop);
            this.MinimumSize = new System.Drawing.Size(330, 0);
            this.Name = "ucFlasher";
            this.pnlTop.ResumeLayout(false);
            this.pnlTop.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        #endregion
        /// <summary>
        /// These controls are created by the InitializeComponent override, which runs from the base
        /// constructor before this class's constructor body.
        /// </summary>
        private Label lblID;
        private Button btnAddDevice;
        private TableLayoutPanel tlpZonesSources;
        private Panel pnlTop;
    }
}
