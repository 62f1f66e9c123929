/*
 * Shows one configured device that is neither an amplifier nor a source. It has brand and type
 * labels, a name box tied to the matching other-device entry in the DoIP table, and edit and
 * delete buttons. The device is identified by its index in the output's device list, so the row
 * must be rebuilt whenever that list changes; delete does this through the owning output panel.
 * Delete also removes the matching entry from the selected input interface and resets that
 * interface's start address for other devices.
 */
using be.cyladex.irtable.irtable;
using be.cyladex.irtable.irtable.serialtype;
using be.cyladex.nbtbase.classes;
using be.cyladex.nbtbase.constants;
using be.cyladex.nbtbase.usercontrols;
using be.cyladex.nbtfile.doip;
using be.cyladex.nbtfile.doip.Extensions;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;

namespace be.cyladex.nbtbase.albenor
{
    public class ucOtherDevice : UserControl
    {
        private SerialOutput mOutput;
        /// <summary>
        /// Position of this device in mOutput.mDevices; it stays correct only because the owning
        /// panel rebuilds every row after a removal.
        /// </summary>
        private int mIndex;
        private FrmALBENOR FrmMain;
        private ToolTip mTooltip;
        private IContainer components;
        /// <summary>
        /// While true, TextChanged does not write the name back; the constructor clears it as its
        /// last step.
        /// </summary>
        private bool mCodeEvent = true;

        public ucOtherDevice(SerialOutput output, FrmALBENOR parent, int index)
        {
            this.mOutput = output;
            this.mTooltip = new ToolTip();
            this.InitializeComponent();
            this.FrmMain = parent;
            this.mIndex = index;
            this.lblBrandName.Text = this.mOutput.mDevices[this.mIndex].mBrand;
            this.lblTypeName.Text = this.mOutput.mDevices[this.mIndex].mType;
            // Library types flagged mCyladex cannot be edited, so the edit button is disabled.
            if (SerialLibrary.mSerialBrands[this.mOutput.mDevices[this.mIndex].mBrand].mTypes[this.mOutput.mDevices[this.mIndex].mType].mCyladex)
                this.btnEdit.Enabled = false;

            //Devices
            Panel p = new Panel();
            p.AutoSize = true;
            p.AutoSizeMode = AutoSizeMode.GrowAndShrink;
            p.Dock = DockStyle.Fill;

            Label lName = new Label();
            lName.Text = "Device name:";
            lName.Location = new Point(19, 6);
            p.Controls.Add(lName);
            TextBox tName = new TextBox();
            // The current name is read from the other-device function list, looked up by the
            // device's mOtherDevice value.
            tName.Text = this.FrmMain.DoipTableManager.DoipTable.GetFunctionList<TTOtherDevice>(Functions.OTHERSERIALDEV).CreateGenericTTDeviceList<TTOtherDevice>()[this.mOutput.mDevices[this.mIndex].mOtherDevice].Name;
            tName.Location = new Point(120, 3);
            tName.Size = new Size(163, 20);
            tName.TextChanged += new EventHandler(this.tName_TextChanged);
            mTooltip.SetToolTip(tName, "Enter a name for this device");
            // Names are limited to 20 characters.
            tName.MaxLength = 20;
            p.Controls.Add(tName);
            flpSources.Controls.Add(p);

            mCodeEvent = false;
        }

        private void tName_TextChanged(object sender, EventArgs e)
        {
            if (mCodeEvent)
                return;
            TextBox tname = (TextBox)sender;
            // Blank or whitespace-only text is ignored, so the stored name is never emptied.
            // Otherwise the trimmed text is stored, so "  Lift  " becomes "Lift", and the form is
            // marked unsaved.
            if (!tname.Text.Trim().Equals(""))
            {
                this.FrmMain.DoipTableManager.DoipTable.GetFunctionList<TTOtherDevice>(Functions.OTHERSERIALDEV).CreateGenericTTDeviceList<TTOtherDevice>()[this.mOutput.mDevices[this.mIndex].mOtherDevice].Name = tname.Text.Trim();
                this.FrmMain.SetSaved(false);
            }
        }

