/*
 * Async contract for a service tied to one DALI interface device. It exposes the device info and
 * broadcast address, checks the connection, and offers operations to discover, readdress, swap and
 * reset drivers, set a ballast level and restore driver state. It also raises property-change
 * notifications and provides logging.
 */
using be.cyladex.dalitable.prototcol.Discoverer;
using be.cyladex.nbtbase.doip;
using be.cyladex.nbtbase.interfaces;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Reactive.Subjects;
using System.Threading.Tasks;

namespace be.cyladex.dalitable.prototcol.Service
{
    /// <summary>
    /// T is covariant, so a service for a DaliDeviceInfo subclass can be used where a service for
    /// DaliDeviceInfo is expected.
    /// </summary>
    public interface IDaliDeviceService<out T> : IDisposable, ILogProvider, INotifyPropertyChanged
        where T : DaliDeviceInfo
    {
        byte BroadCastAddress { get; }

        T DeviceInfo { get; }

        Task<bool> IsDeviceConnectedAsync();

        Task ChangeAddressAsync(byte oldAddress, byte newAddress);

        /// <summary>
        /// The discovery methods take the same three arguments: a Subject for driver updates, the
        /// drivers already known, and a StatusCounter.
        /// </summary>
        Task DiscoverDaliLoadsAsync(Subject<DaliDriverInfo> daliDriverUpdates, IEnumerable<DaliDriverInfo> currentInfos, StatusCounter statusCounter);

        Task ResetAdressAsync(DaliDriverInfo selectedDriver, IEnumerable<DaliDriverInfo> currentDriver, Subject<DaliDriverInfo> daliDriverUpdates, StatusCounter statusCounter);

        Task GetAndDiscoverDaliLoadsAsync(Subject<DaliDriverInfo> daliDriverUpdates, IEnumerable<DaliDriverInfo> currentInfos, StatusCounter statusCounter);

        Task ClearAndDiscoverDaliLoadsAsync(Subject<DaliDriverInfo> daliDriverUpdates, IEnumerable<DaliDriverInfo> currentInfos, StatusCounter statusCounter);

        Task SetDaliBallastLevelAsync(byte level, byte ballastAdress);

        Task SwitchAdressesAsync(Subject<DaliDriverInfo> daliDriverUpdates, DaliDriverInfo selectedDriver, DaliDriverInfo toSwapDriver, IEnumerable<DaliDriverInfo> currentDruver, Action<DaliDriverInfo> removeDriverInfo);

        Task RestoreDaliDriverStateAsync(BusAdres busAdress);

    }
}
