/*
 * Defines eleven climate-control request messages and the holder that builds the file descriptor
 * they share. On first access, the static constructor of ClimateControlServiceReflection decodes
 * the embedded descriptor bytes, takes its package name from StateUpdateServiceReflection, and
 * registers the message classes in a fixed order. Each class's static Descriptor reads
 * MessageTypes at a hard-coded index, so touching any of them triggers that setup. Every message
 * carries a DeviceAddress in field 1 plus one or two enum, float or int fields, and implements
 * copying, equality, hashing, sizing, writing and parsing against the protobuf wire format. Values
 * equal to a field's initial value are not written, hashed or merged, and unrecognized tags are
 * kept in an unknown-field set so they are written back out.
 */
#pragma warning disable 1591, 0612, 3021, 8981
#region Designer generated code

using grpc = global::Grpc.Core;
using pb = global::Google.Protobuf;
using pbc = global::Google.Protobuf.Collections;
using pbr = global::Google.Protobuf.Reflection;
namespace be.cyladex.g3.proto.endpoints {

  /// <summary>Holder for reflection information generated from climate_control_service.proto</summary>
  public static partial class ClimateControlServiceReflection {
    /// <summary>
    /// Assigned once, by the static constructor, and never reassigned in this file. Because readers
    /// reach it only through Descriptor, the C# static-initialization rule ensures it is built
    /// before any message class indexes into it.
    /// </summary>
    private static pbr::FileDescriptor descriptor;
    public static pbr::FileDescriptor Descriptor {
      get { return descriptor; }
    }
    /// <summary>
    /// Runs once, on first use of the class, in a fixed order: decode the Base64 text, parse it as
    /// a FileDescriptorProto, replace its package, serialize it back, then build the FileDescriptor
    /// against its two dependencies. If any step throws, the runtime wraps the error in a
    /// TypeInitializationException, and every later access to Descriptor, and so to any message
    /// Descriptor below, throws again.
    /// </summary>
    static ClimateControlServiceReflection() {
      // string.Concat joins the chunks in the order listed into one Base64 string, so the chunks
      // must keep that order. FromBase64String throws a FormatException if the joined text is not
      // valid Base64.
      byte[] descriptorData = global::System.Convert.FromBase64String(
          string.Concat(
            "Ch1jbGltYXRlX2NvbnRyb2xfc2VydmljZS5wcm90bxIgYmUuY3lsYWRleC5n",
            "My5lbmRwb2ludHMuc2VydmljZXMaG2dvb2dsZS9wcm90b2J1Zi9lbXB0eS5w",
            "cm90bxoVc2hhcmVkX21lc3NhZ2VzLnByb3RvInAKFVNldENsaW1hdGVNb2Rl",
            "UmVxdWVzdBInCgdhZGRyZXNzGAEgASgLMg1EZXZpY2VBZGRyZXNzUgdhZGRy",
            "ZXNzEi4KDGNsaW1hdGVfbW9kZRgCIAEoDjILQ2xpbWF0ZU1vZGVSC2NsaW1h",
            "dGVNb2RlInAKF0N5Y2xlQ2xpbWF0ZU1vZGVSZXF1ZXN0EicKB2FkZHJlc3MY",
            "ASABKAsyDURldmljZUFkZHJlc3NSB2FkZHJlc3MSLAoJZGlyZWN0aW9uGAIg",
            "ASgOMg5DeWNsZURpcmVjdGlvblIJZGlyZWN0aW9uIl4KE1NldFNwZWVkTW9k",
            "ZVJlcXVlc3QSJwoHYWRkcmVzcxgBIAEoCzINRGV2aWNlQWRkcmVzc1IHYWRk",
            "cmVzcxIeCgVzcGVlZBgCIAEoDjIIRmFuU3BlZWRSBXNwZWVkIm0KFEN5Y2xl",
            "RmFuU3BlZWRSZXF1ZXN0EicKB2FkZHJlc3MYASABKAsyDURldmljZUFkZHJl",
            "c3NSB2FkZHJlc3MSLAoJZGlyZWN0aW9uGAIgASgOMg5DeWNsZURpcmVjdGlv",
            "blIJZGlyZWN0aW9uImwKFFNldFByZXNldE1vZGVSZXF1ZXN0EicKB2FkZHJl",
            "c3MYASABKAsyDURldmljZUFkZHJlc3NSB2FkZHJlc3MSKwoLcHJlc2V0X21v",
            "ZGUYAiABKA4yClByZXNldE1vZGVSCnByZXNldE1vZGUiawoSQ3ljbGVQcmVz",
            "ZXRSZXF1ZXN0EicKB2FkZHJlc3MYASABKAsyDURldmljZUFkZHJlc3NSB2Fk",
            "ZHJlc3MSLAoJZGlyZWN0aW9uGAIgASgOMg5DeWNsZURpcmVjdGlvblIJZGly",
            "ZWN0aW9uImgKG1NldFRhcmdldFRlbXBlcmF0dXJlUmVxdWVzdBInCgdhZGRy",
            "ZXNzGAEgASgLMg1EZXZpY2VBZGRyZXNzUgdhZGRyZXNzEiAKC3RlbXBlcmF0",
            "dXJlGAIgASgCUgt0ZW1wZXJhdHVyZSKdAQocU3RlcFRhcmdldFRlbXBlcmF0",
            "dXJlUmVxdWVzdBInCgdhZGRyZXNzGAEgASgLMg1EZXZpY2VBZGRyZXNzUgdh",
            "ZGRyZXNzEisKCWRpcmVjdGlvbhgCIAEoDjINU3RlcERpcmVjdGlvblIJZGly",
            "ZWN0aW9uEicKD2luY3JlbWVudF9zdGVwcxgDIAEoBVIOaW5jcmVtZW50U3Rl",
            "cHMieQohSW5jcmVtZW50UHJlc2V0VGVtcGVyYXR1cmVSZXF1ZXN0EicKB2Fk",
            "ZHJlc3MYASABKAsyDURldmljZUFkZHJlc3NSB2FkZHJlc3MSKwoLcHJlc2V0",
            "X21vZGUYAiABKA4yClByZXNldE1vZGVSCnByZXNldE1vZGUieQohRGVjcmVt",
            "ZW50UHJlc2V0VGVtcGVyYXR1cmVSZXF1ZXN0EicKB2FkZHJlc3MYASABKAsy",
            "DURldmljZUFkZHJlc3NSB2FkZHJlc3MSKwoLcHJlc2V0X21vZGUYAiABKA4y",
            "ClByZXNldE1vZGVSCnByZXNldE1vZGUilQEKG1NldFByZXNldFRlbXBlcmF0",
            "dXJlUmVxdWVzdBInCgdhZGRyZXNzGAEgASgLMg1EZXZpY2VBZGRyZXNzUgdh",
            "ZGRyZXNzEisKC3ByZXNldF9tb2RlGAIgASgOMgpQcmVzZXRNb2RlUgpwcmVz",
            "ZXRNb2RlEiAKC3RlbXBlcmF0dXJlGAMgASgCUgt0ZW1wZXJhdHVyZTKsCgoV",
            "Q2xpbWF0ZUNvbnRyb2xTZXJ2aWNlEjMKClNldFBvd2VyT24SDURldmljZUFk",
            "ZHJlc3MaFi5nb29nbGUucHJvdG9idWYuRW1wdHkSNAoLU2V0UG93ZXJPZmYS",
            "DURldmljZUFkZHJlc3MaFi5nb29nbGUucHJvdG9idWYuRW1wdHkSNAoLVG9n",
            "Z2xlUG93ZXISDURldmljZUFkZHJlc3MaFi5nb29nbGUucHJvdG9idWYuRW1w",
            "dHkSPwoOU2V0Q2xpbWF0ZU1vZGUSFVNldENsaW1hdGVNb2RlUmVxdWVzdBoW",
            "Lmdvb2dsZS5wcm90b2J1Zi5FbXB0eRI4Cg9OZXh0Q2xpbWF0ZU1vZGUSDURl",
            "dmljZUFkZHJlc3MaFi5nb29nbGUucHJvdG9idWYuRW1wdHkSPAoTUHJldmlv",
            "dXNDbGltYXRlTW9kZRINRGV2aWNlQWRkcmVzcxoWLmdvb2dsZS5wcm90b2J1",
            "Zi5FbXB0eRJDChBDeWNsZUNsaW1hdGVNb2RlEhdDeWNsZUNsaW1hdGVNb2Rl",
            "UmVxdWVzdBoWLmdvb2dsZS5wcm90b2J1Zi5FbXB0eRI6CgtTZXRGYW5TcGVl",
            "ZBITU2V0U3BlZWRNb2RlUmVxdWVzdBoWLmdvb2dsZS5wcm90b2J1Zi5FbXB0",
            "eRI1CgxOZXh0RmFuU3BlZWQSDURldmljZUFkZHJlc3MaFi5nb29nbGUucHJv",
            "dG9idWYuRW1wdHkSOQoQUHJldmlvdXNGYW5TcGVlZBINRGV2aWNlQWRkcmVz",
            "cxoWLmdvb2dsZS5wcm90b2J1Zi5FbXB0eRI9Cg1DeWNsZUZhblNwZWVkEhRD",
            "eWNsZUZhblNwZWVkUmVxdWVzdBoWLmdvb2dsZS5wcm90b2J1Zi5FbXB0eRI9",
            "Cg1TZXRQcmVzZXRNb2RlEhRTZXRQcmVzZXRNb2RlUmVxdWVzdBoWLmdvb2ds",
            "ZS5wcm90b2J1Zi5FbXB0eRI3Cg5OZXh0UHJlc2V0TW9kZRINRGV2aWNlQWRk",
            "cmVzcxoWLmdvb2dsZS5wcm90b2J1Zi5FbXB0eRI7ChJQcmV2aW91c1ByZXNl",
            "dE1vZGUSDURldmljZUFkZHJlc3MaFi5nb29nbGUucHJvdG9idWYuRW1wdHkS",
            "PQoPQ3ljbGVQcmVzZXRNb2RlEhJDeWNsZVByZXNldFJlcXVlc3QaFi5nb29n",
            "bGUucHJvdG9idWYuRW1wdHkSSwoUU2V0VGFyZ2V0VGVtcGVyYXR1cmUSG1Nl",
            "dFRhcmdldFRlbXBlcmF0dXJlUmVxdWVzdBoWLmdvb2dsZS5wcm90b2J1Zi5F",
            "bXB0eRJNChVTdGVwVGFyZ2V0VGVtcGVyYXR1cmUSHFN0ZXBUYXJnZXRUZW1w",
            "ZXJhdHVyZVJlcXVlc3QaFi5nb29nbGUucHJvdG9idWYuRW1wdHkSVwoaSW5j",
            "cmVtZW50UHJlc2V0VGVtcGVyYXR1cmUSIUluY3JlbWVudFByZXNldFRlbXBl",
            "cmF0dXJlUmVxdWVzdBoWLmdvb2dsZS5wcm90b2J1Zi5FbXB0eRJXChpEZWNy",
            "ZW1lbnRQcmVzZXRUZW1wZXJhdHVyZRIhRGVjcmVtZW50UHJlc2V0VGVtcGVy",
            "YXR1cmVSZXF1ZXN0GhYuZ29vZ2xlLnByb3RvYnVmLkVtcHR5EkUKDlNldFBy",
            "ZXNldFZhbHVlEhtTZXRQcmVzZXRUZW1wZXJhdHVyZVJlcXVlc3QaFi5nb29n",
            "bGUucHJvdG9idWYuRW1wdHliBnByb3RvMw=="));
      // Type names in the data are relative, so they resolve only under the package of the other
      // service files; the package is therefore taken from their descriptor.
      pbr::FileDescriptorProto proto = pbr::FileDescriptorProto.Parser.ParseFrom(descriptorData);
      // Reading StateUpdateServiceReflection.Descriptor runs that class's static constructor first
      // if it has not run yet, so this holder cannot initialize unless that one can.
      proto.Package = global::be.cyladex.g3.proto.endpoints.StateUpdateServiceReflection.Descriptor.Package;
      // FromGeneratedCode accepts raw bytes, so the proto with its edited package is serialized
      // again with ToByteArray. The dependency array supplies the Empty and shared-message
      // descriptors so references in the data can resolve. The two leading nulls mean no
      // file-level enums and no extensions are registered here. Each nested entry maps one message
      // to its CLR type, parser and property names in field order. Each class reads MessageTypes
      // by a fixed index (0 to 10), so the order of these entries must stay aligned with those
      // indexes.
      descriptor = pbr::FileDescriptor.FromGeneratedCode(pb::MessageExtensions.ToByteArray(proto),
          new pbr::FileDescriptor[] { global::Google.Protobuf.WellKnownTypes.EmptyReflection.Descriptor, global::be.cyladex.g3.proto.endpoints.SharedMessagesReflection.Descriptor, },
          new pbr::GeneratedClrTypeInfo(null, null, new pbr::GeneratedClrTypeInfo[] {
            new pbr::GeneratedClrTypeInfo(typeof(global::be.cyladex.g3.proto.endpoints.SetClimateModeRequest), global::be.cyladex.g3.proto.endpoints.SetClimateModeRequest.Parser, new[]{ "Address", "ClimateMode" }, null, null, null, null),
            new pbr::GeneratedClrTypeInfo(typeof(global::be.cyladex.g3.proto.endpoints.CycleClimateModeRequest), global::be.cyladex.g3.proto.endpoints.CycleClimateModeRequest.Parser, new[]{ "Address", "Direction" }, null, null, null, null),
            new pbr::GeneratedClrTypeInfo(typeof(global::be.cyladex.g3.proto.endpoints.SetSpeedModeRequest), global::be.cyladex.g3.proto.endpoints.SetSpeedModeRequest.Parser, new[]{ "Address", "Speed" }, null, null, null, null),
            new pbr::GeneratedClrTypeInfo(typeof(global::be.cyladex.g3.proto.endpoints.CycleFanSpeedRequest), global::be.cyladex.g3.proto.endpoints.CycleFanSpeedRequest.Parser, new[]{ "Address", "Direction" }, null, null, null, null),
            new pbr::GeneratedClrTypeInfo(typeof(global::be.cyladex.g3.proto.endpoints.SetPresetModeRequest), global::be.cyladex.g3.proto.endpoints.SetPresetModeRequest.Parser, new[]{ "Address", "PresetMode" }, null, null, null, null),
            new pbr::GeneratedClrTypeInfo(typeof(global::be.cyladex.g3.proto.endpoints.CyclePresetRequest), global::be.cyladex.g3.proto.endpoints.CyclePresetRequest.Parser, new[]{ "Address", "Direction" }, null, null, null, null),
            new pbr::GeneratedClrTypeInfo(typeof(global::be.cyladex.g3.proto.endpoints.SetTargetTemperatureRequest), global::be.cyladex.g3.proto.endpoints.SetTargetTemperatureRequest.Parser, new[]{ "Address", "Temperature" }, null, null, null, null),
            new pbr::GeneratedClrTypeInfo(typeof(global::be.cyladex.g3.proto.endpoints.StepTargetTemperatureRequest), global::be.cyladex.g3.proto.endpoints.StepTargetTemperatureRequest.Parser, new[]{ "Address", "Direction", "IncrementSteps" }, null, null, null, null),
            new pbr::GeneratedClrTypeInfo(typeof(global::be.cyladex.g3.proto.endpoints.IncrementPresetTemperatureRequest), global::be.cyladex.g3.proto.endpoints.IncrementPresetTemperatureRequest.Parser, new[]{ "Address", "PresetMode" }, null, null, null, null),
            new pbr::GeneratedClrTypeInfo(typeof(global::be.cyladex.g3.proto.endpoints.DecrementPresetTemperatureRequest), global::be.cyladex.g3.proto.endpoints.DecrementPresetTemperatureRequest.Parser, new[]{ "Address", "PresetMode" }, null, null, null, null),
            new pbr::GeneratedClrTypeInfo(typeof(global::be.cyladex.g3.proto.endpoints.SetPresetTemperatureRequest), global::be.cyladex.g3.proto.endpoints.SetPresetTemperatureRequest.Parser, new[]{ "Address", "PresetMode", "Temperature" }, null, null, null, null)
          }));
    }
  }

