#pragma warning disable 0414, 1591, 8981
#region Designer generated code

using grpc = global::Grpc.Core;

namespace be.cyladex.g3.proto.endpoints {
  public static class ClimateControlService
  {
    /// <summary>
    /// This string is the fully qualified service name sent on the wire and matched by the server.
    /// It need not match the C# namespace, and here it does not. Changing it breaks every call
    /// against a peer still using the old name, even though the code still compiles.
    /// </summary>
    static readonly string __ServiceName = "be.cyladex.g3.endpoints.services.ClimateControlService";

    [global::System.CodeDom.Compiler.GeneratedCode("grpc_csharp_plugin", "")]
    static void __Helper_SerializeMessage(global::Google.Protobuf.IMessage message, grpc::SerializationContext context)
    {
      // Buffer-aware messages are written straight into the transport's buffer writer. This avoids
      // building an intermediate byte array for each outgoing message.
      if (message is global::Google.Protobuf.IBufferMessage)
      {
        // The payload length must be set before anything is written, because the gRPC frame header
        // carries the size ahead of the body. Calling WriteTo without it fails or frames the
        // message wrongly.
        context.SetPayloadLength(message.CalculateSize());
        // WriteTo is expected to produce exactly CalculateSize() bytes. A mismatch with the length
        // announced above corrupts the frame.
        global::Google.Protobuf.MessageExtensions.WriteTo(message, context.GetBufferWriter());
        // Complete with no argument finishes a payload that was already written through the buffer
        // writer. The return after it keeps the array path below from writing the message a second
        // time.
        context.Complete();
        return;
      }
      // This is the path for messages without the buffer interface. The whole message is
      // serialized into a new array and handed over in one step.
      context.Complete(global::Google.Protobuf.MessageExtensions.ToByteArray(message));
    }

    [global::System.CodeDom.Compiler.GeneratedCode("grpc_csharp_plugin", "")]
    static class __Helper_MessageCache<T>
    {
      /// <summary>
      /// This check runs once per closed generic type, because each static class instance caches
      /// its own result. Deserialization therefore pays no reflection cost on each call.
      /// GetTypeInfo is used because the .NET Standard 2.0 target expects it for assignability
      /// checks.
      /// </summary>
      public static readonly bool IsBufferMessage = global::System.Reflection.IntrospectionExtensions.GetTypeInfo(typeof(global::Google.Protobuf.IBufferMessage)).IsAssignableFrom(typeof(T));
    }

    [global::System.CodeDom.Compiler.GeneratedCode("grpc_csharp_plugin", "")]
    static T __Helper_DeserializeMessage<T>(grpc::DeserializationContext context, global::Google.Protobuf.MessageParser<T> parser) where T : global::Google.Protobuf.IMessage<T>
    {
      // Buffer-capable parsers read the payload as a ReadOnlySequence without copying it into one
      // contiguous array. This matters for payloads split across several transport segments.
      if (__Helper_MessageCache<T>.IsBufferMessage)
      {
        // The sequence is only valid during the deserialization callback. The parsed message must
        // not keep references into it.
        return parser.ParseFrom(context.PayloadAsReadOnlySequence());
      }
      // This is the path for parsers without the buffer interface. PayloadAsNewBuffer copies the
      // whole payload into a fresh array before parsing.
      return parser.ParseFrom(context.PayloadAsNewBuffer());
    }

    /// <summary>
    /// Each marshaller pairs the shared serializer with the parser for one message type. A request
    /// type used by a method must have its marshaller declared before the Method fields that
    /// reference it, because static initializers run in text order.
    /// </summary>
    [global::System.CodeDom.Compiler.GeneratedCode("grpc_csharp_plugin", "")]
    static readonly grpc::Marshaller<global::be.cyladex.g3.proto.endpoints.DeviceAddress> __Marshaller_be_cyladex_g3_endpoints_DeviceAddress = grpc::Marshallers.Create(__Helper_SerializeMessage, context => __Helper_DeserializeMessage(context, global::be.cyladex.g3.proto.endpoints.DeviceAddress.Parser));
    /// <summary>
    /// Every method in this service returns Empty, so all twenty methods share this one response
    /// marshaller.
    /// </summary>
    [global::System.CodeDom.Compiler.GeneratedCode("grpc_csharp_plugin", "")]
    static readonly grpc::Marshaller<global::Google.Protobuf.WellKnownTypes.Empty> __Marshaller_google_protobuf_Empty = grpc::Marshallers.Create(__Helper_SerializeMessage, context => __Helper_DeserializeMessage(context, global::Google.Protobuf.WellKnownTypes.Empty.Parser));
    [global::System.CodeDom.Compiler.GeneratedCode("grpc_csharp_plugin", "")]
    static readonly grpc::Marshaller<global::be.cyladex.g3.proto.endpoints.SetClimateModeRequest> __Marshaller_be_cyladex_g3_endpoints_services_SetClimateModeRequest = grpc::Marshallers.Create(__Helper_SerializeMessage, context => __Helper_DeserializeMessage(context, global::be.cyladex.g3.proto.endpoints.SetClimateModeRequest.Parser));
    [global::System.CodeDom.Compiler.GeneratedCode("grpc_csharp_plugin", "")]
    static readonly grpc::Marshaller<global::be.cyladex.g3.proto.endpoints.CycleClimateModeRequest> __Marshaller_be_cyladex_g3_endpoints_services_CycleClimateModeRequest = grpc::Marshallers.Create(__Helper_SerializeMessage, context => __Helper_DeserializeMessage(context, global::be.cyladex.g3.proto.endpoints.CycleClimateModeRequest.Parser));
    [global::System.CodeDom.Compiler.GeneratedCode("grpc_csharp_plugin", "")]
    static readonly grpc::Marshaller<global::be.cyladex.g3.proto.endpoints.SetSpeedModeRequest> __Marshaller_be_cyladex_g3_endpoints_services_SetSpeedModeRequest = grpc::Marshallers.Create(__Helper_SerializeMessage, context => __Helper_DeserializeMessage(context, global::be.cyladex.g3.proto.endpoints.SetSpeedModeRequest.Parser));
    [global::System.CodeDom.Compiler.GeneratedCode("grpc_csharp_plugin", "")]
    static readonly grpc::Marshaller<global::be.cyladex.g3.proto.endpoints.CycleFanSpeedRequest> __Marshaller_be_cyladex_g3_endpoints_services_CycleFanSpeedRequest = grpc::Marshallers.Create(__Helper_SerializeMessage, context => __Helper_DeserializeMessage(context, global::be.cyladex.g3.proto.endpoints.CycleFanSpeedRequest.Parser));
    [global::System.CodeDom.Compiler.GeneratedCode("grpc_csharp_plugin", "")]
    static readonly grpc::Marshaller<global::be.cyladex.g3.proto.endpoints.SetPresetModeRequest> __Marshaller_be_cyladex_g3_endpoints_services_SetPresetModeRequest = grpc::Marshallers.Create(__Helper_SerializeMessage, context => __Helper_DeserializeMessage(context, global::be.cyladex.g3.proto.endpoints.SetPresetModeRequest.Parser));
    [global::System.CodeDom.Compiler.GeneratedCode("grpc_csharp_plugin", "")]
    static readonly grpc::Marshaller<global::be.cyladex.g3.proto.endpoints.CyclePresetRequest> __Marshaller_be_cyladex_g3_endpoints_services_CyclePresetRequest = grpc::Marshallers.Create(__Helper_SerializeMessage, context => __Helper_DeserializeMessage(context, global::be.cyladex.g3.proto.endpoints.CyclePresetRequest.Parser));
    [global::System.CodeDom.Compiler.GeneratedCode("grpc_csharp_plugin", "")]
    static readonly grpc::Marshaller<global::be.cyladex.g3.proto.endpoints.SetTargetTemperatureRequest> __Marshaller_be_cyladex_g3_endpoints_services_SetTargetTemperatureRequest = grpc::Marshallers.Create(__Helper_SerializeMessage, context => __Helper_DeserializeMessage(context, global::be.cyladex.g3.proto.endpoints.SetTargetTemperatureRequest.Parser));
    [global::System.CodeDom.Compiler.GeneratedCode("grpc_csharp_plugin", "")]
    static readonly grpc::Marshaller<global::be.cyladex.g3.proto.endpoints.StepTargetTemperatureRequest> __Marshaller_be_cyladex_g3_endpoints_services_StepTargetTemperatureRequest = grpc::Marshallers.Create(__Helper_SerializeMessage, context => __Helper_DeserializeMessage(context, global::be.cyladex.g3.proto.endpoints.StepTargetTemperatureRequest.Parser));
    [global::System.CodeDom.Compiler.GeneratedCode("grpc_csharp_plugin", "")]
    static readonly grpc::Marshaller<global::be.cyladex.g3.proto.endpoints.IncrementPresetTemperatureRequest> __Marshaller_be_cyladex_g3_endpoints_services_IncrementPresetTemperatureRequest = grpc::Marshallers.Create(__Helper_SerializeMessage, context => __Helper_DeserializeMessage(context, global::be.cyladex.g3.proto.endpoints.IncrementPresetTemperatureRequest.Parser));
    [global::System.CodeDom.Compiler.GeneratedCode("grpc_csharp_plugin", "")]
    static readonly grpc::Marshaller<global::be.cyladex.g3.proto.endpoints.DecrementPresetTemperatureRequest> __Marshaller_be_cyladex_g3_endpoints_services_DecrementPresetTemperatureRequest = grpc::Marshallers.Create(__Helper_SerializeMessage, context => __Helper_DeserializeMessage(context, global::be.cyladex.g3.proto.endpoints.DecrementPresetTemperatureRequest.Parser));
    [global::System.CodeDom.Compiler.GeneratedCode("grpc_csharp_plugin", "")]
    static readonly grpc::Marshaller<global::be.cyladex.g3.proto.endpoints.SetPresetTemperatureRequest> __Marshaller_be_cyladex_g3_endpoints_services_SetPresetTemperatureRequest = grpc::Marshallers.Create(__Helper_SerializeMessage, context => __Helper_DeserializeMessage(context, global::be.cyladex.g3.proto.endpoints.SetPresetTemperatureRequest.Parser));

    /// <summary>
    /// Each Method field binds a wire method name to its request and response marshallers. The name
    /// string must match the server's method name exactly. Renaming the C# field is harmless, but
    /// changing the string is a wire-breaking change.
    /// </summary>
    [global::System.CodeDom.Compiler.GeneratedCode("grpc_csharp_plugin", "")]
    static readonly grpc::Method<global::be.cyladex.g3.proto.endpoints.DeviceAddress, global::Google.Protobuf.WellKnownTypes.Empty> __Method_SetPowerOn = new grpc::Method<global::be.cyladex.g3.proto.endpoints.DeviceAddress, global::Google.Protobuf.WellKnownTypes.Empty>(
        grpc::MethodType.Unary,
        __ServiceName,
        "SetPowerOn",
        __Marshaller_be_cyladex_g3_endpoints_DeviceAddress,
        __Marshaller_google_protobuf_Empty);

    [global::System.CodeDom.Compiler.GeneratedCode("grpc_csharp_plugin", "")]
    static readonly grpc::Method<global::be.cyladex.g3.proto.endpoints.DeviceAddress, global::Google.Protobuf.WellKnownTypes.Empty> __Method_SetPowerOff = new grpc::Method<global::be.cyladex.g3.proto.endpoints.DeviceAddress, global::Google.Protobuf.WellKnownTypes.Empty>(
        grpc::MethodType.Unary,
        __ServiceName,
        "SetPowerOff",
        __Marshaller_be_cyladex_g3_endpoints_DeviceAddress,
        __Marshaller_google_protobuf_Empty);

    [global::System.CodeDom.Compiler.GeneratedCode("grpc_csharp_plugin", "")]
    static readonly grpc::Method<global::be.cyladex.g3.proto.endpoints.DeviceAddress, global::Google.Protobuf.WellKnownTypes.Empty> __Method_TogglePower = new grpc::Method<global::be.cyladex.g3.proto.endpoints.DeviceAddress, global::Google.Protobuf.WellKnownTypes.Empty>(
        grpc::MethodType.Unary,
        __ServiceName,
        "TogglePower",
        __Marshaller_be_cyladex_g3_endpoints_DeviceAddress,
        __Marshaller_google_protobuf_Empty);

    [global::System.CodeDom.Compiler.GeneratedCode("grpc_csharp_plugin", "")]
    static readonly grpc::Method<global::be.cyladex.g3.proto.endpoints.SetClimateModeRequest, global::Google.Protobuf.WellKnownTypes.Empty> __Method_SetClimateMode = new grpc::Method<global::be.cyladex.g3.proto.endpoints.SetClimateModeRequest, global::Google.Protobuf.WellKnownTypes.Empty>(
        grpc::MethodType.Unary,
        __ServiceName,
        "SetClimateMode",
        __Marshaller_be_cyladex_g3_endpoints_services_SetClimateModeRequest,
        __Marshaller_google_protobuf_Empty);

    /// <summary>
    /// Next, Previous and the power calls take only a DeviceAddress. They carry no direction or
    /// value, so the server decides the resulting state from the device's current state.
    /// </summary>
    [global::System.CodeDom.Compiler.GeneratedCode("grpc_csharp_plugin", "")]
    static readonly grpc::Method<global::be.cyladex.g3.proto.endpoints.DeviceAddress, global::Google.Protobuf.WellKnownTypes.Empty> __Method_NextClimateMode = new grpc::Method<global::be.cyladex.g3.proto.endpoints.DeviceAddress, global::Google.Protobuf.WellKnownTypes.Empty>(
        grpc::MethodType.Unary,
        __ServiceName,
        "NextClimateMode",
        __Marshaller_be_cyladex_g3_endpoints_DeviceAddress,
        __Marshaller_google_protobuf_Empty);

    [global::System.CodeDom.Compiler.GeneratedCode("grpc_csharp_plugin", "")]
    static readonly grpc::Method<global::be.cyladex.g3.proto.endpoints.DeviceAddress, global::Google.Protobuf.WellKnownTypes.Empty> __Method_PreviousClimateMode = new grpc::Method<global::be.cyladex.g3.proto.endpoints.DeviceAddress, global::Google.Protobuf.WellKnownTypes.Empty>(
        grpc::MethodType.Unary,
        __ServiceName,
        "PreviousClimateMode",
        __Marshaller_be_cyladex_g3_endpoints_DeviceAddress,
        __Marshaller_google_protobuf_Empty);

    [global::System.CodeDom.Compiler.GeneratedCode("grpc_csharp_plugin", "")]
    static readonly grpc::Method<global::be.cyladex.g3.proto.endpoints.CycleClimateModeRequest, global::Google.Protobuf.WellKnownTypes.Empty> __Method_CycleClimateMode = new grpc::Method<global::be.cyladex.g3.proto.endpoints.CycleClimateModeRequest, global::Google.Protobuf.WellKnownTypes.Empty>(
        grpc::MethodType.Unary,
        __ServiceName,
        "CycleClimateMode",
        __Marshaller_be_cyladex_g3_endpoints_services_CycleClimateModeRequest,
        __Marshaller_google_protobuf_Empty);

