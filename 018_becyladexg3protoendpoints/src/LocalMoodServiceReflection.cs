/*
 * Builds the reflection descriptor for the local mood service, defines the StepRequest message,
 * and wires four unary gRPC calls: SetOn, SetOff and Toggle take a DeviceAddress, StepLevel takes
 * a StepRequest, and all four return Empty. StepRequest.Descriptor and LocalMoodService.Descriptor
 * both index into the FileDescriptor that LocalMoodServiceReflection's static constructor builds.
 * That constructor in turn reads the descriptors of the well-known Empty type, the shared messages
 * and the state update service. StepRequest follows proto3 rules: a field equal to its default is
 * left off the wire, and serialization, size calculation, hashing and merging all test those same
 * defaults. Requests and responses pass through marshallers built on one serialize helper and one
 * parse helper. The client turns each call into a blocking or async unary invocation, while
 * BindService links the same method objects to a server implementation derived from
 * LocalMoodServiceBase.
 */
#pragma warning disable 1591, 0612, 3021, 8981
#region Designer generated code

using grpc = global::Grpc.Core;
using pb = global::Google.Protobuf;
using pbc = global::Google.Protobuf.Collections;
using pbr = global::Google.Protobuf.Reflection;
namespace be.cyladex.g3.proto.endpoints {

  /// <summary>Holder for reflection information generated from local_mood_service.proto</summary>
  public static partial class LocalMoodServiceReflection {
    /// <summary>
    /// Assigned only by the static constructor below, so any read of Descriptor first runs that
    /// constructor to completion.
    /// </summary>
    private static pbr::FileDescriptor descriptor;
    public static pbr::FileDescriptor Descriptor {
      get { return descriptor; }
    }
    /// <summary>
    /// Runs once, before the first access to any static member of this class. Reading
    /// StateUpdateServiceReflection.Descriptor and SharedMessagesReflection.Descriptor here also
    /// forces their static constructors to run first.
    /// </summary>
    static LocalMoodServiceReflection() {
      // The embedded bytes are a serialized FileDescriptorProto. They are parsed into a mutable
      // proto so the package can be replaced before the final descriptor is built.
      byte[] descriptorData = global::System.Convert.FromBase64String(
          string.Concat(
            "Chhsb2NhbF9tb29kX3NlcnZpY2UucHJvdG8SIGJlLmN5bGFkZXguZzMuZW5k",
            "cG9pbnRzLnNlcnZpY2VzGhtnb29nbGUvcHJvdG9idWYvZW1wdHkucHJvdG8a",
            "FXNoYXJlZF9tZXNzYWdlcy5wcm90byLsAQoLU3RlcFJlcXVlc3QSJwoHYWRk",
            "cmVzcxgBIAEoCzINRGV2aWNlQWRkcmVzc1IHYWRkcmVzcxIrCglkaXJlY3Rp",
            "b24YAiABKA4yDVN0ZXBEaXJlY3Rpb25SCWRpcmVjdGlvbhInCg9pbmNyZW1l",
            "bnRfdmFsdWUYAyABKAVSDmluY3JlbWVudFZhbHVlEi0KDWZhZGVfaW5fc3Bl",
            "ZWQYBCABKA4yCUZhZGVTcGVlZFILZmFkZUluU3BlZWQSLwoOZmFkZV9vdXRf",
            "c3BlZWQYBSABKA4yCUZhZGVTcGVlZFIMZmFkZU91dFNwZWVkMtYBChBMb2Nh",
            "bE1vb2RTZXJ2aWNlEi4KBVNldE9uEg1EZXZpY2VBZGRyZXNzGhYuZ29vZ2xl",
            "LnByb3RvYnVmLkVtcHR5Ei8KBlNldE9mZhINRGV2aWNlQWRkcmVzcxoWLmdv",
            "b2dsZS5wcm90b2J1Zi5FbXB0eRIvCgZUb2dnbGUSDURldmljZUFkZHJlc3Ma",
            "Fi5nb29nbGUucHJvdG9idWYuRW1wdHkSMAoJU3RlcExldmVsEgtTdGVwUmVx",
            "dWVzdBoWLmdvb2dsZS5wcm90b2J1Zi5FbXB0eWIGcHJvdG8z"));
      // Type names in the data are relative, so they resolve only under the package of the other
      // service files; the package is therefore taken from their descriptor.
      pbr::FileDescriptorProto proto = pbr::FileDescriptorProto.Parser.ParseFrom(descriptorData);
      proto.Package = global::be.cyladex.g3.proto.endpoints.StateUpdateServiceReflection.Descriptor.Package;
      // The edited proto is re-serialized because FromGeneratedCode takes raw bytes. The
      // dependency array must match the imports declared in the data. The property names listed
      // for StepRequest are matched to its fields in field-number order, and reflection-based
      // access such as JSON formatting reaches the properties through them.
      descriptor = pbr::FileDescriptor.FromGeneratedCode(pb::MessageExtensions.ToByteArray(proto),
          new pbr::FileDescriptor[] { global::Google.Protobuf.WellKnownTypes.EmptyReflection.Descriptor, global::be.cyladex.g3.proto.endpoints.SharedMessagesReflection.Descriptor, },
          new pbr::GeneratedClrTypeInfo(null, null, new pbr::GeneratedClrTypeInfo[] {
            new pbr::GeneratedClrTypeInfo(typeof(global::be.cyladex.g3.proto.endpoints.StepRequest), global::be.cyladex.g3.proto.endpoints.StepRequest.Parser, new[]{ "Address", "Direction", "IncrementValue", "FadeInSpeed", "FadeOutSpeed" }, null, null, null, null)
          }));
    }
  }