  public sealed partial class SetClimateModeRequest : pb::IMessage<SetClimateModeRequest>, pb::IBufferMessage {
    /// <summary>
    /// One parser is shared by all callers of this type. Its factory lambda creates a fresh empty
    /// request for every parse, and InternalMergeFrom then fills that request.
    /// </summary>
    private static readonly pb::MessageParser<SetClimateModeRequest> _parser = new pb::MessageParser<SetClimateModeRequest>(() => new SetClimateModeRequest());
    /// <summary>
    /// Holds fields read from the wire that this class does not recognize. It stays null until such
    /// a field is read or merged in, and null means there is nothing extra to hash, size or write.
    /// </summary>
    private pb::UnknownFieldSet _unknownFields;
    public static pb::MessageParser<SetClimateModeRequest> Parser { get { return _parser; } }
    /// <summary>
    /// Index 0 ties this class to the first message type in the file descriptor. It must match the
    /// position of SetClimateModeRequest in the type-info array built by the static constructor.
    /// </summary>
    public static pbr::MessageDescriptor Descriptor {
      get { return global::be.cyladex.g3.proto.endpoints.ClimateControlServiceReflection.Descriptor.MessageTypes[0]; }
    }
    pbr::MessageDescriptor pb::IMessage.Descriptor { get { return Descriptor; } }
    public SetClimateModeRequest() { }
    /// <summary>
    /// Deep-copies the Address through its Clone, so later changes to the copy's address do not
    /// reach other. The enum is copied by value and the unknown fields through
    /// UnknownFieldSet.Clone. A null other throws a NullReferenceException on the first field
    /// access.
    /// </summary>
    public SetClimateModeRequest(SetClimateModeRequest other) : this() {
      address_ = other.address_ != null ? other.address_.Clone() : null;
      climateMode_ = other.climateMode_;
      _unknownFields = pb::UnknownFieldSet.Clone(other._unknownFields);
    }
    public SetClimateModeRequest Clone() { return new SetClimateModeRequest(this); }
    public const int AddressFieldNumber = 1;
    private global::be.cyladex.g3.proto.endpoints.DeviceAddress address_;
    /// <summary>
    /// The setter stores the given reference as is, so a DeviceAddress assigned here stays shared
    /// with the caller. Assigning null makes the field absent for writing, sizing and hashing.
    /// </summary>
    public global::be.cyladex.g3.proto.endpoints.DeviceAddress Address {
      get { return address_; }
      set { address_ = value; }
    }
    public const int ClimateModeFieldNumber = 2;
    /// <summary>
    /// Starts at Undefined, which this class treats as unset: a request still at Undefined sends no
    /// field 2, adds nothing to the hash, and does not overwrite a target during MergeFrom.
    /// </summary>
    private global::be.cyladex.g3.proto.endpoints.ClimateMode climateMode_ = global::be.cyladex.g3.proto.endpoints.ClimateMode.Undefined;
    public global::be.cyladex.g3.proto.endpoints.ClimateMode ClimateMode {
      get { return climateMode_; }
      set { climateMode_ = value; }
    }
    public override bool Equals(object other) { return Equals(other as SetClimateModeRequest); }
    /// <summary>
    /// Compares Address by value through object.Equals, which also counts two nulls as equal, then
    /// ClimateMode, then the unknown-field sets. Two requests with the same known fields but
    /// different unknown fields are therefore not equal.
    /// </summary>
    public bool Equals(SetClimateModeRequest other) {
      if (ReferenceEquals(other, null)) return false;
      if (ReferenceEquals(other, this)) return true;
      if (!object.Equals(Address, other.Address)) return false;
      if (ClimateMode != other.ClimateMode) return false;
      return Equals(_unknownFields, other._unknownFields);
    }
    /// <summary>
    /// Starts from 1 and XORs in each member that is not at its initial value, using the same
    /// members as Equals, so equal requests hash alike. For example, a request with only
    /// ClimateMode set hashes to 1 ^ ClimateMode.GetHashCode().
    /// </summary>
    public override int GetHashCode() {
      int hash = 1;
      if (address_ != null) hash ^= Address.GetHashCode();
      if (ClimateMode != global::be.cyladex.g3.proto.endpoints.ClimateMode.Undefined) hash ^= ClimateMode.GetHashCode();
      if (_unknownFields != null) hash ^= _unknownFields.GetHashCode();
      return hash;
    }
    /// <summary>
    /// Produces the library's diagnostic JSON text for the message, for logs and debugging.
    /// </summary>
    public override string ToString() { return pb::JsonFormatter.ToDiagnosticString(this); }
    /// <summary>
    /// WriteRawMessage calls back into InternalWriteTo below, so both write paths produce the same
    /// bytes.
    /// </summary>
    public void WriteTo(pb::CodedOutputStream output) { output.WriteRawMessage(this); }
    /// <summary>
    /// Writes the fields in ascending field number, followed by any preserved unknown fields. Tag
    /// 10 is field 1 with wire type 2 (length-delimited): (1 &lt;&lt; 3) | 2 = 10. Tag 16 is field
    /// 2 with wire type 0 (varint): (2 &lt;&lt; 3) | 0 = 16.
    /// </summary>
    void pb::IBufferMessage.InternalWriteTo(ref pb::WriteContext output) {
      if (address_ != null) {
        output.WriteRawTag(10);
        output.WriteMessage(Address);
      }
      // A ClimateMode still at Undefined is left off the wire, so a reader that parses the bytes
      // gets Undefined back from the field's initializer.
      if (ClimateMode != global::be.cyladex.g3.proto.endpoints.ClimateMode.Undefined) {
        output.WriteRawTag(16);
        output.WriteEnum((int) ClimateMode);
      }
      if (_unknownFields != null) _unknownFields.WriteTo(ref output);
    }
    /// <summary>
    /// Must agree byte for byte with InternalWriteTo. Each present field costs one tag byte, since
    /// tags 10 and 16 fit in a single varint byte, plus its payload. ComputeMessageSize counts both
    /// the length prefix and the nested DeviceAddress body.
    /// </summary>
    public int CalculateSize() {
      int size = 0;
      if (address_ != null) size += 1 + pb::CodedOutputStream.ComputeMessageSize(Address);
      if (ClimateMode != global::be.cyladex.g3.proto.endpoints.ClimateMode.Undefined) size += 1 + pb::CodedOutputStream.ComputeEnumSize((int) ClimateMode);
      if (_unknownFields != null) size += _unknownFields.CalculateSize();
      return size;
    }
    /// <summary>
    /// A null other changes nothing. A present Address is merged into this request's address, which
    /// is created first if absent, rather than replacing it. ClimateMode is taken only when other's
    /// value is not Undefined, so a merge can never reset a set mode back to Undefined.
    /// </summary>
    public void MergeFrom(SetClimateModeRequest other) {
      if (other == null) return;
      if (other.address_ != null) {
        if (address_ == null) Address = new global::be.cyladex.g3.proto.endpoints.DeviceAddress();
        Address.MergeFrom(other.Address);
      }
      if (other.ClimateMode != global::be.cyladex.g3.proto.endpoints.ClimateMode.Undefined) ClimateMode = other.ClimateMode;
      _unknownFields = pb::UnknownFieldSet.MergeFrom(_unknownFields, other._unknownFields);
    }
    /// <summary>
    /// ReadRawMessage drives InternalMergeFrom. Values already in this request stay unless the
    /// input overwrites them.
    /// </summary>
    public void MergeFrom(pb::CodedInputStream input) { input.ReadRawMessage(this); }
    /// <summary>
    /// Reads tags until ReadTag returns 0 at the end of the input. If field 1 appears more than
    /// once, each occurrence merges into the current Address instead of replacing it. If field 2
    /// repeats, the last value read wins.
    /// </summary>
    void pb::IBufferMessage.InternalMergeFrom(ref pb::ParseContext input) {
      uint tag;
      while ((tag = input.ReadTag()) != 0) {
        switch(tag) {
          default:
            // Any tag other than 10 or 16 is stored as an unknown field and written back out
            // later. This includes field 1 or 2 arriving with an unexpected wire type; for
            // example, tag 8 (field 1 as a varint) lands here.
            _unknownFields = pb::UnknownFieldSet.MergeFieldFrom(_unknownFields, ref input);
            break;
          case 10: {
            if (address_ == null) Address = new global::be.cyladex.g3.proto.endpoints.DeviceAddress();
            input.ReadMessage(Address);
            break;
          }
          case 16: {
            // A C# enum cast does not check the number against the declared ClimateMode members,
            // so an unrecognized value read from the wire is kept and later written back
            // unchanged.
            ClimateMode = (global::be.cyladex.g3.proto.endpoints.ClimateMode) input.ReadEnum();
            break;
          }
        }
      }
    }
  }

