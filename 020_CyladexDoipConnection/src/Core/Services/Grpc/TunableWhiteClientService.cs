/*
 * Wraps the generated TunableWhiteService gRPC client behind the ITunableWhite operations:
 * switching on and off, toggling, colour temperature, brightness and continuous dimming for
 * tunable white devices or groups. Every public method takes the same path. It rejects a null
 * target and any target whose component type is neither TunableWhite nor TunableWhiteGroup. It
 * then builds call metadata that carries authorization from the token supplier held by the base
 * class, sends one request, and translates any RpcException. PermissionDenied becomes an
 * AuthorizationException built from the status detail and the "isguest" and "username" trailers.
 * Any other RPC status is rethrown as a plain Exception wrapping the RpcException. The client
 * created in the constructor is shared by every call, and no call order is required.
 */
using System;
using System.Threading;
using System.Threading.Tasks;
using Grpc.Core;
using static be.cyladex.g3.proto.endpoints.TunableWhiteService;
using be.cyladex.g3.proto.endpoints;
using Cyladex.Doip.Connection.Core.Interfaces;
using Cyladex.Doip.Connection.Core.Exceptions;
using Cyladex.Doip.Connection.Extensions;

namespace Cyladex.Doip.Connection.Core.Services.Grpc
{
    /// <summary>
    /// The only field declared here is the generated client. Each method validates, authorizes and
    /// sends exactly one unary call, so one instance serves any number of device addresses.
    /// </summary>
    internal class TunableWhiteClientService : ServiceBase, ITunableWhite
    {
        /// <summary>
        /// Generated gRPC stub, bound once to the channel obtained in the constructor; every
        /// operation below goes through it, so all calls share that channel.
        /// </summary>
        readonly TunableWhiteServiceClient _tunableWhiteClient;

        /// <summary>
        /// The channel factory is invoked immediately and only once. The token supplier and retry
        /// policy factories are handed to ServiceBase unchanged, and the methods below read the
        /// token supplier back as _tokenSupplier when they build metadata.
        /// </summary>
        public TunableWhiteClientService(Func<ChannelBase> channel, Func<CancellationToken, Task<Tuple<string, string>>> tokenSupplier, Func<RetryPolicy> retryPolicy) 
            : base(tokenSupplier, retryPolicy)
        {
            // Because channel() is called here, any failure to create the channel surfaces from
            // the constructor rather than from the first call.
            _tunableWhiteClient = new TunableWhiteServiceClient(channel());
        }

        /// <summary>
        /// Switches the target off with the given fade, defaulting to Fade2; SetColorAsync,
        /// TuneWhiteAsync and SetBrightnessAsync default instead to default(FadeSpeed), the enum's
        /// zero value.
        /// </summary>
        public async Task OffAsync(DeviceAddress tunableWhiteAddress, FadeSpeed fade = FadeSpeed.Fade2)
        {
            // Checked before anything else, so a missing address never reaches the metadata or
            // network step; the same guard opens every public method.
            if (tunableWhiteAddress is null)
            {
                throw new ArgumentNullException(nameof(tunableWhiteAddress));
            }

            // ComponentType is held as an int on the address, so the enum members are cast for the
            // comparison. Example: an address whose ComponentType equals
            // (int)ComponentType.TunableWhiteGroup passes, while a HumanCentricLight address is
            // rejected here with InvalidDeviceAddressException before any token is fetched.
            if (tunableWhiteAddress.ComponentType != (int) ComponentType.TunableWhite
                && tunableWhiteAddress.ComponentType != (int) ComponentType.TunableWhiteGroup)
            {
                throw new InvalidDeviceAddressException(tunableWhiteAddress,
                    $"Invalid device component type. Type needs to be {ComponentType.TunableWhite} or {ComponentType.TunableWhiteGroup}");
            }

            // Metadata is built outside the try block, so any exception raised while obtaining the
            // token goes to the caller untranslated; only errors from the RPC itself reach the
            // catch below.
            var metaData = await MetaDataEx.CreateMetaData().AddAuthorization(_tokenSupplier).ConfigureAwait(false);

            try
            {
                var tunableWhiteOffRequest = new TunableWhiteOffRequest
                {
                    Address = tunableWhiteAddress,
                    Speed = fade
                };

                // The awaited unary call finishes when the server replies, and its response is
                // discarded, so the method signals success only by not throwing.
                await _tunableWhiteClient.SetOffAsync(tunableWhiteOffRequest, metaData).ConfigureAwait(false);
            }
            catch (RpcException rpcException)
            {
                // Permission failures get their own branch because the code reads the guest flag
                // and user name from the trailers and hands them to the AuthorizationException for
                // callers to inspect.
                if (rpcException.Status.StatusCode == StatusCode.PermissionDenied)
                {
                    // bool.Parse requires the "isguest" trailer to hold "true" or "false"
                    // (case-insensitive, surrounding whitespace allowed). The target address is
                    // passed along so the caller can tell which device the denial concerns.
                    throw new AuthorizationException(rpcException.Status.Detail, bool.Parse(rpcException.Trailers.GetValue("isguest")), rpcException.Trailers.GetValue("username"), tunableWhiteAddress);
                }
                else
                {
                    // Every other status code is rethrown as a plain Exception carrying the RPC
                    // message, with the RpcException kept as InnerException so callers can still
                    // read its Status.
                    throw new Exception(rpcException.Message, rpcException);
                }
            }
        }

