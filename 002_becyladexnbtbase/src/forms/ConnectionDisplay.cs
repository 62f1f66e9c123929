/*
 * A WinForms user control that shows one central-unit connection: its letter and name, a status
 * line, its address or cloud name and port, and either a checklist of artifacts to transmit or
 * reboot, log and log-level controls. The constructor subscribes to the connection's
 * PropertyChanged events through Rx, filtered by property name and delivered on the
 * synchronization context current at construction. LeaveForm disposes those subscriptions. Status
 * changes rebuild the upgrade and downgrade entries by comparing packed and online versions, and
 * GetSelectedTransmitArtifacts turns the checked entries into flags. The mCodeEvent flag wraps
 * checklist changes made by code so the ItemCheck handler does not revert them.
 */
using be.cyladex.connection;
using be.cyladex.connection.Interfaces;
using be.cyladex.nbtbase.classes;
using be.cyladex.nbtbase.Extensions;
using be.cyladex.nbtbase.forms;
using be.cyladex.nbtbase.interfaces;
using be.cyladex.nbtbase.usercontrols;
using be.cyladex.nbtbase.WorkspaceContext;
using be.cyladex.nbtfile.interfaces;
using be.cyladex.prosoft.Classes;
using be.cyladex.prosoft.forms;
using be.cyladex.resources.Resources;
using System;
using System.ComponentModel;
using System.Drawing;
using System.Net;
using System.Resources;
using System.Threading.Tasks;
using System.Windows.Forms;
using System.Reactive.Disposables;
using System.Reactive.Linq;
using System.Threading;

namespace be.cyladex.nbtbase.forms
{
    public class ConnectionDisplay : UserControl, IComparable
    {
        /// <summary>
        /// Holds the four PropertyChanged subscriptions made in the constructor. Disposing it in
        /// LeaveForm detaches every handler at once.
        /// </summary>
        private CompositeDisposable _subscription = new CompositeDisposable();

        public ITranslationResourceService TranslationResourceService { get; set; }

        private ICentraleConnectionManager _connection;
        /// <summary>
        /// The setter returns early when given the same instance. It does not move the Rx
        /// subscriptions, which stay bound to the manager passed to the constructor.
        /// </summary>
        public ICentraleConnectionManager Connection
        {
            get => _connection;
            set
            {
                if (_connection == value) return;
                _connection = value;
            }
        }
        /// <summary>
        /// While true, the Rx filter drops ConnectionStatus changes, so text written through
        /// SetlblStatusText stays on lblState until ReleaseStatusLabel.
        /// </summary>
        private bool _isStatusLabelReserved;
        /// <summary>
        /// Set by SetTransmit. Each Update*Installation method returns at once when this is false,
        /// so receive mode never gets version entries.
        /// </summary>
        private bool _isTransmit;
        private IDoipTableManager _doipTableManager;
        /// <summary>
        /// Address taken from the unit at construction. GetCurrentIp prefers it over the text box,
        /// and SetIpChecked clears it in IP mode so the typed address is used.
        /// </summary>
        private string _innerIp;

        public FormCom mParent;
        /// <summary>
        /// Resource strings for the checklist entries and confirmation texts, loaded from the
        /// assembly that holds ProsoftNames.
        /// </summary>
        private readonly ResourceManager SshRes;

        /// <summary>
        /// Starts true so events raised while the designer builds the controls are ignored. Code
        /// sets it true around its own checklist changes so clbTables_ItemCheck returns without
        /// touching the new value.
        /// </summary>
        private bool mCodeEvent = true;

        /// <summary>
        /// Each entry below is the list item currently representing one artifact. It stays null
        /// until its Update or UpdateClbTables method creates it, and GetSelectedTransmitArtifacts
        /// tests them for null.
        /// </summary>
        ListBoxObject mFirmwareUpgrade;
        ListBoxObject mTunnelUpgrade;
        ListBoxObject mDoipUpgrade;
        ListBoxObject mM4Upgrade;
        ListBoxObject mTables;

        private IContainer components;
        private TextBox txbPortTunnel;
        private Label lblPortTunnel;
        private Label lblName;
        private Panel pnlName;
        private Label lblState;
        private CheckedListBox clbTables;
        private Panel pnlTop;
        private FlowLayoutPanel flowLayoutPanel1;
        private Label lblIpAdres;
        private TextBox txbIpAdres;
        private Panel pnlListBox;
        private Panel pnlListBoxLeft;
        private Panel panel1;
        private Button btnSearch;
        private Panel pnlState;
        private Panel pnlReceive;
        private Button btnGetLogs;
        private Button btnReboot;
        private Label lblSetLoggingLevel;
        private TTComboBox cmbSetLoggingLevel;

        #region ...Init...
        public ConnectionDisplay()
        {
            InitializeComponent();
        }