  public sealed partial class CycleClimateModeRequest : pb::IMessage<CycleClimateModeRequest>, pb::IBufferMessage {
    /// <summary>
    /// Shared parser whose factory produces an empty CycleClimateModeRequest for each message being
    /// read.
    /// </summary>
    private static readonly pb::MessageParser<CycleClimateModeRequest> _parser = new pb::MessageParser<CycleClimateModeRequest>(() => new CycleClimateModeRequest());
    private pb::UnknownFieldSet _unknownFields;
    public static pb::MessageParser<CycleClimateModeRequest> Parser { get { return _parser; } }
    public static pbr::MessageDescriptor Descriptor {
      // Index 1 in MessageTypes must stay in step with this class's entry, the second, in the
      // type-info array of ClimateControlServiceReflection.
      get { return global::be.cyladex.g3.proto.endpoints.ClimateControlServiceReflection.Descriptor.MessageTypes[1]; }
    }
    pbr::MessageDescriptor pb::IMessage.Descriptor { get { return Descriptor; } }
    public CycleClimateModeRequest() { }
    /// <summary>
    /// Clones the Address so the two requests do not share one DeviceAddress. The direction is
    /// copied by value, and the unknown fields are cloned.
    /// </summary>
    public CycleClimateModeRequest(CycleClimateModeRequest other) : this() {
      address_ = other.address_ != null ? other.address_.Clone() : null;
      direction_ = other.direction_;
      _unknownFields = pb::UnknownFieldSet.Clone(other._unknownFields);
    }
    public CycleClimateModeRequest Clone() { return new CycleClimateModeRequest(this); }
    public const int AddressFieldNumber = 1;
    private global::be.cyladex.g3.proto.endpoints.DeviceAddress address_;
    /// <summary>
    /// Stores the assigned reference without copying it; null means the request is written with no
    /// field 1 at all.
    /// </summary>
    public global::be.cyladex.g3.proto.endpoints.DeviceAddress Address {
      get { return address_; }
      set { address_ = value; }
    }
    public const int DirectionFieldNumber = 2;
    /// <summary>
    /// Starts at Next, and Next is the value this class treats as unset. A request left at Next
    /// writes no field 2, and a receiver that parses it falls back to Next through this
    /// initializer, so both sides still agree on the direction.
    /// </summary>
    private global::be.cyladex.g3.proto.endpoints.CycleDirection direction_ = global::be.cyladex.g3.proto.endpoints.CycleDirection.Next;
    public global::be.cyladex.g3.proto.endpoints.CycleDirection Direction {
      get { return direction_; }
      set { direction_ = value; }
    }
    public override bool Equals(object other) { return Equals(other as CycleClimateModeRequest); }
    /// <summary>
    /// Address equality is delegated to DeviceAddress through object.Equals. Direction is compared
    /// as an enum value, and unknown fields must match as well.
    /// </summary>
    public bool Equals(CycleClimateModeRequest other) {
      if (ReferenceEquals(other, null)) return false;
      if (ReferenceEquals(other, this)) return true;
      if (!object.Equals(Address, other.Address)) return false;
      if (Direction != other.Direction) return false;
      return Equals(_unknownFields, other._unknownFields);
    }
    /// <summary>
    /// Direction joins the hash only when it differs from Next, mirroring the write rule. A request
    /// holding only an address hashes to 1 ^ Address.GetHashCode().
    /// </summary>
    public override int GetHashCode() {
      int hash = 1;
      if (address_ != null) hash ^= Address.GetHashCode();
      if (Direction != global::be.cyladex.g3.proto.endpoints.CycleDirection.Next) hash ^= Direction.GetHashCode();
      if (_unknownFields != null) hash ^= _unknownFields.GetHashCode();
      return hash;
    }
    public override string ToString() { return pb::JsonFormatter.ToDiagnosticString(this); }
    public void WriteTo(pb::CodedOutputStream output) { output.WriteRawMessage(this); }
    /// <summary>
    /// Uses the same layout as SetClimateModeRequest: tag 10 with the length-prefixed address, tag
    /// 16 with the direction as a varint, then any unknown fields.
    /// </summary>
    void pb::IBufferMessage.InternalWriteTo(ref pb::WriteContext output) {
      if (address_ != null) {
        output.WriteRawTag(10);
        output.WriteMessage(Address);
      }
      if (Direction != global::be.cyladex.g3.proto.endpoints.CycleDirection.Next) {
        output.WriteRawTag(16);
        output.WriteEnum((int) Direction);
      }
      if (_unknownFields != null) _unknownFields.WriteTo(ref output);
    }
    /// <summary>
    /// For example, with Address null and Direction set to a member whose number is between 1 and
    /// 127, the size is 1 tag byte + 1 varint byte = 2. A negative enum number would instead take
    /// 10 varint bytes.
    /// </summary>
    public int CalculateSize() {
      int size = 0;
      if (address_ != null) size += 1 + pb::CodedOutputStream.ComputeMessageSize(Address);
      if (Direction != global::be.cyladex.g3.proto.endpoints.CycleDirection.Next) size += 1 + pb::CodedOutputStream.ComputeEnumSize((int) Direction);
      if (_unknownFields != null) size += _unknownFields.CalculateSize();
      return size;
    }
    /// <summary>
    /// Direction is copied from other only when other's is not Next, so merging a request that asks
    /// for Next cannot switch an existing non-Next direction back.
    /// </summary>
    public void MergeFrom(CycleClimateModeRequest other) {
      if (other == null) return;
      if (other.address_ != null) {
        if (address_ == null) Address = new global::be.cyladex.g3.proto.endpoints.DeviceAddress();
        Address.MergeFrom(other.Address);
      }
      if (other.Direction != global::be.cyladex.g3.proto.endpoints.CycleDirection.Next) Direction = other.Direction;
      _unknownFields = pb::UnknownFieldSet.MergeFrom(_unknownFields, other._unknownFields);
    }
    public void MergeFrom(pb::CodedInputStream input) { input.ReadRawMessage(this); }
    /// <summary>
    /// Loops until ReadTag yields 0. Field 1 is merged into the existing address, field 2 replaces
    /// the direction, and anything else is kept as unknown.
    /// </summary>
    void pb::IBufferMessage.InternalMergeFrom(ref pb::ParseContext input) {
      uint tag;
      while ((tag = input.ReadTag()) != 0) {
        switch(tag) {
          default:
            _unknownFields = pb::UnknownFieldSet.MergeFieldFrom(_unknownFields, ref input);
            break;
          case 10: {
            if (address_ == null) Address = new global::be.cyladex.g3.proto.endpoints.DeviceAddress();
            input.ReadMessage(Address);
            break;
          }
          case 16: {
            // The number is cast without range checking, so a direction value this build does not
            // declare survives parsing and re-serialization.
            Direction = (global::be.cyladex.g3.proto.endpoints.CycleDirection) input.ReadEnum();
            break;
          }
        }
      }
    }
  }

