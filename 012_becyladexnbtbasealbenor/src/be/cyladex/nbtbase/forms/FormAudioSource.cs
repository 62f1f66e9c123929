/*
 * Lets the user rename the ten numbered presets (0 to 9) of a TTAudioSource and, optionally, set a
 * shuffle flag for each one. The constructor fills each text box from the source and disables
 * presets that have no code. It then collects the boxes into presetValues in the order 1 to 9,
 * then 0. When showShuffle is set, it builds a checkbox column beside them and enlarges the layout
 * to fit. Nothing is written back until btnOK_Click, which sends every name and shuffle state
 * through the source's TrySet methods. It sets DataChanged when any of them returns true. Each
 * control's Tag string holds its preset number, and both the checkbox builder and the OK handler
 * parse it.
 */
using be.cyladex.nbtfile.doip;
using System;
using System.ComponentModel;
using System.Linq;
using System.Resources;
using System.Windows.Forms;

namespace be.cyladex.nbtbase.forms
{
    public class FormAudioSource : Form
    {

        TTAudioSource mSource;
        ResourceManager RmTxt;
        /// <summary>
        /// Holds the text boxes in display order (1 to 9, then 0). AddShuffleColumn and btnOK_Click
        /// both iterate over it.
        /// </summary>
        TextBox[] presetValues;
        /// <summary>
        /// Stays null unless AddShuffleColumn ran; btnOK_Click uses the null to skip the shuffle
        /// step.
        /// </summary>
        CheckBox[] presetShuffles;
        private IContainer components;
        private GroupBox grbPresets;
        private TextBox txbPreset1;
        private Label lblPreset1;
        private TextBox txbPreset8;
        private Label lblPreset8;
        private TextBox txbPreset7;
        private Label lblPreset7;
        private TextBox txbPreset6;
        private Label lblPreset6;
        private TextBox txbPreset5;
        private Label lblPreset5;
        private TextBox txbPreset3;
        private Label lblPreset3;
        private TextBox txbPreset4;
        private Label lblPreset4;
        private TextBox txbPreset2;
        private Label lblPreset2;
        private TextBox txbPreset0;
        private Label lblPreset0;
        private TextBox txbPreset9;
        private Label lblPreset9;
        private Button btnOK;

        public FormAudioSource(TTAudioSource s) : this(s, false)
        {
        }

        public FormAudioSource(TTAudioSource s, bool showShuffle)
        {
            InitializeComponent();
            mSource = s;
            // Holds the localized NOT_RECORDED, PRESET_NAME and SHUFFLE strings. It must exist
            // before the SetPresetTextBox calls below, because they read from it.
            RmTxt = new ResourceManager("be.cyladex.resources.Resources.IRSoftRes", typeof(resources.Resources.ProsoftNames).Assembly);

            SetPresetTextBox(txbPreset1, 1);
            SetPresetTextBox(txbPreset2, 2);
            SetPresetTextBox(txbPreset3, 3);
            SetPresetTextBox(txbPreset4, 4);
            SetPresetTextBox(txbPreset5, 5);
            SetPresetTextBox(txbPreset6, 6);
            SetPresetTextBox(txbPreset7, 7);
            SetPresetTextBox(txbPreset8, 8);
            SetPresetTextBox(txbPreset9, 9);
            SetPresetTextBox(txbPreset0, 0);

            // Must be built before AddShuffleColumn, which creates one checkbox per entry in this
            // array.
            presetValues = new[] { txbPreset1, txbPreset2, txbPreset3, txbPreset4, txbPreset5, txbPreset6, txbPreset7, txbPreset8, txbPreset9, txbPreset0 };

            if (showShuffle)
            {
                AddShuffleColumn();
            }
            // Only btnOK_Click sets this back to true, so opening and closing the form reports no
            // change.
            DataChanged = false;
        }

