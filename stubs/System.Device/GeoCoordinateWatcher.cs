// Stands in for System.Device.Location where the runtime has no System.Device (Mono). A PLAIN
// STAND-IN for a location device: this machine has none, so a started watcher reports NoData,
// the status FormAstroClock keeps waiting on, and the coordinates stay as the user types them.
using System;

namespace System.Device.Location
{
    public enum GeoPositionStatus
    {
        Ready,
        Initializing,
        NoData,
        Disabled
    }

    public enum GeoPositionPermission
    {
        Unknown,
        Granted,
        Denied
    }

    public class GeoCoordinate
    {
        public static readonly GeoCoordinate Unknown = new GeoCoordinate();

        public double Latitude { get; set; } = double.NaN;

        public double Longitude { get; set; } = double.NaN;
    }

    public class GeoPosition<T>
    {
        public GeoPosition(DateTimeOffset timestamp, T position)
        {
            Timestamp = timestamp;
            Location = position;
        }

        public DateTimeOffset Timestamp { get; }

        public T Location { get; }
    }

    public class GeoPositionStatusChangedEventArgs : EventArgs
    {
        public GeoPositionStatusChangedEventArgs(GeoPositionStatus status)
        {
            Status = status;
        }

        public GeoPositionStatus Status { get; }
    }

    public class GeoCoordinateWatcher : IDisposable
    {
        public event EventHandler<GeoPositionStatusChangedEventArgs> StatusChanged;

        public GeoPositionStatus Status { get; private set; } = GeoPositionStatus.Disabled;

        public GeoPositionPermission Permission => GeoPositionPermission.Unknown;

        public GeoPosition<GeoCoordinate> Position { get; } = new GeoPosition<GeoCoordinate>(DateTimeOffset.MinValue, GeoCoordinate.Unknown);

        public void Start()
        {
            SetStatus(GeoPositionStatus.NoData);
        }

        public void Stop()
        {
            SetStatus(GeoPositionStatus.Disabled);
        }

        public void Dispose()
        {
            Stop();
        }

        private void SetStatus(GeoPositionStatus status)
        {
            if (Status == status)
                return;
            Status = status;
            StatusChanged?.Invoke(this, new GeoPositionStatusChangedEventArgs(status));
        }
    }
}
