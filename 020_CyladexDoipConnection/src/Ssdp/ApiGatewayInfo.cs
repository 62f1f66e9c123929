/*
 * Holds what is known about one discovered API gateway: its identity, ports, authorization path,
 * the address it answered from and the local address it was reached through. Equality and hashing
 * decide which entries count as the same gateway, as when SsdpService de-duplicates discovery
 * results.
 */
using System;
using System.Net;
using Cyladex.Doip.Connection.Core;

namespace Cyladex.Doip.Connection.Ssdp
{
    public sealed  class ApiGatewayInfo : IEquatable<ApiGatewayInfo>
    {
        private string _address = string.Empty;

        public string SerialNumber { get; set; }

        public string ProsoftCuName { get; set; }

        public string ProjectId { get; set; }

        public byte CentralUnitNumber { get; set; }

        public int OAuthPort { get; set; }

        public string AuthorizationPath { get; set; }

        public int GprcPort { get; set; }

        public string Address
        {
            get => _address;
            set
            {
                _address = value;
            }
        }

        public IPAddress LocalAddress { get; set; }

        public ApplicationProtocol ApplicationProtocol { get; set; }

        /// <summary>
        /// Compares serial number, CU name, project ID, OAuth port, authorization path, gRPC port,
        /// address and protocol. CentralUnitNumber and LocalAddress are left out, so one gateway
        /// reached through two local interfaces counts as equal. Strings compare by value, and two
        /// nulls match.
        /// </summary>
        public bool Equals(ApiGatewayInfo other)
        {
                var serialNumber = SerialNumber;
                var cuName = ProsoftCuName;
             
                var projectId = ProjectId;

                var oAuthPort = OAuthPort;
                var authorizationPath = AuthorizationPath;

                var grpcPort = GprcPort;
                var address = Address;
              
                var protocol = ApplicationProtocol;

                var otherSerialNumber = other.SerialNumber;
                var otherCuName = other.ProsoftCuName;
              
                var otherProjectId = other.ProjectId;

                var otherOAuthPort = other.OAuthPort;
                var otherAuthorizationPath = other.AuthorizationPath;

                var otherGrpcPort = other.GprcPort;
                var otherAddress = other.Address;
             
                var otherProtocol = other.ApplicationProtocol;
                return       serialNumber == otherSerialNumber
                             && cuName == otherCuName
                          && projectId == otherProjectId
                        && oAuthPort == otherOAuthPort
                             && authorizationPath == otherAuthorizationPath
                            && grpcPort == otherGrpcPort
                             && address == otherAddress
                             && protocol == otherProtocol;
        }

        /// <summary>
        /// Hashes only serial number and address, both of which Equals compares, so equal objects
        /// always hash alike; a null on either counts as 0.
        /// </summary>
        public override int GetHashCode() => (SerialNumber?.GetHashCode() ?? 0) ^ (Address?.GetHashCode() ?? 0);

        public override string ToString()
        {
            var address = $"{Address,-18}";
            if (address.Length > 18)
                address = address.Substring(0, 18);
            var serial = $"{SerialNumber,-18}";
            if (serial.Length > 15)
                serial = serial.Substring(0, 15);
            return $"IP:{address}\tSN:{serial}";
        }
    }
}
