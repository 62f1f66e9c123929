/*
 * Adapts a gateway to the DALI communication service by turning a BusAdres into the gateway's bus
 * address message. It forwards interface lookups, DALI commands and session start and stop to the
 * gateway's Project and TdsInterface endpoints. The constructor subscribes to the gateway's status
 * stream and mirrors it into Status, which raises PropertyChanged only when the value actually
 * changes. Interface lookups use the central unit number given at construction or the one carried
 * in the bus address, and results are mapped back into InterfaceInfo and BusAdres values.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using System.Threading.Tasks;
using be.cyladex.communication.Interfaces;
using be.cyladex.connection;
using be.cyladex.nbtbase.classes;
using be.cyladex.nbtbase.doip;
using be.cyladex.nbtbase.Extensions;
using Cyladex.Doip.Connection.Core;

namespace be.cyladex.connection
{
    public class DaliApigateway : IDaliCommunicationService, INotifyPropertyChanged
    {
        private global::Cyladex.Doip.Connection.IApiGateway _apiGateway;
        private Status _status;
        private byte _centalUnitNumber;
        public event PropertyChangedEventHandler PropertyChanged;

        public Status Status
        {
            get { return _status; }
            set
            {
                // Skipping equal values keeps repeated gateway status updates from raising
                // duplicate PropertyChanged events.
                if (value == _status) return;
                _status = value;
                PropertyChanged.FireEvent(this, nameof(Status));
            }
        }

        /// <summary>
        /// Holds the same gateway instance as _apiGateway; both are set once in the constructor.
        /// </summary>
        public global::Cyladex.Doip.Connection.IApiGateway TdsConnection { get; private set; } 

        public DaliApigateway(global::Cyladex.Doip.Connection.IApiGateway tdsConnection, byte centalUnitNumber)
        {
            _centalUnitNumber = centalUnitNumber;
            TdsConnection = tdsConnection;
           
            _apiGateway = tdsConnection;

            // The callback runs for each status the stream emits, so Status follows the gateway
            // after construction.
            _apiGateway.Status.Subscribe(x =>
            {
                // Any gateway status other than RUNNING maps to UnAvailable.
                Status = (x == ApiGatewayStatus.RUNNING) ? Status.Available : Status.UnAvailable;
            });
        }

        /// <summary>
        /// Asks for DALI interfaces on buses 1 to 4 of the central unit number passed to the
        /// constructor, then converts each result. Address parts are narrowed to byte and the TDS
        /// number to Int16, so in the default unchecked context larger values keep only their low
        /// bits.
        /// </summary>
        public async Task<IList<InterfaceInfo>> GetInterfaceInfosAsync()
        {
            Task<g3.proto.endpoints.GetProjectInterfaceInfosResponse> interfaceSearchOutputTask = _apiGateway.Project.GetProjectInterfaceInfosAsync(
                _centalUnitNumber, 
                new List<byte>{ 1, 2,3,4, }, 
                g3.proto.endpoints.InterfaceType.Dali);
            var ifaceInfos = (await interfaceSearchOutputTask.ConfigureAwait(false)).InterfaceInfoList;

            return ifaceInfos.Select(x =>
            new InterfaceInfo
            {
                BusAdres = new BusAdres((byte)x.BusAddress.CentralUnitNumber, (byte)x.BusAddress.BusNumber, (byte)x.BusAddress.AddressNumber),
                TdsNumber = (Int16)x.TdsNumber,
            }).ToList();
        }

        /// <summary>
        /// Queries only the bus named in busAdres and picks the first returned interface whose
        /// rebuilt address Equals busAdres. No match returns false; a match returns true only when
        /// its Error is NoError, so an interface that reports any error counts as not connected.
        /// </summary>
        public async Task<bool> IsInterfaceConnected(BusAdres busAdres)
        {
            Task<g3.proto.endpoints.GetProjectInterfaceInfosResponse> interfaceSearchOutputTask = _apiGateway.Project.GetProjectInterfaceInfosAsync(
                busAdres.CentralUnit,
                new List<byte> { (byte)busAdres.Autobus }, 
                g3.proto.endpoints.InterfaceType.Dali);
            var ifaceInfos = (await interfaceSearchOutputTask.ConfigureAwait(false)).InterfaceInfoList;
            var iface = ifaceInfos.FirstOrDefault(x => new BusAdres((byte)x.BusAddress.CentralUnitNumber, (byte)x.BusAddress.BusNumber, (byte)x.BusAddress.AddressNumber).Equals(busAdres));

            if (iface == null)
            {
                return false;
            }

            return iface.Error == g3.proto.endpoints.Error.NoError;
        }

        /// <summary>
        /// Sends a command without waiting for a DALI reply: the final argument is false here,
        /// while SendDaliMessageWithResponseAsync passes true and reads the returned response.
        /// </summary>
        public Task SendDaliMessageAsync(BusAdres busAdres, byte daliAddress, byte daliCommand)
        {
            return _apiGateway.TdsInterface.SendDaliMessageAsync(
                               new cyladex.g3.proto.endpoints.BusAddress()
                               {
                                   CentralUnitNumber = busAdres.CentralUnit,
                                   BusNumber = busAdres.Autobus,
                                   AddressNumber = busAdres.AutobusAddress,
                               }, daliAddress,
                               daliCommand,
               false);
        }

        public async Task<Tuple<DaliResponseCode, byte>> SendDaliMessageWithResponseAsync(BusAdres busAdres, byte daliAddress, byte daliCommand)
        {

            Task<cyladex.g3.proto.endpoints.DaliResponse> t = _apiGateway.TdsInterface.SendDaliMessageAsync(
                               new cyladex.g3.proto.endpoints.BusAddress()
                               {
                                   CentralUnitNumber = busAdres.CentralUnit,
                                   BusNumber = busAdres.Autobus,
                                   AddressNumber = busAdres.AutobusAddress,
                               }, daliAddress,
                               daliCommand,
               true);
            cyladex.g3.proto.endpoints.DaliResponse dr = await t;

            // The reply value is cast to a byte, so any value above 255 keeps only its low eight
            // bits. ResponseStatus lists the same codes as DaliResponseCode, in the same order.
            return new Tuple<DaliResponseCode, byte>((DaliResponseCode)dr.ResponseStatus, (byte)dr.Response);
        }

        /// <summary>
        /// Opens a DALI interface session on the given bus address; StopSessionAsync closes it
        /// using the same address mapping.
        /// </summary>
        public Task StartSessionAsync(BusAdres busAdres)
        {
            return _apiGateway.TdsInterface.StartDaliInterfaceSessionAsync(
                new cyladex.g3.proto.endpoints.BusAddress()
                {
                    CentralUnitNumber = busAdres.CentralUnit,
                    BusNumber = busAdres.Autobus,
                    AddressNumber = busAdres.AutobusAddress,
                });
        }

        public Task StopSessionAsync(BusAdres busAdres)
        {
            return _apiGateway.TdsInterface.StopDaliInterfaceSessionAsync(
                new cyladex.g3.proto.endpoints.BusAddress()
                {
                    CentralUnitNumber = busAdres.CentralUnit,
                    BusNumber = busAdres.Autobus,
                    AddressNumber = busAdres.AutobusAddress,
                });
        }
    }
}
