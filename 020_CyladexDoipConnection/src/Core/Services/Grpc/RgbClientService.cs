/*
 * Drives RGB lights and RGB groups through the gRPC RgbService. Its methods set a brightness
 * level, switch on, off or toggle with a fade speed, set a colour, and start or stop continuous
 * brightness change. Every method accepts either an Rgb or an RgbGroup address and checks it. Each
 * then builds authorization metadata from the token supplier held by ServiceBase, sends one
 * request on the client created at construction, and maps RpcException the same way. Starting and
 * stopping continuous brightness are separate calls, and nothing in this class tracks whether one
 * is running, so the caller has to pair them.
 */
using System;
using System.Threading.Tasks;
using Grpc.Core;
using be.cyladex.g3.proto.endpoints;
using Cyladex.Doip.Connection.Core.Exceptions;
using Cyladex.Doip.Connection.Core.Interfaces;
using static be.cyladex.g3.proto.endpoints.RgbService;
using Cyladex.Doip.Connection.Extensions;
using Cyladex.Doip.Connection.Utils;
using System.Threading;

namespace Cyladex.Doip.Connection.Core.Services.Grpc {
    internal class RgbClientService : ServiceBase, IRgb {

        private readonly RgbServiceClient _rgbClient;

        public RgbClientService(Func<ChannelBase> channel, Func<CancellationToken, Task<Tuple<string, string>>> tokenSupplier, Func<RetryPolicy> retryPolicy)
            : base(tokenSupplier, retryPolicy) {

            // The channel factory is invoked only here, so all calls from this instance share the
            // channel returned at construction.
            _rgbClient = new RgbServiceClient(channel.Invoke());
        }

        public async Task GoToLevelAsync(DeviceAddress rgbAddress, Int32 brightness, FadeSpeed fade = FadeSpeed.Fade1) {
            if (rgbAddress == null) throw new ArgumentNullException(nameof(rgbAddress));
            // Both a single Rgb and an RgbGroup address pass, so one call can target a group; any
            // other component type throws InvalidDeviceAddressException before any token or
            // network work.
            if (rgbAddress.ComponentType != (int)ComponentType.Rgb && rgbAddress.ComponentType != (int)ComponentType.RgbGroup) throw new InvalidDeviceAddressException(rgbAddress, $"Invalid device component type. Type needs to be {ComponentType.Rgb} or{ComponentType.RgbGroup}");
            // brightness is a percentage inclusive at both ends: 0 and 100 pass, while -1 or 101
            // throw ArgumentOutOfRangeException carrying the rejected value.
            if (brightness < 0 || (brightness > 100))
                throw new ArgumentOutOfRangeException(nameof(brightness), brightness, "brightness level can only be between 0% and 100%");

            // Metadata is created outside the try, so a failing token supplier surfaces its own
            // exception rather than a mapped one.
            Metadata metaData = await MetaDataEx.CreateMetaData().AddAuthorization(_tokenSupplier).ConfigureAwait(false);

            try {

                // Level receives the percentage unchanged; for example, brightness 40 with the
                // default fade is sent as Level 40 and Speed Fade1.
                await _rgbClient.SetLevelAsync(new RgbSetRequest {
                    Address = rgbAddress,
                    Level = brightness,
                    Speed = fade
                }, metaData).ConfigureAwait(false);

            } catch (RpcException rpcEx) {

                // A PermissionDenied status becomes an AuthorizationException built from the
                // detail and the isguest and username trailers; Boolean.Parse throws if isguest is
                // missing or not a boolean.
                if (rpcEx.Status.StatusCode == StatusCode.PermissionDenied) {

                    throw new AuthorizationException(
                        rpcEx.Status.Detail,
                        Boolean.Parse(rpcEx.Trailers.GetValue("isguest")),
                        rpcEx.Trailers.GetValue("username"),
                        rgbAddress
                    );
                }

                // Any other status is wrapped in a plain Exception, keeping the RpcException as
                // InnerException for callers that need the status code.
                throw new Exception(rpcEx.Message, rpcEx);
            }
        }