        /// <summary>
        /// Turns the target on without an explicit colour or human-centric source. OnMode and fade
        /// are forwarded as given, defaulting to OnMode.Default and Fade2, with the same validation
        /// and error translation as OffAsync.
        /// </summary>
        public async Task OnAsync(DeviceAddress tunableWhiteAddress, TunableWhiteOnRequest.Types.OnMode onMode = TunableWhiteOnRequest.Types.OnMode.Default, FadeSpeed fade = FadeSpeed.Fade2)
        {
            if (tunableWhiteAddress is null)
            {
                throw new ArgumentNullException(nameof(tunableWhiteAddress));
            }

            if (tunableWhiteAddress.ComponentType != (int)ComponentType.TunableWhite
                && tunableWhiteAddress.ComponentType != (int)ComponentType.TunableWhiteGroup)
            {
                throw new InvalidDeviceAddressException(tunableWhiteAddress,
                    $"Invalid device component type. Type needs to be {ComponentType.TunableWhite} or {ComponentType.TunableWhiteGroup}");
            }

            var metaData = await MetaDataEx.CreateMetaData().AddAuthorization(_tokenSupplier).ConfigureAwait(false);

            try
            {
                // Only Address, OnMode and Speed are set, so ColorInKelvin and HumanCentricLight
                // stay at their message defaults; this request differs from the other two OnAsync
                // overloads only by what it leaves out.
                var tunableWhiteOnRequest = new TunableWhiteOnRequest
                {
                    Address = tunableWhiteAddress,
                    OnMode = onMode,
                    Speed = fade
                };

                // All three OnAsync overloads use this same RPC; they differ only in which
                // optional fields of the request are filled.
                await _tunableWhiteClient.SetOnAsync(tunableWhiteOnRequest, metaData).ConfigureAwait(false);
            }
            catch (RpcException rpcException)
            {
                if (rpcException.Status.StatusCode == StatusCode.PermissionDenied)
                {
                    throw new AuthorizationException(rpcException.Status.Detail, bool.Parse(rpcException.Trailers.GetValue("isguest")), rpcException.Trailers.GetValue("username"), tunableWhiteAddress);
                }
                else
                {
                    throw new Exception(rpcException.Message, rpcException);
                }
            }
        }