    /// <summary>
    /// The wire name is SetFanSpeed while the request type is SetSpeedModeRequest. Both sides must
    /// use this exact pairing.
    /// </summary>
    [global::System.CodeDom.Compiler.GeneratedCode("grpc_csharp_plugin", "")]
    static readonly grpc::Method<global::be.cyladex.g3.proto.endpoints.SetSpeedModeRequest, global::Google.Protobuf.WellKnownTypes.Empty> __Method_SetFanSpeed = new grpc::Method<global::be.cyladex.g3.proto.endpoints.SetSpeedModeRequest, global::Google.Protobuf.WellKnownTypes.Empty>(
        grpc::MethodType.Unary,
        __ServiceName,
        "SetFanSpeed",
        __Marshaller_be_cyladex_g3_endpoints_services_SetSpeedModeRequest,
        __Marshaller_google_protobuf_Empty);

    [global::System.CodeDom.Compiler.GeneratedCode("grpc_csharp_plugin", "")]
    static readonly grpc::Method<global::be.cyladex.g3.proto.endpoints.DeviceAddress, global::Google.Protobuf.WellKnownTypes.Empty> __Method_NextFanSpeed = new grpc::Method<global::be.cyladex.g3.proto.endpoints.DeviceAddress, global::Google.Protobuf.WellKnownTypes.Empty>(
        grpc::MethodType.Unary,
        __ServiceName,
        "NextFanSpeed",
        __Marshaller_be_cyladex_g3_endpoints_DeviceAddress,
        __Marshaller_google_protobuf_Empty);

    [global::System.CodeDom.Compiler.GeneratedCode("grpc_csharp_plugin", "")]
    static readonly grpc::Method<global::be.cyladex.g3.proto.endpoints.DeviceAddress, global::Google.Protobuf.WellKnownTypes.Empty> __Method_PreviousFanSpeed = new grpc::Method<global::be.cyladex.g3.proto.endpoints.DeviceAddress, global::Google.Protobuf.WellKnownTypes.Empty>(
        grpc::MethodType.Unary,
        __ServiceName,
        "PreviousFanSpeed",
        __Marshaller_be_cyladex_g3_endpoints_DeviceAddress,
        __Marshaller_google_protobuf_Empty);

    [global::System.CodeDom.Compiler.GeneratedCode("grpc_csharp_plugin", "")]
    static readonly grpc::Method<global::be.cyladex.g3.proto.endpoints.CycleFanSpeedRequest, global::Google.Protobuf.WellKnownTypes.Empty> __Method_CycleFanSpeed = new grpc::Method<global::be.cyladex.g3.proto.endpoints.CycleFanSpeedRequest, global::Google.Protobuf.WellKnownTypes.Empty>(
        grpc::MethodType.Unary,
        __ServiceName,
        "CycleFanSpeed",
        __Marshaller_be_cyladex_g3_endpoints_services_CycleFanSpeedRequest,
        __Marshaller_google_protobuf_Empty);

    [global::System.CodeDom.Compiler.GeneratedCode("grpc_csharp_plugin", "")]
    static readonly grpc::Method<global::be.cyladex.g3.proto.endpoints.SetPresetModeRequest, global::Google.Protobuf.WellKnownTypes.Empty> __Method_SetPresetMode = new grpc::Method<global::be.cyladex.g3.proto.endpoints.SetPresetModeRequest, global::Google.Protobuf.WellKnownTypes.Empty>(
        grpc::MethodType.Unary,
        __ServiceName,
        "SetPresetMode",
        __Marshaller_be_cyladex_g3_endpoints_services_SetPresetModeRequest,
        __Marshaller_google_protobuf_Empty);

    [global::System.CodeDom.Compiler.GeneratedCode("grpc_csharp_plugin", "")]
    static readonly grpc::Method<global::be.cyladex.g3.proto.endpoints.DeviceAddress, global::Google.Protobuf.WellKnownTypes.Empty> __Method_NextPresetMode = new grpc::Method<global::be.cyladex.g3.proto.endpoints.DeviceAddress, global::Google.Protobuf.WellKnownTypes.Empty>(
        grpc::MethodType.Unary,
        __ServiceName,
        "NextPresetMode",
        __Marshaller_be_cyladex_g3_endpoints_DeviceAddress,
        __Marshaller_google_protobuf_Empty);

    [global::System.CodeDom.Compiler.GeneratedCode("grpc_csharp_plugin", "")]
    static readonly grpc::Method<global::be.cyladex.g3.proto.endpoints.DeviceAddress, global::Google.Protobuf.WellKnownTypes.Empty> __Method_PreviousPresetMode = new grpc::Method<global::be.cyladex.g3.proto.endpoints.DeviceAddress, global::Google.Protobuf.WellKnownTypes.Empty>(
        grpc::MethodType.Unary,
        __ServiceName,
        "PreviousPresetMode",
        __Marshaller_be_cyladex_g3_endpoints_DeviceAddress,
        __Marshaller_google_protobuf_Empty);

    /// <summary>
    /// The wire name CyclePresetMode pairs with the CyclePresetRequest type. The marshaller chosen
    /// must match the request type, not the method name.
    /// </summary>
    [global::System.CodeDom.Compiler.GeneratedCode("grpc_csharp_plugin", "")]
    static readonly grpc::Method<global::be.cyladex.g3.proto.endpoints.CyclePresetRequest, global::Google.Protobuf.WellKnownTypes.Empty> __Method_CyclePresetMode = new grpc::Method<global::be.cyladex.g3.proto.endpoints.CyclePresetRequest, global::Google.Protobuf.WellKnownTypes.Empty>(
        grpc::MethodType.Unary,
        __ServiceName,
        "CyclePresetMode",
        __Marshaller_be_cyladex_g3_endpoints_services_CyclePresetRequest,
        __Marshaller_google_protobuf_Empty);

    [global::System.CodeDom.Compiler.GeneratedCode("grpc_csharp_plugin", "")]
    static readonly grpc::Method<global::be.cyladex.g3.proto.endpoints.SetTargetTemperatureRequest, global::Google.Protobuf.WellKnownTypes.Empty> __Method_SetTargetTemperature = new grpc::Method<global::be.cyladex.g3.proto.endpoints.SetTargetTemperatureRequest, global::Google.Protobuf.WellKnownTypes.Empty>(
        grpc::MethodType.Unary,
        __ServiceName,
        "SetTargetTemperature",
        __Marshaller_be_cyladex_g3_endpoints_services_SetTargetTemperatureRequest,
        __Marshaller_google_protobuf_Empty);

    [global::System.CodeDom.Compiler.GeneratedCode("grpc_csharp_plugin", "")]
    static readonly grpc::Method<global::be.cyladex.g3.proto.endpoints.StepTargetTemperatureRequest, global::Google.Protobuf.WellKnownTypes.Empty> __Method_StepTargetTemperature = new grpc::Method<global::be.cyladex.g3.proto.endpoints.StepTargetTemperatureRequest, global::Google.Protobuf.WellKnownTypes.Empty>(
        grpc::MethodType.Unary,
        __ServiceName,
        "StepTargetTemperature",
        __Marshaller_be_cyladex_g3_endpoints_services_StepTargetTemperatureRequest,
        __Marshaller_google_protobuf_Empty);

    [global::System.CodeDom.Compiler.GeneratedCode("grpc_csharp_plugin", "")]
    static readonly grpc::Method<global::be.cyladex.g3.proto.endpoints.IncrementPresetTemperatureRequest, global::Google.Protobuf.WellKnownTypes.Empty> __Method_IncrementPresetTemperature = new grpc::Method<global::be.cyladex.g3.proto.endpoints.IncrementPresetTemperatureRequest, global::Google.Protobuf.WellKnownTypes.Empty>(
        grpc::MethodType.Unary,
        __ServiceName,
        "IncrementPresetTemperature",
        __Marshaller_be_cyladex_g3_endpoints_services_IncrementPresetTemperatureRequest,
        __Marshaller_google_protobuf_Empty);

    [global::System.CodeDom.Compiler.GeneratedCode("grpc_csharp_plugin", "")]
    static readonly grpc::Method<global::be.cyladex.g3.proto.endpoints.DecrementPresetTemperatureRequest, global::Google.Protobuf.WellKnownTypes.Empty> __Method_DecrementPresetTemperature = new grpc::Method<global::be.cyladex.g3.proto.endpoints.DecrementPresetTemperatureRequest, global::Google.Protobuf.WellKnownTypes.Empty>(
        grpc::MethodType.Unary,
        __ServiceName,
        "DecrementPresetTemperature",
        __Marshaller_be_cyladex_g3_endpoints_services_DecrementPresetTemperatureRequest,
        __Marshaller_google_protobuf_Empty);

    /// <summary>
    /// The wire name is SetPresetValue but the message is SetPresetTemperatureRequest. Client and
    /// server must agree on this pairing.
    /// </summary>
    [global::System.CodeDom.Compiler.GeneratedCode("grpc_csharp_plugin", "")]
    static readonly grpc::Method<global::be.cyladex.g3.proto.endpoints.SetPresetTemperatureRequest, global::Google.Protobuf.WellKnownTypes.Empty> __Method_SetPresetValue = new grpc::Method<global::be.cyladex.g3.proto.endpoints.SetPresetTemperatureRequest, global::Google.Protobuf.WellKnownTypes.Empty>(
        grpc::MethodType.Unary,
        __ServiceName,
        "SetPresetValue",
        __Marshaller_be_cyladex_g3_endpoints_services_SetPresetTemperatureRequest,
        __Marshaller_google_protobuf_Empty);

    /// <summary>Descriptor for this service.</summary>
    public static global::Google.Protobuf.Reflection.ServiceDescriptor Descriptor
    {
      // This resolves the descriptor by position, as the first service in the reflection file. It
      // stays correct only while this service is declared first in that file.
      get { return global::be.cyladex.g3.proto.endpoints.ClimateControlServiceReflection.Descriptor.Services[0]; }
    }

    /// <summary>
    /// The attribute lets hosting frameworks find the static BindService method by name through
    /// reflection. Renaming or removing BindService breaks that discovery.
    /// </summary>
    [grpc::BindServiceMethodAttribute(typeof(ClimateControlService), "BindService")]
    public abstract class ClimateControlServiceBase
    {
      /// <summary>
      ///Device operations
      /// </summary>
      /// <param name="request">The request received from the client.</param>
      /// <param name="context">The context of the server-side call handler being invoked.</param>
      /// <returns>The response to send back to the client (wrapped by a task).</returns>
      [global::System.CodeDom.Compiler.GeneratedCode("grpc_csharp_plugin", "")]
      public virtual global::System.Threading.Tasks.Task<global::Google.Protobuf.WellKnownTypes.Empty> SetPowerOn(global::be.cyladex.g3.proto.endpoints.DeviceAddress request, grpc::ServerCallContext context)
      {
        // Every base method throws Unimplemented until it is overridden. A client calling a method
        // the subclass did not override receives StatusCode.Unimplemented rather than a hang or an
        // empty reply.
        throw new grpc::RpcException(new grpc::Status(grpc::StatusCode.Unimplemented, ""));
      }

      /// <summary>
      ///Device operations
      /// </summary>
      /// <param name="request">The request received from the client.</param>
      /// <param name="context">The context of the server-side call handler being invoked.</param>
      /// <returns>The response to send back to the client (wrapped by a task).</returns>
      [global::System.CodeDom.Compiler.GeneratedCode("grpc_csharp_plugin", "")]
      public virtual global::System.Threading.Tasks.Task<global::Google.Protobuf.WellKnownTypes.Empty> SetPowerOff(global::be.cyladex.g3.proto.endpoints.DeviceAddress request, grpc::ServerCallContext context)
      {
        throw new grpc::RpcException(new grpc::Status(grpc::StatusCode.Unimplemented, ""));
      }

      /// <summary>
      /// Toggles the power state.
      /// 
      /// Only chaining is supported for this operation.
      ///
      /// So this call will fail when multiple power properties are mapped across 1..* components are mapped to a single device.
      /// 
      /// Example 1:
      /// Device -> ClimateControl                [ADDITIONAL_PROPERTY (powerOn)]
      ///  -> HeatingActuator      [ADDITIONAL_PROPERTY (powerOff)]
      ///
      /// In case 1 this call will succeed when the client uses the mapped property named power.
      /// That way the ADDITIONAL_PROPERTY mapping will be hidden in this scenario and chaining will be available.
      /// 
      /// Example 2:
      /// Device -> ClimateControl                [ADDITIONAL_PROPERTY (powerOn)]
      ///           -> HeatingActuator [ADDITIONAL_PROPERTY (powerOff)]
      ///           -> HeatingActuator [ADDITIONAL_PROPERTY (powerOn)]
      ///
      /// In case 2 this call will always fail due to the fact that there's 2 ADDITIONAL_PROPERTY 
      /// mappings present on 2 different components.
      ///
      /// The power ADDITIONAL_PROPERTY and the accompanying call TogglePower might be deprecated in a later release since the same functionality can be achieved 
      /// by clients in an additional layer.
      /// </summary>
      /// <param name="request">The request received from the client.</param>
      /// <param name="context">The context of the server-side call handler being invoked.</param>
      /// <returns>The response to send back to the client (wrapped by a task).</returns>
      [global::System.CodeDom.Compiler.GeneratedCode("grpc_csharp_plugin", "")]
      public virtual global::System.Threading.Tasks.Task<global::Google.Protobuf.WellKnownTypes.Empty> TogglePower(global::be.cyladex.g3.proto.endpoints.DeviceAddress request, grpc::ServerCallContext context)
      {
        // A server overriding this method must honour the mapping rule in the summary above. The
        // call should succeed only when one power property can be chained, and fail when power
        // mappings sit on more than one component.
        throw new grpc::RpcException(new grpc::Status(grpc::StatusCode.Unimplemented, ""));
      }

      /// <summary>
      ///For Temperature Modes
      /// </summary>
      /// <param name="request">The request received from the client.</param>
      /// <param name="context">The context of the server-side call handler being invoked.</param>
      /// <returns>The response to send back to the client (wrapped by a task).</returns>
      [global::System.CodeDom.Compiler.GeneratedCode("grpc_csharp_plugin", "")]
      public virtual global::System.Threading.Tasks.Task<global::Google.Protobuf.WellKnownTypes.Empty> SetClimateMode(global::be.cyladex.g3.proto.endpoints.SetClimateModeRequest request, grpc::ServerCallContext context)
      {
        throw new grpc::RpcException(new grpc::Status(grpc::StatusCode.Unimplemented, ""));
      }