  public sealed partial class SetSpeedModeRequest : pb::IMessage<SetSpeedModeRequest>, pb::IBufferMessage {
    /// <summary>
    /// Factory-backed parser shared by every caller; each ParseFrom call starts from a new
    /// SetSpeedModeRequest.
    /// </summary>
    private static readonly pb::MessageParser<SetSpeedModeRequest> _parser = new pb::MessageParser<SetSpeedModeRequest>(() => new SetSpeedModeRequest());
    private pb::UnknownFieldSet _unknownFields;
    public static pb::MessageParser<SetSpeedModeRequest> Parser { get { return _parser; } }
    public static pbr::MessageDescriptor Descriptor {
      // Index 2 selects this class's message type; it must stay matched to the third entry of the
      // type-info array.
      get { return global::be.cyladex.g3.proto.endpoints.ClimateControlServiceReflection.Descriptor.MessageTypes[2]; }
    }
    pbr::MessageDescriptor pb::IMessage.Descriptor { get { return Descriptor; } }
    public SetSpeedModeRequest() { }
    /// <summary>
    /// Copy constructor: the address is deep-copied, the speed value and the unknown-field set are
    /// carried over, and a null argument throws on the first field access.
    /// </summary>
    public SetSpeedModeRequest(SetSpeedModeRequest other) : this() {
      address_ = other.address_ != null ? other.address_.Clone() : null;
      speed_ = other.speed_;
      _unknownFields = pb::UnknownFieldSet.Clone(other._unknownFields);
    }
    public SetSpeedModeRequest Clone() { return new SetSpeedModeRequest(this); }
    public const int AddressFieldNumber = 1;
    private global::be.cyladex.g3.proto.endpoints.DeviceAddress address_;
    /// <summary>
    /// No copy is made on assignment, so the same DeviceAddress instance can end up inside several
    /// requests at once.
    /// </summary>
    public global::be.cyladex.g3.proto.endpoints.DeviceAddress Address {
      get { return address_; }
      set { address_ = value; }
    }
    public const int SpeedFieldNumber = 2;
    /// <summary>
    /// Undefined is both the starting value and the value treated as "not set". Such a speed is
    /// neither written nor merged, so an unset speed and an explicit Undefined cannot be told apart
    /// on the wire.
    /// </summary>
    private global::be.cyladex.g3.proto.endpoints.FanSpeed speed_ = global::be.cyladex.g3.proto.endpoints.FanSpeed.Undefined;
    public global::be.cyladex.g3.proto.endpoints.FanSpeed Speed {
      get { return speed_; }
      set { speed_ = value; }
    }
    public override bool Equals(object other) { return Equals(other as SetSpeedModeRequest); }
    /// <summary>
    /// Each check returns false at the first difference: the reference test first, then Address,
    /// then Speed, then unknown fields.
    /// </summary>
    public bool Equals(SetSpeedModeRequest other) {
      if (ReferenceEquals(other, null)) return false;
      if (ReferenceEquals(other, this)) return true;
      if (!object.Equals(Address, other.Address)) return false;
      if (Speed != other.Speed) return false;
      return Equals(_unknownFields, other._unknownFields);
    }
    /// <summary>
    /// Mirrors Equals over the same members, skipping an Undefined speed and a null address, so two
    /// requests that compare equal get the same hash.
    /// </summary>
    public override int GetHashCode() {
      int hash = 1;
      if (address_ != null) hash ^= Address.GetHashCode();
      if (Speed != global::be.cyladex.g3.proto.endpoints.FanSpeed.Undefined) hash ^= Speed.GetHashCode();
      if (_unknownFields != null) hash ^= _unknownFields.GetHashCode();
      return hash;
    }
    public override string ToString() { return pb::JsonFormatter.ToDiagnosticString(this); }
    public void WriteTo(pb::CodedOutputStream output) { output.WriteRawMessage(this); }
    /// <summary>
    /// Tag 10 carries the address as a length-delimited nested message, and tag 16 carries the
    /// speed as a varint. Unknown fields follow last, so bytes this class did not understand are
    /// passed on.
    /// </summary>
    void pb::IBufferMessage.InternalWriteTo(ref pb::WriteContext output) {
      if (address_ != null) {
        output.WriteRawTag(10);
        output.WriteMessage(Address);
      }
      if (Speed != global::be.cyladex.g3.proto.endpoints.FanSpeed.Undefined) {
        output.WriteRawTag(16);
        output.WriteEnum((int) Speed);
      }
      if (_unknownFields != null) _unknownFields.WriteTo(ref output);
    }
    /// <summary>
    /// Sums the same pieces InternalWriteTo emits. For example, an address whose body is 4 bytes
    /// costs 1 tag byte + 1 length byte + 4 = 6, and a speed numbered 3 costs 2 more, giving 8.
    /// </summary>
    public int CalculateSize() {
      int size = 0;
      if (address_ != null) size += 1 + pb::CodedOutputStream.ComputeMessageSize(Address);
      if (Speed != global::be.cyladex.g3.proto.endpoints.FanSpeed.Undefined) size += 1 + pb::CodedOutputStream.ComputeEnumSize((int) Speed);
      if (_unknownFields != null) size += _unknownFields.CalculateSize();
      return size;
    }
    /// <summary>
    /// Follows the same rule as the other requests: the address merges deeply, Speed is copied only
    /// when it is not Undefined, and unknown fields from both sides are combined.
    /// </summary>
    public void MergeFrom(SetSpeedModeRequest other) {
      if (other == null) return;
      if (other.address_ != null) {
        if (address_ == null) Address = new global::be.cyladex.g3.proto.endpoints.DeviceAddress();
        Address.MergeFrom(other.Address);
      }
      if (other.Speed != global::be.cyladex.g3.proto.endpoints.FanSpeed.Undefined) Speed = other.Speed;
      _unknownFields = pb::UnknownFieldSet.MergeFrom(_unknownFields, other._unknownFields);
    }
    /// <summary>
    /// The stream is read through ReadRawMessage, which hands control to InternalMergeFrom below.
    /// </summary>
    public void MergeFrom(pb::CodedInputStream input) { input.ReadRawMessage(this); }
    /// <summary>
    /// Consumes tags until ReadTag returns 0. Tag 10 reads a nested address into the existing
    /// instance, and tag 16 reads the speed; any other tag goes to the unknown-field set.
    /// </summary>
    void pb::IBufferMessage.InternalMergeFrom(ref pb::ParseContext input) {
      uint tag;
      while ((tag = input.ReadTag()) != 0) {
        switch(tag) {
          default:
            _unknownFields = pb::UnknownFieldSet.MergeFieldFrom(_unknownFields, ref input);
            break;
          case 10: {
            if (address_ == null) Address = new global::be.cyladex.g3.proto.endpoints.DeviceAddress();
            input.ReadMessage(Address);
            break;
          }
          case 16: {
            // An undeclared FanSpeed number passes through the cast unchecked and is kept as read.
            Speed = (global::be.cyladex.g3.proto.endpoints.FanSpeed) input.ReadEnum();
            break;
          }
        }
      }
    }
  }

  public sealed partial class CycleFanSpeedRequest : pb::IMessage<CycleFanSpeedRequest>, pb::IBufferMessage {
    /// <summary>
    /// Parser for CycleFanSpeedRequest; its lambda gives each parse its own empty instance.
    /// </summary>
    private static readonly pb::MessageParser<CycleFanSpeedRequest> _parser = new pb::MessageParser<CycleFanSpeedRequest>(() => new CycleFanSpeedRequest());
    private pb::UnknownFieldSet _unknownFields;
    public static pb::MessageParser<CycleFanSpeedRequest> Parser { get { return _parser; } }
    public static pbr::MessageDescriptor Descriptor {
      // Index 3 matches the fourth entry registered in the static constructor of
      // ClimateControlServiceReflection.
      get { return global::be.cyladex.g3.proto.endpoints.ClimateControlServiceReflection.Descriptor.MessageTypes[3]; }
    }
    pbr::MessageDescriptor pb::IMessage.Descriptor { get { return Descriptor; } }
    public CycleFanSpeedRequest() { }
    /// <summary>
    /// Produces an independent address by cloning it, while the direction is copied by value and
    /// the unknown fields are cloned.
    /// </summary>
    public CycleFanSpeedRequest(CycleFanSpeedRequest other) : this() {
      address_ = other.address_ != null ? other.address_.Clone() : null;
      direction_ = other.direction_;
      _unknownFields = pb::UnknownFieldSet.Clone(other._unknownFields);
    }
    public CycleFanSpeedRequest Clone() { return new CycleFanSpeedRequest(this); }
    public const int AddressFieldNumber = 1;
    private global::be.cyladex.g3.proto.endpoints.DeviceAddress address_;
    /// <summary>
    /// Plain reference storage with no null check; null simply leaves field 1 out of the output and
    /// the size.
    /// </summary>
    public global::be.cyladex.g3.proto.endpoints.DeviceAddress Address {
      get { return address_; }
      set { address_ = value; }
    }
    public const int DirectionFieldNumber = 2;
    /// <summary>
    /// Starts at Next, which the writer, hash and merge all treat as the absent value. Only a
    /// direction other than Next produces bytes for field 2.
    /// </summary>
    private global::be.cyladex.g3.proto.endpoints.CycleDirection direction_ = global::be.cyladex.g3.proto.endpoints.CycleDirection.Next;
    public global::be.cyladex.g3.proto.endpoints.CycleDirection Direction {
      get { return direction_; }
      set { direction_ = value; }
    }
    public override bool Equals(object other) { return Equals(other as CycleFanSpeedRequest); }
    /// <summary>
    /// Two requests are equal only if their addresses are equal by value, their directions match,
    /// and their unknown-field sets are equal.
    /// </summary>
    public bool Equals(CycleFanSpeedRequest other) {
      if (ReferenceEquals(other, null)) return false;
      if (ReferenceEquals(other, this)) return true;
      if (!object.Equals(Address, other.Address)) return false;
      if (Direction != other.Direction) return false;
      return Equals(_unknownFields, other._unknownFields);
    }
    /// <summary>
    /// XOR of 1 with the hashes of the non-default members; a request with nothing set hashes to
    /// exactly 1.
    /// </summary>
    public override int GetHashCode() {
      int hash = 1;
      if (address_ != null) hash ^= Address.GetHashCode();
      if (Direction != global::be.cyladex.g3.proto.endpoints.CycleDirection.Next) hash ^= Direction.GetHashCode();
      if (_unknownFields != null) hash ^= _unknownFields.GetHashCode();
      return hash;
    }
    public override string ToString() { return pb::JsonFormatter.ToDiagnosticString(this); }
    public void WriteTo(pb::CodedOutputStream output) { output.WriteRawMessage(this); }
    /// <summary>
    /// Output order is field 1, then field 2, then unknown fields. For example, a request with no
    /// address and Direction Next writes nothing unless unknown fields exist.
    /// </summary>
    void pb::IBufferMessage.InternalWriteTo(ref pb::WriteContext output) {
      if (address_ != null) {
        output.WriteRawTag(10);
        output.WriteMessage(Address);
      }
      if (Direction != global::be.cyladex.g3.proto.endpoints.CycleDirection.Next) {
        output.WriteRawTag(16);
        output.WriteEnum((int) Direction);
      }
      if (_unknownFields != null) _unknownFields.WriteTo(ref output);
    }
    /// <summary>
    /// The size is 0 for a request with no address, Direction Next and no unknown fields, matching
    /// the empty output of InternalWriteTo.
    /// </summary>
    public int CalculateSize() {
      int size = 0;
      if (address_ != null) size += 1 + pb::CodedOutputStream.ComputeMessageSize(Address);
      if (Direction != global::be.cyladex.g3.proto.endpoints.CycleDirection.Next) size += 1 + pb::CodedOutputStream.ComputeEnumSize((int) Direction);
      if (_unknownFields != null) size += _unknownFields.CalculateSize();
      return size;
    }
    /// <summary>
    /// Direction is replaced only when other's direction is not Next, and a present address is
    /// merged into ours, which is created first if needed.
    /// </summary>
    public void MergeFrom(CycleFanSpeedRequest other) {
      if (other == null) return;
      if (other.address_ != null) {
        if (address_ == null) Address = new global::be.cyladex.g3.proto.endpoints.DeviceAddress();
        Address.MergeFrom(other.Address);
      }
      if (other.Direction != global::be.cyladex.g3.proto.endpoints.CycleDirection.Next) Direction = other.Direction;
      _unknownFields = pb::UnknownFieldSet.MergeFrom(_unknownFields, other._unknownFields);
    }
    public void MergeFrom(pb::CodedInputStream input) { input.ReadRawMessage(this); }
    /// <summary>
    /// Reads tags until ReadTag returns 0; tag 10 and tag 16 are the only ones recognized here.
    /// </summary>
    void pb::IBufferMessage.InternalMergeFrom(ref pb::ParseContext input) {
      uint tag;
      while ((tag = input.ReadTag()) != 0) {
        switch(tag) {
          default:
            _unknownFields = pb::UnknownFieldSet.MergeFieldFrom(_unknownFields, ref input);
            break;
          case 10: {
            if (address_ == null) Address = new global::be.cyladex.g3.proto.endpoints.DeviceAddress();
            input.ReadMessage(Address);
            break;
          }
          case 16: {
            // The value read is cast straight to CycleDirection with no check that it is a
            // declared member.
            Direction = (global::be.cyladex.g3.proto.endpoints.CycleDirection) input.ReadEnum();
            break;
          }
        }
      }
    }
  }