  public sealed partial class StepRequest : pb::IMessage<StepRequest>, pb::IBufferMessage {
    /// <summary>
    /// The factory supplies an empty instance that the parser then fills through MergeFrom, so
    /// parsing never touches a shared instance.
    /// </summary>
    private static readonly pb::MessageParser<StepRequest> _parser = new pb::MessageParser<StepRequest>(() => new StepRequest());
    /// <summary>
    /// Stays null until a tag with no matching case is read. It then holds those fields so they are
    /// written back unchanged on serialization.
    /// </summary>
    private pb::UnknownFieldSet _unknownFields;
    public static pb::MessageParser<StepRequest> Parser { get { return _parser; } }
    public static pbr::MessageDescriptor Descriptor {
      // Index 0 ties this class to the first message type declared in the descriptor data. Adding
      // a message ahead of it would point this at the wrong descriptor.
      get { return global::be.cyladex.g3.proto.endpoints.LocalMoodServiceReflection.Descriptor.MessageTypes[0]; }
    }
    pbr::MessageDescriptor pb::IMessage.Descriptor { get { return Descriptor; } }
    public StepRequest() { }
    /// <summary>
    /// Address is deep-copied through its own Clone, and the enum and int fields are value copies.
    /// A clone can therefore be changed without affecting the source, and a null Address stays
    /// null.
    /// </summary>
    public StepRequest(StepRequest other) : this() {
      address_ = other.address_ != null ? other.address_.Clone() : null;
      direction_ = other.direction_;
      incrementValue_ = other.incrementValue_;
      fadeInSpeed_ = other.fadeInSpeed_;
      fadeOutSpeed_ = other.fadeOutSpeed_;
      _unknownFields = pb::UnknownFieldSet.Clone(other._unknownFields);
    }
    public StepRequest Clone() { return new StepRequest(this); }
    public const int AddressFieldNumber = 1;
    /// <summary>
    /// Null means the field is absent, which is how presence is tracked for this message-typed
    /// field. It is the only field whose presence can be told apart from its default value.
    /// </summary>
    private global::be.cyladex.g3.proto.endpoints.DeviceAddress address_;
    public global::be.cyladex.g3.proto.endpoints.DeviceAddress Address {
      get { return address_; }
      set { address_ = value; }
    }
    public const int DirectionFieldNumber = 2;
    /// <summary>
    /// Up is both what a new instance holds and the value serialization skips. Explicitly setting
    /// Up therefore cannot be distinguished on the wire from never setting Direction.
    /// </summary>
    private global::be.cyladex.g3.proto.endpoints.StepDirection direction_ = global::be.cyladex.g3.proto.endpoints.StepDirection.Up;
    public global::be.cyladex.g3.proto.endpoints.StepDirection Direction {
      get { return direction_; }
      set { direction_ = value; }
    }
    public const int IncrementValueFieldNumber = 3;
    /// <summary>
    /// Encoded as a varint. Small positive values are cheap, but any negative value takes ten
    /// bytes. For example, 5 costs 1 tag byte plus 1 value byte, while -1 costs 1 plus 10.
    /// </summary>
    private int incrementValue_;
    public int IncrementValue {
      get { return incrementValue_; }
      set { incrementValue_ = value; }
    }
    public const int FadeInSpeedFieldNumber = 4;
    /// <summary>
    /// Fade1 is the default for both fade speeds, so neither is written while it holds Fade1.
    /// </summary>
    private global::be.cyladex.g3.proto.endpoints.FadeSpeed fadeInSpeed_ = global::be.cyladex.g3.proto.endpoints.FadeSpeed.Fade1;
    public global::be.cyladex.g3.proto.endpoints.FadeSpeed FadeInSpeed {
      get { return fadeInSpeed_; }
      set { fadeInSpeed_ = value; }
    }
    public const int FadeOutSpeedFieldNumber = 5;
    private global::be.cyladex.g3.proto.endpoints.FadeSpeed fadeOutSpeed_ = global::be.cyladex.g3.proto.endpoints.FadeSpeed.Fade1;
    public global::be.cyladex.g3.proto.endpoints.FadeSpeed FadeOutSpeed {
      get { return fadeOutSpeed_; }
      set { fadeOutSpeed_ = value; }
    }
    /// <summary>
    /// A non-StepRequest argument becomes null through the as cast and so compares unequal.
    /// </summary>
    public override bool Equals(object other) { return Equals(other as StepRequest); }
    public bool Equals(StepRequest other) {
      if (ReferenceEquals(other, null)) return false;
      if (ReferenceEquals(other, this)) return true;
      // object.Equals returns true when both addresses are null and otherwise defers to
      // DeviceAddress's own value comparison.
      if (!object.Equals(Address, other.Address)) return false;
      if (Direction != other.Direction) return false;
      if (IncrementValue != other.IncrementValue) return false;
      if (FadeInSpeed != other.FadeInSpeed) return false;
      if (FadeOutSpeed != other.FadeOutSpeed) return false;
      // Unknown fields take part in equality, so two messages with identical known fields can
      // still differ if one carried unrecognized data.
      return Equals(_unknownFields, other._unknownFields);
    }
    /// <summary>
    /// Only non-default fields are XORed into a seed of 1. A message with every field at its
    /// default and no unknown fields hashes to 1, which keeps the hash consistent with Equals for
    /// default values.
    /// </summary>
    public override int GetHashCode() {
      int hash = 1;
      if (address_ != null) hash ^= Address.GetHashCode();
      if (Direction != global::be.cyladex.g3.proto.endpoints.StepDirection.Up) hash ^= Direction.GetHashCode();
      if (IncrementValue != 0) hash ^= IncrementValue.GetHashCode();
      if (FadeInSpeed != global::be.cyladex.g3.proto.endpoints.FadeSpeed.Fade1) hash ^= FadeInSpeed.GetHashCode();
      if (FadeOutSpeed != global::be.cyladex.g3.proto.endpoints.FadeSpeed.Fade1) hash ^= FadeOutSpeed.GetHashCode();
      if (_unknownFields != null) hash ^= _unknownFields.GetHashCode();
      return hash;
    }
    public override string ToString() { return pb::JsonFormatter.ToDiagnosticString(this); }
    /// <summary>
    /// WriteRawMessage calls back into InternalWriteTo below, so both write paths share one
    /// encoding.
    /// </summary>
    public void WriteTo(pb::CodedOutputStream output) { output.WriteRawMessage(this); }
    /// <summary>
    /// Each tag is the field number shifted left by 3, combined with the wire type. Tag 10 is field
    /// 1 length-delimited (1&lt;&lt;3|2), and 16, 24, 32 and 40 are fields 2 to 5 as varints.
    /// Fields go out in number order and defaults are skipped, so an all-default message with no
    /// unknown fields writes zero bytes.
    /// </summary>
    void pb::IBufferMessage.InternalWriteTo(ref pb::WriteContext output) {
      if (address_ != null) {
        output.WriteRawTag(10);
        output.WriteMessage(Address);
      }
      if (Direction != global::be.cyladex.g3.proto.endpoints.StepDirection.Up) {
        output.WriteRawTag(16);
        output.WriteEnum((int) Direction);
      }
      if (IncrementValue != 0) {
        output.WriteRawTag(24);
        output.WriteInt32(IncrementValue);
      }
      if (FadeInSpeed != global::be.cyladex.g3.proto.endpoints.FadeSpeed.Fade1) {
        output.WriteRawTag(32);
        output.WriteEnum((int) FadeInSpeed);
      }
      if (FadeOutSpeed != global::be.cyladex.g3.proto.endpoints.FadeSpeed.Fade1) {
        output.WriteRawTag(40);
        output.WriteEnum((int) FadeOutSpeed);
      }
      if (_unknownFields != null) _unknownFields.WriteTo(ref output);
    }
    /// <summary>
    /// Must skip exactly the fields that InternalWriteTo skips, because the gRPC serializer
    /// announces this size before writing. Each 1 + is the single tag byte that field numbers up to
    /// 15 need. For example, IncrementValue = 300 gives 1 + 2 = 3 bytes.
    /// </summary>
    public int CalculateSize() {
      int size = 0;
      if (address_ != null) size += 1 + pb::CodedOutputStream.ComputeMessageSize(Address);
      if (Direction != global::be.cyladex.g3.proto.endpoints.StepDirection.Up) size += 1 + pb::CodedOutputStream.ComputeEnumSize((int) Direction);
      if (IncrementValue != 0) size += 1 + pb::CodedOutputStream.ComputeInt32Size(IncrementValue);
      if (FadeInSpeed != global::be.cyladex.g3.proto.endpoints.FadeSpeed.Fade1) size += 1 + pb::CodedOutputStream.ComputeEnumSize((int) FadeInSpeed);
      if (FadeOutSpeed != global::be.cyladex.g3.proto.endpoints.FadeSpeed.Fade1) size += 1 + pb::CodedOutputStream.ComputeEnumSize((int) FadeOutSpeed);
      if (_unknownFields != null) size += _unknownFields.CalculateSize();
      return size;
    }
    /// <summary>
    /// Address is merged field by field, and an empty DeviceAddress is created first if this one
    /// has none. Scalars are copied only when the other side's value is non-default, so a merge
    /// never resets a field. For example, IncrementValue 7 merged with 0 stays 7.
    /// </summary>
    public void MergeFrom(StepRequest other) {
      if (other == null) return;
      if (other.address_ != null) {
        if (address_ == null) Address = new global::be.cyladex.g3.proto.endpoints.DeviceAddress();
        Address.MergeFrom(other.Address);
      }
      if (other.Direction != global::be.cyladex.g3.proto.endpoints.StepDirection.Up) Direction = other.Direction;
      if (other.IncrementValue != 0) IncrementValue = other.IncrementValue;
      if (other.FadeInSpeed != global::be.cyladex.g3.proto.endpoints.FadeSpeed.Fade1) FadeInSpeed = other.FadeInSpeed;
      if (other.FadeOutSpeed != global::be.cyladex.g3.proto.endpoints.FadeSpeed.Fade1) FadeOutSpeed = other.FadeOutSpeed;
      _unknownFields = pb::UnknownFieldSet.MergeFrom(_unknownFields, other._unknownFields);
    }
    /// <summary>
    /// Delegates to InternalMergeFrom through the parse-context machinery. Fields already set on
    /// this instance are kept unless the input overrides them.
    /// </summary>
    public void MergeFrom(pb::CodedInputStream input) { input.ReadRawMessage(this); }
    /// <summary>
    /// Reads tags until ReadTag returns 0 at the end of the input. A scalar seen twice keeps its
    /// last value, while a repeated Address occurrence merges into the existing instance.
    /// </summary>
    void pb::IBufferMessage.InternalMergeFrom(ref pb::ParseContext input) {
      uint tag;
      while ((tag = input.ReadTag()) != 0) {
        switch(tag) {
          default:
            // Unrecognized tags, including known field numbers with an unexpected wire type, are
            // stored instead of dropped so the message round-trips intact.
            _unknownFields = pb::UnknownFieldSet.MergeFieldFrom(_unknownFields, ref input);
            break;
          case 10: {
            // Reusing an existing Address makes a second occurrence of field 1 merge rather than
            // replace, matching protobuf merge rules.
            if (address_ == null) Address = new global::be.cyladex.g3.proto.endpoints.DeviceAddress();
            input.ReadMessage(Address);
            break;
          }
          case 16: {
            // The integer is cast without a range check, so a number with no named StepDirection
            // member is kept as a raw enum value.
            Direction = (global::be.cyladex.g3.proto.endpoints.StepDirection) input.ReadEnum();
            break;
          }
          case 24: {
            IncrementValue = input.ReadInt32();
            break;
          }
          case 32: {
            FadeInSpeed = (global::be.cyladex.g3.proto.endpoints.FadeSpeed) input.ReadEnum();
            break;
          }
          case 40: {
            FadeOutSpeed = (global::be.cyladex.g3.proto.endpoints.FadeSpeed) input.ReadEnum();
            break;
          }
        }
      }
    }
  }

