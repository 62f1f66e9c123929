/*
 * Defines the wire messages and the gRPC contract of a user-management service with five unary
 * calls. SetUserContextByPinCode sends a PIN code and gets back a GuidResponse, and
 * DestroyUserContext takes and returns Empty. The three access calls check a DeviceAddress, either
 * one at a time or as a batch whose response pairs each address with a flag.
 * UserManagementServiceReflection builds the file descriptor once, with its package taken from
 * StateUpdateServiceReflection and links to the Empty and SharedMessages descriptors. Each message
 * class finds its descriptor by position in that type list. The message classes read and write
 * proto3 directly and keep unrecognized fields, and UserManagementService wires them into
 * marshallers, method definitions, a server base, a client and two BindService paths.
 */
#pragma warning disable 1591, 0612, 3021, 8981
#region Designer generated code

using grpc = global::Grpc.Core;
using pb = global::Google.Protobuf;
using pbc = global::Google.Protobuf.Collections;
using pbr = global::Google.Protobuf.Reflection;
namespace be.cyladex.g3.proto.endpoints {

  /// <summary>Holder for reflection information generated from user_management_service.proto</summary>
  public static partial class UserManagementServiceReflection {
    /// <summary>
    /// Set once by the static constructor; the runtime completes that constructor before Descriptor
    /// can be read, and if it throws, every later access throws a TypeInitializationException.
    /// </summary>
    private static pbr::FileDescriptor descriptor;
    public static pbr::FileDescriptor Descriptor {
      get { return descriptor; }
    }
    /// <summary>
    /// Decodes the embedded descriptor bytes, replaces their package, then links the result to its
    /// dependencies so the six message types and the service can be found by index.
    /// </summary>
    static UserManagementServiceReflection() {
      byte[] descriptorData = global::System.Convert.FromBase64String(
          string.Concat(
            "Ch11c2VyX21hbmFnZW1lbnRfc2VydmljZS5wcm90bxIgYmUuY3lsYWRleC5n",
            "My5lbmRwb2ludHMuc2VydmljZXMaG2dvb2dsZS9wcm90b2J1Zi9lbXB0eS5w",
            "cm90bxoVc2hhcmVkX21lc3NhZ2VzLnByb3RvIjsKHlNldFVzZXJDb250ZXh0",
            "QnlQaW5Db2RlUmVxdWVzdBIZCghwaW5fY29kZRgBIAEoCVIHcGluQ29kZSIi",
            "CgxHdWlkUmVzcG9uc2USEgoEZ3VpZBgBIAEoCVIEZ3VpZCI9ChxIYXNBY2Nl",
            "c3NUb0NvbXBvbmVudFJlc3BvbnNlEh0KCmhhc19hY2Nlc3MYASABKAhSCWhh",
            "c0FjY2VzcyJYChxIYXNBY2Nlc3NUb0NvbXBvbmVudHNSZXF1ZXN0EjgKEGRl",
            "dmljZV9hZGRyZXNzZXMYASADKAsyDURldmljZUFkZHJlc3NSD2RldmljZUFk",
            "ZHJlc3NlcyJuChdBY2Nlc3NUb0NvbXBvbmVudFJlc3VsdBI0Cg5kZXZpY2Vf",
            "YWRkcmVzcxgBIAEoCzINRGV2aWNlQWRkcmVzc1INZGV2aWNlQWRkcmVzcxId",
            "CgpoYXNfYWNjZXNzGAIgASgIUgloYXNBY2Nlc3MiagodSGFzQWNjZXNzVG9D",
            "b21wb25lbnRzUmVzcG9uc2USSQoUYWNjZXNzX3RvX2NvbXBvbmVudHMYASAD",
            "KAsyF0FjY2Vzc1RvQ29tcG9uZW50UmVzdWx0UhJhY2Nlc3NUb0NvbXBvbmVu",
            "dHMyggMKFVVzZXJNYW5hZ2VtZW50U2VydmljZRJHChdTZXRVc2VyQ29udGV4",
            "dEJ5UGluQ29kZRIeU2V0VXNlckNvbnRleHRCeVBpbkNvZGVSZXF1ZXN0GgxH",
            "dWlkUmVzcG9uc2USRAoSRGVzdHJveVVzZXJDb250ZXh0EhYuZ29vZ2xlLnBy",
            "b3RvYnVmLkVtcHR5GhYuZ29vZ2xlLnByb3RvYnVmLkVtcHR5EkMKFEhhc0Fj",
            "Y2Vzc1RvQ29tcG9uZW50Eg1EZXZpY2VBZGRyZXNzGhxIYXNBY2Nlc3NUb0Nv",
            "bXBvbmVudFJlc3BvbnNlElQKFUhhc0FjY2Vzc1RvQ29tcG9uZW50cxIcSGFz",
            "QWNjZXNzVG9Db21wb25lbnRzUmVxdWVzdBodSGFzQWNjZXNzVG9Db21wb25l",
            "bnRzUmVzcG9uc2USPwoWQ2hlY2tBY2Nlc3NUb0NvbXBvbmVudBINRGV2aWNl",
            "QWRkcmVzcxoWLmdvb2dsZS5wcm90b2J1Zi5FbXB0eWIGcHJvdG8z"));
      // Type names in the data are relative, so they resolve only under the package of the other
      // service files; the package is therefore taken from their descriptor.
      pbr::FileDescriptorProto proto = pbr::FileDescriptorProto.Parser.ParseFrom(descriptorData);
      // Reading StateUpdateServiceReflection.Descriptor runs that class's static constructor
      // first, so this initializer depends on it finishing, and that class must not touch this
      // Descriptor while being built.
      proto.Package = global::be.cyladex.g3.proto.endpoints.StateUpdateServiceReflection.Descriptor.Package;
      // Both dependencies are built before this descriptor. DeviceAddress, used by two messages
      // and two calls, is not in the type list below, so its descriptor has to come from a
      // dependency. The six entries must stay in the order of the messages in the data, because
      // each class reads its descriptor by index: SetUserContextByPinCodeRequest at 0 through
      // HasAccessToComponentsResponse at 5. AccessToComponentResult is the only entry with two
      // properties, DeviceAddress and HasAccess, in field-number order.
      descriptor = pbr::FileDescriptor.FromGeneratedCode(pb::MessageExtensions.ToByteArray(proto),
          new pbr::FileDescriptor[] { global::Google.Protobuf.WellKnownTypes.EmptyReflection.Descriptor, global::be.cyladex.g3.proto.endpoints.SharedMessagesReflection.Descriptor, },
          new pbr::GeneratedClrTypeInfo(null, null, new pbr::GeneratedClrTypeInfo[] {
            new pbr::GeneratedClrTypeInfo(typeof(global::be.cyladex.g3.proto.endpoints.SetUserContextByPinCodeRequest), global::be.cyladex.g3.proto.endpoints.SetUserContextByPinCodeRequest.Parser, new[]{ "PinCode" }, null, null, null, null),
            new pbr::GeneratedClrTypeInfo(typeof(global::be.cyladex.g3.proto.endpoints.GuidResponse), global::be.cyladex.g3.proto.endpoints.GuidResponse.Parser, new[]{ "Guid" }, null, null, null, null),
            new pbr::GeneratedClrTypeInfo(typeof(global::be.cyladex.g3.proto.endpoints.HasAccessToComponentResponse), global::be.cyladex.g3.proto.endpoints.HasAccessToComponentResponse.Parser, new[]{ "HasAccess" }, null, null, null, null),
            new pbr::GeneratedClrTypeInfo(typeof(global::be.cyladex.g3.proto.endpoints.HasAccessToComponentsRequest), global::be.cyladex.g3.proto.endpoints.HasAccessToComponentsRequest.Parser, new[]{ "DeviceAddresses" }, null, null, null, null),
            new pbr::GeneratedClrTypeInfo(typeof(global::be.cyladex.g3.proto.endpoints.AccessToComponentResult), global::be.cyladex.g3.proto.endpoints.AccessToComponentResult.Parser, new[]{ "DeviceAddress", "HasAccess" }, null, null, null, null),
            new pbr::GeneratedClrTypeInfo(typeof(global::be.cyladex.g3.proto.endpoints.HasAccessToComponentsResponse), global::be.cyladex.g3.proto.endpoints.HasAccessToComponentsResponse.Parser, new[]{ "AccessToComponents" }, null, null, null, null)
          }));
    }
  }

