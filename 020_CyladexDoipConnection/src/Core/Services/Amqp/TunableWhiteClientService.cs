/*
 * Sends commands to tunable-white lights and tunable-white groups. Every command first rejects a
 * null address and any address whose ComponentType is neither TunableWhite nor TunableWhiteGroup.
 * It then builds a protobuf request and passes it to SendMessageAsync from AmqpServiceBase,
 * together with the TunableWhiteService name, the calling method's name and the target address.
 * The overloads of OnAsync, ToggleAsync, SetColorAsync and TuneWhiteAsync differ in how colour is
 * given: as a Kelvin integer, as a human-centric light address checked for the HumanCentricLight
 * type, or not at all. On, off and toggle default to Fade2, while setting colour, level or both
 * defaults to Fade1.
 */
using be.cyladex.g3.proto.endpoints;
using Google.Protobuf;
using RabbitMQ.Client;
using System;
using System.Threading;
using System.Threading.Tasks;
using Cyladex.Doip.Connection.Core.Exceptions;
using Cyladex.Doip.Connection.Core.Interfaces;
using Cyladex.Doip.Connection.Core.Services.Amqp;

namespace Cyladex.Doip.Connection.Core.Services.Amqp
{
    internal class TunableWhiteClientService : AmqpServiceBase, ITunableWhite
    {
        /// <summary>
        /// Adds no fields; the six arguments reach AmqpServiceBase unchanged, so this class relies
        /// on the base for the channel, token, queue name and retry policy.
        /// </summary>
        public TunableWhiteClientService(string outExchange,
                                        string routingKeyDoipProtocol,
                                        Func<IModel> connection,
                                        Func<CancellationToken, Task<Tuple<string, string>>> tokenSupplier,
                                        Func<string> queueNameSupplier,
                                        Func<RetryPolicy> retryPolicy) :
            base(outExchange, routingKeyDoipProtocol, connection, tokenSupplier, queueNameSupplier, retryPolicy)
        {
        }

        /// <summary>
        /// Switches the target off, with Fade2 when no fade is given. Both checks throw
        /// synchronously because the method is not async, so a caller sees them at the call rather
        /// than when awaiting.
        /// </summary>
        public Task OffAsync(DeviceAddress tunableWhiteAddress, FadeSpeed fade = FadeSpeed.Fade2)
        {
            if (tunableWhiteAddress is null)
                throw new ArgumentNullException(nameof(tunableWhiteAddress));

            // Group addresses pass as well as single lights; the check fails only when the type
            // matches neither, so a HumanCentricLight address, for example, is rejected here.
            if (tunableWhiteAddress.ComponentType != (int)ComponentType.TunableWhite && tunableWhiteAddress.ComponentType != (int)ComponentType.TunableWhiteGroup)
                throw new InvalidDeviceAddressException(tunableWhiteAddress, $"Invalid device component type. Type needs to be {ComponentType.TunableWhite.ToString()} or {ComponentType.TunableWhiteGroup.ToString()}");

            TunableWhiteOffRequest whiteBroadcastOffRequest = new TunableWhiteOffRequest()
            {
                Address = tunableWhiteAddress,
                Speed = fade
            };

            // The method name is built with nameof and reads "OffAsync"; renaming this method
            // changes what the base class is given.
            return SendMessageAsync(whiteBroadcastOffRequest, nameof(TunableWhiteService), nameof(OffAsync), tunableWhiteAddress);
        }

        /// <summary>
        /// A plain switch-on: neither ColorInKelvin nor HumanCentricLight is assigned, so the
        /// request names no colour source.
        /// </summary>
        public Task OnAsync(DeviceAddress tunableWhiteAddress,
                            TunableWhiteOnRequest.Types.OnMode onMode = TunableWhiteOnRequest.Types.OnMode.Normal,
                            FadeSpeed fade = FadeSpeed.Fade2)
        {
            if (tunableWhiteAddress is null)
                throw new ArgumentNullException(nameof(tunableWhiteAddress));

            if (tunableWhiteAddress.ComponentType != (int)ComponentType.TunableWhite && tunableWhiteAddress.ComponentType != (int)ComponentType.TunableWhiteGroup)
                throw new InvalidDeviceAddressException(tunableWhiteAddress, $"Invalid device component type. Type needs to be {ComponentType.TunableWhite.ToString()} or {ComponentType.TunableWhiteGroup.ToString()}");

            TunableWhiteOnRequest whiteBroadcastOffRequest = new TunableWhiteOnRequest()
            {
                Address = tunableWhiteAddress,
                OnMode = onMode,
                Speed = fade
            };

            // All three OnAsync overloads send under the same name "OnAsync", so the request's
            // contents, not the name, tell them apart.
            return SendMessageAsync(whiteBroadcastOffRequest, nameof(TunableWhiteService), nameof(OnAsync), tunableWhiteAddress);
        }

