/*
 * Assembles a StatusStrip of installation, connection, DoIP and cloud labels, each made by an
 * injected builder, and keeps them current. Labels are found again by their string Tags.
 * GetIpConnectionToolStrip subscribes to changes of the connection's ConnectionMode, the
 * DoipTableManager's DoipTable and the metadata's InstallationName; each change runs
 * UpdateToolstrip on the UI context. UpdateToolstrip asks each builder to refresh its label and,
 * when a builder returns a different label object, puts it in the old one's place. The connection
 * builder is chosen by ConnectionMode, and choosing one disposes the other.
 */
using System;
using System.ComponentModel;
using System.Linq;
using System.Linq.Expressions;
using System.Reactive.Disposables;
using System.Reactive.Linq;
using System.Reactive.Subjects;
using System.Threading;
using System.Windows.Forms;
using be.cyladex.communication;
using be.cyladex.connection;
using be.cyladex.connection.Interfaces;
using be.cyladex.nbtbase.Attributes;
using be.cyladex.nbtbase.WorkspaceContext;

namespace be.cyladex.nbtbase.Classes.ToolstripBuilder
{
  public class StatusStripFactory : IDisposable
  {
    private IStatusStripBuilder _installationStatusStripBuilder;
    private IStatusStripBuilder _localConnectionStatusStripBuilder;
    private IStatusStripBuilder _remoteConnectionStatusToolstripBuilder;
    private IStatusStripBuilder _doipStatusToolstripBuilder;
    private IStatusStripBuilder _cloudToolstripBuild;
    /// <summary>
    /// Gathers the subscriptions of every strip built by this factory; they grow with each call and
    /// are released only in Dispose.
    /// </summary>
    private CompositeDisposable _subscriptions = new CompositeDisposable();

    public StatusStripFactory(
      IStatusStripBuilder installationStatusStripBuilder,
      IStatusStripBuilder localConnectionStatusToolstripBuilder,
      IStatusStripBuilder remoteConnectionStatusToolstripBuilder,
      IStatusStripBuilder doipStatusToostripBuilder,
      IStatusStripBuilder cloudConnectionToolstripBuilder)
    {
      _installationStatusStripBuilder = installationStatusStripBuilder;
      _localConnectionStatusStripBuilder = localConnectionStatusToolstripBuilder;
      _remoteConnectionStatusToolstripBuilder = remoteConnectionStatusToolstripBuilder;
      _doipStatusToolstripBuilder = doipStatusToostripBuilder;
      _cloudToolstripBuild = cloudConnectionToolstripBuilder;
    }

