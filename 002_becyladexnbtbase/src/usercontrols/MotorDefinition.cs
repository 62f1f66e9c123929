/*
 * Builds the motor editor in code as five tabs of labelled pickers, numbers, check boxes, a combo
 * and four FncSelectors. setMotorModel must run before anything is edited: it detaches any earlier
 * model, loads the level list and the selectors from the DoipTable, subscribes to PropertyChanged
 * and shows the model once. Control events go through Value_Changed into the model, and model
 * changes come back through ShowModel. The two directions share the mUpdating flag, so writes made
 * by one side are not echoed back by the other. Selector changes take a separate path through
 * FunctionSelector_Changed.
 */
using System;
using System.ComponentModel;
using System.Linq;
using System.Windows.Forms;
using be.cyladex.nbtbase.classes;
using be.cyladex.nbtbase.constants;
using be.cyladex.nbtbase.doip.viewModels;
using be.cyladex.nbtbase.userControls;
using be.cyladex.nbtfile.doip;
using be.cyladex.nbtfile.doip.Extensions;
using be.cyladex.nbtfile.doip.interfaces;

namespace be.cyladex.nbtbase.usercontrols
{
    /// <summary>
    /// Edits the settings of a motor through its TTMotorModel: run times and options, level
    /// indication and corrections, limit switches, and the sun and wind protection. Each change goes
    /// straight into the model, and the model's changes are shown again, because the model links
    /// values (equal run times move together, corrections are clamped to the run times). The New
    /// and Edit buttons of the four function selectors reach the container's events.
    /// </summary>
    public class MotorDefinition : FncSelectorContainer
    {
        /// <summary>
        /// Null until setMotorModel runs; until then every handler returns without doing anything.
        /// </summary>
        private TTMotorModel mModel;
        /// <summary>
        /// Set while one side writes the other (setMotorModel loading controls, ShowModel filling
        /// them, Value_Changed writing the model); any handler that finds it set returns at once.
        /// </summary>
        private bool mUpdating;
        private IContainer components;
        private TabControl tabMotor;
        private TabPage tabOptions;
        private TabPage tabAdvanced;
        private TabPage TabLimitSwitches;
        private TabPage tabSunSensor;
        private TabPage tabWindSensor;
        private TableLayoutPanel tlpOptions;
        private TableLayoutPanel tlpAdvanced;
        private TableLayoutPanel tlpLimitSwitches;
        private TableLayoutPanel tlpSun;
        private TableLayoutPanel tlpWind;
        private Label lblRuntimeUp;
        private DateTimePicker dtpRuntimeUp;
        private Label lblRuntimeDown;
        private DateTimePicker dtpRuntimeDown;
        private Label lblRuntimeSingleRelay;
        private DateTimePicker dtpRuntimeSingleRelay;
        private Label lblPulseTime;
        private NumericUpDown nudPulseTime;
        private CheckBox chbInvertDirection;
        private CheckBox chbAutomaticallyAdjustRunTimes;
        private ComboBox cmbLevelIndication;
        private Label lblCorrectionZero;
        private DateTimePicker dtpCorrectionZero;
        private Label lblCorrectionHundred;
        private DateTimePicker dtpCorrectionHundred;
        private Label lblLimitSwitchZero;
        private FncSelector fsLimitSwitchZero;
        private Label lblLimitSwitchHundred;
        private FncSelector fsLimitSwitchHundred;
        private Label lblLimitUpDown;
        private FncSelector fsSun;
        private Label lblMotorPositionSun;
        private NumericUpDown nudPositionSun;
        private Label lblMinimumHoldTimeSun;
        private DateTimePicker dtpMinimumHoldTimeSun;
        private Label lblActionDelay;
        private DateTimePicker dtpActionDelay;
        private FncSelector fsWind;
        private Label lblMotorPositionWind;
        private NumericUpDown nudPositionWind;
        private Label lblMinimumHoldTimeWind;
        private DateTimePicker dtpMinimumHoldTimeWind;

