/*
 * Shows and edits one amplifier device of a serial output: brand and type labels, up to eight
 * input comboboxes that choose which audio source feeds each input, one row per zone with a
 * checkbox per input linking that zone to it, and rows to rename sources and open their details.
 * The constructor wires the fixed designer controls into arrays, then initLayout builds the zone
 * rows (AddZonesPanel), the header labels above the checkbox columns, fills the comboboxes
 * (UpdateInputs/UpdateCmb) and adds the source rows (AddSourcesPanel), in that order, because the
 * later steps index the checkbox and label lists the earlier ones fill. User edits are written
 * into the zone and source objects taken from the parent form's DoipTable, and the parent is told
 * the data is unsaved. The shared mCodeEvent flag is set while code changes controls, so the
 * change handlers ignore those changes.
 */
using be.cyladex.irtable.irtable;
using be.cyladex.irtable.irtable.serialtype;
using be.cyladex.nbtbase.classes;
using be.cyladex.nbtbase.constants;
using be.cyladex.nbtbase.forms;
using be.cyladex.nbtfile.doip;
using be.cyladex.nbtfile.doip.Extensions;
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;

namespace be.cyladex.nbtbase.albenor
{
    public partial class ucAmpDevice : UserControl
    {
        /// <summary>
        /// True while code is filling or changing controls; every change handler returns at once
        /// when it is set, so only user edits reach the table.
        /// </summary>
        private bool mCodeEvent;

        /// <summary>
        /// Comboboxes and labels for the 8 inputs
        /// </summary>
        private ComboBox[] mInputCmbs = new ComboBox[8];
        /// <summary>
        /// Parallel to mInputCmbs: entry i is the label and combobox pair for input i (0..7).
        /// </summary>
        private Label[] mInputLbls = new Label[8];
        /// <summary>
        /// Checkbox grid filled by AddZonesPanel: the outer index is the zone row
        /// (0..mZoneCount-1), the inner index is the input number, so mCheckBoxen[z][i] links zone
        /// z to input i.
        /// </summary>
        private List<List<CheckBox>> mCheckBoxen = new List<List<CheckBox>>();
        /// <summary>
        /// One header label per input, placed above the checkbox columns; its position in the list
        /// equals the input index, and UpdateCmb and cmbSrc_SelectedIndexChanged rewrite its text.
        /// </summary>
        private List<Label> mCheckBoxLabels = new List<Label>();
        
        /// <summary>
        /// mOutput.mDevices[mIndex] is the device this control shows; nearly every method goes
        /// through it.
        /// </summary>
        private SerialOutput mOutput;
        /// <summary>
        /// Parent form, used for the DoipTable, the saved flag, source refresh and the record
        /// dialog's interface and port lists.
        /// </summary>
        private FrmALBENOR formAV_Soft;
        private ToolTip mTooltip;

        /// <summary>
        /// Index of the shown device in mOutput.mDevices; it must be a valid index, as the brand
        /// and type lookups below read it straight away.
        /// </summary>
        public int mIndex;
        /// <summary>
        /// Decides whether the search button appears for IP outputs and whether source details can
        /// be edited.
        /// </summary>
        private readonly bool mIsDedicatedDevice;

