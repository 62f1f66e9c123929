/*
 * Validates audio-zone commands and forwards them to the AMQP base class. Each public method
 * rejects a null address first, then any address whose ComponentType is not AudioZone, and then,
 * for preset position and volume only, numbers out of range. Only after that does it build a
 * message and return the Task from SendMessageAsync, passing "AudioService" and its own method
 * name as strings. Commands without extra data pass the DeviceAddress itself as the message, while
 * commands with parameters wrap the address in a request object. The class holds no state of its
 * own; everything it needs arrives through the delegates given to the base constructor.
 */
using System;
using System.Reactive;
using System.Threading;
using System.Threading.Tasks;
using be.cyladex.g3.proto.endpoints;
using Google.Protobuf;
using RabbitMQ.Client;
using Cyladex.Doip.Connection.Core.Exceptions;
using Cyladex.Doip.Connection.Core.Interfaces;

namespace Cyladex.Doip.Connection.Core.Services.Amqp
{
    /// <summary>
    /// Implements IAudio on top of AmqpServiceBase. Every member is a thin validation layer, and
    /// the sending itself is left to the inherited SendMessageAsync.
    /// </summary>
    internal class AudioClientService : AmqpServiceBase, IAudio
    {
        /// <summary>
        /// Forwards all six arguments to the base unchanged. The suppliers are delegates, so the
        /// channel, token pair, queue name and retry policy are produced only when invoked, not
        /// fixed at construction.
        /// </summary>
        public AudioClientService(string outExchange, string routingKeyDoipProtocol, Func<IModel> connection,
            Func<CancellationToken, Task<Tuple<string, string>>> tokenSupplier, Func<string> queueNameSupplier, Func<RetryPolicy> retryPolicy) : base(
            outExchange, routingKeyDoipProtocol, connection, tokenSupplier, queueNameSupplier, retryPolicy)
        {
        }

        /// <summary>
        /// Sends an ActivatePresetRequest for preset slot position. No method here is marked async,
        /// so every validation exception is thrown directly to the caller before any Task exists,
        /// rather than being stored in the returned Task.
        /// </summary>
        public Task ActivatePresetAsync(DeviceAddress audioZoneAddress, byte position)
        {
            // Null is checked before ComponentType is read; without this order, the type check
            // below would throw NullReferenceException instead of ArgumentNullException.
            if (audioZoneAddress == null)
            {
                throw new ArgumentNullException(nameof(audioZoneAddress));
            }

            // The address stores ComponentType as a uint, so the enum is cast for the comparison.
            // For example, an address of any other component type throws
            // InvalidDeviceAddressException, whose message names AudioZone.
            if (audioZoneAddress.ComponentType != (uint)ComponentType.AudioZone)
            {
                throw new InvalidDeviceAddressException(audioZoneAddress,
                    $@"Invalid device component type. Type needs to be {ComponentType.AudioZone}");
            }

            // Accepts positions 0 through 9. Because position is a byte, values from 10 up to 255
            // throw ArgumentOutOfRangeException and nothing is sent.
            if ((position > 9 || position < 0))
            {
                throw new ArgumentOutOfRangeException(nameof(position), "Position ranges from 0 to 9");
            }

        
            var request = new ActivatePresetRequest
            {
                DeviceAddress = audioZoneAddress,
                Position = position
            };



            // The Task is returned straight from the base without awaiting, and the address is
            // passed again as the last argument alongside the request.
            return SendMessageAsync(request, "AudioService", "ActivatePresetAsync",
                audioZoneAddress);
        }

        /// <summary>
        /// Groups this zone with the addresses in groupWith. Only the main address is validated;
        /// entries of groupWith get no null or type check here. Calling with no extra arguments
        /// gives an empty params array and so an empty list.
        /// </summary>
        public Task GroupWithAsync(DeviceAddress audioZoneAddress, params DeviceAddress[] groupWith)
        {
            if (audioZoneAddress == null)
            {
                throw new ArgumentNullException(nameof(audioZoneAddress));
            }

            if (audioZoneAddress.ComponentType != (uint)ComponentType.AudioZone)
            {
                throw new InvalidDeviceAddressException(audioZoneAddress,
                    $@"Invalid device component type. Type needs to be {ComponentType.AudioZone}");
            }
      
            var request = new GroupWithRequest
            {
                DeviceAddress = audioZoneAddress
            };
         
            // Entries are appended in the order given, duplicates included. AddRange is used after
            // the initializer because a protobuf repeated field is a read-only property and cannot
            // be assigned there.
            request.AudioZonesToGroup.AddRange(groupWith);


            return SendMessageAsync(request, "AudioService", "GroupWithAsync",
                audioZoneAddress);
        }