        /// <summary>
        /// Overload resolution picks this one for an int second argument. For example,
        /// OnAsync(addr, 2700) switches on with ColorInKelvin = 2700; the value is not
        /// range-checked here.
        /// </summary>
        public Task OnAsync(DeviceAddress tunableWhiteAddress, int color, TunableWhiteOnRequest.Types.OnMode onMode = TunableWhiteOnRequest.Types.OnMode.Normal, FadeSpeed fade = FadeSpeed.Fade2)
        {
            if (tunableWhiteAddress is null)
                throw new ArgumentNullException(nameof(tunableWhiteAddress));

            if (tunableWhiteAddress.ComponentType != (int)ComponentType.TunableWhite && tunableWhiteAddress.ComponentType != (int)ComponentType.TunableWhiteGroup)
                throw new InvalidDeviceAddressException(tunableWhiteAddress, $"Invalid device component type. Type needs to be {ComponentType.TunableWhite.ToString()} or {ComponentType.TunableWhiteGroup.ToString()}");

            TunableWhiteOnRequest whiteBroadcastOffRequest = new TunableWhiteOnRequest()
            {
                Address = tunableWhiteAddress,
                OnMode = onMode,
                Speed = fade,
                ColorInKelvin = color
            };

            return SendMessageAsync(whiteBroadcastOffRequest, nameof(TunableWhiteService), nameof(OnAsync), tunableWhiteAddress);
        }

        /// <summary>
        /// Chosen when the second argument is a DeviceAddress; the request then references that
        /// light in HumanCentricLight instead of carrying a Kelvin value.
        /// </summary>
        public Task OnAsync(DeviceAddress tunableWhiteAddress, DeviceAddress humanCentricLight, TunableWhiteOnRequest.Types.OnMode onMode = TunableWhiteOnRequest.Types.OnMode.Normal, FadeSpeed fade = FadeSpeed.Fade2)
        {
            if (tunableWhiteAddress is null)
                throw new ArgumentNullException(nameof(tunableWhiteAddress));

            if (tunableWhiteAddress.ComponentType != (int)ComponentType.TunableWhite && tunableWhiteAddress.ComponentType != (int)ComponentType.TunableWhiteGroup)
                throw new InvalidDeviceAddressException(tunableWhiteAddress, $"Invalid device component type. Type needs to be {ComponentType.TunableWhite.ToString()} or {ComponentType.TunableWhiteGroup.ToString()}");

            // This second address must be of type HumanCentricLight; a mismatch throws
            // InvalidDeviceAddressException before anything is sent.
            if (humanCentricLight.ComponentType != (int)ComponentType.HumanCentricLight)
                throw new InvalidDeviceAddressException(tunableWhiteAddress, $"Invalid humanCentricLight component type. Type needs to be {ComponentType.HumanCentricLight.ToString()}");

            // ColorInKelvin is not set next to HumanCentricLight, so the request names only one
            // colour source.
            TunableWhiteOnRequest whiteBroadcastOffRequest = new TunableWhiteOnRequest()
            {
                Address = tunableWhiteAddress,
                OnMode = onMode,
                Speed = fade,
                HumanCentricLight = humanCentricLight
            };

            return SendMessageAsync(whiteBroadcastOffRequest, nameof(TunableWhiteService), nameof(OnAsync), tunableWhiteAddress);
        }