        /// <summary>
        /// The order of steps matters. Dependencies and SshRes are stored before
        /// InitializeComponent, and both must exist before SetTransmit, because SetTransmit can
        /// call UpdateClbTables. Connection must be set before _innerIp reads from it. Each
        /// subscription below matches one property name, so a change to another property reaches
        /// none of the handlers.
        /// </summary>
        public ConnectionDisplay(IDoipTableManager doipTableManager, ICentraleConnectionManager c, FormCom parent, bool transmit, ITranslationResourceService translation)
        {
            _doipTableManager = doipTableManager;
            TranslationResourceService = translation;
            SshRes = new ResourceManager("be.cyladex.resources.Resources.SshComForm", typeof(ProsoftNames).Assembly);

            InitializeComponent();

            Connection = c;
            mParent = parent;
            // In local mode SetIpChecked clears this again a few lines later, so it survives only
            // in cloud mode.
            _innerIp = Connection.CentralUnit.IpAdres;
            SetTransmit(transmit);

            // Construction-time checklist changes are finished here, so from now on a user click
            // goes through the mCanCheck rule in clbTables_ItemCheck.
            mCodeEvent = false;

            ToolTip CloudToolTip = new ToolTip();
            CloudToolTip.SetToolTip(cmbSetLoggingLevel,
                "The central unit can operate in three different log levels. The selected level will be active for all future logs:\nINFO: This level provides general information that is easily understandable for users of the software. It includes essential operational messages.\nDEBUG: This level captures detailed information that is useful for the manufacturer. It includes all INFO level messages plus additional data that helps in diagnosing issues.\nTRACE: This level records highly detailed information intended for programmers. It includes all DEBUG level messages and additional granular data for in-depth troubleshooting and analysis.");
            // The keys 0, 1 and 2 are matched by UpdateCurrentLogLevel and cast to
            // OverruleLogLevel when the user picks an item.
            cmbSetLoggingLevel.Items.Add(new CmbObject(0, "INFO: Logs for System Integrator"));
            cmbSetLoggingLevel.Items.Add(new CmbObject(1, "DEBUG: Detailed Logs for Manufacturer"));
            cmbSetLoggingLevel.Items.Add(new CmbObject(2, "TRACE: Comprehensive Logs for Developers"));

            txbIpAdres.Text = c.CentralUnit.IpAdres;
            txbPortTunnel.Text = c.CentralUnit.PublicPort.ToString();

            // Cloud mode shows the unit name and public port and locks the address box; any other
            // mode shows an editable IP address.
            if (ProsoftWorkspaceContext.Current.ConnectionMode == communication.ConnectionMode.Cloud)
                SetIpChecked(false, true);
            else
                SetIpChecked(true, false);

            // Applies the same rule ConnectionState_PropertyChanged uses later, so the box starts
            // in the correct state before any event arrives.
            if (c.State == CentralConnectionStatus.Connected)
            {
                txbIpAdres.Enabled = false;
            }

            //State
            _subscription.Add(
                Observable.FromEvent<PropertyChangedEventHandler, PropertyChangedEventArgs>(
                        handler =>
                        (sender, e) => handler(e),
                        fsHandler => c.PropertyChanged += fsHandler,
                        fsHandler => c.PropertyChanged -= fsHandler
                        ).Where(x => x.PropertyName == nameof(c.State))
                        .ObserveOn(SynchronizationContext.Current)
                        .Subscribe(x => ConnectionState_PropertyChanged(x))
            );

            //CurrentLogLevel
            _subscription.Add(
                Observable.FromEvent<PropertyChangedEventHandler, PropertyChangedEventArgs>(
                        handler =>
                        (sender, e) => handler(e),
                        fsHandler => c.PropertyChanged += fsHandler,
                        fsHandler => c.PropertyChanged -= fsHandler
                        ).Where(x => x.PropertyName == nameof(c.CurrentLogLevel))
                        .ObserveOn(SynchronizationContext.Current)
                        .Subscribe(x => UpdateCurrentLogLevel())
            );

            //Connection Status
            _subscription.Add(
                Observable.FromEvent<PropertyChangedEventHandler, PropertyChangedEventArgs>(
                        handler =>
                        (sender, e) => handler(e),
                        fsHandler => c.PropertyChanged += fsHandler,
                        fsHandler => c.PropertyChanged -= fsHandler
                        ).Where(x => x.PropertyName == nameof(c.ConnectionStatus))
                        .ObserveOn(SynchronizationContext.Current)
                        .Where(x => !_isStatusLabelReserved)
                        .Subscribe(x => ConnectionStatus_PropertyChanged(x))
            );

            //CUName
            _subscription.Add(
                Observable.FromEvent<PropertyChangedEventHandler, PropertyChangedEventArgs>(
                        handler =>
                        (sender, e) => handler(e),
                        fsHandler => c.PropertyChanged += fsHandler,
                        fsHandler => c.PropertyChanged -= fsHandler
                        ).Where(x => x.PropertyName == nameof(c.CentralUnitName))
                        .ObserveOn(SynchronizationContext.Current)
                        .Subscribe(x => ConnectionName_PropertyChanged(x))
            );

            //Initial status update
            ConnectionStatus_PropertyChanged(new PropertyChangedEventArgs(nameof(c.ConnectionStatus)));
            // Sets the name label now, because the subscription above fires only when
            // CentralUnitName changes later.
            ConnectionName_PropertyChanged(new PropertyChangedEventArgs(nameof(c.CentralUnitName)));

            // Ensure the log level reflects the current state if already connected
            if (c.ConnectionStatus >= ConnectionStatus.CONNECTED)
            {
                // Compares by enum order, so any status declared at or after CONNECTED counts. The
                // status call above already covers CONNECTED and RUNNING.
                UpdateCurrentLogLevel();
            }
        }

        /// <summary>
        /// Maps the unit's log level string onto the combo keys, e.g. "debug" selects key 1. The
        /// match is exact and case-sensitive; any other string leaves the selection as it was. The
        /// change handler is detached around the assignment so that showing the unit's level does
        /// not send an overrule back to the unit.
        /// </summary>
        private void UpdateCurrentLogLevel()
        {
            cmbSetLoggingLevel.SelectedIndexChanged -= cmbSetLoggingLevel_SelectedIndexChanged;

            if (Connection.CurrentLogLevel == "info")
            {
                cmbSetLoggingLevel.SelectedKey = 0;
            }
            else if (Connection.CurrentLogLevel == "debug")
            {
                cmbSetLoggingLevel.SelectedKey = 1;
            }
            else if (Connection.CurrentLogLevel == "trace")
            {
                cmbSetLoggingLevel.SelectedKey = 2;
            }
            cmbSetLoggingLevel.SelectedIndexChanged += cmbSetLoggingLevel_SelectedIndexChanged;
        }

        /// <summary>
        /// Locks the address box while the unit is connected, so the target cannot be edited under
        /// a live session.
        /// </summary>
        private void ConnectionState_PropertyChanged(PropertyChangedEventArgs e)
        {
            if (Connection.State == CentralConnectionStatus.Connected)
            {
                txbIpAdres.Enabled = false;
            }
            else
            {
                txbIpAdres.Enabled = true;
            }
        }

