/*
 * Provides three WinForms pieces: a tunable-white editor control, a text box wrapper with an info
 * text, and a designer that gives that wrapper a text-baseline snap line. TunableWhiteSelector
 * combines a colour-temperature group with a brightness group. In the first, a checkbox swaps a
 * ColorTemperatureSelector for a daylight-curve gradient; the second holds a 0 to 100 percent
 * combo box. Checkbox and combo events keep the public properties and the child controls in step
 * and re-raise PropertyChanged from this control. InfoTextBox forwards its text, colour, password
 * and key-press members to an inner InternalInfoTextBox, which InfoTextBoxDesigner inspects at
 * design time.
 */
using be.cyladex.nbtbase.classes;
using System;
using System.Collections;
using System.ComponentModel;
using System.ComponentModel.Design;
using System.Drawing;
using System.Linq;
using System.Resources;
using System.Windows.Forms;
using System.Windows.Forms.Design;
using System.Windows.Forms.Design.Behavior;
using System.Runtime.CompilerServices;

#pragma warning disable CS1591

namespace be.cyladex.nbtbase.usercontrols
{
    public class TunableWhiteSelector : UserControl, INotifyPropertyChanged
    {
        /// <summary>
        /// Level shown by cmbLevel. Values 0 to 100 map to a combo entry, while any other value,
        /// such as the 254 set when the level is disabled, leaves the combo with no selection.
        /// </summary>
        private int _brightness;
        private bool _isBrightnessConfigurationToggleMode;
        private bool _isBrightnessMandatory;
        private System.ComponentModel.IContainer components;
        private DayLightCurveGradient dayLightCurveGradient;
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel1;
        private System.Windows.Forms.GroupBox groupBox2;
        private System.Windows.Forms.ComboBox cmbLevel;
        private System.Windows.Forms.Label lblDimLevel;
        private System.Windows.Forms.CheckBox chkEnableLevel;
        private System.Windows.Forms.GroupBox groupBox1;
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel2;
        private ColorTemperatureSelector ctColorTemperatureSelector;
        private System.Windows.Forms.Panel panel1;
        private System.Windows.Forms.CheckBox chkDayLightCurveChecked;
        private System.Windows.Forms.CheckBox chkEnableTc;
        private bool _isBrightnessConfigurationVisible = true;

        public event PropertyChangedEventHandler PropertyChanged;

        public int ColorTemperatureInKelvin
        {
            get { return ctColorTemperatureSelector.ColorTemperatureInKelvin; }
            set { ctColorTemperatureSelector.ColorTemperatureInKelvin = value; }
        }

        public bool IsColorTemperatureInKelvinAttachedToDaylightCurve
        {
            get { return chkDayLightCurveChecked.Checked; }
            set { chkDayLightCurveChecked.Checked = value; }
        }

        public bool IsSetBrightnessEnabled
        {
            get { return chkEnableLevel.Checked; }
            set { chkEnableLevel.Checked = value; }
        }

        public bool IsSetColorTemperatureEnabled
        {
            get { return chkEnableTc.Checked; }
            set
            {
                chkEnableTc.Checked = value;
                // The state is reapplied here as well as in chkEnableTc_CheckedChanged, because
                // assigning the current value raises no CheckedChanged. When the value does
                // change, the method runs twice and repeats the same assignments.
                OnSetColorTemperatureEnabledEnabled();
            }
        }

        public bool IsHumanCentricLightningVisible
        {
            get { return chkDayLightCurveChecked.Visible; }
            set { chkDayLightCurveChecked.Visible = value; }
        }

        public int Brightness
        {
            get { return _brightness; }
            set
            {
                // Returning on an equal value ends the loop between this setter,
                // OnBrightnessChanged and cmbLevel_SelectedIndexChanged.
                if (_brightness == value)
                    return;

                _brightness = value;
                OnBrightnessChanged();
            }
        }

        public bool IsBrightnessConfigurationVisible
        {
            get { return _isBrightnessConfigurationVisible; }
            set
            {
                _isBrightnessConfigurationVisible = value;
                groupBox2.Visible = _isBrightnessConfigurationVisible;

                // Resizes the control to the visible group boxes plus spacing: both boxes and 6
                // pixels, or the colour box alone and 3 pixels.
                if (value)
                {
                    Size = new System.Drawing.Size(Size.Width, groupBox1.Size.Height + groupBox2.Size.Height + 6);
                }
                else
                {
                    Size = new System.Drawing.Size(Size.Width, groupBox1.Size.Height + 3);
                }
            }
        }

