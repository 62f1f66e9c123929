/*
 * Contract for Dali buses behind a central unit: check an interface at a bus address, open and
 * close a session, and send a command byte to a Dali address, optionally awaiting a response code
 * and an answer byte. Status tracks availability with change notifications.
 */
using be.cyladex.nbtbase.classes;
using System.Collections.Generic;
using System.ComponentModel;
using System.Threading.Tasks;

namespace be.cyladex.communication.Interfaces
{
    public interface IDaliCommunicationService : INotifyPropertyChanged
    {
        Status Status { get; set; }

        Task<bool> IsInterfaceConnected(nbtbase.doip.BusAdres busAdres);

        Task StartSessionAsync(nbtbase.doip.BusAdres busAdres);

        Task StopSessionAsync(nbtbase.doip.BusAdres busAdres);

        Task SendDaliMessageAsync(nbtbase.doip.BusAdres busAdres, byte daliAddress, byte daliCommand);

        Task<System.Tuple<DaliResponseCode, byte>> SendDaliMessageWithResponseAsync(nbtbase.doip.BusAdres busAdres, byte daliAddress, byte daliCommand);

        Task<IList<InterfaceInfo>> GetInterfaceInfosAsync();
    }
}