        /// <summary>
        /// Applies the same lock rule as ConnectionState_PropertyChanged: the address box is
        /// disabled only while Connection.State is Connected.
        /// </summary>
        private void CurrentLogLevel_PropertyChanged(PropertyChangedEventArgs e)
        {
            if (Connection.State == CentralConnectionStatus.Connected)
            {
                txbIpAdres.Enabled = false;
            }
            else
            {
                txbIpAdres.Enabled = true;
            }
        }

        /// <summary>
        /// Builds the label as letter plus name; with Nr 2 and name "Hall" it reads "B: Hall".
        /// </summary>
        private void ConnectionName_PropertyChanged(PropertyChangedEventArgs e)
        {
            lblName.Text = GetCentralUnitLetter(Connection.CentralUnit.Nr) + ": " + Connection.CentralUnit.Name;
        }

        /// <summary>
        /// Adds 64 so that numbers map onto ASCII capitals: 1 gives 'A', 2 gives 'B'.
        /// </summary>
        private string GetCentralUnitLetter(int prosoftId)
        {
            return ((char)(prosoftId + 64)).ToString();
        }

        /// <summary>
        /// The argument is not read; the handler always rereads _connection. This lets
        /// ReleaseStatusLabel and the constructor call it with any args to refresh the whole view.
        /// </summary>
        private void ConnectionStatus_PropertyChanged(PropertyChangedEventArgs e)
        {
            if (_connection.ConnectionStatus == ConnectionStatus.CONNECTED ||
              _connection.ConnectionStatus == ConnectionStatus.RUNNING)
            {
                // The four update methods remove and re-add checked entries, so the flag keeps
                // clbTables_ItemCheck from reverting those changes. The log level is synced after
                // the flag is lowered.
                mCodeEvent = true;
                UpdateM4Installation();
                UpdateTunnelInstallation();
                UpdateFirmwareInstallation();
                UpdateApplicationInstallation();
                mCodeEvent = false;
                UpdateCurrentLogLevel();
            }

            // Search is offered only when there is no connection; the reboot, log and level
            // controls only when CONNECTED or RUNNING.
            btnSearch.Visible = _connection.ConnectionStatus == ConnectionStatus.NOT_CONNECTED;

            btnReboot.Visible =
              _connection.ConnectionStatus == ConnectionStatus.RUNNING ||
              _connection.ConnectionStatus == ConnectionStatus.CONNECTED;
            btnGetLogs.Visible =
              _connection.ConnectionStatus == ConnectionStatus.RUNNING ||
              _connection.ConnectionStatus == ConnectionStatus.CONNECTED;
            cmbSetLoggingLevel.Visible =
              _connection.ConnectionStatus == ConnectionStatus.RUNNING ||
              _connection.ConnectionStatus == ConnectionStatus.CONNECTED;
            lblSetLoggingLevel.Visible =
              _connection.ConnectionStatus == ConnectionStatus.RUNNING ||
              _connection.ConnectionStatus == ConnectionStatus.CONNECTED;

            // During the IP search the unit's address can change, so the box mirrors the address
            // the connection has found.
            if (_connection.ConnectionStatus == ConnectionStatus.SEARCHING_IP)
            {
                txbIpAdres.Text = _connection.CentralUnit.IpAdres;
            }

            // With a non-empty serial such as "A1", the label reads the translated status followed
            // by " (sn = A1)".
            string statusText = _connection.ConnectionStatus.GetResourceString(TranslationResourceService);
            if (!string.IsNullOrEmpty(_connection.CentralUnit.SerialNumber))
            {
                statusText += " (sn = " + _connection.CentralUnit.SerialNumber + ")";
            }

            lblState.Text = statusText;
        }

        /// <summary>
        /// Compares the firmware version in the workspace with the unit's. Packed 2.1 against
        /// online 2.3 adds a downgrade entry, packed 2.3 against 2.1 adds an upgrade entry, and
        /// equal versions add nothing. An unknown online version (null) always adds an upgrade
        /// entry.
        /// </summary>
        private void UpdateFirmwareInstallation()
        {
            if (!_isTransmit)
                return;
            // Drops the previous entry first so repeated status events do not stack duplicates,
            // and so a disconnect leaves no stale entry.
            clbTables.Items.Remove(mFirmwareUpgrade);

            if (Connection.ConnectionStatus != ConnectionStatus.CONNECTED
             && Connection.ConnectionStatus != ConnectionStatus.RUNNING
               )
                return;
            Version packedVersion = ProsoftWorkspaceContext.Current.GetPackedFirmwareVersion();
            System.Version onlineVersion = Connection.FirmwareVersion;
            if (onlineVersion != null && packedVersion < onlineVersion)
            {
                // The entry is built with cancheck false and added checked, so clbTables_ItemCheck
                // keeps the user from unchecking it.
                mFirmwareUpgrade = new ListBoxObject(SshRes.GetString("FirmwareDowngrade"), false);
                clbTables.Items.Add(mFirmwareUpgrade, true);
            }
            else
            {
                if (onlineVersion == null || packedVersion > onlineVersion)
                {
                    mFirmwareUpgrade = new ListBoxObject(SshRes.GetString("FirmwareUpgrade"), false);
                    clbTables.Items.Add(mFirmwareUpgrade, true);
                }
            }
        }

        /// <summary>
        /// Same comparison as UpdateFirmwareInstallation, applied to the packed and online tunnel
        /// versions.
        /// </summary>
        private void UpdateTunnelInstallation()
        {
            if (!_isTransmit)
                return;
            clbTables.Items.Remove(mTunnelUpgrade);

            if (Connection.ConnectionStatus != ConnectionStatus.CONNECTED
             && Connection.ConnectionStatus != ConnectionStatus.RUNNING)
                return;
            Version packedVersion = ProsoftWorkspaceContext.Current.GetPackedTunnelVersion();
            System.Version onlineVersion = Connection.TunnelVersion;
            if (onlineVersion != null && packedVersion < onlineVersion)
            {
                mTunnelUpgrade = new ListBoxObject(SshRes.GetString("TunnelDowngrade"), false);
                clbTables.Items.Add(mTunnelUpgrade, true);
            }
            else
            {
                if (onlineVersion == null || packedVersion > onlineVersion)
                {
                    mTunnelUpgrade = new ListBoxObject(SshRes.GetString("TunnelUpgrade"), false);
                    clbTables.Items.Add(mTunnelUpgrade, true);
                }
            }
        }

