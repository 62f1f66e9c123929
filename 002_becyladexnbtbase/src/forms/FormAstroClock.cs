/*
 * Edits an astro clock device in a dialog with a name, a latitude/longitude pair and two event
 * lines (sunrise and sunset), each holding a signed offset in seconds and a function set. The
 * constructor either creates a new device through the workspace table manager and starts a
 * location watcher to prefill the coordinates, or works on a clone of an existing device. Controls
 * are filled from the device on open. On OK, SynchronizeAstroClock copies the controls back into
 * the device, the main form is marked unsaved, and the device goes to AddAstroClock. Cancel passes
 * the device to CancelNewDevice instead.
 */
using System;
using System.ComponentModel;
using System.Data;
using System.Linq;
using System.Windows.Forms;
using System.Device.Location;
using be.cyladex.nbtbase.classes;
using be.cyladex.nbtbase.usercontrols;
using be.cyladex.nbtfile.doip;
using be.cyladex.nbtfile.devices;
using be.cyladex.prosoft.forms.IInterfaces;

using Microsoft.Win32;
using System.Diagnostics;

namespace be.cyladex.nbtbase.forms
{
    public class FormAstroClock : Form, IInterfaces.INewDeviceScreenT<TTAstroClock>, INewDeviceScreen
    {
        /// <summary>
        /// Parent form, cast to FormList for the function selector handlers and used on OK to reach
        /// SetSaved.
        /// </summary>
        private Form _frmParent;

        /// <summary>
        /// The working device edited by every control: freshly created for a new device, otherwise
        /// a clone of the one passed in.
        /// </summary>
        private TTAstroClock _astroClock;
        /// <summary>
        /// Created only for new devices and null otherwise, which Dispose checks before releasing
        /// it.
        /// </summary>
        private GeoCoordinateWatcher _watcher;
        /// <summary>
        /// True when the constructor received null; it selects the default control values and
        /// decides whether location updates are applied.
        /// </summary>
        private bool _isNew;
        /// <summary>
        /// Format arguments are latitude first, then longitude, at zoom level 18.
        /// </summary>
        private static readonly string urlTemplate = "https://www.google.be/maps/@{0},{1},18z";

        public FormAstroClock(TTAstroClock astroClock, FormList parent)
        {
            _frmParent = parent;
            InitializeComponent();
            bool loadCoordinates = false;
            _astroClock = astroClock;
            if (_astroClock == null)
            {
                _isNew = true;


                // The new device is created on the active central unit's number.
                _astroClock = WorkspaceContext.ProsoftWorkspaceContext.Current.DoipTableManager.CreateAstroClock(WorkspaceContext.ProsoftWorkspaceContext.Current.ActiveCentralUnit.Nr, 0, 0);
                // Forces the first event to SUNRISE with a zero offset, keeping the function set
                // the created device already holds at index 0.
                _astroClock.EventAction[0] = new Tuple<TTAstroClock.Events, double, TTFncSet>(TTAstroClock.Events.SUNRISE, 0, _astroClock.EventAction[0].Item3);
                


                // The watcher reports asynchronously, so the coordinate boxes stay empty until
                // CurrentCoordinates_StatusChanged fills them.
                _watcher = new GeoCoordinateWatcher();
                _watcher.StatusChanged += CurrentCoordinates_StatusChanged;
                _watcher.Start();
            }
            else
            {
                // Edits go to the clone, so the caller's device is left unchanged unless OK stores
                // the clone.
                _astroClock = (TTAstroClock)_astroClock.Clone();
                // Only existing devices have coordinates to show now; new ones wait for the
                // watcher.
                loadCoordinates = true;

                _isNew = false;
            }



            txbName.Text = _astroClock.Name;



            // Selectors must get their tables and function before SetFunctionSets assigns their
            // sets.
            FillFuncSelectors(fncSelector0, fncSelector1);
            SetFunctionSets(fncSelector0, fncSelector1);
            SetOffset();
            if (loadCoordinates)
                SetCoordinates();
        }