        /// <summary>
        /// Changes only the colour temperature; unlike the on, off and toggle calls, the default
        /// fade here is Fade1. colorInKelvin is forwarded as given.
        /// </summary>
        public Task SetColorAsync(DeviceAddress tunableWhiteAddress, int colorInKelvin, FadeSpeed fade = FadeSpeed.Fade1)
        {
            if (tunableWhiteAddress is null)
                throw new ArgumentNullException(nameof(tunableWhiteAddress));

            if (tunableWhiteAddress.ComponentType != (int)ComponentType.TunableWhite && tunableWhiteAddress.ComponentType != (int)ComponentType.TunableWhiteGroup)
                throw new InvalidDeviceAddressException(tunableWhiteAddress, $"Invalid device component type. Type needs to be {ComponentType.TunableWhite.ToString()} or {ComponentType.TunableWhiteGroup.ToString()}");

            // Speed is assigned here, unlike in the human-centric SetColorAsync overload below.
            TunableWhiteSetColorRequest whiteBroadcastSetColorRequest = new TunableWhiteSetColorRequest()
            {
                Address = tunableWhiteAddress,
                ColorInKelvin = colorInKelvin,
                Speed = fade,
            };

            return SendMessageAsync(whiteBroadcastSetColorRequest, nameof(TunableWhiteService), nameof(SetColorAsync), tunableWhiteAddress);
        }

        /// <summary>
        /// Ties the colour to a human-centric light instead of a Kelvin value. There is no fade
        /// parameter, so Speed is never set on this request and keeps the field's default.
        /// </summary>
        public Task SetColorAsync(DeviceAddress tunableWhiteAddress, DeviceAddress humancentricLightAddress)
        {
            if (tunableWhiteAddress is null)
                throw new ArgumentNullException(nameof(tunableWhiteAddress));

            if (tunableWhiteAddress.ComponentType != (int)ComponentType.TunableWhite && tunableWhiteAddress.ComponentType != (int)ComponentType.TunableWhiteGroup)
                throw new InvalidDeviceAddressException(tunableWhiteAddress, $"Invalid device component type. Type needs to be {ComponentType.TunableWhite.ToString()} or {ComponentType.TunableWhiteGroup.ToString()}");

            if (humancentricLightAddress.ComponentType != (int)ComponentType.HumanCentricLight)
                throw new InvalidDeviceAddressException(tunableWhiteAddress, $"Invalid humanCentricLight component type. Type needs to be {ComponentType.HumanCentricLight.ToString()}");

            TunableWhiteSetColorRequest tunableWhiteSetColorRequest = new TunableWhiteSetColorRequest()
            {
                Address = tunableWhiteAddress,
                HumanCentricLight = humancentricLightAddress
            };

            // Shares the name "SetColorAsync" with the Kelvin overload; only whether ColorInKelvin
            // or HumanCentricLight is filled shows which one was used.
            return SendMessageAsync(tunableWhiteSetColorRequest, nameof(TunableWhiteService), nameof(SetColorAsync), tunableWhiteAddress);
        }

        /// <summary>
        /// Begins a continuous brightness change in the given direction; the request carries only
        /// the address and the direction, with no speed or end level.
        /// </summary>
        public Task StartContinuousBrightnessAsync(DeviceAddress tunableWhiteAddress, LevelDirection direction)
        {
            if (tunableWhiteAddress is null)
                throw new ArgumentNullException(nameof(tunableWhiteAddress));

            if (tunableWhiteAddress.ComponentType != (int)ComponentType.TunableWhite && tunableWhiteAddress.ComponentType != (int)ComponentType.TunableWhiteGroup)
                throw new InvalidDeviceAddressException(tunableWhiteAddress, $"Invalid device component type. Type needs to be {ComponentType.TunableWhite.ToString()} or {ComponentType.TunableWhiteGroup.ToString()}");

            TunableWhiteContinuesDimmingRequest continuesDimmingRequest = new TunableWhiteContinuesDimmingRequest()
            {
                Address = tunableWhiteAddress,
                Direction = direction
            };

            return SendMessageAsync(continuesDimmingRequest, nameof(TunableWhiteService), nameof(StartContinuousBrightnessAsync), tunableWhiteAddress);
        }

        public Task StopContinuousBrightnessAsync(DeviceAddress tunableWhiteAddress)
        {
            if (tunableWhiteAddress is null)
                throw new ArgumentNullException(nameof(tunableWhiteAddress));

            if (tunableWhiteAddress.ComponentType != (int)ComponentType.TunableWhite && tunableWhiteAddress.ComponentType != (int)ComponentType.TunableWhiteGroup)
                throw new InvalidDeviceAddressException(tunableWhiteAddress, $"Invalid device component type. Type needs to be {ComponentType.TunableWhite.ToString()} or {ComponentType.TunableWhiteGroup.ToString()}");

            // Unlike the start call, no request object is built: the address itself is the
            // payload, sent under the name "StopContinuousBrightnessAsync".
            return SendMessageAsync(tunableWhiteAddress, nameof(TunableWhiteService), nameof(StopContinuousBrightnessAsync), tunableWhiteAddress);
        }

