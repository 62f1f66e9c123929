/*
 * Sends audio-zone commands (power, volume, mute, source, presets, playback, grouping, cycling and
 * playback by item id) as async calls through a gRPC AudioService client. Each public method
 * follows the same path: it rejects a null address, rejects an address whose ComponentType is not
 * 31, checks any numeric range, builds call metadata holding an authorization token from the
 * supplier kept by the base class, and then awaits one call on the client. A PermissionDenied
 * status becomes an AuthorizationException built from the status detail and the "isguest" and
 * "username" trailers. Any other RpcException is rethrown as a plain Exception that wraps it. The
 * constructor builds one client from the channel factory, all calls share it, and no other state
 * is kept between calls.
 */
using System;
using System.Threading;
using System.Threading.Tasks;
using Google.Protobuf.WellKnownTypes;
using Grpc.Core;
using Cyladex.Doip.Connection.Core.Exceptions;
using Cyladex.Doip.Connection.Core.Interfaces;
using Cyladex.Doip.Connection.Extensions;
using be.cyladex.g3.proto.endpoints;

namespace Cyladex.Doip.Connection.Core.Services.Grpc
{
    /// <summary>
    /// Implements IAudio by passing each request to the generated AudioServiceClient. ServiceBase
    /// holds the token supplier and retry policy given to the constructor, and this class reads the
    /// token supplier as _tokenSupplier.
    /// </summary>
    internal class AudioClientService : ServiceBase, IAudio
    {
        /// <summary>
        /// Created once in the constructor and used by every method. The class never replaces it,
        /// so all calls go over the channel that the factory returned at construction time.
        /// </summary>
        private readonly AudioService.AudioServiceClient _audioClient;

        /// <summary>
        /// The channel is passed as a factory, and it is invoked exactly once, here. The token
        /// supplier and the retry-policy factory are handed on unchanged to ServiceBase.
        /// </summary>
        public AudioClientService(Func<ChannelBase> channel,
            Func<CancellationToken, Task<Tuple<string, string>>> tokenSupplier,
            Func<RetryPolicy> retryPolicy) : base(tokenSupplier, retryPolicy)
        {
            // Calling channel.Invoke() here ties this instance to a single channel for its whole
            // lifetime. A later change to what the factory returns does not reach an
            // AudioClientService that already exists.
            _audioClient = new AudioService.AudioServiceClient(channel.Invoke());
        }

        /// <summary>
        /// Powers on one audio zone. The address is sent as the whole request message, and the
        /// awaited reply is discarded, so the task only reports success or an exception.
        /// </summary>
        public async Task SetPowerOnAsync(DeviceAddress audioZoneAddress)
        {
            // Validation runs before the metadata is built, so a bad argument throws at once,
            // without asking the token supplier for anything and without touching the network.
            if (audioZoneAddress == null) throw new ArgumentNullException(nameof(audioZoneAddress));

            // The zone address must have ComponentType 31, or the method throws
            // InvalidDeviceAddressException. The message text names ComponentType.AudioZone, but
            // the check itself compares against the literal value shown here.
            if (audioZoneAddress.ComponentType != 31)
                throw new InvalidDeviceAddressException(audioZoneAddress,
                    $"Invalid device component type. Type needs to be {ComponentType.AudioZone}");

            // The authorization metadata is built outside the try block. Any exception thrown
            // while the token is fetched therefore reaches the caller as it is and is not
            // translated by the catch below. CancellationToken.None is passed, so this token
            // request cannot be cancelled from here.
            var metaData = await MetaDataEx.CreateMetaData()
                .AddAuthorization(_tokenSupplier, CancellationToken.None)
                .ConfigureAwait(false);
            // Only the RPC itself is inside the try. Exceptions that are not RpcException, such as
            // a cancellation raised by the client, pass through without being wrapped.
            try
            {
                await _audioClient.SetPowerOnAsync(audioZoneAddress, metaData).ConfigureAwait(false);
            }
            catch (RpcException ex)
            {
                // On PermissionDenied, the server's status detail and two trailers are copied into
                // an AuthorizationException along with the address. The "isguest" trailer goes
                // through bool.Parse, so it has to hold text such as "true" or "false". For
                // example, detail "denied", isguest "True" and username "u1" produce an exception
                // with guest flag true and user "u1".
                if (ex.Status.StatusCode == StatusCode.PermissionDenied)
                    throw new AuthorizationException(ex.Status.Detail, bool.Parse(ex.Trailers.GetValue("isguest")),
                        ex.Trailers.GetValue("username"),
                        audioZoneAddress);

                // Every other gRPC status is flattened into a plain Exception with the same
                // message. The RpcException stays available as InnerException for anyone who needs
                // its StatusCode.
                throw new Exception(ex.Message, ex);
            }
        }

