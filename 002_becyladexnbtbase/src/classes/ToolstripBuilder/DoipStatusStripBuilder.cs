/*
 * Shows the central unit's name, followed by its serial number when one is known, on a
 * right-aligned status label. The text is black while the connection status is CONNECTED and grey
 * otherwise. GetConnectionStatusToolStrip builds the label and subscribes to SerialNumber and
 * ConnectionStatus changes. Each such change is marshalled to the captured synchronization context
 * and reapplied through UpdateConnectionStatusToolStrip. Dispose ends the subscription.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Reactive.Linq;
using System.Threading;
using System.Windows.Forms;
using be.cyladex.connection;
using be.cyladex.connection.Interfaces;
using be.cyladex.nbtbase.Classes;

namespace be.cyladex.nbtbase.Classes.ToolstripBuilder
{
    public class DoipStatusStripBuilder : IStatusStripBuilder, IDisposable
    {
        /// <summary>
        /// Opaque grey used for every status other than CONNECTED.
        /// </summary>
        private readonly Color _disabledColor = Color.FromArgb(255, 153, 153, 153);
        private readonly Color _enabledColor = Color.Black;
        private ToolStripStatusLabel _toolstripLabel;
        private IDisposable _subscription;

        private Color GetDoipStatusColor(ICentraleConnectionManager connection)
        {
            return connection.ConnectionStatus == ConnectionStatus.CONNECTED ? _enabledColor : _disabledColor;
        }

        public ToolStripStatusLabel GetConnectionStatusToolStrip(ICentraleConnectionManager connection)
        {
            ToolStripStatusLabel toolStripStatusLabel = new ToolStripStatusLabel(GetText(connection))
            {
	            Alignment = ToolStripItemAlignment.Right,
	            TextAlign = System.Drawing.ContentAlignment.MiddleRight,
	            ForeColor = GetDoipStatusColor(connection)
            };
            _toolstripLabel = toolStripStatusLabel;
            SetCentraleConnection(connection);
            return toolStripStatusLabel;
        }

        /// <summary>
        /// Writes colour and text only when they differ from what the label shows, so repeated
        /// notifications with no real change leave the label alone.
        /// </summary>
        public ToolStripStatusLabel UpdateConnectionStatusToolStrip(ICentraleConnectionManager connection, ToolStripStatusLabel toolstripLabel)
        {
            _toolstripLabel = toolstripLabel;
            Color doipStatusColor = GetDoipStatusColor(connection);
            if (toolstripLabel.ForeColor != doipStatusColor)
            {
                toolstripLabel.ForeColor = doipStatusColor;
            }

            string text = GetText(connection);
            if (text != toolstripLabel.Text)
            {
                toolstripLabel.Text = text;
            }

            return toolstripLabel;
        }

        /// <summary>
        /// Example: Name "Unit" with SerialNumber "123" gives "Unit 123"; with a null or empty
        /// serial it gives just "Unit".
        /// </summary>
        private string GetText(ICentraleConnectionManager connection)
        {
            if (string.IsNullOrEmpty(connection.CentralUnit.SerialNumber))
            {
                return connection.CentralUnit.Name;
            }

            return string.Format("{0} {1}", connection.CentralUnit.Name, connection.CentralUnit.SerialNumber);
        }

        public void SetCentraleConnection(ICentraleConnectionManager connection)
        {
            // Only SerialNumber and ConnectionStatus notifications refresh the label, and only
            // once a label exists. The synchronization context is captured here, so this should
            // run on the UI thread.
            _subscription = Observable.FromEvent<PropertyChangedEventHandler, PropertyChangedEventArgs>(
                    handler => (sender, e) => handler(e),
                    fsHandler => connection.PropertyChanged += fsHandler,
                    fsHandler => connection.PropertyChanged -= fsHandler)
                .Where(x => x.PropertyName == "SerialNumber" || x.PropertyName == "ConnectionStatus")
                .Where(x => _toolstripLabel != null)
                .ObserveOn(SynchronizationContext.Current)
                .Subscribe(x => UpdateConnectionStatusToolStrip(connection, _toolstripLabel));
            // Applies the current state at once, because the subscription only reports later
            // changes.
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