        public bool IsBrightnessConfigurationToggleMode
        {
            get { return _isBrightnessConfigurationToggleMode; }
            set
            {
                _isBrightnessConfigurationToggleMode = value;
                OnIsBrightnessConfigurationToggleModeChanged();
            }
        }

        public bool IsBrightnessMandatory
        {
            get { return _isBrightnessMandatory; }
            set
            {
                _isBrightnessMandatory = value;
                // Brightness is forced on and its checkbox locked so the user cannot untick it.
                // Clearing the flag only unlocks the checkbox and leaves its check state as it
                // was.
                if (_isBrightnessMandatory)
                {
                    if (!IsSetBrightnessEnabled)
                        IsSetBrightnessEnabled = true;

                    chkEnableLevel.Enabled = false;
                }
                else
                {
                    chkEnableLevel.Enabled = true;
                }
            }
        }

        public TunableWhiteSelector()
        {
            InitializeComponent();
            FillDimLevels();

            // Forwards the inner selector's PropertyChanged events through this control; the combo
            // is filled before this hookup.
            ctColorTemperatureSelector.PropertyChanged += ColorTemperatureSelector_PropertyChanged;
        }

        /// <summary>
        /// Fixed heights that do not depend on the group boxes' actual sizes, unlike the resizing
        /// done by the IsBrightnessConfigurationVisible setter.
        /// </summary>
        public int GetCorrectHeight()
        {
            if (IsBrightnessConfigurationVisible)
                return 275;
            return 175;
        }

        private void FillDimLevels()
        {
            cmbLevel.Items.Clear();
            // Adds 101 entries from 100 down to 0, labelled with '% / OFF' in toggle mode. It then
            // reselects the entry matching Brightness, or none if no entry has that index.
            for (int i = 100; i >= 0; i--)
            {
                if (IsBrightnessConfigurationToggleMode)
                    cmbLevel.Items.Add(new CmbObject(i, i + "% / OFF"));
                else
                    cmbLevel.Items.Add(new CmbObject(i, i + "%"));
            }

            cmbLevel.SelectedItem = cmbLevel.Items.OfType<CmbObject>().FirstOrDefault(x => x.Index == Brightness);
        }

        public void SetMinimumMaxumKelvinRange(int minimumKelvin, int maximumKelvin)
        {
            ctColorTemperatureSelector.SetMinimumMaxumKelvinRange(minimumKelvin, maximumKelvin);
        }

        private void chkDayLightCurveChecked_CheckedChanged(object sender, EventArgs e)
        {
            // Both candidates are removed before one is added to cell (0, 1), so only one of them
            // ever occupies that cell. The extra top margin on the gradient is applied each time
            // it is shown.
            tableLayoutPanel2.Controls.Remove(ctColorTemperatureSelector);
            tableLayoutPanel2.Controls.Remove(dayLightCurveGradient);

            if (IsColorTemperatureInKelvinAttachedToDaylightCurve)
            {
                tableLayoutPanel2.Controls.Add(dayLightCurveGradient, 0, 1);
                dayLightCurveGradient.Margin = new Padding(3, 22, 3, 3);
            }
            else
            {
                tableLayoutPanel2.Controls.Add(ctColorTemperatureSelector, 0, 1);
            }
        }

        private void chkEnableTc_CheckedChanged(object sender, EventArgs e)
        {
            OnSetColorTemperatureEnabledEnabled();
            FirePropertyChanged(this, new PropertyChangedEventArgs(nameof(IsSetColorTemperatureEnabled)));
        }

        private void chkEnableLevel_CheckedChanged(object sender, EventArgs e)
        {
            cmbLevel.Enabled = IsSetBrightnessEnabled;

            if (IsSetBrightnessEnabled)
            {
                OnBrightnessChanged();
            }
            else
            {
                // 254 matches no combo entry, so OnBrightnessChanged selects nothing. cmbLevel was
                // disabled just above, so cmbLevel_SelectedIndexChanged ignores the cleared
                // selection instead of writing a level back.
                Brightness = 254;
                cmbLevel.SelectedItem = null;
                cmbLevel.Text = null;
            }
            // This string is nameof(IsSetBrightnessEnabled), so listeners that match on
            // that name will see it.
            FirePropertyChanged(this, new PropertyChangedEventArgs(nameof(IsSetBrightnessEnabled)));
        }

