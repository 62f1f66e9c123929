/*
 * Builds a protobuf file descriptor from serialized bytes when the reflection class is first used,
 * and defines the three message classes that descriptor describes. The first class carries one
 * string, the second a repeated list of ConfigurationInfo messages, and the third a oneof that
 * holds either a ConfigurationFileMetaData or a FileChunk. Each message's Descriptor property
 * picks its entry from MessageTypes by position, so the order of types in the descriptor data, in
 * the GeneratedClrTypeInfo array and in those indexes must stay aligned. Every class writes, sizes
 * and reads its fields by wire tag and keeps unrecognized fields, so the message can be read and
 * written again without losing data.
 */
#pragma warning disable 1591, 0612, 3021, 8981
#region Designer generated code

using grpc = global::Grpc.Core;
using pb = global::Google.Protobuf;
using pbc = global::Google.Protobuf.Collections;
using pbr = global::Google.Protobuf.Reflection;
namespace be.cyladex.g3.proto.endpoints {

  /// <summary>Holder for reflection information generated from configuration_file_service.proto</summary>
  public static partial class ConfigurationFileServiceReflection {
    /// <summary>
    /// Assigned once, inside the static constructor; because the runtime runs that constructor
    /// before any static member is used, Descriptor never returns this field unset.
    /// </summary>
    private static pbr::FileDescriptor descriptor;
    public static pbr::FileDescriptor Descriptor {
      get { return descriptor; }
    }
    /// <summary>
    /// Reading the other reflection classes' Descriptor properties here runs their static
    /// constructors first, so those descriptors exist before this one is built from them.
    /// </summary>
    static ConfigurationFileServiceReflection() {
      // The decoded bytes are parsed below as a serialized FileDescriptorProto; they are not used
      // directly.
      byte[] descriptorData = global::System.Convert.FromBase64String(
          string.Concat(
            "CiBjb25maWd1cmF0aW9uX2ZpbGVfc2VydmljZS5wcm90bxIgYmUuY3lsYWRl",
            "eC5nMy5lbmRwb2ludHMuc2VydmljZXMaG2dvb2dsZS9wcm90b2J1Zi9lbXB0",
            "eS5wcm90bxoVc2hhcmVkX21lc3NhZ2VzLnByb3RvIjAKHEdldENvbmZpZ3Vy",
            "YXRpb25zSW5mb1JlcXVlc3QSEAoDdGRzGAEgASgJUgN0ZHMiYQodR2V0Q29u",
            "ZmlndXJhdGlvbnNJbmZvUmVzcG9uc2USQAoSY29uZmlndXJhdGlvbl9pbmZv",
            "GAEgAygLMhFDb25maWd1cmF0aW9uSW5mb1IRY29uZmlndXJhdGlvbkluZm8i",
            "kAEKHEdldENvbmZpZ3VyYXRpb25GaWxlUmVzcG9uc2USOAoJbWV0YV9kYXRh",
            "GAEgASgLMhlDb25maWd1cmF0aW9uRmlsZU1ldGFEYXRhSABSCG1ldGFEYXRh",
            "EioKCmZpbGVfY2h1bmsYAiABKAsyCUZpbGVDaHVua0gAUglmaWxlQ2h1bmtC",
            "CgoIcmVzcG9uc2Uy7wEKGENvbmZpZ3VyYXRpb25GaWxlU2VydmljZRI8ChlB",
            "dHRhY2hUb0NvbmZpZ3VyYXRpb25GaWxlEgdBZGRyZXNzGhYuZ29vZ2xlLnBy",
            "b3RvYnVmLkVtcHR5ElQKFUdldENvbmZpZ3VyYXRpb25zSW5mbxIcR2V0Q29u",
            "ZmlndXJhdGlvbnNJbmZvUmVxdWVzdBodR2V0Q29uZmlndXJhdGlvbnNJbmZv",
            "UmVzcG9uc2USPwoUR2V0Q29uZmlndXJhdGlvbkZpbGUSB0FkZHJlc3MaHEdl",
            "dENvbmZpZ3VyYXRpb25GaWxlUmVzcG9uc2UwAWIGcHJvdG8z"));
      // Type names in the data are relative, so they resolve only under the package of the other
      // service files; the package is therefore taken from their descriptor.
      pbr::FileDescriptorProto proto = pbr::FileDescriptorProto.Parser.ParseFrom(descriptorData);
      // The package is overwritten on the parsed object, so the message full names in the
      // resulting descriptor fall under that package rather than whatever the data held.
      proto.Package = global::be.cyladex.g3.proto.endpoints.StateUpdateServiceReflection.Descriptor.Package;
      // The edited proto is serialized again so that the package change takes effect; the
      // dependency list lets type references to other files resolve, and each GeneratedClrTypeInfo
      // binds a class, its parser and its property names to a message type in order, the third
      // also naming the oneof "Response".
      descriptor = pbr::FileDescriptor.FromGeneratedCode(pb::MessageExtensions.ToByteArray(proto),
          new pbr::FileDescriptor[] { global::Google.Protobuf.WellKnownTypes.EmptyReflection.Descriptor, global::be.cyladex.g3.proto.endpoints.SharedMessagesReflection.Descriptor, },
          new pbr::GeneratedClrTypeInfo(null, null, new pbr::GeneratedClrTypeInfo[] {
            new pbr::GeneratedClrTypeInfo(typeof(global::be.cyladex.g3.proto.endpoints.services.GetConfigurationsInfoRequest), global::be.cyladex.g3.proto.endpoints.services.GetConfigurationsInfoRequest.Parser, new[]{ "Tds" }, null, null, null, null),
            new pbr::GeneratedClrTypeInfo(typeof(global::be.cyladex.g3.proto.endpoints.services.GetConfigurationsInfoResponse), global::be.cyladex.g3.proto.endpoints.services.GetConfigurationsInfoResponse.Parser, new[]{ "ConfigurationInfo" }, null, null, null, null),
            new pbr::GeneratedClrTypeInfo(typeof(global::be.cyladex.g3.proto.endpoints.services.GetConfigurationFileResponse), global::be.cyladex.g3.proto.endpoints.services.GetConfigurationFileResponse.Parser, new[]{ "MetaData", "FileChunk" }, new[]{ "Response" }, null, null, null)
          }));
    }
  }

}

