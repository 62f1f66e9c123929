/*
 * Lets the user choose which temperature sensor an AURUS_OLED_BASE device displays: its own
 * internal sensor or another temperature sensor from the workspace's DoipTable. The constructor
 * fills the combo with those other sensors, ties the combo's Enabled state to the "other" radio
 * button, and preselects the device's current display sensor. After OK, the caller reads GetResult
 * and, when it returns OTHER, GetSensorKey.
 */
using be.cyladex.nbtbase;
using be.cyladex.nbtbase.usercontrols;
using be.cyladex.nbtfile.doip;
using be.cyladex.nbtfile.doip.Extensions;
using be.cyladex.nbtfile.doip.interfaces;
using System;
using System.Windows.Forms;

namespace be.cyladex.nbtbase.forms {
    public class FormAURUS_4_TEMP : Form {
        public FormAURUS_4_TEMP(AURUS_OLED_BASE aurus) {
            InitializeComponent();

            AcceptButton = okCancelPanel1.OKButton;
            okCancelPanel1.OKButton.Click += OKButton_Click;

            FillCmbOtherSensors(aurus);
            // OnPropertyChanged turns the combo on or off as soon as the radio button's Checked
            // value changes.
            cmbOtherSensorZones.DataBindings.Add("Enabled", rdbOtherSensor, "Checked", true, DataSourceUpdateMode.OnPropertyChanged);

            // Runs after the combo is filled, because it checks the display key against the
            // combo's keys.
            ShowDisplaySensor(aurus);
        }

        private void OKButton_Click(object sender, EventArgs e) {

            // The dialog only returns OK; the chosen sensor is read afterwards through GetResult.
            DialogResult = DialogResult.OK;
            Close();
        }
        public SENSOR_SELECTION GetResult() {
            // A checked "ask me later" button, or no checked button at all, falls through to NONE.
            if (rdbInternalSensor.Checked) {
                return SENSOR_SELECTION.INTERNAL;
            }
            // OTHER with nothing picked in the combo also counts as NONE.
            if (rdbOtherSensor.Checked && cmbOtherSensorZones.SelectedItem != null) {
                return SENSOR_SELECTION.OTHER;
            }
            return SENSOR_SELECTION.NONE;
        }
        public int GetSensorKey() {
            if (SENSOR_SELECTION.OTHER == GetResult()) {
                return cmbOtherSensorZones.SelectedKey;
            }
            // 0 is returned for INTERNAL and NONE.
            return 0;
        }

        private void FillCmbOtherSensors(AURUS_OLED_BASE aurus) {
            int aurusTempSensorKey = aurus.GetInternalTempSensorKey();
            foreach (var doipTableSensor in WorkspaceContext.ProsoftWorkspaceContext.Current.DoipTableManager.DoipTable.GetFunctionList<TTSensor>(constants.Functions.SENSOR, false)) {
                // Leaves out the device's own internal sensor, which the internal radio button
                // already covers.
                if (doipTableSensor.Key != aurusTempSensorKey && doipTableSensor.Value.IsTemperatureSensor()) {
                    cmbOtherSensorZones.AddItem(doipTableSensor.Key, doipTableSensor.Value.Name);
                }
            }
        }
        private void ShowDisplaySensor(AURUS_OLED_BASE aurus) {
            int auruSSensorKey = aurus.GetInternalTempSensorKey();
            int displaySensorKey = aurus.GetDisplaySensorKey();
            // With internal key 12: a display key of 12, of 0, or of a sensor missing from the
            // combo selects internal; a listed key of 30 checks "other" and selects 30.
            if (auruSSensorKey == displaySensorKey || displaySensorKey == 0 || !cmbOtherSensorZones.ContainsKey(displaySensorKey)) {
                rdbInternalSensor.Checked = true;
            } else {
                rdbOtherSensor.Checked = true;
                cmbOtherSensorZones.SelectedKey = displaySensorKey;
            }
        }

