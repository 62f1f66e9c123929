/*
 * Builds a status-bar label for a tunnel-mode connection and keeps it current. At construction,
 * reflection over two enums fills two maps from state names to localized text in
 * ConnectionStateRsm. GetConnectionStatusToolStrip creates the label, remembers it, and subscribes
 * to the connection's PropertyChanged so that each ConnectionStatus change re-runs
 * UpdateConnectionStatusToolStrip on the captured synchronization context. An update sets the
 * image, text and color only where they differ from what the label already shows. Dispose drops
 * the subscription, and the next update call subscribes again.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Linq;
using System.Linq.Expressions;
using System.Reflection;
using System.Reactive.Disposables;
using System.Reactive.Linq;
using System.Reactive.Subjects;
using System.Threading;
using System.Windows.Forms;
using be.cyladex.communication;
using be.cyladex.connection;
using be.cyladex.connection.Interfaces;
using be.cyladex.nbtbase.Attributes;

namespace be.cyladex.nbtbase.Classes.ToolstripBuilder
{
  public class RemoteStatusStripBuilder : IStatusStripBuilder, IDisposable
  {
    /// <summary>
    /// Stream of (connection, communication state) pairs; it is read only while a connection is
    /// CONNECTING, to show a finer-grained state.
    /// </summary>
    private readonly IObservable<Tuple<ICentraleConnectionManager, CommunicationState>> _communicationStatusUpdates;
    /// <summary>
    /// Maps CommunicationState member names to text; it is filled by BuildConnectionStatusLabels,
    /// not by BuildLabelDictionary.
    /// </summary>
    private Dictionary<string, string> _remoteConnectionStatusLabelDictionary = new Dictionary<string, string>();
    /// <summary>
    /// Keyed by every ConnectionStatus member that has a ResourceLocationAttribute; indexing with a
    /// member that lacks one throws KeyNotFoundException.
    /// </summary>
    private Dictionary<ConnectionStatus, string> _connectionStatusLabels;
    /// <summary>
    /// Gray used for every status except CONNECTED and REMOTE_CONNECTED.
    /// </summary>
    private Color _disabledColor = Color.FromArgb(0xFF, 0x99, 0x99, 0x99);
    private Color _enabledColor = Color.Black;
    /// <summary>
    /// The label most recently built or updated; the event subscription always refreshes this
    /// label, not necessarily the one it was created for.
    /// </summary>
    private ToolStripStatusLabel _toolstripLabel;
    private IDisposable _subscription;

    public RemoteStatusStripBuilder(IObservable<Tuple<ICentraleConnectionManager, CommunicationState>> communicationStatusUpdates)
    {
      BuildConnectionStatusLabels();
      BuildLabelDictionary();
      _communicationStatusUpdates = communicationStatusUpdates;
    }

    private void BuildConnectionStatusLabels()
    {
      // Each public static field is an enum member; every pairing of a FlowsAttachedToState and a
      // ResourceLocation attribute yields one entry, so a member carrying two of either would give
      // a duplicate key and make ToDictionary throw. Only members whose numeric value is 13 or
      // less are kept.
      _remoteConnectionStatusLabelDictionary = typeof(CommunicationState)
        .GetFields()
        .Where((member) => member.IsStatic)
        .SelectMany((member) => member.GetCustomAttributes(typeof(FlowsAttachedToStateAttribute), true), (member, attribute) => new { member, attribute })
        .SelectMany((a) => a.member.GetCustomAttributes(typeof(ResourceLocationAttribute), true), (a, resourceAtt) => new { a, resourceAtt })
        .Where((a) => (int)a.a.member.GetValue(null) <= 13)
        .Select((a) => new { Name = a.a.member.Name , ResourceLocationAttribute = a.resourceAtt as ResourceLocationAttribute })
        .ToDictionary(x => x.Name, x => Resources.ConnectionStateRsm.GetString(x.ResourceLocationAttribute.ResourcePropertyName));
    }

    private void BuildLabelDictionary()
    {
      // Enum.Parse turns each member name back into its ConnectionStatus value so the map can be
      // indexed by status.
      _connectionStatusLabels = typeof(ConnectionStatus)
        .GetFields()
        .Where((member) => member.IsStatic)
        .SelectMany((member) => member.GetCustomAttributes(typeof(ResourceLocationAttribute), true), (member, resourceAtt) => new { member, resourceAtt })
        .Select(member => new { Name = member.member.Name, ResourceLocationAttribute = member.resourceAtt as ResourceLocationAttribute })
        .ToDictionary(x => (ConnectionStatus)Enum.Parse(typeof(ConnectionStatus), x.Name),x => Resources.ConnectionStateRsm.GetString(x.ResourceLocationAttribute.ResourcePropertyName));
    }


    /// <summary>
    /// Returns the text with a " | " separator in front. It works only for tunnel mode and throws
    /// for any other connection mode.
    /// </summary>
    private string GetConnectionStatusStringForRemote(ICentraleConnectionManager connection)
    {
      if (connection.ConnectionMode != ConnectionMode.Tunnel)
        throw new InvalidCastException("Cannot cast connection to IRemoteCentralUnitConnection");

      if (connection.ConnectionStatus == ConnectionStatus.CONNECTING)
      {
        // First blocks until the stream yields a pair whose connection is this same instance, then
        // takes its state.
        var currentState = _communicationStatusUpdates.Where(x => x.Item1 == connection).First().Item2;

        string connectionState;
        // Example: a state that has both attributes and a value of 13 or less is found by name and
        // shown; any other state falls back to the generic CONNECTING text.
        if (_remoteConnectionStatusLabelDictionary.TryGetValue(currentState.ToString(), out connectionState))
        {
          return string.Format(" | {0}", connectionState);
        }
        else
        {
          return string.Format(" | {0}", _connectionStatusLabels[ConnectionStatus.CONNECTING]);
        }
      }
      return string.Format(" | {0}", _connectionStatusLabels[connection.ConnectionStatus]);
    }

    /// <summary>
    /// All three branches load the same "Remote" picture; only the Tag differs, and
    /// UpdateConnectionStatusToolStrip compares that Tag to decide whether to swap the image.
    /// </summary>
    private Image GetConnectionImageForRemote(ICentraleConnectionManager connection)
    {
      if (connection.ConnectionStatus == ConnectionStatus.NOT_YET_CONNECTED)
      {
        Image image = (Image)Resources.PicturesRsm.GetObject("Remote");
        image.Tag = "Remote-Standby";
        return image;
      }
      else if (connection.ConnectionStatus == ConnectionStatus.SEARCHING_IP || connection.ConnectionStatus == ConnectionStatus.CONNECTING)
      {
        Image image = (Image)Resources.PicturesRsm.GetObject("Remote");
        image.Tag = "Remote-Searching-Connecting";
        return image;
      }
      else
      {
        Image image = (Image)Resources.PicturesRsm.GetObject("Remote");
        image.Tag = "Remote-Connected";
        return image;
      }
    }

    private Color GetConnectionStatusColor(ICentraleConnectionManager connection)
    {
      return connection.ConnectionStatus == ConnectionStatus.CONNECTED || connection.ConnectionStatus == ConnectionStatus.REMOTE_CONNECTED
        ? _enabledColor
        : _disabledColor;
    }



    public ToolStripStatusLabel GetConnectionStatusToolStrip(ICentraleConnectionManager connection)
    {
      var connectionImageForRemote = GetConnectionImageForRemote(connection);
      var connectionStatusColor = GetConnectionStatusColor(connection);

      // ImageScaling.None keeps the picture at its own size instead of fitting it to the strip
      // height.
      var left = new ToolStripStatusLabel(GetConnectionStatusStringForRemote(connection), connectionImageForRemote)
      {
        ImageScaling = ToolStripItemImageScaling.None
      };
      left.ForeColor = connectionStatusColor;
      left.TextAlign = ContentAlignment.MiddleCenter;

      // Stored before subscribing, so that the immediate refresh in SetSubscription and later
      // events have a label to work on.
      _toolstripLabel = left;

      SetSubscription(connection);

      return left;
    }


    public ToolStripStatusLabel UpdateConnectionStatusToolStrip(ICentraleConnectionManager connection, ToolStripStatusLabel toolstripLabel)
    {
      // A null subscription means none was ever made or Dispose cleared it, so the label starts
      // following events again here.
      if (_subscription == null)
      {
        SetSubscription(connection);
      }

      var connectionImageForRemote = GetConnectionImageForRemote(connection);

      // Tags are compared as objects, which matches here because each tag is a string literal and
      // identical literals share one instance. A label without an image is never given one.
      if (toolstripLabel.Image != null && connectionImageForRemote.Tag != toolstripLabel.Image.Tag)
      {
        toolstripLabel.Image = connectionImageForRemote;
      }

      // From now on, events refresh the label passed in.
      _toolstripLabel = toolstripLabel;

      var connectionStatusString = GetConnectionStatusStringForRemote(connection);
      if (toolstripLabel.Text != connectionStatusString)
      {
        toolstripLabel.Text = connectionStatusString;
      }

      var connectionStatusColor = GetConnectionStatusColor(connection);
      if (toolstripLabel.ForeColor != connectionStatusColor)
      {
        toolstripLabel.ForeColor = connectionStatusColor;
      }

      return toolstripLabel;
    }

    private void SetSubscription(ICentraleConnectionManager connection)
    {
      // FromEvent adds the handler to PropertyChanged when subscribed and removes it when
      // _subscription is disposed; the adapter passes on only the event args.
      _subscription = Observable.FromEvent<PropertyChangedEventHandler, PropertyChangedEventArgs>(
          handler =>
            new PropertyChangedEventHandler((sender, e) =>
            {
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
      ).Where(x => x.PropertyName == "ConnectionStatus")
        .Where(x => _toolstripLabel != null)
        .ObserveOn(SynchronizationContext.Current)
        .Where(x => connection.ConnectionMode == ConnectionMode.Tunnel)
        .Subscribe(x =>
        {
          UpdateConnectionStatusToolStrip(connection, _toolstripLabel);
        });


      // The nested update finds _subscription already set, so it does not subscribe again and the
      // calls do not recurse further.
      if (_toolstripLabel != null)
      {
        UpdateConnectionStatusToolStrip(connection, _toolstripLabel);
      }
    }

    /// <summary>
    /// The builder stays usable after this, since the next update subscribes again;
    /// StatusStripFactory disposes it whenever the connection is not in tunnel mode.
    /// </summary>
    public void Dispose()
    {
      if (_subscription != null)
      {
        _subscription.Dispose();
      }

      _subscription = null;
    }
  }
}
