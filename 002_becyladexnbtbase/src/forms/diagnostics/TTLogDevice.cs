/*
 * Shows a stream of log entries in a data grid, keeping a capped in-memory list of converted items
 * plus a filtered view of them. Assigning LogStream clears state and calls SetSubscription. Each
 * server-origin entry is converted by ToLogItem, checked against _seen to drop duplicates,
 * appended to _current, and added to logItemBindingSource only if it passes the Test predicate.
 * BuildFilter rebuilds Test from the level, correlation, project, tag and time-window settings and
 * refills the binding source from _current; UI handlers call it whenever a setting changes.
 * NrOfLogLines must be set before LogStream, because FILE mode keeps filters and list
 * notifications off until that many entries have arrived.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Linq;
using System.Reactive.Concurrency;
using System.Reactive.Disposables;
using System.Reactive.Linq;
using System.Threading;
using System.Windows.Forms;
using be.cyladex.nbtbase.classes;

namespace be.cyladex.nbtbase.forms.diagnostics {
    public class TTLogDevice : UserControl {
        private IObservable<LogEntry> _logStream;
        /// <summary>
        /// When true, each newly shown row scrolls the grid to the last row. It starts true only in
        /// REAL_TIME mode, is cleared by a user selection or by scrolling away from the bottom, and
        /// is set again by scrolling back to the bottom.
        /// </summary>
        private bool follow;
        /// <summary>
        /// Set while BuildFilter refills the grid, so the SelectionChanged events raised by that
        /// refill do not switch off follow.
        /// </summary>
        private bool isBuildingFilter;
        /// <summary>
        /// Null means no restriction in the project predicate; cmbProject_SelectedValueChanged
        /// keeps it in step with the combobox.
        /// </summary>
        private string _selectedProject;
        /// <summary>
        /// Null means no restriction in the correlation predicate; it is copied from the hidden
        /// correlation text box on every change.
        /// </summary>
        private string _currentCorrelationId;
        private TTLogDevice.LogType logType;
        public enum LogType
        {
            REAL_TIME,
            FILE
        }

        /// <summary>
        /// Both start as Disposable.Empty, so Dispose and the LogStream setter can dispose them
        /// before any real subscription exists.
        /// </summary>
        private IDisposable _logSubscription = Disposable.Empty;
        private IDisposable _tagSubscription = Disposable.Empty;
        /// <summary>
        /// Cap on _current in REAL_TIME mode. Adding the 100001st item makes LimitLogs remove the
        /// oldest, bringing the count back to 100000.
        /// </summary>
        private int logLimit = 100000;
        /// <summary>
        /// Every converted, non-duplicate item in arrival order, regardless of the filter;
        /// BuildFilter reads it to rebuild the visible list.
        /// </summary>
        private List<LogItem> _current = new List<LogItem>();
        /// <summary>
        /// Uses HashSet equality for LogItem to reject repeats. Items leave it together with
        /// _current, so an evicted item could be accepted again.
        /// </summary>
        private HashSet<LogItem> _seen = new HashSet<LogItem>();
        /// <summary>
        /// Starts by accepting everything and is replaced by BuildFilter, which the constructor
        /// already calls.
        /// </summary>
        private Predicate<LogItem> Test = x => true;
        /// <summary>
        /// Named predicates that BuildFilter chains together. They read controls and fields when
        /// evaluated, so a changed setting only needs a rebuild, not new predicates.
        /// </summary>
        private IDictionary<string, Predicate<LogItem>> filterDefinitions = new Dictionary<string, Predicate<LogItem>>();
        private LogLevel _selectedLoglevel = be.cyladex.nbtbase.classes.LogLevel.INFO;
        /// <summary>
        /// Date that FILE mode adds to the hh:mm:ss start text to form a full timestamp; it starts
        /// at zero ticks until SetStartTime supplies one.
        /// </summary>
        private DateTime logFileReferenceDate = new DateTime(0L, DateTimeKind.Utc);

        public IObservable<LogEntry> LogStream {
            get { return _logStream; }
            // The old subscription is disposed first, so assigning null just stops updates and
            // keeps the rows already shown. A non-null stream empties all stored items, rebinds
            // the grid and subscribes.
            set {
                _logSubscription.Dispose();
                _logStream = value;
                if (_logStream == null)
                    return;
                _current.Clear();
                _seen.Clear();
                logItemBindingSource.Clear();
                dgrLogs.DataSource = logItemBindingSource;
                SetSubscription();
            }
        }

        public TTLogDevice() : this(LogType.REAL_TIME) {
        }
        
        /// <summary>
        /// InitializeComponent must run before InitLogTimeFields and the predicates, which use its
        /// controls. FillComboboxes runs before BuildFilter so that a level is already selected.
        /// </summary>
        public TTLogDevice(LogType type) {
            DoubleBuffered = true;
            logType = type;
            if (type == LogType.REAL_TIME)
                follow = true;
            InitializeComponent();
            InitLogTimeFields();
            
            // Splits the tag text on spaces and requires every word to occur as a substring of at
            // least one of the five property columns. For example, "a b" passes an item whose
            // column 1 contains "a" and column 3 contains "b". Empty text gives no words, and All
            // over nothing is true, so every item passes.
            filterDefinitions["tag"] = x => txtTag.Text.Split(new[] { ' ' }, StringSplitOptions.RemoveEmptyEntries).Select(y => x.PropertieColumn1.Contains(y) || x.PropertieColumn2.Contains(y) || x.PropertieColumn3.Contains(y) || x.PropertieColumn4.Contains(y) || x.PropertieColumn5.Contains(y)).All (y => y);
            // Compares enum values, so the declared order of LogLevel decides which levels pass
            // the selected minimum.
            filterDefinitions["loglevel"] = x => x.LogLevel >= _selectedLoglevel;
            filterDefinitions["correlation"] = x => _currentCorrelationId == null || x.CorrelationId ==_currentCorrelationId;
            filterDefinitions["project"] = x => _selectedProject == null || x.ProjectId == _selectedProject;
            // Both ends of the window are inclusive: from GetStartTime up to start plus duration
            // seconds. GetEndTime calls GetStartTime again, so the text boxes are parsed twice per
            // item.
            filterDefinitions["endTime"] = x => x.CreatedOn <= GetEndTime() && x.CreatedOn >= GetStartTime();

            FillComboboxes();
            BuildFilter();
            
            // The filter is rebuilt only after one second with no further typing, and only while
            // the tag box is checked. Throttle signals off the UI thread, so ObserveOn posts back
            // to the context that was current during construction before BuildFilter touches
            // controls.
            _tagSubscription = Observable.FromEvent<EventHandler, EventArgs>(
                    handler => (sender, e) => handler(e),
                    fsHandler => txtTag.TextChanged += fsHandler,
                    fsHandler => txtTag.TextChanged -= fsHandler)
                .Throttle(TimeSpan.FromSeconds(1))
                .Where(x => chkTag.Checked)
                .ObserveOn(SynchronizationContext.Current)
                .Subscribe(x => BuildFilter());
        }

        /// <summary>
        /// Expected number of entries. A nonzero value presizes _current and, in FILE mode, marks
        /// the point at which loading counts as finished; SetSubscription reads it.
        /// </summary>
        public long NrOfLogLines { get; set; } = 0;

        /// <summary>
        /// In REAL_TIME mode the window starts five minutes before now and lasts 600 seconds;
        /// created at 14:00:00 it covers 13:55:00 to 14:05:00. FILE mode starts at midnight with
        /// 900 seconds until SetStartTime supplies the real start.
        /// </summary>
        private void InitLogTimeFields() {
            if (logType == LogType.REAL_TIME) {
                var start = DateTime.Now.Subtract(new TimeSpan(0, 5, 0));
                startTime.Enabled = true;
                duration.Enabled = true;
                startTime.Text = start.ToString("HH:mm:ss");
                duration.Text = 600.ToString();
                logModeStatus.Text = "Real-time";
                return;
            }

            if (logType == LogType.FILE) {
                startTime.Text = "00:00:00";
                duration.Text = 900.ToString();
                logModeStatus.Text = "Loading file ...";
            }
        }

        /// <summary>
        /// Only an 8-character text is parsed. In REAL_TIME mode DateTime.TryParse of a bare time
        /// gives that time on the current date; in FILE mode the time is added to the reference
        /// date. A failed parse leaves DateTime.MinValue or a zero TimeSpan. Any other length falls
        /// back to five minutes before now.
        /// </summary>
        private DateTime GetStartTime() {
            if (logType == LogType.REAL_TIME && startTime.Text.Length == 8) {
                DateTime.TryParse(startTime.Text, out var result);
                return result;
            }

            if (logType == LogType.FILE && startTime.Text.Length == 8) {
                TimeSpan.TryParse(startTime.Text, out var result);
                return logFileReferenceDate.Date + result;
            }

            return DateTime.Now.Subtract(new TimeSpan(0, 5, 0));
        }

        /// <summary>
        /// A non-numeric duration parses to 0, which narrows the window to the start instant. Start
        /// 10:00:00 with duration 900 gives 10:15:00.
        /// </summary>
        private DateTime GetEndTime() {
            var start = GetStartTime();
            Int32.TryParse(duration.Text, out var dur);
            return start.AddSeconds(dur);
        }
        
        /// <summary>
        /// The level test is always first, correlation, project and tag are added only when
        /// checked, and the time window is always last. The refill runs with list-change
        /// notifications off and one ResetBindings at the end, so the grid redraws once rather than
        /// per row.
        /// </summary>
        private void BuildFilter() {
            try {
                isBuildingFilter = true;
                Test = filterDefinitions["loglevel"];
                if (chkCorrelationOnly.Checked)
                    Test = CreateCombinedPredicate(Test, filterDefinitions["correlation"]);
                if (chkProject.Checked)
                    Test = CreateCombinedPredicate(Test, filterDefinitions["project"]);
                if (chkTag.Checked)
                    Test = CreateCombinedPredicate(Test, filterDefinitions["tag"]);
                Test = CreateCombinedPredicate(Test, filterDefinitions["endTime"]);

                // Nothing stored and nothing shown, so there is no grid work; this is the case
                // when the constructor calls it.
                if (_current.Count == 0 && logItemBindingSource.Count == 0)
                    return;

                if (_current.Count == 0) {
                    logItemBindingSource.Clear();
                    return;
                }
                    
                lock (_current) {
                    dgrLogs.ColumnHeadersHeightSizeMode = DataGridViewColumnHeadersHeightSizeMode.DisableResizing;
                    logItemBindingSource.RaiseListChangedEvents = false;
                    try {
                        logItemBindingSource.Clear();
                        foreach (var item in _current) {
                            if (Test(item))
                                logItemBindingSource.Add(item);
                        }
                    }
                    finally {
                        // Notifications come back on even if the predicate or Add throws, so later
                        // single-item adds still update the grid.
                        logItemBindingSource.RaiseListChangedEvents = true;
                    }

                    logItemBindingSource.ResetBindings(false);
                }
            }
            finally {
                isBuildingFilter = false;
            }
            
        }

        /// <summary>
        /// WARNING and ERROR rows get fixed colors that override any user marking; every other
        /// level shows the item's marking color.
        /// </summary>
        private static Color getLogItemBackColor(LogItem item) {
            switch (item.LogLevel) {
                case be.cyladex.nbtbase.classes.LogLevel.WARNING:
                    return Color.Orange;
                case be.cyladex.nbtbase.classes.LogLevel.ERROR:
                    return Color.IndianRed;
                default: 
                    return item.MarkingColor;
            }
        }
        
        /// <summary>
        /// Repeated calls build a left-nested AND that stops at the first failing test, so the
        /// predicates run in the order BuildFilter added them.
        /// </summary>
        private static Predicate<LogItem> CreateCombinedPredicate(Predicate<LogItem> first, Predicate<LogItem> second)
        {
            return x => first(x) && second(x);
        }
        
        private void SetSubscription() {
            // Local to this subscription, so each newly assigned stream counts from zero.
            long nrOfLinesForLineCounter = 0;
            if (NrOfLogLines != 0)
                _current = new List<LogItem>((int)NrOfLogLines);

            // While a file streams in, the filter controls are locked and grid notifications are
            // suspended; the counting Do below undoes this once NrOfLogLines entries have been
            // seen.
            if (logType == LogType.FILE) {
                disableFilters();
                dgrLogs.ColumnHeadersHeightSizeMode = DataGridViewColumnHeadersHeightSizeMode.DisableResizing;
                logItemBindingSource.RaiseListChangedEvents = false;
            }

            // Every later step runs on the synchronization context captured here, so the handlers
            // can touch controls directly.
            _logSubscription = _logStream
                .ObserveOn(SynchronizationContext.Current)
                .Do(x => {
                        // Counts raw entries before any filtering, so entries dropped later (other
                        // origin, failed conversion, duplicate) still count. With NrOfLogLines
                        // 500, loading completes on the 500th entry of any kind.
                        nrOfLinesForLineCounter ++;
                        if ((logType == LogType.FILE && nrOfLinesForLineCounter == NrOfLogLines)) {
                            enableFilters();
                            logModeStatus.Text = "File loaded";
                            logItemBindingSource.RaiseListChangedEvents = true;
                            logItemBindingSource.ResetBindings(false);
                        }
                    })
                .Where(x => x.Origin == Origin.SERVER)
                .Select(x => ToLogItem(x))
                .Where(x => x != null)
                .Where(x => _seen.Add(x))
                .Do(x => { _current.Add(x); LimitLogs(); })
                .Where(x => Test(x))
                .Retry()
                .Subscribe(x => {
                    try {
                        logItemBindingSource.Add(x);
                        // Also called once per stored item, so the real-time list never exceeds
                        // logLimit.
                        LimitLogs();
                        if (follow) {
                            dgrLogs.FirstDisplayedScrollingRowIndex = dgrLogs.RowCount - 1;
                        }
                    }
                    catch (Exception) {
                    }
                });
        }
        
        /// <summary>
        /// The level is set first, and its change handler rebuilds once; then the hidden text box
        /// stores the id. Checking the box rebuilds through its handler, and if it was already
        /// checked the rebuild is made directly, so either way the filter is rebuilt after the id
        /// is stored.
        /// </summary>
        public void SetCorrelationId(string correlationId, LogLevel? requiredLevel = null) {
            if (requiredLevel.HasValue) {
                cmbLevel.SelectedItem = requiredLevel.Value.ToString();
            }
            txtCorrelationid.Text = correlationId;
            if (!chkCorrelationOnly.Checked)
                chkCorrelationOnly.Checked = true;
            else
                BuildFilter();
        }
        
        /// <summary>
        /// Only REAL_TIME mode is capped. Each call removes at most one item, the oldest, from all
        /// three collections so they stay consistent.
        /// </summary>
        private void LimitLogs() {
            if (logType == LogType.REAL_TIME) {
                if (_current.Count > logLimit) {
                    var firstitem = _current.First();
                    _current.Remove(firstitem);
                    _seen.Remove(firstitem);
                    logItemBindingSource.Remove(firstitem);
                }
            }
        }

        /// <summary>
        /// The reference date is stored at once, but the text box is updated through BeginInvoke,
        /// which queues the change on the control's thread. This lets callers on other threads use
        /// it; the text change then rebuilds the filter through startTime_TextChanged.
        /// </summary>
        public void SetStartTime(DateTime startDateTime) {
            logFileReferenceDate = startDateTime;
            startTime.BeginInvoke(new System.Action(() => {
                startTime.Text = startDateTime.ToString("HH:mm:ss");
            }));
        }

        /// <summary>
        /// Locks the filter inputs during file loading; the project combobox and tag text box stay
        /// enabled.
        /// </summary>
        private void disableFilters() {
            chkCorrelationOnly.Enabled = false;
            chkTag.Enabled = false;
            cmbLevel.Enabled = false;
            chkProject.Enabled = false;
            chkCorrelationOnly.Enabled = false;
            startTime.Enabled = false;
            duration.Enabled = false;
        }

        private void enableFilters() {
            chkCorrelationOnly.Enabled = true;
            chkTag.Enabled = true;
            cmbLevel.Enabled = true;
            chkProject.Enabled = true;
            chkCorrelationOnly.Enabled = true;
            startTime.Enabled = true;
            duration.Enabled = true;
        }

        /// <summary>
        /// Entries without a "project" tag return null, and any exception during conversion also
        /// returns null; the pipeline filters out both.
        /// </summary>
        private LogItem ToLogItem(LogEntry log) {
            if (!log.Tags.ContainsKey("project"))
                return null;
            try {
                var logitem = new LogItem(log.Tags["original.message"]) {
                    CreatedOn = log.CreatedOn, 
                    LogLevel = log.LogLevel, 
                    ProjectId = log.Tags["project"]
                };
                if (log.Tags.ContainsKey("previousId"))
                    logitem.PreviousMessageId = log.Tags["previousId"];
                if (log.Tags.ContainsKey("messageId"))
                    logitem.MessageId = log.Tags["messageId"];
                if (log.Tags.ContainsKey("correlationId"))
                    logitem.CorrelationId = log.Tags["correlationId"];
                
                // The five property columns are filled in order: an optional "log:" message first,
                // then the remaining tags.
                var index = 0;
                var itemList = new List<Action<string>> {
                    x => logitem.PropertieColumn1 = x,
                    x => logitem.PropertieColumn2 = x,
                    x => logitem.PropertieColumn3 = x,
                    x => logitem.PropertieColumn4 = x,
                    x => logitem.PropertieColumn5 = x
                };
                
                if (!string.IsNullOrEmpty(log.Message))
                    itemList[index++]("log:" +log.Message);
                // Only tags that come after "project" in the collection's enumeration order are
                // used, minus the bookkeeping keys and any key containing "centralunit". For
                // example, tags project, a, messageId, b fill columns with "a:…" and "b:…".
                foreach (var logCol in log.Tags.SkipWhile(x => x.Key != "project")
                    .Skip(1) // to skip the project key itself
                    .Where(x => x.Key != "correlationId" && x.Key != "previousId" && !x.Key.Contains("centralunit") 
                                && x.Key != "messageId" && x.Key != "messageType"
                                && x.Key != "original.message" && x.Key != "original.timestamp")) {
                    itemList[index++](logCol.Key + ":" + logCol.Value);
                    // Stops once all five columns are filled; with a message present, at most four
                    // tags fit.
                    if (index == itemList.Count)
                        break;
                }
                return logitem;
            }
            catch (Exception) {
                return null;
            }
        }
        
        /// <summary>
        /// Selecting the third level name (INFO) at the end fires cmbLevel_SelectedValueChanged,
        /// which sets _selectedLoglevel and rebuilds the filter. A row's ProjectId must equal one
        /// of these fixed project strings exactly for the combobox to select it.
        /// </summary>
        private void FillComboboxes() {
            cmbLevel.Items.Add(be.cyladex.nbtbase.classes.LogLevel.TRACE.ToString());
            cmbLevel.Items.Add(be.cyladex.nbtbase.classes.LogLevel.DEBUG.ToString());
            cmbLevel.Items.Add(be.cyladex.nbtbase.classes.LogLevel.INFO.ToString());
            cmbLevel.Items.Add(be.cyladex.nbtbase.classes.LogLevel.WARNING.ToString());
            cmbLevel.Items.Add(be.cyladex.nbtbase.classes.LogLevel.ERROR.ToString());
            cmbLevel.Items.Add(be.cyladex.nbtbase.classes.LogLevel.CRITICAL.ToString());

            cmbProject.Items.Add("main-doip");
            cmbProject.Items.Add("apigateway");
            cmbProject.Items.Add("user-management");
            cmbProject.Items.Add("sonos");
            cmbProject.Items.Add("linkplay");
            cmbProject.Items.Add("bose");
            cmbProject.Items.Add("nuvo");
            cmbProject.Items.Add("heos");
            cmbProject.Items.Add("hvac-universal-controller");
            cmbProject.Items.Add("cp-controller");

            cmbLevel.SelectedItem = cmbLevel.Items[2];
        }
        
        /// <summary>
        /// A selection made by the user (not during a filter rebuild, with more than one row, while
        /// visible) stops following. The selected item's correlation id and project are copied into
        /// the filter inputs, so ticking Correlated or Project then filters to that row's values.
        /// </summary>
        private void dgrLogs_SelectionChanged(object sender, EventArgs e) {
            if (dgrLogs.CurrentRow == null)
                return;
            if (dgrLogs.CurrentRow.DataBoundItem == null) {
                return;
            }
                
            if (!isBuildingFilter)
                if (dgrLogs.Rows.Count > 1)
                    if (Visible)
                        follow = false;
            
            if (!(dgrLogs.CurrentRow.DataBoundItem is LogItem dataItem)) {
                chkProject.Enabled = false;
                chkCorrelationOnly.Enabled = false;
                if (txtCorrelationid.Text != null)
                    txtCorrelationid.Text = null;
                cmbProject.Text = null;
                return;
            }
            chkProject.Enabled = true;
            chkCorrelationOnly.Enabled = true;
            if (txtCorrelationid.Text != dataItem.CorrelationId)
                txtCorrelationid.Text = dataItem.CorrelationId;
            // FirstOrDefault gives null when the project is not in the list, which clears the
            // combobox selection.
            cmbProject.SelectedItem = cmbProject.Items.OfType<string>().FirstOrDefault(x => x == dataItem.ProjectId);
        }
        
        private void chkProject_CheckedChanged(object sender, EventArgs e) {
            BuildFilter();
        }

        private void chkCorrelationOnly_CheckedChanged(object sender, EventArgs e) {
            BuildFilter();
        }
        
        private void cmbProject_SelectedValueChanged(object sender, EventArgs e) {
            // The choice is always stored, but the filter is rebuilt only while the project filter
            // is active.
            _selectedProject = (string)cmbProject.SelectedItem;
            if (chkProject.Checked)
                BuildFilter();
        }
        
        private void cmbLevel_SelectedValueChanged(object sender, EventArgs e) {
            // A failed parse, for example with no selection, leaves the enum's default value as
            // the minimum level.
            System.Enum.TryParse((string)cmbLevel.SelectedItem, out LogLevel loglevel);
            _selectedLoglevel = loglevel;
            BuildFilter();
        }
        
        private void txtCorrelationid_TextChanged(object sender, EventArgs e) {
            // Only stores the id; the filter uses it at the next rebuild.
            _currentCorrelationId = txtCorrelationid.Text;
        }

        private void startTime_TextChanged(object sender, EventArgs e) {
            // Rebuilds only at the full hh:mm:ss length, so partial typing does not refilter. The
            // ContainsKey check covers text set by InitializeComponent and InitLogTimeFields
            // before the predicates exist.
            if (filterDefinitions.ContainsKey("endTime") && startTime.Text.Length == 8)
                BuildFilter();
        }

        private void duration_TextChanged(object sender, EventArgs e) {
            // Rebuilds on every change, including partly typed numbers.
            if (filterDefinitions.ContainsKey("endTime"))
                BuildFilter();
        }
        
        private void chkTag_CheckedChanged(object sender, EventArgs e) {
            BuildFilter();
        }
        
        /// <summary>
        /// Copies only the visible, filtered items, one ToString per line. Clipboard access needs
        /// an STA thread, so it runs on a new thread set to STA.
        /// </summary>
        private void btnCopyToClipboard_Click(object sender, EventArgs e) {
            var contentList = logItemBindingSource.OfType<LogItem>().Select(x => x.ToString()).ToList();
            if (contentList.Count == 0)
                return;
            var clipboardContent = contentList.Aggregate(((x, y) => x + Environment.NewLine + y));
            var thread = new Thread(() => Clipboard.SetText(clipboardContent));
            thread.SetApartmentState(ApartmentState.STA);
            thread.Start();
        }

        /// <summary>
        /// Empties all three collections together while the subscription stays active. Because
        /// _seen is cleared too, entries seen before can be accepted again.
        /// </summary>
        private void btnClear_Click(object sender, EventArgs e) {
            _current.Clear();
            _seen.Clear();
            logItemBindingSource.Clear();
        }

        private void btnPrevious_Click(object sender, EventArgs e) {
            //check the property of the selected log whether it has a link to a previous log item
            //if so, scroll to the row that contains the logitem
            //the link is defined by the id and the previos id
            if (dgrLogs.SelectedRows.Count == 0)
                return;
            // Searches only rows currently in the grid, so a previous item hidden by the filter or
            // evicted by LimitLogs is not found.
            var selectedLog = dgrLogs.SelectedRows[0].DataBoundItem as LogItem;
            if (string.IsNullOrEmpty(selectedLog.PreviousMessageId))
                return;
            var previousRow = dgrLogs.Rows.OfType<DataGridViewRow>().Where(x => {
                var listItem = x.DataBoundItem as LogItem;
                return listItem != null && listItem.MessageId == selectedLog.PreviousMessageId;
            }).FirstOrDefault();
            if (previousRow == null)
                return;
            previousRow.Selected = true;
            dgrLogs.CurrentCell = previousRow.Cells[0];
        }
        
        /// <summary>
        /// Each click on a selected row attaches a fresh one-item "Mark" menu to that row.
        /// </summary>
        private void dgrLogs_MouseClick(object sender, MouseEventArgs e) {
            if (dgrLogs.SelectedRows.Count == 0)
                return;
            var cm = new ContextMenuStrip();
            cm.Items.Add("Mark");
            dgrLogs.SelectedRows[0].ContextMenuStrip = cm;
            cm.ItemClicked += ContextMenu_ItemClicked;
        }
        
        /// <summary>
        /// Toggles the yellow marking on the selected item and colors its row at once; RowPrePaint
        /// then reapplies getLogItemBackColor on each repaint, where warning and error colors still
        /// win.
        /// </summary>
        void ContextMenu_ItemClicked(object sender, ToolStripItemClickedEventArgs e) {
            var selectedLog = dgrLogs.SelectedRows[0].DataBoundItem as LogItem;
            selectedLog.MarkingColor = selectedLog.MarkingColor == Color.Empty
                ? Color.Yellow
                : Color.Empty;
            dgrLogs.SelectedRows[0].DefaultCellStyle.BackColor = selectedLog.MarkingColor;
        }
        
        /// <summary>
        /// Recomputes the color on every paint, so level and marking colors follow the item even
        /// after the grid is refilled.
        /// </summary>
        private void dgrLogs_RowPrePaint(object sender, DataGridViewRowPrePaintEventArgs e) {
            var logitem = dgrLogs.Rows[e.RowIndex].DataBoundItem as LogItem;
            dgrLogs.Rows[e.RowIndex].DefaultCellStyle.BackColor = TTLogDevice.getLogItemBackColor(logitem);
        }

        /// <summary>
        /// If the last row is among the displayed rows, REAL_TIME mode follows new entries again;
        /// otherwise it stops following. With 1000 rows and 30 shown from index 970, 970 + 30 &gt;=
        /// 1000, so follow is set.
        /// </summary>
        private void dgrLogs_Scroll(object sender, ScrollEventArgs e) {
            if (dgrLogs.DisplayedRowCount(false) + dgrLogs.FirstDisplayedScrollingRowIndex >= dgrLogs.RowCount) {
                if (logType == LogType.REAL_TIME)
                    follow = true;
            }
            else {
                if (logType == LogType.REAL_TIME)
                    follow = false;
            }
        }

        private IContainer components;
        private TableLayoutPanel tblMain;
        private DataGridView dgrLogs;
        private DataGridViewTextBoxColumn correlationIdDataGridViewTextBoxColumn;
        private BindingSource logItemBindingSource;
        private TableLayoutPanel tblHeader;
        private FlowLayoutPanel pnlProject;
        private CheckBox chkProject;
        private ComboBox cmbProject;
        private FlowLayoutPanel pnlLevel;
        private Label lblLevel;
        private ComboBox cmbLevel;
        private FlowLayoutPanel pnlTags;
        private CheckBox chkTag;
        private TextBox txtTag;
        private TableLayoutPanel tblButtons;
        private Button btnClear;
        private Button btnCopyToClipboard;
        private Button btnPrevious;
        private FlowLayoutPanel pnlLimit;
        private FlowLayoutPanel pnlCorrelation;
        private CheckBox chkCorrelationOnly;
        private TextBox txtCorrelationid;
        private DataGridViewTextBoxColumn createdOnDataGridViewTextBoxColumn;
        private DataGridViewTextBoxColumn propertieColumn1DataGridViewTextBoxColumn;
        private DataGridViewTextBoxColumn propertieColumn2DataGridViewTextBoxColumn;
        private DataGridViewTextBoxColumn propertieColumn3DataGridViewTextBoxColumn;
        private DataGridViewTextBoxColumn PropertieColumn3;
        private DataGridViewTextBoxColumn PropertieColumn5;
        private DataGridViewTextBoxColumn LogLevel;
        private ContextMenuStrip contextMenuStrip1;
        private ContextMenuStrip contextMenuStrip2;
        private FlowLayoutPanel flowLayoutPanel3;
        private Label durationLabel;
        private TextBox duration;
        private FlowLayoutPanel flowLayoutPanel1;
        private Label label1;
        private TextBox startTime;
        private Label logModeStatus;
        private DataGridViewTextBoxColumn dataGridViewTextBoxColumn1;
        private DataGridViewTextBoxColumn dataGridViewTextBoxColumn2;
        private DataGridViewTextBoxColumn dataGridViewTextBoxColumn3;

        /// <summary>
        /// Ending both subscriptions stops stream and tag-text callbacks from reaching disposed
        /// controls.
        /// </summary>
        protected override void Dispose(bool disposing) {
            if (disposing) {
                _logSubscription.Dispose();
                _tagSubscription.Dispose();
            }
            if (disposing && components != null) {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Builds a three-row table: the filter header, the grid and the button bar. Grid columns
        /// bind to LogItem properties by DataPropertyName, with AutoGenerateColumns off, and the
        /// grid, filter and button event handlers are wired here.
        /// </summary>
        private void InitializeComponent() {
            components = new Container();
            var createdOnCellStyle = new DataGridViewCellStyle();
            tblMain = new TableLayoutPanel();
            dgrLogs = new DataGridView();
            PropertieColumn3 = new DataGridViewTextBoxColumn();
            PropertieColumn5 = new DataGridViewTextBoxColumn();
            tblHeader = new TableLayoutPanel();
            pnlLevel = new FlowLayoutPanel();
            lblLevel = new Label();
            cmbLevel = new ComboBox();
            flowLayoutPanel3 = new FlowLayoutPanel();
            durationLabel = new Label();
            duration = new TextBox();
            pnlTags = new FlowLayoutPanel();
            chkTag = new CheckBox();
            txtTag = new TextBox();
            pnlProject = new FlowLayoutPanel();
            chkProject = new CheckBox();
            cmbProject = new ComboBox();
            pnlCorrelation = new FlowLayoutPanel();
            chkCorrelationOnly = new CheckBox();
            txtCorrelationid = new TextBox();
            flowLayoutPanel1 = new FlowLayoutPanel();
            label1 = new Label();
            startTime = new TextBox();
            logModeStatus = new Label();
            tblButtons = new TableLayoutPanel();
            btnClear = new Button();
            btnCopyToClipboard = new Button();
            btnPrevious = new Button();
            pnlLimit = new FlowLayoutPanel();
            contextMenuStrip1 = new ContextMenuStrip(components);
            contextMenuStrip2 = new ContextMenuStrip(components);
            dataGridViewTextBoxColumn1 = new DataGridViewTextBoxColumn();
            dataGridViewTextBoxColumn2 = new DataGridViewTextBoxColumn();
            dataGridViewTextBoxColumn3 = new DataGridViewTextBoxColumn();
            createdOnDataGridViewTextBoxColumn = new DataGridViewTextBoxColumn();
            propertieColumn1DataGridViewTextBoxColumn = new DataGridViewTextBoxColumn();
            propertieColumn2DataGridViewTextBoxColumn = new DataGridViewTextBoxColumn();
            propertieColumn3DataGridViewTextBoxColumn = new DataGridViewTextBoxColumn();
            LogLevel = new DataGridViewTextBoxColumn();
            logItemBindingSource = new BindingSource(components);
            tblMain.SuspendLayout();
            ((ISupportInitialize)dgrLogs).BeginInit();
            tblHeader.SuspendLayout();
            pnlLevel.SuspendLayout();
            flowLayoutPanel3.SuspendLayout();
            pnlTags.SuspendLayout();
            pnlProject.SuspendLayout();
            pnlCorrelation.SuspendLayout();
            flowLayoutPanel1.SuspendLayout();
            tblButtons.SuspendLayout();
            ((ISupportInitialize)logItemBindingSource).BeginInit();
            SuspendLayout();
            // 
            // tblMain
            // 
            tblMain.AutoSizeMode = AutoSizeMode.GrowAndShrink;
            tblMain.ColumnCount = 1;
            tblMain.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 100F));
            tblMain.Controls.Add(dgrLogs, 0, 1);
            tblMain.Controls.Add(tblHeader, 0, 0);
            tblMain.Controls.Add(tblButtons, 0, 2);
            tblMain.Dock = DockStyle.Fill;
            tblMain.Location = new Point(0, 0);
            tblMain.Name = "tblMain";
            tblMain.RowCount = 3;
            tblMain.RowStyles.Add(new RowStyle(SizeType.Absolute, 60F));
            tblMain.RowStyles.Add(new RowStyle(SizeType.Percent, 100F));
            tblMain.RowStyles.Add(new RowStyle(SizeType.Absolute, 37F));
            tblMain.Size = new Size(980, 548);
            tblMain.TabIndex = 0;
            // 
            // dgrLogs
            // 
            dgrLogs.AllowUserToAddRows = false;
            dgrLogs.AllowUserToDeleteRows = false;
            dgrLogs.AllowUserToResizeColumns = false;
            dgrLogs.AllowUserToResizeRows = false;
            dgrLogs.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
            dgrLogs.AutoGenerateColumns = false;
            dgrLogs.ClipboardCopyMode = DataGridViewClipboardCopyMode.Disable;
            dgrLogs.ColumnHeadersHeightSizeMode = DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            dgrLogs.Columns.AddRange(new DataGridViewColumn[] {
                createdOnDataGridViewTextBoxColumn,
                propertieColumn1DataGridViewTextBoxColumn,
                propertieColumn2DataGridViewTextBoxColumn,
                propertieColumn3DataGridViewTextBoxColumn,
                PropertieColumn3,
                PropertieColumn5,
                LogLevel});
            dgrLogs.DataSource = logItemBindingSource;
            dgrLogs.Location = new Point(3, 63);
            dgrLogs.MultiSelect = false;
            dgrLogs.Name = "dgrLogs";
            dgrLogs.ReadOnly = true;
            dgrLogs.RowHeadersBorderStyle = DataGridViewHeaderBorderStyle.None;
            dgrLogs.RowHeadersVisible = false;
            dgrLogs.RowHeadersWidth = 51;
            dgrLogs.ScrollBars = ScrollBars.Vertical;
            dgrLogs.SelectionMode = DataGridViewSelectionMode.FullRowSelect;
            dgrLogs.Size = new Size(974, 445);
            dgrLogs.TabIndex = 0;
            dgrLogs.RowPrePaint += new DataGridViewRowPrePaintEventHandler(dgrLogs_RowPrePaint);
            dgrLogs.Scroll += new ScrollEventHandler(dgrLogs_Scroll);
            dgrLogs.SelectionChanged += new EventHandler(dgrLogs_SelectionChanged);
            dgrLogs.MouseClick += new MouseEventHandler(dgrLogs_MouseClick);
            // 
            // PropertieColumn3
            // 
            PropertieColumn3.AutoSizeMode = DataGridViewAutoSizeColumnMode.Fill;
            PropertieColumn3.DataPropertyName = "PropertieColumn4";
            PropertieColumn3.HeaderText = "Tag4";
            PropertieColumn3.MinimumWidth = 6;
            PropertieColumn3.Name = "PropertieColumn3";
            PropertieColumn3.ReadOnly = true;
            // 
            // PropertieColumn5
            // 
            PropertieColumn5.AutoSizeMode = DataGridViewAutoSizeColumnMode.Fill;
            PropertieColumn5.DataPropertyName = "PropertieColumn5";
            PropertieColumn5.HeaderText = "Tag5";
            PropertieColumn5.MinimumWidth = 6;
            PropertieColumn5.Name = "PropertieColumn5";
            PropertieColumn5.ReadOnly = true;
            // 
            // tblHeader
            // 
            tblHeader.ColumnCount = 4;
            tblHeader.ColumnStyles.Add(new ColumnStyle(SizeType.Absolute, 305F));
            tblHeader.ColumnStyles.Add(new ColumnStyle(SizeType.Absolute, 247F));
            tblHeader.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 100F));
            tblHeader.ColumnStyles.Add(new ColumnStyle(SizeType.Absolute, 112F));
            tblHeader.Controls.Add(pnlLevel, 0, 0);
            tblHeader.Controls.Add(flowLayoutPanel3, 2, 1);
            tblHeader.Controls.Add(pnlTags, 1, 0);
            tblHeader.Controls.Add(pnlProject, 1, 1);
            tblHeader.Controls.Add(pnlCorrelation, 0, 1);
            tblHeader.Controls.Add(flowLayoutPanel1, 2, 0);
            tblHeader.Controls.Add(logModeStatus, 3, 0);
            tblHeader.Cursor = Cursors.Default;
            tblHeader.Dock = DockStyle.Fill;
            tblHeader.ForeColor = SystemColors.ControlText;
            tblHeader.Location = new Point(2, 2);
            tblHeader.Margin = new Padding(2);
            tblHeader.Name = "tblHeader";
            tblHeader.RowCount = 2;
            tblHeader.RowStyles.Add(new RowStyle());
            tblHeader.RowStyles.Add(new RowStyle());
            tblHeader.Size = new Size(976, 56);
            tblHeader.TabIndex = 1;
            // 
            // pnlLevel
            // 
            pnlLevel.Controls.Add(lblLevel);
            pnlLevel.Controls.Add(cmbLevel);
            pnlLevel.Dock = DockStyle.Fill;
            pnlLevel.Location = new Point(2, 2);
            pnlLevel.Margin = new Padding(2);
            pnlLevel.Name = "pnlLevel";
            pnlLevel.Size = new Size(301, 24);
            pnlLevel.TabIndex = 2;
            // 
            // lblLevel
            // 
            lblLevel.AutoSize = true;
            lblLevel.Location = new Point(2, 2);
            lblLevel.Margin = new Padding(2, 2, 2, 0);
            lblLevel.Name = "lblLevel";
            lblLevel.Size = new Size(33, 13);
            lblLevel.TabIndex = 0;
            lblLevel.Text = "Level";
            // 
            // cmbLevel
            // 
            cmbLevel.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
            cmbLevel.DropDownStyle = ComboBoxStyle.DropDownList;
            cmbLevel.FormattingEnabled = true;
            cmbLevel.Location = new Point(39, 2);
            cmbLevel.Margin = new Padding(2);
            cmbLevel.Name = "cmbLevel";
            cmbLevel.Size = new Size(94, 21);
            cmbLevel.TabIndex = 1;
            cmbLevel.SelectedValueChanged += new EventHandler(cmbLevel_SelectedValueChanged);
            // 
            // flowLayoutPanel3
            // 
            flowLayoutPanel3.Controls.Add(durationLabel);
            flowLayoutPanel3.Controls.Add(duration);
            flowLayoutPanel3.Dock = DockStyle.Fill;
            flowLayoutPanel3.Location = new Point(554, 30);
            flowLayoutPanel3.Margin = new Padding(2);
            flowLayoutPanel3.Name = "flowLayoutPanel3";
            flowLayoutPanel3.Size = new Size(308, 40);
            flowLayoutPanel3.TabIndex = 0;
            // 
            // durationLabel
            // 
            durationLabel.Anchor = AnchorStyles.Left;
            durationLabel.AutoSize = true;
            durationLabel.Location = new Point(2, 6);
            durationLabel.Margin = new Padding(2, 2, 2, 0);
            durationLabel.Name = "durationLabel";
            durationLabel.Size = new Size(61, 13);
            durationLabel.TabIndex = 2;
            durationLabel.Text = "Duration (s)";
            // 
            // duration
            // 
            duration.Anchor = AnchorStyles.Right;
            duration.Location = new Point(67, 2);
            duration.Margin = new Padding(2);
            duration.Name = "duration";
            duration.Size = new Size(78, 20);
            duration.TabIndex = 3;
            duration.TextChanged += new EventHandler(duration_TextChanged);
            // 
            // pnlTags
            // 
            pnlTags.Controls.Add(chkTag);
            pnlTags.Controls.Add(txtTag);
            pnlTags.Dock = DockStyle.Fill;
            pnlTags.Location = new Point(307, 2);
            pnlTags.Margin = new Padding(2);
            pnlTags.Name = "pnlTags";
            pnlTags.Size = new Size(243, 24);
            pnlTags.TabIndex = 3;
            // 
            // chkTag
            // 
            chkTag.AutoSize = true;
            chkTag.Location = new Point(2, 2);
            chkTag.Margin = new Padding(2);
            chkTag.Name = "chkTag";
            chkTag.Size = new Size(45, 17);
            chkTag.TabIndex = 0;
            chkTag.Text = "Tag";
            chkTag.UseVisualStyleBackColor = true;
            chkTag.CheckedChanged += new EventHandler(chkTag_CheckedChanged);
            // 
            // txtTag
            // 
            txtTag.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
            txtTag.Location = new Point(51, 2);
            txtTag.Margin = new Padding(2);
            txtTag.Name = "txtTag";
            txtTag.Size = new Size(189, 20);
            txtTag.TabIndex = 1;
            // 
            // pnlProject
            // 
            pnlProject.Controls.Add(chkProject);
            pnlProject.Controls.Add(cmbProject);
            pnlProject.Dock = DockStyle.Fill;
            pnlProject.Location = new Point(307, 30);
            pnlProject.Margin = new Padding(2);
            pnlProject.Name = "pnlProject";
            pnlProject.Size = new Size(243, 40);
            pnlProject.TabIndex = 1;
            // 
            // chkProject
            // 
            chkProject.AutoSize = true;
            chkProject.Location = new Point(2, 2);
            chkProject.Margin = new Padding(2);
            chkProject.Name = "chkProject";
            chkProject.Size = new Size(59, 17);
            chkProject.TabIndex = 0;
            chkProject.Text = "Project";
            chkProject.UseVisualStyleBackColor = true;
            chkProject.CheckedChanged += new EventHandler(chkProject_CheckedChanged);
            // 
            // cmbProject
            // 
            cmbProject.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
            cmbProject.DropDownStyle = ComboBoxStyle.DropDownList;
            cmbProject.FormattingEnabled = true;
            cmbProject.Location = new Point(65, 2);
            cmbProject.Margin = new Padding(2);
            cmbProject.Name = "cmbProject";
            cmbProject.Size = new Size(176, 21);
            cmbProject.TabIndex = 1;
            cmbProject.SelectedValueChanged += new EventHandler(cmbProject_SelectedValueChanged);
            // 
            // pnlCorrelation
            // 
            pnlCorrelation.Controls.Add(chkCorrelationOnly);
            pnlCorrelation.Controls.Add(txtCorrelationid);
            pnlCorrelation.Dock = DockStyle.Fill;
            pnlCorrelation.Location = new Point(2, 30);
            pnlCorrelation.Margin = new Padding(2);
            pnlCorrelation.Name = "pnlCorrelation";
            pnlCorrelation.Size = new Size(301, 40);
            pnlCorrelation.TabIndex = 0;
            // 
            // chkCorrelationOnly
            // 
            chkCorrelationOnly.AutoSize = true;
            chkCorrelationOnly.Location = new Point(2, 2);
            chkCorrelationOnly.Margin = new Padding(2);
            chkCorrelationOnly.Name = "chkCorrelationOnly";
            chkCorrelationOnly.Size = new Size(74, 17);
            chkCorrelationOnly.TabIndex = 0;
            chkCorrelationOnly.Text = "Correlated";
            chkCorrelationOnly.UseVisualStyleBackColor = true;
            chkCorrelationOnly.CheckedChanged += new EventHandler(chkCorrelationOnly_CheckedChanged);
            // 
            // txtCorrelationid
            // 
            txtCorrelationid.Anchor = AnchorStyles.Right;
            txtCorrelationid.Location = new Point(80, 2);
            txtCorrelationid.Margin = new Padding(2);
            txtCorrelationid.Name = "txtCorrelationid";
            txtCorrelationid.Size = new Size(199, 20);
            txtCorrelationid.TabIndex = 1;
            txtCorrelationid.Visible = false;
            txtCorrelationid.TextChanged += new EventHandler(txtCorrelationid_TextChanged);
            // 
            // flowLayoutPanel1
            // 
            flowLayoutPanel1.Controls.Add(label1);
            flowLayoutPanel1.Controls.Add(startTime);
            flowLayoutPanel1.Dock = DockStyle.Fill;
            flowLayoutPanel1.Location = new Point(554, 2);
            flowLayoutPanel1.Margin = new Padding(2);
            flowLayoutPanel1.Name = "flowLayoutPanel1";
            flowLayoutPanel1.Size = new Size(308, 24);
            flowLayoutPanel1.TabIndex = 5;
            // 
            // label1
            // 
            label1.Anchor = AnchorStyles.Left;
            label1.AutoSize = true;
            label1.Location = new Point(2, 6);
            label1.Margin = new Padding(2, 2, 2, 0);
            label1.Name = "label1";
            label1.Size = new Size(104, 13);
            label1.TabIndex = 0;
            label1.Text = "Start time (hh:mm:ss)";
            // 
            // startTime
            // 
            startTime.Location = new Point(110, 2);
            startTime.Margin = new Padding(2);
            startTime.Name = "startTime";
            startTime.Size = new Size(96, 20);
            startTime.TabIndex = 1;
            startTime.TextChanged += new EventHandler(startTime_TextChanged);
            // 
            // logModeStatus
            // 
            logModeStatus.Anchor = AnchorStyles.Left;
            logModeStatus.AutoSize = true;
            logModeStatus.Location = new Point(866, 2);
            logModeStatus.Margin = new Padding(2, 0, 2, 0);
            logModeStatus.MaximumSize = new Size(112, 24);
            logModeStatus.MinimumSize = new Size(90, 24);
            logModeStatus.Name = "logModeStatus";
            logModeStatus.Size = new Size(90, 24);
            logModeStatus.TabIndex = 6;
            logModeStatus.TextAlign = ContentAlignment.MiddleLeft;
            // 
            // tblButtons
            // 
            tblButtons.ColumnCount = 3;
            tblButtons.ColumnStyles.Add(new ColumnStyle(SizeType.Absolute, 58F));
            tblButtons.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 100F));
            tblButtons.ColumnStyles.Add(new ColumnStyle(SizeType.Absolute, 81F));
            tblButtons.Controls.Add(btnClear, 0, 0);
            tblButtons.Controls.Add(btnCopyToClipboard, 0, 0);
            tblButtons.Controls.Add(btnPrevious, 2, 0);
            tblButtons.Dock = DockStyle.Fill;
            tblButtons.Location = new Point(3, 514);
            tblButtons.Name = "tblButtons";
            tblButtons.RowCount = 1;
            tblButtons.RowStyles.Add(new RowStyle(SizeType.Percent, 100F));
            tblButtons.Size = new Size(974, 31);
            tblButtons.TabIndex = 2;
            // 
            // btnClear
            // 
            btnClear.Location = new Point(60, 2);
            btnClear.Margin = new Padding(2);
            btnClear.Name = "btnClear";
            btnClear.Size = new Size(56, 25);
            btnClear.TabIndex = 2;
            btnClear.Text = "Clear";
            btnClear.UseVisualStyleBackColor = true;
            btnClear.Click += new EventHandler(btnClear_Click);
            // 
            // btnCopyToClipboard
            // 
            btnCopyToClipboard.Location = new Point(2, 2);
            btnCopyToClipboard.Margin = new Padding(2);
            btnCopyToClipboard.Name = "btnCopyToClipboard";
            btnCopyToClipboard.Size = new Size(53, 25);
            btnCopyToClipboard.TabIndex = 3;
            btnCopyToClipboard.Text = "Copy";
            btnCopyToClipboard.UseVisualStyleBackColor = true;
            btnCopyToClipboard.Click += new EventHandler(btnCopyToClipboard_Click);
            // 
            // btnPrevious
            // 
            btnPrevious.Location = new Point(896, 3);
            btnPrevious.Name = "btnPrevious";
            btnPrevious.Size = new Size(75, 23);
            btnPrevious.TabIndex = 4;
            btnPrevious.Text = "Previous";
            btnPrevious.UseVisualStyleBackColor = true;
            btnPrevious.Click += new EventHandler(btnPrevious_Click);
            // 
            // pnlLimit
            // 
            pnlLimit.Location = new Point(0, 0);
            pnlLimit.Name = "pnlLimit";
            pnlLimit.Size = new Size(200, 100);
            pnlLimit.TabIndex = 0;
            // 
            // contextMenuStrip1
            // 
            contextMenuStrip1.ImageScalingSize = new Size(20, 20);
            contextMenuStrip1.Name = "contextMenuStrip1";
            contextMenuStrip1.Size = new Size(61, 4);
            // 
            // contextMenuStrip2
            // 
            contextMenuStrip2.ImageScalingSize = new Size(20, 20);
            contextMenuStrip2.Name = "contextMenuStrip2";
            contextMenuStrip2.Size = new Size(61, 4);
            // 
            // dataGridViewTextBoxColumn1
            // 
            dataGridViewTextBoxColumn1.DataPropertyName = "LogLevel";
            dataGridViewTextBoxColumn1.HeaderText = "LogLevel";
            dataGridViewTextBoxColumn1.MinimumWidth = 6;
            dataGridViewTextBoxColumn1.Name = "dataGridViewTextBoxColumn1";
            dataGridViewTextBoxColumn1.Width = 125;
            // 
            // dataGridViewTextBoxColumn2
            // 
            dataGridViewTextBoxColumn2.DataPropertyName = "LogLevel";
            dataGridViewTextBoxColumn2.HeaderText = "LogLevel";
            dataGridViewTextBoxColumn2.MinimumWidth = 6;
            dataGridViewTextBoxColumn2.Name = "dataGridViewTextBoxColumn2";
            dataGridViewTextBoxColumn2.ReadOnly = true;
            dataGridViewTextBoxColumn2.Width = 125;
            // 
            // dataGridViewTextBoxColumn3
            // 
            dataGridViewTextBoxColumn3.DataPropertyName = "LogLevel";
            dataGridViewTextBoxColumn3.HeaderText = "LogLevel";
            dataGridViewTextBoxColumn3.MinimumWidth = 6;
            dataGridViewTextBoxColumn3.Name = "dataGridViewTextBoxColumn3";
            dataGridViewTextBoxColumn3.ReadOnly = true;
            dataGridViewTextBoxColumn3.Width = 125;
            // 
            // createdOnDataGridViewTextBoxColumn
            // 
            createdOnDataGridViewTextBoxColumn.AutoSizeMode = DataGridViewAutoSizeColumnMode.None;
            createdOnDataGridViewTextBoxColumn.DataPropertyName = "CreatedOn";
            createdOnCellStyle.Format = "dd/MM/yyyy HH:mm:ss.fff";
            createdOnDataGridViewTextBoxColumn.DefaultCellStyle = createdOnCellStyle;
            createdOnDataGridViewTextBoxColumn.HeaderText = "CreatedOn";
            createdOnDataGridViewTextBoxColumn.MinimumWidth = 150;
            createdOnDataGridViewTextBoxColumn.Name = "createdOnDataGridViewTextBoxColumn";
            createdOnDataGridViewTextBoxColumn.ReadOnly = true;
            createdOnDataGridViewTextBoxColumn.Width = 150;
            // 
            // propertieColumn1DataGridViewTextBoxColumn
            // 
            propertieColumn1DataGridViewTextBoxColumn.AutoSizeMode = DataGridViewAutoSizeColumnMode.Fill;
            propertieColumn1DataGridViewTextBoxColumn.DataPropertyName = "PropertieColumn1";
            propertieColumn1DataGridViewTextBoxColumn.HeaderText = "Tag1";
            propertieColumn1DataGridViewTextBoxColumn.MinimumWidth = 6;
            propertieColumn1DataGridViewTextBoxColumn.Name = "propertieColumn1DataGridViewTextBoxColumn";
            propertieColumn1DataGridViewTextBoxColumn.ReadOnly = true;
            // 
            // propertieColumn2DataGridViewTextBoxColumn
            // 
            propertieColumn2DataGridViewTextBoxColumn.AutoSizeMode = DataGridViewAutoSizeColumnMode.Fill;
            propertieColumn2DataGridViewTextBoxColumn.DataPropertyName = "PropertieColumn2";
            propertieColumn2DataGridViewTextBoxColumn.HeaderText = "Tag2";
            propertieColumn2DataGridViewTextBoxColumn.MinimumWidth = 6;
            propertieColumn2DataGridViewTextBoxColumn.Name = "propertieColumn2DataGridViewTextBoxColumn";
            propertieColumn2DataGridViewTextBoxColumn.ReadOnly = true;
            // 
            // propertieColumn3DataGridViewTextBoxColumn
            // 
            propertieColumn3DataGridViewTextBoxColumn.AutoSizeMode = DataGridViewAutoSizeColumnMode.Fill;
            propertieColumn3DataGridViewTextBoxColumn.DataPropertyName = "PropertieColumn3";
            propertieColumn3DataGridViewTextBoxColumn.HeaderText = "Tag3";
            propertieColumn3DataGridViewTextBoxColumn.MinimumWidth = 6;
            propertieColumn3DataGridViewTextBoxColumn.Name = "propertieColumn3DataGridViewTextBoxColumn";
            propertieColumn3DataGridViewTextBoxColumn.ReadOnly = true;
            // 
            // LogLevel
            // 
            LogLevel.DataPropertyName = "LogLevel";
            LogLevel.HeaderText = "LogLevel";
            LogLevel.MinimumWidth = 6;
            LogLevel.Name = "LogLevel";
            LogLevel.ReadOnly = true;
            LogLevel.Width = 125;
            // 
            // logItemBindingSource
            // 
            logItemBindingSource.DataSource = typeof(LogItem);
            // 
            // TTLogDevice
            // 
            AutoScaleDimensions = new SizeF(6F, 13F);
            AutoScaleMode = AutoScaleMode.Font;
            AutoSizeMode = AutoSizeMode.GrowAndShrink;
            Controls.Add(tblMain);
            Name = "TTLogDevice";
            Size = new Size(980, 548);
            tblMain.ResumeLayout(false);
            ((ISupportInitialize)dgrLogs).EndInit();
            tblHeader.ResumeLayout(false);
            tblHeader.PerformLayout();
            pnlLevel.ResumeLayout(false);
            pnlLevel.PerformLayout();
            flowLayoutPanel3.ResumeLayout(false);
            flowLayoutPanel3.PerformLayout();
            pnlTags.ResumeLayout(false);
            pnlTags.PerformLayout();
            pnlProject.ResumeLayout(false);
            pnlProject.PerformLayout();
            pnlCorrelation.ResumeLayout(false);
            pnlCorrelation.PerformLayout();
            flowLayoutPanel1.ResumeLayout(false);
            flowLayoutPanel1.PerformLayout();
            tblButtons.ResumeLayout(false);
            ((ISupportInitialize)logItemBindingSource).EndInit();
            ResumeLayout(false);
        }
        
    }
}