        /// <summary>
        /// The toggle overloads mirror OnAsync but use TunableWhiteToggleRequest and its own nested
        /// OnMode enum, so an OnMode from TunableWhiteOnRequest cannot be passed here without a
        /// cast.
        /// </summary>
        public Task ToggleAsync(DeviceAddress tunableWhiteAddress, TunableWhiteToggleRequest.Types.OnMode onMode = TunableWhiteToggleRequest.Types.OnMode.Normal, FadeSpeed fade = FadeSpeed.Fade2)
        {
            if (tunableWhiteAddress is null)
                throw new ArgumentNullException(nameof(tunableWhiteAddress));

            if (tunableWhiteAddress.ComponentType != (int)ComponentType.TunableWhite && tunableWhiteAddress.ComponentType != (int)ComponentType.TunableWhiteGroup)
                throw new InvalidDeviceAddressException(tunableWhiteAddress, $"Invalid device component type. Type needs to be {ComponentType.TunableWhite.ToString()} or {ComponentType.TunableWhiteGroup.ToString()}");

            TunableWhiteToggleRequest toogleWhiteRequest = new TunableWhiteToggleRequest()
            {
                Address = tunableWhiteAddress,
                OnMode = onMode,
                Speed = fade
            };

            return SendMessageAsync(toogleWhiteRequest, nameof(TunableWhiteService), nameof(ToggleAsync), tunableWhiteAddress);
        }

        /// <summary>
        /// Toggles with a fixed Kelvin value; for example, ToggleAsync(addr, 4000) puts
        /// ColorInKelvin = 4000 into the toggle request.
        /// </summary>
        public Task ToggleAsync(DeviceAddress tunableWhiteAddress, int colorInKelvin, TunableWhiteToggleRequest.Types.OnMode onMode = TunableWhiteToggleRequest.Types.OnMode.Normal, FadeSpeed fade = FadeSpeed.Fade2)
        {
            if (tunableWhiteAddress is null)
                throw new ArgumentNullException(nameof(tunableWhiteAddress));

            if (tunableWhiteAddress.ComponentType != (int)ComponentType.TunableWhite && tunableWhiteAddress.ComponentType != (int)ComponentType.TunableWhiteGroup)
                throw new InvalidDeviceAddressException(tunableWhiteAddress, $"Invalid device component type. Type needs to be {ComponentType.TunableWhite.ToString()} or {ComponentType.TunableWhiteGroup.ToString()}");

            TunableWhiteToggleRequest toggleRequest = new TunableWhiteToggleRequest()
            {
                Address = tunableWhiteAddress,
                OnMode = onMode,
                Speed = fade,
                ColorInKelvin = colorInKelvin
            };

            return SendMessageAsync(toggleRequest, nameof(TunableWhiteService), nameof(ToggleAsync), tunableWhiteAddress);
        }

        /// <summary>
        /// Chosen for a DeviceAddress second argument; that address is checked for the
        /// HumanCentricLight type and placed in the request's HumanCentricLight field.
        /// </summary>
        public Task ToggleAsync(DeviceAddress tunableWhiteAddress, DeviceAddress humanCentricLight, TunableWhiteToggleRequest.Types.OnMode onMode = TunableWhiteToggleRequest.Types.OnMode.Normal, FadeSpeed fade = FadeSpeed.Fade2)
        {
            if (tunableWhiteAddress is null)
                throw new ArgumentNullException(nameof(tunableWhiteAddress));

            if (tunableWhiteAddress.ComponentType != (int)ComponentType.TunableWhite && tunableWhiteAddress.ComponentType != (int)ComponentType.TunableWhiteGroup)
                throw new InvalidDeviceAddressException(tunableWhiteAddress, $"Invalid device component type. Type needs to be {ComponentType.TunableWhite.ToString()} or {ComponentType.TunableWhiteGroup.ToString()}");

            if (humanCentricLight.ComponentType != (int)ComponentType.HumanCentricLight)
                throw new InvalidDeviceAddressException(tunableWhiteAddress, $"Invalid humanCentricLight component type. Type needs to be {ComponentType.HumanCentricLight.ToString()}");

            TunableWhiteToggleRequest toggleRequest = new TunableWhiteToggleRequest()
            {
                Address = tunableWhiteAddress,
                OnMode = onMode,
                Speed = fade,
                HumanCentricLight = humanCentricLight
            };

            return SendMessageAsync(toggleRequest, nameof(TunableWhiteService), nameof(ToggleAsync), tunableWhiteAddress);
        }

