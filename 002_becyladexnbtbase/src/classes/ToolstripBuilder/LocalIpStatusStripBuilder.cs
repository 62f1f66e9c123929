/*
 * Shows the local IP address and a localised connection status text, with an icon, on a status
 * label. The text is black while connecting or connected and grey otherwise. The constructor reads
 * ResourceLocationAttribute through reflection to map each ConnectionStatus member to its text in
 * the connection state resources. GetConnectionStatusToolStrip creates the label and subscribes to
 * ConnectionStatus changes, which refresh it only while the connection mode is Local.
 * UpdateConnectionStatusToolStrip also subscribes lazily when no subscription exists, so a label
 * can be adopted without first building one here.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Linq;
using System.Reactive.Linq;
using System.Threading;
using System.Windows.Forms;
using be.cyladex.communication;
using be.cyladex.connection;
using be.cyladex.connection.Interfaces;
using be.cyladex.nbtbase.Classes;

namespace be.cyladex.nbtbase.Classes.ToolstripBuilder
{
    public class LocalIpStatusStripBuilder : IStatusStripBuilder, IDisposable
    {
        /// <summary>
        /// Opaque grey for any status other than CONNECTING or CONNECTED.
        /// </summary>
        private Color _disabledColor = Color.FromArgb(255, 153, 153, 153);
        private Color _enabledColor = Color.Black;
        /// <summary>
        /// Only statuses whose enum field carries ResourceLocationAttribute get an entry;
        /// formatting a status without one throws KeyNotFoundException.
        /// </summary>
        private Dictionary<ConnectionStatus, string> _connectionStatusLabels;
        private ToolStripStatusLabel _toolstripLabel;
        private IDisposable _subscription;

        public LocalIpStatusStripBuilder()
        {
            BuildLabelDictionary();
        }

        private void BuildLabelDictionary()
        {
            // Pairs each static enum field with each matching attribute. A field with two such
            // attributes would yield a duplicate key and make ToDictionary throw.
            var source = typeof(ConnectionStatus).GetFields().Where((System.Reflection.FieldInfo member) => member.IsStatic).SelectMany((System.Reflection.FieldInfo member) => member.GetCustomAttributes(typeof(be.cyladex.nbtbase.Attributes.ResourceLocationAttribute), inherit: true), (member, resourceAtt) => new
            {
                Name = member.Name,
                ResourceLocationAttribute = resourceAtt as be.cyladex.nbtbase.Attributes.ResourceLocationAttribute
            }).ToArray();
            // Enum.Parse turns the field name back into its value. The attribute's
            // ResourcePropertyName names the string looked up in the connection state resources.
            _connectionStatusLabels = source.ToDictionary((x) => (ConnectionStatus)Enum.Parse(typeof(ConnectionStatus), x.Name), (x) => Resources.ConnectionStateRsm.GetString(x.ResourceLocationAttribute.ResourcePropertyName));
        }

        private Color GetConnectionStatusColor(ICentraleConnectionManager connection)
        {
            if (connection.ConnectionStatus == ConnectionStatus.CONNECTING || connection.ConnectionStatus == ConnectionStatus.CONNECTED)
            {
                return _enabledColor;
            }

            return _disabledColor;
        }

        /// <summary>
        /// Produces the address, or "???" when it is null or empty, then " | " and the status text.
        /// For example, an empty address while CONNECTED gives "??? | " followed by the CONNECTED
        /// text.
        /// </summary>
        private string GetConnectionStatusStringForIp(ICentraleConnectionManager connection)
        {
            if (connection.ConnectionStatus == ConnectionStatus.CONNECTED)
            {
                return string.Format("{0} | {1}", string.IsNullOrEmpty(connection.CentralUnit.IpAdres) ? "???" : connection.CentralUnit.IpAdres, _connectionStatusLabels[ConnectionStatus.CONNECTED]);
            }

            return string.Format("{0} | {1}", string.IsNullOrEmpty(connection.CentralUnit.IpAdres) ? "???" : connection.CentralUnit.IpAdres, _connectionStatusLabels[connection.ConnectionStatus]);
        }

        public ToolStripStatusLabel GetConnectionStatusToolStrip(ICentraleConnectionManager connection)
        {
            Image connectionImageForIp = GetConnectionImageForIp(connection);
            Color connectionStatusColor = GetConnectionStatusColor(connection);
            ToolStripStatusLabel toolstripLabel = new ToolStripStatusLabel(GetConnectionStatusStringForIp(connection), connectionImageForIp)
            {
	            ImageScaling = ToolStripItemImageScaling.None,
	            ForeColor = connectionStatusColor,
	            TextAlign = System.Drawing.ContentAlignment.MiddleCenter
            };
            _toolstripLabel = toolstripLabel;
            SetSubscription(connection);
            return toolstripLabel;
        }

        /// <summary>
        /// Each branch loads the same IP picture and differs only in the Tag string set before
        /// cloning. NOT_YET_CONNECTED, SEARCHING_IP and SEARCHING get their own tags, and every
        /// other status is treated as connected.
        /// </summary>
        private Image GetConnectionImageForIp(ICentraleConnectionManager connection)
        {
            if (connection.ConnectionStatus == ConnectionStatus.NOT_YET_CONNECTED)
            {
                Image standbyImage = (Image)Resources.PicturesRsm.GetObject("IP");
                standbyImage.Tag = "IP-Standby";
                return (Image)standbyImage.Clone();
            }

            if (connection.ConnectionStatus == ConnectionStatus.SEARCHING_IP || connection.ConnectionStatus == ConnectionStatus.SEARCHING)
            {
                Image searchingImage = (Image)Resources.PicturesRsm.GetObject("IP");
                searchingImage.Tag = "IP-Searching-Connecting";
                return (Image)searchingImage.Clone();
            }

            Image connectedImage = (Image)Resources.PicturesRsm.GetObject("IP");
            connectedImage.Tag = "IP-Connected";
            return (Image)connectedImage.Clone();
        }

        public ToolStripStatusLabel UpdateConnectionStatusToolStrip(ICentraleConnectionManager connection, ToolStripStatusLabel toolstripLabel)
        {
            // _subscription is assigned before SetSubscription calls back into this method, so the
            // nested call does not subscribe again.
            if (_subscription == null)
            {
                SetSubscription(connection);
            }

            _toolstripLabel = toolstripLabel;
            Image connectionImageForIp = GetConnectionImageForIp(connection);
            // The image is replaced only when the label already has one and its tag differs; a
            // label without an image keeps none.
            if (toolstripLabel.Image != null && connectionImageForIp.Tag != toolstripLabel.Image.Tag)
            {
                toolstripLabel.Image = connectionImageForIp;
            }

            string connectionStatusStringForIp = GetConnectionStatusStringForIp(connection);
            if (toolstripLabel.Text != connectionStatusStringForIp)
            {
                toolstripLabel.Text = connectionStatusStringForIp;
            }

            Color connectionStatusColor = GetConnectionStatusColor(connection);
            if (toolstripLabel.ForeColor != connectionStatusColor)
            {
                toolstripLabel.ForeColor = connectionStatusColor;
            }

            return toolstripLabel;
        }

        private void SetSubscription(ICentraleConnectionManager connection)
        {
            // Refreshes only on ConnectionStatus changes while the connection is in Local mode.
            // The synchronization context is captured here, so this should run on the UI thread.
            _subscription = Observable.FromEvent<PropertyChangedEventHandler, PropertyChangedEventArgs>(
                    handler => (sender, e) => handler(e),
                    fsHandler => connection.PropertyChanged += fsHandler,
                    fsHandler => connection.PropertyChanged -= fsHandler)
                .Where(x => x.PropertyName == "ConnectionStatus")
                .Where(x => connection.ConnectionMode == ConnectionMode.Local)
                .Where(x => _toolstripLabel != null)
                .ObserveOn(SynchronizationContext.Current)
                .Subscribe(x => UpdateConnectionStatusToolStrip(connection, _toolstripLabel));
            // Applies the current state at once, since events only report later changes.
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

            // Clearing the field lets a later UpdateConnectionStatusToolStrip call subscribe
            // again.
            _subscription = null;
        }
    }
}