  public sealed partial class SetPresetModeRequest : pb::IMessage<SetPresetModeRequest>, pb::IBufferMessage {
    /// <summary>
    /// Parser for SetPresetModeRequest; each message read starts from a new empty request made by
    /// the lambda.
    /// </summary>
    private static readonly pb::MessageParser<SetPresetModeRequest> _parser = new pb::MessageParser<SetPresetModeRequest>(() => new SetPresetModeRequest());
    private pb::UnknownFieldSet _unknownFields;
    public static pb::MessageParser<SetPresetModeRequest> Parser { get { return _parser; } }
    public static pbr::MessageDescriptor Descriptor {
      // Index 4 must keep pointing at this message's position in the descriptor and in the
      // type-info array.
      get { return global::be.cyladex.g3.proto.endpoints.ClimateControlServiceReflection.Descriptor.MessageTypes[4]; }
    }
    pbr::MessageDescriptor pb::IMessage.Descriptor { get { return Descriptor; } }
    public SetPresetModeRequest() { }
    /// <summary>
    /// The address is cloned rather than shared, while the preset mode, an enum, is copied by
    /// value.
    /// </summary>
    public SetPresetModeRequest(SetPresetModeRequest other) : this() {
      address_ = other.address_ != null ? other.address_.Clone() : null;
      presetMode_ = other.presetMode_;
      _unknownFields = pb::UnknownFieldSet.Clone(other._unknownFields);
    }
    public SetPresetModeRequest Clone() { return new SetPresetModeRequest(this); }
    public const int AddressFieldNumber = 1;
    private global::be.cyladex.g3.proto.endpoints.DeviceAddress address_;
    /// <summary>
    /// The setter keeps the caller's DeviceAddress instance itself, so changes the caller makes to
    /// it afterwards show up in this request.
    /// </summary>
    public global::be.cyladex.g3.proto.endpoints.DeviceAddress Address {
      get { return address_; }
      set { address_ = value; }
    }
    public const int PresetModeFieldNumber = 2;
    /// <summary>
    /// PresetMode starts at Undefined. Because Undefined is skipped when writing and merging, a
    /// request still at Undefined looks on the wire like one that never set the mode.
    /// </summary>
    private global::be.cyladex.g3.proto.endpoints.PresetMode presetMode_ = global::be.cyladex.g3.proto.endpoints.PresetMode.Undefined;
    public global::be.cyladex.g3.proto.endpoints.PresetMode PresetMode {
      get { return presetMode_; }
      set { presetMode_ = value; }
    }
    public override bool Equals(object other) { return Equals(other as SetPresetModeRequest); }
    /// <summary>
    /// Checks identity first as a shortcut, then Address, PresetMode and unknown fields in that
    /// order.
    /// </summary>
    public bool Equals(SetPresetModeRequest other) {
      if (ReferenceEquals(other, null)) return false;
      if (ReferenceEquals(other, this)) return true;
      if (!object.Equals(Address, other.Address)) return false;
      if (PresetMode != other.PresetMode) return false;
      return Equals(_unknownFields, other._unknownFields);
    }
    /// <summary>
    /// Null addresses and an Undefined preset mode add nothing to the hash, the same members Equals
    /// treats as matching when both sides are unset.
    /// </summary>
    public override int GetHashCode() {
      int hash = 1;
      if (address_ != null) hash ^= Address.GetHashCode();
      if (PresetMode != global::be.cyladex.g3.proto.endpoints.PresetMode.Undefined) hash ^= PresetMode.GetHashCode();
      if (_unknownFields != null) hash ^= _unknownFields.GetHashCode();
      return hash;
    }
    public override string ToString() { return pb::JsonFormatter.ToDiagnosticString(this); }
    public void WriteTo(pb::CodedOutputStream output) { output.WriteRawMessage(this); }
    /// <summary>
    /// Tag 10 holds the length-prefixed address and tag 16 the preset mode as a varint; unknown
    /// fields are appended after them.
    /// </summary>
    void pb::IBufferMessage.InternalWriteTo(ref pb::WriteContext output) {
      if (address_ != null) {
        output.WriteRawTag(10);
        output.WriteMessage(Address);
      }
      if (PresetMode != global::be.cyladex.g3.proto.endpoints.PresetMode.Undefined) {
        output.WriteRawTag(16);
        output.WriteEnum((int) PresetMode);
      }
      if (_unknownFields != null) _unknownFields.WriteTo(ref output);
    }
    /// <summary>
    /// With only PresetMode set to a member numbered below 128, the size is 1 + 1 = 2 bytes. A
    /// larger or negative number would need more varint bytes, which ComputeEnumSize accounts for.
    /// </summary>
    public int CalculateSize() {
      int size = 0;
      if (address_ != null) size += 1 + pb::CodedOutputStream.ComputeMessageSize(Address);
      if (PresetMode != global::be.cyladex.g3.proto.endpoints.PresetMode.Undefined) size += 1 + pb::CodedOutputStream.ComputeEnumSize((int) PresetMode);
      if (_unknownFields != null) size += _unknownFields.CalculateSize();
      return size;
    }
    /// <summary>
    /// A present address is merged recursively into ours. PresetMode is taken only when other's
    /// mode is not Undefined, so an unset mode in other leaves ours unchanged.
    /// </summary>
    public void MergeFrom(SetPresetModeRequest other) {
      if (other == null) return;
      if (other.address_ != null) {
        if (address_ == null) Address = new global::be.cyladex.g3.proto.endpoints.DeviceAddress();
        Address.MergeFrom(other.Address);
      }
      if (other.PresetMode != global::be.cyladex.g3.proto.endpoints.PresetMode.Undefined) PresetMode = other.PresetMode;
      _unknownFields = pb::UnknownFieldSet.MergeFrom(_unknownFields, other._unknownFields);
    }
    public void MergeFrom(pb::CodedInputStream input) { input.ReadRawMessage(this); }
    /// <summary>
    /// Each loop pass reads one tag; a zero tag ends the loop at the end of the input. A later
    /// field 2 overwrites an earlier one.
    /// </summary>
    void pb::IBufferMessage.InternalMergeFrom(ref pb::ParseContext input) {
      uint tag;
      while ((tag = input.ReadTag()) != 0) {
        switch(tag) {
          default:
            _unknownFields = pb::UnknownFieldSet.MergeFieldFrom(_unknownFields, ref input);
            break;
          case 10: {
            if (address_ == null) Address = new global::be.cyladex.g3.proto.endpoints.DeviceAddress();
            input.ReadMessage(Address);
            break;
          }
          case 16: {
            // Any number in the enum field is accepted and cast, even one PresetMode does not
            // declare.
            PresetMode = (global::be.cyladex.g3.proto.endpoints.PresetMode) input.ReadEnum();
            break;
          }
        }
      }
    }
  }

  public sealed partial class CyclePresetRequest : pb::IMessage<CyclePresetRequest>, pb::IBufferMessage {
    /// <summary>
    /// Parser for CyclePresetRequest; parsing a message starts from the empty instance its lambda
    /// creates.
    /// </summary>
    private static readonly pb::MessageParser<CyclePresetRequest> _parser = new pb::MessageParser<CyclePresetRequest>(() => new CyclePresetRequest());
    private pb::UnknownFieldSet _unknownFields;
    public static pb::MessageParser<CyclePresetRequest> Parser { get { return _parser; } }
    public static pbr::MessageDescriptor Descriptor {
      // Index 5 links this class to the sixth message type, in the same order as the type-info
      // array.
      get { return global::be.cyladex.g3.proto.endpoints.ClimateControlServiceReflection.Descriptor.MessageTypes[5]; }
    }
    pbr::MessageDescriptor pb::IMessage.Descriptor { get { return Descriptor; } }
    public CyclePresetRequest() { }
    /// <summary>
    /// The copy gets its own cloned DeviceAddress, while the direction and a cloned unknown-field
    /// set are carried over.
    /// </summary>
    public CyclePresetRequest(CyclePresetRequest other) : this() {
      address_ = other.address_ != null ? other.address_.Clone() : null;
      direction_ = other.direction_;
      _unknownFields = pb::UnknownFieldSet.Clone(other._unknownFields);
    }
    public CyclePresetRequest Clone() { return new CyclePresetRequest(this); }
    public const int AddressFieldNumber = 1;
    private global::be.cyladex.g3.proto.endpoints.DeviceAddress address_;
    /// <summary>
    /// The setter assigns the reference directly, without a null check or a copy.
    /// </summary>
    public global::be.cyladex.g3.proto.endpoints.DeviceAddress Address {
      get { return address_; }
      set { address_ = value; }
    }
    public const int DirectionFieldNumber = 2;
    /// <summary>
    /// Next is the starting direction and doubles as the "absent" value. It is not sent, so a
    /// receiver sees Next from its own initializer.
    /// </summary>
    private global::be.cyladex.g3.proto.endpoints.CycleDirection direction_ = global::be.cyladex.g3.proto.endpoints.CycleDirection.Next;
    public global::be.cyladex.g3.proto.endpoints.CycleDirection Direction {
      get { return direction_; }
      set { direction_ = value; }
    }
    public override bool Equals(object other) { return Equals(other as CyclePresetRequest); }
    /// <summary>
    /// Direction is compared as a plain enum value; Address uses DeviceAddress equality, and two
    /// null addresses match.
    /// </summary>
    public bool Equals(CyclePresetRequest other) {
      if (ReferenceEquals(other, null)) return false;
      if (ReferenceEquals(other, this)) return true;
      if (!object.Equals(Address, other.Address)) return false;
      if (Direction != other.Direction) return false;
      return Equals(_unknownFields, other._unknownFields);
    }
    /// <summary>
    /// Builds the hash from 1 by XOR over the address, a direction other than Next, and unknown
    /// fields, the same members Equals compares.
    /// </summary>
    public override int GetHashCode() {
      int hash = 1;
      if (address_ != null) hash ^= Address.GetHashCode();
      if (Direction != global::be.cyladex.g3.proto.endpoints.CycleDirection.Next) hash ^= Direction.GetHashCode();
      if (_unknownFields != null) hash ^= _unknownFields.GetHashCode();
      return hash;
    }
    public override string ToString() { return pb::JsonFormatter.ToDiagnosticString(this); }
    public void WriteTo(pb::CodedOutputStream output) { output.WriteRawMessage(this); }
    /// <summary>
    /// Field 1 goes out as tag 10 followed by a length and the address bytes. Field 2 goes out as
    /// tag 16 and a varint, only when Direction is not Next.
    /// </summary>
    void pb::IBufferMessage.InternalWriteTo(ref pb::WriteContext output) {
      if (address_ != null) {
        output.WriteRawTag(10);
        output.WriteMessage(Address);
      }
      if (Direction != global::be.cyladex.g3.proto.endpoints.CycleDirection.Next) {
        output.WriteRawTag(16);
        output.WriteEnum((int) Direction);
      }
      if (_unknownFields != null) _unknownFields.WriteTo(ref output);
    }
    /// <summary>
    /// Each present field costs one byte of tag; the nested address adds its own length prefix
    /// through ComputeMessageSize.
    /// </summary>
    public int CalculateSize() {
      int size = 0;
      if (address_ != null) size += 1 + pb::CodedOutputStream.ComputeMessageSize(Address);
      if (Direction != global::be.cyladex.g3.proto.endpoints.CycleDirection.Next) size += 1 + pb::CodedOutputStream.ComputeEnumSize((int) Direction);
      if (_unknownFields != null) size += _unknownFields.CalculateSize();
      return size;
    }
    /// <summary>
    /// A direction of Next in other is skipped, so merging can change the direction only to a value
    /// other than Next.
    /// </summary>
    public void MergeFrom(CyclePresetRequest other) {
      if (other == null) return;
      if (other.address_ != null) {
        if (address_ == null) Address = new global::be.cyladex.g3.proto.endpoints.DeviceAddress();
        Address.MergeFrom(other.Address);
      }
      if (other.Direction != global::be.cyladex.g3.proto.endpoints.CycleDirection.Next) Direction = other.Direction;
      _unknownFields = pb::UnknownFieldSet.MergeFrom(_unknownFields, other._unknownFields);
    }
    public void MergeFrom(pb::CodedInputStream input) { input.ReadRawMessage(this); }
    /// <summary>
    /// Reads until ReadTag returns 0; unrecognized tags go to _unknownFields instead of being
    /// dropped.
    /// </summary>
    void pb::IBufferMessage.InternalMergeFrom(ref pb::ParseContext input) {
      uint tag;
      while ((tag = input.ReadTag()) != 0) {
        switch(tag) {
          default:
            _unknownFields = pb::UnknownFieldSet.MergeFieldFrom(_unknownFields, ref input);
            break;
          case 10: {
            if (address_ == null) Address = new global::be.cyladex.g3.proto.endpoints.DeviceAddress();
            input.ReadMessage(Address);
            break;
          }
          case 16: {
            // The raw number from the wire becomes a CycleDirection without any validation.
            Direction = (global::be.cyladex.g3.proto.endpoints.CycleDirection) input.ReadEnum();
            break;
          }
        }
      }
    }
  }

