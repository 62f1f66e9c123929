/*
 * Shows every input interface in the DOIP table for which IsAlbeNorInterface is true, and lets the
 * user add, delete or edit one. Each list item is keyed by the hash code of the interface address,
 * and the same key indexes DoipTable.InputInterfaces, so the list and the table have to stay in
 * step. Editing swaps the list for an interface-definition editor and one user control per serial
 * or IR output; btnOK writes the edited interface back and returns to the list. The host sets
 * DoipTableManager, then calls InitIRsoft to load the IR database, then ActivateIRsoft. Every
 * change is reported through SaveNeeded.
 */
using be.cyladex.irtable.irtable;
using be.cyladex.nbtbase.albenor.albenor;
using be.cyladex.nbtbase.albenor.albenor.forms;
using be.cyladex.nbtbase.albenor.albenor.forms.Extensions;
using be.cyladex.nbtbase.classes;
using be.cyladex.nbtbase.constants;
using be.cyladex.nbtbase.usercontrols;
using be.cyladex.nbtfile.doip;
using be.cyladex.nbtfile.doip.Extensions;
using be.cyladex.nbtfile.interfaces;
using be.cyladex.resources.Resources;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using System.Windows.Forms;
using Cyladex.Doip.Connection;

namespace be.cyladex.nbtbase.albenor
{
    //ALBENOR
    public partial class FrmALBENOR : UserControl
    {
        /// <summary>
        /// Set to true by StartEdit and back to false by btnOK_Click, so it marks the time the
        /// output editor is open.
        /// </summary>
        public bool mEditingInterface;

        /// <summary>
        /// All seven managers read string tables from the assembly that holds ProsoftNames. RmIR
        /// supplies the button and group captions, Rsm the delete prompt, and RsmGroupHeaders with
        /// RsmCatalog build the interface group offered by btnNew.
        /// </summary>
        public System.Resources.ResourceManager RsmText;
        public System.Resources.ResourceManager RmIR;
        public System.Resources.ResourceManager RsmInt;
        public System.Resources.ResourceManager Rsm;
        public System.Resources.ResourceManager RsmListValues;
        public System.Resources.ResourceManager RsmCatalog;
        public System.Resources.ResourceManager RsmGroupHeaders;
        /// <summary>
        /// IR table of the interface whose outputs RefreshOutputs built last.
        /// </summary>
        private SerialTable mIrTable;
        /// <summary>
        /// Output controls cached by output index. StartEdit empties the cache, so within one
        /// editing session each output index keeps the same control across refreshes.
        /// </summary>
        private SortedList<int, ucAudioOutput> mAudioOutputUserControls = new SortedList<int, ucAudioOutput>();
        /// <summary>
        /// Gateways per byte key, taken from ActivateIRsoft. They are passed to the device dialog
        /// and returned by GetTdsPortList.
        /// </summary>
        private IDictionary<byte, IApiGateway> mConnectionInfo;

        /// <summary>
        /// Must be set before ActivateIRsoft or any handler runs, because almost every method reads
        /// DoipTable through it.
        /// </summary>
        public IDoipTableManager DoipTableManager { get; set; }

        /// <summary>
        /// The resource managers are created before InitializeComponent, so they exist before any
        /// handler can fire.
        /// </summary>
        public FrmALBENOR()
        {
            RmIR = new System.Resources.ResourceManager("be.cyladex.resources.Resources.IRSoftRes", typeof(ProsoftNames).Assembly);
            RsmText = new System.Resources.ResourceManager("be.cyladex.resources.Resources.MainForm", typeof(ProsoftNames).Assembly);
            RsmInt = new System.Resources.ResourceManager("be.cyladex.resources.Resources.InputDefForm", typeof(ProsoftNames).Assembly);
            Rsm = new System.Resources.ResourceManager("be.cyladex.resources.Resources.ListForm", typeof(ProsoftNames).Assembly);
            RsmListValues = new System.Resources.ResourceManager("be.cyladex.resources.Resources.ListValues", typeof(ProsoftNames).Assembly);
            RsmCatalog = new System.Resources.ResourceManager("be.cyladex.resources.Resources.TdsCatalog", typeof(ProsoftNames).Assembly);
            RsmGroupHeaders = new System.Resources.ResourceManager("be.cyladex.resources.Resources.Categories", typeof(ProsoftNames).Assembly);
            InitializeComponent();
        }