        /// <summary>
        /// sources is the list used to fill the eight input comboboxes through initLayout and
        /// UpdateInputs.
        /// </summary>
        public ucAmpDevice(SerialOutput output, TTSortedList<int, TTAudioSource> sources, FrmALBENOR parent, int index, bool isDedicatedDevice=false)
        {
            mOutput = output;
            mIsDedicatedDevice = isDedicatedDevice;
            mTooltip = new ToolTip();
            // Must run before any designer control is touched; the lines after it use btnSearch,
            // the labels and the comboboxes.
            InitializeComponent();
            formAV_Soft = parent;
            btnSearch.Visible = false;

            // check if the output is IP device and if so let the user be able to search for sources and zones
            Type outputType = mOutput.GetType();
            // Compares the exact runtime type, so only an output whose type is IPOutput itself
            // enables the search button; both branches set mIndex the same way.
            if(outputType == typeof(IPOutput))
            {
                mIndex = index;
                if(isDedicatedDevice)
                {
                    btnSearch.Visible = true;
                }
            }
            else
            {
                // Below line makes the source / zone information readablle
                mIndex = index;
            }
            // Throws if mIndex is not a valid index into mDevices.
            lblBrandName.Text = mOutput.mDevices[mIndex].mBrand;
            lblTypeName.Text = mOutput.mDevices[mIndex].mType;

            // Assign the 8 comboboxes to set inputs
            mInputCmbs[0] = cmbInput1;
            mInputCmbs[1] = cmbInput2;
            mInputCmbs[2] = cmbInput3;
            mInputCmbs[3] = cmbInput4;
            mInputCmbs[4] = cmbInput5;
            mInputCmbs[5] = cmbInput6;
            mInputCmbs[6] = cmbInput7;
            mInputCmbs[7] = cmbInput8;

            // Assign the 8 labels to display the input name (Input 1 -> *input name*)
            mInputLbls[0] = lblInput1;
            mInputLbls[1] = lblInput2;
            mInputLbls[2] = lblInput3;
            mInputLbls[3] = lblInput4;
            mInputLbls[4] = lblInput5;
            mInputLbls[5] = lblInput6;
            mInputLbls[6] = lblInput7;
            mInputLbls[7] = lblInput8;

            // Set up the 8 comboboxes to set inputs
            for (int i = 0; i < 8; i++)
            {
                // The Tag holds the input index 0..7; cmbSrc_SelectedIndexChanged reads it back to
                // know which column of checkboxes and labels to update.
                mInputCmbs[i].Tag = i;
                mInputCmbs[i].DropDownStyle = ComboBoxStyle.DropDownList;
                // Attached before initLayout fills the items; UpdateCmb sets mCodeEvent first, so
                // the fill does not run this handler.
                mInputCmbs[i].SelectedIndexChanged += new EventHandler(cmbSrc_SelectedIndexChanged);
                mTooltip.SetToolTip(mInputCmbs[i], "Select the SOURCE connected to this INPUT");
            }

            initLayout(sources);
            mCodeEvent = false;         // Controls are set up, handle user changes again
        }

