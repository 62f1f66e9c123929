/*
 * An ICentralUnitService whose SSH, SCP and environment-type sources are settable factory
 * delegates, so callers can replace them.
 */
using Renci.SshNet;
using System;

namespace be.cyladex.communication.Interfaces
{
    public interface IcentralUnitSshService : ICentralUnitService
    {
        Func<EnvironmentType> EnvironmentTypeProvider { get; set; }

        Func<SshClient> SshClientProvider { get; set; }

        Func<ScpClient> ScpClientProvider { get; set; }
    }
}