        /// <summary>
        /// Powers off one audio zone. Validation, metadata and error translation are the same as in
        /// SetPowerOnAsync, and only the client method differs.
        /// </summary>
        public async Task SetPowerOffAsync(DeviceAddress audioZoneAddress)
        {
            if (audioZoneAddress == null) throw new ArgumentNullException(nameof(audioZoneAddress));

            if (audioZoneAddress.ComponentType != 31)
                throw new InvalidDeviceAddressException(audioZoneAddress,
                    $"Invalid device component type. Type needs to be {ComponentType.AudioZone}");

            var metaData = await MetaDataEx.CreateMetaData()
                .AddAuthorization(_tokenSupplier, CancellationToken.None)
                .ConfigureAwait(false);
            try
            {
                await _audioClient.SetPowerOffAsync(audioZoneAddress, metaData).ConfigureAwait(false);
            }
            catch (RpcException ex)
            {
                if (ex.Status.StatusCode == StatusCode.PermissionDenied)
                    throw new AuthorizationException(ex.Status.Detail, bool.Parse(ex.Trailers.GetValue("isguest")),
                        ex.Trailers.GetValue("username"),
                        audioZoneAddress);

                throw new Exception(ex.Message, ex);
            }
        }

        /// <summary>
        /// Asks the server to flip the zone's power state. The client sends no desired state, only
        /// the address.
        /// </summary>
        public async Task TogglePowerAsync(DeviceAddress audioZoneAddress)
        {
            if (audioZoneAddress == null) throw new ArgumentNullException(nameof(audioZoneAddress));

            if (audioZoneAddress.ComponentType != 31)
                throw new InvalidDeviceAddressException(audioZoneAddress,
                    $"Invalid device component type. Type needs to be {ComponentType.AudioZone}");

            var metaData = await MetaDataEx.CreateMetaData()
                .AddAuthorization(_tokenSupplier, CancellationToken.None)
                .ConfigureAwait(false);
            try
            {
                await _audioClient.TogglePowerAsync(audioZoneAddress, metaData).ConfigureAwait(false);
            }
            catch (RpcException ex)
            {
                if (ex.Status.StatusCode == StatusCode.PermissionDenied)
                    throw new AuthorizationException(ex.Status.Detail, bool.Parse(ex.Trailers.GetValue("isguest")),
                        ex.Trailers.GetValue("username"),
                        audioZoneAddress);

                throw new Exception(ex.Message, ex);
            }
        }

        
        /// <summary>
        /// Sets an absolute volume for the zone. The byte is placed in SetVolumeRequest next to the
        /// address.
        /// </summary>
        public async Task SetVolumeAsync(DeviceAddress audioZoneAddress, byte volume)
        {
            if (audioZoneAddress == null) throw new ArgumentNullException(nameof(audioZoneAddress));

            if (audioZoneAddress.ComponentType != 31)
                throw new InvalidDeviceAddressException(audioZoneAddress,
                    $"Invalid device component type. Type needs to be {ComponentType.AudioZone}");

            // A byte cannot be negative, so only the upper bound of 100 can reject a value. For
            // example, 100 is accepted and 101 throws ArgumentOutOfRangeException before any
            // metadata is built.
            if (volume > 100 || volume < 0) throw new ArgumentOutOfRangeException(nameof(volume), "Volume ranges from 0 to 100");
            
            var metaData = await MetaDataEx.CreateMetaData()
                .AddAuthorization(_tokenSupplier, CancellationToken.None)
                .ConfigureAwait(false);
            try
            {
                // Volume and address travel together in one SetVolumeRequest, whereas the simple
                // commands send the bare DeviceAddress as their request.
                await _audioClient.SetVolumeAsync(new SetVolumeRequest()
                {
                    DeviceAddress = audioZoneAddress,
                    Volume = volume
                }, metaData).ConfigureAwait(false);
            }
            catch (RpcException ex)
            {
                if (ex.Status.StatusCode == StatusCode.PermissionDenied)
                    throw new AuthorizationException(ex.Status.Detail, bool.Parse(ex.Trailers.GetValue("isguest")),
                        ex.Trailers.GetValue("username"),
                        audioZoneAddress);

                throw new Exception(ex.Message, ex);
            }
        }
        