        /// <summary>
        /// Turns the light off. Unlike GoToLevelAsync, the fade defaults to Fade4.
        /// </summary>
        public async Task OffAsync(DeviceAddress rgbAddress, FadeSpeed fade = FadeSpeed.Fade4) {
            if (rgbAddress == null) throw new ArgumentNullException(nameof(rgbAddress));
            if (rgbAddress.ComponentType != (int)ComponentType.Rgb && rgbAddress.ComponentType != (int)ComponentType.RgbGroup) throw new InvalidDeviceAddressException(rgbAddress, $"Invalid device component type. Type needs to be {ComponentType.Rgb} or{ComponentType.RgbGroup}");

            Metadata metaData = await MetaDataEx.CreateMetaData().AddAuthorization(_tokenSupplier).ConfigureAwait(false);

            try {

                // Off, on and toggle requests carry only the address and fade speed, with no
                // level.
                await _rgbClient.SetOffAsync(new RgbOffRequest {
                    Address = rgbAddress,
                    Speed = fade
                }, metaData).ConfigureAwait(false);

            } catch (RpcException rpcEx) {

                // Same mapping as GoToLevelAsync, keyed on PermissionDenied and the isguest and
                // username trailers.
                if (rpcEx.Status.StatusCode == StatusCode.PermissionDenied) {

                    throw new AuthorizationException(
                        rpcEx.Status.Detail,
                        Boolean.Parse(rpcEx.Trailers.GetValue("isguest")),
                        rpcEx.Trailers.GetValue("username"),
                        rgbAddress
                    );
                }

                throw new Exception(rpcEx.Message, rpcEx);
            }
        }

        /// <summary>
        /// Turns the light on. The fade defaults to Fade4, as in OffAsync.
        /// </summary>
        public async Task OnAsync(DeviceAddress rgbAddress, FadeSpeed fade = FadeSpeed.Fade4) {
            if (rgbAddress == null) throw new ArgumentNullException(nameof(rgbAddress));
            if (rgbAddress.ComponentType != (int)ComponentType.Rgb && rgbAddress.ComponentType != (int)ComponentType.RgbGroup) throw new InvalidDeviceAddressException(rgbAddress, $"Invalid device component type. Type needs to be {ComponentType.Rgb} or{ComponentType.RgbGroup}");

            Metadata metaData = await MetaDataEx.CreateMetaData().AddAuthorization(_tokenSupplier).ConfigureAwait(false);

            try {

                // Like the off request, the on request sets no brightness; only the address and
                // fade speed are sent.
                await _rgbClient.SetOnAsync(new RgbOnRequest {
                    Address = rgbAddress,
                    Speed = fade
                }, metaData).ConfigureAwait(false);

            } catch (RpcException rpcEx) {

                if (rpcEx.Status.StatusCode == StatusCode.PermissionDenied) {

                    throw new AuthorizationException(
                        rpcEx.Status.Detail,
                        Boolean.Parse(rpcEx.Trailers.GetValue("isguest")),
                        rpcEx.Trailers.GetValue("username"),
                        rgbAddress
                    );
                }

                throw new Exception(rpcEx.Message, rpcEx);
            }
        }

        /// <summary>
        /// Flips the light between on and off. The fade defaults to Fade4.
        /// </summary>
        public async Task ToggleAsync(DeviceAddress rgbAddress, FadeSpeed fade = FadeSpeed.Fade4) {
            if (rgbAddress == null) throw new ArgumentNullException(nameof(rgbAddress));
            if (rgbAddress.ComponentType != (int)ComponentType.Rgb && rgbAddress.ComponentType != (int)ComponentType.RgbGroup) throw new InvalidDeviceAddressException(rgbAddress, $"Invalid device component type. Type needs to be {ComponentType.Rgb} or{ComponentType.RgbGroup}");

            Metadata metaData = await MetaDataEx.CreateMetaData().AddAuthorization(_tokenSupplier).ConfigureAwait(false);

            try {

                // Toggle is its own RPC, so the client never reads the light's current state to
                // choose between on and off.
                await _rgbClient.ToggleAsync(new RgbToggleRequest {
                    Address = rgbAddress,
                    Speed = fade
                }, metaData).ConfigureAwait(false);

            } catch (RpcException rpcEx) {

                if (rpcEx.Status.StatusCode == StatusCode.PermissionDenied) {

                    throw new AuthorizationException(
                        rpcEx.Status.Detail,
                        Boolean.Parse(rpcEx.Trailers.GetValue("isguest")),
                        rpcEx.Trailers.GetValue("username"),
                        rgbAddress
                    );
                }

                throw new Exception(rpcEx.Message, rpcEx);
            }
        }