      /// <summary>
      /// Climate control specific calls
      /// </summary>
      /// <param name="request">The request received from the client.</param>
      /// <param name="context">The context of the server-side call handler being invoked.</param>
      /// <returns>The response to send back to the client (wrapped by a task).</returns>
      [global::System.CodeDom.Compiler.GeneratedCode("grpc_csharp_plugin", "")]
      public virtual global::System.Threading.Tasks.Task<global::Google.Protobuf.WellKnownTypes.Empty> NextClimateMode(global::be.cyladex.g3.proto.endpoints.DeviceAddress request, grpc::ServerCallContext context)
      {
        throw new grpc::RpcException(new grpc::Status(grpc::StatusCode.Unimplemented, ""));
      }

      /// <param name="request">The request received from the client.</param>
      /// <param name="context">The context of the server-side call handler being invoked.</param>
      /// <returns>The response to send back to the client (wrapped by a task).</returns>
      [global::System.CodeDom.Compiler.GeneratedCode("grpc_csharp_plugin", "")]
      public virtual global::System.Threading.Tasks.Task<global::Google.Protobuf.WellKnownTypes.Empty> PreviousClimateMode(global::be.cyladex.g3.proto.endpoints.DeviceAddress request, grpc::ServerCallContext context)
      {
        throw new grpc::RpcException(new grpc::Status(grpc::StatusCode.Unimplemented, ""));
      }

      /// <param name="request">The request received from the client.</param>
      /// <param name="context">The context of the server-side call handler being invoked.</param>
      /// <returns>The response to send back to the client (wrapped by a task).</returns>
      [global::System.CodeDom.Compiler.GeneratedCode("grpc_csharp_plugin", "")]
      public virtual global::System.Threading.Tasks.Task<global::Google.Protobuf.WellKnownTypes.Empty> CycleClimateMode(global::be.cyladex.g3.proto.endpoints.CycleClimateModeRequest request, grpc::ServerCallContext context)
      {
        throw new grpc::RpcException(new grpc::Status(grpc::StatusCode.Unimplemented, ""));
      }

      /// <summary>
      /// For SpeedModes
      /// </summary>
      /// <param name="request">The request received from the client.</param>
      /// <param name="context">The context of the server-side call handler being invoked.</param>
      /// <returns>The response to send back to the client (wrapped by a task).</returns>
      [global::System.CodeDom.Compiler.GeneratedCode("grpc_csharp_plugin", "")]
      public virtual global::System.Threading.Tasks.Task<global::Google.Protobuf.WellKnownTypes.Empty> SetFanSpeed(global::be.cyladex.g3.proto.endpoints.SetSpeedModeRequest request, grpc::ServerCallContext context)
      {
        throw new grpc::RpcException(new grpc::Status(grpc::StatusCode.Unimplemented, ""));
      }

      /// <param name="request">The request received from the client.</param>
      /// <param name="context">The context of the server-side call handler being invoked.</param>
      /// <returns>The response to send back to the client (wrapped by a task).</returns>
      [global::System.CodeDom.Compiler.GeneratedCode("grpc_csharp_plugin", "")]
      public virtual global::System.Threading.Tasks.Task<global::Google.Protobuf.WellKnownTypes.Empty> NextFanSpeed(global::be.cyladex.g3.proto.endpoints.DeviceAddress request, grpc::ServerCallContext context)
      {
        throw new grpc::RpcException(new grpc::Status(grpc::StatusCode.Unimplemented, ""));
      }

      /// <param name="request">The request received from the client.</param>
      /// <param name="context">The context of the server-side call handler being invoked.</param>
      /// <returns>The response to send back to the client (wrapped by a task).</returns>
      [global::System.CodeDom.Compiler.GeneratedCode("grpc_csharp_plugin", "")]
      public virtual global::System.Threading.Tasks.Task<global::Google.Protobuf.WellKnownTypes.Empty> PreviousFanSpeed(global::be.cyladex.g3.proto.endpoints.DeviceAddress request, grpc::ServerCallContext context)
      {
        throw new grpc::RpcException(new grpc::Status(grpc::StatusCode.Unimplemented, ""));
      }

      /// <param name="request">The request received from the client.</param>
      /// <param name="context">The context of the server-side call handler being invoked.</param>
      /// <returns>The response to send back to the client (wrapped by a task).</returns>
      [global::System.CodeDom.Compiler.GeneratedCode("grpc_csharp_plugin", "")]
      public virtual global::System.Threading.Tasks.Task<global::Google.Protobuf.WellKnownTypes.Empty> CycleFanSpeed(global::be.cyladex.g3.proto.endpoints.CycleFanSpeedRequest request, grpc::ServerCallContext context)
      {
        throw new grpc::RpcException(new grpc::Status(grpc::StatusCode.Unimplemented, ""));
      }

      /// <summary>
      /// For PresetModes
      /// </summary>
      /// <param name="request">The request received from the client.</param>
      /// <param name="context">The context of the server-side call handler being invoked.</param>
      /// <returns>The response to send back to the client (wrapped by a task).</returns>
      [global::System.CodeDom.Compiler.GeneratedCode("grpc_csharp_plugin", "")]
      public virtual global::System.Threading.Tasks.Task<global::Google.Protobuf.WellKnownTypes.Empty> SetPresetMode(global::be.cyladex.g3.proto.endpoints.SetPresetModeRequest request, grpc::ServerCallContext context)
      {
        throw new grpc::RpcException(new grpc::Status(grpc::StatusCode.Unimplemented, ""));
      }

      /// <param name="request">The request received from the client.</param>
      /// <param name="context">The context of the server-side call handler being invoked.</param>
      /// <returns>The response to send back to the client (wrapped by a task).</returns>
      [global::System.CodeDom.Compiler.GeneratedCode("grpc_csharp_plugin", "")]
      public virtual global::System.Threading.Tasks.Task<global::Google.Protobuf.WellKnownTypes.Empty> NextPresetMode(global::be.cyladex.g3.proto.endpoints.DeviceAddress request, grpc::ServerCallContext context)
      {
        throw new grpc::RpcException(new grpc::Status(grpc::StatusCode.Unimplemented, ""));
      }

      /// <param name="request">The request received from the client.</param>
      /// <param name="context">The context of the server-side call handler being invoked.</param>
      /// <returns>The response to send back to the client (wrapped by a task).</returns>
      [global::System.CodeDom.Compiler.GeneratedCode("grpc_csharp_plugin", "")]
      public virtual global::System.Threading.Tasks.Task<global::Google.Protobuf.WellKnownTypes.Empty> PreviousPresetMode(global::be.cyladex.g3.proto.endpoints.DeviceAddress request, grpc::ServerCallContext context)
      {
        throw new grpc::RpcException(new grpc::Status(grpc::StatusCode.Unimplemented, ""));
      }

      /// <param name="request">The request received from the client.</param>
      /// <param name="context">The context of the server-side call handler being invoked.</param>
      /// <returns>The response to send back to the client (wrapped by a task).</returns>
      [global::System.CodeDom.Compiler.GeneratedCode("grpc_csharp_plugin", "")]
      public virtual global::System.Threading.Tasks.Task<global::Google.Protobuf.WellKnownTypes.Empty> CyclePresetMode(global::be.cyladex.g3.proto.endpoints.CyclePresetRequest request, grpc::ServerCallContext context)
      {
        throw new grpc::RpcException(new grpc::Status(grpc::StatusCode.Unimplemented, ""));
      }

      /// <summary>
      /// ClimateControl
      /// </summary>
      /// <param name="request">The request received from the client.</param>
      /// <param name="context">The context of the server-side call handler being invoked.</param>
      /// <returns>The response to send back to the client (wrapped by a task).</returns>
      [global::System.CodeDom.Compiler.GeneratedCode("grpc_csharp_plugin", "")]
      public virtual global::System.Threading.Tasks.Task<global::Google.Protobuf.WellKnownTypes.Empty> SetTargetTemperature(global::be.cyladex.g3.proto.endpoints.SetTargetTemperatureRequest request, grpc::ServerCallContext context)
      {
        throw new grpc::RpcException(new grpc::Status(grpc::StatusCode.Unimplemented, ""));
      }

      /// <param name="request">The request received from the client.</param>
      /// <param name="context">The context of the server-side call handler being invoked.</param>
      /// <returns>The response to send back to the client (wrapped by a task).</returns>
      [global::System.CodeDom.Compiler.GeneratedCode("grpc_csharp_plugin", "")]
      public virtual global::System.Threading.Tasks.Task<global::Google.Protobuf.WellKnownTypes.Empty> StepTargetTemperature(global::be.cyladex.g3.proto.endpoints.StepTargetTemperatureRequest request, grpc::ServerCallContext context)
      {
        throw new grpc::RpcException(new grpc::Status(grpc::StatusCode.Unimplemented, ""));
      }

      /// <summary>
      /// PresetSpecific settings
      /// </summary>
      /// <param name="request">The request received from the client.</param>
      /// <param name="context">The context of the server-side call handler being invoked.</param>
      /// <returns>The response to send back to the client (wrapped by a task).</returns>
      [global::System.CodeDom.Compiler.GeneratedCode("grpc_csharp_plugin", "")]
      public virtual global::System.Threading.Tasks.Task<global::Google.Protobuf.WellKnownTypes.Empty> IncrementPresetTemperature(global::be.cyladex.g3.proto.endpoints.IncrementPresetTemperatureRequest request, grpc::ServerCallContext context)
      {
        throw new grpc::RpcException(new grpc::Status(grpc::StatusCode.Unimplemented, ""));
      }

      /// <param name="request">The request received from the client.</param>
      /// <param name="context">The context of the server-side call handler being invoked.</param>
      /// <returns>The response to send back to the client (wrapped by a task).</returns>
      [global::System.CodeDom.Compiler.GeneratedCode("grpc_csharp_plugin", "")]
      public virtual global::System.Threading.Tasks.Task<global::Google.Protobuf.WellKnownTypes.Empty> DecrementPresetTemperature(global::be.cyladex.g3.proto.endpoints.DecrementPresetTemperatureRequest request, grpc::ServerCallContext context)
      {
        throw new grpc::RpcException(new grpc::Status(grpc::StatusCode.Unimplemented, ""));
      }

      /// <param name="request">The request received from the client.</param>
      /// <param name="context">The context of the server-side call handler being invoked.</param>
      /// <returns>The response to send back to the client (wrapped by a task).</returns>
      [global::System.CodeDom.Compiler.GeneratedCode("grpc_csharp_plugin", "")]
      public virtual global::System.Threading.Tasks.Task<global::Google.Protobuf.WellKnownTypes.Empty> SetPresetValue(global::be.cyladex.g3.proto.endpoints.SetPresetTemperatureRequest request, grpc::ServerCallContext context)
      {
        throw new grpc::RpcException(new grpc::Status(grpc::StatusCode.Unimplemented, ""));
      }

    }

    /// <summary>Client for ClimateControlService</summary>
    public class ClimateControlServiceClient : grpc::ClientBase<ClimateControlServiceClient>
    {
      /// <summary>Creates a new client for ClimateControlService</summary>
      /// <param name="channel">The channel to use to make remote calls.</param>
      [global::System.CodeDom.Compiler.GeneratedCode("grpc_csharp_plugin", "")]
      public ClimateControlServiceClient(grpc::ChannelBase channel) : base(channel)
      {
      }
      /// <summary>Creates a new client for ClimateControlService that uses a custom <c>CallInvoker</c>.</summary>
      /// <param name="callInvoker">The callInvoker to use to make remote calls.</param>
      [global::System.CodeDom.Compiler.GeneratedCode("grpc_csharp_plugin", "")]
      public ClimateControlServiceClient(grpc::CallInvoker callInvoker) : base(callInvoker)
      {
      }
      /// <summary>Protected parameterless constructor to allow creation of test doubles.</summary>
      [global::System.CodeDom.Compiler.GeneratedCode("grpc_csharp_plugin", "")]
      protected ClimateControlServiceClient() : base()
      {
      }
      /// <summary>Protected constructor to allow creation of configured clients.</summary>
      /// <param name="configuration">The client configuration.</param>
      [global::System.CodeDom.Compiler.GeneratedCode("grpc_csharp_plugin", "")]
      protected ClimateControlServiceClient(ClientBaseConfiguration configuration) : base(configuration)
      {
      }

