/*
 * Defines the wire messages and the single unary call of a chart-fetching gRPC service, built on
 * Google.Protobuf and Grpc.Core. ChartServiceReflection builds the file descriptor that each
 * message's Descriptor property and ChartService.Descriptor index into. It takes its package from
 * StateUpdateServiceReflection and resolves DeviceAddress and Calender through
 * SharedMessagesReflection. A client sends a GetChartRequest, and the server answers with a
 * ChartResponse that holds Calender-keyed groups of labelled float series plus two axis
 * descriptions. Each message class has the same parts: a deep-copy constructor, value Equals and
 * GetHashCode, CalculateSize and InternalWriteTo for encoding, and a tag-switch parse loop in
 * InternalMergeFrom.
 */
#pragma warning disable 1591, 0612, 3021, 8981
#region Designer generated code

using grpc = global::Grpc.Core;
using pb = global::Google.Protobuf;
using pbc = global::Google.Protobuf.Collections;
using pbr = global::Google.Protobuf.Reflection;
namespace be.cyladex.g3.proto.endpoints {

  /// <summary>Holder for reflection information generated from chart_service.proto</summary>
  public static partial class ChartServiceReflection {
    /// <summary>
    /// Assigned once by the static constructor below; every Descriptor property in this file, on
    /// messages and on ChartService, reads its types from this one object.
    /// </summary>
    private static pbr::FileDescriptor descriptor;
    public static pbr::FileDescriptor Descriptor {
      get { return descriptor; }
    }
    /// <summary>
    /// Parses the embedded serialized FileDescriptorProto, overwrites its package, re-serializes
    /// it, and registers it with the CLR types so reflection, JSON formatting and ToString can map
    /// descriptor fields to the properties named below. Reading the Descriptor properties of
    /// StateUpdateServiceReflection and SharedMessagesReflection here triggers their static
    /// initialization first.
    /// </summary>
    static ChartServiceReflection() {
      // The Base64 text is the serialized descriptor the message classes in this file are written
      // against, so it can only change together with them; a corrupt value makes the parse below
      // throw inside the type initializer.
      byte[] descriptorData = global::System.Convert.FromBase64String(
          string.Concat(
            "ChNjaGFydF9zZXJ2aWNlLnByb3RvEiBiZS5jeWxhZGV4LmczLmVuZHBvaW50",
            "cy5zZXJ2aWNlcxoVc2hhcmVkX21lc3NhZ2VzLnByb3RvIvEBCg9HZXRDaGFy",
            "dFJlcXVlc3QSNAoOZGV2aWNlX2FkZHJlc3MYASABKAsyDURldmljZUFkZHJl",
            "c3NSDWRldmljZUFkZHJlc3MSIwoGcGVyaW9kGAIgASgOMgtDaGFydFBlcmlv",
            "ZFIGcGVyaW9kEi8KDnJlZmVyZW5jZV9kYXRlGAMgAygLMghDYWxlbmRlclIN",
            "cmVmZXJlbmNlRGF0ZRIfCgt0b3RhbF9saW5lcxgEIAEoBVIKdG90YWxMaW5l",
            "cxIxCg1jaGFydF9vcHRpb25zGAUgAygOMgxDaGFydE9wdGlvbnNSDGNoYXJ0",
            "T3B0aW9ucyI5CglDaGFydExpbmUSFAoFbGFiZWwYASABKAlSBWxhYmVsEhYK",
            "BnZhbHVlcxgCIAMoAlIGdmFsdWVzIjcKC0Rlc2NyaXB0aW9uEhQKBXRpdGxl",
            "GAEgASgJUgV0aXRsZRISCgR1bml0GAIgASgJUgR1bml0IlAKCkNoYXJ0TGlu",
            "ZXMSGgoDa2V5GAEgASgLMghDYWxlbmRlclIDa2V5EiYKCWxpbmVfbGlzdBgC",
            "IAMoCzIJQ2hhcnRMaW5lUghsaW5lTGlzdCKsAgoNQ2hhcnRSZXNwb25zZRI0",
            "Cg5kZXZpY2VfYWRkcmVzcxgBIAEoCzINRGV2aWNlQWRkcmVzc1INZGV2aWNl",
            "QWRkcmVzcxIoCgpjaGFydF90eXBlGAIgASgOMglDaGFydFR5cGVSCWNoYXJ0",
            "VHlwZRIjCgZwZXJpb2QYAyABKA4yC0NoYXJ0UGVyaW9kUgZwZXJpb2QSMgoP",
            "Y2hhcnRfbGluZXNfbWFwGAQgAygLMgpDaGFydExpbmVzUg1jaGFydExpbmVz",
            "TWFwEjAKDXhfZGVzY3JpcHRpb24YBSABKAsyC0Rlc2NyaXB0aW9uUgx4RGVz",
            "Y3JpcHRpb24SMAoNeV9kZXNjcmlwdGlvbhgGIAEoCzILRGVzY3JpcHRpb25S",
            "DHlEZXNjcmlwdGlvbiovCglDaGFydFR5cGUSCAoETElORRAAEgkKBUJMT0NL",
            "EAESDQoJVU5ESUZJTkVEEGMqNQoLQ2hhcnRQZXJpb2QSBwoDREFZEAASCAoE",
            "V0VFSxABEgkKBU1PTlRIEAISCAoEWUVBUhADKmYKDENoYXJ0T3B0aW9ucxIK",
            "CgZUUklNX1kQABIPCgtFWENMVURFX01JThABEg8KC0VYQ0xVREVfTUFYEAIS",
            "EwoPSU5DTFVERV9ZX0xJTkVTEAMSEwoPSU5DTFVERV9YX0xJTkVTEAQyOwoM",
            "Q2hhcnRTZXJ2aWNlEisKCUdldENoYXJ0cxIPR2V0Q2hhcnRSZXF1ZXN0Gg1D",
            "aGFydFJlc3BvbnNlYgZwcm90bzM="));
      // Type names in the data are relative, so they resolve only under the package of the other
      // service files; the package is therefore taken from their descriptor.
      pbr::FileDescriptorProto proto = pbr::FileDescriptorProto.Parser.ParseFrom(descriptorData);
      proto.Package = global::be.cyladex.g3.proto.endpoints.StateUpdateServiceReflection.Descriptor.Package;
      // FromGeneratedCode takes bytes, so the edited proto is serialized again. The dependency
      // array supplies the shared-messages descriptor so DeviceAddress and Calender references
      // resolve. The type info is positional: three enums, then five messages, each with property
      // names in field order. Reordering any of these breaks the MessageTypes indices used by the
      // Descriptor properties and the field-to-property mapping.
      descriptor = pbr::FileDescriptor.FromGeneratedCode(pb::MessageExtensions.ToByteArray(proto),
          new pbr::FileDescriptor[] { global::be.cyladex.g3.proto.endpoints.SharedMessagesReflection.Descriptor, },
          new pbr::GeneratedClrTypeInfo(new[] {typeof(global::be.cyladex.g3.proto.endpoints.ChartType), typeof(global::be.cyladex.g3.proto.endpoints.ChartPeriod), typeof(global::be.cyladex.g3.proto.endpoints.ChartOptions), }, null, new pbr::GeneratedClrTypeInfo[] {
            new pbr::GeneratedClrTypeInfo(typeof(global::be.cyladex.g3.proto.endpoints.GetChartRequest), global::be.cyladex.g3.proto.endpoints.GetChartRequest.Parser, new[]{ "DeviceAddress", "Period", "ReferenceDate", "TotalLines", "ChartOptions" }, null, null, null, null),
            new pbr::GeneratedClrTypeInfo(typeof(global::be.cyladex.g3.proto.endpoints.ChartLine), global::be.cyladex.g3.proto.endpoints.ChartLine.Parser, new[]{ "Label", "Values" }, null, null, null, null),
            new pbr::GeneratedClrTypeInfo(typeof(global::be.cyladex.g3.proto.endpoints.Description), global::be.cyladex.g3.proto.endpoints.Description.Parser, new[]{ "Title", "Unit" }, null, null, null, null),
            new pbr::GeneratedClrTypeInfo(typeof(global::be.cyladex.g3.proto.endpoints.ChartLines), global::be.cyladex.g3.proto.endpoints.ChartLines.Parser, new[]{ "Key", "LineList" }, null, null, null, null),
            new pbr::GeneratedClrTypeInfo(typeof(global::be.cyladex.g3.proto.endpoints.ChartResponse), global::be.cyladex.g3.proto.endpoints.ChartResponse.Parser, new[]{ "DeviceAddress", "ChartType", "Period", "ChartLinesMap", "XDescription", "YDescription" }, null, null, null, null)
          }));
    }
  }

