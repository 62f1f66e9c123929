/*
 * Sends motor commands over gRPC in the same flow as the dimmer service: check that the address is
 * non-null and of Motor or MotorGroup type, pass the token supplier to AddAuthorization to build
 * per-call metadata, await one call on the generated motor client, and map RpcException to
 * AuthorizationException on PermissionDenied or to a wrapping Exception otherwise. GoToAsync has
 * two overloads that fill different fields of the same GoToRequest, one with a percentage position
 * and one with a direction. Stop, auto-function toggle and calibration send only the address as
 * their request message.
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
	/// Implements IMotor; the base class supplies _tokenSupplier, which every method uses for
	/// authorization metadata.
	/// </summary>
	internal sealed class MotorClientService : ServiceBase, IMotor  {
		/// <summary>
		/// Created once from the channel factory and shared by all motor calls on this instance.
		/// </summary>
		private readonly MotorService.MotorServiceClient _motorClient;

		/// <summary>
		/// The channel factory is invoked only here; the token supplier and retry policy are handed
		/// to ServiceBase.
		/// </summary>
		public MotorClientService (Func<ChannelBase> channel, Func<CancellationToken, Task<Tuple<string, string>>> tokenSupplier, Func<RetryPolicy> retryPolicy) : base(tokenSupplier, retryPolicy) {
			_motorClient = new MotorService.MotorServiceClient (channel ());
		}

		/// <summary>
		/// Absolute move in percent; only Position is set on the GoToRequest, and Direction is left
		/// unset.
		/// </summary>
		public async Task GoToAsync (DeviceAddress motorAddress, int position) {
			if (motorAddress == null) throw new ArgumentNullException (nameof (motorAddress));
			if (motorAddress.ComponentType != (int)ComponentType.Motor &&
				motorAddress.ComponentType != (int)ComponentType.MotorGroup)
				throw new InvalidDeviceAddressException (motorAddress, "Invalid device component type. Type needs to be " + ComponentType.Motor.ToString () + " or " + ComponentType.MotorGroup.ToString ());
			// Runs after the type check, so a wrong component type is reported before a bad
			// position; the exception names the parameter and includes the rejected value, e.g.
			// 120.
			if (position < 0 || position > 100) throw new ArgumentOutOfRangeException (nameof (position), position, "Motor position can only be between 0% and 100%");

			var metaData = await MetaDataEx.CreateMetaData ().AddAuthorization (_tokenSupplier).ConfigureAwait (false);
			try {
				// Same RPC that the direction overload uses; the two overloads differ only in
				// which GoToRequest field they fill.
				await _motorClient.GoToAsync (
					new GoToRequest {
						Address = motorAddress,
						Position = position
					},
					metaData).ConfigureAwait (false);
			} catch(RpcException rex) {
				// PermissionDenied is turned into an AuthorizationException that records the motor
				// address along with the isguest and username trailers.
				if(rex.Status.StatusCode == StatusCode.PermissionDenied)
					throw new AuthorizationException(rex.Status.Detail, bool.Parse(rex.Trailers.GetValue("isguest")), rex.Trailers.GetValue("username"), motorAddress);
				// Any other RPC status surfaces as a base Exception with the RpcException kept as
				// InnerException.
				throw new Exception(rex.Message, rex);
			}
		}

		/// <summary>
		/// Sets Direction instead of Position on the same GoToRequest; there is no range check
		/// because the direction is an enum.
		/// </summary>
		public async Task GoToAsync (DeviceAddress motorAddress, MotorDirection direction) {
			if (motorAddress == null) throw new ArgumentNullException (nameof (motorAddress));
			if (motorAddress.ComponentType != (int)ComponentType.Motor &&
				motorAddress.ComponentType != (int)ComponentType.MotorGroup)
				throw new InvalidDeviceAddressException (motorAddress, "Invalid device component type. Type needs to be " + ComponentType.Motor.ToString ());

			var metaData = await MetaDataEx.CreateMetaData ().AddAuthorization (_tokenSupplier).ConfigureAwait (false);
			try {
				// Position is left unset here, so only the direction travels with the address.
				await _motorClient.GoToAsync (
					new GoToRequest {
						Address = motorAddress,
						Direction = direction
					},
					metaData).ConfigureAwait (false);
			} catch(RpcException rex) {
				if(rex.Status.StatusCode == StatusCode.PermissionDenied)
					throw new AuthorizationException(rex.Status.Detail, bool.Parse(rex.Trailers.GetValue("isguest")), rex.Trailers.GetValue("username"), motorAddress);
				throw new Exception(rex.Message, rex);
			}
		}

		/// <summary>
		/// The behaviour is forwarded unchanged as ToggleBehaviour, with no local check on its
		/// value.
		/// </summary>
		public async Task ToggleAsync (DeviceAddress motorAddress, ToggleRequest.Types.ToggleBehaviour behaviour) {
			if (motorAddress == null) throw new ArgumentNullException (nameof (motorAddress));
			if (motorAddress.ComponentType != (int)ComponentType.Motor &&
				motorAddress.ComponentType != (int)ComponentType.MotorGroup)
				throw new InvalidDeviceAddressException (motorAddress, "Invalid device component type. Type needs to be " + ComponentType.Motor.ToString () + " or " + ComponentType.MotorGroup.ToString ());

			var metaData = await MetaDataEx.CreateMetaData ().AddAuthorization (_tokenSupplier).ConfigureAwait (false);
			try {
				await _motorClient.ToggleAsync (
					new ToggleRequest {
						Address = motorAddress,
						ToggleBehaviour = behaviour
					},
					metaData).ConfigureAwait (false);
			} catch(RpcException rex) {
				if(rex.Status.StatusCode == StatusCode.PermissionDenied)
					throw new AuthorizationException(rex.Status.Detail, bool.Parse(rex.Trailers.GetValue("isguest")), rex.Trailers.GetValue("username"), motorAddress);
				throw new Exception(rex.Message, rex);
			}

		}

		/// <summary>
		/// Sends the address itself as the request message.
		/// </summary>
		public async Task StopAsync (DeviceAddress motorAddress) {
			if (motorAddress == null) throw new ArgumentNullException (nameof (motorAddress));
			if (motorAddress.ComponentType != (int)ComponentType.Motor &&
				motorAddress.ComponentType != (int)ComponentType.MotorGroup)
				throw new InvalidDeviceAddressException (motorAddress, "Invalid device component type. Type needs to be " + ComponentType.Motor.ToString () + " or " + ComponentType.MotorGroup.ToString ());

			var metaData = await MetaDataEx.CreateMetaData ().AddAuthorization (_tokenSupplier).ConfigureAwait (false);
			try {
				await _motorClient.StopAsync(motorAddress, metaData).ConfigureAwait (false);
			} catch(RpcException rex) {
				if(rex.Status.StatusCode == StatusCode.PermissionDenied)
					throw new AuthorizationException(rex.Status.Detail, bool.Parse(rex.Trailers.GetValue("isguest")), rex.Trailers.GetValue("username"), motorAddress);
				throw new Exception(rex.Message, rex);
			}
		}

		/// <summary>
		/// The enable flag is written to the request's EnableProtection field.
		/// </summary>
		public async Task SetAutoFunctionAsync (DeviceAddress motorAddress, bool enable) {
			if (motorAddress == null) throw new ArgumentNullException (nameof (motorAddress));
			if (motorAddress.ComponentType != (int)ComponentType.Motor &&
				motorAddress.ComponentType != (int)ComponentType.MotorGroup)
				throw new InvalidDeviceAddressException (motorAddress, "Invalid device component type. Type needs to be " + ComponentType.Motor.ToString () + " or " + ComponentType.MotorGroup.ToString ());

			var metaData = await MetaDataEx.CreateMetaData ().AddAuthorization (_tokenSupplier).ConfigureAwait (false);
			try {
				await _motorClient.SetAutoFunctionAsync (
					new SetAutoFunctionRequest() {
						Address = motorAddress,
						EnableProtection = enable
					},
					metaData).ConfigureAwait (false);
			} catch(RpcException rex) {
				if(rex.Status.StatusCode == StatusCode.PermissionDenied)
					throw new AuthorizationException(rex.Status.Detail, bool.Parse(rex.Trailers.GetValue("isguest")), rex.Trailers.GetValue("username"), motorAddress);
				throw new Exception(rex.Message, rex);
			}
		}

		/// <summary>
		/// Unlike SetAutoFunctionAsync, no desired state is sent; the request is only the address.
		/// </summary>
		public async Task ToggleAutoFunctionAsync (DeviceAddress motorAddress) {
			if (motorAddress == null) throw new ArgumentNullException (nameof (motorAddress));
			if (motorAddress.ComponentType != (int)ComponentType.Motor &&
				motorAddress.ComponentType != (int)ComponentType.MotorGroup)
				throw new InvalidDeviceAddressException (motorAddress, "Invalid device component type. Type needs to be " + ComponentType.Motor.ToString () + " or " + ComponentType.MotorGroup.ToString ());

			var metaData = await MetaDataEx.CreateMetaData ().AddAuthorization (_tokenSupplier).ConfigureAwait (false);
			try {
				await _motorClient.ToggleAutoFunctionAsync (motorAddress, metaData).ConfigureAwait (false);
			} catch(RpcException rex) {
				if(rex.Status.StatusCode == StatusCode.PermissionDenied)
					throw new AuthorizationException(rex.Status.Detail, bool.Parse(rex.Trailers.GetValue("isguest")), rex.Trailers.GetValue("username"), motorAddress);
				throw new Exception(rex.Message, rex);
			}
		}

		/// <summary>
		/// Calibration takes just the address as its request; the task completes when the RPC
		/// returns.
		/// </summary>
		public async Task CalibrateAsync (DeviceAddress motorAddress) {
			if (motorAddress == null) throw new ArgumentNullException (nameof (motorAddress));
			if (motorAddress.ComponentType != (int)ComponentType.Motor &&
				motorAddress.ComponentType != (int)ComponentType.MotorGroup)
				throw new InvalidDeviceAddressException (motorAddress, "Invalid device component type. Type needs to be " + ComponentType.Motor.ToString () + " or " + ComponentType.MotorGroup.ToString ());

			var metaData = await MetaDataEx.CreateMetaData ().AddAuthorization (_tokenSupplier).ConfigureAwait (false);
			try {
				await _motorClient.CalibrateAsync (motorAddress, metaData).ConfigureAwait (false);
			} catch(RpcException rex) {
				if(rex.Status.StatusCode == StatusCode.PermissionDenied)
					throw new AuthorizationException(rex.Status.Detail, bool.Parse(rex.Trailers.GetValue("isguest")), rex.Trailers.GetValue("username"), motorAddress);
				throw new Exception(rex.Message, rex);
			}
		}

	}
}
