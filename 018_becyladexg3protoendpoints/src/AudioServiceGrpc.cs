/*
 * Connects an audio-control remote procedure service to gRPC. Ten protobuf marshallers convert
 * request and response messages to bytes and back. Twenty-three unary method descriptors each pair
 * a call name with its request marshaller and the shared Empty response marshaller. Servers
 * subclass AudioServiceBase, whose handlers all fail with Unimplemented until overridden, and
 * register it through either BindService overload, which maps every descriptor to its handler.
 * Clients use AudioServiceClient, where every call comes in four forms (blocking or async, with
 * loose arguments or with a CallOptions), and all four reach the CallInvoker with the same
 * descriptor. Descriptors, base handlers, client methods and both BindService lists must change
 * together, because the server matches an incoming call only by its service and method name.
 */
#pragma warning disable 0414, 1591, 8981
#region Designer generated code

using grpc = global::Grpc.Core;

namespace be.cyladex.g3.proto.endpoints {
  /// <summary>
  /// *************************  SERVICE DEFINITIONS  *************************
  /// </summary>
  public static partial class AudioService
  {
    /// <summary>
    /// Service part of every call path: gRPC routes a call as "/" plus this value plus "/" plus the
    /// method name, so client and server must agree on it exactly. The descriptor fields below read
    /// it while the type initializes, so it has to stay declared above them.
    /// </summary>
    static readonly string __ServiceName = "be.cyladex.g3.endpoints.services.AudioService";

    /// <summary>
    /// Serializer shared by all ten marshallers. A message that implements IBufferMessage is
    /// written straight into the transport's buffer writer, with no intermediate array. Any other
    /// message is first copied into a byte array. Both paths end in a Complete call, without which
    /// the payload is never handed to gRPC.
    /// </summary>
    static void __Helper_SerializeMessage(global::Google.Protobuf.IMessage message, grpc::SerializationContext context)
    {
      // Checked on the message instance for each call. The deserializer below has only a type and
      // no instance, so it caches the same test per type instead.
      if (message is global::Google.Protobuf.IBufferMessage)
      {
        // The payload length is declared before GetBufferWriter is used, so the context knows how
        // much room the writer needs. CalculateSize walks the whole message, so a large message is
        // traversed once here and again by the write.
        context.SetPayloadLength(message.CalculateSize());
        // Writes the encoded fields into the writer taken from the context. Nothing is returned,
        // because the bytes land in the context's own buffer.
        global::Google.Protobuf.MessageExtensions.WriteTo(message, context.GetBufferWriter());
        // The parameterless Complete marks the buffer-writer payload as finished. The return keeps
        // the fallback below from completing the same context a second time.
        context.Complete();
        return;
      }
      // Fallback for messages without buffer support: ToByteArray allocates one array of the full
      // encoded size, and Complete(byte[]) passes it on whole.
      context.Complete(global::Google.Protobuf.MessageExtensions.ToByteArray(message));
    }

    /// <summary>
    /// Generic static holder. The runtime gives each closed type, such as
    /// __Helper_MessageCache&lt;SetVolumeRequest&gt;, its own copy of the field, so the reflection
    /// test runs once per message type rather than once per call.
    /// </summary>
    static class __Helper_MessageCache<T>
    {
      /// <summary>
      /// True when T implements IBufferMessage. For example, if the DeviceAddress class implements
      /// that interface, this is true for DeviceAddress, and every DeviceAddress payload takes the
      /// sequence branch in the deserializer.
      /// </summary>
      public static readonly bool IsBufferMessage = global::System.Reflection.IntrospectionExtensions.GetTypeInfo(typeof(global::Google.Protobuf.IBufferMessage)).IsAssignableFrom(typeof(T));
    }

    /// <summary>
    /// Deserializer shared by all marshallers. It receives the parser of the concrete message type
    /// and picks the input form from the cached flag. If the bytes are malformed, the parser's
    /// exception propagates out of this method, and no partially filled message is returned.
    /// </summary>
    static T __Helper_DeserializeMessage<T>(grpc::DeserializationContext context, global::Google.Protobuf.MessageParser<T> parser) where T : global::Google.Protobuf.IMessage<T>
    {
      // Reads the per-type static flag, so a parse involves no reflection after the first message
      // of each type.
      if (__Helper_MessageCache<T>.IsBufferMessage)
      {
        // Parses straight from the received segments, without first joining them into one array.
        return parser.ParseFrom(context.PayloadAsReadOnlySequence());
      }
      // Message types without buffer support get the payload copied into a new contiguous array
      // first, which costs one allocation per received message.
      return parser.ParseFrom(context.PayloadAsNewBuffer());
    }

    /// <summary>
    /// Marshaller for DeviceAddress, the request type of fifteen of the twenty-three calls: power,
    /// volume steps, mute, playback, Next, Previous and ContinuousVolumeStop. Marshallers.Create
    /// pairs the shared serializer with a lambda that supplies the DeviceAddress parser. It must
    /// stay declared before the method descriptors, because static readonly initializers run in
    /// text order and a descriptor built earlier would capture null.
    /// </summary>
    [global::System.Diagnostics.CodeAnalysis.SuppressMessage("GeneratedCodeAnalysis", "CA1507:Use nameof in place of string literal", Justification = "Code is generated", Scope = "member")]
    static readonly grpc::Marshaller<global::be.cyladex.g3.proto.endpoints.DeviceAddress> __Marshaller_be_cyladex_g3_endpoints_DeviceAddress = grpc::Marshallers.Create(__Helper_SerializeMessage, x => __Helper_DeserializeMessage(x, global::be.cyladex.g3.proto.endpoints.DeviceAddress.Parser));
    /// <summary>
    /// Marshaller for Empty, the response type of every call in this service. No call returns data;
    /// success shows only as the call completing without an RpcException.
    /// </summary>
    [global::System.Diagnostics.CodeAnalysis.SuppressMessage("GeneratedCodeAnalysis", "CA1507:Use nameof in place of string literal", Justification = "Code is generated", Scope = "member")]
    static readonly grpc::Marshaller<global::Google.Protobuf.WellKnownTypes.Empty> __Marshaller_google_protobuf_Empty = grpc::Marshallers.Create(__Helper_SerializeMessage, x => __Helper_DeserializeMessage(x, global::Google.Protobuf.WellKnownTypes.Empty.Parser));
    /// <summary>
    /// Request marshaller used only by ContinuousVolumeStart. ContinuousVolumeStop takes a plain
    /// DeviceAddress, so the two calls do not share a request type.
    /// </summary>
    [global::System.Diagnostics.CodeAnalysis.SuppressMessage("GeneratedCodeAnalysis", "CA1507:Use nameof in place of string literal", Justification = "Code is generated", Scope = "member")]
    static readonly grpc::Marshaller<global::be.cyladex.g3.proto.endpoints.ContinuousVolumeStartRequest> __Marshaller_be_cyladex_g3_endpoints_services_ContinuousVolumeStartRequest = grpc::Marshallers.Create(__Helper_SerializeMessage, x => __Helper_DeserializeMessage(x, global::be.cyladex.g3.proto.endpoints.ContinuousVolumeStartRequest.Parser));
    /// <summary>
    /// Marshaller for SetVolumeRequest, used only by SetVolume. The field name includes a services
    /// segment, but the C# type sits in the endpoints namespace, so trace it by its type rather
    /// than by the field name.
    /// </summary>
    [global::System.Diagnostics.CodeAnalysis.SuppressMessage("GeneratedCodeAnalysis", "CA1507:Use nameof in place of string literal", Justification = "Code is generated", Scope = "member")]
    static readonly grpc::Marshaller<global::be.cyladex.g3.proto.endpoints.SetVolumeRequest> __Marshaller_be_cyladex_g3_endpoints_services_SetVolumeRequest = grpc::Marshallers.Create(__Helper_SerializeMessage, x => __Helper_DeserializeMessage(x, global::be.cyladex.g3.proto.endpoints.SetVolumeRequest.Parser));
    /// <summary>
    /// Request marshaller for SetAudioSource, the only call whose payload is a
    /// SetAudioSourceRequest.
    /// </summary>
    [global::System.Diagnostics.CodeAnalysis.SuppressMessage("GeneratedCodeAnalysis", "CA1507:Use nameof in place of string literal", Justification = "Code is generated", Scope = "member")]
    static readonly grpc::Marshaller<global::be.cyladex.g3.proto.endpoints.SetAudioSourceRequest> __Marshaller_be_cyladex_g3_endpoints_services_SetAudioSourceRequest = grpc::Marshallers.Create(__Helper_SerializeMessage, x => __Helper_DeserializeMessage(x, global::be.cyladex.g3.proto.endpoints.SetAudioSourceRequest.Parser));
    /// <summary>
    /// Request marshaller for ActivatePreset. Like every marshaller here it binds only the type's
    /// Parser, so fields added to ActivatePresetRequest travel without any change in this class.
    /// </summary>
    [global::System.Diagnostics.CodeAnalysis.SuppressMessage("GeneratedCodeAnalysis", "CA1507:Use nameof in place of string literal", Justification = "Code is generated", Scope = "member")]
    static readonly grpc::Marshaller<global::be.cyladex.g3.proto.endpoints.ActivatePresetRequest> __Marshaller_be_cyladex_g3_endpoints_services_ActivatePresetRequest = grpc::Marshallers.Create(__Helper_SerializeMessage, x => __Helper_DeserializeMessage(x, global::be.cyladex.g3.proto.endpoints.ActivatePresetRequest.Parser));
    /// <summary>
    /// Marshaller for CycleAudioPresetRequest. It is used by the call named CycleAudio, not by a
    /// method named after the request type.
    /// </summary>
    [global::System.Diagnostics.CodeAnalysis.SuppressMessage("GeneratedCodeAnalysis", "CA1507:Use nameof in place of string literal", Justification = "Code is generated", Scope = "member")]
    static readonly grpc::Marshaller<global::be.cyladex.g3.proto.endpoints.CycleAudioPresetRequest> __Marshaller_be_cyladex_g3_endpoints_services_CycleAudioPresetRequest = grpc::Marshallers.Create(__Helper_SerializeMessage, x => __Helper_DeserializeMessage(x, global::be.cyladex.g3.proto.endpoints.CycleAudioPresetRequest.Parser));
    /// <summary>
    /// Request marshaller for PlaySpotify; only that descriptor references it.
    /// </summary>
    [global::System.Diagnostics.CodeAnalysis.SuppressMessage("GeneratedCodeAnalysis", "CA1507:Use nameof in place of string literal", Justification = "Code is generated", Scope = "member")]
    static readonly grpc::Marshaller<global::be.cyladex.g3.proto.endpoints.PlaySpotifyRequest> __Marshaller_be_cyladex_g3_endpoints_services_PlaySpotifyRequest = grpc::Marshallers.Create(__Helper_SerializeMessage, x => __Helper_DeserializeMessage(x, global::be.cyladex.g3.proto.endpoints.PlaySpotifyRequest.Parser));
    /// <summary>
    /// Request marshaller for PlayDeezer. It makes the same buffer-or-array choice as every other
    /// marshaller, in both directions.
    /// </summary>
    [global::System.Diagnostics.CodeAnalysis.SuppressMessage("GeneratedCodeAnalysis", "CA1507:Use nameof in place of string literal", Justification = "Code is generated", Scope = "member")]
    static readonly grpc::Marshaller<global::be.cyladex.g3.proto.endpoints.PlayDeezerRequest> __Marshaller_be_cyladex_g3_endpoints_services_PlayDeezerRequest = grpc::Marshallers.Create(__Helper_SerializeMessage, x => __Helper_DeserializeMessage(x, global::be.cyladex.g3.proto.endpoints.PlayDeezerRequest.Parser));
    /// <summary>
    /// Request marshaller for GroupWith, the last call in the service. Like the other marshallers,
    /// it must precede the descriptors that reference it.
    /// </summary>
    [global::System.Diagnostics.CodeAnalysis.SuppressMessage("GeneratedCodeAnalysis", "CA1507:Use nameof in place of string literal", Justification = "Code is generated", Scope = "member")]
    static readonly grpc::Marshaller<global::be.cyladex.g3.proto.endpoints.GroupWithRequest> __Marshaller_be_cyladex_g3_endpoints_services_GroupWithRequest = grpc::Marshallers.Create(__Helper_SerializeMessage, x => __Helper_DeserializeMessage(x, global::be.cyladex.g3.proto.endpoints.GroupWithRequest.Parser));

    /// <summary>
    /// Descriptor for SetPowerOn: one DeviceAddress in, one Empty out. The name string and
    /// __ServiceName together form the path the server looks up, so renaming the call here but not
    /// on the server makes every call answer Unimplemented.
    /// </summary>
    [global::System.Diagnostics.CodeAnalysis.SuppressMessage("GeneratedCodeAnalysis", "CA1507:Use nameof in place of string literal", Justification = "Code is generated", Scope = "member")]
    static readonly grpc::Method<global::be.cyladex.g3.proto.endpoints.DeviceAddress, global::Google.Protobuf.WellKnownTypes.Empty> __Method_SetPowerOn = new grpc::Method<global::be.cyladex.g3.proto.endpoints.DeviceAddress, global::Google.Protobuf.WellKnownTypes.Empty>(
        grpc::MethodType.Unary,
        __ServiceName,
        "SetPowerOn",
        __Marshaller_be_cyladex_g3_endpoints_DeviceAddress,
        __Marshaller_google_protobuf_Empty);

    /// <summary>
    /// Descriptor for SetPowerOff. It has the same shape as SetPowerOn; only the wire name tells
    /// the two apart on the server.
    /// </summary>
    [global::System.Diagnostics.CodeAnalysis.SuppressMessage("GeneratedCodeAnalysis", "CA1507:Use nameof in place of string literal", Justification = "Code is generated", Scope = "member")]
    static readonly grpc::Method<global::be.cyladex.g3.proto.endpoints.DeviceAddress, global::Google.Protobuf.WellKnownTypes.Empty> __Method_SetPowerOff = new grpc::Method<global::be.cyladex.g3.proto.endpoints.DeviceAddress, global::Google.Protobuf.WellKnownTypes.Empty>(
        grpc::MethodType.Unary,
        __ServiceName,
        "SetPowerOff",
        __Marshaller_be_cyladex_g3_endpoints_DeviceAddress,
        __Marshaller_google_protobuf_Empty);

    /// <summary>
    /// Descriptor for TogglePower. The request carries only a device address, so nothing in the
    /// payload distinguishes it from the explicit on and off calls.
    /// </summary>
    [global::System.Diagnostics.CodeAnalysis.SuppressMessage("GeneratedCodeAnalysis", "CA1507:Use nameof in place of string literal", Justification = "Code is generated", Scope = "member")]
    static readonly grpc::Method<global::be.cyladex.g3.proto.endpoints.DeviceAddress, global::Google.Protobuf.WellKnownTypes.Empty> __Method_TogglePower = new grpc::Method<global::be.cyladex.g3.proto.endpoints.DeviceAddress, global::Google.Protobuf.WellKnownTypes.Empty>(
        grpc::MethodType.Unary,
        __ServiceName,
        "TogglePower",
        __Marshaller_be_cyladex_g3_endpoints_DeviceAddress,
        __Marshaller_google_protobuf_Empty);