        public MotorDefinition()
        {
            InitializeComponent();
            // The handlers are attached after InitializeComponent because it creates the selector
            // instances held in these fields; all four selectors share one set of handlers, which
            // choose their action by sender.
            foreach (FncSelector selector in new[] { fsLimitSwitchZero, fsLimitSwitchHundred, fsSun, fsWind })
            {
                selector.New_Button_Clicked += fncSelector_New_Button_Clicked;
                selector.Edit_Button_Clicked += fncSelector_Edit_Button_Clicked;
                selector.TableChanged += fncSelector_TableChanged;
                selector.Changed += FunctionSelector_Changed;
            }
        }

        public void setMotorModel(TTMotorModel model, DoipTable table)
        {
            if (mModel != null)
            {
                // Detaching first keeps a replaced model from still calling ShowModel on this
                // control.
                mModel.PropertyChanged -= Model_PropertyChanged;
            }
            mModel = model;

            // Setting the combo's DataSource and loading the selectors can raise change events;
            // with the flag set, Value_Changed and FunctionSelector_Changed ignore them, so
            // loading writes nothing back to the model.
            mUpdating = true;
            cmbLevelIndication.DataSource = model.ValidLevelIndications;
            cmbLevelIndication.DisplayMember = "Name";
            // The sun and wind selectors also get the motor's function as parent here, but the
            // calls below replace it with the condition function.
            foreach (FncSelector selector in new[] { fsLimitSwitchZero, fsLimitSwitchHundred, fsSun, fsWind })
            {
                selector.setTables(table);
                selector.setParentFnc(model.MotorAddress.mFnc);
            }
            // A limit switch is one of the project's digital inputs (function 28, the set the motor and
            // the inputs' short sets read); the sun and wind selectors take a light or a wind sensor as
            // FormTwoFnc's light sensor selector takes one.
            var inputs = table.InputInterfaces.Values.OfType<DigitalInputInterface>().SelectMany(x => x.mButtons.Values).Where(x => x != null).Select(x => x.Address).ToList();
            // This query is lazy, so the two ToList calls below each run it again.
            var sensors = table.GetFunctionList<TTSensor>(Functions.Sensor).Select(x => x.Value);
            // Both limit switch selectors receive the same list object.
            fsLimitSwitchZero.ValidDevices = fsLimitSwitchHundred.ValidDevices = inputs;
            fsLimitSwitchZero.LayOut = fsLimitSwitchHundred.LayOut = FncSelector.LAYOUT_LOADONLY;
            fsSun.ValidDevices = sensors.Where(x => x.IsLightSensor()).Select(x => x.Address).ToList();
            fsWind.ValidDevices = sensors.Where(x => x.IsWindSensor()).Select(x => x.Address).ToList();
            fsSun.LayOut = fsWind.LayOut = FncSelector.LAYOUT_SENSOR_LVL;
            // Like that selector they list the sensor's conditions (the view a condition parent gets).
            fsSun.setParentFnc((int)Functions.COND);
            fsWind.setParentFnc((int)Functions.COND);
            // Only the sun selector is narrowed to a condition; the wind selector is given none.
            fsSun.RequiredCondition = ConditionPropertie.Light;
            // Limit switches default to the conditional function, and sun and wind to the sensor
            // function.
            fsLimitSwitchZero.setFncSet(Kind(model.FunctionSetLimitSwitchZero, Functions.CONDITIONAL_FUNCTION));
            fsLimitSwitchHundred.setFncSet(Kind(model.FunctionSetLimitSwitchHundred, Functions.CONDITIONAL_FUNCTION));
            fsSun.setFncSet(Kind(model.FunctionSetSun, Functions.Sensor));
            fsWind.setFncSet(Kind(model.FunctionSetWind, Functions.Sensor));
            // The flag is cleared before ShowModel, which would otherwise return without showing
            // anything.
            mUpdating = false;

            mModel.PropertyChanged += Model_PropertyChanged;
            ShowModel();
        }