        /// <summary>
        /// Overload that also sends a colour temperature. The value goes into ColorInKelvin as
        /// given, so 3000 is forwarded as 3000, and nothing here rejects zero or negative values.
        /// </summary>
        public async Task OnAsync(DeviceAddress tunableWhiteAddress, int color, TunableWhiteOnRequest.Types.OnMode onMode = TunableWhiteOnRequest.Types.OnMode.Default, FadeSpeed fade = FadeSpeed.Fade2)
        {
            if (tunableWhiteAddress is null)
            {
                throw new ArgumentNullException(nameof(tunableWhiteAddress));
            }

            if (tunableWhiteAddress.ComponentType != (int)ComponentType.TunableWhite
                && tunableWhiteAddress.ComponentType != (int)ComponentType.TunableWhiteGroup)
            {
                throw new InvalidDeviceAddressException(tunableWhiteAddress,
                    $"Invalid device component type. Type needs to be {ComponentType.TunableWhite} or {ComponentType.TunableWhiteGroup}");
            }

            var metaData = await MetaDataEx.CreateMetaData().AddAuthorization(_tokenSupplier).ConfigureAwait(false);

            try
            {
                // Same message type as the plain overload with ColorInKelvin added; OnMode and
                // Speed are still sent alongside it.
                var tunableWhiteOnRequest = new TunableWhiteOnRequest
                {
                    Address = tunableWhiteAddress,
                    OnMode = onMode,
                    Speed = fade,
                    ColorInKelvin = color
                };

                await _tunableWhiteClient.SetOnAsync(tunableWhiteOnRequest, metaData).ConfigureAwait(false);
            }
            catch (RpcException rpcException)
            {
                if (rpcException.Status.StatusCode == StatusCode.PermissionDenied)
                {
                    throw new AuthorizationException(rpcException.Status.Detail, bool.Parse(rpcException.Trailers.GetValue("isguest")), rpcException.Trailers.GetValue("username"), tunableWhiteAddress);
                }
                else
                {
                    throw new Exception(rpcException.Message, rpcException);
                }
            }
        }

        /// <summary>
        /// Overload that ties the target to a human-centric light address instead of a fixed
        /// colour; both addresses are validated before the token is fetched.
        /// </summary>
        public async Task OnAsync(DeviceAddress tunableWhiteAddress, DeviceAddress humanCentricLight, TunableWhiteOnRequest.Types.OnMode onMode = TunableWhiteOnRequest.Types.OnMode.Default, FadeSpeed fade = FadeSpeed.Fade2)
        {
            if (tunableWhiteAddress is null)
            {
                throw new ArgumentNullException(nameof(tunableWhiteAddress));
            }

            if (tunableWhiteAddress.ComponentType != (int)ComponentType.TunableWhite
                && tunableWhiteAddress.ComponentType != (int)ComponentType.TunableWhiteGroup)
            {
                throw new InvalidDeviceAddressException(tunableWhiteAddress,
                    $"Invalid device component type. Type needs to be {ComponentType.TunableWhite} or {ComponentType.TunableWhiteGroup}");
            }

            // The second address must be exactly HumanCentricLight after the int is cast to the
            // enum; a tunable white or group address in this position is rejected.
            if ((ComponentType)humanCentricLight.ComponentType != ComponentType.HumanCentricLight)
            {
                // The exception carries tunableWhiteAddress, so the message text is what names the
                // humanCentricLight check as the one that failed.
                throw new InvalidDeviceAddressException(tunableWhiteAddress,
                    $"Invalid humanCentricLight component type. Type needs to be {ComponentType.HumanCentricLight}");
            }

            var metaData = await MetaDataEx.CreateMetaData().AddAuthorization(_tokenSupplier).ConfigureAwait(false);

            try
            {
                var tunableWhiteOnRequest = new TunableWhiteOnRequest
                {
                    Address = tunableWhiteAddress,
                    OnMode = onMode,
                    Speed = fade,
                    HumanCentricLight = humanCentricLight
                };

                await _tunableWhiteClient.SetOnAsync(tunableWhiteOnRequest, metaData).ConfigureAwait(false);
            }
            catch (RpcException rpcException)
            {
                if (rpcException.Status.StatusCode == StatusCode.PermissionDenied)
                {
                    throw new AuthorizationException(rpcException.Status.Detail, bool.Parse(rpcException.Trailers.GetValue("isguest")), rpcException.Trailers.GetValue("username"), tunableWhiteAddress);
                }
                else
                {
                    throw new Exception(rpcException.Message, rpcException);
                }
            }
        }

