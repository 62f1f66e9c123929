/*
 * Sends dimmer commands over gRPC. Each public method first checks that the address is non-null
 * and targets a Dimmer or DimmerGroup component, then builds call metadata by passing the token
 * supplier to AddAuthorization, then awaits exactly one call on the generated dimmer client. The
 * client is created once in the constructor and reused by every call. All methods translate
 * RpcException the same way: PermissionDenied becomes an AuthorizationException built from the
 * status detail and the isguest and username trailers, and any other status is rethrown as a plain
 * Exception wrapping the original. Argument checks run before any metadata is built.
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
	/// <summary>
	/// Implements IDimmer on top of ServiceBase, whose _tokenSupplier field feeds the authorization
	/// metadata of every call.
	/// </summary>
	internal sealed class DimmerClientService : ServiceBase, IDimmer  {
		/// <summary>
		/// Generated stub built once from the channel; every method sends through it, so all calls
		/// share the channel that the factory returned at construction.
		/// </summary>
		private readonly DimmerService.DimmerServiceClient _dimmerClient;

		/// <summary>
		/// Invokes the channel factory only here, once per instance, so the stub is bound to that
		/// channel for the instance's lifetime; the token supplier and retry policy go to the base
		/// class.
		/// </summary>
		public DimmerClientService (Func<ChannelBase> channel, Func<CancellationToken, Task<Tuple<string, string>>> tokenSupplier, Func<RetryPolicy> retryPolicy) : base (tokenSupplier, retryPolicy) {
			_dimmerClient = new DimmerService.DimmerServiceClient (channel ());
		}

		/// <summary>
		/// Sets an absolute level in percent; the fade speed defaults to Fade1, while on, off and
		/// toggle default to Fade4.
		/// </summary>
		public async Task SetLevelAsync (DeviceAddress dimmerAddress, int level, FadeSpeed fade = FadeSpeed.Fade1) {
			if (dimmerAddress == null) throw new ArgumentNullException (nameof (dimmerAddress));
			// ComponentType on the address is an int, so the enum values are cast before
			// comparing; a relay or motor address fails here before any token work starts.
			if (dimmerAddress.ComponentType != (int)ComponentType.Dimmer &&
				dimmerAddress.ComponentType != (int)ComponentType.DimmerGroup)
				throw new InvalidDeviceAddressException (dimmerAddress, "Invalid device component type. Type needs to be " + ComponentType.Dimmer.ToString () + " or " + ComponentType.DimmerGroup.ToString ());
			// Inclusive range: 0 and 100 are accepted, while -1 or 101 throw before the request is
			// built.
			if (level < 0 || level > 100)
				throw new ArgumentOutOfRangeException ("Dimmer level can only be between 0% and 100%");

			// Metadata is built per call rather than cached on the instance; ConfigureAwait(false)
			// keeps the continuation off the caller's synchronization context.
			var metaData = await MetaDataEx.CreateMetaData ().AddAuthorization (_tokenSupplier).ConfigureAwait (false);
			try {
				// Address, level and speed travel together in one DimmerSetRequest; the level is
				// sent as the percentage given.
				await _dimmerClient.SetLevelAsync (
					new DimmerSetRequest {
						Address = dimmerAddress,
							Level = level,
							Speed = fade
					},
					metaData).ConfigureAwait(false);
			} catch(RpcException rex) {
				// The AuthorizationException carries the server's detail text, the guest flag
				// parsed with bool.Parse from the isguest trailer, the username trailer and the
				// address that was targeted.
				if(rex.Status.StatusCode == StatusCode.PermissionDenied)
					throw new AuthorizationException(rex.Status.Detail, bool.Parse(rex.Trailers.GetValue("isguest")), rex.Trailers.GetValue("username"), dimmerAddress);
				// Every other status is rewrapped in a base Exception with the RpcException as
				// InnerException, so callers must look there for the status code.
				throw new Exception(rex.Message, rex);
			}
		}

		/// <summary>
		/// Switches the dimmer off with a default fade of Fade4; no level is sent in
		/// DimmerOffRequest.
		/// </summary>
		public async Task OffAsync (DeviceAddress dimmerAddress, FadeSpeed fade = FadeSpeed.Fade4) {
			if (dimmerAddress == null) throw new ArgumentNullException (nameof (dimmerAddress));
			if (dimmerAddress.ComponentType != (int)ComponentType.Dimmer &&
				dimmerAddress.ComponentType != (int)ComponentType.DimmerGroup)
				throw new InvalidDeviceAddressException (dimmerAddress, "Invalid device component type. Type needs to be " + ComponentType.Dimmer.ToString () + " or " + ComponentType.DimmerGroup.ToString ());

			var metaData = await MetaDataEx.CreateMetaData ().AddAuthorization (_tokenSupplier).ConfigureAwait (false);
			try {
				await _dimmerClient.SetOffAsync (
					new DimmerOffRequest {
						Address = dimmerAddress,
							Speed = fade
					},
					metaData).ConfigureAwait(false);
			} catch(RpcException rex) {
				if(rex.Status.StatusCode == StatusCode.PermissionDenied)
					throw new AuthorizationException(rex.Status.Detail, bool.Parse(rex.Trailers.GetValue("isguest")), rex.Trailers.GetValue("username"), dimmerAddress);
				throw new Exception(rex.Message, rex);
			}
		}

		/// <summary>
		/// onMode defaults to FadeToLastBrightness; this enum is nested in DimOnRequest and is a
		/// different type from the one ToggleAsync takes.
		/// </summary>
		public async Task OnAsync (DeviceAddress dimmerAddress, DimOnRequest.Types.OnMode onMode = DimOnRequest.Types.OnMode.FadeToLastBrightness, FadeSpeed fade = FadeSpeed.Fade4) {
			if (dimmerAddress == null) throw new ArgumentNullException (nameof (dimmerAddress));
			if (dimmerAddress.ComponentType != (int)ComponentType.Dimmer &&
				dimmerAddress.ComponentType != (int)ComponentType.DimmerGroup)
				throw new InvalidDeviceAddressException (dimmerAddress, "Invalid device component type. Type needs to be " + ComponentType.Dimmer.ToString () + " or " + ComponentType.DimmerGroup.ToString ());

			var metaData = await MetaDataEx.CreateMetaData ().AddAuthorization (_tokenSupplier).ConfigureAwait (false);
			try {
				await _dimmerClient.SetOnAsync (
					new DimOnRequest {
						Address = dimmerAddress,
							OnMode = onMode,
							Speed = fade
							},
						metaData).ConfigureAwait (false);
			} catch(RpcException rex) {
				if(rex.Status.StatusCode == StatusCode.PermissionDenied)
					throw new AuthorizationException(rex.Status.Detail, bool.Parse(rex.Trailers.GetValue("isguest")), rex.Trailers.GetValue("username"), dimmerAddress);
				throw new Exception(rex.Message, rex);
			}
		}

		/// <summary>
		/// Sends the same fields as OnAsync, but onMode is DimToggleRequest's own nested enum, so a
		/// value from DimOnRequest cannot be passed here.
		/// </summary>
		public async Task ToggleAsync (DeviceAddress dimmerAddress, DimToggleRequest.Types.OnMode onMode = DimToggleRequest.Types.OnMode.FadeToLastBrightness, FadeSpeed fade = FadeSpeed.Fade4) {
			if (dimmerAddress == null) throw new ArgumentNullException (nameof (dimmerAddress));
			if (dimmerAddress.ComponentType != (int)ComponentType.Dimmer &&
				dimmerAddress.ComponentType != (int)ComponentType.DimmerGroup)
				throw new InvalidDeviceAddressException (dimmerAddress, "Invalid device component type. Type needs to be " + ComponentType.Dimmer.ToString () + " or " + ComponentType.DimmerGroup.ToString ());

			var metaData = await MetaDataEx.CreateMetaData ().AddAuthorization (_tokenSupplier).ConfigureAwait (false);
			try {
				await _dimmerClient.ToggleAsync (
					new DimToggleRequest {
						Address = dimmerAddress,
						OnMode = onMode,
						Speed = fade
						},
					metaData).ConfigureAwait (false);
			} catch(RpcException rex) {
				if(rex.Status.StatusCode == StatusCode.PermissionDenied)
					throw new AuthorizationException(rex.Status.Detail, bool.Parse(rex.Trailers.GetValue("isguest")), rex.Trailers.GetValue("username"), dimmerAddress);
				throw new Exception(rex.Message, rex);
			}
		}

		/// <summary>
		/// Only the address and direction go into the request; no level or speed is sent.
		/// </summary>
		public async Task StartContinuousBrightnessAsync (DeviceAddress dimmerAddress, LevelDirection direction) {
			if (dimmerAddress == null) throw new ArgumentNullException (nameof (dimmerAddress));
			if (dimmerAddress.ComponentType != (int)ComponentType.Dimmer &&
				dimmerAddress.ComponentType != (int)ComponentType.DimmerGroup)
				throw new InvalidDeviceAddressException (dimmerAddress, "Invalid device component type. Type needs to be " + ComponentType.Dimmer.ToString () + " or " + ComponentType.DimmerGroup.ToString ());

			var metaData = await MetaDataEx.CreateMetaData ().AddAuthorization (_tokenSupplier).ConfigureAwait (false);
			try {
				await _dimmerClient.StartContinuousBrightnessAsync (
					new ContinuesDimmingRequest {
						Address = dimmerAddress,
						Direction = direction
					},
					metaData).ConfigureAwait (false);
			} catch(RpcException rex) {
				if(rex.Status.StatusCode == StatusCode.PermissionDenied)
					throw new AuthorizationException(rex.Status.Detail, bool.Parse(rex.Trailers.GetValue("isguest")), rex.Trailers.GetValue("username"), dimmerAddress);
				throw new Exception(rex.Message, rex);
			}
		}

		/// <summary>
		/// The bare DeviceAddress is the request message, with no wrapper type, so nothing but the
		/// address reaches the server.
		/// </summary>
		public async Task StopContinuousBrightnessAsync (DeviceAddress dimmerAddress) {
			if (dimmerAddress == null) throw new ArgumentNullException (nameof (dimmerAddress));
			if (dimmerAddress.ComponentType != (int)ComponentType.Dimmer &&
				dimmerAddress.ComponentType != (int)ComponentType.DimmerGroup)
				throw new InvalidDeviceAddressException (dimmerAddress, "Invalid device component type. Type needs to be " + ComponentType.Dimmer.ToString () + " or " + ComponentType.DimmerGroup.ToString ());

			var metaData = await MetaDataEx.CreateMetaData ().AddAuthorization (_tokenSupplier).ConfigureAwait (false);
			try {
				await _dimmerClient.StopContinuousBrightnessAsync (dimmerAddress, metaData).ConfigureAwait (false);
			} catch(RpcException rex) {
				if(rex.Status.StatusCode == StatusCode.PermissionDenied)
					throw new AuthorizationException(rex.Status.Detail, bool.Parse(rex.Trailers.GetValue("isguest")), rex.Trailers.GetValue("username"), dimmerAddress);
				throw new Exception(rex.Message, rex);
			}
		}

	}
}
