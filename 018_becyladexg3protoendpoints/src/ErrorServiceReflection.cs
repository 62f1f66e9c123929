/*
 * Defines the error-service message classes and the single reflection descriptor they all share.
 * The static constructor parses an embedded base64 descriptor, replaces its package, and builds
 * one FileDescriptor. Each class's Descriptor property picks its own entry by index, 0 through 9,
 * from that descriptor. Each message keeps its fields plus an UnknownFieldSet. It writes fields
 * with their wire tags in field-number order, reports its exact byte count through CalculateSize,
 * and parses by looping over tags. Tags it does not recognise are stored and written back, so they
 * survive a parse and write round trip.
 */
#pragma warning disable 1591, 0612, 3021, 8981
#region Designer generated code

using grpc = global::Grpc.Core;
using pb = global::Google.Protobuf;
using pbc = global::Google.Protobuf.Collections;
using pbr = global::Google.Protobuf.Reflection;
namespace be.cyladex.g3.proto.endpoints {

  /// <summary>Holder for reflection information generated from error_service.proto</summary>
  public static partial class ErrorServiceReflection {
    /// <summary>
    /// Assigned exactly once, by the static constructor. Reading Descriptor runs that constructor
    /// first, so the getter never sees an unset value unless construction threw.
    /// </summary>
    private static pbr::FileDescriptor descriptor;
    public static pbr::FileDescriptor Descriptor {
      get { return descriptor; }
    }
    /// <summary>
    /// If anything here throws, the runtime turns it into a TypeInitializationException on every
    /// later access to this class, and also to every message class whose Descriptor reads from it.
    /// </summary>
    static ErrorServiceReflection() {
      // The concatenated chunks are the base64 form of one serialized FileDescriptorProto.
      // Altering or reordering any chunk breaks parsing and so breaks every message class in this
      // file.
      byte[] descriptorData = global::System.Convert.FromBase64String(
          string.Concat(
            "ChNlcnJvcl9zZXJ2aWNlLnByb3RvEiBiZS5jeWxhZGV4LmczLmVuZHBvaW50",
            "cy5zZXJ2aWNlcxobZ29vZ2xlL3Byb3RvYnVmL2VtcHR5LnByb3RvGhlnb29n",
            "bGUvcHJvdG9idWYvYW55LnByb3RvGhVzaGFyZWRfbWVzc2FnZXMucHJvdG8i",
            "TAoQR2V0RXJyb3JzUmVxdWVzdBI4ChBkZXZpY2VfYWRkcmVzc2VzGAEgAygL",
            "Mg1EZXZpY2VBZGRyZXNzUg9kZXZpY2VBZGRyZXNzZXMiRgoJRXJyb3JMaXN0",
            "EjkKDWVycm9yX3VwZGF0ZXMYASADKAsyFC5nb29nbGUucHJvdG9idWYuQW55",
            "UgxlcnJvclVwZGF0ZXMiWAocQWRkRXJyb3JTdWJzY3JpcHRpb25zUmVxdWVz",
            "dBI4ChBkZXZpY2VfYWRkcmVzc2VzGAEgAygLMg1EZXZpY2VBZGRyZXNzUg9k",
            "ZXZpY2VBZGRyZXNzZXMiWwofUmVtb3ZlRXJyb3JTdWJzY3JpcHRpb25zUmVx",
            "dWVzdBI4ChBkZXZpY2VfYWRkcmVzc2VzGAEgAygLMg1EZXZpY2VBZGRyZXNz",
            "Ug9kZXZpY2VBZGRyZXNzZXMiUAoSRXJyb3JTdWJzY3JpcHRpb25zEjoKCWFk",
            "ZHJlc3NlcxgBIAEoCzIcQWRkRXJyb3JTdWJzY3JpcHRpb25zUmVxdWVzdFIJ",
            "YWRkcmVzc2VzIlkKKkN1cnJlbnREZXZpY2VBZGRyZXNzZXNFcnJvclNlcnZp",
            "Y2VSZXNwb25zZRIrCglhZGRyZXNzZXMYASADKAsyDURldmljZUFkZHJlc3NS",
            "CWFkZHJlc3NlcyKZAQoKTXVsdGlFcnJvchIkCgptYWluX2Vycm9yGAEgASgO",
            "MgVFcnJvclIJbWFpbkVycm9yEiMKBmVycm9ycxgCIAMoCzILRXJyb3JzRW50",
            "cnlSBmVycm9ycxpACgtFcnJvcnNFbnRyeRIQCgNrZXkYASABKAVSA2tleRIb",
            "CgV2YWx1ZRgCIAEoDjIFRXJyb3JSBXZhbHVlOgI4ASKeAQoNRXJyb3JSZXNw",
            "b25zZRInCgdhZGRyZXNzGAEgASgLMg1EZXZpY2VBZGRyZXNzUgdhZGRyZXNz",
            "EioKDHNpbmdsZV9lcnJvchgCIAEoDjIFRXJyb3JIAFILc2luZ2xlRXJyb3IS",
            "LwoMbXVsdGlfZXJyb3JzGAMgASgLMgpNdWx0aUVycm9ySABSC211bHRpRXJy",
            "b3JzQgcKBWVycm9yIj0KElJlc2V0RXJyb3JSZXNwb25zZRInCgdhZGRyZXNz",
            "GAEgASgLMg1EZXZpY2VBZGRyZXNzUgdhZGRyZXNzIk0KEEluaXRpYWxFcnJv",
            "ckxpc3QSOQoNZXJyb3JfdXBkYXRlcxgBIAMoCzIULmdvb2dsZS5wcm90b2J1",
            "Zi5BbnlSDGVycm9yVXBkYXRlczLpBAoMRXJyb3JTZXJ2aWNlEigKCUdldEVy",
            "cm9ycxIQR2V0RXJyb3JzUmVxdWVzdBoJRXJyb3JMaXN0ElwKEEFkZFN1YnNj",
            "cmlwdGlvbnMSHEFkZEVycm9yU3Vic2NyaXB0aW9uc1JlcXVlc3QaKkN1cnJl",
            "bnREZXZpY2VBZGRyZXNzZXNFcnJvclNlcnZpY2VSZXNwb25zZRJMCg9BZGRT",
            "dWJzY3JpcHRpb24SDURldmljZUFkZHJlc3MaKkN1cnJlbnREZXZpY2VBZGRy",
            "ZXNzZXNFcnJvclNlcnZpY2VSZXNwb25zZRJEChJDbGVhclN1YnNjcmlwdGlv",
            "bnMSFi5nb29nbGUucHJvdG9idWYuRW1wdHkaFi5nb29nbGUucHJvdG9idWYu",
            "RW1wdHkSNAoGTGlzdGVuEhJFcnJvclN1YnNjcmlwdGlvbnMaFC5nb29nbGUu",
            "cHJvdG9idWYuQW55MAESYgoTUmVtb3ZlU3Vic2NyaXB0aW9ucxIfUmVtb3Zl",
            "RXJyb3JTdWJzY3JpcHRpb25zUmVxdWVzdBoqQ3VycmVudERldmljZUFkZHJl",
            "c3Nlc0Vycm9yU2VydmljZVJlc3BvbnNlEk8KElJlbW92ZVN1YnNjcmlwdGlv",
            "bhINRGV2aWNlQWRkcmVzcxoqQ3VycmVudERldmljZUFkZHJlc3Nlc0Vycm9y",
            "U2VydmljZVJlc3BvbnNlElIKEFNldFN1YnNjcmlwdGlvbnMSEkVycm9yU3Vi",
            "c2NyaXB0aW9ucxoqQ3VycmVudERldmljZUFkZHJlc3Nlc0Vycm9yU2Vydmlj",
            "ZVJlc3BvbnNlYgZwcm90bzM="));
      // Type names in the data are relative, so they resolve only under the package of the other
      // service files; the package is therefore taken from their descriptor.
      pbr::FileDescriptorProto proto = pbr::FileDescriptorProto.Parser.ParseFrom(descriptorData);
      // Reading StateUpdateServiceReflection.Descriptor runs that class's static initialization
      // first if it has not run yet, so this constructor depends on that one succeeding.
      proto.Package = global::be.cyladex.g3.proto.endpoints.StateUpdateServiceReflection.Descriptor.Package;
      // The proto is serialized again after the package change, so the descriptor is built from
      // the rewritten bytes, not from descriptorData. The dependency array lets cross-file type
      // references, such as DeviceAddress, Error and Any, resolve. The GeneratedClrTypeInfo
      // entries must follow the declaration order in the descriptor, because each class fetches
      // MessageTypes[n] by position. MultiError's trailing array holds a single null for the
      // nested map-entry type behind Errors, which has no class of its own. ErrorResponse's
      // "Error" names the oneof that groups SingleError and MultiErrors.
      descriptor = pbr::FileDescriptor.FromGeneratedCode(pb::MessageExtensions.ToByteArray(proto),
          new pbr::FileDescriptor[] { global::Google.Protobuf.WellKnownTypes.EmptyReflection.Descriptor, global::Google.Protobuf.WellKnownTypes.AnyReflection.Descriptor, global::be.cyladex.g3.proto.endpoints.SharedMessagesReflection.Descriptor, },
          new pbr::GeneratedClrTypeInfo(null, null, new pbr::GeneratedClrTypeInfo[] {
            new pbr::GeneratedClrTypeInfo(typeof(global::be.cyladex.g3.proto.endpoints.GetErrorsRequest), global::be.cyladex.g3.proto.endpoints.GetErrorsRequest.Parser, new[]{ "DeviceAddresses" }, null, null, null, null),
            new pbr::GeneratedClrTypeInfo(typeof(global::be.cyladex.g3.proto.endpoints.ErrorList), global::be.cyladex.g3.proto.endpoints.ErrorList.Parser, new[]{ "ErrorUpdates" }, null, null, null, null),
            new pbr::GeneratedClrTypeInfo(typeof(global::be.cyladex.g3.proto.endpoints.AddErrorSubscriptionsRequest), global::be.cyladex.g3.proto.endpoints.AddErrorSubscriptionsRequest.Parser, new[]{ "DeviceAddresses" }, null, null, null, null),
            new pbr::GeneratedClrTypeInfo(typeof(global::be.cyladex.g3.proto.endpoints.RemoveErrorSubscriptionsRequest), global::be.cyladex.g3.proto.endpoints.RemoveErrorSubscriptionsRequest.Parser, new[]{ "DeviceAddresses" }, null, null, null, null),
            new pbr::GeneratedClrTypeInfo(typeof(global::be.cyladex.g3.proto.endpoints.ErrorSubscriptions), global::be.cyladex.g3.proto.endpoints.ErrorSubscriptions.Parser, new[]{ "Addresses" }, null, null, null, null),
            new pbr::GeneratedClrTypeInfo(typeof(global::be.cyladex.g3.proto.endpoints.CurrentDeviceAddressesErrorServiceResponse), global::be.cyladex.g3.proto.endpoints.CurrentDeviceAddressesErrorServiceResponse.Parser, new[]{ "Addresses" }, null, null, null, null),
            new pbr::GeneratedClrTypeInfo(typeof(global::be.cyladex.g3.proto.endpoints.MultiError), global::be.cyladex.g3.proto.endpoints.MultiError.Parser, new[]{ "MainError", "Errors" }, null, null, null, new pbr::GeneratedClrTypeInfo[] { null, }),
            new pbr::GeneratedClrTypeInfo(typeof(global::be.cyladex.g3.proto.endpoints.ErrorResponse), global::be.cyladex.g3.proto.endpoints.ErrorResponse.Parser, new[]{ "Address", "SingleError", "MultiErrors" }, new[]{ "Error" }, null, null, null),
            new pbr::GeneratedClrTypeInfo(typeof(global::be.cyladex.g3.proto.endpoints.ResetErrorResponse), global::be.cyladex.g3.proto.endpoints.ResetErrorResponse.Parser, new[]{ "Address" }, null, null, null, null),
            new pbr::GeneratedClrTypeInfo(typeof(global::be.cyladex.g3.proto.endpoints.InitialErrorList), global::be.cyladex.g3.proto.endpoints.InitialErrorList.Parser, new[]{ "ErrorUpdates" }, null, null, null, null)
          }));
    }
  }