        /// <summary>
        /// Same comparison as UpdateFirmwareInstallation for the application version, except that
        /// the packed version lookup may throw.
        /// </summary>
        private void UpdateApplicationInstallation()
        {
            if (!_isTransmit)
                return;
            clbTables.Items.Remove(mDoipUpgrade);

            if (Connection.ConnectionStatus != ConnectionStatus.CONNECTED
             && Connection.ConnectionStatus != ConnectionStatus.RUNNING)
                return;
            Version onlineVersion = Connection.ApplicationVersion;
            Version packedVersion;
            try
            {
                packedVersion = ProsoftWorkspaceContext.Current.GetPackedApplicationVersion(10300);
            }
            catch (Exception)
            {
                // If the packed version cannot be read, it is treated as equal to the online one,
                // so no entry is added. When the online version is also null, the second test
                // still adds an Upgrade entry.
                packedVersion = onlineVersion;
            }

            if (onlineVersion != null && packedVersion < onlineVersion)
            {
                mDoipUpgrade = new ListBoxObject(SshRes.GetString("Downgrade"), false);
                clbTables.Items.Add(mDoipUpgrade, true);
            }
            else
            {
                if (onlineVersion == null || packedVersion > onlineVersion)
                {
                    mDoipUpgrade = new ListBoxObject(SshRes.GetString("Upgrade"), false);
                    clbTables.Items.Add(mDoipUpgrade, true);
                }
            }
        }

        /// <summary>
        /// Reads a pair of versions from the connection. An upgrade entry appears only when the
        /// pair exists and its first version is lower than its second; there is no downgrade case.
        /// </summary>
        private void UpdateM4Installation()
        {
            if (!_isTransmit)
                return;

            clbTables.Items.Remove(mM4Upgrade);

            if (Connection.ConnectionStatus != ConnectionStatus.CONNECTED
             && Connection.ConnectionStatus != ConnectionStatus.RUNNING)
                return;

            Tuple<Version, Version> api = Connection.M4Version;
            if (api != null && api.Item1 < api.Item2)
            {
                mM4Upgrade = new ListBoxObject(SshRes.GetString("M4Upgrade"), false);
                clbTables.Items.Add(mM4Upgrade, true);
            }
        }
        #endregion

        /// <summary>
        /// Transmit mode hides the reboot, log and level panel and fills the checklist; receive
        /// mode hides the checklist. Neither branch makes a hidden control visible again.
        /// </summary>
        public void SetTransmit(bool transmit)
        {
            _isTransmit = transmit;
            if (transmit)
            {
                pnlReceive.Visible = false;
                UpdateClbTables();
            }
            else
            {
                clbTables.Visible = false;
            }
        }

        #region ...Interface methods's...

        /// <summary>
        /// Safe to call from any thread: off the UI thread it queues itself with BeginInvoke and
        /// returns before the change is applied. It does nothing while no application entry exists.
        /// </summary>
        internal void SetUpgradeChecked(bool isChecked)
        {
            if (InvokeRequired)
            {
                CheckedEventHandler d = new CheckedEventHandler(SetUpgradeChecked);
                BeginInvoke(d, isChecked);
                return;
            }

            if (mDoipUpgrade != null)
            {
                mCodeEvent = true;
                clbTables.SetItemChecked(clbTables.Items.IndexOf(mDoipUpgrade), isChecked);
                mCodeEvent = false;
            }
        }

        /// <summary>
        /// True only when the tables entry is currently in the checked list.
        /// </summary>
        internal bool getNbt()
        {
            return clbTables.CheckedItems.Contains(mTables);
        }

        /// <summary>
        /// Marshals to the UI thread like SetUpgradeChecked, then sets the tables entry with the
        /// mCodeEvent guard so the change is not vetoed.
        /// </summary>
        internal void setNbt(bool isChecked)
        {
            if (InvokeRequired)
            {
                CheckedEventHandler d = new CheckedEventHandler(setNbt);
                BeginInvoke(d, isChecked);
                return;
            }
            mCodeEvent = true;
            clbTables.SetItemChecked(clbTables.Items.IndexOf(mTables), isChecked);
            mCodeEvent = false;
        }

        /// <summary>
        /// With both flags false only the search button changes (disabled). IP mode also clears
        /// _innerIp so GetCurrentIp reads the text box. Cloud mode fills the address box with the
        /// unit name, not an address.
        /// </summary>
        internal void SetIpChecked(bool ipcom, bool cloudComm)
        {
            if (ipcom)
            {
                lblIpAdres.Visible = true;
                txbIpAdres.Visible = true;
                txbIpAdres.Enabled = true;
                lblPortTunnel.Visible = false;
                txbPortTunnel.Visible = false;
                btnSearch.Margin = new Padding(200, 3, 3, 3);
                _innerIp = null;
                txbIpAdres.Text = Connection.CentralUnit.IpAdres;
            }
            else if (cloudComm)
            {
                lblIpAdres.Visible = true;
                txbIpAdres.Visible = true;
                txbIpAdres.Enabled = false;
                txbPortTunnel.Visible = true;
                lblPortTunnel.Visible = true;
                btnSearch.Margin = new Padding(111, 3, 3, 3);
                txbIpAdres.Text = Connection.CentralUnit.Name;
                txbPortTunnel.Text = Connection.CentralUnit.PublicPort.ToString();
            }

            // In IP mode the search button follows the address label's enabled state; any other
            // mode disables it.
            if (ipcom)
                btnSearch.Enabled = lblIpAdres.Enabled;
            else
                btnSearch.Enabled = false;
        }