        /// <summary>
        /// Byte parameters already restrict each channel to 0–255, so unlike GoToLevelAsync no
        /// range check is needed here.
        /// </summary>
        public async Task SetColorAsync(DeviceAddress rgbAddress, Byte redValue, Byte greenValue, Byte blueValue) {
            if (rgbAddress == null) throw new ArgumentNullException(nameof(rgbAddress));
            // Same address rule as the other methods: Rgb or RgbGroup only.
            if (rgbAddress.ComponentType != (int)ComponentType.Rgb && rgbAddress.ComponentType != (int)ComponentType.RgbGroup) throw new InvalidDeviceAddressException(rgbAddress, $"Invalid device component type. Type needs to be {ComponentType.Rgb} or {ComponentType.RgbGroup}");

            Metadata metaData = await MetaDataEx.CreateMetaData().AddAuthorization(_tokenSupplier).ConfigureAwait(false);

            try {

                // Each byte goes to its named RgbValue field regardless of initializer order; for
                // example, (255, 0, 128) sends Red 255, Green 0 and Blue 128.
                await _rgbClient.SetColorAsync(new RgbSetColorRequest {
                    Address = rgbAddress,
                    Color = new RgbValue {
                        Red = redValue,
                        Blue = blueValue,
                        Green = greenValue
                    }
                }, metaData).ConfigureAwait(false);

            } catch (RpcException rpcEx) {

                if (rpcEx.Status.StatusCode == StatusCode.PermissionDenied) {

                    throw new AuthorizationException(
                        rpcEx.Status.Detail,
                        Boolean.Parse(rpcEx.Trailers.GetValue("isguest")),
                        rpcEx.Trailers.GetValue("username"),
                        rgbAddress
                    );
                }

                throw new Exception(rpcEx.Message, rpcEx);
            }
        }

        /// <summary>
        /// Only sends the start request and returns when that RPC completes; ending the change is a
        /// separate StopContinuousBrightnessAsync call on the same address.
        /// </summary>
        public async Task StartContinuousBrightnessAsync(DeviceAddress rgbAddress, LevelDirection direction) {
            if (rgbAddress == null) throw new ArgumentNullException(nameof(rgbAddress));
            if (rgbAddress.ComponentType != (int)ComponentType.Rgb && rgbAddress.ComponentType != (int)ComponentType.RgbGroup) throw new InvalidDeviceAddressException(rgbAddress, $"Invalid device component type. Type needs to be {ComponentType.Rgb} or {ComponentType.RgbGroup}");

            Metadata metaData = await MetaDataEx.CreateMetaData().AddAuthorization(_tokenSupplier).ConfigureAwait(false);

            try {

                // The request carries just the address and the LevelDirection, with no target
                // level or speed.
                await _rgbClient.StartContinuousBrightnessAsync(new RgbContinuesDimmingRequest {
                    Address = rgbAddress,
                    Direction = direction
                }, metaData).ConfigureAwait(false);

            } catch (RpcException rpcEx) {

                if (rpcEx.Status.StatusCode == StatusCode.PermissionDenied) {

                    throw new AuthorizationException(
                        rpcEx.Status.Detail,
                        Boolean.Parse(rpcEx.Trailers.GetValue("isguest")),
                        rpcEx.Trailers.GetValue("username"),
                        rgbAddress
                    );
                }

                throw new Exception(rpcEx.Message, rpcEx);
            }
        }

        /// <summary>
        /// Takes no direction, since it only ends a change started by
        /// StartContinuousBrightnessAsync; it still validates the address and fetches fresh
        /// authorization.
        /// </summary>
        public async Task StopContinuousBrightnessAsync(DeviceAddress rgbAddress) {
            if (rgbAddress == null) throw new ArgumentNullException(nameof(rgbAddress));
            if (rgbAddress.ComponentType != (int)ComponentType.Rgb && rgbAddress.ComponentType != (int)ComponentType.RgbGroup) throw new InvalidDeviceAddressException(rgbAddress, $"Invalid device component type. Type needs to be {ComponentType.Rgb} or {ComponentType.RgbGroup}");

            Metadata metaData = await MetaDataEx.CreateMetaData().AddAuthorization(_tokenSupplier).ConfigureAwait(false);

            try {

                // Unlike the other RGB calls, the stop RPC takes the DeviceAddress itself as its
                // request message instead of a wrapper request.
                await _rgbClient.StopContinuousBrightnessAsync(rgbAddress, metaData).ConfigureAwait(false);

            }
            catch (RpcException rpcEx) {

                // PermissionDenied is mapped to AuthorizationException exactly as in the other
                // methods; everything else is wrapped below.
                if (rpcEx.Status.StatusCode == StatusCode.PermissionDenied) {

                    throw new AuthorizationException(
                        rpcEx.Status.Detail,
                        Boolean.Parse(rpcEx.Trailers.GetValue("isguest")),
                        rpcEx.Trailers.GetValue("username"),
                        rgbAddress
                    );
                }

                throw new Exception(rpcEx.Message, rpcEx);
            }
        }
    }
}
