/*
 * Defines the wire messages for a clock-management gRPC service, along with the client, the server
 * base class and the binding code that carry them. Each message class keeps its fields in private
 * backing fields and reads itself by looping over wire tags in InternalMergeFrom. It writes itself
 * in InternalWriteTo, and CalculateSize gives the exact byte count that serialization reserves
 * first. Scalar fields equal to their default are skipped on the wire, while oneof members are
 * written whenever their case is set. The ClockService class pairs each message type with a
 * marshaller built from its static Parser, and pairs those marshallers with seven unary method
 * definitions that the client and both BindService overloads share.
 */
#pragma warning disable 1591, 0612, 3021, 8981
#region Designer generated code

using grpc = global::Grpc.Core;
using pb = global::Google.Protobuf;
using pbc = global::Google.Protobuf.Collections;
using pbr = global::Google.Protobuf.Reflection;
namespace be.cyladex.g3.proto.endpoints {

  public sealed partial class GetClocksRequest : pb::IMessage<GetClocksRequest>, pb::IBufferMessage {
    /// <summary>
    /// Shared parser for this type. The factory lambda gives each parse a fresh empty instance to
    /// merge into, and the GetClocksRequest marshaller in ClockService deserializes incoming
    /// requests through it.
    /// </summary>
    private static readonly pb::MessageParser<GetClocksRequest> _parser = new pb::MessageParser<GetClocksRequest>(() => new GetClocksRequest());
    /// <summary>
    /// Holds fields read under tags this class does not recognise. They are kept through clone,
    /// merge, equality and re-serialization rather than dropped, and the field stays null until the
    /// first unknown field arrives.
    /// </summary>
    private pb::UnknownFieldSet _unknownFields;
    public static pb::MessageParser<GetClocksRequest> Parser { get { return _parser; } }
    public static pbr::MessageDescriptor Descriptor {
      // Index 0 into the shared file descriptor's message list. Each class in this namespace looks
      // up its own fixed index, so the indices must follow the descriptor's order of message types
      // or the wrong descriptor comes back.
      get { return global::be.cyladex.g3.proto.endpoints.ClockServiceReflection.Descriptor.MessageTypes[0]; }
    }
    pbr::MessageDescriptor pb::IMessage.Descriptor { get { return Descriptor; } }
    public GetClocksRequest() { }
    /// <summary>
    /// Deep copy. Each oneof is copied only for its active case, and the nested DeviceAddress is
    /// cloned so the copy shares no mutable address with the original. Assigning through the
    /// properties also restores the case fields on the copy.
    /// </summary>
    public GetClocksRequest(GetClocksRequest other) : this() {
      switch (other.SearchTypeCase) {
        case SearchTypeOneofCase.ClockTable:
          ClockTable = other.ClockTable.Clone();
          break;
        case SearchTypeOneofCase.Device:
          Device = other.Device.Clone();
          break;
      }
      // ClockViewFilter is a oneof with a single member, which gives View explicit presence. A
      // copy of a request whose View was set to All therefore stays set, instead of becoming
      // indistinguishable from unset.
      switch (other.ClockViewFilterCase) {
        case ClockViewFilterOneofCase.View:
          View = other.View;
          break;
      }
      // Unknown fields are cloned as well, so the copy re-serializes to the same bytes as the
      // original.
      _unknownFields = pb::UnknownFieldSet.Clone(other._unknownFields);
    }
    public GetClocksRequest Clone() { return new GetClocksRequest(this); }
    public const int ClockTableFieldNumber = 1;
    /// <summary>
    /// Reads return null unless the search oneof currently holds ClockTable, so after Device is
    /// assigned this getter yields null even though searchType_ is not null. Assigning null sets
    /// the case to None rather than storing a null member.
    /// </summary>
    public global::be.cyladex.g3.proto.endpoints.DeviceAddress ClockTable {
      get { return searchTypeCase_ == SearchTypeOneofCase.ClockTable ? (global::be.cyladex.g3.proto.endpoints.DeviceAddress) searchType_ : null; }
      set { searchType_ = value; searchTypeCase_ = value == null ? SearchTypeOneofCase.None : SearchTypeOneofCase.ClockTable; }
    }
    public const int DeviceFieldNumber = 2;
    /// <summary>
    /// Shares searchType_ with ClockTable, so assigning a Device replaces any ClockTable. At most
    /// one of the two is present at a time.
    /// </summary>
    public global::be.cyladex.g3.proto.endpoints.DeviceAddress Device {
      get { return searchTypeCase_ == SearchTypeOneofCase.Device ? (global::be.cyladex.g3.proto.endpoints.DeviceAddress) searchType_ : null; }
      set { searchType_ = value; searchTypeCase_ = value == null ? SearchTypeOneofCase.None : SearchTypeOneofCase.Device; }
    }
    public const int ViewFieldNumber = 3;
    /// <summary>
    /// When the filter is unset this getter returns All, the zero value, so the getter alone cannot
    /// tell unset from All; ClockViewFilterCase tells them apart. The setter marks the case as View
    /// for every value, including All.
    /// </summary>
    public global::be.cyladex.g3.proto.endpoints.GetClocksRequest.Types.ClockView View {
      get { return clockViewFilterCase_ == ClockViewFilterOneofCase.View ? (global::be.cyladex.g3.proto.endpoints.GetClocksRequest.Types.ClockView) clockViewFilter_ : global::be.cyladex.g3.proto.endpoints.GetClocksRequest.Types.ClockView.All; }
      set { clockViewFilter_ = value; clockViewFilterCase_ = ClockViewFilterOneofCase.View; }
    }
    /// <summary>
    /// Single storage slot for whichever search member is active, typed object so that either
    /// property can use it. searchTypeCase_ records which member it holds.
    /// </summary>
    private object searchType_;
    /// <summary>
    /// Case values equal the members' field numbers (ClockTable = 1, Device = 2), matching the tag
    /// bytes 10 and 18 used when reading and writing.
    /// </summary>
    public enum SearchTypeOneofCase {
      None = 0,
      ClockTable = 1,
      Device = 2,
    }
    /// <summary>
    /// Starts as None, so a fresh request has no search member and writes neither tag 10 nor tag
    /// 18.
    /// </summary>
    private SearchTypeOneofCase searchTypeCase_ = SearchTypeOneofCase.None;
    public SearchTypeOneofCase SearchTypeCase { get { return searchTypeCase_; } }
    /// <summary>
    /// Resets both the case and the slot, so the old DeviceAddress is no longer referenced and
    /// cannot be read back through either property.
    /// </summary>
    public void ClearSearchType() {
      searchTypeCase_ = SearchTypeOneofCase.None;
      searchType_ = null;
    }
    /// <summary>
    /// Boxes the ClockView value while the filter is set. The getter casts it back, so only
    /// ClockView values may be stored here.
    /// </summary>
    private object clockViewFilter_;
    public enum ClockViewFilterOneofCase {
      None = 0,
      View = 3,
    }
    private ClockViewFilterOneofCase clockViewFilterCase_ = ClockViewFilterOneofCase.None;
    public ClockViewFilterOneofCase ClockViewFilterCase { get { return clockViewFilterCase_; } }
    /// <summary>
    /// After clearing, View reads All again but is no longer written, which shrinks the encoding by
    /// the two bytes an explicit All took.
    /// </summary>
    public void ClearClockViewFilter() {
      clockViewFilterCase_ = ClockViewFilterOneofCase.None;
      clockViewFilter_ = null;
    }
    public override bool Equals(object other) { return Equals(other as GetClocksRequest); }
    /// <summary>
    /// Compares through the getters, so an inactive member reads as null or All on both sides. The
    /// explicit case checks then separate, for example, an unset View from a View set to All, which
    /// both read as All.
    /// </summary>
    public bool Equals(GetClocksRequest other) {
      if (ReferenceEquals(other, null)) return false;
      if (ReferenceEquals(other, this)) return true;
      if (!object.Equals(ClockTable, other.ClockTable)) return false;
      if (!object.Equals(Device, other.Device)) return false;
      if (View != other.View) return false;
      if (SearchTypeCase != other.SearchTypeCase) return false;
      if (ClockViewFilterCase != other.ClockViewFilterCase) return false;
      return Equals(_unknownFields, other._unknownFields);
    }
    /// <summary>
    /// Folds field hashes together with XOR, starting from 1, and includes each case as an int.
    /// With only View = Thermostat set, the result is 1 ^ Thermostat.GetHashCode() ^ 0 ^ 3. Only
    /// active members contribute, so messages that are equal hash equally.
    /// </summary>
    public override int GetHashCode() {
      int hash = 1;
      if (searchTypeCase_ == SearchTypeOneofCase.ClockTable) hash ^= ClockTable.GetHashCode();
      if (searchTypeCase_ == SearchTypeOneofCase.Device) hash ^= Device.GetHashCode();
      if (clockViewFilterCase_ == ClockViewFilterOneofCase.View) hash ^= View.GetHashCode();
      hash ^= (int) searchTypeCase_;
      hash ^= (int) clockViewFilterCase_;
      if (_unknownFields != null) hash ^= _unknownFields.GetHashCode();
      return hash;
    }
    /// <summary>
    /// Renders JSON text through the diagnostic formatter, where enum values appear under their
    /// OriginalName spelling. For example, View = NoneThermostat shows as NONE_THERMOSTAT.
    /// </summary>
    public override string ToString() { return pb::JsonFormatter.ToDiagnosticString(this); }
    /// <summary>
    /// Hands off to WriteRawMessage, which sets up a WriteContext over the stream and ends up in
    /// InternalWriteTo below.
    /// </summary>
    public void WriteTo(pb::CodedOutputStream output) { output.WriteRawMessage(this); }
    /// <summary>
    /// Each tag byte is (field number &lt;&lt; 3) | wire type. Here 10 is field 1 length-delimited,
    /// 18 is field 2 length-delimited and 24 is field 3 varint. Fields go out in field-number
    /// order, followed by any retained unknown fields.
    /// </summary>
    void pb::IBufferMessage.InternalWriteTo(ref pb::WriteContext output) {
      if (searchTypeCase_ == SearchTypeOneofCase.ClockTable) {
        output.WriteRawTag(10);
        output.WriteMessage(ClockTable);
      }
      if (searchTypeCase_ == SearchTypeOneofCase.Device) {
        output.WriteRawTag(18);
        output.WriteMessage(Device);
      }
      // Written whenever the case is View, even for All. View = All therefore costs two bytes (24,
      // 0), while an unset filter costs none.
      if (clockViewFilterCase_ == ClockViewFilterOneofCase.View) {
        output.WriteRawTag(24);
        output.WriteEnum((int) View);
      }
      if (_unknownFields != null) _unknownFields.WriteTo(ref output);
    }
    /// <summary>
    /// Must agree byte for byte with InternalWriteTo, because the gRPC serializer reserves this
    /// length before writing. The leading 1 is the tag byte, which stays one byte for field numbers
    /// up to 15, and ComputeMessageSize adds the length prefix to the nested message size.
    /// </summary>
    public int CalculateSize() {
      int size = 0;
      if (searchTypeCase_ == SearchTypeOneofCase.ClockTable) size += 1 + pb::CodedOutputStream.ComputeMessageSize(ClockTable);
      if (searchTypeCase_ == SearchTypeOneofCase.Device) size += 1 + pb::CodedOutputStream.ComputeMessageSize(Device);
      if (clockViewFilterCase_ == ClockViewFilterOneofCase.View) size += 1 + pb::CodedOutputStream.ComputeEnumSize((int) View);
      if (_unknownFields != null) size += _unknownFields.CalculateSize();
      return size;
    }
    /// <summary>
    /// Merges another request into this one; a null other is ignored. A nested DeviceAddress in the
    /// same case is merged field by field, a different case replaces the current member, and unset
    /// cases in other change nothing.
    /// </summary>
    public void MergeFrom(GetClocksRequest other) {
      if (other == null) return;
      switch (other.SearchTypeCase) {
        case SearchTypeOneofCase.ClockTable:
          // If this request held Device and other holds ClockTable, the ClockTable getter returns
          // null here. A fresh address is then created, and assigning it switches the case and
          // drops the Device.
          if (ClockTable == null) ClockTable = new global::be.cyladex.g3.proto.endpoints.DeviceAddress();
          ClockTable.MergeFrom(other.ClockTable);
          break;
        case SearchTypeOneofCase.Device:
          if (Device == null) Device = new global::be.cyladex.g3.proto.endpoints.DeviceAddress();
          Device.MergeFrom(other.Device);
          break;
      }
      // An explicit View in other, even All, overwrites this filter and marks it set, because
      // presence comes from the oneof case rather than from the value.
      switch (other.ClockViewFilterCase) {
        case ClockViewFilterOneofCase.View:
          View = other.View;
          break;
      }
      // Unknown fields from both sides are combined; neither set replaces the other.
      _unknownFields = pb::UnknownFieldSet.MergeFrom(_unknownFields, other._unknownFields);
    }
    /// <summary>
    /// Delegates to ReadRawMessage, which builds a ParseContext and calls InternalMergeFrom. The
    /// data merges into this instance, so existing values stay unless the input overrides them.
    /// </summary>
    public void MergeFrom(pb::CodedInputStream input) { input.ReadRawMessage(this); }
    /// <summary>
    /// Reads tag by tag until ReadTag returns 0 at the end of input. Any tag not listed, including
    /// a known field number arriving with a different wire type, goes to the unknown field set.
    /// </summary>
    void pb::IBufferMessage.InternalMergeFrom(ref pb::ParseContext input) {
      uint tag;
      while ((tag = input.ReadTag()) != 0) {
        switch(tag) {
          default:
            _unknownFields = pb::UnknownFieldSet.MergeFieldFrom(_unknownFields, ref input);
            break;
          // A repeated ClockTable in the same input merges into the earlier value, because the
          // existing one is copied into subBuilder before reading. If the case was Device, the new
          // ClockTable starts empty and replaces it.
          case 10: {
            global::be.cyladex.g3.proto.endpoints.DeviceAddress subBuilder = new global::be.cyladex.g3.proto.endpoints.DeviceAddress();
            if (searchTypeCase_ == SearchTypeOneofCase.ClockTable) subBuilder.MergeFrom(ClockTable);
            input.ReadMessage(subBuilder);
            ClockTable = subBuilder;
            break;
          }
          case 18: {
            global::be.cyladex.g3.proto.endpoints.DeviceAddress subBuilder = new global::be.cyladex.g3.proto.endpoints.DeviceAddress();
            if (searchTypeCase_ == SearchTypeOneofCase.Device) subBuilder.MergeFrom(Device);
            input.ReadMessage(subBuilder);
            Device = subBuilder;
            break;
          }
          case 24: {
            // The integer read is cast without a range check, so a number outside the declared
            // ClockView members is kept as that raw value and written back unchanged.
            View = (global::be.cyladex.g3.proto.endpoints.GetClocksRequest.Types.ClockView) input.ReadEnum();
            break;
          }
        }
      }
    }
    public static partial class Types {
      /// <summary>
      /// Three values, 0 to 2. All, at 0, is what View reports when the filter is unset. The
      /// OriginalName attribute supplies the spelling used by JSON formatting and reflection.
      /// </summary>
      public enum ClockView {
        [pbr::OriginalName("ALL")] All = 0,
        [pbr::OriginalName("THERMOSTAT")] Thermostat = 1,
        [pbr::OriginalName("NONE_THERMOSTAT")] NoneThermostat = 2,
      }
    }
  }

