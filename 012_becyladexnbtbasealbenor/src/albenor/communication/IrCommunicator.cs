/*
 * Sends IR record and test commands to one bus address through API gateways kept per central unit,
 * and turns the gateways' IR responses into the base class's progress, recorded-code and result
 * events. SetConnectionsInfo stores the gateways and then rebuilds all subscriptions. For each
 * running gateway it listens for IrResponse messages addressed to CurrentAddress and announces
 * matching IR interfaces through IrCookieStatusReceived. CurrentAddress must be set, and its
 * CentralUnit must be a key in the dictionary, before RecordCode or TestCode is called. Close
 * disposes the subscriptions.
 */
using System;
using System.Linq;
using System.Threading;
using System.Reactive.Disposables;
using System.Threading.Tasks;
using System.Collections.Generic;
using Cyladex.Doip.Connection;
using Cyladex.Doip.Connection.Core;

using be.cyladex.nbtbase.doip;
using be.cyladex.nbtbase.classes;
using be.cyladex.nbtbase.constants;
using be.cyladex.irtable.irtable;
using be.cyladex.irtable.irtable.serialtype;
using be.cyladex.communication.Interfaces;

using E = be.cyladex.g3.proto.endpoints;
using System.Reactive.Linq;

namespace be.cyladex.nbtbase.albenor.albenor.communication
{
    public class IrCommunicator : SerialCommunicator

    {
        public event IrCookieInterfaceStatusReceivedEventHandler IrCookieStatusReceived;

        /// <summary>
        /// Keyed by central unit number, as the indexing with CurrentAddress.CentralUnit shows.
        /// Stays null until SetConnectionsInfo is called.
        /// </summary>
        private IDictionary<byte, IApiGateway> mConnections;
        /// <summary>
        /// Replaced by a fresh container each time the subscriptions are rebuilt, so it only holds
        /// the current gateways' listeners.
        /// </summary>
        public CompositeDisposable _subscriptions = new CompositeDisposable();

        /// <summary>
        /// The response filters read this on every message, so changing it changes which responses
        /// get through without resubscribing. While it is null, no response gets through.
        /// </summary>
        public BusAdres CurrentAddress { get; set; } = null;

        override internal async Task TestCode(SerialCode serialCode, CarrierType carrierType)
        {
            // Code parts are numbered from 1 up to and including the count. Each one is either a
            // pause or a code sent and awaited in order.
            for (int i = 1; i <= serialCode.GetCodePartCount(); i++)
            {
                var codePart = serialCode.GetCodeForNr(i);
                if (codePart.IsWaitCode)
                {
                    // Pauses the calling thread for 50 ms per unit of the wait byte, so a wait
                    // byte of 4 pauses for 200 ms.
                    Thread.Sleep((codePart.GetWaitByte() * 50));
                }
                else
                {
                    // Throws if CurrentAddress is null or its central unit has no gateway in the
                    // dictionary.
                    await mConnections[CurrentAddress.CentralUnit].TdsInterface.TestIrCodeAsync(new E.BusAddress(){CentralUnitNumber = CurrentAddress.CentralUnit, BusNumber = CurrentAddress.Autobus, AddressNumber = CurrentAddress.AutobusAddress}, codePart.GetCodeBytes()).ConfigureAwait(false);
                }
            }
        }
        public async Task SetConnectionsInfo(IDictionary<byte, IApiGateway> connections)
        {
            this.mConnections = connections;
            // The rebuild runs after the store, so it uses the new dictionary.
            await FillCmbInterfaces();
        }

