/*
 * Async contract for sending one address byte and one command byte on the DALI bus, with or
 * without awaiting a response code and a reply byte.
 */
using System;
using System.Threading.Tasks;
using be.cyladex.communication.Interfaces;

namespace be.cyladex.dalitable.prototcol.Communication
{
    public interface IDaliCommunication : IDisposable
    {
        Task WriteDaliBusMessageAsync(byte adress, byte commado);

        Task<Tuple<DaliResponseCode, byte>> WriteDaliBusMessageWithResponseAsync(byte adress, byte commando);
    }
}