    public StatusStrip GetIpConnectionToolStrip(ICentraleConnectionManager connection)
    {
      // Captured by the subscription lambdas below, so later events update this same strip.
      var newStrip = new StatusStrip();
      // If the connectionMode changes, try to dynamicaly update
      _subscriptions.Add(Observable.FromEvent<PropertyChangedEventHandler, PropertyChangedEventArgs>(
        handler =>
          new PropertyChangedEventHandler((sender, e) => {
            handler(e);
          }),
        fsHandler =>
        {
            connection.PropertyChanged += fsHandler;
        },
        fsHandler =>
        {
            connection.PropertyChanged -= fsHandler;
        }
      )
      .Where(x => x.PropertyName == "ConnectionMode")
      .Where(x => ProsoftWorkspaceContext.Current.DoipTableManager.DoipTable != null)
      .ObserveOn(SynchronizationContext.Current)
      .Subscribe(x => {
        UpdateToolstrip(connection, newStrip);
      }));

      _subscriptions.Add(Observable.FromEvent<PropertyChangedEventHandler, PropertyChangedEventArgs>(
        handler =>
          new PropertyChangedEventHandler((sender, e) => {
            handler(e);
          }),
          fsHandler =>
          {
              ProsoftWorkspaceContext.Current.DoipTableManager.PropertyChanged += fsHandler;
          },
          fsHandler =>
          {
              ProsoftWorkspaceContext.Current.DoipTableManager.PropertyChanged -= fsHandler;
          }
      )
      .Where(x => x.PropertyName == "DoipTable")
      .Where(x => ProsoftWorkspaceContext.Current.DoipTableManager.DoipTable != null)
      .ObserveOn(SynchronizationContext.Current)
      .Subscribe(x => {
        UpdateToolstrip(connection, newStrip);
      }));

      // Requires a loaded DoipTable, or this line throws. The metadata object is captured once; if
      // the table is replaced later, the DoipTable subscription above still triggers updates.
      var metaData = ProsoftWorkspaceContext.Current.DoipTableManager.DoipTable.NbtMetaData;
      _subscriptions.Add(Observable.FromEvent<PropertyChangedEventHandler, PropertyChangedEventArgs>(
        handler =>
          new PropertyChangedEventHandler((sender, e) => {
            handler(e);
          }),
        fsHandler =>
        {
          metaData.PropertyChanged += fsHandler;
        },
        fsHandler =>
        {
          metaData.PropertyChanged -= fsHandler;
        }
      )
      .Where(x => x.PropertyName == "InstallationName")
      .Where(x => ProsoftWorkspaceContext.Current.DoipTableManager.DoipTable != null)
      .ObserveOn(SynchronizationContext.Current)
      .Subscribe(x => {
        UpdateToolstrip(connection, newStrip);
      }));

      newStrip.SizingGrip = false;
      newStrip.Margin = new Padding(0, 0, 0, 0);
      newStrip.Padding = new Padding(3, 0, 3, 0);

      var installationLabel = _installationStatusStripBuilder.GetConnectionStatusToolStrip(connection);
      // Spring makes the labels share the leftover width; the cloud label has no Spring and keeps
      // its own size.
      installationLabel.Spring = true;
      installationLabel.Tag = "INSTALLATION";

      // The builder is chosen by the current mode, so a tunnel connection gets the remote
      // builder's label.
      var connectionLabel = GetConnectionStatusStrip(connection).GetConnectionStatusToolStrip(connection);
      connectionLabel.Spring = true;
      connectionLabel.Tag = "CONNSTATUS";

      var doipLabel = _doipStatusToolstripBuilder.GetConnectionStatusToolStrip(connection);
      doipLabel.Spring = true;
      doipLabel.Tag = "DOIPSTATUS";


      newStrip.Items.Add(installationLabel);
      newStrip.Items.Add(connectionLabel);
      newStrip.Items.Add(doipLabel);

      var cloudLabel = _cloudToolstripBuild.GetConnectionStatusToolStrip(connection);
      cloudLabel.Tag = "CLOUDSTATUS";
      newStrip.Items.Add(cloudLabel);

      // Example: CloudIdentifier 0 hides the cloud label, 5 shows it.
      if (ProsoftWorkspaceContext.Current.DoipTableManager.DoipTable.NbtMetaData.CloudIdentifier <= 0)
      {
        cloudLabel.Visible = false;
      }
      else
      {
        cloudLabel.Visible = true;
      }

      // The strip carries its connection so callers can tell which connection it shows.
      newStrip.Tag = connection;
      return newStrip;

    }