        /// <summary>
        /// Docks the control, sets the captions from RmIR, hides the editor row and loads the IR
        /// databases. It is meant to run once, before ActivateIRsoft.
        /// </summary>
        public void InitIRsoft()
        {
            pnlIRsoft.Padding = new System.Windows.Forms.Padding(20, 20, 10, 0);
            this.Dock = System.Windows.Forms.DockStyle.Fill;

            // The output table starts with no rows; RefreshOutputs adds one row per output plus a
            // spacer row.
            pnlAudInterface.RowCount = 0;
            pnlAudInterface.ColumnCount = 1;

            pnlAudInterface.Margin = new Padding(pnlAudInterface.Margin.Left, pnlAudInterface.Margin.Top, pnlAudInterface.Margin.Right, 0);

            btnDeleteAv.Text = RmIR.GetString("Delete");
            btnEditSerialInterface.Text = RmIR.GetString("EditSerialInt");
            grbAudInterfaces.Text = RmIR.GetString("SEL_AUD_INT");
            btnOK.Text = RmIR.GetString("ok");

            pnlInterfaceAddress.Visible = false;

            // The IR database is loaded here, before any interface is shown, so output controls
            // built later can use it.
            ReadIRDFiles();
        }


        /// <summary>
        /// Loads the built-in database first (second argument true), then at most one custom
        /// database (argument false). The custom file is searched in order: custom3.6 in common
        /// application data, then custom3.3 there, then custom.irdb beside the executable. For
        /// example, if both custom3.6 and custom3.3 exist, only custom3.6 is read.
        /// </summary>
        private void ReadIRDFiles()
        {
            System.IO.StreamReader mStream = null;
            try
            {
                if (System.IO.File.Exists(System.Windows.Forms.Application.StartupPath + @"\IR-data\cyladex.irdb"))
                {
                    mStream = new System.IO.StreamReader(System.Windows.Forms.Application.StartupPath + @"\IR-data\cyladex.irdb");
                    new be.cyladex.irtable.irtable.SerialLibrary().ReadIrdbFile(mStream, true);
                    mStream.Close();
                }

                if (System.IO.File.Exists(System.Environment.GetFolderPath(System.Environment.SpecialFolder.CommonApplicationData) + "\\CYLADEX\\PROSOFT\\custom3.6.irdb"))
                {
                    mStream = new System.IO.StreamReader(System.Environment.GetFolderPath(System.Environment.SpecialFolder.CommonApplicationData) + "\\CYLADEX\\PROSOFT\\custom3.6.irdb");
                    new be.cyladex.irtable.irtable.SerialLibrary().ReadIrdbFile(mStream, false);
                    mStream.Close();
                }
                else if (System.IO.File.Exists(System.Environment.GetFolderPath(System.Environment.SpecialFolder.CommonApplicationData) + "\\CYLADEX\\PROSOFT\\custom3.3.irdb"))
                {
                    mStream = new System.IO.StreamReader(System.Environment.GetFolderPath(System.Environment.SpecialFolder.CommonApplicationData) + "\\CYLADEX\\PROSOFT\\custom3.3.irdb");
                    new be.cyladex.irtable.irtable.SerialLibrary().ReadIrdbFile(mStream, false);
                    mStream.Close();
                }
                else if (System.IO.File.Exists(System.Windows.Forms.Application.StartupPath + @"\IR-data\custom.irdb"))
                {
                    mStream = new System.IO.StreamReader(System.Windows.Forms.Application.StartupPath + @"\IR-data\custom.irdb");
                    new be.cyladex.irtable.irtable.SerialLibrary().ReadIrdbFile(mStream, false);
                    mStream.Close();
                    // This branch handles the old file beside the executable: its contents are
                    // written through SaveIRDB and the file is deleted. A failure in either step
                    // is swallowed, so the data already read stays loaded.
                    try
                    {
                        //save the irdb, save everything is off to not overwrite the ir files.
                        new be.cyladex.irtable.irtable.SerialLibrary().SaveIRDB("", false);
                        //delete the custom, because no irdb file was found
                        System.IO.File.Delete(System.Windows.Forms.Application.StartupPath + @"\IR-data\custom.irdb");
                    }
                    catch (Exception) { }
                }
            }
            catch (System.Exception e)
            {
                // The reader is also closed on failure. Any read error shows a message but does
                // not stop the panel from opening.
                if (mStream != null)
                    mStream.Close();
                System.Windows.Forms.MessageBox.Show("Failed to read IR database (" + e.Message + ")");
            }
        }