        /// <summary>
        /// Marshals to the UI thread, then pumps the message loop so the new text paints before a
        /// long-running caller continues.
        /// </summary>
        internal void SetlblStatusText(string statustext)
        {
            if (InvokeRequired)
            {
                ThreadStringEventHandler d = new ThreadStringEventHandler(SetlblStatusText);
                BeginInvoke(d, statustext);
                return;
            }

            lblState.Text = statustext;
            Application.DoEvents();
        }

        public void ReserveStatusLabel()
        {
            _isStatusLabelReserved = true;
        }

        /// <summary>
        /// Clears the reservation and redraws the status from the connection, replacing whatever
        /// text SetlblStatusText left there.
        /// </summary>
        public void ReleaseStatusLabel()
        {
            _isStatusLabelReserved = false;
            ConnectionStatus_PropertyChanged(new PropertyChangedEventArgs(""));
        }

        internal void SetEnabled(bool all, bool configure)
        {
            SetEnabled(this.Controls, all, configure);
        }

        /// <summary>
        /// Walks the control tree, recursing only into controls whose exact type is Panel or
        /// FlowLayoutPanel. pnlReceive's children get configure for both flags. Labels are always
        /// enabled. In cloud mode the checklist, search button and address box are forced off
        /// whatever the flags say.
        /// </summary>
        internal void SetEnabled(Control.ControlCollection items, bool all, bool configure)
        {
            foreach (Control c in items)
            {
                if (c.GetType() == typeof(Panel) || c.GetType() == typeof(FlowLayoutPanel))
                {
                    if (c == pnlReceive)
                    {
                        SetEnabled(pnlReceive.Controls, configure, configure);
                    }
                    else
                    {
                        SetEnabled(c.Controls, all, configure);
                    }
                }
                else if (c.GetType() == typeof(Label))
                {
                    c.Enabled = true;
                }
                else if (c == clbTables)
                {
                    //Als we connected zijn via Cloud dan moeten we sowieso make checkboxes disablen.
                    if (ProsoftWorkspaceContext.Current.ConnectionMode == communication.ConnectionMode.Cloud)
                        c.Enabled = false;
                    else
                        c.Enabled = configure;
                }
                else if (c == btnSearch)
                {
                    if (ProsoftWorkspaceContext.Current.ConnectionMode == communication.ConnectionMode.Cloud)
                        c.Enabled = false;
                    else
                        c.Enabled = all;
                }
                else if (c == btnReboot)
                {
                    c.Enabled = all;
                }
                else if (c.GetType() == typeof(TextBox))
                {
                    if (ProsoftWorkspaceContext.Current.ConnectionMode == communication.ConnectionMode.Cloud && c == txbIpAdres)
                        c.Enabled = false;
                    else
                        c.Enabled = all;
                }
                else
                {
                    c.Enabled = all;
                }
            }
        }

        /// <summary>
        /// Resolves GetCurrentIp through DNS and returns the first address found; an IP literal
        /// comes back as itself.
        /// </summary>
        internal string getIpAdres()
        {
            string ipAddress = Dns.GetHostAddresses(GetCurrentIp())[0].ToString();
            if (ipAddress == null)
                return "";

            return ipAddress;
        }

        /// <summary>
        /// Combines the checked entries into flags; with the tables and firmware entries checked
        /// the result is DoipConfig | Firmware. It returns None at once when neither the tables nor
        /// the application entry exists, and when nothing is checked.
        /// </summary>
        public TransmitArtifacts GetSelectedTransmitArtifacts()
        {
            TransmitArtifacts ta = TransmitArtifacts.None;
            if (mTables == null && mDoipUpgrade == null)
                return TransmitArtifacts.None;
            if (clbTables.CheckedItems.Count == 0)
                return TransmitArtifacts.None;
            if (mTables != null && clbTables.CheckedItems.Contains(mTables))
                ta = TransmitArtifacts.DoipConfig;

            if (mDoipUpgrade != null && clbTables.CheckedItems.Contains(mDoipUpgrade))
                ta |= TransmitArtifacts.Application;

            if (mFirmwareUpgrade != null && clbTables.CheckedItems.Contains(mFirmwareUpgrade))
                ta |= TransmitArtifacts.Firmware;

            if (mTunnelUpgrade != null && clbTables.CheckedItems.Contains(mTunnelUpgrade))
                ta |= TransmitArtifacts.Tunnel;

            if (mM4Upgrade != null && clbTables.CheckedItems.Contains(mM4Upgrade))
                ta |= TransmitArtifacts.M4;

            return ta;
        }

        /// <summary>
        /// Returns without action when there is no DOIP table. Off the UI thread it queues itself
        /// and returns. Clearing the list also drops any version entries, which come back on the
        /// next status refresh.
        /// </summary>
        internal void UpdateClbTables()
        {
            if (_doipTableManager.DoipTable == null)
                return;
            if (InvokeRequired || mParent.InvokeRequired || clbTables.InvokeRequired)
            {
                EmptyEventHandler d = new EmptyEventHandler(UpdateClbTables);
                BeginInvoke(d);
                return;
            }
            mCodeEvent = true;
            clbTables.Items.Clear();
            mTables = new ListBoxObject(SshRes.GetString("NBTTables"), true);
            clbTables.Items.Add(mTables, true);

            // The list only ever grows to its preferred height, and the panel's minimum height
            // follows it so the layout does not clip the entries.
            if (clbTables.Height < clbTables.PreferredSize.Height)
            {
                clbTables.MinimumSize = new Size(clbTables.PreferredSize.Width, clbTables.PreferredSize.Height);
                clbTables.Height = clbTables.PreferredSize.Height;
            }
            pnlListBox.MinimumSize = new Size(pnlListBox.PreferredSize.Width, clbTables.Height);
            mCodeEvent = false;
        }