  public sealed partial class SetTargetTemperatureRequest : pb::IMessage<SetTargetTemperatureRequest>, pb::IBufferMessage {
    /// <summary>
    /// Parser for SetTargetTemperatureRequest; each parse starts from an empty instance made by the
    /// factory.
    /// </summary>
    private static readonly pb::MessageParser<SetTargetTemperatureRequest> _parser = new pb::MessageParser<SetTargetTemperatureRequest>(() => new SetTargetTemperatureRequest());
    private pb::UnknownFieldSet _unknownFields;
    public static pb::MessageParser<SetTargetTemperatureRequest> Parser { get { return _parser; } }
    public static pbr::MessageDescriptor Descriptor {
      // Index 6 selects this class's entry in the descriptor's message list and must match the
      // seventh type-info entry.
      get { return global::be.cyladex.g3.proto.endpoints.ClimateControlServiceReflection.Descriptor.MessageTypes[6]; }
    }
    pbr::MessageDescriptor pb::IMessage.Descriptor { get { return Descriptor; } }
    public SetTargetTemperatureRequest() { }
    /// <summary>
    /// Clones the address, while the float temperature and a clone of the unknown fields are copied
    /// over.
    /// </summary>
    public SetTargetTemperatureRequest(SetTargetTemperatureRequest other) : this() {
      address_ = other.address_ != null ? other.address_.Clone() : null;
      temperature_ = other.temperature_;
      _unknownFields = pb::UnknownFieldSet.Clone(other._unknownFields);
    }
    public SetTargetTemperatureRequest Clone() { return new SetTargetTemperatureRequest(this); }
    public const int AddressFieldNumber = 1;
    private global::be.cyladex.g3.proto.endpoints.DeviceAddress address_;
    /// <summary>
    /// The assigned DeviceAddress is stored by reference; null leaves field 1 out of the output.
    /// </summary>
    public global::be.cyladex.g3.proto.endpoints.DeviceAddress Address {
      get { return address_; }
      set { address_ = value; }
    }
    public const int TemperatureFieldNumber = 2;
    /// <summary>
    /// A float, so field 2 travels as a fixed 4-byte value. 0 is the value treated as unset: a
    /// temperature of exactly 0 is not written and is read back as 0.
    /// </summary>
    private float temperature_;
    public float Temperature {
      get { return temperature_; }
      set { temperature_ = value; }
    }
    public override bool Equals(object other) { return Equals(other as SetTargetTemperatureRequest); }
    /// <summary>
    /// Compares the temperature by bit pattern rather than with ==, so two NaNs with identical bits
    /// count as equal, while 0.0 and -0.0 count as different.
    /// </summary>
    public bool Equals(SetTargetTemperatureRequest other) {
      if (ReferenceEquals(other, null)) return false;
      if (ReferenceEquals(other, this)) return true;
      if (!object.Equals(Address, other.Address)) return false;
      if (!pbc::ProtobufEqualityComparers.BitwiseSingleEqualityComparer.Equals(Temperature, other.Temperature)) return false;
      return Equals(_unknownFields, other._unknownFields);
    }
    /// <summary>
    /// Temperature joins the hash only when it compares unequal to 0F. -0.0 compares equal to 0F
    /// and so is left out, while NaN is hashed through the same bitwise comparer Equals uses.
    /// </summary>
    public override int GetHashCode() {
      int hash = 1;
      if (address_ != null) hash ^= Address.GetHashCode();
      if (Temperature != 0F) hash ^= pbc::ProtobufEqualityComparers.BitwiseSingleEqualityComparer.GetHashCode(Temperature);
      if (_unknownFields != null) hash ^= _unknownFields.GetHashCode();
      return hash;
    }
    public override string ToString() { return pb::JsonFormatter.ToDiagnosticString(this); }
    public void WriteTo(pb::CodedOutputStream output) { output.WriteRawMessage(this); }
    /// <summary>
    /// Temperature is written when it is not 0F, a test that NaN passes and -0.0 fails. Tag 21 is
    /// field 2 with wire type 5 (32-bit): (2 &lt;&lt; 3) | 5 = 21.
    /// </summary>
    void pb::IBufferMessage.InternalWriteTo(ref pb::WriteContext output) {
      if (address_ != null) {
        output.WriteRawTag(10);
        output.WriteMessage(Address);
      }
      if (Temperature != 0F) {
        output.WriteRawTag(21);
        output.WriteFloat(Temperature);
      }
      if (_unknownFields != null) _unknownFields.WriteTo(ref output);
    }
    /// <summary>
    /// A present temperature always costs 1 tag byte + 4 data bytes = 5, whatever its value. Only
    /// the address size depends on content.
    /// </summary>
    public int CalculateSize() {
      int size = 0;
      if (address_ != null) size += 1 + pb::CodedOutputStream.ComputeMessageSize(Address);
      if (Temperature != 0F) size += 1 + 4;
      if (_unknownFields != null) size += _unknownFields.CalculateSize();
      return size;
    }
    /// <summary>
    /// Temperature is taken from other only when it is not 0F, so merging a request with 0 or -0.0
    /// keeps our current value; NaN does overwrite it.
    /// </summary>
    public void MergeFrom(SetTargetTemperatureRequest other) {
      if (other == null) return;
      if (other.address_ != null) {
        if (address_ == null) Address = new global::be.cyladex.g3.proto.endpoints.DeviceAddress();
        Address.MergeFrom(other.Address);
      }
      if (other.Temperature != 0F) Temperature = other.Temperature;
      _unknownFields = pb::UnknownFieldSet.MergeFrom(_unknownFields, other._unknownFields);
    }
    public void MergeFrom(pb::CodedInputStream input) { input.ReadRawMessage(this); }
    /// <summary>
    /// Recognizes tag 10 for the address and tag 21 for the float. A field 2 sent with another wire
    /// type does not match 21 and is kept as unknown.
    /// </summary>
    void pb::IBufferMessage.InternalMergeFrom(ref pb::ParseContext input) {
      uint tag;
      while ((tag = input.ReadTag()) != 0) {
        switch(tag) {
          default:
            _unknownFields = pb::UnknownFieldSet.MergeFieldFrom(_unknownFields, ref input);
            break;
          case 10: {
            if (address_ == null) Address = new global::be.cyladex.g3.proto.endpoints.DeviceAddress();
            input.ReadMessage(Address);
            break;
          }
          case 21: {
            // ReadFloat consumes exactly four little-endian bytes, the fixed 32-bit encoding
            // matching WriteFloat.
            Temperature = input.ReadFloat();
            break;
          }
        }
      }
    }
  }