        public event SaveNeededHandler SaveNeeded;

        public event AddInterfaceHandler AddInterfaceEvent;

        /// <summary>
        /// Builds the display text and list key for one interface, then reorders the whole list.
        /// </summary>
        public void AddAudInterfaceToList(InputInterface ii)
        {
            // The central-unit part of the bus address is shown only when the table has more than
            // one central, since with one central it would be the same on every line.
            string address = ii.BusAddress.ToString(false);
            if (this.DoipTableManager.DoipTable.Centrales.Count > 1)
            {
                address = ii.BusAddress.ToString(true);
            }
            string displayText = $"{address} {ii.Name}";

            // The key is Address.GetHashCode(), the same key used for DoipTable.InputInterfaces,
            // so later lookups by the selected item reach the matching interface.
            lsbAudInterfaces.Items.Add(new CmbObject(ii.Address.GetHashCode(), displayText));
            SortInterfacesListByAddress();
        }

        /// <summary>
        /// Orders items by their Index, which is the address hash code, by rebuilding the list
        /// through a SortedList. With fewer than two items there is nothing to reorder.
        /// </summary>
        private void SortInterfacesListByAddress()
        {
            if (lsbAudInterfaces.Items.Count < 2)
                return;
            SortedList<int, CmbObject> mSortedItems = new SortedList<int, CmbObject>();
            foreach (CmbObject item in lsbAudInterfaces.Items)
            {
                // SortedList.Add throws on a duplicate key, so two list items with the same
                // address hash cannot be sorted here.
                mSortedItems.Add(item.Index, item);
            }
            lsbAudInterfaces.Items.Clear();
            foreach (CmbObject item in mSortedItems.Values)
            {
                lsbAudInterfaces.Items.Add(item);
            }
        }

        /// <summary>
        /// With a null interface, selects the first row and enables browsing; with an interface,
        /// selects its row and opens it for editing. An interface that has no row leaves the
        /// selection unchanged, and an empty list disables every control.
        /// </summary>
        public void SelectAudInterfaceFromList(InputInterface interf)
        {
            if (lsbAudInterfaces.Items.Count > 0)
            {
                //auto select first item if nothing is selected
                if (interf == null)
                {
                    lsbAudInterfaces.SelectedIndex = 0;
                    lsbAudInterfaces.Enabled = true;
                    btnDeleteAv.Enabled = true;
                    btnEditSerialInterface.Enabled = true;
                    btnOK.Enabled = false;
                    return;
                }
                //else select the item provided
                foreach (CmbObject item in lsbAudInterfaces.Items)
                {
                    // Items are matched by key, not by reference, so a freshly created
                    // InputInterface with the same address still finds its row.
                    if (item.Index == interf.Address.GetHashCode())
                    {
                        lsbAudInterfaces.SelectedItem = item;
                        // Goes straight into editing by calling StartEdit through the double-click
                        // handler.
                        lsbAudInterfaces_DoubleClicked(null, null);
                        return;
                    }
                }
            }
            else
            {
                lsbAudInterfaces.Enabled = false;
                btnDeleteAv.Enabled = false;
                btnEditSerialInterface.Enabled = false;
                btnOK.Enabled = false;
            }
        }