  public sealed partial class OutputActionFilter : pb::IMessage<OutputActionFilter>, pb::IBufferMessage {
    private static readonly pb::MessageParser<OutputActionFilter> _parser = new pb::MessageParser<OutputActionFilter>(() => new OutputActionFilter());
    private pb::UnknownFieldSet _unknownFields;
    public static pb::MessageParser<OutputActionFilter> Parser { get { return _parser; } }
    public static pbr::MessageDescriptor Descriptor {
      get { return global::be.cyladex.g3.proto.endpoints.ClockServiceReflection.Descriptor.MessageTypes[1]; }
    }
    pbr::MessageDescriptor pb::IMessage.Descriptor { get { return Descriptor; } }
    public OutputActionFilter() { }
    /// <summary>
    /// Deep copy. The mode is copied by value and the action list is cloned into a new
    /// RepeatedField, so changing one filter's list leaves the other's alone.
    /// </summary>
    public OutputActionFilter(OutputActionFilter other) : this() {
      mode_ = other.mode_;
      action_ = other.action_.Clone();
      _unknownFields = pb::UnknownFieldSet.Clone(other._unknownFields);
    }
    public OutputActionFilter Clone() { return new OutputActionFilter(this); }
    public const int ModeFieldNumber = 1;
    /// <summary>
    /// Include is both the default and the value that is never written. A filter with Mode =
    /// Include and no actions therefore serializes to zero bytes.
    /// </summary>
    private global::be.cyladex.g3.proto.endpoints.OutputActionFilter.Types.FilterMode mode_ = global::be.cyladex.g3.proto.endpoints.OutputActionFilter.Types.FilterMode.Include;
    public global::be.cyladex.g3.proto.endpoints.OutputActionFilter.Types.FilterMode Mode {
      get { return mode_; }
      set { mode_ = value; }
    }
    public const int ActionFieldNumber = 2;
    /// <summary>
    /// Codec tag 18 is field 2 with the length-delimited wire type, so the list is written packed:
    /// one tag, a byte length, then each enum value as a varint.
    /// </summary>
    private static readonly pb::FieldCodec<global::be.cyladex.g3.proto.endpoints.Action> _repeated_action_codec = pb::FieldCodec.ForEnum(18, x => (int) x, x => (global::be.cyladex.g3.proto.endpoints.Action) x);
    /// <summary>
    /// Read-only and exposed without a setter. Callers change the list in place, and merges append
    /// to it.
    /// </summary>
    private readonly pbc::RepeatedField<global::be.cyladex.g3.proto.endpoints.Action> action_ = new pbc::RepeatedField<global::be.cyladex.g3.proto.endpoints.Action>();
    public pbc::RepeatedField<global::be.cyladex.g3.proto.endpoints.Action> Action { get { return action_; } }
    public override bool Equals(object other) { return Equals(other as OutputActionFilter); }
    public bool Equals(OutputActionFilter other) {
      if (ReferenceEquals(other, null)) return false;
      if (ReferenceEquals(other, this)) return true;
      if (Mode != other.Mode) return false;
      // Lists compare element by element in order, so the same actions in a different order, or
      // with an extra duplicate, make two filters unequal.
      if (!action_.Equals(other.action_)) return false;
      return Equals(_unknownFields, other._unknownFields);
    }
    public override int GetHashCode() {
      int hash = 1;
      // Include is skipped, so a default-mode filter hashes the same whether or not Mode was ever
      // assigned. The list hash always contributes, even when the list is empty.
      if (Mode != global::be.cyladex.g3.proto.endpoints.OutputActionFilter.Types.FilterMode.Include) hash ^= Mode.GetHashCode();
      hash ^= action_.GetHashCode();
      if (_unknownFields != null) hash ^= _unknownFields.GetHashCode();
      return hash;
    }
    public override string ToString() { return pb::JsonFormatter.ToDiagnosticString(this); }
    public void WriteTo(pb::CodedOutputStream output) { output.WriteRawMessage(this); }
    void pb::IBufferMessage.InternalWriteTo(ref pb::WriteContext output) {
      // Example: Mode = Exclude with two actions of numeric values 1 and 2 writes 8, 1, then 18,
      // 2, 1, 2. That is six bytes, matching CalculateSize.
      if (Mode != global::be.cyladex.g3.proto.endpoints.OutputActionFilter.Types.FilterMode.Include) {
        output.WriteRawTag(8);
        output.WriteEnum((int) Mode);
      }
      action_.WriteTo(ref output, _repeated_action_codec);
      if (_unknownFields != null) _unknownFields.WriteTo(ref output);
    }
    public int CalculateSize() {
      int size = 0;
      if (Mode != global::be.cyladex.g3.proto.endpoints.OutputActionFilter.Types.FilterMode.Include) size += 1 + pb::CodedOutputStream.ComputeEnumSize((int) Mode);
      // The repeated field computes its own tag, length prefix and element sizes, and returns 0
      // for an empty list because an empty packed field writes nothing.
      size += action_.CalculateSize(_repeated_action_codec);
      if (_unknownFields != null) size += _unknownFields.CalculateSize();
      return size;
    }
    public void MergeFrom(OutputActionFilter other) {
      if (other == null) return;
      // Only a non-default mode overrides, so merging a filter whose mode is Include never resets
      // this one from Exclude. Actions are appended, so duplicates are kept.
      if (other.Mode != global::be.cyladex.g3.proto.endpoints.OutputActionFilter.Types.FilterMode.Include) Mode = other.Mode;
      action_.Add(other.action_);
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
            Mode = (global::be.cyladex.g3.proto.endpoints.OutputActionFilter.Types.FilterMode) input.ReadEnum();
            break;
          }
          // Both wire forms are accepted and appended. 16 is field 2 as a single unpacked varint,
          // and 18 is the packed block that this class itself writes.
          case 16:
          case 18: {
            action_.AddEntriesFrom(ref input, _repeated_action_codec);
            break;
          }
        }
      }
    }
    public static partial class Types {
      /// <summary>
      /// Two values. Include, at 0, is the default and is omitted on the wire.
      /// </summary>
      public enum FilterMode {
        [pbr::OriginalName("INCLUDE")] Include = 0,
        [pbr::OriginalName("EXCLUDE")] Exclude = 1,
      }
    }
  }

  public sealed partial class RepeatClockLineResponse : pb::IMessage<RepeatClockLineResponse>, pb::IBufferMessage {
    private static readonly pb::MessageParser<RepeatClockLineResponse> _parser = new pb::MessageParser<RepeatClockLineResponse>(() => new RepeatClockLineResponse());
    private pb::UnknownFieldSet _unknownFields;
    public static pb::MessageParser<RepeatClockLineResponse> Parser { get { return _parser; } }
    public static pbr::MessageDescriptor Descriptor {
      get { return global::be.cyladex.g3.proto.endpoints.ClockServiceReflection.Descriptor.MessageTypes[2]; }
    }
    pbr::MessageDescriptor pb::IMessage.Descriptor { get { return Descriptor; } }
    public RepeatClockLineResponse() { }
    /// <summary>
    /// Copy: SimpleTime is cloned when present and stays null otherwise, and the count and repeat
    /// type are value copies.
    /// </summary>
    public RepeatClockLineResponse(RepeatClockLineResponse other) : this() {
      simpleTime_ = other.simpleTime_ != null ? other.simpleTime_.Clone() : null;
      repeatCount_ = other.repeatCount_;
      repeatType_ = other.repeatType_;
      _unknownFields = pb::UnknownFieldSet.Clone(other._unknownFields);
    }
    public RepeatClockLineResponse Clone() { return new RepeatClockLineResponse(this); }
    public const int SimpleTimeFieldNumber = 1;
    /// <summary>
    /// Null means absent. Message fields have explicit presence, so a SimpleTime whose fields are
    /// all default is still written, as an empty nested message of two bytes (tag 10, length 0).
    /// </summary>
    private global::be.cyladex.g3.proto.endpoints.SimpleTime simpleTime_;
    public global::be.cyladex.g3.proto.endpoints.SimpleTime SimpleTime {
      get { return simpleTime_; }
      set { simpleTime_ = value; }
    }
    public const int RepeatCountFieldNumber = 2;
    /// <summary>
    /// A proto3 int32 whose default is 0, and 0 is not written. A count of 0 therefore looks the
    /// same on the wire as no count at all.
    /// </summary>
    private int repeatCount_;
    public int RepeatCount {
      get { return repeatCount_; }
      set { repeatCount_ = value; }
    }
    public const int RepeatTypeFieldNumber = 3;
    /// <summary>
    /// NoRepeat is the default and is never serialized.
    /// </summary>
    private global::be.cyladex.g3.proto.endpoints.RepeatClockLineResponse.Types.RepeatType repeatType_ = global::be.cyladex.g3.proto.endpoints.RepeatClockLineResponse.Types.RepeatType.NoRepeat;
    public global::be.cyladex.g3.proto.endpoints.RepeatClockLineResponse.Types.RepeatType RepeatType {
      get { return repeatType_; }
      set { repeatType_ = value; }
    }
    public override bool Equals(object other) { return Equals(other as RepeatClockLineResponse); }
    public bool Equals(RepeatClockLineResponse other) {
      if (ReferenceEquals(other, null)) return false;
      if (ReferenceEquals(other, this)) return true;
      // object.Equals handles null on either side, so two responses without a SimpleTime compare
      // equal on that field.
      if (!object.Equals(SimpleTime, other.SimpleTime)) return false;
      if (RepeatCount != other.RepeatCount) return false;
      if (RepeatType != other.RepeatType) return false;
      return Equals(_unknownFields, other._unknownFields);
    }
    public override int GetHashCode() {
      int hash = 1;
      if (simpleTime_ != null) hash ^= SimpleTime.GetHashCode();
      if (RepeatCount != 0) hash ^= RepeatCount.GetHashCode();
      if (RepeatType != global::be.cyladex.g3.proto.endpoints.RepeatClockLineResponse.Types.RepeatType.NoRepeat) hash ^= RepeatType.GetHashCode();
      if (_unknownFields != null) hash ^= _unknownFields.GetHashCode();
      return hash;
    }
    public override string ToString() { return pb::JsonFormatter.ToDiagnosticString(this); }
    public void WriteTo(pb::CodedOutputStream output) { output.WriteRawMessage(this); }
    void pb::IBufferMessage.InternalWriteTo(ref pb::WriteContext output) {
      if (simpleTime_ != null) {
        output.WriteRawTag(10);
        output.WriteMessage(SimpleTime);
      }
      // RepeatCount = 30 writes 16, 30. A negative count is sign-extended to a ten-byte varint, so
      // RepeatCount = -1 costs the tag plus ten bytes.
      if (RepeatCount != 0) {
        output.WriteRawTag(16);
        output.WriteInt32(RepeatCount);
      }
      if (RepeatType != global::be.cyladex.g3.proto.endpoints.RepeatClockLineResponse.Types.RepeatType.NoRepeat) {
        output.WriteRawTag(24);
        output.WriteEnum((int) RepeatType);
      }
      if (_unknownFields != null) _unknownFields.WriteTo(ref output);
    }
    public int CalculateSize() {
      int size = 0;
      // Example: a SimpleTime that encodes to 4 bytes, RepeatCount = 30 and RepeatType = Minutes
      // give (1 + 1 + 4) + (1 + 1) + (1 + 1) = 10 bytes.
      if (simpleTime_ != null) size += 1 + pb::CodedOutputStream.ComputeMessageSize(SimpleTime);
      if (RepeatCount != 0) size += 1 + pb::CodedOutputStream.ComputeInt32Size(RepeatCount);
      if (RepeatType != global::be.cyladex.g3.proto.endpoints.RepeatClockLineResponse.Types.RepeatType.NoRepeat) size += 1 + pb::CodedOutputStream.ComputeEnumSize((int) RepeatType);
      if (_unknownFields != null) size += _unknownFields.CalculateSize();
      return size;
    }
    public void MergeFrom(RepeatClockLineResponse other) {
      if (other == null) return;
      // A present SimpleTime in other merges field by field into the existing one instead of
      // replacing it. An absent one leaves this value untouched.
      if (other.simpleTime_ != null) {
        if (simpleTime_ == null) SimpleTime = new global::be.cyladex.g3.proto.endpoints.SimpleTime();
        SimpleTime.MergeFrom(other.SimpleTime);
      }
      // A zero count or NoRepeat counts as unset, so neither can overwrite a non-default value
      // already held here.
      if (other.RepeatCount != 0) RepeatCount = other.RepeatCount;
      if (other.RepeatType != global::be.cyladex.g3.proto.endpoints.RepeatClockLineResponse.Types.RepeatType.NoRepeat) RepeatType = other.RepeatType;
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
          // A singular message field reads straight into the existing instance, so a second
          // occurrence of tag 10 in one input merges into the first.
          case 10: {
            if (simpleTime_ == null) SimpleTime = new global::be.cyladex.g3.proto.endpoints.SimpleTime();
            input.ReadMessage(SimpleTime);
            break;
          }
          case 16: {
            RepeatCount = input.ReadInt32();
            break;
          }
          case 24: {
            // Out-of-range numbers are kept as raw enum values, as with the other enum fields in
            // this document.
            RepeatType = (global::be.cyladex.g3.proto.endpoints.RepeatClockLineResponse.Types.RepeatType) input.ReadEnum();
            break;
          }
        }
      }
    }
    public static partial class Types {
      /// <summary>
      /// Six values, 0 to 5. NoRepeat, at 0, is the default that the writers skip.
      /// </summary>
      public enum RepeatType {
        [pbr::OriginalName("NO_REPEAT")] NoRepeat = 0,
        [pbr::OriginalName("MINUTES")] Minutes = 1,
        [pbr::OriginalName("HOURS")] Hours = 2,
        [pbr::OriginalName("DAYS")] Days = 3,
        [pbr::OriginalName("MONTHS")] Months = 4,
        [pbr::OriginalName("YEARS")] Years = 5,
      }
    }
  }

  public sealed partial class OneShotClockLineResponse : pb::IMessage<OneShotClockLineResponse>, pb::IBufferMessage {
    private static readonly pb::MessageParser<OneShotClockLineResponse> _parser = new pb::MessageParser<OneShotClockLineResponse>(() => new OneShotClockLineResponse());
    private pb::UnknownFieldSet _unknownFields;
    public static pb::MessageParser<OneShotClockLineResponse> Parser { get { return _parser; } }
    public static pbr::MessageDescriptor Descriptor {
      get { return global::be.cyladex.g3.proto.endpoints.ClockServiceReflection.Descriptor.MessageTypes[3]; }
    }
    pbr::MessageDescriptor pb::IMessage.Descriptor { get { return Descriptor; } }
    public OneShotClockLineResponse() { }
    public OneShotClockLineResponse(OneShotClockLineResponse other) : this() {
      // The Calender message is cloned when present, so the copy owns its own instance.
      calender_ = other.calender_ != null ? other.calender_.Clone() : null;
      _unknownFields = pb::UnknownFieldSet.Clone(other._unknownFields);
    }
    public OneShotClockLineResponse Clone() { return new OneShotClockLineResponse(this); }
    public const int CalenderFieldNumber = 1;
    /// <summary>
    /// The only field of the message. When it is null the message serializes to zero bytes, unless
    /// unknown fields were kept.
    /// </summary>
    private global::be.cyladex.g3.proto.endpoints.Calender calender_;
    public global::be.cyladex.g3.proto.endpoints.Calender Calender {
      get { return calender_; }
      set { calender_ = value; }
    }
    public override bool Equals(object other) { return Equals(other as OneShotClockLineResponse); }
    public bool Equals(OneShotClockLineResponse other) {
      if (ReferenceEquals(other, null)) return false;
      if (ReferenceEquals(other, this)) return true;
      if (!object.Equals(Calender, other.Calender)) return false;
      return Equals(_unknownFields, other._unknownFields);
    }
    public override int GetHashCode() {
      int hash = 1;
      // An empty message hashes to 1, the starting value, because no field contributes.
      if (calender_ != null) hash ^= Calender.GetHashCode();
      if (_unknownFields != null) hash ^= _unknownFields.GetHashCode();
      return hash;
    }
    public override string ToString() { return pb::JsonFormatter.ToDiagnosticString(this); }
    public void WriteTo(pb::CodedOutputStream output) { output.WriteRawMessage(this); }
    void pb::IBufferMessage.InternalWriteTo(ref pb::WriteContext output) {
      // Tag 10 is field 1 length-delimited, followed by the nested message's length and bytes.
      if (calender_ != null) {
        output.WriteRawTag(10);
        output.WriteMessage(Calender);
      }
      if (_unknownFields != null) _unknownFields.WriteTo(ref output);
    }
    public int CalculateSize() {
      int size = 0;
      if (calender_ != null) size += 1 + pb::CodedOutputStream.ComputeMessageSize(Calender);
      if (_unknownFields != null) size += _unknownFields.CalculateSize();
      return size;
    }
    public void MergeFrom(OneShotClockLineResponse other) {
      if (other == null) return;
      // A present Calender in other merges into this one, creating an empty instance first when
      // none exists.
      if (other.calender_ != null) {
        if (calender_ == null) Calender = new global::be.cyladex.g3.proto.endpoints.Calender();
        Calender.MergeFrom(other.Calender);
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
            // Repeated tag-10 fields in the input merge into one Calender instead of keeping only
            // the last.
            if (calender_ == null) Calender = new global::be.cyladex.g3.proto.endpoints.Calender();
            input.ReadMessage(Calender);
            break;
          }
        }
      }
    }
  }

  public sealed partial class DayClockLineResponse : pb::IMessage<DayClockLineResponse>, pb::IBufferMessage {
    private static readonly pb::MessageParser<DayClockLineResponse> _parser = new pb::MessageParser<DayClockLineResponse>(() => new DayClockLineResponse());
    private pb::UnknownFieldSet _unknownFields;
    public static pb::MessageParser<DayClockLineResponse> Parser { get { return _parser; } }
    public static pbr::MessageDescriptor Descriptor {
      get { return global::be.cyladex.g3.proto.endpoints.ClockServiceReflection.Descriptor.MessageTypes[4]; }
    }
    pbr::MessageDescriptor pb::IMessage.Descriptor { get { return Descriptor; } }
    public DayClockLineResponse() { }
    /// <summary>
    /// Copy: SimpleTime is cloned when present, and the day list is cloned into a separate
    /// RepeatedField.
    /// </summary>
    public DayClockLineResponse(DayClockLineResponse other) : this() {
      simpleTime_ = other.simpleTime_ != null ? other.simpleTime_.Clone() : null;
      dayOfWeekList_ = other.dayOfWeekList_.Clone();
      _unknownFields = pb::UnknownFieldSet.Clone(other._unknownFields);
    }
    public DayClockLineResponse Clone() { return new DayClockLineResponse(this); }
    public const int SimpleTimeFieldNumber = 1;
    private global::be.cyladex.g3.proto.endpoints.SimpleTime simpleTime_;
    public global::be.cyladex.g3.proto.endpoints.SimpleTime SimpleTime {
      get { return simpleTime_; }
      set { simpleTime_ = value; }
    }
    public const int DayOfWeekListFieldNumber = 2;
    /// <summary>
    /// Same packed layout as the other repeated enums here, written under tag 18 as one
    /// length-delimited block. Three days with values 1, 3 and 5 cost 1 + 1 + 3 = 5 bytes.
    /// </summary>
    private static readonly pb::FieldCodec<global::be.cyladex.g3.proto.endpoints.DayOfWeek> _repeated_dayOfWeekList_codec = pb::FieldCodec.ForEnum(18, x => (int) x, x => (global::be.cyladex.g3.proto.endpoints.DayOfWeek) x);
    /// <summary>
    /// Read-only list that callers edit in place. It is never null, so the writers need no null
    /// test.
    /// </summary>
    private readonly pbc::RepeatedField<global::be.cyladex.g3.proto.endpoints.DayOfWeek> dayOfWeekList_ = new pbc::RepeatedField<global::be.cyladex.g3.proto.endpoints.DayOfWeek>();
    public pbc::RepeatedField<global::be.cyladex.g3.proto.endpoints.DayOfWeek> DayOfWeekList { get { return dayOfWeekList_; } }
    public override bool Equals(object other) { return Equals(other as DayClockLineResponse); }
    public bool Equals(DayClockLineResponse other) {
      if (ReferenceEquals(other, null)) return false;
      if (ReferenceEquals(other, this)) return true;
      if (!object.Equals(SimpleTime, other.SimpleTime)) return false;
      // Order-sensitive comparison, so the same days in a different order, or with a repeated day,
      // make two responses unequal.
      if (!dayOfWeekList_.Equals(other.dayOfWeekList_)) return false;
      return Equals(_unknownFields, other._unknownFields);
    }
    public override int GetHashCode() {
      int hash = 1;
      if (simpleTime_ != null) hash ^= SimpleTime.GetHashCode();
      hash ^= dayOfWeekList_.GetHashCode();
      if (_unknownFields != null) hash ^= _unknownFields.GetHashCode();
      return hash;
    }
    public override string ToString() { return pb::JsonFormatter.ToDiagnosticString(this); }
    public void WriteTo(pb::CodedOutputStream output) { output.WriteRawMessage(this); }
    void pb::IBufferMessage.InternalWriteTo(ref pb::WriteContext output) {
      if (simpleTime_ != null) {
        output.WriteRawTag(10);
        output.WriteMessage(SimpleTime);
      }
      // Written between SimpleTime and the unknown fields to keep field-number order. An empty
      // list writes nothing.
      dayOfWeekList_.WriteTo(ref output, _repeated_dayOfWeekList_codec);
      if (_unknownFields != null) _unknownFields.WriteTo(ref output);
    }
    public int CalculateSize() {
      int size = 0;
      if (simpleTime_ != null) size += 1 + pb::CodedOutputStream.ComputeMessageSize(SimpleTime);
      // Adds 0 for an empty list, and otherwise adds the tag, the length prefix and each value's
      // varint size.
      size += dayOfWeekList_.CalculateSize(_repeated_dayOfWeekList_codec);
      if (_unknownFields != null) size += _unknownFields.CalculateSize();
      return size;
    }
    public void MergeFrom(DayClockLineResponse other) {
      if (other == null) return;
      if (other.simpleTime_ != null) {
        if (simpleTime_ == null) SimpleTime = new global::be.cyladex.g3.proto.endpoints.SimpleTime();
        SimpleTime.MergeFrom(other.SimpleTime);
      }
      // Appends rather than replaces, so merging two responses that list the same day yields that
      // day twice.
      dayOfWeekList_.Add(other.dayOfWeekList_);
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
            if (simpleTime_ == null) SimpleTime = new global::be.cyladex.g3.proto.endpoints.SimpleTime();
            input.ReadMessage(SimpleTime);
            break;
          }
          // Accepts each day either unpacked (16) or packed (18), appending in arrival order.
          case 16:
          case 18: {
            dayOfWeekList_.AddEntriesFrom(ref input, _repeated_dayOfWeekList_codec);
            break;
          }
        }
      }
    }
  }

  public sealed partial class AddClocksRequest : pb::IMessage<AddClocksRequest>, pb::IBufferMessage {
    private static readonly pb::MessageParser<AddClocksRequest> _parser = new pb::MessageParser<AddClocksRequest>(() => new AddClocksRequest());
    private pb::UnknownFieldSet _unknownFields;
    public static pb::MessageParser<AddClocksRequest> Parser { get { return _parser; } }
    public static pbr::MessageDescriptor Descriptor {
      // Index 7 in the descriptor's message list. The indices track the descriptor's order of
      // message types, which need not match the order of classes in this namespace.
      get { return global::be.cyladex.g3.proto.endpoints.ClockServiceReflection.Descriptor.MessageTypes[7]; }
    }
    pbr::MessageDescriptor pb::IMessage.Descriptor { get { return Descriptor; } }
    public AddClocksRequest() { }
    /// <summary>
    /// Name and ClockTableType are copied by value, since strings are immutable, and Output is
    /// cloned when present. The type oneof copies only its active member through the property
    /// setters, which also restore the case.
    /// </summary>
    public AddClocksRequest(AddClocksRequest other) : this() {
      name_ = other.name_;
      clockTableType_ = other.clockTableType_;
      output_ = other.output_ != null ? other.output_.Clone() : null;
      switch (other.TypeCase) {
        case TypeOneofCase.RepeatClockLineResponse:
          RepeatClockLineResponse = other.RepeatClockLineResponse.Clone();
          break;
        case TypeOneofCase.OneShotClockLineResponse:
          OneShotClockLineResponse = other.OneShotClockLineResponse.Clone();
          break;
        case TypeOneofCase.DayClockLineResponse:
          DayClockLineResponse = other.DayClockLineResponse.Clone();
          break;
      }
      _unknownFields = pb::UnknownFieldSet.Clone(other._unknownFields);
    }
    public AddClocksRequest Clone() { return new AddClocksRequest(this); }
    public const int NameFieldNumber = 1;
    /// <summary>
    /// Starts empty and is guarded by CheckNotNull, so Name is never null and the Length checks
    /// below need no null test.
    /// </summary>
    private string name_ = "";
    public string Name {
      get { return name_; }
      // Assigning null throws ArgumentNullException instead of clearing the field. An empty string
      // stands for unset.
      set { name_ = pb::ProtoPreconditions.CheckNotNull(value, "value"); }
    }
    public const int ClockTableTypeFieldNumber = 2;
    /// <summary>
    /// Continuous is this field's default and is not written on the wire.
    /// </summary>
    private global::be.cyladex.g3.proto.endpoints.ClockTableType clockTableType_ = global::be.cyladex.g3.proto.endpoints.ClockTableType.Continuous;
    public global::be.cyladex.g3.proto.endpoints.ClockTableType ClockTableType {
      get { return clockTableType_; }
      set { clockTableType_ = value; }
    }
    public const int OutputFieldNumber = 3;
    /// <summary>
    /// Null means no output is given. A present but empty Output is still written as two bytes (tag
    /// 26, length 0).
    /// </summary>
    private global::be.cyladex.g3.proto.endpoints.Output output_;
    public global::be.cyladex.g3.proto.endpoints.Output Output {
      get { return output_; }
      set { output_ = value; }
    }
    public const int RepeatClockLineResponseFieldNumber = 4;
    /// <summary>
    /// One of three members stored in the shared type_ slot. Setting any one replaces whichever was
    /// set before, and setting null clears the oneof to None.
    /// </summary>
    public global::be.cyladex.g3.proto.endpoints.RepeatClockLineResponse RepeatClockLineResponse {
      get { return typeCase_ == TypeOneofCase.RepeatClockLineResponse ? (global::be.cyladex.g3.proto.endpoints.RepeatClockLineResponse) type_ : null; }
      set { type_ = value; typeCase_ = value == null ? TypeOneofCase.None : TypeOneofCase.RepeatClockLineResponse; }
    }
    public const int OneShotClockLineResponseFieldNumber = 5;
    public global::be.cyladex.g3.proto.endpoints.OneShotClockLineResponse OneShotClockLineResponse {
      get { return typeCase_ == TypeOneofCase.OneShotClockLineResponse ? (global::be.cyladex.g3.proto.endpoints.OneShotClockLineResponse) type_ : null; }
      set { type_ = value; typeCase_ = value == null ? TypeOneofCase.None : TypeOneofCase.OneShotClockLineResponse; }
    }
    public const int DayClockLineResponseFieldNumber = 6;
    public global::be.cyladex.g3.proto.endpoints.DayClockLineResponse DayClockLineResponse {
      get { return typeCase_ == TypeOneofCase.DayClockLineResponse ? (global::be.cyladex.g3.proto.endpoints.DayClockLineResponse) type_ : null; }
      set { type_ = value; typeCase_ = value == null ? TypeOneofCase.None : TypeOneofCase.DayClockLineResponse; }
    }
    private object type_;
    /// <summary>
    /// Case numbers match field numbers 4 to 6, which map to the tags 34, 42 and 50 used when
    /// reading and writing.
    /// </summary>
    public enum TypeOneofCase {
      None = 0,
      RepeatClockLineResponse = 4,
      OneShotClockLineResponse = 5,
      DayClockLineResponse = 6,
    }
    private TypeOneofCase typeCase_ = TypeOneofCase.None;
    public TypeOneofCase TypeCase { get { return typeCase_; } }
    /// <summary>
    /// Drops whichever of the three members is set. All three getters return null afterwards.
    /// </summary>
    public void ClearType() {
      typeCase_ = TypeOneofCase.None;
      type_ = null;
    }
    public override bool Equals(object other) { return Equals(other as AddClocksRequest); }
    public bool Equals(AddClocksRequest other) {
      if (ReferenceEquals(other, null)) return false;
      if (ReferenceEquals(other, this)) return true;
      // String equality in C# is ordinal, so names that differ only in letter case are unequal.
      if (Name != other.Name) return false;
      if (ClockTableType != other.ClockTableType) return false;
      if (!object.Equals(Output, other.Output)) return false;
      if (!object.Equals(RepeatClockLineResponse, other.RepeatClockLineResponse)) return false;
      if (!object.Equals(OneShotClockLineResponse, other.OneShotClockLineResponse)) return false;
      if (!object.Equals(DayClockLineResponse, other.DayClockLineResponse)) return false;
      if (TypeCase != other.TypeCase) return false;
      return Equals(_unknownFields, other._unknownFields);
    }
    public override int GetHashCode() {
      int hash = 1;
      // The string hash is randomized per process on .NET Core, so this value is not stable across
      // runs and is only useful within one process.
      if (Name.Length != 0) hash ^= Name.GetHashCode();
      if (ClockTableType != global::be.cyladex.g3.proto.endpoints.ClockTableType.Continuous) hash ^= ClockTableType.GetHashCode();
      if (output_ != null) hash ^= Output.GetHashCode();
      if (typeCase_ == TypeOneofCase.RepeatClockLineResponse) hash ^= RepeatClockLineResponse.GetHashCode();
      if (typeCase_ == TypeOneofCase.OneShotClockLineResponse) hash ^= OneShotClockLineResponse.GetHashCode();
      if (typeCase_ == TypeOneofCase.DayClockLineResponse) hash ^= DayClockLineResponse.GetHashCode();
      // Folding in the case number keeps an empty Repeat member and an empty Day member from
      // hashing alike.
      hash ^= (int) typeCase_;
      if (_unknownFields != null) hash ^= _unknownFields.GetHashCode();
      return hash;
    }
    public override string ToString() { return pb::JsonFormatter.ToDiagnosticString(this); }
    public void WriteTo(pb::CodedOutputStream output) { output.WriteRawMessage(this); }
    /// <summary>
    /// Writes fields in number order: name (10, length-delimited UTF-8), table type (16, varint),
    /// output (26), then at most one of the three oneof messages (34, 42 or 50).
    /// </summary>
    void pb::IBufferMessage.InternalWriteTo(ref pb::WriteContext output) {
      if (Name.Length != 0) {
        output.WriteRawTag(10);
        output.WriteString(Name);
      }
      if (ClockTableType != global::be.cyladex.g3.proto.endpoints.ClockTableType.Continuous) {
        output.WriteRawTag(16);
        output.WriteEnum((int) ClockTableType);
      }
      if (output_ != null) {
        output.WriteRawTag(26);
        output.WriteMessage(Output);
      }
      if (typeCase_ == TypeOneofCase.RepeatClockLineResponse) {
        output.WriteRawTag(34);
        output.WriteMessage(RepeatClockLineResponse);
      }
      if (typeCase_ == TypeOneofCase.OneShotClockLineResponse) {
        output.WriteRawTag(42);
        output.WriteMessage(OneShotClockLineResponse);
      }
      if (typeCase_ == TypeOneofCase.DayClockLineResponse) {
        output.WriteRawTag(50);
        output.WriteMessage(DayClockLineResponse);
      }
      if (_unknownFields != null) _unknownFields.WriteTo(ref output);
    }
    public int CalculateSize() {
      int size = 0;
      // Example: Name = "ab", the default table type, no output and an empty
      // OneShotClockLineResponse give (1 + 1 + 2) + (1 + 1 + 0) = 6 bytes. ComputeStringSize
      // counts the UTF-8 bytes plus their length prefix.
      if (Name.Length != 0) size += 1 + pb::CodedOutputStream.ComputeStringSize(Name);
      if (ClockTableType != global::be.cyladex.g3.proto.endpoints.ClockTableType.Continuous) size += 1 + pb::CodedOutputStream.ComputeEnumSize((int) ClockTableType);
      if (output_ != null) size += 1 + pb::CodedOutputStream.ComputeMessageSize(Output);
      if (typeCase_ == TypeOneofCase.RepeatClockLineResponse) size += 1 + pb::CodedOutputStream.ComputeMessageSize(RepeatClockLineResponse);
      if (typeCase_ == TypeOneofCase.OneShotClockLineResponse) size += 1 + pb::CodedOutputStream.ComputeMessageSize(OneShotClockLineResponse);
      if (typeCase_ == TypeOneofCase.DayClockLineResponse) size += 1 + pb::CodedOutputStream.ComputeMessageSize(DayClockLineResponse);
      if (_unknownFields != null) size += _unknownFields.CalculateSize();
      return size;
    }
    public void MergeFrom(AddClocksRequest other) {
      if (other == null) return;
      // An empty name in other does not clear this name, and a default table type does not
      // overwrite a non-default one.
      if (other.Name.Length != 0) Name = other.Name;
      if (other.ClockTableType != global::be.cyladex.g3.proto.endpoints.ClockTableType.Continuous) ClockTableType = other.ClockTableType;
      if (other.output_ != null) {
        if (output_ == null) Output = new global::be.cyladex.g3.proto.endpoints.Output();
        Output.MergeFrom(other.Output);
      }
      // A member in the same case merges deeply. A different case discards the current member:
      // merging a Day request into a Repeat request leaves only a Day member, built from an empty
      // instance.
      switch (other.TypeCase) {
        case TypeOneofCase.RepeatClockLineResponse:
          if (RepeatClockLineResponse == null) RepeatClockLineResponse = new global::be.cyladex.g3.proto.endpoints.RepeatClockLineResponse();
          RepeatClockLineResponse.MergeFrom(other.RepeatClockLineResponse);
          break;
        case TypeOneofCase.OneShotClockLineResponse:
          if (OneShotClockLineResponse == null) OneShotClockLineResponse = new global::be.cyladex.g3.proto.endpoints.OneShotClockLineResponse();
          OneShotClockLineResponse.MergeFrom(other.OneShotClockLineResponse);
          break;
        case TypeOneofCase.DayClockLineResponse:
          if (DayClockLineResponse == null) DayClockLineResponse = new global::be.cyladex.g3.proto.endpoints.DayClockLineResponse();
          DayClockLineResponse.MergeFrom(other.DayClockLineResponse);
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
            // ReadString decodes UTF-8, and the result passes through the Name setter, so the
            // not-null guard applies here too.
            Name = input.ReadString();
            break;
          }
          case 16: {
            ClockTableType = (global::be.cyladex.g3.proto.endpoints.ClockTableType) input.ReadEnum();
            break;
          }
          case 26: {
            if (output_ == null) Output = new global::be.cyladex.g3.proto.endpoints.Output();
            input.ReadMessage(Output);
            break;
          }
          // Builds the member in a fresh instance, seeding it from the existing one only when the
          // case is already Repeat. Repeated occurrences therefore merge, while a switch from
          // another case starts clean.
          case 34: {
            global::be.cyladex.g3.proto.endpoints.RepeatClockLineResponse subBuilder = new global::be.cyladex.g3.proto.endpoints.RepeatClockLineResponse();
            if (typeCase_ == TypeOneofCase.RepeatClockLineResponse) subBuilder.MergeFrom(RepeatClockLineResponse);
            input.ReadMessage(subBuilder);
            RepeatClockLineResponse = subBuilder;
            break;
          }
          case 42: {
            global::be.cyladex.g3.proto.endpoints.OneShotClockLineResponse subBuilder = new global::be.cyladex.g3.proto.endpoints.OneShotClockLineResponse();
            if (typeCase_ == TypeOneofCase.OneShotClockLineResponse) subBuilder.MergeFrom(OneShotClockLineResponse);
            input.ReadMessage(subBuilder);
            OneShotClockLineResponse = subBuilder;
            break;
          }
          case 50: {
            global::be.cyladex.g3.proto.endpoints.DayClockLineResponse subBuilder = new global::be.cyladex.g3.proto.endpoints.DayClockLineResponse();
            if (typeCase_ == TypeOneofCase.DayClockLineResponse) subBuilder.MergeFrom(DayClockLineResponse);
            input.ReadMessage(subBuilder);
            DayClockLineResponse = subBuilder;
            break;
          }
        }
      }
    }
  }

  public sealed partial class UpdateClocksTimeForWeekDaysRequest : pb::IMessage<UpdateClocksTimeForWeekDaysRequest>, pb::IBufferMessage {
    private static readonly pb::MessageParser<UpdateClocksTimeForWeekDaysRequest> _parser = new pb::MessageParser<UpdateClocksTimeForWeekDaysRequest>(() => new UpdateClocksTimeForWeekDaysRequest());
    private pb::UnknownFieldSet _unknownFields;
    public static pb::MessageParser<UpdateClocksTimeForWeekDaysRequest> Parser { get { return _parser; } }
    public static pbr::MessageDescriptor Descriptor {
      // Index 8 in the shared descriptor's message list.
      get { return global::be.cyladex.g3.proto.endpoints.ClockServiceReflection.Descriptor.MessageTypes[8]; }
    }
    pbr::MessageDescriptor pb::IMessage.Descriptor { get { return Descriptor; } }
    public UpdateClocksTimeForWeekDaysRequest() { }
    /// <summary>
    /// Copy: the address and time are cloned when present, and the day list is cloned into its own
    /// RepeatedField.
    /// </summary>
    public UpdateClocksTimeForWeekDaysRequest(UpdateClocksTimeForWeekDaysRequest other) : this() {
      deviceAddress_ = other.deviceAddress_ != null ? other.deviceAddress_.Clone() : null;
      daysOfWeekList_ = other.daysOfWeekList_.Clone();
      simpleTime_ = other.simpleTime_ != null ? other.simpleTime_.Clone() : null;
      _unknownFields = pb::UnknownFieldSet.Clone(other._unknownFields);
    }
    public UpdateClocksTimeForWeekDaysRequest Clone() { return new UpdateClocksTimeForWeekDaysRequest(this); }
    public const int DeviceAddressFieldNumber = 1;
    private global::be.cyladex.g3.proto.endpoints.DeviceAddress deviceAddress_;
    public global::be.cyladex.g3.proto.endpoints.DeviceAddress DeviceAddress {
      get { return deviceAddress_; }
      set { deviceAddress_ = value; }
    }
    public const int DaysOfWeekListFieldNumber = 2;
    /// <summary>
    /// Packed under tag 18 (field 2). Both this list and DayClockLineResponse's list use the same
    /// DayOfWeek encoding.
    /// </summary>
    private static readonly pb::FieldCodec<global::be.cyladex.g3.proto.endpoints.DayOfWeek> _repeated_daysOfWeekList_codec = pb::FieldCodec.ForEnum(18, x => (int) x, x => (global::be.cyladex.g3.proto.endpoints.DayOfWeek) x);
    private readonly pbc::RepeatedField<global::be.cyladex.g3.proto.endpoints.DayOfWeek> daysOfWeekList_ = new pbc::RepeatedField<global::be.cyladex.g3.proto.endpoints.DayOfWeek>();
    public pbc::RepeatedField<global::be.cyladex.g3.proto.endpoints.DayOfWeek> DaysOfWeekList { get { return daysOfWeekList_; } }
    public const int SimpleTimeFieldNumber = 3;
    private global::be.cyladex.g3.proto.endpoints.SimpleTime simpleTime_;
    public global::be.cyladex.g3.proto.endpoints.SimpleTime SimpleTime {
      get { return simpleTime_; }
      set { simpleTime_ = value; }
    }
    public override bool Equals(object other) { return Equals(other as UpdateClocksTimeForWeekDaysRequest); }
    public bool Equals(UpdateClocksTimeForWeekDaysRequest other) {
      if (ReferenceEquals(other, null)) return false;
      if (ReferenceEquals(other, this)) return true;
      if (!object.Equals(DeviceAddress, other.DeviceAddress)) return false;
      // The day lists compare element by element in order.
      if (!daysOfWeekList_.Equals(other.daysOfWeekList_)) return false;
      if (!object.Equals(SimpleTime, other.SimpleTime)) return false;
      return Equals(_unknownFields, other._unknownFields);
    }
    public override int GetHashCode() {
      int hash = 1;
      if (deviceAddress_ != null) hash ^= DeviceAddress.GetHashCode();
      hash ^= daysOfWeekList_.GetHashCode();
      if (simpleTime_ != null) hash ^= SimpleTime.GetHashCode();
      if (_unknownFields != null) hash ^= _unknownFields.GetHashCode();
      return hash;
    }
    public override string ToString() { return pb::JsonFormatter.ToDiagnosticString(this); }
    public void WriteTo(pb::CodedOutputStream output) { output.WriteRawMessage(this); }
    void pb::IBufferMessage.InternalWriteTo(ref pb::WriteContext output) {
      if (deviceAddress_ != null) {
        output.WriteRawTag(10);
        output.WriteMessage(DeviceAddress);
      }
      // The day list goes between the device address and the time, keeping field-number order 1,
      // 2, 3. An empty list adds no bytes.
      daysOfWeekList_.WriteTo(ref output, _repeated_daysOfWeekList_codec);
      if (simpleTime_ != null) {
        output.WriteRawTag(26);
        output.WriteMessage(SimpleTime);
      }
      if (_unknownFields != null) _unknownFields.WriteTo(ref output);
    }
    public int CalculateSize() {
      int size = 0;
      if (deviceAddress_ != null) size += 1 + pb::CodedOutputStream.ComputeMessageSize(DeviceAddress);
      // Must mirror the write order's conditions exactly. Absent messages and an empty list
      // contribute 0.
      size += daysOfWeekList_.CalculateSize(_repeated_daysOfWeekList_codec);
      if (simpleTime_ != null) size += 1 + pb::CodedOutputStream.ComputeMessageSize(SimpleTime);
      if (_unknownFields != null) size += _unknownFields.CalculateSize();
      return size;
    }
    public void MergeFrom(UpdateClocksTimeForWeekDaysRequest other) {
      if (other == null) return;
      if (other.deviceAddress_ != null) {
        if (deviceAddress_ == null) DeviceAddress = new global::be.cyladex.g3.proto.endpoints.DeviceAddress();
        DeviceAddress.MergeFrom(other.DeviceAddress);
      }
      // Days from other are appended to this list, not merged by value, so duplicates accumulate.
      daysOfWeekList_.Add(other.daysOfWeekList_);
      if (other.simpleTime_ != null) {
        if (simpleTime_ == null) SimpleTime = new global::be.cyladex.g3.proto.endpoints.SimpleTime();
        SimpleTime.MergeFrom(other.SimpleTime);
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
            // Creates the address on first sight and merges later occurrences of tag 10 into it.
            if (deviceAddress_ == null) DeviceAddress = new global::be.cyladex.g3.proto.endpoints.DeviceAddress();
            input.ReadMessage(DeviceAddress);
            break;
          }
          // 16 carries one unpacked day and 18 a packed run. Both append to the list.
          case 16:
          case 18: {
            daysOfWeekList_.AddEntriesFrom(ref input, _repeated_daysOfWeekList_codec);
            break;
          }
          // Tag 26 is field 3 length-delimited, the SimpleTime that follows the days.
          case 26: {
            if (simpleTime_ == null) SimpleTime = new global::be.cyladex.g3.proto.endpoints.SimpleTime();
            input.ReadMessage(SimpleTime);
            break;
          }
        }
      }
    }
  }

  public sealed partial class UpdateClocksTimeForRepeatRequest : pb::IMessage<UpdateClocksTimeForRepeatRequest>, pb::IBufferMessage {
    private static readonly pb::MessageParser<UpdateClocksTimeForRepeatRequest> _parser = new pb::MessageParser<UpdateClocksTimeForRepeatRequest>(() => new UpdateClocksTimeForRepeatRequest());
    private pb::UnknownFieldSet _unknownFields;
    public static pb::MessageParser<UpdateClocksTimeForRepeatRequest> Parser { get { return _parser; } }
    public static pbr::MessageDescriptor Descriptor {
      get { return global::be.cyladex.g3.proto.endpoints.ClockServiceReflection.Descriptor.MessageTypes[9]; }
    }
    pbr::MessageDescriptor pb::IMessage.Descriptor { get { return Descriptor; } }
    public UpdateClocksTimeForRepeatRequest() { }
    /// <summary>
    /// Copy: both nested messages are cloned when present and left null otherwise.
    /// </summary>
    public UpdateClocksTimeForRepeatRequest(UpdateClocksTimeForRepeatRequest other) : this() {
      deviceAddress_ = other.deviceAddress_ != null ? other.deviceAddress_.Clone() : null;
      simpleTime_ = other.simpleTime_ != null ? other.simpleTime_.Clone() : null;
      _unknownFields = pb::UnknownFieldSet.Clone(other._unknownFields);
    }
    public UpdateClocksTimeForRepeatRequest Clone() { return new UpdateClocksTimeForRepeatRequest(this); }
    public const int DeviceAddressFieldNumber = 1;
    private global::be.cyladex.g3.proto.endpoints.DeviceAddress deviceAddress_;
    public global::be.cyladex.g3.proto.endpoints.DeviceAddress DeviceAddress {
      get { return deviceAddress_; }
      set { deviceAddress_ = value; }
    }
    /// <summary>
    /// Field 2 here, so SimpleTime is written under tag 18 in this class, not under 26 as in the
    /// week-day request.
    /// </summary>
    public const int SimpleTimeFieldNumber = 2;
    private global::be.cyladex.g3.proto.endpoints.SimpleTime simpleTime_;
    public global::be.cyladex.g3.proto.endpoints.SimpleTime SimpleTime {
      get { return simpleTime_; }
      set { simpleTime_ = value; }
    }
    public override bool Equals(object other) { return Equals(other as UpdateClocksTimeForRepeatRequest); }
    public bool Equals(UpdateClocksTimeForRepeatRequest other) {
      if (ReferenceEquals(other, null)) return false;
      if (ReferenceEquals(other, this)) return true;
      if (!object.Equals(DeviceAddress, other.DeviceAddress)) return false;
      if (!object.Equals(SimpleTime, other.SimpleTime)) return false;
      return Equals(_unknownFields, other._unknownFields);
    }
    public override int GetHashCode() {
      int hash = 1;
      if (deviceAddress_ != null) hash ^= DeviceAddress.GetHashCode();
      if (simpleTime_ != null) hash ^= SimpleTime.GetHashCode();
      if (_unknownFields != null) hash ^= _unknownFields.GetHashCode();
      return hash;
    }
    public override string ToString() { return pb::JsonFormatter.ToDiagnosticString(this); }
    public void WriteTo(pb::CodedOutputStream output) { output.WriteRawMessage(this); }
    /// <summary>
    /// Two optional nested messages in field order. A request with neither set, and no unknown
    /// fields, encodes to zero bytes.
    /// </summary>
    void pb::IBufferMessage.InternalWriteTo(ref pb::WriteContext output) {
      if (deviceAddress_ != null) {
        output.WriteRawTag(10);
        output.WriteMessage(DeviceAddress);
      }
      if (simpleTime_ != null) {
        output.WriteRawTag(18);
        output.WriteMessage(SimpleTime);
      }
      if (_unknownFields != null) _unknownFields.WriteTo(ref output);
    }
    public int CalculateSize() {
      int size = 0;
      if (deviceAddress_ != null) size += 1 + pb::CodedOutputStream.ComputeMessageSize(DeviceAddress);
      // Each present message costs its tag byte plus its length prefix plus its body.
      if (simpleTime_ != null) size += 1 + pb::CodedOutputStream.ComputeMessageSize(SimpleTime);
      if (_unknownFields != null) size += _unknownFields.CalculateSize();
      return size;
    }
    public void MergeFrom(UpdateClocksTimeForRepeatRequest other) {
      if (other == null) return;
      // Each nested message present in other is merged field by field into this one, creating an
      // empty instance first when none exists.
      if (other.deviceAddress_ != null) {
        if (deviceAddress_ == null) DeviceAddress = new global::be.cyladex.g3.proto.endpoints.DeviceAddress();
        DeviceAddress.MergeFrom(other.DeviceAddress);
      }
      if (other.simpleTime_ != null) {
        if (simpleTime_ == null) SimpleTime = new global::be.cyladex.g3.proto.endpoints.SimpleTime();
        SimpleTime.MergeFrom(other.SimpleTime);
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
            if (deviceAddress_ == null) DeviceAddress = new global::be.cyladex.g3.proto.endpoints.DeviceAddress();
            input.ReadMessage(DeviceAddress);
            break;
          }
          // Tag 18 here is a length-delimited SimpleTime message, read into the existing instance
          // so that repeats merge.
          case 18: {
            if (simpleTime_ == null) SimpleTime = new global::be.cyladex.g3.proto.endpoints.SimpleTime();
            input.ReadMessage(SimpleTime);
            break;
          }
        }
      }
    }
  }

  public sealed partial class UpdateClocksDateTimeForOneShotRequest : pb::IMessage<UpdateClocksDateTimeForOneShotRequest>, pb::IBufferMessage {
    private static readonly pb::MessageParser<UpdateClocksDateTimeForOneShotRequest> _parser = new pb::MessageParser<UpdateClocksDateTimeForOneShotRequest>(() => new UpdateClocksDateTimeForOneShotRequest());
    private pb::UnknownFieldSet _unknownFields;
    public static pb::MessageParser<UpdateClocksDateTimeForOneShotRequest> Parser { get { return _parser; } }
    public static pbr::MessageDescriptor Descriptor {
      // Index 10 in the shared descriptor's message list.
      get { return global::be.cyladex.g3.proto.endpoints.ClockServiceReflection.Descriptor.MessageTypes[10]; }
    }
    pbr::MessageDescriptor pb::IMessage.Descriptor { get { return Descriptor; } }
    public UpdateClocksDateTimeForOneShotRequest() { }
    /// <summary>
    /// Copy: the address and the Calender are cloned when present.
    /// </summary>
    public UpdateClocksDateTimeForOneShotRequest(UpdateClocksDateTimeForOneShotRequest other) : this() {
      deviceAddress_ = other.deviceAddress_ != null ? other.deviceAddress_.Clone() : null;
      calendar_ = other.calendar_ != null ? other.calendar_.Clone() : null;
      _unknownFields = pb::UnknownFieldSet.Clone(other._unknownFields);
    }
    public UpdateClocksDateTimeForOneShotRequest Clone() { return new UpdateClocksDateTimeForOneShotRequest(this); }
    public const int DeviceAddressFieldNumber = 1;
    private global::be.cyladex.g3.proto.endpoints.DeviceAddress deviceAddress_;
    public global::be.cyladex.g3.proto.endpoints.DeviceAddress DeviceAddress {
      get { return deviceAddress_; }
      set { deviceAddress_ = value; }
    }
    public const int CalendarFieldNumber = 2;
    /// <summary>
    /// The field and property are spelled Calendar while the message type is Calender. Both refer
    /// to field 2.
    /// </summary>
    private global::be.cyladex.g3.proto.endpoints.Calender calendar_;
    public global::be.cyladex.g3.proto.endpoints.Calender Calendar {
      get { return calendar_; }
      set { calendar_ = value; }
    }
    public override bool Equals(object other) { return Equals(other as UpdateClocksDateTimeForOneShotRequest); }
    public bool Equals(UpdateClocksDateTimeForOneShotRequest other) {
      if (ReferenceEquals(other, null)) return false;
      if (ReferenceEquals(other, this)) return true;
      if (!object.Equals(DeviceAddress, other.DeviceAddress)) return false;
      if (!object.Equals(Calendar, other.Calendar)) return false;
      return Equals(_unknownFields, other._unknownFields);
    }
    public override int GetHashCode() {
      int hash = 1;
      if (deviceAddress_ != null) hash ^= DeviceAddress.GetHashCode();
      if (calendar_ != null) hash ^= Calendar.GetHashCode();
      if (_unknownFields != null) hash ^= _unknownFields.GetHashCode();
      return hash;
    }
    public override string ToString() { return pb::JsonFormatter.ToDiagnosticString(this); }
    public void WriteTo(pb::CodedOutputStream output) { output.WriteRawMessage(this); }
    /// <summary>
    /// Writes the address under 10 and the Calender under 18, each only when non-null.
    /// </summary>
    void pb::IBufferMessage.InternalWriteTo(ref pb::WriteContext output) {
      if (deviceAddress_ != null) {
        output.WriteRawTag(10);
        output.WriteMessage(DeviceAddress);
      }
      if (calendar_ != null) {
        output.WriteRawTag(18);
        output.WriteMessage(Calendar);
      }
      if (_unknownFields != null) _unknownFields.WriteTo(ref output);
    }
    public int CalculateSize() {
      int size = 0;
      if (deviceAddress_ != null) size += 1 + pb::CodedOutputStream.ComputeMessageSize(DeviceAddress);
      if (calendar_ != null) size += 1 + pb::CodedOutputStream.ComputeMessageSize(Calendar);
      if (_unknownFields != null) size += _unknownFields.CalculateSize();
      return size;
    }
    public void MergeFrom(UpdateClocksDateTimeForOneShotRequest other) {
      if (other == null) return;
      // Non-null nested messages in other merge into this request's own instances; null ones
      // change nothing.
      if (other.deviceAddress_ != null) {
        if (deviceAddress_ == null) DeviceAddress = new global::be.cyladex.g3.proto.endpoints.DeviceAddress();
        DeviceAddress.MergeFrom(other.DeviceAddress);
      }
      if (other.calendar_ != null) {
        if (calendar_ == null) Calendar = new global::be.cyladex.g3.proto.endpoints.Calender();
        Calendar.MergeFrom(other.Calendar);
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
            if (deviceAddress_ == null) DeviceAddress = new global::be.cyladex.g3.proto.endpoints.DeviceAddress();
            input.ReadMessage(DeviceAddress);
            break;
          }
          // Creates the Calender on first sight of tag 18, then merges further occurrences into
          // it.
          case 18: {
            if (calendar_ == null) Calendar = new global::be.cyladex.g3.proto.endpoints.Calender();
            input.ReadMessage(Calendar);
            break;
          }
        }
      }
    }
  }

  public sealed partial class UpdateClockOutputRequest : pb::IMessage<UpdateClockOutputRequest>, pb::IBufferMessage {
    private static readonly pb::MessageParser<UpdateClockOutputRequest> _parser = new pb::MessageParser<UpdateClockOutputRequest>(() => new UpdateClockOutputRequest());
    private pb::UnknownFieldSet _unknownFields;
    public static pb::MessageParser<UpdateClockOutputRequest> Parser { get { return _parser; } }
    public static pbr::MessageDescriptor Descriptor {
      // Index 11 in the shared descriptor's message list.
      get { return global::be.cyladex.g3.proto.endpoints.ClockServiceReflection.Descriptor.MessageTypes[11]; }
    }
    pbr::MessageDescriptor pb::IMessage.Descriptor { get { return Descriptor; } }
    public UpdateClockOutputRequest() { }
    /// <summary>
    /// Copy: the address and Output are cloned when present.
    /// </summary>
    public UpdateClockOutputRequest(UpdateClockOutputRequest other) : this() {
      deviceAddress_ = other.deviceAddress_ != null ? other.deviceAddress_.Clone() : null;
      output_ = other.output_ != null ? other.output_.Clone() : null;
      _unknownFields = pb::UnknownFieldSet.Clone(other._unknownFields);
    }
    public UpdateClockOutputRequest Clone() { return new UpdateClockOutputRequest(this); }
    public const int DeviceAddressFieldNumber = 1;
    private global::be.cyladex.g3.proto.endpoints.DeviceAddress deviceAddress_;
    public global::be.cyladex.g3.proto.endpoints.DeviceAddress DeviceAddress {
      get { return deviceAddress_; }
      set { deviceAddress_ = value; }
    }
    public const int OutputFieldNumber = 2;
    private global::be.cyladex.g3.proto.endpoints.Output output_;
    public global::be.cyladex.g3.proto.endpoints.Output Output {
      get { return output_; }
      set { output_ = value; }
    }
    public override bool Equals(object other) { return Equals(other as UpdateClockOutputRequest); }
    public bool Equals(UpdateClockOutputRequest other) {
      if (ReferenceEquals(other, null)) return false;
      if (ReferenceEquals(other, this)) return true;
      if (!object.Equals(DeviceAddress, other.DeviceAddress)) return false;
      if (!object.Equals(Output, other.Output)) return false;
      return Equals(_unknownFields, other._unknownFields);
    }
    public override int GetHashCode() {
      int hash = 1;
      if (deviceAddress_ != null) hash ^= DeviceAddress.GetHashCode();
      if (output_ != null) hash ^= Output.GetHashCode();
      if (_unknownFields != null) hash ^= _unknownFields.GetHashCode();
      return hash;
    }
    public override string ToString() { return pb::JsonFormatter.ToDiagnosticString(this); }
    public void WriteTo(pb::CodedOutputStream output) { output.WriteRawMessage(this); }
    /// <summary>
    /// The address goes under tag 10 and the Output under tag 18, each only when non-null.
    /// </summary>
    void pb::IBufferMessage.InternalWriteTo(ref pb::WriteContext output) {
      if (deviceAddress_ != null) {
        output.WriteRawTag(10);
        output.WriteMessage(DeviceAddress);
      }
      if (output_ != null) {
        output.WriteRawTag(18);
        output.WriteMessage(Output);
      }
      if (_unknownFields != null) _unknownFields.WriteTo(ref output);
    }
    public int CalculateSize() {
      int size = 0;
      if (deviceAddress_ != null) size += 1 + pb::CodedOutputStream.ComputeMessageSize(DeviceAddress);
      // An empty but present Output still adds 2 bytes (tag plus a zero length).
      if (output_ != null) size += 1 + pb::CodedOutputStream.ComputeMessageSize(Output);
      if (_unknownFields != null) size += _unknownFields.CalculateSize();
      return size;
    }
    /// <summary>
    /// Output from other merges into the existing Output, so fields set only here survive the
    /// merge.
    /// </summary>
    public void MergeFrom(UpdateClockOutputRequest other) {
      if (other == null) return;
      if (other.deviceAddress_ != null) {
        if (deviceAddress_ == null) DeviceAddress = new global::be.cyladex.g3.proto.endpoints.DeviceAddress();
        DeviceAddress.MergeFrom(other.DeviceAddress);
      }
      if (other.output_ != null) {
        if (output_ == null) Output = new global::be.cyladex.g3.proto.endpoints.Output();
        Output.MergeFrom(other.Output);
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
            if (deviceAddress_ == null) DeviceAddress = new global::be.cyladex.g3.proto.endpoints.DeviceAddress();
            input.ReadMessage(DeviceAddress);
            break;
          }
          case 18: {
            // A repeated tag 18 in one input merges into the same Output instance.
            if (output_ == null) Output = new global::be.cyladex.g3.proto.endpoints.Output();
            input.ReadMessage(Output);
            break;
          }
        }
      }
    }
  }

  public sealed partial class DeleteClocksRequest : pb::IMessage<DeleteClocksRequest>, pb::IBufferMessage {
    private static readonly pb::MessageParser<DeleteClocksRequest> _parser = new pb::MessageParser<DeleteClocksRequest>(() => new DeleteClocksRequest());
    private pb::UnknownFieldSet _unknownFields;
    public static pb::MessageParser<DeleteClocksRequest> Parser { get { return _parser; } }
    public static pbr::MessageDescriptor Descriptor {
      // Index 12 in the shared descriptor's message list.
      get { return global::be.cyladex.g3.proto.endpoints.ClockServiceReflection.Descriptor.MessageTypes[12]; }
    }
    pbr::MessageDescriptor pb::IMessage.Descriptor { get { return Descriptor; } }
    public DeleteClocksRequest() { }
    /// <summary>
    /// Copy: the only field, the address, is cloned when present.
    /// </summary>
    public DeleteClocksRequest(DeleteClocksRequest other) : this() {
      deviceAddress_ = other.deviceAddress_ != null ? other.deviceAddress_.Clone() : null;
      _unknownFields = pb::UnknownFieldSet.Clone(other._unknownFields);
    }
    public DeleteClocksRequest Clone() { return new DeleteClocksRequest(this); }
    public const int DeviceAddressFieldNumber = 1;
    private global::be.cyladex.g3.proto.endpoints.DeviceAddress deviceAddress_;
    public global::be.cyladex.g3.proto.endpoints.DeviceAddress DeviceAddress {
      get { return deviceAddress_; }
      set { deviceAddress_ = value; }
    }
    public override bool Equals(object other) { return Equals(other as DeleteClocksRequest); }
    public bool Equals(DeleteClocksRequest other) {
      if (ReferenceEquals(other, null)) return false;
      if (ReferenceEquals(other, this)) return true;
      if (!object.Equals(DeviceAddress, other.DeviceAddress)) return false;
      return Equals(_unknownFields, other._unknownFields);
    }
    public override int GetHashCode() {
      int hash = 1;
      if (deviceAddress_ != null) hash ^= DeviceAddress.GetHashCode();
      if (_unknownFields != null) hash ^= _unknownFields.GetHashCode();
      return hash;
    }
    public override string ToString() { return pb::JsonFormatter.ToDiagnosticString(this); }
    public void WriteTo(pb::CodedOutputStream output) { output.WriteRawMessage(this); }
    /// <summary>
    /// With no address and no unknown fields, the request serializes to zero bytes.
    /// </summary>
    void pb::IBufferMessage.InternalWriteTo(ref pb::WriteContext output) {
      if (deviceAddress_ != null) {
        output.WriteRawTag(10);
        output.WriteMessage(DeviceAddress);
      }
      if (_unknownFields != null) _unknownFields.WriteTo(ref output);
    }
    public int CalculateSize() {
      int size = 0;
      if (deviceAddress_ != null) size += 1 + pb::CodedOutputStream.ComputeMessageSize(DeviceAddress);
      if (_unknownFields != null) size += _unknownFields.CalculateSize();
      return size;
    }
    /// <summary>
    /// Only a non-null address in other has any effect; it is merged into this one.
    /// </summary>
    public void MergeFrom(DeleteClocksRequest other) {
      if (other == null) return;
      if (other.deviceAddress_ != null) {
        if (deviceAddress_ == null) DeviceAddress = new global::be.cyladex.g3.proto.endpoints.DeviceAddress();
        DeviceAddress.MergeFrom(other.DeviceAddress);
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
            // Allocates the address on first sight of tag 10 and merges later occurrences into it.
            if (deviceAddress_ == null) DeviceAddress = new global::be.cyladex.g3.proto.endpoints.DeviceAddress();
            input.ReadMessage(DeviceAddress);
            break;
          }
        }
      }
    }
  }

  public static partial class ClockService
  {
    /// <summary>
    /// Fully qualified service name that prefixes every call path as /service/method. Client and
    /// server must use the same string for calls to be routed.
    /// </summary>
    static readonly string __ServiceName = "be.cyladex.g3.endpoints.services.ClockService";
    /// <summary>
    /// Serializer shared by all nine marshallers. Buffer-capable messages are written straight into
    /// the transport's buffer writer, and any other message is first turned into a byte array.
    /// </summary>
    static void __Helper_SerializeMessage(global::Google.Protobuf.IMessage message, grpc::SerializationContext context)
    {
      if (message is global::Google.Protobuf.IBufferMessage)
      {
        // The exact length must be set before writing, because the buffer writer is sized from it.
        // CalculateSize and InternalWriteTo therefore have to agree.
        context.SetPayloadLength(message.CalculateSize());
        global::Google.Protobuf.MessageExtensions.WriteTo(message, context.GetBufferWriter());
        // Complete with no argument marks the payload already written through the buffer writer as
        // finished.
        context.Complete();
        return;
      }
      // Fallback path: the whole message becomes one array, which is passed to Complete.
      context.Complete(global::Google.Protobuf.MessageExtensions.ToByteArray(message));
    }
    /// <summary>
    /// A static generic class, so its field is computed once for each distinct T and then read
    /// without reflection on every call.
    /// </summary>
    static class __Helper_MessageCache<T>
    {
      /// <summary>
      /// True when T implements IBufferMessage. Each message class declared in this document
      /// implements it, so for them the flag is true.
      /// </summary>
      public static readonly bool IsBufferMessage = global::System.Reflection.IntrospectionExtensions.GetTypeInfo(typeof(global::Google.Protobuf.IBufferMessage)).IsAssignableFrom(typeof(T));
    }
    /// <summary>
    /// Chooses the parse path from the cached flag, so the interface check is not repeated per
    /// message.
    /// </summary>
    static T __Helper_DeserializeMessage<T>(grpc::DeserializationContext context, global::Google.Protobuf.MessageParser<T> parser) where T : global::Google.Protobuf.IMessage<T>
    {
      if (__Helper_MessageCache<T>.IsBufferMessage)
      {
        // Parses directly from the possibly segmented payload without first copying it into one
        // array.
        return parser.ParseFrom(context.PayloadAsReadOnlySequence());
      }
      // Fallback that copies the payload into a new contiguous array before parsing.
      return parser.ParseFrom(context.PayloadAsNewBuffer());
    }
    /// <summary>
    /// Nine marshallers, one per distinct message type, each pairing the shared serializer with a
    /// deserializer bound to that type's static Parser. The Empty marshaller serves the six methods
    /// that return nothing.
    /// </summary>
    static readonly grpc::Marshaller<global::be.cyladex.g3.proto.endpoints.GetClocksRequest> __Marshaller_be_cyladex_g3_endpoints_services_GetClocksRequest = grpc::Marshallers.Create(__Helper_SerializeMessage, context => __Helper_DeserializeMessage(context, global::be.cyladex.g3.proto.endpoints.GetClocksRequest.Parser));
    static readonly grpc::Marshaller<global::be.cyladex.g3.proto.endpoints.GetClocksResponse> __Marshaller_be_cyladex_g3_endpoints_services_GetClocksResponse = grpc::Marshallers.Create(__Helper_SerializeMessage, context => __Helper_DeserializeMessage(context, global::be.cyladex.g3.proto.endpoints.GetClocksResponse.Parser));
    static readonly grpc::Marshaller<global::be.cyladex.g3.proto.endpoints.AddClocksRequest> __Marshaller_be_cyladex_g3_endpoints_services_AddClocksRequest = grpc::Marshallers.Create(__Helper_SerializeMessage, context => __Helper_DeserializeMessage(context, global::be.cyladex.g3.proto.endpoints.AddClocksRequest.Parser));
    static readonly grpc::Marshaller<global::Google.Protobuf.WellKnownTypes.Empty> __Marshaller_google_protobuf_Empty = grpc::Marshallers.Create(__Helper_SerializeMessage, context => __Helper_DeserializeMessage(context, global::Google.Protobuf.WellKnownTypes.Empty.Parser));
    static readonly grpc::Marshaller<global::be.cyladex.g3.proto.endpoints.UpdateClocksTimeForWeekDaysRequest> __Marshaller_be_cyladex_g3_endpoints_services_UpdateClocksTimeForWeekDaysRequest = grpc::Marshallers.Create(__Helper_SerializeMessage, context => __Helper_DeserializeMessage(context, global::be.cyladex.g3.proto.endpoints.UpdateClocksTimeForWeekDaysRequest.Parser));
    static readonly grpc::Marshaller<global::be.cyladex.g3.proto.endpoints.UpdateClocksTimeForRepeatRequest> __Marshaller_be_cyladex_g3_endpoints_services_UpdateClocksTimeForRepeatRequest = grpc::Marshallers.Create(__Helper_SerializeMessage, context => __Helper_DeserializeMessage(context, global::be.cyladex.g3.proto.endpoints.UpdateClocksTimeForRepeatRequest.Parser));
    static readonly grpc::Marshaller<global::be.cyladex.g3.proto.endpoints.UpdateClocksDateTimeForOneShotRequest> __Marshaller_be_cyladex_g3_endpoints_services_UpdateClocksDateTimeForOneShotRequest = grpc::Marshallers.Create(__Helper_SerializeMessage, context => __Helper_DeserializeMessage(context, global::be.cyladex.g3.proto.endpoints.UpdateClocksDateTimeForOneShotRequest.Parser));
    static readonly grpc::Marshaller<global::be.cyladex.g3.proto.endpoints.UpdateClockOutputRequest> __Marshaller_be_cyladex_g3_endpoints_services_UpdateClockOutputRequest = grpc::Marshallers.Create(__Helper_SerializeMessage, context => __Helper_DeserializeMessage(context, global::be.cyladex.g3.proto.endpoints.UpdateClockOutputRequest.Parser));
    static readonly grpc::Marshaller<global::be.cyladex.g3.proto.endpoints.DeleteClocksRequest> __Marshaller_be_cyladex_g3_endpoints_services_DeleteClocksRequest = grpc::Marshallers.Create(__Helper_SerializeMessage, context => __Helper_DeserializeMessage(context, global::be.cyladex.g3.proto.endpoints.DeleteClocksRequest.Parser));
    /// <summary>
    /// All seven methods are unary: one request message in, one response out. The method name
    /// string joins __ServiceName to form the call path, so renaming it breaks calls between peers
    /// that still use the old name.
    /// </summary>
    static readonly grpc::Method<global::be.cyladex.g3.proto.endpoints.GetClocksRequest, global::be.cyladex.g3.proto.endpoints.GetClocksResponse> __Method_GetClocks = new grpc::Method<global::be.cyladex.g3.proto.endpoints.GetClocksRequest, global::be.cyladex.g3.proto.endpoints.GetClocksResponse>(
        grpc::MethodType.Unary,
        __ServiceName,
        "GetClocks",
        __Marshaller_be_cyladex_g3_endpoints_services_GetClocksRequest,
        __Marshaller_be_cyladex_g3_endpoints_services_GetClocksResponse);
    /// <summary>
    /// AddClock and the later update and delete methods return the Empty message, so their callers
    /// learn only success or failure from the call status.
    /// </summary>
    static readonly grpc::Method<global::be.cyladex.g3.proto.endpoints.AddClocksRequest, global::Google.Protobuf.WellKnownTypes.Empty> __Method_AddClock = new grpc::Method<global::be.cyladex.g3.proto.endpoints.AddClocksRequest, global::Google.Protobuf.WellKnownTypes.Empty>(
        grpc::MethodType.Unary,
        __ServiceName,
        "AddClock",
        __Marshaller_be_cyladex_g3_endpoints_services_AddClocksRequest,
        __Marshaller_google_protobuf_Empty);
    static readonly grpc::Method<global::be.cyladex.g3.proto.endpoints.UpdateClocksTimeForWeekDaysRequest, global::Google.Protobuf.WellKnownTypes.Empty> __Method_UpdateClockTimeForWeekDays = new grpc::Method<global::be.cyladex.g3.proto.endpoints.UpdateClocksTimeForWeekDaysRequest, global::Google.Protobuf.WellKnownTypes.Empty>(
        grpc::MethodType.Unary,
        __ServiceName,
        "UpdateClockTimeForWeekDays",
        __Marshaller_be_cyladex_g3_endpoints_services_UpdateClocksTimeForWeekDaysRequest,
        __Marshaller_google_protobuf_Empty);
    static readonly grpc::Method<global::be.cyladex.g3.proto.endpoints.UpdateClocksTimeForRepeatRequest, global::Google.Protobuf.WellKnownTypes.Empty> __Method_UpdateClockTimeForRepeat = new grpc::Method<global::be.cyladex.g3.proto.endpoints.UpdateClocksTimeForRepeatRequest, global::Google.Protobuf.WellKnownTypes.Empty>(
        grpc::MethodType.Unary,
        __ServiceName,
        "UpdateClockTimeForRepeat",
        __Marshaller_be_cyladex_g3_endpoints_services_UpdateClocksTimeForRepeatRequest,
        __Marshaller_google_protobuf_Empty);
    static readonly grpc::Method<global::be.cyladex.g3.proto.endpoints.UpdateClocksDateTimeForOneShotRequest, global::Google.Protobuf.WellKnownTypes.Empty> __Method_UpdateClockDateTimeForOneShot = new grpc::Method<global::be.cyladex.g3.proto.endpoints.UpdateClocksDateTimeForOneShotRequest, global::Google.Protobuf.WellKnownTypes.Empty>(
        grpc::MethodType.Unary,
        __ServiceName,
        "UpdateClockDateTimeForOneShot",
        __Marshaller_be_cyladex_g3_endpoints_services_UpdateClocksDateTimeForOneShotRequest,
        __Marshaller_google_protobuf_Empty);
    static readonly grpc::Method<global::be.cyladex.g3.proto.endpoints.UpdateClockOutputRequest, global::Google.Protobuf.WellKnownTypes.Empty> __Method_UpdateClockOutput = new grpc::Method<global::be.cyladex.g3.proto.endpoints.UpdateClockOutputRequest, global::Google.Protobuf.WellKnownTypes.Empty>(
        grpc::MethodType.Unary,
        __ServiceName,
        "UpdateClockOutput",
        __Marshaller_be_cyladex_g3_endpoints_services_UpdateClockOutputRequest,
        __Marshaller_google_protobuf_Empty);
    static readonly grpc::Method<global::be.cyladex.g3.proto.endpoints.DeleteClocksRequest, global::Google.Protobuf.WellKnownTypes.Empty> __Method_DeleteClock = new grpc::Method<global::be.cyladex.g3.proto.endpoints.DeleteClocksRequest, global::Google.Protobuf.WellKnownTypes.Empty>(
        grpc::MethodType.Unary,
        __ServiceName,
        "DeleteClock",
        __Marshaller_be_cyladex_g3_endpoints_services_DeleteClocksRequest,
        __Marshaller_google_protobuf_Empty);
    public static global::Google.Protobuf.Reflection.ServiceDescriptor Descriptor
    {
      // First service in the shared file descriptor, giving reflection access to the service's
      // methods and message types.
      get { return global::be.cyladex.g3.proto.endpoints.ClockServiceReflection.Descriptor.Services[0]; }
    }
    [grpc::BindServiceMethod(typeof(ClockService), "BindService")]
    public abstract partial class ClockServiceBase
    {
      /// <summary>
      /// Every handler in this base class throws RpcException with StatusCode.Unimplemented and an
      /// empty detail. A server subclass overrides the handlers it serves, and any left alone
      /// answer clients with that status.
      /// </summary>
      public virtual global::System.Threading.Tasks.Task<global::be.cyladex.g3.proto.endpoints.GetClocksResponse> GetClocks(global::be.cyladex.g3.proto.endpoints.GetClocksRequest request, grpc::ServerCallContext context)
      {
        throw new grpc::RpcException(new grpc::Status(grpc::StatusCode.Unimplemented, ""));
      }
      public virtual global::System.Threading.Tasks.Task<global::Google.Protobuf.WellKnownTypes.Empty> AddClock(global::be.cyladex.g3.proto.endpoints.AddClocksRequest request, grpc::ServerCallContext context)
      {
        throw new grpc::RpcException(new grpc::Status(grpc::StatusCode.Unimplemented, ""));
      }
      public virtual global::System.Threading.Tasks.Task<global::Google.Protobuf.WellKnownTypes.Empty> UpdateClockTimeForWeekDays(global::be.cyladex.g3.proto.endpoints.UpdateClocksTimeForWeekDaysRequest request, grpc::ServerCallContext context)
      {
        throw new grpc::RpcException(new grpc::Status(grpc::StatusCode.Unimplemented, ""));
      }
      public virtual global::System.Threading.Tasks.Task<global::Google.Protobuf.WellKnownTypes.Empty> UpdateClockTimeForRepeat(global::be.cyladex.g3.proto.endpoints.UpdateClocksTimeForRepeatRequest request, grpc::ServerCallContext context)
      {
        throw new grpc::RpcException(new grpc::Status(grpc::StatusCode.Unimplemented, ""));
      }
      public virtual global::System.Threading.Tasks.Task<global::Google.Protobuf.WellKnownTypes.Empty> UpdateClockDateTimeForOneShot(global::be.cyladex.g3.proto.endpoints.UpdateClocksDateTimeForOneShotRequest request, grpc::ServerCallContext context)
      {
        throw new grpc::RpcException(new grpc::Status(grpc::StatusCode.Unimplemented, ""));
      }
      public virtual global::System.Threading.Tasks.Task<global::Google.Protobuf.WellKnownTypes.Empty> UpdateClockOutput(global::be.cyladex.g3.proto.endpoints.UpdateClockOutputRequest request, grpc::ServerCallContext context)
      {
        throw new grpc::RpcException(new grpc::Status(grpc::StatusCode.Unimplemented, ""));
      }
      public virtual global::System.Threading.Tasks.Task<global::Google.Protobuf.WellKnownTypes.Empty> DeleteClock(global::be.cyladex.g3.proto.endpoints.DeleteClocksRequest request, grpc::ServerCallContext context)
      {
        throw new grpc::RpcException(new grpc::Status(grpc::StatusCode.Unimplemented, ""));
      }
    }
    public partial class ClockServiceClient : grpc::ClientBase<ClockServiceClient>
    {
      /// <summary>
      /// Builds a client over a channel. The base class creates the call invoker that every call
      /// below goes through.
      /// </summary>
      public ClockServiceClient(grpc::ChannelBase channel) : base(channel)
      {
      }
      /// <summary>
      /// Uses the given invoker for every call, so an invoker that wraps another can see or alter
      /// each request.
      /// </summary>
      public ClockServiceClient(grpc::CallInvoker callInvoker) : base(callInvoker)
      {
      }
      /// <summary>
      /// Protected and built without a channel or invoker, so only a subclass can create a client
      /// this way.
      /// </summary>
      protected ClockServiceClient() : base()
      {
      }
      /// <summary>
      /// Called by NewInstance to make copies that carry a different configuration.
      /// </summary>
      protected ClockServiceClient(ClientBaseConfiguration configuration) : base(configuration)
      {
      }
      /// <summary>
      /// Packs headers, deadline and cancellation token into CallOptions and forwards them to the
      /// options overload. A null deadline sets no deadline, and the default token never cancels.
      /// </summary>
      public virtual global::be.cyladex.g3.proto.endpoints.GetClocksResponse GetClocks(global::be.cyladex.g3.proto.endpoints.GetClocksRequest request, grpc::Metadata headers = null, global::System.DateTime? deadline = null, global::System.Threading.CancellationToken cancellationToken = default(global::System.Threading.CancellationToken))
      {
        return GetClocks(request, new grpc::CallOptions(headers, deadline, cancellationToken));
      }
      public virtual global::be.cyladex.g3.proto.endpoints.GetClocksResponse GetClocks(global::be.cyladex.g3.proto.endpoints.GetClocksRequest request, grpc::CallOptions options)
      {
        // Blocks the calling thread until the response arrives or the call fails, with a non-OK
        // status surfacing as RpcException. Passing a null host leaves the target to the channel.
        return CallInvoker.BlockingUnaryCall(__Method_GetClocks, null, options, request);
      }
      public virtual grpc::AsyncUnaryCall<global::be.cyladex.g3.proto.endpoints.GetClocksResponse> GetClocksAsync(global::be.cyladex.g3.proto.endpoints.GetClocksRequest request, grpc::Metadata headers = null, global::System.DateTime? deadline = null, global::System.Threading.CancellationToken cancellationToken = default(global::System.Threading.CancellationToken))
      {
        return GetClocksAsync(request, new grpc::CallOptions(headers, deadline, cancellationToken));
      }
      public virtual grpc::AsyncUnaryCall<global::be.cyladex.g3.proto.endpoints.GetClocksResponse> GetClocksAsync(global::be.cyladex.g3.proto.endpoints.GetClocksRequest request, grpc::CallOptions options)
      {
        // Returns at once with an AsyncUnaryCall. Its ResponseAsync completes with the response or
        // faults with RpcException, and response headers and status are read from the same object.
        return CallInvoker.AsyncUnaryCall(__Method_GetClocks, null, options, request);
      }
      public virtual global::Google.Protobuf.WellKnownTypes.Empty AddClock(global::be.cyladex.g3.proto.endpoints.AddClocksRequest request, grpc::Metadata headers = null, global::System.DateTime? deadline = null, global::System.Threading.CancellationToken cancellationToken = default(global::System.Threading.CancellationToken))
      {
        return AddClock(request, new grpc::CallOptions(headers, deadline, cancellationToken));
      }
      public virtual global::Google.Protobuf.WellKnownTypes.Empty AddClock(global::be.cyladex.g3.proto.endpoints.AddClocksRequest request, grpc::CallOptions options)
      {
        // Blocking call whose Empty result carries no data. Reaching the return means the server
        // reported OK.
        return CallInvoker.BlockingUnaryCall(__Method_AddClock, null, options, request);
      }
      public virtual grpc::AsyncUnaryCall<global::Google.Protobuf.WellKnownTypes.Empty> AddClockAsync(global::be.cyladex.g3.proto.endpoints.AddClocksRequest request, grpc::Metadata headers = null, global::System.DateTime? deadline = null, global::System.Threading.CancellationToken cancellationToken = default(global::System.Threading.CancellationToken))
      {
        return AddClockAsync(request, new grpc::CallOptions(headers, deadline, cancellationToken));
      }
      public virtual grpc::AsyncUnaryCall<global::Google.Protobuf.WellKnownTypes.Empty> AddClockAsync(global::be.cyladex.g3.proto.endpoints.AddClocksRequest request, grpc::CallOptions options)
      {
        // Asynchronous form of AddClock. Awaiting ResponseAsync surfaces any non-OK status as
        // RpcException.
        return CallInvoker.AsyncUnaryCall(__Method_AddClock, null, options, request);
      }
      public virtual global::Google.Protobuf.WellKnownTypes.Empty UpdateClockTimeForWeekDays(global::be.cyladex.g3.proto.endpoints.UpdateClocksTimeForWeekDaysRequest request, grpc::Metadata headers = null, global::System.DateTime? deadline = null, global::System.Threading.CancellationToken cancellationToken = default(global::System.Threading.CancellationToken))
      {
        return UpdateClockTimeForWeekDays(request, new grpc::CallOptions(headers, deadline, cancellationToken));
      }
      public virtual global::Google.Protobuf.WellKnownTypes.Empty UpdateClockTimeForWeekDays(global::be.cyladex.g3.proto.endpoints.UpdateClocksTimeForWeekDaysRequest request, grpc::CallOptions options)
      {
        // Blocking week-day time update over the UpdateClockTimeForWeekDays method definition and
        // its request marshaller.
        return CallInvoker.BlockingUnaryCall(__Method_UpdateClockTimeForWeekDays, null, options, request);
      }
      public virtual grpc::AsyncUnaryCall<global::Google.Protobuf.WellKnownTypes.Empty> UpdateClockTimeForWeekDaysAsync(global::be.cyladex.g3.proto.endpoints.UpdateClocksTimeForWeekDaysRequest request, grpc::Metadata headers = null, global::System.DateTime? deadline = null, global::System.Threading.CancellationToken cancellationToken = default(global::System.Threading.CancellationToken))
      {
        return UpdateClockTimeForWeekDaysAsync(request, new grpc::CallOptions(headers, deadline, cancellationToken));
      }
      public virtual grpc::AsyncUnaryCall<global::Google.Protobuf.WellKnownTypes.Empty> UpdateClockTimeForWeekDaysAsync(global::be.cyladex.g3.proto.endpoints.UpdateClocksTimeForWeekDaysRequest request, grpc::CallOptions options)
      {
        // Asynchronous week-day time update. Cancellation and deadline come from the options
        // given.
        return CallInvoker.AsyncUnaryCall(__Method_UpdateClockTimeForWeekDays, null, options, request);
      }
      public virtual global::Google.Protobuf.WellKnownTypes.Empty UpdateClockTimeForRepeat(global::be.cyladex.g3.proto.endpoints.UpdateClocksTimeForRepeatRequest request, grpc::Metadata headers = null, global::System.DateTime? deadline = null, global::System.Threading.CancellationToken cancellationToken = default(global::System.Threading.CancellationToken))
      {
        return UpdateClockTimeForRepeat(request, new grpc::CallOptions(headers, deadline, cancellationToken));
      }
      public virtual global::Google.Protobuf.WellKnownTypes.Empty UpdateClockTimeForRepeat(global::be.cyladex.g3.proto.endpoints.UpdateClocksTimeForRepeatRequest request, grpc::CallOptions options)
      {
        // Blocking repeat-time update. An Unimplemented status arrives as RpcException if the
        // server never overrode the handler.
        return CallInvoker.BlockingUnaryCall(__Method_UpdateClockTimeForRepeat, null, options, request);
      }
      public virtual grpc::AsyncUnaryCall<global::Google.Protobuf.WellKnownTypes.Empty> UpdateClockTimeForRepeatAsync(global::be.cyladex.g3.proto.endpoints.UpdateClocksTimeForRepeatRequest request, grpc::Metadata headers = null, global::System.DateTime? deadline = null, global::System.Threading.CancellationToken cancellationToken = default(global::System.Threading.CancellationToken))
      {
        return UpdateClockTimeForRepeatAsync(request, new grpc::CallOptions(headers, deadline, cancellationToken));
      }
      public virtual grpc::AsyncUnaryCall<global::Google.Protobuf.WellKnownTypes.Empty> UpdateClockTimeForRepeatAsync(global::be.cyladex.g3.proto.endpoints.UpdateClocksTimeForRepeatRequest request, grpc::CallOptions options)
      {
        // Asynchronous repeat-time update through the same unary method definition.
        return CallInvoker.AsyncUnaryCall(__Method_UpdateClockTimeForRepeat, null, options, request);
      }
      public virtual global::Google.Protobuf.WellKnownTypes.Empty UpdateClockDateTimeForOneShot(global::be.cyladex.g3.proto.endpoints.UpdateClocksDateTimeForOneShotRequest request, grpc::Metadata headers = null, global::System.DateTime? deadline = null, global::System.Threading.CancellationToken cancellationToken = default(global::System.Threading.CancellationToken))
      {
        return UpdateClockDateTimeForOneShot(request, new grpc::CallOptions(headers, deadline, cancellationToken));
      }
      public virtual global::Google.Protobuf.WellKnownTypes.Empty UpdateClockDateTimeForOneShot(global::be.cyladex.g3.proto.endpoints.UpdateClocksDateTimeForOneShotRequest request, grpc::CallOptions options)
      {
        // Blocking one-shot date and time update.
        return CallInvoker.BlockingUnaryCall(__Method_UpdateClockDateTimeForOneShot, null, options, request);
      }
      public virtual grpc::AsyncUnaryCall<global::Google.Protobuf.WellKnownTypes.Empty> UpdateClockDateTimeForOneShotAsync(global::be.cyladex.g3.proto.endpoints.UpdateClocksDateTimeForOneShotRequest request, grpc::Metadata headers = null, global::System.DateTime? deadline = null, global::System.Threading.CancellationToken cancellationToken = default(global::System.Threading.CancellationToken))
      {
        return UpdateClockDateTimeForOneShotAsync(request, new grpc::CallOptions(headers, deadline, cancellationToken));
      }
      public virtual grpc::AsyncUnaryCall<global::Google.Protobuf.WellKnownTypes.Empty> UpdateClockDateTimeForOneShotAsync(global::be.cyladex.g3.proto.endpoints.UpdateClocksDateTimeForOneShotRequest request, grpc::CallOptions options)
      {
        // Asynchronous one-shot date and time update.
        return CallInvoker.AsyncUnaryCall(__Method_UpdateClockDateTimeForOneShot, null, options, request);
      }
      public virtual global::Google.Protobuf.WellKnownTypes.Empty UpdateClockOutput(global::be.cyladex.g3.proto.endpoints.UpdateClockOutputRequest request, grpc::Metadata headers = null, global::System.DateTime? deadline = null, global::System.Threading.CancellationToken cancellationToken = default(global::System.Threading.CancellationToken))
      {
        return UpdateClockOutput(request, new grpc::CallOptions(headers, deadline, cancellationToken));
      }
      public virtual global::Google.Protobuf.WellKnownTypes.Empty UpdateClockOutput(global::be.cyladex.g3.proto.endpoints.UpdateClockOutputRequest request, grpc::CallOptions options)
      {
        // Blocking update of a clock's Output message.
        return CallInvoker.BlockingUnaryCall(__Method_UpdateClockOutput, null, options, request);
      }
      public virtual grpc::AsyncUnaryCall<global::Google.Protobuf.WellKnownTypes.Empty> UpdateClockOutputAsync(global::be.cyladex.g3.proto.endpoints.UpdateClockOutputRequest request, grpc::Metadata headers = null, global::System.DateTime? deadline = null, global::System.Threading.CancellationToken cancellationToken = default(global::System.Threading.CancellationToken))
      {
        return UpdateClockOutputAsync(request, new grpc::CallOptions(headers, deadline, cancellationToken));
      }
      public virtual grpc::AsyncUnaryCall<global::Google.Protobuf.WellKnownTypes.Empty> UpdateClockOutputAsync(global::be.cyladex.g3.proto.endpoints.UpdateClockOutputRequest request, grpc::CallOptions options)
      {
        // Asynchronous update of a clock's Output message.
        return CallInvoker.AsyncUnaryCall(__Method_UpdateClockOutput, null, options, request);
      }
      public virtual global::Google.Protobuf.WellKnownTypes.Empty DeleteClock(global::be.cyladex.g3.proto.endpoints.DeleteClocksRequest request, grpc::Metadata headers = null, global::System.DateTime? deadline = null, global::System.Threading.CancellationToken cancellationToken = default(global::System.Threading.CancellationToken))
      {
        return DeleteClock(request, new grpc::CallOptions(headers, deadline, cancellationToken));
      }
      public virtual global::Google.Protobuf.WellKnownTypes.Empty DeleteClock(global::be.cyladex.g3.proto.endpoints.DeleteClocksRequest request, grpc::CallOptions options)
      {
        // Blocking delete. The request carries only a device address, and the reply is Empty.
        return CallInvoker.BlockingUnaryCall(__Method_DeleteClock, null, options, request);
      }
      public virtual grpc::AsyncUnaryCall<global::Google.Protobuf.WellKnownTypes.Empty> DeleteClockAsync(global::be.cyladex.g3.proto.endpoints.DeleteClocksRequest request, grpc::Metadata headers = null, global::System.DateTime? deadline = null, global::System.Threading.CancellationToken cancellationToken = default(global::System.Threading.CancellationToken))
      {
        return DeleteClockAsync(request, new grpc::CallOptions(headers, deadline, cancellationToken));
      }
      public virtual grpc::AsyncUnaryCall<global::Google.Protobuf.WellKnownTypes.Empty> DeleteClockAsync(global::be.cyladex.g3.proto.endpoints.DeleteClocksRequest request, grpc::CallOptions options)
      {
        // Asynchronous delete. The call object also exposes the trailing status once the call
        // finishes.
        return CallInvoker.AsyncUnaryCall(__Method_DeleteClock, null, options, request);
      }
      /// <summary>
      /// Overrides the base class factory so that copies with a new configuration stay
      /// ClockServiceClient instances.
      /// </summary>
      protected override ClockServiceClient NewInstance(ClientBaseConfiguration configuration)
      {
        return new ClockServiceClient(configuration);
      }
    }
    /// <summary>
    /// Builds a server definition that maps each of the seven method definitions to the matching
    /// handler on serviceImpl. Handlers left as in ClockServiceBase reply Unimplemented.
    /// </summary>
    public static grpc::ServerServiceDefinition BindService(ClockServiceBase serviceImpl)
    {
      return grpc::ServerServiceDefinition.CreateBuilder()
          .AddMethod(__Method_GetClocks, serviceImpl.GetClocks)
          .AddMethod(__Method_AddClock, serviceImpl.AddClock)
          .AddMethod(__Method_UpdateClockTimeForWeekDays, serviceImpl.UpdateClockTimeForWeekDays)
          .AddMethod(__Method_UpdateClockTimeForRepeat, serviceImpl.UpdateClockTimeForRepeat)
          .AddMethod(__Method_UpdateClockDateTimeForOneShot, serviceImpl.UpdateClockDateTimeForOneShot)
          .AddMethod(__Method_UpdateClockOutput, serviceImpl.UpdateClockOutput)
          .AddMethod(__Method_DeleteClock, serviceImpl.DeleteClock).Build();
    }
    /// <summary>
    /// Registers the same seven methods with a binder. A null serviceImpl still registers all
    /// seven, each with a null handler instead of a delegate.
    /// </summary>
    public static void BindService(grpc::ServiceBinderBase serviceBinder, ClockServiceBase serviceImpl)
    {
      serviceBinder.AddMethod(__Method_GetClocks, serviceImpl == null ? null : new grpc::UnaryServerMethod<global::be.cyladex.g3.proto.endpoints.GetClocksRequest, global::be.cyladex.g3.proto.endpoints.GetClocksResponse>(serviceImpl.GetClocks));
      serviceBinder.AddMethod(__Method_AddClock, serviceImpl == null ? null : new grpc::UnaryServerMethod<global::be.cyladex.g3.proto.endpoints.AddClocksRequest, global::Google.Protobuf.WellKnownTypes.Empty>(serviceImpl.AddClock));
      serviceBinder.AddMethod(__Method_UpdateClockTimeForWeekDays, serviceImpl == null ? null : new grpc::UnaryServerMethod<global::be.cyladex.g3.proto.endpoints.UpdateClocksTimeForWeekDaysRequest, global::Google.Protobuf.WellKnownTypes.Empty>(serviceImpl.UpdateClockTimeForWeekDays));
      serviceBinder.AddMethod(__Method_UpdateClockTimeForRepeat, serviceImpl == null ? null : new grpc::UnaryServerMethod<global::be.cyladex.g3.proto.endpoints.UpdateClocksTimeForRepeatRequest, global::Google.Protobuf.WellKnownTypes.Empty>(serviceImpl.UpdateClockTimeForRepeat));
      serviceBinder.AddMethod(__Method_UpdateClockDateTimeForOneShot, serviceImpl == null ? null : new grpc::UnaryServerMethod<global::be.cyladex.g3.proto.endpoints.UpdateClocksDateTimeForOneShotRequest, global::Google.Protobuf.WellKnownTypes.Empty>(serviceImpl.UpdateClockDateTimeForOneShot));
      serviceBinder.AddMethod(__Method_UpdateClockOutput, serviceImpl == null ? null : new grpc::UnaryServerMethod<global::be.cyladex.g3.proto.endpoints.UpdateClockOutputRequest, global::Google.Protobuf.WellKnownTypes.Empty>(serviceImpl.UpdateClockOutput));
      serviceBinder.AddMethod(__Method_DeleteClock, serviceImpl == null ? null : new grpc::UnaryServerMethod<global::be.cyladex.g3.proto.endpoints.DeleteClocksRequest, global::Google.Protobuf.WellKnownTypes.Empty>(serviceImpl.DeleteClock));
    }
  }

}

#endregion Designer generated code