namespace be.cyladex.g3.proto.endpoints.services {

  public sealed partial class GetConfigurationsInfoRequest : pb::IMessage<GetConfigurationsInfoRequest>, pb::IBufferMessage {
    /// <summary>
    /// The factory creates an empty instance that the parser then fills through MergeFrom.
    /// </summary>
    private static readonly pb::MessageParser<GetConfigurationsInfoRequest> _parser = new pb::MessageParser<GetConfigurationsInfoRequest>(() => new GetConfigurationsInfoRequest());
    private pb::UnknownFieldSet _unknownFields;
    public static pb::MessageParser<GetConfigurationsInfoRequest> Parser { get { return _parser; } }
    public static pbr::MessageDescriptor Descriptor {
      // Index 0 ties this class to the first message type; reordering the types would silently
      // bind the wrong descriptor.
      get { return global::be.cyladex.g3.proto.endpoints.ConfigurationFileServiceReflection.Descriptor.MessageTypes[0]; }
    }
    pbr::MessageDescriptor pb::IMessage.Descriptor { get { return Descriptor; } }
    public GetConfigurationsInfoRequest() { }
    /// <summary>
    /// Strings are immutable, so the field is shared by reference; the unknown fields are cloned so
    /// the two instances do not share that set.
    /// </summary>
    public GetConfigurationsInfoRequest(GetConfigurationsInfoRequest other) : this() {
      tds_ = other.tds_;
      _unknownFields = pb::UnknownFieldSet.Clone(other._unknownFields);
    }
    public GetConfigurationsInfoRequest Clone() { return new GetConfigurationsInfoRequest(this); }
    public const int TdsFieldNumber = 1;
    /// <summary>
    /// An empty string is the proto3 default and marks the field as unset: it is neither written
    /// nor counted in the size.
    /// </summary>
    private string tds_ = "";
    public string Tds {
      get { return tds_; }
      // Null is rejected with an ArgumentNullException, so Tds is never null and the Length checks
      // elsewhere cannot fail.
      set { tds_ = pb::ProtoPreconditions.CheckNotNull(value, "value"); }
    }
    public override bool Equals(object other) { return Equals(other as GetConfigurationsInfoRequest); }
    public bool Equals(GetConfigurationsInfoRequest other) {
      if (ReferenceEquals(other, null)) return false;
      if (ReferenceEquals(other, this)) return true;
      if (Tds != other.Tds) return false;
      return Equals(_unknownFields, other._unknownFields);
    }
    public override int GetHashCode() {
      int hash = 1;
      // Empty Tds adds nothing, so a fresh instance hashes to 1 when it has no unknown fields.
      if (Tds.Length != 0) hash ^= Tds.GetHashCode();
      if (_unknownFields != null) hash ^= _unknownFields.GetHashCode();
      return hash;
    }
    public override string ToString() { return pb::JsonFormatter.ToDiagnosticString(this); }
    public void WriteTo(pb::CodedOutputStream output) { output.WriteRawMessage(this); }
    void pb::IBufferMessage.InternalWriteTo(ref pb::WriteContext output) {
      // Tag 10 is field 1 with wire type 2 (1 << 3 | 2), the length-delimited encoding used for
      // strings.
      if (Tds.Length != 0) {
        output.WriteRawTag(10);
        output.WriteString(Tds);
      }
      if (_unknownFields != null) _unknownFields.WriteTo(ref output);
    }
    public int CalculateSize() {
      int size = 0;
      // The 1 is the single tag byte; ComputeStringSize adds the length prefix and the UTF-8
      // bytes, so "abc" costs 1 + 1 + 3 = 5 bytes.
      if (Tds.Length != 0) size += 1 + pb::CodedOutputStream.ComputeStringSize(Tds);
      if (_unknownFields != null) size += _unknownFields.CalculateSize();
      return size;
    }
    public void MergeFrom(GetConfigurationsInfoRequest other) {
      if (other == null) return;
      // Only a non-empty value overwrites, so merging a message whose Tds is empty keeps the
      // current value.
      if (other.Tds.Length != 0) Tds = other.Tds;
      _unknownFields = pb::UnknownFieldSet.MergeFrom(_unknownFields, other._unknownFields);
    }
    public void MergeFrom(pb::CodedInputStream input) { input.ReadRawMessage(this); }
    void pb::IBufferMessage.InternalMergeFrom(ref pb::ParseContext input) {
      uint tag;
      // ReadTag returns 0 at the end of the message; any tag other than 10, including field 1 sent
      // with another wire type, lands in the unknown fields.
      while ((tag = input.ReadTag()) != 0) {
        switch(tag) {
          default:
            _unknownFields = pb::UnknownFieldSet.MergeFieldFrom(_unknownFields, ref input);
            break;
          case 10: {
            Tds = input.ReadString();
            break;
          }
        }
      }
    }
  }