        /// <summary>
        /// No request type wraps this command: the validated DeviceAddress itself is the first
        /// argument to SendMessageAsync. Pause, Play, both power setters, Resume, Stop,
        /// TogglePower, UnMuteVolume, VolumeDown and VolumeUp use the same pattern.
        /// </summary>
        public Task MuteVolumeAsync(DeviceAddress audioZoneAddress)
        {
            if (audioZoneAddress == null)
            {
                throw new ArgumentNullException(nameof(audioZoneAddress));
            }

            if (audioZoneAddress.ComponentType != (uint)ComponentType.AudioZone)
            {
                throw new InvalidDeviceAddressException(audioZoneAddress,
                    $@"Invalid device component type. Type needs to be {ComponentType.AudioZone}");
            }


            return SendMessageAsync(audioZoneAddress, "AudioService", "MuteVolumeAsync",
                audioZoneAddress);
        }

        public Task PauseAsync(DeviceAddress audioZoneAddress)
        {
            if (audioZoneAddress == null)
            {
                throw new ArgumentNullException(nameof(audioZoneAddress));
            }

            if (audioZoneAddress.ComponentType != (uint)ComponentType.AudioZone)
            {
                throw new InvalidDeviceAddressException(audioZoneAddress,
                    $@"Invalid device component type. Type needs to be {ComponentType.AudioZone}");
            }


            return SendMessageAsync(audioZoneAddress, "AudioService", "PauseAsync",
                audioZoneAddress);
        }

        public Task PlayAsync(DeviceAddress audioZoneAddress)
        {
            if (audioZoneAddress == null)
            {
                throw new ArgumentNullException(nameof(audioZoneAddress));
            }

            if (audioZoneAddress.ComponentType != (uint)ComponentType.AudioZone)
            {
                throw new InvalidDeviceAddressException(audioZoneAddress,
                    $@"Invalid device component type. Type needs to be {ComponentType.AudioZone}");
            }


            return SendMessageAsync(audioZoneAddress, "AudioService", "PlayAsync",
                audioZoneAddress);
        }

        /// <summary>
        /// deezerId and itemType are copied into PlayDeezerRequest without any check on the id's
        /// content or format.
        /// </summary>
        public Task PlayDeezerAsync(DeviceAddress audioZoneAddress, string deezerId, PlayDeezerRequest.Types.ItemType itemType)
        {
            if (audioZoneAddress == null)
            {
                throw new ArgumentNullException(nameof(audioZoneAddress));
            }

            if (audioZoneAddress.ComponentType != (uint)ComponentType.AudioZone)
            {
                throw new InvalidDeviceAddressException(audioZoneAddress,
                    $@"Invalid device component type. Type needs to be {ComponentType.AudioZone}");
            }
            var request = new PlayDeezerRequest
            {
                DeviceAddress = audioZoneAddress,
                AudioId = deezerId,
                AudioItemType = itemType
            };
            return SendMessageAsync(request, "AudioService", "PlayDeezerAsync",
                audioZoneAddress);
        }

        /// <summary>
        /// Mirrors PlayDeezerAsync but builds a PlaySpotifyRequest, with its own ItemType enum, and
        /// sends it under the name "PlaySpotifyAsync".
        /// </summary>
        public Task PlaySpotifyAsync(DeviceAddress audioZoneAddress, string spotifyId, PlaySpotifyRequest.Types.ItemType itemType)
        {
            if (audioZoneAddress == null)
            {
                throw new ArgumentNullException(nameof(audioZoneAddress));
            }

            if (audioZoneAddress.ComponentType != (uint)ComponentType.AudioZone)
            {
                throw new InvalidDeviceAddressException(audioZoneAddress,
                    $@"Invalid device component type. Type needs to be {ComponentType.AudioZone}");
            }
            var request = new PlaySpotifyRequest
            {
                DeviceAddress = audioZoneAddress,
                AudioId = spotifyId,
                AudioItemType = itemType
            };
            return SendMessageAsync(request, "AudioService", "PlaySpotifyAsync",
                audioZoneAddress);
        }