        /// <summary>
        /// Changes only the colour temperature. Fade defaults to default(FadeSpeed), the enum's
        /// zero value, rather than the Fade2 used by OnAsync and ToggleAsync.
        /// </summary>
        public async Task SetColorAsync(DeviceAddress tunableWhiteAddress, int colorInKelvin, FadeSpeed fade = default(FadeSpeed))
        {
            if (tunableWhiteAddress is null)
            {
                throw new ArgumentNullException(nameof(tunableWhiteAddress));
            }

            if (tunableWhiteAddress.ComponentType != (int) ComponentType.TunableWhite
                && tunableWhiteAddress.ComponentType != (int) ComponentType.TunableWhiteGroup)
            {
                throw new InvalidDeviceAddressException(tunableWhiteAddress,
                    $"Invalid device component type. Type needs to be {ComponentType.TunableWhite} or {ComponentType.TunableWhiteGroup}");
            }

            var metaData = await MetaDataEx.CreateMetaData().AddAuthorization(_tokenSupplier).ConfigureAwait(false);

            try
            {
                // ColorInKelvin is forwarded without a range check, as in the OnAsync colour
                // overload.
                var tunableWhiteSetColorRequest = new TunableWhiteSetColorRequest
                {
                    Address = tunableWhiteAddress,
                    ColorInKelvin = colorInKelvin,
                    Speed = fade
                };

                await _tunableWhiteClient.SetColorAsync(tunableWhiteSetColorRequest, metaData).ConfigureAwait(false);
            }
            catch (RpcException rpcException)
            {
                if (rpcException.Status.StatusCode == StatusCode.PermissionDenied)
                {
                    throw new AuthorizationException(rpcException.Status.Detail, bool.Parse(rpcException.Trailers.GetValue("isguest")), rpcException.Trailers.GetValue("username"), tunableWhiteAddress);
                }
                else
                {
                    throw new Exception(rpcException.Message, rpcException);
                }
            }
        }

        /// <summary>
        /// Overload that takes the colour from a human-centric light; it has no fade parameter.
        /// </summary>
        public async Task SetColorAsync(DeviceAddress tunableWhiteAddress, DeviceAddress humancentricLightAddress)
        {
            if (tunableWhiteAddress is null)
            {
                throw new ArgumentNullException(nameof(tunableWhiteAddress));
            }

            if (tunableWhiteAddress.ComponentType != (int) ComponentType.TunableWhite
                && tunableWhiteAddress.ComponentType != (int) ComponentType.TunableWhiteGroup)
            {
                throw new InvalidDeviceAddressException(tunableWhiteAddress,
                    $"Invalid device component type. Type needs to be {ComponentType.TunableWhite} or {ComponentType.TunableWhiteGroup}");
            }

            // Same HumanCentricLight rule as the OnAsync overload, and again the exception carries
            // the tunable white address.
            if ((ComponentType)humancentricLightAddress.ComponentType != ComponentType.HumanCentricLight)
            {
                throw new InvalidDeviceAddressException(tunableWhiteAddress,
                    $"Invalid humanCentricLight component type. Type needs to be {ComponentType.HumanCentricLight}");
            }

            var metaData = await MetaDataEx.CreateMetaData().AddAuthorization(_tokenSupplier).ConfigureAwait(false);

            try
            {
                // Speed is not assigned here, so the request carries that field's default value.
                var tunableWhiteSetColorRequest = new TunableWhiteSetColorRequest
                {
                    Address = tunableWhiteAddress,
                    HumanCentricLight = humancentricLightAddress
                };

                await _tunableWhiteClient.SetColorAsync(tunableWhiteSetColorRequest, metaData).ConfigureAwait(false);
            }
            catch (RpcException rpcException)
            {
                if (rpcException.Status.StatusCode == StatusCode.PermissionDenied)
                {
                    throw new AuthorizationException(rpcException.Status.Detail, bool.Parse(rpcException.Trailers.GetValue("isguest")), rpcException.Trailers.GetValue("username"), tunableWhiteAddress);
                }
                else
                {
                    throw new Exception(rpcException.Message, rpcException);
                }
            }
        }