        /// <summary>
        /// Can be called again: it first empties the dynamic checkbox and label lists and the zone
        /// and source panels before rebuilding them.
        /// </summary>
        public void initLayout(TTSortedList<int, TTAudioSource> sources)
        {
            mCheckBoxen.Clear();
            flpZones.Controls.Clear();
            flpSources.Controls.Clear();
            mCheckBoxLabels.Clear();

            // Looks the type up by brand name, then by type name, in SerialLibrary; a missing key
            // throws, and the cast requires an amplifier type.
            SerialTypeAmplifier audioType = (SerialTypeAmplifier)SerialLibrary.mSerialBrands[mOutput.mDevices[mIndex].mBrand].mTypes[mOutput.mDevices[mIndex].mType];
            // Must be at most 8, because the loops below index the eight-slot mInputCmbs and
            // mInputLbls arrays with values below inputsCount.
            int inputsCount = audioType.GetInputs().Count;  

            // Get the informatio for zone, audio source to devicelist
            TTDeviceList<int, TTAudioZone> zones = formAV_Soft.DoipTableManager.DoipTable.GetFunctionList<TTAudioZone>(Functions.AUDZONE).CreateGenericTTDeviceList<TTAudioZone>();
            TTDeviceList<int, TTAudioSource> audioSources = formAV_Soft.DoipTableManager.DoipTable.GetFunctionList<TTAudioSource>(Functions.AUDSOURCE).CreateGenericTTDeviceList<TTAudioSource>();

            // Types flagged mCyladex cannot be edited, so the edit button is disabled for them.
            if(audioType.mCyladex)
            {
                btnEdit.Enabled = false;
            }

            // Declared outside the loops so the second loop carries on from where the first one
            // stopped.
            int i = 0;              // Fist counter to iterate trough the different inputs 

            // Check if you 8 or less inputs to display
            for (i = 0; i < inputsCount; i++)
            {
                // Get the names and display them on the window
                if (audioType.GetInputs().Values[i].Item1.Equals(""))
                {
                    mInputLbls[i].Text = (i + 1) + ":";
                }
                else
                {
                    mInputLbls[i].Text = audioType.GetInputs().Values[i].Item1 + ":";
                }
                // Check if the input you want to display is available (Booleon attribute), If not visible = false
                if (!audioType.GetInputs().Values[i].Item2)
                {
                    mInputCmbs[i].Visible = false;
                    mInputLbls[i].Visible = false;
                }
                else
                {
                    mInputCmbs[i].Visible = true;
                    mInputLbls[i].Visible = true;
                }
            }
            // Hides the slots the type does not define, e.g. with inputsCount 5 slots 5, 6 and 7
            // are hidden.
            for (; i < 8; i++)              // For inputs that are not defined à preset making them visible = false
            {
                mInputCmbs[i].Visible = false;
                mInputLbls[i].Visible = false;
            }

            // Add the panel for the zones and the audiosources
            Panel CheckBoxPanel = new Panel();
            // This first panel in flpZones holds only the header labels, placed by coordinates
            // above the checkbox columns of the zone rows added next.
            CheckBoxPanel.AutoSize = true;
            CheckBoxPanel.AutoSizeMode = AutoSizeMode.GrowAndShrink;
            CheckBoxPanel.Dock = DockStyle.Fill;
            flpZones.Controls.Add(CheckBoxPanel);

            // Has to run before the loop below, which reads sizes and positions from
            // mCheckBoxen[0].
            AddZonesPanel(audioType);

            // create panel for zone -> source interconnections.
            for (i = 0; i < inputsCount; i++)
            {
                Label lblInput = new Label();
                lblInput.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
                // Caps the label width at the width of a checkbox in the first zone row, so at
                // least one zone and one input must exist.
                lblInput.MaximumSize = new Size(mCheckBoxen[0][0].Width,100);
                // The header text comes from the device's first zone only.
                TTAudioZone zone = zones[mOutput.mDevices[mIndex].mZones[0]];
                int nrOnDev = zone.mInputs[i].Nr;
                int central = zone.mInputs[i].CentralNr;

                // Display correct input name for displays
                if (nrOnDev != 0)
                {
                    // The source is looked up by the key built from the input's central number and
                    // its number on the device; a zero Nr means no source, so the label stays
                    // empty.
                    int lookup = TTAudioSource.GenerateLookUpKey((byte)central, nrOnDev);
                    lblInput.Text = audioSources[lookup].Name;
                }               
                else
                {
                    lblInput.Text = "";
                }

                // Centres the label over its checkbox column, e.g. a checkbox at Left 40 and Width
                // 20 with a label 60 wide gives 40 + 10 - 30 = 20.
                int x = mCheckBoxen[0][i].Left + mCheckBoxen[0][i].Width / 2 - lblInput.Width / 2;
                //If preset the inputs to be disabled and inputs count is used
                //Here we check if we need to (dis)enable the inputs 
                if (!audioType.GetInputs().Values[i].Item2)
                {
                    mCheckBoxen[0][i].Visible = false;
                    lblInput.Visible = false;
                }

                lblInput.Location = new Point(x, 3);
                CheckBoxPanel.Controls.Add(lblInput);
                // Added in input order, so list index i is the header label of input i.
                mCheckBoxLabels.Add(lblInput);
            }

            // Runs after the header labels exist so UpdateCmb can overwrite their text; it also
            // clears mCodeEvent, which AddZonesPanel left set.
            UpdateInputs(sources);
            
            // Hide the inputs when the amplifier controls its own sources
            if (audioType.AmplifierControlsSources)
            {
                grbInputs.Visible = false;
            }

            AddSourcesPanel(audioType);

            // Update the initial grooup box
            MinimumSize = PreferredSize;
            Refresh();
        }