  public sealed partial class GetErrorsRequest : pb::IMessage<GetErrorsRequest>, pb::IBufferMessage {
    /// <summary>
    /// The parser's factory creates an empty instance, and parsing then fills it through
    /// InternalMergeFrom.
    /// </summary>
    private static readonly pb::MessageParser<GetErrorsRequest> _parser = new pb::MessageParser<GetErrorsRequest>(() => new GetErrorsRequest());
    /// <summary>
    /// Stays null until an unrecognised tag is read or merged in; every null check on it below
    /// relies on that.
    /// </summary>
    private pb::UnknownFieldSet _unknownFields;
    public static pb::MessageParser<GetErrorsRequest> Parser { get { return _parser; } }
    public static pbr::MessageDescriptor Descriptor {
      // Index 0 ties this class to the first GeneratedClrTypeInfo entry, so moving entries in that
      // list would hand this class another message's descriptor.
      get { return global::be.cyladex.g3.proto.endpoints.ErrorServiceReflection.Descriptor.MessageTypes[0]; }
    }
    pbr::MessageDescriptor pb::IMessage.Descriptor { get { return Descriptor; } }
    public GetErrorsRequest() { }
    /// <summary>
    /// Deep copy: the repeated field is cloned, and UnknownFieldSet.Clone also handles a null
    /// source, so the copy shares no mutable list with the original.
    /// </summary>
    public GetErrorsRequest(GetErrorsRequest other) : this() {
      deviceAddresses_ = other.deviceAddresses_.Clone();
      _unknownFields = pb::UnknownFieldSet.Clone(other._unknownFields);
    }
    public GetErrorsRequest Clone() { return new GetErrorsRequest(this); }
    public const int DeviceAddressesFieldNumber = 1;
    /// <summary>
    /// Tag 10 is (field 1 &lt;&lt; 3) | wire type 2, so each address is written as its own
    /// length-delimited record carrying that tag.
    /// </summary>
    private static readonly pb::FieldCodec<global::be.cyladex.g3.proto.endpoints.DeviceAddress> _repeated_deviceAddresses_codec = pb::FieldCodec.ForMessage(10, global::be.cyladex.g3.proto.endpoints.DeviceAddress.Parser);
    /// <summary>
    /// Readonly and never replaced; callers change the list through DeviceAddresses, and merging
    /// appends to it.
    /// </summary>
    private readonly pbc::RepeatedField<global::be.cyladex.g3.proto.endpoints.DeviceAddress> deviceAddresses_ = new pbc::RepeatedField<global::be.cyladex.g3.proto.endpoints.DeviceAddress>();
    public pbc::RepeatedField<global::be.cyladex.g3.proto.endpoints.DeviceAddress> DeviceAddresses { get { return deviceAddresses_; } }
    public override bool Equals(object other) { return Equals(other as GetErrorsRequest); }
    /// <summary>
    /// Compares the addresses element by element and in order, then the unknown fields, so two
    /// requests that differ only in an unparsed field are not equal.
    /// </summary>
    public bool Equals(GetErrorsRequest other) {
      if (ReferenceEquals(other, null)) return false;
      if (ReferenceEquals(other, this)) return true;
      if (!deviceAddresses_.Equals(other.deviceAddresses_)) return false;
      return Equals(_unknownFields, other._unknownFields);
    }
    public override int GetHashCode() {
      // Starts at 1 and XORs in the hash of each part that Equals compares, so equal messages
      // always hash alike.
      int hash = 1;
      hash ^= deviceAddresses_.GetHashCode();
      if (_unknownFields != null) hash ^= _unknownFields.GetHashCode();
      return hash;
    }
    public override string ToString() { return pb::JsonFormatter.ToDiagnosticString(this); }
    /// <summary>
    /// WriteRawMessage sends the write to InternalWriteTo, which is the single place the field
    /// layout is defined.
    /// </summary>
    public void WriteTo(pb::CodedOutputStream output) { output.WriteRawMessage(this); }
    void pb::IBufferMessage.InternalWriteTo(ref pb::WriteContext output) {
      deviceAddresses_.WriteTo(ref output, _repeated_deviceAddresses_codec);
      if (_unknownFields != null) _unknownFields.WriteTo(ref output);
    }
    /// <summary>
    /// Must agree byte for byte with InternalWriteTo, because the gRPC serializer sets the payload
    /// length from this value before writing.
    /// </summary>
    public int CalculateSize() {
      int size = 0;
      size += deviceAddresses_.CalculateSize(_repeated_deviceAddresses_codec);
      if (_unknownFields != null) size += _unknownFields.CalculateSize();
      return size;
    }
    /// <summary>
    /// Appends rather than replaces: merging a request with two addresses into one with one address
    /// leaves three. A null argument is ignored.
    /// </summary>
    public void MergeFrom(GetErrorsRequest other) {
      if (other == null) return;
      deviceAddresses_.Add(other.deviceAddresses_);
      _unknownFields = pb::UnknownFieldSet.MergeFrom(_unknownFields, other._unknownFields);
    }
    public void MergeFrom(pb::CodedInputStream input) { input.ReadRawMessage(this); }
    void pb::IBufferMessage.InternalMergeFrom(ref pb::ParseContext input) {
      uint tag;
      // ReadTag returns 0 at the end of the input, which ends the loop.
      while ((tag = input.ReadTag()) != 0) {
        switch(tag) {
          default:
            // Unmatched tags, including field 1 sent with a wrong wire type, are kept as unknown
            // fields and not dropped.
            _unknownFields = pb::UnknownFieldSet.MergeFieldFrom(_unknownFields, ref input);
            break;
          case 10: {
            // Each occurrence of tag 10 adds one parsed DeviceAddress, so addresses spread across
            // the input are gathered in arrival order.
            deviceAddresses_.AddEntriesFrom(ref input, _repeated_deviceAddresses_codec);
            break;
          }
        }
      }
    }
  }