        /// <summary>
        /// Starts an open-ended brightness change in the given direction. The request holds only
        /// the address and the direction, with no level, speed or duration;
        /// StopContinuousBrightnessAsync is the counterpart call in this class.
        /// </summary>
        public async Task StartContinuousBrightnessAsync(DeviceAddress tunableWhiteAddress, LevelDirection direction)
        {
            if (tunableWhiteAddress is null)
            {
                throw new ArgumentNullException(nameof(tunableWhiteAddress));
            }

            if (tunableWhiteAddress.ComponentType != (int) ComponentType.TunableWhite
                && tunableWhiteAddress.ComponentType != (int) ComponentType.TunableWhiteGroup)
            {
                throw new InvalidDeviceAddressException(tunableWhiteAddress,
                    $"Invalid device component type. Type needs to be {ComponentType.TunableWhite} or {ComponentType.TunableWhiteGroup}");
            }

            var metaData = await MetaDataEx.CreateMetaData().AddAuthorization(_tokenSupplier).ConfigureAwait(false);

            try
            {
                // The request is built inline in the call; only Address and Direction are filled.
                await _tunableWhiteClient.StartContinuousBrightnessAsync(
                    new TunableWhiteContinuesDimmingRequest { Address = tunableWhiteAddress, Direction = direction },
                    metaData).ConfigureAwait(false);
            }
            catch (RpcException rpcException)
            {
                if (rpcException.Status.StatusCode == StatusCode.PermissionDenied)
                {
                    throw new AuthorizationException(rpcException.Status.Detail, bool.Parse(rpcException.Trailers.GetValue("isguest")), rpcException.Trailers.GetValue("username"), tunableWhiteAddress);
                }
                else
                {
                    throw new Exception(rpcException.Message, rpcException);
                }
            }
        }

        /// <summary>
        /// Counterpart to StartContinuousBrightnessAsync, with the same target validation and error
        /// translation.
        /// </summary>
        public async Task StopContinuousBrightnessAsync(DeviceAddress tunableWhiteAddress)
        {
            if (tunableWhiteAddress is null)
            {
                throw new ArgumentNullException(nameof(tunableWhiteAddress));
            }

            if (tunableWhiteAddress.ComponentType != (int) ComponentType.TunableWhite
                && tunableWhiteAddress.ComponentType != (int) ComponentType.TunableWhiteGroup)
            {
                throw new InvalidDeviceAddressException(tunableWhiteAddress,
                    $"Invalid device component type. Type needs to be {ComponentType.TunableWhite} or {ComponentType.TunableWhiteGroup}");
            }

            var metaData = await MetaDataEx.CreateMetaData().AddAuthorization(_tokenSupplier).ConfigureAwait(false);

            try
            {
                // The DeviceAddress itself is the request message here, so no wrapper request is
                // built.
                await _tunableWhiteClient.StopContinuousBrightnessAsync(tunableWhiteAddress, metaData).ConfigureAwait(false);
            }
            catch (RpcException rpcException)
            {
                if (rpcException.Status.StatusCode == StatusCode.PermissionDenied)
                {
                    throw new AuthorizationException(rpcException.Status.Detail, bool.Parse(rpcException.Trailers.GetValue("isguest")), rpcException.Trailers.GetValue("username"), tunableWhiteAddress);
                }
                else
                {
                    throw new Exception(rpcException.Message, rpcException);
                }
            }
        }

        /// <summary>
        /// Toggles the target. onMode uses TunableWhiteToggleRequest's own OnMode enum, a separate
        /// type from the one OnAsync takes, so values cannot be passed between the two without
        /// conversion.
        /// </summary>
        public async Task ToggleAsync(DeviceAddress tunableWhiteAddress, TunableWhiteToggleRequest.Types.OnMode onMode = TunableWhiteToggleRequest.Types.OnMode.Default, FadeSpeed fade = FadeSpeed.Fade2)
            