        /// <summary>
        /// Mutes the zone. The request carries only the address, so the server decides what mute
        /// means for the current volume.
        /// </summary>
        public async Task MuteVolumeAsync(DeviceAddress audioZoneAddress)
        {
            if (audioZoneAddress == null) throw new ArgumentNullException(nameof(audioZoneAddress));

            if (audioZoneAddress.ComponentType != 31)
                throw new InvalidDeviceAddressException(audioZoneAddress,
                    $"Invalid device component type. Type needs to be {ComponentType.AudioZone}");

            var metaData = await MetaDataEx.CreateMetaData()
                .AddAuthorization(_tokenSupplier, CancellationToken.None)
                .ConfigureAwait(false);
            try
            {
                await _audioClient.MuteVolumeAsync(audioZoneAddress, metaData).ConfigureAwait(false);
            }
            catch (RpcException ex)
            {
                if (ex.Status.StatusCode == StatusCode.PermissionDenied)
                    throw new AuthorizationException(ex.Status.Detail, bool.Parse(ex.Trailers.GetValue("isguest")),
                        ex.Trailers.GetValue("username"),
                        audioZoneAddress);

                throw new Exception(ex.Message, ex);
            }
        }
        
        /// <summary>
        /// Reverses MuteVolumeAsync for the same zone. It sends only the address, and no volume
        /// value is stored or restored on this side.
        /// </summary>
        public async Task UnMuteVolumeAsync(DeviceAddress audioZoneAddress)
        {
            if (audioZoneAddress == null) throw new ArgumentNullException(nameof(audioZoneAddress));

            if (audioZoneAddress.ComponentType != 31)
                throw new InvalidDeviceAddressException(audioZoneAddress,
                    $"Invalid device component type. Type needs to be {ComponentType.AudioZone}");

            var metaData = await MetaDataEx.CreateMetaData()
                .AddAuthorization(_tokenSupplier, CancellationToken.None)
                .ConfigureAwait(false);
            try
            {
                await _audioClient.UnMuteVolumeAsync(audioZoneAddress, metaData).ConfigureAwait(false);
            }
            catch (RpcException ex)
            {
                if (ex.Status.StatusCode == StatusCode.PermissionDenied)
                    throw new AuthorizationException(ex.Status.Detail, bool.Parse(ex.Trailers.GetValue("isguest")),
                        ex.Trailers.GetValue("username"),
                        audioZoneAddress);

                throw new Exception(ex.Message, ex);
            }
        }

        
        /// <summary>
        /// Selects an audio source by position. Unlike ActivatePresetAsync, this method applies no
        /// range check, and any byte value from 0 to 255 is sent as given.
        /// </summary>
        public async Task SetAudioSourceAsync(DeviceAddress audioZoneAddress, byte position)
        {
            if (audioZoneAddress == null) throw new ArgumentNullException(nameof(audioZoneAddress));

            if (audioZoneAddress.ComponentType != 31)
                throw new InvalidDeviceAddressException(audioZoneAddress,
                    $"Invalid device component type. Type needs to be {ComponentType.AudioZone}");

            var metaData = await MetaDataEx.CreateMetaData()
                .AddAuthorization(_tokenSupplier, CancellationToken.None)
                .ConfigureAwait(false);
            try
            {
                // The position byte goes into SetAudioSourceRequest.Position next to the zone
                // address.
                await _audioClient.SetAudioSourceAsync(new SetAudioSourceRequest()
                {
                    DeviceAddress = audioZoneAddress,
                    Position = position
                }, metaData).ConfigureAwait(false);
            }
            catch (RpcException ex)
            {
                if (ex.Status.StatusCode == StatusCode.PermissionDenied)
                    throw new AuthorizationException(ex.Status.Detail, bool.Parse(ex.Trailers.GetValue("isguest")),
                        ex.Trailers.GetValue("username"),
                        audioZoneAddress);

                throw new Exception(ex.Message, ex);
            }
        }