  public sealed partial class ErrorList : pb::IMessage<ErrorList>, pb::IBufferMessage {
    private static readonly pb::MessageParser<ErrorList> _parser = new pb::MessageParser<ErrorList>(() => new ErrorList());
    private pb::UnknownFieldSet _unknownFields;
    public static pb::MessageParser<ErrorList> Parser { get { return _parser; } }
    public static pbr::MessageDescriptor Descriptor {
      // Index 1 in the shared descriptor's message list.
      get { return global::be.cyladex.g3.proto.endpoints.ErrorServiceReflection.Descriptor.MessageTypes[1]; }
    }
    pbr::MessageDescriptor pb::IMessage.Descriptor { get { return Descriptor; } }
    public ErrorList() { }
    public ErrorList(ErrorList other) : this() {
      errorUpdates_ = other.errorUpdates_.Clone();
      _unknownFields = pb::UnknownFieldSet.Clone(other._unknownFields);
    }
    public ErrorList Clone() { return new ErrorList(this); }
    public const int ErrorUpdatesFieldNumber = 1;
    /// <summary>
    /// Elements are Any values, each packing another message with its type URL. The list is written
    /// under tag 10, field 1, length-delimited.
    /// </summary>
    private static readonly pb::FieldCodec<global::Google.Protobuf.WellKnownTypes.Any> _repeated_errorUpdates_codec = pb::FieldCodec.ForMessage(10, global::Google.Protobuf.WellKnownTypes.Any.Parser);
    /// <summary>
    /// Holds packed messages of any type. Readers must unpack each one by its type URL, since this
    /// class does not check what is inside.
    /// </summary>
    private readonly pbc::RepeatedField<global::Google.Protobuf.WellKnownTypes.Any> errorUpdates_ = new pbc::RepeatedField<global::Google.Protobuf.WellKnownTypes.Any>();
    public pbc::RepeatedField<global::Google.Protobuf.WellKnownTypes.Any> ErrorUpdates { get { return errorUpdates_; } }
    public override bool Equals(object other) { return Equals(other as ErrorList); }
    public bool Equals(ErrorList other) {
      if (ReferenceEquals(other, null)) return false;
      if (ReferenceEquals(other, this)) return true;
      // Any values compare by type URL and packed bytes, so the same message packed twice compares
      // equal only if its bytes match.
      if (!errorUpdates_.Equals(other.errorUpdates_)) return false;
      return Equals(_unknownFields, other._unknownFields);
    }
    public override int GetHashCode() {
      int hash = 1;
      hash ^= errorUpdates_.GetHashCode();
      if (_unknownFields != null) hash ^= _unknownFields.GetHashCode();
      return hash;
    }
    public override string ToString() { return pb::JsonFormatter.ToDiagnosticString(this); }
    public void WriteTo(pb::CodedOutputStream output) { output.WriteRawMessage(this); }
    void pb::IBufferMessage.InternalWriteTo(ref pb::WriteContext output) {
      errorUpdates_.WriteTo(ref output, _repeated_errorUpdates_codec);
      if (_unknownFields != null) _unknownFields.WriteTo(ref output);
    }
    public int CalculateSize() {
      int size = 0;
      // Each element costs its tag byte, its length prefix and its Any body.
      size += errorUpdates_.CalculateSize(_repeated_errorUpdates_codec);
      if (_unknownFields != null) size += _unknownFields.CalculateSize();
      return size;
    }
    public void MergeFrom(ErrorList other) {
      if (other == null) return;
      // Appends the other list's Any values after the existing ones.
      errorUpdates_.Add(other.errorUpdates_);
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
            // Appends one Any per occurrence of tag 10.
            errorUpdates_.AddEntriesFrom(ref input, _repeated_errorUpdates_codec);
            break;
          }
        }
      }
    }
  }

  public sealed partial class AddErrorSubscriptionsRequest : pb::IMessage<AddErrorSubscriptionsRequest>, pb::IBufferMessage {
    private static readonly pb::MessageParser<AddErrorSubscriptionsRequest> _parser = new pb::MessageParser<AddErrorSubscriptionsRequest>(() => new AddErrorSubscriptionsRequest());
    private pb::UnknownFieldSet _unknownFields;
    public static pb::MessageParser<AddErrorSubscriptionsRequest> Parser { get { return _parser; } }
    public static pbr::MessageDescriptor Descriptor {
      // Index 2 in the shared descriptor's message list.
      get { return global::be.cyladex.g3.proto.endpoints.ErrorServiceReflection.Descriptor.MessageTypes[2]; }
    }
    pbr::MessageDescriptor pb::IMessage.Descriptor { get { return Descriptor; } }
    public AddErrorSubscriptionsRequest() { }
    public AddErrorSubscriptionsRequest(AddErrorSubscriptionsRequest other) : this() {
      deviceAddresses_ = other.deviceAddresses_.Clone();
      _unknownFields = pb::UnknownFieldSet.Clone(other._unknownFields);
    }
    public AddErrorSubscriptionsRequest Clone() { return new AddErrorSubscriptionsRequest(this); }
    public const int DeviceAddressesFieldNumber = 1;
    /// <summary>
    /// Same field number, tag and element type as GetErrorsRequest and
    /// RemoveErrorSubscriptionsRequest, so the bytes of any one of the three parse as either of the
    /// others.
    /// </summary>
    private static readonly pb::FieldCodec<global::be.cyladex.g3.proto.endpoints.DeviceAddress> _repeated_deviceAddresses_codec = pb::FieldCodec.ForMessage(10, global::be.cyladex.g3.proto.endpoints.DeviceAddress.Parser);
    private readonly pbc::RepeatedField<global::be.cyladex.g3.proto.endpoints.DeviceAddress> deviceAddresses_ = new pbc::RepeatedField<global::be.cyladex.g3.proto.endpoints.DeviceAddress>();
    public pbc::RepeatedField<global::be.cyladex.g3.proto.endpoints.DeviceAddress> DeviceAddresses { get { return deviceAddresses_; } }
    public override bool Equals(object other) { return Equals(other as AddErrorSubscriptionsRequest); }
    public bool Equals(AddErrorSubscriptionsRequest other) {
      if (ReferenceEquals(other, null)) return false;
      if (ReferenceEquals(other, this)) return true;
      // Order matters: the same addresses in a different order make the requests unequal.
      if (!deviceAddresses_.Equals(other.deviceAddresses_)) return false;
      return Equals(_unknownFields, other._unknownFields);
    }
    public override int GetHashCode() {
      int hash = 1;
      hash ^= deviceAddresses_.GetHashCode();
      if (_unknownFields != null) hash ^= _unknownFields.GetHashCode();
      return hash;
    }
    public override string ToString() { return pb::JsonFormatter.ToDiagnosticString(this); }
    public void WriteTo(pb::CodedOutputStream output) { output.WriteRawMessage(this); }
    void pb::IBufferMessage.InternalWriteTo(ref pb::WriteContext output) {
      deviceAddresses_.WriteTo(ref output, _repeated_deviceAddresses_codec);
      if (_unknownFields != null) _unknownFields.WriteTo(ref output);
    }
    public int CalculateSize() {
      int size = 0;
      size += deviceAddresses_.CalculateSize(_repeated_deviceAddresses_codec);
      if (_unknownFields != null) size += _unknownFields.CalculateSize();
      return size;
    }
    public void MergeFrom(AddErrorSubscriptionsRequest other) {
      if (other == null) return;
      // Duplicates are not removed; merging a request into itself doubles its list.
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
            // Repeated tag 10 records accumulate into one list.
            deviceAddresses_.AddEntriesFrom(ref input, _repeated_deviceAddresses_codec);
            break;
          }
        }
      }
    }
  }

  public sealed partial class RemoveErrorSubscriptionsRequest : pb::IMessage<RemoveErrorSubscriptionsRequest>, pb::IBufferMessage {
    private static readonly pb::MessageParser<RemoveErrorSubscriptionsRequest> _parser = new pb::MessageParser<RemoveErrorSubscriptionsRequest>(() => new RemoveErrorSubscriptionsRequest());
    private pb::UnknownFieldSet _unknownFields;
    public static pb::MessageParser<RemoveErrorSubscriptionsRequest> Parser { get { return _parser; } }
    public static pbr::MessageDescriptor Descriptor {
      // Index 3 in the shared descriptor's message list.
      get { return global::be.cyladex.g3.proto.endpoints.ErrorServiceReflection.Descriptor.MessageTypes[3]; }
    }
    pbr::MessageDescriptor pb::IMessage.Descriptor { get { return Descriptor; } }
    public RemoveErrorSubscriptionsRequest() { }
    public RemoveErrorSubscriptionsRequest(RemoveErrorSubscriptionsRequest other) : this() {
      deviceAddresses_ = other.deviceAddresses_.Clone();
      _unknownFields = pb::UnknownFieldSet.Clone(other._unknownFields);
    }
    public RemoveErrorSubscriptionsRequest Clone() { return new RemoveErrorSubscriptionsRequest(this); }
    public const int DeviceAddressesFieldNumber = 1;
    /// <summary>
    /// Wire layout is identical to AddErrorSubscriptionsRequest; only the descriptor index and the
    /// class differ.
    /// </summary>
    private static readonly pb::FieldCodec<global::be.cyladex.g3.proto.endpoints.DeviceAddress> _repeated_deviceAddresses_codec = pb::FieldCodec.ForMessage(10, global::be.cyladex.g3.proto.endpoints.DeviceAddress.Parser);
    private readonly pbc::RepeatedField<global::be.cyladex.g3.proto.endpoints.DeviceAddress> deviceAddresses_ = new pbc::RepeatedField<global::be.cyladex.g3.proto.endpoints.DeviceAddress>();
    public pbc::RepeatedField<global::be.cyladex.g3.proto.endpoints.DeviceAddress> DeviceAddresses { get { return deviceAddresses_; } }
    public override bool Equals(object other) { return Equals(other as RemoveErrorSubscriptionsRequest); }
    public bool Equals(RemoveErrorSubscriptionsRequest other) {
      if (ReferenceEquals(other, null)) return false;
      if (ReferenceEquals(other, this)) return true;
      if (!deviceAddresses_.Equals(other.deviceAddresses_)) return false;
      return Equals(_unknownFields, other._unknownFields);
    }
    public override int GetHashCode() {
      int hash = 1;
      hash ^= deviceAddresses_.GetHashCode();
      if (_unknownFields != null) hash ^= _unknownFields.GetHashCode();
      return hash;
    }
    public override string ToString() { return pb::JsonFormatter.ToDiagnosticString(this); }
    public void WriteTo(pb::CodedOutputStream output) { output.WriteRawMessage(this); }
    void pb::IBufferMessage.InternalWriteTo(ref pb::WriteContext output) {
      deviceAddresses_.WriteTo(ref output, _repeated_deviceAddresses_codec);
      if (_unknownFields != null) _unknownFields.WriteTo(ref output);
    }
    public int CalculateSize() {
      int size = 0;
      size += deviceAddresses_.CalculateSize(_repeated_deviceAddresses_codec);
      if (_unknownFields != null) size += _unknownFields.CalculateSize();
      return size;
    }
    public void MergeFrom(RemoveErrorSubscriptionsRequest other) {
      if (other == null) return;
      // Appends addresses exactly as the add request does; this class removes nothing itself.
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
            // Reads each address record and appends it.
            deviceAddresses_.AddEntriesFrom(ref input, _repeated_deviceAddresses_codec);
            break;
          }
        }
      }
    }
  }

  public sealed partial class ErrorSubscriptions : pb::IMessage<ErrorSubscriptions>, pb::IBufferMessage {
    private static readonly pb::MessageParser<ErrorSubscriptions> _parser = new pb::MessageParser<ErrorSubscriptions>(() => new ErrorSubscriptions());
    private pb::UnknownFieldSet _unknownFields;
    public static pb::MessageParser<ErrorSubscriptions> Parser { get { return _parser; } }
    public static pbr::MessageDescriptor Descriptor {
      // Index 4 in the shared descriptor's message list.
      get { return global::be.cyladex.g3.proto.endpoints.ErrorServiceReflection.Descriptor.MessageTypes[4]; }
    }
    pbr::MessageDescriptor pb::IMessage.Descriptor { get { return Descriptor; } }
    public ErrorSubscriptions() { }
    public ErrorSubscriptions(ErrorSubscriptions other) : this() {
      // A null sub-message stays null in the copy; otherwise it is cloned, not shared.
      addresses_ = other.addresses_ != null ? other.addresses_.Clone() : null;
      _unknownFields = pb::UnknownFieldSet.Clone(other._unknownFields);
    }
    public ErrorSubscriptions Clone() { return new ErrorSubscriptions(this); }
    public const int AddressesFieldNumber = 1;
    /// <summary>
    /// A singular message field, where null means absent. It wraps a whole
    /// AddErrorSubscriptionsRequest and not a bare list of addresses.
    /// </summary>
    private global::be.cyladex.g3.proto.endpoints.AddErrorSubscriptionsRequest addresses_;
    public global::be.cyladex.g3.proto.endpoints.AddErrorSubscriptionsRequest Addresses {
      get { return addresses_; }
      set { addresses_ = value; }
    }
    public override bool Equals(object other) { return Equals(other as ErrorSubscriptions); }
    public bool Equals(ErrorSubscriptions other) {
      if (ReferenceEquals(other, null)) return false;
      if (ReferenceEquals(other, this)) return true;
      // object.Equals treats two nulls as equal and a null against a non-null as unequal before it
      // calls the nested Equals.
      if (!object.Equals(Addresses, other.Addresses)) return false;
      return Equals(_unknownFields, other._unknownFields);
    }
    public override int GetHashCode() {
      int hash = 1;
      if (addresses_ != null) hash ^= Addresses.GetHashCode();
      if (_unknownFields != null) hash ^= _unknownFields.GetHashCode();
      return hash;
    }
    public override string ToString() { return pb::JsonFormatter.ToDiagnosticString(this); }
    public void WriteTo(pb::CodedOutputStream output) { output.WriteRawMessage(this); }
    void pb::IBufferMessage.InternalWriteTo(ref pb::WriteContext output) {
      // Written only when set. An empty but non-null sub-message is still written, as tag 10 with
      // length 0, so it reads back as present.
      if (addresses_ != null) {
        output.WriteRawTag(10);
        output.WriteMessage(Addresses);
      }
      if (_unknownFields != null) _unknownFields.WriteTo(ref output);
    }
    public int CalculateSize() {
      int size = 0;
      // One byte for tag 10, plus the length prefix and the nested body that ComputeMessageSize
      // counts. An empty nested request costs 1 + 1 = 2 bytes.
      if (addresses_ != null) size += 1 + pb::CodedOutputStream.ComputeMessageSize(Addresses);
      if (_unknownFields != null) size += _unknownFields.CalculateSize();
      return size;
    }
    public void MergeFrom(ErrorSubscriptions other) {
      if (other == null) return;
      if (other.addresses_ != null) {
        // Creates the target on demand, then merges field by field, so existing addresses are kept
        // and the other's addresses are appended.
        if (addresses_ == null) Addresses = new global::be.cyladex.g3.proto.endpoints.AddErrorSubscriptionsRequest();
        Addresses.MergeFrom(other.Addresses);
      }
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
            // A second tag 10 record merges into the sub-message already read instead of replacing
            // it, so the address lists of both records end up combined.
            if (addresses_ == null) Addresses = new global::be.cyladex.g3.proto.endpoints.AddErrorSubscriptionsRequest();
            input.ReadMessage(Addresses);
            break;
          }
        }
      }
    }
  }

  public sealed partial class CurrentDeviceAddressesErrorServiceResponse : pb::IMessage<CurrentDeviceAddressesErrorServiceResponse>, pb::IBufferMessage {
    private static readonly pb::MessageParser<CurrentDeviceAddressesErrorServiceResponse> _parser = new pb::MessageParser<CurrentDeviceAddressesErrorServiceResponse>(() => new CurrentDeviceAddressesErrorServiceResponse());
    private pb::UnknownFieldSet _unknownFields;
    public static pb::MessageParser<CurrentDeviceAddressesErrorServiceResponse> Parser { get { return _parser; } }
    public static pbr::MessageDescriptor Descriptor {
      // Index 5 in the shared descriptor's message list.
      get { return global::be.cyladex.g3.proto.endpoints.ErrorServiceReflection.Descriptor.MessageTypes[5]; }
    }
    pbr::MessageDescriptor pb::IMessage.Descriptor { get { return Descriptor; } }
    public CurrentDeviceAddressesErrorServiceResponse() { }
    public CurrentDeviceAddressesErrorServiceResponse(CurrentDeviceAddressesErrorServiceResponse other) : this() {
      addresses_ = other.addresses_.Clone();
      _unknownFields = pb::UnknownFieldSet.Clone(other._unknownFields);
    }
    public CurrentDeviceAddressesErrorServiceResponse Clone() { return new CurrentDeviceAddressesErrorServiceResponse(this); }
    public const int AddressesFieldNumber = 1;
    /// <summary>
    /// Same layout as the request classes above: repeated DeviceAddress under tag 10.
    /// </summary>
    private static readonly pb::FieldCodec<global::be.cyladex.g3.proto.endpoints.DeviceAddress> _repeated_addresses_codec = pb::FieldCodec.ForMessage(10, global::be.cyladex.g3.proto.endpoints.DeviceAddress.Parser);
    private readonly pbc::RepeatedField<global::be.cyladex.g3.proto.endpoints.DeviceAddress> addresses_ = new pbc::RepeatedField<global::be.cyladex.g3.proto.endpoints.DeviceAddress>();
    /// <summary>
    /// Get-only; callers fill the list in place.
    /// </summary>
    public pbc::RepeatedField<global::be.cyladex.g3.proto.endpoints.DeviceAddress> Addresses { get { return addresses_; } }
    public override bool Equals(object other) { return Equals(other as CurrentDeviceAddressesErrorServiceResponse); }
    public bool Equals(CurrentDeviceAddressesErrorServiceResponse other) {
      if (ReferenceEquals(other, null)) return false;
      if (ReferenceEquals(other, this)) return true;
      if (!addresses_.Equals(other.addresses_)) return false;
      return Equals(_unknownFields, other._unknownFields);
    }
    public override int GetHashCode() {
      int hash = 1;
      hash ^= addresses_.GetHashCode();
      if (_unknownFields != null) hash ^= _unknownFields.GetHashCode();
      return hash;
    }
    public override string ToString() { return pb::JsonFormatter.ToDiagnosticString(this); }
    public void WriteTo(pb::CodedOutputStream output) { output.WriteRawMessage(this); }
    void pb::IBufferMessage.InternalWriteTo(ref pb::WriteContext output) {
      addresses_.WriteTo(ref output, _repeated_addresses_codec);
      if (_unknownFields != null) _unknownFields.WriteTo(ref output);
    }
    public int CalculateSize() {
      int size = 0;
      size += addresses_.CalculateSize(_repeated_addresses_codec);
      if (_unknownFields != null) size += _unknownFields.CalculateSize();
      return size;
    }
    public void MergeFrom(CurrentDeviceAddressesErrorServiceResponse other) {
      if (other == null) return;
      // Appends the other response's addresses, keeping any duplicates.
      addresses_.Add(other.addresses_);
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
            // Appends one address per tag 10 record.
            addresses_.AddEntriesFrom(ref input, _repeated_addresses_codec);
            break;
          }
        }
      }
    }
  }

  public sealed partial class MultiError : pb::IMessage<MultiError>, pb::IBufferMessage {
    private static readonly pb::MessageParser<MultiError> _parser = new pb::MessageParser<MultiError>(() => new MultiError());
    private pb::UnknownFieldSet _unknownFields;
    public static pb::MessageParser<MultiError> Parser { get { return _parser; } }
    public static pbr::MessageDescriptor Descriptor {
      // Index 6 in the shared descriptor's message list.
      get { return global::be.cyladex.g3.proto.endpoints.ErrorServiceReflection.Descriptor.MessageTypes[6]; }
    }
    pbr::MessageDescriptor pb::IMessage.Descriptor { get { return Descriptor; } }
    public MultiError() { }
    public MultiError(MultiError other) : this() {
      mainError_ = other.mainError_;
      errors_ = other.errors_.Clone();
      _unknownFields = pb::UnknownFieldSet.Clone(other._unknownFields);
    }
    public MultiError Clone() { return new MultiError(this); }
    public const int MainErrorFieldNumber = 1;
    /// <summary>
    /// Defaults to NoError. As a plain scalar it has no presence flag, so NoError and "not set"
    /// cannot be told apart.
    /// </summary>
    private global::be.cyladex.g3.proto.endpoints.Error mainError_ = global::be.cyladex.g3.proto.endpoints.Error.NoError;
    public global::be.cyladex.g3.proto.endpoints.Error MainError {
      get { return mainError_; }
      set { mainError_ = value; }
    }
    public const int ErrorsFieldNumber = 2;
    /// <summary>
    /// Each map entry is written as a nested record under tag 18 (field 2, length-delimited).
    /// Inside it the int key uses tag 8 (field 1, varint) and the Error value uses tag 16 (field 2,
    /// varint), both defaulting to zero or NoError.
    /// </summary>
    private static readonly pbc::MapField<int, global::be.cyladex.g3.proto.endpoints.Error>.Codec _map_errors_codec = new pbc::MapField<int, global::be.cyladex.g3.proto.endpoints.Error>.Codec(pb::FieldCodec.ForInt32(8, 0), pb::FieldCodec.ForEnum(16, x => (int) x, x => (global::be.cyladex.g3.proto.endpoints.Error) x, global::be.cyladex.g3.proto.endpoints.Error.NoError), 18);
    /// <summary>
    /// Keys are plain ints with no range check here; values are Error members.
    /// </summary>
    private readonly pbc::MapField<int, global::be.cyladex.g3.proto.endpoints.Error> errors_ = new pbc::MapField<int, global::be.cyladex.g3.proto.endpoints.Error>();
    public pbc::MapField<int, global::be.cyladex.g3.proto.endpoints.Error> Errors { get { return errors_; } }
    public override bool Equals(object other) { return Equals(other as MultiError); }
    public bool Equals(MultiError other) {
      if (ReferenceEquals(other, null)) return false;
      if (ReferenceEquals(other, this)) return true;
      if (MainError != other.MainError) return false;
      if (!errors_.Equals(other.errors_)) return false;
      return Equals(_unknownFields, other._unknownFields);
    }
    public override int GetHashCode() {
      int hash = 1;
      // Skips NoError so the hash matches the write path, which omits the default value.
      if (MainError != global::be.cyladex.g3.proto.endpoints.Error.NoError) hash ^= MainError.GetHashCode();
      hash ^= errors_.GetHashCode();
      if (_unknownFields != null) hash ^= _unknownFields.GetHashCode();
      return hash;
    }
    public override string ToString() { return pb::JsonFormatter.ToDiagnosticString(this); }
    public void WriteTo(pb::CodedOutputStream output) { output.WriteRawMessage(this); }
    void pb::IBufferMessage.InternalWriteTo(ref pb::WriteContext output) {
      // Omitted when NoError. For example, an Error whose numeric value is 3 is written as bytes 8
      // then 3, and CalculateSize counts the same 2 bytes.
      if (MainError != global::be.cyladex.g3.proto.endpoints.Error.NoError) {
        output.WriteRawTag(8);
        output.WriteEnum((int) MainError);
      }
      errors_.WriteTo(ref output, _map_errors_codec);
      if (_unknownFields != null) _unknownFields.WriteTo(ref output);
    }
    public int CalculateSize() {
      int size = 0;
      // One byte for tag 8 plus the varint size of the enum's numeric value.
      if (MainError != global::be.cyladex.g3.proto.endpoints.Error.NoError) size += 1 + pb::CodedOutputStream.ComputeEnumSize((int) MainError);
      size += errors_.CalculateSize(_map_errors_codec);
      if (_unknownFields != null) size += _unknownFields.CalculateSize();
      return size;
    }
    public void MergeFrom(MultiError other) {
      if (other == null) return;
      // A NoError in the other message never overwrites this one's MainError, because NoError
      // looks the same as unset.
      if (other.MainError != global::be.cyladex.g3.proto.endpoints.Error.NoError) MainError = other.MainError;
      // Adds the other map's entries to this map.
      errors_.Add(other.errors_);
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
            // A later tag 8 overwrites an earlier one, so the last MainError in the input wins.
            MainError = (global::be.cyladex.g3.proto.endpoints.Error) input.ReadEnum();
            break;
          }
          case 18: {
            // Each tag 18 record holds one key and value pair and is added to the map.
            errors_.AddEntriesFrom(ref input, _map_errors_codec);
            break;
          }
        }
      }
    }
  }

  public sealed partial class ErrorResponse : pb::IMessage<ErrorResponse>, pb::IBufferMessage {
    private static readonly pb::MessageParser<ErrorResponse> _parser = new pb::MessageParser<ErrorResponse>(() => new ErrorResponse());
    private pb::UnknownFieldSet _unknownFields;
    public static pb::MessageParser<ErrorResponse> Parser { get { return _parser; } }
    public static pbr::MessageDescriptor Descriptor {
      // Index 7 in the shared descriptor's message list.
      get { return global::be.cyladex.g3.proto.endpoints.ErrorServiceReflection.Descriptor.MessageTypes[7]; }
    }
    pbr::MessageDescriptor pb::IMessage.Descriptor { get { return Descriptor; } }
    public ErrorResponse() { }
    public ErrorResponse(ErrorResponse other) : this() {
      address_ = other.address_ != null ? other.address_.Clone() : null;
      // Copies only the active oneof member. The enum is copied by value and MultiErrors is
      // cloned; with no case set, the copy's case stays None.
      switch (other.ErrorCase) {
        case ErrorOneofCase.SingleError:
          SingleError = other.SingleError;
          break;
        case ErrorOneofCase.MultiErrors:
          MultiErrors = other.MultiErrors.Clone();
          break;
      }
      _unknownFields = pb::UnknownFieldSet.Clone(other._unknownFields);
    }
    public ErrorResponse Clone() { return new ErrorResponse(this); }
    public const int AddressFieldNumber = 1;
    /// <summary>
    /// Optional device address, where null means absent. It sits outside the oneof, so it is
    /// independent of which error form is set.
    /// </summary>
    private global::be.cyladex.g3.proto.endpoints.DeviceAddress address_;
    public global::be.cyladex.g3.proto.endpoints.DeviceAddress Address {
      get { return address_; }
      set { address_ = value; }
    }
    public const int SingleErrorFieldNumber = 2;
    public global::be.cyladex.g3.proto.endpoints.Error SingleError {
      // Returns NoError unless SingleError is the active case, so reading it never throws whatever
      // member is set.
      get { return errorCase_ == ErrorOneofCase.SingleError ? (global::be.cyladex.g3.proto.endpoints.Error) error_ : global::be.cyladex.g3.proto.endpoints.Error.NoError; }
      // Setting any value, NoError included, makes SingleError the active case and discards a
      // stored MultiErrors.
      set { error_ = value; errorCase_ = ErrorOneofCase.SingleError; }
    }
    public const int MultiErrorsFieldNumber = 3;
    public global::be.cyladex.g3.proto.endpoints.MultiError MultiErrors {
      get { return errorCase_ == ErrorOneofCase.MultiErrors ? (global::be.cyladex.g3.proto.endpoints.MultiError) error_ : null; }
      // Assigning null clears the oneof to None; any other value replaces whatever member was
      // active.
      set { error_ = value; errorCase_ = value == null ? ErrorOneofCase.None : ErrorOneofCase.MultiErrors; }
    }
    /// <summary>
    /// Shared storage for the two oneof members: a boxed Error or a MultiError, with errorCase_
    /// saying which.
    /// </summary>
    private object error_;
    public enum ErrorOneofCase {
      None = 0,
      SingleError = 2,
      MultiErrors = 3,
    }
    /// <summary>
    /// The enum values 2 and 3 match the members' field numbers, and None (0) means neither is set.
    /// </summary>
    private ErrorOneofCase errorCase_ = ErrorOneofCase.None;
    public ErrorOneofCase ErrorCase { get { return errorCase_; } }
    /// <summary>
    /// Resets both the case and the stored value, so neither getter reports old data.
    /// </summary>
    public void ClearError() {
      errorCase_ = ErrorOneofCase.None;
      error_ = null;
    }
    public override bool Equals(object other) { return Equals(other as ErrorResponse); }
    public bool Equals(ErrorResponse other) {
      if (ReferenceEquals(other, null)) return false;
      if (ReferenceEquals(other, this)) return true;
      if (!object.Equals(Address, other.Address)) return false;
      // SingleError reads as NoError when inactive, so the ErrorCase check below is needed to tell
      // an unset oneof from an explicit NoError.
      if (SingleError != other.SingleError) return false;
      if (!object.Equals(MultiErrors, other.MultiErrors)) return false;
      if (ErrorCase != other.ErrorCase) return false;
      return Equals(_unknownFields, other._unknownFields);
    }
    public override int GetHashCode() {
      int hash = 1;
      if (address_ != null) hash ^= Address.GetHashCode();
      if (errorCase_ == ErrorOneofCase.SingleError) hash ^= SingleError.GetHashCode();
      if (errorCase_ == ErrorOneofCase.MultiErrors) hash ^= MultiErrors.GetHashCode();
      // Mixing in the case number keeps an unset oneof and an explicit NoError from always hashing
      // alike.
      hash ^= (int) errorCase_;
      if (_unknownFields != null) hash ^= _unknownFields.GetHashCode();
      return hash;
    }
    public override string ToString() { return pb::JsonFormatter.ToDiagnosticString(this); }
    public void WriteTo(pb::CodedOutputStream output) { output.WriteRawMessage(this); }
    void pb::IBufferMessage.InternalWriteTo(ref pb::WriteContext output) {
      if (address_ != null) {
        output.WriteRawTag(10);
        output.WriteMessage(Address);
      }
      // Presence comes from the case and not the value: an explicit NoError is still written as
      // tag 16 with value 0, unlike MainError in MultiError.
      if (errorCase_ == ErrorOneofCase.SingleError) {
        output.WriteRawTag(16);
        output.WriteEnum((int) SingleError);
      }
      if (errorCase_ == ErrorOneofCase.MultiErrors) {
        // Tag 26 is (field 3 << 3) | 2, a length-delimited nested MultiError.
        output.WriteRawTag(26);
        output.WriteMessage(MultiErrors);
      }
      if (_unknownFields != null) _unknownFields.WriteTo(ref output);
    }
    public int CalculateSize() {
      int size = 0;
      if (address_ != null) size += 1 + pb::CodedOutputStream.ComputeMessageSize(Address);
      // Each member costs one tag byte plus its body: the varint enum for SingleError, or the
      // length prefix and nested size for MultiErrors.
      if (errorCase_ == ErrorOneofCase.SingleError) size += 1 + pb::CodedOutputStream.ComputeEnumSize((int) SingleError);
      if (errorCase_ == ErrorOneofCase.MultiErrors) size += 1 + pb::CodedOutputStream.ComputeMessageSize(MultiErrors);
      if (_unknownFields != null) size += _unknownFields.CalculateSize();
      return size;
    }
    public void MergeFrom(ErrorResponse other) {
      if (other == null) return;
      if (other.address_ != null) {
        if (address_ == null) Address = new global::be.cyladex.g3.proto.endpoints.DeviceAddress();
        Address.MergeFrom(other.Address);
      }
      // Takes the other's active member. SingleError overwrites whatever is set here, while
      // MultiErrors is merged into any MultiError already present.
      switch (other.ErrorCase) {
        case ErrorOneofCase.SingleError:
          SingleError = other.SingleError;
          break;
        case ErrorOneofCase.MultiErrors:
          // If this response currently holds SingleError, the getter returns null, so a fresh
          // MultiError replaces it before merging.
          if (MultiErrors == null) MultiErrors = new global::be.cyladex.g3.proto.endpoints.MultiError();
          MultiErrors.MergeFrom(other.MultiErrors);
          break;
      }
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
            if (address_ == null) Address = new global::be.cyladex.g3.proto.endpoints.DeviceAddress();
            input.ReadMessage(Address);
            break;
          }
          case 16: {
            // The cast keeps any numeric value, even one outside the known Error members, and
            // switches the oneof to SingleError.
            SingleError = (global::be.cyladex.g3.proto.endpoints.Error) input.ReadEnum();
            break;
          }
          case 26: {
            // Builds into a separate instance, first merging in the current MultiErrors when that
            // case is active. Repeated tag 26 records therefore combine, while a SingleError read
            // in between starts the next one fresh.
            global::be.cyladex.g3.proto.endpoints.MultiError subBuilder = new global::be.cyladex.g3.proto.endpoints.MultiError();
            if (errorCase_ == ErrorOneofCase.MultiErrors) subBuilder.MergeFrom(MultiErrors);
            input.ReadMessage(subBuilder);
            // Assigning at the end sets the case to MultiErrors even if the nested record was
            // empty.
            MultiErrors = subBuilder;
            break;
          }
        }
      }
    }
  }

  public sealed partial class ResetErrorResponse : pb::IMessage<ResetErrorResponse>, pb::IBufferMessage {
    private static readonly pb::MessageParser<ResetErrorResponse> _parser = new pb::MessageParser<ResetErrorResponse>(() => new ResetErrorResponse());
    private pb::UnknownFieldSet _unknownFields;
    public static pb::MessageParser<ResetErrorResponse> Parser { get { return _parser; } }
    public static pbr::MessageDescriptor Descriptor {
      // Index 8 in the shared descriptor's message list.
      get { return global::be.cyladex.g3.proto.endpoints.ErrorServiceReflection.Descriptor.MessageTypes[8]; }
    }
    pbr::MessageDescriptor pb::IMessage.Descriptor { get { return Descriptor; } }
    public ResetErrorResponse() { }
    public ResetErrorResponse(ResetErrorResponse other) : this() {
      // Clones the address so the copy owns its own DeviceAddress.
      address_ = other.address_ != null ? other.address_.Clone() : null;
      _unknownFields = pb::UnknownFieldSet.Clone(other._unknownFields);
    }
    public ResetErrorResponse Clone() { return new ResetErrorResponse(this); }
    public const int AddressFieldNumber = 1;
    private global::be.cyladex.g3.proto.endpoints.DeviceAddress address_;
    /// <summary>
    /// The only declared field; a response without it writes nothing except its unknown fields.
    /// </summary>
    public global::be.cyladex.g3.proto.endpoints.DeviceAddress Address {
      get { return address_; }
      set { address_ = value; }
    }
    public override bool Equals(object other) { return Equals(other as ResetErrorResponse); }
    public bool Equals(ResetErrorResponse other) {
      if (ReferenceEquals(other, null)) return false;
      if (ReferenceEquals(other, this)) return true;
      if (!object.Equals(Address, other.Address)) return false;
      return Equals(_unknownFields, other._unknownFields);
    }
    public override int GetHashCode() {
      int hash = 1;
      if (address_ != null) hash ^= Address.GetHashCode();
      if (_unknownFields != null) hash ^= _unknownFields.GetHashCode();
      return hash;
    }
    public override string ToString() { return pb::JsonFormatter.ToDiagnosticString(this); }
    public void WriteTo(pb::CodedOutputStream output) { output.WriteRawMessage(this); }
    void pb::IBufferMessage.InternalWriteTo(ref pb::WriteContext output) {
      // Written only when non-null, as tag 10 followed by the length-prefixed address.
      if (address_ != null) {
        output.WriteRawTag(10);
        output.WriteMessage(Address);
      }
      if (_unknownFields != null) _unknownFields.WriteTo(ref output);
    }
    public int CalculateSize() {
      int size = 0;
      // One tag byte plus the length prefix and body of the address.
      if (address_ != null) size += 1 + pb::CodedOutputStream.ComputeMessageSize(Address);
      if (_unknownFields != null) size += _unknownFields.CalculateSize();
      return size;
    }
    public void MergeFrom(ResetErrorResponse other) {
      if (other == null) return;
      if (other.address_ != null) {
        // Creates the address on demand, then merges the other's fields into it.
        if (address_ == null) Address = new global::be.cyladex.g3.proto.endpoints.DeviceAddress();
        Address.MergeFrom(other.Address);
      }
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
            // A repeated tag 10 merges into the address already read rather than replacing it.
            if (address_ == null) Address = new global::be.cyladex.g3.proto.endpoints.DeviceAddress();
            input.ReadMessage(Address);
            break;
          }
        }
      }
    }
  }

  public sealed partial class InitialErrorList : pb::IMessage<InitialErrorList>, pb::IBufferMessage {
    private static readonly pb::MessageParser<InitialErrorList> _parser = new pb::MessageParser<InitialErrorList>(() => new InitialErrorList());
    private pb::UnknownFieldSet _unknownFields;
    public static pb::MessageParser<InitialErrorList> Parser { get { return _parser; } }
    public static pbr::MessageDescriptor Descriptor {
      // Index 9, the last entry in the shared descriptor's message list.
      get { return global::be.cyladex.g3.proto.endpoints.ErrorServiceReflection.Descriptor.MessageTypes[9]; }
    }
    pbr::MessageDescriptor pb::IMessage.Descriptor { get { return Descriptor; } }
    public InitialErrorList() { }
    public InitialErrorList(InitialErrorList other) : this() {
      errorUpdates_ = other.errorUpdates_.Clone();
      _unknownFields = pb::UnknownFieldSet.Clone(other._unknownFields);
    }
    public InitialErrorList Clone() { return new InitialErrorList(this); }
    public const int ErrorUpdatesFieldNumber = 1;
    /// <summary>
    /// Same field number, tag and Any element type as ErrorList, so the bytes of either class parse
    /// as the other.
    /// </summary>
    private static readonly pb::FieldCodec<global::Google.Protobuf.WellKnownTypes.Any> _repeated_errorUpdates_codec = pb::FieldCodec.ForMessage(10, global::Google.Protobuf.WellKnownTypes.Any.Parser);
    /// <summary>
    /// Holds packed Any values that readers must unpack by type URL.
    /// </summary>
    private readonly pbc::RepeatedField<global::Google.Protobuf.WellKnownTypes.Any> errorUpdates_ = new pbc::RepeatedField<global::Google.Protobuf.WellKnownTypes.Any>();
    public pbc::RepeatedField<global::Google.Protobuf.WellKnownTypes.Any> ErrorUpdates { get { return errorUpdates_; } }
    public override bool Equals(object other) { return Equals(other as InitialErrorList); }
    public bool Equals(InitialErrorList other) {
      if (ReferenceEquals(other, null)) return false;
      if (ReferenceEquals(other, this)) return true;
      // Compares the packed values in order, then the unknown fields.
      if (!errorUpdates_.Equals(other.errorUpdates_)) return false;
      return Equals(_unknownFields, other._unknownFields);
    }
    public override int GetHashCode() {
      int hash = 1;
      hash ^= errorUpdates_.GetHashCode();
      if (_unknownFields != null) hash ^= _unknownFields.GetHashCode();
      return hash;
    }
    public override string ToString() { return pb::JsonFormatter.ToDiagnosticString(this); }
    public void WriteTo(pb::CodedOutputStream output) { output.WriteRawMessage(this); }
    void pb::IBufferMessage.InternalWriteTo(ref pb::WriteContext output) {
      errorUpdates_.WriteTo(ref output, _repeated_errorUpdates_codec);
      if (_unknownFields != null) _unknownFields.WriteTo(ref output);
    }
    public int CalculateSize() {
      int size = 0;
      // Sums the tag byte, length prefix and body of each Any element.
      size += errorUpdates_.CalculateSize(_repeated_errorUpdates_codec);
      if (_unknownFields != null) size += _unknownFields.CalculateSize();
      return size;
    }
    public void MergeFrom(InitialErrorList other) {
      if (other == null) return;
      // Appends the other list's values after the existing ones.
      errorUpdates_.Add(other.errorUpdates_);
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
            // Appends one Any for each tag 10 record.
            errorUpdates_.AddEntriesFrom(ref input, _repeated_errorUpdates_codec);
            break;
          }
        }
      }
    }
  }

}

#endregion Designer generated code