        /// <summary>
        /// Rebuilds the list from the current table, then opens the given interface for editing, or
        /// shows the list when it is null. Layout is suspended so the rebuild is laid out only
        /// once.
        /// </summary>
        public void ActivateIRsoft(InputInterface interf, IDictionary<byte, IApiGateway> connectionInfo)
        {
            mConnectionInfo = connectionInfo;
            pnlIRsoft.SuspendLayout();

            lsbAudInterfaces.Items.Clear();

            //der interface zur liste hinzufügen.
            foreach (InputInterface item in DoipTableManager.DoipTable.InputInterfaces.Values)
            {
                // Only ALBENOR interfaces are listed; other interfaces in the table are skipped.
                if (item.IsAlbeNorInterface())
                {
                    AddAudInterfaceToList(item);
                }
            }

            SelectAudInterfaceFromList(interf);
            ShowHideInterfacesPanel(interf);
            pnlIRsoft.ResumeLayout();
        }

        /// <summary>
        /// Switches the three table rows between list mode and edit mode by changing the row sizes,
        /// not only visibility. Null gives the list row 100 percent; otherwise the definition row
        /// sizes to its content and the outputs row takes the rest.
        /// </summary>
        private void ShowHideInterfacesPanel(InputInterface interf)
        {
            if (interf == null)
            {
                this.pnlInterfaceAddress.Visible = false;
                pnlAudInterfaces.Visible = true;
                this.pnlAudInterface.Visible = false;
                // Zero-percent rows collapse, so the hidden panels take no space.
                tableLayoutPanel1.RowStyles[0].SizeType = SizeType.Percent;
                tableLayoutPanel1.RowStyles[0].Height = 100;
                tableLayoutPanel1.RowStyles[1].SizeType = SizeType.Percent;
                tableLayoutPanel1.RowStyles[1].Height = 0;
                tableLayoutPanel1.RowStyles[2].SizeType = SizeType.Percent;
                tableLayoutPanel1.RowStyles[2].Height = 0;
            }
            else
            {
                pnlInterfaceAddress.Visible = true;
                pnlAudInterfaces.Visible = false;
                this.pnlAudInterface.Visible = true;
                tableLayoutPanel1.RowStyles[0].SizeType = SizeType.Percent;
                tableLayoutPanel1.RowStyles[0].Height = 0;
                tableLayoutPanel1.RowStyles[1].SizeType = SizeType.AutoSize;
                tableLayoutPanel1.RowStyles[1].Height = 0;
                tableLayoutPanel1.RowStyles[2].SizeType = SizeType.Percent;
                tableLayoutPanel1.RowStyles[2].Height = 100;
            }
        }

        /// <summary>
        /// Also called directly, with null arguments, from SelectAudInterfaceFromList.
        /// </summary>
        private void lsbAudInterfaces_DoubleClicked(object sender, MouseEventArgs e)
        {
            StartEdit();
        }

        private void btnEditSerialInterface_Click(object sender, EventArgs e)
        {
            StartEdit();
        }

        /// <summary>
        /// The host creates the interface through AddInterfaceEvent; a null result means nothing
        /// was created and the view is left as it is.
        /// </summary>
        private void btnNew_Click(object sender, EventArgs e)
        {
            if (AddInterfaceEvent != null)
            {
                // Only the AV interface group is offered for the new interface.
                InputInterface newInterface = AddInterfaceEvent(GetAVInterfaceListGroup());
                if (newInterface == null)
                {
                    return;
                }
                // Edit and delete are disabled because the new interface opens straight into the
                // editor.
                btnDeleteAv.Enabled = false;
                btnEditSerialInterface.Enabled = false;
                AddAudInterfaceToList(newInterface);
                // The new interface has just been added to the list, so this finds its row and
                // starts editing it.
                SelectAudInterfaceFromList(newInterface);
                ShowHideInterfacesPanel(newInterface);
            }
        }

        /// <summary>
        /// Wraps the single group from ProsoftClass.GetAVInterfaceGroup in a list.
        /// </summary>
        private List<InterfaceGroup> GetAVInterfaceListGroup()
        {
            return new List<InterfaceGroup>() { ProsoftClass.GetAVInterfaceGroup(RsmGroupHeaders, RsmCatalog) };
        }