  public sealed partial class GetChartRequest : pb::IMessage<GetChartRequest>, pb::IBufferMessage {
    /// <summary>
    /// GetChartRequest is the query for GetCharts: a device, a ChartPeriod, zero or more Calender
    /// reference dates, a line count and a list of ChartOptions values. The shared parser's factory
    /// creates an empty instance, which parsing then fills through InternalMergeFrom.
    /// </summary>
    private static readonly pb::MessageParser<GetChartRequest> _parser = new pb::MessageParser<GetChartRequest>(() => new GetChartRequest());
    /// <summary>
    /// Collects fields whose tags this class does not handle. It stays null until one arrives, and
    /// it is written back out after all known fields, so such fields survive a parse and
    /// re-serialize round trip.
    /// </summary>
    private pb::UnknownFieldSet _unknownFields;
    public static pb::MessageParser<GetChartRequest> Parser { get { return _parser; } }
    public static pbr::MessageDescriptor Descriptor {
      // Index 0 matches GetChartRequest's first place in the message list of the static
      // constructor.
      get { return global::be.cyladex.g3.proto.endpoints.ChartServiceReflection.Descriptor.MessageTypes[0]; }
    }
    pbr::MessageDescriptor pb::IMessage.Descriptor { get { return Descriptor; } }
    public GetChartRequest() { }
    /// <summary>
    /// Deep copy: the sub-message and both repeated fields are cloned, so editing the copy never
    /// reaches the original. Enum and int fields are copied by value. A null DeviceAddress stays
    /// null rather than becoming an empty message.
    /// </summary>
    public GetChartRequest(GetChartRequest other) : this() {
      deviceAddress_ = other.deviceAddress_ != null ? other.deviceAddress_.Clone() : null;
      period_ = other.period_;
      referenceDate_ = other.referenceDate_.Clone();
      totalLines_ = other.totalLines_;
      chartOptions_ = other.chartOptions_.Clone();
      _unknownFields = pb::UnknownFieldSet.Clone(other._unknownFields);
    }
    public GetChartRequest Clone() { return new GetChartRequest(this); }
    /// <summary>
    /// Field numbers fix the wire tags below: tag = field number × 8 + wire type. For example,
    /// field 1 as a length-delimited message (wire type 2) gives tag 10.
    /// </summary>
    public const int DeviceAddressFieldNumber = 1;
    /// <summary>
    /// Null means the field is absent: writing, sizing, hashing and merging all skip it. An empty
    /// DeviceAddress, by contrast, is still written, as a tag plus a zero length.
    /// </summary>
    private global::be.cyladex.g3.proto.endpoints.DeviceAddress deviceAddress_;
    public global::be.cyladex.g3.proto.endpoints.DeviceAddress DeviceAddress {
      get { return deviceAddress_; }
      set { deviceAddress_ = value; }
    }
    public const int PeriodFieldNumber = 2;
    /// <summary>
    /// Day is the default. It is not written to the wire, and parsing a message without field 2
    /// leaves Period as Day, so an explicit Day and a missing period cannot be told apart.
    /// </summary>
    private global::be.cyladex.g3.proto.endpoints.ChartPeriod period_ = global::be.cyladex.g3.proto.endpoints.ChartPeriod.Day;
    public global::be.cyladex.g3.proto.endpoints.ChartPeriod Period {
      get { return period_; }
      set { period_ = value; }
    }
    public const int ReferenceDateFieldNumber = 3;
    /// <summary>
    /// 26 = 3 × 8 + 2: each Calender element is written as its own length-delimited record with
    /// this tag.
    /// </summary>
    private static readonly pb::FieldCodec<global::be.cyladex.g3.proto.endpoints.Calender> _repeated_referenceDate_codec = pb::FieldCodec.ForMessage(26, global::be.cyladex.g3.proto.endpoints.Calender.Parser);
    /// <summary>
    /// Readonly and created at construction, so ReferenceDate is never null; callers add to or
    /// clear the list instead of assigning a new one.
    /// </summary>
    private readonly pbc::RepeatedField<global::be.cyladex.g3.proto.endpoints.Calender> referenceDate_ = new pbc::RepeatedField<global::be.cyladex.g3.proto.endpoints.Calender>();
    public pbc::RepeatedField<global::be.cyladex.g3.proto.endpoints.Calender> ReferenceDate { get { return referenceDate_; } }
    public const int TotalLinesFieldNumber = 4;
    /// <summary>
    /// Zero is the default and is omitted on write. A negative value is still legal, but as an
    /// int32 varint it costs ten bytes on the wire.
    /// </summary>
    private int totalLines_;
    public int TotalLines {
      get { return totalLines_; }
      set { totalLines_ = value; }
    }
    public const int ChartOptionsFieldNumber = 5;
    /// <summary>
    /// Tag 42 = 5 × 8 + 2, so the list is written packed, as one length-delimited block of varints.
    /// The two lambdas convert between the enum and its integer wire form.
    /// </summary>
    private static readonly pb::FieldCodec<global::be.cyladex.g3.proto.endpoints.ChartOptions> _repeated_chartOptions_codec = pb::FieldCodec.ForEnum(42, x => (int) x, x => (global::be.cyladex.g3.proto.endpoints.ChartOptions) x);
    private readonly pbc::RepeatedField<global::be.cyladex.g3.proto.endpoints.ChartOptions> chartOptions_ = new pbc::RepeatedField<global::be.cyladex.g3.proto.endpoints.ChartOptions>();
    public pbc::RepeatedField<global::be.cyladex.g3.proto.endpoints.ChartOptions> ChartOptions { get { return chartOptions_; } }
    /// <summary>
    /// Compares value by value; the repeated fields compare element by element in order, so the
    /// same dates in a different order make two requests unequal. Unknown fields are part of the
    /// comparison too.
    /// </summary>
    public override bool Equals(object other) { return Equals(other as GetChartRequest); }
    public bool Equals(GetChartRequest other) {
      if (ReferenceEquals(other, null)) return false;
      if (ReferenceEquals(other, this)) return true;
      if (!object.Equals(DeviceAddress, other.DeviceAddress)) return false;
      if (Period != other.Period) return false;
      if (!referenceDate_.Equals(other.referenceDate_)) return false;
      if (TotalLines != other.TotalLines) return false;
      if (!chartOptions_.Equals(other.chartOptions_)) return false;
      return Equals(_unknownFields, other._unknownFields);
    }
    /// <summary>
    /// Starts at 1 and XORs in the hash of each non-default singular field, while repeated fields
    /// always contribute, even when empty. Equal messages therefore produce equal hashes.
    /// </summary>
    public override int GetHashCode() {
      int hash = 1;
      if (deviceAddress_ != null) hash ^= DeviceAddress.GetHashCode();
      if (Period != global::be.cyladex.g3.proto.endpoints.ChartPeriod.Day) hash ^= Period.GetHashCode();
      hash ^= referenceDate_.GetHashCode();
      if (TotalLines != 0) hash ^= TotalLines.GetHashCode();
      hash ^= chartOptions_.GetHashCode();
      if (_unknownFields != null) hash ^= _unknownFields.GetHashCode();
      return hash;
    }
    /// <summary>
    /// Renders the message as JSON text for logs and debugging; this is not the binary wire form.
    /// </summary>
    public override string ToString() { return pb::JsonFormatter.ToDiagnosticString(this); }
    /// <summary>
    /// WriteRawMessage ends up in InternalWriteTo below, which does the actual encoding.
    /// </summary>
    public void WriteTo(pb::CodedOutputStream output) { output.WriteRawMessage(this); }
    /// <summary>
    /// Writes fields in ascending field-number order, with a raw tag byte before each value, and
    /// skips absent or default values. CalculateSize has to apply exactly the same conditions,
    /// because length prefixes for this message are taken from it.
    /// </summary>
    void pb::IBufferMessage.InternalWriteTo(ref pb::WriteContext output) {
      if (deviceAddress_ != null) {
        output.WriteRawTag(10);
        output.WriteMessage(DeviceAddress);
      }
      if (Period != global::be.cyladex.g3.proto.endpoints.ChartPeriod.Day) {
        output.WriteRawTag(16);
        output.WriteEnum((int) Period);
      }
      referenceDate_.WriteTo(ref output, _repeated_referenceDate_codec);
      if (TotalLines != 0) {
        output.WriteRawTag(32);
        output.WriteInt32(TotalLines);
      }
      chartOptions_.WriteTo(ref output, _repeated_chartOptions_codec);
      if (_unknownFields != null) _unknownFields.WriteTo(ref output);
    }
    /// <summary>
    /// Each present singular field costs 1 tag byte plus its encoded value; one byte is enough
    /// because every field number here is below 16. Example: TotalLines = 300 adds 1 + 2 = 3 bytes,
    /// since 300 needs a two-byte varint.
    /// </summary>
    public int CalculateSize() {
      int size = 0;
      if (deviceAddress_ != null) size += 1 + pb::CodedOutputStream.ComputeMessageSize(DeviceAddress);
      if (Period != global::be.cyladex.g3.proto.endpoints.ChartPeriod.Day) size += 1 + pb::CodedOutputStream.ComputeEnumSize((int) Period);
      size += referenceDate_.CalculateSize(_repeated_referenceDate_codec);
      if (TotalLines != 0) size += 1 + pb::CodedOutputStream.ComputeInt32Size(TotalLines);
      size += chartOptions_.CalculateSize(_repeated_chartOptions_codec);
      if (_unknownFields != null) size += _unknownFields.CalculateSize();
      return size;
    }
    /// <summary>
    /// Follows proto merge rules. Sub-messages merge recursively, scalars are overwritten only when
    /// other holds a non-default value, and repeated fields are appended. So a merge can never
    /// reset Period to Day or TotalLines to 0. A null other is ignored.
    /// </summary>
    public void MergeFrom(GetChartRequest other) {
      if (other == null) return;
      if (other.deviceAddress_ != null) {
        // The target is created only when other has one, so a missing DeviceAddress never turns
        // into an empty message.
        if (deviceAddress_ == null) DeviceAddress = new global::be.cyladex.g3.proto.endpoints.DeviceAddress();
        DeviceAddress.MergeFrom(other.DeviceAddress);
      }
      if (other.Period != global::be.cyladex.g3.proto.endpoints.ChartPeriod.Day) Period = other.Period;
      referenceDate_.Add(other.referenceDate_);
      if (other.TotalLines != 0) TotalLines = other.TotalLines;
      chartOptions_.Add(other.chartOptions_);
      _unknownFields = pb::UnknownFieldSet.MergeFrom(_unknownFields, other._unknownFields);
    }
    public void MergeFrom(pb::CodedInputStream input) { input.ReadRawMessage(this); }
    /// <summary>
    /// Reads tags until ReadTag returns 0, which marks the end of this message's data. Any tag not
    /// matched below, including a known field sent with an unexpected wire type, goes to
    /// _unknownFields instead of failing.
    /// </summary>
    void pb::IBufferMessage.InternalMergeFrom(ref pb::ParseContext input) {
      uint tag;
      while ((tag = input.ReadTag()) != 0) {
        switch(tag) {
          default:
            _unknownFields = pb::UnknownFieldSet.MergeFieldFrom(_unknownFields, ref input);
            break;
          case 10: {
            // A repeated occurrence of field 1 merges into the existing DeviceAddress instead of
            // replacing it.
            if (deviceAddress_ == null) DeviceAddress = new global::be.cyladex.g3.proto.endpoints.DeviceAddress();
            input.ReadMessage(DeviceAddress);
            break;
          }
          case 16: {
            // The C# cast does not validate the integer, so values outside the declared
            // ChartPeriod members are kept as they are.
            Period = (global::be.cyladex.g3.proto.endpoints.ChartPeriod) input.ReadEnum();
            break;
          }
          case 26: {
            referenceDate_.AddEntriesFrom(ref input, _repeated_referenceDate_codec);
            break;
          }
          case 32: {
            TotalLines = input.ReadInt32();
            break;
          }
          // 40 = 5 × 8 + 0 is a single unpacked varint and 42 = 5 × 8 + 2 a packed block. Both
          // shapes are accepted, and AddEntriesFrom tells them apart by the tag.
          case 40:
          case 42: {
            chartOptions_.AddEntriesFrom(ref input, _repeated_chartOptions_codec);
            break;
          }
        }
      }
    }
  }