    /// <summary>
    /// Descriptor for VolumeUp, unary with a DeviceAddress request. The payload has no step size,
    /// so any amount is decided by the server-side handler.
    /// </summary>
    [global::System.Diagnostics.CodeAnalysis.SuppressMessage("GeneratedCodeAnalysis", "CA1507:Use nameof in place of string literal", Justification = "Code is generated", Scope = "member")]
    static readonly grpc::Method<global::be.cyladex.g3.proto.endpoints.DeviceAddress, global::Google.Protobuf.WellKnownTypes.Empty> __Method_VolumeUp = new grpc::Method<global::be.cyladex.g3.proto.endpoints.DeviceAddress, global::Google.Protobuf.WellKnownTypes.Empty>(
        grpc::MethodType.Unary,
        __ServiceName,
        "VolumeUp",
        __Marshaller_be_cyladex_g3_endpoints_DeviceAddress,
        __Marshaller_google_protobuf_Empty);

    /// <summary>
    /// Descriptor for VolumeDown, the mirror of VolumeUp, with the same two marshallers.
    /// </summary>
    [global::System.Diagnostics.CodeAnalysis.SuppressMessage("GeneratedCodeAnalysis", "CA1507:Use nameof in place of string literal", Justification = "Code is generated", Scope = "member")]
    static readonly grpc::Method<global::be.cyladex.g3.proto.endpoints.DeviceAddress, global::Google.Protobuf.WellKnownTypes.Empty> __Method_VolumeDown = new grpc::Method<global::be.cyladex.g3.proto.endpoints.DeviceAddress, global::Google.Protobuf.WellKnownTypes.Empty>(
        grpc::MethodType.Unary,
        __ServiceName,
        "VolumeDown",
        __Marshaller_be_cyladex_g3_endpoints_DeviceAddress,
        __Marshaller_google_protobuf_Empty);

    /// <summary>
    /// Descriptor for ContinuousVolumeStart, the only one using the ContinuousVolumeStartRequest
    /// marshaller. Its response still goes through the shared Empty marshaller.
    /// </summary>
    [global::System.Diagnostics.CodeAnalysis.SuppressMessage("GeneratedCodeAnalysis", "CA1507:Use nameof in place of string literal", Justification = "Code is generated", Scope = "member")]
    static readonly grpc::Method<global::be.cyladex.g3.proto.endpoints.ContinuousVolumeStartRequest, global::Google.Protobuf.WellKnownTypes.Empty> __Method_ContinuousVolumeStart = new grpc::Method<global::be.cyladex.g3.proto.endpoints.ContinuousVolumeStartRequest, global::Google.Protobuf.WellKnownTypes.Empty>(
        grpc::MethodType.Unary,
        __ServiceName,
        "ContinuousVolumeStart",
        __Marshaller_be_cyladex_g3_endpoints_services_ContinuousVolumeStartRequest,
        __Marshaller_google_protobuf_Empty);

    /// <summary>
    /// Descriptor for ContinuousVolumeStop, a separate unary call that takes just a DeviceAddress.
    /// Nothing in this class ties it to an earlier ContinuousVolumeStart; any pairing of the two
    /// lives in the server handler.
    /// </summary>
    [global::System.Diagnostics.CodeAnalysis.SuppressMessage("GeneratedCodeAnalysis", "CA1507:Use nameof in place of string literal", Justification = "Code is generated", Scope = "member")]
    static readonly grpc::Method<global::be.cyladex.g3.proto.endpoints.DeviceAddress, global::Google.Protobuf.WellKnownTypes.Empty> __Method_ContinuousVolumeStop = new grpc::Method<global::be.cyladex.g3.proto.endpoints.DeviceAddress, global::Google.Protobuf.WellKnownTypes.Empty>(
        grpc::MethodType.Unary,
        __ServiceName,
        "ContinuousVolumeStop",
        __Marshaller_be_cyladex_g3_endpoints_DeviceAddress,
        __Marshaller_google_protobuf_Empty);

    /// <summary>
    /// Descriptor for SetVolume, using SetVolumeRequest. The marshaller accepts whatever the
    /// message parser accepts, so any range check on the requested level belongs in the handler.
    /// </summary>
    [global::System.Diagnostics.CodeAnalysis.SuppressMessage("GeneratedCodeAnalysis", "CA1507:Use nameof in place of string literal", Justification = "Code is generated", Scope = "member")]
    static readonly grpc::Method<global::be.cyladex.g3.proto.endpoints.SetVolumeRequest, global::Google.Protobuf.WellKnownTypes.Empty> __Method_SetVolume = new grpc::Method<global::be.cyladex.g3.proto.endpoints.SetVolumeRequest, global::Google.Protobuf.WellKnownTypes.Empty>(
        grpc::MethodType.Unary,
        __ServiceName,
        "SetVolume",
        __Marshaller_be_cyladex_g3_endpoints_services_SetVolumeRequest,
        __Marshaller_google_protobuf_Empty);

    /// <summary>
    /// Descriptor for MuteVolume, mapping a DeviceAddress request to an Empty reply.
    /// </summary>
    [global::System.Diagnostics.CodeAnalysis.SuppressMessage("GeneratedCodeAnalysis", "CA1507:Use nameof in place of string literal", Justification = "Code is generated", Scope = "member")]
    static readonly grpc::Method<global::be.cyladex.g3.proto.endpoints.DeviceAddress, global::Google.Protobuf.WellKnownTypes.Empty> __Method_MuteVolume = new grpc::Method<global::be.cyladex.g3.proto.endpoints.DeviceAddress, global::Google.Protobuf.WellKnownTypes.Empty>(
        grpc::MethodType.Unary,
        __ServiceName,
        "MuteVolume",
        __Marshaller_be_cyladex_g3_endpoints_DeviceAddress,
        __Marshaller_google_protobuf_Empty);

    /// <summary>
    /// Descriptor for ToggleMute. With MuteVolume and UnMuteVolume it is one of three calls
    /// touching mute; all three share marshallers and differ only by name.
    /// </summary>
    [global::System.Diagnostics.CodeAnalysis.SuppressMessage("GeneratedCodeAnalysis", "CA1507:Use nameof in place of string literal", Justification = "Code is generated", Scope = "member")]
    static readonly grpc::Method<global::be.cyladex.g3.proto.endpoints.DeviceAddress, global::Google.Protobuf.WellKnownTypes.Empty> __Method_ToggleMute = new grpc::Method<global::be.cyladex.g3.proto.endpoints.DeviceAddress, global::Google.Protobuf.WellKnownTypes.Empty>(
        grpc::MethodType.Unary,
        __ServiceName,
        "ToggleMute",
        __Marshaller_be_cyladex_g3_endpoints_DeviceAddress,
        __Marshaller_google_protobuf_Empty);

    /// <summary>
    /// Descriptor for UnMuteVolume. The capital M in the wire name must match the server character
    /// for character, because the call path is compared exactly.
    /// </summary>
    [global::System.Diagnostics.CodeAnalysis.SuppressMessage("GeneratedCodeAnalysis", "CA1507:Use nameof in place of string literal", Justification = "Code is generated", Scope = "member")]
    static readonly grpc::Method<global::be.cyladex.g3.proto.endpoints.DeviceAddress, global::Google.Protobuf.WellKnownTypes.Empty> __Method_UnMuteVolume = new grpc::Method<global::be.cyladex.g3.proto.endpoints.DeviceAddress, global::Google.Protobuf.WellKnownTypes.Empty>(
        grpc::MethodType.Unary,
        __ServiceName,
        "UnMuteVolume",
        __Marshaller_be_cyladex_g3_endpoints_DeviceAddress,
        __Marshaller_google_protobuf_Empty);

    /// <summary>
    /// Descriptor for SetAudioSource, the only call taking a SetAudioSourceRequest.
    /// </summary>
    [global::System.Diagnostics.CodeAnalysis.SuppressMessage("GeneratedCodeAnalysis", "CA1507:Use nameof in place of string literal", Justification = "Code is generated", Scope = "member")]
    static readonly grpc::Method<global::be.cyladex.g3.proto.endpoints.SetAudioSourceRequest, global::Google.Protobuf.WellKnownTypes.Empty> __Method_SetAudioSource = new grpc::Method<global::be.cyladex.g3.proto.endpoints.SetAudioSourceRequest, global::Google.Protobuf.WellKnownTypes.Empty>(
        grpc::MethodType.Unary,
        __ServiceName,
        "SetAudioSource",
        __Marshaller_be_cyladex_g3_endpoints_services_SetAudioSourceRequest,
        __Marshaller_google_protobuf_Empty);

    /// <summary>
    /// Descriptor for ActivatePreset, taking an ActivatePresetRequest and returning Empty.
    /// </summary>
    [global::System.Diagnostics.CodeAnalysis.SuppressMessage("GeneratedCodeAnalysis", "CA1507:Use nameof in place of string literal", Justification = "Code is generated", Scope = "member")]
    static readonly grpc::Method<global::be.cyladex.g3.proto.endpoints.ActivatePresetRequest, global::Google.Protobuf.WellKnownTypes.Empty> __Method_ActivatePreset = new grpc::Method<global::be.cyladex.g3.proto.endpoints.ActivatePresetRequest, global::Google.Protobuf.WellKnownTypes.Empty>(
        grpc::MethodType.Unary,
        __ServiceName,
        "ActivatePreset",
        __Marshaller_be_cyladex_g3_endpoints_services_ActivatePresetRequest,
        __Marshaller_google_protobuf_Empty);

    /// <summary>
    /// Descriptor whose wire name is CycleAudio while its request type is CycleAudioPresetRequest.
    /// The field name follows the wire name, and the client and base methods of the same name use
    /// this descriptor.
    /// </summary>
    [global::System.Diagnostics.CodeAnalysis.SuppressMessage("GeneratedCodeAnalysis", "CA1507:Use nameof in place of string literal", Justification = "Code is generated", Scope = "member")]
    static readonly grpc::Method<global::be.cyladex.g3.proto.endpoints.CycleAudioPresetRequest, global::Google.Protobuf.WellKnownTypes.Empty> __Method_CycleAudio = new grpc::Method<global::be.cyladex.g3.proto.endpoints.CycleAudioPresetRequest, global::Google.Protobuf.WellKnownTypes.Empty>(
        grpc::MethodType.Unary,
        __ServiceName,
        "CycleAudio",
        __Marshaller_be_cyladex_g3_endpoints_services_CycleAudioPresetRequest,
        __Marshaller_google_protobuf_Empty);

    /// <summary>
    /// Descriptor for Next. The name is generic, so on the wire only the service-name prefix
    /// qualifies it.
    /// </summary>
    [global::System.Diagnostics.CodeAnalysis.SuppressMessage("GeneratedCodeAnalysis", "CA1507:Use nameof in place of string literal", Justification = "Code is generated", Scope = "member")]
    static readonly grpc::Method<global::be.cyladex.g3.proto.endpoints.DeviceAddress, global::Google.Protobuf.WellKnownTypes.Empty> __Method_Next = new grpc::Method<global::be.cyladex.g3.proto.endpoints.DeviceAddress, global::Google.Protobuf.WellKnownTypes.Empty>(
        grpc::MethodType.Unary,
        __ServiceName,
        "Next",
        __Marshaller_be_cyladex_g3_endpoints_DeviceAddress,
        __Marshaller_google_protobuf_Empty);

    /// <summary>
    /// Descriptor for Previous, mapping a DeviceAddress request to an Empty reply.
    /// </summary>
    [global::System.Diagnostics.CodeAnalysis.SuppressMessage("GeneratedCodeAnalysis", "CA1507:Use nameof in place of string literal", Justification = "Code is generated", Scope = "member")]
    static readonly grpc::Method<global::be.cyladex.g3.proto.endpoints.DeviceAddress, global::Google.Protobuf.WellKnownTypes.Empty> __Method_Previous = new grpc::Method<global::be.cyladex.g3.proto.endpoints.DeviceAddress, global::Google.Protobuf.WellKnownTypes.Empty>(
        grpc::MethodType.Unary,
        __ServiceName,
        "Previous",
        __Marshaller_be_cyladex_g3_endpoints_DeviceAddress,
        __Marshaller_google_protobuf_Empty);

    /// <summary>
    /// Descriptor for Stop. It shares every marshaller with Pause, Play and Resume below.
    /// </summary>
    [global::System.Diagnostics.CodeAnalysis.SuppressMessage("GeneratedCodeAnalysis", "CA1507:Use nameof in place of string literal", Justification = "Code is generated", Scope = "member")]
    static readonly grpc::Method<global::be.cyladex.g3.proto.endpoints.DeviceAddress, global::Google.Protobuf.WellKnownTypes.Empty> __Method_Stop = new grpc::Method<global::be.cyladex.g3.proto.endpoints.DeviceAddress, global::Google.Protobuf.WellKnownTypes.Empty>(
        grpc::MethodType.Unary,
        __ServiceName,
        "Stop",
        __Marshaller_be_cyladex_g3_endpoints_DeviceAddress,
        __Marshaller_google_protobuf_Empty);

    /// <summary>
    /// Descriptor for Pause. Like Stop, it carries nothing beyond the device address.
    /// </summary>
    [global::System.Diagnostics.CodeAnalysis.SuppressMessage("GeneratedCodeAnalysis", "CA1507:Use nameof in place of string literal", Justification = "Code is generated", Scope = "member")]
    static readonly grpc::Method<global::be.cyladex.g3.proto.endpoints.DeviceAddress, global::Google.Protobuf.WellKnownTypes.Empty> __Method_Pause = new grpc::Method<global::be.cyladex.g3.proto.endpoints.DeviceAddress, global::Google.Protobuf.WellKnownTypes.Empty>(
        grpc::MethodType.Unary,
        __ServiceName,
        "Pause",
        __Marshaller_be_cyladex_g3_endpoints_DeviceAddress,
        __Marshaller_google_protobuf_Empty);

    /// <summary>
    /// Descriptor for Play. It takes only a DeviceAddress, unlike PlaySpotify and PlayDeezer, which
    /// have their own request types.
    /// </summary>
    [global::System.Diagnostics.CodeAnalysis.SuppressMessage("GeneratedCodeAnalysis", "CA1507:Use nameof in place of string literal", Justification = "Code is generated", Scope = "member")]
    static readonly grpc::Method<global::be.cyladex.g3.proto.endpoints.DeviceAddress, global::Google.Protobuf.WellKnownTypes.Empty> __Method_Play = new grpc::Method<global::be.cyladex.g3.proto.endpoints.DeviceAddress, global::Google.Protobuf.WellKnownTypes.Empty>(
        grpc::MethodType.Unary,
        __ServiceName,
        "Play",
        __Marshaller_be_cyladex_g3_endpoints_DeviceAddress,
        __Marshaller_google_protobuf_Empty);

    /// <summary>
    /// Descriptor for Resume. Its wire name differs from Play even though both payloads are a
    /// DeviceAddress.
    /// </summary>
    [global::System.Diagnostics.CodeAnalysis.SuppressMessage("GeneratedCodeAnalysis", "CA1507:Use nameof in place of string literal", Justification = "Code is generated", Scope = "member")]
    static readonly grpc::Method<global::be.cyladex.g3.proto.endpoints.DeviceAddress, global::Google.Protobuf.WellKnownTypes.Empty> __Method_Resume = new grpc::Method<global::be.cyladex.g3.proto.endpoints.DeviceAddress, global::Google.Protobuf.WellKnownTypes.Empty>(
        grpc::MethodType.Unary,
        __ServiceName,
        "Resume",
        __Marshaller_be_cyladex_g3_endpoints_DeviceAddress,
        __Marshaller_google_protobuf_Empty);

    /// <summary>
    /// Descriptor for PlaySpotify, using the PlaySpotifyRequest marshaller for its input.
    /// </summary>
    [global::System.Diagnostics.CodeAnalysis.SuppressMessage("GeneratedCodeAnalysis", "CA1507:Use nameof in place of string literal", Justification = "Code is generated", Scope = "member")]
    static readonly grpc::Method<global::be.cyladex.g3.proto.endpoints.PlaySpotifyRequest, global::Google.Protobuf.WellKnownTypes.Empty> __Method_PlaySpotify = new grpc::Method<global::be.cyladex.g3.proto.endpoints.PlaySpotifyRequest, global::Google.Protobuf.WellKnownTypes.Empty>(
        grpc::MethodType.Unary,
        __ServiceName,
        "PlaySpotify",
        __Marshaller_be_cyladex_g3_endpoints_services_PlaySpotifyRequest,
        __Marshaller_google_protobuf_Empty);