    public void UpdateToolstrip(ICentraleConnectionManager connection, StatusStrip statusStrip)
    {
      // Each label is looked up by its Tag; a missing label is skipped, not recreated.
      var installationLabel = statusStrip.Items.OfType<ToolStripStatusLabel>().Where(x => x.Tag != null && x.Tag.ToString() == "INSTALLATION").FirstOrDefault();
      if (installationLabel != null)
      {
        var newInstallationLabel = _installationStatusStripBuilder.UpdateConnectionStatusToolStrip(connection, installationLabel);
        newInstallationLabel.Spring = true;
        // A builder may return a new label object, so the tag is set again and the next lookup
        // still finds it.
        newInstallationLabel.Tag = "INSTALLATION";

        ReplaceStatusStrip(statusStrip, installationLabel, newInstallationLabel);
      }

      var connectionLabel = statusStrip.Items.OfType<ToolStripStatusLabel>().Where(x => x.Tag != null && x.Tag.ToString() == "CONNSTATUS").FirstOrDefault();
      if (connectionLabel != null)
      {
        // The builder is chosen again here. Example: after a switch to Tunnel, the remote builder
        // refreshes a label the local builder made, and it subscribes because its subscription is
        // null.
        var newConnectionLabel = GetConnectionStatusStrip(connection).UpdateConnectionStatusToolStrip(connection, connectionLabel);
        newConnectionLabel.Tag = "CONNSTATUS";
        ReplaceStatusStrip(statusStrip, connectionLabel, newConnectionLabel);
      }

      var doipLabel = statusStrip.Items.OfType<ToolStripStatusLabel>().Where(x => x.Tag != null && x.Tag.ToString() == "DOIPSTATUS").FirstOrDefault();
      if (doipLabel != null)
      {
        var newDoipLabel =  _doipStatusToolstripBuilder.UpdateConnectionStatusToolStrip(connection, doipLabel);
        newDoipLabel.Tag = "DOIPSTATUS";
        ReplaceStatusStrip(statusStrip, doipLabel, newDoipLabel);
      }

      var cloudLabel = statusStrip.Items.OfType<ToolStripStatusLabel>().Where(x => x.Tag != null && x.Tag.ToString() == "CLOUDSTATUS").FirstOrDefault();
      if (cloudLabel != null)
      {
        var newDoipLabel = _cloudToolstripBuild.UpdateConnectionStatusToolStrip(connection, cloudLabel);
        newDoipLabel.Tag = "CLOUDSTATUS";
        ReplaceStatusStrip(statusStrip, cloudLabel, newDoipLabel);
        // Points at whichever label is now in the strip, so the visibility below applies to it.
        cloudLabel = newDoipLabel;
      }

      if (cloudLabel == null)
        return;

      if (ProsoftWorkspaceContext.Current.DoipTableManager.DoipTable.NbtMetaData.CloudIdentifier <= 0)
      {
        cloudLabel.Visible = false;
      }
      else
      {
        cloudLabel.Visible = true;
      }
    }

    private IStatusStripBuilder GetConnectionStatusStrip(ICentraleConnectionManager connection)
    {
      // Each call disposes the builder for the other mode; the remote builder resumes on its next
      // update call.
      if(connection.ConnectionMode == ConnectionMode.Tunnel)
      {
        _localConnectionStatusStripBuilder.Dispose();
        return _remoteConnectionStatusToolstripBuilder;
      }
      else
      {
        _remoteConnectionStatusToolstripBuilder.Dispose();
        return _localConnectionStatusStripBuilder;
      }
    }

    private void ReplaceStatusStrip(
      StatusStrip statusStrip,
      ToolStripStatusLabel oldLabel,
      ToolStripStatusLabel newLabel)
    {
      // The same instance is already in place, so nothing is swapped.
      if(oldLabel == newLabel)
        return;

      // The old label must be in the strip; otherwise IndexOf returns -1 and RemoveAt throws
      // ArgumentOutOfRangeException. Every caller passes a label it found in the strip.
      var index = statusStrip.Items.IndexOf(oldLabel);
      statusStrip.Items.RemoveAt(index);
      statusStrip.Items.Insert(index, newLabel);
    }

    public void Dispose()
    {
      // Subscriptions end first, so no event reaches a builder while it is being disposed.
      _subscriptions.Dispose();
      _remoteConnectionStatusToolstripBuilder.Dispose();
      _installationStatusStripBuilder.Dispose();
      _localConnectionStatusStripBuilder.Dispose();
      _doipStatusToolstripBuilder.Dispose();
      _cloudToolstripBuild.Dispose();
    }

  }
}