        // A set without a device takes the function whose items its selector lists.
        private static TTFncSet Kind(TTFncSet set, Functions function)
        {
            // The replacement keeps the original set's Centrale and passes -1 as its second
            // argument; a set with a device is returned as the same instance.
            return set.HasDevice() ? set : new TTFncSet((byte)function, -1, set.Centrale);
        }

        private void Model_PropertyChanged(object sender, PropertyChangedEventArgs e)
        {
            // Every property change re-shows all controls, whatever the property name.
            ShowModel();
        }

        /// <summary>
        /// Puts every value of the model in its control; the change handlers ignore what this sets.
        /// </summary>
        private void ShowModel()
        {
            // When Value_Changed writes the model, the resulting PropertyChanged arrives here with
            // the flag set and returns; Value_Changed calls this itself once the write is done.
            if (mModel == null || mUpdating) return;
            mUpdating = true;
            try
            {
                dtpRuntimeUp.Value = mModel.RunTimeUp;
                dtpRuntimeDown.Value = mModel.RunTimeDown;
                // The single-relay picker shows RunTimeUp and writes back to it, so it edits the
                // same value as the up picker.
                dtpRuntimeSingleRelay.Value = mModel.RunTimeUp;
                // For example, a TotalSlatTime of 5000 is shown as 3600, the box's maximum; the
                // ValueChanged this raises is ignored, so the model keeps 5000.
                SetNumber(nudPulseTime, mModel.TotalSlatTime);
                chbInvertDirection.Checked = mModel.InvertDirection;
                chbInvertDirection.Visible = mModel.InvertDirectionVisible;
                chbInvertDirection.Enabled = mModel.CanInvertDirection;
                chbAutomaticallyAdjustRunTimes.Checked = mModel.AutoAdjustRunTimes;
                chbAutomaticallyAdjustRunTimes.Enabled = mModel.CanAutoAdjustRuntimes;

                lblRuntimeUp.Visible = dtpRuntimeUp.Visible = mModel.SupportsDoubleRuntime;
                lblRuntimeDown.Visible = dtpRuntimeDown.Visible = mModel.SupportsDoubleRuntime;
                lblRuntimeSingleRelay.Visible = dtpRuntimeSingleRelay.Visible = mModel.SupportsSingleRuntime;
                lblPulseTime.Visible = nudPulseTime.Visible = mModel.MotorTypeHasSlats;

                CmbObject level = TTMotorModel.GetCmbObjectFromList(mModel.ValidLevelIndications, mModel.LevelIndication.Index);
                cmbLevelIndication.SelectedItem = level;
                dtpCorrectionZero.Value = mModel.CorrectionZero;
                dtpCorrectionHundred.Value = mModel.CorrectionHundred;
                lblCorrectionZero.Visible = dtpCorrectionZero.Visible = mModel.CorrectionsVisible;
                lblCorrectionHundred.Visible = dtpCorrectionHundred.Visible = mModel.CorrectionsVisible;

                lblLimitUpDown.Text = mModel.LimitUpDownText;

                SetNumber(nudPositionSun, mModel.PositionSun);
                dtpMinimumHoldTimeSun.Value = mModel.MinimumHoldTimeSun;
                dtpActionDelay.Value = mModel.ActionDelay;
                // The wind position is a CmbObject, and only its Index is shown.
                SetNumber(nudPositionWind, mModel.PositionWind.Index);
                dtpMinimumHoldTimeWind.Value = mModel.MinimumHoldTimeWind;

                // Only the tables are disabled; the sun and wind tabs can still be opened.
                bool protection = mModel.ProtectionEnabled;
                tlpSun.Enabled = protection;
                tlpWind.Enabled = protection;
            }
            finally
            {
                // The flag is cleared even if a setter throws, so later edits still reach the
                // model.
                mUpdating = false;
            }
        }