        /// <summary>
        /// GetResult returns one of these three values.
        /// </summary>
        public enum SENSOR_SELECTION {
            INTERNAL = 0,
            OTHER = 1,
            NONE = 2
        }

        #region Windows Forms Designer generated code
        private System.ComponentModel.IContainer components;
        private GroupBox pnlMainContent;
        private OKCancelPanel okCancelPanel1;
        private TTComboBox cmbOtherSensorZones;
        private RadioButton rdbAskMeLater;
        private RadioButton rdbOtherSensor;
        private RadioButton rdbInternalSensor;

        protected override void Dispose(bool disposing) {
            if (disposing && (components != null)) {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent() {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FormAURUS_4_TEMP));
            this.pnlMainContent = new System.Windows.Forms.GroupBox();
            this.cmbOtherSensorZones = new be.cyladex.nbtbase.usercontrols.TTComboBox();
            this.rdbAskMeLater = new System.Windows.Forms.RadioButton();
            this.rdbOtherSensor = new System.Windows.Forms.RadioButton();
            this.rdbInternalSensor = new System.Windows.Forms.RadioButton();
            this.okCancelPanel1 = new be.cyladex.nbtbase.usercontrols.OKCancelPanel();
            this.pnlMainContent.SuspendLayout();
            this.SuspendLayout();
            // 
            // pnlMainContent
            // 
            resources.ApplyResources(this.pnlMainContent, "pnlMainContent");
            this.pnlMainContent.Controls.Add(this.cmbOtherSensorZones);
            this.pnlMainContent.Controls.Add(this.rdbAskMeLater);
            this.pnlMainContent.Controls.Add(this.rdbOtherSensor);
            this.pnlMainContent.Controls.Add(this.rdbInternalSensor);
            this.pnlMainContent.Name = "pnlMainContent";
            this.pnlMainContent.TabStop = false;
            // 
            // cmbOtherSensorZones
            // 
            this.cmbOtherSensorZones.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbOtherSensorZones.FormattingEnabled = true;
            resources.ApplyResources(this.cmbOtherSensorZones, "cmbOtherSensorZones");
            this.cmbOtherSensorZones.Name = "cmbOtherSensorZones";
            this.cmbOtherSensorZones.SelectedItem = null;
            this.cmbOtherSensorZones.SelectedKey = -1;
            // 
            // rdbAskMeLater
            // 
            resources.ApplyResources(this.rdbAskMeLater, "rdbAskMeLater");
            this.rdbAskMeLater.Name = "rdbAskMeLater";
            this.rdbAskMeLater.TabStop = true;
            this.rdbAskMeLater.UseVisualStyleBackColor = true;
            // 
            // rdbOtherSensor
            // 
            resources.ApplyResources(this.rdbOtherSensor, "rdbOtherSensor");
            this.rdbOtherSensor.Name = "rdbOtherSensor";
            this.rdbOtherSensor.TabStop = true;
            this.rdbOtherSensor.UseVisualStyleBackColor = true;
            // 
            // rdbInternalSensor
            // 
            resources.ApplyResources(this.rdbInternalSensor, "rdbInternalSensor");
            this.rdbInternalSensor.Name = "rdbInternalSensor";
            this.rdbInternalSensor.TabStop = true;
            this.rdbInternalSensor.UseVisualStyleBackColor = true;
            // 
            // okCancelPanel1
            // 
            resources.ApplyResources(this.okCancelPanel1, "okCancelPanel1");
            this.okCancelPanel1.CancelVisible = false;
            this.okCancelPanel1.Name = "okCancelPanel1";
            // 
            // FormAURUS_4_TEMP
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.pnlMainContent);
            this.Controls.Add(this.okCancelPanel1);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "FormAURUS_4_TEMP";
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.pnlMainContent.ResumeLayout(false);
            this.pnlMainContent.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();
        }
        #endregion
    }
}
