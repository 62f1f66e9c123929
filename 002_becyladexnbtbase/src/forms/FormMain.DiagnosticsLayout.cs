/*
 * Builds the diagnostics area of the main form in code: a horizontal split container fills
 * pnlDiagnostics, and its lower panel holds a vertical split with a fixed 140-pixel button column
 * on the left and a content area on the right. DrawMainLayout has to run first, because the other
 * drawing methods add controls into spcDiagnosticsV and dock the margin panels it creates.
 * DrawSearchInterfacesPanel builds the interface search view: a criteria group box over an
 * eight-column read-only grid. FillAutobusses then fills the bus combo box from the flags in
 * dTabel and adds it to that group box. DrawMenuButtons fills the left column with category
 * buttons. DrawMonitorPanel adds the log view, optionally wrapped in a frame that sends raw
 * interface messages through the active central unit's connection, tagged with a fresh correlation
 * id.
 */
using System;
using System.Collections.Concurrent;
using System.Reactive.Subjects;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Text;
using System.Threading;
using System.Windows.Forms;
using System.Resources;
using System.Reactive.Disposables;

using be.cyladex.nbtbase.Classes;
using be.cyladex.nbtbase.classes;
using be.cyladex.nbtbase.forms.diagnostics;
using be.cyladex.nbtbase.diagnostics;
using be.cyladex.nbtbase.diagnostics.Views;
using be.cyladex.nbtbase.WorkspaceContext;
using be.cyladex.nbtbase.doip;
using g3ProtoEndpoints = be.cyladex.g3.proto.endpoints;

namespace be.cyladex.nbtbase.forms
{
    public partial class FormMain: Form
    {
        #region New diagnostics
        private void DrawMainLayout()
        {
            // Whatever the panel held before is removed, so a repeated call rebuilds the layout
            // from an empty panel.
            pnlDiagnostics.Controls.Clear();

            spcDiagnosticsH = new SplitContainer();
            spcDiagnosticsH.Orientation = Orientation.Horizontal;
            // With Panel1 collapsed, the horizontal split shows only Panel2, which hosts the whole
            // vertical split below.
            spcDiagnosticsH.Panel1Collapsed = true;
            spcDiagnosticsH.Dock = DockStyle.Fill;
            pnlDiagnostics.Controls.Add(spcDiagnosticsH);

            spcDiagnosticsV = new SplitContainer();
            // The vertical split stays hidden while its sizes and scroll settings are applied and
            // is shown again at the end of this block.
            spcDiagnosticsV.Visible = false;
            spcDiagnosticsV.Orientation = Orientation.Vertical;
            spcDiagnosticsV.Dock = DockStyle.Fill;
            spcDiagnosticsH.Panel2.Controls.Add(spcDiagnosticsV);

            // The left column is at least 140 pixels wide, matching the menu buttons (x 10, width
            // 130). FixedPanel keeps that width when the form resizes, and IsSplitterFixed stops
            // the user dragging it.
            spcDiagnosticsV.Panel1MinSize = 140;
            spcDiagnosticsV.Panel2MinSize = 1;
            spcDiagnosticsV.FixedPanel = FixedPanel.Panel1;
            spcDiagnosticsV.IsSplitterFixed = true;
            // Only vertical scrolling is used in the left column, because the menu buttons stack
            // down to y 365 and a short window would otherwise cut them off.
            spcDiagnosticsV.Panel1.VerticalScroll.Enabled = true;
            spcDiagnosticsV.Panel1.HorizontalScroll.Enabled = false;
            spcDiagnosticsV.Panel1.AutoScroll = true;
            spcDiagnosticsV.Panel2.AutoScroll = false;
            spcDiagnosticsV.Visible = true;

            spcDiagnosticsV.Panel2.BackColor = System.Drawing.SystemColors.ControlDark;
            spcDiagnosticsV.Panel1.BackColor = System.Drawing.SystemColors.Control;

            // The 10-pixel margin panels pnlLeft, pnlRight and pnlTopTop are only created here;
            // DrawSearchInterfacesPanel docks them inside pnlInterfaces.
            pnlLeft = new Panel();
            pnlLeft.BackColor = System.Drawing.SystemColors.Control;
            pnlLeft.Dock = DockStyle.Left;
            pnlLeft.MinimumSize = new Size(10, 10);
            pnlLeft.Width = 10;

            pnlRight = new Panel();
            pnlRight.Dock = DockStyle.Right;
            pnlRight.BackColor = System.Drawing.SystemColors.Control;
            pnlRight.MinimumSize = new Size(10, 10);
            pnlRight.Width = 10;

            pnlTopTop = new Panel();
            pnlTopTop.Dock = DockStyle.Top;
            pnlTopTop.BackColor = System.Drawing.SystemColors.Control;
            pnlTopTop.MinimumSize = new Size(10, 10);
            pnlTopTop.Height = 10;

            // The splitter position is set after the minimum sizes and docking so that 140 stays
            // within the allowed range.
            spcDiagnosticsV.SplitterDistance = 140;

            // pnlItems fills the right-hand content area and lays its children out left to right,
            // scrolling when they overflow.
            pnlItems = new FlowLayoutPanel();
            pnlItems.FlowDirection = FlowDirection.LeftToRight;
            pnlItems.Dock = DockStyle.Fill;
            spcDiagnosticsV.Panel2.Controls.Add(pnlItems);
            pnlItems.AutoScroll = true;
            pnlItems.Refresh();
        }
        #endregion