  public sealed partial class StepTargetTemperatureRequest : pb::IMessage<StepTargetTemperatureRequest>, pb::IBufferMessage {
    /// <summary>
    /// Parser for StepTargetTemperatureRequest; the lambda yields a new empty request for every
    /// message parsed.
    /// </summary>
    private static readonly pb::MessageParser<StepTargetTemperatureRequest> _parser = new pb::MessageParser<StepTargetTemperatureRequest>(() => new StepTargetTemperatureRequest());
    private pb::UnknownFieldSet _unknownFields;
    public static pb::MessageParser<StepTargetTemperatureRequest> Parser { get { return _parser; } }
    public static pbr::MessageDescriptor Descriptor {
      // Index 7 must stay aligned with the eighth entry of the type-info array built by the static
      // constructor.
      get { return global::be.cyladex.g3.proto.endpoints.ClimateControlServiceReflection.Descriptor.MessageTypes[7]; }
    }
    pbr::MessageDescriptor pb::IMessage.Descriptor { get { return Descriptor; } }
    public StepTargetTemperatureRequest() { }
    /// <summary>
    /// Three known fields are carried over: a cloned address, the direction and the step count. The
    /// unknown fields are cloned as well.
    /// </summary>
    public StepTargetTemperatureRequest(StepTargetTemperatureRequest other) : this() {
      address_ = other.address_ != null ? other.address_.Clone() : null;
      direction_ = other.direction_;
      incrementSteps_ = other.incrementSteps_;
      _unknownFields = pb::UnknownFieldSet.Clone(other._unknownFields);
    }
    public StepTargetTemperatureRequest Clone() { return new StepTargetTemperatureRequest(this); }
    public const int AddressFieldNumber = 1;
    private global::be.cyladex.g3.proto.endpoints.DeviceAddress address_;
    /// <summary>
    /// Holds the caller's DeviceAddress by reference, without a copy.
    /// </summary>
    public global::be.cyladex.g3.proto.endpoints.DeviceAddress Address {
      get { return address_; }
      set { address_ = value; }
    }
    public const int DirectionFieldNumber = 2;
    /// <summary>
    /// Up is the starting direction and the value treated as unset. A request left at Up writes no
    /// field 2, and the reader restores Up from this same initializer.
    /// </summary>
    private global::be.cyladex.g3.proto.endpoints.StepDirection direction_ = global::be.cyladex.g3.proto.endpoints.StepDirection.Up;
    public global::be.cyladex.g3.proto.endpoints.StepDirection Direction {
      get { return direction_; }
      set { direction_ = value; }
    }
    public const int IncrementStepsFieldNumber = 3;
    /// <summary>
    /// Plain int with 0 as the unset value. This class places no range limit on it, so negative
    /// counts are stored and sent as given.
    /// </summary>
    private int incrementSteps_;
    public int IncrementSteps {
      get { return incrementSteps_; }
      set { incrementSteps_ = value; }
    }
    public override bool Equals(object other) { return Equals(other as StepTargetTemperatureRequest); }
    /// <summary>
    /// All three known fields and the unknown fields must match. IncrementSteps is compared as a
    /// plain integer.
    /// </summary>
    public bool Equals(StepTargetTemperatureRequest other) {
      if (ReferenceEquals(other, null)) return false;
      if (ReferenceEquals(other, this)) return true;
      if (!object.Equals(Address, other.Address)) return false;
      if (Direction != other.Direction) return false;
      if (IncrementSteps != other.IncrementSteps) return false;
      return Equals(_unknownFields, other._unknownFields);
    }
    /// <summary>
    /// XOR of 1 with the hashes of the address, a direction other than Up, a nonzero step count and
    /// unknown fields. For example, with only IncrementSteps = 2 set, the hash is 1 ^ 2 = 3.
    /// </summary>
    public override int GetHashCode() {
      int hash = 1;
      if (address_ != null) hash ^= Address.GetHashCode();
      if (Direction != global::be.cyladex.g3.proto.endpoints.StepDirection.Up) hash ^= Direction.GetHashCode();
      if (IncrementSteps != 0) hash ^= IncrementSteps.GetHashCode();
      if (_unknownFields != null) hash ^= _unknownFields.GetHashCode();
      return hash;
    }
    public override string ToString() { return pb::JsonFormatter.ToDiagnosticString(this); }
    public void WriteTo(pb::CodedOutputStream output) { output.WriteRawMessage(this); }
    /// <summary>
    /// Writes up to three fields in order: tag 10 for the address, tag 16 for the direction, and
    /// tag 24 for the step count. Tag 24 is field 3 as a varint: (3 &lt;&lt; 3) | 0 = 24.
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
      if (IncrementSteps != 0) {
        output.WriteRawTag(24);
        output.WriteInt32(IncrementSteps);
      }
      if (_unknownFields != null) _unknownFields.WriteTo(ref output);
    }
    /// <summary>
    /// ComputeInt32Size grows with the value: 5 takes 1 byte and 300 takes 2, while any negative
    /// count takes 10 because it is sign-extended. For example, with no address, Direction Up and
    /// IncrementSteps = 300, the size is 1 + 2 = 3.
    /// </summary>
    public int CalculateSize() {
      int size = 0;
      if (address_ != null) size += 1 + pb::CodedOutputStream.ComputeMessageSize(Address);
      if (Direction != global::be.cyladex.g3.proto.endpoints.StepDirection.Up) size += 1 + pb::CodedOutputStream.ComputeEnumSize((int) Direction);
      if (IncrementSteps != 0) size += 1 + pb::CodedOutputStream.ComputeInt32Size(IncrementSteps);
      if (_unknownFields != null) size += _unknownFields.CalculateSize();
      return size;
    }
    /// <summary>
    /// Each scalar is taken from other only when it is not at its unset value: Direction not Up,
    /// IncrementSteps not 0. A merge therefore cannot clear a step count back to zero.
    /// </summary>
    public void MergeFrom(StepTargetTemperatureRequest other) {
      if (other == null) return;
      if (other.address_ != null) {
        if (address_ == null) Address = new global::be.cyladex.g3.proto.endpoints.DeviceAddress();
        Address.MergeFrom(other.Address);
      }
      if (other.Direction != global::be.cyladex.g3.proto.endpoints.StepDirection.Up) Direction = other.Direction;
      if (other.IncrementSteps != 0) IncrementSteps = other.IncrementSteps;
      _unknownFields = pb::UnknownFieldSet.MergeFrom(_unknownFields, other._unknownFields);
    }
    public void MergeFrom(pb::CodedInputStream input) { input.ReadRawMessage(this); }
    /// <summary>
    /// Reads until ReadTag returns 0, dispatching tags 10, 16 and 24; everything else becomes an
    /// unknown field.
    /// </summary>
    void pb::IBufferMessage.InternalMergeFrom(ref pb::ParseContext input) {
      uint tag;
      while ((tag = input.ReadTag()) != 0) {
        switch(tag) {
          default:
            _unknownFields = pb::UnknownFieldSet.MergeFieldFrom(_unknownFields, ref input);
            break;
          case 10: {
            if (address_ == null) Address = new global::be.cyladex.g3.proto.endpoints.DeviceAddress();
            input.ReadMessage(Address);
            break;
          }
          case 16: {
            // The number read is cast to StepDirection without checking that it names a declared
            // member.
            Direction = (global::be.cyladex.g3.proto.endpoints.StepDirection) input.ReadEnum();
            break;
          }
          case 24: {
            // ReadInt32 decodes a varint; a 10-byte encoding from a negative value written by
            // WriteInt32 reads back as that negative number.
            IncrementSteps = input.ReadInt32();
            break;
          }
        }
      }
    }
  }

  public sealed partial class IncrementPresetTemperatureRequest : pb::IMessage<IncrementPresetTemperatureRequest>, pb::IBufferMessage {
    /// <summary>
    /// Parser for IncrementPresetTemperatureRequest; each parse begins with the empty instance the
    /// lambda returns.
    /// </summary>
    private static readonly pb::MessageParser<IncrementPresetTemperatureRequest> _parser = new pb::MessageParser<IncrementPresetTemperatureRequest>(() => new IncrementPresetTemperatureRequest());
    private pb::UnknownFieldSet _unknownFields;
    public static pb::MessageParser<IncrementPresetTemperatureRequest> Parser { get { return _parser; } }
    public static pbr::MessageDescriptor Descriptor {
      // Index 8 ties this class to its descriptor entry and must match the ninth type-info
      // registration.
      get { return global::be.cyladex.g3.proto.endpoints.ClimateControlServiceReflection.Descriptor.MessageTypes[8]; }
    }
    pbr::MessageDescriptor pb::IMessage.Descriptor { get { return Descriptor; } }
    public IncrementPresetTemperatureRequest() { }
    /// <summary>
    /// Copying clones the address and takes the preset mode by value, so the copy can be changed
    /// without altering the source's address.
    /// </summary>
    public IncrementPresetTemperatureRequest(IncrementPresetTemperatureRequest other) : this() {
      address_ = other.address_ != null ? other.address_.Clone() : null;
      presetMode_ = other.presetMode_;
      _unknownFields = pb::UnknownFieldSet.Clone(other._unknownFields);
    }
    public IncrementPresetTemperatureRequest Clone() { return new IncrementPresetTemperatureRequest(this); }
    public const int AddressFieldNumber = 1;
    private global::be.cyladex.g3.proto.endpoints.DeviceAddress address_;
    /// <summary>
    /// Setting Address keeps the caller's instance; no defensive copy is made.
    /// </summary>
    public global::be.cyladex.g3.proto.endpoints.DeviceAddress Address {
      get { return address_; }
      set { address_ = value; }
    }
    public const int PresetModeFieldNumber = 2;
    /// <summary>
    /// The preset mode starts at Undefined; that value is skipped on write, in the hash and during
    /// merges.
    /// </summary>
    private global::be.cyladex.g3.proto.endpoints.PresetMode presetMode_ = global::be.cyladex.g3.proto.endpoints.PresetMode.Undefined;
    public global::be.cyladex.g3.proto.endpoints.PresetMode PresetMode {
      get { return presetMode_; }
      set { presetMode_ = value; }
    }
    public override bool Equals(object other) { return Equals(other as IncrementPresetTemperatureRequest); }
    /// <summary>
    /// Same rules as the other preset requests: address by value, preset mode by enum value, then
    /// unknown fields.
    /// </summary>
    public bool Equals(IncrementPresetTemperatureRequest other) {
      if (ReferenceEquals(other, null)) return false;
      if (ReferenceEquals(other, this)) return true;
      if (!object.Equals(Address, other.Address)) return false;
      if (PresetMode != other.PresetMode) return false;
      return Equals(_unknownFields, other._unknownFields);
    }
    /// <summary>
    /// Includes PresetMode only when it is not Undefined, so this hash stays consistent with the
    /// write rule and with Equals.
    /// </summary>
    public override int GetHashCode() {
      int hash = 1;
      if (address_ != null) hash ^= Address.GetHashCode();
      if (PresetMode != global::be.cyladex.g3.proto.endpoints.PresetMode.Undefined) hash ^= PresetMode.GetHashCode();
      if (_unknownFields != null) hash ^= _unknownFields.GetHashCode();
      return hash;
    }
    public override string ToString() { return pb::JsonFormatter.ToDiagnosticString(this); }
    public void WriteTo(pb::CodedOutputStream output) { output.WriteRawMessage(this); }
    /// <summary>
    /// Emits the address under tag 10 and the preset mode under tag 16, followed by any unknown
    /// fields kept from parsing.
    /// </summary>
    void pb::IBufferMessage.InternalWriteTo(ref pb::WriteContext output) {
      if (address_ != null) {
        output.WriteRawTag(10);
        output.WriteMessage(Address);
      }
      if (PresetMode != global::be.cyladex.g3.proto.endpoints.PresetMode.Undefined) {
        output.WriteRawTag(16);
        output.WriteEnum((int) PresetMode);
      }
      if (_unknownFields != null) _unknownFields.WriteTo(ref output);
    }
    /// <summary>
    /// For example, with an address whose body is 2 bytes and PresetMode numbered 1, the size is (1
    /// + 1 + 2) + (1 + 1) = 6.
    /// </summary>
    public int CalculateSize() {
      int size = 0;
      if (address_ != null) size += 1 + pb::CodedOutputStream.ComputeMessageSize(Address);
      if (PresetMode != global::be.cyladex.g3.proto.endpoints.PresetMode.Undefined) size += 1 + pb::CodedOutputStream.ComputeEnumSize((int) PresetMode);
      if (_unknownFields != null) size += _unknownFields.CalculateSize();
      return size;
    }
    /// <summary>
    /// The address merges deeply; a PresetMode of Undefined in other leaves this request's mode as
    /// it was.
    /// </summary>
    public void MergeFrom(IncrementPresetTemperatureRequest other) {
      if (other == null) return;
      if (other.address_ != null) {
        if (address_ == null) Address = new global::be.cyladex.g3.proto.endpoints.DeviceAddress();
        Address.MergeFrom(other.Address);
      }
      if (other.PresetMode != global::be.cyladex.g3.proto.endpoints.PresetMode.Undefined) PresetMode = other.PresetMode;
      _unknownFields = pb::UnknownFieldSet.MergeFrom(_unknownFields, other._unknownFields);
    }
    public void MergeFrom(pb::CodedInputStream input) { input.ReadRawMessage(this); }
    /// <summary>
    /// Reads tags until ReadTag returns 0; only tags 10 and 16 are handled explicitly.
    /// </summary>
    void pb::IBufferMessage.InternalMergeFrom(ref pb::ParseContext input) {
      uint tag;
      while ((tag = input.ReadTag()) != 0) {
        switch(tag) {
          default:
            _unknownFields = pb::UnknownFieldSet.MergeFieldFrom(_unknownFields, ref input);
            break;
          case 10: {
            if (address_ == null) Address = new global::be.cyladex.g3.proto.endpoints.DeviceAddress();
            input.ReadMessage(Address);
            break;
          }
          case 16: {
            // The enum number is cast without validation, so values outside the declared
            // PresetMode members pass through.
            PresetMode = (global::be.cyladex.g3.proto.endpoints.PresetMode) input.ReadEnum();
            break;
          }
        }
      }
    }
  }

  public sealed partial class DecrementPresetTemperatureRequest : pb::IMessage<DecrementPresetTemperatureRequest>, pb::IBufferMessage {
    /// <summary>
    /// Parser for DecrementPresetTemperatureRequest; every parse starts from an empty instance
    /// created by the lambda.
    /// </summary>
    private static readonly pb::MessageParser<DecrementPresetTemperatureRequest> _parser = new pb::MessageParser<DecrementPresetTemperatureRequest>(() => new DecrementPresetTemperatureRequest());
    private pb::UnknownFieldSet _unknownFields;
    public static pb::MessageParser<DecrementPresetTemperatureRequest> Parser { get { return _parser; } }
    public static pbr::MessageDescriptor Descriptor {
      // Index 9 must match this message's place in the descriptor and the tenth entry of the
      // type-info array.
      get { return global::be.cyladex.g3.proto.endpoints.ClimateControlServiceReflection.Descriptor.MessageTypes[9]; }
    }
    pbr::MessageDescriptor pb::IMessage.Descriptor { get { return Descriptor; } }
    public DecrementPresetTemperatureRequest() { }
    /// <summary>
    /// The address is cloned, the preset mode copied by value, and the unknown fields cloned.
    /// </summary>
    public DecrementPresetTemperatureRequest(DecrementPresetTemperatureRequest other) : this() {
      address_ = other.address_ != null ? other.address_.Clone() : null;
      presetMode_ = other.presetMode_;
      _unknownFields = pb::UnknownFieldSet.Clone(other._unknownFields);
    }
    public DecrementPresetTemperatureRequest Clone() { return new DecrementPresetTemperatureRequest(this); }
    public const int AddressFieldNumber = 1;
    private global::be.cyladex.g3.proto.endpoints.DeviceAddress address_;
    /// <summary>
    /// The reference passed in is stored as given and shared with the caller.
    /// </summary>
    public global::be.cyladex.g3.proto.endpoints.DeviceAddress Address {
      get { return address_; }
      set { address_ = value; }
    }
    public const int PresetModeFieldNumber = 2;
    /// <summary>
    /// Undefined is the initial and unset preset mode; such a value produces no field 2 on the
    /// wire.
    /// </summary>
    private global::be.cyladex.g3.proto.endpoints.PresetMode presetMode_ = global::be.cyladex.g3.proto.endpoints.PresetMode.Undefined;
    public global::be.cyladex.g3.proto.endpoints.PresetMode PresetMode {
      get { return presetMode_; }
      set { presetMode_ = value; }
    }
    public override bool Equals(object other) { return Equals(other as DecrementPresetTemperatureRequest); }
    /// <summary>
    /// Same shape as IncrementPresetTemperatureRequest. Equal fields on these two distinct types
    /// still compare unequal, because the as-cast in the object overload yields null for the other
    /// type.
    /// </summary>
    public bool Equals(DecrementPresetTemperatureRequest other) {
      if (ReferenceEquals(other, null)) return false;
      if (ReferenceEquals(other, this)) return true;
      if (!object.Equals(Address, other.Address)) return false;
      if (PresetMode != other.PresetMode) return false;
      return Equals(_unknownFields, other._unknownFields);
    }
    /// <summary>
    /// Starts from 1 and folds in the address, a preset mode other than Undefined and unknown
    /// fields by XOR.
    /// </summary>
    public override int GetHashCode() {
      int hash = 1;
      if (address_ != null) hash ^= Address.GetHashCode();
      if (PresetMode != global::be.cyladex.g3.proto.endpoints.PresetMode.Undefined) hash ^= PresetMode.GetHashCode();
      if (_unknownFields != null) hash ^= _unknownFields.GetHashCode();
      return hash;
    }
    public override string ToString() { return pb::JsonFormatter.ToDiagnosticString(this); }
    public void WriteTo(pb::CodedOutputStream output) { output.WriteRawMessage(this); }
    /// <summary>
    /// Writes tag 10 with the nested address, then tag 16 with the preset mode when it is not
    /// Undefined, then unknown fields.
    /// </summary>
    void pb::IBufferMessage.InternalWriteTo(ref pb::WriteContext output) {
      if (address_ != null) {
        output.WriteRawTag(10);
        output.WriteMessage(Address);
      }
      if (PresetMode != global::be.cyladex.g3.proto.endpoints.PresetMode.Undefined) {
        output.WriteRawTag(16);
        output.WriteEnum((int) PresetMode);
      }
      if (_unknownFields != null) _unknownFields.WriteTo(ref output);
    }
    /// <summary>
    /// The size counts the same fields, each under the same condition, that InternalWriteTo writes,
    /// so the total matches the bytes written.
    /// </summary>
    public int CalculateSize() {
      int size = 0;
      if (address_ != null) size += 1 + pb::CodedOutputStream.ComputeMessageSize(Address);
      if (PresetMode != global::be.cyladex.g3.proto.endpoints.PresetMode.Undefined) size += 1 + pb::CodedOutputStream.ComputeEnumSize((int) PresetMode);
      if (_unknownFields != null) size += _unknownFields.CalculateSize();
      return size;
    }
    /// <summary>
    /// Null input is ignored. Otherwise the address is merged into ours, and the preset mode is
    /// copied only when other's is not Undefined.
    /// </summary>
    public void MergeFrom(DecrementPresetTemperatureRequest other) {
      if (other == null) return;
      if (other.address_ != null) {
        if (address_ == null) Address = new global::be.cyladex.g3.proto.endpoints.DeviceAddress();
        Address.MergeFrom(other.Address);
      }
      if (other.PresetMode != global::be.cyladex.g3.proto.endpoints.PresetMode.Undefined) PresetMode = other.PresetMode;
      _unknownFields = pb::UnknownFieldSet.MergeFrom(_unknownFields, other._unknownFields);
    }
    public void MergeFrom(pb::CodedInputStream input) { input.ReadRawMessage(this); }
    /// <summary>
    /// Loops until ReadTag returns 0; tags other than 10 and 16 are captured as unknown fields and
    /// kept.
    /// </summary>
    void pb::IBufferMessage.InternalMergeFrom(ref pb::ParseContext input) {
      uint tag;
      while ((tag = input.ReadTag()) != 0) {
        switch(tag) {
          default:
            _unknownFields = pb::UnknownFieldSet.MergeFieldFrom(_unknownFields, ref input);
            break;
          case 10: {
            if (address_ == null) Address = new global::be.cyladex.g3.proto.endpoints.DeviceAddress();
            input.ReadMessage(Address);
            break;
          }
          case 16: {
            // The value read becomes a PresetMode through an unchecked cast.
            PresetMode = (global::be.cyladex.g3.proto.endpoints.PresetMode) input.ReadEnum();
            break;
          }
        }
      }
    }
  }

  public sealed partial class SetPresetTemperatureRequest : pb::IMessage<SetPresetTemperatureRequest>, pb::IBufferMessage {
    /// <summary>
    /// Parser for SetPresetTemperatureRequest; its factory supplies an empty request for each
    /// message read.
    /// </summary>
    private static readonly pb::MessageParser<SetPresetTemperatureRequest> _parser = new pb::MessageParser<SetPresetTemperatureRequest>(() => new SetPresetTemperatureRequest());
    private pb::UnknownFieldSet _unknownFields;
    public static pb::MessageParser<SetPresetTemperatureRequest> Parser { get { return _parser; } }
    public static pbr::MessageDescriptor Descriptor {
      // Index 10 selects the last of the eleven message types and must match the final type-info
      // entry.
      get { return global::be.cyladex.g3.proto.endpoints.ClimateControlServiceReflection.Descriptor.MessageTypes[10]; }
    }
    pbr::MessageDescriptor pb::IMessage.Descriptor { get { return Descriptor; } }
    public SetPresetTemperatureRequest() { }
    /// <summary>
    /// Copies all three known fields, cloning the address so the copy owns its own DeviceAddress,
    /// and clones the unknown fields.
    /// </summary>
    public SetPresetTemperatureRequest(SetPresetTemperatureRequest other) : this() {
      address_ = other.address_ != null ? other.address_.Clone() : null;
      presetMode_ = other.presetMode_;
      temperature_ = other.temperature_;
      _unknownFields = pb::UnknownFieldSet.Clone(other._unknownFields);
    }
    public SetPresetTemperatureRequest Clone() { return new SetPresetTemperatureRequest(this); }
    public const int AddressFieldNumber = 1;
    /// <summary>
    /// The setter stores the reference itself; null means no field 1 is sent.
    /// </summary>
    private global::be.cyladex.g3.proto.endpoints.DeviceAddress address_;
    public global::be.cyladex.g3.proto.endpoints.DeviceAddress Address {
      get { return address_; }
      set { address_ = value; }
    }
    public const int PresetModeFieldNumber = 2;
    /// <summary>
    /// Undefined is the unset preset mode; it is omitted from the output and ignored when merging.
    /// </summary>
    private global::be.cyladex.g3.proto.endpoints.PresetMode presetMode_ = global::be.cyladex.g3.proto.endpoints.PresetMode.Undefined;
    public global::be.cyladex.g3.proto.endpoints.PresetMode PresetMode {
      get { return presetMode_; }
      set { presetMode_ = value; }
    }
    public const int TemperatureFieldNumber = 3;
    /// <summary>
    /// Field 3 holds a float with 0 as its unset value, so a temperature of 0 (or -0.0) is not sent
    /// and reads back as 0.
    /// </summary>
    private float temperature_;
    public float Temperature {
      get { return temperature_; }
      set { temperature_ = value; }
    }
    public override bool Equals(object other) { return Equals(other as SetPresetTemperatureRequest); }
    /// <summary>
    /// PresetMode is compared as an enum value, while Temperature is compared by bit pattern, so
    /// NaN matches an identical NaN and 0.0 differs from -0.0.
    /// </summary>
    public bool Equals(SetPresetTemperatureRequest other) {
      if (ReferenceEquals(other, null)) return false;
      if (ReferenceEquals(other, this)) return true;
      if (!object.Equals(Address, other.Address)) return false;
      if (PresetMode != other.PresetMode) return false;
      if (!pbc::ProtobufEqualityComparers.BitwiseSingleEqualityComparer.Equals(Temperature, other.Temperature)) return false;
      return Equals(_unknownFields, other._unknownFields);
    }
    /// <summary>
    /// Temperature enters the hash only when it is not 0F, through the same bitwise comparer used
    /// by Equals, so equal requests keep equal hashes.
    /// </summary>
    public override int GetHashCode() {
      int hash = 1;
      if (address_ != null) hash ^= Address.GetHashCode();
      if (PresetMode != global::be.cyladex.g3.proto.endpoints.PresetMode.Undefined) hash ^= PresetMode.GetHashCode();
      if (Temperature != 0F) hash ^= pbc::ProtobufEqualityComparers.BitwiseSingleEqualityComparer.GetHashCode(Temperature);
      if (_unknownFields != null) hash ^= _unknownFields.GetHashCode();
      return hash;
    }
    public override string ToString() { return pb::JsonFormatter.ToDiagnosticString(this); }
    public void WriteTo(pb::CodedOutputStream output) { output.WriteRawMessage(this); }
    /// <summary>
    /// Writes up to three fields in order. Tag 29 is field 3 with wire type 5 (32-bit): (3 &lt;&lt;
    /// 3) | 5 = 29, followed by four float bytes.
    /// </summary>
    void pb::IBufferMessage.InternalWriteTo(ref pb::WriteContext output) {
      if (address_ != null) {
        output.WriteRawTag(10);
        output.WriteMessage(Address);
      }
      if (PresetMode != global::be.cyladex.g3.proto.endpoints.PresetMode.Undefined) {
        output.WriteRawTag(16);
        output.WriteEnum((int) PresetMode);
      }
      if (Temperature != 0F) {
        output.WriteRawTag(29);
        output.WriteFloat(Temperature);
      }
      if (_unknownFields != null) _unknownFields.WriteTo(ref output);
    }
    /// <summary>
    /// For example, with no address, PresetMode numbered 2 and Temperature 21.5, the size is (1 +
    /// 1) + (1 + 4) = 7.
    /// </summary>
    public int CalculateSize() {
      int size = 0;
      if (address_ != null) size += 1 + pb::CodedOutputStream.ComputeMessageSize(Address);
      if (PresetMode != global::be.cyladex.g3.proto.endpoints.PresetMode.Undefined) size += 1 + pb::CodedOutputStream.ComputeEnumSize((int) PresetMode);
      if (Temperature != 0F) size += 1 + 4;
      if (_unknownFields != null) size += _unknownFields.CalculateSize();
      return size;
    }
    /// <summary>
    /// Each field merges under its own rule: the address deeply, PresetMode only if not Undefined,
    /// and Temperature only if it compares unequal to 0F.
    /// </summary>
    public void MergeFrom(SetPresetTemperatureRequest other) {
      if (other == null) return;
      if (other.address_ != null) {
        if (address_ == null) Address = new global::be.cyladex.g3.proto.endpoints.DeviceAddress();
        Address.MergeFrom(other.Address);
      }
      if (other.PresetMode != global::be.cyladex.g3.proto.endpoints.PresetMode.Undefined) PresetMode = other.PresetMode;
      if (other.Temperature != 0F) Temperature = other.Temperature;
      _unknownFields = pb::UnknownFieldSet.MergeFrom(_unknownFields, other._unknownFields);
    }
    public void MergeFrom(pb::CodedInputStream input) { input.ReadRawMessage(this); }
    /// <summary>
    /// Reads until ReadTag returns 0, matching tags 10, 16 and 29; a field 3 sent with any other
    /// wire type is kept as unknown.
    /// </summary>
    void pb::IBufferMessage.InternalMergeFrom(ref pb::ParseContext input) {
      uint tag;
      while ((tag = input.ReadTag()) != 0) {
        switch(tag) {
          default:
            _unknownFields = pb::UnknownFieldSet.MergeFieldFrom(_unknownFields, ref input);
            break;
          case 10: {
            if (address_ == null) Address = new global::be.cyladex.g3.proto.endpoints.DeviceAddress();
            input.ReadMessage(Address);
            break;
          }
          case 16: {
            PresetMode = (global::be.cyladex.g3.proto.endpoints.PresetMode) input.ReadEnum();
            break;
          }
          case 29: {
            // ReadFloat reads the four fixed bytes written by WriteFloat, so the bit pattern,
            // including NaN payloads, round-trips as written.
            Temperature = input.ReadFloat();
            break;
          }
        }
      }
    }
  }

}

#endregion Designer generated code