    /// <summary>
    /// Descriptor for PlayDeezer, using the PlayDeezerRequest marshaller for its input.
    /// </summary>
    [global::System.Diagnostics.CodeAnalysis.SuppressMessage("GeneratedCodeAnalysis", "CA1507:Use nameof in place of string literal", Justification = "Code is generated", Scope = "member")]
    static readonly grpc::Method<global::be.cyladex.g3.proto.endpoints.PlayDeezerRequest, global::Google.Protobuf.WellKnownTypes.Empty> __Method_PlayDeezer = new grpc::Method<global::be.cyladex.g3.proto.endpoints.PlayDeezerRequest, global::Google.Protobuf.WellKnownTypes.Empty>(
        grpc::MethodType.Unary,
        __ServiceName,
        "PlayDeezer",
        __Marshaller_be_cyladex_g3_endpoints_services_PlayDeezerRequest,
        __Marshaller_google_protobuf_Empty);

    /// <summary>
    /// Descriptor for GroupWith, the last of the twenty-three. It is also the last entry in both
    /// BindService lists; keeping the same order in every section makes a missing entry easy to
    /// spot.
    /// </summary>
    [global::System.Diagnostics.CodeAnalysis.SuppressMessage("GeneratedCodeAnalysis", "CA1507:Use nameof in place of string literal", Justification = "Code is generated", Scope = "member")]
    static readonly grpc::Method<global::be.cyladex.g3.proto.endpoints.GroupWithRequest, global::Google.Protobuf.WellKnownTypes.Empty> __Method_GroupWith = new grpc::Method<global::be.cyladex.g3.proto.endpoints.GroupWithRequest, global::Google.Protobuf.WellKnownTypes.Empty>(
        grpc::MethodType.Unary,
        __ServiceName,
        "GroupWith",
        __Marshaller_be_cyladex_g3_endpoints_services_GroupWithRequest,
        __Marshaller_google_protobuf_Empty);

    /// <summary>Service descriptor</summary>
    public static global::Google.Protobuf.Reflection.ServiceDescriptor Descriptor
    {
      // Returns the first service in the reflection descriptor of the proto file. Index 0 is right
      // only while AudioService is the first service declared there; a service inserted before it
      // would make this property describe the wrong service.
      get { return global::be.cyladex.g3.proto.endpoints.AudioServiceReflection.Descriptor.Services[0]; }
    }

    /// <summary>Base class for server-side implementations of AudioService</summary>
    [grpc::BindServiceMethod(typeof(AudioService), "BindService")]
    public abstract partial class AudioServiceBase
    {
      /// <summary>
      /// Default SetPowerOn handler. Every handler in AudioServiceBase throws rather than returning
      /// a Task, so the exception leaves the call immediately, and gRPC sends the RpcException's
      /// status to the caller. The BindServiceMethod attribute on the class points hosts to
      /// BindService, which binds these virtual methods, so a subclass's overrides are the ones
      /// that run.
      /// </summary>
      [global::System.Diagnostics.CodeAnalysis.SuppressMessage("GeneratedCodeAnalysis", "CA1507:Use nameof in place of string literal", Justification = "Code is generated", Scope = "member")]
      public virtual global::System.Threading.Tasks.Task<global::Google.Protobuf.WellKnownTypes.Empty> SetPowerOn(global::be.cyladex.g3.proto.endpoints.DeviceAddress request, grpc::ServerCallContext context)
      {
        // The detail string is empty, so the caller sees the Unimplemented code with no message
        // text.
        throw new grpc::RpcException(new grpc::Status(grpc::StatusCode.Unimplemented, ""));
      }

      /// <summary>
      /// Default SetPowerOff handler. Until it is overridden, a client calling it gets
      /// Unimplemented even though the name is registered, which looks the same to the client as a
      /// method the server lacks.
      /// </summary>
      [global::System.Diagnostics.CodeAnalysis.SuppressMessage("GeneratedCodeAnalysis", "CA1507:Use nameof in place of string literal", Justification = "Code is generated", Scope = "member")]
      public virtual global::System.Threading.Tasks.Task<global::Google.Protobuf.WellKnownTypes.Empty> SetPowerOff(global::be.cyladex.g3.proto.endpoints.DeviceAddress request, grpc::ServerCallContext context)
      {
        throw new grpc::RpcException(new grpc::Status(grpc::StatusCode.Unimplemented, ""));
      }

      /// <summary>
      /// Default TogglePower handler. It ignores both the request and the context until a subclass
      /// overrides it.
      /// </summary>
      [global::System.Diagnostics.CodeAnalysis.SuppressMessage("GeneratedCodeAnalysis", "CA1507:Use nameof in place of string literal", Justification = "Code is generated", Scope = "member")]
      public virtual global::System.Threading.Tasks.Task<global::Google.Protobuf.WellKnownTypes.Empty> TogglePower(global::be.cyladex.g3.proto.endpoints.DeviceAddress request, grpc::ServerCallContext context)
      {
        throw new grpc::RpcException(new grpc::Status(grpc::StatusCode.Unimplemented, ""));
      }

      /// <summary>
      /// Default VolumeUp handler. An override reports success by completing with an Empty message,
      /// the only reply this call has.
      /// </summary>
      [global::System.Diagnostics.CodeAnalysis.SuppressMessage("GeneratedCodeAnalysis", "CA1507:Use nameof in place of string literal", Justification = "Code is generated", Scope = "member")]
      public virtual global::System.Threading.Tasks.Task<global::Google.Protobuf.WellKnownTypes.Empty> VolumeUp(global::be.cyladex.g3.proto.endpoints.DeviceAddress request, grpc::ServerCallContext context)
      {
        throw new grpc::RpcException(new grpc::Status(grpc::StatusCode.Unimplemented, ""));
      }

      /// <summary>
      /// Default VolumeDown handler. Each handler is overridden on its own, so overriding VolumeUp
      /// alone leaves this one answering Unimplemented.
      /// </summary>
      [global::System.Diagnostics.CodeAnalysis.SuppressMessage("GeneratedCodeAnalysis", "CA1507:Use nameof in place of string literal", Justification = "Code is generated", Scope = "member")]
      public virtual global::System.Threading.Tasks.Task<global::Google.Protobuf.WellKnownTypes.Empty> VolumeDown(global::be.cyladex.g3.proto.endpoints.DeviceAddress request, grpc::ServerCallContext context)
      {
        throw new grpc::RpcException(new grpc::Status(grpc::StatusCode.Unimplemented, ""));
      }

      /// <summary>
      /// Default ContinuousVolumeStart handler. It receives the decoded
      /// ContinuousVolumeStartRequest and throws until overridden.
      /// </summary>
      [global::System.Diagnostics.CodeAnalysis.SuppressMessage("GeneratedCodeAnalysis", "CA1507:Use nameof in place of string literal", Justification = "Code is generated", Scope = "member")]
      public virtual global::System.Threading.Tasks.Task<global::Google.Protobuf.WellKnownTypes.Empty> ContinuousVolumeStart(global::be.cyladex.g3.proto.endpoints.ContinuousVolumeStartRequest request, grpc::ServerCallContext context)
      {
        throw new grpc::RpcException(new grpc::Status(grpc::StatusCode.Unimplemented, ""));
      }

      /// <summary>
      /// Default ContinuousVolumeStop handler. A subclass that overrides ContinuousVolumeStart but
      /// not this method leaves the stop call answering Unimplemented.
      /// </summary>
      [global::System.Diagnostics.CodeAnalysis.SuppressMessage("GeneratedCodeAnalysis", "CA1507:Use nameof in place of string literal", Justification = "Code is generated", Scope = "member")]
      public virtual global::System.Threading.Tasks.Task<global::Google.Protobuf.WellKnownTypes.Empty> ContinuousVolumeStop(global::be.cyladex.g3.proto.endpoints.DeviceAddress request, grpc::ServerCallContext context)
      {
        throw new grpc::RpcException(new grpc::Status(grpc::StatusCode.Unimplemented, ""));
      }

      /// <summary>
      /// Default SetVolume handler. An override gets the decoded SetVolumeRequest and the
      /// ServerCallContext, which carries the call's deadline, cancellation token and request
      /// headers.
      /// </summary>
      [global::System.Diagnostics.CodeAnalysis.SuppressMessage("GeneratedCodeAnalysis", "CA1507:Use nameof in place of string literal", Justification = "Code is generated", Scope = "member")]
      public virtual global::System.Threading.Tasks.Task<global::Google.Protobuf.WellKnownTypes.Empty> SetVolume(global::be.cyladex.g3.proto.endpoints.SetVolumeRequest request, grpc::ServerCallContext context)
      {
        // Thrown synchronously, so no faulted Task is ever created; the server still reports only
        // the status code and the empty detail.
        throw new grpc::RpcException(new grpc::Status(grpc::StatusCode.Unimplemented, ""));
      }

      /// <summary>
      /// Default MuteVolume handler, taking a DeviceAddress; it throws Unimplemented until
      /// overridden.
      /// </summary>
      [global::System.Diagnostics.CodeAnalysis.SuppressMessage("GeneratedCodeAnalysis", "CA1507:Use nameof in place of string literal", Justification = "Code is generated", Scope = "member")]
      public virtual global::System.Threading.Tasks.Task<global::Google.Protobuf.WellKnownTypes.Empty> MuteVolume(global::be.cyladex.g3.proto.endpoints.DeviceAddress request, grpc::ServerCallContext context)
      {
        throw new grpc::RpcException(new grpc::Status(grpc::StatusCode.Unimplemented, ""));
      }

      /// <summary>
      /// Default ToggleMute handler. Overriding it does not affect MuteVolume or UnMuteVolume,
      /// which keep their own defaults.
      /// </summary>
      [global::System.Diagnostics.CodeAnalysis.SuppressMessage("GeneratedCodeAnalysis", "CA1507:Use nameof in place of string literal", Justification = "Code is generated", Scope = "member")]
      public virtual global::System.Threading.Tasks.Task<global::Google.Protobuf.WellKnownTypes.Empty> ToggleMute(global::be.cyladex.g3.proto.endpoints.DeviceAddress request, grpc::ServerCallContext context)
      {
        throw new grpc::RpcException(new grpc::Status(grpc::StatusCode.Unimplemented, ""));
      }

      /// <summary>
      /// Default UnMuteVolume handler, with the same Unimplemented behaviour as the other mute
      /// calls.
      /// </summary>
      [global::System.Diagnostics.CodeAnalysis.SuppressMessage("GeneratedCodeAnalysis", "CA1507:Use nameof in place of string literal", Justification = "Code is generated", Scope = "member")]
      public virtual global::System.Threading.Tasks.Task<global::Google.Protobuf.WellKnownTypes.Empty> UnMuteVolume(global::be.cyladex.g3.proto.endpoints.DeviceAddress request, grpc::ServerCallContext context)
      {
        throw new grpc::RpcException(new grpc::Status(grpc::StatusCode.Unimplemented, ""));
      }

      /// <summary>
      /// Default SetAudioSource handler. An override receives the decoded SetAudioSourceRequest as
      /// its first argument.
      /// </summary>
      [global::System.Diagnostics.CodeAnalysis.SuppressMessage("GeneratedCodeAnalysis", "CA1507:Use nameof in place of string literal", Justification = "Code is generated", Scope = "member")]
      public virtual global::System.Threading.Tasks.Task<global::Google.Protobuf.WellKnownTypes.Empty> SetAudioSource(global::be.cyladex.g3.proto.endpoints.SetAudioSourceRequest request, grpc::ServerCallContext context)
      {
        throw new grpc::RpcException(new grpc::Status(grpc::StatusCode.Unimplemented, ""));
      }

      /// <summary>
      /// Default ActivatePreset handler, taking an ActivatePresetRequest; it throws until
      /// overridden.
      /// </summary>
      [global::System.Diagnostics.CodeAnalysis.SuppressMessage("GeneratedCodeAnalysis", "CA1507:Use nameof in place of string literal", Justification = "Code is generated", Scope = "member")]
      public virtual global::System.Threading.Tasks.Task<global::Google.Protobuf.WellKnownTypes.Empty> ActivatePreset(global::be.cyladex.g3.proto.endpoints.ActivatePresetRequest request, grpc::ServerCallContext context)
      {
        throw new grpc::RpcException(new grpc::Status(grpc::StatusCode.Unimplemented, ""));
      }

      /// <summary>
      /// Default CycleAudio handler. Its parameter type is CycleAudioPresetRequest, matching the
      /// descriptor rather than the method name.
      /// </summary>
      [global::System.Diagnostics.CodeAnalysis.SuppressMessage("GeneratedCodeAnalysis", "CA1507:Use nameof in place of string literal", Justification = "Code is generated", Scope = "member")]
      public virtual global::System.Threading.Tasks.Task<global::Google.Protobuf.WellKnownTypes.Empty> CycleAudio(global::be.cyladex.g3.proto.endpoints.CycleAudioPresetRequest request, grpc::ServerCallContext context)
      {
        throw new grpc::RpcException(new grpc::Status(grpc::StatusCode.Unimplemented, ""));
      }

      /// <summary>
      /// Default Next handler; it ignores the DeviceAddress and throws Unimplemented.
      /// </summary>
      [global::System.Diagnostics.CodeAnalysis.SuppressMessage("GeneratedCodeAnalysis", "CA1507:Use nameof in place of string literal", Justification = "Code is generated", Scope = "member")]
      public virtual global::System.Threading.Tasks.Task<global::Google.Protobuf.WellKnownTypes.Empty> Next(global::be.cyladex.g3.proto.endpoints.DeviceAddress request, grpc::ServerCallContext context)
      {
        throw new grpc::RpcException(new grpc::Status(grpc::StatusCode.Unimplemented, ""));
      }

      /// <summary>
      /// Default Previous handler, paired by name only with Next; each needs its own override.
      /// </summary>
      [global::System.Diagnostics.CodeAnalysis.SuppressMessage("GeneratedCodeAnalysis", "CA1507:Use nameof in place of string literal", Justification = "Code is generated", Scope = "member")]
      public virtual global::System.Threading.Tasks.Task<global::Google.Protobuf.WellKnownTypes.Empty> Previous(global::be.cyladex.g3.proto.endpoints.DeviceAddress request, grpc::ServerCallContext context)
      {
        throw new grpc::RpcException(new grpc::Status(grpc::StatusCode.Unimplemented, ""));
      }

      /// <summary>
      /// Default Stop handler. Stop, Pause, Play and Resume each need a separate override.
      /// </summary>
      [global::System.Diagnostics.CodeAnalysis.SuppressMessage("GeneratedCodeAnalysis", "CA1507:Use nameof in place of string literal", Justification = "Code is generated", Scope = "member")]
      public virtual global::System.Threading.Tasks.Task<global::Google.Protobuf.WellKnownTypes.Empty> Stop(global::be.cyladex.g3.proto.endpoints.DeviceAddress request, grpc::ServerCallContext context)
      {
        throw new grpc::RpcException(new grpc::Status(grpc::StatusCode.Unimplemented, ""));
      }