        #region Search bar
        /// <summary>
        /// Builds the bus list from dTabel.mBussen, whose first four flags mark buses 1 to 4. For
        /// example, with buses 1 and 3 flagged the items are: value 0 "AUTOBUS: 1, 3 DOIP", value 1
        /// "AUTOBUS 1", value 3 "AUTOBUS 3" and value 5 "AUTOBUS DOIP". Items are appended, so the
        /// method relies on the fresh cmbBussen from DrawSearchInterfacesPanel to start empty.
        /// </summary>
        private void FillAutobusses()
        {
            int i = 0;
            int iTel = 0;
            string sNaam = RsmText.GetString("AUTOBUS") + ": ";
            // When dTabel is null no bus is counted, so the DOIP-only branch below is taken.
            if (dTabel != null)
            {
                for (i = 0; i < 4; i++)
                {
                    if (dTabel.mBussen[i])
                    {
                        iTel++;
                        sNaam += (i + 1).ToString() + ", ";
                    }
                }
            }

            // With no flagged bus, the only choice offered is DOIP, with value 5.
            if (iTel == 0)
            {
                sNaam = RsmText.GetString("AUTOBUS") + ": DOIP";
                // pnlInterfaces and cmbBussen come from DrawSearchInterfacesPanel, which must have
                // run before this method.
                pnlInterfaces.Enabled = true;
                cmbBussen.Items.Add(new CmbObject(5, RsmText.GetString("AUTOBUS") + " DOIP"));
            }
            else
            {
                // The loop leaves "…: 1, 3, " behind. Trim drops the trailing space first, so the
                // trailing comma becomes the last character that Trim(',') then strips.
                sNaam = sNaam.Trim();
                sNaam = sNaam.Trim(new char[] { ',' });
                sNaam += " DOIP";
                pnlInterfaces.Enabled = true;
                cmbBussen.Items.Add(new CmbObject(0, sNaam));
                // Each flagged bus gets its own item whose value is the bus number 1 to 4. This
                // keeps them apart from 0 (the combined entry) and 5 (DOIP).
                for (i = 0; i < 4; i++)
                {
                    if (dTabel.mBussen[i])
                    {
                        cmbBussen.Items.Add(new CmbObject(i + 1, RsmText.GetString("AUTOBUS") + " " + (i + 1).ToString()));
                    }
                }
                cmbBussen.Items.Add(new CmbObject(5, RsmText.GetString("AUTOBUS") + " DOIP"));
            }
            // The first item is preselected: the combined entry when buses exist, otherwise the
            // lone DOIP entry.
            cmbBussen.SelectedIndex = 0;
            // The combo box is placed in the group box only here, after it has been filled.
            grbSearch.Controls.Add(cmbBussen);
        }
        private void DrawSearchInterfacesPanel()
        {
            //interfaces
            pnlInterfaces = new Panel();
            pnlInterfaces.BackColor = System.Drawing.SystemColors.Control;
            pnlInterfaces.Dock = DockStyle.Fill;
            spcDiagnosticsV.Panel2.Controls.Add(pnlInterfaces);
            pnlInterfaces.AutoScroll = true;
            // The interface search view starts hidden inside the right-hand content area.
            pnlInterfaces.Visible = false;

            //tt693.17
            // Creating search groupbox
            grbSearch = new GroupBox();            
            // Search controls are laid out in two columns, labels at x 5 and inputs at x 210, in
            // rows at y 12, 39 and 66.
            grbSearch.Text = RsmText.GetString("Search_criteria");
            grbSearch.Dock = DockStyle.Top;
            grbSearch.BackColor = System.Drawing.SystemColors.Control;

            lblBussen = new Label();
            lblBussen.Text = RsmText.GetString("AUTOBUS") + ":";
            lblBussen.Location = new System.Drawing.Point(5, 15);
            grbSearch.Controls.Add(lblBussen);

            // cmbBussen is created but not added to grbSearch here; FillAutobusses fills it and
            // adds it.
            cmbBussen = new ComboBox();
            cmbBussen.Width = 200;
            cmbBussen.DropDownStyle = ComboBoxStyle.DropDownList;
            cmbBussen.Location = new System.Drawing.Point(210, 12);

            lblInOuts = new Label();
            lblInOuts.Text = RsmText.GetString("In_OUT");
            lblInOuts.Location = new System.Drawing.Point(5, 42);
            grbSearch.Controls.Add(lblInOuts);

            cmbInOuts = new ComboBox();
            cmbInOuts.Width = 200;
            cmbInOuts.Location = new System.Drawing.Point(210, 39);
            cmbInOuts.DropDownStyle = ComboBoxStyle.DropDownList;
            // The item order fixes the indexes: 0 both, 1 input interfaces, 2 output interfaces.
            cmbInOuts.Items.Add(RsmText.GetString("Both"));
            cmbInOuts.Items.Add(RsmText.GetString("Input_Interfaces"));
            cmbInOuts.Items.Add(RsmText.GetString("Output_Interfaces"));
            cmbInOuts.SelectedIndex = 0;
            grbSearch.Controls.Add(cmbInOuts);

            // Search and Stop are radio buttons drawn as buttons in the same group box, so
            // checking one unchecks the other. Stop starts checked. Starting a search therefore
            // also raises BtnStopSearch_CheckedChanged for Stop losing its check.
            btnSearchInterfaces = new RadioButton();
            btnSearchInterfaces.Checked = false;
            btnSearchInterfaces.Appearance = System.Windows.Forms.Appearance.Button;
            btnSearchInterfaces.Text = RsmText.GetString("Search_Interfaces");
            btnSearchInterfaces.Location = new System.Drawing.Point(5, 66);
            btnSearchInterfaces.TextAlign = ContentAlignment.MiddleCenter;
            btnSearchInterfaces.Size = new System.Drawing.Size(200, 25);
            btnSearchInterfaces.CheckedChanged += btnSearchInterfaces_CheckChanged;
            grbSearch.Controls.Add(btnSearchInterfaces);
            // The group box keeps at least the height it has at this point.
            grbSearch.MinimumSize = new Size(10, grbSearch.Height);

            btnStopSearch = new RadioButton();
            btnStopSearch.Checked = true;
            btnStopSearch.Appearance = System.Windows.Forms.Appearance.Button;
            btnStopSearch.Text = RsmText.GetString("Stop_Search");
            btnStopSearch.TextAlign = ContentAlignment.MiddleCenter;
            btnStopSearch.Location = new System.Drawing.Point(210, 66);
            btnStopSearch.Size = new System.Drawing.Size(200, 25);
            btnStopSearch.CheckedChanged += BtnStopSearch_CheckedChanged;

            grbSearch.Controls.Add(btnStopSearch);

            // The bold label starts with a single space, and its minimum height is pinned to its
            // current height, so its docked row in pnlCenter keeps a fixed height.
            lblDiagnostics = new Label();
            lblDiagnostics.Font = new Font(lblDiagnostics.Font, FontStyle.Bold);
            lblDiagnostics.Dock = DockStyle.Top;
            lblDiagnostics.Text = " ";
            lblDiagnostics.MinimumSize = new Size(10, lblDiagnostics.Height);

            //center panel
            pnlCenter = new Panel();
            pnlCenter.Dock = DockStyle.Fill;

            pnlTop = new Panel();
            pnlTop.Dock = DockStyle.Top;
            pnlTop.MinimumSize = new Size(10, 10);
            pnlTop.Height = 10;

            pnlBottom = new Panel();
            pnlBottom.Dock = DockStyle.Bottom;            
            pnlBottom.MinimumSize = new Size(10, 10);
            pnlBottom.Height = 10;
            pnlBottom.BackColor = System.Drawing.SystemColors.Control;

            //tt670.01
            dtgDiagnostics = new DataGridView();
            dtgDiagnostics.Dock = DockStyle.Fill;
            // Columns are addressed by index 0 to 7 below. Only the name column (1) fills the
            // leftover width, 0 and 2 to 5 size to their content, and details (6) and memory (7)
            // have fixed centered widths. No column is sortable, so rows stay in the order they
            // are added.
            dtgDiagnostics.ColumnCount = 8;
            dtgDiagnostics.ScrollBars = ScrollBars.Vertical;

            dtgDiagnostics.Columns[0].SortMode = DataGridViewColumnSortMode.NotSortable;  //do not allow sorting!
            dtgDiagnostics.Columns[0].HeaderText = RsmText.GetString("DIAGNOSTICS_AUTOBUS_ADDRESS");
            dtgDiagnostics.Columns[0].AutoSizeMode = DataGridViewAutoSizeColumnMode.AllCells;

            dtgDiagnostics.Columns[1].SortMode = DataGridViewColumnSortMode.NotSortable;  //do not allow sorting!
            dtgDiagnostics.Columns[1].HeaderText = RsmText.GetString("DIAGNOSTICS_NAME");
            dtgDiagnostics.Columns[1].AutoSizeMode = DataGridViewAutoSizeColumnMode.Fill;
            dtgDiagnostics.Columns[1].FillWeight = 100;

            dtgDiagnostics.Columns[2].SortMode = DataGridViewColumnSortMode.NotSortable;  //do not allow sorting!
            dtgDiagnostics.Columns[2].HeaderText = RsmText.GetString("DIAGNOSTICS_STATUS");
            dtgDiagnostics.Columns[2].AutoSizeMode = DataGridViewAutoSizeColumnMode.AllCells;

            dtgDiagnostics.Columns[3].SortMode = DataGridViewColumnSortMode.NotSortable;  //do not allow sorting!
            dtgDiagnostics.Columns[3].HeaderText = RsmText.GetString("DIAGNOSTICS_INFO");
            dtgDiagnostics.Columns[3].AutoSizeMode = DataGridViewAutoSizeColumnMode.AllCells; 
            dtgDiagnostics.Columns[3].FillWeight = 75;

            dtgDiagnostics.Columns[4].SortMode = DataGridViewColumnSortMode.NotSortable;  //do not allow sorting!
            dtgDiagnostics.Columns[4].HeaderText = RsmText.GetString("DIAGNOSTICS_VERSION");
            dtgDiagnostics.Columns[4].AutoSizeMode = DataGridViewAutoSizeColumnMode.AllCells;
            dtgDiagnostics.Columns[4].MinimumWidth = 80; 

            dtgDiagnostics.Columns[5].SortMode = DataGridViewColumnSortMode.NotSortable;  //do not allow sorting!
            dtgDiagnostics.Columns[5].HeaderText = RsmText.GetString("DIAGNOSTICS_AUTOBUS_VOLTAGE");
            dtgDiagnostics.Columns[5].AutoSizeMode = DataGridViewAutoSizeColumnMode.AllCells;

            dtgDiagnostics.Columns[6].SortMode = DataGridViewColumnSortMode.NotSortable;  //do not allow sorting!
            dtgDiagnostics.Columns[6].HeaderText = RsmText.GetString("DIAGNOSTICS_DETAILS");
            dtgDiagnostics.Columns[6].AutoSizeMode = DataGridViewAutoSizeColumnMode.None;
            dtgDiagnostics.Columns[6].Width = 100;
            dtgDiagnostics.Columns[6].DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleCenter;  

            dtgDiagnostics.Columns[7].SortMode = DataGridViewColumnSortMode.NotSortable;  //do not allow sorting!
            dtgDiagnostics.Columns[7].HeaderText = RsmText.GetString("DIAGNOSTICS_MEMORY");
            dtgDiagnostics.Columns[7].AutoSizeMode = DataGridViewAutoSizeColumnMode.None;
            dtgDiagnostics.Columns[7].Width = 80;
            dtgDiagnostics.Columns[7].DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleCenter;

            // Header height is fixed. The grid is read-only, shows no row headers, and selects one
            // full row at a time. Cell clicks go to dtgDiagnostics_CellClick.
            dtgDiagnostics.ColumnHeadersHeightSizeMode = DataGridViewColumnHeadersHeightSizeMode.DisableResizing;
            dtgDiagnostics.ColumnHeadersVisible = true;
            dtgDiagnostics.RowHeadersVisible = false;

            dtgDiagnostics.AllowUserToAddRows = false;
            dtgDiagnostics.AllowUserToDeleteRows = false;
            dtgDiagnostics.AllowUserToResizeColumns = true;
            dtgDiagnostics.AllowUserToResizeRows = false;
            dtgDiagnostics.ColumnHeadersBorderStyle = DataGridViewHeaderBorderStyle.Single;
            dtgDiagnostics.MultiSelect = false;
            dtgDiagnostics.Name = "dtgDiagnostics";
            dtgDiagnostics.ReadOnly = true;
            dtgDiagnostics.CellClick += dtgDiagnostics_CellClick;
            dtgDiagnostics.RowTemplate.Height = 22;
            dtgDiagnostics.RowTemplate.ReadOnly = true;
            dtgDiagnostics.SelectionMode = DataGridViewSelectionMode.FullRowSelect;

            // WinForms docks the last-added control first. In pnlCenter the layout from top down
            // is therefore pnlTop, lblDiagnostics, the grid taking the remaining space, then
            // pnlBottom.
            pnlCenter.Controls.Add(dtgDiagnostics);
            pnlCenter.Controls.Add(lblDiagnostics);
            pnlCenter.Controls.Add(pnlTop);
            pnlCenter.Controls.Add(pnlBottom);
            // In pnlInterfaces, pnlTopTop is added last, so it takes the full top edge first.
            // pnlRight and pnlLeft then take the sides. grbSearch sits at the top between the
            // margins, and pnlCenter fills the rest.
            pnlInterfaces.Controls.Add(pnlCenter);
            pnlInterfaces.Controls.Add(grbSearch);  

            pnlInterfaces.Controls.Add(pnlLeft);
            pnlInterfaces.Controls.Add(pnlRight);
            pnlInterfaces.Controls.Add(pnlTopTop);
        }

