/*
 * Lists a central unit's log files grouped per day, lets the user tick days, and saves the
 * downloaded logs as one zip file. When the form is first shown, OnShown fetches the available
 * logs, sums their sizes per day and fills the list. The button handler turns the ticked days into
 * dates, asks the workspace context to fetch and pack them, writes the bytes to disk and opens the
 * result. Both steps report status through one shared progress object that updates the label.
 * After a successful download the button is rewired to close the form.
 */
using be.cyladex.connection.Interfaces;
using be.cyladex.nbtbase;
using be.cyladex.nbtbase.classes;
using be.cyladex.nbtbase.usercontrols;
using be.cyladex.nbtbase.WorkspaceContext;
using be.cyladex.resources.Resources;
using System;
using System.Collections;
using System.Collections.Generic;
using System.Diagnostics;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Resources;
using System.Windows.Forms;
using System.Xml.Serialization;

namespace be.cyladex.prosoft.forms
{
    public partial class FormGetLogs : Form
    {
        /// <summary>
        /// Both the listing and the download use this connection, and neither checks it for null.
        /// </summary>
        private readonly ICentraleConnectionManager _connection;
        private readonly IProgress<string> _progress;

        public FormGetLogs(ICentraleConnectionManager connection)
        {
            _connection = connection;

            InitializeComponent();

            lblStatus.Text = "";
            Shown += OnShown;

            // Progress<T> posts to the context captured here, which is the UI thread when the form
            // is built on it; the InvokeRequired branch still marshals the update if the callback
            // runs on another thread.
            _progress = new Progress<string>(x =>
            {
                if (InvokeRequired)
                {
                    BeginInvoke(new Action(() => lblStatus.Text = x));
                }
                else
                {
                    lblStatus.Text = x;
                }
            });
        }

        /// <summary>
        /// Because this is async void, no caller sees its exceptions, so the catch is the only
        /// place a failure shows, and it closes the form.
        /// </summary>
        private async void OnShown(object sender, EventArgs e)
        {
            try
            {
                _progress.Report("Fetching logs...");

                // grouping by day is necessary because logs of former days are appended to the current log
                List<(string Day, string Size)> items = (await _connection.CentralUnitService.ListAvailableLogs(_connection.CentralUnitEnviroment))
                    .GroupBy(x => x.Item1.Split('.')[1])
                    .Select(x => (x.Key, x.Sum(y => y.Item2).ToString("F") + " MB"))
                    .OrderBy(x => x.Key).ToList();

                // Each row's key is the second dot-separated part of a log name, so entries
                // sharing it merge. For example, sizes 1.5 and 2.25 give one row of "3.75 MB",
                // using the current culture's decimal separator. A name without a dot throws and
                // ends in the catch.
                foreach ((string Day, string Size) item in items)
                    lsvLogs.Items.Add(new ListViewItem(new string[] { item.Day, item.Size }));

                _progress.Report($"Fetched {items.Count} logs");
            }
            catch (Exception)
            {
                TTMessageBox.Show(this, "Failed to save logs", MessageBoxButtons.OK, MessageBoxIcon.Error);
                Close();
            }
        }

        private async void btnGetLogs_Click(object sender, EventArgs e)
        {
            // At least one ticked day is needed before any dialog is shown.
            if (lsvLogs.CheckedItems.Count <= 0)
            {
                TTMessageBox.Show(this, "No logs selected", MessageBoxButtons.OK, MessageBoxIcon.Information);
                return;
            }

            ResourceManager resources = new ResourceManager("be.cyladex.resources.Resources.MessageForm", typeof(ProsoftNames).Assembly);
            SaveFileDialog saveFileDialog = new SaveFileDialog();

            // With a single central unit a fixed prefix replaces the unit name. '/' and ':' are
            // replaced because Windows file names can't contain them.
            if (ProsoftWorkspaceContext.Current.DoipTableManager.DoipTable.Centrales.Count == 1)
            {
                saveFileDialog.FileName = $"Log CYLADEX DOIP  " +
                DateTime.Now.ToShortDateString().Replace('/', '-') + " " +
                DateTime.Now.ToShortTimeString().Replace(':', '_');
            }
            else
            {
                saveFileDialog.FileName = $"Log {_connection.CentralUnit.Name} " +
                DateTime.Now.ToShortDateString().Replace('/', '-') + " " +
                DateTime.Now.ToShortTimeString().Replace(':', '_');
            }
            saveFileDialog.Filter = $"ZIP {resources.GetString("files")}(*.zip)|*.zip";

            try
            {
                if (saveFileDialog.ShowDialog() != DialogResult.OK)
                    return;

                // Disabling the form blocks a second click while the download is awaited; the
                // finally re-enables it on success, failure or cancel.
                Enabled = false;

                DateTime[] days = new DateTime[lsvLogs.CheckedItems.Count];
                int count = 0;
                foreach (ListViewItem item in lsvLogs.CheckedItems)
                {
                    // The day text must be exactly yyyy-MM-dd, as built from the log names; any
                    // other form throws and is reported by the catch.
                    days[count] = DateTime.ParseExact(item.Text, "yyyy-MM-dd", CultureInfo.InvariantCulture);
                    count++;
                }

                // Item1 is the path written and opened, Item2 the zip bytes, and Item3 the list of
                // files that failed to download.
                Tuple<string, byte[], IList<string>> newValues = await ProsoftWorkspaceContext.Current.GetLogsForDaysAndDump(_connection, saveFileDialog.FileName, days, _progress);
                
                _progress.Report("Writing zip file");
                File.WriteAllBytes(newValues.Item1, newValues.Item2);

                _progress.Report(newValues.Item3.Count > 0 ? "Done, some files are missing" : "Done!");

                if (newValues.Item3.Count > 0)
                {
                    // Only the first ten missing entries are listed to keep the message short.
                    TTMessageBox.Show(this, "Not all logs could be downloaded, the connection to the central unit was probably lost. The zip file contains the files that were received, see download_errors.txt for the missing files.\r\n\r\n" + string.Join("\r\n", newValues.Item3.Take(10)), MessageBoxButtons.OK, MessageBoxIcon.Warning);
                }

                // open the zip file
                WebLink.Open(newValues.Item1);

                btnGetLogs.Text = "Close";
                // The download handler is removed first, so a later click only closes the form.
                btnGetLogs.Click -= btnGetLogs_Click;
                btnGetLogs.Click += (object o, EventArgs args) => Close();
            }
            catch (Exception ex)
            {
                _progress.Report("Failed to get logs");
                TTMessageBox.Show(this, $"Failed to get logs: {ex.Message}", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
            finally
            {
                Enabled = true;
            }
        }
    }
}