        internal Task Disconnect()
        {
            return Connection.StopAsync();
        }

        /// <summary>
        /// Sends the chosen key (0 to 2) to the unit as an OverruleLogLevel value.
        /// ConfigureAwait(false) means nothing after the await may touch controls.
        /// </summary>
        private async void cmbSetLoggingLevel_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (cmbSetLoggingLevel.SelectedItem == null)
                return;
            await _connection.CentralUnitService.OverruleLogLevel((communication.Interfaces.OverruleLogLevel)cmbSetLoggingLevel.SelectedKey).ConfigureAwait(false);
        }

        /// <summary>
        /// After this the control no longer follows the connection's status, name or log level.
        /// </summary>
        public void LeaveForm()
        {
            _subscription.Dispose();
        }
        #endregion

        #region ...EventHandlers...
        private void txbIpPortNr_TextChanged(object sender, EventArgs e)
        {
        }

        private void txbIpAdres_TextChanged(object sender, EventArgs e)
        {

        }

        /// <summary>
        /// Only acts in local (IP) mode. An emptied box gets the stored address back, and text containing
        /// the unit name or the stored address is not applied. Any other text becomes the new address
        /// with the unit's existing port.
        /// </summary>
        private void txbIpAdres_Leave(object sender, EventArgs e)
        {
            if (ProsoftWorkspaceContext.Current.ConnectionMode == communication.ConnectionMode.Local)
            {
                if (txbIpAdres.Text.Trim().Equals(""))
                {
                    this.txbIpAdres.Text = Connection.CentralUnit.IpAdres;
                }
                else if (!txbIpAdres.Text.Trim().Contains(Connection.CentralUnit.Name) && txbIpAdres.Text.Trim() != Connection.CentralUnit.IpAdres)
                {
                    _connection.ChangeConnectionInfo(txbIpAdres.Text.Trim(), Connection.CentralUnit.PortNr);
                }
            }
        }

        /// <summary>
        /// Calls from code are let through while mCodeEvent is set. For a user click, the item is
        /// looked up through the list's SelectedItem; when that item has mCanCheck false, the new
        /// value is reset to the current one, so the click has no effect.
        /// </summary>
        private void clbTables_ItemCheck(object sender, ItemCheckEventArgs e)
        {
            if (mCodeEvent)
                return;
            ListBoxObject clopObject = (ListBoxObject)((CheckedListBox)sender).SelectedItem;
            if (clopObject == null)
                return;

            if (!clopObject.mCanCheck)
            {
                e.NewValue = e.CurrentValue;
            }

        }

        private void btnSearch_Click(object sender, EventArgs e)
        {
            btnSearch_Click();

        }
        /// <summary>
        /// Opens the discovery dialog for the unit's TDS type. Choosing a unit fills the address
        /// box and reconnects with that unit's address and credentials. A unit of a different type
        /// shows its message; any other exception ends the search with no message. The discovery
        /// object is disposed only after the reconnect await finishes.
        /// </summary>
        public async void btnSearch_Click()
        {

            CUDiscovery discovery = new CUDiscovery();
            try
            {
                FormSearchCU form = discovery.startDiscovery(_connection.CentralUnit.TdsType.ToString());

                if (form.ShowDialog() == DialogResult.OK)
                {
                    if (form.cuList.SelectedItem != null)
                    {
                        be.cyladex.nbtbase.doip.BusAdres selected = (form.cuList.SelectedItem as CUDiscoveryResult).Model;
                        string ip = selected.IpAddress;
                        string serialNr = selected.SerialNumber;
                        string tdsNr = selected.TdsNumber;
                        string macAdr = selected.MacAddress;

                        string user = selected.ProsoftUser;
                        string password = selected.ProsoftPW;


                        txbIpAdres.Text = ip;
                        await updateCurrentCUContext(ip, serialNr, tdsNr, macAdr, user, password);

                    }
                }
            }
            catch (be.cyladex.connection.Exceptions.DifferentCentralUnitTypeException ex)
            {
                MessageBox.Show(ex.Message, "error", MessageBoxButtons.OK, MessageBoxIcon.Hand);
            }
            catch (Exception)
            {
            }
            finally
            {
                discovery.Dispose();
            }

        }

        /// <summary>
        /// The old session is stopped before the unit's address, user and password are overwritten;
        /// the workspace then connects the same unit number again. The progress object is empty, so
        /// no progress is reported.
        /// </summary>
        private async Task updateCurrentCUContext(string ip, string serialNr, string tdsNr, string macAdr, string user, string password)
        {
            await Disconnect();

            _connection.CentralUnit.IpAdres = ip;
            _connection.CentralUnit.User = user;
            _connection.CentralUnit.Password = password;

            await ProsoftWorkspaceContext.Current.Connect(_connection.CentralUnit.Nr, new Progress<communication.CommunicationState>());
        }

        private void btnConfigure_Click(object sender, EventArgs e)
        {
        }

