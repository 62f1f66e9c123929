using be.cyladex.dalitable.prototcol.Communication;
using be.cyladex.dalitable.prototcol.Discoverer;
using be.cyladex.nbtbase.doip;
using System;
using System.Collections.Generic;
using System.Reactive.Subjects;
using System.Threading.Tasks;

namespace be.cyladex.dalitable.prototcol.Service
{
    /// <summary>
    /// DALI service for an AutoBus DALI interface behind a central unit. Bus writes on that
    /// interface go inside a session: it is started before the first action (unless the caller
    /// started it already) and stopped when the service is disposed.
    /// </summary>
    internal sealed class TDS13621DeviceService : DaliDeviceServiceBase<AutoBusDeviceInfo, IDaliAutobusCommunication>
    {
        private bool _sessionStarted;

        public TDS13621DeviceService(AutoBusDeviceInfo deviceInfo, IDaliAutobusCommunication deviceCommunication, Func<BusAdres, Task> resetInterfaceAction, bool sessionStarted)
            : base(deviceInfo, deviceCommunication, resetInterfaceAction)
        {
            _sessionStarted = sessionStarted;
        }

        public override Task<bool> IsDeviceConnectedAsync()
        {
            return DeviceInfo.ConnectionService.IsInterfaceConnected(DeviceInfo.InterfaceInfo.BusAdres);
        }

        private async Task EnsureSessionAsync()
        {
            if (_sessionStarted)
                return;
            await DaliCommunication.StartSessionAsync().ConfigureAwait(false);
            _sessionStarted = true;
        }

        public override async Task ChangeAddressAsync(byte oldAddress, byte newAddress)
        {
            await EnsureSessionAsync().ConfigureAwait(false);
            await base.ChangeAddressAsync(oldAddress, newAddress).ConfigureAwait(false);
        }

        public override async Task DiscoverDaliLoadsAsync(Subject<DaliDriverInfo> driverResultList, IEnumerable<DaliDriverInfo> currentInfos, StatusCounter statusCounter)
        {
            await EnsureSessionAsync().ConfigureAwait(false);
            await base.DiscoverDaliLoadsAsync(driverResultList, currentInfos, statusCounter).ConfigureAwait(false);
        }

        public override async Task GetAndDiscoverDaliLoadsAsync(Subject<DaliDriverInfo> driverInfo, IEnumerable<DaliDriverInfo> currentInfos, StatusCounter statusCounter)
        {
            await EnsureSessionAsync().ConfigureAwait(false);
            await base.GetAndDiscoverDaliLoadsAsync(driverInfo, currentInfos, statusCounter).ConfigureAwait(false);
        }

        public override async Task ClearAndDiscoverDaliLoadsAsync(Subject<DaliDriverInfo> driverInfo, IEnumerable<DaliDriverInfo> currentInfos, StatusCounter statusCounter)
        {
            await EnsureSessionAsync().ConfigureAwait(false);
            await base.ClearAndDiscoverDaliLoadsAsync(driverInfo, currentInfos, statusCounter).ConfigureAwait(false);
        }

        public override async Task ResetAdressAsync(DaliDriverInfo selectedBallast, IEnumerable<DaliDriverInfo> currentInfos, Subject<DaliDriverInfo> driverInfoResult, StatusCounter statusCounter)
        {
            await EnsureSessionAsync().ConfigureAwait(false);
            await base.ResetAdressAsync(selectedBallast, currentInfos, driverInfoResult, statusCounter).ConfigureAwait(false);
        }

        public override async Task SetDaliBallastLevelAsync(byte level, byte ballastAdress)
        {
            await EnsureSessionAsync().ConfigureAwait(false);
            await base.SetDaliBallastLevelAsync(level, ballastAdress).ConfigureAwait(false);
        }

        /// <summary>
        /// Stops a started session; a central unit that no longer answers leaves nothing to stop.
        /// </summary>
        public override void Dispose()
        {
            if (_sessionStarted)
            {
                try
                {
                    Task.Run(() => DaliCommunication.StopSessionAsync()).Wait(TimeSpan.FromSeconds(5));
                }
                catch (AggregateException)
                {
                }
                _sessionStarted = false;
            }
            base.Dispose();
        }
    }
}