      /// <summary>
      ///Device operations
      /// </summary>
      /// <param name="request">The request to send to the server.</param>
      /// <param name="headers">The initial metadata to send with the call. This parameter is optional.</param>
      /// <param name="deadline">An optional deadline for the call. The call will be cancelled if deadline is hit.</param>
      /// <param name="cancellationToken">An optional token for canceling the call.</param>
      /// <returns>The response received from the server.</returns>
      [global::System.CodeDom.Compiler.GeneratedCode("grpc_csharp_plugin", "")]
      public virtual global::Google.Protobuf.WellKnownTypes.Empty SetPowerOn(global::be.cyladex.g3.proto.endpoints.DeviceAddress request, grpc::Metadata headers = null, global::System.DateTime? deadline = null, global::System.Threading.CancellationToken cancellationToken = default(global::System.Threading.CancellationToken))
      {
        // This overload only packs headers, deadline and token into CallOptions and delegates.
        // Overriding the CallOptions overload is enough to intercept both forms of the call.
        return SetPowerOn(request, new grpc::CallOptions(headers, deadline, cancellationToken));
      }
      /// <summary>
      ///Device operations
      /// </summary>
      /// <param name="request">The request to send to the server.</param>
      /// <param name="options">The options for the call.</param>
      /// <returns>The response received from the server.</returns>
      [global::System.CodeDom.Compiler.GeneratedCode("grpc_csharp_plugin", "")]
      public virtual global::Google.Protobuf.WellKnownTypes.Empty SetPowerOn(global::be.cyladex.g3.proto.endpoints.DeviceAddress request, grpc::CallOptions options)
      {
        // This is a blocking call: it holds the calling thread until the server replies or the
        // deadline passes. Failures surface as RpcException thrown from this call.
        return CallInvoker.BlockingUnaryCall(__Method_SetPowerOn, null, options, request);
      }
      /// <summary>
      ///Device operations
      /// </summary>
      /// <param name="request">The request to send to the server.</param>
      /// <param name="headers">The initial metadata to send with the call. This parameter is optional.</param>
      /// <param name="deadline">An optional deadline for the call. The call will be cancelled if deadline is hit.</param>
      /// <param name="cancellationToken">An optional token for canceling the call.</param>
      /// <returns>The call object.</returns>
      [global::System.CodeDom.Compiler.GeneratedCode("grpc_csharp_plugin", "")]
      public virtual grpc::AsyncUnaryCall<global::Google.Protobuf.WellKnownTypes.Empty> SetPowerOnAsync(global::be.cyladex.g3.proto.endpoints.DeviceAddress request, grpc::Metadata headers = null, global::System.DateTime? deadline = null, global::System.Threading.CancellationToken cancellationToken = default(global::System.Threading.CancellationToken))
      {
        return SetPowerOnAsync(request, new grpc::CallOptions(headers, deadline, cancellationToken));
      }
      /// <summary>
      ///Device operations
      /// </summary>
      /// <param name="request">The request to send to the server.</param>
      /// <param name="options">The options for the call.</param>
      /// <returns>The call object.</returns>
      [global::System.CodeDom.Compiler.GeneratedCode("grpc_csharp_plugin", "")]
      public virtual grpc::AsyncUnaryCall<global::Google.Protobuf.WellKnownTypes.Empty> SetPowerOnAsync(global::be.cyladex.g3.proto.endpoints.DeviceAddress request, grpc::CallOptions options)
      {
        // This returns at once with a call object. The status and response arrive through its
        // awaitable ResponseAsync, and errors appear there rather than being thrown here.
        return CallInvoker.AsyncUnaryCall(__Method_SetPowerOn, null, options, request);
      }
      /// <summary>
      ///Device operations
      /// </summary>
      /// <param name="request">The request to send to the server.</param>
      /// <param name="headers">The initial metadata to send with the call. This parameter is optional.</param>
      /// <param name="deadline">An optional deadline for the call. The call will be cancelled if deadline is hit.</param>
      /// <param name="cancellationToken">An optional token for canceling the call.</param>
      /// <returns>The response received from the server.</returns>
      [global::System.CodeDom.Compiler.GeneratedCode("grpc_csharp_plugin", "")]
      public virtual global::Google.Protobuf.WellKnownTypes.Empty SetPowerOff(global::be.cyladex.g3.proto.endpoints.DeviceAddress request, grpc::Metadata headers = null, global::System.DateTime? deadline = null, global::System.Threading.CancellationToken cancellationToken = default(global::System.Threading.CancellationToken))
      {
        return SetPowerOff(request, new grpc::CallOptions(headers, deadline, cancellationToken));
      }
      /// <summary>
      ///Device operations
      /// </summary>
      /// <param name="request">The request to send to the server.</param>
      /// <param name="options">The options for the call.</param>
      /// <returns>The response received from the server.</returns>
      [global::System.CodeDom.Compiler.GeneratedCode("grpc_csharp_plugin", "")]
      public virtual global::Google.Protobuf.WellKnownTypes.Empty SetPowerOff(global::be.cyladex.g3.proto.endpoints.DeviceAddress request, grpc::CallOptions options)
      {
        return CallInvoker.BlockingUnaryCall(__Method_SetPowerOff, null, options, request);
      }
      /// <summary>
      ///Device operations
      /// </summary>
      /// <param name="request">The request to send to the server.</param>
      /// <param name="headers">The initial metadata to send with the call. This parameter is optional.</param>
      /// <param name="deadline">An optional deadline for the call. The call will be cancelled if deadline is hit.</param>
      /// <param name="cancellationToken">An optional token for canceling the call.</param>
      /// <returns>The call object.</returns>
      [global::System.CodeDom.Compiler.GeneratedCode("grpc_csharp_plugin", "")]
      public virtual grpc::AsyncUnaryCall<global::Google.Protobuf.WellKnownTypes.Empty> SetPowerOffAsync(global::be.cyladex.g3.proto.endpoints.DeviceAddress request, grpc::Metadata headers = null, global::System.DateTime? deadline = null, global::System.Threading.CancellationToken cancellationToken = default(global::System.Threading.CancellationToken))
      {
        return SetPowerOffAsync(request, new grpc::CallOptions(headers, deadline, cancellationToken));
      }
      /// <summary>
      ///Device operations
      /// </summary>
      /// <param name="request">The request to send to the server.</param>
      /// <param name="options">The options for the call.</param>
      /// <returns>The call object.</returns>
      [global::System.CodeDom.Compiler.GeneratedCode("grpc_csharp_plugin", "")]
      public virtual grpc::AsyncUnaryCall<global::Google.Protobuf.WellKnownTypes.Empty> SetPowerOffAsync(global::be.cyladex.g3.proto.endpoints.DeviceAddress request, grpc::CallOptions options)
      {
        return CallInvoker.AsyncUnaryCall(__Method_SetPowerOff, null, options, request);
      }
      /// <summary>
      /// Toggles the power state.
      /// 
      /// Only chaining is supported for this operation.
      ///
      /// So this call will fail when multiple power properties are mapped across 1..* components are mapped to a single device.
      /// 
      /// Example 1:
      /// Device -> ClimateControl                [ADDITIONAL_PROPERTY (powerOn)]
      ///  -> HeatingActuator      [ADDITIONAL_PROPERTY (powerOff)]
      ///
      /// In case 1 this call will succeed when the client uses the mapped property named power.
      /// That way the ADDITIONAL_PROPERTY mapping will be hidden in this scenario and chaining will be available.
      /// 
      /// Example 2:
      /// Device -> ClimateControl                [ADDITIONAL_PROPERTY (powerOn)]
      ///           -> HeatingActuator [ADDITIONAL_PROPERTY (powerOff)]
      ///           -> HeatingActuator [ADDITIONAL_PROPERTY (powerOn)]
      ///
      /// In case 2 this call will always fail due to the fact that there's 2 ADDITIONAL_PROPERTY 
      /// mappings present on 2 different components.
      ///
      /// The power ADDITIONAL_PROPERTY and the accompanying call TogglePower might be deprecated in a later release since the same functionality can be achieved 
      /// by clients in an additional layer.
      /// </summary>
      /// <param name="request">The request to send to the server.</param>
      /// <param name="headers">The initial metadata to send with the call. This parameter is optional.</param>
      /// <param name="deadline">An optional deadline for the call. The call will be cancelled if deadline is hit.</param>
      /// <param name="cancellationToken">An optional token for canceling the call.</param>
      /// <returns>The response received from the server.</returns>
      [global::System.CodeDom.Compiler.GeneratedCode("grpc_csharp_plugin", "")]
      public virtual global::Google.Protobuf.WellKnownTypes.Empty TogglePower(global::be.cyladex.g3.proto.endpoints.DeviceAddress request, grpc::Metadata headers = null, global::System.DateTime? deadline = null, global::System.Threading.CancellationToken cancellationToken = default(global::System.Threading.CancellationToken))
      {
        return TogglePower(request, new grpc::CallOptions(headers, deadline, cancellationToken));
      }
      /// <summary>
      /// Toggles the power state.
      /// 
      /// Only chaining is supported for this operation.
      ///
      /// So this call will fail when multiple power properties are mapped across 1..* components are mapped to a single device.
      /// 
      /// Example 1:
      /// Device -> ClimateControl                [ADDITIONAL_PROPERTY (powerOn)]
      ///  -> HeatingActuator      [ADDITIONAL_PROPERTY (powerOff)]
      ///
      /// In case 1 this call will succeed when the client uses the mapped property named power.
      /// That way the ADDITIONAL_PROPERTY mapping will be hidden in this scenario and chaining will be available.
      /// 
      /// Example 2:
      /// Device -> ClimateControl                [ADDITIONAL_PROPERTY (powerOn)]
      ///           -> HeatingActuator [ADDITIONAL_PROPERTY (powerOff)]
      ///           -> HeatingActuator [ADDITIONAL_PROPERTY (powerOn)]
      ///
      /// In case 2 this call will always fail due to the fact that there's 2 ADDITIONAL_PROPERTY 
      /// mappings present on 2 different components.
      ///
      /// The power ADDITIONAL_PROPERTY and the accompanying call TogglePower might be deprecated in a later release since the same functionality can be achieved 
      /// by clients in an additional layer.
      /// </summary>
      /// <param name="request">The request to send to the server.</param>
      /// <param name="options">The options for the call.</param>
      /// <returns>The response received from the server.</returns>
      [global::System.CodeDom.Compiler.GeneratedCode("grpc_csharp_plugin", "")]
      public virtual global::Google.Protobuf.WellKnownTypes.Empty TogglePower(global::be.cyladex.g3.proto.endpoints.DeviceAddress request, grpc::CallOptions options)
      {
        // A failed toggle, for example when power mappings span several components, is thrown from
        // here as an RpcException carrying the server's status.
        return CallInvoker.BlockingUnaryCall(__Method_TogglePower, null, options, request);
      }
      /// <summary>
      /// Toggles the power state.
      /// 
      /// Only chaining is supported for this operation.
      ///
      /// So this call will fail when multiple power properties are mapped across 1..* components are mapped to a single device.
      /// 
      /// Example 1:
      /// Device -> ClimateControl                [ADDITIONAL_PROPERTY (powerOn)]
      ///  -> HeatingActuator      [ADDITIONAL_PROPERTY (powerOff)]
      ///
      /// In case 1 this call will succeed when the client uses the mapped property named power.
      /// That way the ADDITIONAL_PROPERTY mapping will be hidden in this scenario and chaining will be available.
      /// 
      /// Example 2:
      /// Device -> ClimateControl                [ADDITIONAL_PROPERTY (powerOn)]
      ///           -> HeatingActuator [ADDITIONAL_PROPERTY (powerOff)]
      ///           -> HeatingActuator [ADDITIONAL_PROPERTY (powerOn)]
      ///
      /// In case 2 this call will always fail due to the fact that there's 2 ADDITIONAL_PROPERTY 
      /// mappings present on 2 different components.
      ///
      /// The power ADDITIONAL_PROPERTY and the accompanying call TogglePower might be deprecated in a later release since the same functionality can be achieved 
      /// by clients in an additional layer.
      /// </summary>
      /// <param name="request">The request to send to the server.</param>
      /// <param name="headers">The initial metadata to send with the call. This parameter is optional.</param>
      /// <param name="deadline">An optional deadline for the call. The call will be cancelled if deadline is hit.</param>
      /// <param name="cancellationToken">An optional token for canceling the call.</param>
      /// <returns>The call object.</returns>
      [global::System.CodeDom.Compiler.GeneratedCode("grpc_csharp_plugin", "")]
      public virtual grpc::AsyncUnaryCall<global::Google.Protobuf.WellKnownTypes.Empty> TogglePowerAsync(global::be.cyladex.g3.proto.endpoints.DeviceAddress request, grpc::Metadata headers = null, global::System.DateTime? deadline = null, global::System.Threading.CancellationToken cancellationToken = default(global::System.Threading.CancellationToken))
      {
        return TogglePowerAsync(request, new grpc::CallOptions(headers, deadline, cancellationToken));
      }
      /// <summary>
      /// Toggles the power state.
      /// 
      /// Only chaining is supported for this operation.
      ///
      /// So this call will fail when multiple power properties are mapped across 1..* components are mapped to a single device.
      /// 
      /// Example 1:
      /// Device -> ClimateControl                [ADDITIONAL_PROPERTY (powerOn)]
      ///  -> HeatingActuator      [ADDITIONAL_PROPERTY (powerOff)]
      ///
      /// In case 1 this call will succeed when the client uses the mapped property named power.
      /// That way the ADDITIONAL_PROPERTY mapping will be hidden in this scenario and chaining will be available.
      /// 
      /// Example 2:
      /// Device -> ClimateControl                [ADDITIONAL_PROPERTY (powerOn)]
      ///           -> HeatingActuator [ADDITIONAL_PROPERTY (powerOff)]
      ///           -> HeatingActuator [ADDITIONAL_PROPERTY (powerOn)]
      ///
      /// In case 2 this call will always fail due to the fact that there's 2 ADDITIONAL_PROPERTY 
      /// mappings present on 2 different components.
      ///
      /// The power ADDITIONAL_PROPERTY and the accompanying call TogglePower might be deprecated in a later release since the same functionality can be achieved 
      /// by clients in an additional layer.
      /// </summary>
      /// <param name="request">The request to send to the server.</param>
      /// <param name="options">The options for the call.</param>
      /// <returns>The call object.</returns>
      [global::System.CodeDom.Compiler.GeneratedCode("grpc_csharp_plugin", "")]
      public virtual grpc::AsyncUnaryCall<global::Google.Protobuf.WellKnownTypes.Empty> TogglePowerAsync(global::be.cyladex.g3.proto.endpoints.DeviceAddress request, grpc::CallOptions options)
      {
        return CallInvoker.AsyncUnaryCall(__Method_TogglePower, null, options, request);
      }
      /// <summary>
      ///For Temperature Modes
      /// </summary>
      /// <param name="request">The request to send to the server.</param>
      /// <param name="headers">The initial metadata to send with the call. This parameter is optional.</param>
      /// <param name="deadline">An optional deadline for the call. The call will be cancelled if deadline is hit.</param>
      /// <param name="cancellationToken">An optional token for canceling the call.</param>
      /// <returns>The response received from the server.</returns>
      [global::System.CodeDom.Compiler.GeneratedCode("grpc_csharp_plugin", "")]
      public virtual global::Google.Protobuf.WellKnownTypes.Empty SetClimateMode(global::be.cyladex.g3.proto.endpoints.SetClimateModeRequest request, grpc::Metadata headers = null, global::System.DateTime? deadline = null, global::System.Threading.CancellationToken cancellationToken = default(global::System.Threading.CancellationToken))
      {
        return SetClimateMode(request, new grpc::CallOptions(headers, deadline, cancellationToken));
      }
      /// <summary>
      ///For Temperature Modes
      /// </summary>
      /// <param name="request">The request to send to the server.</param>
      /// <param name="options">The options for the call.</param>
      /// <returns>The response received from the server.</returns>
      [global::System.CodeDom.Compiler.GeneratedCode("grpc_csharp_plugin", "")]
      public virtual global::Google.Protobuf.WellKnownTypes.Empty SetClimateMode(global::be.cyladex.g3.proto.endpoints.SetClimateModeRequest request, grpc::CallOptions options)
      {
        return CallInvoker.BlockingUnaryCall(__Method_SetClimateMode, null, options, request);
      }
      /// <summary>
      ///For Temperature Modes
      /// </summary>
      /// <param name="request">The request to send to the server.</param>
      /// <param name="headers">The initial metadata to send with the call. This parameter is optional.</param>
      /// <param name="deadline">An optional deadline for the call. The call will be cancelled if deadline is hit.</param>
      /// <param name="cancellationToken">An optional token for canceling the call.</param>
      /// <returns>The call object.</returns>
      [global::System.CodeDom.Compiler.GeneratedCode("grpc_csharp_plugin", "")]
      public virtual grpc::AsyncUnaryCall<global::Google.Protobuf.WellKnownTypes.Empty> SetClimateModeAsync(global::be.cyladex.g3.proto.endpoints.SetClimateModeRequest request, grpc::Metadata headers = null, global::System.DateTime? deadline = null, global::System.Threading.CancellationToken cancellationToken = default(global::System.Threading.CancellationToken))
      {
        return SetClimateModeAsync(request, new grpc::CallOptions(headers, deadline, cancellationToken));
      }
      /// <summary>
      ///For Temperature Modes
      /// </summary>
      /// <param name="request">The request to send to the server.</param>
      /// <param name="options">The options for the call.</param>
      /// <returns>The call object.</returns>
      [global::System.CodeDom.Compiler.GeneratedCode("grpc_csharp_plugin", "")]
      public virtual grpc::AsyncUnaryCall<global::Google.Protobuf.WellKnownTypes.Empty> SetClimateModeAsync(global::be.cyladex.g3.proto.endpoints.SetClimateModeRequest request, grpc::CallOptions options)
      {
        return CallInvoker.AsyncUnaryCall(__Method_SetClimateMode, null, options, request);
      }
      /// <summary>
      /// Climate control specific calls
      /// </summary>
      /// <param name="request">The request to send to the server.</param>
      /// <param name="headers">The initial metadata to send with the call. This parameter is optional.</param>
      /// <param name="deadline">An optional deadline for the call. The call will be cancelled if deadline is hit.</param>
      /// <param name="cancellationToken">An optional token for canceling the call.</param>
      /// <returns>The response received from the server.</returns>
      [global::System.CodeDom.Compiler.GeneratedCode("grpc_csharp_plugin", "")]
      public virtual global::Google.Protobuf.WellKnownTypes.Empty NextClimateMode(global::be.cyladex.g3.proto.endpoints.DeviceAddress request, grpc::Metadata headers = null, global::System.DateTime? deadline = null, global::System.Threading.CancellationToken cancellationToken = default(global::System.Threading.CancellationToken))
      {
        return NextClimateMode(request, new grpc::CallOptions(headers, deadline, cancellationToken));
      }
      /// <summary>
      /// Climate control specific calls
      /// </summary>
      /// <param name="request">The request to send to the server.</param>
      /// <param name="options">The options for the call.</param>
      /// <returns>The response received from the server.</returns>
      [global::System.CodeDom.Compiler.GeneratedCode("grpc_csharp_plugin", "")]
      public virtual global::Google.Protobuf.WellKnownTypes.Empty NextClimateMode(global::be.cyladex.g3.proto.endpoints.DeviceAddress request, grpc::CallOptions options)
      {
        return CallInvoker.BlockingUnaryCall(__Method_NextClimateMode, null, options, request);
      }
      /// <summary>
      /// Climate control specific calls
      /// </summary>
      /// <param name="request">The request to send to the server.</param>
      /// <param name="headers">The initial metadata to send with the call. This parameter is optional.</param>
      /// <param name="deadline">An optional deadline for the call. The call will be cancelled if deadline is hit.</param>
      /// <param name="cancellationToken">An optional token for canceling the call.</param>
      /// <returns>The call object.</returns>
      [global::System.CodeDom.Compiler.GeneratedCode("grpc_csharp_plugin", "")]
      public virtual grpc::AsyncUnaryCall<global::Google.Protobuf.WellKnownTypes.Empty> NextClimateModeAsync(global::be.cyladex.g3.proto.endpoints.DeviceAddress request, grpc::Metadata headers = null, global::System.DateTime? deadline = null, global::System.Threading.CancellationToken cancellationToken = default(global::System.Threading.CancellationToken))
      {
        return NextClimateModeAsync(request, new grpc::CallOptions(headers, deadline, cancellationToken));
      }
      /// <summary>
      /// Climate control specific calls
      /// </summary>
      /// <param name="request">The request to send to the server.</param>
      /// <param name="options">The options for the call.</param>
      /// <returns>The call object.</returns>
      [global::System.CodeDom.Compiler.GeneratedCode("grpc_csharp_plugin", "")]
      public virtual grpc::AsyncUnaryCall<global::Google.Protobuf.WellKnownTypes.Empty> NextClimateModeAsync(global::be.cyladex.g3.proto.endpoints.DeviceAddress request, grpc::CallOptions options)
      {
        return CallInvoker.AsyncUnaryCall(__Method_NextClimateMode, null, options, request);
      }
      /// <param name="request">The request to send to the server.</param>
      /// <param name="headers">The initial metadata to send with the call. This parameter is optional.</param>
      /// <param name="deadline">An optional deadline for the call. The call will be cancelled if deadline is hit.</param>
      /// <param name="cancellationToken">An optional token for canceling the call.</param>
      /// <returns>The response received from the server.</returns>
      [global::System.CodeDom.Compiler.GeneratedCode("grpc_csharp_plugin", "")]
      public virtual global::Google.Protobuf.WellKnownTypes.Empty PreviousClimateMode(global::be.cyladex.g3.proto.endpoints.DeviceAddress request, grpc::Metadata headers = null, global::System.DateTime? deadline = null, global::System.Threading.CancellationToken cancellationToken = default(global::System.Threading.CancellationToken))
      {
        return PreviousClimateMode(request, new grpc::CallOptions(headers, deadline, cancellationToken));
      }
      /// <param name="request">The request to send to the server.</param>
      /// <param name="options">The options for the call.</param>
      /// <returns>The response received from the server.</returns>
      [global::System.CodeDom.Compiler.GeneratedCode("grpc_csharp_plugin", "")]
      public virtual global::Google.Protobuf.WellKnownTypes.Empty PreviousClimateMode(global::be.cyladex.g3.proto.endpoints.DeviceAddress request, grpc::CallOptions options)
      {
        return CallInvoker.BlockingUnaryCall(__Method_PreviousClimateMode, null, options, request);
      }
      /// <param name="request">The request to send to the server.</param>
      /// <param name="headers">The initial metadata to send with the call. This parameter is optional.</param>
      /// <param name="deadline">An optional deadline for the call. The call will be cancelled if deadline is hit.</param>
      /// <param name="cancellationToken">An optional token for canceling the call.</param>
      /// <returns>The call object.</returns>
      [global::System.CodeDom.Compiler.GeneratedCode("grpc_csharp_plugin", "")]
      public virtual grpc::AsyncUnaryCall<global::Google.Protobuf.WellKnownTypes.Empty> PreviousClimateModeAsync(global::be.cyladex.g3.proto.endpoints.DeviceAddress request, grpc::Metadata headers = null, global::System.DateTime? deadline = null, global::System.Threading.CancellationToken cancellationToken = default(global::System.Threading.CancellationToken))
      {
        return PreviousClimateModeAsync(request, new grpc::CallOptions(headers, deadline, cancellationToken));
      }
      /// <param name="request">The request to send to the server.</param>
      /// <param name="options">The options for the call.</param>
      /// <returns>The call object.</returns>
      [global::System.CodeDom.Compiler.GeneratedCode("grpc_csharp_plugin", "")]
      public virtual grpc::AsyncUnaryCall<global::Google.Protobuf.WellKnownTypes.Empty> PreviousClimateModeAsync(global::be.cyladex.g3.proto.endpoints.DeviceAddress request, grpc::CallOptions options)
      {
        return CallInvoker.AsyncUnaryCall(__Method_PreviousClimateMode, null, options, request);
      }
      /// <param name="request">The request to send to the server.</param>
      /// <param name="headers">The initial metadata to send with the call. This parameter is optional.</param>
      /// <param name="deadline">An optional deadline for the call. The call will be cancelled if deadline is hit.</param>
      /// <param name="cancellationToken">An optional token for canceling the call.</param>
      /// <returns>The response received from the server.</returns>
      [global::System.CodeDom.Compiler.GeneratedCode("grpc_csharp_plugin", "")]
      public virtual global::Google.Protobuf.WellKnownTypes.Empty CycleClimateMode(global::be.cyladex.g3.proto.endpoints.CycleClimateModeRequest request, grpc::Metadata headers = null, global::System.DateTime? deadline = null, global::System.Threading.CancellationToken cancellationToken = default(global::System.Threading.CancellationToken))
      {
        return CycleClimateMode(request, new grpc::CallOptions(headers, deadline, cancellationToken));
      }
      /// <param name="request">The request to send to the server.</param>
      /// <param name="options">The options for the call.</param>
      /// <returns>The response received from the server.</returns>
      [global::System.CodeDom.Compiler.GeneratedCode("grpc_csharp_plugin", "")]
      public virtual global::Google.Protobuf.WellKnownTypes.Empty CycleClimateMode(global::be.cyladex.g3.proto.endpoints.CycleClimateModeRequest request, grpc::CallOptions options)
      {
        return CallInvoker.BlockingUnaryCall(__Method_CycleClimateMode, null, options, request);
      }
      /// <param name="request">The request to send to the server.</param>
      /// <param name="headers">The initial metadata to send with the call. This parameter is optional.</param>
      /// <param name="deadline">An optional deadline for the call. The call will be cancelled if deadline is hit.</param>
      /// <param name="cancellationToken">An optional token for canceling the call.</param>
      /// <returns>The call object.</returns>
      [global::System.CodeDom.Compiler.GeneratedCode("grpc_csharp_plugin", "")]
      public virtual grpc::AsyncUnaryCall<global::Google.Protobuf.WellKnownTypes.Empty> CycleClimateModeAsync(global::be.cyladex.g3.proto.endpoints.CycleClimateModeRequest request, grpc::Metadata headers = null, global::System.DateTime? deadline = null, global::System.Threading.CancellationToken cancellationToken = default(global::System.Threading.CancellationToken))
      {
        return CycleClimateModeAsync(request, new grpc::CallOptions(headers, deadline, cancellationToken));
      }
      /// <param name="request">The request to send to the server.</param>
      /// <param name="options">The options for the call.</param>
      /// <returns>The call object.</returns>
      [global::System.CodeDom.Compiler.GeneratedCode("grpc_csharp_plugin", "")]
      public virtual grpc::AsyncUnaryCall<global::Google.Protobuf.WellKnownTypes.Empty> CycleClimateModeAsync(global::be.cyladex.g3.proto.endpoints.CycleClimateModeRequest request, grpc::CallOptions options)
      {
        return CallInvoker.AsyncUnaryCall(__Method_CycleClimateMode, null, options, request);
      }
      /// <summary>
      /// For SpeedModes
      /// </summary>
      /// <param name="request">The request to send to the server.</param>
      /// <param name="headers">The initial metadata to send with the call. This parameter is optional.</param>
      /// <param name="deadline">An optional deadline for the call. The call will be cancelled if deadline is hit.</param>
      /// <param name="cancellationToken">An optional token for canceling the call.</param>
      /// <returns>The response received from the server.</returns>
      [global::System.CodeDom.Compiler.GeneratedCode("grpc_csharp_plugin", "")]
      public virtual global::Google.Protobuf.WellKnownTypes.Empty SetFanSpeed(global::be.cyladex.g3.proto.endpoints.SetSpeedModeRequest request, grpc::Metadata headers = null, global::System.DateTime? deadline = null, global::System.Threading.CancellationToken cancellationToken = default(global::System.Threading.CancellationToken))
      {
        return SetFanSpeed(request, new grpc::CallOptions(headers, deadline, cancellationToken));
      }
      /// <summary>
      /// For SpeedModes
      /// </summary>
      /// <param name="request">The request to send to the server.</param>
      /// <param name="options">The options for the call.</param>
      /// <returns>The response received from the server.</returns>
      [global::System.CodeDom.Compiler.GeneratedCode("grpc_csharp_plugin", "")]
      public virtual global::Google.Protobuf.WellKnownTypes.Empty SetFanSpeed(global::be.cyladex.g3.proto.endpoints.SetSpeedModeRequest request, grpc::CallOptions options)
      {
        return CallInvoker.BlockingUnaryCall(__Method_SetFanSpeed, null, options, request);
      }
      /// <summary>
      /// For SpeedModes
      /// </summary>
      /// <param name="request">The request to send to the server.</param>
      /// <param name="headers">The initial metadata to send with the call. This parameter is optional.</param>
      /// <param name="deadline">An optional deadline for the call. The call will be cancelled if deadline is hit.</param>
      /// <param name="cancellationToken">An optional token for canceling the call.</param>
      /// <returns>The call object.</returns>
      [global::System.CodeDom.Compiler.GeneratedCode("grpc_csharp_plugin", "")]
      public virtual grpc::AsyncUnaryCall<global::Google.Protobuf.WellKnownTypes.Empty> SetFanSpeedAsync(global::be.cyladex.g3.proto.endpoints.SetSpeedModeRequest request, grpc::Metadata headers = null, global::System.DateTime? deadline = null, global::System.Threading.CancellationToken cancellationToken = default(global::System.Threading.CancellationToken))
      {
        return SetFanSpeedAsync(request, new grpc::CallOptions(headers, deadline, cancellationToken));
      }
      /// <summary>
      /// For SpeedModes
      /// </summary>
      /// <param name="request">The request to send to the server.</param>
      /// <param name="options">The options for the call.</param>
      /// <returns>The call object.</returns>
      [global::System.CodeDom.Compiler.GeneratedCode("grpc_csharp_plugin", "")]
      public virtual grpc::AsyncUnaryCall<global::Google.Protobuf.WellKnownTypes.Empty> SetFanSpeedAsync(global::be.cyladex.g3.proto.endpoints.SetSpeedModeRequest request, grpc::CallOptions options)
      {
        return CallInvoker.AsyncUnaryCall(__Method_SetFanSpeed, null, options, request);
      }
      /// <param name="request">The request to send to the server.</param>
      /// <param name="headers">The initial metadata to send with the call. This parameter is optional.</param>
      /// <param name="deadline">An optional deadline for the call. The call will be cancelled if deadline is hit.</param>
      /// <param name="cancellationToken">An optional token for canceling the call.</param>
      /// <returns>The response received from the server.</returns>
      [global::System.CodeDom.Compiler.GeneratedCode("grpc_csharp_plugin", "")]
      public virtual global::Google.Protobuf.WellKnownTypes.Empty NextFanSpeed(global::be.cyladex.g3.proto.endpoints.DeviceAddress request, grpc::Metadata headers = null, global::System.DateTime? deadline = null, global::System.Threading.CancellationToken cancellationToken = default(global::System.Threading.CancellationToken))
      {
        return NextFanSpeed(request, new grpc::CallOptions(headers, deadline, cancellationToken));
      }
      /// <param name="request">The request to send to the server.</param>
      /// <param name="options">The options for the call.</param>
      /// <returns>The response received from the server.</returns>
      [global::System.CodeDom.Compiler.GeneratedCode("grpc_csharp_plugin", "")]
      public virtual global::Google.Protobuf.WellKnownTypes.Empty NextFanSpeed(global::be.cyladex.g3.proto.endpoints.DeviceAddress request, grpc::CallOptions options)
      {
        return CallInvoker.BlockingUnaryCall(__Method_NextFanSpeed, null, options, request);
      }
      /// <param name="request">The request to send to the server.</param>
      /// <param name="headers">The initial metadata to send with the call. This parameter is optional.</param>
      /// <param name="deadline">An optional deadline for the call. The call will be cancelled if deadline is hit.</param>
      /// <param name="cancellationToken">An optional token for canceling the call.</param>
      /// <returns>The call object.</returns>
      [global::System.CodeDom.Compiler.GeneratedCode("grpc_csharp_plugin", "")]
      public virtual grpc::AsyncUnaryCall<global::Google.Protobuf.WellKnownTypes.Empty> NextFanSpeedAsync(global::be.cyladex.g3.proto.endpoints.DeviceAddress request, grpc::Metadata headers = null, global::System.DateTime? deadline = null, global::System.Threading.CancellationToken cancellationToken = default(global::System.Threading.CancellationToken))
      {
        return NextFanSpeedAsync(request, new grpc::CallOptions(headers, deadline, cancellationToken));
      }
      /// <param name="request">The request to send to the server.</param>
      /// <param name="options">The options for the call.</param>
      /// <returns>The call object.</returns>
      [global::System.CodeDom.Compiler.GeneratedCode("grpc_csharp_plugin", "")]
      public virtual grpc::AsyncUnaryCall<global::Google.Protobuf.WellKnownTypes.Empty> NextFanSpeedAsync(global::be.cyladex.g3.proto.endpoints.DeviceAddress request, grpc::CallOptions options)
      {
        return CallInvoker.AsyncUnaryCall(__Method_NextFanSpeed, null, options, request);
      }
      /// <param name="request">The request to send to the server.</param>
      /// <param name="headers">The initial metadata to send with the call. This parameter is optional.</param>
      /// <param name="deadline">An optional deadline for the call. The call will be cancelled if deadline is hit.</param>
      /// <param name="cancellationToken">An optional token for canceling the call.</param>
      /// <returns>The response received from the server.</returns>
      [global::System.CodeDom.Compiler.GeneratedCode("grpc_csharp_plugin", "")]
      public virtual global::Google.Protobuf.WellKnownTypes.Empty PreviousFanSpeed(global::be.cyladex.g3.proto.endpoints.DeviceAddress request, grpc::Metadata headers = null, global::System.DateTime? deadline = null, global::System.Threading.CancellationToken cancellationToken = default(global::System.Threading.CancellationToken))
      {
        return PreviousFanSpeed(request, new grpc::CallOptions(headers, deadline, cancellationToken));
      }
      /// <param name="request">The request to send to the server.</param>
      /// <param name="options">The options for the call.</param>
      /// <returns>The response received from the server.</returns>
      [global::System.CodeDom.Compiler.GeneratedCode("grpc_csharp_plugin", "")]
      public virtual global::Google.Protobuf.WellKnownTypes.Empty PreviousFanSpeed(global::be.cyladex.g3.proto.endpoints.DeviceAddress request, grpc::CallOptions options)
      {
        return CallInvoker.BlockingUnaryCall(__Method_PreviousFanSpeed, null, options, request);
      }
      /// <param name="request">The request to send to the server.</param>
      /// <param name="headers">The initial metadata to send with the call. This parameter is optional.</param>
      /// <param name="deadline">An optional deadline for the call. The call will be cancelled if deadline is hit.</param>
      /// <param name="cancellationToken">An optional token for canceling the call.</param>
      /// <returns>The call object.</returns>
      [global::System.CodeDom.Compiler.GeneratedCode("grpc_csharp_plugin", "")]
      public virtual grpc::AsyncUnaryCall<global::Google.Protobuf.WellKnownTypes.Empty> PreviousFanSpeedAsync(global::be.cyladex.g3.proto.endpoints.DeviceAddress request, grpc::Metadata headers = null, global::System.DateTime? deadline = null, global::System.Threading.CancellationToken cancellationToken = default(global::System.Threading.CancellationToken))
      {
        return PreviousFanSpeedAsync(request, new grpc::CallOptions(headers, deadline, cancellationToken));
      }
      /// <param name="request">The request to send to the server.</param>
      /// <param name="options">The options for the call.</param>
      /// <returns>The call object.</returns>
      [global::System.CodeDom.Compiler.GeneratedCode("grpc_csharp_plugin", "")]
      public virtual grpc::AsyncUnaryCall<global::Google.Protobuf.WellKnownTypes.Empty> PreviousFanSpeedAsync(global::be.cyladex.g3.proto.endpoints.DeviceAddress request, grpc::CallOptions options)
      {
        return CallInvoker.AsyncUnaryCall(__Method_PreviousFanSpeed, null, options, request);
      }
      /// <param name="request">The request to send to the server.</param>
      /// <param name="headers">The initial metadata to send with the call. This parameter is optional.</param>
      /// <param name="deadline">An optional deadline for the call. The call will be cancelled if deadline is hit.</param>
      /// <param name="cancellationToken">An optional token for canceling the call.</param>
      /// <returns>The response received from the server.</returns>
      [global::System.CodeDom.Compiler.GeneratedCode("grpc_csharp_plugin", "")]
      public virtual global::Google.Protobuf.WellKnownTypes.Empty CycleFanSpeed(global::be.cyladex.g3.proto.endpoints.CycleFanSpeedRequest request, grpc::Metadata headers = null, global::System.DateTime? deadline = null, global::System.Threading.CancellationToken cancellationToken = default(global::System.Threading.CancellationToken))
      {
        // This overload delegates in the same way as its siblings. The explicit this is only a
        // qualifier and does not change overload resolution.
        return this.CycleFanSpeed(request, new grpc::CallOptions(headers, deadline, cancellationToken));
      }
      /// <param name="request">The request to send to the server.</param>
      /// <param name="options">The options for the call.</param>
      /// <returns>The response received from the server.</returns>
      [global::System.CodeDom.Compiler.GeneratedCode("grpc_csharp_plugin", "")]
      public virtual global::Google.Protobuf.WellKnownTypes.Empty CycleFanSpeed(global::be.cyladex.g3.proto.endpoints.CycleFanSpeedRequest request, grpc::CallOptions options)
      {
        return CallInvoker.BlockingUnaryCall(__Method_CycleFanSpeed, null, options, request);
      }
      /// <param name="request">The request to send to the server.</param>
      /// <param name="headers">The initial metadata to send with the call. This parameter is optional.</param>
      /// <param name="deadline">An optional deadline for the call. The call will be cancelled if deadline is hit.</param>
      /// <param name="cancellationToken">An optional token for canceling the call.</param>
      /// <returns>The call object.</returns>
      [global::System.CodeDom.Compiler.GeneratedCode("grpc_csharp_plugin", "")]
      public virtual grpc::AsyncUnaryCall<global::Google.Protobuf.WellKnownTypes.Empty> CycleFanSpeedAsync(global::be.cyladex.g3.proto.endpoints.CycleFanSpeedRequest request, grpc::Metadata headers = null, global::System.DateTime? deadline = null, global::System.Threading.CancellationToken cancellationToken = default(global::System.Threading.CancellationToken))
      {
        return CycleFanSpeedAsync(request, new grpc::CallOptions(headers, deadline, cancellationToken));
      }
      /// <param name="request">The request to send to the server.</param>
      /// <param name="options">The options for the call.</param>
      /// <returns>The call object.</returns>
      [global::System.CodeDom.Compiler.GeneratedCode("grpc_csharp_plugin", "")]
      public virtual grpc::AsyncUnaryCall<global::Google.Protobuf.WellKnownTypes.Empty> CycleFanSpeedAsync(global::be.cyladex.g3.proto.endpoints.CycleFanSpeedRequest request, grpc::CallOptions options)
      {
        return CallInvoker.AsyncUnaryCall(__Method_CycleFanSpeed, null, options, request);
      }
      /// <summary>
      /// For PresetModes
      /// </summary>
      /// <param name="request">The request to send to the server.</param>
      /// <param name="headers">The initial metadata to send with the call. This parameter is optional.</param>
      /// <param name="deadline">An optional deadline for the call. The call will be cancelled if deadline is hit.</param>
      /// <param name="cancellationToken">An optional token for canceling the call.</param>
      /// <returns>The response received from the server.</returns>
      [global::System.CodeDom.Compiler.GeneratedCode("grpc_csharp_plugin", "")]
      public virtual global::Google.Protobuf.WellKnownTypes.Empty SetPresetMode(global::be.cyladex.g3.proto.endpoints.SetPresetModeRequest request, grpc::Metadata headers = null, global::System.DateTime? deadline = null, global::System.Threading.CancellationToken cancellationToken = default(global::System.Threading.CancellationToken))
      {
        return SetPresetMode(request, new grpc::CallOptions(headers, deadline, cancellationToken));
      }
      /// <summary>
      /// For PresetModes
      /// </summary>
      /// <param name="request">The request to send to the server.</param>
      /// <param name="options">The options for the call.</param>
      /// <returns>The response received from the server.</returns>
      [global::System.CodeDom.Compiler.GeneratedCode("grpc_csharp_plugin", "")]
      public virtual global::Google.Protobuf.WellKnownTypes.Empty SetPresetMode(global::be.cyladex.g3.proto.endpoints.SetPresetModeRequest request, grpc::CallOptions options)
      {
        return CallInvoker.BlockingUnaryCall(__Method_SetPresetMode, null, options, request);
      }
      /// <summary>
      /// For PresetModes
      /// </summary>
      /// <param name="request">The request to send to the server.</param>
      /// <param name="headers">The initial metadata to send with the call. This parameter is optional.</param>
      /// <param name="deadline">An optional deadline for the call. The call will be cancelled if deadline is hit.</param>
      /// <param name="cancellationToken">An optional token for canceling the call.</param>
      /// <returns>The call object.</returns>
      [global::System.CodeDom.Compiler.GeneratedCode("grpc_csharp_plugin", "")]
      public virtual grpc::AsyncUnaryCall<global::Google.Protobuf.WellKnownTypes.Empty> SetPresetModeAsync(global::be.cyladex.g3.proto.endpoints.SetPresetModeRequest request, grpc::Metadata headers = null, global::System.DateTime? deadline = null, global::System.Threading.CancellationToken cancellationToken = default(global::System.Threading.CancellationToken))
      {
        return SetPresetModeAsync(request, new grpc::CallOptions(headers, deadline, cancellationToken));
      }
      /// <summary>
      /// For PresetModes
      /// </summary>
      /// <param name="request">The request to send to the server.</param>
      /// <param name="options">The options for the call.</param>
      /// <returns>The call object.</returns>
      [global::System.CodeDom.Compiler.GeneratedCode("grpc_csharp_plugin", "")]
      public virtual grpc::AsyncUnaryCall<global::Google.Protobuf.WellKnownTypes.Empty> SetPresetModeAsync(global::be.cyladex.g3.proto.endpoints.SetPresetModeRequest request, grpc::CallOptions options)
      {
        return CallInvoker.AsyncUnaryCall(__Method_SetPresetMode, null, options, request);
      }
      /// <param name="request">The request to send to the server.</param>
      /// <param name="headers">The initial metadata to send with the call. This parameter is optional.</param>
      /// <param name="deadline">An optional deadline for the call. The call will be cancelled if deadline is hit.</param>
      /// <param name="cancellationToken">An optional token for canceling the call.</param>
      /// <returns>The response received from the server.</returns>
      [global::System.CodeDom.Compiler.GeneratedCode("grpc_csharp_plugin", "")]
      public virtual global::Google.Protobuf.WellKnownTypes.Empty NextPresetMode(global::be.cyladex.g3.proto.endpoints.DeviceAddress request, grpc::Metadata headers = null, global::System.DateTime? deadline = null, global::System.Threading.CancellationToken cancellationToken = default(global::System.Threading.CancellationToken))
      {
        return NextPresetMode(request, new grpc::CallOptions(headers, deadline, cancellationToken));
      }
      /// <param name="request">The request to send to the server.</param>
      /// <param name="options">The options for the call.</param>
      /// <returns>The response received from the server.</returns>
      [global::System.CodeDom.Compiler.GeneratedCode("grpc_csharp_plugin", "")]
      public virtual global::Google.Protobuf.WellKnownTypes.Empty NextPresetMode(global::be.cyladex.g3.proto.endpoints.DeviceAddress request, grpc::CallOptions options)
      {
        return CallInvoker.BlockingUnaryCall(__Method_NextPresetMode, null, options, request);
      }
      /// <param name="request">The request to send to the server.</param>
      /// <param name="headers">The initial metadata to send with the call. This parameter is optional.</param>
      /// <param name="deadline">An optional deadline for the call. The call will be cancelled if deadline is hit.</param>
      /// <param name="cancellationToken">An optional token for canceling the call.</param>
      /// <returns>The call object.</returns>
      [global::System.CodeDom.Compiler.GeneratedCode("grpc_csharp_plugin", "")]
      public virtual grpc::AsyncUnaryCall<global::Google.Protobuf.WellKnownTypes.Empty> NextPresetModeAsync(global::be.cyladex.g3.proto.endpoints.DeviceAddress request, grpc::Metadata headers = null, global::System.DateTime? deadline = null, global::System.Threading.CancellationToken cancellationToken = default(global::System.Threading.CancellationToken))
      {
        return NextPresetModeAsync(request, new grpc::CallOptions(headers, deadline, cancellationToken));
      }
      /// <param name="request">The request to send to the server.</param>
      /// <param name="options">The options for the call.</param>
      /// <returns>The call object.</returns>
      [global::System.CodeDom.Compiler.GeneratedCode("grpc_csharp_plugin", "")]
      public virtual grpc::AsyncUnaryCall<global::Google.Protobuf.WellKnownTypes.Empty> NextPresetModeAsync(global::be.cyladex.g3.proto.endpoints.DeviceAddress request, grpc::CallOptions options)
      {
        return CallInvoker.AsyncUnaryCall(__Method_NextPresetMode, null, options, request);
      }
      /// <param name="request">The request to send to the server.</param>
      /// <param name="headers">The initial metadata to send with the call. This parameter is optional.</param>
      /// <param name="deadline">An optional deadline for the call. The call will be cancelled if deadline is hit.</param>
      /// <param name="cancellationToken">An optional token for canceling the call.</param>
      /// <returns>The response received from the server.</returns>
      [global::System.CodeDom.Compiler.GeneratedCode("grpc_csharp_plugin", "")]
      public virtual global::Google.Protobuf.WellKnownTypes.Empty PreviousPresetMode(global::be.cyladex.g3.proto.endpoints.DeviceAddress request, grpc::Metadata headers = null, global::System.DateTime? deadline = null, global::System.Threading.CancellationToken cancellationToken = default(global::System.Threading.CancellationToken))
      {
        return PreviousPresetMode(request, new grpc::CallOptions(headers, deadline, cancellationToken));
      }
      /// <param name="request">The request to send to the server.</param>
      /// <param name="options">The options for the call.</param>
      /// <returns>The response received from the server.</returns>
      [global::System.CodeDom.Compiler.GeneratedCode("grpc_csharp_plugin", "")]
      public virtual global::Google.Protobuf.WellKnownTypes.Empty PreviousPresetMode(global::be.cyladex.g3.proto.endpoints.DeviceAddress request, grpc::CallOptions options)
      {
        return CallInvoker.BlockingUnaryCall(__Method_PreviousPresetMode, null, options, request);
      }
      /// <param name="request">The request to send to the server.</param>
      /// <param name="headers">The initial metadata to send with the call. This parameter is optional.</param>
      /// <param name="deadline">An optional deadline for the call. The call will be cancelled if deadline is hit.</param>
      /// <param name="cancellationToken">An optional token for canceling the call.</param>
      /// <returns>The call object.</returns>
      [global::System.CodeDom.Compiler.GeneratedCode("grpc_csharp_plugin", "")]
      public virtual grpc::AsyncUnaryCall<global::Google.Protobuf.WellKnownTypes.Empty> PreviousPresetModeAsync(global::be.cyladex.g3.proto.endpoints.DeviceAddress request, grpc::Metadata headers = null, global::System.DateTime? deadline = null, global::System.Threading.CancellationToken cancellationToken = default(global::System.Threading.CancellationToken))
      {
        return PreviousPresetModeAsync(request, new grpc::CallOptions(headers, deadline, cancellationToken));
      }
      /// <param name="request">The request to send to the server.</param>
      /// <param name="options">The options for the call.</param>
      /// <returns>The call object.</returns>
      [global::System.CodeDom.Compiler.GeneratedCode("grpc_csharp_plugin", "")]
      public virtual grpc::AsyncUnaryCall<global::Google.Protobuf.WellKnownTypes.Empty> PreviousPresetModeAsync(global::be.cyladex.g3.proto.endpoints.DeviceAddress request, grpc::CallOptions options)
      {
        return CallInvoker.AsyncUnaryCall(__Method_PreviousPresetMode, null, options, request);
      }
      /// <param name="request">The request to send to the server.</param>
      /// <param name="headers">The initial metadata to send with the call. This parameter is optional.</param>
      /// <param name="deadline">An optional deadline for the call. The call will be cancelled if deadline is hit.</param>
      /// <param name="cancellationToken">An optional token for canceling the call.</param>
      /// <returns>The response received from the server.</returns>
      [global::System.CodeDom.Compiler.GeneratedCode("grpc_csharp_plugin", "")]
      public virtual global::Google.Protobuf.WellKnownTypes.Empty CyclePresetMode(global::be.cyladex.g3.proto.endpoints.CyclePresetRequest request, grpc::Metadata headers = null, global::System.DateTime? deadline = null, global::System.Threading.CancellationToken cancellationToken = default(global::System.Threading.CancellationToken))
      {
        return CyclePresetMode(request, new grpc::CallOptions(headers, deadline, cancellationToken));
      }
      /// <param name="request">The request to send to the server.</param>
      /// <param name="options">The options for the call.</param>
      /// <returns>The response received from the server.</returns>
      [global::System.CodeDom.Compiler.GeneratedCode("grpc_csharp_plugin", "")]
      public virtual global::Google.Protobuf.WellKnownTypes.Empty CyclePresetMode(global::be.cyladex.g3.proto.endpoints.CyclePresetRequest request, grpc::CallOptions options)
      {
        return CallInvoker.BlockingUnaryCall(__Method_CyclePresetMode, null, options, request);
      }
      /// <param name="request">The request to send to the server.</param>
      /// <param name="headers">The initial metadata to send with the call. This parameter is optional.</param>
      /// <param name="deadline">An optional deadline for the call. The call will be cancelled if deadline is hit.</param>
      /// <param name="cancellationToken">An optional token for canceling the call.</param>
      /// <returns>The call object.</returns>
      [global::System.CodeDom.Compiler.GeneratedCode("grpc_csharp_plugin", "")]
      public virtual grpc::AsyncUnaryCall<global::Google.Protobuf.WellKnownTypes.Empty> CyclePresetModeAsync(global::be.cyladex.g3.proto.endpoints.CyclePresetRequest request, grpc::Metadata headers = null, global::System.DateTime? deadline = null, global::System.Threading.CancellationToken cancellationToken = default(global::System.Threading.CancellationToken))
      {
        return CyclePresetModeAsync(request, new grpc::CallOptions(headers, deadline, cancellationToken));
      }
      /// <param name="request">The request to send to the server.</param>
      /// <param name="options">The options for the call.</param>
      /// <returns>The call object.</returns>
      [global::System.CodeDom.Compiler.GeneratedCode("grpc_csharp_plugin", "")]
      public virtual grpc::AsyncUnaryCall<global::Google.Protobuf.WellKnownTypes.Empty> CyclePresetModeAsync(global::be.cyladex.g3.proto.endpoints.CyclePresetRequest request, grpc::CallOptions options)
      {
        return CallInvoker.AsyncUnaryCall(__Method_CyclePresetMode, null, options, request);
      }
      /// <summary>
      /// ClimateControl
      /// </summary>
      /// <param name="request">The request to send to the server.</param>
      /// <param name="headers">The initial metadata to send with the call. This parameter is optional.</param>
      /// <param name="deadline">An optional deadline for the call. The call will be cancelled if deadline is hit.</param>
      /// <param name="cancellationToken">An optional token for canceling the call.</param>
      /// <returns>The response received from the server.</returns>
      [global::System.CodeDom.Compiler.GeneratedCode("grpc_csharp_plugin", "")]
      public virtual global::Google.Protobuf.WellKnownTypes.Empty SetTargetTemperature(global::be.cyladex.g3.proto.endpoints.SetTargetTemperatureRequest request, grpc::Metadata headers = null, global::System.DateTime? deadline = null, global::System.Threading.CancellationToken cancellationToken = default(global::System.Threading.CancellationToken))
      {
        return SetTargetTemperature(request, new grpc::CallOptions(headers, deadline, cancellationToken));
      }
      /// <summary>
      /// ClimateControl
      /// </summary>
      /// <param name="request">The request to send to the server.</param>
      /// <param name="options">The options for the call.</param>
      /// <returns>The response received from the server.</returns>
      [global::System.CodeDom.Compiler.GeneratedCode("grpc_csharp_plugin", "")]
      public virtual global::Google.Protobuf.WellKnownTypes.Empty SetTargetTemperature(global::be.cyladex.g3.proto.endpoints.SetTargetTemperatureRequest request, grpc::CallOptions options)
      {
        return CallInvoker.BlockingUnaryCall(__Method_SetTargetTemperature, null, options, request);
      }
      /// <summary>
      /// ClimateControl
      /// </summary>
      /// <param name="request">The request to send to the server.</param>
      /// <param name="headers">The initial metadata to send with the call. This parameter is optional.</param>
      /// <param name="deadline">An optional deadline for the call. The call will be cancelled if deadline is hit.</param>
      /// <param name="cancellationToken">An optional token for canceling the call.</param>
      /// <returns>The call object.</returns>
      [global::System.CodeDom.Compiler.GeneratedCode("grpc_csharp_plugin", "")]
      public virtual grpc::AsyncUnaryCall<global::Google.Protobuf.WellKnownTypes.Empty> SetTargetTemperatureAsync(global::be.cyladex.g3.proto.endpoints.SetTargetTemperatureRequest request, grpc::Metadata headers = null, global::System.DateTime? deadline = null, global::System.Threading.CancellationToken cancellationToken = default(global::System.Threading.CancellationToken))
      {
        return SetTargetTemperatureAsync(request, new grpc::CallOptions(headers, deadline, cancellationToken));
      }
      /// <summary>
      /// ClimateControl
      /// </summary>
      /// <param name="request">The request to send to the server.</param>
      /// <param name="options">The options for the call.</param>
      /// <returns>The call object.</returns>
      [global::System.CodeDom.Compiler.GeneratedCode("grpc_csharp_plugin", "")]
      public virtual grpc::AsyncUnaryCall<global::Google.Protobuf.WellKnownTypes.Empty> SetTargetTemperatureAsync(global::be.cyladex.g3.proto.endpoints.SetTargetTemperatureRequest request, grpc::CallOptions options)
      {
        return CallInvoker.AsyncUnaryCall(__Method_SetTargetTemperature, null, options, request);
      }
      /// <param name="request">The request to send to the server.</param>
      /// <param name="headers">The initial metadata to send with the call. This parameter is optional.</param>
      /// <param name="deadline">An optional deadline for the call. The call will be cancelled if deadline is hit.</param>
      /// <param name="cancellationToken">An optional token for canceling the call.</param>
      /// <returns>The response received from the server.</returns>
      [global::System.CodeDom.Compiler.GeneratedCode("grpc_csharp_plugin", "")]
      public virtual global::Google.Protobuf.WellKnownTypes.Empty StepTargetTemperature(global::be.cyladex.g3.proto.endpoints.StepTargetTemperatureRequest request, grpc::Metadata headers = null, global::System.DateTime? deadline = null, global::System.Threading.CancellationToken cancellationToken = default(global::System.Threading.CancellationToken))
      {
        return StepTargetTemperature(request, new grpc::CallOptions(headers, deadline, cancellationToken));
      }
      /// <param name="request">The request to send to the server.</param>
      /// <param name="options">The options for the call.</param>
      /// <returns>The response received from the server.</returns>
      [global::System.CodeDom.Compiler.GeneratedCode("grpc_csharp_plugin", "")]
      public virtual global::Google.Protobuf.WellKnownTypes.Empty StepTargetTemperature(global::be.cyladex.g3.proto.endpoints.StepTargetTemperatureRequest request, grpc::CallOptions options)
      {
        return CallInvoker.BlockingUnaryCall(__Method_StepTargetTemperature, null, options, request);
      }
      /// <param name="request">The request to send to the server.</param>
      /// <param name="headers">The initial metadata to send with the call. This parameter is optional.</param>
      /// <param name="deadline">An optional deadline for the call. The call will be cancelled if deadline is hit.</param>
      /// <param name="cancellationToken">An optional token for canceling the call.</param>
      /// <returns>The call object.</returns>
      [global::System.CodeDom.Compiler.GeneratedCode("grpc_csharp_plugin", "")]
      public virtual grpc::AsyncUnaryCall<global::Google.Protobuf.WellKnownTypes.Empty> StepTargetTemperatureAsync(global::be.cyladex.g3.proto.endpoints.StepTargetTemperatureRequest request, grpc::Metadata headers = null, global::System.DateTime? deadline = null, global::System.Threading.CancellationToken cancellationToken = default(global::System.Threading.CancellationToken))
      {
        return StepTargetTemperatureAsync(request, new grpc::CallOptions(headers, deadline, cancellationToken));
      }
      /// <param name="request">The request to send to the server.</param>
      /// <param name="options">The options for the call.</param>
      /// <returns>The call object.</returns>
      [global::System.CodeDom.Compiler.GeneratedCode("grpc_csharp_plugin", "")]
      public virtual grpc::AsyncUnaryCall<global::Google.Protobuf.WellKnownTypes.Empty> StepTargetTemperatureAsync(global::be.cyladex.g3.proto.endpoints.StepTargetTemperatureRequest request, grpc::CallOptions options)
      {
        return CallInvoker.AsyncUnaryCall(__Method_StepTargetTemperature, null, options, request);
      }
      /// <summary>
      /// PresetSpecific settings
      /// </summary>
      /// <param name="request">The request to send to the server.</param>
      /// <param name="headers">The initial metadata to send with the call. This parameter is optional.</param>
      /// <param name="deadline">An optional deadline for the call. The call will be cancelled if deadline is hit.</param>
      /// <param name="cancellationToken">An optional token for canceling the call.</param>
      /// <returns>The response received from the server.</returns>
      [global::System.CodeDom.Compiler.GeneratedCode("grpc_csharp_plugin", "")]
      public virtual global::Google.Protobuf.WellKnownTypes.Empty IncrementPresetTemperature(global::be.cyladex.g3.proto.endpoints.IncrementPresetTemperatureRequest request, grpc::Metadata headers = null, global::System.DateTime? deadline = null, global::System.Threading.CancellationToken cancellationToken = default(global::System.Threading.CancellationToken))
      {
        return IncrementPresetTemperature(request, new grpc::CallOptions(headers, deadline, cancellationToken));
      }
      /// <summary>
      /// PresetSpecific settings
      /// </summary>
      /// <param name="request">The request to send to the server.</param>
      /// <param name="options">The options for the call.</param>
      /// <returns>The response received from the server.</returns>
      [global::System.CodeDom.Compiler.GeneratedCode("grpc_csharp_plugin", "")]
      public virtual global::Google.Protobuf.WellKnownTypes.Empty IncrementPresetTemperature(global::be.cyladex.g3.proto.endpoints.IncrementPresetTemperatureRequest request, grpc::CallOptions options)
      {
        return CallInvoker.BlockingUnaryCall(__Method_IncrementPresetTemperature, null, options, request);
      }
      /// <summary>
      /// PresetSpecific settings
      /// </summary>
      /// <param name="request">The request to send to the server.</param>
      /// <param name="headers">The initial metadata to send with the call. This parameter is optional.</param>
      /// <param name="deadline">An optional deadline for the call. The call will be cancelled if deadline is hit.</param>
      /// <param name="cancellationToken">An optional token for canceling the call.</param>
      /// <returns>The call object.</returns>
      [global::System.CodeDom.Compiler.GeneratedCode("grpc_csharp_plugin", "")]
      public virtual grpc::AsyncUnaryCall<global::Google.Protobuf.WellKnownTypes.Empty> IncrementPresetTemperatureAsync(global::be.cyladex.g3.proto.endpoints.IncrementPresetTemperatureRequest request, grpc::Metadata headers = null, global::System.DateTime? deadline = null, global::System.Threading.CancellationToken cancellationToken = default(global::System.Threading.CancellationToken))
      {
        return IncrementPresetTemperatureAsync(request, new grpc::CallOptions(headers, deadline, cancellationToken));
      }
      /// <summary>
      /// PresetSpecific settings
      /// </summary>
      /// <param name="request">The request to send to the server.</param>
      /// <param name="options">The options for the call.</param>
      /// <returns>The call object.</returns>
      [global::System.CodeDom.Compiler.GeneratedCode("grpc_csharp_plugin", "")]
      public virtual grpc::AsyncUnaryCall<global::Google.Protobuf.WellKnownTypes.Empty> IncrementPresetTemperatureAsync(global::be.cyladex.g3.proto.endpoints.IncrementPresetTemperatureRequest request, grpc::CallOptions options)
      {
        return CallInvoker.AsyncUnaryCall(__Method_IncrementPresetTemperature, null, options, request);
      }
      /// <param name="request">The request to send to the server.</param>
      /// <param name="headers">The initial metadata to send with the call. This parameter is optional.</param>
      /// <param name="deadline">An optional deadline for the call. The call will be cancelled if deadline is hit.</param>
      /// <param name="cancellationToken">An optional token for canceling the call.</param>
      /// <returns>The response received from the server.</returns>
      [global::System.CodeDom.Compiler.GeneratedCode("grpc_csharp_plugin", "")]
      public virtual global::Google.Protobuf.WellKnownTypes.Empty DecrementPresetTemperature(global::be.cyladex.g3.proto.endpoints.DecrementPresetTemperatureRequest request, grpc::Metadata headers = null, global::System.DateTime? deadline = null, global::System.Threading.CancellationToken cancellationToken = default(global::System.Threading.CancellationToken))
      {
        return DecrementPresetTemperature(request, new grpc::CallOptions(headers, deadline, cancellationToken));
      }
      /// <param name="request">The request to send to the server.</param>
      /// <param name="options">The options for the call.</param>
      /// <returns>The response received from the server.</returns>
      [global::System.CodeDom.Compiler.GeneratedCode("grpc_csharp_plugin", "")]
      public virtual global::Google.Protobuf.WellKnownTypes.Empty DecrementPresetTemperature(global::be.cyladex.g3.proto.endpoints.DecrementPresetTemperatureRequest request, grpc::CallOptions options)
      {
        return CallInvoker.BlockingUnaryCall(__Method_DecrementPresetTemperature, null, options, request);
      }
      /// <param name="request">The request to send to the server.</param>
      /// <param name="headers">The initial metadata to send with the call. This parameter is optional.</param>
      /// <param name="deadline">An optional deadline for the call. The call will be cancelled if deadline is hit.</param>
      /// <param name="cancellationToken">An optional token for canceling the call.</param>
      /// <returns>The call object.</returns>
      [global::System.CodeDom.Compiler.GeneratedCode("grpc_csharp_plugin", "")]
      public virtual grpc::AsyncUnaryCall<global::Google.Protobuf.WellKnownTypes.Empty> DecrementPresetTemperatureAsync(global::be.cyladex.g3.proto.endpoints.DecrementPresetTemperatureRequest request, grpc::Metadata headers = null, global::System.DateTime? deadline = null, global::System.Threading.CancellationToken cancellationToken = default(global::System.Threading.CancellationToken))
      {
        return DecrementPresetTemperatureAsync(request, new grpc::CallOptions(headers, deadline, cancellationToken));
      }
      /// <param name="request">The request to send to the server.</param>
      /// <param name="options">The options for the call.</param>
      /// <returns>The call object.</returns>
      [global::System.CodeDom.Compiler.GeneratedCode("grpc_csharp_plugin", "")]
      public virtual grpc::AsyncUnaryCall<global::Google.Protobuf.WellKnownTypes.Empty> DecrementPresetTemperatureAsync(global::be.cyladex.g3.proto.endpoints.DecrementPresetTemperatureRequest request, grpc::CallOptions options)
      {
        return CallInvoker.AsyncUnaryCall(__Method_DecrementPresetTemperature, null, options, request);
      }
      /// <param name="request">The request to send to the server.</param>
      /// <param name="headers">The initial metadata to send with the call. This parameter is optional.</param>
      /// <param name="deadline">An optional deadline for the call. The call will be cancelled if deadline is hit.</param>
      /// <param name="cancellationToken">An optional token for canceling the call.</param>
      /// <returns>The response received from the server.</returns>
      [global::System.CodeDom.Compiler.GeneratedCode("grpc_csharp_plugin", "")]
      public virtual global::Google.Protobuf.WellKnownTypes.Empty SetPresetValue(global::be.cyladex.g3.proto.endpoints.SetPresetTemperatureRequest request, grpc::Metadata headers = null, global::System.DateTime? deadline = null, global::System.Threading.CancellationToken cancellationToken = default(global::System.Threading.CancellationToken))
      {
        return SetPresetValue(request, new grpc::CallOptions(headers, deadline, cancellationToken));
      }
      /// <param name="request">The request to send to the server.</param>
      /// <param name="options">The options for the call.</param>
      /// <returns>The response received from the server.</returns>
      [global::System.CodeDom.Compiler.GeneratedCode("grpc_csharp_plugin", "")]
      public virtual global::Google.Protobuf.WellKnownTypes.Empty SetPresetValue(global::be.cyladex.g3.proto.endpoints.SetPresetTemperatureRequest request, grpc::CallOptions options)
      {
        return CallInvoker.BlockingUnaryCall(__Method_SetPresetValue, null, options, request);
      }
      /// <param name="request">The request to send to the server.</param>
      /// <param name="headers">The initial metadata to send with the call. This parameter is optional.</param>
      /// <param name="deadline">An optional deadline for the call. The call will be cancelled if deadline is hit.</param>
      /// <param name="cancellationToken">An optional token for canceling the call.</param>
      /// <returns>The call object.</returns>
      [global::System.CodeDom.Compiler.GeneratedCode("grpc_csharp_plugin", "")]
      public virtual grpc::AsyncUnaryCall<global::Google.Protobuf.WellKnownTypes.Empty> SetPresetValueAsync(global::be.cyladex.g3.proto.endpoints.SetPresetTemperatureRequest request, grpc::Metadata headers = null, global::System.DateTime? deadline = null, global::System.Threading.CancellationToken cancellationToken = default(global::System.Threading.CancellationToken))
      {
        return SetPresetValueAsync(request, new grpc::CallOptions(headers, deadline, cancellationToken));
      }
      /// <param name="request">The request to send to the server.</param>
      /// <param name="options">The options for the call.</param>
      /// <returns>The call object.</returns>
      [global::System.CodeDom.Compiler.GeneratedCode("grpc_csharp_plugin", "")]
      public virtual grpc::AsyncUnaryCall<global::Google.Protobuf.WellKnownTypes.Empty> SetPresetValueAsync(global::be.cyladex.g3.proto.endpoints.SetPresetTemperatureRequest request, grpc::CallOptions options)
      {
        return CallInvoker.AsyncUnaryCall(__Method_SetPresetValue, null, options, request);
      }
      /// <summary>Creates a new instance of client from given <c>ClientBaseConfiguration</c>.</summary>
      [global::System.CodeDom.Compiler.GeneratedCode("grpc_csharp_plugin", "")]
      protected override ClimateControlServiceClient NewInstance(ClientBaseConfiguration configuration)
      {
        // ClientBase uses this factory to build copies with a new configuration, such as a client
        // with an added interceptor. Without it those copies could not keep this client type.
        return new ClimateControlServiceClient(configuration);
      }
    }