        /// <summary>
        /// Sets level and colour temperature in one TunableWhiteSetRequest. Neither value is
        /// checked: TuneWhiteAsync(addr, 80, 3000) forwards Level = 80 and ColorInKelvin = 3000 as
        /// given.
        /// </summary>
        public Task TuneWhiteAsync(DeviceAddress tunableWhiteAddress, int level, int color, FadeSpeed fade = FadeSpeed.Fade1)
        {
            if (tunableWhiteAddress is null)
                throw new ArgumentNullException(nameof(tunableWhiteAddress));

            if (tunableWhiteAddress.ComponentType != (int)ComponentType.TunableWhite && tunableWhiteAddress.ComponentType != (int)ComponentType.TunableWhiteGroup)
                throw new InvalidDeviceAddressException(tunableWhiteAddress, $"Invalid device component type. Type needs to be {ComponentType.TunableWhite.ToString()} or {ComponentType.TunableWhiteGroup.ToString()}");

            TunableWhiteSetRequest tunableWhiteSetRequest = new TunableWhiteSetRequest()
            {
                Address = tunableWhiteAddress,
                Level = level,
                ColorInKelvin = color,
                Speed = fade
            };

            return SendMessageAsync(tunableWhiteSetRequest, nameof(TunableWhiteService), nameof(TuneWhiteAsync), tunableWhiteAddress);
        }

        /// <summary>
        /// Uses the same request type as the Kelvin overload, but the colour is a reference to a
        /// human-centric light, and ColorInKelvin is left unset.
        /// </summary>
        public Task TuneWhiteAsync(DeviceAddress tunableWhiteAddress, int level, DeviceAddress humancentricLightAddress, FadeSpeed fade = FadeSpeed.Fade1)
        {
            if (tunableWhiteAddress is null)
                throw new ArgumentNullException(nameof(tunableWhiteAddress));

            if (tunableWhiteAddress.ComponentType != (int)ComponentType.TunableWhite && tunableWhiteAddress.ComponentType != (int)ComponentType.TunableWhiteGroup)
                throw new InvalidDeviceAddressException(tunableWhiteAddress, $"Invalid device component type. Type needs to be {ComponentType.TunableWhite.ToString()} or {ComponentType.TunableWhiteGroup.ToString()}");

            if (humancentricLightAddress.ComponentType != (int)ComponentType.HumanCentricLight)
                throw new InvalidDeviceAddressException(tunableWhiteAddress, $"Invalid humanCentricLight component type. Type needs to be {ComponentType.HumanCentricLight.ToString()}");

            TunableWhiteSetRequest tunableWhiteSetRequest = new TunableWhiteSetRequest()
            {
                Address = tunableWhiteAddress,
                Level = level,
                HumanCentricLight = humancentricLightAddress,
                Speed = fade
            };

            return SendMessageAsync(tunableWhiteSetRequest, nameof(TunableWhiteService), nameof(TuneWhiteAsync), tunableWhiteAddress);
        }

        /// <summary>
        /// Changes only the level, with Fade1 as the default fade; no colour field is assigned on
        /// this request.
        /// </summary>
        public Task SetBrightnessAsync(DeviceAddress tunableWhiteAddress, int level, FadeSpeed fade = FadeSpeed.Fade1)
        {
            if (tunableWhiteAddress is null)
                throw new ArgumentNullException(nameof(tunableWhiteAddress));

            if (tunableWhiteAddress.ComponentType != (int)ComponentType.TunableWhite && tunableWhiteAddress.ComponentType != (int)ComponentType.TunableWhiteGroup)
                throw new InvalidDeviceAddressException(tunableWhiteAddress, $"Invalid device component type. Type needs to be {ComponentType.TunableWhite.ToString()} or {ComponentType.TunableWhiteGroup.ToString()}");

            // Level is taken as given; no range or sign check happens before sending.
            TunableWhiteSetBrightnessRequest setBrightnessRequest = new TunableWhiteSetBrightnessRequest()
            {
                Address = tunableWhiteAddress,
                Level = level,
                Speed = fade
            };

            // As in every method of this class, the target address travels both inside the payload
            // and as the last argument to SendMessageAsync.
            return SendMessageAsync(setBrightnessRequest, nameof(TunableWhiteService), nameof(SetBrightnessAsync), tunableWhiteAddress);
        }
    }
}
