/*
 * Adds session start and stop calls and an async query returning a list of InterfaceInfo to the
 * DALI bus message contract. Implementers are also disposable.
 */
using System;
using System.Collections.Generic;
using System.Threading.Tasks;
using be.cyladex.communication.Interfaces;
using be.cyladex.nbtbase.classes;

namespace be.cyladex.dalitable.prototcol.Communication
{
    public interface IDaliAutobusCommunication : IDaliCommunication, IDisposable
    {
        Task StartSessionAsync();

        Task StopSessionAsync();

        Task<IList<InterfaceInfo>> GetInterfaceInfosAsync();
    }
}