        private string GetDefaultBrowserPath()
        {
            string urlAssociation = @"htmlfile\shell\open\command";
            using (RegistryKey browserPathKey = Registry.ClassesRoot.OpenSubKey(urlAssociation, false))
            {
                // get rid of quotes
                return ((string)browserPathKey.GetValue(null, null)).Split('"')[1];
            }
        }

        /// <summary>
        /// Reads the ProgId the user chose for http, then that ProgId's open command, lowercases it
        /// and strips the quotes. For example, "C:\App\b.exe" --x "%1" becomes c:\app\b.exe --x %1,
        /// which is cut after the last ".exe" to c:\app\b.exe. If there is no ".exe", it throws and
        /// btnShowOnMaps_Click falls back to GetDefaultBrowserPath.
        /// </summary>
        private string GetUserDefinedBrowserPath()
        {
            string userchoice;
            using (RegistryKey userChoiceKey = Registry.CurrentUser.OpenSubKey(@"Software\Microsoft\Windows\Shell\Associations\UrlAssociations\http\UserChoice"))
            {
                userchoice = userChoiceKey.GetValue("Progid").ToString();
            }

            string urlHandler = userchoice + @"\shell\open\command";

            using (RegistryKey httpKey = Registry.ClassesRoot.OpenSubKey(urlHandler))
            {
                urlHandler = httpKey.GetValue(null).ToString().ToLower().Replace("\"", "");

                if (urlHandler.Contains(".exe"))
                {
                    return urlHandler.Substring(0, urlHandler.LastIndexOf(".exe", StringComparison.Ordinal) + ".exe".Length);
                }
            }

            throw new Exception("Could not determin default user browser");

        }

        /// <summary>
        /// Disposing the Process object releases only its handle; the started browser keeps
        /// running.
        /// </summary>
        private void OpenURL(string pathToBrowser, string url)
        {
            using (var proc = new Process())
            {
                proc.StartInfo.FileName = pathToBrowser;
                proc.StartInfo.Arguments = url;
                proc.Start();
            }
        }


        /// <summary>
        /// Each selector gets the doip table, the parent function and index values, and this device
        /// as its Function. Its New and Edit buttons are routed to the handlers in the FncSelector
        /// region.
        /// </summary>
        private void FillFuncSelectors(params FncSelector[] fncSelectors)
        {
            foreach (FncSelector fncSelector in fncSelectors)
            {
                fncSelector.setTables(WorkspaceContext.ProsoftWorkspaceContext.Current.DoipTableManager.DoipTable);
                fncSelector.setParentFnc(27);
                fncSelector.setParentIndex(0);
                fncSelector.Function = _astroClock;
                fncSelector.New_Button_Clicked += new FncSelectorNewHandler(fncSelector_New_Button_Clicked);
                fncSelector.Edit_Button_Clicked += new FncSelectorEditHandler(fncSelector_Edit_Button_Clicked);
            }
        }

        private void SetCoordinates()
        {

            // Uses the same CoordinatesFormatter that SynchronizeAstroClock and
            // btnShowOnMaps_Click use to parse the text back.
            txtLatitude.Text = _astroClock.Latitude.ToString(TTAstroClock.CoordinatesFormatter);
            txtLongitude.Text = _astroClock.Longitude.ToString(TTAstroClock.CoordinatesFormatter);
        }
        /// <summary>
        /// For a new device, every selector gets an empty TTFncSet. Otherwise selector i gets
        /// EventAction[i].Item3, and selectors past the end of EventAction are disabled. For
        /// example, with one event, fncSelector0 shows its set and fncSelector1 is disabled.
        /// </summary>
        private void SetFunctionSets(params FncSelector[] fncSelectors)
        {

            if (_isNew)
            {
                foreach (var fncSelector in fncSelectors)
                {
                    fncSelector.setFncSet(new TTFncSet(), -1, false, false);
                }
                return;
            }
            int counter = 0;
            foreach (var fncSelector in fncSelectors)
            {
                if (_astroClock.EventAction.Count - 1 < counter)
                    fncSelector.Enabled = false;
                else
                {
                    TTFncSet ttFncset = _astroClock.EventAction[counter].Item3;
                    fncSelector.setFncSet(ttFncset, -1, false, false);
                    counter++;
                }
            }
        }

