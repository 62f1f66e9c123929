/*
 * Streams PortaLog entries. Both time bounds default to default(DateTime) when omitted.
 */
using be.cyladex.g3.proto.endpoints;
using System;
using System.Threading.Tasks;

namespace Cyladex.Doip.Connection.Core.Interfaces
{
  public interface IPorta
  {
    Task<IObservable<PortaLog>> ListenAsync(DateTime startTime = default, DateTime endTime = default);
  }
}
