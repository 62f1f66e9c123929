/*
 * Creates a new serial device type, or copies an existing one, and registers it under a brand in
 * SerialLibrary.mSerialBrands. Both constructors go through InitForm, which lists only the brands
 * that have types of the requested function, locks the carrier radio buttons and shows the AV,
 * HVAC or no extra panel. On OK, btnOK_Click checks the inputs, adds an unknown brand and rejects
 * a type name the brand already has. It then either builds a fresh type with CreateSerialType and
 * SetCountsForType and opens FrmRecord, or clones mType, applies the form values and adds the
 * clone. The radio and check box handlers keep the amplifier, source and internal-source count
 * controls consistent, and events raised by FrmRecord are re-raised from this form.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using be.cyladex.irtable.irtable;
using be.cyladex.irtable.irtable.serialtype;
using be.cyladex.nbtbase.albenor.albenor.userControls;
using be.cyladex.nbtbase.classes;
using be.cyladex.nbtbase.doip.interfaces.audio;
using be.cyladex.nbtbase.usercontrols;
using Cyladex.Doip.Connection;

namespace be.cyladex.nbtbase.albenor
{
    public partial class FrmNewDevice : Form
    {
        /// <summary>
        /// Set to false in InitForm once a type to copy is given; it selects the create or copy
        /// branch in btnOK_Click and whether SetHvacDeviceProperties starts from defaults or from
        /// the source type.
        /// </summary>
        private bool mNewDev = true;
        /// <summary>
        /// The type being copied; null when a new device is created.
        /// </summary>
        private SerialType mType;
        /// <summary>
        /// Handed to FrmRecord, and decides the carrier when no type is being copied.
        /// </summary>
        private SerialOutput mOutput;
        /// <summary>
        /// Filters the brand list, chooses the visible panel and decides which SerialType subclass
        /// CreateSerialType builds.
        /// </summary>
        private SerialFunctionType mSerialFunctionType;

        /// <summary>
        /// Both events are raised only by forwarding the matching FrmRecord event, with this form
        /// as sender.
        /// </summary>
        public event EventHandler SaveIRDBNeeded;
        public event EventHandler RefreshOutputsNeeded;
        /// <summary>
        /// Created in InitForm and used for the duplicate-name message.
        /// </summary>
        public System.Resources.ResourceManager RsmText;
        /// <summary>
        /// Not read here except to pass it unchanged to FrmRecord.
        /// </summary>
        private IDictionary<byte, IApiGateway> _connectionInfo;

        /// <summary>
        /// Brand and type are null, so mNewDev stays true and nothing is preselected.
        /// </summary>
        public FrmNewDevice(SerialFunctionType serialFunctionType, SerialOutput serialOutput, IDictionary<byte, IApiGateway> connectionInfo)
        {
            InitForm(null, null, serialFunctionType, serialOutput, connectionInfo);
        }

        /// <summary>
        /// With a null type this behaves as a new AV device with the brand preselected; otherwise
        /// the function type comes from the source type.
        /// </summary>
        public FrmNewDevice(SerialBrand brand, SerialType type, SerialOutput serialOutput, IDictionary<byte, IApiGateway> connectionInfo)
        {
            var serialFunctionType = SerialFunctionType.AV;
            if (type != null) serialFunctionType = type.SerialFunctionType;
            InitForm(brand, type, serialFunctionType, serialOutput, connectionInfo);
        }

        public void InitForm(SerialBrand brand, SerialType type, SerialFunctionType serialFunctionType, SerialOutput output, IDictionary<byte, IApiGateway> connectionInfo)
        {
            // The resource manager is created before InitializeComponent, so it exists before any
            // handler can run.
            RsmText = new System.Resources.ResourceManager("be.cyladex.resources.Resources.MainForm", typeof(be.cyladex.resources.Resources.ProsoftNames).Assembly);

            // Must run before any control is used below; FillBrands also has to come before
            // SelectBrand, which can only pick an existing item.
            InitializeComponent();
            this._connectionInfo = connectionInfo;
            // Enter and Esc map to the panel buttons, and only the OK click is handled here.
            this.AcceptButton = okCancelPanel1.OKButton;
            this.CancelButton = okCancelPanel1.CancelButton;
            this.okCancelPanel1.OKButton.Click += new System.EventHandler(this.btnOK_Click);
            mSerialFunctionType = serialFunctionType;
            mOutput = output;
            mType = type;
            FillBrands();
            SelectBrand(brand);

            // Every branch passes true for carrierTypeFixed, so the carrier group is always
            // disabled. The carrier comes from the copied type, else from the output, else IR.
            if (mType != null)
            {
                mNewDev = false;
                SetCarrierTypeVisuals(mType.SerialOutputType, true);
                LimitFunctionalityOnCopy();
                // If the user keeps the same brand and removes the suffix, btnOK_Click rejects the
                // name as a duplicate.
                txbType.Text = type.mName + " COPY";
                txbComment.SetComments(mType);
            }
            else if (mOutput != null)
            {
                SetCarrierTypeVisuals(mOutput.SerialOutputType, true);
            }
            else if (mSerialFunctionType == SerialFunctionType.AV)
            {
                SetCarrierTypeVisuals(SerialOutputType.IR, true); // IR is default for devices
            }
            else
            {
                SetCarrierTypeVisuals(SerialOutputType.IR, true); // IR is default for devices
            }
            if (serialFunctionType == SerialFunctionType.AV)
            {
                this.rdbIP.Enabled = false;
            }
            // AV shows the amplifier/source panel, CP shows neither panel, and every other
            // function type is treated as HVAC.
            if (mSerialFunctionType == SerialFunctionType.AV)
            {
                grbAmpSrc.Visible = true;
                grbHVAC.Visible = false;
                SetAvDevieProperties();
            }
            else if (mSerialFunctionType == SerialFunctionType.CP)
            {
                this.grbHVAC.Visible = false;
                this.grbAmpSrc.Visible = false;
            }
            else
            {
                grbAmpSrc.Visible = false;
                grbHVAC.Visible = true;
                SetHvacDeviceProperties();
                // The temperature lists must be filled before the lookups below. Those lookups use
                // exact float equality with the whole-degree entries and yield null when nothing
                // matches, for example a stored maximum of 26.
                SetMaximumTemperatureControl();
                SetMinimumTemperatureControl();

                if (type is SerialTypeHVAC)
                {
                    var serialType = type as SerialTypeHVAC;
                    this.txtMaxTemperature.SelectedItem = txtMaxTemperature.Items.OfType<DudObject>().FirstOrDefault(x => x.GetFloatIndex() == serialType.MaximumTemperature);
                    this.txtMinTemperature.SelectedItem = txtMinTemperature.Items.OfType<DudObject>().FirstOrDefault(x => x.GetFloatIndex() == serialType.MinimumTemperature);
                }
            }
        }

        /// <summary>
        /// The copy keeps the subclass of the source type, so the device kind cannot change, but
        /// the counts remain editable.
        /// </summary>
        private void LimitFunctionalityOnCopy()
        {
            this.rdbAmplifier.Enabled = false;
            this.rdbSource.Enabled = false;
            this.rdbOtherDev.Enabled = false;
        }

        /// <summary>
        /// For a copy the selector receives the object returned by Clone rather than the source's
        /// own ModeAndSpeed.
        /// </summary>
        private void SetHvacDeviceProperties()
        {
            var modeAndSpeedProperties = new HvacModeAndSpeedProperties();

            if (!this.mNewDev)
                modeAndSpeedProperties = (HvacModeAndSpeedProperties)((SerialTypeHVAC)this.mType).ModeAndSpeed.Clone();

            this.modeAndSpeedSelector1.SetModeAndSpeeds(modeAndSpeedProperties);
        }

        /// <summary>
        /// Checking a radio button runs its handler, which resets the count to 1, so every count is
        /// assigned after Checked. Checking chbSourceControl likewise runs its handler, which
        /// zeroes and disables the internal-source controls.
        /// </summary>
        private void SetAvDevieProperties()
        {
            if (mNewDev)
            {
                rdbAmplifier.Checked = true;
            }
            else if(mType is SerialTypeAmplifier)
            {
                var amplifierType = (SerialTypeAmplifier)mType;
                rdbAmplifier.Checked = true;
                nudAmpCount.Value = amplifierType.mZoneCount;

                if (amplifierType.AmplifierControlsSources)
                {
                    chbSourceControl.Checked = true;
                }
                else
                {
                    // When there are no internal sources the count controls stay disabled; the
                    // check box is left unchecked.
                    if (amplifierType.mInternalSourceCount > 0)
                    {
                        chbInternalSources.Checked = true;
                        nudIntSourceCount.Value = amplifierType.mInternalSourceCount; ;
                    }
                    else
                    {
                        lblIntSourceCount.Enabled = false;
                        nudIntSourceCount.Enabled = false;
                    }
                }
            }
            else if (mType is SerialTypeSource)
            {
                rdbSource.Checked = true;
                nudSourceCount.Value = ((SerialTypeSource)mType).mSourceCount;
            }
            else
            {
                rdbOtherDev.Checked = true;
            }
        }

        /// <summary>
        /// Matches brand names exactly and case-sensitively against the string items. With no match
        /// the combo keeps its current selection.
        /// </summary>
        private void SelectBrand(SerialBrand brand)
        {
            if (brand == null)
            {
                cmbBrand.SelectedItem = null;
                return;
            }
            foreach (string item in cmbBrand.Items)
            {
                if (item.Equals(brand.mName))
                {
                    cmbBrand.SelectedItem = item;
                    break;
                }
            }
        }

        /// <summary>
        /// Only IP and IR are mapped; any other output type leaves both radio buttons unchanged.
        /// </summary>
        private void SetCarrierTypeVisuals(SerialOutputType serialOutputType, bool carrierTypeFixed)
        {
            grbProperties.Enabled = !carrierTypeFixed;

            switch (serialOutputType)
            {
                case SerialOutputType.IP:
                    rdbIP.Checked = true;
                    break;
                case SerialOutputType.IR:
                    rdbIRforTDS14065.Checked = true;
                    break;
            }
        }

        /// <summary>
        /// Keeps only the brands that have at least one type of this form's function. For example,
        /// a brand with only HVAC types is not listed for AV. The combo is sorted, and a new brand
        /// can still be typed.
        /// </summary>
        private void FillBrands()
        {
            foreach (KeyValuePair<string, SerialBrand> serBrand in (SerialLibrary.mSerialBrands.Where(x => x.Value.mTypes.Values.ToList().Where(y => y.SerialFunctionType == mSerialFunctionType).Count() > 0)).ToList())
            {
                cmbBrand.Items.Add(serBrand.Key);
            }
        }

        private void btnOK_Click(object sender, System.EventArgs e)
        {
            // Moves focus to the OK button so that any control still being edited loses focus
            // before its values are read.
            okCancelPanel1.OKButton.Focus();
            // An empty brand or type name leaves the dialog open without a message.
            if ((cmbBrand.Text.Trim().Equals("") || txbType.Text.Trim().Equals("")))
            {
                return;
            }

            // Any result other than None closes a modal form once the handler returns. That is why
            // the duplicate case below sets Cancel instead of leaving the dialog open.
            this.DialogResult = DialogResult.OK;


            string brand = cmbBrand.Text.Trim();
            string devType = txbType.Text.Trim();
            // A typed brand that is not in the library is created here, before the duplicate-name
            // check.
            if (!SerialLibrary.mSerialBrands.ContainsKey(brand))
            {
                SerialLibrary.mSerialBrands.Add(brand, new SerialBrand(brand));
            }
            SerialBrand serBrand = SerialLibrary.mSerialBrands[brand];
            //check if name exists
            if (serBrand.mTypes.ContainsKey(devType))
            {
                //name exists
                TTMessageBox.Show(RsmText.GetString("msbText56"), MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                this.DialogResult = DialogResult.Cancel;
                return;
            }

            //New type
            SerialType serType = null;
            // The carrier is read from the radio buttons that InitForm set and locked.
            if (mNewDev)
            {
                if (rdbIRforTDS14065.Checked)
                {
                    serType = CreateSerialType(devType, CarrierType.IR);
                }
                else if (rdbIP.Checked)
                {
                    serType = CreateSerialType(devType, CarrierType.IP);
                }
                else
                {
                    return;
                }

                serType.mComments = txbComment.GetComments();
                // The type is registered before FrmRecord opens. If that dialog is cancelled, the
                // freshly created type stays in the brand.
                serBrand.mTypes.Add(devType, serType);

                // HVAC types get their temperatures here; CP types are finished without opening
                // FrmRecord.
                if (serType is SerialTypeHVAC)
                {
                    var hvacType = (SerialTypeHVAC)serType;
                    hvacType.MaximumTemperature = ((be.cyladex.nbtbase.classes.DudObject)txtMaxTemperature.SelectedItem).GetFloatIndex();
                    hvacType.MinimumTemperature = ((be.cyladex.nbtbase.classes.DudObject)txtMinTemperature.SelectedItem).GetFloatIndex();
                }
                else if (serType is SerialTypeCP)
                {
                    this.Close();
                    return;
                }

                FrmRecord frmrec = new FrmRecord(serBrand.mTypes[devType], serBrand, true, mOutput, this._connectionInfo);
                frmrec.RefreshOutputsNeeded += new EventHandler(frmrec_RefreshOutputsNeeded);
                frmrec.SaveIRDBNeeded += new EventHandler(frmrec_SaveIRDBNeeded);
                // Hides this dialog first, then this handler blocks in ShowDialog until FrmRecord
                // closes. A result of OK replaces the registered entry.
                this.Close();
                if (frmrec.ShowDialog() == DialogResult.OK)
                {
                    serBrand.mTypes[devType] = frmrec.GetResult();
                }
                frmrec.Dispose();
            }
            else
            {
                //Copy
                serType = ((SerialType)mType.Clone());
                // The clone takes the name typed by the user; the source entry is left in place.
                serType.mName = devType;
                serType.mCyladex = false;// to be able to edit the settings
                serType.mComments = txbComment.GetComments();
                // AV copies take their counts from the form and CP copies are added unchanged.
                // Anything else is cast to HVAC and takes its modes, speeds and temperatures from
                // the form.
                if (serType is SerialTypeAV)
                {
                    SerialTypeAV serTypeAV = (SerialTypeAV)serType;
                    SetCountsForType(serTypeAV);
                }
                else
                {
                    if (serType is SerialTypeCP)
                    {
                        serBrand.mTypes.Add(serType.mName, serType);
                        this.Close();
                        return;
                    }
                    else
                    {
                        SerialTypeHVAC serTypeHvac = (SerialTypeHVAC)serType;
                        serTypeHvac.ModeAndSpeed = this.modeAndSpeedSelector1.GetModeAndSpeeds();
                        serTypeHvac.MaximumTemperature = ((be.cyladex.nbtbase.classes.DudObject)txtMaxTemperature.SelectedItem).GetFloatIndex();
                        serTypeHvac.MinimumTemperature = ((be.cyladex.nbtbase.classes.DudObject)txtMinTemperature.SelectedItem).GetFloatIndex();
                    }
                }
                serBrand.mTypes.Add(serType.mName,serType);

                this.Close();
            }
        }

        #region SetTemperatures
        /// <summary>
        /// Builds 25, 24, …, 20, six entries, and preselects index 0, which is 25. Whole-degree
        /// float steps keep the values exact for the equality lookups in InitForm.
        /// </summary>
        private void SetMaximumTemperatureControl()
        {
            var step = 1.0f;
            for (var i = 25.0f; i >= 20.0f; i -= step)
            {
                this.txtMaxTemperature.Items.Add(new DudObject(i, 1, true, false, null));
            }
            this.txtMaxTemperature.SelectedItem = this.txtMaxTemperature.Items[0];
        }

        /// <summary>
        /// Builds 30 down to 16, fifteen entries. Index 9 is 30 − 9 = 21, so 21 is the default
        /// minimum.
        /// </summary>
        private void SetMinimumTemperatureControl()
        {
            var step = 1.0f;
            for (var i = 30.0f; i >= 16.0f; i -= step)
            {
                this.txtMinTemperature.Items.Add(new DudObject(i, 1, true, false, null));
            }
            this.txtMinTemperature.SelectedItem = this.txtMinTemperature.Items[9];
        }
        #endregion
        
        /// <summary>
        /// For AV with no kind checked, serTyp stays null. The cast passes null through, and
        /// SetCountsForType returns at its null check.
        /// </summary>
        private SerialType CreateSerialType(string name, CarrierType carrier)
        {
            SerialType serTyp = null;

            if (mSerialFunctionType == SerialFunctionType.AV)
            {
                if (rdbAmplifier.Checked)
                {
                    serTyp = new SerialTypeAmplifier(name, carrier);
                }
                else if (rdbSource.Checked)
                {
                    serTyp = new SerialTypeSource(name, carrier);
                }
                else if (rdbOtherDev.Checked)
                {
                    serTyp = new SerialTypeOther(name, carrier);
                }
                SetCountsForType((SerialTypeAV)serTyp);
            }
            else if (mSerialFunctionType == SerialFunctionType.CP)
            {
                // CP types take no values from the form; the third argument is always 0 here.
                serTyp = new SerialTypeCP(name, carrier, 0);
            }
            else
            {
                serTyp = new SerialTypeHVAC(name, carrier);
                ((SerialTypeHVAC)serTyp).ModeAndSpeed = this.modeAndSpeedSelector1.GetModeAndSpeeds();
            }

            return serTyp;
        }

        /// <summary>
        /// Fills counts from the form. Amplifiers get the amplifier count and internal sources,
        /// sources get the source count, and other devices always get 1 in the third position.
        /// </summary>
        private void SetCountsForType(SerialTypeAV serialType)
        {
            if (serialType == null) return;

            if (serialType is SerialTypeAmplifier)
            {
                var serTypAmp = (SerialTypeAmplifier)serialType;
                var iInternalSources = (byte)nudIntSourceCount.Value;

                // When the amplifier controls sources, the internal count from the form is ignored
                // and the type's current mInternalSourceCount is kept: the source's value for a
                // copy, the constructor's value for a new type.
                if (chbSourceControl.Checked)
                {
                    iInternalSources = serTypAmp.mInternalSourceCount;
                }

                // The byte casts fit the designer maxima of 24 and 8; rdbIP_CheckedChanged can
                // replace the amplifier maximum.
                serTypAmp.SetCounts((byte)nudAmpCount.Value, iInternalSources, 0);
                serTypAmp.AmplifierControlsSources = chbSourceControl.Checked;
            }
            else if(serialType is SerialTypeSource)
            {
                var serTypSrc = (SerialTypeSource)serialType;
                serTypSrc.SetCounts(0, (byte)nudSourceCount.Value, 0);
            }
            else if(serialType is SerialTypeOther)
            {
                var serTypOther = (SerialTypeOther)serialType;
                serTypOther.SetCounts(0, 0, 1);
            }
        }

        /// <summary>
        /// Re-raises the event with this form as sender, so subscribers never see FrmRecord itself.
        /// </summary>
        private void frmrec_SaveIRDBNeeded(object sender, EventArgs e)
        {
            if (SaveIRDBNeeded != null) SaveIRDBNeeded(this, e);
        }

        private void frmrec_RefreshOutputsNeeded(object sender, EventArgs e)
        {
            if (RefreshOutputsNeeded != null) RefreshOutputsNeeded(this, e);
        }

        /// <summary>
        /// Another device kind uses no counts, so both groups are zeroed and disabled.
        /// </summary>
        private void rdbOtherDev_CheckedChanged(object sender, EventArgs e)
        {
            if (!rdbOtherDev.Checked) return;

                DisableAmplifierControls();
                DisableSourceControls();
        }

        /// <summary>
        /// Selecting a source clears the amplifier controls and defaults to one source.
        /// </summary>
        private void rdbSource_CheckedChanged(object sender, EventArgs e)
        {
            if (!rdbSource.Checked) return;

            DisableAmplifierControls();

            nudSourceCount.Value = 1;
            lblSourceCount.Enabled = true;
            nudSourceCount.Enabled = true;
        }

        /// <summary>
        /// Amplifier count defaults to 1; the internal-source count controls follow the current
        /// state of chbInternalSources.
        /// </summary>
        private void rdbAmplifier_CheckedChanged(object sender, EventArgs e)
        {
            if (!rdbAmplifier.Checked) return;

            DisableSourceControls();

            nudAmpCount.Value = 1;
            lblAmpCount.Enabled = true;
            nudAmpCount.Enabled = true;
            chbInternalSources.Enabled = true;
            chbSourceControl.Enabled = true;
            lblIntSourceCount.Enabled = chbInternalSources.Checked;
            nudIntSourceCount.Enabled = chbInternalSources.Checked;
        }

        /// <summary>
        /// Going from Unchecked to Indeterminate flips Checked to true and runs
        /// chbInternalSources_CheckedChanged. Since the state is not Checked, that handler zeroes
        /// and disables the count. The explicit lines below cover a start from Checked, where
        /// Checked does not change.
        /// </summary>
        private void chbSourceControl_CheckedChanged(object sender, EventArgs e)
        {
            if (chbSourceControl.Checked)
            {
                this.chbInternalSources.CheckState = CheckState.Indeterminate;
                this.lblIntSourceCount.Enabled = false;
                this.nudIntSourceCount.Enabled = false;
                this.nudIntSourceCount.Value = 0;
                this.chbInternalSources.Enabled = false;
            }
            else
            {
                this.chbInternalSources.CheckState = CheckState.Unchecked;
                chbInternalSources.Enabled = true;
            }
        }

        /// <summary>
        /// Only a fully Checked state enables the count; Indeterminate counts as off.
        /// </summary>
        private void chbInternalSources_CheckedChanged(object sender, EventArgs e)
        {
            if (chbInternalSources.CheckState == CheckState.Checked)
            {
                lblIntSourceCount.Enabled = true;
                nudIntSourceCount.Enabled = true;
            }
            else
            {
                lblIntSourceCount.Enabled = false;
                nudIntSourceCount.Enabled = false;
                nudIntSourceCount.Value = 0;
            }
        }

        private void DisableSourceControls()
        {
            nudSourceCount.Value = 0;
            lblSourceCount.Enabled = false;
            nudSourceCount.Enabled = false;
        }

        /// <summary>
        /// Unchecking chbSourceControl runs its handler, which re-enables chbInternalSources. The
        /// disable that follows must stay after it, or the box would stay enabled.
        /// </summary>
        private void DisableAmplifierControls()
        {
            nudAmpCount.Value = 0;
            nudIntSourceCount.Value = 0;
            chbSourceControl.Checked = false;
            lblAmpCount.Enabled = false;
            nudAmpCount.Enabled = false;
            chbInternalSources.Enabled = false;
            lblIntSourceCount.Enabled = false;
            nudIntSourceCount.Enabled = false;
            chbSourceControl.Enabled = false;
            chbInternalSources.Checked = false;
        }

        /// <summary>
        /// For IP the amplifier maximum comes from AlbeNorInterface, and lowering Maximum also
        /// lowers a larger Value. "Other device" is hidden for IP, and a checked one is replaced by
        /// amplifier.
        /// </summary>
        private void rdbIP_CheckedChanged(object sender, EventArgs e)
        {
            if (this.rdbIP.Checked)
            {
                this.nudAmpCount.Maximum = AlbeNorInterface.InterfAudZoneCount;
            }
            if (this.rdbIP.Checked && this.rdbOtherDev.Checked)
            {
                this.rdbAmplifier.Checked = true;
            }
            this.rdbOtherDev.Visible = !this.rdbIP.Checked;
        }

        /// <summary>
        /// Checking IR unchecks IP in the same group, which runs rdbIP_CheckedChanged and shows
        /// "other device" again; this handler only restores the IR amplifier maximum.
        /// </summary>
        private void rdbIRforTDS14065_CheckedChanged(object sender, EventArgs e)
        {
            if (this.rdbIRforTDS14065.Checked)
            {
                this.nudAmpCount.Maximum = IR_Cookie_AV.InterfAudZoneCount;
            }
        }
    }
}