        /// <summary>
        /// A new device defaults both lines to "after". Otherwise, for the first two events, the
        /// sign of Item2 picks the before or after radio button and the absolute value is added to
        /// the picker, which starts at 2000-01-01 00:00:00. For example, -5400 checks Before and
        /// shows 01:30:00.
        /// </summary>
        private void SetOffset()
        {
            if (_isNew)
            {
                rdbSunRiseAfter.Checked = true;
                rdbSunSetAfter.Checked = true;
                return;
            }
            var events = _astroClock.EventAction.Take(2);
            int counter = 0;
            foreach (var astroEvent in events)
            {
                var offset = Math.Abs(astroEvent.Item2);//in seconds


                if (counter == 0)
                {
                    if (astroEvent.Item2 < 0)
                    {
                        rdbSunRiseBefore.Checked = true;
                        rdbSunRiseAfter.Checked = false;

                    }
                    else
                    {
                        rdbSunRiseBefore.Checked = false;
                        rdbSunRiseAfter.Checked = true;

                    }
                    dateTimePickerSunRise.Value = dateTimePickerSunRise.Value.AddSeconds(offset);
                }
                else
                {
                    if (astroEvent.Item2 < 0)
                    {
                        rdbSunSetBefore.Checked = true;
                        rdbSunSetAfter.Checked = false;

                    }
                    else
                    {
                        rdbSunSetBefore.Checked = false;
                        rdbSunSetAfter.Checked = true;

                    }
                    dateTimePickerSunSet.Value = dateTimePickerSunSet.Value.AddSeconds(offset);
                }
                counter++;
            }
        }

        /// <summary>
        /// Double.Parse throws FormatException on text it can't read. The Validated handlers have
        /// already swapped commas for dots by the time OK is pressed.
        /// </summary>
        private void SynchronizeAstroClock()
        {
            _astroClock.Longitude = Double.Parse(txtLongitude.Text, TTAstroClock.CoordinatesFormatter);
            _astroClock.Latitude = Double.Parse(txtLatitude.Text, TTAstroClock.CoordinatesFormatter);
            SynchronizedLine(0, TTAstroClock.Events.SUNRISE, rdbSunRiseBefore, rdbSunRiseAfter, dateTimePickerSunRise, fncSelector0);
            SynchronizedLine(1, TTAstroClock.Events.SUNSET, rdbSunSetBefore, rdbSunSetAfter, dateTimePickerSunSet, fncSelector1);
        }

        /// <summary>
        /// Rebuilds one event line from the picker's time of day in seconds, negated when Before is
        /// checked. For example, 00:45:00 with Before checked gives -2700. It overwrites
        /// EventAction[index], so that index must already exist.
        /// </summary>
        private void SynchronizedLine(int index, TTAstroClock.Events astroEvent, RadioButton rdbBefore, RadioButton rdbAfter, DateTimePicker dateTime, FncSelector selector)
        {
            var tTFncSet = selector.GetTTFncSet();
            var timeSpan = new TimeSpan(dateTime.Value.Hour, dateTime.Value.Minute, dateTime.Value.Second);
            _astroClock.EventAction[index] = new Tuple<TTAstroClock.Events, double, TTFncSet>(astroEvent, timeSpan.TotalSeconds * ((rdbBefore.Checked) ? -1 : 1), tTFncSet);
        }


        #region FncSelector
        private TTDevice fncSelector_New_Button_Clicked(FncSelector sender)
        {
            TTDevice newValue = Classes.FunctionSelectorButtonHandler.Handle_New_Press(WorkspaceContext.ProsoftWorkspaceContext.Current.DoipTableManager.DoipTable, (FormList)_frmParent, sender.GetTTFncSet().mFnc, null);
            return newValue;
        }
        private TTDevice fncSelector_Edit_Button_Clicked(FncSelector sender)
        {
            TTFncSet data = sender.GetTTFncSet();
            TTDevice newValue = Classes.FunctionSelectorButtonHandler.TryHandle_Edit_Press(WorkspaceContext.ProsoftWorkspaceContext.Current.DoipTableManager.DoipTable, (FormList)_frmParent, data.mFnc, data.Load, data.Centrale);
            return newValue;
        }
        #endregion FncSelector