    /// <summary>Creates service definition that can be registered with a server</summary>
    /// <param name="serviceImpl">An object implementing the server-side handling logic.</param>
    [global::System.CodeDom.Compiler.GeneratedCode("grpc_csharp_plugin", "")]
    public static grpc::ServerServiceDefinition BindService(ClimateControlServiceBase serviceImpl)
    {
      // Each method is registered against the implementation's override. Methods the
      // implementation does not override still bind, and they answer Unimplemented at call time.
      // All twenty must be added, because a method missing here is unknown to the server and fails
      // with Unimplemented before any handler runs.
      return grpc::ServerServiceDefinition.CreateBuilder()
          .AddMethod(__Method_SetPowerOn, serviceImpl.SetPowerOn)
          .AddMethod(__Method_SetPowerOff, serviceImpl.SetPowerOff)
          .AddMethod(__Method_TogglePower, serviceImpl.TogglePower)
          .AddMethod(__Method_SetClimateMode, serviceImpl.SetClimateMode)
          .AddMethod(__Method_NextClimateMode, serviceImpl.NextClimateMode)
          .AddMethod(__Method_PreviousClimateMode, serviceImpl.PreviousClimateMode)
          .AddMethod(__Method_CycleClimateMode, serviceImpl.CycleClimateMode)
          .AddMethod(__Method_SetFanSpeed, serviceImpl.SetFanSpeed)
          .AddMethod(__Method_NextFanSpeed, serviceImpl.NextFanSpeed)
          .AddMethod(__Method_PreviousFanSpeed, serviceImpl.PreviousFanSpeed)
          .AddMethod(__Method_CycleFanSpeed, serviceImpl.CycleFanSpeed)
          .AddMethod(__Method_SetPresetMode, serviceImpl.SetPresetMode)
          .AddMethod(__Method_NextPresetMode, serviceImpl.NextPresetMode)
          .AddMethod(__Method_PreviousPresetMode, serviceImpl.PreviousPresetMode)
          .AddMethod(__Method_CyclePresetMode, serviceImpl.CyclePresetMode)
          .AddMethod(__Method_SetTargetTemperature, serviceImpl.SetTargetTemperature)
          .AddMethod(__Method_StepTargetTemperature, serviceImpl.StepTargetTemperature)
          .AddMethod(__Method_IncrementPresetTemperature, serviceImpl.IncrementPresetTemperature)
          .AddMethod(__Method_DecrementPresetTemperature, serviceImpl.DecrementPresetTemperature)
          .AddMethod(__Method_SetPresetValue, serviceImpl.SetPresetValue).Build();
    }