  public sealed partial class ChartLine : pb::IMessage<ChartLine>, pb::IBufferMessage {
    /// <summary>
    /// ChartLine is one named series: a label string and an ordered list of float values. Its
    /// parser follows the same pattern as GetChartRequest's.
    /// </summary>
    private static readonly pb::MessageParser<ChartLine> _parser = new pb::MessageParser<ChartLine>(() => new ChartLine());
    private pb::UnknownFieldSet _unknownFields;
    public static pb::MessageParser<ChartLine> Parser { get { return _parser; } }
    public static pbr::MessageDescriptor Descriptor {
      // Index 1 matches ChartLine's second place in the static constructor's message list.
      get { return global::be.cyladex.g3.proto.endpoints.ChartServiceReflection.Descriptor.MessageTypes[1]; }
    }
    pbr::MessageDescriptor pb::IMessage.Descriptor { get { return Descriptor; } }
    public ChartLine() { }
    /// <summary>
    /// Strings are immutable and can be shared, so only the float list needs cloning.
    /// </summary>
    public ChartLine(ChartLine other) : this() {
      label_ = other.label_;
      values_ = other.values_.Clone();
      _unknownFields = pb::UnknownFieldSet.Clone(other._unknownFields);
    }
    public ChartLine Clone() { return new ChartLine(this); }
    public const int LabelFieldNumber = 1;
    /// <summary>
    /// Never null: it starts empty and the setter rejects null with ArgumentNullException. That is
    /// why the Length checks below need no null guard.
    /// </summary>
    private string label_ = "";
    public string Label {
      get { return label_; }
      set { label_ = pb::ProtoPreconditions.CheckNotNull(value, "value"); }
    }
    public const int ValuesFieldNumber = 2;
    /// <summary>
    /// Tag 18 = 2 × 8 + 2, so floats are written packed at four bytes each after a length prefix.
    /// Example: three values take 1 tag byte + 1 length byte + 12 data bytes = 14 bytes.
    /// </summary>
    private static readonly pb::FieldCodec<float> _repeated_values_codec = pb::FieldCodec.ForFloat(18);
    private readonly pbc::RepeatedField<float> values_ = new pbc::RepeatedField<float>();
    public pbc::RepeatedField<float> Values { get { return values_; } }
    public override bool Equals(object other) { return Equals(other as ChartLine); }
    public bool Equals(ChartLine other) {
      if (ReferenceEquals(other, null)) return false;
      if (ReferenceEquals(other, this)) return true;
      if (Label != other.Label) return false;
      if (!values_.Equals(other.values_)) return false;
      return Equals(_unknownFields, other._unknownFields);
    }
    public override int GetHashCode() {
      int hash = 1;
      if (Label.Length != 0) hash ^= Label.GetHashCode();
      hash ^= values_.GetHashCode();
      if (_unknownFields != null) hash ^= _unknownFields.GetHashCode();
      return hash;
    }
    public override string ToString() { return pb::JsonFormatter.ToDiagnosticString(this); }
    public void WriteTo(pb::CodedOutputStream output) { output.WriteRawMessage(this); }
    void pb::IBufferMessage.InternalWriteTo(ref pb::WriteContext output) {
      // An empty Label counts as absent and is not written, so an empty string and an unset label
      // look the same after a round trip.
      if (Label.Length != 0) {
        output.WriteRawTag(10);
        output.WriteString(Label);
      }
      values_.WriteTo(ref output, _repeated_values_codec);
      if (_unknownFields != null) _unknownFields.WriteTo(ref output);
    }
    public int CalculateSize() {
      int size = 0;
      if (Label.Length != 0) size += 1 + pb::CodedOutputStream.ComputeStringSize(Label);
      size += values_.CalculateSize(_repeated_values_codec);
      if (_unknownFields != null) size += _unknownFields.CalculateSize();
      return size;
    }
    public void MergeFrom(ChartLine other) {
      if (other == null) return;
      // An empty label in other never overwrites this one. Values are appended, so merging two
      // lines concatenates their series.
      if (other.Label.Length != 0) Label = other.Label;
      values_.Add(other.values_);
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
            Label = input.ReadString();
            break;
          }
          // 21 = 2 × 8 + 5 is one unpacked fixed32 float and 18 is the packed block; both feed the
          // same list.
          case 21:
          case 18: {
            values_.AddEntriesFrom(ref input, _repeated_values_codec);
            break;
          }
        }
      }
    }
  }

  public sealed partial class Description : pb::IMessage<Description>, pb::IBufferMessage {
    /// <summary>
    /// Description holds a title and a unit string; ChartResponse carries one for XDescription and
    /// one for YDescription.
    /// </summary>
    private static readonly pb::MessageParser<Description> _parser = new pb::MessageParser<Description>(() => new Description());
    private pb::UnknownFieldSet _unknownFields;
    public static pb::MessageParser<Description> Parser { get { return _parser; } }
    public static pbr::MessageDescriptor Descriptor {
      // Index 2 matches Description's third place in the static constructor's message list.
      get { return global::be.cyladex.g3.proto.endpoints.ChartServiceReflection.Descriptor.MessageTypes[2]; }
    }
    pbr::MessageDescriptor pb::IMessage.Descriptor { get { return Descriptor; } }
    public Description() { }
    /// <summary>
    /// Both fields are strings and can be shared, so only the unknown-field set is cloned.
    /// </summary>
    public Description(Description other) : this() {
      title_ = other.title_;
      unit_ = other.unit_;
      _unknownFields = pb::UnknownFieldSet.Clone(other._unknownFields);
    }
    public Description Clone() { return new Description(this); }
    public const int TitleFieldNumber = 1;
    /// <summary>
    /// Same rule as ChartLine.Label: it starts empty and the setter throws on null, so Title and
    /// Unit are never null.
    /// </summary>
    private string title_ = "";
    public string Title {
      get { return title_; }
      set { title_ = pb::ProtoPreconditions.CheckNotNull(value, "value"); }
    }
    public const int UnitFieldNumber = 2;
    private string unit_ = "";
    public string Unit {
      get { return unit_; }
      set { unit_ = pb::ProtoPreconditions.CheckNotNull(value, "value"); }
    }
    public override bool Equals(object other) { return Equals(other as Description); }
    public bool Equals(Description other) {
      if (ReferenceEquals(other, null)) return false;
      if (ReferenceEquals(other, this)) return true;
      if (Title != other.Title) return false;
      if (Unit != other.Unit) return false;
      return Equals(_unknownFields, other._unknownFields);
    }
    public override int GetHashCode() {
      int hash = 1;
      // Empty strings are skipped, just as they are on write, so a default Description hashes to 1
      // when it has no unknown fields.
      if (Title.Length != 0) hash ^= Title.GetHashCode();
      if (Unit.Length != 0) hash ^= Unit.GetHashCode();
      if (_unknownFields != null) hash ^= _unknownFields.GetHashCode();
      return hash;
    }
    public override string ToString() { return pb::JsonFormatter.ToDiagnosticString(this); }
    public void WriteTo(pb::CodedOutputStream output) { output.WriteRawMessage(this); }
    void pb::IBufferMessage.InternalWriteTo(ref pb::WriteContext output) {
      // Title goes first with tag 10 (1 × 8 + 2) and Unit second with tag 18 (2 × 8 + 2); an empty
      // string is omitted.
      if (Title.Length != 0) {
        output.WriteRawTag(10);
        output.WriteString(Title);
      }
      if (Unit.Length != 0) {
        output.WriteRawTag(18);
        output.WriteString(Unit);
      }
      if (_unknownFields != null) _unknownFields.WriteTo(ref output);
    }
    public int CalculateSize() {
      int size = 0;
      if (Title.Length != 0) size += 1 + pb::CodedOutputStream.ComputeStringSize(Title);
      if (Unit.Length != 0) size += 1 + pb::CodedOutputStream.ComputeStringSize(Unit);
      if (_unknownFields != null) size += _unknownFields.CalculateSize();
      return size;
    }
    public void MergeFrom(Description other) {
      if (other == null) return;
      // Only non-empty strings from other overwrite, so a merge cannot clear a title or unit back
      // to empty.
      if (other.Title.Length != 0) Title = other.Title;
      if (other.Unit.Length != 0) Unit = other.Unit;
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
            // A later occurrence of the same tag replaces the earlier string, as is usual for
            // singular proto fields.
            Title = input.ReadString();
            break;
          }
          case 18: {
            Unit = input.ReadString();
            break;
          }
        }
      }
    }
  }

  public sealed partial class ChartLines : pb::IMessage<ChartLines>, pb::IBufferMessage {
    /// <summary>
    /// ChartLines groups ChartLine series under one Calender key; ChartResponse carries a list of
    /// these groups.
    /// </summary>
    private static readonly pb::MessageParser<ChartLines> _parser = new pb::MessageParser<ChartLines>(() => new ChartLines());
    private pb::UnknownFieldSet _unknownFields;
    public static pb::MessageParser<ChartLines> Parser { get { return _parser; } }
    public static pbr::MessageDescriptor Descriptor {
      // Index 3 matches ChartLines' fourth place in the static constructor's message list.
      get { return global::be.cyladex.g3.proto.endpoints.ChartServiceReflection.Descriptor.MessageTypes[3]; }
    }
    pbr::MessageDescriptor pb::IMessage.Descriptor { get { return Descriptor; } }
    public ChartLines() { }
    public ChartLines(ChartLines other) : this() {
      // The key is cloned only when present, and the list is deep-cloned, so the copy shares no
      // mutable messages with the original.
      key_ = other.key_ != null ? other.key_.Clone() : null;
      lineList_ = other.lineList_.Clone();
      _unknownFields = pb::UnknownFieldSet.Clone(other._unknownFields);
    }
    public ChartLines Clone() { return new ChartLines(this); }
    public const int KeyFieldNumber = 1;
    /// <summary>
    /// A null Key is absent and not written; Equals uses object.Equals, so two groups both without
    /// a key compare equal.
    /// </summary>
    private global::be.cyladex.g3.proto.endpoints.Calender key_;
    public global::be.cyladex.g3.proto.endpoints.Calender Key {
      get { return key_; }
      set { key_ = value; }
    }
    public const int LineListFieldNumber = 2;
    /// <summary>
    /// Tag 18 = 2 × 8 + 2. Message lists are never packed, so each ChartLine is written as its own
    /// length-delimited record carrying this tag.
    /// </summary>
    private static readonly pb::FieldCodec<global::be.cyladex.g3.proto.endpoints.ChartLine> _repeated_lineList_codec = pb::FieldCodec.ForMessage(18, global::be.cyladex.g3.proto.endpoints.ChartLine.Parser);
    private readonly pbc::RepeatedField<global::be.cyladex.g3.proto.endpoints.ChartLine> lineList_ = new pbc::RepeatedField<global::be.cyladex.g3.proto.endpoints.ChartLine>();
    public pbc::RepeatedField<global::be.cyladex.g3.proto.endpoints.ChartLine> LineList { get { return lineList_; } }
    public override bool Equals(object other) { return Equals(other as ChartLines); }
    public bool Equals(ChartLines other) {
      if (ReferenceEquals(other, null)) return false;
      if (ReferenceEquals(other, this)) return true;
      if (!object.Equals(Key, other.Key)) return false;
      if (!lineList_.Equals(other.lineList_)) return false;
      return Equals(_unknownFields, other._unknownFields);
    }
    public override int GetHashCode() {
      int hash = 1;
      if (key_ != null) hash ^= Key.GetHashCode();
      hash ^= lineList_.GetHashCode();
      if (_unknownFields != null) hash ^= _unknownFields.GetHashCode();
      return hash;
    }
    public override string ToString() { return pb::JsonFormatter.ToDiagnosticString(this); }
    public void WriteTo(pb::CodedOutputStream output) { output.WriteRawMessage(this); }
    void pb::IBufferMessage.InternalWriteTo(ref pb::WriteContext output) {
      if (key_ != null) {
        output.WriteRawTag(10);
        output.WriteMessage(Key);
      }
      lineList_.WriteTo(ref output, _repeated_lineList_codec);
      if (_unknownFields != null) _unknownFields.WriteTo(ref output);
    }
    public int CalculateSize() {
      int size = 0;
      if (key_ != null) size += 1 + pb::CodedOutputStream.ComputeMessageSize(Key);
      size += lineList_.CalculateSize(_repeated_lineList_codec);
      if (_unknownFields != null) size += _unknownFields.CalculateSize();
      return size;
    }
    /// <summary>
    /// Key merges field by field into the existing Calender, or into a new one if this has none.
    /// Lines from other are appended after the current ones.
    /// </summary>
    public void MergeFrom(ChartLines other) {
      if (other == null) return;
      if (other.key_ != null) {
        if (key_ == null) Key = new global::be.cyladex.g3.proto.endpoints.Calender();
        Key.MergeFrom(other.Key);
      }
      lineList_.Add(other.lineList_);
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
            // A second key record on the wire merges into the first instead of replacing it.
            if (key_ == null) Key = new global::be.cyladex.g3.proto.endpoints.Calender();
            input.ReadMessage(Key);
            break;
          }
          case 18: {
            lineList_.AddEntriesFrom(ref input, _repeated_lineList_codec);
            break;
          }
        }
      }
    }
  }

  public sealed partial class ChartResponse : pb::IMessage<ChartResponse>, pb::IBufferMessage {
    /// <summary>
    /// ChartResponse is the reply to GetCharts: the device, chart type and period, the list of
    /// keyed line groups, and the X and Y axis descriptions.
    /// </summary>
    private static readonly pb::MessageParser<ChartResponse> _parser = new pb::MessageParser<ChartResponse>(() => new ChartResponse());
    private pb::UnknownFieldSet _unknownFields;
    public static pb::MessageParser<ChartResponse> Parser { get { return _parser; } }
    public static pbr::MessageDescriptor Descriptor {
      // Index 4 matches ChartResponse's fifth place in the static constructor's message list.
      get { return global::be.cyladex.g3.proto.endpoints.ChartServiceReflection.Descriptor.MessageTypes[4]; }
    }
    pbr::MessageDescriptor pb::IMessage.Descriptor { get { return Descriptor; } }
    public ChartResponse() { }
    /// <summary>
    /// Each sub-message is cloned only when present, so a null description or device stays null in
    /// the copy; the group list is deep-cloned.
    /// </summary>
    public ChartResponse(ChartResponse other) : this() {
      deviceAddress_ = other.deviceAddress_ != null ? other.deviceAddress_.Clone() : null;
      chartType_ = other.chartType_;
      period_ = other.period_;
      chartLinesMap_ = other.chartLinesMap_.Clone();
      xDescription_ = other.xDescription_ != null ? other.xDescription_.Clone() : null;
      yDescription_ = other.yDescription_ != null ? other.yDescription_.Clone() : null;
      _unknownFields = pb::UnknownFieldSet.Clone(other._unknownFields);
    }
    public ChartResponse Clone() { return new ChartResponse(this); }
    public const int DeviceAddressFieldNumber = 1;
    private global::be.cyladex.g3.proto.endpoints.DeviceAddress deviceAddress_;
    public global::be.cyladex.g3.proto.endpoints.DeviceAddress DeviceAddress {
      get { return deviceAddress_; }
      set { deviceAddress_ = value; }
    }
    public const int ChartTypeFieldNumber = 2;
    /// <summary>
    /// Line is the default ChartType and is not written, so a reader sees Line whenever field 2 is
    /// missing.
    /// </summary>
    private global::be.cyladex.g3.proto.endpoints.ChartType chartType_ = global::be.cyladex.g3.proto.endpoints.ChartType.Line;
    public global::be.cyladex.g3.proto.endpoints.ChartType ChartType {
      get { return chartType_; }
      set { chartType_ = value; }
    }
    public const int PeriodFieldNumber = 3;
    private global::be.cyladex.g3.proto.endpoints.ChartPeriod period_ = global::be.cyladex.g3.proto.endpoints.ChartPeriod.Day;
    public global::be.cyladex.g3.proto.endpoints.ChartPeriod Period {
      get { return period_; }
      set { period_ = value; }
    }
    public const int ChartLinesMapFieldNumber = 4;
    /// <summary>
    /// ChartLinesMap is a RepeatedField. Groups keep their wire order, duplicate Calender keys are
    /// kept, and no lookup by key is offered here. Tag 34 = 4 × 8 + 2.
    /// </summary>
    private static readonly pb::FieldCodec<global::be.cyladex.g3.proto.endpoints.ChartLines> _repeated_chartLinesMap_codec = pb::FieldCodec.ForMessage(34, global::be.cyladex.g3.proto.endpoints.ChartLines.Parser);
    private readonly pbc::RepeatedField<global::be.cyladex.g3.proto.endpoints.ChartLines> chartLinesMap_ = new pbc::RepeatedField<global::be.cyladex.g3.proto.endpoints.ChartLines>();
    public pbc::RepeatedField<global::be.cyladex.g3.proto.endpoints.ChartLines> ChartLinesMap { get { return chartLinesMap_; } }
    public const int XDescriptionFieldNumber = 5;
    /// <summary>
    /// A null XDescription or YDescription is absent. Only a non-null one is written, sized, hashed
    /// or merged.
    /// </summary>
    private global::be.cyladex.g3.proto.endpoints.Description xDescription_;
    public global::be.cyladex.g3.proto.endpoints.Description XDescription {
      get { return xDescription_; }
      set { xDescription_ = value; }
    }
    public const int YDescriptionFieldNumber = 6;
    private global::be.cyladex.g3.proto.endpoints.Description yDescription_;
    public global::be.cyladex.g3.proto.endpoints.Description YDescription {
      get { return yDescription_; }
      set { yDescription_ = value; }
    }
    public override bool Equals(object other) { return Equals(other as ChartResponse); }
    public bool Equals(ChartResponse other) {
      if (ReferenceEquals(other, null)) return false;
      if (ReferenceEquals(other, this)) return true;
      // object.Equals handles null on either side, so a missing sub-message only equals another
      // missing one.
      if (!object.Equals(DeviceAddress, other.DeviceAddress)) return false;
      if (ChartType != other.ChartType) return false;
      if (Period != other.Period) return false;
      if (!chartLinesMap_.Equals(other.chartLinesMap_)) return false;
      if (!object.Equals(XDescription, other.XDescription)) return false;
      if (!object.Equals(YDescription, other.YDescription)) return false;
      return Equals(_unknownFields, other._unknownFields);
    }
    public override int GetHashCode() {
      int hash = 1;
      if (deviceAddress_ != null) hash ^= DeviceAddress.GetHashCode();
      // The defaults Line and Day are left out of the hash to match their omission on the wire.
      if (ChartType != global::be.cyladex.g3.proto.endpoints.ChartType.Line) hash ^= ChartType.GetHashCode();
      if (Period != global::be.cyladex.g3.proto.endpoints.ChartPeriod.Day) hash ^= Period.GetHashCode();
      hash ^= chartLinesMap_.GetHashCode();
      if (xDescription_ != null) hash ^= XDescription.GetHashCode();
      if (yDescription_ != null) hash ^= YDescription.GetHashCode();
      if (_unknownFields != null) hash ^= _unknownFields.GetHashCode();
      return hash;
    }
    public override string ToString() { return pb::JsonFormatter.ToDiagnosticString(this); }
    public void WriteTo(pb::CodedOutputStream output) { output.WriteRawMessage(this); }
    /// <summary>
    /// Tags follow field number × 8 + wire type: 10 for the device, 16 and 24 for the two enum
    /// varints, 34 for each group, and 42 and 50 for the two descriptions.
    /// </summary>
    void pb::IBufferMessage.InternalWriteTo(ref pb::WriteContext output) {
      if (deviceAddress_ != null) {
        output.WriteRawTag(10);
        output.WriteMessage(DeviceAddress);
      }
      if (ChartType != global::be.cyladex.g3.proto.endpoints.ChartType.Line) {
        output.WriteRawTag(16);
        output.WriteEnum((int) ChartType);
      }
      if (Period != global::be.cyladex.g3.proto.endpoints.ChartPeriod.Day) {
        output.WriteRawTag(24);
        output.WriteEnum((int) Period);
      }
      chartLinesMap_.WriteTo(ref output, _repeated_chartLinesMap_codec);
      if (xDescription_ != null) {
        output.WriteRawTag(42);
        output.WriteMessage(XDescription);
      }
      if (yDescription_ != null) {
        output.WriteRawTag(50);
        output.WriteMessage(YDescription);
      }
      if (_unknownFields != null) _unknownFields.WriteTo(ref output);
    }
    /// <summary>
    /// Mirrors InternalWriteTo condition for condition; a mismatch would corrupt the length prefix
    /// of any message that embeds this one.
    /// </summary>
    public int CalculateSize() {
      int size = 0;
      if (deviceAddress_ != null) size += 1 + pb::CodedOutputStream.ComputeMessageSize(DeviceAddress);
      if (ChartType != global::be.cyladex.g3.proto.endpoints.ChartType.Line) size += 1 + pb::CodedOutputStream.ComputeEnumSize((int) ChartType);
      if (Period != global::be.cyladex.g3.proto.endpoints.ChartPeriod.Day) size += 1 + pb::CodedOutputStream.ComputeEnumSize((int) Period);
      size += chartLinesMap_.CalculateSize(_repeated_chartLinesMap_codec);
      if (xDescription_ != null) size += 1 + pb::CodedOutputStream.ComputeMessageSize(XDescription);
      if (yDescription_ != null) size += 1 + pb::CodedOutputStream.ComputeMessageSize(YDescription);
      if (_unknownFields != null) size += _unknownFields.CalculateSize();
      return size;
    }
    /// <summary>
    /// Same merge rules as the other messages. Defaults in other leave this unchanged, groups are
    /// appended, and the descriptions merge into existing instances or new ones.
    /// </summary>
    public void MergeFrom(ChartResponse other) {
      if (other == null) return;
      if (other.deviceAddress_ != null) {
        if (deviceAddress_ == null) DeviceAddress = new global::be.cyladex.g3.proto.endpoints.DeviceAddress();
        DeviceAddress.MergeFrom(other.DeviceAddress);
      }
      if (other.ChartType != global::be.cyladex.g3.proto.endpoints.ChartType.Line) ChartType = other.ChartType;
      if (other.Period != global::be.cyladex.g3.proto.endpoints.ChartPeriod.Day) Period = other.Period;
      chartLinesMap_.Add(other.chartLinesMap_);
      if (other.xDescription_ != null) {
        if (xDescription_ == null) XDescription = new global::be.cyladex.g3.proto.endpoints.Description();
        XDescription.MergeFrom(other.XDescription);
      }
      if (other.yDescription_ != null) {
        if (yDescription_ == null) YDescription = new global::be.cyladex.g3.proto.endpoints.Description();
        YDescription.MergeFrom(other.YDescription);
      }
      _unknownFields = pb::UnknownFieldSet.MergeFrom(_unknownFields, other._unknownFields);
    }
    public void MergeFrom(pb::CodedInputStream input) { input.ReadRawMessage(this); }
    /// <summary>
    /// Same loop as the other messages. Unmatched tags are kept as unknown fields, and repeated
    /// singular message tags merge into one instance.
    /// </summary>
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
          case 16: {
            ChartType = (global::be.cyladex.g3.proto.endpoints.ChartType) input.ReadEnum();
            break;
          }
          case 24: {
            Period = (global::be.cyladex.g3.proto.endpoints.ChartPeriod) input.ReadEnum();
            break;
          }
          case 34: {
            chartLinesMap_.AddEntriesFrom(ref input, _repeated_chartLinesMap_codec);
            break;
          }
          case 42: {
            if (xDescription_ == null) XDescription = new global::be.cyladex.g3.proto.endpoints.Description();
            input.ReadMessage(XDescription);
            break;
          }
          case 50: {
            if (yDescription_ == null) YDescription = new global::be.cyladex.g3.proto.endpoints.Description();
            input.ReadMessage(YDescription);
            break;
          }
        }
      }
    }
  }

  public static partial class ChartService
  {
    /// <summary>
    /// Method paths are built from this fixed string, not from Descriptor, so the package override
    /// in ChartServiceReflection does not change the route. Client and server must both use the
    /// path "/" + this name + "/GetCharts".
    /// </summary>
    static readonly string __ServiceName = "be.cyladex.g3.endpoints.services.ChartService";
    /// <summary>
    /// Serializes any message for gRPC. Buffer-capable messages are written straight into the
    /// transport buffer; all others fall back to a byte array.
    /// </summary>
    static void __Helper_SerializeMessage(global::Google.Protobuf.IMessage message, grpc::SerializationContext context)
    {
      if (message is global::Google.Protobuf.IBufferMessage)
      {
        // The payload length has to be set before anything is written to the buffer writer, which
        // is why CalculateSize runs first. Complete() then finishes the payload without an extra
        // copy.
        context.SetPayloadLength(message.CalculateSize());
        global::Google.Protobuf.MessageExtensions.WriteTo(message, context.GetBufferWriter());
        context.Complete();
        return;
      }
      context.Complete(global::Google.Protobuf.MessageExtensions.ToByteArray(message));
    }
    /// <summary>
    /// Each T gets its own static class, so the interface check runs once per message type rather
    /// than on every call.
    /// </summary>
    static class __Helper_MessageCache<T>
    {
      public static readonly bool IsBufferMessage = global::System.Reflection.IntrospectionExtensions.GetTypeInfo(typeof(global::Google.Protobuf.IBufferMessage)).IsAssignableFrom(typeof(T));
    }
    /// <summary>
    /// Picks the parse path from the cached check; parser is the message's own static Parser.
    /// </summary>
    static T __Helper_DeserializeMessage<T>(grpc::DeserializationContext context, global::Google.Protobuf.MessageParser<T> parser) where T : global::Google.Protobuf.IMessage<T>
    {
      if (__Helper_MessageCache<T>.IsBufferMessage)
      {
        // Parses directly from the payload sequence, which may span several segments, so no
        // contiguous copy is made.
        return parser.ParseFrom(context.PayloadAsReadOnlySequence());
      }
      // Fallback that copies the payload into a new array before parsing.
      return parser.ParseFrom(context.PayloadAsNewBuffer());
    }
    /// <summary>
    /// These marshallers pair the shared serializer with each message's parser; they are how the
    /// GetCharts method turns requests and responses into bytes.
    /// </summary>
    static readonly grpc::Marshaller<global::be.cyladex.g3.proto.endpoints.GetChartRequest> __Marshaller_be_cyladex_g3_endpoints_services_GetChartRequest = grpc::Marshallers.Create(__Helper_SerializeMessage, context => __Helper_DeserializeMessage(context, global::be.cyladex.g3.proto.endpoints.GetChartRequest.Parser));
    static readonly grpc::Marshaller<global::be.cyladex.g3.proto.endpoints.ChartResponse> __Marshaller_be_cyladex_g3_endpoints_services_ChartResponse = grpc::Marshallers.Create(__Helper_SerializeMessage, context => __Helper_DeserializeMessage(context, global::be.cyladex.g3.proto.endpoints.ChartResponse.Parser));
    /// <summary>
    /// A unary method: one GetChartRequest in, one ChartResponse out.
    /// </summary>
    static readonly grpc::Method<global::be.cyladex.g3.proto.endpoints.GetChartRequest, global::be.cyladex.g3.proto.endpoints.ChartResponse> __Method_GetCharts = new grpc::Method<global::be.cyladex.g3.proto.endpoints.GetChartRequest, global::be.cyladex.g3.proto.endpoints.ChartResponse>(
        grpc::MethodType.Unary,
        __ServiceName,
        "GetCharts",
        __Marshaller_be_cyladex_g3_endpoints_services_GetChartRequest,
        __Marshaller_be_cyladex_g3_endpoints_services_ChartResponse);
    public static global::Google.Protobuf.Reflection.ServiceDescriptor Descriptor
    {
      // Reads the first service of the file descriptor built by ChartServiceReflection.
      get { return global::be.cyladex.g3.proto.endpoints.ChartServiceReflection.Descriptor.Services[0]; }
    }
    [grpc::BindServiceMethod(typeof(ChartService), "BindService")]
    public abstract partial class ChartServiceBase
    {
      /// <summary>
      /// Server implementations subclass ChartServiceBase and override this method; the base
      /// version answers every call with StatusCode.Unimplemented. The BindServiceMethod attribute
      /// points the hosting layer to the static BindService below.
      /// </summary>
      public virtual global::System.Threading.Tasks.Task<global::be.cyladex.g3.proto.endpoints.ChartResponse> GetCharts(global::be.cyladex.g3.proto.endpoints.GetChartRequest request, grpc::ServerCallContext context)
      {
        throw new grpc::RpcException(new grpc::Status(grpc::StatusCode.Unimplemented, ""));
      }
    }
    public partial class ChartServiceClient : grpc::ClientBase<ChartServiceClient>
    {
      /// <summary>
      /// Binds the client to a channel; every call then goes through the channel's CallInvoker.
      /// </summary>
      public ChartServiceClient(grpc::ChannelBase channel) : base(channel)
      {
      }
      public ChartServiceClient(grpc::CallInvoker callInvoker) : base(callInvoker)
      {
      }
      /// <summary>
      /// The parameterless constructor is protected, so only subclasses can use it.
      /// </summary>
      protected ChartServiceClient() : base()
      {
      }
      /// <summary>
      /// Used by NewInstance when ClientBase creates a copy of this client with a changed
      /// configuration.
      /// </summary>
      protected ChartServiceClient(ClientBaseConfiguration configuration) : base(configuration)
      {
      }
      /// <summary>
      /// Packs the headers, deadline and cancellation token into CallOptions and delegates to the
      /// next overload. The call blocks the current thread until a response arrives or an
      /// RpcException is thrown.
      /// </summary>
      public virtual global::be.cyladex.g3.proto.endpoints.ChartResponse GetCharts(global::be.cyladex.g3.proto.endpoints.GetChartRequest request, grpc::Metadata headers = null, global::System.DateTime? deadline = null, global::System.Threading.CancellationToken cancellationToken = default(global::System.Threading.CancellationToken))
      {
        return GetCharts(request, new grpc::CallOptions(headers, deadline, cancellationToken));
      }
      public virtual global::be.cyladex.g3.proto.endpoints.ChartResponse GetCharts(global::be.cyladex.g3.proto.endpoints.GetChartRequest request, grpc::CallOptions options)
      {
        // The null host argument leaves the choice of target to the channel.
        return CallInvoker.BlockingUnaryCall(__Method_GetCharts, null, options, request);
      }
      /// <summary>
      /// Same packing of options as the blocking overload, but it returns at once; await the result
      /// to get the ChartResponse.
      /// </summary>
      public virtual grpc::AsyncUnaryCall<global::be.cyladex.g3.proto.endpoints.ChartResponse> GetChartsAsync(global::be.cyladex.g3.proto.endpoints.GetChartRequest request, grpc::Metadata headers = null, global::System.DateTime? deadline = null, global::System.Threading.CancellationToken cancellationToken = default(global::System.Threading.CancellationToken))
      {
        return GetChartsAsync(request, new grpc::CallOptions(headers, deadline, cancellationToken));
      }
      public virtual grpc::AsyncUnaryCall<global::be.cyladex.g3.proto.endpoints.ChartResponse> GetChartsAsync(global::be.cyladex.g3.proto.endpoints.GetChartRequest request, grpc::CallOptions options)
      {
        // The returned AsyncUnaryCall also exposes response headers and the final status once the
        // call ends.
        return CallInvoker.AsyncUnaryCall(__Method_GetCharts, null, options, request);
      }
      /// <summary>
      /// ClientBase calls this to make configured copies, so the copies are ChartServiceClient
      /// instances as well.
      /// </summary>
      protected override ChartServiceClient NewInstance(ClientBaseConfiguration configuration)
      {
        return new ChartServiceClient(configuration);
      }
    }
    /// <summary>
    /// Builds a definition for servers that take a ServerServiceDefinition. GetCharts is bound as a
    /// virtual-method delegate, so the subclass override is what runs.
    /// </summary>
    public static grpc::ServerServiceDefinition BindService(ChartServiceBase serviceImpl)
    {
      return grpc::ServerServiceDefinition.CreateBuilder()
          .AddMethod(__Method_GetCharts, serviceImpl.GetCharts).Build();
    }
    public static void BindService(grpc::ServiceBinderBase serviceBinder, ChartServiceBase serviceImpl)
    {
      // Binder-based registration: a null serviceImpl gives a null handler instead of an
      // exception, so the binder still receives the method and its marshallers.
      serviceBinder.AddMethod(__Method_GetCharts, serviceImpl == null ? null : new grpc::UnaryServerMethod<global::be.cyladex.g3.proto.endpoints.GetChartRequest, global::be.cyladex.g3.proto.endpoints.ChartResponse>(serviceImpl.GetCharts));
    }
  }

}

#endregion Designer generated code