      /// <summary>
      /// Default Pause handler; it throws Unimplemented until overridden.
      /// </summary>
      [global::System.Diagnostics.CodeAnalysis.SuppressMessage("GeneratedCodeAnalysis", "CA1507:Use nameof in place of string literal", Justification = "Code is generated", Scope = "member")]
      public virtual global::System.Threading.Tasks.Task<global::Google.Protobuf.WellKnownTypes.Empty> Pause(global::be.cyladex.g3.proto.endpoints.DeviceAddress request, grpc::ServerCallContext context)
      {
        throw new grpc::RpcException(new grpc::Status(grpc::StatusCode.Unimplemented, ""));
      }

      /// <summary>
      /// Default Play handler. It is independent of PlaySpotify and PlayDeezer, which have their
      /// own defaults.
      /// </summary>
      [global::System.Diagnostics.CodeAnalysis.SuppressMessage("GeneratedCodeAnalysis", "CA1507:Use nameof in place of string literal", Justification = "Code is generated", Scope = "member")]
      public virtual global::System.Threading.Tasks.Task<global::Google.Protobuf.WellKnownTypes.Empty> Play(global::be.cyladex.g3.proto.endpoints.DeviceAddress request, grpc::ServerCallContext context)
      {
        throw new grpc::RpcException(new grpc::Status(grpc::StatusCode.Unimplemented, ""));
      }

      /// <summary>
      /// Default Resume handler; it throws Unimplemented until overridden.
      /// </summary>
      [global::System.Diagnostics.CodeAnalysis.SuppressMessage("GeneratedCodeAnalysis", "CA1507:Use nameof in place of string literal", Justification = "Code is generated", Scope = "member")]
      public virtual global::System.Threading.Tasks.Task<global::Google.Protobuf.WellKnownTypes.Empty> Resume(global::be.cyladex.g3.proto.endpoints.DeviceAddress request, grpc::ServerCallContext context)
      {
        throw new grpc::RpcException(new grpc::Status(grpc::StatusCode.Unimplemented, ""));
      }

      /// <summary>
      /// Default PlaySpotify handler. An override receives the decoded PlaySpotifyRequest.
      /// </summary>
      [global::System.Diagnostics.CodeAnalysis.SuppressMessage("GeneratedCodeAnalysis", "CA1507:Use nameof in place of string literal", Justification = "Code is generated", Scope = "member")]
      public virtual global::System.Threading.Tasks.Task<global::Google.Protobuf.WellKnownTypes.Empty> PlaySpotify(global::be.cyladex.g3.proto.endpoints.PlaySpotifyRequest request, grpc::ServerCallContext context)
      {
        throw new grpc::RpcException(new grpc::Status(grpc::StatusCode.Unimplemented, ""));
      }

      /// <summary>
      /// Default PlayDeezer handler. An override receives the decoded PlayDeezerRequest.
      /// </summary>
      [global::System.Diagnostics.CodeAnalysis.SuppressMessage("GeneratedCodeAnalysis", "CA1507:Use nameof in place of string literal", Justification = "Code is generated", Scope = "member")]
      public virtual global::System.Threading.Tasks.Task<global::Google.Protobuf.WellKnownTypes.Empty> PlayDeezer(global::be.cyladex.g3.proto.endpoints.PlayDeezerRequest request, grpc::ServerCallContext context)
      {
        throw new grpc::RpcException(new grpc::Status(grpc::StatusCode.Unimplemented, ""));
      }

      /// <summary>
      /// Default GroupWith handler, taking a GroupWithRequest. Like every handler above, it must
      /// keep this exact signature, or the delegate conversions in BindService stop compiling.
      /// </summary>
      [global::System.Diagnostics.CodeAnalysis.SuppressMessage("GeneratedCodeAnalysis", "CA1507:Use nameof in place of string literal", Justification = "Code is generated", Scope = "member")]
      public virtual global::System.Threading.Tasks.Task<global::Google.Protobuf.WellKnownTypes.Empty> GroupWith(global::be.cyladex.g3.proto.endpoints.GroupWithRequest request, grpc::ServerCallContext context)
      {
        throw new grpc::RpcException(new grpc::Status(grpc::StatusCode.Unimplemented, ""));
      }

    }

    /// <summary>Client for AudioService</summary>
    public partial class AudioServiceClient : grpc::ClientBase<AudioServiceClient>
    {
      /// <summary>Creates a new client for AudioService</summary>
      /// <param name="channel">The channel to use to make remote calls.</param>
      [global::System.Diagnostics.CodeAnalysis.SuppressMessage("GeneratedCodeAnalysis", "CA1507:Use nameof in place of string literal", Justification = "Code is generated", Scope = "member")]
      public AudioServiceClient(grpc::ChannelBase channel) : base(channel)
      {
      }
      /// <summary>Creates a new client for AudioService that uses a custom <c>CallInvoker</c>.</summary>
      /// <param name="callInvoker">The callInvoker to use to make remote calls.</param>
      [global::System.Diagnostics.CodeAnalysis.SuppressMessage("GeneratedCodeAnalysis", "CA1507:Use nameof in place of string literal", Justification = "Code is generated", Scope = "member")]
      public AudioServiceClient(grpc::CallInvoker callInvoker) : base(callInvoker)
      {
      }
      /// <summary>Protected parameterless constructor to allow creation of test doubles.</summary>
      [global::System.Diagnostics.CodeAnalysis.SuppressMessage("GeneratedCodeAnalysis", "CA1507:Use nameof in place of string literal", Justification = "Code is generated", Scope = "member")]
      protected AudioServiceClient() : base()
      {
      }
      /// <summary>Protected constructor to allow creation of configured clients.</summary>
      /// <param name="configuration">The client configuration.</param>
      [global::System.Diagnostics.CodeAnalysis.SuppressMessage("GeneratedCodeAnalysis", "CA1507:Use nameof in place of string literal", Justification = "Code is generated", Scope = "member")]
      protected AudioServiceClient(ClientBaseConfiguration configuration) : base(configuration)
      {
      }