        /// <summary>
        /// SetPowerOffAsync, SetPowerOnAsync and TogglePowerAsync differ only in the method-name
        /// string they pass on; the message in all three is the same bare address.
        /// </summary>
        public Task SetPowerOffAsync(DeviceAddress audioZoneAddress)
        {
            if (audioZoneAddress == null)
            {
                throw new ArgumentNullException(nameof(audioZoneAddress));
            }

            if (audioZoneAddress.ComponentType != (uint)ComponentType.AudioZone)
            {
                throw new InvalidDeviceAddressException(audioZoneAddress,
                    $@"Invalid device component type. Type needs to be {ComponentType.AudioZone}");
            }


            return SendMessageAsync(audioZoneAddress, "AudioService", "SetPowerOffAsync",
                audioZoneAddress);
        }

        public Task SetPowerOnAsync(DeviceAddress audioZoneAddress)
        {
            if (audioZoneAddress == null)
            {
                throw new ArgumentNullException(nameof(audioZoneAddress));
            }

            if (audioZoneAddress.ComponentType != (uint)ComponentType.AudioZone)
            {
                throw new InvalidDeviceAddressException(audioZoneAddress,
                    $@"Invalid device component type. Type needs to be {ComponentType.AudioZone}");
            }

               

            return SendMessageAsync(audioZoneAddress, "AudioService", "SetPowerOnAsync",
                audioZoneAddress);
        }

		/// <summary>
		/// Kept separate from PlayAsync: the message is identical, but the method-name string sent
		/// is "ResumeAsync".
		/// </summary>
		public Task ResumeAsync(DeviceAddress audioZoneAddress)
        {
            if (audioZoneAddress == null)
            {
                throw new ArgumentNullException(nameof(audioZoneAddress));
            }

            if (audioZoneAddress.ComponentType != (uint)ComponentType.AudioZone)
            {
                throw new InvalidDeviceAddressException(audioZoneAddress,
                    $@"Invalid device component type. Type needs to be {ComponentType.AudioZone}");
            }

         

            return SendMessageAsync(audioZoneAddress, "AudioService", "ResumeAsync",
                audioZoneAddress);
        }

        /// <summary>
        /// Volume is a byte, so the check lets 0 through 100 pass and throws for 101 to 255. For
        /// example, 150 throws before any request is built.
        /// </summary>
        public Task SetVolumeAsync(DeviceAddress audioZoneAddress, byte volume)
        {
            if (audioZoneAddress == null)
            {
                throw new ArgumentNullException(nameof(audioZoneAddress));
            }
      
            if (audioZoneAddress.ComponentType != (uint)ComponentType.AudioZone)
            {
                throw new InvalidDeviceAddressException(audioZoneAddress,
                    $@"Invalid device component type. Type needs to be {ComponentType.AudioZone}");
            }

            if ((volume > 100 || volume < 0))
            {
                throw new ArgumentOutOfRangeException(nameof(volume), "Volume ranges from 0 to 100");
            }

          
            var request = new SetVolumeRequest
            {
                DeviceAddress = audioZoneAddress,
              
                Volume = volume
                
            };
         




            // The request carries the zone address and the accepted volume; the address is also
            // passed as the final argument.
            return SendMessageAsync(request, "AudioService", "SetVolumeAsync",
                audioZoneAddress);
        }

        public Task StopAsync(DeviceAddress audioZoneAddress)
        {
            if (audioZoneAddress == null)
            {
                throw new ArgumentNullException(nameof(audioZoneAddress));
            }

            if (audioZoneAddress.ComponentType != (uint)ComponentType.AudioZone)
            {
                throw new InvalidDeviceAddressException(audioZoneAddress,
                    $@"Invalid device component type. Type needs to be {ComponentType.AudioZone}");
            }


            return SendMessageAsync(audioZoneAddress, "AudioService", "StopAsync",
                audioZoneAddress);
        }

        /// <summary>
        /// Unlike ActivatePresetAsync, position here has no range check, so any byte from 0 to 255
        /// is placed in SetAudioSourceRequest.
        /// </summary>
        public Task SetAudioSourceAsync(DeviceAddress audioZoneAddress, byte position)
        {
            if (audioZoneAddress == null)
            {
                throw new ArgumentNullException(nameof(audioZoneAddress));
            }

            if (audioZoneAddress.ComponentType != (uint)ComponentType.AudioZone)
            {
                throw new InvalidDeviceAddressException(audioZoneAddress,
                    $@"Invalid device component type. Type needs to be {ComponentType.AudioZone}");
            }

          
            var request = new SetAudioSourceRequest
            {
                DeviceAddress = audioZoneAddress,
                Position = position

            };

            return SendMessageAsync(request, "AudioService", "SetAudioSourceAsync",
                audioZoneAddress);
        }