        /// <summary>
        /// Returns null when nothing is selected or when the selected key is not in
        /// InputInterfaces, because either failure is caught.
        /// </summary>
        public InputInterface GetSelectedInterface()
        {
            try
            {
                int key = ((CmbObject)lsbAudInterfaces.SelectedItem).Index;
                return DoipTableManager.DoipTable.InputInterfaces[key];
            }
            catch (Exception)
            {
                return null;
            }
        }

        /// <summary>
        /// Reads the edited interface from the definition editor and stores it under a key built
        /// from its possibly changed address. The output editor is then closed.
        /// </summary>
        private void btnOK_Click(object sender, EventArgs e)
        {
            InputInterface interf;
            try
            {
                // A FormatException from the editor input is shown to the user and leaves the
                // editor open, so nothing is changed.
                interf = interfaceDefinition.GetDisplayedInputInterface();
            }
            catch (FormatException ex)
            {
                TTMessageBox.Show(ex.Message);
                return;
            }

            int interfaceKey = interf.Address.GetHashCode();
            // The old entry is removed by its old key before the new one is added, so an interface
            // whose address did not change can be stored under the same key again.
            int indexToRemove = ((CmbObject)lsbAudInterfaces.SelectedItem).Index;
            //remove old
            DoipTableManager.DoipTable.InputInterfaces.Remove(indexToRemove);
            //add new
            DoipTableManager.DoipTable.InputInterfaces.Add(interfaceKey, interf);

            // The old list row is replaced by a new one, because both its text and its key can
            // change with the address.
            lsbAudInterfaces.Items.Remove(lsbAudInterfaces.SelectedItem);
            AddAudInterfaceToList(interf);

            // Clears the output controls and rows so that the next edit builds them afresh.
            mEditingInterface = false;
            pnlAudInterface.Controls.Clear();
            pnlAudInterface.RowCount = 0;
            lsbAudInterfaces.Enabled = true;
            btnOK.Enabled = false;

            ShowHideInterfacesPanel(null);
            SetSaved(false);
        }

        /// <summary>
        /// Opens the device selection dialog modally. While it is open, its events save the IR
        /// database, rebuild the outputs or veto the removal of a serial type.
        /// </summary>
        public void tsmEditIrdb_Click()
        {
            FrmSelectDevice fsd = new FrmSelectDevice(null, 0, false, mConnectionInfo, DoipTableManager);
            fsd.SaveIRDBNeeded += new EventHandler(fsd_SaveIRDBNeeded);
            fsd.RefreshOutputsNeeded += new EventHandler(fsd_RefreshOutputsNeeded);
            fsd.SerialTypeDeleted += new SerialTypeDeletedEventHandler(fsd_SerialTypeDeleted);
            fsd.ShowDialog();
        }

        private void fsd_RefreshOutputsNeeded(object sender, EventArgs e)
        {
            RefreshOutputs();
        }

        /// <summary>
        /// Vetoes removal of a serial type that any ALBENOR interface still uses. First it
        /// collects, for each brand, the types named by devices on every output of those
        /// interfaces' IR tables. For example, if one output holds a device of brand A and type T,
        /// deleting type T of brand A sets Cancel.
        /// </summary>
        private void fsd_SerialTypeDeleted(object sender, be.cyladex.irtable.irtable.SerialBrand serialBrand, be.cyladex.irtable.irtable.serialtype.SerialType serialType, CancelEventArgs e)
        {
            //check if not in use
            SortedList<string, List<string>> used = new SortedList<string, List<string>>();
            // Without a table no use can be found, so the deletion is allowed.
            if (DoipTableManager.DoipTable == null)
            {
                return;
            }
            //check all interfaces
            foreach (InputInterface interf in DoipTableManager.DoipTable.InputInterfaces.Values)
            {
                if (interf.IsAlbeNorInterface() && interf.IRtable != null)
                {
                    foreach (SerialOutput output in interf.IRtable.mOutputs)
                    {
                        foreach (TTSerialDevice device in output.mDevices)
                        {
                            if (!used.ContainsKey(device.mBrand))
                            {
                                used.Add(device.mBrand, new List<string>());
                            }
                            if (!used[device.mBrand].Contains(device.mType))
                            {
                                used[device.mBrand].Add(device.mType);
                            }
                        }
                    }
                }
            }

            // Both brand and type must match; the same type name under another brand does not
            // block the deletion.
            if (used.ContainsKey(serialBrand.mName) && used[serialBrand.mName].Contains(serialType.mName))
            {
                e.Cancel = true;
            }
        }