    /// <summary>Register service method with a service binder with or without implementation. Useful when customizing the service binding logic.
    /// Note: this method is part of an experimental API that can change or be removed without any prior notice.</summary>
    /// <param name="serviceBinder">Service methods will be bound by calling <c>AddMethod</c> on this object.</param>
    /// <param name="serviceImpl">An object implementing the server-side handling logic.</param>
    [global::System.CodeDom.Compiler.GeneratedCode("grpc_csharp_plugin", "")]
    public static void BindService(grpc::ServiceBinderBase serviceBinder, ClimateControlServiceBase serviceImpl)
    {
      // A null implementation registers the method with no handler. Binders use this form to
      // enumerate the service's methods, for example for reflection or code-first hosting, without
      // an instance.
      serviceBinder.AddMethod(__Method_SetPowerOn, serviceImpl == null ? null : new grpc::UnaryServerMethod<global::be.cyladex.g3.proto.endpoints.DeviceAddress, global::Google.Protobuf.WellKnownTypes.Empty>(serviceImpl.SetPowerOn));
      serviceBinder.AddMethod(__Method_SetPowerOff, serviceImpl == null ? null : new grpc::UnaryServerMethod<global::be.cyladex.g3.proto.endpoints.DeviceAddress, global::Google.Protobuf.WellKnownTypes.Empty>(serviceImpl.SetPowerOff));
      serviceBinder.AddMethod(__Method_TogglePower, serviceImpl == null ? null : new grpc::UnaryServerMethod<global::be.cyladex.g3.proto.endpoints.DeviceAddress, global::Google.Protobuf.WellKnownTypes.Empty>(serviceImpl.TogglePower));
      serviceBinder.AddMethod(__Method_SetClimateMode, serviceImpl == null ? null : new grpc::UnaryServerMethod<global::be.cyladex.g3.proto.endpoints.SetClimateModeRequest, global::Google.Protobuf.WellKnownTypes.Empty>(serviceImpl.SetClimateMode));
      serviceBinder.AddMethod(__Method_NextClimateMode, serviceImpl == null ? null : new grpc::UnaryServerMethod<global::be.cyladex.g3.proto.endpoints.DeviceAddress, global::Google.Protobuf.WellKnownTypes.Empty>(serviceImpl.NextClimateMode));
      serviceBinder.AddMethod(__Method_PreviousClimateMode, serviceImpl == null ? null : new grpc::UnaryServerMethod<global::be.cyladex.g3.proto.endpoints.DeviceAddress, global::Google.Protobuf.WellKnownTypes.Empty>(serviceImpl.PreviousClimateMode));
      serviceBinder.AddMethod(__Method_CycleClimateMode, serviceImpl == null ? null : new grpc::UnaryServerMethod<global::be.cyladex.g3.proto.endpoints.CycleClimateModeRequest, global::Google.Protobuf.WellKnownTypes.Empty>(serviceImpl.CycleClimateMode));
      serviceBinder.AddMethod(__Method_SetFanSpeed, serviceImpl == null ? null : new grpc::UnaryServerMethod<global::be.cyladex.g3.proto.endpoints.SetSpeedModeRequest, global::Google.Protobuf.WellKnownTypes.Empty>(serviceImpl.SetFanSpeed));
      serviceBinder.AddMethod(__Method_NextFanSpeed, serviceImpl == null ? null : new grpc::UnaryServerMethod<global::be.cyladex.g3.proto.endpoints.DeviceAddress, global::Google.Protobuf.WellKnownTypes.Empty>(serviceImpl.NextFanSpeed));
      serviceBinder.AddMethod(__Method_PreviousFanSpeed, serviceImpl == null ? null : new grpc::UnaryServerMethod<global::be.cyladex.g3.proto.endpoints.DeviceAddress, global::Google.Protobuf.WellKnownTypes.Empty>(serviceImpl.PreviousFanSpeed));
      serviceBinder.AddMethod(__Method_CycleFanSpeed, serviceImpl == null ? null : new grpc::UnaryServerMethod<global::be.cyladex.g3.proto.endpoints.CycleFanSpeedRequest, global::Google.Protobuf.WellKnownTypes.Empty>(serviceImpl.CycleFanSpeed));
      serviceBinder.AddMethod(__Method_SetPresetMode, serviceImpl == null ? null : new grpc::UnaryServerMethod<global::be.cyladex.g3.proto.endpoints.SetPresetModeRequest, global::Google.Protobuf.WellKnownTypes.Empty>(serviceImpl.SetPresetMode));
      serviceBinder.AddMethod(__Method_NextPresetMode, serviceImpl == null ? null : new grpc::UnaryServerMethod<global::be.cyladex.g3.proto.endpoints.DeviceAddress, global::Google.Protobuf.WellKnownTypes.Empty>(serviceImpl.NextPresetMode));
      serviceBinder.AddMethod(__Method_PreviousPresetMode, serviceImpl == null ? null : new grpc::UnaryServerMethod<global::be.cyladex.g3.proto.endpoints.DeviceAddress, global::Google.Protobuf.WellKnownTypes.Empty>(serviceImpl.PreviousPresetMode));
      serviceBinder.AddMethod(__Method_CyclePresetMode, serviceImpl == null ? null : new grpc::UnaryServerMethod<global::be.cyladex.g3.proto.endpoints.CyclePresetRequest, global::Google.Protobuf.WellKnownTypes.Empty>(serviceImpl.CyclePresetMode));
      serviceBinder.AddMethod(__Method_SetTargetTemperature, serviceImpl == null ? null : new grpc::UnaryServerMethod<global::be.cyladex.g3.proto.endpoints.SetTargetTemperatureRequest, global::Google.Protobuf.WellKnownTypes.Empty>(serviceImpl.SetTargetTemperature));
      serviceBinder.AddMethod(__Method_StepTargetTemperature, serviceImpl == null ? null : new grpc::UnaryServerMethod<global::be.cyladex.g3.proto.endpoints.StepTargetTemperatureRequest, global::Google.Protobuf.WellKnownTypes.Empty>(serviceImpl.StepTargetTemperature));
      serviceBinder.AddMethod(__Method_IncrementPresetTemperature, serviceImpl == null ? null : new grpc::UnaryServerMethod<global::be.cyladex.g3.proto.endpoints.IncrementPresetTemperatureRequest, global::Google.Protobuf.WellKnownTypes.Empty>(serviceImpl.IncrementPresetTemperature));
      serviceBinder.AddMethod(__Method_DecrementPresetTemperature, serviceImpl == null ? null : new grpc::UnaryServerMethod<global::be.cyladex.g3.proto.endpoints.DecrementPresetTemperatureRequest, global::Google.Protobuf.WellKnownTypes.Empty>(serviceImpl.DecrementPresetTemperature));
      serviceBinder.AddMethod(__Method_SetPresetValue, serviceImpl == null ? null : new grpc::UnaryServerMethod<global::be.cyladex.g3.proto.endpoints.SetPresetTemperatureRequest, global::Google.Protobuf.WellKnownTypes.Empty>(serviceImpl.SetPresetValue));
    }

  }
}
#endregion