        //stop active searching
        async private void BtnStopSearch_CheckedChanged(object sender, EventArgs e)
        {
            // The subscription is disposed on every state change of Stop, both when it gains and
            // when it loses its check.
            _activeInterfaceSubscription.Dispose();
            // Only when Stop becomes checked is the central unit asked to stop searching. Losing
            // the check, which happens when Search is chosen, ends here.
            if (btnStopSearch.Checked == false)
            {
                return;
            }
            // The connection service is looked up by the serial number of the active central unit
            // at the time of the click. The stop request goes to its project service and is
            // awaited in this async event handler.
            await ProsoftWorkspaceContext.Current.GetCentralConnectionService(ProsoftWorkspaceContext.Current.ActiveCentralUnit.SerialNumber).TdsCentralUnitService.Project.StopActiveInterfaceSearchAsync();    
        }
        #endregion

        #region Diagnostics panel
        private void DrawMenuButtons()
        {            
            //tt621.02
            btnRelais = new TTRadioButton();
            btnRelais.Text = (RsmText.GetString("Relays"));
            btnRelais.Appearance = System.Windows.Forms.Appearance.Button;
            btnRelais.Bounds = new Rectangle(10, 10, 130, 25);
            btnRelais.Click += btnRelais_Click;
            spcDiagnosticsV.Panel1.Controls.Add(btnRelais);

            btnDimmer = new TTRadioButton();
            btnDimmer.Text = (RsmText.GetString("Dimmers"));
            btnDimmer.Bounds = new Rectangle(10, 40, 130, 25);
            btnDimmer.Appearance = System.Windows.Forms.Appearance.Button;
            btnDimmer.Click += btnDimmer_Click;
            spcDiagnosticsV.Panel1.Controls.Add(btnDimmer);

            btnMotor = new TTRadioButton();
            btnMotor.Text = (RsmText.GetString("Motors"));
            btnMotor.Bounds = new Rectangle(10, 70, 130, 25);
            btnMotor.Appearance = System.Windows.Forms.Appearance.Button;
            btnMotor.Click += btnMotor_Click;
            spcDiagnosticsV.Panel1.Controls.Add(btnMotor);

            btnDigInp = new TTRadioButton();
            btnDigInp.Text = (RsmText.GetString("Digital_Inputs"));
            btnDigInp.Bounds = new Rectangle(10, 100, 130, 25);
            btnDigInp.Appearance = System.Windows.Forms.Appearance.Button;
            btnDigInp.Click += btnDigInp_Click;
            spcDiagnosticsV.Panel1.Controls.Add(btnDigInp);

            btnAnaInp = new TTRadioButton();
            btnAnaInp.Text = (RsmText.GetString("Analog_Inputs"));
            btnAnaInp.Bounds = new Rectangle(10, 130, 130, 25);
            btnAnaInp.Appearance = System.Windows.Forms.Appearance.Button;
            btnAnaInp.Click += btnAnaInp_Click;
            spcDiagnosticsV.Panel1.Controls.Add(btnAnaInp);
            
            //tt693.06
            btnSensorControl = new TTRadioButton();
            // Unlike the other buttons, this label is read from RsmPS, and the click goes to
            // tmiClimateControl_Click.
            btnSensorControl.Text = (RsmPS.GetString("Climate_Control"));
            btnSensorControl.Bounds = new Rectangle(10, 220, 130, 25);
            btnSensorControl.Appearance = System.Windows.Forms.Appearance.Button;
            btnSensorControl.Click += tmiClimateControl_Click;
            spcDiagnosticsV.Panel1.Controls.Add(btnSensorControl);

            btnAudioZones = new TTRadioButton();
            btnAudioZones.Text = (RsmText.GetString("LIST_AUDIO"));
            btnAudioZones.Bounds = new Rectangle(10, 250, 130, 25);
            btnAudioZones.Appearance = System.Windows.Forms.Appearance.Button;
            btnAudioZones.Click += btnAudioZones_Click;
            spcDiagnosticsV.Panel1.Controls.Add(btnAudioZones);

            btnCPControl = new TTRadioButton();
            btnCPControl.Text = (RsmText.GetString("CP_Control"));
            btnCPControl.Bounds = new Rectangle(10, 160, 130, 25);
            btnCPControl.Appearance = System.Windows.Forms.Appearance.Button;
            btnCPControl.Click += btnCPControl_Click;
            spcDiagnosticsV.Panel1.Controls.Add(btnCPControl);

            btnInverterControl = new TTRadioButton();
            btnInverterControl.Text = (RsmText.GetString("Inverter_Control"));
            btnInverterControl.Bounds = new Rectangle(10, 190, 130, 25);
            btnInverterControl.Appearance = System.Windows.Forms.Appearance.Button;
            btnInverterControl.Click += btnInverterControl_Click;
            spcDiagnosticsV.Panel1.Controls.Add(btnInverterControl);

            btnOther = new TTRadioButton();
            btnOther.Text = (RsmText.GetString("OtherFunction"));
            btnOther.Bounds = new Rectangle(10, 280, 130, 25);
            btnOther.Appearance = System.Windows.Forms.Appearance.Button;
            btnOther.Click += btnOther_Click;
            spcDiagnosticsV.Panel1.Controls.Add(btnOther);

            btnInterfaces = new TTRadioButton();
            btnInterfaces.Text = (RsmText.GetString("Interfaces"));
            btnInterfaces.Bounds = new Rectangle(10, 310, 130, 25);
            btnInterfaces.Appearance = System.Windows.Forms.Appearance.Button;
            // Interfaces and Monitor react to CheckedChanged rather than Click, so their handlers
            // also run when the button loses its check.
            btnInterfaces.CheckedChanged += btnInterfaces_Click;
            spcDiagnosticsV.Panel1.Controls.Add(btnInterfaces);

            btnMonitor = new TTRadioButton();
            btnMonitor.Text = (RsmText.GetString("Monitor"));
            btnMonitor.Bounds = new Rectangle(10, 340, 130, 25);
            btnMonitor.Appearance = System.Windows.Forms.Appearance.Button;
            btnMonitor.CheckedChanged += btnMonitor_CheckedChanged;
            spcDiagnosticsV.Panel1.Controls.Add(btnMonitor);
        }
        private void DrawMonitorPanel()
        {
            // The log panel starts hidden and fills the right-hand content area once shown.
            pnlLogs = new Panel();  /********logs************************/
            pnlLogs.BackColor = System.Drawing.SystemColors.Control;
            pnlLogs.Dock = DockStyle.Fill;
            spcDiagnosticsV.Panel2.Controls.Add(pnlLogs);
            pnlLogs.Visible = false;
            logDevice.Dock = DockStyle.Fill;

            //Creates either the logs only, either the logs with the prosoft tool
            if (Constants.DebugWindowActive)
            {
                // The send callback re-reads the active central unit on every call. It maps
                // BusAdres fields to BusAddress (CentralUnit, Autobus, AutobusAddress) and passes
                // the packet's byte and byte array through, together with a new correlation id.
                // The CentralUnit property, by contrast, is captured once, when the frame is
                // built.
                var ttAutoBusInterfaceDevToolFrame = new TTAutoBusInterfaceDevToolFrame(
                    logDevice,
                    async (BusAdres adr, Tuple<byte, byte[]> packet) => await ProsoftWorkspaceContext.Current.GetCentralConnectionService(ProsoftWorkspaceContext.Current.ActiveCentralUnit.SerialNumber)
                        .TdsCentralUnitService.TdsInterface.SendInterfaceMessageAsync(
                            new g3ProtoEndpoints.BusAddress
                            {
                                CentralUnitNumber = adr.CentralUnit,
                                BusNumber = adr.Autobus,
                                AddressNumber = adr.AutobusAddress,
                            }, packet.Item1, packet.Item2, GetAndSetCorrelationId()
                        )
                )
                {
                    CentralUnit = ProsoftWorkspaceContext.Current.ActiveCentralUnit
                };
                pnlLogs.Controls.Add(ttAutoBusInterfaceDevToolFrame);
            }
            else
            {
                pnlLogs.Controls.Add(logDevice);
            }
        }
        private string GetAndSetCorrelationId()
        {
            // Each call creates a new GUID, so every sent message gets its own id.
            var cId = Guid.NewGuid();
            // The id is registered with logDevice at error level before it is returned. Because it
            // is evaluated as an argument, this happens before SendInterfaceMessageAsync runs.
            logDevice.SetCorrelationId(
                cId.ToString(),
                LogLevel.Error
            );
            return cId.ToString();
        }
        #endregion
    }
}