        async Task FillCmbInterfaces()
        {
            // Old subscriptions are disposed first, so a null dictionary leaves no listener
            // active.
            _subscriptions.Dispose();
            _subscriptions = new CompositeDisposable();
            if(this.mConnections == null)
            {
                return;
            }
            foreach(KeyValuePair<byte, IApiGateway> wrapper in this.mConnections)
            {
                // A null gateway makes the comparison false, so it is skipped. Only gateways whose
                // first Status value is RUNNING are subscribed.
                if((wrapper.Value)?.Status.First() == ApiGatewayStatus.RUNNING)
                {
                    var observable = await wrapper.Value.TdsInterface.ListenAsync();
                    // Only IrResponse messages whose interface address matches CurrentAddress on
                    // all three parts reach TdsPort_InterfaceMessageReport.
                    _subscriptions.Add(observable.OfType<E.IrResponse>().Where(x => CurrentAddress != null).Where(x => x.InterfaceAddress.BusNumber == CurrentAddress.Autobus && x.InterfaceAddress.AddressNumber == CurrentAddress.AutobusAddress && x.InterfaceAddress.CentralUnitNumber == CurrentAddress.CentralUnit).Subscribe(x => { TdsPort_InterfaceMessageReport(x); }, () => {           
                    }));
                    // Entries with an error are dropped, the rest are mapped to InterfaceInfo, and
                    // only those with TDS number 14065 are kept.
                    var projectInterfaceInfos = (await wrapper.Value.Project.GetProjectInterfaceInfosAsync(wrapper.Key, new List<byte>(){ 1, 2, 3, 4 }, E.InterfaceType.Ir).ConfigureAwait(false)).InterfaceInfoList.Where(x => x.Error == E.Error.NoError).Select(x => (new InterfaceInfo() {BusAdres = new BusAdres((byte)x.BusAddress.CentralUnitNumber, (byte)x.BusAddress.BusNumber, (byte)x.BusAddress.AddressNumber), TdsNumber = (short)x.TdsNumber})).Where(x => x.TdsNumber == 14065).ToList();
                    foreach(var interfaceInfo in projectInterfaceInfos)
                    {
                        // Raised once per matching interface. Because of ConfigureAwait(false),
                        // this may run on a thread-pool thread.
                        IrCookieStatusReceived?.Invoke(this, interfaceInfo.BusAdres);
                    }
                }
            }
        }
        /// <summary>
        /// Handles only the Progress and Recorded response cases and ignores the others. Any
        /// exception thrown here, including one from an event handler, is swallowed.
        /// </summary>
        private void TdsPort_InterfaceMessageReport(E.IrResponse data)
        {
            try
            {
                if(data.ResponseDataCase == E.IrResponse.ResponseDataOneofCase.Progress)
                {
                    RaiseProgressReceived(data.Progress.Count, data.Progress.Total);
                }
                if(data.ResponseDataCase == E.IrResponse.ResponseDataOneofCase.Recorded)
                {
                    // A recorded code raises CodeRecorded with its bytes. Otherwise the status is
                    // mapped and reported as a reply to IR_RECORD.
                    if(data.Recorded.RecordedCodeCase == E.IrCodeRecorded.RecordedCodeOneofCase.Code)
                    {
                        RaiseCodeRecordedEvent(data.Recorded.Code.ToByteArray());
                    }
                    else
                    {                            
                        RaiseInterfaceReplyReceived(InterfaceCommands.IR_RECORD, ToIRCommandResults(data.Recorded.Result));
                    }
                }
            }
            catch (Exception) { }
        }
        override internal async Task RecordCode(CarrierType carrierType)
        {
            // Only starts recording. The code or the failure status arrives later through the
            // listen subscription.
            await mConnections[CurrentAddress.CentralUnit].TdsInterface.RecordeCodeAsync(new E.BusAddress(){CentralUnitNumber = CurrentAddress.CentralUnit, BusNumber = CurrentAddress.Autobus, AddressNumber = CurrentAddress.AutobusAddress}).ConfigureAwait(false);
        }

        override internal void Close()
        {
            base.Close();
            _subscriptions.Dispose();
        }
        /// <summary>
        /// Maps each listed status to the matching result. Any status not listed becomes ERROR.
        /// </summary>
        public IRCommandResults ToIRCommandResults(E.IrCodeStatus status)
        {
            if(status == E.IrCodeStatus.Ready)
            {
                return IRCommandResults.READY;
            }
            if(status == E.IrCodeStatus.Ok)
            {
                return IRCommandResults.OK;
            }
            if(status == E.IrCodeStatus.NoCodeRecorded)
            {
                return IRCommandResults.NO_CODE_RECORDED;
            }
            if(status == E.IrCodeStatus.ComPortError)
            {
                return IRCommandResults.COM_PORT_ERROR;
            }
            if(status == E.IrCodeStatus.CommunicationProgress)
            {
                return IRCommandResults.COMMUNICATION_PROGRESS;
            }
            if(status == E.IrCodeStatus.CodeTooLong)
            {
                return IRCommandResults.CODE_TOO_LONG;
            }
            if(status == E.IrCodeStatus.NoTds14042Connected)
            {
                return IRCommandResults.NO_TDS14042_CONNECTED;
            }
            if(status == E.IrCodeStatus.Error)
            {
                return IRCommandResults.ERROR;
            }
            if(status == E.IrCodeStatus.NoCodeSelected)
            {
                return IRCommandResults.NO_CODE_SELECTED;
            }
            if(status == E.IrCodeStatus.ComTimeout)
            {
                return IRCommandResults.COM_TIMEOUT;
            }
            if(status == E.IrCodeStatus.ComException)
            {
                return IRCommandResults.COM_EXCEPTION;
            }
            if(status == E.IrCodeStatus.DescribedError)
            {
                return IRCommandResults.DESCRIBED_ERROR;
            }
            return IRCommandResults.ERROR;
        }
    }
}
