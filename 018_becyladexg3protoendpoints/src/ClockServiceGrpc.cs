/*
 * Defines two protobuf message classes. ClockLineResponse carries a clock table type, a device
 * address, a name, an output and at most one of three response variants. GetClocksResponse holds
 * an ordered list of ClockLineResponse entries and decodes each one with ClockLineResponse.Parser.
 * Each class encodes itself in InternalWriteTo, sizes itself in CalculateSize and decodes in
 * InternalMergeFrom, which reads tags until input ends and keeps unrecognised fields in
 * _unknownFields so they are written back out. A field at its default value (Continuous, empty
 * name, null message, None case) is not written, counted or hashed, so a default instance encodes
 * to zero bytes.
 */
#pragma warning disable 0414, 1591
#region Designer generated code

using pb = global::Google.Protobuf;
using pbc = global::Google.Protobuf.Collections;
using pbr = global::Google.Protobuf.Reflection;
using grpc = global::Grpc.Core;

namespace be.cyladex.g3.proto.endpoints {
  /// <summary>
  /// A single clock line entry. The three variant fields share one slot, so setting one variant
  /// discards whichever was set before.
  /// </summary>
  public sealed class ClockLineResponse : pb::IMessage<ClockLineResponse>,
      pb::IBufferMessage {
    /// <summary>
    /// The parser creates an empty instance and then merges the incoming bytes into it, so decoded
    /// fields that are absent keep their constructor defaults.
    /// </summary>
    private static readonly pb::MessageParser<ClockLineResponse> _parser = new pb::MessageParser<ClockLineResponse>(() => new ClockLineResponse());
    public static pb::MessageParser<ClockLineResponse> Parser { get { return _parser; } }

    public static pbr::MessageDescriptor Descriptor {
      // Index 5 selects this message from the file descriptor's message list, so it must match
      // that list's order or reflection reports the wrong type.
      get { return global::be.cyladex.g3.proto.endpoints.ClockServiceReflection.Descriptor.MessageTypes[5]; }
    }

    pbr::MessageDescriptor pb::IMessage.Descriptor {
      get { return Descriptor; }
    }

    /// <summary>
    /// Stays null until an unrecognised tag is parsed or merged in. Every use checks for null
    /// first.
    /// </summary>
    private pb::UnknownFieldSet _unknownFields;

    public ClockLineResponse() {
    }

    /// <summary>
    /// Makes a deep copy. The enum and string are copied by value, and each nested message is
    /// cloned. Only the active variant is cloned, and assigning it through its property also sets
    /// the case field.
    /// </summary>
    public ClockLineResponse(ClockLineResponse other) : this() {
      clockTableType_ = other.clockTableType_;
      clockLineAddress_ = other.clockLineAddress_ != null ? other.clockLineAddress_.Clone() : null;
      name_ = other.name_;
      output_ = other.output_ != null ? other.output_.Clone() : null;
      switch (other.TypeResponseCase) {
        case TypeResponseOneofCase.RepeatClockLineResponse:
          RepeatClockLineResponse = other.RepeatClockLineResponse.Clone();
          break;
        case TypeResponseOneofCase.OneShotClockLineResponse:
          OneShotClockLineResponse = other.OneShotClockLineResponse.Clone();
          break;
        case TypeResponseOneofCase.DayClockLineResponse:
          DayClockLineResponse = other.DayClockLineResponse.Clone();
          break;
      }

      _unknownFields = pb::UnknownFieldSet.Clone(other._unknownFields);
    }

    public ClockLineResponse Clone() {
      return new ClockLineResponse(this);
    }

    /// <summary>
    /// Continuous is the default and means "absent": the write, size, hash and merge code all skip
    /// the field when it holds this value.
    /// </summary>
    private global::be.cyladex.g3.proto.endpoints.ClockTableType clockTableType_ = global::be.cyladex.g3.proto.endpoints.ClockTableType.Continuous;
    public global::be.cyladex.g3.proto.endpoints.ClockTableType ClockTableType {
      get { return clockTableType_; }
      set {
        clockTableType_ = value;
      }
    }

    public const int ClockTableTypeFieldNumber = 1;

    /// <summary>Field number for the "clockLineAddress" field.</summary>
    public const int ClockLineAddressFieldNumber = 2;
    private global::be.cyladex.g3.proto.endpoints.DeviceAddress clockLineAddress_;
    public global::be.cyladex.g3.proto.endpoints.DeviceAddress ClockLineAddress {
      get { return clockLineAddress_; }
      set {
        clockLineAddress_ = value;
      }
    }

    /// <summary>Field number for the "name" field.</summary>
    public const int NameFieldNumber = 3;
    private string name_ = "";
    public string Name {
      get { return name_; }
      set {
        // Null is rejected with an exception, so Name is never null and the Length checks
        // elsewhere are safe.
        name_ = pb::ProtoPreconditions.CheckNotNull(value, "value");
      }
    }

    /// <summary>Field number for the "output" field.</summary>
    public const int OutputFieldNumber = 4;
    private global::be.cyladex.g3.proto.endpoints.Output output_;
    public global::be.cyladex.g3.proto.endpoints.Output Output {
      get { return output_; }
      set {
        output_ = value;
      }
    }

    /// <summary>Field number for the "repeatClockLineResponse" field.</summary>
    public const int RepeatClockLineResponseFieldNumber = 5;
    /// <summary>Field number for the "oneShotClockLineResponse" field.</summary>
    public const int OneShotClockLineResponseFieldNumber = 6;
    /// <summary>Field number for the "dayClockLineResponse" field.</summary>
    public const int DayClockLineResponseFieldNumber = 7;
    /// <summary>
    /// Holds the active variant as an untyped object. typeResponseCase_ records which variant it
    /// is, and the typed getters rely on that record before they cast.
    /// </summary>
    private object typeResponse_;
    /// <summary>Enum of possible cases for the "TypeResponse" oneof.</summary>
    public enum TypeResponseOneofCase {
      None = 0,
      /// <summary>
      /// Each case value equals the field number of its variant, so casting typeResponseCase_ to
      /// int yields 5, 6 or 7.
      /// </summary>
      RepeatClockLineResponse = 5,
      OneShotClockLineResponse = 6,
      DayClockLineResponse = 7,
    }
    private TypeResponseOneofCase typeResponseCase_ = TypeResponseOneofCase.None;

    public TypeResponseOneofCase TypeResponseCase {
      get { return typeResponseCase_; }
    }

    /// <summary>
    /// Resets both slot fields together so the case and the stored object never disagree.
    /// </summary>
    public void ClearTypeResponse() {
      typeResponseCase_ = TypeResponseOneofCase.None;
      typeResponse_ = null;
    }

    public RepeatClockLineResponse RepeatClockLineResponse {
      // Returns null unless this variant is active, so reading an inactive variant never throws a
      // cast exception.
      get { return typeResponseCase_ == TypeResponseOneofCase.RepeatClockLineResponse ? (global::be.cyladex.g3.proto.endpoints.RepeatClockLineResponse) typeResponse_ : null; }
      set {
        typeResponse_ = value;
        // Assigning null to any variant property clears the slot, even when a different variant
        // was active.
        typeResponseCase_ = value == null ? TypeResponseOneofCase.None : TypeResponseOneofCase.RepeatClockLineResponse;
      }
    }

    public OneShotClockLineResponse OneShotClockLineResponse {
      get { return typeResponseCase_ == TypeResponseOneofCase.OneShotClockLineResponse ? (global::be.cyladex.g3.proto.endpoints.OneShotClockLineResponse) typeResponse_ : null; }
      set {
        typeResponse_ = value;
        typeResponseCase_ = value == null ? TypeResponseOneofCase.None : TypeResponseOneofCase.OneShotClockLineResponse;
      }
    }

    public DayClockLineResponse DayClockLineResponse {
      get { return typeResponseCase_ == TypeResponseOneofCase.DayClockLineResponse ? (global::be.cyladex.g3.proto.endpoints.DayClockLineResponse) typeResponse_ : null; }
      set {
        typeResponse_ = value;
        typeResponseCase_ = value == null ? TypeResponseOneofCase.None : TypeResponseOneofCase.DayClockLineResponse;
      }
    }

    public override bool Equals(object other) {
      return Equals(other as ClockLineResponse);
    }

    /// <summary>
    /// Nested messages are compared by value through object.Equals. The typed getters return null
    /// for inactive variants, so only the active variant can make two messages differ here.
    /// </summary>
    public bool Equals(ClockLineResponse other) {
      if (ReferenceEquals(other, null)) {
        return false;
      }
      if (ReferenceEquals(other, this)) {
        return true;
      }
      if (ClockTableType != other.ClockTableType) return false;
      if (!object.Equals(ClockLineAddress, other.ClockLineAddress)) return false;
      if (Name != other.Name) return false;
      if (!object.Equals(Output, other.Output)) return false;
      if (!object.Equals(RepeatClockLineResponse, other.RepeatClockLineResponse)) return false;
      if (!object.Equals(OneShotClockLineResponse, other.OneShotClockLineResponse)) return false;
      if (!object.Equals(DayClockLineResponse, other.DayClockLineResponse)) return false;
      if (TypeResponseCase != other.TypeResponseCase) return false;
      return Equals(_unknownFields, other._unknownFields);
    }

    /// <summary>
    /// XORs the hashes of non-default fields only, which matches Equals: equal messages have the
    /// same non-default fields and therefore the same hash.
    /// </summary>
    public override int GetHashCode() {
      int hash = 1;
      if (ClockTableType != global::be.cyladex.g3.proto.endpoints.ClockTableType.Continuous) hash ^= ClockTableType.GetHashCode();
      if (clockLineAddress_ != null) hash ^= ClockLineAddress.GetHashCode();
      if (Name.Length != 0) hash ^= Name.GetHashCode();
      if (output_ != null) hash ^= Output.GetHashCode();
      if (typeResponseCase_ == TypeResponseOneofCase.RepeatClockLineResponse) hash ^= RepeatClockLineResponse.GetHashCode();
      if (typeResponseCase_ == TypeResponseOneofCase.OneShotClockLineResponse) hash ^= OneShotClockLineResponse.GetHashCode();
      if (typeResponseCase_ == TypeResponseOneofCase.DayClockLineResponse) hash ^= DayClockLineResponse.GetHashCode();
      // The case number is mixed in as well, so an empty slot and a set variant hash differently.
      hash ^= (int) typeResponseCase_;
      if (_unknownFields != null) {
        hash ^= _unknownFields.GetHashCode();
      }
      return hash;
    }

    public override string ToString() {
      // Renders the message as JSON for logs and debugging, not for the wire.
      return pb::JsonFormatter.ToDiagnosticString(this);
    }

    public void WriteTo(pb::CodedOutputStream output) {
      // WriteRawMessage calls back into InternalWriteTo below, so both write paths share one
      // encoder.
      output.WriteRawMessage(this);
    }

    void pb::IBufferMessage.InternalWriteTo(ref pb::WriteContext output) {
      // A tag is the field number shifted left three bits, ORed with the wire type. Field 1 as a
      // varint gives 8, and field 2 as a length-delimited message gives 2*8+2 = 18. Fields are
      // written in ascending number order.
      if (ClockTableType != global::be.cyladex.g3.proto.endpoints.ClockTableType.Continuous) {
        output.WriteRawTag(8);
        output.WriteEnum((int) ClockTableType);
      }
      if (clockLineAddress_ != null) {
        output.WriteRawTag(18);
        output.WriteMessage(ClockLineAddress);
      }
      if (Name.Length != 0) {
        output.WriteRawTag(26);
        output.WriteString(Name);
      }
      if (output_ != null) {
        output.WriteRawTag(34);
        output.WriteMessage(Output);
      }
      // At most one of tags 42, 50 and 58 is written, because only the active case passes its
      // check.
      if (typeResponseCase_ == TypeResponseOneofCase.RepeatClockLineResponse) {
        output.WriteRawTag(42);
        output.WriteMessage(RepeatClockLineResponse);
      }
      if (typeResponseCase_ == TypeResponseOneofCase.OneShotClockLineResponse) {
        output.WriteRawTag(50);
        output.WriteMessage(OneShotClockLineResponse);
      }
      if (typeResponseCase_ == TypeResponseOneofCase.DayClockLineResponse) {
        output.WriteRawTag(58);
        output.WriteMessage(DayClockLineResponse);
      }
      // Unknown fields go after all known fields, so fields this class does not recognise survive
      // a decode and re-encode.
      if (_unknownFields != null) {
        _unknownFields.WriteTo(ref output);
      }
    }

    /// <summary>
    /// Each present field adds one byte for its tag (every tag here is below 128, so it fits in a
    /// single varint byte) plus its payload. For example, Name "abc" adds 1 + (1 length byte + 3) =
    /// 5. The result must match exactly what InternalWriteTo emits.
    /// </summary>
    public int CalculateSize() {
      int size = 0;
      if (ClockTableType != global::be.cyladex.g3.proto.endpoints.ClockTableType.Continuous) {
        size += 1 + pb::CodedOutputStream.ComputeEnumSize((int) ClockTableType);
      }
      if (clockLineAddress_ != null) {
        size += 1 + pb::CodedOutputStream.ComputeMessageSize(ClockLineAddress);
      }
      if (Name.Length != 0) {
        size += 1 + pb::CodedOutputStream.ComputeStringSize(Name);
      }
      if (output_ != null) {
        size += 1 + pb::CodedOutputStream.ComputeMessageSize(Output);
      }
      if (typeResponseCase_ == TypeResponseOneofCase.RepeatClockLineResponse) {
        size += 1 + pb::CodedOutputStream.ComputeMessageSize(RepeatClockLineResponse);
      }
      if (typeResponseCase_ == TypeResponseOneofCase.OneShotClockLineResponse) {
        size += 1 + pb::CodedOutputStream.ComputeMessageSize(OneShotClockLineResponse);
      }
      if (typeResponseCase_ == TypeResponseOneofCase.DayClockLineResponse) {
        size += 1 + pb::CodedOutputStream.ComputeMessageSize(DayClockLineResponse);
      }
      if (_unknownFields != null) {
        size += _unknownFields.CalculateSize();
      }
      return size;
    }

    /// <summary>
    /// A scalar from other overwrites this one only when it is non-default, so merging can never
    /// reset a field to its default. Nested messages are merged field by field into an existing or
    /// newly created instance. A null other is ignored.
    /// </summary>
    public void MergeFrom(ClockLineResponse other) {
      if (ReferenceEquals(other, null)) {
        return;
      }
      if (other.ClockTableType != global::be.cyladex.g3.proto.endpoints.ClockTableType.Continuous) {
        ClockTableType = other.ClockTableType;
      }
      if (other.clockLineAddress_ != null) {
        if (clockLineAddress_ == null) {
          ClockLineAddress = new global::be.cyladex.g3.proto.endpoints.DeviceAddress();
        }
        ClockLineAddress.MergeFrom(other.ClockLineAddress);
      }
      if (other.Name.Length != 0) {
        Name = other.Name;
      }
      if (other.output_ != null) {
        if (output_ == null) {
          Output = new global::be.cyladex.g3.proto.endpoints.Output();
        }
        Output.MergeFrom(other.Output);
      }
      // If other holds the same variant as this, the two are merged. If this holds a different
      // variant, its getter returns null, so a new instance replaces it. A None case in other
      // leaves this slot as it is.
      switch (other.TypeResponseCase) {
        case TypeResponseOneofCase.RepeatClockLineResponse:
          if (RepeatClockLineResponse == null) {
            RepeatClockLineResponse = new global::be.cyladex.g3.proto.endpoints.RepeatClockLineResponse();
          }
          RepeatClockLineResponse.MergeFrom(other.RepeatClockLineResponse);
          break;
        case TypeResponseOneofCase.OneShotClockLineResponse:
          if (OneShotClockLineResponse == null) {
            OneShotClockLineResponse = new global::be.cyladex.g3.proto.endpoints.OneShotClockLineResponse();
          }
          OneShotClockLineResponse.MergeFrom(other.OneShotClockLineResponse);
          break;
        case TypeResponseOneofCase.DayClockLineResponse:
          if (DayClockLineResponse == null) {
            DayClockLineResponse = new global::be.cyladex.g3.proto.endpoints.DayClockLineResponse();
          }
          DayClockLineResponse.MergeFrom(other.DayClockLineResponse);
          break;
      }
      _unknownFields = pb::UnknownFieldSet.MergeFrom(_unknownFields, other._unknownFields);
    }

    /// <summary>
    /// Decodes from a stream by delegating to InternalMergeFrom, merging into the current contents
    /// instead of replacing them.
    /// </summary>
    public void MergeFrom(pb::CodedInputStream input) {
      input.ReadRawMessage(this);
    }

    void pb::IBufferMessage.InternalMergeFrom(ref pb::ParseContext input) {
      uint tag;
      // ReadTag returns 0 at the end of input or the current length limit, which ends the loop.
      while ((tag = input.ReadTag()) != 0) {
      switch (tag) {
          default:
            // Any tag not listed below is kept, including a known field number arriving with an
            // unexpected wire type.
            _unknownFields = pb::UnknownFieldSet.MergeFieldFrom(_unknownFields, ref input);
            break;
          case 8: {
            // The read number is cast with no range check, so enum values this code does not know
            // are kept as raw numbers.
            ClockTableType = (global::be.cyladex.g3.proto.endpoints.ClockTableType) input.ReadEnum();
            break;
          }
          case 18: {
            // When field 2 appears more than once, each occurrence merges into the same instance
            // instead of replacing it.
            if (clockLineAddress_ == null) {
              ClockLineAddress = new global::be.cyladex.g3.proto.endpoints.DeviceAddress();
            }
            input.ReadMessage(ClockLineAddress);
            break;
          }
          case 26: {
            Name = input.ReadString();
            break;
          }
          case 34: {
            if (output_ == null) {
              Output = new global::be.cyladex.g3.proto.endpoints.Output();
            }
            input.ReadMessage(Output);
            break;
          }
          case 42: {
            // A fresh builder is filled with any existing value of the same variant and then read
            // into. Repeated occurrences of one variant therefore merge, while a different variant
            // arriving later replaces the earlier one through the setter.
            global::be.cyladex.g3.proto.endpoints.RepeatClockLineResponse subBuilder = new global::be.cyladex.g3.proto.endpoints.RepeatClockLineResponse();
            if (typeResponseCase_ == TypeResponseOneofCase.RepeatClockLineResponse) {
              subBuilder.MergeFrom(RepeatClockLineResponse);
            }
            input.ReadMessage(subBuilder);
            RepeatClockLineResponse = subBuilder;
            break;
          }
          case 50: {
            global::be.cyladex.g3.proto.endpoints.OneShotClockLineResponse subBuilder = new global::be.cyladex.g3.proto.endpoints.OneShotClockLineResponse();
            if (typeResponseCase_ == TypeResponseOneofCase.OneShotClockLineResponse) {
              subBuilder.MergeFrom(OneShotClockLineResponse);
            }
            input.ReadMessage(subBuilder);
            OneShotClockLineResponse = subBuilder;
            break;
          }
          case 58: {
            global::be.cyladex.g3.proto.endpoints.DayClockLineResponse subBuilder = new global::be.cyladex.g3.proto.endpoints.DayClockLineResponse();
            if (typeResponseCase_ == TypeResponseOneofCase.DayClockLineResponse) {
              subBuilder.MergeFrom(DayClockLineResponse);
            }
            input.ReadMessage(subBuilder);
            DayClockLineResponse = subBuilder;
            break;
          }
        }
      }
    }

  }