        private static void SetNumber(NumericUpDown nud, decimal value)
        {
            // Assigning a NumericUpDown a value outside Minimum..Maximum throws, so the value is
            // clamped first; for example, a PositionSun of 150 is shown as 100.
            nud.Value = Math.Max(nud.Minimum, Math.Min(nud.Maximum, value));
        }

        private void Value_Changed(object sender, EventArgs e)
        {
            // Shared by every picker, number box, check box and the combo; the sender selects the
            // model property to write.
            if (mModel == null || mUpdating) return;
            mUpdating = true;
            try
            {
                // A combo change with no selected item is ignored. The wind number becomes a new
                // CmbObject with an empty name, so 40 gives CmbObject(40, ""). For a correction,
                // with MaxCorrection at 00:01:00 a typed 00:01:30 stores 00:01:00, and the
                // ShowModel call below puts that value back in the picker.
                if (sender == dtpRuntimeUp) mModel.RunTimeUp = dtpRuntimeUp.Value;
                else if (sender == dtpRuntimeDown) mModel.RunTimeDown = dtpRuntimeDown.Value;
                else if (sender == dtpRuntimeSingleRelay) mModel.RunTimeUp = dtpRuntimeSingleRelay.Value;
                else if (sender == nudPulseTime) mModel.TotalSlatTime = nudPulseTime.Value;
                else if (sender == chbInvertDirection) mModel.InvertDirection = chbInvertDirection.Checked;
                else if (sender == chbAutomaticallyAdjustRunTimes) mModel.AutoAdjustRunTimes = chbAutomaticallyAdjustRunTimes.Checked;
                else if (sender == cmbLevelIndication && cmbLevelIndication.SelectedItem != null) mModel.LevelIndication = (CmbObject)cmbLevelIndication.SelectedItem;
                // A correction past the maximum is held at it here, not by the pickers' MaxDate: Mono's picker
                // takes a typed part past MaxDate and throws from its own key and focus handlers.
                else if (sender == dtpCorrectionZero) mModel.CorrectionZero = dtpCorrectionZero.Value > mModel.MaxCorrection ? mModel.MaxCorrection : dtpCorrectionZero.Value;
                else if (sender == dtpCorrectionHundred) mModel.CorrectionHundred = dtpCorrectionHundred.Value > mModel.MaxCorrection ? mModel.MaxCorrection : dtpCorrectionHundred.Value;
                else if (sender == nudPositionSun) mModel.PositionSun = (int)nudPositionSun.Value;
                else if (sender == dtpMinimumHoldTimeSun) mModel.MinimumHoldTimeSun = dtpMinimumHoldTimeSun.Value;
                else if (sender == dtpActionDelay) mModel.ActionDelay = dtpActionDelay.Value;
                else if (sender == nudPositionWind) mModel.PositionWind = new CmbObject((int)nudPositionWind.Value, "");
                else if (sender == dtpMinimumHoldTimeWind) mModel.MinimumHoldTimeWind = dtpMinimumHoldTimeWind.Value;
            }
            finally
            {
                // Cleared before the call below, which would otherwise return at once.
                mUpdating = false;
            }
            // Linked values (the other run time, clamped corrections) are shown again.
            ShowModel();
        }

        private void FunctionSelector_Changed(FncSelector sender)
        {
            // This handler leaves mUpdating clear, so a PropertyChanged raised by these setters
            // re-shows the other controls at once through Model_PropertyChanged.
            if (mModel == null || mUpdating) return;
            if (sender == fsLimitSwitchZero) mModel.FunctionSetLimitSwitchZero = sender.GetTTFncSet();
            else if (sender == fsLimitSwitchHundred) mModel.FunctionSetLimitSwitchHundred = sender.GetTTFncSet();
            // The selector sets no condition for the one it shows: like the motion function's light
            // condition, the sun's set takes the light condition it is narrowed to.
            else if (sender == fsSun)
            {
                sender.GetTTFncSet().Condition = ConditionPropertie.Light;
                mModel.FunctionSetSun = sender.GetTTFncSet();
            }
            else if (sender == fsWind) mModel.FunctionSetWind = sender.GetTTFncSet();
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
                if (mModel != null)
                {
                    // This removes the model's reference to this control's handler, so later model
                    // changes do not reach a disposed control.
                    mModel.PropertyChanged -= Model_PropertyChanged;
                }
                if (components != null)
                {
                    components.Dispose();
                }
            }
            base.Dispose(disposing);
        }