        /// <summary>
        /// Activates a stored preset on the zone, identified by a position byte.
        /// </summary>
        public async Task ActivatePresetAsync(DeviceAddress audioZoneAddress, byte position)
        {
            if (audioZoneAddress == null) throw new ArgumentNullException(nameof(audioZoneAddress));

            if (audioZoneAddress.ComponentType != 31)
                throw new InvalidDeviceAddressException(audioZoneAddress,
                    $"Invalid device component type. Type needs to be {ComponentType.AudioZone}");
            
            // The position must lie from 0 to 9 inclusive. Since a byte is never below 0, only
            // values from 10 upward are rejected. For example, 9 is sent and 10 throws before the
            // token is requested.
            if (position > 9 || position < 0) throw new ArgumentOutOfRangeException(nameof(position), "Position ranges from 0 to 9");

            var metaData = await MetaDataEx.CreateMetaData()
                .AddAuthorization(_tokenSupplier, CancellationToken.None)
                .ConfigureAwait(false);
            try
            {
                // Preset position and address are packed into ActivatePresetRequest, in the same
                // layout used for SetAudioSourceRequest.
                await _audioClient.ActivatePresetAsync(new ActivatePresetRequest()
                {
                    DeviceAddress = audioZoneAddress,
                    Position = position
                }, metaData).ConfigureAwait(false);
            }
            catch (RpcException ex)
            {
                if (ex.Status.StatusCode == StatusCode.PermissionDenied)
                    throw new AuthorizationException(ex.Status.Detail, bool.Parse(ex.Trailers.GetValue("isguest")),
                        ex.Trailers.GetValue("username"),
                        audioZoneAddress);

                throw new Exception(ex.Message, ex);
            }
        }

        /// <summary>
        /// Starts playback on the zone. The request carries only the address.
        /// </summary>
        public async Task PlayAsync(DeviceAddress audioZoneAddress)
        {
            if (audioZoneAddress == null) throw new ArgumentNullException(nameof(audioZoneAddress));

            if (audioZoneAddress.ComponentType != 31)
                throw new InvalidDeviceAddressException(audioZoneAddress,
                    $"Invalid device component type. Type needs to be {ComponentType.AudioZone}");

            var metaData = await MetaDataEx.CreateMetaData()
                .AddAuthorization(_tokenSupplier, CancellationToken.None)
                .ConfigureAwait(false);
            try
            {
                await _audioClient.PlayAsync(audioZoneAddress, metaData).ConfigureAwait(false);
            }
            catch (RpcException ex)
            {
                if (ex.Status.StatusCode == StatusCode.PermissionDenied)
                    throw new AuthorizationException(ex.Status.Detail, bool.Parse(ex.Trailers.GetValue("isguest")),
                        ex.Trailers.GetValue("username"),
                        audioZoneAddress);

                throw new Exception(ex.Message, ex);
            }
        }
        
        /// <summary>
        /// Pauses playback on the zone. Validation and error translation are the same as in
        /// PlayAsync.
        /// </summary>
        public async Task PauseAsync(DeviceAddress audioZoneAddress)
        {
            if (audioZoneAddress == null) throw new ArgumentNullException(nameof(audioZoneAddress));

            if (audioZoneAddress.ComponentType != 31)
                throw new InvalidDeviceAddressException(audioZoneAddress,
                    $"Invalid device component type. Type needs to be {ComponentType.AudioZone}");

            var metaData = await MetaDataEx.CreateMetaData()
                .AddAuthorization(_tokenSupplier, CancellationToken.None)
                .ConfigureAwait(false);
            try
            {
                await _audioClient.PauseAsync(audioZoneAddress, metaData).ConfigureAwait(false);
            }
            catch (RpcException ex)
            {
                if (ex.Status.StatusCode == StatusCode.PermissionDenied)
                    throw new AuthorizationException(ex.Status.Detail, bool.Parse(ex.Trailers.GetValue("isguest")),
                        ex.Trailers.GetValue("username"),
                        audioZoneAddress);

                throw new Exception(ex.Message, ex);
            }
        }
        
