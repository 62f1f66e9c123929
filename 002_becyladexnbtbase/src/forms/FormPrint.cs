/*
 * Dialog that lets the user pick which lists of the current DoipTable to print or preview. A
 * checked list box holds either fixed list codes or, in input-interface mode, one entry per input
 * interface keyed by that interface's own key. Radio buttons preset the checks, and a hand-made
 * check switches to the custom preset. On OK or Preview, PrepareEngine copies the checks into
 * mPrint, then walks the table of ProsoftWorkspaceContext.Current and adds print objects per
 * required page to a new PrintEngine. mLists and kzenalbezig are shared state: they tell the
 * handlers which mode the list is in and whether code rather than the user is changing checks.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using System.Resources;
using be.cyladex.nbtbase.classes;
using be.cyladex.nbtbase.constants;
using be.cyladex.nbtbase.WorkspaceContext;
using be.cyladex.print.print;
using be.cyladex.nbtfile.doip.motors;
using be.cyladex.nbtfile.doip.Extensions;
using be.cyladex.nbtfile.doip.interfaces;
using be.cyladex.nbtfile.doip;

namespace be.cyladex.nbtbase.forms {
    public class FormPrint : Form {
        /// <summary>saves reference to Mainform; enables call to print methods of Mainform</summary>
        private FormMain FrmMain;
        /// <summary>contains indexes of items in clbLists that will appear on printing </summary>
        private SortedList<int, bool> mPrint;
        /// <summary>true if clbLists contains all available lists, false if contains lists for printing interface only</summary>
        private bool mLists;
        /// <summary>if true clbLists items will not change state on the fly (merely on rdpPrint event)</summary>
        private bool kzenalbezig;

        /// <summary>
        /// Supplies the tooltip titles and texts set in the constructor, which replace the English
        /// titles InitializeComponent assigns.
        /// </summary>
        private ResourceManager RsmText;
        /// <summary>
        /// Supplies the captions of the fixed list entries built by FillList(true).
        /// </summary>
        private ResourceManager RsmPro;

        private System.ComponentModel.IContainer components;
        private System.Windows.Forms.GroupBox grbPrinter;
        private System.Windows.Forms.Button btnOK;
        private System.Windows.Forms.Button btnCancel;
        private System.Windows.Forms.RadioButton rdbPrintCustom;
        private System.Windows.Forms.RadioButton rdbPrintBasic;
        private System.Windows.Forms.RadioButton rdbPrintAll;
        private ToolTip tipPrintAll;
        private ToolTip tipBasic;
        private ToolTip tipCustom;
        private CheckedListBox clbLists;
        private Button btnPreview;
        private RadioButton rdbPrintInterfaces;
        private RadioButton rdbPrintFunctions;
        private RadioButton rdbPrintIInterface;

        /// <summary>
        /// initializes printform and fills checkboxlist with entries
        /// </summary>
        /// <param name="parent"></param>
        public FormPrint(FormMain parent) {
            // FrmMain is read later only for its Filename, which PrepareEngine passes to every
            // PrintEngine.
            FrmMain = parent;
            // Must run before the tooltips and clbLists below are used, since it creates them.
            InitializeComponent();
            RsmText = new ResourceManager("be.cyladex.resources.Resources.PrintForm", typeof(be.cyladex.resources.Resources.ProsoftNames).Assembly);
            // Both resource managers must exist before FillList, which reads RsmPro for the entry
            // captions.
            RsmPro = new ResourceManager("be.cyladex.resources.NBTRes.ProSoftRes", typeof(be.cyladex.resources.Resources.ProsoftNames).Assembly);
            mPrint = new SortedList<int, bool>();

            tipPrintAll.ToolTipTitle = RsmText.GetString("ttText1");
            tipPrintAll.SetToolTip(rdbPrintAll, RsmText.GetString("ttText2"));
            tipBasic.ToolTipTitle = RsmText.GetString("ttText3");
            tipBasic.SetToolTip(rdbPrintBasic, RsmText.GetString("ttText4"));
            tipCustom.ToolTipTitle = RsmText.GetString("ttText5");
            tipCustom.SetToolTip(rdbPrintCustom, RsmText.GetString("ttText6"));
            //im list vullen
            FillList(true);
            //alles checken behalve int interface list
            for (int i = 0; i < clbLists.Items.Count - 1; i++) {
                // Stops at Count - 1, so the last entry added by FillList(true), code 100, starts
                // unchecked while the other eleven start checked.
                clbLists.SetItemChecked(i, true);
            }
        }

        /// <summary>
        /// true loads all printable lists and sets mLists. false loads the input interfaces and clears
        /// mLists, which stops item checks from switching to custom.
        /// </summary>
        private void FillList(bool list) {
            //clbLists leegmaken
            clbLists.Items.Clear();
            // Each entry is a CmbObject whose Index is a fixed list code; PrepareEngine reads
            // mPrint by these codes, so any code it reads must be added here or the SortedList
            // lookup throws KeyNotFoundException.
            if (list) {
                //list vullen met mogelijke te printen lijsten
                clbLists.Items.Add(new CmbObject(250, RsmPro.GetString("CentralUnits")));
                clbLists.Items.Add(new CmbObject(207, RsmPro.GetString("O_LIST")));
                clbLists.Items.Add(new CmbObject(211, RsmPro.GetString("I_LIST")));
                clbLists.Items.Add(new CmbObject(101, RsmPro.GetString("ROOMS")));
                clbLists.Items.Add(new CmbObject(1, RsmPro.GetString("RELAY_LIST")));
                clbLists.Items.Add(new CmbObject(2, RsmPro.GetString("DIMMER_LIST")));
                clbLists.Items.Add(new CmbObject(103, RsmPro.GetString("MOTOR_LIST")));
                clbLists.Items.Add(new CmbObject(213, RsmPro.GetString("SENS_ZONES")));
                clbLists.Items.Add(new CmbObject(31, RsmPro.GetString("AUD_ZONES")));
                clbLists.Items.Add(new CmbObject(8, RsmPro.GetString("LMD")));
                clbLists.Items.Add(new CmbObject(15, RsmPro.GetString("IDS_Flag")));
                clbLists.Items.Add(new CmbObject(100, RsmPro.GetString("I_INT")));
                mLists = true;
            }
            else {
                // In input-interface mode each entry's Index is the interface's key in
                // InputInterfaces, not a list code, and its caption is the interface name.
                DoipTable d = ProsoftWorkspaceContext.Current.DoipTableManager.DoipTable;
                for (int i = 0; i < d.InputInterfaces.Count; i++) {
                    clbLists.Items.Add(new CmbObject(d.InputInterfaces.Keys[i], d.InputInterfaces.Values[i].Name));
                }
                // mLists false stops clbLists_ItemCheck from switching to custom and makes the
                // preset handlers reload the fixed lists first.
                mLists = false;
            }
        }

        /// <summary>
        /// builds list of lists that needs to be printed
        /// </summary>
        /// <param name="list">true = printing lists; false = printing input interface</param>
        private void FillPrintList(bool list) {
            // Cleared on every call so entries from the other mode or an earlier print cannot
            // carry over.
            mPrint.Clear();
            if (!list) {
                // In input-interface mode the keys are interface keys; each is seeded with false
                // before the checked states are copied over it.
                int aantal = ProsoftWorkspaceContext.Current.DoipTableManager.DoipTable.InputInterfaces.Count;
                for (int i = 0; i < aantal; i++) {
                    mPrint.Add(ProsoftWorkspaceContext.Current.DoipTableManager.DoipTable.InputInterfaces.Keys[i], false);
                }
            }
            // The SortedList indexer setter adds a missing key or overwrites an existing one, so
            // in list mode this loop alone creates one entry per list code, twelve in all, with
            // checked ones true.
            for (int i = 0; i < clbLists.Items.Count; i++) {
                if (clbLists.CheckedIndices.Contains(i)) {
                    mPrint[((CmbObject)clbLists.Items[i]).Index] = true;
                }
                else {
                    mPrint[((CmbObject)clbLists.Items[i]).Index] = false;
                }
            }
        }
        /// <summary>
        /// Prints from a freshly built engine and then closes; cancelling is handled by btnCancel
        /// as the form's CancelButton.
        /// </summary>
        private void btnOK_Click(object sender, EventArgs e) {
            PrepareEngine().Print();
            Close();
        }

        /// <summary>
        /// Preview leaves the dialog open, and each click builds a new engine from the current
        /// checks.
        /// </summary>
        private void btnPreview_Click(object sender, EventArgs e) {
            PrepareEngine().ShowPreview();
        }

        /// <summary>
        /// build up PrintEngine
        /// </summary>
        /// <returns></returns>
        private PrintEngine PrepareEngine() {
            //we werken op de inhoud van mPrint, wat wordt aangeduid door ai38 checkbox gebruiker
            //en moet in de juiste structuur worden platgeslagen
            FillPrintList(mLists);
            // A new engine is created on every call, so nothing from an earlier preview is carried
            // into it.
            PrintEngine pe = new PrintEngine(ProsoftWorkspaceContext.Current.DoipTableManager.DoipTable, FrmMain.Filename);
            DoipTable d = ProsoftWorkspaceContext.Current.DoipTableManager.DoipTable;
            // In list mode each section below is guarded by its list code in mPrint and adds print
            // objects for each page the item requires.
            if (mLists) {
                //centrale units
                if (mPrint[250]) {
                    for (int i = 0; i < d.Centrales.Count; i++) {
                        for (int j = 0; j < d.Centrales.Values[i].RequiredPages; j++) {
                            // Pages are passed one-based: an item with RequiredPages 2 adds pages
                            // 1 and 2.
                            pe.AddPrintObject(d.Centrales.Values[i], d.Centrales.Keys[i], 250, j + 1);
                        }
                    }
                }

                //output interfaces
                if (mPrint[207]) {
                    for (int i = 0; i < d.OutputInterfaces.Count; i++) {
                        for (int j = 0; j < d.OutputInterfaces.Values[i].RequiredPages; j++) {
                            // This overload gets no page number, so the identical call is repeated
                            // once per required page.
                            pe.AddPrintObject(d.OutputInterfaces.Values[i], d.OutputInterfaces.Keys[i], 207);
                        }
                    }
                }

                // si is shared by the relay, dimmer and motor sections and cleared per central
                // unit; keyed by an interface's start number, it orders that unit's interfaces by
                // ascending start.
                SortedList<int, OutputInterface> si = new SortedList<int, OutputInterface>();
                //input interfaces;
                if (mPrint[211]) {
                    for (int i = 0; i < d.InputInterfaces.Count; i++) {
                        // Adds one object per input interface, always as page 1, without reading
                        // RequiredPages.
                        pe.AddPrintObject(d.InputInterfaces.Values[i], d.InputInterfaces.Keys[i], 211, 1);
                    }
                }
                //Rooms
                if (mPrint[101]) {
                    //nummering begint bij 1
                    for (int i = 1; i < d.Rooms.Count; i++) {
                        for (int j = 0; j < d.Rooms.Values[i].RequiredPages; j++) {
                            // The loop starts at position 1, so the room at position 0 is not
                            // added, and the position i is passed as the number rather than the
                            // room's key.
                            pe.AddPrintObject(d.Rooms.Values[i], i, 101, j + 1);
                        }
                    }
                }

                //Relays
                if (mPrint[1]) {
                    for (int i = 0; i < d.Centrales.Count; i++) {
                        si.Clear();
                        for (int j = 0; j < d.OutputInterfaces.Count; j++) {
                            // Collects only interfaces on this central unit that have relays and
                            // are not special relay interfaces.
                            if (!d.OutputInterfaces.Values[j].IsSpecialRelayInterface() && d.OutputInterfaces.Values[j].RelCount > 0 && d.OutputInterfaces.Values[j].BusAddress.CentralUnit == d.Centrales.Values[i].Nr) {
                                // Two collected interfaces with the same RelStart would make Add
                                // throw ArgumentException.
                                si.Add(d.OutputInterfaces.Values[j].RelStart, d.OutputInterfaces.Values[j]);
                            }
                        }
                        for (int j = 0; j < si.Count; j++) {
                            foreach (KeyValuePair<int, TTRelay> relay in si.Values[j].mRelays) {
                                for (int k = 0; k < relay.Value.RequiredPages; k++) {
                                    // The printed relay number is the interface's RelStart plus
                                    // the relay's own key; for example RelStart 16 and key 3 give
                                    // relay 19.
                                    pe.AddPrintObject(relay.Value, si.Keys[j] + relay.Key, 1, k + 1);
                                }
                            }
                        }
                    }
                }

                //Dimmers
                if (mPrint[2]) {
                    for (int i = 0; i < d.Centrales.Count; i++) {
                        si.Clear();
                        for (int j = 0; j < d.OutputInterfaces.Count; j++) {
                            // Same scheme as relays, but any interface on this unit with dimmers
                            // counts, ordered by DimStart.
                            if (d.OutputInterfaces.Values[j].DimCount > 0 && d.OutputInterfaces.Values[j].BusAddress.CentralUnit == d.Centrales.Values[i].Nr) {
                                si.Add(d.OutputInterfaces.Values[j].DimStart, d.OutputInterfaces.Values[j]);
                            }
                        }
                        for (int j = 0; j < si.Count; j++) {
                            foreach (KeyValuePair<int, TTDimmer> dimmer in si.Values[j].mDimmers) {
                                for (int k = 0; k < dimmer.Value.RequiredPages; k++) {
                                    // The boolean argument is true only when the interface's Kind
                                    // cast to int equals 242; no page number is passed, so the
                                    // call repeats per page.
                                    pe.AddPrintObject(dimmer.Value, si.Keys[j] + dimmer.Key, 2, (int)si.Values[j].Kind == 242);
                                }
                            }
                        }
                    }
                }

                //Motoren
                if (mPrint[103]) {
                    for (int i = 0; i < d.Centrales.Count; i++) {
                        si.Clear();
                        for (int j = 0; j < d.OutputInterfaces.Count; j++) {
                            // Motor interfaces are those whose GetGroup() returns 4, ordered by
                            // MotStart; each motor's number is MotStart plus its key.
                            if (d.OutputInterfaces.Values[j].GetGroup() == 4 && d.OutputInterfaces.Values[j].BusAddress.CentralUnit == d.Centrales.Values[i].Nr) {
                                si.Add(d.OutputInterfaces.Values[j].MotStart, d.OutputInterfaces.Values[j]);
                            }
                        }
                        for (int j = 0; j < si.Count; j++) {
                            foreach (KeyValuePair<int, be.cyladex.nbtfile.doip.motors.TTMotor> motor in si.Values[j].mMotors) {
                                for (int k = 0; k < motor.Value.RequiredPages; k++) {
                                    pe.AddPrintObject(motor.Value, si.Keys[j] + motor.Key, 103);
                                }
                            }
                        }
                    }
                }

                //Sensoren
                if (mPrint[213]) {
                    // Sensors come from GetFunctionList over Functions.Sensor with false as second
                    // argument, and keep the key that list supplies.
                    foreach (KeyValuePair<int, TTSensor> sensor in d.GetFunctionList<TTSensor>(Functions.Sensor, false)) {
                        for (int i = 0; i < sensor.Value.RequiredPages; i++) {
                            pe.AddPrintObject(sensor.Value, sensor.Key, 213, i + 1);
                        }
                    }
                }

                //audio zones
                if (mPrint[31]) {
                    // Audio zones follow the same pattern as sensors, using Functions.Audio.
                    foreach (KeyValuePair<int, TTAudioZone> zone in d.GetFunctionList<TTAudioZone>(Functions.Audio, false)) {
                        for (int i = 0; i < zone.Value.RequiredPages; i++) {
                            pe.AddPrintObject(zone.Value, zone.Key, 31, i + 1);
                        }
                    }
                }

                //local moods
                if (mPrint[8]) {
                    //nummering begint bij 0
                    for (int i = 0; i < d.Localmoods.Count; i++) {
                        for (int j = 0; j < d.Localmoods.Values[i].RequiredPages; j++) {
                            // Local moods pass their own table keys, so numbering follows the
                            // table rather than the loop position.
                            pe.AddPrintObject(d.Localmoods.Values[i], d.Localmoods.Keys[i], 8, j + 1);
                        }
                    }
                }

                //Flags
                if (mPrint[15]) {
                    for (int i = 0; i < d.Flags.Count; i++) {
                        for (int j = 0; j < d.Flags.Values[i].RequiredPages; j++) {
                            // Flags use the overload without a page number, repeated once per
                            // required page.
                            pe.AddPrintObject(d.Flags.Values[i], d.Flags.Keys[i], 15);
                        }
                    }
                }

                //input interface layouts
                if (mPrint[100]) {
                    for (int i = 0; i < d.InputInterfaces.Count; i++) {
                        for (int j = 0; j < d.InputInterfaces.Values[i].RequiredPages; j++) {
                            // Layouts use the overload taking true and a one-based page;
                            // input-interface mode below makes the same call.
                            pe.AddPrintObject(d.InputInterfaces.Values[i], d.InputInterfaces.Keys[i], 100, true, j + 1);
                        }
                    }
                }

            }
            else {
                //input interface
                for (int i = 0; i < mPrint.Count; i++) {
                    // Only checked interfaces print; mPrint keys are interface keys in this mode,
                    // so which indexes InputInterfaces directly.
                    if (mPrint.Values[i]) {
                        int which = mPrint.Keys[i];
                        for (int j = 0; j < d.InputInterfaces[which].RequiredPages; j++) {
                            pe.AddPrintObject(d.InputInterfaces[which], which, 100, true, j + 1);
                        }
                    }
                }
            }
            // The engine is returned unprinted; the caller decides between Print and ShowPreview.
            return pe;

        }

        /// <summary>
        /// Each preset handler acts only for the button becoming checked, since CheckedChanged also
        /// fires for the button being cleared.
        /// </summary>
        private void rdbPrintAll_CheckedChanged(object sender, EventArgs e) {
            if (rdbPrintAll.Checked) {
                // kzenalbezig stays true while the preset sets checks, so clbLists_ItemCheck does
                // not jump to the custom button midway.
                kzenalbezig = true;
                if (!mLists) {
                    // Leaving input-interface mode reloads the fixed lists before the checks are
                    // applied.
                    FillList(true);
                }
                //alles checken
                for (int i = 0; i < clbLists.Items.Count; i++) {
                    // Unlike the constructor, this checks every entry, including code 100.
                    clbLists.SetItemChecked(i, true);
                }
                kzenalbezig = false;
            }
        }

        private void rdbPrintBasic_CheckedChanged(object sender, EventArgs e) {
            if (rdbPrintBasic.Checked) {
                kzenalbezig = true;
                if (!mLists) {
                    FillList(true);
                }
                for (int i = 0; i < clbLists.Items.Count; i++) {
                    // Checks codes 1, 2, 103, 213, 101, 207, 211, 31 and 250, and unchecks 8, 15
                    // and 100.
                    switch (((CmbObject)clbLists.Items[i]).Index) {
                        //gets: 
                        //Relays
                        //Dimmers
                        //motoren
                        //sensoren
                        //rooms
                        //audio zones
                        //i/o interfaces
                        case 1:
                        case 2:
                        case 103:
                        case 213:
                        case 101:
                        case 207:
                        case 211:
                        case 31:
                        case 250:
                            //centralunits
                            clbLists.SetItemChecked(i, true);
                            break;
                        default:
                            clbLists.SetItemChecked(i, false);
                            break;
                    }
                }
                kzenalbezig = false;
            }
        }

        private void rdbPrintFunctions_CheckedChanged(object sender, EventArgs e) {
            if (rdbPrintFunctions.Checked) {
                kzenalbezig = true;
                if (!mLists) {
                    FillList(true);
                }
                for (int i = 0; i < clbLists.Items.Count; i++) {
                    // Codes not listed here, namely 250, 8 and 15, fall to default and end up
                    // checked; every listed code is unchecked.
                    switch (((CmbObject)clbLists.Items[i]).Index) {
                        //behaalve
                        //Relays
                        case 1:
                        //Dimmers
                        case 2:
                        //motoren
                        case 103:
                        //sensoren
                        case 213:
                        //zones
                        case 31:
                        case 101:
                        //i/o interfaces
                        case 207:
                        case 211:
                        case 100:
                            clbLists.SetItemChecked(i, false);
                            break;
                        default:
                            clbLists.SetItemChecked(i, true);
                            break;
                    }
                }
                kzenalbezig = false;
            }
        }

        private void rdbPrintInterfaces_CheckedChanged(object sender, EventArgs e) {
            if (rdbPrintInterfaces.Checked) {
                kzenalbezig = true;
                if (!mLists) {
                    FillList(true);
                }
                for (int i = 0; i < clbLists.Items.Count; i++) {
                    // Only the input-interface list (211) and the input-interface layouts (100)
                    // stay checked.
                    switch (((CmbObject)clbLists.Items[i]).Index) {
                        case 211:
                        case 100:
                            clbLists.SetItemChecked(i, true);
                            break;
                        default:
                            clbLists.SetItemChecked(i, false);
                            break;
                    }
                }
                kzenalbezig = false;
            }

        }

        private void rdbPrintCustom_CheckedChanged(object sender, EventArgs e) {
            // Custom keeps the current checks; it reloads only when leaving input-interface mode,
            // and the reloaded entries all start unchecked.
            if (rdbPrintCustom.Checked && !mLists) {
                FillList(true);
            }
        }

        private void rdbPrintIInterface_CheckedChanged(object sender, EventArgs e) {
            if (rdbPrintIInterface.Checked) {
                // Replaces the entries with one unchecked entry per input interface and clears
                // mLists.
                FillList(false);
            }
        }

        private void clbLists_ItemCheck(object sender, ItemCheckEventArgs e) {
            // A hand-made check in list mode selects the custom button; mLists is true then, so
            // rdbPrintCustom_CheckedChanged does not reload the list.
            if (!kzenalbezig && mLists) {
                rdbPrintCustom.Checked = true;
            }
        }

        #region Designer generated code

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        protected override void Dispose(bool disposing) {
            // Disposes the designer container, which owns the three tooltips.
            if (disposing && (components != null)) {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        /// <summary>
        /// This method is required for Windows Forms designer support.
        /// Do not change the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent() {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FormPrint));
            this.grbPrinter = new System.Windows.Forms.GroupBox();
            this.rdbPrintIInterface = new System.Windows.Forms.RadioButton();
            this.rdbPrintInterfaces = new System.Windows.Forms.RadioButton();
            this.rdbPrintFunctions = new System.Windows.Forms.RadioButton();
            this.clbLists = new System.Windows.Forms.CheckedListBox();
            this.rdbPrintCustom = new System.Windows.Forms.RadioButton();
            this.rdbPrintBasic = new System.Windows.Forms.RadioButton();
            this.rdbPrintAll = new System.Windows.Forms.RadioButton();
            this.btnOK = new System.Windows.Forms.Button();
            this.btnCancel = new System.Windows.Forms.Button();
            this.tipPrintAll = new System.Windows.Forms.ToolTip(this.components);
            this.tipBasic = new System.Windows.Forms.ToolTip(this.components);
            this.tipCustom = new System.Windows.Forms.ToolTip(this.components);
            this.btnPreview = new System.Windows.Forms.Button();
            this.grbPrinter.SuspendLayout();
            this.SuspendLayout();
            // 
            // grbPrinter
            // 
            this.grbPrinter.Controls.Add(this.clbLists);
            this.grbPrinter.Controls.Add(this.rdbPrintIInterface);
            this.grbPrinter.Controls.Add(this.rdbPrintInterfaces);
            this.grbPrinter.Controls.Add(this.rdbPrintFunctions);
            this.grbPrinter.Controls.Add(this.rdbPrintCustom);
            this.grbPrinter.Controls.Add(this.rdbPrintBasic);
            this.grbPrinter.Controls.Add(this.rdbPrintAll);
            resources.ApplyResources(this.grbPrinter, "grbPrinter");
            this.grbPrinter.Name = "grbPrinter";
            this.grbPrinter.TabStop = false;
            // 
            // rdbPrintIInterface
            // 
            resources.ApplyResources(this.rdbPrintIInterface, "rdbPrintIInterface");
            this.rdbPrintIInterface.Name = "rdbPrintIInterface";
            this.rdbPrintIInterface.TabStop = true;
            this.rdbPrintIInterface.UseVisualStyleBackColor = true;
            this.rdbPrintIInterface.CheckedChanged += new System.EventHandler(this.rdbPrintIInterface_CheckedChanged);
            // 
            // rdbPrintInterfaces
            // 
            resources.ApplyResources(this.rdbPrintInterfaces, "rdbPrintInterfaces");
            this.rdbPrintInterfaces.Name = "rdbPrintInterfaces";
            this.rdbPrintInterfaces.TabStop = true;
            this.rdbPrintInterfaces.UseVisualStyleBackColor = true;
            this.rdbPrintInterfaces.CheckedChanged += new System.EventHandler(this.rdbPrintInterfaces_CheckedChanged);
            // 
            // rdbPrintFunctions
            // 
            resources.ApplyResources(this.rdbPrintFunctions, "rdbPrintFunctions");
            this.rdbPrintFunctions.Name = "rdbPrintFunctions";
            this.rdbPrintFunctions.TabStop = true;
            this.rdbPrintFunctions.UseVisualStyleBackColor = true;
            this.rdbPrintFunctions.CheckedChanged += new System.EventHandler(this.rdbPrintFunctions_CheckedChanged);
            // 
            // clbLists
            // 
            this.clbLists.CheckOnClick = true;
            resources.ApplyResources(this.clbLists, "clbLists");
            this.clbLists.FormattingEnabled = true;
            this.clbLists.MultiColumn = true;
            this.clbLists.Name = "clbLists";
            this.clbLists.ItemCheck += new System.Windows.Forms.ItemCheckEventHandler(this.clbLists_ItemCheck);
            // 
            // rdbPrintCustom
            // 
            resources.ApplyResources(this.rdbPrintCustom, "rdbPrintCustom");
            this.rdbPrintCustom.Name = "rdbPrintCustom";
            this.rdbPrintCustom.TabStop = true;
            this.rdbPrintCustom.UseVisualStyleBackColor = true;
            this.rdbPrintCustom.CheckedChanged += new System.EventHandler(this.rdbPrintCustom_CheckedChanged);
            // 
            // rdbPrintBasic
            // 
            resources.ApplyResources(this.rdbPrintBasic, "rdbPrintBasic");
            this.rdbPrintBasic.Name = "rdbPrintBasic";
            this.rdbPrintBasic.TabStop = true;
            this.rdbPrintBasic.UseVisualStyleBackColor = true;
            this.rdbPrintBasic.CheckedChanged += new System.EventHandler(this.rdbPrintBasic_CheckedChanged);
            // 
            // rdbPrintAll
            // 
            resources.ApplyResources(this.rdbPrintAll, "rdbPrintAll");
            this.rdbPrintAll.Name = "rdbPrintAll";
            this.rdbPrintAll.TabStop = true;
            this.rdbPrintAll.UseVisualStyleBackColor = true;
            this.rdbPrintAll.CheckedChanged += new System.EventHandler(this.rdbPrintAll_CheckedChanged);
            // 
            // btnOK
            // 
            resources.ApplyResources(this.btnOK, "btnOK");
            this.btnOK.Name = "btnOK";
            this.btnOK.Click += new System.EventHandler(this.btnOK_Click);
            // 
            // btnCancel
            // 
            this.btnCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            resources.ApplyResources(this.btnCancel, "btnCancel");
            this.btnCancel.Name = "btnCancel";
            // 
            // tipPrintAll
            // 
            this.tipPrintAll.ToolTipTitle = "Print all:";
            // 
            // tipBasic
            // 
            this.tipBasic.ToolTipTitle = "Print basic lists";
            // 
            // tipCustom
            // 
            this.tipCustom.ToolTipTitle = "Print custom information";
            // 
            // btnPreview
            // 
            resources.ApplyResources(this.btnPreview, "btnPreview");
            this.btnPreview.Name = "btnPreview";
            this.btnPreview.UseVisualStyleBackColor = true;
            this.btnPreview.Click += new System.EventHandler(this.btnPreview_Click);
            // 
            // FormPrint
            // 
            this.AcceptButton = this.btnOK;
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.CancelButton = this.btnCancel;
            this.Controls.Add(this.btnPreview);
            this.Controls.Add(this.btnCancel);
            this.Controls.Add(this.btnOK);
            this.Controls.Add(this.grbPrinter);
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "FormPrint";
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.grbPrinter.ResumeLayout(false);
            this.grbPrinter.PerformLayout();
            this.ResumeLayout(false);

        }

        #endregion
        #endregion
    }
}