        // Adding the zone information to the user control
        private void AddZonesPanel(SerialTypeAmplifier audioType)
        {
            // Reads from the same resource set as the designer code, here only for the rooms
            // button text.
            var resourcesPanel = new System.Resources.ResourceManager(typeof(ucAmpDevice));

            int inputsCount = audioType.GetInputs().Count;
            TTDeviceList<int, TTAudioZone> zones = formAV_Soft.DoipTableManager.DoipTable.GetFunctionList<TTAudioZone>(Functions.AUDZONE).CreateGenericTTDeviceList<TTAudioZone>();
            TTDeviceList<int, TTAudioSource> audioSources = formAV_Soft.DoipTableManager.DoipTable.GetFunctionList<TTAudioSource>(Functions.AUDSOURCE).CreateGenericTTDeviceList<TTAudioSource>();

            // For each zone create a row with its name and the input checkboxes
                for (int i = 0; i < audioType.mZoneCount; i++)
                {
                    // Adds the row's list before the checkboxes so mCheckBoxen[i] matches zone row
                    // i.
                    mCheckBoxen.Add(new List<CheckBox>());

                    FlowLayoutPanel CheckBoxPanel = new FlowLayoutPanel();
                    CheckBoxPanel.FlowDirection = FlowDirection.LeftToRight;
                    CheckBoxPanel.AutoSize = true;
                    CheckBoxPanel.AutoSizeMode = AutoSizeMode.GrowAndShrink;
                    CheckBoxPanel.Dock = DockStyle.Fill;

                    // Display the correct zone name to the user
                    Label lblZoneName = new Label();
                    string zoneName = "Zone display name";
                    // The number is added only when the device has more than one zone, e.g. two
                    // zones give "Zone display name 1:" and "Zone display name 2:".
                    if (mOutput.mDevices[mIndex].mZones.Count > 1)
                    {
                        zoneName += " " + (i + 1) + ":";
                    }
                    else
                    {
                        zoneName += ":";
                    }
                    lblZoneName.Text = zoneName;
                    lblZoneName.Margin = new Padding(19, 8, 3, 0);
                    CheckBoxPanel.Controls.Add(lblZoneName);

                    // Show the name of the zone
                    TextBox tZoneName = new TextBox();
                    // The text is set before the handler is attached, so filling the box does not
                    // rename the zone; the Tag is the zone row index used by
                    // tZoneName_TextChanged.
                    tZoneName.Text = zones[mOutput.mDevices[mIndex].mZones[i]].Name;
                    tZoneName.Size = new Size(150, 20);
                    tZoneName.Tag = i;
                    tZoneName.TextChanged += new EventHandler(tZoneName_TextChanged);
                    mTooltip.SetToolTip(tZoneName, "Enter a name for this AUDIO ZONE");
                    CheckBoxPanel.Controls.Add(tZoneName);

                    // Keeps chbS_CheckedChanged from running while Checked is set below; this
                    // method does not clear it again, UpdateCmb does later in initLayout.
                    mCodeEvent = true;

                    for (int j = 0; j < inputsCount; j++)
                    {
                        CheckBox zoneSource = new CheckBox();
                        zoneSource.Tag = new int[2] { i, j };               //Array with zone indicator and input within a certain amplifier
                        zoneSource.TextAlign = ContentAlignment.MiddleCenter;
                        zoneSource.CheckAlign = ContentAlignment.MiddleCenter;
                        zoneSource.CheckedChanged += new EventHandler(chbS_CheckedChanged);

                        // Clear the input of the zone when its source is no longer known
                        int key = TTAudioSource.GenerateLookUpKey((byte)zones[mOutput.mDevices[mIndex].mZones[i]].mInputs[j].CentralNr, zones[mOutput.mDevices[mIndex].mZones[i]].mInputs[j].Nr);
                        if (zones[mOutput.mDevices[mIndex].mZones[i]].mInputs[j].Available && !audioSources.ContainsKey(key))
                        {
                            zones[mOutput.mDevices[mIndex].mZones[i]].mInputs[j].Nr = 0;
                            zones[mOutput.mDevices[mIndex].mZones[i]].mInputs[j].CentralNr = -1;
                            zones[mOutput.mDevices[mIndex].mZones[i]].mInputs[j].Available = false;     // Sor in order to save the correct information and not have any errors
                        }

                        // Nr 0 means no source is assigned: the input is forced unavailable and
                        // its checkbox cannot be ticked.
                        if (zones[mOutput.mDevices[mIndex].mZones[i]].mInputs[j].Nr == 0)
                        {
                            zones[mOutput.mDevices[mIndex].mZones[i]].mInputs[j].Available = false;
                            zoneSource.Enabled = false;
                        }

                        // A ticked checkbox mirrors an available input.
                        if (zones[mOutput.mDevices[mIndex].mZones[i]].mInputs[j].Available)
                        {
                            zoneSource.Checked = true;
                        }

                        CheckBoxPanel.Controls.Add(zoneSource);
                        // Position j in the row list equals the input index, matching the Tag.
                        mCheckBoxen[i].Add(zoneSource);

                    }

                    // Button to assign the zone to a room
                    Button btnRooms = new Button ();
                    btnRooms.Text = resourcesPanel.GetString("btnRooms.Text");
                    btnRooms.Size = new Size(100, 25);
                    // The zone object itself is stored so btnRooms_Click can reach its room.
                    btnRooms.Tag = zones[mOutput.mDevices[mIndex].mZones[i]];
                    btnRooms.Click += new EventHandler(btnRooms_Click);
                    CheckBoxPanel.Controls.Add(btnRooms);

                    // Sizes the row to its content before it is added to flpZones.
                    CheckBoxPanel.Size = CheckBoxPanel.PreferredSize;

                    flpZones.Controls.Add(CheckBoxPanel);
                }
            }

        // Option to assign the zone to a room