  public static partial class LocalMoodService
  {
    /// <summary>
    /// gRPC combines this name with each method name to form the call path, so client and server
    /// must agree on it exactly.
    /// </summary>
    static readonly string __ServiceName = "be.cyladex.g3.endpoints.services.LocalMoodService";
    /// <summary>
    /// For IBufferMessage types, the payload length is set from CalculateSize and the message is
    /// written straight into the context's buffer writer. Any other message is first serialized to
    /// a byte array and handed over whole.
    /// </summary>
    static void __Helper_SerializeMessage(global::Google.Protobuf.IMessage message, grpc::SerializationContext context)
    {
      if (message is global::Google.Protobuf.IBufferMessage)
      {
        context.SetPayloadLength(message.CalculateSize());
        global::Google.Protobuf.MessageExtensions.WriteTo(message, context.GetBufferWriter());
        context.Complete();
        return;
      }
      context.Complete(global::Google.Protobuf.MessageExtensions.ToByteArray(message));
    }
    /// <summary>
    /// A nested generic static class evaluates IsBufferMessage once per closed message type, so the
    /// reflection check is not repeated for every call.
    /// </summary>
    static class __Helper_MessageCache<T>
    {
      public static readonly bool IsBufferMessage = global::System.Reflection.IntrospectionExtensions.GetTypeInfo(typeof(global::Google.Protobuf.IBufferMessage)).IsAssignableFrom(typeof(T));
    }
    /// <summary>
    /// Buffer-aware messages parse directly from the payload's read-only sequence. Others get the
    /// payload copied into a new array first.
    /// </summary>
    static T __Helper_DeserializeMessage<T>(grpc::DeserializationContext context, global::Google.Protobuf.MessageParser<T> parser) where T : global::Google.Protobuf.IMessage<T>
    {
      if (__Helper_MessageCache<T>.IsBufferMessage)
      {
        return parser.ParseFrom(context.PayloadAsReadOnlySequence());
      }
      return parser.ParseFrom(context.PayloadAsNewBuffer());
    }
    /// <summary>
    /// One marshaller per message type, each pairing the shared serializer with that type's parser.
    /// The method objects below reuse them for requests and responses.
    /// </summary>
    static readonly grpc::Marshaller<global::be.cyladex.g3.proto.endpoints.DeviceAddress> __Marshaller_be_cyladex_g3_endpoints_DeviceAddress = grpc::Marshallers.Create(__Helper_SerializeMessage, context => __Helper_DeserializeMessage(context, global::be.cyladex.g3.proto.endpoints.DeviceAddress.Parser));
    static readonly grpc::Marshaller<global::Google.Protobuf.WellKnownTypes.Empty> __Marshaller_google_protobuf_Empty = grpc::Marshallers.Create(__Helper_SerializeMessage, context => __Helper_DeserializeMessage(context, global::Google.Protobuf.WellKnownTypes.Empty.Parser));
    static readonly grpc::Marshaller<global::be.cyladex.g3.proto.endpoints.StepRequest> __Marshaller_be_cyladex_g3_endpoints_services_StepRequest = grpc::Marshallers.Create(__Helper_SerializeMessage, context => __Helper_DeserializeMessage(context, global::be.cyladex.g3.proto.endpoints.StepRequest.Parser));
    /// <summary>
    /// The three DeviceAddress methods differ only in name. Each is a unary call that carries one
    /// DeviceAddress and returns one Empty.
    /// </summary>
    static readonly grpc::Method<global::be.cyladex.g3.proto.endpoints.DeviceAddress, global::Google.Protobuf.WellKnownTypes.Empty> __Method_SetOn = new grpc::Method<global::be.cyladex.g3.proto.endpoints.DeviceAddress, global::Google.Protobuf.WellKnownTypes.Empty>(
        grpc::MethodType.Unary,
        __ServiceName,
        "SetOn",
        __Marshaller_be_cyladex_g3_endpoints_DeviceAddress,
        __Marshaller_google_protobuf_Empty);
    static readonly grpc::Method<global::be.cyladex.g3.proto.endpoints.DeviceAddress, global::Google.Protobuf.WellKnownTypes.Empty> __Method_SetOff = new grpc::Method<global::be.cyladex.g3.proto.endpoints.DeviceAddress, global::Google.Protobuf.WellKnownTypes.Empty>(
        grpc::MethodType.Unary,
        __ServiceName,
        "SetOff",
        __Marshaller_be_cyladex_g3_endpoints_DeviceAddress,
        __Marshaller_google_protobuf_Empty);
    static readonly grpc::Method<global::be.cyladex.g3.proto.endpoints.DeviceAddress, global::Google.Protobuf.WellKnownTypes.Empty> __Method_Toggle = new grpc::Method<global::be.cyladex.g3.proto.endpoints.DeviceAddress, global::Google.Protobuf.WellKnownTypes.Empty>(
        grpc::MethodType.Unary,
        __ServiceName,
        "Toggle",
        __Marshaller_be_cyladex_g3_endpoints_DeviceAddress,
        __Marshaller_google_protobuf_Empty);
    /// <summary>
    /// StepLevel is the only method that takes a StepRequest, so it needs its own request
    /// marshaller.
    /// </summary>
    static readonly grpc::Method<global::be.cyladex.g3.proto.endpoints.StepRequest, global::Google.Protobuf.WellKnownTypes.Empty> __Method_StepLevel = new grpc::Method<global::be.cyladex.g3.proto.endpoints.StepRequest, global::Google.Protobuf.WellKnownTypes.Empty>(
        grpc::MethodType.Unary,
        __ServiceName,
        "StepLevel",
        __Marshaller_be_cyladex_g3_endpoints_services_StepRequest,
        __Marshaller_google_protobuf_Empty);
    public static global::Google.Protobuf.Reflection.ServiceDescriptor Descriptor
    {
      // Index 0 refers to the single service declared in the descriptor data.
      get { return global::be.cyladex.g3.proto.endpoints.LocalMoodServiceReflection.Descriptor.Services[0]; }
    }
    [grpc::BindServiceMethod(typeof(LocalMoodService), "BindService")]
    public abstract partial class LocalMoodServiceBase
    {
      /// <summary>
      /// Each default throws RpcException with StatusCode.Unimplemented, which reaches the caller
      /// as that status. A server implementation overrides only the methods it supports.
      /// </summary>
      public virtual global::System.Threading.Tasks.Task<global::Google.Protobuf.WellKnownTypes.Empty> SetOn(global::be.cyladex.g3.proto.endpoints.DeviceAddress request, grpc::ServerCallContext context)
      {
        throw new grpc::RpcException(new grpc::Status(grpc::StatusCode.Unimplemented, ""));
      }
      public virtual global::System.Threading.Tasks.Task<global::Google.Protobuf.WellKnownTypes.Empty> SetOff(global::be.cyladex.g3.proto.endpoints.DeviceAddress request, grpc::ServerCallContext context)
      {
        throw new grpc::RpcException(new grpc::Status(grpc::StatusCode.Unimplemented, ""));
      }
      public virtual global::System.Threading.Tasks.Task<global::Google.Protobuf.WellKnownTypes.Empty> Toggle(global::be.cyladex.g3.proto.endpoints.DeviceAddress request, grpc::ServerCallContext context)
      {
        throw new grpc::RpcException(new grpc::Status(grpc::StatusCode.Unimplemented, ""));
      }
      public virtual global::System.Threading.Tasks.Task<global::Google.Protobuf.WellKnownTypes.Empty> StepLevel(global::be.cyladex.g3.proto.endpoints.StepRequest request, grpc::ServerCallContext context)
      {
        throw new grpc::RpcException(new grpc::Status(grpc::StatusCode.Unimplemented, ""));
      }
    }
    public partial class LocalMoodServiceClient : grpc::ClientBase<LocalMoodServiceClient>
    {
      /// <summary>
      /// The channel and call-invoker constructors are the usual ways to build a usable client. The
      /// protected ones serve mocking and ClientBase's own copying.
      /// </summary>
      public LocalMoodServiceClient(grpc::ChannelBase channel) : base(channel)
      {
      }
      public LocalMoodServiceClient(grpc::CallInvoker callInvoker) : base(callInvoker)
      {
      }
      protected LocalMoodServiceClient() : base()
      {
      }
      protected LocalMoodServiceClient(ClientBaseConfiguration configuration) : base(configuration)
      {
      }
      /// <summary>
      /// Packs the optional headers, deadline and cancellation token into CallOptions and forwards
      /// to the overload below. A null deadline leaves the call without one.
      /// </summary>
      public virtual global::Google.Protobuf.WellKnownTypes.Empty SetOn(global::be.cyladex.g3.proto.endpoints.DeviceAddress request, grpc::Metadata headers = null, global::System.DateTime? deadline = null, global::System.Threading.CancellationToken cancellationToken = default(global::System.Threading.CancellationToken))
      {
        return SetOn(request, new grpc::CallOptions(headers, deadline, cancellationToken));
      }
      public virtual global::Google.Protobuf.WellKnownTypes.Empty SetOn(global::be.cyladex.g3.proto.endpoints.DeviceAddress request, grpc::CallOptions options)
      {
        // Blocks the calling thread until the response or an error arrives. A non-OK status
        // surfaces as RpcException. The null host argument leaves host selection to the channel.
        return CallInvoker.BlockingUnaryCall(__Method_SetOn, null, options, request);
      }
      public virtual grpc::AsyncUnaryCall<global::Google.Protobuf.WellKnownTypes.Empty> SetOnAsync(global::be.cyladex.g3.proto.endpoints.DeviceAddress request, grpc::Metadata headers = null, global::System.DateTime? deadline = null, global::System.Threading.CancellationToken cancellationToken = default(global::System.Threading.CancellationToken))
      {
        return SetOnAsync(request, new grpc::CallOptions(headers, deadline, cancellationToken));
      }
      /// <summary>
      /// Returns at once. The response, headers and status are available from the returned
      /// AsyncUnaryCall, and disposing it cancels a call still in flight.
      /// </summary>
      public virtual grpc::AsyncUnaryCall<global::Google.Protobuf.WellKnownTypes.Empty> SetOnAsync(global::be.cyladex.g3.proto.endpoints.DeviceAddress request, grpc::CallOptions options)
      {
        return CallInvoker.AsyncUnaryCall(__Method_SetOn, null, options, request);
      }
      /// <summary>
      /// Same pattern as SetOn, differing only in the method object passed to the invoker.
      /// </summary>
      public virtual global::Google.Protobuf.WellKnownTypes.Empty SetOff(global::be.cyladex.g3.proto.endpoints.DeviceAddress request, grpc::Metadata headers = null, global::System.DateTime? deadline = null, global::System.Threading.CancellationToken cancellationToken = default(global::System.Threading.CancellationToken))
      {
        return SetOff(request, new grpc::CallOptions(headers, deadline, cancellationToken));
      }
      public virtual global::Google.Protobuf.WellKnownTypes.Empty SetOff(global::be.cyladex.g3.proto.endpoints.DeviceAddress request, grpc::CallOptions options)
      {
        return CallInvoker.BlockingUnaryCall(__Method_SetOff, null, options, request);
      }
      public virtual grpc::AsyncUnaryCall<global::Google.Protobuf.WellKnownTypes.Empty> SetOffAsync(global::be.cyladex.g3.proto.endpoints.DeviceAddress request, grpc::Metadata headers = null, global::System.DateTime? deadline = null, global::System.Threading.CancellationToken cancellationToken = default(global::System.Threading.CancellationToken))
      {
        return SetOffAsync(request, new grpc::CallOptions(headers, deadline, cancellationToken));
      }
      public virtual grpc::AsyncUnaryCall<global::Google.Protobuf.WellKnownTypes.Empty> SetOffAsync(global::be.cyladex.g3.proto.endpoints.DeviceAddress request, grpc::CallOptions options)
      {
        return CallInvoker.AsyncUnaryCall(__Method_SetOff, null, options, request);
      }
      /// <summary>
      /// Same pattern as SetOn, routed through the Toggle method object.
      /// </summary>
      public virtual global::Google.Protobuf.WellKnownTypes.Empty Toggle(global::be.cyladex.g3.proto.endpoints.DeviceAddress request, grpc::Metadata headers = null, global::System.DateTime? deadline = null, global::System.Threading.CancellationToken cancellationToken = default(global::System.Threading.CancellationToken))
      {
        return Toggle(request, new grpc::CallOptions(headers, deadline, cancellationToken));
      }
      public virtual global::Google.Protobuf.WellKnownTypes.Empty Toggle(global::be.cyladex.g3.proto.endpoints.DeviceAddress request, grpc::CallOptions options)
      {
        return CallInvoker.BlockingUnaryCall(__Method_Toggle, null, options, request);
      }
      public virtual grpc::AsyncUnaryCall<global::Google.Protobuf.WellKnownTypes.Empty> ToggleAsync(global::be.cyladex.g3.proto.endpoints.DeviceAddress request, grpc::Metadata headers = null, global::System.DateTime? deadline = null, global::System.Threading.CancellationToken cancellationToken = default(global::System.Threading.CancellationToken))
      {
        return ToggleAsync(request, new grpc::CallOptions(headers, deadline, cancellationToken));
      }
      public virtual grpc::AsyncUnaryCall<global::Google.Protobuf.WellKnownTypes.Empty> ToggleAsync(global::be.cyladex.g3.proto.endpoints.DeviceAddress request, grpc::CallOptions options)
      {
        return CallInvoker.AsyncUnaryCall(__Method_Toggle, null, options, request);
      }
      /// <summary>
      /// Same pattern as the other calls, but the request is a StepRequest rather than a
      /// DeviceAddress.
      /// </summary>
      public virtual global::Google.Protobuf.WellKnownTypes.Empty StepLevel(global::be.cyladex.g3.proto.endpoints.StepRequest request, grpc::Metadata headers = null, global::System.DateTime? deadline = null, global::System.Threading.CancellationToken cancellationToken = default(global::System.Threading.CancellationToken))
      {
        return StepLevel(request, new grpc::CallOptions(headers, deadline, cancellationToken));
      }
      public virtual global::Google.Protobuf.WellKnownTypes.Empty StepLevel(global::be.cyladex.g3.proto.endpoints.StepRequest request, grpc::CallOptions options)
      {
        return CallInvoker.BlockingUnaryCall(__Method_StepLevel, null, options, request);
      }
      public virtual grpc::AsyncUnaryCall<global::Google.Protobuf.WellKnownTypes.Empty> StepLevelAsync(global::be.cyladex.g3.proto.endpoints.StepRequest request, grpc::Metadata headers = null, global::System.DateTime? deadline = null, global::System.Threading.CancellationToken cancellationToken = default(global::System.Threading.CancellationToken))
      {
        return StepLevelAsync(request, new grpc::CallOptions(headers, deadline, cancellationToken));
      }
      public virtual grpc::AsyncUnaryCall<global::Google.Protobuf.WellKnownTypes.Empty> StepLevelAsync(global::be.cyladex.g3.proto.endpoints.StepRequest request, grpc::CallOptions options)
      {
        return CallInvoker.AsyncUnaryCall(__Method_StepLevel, null, options, request);
      }
      /// <summary>
      /// ClientBase calls this when it derives a client with a changed configuration, so the
      /// derived instance keeps this concrete type.
      /// </summary>
      protected override LocalMoodServiceClient NewInstance(ClientBaseConfiguration configuration)
      {
        return new LocalMoodServiceClient(configuration);
      }
    }
    /// <summary>
    /// Method-group conversions bind the implementation's overrides, and any method left
    /// un-overridden answers Unimplemented. The returned definition is what a Grpc.Core server
    /// registers.
    /// </summary>
    public static grpc::ServerServiceDefinition BindService(LocalMoodServiceBase serviceImpl)
    {
      return grpc::ServerServiceDefinition.CreateBuilder()
          .AddMethod(__Method_SetOn, serviceImpl.SetOn)
          .AddMethod(__Method_SetOff, serviceImpl.SetOff)
          .AddMethod(__Method_Toggle, serviceImpl.Toggle)
          .AddMethod(__Method_StepLevel, serviceImpl.StepLevel).Build();
    }
    /// <summary>
    /// Unlike the builder overload above, this one accepts a null serviceImpl and passes null
    /// handlers. The binder still receives every method object without needing an implementation.
    /// </summary>
    public static void BindService(grpc::ServiceBinderBase serviceBinder, LocalMoodServiceBase serviceImpl)
    {
      serviceBinder.AddMethod(__Method_SetOn, serviceImpl == null ? null : new grpc::UnaryServerMethod<global::be.cyladex.g3.proto.endpoints.DeviceAddress, global::Google.Protobuf.WellKnownTypes.Empty>(serviceImpl.SetOn));
      serviceBinder.AddMethod(__Method_SetOff, serviceImpl == null ? null : new grpc::UnaryServerMethod<global::be.cyladex.g3.proto.endpoints.DeviceAddress, global::Google.Protobuf.WellKnownTypes.Empty>(serviceImpl.SetOff));
      serviceBinder.AddMethod(__Method_Toggle, serviceImpl == null ? null : new grpc::UnaryServerMethod<global::be.cyladex.g3.proto.endpoints.DeviceAddress, global::Google.Protobuf.WellKnownTypes.Empty>(serviceImpl.Toggle));
      serviceBinder.AddMethod(__Method_StepLevel, serviceImpl == null ? null : new grpc::UnaryServerMethod<global::be.cyladex.g3.proto.endpoints.StepRequest, global::Google.Protobuf.WellKnownTypes.Empty>(serviceImpl.StepLevel));
    }
  }

}

#endregion Designer generated code