        private void fsd_SaveIRDBNeeded(object sender, EventArgs e)
        {
            SaveIRDB();
        }

        /// <summary>
        /// Sends the current audio source list to each output control. The spacer panel, which is
        /// not a ucAudioOutput, fails the cast, and that exception is swallowed.
        /// </summary>
        public void UpdateSources()
        {
            var list = DoipTableManager.DoipTable.GetFunctionList<TTAudioSource>(global::be.cyladex.nbtbase.constants.Functions.AUDSOURCE).CreateGenericTTDeviceList<TTAudioSource>();
            foreach (Control comp in pnlAudInterface.Controls)
            {
                try
                {
                    ((ucAudioOutput)comp).UpdateSources(list);
                }
                catch (Exception) { }
            }
        }

        /// <summary>
        /// Returns the gateways given to ActivateIRsoft; this is null before the first activation.
        /// </summary>
        internal IDictionary<byte, IApiGateway> GetTdsPortList()
        {
            return mConnectionInfo;
        }

        /// <summary>
        /// Lets an IP output take a device only while it has none, then rebuilds all outputs.
        /// Controls that are not ucAudioOutput fail the cast and are skipped.
        /// </summary>
        internal void RefreshAddButtons(bool overrideIpSettings = true)
        {
            foreach (var comp in pnlAudInterface.Controls)
            {
                try
                {
                    ucAudioOutput aotemp = (ucAudioOutput)comp;
                    if (aotemp.GetType() == typeof(global::be.cyladex.nbtbase.albenor.albenor.ucIP))
                    {
                        global::be.cyladex.nbtbase.albenor.albenor.ucIP ipTemp = (global::be.cyladex.nbtbase.albenor.albenor.ucIP)aotemp;
                        // An IP output holds at most one device: the add button is enabled only
                        // when the device count is 0.
                        if (ipTemp.mOutput.mDevices.Count == 0)
                            ipTemp.btnAddDevice.Enabled = true;
                        else
                            ipTemp.btnAddDevice.Enabled = false;
                    }
                }
                catch (Exception) { }
            }
            // The flag is passed on to UpdateActiveInterface, which decides whether the current IP
            // settings in the editor are replaced.
            RefreshOutputs(overrideIpSettings);
        }

        /// <summary>
        /// Rebuilds the output editor for the selected interface; it does nothing when no interface
        /// can be resolved. It also switches the view to edit mode.
        /// </summary>
        public void RefreshOutputs(bool overrideIpSettings = true)
        {
            InputInterface interf = GetSelectedInterface();
            if (interf == null)
            {
                return;
            }

            pnlAudInterface.Controls.Clear();
            pnlAudInterface.RowCount = 0;
            // An interface with no IR table gets an empty one of its own kind, which is stored on
            // the interface.
            if (interf.IRtable == null)
            {
                interf.IRtable = new SerialTable(interf.GetKind());
            }
            //create outputs
            mIrTable = interf.IRtable;
            foreach (SerialOutput output in mIrTable.mOutputs)
            {
                pnlAudInterface.RowCount++;
                var ao = CreateSerialOutput(output);
                pnlAudInterface.Controls.Add(ao);
            }

            // A spacer row at most 10 pixels high is added below the outputs.
            pnlAudInterface.RowCount++;
            var emptyPanel = new Panel() { Dock = DockStyle.Fill };
            emptyPanel.Margin = new Padding(emptyPanel.Margin.Left, emptyPanel.Margin.Top, emptyPanel.Margin.Right, 0);
            emptyPanel.MaximumSize = new System.Drawing.Size(0, 10);
            pnlAudInterface.Controls.Add(emptyPanel);

            // The definition editor is loaded after the outputs, with the centrals and the table
            // it needs for address choices.
            UpdateActiveInterface(interf, overrideIpSettings);
            ShowHideInterfacesPanel(interf);
        }