        private void btnRooms_Click(object sender, EventArgs e)
        {
            // The Tag holds the zone from AddZonesPanel; it is passed on as a
            // TTMultiRoomScreenDevice.
            TTMultiRoomScreenDevice roomOfZone = (TTAudioZone)((Button)sender).Tag;
            FormSelectRoom formRoom = new FormSelectRoom(roomOfZone.Room, formAV_Soft.DoipTableManager.DoipTable.Rooms);
            // The dialog result is not checked here and the saved flag is not changed by this
            // handler.
            formRoom.ShowDialog();
        }


        //For the sources to show and be able to change the source names and open their details

        private void AddSourcesPanel(SerialTypeAmplifier audioType)
        {
            TTDeviceList<int, TTAudioSource> audioSources = formAV_Soft.DoipTableManager.DoipTable.GetFunctionList<TTAudioSource>(Functions.AUDSOURCE).CreateGenericTTDeviceList<TTAudioSource>();

            // With no sources the group is hidden and the loop below adds nothing.
            if (mOutput.mDevices[mIndex].mSources.Count == 0)
            {
                grbSources.Visible = false;
            }

            // Loop trough the different sources to show them on the IP Gui
            for (int i = 0; i < audioType.mInternalSourceCount && i < mOutput.mDevices[mIndex].mSources.Count; i++)
            {
                // Together with the inner test, a row is added only when the type defines input
                // number i + 1 and marks it available, e.g. source index 2 needs input key 3.
                if (!audioType.AmplifierControlsSources || audioType.GetInputs().ContainsKey(i + 1))
                {
                    if (audioType.GetInputs().ContainsKey(i + 1) && audioType.GetInputs()[i + 1].Item2)
                    {
                        // The device's i-th source key picks the source; a key missing from the
                        // table throws.
                        TTAudioSource source = audioSources[mOutput.mDevices[mIndex].mSources[i]];

                        // Label for sources
                        Panel lblPanel = new Panel();
                        lblPanel.AutoSize = true;
                        lblPanel.AutoSizeMode = AutoSizeMode.GrowAndShrink;
                        lblPanel.Dock = DockStyle.Fill;

                        Label lblSourceNo = new Label();
                        string sourceName = "Source display name";
                        // Numbered only when the device has more than one source, like the zone
                        // labels.
                        if (mOutput.mDevices[mIndex].mSources.Count > 1)
                        {
                            sourceName += " " + (i + 1) + ":";
                        }
                        else
                        {
                            sourceName += ":";
                        }
                        lblSourceNo.Text = sourceName;
                        lblSourceNo.Location = new Point(19, 6);
                        lblPanel.Controls.Add(lblSourceNo);

                        // Name of the source
                        TextBox tSourceName = new TextBox();
                        tSourceName.Text = source.Name;
                        tSourceName.Location = new Point(120, 3);
                        tSourceName.Size = new Size(55, 20);
                        tSourceName.MaxLength = 20;                                                      //20 Charact length
                        // Set before the handler is attached, so the initial text does not fire
                        // it; the Tag is the index into mSources that tSourceName_TextChanged
                        // uses.
                        tSourceName.Tag = i;
                        tSourceName.TextChanged += new EventHandler(tSourceName_TextChanged);
                        mTooltip.SetToolTip(tSourceName, "Enter a name for this AUDIO SOURCE");
                        lblPanel.Controls.Add(tSourceName);

                        // Details of the source
                        Button btnDetails = new Button();
                        btnDetails.Text = "Details";
                        btnDetails.Location = new Point(180, 1);
                        btnDetails.Size = new Size(75, 24);
                        btnDetails.UseVisualStyleBackColor = true;
                        // Stores the same source object as the row, which btnDetails_Click passes
                        // to the dialog.
                        btnDetails.Tag = audioSources[mOutput.mDevices[mIndex].mSources[i]];
                        btnDetails.Click += new EventHandler(btnDetails_Click);
                        lblPanel.Controls.Add(btnDetails);

                        flpSources.Controls.Add(lblPanel);
                    }
                }
            }
        }

        // Method for all the details of the audio sources
        private void btnDetails_Click(object sender, EventArgs e)
        {
            // Source details are editable only on a dedicated device and only for sources whose
            // type is not Cyladex.
            FormAudioSource frmSource = new FormAudioSource((TTAudioSource)((Button)sender).Tag, (mIsDedicatedDevice) 
                && ((TTAudioSource)((Button)sender).Tag).AudioSourceType != TTAudioSource.TTAudioSourceType.Cyladex);

            // Modal; the parent is marked unsaved only when the dialog reports a change.
            frmSource.ShowDialog();
            if (frmSource.DataChanged)
            {
                formAV_Soft.SetSaved(false);
            }
        }

        private void ucAmpDevice_MouseWheel(object sender, MouseEventArgs e)
        {
        }