        private void btnDelete_Click(object sender, EventArgs e)
        {
            string brand = this.mOutput.mDevices[this.mIndex].mBrand;
            string type = this.mOutput.mDevices[this.mIndex].mType;
            // Choosing Cancel in the confirmation leaves everything unchanged.
            if (TTMessageBox.Show(string.Format(FrmMain.RsmText.GetString("msbText55"), brand + " - " + type), MessageBoxButtons.OKCancel, MessageBoxIcon.Question) == DialogResult.Cancel)
                return;

            be.cyladex.nbtfile.doip.InputInterface inputInterface = FrmMain.DoipTableManager.DoipTable.InputInterfaces[((CmbObject)FrmMain.lsbAudInterfaces.SelectedItem).Index];

            // The interface entry is found by comparing each value's hash code with mOtherDevice;
            // First throws if no entry matches.
            int functionNum = inputInterface.mOtherDevs.Where<KeyValuePair<int, TTOtherDevice>>(x => x.Value.GetHashCode() == mOutput.mDevices[mIndex].mOtherDevice).Select<KeyValuePair<int, TTOtherDevice>, int>(x => x.Key).First<int>();
            inputInterface.mOtherDevs.Remove(functionNum);
            // With no other devices left the start address becomes -1; otherwise it is set to the
            // next function address for other devices on the interface's central unit.
            if (inputInterface.mOtherDevs.Count == 0)
                inputInterface.OtherDeviceStart = -1;
            else
                inputInterface.OtherDeviceStart = FrmMain.DoipTableManager.DoipTable.GetNextFunctionAdresses((int)Functions.OTHERSERIALDEV, inputInterface.BusAddress.CentralUnit, 1, true, 1)[0];

            // The device is removed before the rebuild so no row is made for it. Parent.Parent is
            // the owning output panel, since this control sits in that panel's layout table. It is
            // read before ReCalChilds clears and disposes the rows, this control included, so only
            // fields are used afterwards.
            mOutput.mDevices.RemoveAt(mIndex);
            ((ucAudioOutput)(Parent.Parent)).ReCalChilds();

            this.FrmMain.RefreshAddButtons(true);
            this.FrmMain.SetSaved(false);
        }

        private void btnEdit_Click(object sender, EventArgs e)
        {
            SerialBrand brand = SerialLibrary.mSerialBrands[mOutput.mDevices[mIndex].mBrand];
            FrmRecord frmr = new FrmRecord(brand.mTypes[mOutput.mDevices[mIndex].mType], brand, false, mOutput, FrmMain.GetSelectedInterface(), FrmMain.GetTdsPortList());
            frmr.SaveIRDBNeeded += new EventHandler(this.frmr_SaveIRDBNeeded);
            frmr.RefreshOutputsNeeded += new EventHandler(this.frmr_RefreshOutputsNeeded);
            // On OK the dialog's result replaces the type under the same key in the brand's type
            // table.
            if (frmr.ShowDialog() == DialogResult.OK)
                brand.mTypes[mOutput.mDevices[mIndex].mType] = frmr.GetResult();
            // The modal dialog is disposed once its result has been taken.
            frmr.Dispose();
        }

        private void frmr_RefreshOutputsNeeded(object sender, EventArgs e)
        {
            this.FrmMain.RefreshOutputs(true);
        }

        private void frmr_SaveIRDBNeeded(object sender, EventArgs e)
        {
            this.FrmMain.SaveIRDB();
        }

        #region Component Designer generated code

        /// <summary> 
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
                components.Dispose();
            base.Dispose(disposing);
        }

