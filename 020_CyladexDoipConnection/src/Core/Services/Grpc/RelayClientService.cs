/*
 * Sends relay on, off and toggle commands over gRPC. Each method accepts only an address whose
 * component type is Relay, attaches metadata built by passing the token supplier to
 * AddAuthorization, and sends the bare address as the request message. An RpcException with
 * PermissionDenied becomes an AuthorizationException built from the status detail and the isguest
 * and username trailers; any other RpcException is rethrown as an Exception wrapping it.
 */
using System;
using System.Threading;
using System.Threading.Tasks;
using be.cyladex.g3.proto.endpoints;
using Grpc.Core;
using Cyladex.Doip.Connection.Core.Exceptions;
using Cyladex.Doip.Connection.Core.Interfaces;
using Cyladex.Doip.Connection.Extensions;

namespace Cyladex.Doip.Connection.Core.Services.Grpc {
	internal sealed class RelayClientService : ServiceBase, IRelay  {
		private readonly RelayService.RelayServiceClient _relayClient;

		public RelayClientService (Func<ChannelBase> channel, Func<CancellationToken, Task<Tuple<string, string>>> tokenSupplier, Func<RetryPolicy> retryPolicy) : base(tokenSupplier, retryPolicy) {
			// The channel factory is called once here and the resulting stub serves every relay
			// command on this instance.
			_relayClient = new RelayService.RelayServiceClient (channel ());
		}

		public async Task OnAsync (DeviceAddress relayAddress) {
			if (relayAddress == null) throw new ArgumentNullException (nameof (relayAddress));
			// Only the single Relay type passes; no group type is accepted, unlike the dimmer and
			// motor checks.
			if (relayAddress.ComponentType != (int)ComponentType.Relay)
				throw new InvalidDeviceAddressException (relayAddress, "Invalid device component type. Type needs to be " + ComponentType.Relay.ToString ());

			// Metadata is rebuilt for each call, so each command goes through AddAuthorization
			// with the token supplier.
			var metaData = await MetaDataEx.CreateMetaData ().AddAuthorization (_tokenSupplier).ConfigureAwait (false);
			try {
				await _relayClient.SetOnAsync (relayAddress, metaData).ConfigureAwait (false);
			} catch(RpcException rex) {
				// The targeted relay address is stored in the AuthorizationException so callers
				// can tell which command was refused.
				if(rex.Status.StatusCode == StatusCode.PermissionDenied)
					throw new AuthorizationException(rex.Status.Detail, bool.Parse(rex.Trailers.GetValue("isguest")), rex.Trailers.GetValue("username"), relayAddress);
				throw new Exception(rex.Message, rex);
			}
		}

		public async Task OffAsync (DeviceAddress relayAddress) {
			if (relayAddress == null) throw new ArgumentNullException (nameof (relayAddress));
			if (relayAddress.ComponentType != (int)ComponentType.Relay)
				throw new InvalidDeviceAddressException (relayAddress, "Invalid device component type. Type needs to be " + ComponentType.Relay.ToString ());

			var metaData = await MetaDataEx.CreateMetaData ().AddAuthorization (_tokenSupplier).ConfigureAwait (false);
			try {
				await _relayClient.SetOffAsync (relayAddress, metaData).ConfigureAwait (false);
			} catch(RpcException rex) {
				if(rex.Status.StatusCode == StatusCode.PermissionDenied)
					throw new AuthorizationException(rex.Status.Detail, bool.Parse(rex.Trailers.GetValue("isguest")), rex.Trailers.GetValue("username"), relayAddress);
				throw new Exception(rex.Message, rex);
			}
		}

		public async Task ToggleAsync (DeviceAddress relayAddress) {
			if (relayAddress == null) throw new ArgumentNullException (nameof (relayAddress));
			if (relayAddress.ComponentType != (int)ComponentType.Relay)
				throw new InvalidDeviceAddressException (relayAddress, "Invalid device component type. Type needs to be " + ComponentType.Relay.ToString ());

			var metaData = await MetaDataEx.CreateMetaData ().AddAuthorization (_tokenSupplier).ConfigureAwait (false);
			try {
				// Toggle carries no desired state; the request is just the address.
				await _relayClient.ToggleAsync (relayAddress, metaData).ConfigureAwait (false);
			} catch(RpcException rex) {
				if(rex.Status.StatusCode == StatusCode.PermissionDenied)
					throw new AuthorizationException(rex.Status.Detail, bool.Parse(rex.Trailers.GetValue("isguest")), rex.Trailers.GetValue("username"), relayAddress);
				throw new Exception(rex.Message, rex);
			}
		}
	}
}
