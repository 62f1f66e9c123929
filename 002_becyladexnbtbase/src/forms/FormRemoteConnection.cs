/*
 * Shows a progress dialog while a remote connection is opened to one central unit of an
 * installation and its DOIP table is downloaded. The constructor builds a separate remote
 * workspace and the list of displayable connection states. OnLoad then starts
 * BuildRemoteConnections, which tries each allowed central unit in turn through
 * ConnectToCentralUnit. Progress reports from Connect and status events from the connection
 * service update a tracked CentralConnectionStatusInfo, whose state drives StateToShow, the
 * highlighted prefix of the owner-drawn status list. A received table makes the remote workspace
 * current and closes the form, while failures replace the list with an error text.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using System.Text;
using System.Threading;
using System.Threading.Tasks;
using System.Windows.Forms;
using System.Reactive.Linq;
using be.cyladex.connection.Interfaces;
using be.cyladex.prosoft.Classes;
using be.cyladex.nbtfile.doip;
using be.cyladex.nbtbase.Classes;
using be.cyladex.connection;
using be.cyladex.cloud.Models;
using be.cyladex.communication.Interfaces;
using be.cyladex.communication;
using be.cyladex.NbtSerializers.NbtReader.Query;
using System.Drawing;
using be.cyladex.nbtbase.Attributes;
using System.Reflection;
using be.cyladex.nbtbase.usercontrols;
using System.Resources;

namespace be.cyladex.nbtbase.forms
{
    public partial class FormRemoteConnection : Form
    {
        /// <summary>
        /// Passed to Connect as named retry settings; maximumRetries is also the total shown in the
        /// retry text of the status list.
        /// </summary>
        private const int retryDelayInMillis = 6000;
        private const int maximumRetries = 3;

        /// <summary>
        /// Calls RefreshStatus and is posted with BeginInvoke when a refresh is requested off the
        /// UI thread; only the constructor with an installation sets it.
        /// </summary>
        private RefreshListItem myDelegate;
        /// <summary>
        /// Status of the central unit currently being connected, replaced for each central unit
        /// that is tried.
        /// </summary>
        private CentralConnectionStatusInfo _trackingStatusInfo;
        Dictionary<ICentraleConnectionManager, CentralConnectionStatusInfo> _statusInfoOfConnections = new Dictionary<ICentraleConnectionManager, CentralConnectionStatusInfo>();
        /// <summary>
        /// Maps CommunicationState field names to their localized display texts, in the order
        /// FillStatusList built them.
        /// </summary>
        private Dictionary<string, string> _mappingDictionary;
        private string _stateToShow;
        private IWorkspaceContext _remoteWorkspace;
        /// <summary>
        /// Display texts up to and including the current state, shared by AfterStateToShowChanged
        /// and lstStatus_DrawItem under a lock on the list itself.
        /// </summary>
        private List<string> _listStatesToShow = new List<string>();

        private List<int> _validCentralUnits;
        /// <summary>
        /// Set once a Recieving state is seen and never cleared, so a later Completed state no
        /// longer moves the highlight.
        /// </summary>
        private bool _isRecieving;
        /// <summary>
        /// Number of ReceiveDoipTables progress reports, drawn as that many dots under the
        /// receiving item.
        /// </summary>
        private int _receiveProgressCount;
        private IDisposable _incompleteConfigurationsSubscription;
        private IDisposable _readQuestionsSubscription;
        private ComponentResourceManager _formResources = new ComponentResourceManager(typeof(FormRemoteConnection));

        /// <summary>
        /// Sets up the controls only: it creates no workspace, hides lblMessage and shows the
        /// status list.
        /// </summary>
        public FormRemoteConnection()
        {
            InitializeComponent();
            this.ResizeRedraw = true;
            this.DoubleBuffered = true;
            lblMessage.Visible = false;
            lstStatus.Visible = true;
        }

        public FormRemoteConnection(InstallationInfo installation, List<int> validCentralUnits)
        {
            InitializeComponent();

            // The remote connection runs in its own workspace, kept apart from the current one
            // until OnDoipTableReceived makes it current.
            _remoteWorkspace = WorkspaceFactory.CreateNewWorkspaceContext(Application.ProductName, Application.StartupPath, () => global::be.cyladex.prosoft.Properties.Resources.G3_doip_prosoft_private_key, Application.ProductVersion, false);

            _remoteWorkspace.DoipTableManager.DoipTable = new DoipTable(installation.Name);
            _remoteWorkspace.Installation = installation;
            _validCentralUnits = validCentralUnits;

            _remoteWorkspace.ChangeConnectionMode(ConnectionMode.Remote, validCentralUnits, false);

            // Warnings about incomplete configurations are shown on the UI thread through
            // ObserveOn on the form; the subscription is disposed in OnFormClosed.
            _incompleteConfigurationsSubscription = _remoteWorkspace.UserInteractionStream
                .OfType<NotifyIncompleteConfigurations>()
                .ObserveOn(this)
                .Subscribe(x => ShowIncompleteConfigurations(x));

            // Must run before any state change, since AfterStateToShowChanged and the drawing code
            // enumerate and look up _mappingDictionary.
            FillStatusList();

            myDelegate = new RefreshListItem(RefreshStatus);
        }

        private CentralConnectionStatusInfo TrackingStatusInfo
        {
            get => _trackingStatusInfo;
            // Moves the PropertyChanged handler from the old status object to the new one, then
            // raises a CurrentState change by hand so the list shows the new unit's state at once
            // instead of waiting for its next change.
            set
            {
                if (_trackingStatusInfo == value)
                {
                    return;
                }
                if (_trackingStatusInfo != null)
                    _trackingStatusInfo.PropertyChanged -= TrackingStatusInfo_PropertyChanged;
                _trackingStatusInfo = value;
                if (_trackingStatusInfo != null)
                {
                    _trackingStatusInfo.PropertyChanged += TrackingStatusInfo_PropertyChanged;
                    TrackingStatusInfo_PropertyChanged(this, new PropertyChangedEventArgs("CurrentState"));
                }
            }
        }

        private string StateToShow
        {
            get => _stateToShow;
            // Only a real change rebuilds the highlighted list; assigning the same value again
            // does nothing.
            set
            {
                if (_stateToShow == value)
                {
                    return;
                }
                _stateToShow = value;
                AfterStateToShowChanged();
            }
        }

        /// <summary>
        /// Rebuilds the highlighted texts as every mapped text up to and including the one for
        /// StateToShow, in the dictionary's enumeration order. For keys A, B, C and StateToShow B,
        /// the list holds the texts of A and B. If no key matches, as for null or an empty string,
        /// every text is added.
        /// </summary>
        private void AfterStateToShowChanged()
        {
            lock (_listStatesToShow)
            {
                _listStatesToShow.Clear();
                foreach (var item in _mappingDictionary)
                {
                    if (item.Key != StateToShow)
                    {
                        _listStatesToShow.Add(item.Value);
                    }
                    else
                    {
                        _listStatesToShow.Add(item.Value);
                        return;
                    }
                }
            }
        }

        private async Task BuildRemoteConnections()
        {
            // An empty allowed list still tries central unit 1.
            var cuNrs = _validCentralUnits.Count > 0
                ? _validCentralUnits.ToList()
                : new List<int> { 1 };

            // The tracking state will be overwritten when switching between central units
            // This list is used to determine what message has to be shown in case of failure
            var failures = new List<Tuple<CentralUnit, CentralConnectionStatusInfo, Exception>>();

            foreach (var cuNr in cuNrs)
            {
                // Numbers without a matching central unit in the installation are skipped; if none
                // match, failures stays empty and no error is shown.
                var cuInfo = _remoteWorkspace.Installation.CentralUnits.FirstOrDefault(x => x.IdInProsoft == cuNr);
                if (cuInfo == null)
                {
                    continue;
                }

                // The serial number is padded to nine digits, so 1234 becomes 000001234, and it is
                // used to look up the connection service.
                var cu = new CentralUnit((byte)cuInfo.IdInProsoft, CentralUnit.GetTypeFromTds(cuInfo.TdsNumber), "Remote") { SerialNumber = cuInfo.SerialNumber.ToString("000000000") };
                var statusInfo = new CentralConnectionStatusInfo
                {
                    TotalRetryCounts = maximumRetries
                };
                // The first central unit whose Connect completes ends the loop while the table
                // download goes on in the receive subscription; a cancellation ends it without a
                // message.
                try
                {
                    await ConnectToCentralUnit(cu, statusInfo);
                    return;
                }
                catch (OperationCanceledException)
                {
                    return;
                }
                catch (Exception ex)
                {
                    failures.Add(Tuple.Create(cu, statusInfo, ex));
                    
                    // Cancel disposes the workspace, so a failure after that shows no message.
                    if (_remoteWorkspace.IsDisposed)
                    {
                        return;
                    }
                    // Compares numbers, so the warning is left out only for the last unit in the
                    // list.
                    if (cuNr != cuNrs.Last())
                    {
                        _remoteWorkspace.WriteLog(new be.cyladex.nbtbase.classes.LogEntry(be.cyladex.nbtbase.classes.Origin.UI, "Connect", GetType().Name, $"Remote connection to central unit {cu.Nr} failed, trying the next central unit of the installation", be.cyladex.nbtbase.classes.LogLevel.Warning));
                    }
                }
            }

            // Reached only when no unit connected; every recorded failure is shown in one message.
            if (failures.Count > 0)
            {
                ShowErrorMessage(failures);
            }
        }

        private async Task ConnectToCentralUnit(CentralUnit cu, CentralConnectionStatusInfo statusInfo)
        {
            // The active unit and its DOIP table entry are set before connecting, and a unit
            // already in the table is not added again.
            _remoteWorkspace.ActiveCentralUnit = cu;
            if (!_remoteWorkspace.DoipTableManager.DoipTable.Centrales.ContainsKey(cu.Nr))
            {
                _remoteWorkspace.DoipTableManager.DoipTable.Centrales.Add(cu.Nr, cu);
            }

            var connectionService = _remoteWorkspace.GetCentralConnectionService(cu.SerialNumber);
            _statusInfoOfConnections[connectionService] = statusInfo;

            // Switching the tracked status makes the list follow this unit from here on.
            TrackingStatusInfo = statusInfo;

            // Only ConnectionStatus changes pass, each tagged with this unit's service and status.
            // Publish and RefCount let the two subscriptions below share one PropertyChanged
            // handler, which is removed once both are disposed.
            var connectionStateUpdates =
                Observable.FromEvent<PropertyChangedEventHandler, PropertyChangedEventArgs>(handler => (sender, e) => handler(e),
                                                                                            fsHandler => connectionService.PropertyChanged += fsHandler,
                                                                                            fsHandler => connectionService.PropertyChanged -= fsHandler)
                          .Where(x => x.PropertyName == nameof(connectionService.ConnectionStatus))
                          .Select(x => new { ConnectionManager = connectionService, ConnectionStatusInfo = statusInfo })
                          .Publish()
                          .RefCount();

            // Each FAILED_TO_CONNECT status counts one retry for the display. This stops once
            // Connect returns or throws.
            using (connectionStateUpdates
                .Where(x => x.ConnectionManager.ConnectionStatus == ConnectionStatus.FAILED_TO_CONNECT)
                .Subscribe(x => statusInfo.RetryCount++))
            {
                // Starts the download on the first CONNECTED status and only the first received
                // table is taken. This subscription outlives the using block on success, since the
                // download can still be running when Connect returns.
                var receiveSubscription = connectionStateUpdates
                    .Where(x => x.ConnectionManager.ConnectionStatus == ConnectionStatus.CONNECTED)
                    .Select(x => _remoteWorkspace.RecieveFromCentralUnit(x.ConnectionManager, new Progress<ReceiveReport>(y => OnReceiveProgress(x.ConnectionStatusInfo, y))))
                    .Select(x => Observable.FromAsync(() => x))
                    .Merge(1)
                    .FirstAsync()
                    .ObserveOn(this)
                    .Subscribe(x => OnDoipTableReceived(x), ex =>
                    {
                        // A disposed workspace means the user cancelled, so no message is shown.
                        if (!_remoteWorkspace.IsDisposed)
                        {
                            ShowErrorMessage(new List<Tuple<CentralUnit, CentralConnectionStatusInfo, Exception>> { Tuple.Create(cu, statusInfo, ex) });
                        }
                    });

                try
                {
                    // Connect reports each communication state into statusInfo.State and receives
                    // the retry delay and count as named settings.
                    await _remoteWorkspace.Connect(
                        cu.Nr,
                        new Progress<CommunicationState>(x => statusInfo.State = x),
                        new[]
                        {
                            new KeyValuePair<string, object>("retryDelayInMillis", retryDelayInMillis),
                            new KeyValuePair<string, object>("maximumRetries", maximumRetries)
                        });
                }
                catch
                {
                    // A failed connect must not start a download on a later CONNECTED status, so
                    // the receive subscription is dropped before the error goes back to
                    // BuildRemoteConnections, which then tries the next unit.
                    receiveSubscription.Dispose();
                    throw;
                }
            }
        }

        private void FillStatusList()
        {
            // Collects the static fields of CommunicationState whose flows include OpenTunnel,
            // with their resource location attribute; a field with several matching attributes
            // would repeat its name and make ToDictionary throw.
            var allStates = typeof(CommunicationState)
                .GetFields()
                .Where(member => member.IsStatic)
                .SelectMany(member => member.GetCustomAttributes(typeof(FlowsAttachedToStateAttribute), true), (member, attribute) => new { member, attribute })
                .Where(a => ((FlowsAttachedToStateAttribute)a.attribute).FlowAttachedToState.Any(x => x == "OpenTunnel"))
                .SelectMany(a => a.member.GetCustomAttributes(typeof(ResourceLocationAttribute), true), (a, resourceAtt) => new { Name = a.member.Name, ResourceLocationAttribute = resourceAtt as ResourceLocationAttribute })
                .ToArray();

            // Keys are field names, which ShowErrorMessage and TrackingStatusInfo_PropertyChanged
            // match against the state's ToString result.
            _mappingDictionary = allStates.ToDictionary(x => x.Name, x => Resources.ConnectionStateRsm.GetString(x.ResourceLocationAttribute.ResourcePropertyName));

            // Several states may share one text; Distinct lists each text once, at its first
            // appearance.
            lstStatus.Items.AddRange(_mappingDictionary.Values.Distinct().ToArray());
        }

        /// <summary>
        /// Every report marks the state as receiving, but only ReceiveDoipTables parts add a dot. This can
        /// run off the UI thread, hence Interlocked and BeginInvoke.
        /// </summary>
        private void OnReceiveProgress(CentralConnectionStatusInfo statusInfo, ReceiveReport report)
        {
            statusInfo.State = CommunicationState.Recieving;
            if (report.ReceivePart != be.cyladex.communication.Interfaces.ReceivePart.ReceiveDoipTables)
            {
                return;
            }

            // Interlocked keeps concurrent reports from losing a count; lstStatus_DrawItem reads
            // the value without a lock.
            Interlocked.Increment(ref _receiveProgressCount);

            if (lstStatus.InvokeRequired)
                lstStatus.BeginInvoke(myDelegate);
            else
                lstStatus.Refresh();
        }

        private void RefreshStatus()
        {
            lstStatus.Refresh();
        }

        /// <summary>
        /// Builds one line per attempt from each failure: an AggregateException gives one line per
        /// inner exception, any other exception a single Retry 0 line. Each line adds the state
        /// text recorded for that retry index when known, the message and the innermost cause's
        /// message, so two inner exceptions give Retry 0 and Retry 1 lines.
        /// </summary>
        private void ShowErrorMessage(List<Tuple<be.cyladex.nbtfile.doip.CentralUnit, CentralConnectionStatusInfo, Exception>> failures)
        {
            var stringBuilder = new StringBuilder();
            foreach (var failure in failures)
            {
                if (failures.Count > 1)
                {
                    // With several failures each block is headed by the unit letter, number 1
                    // giving A and 2 giving B.
                    stringBuilder.AppendLine($"Central unit {(char)(failure.Item1.Nr + 64)}:");
                }

                var ex = failure.Item3 as AggregateException ?? new AggregateException(failure.Item3);
                var r = 0;
                foreach (var ie in ex.InnerExceptions)
                {
                    stringBuilder.Append($"Retry {r}");
                    if (failure.Item2.LatestCommunicationStateByRetry.TryGetValue(r, out var state) &&
                        _mappingDictionary.TryGetValue(state.ToString(), out var stateString))
                    {
                        stringBuilder.Append($" - {stateString}");
                    }
                    stringBuilder.Append($": {ie.Message}");
                    if (ie.InnerException != null)
                    {
                        var innerException = ie.InnerException;
                        // Only the deepest cause is appended; exceptions between it and the first
                        // inner one are skipped.
                        while (innerException.InnerException != null)
                        {
                            innerException = innerException.InnerException;
                        }
                        stringBuilder.Append($". {innerException.Message}");
                    }
                    stringBuilder.AppendLine();
                    r++;
                }
            }

            var exceptionText = stringBuilder.ToString();

            // Passing through an empty state forces the highlighted list to be rebuilt before the
            // tracked state is read again.
            StateToShow = "";
            TrackingStatusInfo_PropertyChanged(this, new PropertyChangedEventArgs("CurrentState"));
            pictureBox1.Enabled = false;
            var msb105 = string.Format(
                _remoteWorkspace.TranslationResourceService.GetResourceManager(
                    "be.cyladex.resources.Resources.MainForm"
                ).GetString("msbText105"),
                _remoteWorkspace.Installation.Name
            );
            // The error text replaces the status list; the button still disposes the workspace and
            // closes the form, so only its caption changes.
            lblMessage.Text = msb105 + Environment.NewLine + Environment.NewLine + exceptionText;
            lblMessage.Visible = true;
            lstStatus.Visible = false;
            btnCancel.Text = "Close";
        }

        private void OnDoipTableReceived(DoipTable doip)
        {
            // The remote workspace becomes current before the old one is disposed, and the old one
            // is disposed only when it is a different workspace that is still open.
            var old = WorkspaceContext.ProsoftWorkspaceContext.Current;
            WorkspaceContext.ProsoftWorkspaceContext.Current = _remoteWorkspace;
            _remoteWorkspace.DoipTableManager.DoipTable = doip;

            if (old != null &&
                old != _remoteWorkspace &&
                !old.IsDisposed)
            {
                old.Dispose();
            }

            Close();
        }
        

        private void ShowIncompleteConfigurations(NotifyIncompleteConfigurations notification)
        {
            // Each failed configuration is reduced to its last path segment, so a/b/c shows as -
            // c, one per line.
            var failedConfigurations = string.Join(Environment.NewLine, notification.FailedConfigurations.Select(x => "- " + x.Split('/').Last()));
            var msbIncompleteReceive = _remoteWorkspace.TranslationResourceService.GetResourceManager("be.cyladex.resources.Resources.MainForm").GetString("msbIncompleteReceive");
            // The format receives a newline as {0}, the configuration type as {1} and the list as
            // {2}.
            TTMessageBox.Show(this, string.Format(msbIncompleteReceive, Environment.NewLine, notification.ConfigurationType, failedConfigurations), MessageBoxButtons.OK, MessageBoxIcon.Warning);
        }

        protected override void OnFormClosed(FormClosedEventArgs e)
        {
            // Null-conditional because the parameterless constructor, or closing before OnLoad,
            // leaves these unset.
            _incompleteConfigurationsSubscription?.Dispose();
            _readQuestionsSubscription?.Dispose();
            base.OnFormClosed(e);
        }

        private void btnCancel_Click(object sender, EventArgs e)
        {
            // Disposing the workspace first is what BuildRemoteConnections and the receive error
            // handler check to stay silent.
            _remoteWorkspace?.Dispose();
            this.Close();
        }

        /// <summary>
        /// Items for states up to the current one are drawn bold and black, the others dark gray.
        /// The receiving item gets a second line of progress dots, and once retries have started
        /// the retry text is appended, so RetryCount 1 with a total of 3 shows Retry 2/3.
        /// </summary>
        private void lstStatus_DrawItem(object sender, DrawItemEventArgs e)
        {
            e.DrawBackground();

            var strValue = lstStatus.Items[e.Index];
            Font font;
            Brush brush;
            var secondaryText = "";

            // StateToShow is read once so the checks below use one value while other threads may
            // change it.
            var keyToShow = StateToShow;
            var text1 = strValue.ToString();

            lock (_listStatesToShow)
            {
                // A null or unmapped state leaves every item gray.
                if (keyToShow != null &&
                    _mappingDictionary.ContainsKey(keyToShow) &&
                    _listStatesToShow.Contains(text1))
                {
                    font = new Font(e.Font, FontStyle.Bold);
                    brush = Brushes.Black;

                    var msgRetry = _remoteWorkspace.TranslationResourceService.GetResourceManager(
                        "be.cyladex.resources.Resources.MainForm"
                    ).GetString("Retry");

                    var receiveCount = _receiveProgressCount;
                    if (receiveCount > 0 && IsRecievingItem(strValue))
                    {
                        secondaryText = new string('.', receiveCount);
                    }

                    if (TrackingStatusInfo != null && TrackingStatusInfo.RetryCount > 0)
                    {
                        text1 += string.Format(" ({0} {1}/{2})", msgRetry, TrackingStatusInfo.RetryCount + 1, TrackingStatusInfo.TotalRetryCounts);
                    }
                }
                else
                {
                    brush = Brushes.DarkGray;
                    font = e.Font;
                }
            }

            var primaryBounds = new Rectangle(e.Bounds.Left, e.Bounds.Top, e.Bounds.Width, lstStatus.ItemHeight);
            DrawCentered(e.Graphics, text1, font, brush, primaryBounds);

            if (secondaryText.Length > 0)
            {
                var secondaryBounds = new Rectangle(e.Bounds.Left, e.Bounds.Top + lstStatus.ItemHeight, e.Bounds.Width, e.Bounds.Height - lstStatus.ItemHeight);

                // Dots are removed from the left until the line fits, keeping at least one.
                while (secondaryText.Length > 1 && e.Graphics.MeasureString(secondaryText, font).Width > secondaryBounds.Width)
                {
                    secondaryText = secondaryText.Substring(1);
                }

                DrawCentered(e.Graphics, secondaryText, font, brush, secondaryBounds);
            }

            // Only the bold font was created here, so only it is disposed.
            if (font != e.Font)
            {
                font.Dispose();
            }
        }

        /// <summary>
        /// Centers the text by offsetting half the free space: text 80 wide in bounds 200 wide
        /// starts 60 from the left edge.
        /// </summary>
        private void DrawCentered(Graphics graphics, string text, Font font, Brush brush, Rectangle bounds)
        {
            var measuredText = graphics.MeasureString(text, font);
            graphics.DrawString(
                text,
                font,
                brush,
                bounds.Left + (bounds.Width / 2 - measuredText.Width / 2),
                bounds.Top + (bounds.Height / 2 - measuredText.Height / 2));
        }

        private bool IsRecievingItem(object item)
        {
            return _mappingDictionary != null &&
                _mappingDictionary.TryGetValue(nameof(CommunicationState.Recieving), out var msg) &&
                item.ToString() == msg;
        }

        private void lstStatus_MeasureItem(object sender, MeasureItemEventArgs e)
        {
            // The receiving item is twice the normal height to hold the dots line; this runs per
            // item because the designer sets OwnerDrawVariable.
            e.ItemHeight = IsRecievingItem(lstStatus.Items[e.Index]) ? lstStatus.ItemHeight * 2 : lstStatus.ItemHeight;
        }

        protected override async void OnLoad(EventArgs e)
        {
            base.OnLoad(e);
            // Owner must be a FormMain, or the cast below throws.
            grbInstallation.Text = _remoteWorkspace.Installation.Name;
            // The read's questions reach the user through the main window, as in a local receive.
            _readQuestionsSubscription = ((FormMain)Owner).AnswerReadQuestions(_remoteWorkspace.UserInteractionStream);
            // Awaited inside an async void handler, so the form stays responsive while units are
            // tried one after another.
            await BuildRemoteConnections();
        }

        /// <summary>
        /// Only CurrentState changes are handled. The lock on the form serializes calls that may
        /// come from several threads, which the InvokeRequired check below also allows for.
        /// </summary>
        private void TrackingStatusInfo_PropertyChanged(object sender, PropertyChangedEventArgs e)
        {
            if (e.PropertyName != "CurrentState")
            {
                return;
            }
            lock (this)
            {
                if (TrackingStatusInfo.State == CommunicationState.Recieving)
                {
                    _isRecieving = true;
                }
                // Once receiving has started, Completed is ignored so the highlight stays on the
                // receiving step until the table arrives and the form closes.
                if (TrackingStatusInfo.State == CommunicationState.Completed && _isRecieving)
                {
                    return;
                }
                // Setting null first makes the setter rebuild the list even when the previous
                // state was already Found.
                if (TrackingStatusInfo.State == CommunicationState.Found)
                {
                    StateToShow = null;
                }
                StateToShow = TrackingStatusInfo.State.ToString();

                // Refreshes on the UI thread, posting through myDelegate when called from another
                // thread.
                if (lstStatus.InvokeRequired)
                    lstStatus.BeginInvoke(myDelegate);
                else
                    lstStatus.Refresh();
            }
        }
    }
}