        /// <summary>
        /// Stops playback on the zone. This is a separate RPC from PauseAsync and is sent with the
        /// same address-only request.
        /// </summary>
        public async Task StopAsync(DeviceAddress audioZoneAddress)
        {
            if (audioZoneAddress == null) throw new ArgumentNullException(nameof(audioZoneAddress));

            if (audioZoneAddress.ComponentType != 31)
                throw new InvalidDeviceAddressException(audioZoneAddress,
                    $"Invalid device component type. Type needs to be {ComponentType.AudioZone}");

            var metaData = await MetaDataEx.CreateMetaData()
                .AddAuthorization(_tokenSupplier, CancellationToken.None)
                .ConfigureAwait(false);
            try
            {
                await _audioClient.StopAsync(audioZoneAddress, metaData).ConfigureAwait(false);
            }
            catch (RpcException ex)
            {
                if (ex.Status.StatusCode == StatusCode.PermissionDenied)
                    throw new AuthorizationException(ex.Status.Detail, bool.Parse(ex.Trailers.GetValue("isguest")),
                        ex.Trailers.GetValue("username"),
                        audioZoneAddress);

                throw new Exception(ex.Message, ex);
            }
        }

        /// <summary>
        /// Groups the zone with the zones passed in groupWith. Only audioZoneAddress goes through
        /// the null and ComponentType checks, and the entries in groupWith are added to the request
        /// as given.
        /// </summary>
        public async Task GroupWithAsync(DeviceAddress audioZoneAddress, params DeviceAddress[] groupWith)
        {
            if (audioZoneAddress == null) throw new ArgumentNullException(nameof(audioZoneAddress));

            if (audioZoneAddress.ComponentType != 31)
                throw new InvalidDeviceAddressException(audioZoneAddress,
                    $"Invalid device component type. Type needs to be {ComponentType.AudioZone}");

            var metaData = await MetaDataEx.CreateMetaData()
                .AddAuthorization(_tokenSupplier, CancellationToken.None)
                .ConfigureAwait(false);

            // The primary zone is set as DeviceAddress, and the zones to join are carried in a
            // separate repeated field.
            var request = new GroupWithRequest() {DeviceAddress = audioZoneAddress};
            // AddRange appends the params array in the caller's order. Calling the method with no
            // extra arguments gives an empty array, which leaves AudioZonesToGroup empty and still
            // sends the request.
            request.AudioZonesToGroup.AddRange(groupWith);
            
            
            try
            {
                await _audioClient.GroupWithAsync(request, metaData).ConfigureAwait(false);
            }
            catch (RpcException ex)
            {
                if (ex.Status.StatusCode == StatusCode.PermissionDenied)
                    throw new AuthorizationException(ex.Status.Detail, bool.Parse(ex.Trailers.GetValue("isguest")),
                        ex.Trailers.GetValue("username"),
                        audioZoneAddress);

                throw new Exception(ex.Message, ex);
            }
        }