        private void AddShuffleColumn()
        {
            // shift is the height of one row; everything moves down by this amount to free a
            // header row. spacing (half a box height) is the horizontal gap around the new column.
            int shift = txbPreset2.Top - txbPreset1.Top;
            int spacing = txbPreset1.Height / 2;
            //First shift
            foreach (Control ctr in grbPresets.Controls)
            {
                // This runs before the header labels are added, so it moves only the existing
                // controls. The headers then take the old top row; txbPreset1.Top - shift is that
                // row's original position.
                ctr.Top += shift;
            }
            //Prepare headers
            Label lblPreset= new Label()
            {
                AutoSize = true,
                Text = RmTxt.GetString("PRESET_NAME"),
                Location = new System.Drawing.Point(txbPreset1.Left, txbPreset1.Top - shift + 3)
            };
            // Placed spacing pixels to the right of the text box column, on the same line as the
            // preset header.
            Label lblShuffle = new Label()
            {
                AutoSize = true,
                Text = RmTxt.GetString("SHUFFLE"),
                Location = new System.Drawing.Point(txbPreset1.Right + spacing, lblPreset.Top)
            };
            grbPresets.Controls.Add(lblPreset);
            grbPresets.Controls.Add(lblShuffle);




            //Add column
            int shiftRight = spacing + lblShuffle.PreferredWidth + spacing;
            // A text box 20 pixels high gives a 14-pixel checkbox.
            int checkBoxSize = txbPreset1.Height - 6;
            // Centres the checkboxes under the Shuffle header. For example, a header 40 pixels
            // wide with a 14-pixel box gives a left edge of header.Left + 13.
            int checkBoxLeft = lblShuffle.Left + ((lblShuffle.PreferredWidth - checkBoxSize) / 2);
            presetShuffles = presetValues.Select(textBox =>
            {
                // The preset number comes from the text box's Tag, and the source supplies the
                // initial checked state.
                int x = int.Parse(textBox.Tag.ToString());
                // Copies the Tag so btnOK_Click can map the box back to its preset. It is centred
                // vertically on its text box row and disabled whenever that box is.
                CheckBox cbx = new CheckBox()
                {
                    Tag = textBox.Tag,
                    Size = new System.Drawing.Size(checkBoxSize, checkBoxSize),
                    Location = new System.Drawing.Point(checkBoxLeft, textBox.Top + ((textBox.Height - checkBoxSize) / 2)),
                    Checked = mSource.GetPresetShuffle(x),
                    Enabled = textBox.Enabled
                };
                grbPresets.Controls.Add(cbx);
                return cbx;
            }).ToArray();

            // The group box, the OK button and the client area each grow by one row (shift) and
            // one column (shiftRight), so the new header and checkboxes fit.
            grbPresets.Size = new System.Drawing.Size(grbPresets.Width + shiftRight, grbPresets.Height + shift);
            btnOK.Location = new System.Drawing.Point(btnOK.Left + shiftRight, btnOK.Top + shift);
            this.ClientSize = new System.Drawing.Size(ClientSize.Width + shiftRight, ClientSize.Height + shift);
        }

        /// <summary>
        /// True once OK has written at least one value that the source accepted as a change.
        /// </summary>
        public bool DataChanged { get; private set; }

        /// <summary>
        /// A preset with no code shows the localized NOT_RECORDED text and cannot be edited.
        /// </summary>
        private void SetPresetTextBox(TextBox txbPreset, int nr)
        {
            if (mSource.HasPresetCodeFor(nr))
                txbPreset.Text = mSource.GetPresetDisplayName(nr);
            else
            {
                txbPreset.Text = RmTxt.GetString("NOT_RECORDED");
                txbPreset.Enabled = false;
            }
        }