        {
            if (tunableWhiteAddress is null)
            {
                throw new ArgumentNullException(nameof(tunableWhiteAddress));
            }

            if (tunableWhiteAddress.ComponentType != (int)ComponentType.TunableWhite
                && tunableWhiteAddress.ComponentType != (int)ComponentType.TunableWhiteGroup)
            {
                throw new InvalidDeviceAddressException(tunableWhiteAddress,
                    $"Invalid device component type. Type needs to be {ComponentType.TunableWhite} or {ComponentType.TunableWhiteGroup}");
            }

            var metaData = await MetaDataEx.CreateMetaData().AddAuthorization(_tokenSupplier).ConfigureAwait(false);

            try
            {
                // Only address, mode and speed are set, leaving colour and the human-centric
                // source at their defaults.
                var tunableWhiteToggleRequest = new TunableWhiteToggleRequest
                {
                    Address = tunableWhiteAddress,
                    OnMode = onMode,
                    Speed = fade
                };
                await _tunableWhiteClient.ToggleAsync(tunableWhiteToggleRequest, metaData).ConfigureAwait(false);
            }
            catch (RpcException rpcException)
            {
                if (rpcException.Status.StatusCode == StatusCode.PermissionDenied)
                {
                    throw new AuthorizationException(rpcException.Status.Detail, bool.Parse(rpcException.Trailers.GetValue("isguest")), rpcException.Trailers.GetValue("username"), tunableWhiteAddress);
                }
                else
                {
                    throw new Exception(rpcException.Message, rpcException);
                }
            }
        }

        /// <summary>
        /// Toggle overload that also sends a colour temperature, forwarded unchecked into
        /// ColorInKelvin.
        /// </summary>
        public async Task ToggleAsync(DeviceAddress tunableWhiteAddress, int colorInKelvin, TunableWhiteToggleRequest.Types.OnMode onMode = TunableWhiteToggleRequest.Types.OnMode.Default, FadeSpeed fade = FadeSpeed.Fade2)
        {
            if (tunableWhiteAddress is null)
            {
                throw new ArgumentNullException(nameof(tunableWhiteAddress));
            }

            if (tunableWhiteAddress.ComponentType != (int)ComponentType.TunableWhite
                && tunableWhiteAddress.ComponentType != (int)ComponentType.TunableWhiteGroup)
            {
                throw new InvalidDeviceAddressException(tunableWhiteAddress,
                    $"Invalid device component type. Type needs to be {ComponentType.TunableWhite} or {ComponentType.TunableWhiteGroup}");
            }

            var metaData = await MetaDataEx.CreateMetaData().AddAuthorization(_tokenSupplier).ConfigureAwait(false);

            try
            {
                // Same fields as the plain toggle, plus ColorInKelvin.
                var tunableWhiteToggleRequest = new TunableWhiteToggleRequest
                {
                    Address = tunableWhiteAddress,
                    OnMode = onMode,
                    Speed = fade,
                    ColorInKelvin = colorInKelvin
                };
                await _tunableWhiteClient.ToggleAsync(tunableWhiteToggleRequest, metaData).ConfigureAwait(false);
            }
            catch (RpcException rpcException)
            {
                if (rpcException.Status.StatusCode == StatusCode.PermissionDenied)
                {
                    throw new AuthorizationException(rpcException.Status.Detail, bool.Parse(rpcException.Trailers.GetValue("isguest")), rpcException.Trailers.GetValue("username"), tunableWhiteAddress);
                }
                else
                {
                    throw new Exception(rpcException.Message, rpcException);
                }
            }

        }