        /// <summary>
        /// Updates the datasource for the sources combobox, attempts to retain selection
        /// </summary>
        /// <param name="sources"></param>
        internal void UpdateInputs(TTSortedList<int, TTAudioSource> sources)
        {
            // All eight comboboxes are filled, hidden ones included; each call reads
            // mInputs[inputNr] of the device's first zone, so that zone needs eight input entries.
            UpdateCmb(cmbInput1, sources, 0);
            UpdateCmb(cmbInput2, sources, 1);
            UpdateCmb(cmbInput3, sources, 2);
            UpdateCmb(cmbInput4, sources, 3);
            UpdateCmb(cmbInput5, sources, 4);
            UpdateCmb(cmbInput6, sources, 5);
            UpdateCmb(cmbInput7, sources, 6);
            UpdateCmb(cmbInput8, sources, 7);
        }

        private void UpdateCmb(ComboBox cmbSrc, TTSortedList<int, TTAudioSource> sources, int inputNr)
        {
            // Set before the items change, so clearing and selecting do not run
            // cmbSrc_SelectedIndexChanged; each exit path clears it again.
            mCodeEvent = true;
            cmbSrc.Items.Clear();
            // Entry 0 is the "NONE" choice with key 0; key 0 means no source everywhere in this
            // control.
            cmbSrc.Items.Add(new CmbObject(0, "NONE"));
            int selectedIndex = 0;

            // Get the zones and the input currently assigned
            TTDeviceList<int, TTAudioZone> zones = formAV_Soft.DoipTableManager.DoipTable.GetFunctionList<TTAudioZone>(Functions.AUDZONE).CreateGenericTTDeviceList<TTAudioZone>();
            // The current selection is taken from the device's first zone only.
            TTAudZoneInput assignedInput = zones[mOutput.mDevices[mIndex].mZones[0]].mInputs[inputNr];
            for (int i = 0; i < sources.Count; i++)
            {
                TTAudioSource source = sources.Values[i];
                /// Add internal sources only if they are reserved for this amplifier
                if (source.mInternal || source.mControlled)
                {
                    if (mOutput.mDevices[mIndex].mSources.Contains(sources.Keys[i]) && source.mNrOnDev - 1 == inputNr)
                    {
                        // The combobox then holds just that source, with no "NONE" choice.
                        cmbSrc.Items.Clear();
                        cmbSrc.Items.Add(new CmbObject(sources.Keys[i], sources.Values[i].ToString()));
                        if (inputNr < mCheckBoxLabels.Count)
                        {
                            mCheckBoxLabels[inputNr].Text = sources.Values[i].ToString();
                        }
                        cmbSrc.SelectedIndex = 0;
                        mCodeEvent = false;
                        // Returns early, so the reset block below never clears an input bound to a
                        // reserved source.
                        return;
                    }
                }
                else
                {
                    // Every other source is offered; the one whose central and load match the
                    // first zone's CentralNr and Nr becomes the selection.
                    cmbSrc.Items.Add(new CmbObject(sources.Keys[i], sources.Values[i].ToString()));
                    if (source.Centrale == assignedInput.CentralNr && source.Load == assignedInput.Nr)
                    {
                        // "NONE" occupies index 0, so a match always gives an index of 1 or more.
                        selectedIndex = cmbSrc.Items.Count - 1;
                        cmbSrc.SelectedIndex = selectedIndex;
                        if (inputNr < mCheckBoxLabels.Count)
                        {
                            if (((CmbObject)cmbSrc.Items[selectedIndex]).Index == 0)
                            {
                                mCheckBoxLabels[inputNr].Text = "";
                            }
                            else
                            {
                                mCheckBoxLabels[inputNr].Text = ((CmbObject)cmbSrc.Items[selectedIndex]).ToString();
                            }
                        }
                    }
                }
            }

            //Reset inputs not known anymore
            if (selectedIndex == 0)
            {
                cmbSrc.SelectedIndex = 0;
                for (int k = 0; k < mOutput.mDevices[mIndex].mZones.Count; k++)
                {
                    TTAudioZone zone = zones[mOutput.mDevices[mIndex].mZones[k]];
                    zone.mInputs[inputNr].Nr = 0;
                    zone.mInputs[inputNr].CentralNr = -1;
                    zone.mInputs[inputNr].Available = false;

                    // Skips zone rows that have no checkbox for this input, e.g. a type with 4
                    // inputs while UpdateInputs visits inputNr up to 7.
                    if (mCheckBoxen[k].Count - 1 >= inputNr)           //This block was added as issue were appearing on some ampliflier with a certain version (v2.0.0?). 
                    {
                        mCheckBoxen[k][inputNr].Enabled = false;
                        mCheckBoxen[k][inputNr].Checked = false;
                    }
                }
                if (inputNr < mCheckBoxLabels.Count)
                {
                    mCheckBoxLabels[inputNr].Text = "";
                }
            }
            mCodeEvent = false;
        }