        /// <summary>
        /// Every box is submitted, including disabled ones. DataChanged becomes true only for the
        /// entries whose TrySet call returns true.
        /// </summary>
        private void btnOK_Click(object sender, EventArgs e)
        {
            foreach (TextBox txb in presetValues)
            {
                int preset = int.Parse(txb.Tag.ToString());
                if (mSource.TrySetPresetName(preset, txb.Text))
                    DataChanged = true;
            }

            // Null when the form was built without showShuffle.
            if (presetShuffles != null)
            {
                foreach (CheckBox cbx in presetShuffles)
                {
                    int preset = int.Parse(cbx.Tag.ToString());
                    if (mSource.TrySetPresetShuffle(preset, cbx.Checked))
                        DataChanged = true;
                }
            }
            // Closing the form any other way writes nothing back to the source.
            Close();
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// The Tag strings "0" to "9" set here are what the int.Parse calls in this class read.
        /// </summary>
        private void InitializeComponent()
        {
            ComponentResourceManager resources = new ComponentResourceManager(typeof(FormAudioSource));
            this.grbPresets = new GroupBox();
            this.txbPreset8 = new TextBox();
            this.lblPreset0 = new Label();
            this.lblPreset9 = new Label();
            this.lblPreset8 = new Label();
            this.txbPreset9 = new TextBox();
            this.txbPreset0 = new TextBox();
            this.txbPreset7 = new TextBox();
            this.lblPreset7 = new Label();
            this.txbPreset6 = new TextBox();
            this.lblPreset6 = new Label();
            this.txbPreset5 = new TextBox();
            this.lblPreset5 = new Label();
            this.txbPreset3 = new TextBox();
            this.lblPreset3 = new Label();
            this.txbPreset4 = new TextBox();
            this.lblPreset4 = new Label();
            this.txbPreset2 = new TextBox();
            this.lblPreset2 = new Label();
            this.txbPreset1 = new TextBox();
            this.lblPreset1 = new Label();
            this.btnOK = new Button();
            this.grbPresets.SuspendLayout();
            this.SuspendLayout();
            // 
            // grbPresets
            // 
            resources.ApplyResources(this.grbPresets, "grbPresets");
            this.grbPresets.Controls.Add(this.txbPreset8);
            this.grbPresets.Controls.Add(this.lblPreset0);
            this.grbPresets.Controls.Add(this.lblPreset9);
            this.grbPresets.Controls.Add(this.lblPreset8);
            this.grbPresets.Controls.Add(this.txbPreset9);
            this.grbPresets.Controls.Add(this.txbPreset0);
            this.grbPresets.Controls.Add(this.txbPreset7);
            this.grbPresets.Controls.Add(this.lblPreset7);
            this.grbPresets.Controls.Add(this.txbPreset6);
            this.grbPresets.Controls.Add(this.lblPreset6);
            this.grbPresets.Controls.Add(this.txbPreset5);
            this.grbPresets.Controls.Add(this.lblPreset5);
            this.grbPresets.Controls.Add(this.txbPreset3);
            this.grbPresets.Controls.Add(this.lblPreset3);
            this.grbPresets.Controls.Add(this.txbPreset4);
            this.grbPresets.Controls.Add(this.lblPreset4);
            this.grbPresets.Controls.Add(this.txbPreset2);
            this.grbPresets.Controls.Add(this.lblPreset2);
            this.grbPresets.Controls.Add(this.txbPreset1);
            this.grbPresets.Controls.Add(this.lblPreset1);
            this.grbPresets.Name = "grbPresets";
            this.grbPresets.TabStop = false;
            // 
            // txbPreset8
            // 
            resources.ApplyResources(this.txbPreset8, "txbPreset8");
            this.txbPreset8.Name = "txbPreset8";
            this.txbPreset8.Tag = "8";
            // 
            // lblPreset0
            // 
            resources.ApplyResources(this.lblPreset0, "lblPreset0");
            this.lblPreset0.Name = "lblPreset0";
            // 
            // lblPreset9
            // 
            resources.ApplyResources(this.lblPreset9, "lblPreset9");
            this.lblPreset9.Name = "lblPreset9";
            // 
            // lblPreset8
            // 
            resources.ApplyResources(this.lblPreset8, "lblPreset8");
            this.lblPreset8.Name = "lblPreset8";
            // 
            // txbPreset9
            // 
            resources.ApplyResources(this.txbPreset9, "txbPreset9");
            this.txbPreset9.Name = "txbPreset9";
            this.txbPreset9.Tag = "9";
            // 
            // txbPreset0
            // 
            resources.ApplyResources(this.txbPreset0, "txbPreset0");
            this.txbPreset0.Name = "txbPreset0";
            this.txbPreset0.Tag = "0";
            // 
            // txbPreset7
            // 
            resources.ApplyResources(this.txbPreset7, "txbPreset7");
            this.txbPreset7.Name = "txbPreset7";
            this.txbPreset7.Tag = "7";
            // 
            // lblPreset7
            // 
            resources.ApplyResources(this.lblPreset7, "lblPreset7");
            this.lblPreset7.Name = "lblPreset7";
            // 
            // txbPreset6
            // 
            resources.ApplyResources(this.txbPreset6, "txbPreset6");
            this.txbPreset6.Name = "txbPreset6";
            this.txbPreset6.Tag = "6";
            // 
            // lblPreset6
            // 
            resources.ApplyResources(this.lblPreset6, "lblPreset6");
            this.lblPreset6.Name = "lblPreset6";
            // 
            // txbPreset5
            // 
            resources.ApplyResources(this.txbPreset5, "txbPreset5");
            this.txbPreset5.Name = "txbPreset5";
            this.txbPreset5.Tag = "5";
            // 
            // lblPreset5
            // 
            resources.ApplyResources(this.lblPreset5, "lblPreset5");
            this.lblPreset5.Name = "lblPreset5";
            // 
            // txbPreset3
            // 
            resources.ApplyResources(this.txbPreset3, "txbPreset3");
            this.txbPreset3.Name = "txbPreset3";
            this.txbPreset3.Tag = "3";
            // 
            // lblPreset3
            // 
            resources.ApplyResources(this.lblPreset3, "lblPreset3");
            this.lblPreset3.Name = "lblPreset3";
            // 
            // txbPreset4
            // 
            resources.ApplyResources(this.txbPreset4, "txbPreset4");
            this.txbPreset4.Name = "txbPreset4";
            this.txbPreset4.Tag = "4";
            // 
            // lblPreset4
            // 
            resources.ApplyResources(this.lblPreset4, "lblPreset4");
            this.lblPreset4.Name = "lblPreset4";
            // 
            // txbPreset2
            // 
            resources.ApplyResources(this.txbPreset2, "txbPreset2");
            this.txbPreset2.Name = "txbPreset2";
            this.txbPreset2.Tag = "2";
            // 
            // lblPreset2
            // 
            resources.ApplyResources(this.lblPreset2, "lblPreset2");
            this.lblPreset2.Name = "lblPreset2";
            // 
            // txbPreset1
            // 
            resources.ApplyResources(this.txbPreset1, "txbPreset1");
            this.txbPreset1.Name = "txbPreset1";
            this.txbPreset1.Tag = "1";
            // 
            // lblPreset1
            // 
            resources.ApplyResources(this.lblPreset1, "lblPreset1");
            this.lblPreset1.Name = "lblPreset1";
            // 
            // btnOK
            // 
            resources.ApplyResources(this.btnOK, "btnOK");
            this.btnOK.Name = "btnOK";
            this.btnOK.UseVisualStyleBackColor = true;
            this.btnOK.Click += new EventHandler(this.btnOK_Click);
            // 
            // FormAudioSource
            // 
            this.AcceptButton = this.btnOK;
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = AutoScaleMode.Font;
            this.Controls.Add(this.btnOK);
            this.Controls.Add(this.grbPresets);
            this.FormBorderStyle = FormBorderStyle.FixedSingle;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "FormAudioSource";
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.SizeGripStyle = SizeGripStyle.Hide;
            this.grbPresets.ResumeLayout(false);
            this.grbPresets.PerformLayout();
            this.ResumeLayout(false);
        }
    }
}
