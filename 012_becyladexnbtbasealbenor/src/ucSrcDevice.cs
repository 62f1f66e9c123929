/*
 * User control showing one device of a serial output, selected by its position in the output's
 * device list, with the device's brand, type and one row per audio source. Each row has a name
 * box, which writes a trimmed, non-blank name back to the matching audio source in the main form's
 * table, and a button that opens the source's details. Delete removes the device's sources from
 * the selected input interface and the device from the output, then asks the parent control and
 * the main form to refresh. Edit opens the record editor and, on OK, stores its result in the
 * serial library.
 */
namespace be.cyladex.nbtbase.albenor
{
    using System;
    using System.Collections.Generic;
    using System.Drawing;
    using System.Linq;
    using System.Windows.Forms;

    using be.cyladex.irtable.irtable;
    using be.cyladex.irtable.irtable.serialtype;
    using be.cyladex.nbtbase.classes;
    using be.cyladex.nbtbase.forms;
    using be.cyladex.nbtbase.usercontrols;
    using be.cyladex.nbtfile.doip;
    using be.cyladex.nbtfile.doip.Extensions;

    public partial class ucSrcDevice : UserControl
    {
        #region Private Fields

        /// <summary>
        /// Starts true so that setting each name box's Text during construction does not trigger a
        /// write-back; the constructor sets it to false as its last step.
        /// </summary>
        private bool mCodeEvent = true;

        private readonly SerialOutput mOutput;

        private FrmALBENOR FrmMain;

        /// <summary>
        /// Position of this device in mOutput.mDevices; every lookup of brand, type and sources
        /// goes through it.
        /// </summary>
        private int mIndex;

        private readonly ToolTip mTooltip;

        #endregion

        #region Constructors and Destructors

        public ucSrcDevice(SerialOutput output, FrmALBENOR parent, int index)
        {
            this.mOutput = output;
            this.mTooltip = new ToolTip();

            this.InitializeComponent();

            this.FrmMain = parent;

            this.mIndex = index;

            this.lblBrandName.Text = this.mOutput.mDevices[this.mIndex].mBrand;
            this.lblTypeName.Text = this.mOutput.mDevices[this.mIndex].mType;

            // The brand and type strings select the library entry; the cast requires that entry to
            // be a SerialTypeSource, whose mSourceCount sets how many source rows are built.
            var st = (SerialTypeSource)SerialLibrary.mSerialBrands[this.mOutput.mDevices[this.mIndex].mBrand].mTypes[this.mOutput.mDevices[this.mIndex].mType];
            int sourcecount = st.mSourceCount;

            // Devices whose type has mCyladex set cannot be opened in the record editor.
            if (st.mCyladex)
            {
                this.btnEdit.Enabled = false;
            }

            // Audio sources are looked up by the source numbers stored on the device, one per row.
            var audSources = this.FrmMain.DoipTableManager.DoipTable.GetFunctionList<TTAudioSource>(constants.Functions.AUDSOURCE).CreateGenericTTDeviceList();
            for (int i = 0; i < sourcecount; i++)
            {
                var p = new Panel { AutoSize = true, AutoSizeMode = AutoSizeMode.GrowAndShrink, Dock = DockStyle.Fill };
                var label = new Label { Text = "Source display name:", Location = new Point(19, 6) };
                p.Controls.Add(label);

                // Tag keeps the row position so the change handler can find the device's source
                // number for this row.
                var tName = new TextBox
                {
                    Text =
                                               audSources[this.mOutput.mDevices[this.mIndex].mSources[i]].Name,
                    Location = new Point(120, 3),
                    Size = new Size(55, 20),
                    Tag = i
                };

                tName.TextChanged += this.tName_TextChanged;
                tName.MaxLength = 20;
                this.mTooltip.SetToolTip(tName, "Enter a name for this AUDIO SOURCE");
                p.Controls.Add(tName);

                // Tag holds the source object itself, so the details handler needs no lookup.
                var btnDetails = new Button
                {
                    Text = "Details",
                    Location = new Point(180, 1),
                    Size = new Size(75, 24),
                    UseVisualStyleBackColor = true,
                    Tag = audSources[this.mOutput.mDevices[this.mIndex].mSources[i]]
                };

                btnDetails.Click += this.btnDetails_Click;
                p.Controls.Add(btnDetails);

                this.flpSources.Controls.Add(p);
            }
            
            this.mCodeEvent = false;
        }

