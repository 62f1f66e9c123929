#pragma warning disable 1591, 0612, 3021
#region Designer generated code

using grpc = global::Grpc.Core;
using pb = global::Google.Protobuf;
using pbc = global::Google.Protobuf.Collections;
using pbr = global::Google.Protobuf.Reflection;
using scg = global::System.Collections.Generic;
namespace be.cyladex.g3.proto.endpoints {

  #region Messages
  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  [global::System.Runtime.CompilerServices.CompilerGeneratedAttribute]
  [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
  public sealed class ToDoipCommandRequests : pb::IMessage<ToDoipCommandRequests>
      , pb::IBufferMessage
  {
    private static readonly pb::MessageParser<ToDoipCommandRequests> _parser = new pb::MessageParser<ToDoipCommandRequests>(() => new ToDoipCommandRequests());
    private pb::UnknownFieldSet _unknownFields;

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    [global::System.Runtime.CompilerServices.CompilerGeneratedAttribute]
    [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    public static pb::MessageParser<ToDoipCommandRequests> Parser { get { return _parser; } }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    [global::System.Runtime.CompilerServices.CompilerGeneratedAttribute]
    [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    public static pbr::MessageDescriptor Descriptor {
      get { return global::be.cyladex.g3.proto.endpoints.ConnectionServiceReflection.Descriptor.MessageTypes[20]; }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    [global::System.Runtime.CompilerServices.CompilerGeneratedAttribute]
    [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    pbr::MessageDescriptor pb::IMessage.Descriptor {
      get { return Descriptor; }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    [global::System.Runtime.CompilerServices.CompilerGeneratedAttribute]
    [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    public ToDoipCommandRequests() {
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    [global::System.Runtime.CompilerServices.CompilerGeneratedAttribute]
    [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    public ToDoipCommandRequests(ToDoipCommandRequests other) : this() {
      switch (other.MessageCase) {
        case MessageOneofCase.Log:
          Log = other.Log.Clone();
          break;
        case MessageOneofCase.UpgradeProcess:
          UpgradeProcess = other.UpgradeProcess.Clone();
          break;
        case MessageOneofCase.Ping:
          Ping = other.Ping.Clone();
          break;
        case MessageOneofCase.DisplayStateUpdate:
          DisplayStateUpdate = other.DisplayStateUpdate.Clone();
          break;
      }

      _unknownFields = pb::UnknownFieldSet.Clone(other._unknownFields);
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    [global::System.Runtime.CompilerServices.CompilerGeneratedAttribute]
    [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    public ToDoipCommandRequests Clone() {
      return new ToDoipCommandRequests(this);
    }

    /// <summary>Field number for the "Log" field.</summary>
    public const int LogFieldNumber = 1;
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    [global::System.Runtime.CompilerServices.CompilerGeneratedAttribute]
    [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    public global::be.cyladex.g3.proto.endpoints.LogCommand Log {
      get { return messageCase_ == MessageOneofCase.Log ? (global::be.cyladex.g3.proto.endpoints.LogCommand) message_ : null; }
      set {
        message_ = value;
        messageCase_ = value == null ? MessageOneofCase.None : MessageOneofCase.Log;
      }
    }

    /// <summary>Field number for the "UpgradeProcess" field.</summary>
    public const int UpgradeProcessFieldNumber = 2;
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    [global::System.Runtime.CompilerServices.CompilerGeneratedAttribute]
    [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    public global::be.cyladex.g3.proto.endpoints.UpgradeProgressReport UpgradeProcess {
      get { return messageCase_ == MessageOneofCase.UpgradeProcess ? (global::be.cyladex.g3.proto.endpoints.UpgradeProgressReport) message_ : null; }
      set {
        message_ = value;
        messageCase_ = value == null ? MessageOneofCase.None : MessageOneofCase.UpgradeProcess;
      }
    }

    /// <summary>Field number for the "Ping" field.</summary>
    public const int PingFieldNumber = 3;
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    [global::System.Runtime.CompilerServices.CompilerGeneratedAttribute]
    [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    public global::be.cyladex.g3.proto.endpoints.PingCommand Ping {
      get { return messageCase_ == MessageOneofCase.Ping ? (global::be.cyladex.g3.proto.endpoints.PingCommand) message_ : null; }
      set {
        message_ = value;
        messageCase_ = value == null ? MessageOneofCase.None : MessageOneofCase.Ping;
      }
    }

    /// <summary>Field number for the "DisplayStateUpdate" field.</summary>
    public const int DisplayStateUpdateFieldNumber = 4;
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    [global::System.Runtime.CompilerServices.CompilerGeneratedAttribute]
    [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    public global::be.cyladex.g3.proto.endpoints.DisplayStateUpdate DisplayStateUpdate {
      get { return messageCase_ == MessageOneofCase.DisplayStateUpdate ? (global::be.cyladex.g3.proto.endpoints.DisplayStateUpdate) message_ : null; }
      set {
        message_ = value;
        messageCase_ = value == null ? MessageOneofCase.None : MessageOneofCase.DisplayStateUpdate;
      }
    }

    private object message_;
    /// <summary>Enum of possible cases for the "Message" oneof.</summary>
    public enum MessageOneofCase {
      None = 0,
      Log = 1,
      UpgradeProcess = 2,
      Ping = 3,
      DisplayStateUpdate = 4,
    }
    private MessageOneofCase messageCase_ = MessageOneofCase.None;
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    [global::System.Runtime.CompilerServices.CompilerGeneratedAttribute]
    [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    public MessageOneofCase MessageCase {
      get { return messageCase_; }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    [global::System.Runtime.CompilerServices.CompilerGeneratedAttribute]
    [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    public void ClearMessage() {
      messageCase_ = MessageOneofCase.None;
      message_ = null;
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    [global::System.Runtime.CompilerServices.CompilerGeneratedAttribute]
    [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    public override bool Equals(object other) {
      return Equals(other as ToDoipCommandRequests);
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    [global::System.Runtime.CompilerServices.CompilerGeneratedAttribute]
    [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    public bool Equals(ToDoipCommandRequests other) {
      if (ReferenceEquals(other, null)) {
        return false;
      }
      if (ReferenceEquals(other, this)) {
        return true;
      }
      if (!object.Equals(Log, other.Log)) return false;
      if (!object.Equals(UpgradeProcess, other.UpgradeProcess)) return false;
      if (!object.Equals(Ping, other.Ping)) return false;
      if (!object.Equals(DisplayStateUpdate, other.DisplayStateUpdate)) return false;
      if (MessageCase != other.MessageCase) return false;
      return Equals(_unknownFields, other._unknownFields);
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    [global::System.Runtime.CompilerServices.CompilerGeneratedAttribute]
    [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    public override int GetHashCode() {
      int hash = 1;
      if (messageCase_ == MessageOneofCase.Log) hash ^= Log.GetHashCode();
      if (messageCase_ == MessageOneofCase.UpgradeProcess) hash ^= UpgradeProcess.GetHashCode();
      if (messageCase_ == MessageOneofCase.Ping) hash ^= Ping.GetHashCode();
      if (messageCase_ == MessageOneofCase.DisplayStateUpdate) hash ^= DisplayStateUpdate.GetHashCode();
      hash ^= (int) messageCase_;
      if (_unknownFields != null) {
        hash ^= _unknownFields.GetHashCode();
      }
      return hash;
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    [global::System.Runtime.CompilerServices.CompilerGeneratedAttribute]
    [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    public override string ToString() {
      return pb::JsonFormatter.ToDiagnosticString(this);
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    [global::System.Runtime.CompilerServices.CompilerGeneratedAttribute]
    [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    public void WriteTo(pb::CodedOutputStream output) {
      output.WriteRawMessage(this);
    }
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    [global::System.Runtime.CompilerServices.CompilerGeneratedAttribute]
    [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    void pb::IBufferMessage.InternalWriteTo(ref pb::WriteContext output) {
      if (messageCase_ == MessageOneofCase.Log) {
        output.WriteRawTag(10);
        output.WriteMessage(Log);
      }
      if (messageCase_ == MessageOneofCase.UpgradeProcess) {
        output.WriteRawTag(18);
        output.WriteMessage(UpgradeProcess);
      }
      if (messageCase_ == MessageOneofCase.Ping) {
        output.WriteRawTag(26);
        output.WriteMessage(Ping);
      }
      if (messageCase_ == MessageOneofCase.DisplayStateUpdate) {
        output.WriteRawTag(34);
        output.WriteMessage(DisplayStateUpdate);
      }
      if (_unknownFields != null) {
        _unknownFields.WriteTo(ref output);
      }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    [global::System.Runtime.CompilerServices.CompilerGeneratedAttribute]
    [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    public int CalculateSize() {
      int size = 0;
      if (messageCase_ == MessageOneofCase.Log) {
        size += 1 + pb::CodedOutputStream.ComputeMessageSize(Log);
      }
      if (messageCase_ == MessageOneofCase.UpgradeProcess) {
        size += 1 + pb::CodedOutputStream.ComputeMessageSize(UpgradeProcess);
      }
      if (messageCase_ == MessageOneofCase.Ping) {
        size += 1 + pb::CodedOutputStream.ComputeMessageSize(Ping);
      }
      if (messageCase_ == MessageOneofCase.DisplayStateUpdate) {
        size += 1 + pb::CodedOutputStream.ComputeMessageSize(DisplayStateUpdate);
      }
      if (_unknownFields != null) {
        size += _unknownFields.CalculateSize();
      }
      return size;
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    [global::System.Runtime.CompilerServices.CompilerGeneratedAttribute]
    [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    public void MergeFrom(ToDoipCommandRequests other) {
      if (other == null) {
        return;
      }
      switch (other.MessageCase) {
        case MessageOneofCase.Log:
          if (Log == null) {
            Log = new global::be.cyladex.g3.proto.endpoints.LogCommand();
          }
          Log.MergeFrom(other.Log);
          break;
        case MessageOneofCase.UpgradeProcess:
          if (UpgradeProcess == null) {
            UpgradeProcess = new global::be.cyladex.g3.proto.endpoints.UpgradeProgressReport();
          }
          UpgradeProcess.MergeFrom(other.UpgradeProcess);
          break;
        case MessageOneofCase.Ping:
          if (Ping == null) {
            Ping = new global::be.cyladex.g3.proto.endpoints.PingCommand();
          }
          Ping.MergeFrom(other.Ping);
          break;
        case MessageOneofCase.DisplayStateUpdate:
          if (DisplayStateUpdate == null) {
            DisplayStateUpdate = new global::be.cyladex.g3.proto.endpoints.DisplayStateUpdate();
          }
          DisplayStateUpdate.MergeFrom(other.DisplayStateUpdate);
          break;
      }

      _unknownFields = pb::UnknownFieldSet.MergeFrom(_unknownFields, other._unknownFields);
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    [global::System.Runtime.CompilerServices.CompilerGeneratedAttribute]
    [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    public void MergeFrom(pb::CodedInputStream input) {
      input.ReadRawMessage(this);
    }
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    [global::System.Runtime.CompilerServices.CompilerGeneratedAttribute]
    [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    void pb::IBufferMessage.InternalMergeFrom(ref pb::ParseContext input) {
      uint tag;
      while ((tag = input.ReadTag()) != 0) {
      switch(tag) {
          default:
            _unknownFields = pb::UnknownFieldSet.MergeFieldFrom(_unknownFields, ref input);
            break;
          case 10: {
            global::be.cyladex.g3.proto.endpoints.LogCommand subBuilder = new global::be.cyladex.g3.proto.endpoints.LogCommand();
            if (messageCase_ == MessageOneofCase.Log) {
              subBuilder.MergeFrom(Log);
            }
            input.ReadMessage(subBuilder);
            Log = subBuilder;
            break;
          }
          case 18: {
            global::be.cyladex.g3.proto.endpoints.UpgradeProgressReport subBuilder = new global::be.cyladex.g3.proto.endpoints.UpgradeProgressReport();
            if (messageCase_ == MessageOneofCase.UpgradeProcess) {
              subBuilder.MergeFrom(UpgradeProcess);
            }
            input.ReadMessage(subBuilder);
            UpgradeProcess = subBuilder;
            break;
          }
          case 26: {
            global::be.cyladex.g3.proto.endpoints.PingCommand subBuilder = new global::be.cyladex.g3.proto.endpoints.PingCommand();
            if (messageCase_ == MessageOneofCase.Ping) {
              subBuilder.MergeFrom(Ping);
            }
            input.ReadMessage(subBuilder);
            Ping = subBuilder;
            break;
          }
          case 34: {
            global::be.cyladex.g3.proto.endpoints.DisplayStateUpdate subBuilder = new global::be.cyladex.g3.proto.endpoints.DisplayStateUpdate();
            if (messageCase_ == MessageOneofCase.DisplayStateUpdate) {
              subBuilder.MergeFrom(DisplayStateUpdate);
            }
            input.ReadMessage(subBuilder);
            DisplayStateUpdate = subBuilder;
            break;
          }
        }
      }
    }

  }

  #endregion


  #region Designer generated code

  /// <summary>
  /// The greeting service definition.
  /// </summary>
  public static class ConnectionService
  {
    static readonly string __ServiceName = "be.cyladex.g3.endpoints.services.ConnectionService";

    [global::System.Runtime.CompilerServices.CompilerGeneratedAttribute]
    [global::System.CodeDom.Compiler.GeneratedCode("grpc_csharp_plugin", null)]
    static readonly grpc::Marshaller<global::be.cyladex.g3.proto.endpoints.ConfigurationRequest> __Marshaller_be_cyladex_g3_endpoints_services_ConfigurationRequest = grpc::Marshallers.Create(__Helper_SerializeMessage, context => __Helper_DeserializeMessage(context, global::be.cyladex.g3.proto.endpoints.ConfigurationRequest.Parser));
    [global::System.Runtime.CompilerServices.CompilerGeneratedAttribute]
    [global::System.CodeDom.Compiler.GeneratedCode("grpc_csharp_plugin", null)]
    static readonly grpc::Marshaller<global::Google.Protobuf.WellKnownTypes.Empty> __Marshaller_google_protobuf_Empty = grpc::Marshallers.Create(__Helper_SerializeMessage, context => __Helper_DeserializeMessage(context, global::Google.Protobuf.WellKnownTypes.Empty.Parser));
    [global::System.Runtime.CompilerServices.CompilerGeneratedAttribute]
    [global::System.CodeDom.Compiler.GeneratedCode("grpc_csharp_plugin", null)]
    static readonly grpc::Marshaller<global::be.cyladex.g3.proto.endpoints.ToDoipCommandRequests> __Marshaller_be_cyladex_g3_endpoints_services_ToDoipCommandRequests = grpc::Marshallers.Create(__Helper_SerializeMessage, context => __Helper_DeserializeMessage(context, global::be.cyladex.g3.proto.endpoints.ToDoipCommandRequests.Parser));
    [global::System.Runtime.CompilerServices.CompilerGeneratedAttribute]
    [global::System.CodeDom.Compiler.GeneratedCode("grpc_csharp_plugin", null)]
    static readonly grpc::Marshaller<global::be.cyladex.g3.proto.endpoints.FromDoipCommandRequest> __Marshaller_be_cyladex_g3_endpoints_services_FromDoipCommandRequest = grpc::Marshallers.Create(__Helper_SerializeMessage, context => __Helper_DeserializeMessage(context, global::be.cyladex.g3.proto.endpoints.FromDoipCommandRequest.Parser));

    [global::System.Runtime.CompilerServices.CompilerGeneratedAttribute]
    [global::System.CodeDom.Compiler.GeneratedCode("grpc_csharp_plugin", null)]
    static readonly grpc::Method<global::be.cyladex.g3.proto.endpoints.ConfigurationRequest, global::Google.Protobuf.WellKnownTypes.Empty> __Method_Configure = new grpc::Method<global::be.cyladex.g3.proto.endpoints.ConfigurationRequest, global::Google.Protobuf.WellKnownTypes.Empty>(
        grpc::MethodType.Unary,
        __ServiceName,
        "Configure",
        __Marshaller_be_cyladex_g3_endpoints_services_ConfigurationRequest,
        __Marshaller_google_protobuf_Empty);

    [global::System.Runtime.CompilerServices.CompilerGeneratedAttribute]
    [global::System.CodeDom.Compiler.GeneratedCode("grpc_csharp_plugin", null)]
    static readonly grpc::Method<global::be.cyladex.g3.proto.endpoints.ToDoipCommandRequests, global::be.cyladex.g3.proto.endpoints.FromDoipCommandRequest> __Method_Connection = new grpc::Method<global::be.cyladex.g3.proto.endpoints.ToDoipCommandRequests, global::be.cyladex.g3.proto.endpoints.FromDoipCommandRequest>(
        grpc::MethodType.DuplexStreaming,
        __ServiceName,
        "Connection",
        __Marshaller_be_cyladex_g3_endpoints_services_ToDoipCommandRequests,
        __Marshaller_be_cyladex_g3_endpoints_services_FromDoipCommandRequest);

    /// <summary>Service descriptor</summary>
    public static global::Google.Protobuf.Reflection.ServiceDescriptor Descriptor
    {
      get { return global::be.cyladex.g3.proto.endpoints.ConnectionServiceReflection.Descriptor.Services[0]; }
    }

    /// <summary>Base class for server-side implementations of ConnectionService</summary>
    [grpc::BindServiceMethod(typeof(ConnectionService), "BindService")]
    public abstract class ConnectionServiceBase
    {
      /// <summary>
      /// Send a configuration message to the server
      /// </summary>
      /// <param name="request">The request received from the client.</param>
      /// <param name="context">The context of the server-side call handler being invoked.</param>
      /// <returns>The response to send back to the client (wrapped by a task).</returns>
      [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
      [global::System.Runtime.CompilerServices.CompilerGeneratedAttribute]
      [global::System.CodeDom.Compiler.GeneratedCode("grpc_csharp_plugin", null)]
      public virtual global::System.Threading.Tasks.Task<global::Google.Protobuf.WellKnownTypes.Empty> Configure(global::be.cyladex.g3.proto.endpoints.ConfigurationRequest request, grpc::ServerCallContext context)
      {
        throw new grpc::RpcException(new grpc::Status(grpc::StatusCode.Unimplemented, ""));
      }

      /// <summary>
      /// Send a stream with data as message to the server.
      /// </summary>
      /// <param name="requestStream">Used for reading requests from the client.</param>
      /// <param name="responseStream">Used for sending responses back to the client.</param>
      /// <param name="context">The context of the server-side call handler being invoked.</param>
      /// <returns>A task indicating completion of the handler.</returns>
      [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
      [global::System.Runtime.CompilerServices.CompilerGeneratedAttribute]
      [global::System.CodeDom.Compiler.GeneratedCode("grpc_csharp_plugin", null)]
      public virtual global::System.Threading.Tasks.Task Connection(grpc::IAsyncStreamReader<global::be.cyladex.g3.proto.endpoints.ToDoipCommandRequests> requestStream, grpc::IServerStreamWriter<global::be.cyladex.g3.proto.endpoints.FromDoipCommandRequest> responseStream, grpc::ServerCallContext context)
      {
        throw new grpc::RpcException(new grpc::Status(grpc::StatusCode.Unimplemented, ""));
      }

    }

    /// <summary>Client for ConnectionService</summary>
    public class ConnectionServiceClient : grpc::ClientBase<ConnectionServiceClient>
    {
      /// <summary>Creates a new client for ConnectionService</summary>
      /// <param name="channel">The channel to use to make remote calls.</param>
      [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
      [global::System.Runtime.CompilerServices.CompilerGeneratedAttribute]
      [global::System.CodeDom.Compiler.GeneratedCode("grpc_csharp_plugin", null)]
      public ConnectionServiceClient(grpc::ChannelBase channel) : base(channel)
      {
      }
      /// <summary>Creates a new client for ConnectionService that uses a custom <c>CallInvoker</c>.</summary>
      /// <param name="callInvoker">The callInvoker to use to make remote calls.</param>
      [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
      [global::System.Runtime.CompilerServices.CompilerGeneratedAttribute]
      [global::System.CodeDom.Compiler.GeneratedCode("grpc_csharp_plugin", null)]
      public ConnectionServiceClient(grpc::CallInvoker callInvoker) : base(callInvoker)
      {
      }
      /// <summary>Protected parameterless constructor to allow creation of test doubles.</summary>
      [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
      [global::System.Runtime.CompilerServices.CompilerGeneratedAttribute]
      [global::System.CodeDom.Compiler.GeneratedCode("grpc_csharp_plugin", null)]
      protected ConnectionServiceClient() : base()
      {
      }
      /// <summary>Protected constructor to allow creation of configured clients.</summary>
      /// <param name="configuration">The client configuration.</param>
      [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
      [global::System.Runtime.CompilerServices.CompilerGeneratedAttribute]
      [global::System.CodeDom.Compiler.GeneratedCode("grpc_csharp_plugin", null)]
      protected ConnectionServiceClient(ClientBaseConfiguration configuration) : base(configuration)
      {
      }

      /// <summary>
      /// Send a configuration message to the server
      /// </summary>
      /// <param name="request">The request to send to the server.</param>
      /// <param name="headers">The initial metadata to send with the call. This parameter is optional.</param>
      /// <param name="deadline">An optional deadline for the call. The call will be cancelled if deadline is hit.</param>
      /// <param name="cancellationToken">An optional token for canceling the call.</param>
      /// <returns>The response received from the server.</returns>
      [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
      [global::System.Runtime.CompilerServices.CompilerGeneratedAttribute]
      [global::System.CodeDom.Compiler.GeneratedCode("grpc_csharp_plugin", null)]
      public virtual global::Google.Protobuf.WellKnownTypes.Empty Configure(global::be.cyladex.g3.proto.endpoints.ConfigurationRequest request, grpc::Metadata headers = null, global::System.DateTime? deadline = null, global::System.Threading.CancellationToken cancellationToken = default(global::System.Threading.CancellationToken))
      {
        return Configure(request, new grpc::CallOptions(headers, deadline, cancellationToken));
      }
      /// <summary>
      /// Send a configuration message to the server
      /// </summary>
      /// <param name="request">The request to send to the server.</param>
      /// <param name="options">The options for the call.</param>
      /// <returns>The response received from the server.</returns>
      [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
      [global::System.Runtime.CompilerServices.CompilerGeneratedAttribute]
      [global::System.CodeDom.Compiler.GeneratedCode("grpc_csharp_plugin", null)]
      public virtual global::Google.Protobuf.WellKnownTypes.Empty Configure(global::be.cyladex.g3.proto.endpoints.ConfigurationRequest request, grpc::CallOptions options)
      {
        return CallInvoker.BlockingUnaryCall(__Method_Configure, null, options, request);
      }
      /// <summary>
      /// Send a configuration message to the server
      /// </summary>
      /// <param name="request">The request to send to the server.</param>
      /// <param name="headers">The initial metadata to send with the call. This parameter is optional.</param>
      /// <param name="deadline">An optional deadline for the call. The call will be cancelled if deadline is hit.</param>
      /// <param name="cancellationToken">An optional token for canceling the call.</param>
      /// <returns>The call object.</returns>
      [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
      [global::System.Runtime.CompilerServices.CompilerGeneratedAttribute]
      [global::System.CodeDom.Compiler.GeneratedCode("grpc_csharp_plugin", null)]
      public virtual grpc::AsyncUnaryCall<global::Google.Protobuf.WellKnownTypes.Empty> ConfigureAsync(global::be.cyladex.g3.proto.endpoints.ConfigurationRequest request, grpc::Metadata headers = null, global::System.DateTime? deadline = null, global::System.Threading.CancellationToken cancellationToken = default(global::System.Threading.CancellationToken))
      {
        return ConfigureAsync(request, new grpc::CallOptions(headers, deadline, cancellationToken));
      }
      /// <summary>
      /// Send a configuration message to the server
      /// </summary>
      /// <param name="request">The request to send to the server.</param>
      /// <param name="options">The options for the call.</param>
      /// <returns>The call object.</returns>
      [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
      [global::System.Runtime.CompilerServices.CompilerGeneratedAttribute]
      [global::System.CodeDom.Compiler.GeneratedCode("grpc_csharp_plugin", null)]
      public virtual grpc::AsyncUnaryCall<global::Google.Protobuf.WellKnownTypes.Empty> ConfigureAsync(global::be.cyladex.g3.proto.endpoints.ConfigurationRequest request, grpc::CallOptions options)
      {
        return CallInvoker.AsyncUnaryCall(__Method_Configure, null, options, request);
      }
      /// <summary>
      /// Send a stream with data as message to the server.
      /// </summary>
      /// <param name="headers">The initial metadata to send with the call. This parameter is optional.</param>
      /// <param name="deadline">An optional deadline for the call. The call will be cancelled if deadline is hit.</param>
      /// <param name="cancellationToken">An optional token for canceling the call.</param>
      /// <returns>The call object.</returns>
      [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
      [global::System.Runtime.CompilerServices.CompilerGeneratedAttribute]
      [global::System.CodeDom.Compiler.GeneratedCode("grpc_csharp_plugin", null)]
      public virtual grpc::AsyncDuplexStreamingCall<global::be.cyladex.g3.proto.endpoints.ToDoipCommandRequests, global::be.cyladex.g3.proto.endpoints.FromDoipCommandRequest> Connection(grpc::Metadata headers = null, global::System.DateTime? deadline = null, global::System.Threading.CancellationToken cancellationToken = default(global::System.Threading.CancellationToken))
      {
        return Connection(new grpc::CallOptions(headers, deadline, cancellationToken));
      }
      /// <summary>
      /// Send a stream with data as message to the server.
      /// </summary>
      /// <param name="options">The options for the call.</param>
      /// <returns>The call object.</returns>
      [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
      [global::System.Runtime.CompilerServices.CompilerGeneratedAttribute]
      [global::System.CodeDom.Compiler.GeneratedCode("grpc_csharp_plugin", null)]
      public virtual grpc::AsyncDuplexStreamingCall<global::be.cyladex.g3.proto.endpoints.ToDoipCommandRequests, global::be.cyladex.g3.proto.endpoints.FromDoipCommandRequest> Connection(grpc::CallOptions options)
      {
        return CallInvoker.AsyncDuplexStreamingCall(__Method_Connection, null, options);
      }
      /// <summary>Creates a new instance of client from given <c>ClientBaseConfiguration</c>.</summary>
      [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
      [global::System.Runtime.CompilerServices.CompilerGeneratedAttribute]
      [global::System.CodeDom.Compiler.GeneratedCode("grpc_csharp_plugin", null)]
      protected override ConnectionServiceClient NewInstance(ClientBaseConfiguration configuration)
      {
        return new ConnectionServiceClient(configuration);
      }
    }

    /// <summary>Builds the service definition to register with a server.</summary>
    /// <param name="serviceImpl">The object handling the calls on the server side.</param>
    [global::System.CodeDom.Compiler.GeneratedCode("grpc_csharp_plugin", null)]
    public static grpc::ServerServiceDefinition BindService(ConnectionServiceBase serviceImpl)
    {
      return grpc::ServerServiceDefinition.CreateBuilder()
          .AddMethod(__Method_Configure, serviceImpl.Configure)
          .AddMethod(__Method_Connection, serviceImpl.Connection).Build();
    }

    /// <summary>Registers the service methods with a service binder, with or without an implementation.</summary>
    /// <param name="serviceBinder">The binder the methods are added to.</param>
    /// <param name="serviceImpl">The object handling the calls on the server side, or null.</param>
    [global::System.CodeDom.Compiler.GeneratedCode("grpc_csharp_plugin", null)]
    public static void BindService(grpc::ServiceBinderBase serviceBinder, ConnectionServiceBase serviceImpl)
    {
      serviceBinder.AddMethod(__Method_Configure, serviceImpl == null ? null : new grpc::UnaryServerMethod<global::be.cyladex.g3.proto.endpoints.ConfigurationRequest, global::Google.Protobuf.WellKnownTypes.Empty>(serviceImpl.Configure));
      serviceBinder.AddMethod(__Method_Connection, serviceImpl == null ? null : new grpc::DuplexStreamingServerMethod<global::be.cyladex.g3.proto.endpoints.ToDoipCommandRequests, global::be.cyladex.g3.proto.endpoints.FromDoipCommandRequest>(serviceImpl.Connection));
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    [global::System.Runtime.CompilerServices.CompilerGeneratedAttribute]
    [global::System.CodeDom.Compiler.GeneratedCode("grpc_csharp_plugin", null)]
    static class __Helper_MessageCache<T>
    {
      public static readonly bool IsBufferMessage = global::System.Reflection.IntrospectionExtensions.GetTypeInfo(typeof(pb::IBufferMessage)).IsAssignableFrom(typeof(T));
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    [global::System.Runtime.CompilerServices.CompilerGeneratedAttribute]
    [global::System.CodeDom.Compiler.GeneratedCode("grpc_csharp_plugin", null)]
    static void __Helper_SerializeMessage(global::Google.Protobuf.IMessage message, grpc::SerializationContext context)
    {
      #if !GRPC_DISABLE_FAST_SERIALIZATION
      if (message is pb::IBufferMessage)
      {
        context.SetPayloadLength(message.CalculateSize());
        global::Google.Protobuf.MessageExtensions.WriteTo(message, context.GetBufferWriter());
        context.Complete();
        return;
      }
      #endif
      context.Complete(global::Google.Protobuf.MessageExtensions.ToByteArray(message));
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    [global::System.Runtime.CompilerServices.CompilerGeneratedAttribute]
    [global::System.CodeDom.Compiler.GeneratedCode("grpc_csharp_plugin", null)]
    static T __Helper_DeserializeMessage<T>(grpc::DeserializationContext context, global::Google.Protobuf.MessageParser<T> parser) where T : global::Google.Protobuf.IMessage<T>
    {
      #if !GRPC_DISABLE_FAST_SERIALIZATION
      if (__Helper_MessageCache<T>.IsBufferMessage)
      {
        return parser.ParseFrom(context.PayloadAsReadOnlySequence());
      }
      #endif
      return parser.ParseFrom(context.PayloadAsNewBuffer());
    }

  }
}
#endregion

#pragma warning restore 1591, 0612, 3021
#endregion Designer generated code