        public void UpdateActiveInterface(InputInterface activeInterface, bool overrideCurrentIp)
        {
            interfaceDefinition.SetInterfaceDefinition(activeInterface, this.DoipTableManager.DoipTable.Centrales, this.DoipTableManager.DoipTable, overrideCurrentIp);
        }

        public void UpdateActiveInterface(InputInterface activeInterface)
        {
            this.UpdateActiveInterface(activeInterface, overrideCurrentIp: true);
        }

        /// <summary>
        /// Does nothing without a selection. Otherwise it empties the control cache before
        /// RefreshOutputs, because the cache is keyed only by output index; without this step,
        /// controls made for the previous interface would be reused.
        /// </summary>
        private void StartEdit()
        {
            if (lsbAudInterfaces.SelectedItem != null)
            {
                mEditingInterface = true;
                SuspendLayout();
                mAudioOutputUserControls.Clear();
                RefreshOutputs();
                btnOK.Enabled = true;
                lsbAudInterfaces.Enabled = false;
                btnEditSerialInterface.Enabled = false;
                btnDeleteAv.Enabled = false;
                ResumeLayout();
            }
        }

        /// <summary>
        /// Returns the cached control for the output index, or creates one: a ucFlasher for a
        /// Flasher, a ucIP for IP output 1 and a ucUncontrolled for IP output 2.
        /// </summary>
        private ucAudioOutput CreateSerialOutput(SerialOutput audioOutput)
        {
            ucAudioOutput createdOutput = null;
            // A type match is checked with GetType equality, so subclasses of Flasher or IPOutput
            // do not match.
            if (!mAudioOutputUserControls.ContainsKey(audioOutput.mIndex))
            {
                //IR is noted as flasher even if it is the last output
                //but for backward compatibility it isn't save as a serialoutput but as an ir-flasher
                if (audioOutput.GetType() == typeof(Flasher))
                {
                    createdOutput = new ucFlasher((Flasher)audioOutput, this, DoipTableManager);
                }
                else if (audioOutput.GetType() == typeof(IPOutput))
                {
                    if (audioOutput.mIndex == 1)
                        createdOutput = new global::be.cyladex.nbtbase.albenor.albenor.ucIP((IPOutput)audioOutput, this, DoipTableManager);
                    if (audioOutput.mIndex == 2)
                        createdOutput = new global::be.cyladex.nbtbase.albenor.albenor.ucUncontrolled((IPOutput)audioOutput, this);
                }

                createdOutput.Dock = DockStyle.Fill;
                mAudioOutputUserControls.Add(audioOutput.mIndex, createdOutput);
            }
            else
            {
                createdOutput = mAudioOutputUserControls[audioOutput.mIndex];
            }
            // Cached and new controls alike receive the current audio source list on each call.
            createdOutput.FullUpdate(DoipTableManager.DoipTable.GetFunctionList<TTAudioSource>(Functions.AUDSOURCE).CreateGenericTTDeviceList<TTAudioSource>());
            return createdOutput;
        }