        #endregion

        #region Methods

        private void btnDelete_Click(object sender, EventArgs e)
        {
            string brand = this.mOutput.mDevices[this.mIndex].mBrand;
            string type = this.mOutput.mDevices[this.mIndex].mType;

            DialogResult dialogResult = TTMessageBox.Show(
                string.Format(this.FrmMain.RsmText.GetString("msbText55"), brand + " - " + type),
                MessageBoxButtons.OKCancel,
                MessageBoxIcon.Question);

            if (dialogResult == DialogResult.Cancel)
            {
                return;
            }

            // Sources are removed from the interface currently selected in the main form's list,
            // not from an interface stored on the device.
            var audInterface = FrmMain.DoipTableManager.DoipTable.InputInterfaces[((CmbObject)FrmMain.lsbAudInterfaces.SelectedItem).Index];

            foreach (int source in this.mOutput.mDevices[this.mIndex].mSources)
            {
                // Each source number of the device is compared with the hash code of the
                // interface's entries to find the key to remove; First throws if no entry matches.
                int sourceKey = audInterface.mAudSources.Where(x => x.Value.GetHashCode() == source).Select(x => x.Key).First();
                audInterface.mAudSources.Remove(sourceKey);
            }

            // The device can be removed only after its sources, because the loop above reads them
            // from this device's entry.
            this.mOutput.mDevices.RemoveAt(this.mIndex);
            ((ucAudioOutput)this.Parent.Parent).ReCalChilds();

            this.FrmMain.UpdateSources();

            this.FrmMain.RefreshAddButtons(true);
            this.FrmMain.SetSaved(false);
        }

        private void btnEdit_Click(object sender, EventArgs e)
        {
            SerialBrand brand = SerialLibrary.mSerialBrands[this.mOutput.mDevices[this.mIndex].mBrand];
            // The record editor receives the device's type and brand; the two events below let it
            // ask the main form to save the IR database and refresh the outputs while it is open.
            FrmRecord frmr = new FrmRecord(brand.mTypes[this.mOutput.mDevices[this.mIndex].mType], brand, false, this.mOutput, this.FrmMain.GetSelectedInterface(), this.FrmMain.GetTdsPortList());

            frmr.SaveIRDBNeeded += this.frmr_SaveIRDBNeeded;
            frmr.RefreshOutputsNeeded += this.frmr_RefreshOutputsNeeded;

            // Only OK replaces the library's type entry with the editor's result; the editor is
            // disposed in either case.
            if (frmr.ShowDialog() == DialogResult.OK)
            {
                brand.mTypes[this.mOutput.mDevices[this.mIndex].mType] = frmr.GetResult();
            }

            frmr.Dispose();
        }

        private void btnDetails_Click(object sender, EventArgs e)
        {
            var txtName = (Button)sender;
            var source = (TTAudioSource)txtName.Tag;

            FormAudioSource frm = new FormAudioSource(source);
            frm.ShowDialog();
            frm.Dispose();
        }

        private void frmr_RefreshOutputsNeeded(object sender, EventArgs e)
        {
            this.FrmMain.RefreshOutputs(true);
        }

        private void frmr_SaveIRDBNeeded(object sender, EventArgs e)
        {
            this.FrmMain.SaveIRDB();
        }

        private void tName_TextChanged(object sender, EventArgs e)
        {
            // Blocks write-backs while the constructor fills in the initial names.
            if (this.mCodeEvent)
            {
                return;
            }

            // Changing source name
            var txtName = (TextBox)sender;
            int index = (int)txtName.Tag;

            // Blank or whitespace-only text leaves the stored name unchanged; otherwise the
            // trimmed text is stored, the main form is marked unsaved and its source list is
            // refreshed.
            if (!txtName.Text.Trim().Equals(""))
            {
                var audSources = this.FrmMain.DoipTableManager.DoipTable.GetFunctionList<TTAudioSource>(constants.Functions.AUDSOURCE).CreateGenericTTDeviceList();

                audSources[this.mOutput.mDevices[this.mIndex].mSources[index]].Name = txtName.Text.Trim();
                this.FrmMain.SetSaved(false);

                this.FrmMain.UpdateSources();
            }
        }
        #endregion
    }
}