  public sealed partial class SetUserContextByPinCodeRequest : pb::IMessage<SetUserContextByPinCodeRequest>, pb::IBufferMessage {
    /// <summary>
    /// A single parser shared by every caller; the factory gives each parse a new empty message for
    /// InternalMergeFrom to fill.
    /// </summary>
    private static readonly pb::MessageParser<SetUserContextByPinCodeRequest> _parser = new pb::MessageParser<SetUserContextByPinCodeRequest>(() => new SetUserContextByPinCodeRequest());
    /// <summary>
    /// Null until a field with an unrecognized tag is read or merged in; every method checks for
    /// null before using it.
    /// </summary>
    private pb::UnknownFieldSet _unknownFields;
    public static pb::MessageParser<SetUserContextByPinCodeRequest> Parser { get { return _parser; } }
    public static pbr::MessageDescriptor Descriptor {
      get { return global::be.cyladex.g3.proto.endpoints.UserManagementServiceReflection.Descriptor.MessageTypes[0]; }
    }
    pbr::MessageDescriptor pb::IMessage.Descriptor { get { return Descriptor; } }
    public SetUserContextByPinCodeRequest() { }
    /// <summary>
    /// Copy constructor used by Clone: strings are immutable, so copying the reference is enough,
    /// and the unknown fields are cloned rather than shared.
    /// </summary>
    public SetUserContextByPinCodeRequest(SetUserContextByPinCodeRequest other) : this() {
      pinCode_ = other.pinCode_;
      _unknownFields = pb::UnknownFieldSet.Clone(other._unknownFields);
    }
    public SetUserContextByPinCodeRequest Clone() { return new SetUserContextByPinCodeRequest(this); }
    public const int PinCodeFieldNumber = 1;
    /// <summary>
    /// Starts as the empty string, the proto3 default, and the setter rejects null, so PinCode is
    /// never null and Length can be read without a null check.
    /// </summary>
    private string pinCode_ = "";
    public string PinCode {
      get { return pinCode_; }
      set { pinCode_ = pb::ProtoPreconditions.CheckNotNull(value, "value"); }
    }
    public override bool Equals(object other) { return Equals(other as SetUserContextByPinCodeRequest); }
    public bool Equals(SetUserContextByPinCodeRequest other) {
      if (ReferenceEquals(other, null)) return false;
      if (ReferenceEquals(other, this)) return true;
      // String != compares characters ordinally, so codes that differ only in case or in Unicode
      // normalization count as different.
      if (PinCode != other.PinCode) return false;
      return Equals(_unknownFields, other._unknownFields);
    }
    public override int GetHashCode() {
      int hash = 1;
      // Starts at 1 and XORs in only non-default members, so all messages with an empty PIN and no
      // unknown fields hash to 1, matching Equals.
      if (PinCode.Length != 0) hash ^= PinCode.GetHashCode();
      if (_unknownFields != null) hash ^= _unknownFields.GetHashCode();
      return hash;
    }
    public override string ToString() { return pb::JsonFormatter.ToDiagnosticString(this); }
    public void WriteTo(pb::CodedOutputStream output) { output.WriteRawMessage(this); }
    void pb::IBufferMessage.InternalWriteTo(ref pb::WriteContext output) {
      // An empty PIN writes nothing. Otherwise tag byte 10 (field 1, wire type 2) is followed by a
      // varint byte count and the UTF-8 bytes.
      if (PinCode.Length != 0) {
        output.WriteRawTag(10);
        output.WriteString(PinCode);
      }
      if (_unknownFields != null) _unknownFields.WriteTo(ref output);
    }
    public int CalculateSize() {
      int size = 0;
      // Counts UTF-8 bytes, not characters: "1234" gives 1 tag byte + 1 length byte + 4 data bytes
      // = 6, and each non-ASCII character adds two or more bytes.
      if (PinCode.Length != 0) size += 1 + pb::CodedOutputStream.ComputeStringSize(PinCode);
      if (_unknownFields != null) size += _unknownFields.CalculateSize();
      return size;
    }
    public void MergeFrom(SetUserContextByPinCodeRequest other) {
      if (other == null) return;
      // Only a non-empty PIN from other overwrites, so merging cannot clear a PIN that is already
      // set.
      if (other.PinCode.Length != 0) PinCode = other.PinCode;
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
            // Decodes the length-prefixed UTF-8 bytes; if tag 10 appears more than once, the last
            // value wins.
            PinCode = input.ReadString();
            break;
          }
        }
      }
    }
  }

  public sealed partial class GuidResponse : pb::IMessage<GuidResponse>, pb::IBufferMessage {
    private static readonly pb::MessageParser<GuidResponse> _parser = new pb::MessageParser<GuidResponse>(() => new GuidResponse());
    private pb::UnknownFieldSet _unknownFields;
    public static pb::MessageParser<GuidResponse> Parser { get { return _parser; } }
    public static pbr::MessageDescriptor Descriptor {
      get { return global::be.cyladex.g3.proto.endpoints.UserManagementServiceReflection.Descriptor.MessageTypes[1]; }
    }
    pbr::MessageDescriptor pb::IMessage.Descriptor { get { return Descriptor; } }
    public GuidResponse() { }
    public GuidResponse(GuidResponse other) : this() {
      guid_ = other.guid_;
      _unknownFields = pb::UnknownFieldSet.Clone(other._unknownFields);
    }
    public GuidResponse Clone() { return new GuidResponse(this); }
    public const int GuidFieldNumber = 1;
    /// <summary>
    /// Kept as a string, not System.Guid, and nothing here checks its format; the empty string is
    /// the unset value and is not written.
    /// </summary>
    private string guid_ = "";
    /// <summary>
    /// Inside this class the name Guid refers to this property, so the System.Guid type would need
    /// its full name here.
    /// </summary>
    public string Guid {
      get { return guid_; }
      set { guid_ = pb::ProtoPreconditions.CheckNotNull(value, "value"); }
    }
    public override bool Equals(object other) { return Equals(other as GuidResponse); }
    public bool Equals(GuidResponse other) {
      if (ReferenceEquals(other, null)) return false;
      if (ReferenceEquals(other, this)) return true;
      // Ordinal string comparison: two values that differ only in letter case are not equal.
      if (Guid != other.Guid) return false;
      return Equals(_unknownFields, other._unknownFields);
    }
    public override int GetHashCode() {
      int hash = 1;
      // An empty Guid adds nothing to the hash, so a fresh response and one parsed from zero bytes
      // both hash to 1.
      if (Guid.Length != 0) hash ^= Guid.GetHashCode();
      if (_unknownFields != null) hash ^= _unknownFields.GetHashCode();
      return hash;
    }
    public override string ToString() { return pb::JsonFormatter.ToDiagnosticString(this); }
    public void WriteTo(pb::CodedOutputStream output) { output.WriteRawMessage(this); }
    void pb::IBufferMessage.InternalWriteTo(ref pb::WriteContext output) {
      // Field 1, wire type 2: tag byte 10, then the UTF-8 byte count and the bytes; an empty
      // string is skipped.
      if (Guid.Length != 0) {
        output.WriteRawTag(10);
        output.WriteString(Guid);
      }
      if (_unknownFields != null) _unknownFields.WriteTo(ref output);
    }
    public int CalculateSize() {
      int size = 0;
      // Must match InternalWriteTo, because the serializer uses this value as the payload length;
      // a 36-character ASCII string gives 1 + 1 + 36 = 38.
      if (Guid.Length != 0) size += 1 + pb::CodedOutputStream.ComputeStringSize(Guid);
      if (_unknownFields != null) size += _unknownFields.CalculateSize();
      return size;
    }
    public void MergeFrom(GuidResponse other) {
      if (other == null) return;
      // An empty Guid in other leaves this one's value in place.
      if (other.Guid.Length != 0) Guid = other.Guid;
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
            // A repeated tag 10 overwrites the earlier value, so only the last string on the wire
            // is kept.
            Guid = input.ReadString();
            break;
          }
        }
      }
    }
  }

  public sealed partial class HasAccessToComponentResponse : pb::IMessage<HasAccessToComponentResponse>, pb::IBufferMessage {
    private static readonly pb::MessageParser<HasAccessToComponentResponse> _parser = new pb::MessageParser<HasAccessToComponentResponse>(() => new HasAccessToComponentResponse());
    private pb::UnknownFieldSet _unknownFields;
    public static pb::MessageParser<HasAccessToComponentResponse> Parser { get { return _parser; } }
    public static pbr::MessageDescriptor Descriptor {
      get { return global::be.cyladex.g3.proto.endpoints.UserManagementServiceReflection.Descriptor.MessageTypes[2]; }
    }
    pbr::MessageDescriptor pb::IMessage.Descriptor { get { return Descriptor; } }
    public HasAccessToComponentResponse() { }
    public HasAccessToComponentResponse(HasAccessToComponentResponse other) : this() {
      hasAccess_ = other.hasAccess_;
      _unknownFields = pb::UnknownFieldSet.Clone(other._unknownFields);
    }
    public HasAccessToComponentResponse Clone() { return new HasAccessToComponentResponse(this); }
    public const int HasAccessFieldNumber = 1;
    /// <summary>
    /// A bool defaults to false, which proto3 treats as unset, so false is never written and a
    /// missing field reads back as false.
    /// </summary>
    private bool hasAccess_;
    public bool HasAccess {
      get { return hasAccess_; }
      set { hasAccess_ = value; }
    }
    public override bool Equals(object other) { return Equals(other as HasAccessToComponentResponse); }
    public bool Equals(HasAccessToComponentResponse other) {
      if (ReferenceEquals(other, null)) return false;
      if (ReferenceEquals(other, this)) return true;
      if (HasAccess != other.HasAccess) return false;
      return Equals(_unknownFields, other._unknownFields);
    }
    public override int GetHashCode() {
      int hash = 1;
      // False is skipped, so a false response with no unknown fields hashes to 1, the same as a
      // new instance.
      if (HasAccess != false) hash ^= HasAccess.GetHashCode();
      if (_unknownFields != null) hash ^= _unknownFields.GetHashCode();
      return hash;
    }
    public override string ToString() { return pb::JsonFormatter.ToDiagnosticString(this); }
    public void WriteTo(pb::CodedOutputStream output) { output.WriteRawMessage(this); }
    void pb::IBufferMessage.InternalWriteTo(ref pb::WriteContext output) {
      // Tag byte 8 is field 1 with wire type 0 (varint); true is written as the two bytes 8 and 1,
      // and false writes nothing.
      if (HasAccess != false) {
        output.WriteRawTag(8);
        output.WriteBool(HasAccess);
      }
      if (_unknownFields != null) _unknownFields.WriteTo(ref output);
    }
    public int CalculateSize() {
      int size = 0;
      // Gives 2 for true and 0 for false, plus any unknown fields.
      if (HasAccess != false) size += 1 + pb::CodedOutputStream.ComputeBoolSize(HasAccess);
      if (_unknownFields != null) size += _unknownFields.CalculateSize();
      return size;
    }
    public void MergeFrom(HasAccessToComponentResponse other) {
      if (other == null) return;
      // Only true is copied, so merging a false response cannot turn true back into false.
      if (other.HasAccess != false) HasAccess = other.HasAccess;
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
          case 8: {
            // Any non-zero varint reads as true; a repeated tag 8 keeps the last value.
            HasAccess = input.ReadBool();
            break;
          }
        }
      }
    }
  }

  public sealed partial class HasAccessToComponentsRequest : pb::IMessage<HasAccessToComponentsRequest>, pb::IBufferMessage {
    private static readonly pb::MessageParser<HasAccessToComponentsRequest> _parser = new pb::MessageParser<HasAccessToComponentsRequest>(() => new HasAccessToComponentsRequest());
    private pb::UnknownFieldSet _unknownFields;
    public static pb::MessageParser<HasAccessToComponentsRequest> Parser { get { return _parser; } }
    public static pbr::MessageDescriptor Descriptor {
      get { return global::be.cyladex.g3.proto.endpoints.UserManagementServiceReflection.Descriptor.MessageTypes[3]; }
    }
    pbr::MessageDescriptor pb::IMessage.Descriptor { get { return Descriptor; } }
    public HasAccessToComponentsRequest() { }
    public HasAccessToComponentsRequest(HasAccessToComponentsRequest other) : this() {
      // RepeatedField.Clone also clones each message element, so changing an address in the copy
      // leaves the source unchanged.
      deviceAddresses_ = other.deviceAddresses_.Clone();
      _unknownFields = pb::UnknownFieldSet.Clone(other._unknownFields);
    }
    public HasAccessToComponentsRequest Clone() { return new HasAccessToComponentsRequest(this); }
    public const int DeviceAddressesFieldNumber = 1;
    /// <summary>
    /// Writes and reads each DeviceAddress as its own length-delimited entry under tag 10 (field 1,
    /// wire type 2); message lists are not packed.
    /// </summary>
    private static readonly pb::FieldCodec<global::be.cyladex.g3.proto.endpoints.DeviceAddress> _repeated_deviceAddresses_codec = pb::FieldCodec.ForMessage(10, global::be.cyladex.g3.proto.endpoints.DeviceAddress.Parser);
    /// <summary>
    /// Readonly with a getter only: callers fill the list in place, and it cannot be replaced or
    /// set to null.
    /// </summary>
    private readonly pbc::RepeatedField<global::be.cyladex.g3.proto.endpoints.DeviceAddress> deviceAddresses_ = new pbc::RepeatedField<global::be.cyladex.g3.proto.endpoints.DeviceAddress>();
    public pbc::RepeatedField<global::be.cyladex.g3.proto.endpoints.DeviceAddress> DeviceAddresses { get { return deviceAddresses_; } }
    public override bool Equals(object other) { return Equals(other as HasAccessToComponentsRequest); }
    public bool Equals(HasAccessToComponentsRequest other) {
      if (ReferenceEquals(other, null)) return false;
      if (ReferenceEquals(other, this)) return true;
      // RepeatedField.Equals compares the counts and then the elements in order, so the same
      // addresses in a different order make the messages unequal.
      if (!deviceAddresses_.Equals(other.deviceAddresses_)) return false;
      return Equals(_unknownFields, other._unknownFields);
    }
    public override int GetHashCode() {
      int hash = 1;
      // The list hash is always mixed in, even when the list is empty.
      hash ^= deviceAddresses_.GetHashCode();
      if (_unknownFields != null) hash ^= _unknownFields.GetHashCode();
      return hash;
    }
    public override string ToString() { return pb::JsonFormatter.ToDiagnosticString(this); }
    public void WriteTo(pb::CodedOutputStream output) { output.WriteRawMessage(this); }
    void pb::IBufferMessage.InternalWriteTo(ref pb::WriteContext output) {
      // Writes the elements in list order, each with tag 10; an empty list writes nothing.
      deviceAddresses_.WriteTo(ref output, _repeated_deviceAddresses_codec);
      if (_unknownFields != null) _unknownFields.WriteTo(ref output);
    }
    public int CalculateSize() {
      int size = 0;
      // Adds, for each element, 1 tag byte plus a length varint plus the element's own size; for
      // two addresses of 4 bytes each, (1 + 1 + 4) × 2 = 12.
      size += deviceAddresses_.CalculateSize(_repeated_deviceAddresses_codec);
      if (_unknownFields != null) size += _unknownFields.CalculateSize();
      return size;
    }
    public void MergeFrom(HasAccessToComponentsRequest other) {
      if (other == null) return;
      // Appends rather than replaces, and duplicates are kept: merging 3 addresses into a list of
      // 2 gives 5.
      deviceAddresses_.Add(other.deviceAddresses_);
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
            // Each tag 10 on the wire adds one parsed element to the end, so the order on the wire
            // is the order in the list.
            deviceAddresses_.AddEntriesFrom(ref input, _repeated_deviceAddresses_codec);
            break;
          }
        }
      }
    }
  }

  public sealed partial class AccessToComponentResult : pb::IMessage<AccessToComponentResult>, pb::IBufferMessage {
    private static readonly pb::MessageParser<AccessToComponentResult> _parser = new pb::MessageParser<AccessToComponentResult>(() => new AccessToComponentResult());
    private pb::UnknownFieldSet _unknownFields;
    public static pb::MessageParser<AccessToComponentResult> Parser { get { return _parser; } }
    public static pbr::MessageDescriptor Descriptor {
      get { return global::be.cyladex.g3.proto.endpoints.UserManagementServiceReflection.Descriptor.MessageTypes[4]; }
    }
    pbr::MessageDescriptor pb::IMessage.Descriptor { get { return Descriptor; } }
    public AccessToComponentResult() { }
    public AccessToComponentResult(AccessToComponentResult other) : this() {
      // The nested address is cloned when present and stays null when absent, so the copy shares
      // no DeviceAddress instance with the source.
      deviceAddress_ = other.deviceAddress_ != null ? other.deviceAddress_.Clone() : null;
      hasAccess_ = other.hasAccess_;
      _unknownFields = pb::UnknownFieldSet.Clone(other._unknownFields);
    }
    public AccessToComponentResult Clone() { return new AccessToComponentResult(this); }
    public const int DeviceAddressFieldNumber = 1;
    /// <summary>
    /// Null means the field is absent; unlike the string fields, the setter accepts null, which
    /// clears it.
    /// </summary>
    private global::be.cyladex.g3.proto.endpoints.DeviceAddress deviceAddress_;
    public global::be.cyladex.g3.proto.endpoints.DeviceAddress DeviceAddress {
      get { return deviceAddress_; }
      set { deviceAddress_ = value; }
    }
    public const int HasAccessFieldNumber = 2;
    /// <summary>
    /// Field 2, written after the address; false is the unset value.
    /// </summary>
    private bool hasAccess_;
    public bool HasAccess {
      get { return hasAccess_; }
      set { hasAccess_ = value; }
    }
    public override bool Equals(object other) { return Equals(other as AccessToComponentResult); }
    public bool Equals(AccessToComponentResult other) {
      if (ReferenceEquals(other, null)) return false;
      if (ReferenceEquals(other, this)) return true;
      // object.Equals treats two null addresses as equal and one null as unequal, and otherwise
      // uses DeviceAddress's own Equals.
      if (!object.Equals(DeviceAddress, other.DeviceAddress)) return false;
      if (HasAccess != other.HasAccess) return false;
      return Equals(_unknownFields, other._unknownFields);
    }
    public override int GetHashCode() {
      int hash = 1;
      // The address hash is only mixed in when it is present, and HasAccess only when true, so an
      // empty result hashes to 1.
      if (deviceAddress_ != null) hash ^= DeviceAddress.GetHashCode();
      if (HasAccess != false) hash ^= HasAccess.GetHashCode();
      if (_unknownFields != null) hash ^= _unknownFields.GetHashCode();
      return hash;
    }
    public override string ToString() { return pb::JsonFormatter.ToDiagnosticString(this); }
    public void WriteTo(pb::CodedOutputStream output) { output.WriteRawMessage(this); }
    void pb::IBufferMessage.InternalWriteTo(ref pb::WriteContext output) {
      // Field 1 goes first as tag byte 10, then the nested message's length and bytes. Field 2
      // follows as tag byte 16, which is 2 shifted left three bits with wire type 0.
      if (deviceAddress_ != null) {
        output.WriteRawTag(10);
        output.WriteMessage(DeviceAddress);
      }
      if (HasAccess != false) {
        output.WriteRawTag(16);
        output.WriteBool(HasAccess);
      }
      if (_unknownFields != null) _unknownFields.WriteTo(ref output);
    }
    public int CalculateSize() {
      int size = 0;
      // The nested size includes its length prefix: an address of 4 bytes gives 1 + 1 + 4 = 6, and
      // HasAccess true adds 2 more, 8 in all.
      if (deviceAddress_ != null) size += 1 + pb::CodedOutputStream.ComputeMessageSize(DeviceAddress);
      if (HasAccess != false) size += 1 + pb::CodedOutputStream.ComputeBoolSize(HasAccess);
      if (_unknownFields != null) size += _unknownFields.CalculateSize();
      return size;
    }
    public void MergeFrom(AccessToComponentResult other) {
      if (other == null) return;
      // Merges field by field into the existing address rather than replacing it, creating an
      // empty one first if this result has none.
      if (other.deviceAddress_ != null) {
        if (deviceAddress_ == null) DeviceAddress = new global::be.cyladex.g3.proto.endpoints.DeviceAddress();
        DeviceAddress.MergeFrom(other.DeviceAddress);
      }
      if (other.HasAccess != false) HasAccess = other.HasAccess;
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
            // Reads into the existing address instead of a new one, so if tag 10 repeats, the
            // later occurrences merge into the earlier one.
            if (deviceAddress_ == null) DeviceAddress = new global::be.cyladex.g3.proto.endpoints.DeviceAddress();
            input.ReadMessage(DeviceAddress);
            break;
          }
          case 16: {
            // Tag 16 is field 2 as a varint; a repeated tag keeps the last value.
            HasAccess = input.ReadBool();
            break;
          }
        }
      }
    }
  }

  public sealed partial class HasAccessToComponentsResponse : pb::IMessage<HasAccessToComponentsResponse>, pb::IBufferMessage {
    private static readonly pb::MessageParser<HasAccessToComponentsResponse> _parser = new pb::MessageParser<HasAccessToComponentsResponse>(() => new HasAccessToComponentsResponse());
    private pb::UnknownFieldSet _unknownFields;
    public static pb::MessageParser<HasAccessToComponentsResponse> Parser { get { return _parser; } }
    public static pbr::MessageDescriptor Descriptor {
      get { return global::be.cyladex.g3.proto.endpoints.UserManagementServiceReflection.Descriptor.MessageTypes[5]; }
    }
    pbr::MessageDescriptor pb::IMessage.Descriptor { get { return Descriptor; } }
    public HasAccessToComponentsResponse() { }
    public HasAccessToComponentsResponse(HasAccessToComponentsResponse other) : this() {
      // Clones the list and each result in it, including the nested addresses.
      accessToComponents_ = other.accessToComponents_.Clone();
      _unknownFields = pb::UnknownFieldSet.Clone(other._unknownFields);
    }
    public HasAccessToComponentsResponse Clone() { return new HasAccessToComponentsResponse(this); }
    public const int AccessToComponentsFieldNumber = 1;
    /// <summary>
    /// Each AccessToComponentResult is its own length-delimited entry under tag 10.
    /// </summary>
    private static readonly pb::FieldCodec<global::be.cyladex.g3.proto.endpoints.AccessToComponentResult> _repeated_accessToComponents_codec = pb::FieldCodec.ForMessage(10, global::be.cyladex.g3.proto.endpoints.AccessToComponentResult.Parser);
    private readonly pbc::RepeatedField<global::be.cyladex.g3.proto.endpoints.AccessToComponentResult> accessToComponents_ = new pbc::RepeatedField<global::be.cyladex.g3.proto.endpoints.AccessToComponentResult>();
    /// <summary>
    /// Getter only: the list is filled in place and is never null.
    /// </summary>
    public pbc::RepeatedField<global::be.cyladex.g3.proto.endpoints.AccessToComponentResult> AccessToComponents { get { return accessToComponents_; } }
    public override bool Equals(object other) { return Equals(other as HasAccessToComponentsResponse); }
    public bool Equals(HasAccessToComponentsResponse other) {
      if (ReferenceEquals(other, null)) return false;
      if (ReferenceEquals(other, this)) return true;
      // Element-by-element comparison in order, using AccessToComponentResult.Equals for each
      // pair.
      if (!accessToComponents_.Equals(other.accessToComponents_)) return false;
      return Equals(_unknownFields, other._unknownFields);
    }
    public override int GetHashCode() {
      int hash = 1;
      hash ^= accessToComponents_.GetHashCode();
      if (_unknownFields != null) hash ^= _unknownFields.GetHashCode();
      return hash;
    }
    public override string ToString() { return pb::JsonFormatter.ToDiagnosticString(this); }
    public void WriteTo(pb::CodedOutputStream output) { output.WriteRawMessage(this); }
    void pb::IBufferMessage.InternalWriteTo(ref pb::WriteContext output) {
      // Writes the results in list order; an empty list produces no bytes for this field.
      accessToComponents_.WriteTo(ref output, _repeated_accessToComponents_codec);
      if (_unknownFields != null) _unknownFields.WriteTo(ref output);
    }
    public int CalculateSize() {
      int size = 0;
      // Each element adds its tag byte, its length varint and its own size, including any nested
      // address.
      size += accessToComponents_.CalculateSize(_repeated_accessToComponents_codec);
      if (_unknownFields != null) size += _unknownFields.CalculateSize();
      return size;
    }
    public void MergeFrom(HasAccessToComponentsResponse other) {
      if (other == null) return;
      // Appends other's results after this one's, keeping duplicates and order.
      accessToComponents_.Add(other.accessToComponents_);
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
            // One result is appended for each tag 10 read, in wire order.
            accessToComponents_.AddEntriesFrom(ref input, _repeated_accessToComponents_codec);
            break;
          }
        }
      }
    }
  }

  public static partial class UserManagementService
  {
    /// <summary>
    /// The route name used on the wire. It is a literal and not taken from the descriptor, so the
    /// package rewrite in UserManagementServiceReflection does not affect it, and clients and
    /// servers must use this exact string.
    /// </summary>
    static readonly string __ServiceName = "be.cyladex.g3.endpoints.services.UserManagementService";
    /// <summary>
    /// For buffer messages, the payload length is set from CalculateSize before writing straight
    /// into the transport's buffer; other messages are copied into a byte array first.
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
    /// The static field is separate for each closed generic type, so the reflection check runs once
    /// per message type.
    /// </summary>
    static class __Helper_MessageCache<T>
    {
      public static readonly bool IsBufferMessage = global::System.Reflection.IntrospectionExtensions.GetTypeInfo(typeof(global::Google.Protobuf.IBufferMessage)).IsAssignableFrom(typeof(T));
    }
    /// <summary>
    /// Buffer messages parse the payload sequence in place; other messages get a new array holding
    /// the payload first.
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
    /// Each marshaller pairs the shared serializer with one type's parser; every method below
    /// reuses these instances.
    /// </summary>
    static readonly grpc::Marshaller<global::be.cyladex.g3.proto.endpoints.SetUserContextByPinCodeRequest> __Marshaller_be_cyladex_g3_endpoints_services_SetUserContextByPinCodeRequest = grpc::Marshallers.Create(__Helper_SerializeMessage, context => __Helper_DeserializeMessage(context, global::be.cyladex.g3.proto.endpoints.SetUserContextByPinCodeRequest.Parser));
    static readonly grpc::Marshaller<global::be.cyladex.g3.proto.endpoints.GuidResponse> __Marshaller_be_cyladex_g3_endpoints_services_GuidResponse = grpc::Marshallers.Create(__Helper_SerializeMessage, context => __Helper_DeserializeMessage(context, global::be.cyladex.g3.proto.endpoints.GuidResponse.Parser));
    static readonly grpc::Marshaller<global::Google.Protobuf.WellKnownTypes.Empty> __Marshaller_google_protobuf_Empty = grpc::Marshallers.Create(__Helper_SerializeMessage, context => __Helper_DeserializeMessage(context, global::Google.Protobuf.WellKnownTypes.Empty.Parser));
    /// <summary>
    /// Serves the requests of both HasAccessToComponent and CheckAccessToComponent.
    /// </summary>
    static readonly grpc::Marshaller<global::be.cyladex.g3.proto.endpoints.DeviceAddress> __Marshaller_be_cyladex_g3_endpoints_DeviceAddress = grpc::Marshallers.Create(__Helper_SerializeMessage, context => __Helper_DeserializeMessage(context, global::be.cyladex.g3.proto.endpoints.DeviceAddress.Parser));
    static readonly grpc::Marshaller<global::be.cyladex.g3.proto.endpoints.HasAccessToComponentResponse> __Marshaller_be_cyladex_g3_endpoints_services_HasAccessToComponentResponse = grpc::Marshallers.Create(__Helper_SerializeMessage, context => __Helper_DeserializeMessage(context, global::be.cyladex.g3.proto.endpoints.HasAccessToComponentResponse.Parser));
    static readonly grpc::Marshaller<global::be.cyladex.g3.proto.endpoints.HasAccessToComponentsRequest> __Marshaller_be_cyladex_g3_endpoints_services_HasAccessToComponentsRequest = grpc::Marshallers.Create(__Helper_SerializeMessage, context => __Helper_DeserializeMessage(context, global::be.cyladex.g3.proto.endpoints.HasAccessToComponentsRequest.Parser));
    static readonly grpc::Marshaller<global::be.cyladex.g3.proto.endpoints.HasAccessToComponentsResponse> __Marshaller_be_cyladex_g3_endpoints_services_HasAccessToComponentsResponse = grpc::Marshallers.Create(__Helper_SerializeMessage, context => __Helper_DeserializeMessage(context, global::be.cyladex.g3.proto.endpoints.HasAccessToComponentsResponse.Parser));
    /// <summary>
    /// Unary: one PIN request in, one GuidResponse out.
    /// </summary>
    static readonly grpc::Method<global::be.cyladex.g3.proto.endpoints.SetUserContextByPinCodeRequest, global::be.cyladex.g3.proto.endpoints.GuidResponse> __Method_SetUserContextByPinCode = new grpc::Method<global::be.cyladex.g3.proto.endpoints.SetUserContextByPinCodeRequest, global::be.cyladex.g3.proto.endpoints.GuidResponse>(
        grpc::MethodType.Unary,
        __ServiceName,
        "SetUserContextByPinCode",
        __Marshaller_be_cyladex_g3_endpoints_services_SetUserContextByPinCodeRequest,
        __Marshaller_be_cyladex_g3_endpoints_services_GuidResponse);
    /// <summary>
    /// Unary with Empty on both sides; the call's status is its only result.
    /// </summary>
    static readonly grpc::Method<global::Google.Protobuf.WellKnownTypes.Empty, global::Google.Protobuf.WellKnownTypes.Empty> __Method_DestroyUserContext = new grpc::Method<global::Google.Protobuf.WellKnownTypes.Empty, global::Google.Protobuf.WellKnownTypes.Empty>(
        grpc::MethodType.Unary,
        __ServiceName,
        "DestroyUserContext",
        __Marshaller_google_protobuf_Empty,
        __Marshaller_google_protobuf_Empty);
    /// <summary>
    /// Unary: one DeviceAddress in, one HasAccess flag out.
    /// </summary>
    static readonly grpc::Method<global::be.cyladex.g3.proto.endpoints.DeviceAddress, global::be.cyladex.g3.proto.endpoints.HasAccessToComponentResponse> __Method_HasAccessToComponent = new grpc::Method<global::be.cyladex.g3.proto.endpoints.DeviceAddress, global::be.cyladex.g3.proto.endpoints.HasAccessToComponentResponse>(
        grpc::MethodType.Unary,
        __ServiceName,
        "HasAccessToComponent",
        __Marshaller_be_cyladex_g3_endpoints_DeviceAddress,
        __Marshaller_be_cyladex_g3_endpoints_services_HasAccessToComponentResponse);
    /// <summary>
    /// Batch form: many addresses in one request, and the response lists an AccessToComponentResult
    /// for each entry the server returns.
    /// </summary>
    static readonly grpc::Method<global::be.cyladex.g3.proto.endpoints.HasAccessToComponentsRequest, global::be.cyladex.g3.proto.endpoints.HasAccessToComponentsResponse> __Method_HasAccessToComponents = new grpc::Method<global::be.cyladex.g3.proto.endpoints.HasAccessToComponentsRequest, global::be.cyladex.g3.proto.endpoints.HasAccessToComponentsResponse>(
        grpc::MethodType.Unary,
        __ServiceName,
        "HasAccessToComponents",
        __Marshaller_be_cyladex_g3_endpoints_services_HasAccessToComponentsRequest,
        __Marshaller_be_cyladex_g3_endpoints_services_HasAccessToComponentsResponse);
    /// <summary>
    /// Returns Empty, so apart from completing, a caller learns the outcome only from the call's
    /// status or metadata.
    /// </summary>
    static readonly grpc::Method<global::be.cyladex.g3.proto.endpoints.DeviceAddress, global::Google.Protobuf.WellKnownTypes.Empty> __Method_CheckAccessToComponent = new grpc::Method<global::be.cyladex.g3.proto.endpoints.DeviceAddress, global::Google.Protobuf.WellKnownTypes.Empty>(
        grpc::MethodType.Unary,
        __ServiceName,
        "CheckAccessToComponent",
        __Marshaller_be_cyladex_g3_endpoints_DeviceAddress,
        __Marshaller_google_protobuf_Empty);
    public static global::Google.Protobuf.Reflection.ServiceDescriptor Descriptor
    {
      // Index 0 selects the first service in this file's descriptor.
      get { return global::be.cyladex.g3.proto.endpoints.UserManagementServiceReflection.Descriptor.Services[0]; }
    }
    [grpc::BindServiceMethod(typeof(UserManagementService), "BindService")]
    public abstract partial class UserManagementServiceBase
    {
      /// <summary>
      /// Each handler throws RpcException with StatusCode.Unimplemented and empty detail unless a
      /// subclass overrides it, so clients get that status for any method the server leaves out.
      /// </summary>
      public virtual global::System.Threading.Tasks.Task<global::be.cyladex.g3.proto.endpoints.GuidResponse> SetUserContextByPinCode(global::be.cyladex.g3.proto.endpoints.SetUserContextByPinCodeRequest request, grpc::ServerCallContext context)
      {
        throw new grpc::RpcException(new grpc::Status(grpc::StatusCode.Unimplemented, ""));
      }
      public virtual global::System.Threading.Tasks.Task<global::Google.Protobuf.WellKnownTypes.Empty> DestroyUserContext(global::Google.Protobuf.WellKnownTypes.Empty request, grpc::ServerCallContext context)
      {
        throw new grpc::RpcException(new grpc::Status(grpc::StatusCode.Unimplemented, ""));
      }
      public virtual global::System.Threading.Tasks.Task<global::be.cyladex.g3.proto.endpoints.HasAccessToComponentResponse> HasAccessToComponent(global::be.cyladex.g3.proto.endpoints.DeviceAddress request, grpc::ServerCallContext context)
      {
        throw new grpc::RpcException(new grpc::Status(grpc::StatusCode.Unimplemented, ""));
      }
      public virtual global::System.Threading.Tasks.Task<global::be.cyladex.g3.proto.endpoints.HasAccessToComponentsResponse> HasAccessToComponents(global::be.cyladex.g3.proto.endpoints.HasAccessToComponentsRequest request, grpc::ServerCallContext context)
      {
        throw new grpc::RpcException(new grpc::Status(grpc::StatusCode.Unimplemented, ""));
      }
      public virtual global::System.Threading.Tasks.Task<global::Google.Protobuf.WellKnownTypes.Empty> CheckAccessToComponent(global::be.cyladex.g3.proto.endpoints.DeviceAddress request, grpc::ServerCallContext context)
      {
        throw new grpc::RpcException(new grpc::Status(grpc::StatusCode.Unimplemented, ""));
      }
    }
    public partial class UserManagementServiceClient : grpc::ClientBase<UserManagementServiceClient>
    {
      /// <summary>
      /// Forwards to ClientBase; the channel or invoker becomes the CallInvoker that each call
      /// below uses.
      /// </summary>
      public UserManagementServiceClient(grpc::ChannelBase channel) : base(channel)
      {
      }
      public UserManagementServiceClient(grpc::CallInvoker callInvoker) : base(callInvoker)
      {
      }
      /// <summary>
      /// Protected constructors are for subclasses; NewInstance uses the configuration overload.
      /// </summary>
      protected UserManagementServiceClient() : base()
      {
      }
      protected UserManagementServiceClient(ClientBaseConfiguration configuration) : base(configuration)
      {
      }
      /// <summary>
      /// Packs headers, deadline and cancellation token into CallOptions and calls the next
      /// overload; every client method below follows this pattern.
      /// </summary>
      public virtual global::be.cyladex.g3.proto.endpoints.GuidResponse SetUserContextByPinCode(global::be.cyladex.g3.proto.endpoints.SetUserContextByPinCodeRequest request, grpc::Metadata headers = null, global::System.DateTime? deadline = null, global::System.Threading.CancellationToken cancellationToken = default(global::System.Threading.CancellationToken))
      {
        return SetUserContextByPinCode(request, new grpc::CallOptions(headers, deadline, cancellationToken));
      }
      public virtual global::be.cyladex.g3.proto.endpoints.GuidResponse SetUserContextByPinCode(global::be.cyladex.g3.proto.endpoints.SetUserContextByPinCodeRequest request, grpc::CallOptions options)
      {
        // Blocks until the response or an RpcException arrives; the null argument is the host, so
        // no host override is applied.
        return CallInvoker.BlockingUnaryCall(__Method_SetUserContextByPinCode, null, options, request);
      }
      public virtual grpc::AsyncUnaryCall<global::be.cyladex.g3.proto.endpoints.GuidResponse> SetUserContextByPinCodeAsync(global::be.cyladex.g3.proto.endpoints.SetUserContextByPinCodeRequest request, grpc::Metadata headers = null, global::System.DateTime? deadline = null, global::System.Threading.CancellationToken cancellationToken = default(global::System.Threading.CancellationToken))
      {
        return SetUserContextByPinCodeAsync(request, new grpc::CallOptions(headers, deadline, cancellationToken));
      }
      public virtual grpc::AsyncUnaryCall<global::be.cyladex.g3.proto.endpoints.GuidResponse> SetUserContextByPinCodeAsync(global::be.cyladex.g3.proto.endpoints.SetUserContextByPinCodeRequest request, grpc::CallOptions options)
      {
        // Returns without waiting; the AsyncUnaryCall exposes the response task, the response
        // headers and the final status.
        return CallInvoker.AsyncUnaryCall(__Method_SetUserContextByPinCode, null, options, request);
      }
      public virtual global::Google.Protobuf.WellKnownTypes.Empty DestroyUserContext(global::Google.Protobuf.WellKnownTypes.Empty request, grpc::Metadata headers = null, global::System.DateTime? deadline = null, global::System.Threading.CancellationToken cancellationToken = default(global::System.Threading.CancellationToken))
      {
        return DestroyUserContext(request, new grpc::CallOptions(headers, deadline, cancellationToken));
      }
      public virtual global::Google.Protobuf.WellKnownTypes.Empty DestroyUserContext(global::Google.Protobuf.WellKnownTypes.Empty request, grpc::CallOptions options)
      {
        return CallInvoker.BlockingUnaryCall(__Method_DestroyUserContext, null, options, request);
      }
      public virtual grpc::AsyncUnaryCall<global::Google.Protobuf.WellKnownTypes.Empty> DestroyUserContextAsync(global::Google.Protobuf.WellKnownTypes.Empty request, grpc::Metadata headers = null, global::System.DateTime? deadline = null, global::System.Threading.CancellationToken cancellationToken = default(global::System.Threading.CancellationToken))
      {
        return DestroyUserContextAsync(request, new grpc::CallOptions(headers, deadline, cancellationToken));
      }
      public virtual grpc::AsyncUnaryCall<global::Google.Protobuf.WellKnownTypes.Empty> DestroyUserContextAsync(global::Google.Protobuf.WellKnownTypes.Empty request, grpc::CallOptions options)
      {
        return CallInvoker.AsyncUnaryCall(__Method_DestroyUserContext, null, options, request);
      }
      public virtual global::be.cyladex.g3.proto.endpoints.HasAccessToComponentResponse HasAccessToComponent(global::be.cyladex.g3.proto.endpoints.DeviceAddress request, grpc::Metadata headers = null, global::System.DateTime? deadline = null, global::System.Threading.CancellationToken cancellationToken = default(global::System.Threading.CancellationToken))
      {
        return HasAccessToComponent(request, new grpc::CallOptions(headers, deadline, cancellationToken));
      }
      public virtual global::be.cyladex.g3.proto.endpoints.HasAccessToComponentResponse HasAccessToComponent(global::be.cyladex.g3.proto.endpoints.DeviceAddress request, grpc::CallOptions options)
      {
        return CallInvoker.BlockingUnaryCall(__Method_HasAccessToComponent, null, options, request);
      }
      public virtual grpc::AsyncUnaryCall<global::be.cyladex.g3.proto.endpoints.HasAccessToComponentResponse> HasAccessToComponentAsync(global::be.cyladex.g3.proto.endpoints.DeviceAddress request, grpc::Metadata headers = null, global::System.DateTime? deadline = null, global::System.Threading.CancellationToken cancellationToken = default(global::System.Threading.CancellationToken))
      {
        return HasAccessToComponentAsync(request, new grpc::CallOptions(headers, deadline, cancellationToken));
      }
      public virtual grpc::AsyncUnaryCall<global::be.cyladex.g3.proto.endpoints.HasAccessToComponentResponse> HasAccessToComponentAsync(global::be.cyladex.g3.proto.endpoints.DeviceAddress request, grpc::CallOptions options)
      {
        return CallInvoker.AsyncUnaryCall(__Method_HasAccessToComponent, null, options, request);
      }
      public virtual global::be.cyladex.g3.proto.endpoints.HasAccessToComponentsResponse HasAccessToComponents(global::be.cyladex.g3.proto.endpoints.HasAccessToComponentsRequest request, grpc::Metadata headers = null, global::System.DateTime? deadline = null, global::System.Threading.CancellationToken cancellationToken = default(global::System.Threading.CancellationToken))
      {
        return HasAccessToComponents(request, new grpc::CallOptions(headers, deadline, cancellationToken));
      }
      public virtual global::be.cyladex.g3.proto.endpoints.HasAccessToComponentsResponse HasAccessToComponents(global::be.cyladex.g3.proto.endpoints.HasAccessToComponentsRequest request, grpc::CallOptions options)
      {
        return CallInvoker.BlockingUnaryCall(__Method_HasAccessToComponents, null, options, request);
      }
      public virtual grpc::AsyncUnaryCall<global::be.cyladex.g3.proto.endpoints.HasAccessToComponentsResponse> HasAccessToComponentsAsync(global::be.cyladex.g3.proto.endpoints.HasAccessToComponentsRequest request, grpc::Metadata headers = null, global::System.DateTime? deadline = null, global::System.Threading.CancellationToken cancellationToken = default(global::System.Threading.CancellationToken))
      {
        return HasAccessToComponentsAsync(request, new grpc::CallOptions(headers, deadline, cancellationToken));
      }
      public virtual grpc::AsyncUnaryCall<global::be.cyladex.g3.proto.endpoints.HasAccessToComponentsResponse> HasAccessToComponentsAsync(global::be.cyladex.g3.proto.endpoints.HasAccessToComponentsRequest request, grpc::CallOptions options)
      {
        return CallInvoker.AsyncUnaryCall(__Method_HasAccessToComponents, null, options, request);
      }
      public virtual global::Google.Protobuf.WellKnownTypes.Empty CheckAccessToComponent(global::be.cyladex.g3.proto.endpoints.DeviceAddress request, grpc::Metadata headers = null, global::System.DateTime? deadline = null, global::System.Threading.CancellationToken cancellationToken = default(global::System.Threading.CancellationToken))
      {
        return CheckAccessToComponent(request, new grpc::CallOptions(headers, deadline, cancellationToken));
      }
      public virtual global::Google.Protobuf.WellKnownTypes.Empty CheckAccessToComponent(global::be.cyladex.g3.proto.endpoints.DeviceAddress request, grpc::CallOptions options)
      {
        // Blocks until the server finishes; the Empty return carries nothing, so a failure shows
        // up only as a thrown RpcException.
        return CallInvoker.BlockingUnaryCall(__Method_CheckAccessToComponent, null, options, request);
      }
      public virtual grpc::AsyncUnaryCall<global::Google.Protobuf.WellKnownTypes.Empty> CheckAccessToComponentAsync(global::be.cyladex.g3.proto.endpoints.DeviceAddress request, grpc::Metadata headers = null, global::System.DateTime? deadline = null, global::System.Threading.CancellationToken cancellationToken = default(global::System.Threading.CancellationToken))
      {
        return CheckAccessToComponentAsync(request, new grpc::CallOptions(headers, deadline, cancellationToken));
      }
      public virtual grpc::AsyncUnaryCall<global::Google.Protobuf.WellKnownTypes.Empty> CheckAccessToComponentAsync(global::be.cyladex.g3.proto.endpoints.DeviceAddress request, grpc::CallOptions options)
      {
        return CallInvoker.AsyncUnaryCall(__Method_CheckAccessToComponent, null, options, request);
      }
      /// <summary>
      /// ClientBase calls this to make a copy of the client with a changed configuration, for
      /// example from WithHost.
      /// </summary>
      protected override UserManagementServiceClient NewInstance(ClientBaseConfiguration configuration)
      {
        return new UserManagementServiceClient(configuration);
      }
    }
    /// <summary>
    /// Builds a service definition for a Grpc.Core server, pairing each method definition with a
    /// handler bound to serviceImpl; a null serviceImpl makes this overload fail.
    /// </summary>
    public static grpc::ServerServiceDefinition BindService(UserManagementServiceBase serviceImpl)
    {
      return grpc::ServerServiceDefinition.CreateBuilder()
          .AddMethod(__Method_SetUserContextByPinCode, serviceImpl.SetUserContextByPinCode)
          .AddMethod(__Method_DestroyUserContext, serviceImpl.DestroyUserContext)
          .AddMethod(__Method_HasAccessToComponent, serviceImpl.HasAccessToComponent)
          .AddMethod(__Method_HasAccessToComponents, serviceImpl.HasAccessToComponents)
          .AddMethod(__Method_CheckAccessToComponent, serviceImpl.CheckAccessToComponent).Build();
    }
    /// <summary>
    /// The BindServiceMethod attribute on UserManagementServiceBase finds this overload by name.
    /// With a null serviceImpl, each of the five methods is added with a null handler, so a binder
    /// can collect the method definitions without an implementation.
    /// </summary>
    public static void BindService(grpc::ServiceBinderBase serviceBinder, UserManagementServiceBase serviceImpl)
    {
      serviceBinder.AddMethod(__Method_SetUserContextByPinCode, serviceImpl == null ? null : new grpc::UnaryServerMethod<global::be.cyladex.g3.proto.endpoints.SetUserContextByPinCodeRequest, global::be.cyladex.g3.proto.endpoints.GuidResponse>(serviceImpl.SetUserContextByPinCode));
      serviceBinder.AddMethod(__Method_DestroyUserContext, serviceImpl == null ? null : new grpc::UnaryServerMethod<global::Google.Protobuf.WellKnownTypes.Empty, global::Google.Protobuf.WellKnownTypes.Empty>(serviceImpl.DestroyUserContext));
      serviceBinder.AddMethod(__Method_HasAccessToComponent, serviceImpl == null ? null : new grpc::UnaryServerMethod<global::be.cyladex.g3.proto.endpoints.DeviceAddress, global::be.cyladex.g3.proto.endpoints.HasAccessToComponentResponse>(serviceImpl.HasAccessToComponent));
      serviceBinder.AddMethod(__Method_HasAccessToComponents, serviceImpl == null ? null : new grpc::UnaryServerMethod<global::be.cyladex.g3.proto.endpoints.HasAccessToComponentsRequest, global::be.cyladex.g3.proto.endpoints.HasAccessToComponentsResponse>(serviceImpl.HasAccessToComponents));
      serviceBinder.AddMethod(__Method_CheckAccessToComponent, serviceImpl == null ? null : new grpc::UnaryServerMethod<global::be.cyladex.g3.proto.endpoints.DeviceAddress, global::Google.Protobuf.WellKnownTypes.Empty>(serviceImpl.CheckAccessToComponent));
    }
  }

}

#endregion Designer generated code