        private DateTimePicker NewTime(string name)
        {
            // With a custom "HH:mm:ss" format and up-down buttons, only the time of day is edited;
            // the date part of the DateTime stays as the model gave it.
            DateTimePicker dtp = new DateTimePicker { Name = name, Format = DateTimePickerFormat.Custom, CustomFormat = "HH:mm:ss", ShowUpDown = true, Width = 90 };
            dtp.ValueChanged += new EventHandler(this.Value_Changed);
            return dtp;
        }

        private NumericUpDown NewNumber(string name, decimal maximum, int decimals)
        {
            // Minimum is left at its default of 0, so the pulse time runs from 0 to 3600 with one
            // decimal and the two positions from 0 to 100 in whole numbers.
            NumericUpDown nud = new NumericUpDown { Name = name, Maximum = maximum, DecimalPlaces = decimals, Width = 90 };
            nud.ValueChanged += new EventHandler(this.Value_Changed);
            return nud;
        }

        private CheckBox NewCheckBox(string name)
        {
            CheckBox chb = new CheckBox { Name = name, AutoSize = true, UseVisualStyleBackColor = true };
            // Check boxes report through CheckedChanged into the same Value_Changed as the other
            // editors.
            chb.CheckedChanged += new EventHandler(this.Value_Changed);
            return chb;
        }

        private static Label NewLabel(string name)
        {
            return new Label { Name = name, AutoSize = true, Anchor = AnchorStyles.Left | AnchorStyles.Top, Margin = new Padding(3, 6, 3, 0) };
        }