        /// <summary> 
        /// Required method for Designer support - do not modify 
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            ComponentResourceManager resources = new ComponentResourceManager(typeof(ucOtherDevice));
            btnEdit = new Button();
            lblTypeName = new Label();
            lblBrandName = new Label();
            grbSources = new GroupBox();
            flpSources = new FlowLayoutPanel();
            flowLayoutPanel1 = new FlowLayoutPanel();
            grbBrandType = new GroupBox();
            btnDelete = new Button();
            pnlSources = new Panel();
            grbSources.SuspendLayout();
            flowLayoutPanel1.SuspendLayout();
            grbBrandType.SuspendLayout();
            pnlSources.SuspendLayout();
            SuspendLayout();
            // 
            // btnEdit
            //
            resources.ApplyResources(this.btnEdit, "btnEdit");
            this.btnEdit.Name = "btnEdit";
            this.btnEdit.UseVisualStyleBackColor = true;
            btnEdit.Click += new EventHandler(btnEdit_Click);
            // 
            // lblTypeName
            // 
            resources.ApplyResources(lblTypeName, "lblTypeName");
            lblTypeName.Name = "lblTypeName";
            // 
            // lblBrandName
            // 
            resources.ApplyResources(lblBrandName, "lblBrandName");
            lblBrandName.Name = "lblBrandName";
            // 
            // grbSources
            // 
            resources.ApplyResources(grbSources, "grbSources");
            grbSources.Controls.Add(flpSources);
            this.grbSources.Name = "grbSources";
            grbSources.TabStop = false;
            // 
            // flpSources
            // 
            resources.ApplyResources(flpSources, "flpSources");
            flpSources.MinimumSize = new Size(20, 5);
            this.flpSources.Name = "flpSources";
            // 
            // flowLayoutPanel1
            // 
            resources.ApplyResources(flowLayoutPanel1, "flowLayoutPanel1");
            flowLayoutPanel1.Controls.Add(grbBrandType);
            flowLayoutPanel1.Controls.Add(grbSources);
            this.flowLayoutPanel1.Name = "flowLayoutPanel1";
            // 
            // grbBrandType
            // 
            resources.ApplyResources(grbBrandType, "grbBrandType");
            grbBrandType.Controls.Add(btnDelete);
            grbBrandType.Controls.Add(lblBrandName);
            grbBrandType.Controls.Add(lblTypeName);
            grbBrandType.Controls.Add(btnEdit);
            this.grbBrandType.Name = "grbBrandType";
            grbBrandType.TabStop = false;
            // 
            // btnDelete
            // 
            resources.ApplyResources(btnDelete, "btnDelete");
            this.btnDelete.Name = "btnDelete";
            this.btnDelete.UseVisualStyleBackColor = true;
            btnDelete.Click += new EventHandler(btnDelete_Click);
            // 
            // pnlSources
            // 
            resources.ApplyResources(pnlSources, "pnlSources");
            pnlSources.Controls.Add(flowLayoutPanel1);
            this.pnlSources.Name = "pnlSources";
            // 
            // ucOtherDevice
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.White;
            this.BorderStyle = BorderStyle.Fixed3D;
            this.Controls.Add(this.pnlSources);
            this.Name = "ucOtherDevice";
            this.grbSources.ResumeLayout(false);
            this.grbSources.PerformLayout();
            this.flowLayoutPanel1.ResumeLayout(false);
            this.flowLayoutPanel1.PerformLayout();
            this.grbBrandType.ResumeLayout(false);
            this.grbBrandType.PerformLayout();
            this.pnlSources.ResumeLayout(false);
            this.pnlSources.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();
        }
        #endregion
        private Button btnEdit;
        private Label lblTypeName;
        private Label lblBrandName;
        private GroupBox grbSources;
        private FlowLayoutPanel flpSources;
        private FlowLayoutPanel flowLayoutPanel1;
        private GroupBox grbBrandType;
        private Button btnDelete;
        private Panel pnlSources;
    }
}