      /// <summary>
      /// Blocking SetPowerOn with loose arguments. Null headers send no extra metadata, a null
      /// deadline means the call has no time limit, and the default token never cancels. The three
      /// values are packed into a CallOptions and passed to the overload below, so overriding that
      /// overload alone changes both entry points.
      /// </summary>
      [global::System.Diagnostics.CodeAnalysis.SuppressMessage("GeneratedCodeAnalysis", "CA1507:Use nameof in place of string literal", Justification = "Code is generated", Scope = "member")]
      public virtual global::Google.Protobuf.WellKnownTypes.Empty SetPowerOn(global::be.cyladex.g3.proto.endpoints.DeviceAddress request, grpc::Metadata headers = null, global::System.DateTime? deadline = null, global::System.Threading.CancellationToken cancellationToken = default(global::System.Threading.CancellationToken))
      {
        // This CallOptions constructor call sets only headers, deadline and token; every other
        // option keeps its default.
        return SetPowerOn(request, new grpc::CallOptions(headers, deadline, cancellationToken));
      }
      /// <summary>
      /// Blocking SetPowerOn taking ready-made CallOptions. The calling thread waits until the
      /// server answers or the call fails. A failure, such as an expired deadline or an
      /// Unimplemented reply, surfaces here as an RpcException.
      /// </summary>
      [global::System.Diagnostics.CodeAnalysis.SuppressMessage("GeneratedCodeAnalysis", "CA1507:Use nameof in place of string literal", Justification = "Code is generated", Scope = "member")]
      public virtual global::Google.Protobuf.WellKnownTypes.Empty SetPowerOn(global::be.cyladex.g3.proto.endpoints.DeviceAddress request, grpc::CallOptions options)
      {
        // A null host lets the channel use its own target. The descriptor supplies both
        // marshallers, so the request is encoded by the DeviceAddress marshaller and the reply is
        // decoded by the Empty one.
        return CallInvoker.BlockingUnaryCall(__Method_SetPowerOn, null, options, request);
      }
      /// <summary>
      /// Async SetPowerOn with loose arguments, packed into a CallOptions the same way as in the
      /// blocking form.
      /// </summary>
      [global::System.Diagnostics.CodeAnalysis.SuppressMessage("GeneratedCodeAnalysis", "CA1507:Use nameof in place of string literal", Justification = "Code is generated", Scope = "member")]
      public virtual grpc::AsyncUnaryCall<global::Google.Protobuf.WellKnownTypes.Empty> SetPowerOnAsync(global::be.cyladex.g3.proto.endpoints.DeviceAddress request, grpc::Metadata headers = null, global::System.DateTime? deadline = null, global::System.Threading.CancellationToken cancellationToken = default(global::System.Threading.CancellationToken))
      {
        return SetPowerOnAsync(request, new grpc::CallOptions(headers, deadline, cancellationToken));
      }
      /// <summary>
      /// Async SetPowerOn with CallOptions; it returns as soon as the call starts. The
      /// AsyncUnaryCall can be awaited for the Empty reply and also exposes response headers and
      /// the final status. Disposing it before completion cancels the call.
      /// </summary>
      [global::System.Diagnostics.CodeAnalysis.SuppressMessage("GeneratedCodeAnalysis", "CA1507:Use nameof in place of string literal", Justification = "Code is generated", Scope = "member")]
      public virtual grpc::AsyncUnaryCall<global::Google.Protobuf.WellKnownTypes.Empty> SetPowerOnAsync(global::be.cyladex.g3.proto.endpoints.DeviceAddress request, grpc::CallOptions options)
      {
        // Uses the same descriptor and null host as the blocking form, so the two differ only in
        // how the caller waits.
        return CallInvoker.AsyncUnaryCall(__Method_SetPowerOn, null, options, request);
      }
      /// <summary>
      /// Blocking SetPowerOff with loose arguments, forwarded through a new CallOptions.
      /// </summary>
      [global::System.Diagnostics.CodeAnalysis.SuppressMessage("GeneratedCodeAnalysis", "CA1507:Use nameof in place of string literal", Justification = "Code is generated", Scope = "member")]
      public virtual global::Google.Protobuf.WellKnownTypes.Empty SetPowerOff(global::be.cyladex.g3.proto.endpoints.DeviceAddress request, grpc::Metadata headers = null, global::System.DateTime? deadline = null, global::System.Threading.CancellationToken cancellationToken = default(global::System.Threading.CancellationToken))
      {
        return SetPowerOff(request, new grpc::CallOptions(headers, deadline, cancellationToken));
      }
      [global::System.Diagnostics.CodeAnalysis.SuppressMessage("GeneratedCodeAnalysis", "CA1507:Use nameof in place of string literal", Justification = "Code is generated", Scope = "member")]
      public virtual global::Google.Protobuf.WellKnownTypes.Empty SetPowerOff(global::be.cyladex.g3.proto.endpoints.DeviceAddress request, grpc::CallOptions options)
      {
        // Uses __Method_SetPowerOff. Pointing this at the SetPowerOn descriptor would still
        // compile, because the two share request and response types, so the descriptor name is the
        // only thing keeping the calls apart.
        return CallInvoker.BlockingUnaryCall(__Method_SetPowerOff, null, options, request);
      }
      [global::System.Diagnostics.CodeAnalysis.SuppressMessage("GeneratedCodeAnalysis", "CA1507:Use nameof in place of string literal", Justification = "Code is generated", Scope = "member")]
      public virtual grpc::AsyncUnaryCall<global::Google.Protobuf.WellKnownTypes.Empty> SetPowerOffAsync(global::be.cyladex.g3.proto.endpoints.DeviceAddress request, grpc::Metadata headers = null, global::System.DateTime? deadline = null, global::System.Threading.CancellationToken cancellationToken = default(global::System.Threading.CancellationToken))
      {
        return SetPowerOffAsync(request, new grpc::CallOptions(headers, deadline, cancellationToken));
      }
      /// <summary>
      /// Async SetPowerOff with CallOptions. Call failures arrive through the awaited response, so
      /// the returned object must be awaited, or its status read, for the outcome to be seen.
      /// </summary>
      [global::System.Diagnostics.CodeAnalysis.SuppressMessage("GeneratedCodeAnalysis", "CA1507:Use nameof in place of string literal", Justification = "Code is generated", Scope = "member")]
      public virtual grpc::AsyncUnaryCall<global::Google.Protobuf.WellKnownTypes.Empty> SetPowerOffAsync(global::be.cyladex.g3.proto.endpoints.DeviceAddress request, grpc::CallOptions options)
      {
        return CallInvoker.AsyncUnaryCall(__Method_SetPowerOff, null, options, request);
      }
      /// <summary>
      /// Blocking TogglePower. The caller gets no new power state back; the Empty reply only
      /// confirms that the call completed.
      /// </summary>
      [global::System.Diagnostics.CodeAnalysis.SuppressMessage("GeneratedCodeAnalysis", "CA1507:Use nameof in place of string literal", Justification = "Code is generated", Scope = "member")]
      public virtual global::Google.Protobuf.WellKnownTypes.Empty TogglePower(global::be.cyladex.g3.proto.endpoints.DeviceAddress request, grpc::Metadata headers = null, global::System.DateTime? deadline = null, global::System.Threading.CancellationToken cancellationToken = default(global::System.Threading.CancellationToken))
      {
        return TogglePower(request, new grpc::CallOptions(headers, deadline, cancellationToken));
      }
      [global::System.Diagnostics.CodeAnalysis.SuppressMessage("GeneratedCodeAnalysis", "CA1507:Use nameof in place of string literal", Justification = "Code is generated", Scope = "member")]
      public virtual global::Google.Protobuf.WellKnownTypes.Empty TogglePower(global::be.cyladex.g3.proto.endpoints.DeviceAddress request, grpc::CallOptions options)
      {
        return CallInvoker.BlockingUnaryCall(__Method_TogglePower, null, options, request);
      }
      [global::System.Diagnostics.CodeAnalysis.SuppressMessage("GeneratedCodeAnalysis", "CA1507:Use nameof in place of string literal", Justification = "Code is generated", Scope = "member")]
      public virtual grpc::AsyncUnaryCall<global::Google.Protobuf.WellKnownTypes.Empty> TogglePowerAsync(global::be.cyladex.g3.proto.endpoints.DeviceAddress request, grpc::Metadata headers = null, global::System.DateTime? deadline = null, global::System.Threading.CancellationToken cancellationToken = default(global::System.Threading.CancellationToken))
      {
        return TogglePowerAsync(request, new grpc::CallOptions(headers, deadline, cancellationToken));
      }
      /// <summary>
      /// Async TogglePower with CallOptions, bound to the TogglePower descriptor.
      /// </summary>
      [global::System.Diagnostics.CodeAnalysis.SuppressMessage("GeneratedCodeAnalysis", "CA1507:Use nameof in place of string literal", Justification = "Code is generated", Scope = "member")]
      public virtual grpc::AsyncUnaryCall<global::Google.Protobuf.WellKnownTypes.Empty> TogglePowerAsync(global::be.cyladex.g3.proto.endpoints.DeviceAddress request, grpc::CallOptions options)
      {
        return CallInvoker.AsyncUnaryCall(__Method_TogglePower, null, options, request);
      }
      /// <summary>
      /// Blocking VolumeUp with loose arguments. Each call holds the calling thread for one full
      /// round trip; VolumeUpAsync avoids that wait.
      /// </summary>
      [global::System.Diagnostics.CodeAnalysis.SuppressMessage("GeneratedCodeAnalysis", "CA1507:Use nameof in place of string literal", Justification = "Code is generated", Scope = "member")]
      public virtual global::Google.Protobuf.WellKnownTypes.Empty VolumeUp(global::be.cyladex.g3.proto.endpoints.DeviceAddress request, grpc::Metadata headers = null, global::System.DateTime? deadline = null, global::System.Threading.CancellationToken cancellationToken = default(global::System.Threading.CancellationToken))
      {
        return VolumeUp(request, new grpc::CallOptions(headers, deadline, cancellationToken));
      }
      [global::System.Diagnostics.CodeAnalysis.SuppressMessage("GeneratedCodeAnalysis", "CA1507:Use nameof in place of string literal", Justification = "Code is generated", Scope = "member")]
      public virtual global::Google.Protobuf.WellKnownTypes.Empty VolumeUp(global::be.cyladex.g3.proto.endpoints.DeviceAddress request, grpc::CallOptions options)
      {
        // One call sends one VolumeUp request; nothing here batches or repeats it.
        return CallInvoker.BlockingUnaryCall(__Method_VolumeUp, null, options, request);
      }
      [global::System.Diagnostics.CodeAnalysis.SuppressMessage("GeneratedCodeAnalysis", "CA1507:Use nameof in place of string literal", Justification = "Code is generated", Scope = "member")]
      public virtual grpc::AsyncUnaryCall<global::Google.Protobuf.WellKnownTypes.Empty> VolumeUpAsync(global::be.cyladex.g3.proto.endpoints.DeviceAddress request, grpc::Metadata headers = null, global::System.DateTime? deadline = null, global::System.Threading.CancellationToken cancellationToken = default(global::System.Threading.CancellationToken))
      {
        return VolumeUpAsync(request, new grpc::CallOptions(headers, deadline, cancellationToken));
      }
      /// <summary>
      /// Async VolumeUp with CallOptions. Several calls can be in flight at once, and nothing in
      /// the client orders them.
      /// </summary>
      [global::System.Diagnostics.CodeAnalysis.SuppressMessage("GeneratedCodeAnalysis", "CA1507:Use nameof in place of string literal", Justification = "Code is generated", Scope = "member")]
      public virtual grpc::AsyncUnaryCall<global::Google.Protobuf.WellKnownTypes.Empty> VolumeUpAsync(global::be.cyladex.g3.proto.endpoints.DeviceAddress request, grpc::CallOptions options)
      {
        return CallInvoker.AsyncUnaryCall(__Method_VolumeUp, null, options, request);
      }
      /// <summary>
      /// Blocking VolumeDown with loose arguments, forwarded to the CallOptions overload.
      /// </summary>
      [global::System.Diagnostics.CodeAnalysis.SuppressMessage("GeneratedCodeAnalysis", "CA1507:Use nameof in place of string literal", Justification = "Code is generated", Scope = "member")]
      public virtual global::Google.Protobuf.WellKnownTypes.Empty VolumeDown(global::be.cyladex.g3.proto.endpoints.DeviceAddress request, grpc::Metadata headers = null, global::System.DateTime? deadline = null, global::System.Threading.CancellationToken cancellationToken = default(global::System.Threading.CancellationToken))
      {
        return VolumeDown(request, new grpc::CallOptions(headers, deadline, cancellationToken));
      }
      [global::System.Diagnostics.CodeAnalysis.SuppressMessage("GeneratedCodeAnalysis", "CA1507:Use nameof in place of string literal", Justification = "Code is generated", Scope = "member")]
      public virtual global::Google.Protobuf.WellKnownTypes.Empty VolumeDown(global::be.cyladex.g3.proto.endpoints.DeviceAddress request, grpc::CallOptions options)
      {
        return CallInvoker.BlockingUnaryCall(__Method_VolumeDown, null, options, request);
      }
      [global::System.Diagnostics.CodeAnalysis.SuppressMessage("GeneratedCodeAnalysis", "CA1507:Use nameof in place of string literal", Justification = "Code is generated", Scope = "member")]
      public virtual grpc::AsyncUnaryCall<global::Google.Protobuf.WellKnownTypes.Empty> VolumeDownAsync(global::be.cyladex.g3.proto.endpoints.DeviceAddress request, grpc::Metadata headers = null, global::System.DateTime? deadline = null, global::System.Threading.CancellationToken cancellationToken = default(global::System.Threading.CancellationToken))
      {
        return VolumeDownAsync(request, new grpc::CallOptions(headers, deadline, cancellationToken));
      }
      /// <summary>
      /// Async VolumeDown with CallOptions, using the VolumeDown descriptor and the DeviceAddress
      /// marshaller.
      /// </summary>
      [global::System.Diagnostics.CodeAnalysis.SuppressMessage("GeneratedCodeAnalysis", "CA1507:Use nameof in place of string literal", Justification = "Code is generated", Scope = "member")]
      public virtual grpc::AsyncUnaryCall<global::Google.Protobuf.WellKnownTypes.Empty> VolumeDownAsync(global::be.cyladex.g3.proto.endpoints.DeviceAddress request, grpc::CallOptions options)
      {
        return CallInvoker.AsyncUnaryCall(__Method_VolumeDown, null, options, request);
      }
      /// <summary>
      /// Blocking ContinuousVolumeStart. Its request is a ContinuousVolumeStartRequest rather than
      /// a DeviceAddress, so callers build a different message than for the single-step volume
      /// calls.
      /// </summary>
      [global::System.Diagnostics.CodeAnalysis.SuppressMessage("GeneratedCodeAnalysis", "CA1507:Use nameof in place of string literal", Justification = "Code is generated", Scope = "member")]
      public virtual global::Google.Protobuf.WellKnownTypes.Empty ContinuousVolumeStart(global::be.cyladex.g3.proto.endpoints.ContinuousVolumeStartRequest request, grpc::Metadata headers = null, global::System.DateTime? deadline = null, global::System.Threading.CancellationToken cancellationToken = default(global::System.Threading.CancellationToken))
      {
        return ContinuousVolumeStart(request, new grpc::CallOptions(headers, deadline, cancellationToken));
      }
      [global::System.Diagnostics.CodeAnalysis.SuppressMessage("GeneratedCodeAnalysis", "CA1507:Use nameof in place of string literal", Justification = "Code is generated", Scope = "member")]
      public virtual global::Google.Protobuf.WellKnownTypes.Empty ContinuousVolumeStart(global::be.cyladex.g3.proto.endpoints.ContinuousVolumeStartRequest request, grpc::CallOptions options)
      {
        return CallInvoker.BlockingUnaryCall(__Method_ContinuousVolumeStart, null, options, request);
      }
      [global::System.Diagnostics.CodeAnalysis.SuppressMessage("GeneratedCodeAnalysis", "CA1507:Use nameof in place of string literal", Justification = "Code is generated", Scope = "member")]
      public virtual grpc::AsyncUnaryCall<global::Google.Protobuf.WellKnownTypes.Empty> ContinuousVolumeStartAsync(global::be.cyladex.g3.proto.endpoints.ContinuousVolumeStartRequest request, grpc::Metadata headers = null, global::System.DateTime? deadline = null, global::System.Threading.CancellationToken cancellationToken = default(global::System.Threading.CancellationToken))
      {
        return ContinuousVolumeStartAsync(request, new grpc::CallOptions(headers, deadline, cancellationToken));
      }
      [global::System.Diagnostics.CodeAnalysis.SuppressMessage("GeneratedCodeAnalysis", "CA1507:Use nameof in place of string literal", Justification = "Code is generated", Scope = "member")]
      public virtual grpc::AsyncUnaryCall<global::Google.Protobuf.WellKnownTypes.Empty> ContinuousVolumeStartAsync(global::be.cyladex.g3.proto.endpoints.ContinuousVolumeStartRequest request, grpc::CallOptions options)
      {
        // Encoding goes through the ContinuousVolumeStartRequest marshaller named in this
        // descriptor.
        return CallInvoker.AsyncUnaryCall(__Method_ContinuousVolumeStart, null, options, request);
      }
      /// <summary>
      /// Blocking ContinuousVolumeStop. It takes only a DeviceAddress, and the client keeps no
      /// record of a started change, so the caller supplies the address again.
      /// </summary>
      [global::System.Diagnostics.CodeAnalysis.SuppressMessage("GeneratedCodeAnalysis", "CA1507:Use nameof in place of string literal", Justification = "Code is generated", Scope = "member")]
      public virtual global::Google.Protobuf.WellKnownTypes.Empty ContinuousVolumeStop(global::be.cyladex.g3.proto.endpoints.DeviceAddress request, grpc::Metadata headers = null, global::System.DateTime? deadline = null, global::System.Threading.CancellationToken cancellationToken = default(global::System.Threading.CancellationToken))
      {
        return ContinuousVolumeStop(request, new grpc::CallOptions(headers, deadline, cancellationToken));
      }
      [global::System.Diagnostics.CodeAnalysis.SuppressMessage("GeneratedCodeAnalysis", "CA1507:Use nameof in place of string literal", Justification = "Code is generated", Scope = "member")]
      public virtual global::Google.Protobuf.WellKnownTypes.Empty ContinuousVolumeStop(global::be.cyladex.g3.proto.endpoints.DeviceAddress request, grpc::CallOptions options)
      {
        return CallInvoker.BlockingUnaryCall(__Method_ContinuousVolumeStop, null, options, request);
      }
      [global::System.Diagnostics.CodeAnalysis.SuppressMessage("GeneratedCodeAnalysis", "CA1507:Use nameof in place of string literal", Justification = "Code is generated", Scope = "member")]
      public virtual grpc::AsyncUnaryCall<global::Google.Protobuf.WellKnownTypes.Empty> ContinuousVolumeStopAsync(global::be.cyladex.g3.proto.endpoints.DeviceAddress request, grpc::Metadata headers = null, global::System.DateTime? deadline = null, global::System.Threading.CancellationToken cancellationToken = default(global::System.Threading.CancellationToken))
      {
        return ContinuousVolumeStopAsync(request, new grpc::CallOptions(headers, deadline, cancellationToken));
      }
      /// <summary>
      /// Async ContinuousVolumeStop with CallOptions, bound to its own descriptor and independent
      /// of any earlier start call.
      /// </summary>
      [global::System.Diagnostics.CodeAnalysis.SuppressMessage("GeneratedCodeAnalysis", "CA1507:Use nameof in place of string literal", Justification = "Code is generated", Scope = "member")]
      public virtual grpc::AsyncUnaryCall<global::Google.Protobuf.WellKnownTypes.Empty> ContinuousVolumeStopAsync(global::be.cyladex.g3.proto.endpoints.DeviceAddress request, grpc::CallOptions options)
      {
        return CallInvoker.AsyncUnaryCall(__Method_ContinuousVolumeStop, null, options, request);
      }
      /// <summary>
      /// Blocking SetVolume, sending a SetVolumeRequest; the level it carries is not checked on the
      /// client side.
      /// </summary>
      [global::System.Diagnostics.CodeAnalysis.SuppressMessage("GeneratedCodeAnalysis", "CA1507:Use nameof in place of string literal", Justification = "Code is generated", Scope = "member")]
      public virtual global::Google.Protobuf.WellKnownTypes.Empty SetVolume(global::be.cyladex.g3.proto.endpoints.SetVolumeRequest request, grpc::Metadata headers = null, global::System.DateTime? deadline = null, global::System.Threading.CancellationToken cancellationToken = default(global::System.Threading.CancellationToken))
      {
        return SetVolume(request, new grpc::CallOptions(headers, deadline, cancellationToken));
      }
      [global::System.Diagnostics.CodeAnalysis.SuppressMessage("GeneratedCodeAnalysis", "CA1507:Use nameof in place of string literal", Justification = "Code is generated", Scope = "member")]
      public virtual global::Google.Protobuf.WellKnownTypes.Empty SetVolume(global::be.cyladex.g3.proto.endpoints.SetVolumeRequest request, grpc::CallOptions options)
      {
        // Encoded by the SetVolumeRequest marshaller through __Method_SetVolume.
        return CallInvoker.BlockingUnaryCall(__Method_SetVolume, null, options, request);
      }
      [global::System.Diagnostics.CodeAnalysis.SuppressMessage("GeneratedCodeAnalysis", "CA1507:Use nameof in place of string literal", Justification = "Code is generated", Scope = "member")]
      public virtual grpc::AsyncUnaryCall<global::Google.Protobuf.WellKnownTypes.Empty> SetVolumeAsync(global::be.cyladex.g3.proto.endpoints.SetVolumeRequest request, grpc::Metadata headers = null, global::System.DateTime? deadline = null, global::System.Threading.CancellationToken cancellationToken = default(global::System.Threading.CancellationToken))
      {
        return SetVolumeAsync(request, new grpc::CallOptions(headers, deadline, cancellationToken));
      }
      /// <summary>
      /// Async SetVolume with CallOptions. A deadline set in the options applies to this call
      /// alone.
      /// </summary>
      [global::System.Diagnostics.CodeAnalysis.SuppressMessage("GeneratedCodeAnalysis", "CA1507:Use nameof in place of string literal", Justification = "Code is generated", Scope = "member")]
      public virtual grpc::AsyncUnaryCall<global::Google.Protobuf.WellKnownTypes.Empty> SetVolumeAsync(global::be.cyladex.g3.proto.endpoints.SetVolumeRequest request, grpc::CallOptions options)
      {
        return CallInvoker.AsyncUnaryCall(__Method_SetVolume, null, options, request);
      }
      /// <summary>
      /// Blocking MuteVolume with loose arguments, forwarded to the CallOptions overload.
      /// </summary>
      [global::System.Diagnostics.CodeAnalysis.SuppressMessage("GeneratedCodeAnalysis", "CA1507:Use nameof in place of string literal", Justification = "Code is generated", Scope = "member")]
      public virtual global::Google.Protobuf.WellKnownTypes.Empty MuteVolume(global::be.cyladex.g3.proto.endpoints.DeviceAddress request, grpc::Metadata headers = null, global::System.DateTime? deadline = null, global::System.Threading.CancellationToken cancellationToken = default(global::System.Threading.CancellationToken))
      {
        return MuteVolume(request, new grpc::CallOptions(headers, deadline, cancellationToken));
      }
      [global::System.Diagnostics.CodeAnalysis.SuppressMessage("GeneratedCodeAnalysis", "CA1507:Use nameof in place of string literal", Justification = "Code is generated", Scope = "member")]
      public virtual global::Google.Protobuf.WellKnownTypes.Empty MuteVolume(global::be.cyladex.g3.proto.endpoints.DeviceAddress request, grpc::CallOptions options)
      {
        return CallInvoker.BlockingUnaryCall(__Method_MuteVolume, null, options, request);
      }
      [global::System.Diagnostics.CodeAnalysis.SuppressMessage("GeneratedCodeAnalysis", "CA1507:Use nameof in place of string literal", Justification = "Code is generated", Scope = "member")]
      public virtual grpc::AsyncUnaryCall<global::Google.Protobuf.WellKnownTypes.Empty> MuteVolumeAsync(global::be.cyladex.g3.proto.endpoints.DeviceAddress request, grpc::Metadata headers = null, global::System.DateTime? deadline = null, global::System.Threading.CancellationToken cancellationToken = default(global::System.Threading.CancellationToken))
      {
        return MuteVolumeAsync(request, new grpc::CallOptions(headers, deadline, cancellationToken));
      }
      /// <summary>
      /// Async MuteVolume with CallOptions, using the MuteVolume descriptor.
      /// </summary>
      [global::System.Diagnostics.CodeAnalysis.SuppressMessage("GeneratedCodeAnalysis", "CA1507:Use nameof in place of string literal", Justification = "Code is generated", Scope = "member")]
      public virtual grpc::AsyncUnaryCall<global::Google.Protobuf.WellKnownTypes.Empty> MuteVolumeAsync(global::be.cyladex.g3.proto.endpoints.DeviceAddress request, grpc::CallOptions options)
      {
        return CallInvoker.AsyncUnaryCall(__Method_MuteVolume, null, options, request);
      }
      /// <summary>
      /// Blocking ToggleMute. Its Empty reply says nothing about whether the device ends up muted.
      /// </summary>
      [global::System.Diagnostics.CodeAnalysis.SuppressMessage("GeneratedCodeAnalysis", "CA1507:Use nameof in place of string literal", Justification = "Code is generated", Scope = "member")]
      public virtual global::Google.Protobuf.WellKnownTypes.Empty ToggleMute(global::be.cyladex.g3.proto.endpoints.DeviceAddress request, grpc::Metadata headers = null, global::System.DateTime? deadline = null, global::System.Threading.CancellationToken cancellationToken = default(global::System.Threading.CancellationToken))
      {
        return ToggleMute(request, new grpc::CallOptions(headers, deadline, cancellationToken));
      }
      [global::System.Diagnostics.CodeAnalysis.SuppressMessage("GeneratedCodeAnalysis", "CA1507:Use nameof in place of string literal", Justification = "Code is generated", Scope = "member")]
      public virtual global::Google.Protobuf.WellKnownTypes.Empty ToggleMute(global::be.cyladex.g3.proto.endpoints.DeviceAddress request, grpc::CallOptions options)
      {
        return CallInvoker.BlockingUnaryCall(__Method_ToggleMute, null, options, request);
      }
      [global::System.Diagnostics.CodeAnalysis.SuppressMessage("GeneratedCodeAnalysis", "CA1507:Use nameof in place of string literal", Justification = "Code is generated", Scope = "member")]
      public virtual grpc::AsyncUnaryCall<global::Google.Protobuf.WellKnownTypes.Empty> ToggleMuteAsync(global::be.cyladex.g3.proto.endpoints.DeviceAddress request, grpc::Metadata headers = null, global::System.DateTime? deadline = null, global::System.Threading.CancellationToken cancellationToken = default(global::System.Threading.CancellationToken))
      {
        return ToggleMuteAsync(request, new grpc::CallOptions(headers, deadline, cancellationToken));
      }
      /// <summary>
      /// Async ToggleMute with CallOptions, returning the in-flight call object.
      /// </summary>
      [global::System.Diagnostics.CodeAnalysis.SuppressMessage("GeneratedCodeAnalysis", "CA1507:Use nameof in place of string literal", Justification = "Code is generated", Scope = "member")]
      public virtual grpc::AsyncUnaryCall<global::Google.Protobuf.WellKnownTypes.Empty> ToggleMuteAsync(global::be.cyladex.g3.proto.endpoints.DeviceAddress request, grpc::CallOptions options)
      {
        return CallInvoker.AsyncUnaryCall(__Method_ToggleMute, null, options, request);
      }
      /// <summary>
      /// Blocking UnMuteVolume with loose arguments; the method name matches the wire name,
      /// including its capital M.
      /// </summary>
      [global::System.Diagnostics.CodeAnalysis.SuppressMessage("GeneratedCodeAnalysis", "CA1507:Use nameof in place of string literal", Justification = "Code is generated", Scope = "member")]
      public virtual global::Google.Protobuf.WellKnownTypes.Empty UnMuteVolume(global::be.cyladex.g3.proto.endpoints.DeviceAddress request, grpc::Metadata headers = null, global::System.DateTime? deadline = null, global::System.Threading.CancellationToken cancellationToken = default(global::System.Threading.CancellationToken))
      {
        return UnMuteVolume(request, new grpc::CallOptions(headers, deadline, cancellationToken));
      }
      [global::System.Diagnostics.CodeAnalysis.SuppressMessage("GeneratedCodeAnalysis", "CA1507:Use nameof in place of string literal", Justification = "Code is generated", Scope = "member")]
      public virtual global::Google.Protobuf.WellKnownTypes.Empty UnMuteVolume(global::be.cyladex.g3.proto.endpoints.DeviceAddress request, grpc::CallOptions options)
      {
        return CallInvoker.BlockingUnaryCall(__Method_UnMuteVolume, null, options, request);
      }
      [global::System.Diagnostics.CodeAnalysis.SuppressMessage("GeneratedCodeAnalysis", "CA1507:Use nameof in place of string literal", Justification = "Code is generated", Scope = "member")]
      public virtual grpc::AsyncUnaryCall<global::Google.Protobuf.WellKnownTypes.Empty> UnMuteVolumeAsync(global::be.cyladex.g3.proto.endpoints.DeviceAddress request, grpc::Metadata headers = null, global::System.DateTime? deadline = null, global::System.Threading.CancellationToken cancellationToken = default(global::System.Threading.CancellationToken))
      {
        return UnMuteVolumeAsync(request, new grpc::CallOptions(headers, deadline, cancellationToken));
      }
      /// <summary>
      /// Async UnMuteVolume with CallOptions, using the UnMuteVolume descriptor.
      /// </summary>
      [global::System.Diagnostics.CodeAnalysis.SuppressMessage("GeneratedCodeAnalysis", "CA1507:Use nameof in place of string literal", Justification = "Code is generated", Scope = "member")]
      public virtual grpc::AsyncUnaryCall<global::Google.Protobuf.WellKnownTypes.Empty> UnMuteVolumeAsync(global::be.cyladex.g3.proto.endpoints.DeviceAddress request, grpc::CallOptions options)
      {
        return CallInvoker.AsyncUnaryCall(__Method_UnMuteVolume, null, options, request);
      }
      /// <summary>
      /// Blocking SetAudioSource, sending a SetAudioSourceRequest and returning Empty.
      /// </summary>
      [global::System.Diagnostics.CodeAnalysis.SuppressMessage("GeneratedCodeAnalysis", "CA1507:Use nameof in place of string literal", Justification = "Code is generated", Scope = "member")]
      public virtual global::Google.Protobuf.WellKnownTypes.Empty SetAudioSource(global::be.cyladex.g3.proto.endpoints.SetAudioSourceRequest request, grpc::Metadata headers = null, global::System.DateTime? deadline = null, global::System.Threading.CancellationToken cancellationToken = default(global::System.Threading.CancellationToken))
      {
        return SetAudioSource(request, new grpc::CallOptions(headers, deadline, cancellationToken));
      }
      [global::System.Diagnostics.CodeAnalysis.SuppressMessage("GeneratedCodeAnalysis", "CA1507:Use nameof in place of string literal", Justification = "Code is generated", Scope = "member")]
      public virtual global::Google.Protobuf.WellKnownTypes.Empty SetAudioSource(global::be.cyladex.g3.proto.endpoints.SetAudioSourceRequest request, grpc::CallOptions options)
      {
        return CallInvoker.BlockingUnaryCall(__Method_SetAudioSource, null, options, request);
      }
      [global::System.Diagnostics.CodeAnalysis.SuppressMessage("GeneratedCodeAnalysis", "CA1507:Use nameof in place of string literal", Justification = "Code is generated", Scope = "member")]
      public virtual grpc::AsyncUnaryCall<global::Google.Protobuf.WellKnownTypes.Empty> SetAudioSourceAsync(global::be.cyladex.g3.proto.endpoints.SetAudioSourceRequest request, grpc::Metadata headers = null, global::System.DateTime? deadline = null, global::System.Threading.CancellationToken cancellationToken = default(global::System.Threading.CancellationToken))
      {
        return SetAudioSourceAsync(request, new grpc::CallOptions(headers, deadline, cancellationToken));
      }
      /// <summary>
      /// Async SetAudioSource with CallOptions; encoding goes through the SetAudioSourceRequest
      /// marshaller.
      /// </summary>
      [global::System.Diagnostics.CodeAnalysis.SuppressMessage("GeneratedCodeAnalysis", "CA1507:Use nameof in place of string literal", Justification = "Code is generated", Scope = "member")]
      public virtual grpc::AsyncUnaryCall<global::Google.Protobuf.WellKnownTypes.Empty> SetAudioSourceAsync(global::be.cyladex.g3.proto.endpoints.SetAudioSourceRequest request, grpc::CallOptions options)
      {
        return CallInvoker.AsyncUnaryCall(__Method_SetAudioSource, null, options, request);
      }
      /// <summary>
      /// Blocking ActivatePreset with loose arguments, forwarded through a new CallOptions.
      /// </summary>
      [global::System.Diagnostics.CodeAnalysis.SuppressMessage("GeneratedCodeAnalysis", "CA1507:Use nameof in place of string literal", Justification = "Code is generated", Scope = "member")]
      public virtual global::Google.Protobuf.WellKnownTypes.Empty ActivatePreset(global::be.cyladex.g3.proto.endpoints.ActivatePresetRequest request, grpc::Metadata headers = null, global::System.DateTime? deadline = null, global::System.Threading.CancellationToken cancellationToken = default(global::System.Threading.CancellationToken))
      {
        return ActivatePreset(request, new grpc::CallOptions(headers, deadline, cancellationToken));
      }
      [global::System.Diagnostics.CodeAnalysis.SuppressMessage("GeneratedCodeAnalysis", "CA1507:Use nameof in place of string literal", Justification = "Code is generated", Scope = "member")]
      public virtual global::Google.Protobuf.WellKnownTypes.Empty ActivatePreset(global::be.cyladex.g3.proto.endpoints.ActivatePresetRequest request, grpc::CallOptions options)
      {
        return CallInvoker.BlockingUnaryCall(__Method_ActivatePreset, null, options, request);
      }
      [global::System.Diagnostics.CodeAnalysis.SuppressMessage("GeneratedCodeAnalysis", "CA1507:Use nameof in place of string literal", Justification = "Code is generated", Scope = "member")]
      public virtual grpc::AsyncUnaryCall<global::Google.Protobuf.WellKnownTypes.Empty> ActivatePresetAsync(global::be.cyladex.g3.proto.endpoints.ActivatePresetRequest request, grpc::Metadata headers = null, global::System.DateTime? deadline = null, global::System.Threading.CancellationToken cancellationToken = default(global::System.Threading.CancellationToken))
      {
        return ActivatePresetAsync(request, new grpc::CallOptions(headers, deadline, cancellationToken));
      }
      /// <summary>
      /// Async ActivatePreset with CallOptions, using the ActivatePresetRequest marshaller.
      /// </summary>
      [global::System.Diagnostics.CodeAnalysis.SuppressMessage("GeneratedCodeAnalysis", "CA1507:Use nameof in place of string literal", Justification = "Code is generated", Scope = "member")]
      public virtual grpc::AsyncUnaryCall<global::Google.Protobuf.WellKnownTypes.Empty> ActivatePresetAsync(global::be.cyladex.g3.proto.endpoints.ActivatePresetRequest request, grpc::CallOptions options)
      {
        return CallInvoker.AsyncUnaryCall(__Method_ActivatePreset, null, options, request);
      }
      /// <summary>
      /// Blocking CycleAudio. The caller passes a CycleAudioPresetRequest, the type this method
      /// name expects.
      /// </summary>
      [global::System.Diagnostics.CodeAnalysis.SuppressMessage("GeneratedCodeAnalysis", "CA1507:Use nameof in place of string literal", Justification = "Code is generated", Scope = "member")]
      public virtual global::Google.Protobuf.WellKnownTypes.Empty CycleAudio(global::be.cyladex.g3.proto.endpoints.CycleAudioPresetRequest request, grpc::Metadata headers = null, global::System.DateTime? deadline = null, global::System.Threading.CancellationToken cancellationToken = default(global::System.Threading.CancellationToken))
      {
        return CycleAudio(request, new grpc::CallOptions(headers, deadline, cancellationToken));
      }
      [global::System.Diagnostics.CodeAnalysis.SuppressMessage("GeneratedCodeAnalysis", "CA1507:Use nameof in place of string literal", Justification = "Code is generated", Scope = "member")]
      public virtual global::Google.Protobuf.WellKnownTypes.Empty CycleAudio(global::be.cyladex.g3.proto.endpoints.CycleAudioPresetRequest request, grpc::CallOptions options)
      {
        // Uses __Method_CycleAudio, whose wire name is CycleAudio, not the request type's name.
        return CallInvoker.BlockingUnaryCall(__Method_CycleAudio, null, options, request);
      }
      [global::System.Diagnostics.CodeAnalysis.SuppressMessage("GeneratedCodeAnalysis", "CA1507:Use nameof in place of string literal", Justification = "Code is generated", Scope = "member")]
      public virtual grpc::AsyncUnaryCall<global::Google.Protobuf.WellKnownTypes.Empty> CycleAudioAsync(global::be.cyladex.g3.proto.endpoints.CycleAudioPresetRequest request, grpc::Metadata headers = null, global::System.DateTime? deadline = null, global::System.Threading.CancellationToken cancellationToken = default(global::System.Threading.CancellationToken))
      {
        return CycleAudioAsync(request, new grpc::CallOptions(headers, deadline, cancellationToken));
      }
      /// <summary>
      /// Async CycleAudio with CallOptions, returning the in-flight call object.
      /// </summary>
      [global::System.Diagnostics.CodeAnalysis.SuppressMessage("GeneratedCodeAnalysis", "CA1507:Use nameof in place of string literal", Justification = "Code is generated", Scope = "member")]
      public virtual grpc::AsyncUnaryCall<global::Google.Protobuf.WellKnownTypes.Empty> CycleAudioAsync(global::be.cyladex.g3.proto.endpoints.CycleAudioPresetRequest request, grpc::CallOptions options)
      {
        return CallInvoker.AsyncUnaryCall(__Method_CycleAudio, null, options, request);
      }
      /// <summary>
      /// Blocking Next with loose arguments; only a device address is sent.
      /// </summary>
      [global::System.Diagnostics.CodeAnalysis.SuppressMessage("GeneratedCodeAnalysis", "CA1507:Use nameof in place of string literal", Justification = "Code is generated", Scope = "member")]
      public virtual global::Google.Protobuf.WellKnownTypes.Empty Next(global::be.cyladex.g3.proto.endpoints.DeviceAddress request, grpc::Metadata headers = null, global::System.DateTime? deadline = null, global::System.Threading.CancellationToken cancellationToken = default(global::System.Threading.CancellationToken))
      {
        return Next(request, new grpc::CallOptions(headers, deadline, cancellationToken));
      }
      [global::System.Diagnostics.CodeAnalysis.SuppressMessage("GeneratedCodeAnalysis", "CA1507:Use nameof in place of string literal", Justification = "Code is generated", Scope = "member")]
      public virtual global::Google.Protobuf.WellKnownTypes.Empty Next(global::be.cyladex.g3.proto.endpoints.DeviceAddress request, grpc::CallOptions options)
      {
        return CallInvoker.BlockingUnaryCall(__Method_Next, null, options, request);
      }
      [global::System.Diagnostics.CodeAnalysis.SuppressMessage("GeneratedCodeAnalysis", "CA1507:Use nameof in place of string literal", Justification = "Code is generated", Scope = "member")]
      public virtual grpc::AsyncUnaryCall<global::Google.Protobuf.WellKnownTypes.Empty> NextAsync(global::be.cyladex.g3.proto.endpoints.DeviceAddress request, grpc::Metadata headers = null, global::System.DateTime? deadline = null, global::System.Threading.CancellationToken cancellationToken = default(global::System.Threading.CancellationToken))
      {
        return NextAsync(request, new grpc::CallOptions(headers, deadline, cancellationToken));
      }
      /// <summary>
      /// Async Next with CallOptions, using the Next descriptor.
      /// </summary>
      [global::System.Diagnostics.CodeAnalysis.SuppressMessage("GeneratedCodeAnalysis", "CA1507:Use nameof in place of string literal", Justification = "Code is generated", Scope = "member")]
      public virtual grpc::AsyncUnaryCall<global::Google.Protobuf.WellKnownTypes.Empty> NextAsync(global::be.cyladex.g3.proto.endpoints.DeviceAddress request, grpc::CallOptions options)
      {
        return CallInvoker.AsyncUnaryCall(__Method_Next, null, options, request);
      }
      /// <summary>
      /// Blocking Previous with loose arguments, forwarded to the CallOptions overload.
      /// </summary>
      [global::System.Diagnostics.CodeAnalysis.SuppressMessage("GeneratedCodeAnalysis", "CA1507:Use nameof in place of string literal", Justification = "Code is generated", Scope = "member")]
      public virtual global::Google.Protobuf.WellKnownTypes.Empty Previous(global::be.cyladex.g3.proto.endpoints.DeviceAddress request, grpc::Metadata headers = null, global::System.DateTime? deadline = null, global::System.Threading.CancellationToken cancellationToken = default(global::System.Threading.CancellationToken))
      {
        return Previous(request, new grpc::CallOptions(headers, deadline, cancellationToken));
      }
      [global::System.Diagnostics.CodeAnalysis.SuppressMessage("GeneratedCodeAnalysis", "CA1507:Use nameof in place of string literal", Justification = "Code is generated", Scope = "member")]
      public virtual global::Google.Protobuf.WellKnownTypes.Empty Previous(global::be.cyladex.g3.proto.endpoints.DeviceAddress request, grpc::CallOptions options)
      {
        return CallInvoker.BlockingUnaryCall(__Method_Previous, null, options, request);
      }
      [global::System.Diagnostics.CodeAnalysis.SuppressMessage("GeneratedCodeAnalysis", "CA1507:Use nameof in place of string literal", Justification = "Code is generated", Scope = "member")]
      public virtual grpc::AsyncUnaryCall<global::Google.Protobuf.WellKnownTypes.Empty> PreviousAsync(global::be.cyladex.g3.proto.endpoints.DeviceAddress request, grpc::Metadata headers = null, global::System.DateTime? deadline = null, global::System.Threading.CancellationToken cancellationToken = default(global::System.Threading.CancellationToken))
      {
        return PreviousAsync(request, new grpc::CallOptions(headers, deadline, cancellationToken));
      }
      /// <summary>
      /// Async Previous with CallOptions, using the Previous descriptor.
      /// </summary>
      [global::System.Diagnostics.CodeAnalysis.SuppressMessage("GeneratedCodeAnalysis", "CA1507:Use nameof in place of string literal", Justification = "Code is generated", Scope = "member")]
      public virtual grpc::AsyncUnaryCall<global::Google.Protobuf.WellKnownTypes.Empty> PreviousAsync(global::be.cyladex.g3.proto.endpoints.DeviceAddress request, grpc::CallOptions options)
      {
        return CallInvoker.AsyncUnaryCall(__Method_Previous, null, options, request);
      }
      /// <summary>
      /// Blocking Stop with loose arguments. Like every call here, it returns the decoded Empty
      /// reply.
      /// </summary>
      [global::System.Diagnostics.CodeAnalysis.SuppressMessage("GeneratedCodeAnalysis", "CA1507:Use nameof in place of string literal", Justification = "Code is generated", Scope = "member")]
      public virtual global::Google.Protobuf.WellKnownTypes.Empty Stop(global::be.cyladex.g3.proto.endpoints.DeviceAddress request, grpc::Metadata headers = null, global::System.DateTime? deadline = null, global::System.Threading.CancellationToken cancellationToken = default(global::System.Threading.CancellationToken))
      {
        return Stop(request, new grpc::CallOptions(headers, deadline, cancellationToken));
      }
      [global::System.Diagnostics.CodeAnalysis.SuppressMessage("GeneratedCodeAnalysis", "CA1507:Use nameof in place of string literal", Justification = "Code is generated", Scope = "member")]
      public virtual global::Google.Protobuf.WellKnownTypes.Empty Stop(global::be.cyladex.g3.proto.endpoints.DeviceAddress request, grpc::CallOptions options)
      {
        return CallInvoker.BlockingUnaryCall(__Method_Stop, null, options, request);
      }
      [global::System.Diagnostics.CodeAnalysis.SuppressMessage("GeneratedCodeAnalysis", "CA1507:Use nameof in place of string literal", Justification = "Code is generated", Scope = "member")]
      public virtual grpc::AsyncUnaryCall<global::Google.Protobuf.WellKnownTypes.Empty> StopAsync(global::be.cyladex.g3.proto.endpoints.DeviceAddress request, grpc::Metadata headers = null, global::System.DateTime? deadline = null, global::System.Threading.CancellationToken cancellationToken = default(global::System.Threading.CancellationToken))
      {
        return StopAsync(request, new grpc::CallOptions(headers, deadline, cancellationToken));
      }
      /// <summary>
      /// Async Stop with CallOptions. Disposing the returned call before it completes cancels the
      /// request.
      /// </summary>
      [global::System.Diagnostics.CodeAnalysis.SuppressMessage("GeneratedCodeAnalysis", "CA1507:Use nameof in place of string literal", Justification = "Code is generated", Scope = "member")]
      public virtual grpc::AsyncUnaryCall<global::Google.Protobuf.WellKnownTypes.Empty> StopAsync(global::be.cyladex.g3.proto.endpoints.DeviceAddress request, grpc::CallOptions options)
      {
        return CallInvoker.AsyncUnaryCall(__Method_Stop, null, options, request);
      }
      /// <summary>
      /// Blocking Pause with loose arguments, forwarded through a new CallOptions.
      /// </summary>
      [global::System.Diagnostics.CodeAnalysis.SuppressMessage("GeneratedCodeAnalysis", "CA1507:Use nameof in place of string literal", Justification = "Code is generated", Scope = "member")]
      public virtual global::Google.Protobuf.WellKnownTypes.Empty Pause(global::be.cyladex.g3.proto.endpoints.DeviceAddress request, grpc::Metadata headers = null, global::System.DateTime? deadline = null, global::System.Threading.CancellationToken cancellationToken = default(global::System.Threading.CancellationToken))
      {
        return Pause(request, new grpc::CallOptions(headers, deadline, cancellationToken));
      }
      [global::System.Diagnostics.CodeAnalysis.SuppressMessage("GeneratedCodeAnalysis", "CA1507:Use nameof in place of string literal", Justification = "Code is generated", Scope = "member")]
      public virtual global::Google.Protobuf.WellKnownTypes.Empty Pause(global::be.cyladex.g3.proto.endpoints.DeviceAddress request, grpc::CallOptions options)
      {
        return CallInvoker.BlockingUnaryCall(__Method_Pause, null, options, request);
      }
      [global::System.Diagnostics.CodeAnalysis.SuppressMessage("GeneratedCodeAnalysis", "CA1507:Use nameof in place of string literal", Justification = "Code is generated", Scope = "member")]
      public virtual grpc::AsyncUnaryCall<global::Google.Protobuf.WellKnownTypes.Empty> PauseAsync(global::be.cyladex.g3.proto.endpoints.DeviceAddress request, grpc::Metadata headers = null, global::System.DateTime? deadline = null, global::System.Threading.CancellationToken cancellationToken = default(global::System.Threading.CancellationToken))
      {
        return PauseAsync(request, new grpc::CallOptions(headers, deadline, cancellationToken));
      }
      /// <summary>
      /// Async Pause with CallOptions, using the Pause descriptor.
      /// </summary>
      [global::System.Diagnostics.CodeAnalysis.SuppressMessage("GeneratedCodeAnalysis", "CA1507:Use nameof in place of string literal", Justification = "Code is generated", Scope = "member")]
      public virtual grpc::AsyncUnaryCall<global::Google.Protobuf.WellKnownTypes.Empty> PauseAsync(global::be.cyladex.g3.proto.endpoints.DeviceAddress request, grpc::CallOptions options)
      {
        return CallInvoker.AsyncUnaryCall(__Method_Pause, null, options, request);
      }
      /// <summary>
      /// Blocking Play; unlike PlaySpotify and PlayDeezer, it takes only a DeviceAddress.
      /// </summary>
      [global::System.Diagnostics.CodeAnalysis.SuppressMessage("GeneratedCodeAnalysis", "CA1507:Use nameof in place of string literal", Justification = "Code is generated", Scope = "member")]
      public virtual global::Google.Protobuf.WellKnownTypes.Empty Play(global::be.cyladex.g3.proto.endpoints.DeviceAddress request, grpc::Metadata headers = null, global::System.DateTime? deadline = null, global::System.Threading.CancellationToken cancellationToken = default(global::System.Threading.CancellationToken))
      {
        return Play(request, new grpc::CallOptions(headers, deadline, cancellationToken));
      }
      [global::System.Diagnostics.CodeAnalysis.SuppressMessage("GeneratedCodeAnalysis", "CA1507:Use nameof in place of string literal", Justification = "Code is generated", Scope = "member")]
      public virtual global::Google.Protobuf.WellKnownTypes.Empty Play(global::be.cyladex.g3.proto.endpoints.DeviceAddress request, grpc::CallOptions options)
      {
        return CallInvoker.BlockingUnaryCall(__Method_Play, null, options, request);
      }
      [global::System.Diagnostics.CodeAnalysis.SuppressMessage("GeneratedCodeAnalysis", "CA1507:Use nameof in place of string literal", Justification = "Code is generated", Scope = "member")]
      public virtual grpc::AsyncUnaryCall<global::Google.Protobuf.WellKnownTypes.Empty> PlayAsync(global::be.cyladex.g3.proto.endpoints.DeviceAddress request, grpc::Metadata headers = null, global::System.DateTime? deadline = null, global::System.Threading.CancellationToken cancellationToken = default(global::System.Threading.CancellationToken))
      {
        return PlayAsync(request, new grpc::CallOptions(headers, deadline, cancellationToken));
      }
      /// <summary>
      /// Async Play with CallOptions, using the Play descriptor.
      /// </summary>
      [global::System.Diagnostics.CodeAnalysis.SuppressMessage("GeneratedCodeAnalysis", "CA1507:Use nameof in place of string literal", Justification = "Code is generated", Scope = "member")]
      public virtual grpc::AsyncUnaryCall<global::Google.Protobuf.WellKnownTypes.Empty> PlayAsync(global::be.cyladex.g3.proto.endpoints.DeviceAddress request, grpc::CallOptions options)
      {
        return CallInvoker.AsyncUnaryCall(__Method_Play, null, options, request);
      }
      /// <summary>
      /// Blocking Resume, a call separate from Play on the wire.
      /// </summary>
      [global::System.Diagnostics.CodeAnalysis.SuppressMessage("GeneratedCodeAnalysis", "CA1507:Use nameof in place of string literal", Justification = "Code is generated", Scope = "member")]
      public virtual global::Google.Protobuf.WellKnownTypes.Empty Resume(global::be.cyladex.g3.proto.endpoints.DeviceAddress request, grpc::Metadata headers = null, global::System.DateTime? deadline = null, global::System.Threading.CancellationToken cancellationToken = default(global::System.Threading.CancellationToken))
      {
        return Resume(request, new grpc::CallOptions(headers, deadline, cancellationToken));
      }
      [global::System.Diagnostics.CodeAnalysis.SuppressMessage("GeneratedCodeAnalysis", "CA1507:Use nameof in place of string literal", Justification = "Code is generated", Scope = "member")]
      public virtual global::Google.Protobuf.WellKnownTypes.Empty Resume(global::be.cyladex.g3.proto.endpoints.DeviceAddress request, grpc::CallOptions options)
      {
        return CallInvoker.BlockingUnaryCall(__Method_Resume, null, options, request);
      }
      [global::System.Diagnostics.CodeAnalysis.SuppressMessage("GeneratedCodeAnalysis", "CA1507:Use nameof in place of string literal", Justification = "Code is generated", Scope = "member")]
      public virtual grpc::AsyncUnaryCall<global::Google.Protobuf.WellKnownTypes.Empty> ResumeAsync(global::be.cyladex.g3.proto.endpoints.DeviceAddress request, grpc::Metadata headers = null, global::System.DateTime? deadline = null, global::System.Threading.CancellationToken cancellationToken = default(global::System.Threading.CancellationToken))
      {
        return ResumeAsync(request, new grpc::CallOptions(headers, deadline, cancellationToken));
      }
      /// <summary>
      /// Async Resume with CallOptions, using the Resume descriptor.
      /// </summary>
      [global::System.Diagnostics.CodeAnalysis.SuppressMessage("GeneratedCodeAnalysis", "CA1507:Use nameof in place of string literal", Justification = "Code is generated", Scope = "member")]
      public virtual grpc::AsyncUnaryCall<global::Google.Protobuf.WellKnownTypes.Empty> ResumeAsync(global::be.cyladex.g3.proto.endpoints.DeviceAddress request, grpc::CallOptions options)
      {
        return CallInvoker.AsyncUnaryCall(__Method_Resume, null, options, request);
      }
      /// <summary>
      /// Blocking PlaySpotify, taking a PlaySpotifyRequest; loose arguments become a CallOptions as
      /// elsewhere.
      /// </summary>
      [global::System.Diagnostics.CodeAnalysis.SuppressMessage("GeneratedCodeAnalysis", "CA1507:Use nameof in place of string literal", Justification = "Code is generated", Scope = "member")]
      public virtual global::Google.Protobuf.WellKnownTypes.Empty PlaySpotify(global::be.cyladex.g3.proto.endpoints.PlaySpotifyRequest request, grpc::Metadata headers = null, global::System.DateTime? deadline = null, global::System.Threading.CancellationToken cancellationToken = default(global::System.Threading.CancellationToken))
      {
        return PlaySpotify(request, new grpc::CallOptions(headers, deadline, cancellationToken));
      }
      [global::System.Diagnostics.CodeAnalysis.SuppressMessage("GeneratedCodeAnalysis", "CA1507:Use nameof in place of string literal", Justification = "Code is generated", Scope = "member")]
      public virtual global::Google.Protobuf.WellKnownTypes.Empty PlaySpotify(global::be.cyladex.g3.proto.endpoints.PlaySpotifyRequest request, grpc::CallOptions options)
      {
        return CallInvoker.BlockingUnaryCall(__Method_PlaySpotify, null, options, request);
      }
      [global::System.Diagnostics.CodeAnalysis.SuppressMessage("GeneratedCodeAnalysis", "CA1507:Use nameof in place of string literal", Justification = "Code is generated", Scope = "member")]
      public virtual grpc::AsyncUnaryCall<global::Google.Protobuf.WellKnownTypes.Empty> PlaySpotifyAsync(global::be.cyladex.g3.proto.endpoints.PlaySpotifyRequest request, grpc::Metadata headers = null, global::System.DateTime? deadline = null, global::System.Threading.CancellationToken cancellationToken = default(global::System.Threading.CancellationToken))
      {
        return PlaySpotifyAsync(request, new grpc::CallOptions(headers, deadline, cancellationToken));
      }
      /// <summary>
      /// Async PlaySpotify with CallOptions; encoding goes through the PlaySpotifyRequest
      /// marshaller.
      /// </summary>
      [global::System.Diagnostics.CodeAnalysis.SuppressMessage("GeneratedCodeAnalysis", "CA1507:Use nameof in place of string literal", Justification = "Code is generated", Scope = "member")]
      public virtual grpc::AsyncUnaryCall<global::Google.Protobuf.WellKnownTypes.Empty> PlaySpotifyAsync(global::be.cyladex.g3.proto.endpoints.PlaySpotifyRequest request, grpc::CallOptions options)
      {
        return CallInvoker.AsyncUnaryCall(__Method_PlaySpotify, null, options, request);
      }
      /// <summary>
      /// Blocking PlayDeezer, taking a PlayDeezerRequest and forwarding to the CallOptions
      /// overload.
      /// </summary>
      [global::System.Diagnostics.CodeAnalysis.SuppressMessage("GeneratedCodeAnalysis", "CA1507:Use nameof in place of string literal", Justification = "Code is generated", Scope = "member")]
      public virtual global::Google.Protobuf.WellKnownTypes.Empty PlayDeezer(global::be.cyladex.g3.proto.endpoints.PlayDeezerRequest request, grpc::Metadata headers = null, global::System.DateTime? deadline = null, global::System.Threading.CancellationToken cancellationToken = default(global::System.Threading.CancellationToken))
      {
        return PlayDeezer(request, new grpc::CallOptions(headers, deadline, cancellationToken));
      }
      [global::System.Diagnostics.CodeAnalysis.SuppressMessage("GeneratedCodeAnalysis", "CA1507:Use nameof in place of string literal", Justification = "Code is generated", Scope = "member")]
      public virtual global::Google.Protobuf.WellKnownTypes.Empty PlayDeezer(global::be.cyladex.g3.proto.endpoints.PlayDeezerRequest request, grpc::CallOptions options)
      {
        return CallInvoker.BlockingUnaryCall(__Method_PlayDeezer, null, options, request);
      }
      [global::System.Diagnostics.CodeAnalysis.SuppressMessage("GeneratedCodeAnalysis", "CA1507:Use nameof in place of string literal", Justification = "Code is generated", Scope = "member")]
      public virtual grpc::AsyncUnaryCall<global::Google.Protobuf.WellKnownTypes.Empty> PlayDeezerAsync(global::be.cyladex.g3.proto.endpoints.PlayDeezerRequest request, grpc::Metadata headers = null, global::System.DateTime? deadline = null, global::System.Threading.CancellationToken cancellationToken = default(global::System.Threading.CancellationToken))
      {
        return PlayDeezerAsync(request, new grpc::CallOptions(headers, deadline, cancellationToken));
      }
      /// <summary>
      /// Async PlayDeezer with CallOptions, using the PlayDeezer descriptor.
      /// </summary>
      [global::System.Diagnostics.CodeAnalysis.SuppressMessage("GeneratedCodeAnalysis", "CA1507:Use nameof in place of string literal", Justification = "Code is generated", Scope = "member")]
      public virtual grpc::AsyncUnaryCall<global::Google.Protobuf.WellKnownTypes.Empty> PlayDeezerAsync(global::be.cyladex.g3.proto.endpoints.PlayDeezerRequest request, grpc::CallOptions options)
      {
        return CallInvoker.AsyncUnaryCall(__Method_PlayDeezer, null, options, request);
      }
      /// <summary>
      /// Blocking GroupWith, sending a GroupWithRequest. Whatever the request holds is passed on
      /// unchanged and not checked here.
      /// </summary>
      [global::System.Diagnostics.CodeAnalysis.SuppressMessage("GeneratedCodeAnalysis", "CA1507:Use nameof in place of string literal", Justification = "Code is generated", Scope = "member")]
      public virtual global::Google.Protobuf.WellKnownTypes.Empty GroupWith(global::be.cyladex.g3.proto.endpoints.GroupWithRequest request, grpc::Metadata headers = null, global::System.DateTime? deadline = null, global::System.Threading.CancellationToken cancellationToken = default(global::System.Threading.CancellationToken))
      {
        return GroupWith(request, new grpc::CallOptions(headers, deadline, cancellationToken));
      }
      [global::System.Diagnostics.CodeAnalysis.SuppressMessage("GeneratedCodeAnalysis", "CA1507:Use nameof in place of string literal", Justification = "Code is generated", Scope = "member")]
      public virtual global::Google.Protobuf.WellKnownTypes.Empty GroupWith(global::be.cyladex.g3.proto.endpoints.GroupWithRequest request, grpc::CallOptions options)
      {
        return CallInvoker.BlockingUnaryCall(__Method_GroupWith, null, options, request);
      }
      [global::System.Diagnostics.CodeAnalysis.SuppressMessage("GeneratedCodeAnalysis", "CA1507:Use nameof in place of string literal", Justification = "Code is generated", Scope = "member")]
      public virtual grpc::AsyncUnaryCall<global::Google.Protobuf.WellKnownTypes.Empty> GroupWithAsync(global::be.cyladex.g3.proto.endpoints.GroupWithRequest request, grpc::Metadata headers = null, global::System.DateTime? deadline = null, global::System.Threading.CancellationToken cancellationToken = default(global::System.Threading.CancellationToken))
      {
        return GroupWithAsync(request, new grpc::CallOptions(headers, deadline, cancellationToken));
      }
      /// <summary>
      /// Async GroupWith with CallOptions, the last of the ninety-two client call methods, four for
      /// each of the twenty-three calls.
      /// </summary>
      [global::System.Diagnostics.CodeAnalysis.SuppressMessage("GeneratedCodeAnalysis", "CA1507:Use nameof in place of string literal", Justification = "Code is generated", Scope = "member")]
      public virtual grpc::AsyncUnaryCall<global::Google.Protobuf.WellKnownTypes.Empty> GroupWithAsync(global::be.cyladex.g3.proto.endpoints.GroupWithRequest request, grpc::CallOptions options)
      {
        return CallInvoker.AsyncUnaryCall(__Method_GroupWith, null, options, request);
      }
      /// <summary>Creates a new instance of client from given <c>ClientBaseConfiguration</c>.</summary>
      [global::System.Diagnostics.CodeAnalysis.SuppressMessage("GeneratedCodeAnalysis", "CA1507:Use nameof in place of string literal", Justification = "Code is generated", Scope = "member")]
      protected override AudioServiceClient NewInstance(ClientBaseConfiguration configuration)
      {
        // ClientBase calls this when it needs a copy of the client built from a changed
        // configuration. It must return AudioServiceClient, not the base type, so the copy still
        // offers every call method above.
        return new AudioServiceClient(configuration);
      }
    }