        /// <summary>
        /// Writes the whole IR database (argument true, unlike the call in ReadIRDFiles) while a
        /// progress form is shown. The save is also reported through SaveNeeded.
        /// </summary>
        internal void SaveIRDB()
        {
            global::be.cyladex.nbtbase.albenor.FrmMessage Message = new global::be.cyladex.nbtbase.albenor.FrmMessage();

            Message.ShowSavingIRDB();
            SetSaved(false);
            Message.Val = 0;
            Message.Show();

            // The message queue is pumped once so the progress form is painted before the save
            // starts.
            Application.DoEvents();
            Message.TmrProgress.Enabled = true;
            Message.TmrProgress.Start();

            global::be.cyladex.irtable.irtable.SerialLibrary oSer = new global::be.cyladex.irtable.irtable.SerialLibrary();
            oSer.SaveIRDB_Completed += delegate ()
            {
                Message.Close();
                Message.Dispose();
                Message = null;
            };
            // After each written code the thread pauses and pumps messages twice, so the progress
            // form keeps updating during the save on the UI thread.
            oSer.Code_Written += delegate ()
            {
                System.Threading.Thread.Sleep(25);
                System.Windows.Forms.Application.DoEvents();
                System.Threading.Thread.Sleep(25);
                System.Windows.Forms.Application.DoEvents();
            };
            try
            {
                oSer.SaveIRDB("", true);
            }
            catch (Exception ex)
            {
                // When the save throws, the error is shown and the progress form is closed here,
                // because the completion event does not close it on this path.
                TTMessageBox.Show(ex.Message);
                Message.Close();
                Message.Dispose();
                Message = null;
            }
        }

        /// <summary>
        /// Central unit of the selected interface's bus address, or 1 when nothing valid is
        /// selected.
        /// </summary>
        internal int GetCentrale()
        {
            try
            {
                return GetSelectedInterface().BusAddress.CentralUnit;
            }
            catch (Exception)
            {
                return 1;
            }
        }

        /// <summary>
        /// The argument is not read; each call raises SaveNeeded when a handler is attached.
        /// </summary>
        internal void SetSaved(bool saved)
        {
            if (SaveNeeded != null)
                SaveNeeded();
        }

        /// <summary>
        /// Removes the output controls but leaves RowCount and the control cache as they are.
        /// </summary>
        public void ClearControls()
        {
            pnlAudInterface.Controls.Clear();
        }

        /// <summary>
        /// Edit and delete are enabled only when the selected key is found in the table. A missing
        /// key throws before the buttons change, and the exception is swallowed.
        /// </summary>
        private void lsbAudInterfaces_SelectedIndexChanged(object sender, EventArgs e)
        {
            try
            {
                if (lsbAudInterfaces.SelectedItem != null)
                {
                    int key = ((CmbObject)lsbAudInterfaces.SelectedItem).Index;
                    InputInterface interf = DoipTableManager.DoipTable.InputInterfaces[key];
                    btnEditSerialInterface.Enabled = true;
                    btnDeleteAv.Enabled = true;
                }
                else
                {
                    btnEditSerialInterface.Enabled = false;
                    btnDeleteAv.Enabled = false;
                }
            }
            catch (Exception)
            {
            }
        }

        private void pnlIRsoft_Paint(object sender, PaintEventArgs e)
        {
        }

        /// <summary>
        /// Asks for confirmation with the interface name; only OK returns true.
        /// </summary>
        private bool IsDeleteInterfaceRequired(Interface interf)
        {
            string put = "?";
            if (TTMessageBox.Show(Rsm.GetString("DELETE") + @" " + interf.Name + put, MessageBoxButtons.OKCancel, MessageBoxIcon.Exclamation, MessageBoxDefaultButton.Button1) == DialogResult.OK)
                return true;
            return false;
        }

        /// <summary>
        /// Removes the selected interface through the table manager, then drops its row and raises
        /// SaveNeeded. Nothing changes if no key can be read from the selection or if the user
        /// cancels.
        /// </summary>
        private void btnDeleteAv_Click(object sender, EventArgs e)
        {
            if (this.lsbAudInterfaces.TryGetKeyOfSelectedItem(out var selectedKey))
            {
                var selectedInterface = this.DoipTableManager.DoipTable.InputInterfaces[selectedKey];
                if (!this.IsDeleteInterfaceRequired(selectedInterface))
                {
                    return;
                }

                // Removal goes through DoipTableManager by address, not through the dictionary key
                // used for lookup.
                this.DoipTableManager.RemoveInputInterface(selectedInterface.Address);
                lsbAudInterfaces.Items.Remove(lsbAudInterfaces.SelectedItem);
                SetSaved(false);
            }
        }
    }
}