  public sealed partial class GetConfigurationsInfoResponse : pb::IMessage<GetConfigurationsInfoResponse>, pb::IBufferMessage {
    private static readonly pb::MessageParser<GetConfigurationsInfoResponse> _parser = new pb::MessageParser<GetConfigurationsInfoResponse>(() => new GetConfigurationsInfoResponse());
    private pb::UnknownFieldSet _unknownFields;
    public static pb::MessageParser<GetConfigurationsInfoResponse> Parser { get { return _parser; } }
    public static pbr::MessageDescriptor Descriptor {
      get { return global::be.cyladex.g3.proto.endpoints.ConfigurationFileServiceReflection.Descriptor.MessageTypes[1]; }
    }
    pbr::MessageDescriptor pb::IMessage.Descriptor { get { return Descriptor; } }
    public GetConfigurationsInfoResponse() { }
    public GetConfigurationsInfoResponse(GetConfigurationsInfoResponse other) : this() {
      // The list is cloned so that adding to or removing from the copy's list leaves the source
      // untouched.
      configurationInfo_ = other.configurationInfo_.Clone();
      _unknownFields = pb::UnknownFieldSet.Clone(other._unknownFields);
    }
    public GetConfigurationsInfoResponse Clone() { return new GetConfigurationsInfoResponse(this); }
    public const int ConfigurationInfoFieldNumber = 1;
    /// <summary>
    /// The codec carries tag 10 and the element parser; it is used for writing, sizing and reading
    /// list entries.
    /// </summary>
    private static readonly pb::FieldCodec<global::be.cyladex.g3.proto.endpoints.ConfigurationInfo> _repeated_configurationInfo_codec = pb::FieldCodec.ForMessage(10, global::be.cyladex.g3.proto.endpoints.ConfigurationInfo.Parser);
    /// <summary>
    /// Readonly with a getter only: callers change the contents in place and cannot replace or null
    /// the list.
    /// </summary>
    private readonly pbc::RepeatedField<global::be.cyladex.g3.proto.endpoints.ConfigurationInfo> configurationInfo_ = new pbc::RepeatedField<global::be.cyladex.g3.proto.endpoints.ConfigurationInfo>();
    public pbc::RepeatedField<global::be.cyladex.g3.proto.endpoints.ConfigurationInfo> ConfigurationInfo { get { return configurationInfo_; } }
    public override bool Equals(object other) { return Equals(other as GetConfigurationsInfoResponse); }
    public bool Equals(GetConfigurationsInfoResponse other) {
      if (ReferenceEquals(other, null)) return false;
      if (ReferenceEquals(other, this)) return true;
      if (!configurationInfo_.Equals(other.configurationInfo_)) return false;
      return Equals(_unknownFields, other._unknownFields);
    }
    public override int GetHashCode() {
      int hash = 1;
      // The list is hashed even when empty, unlike the scalar field in the request class.
      hash ^= configurationInfo_.GetHashCode();
      if (_unknownFields != null) hash ^= _unknownFields.GetHashCode();
      return hash;
    }
    public override string ToString() { return pb::JsonFormatter.ToDiagnosticString(this); }
    public void WriteTo(pb::CodedOutputStream output) { output.WriteRawMessage(this); }
    void pb::IBufferMessage.InternalWriteTo(ref pb::WriteContext output) {
      // Each element is written as its own tag-10 entry; an empty list writes nothing.
      configurationInfo_.WriteTo(ref output, _repeated_configurationInfo_codec);
      if (_unknownFields != null) _unknownFields.WriteTo(ref output);
    }
    public int CalculateSize() {
      int size = 0;
      size += configurationInfo_.CalculateSize(_repeated_configurationInfo_codec);
      if (_unknownFields != null) size += _unknownFields.CalculateSize();
      return size;
    }
    public void MergeFrom(GetConfigurationsInfoResponse other) {
      if (other == null) return;
      // Merging appends rather than replaces: 2 existing entries merged with 3 give 5.
      configurationInfo_.Add(other.configurationInfo_);
      _unknownFields = pb::UnknownFieldSet.MergeFrom(_unknownFields, other._unknownFields);
    }
    public void MergeFrom(pb::CodedInputStream input) { input.ReadRawMessage(this); }
    void pb::IBufferMessage.InternalMergeFrom(ref pb::ParseContext input) {
      uint tag;
      while ((tag = input.ReadTag()) != 0) {
        switch(tag) {
          default:
            _unknownFields = pb::UnknownFieldSet.MergeFieldFrom(_unknownFields, ref input);
            break;
          case 10: {
            // Each tag-10 occurrence adds one element, so repeated entries on the wire accumulate
            // in order.
            configurationInfo_.AddEntriesFrom(ref input, _repeated_configurationInfo_codec);
            break;
          }
        }
      }
    }
  }