        /// <summary>
        /// The whole control is disabled while the modal log dialog is open, and the finally block
        /// re-enables it whether the dialog succeeds or fails.
        /// </summary>
        private async void btnGetLogs_Click(object sender, EventArgs e)
        {
            Enabled = false;
            try
            {
                using (FormGetLogs fgl = new FormGetLogs(Connection))
                    fgl.ShowDialog();
            }
            catch (Exception)
            {
                TTMessageBox.Show(this, "Failed to save logs", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
            finally
            {
                Enabled = true;
            }
        }

        private void btnCheckSD_Click(object sender, EventArgs e)
        {
            // Resource texts store line breaks as a backslash followed by n, so these are turned
            // into real newlines before display.
            if (MessageBox.Show(SshRes.GetString("MsbText6").Replace(@"\n", "\n"),
              "CYLADEX " + mParent.FrmMain.RsmPro.GetString("Domotic_System"),
              MessageBoxButtons.YesNo,
              MessageBoxIcon.Asterisk,
              MessageBoxDefaultButton.Button1) == DialogResult.Yes)
            {
                SetEnabled(false, false);
            }
        }

        /// <summary>
        /// After confirmation, search, logs and reboot are disabled and a wait cursor shown until
        /// the reboot call returns. Search and logs then get back their earlier states, while
        /// reboot is always re-enabled.
        /// </summary>
        private async void btnReboot_Click(object sender, EventArgs e)
        {
            if (MessageBox.Show(SshRes.GetString("MsbText8").Replace(@"\n", "\n"),
              "CYLADEX " + mParent.FrmMain.RsmPro.GetString("Domotic_System"),
              MessageBoxButtons.YesNo,
              MessageBoxIcon.Asterisk,
              MessageBoxDefaultButton.Button1) == DialogResult.Yes)
            {
                bool oldSearchState = btnSearch.Enabled;
                bool oldLogsState = btnGetLogs.Enabled;
                btnSearch.Enabled = false;
                btnGetLogs.Enabled = false;
                btnSearch.Enabled = false;
                btnReboot.Enabled = false;
                Cursor = Cursors.WaitCursor;

                try
                {
                    await Connection.RebootAsync();
                }
                catch (Exception ex)
                {
                    TTMessageBox.Show(this, ex.Message, MessageBoxButtons.OK, MessageBoxIcon.Error);
                }
                finally
                {
                    btnSearch.Enabled = oldSearchState;
                    btnGetLogs.Enabled = oldLogsState;
                    btnReboot.Enabled = true;
                    Cursor = Cursors.Arrow;
                }
            }
        }
        #endregion

        #region ...RussianDoll...
        /// <summary>
        /// The item type stored in clbTables. ToString supplies the displayed text, and mCanCheck
        /// decides in clbTables_ItemCheck whether a user click may change the check.
        /// </summary>
        internal class ListBoxObject
        {
            public string mName;
            public bool mCanCheck;
            public int mIndex;
            public object Tag { get; set; }

            public ListBoxObject(string name, bool cancheck)
            {
                mName = name;
                mCanCheck = cancheck;
            }
            public ListBoxObject(int index, string name)
            {
                mIndex = index;
                mName = name;
                mCanCheck = true;
            }
            public override string ToString()
            {
                return mName;
            }
        }
        #endregion

        /// <summary>
        /// Orders displays by unit number ascending; units 1 and 3 give -1 for 1.CompareTo(3). Any
        /// other object type is placed after this display.
        /// </summary>
        public int CompareTo(object obj)
        {
            if (obj.GetType() != typeof(ConnectionDisplay))
                return -1;

            ConnectionDisplay cd = (ConnectionDisplay)obj;
            if (cd.Connection.CentralUnit.Nr < this.Connection.CentralUnit.Nr)
                return 1;
            else if (cd.Connection.CentralUnit.Nr > this.Connection.CentralUnit.Nr)
                return -1;
            else
                return 0;
        }

        /// <summary>
        /// Returns the address captured at construction when one is kept (cloud mode), otherwise
        /// whatever is typed in the address box.
        /// </summary>
        private string GetCurrentIp()
        {
            if (!string.IsNullOrEmpty(_innerIp))
            {
                return _innerIp;
            }

            return this.txbIpAdres.Text;
        }

        public string LastLogFile { get; private set; }

        #region ...Designer...
        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Builds the control tree and applies localized layout from the resource file. pnlReceive
        /// holds the level combo, reboot and log buttons, which is why SetEnabled gives that panel
        /// the configure flag. The combo's change handler is wired here, and UpdateCurrentLogLevel
        /// detaches and re-attaches it.
        /// </summary>
        private void InitializeComponent()
        {
            ComponentResourceManager resources = new ComponentResourceManager(typeof(ConnectionDisplay));
            this.lblName = new Label();
            this.pnlName = new Panel();
            this.btnReboot = new Button();
            this.lblState = new Label();
            this.clbTables = new CheckedListBox();
            this.pnlTop = new Panel();
            this.pnlState = new Panel();
            this.flowLayoutPanel1 = new FlowLayoutPanel();
            this.lblIpAdres = new Label();
            this.txbIpAdres = new TextBox();
            this.lblPortTunnel = new Label();
            this.txbPortTunnel = new TextBox();
            this.btnSearch = new Button();
            this.pnlListBox = new Panel();
            this.pnlReceive = new Panel();
            this.cmbSetLoggingLevel = new TTComboBox();
            this.lblSetLoggingLevel = new Label();
            this.btnGetLogs = new Button();
            this.panel1 = new Panel();
            this.pnlListBoxLeft = new Panel();
            this.pnlName.SuspendLayout();
            this.pnlTop.SuspendLayout();
            this.pnlState.SuspendLayout();
            this.flowLayoutPanel1.SuspendLayout();
            this.pnlListBox.SuspendLayout();
            this.pnlReceive.SuspendLayout();
            this.SuspendLayout();
            // 
            // lblName
            // 
            resources.ApplyResources(this.lblName, "lblName");
            this.lblName.Name = "lblName";
            // 
            // pnlName
            // 
            resources.ApplyResources(this.pnlName, "pnlName");
            this.pnlName.Controls.Add(this.lblName);
            this.pnlName.Name = "pnlName";
            // 
            // btnReboot
            // 
            resources.ApplyResources(this.btnReboot, "btnReboot");
            this.btnReboot.Name = "btnReboot";
            this.btnReboot.UseVisualStyleBackColor = true;
            this.btnReboot.Click += new EventHandler(this.btnReboot_Click);
            // 
            // lblState
            // 
            resources.ApplyResources(this.lblState, "lblState");
            this.lblState.Name = "lblState";
            // 
            // clbTables
            // 
            this.clbTables.BackColor = Color.White;
            this.clbTables.BorderStyle = BorderStyle.None;
            this.clbTables.CheckOnClick = true;
            resources.ApplyResources(this.clbTables, "clbTables");
            this.clbTables.FormattingEnabled = true;
            this.clbTables.Name = "clbTables";
            this.clbTables.ItemCheck += new ItemCheckEventHandler(this.clbTables_ItemCheck);
            // 
            // pnlTop
            // 
            resources.ApplyResources(this.pnlTop, "pnlTop");
            this.pnlTop.Controls.Add(this.pnlState);
            this.pnlTop.Controls.Add(this.pnlName);
            this.pnlTop.Controls.Add(this.flowLayoutPanel1);
            this.pnlTop.Name = "pnlTop";
            // 
            // pnlState
            // 
            resources.ApplyResources(this.pnlState, "pnlState");
            this.pnlState.Controls.Add(this.lblState);
            this.pnlState.Name = "pnlState";
            // 
            // flowLayoutPanel1
            // 
            resources.ApplyResources(this.flowLayoutPanel1, "flowLayoutPanel1");
            this.flowLayoutPanel1.Controls.Add(this.lblIpAdres);
            this.flowLayoutPanel1.Controls.Add(this.txbIpAdres);
            this.flowLayoutPanel1.Controls.Add(this.lblPortTunnel);
            this.flowLayoutPanel1.Controls.Add(this.txbPortTunnel);
            this.flowLayoutPanel1.Controls.Add(this.btnSearch);
            this.flowLayoutPanel1.Name = "flowLayoutPanel1";
            // 
            // lblIpAdres
            // 
            resources.ApplyResources(this.lblIpAdres, "lblIpAdres");
            this.lblIpAdres.Name = "lblIpAdres";
            // 
            // txbIpAdres
            // 
            resources.ApplyResources(this.txbIpAdres, "txbIpAdres");
            this.txbIpAdres.Name = "txbIpAdres";
            this.txbIpAdres.TextChanged += new EventHandler(this.txbIpAdres_TextChanged);
            this.txbIpAdres.Leave += new EventHandler(this.txbIpAdres_Leave);
            // 
            // lblPortTunnel
            // 
            resources.ApplyResources(this.lblPortTunnel, "lblPortTunnel");
            this.lblPortTunnel.Name = "lblPortTunnel";
            // 
            // txbPortTunnel
            // 
            resources.ApplyResources(this.txbPortTunnel, "txbPortTunnel");
            this.txbPortTunnel.Name = "txbPortTunnel";
            // 
            // btnSearch
            // 
            resources.ApplyResources(this.btnSearch, "btnSearch");
            this.btnSearch.Name = "btnSearch";
            this.btnSearch.UseVisualStyleBackColor = true;
            this.btnSearch.Click += new EventHandler(this.btnSearch_Click);
            // 
            // pnlListBox
            // 
            resources.ApplyResources(this.pnlListBox, "pnlListBox");
            this.pnlListBox.Controls.Add(this.pnlReceive);
            this.pnlListBox.Controls.Add(this.clbTables);
            this.pnlListBox.Controls.Add(this.panel1);
            this.pnlListBox.Controls.Add(this.pnlListBoxLeft);
            this.pnlListBox.Name = "pnlListBox";
            // 
            // pnlReceive
            // 
            resources.ApplyResources(this.pnlReceive, "pnlReceive");
            this.pnlReceive.Controls.Add(this.cmbSetLoggingLevel);
            this.pnlReceive.Controls.Add(this.btnReboot);
            this.pnlReceive.Controls.Add(this.lblSetLoggingLevel);
            this.pnlReceive.Controls.Add(this.btnGetLogs);
            this.pnlReceive.Name = "pnlReceive";
            // 
            // cmbSetLoggingLevel
            // 
            this.cmbSetLoggingLevel.DropDownStyle = ComboBoxStyle.DropDownList;
            this.cmbSetLoggingLevel.FormattingEnabled = true;
            resources.ApplyResources(this.cmbSetLoggingLevel, "cmbSetLoggingLevel");
            this.cmbSetLoggingLevel.Name = "cmbSetLoggingLevel";
            this.cmbSetLoggingLevel.SelectedItem = null;
            this.cmbSetLoggingLevel.SelectedKey = -1;
            this.cmbSetLoggingLevel.SelectedIndexChanged += new EventHandler(this.cmbSetLoggingLevel_SelectedIndexChanged);
            // 
            // lblSetLoggingLevel
            // 
            resources.ApplyResources(this.lblSetLoggingLevel, "lblSetLoggingLevel");
            this.lblSetLoggingLevel.Name = "lblSetLoggingLevel";
            // 
            // btnGetLogs
            // 
            resources.ApplyResources(this.btnGetLogs, "btnGetLogs");
            this.btnGetLogs.Name = "btnGetLogs";
            this.btnGetLogs.UseVisualStyleBackColor = true;
            this.btnGetLogs.Click += new EventHandler(this.btnGetLogs_Click);
            // 
            // panel1
            // 
            resources.ApplyResources(this.panel1, "panel1");
            this.panel1.Name = "panel1";
            // 
            // pnlListBoxLeft
            // 
            resources.ApplyResources(this.pnlListBoxLeft, "pnlListBoxLeft");
            this.pnlListBoxLeft.Name = "pnlListBoxLeft";
            // 
            // ConnectionDisplay
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = AutoScaleMode.Font;
            this.BackColor = Color.White;
            this.Controls.Add(this.pnlTop);
            this.Controls.Add(this.pnlListBox);
            this.Name = "ConnectionDisplay";
            this.pnlName.ResumeLayout(false);
            this.pnlName.PerformLayout();
            this.pnlTop.ResumeLayout(false);
            this.pnlTop.PerformLayout();
            this.pnlState.ResumeLayout(false);
            this.pnlState.PerformLayout();
            this.flowLayoutPanel1.ResumeLayout(false);
            this.flowLayoutPanel1.PerformLayout();
            this.pnlListBox.ResumeLayout(false);
            this.pnlListBox.PerformLayout();
            this.pnlReceive.ResumeLayout(false);
            this.ResumeLayout(false);
            this.PerformLayout();
        }
        #endregion
    }
}