        /// <summary>
        /// Toggle overload tied to a human-centric light; both addresses are validated before the
        /// token is fetched.
        /// </summary>
        public async Task ToggleAsync(DeviceAddress tunableWhiteAddress, DeviceAddress humanCentricLight, TunableWhiteToggleRequest.Types.OnMode onMode = TunableWhiteToggleRequest.Types.OnMode.Default, FadeSpeed fade = FadeSpeed.Fade2)
        {
            if (tunableWhiteAddress is null)
            {
                throw new ArgumentNullException(nameof(tunableWhiteAddress));
            }

            if (tunableWhiteAddress.ComponentType != (int)ComponentType.TunableWhite
                && tunableWhiteAddress.ComponentType != (int)ComponentType.TunableWhiteGroup)
            {
                throw new InvalidDeviceAddressException(tunableWhiteAddress,
                    $"Invalid device component type. Type needs to be {ComponentType.TunableWhite} or {ComponentType.TunableWhiteGroup}");
            }

            // Same rule as the other human-centric overloads: only ComponentType.HumanCentricLight
            // passes.
            if ((ComponentType)humanCentricLight.ComponentType != ComponentType.HumanCentricLight)
            {
                throw new InvalidDeviceAddressException(tunableWhiteAddress,
                    $"Invalid humanCentricLight component type. Type needs to be {ComponentType.HumanCentricLight}");
            }

            var metaData = await MetaDataEx.CreateMetaData().AddAuthorization(_tokenSupplier).ConfigureAwait(false);

            try
            {
                var tunableWhiteToggleRequest = new TunableWhiteToggleRequest
                {
                    Address = tunableWhiteAddress,
                    OnMode = onMode,
                    Speed = fade,
                    HumanCentricLight = humanCentricLight
                };
                await _tunableWhiteClient.ToggleAsync(tunableWhiteToggleRequest, metaData).ConfigureAwait(false);
            }
            catch (RpcException rpcException)
            {
                if (rpcException.Status.StatusCode == StatusCode.PermissionDenied)
                {
                    throw new AuthorizationException(rpcException.Status.Detail, bool.Parse(rpcException.Trailers.GetValue("isguest")), rpcException.Trailers.GetValue("username"), tunableWhiteAddress);
                }
                else
                {
                    throw new Exception(rpcException.Message, rpcException);
                }
            }

        }

        /// <summary>
        /// Sends level and colour temperature in one request with a single Speed. Fade defaults to
        /// default(FadeSpeed), and neither integer is range-checked here.
        /// </summary>
        public async Task TuneWhiteAsync(DeviceAddress tunableWhiteAddress, int level, int color, FadeSpeed fade = default(FadeSpeed))
        {
            if (tunableWhiteAddress is null)
            {
                throw new ArgumentNullException(nameof(tunableWhiteAddress));
            }

            if (tunableWhiteAddress.ComponentType != (int) ComponentType.TunableWhite
                && tunableWhiteAddress.ComponentType != (int) ComponentType.TunableWhiteGroup)
            {
                throw new InvalidDeviceAddressException(tunableWhiteAddress,
                    $"Invalid device component type. Type needs to be {ComponentType.TunableWhite} or {ComponentType.TunableWhiteGroup}");
            }

            var metaData = await MetaDataEx.CreateMetaData().AddAuthorization(_tokenSupplier).ConfigureAwait(false);

            try
            {
                // Level and ColorInKelvin travel together in one TunableWhiteSetRequest rather
                // than as separate SetBrightnessAsync and SetColorAsync calls, so one token fetch
                // and one round trip cover both.
                var tunableWhiteSetRequest = new TunableWhiteSetRequest
                {
                    Address = tunableWhiteAddress,
                    Level = level,
                    ColorInKelvin = color,
                    Speed = fade
                };

                await _tunableWhiteClient.TuneWhiteAsync(tunableWhiteSetRequest, metaData).ConfigureAwait(false);
            }
            catch (RpcException rpcException)
            {
                if (rpcException.Status.StatusCode == StatusCode.PermissionDenied)
                {
                    throw new AuthorizationException(rpcException.Status.Detail, bool.Parse(rpcException.Trailers.GetValue("isguest")), rpcException.Trailers.GetValue("username"), tunableWhiteAddress);
                }
                else
                {
                    throw new Exception(rpcException.Message, rpcException);
                }
            }
        }

