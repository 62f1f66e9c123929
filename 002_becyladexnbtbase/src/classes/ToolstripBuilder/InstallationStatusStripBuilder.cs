/*
 * Shows the installation name and the central unit's letter on a left-aligned status label. The
 * name comes from the current workspace context's DoipTable, with the provider's name added in
 * parentheses when it is non-empty and differs. GetConnectionStatusToolStrip does not subscribe,
 * so SetCentraleConnection must be called separately for SerialNumber and ConnectionStatus changes
 * to refresh the text. Those refreshes are skipped while no DoipTable is loaded. Dispose ends the
 * subscription.
 */
using System;
using System.ComponentModel;
using System.Reactive.Linq;
using System.Threading;
using System.Windows.Forms;
using be.cyladex.connection;
using be.cyladex.connection.Interfaces;
using be.cyladex.nbtbase.WorkspaceContext;

namespace be.cyladex.nbtbase.Classes.ToolstripBuilder
{
    public class InstallationStatusStripBuilder : IStatusStripBuilder, IDisposable
    {
        /// <summary>
        /// Invoked up to three times for each name computation, so its result is read repeatedly
        /// within one call.
        /// </summary>
        private readonly Func<string> _installationNameProvider;
        private ToolStripStatusLabel _toolstripLabel;
        private IDisposable _subscription;

        public InstallationStatusStripBuilder(Func<string> installationNameProvider)
        {
            _installationNameProvider = installationNameProvider;
        }

        public ToolStripStatusLabel GetConnectionStatusToolStrip(ICentraleConnectionManager connection)
        {
            // GetInstallationName reads through DoipTable immediately, so the table must already
            // be loaded when the label is built.
            ToolStripStatusLabel toolStripStatusLabel = new ToolStripStatusLabel(GetInstallationName(connection.CentralUnit.Nr))
            {
                Alignment = ToolStripItemAlignment.Left,
                TextAlign = System.Drawing.ContentAlignment.MiddleLeft,
                Tag = "CONNSTATUS"
            };
            _toolstripLabel = toolStripStatusLabel;
            return toolStripStatusLabel;
        }

        public ToolStripStatusLabel UpdateConnectionStatusToolStrip(ICentraleConnectionManager connection, ToolStripStatusLabel toolstripLabel)
        {
            _toolstripLabel = toolstripLabel;
            string installationName = GetInstallationName(connection.CentralUnit.Nr);
            // Leaves the label untouched when the computed name already matches its text.
            if (installationName == toolstripLabel.Text)
            {
                return toolstripLabel;
            }

            toolstripLabel.Text = installationName;
            return toolstripLabel;
        }

        /// <summary>
        /// Example: nameKl "Site" with provider "Other" and unit number 1 gives "Site (Other) - A".
        /// If the provider returns "Site" or an empty string, the result is "Site - A".
        /// </summary>
        private string GetInstallationName(byte centralUnitNumber)
        {
            string nameKl = ProsoftWorkspaceContext.Current.DoipTableManager.DoipTable.GlbVar.nameKl;
            if (!string.IsNullOrEmpty(_installationNameProvider()) && !ProsoftWorkspaceContext.Current.DoipTableManager.DoipTable.GlbVar.nameKl.Equals(_installationNameProvider()))
            {
                nameKl = ProsoftWorkspaceContext.Current.DoipTableManager.DoipTable.GlbVar.nameKl + " (" + _installationNameProvider() + ")";
            }

            // Adding 64 turns unit number 1 into 'A', 2 into 'B', and so on.
            nameKl = nameKl + " - " + ((char)(centralUnitNumber + 64)).ToString();
            return nameKl;
        }

        public void SetCentraleConnection(ICentraleConnectionManager connection)
        {
            // The extra DoipTable check guards GetInstallationName, which reads through it. The
            // synchronization context is captured here, so this should run on the UI thread.
            _subscription = Observable.FromEvent<PropertyChangedEventHandler, PropertyChangedEventArgs>(
                    handler => (sender, e) => handler(e),
                    fsHandler => connection.PropertyChanged += fsHandler,
                    fsHandler => connection.PropertyChanged -= fsHandler)
                .Where(x => x.PropertyName == "SerialNumber" || x.PropertyName == "ConnectionStatus")
                .Where(x => _toolstripLabel != null)
                .Where(x => ProsoftWorkspaceContext.Current.DoipTableManager.DoipTable != null)
                .ObserveOn(SynchronizationContext.Current)
                .Subscribe(x => UpdateConnectionStatusToolStrip(connection, _toolstripLabel));
            // Refreshes the label at once, since the subscription only sees later changes.
            if (_toolstripLabel != null)
            {
                UpdateConnectionStatusToolStrip(connection, _toolstripLabel);
            }
        }

        public void Dispose()
        {
            if (_subscription != null)
            {
                _subscription.Dispose();
            }
        }
    }
}
