/*
 * Shows the central unit's cloud connection status as an image on a right-aligned status bar label
 * and keeps that image current. The constructor loads five pictures once and tags each with its
 * key. GetConnectionStatusToolStrip creates the label, remembers it and subscribes to the
 * connection's PropertyChanged events. Each CloudConnectionStatus change is marshalled to the
 * synchronization context captured at subscription and goes through
 * UpdateConnectionStatusToolStrip, which swaps the image only when its tag differs. Dispose ends
 * the subscription, which detaches the event handler.
 */
using System;
using System.Collections.Generic;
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
    public class CloudStatusStripBuilder : IStatusStripBuilder, IDisposable
    {
        private ToolStripStatusLabel _toolstripLabel;
        /// <summary>
        /// Keyed by picture name. Each stored image carries its key in Tag, which
        /// UpdateConnectionStatusToolStrip compares to skip redundant assignments.
        /// </summary>
        private IDictionary<string, Image> _imageDictionary = new Dictionary<string, Image>();
        /// <summary>
        /// Holds the event subscription; disposing it removes the PropertyChanged handler from the
        /// connection.
        /// </summary>
        private IDisposable _subscription;

        public CloudStatusStripBuilder()
        {
            BuildImageDictionary();
        }

        private void BuildImageDictionary()
        {
            Image image = null;
            // GetObject returns null for an unknown name, so a missing picture makes the
            // constructor throw on the Tag assignment.
            image = (Image)Resources.PicturesRsm.GetObject("Cloud-Not-Connected");
            image.Tag = "Cloud-Not-Connected";
            _imageDictionary["Cloud-Not-Connected"] = image;
            image = (Image)Resources.PicturesRsm.GetObject("Cloud-Searching");
            image.Tag = "Cloud-Searching";
            _imageDictionary["Cloud-Searching"] = image;
            image = (Image)Resources.PicturesRsm.GetObject("Cloud-Sync");
            image.Tag = "Cloud-Sync";
            _imageDictionary["Cloud-Sync"] = image;
            image = (Image)Resources.PicturesRsm.GetObject("Cloud-Connected");
            image.Tag = "Cloud-Connected";
            _imageDictionary["Cloud-Connected"] = image;
            image = (Image)Resources.PicturesRsm.GetObject("Cloud-Error");
            image.Tag = "Cloud-Error";
            _imageDictionary["Cloud-Error"] = image;
        }

        public ToolStripStatusLabel GetConnectionStatusToolStrip(ICentraleConnectionManager connection)
        {
            ToolStripStatusLabel toolStripStatusLabel = new ToolStripStatusLabel(GetCloudConnectionStatusImage(connection))
            {
	            ImageScaling = ToolStripItemImageScaling.None,
	            Alignment = ToolStripItemAlignment.Right,
	            ImageAlign = System.Drawing.ContentAlignment.MiddleRight,
	            Margin = new Padding(6, 0, 0, 0),
	            TextAlign = System.Drawing.ContentAlignment.MiddleRight,
	            TextImageRelation = TextImageRelation.Overlay
            };
            _toolstripLabel = toolStripStatusLabel;
            SetCentraleConnection(connection);
            return toolStripStatusLabel;
        }

        /// <summary>
        /// Maps the status to a picture. Undefined and NotInitialized map to not connected,
        /// Searching and Connecting to searching, SyncingData to sync, and Connected and Error to
        /// their own pictures. Any other value falls back to not connected.
        /// </summary>
        private Image GetCloudConnectionStatusImage(ICentraleConnectionManager connection)
        {
            if (connection.CloudConnectionStatus == CentralUnitCloudConnectionStatus.Undefined || connection.CloudConnectionStatus == CentralUnitCloudConnectionStatus.NotInitialized)
            {
                return _imageDictionary["Cloud-Not-Connected"];
            }

            if (connection.CloudConnectionStatus == CentralUnitCloudConnectionStatus.Searching || connection.CloudConnectionStatus == CentralUnitCloudConnectionStatus.Connecting)
            {
                return _imageDictionary["Cloud-Searching"];
            }

            if (connection.CloudConnectionStatus == CentralUnitCloudConnectionStatus.SyncingData)
            {
                return _imageDictionary["Cloud-Sync"];
            }

            if (connection.CloudConnectionStatus == CentralUnitCloudConnectionStatus.Connected)
            {
                return _imageDictionary["Cloud-Connected"];
            }

            if (connection.CloudConnectionStatus == CentralUnitCloudConnectionStatus.Error)
            {
                return _imageDictionary["Cloud-Error"];
            }

            return _imageDictionary["Cloud-Not-Connected"];
        }

        public ToolStripStatusLabel UpdateConnectionStatusToolStrip(ICentraleConnectionManager connection, ToolStripStatusLabel toolstripLabel)
        {
            _toolstripLabel = toolstripLabel;
            Image cloudConnectionStatusImage = GetCloudConnectionStatusImage(connection);
            // A label without an image gets one directly. Otherwise an equal tag means the picture
            // already matches, so the label is left untouched.
            if (toolstripLabel.Image == null)
            {
                toolstripLabel.Image = cloudConnectionStatusImage;
            }
            else if (toolstripLabel.Image.Tag == cloudConnectionStatusImage.Tag)
            {
                return toolstripLabel;
            }

            toolstripLabel.Image = cloudConnectionStatusImage;
            return toolstripLabel;
        }

        /// <summary>
        /// Used by the subscription; relies on _toolstripLabel having been set by one of the other
        /// entry points.
        /// </summary>
        public void UpdateConnectionStatusToolStrip(ICentraleConnectionManager connection)
        {
            UpdateConnectionStatusToolStrip(connection, _toolstripLabel);
        }

        public void SetCentraleConnection(ICentraleConnectionManager connection)
        {
            // Wraps PropertyChanged as an observable: the handler is attached on subscribe and
            // removed when _subscription is disposed. ObserveOn uses the synchronization context
            // current at this call, so this should run on the UI thread for label updates to
            // happen there.
            _subscription = Observable.FromEvent<PropertyChangedEventHandler, PropertyChangedEventArgs>(
                    handler => (sender, e) => handler(e),
                    fsHandler => connection.PropertyChanged += fsHandler,
                    fsHandler => connection.PropertyChanged -= fsHandler)
                .Where(x => x.PropertyName == "CloudConnectionStatus")
                .Where(x => _toolstripLabel != null)
                .ObserveOn(SynchronizationContext.Current)
                .Subscribe(x => UpdateConnectionStatusToolStrip(connection));
            // Brings the label in line with the current status at once, since events only cover
            // later changes.
            if (_toolstripLabel != null)
            {
                UpdateConnectionStatusToolStrip(connection);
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