    /// <summary>Builds a service definition holding every method of the given implementation.</summary>
    /// <param name="serviceImpl">The server-side implementation.</param>
    public static grpc::ServerServiceDefinition BindService(AudioServiceBase serviceImpl)
    {
      // Builds a fixed service definition from the twenty-three descriptor and handler pairs. Each
      // handler is a method group on serviceImpl, so passing null throws a NullReferenceException
      // while the first delegate is created, unlike the binder overload below. A call left out of
      // this chain is unknown to a server using this definition and answers Unimplemented.
      return grpc::ServerServiceDefinition.CreateBuilder()
          .AddMethod(__Method_SetPowerOn, serviceImpl.SetPowerOn)
          .AddMethod(__Method_SetPowerOff, serviceImpl.SetPowerOff)
          .AddMethod(__Method_TogglePower, serviceImpl.TogglePower)
          .AddMethod(__Method_VolumeUp, serviceImpl.VolumeUp)
          .AddMethod(__Method_VolumeDown, serviceImpl.VolumeDown)
          .AddMethod(__Method_ContinuousVolumeStart, serviceImpl.ContinuousVolumeStart)
          .AddMethod(__Method_ContinuousVolumeStop, serviceImpl.ContinuousVolumeStop)
          .AddMethod(__Method_SetVolume, serviceImpl.SetVolume)
          .AddMethod(__Method_MuteVolume, serviceImpl.MuteVolume)
          .AddMethod(__Method_ToggleMute, serviceImpl.ToggleMute)
          .AddMethod(__Method_UnMuteVolume, serviceImpl.UnMuteVolume)
          .AddMethod(__Method_SetAudioSource, serviceImpl.SetAudioSource)
          .AddMethod(__Method_ActivatePreset, serviceImpl.ActivatePreset)
          .AddMethod(__Method_CycleAudio, serviceImpl.CycleAudio)
          .AddMethod(__Method_Next, serviceImpl.Next)
          .AddMethod(__Method_Previous, serviceImpl.Previous)
          .AddMethod(__Method_Stop, serviceImpl.Stop)
          .AddMethod(__Method_Pause, serviceImpl.Pause)
          .AddMethod(__Method_Play, serviceImpl.Play)
          .AddMethod(__Method_Resume, serviceImpl.Resume)
          .AddMethod(__Method_PlaySpotify, serviceImpl.PlaySpotify)
          .AddMethod(__Method_PlayDeezer, serviceImpl.PlayDeezer)
          .AddMethod(__Method_GroupWith, serviceImpl.GroupWith).Build();
    }