        /// <summary>
        /// Set only in btnOK_Click, so it stays null after Cancel or after closing the window.
        /// </summary>
        public TTAstroClock NewDevice { get; private set; }

        /// <summary>
        /// Ignored for existing devices. If permission is denied, the watcher is detached and
        /// released. NoData and Initializing leave it waiting. Any other status copies the current
        /// position into the device and releases the watcher, so coordinates are applied at most
        /// once.
        /// </summary>
        private void CurrentCoordinates_StatusChanged(object sender, GeoPositionStatusChangedEventArgs e)
        {
            if (!_isNew)
                return;

            if (_watcher.Permission == GeoPositionPermission.Denied)
            {
                // Unsubscribing first stops further status events from reaching this form.
                _watcher.StatusChanged -= CurrentCoordinates_StatusChanged;
                _watcher.Stop();
                _watcher.Dispose();
            }
            else
            {
                if (e.Status == GeoPositionStatus.NoData)
                {
                }
                else if (e.Status == GeoPositionStatus.Initializing)
                {
                }
                else
                {
                    _astroClock.Longitude = _watcher.Position.Location.Longitude;
                    _astroClock.Latitude = _watcher.Position.Location.Latitude;

                    _watcher.StatusChanged -= CurrentCoordinates_StatusChanged;
                    _watcher.Stop();
                    _watcher.Dispose();

                    // Shows the coordinates just copied into the device.
                    SetCoordinates();

                }
            }
        }

        /// <summary>
        /// A blank or whitespace name is rejected by restoring the device's current name; otherwise
        /// the trimmed text is stored.
        /// </summary>
        private void txbName_Leave(object sender, EventArgs e)
        {
            if (!txbName.Text.Trim().Equals(""))
                _astroClock.Name = txbName.Text.Trim();
            else
                txbName.Text = _astroClock.Name;
        }

        private void btnCancel_Click(object sender, EventArgs e)
        {
            // Runs for new and cloned devices alike.
            WorkspaceContext.ProsoftWorkspaceContext.Current.DoipTableManager.CancelNewDevice(_astroClock);
            this.Dispose();
            this.Close();
        }

        private void btnOK_Click(object sender, EventArgs e)
        {
            // Moving focus makes the edited control's Leave and Validated handlers run first, so
            // the name is stored and commas are replaced before the values are read.
            btnOK.Focus();
            // Same reference as _astroClock, so NewDevice also carries the values synchronized
            // next.
            NewDevice = _astroClock;

            SynchronizeAstroClock();
            if (_frmParent is FormList)
                ((FormList)_frmParent).FrmMain.SetSaved(false);
            else if (_frmParent is FormMain)
                ((FormMain)_frmParent).SetSaved(false);

            // The device is handed over only after synchronization, so it reaches the table
            // manager complete.
            WorkspaceContext.ProsoftWorkspaceContext.Current.DoipTableManager.AddAstroClock(_astroClock);

            this.Close();
            this.Dispose();
        }

        /// <summary>
        /// Turns input such as 50,85 into 50.85 before it is parsed.
        /// </summary>
        private void txtLatitude_Validated(object sender, EventArgs e)
        {
            txtLatitude.Text = txtLatitude.Text.Replace(",", ".");
        }

        private void txtLongitude_Validated(object sender, EventArgs e)
        {
            txtLongitude.Text = txtLongitude.Text.Replace(",", ".");
        }

        /// <summary>
        /// Builds the map URL from the escaped text of both coordinate boxes and opens it in the
        /// user's chosen browser, falling back to the htmlfile open command.
        /// </summary>
        private void btnShowOnMaps_Click(object sender, EventArgs e)
        {
            // Throws here if the latitude text can't be parsed, before any browser lookup.
            _astroClock.Latitude = double.Parse(txtLatitude.Text, TTAstroClock.CoordinatesFormatter);

            string pathToUserBrowser;
            try
            {
                pathToUserBrowser = GetUserDefinedBrowserPath();
            }
            catch (Exception)
            {
                //Couldn't get the user defined browser. Using the default one instead.
                pathToUserBrowser = GetDefaultBrowserPath();
            }
            OpenURL(pathToUserBrowser, string.Format(urlTemplate, Uri.EscapeDataString(txtLatitude.Text), Uri.EscapeDataString(txtLongitude.Text)));
        }