        /// <summary>
        /// Moves the zone to the next or previous item. The type parameter defaults to the zero
        /// value of CycleAudioPresetRequest.Types.Type when the caller leaves it out.
        /// </summary>
        public async Task CycleAudioAsync(DeviceAddress audioZoneAddress, CycleDirection direction, CycleAudioPresetRequest.Types.Type type = default)
        {
            if (audioZoneAddress == null) throw new ArgumentNullException(nameof(audioZoneAddress));

            if (audioZoneAddress.ComponentType != 31)
                throw new InvalidDeviceAddressException(audioZoneAddress,
                    $"Invalid device component type. Type needs to be {ComponentType.AudioZone}");

            var metaData = await MetaDataEx.CreateMetaData()
                .AddAuthorization(_tokenSupplier, CancellationToken.None)
                .ConfigureAwait(false);
            try
            {
                // The local CycleDirection is mapped onto the proto enum. Next maps to Next, and
                // every other value maps to Previous, so no input can produce an unmapped
                // direction. The type argument is copied unchanged into CycleType.
                await _audioClient.CycleAudioAsync(new CycleAudioPresetRequest()
                {
                    DeviceAddress = audioZoneAddress,
                    Direction = direction == CycleDirection.Next
                        ? CycleAudioPresetRequest.Types.Direction.Next
                        : CycleAudioPresetRequest.Types.Direction.Previous,
                    CycleType = type
                }, metaData).ConfigureAwait(false);
            }
            catch (RpcException ex)
            {
                if (ex.Status.StatusCode == StatusCode.PermissionDenied)
                    throw new AuthorizationException(ex.Status.Detail, bool.Parse(ex.Trailers.GetValue("isguest")),
                        ex.Trailers.GetValue("username"),
                        audioZoneAddress);

                throw new Exception(ex.Message, ex);
            }
        }

        /// <summary>
        /// Plays from Spotify
        /// </summary>
        public async Task PlaySpotifyAsync(DeviceAddress audioZoneAddress, string spotifyId, PlaySpotifyRequest.Types.ItemType itemType)
        {
            // Checks the address only. spotifyId and itemType are placed in the request without
            // validation, and the server handles any problem with them.
            if (audioZoneAddress == null) throw new ArgumentNullException(nameof(audioZoneAddress));

            if (audioZoneAddress.ComponentType != 31)
                throw new InvalidDeviceAddressException(audioZoneAddress,
                    $"Invalid device component type. Type needs to be {ComponentType.AudioZone}");

            // The token is fetched after validation and before the call, as in every other method.
            // A failure from the supplier therefore surfaces without being wrapped.
            var metaData = await MetaDataEx.CreateMetaData()
                .AddAuthorization(_tokenSupplier, CancellationToken.None)
                .ConfigureAwait(false);
            try
            {
                // AudioId holds the id string and AudioItemType holds the item-type enum. The
                // server receives them together with the zone address in a single
                // PlaySpotifyRequest.
                await _audioClient.PlaySpotifyAsync(new PlaySpotifyRequest()
                {
                    DeviceAddress = audioZoneAddress,
                    AudioId = spotifyId,
                    AudioItemType = itemType,
                }, metaData).ConfigureAwait(false);
            }
            catch (RpcException ex)
            {
                if (ex.Status.StatusCode == StatusCode.PermissionDenied)
                    throw new AuthorizationException(ex.Status.Detail, bool.Parse(ex.Trailers.GetValue("isguest")),
                        ex.Trailers.GetValue("username"),
                        audioZoneAddress);

                throw new Exception(ex.Message, ex);
            }
        }
        
        /// <summary>
        /// Plays from Deezer
        /// </summary>
        public async Task PlayDeezerAsync(DeviceAddress audioZoneAddress, string deezerId, PlayDeezerRequest.Types.ItemType itemType)
        {
            // Follows the same validation as PlaySpotifyAsync. deezerId and itemType are passed
            // through without checks.
            if (audioZoneAddress == null) throw new ArgumentNullException(nameof(audioZoneAddress));

            if (audioZoneAddress.ComponentType != 31)
                throw new InvalidDeviceAddressException(audioZoneAddress,
                    $"Invalid device component type. Type needs to be {ComponentType.AudioZone}");

            var metaData = await MetaDataEx.CreateMetaData()
                .AddAuthorization(_tokenSupplier, CancellationToken.None)
                .ConfigureAwait(false);
            try
            {
                // Builds PlayDeezerRequest with the same three fields as PlaySpotifyRequest: the
                // address, the id string as AudioId, and the item type as AudioItemType.
                await _audioClient.PlayDeezerAsync(new PlayDeezerRequest()
                {
                    DeviceAddress = audioZoneAddress,
                    AudioId = deezerId,
                    AudioItemType = itemType,
                }, metaData).ConfigureAwait(false);
            }
            catch (RpcException ex)
            {
                if (ex.Status.StatusCode == StatusCode.PermissionDenied)
                    throw new AuthorizationException(ex.Status.Detail, bool.Parse(ex.Trailers.GetValue("isguest")),
                        ex.Trailers.GetValue("username"),
                        audioZoneAddress);

                throw new Exception(ex.Message, ex);
            }
        }