  /// <summary>
  /// A list of clock line entries stored under field 1. The message has no other known fields.
  /// </summary>
  public sealed class GetClocksResponse : pb::IMessage<GetClocksResponse>,
      pb::IBufferMessage {
    private static readonly pb::MessageParser<GetClocksResponse> _parser = new pb::MessageParser<GetClocksResponse>(() => new GetClocksResponse());
    public static pb::MessageParser<GetClocksResponse> Parser { get { return _parser; } }

    public static pbr::MessageDescriptor Descriptor {
      // Index 6 selects this message from the same descriptor list that ClockLineResponse uses at
      // index 5.
      get { return global::be.cyladex.g3.proto.endpoints.ClockServiceReflection.Descriptor.MessageTypes[6]; }
    }

    pbr::MessageDescriptor pb::IMessage.Descriptor {
      get { return Descriptor; }
    }

    private pb::UnknownFieldSet _unknownFields;

    public GetClocksResponse() {
    }

    public GetClocksResponse(GetClocksResponse other) : this() {
      // The list is copied through RepeatedField.Clone, so later adds or removes on either list do
      // not affect the other.
      clockLines_ = other.clockLines_.Clone();
      _unknownFields = pb::UnknownFieldSet.Clone(other._unknownFields);
    }

    public GetClocksResponse Clone() {
      return new GetClocksResponse(this);
    }

    /// <summary>
    /// Tag 10 is field 1 with the length-delimited wire type. The same codec is used to write, size
    /// and read each element.
    /// </summary>
    private static readonly pb::FieldCodec<global::be.cyladex.g3.proto.endpoints.ClockLineResponse> _repeated_clockLines_codec
        = pb::FieldCodec.ForMessage(10, global::be.cyladex.g3.proto.endpoints.ClockLineResponse.Parser);
    /// <summary>
    /// The list is readonly and never null. Callers change its contents through ClockLines, which
    /// has no setter.
    /// </summary>
    private readonly pbc::RepeatedField<global::be.cyladex.g3.proto.endpoints.ClockLineResponse> clockLines_ = new pbc::RepeatedField<global::be.cyladex.g3.proto.endpoints.ClockLineResponse>();
    public const int ClockLinesFieldNumber = 1;
    public pbc::RepeatedField<global::be.cyladex.g3.proto.endpoints.ClockLineResponse> ClockLines {
      get { return clockLines_; }
    }

    public override bool Equals(object other) {
      return Equals(other as GetClocksResponse);
    }

    public bool Equals(GetClocksResponse other) {
      if (ReferenceEquals(other, null)) {
        return false;
      }
      if (ReferenceEquals(other, this)) {
        return true;
      }
      // RepeatedField equality compares element by element, in order.
      if(!clockLines_.Equals(other.clockLines_)) return false;
      return Equals(_unknownFields, other._unknownFields);
    }

    public override int GetHashCode() {
      int hash = 1;
      hash ^= clockLines_.GetHashCode();
      if (_unknownFields != null) {
        hash ^= _unknownFields.GetHashCode();
      }
      return hash;
    }

    public override string ToString() {
      return pb::JsonFormatter.ToDiagnosticString(this);
    }

    public void WriteTo(pb::CodedOutputStream output) {
      output.WriteRawMessage(this);
    }

    void pb::IBufferMessage.InternalWriteTo(ref pb::WriteContext output) {
      clockLines_.WriteTo(ref output, _repeated_clockLines_codec);
      if (_unknownFields != null) {
        _unknownFields.WriteTo(ref output);
      }
    }

    public int CalculateSize() {
      int size = 0;
      size += clockLines_.CalculateSize(_repeated_clockLines_codec);
      if (_unknownFields != null) {
        size += _unknownFields.CalculateSize();
      }
      return size;
    }

    public void MergeFrom(GetClocksResponse other) {
      if (ReferenceEquals(other, null)) {
        return;
      }
      // Entries from other are appended, so merging the same message twice leaves duplicate
      // entries.
      clockLines_.Add(other.clockLines_);
      _unknownFields = pb::UnknownFieldSet.MergeFrom(_unknownFields, other._unknownFields);
    }

    public void MergeFrom(pb::CodedInputStream input) {
      input.ReadRawMessage(this);
    }

    void pb::IBufferMessage.InternalMergeFrom(ref pb::ParseContext input) {
      uint tag;
      while ((tag = input.ReadTag()) != 0) {
      switch (tag) {
          default:
            _unknownFields = pb::UnknownFieldSet.MergeFieldFrom(_unknownFields, ref input);
            break;
          case 10: {
            // Each occurrence of tag 10 adds entries to the end of the list, so entries keep their
            // order from the wire.
            clockLines_.AddEntriesFrom(ref input, _repeated_clockLines_codec);
            break;
          }
        }
      }
    }

  }

}

#endregion Designer generated code