        /// <summary>
        /// Returns null unless OK was pressed.
        /// </summary>
        public TTDevice GetNewDevice()
        {
            return NewDevice;
        }

        /// <summary>
        /// Also releases the location watcher when one was created, unsubscribing first so that no
        /// status event arrives during disposal.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            if (disposing && _watcher != null)
            {
                _watcher.StatusChanged -= CurrentCoordinates_StatusChanged;
                _watcher.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        /// <summary>
        /// Both pickers are limited to the single day from 2000-01-01 and use a custom format with
        /// up-down arrows, so they act as time-of-day inputs for the offsets. AcceptButton and
        /// CancelButton bind Enter to OK and Escape to Cancel.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FormAstroClock));
            this.btnOK = new System.Windows.Forms.Button();
            this.btnCancel = new System.Windows.Forms.Button();
            this.grbOutput = new System.Windows.Forms.GroupBox();
            this.tblMain = new System.Windows.Forms.TableLayoutPanel();
            this.panel1 = new System.Windows.Forms.Panel();
            this.dateTimePickerSunSet = new System.Windows.Forms.DateTimePicker();
            this.rdbSunSetAfter = new System.Windows.Forms.RadioButton();
            this.rdbSunSetBefore = new System.Windows.Forms.RadioButton();
            this.lblSunSetOffset = new System.Windows.Forms.Label();
            this.lblSunSet = new System.Windows.Forms.Label();
            this.fncSelector1 = new be.cyladex.nbtbase.usercontrols.FncSelector();
            this.fncSelector0 = new be.cyladex.nbtbase.usercontrols.FncSelector();
            this.lblSunrise = new System.Windows.Forms.Label();
            this.pnlSunrise = new System.Windows.Forms.Panel();
            this.dateTimePickerSunRise = new System.Windows.Forms.DateTimePicker();
            this.rdbSunRiseAfter = new System.Windows.Forms.RadioButton();
            this.rdbSunRiseBefore = new System.Windows.Forms.RadioButton();
            this.lblSunRiseOffset = new System.Windows.Forms.Label();
            this.txbName = new System.Windows.Forms.TextBox();
            this.lblName = new System.Windows.Forms.Label();
            this.grbFunctionName = new System.Windows.Forms.GroupBox();
            this.grbCoorinates = new System.Windows.Forms.GroupBox();
            this.btnShowOnMaps = new System.Windows.Forms.Button();
            this.label4 = new System.Windows.Forms.Label();
            this.lblLatitudeEx1 = new System.Windows.Forms.Label();
            this.txtLatitude = new System.Windows.Forms.TextBox();
            this.label1 = new System.Windows.Forms.Label();
            this.txtLongitude = new System.Windows.Forms.TextBox();
            this.lblLongitude = new System.Windows.Forms.Label();
            this.grbOutput.SuspendLayout();
            this.tblMain.SuspendLayout();
            this.panel1.SuspendLayout();
            this.pnlSunrise.SuspendLayout();
            this.grbFunctionName.SuspendLayout();
            this.grbCoorinates.SuspendLayout();
            this.SuspendLayout();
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
            this.btnCancel.Click += new System.EventHandler(this.btnCancel_Click);
            // 
            // grbOutput
            // 
            resources.ApplyResources(this.grbOutput, "grbOutput");
            this.grbOutput.Controls.Add(this.tblMain);
            this.grbOutput.Name = "grbOutput";
            this.grbOutput.TabStop = false;
            // 
            // tblMain
            // 
            resources.ApplyResources(this.tblMain, "tblMain");
            this.tblMain.Controls.Add(this.panel1, 0, 4);
            this.tblMain.Controls.Add(this.lblSunSet, 0, 3);
            this.tblMain.Controls.Add(this.fncSelector1, 0, 5);
            this.tblMain.Controls.Add(this.fncSelector0, 0, 2);
            this.tblMain.Controls.Add(this.lblSunrise, 0, 0);
            this.tblMain.Controls.Add(this.pnlSunrise, 0, 1);
            this.tblMain.Name = "tblMain";
            // 
            // panel1
            // 
            this.panel1.Controls.Add(this.dateTimePickerSunSet);
            this.panel1.Controls.Add(this.rdbSunSetAfter);
            this.panel1.Controls.Add(this.rdbSunSetBefore);
            this.panel1.Controls.Add(this.lblSunSetOffset);
            resources.ApplyResources(this.panel1, "panel1");
            this.panel1.Name = "panel1";
            // 
            // dateTimePickerSunSet
            // 
            resources.ApplyResources(this.dateTimePickerSunSet, "dateTimePickerSunSet");
            this.dateTimePickerSunSet.Format = System.Windows.Forms.DateTimePickerFormat.Custom;
            this.dateTimePickerSunSet.MaxDate = new System.DateTime(2000, 1, 2, 0, 0, 0, 0);
            this.dateTimePickerSunSet.MinDate = new System.DateTime(2000, 1, 1, 0, 0, 0, 0);
            this.dateTimePickerSunSet.Name = "dateTimePickerSunSet";
            this.dateTimePickerSunSet.ShowUpDown = true;
            this.dateTimePickerSunSet.Value = new System.DateTime(2000, 1, 1, 0, 0, 0, 0);
            // 
            // rdbSunSetAfter
            // 
            resources.ApplyResources(this.rdbSunSetAfter, "rdbSunSetAfter");
            this.rdbSunSetAfter.Name = "rdbSunSetAfter";
            this.rdbSunSetAfter.TabStop = true;
            this.rdbSunSetAfter.Tag = "+";
            this.rdbSunSetAfter.UseVisualStyleBackColor = true;
            // 
            // rdbSunSetBefore
            // 
            resources.ApplyResources(this.rdbSunSetBefore, "rdbSunSetBefore");
            this.rdbSunSetBefore.Name = "rdbSunSetBefore";
            this.rdbSunSetBefore.TabStop = true;
            this.rdbSunSetBefore.Tag = "-";
            this.rdbSunSetBefore.UseVisualStyleBackColor = true;
            // 
            // lblSunSetOffset
            // 
            resources.ApplyResources(this.lblSunSetOffset, "lblSunSetOffset");
            this.lblSunSetOffset.Name = "lblSunSetOffset";
            // 
            // lblSunSet
            // 
            resources.ApplyResources(this.lblSunSet, "lblSunSet");
            this.lblSunSet.Name = "lblSunSet";
            // 
            // fncSelector1
            // 
            this.fncSelector1.ColorVisible = false;
            this.fncSelector1.DelayVisible = false;
            resources.ApplyResources(this.fncSelector1, "fncSelector1");
            this.fncSelector1.FadeEnabled = false;
            this.fncSelector1.FncSelectorMode = be.cyladex.nbtbase.usercontrols.FncSelectorMode.Normal;
            this.fncSelector1.LayOut = "SingleLine";
            this.fncSelector1.LevelVisible = true;
            this.fncSelector1.Name = "fncSelector1";
            this.fncSelector1.Tag = "1";
            // 
            // fncSelector0
            // 
            resources.ApplyResources(this.fncSelector0, "fncSelector0");
            this.fncSelector0.ColorVisible = false;
            this.fncSelector0.DelayVisible = false;
            this.fncSelector0.FadeEnabled = false;
            this.fncSelector0.FncSelectorMode = be.cyladex.nbtbase.usercontrols.FncSelectorMode.Normal;
            this.fncSelector0.LayOut = "SingleLine";
            this.fncSelector0.LevelVisible = true;
            this.fncSelector0.Name = "fncSelector0";
            this.fncSelector0.Tag = "0";
            // 
            // lblSunrise
            // 
            resources.ApplyResources(this.lblSunrise, "lblSunrise");
            this.lblSunrise.Name = "lblSunrise";
            // 
            // pnlSunrise
            // 
            this.pnlSunrise.Controls.Add(this.dateTimePickerSunRise);
            this.pnlSunrise.Controls.Add(this.rdbSunRiseAfter);
            this.pnlSunrise.Controls.Add(this.rdbSunRiseBefore);
            this.pnlSunrise.Controls.Add(this.lblSunRiseOffset);
            resources.ApplyResources(this.pnlSunrise, "pnlSunrise");
            this.pnlSunrise.Name = "pnlSunrise";
            // 
            // dateTimePickerSunRise
            // 
            resources.ApplyResources(this.dateTimePickerSunRise, "dateTimePickerSunRise");
            this.dateTimePickerSunRise.Format = System.Windows.Forms.DateTimePickerFormat.Custom;
            this.dateTimePickerSunRise.MaxDate = new System.DateTime(2000, 1, 2, 0, 0, 0, 0);
            this.dateTimePickerSunRise.MinDate = new System.DateTime(2000, 1, 1, 0, 0, 0, 0);
            this.dateTimePickerSunRise.Name = "dateTimePickerSunRise";
            this.dateTimePickerSunRise.ShowUpDown = true;
            this.dateTimePickerSunRise.Value = new System.DateTime(2000, 1, 1, 0, 0, 0, 0);
            // 
            // rdbSunRiseAfter
            // 
            resources.ApplyResources(this.rdbSunRiseAfter, "rdbSunRiseAfter");
            this.rdbSunRiseAfter.Name = "rdbSunRiseAfter";
            this.rdbSunRiseAfter.TabStop = true;
            this.rdbSunRiseAfter.Tag = "+";
            this.rdbSunRiseAfter.UseVisualStyleBackColor = true;
            // 
            // rdbSunRiseBefore
            // 
            resources.ApplyResources(this.rdbSunRiseBefore, "rdbSunRiseBefore");
            this.rdbSunRiseBefore.Name = "rdbSunRiseBefore";
            this.rdbSunRiseBefore.TabStop = true;
            this.rdbSunRiseBefore.Tag = "-";
            this.rdbSunRiseBefore.UseVisualStyleBackColor = true;
            // 
            // lblSunRiseOffset
            // 
            resources.ApplyResources(this.lblSunRiseOffset, "lblSunRiseOffset");
            this.lblSunRiseOffset.Name = "lblSunRiseOffset";
            // 
            // txbName
            // 
            resources.ApplyResources(this.txbName, "txbName");
            this.txbName.Name = "txbName";
            this.txbName.Leave += new System.EventHandler(this.txbName_Leave);
            // 
            // lblName
            // 
            resources.ApplyResources(this.lblName, "lblName");
            this.lblName.Name = "lblName";
            // 
            // grbFunctionName
            // 
            this.grbFunctionName.Controls.Add(this.lblName);
            this.grbFunctionName.Controls.Add(this.txbName);
            resources.ApplyResources(this.grbFunctionName, "grbFunctionName");
            this.grbFunctionName.Name = "grbFunctionName";
            this.grbFunctionName.TabStop = false;
            // 
            // grbCoorinates
            // 
            this.grbCoorinates.Controls.Add(this.btnShowOnMaps);
            this.grbCoorinates.Controls.Add(this.label4);
            this.grbCoorinates.Controls.Add(this.lblLatitudeEx1);
            this.grbCoorinates.Controls.Add(this.txtLatitude);
            this.grbCoorinates.Controls.Add(this.label1);
            this.grbCoorinates.Controls.Add(this.txtLongitude);
            this.grbCoorinates.Controls.Add(this.lblLongitude);
            resources.ApplyResources(this.grbCoorinates, "grbCoorinates");
            this.grbCoorinates.Name = "grbCoorinates";
            this.grbCoorinates.TabStop = false;
            // 
            // btnShowOnMaps
            // 
            resources.ApplyResources(this.btnShowOnMaps, "btnShowOnMaps");
            this.btnShowOnMaps.Name = "btnShowOnMaps";
            this.btnShowOnMaps.Click += new System.EventHandler(this.btnShowOnMaps_Click);
            // 
            // label4
            // 
            resources.ApplyResources(this.label4, "label4");
            this.label4.Name = "label4";
            // 
            // lblLatitudeEx1
            // 
            resources.ApplyResources(this.lblLatitudeEx1, "lblLatitudeEx1");
            this.lblLatitudeEx1.Name = "lblLatitudeEx1";
            // 
            // txtLatitude
            // 
            resources.ApplyResources(this.txtLatitude, "txtLatitude");
            this.txtLatitude.Name = "txtLatitude";
            this.txtLatitude.Validated += new System.EventHandler(this.txtLatitude_Validated);
            // 
            // label1
            // 
            resources.ApplyResources(this.label1, "label1");
            this.label1.Name = "label1";
            // 
            // txtLongitude
            // 
            resources.ApplyResources(this.txtLongitude, "txtLongitude");
            this.txtLongitude.Name = "txtLongitude";
            this.txtLongitude.Validated += new System.EventHandler(this.txtLongitude_Validated);
            // 
            // lblLongitude
            // 
            resources.ApplyResources(this.lblLongitude, "lblLongitude");
            this.lblLongitude.Name = "lblLongitude";
            // 
            // FormAstroClock
            // 
            this.AcceptButton = this.btnOK;
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.CancelButton = this.btnCancel;
            this.Controls.Add(this.grbCoorinates);
            this.Controls.Add(this.grbFunctionName);
            this.Controls.Add(this.grbOutput);
            this.Controls.Add(this.btnCancel);
            this.Controls.Add(this.btnOK);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "FormAstroClock";
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.grbOutput.ResumeLayout(false);
            this.grbOutput.PerformLayout();
            this.tblMain.ResumeLayout(false);
            this.tblMain.PerformLayout();
            this.panel1.ResumeLayout(false);
            this.panel1.PerformLayout();
            this.pnlSunrise.ResumeLayout(false);
            this.pnlSunrise.PerformLayout();
            this.grbFunctionName.ResumeLayout(false);
            this.grbFunctionName.PerformLayout();
            this.grbCoorinates.ResumeLayout(false);
            this.grbCoorinates.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        #endregion

        /// <summary>
        /// Stays null unless the designer adds components; Dispose checks for this.
        /// </summary>
        private System.ComponentModel.IContainer components = null;
        private System.Windows.Forms.Button btnOK;
        private System.Windows.Forms.Button btnCancel;
        private System.Windows.Forms.GroupBox grbOutput;
        private System.Windows.Forms.TableLayoutPanel tblMain;
        private be.cyladex.nbtbase.usercontrols.FncSelector fncSelector0;
        private be.cyladex.nbtbase.usercontrols.FncSelector fncSelector1;
        private System.Windows.Forms.Panel panel1;
        private System.Windows.Forms.RadioButton rdbSunSetAfter;
        private System.Windows.Forms.RadioButton rdbSunSetBefore;
        private System.Windows.Forms.Label lblSunSetOffset;
        private System.Windows.Forms.Label lblSunSet;
        private System.Windows.Forms.Label lblSunrise;
        private System.Windows.Forms.Panel pnlSunrise;
        private System.Windows.Forms.RadioButton rdbSunRiseAfter;
        private System.Windows.Forms.RadioButton rdbSunRiseBefore;
        private System.Windows.Forms.Label lblSunRiseOffset;
        private System.Windows.Forms.DateTimePicker dateTimePickerSunRise;
        private System.Windows.Forms.DateTimePicker dateTimePickerSunSet;
        private System.Windows.Forms.TextBox txbName;
        private System.Windows.Forms.Label lblName;
        private System.Windows.Forms.GroupBox grbFunctionName;
        private System.Windows.Forms.GroupBox grbCoorinates;
        private System.Windows.Forms.Label label4;
        private System.Windows.Forms.Label lblLatitudeEx1;
        private System.Windows.Forms.TextBox txtLatitude;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.TextBox txtLongitude;
        private System.Windows.Forms.Label lblLongitude;
        private System.Windows.Forms.Button btnShowOnMaps;
    }
}