        /// <summary>
        /// Resumes playback through its own RPC, sending only the address, which is separate from
        /// PlayAsync.
        /// </summary>
        public async Task ResumeAsync(DeviceAddress audioZoneAddress)
        {
            if (audioZoneAddress == null) throw new ArgumentNullException(nameof(audioZoneAddress));

            if (audioZoneAddress.ComponentType != 31)
                throw new InvalidDeviceAddressException(audioZoneAddress,
                    $"Invalid device component type. Type needs to be {ComponentType.AudioZone}");

            var metaData = await MetaDataEx.CreateMetaData()
                .AddAuthorization(_tokenSupplier, CancellationToken.None)
                .ConfigureAwait(false);
            try
            {
                await _audioClient.ResumeAsync(audioZoneAddress, metaData).ConfigureAwait(false);
            }
            catch (RpcException ex)
            {
                if (ex.Status.StatusCode == StatusCode.PermissionDenied)
                    throw new AuthorizationException(ex.Status.Detail, bool.Parse(ex.Trailers.GetValue("isguest")),
                        ex.Trailers.GetValue("username"),
                        audioZoneAddress);

                throw new Exception(ex.Message, ex);
            }
        }

        /// <summary>
        /// Asks the server to raise the zone's volume by its own step. No amount is sent, and no
        /// 0-to-100 check applies here because the client sends no value.
        /// </summary>
        public async Task VolumeUpAsync(DeviceAddress audioZoneAddress)
        {
            if (audioZoneAddress == null) throw new ArgumentNullException(nameof(audioZoneAddress));

            if (audioZoneAddress.ComponentType != 31)
                throw new InvalidDeviceAddressException(audioZoneAddress,
                    $"Invalid device component type. Type needs to be {ComponentType.AudioZone}");

            var metaData = await MetaDataEx.CreateMetaData()
                .AddAuthorization(_tokenSupplier, CancellationToken.None)
                .ConfigureAwait(false);
            try
            {
                await _audioClient.VolumeUpAsync(audioZoneAddress, metaData).ConfigureAwait(false);
            }
            catch (RpcException ex)
            {
                if (ex.Status.StatusCode == StatusCode.PermissionDenied)
                    throw new AuthorizationException(ex.Status.Detail, bool.Parse(ex.Trailers.GetValue("isguest")),
                        ex.Trailers.GetValue("username"),
                        audioZoneAddress);

                throw new Exception(ex.Message, ex);
            }
        }

        /// <summary>
        /// The counterpart of VolumeUpAsync: it sends only the address and leaves the size of the
        /// step and any lower bound to the server.
        /// </summary>
        public async Task VolumeDownAsync(DeviceAddress audioZoneAddress)
        {
            if (audioZoneAddress == null) throw new ArgumentNullException(nameof(audioZoneAddress));

            if (audioZoneAddress.ComponentType != 31)
                throw new InvalidDeviceAddressException(audioZoneAddress,
                    $"Invalid device component type. Type needs to be {ComponentType.AudioZone}");

            var metaData = await MetaDataEx.CreateMetaData()
                .AddAuthorization(_tokenSupplier, CancellationToken.None)
                .ConfigureAwait(false);
            try
            {
                await _audioClient.VolumeDownAsync(audioZoneAddress, metaData).ConfigureAwait(false);
            }
            catch (RpcException ex)
            {
                if (ex.Status.StatusCode == StatusCode.PermissionDenied)
                    throw new AuthorizationException(ex.Status.Detail, bool.Parse(ex.Trailers.GetValue("isguest")),
                        ex.Trailers.GetValue("username"),
                        audioZoneAddress);

                throw new Exception(ex.Message, ex);
            }
        }
    }
}