    /// <summary>Registers every method of the given implementation with a service binder.</summary>
    /// <param name="serviceBinder">The binder that receives the methods.</param>
    /// <param name="serviceImpl">The server-side implementation, or null to register descriptions only.</param>
    public static void BindService(grpc::ServiceBinderBase serviceBinder, AudioServiceBase serviceImpl)
    {
      // The null check comes before the method group because a delegate cannot be created from a
      // null instance. With a null serviceImpl, each descriptor is registered with a null handler
      // instead of throwing.
      serviceBinder.AddMethod(__Method_SetPowerOn, serviceImpl == null ? null : new grpc::UnaryServerMethod<global::be.cyladex.g3.proto.endpoints.DeviceAddress, global::Google.Protobuf.WellKnownTypes.Empty>(serviceImpl.SetPowerOn));
      serviceBinder.AddMethod(__Method_SetPowerOff, serviceImpl == null ? null : new grpc::UnaryServerMethod<global::be.cyladex.g3.proto.endpoints.DeviceAddress, global::Google.Protobuf.WellKnownTypes.Empty>(serviceImpl.SetPowerOff));
      serviceBinder.AddMethod(__Method_TogglePower, serviceImpl == null ? null : new grpc::UnaryServerMethod<global::be.cyladex.g3.proto.endpoints.DeviceAddress, global::Google.Protobuf.WellKnownTypes.Empty>(serviceImpl.TogglePower));
      serviceBinder.AddMethod(__Method_VolumeUp, serviceImpl == null ? null : new grpc::UnaryServerMethod<global::be.cyladex.g3.proto.endpoints.DeviceAddress, global::Google.Protobuf.WellKnownTypes.Empty>(serviceImpl.VolumeUp));
      serviceBinder.AddMethod(__Method_VolumeDown, serviceImpl == null ? null : new grpc::UnaryServerMethod<global::be.cyladex.g3.proto.endpoints.DeviceAddress, global::Google.Protobuf.WellKnownTypes.Empty>(serviceImpl.VolumeDown));
      // Only ContinuousVolumeStart and the other calls with their own request type need a delegate
      // type argument other than DeviceAddress; a mismatch with the descriptor here fails to
      // compile.
      serviceBinder.AddMethod(__Method_ContinuousVolumeStart, serviceImpl == null ? null : new grpc::UnaryServerMethod<global::be.cyladex.g3.proto.endpoints.ContinuousVolumeStartRequest, global::Google.Protobuf.WellKnownTypes.Empty>(serviceImpl.ContinuousVolumeStart));
      serviceBinder.AddMethod(__Method_ContinuousVolumeStop, serviceImpl == null ? null : new grpc::UnaryServerMethod<global::be.cyladex.g3.proto.endpoints.DeviceAddress, global::Google.Protobuf.WellKnownTypes.Empty>(serviceImpl.ContinuousVolumeStop));
      serviceBinder.AddMethod(__Method_SetVolume, serviceImpl == null ? null : new grpc::UnaryServerMethod<global::be.cyladex.g3.proto.endpoints.SetVolumeRequest, global::Google.Protobuf.WellKnownTypes.Empty>(serviceImpl.SetVolume));
      serviceBinder.AddMethod(__Method_MuteVolume, serviceImpl == null ? null : new grpc::UnaryServerMethod<global::be.cyladex.g3.proto.endpoints.DeviceAddress, global::Google.Protobuf.WellKnownTypes.Empty>(serviceImpl.MuteVolume));
      serviceBinder.AddMethod(__Method_ToggleMute, serviceImpl == null ? null : new grpc::UnaryServerMethod<global::be.cyladex.g3.proto.endpoints.DeviceAddress, global::Google.Protobuf.WellKnownTypes.Empty>(serviceImpl.ToggleMute));
      serviceBinder.AddMethod(__Method_UnMuteVolume, serviceImpl == null ? null : new grpc::UnaryServerMethod<global::be.cyladex.g3.proto.endpoints.DeviceAddress, global::Google.Protobuf.WellKnownTypes.Empty>(serviceImpl.UnMuteVolume));
      serviceBinder.AddMethod(__Method_SetAudioSource, serviceImpl == null ? null : new grpc::UnaryServerMethod<global::be.cyladex.g3.proto.endpoints.SetAudioSourceRequest, global::Google.Protobuf.WellKnownTypes.Empty>(serviceImpl.SetAudioSource));
      serviceBinder.AddMethod(__Method_ActivatePreset, serviceImpl == null ? null : new grpc::UnaryServerMethod<global::be.cyladex.g3.proto.endpoints.ActivatePresetRequest, global::Google.Protobuf.WellKnownTypes.Empty>(serviceImpl.ActivatePreset));
      serviceBinder.AddMethod(__Method_CycleAudio, serviceImpl == null ? null : new grpc::UnaryServerMethod<global::be.cyladex.g3.proto.endpoints.CycleAudioPresetRequest, global::Google.Protobuf.WellKnownTypes.Empty>(serviceImpl.CycleAudio));
      serviceBinder.AddMethod(__Method_Next, serviceImpl == null ? null : new grpc::UnaryServerMethod<global::be.cyladex.g3.proto.endpoints.DeviceAddress, global::Google.Protobuf.WellKnownTypes.Empty>(serviceImpl.Next));
      serviceBinder.AddMethod(__Method_Previous, serviceImpl == null ? null : new grpc::UnaryServerMethod<global::be.cyladex.g3.proto.endpoints.DeviceAddress, global::Google.Protobuf.WellKnownTypes.Empty>(serviceImpl.Previous));
      serviceBinder.AddMethod(__Method_Stop, serviceImpl == null ? null : new grpc::UnaryServerMethod<global::be.cyladex.g3.proto.endpoints.DeviceAddress, global::Google.Protobuf.WellKnownTypes.Empty>(serviceImpl.Stop));
      serviceBinder.AddMethod(__Method_Pause, serviceImpl == null ? null : new grpc::UnaryServerMethod<global::be.cyladex.g3.proto.endpoints.DeviceAddress, global::Google.Protobuf.WellKnownTypes.Empty>(serviceImpl.Pause));
      serviceBinder.AddMethod(__Method_Play, serviceImpl == null ? null : new grpc::UnaryServerMethod<global::be.cyladex.g3.proto.endpoints.DeviceAddress, global::Google.Protobuf.WellKnownTypes.Empty>(serviceImpl.Play));
      serviceBinder.AddMethod(__Method_Resume, serviceImpl == null ? null : new grpc::UnaryServerMethod<global::be.cyladex.g3.proto.endpoints.DeviceAddress, global::Google.Protobuf.WellKnownTypes.Empty>(serviceImpl.Resume));
      serviceBinder.AddMethod(__Method_PlaySpotify, serviceImpl == null ? null : new grpc::UnaryServerMethod<global::be.cyladex.g3.proto.endpoints.PlaySpotifyRequest, global::Google.Protobuf.WellKnownTypes.Empty>(serviceImpl.PlaySpotify));
      serviceBinder.AddMethod(__Method_PlayDeezer, serviceImpl == null ? null : new grpc::UnaryServerMethod<global::be.cyladex.g3.proto.endpoints.PlayDeezerRequest, global::Google.Protobuf.WellKnownTypes.Empty>(serviceImpl.PlayDeezer));
      // The list ends with GroupWith, matching the first BindService overload entry for entry, so
      // both registration paths expose the same twenty-three calls.
      serviceBinder.AddMethod(__Method_GroupWith, serviceImpl == null ? null : new grpc::UnaryServerMethod<global::be.cyladex.g3.proto.endpoints.GroupWithRequest, global::Google.Protobuf.WellKnownTypes.Empty>(serviceImpl.GroupWith));
    }

  }
}
#endregion
