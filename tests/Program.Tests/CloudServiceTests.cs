/*
 * Tests how CloudService.IsCentralUnitConnectedToCloud uses its credential manager and its
 * central-unit client, with a small fake for each. The Credentials fake hands out fixed device
 * credentials and records whether RemoveCredentials was called. The CentralUnits fake sends both
 * connection checks to a lambda that each test sets. The three cases cover a normal answer, a
 * missing stored device, and a rejected login.
 */
using System;
using System.ComponentModel;
using System.Net;
using System.Threading.Tasks;
using be.cyladex.cloud;
using be.cyladex.cloud.Interfaces;
using be.cyladex.cloud.Models;
using be.cyladex.nbtbase.Classes.Exceptions;
using Xunit;

namespace Program.Tests
{
    public class CloudServiceTests
    {
        /// <summary>
        /// Only Device, GetDeviceCredentials and RemoveCredentials carry behaviour; the other
        /// members return null or do nothing.
        /// </summary>
        private class Credentials : ICredentialManager
        {
            public DeviceInfo Device { get; set; }
            /// <summary>
            /// Set only by RemoveCredentials, so it shows whether the service dropped the stored
            /// credentials.
            /// </summary>
            public bool Removed;
            public event PropertyChangedEventHandler PropertyChanged { add { } remove { } }
            public Task Login(NetworkCredential userCredential) => Task.CompletedTask;
            public Task RestoreDevice(long deviceId, NetworkCredential userCredential) => Task.CompletedTask;
            public NetworkCredential GetCentralCredentials() => null;
            public NetworkCredential GetRemoteCentalCredentials(string serialNumber) => null;
            public NetworkCredential GetSshRelayServerCredentials() => null;
            public NetworkCredential GetDeviceCredentials() => new NetworkCredential("device-7", "secret");
            public void RemoveCredentials() { Removed = true; }
            public void Dispose() { }
        }

        private class CentralUnits : ICloudCentralUnitDataSourceClient
        {
            /// <summary>
            /// Stays null unless a test assigns it; the synchronous and asynchronous checks both
            /// invoke it.
            /// </summary>
            public Func<long, NetworkCredential, bool> Connected;
            public void DeleteCentralUnitTunnelInfo(long centralUnitId, NetworkCredential credentials) { }
            public Task DeleteCentralUnitTunnelInfoAsync(long centralUnitId, NetworkCredential credentials) => Task.CompletedTask;
            public CentralUnitInfo GetCentralUnitDetails(long centralUnitId, NetworkCredential credentials) => null;
            public Task<CentralUnitInfo> GetCentralUnitDetailsAsync(long centralUnitId, NetworkCredential credentials) => Task.FromResult<CentralUnitInfo>(null);
            public bool IsCentralUnitConnectedToCloud(long centralUnitid, NetworkCredential credentials) => Connected(centralUnitid, credentials);
            public Task<bool> IsCentralUnitConnectedToCloudAsync(long centralUnitid, NetworkCredential credentials) => Task.FromResult(Connected(centralUnitid, credentials));
        }

        /// <summary>
        /// Passes null for the other four dependencies, so only the credential manager and the
        /// central-unit client are supplied.
        /// </summary>
        private static CloudService Service(Credentials credentials, CentralUnits centralUnits) =>
            new CloudService(credentials, null, centralUnits, null, null, null);

        [Fact]
        public void AsksTheCloudWithTheDeviceCredentials()
        {
            // Returns true only for id 42 together with the user name from GetDeviceCredentials,
            // so a true result shows that both were passed through.
            var centralUnits = new CentralUnits { Connected = (id, c) => id == 42 && c.UserName == "device-7" };

            Assert.True(Service(new Credentials { Device = new DeviceInfo() }, centralUnits).IsCentralUnitConnectedToCloud(42));
        }

        [Fact]
        public void WithoutAStoredDeviceNothingIsAsked()
        {
            // Throws if it is ever consulted, so reaching the client would not produce the
            // expected exception type.
            var centralUnits = new CentralUnits { Connected = (id, c) => throw new InvalidOperationException("asked") };

            // With Device left null, the service must fail before it asks the cloud.
            Assert.Throws<NonValidCredentialsFoundException>(() => Service(new Credentials(), centralUnits).IsCentralUnitConnectedToCloud(42));
        }

        [Fact]
        public void ARejectionForBadCredentialsDropsThemAndStillFails()
        {
            var credentials = new Credentials { Device = new DeviceInfo() };
            // The message carries a 401 code and a bad-credentials text.
            var centralUnits = new CentralUnits { Connected = (id, c) => throw new WebException("401: Bad credentials") };

            // The original WebException still reaches the caller; Removed is checked only after
            // that.
            Assert.Throws<WebException>(() => Service(credentials, centralUnits).IsCentralUnitConnectedToCloud(42));
            Assert.True(credentials.Removed);
        }
    }
}