        public Task TogglePowerAsync(DeviceAddress audioZoneAddress)
        {
            if (audioZoneAddress == null)
            {
                throw new ArgumentNullException(nameof(audioZoneAddress));
            }

            if (audioZoneAddress.ComponentType != (uint)ComponentType.AudioZone)
            {
                throw new InvalidDeviceAddressException(audioZoneAddress,
                    $@"Invalid device component type. Type needs to be {ComponentType.AudioZone}");
            }


            return SendMessageAsync(audioZoneAddress, "AudioService", "TogglePowerAsync",
                audioZoneAddress);
        }

        public Task UnMuteVolumeAsync(DeviceAddress audioZoneAddress)
        {
            if (audioZoneAddress == null)
            {
                throw new ArgumentNullException(nameof(audioZoneAddress));
            }

            if (audioZoneAddress.ComponentType != (uint)ComponentType.AudioZone)
            {
                throw new InvalidDeviceAddressException(audioZoneAddress,
                    $@"Invalid device component type. Type needs to be {ComponentType.AudioZone}");
            }


            return SendMessageAsync(audioZoneAddress, "AudioService", "UnMuteVolumeAsync",
                audioZoneAddress);
        }

		/// <summary>
		/// Volume steps carry no size or amount; only the validated address is sent, under the name
		/// "VolumeDownAsync".
		/// </summary>
		public Task VolumeDownAsync(DeviceAddress audioZoneAddress)
        {
            if (audioZoneAddress == null)
            {
                throw new ArgumentNullException(nameof(audioZoneAddress));
            }

            if (audioZoneAddress.ComponentType != (uint)ComponentType.AudioZone)
            {
                throw new InvalidDeviceAddressException(audioZoneAddress,
                    $@"Invalid device component type. Type needs to be {ComponentType.AudioZone}");
            }

    
          

            return SendMessageAsync(audioZoneAddress, "AudioService", "VolumeDownAsync",
                audioZoneAddress);
        }

        /// <summary>
        /// Same as VolumeDownAsync except for the method-name string "VolumeUpAsync".
        /// </summary>
        public Task VolumeUpAsync(DeviceAddress audioZoneAddress)
        {
            if (audioZoneAddress == null)
            {
                throw new ArgumentNullException(nameof(audioZoneAddress));
            }

            if (audioZoneAddress.ComponentType != (uint)ComponentType.AudioZone)
            {
                throw new InvalidDeviceAddressException(audioZoneAddress,
                    $@"Invalid device component type. Type needs to be {ComponentType.AudioZone}");
            }

          
            return SendMessageAsync(audioZoneAddress, "AudioService", "VolumeUpAsync",
                audioZoneAddress);
        }

        /// <summary>
        /// When no type is passed, the cycle type is left Undefined.
        /// </summary>
        public Task CycleAudioAsync(DeviceAddress audioZoneAddress, CycleDirection direction, CycleAudioPresetRequest.Types.Type type = CycleAudioPresetRequest.Types.Type.Undefined)
        {
       

            // The address is validated exactly as in the other methods before direction and type
            // are read.
            if (audioZoneAddress == null)
            {
                throw new ArgumentNullException(nameof(audioZoneAddress));
            }

            if (audioZoneAddress.ComponentType != (uint)ComponentType.AudioZone)
            {
                throw new InvalidDeviceAddressException(audioZoneAddress,
                    $@"Invalid device component type. Type needs to be {ComponentType.AudioZone}");
            }
            // The shared CycleDirection is mapped onto the request's own enum: Next becomes Next,
            // and every other value becomes Previous. For example, CycleDirection.Previous sends
            // Previous. The type argument is copied as given.
            var request = new CycleAudioPresetRequest
            {
                DeviceAddress = audioZoneAddress,
                Direction =  direction == CycleDirection.Next ? CycleAudioPresetRequest.Types.Direction.Next : CycleAudioPresetRequest.Types.Direction.Previous,
                CycleType = type
            };
            return SendMessageAsync(request, "AudioService", "CycleAudioAsync",
                audioZoneAddress);
        }
    }
}