        private static TableLayoutPanel NewTable(string name)
        {
            // Labels go in the auto-sized first column and editors in the second, which takes the
            // remaining width; AutoScroll lets a tall tab scroll.
            TableLayoutPanel tlp = new TableLayoutPanel { Name = name, ColumnCount = 2, Dock = DockStyle.Fill, AutoScroll = true };
            tlp.ColumnStyles.Add(new ColumnStyle(SizeType.AutoSize));
            tlp.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 100F));
            return tlp;
        }

        private static TabPage NewPage(string name, TableLayoutPanel content)
        {
            TabPage page = new TabPage { Name = name, UseVisualStyleBackColor = true };
            page.Controls.Add(content);
            return page;
        }

        /// <summary>
        /// Each control is placed by column and row. Texts are read from resources under the
        /// control's Name plus ".Text", so renaming a control also needs its resource key renamed.
        /// The two correction labels have fixed texts, lblLimitUpDown gets its text from the model
        /// in ShowModel, and the level combo has no label.
        /// </summary>
        private void InitializeComponent()
        {
            ComponentResourceManager resources = new ComponentResourceManager(typeof(MotorDefinition));
            this.tlpOptions = NewTable("tlpOptions");
            this.tlpAdvanced = NewTable("tlpAdvanced");
            this.tlpLimitSwitches = NewTable("tlpLimitSwitches");
            this.tlpSun = NewTable("tlpSun");
            this.tlpWind = NewTable("tlpWind");
            this.lblRuntimeUp = NewLabel("lblRuntimeUp");
            this.dtpRuntimeUp = NewTime("dtpRuntimeUp");
            this.lblRuntimeDown = NewLabel("lblRuntimeDown");
            this.dtpRuntimeDown = NewTime("dtpRuntimeDown");
            this.lblRuntimeSingleRelay = NewLabel("lblRuntimeSingleRelay");
            this.dtpRuntimeSingleRelay = NewTime("dtpRuntimeSingleRelay");
            this.lblPulseTime = NewLabel("lblPulseTime");
            this.nudPulseTime = NewNumber("nudPulseTime", 3600, 1);
            this.chbInvertDirection = NewCheckBox("chbInvertDirection");
            this.chbAutomaticallyAdjustRunTimes = NewCheckBox("chbAutomaticallyAdjustRunTimes");
            this.cmbLevelIndication = new ComboBox { Name = "cmbLevelIndication", DropDownStyle = ComboBoxStyle.DropDownList, Width = 180 };
            this.cmbLevelIndication.SelectedIndexChanged += new EventHandler(this.Value_Changed);
            this.lblCorrectionZero = NewLabel("lblCorrectionZero");
            this.dtpCorrectionZero = NewTime("dtpCorrectionZero");
            this.lblCorrectionHundred = NewLabel("lblCorrectionHundred");
            this.dtpCorrectionHundred = NewTime("dtpCorrectionHundred");
            this.lblLimitSwitchZero = NewLabel("lblLimitSwitchZero");
            this.fsLimitSwitchZero = new FncSelector { Name = "fsLimitSwitchZero", Dock = DockStyle.Fill };
            this.lblLimitSwitchHundred = NewLabel("lblLimitSwitchHundred");
            this.fsLimitSwitchHundred = new FncSelector { Name = "fsLimitSwitchHundred", Dock = DockStyle.Fill };
            this.lblLimitUpDown = NewLabel("lblLimitUpDown");
            this.fsSun = new FncSelector { Name = "fsSun", Dock = DockStyle.Fill };
            this.lblMotorPositionSun = NewLabel("lblMotorPositionSun");
            this.nudPositionSun = NewNumber("nudPositionSun", 100, 0);
            this.lblMinimumHoldTimeSun = NewLabel("lblMinimumHoldTimeSun");
            this.dtpMinimumHoldTimeSun = NewTime("dtpMinimumHoldTimeSun");
            this.lblActionDelay = NewLabel("lblActionDelay");
            this.dtpActionDelay = NewTime("dtpActionDelay");
            this.fsWind = new FncSelector { Name = "fsWind", Dock = DockStyle.Fill };
            this.lblMotorPositionWind = NewLabel("lblMotorPositionWind");
            this.nudPositionWind = NewNumber("nudPositionWind", 100, 0);
            this.lblMinimumHoldTimeWind = NewLabel("lblMinimumHoldTimeWind");
            this.dtpMinimumHoldTimeWind = NewTime("dtpMinimumHoldTimeWind");
            this.lblCorrectionZero.Text = "0%";
            this.lblCorrectionHundred.Text = "100%";
            this.tabOptions = NewPage("tabOptions", this.tlpOptions);
            this.tabAdvanced = NewPage("tabAdvanced", this.tlpAdvanced);
            this.TabLimitSwitches = NewPage("TabLimitSwitches", this.tlpLimitSwitches);
            this.tabSunSensor = NewPage("tabSunSensor", this.tlpSun);
            this.tabWindSensor = NewPage("tabWindSensor", this.tlpWind);
            this.tabMotor = new TabControl { Name = "tabMotor", Dock = DockStyle.Fill };
            this.SuspendLayout();
            // 
            // tlpOptions
            // 
            this.tlpOptions.Controls.Add(this.lblRuntimeUp, 0, 0);
            this.tlpOptions.Controls.Add(this.dtpRuntimeUp, 1, 0);
            this.tlpOptions.Controls.Add(this.lblRuntimeDown, 0, 1);
            this.tlpOptions.Controls.Add(this.dtpRuntimeDown, 1, 1);
            this.tlpOptions.Controls.Add(this.lblRuntimeSingleRelay, 0, 2);
            this.tlpOptions.Controls.Add(this.dtpRuntimeSingleRelay, 1, 2);
            this.tlpOptions.Controls.Add(this.lblPulseTime, 0, 3);
            this.tlpOptions.Controls.Add(this.nudPulseTime, 1, 3);
            this.tlpOptions.Controls.Add(this.chbInvertDirection, 1, 4);
            this.tlpOptions.Controls.Add(this.chbAutomaticallyAdjustRunTimes, 1, 5);
            // 
            // tlpAdvanced
            // 
            this.tlpAdvanced.Controls.Add(this.cmbLevelIndication, 1, 0);
            this.tlpAdvanced.Controls.Add(this.lblCorrectionZero, 0, 1);
            this.tlpAdvanced.Controls.Add(this.dtpCorrectionZero, 1, 1);
            this.tlpAdvanced.Controls.Add(this.lblCorrectionHundred, 0, 2);
            this.tlpAdvanced.Controls.Add(this.dtpCorrectionHundred, 1, 2);
            // 
            // tlpLimitSwitches
            // 
            this.tlpLimitSwitches.Controls.Add(this.lblLimitUpDown, 0, 0);
            this.tlpLimitSwitches.SetColumnSpan(this.lblLimitUpDown, 2);
            this.tlpLimitSwitches.Controls.Add(this.lblLimitSwitchZero, 0, 1);
            this.tlpLimitSwitches.Controls.Add(this.fsLimitSwitchZero, 1, 1);
            this.tlpLimitSwitches.Controls.Add(this.lblLimitSwitchHundred, 0, 2);
            this.tlpLimitSwitches.Controls.Add(this.fsLimitSwitchHundred, 1, 2);
            // 
            // tlpSun
            // 
            this.tlpSun.Controls.Add(this.fsSun, 0, 0);
            this.tlpSun.SetColumnSpan(this.fsSun, 2);
            this.tlpSun.Controls.Add(this.lblMotorPositionSun, 0, 1);
            this.tlpSun.Controls.Add(this.nudPositionSun, 1, 1);
            this.tlpSun.Controls.Add(this.lblMinimumHoldTimeSun, 0, 2);
            this.tlpSun.Controls.Add(this.dtpMinimumHoldTimeSun, 1, 2);
            this.tlpSun.Controls.Add(this.lblActionDelay, 0, 3);
            this.tlpSun.Controls.Add(this.dtpActionDelay, 1, 3);
            // 
            // tlpWind
            // 
            this.tlpWind.Controls.Add(this.fsWind, 0, 0);
            this.tlpWind.SetColumnSpan(this.fsWind, 2);
            this.tlpWind.Controls.Add(this.lblMotorPositionWind, 0, 1);
            this.tlpWind.Controls.Add(this.nudPositionWind, 1, 1);
            this.tlpWind.Controls.Add(this.lblMinimumHoldTimeWind, 0, 2);
            this.tlpWind.Controls.Add(this.dtpMinimumHoldTimeWind, 1, 2);
            // 
            // texts from MotorDefinition.resx
            // 
            foreach (Control control in new Control[] { lblRuntimeUp, lblRuntimeDown, lblRuntimeSingleRelay, lblPulseTime, chbInvertDirection, chbAutomaticallyAdjustRunTimes,
                lblLimitSwitchZero, lblLimitSwitchHundred, lblMotorPositionSun, lblMinimumHoldTimeSun, lblActionDelay, lblMotorPositionWind, lblMinimumHoldTimeWind,
                tabOptions, tabAdvanced, TabLimitSwitches, tabSunSensor, tabWindSensor })
            {
                control.Text = resources.GetString(control.Name + ".Text");
            }
            // 
            // tabMotor
            // 
            this.tabMotor.TabPages.AddRange(new TabPage[] { this.tabOptions, this.tabAdvanced, this.TabLimitSwitches, this.tabSunSensor, this.tabWindSensor });
            // 
            // MotorDefinition
            // 
            this.AutoScaleMode = AutoScaleMode.Font;
            this.Controls.Add(this.tabMotor);
            this.Name = "MotorDefinition";
            this.Size = new System.Drawing.Size(450, 300);
            this.ResumeLayout(false);
        }
    }
}