  public sealed partial class GetConfigurationFileResponse : pb::IMessage<GetConfigurationFileResponse>, pb::IBufferMessage {
    private static readonly pb::MessageParser<GetConfigurationFileResponse> _parser = new pb::MessageParser<GetConfigurationFileResponse>(() => new GetConfigurationFileResponse());
    private pb::UnknownFieldSet _unknownFields;
    public static pb::MessageParser<GetConfigurationFileResponse> Parser { get { return _parser; } }
    public static pbr::MessageDescriptor Descriptor {
      get { return global::be.cyladex.g3.proto.endpoints.ConfigurationFileServiceReflection.Descriptor.MessageTypes[2]; }
    }
    pbr::MessageDescriptor pb::IMessage.Descriptor { get { return Descriptor; } }
    public GetConfigurationFileResponse() { }
    public GetConfigurationFileResponse(GetConfigurationFileResponse other) : this() {
      // Only the active case is copied; when the source case is None, the copy stays None.
      switch (other.ResponseCase) {
        case ResponseOneofCase.MetaData:
          MetaData = other.MetaData.Clone();
          break;
        case ResponseOneofCase.FileChunk:
          FileChunk = other.FileChunk.Clone();
          break;
      }
      _unknownFields = pb::UnknownFieldSet.Clone(other._unknownFields);
    }
    public GetConfigurationFileResponse Clone() { return new GetConfigurationFileResponse(this); }
    public const int MetaDataFieldNumber = 1;
    public global::be.cyladex.g3.proto.endpoints.ConfigurationFileMetaData MetaData {
      get { return responseCase_ == ResponseOneofCase.MetaData ? (global::be.cyladex.g3.proto.endpoints.ConfigurationFileMetaData) response_ : null; }
      // Setting either property replaces whatever the oneof held; for example, setting FileChunk
      // after MetaData makes MetaData read null. Setting null clears the case to None.
      set { response_ = value; responseCase_ = value == null ? ResponseOneofCase.None : ResponseOneofCase.MetaData; }
    }
    public const int FileChunkFieldNumber = 2;
    public global::be.cyladex.g3.proto.endpoints.FileChunk FileChunk {
      get { return responseCase_ == ResponseOneofCase.FileChunk ? (global::be.cyladex.g3.proto.endpoints.FileChunk) response_ : null; }
      set { response_ = value; responseCase_ = value == null ? ResponseOneofCase.None : ResponseOneofCase.FileChunk; }
    }
    /// <summary>
    /// Single storage slot shared by both oneof cases; responseCase_ says how to cast it.
    /// </summary>
    private object response_;
    /// <summary>
    /// The numbers match the field numbers, 1 for MetaData and 2 for FileChunk, and None is 0.
    /// </summary>
    public enum ResponseOneofCase {
      None = 0,
      MetaData = 1,
      FileChunk = 2,
    }
    private ResponseOneofCase responseCase_ = ResponseOneofCase.None;
    public ResponseOneofCase ResponseCase { get { return responseCase_; } }
    /// <summary>
    /// Resets both the case and the stored object, so the inactive getters and the active one all
    /// return null afterwards.
    /// </summary>
    public void ClearResponse() {
      responseCase_ = ResponseOneofCase.None;
      response_ = null;
    }
    public override bool Equals(object other) { return Equals(other as GetConfigurationFileResponse); }
    public bool Equals(GetConfigurationFileResponse other) {
      if (ReferenceEquals(other, null)) return false;
      if (ReferenceEquals(other, this)) return true;
      // The getters return null for the inactive case, so these two comparisons together with the
      // case check cover every combination.
      if (!object.Equals(MetaData, other.MetaData)) return false;
      if (!object.Equals(FileChunk, other.FileChunk)) return false;
      if (ResponseCase != other.ResponseCase) return false;
      return Equals(_unknownFields, other._unknownFields);
    }
    public override int GetHashCode() {
      int hash = 1;
      if (responseCase_ == ResponseOneofCase.MetaData) hash ^= MetaData.GetHashCode();
      if (responseCase_ == ResponseOneofCase.FileChunk) hash ^= FileChunk.GetHashCode();
      // Mixing in the case number means two messages with different cases hash differently even
      // when the payload hashes happen to collide.
      hash ^= (int) responseCase_;
      if (_unknownFields != null) hash ^= _unknownFields.GetHashCode();
      return hash;
    }
    public override string ToString() { return pb::JsonFormatter.ToDiagnosticString(this); }
    public void WriteTo(pb::CodedOutputStream output) { output.WriteRawMessage(this); }
    void pb::IBufferMessage.InternalWriteTo(ref pb::WriteContext output) {
      // Only the active case is written; MetaData uses tag 10 (field 1), FileChunk tag 18 (2 << 3
      // | 2).
      if (responseCase_ == ResponseOneofCase.MetaData) {
        output.WriteRawTag(10);
        output.WriteMessage(MetaData);
      }
      if (responseCase_ == ResponseOneofCase.FileChunk) {
        output.WriteRawTag(18);
        output.WriteMessage(FileChunk);
      }
      if (_unknownFields != null) _unknownFields.WriteTo(ref output);
    }
    public int CalculateSize() {
      int size = 0;
      // As with strings, the 1 is the tag byte, and ComputeMessageSize includes the nested
      // message's length prefix.
      if (responseCase_ == ResponseOneofCase.MetaData) size += 1 + pb::CodedOutputStream.ComputeMessageSize(MetaData);
      if (responseCase_ == ResponseOneofCase.FileChunk) size += 1 + pb::CodedOutputStream.ComputeMessageSize(FileChunk);
      if (_unknownFields != null) size += _unknownFields.CalculateSize();
      return size;
    }
    public void MergeFrom(GetConfigurationFileResponse other) {
      if (other == null) return;
      // If this instance holds FileChunk and other holds MetaData, the MetaData getter returns
      // null, so a new object is created and the FileChunk is replaced.
      switch (other.ResponseCase) {
        case ResponseOneofCase.MetaData:
          if (MetaData == null) MetaData = new global::be.cyladex.g3.proto.endpoints.ConfigurationFileMetaData();
          MetaData.MergeFrom(other.MetaData);
          break;
        case ResponseOneofCase.FileChunk:
          if (FileChunk == null) FileChunk = new global::be.cyladex.g3.proto.endpoints.FileChunk();
          FileChunk.MergeFrom(other.FileChunk);
          break;
      }
      _unknownFields = pb::UnknownFieldSet.MergeFrom(_unknownFields, other._unknownFields);
    }
    public void MergeFrom(pb::CodedInputStream input) { input.ReadRawMessage(this); }
    void pb::IBufferMessage.InternalMergeFrom(ref pb::ParseContext input) {
      uint tag;
      // On repeated tags the last oneof case read wins, because each case's setter overwrites the
      // shared slot.
      while ((tag = input.ReadTag()) != 0) {
        switch(tag) {
          default:
            _unknownFields = pb::UnknownFieldSet.MergeFieldFrom(_unknownFields, ref input);
            break;
          case 10: {
            global::be.cyladex.g3.proto.endpoints.ConfigurationFileMetaData subBuilder = new global::be.cyladex.g3.proto.endpoints.ConfigurationFileMetaData();
            // An earlier value of the same case is merged in first so that the wire data is
            // layered on top of it, while a value of the other case is discarded.
            if (responseCase_ == ResponseOneofCase.MetaData) subBuilder.MergeFrom(MetaData);
            input.ReadMessage(subBuilder);
            MetaData = subBuilder;
            break;
          }
          case 18: {
            global::be.cyladex.g3.proto.endpoints.FileChunk subBuilder = new global::be.cyladex.g3.proto.endpoints.FileChunk();
            if (responseCase_ == ResponseOneofCase.FileChunk) subBuilder.MergeFrom(FileChunk);
            input.ReadMessage(subBuilder);
            FileChunk = subBuilder;
            break;
          }
        }
      }
    }
  }

}

#endregion Designer generated code