        private void cmbSrc_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Ignores changes made by code.
            if (mCodeEvent)
            {
                return;
            }
            TTDeviceList<int, TTAudioZone> zones = formAV_Soft.DoipTableManager.DoipTable.GetFunctionList<TTAudioZone>(Functions.AUDZONE).CreateGenericTTDeviceList<TTAudioZone>();
            TTDeviceList<int, TTAudioSource> sources = formAV_Soft.DoipTableManager.DoipTable.GetFunctionList<TTAudioSource>(Functions.AUDSOURCE).CreateGenericTTDeviceList<TTAudioSource>();
            
            // Setting Checked below would otherwise run chbS_CheckedChanged for each zone.
            mCodeEvent = true;
            ComboBox cmbSrc = (ComboBox)sender;
            // The input index set in the constructor.
            int inputIndex = (int)cmbSrc.Tag;

            // Needs a header label for this input, i.e. inputIndex below the number of inputs
            // initLayout built.
            mCheckBoxLabels[inputIndex].Text = ((CmbObject)cmbSrc.SelectedItem).ToString();

            for (int i = 0; i < mOutput.mDevices[mIndex].mZones.Count; i++)
            {
                TTAudioZone zone = zones[mOutput.mDevices[mIndex].mZones[i]];
                // The chosen source key, 0 for "NONE".
                int key = ((CmbObject)cmbSrc.SelectedItem).Index;

                // Available changes only on a transition: empty to a source turns it on, a source
                // to "NONE" turns it off; switching between two sources keeps the user's current
                // tick.
                if (zone.mInputs[inputIndex].Nr == 0 && key != 0)
                {
                    zone.mInputs[inputIndex].Available = true;
                }
                else if (zone.mInputs[inputIndex].Nr != 0 && key == 0)
                {
                    zone.mInputs[inputIndex].Available = false;
                }

                mCheckBoxen[i][inputIndex].Checked = zone.mInputs[inputIndex].Available;      // Show the connections with the checkboxes
                if (key == 0)
                {
                    mCheckBoxen[i][inputIndex].Enabled = false;        // disable empty inputs
                }
                else
                {
                    mCheckBoxen[i][inputIndex].Enabled = true;         // Enable inputs that are possible to assign to the sources
                }

                /// And save to table...
                if (sources.ContainsKey(key))
                {
                    TTAudioSource source = sources[key];

                    zone.mInputs[inputIndex].Nr = source.Load;                          // The load is the cyladex physcial input on the actuator (1-8)
                    // CentralNr takes the source's central, so the input can be found again by its source.
                    zone.mInputs[inputIndex].CentralNr = source.Centrale;               // Central is the address bit of the Serial Device

                    formAV_Soft.SetSaved(false);
                }
                else if (key == 0)
                {
                    zone.mInputs[inputIndex].Nr = 0;
                    zone.mInputs[inputIndex].CentralNr = -1;

                    formAV_Soft.SetSaved(false);
                }
            }
            mCodeEvent = false;
        }

        // Zone name change event manager

        private void tZoneName_TextChanged(object sender, EventArgs e)
        {
            // Ignores changes made by code.
            if (mCodeEvent)
            {
                return;
            }

            TTDeviceList<int, TTAudioZone> zones = formAV_Soft.DoipTableManager.DoipTable.GetFunctionList<TTAudioZone>(Functions.AUDZONE).CreateGenericTTDeviceList<TTAudioZone>();

                TextBox textBox = (TextBox)sender;
                int zoneIndex = (int)textBox.Tag;
                // Blank or whitespace-only text is ignored, so the zone keeps its last name; any
                // other text is stored untrimmed.
                if (!textBox.Text.Trim().Equals(""))
                {
                    // The Tag is the zone row index, mapped to the zone key through mZones.
                    zones[mOutput.mDevices[mIndex].mZones[zoneIndex]].Name = textBox.Text;
                    formAV_Soft.SetSaved(false);
                }
        }

        // Source name change even manager

