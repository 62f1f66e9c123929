/*
 * Contract for raw interface traffic with a central unit: send a message or an interface search to
 * a bus address, list interface infos, and observe incoming messages as byte arrays through
 * InterfaceMessageStream.
 */
using be.cyladex.nbtbase.doip;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Threading.Tasks;

namespace be.cyladex.communication.Interfaces
{
    public interface ITdsCentralUnitService : INotifyPropertyChanged
    {
        TdsCentalUnitState TdsCentalUnitState { get; set; }
        IObservable<byte[]> InterfaceMessageStream { get; }

        Task<bool> IsInterfaceConnected(BusAdres busAdres);

        Task SendMessageToInterface(BusAdres busAdres, byte[] message);

        Task SendInterfaceSearch(BusAdres busAdres);

        Task<IList<Messages.InterfaceInfoMessage>> GetInterfaceInfos();
    }
}
