/*
 * Adapts a discovered Autobus device to the DALI communication interface by passing each call on
 * to the device's connection service. The bus address is read once, in the constructor, and is
 * sent with every session start and stop, plain send and send with response. This class opens no
 * connection of its own and keeps nothing beyond the service, the device info and that address.
 */
using be.cyladex.communication.Interfaces;
using be.cyladex.dalitable.prototcol.Discoverer;
using be.cyladex.nbtbase.classes;
using be.cyladex.nbtbase.doip;
using System;
using System.Collections.Generic;
using System.Threading.Tasks;

namespace be.cyladex.dalitable.prototcol.Communication
{
    sealed class AutobusCommunication : IDaliAutobusCommunication
    {
        BusAdres _adressInfo;
        IDaliCommunicationService _tdsConnectionService;
        private AutoBusDeviceInfo _autoBusDevice;
        public AutobusCommunication(AutoBusDeviceInfo autoBusDevice)
        {
            _tdsConnectionService = autoBusDevice.ConnectionService;
            _autoBusDevice = autoBusDevice;
            _adressInfo = _autoBusDevice.InterfaceInfo.BusAdres;
        }

        public Task WriteDaliBusMessageAsync(byte adress, byte commando)
        {
            return _tdsConnectionService.SendDaliMessageAsync(_adressInfo, adress, commando);
        }
        public Task StartSessionAsync()
        {
            return _tdsConnectionService.StartSessionAsync(_adressInfo);
        }
        public Task StopSessionAsync()
        {
            return _tdsConnectionService.StopSessionAsync(_adressInfo);
        }
        public Task<Tuple<DaliResponseCode, byte>> WriteDaliBusMessageWithResponseAsync(byte adress, byte commando)
        {
            return _tdsConnectionService.SendDaliMessageWithResponseAsync(_adressInfo, adress, commando);
        }

        /// <summary>
        /// Unlike the other calls, this one does not pass this device's bus address to the service.
        /// </summary>
        public Task<IList<InterfaceInfo>> GetInterfaceInfosAsync()
        {
            return _tdsConnectionService.GetInterfaceInfosAsync();
        }

        /// <summary>
        /// Has nothing to release, because the connection service comes from the device info rather
        /// than being created here.
        /// </summary>
        public void Dispose()
        {
        }
    }
}