        private void tSourceName_TextChanged(object sender, EventArgs e)
        {
            // Ignores changes made by code.
            if (mCodeEvent)
            {
                return;
            }

            TTDeviceList<int, TTAudioSource> sources = formAV_Soft.DoipTableManager.DoipTable.GetFunctionList<TTAudioSource>(Functions.AUDSOURCE).CreateGenericTTDeviceList<TTAudioSource>();

                TextBox textBox = (TextBox)sender;
                int sourceIndex = (int)textBox.Tag;
                // Blank text is ignored, as for zone names.
                if (!textBox.Text.Trim().Equals(""))
                {
                    sources[mOutput.mDevices[mIndex].mSources[sourceIndex]].Name = textBox.Text;
                    // Here the parent's UpdateSources is called instead of SetSaved.
                    formAV_Soft.UpdateSources();
                }
        }

        // Zone to source binding check event manager

        private void chbS_CheckedChanged(object sender, EventArgs e)
        {
            // Ignores ticks set by code in AddZonesPanel, UpdateCmb and
            // cmbSrc_SelectedIndexChanged.
            if (mCodeEvent)
            {
                return;
            }

            TTDeviceList<int, TTAudioZone> zones = formAV_Soft.DoipTableManager.DoipTable.GetFunctionList<TTAudioZone>(Functions.AUDZONE).CreateGenericTTDeviceList<TTAudioZone>();

            CheckBox chbZone = (CheckBox)sender;
                // The Tag holds [zone row, input index] from AddZonesPanel.
                int[] location = (int[])chbZone.Tag;

                // The tick alone decides whether the zone uses that input.
                zones[mOutput.mDevices[mIndex].mZones[location[0]]].mInputs[location[1]].Available = chbZone.Checked;
                formAV_Soft.SetSaved(false);
        }


        // Edit the serial type of this amplifier

        private void btnEdit_Click(object sender, EventArgs e)
        {
            // Looks up the brand and current type by the device's names; a missing key throws.
            SerialBrand brand = SerialLibrary.mSerialBrands[mOutput.mDevices[mIndex].mBrand];
            SerialTypeAmplifier oldType = (SerialTypeAmplifier)brand.mTypes[mOutput.mDevices[mIndex].mType];
            // The record dialog starts from the current type and gets the parent's selected
            // interface and port list.
            FrmRecord frm = new FrmRecord(oldType, brand, false, mOutput, formAV_Soft.GetSelectedInterface(), formAV_Soft.GetTdsPortList());
            // Lets the dialog ask the parent to save the IR database or refresh its outputs while
            // it is open.
            frm.SaveIRDBNeeded += frmr_SaveIRDBNeeded;
            frm.RefreshOutputsNeeded += frmr_RefreshOutputsNeeded;

            // The type in the brand library is replaced only when the dialog ends with OK.
            if (frm.ShowDialog() == DialogResult.OK)
            {
                brand.mTypes[mOutput.mDevices[mIndex].mType] = frm.GetResult();
                SerialTypeAmplifier newType = (SerialTypeAmplifier)brand.mTypes[mOutput.mDevices[mIndex].mType];

                //Change the input name even if the type already exists
                for (int i = 0; i < newType.GetInputs().Count; i++)
                {
                    if (newType.GetInputs().Values[i].Item1.Equals(""))
                    {
                        mInputLbls[i].Text = (i + 1) + ":";
                    }
                    else
                    {
                        mInputLbls[i].Text = newType.GetInputs().Values[i].Item1 + ":";
                    }
                }
            }
            // Disposed here because a dialog shown with ShowDialog is not disposed when it closes.
            frm.Dispose();
        }

        /// <summary>
        /// Forwards the dialog's request to the parent.
        /// </summary>
        private void frmr_RefreshOutputsNeeded(object sender, EventArgs e)
        {
            formAV_Soft.RefreshOutputs(true);
        }

        /// <summary>
        /// Forwards the dialog's request to the parent.
        /// </summary>
        private void frmr_SaveIRDBNeeded(object sender, EventArgs e)
        {
            formAV_Soft.SaveIRDB();
        }

        /// <summary>
        /// Raised when btnSearch is clicked; the host decides what the search does.
        /// </summary>
        public event EventHandler SearchBtnClicked;

        /// <summary>
        /// Gives the host access to the button, which is visible only for a dedicated IP device.
        /// </summary>
        public Button SearchButton
        {
            get
            {
                return btnSearch;
            }
        }

        private void btnSearch_Click(object sender, EventArgs e)
        {
            // Nothing happens when no handler is attached.
            if(SearchBtnClicked != null)
            {
                SearchBtnClicked(this, new EventArgs());
            }
        }
    }
}