        /// <summary>
        /// Variant that sets the level while taking the colour from a human-centric light address.
        /// </summary>
        public async Task TuneWhiteAsync(DeviceAddress tunableWhiteAddress, int level, DeviceAddress humancentricLightAddress, FadeSpeed fade = default(FadeSpeed))
        {
            if (tunableWhiteAddress is null)
            {
                throw new ArgumentNullException(nameof(tunableWhiteAddress));
            }

            if (tunableWhiteAddress.ComponentType != (int)ComponentType.TunableWhite
                && tunableWhiteAddress.ComponentType != (int)ComponentType.TunableWhiteGroup)
            {
                throw new InvalidDeviceAddressException(tunableWhiteAddress,
                    $"Invalid device component type. Type needs to be {ComponentType.TunableWhite} or {ComponentType.TunableWhiteGroup}");
            }

            // Only HumanCentricLight passes, and the exception carries the tunable white address.
            if ((ComponentType)humancentricLightAddress.ComponentType != ComponentType.HumanCentricLight)
            {
                throw new InvalidDeviceAddressException(tunableWhiteAddress,
                    $"Invalid humanCentricLight component type. Type needs to be {ComponentType.HumanCentricLight}");
            }

            var metaData = await MetaDataEx.CreateMetaData().AddAuthorization(_tokenSupplier).ConfigureAwait(false);

            try
            {
                // HumanCentricLight takes the place of ColorInKelvin, which is left unset.
                var tunableWhiteSetRequest = new TunableWhiteSetRequest
                {
                    Address = tunableWhiteAddress,
                    Level = level,
                    HumanCentricLight = humancentricLightAddress,
                    Speed = fade
                };

                await _tunableWhiteClient.TuneWhiteAsync(tunableWhiteSetRequest, metaData).ConfigureAwait(false);
            }
            catch (RpcException rpcException)
            {
                if (rpcException.Status.StatusCode == StatusCode.PermissionDenied)
                {
                    throw new AuthorizationException(rpcException.Status.Detail, bool.Parse(rpcException.Trailers.GetValue("isguest")), rpcException.Trailers.GetValue("username"), tunableWhiteAddress);
                }
                else
                {
                    throw new Exception(rpcException.Message, rpcException);
                }
            }
        }

        /// <summary>
        /// Changes only the brightness level. Fade defaults to default(FadeSpeed), and the level is
        /// forwarded without a range check.
        /// </summary>
        public async Task SetBrightnessAsync(DeviceAddress tunableWhiteAddress, int level, FadeSpeed fade = default(FadeSpeed))
        {
            if (tunableWhiteAddress is null)
            {
                throw new ArgumentNullException(nameof(tunableWhiteAddress));
            }

            if (tunableWhiteAddress.ComponentType != (int) ComponentType.TunableWhite
                && tunableWhiteAddress.ComponentType != (int) ComponentType.TunableWhiteGroup)
            {
                throw new InvalidDeviceAddressException(tunableWhiteAddress,
                    $"Invalid device component type. Type needs to be {ComponentType.TunableWhite} or {ComponentType.TunableWhiteGroup}");
            }

            var metaData = await MetaDataEx.CreateMetaData().AddAuthorization(_tokenSupplier).ConfigureAwait(false);

            try
            {
                // Only Address, Level and Speed are set; no colour value is sent with this call.
                var tunableWhiteSetBrightnessRequest = new TunableWhiteSetBrightnessRequest
                {
                    Address = tunableWhiteAddress,
                    Level = level,
                    Speed = fade
                };
                await _tunableWhiteClient.SetBrightnessAsync(tunableWhiteSetBrightnessRequest, metaData).ConfigureAwait(false);
            }
            catch (RpcException rpcException)
            {
                if (rpcException.Status.StatusCode == StatusCode.PermissionDenied)
                {
                    throw new AuthorizationException(rpcException.Status.Detail, bool.Parse(rpcException.Trailers.GetValue("isguest")), rpcException.Trailers.GetValue("username"), tunableWhiteAddress);
                }
                else
                {
                    throw new Exception(rpcException.Message, rpcException);
                }
            }
        }
    }
}