        private void ColorTemperatureSelector_PropertyChanged(object sender, System.ComponentModel.PropertyChangedEventArgs e)
        {
            FirePropertyChanged(sender, e);
        }

        private void cmbLevel_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Selections made while the combo is disabled, or when it has been cleared, do not
            // change Brightness.
            if (!cmbLevel.Enabled)
                return;

            if (cmbLevel.SelectedItem == null)
                return;

            Brightness = ((CmbObject)cmbLevel.SelectedItem).Index;
        }

        /// <summary>
        /// Reselects only when the combo differs from Brightness, so a selection the user just made
        /// is not set again.
        /// </summary>
        private void OnBrightnessChanged()
        {
            if (cmbLevel.SelectedItem == null || ((CmbObject)cmbLevel.SelectedItem).Index != Brightness)
            {
                cmbLevel.SelectedItem = cmbLevel.Items.OfType<CmbObject>().FirstOrDefault(x => x.Index == Brightness);
            }
        }

        private void OnIsBrightnessConfigurationToggleModeChanged()
        {
            FillDimLevels();
        }

        private void OnSetColorTemperatureEnabledEnabled()
        {
            // Turning colour temperature off also unticks the daylight curve, whose CheckedChanged
            // handler puts the ColorTemperatureSelector back in the layout before that selector is
            // disabled.
            if (!IsSetColorTemperatureEnabled && IsColorTemperatureInKelvinAttachedToDaylightCurve)
                IsColorTemperatureInKelvinAttachedToDaylightCurve = false;

            ctColorTemperatureSelector.Enabled = IsSetColorTemperatureEnabled;
            chkDayLightCurveChecked.Enabled = IsSetColorTemperatureEnabled;
        }

        /// <summary>
        /// Always raises with this control as sender, so events forwarded from
        /// ctColorTemperatureSelector appear to come from here while keeping the inner property
        /// names.
        /// </summary>
        private void FirePropertyChanged(object sender, PropertyChangedEventArgs e)
        {
            if (PropertyChanged == null)
                return;

            PropertyChanged(this, e);
        }

        protected override void Dispose(bool disposing)
        {
            // Only whichever of dayLightCurveGradient and ctColorTemperatureSelector is currently
            // in the layout has a parent and is disposed with the control tree. The detached one
            // is disposed here explicitly.
            if (disposing && dayLightCurveGradient != null && dayLightCurveGradient.Parent == null)
                dayLightCurveGradient.Dispose();
            if (disposing && ctColorTemperatureSelector != null && ctColorTemperatureSelector.Parent == null)
                ctColorTemperatureSelector.Dispose();
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }


        /// <summary>
        /// dayLightCurveGradient is created here but not added to any container; it enters
        /// tableLayoutPanel2 only through chkDayLightCurveChecked_CheckedChanged. Both enable
        /// checkboxes start checked.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(TunableWhiteSelector));
            this.dayLightCurveGradient = new DayLightCurveGradient();
            this.tableLayoutPanel1 = new System.Windows.Forms.TableLayoutPanel();
            this.groupBox2 = new System.Windows.Forms.GroupBox();
            this.cmbLevel = new System.Windows.Forms.ComboBox();
            this.lblDimLevel = new System.Windows.Forms.Label();
            this.chkEnableLevel = new System.Windows.Forms.CheckBox();
            this.groupBox1 = new System.Windows.Forms.GroupBox();
            this.tableLayoutPanel2 = new System.Windows.Forms.TableLayoutPanel();
            this.ctColorTemperatureSelector = new ColorTemperatureSelector();
            this.panel1 = new System.Windows.Forms.Panel();
            this.chkDayLightCurveChecked = new System.Windows.Forms.CheckBox();
            this.chkEnableTc = new System.Windows.Forms.CheckBox();
            this.tableLayoutPanel1.SuspendLayout();
            this.groupBox2.SuspendLayout();
            this.groupBox1.SuspendLayout();
            this.tableLayoutPanel2.SuspendLayout();
            this.panel1.SuspendLayout();
            this.SuspendLayout();
            // 
            // dayLightCurveGradient
            // 
            dayLightCurveGradient.LeftLabel = "";
            resources.ApplyResources(this.dayLightCurveGradient, "dayLightCurveGradient");
            this.dayLightCurveGradient.Name = "dayLightCurveGradient";
            dayLightCurveGradient.RightLabel = "";
            // 
            // tableLayoutPanel1
            // 
            resources.ApplyResources(this.tableLayoutPanel1, "tableLayoutPanel1");
            this.tableLayoutPanel1.Controls.Add(this.groupBox2, 0, 1);
            this.tableLayoutPanel1.Controls.Add(this.groupBox1, 0, 0);
            this.tableLayoutPanel1.Name = "tableLayoutPanel1";
            // 
            // groupBox2
            // 
            this.groupBox2.Controls.Add(this.cmbLevel);
            this.groupBox2.Controls.Add(this.lblDimLevel);
            this.groupBox2.Controls.Add(this.chkEnableLevel);
            resources.ApplyResources(this.groupBox2, "groupBox2");
            this.groupBox2.Name = "groupBox2";
            this.groupBox2.TabStop = false;
            // 
            // cmbLevel
            // 
            this.cmbLevel.FormattingEnabled = true;
            resources.ApplyResources(this.cmbLevel, "cmbLevel");
            this.cmbLevel.Name = "cmbLevel";
            this.cmbLevel.SelectedIndexChanged += new System.EventHandler(this.cmbLevel_SelectedIndexChanged);
            // 
            // lblDimLevel
            // 
            resources.ApplyResources(this.lblDimLevel, "lblDimLevel");
            this.lblDimLevel.Name = "lblDimLevel";
            // 
            // chkEnableLevel
            // 
            resources.ApplyResources(this.chkEnableLevel, "chkEnableLevel");
            this.chkEnableLevel.Checked = true;
            this.chkEnableLevel.CheckState = System.Windows.Forms.CheckState.Checked;
            this.chkEnableLevel.Name = "chkEnableLevel";
            this.chkEnableLevel.UseVisualStyleBackColor = true;
            this.chkEnableLevel.CheckedChanged += new System.EventHandler(this.chkEnableLevel_CheckedChanged);
            // 
            // groupBox1
            // 
            this.groupBox1.Controls.Add(this.tableLayoutPanel2);
            resources.ApplyResources(this.groupBox1, "groupBox1");
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.TabStop = false;
            // 
            // tableLayoutPanel2
            // 
            resources.ApplyResources(this.tableLayoutPanel2, "tableLayoutPanel2");
            this.tableLayoutPanel2.Controls.Add(this.ctColorTemperatureSelector, 0, 1);
            this.tableLayoutPanel2.Controls.Add(this.panel1, 0, 0);
            this.tableLayoutPanel2.Name = "tableLayoutPanel2";
            // 
            // ctColorTemperatureSelector
            // 
            this.ctColorTemperatureSelector.ColorTemperatureInKelvin = 0;
            resources.ApplyResources(this.ctColorTemperatureSelector, "ctColorTemperatureSelector");
            this.ctColorTemperatureSelector.Name = "ctColorTemperatureSelector";
            // 
            // panel1
            // 
            this.panel1.Controls.Add(this.chkDayLightCurveChecked);
            this.panel1.Controls.Add(this.chkEnableTc);
            resources.ApplyResources(this.panel1, "panel1");
            this.panel1.Name = "panel1";
            // 
            // chkDayLightCurveChecked
            // 
            resources.ApplyResources(this.chkDayLightCurveChecked, "chkDayLightCurveChecked");
            this.chkDayLightCurveChecked.Name = "chkDayLightCurveChecked";
            this.chkDayLightCurveChecked.UseVisualStyleBackColor = true;
            this.chkDayLightCurveChecked.CheckedChanged += new System.EventHandler(this.chkDayLightCurveChecked_CheckedChanged);
            // 
            // chkEnableTc
            // 
            resources.ApplyResources(this.chkEnableTc, "chkEnableTc");
            this.chkEnableTc.Checked = true;
            this.chkEnableTc.CheckState = System.Windows.Forms.CheckState.Checked;
            this.chkEnableTc.Name = "chkEnableTc";
            this.chkEnableTc.UseVisualStyleBackColor = true;
            this.chkEnableTc.CheckedChanged += new System.EventHandler(this.chkEnableTc_CheckedChanged);
            // 
            // TunableWhiteSelector
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.tableLayoutPanel1);
            this.Name = "TunableWhiteSelector";
            this.tableLayoutPanel1.ResumeLayout(false);
            this.groupBox2.ResumeLayout(false);
            this.groupBox2.PerformLayout();
            this.groupBox1.ResumeLayout(false);
            this.tableLayoutPanel2.ResumeLayout(false);
            this.panel1.ResumeLayout(false);
            this.panel1.PerformLayout();
            this.ResumeLayout(false);
        }
    }

    /// <summary>
    /// The Designer attribute attaches InfoTextBoxDesigner, so form layout can align this control
    /// by its inner text baseline.
    /// </summary>
    [Designer(typeof(InfoTextBoxDesigner))]
    public class InfoTextBox : UserControl
    {
        private System.ComponentModel.IContainer components;
        private InternalInfoTextBox internalInfoTextBox1;

        /// <summary>
        /// Called with the inner text box as sender for each key press it raises; when null, key
        /// presses are not forwarded.
        /// </summary>
        public Action<object, KeyPressEventArgs> KeyPressedAction { get; set; }


        public InfoTextBox()
        {
            InitializeComponent();
        }

        public bool UsePasswordChar
        {
            get { return internalInfoTextBox1.UsePasswordChar; }
            set { internalInfoTextBox1.UsePasswordChar = value; }
        }

        public string InfoText
        {
            get { return internalInfoTextBox1.InfoText; }
            set { internalInfoTextBox1.InfoText = value; }
        }

        public override string Text
        {
            get { return internalInfoTextBox1.TextValue; }
            set { internalInfoTextBox1.TextValue = value; }
        }

        public new int Height
        {
            get => base.Height;
            // The setter ignores the assigned value and always sets the height to 20.
            set => base.Height = 20;
        }

        /// <summary>
        /// Exposes the inner text box so InfoTextBoxDesigner can build a designer for it.
        /// </summary>
        internal IComponent textBoxValue => internalInfoTextBox1;

        public override Color ForeColor
        {
            get => internalInfoTextBox1.ForeColor;
            set => internalInfoTextBox1.ForeColor = value;
        }

        public void SetForeGroundColor(Color color)
        {
            internalInfoTextBox1.ForeColor = color;
        }

        private void internalInfoTextBox1_KeyPress(object sender, KeyPressEventArgs e)
        {
            if (KeyPressedAction != null)
                KeyPressedAction(sender, e);
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(InfoTextBox));
            this.internalInfoTextBox1 = new InternalInfoTextBox();
            this.SuspendLayout();
            // 
            // internalInfoTextBox1
            // 
            resources.ApplyResources(this.internalInfoTextBox1, "internalInfoTextBox1");
            this.internalInfoTextBox1.ForeColor = System.Drawing.Color.Gray;
            this.internalInfoTextBox1.Name = "internalInfoTextBox1";
            this.internalInfoTextBox1.KeyPress += internalInfoTextBox1_KeyPress;
            // 
            // InfoTextBox
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.SystemColors.Control;
            this.Controls.Add(this.internalInfoTextBox1);
            this.Name = "InfoTextBox";
            this.ResumeLayout(false);
            this.PerformLayout();

        }
    }

    class InfoTextBoxDesigner : ControlDesigner
    {
        /// <summary>
        /// Adds to the base snap lines the first Baseline snap line of a designer created for the
        /// inner text box, copied with the same offset, filter and priority. If the control is not
        /// an InfoTextBox or no ControlDesigner is available, the base lines are returned
        /// unchanged.
        /// </summary>
        public override IList SnapLines
        {
            get
            {
                IList collections = base.SnapLines;

                InfoTextBox textbox = Control as InfoTextBox;
                if (textbox == null) return collections;

                IDesigner baseDesigner = TypeDescriptor.CreateDesigner(textbox.textBoxValue, typeof(IDesigner));
                if (baseDesigner == null) return collections;

                baseDesigner.Initialize(textbox.textBoxValue);
                // The temporary designer is disposed when this block ends, after its snap lines
                // have been read.
                using (baseDesigner)
                {
                    ControlDesigner designer = baseDesigner as ControlDesigner;
                    if (designer == null) return collections;

                    foreach (SnapLine snapline in designer.SnapLines)
                    {
                        if (snapline.SnapLineType == SnapLineType.Baseline)
                        {
                            collections.Add(new SnapLine(SnapLineType.Baseline, snapline.Offset, snapline.Filter, snapline.Priority));
                            break;
                        }
                    }

                    return collections;
                }
            }
        }
    }
}
