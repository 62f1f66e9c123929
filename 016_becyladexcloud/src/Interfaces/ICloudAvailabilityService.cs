/*
 * Contract for a cloud availability check that can be started and stopped, reports its reason,
 * notifies property changes and must be disposed.
 */
using System;
using System.ComponentModel;

namespace be.cyladex.cloud.Interfaces
{
    public interface ICloudAvailabilityService : INotifyPropertyChanged, IDisposable
    {
        bool IsAvailable { get; }

        bool IsRunning { get; }

        CloudAvailabilityReasons CloudAvailabilityReason { get; }

        void Start(CloudAvailabilityReasons CloudAvailabilityReason);

        void Stop();
    }
}
