/*
 * Message types and the gRPC service contract for an interface service that covers application
 * upgrades, version queries, DALI messages, Ir code recording and testing, plus a server-streaming
 * Listen call. Each message class keeps its fields in private backing fields, writes them in
 * InternalWriteTo, measures them in CalculateSize and reads them back in InternalMergeFrom.
 * Scalars are skipped while they hold their zero defaults, so writer, size and equality logic must
 * agree field by field. Oneof groups keep one object slot plus a case enum that every accessor
 * checks. InterfaceService binds these messages to twelve methods through marshallers and Method
 * descriptors, which the client class and the server base with BindService both use.
 */
#pragma warning disable 1591, 0612, 3021, 8981
#region Designer generated code

using grpc = global::Grpc.Core;
using pb = global::Google.Protobuf;
using pbc = global::Google.Protobuf.Collections;
using pbr = global::Google.Protobuf.Reflection;
namespace be.cyladex.g3.proto.endpoints {

  /// <summary>
  /// Status values carried in IrCodeRecorded.Result. Ready is 0, the default, so messages that
  /// compare against Ready leave it off the wire. The OriginalName attributes keep the schema
  /// spellings, which JSON formatting and parsing use instead of the C# member names.
  /// </summary>
  public enum IrCodeStatus {
    [pbr::OriginalName("READY")] Ready = 0,
    [pbr::OriginalName("OK")] Ok = 1,
    [pbr::OriginalName("NO_CODE_RECORDED")] NoCodeRecorded = 2,
    [pbr::OriginalName("COM_PORT_ERROR")] ComPortError = 3,
    [pbr::OriginalName("COMMUNICATION_PROGRESS")] CommunicationProgress = 4,
    [pbr::OriginalName("CODE_TOO_LONG")] CodeTooLong = 5,
    [pbr::OriginalName("NO_TDS14042_CONNECTED")] NoTds14042Connected = 6,
    [pbr::OriginalName("ERROR")] Error = 7,
    [pbr::OriginalName("NO_CODE_SELECTED")] NoCodeSelected = 8,
    [pbr::OriginalName("COM_TIMEOUT")] ComTimeout = 9,
    [pbr::OriginalName("COM_EXCEPTION")] ComException = 10,
    [pbr::OriginalName("DESCRIBED_ERROR")] DescribedError = 11,
  }

  public sealed partial class UpgradeReport : pb::IMessage<UpgradeReport>, pb::IBufferMessage {
    /// <summary>
    /// Shared parser whose factory creates an empty UpgradeReport for each parse, which
    /// InternalMergeFrom then fills. The message pairs an optional Address with a oneof slot
    /// holding at most one of five report bodies.
    /// </summary>
    private static readonly pb::MessageParser<UpgradeReport> _parser = new pb::MessageParser<UpgradeReport>(() => new UpgradeReport());
    /// <summary>
    /// Keeps fields whose tags this class does not recognise, so parsing and writing again
    /// preserves them; stays null until the first unknown tag is read.
    /// </summary>
    private pb::UnknownFieldSet _unknownFields;
    public static pb::MessageParser<UpgradeReport> Parser { get { return _parser; } }
    /// <summary>
    /// Fetches this message's descriptor by position in the file descriptor; the index ties the
    /// class to that slot, so the order of message types there must not change without updating it.
    /// </summary>
    public static pbr::MessageDescriptor Descriptor {
      get { return global::be.cyladex.g3.proto.endpoints.InterfaceServiceReflection.Descriptor.MessageTypes[0]; }
    }
    pbr::MessageDescriptor pb::IMessage.Descriptor { get { return Descriptor; } }
    public UpgradeReport() { }
    /// <summary>
    /// Deep copy: Address and the active oneof member are cloned, so later edits to the copy do not
    /// reach other. Only the member named by other.InfoCase is copied, and None copies nothing.
    /// </summary>
    public UpgradeReport(UpgradeReport other) : this() {
      address_ = other.address_ != null ? other.address_.Clone() : null;
      switch (other.InfoCase) {
        case InfoOneofCase.QueueInfo:
          QueueInfo = other.QueueInfo.Clone();
          break;
        case InfoOneofCase.EraseInfo:
          EraseInfo = other.EraseInfo.Clone();
          break;
        case InfoOneofCase.ProgressInfo:
          ProgressInfo = other.ProgressInfo.Clone();
          break;
        case InfoOneofCase.CompleteInfo:
          CompleteInfo = other.CompleteInfo.Clone();
          break;
        case InfoOneofCase.Empty:
          Empty = other.Empty.Clone();
          break;
      }
      // Unknown fields are cloned as well, so the copy writes the same extra bytes as the
      // original.
      _unknownFields = pb::UnknownFieldSet.Clone(other._unknownFields);
    }
    public UpgradeReport Clone() { return new UpgradeReport(this); }
    /// <summary>
    /// Field number 1 with the length-delimited wire type gives tag byte 10 (1 &lt;&lt; 3 | 2), the
    /// value that InternalWriteTo writes and InternalMergeFrom matches.
    /// </summary>
    public const int AddressFieldNumber = 1;
    private global::be.cyladex.g3.proto.endpoints.BusAddress address_;
    public global::be.cyladex.g3.proto.endpoints.BusAddress Address {
      get { return address_; }
      set { address_ = value; }
    }
    public const int QueueInfoFieldNumber = 3;
    /// <summary>
    /// Oneof accessor: reading returns null unless QueueInfo is the active case. Assigning stores
    /// into the shared info_ slot and makes QueueInfo active, which drops any other member;
    /// assigning null resets the oneof to None.
    /// </summary>
    public global::be.cyladex.g3.proto.endpoints.QueueInfo QueueInfo {
      get { return infoCase_ == InfoOneofCase.QueueInfo ? (global::be.cyladex.g3.proto.endpoints.QueueInfo) info_ : null; }
      set { info_ = value; infoCase_ = value == null ? InfoOneofCase.None : InfoOneofCase.QueueInfo; }
    }
    public const int EraseInfoFieldNumber = 4;
    public global::be.cyladex.g3.proto.endpoints.EraseInfo EraseInfo {
      get { return infoCase_ == InfoOneofCase.EraseInfo ? (global::be.cyladex.g3.proto.endpoints.EraseInfo) info_ : null; }
      set { info_ = value; infoCase_ = value == null ? InfoOneofCase.None : InfoOneofCase.EraseInfo; }
    }
    public const int ProgressInfoFieldNumber = 5;
    public global::be.cyladex.g3.proto.endpoints.ProgressInfo ProgressInfo {
      get { return infoCase_ == InfoOneofCase.ProgressInfo ? (global::be.cyladex.g3.proto.endpoints.ProgressInfo) info_ : null; }
      set { info_ = value; infoCase_ = value == null ? InfoOneofCase.None : InfoOneofCase.ProgressInfo; }
    }
    public const int CompleteInfoFieldNumber = 6;
    /// <summary>
    /// The property is named CompleteInfo but holds a CompletedInfo; the case enum uses the
    /// property's name.
    /// </summary>
    public global::be.cyladex.g3.proto.endpoints.CompletedInfo CompleteInfo {
      get { return infoCase_ == InfoOneofCase.CompleteInfo ? (global::be.cyladex.g3.proto.endpoints.CompletedInfo) info_ : null; }
      set { info_ = value; infoCase_ = value == null ? InfoOneofCase.None : InfoOneofCase.CompleteInfo; }
    }
    public const int EmptyFieldNumber = 7;
    public global::Google.Protobuf.WellKnownTypes.Empty Empty {
      get { return infoCase_ == InfoOneofCase.Empty ? (global::Google.Protobuf.WellKnownTypes.Empty) info_ : null; }
      set { info_ = value; infoCase_ = value == null ? InfoOneofCase.None : InfoOneofCase.Empty; }
    }
    /// <summary>
    /// One storage slot for all five oneof members; the getters cast it only after checking
    /// infoCase_, so a value of the wrong type is never returned.
    /// </summary>
    private object info_;
    /// <summary>
    /// Case values equal the field numbers, for example EraseInfo = 4, which pairs with tag 34 (4
    /// &lt;&lt; 3 | 2); None = 0 means no member is set.
    /// </summary>
    public enum InfoOneofCase {
      None = 0,
      QueueInfo = 3,
      EraseInfo = 4,
      ProgressInfo = 5,
      CompleteInfo = 6,
      Empty = 7,
    }
    private InfoOneofCase infoCase_ = InfoOneofCase.None;
    public InfoOneofCase InfoCase { get { return infoCase_; } }
    /// <summary>
    /// Resets the case and drops the reference, so every oneof getter returns null afterwards and
    /// nothing from the group is written.
    /// </summary>
    public void ClearInfo() {
      infoCase_ = InfoOneofCase.None;
      info_ = null;
    }
    public override bool Equals(object other) { return Equals(other as UpgradeReport); }
    /// <summary>
    /// Compares Address, then each oneof accessor (inactive ones read as null on both sides), then
    /// the case itself, and finally the unknown fields.
    /// </summary>
    public bool Equals(UpgradeReport other) {
      if (ReferenceEquals(other, null)) return false;
      if (ReferenceEquals(other, this)) return true;
      if (!object.Equals(Address, other.Address)) return false;
      if (!object.Equals(QueueInfo, other.QueueInfo)) return false;
      if (!object.Equals(EraseInfo, other.EraseInfo)) return false;
      if (!object.Equals(ProgressInfo, other.ProgressInfo)) return false;
      if (!object.Equals(CompleteInfo, other.CompleteInfo)) return false;
      if (!object.Equals(Empty, other.Empty)) return false;
      if (InfoCase != other.InfoCase) return false;
      return Equals(_unknownFields, other._unknownFields);
    }
    /// <summary>
    /// XORs, starting from 1, the hash of Address and of the active member only, then the case
    /// number, so two reports that are equal under Equals hash the same.
    /// </summary>
    public override int GetHashCode() {
      int hash = 1;
      if (address_ != null) hash ^= Address.GetHashCode();
      if (infoCase_ == InfoOneofCase.QueueInfo) hash ^= QueueInfo.GetHashCode();
      if (infoCase_ == InfoOneofCase.EraseInfo) hash ^= EraseInfo.GetHashCode();
      if (infoCase_ == InfoOneofCase.ProgressInfo) hash ^= ProgressInfo.GetHashCode();
      if (infoCase_ == InfoOneofCase.CompleteInfo) hash ^= CompleteInfo.GetHashCode();
      if (infoCase_ == InfoOneofCase.Empty) hash ^= Empty.GetHashCode();
      hash ^= (int) infoCase_;
      if (_unknownFields != null) hash ^= _unknownFields.GetHashCode();
      return hash;
    }
    /// <summary>
    /// Returns the message as JSON text for logs and debugging, using the field names from the
    /// schema.
    /// </summary>
    public override string ToString() { return pb::JsonFormatter.ToDiagnosticString(this); }
    /// <summary>
    /// Goes through WriteRawMessage, which ends up in InternalWriteTo below.
    /// </summary>
    public void WriteTo(pb::CodedOutputStream output) { output.WriteRawMessage(this); }
    /// <summary>
    /// Writes the fields in field-number order, each as a tag byte followed by a length-prefixed
    /// nested message; a null Address or an inactive oneof writes nothing. The bytes must add up to
    /// CalculateSize, because that size frames the payload beforehand.
    /// </summary>
    void pb::IBufferMessage.InternalWriteTo(ref pb::WriteContext output) {
      if (address_ != null) {
        output.WriteRawTag(10);
        output.WriteMessage(Address);
      }
      if (infoCase_ == InfoOneofCase.QueueInfo) {
        output.WriteRawTag(26);
        output.WriteMessage(QueueInfo);
      }
      if (infoCase_ == InfoOneofCase.EraseInfo) {
        output.WriteRawTag(34);
        output.WriteMessage(EraseInfo);
      }
      if (infoCase_ == InfoOneofCase.ProgressInfo) {
        output.WriteRawTag(42);
        output.WriteMessage(ProgressInfo);
      }
      if (infoCase_ == InfoOneofCase.CompleteInfo) {
        output.WriteRawTag(50);
        output.WriteMessage(CompleteInfo);
      }
      if (infoCase_ == InfoOneofCase.Empty) {
        output.WriteRawTag(58);
        output.WriteMessage(Empty);
      }
      // Unknown fields go last, after all known fields.
      if (_unknownFields != null) _unknownFields.WriteTo(ref output);
    }
    /// <summary>
    /// For each present field, adds 1 for the one-byte tag plus the nested size with its length
    /// prefix. Example: an Address that encodes to 4 bytes costs 1 + (1 + 4) = 6; an active but
    /// empty ProgressInfo still costs 1 + 1 = 2.
    /// </summary>
    public int CalculateSize() {
      int size = 0;
      if (address_ != null) size += 1 + pb::CodedOutputStream.ComputeMessageSize(Address);
      if (infoCase_ == InfoOneofCase.QueueInfo) size += 1 + pb::CodedOutputStream.ComputeMessageSize(QueueInfo);
      if (infoCase_ == InfoOneofCase.EraseInfo) size += 1 + pb::CodedOutputStream.ComputeMessageSize(EraseInfo);
      if (infoCase_ == InfoOneofCase.ProgressInfo) size += 1 + pb::CodedOutputStream.ComputeMessageSize(ProgressInfo);
      if (infoCase_ == InfoOneofCase.CompleteInfo) size += 1 + pb::CodedOutputStream.ComputeMessageSize(CompleteInfo);
      if (infoCase_ == InfoOneofCase.Empty) size += 1 + pb::CodedOutputStream.ComputeMessageSize(Empty);
      if (_unknownFields != null) size += _unknownFields.CalculateSize();
      return size;
    }
    /// <summary>
    /// Merges other into this. A set Address is merged field by field into this Address, which is
    /// created first if missing. For the oneof, if this holds a different member, the getter reads
    /// null, so a new instance replaces it: with QueueInfo here and EraseInfo in other, only
    /// EraseInfo remains.
    /// </summary>
    public void MergeFrom(UpgradeReport other) {
      // A null source leaves this message unchanged instead of throwing.
      if (other == null) return;
      if (other.address_ != null) {
        if (address_ == null) Address = new global::be.cyladex.g3.proto.endpoints.BusAddress();
        Address.MergeFrom(other.Address);
      }
      switch (other.InfoCase) {
        case InfoOneofCase.QueueInfo:
          if (QueueInfo == null) QueueInfo = new global::be.cyladex.g3.proto.endpoints.QueueInfo();
          QueueInfo.MergeFrom(other.QueueInfo);
          break;
        case InfoOneofCase.EraseInfo:
          if (EraseInfo == null) EraseInfo = new global::be.cyladex.g3.proto.endpoints.EraseInfo();
          EraseInfo.MergeFrom(other.EraseInfo);
          break;
        case InfoOneofCase.ProgressInfo:
          if (ProgressInfo == null) ProgressInfo = new global::be.cyladex.g3.proto.endpoints.ProgressInfo();
          ProgressInfo.MergeFrom(other.ProgressInfo);
          break;
        case InfoOneofCase.CompleteInfo:
          if (CompleteInfo == null) CompleteInfo = new global::be.cyladex.g3.proto.endpoints.CompletedInfo();
          CompleteInfo.MergeFrom(other.CompleteInfo);
          break;
        case InfoOneofCase.Empty:
          if (Empty == null) Empty = new global::Google.Protobuf.WellKnownTypes.Empty();
          Empty.MergeFrom(other.Empty);
          break;
      }
      // MergeFrom on UnknownFieldSet returns the combined set, or a new one if this had none.
      _unknownFields = pb::UnknownFieldSet.MergeFrom(_unknownFields, other._unknownFields);
    }
    public void MergeFrom(pb::CodedInputStream input) { input.ReadRawMessage(this); }
    /// <summary>
    /// Reads tags until ReadTag returns 0 at the end of the input. Tags not listed below go into
    /// _unknownFields. A second Address record merges into the existing Address instead of
    /// replacing it.
    /// </summary>
    void pb::IBufferMessage.InternalMergeFrom(ref pb::ParseContext input) {
      uint tag;
      while ((tag = input.ReadTag()) != 0) {
        switch(tag) {
          default:
            _unknownFields = pb::UnknownFieldSet.MergeFieldFrom(_unknownFields, ref input);
            break;
          case 10: {
            if (address_ == null) Address = new global::be.cyladex.g3.proto.endpoints.BusAddress();
            input.ReadMessage(Address);
            break;
          }
          // Tag 26 is field 3, QueueInfo. The builder is seeded from the current value only when
          // QueueInfo is already active, so two QueueInfo records in one payload combine, while a
          // QueueInfo arriving after an EraseInfo replaces it.
          case 26: {
            global::be.cyladex.g3.proto.endpoints.QueueInfo subBuilder = new global::be.cyladex.g3.proto.endpoints.QueueInfo();
            if (infoCase_ == InfoOneofCase.QueueInfo) subBuilder.MergeFrom(QueueInfo);
            input.ReadMessage(subBuilder);
            QueueInfo = subBuilder;
            break;
          }
          case 34: {
            global::be.cyladex.g3.proto.endpoints.EraseInfo subBuilder = new global::be.cyladex.g3.proto.endpoints.EraseInfo();
            if (infoCase_ == InfoOneofCase.EraseInfo) subBuilder.MergeFrom(EraseInfo);
            input.ReadMessage(subBuilder);
            EraseInfo = subBuilder;
            break;
          }
          case 42: {
            global::be.cyladex.g3.proto.endpoints.ProgressInfo subBuilder = new global::be.cyladex.g3.proto.endpoints.ProgressInfo();
            if (infoCase_ == InfoOneofCase.ProgressInfo) subBuilder.MergeFrom(ProgressInfo);
            input.ReadMessage(subBuilder);
            ProgressInfo = subBuilder;
            break;
          }
          case 50: {
            global::be.cyladex.g3.proto.endpoints.CompletedInfo subBuilder = new global::be.cyladex.g3.proto.endpoints.CompletedInfo();
            if (infoCase_ == InfoOneofCase.CompleteInfo) subBuilder.MergeFrom(CompleteInfo);
            input.ReadMessage(subBuilder);
            CompleteInfo = subBuilder;
            break;
          }
          // The same seeding rule applies for the Empty member under tag 58 (7 << 3 | 2).
          case 58: {
            global::Google.Protobuf.WellKnownTypes.Empty subBuilder = new global::Google.Protobuf.WellKnownTypes.Empty();
            if (infoCase_ == InfoOneofCase.Empty) subBuilder.MergeFrom(Empty);
            input.ReadMessage(subBuilder);
            Empty = subBuilder;
            break;
          }
        }
      }
    }
    public static partial class Types {
      /// <summary>
      /// Idle = 0 is the default of this enum, and the OriginalName strings are the names JSON
      /// uses.
      /// </summary>
      public enum UpgradeType {
        [pbr::OriginalName("IDLE")] Idle = 0,
        [pbr::OriginalName("QUEUED")] Queued = 1,
        [pbr::OriginalName("ERASING_MEMORY")] ErasingMemory = 2,
        [pbr::OriginalName("DOWNLOAD_STARTED")] DownloadStarted = 3,
        [pbr::OriginalName("DOWNLOAD_PROGRESS")] DownloadProgress = 4,
        [pbr::OriginalName("DOWNLOAD_COMPLETED")] DownloadCompleted = 5,
      }
    }
  }

  public sealed partial class ProgramMemoryReport : pb::IMessage<ProgramMemoryReport>, pb::IBufferMessage {
    /// <summary>
    /// Same shape as UpgradeReport: an optional Address plus a two-member oneof. The members here
    /// are fields 2 and 3, so their tags are 18 and 26.
    /// </summary>
    private static readonly pb::MessageParser<ProgramMemoryReport> _parser = new pb::MessageParser<ProgramMemoryReport>(() => new ProgramMemoryReport());
    private pb::UnknownFieldSet _unknownFields;
    public static pb::MessageParser<ProgramMemoryReport> Parser { get { return _parser; } }
    public static pbr::MessageDescriptor Descriptor {
      get { return global::be.cyladex.g3.proto.endpoints.InterfaceServiceReflection.Descriptor.MessageTypes[1]; }
    }
    pbr::MessageDescriptor pb::IMessage.Descriptor { get { return Descriptor; } }
    public ProgramMemoryReport() { }
    /// <summary>
    /// Copies Address and the active member by cloning; with InfoCase None, only Address and the
    /// unknown fields are carried over.
    /// </summary>
    public ProgramMemoryReport(ProgramMemoryReport other) : this() {
      address_ = other.address_ != null ? other.address_.Clone() : null;
      switch (other.InfoCase) {
        case InfoOneofCase.ProgressInfo:
          ProgressInfo = other.ProgressInfo.Clone();
          break;
        case InfoOneofCase.CompleteInfo:
          CompleteInfo = other.CompleteInfo.Clone();
          break;
      }
      _unknownFields = pb::UnknownFieldSet.Clone(other._unknownFields);
    }
    public ProgramMemoryReport Clone() { return new ProgramMemoryReport(this); }
    public const int AddressFieldNumber = 1;
    private global::be.cyladex.g3.proto.endpoints.BusAddress address_;
    public global::be.cyladex.g3.proto.endpoints.BusAddress Address {
      get { return address_; }
      set { address_ = value; }
    }
    public const int ProgressInfoFieldNumber = 2;
    /// <summary>
    /// Holds a ProgramMemoryProgressInfo, a different type from the ProgressInfo member of
    /// UpgradeReport, even though the names match.
    /// </summary>
    public global::be.cyladex.g3.proto.endpoints.ProgramMemoryProgressInfo ProgressInfo {
      get { return infoCase_ == InfoOneofCase.ProgressInfo ? (global::be.cyladex.g3.proto.endpoints.ProgramMemoryProgressInfo) info_ : null; }
      set { info_ = value; infoCase_ = value == null ? InfoOneofCase.None : InfoOneofCase.ProgressInfo; }
    }
    public const int CompleteInfoFieldNumber = 3;
    public global::be.cyladex.g3.proto.endpoints.ProgramMemoryCompletedInfo CompleteInfo {
      get { return infoCase_ == InfoOneofCase.CompleteInfo ? (global::be.cyladex.g3.proto.endpoints.ProgramMemoryCompletedInfo) info_ : null; }
      set { info_ = value; infoCase_ = value == null ? InfoOneofCase.None : InfoOneofCase.CompleteInfo; }
    }
    private object info_;
    /// <summary>
    /// Case numbers follow the field numbers, so ProgressInfo = 2 pairs with tag 18 (2 &lt;&lt; 3 |
    /// 2).
    /// </summary>
    public enum InfoOneofCase {
      None = 0,
      ProgressInfo = 2,
      CompleteInfo = 3,
    }
    private InfoOneofCase infoCase_ = InfoOneofCase.None;
    public InfoOneofCase InfoCase { get { return infoCase_; } }
    public void ClearInfo() {
      infoCase_ = InfoOneofCase.None;
      info_ = null;
    }
    public override bool Equals(object other) { return Equals(other as ProgramMemoryReport); }
    /// <summary>
    /// Equal only if Address, both oneof accessors, the active case and the unknown fields all
    /// match.
    /// </summary>
    public bool Equals(ProgramMemoryReport other) {
      if (ReferenceEquals(other, null)) return false;
      if (ReferenceEquals(other, this)) return true;
      if (!object.Equals(Address, other.Address)) return false;
      if (!object.Equals(ProgressInfo, other.ProgressInfo)) return false;
      if (!object.Equals(CompleteInfo, other.CompleteInfo)) return false;
      if (InfoCase != other.InfoCase) return false;
      return Equals(_unknownFields, other._unknownFields);
    }
    public override int GetHashCode() {
      int hash = 1;
      if (address_ != null) hash ^= Address.GetHashCode();
      if (infoCase_ == InfoOneofCase.ProgressInfo) hash ^= ProgressInfo.GetHashCode();
      if (infoCase_ == InfoOneofCase.CompleteInfo) hash ^= CompleteInfo.GetHashCode();
      hash ^= (int) infoCase_;
      if (_unknownFields != null) hash ^= _unknownFields.GetHashCode();
      return hash;
    }
    public override string ToString() { return pb::JsonFormatter.ToDiagnosticString(this); }
    public void WriteTo(pb::CodedOutputStream output) { output.WriteRawMessage(this); }
    /// <summary>
    /// Writes Address first, then whichever oneof member is active, each with its one-byte tag and
    /// a length prefix.
    /// </summary>
    void pb::IBufferMessage.InternalWriteTo(ref pb::WriteContext output) {
      if (address_ != null) {
        output.WriteRawTag(10);
        output.WriteMessage(Address);
      }
      if (infoCase_ == InfoOneofCase.ProgressInfo) {
        output.WriteRawTag(18);
        output.WriteMessage(ProgressInfo);
      }
      if (infoCase_ == InfoOneofCase.CompleteInfo) {
        output.WriteRawTag(26);
        output.WriteMessage(CompleteInfo);
      }
      if (_unknownFields != null) _unknownFields.WriteTo(ref output);
    }
    /// <summary>
    /// Must match InternalWriteTo byte for byte: 1 tag byte plus the length-prefixed size for each
    /// present field.
    /// </summary>
    public int CalculateSize() {
      int size = 0;
      if (address_ != null) size += 1 + pb::CodedOutputStream.ComputeMessageSize(Address);
      if (infoCase_ == InfoOneofCase.ProgressInfo) size += 1 + pb::CodedOutputStream.ComputeMessageSize(ProgressInfo);
      if (infoCase_ == InfoOneofCase.CompleteInfo) size += 1 + pb::CodedOutputStream.ComputeMessageSize(CompleteInfo);
      if (_unknownFields != null) size += _unknownFields.CalculateSize();
      return size;
    }
    /// <summary>
    /// Address is merged recursively; a oneof member of a different case replaces the current one,
    /// and one of the same case is merged into it.
    /// </summary>
    public void MergeFrom(ProgramMemoryReport other) {
      if (other == null) return;
      if (other.address_ != null) {
        if (address_ == null) Address = new global::be.cyladex.g3.proto.endpoints.BusAddress();
        Address.MergeFrom(other.Address);
      }
      switch (other.InfoCase) {
        case InfoOneofCase.ProgressInfo:
          if (ProgressInfo == null) ProgressInfo = new global::be.cyladex.g3.proto.endpoints.ProgramMemoryProgressInfo();
          ProgressInfo.MergeFrom(other.ProgressInfo);
          break;
        case InfoOneofCase.CompleteInfo:
          if (CompleteInfo == null) CompleteInfo = new global::be.cyladex.g3.proto.endpoints.ProgramMemoryCompletedInfo();
          CompleteInfo.MergeFrom(other.CompleteInfo);
          break;
      }
      _unknownFields = pb::UnknownFieldSet.MergeFrom(_unknownFields, other._unknownFields);
    }
    public void MergeFrom(pb::CodedInputStream input) { input.ReadRawMessage(this); }
    /// <summary>
    /// Loops until tag 0. Tag 10 merges into Address; tags 18 and 26 set the matching oneof member,
    /// merging first when that member is already active.
    /// </summary>
    void pb::IBufferMessage.InternalMergeFrom(ref pb::ParseContext input) {
      uint tag;
      while ((tag = input.ReadTag()) != 0) {
        switch(tag) {
          default:
            _unknownFields = pb::UnknownFieldSet.MergeFieldFrom(_unknownFields, ref input);
            break;
          case 10: {
            if (address_ == null) Address = new global::be.cyladex.g3.proto.endpoints.BusAddress();
            input.ReadMessage(Address);
            break;
          }
          case 18: {
            global::be.cyladex.g3.proto.endpoints.ProgramMemoryProgressInfo subBuilder = new global::be.cyladex.g3.proto.endpoints.ProgramMemoryProgressInfo();
            if (infoCase_ == InfoOneofCase.ProgressInfo) subBuilder.MergeFrom(ProgressInfo);
            input.ReadMessage(subBuilder);
            ProgressInfo = subBuilder;
            break;
          }
          case 26: {
            global::be.cyladex.g3.proto.endpoints.ProgramMemoryCompletedInfo subBuilder = new global::be.cyladex.g3.proto.endpoints.ProgramMemoryCompletedInfo();
            if (infoCase_ == InfoOneofCase.CompleteInfo) subBuilder.MergeFrom(CompleteInfo);
            input.ReadMessage(subBuilder);
            CompleteInfo = subBuilder;
            break;
          }
        }
      }
    }
  }

  public sealed partial class QueueInfo : pb::IMessage<QueueInfo>, pb::IBufferMessage {
    /// <summary>
    /// Two varint fields, Reason (an enum) and Position (an int32); each is omitted from the wire
    /// while it holds its zero default.
    /// </summary>
    private static readonly pb::MessageParser<QueueInfo> _parser = new pb::MessageParser<QueueInfo>(() => new QueueInfo());
    private pb::UnknownFieldSet _unknownFields;
    public static pb::MessageParser<QueueInfo> Parser { get { return _parser; } }
    public static pbr::MessageDescriptor Descriptor {
      get { return global::be.cyladex.g3.proto.endpoints.InterfaceServiceReflection.Descriptor.MessageTypes[2]; }
    }
    pbr::MessageDescriptor pb::IMessage.Descriptor { get { return Descriptor; } }
    public QueueInfo() { }
    /// <summary>
    /// Copies both scalars and clones the unknown fields; this message has no nested messages to
    /// clone.
    /// </summary>
    public QueueInfo(QueueInfo other) : this() {
      reason_ = other.reason_;
      position_ = other.position_;
      _unknownFields = pb::UnknownFieldSet.Clone(other._unknownFields);
    }
    public QueueInfo Clone() { return new QueueInfo(this); }
    public const int ReasonFieldNumber = 1;
    /// <summary>
    /// Starts at StartUpgrading, the zero value, so an unset Reason and an explicit StartUpgrading
    /// encode the same way, as absent.
    /// </summary>
    private global::be.cyladex.g3.proto.endpoints.QueueInfo.Types.Reason reason_ = global::be.cyladex.g3.proto.endpoints.QueueInfo.Types.Reason.StartUpgrading;
    public global::be.cyladex.g3.proto.endpoints.QueueInfo.Types.Reason Reason {
      get { return reason_; }
      set { reason_ = value; }
    }
    public const int PositionFieldNumber = 2;
    private int position_;
    public int Position {
      get { return position_; }
      set { position_ = value; }
    }
    public override bool Equals(object other) { return Equals(other as QueueInfo); }
    public bool Equals(QueueInfo other) {
      if (ReferenceEquals(other, null)) return false;
      if (ReferenceEquals(other, this)) return true;
      if (Reason != other.Reason) return false;
      if (Position != other.Position) return false;
      return Equals(_unknownFields, other._unknownFields);
    }
    public override int GetHashCode() {
      int hash = 1;
      // Only non-default fields feed the hash, which matches the fields that are written.
      if (Reason != global::be.cyladex.g3.proto.endpoints.QueueInfo.Types.Reason.StartUpgrading) hash ^= Reason.GetHashCode();
      if (Position != 0) hash ^= Position.GetHashCode();
      if (_unknownFields != null) hash ^= _unknownFields.GetHashCode();
      return hash;
    }
    public override string ToString() { return pb::JsonFormatter.ToDiagnosticString(this); }
    public void WriteTo(pb::CodedOutputStream output) { output.WriteRawMessage(this); }
    /// <summary>
    /// Tag 8 is field 1 as a varint and tag 16 is field 2 as a varint; a zero Reason or Position
    /// writes nothing.
    /// </summary>
    void pb::IBufferMessage.InternalWriteTo(ref pb::WriteContext output) {
      if (Reason != global::be.cyladex.g3.proto.endpoints.QueueInfo.Types.Reason.StartUpgrading) {
        output.WriteRawTag(8);
        output.WriteEnum((int) Reason);
      }
      if (Position != 0) {
        output.WriteRawTag(16);
        output.WriteInt32(Position);
      }
      if (_unknownFields != null) _unknownFields.WriteTo(ref output);
    }
    /// <summary>
    /// Example: Position 300 needs a 2-byte varint, so it costs 1 + 2 = 3 bytes. A negative
    /// Position such as -1 is sign-extended to 64 bits and costs 1 + 10 = 11.
    /// </summary>
    public int CalculateSize() {
      int size = 0;
      if (Reason != global::be.cyladex.g3.proto.endpoints.QueueInfo.Types.Reason.StartUpgrading) size += 1 + pb::CodedOutputStream.ComputeEnumSize((int) Reason);
      if (Position != 0) size += 1 + pb::CodedOutputStream.ComputeInt32Size(Position);
      if (_unknownFields != null) size += _unknownFields.CalculateSize();
      return size;
    }
    /// <summary>
    /// Only non-default values are copied, so merging a QueueInfo whose Position is 0 cannot reset
    /// this Position; the setter is the only way to zero it.
    /// </summary>
    public void MergeFrom(QueueInfo other) {
      if (other == null) return;
      if (other.Reason != global::be.cyladex.g3.proto.endpoints.QueueInfo.Types.Reason.StartUpgrading) Reason = other.Reason;
      if (other.Position != 0) Position = other.Position;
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
            // The raw number is cast without a range check, so an enum number this code does not
            // list arrives as an unnamed Reason value, not as an error.
            Reason = (global::be.cyladex.g3.proto.endpoints.QueueInfo.Types.Reason) input.ReadEnum();
            break;
          }
          case 16: {
            Position = input.ReadInt32();
            break;
          }
        }
      }
    }
    public static partial class Types {
      /// <summary>
      /// CANCEL is 2 and POSITION_UPDATE is 1 on the wire; values sent by the other side are
      /// matched by these numbers, not by name.
      /// </summary>
      public enum Reason {
        [pbr::OriginalName("START_UPGRADING")] StartUpgrading = 0,
        [pbr::OriginalName("POSITION_UPDATE")] PositionUpdate = 1,
        [pbr::OriginalName("CANCEL")] Cancel = 2,
      }
    }
  }

  public sealed partial class EraseInfo : pb::IMessage<EraseInfo>, pb::IBufferMessage {
    /// <summary>
    /// Two int32 fields, FilePart under tag 8 and Sector under tag 16, each written only when
    /// nonzero.
    /// </summary>
    private static readonly pb::MessageParser<EraseInfo> _parser = new pb::MessageParser<EraseInfo>(() => new EraseInfo());
    private pb::UnknownFieldSet _unknownFields;
    public static pb::MessageParser<EraseInfo> Parser { get { return _parser; } }
    public static pbr::MessageDescriptor Descriptor {
      get { return global::be.cyladex.g3.proto.endpoints.InterfaceServiceReflection.Descriptor.MessageTypes[3]; }
    }
    pbr::MessageDescriptor pb::IMessage.Descriptor { get { return Descriptor; } }
    public EraseInfo() { }
    /// <summary>
    /// A plain value copy of both ints plus a clone of the unknown fields.
    /// </summary>
    public EraseInfo(EraseInfo other) : this() {
      filePart_ = other.filePart_;
      sector_ = other.sector_;
      _unknownFields = pb::UnknownFieldSet.Clone(other._unknownFields);
    }
    public EraseInfo Clone() { return new EraseInfo(this); }
    public const int FilePartFieldNumber = 1;
    private int filePart_;
    public int FilePart {
      get { return filePart_; }
      set { filePart_ = value; }
    }
    public const int SectorFieldNumber = 2;
    private int sector_;
    public int Sector {
      get { return sector_; }
      set { sector_ = value; }
    }
    public override bool Equals(object other) { return Equals(other as EraseInfo); }
    public bool Equals(EraseInfo other) {
      if (ReferenceEquals(other, null)) return false;
      if (ReferenceEquals(other, this)) return true;
      if (FilePart != other.FilePart) return false;
      if (Sector != other.Sector) return false;
      return Equals(_unknownFields, other._unknownFields);
    }
    public override int GetHashCode() {
      int hash = 1;
      if (FilePart != 0) hash ^= FilePart.GetHashCode();
      if (Sector != 0) hash ^= Sector.GetHashCode();
      if (_unknownFields != null) hash ^= _unknownFields.GetHashCode();
      return hash;
    }
    public override string ToString() { return pb::JsonFormatter.ToDiagnosticString(this); }
    public void WriteTo(pb::CodedOutputStream output) { output.WriteRawMessage(this); }
    void pb::IBufferMessage.InternalWriteTo(ref pb::WriteContext output) {
      // An EraseInfo with both fields at 0 writes no bytes at all, apart from any unknown fields.
      if (FilePart != 0) {
        output.WriteRawTag(8);
        output.WriteInt32(FilePart);
      }
      if (Sector != 0) {
        output.WriteRawTag(16);
        output.WriteInt32(Sector);
      }
      if (_unknownFields != null) _unknownFields.WriteTo(ref output);
    }
    /// <summary>
    /// Example: FilePart 2 and Sector 130 give (1 + 1) + (1 + 2) = 5 bytes, because 130 needs two
    /// varint bytes.
    /// </summary>
    public int CalculateSize() {
      int size = 0;
      if (FilePart != 0) size += 1 + pb::CodedOutputStream.ComputeInt32Size(FilePart);
      if (Sector != 0) size += 1 + pb::CodedOutputStream.ComputeInt32Size(Sector);
      if (_unknownFields != null) size += _unknownFields.CalculateSize();
      return size;
    }
    /// <summary>
    /// A zero in other leaves the matching field here unchanged.
    /// </summary>
    public void MergeFrom(EraseInfo other) {
      if (other == null) return;
      if (other.FilePart != 0) FilePart = other.FilePart;
      if (other.Sector != 0) Sector = other.Sector;
      _unknownFields = pb::UnknownFieldSet.MergeFrom(_unknownFields, other._unknownFields);
    }
    public void MergeFrom(pb::CodedInputStream input) { input.ReadRawMessage(this); }
    /// <summary>
    /// A repeated tag overwrites the earlier value, so the last FilePart or Sector in the input
    /// wins.
    /// </summary>
    void pb::IBufferMessage.InternalMergeFrom(ref pb::ParseContext input) {
      uint tag;
      while ((tag = input.ReadTag()) != 0) {
        switch(tag) {
          default:
            _unknownFields = pb::UnknownFieldSet.MergeFieldFrom(_unknownFields, ref input);
            break;
          case 8: {
            FilePart = input.ReadInt32();
            break;
          }
          case 16: {
            Sector = input.ReadInt32();
            break;
          }
        }
      }
    }
  }

  public sealed partial class ProgressInfo : pb::IMessage<ProgressInfo>, pb::IBufferMessage {
    /// <summary>
    /// Progress counters: FilePart as an int32 and two long byte counts, with tags 8, 16 and 24.
    /// </summary>
    private static readonly pb::MessageParser<ProgressInfo> _parser = new pb::MessageParser<ProgressInfo>(() => new ProgressInfo());
    private pb::UnknownFieldSet _unknownFields;
    public static pb::MessageParser<ProgressInfo> Parser { get { return _parser; } }
    public static pbr::MessageDescriptor Descriptor {
      get { return global::be.cyladex.g3.proto.endpoints.InterfaceServiceReflection.Descriptor.MessageTypes[4]; }
    }
    pbr::MessageDescriptor pb::IMessage.Descriptor { get { return Descriptor; } }
    public ProgressInfo() { }
    /// <summary>
    /// All three fields are value types, so assigning them gives an independent copy.
    /// </summary>
    public ProgressInfo(ProgressInfo other) : this() {
      filePart_ = other.filePart_;
      bytesReceived_ = other.bytesReceived_;
      totalBytesToReceive_ = other.totalBytesToReceive_;
      _unknownFields = pb::UnknownFieldSet.Clone(other._unknownFields);
    }
    public ProgressInfo Clone() { return new ProgressInfo(this); }
    public const int FilePartFieldNumber = 1;
    private int filePart_;
    public int FilePart {
      get { return filePart_; }
      set { filePart_ = value; }
    }
    public const int BytesReceivedFieldNumber = 2;
    /// <summary>
    /// Stored as a long, so counts above int range round-trip without truncation.
    /// </summary>
    private long bytesReceived_;
    public long BytesReceived {
      get { return bytesReceived_; }
      set { bytesReceived_ = value; }
    }
    public const int TotalBytesToReceiveFieldNumber = 3;
    private long totalBytesToReceive_;
    public long TotalBytesToReceive {
      get { return totalBytesToReceive_; }
      set { totalBytesToReceive_ = value; }
    }
    public override bool Equals(object other) { return Equals(other as ProgressInfo); }
    public bool Equals(ProgressInfo other) {
      if (ReferenceEquals(other, null)) return false;
      if (ReferenceEquals(other, this)) return true;
      if (FilePart != other.FilePart) return false;
      if (BytesReceived != other.BytesReceived) return false;
      if (TotalBytesToReceive != other.TotalBytesToReceive) return false;
      return Equals(_unknownFields, other._unknownFields);
    }
    public override int GetHashCode() {
      int hash = 1;
      if (FilePart != 0) hash ^= FilePart.GetHashCode();
      if (BytesReceived != 0L) hash ^= BytesReceived.GetHashCode();
      if (TotalBytesToReceive != 0L) hash ^= TotalBytesToReceive.GetHashCode();
      if (_unknownFields != null) hash ^= _unknownFields.GetHashCode();
      return hash;
    }
    public override string ToString() { return pb::JsonFormatter.ToDiagnosticString(this); }
    public void WriteTo(pb::CodedOutputStream output) { output.WriteRawMessage(this); }
    /// <summary>
    /// Writes each nonzero counter as a varint; the two long fields use WriteInt64.
    /// </summary>
    void pb::IBufferMessage.InternalWriteTo(ref pb::WriteContext output) {
      if (FilePart != 0) {
        output.WriteRawTag(8);
        output.WriteInt32(FilePart);
      }
      if (BytesReceived != 0L) {
        output.WriteRawTag(16);
        output.WriteInt64(BytesReceived);
      }
      if (TotalBytesToReceive != 0L) {
        output.WriteRawTag(24);
        output.WriteInt64(TotalBytesToReceive);
      }
      if (_unknownFields != null) _unknownFields.WriteTo(ref output);
    }
    /// <summary>
    /// Example: BytesReceived 1,000,000 lies between 2^14 and 2^21, so it takes 3 varint bytes and
    /// costs 1 + 3 = 4 bytes with its tag.
    /// </summary>
    public int CalculateSize() {
      int size = 0;
      if (FilePart != 0) size += 1 + pb::CodedOutputStream.ComputeInt32Size(FilePart);
      if (BytesReceived != 0L) size += 1 + pb::CodedOutputStream.ComputeInt64Size(BytesReceived);
      if (TotalBytesToReceive != 0L) size += 1 + pb::CodedOutputStream.ComputeInt64Size(TotalBytesToReceive);
      if (_unknownFields != null) size += _unknownFields.CalculateSize();
      return size;
    }
    /// <summary>
    /// Merging copies only nonzero counters, so a report of BytesReceived 0 cannot rewind the value
    /// held here.
    /// </summary>
    public void MergeFrom(ProgressInfo other) {
      if (other == null) return;
      if (other.FilePart != 0) FilePart = other.FilePart;
      if (other.BytesReceived != 0L) BytesReceived = other.BytesReceived;
      if (other.TotalBytesToReceive != 0L) TotalBytesToReceive = other.TotalBytesToReceive;
      _unknownFields = pb::UnknownFieldSet.MergeFrom(_unknownFields, other._unknownFields);
    }
    public void MergeFrom(pb::CodedInputStream input) { input.ReadRawMessage(this); }
    /// <summary>
    /// ReadInt64 reads a full 64-bit varint for tags 16 and 24; tag 8 goes through ReadInt32.
    /// </summary>
    void pb::IBufferMessage.InternalMergeFrom(ref pb::ParseContext input) {
      uint tag;
      while ((tag = input.ReadTag()) != 0) {
        switch(tag) {
          default:
            _unknownFields = pb::UnknownFieldSet.MergeFieldFrom(_unknownFields, ref input);
            break;
          case 8: {
            FilePart = input.ReadInt32();
            break;
          }
          case 16: {
            BytesReceived = input.ReadInt64();
            break;
          }
          case 24: {
            TotalBytesToReceive = input.ReadInt64();
            break;
          }
        }
      }
    }
  }

  public sealed partial class CompletedInfo : pb::IMessage<CompletedInfo>, pb::IBufferMessage {
    /// <summary>
    /// Reports a finished file part: FilePart under tag 8 and an UpgradeResult enum under tag 16.
    /// </summary>
    private static readonly pb::MessageParser<CompletedInfo> _parser = new pb::MessageParser<CompletedInfo>(() => new CompletedInfo());
    private pb::UnknownFieldSet _unknownFields;
    public static pb::MessageParser<CompletedInfo> Parser { get { return _parser; } }
    public static pbr::MessageDescriptor Descriptor {
      get { return global::be.cyladex.g3.proto.endpoints.InterfaceServiceReflection.Descriptor.MessageTypes[5]; }
    }
    pbr::MessageDescriptor pb::IMessage.Descriptor { get { return Descriptor; } }
    public CompletedInfo() { }
    public CompletedInfo(CompletedInfo other) : this() {
      filePart_ = other.filePart_;
      upgradeResult_ = other.upgradeResult_;
      _unknownFields = pb::UnknownFieldSet.Clone(other._unknownFields);
    }
    public CompletedInfo Clone() { return new CompletedInfo(this); }
    public const int FilePartFieldNumber = 1;
    private int filePart_;
    public int FilePart {
      get { return filePart_; }
      set { filePart_ = value; }
    }
    public const int UpgradeResultFieldNumber = 2;
    /// <summary>
    /// Starts at Ok, the zero value.
    /// </summary>
    private global::be.cyladex.g3.proto.endpoints.CompletedInfo.Types.UpgradeResultType upgradeResult_ = global::be.cyladex.g3.proto.endpoints.CompletedInfo.Types.UpgradeResultType.Ok;
    public global::be.cyladex.g3.proto.endpoints.CompletedInfo.Types.UpgradeResultType UpgradeResult {
      get { return upgradeResult_; }
      set { upgradeResult_ = value; }
    }
    public override bool Equals(object other) { return Equals(other as CompletedInfo); }
    public bool Equals(CompletedInfo other) {
      if (ReferenceEquals(other, null)) return false;
      if (ReferenceEquals(other, this)) return true;
      if (FilePart != other.FilePart) return false;
      if (UpgradeResult != other.UpgradeResult) return false;
      return Equals(_unknownFields, other._unknownFields);
    }
    public override int GetHashCode() {
      int hash = 1;
      if (FilePart != 0) hash ^= FilePart.GetHashCode();
      // An UpgradeResult of Ok adds nothing to the hash, just as it adds nothing to the wire.
      if (UpgradeResult != global::be.cyladex.g3.proto.endpoints.CompletedInfo.Types.UpgradeResultType.Ok) hash ^= UpgradeResult.GetHashCode();
      if (_unknownFields != null) hash ^= _unknownFields.GetHashCode();
      return hash;
    }
    public override string ToString() { return pb::JsonFormatter.ToDiagnosticString(this); }
    public void WriteTo(pb::CodedOutputStream output) { output.WriteRawMessage(this); }
    /// <summary>
    /// Ok is never written, so on the receiving side an explicit Ok cannot be told apart from a
    /// result that was not sent.
    /// </summary>
    void pb::IBufferMessage.InternalWriteTo(ref pb::WriteContext output) {
      if (FilePart != 0) {
        output.WriteRawTag(8);
        output.WriteInt32(FilePart);
      }
      if (UpgradeResult != global::be.cyladex.g3.proto.endpoints.CompletedInfo.Types.UpgradeResultType.Ok) {
        output.WriteRawTag(16);
        output.WriteEnum((int) UpgradeResult);
      }
      if (_unknownFields != null) _unknownFields.WriteTo(ref output);
    }
    public int CalculateSize() {
      int size = 0;
      if (FilePart != 0) size += 1 + pb::CodedOutputStream.ComputeInt32Size(FilePart);
      // The enum is sized as an int varint; any result other than Ok adds 1 + 1 = 2 bytes, because
      // the values listed are below 128.
      if (UpgradeResult != global::be.cyladex.g3.proto.endpoints.CompletedInfo.Types.UpgradeResultType.Ok) size += 1 + pb::CodedOutputStream.ComputeEnumSize((int) UpgradeResult);
      if (_unknownFields != null) size += _unknownFields.CalculateSize();
      return size;
    }
    public void MergeFrom(CompletedInfo other) {
      if (other == null) return;
      if (other.FilePart != 0) FilePart = other.FilePart;
      // Merging a source whose result is Ok keeps the result already held here.
      if (other.UpgradeResult != global::be.cyladex.g3.proto.endpoints.CompletedInfo.Types.UpgradeResultType.Ok) UpgradeResult = other.UpgradeResult;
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
            FilePart = input.ReadInt32();
            break;
          }
          case 16: {
            // The cast accepts numbers outside the listed members without complaint.
            UpgradeResult = (global::be.cyladex.g3.proto.endpoints.CompletedInfo.Types.UpgradeResultType) input.ReadEnum();
            break;
          }
        }
      }
    }
    public static partial class Types {
      /// <summary>
      /// Result codes numbered from Ok = 0 to Timeout = 5; only the numbers travel on the wire.
      /// </summary>
      public enum UpgradeResultType {
        [pbr::OriginalName("OK")] Ok = 0,
        [pbr::OriginalName("CHECKSUM_ERROR")] ChecksumError = 1,
        [pbr::OriginalName("WRONG_FILE_SIZE_ERROR")] WrongFileSizeError = 2,
        [pbr::OriginalName("WRONG_DATA_SIZE_ERROR")] WrongDataSizeError = 3,
        [pbr::OriginalName("CANCELLED")] Cancelled = 4,
        [pbr::OriginalName("TIMEOUT")] Timeout = 5,
      }
    }
  }

  public sealed partial class StartApplicationUpgradeRequest : pb::IMessage<StartApplicationUpgradeRequest>, pb::IBufferMessage {
    /// <summary>
    /// Request for StartApplicationUpgrade: an optional target Address plus a oneof with a single
    /// member, Parts, so presence of Parts is tracked even when it is empty.
    /// </summary>
    private static readonly pb::MessageParser<StartApplicationUpgradeRequest> _parser = new pb::MessageParser<StartApplicationUpgradeRequest>(() => new StartApplicationUpgradeRequest());
    private pb::UnknownFieldSet _unknownFields;
    public static pb::MessageParser<StartApplicationUpgradeRequest> Parser { get { return _parser; } }
    public static pbr::MessageDescriptor Descriptor {
      get { return global::be.cyladex.g3.proto.endpoints.InterfaceServiceReflection.Descriptor.MessageTypes[9]; }
    }
    pbr::MessageDescriptor pb::IMessage.Descriptor { get { return Descriptor; } }
    public StartApplicationUpgradeRequest() { }
    /// <summary>
    /// Clones Address and, only when it is active, Parts.
    /// </summary>
    public StartApplicationUpgradeRequest(StartApplicationUpgradeRequest other) : this() {
      address_ = other.address_ != null ? other.address_.Clone() : null;
      switch (other.ApplicationPartsCase) {
        case ApplicationPartsOneofCase.Parts:
          Parts = other.Parts.Clone();
          break;
      }
      _unknownFields = pb::UnknownFieldSet.Clone(other._unknownFields);
    }
    public StartApplicationUpgradeRequest Clone() { return new StartApplicationUpgradeRequest(this); }
    public const int AddressFieldNumber = 1;
    private global::be.cyladex.g3.proto.endpoints.BusAddress address_;
    public global::be.cyladex.g3.proto.endpoints.BusAddress Address {
      get { return address_; }
      set { address_ = value; }
    }
    public const int PartsFieldNumber = 2;
    /// <summary>
    /// Single-member oneof: reading returns null until Parts is assigned, and assigning null
    /// returns the case to None.
    /// </summary>
    public global::be.cyladex.g3.proto.endpoints.RequiredApplicationParts Parts {
      get { return applicationPartsCase_ == ApplicationPartsOneofCase.Parts ? (global::be.cyladex.g3.proto.endpoints.RequiredApplicationParts) applicationParts_ : null; }
      set { applicationParts_ = value; applicationPartsCase_ = value == null ? ApplicationPartsOneofCase.None : ApplicationPartsOneofCase.Parts; }
    }
    /// <summary>
    /// Slot for the oneof; applicationPartsCase_ says whether it holds a RequiredApplicationParts.
    /// </summary>
    private object applicationParts_;
    public enum ApplicationPartsOneofCase {
      None = 0,
      Parts = 2,
    }
    private ApplicationPartsOneofCase applicationPartsCase_ = ApplicationPartsOneofCase.None;
    public ApplicationPartsOneofCase ApplicationPartsCase { get { return applicationPartsCase_; } }
    /// <summary>
    /// After this call Parts reads null and is no longer written.
    /// </summary>
    public void ClearApplicationParts() {
      applicationPartsCase_ = ApplicationPartsOneofCase.None;
      applicationParts_ = null;
    }
    public override bool Equals(object other) { return Equals(other as StartApplicationUpgradeRequest); }
    public bool Equals(StartApplicationUpgradeRequest other) {
      if (ReferenceEquals(other, null)) return false;
      if (ReferenceEquals(other, this)) return true;
      if (!object.Equals(Address, other.Address)) return false;
      if (!object.Equals(Parts, other.Parts)) return false;
      // Compares the case after Parts, then the unknown fields.
      if (ApplicationPartsCase != other.ApplicationPartsCase) return false;
      return Equals(_unknownFields, other._unknownFields);
    }
    public override int GetHashCode() {
      int hash = 1;
      if (address_ != null) hash ^= Address.GetHashCode();
      if (applicationPartsCase_ == ApplicationPartsOneofCase.Parts) hash ^= Parts.GetHashCode();
      // The case number is mixed into the hash so that a set and an unset Parts differ.
      hash ^= (int) applicationPartsCase_;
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
      // An active Parts is written under tag 18 even when its own content is empty, which yields
      // the bytes 18, 0.
      if (applicationPartsCase_ == ApplicationPartsOneofCase.Parts) {
        output.WriteRawTag(18);
        output.WriteMessage(Parts);
      }
      if (_unknownFields != null) _unknownFields.WriteTo(ref output);
    }
    public int CalculateSize() {
      int size = 0;
      if (address_ != null) size += 1 + pb::CodedOutputStream.ComputeMessageSize(Address);
      // A present Parts costs 1 tag byte plus its length-prefixed size, and Address is sized the
      // same way.
      if (applicationPartsCase_ == ApplicationPartsOneofCase.Parts) size += 1 + pb::CodedOutputStream.ComputeMessageSize(Parts);
      if (_unknownFields != null) size += _unknownFields.CalculateSize();
      return size;
    }
    /// <summary>
    /// Parts is merged into the existing value when both sides have it, and created first when this
    /// side has none.
    /// </summary>
    public void MergeFrom(StartApplicationUpgradeRequest other) {
      if (other == null) return;
      if (other.address_ != null) {
        if (address_ == null) Address = new global::be.cyladex.g3.proto.endpoints.BusAddress();
        Address.MergeFrom(other.Address);
      }
      switch (other.ApplicationPartsCase) {
        case ApplicationPartsOneofCase.Parts:
          if (Parts == null) Parts = new global::be.cyladex.g3.proto.endpoints.RequiredApplicationParts();
          Parts.MergeFrom(other.Parts);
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
            if (address_ == null) Address = new global::be.cyladex.g3.proto.endpoints.BusAddress();
            input.ReadMessage(Address);
            break;
          }
          // Seeds the builder from the current Parts when it is already active, so repeated Parts
          // records merge.
          case 18: {
            global::be.cyladex.g3.proto.endpoints.RequiredApplicationParts subBuilder = new global::be.cyladex.g3.proto.endpoints.RequiredApplicationParts();
            if (applicationPartsCase_ == ApplicationPartsOneofCase.Parts) subBuilder.MergeFrom(Parts);
            input.ReadMessage(subBuilder);
            Parts = subBuilder;
            break;
          }
        }
      }
    }
  }

  public sealed partial class PartInfo : pb::IMessage<PartInfo>, pb::IBufferMessage {
    /// <summary>
    /// Value type of the part map in AutobusInterfaceApplicationInfo: Version as an int32 and
    /// TotalBytes as a long, under tags 8 and 16.
    /// </summary>
    private static readonly pb::MessageParser<PartInfo> _parser = new pb::MessageParser<PartInfo>(() => new PartInfo());
    private pb::UnknownFieldSet _unknownFields;
    public static pb::MessageParser<PartInfo> Parser { get { return _parser; } }
    public static pbr::MessageDescriptor Descriptor {
      get { return global::be.cyladex.g3.proto.endpoints.InterfaceServiceReflection.Descriptor.MessageTypes[10]; }
    }
    pbr::MessageDescriptor pb::IMessage.Descriptor { get { return Descriptor; } }
    public PartInfo() { }
    /// <summary>
    /// Both fields are copied by value.
    /// </summary>
    public PartInfo(PartInfo other) : this() {
      version_ = other.version_;
      totalBytes_ = other.totalBytes_;
      _unknownFields = pb::UnknownFieldSet.Clone(other._unknownFields);
    }
    public PartInfo Clone() { return new PartInfo(this); }
    public const int VersionFieldNumber = 1;
    private int version_;
    public int Version {
      get { return version_; }
      set { version_ = value; }
    }
    public const int TotalBytesFieldNumber = 2;
    /// <summary>
    /// Stored as a long, so sizes above int range are kept.
    /// </summary>
    private long totalBytes_;
    public long TotalBytes {
      get { return totalBytes_; }
      set { totalBytes_ = value; }
    }
    public override bool Equals(object other) { return Equals(other as PartInfo); }
    public bool Equals(PartInfo other) {
      if (ReferenceEquals(other, null)) return false;
      if (ReferenceEquals(other, this)) return true;
      if (Version != other.Version) return false;
      if (TotalBytes != other.TotalBytes) return false;
      return Equals(_unknownFields, other._unknownFields);
    }
    public override int GetHashCode() {
      int hash = 1;
      if (Version != 0) hash ^= Version.GetHashCode();
      if (TotalBytes != 0L) hash ^= TotalBytes.GetHashCode();
      if (_unknownFields != null) hash ^= _unknownFields.GetHashCode();
      return hash;
    }
    public override string ToString() { return pb::JsonFormatter.ToDiagnosticString(this); }
    public void WriteTo(pb::CodedOutputStream output) { output.WriteRawMessage(this); }
    void pb::IBufferMessage.InternalWriteTo(ref pb::WriteContext output) {
      // Zero values are skipped; a PartInfo with Version 0 and TotalBytes 0 serializes to nothing.
      if (Version != 0) {
        output.WriteRawTag(8);
        output.WriteInt32(Version);
      }
      if (TotalBytes != 0L) {
        output.WriteRawTag(16);
        output.WriteInt64(TotalBytes);
      }
      if (_unknownFields != null) _unknownFields.WriteTo(ref output);
    }
    public int CalculateSize() {
      int size = 0;
      // Example: Version 3 and TotalBytes 70,000 give (1 + 1) + (1 + 3) = 6 bytes, since 70,000
      // needs three varint bytes.
      if (Version != 0) size += 1 + pb::CodedOutputStream.ComputeInt32Size(Version);
      if (TotalBytes != 0L) size += 1 + pb::CodedOutputStream.ComputeInt64Size(TotalBytes);
      if (_unknownFields != null) size += _unknownFields.CalculateSize();
      return size;
    }
    public void MergeFrom(PartInfo other) {
      if (other == null) return;
      // Zeros in other do not overwrite values here.
      if (other.Version != 0) Version = other.Version;
      if (other.TotalBytes != 0L) TotalBytes = other.TotalBytes;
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
            Version = input.ReadInt32();
            break;
          }
          case 16: {
            TotalBytes = input.ReadInt64();
            break;
          }
        }
      }
    }
  }

  public sealed partial class AutobusInterfaceApplicationInfo : pb::IMessage<AutobusInterfaceApplicationInfo>, pb::IBufferMessage {
    /// <summary>
    /// Hardware and software version ints, plus a map from int keys to PartInfo that holds per-part
    /// version data.
    /// </summary>
    private static readonly pb::MessageParser<AutobusInterfaceApplicationInfo> _parser = new pb::MessageParser<AutobusInterfaceApplicationInfo>(() => new AutobusInterfaceApplicationInfo());
    private pb::UnknownFieldSet _unknownFields;
    public static pb::MessageParser<AutobusInterfaceApplicationInfo> Parser { get { return _parser; } }
    public static pbr::MessageDescriptor Descriptor {
      get { return global::be.cyladex.g3.proto.endpoints.InterfaceServiceReflection.Descriptor.MessageTypes[11]; }
    }
    pbr::MessageDescriptor pb::IMessage.Descriptor { get { return Descriptor; } }
    public AutobusInterfaceApplicationInfo() { }
    /// <summary>
    /// Clone gives the copy its own map, so adding or removing entries in the copy leaves other's
    /// map unchanged.
    /// </summary>
    public AutobusInterfaceApplicationInfo(AutobusInterfaceApplicationInfo other) : this() {
      hardwareVersion_ = other.hardwareVersion_;
      softwareVersion_ = other.softwareVersion_;
      applicationPartVersionMapping_ = other.applicationPartVersionMapping_.Clone();
      _unknownFields = pb::UnknownFieldSet.Clone(other._unknownFields);
    }
    public AutobusInterfaceApplicationInfo Clone() { return new AutobusInterfaceApplicationInfo(this); }
    public const int HardwareVersionFieldNumber = 1;
    private int hardwareVersion_;
    public int HardwareVersion {
      get { return hardwareVersion_; }
      set { hardwareVersion_ = value; }
    }
    public const int SoftwareVersionFieldNumber = 2;
    private int softwareVersion_;
    public int SoftwareVersion {
      get { return softwareVersion_; }
      set { softwareVersion_ = value; }
    }
    public const int ApplicationPartVersionMappingFieldNumber = 3;
    /// <summary>
    /// Map codec: each entry travels as its own record under tag 26 (field 3, length-delimited),
    /// holding the int32 key under tag 8 and the PartInfo value under tag 18. The 0 passed to
    /// ForInt32 is the key's default value.
    /// </summary>
    private static readonly pbc::MapField<int, global::be.cyladex.g3.proto.endpoints.PartInfo>.Codec _map_applicationPartVersionMapping_codec = new pbc::MapField<int, global::be.cyladex.g3.proto.endpoints.PartInfo>.Codec(pb::FieldCodec.ForInt32(8, 0), pb::FieldCodec.ForMessage(18, global::be.cyladex.g3.proto.endpoints.PartInfo.Parser), 26);
    /// <summary>
    /// Readonly and exposed through a getter only, so callers change entries in place and cannot
    /// swap the map object.
    /// </summary>
    private readonly pbc::MapField<int, global::be.cyladex.g3.proto.endpoints.PartInfo> applicationPartVersionMapping_ = new pbc::MapField<int, global::be.cyladex.g3.proto.endpoints.PartInfo>();
    public pbc::MapField<int, global::be.cyladex.g3.proto.endpoints.PartInfo> ApplicationPartVersionMapping { get { return applicationPartVersionMapping_; } }
    public override bool Equals(object other) { return Equals(other as AutobusInterfaceApplicationInfo); }
    public bool Equals(AutobusInterfaceApplicationInfo other) {
      if (ReferenceEquals(other, null)) return false;
      if (ReferenceEquals(other, this)) return true;
      if (HardwareVersion != other.HardwareVersion) return false;
      if (SoftwareVersion != other.SoftwareVersion) return false;
      // The map comparison is made by content, key for key.
      if (!applicationPartVersionMapping_.Equals(other.applicationPartVersionMapping_)) return false;
      return Equals(_unknownFields, other._unknownFields);
    }
    public override int GetHashCode() {
      int hash = 1;
      if (HardwareVersion != 0) hash ^= HardwareVersion.GetHashCode();
      if (SoftwareVersion != 0) hash ^= SoftwareVersion.GetHashCode();
      // The map hash is mixed in every time, even for an empty map, unlike the scalar fields,
      // which count only when nonzero.
      hash ^= applicationPartVersionMapping_.GetHashCode();
      if (_unknownFields != null) hash ^= _unknownFields.GetHashCode();
      return hash;
    }
    public override string ToString() { return pb::JsonFormatter.ToDiagnosticString(this); }
    public void WriteTo(pb::CodedOutputStream output) { output.WriteRawMessage(this); }
    void pb::IBufferMessage.InternalWriteTo(ref pb::WriteContext output) {
      if (HardwareVersion != 0) {
        output.WriteRawTag(8);
        output.WriteInt32(HardwareVersion);
      }
      if (SoftwareVersion != 0) {
        output.WriteRawTag(16);
        output.WriteInt32(SoftwareVersion);
      }
      // Writes one tagged record per map entry; an empty map writes nothing.
      applicationPartVersionMapping_.WriteTo(ref output, _map_applicationPartVersionMapping_codec);
      if (_unknownFields != null) _unknownFields.WriteTo(ref output);
    }
    public int CalculateSize() {
      int size = 0;
      if (HardwareVersion != 0) size += 1 + pb::CodedOutputStream.ComputeInt32Size(HardwareVersion);
      if (SoftwareVersion != 0) size += 1 + pb::CodedOutputStream.ComputeInt32Size(SoftwareVersion);
      // The codec sizes every entry record, including its tag and length prefix.
      size += applicationPartVersionMapping_.CalculateSize(_map_applicationPartVersionMapping_codec);
      if (_unknownFields != null) size += _unknownFields.CalculateSize();
      return size;
    }
    public void MergeFrom(AutobusInterfaceApplicationInfo other) {
      if (other == null) return;
      if (other.HardwareVersion != 0) HardwareVersion = other.HardwareVersion;
      if (other.SoftwareVersion != 0) SoftwareVersion = other.SoftwareVersion;
      // Adds other's entries into this map; the scalars follow the usual rule that zero values do
      // not overwrite.
      applicationPartVersionMapping_.Add(other.applicationPartVersionMapping_);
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
            HardwareVersion = input.ReadInt32();
            break;
          }
          case 16: {
            SoftwareVersion = input.ReadInt32();
            break;
          }
          case 26: {
            // Each tag 26 occurrence carries one entry; when a key repeats in the input, the later
            // entry replaces the earlier one.
            applicationPartVersionMapping_.AddEntriesFrom(ref input, _map_applicationPartVersionMapping_codec);
            break;
          }
        }
      }
    }
  }

  public sealed partial class IpInterfaceApplicationInfo : pb::IMessage<IpInterfaceApplicationInfo>, pb::IBufferMessage {
    /// <summary>
    /// Version information of another kind: three int32 versions and a ResourceLink string, under
    /// tags 8, 16, 24 and 34.
    /// </summary>
    private static readonly pb::MessageParser<IpInterfaceApplicationInfo> _parser = new pb::MessageParser<IpInterfaceApplicationInfo>(() => new IpInterfaceApplicationInfo());
    private pb::UnknownFieldSet _unknownFields;
    public static pb::MessageParser<IpInterfaceApplicationInfo> Parser { get { return _parser; } }
    public static pbr::MessageDescriptor Descriptor {
      get { return global::be.cyladex.g3.proto.endpoints.InterfaceServiceReflection.Descriptor.MessageTypes[12]; }
    }
    pbr::MessageDescriptor pb::IMessage.Descriptor { get { return Descriptor; } }
    public IpInterfaceApplicationInfo() { }
    /// <summary>
    /// All fields are either value types or an immutable string, so plain assignment gives an
    /// independent copy.
    /// </summary>
    public IpInterfaceApplicationInfo(IpInterfaceApplicationInfo other) : this() {
      applicationVersion_ = other.applicationVersion_;
      hardwareVersion_ = other.hardwareVersion_;
      softwareVersion_ = other.softwareVersion_;
      resourceLink_ = other.resourceLink_;
      _unknownFields = pb::UnknownFieldSet.Clone(other._unknownFields);
    }
    public IpInterfaceApplicationInfo Clone() { return new IpInterfaceApplicationInfo(this); }
    public const int ApplicationVersionFieldNumber = 1;
    private int applicationVersion_;
    public int ApplicationVersion {
      get { return applicationVersion_; }
      set { applicationVersion_ = value; }
    }
    public const int HardwareVersionFieldNumber = 2;
    private int hardwareVersion_;
    public int HardwareVersion {
      get { return hardwareVersion_; }
      set { hardwareVersion_ = value; }
    }
    public const int SoftwareVersionFieldNumber = 3;
    private int softwareVersion_;
    public int SoftwareVersion {
      get { return softwareVersion_; }
      set { softwareVersion_ = value; }
    }
    public const int ResourceLinkFieldNumber = 4;
    /// <summary>
    /// Initialised so that the Length checks below do not meet null; the setter rejects null with
    /// an ArgumentNullException through CheckNotNull.
    /// </summary>
    private string resourceLink_ = "";
    public string ResourceLink {
      get { return resourceLink_; }
      set { resourceLink_ = pb::ProtoPreconditions.CheckNotNull(value, "value"); }
    }
    public override bool Equals(object other) { return Equals(other as IpInterfaceApplicationInfo); }
    public bool Equals(IpInterfaceApplicationInfo other) {
      if (ReferenceEquals(other, null)) return false;
      if (ReferenceEquals(other, this)) return true;
      if (ApplicationVersion != other.ApplicationVersion) return false;
      if (HardwareVersion != other.HardwareVersion) return false;
      if (SoftwareVersion != other.SoftwareVersion) return false;
      // String inequality in C# compares contents, so two instances with equal text compare equal.
      if (ResourceLink != other.ResourceLink) return false;
      return Equals(_unknownFields, other._unknownFields);
    }
    public override int GetHashCode() {
      int hash = 1;
      if (ApplicationVersion != 0) hash ^= ApplicationVersion.GetHashCode();
      if (HardwareVersion != 0) hash ^= HardwareVersion.GetHashCode();
      if (SoftwareVersion != 0) hash ^= SoftwareVersion.GetHashCode();
      if (ResourceLink.Length != 0) hash ^= ResourceLink.GetHashCode();
      if (_unknownFields != null) hash ^= _unknownFields.GetHashCode();
      return hash;
    }
    public override string ToString() { return pb::JsonFormatter.ToDiagnosticString(this); }
    public void WriteTo(pb::CodedOutputStream output) { output.WriteRawMessage(this); }
    void pb::IBufferMessage.InternalWriteTo(ref pb::WriteContext output) {
      if (ApplicationVersion != 0) {
        output.WriteRawTag(8);
        output.WriteInt32(ApplicationVersion);
      }
      if (HardwareVersion != 0) {
        output.WriteRawTag(16);
        output.WriteInt32(HardwareVersion);
      }
      if (SoftwareVersion != 0) {
        output.WriteRawTag(24);
        output.WriteInt32(SoftwareVersion);
      }
      // A zero-length ResourceLink is not written; otherwise it goes out as UTF-8 under tag 34 (4
      // << 3 | 2).
      if (ResourceLink.Length != 0) {
        output.WriteRawTag(34);
        output.WriteString(ResourceLink);
      }
      if (_unknownFields != null) _unknownFields.WriteTo(ref output);
    }
    public int CalculateSize() {
      int size = 0;
      if (ApplicationVersion != 0) size += 1 + pb::CodedOutputStream.ComputeInt32Size(ApplicationVersion);
      if (HardwareVersion != 0) size += 1 + pb::CodedOutputStream.ComputeInt32Size(HardwareVersion);
      if (SoftwareVersion != 0) size += 1 + pb::CodedOutputStream.ComputeInt32Size(SoftwareVersion);
      // Example: a three-character ASCII link costs 1 tag byte, 1 length byte and 3 data bytes, 5
      // in total.
      if (ResourceLink.Length != 0) size += 1 + pb::CodedOutputStream.ComputeStringSize(ResourceLink);
      if (_unknownFields != null) size += _unknownFields.CalculateSize();
      return size;
    }
    public void MergeFrom(IpInterfaceApplicationInfo other) {
      if (other == null) return;
      if (other.ApplicationVersion != 0) ApplicationVersion = other.ApplicationVersion;
      if (other.HardwareVersion != 0) HardwareVersion = other.HardwareVersion;
      if (other.SoftwareVersion != 0) SoftwareVersion = other.SoftwareVersion;
      // A zero-length link in other keeps the link held here.
      if (other.ResourceLink.Length != 0) ResourceLink = other.ResourceLink;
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
            ApplicationVersion = input.ReadInt32();
            break;
          }
          case 16: {
            HardwareVersion = input.ReadInt32();
            break;
          }
          case 24: {
            SoftwareVersion = input.ReadInt32();
            break;
          }
          case 34: {
            ResourceLink = input.ReadString();
            break;
          }
        }
      }
    }
  }

  public sealed partial class ApplicationInfo : pb::IMessage<ApplicationInfo>, pb::IBufferMessage {
    /// <summary>
    /// Wraps one of two application info shapes in a oneof: AutobusInfo under field 1 or IpInfo
    /// under field 2; it has no other fields.
    /// </summary>
    private static readonly pb::MessageParser<ApplicationInfo> _parser = new pb::MessageParser<ApplicationInfo>(() => new ApplicationInfo());
    private pb::UnknownFieldSet _unknownFields;
    public static pb::MessageParser<ApplicationInfo> Parser { get { return _parser; } }
    public static pbr::MessageDescriptor Descriptor {
      get { return global::be.cyladex.g3.proto.endpoints.InterfaceServiceReflection.Descriptor.MessageTypes[13]; }
    }
    pbr::MessageDescriptor pb::IMessage.Descriptor { get { return Descriptor; } }
    public ApplicationInfo() { }
    public ApplicationInfo(ApplicationInfo other) : this() {
      // Clones only the active member; when the case is None, only the unknown fields are copied.
      switch (other.InfoCase) {
        case InfoOneofCase.AutobusInfo:
          AutobusInfo = other.AutobusInfo.Clone();
          break;
        case InfoOneofCase.IpInfo:
          IpInfo = other.IpInfo.Clone();
          break;
      }
      _unknownFields = pb::UnknownFieldSet.Clone(other._unknownFields);
    }
    public ApplicationInfo Clone() { return new ApplicationInfo(this); }
    public const int AutobusInfoFieldNumber = 1;
    /// <summary>
    /// Reads null unless AutobusInfo is the active case; setting it replaces any IpInfo.
    /// </summary>
    public global::be.cyladex.g3.proto.endpoints.AutobusInterfaceApplicationInfo AutobusInfo {
      get { return infoCase_ == InfoOneofCase.AutobusInfo ? (global::be.cyladex.g3.proto.endpoints.AutobusInterfaceApplicationInfo) info_ : null; }
      set { info_ = value; infoCase_ = value == null ? InfoOneofCase.None : InfoOneofCase.AutobusInfo; }
    }
    public const int IpInfoFieldNumber = 2;
    public global::be.cyladex.g3.proto.endpoints.IpInterfaceApplicationInfo IpInfo {
      get { return infoCase_ == InfoOneofCase.IpInfo ? (global::be.cyladex.g3.proto.endpoints.IpInterfaceApplicationInfo) info_ : null; }
      set { info_ = value; infoCase_ = value == null ? InfoOneofCase.None : InfoOneofCase.IpInfo; }
    }
    /// <summary>
    /// Slot that holds either an AutobusInterfaceApplicationInfo or an IpInterfaceApplicationInfo,
    /// as infoCase_ records.
    /// </summary>
    private object info_;
    public enum InfoOneofCase {
      None = 0,
      AutobusInfo = 1,
      IpInfo = 2,
    }
    private InfoOneofCase infoCase_ = InfoOneofCase.None;
    public InfoOneofCase InfoCase { get { return infoCase_; } }
    /// <summary>
    /// Leaves both accessors reading null and the case at None.
    /// </summary>
    public void ClearInfo() {
      infoCase_ = InfoOneofCase.None;
      info_ = null;
    }
    public override bool Equals(object other) { return Equals(other as ApplicationInfo); }
    public bool Equals(ApplicationInfo other) {
      if (ReferenceEquals(other, null)) return false;
      if (ReferenceEquals(other, this)) return true;
      if (!object.Equals(AutobusInfo, other.AutobusInfo)) return false;
      if (!object.Equals(IpInfo, other.IpInfo)) return false;
      if (InfoCase != other.InfoCase) return false;
      return Equals(_unknownFields, other._unknownFields);
    }
    public override int GetHashCode() {
      int hash = 1;
      // Only the active member contributes, followed by the case number.
      if (infoCase_ == InfoOneofCase.AutobusInfo) hash ^= AutobusInfo.GetHashCode();
      if (infoCase_ == InfoOneofCase.IpInfo) hash ^= IpInfo.GetHashCode();
      hash ^= (int) infoCase_;
      if (_unknownFields != null) hash ^= _unknownFields.GetHashCode();
      return hash;
    }
    public override string ToString() { return pb::JsonFormatter.ToDiagnosticString(this); }
    public void WriteTo(pb::CodedOutputStream output) { output.WriteRawMessage(this); }
    /// <summary>
    /// At most one of the two tags, 10 or 18, is written, matching the active case.
    /// </summary>
    void pb::IBufferMessage.InternalWriteTo(ref pb::WriteContext output) {
      if (infoCase_ == InfoOneofCase.AutobusInfo) {
        output.WriteRawTag(10);
        output.WriteMessage(AutobusInfo);
      }
      if (infoCase_ == InfoOneofCase.IpInfo) {
        output.WriteRawTag(18);
        output.WriteMessage(IpInfo);
      }
      if (_unknownFields != null) _unknownFields.WriteTo(ref output);
    }
    public int CalculateSize() {
      int size = 0;
      // A present member costs 1 tag byte plus its length-prefixed size.
      if (infoCase_ == InfoOneofCase.AutobusInfo) size += 1 + pb::CodedOutputStream.ComputeMessageSize(AutobusInfo);
      if (infoCase_ == InfoOneofCase.IpInfo) size += 1 + pb::CodedOutputStream.ComputeMessageSize(IpInfo);
      if (_unknownFields != null) size += _unknownFields.CalculateSize();
      return size;
    }
    /// <summary>
    /// Same-case members are merged; a different case in other replaces the current member with a
    /// fresh merged copy.
    /// </summary>
    public void MergeFrom(ApplicationInfo other) {
      if (other == null) return;
      switch (other.InfoCase) {
        case InfoOneofCase.AutobusInfo:
          if (AutobusInfo == null) AutobusInfo = new global::be.cyladex.g3.proto.endpoints.AutobusInterfaceApplicationInfo();
          AutobusInfo.MergeFrom(other.AutobusInfo);
          break;
        case InfoOneofCase.IpInfo:
          if (IpInfo == null) IpInfo = new global::be.cyladex.g3.proto.endpoints.IpInterfaceApplicationInfo();
          IpInfo.MergeFrom(other.IpInfo);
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
          // Tag 10 reads AutobusInfo, merging into the current value only when AutobusInfo is
          // already active.
          case 10: {
            global::be.cyladex.g3.proto.endpoints.AutobusInterfaceApplicationInfo subBuilder = new global::be.cyladex.g3.proto.endpoints.AutobusInterfaceApplicationInfo();
            if (infoCase_ == InfoOneofCase.AutobusInfo) subBuilder.MergeFrom(AutobusInfo);
            input.ReadMessage(subBuilder);
            AutobusInfo = subBuilder;
            break;
          }
          case 18: {
            global::be.cyladex.g3.proto.endpoints.IpInterfaceApplicationInfo subBuilder = new global::be.cyladex.g3.proto.endpoints.IpInterfaceApplicationInfo();
            if (infoCase_ == InfoOneofCase.IpInfo) subBuilder.MergeFrom(IpInfo);
            input.ReadMessage(subBuilder);
            IpInfo = subBuilder;
            break;
          }
        }
      }
    }
  }

  public sealed partial class GetApplicationVersionInfoRequest : pb::IMessage<GetApplicationVersionInfoRequest>, pb::IBufferMessage {
    /// <summary>
    /// Request for GetApplicationVersionInfo carrying a single int32, TdsNumber, under tag 8.
    /// </summary>
    private static readonly pb::MessageParser<GetApplicationVersionInfoRequest> _parser = new pb::MessageParser<GetApplicationVersionInfoRequest>(() => new GetApplicationVersionInfoRequest());
    private pb::UnknownFieldSet _unknownFields;
    public static pb::MessageParser<GetApplicationVersionInfoRequest> Parser { get { return _parser; } }
    public static pbr::MessageDescriptor Descriptor {
      get { return global::be.cyladex.g3.proto.endpoints.InterfaceServiceReflection.Descriptor.MessageTypes[14]; }
    }
    pbr::MessageDescriptor pb::IMessage.Descriptor { get { return Descriptor; } }
    public GetApplicationVersionInfoRequest() { }
    /// <summary>
    /// A value copy of the number plus the unknown fields.
    /// </summary>
    public GetApplicationVersionInfoRequest(GetApplicationVersionInfoRequest other) : this() {
      tdsNumber_ = other.tdsNumber_;
      _unknownFields = pb::UnknownFieldSet.Clone(other._unknownFields);
    }
    public GetApplicationVersionInfoRequest Clone() { return new GetApplicationVersionInfoRequest(this); }
    public const int TdsNumberFieldNumber = 1;
    private int tdsNumber_;
    public int TdsNumber {
      get { return tdsNumber_; }
      set { tdsNumber_ = value; }
    }
    public override bool Equals(object other) { return Equals(other as GetApplicationVersionInfoRequest); }
    public bool Equals(GetApplicationVersionInfoRequest other) {
      if (ReferenceEquals(other, null)) return false;
      if (ReferenceEquals(other, this)) return true;
      if (TdsNumber != other.TdsNumber) return false;
      return Equals(_unknownFields, other._unknownFields);
    }
    public override int GetHashCode() {
      int hash = 1;
      if (TdsNumber != 0) hash ^= TdsNumber.GetHashCode();
      if (_unknownFields != null) hash ^= _unknownFields.GetHashCode();
      return hash;
    }
    public override string ToString() { return pb::JsonFormatter.ToDiagnosticString(this); }
    public void WriteTo(pb::CodedOutputStream output) { output.WriteRawMessage(this); }
    void pb::IBufferMessage.InternalWriteTo(ref pb::WriteContext output) {
      // When TdsNumber is 0, nothing is written, so the request body is zero bytes long.
      if (TdsNumber != 0) {
        output.WriteRawTag(8);
        output.WriteInt32(TdsNumber);
      }
      if (_unknownFields != null) _unknownFields.WriteTo(ref output);
    }
    public int CalculateSize() {
      int size = 0;
      // Example: TdsNumber 5 costs 1 + 1 = 2 bytes, and 200 costs 1 + 2 = 3.
      if (TdsNumber != 0) size += 1 + pb::CodedOutputStream.ComputeInt32Size(TdsNumber);
      if (_unknownFields != null) size += _unknownFields.CalculateSize();
      return size;
    }
    public void MergeFrom(GetApplicationVersionInfoRequest other) {
      if (other == null) return;
      // A zero TdsNumber in other keeps the number here.
      if (other.TdsNumber != 0) TdsNumber = other.TdsNumber;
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
            TdsNumber = input.ReadInt32();
            break;
          }
        }
      }
    }
  }

  public sealed partial class GetApplicationInfoResponse : pb::IMessage<GetApplicationInfoResponse>, pb::IBufferMessage {
    /// <summary>
    /// Response of GetApplicationVersionInfo: one map from int keys to ApplicationInfo under field
    /// 1.
    /// </summary>
    private static readonly pb::MessageParser<GetApplicationInfoResponse> _parser = new pb::MessageParser<GetApplicationInfoResponse>(() => new GetApplicationInfoResponse());
    private pb::UnknownFieldSet _unknownFields;
    public static pb::MessageParser<GetApplicationInfoResponse> Parser { get { return _parser; } }
    public static pbr::MessageDescriptor Descriptor {
      get { return global::be.cyladex.g3.proto.endpoints.InterfaceServiceReflection.Descriptor.MessageTypes[15]; }
    }
    pbr::MessageDescriptor pb::IMessage.Descriptor { get { return Descriptor; } }
    public GetApplicationInfoResponse() { }
    public GetApplicationInfoResponse(GetApplicationInfoResponse other) : this() {
      // The copy gets its own map instance.
      hardwareVersionInfoMap_ = other.hardwareVersionInfoMap_.Clone();
      _unknownFields = pb::UnknownFieldSet.Clone(other._unknownFields);
    }
    public GetApplicationInfoResponse Clone() { return new GetApplicationInfoResponse(this); }
    public const int HardwareVersionInfoMapFieldNumber = 1;
    /// <summary>
    /// Entries use tag 10 (field 1, length-delimited); inside each entry, the key is under tag 8
    /// and the ApplicationInfo under tag 18.
    /// </summary>
    private static readonly pbc::MapField<int, global::be.cyladex.g3.proto.endpoints.ApplicationInfo>.Codec _map_hardwareVersionInfoMap_codec = new pbc::MapField<int, global::be.cyladex.g3.proto.endpoints.ApplicationInfo>.Codec(pb::FieldCodec.ForInt32(8, 0), pb::FieldCodec.ForMessage(18, global::be.cyladex.g3.proto.endpoints.ApplicationInfo.Parser), 10);
    /// <summary>
    /// Fixed map instance; callers fill it through the HardwareVersionInfoMap getter.
    /// </summary>
    private readonly pbc::MapField<int, global::be.cyladex.g3.proto.endpoints.ApplicationInfo> hardwareVersionInfoMap_ = new pbc::MapField<int, global::be.cyladex.g3.proto.endpoints.ApplicationInfo>();
    public pbc::MapField<int, global::be.cyladex.g3.proto.endpoints.ApplicationInfo> HardwareVersionInfoMap { get { return hardwareVersionInfoMap_; } }
    public override bool Equals(object other) { return Equals(other as GetApplicationInfoResponse); }
    public bool Equals(GetApplicationInfoResponse other) {
      if (ReferenceEquals(other, null)) return false;
      if (ReferenceEquals(other, this)) return true;
      if (!hardwareVersionInfoMap_.Equals(other.hardwareVersionInfoMap_)) return false;
      return Equals(_unknownFields, other._unknownFields);
    }
    public override int GetHashCode() {
      int hash = 1;
      // The map hash is mixed in even when the map is empty.
      hash ^= hardwareVersionInfoMap_.GetHashCode();
      if (_unknownFields != null) hash ^= _unknownFields.GetHashCode();
      return hash;
    }
    public override string ToString() { return pb::JsonFormatter.ToDiagnosticString(this); }
    public void WriteTo(pb::CodedOutputStream output) { output.WriteRawMessage(this); }
    void pb::IBufferMessage.InternalWriteTo(ref pb::WriteContext output) {
      // Writes one tag 10 record per entry, with no other known fields.
      hardwareVersionInfoMap_.WriteTo(ref output, _map_hardwareVersionInfoMap_codec);
      if (_unknownFields != null) _unknownFields.WriteTo(ref output);
    }
    public int CalculateSize() {
      int size = 0;
      // Total size is the sum of the entry records plus any unknown fields.
      size += hardwareVersionInfoMap_.CalculateSize(_map_hardwareVersionInfoMap_codec);
      if (_unknownFields != null) size += _unknownFields.CalculateSize();
      return size;
    }
    public void MergeFrom(GetApplicationInfoResponse other) {
      if (other == null) return;
      // Entries from other are added to this map.
      hardwareVersionInfoMap_.Add(other.hardwareVersionInfoMap_);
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
            // Reads one entry per tag 10; a repeated key keeps the last value read.
            hardwareVersionInfoMap_.AddEntriesFrom(ref input, _map_hardwareVersionInfoMap_codec);
            break;
          }
        }
      }
    }
  }

  public sealed partial class GetApplicationInfosResponse : pb::IMessage<GetApplicationInfosResponse>, pb::IBufferMessage {
    /// <summary>
    /// Response of GetApplicationsVersionInfo: a map from int keys to whole
    /// GetApplicationInfoResponse messages, so it nests two levels of maps.
    /// </summary>
    private static readonly pb::MessageParser<GetApplicationInfosResponse> _parser = new pb::MessageParser<GetApplicationInfosResponse>(() => new GetApplicationInfosResponse());
    private pb::UnknownFieldSet _unknownFields;
    public static pb::MessageParser<GetApplicationInfosResponse> Parser { get { return _parser; } }
    public static pbr::MessageDescriptor Descriptor {
      get { return global::be.cyladex.g3.proto.endpoints.InterfaceServiceReflection.Descriptor.MessageTypes[16]; }
    }
    pbr::MessageDescriptor pb::IMessage.Descriptor { get { return Descriptor; } }
    public GetApplicationInfosResponse() { }
    /// <summary>
    /// Gives the copy its own outer map.
    /// </summary>
    public GetApplicationInfosResponse(GetApplicationInfosResponse other) : this() {
      tdsVersionInfoMap_ = other.tdsVersionInfoMap_.Clone();
      _unknownFields = pb::UnknownFieldSet.Clone(other._unknownFields);
    }
    public GetApplicationInfosResponse Clone() { return new GetApplicationInfosResponse(this); }
    public const int TdsVersionInfoMapFieldNumber = 1;
    /// <summary>
    /// Outer entries use tag 10, with the key under tag 8 and the nested response under tag 18,
    /// which in turn holds its own tag 10 entries.
    /// </summary>
    private static readonly pbc::MapField<int, global::be.cyladex.g3.proto.endpoints.GetApplicationInfoResponse>.Codec _map_tdsVersionInfoMap_codec = new pbc::MapField<int, global::be.cyladex.g3.proto.endpoints.GetApplicationInfoResponse>.Codec(pb::FieldCodec.ForInt32(8, 0), pb::FieldCodec.ForMessage(18, global::be.cyladex.g3.proto.endpoints.GetApplicationInfoResponse.Parser), 10);
    private readonly pbc::MapField<int, global::be.cyladex.g3.proto.endpoints.GetApplicationInfoResponse> tdsVersionInfoMap_ = new pbc::MapField<int, global::be.cyladex.g3.proto.endpoints.GetApplicationInfoResponse>();
    public pbc::MapField<int, global::be.cyladex.g3.proto.endpoints.GetApplicationInfoResponse> TdsVersionInfoMap { get { return tdsVersionInfoMap_; } }
    public override bool Equals(object other) { return Equals(other as GetApplicationInfosResponse); }
    public bool Equals(GetApplicationInfosResponse other) {
      if (ReferenceEquals(other, null)) return false;
      if (ReferenceEquals(other, this)) return true;
      if (!tdsVersionInfoMap_.Equals(other.tdsVersionInfoMap_)) return false;
      return Equals(_unknownFields, other._unknownFields);
    }
    public override int GetHashCode() {
      int hash = 1;
      hash ^= tdsVersionInfoMap_.GetHashCode();
      if (_unknownFields != null) hash ^= _unknownFields.GetHashCode();
      return hash;
    }
    public override string ToString() { return pb::JsonFormatter.ToDiagnosticString(this); }
    public void WriteTo(pb::CodedOutputStream output) { output.WriteRawMessage(this); }
    void pb::IBufferMessage.InternalWriteTo(ref pb::WriteContext output) {
      // Each outer entry writes its nested response, which writes its inner map in turn.
      tdsVersionInfoMap_.WriteTo(ref output, _map_tdsVersionInfoMap_codec);
      if (_unknownFields != null) _unknownFields.WriteTo(ref output);
    }
    public int CalculateSize() {
      int size = 0;
      // The size recurses through the inner maps through the codec.
      size += tdsVersionInfoMap_.CalculateSize(_map_tdsVersionInfoMap_codec);
      if (_unknownFields != null) size += _unknownFields.CalculateSize();
      return size;
    }
    public void MergeFrom(GetApplicationInfosResponse other) {
      if (other == null) return;
      // Outer entries from other are added here.
      tdsVersionInfoMap_.Add(other.tdsVersionInfoMap_);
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
            // Parsing each outer entry parses the inner response completely, inner map included.
            tdsVersionInfoMap_.AddEntriesFrom(ref input, _map_tdsVersionInfoMap_codec);
            break;
          }
        }
      }
    }
  }

  public sealed partial class DaliMessage : pb::IMessage<DaliMessage>, pb::IBufferMessage {
    /// <summary>
    /// One DALI exchange request: the target InterfaceAddress, a DaliAddress and a DaliCommand as
    /// ints, and an IsResponseExpected flag, under tags 10, 16, 24 and 32.
    /// </summary>
    private static readonly pb::MessageParser<DaliMessage> _parser = new pb::MessageParser<DaliMessage>(() => new DaliMessage());
    private pb::UnknownFieldSet _unknownFields;
    public static pb::MessageParser<DaliMessage> Parser { get { return _parser; } }
    public static pbr::MessageDescriptor Descriptor {
      get { return global::be.cyladex.g3.proto.endpoints.InterfaceServiceReflection.Descriptor.MessageTypes[17]; }
    }
    pbr::MessageDescriptor pb::IMessage.Descriptor { get { return Descriptor; } }
    public DaliMessage() { }
    public DaliMessage(DaliMessage other) : this() {
      // InterfaceAddress is cloned; the other three fields are copied by value.
      interfaceAddress_ = other.interfaceAddress_ != null ? other.interfaceAddress_.Clone() : null;
      daliAddress_ = other.daliAddress_;
      daliCommand_ = other.daliCommand_;
      isResponseExpected_ = other.isResponseExpected_;
      _unknownFields = pb::UnknownFieldSet.Clone(other._unknownFields);
    }
    public DaliMessage Clone() { return new DaliMessage(this); }
    public const int InterfaceAddressFieldNumber = 1;
    private global::be.cyladex.g3.proto.endpoints.BusAddress interfaceAddress_;
    public global::be.cyladex.g3.proto.endpoints.BusAddress InterfaceAddress {
      get { return interfaceAddress_; }
      set { interfaceAddress_ = value; }
    }
    public const int DaliAddressFieldNumber = 2;
    private int daliAddress_;
    public int DaliAddress {
      get { return daliAddress_; }
      set { daliAddress_ = value; }
    }
    public const int DaliCommandFieldNumber = 3;
    private int daliCommand_;
    public int DaliCommand {
      get { return daliCommand_; }
      set { daliCommand_ = value; }
    }
    public const int IsResponseExpectedFieldNumber = 4;
    /// <summary>
    /// Defaults to false, which is not written, so a receiver sees the flag only when it is true.
    /// </summary>
    private bool isResponseExpected_;
    public bool IsResponseExpected {
      get { return isResponseExpected_; }
      set { isResponseExpected_ = value; }
    }
    public override bool Equals(object other) { return Equals(other as DaliMessage); }
    public bool Equals(DaliMessage other) {
      if (ReferenceEquals(other, null)) return false;
      if (ReferenceEquals(other, this)) return true;
      // Compares the nested address by content, then the three scalars and the unknown fields.
      if (!object.Equals(InterfaceAddress, other.InterfaceAddress)) return false;
      if (DaliAddress != other.DaliAddress) return false;
      if (DaliCommand != other.DaliCommand) return false;
      if (IsResponseExpected != other.IsResponseExpected) return false;
      return Equals(_unknownFields, other._unknownFields);
    }
    public override int GetHashCode() {
      int hash = 1;
      if (interfaceAddress_ != null) hash ^= InterfaceAddress.GetHashCode();
      if (DaliAddress != 0) hash ^= DaliAddress.GetHashCode();
      if (DaliCommand != 0) hash ^= DaliCommand.GetHashCode();
      // Only a true flag contributes to the hash, matching what gets written.
      if (IsResponseExpected != false) hash ^= IsResponseExpected.GetHashCode();
      if (_unknownFields != null) hash ^= _unknownFields.GetHashCode();
      return hash;
    }
    public override string ToString() { return pb::JsonFormatter.ToDiagnosticString(this); }
    public void WriteTo(pb::CodedOutputStream output) { output.WriteRawMessage(this); }
    void pb::IBufferMessage.InternalWriteTo(ref pb::WriteContext output) {
      // Writes the address first, then each nonzero scalar with its varint tag.
      if (interfaceAddress_ != null) {
        output.WriteRawTag(10);
        output.WriteMessage(InterfaceAddress);
      }
      if (DaliAddress != 0) {
        output.WriteRawTag(16);
        output.WriteInt32(DaliAddress);
      }
      if (DaliCommand != 0) {
        output.WriteRawTag(24);
        output.WriteInt32(DaliCommand);
      }
      // A true flag is written as tag 32 plus one byte, 2 bytes in total.
      if (IsResponseExpected != false) {
        output.WriteRawTag(32);
        output.WriteBool(IsResponseExpected);
      }
      if (_unknownFields != null) _unknownFields.WriteTo(ref output);
    }
    /// <summary>
    /// Example: an absent address, DaliAddress 10, DaliCommand 144 and the flag true give (1 + 1) +
    /// (1 + 2) + (1 + 1) = 7 bytes.
    /// </summary>
    public int CalculateSize() {
      int size = 0;
      if (interfaceAddress_ != null) size += 1 + pb::CodedOutputStream.ComputeMessageSize(InterfaceAddress);
      if (DaliAddress != 0) size += 1 + pb::CodedOutputStream.ComputeInt32Size(DaliAddress);
      if (DaliCommand != 0) size += 1 + pb::CodedOutputStream.ComputeInt32Size(DaliCommand);
      if (IsResponseExpected != false) size += 1 + pb::CodedOutputStream.ComputeBoolSize(IsResponseExpected);
      if (_unknownFields != null) size += _unknownFields.CalculateSize();
      return size;
    }
    /// <summary>
    /// The address is merged recursively; the scalars follow the rule that defaults do not
    /// overwrite.
    /// </summary>
    public void MergeFrom(DaliMessage other) {
      if (other == null) return;
      if (other.interfaceAddress_ != null) {
        if (interfaceAddress_ == null) InterfaceAddress = new global::be.cyladex.g3.proto.endpoints.BusAddress();
        InterfaceAddress.MergeFrom(other.InterfaceAddress);
      }
      if (other.DaliAddress != 0) DaliAddress = other.DaliAddress;
      if (other.DaliCommand != 0) DaliCommand = other.DaliCommand;
      // A false flag in other cannot clear a true flag here.
      if (other.IsResponseExpected != false) IsResponseExpected = other.IsResponseExpected;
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
            // A repeated address record merges into the existing InterfaceAddress.
            if (interfaceAddress_ == null) InterfaceAddress = new global::be.cyladex.g3.proto.endpoints.BusAddress();
            input.ReadMessage(InterfaceAddress);
            break;
          }
          case 16: {
            DaliAddress = input.ReadInt32();
            break;
          }
          case 24: {
            DaliCommand = input.ReadInt32();
            break;
          }
          case 32: {
            IsResponseExpected = input.ReadBool();
            break;
          }
        }
      }
    }
  }

  public sealed partial class TestCodeRequest : pb::IMessage<TestCodeRequest>, pb::IBufferMessage {
    /// <summary>
    /// Request for TestIrCode: the target InterfaceAddress plus the code bytes to send, under tags
    /// 10 and 18.
    /// </summary>
    private static readonly pb::MessageParser<TestCodeRequest> _parser = new pb::MessageParser<TestCodeRequest>(() => new TestCodeRequest());
    private pb::UnknownFieldSet _unknownFields;
    public static pb::MessageParser<TestCodeRequest> Parser { get { return _parser; } }
    public static pbr::MessageDescriptor Descriptor {
      get { return global::be.cyladex.g3.proto.endpoints.InterfaceServiceReflection.Descriptor.MessageTypes[18]; }
    }
    pbr::MessageDescriptor pb::IMessage.Descriptor { get { return Descriptor; } }
    public TestCodeRequest() { }
    /// <summary>
    /// Code is copied by reference, which is enough because ByteString is immutable.
    /// </summary>
    public TestCodeRequest(TestCodeRequest other) : this() {
      interfaceAddress_ = other.interfaceAddress_ != null ? other.interfaceAddress_.Clone() : null;
      code_ = other.code_;
      _unknownFields = pb::UnknownFieldSet.Clone(other._unknownFields);
    }
    public TestCodeRequest Clone() { return new TestCodeRequest(this); }
    public const int InterfaceAddressFieldNumber = 1;
    private global::be.cyladex.g3.proto.endpoints.BusAddress interfaceAddress_;
    public global::be.cyladex.g3.proto.endpoints.BusAddress InterfaceAddress {
      get { return interfaceAddress_; }
      set { interfaceAddress_ = value; }
    }
    public const int CodeFieldNumber = 2;
    /// <summary>
    /// Starts as ByteString.Empty, never null, so the Length checks below always have a value to
    /// read.
    /// </summary>
    private pb::ByteString code_ = pb::ByteString.Empty;
    public pb::ByteString Code {
      get { return code_; }
      // Rejects null through CheckNotNull; use ByteString.Empty for no code.
      set { code_ = pb::ProtoPreconditions.CheckNotNull(value, "value"); }
    }
    public override bool Equals(object other) { return Equals(other as TestCodeRequest); }
    public bool Equals(TestCodeRequest other) {
      if (ReferenceEquals(other, null)) return false;
      if (ReferenceEquals(other, this)) return true;
      if (!object.Equals(InterfaceAddress, other.InterfaceAddress)) return false;
      // ByteString equality compares the bytes, not the references.
      if (Code != other.Code) return false;
      return Equals(_unknownFields, other._unknownFields);
    }
    public override int GetHashCode() {
      int hash = 1;
      if (interfaceAddress_ != null) hash ^= InterfaceAddress.GetHashCode();
      if (Code.Length != 0) hash ^= Code.GetHashCode();
      if (_unknownFields != null) hash ^= _unknownFields.GetHashCode();
      return hash;
    }
    public override string ToString() { return pb::JsonFormatter.ToDiagnosticString(this); }
    public void WriteTo(pb::CodedOutputStream output) { output.WriteRawMessage(this); }
    void pb::IBufferMessage.InternalWriteTo(ref pb::WriteContext output) {
      if (interfaceAddress_ != null) {
        output.WriteRawTag(10);
        output.WriteMessage(InterfaceAddress);
      }
      // Zero-length code is not written, in contrast with IrCodeRecorded, where an active empty
      // code is still sent.
      if (Code.Length != 0) {
        output.WriteRawTag(18);
        output.WriteBytes(Code);
      }
      if (_unknownFields != null) _unknownFields.WriteTo(ref output);
    }
    public int CalculateSize() {
      int size = 0;
      if (interfaceAddress_ != null) size += 1 + pb::CodedOutputStream.ComputeMessageSize(InterfaceAddress);
      // Example: 3 code bytes cost 1 tag byte, 1 length byte and 3 data bytes, 5 in total.
      if (Code.Length != 0) size += 1 + pb::CodedOutputStream.ComputeBytesSize(Code);
      if (_unknownFields != null) size += _unknownFields.CalculateSize();
      return size;
    }
    public void MergeFrom(TestCodeRequest other) {
      if (other == null) return;
      if (other.interfaceAddress_ != null) {
        if (interfaceAddress_ == null) InterfaceAddress = new global::be.cyladex.g3.proto.endpoints.BusAddress();
        InterfaceAddress.MergeFrom(other.InterfaceAddress);
      }
      // Non-empty code from other replaces the code here, while empty code leaves it unchanged.
      if (other.Code.Length != 0) Code = other.Code;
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
            if (interfaceAddress_ == null) InterfaceAddress = new global::be.cyladex.g3.proto.endpoints.BusAddress();
            input.ReadMessage(InterfaceAddress);
            break;
          }
          // ReadBytes returns a new ByteString that replaces any earlier value.
          case 18: {
            Code = input.ReadBytes();
            break;
          }
        }
      }
    }
  }

  public sealed partial class IrProgress : pb::IMessage<IrProgress>, pb::IBufferMessage {
    /// <summary>
    /// A progress pair, Count and Total as int32 under tags 8 and 16.
    /// </summary>
    private static readonly pb::MessageParser<IrProgress> _parser = new pb::MessageParser<IrProgress>(() => new IrProgress());
    private pb::UnknownFieldSet _unknownFields;
    public static pb::MessageParser<IrProgress> Parser { get { return _parser; } }
    public static pbr::MessageDescriptor Descriptor {
      get { return global::be.cyladex.g3.proto.endpoints.InterfaceServiceReflection.Descriptor.MessageTypes[19]; }
    }
    pbr::MessageDescriptor pb::IMessage.Descriptor { get { return Descriptor; } }
    public IrProgress() { }
    /// <summary>
    /// Both counters are copied by value.
    /// </summary>
    public IrProgress(IrProgress other) : this() {
      count_ = other.count_;
      total_ = other.total_;
      _unknownFields = pb::UnknownFieldSet.Clone(other._unknownFields);
    }
    public IrProgress Clone() { return new IrProgress(this); }
    public const int CountFieldNumber = 1;
    private int count_;
    public int Count {
      get { return count_; }
      set { count_ = value; }
    }
    public const int TotalFieldNumber = 2;
    private int total_;
    public int Total {
      get { return total_; }
      set { total_ = value; }
    }
    public override bool Equals(object other) { return Equals(other as IrProgress); }
    public bool Equals(IrProgress other) {
      if (ReferenceEquals(other, null)) return false;
      if (ReferenceEquals(other, this)) return true;
      if (Count != other.Count) return false;
      if (Total != other.Total) return false;
      return Equals(_unknownFields, other._unknownFields);
    }
    public override int GetHashCode() {
      int hash = 1;
      if (Count != 0) hash ^= Count.GetHashCode();
      if (Total != 0) hash ^= Total.GetHashCode();
      if (_unknownFields != null) hash ^= _unknownFields.GetHashCode();
      return hash;
    }
    public override string ToString() { return pb::JsonFormatter.ToDiagnosticString(this); }
    public void WriteTo(pb::CodedOutputStream output) { output.WriteRawMessage(this); }
    void pb::IBufferMessage.InternalWriteTo(ref pb::WriteContext output) {
      // Zero counters are not written, so progress 0 of 0 serializes to nothing.
      if (Count != 0) {
        output.WriteRawTag(8);
        output.WriteInt32(Count);
      }
      if (Total != 0) {
        output.WriteRawTag(16);
        output.WriteInt32(Total);
      }
      if (_unknownFields != null) _unknownFields.WriteTo(ref output);
    }
    public int CalculateSize() {
      int size = 0;
      // Example: Count 5 and Total 128 give (1 + 1) + (1 + 2) = 5 bytes, since 128 needs a second
      // varint byte.
      if (Count != 0) size += 1 + pb::CodedOutputStream.ComputeInt32Size(Count);
      if (Total != 0) size += 1 + pb::CodedOutputStream.ComputeInt32Size(Total);
      if (_unknownFields != null) size += _unknownFields.CalculateSize();
      return size;
    }
    public void MergeFrom(IrProgress other) {
      if (other == null) return;
      // A zero count in other does not reset the count here.
      if (other.Count != 0) Count = other.Count;
      if (other.Total != 0) Total = other.Total;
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
            // A repeated Count or Total tag overwrites the earlier value.
            Count = input.ReadInt32();
            break;
          }
          case 16: {
            Total = input.ReadInt32();
            break;
          }
        }
      }
    }
  }

  public sealed partial class IrCodeRecorded : pb::IMessage<IrCodeRecorded>, pb::IBufferMessage {
    /// <summary>
    /// Result of a recording attempt: an IrCodeStatus plus, in a oneof, the recorded code bytes, so
    /// an absent code can be told apart from an empty one.
    /// </summary>
    private static readonly pb::MessageParser<IrCodeRecorded> _parser = new pb::MessageParser<IrCodeRecorded>(() => new IrCodeRecorded());
    private pb::UnknownFieldSet _unknownFields;
    public static pb::MessageParser<IrCodeRecorded> Parser { get { return _parser; } }
    public static pbr::MessageDescriptor Descriptor {
      get { return global::be.cyladex.g3.proto.endpoints.InterfaceServiceReflection.Descriptor.MessageTypes[20]; }
    }
    pbr::MessageDescriptor pb::IMessage.Descriptor { get { return Descriptor; } }
    public IrCodeRecorded() { }
    /// <summary>
    /// Code is copied only when its case is active; the ByteString itself is shared, since it
    /// cannot change.
    /// </summary>
    public IrCodeRecorded(IrCodeRecorded other) : this() {
      result_ = other.result_;
      switch (other.RecordedCodeCase) {
        case RecordedCodeOneofCase.Code:
          Code = other.Code;
          break;
      }
      _unknownFields = pb::UnknownFieldSet.Clone(other._unknownFields);
    }
    public IrCodeRecorded Clone() { return new IrCodeRecorded(this); }
    public const int ResultFieldNumber = 1;
    /// <summary>
    /// Starts at Ready, the zero status, which is not written.
    /// </summary>
    private global::be.cyladex.g3.proto.endpoints.IrCodeStatus result_ = global::be.cyladex.g3.proto.endpoints.IrCodeStatus.Ready;
    public global::be.cyladex.g3.proto.endpoints.IrCodeStatus Result {
      get { return result_; }
      set { result_ = value; }
    }
    public const int CodeFieldNumber = 2;
    /// <summary>
    /// Reads ByteString.Empty when no code is set. The setter rejects null and marks the case
    /// active even for empty bytes; use ClearRecordedCode to remove the code.
    /// </summary>
    public pb::ByteString Code {
      get { return recordedCodeCase_ == RecordedCodeOneofCase.Code ? (pb::ByteString) recordedCode_ : pb::ByteString.Empty; }
      set { recordedCode_ = pb::ProtoPreconditions.CheckNotNull(value, "value"); recordedCodeCase_ = RecordedCodeOneofCase.Code; }
    }
    /// <summary>
    /// Holds the ByteString while the case is Code and null otherwise.
    /// </summary>
    private object recordedCode_;
    public enum RecordedCodeOneofCase {
      None = 0,
      Code = 2,
    }
    private RecordedCodeOneofCase recordedCodeCase_ = RecordedCodeOneofCase.None;
    public RecordedCodeOneofCase RecordedCodeCase { get { return recordedCodeCase_; } }
    /// <summary>
    /// After clearing, Code reads Empty again, RecordedCodeCase is None, and nothing is written for
    /// the code.
    /// </summary>
    public void ClearRecordedCode() {
      recordedCodeCase_ = RecordedCodeOneofCase.None;
      recordedCode_ = null;
    }
    public override bool Equals(object other) { return Equals(other as IrCodeRecorded); }
    public bool Equals(IrCodeRecorded other) {
      if (ReferenceEquals(other, null)) return false;
      if (ReferenceEquals(other, this)) return true;
      if (Result != other.Result) return false;
      // Both accessors read Empty when unset, so the case check that follows separates an active
      // empty code from no code.
      if (Code != other.Code) return false;
      if (RecordedCodeCase != other.RecordedCodeCase) return false;
      return Equals(_unknownFields, other._unknownFields);
    }
    public override int GetHashCode() {
      int hash = 1;
      if (Result != global::be.cyladex.g3.proto.endpoints.IrCodeStatus.Ready) hash ^= Result.GetHashCode();
      // The code hash counts only while the case is active; the case number is mixed in as well.
      if (recordedCodeCase_ == RecordedCodeOneofCase.Code) hash ^= Code.GetHashCode();
      hash ^= (int) recordedCodeCase_;
      if (_unknownFields != null) hash ^= _unknownFields.GetHashCode();
      return hash;
    }
    public override string ToString() { return pb::JsonFormatter.ToDiagnosticString(this); }
    public void WriteTo(pb::CodedOutputStream output) { output.WriteRawMessage(this); }
    void pb::IBufferMessage.InternalWriteTo(ref pb::WriteContext output) {
      if (Result != global::be.cyladex.g3.proto.endpoints.IrCodeStatus.Ready) {
        output.WriteRawTag(8);
        output.WriteEnum((int) Result);
      }
      // An active code is written even when empty, as tag 18 followed by length 0.
      if (recordedCodeCase_ == RecordedCodeOneofCase.Code) {
        output.WriteRawTag(18);
        output.WriteBytes(Code);
      }
      if (_unknownFields != null) _unknownFields.WriteTo(ref output);
    }
    public int CalculateSize() {
      int size = 0;
      if (Result != global::be.cyladex.g3.proto.endpoints.IrCodeStatus.Ready) size += 1 + pb::CodedOutputStream.ComputeEnumSize((int) Result);
      // Example: a status of Ok (1) and a 4-byte code give (1 + 1) + (1 + 1 + 4) = 8 bytes.
      if (recordedCodeCase_ == RecordedCodeOneofCase.Code) size += 1 + pb::CodedOutputStream.ComputeBytesSize(Code);
      if (_unknownFields != null) size += _unknownFields.CalculateSize();
      return size;
    }
    public void MergeFrom(IrCodeRecorded other) {
      if (other == null) return;
      // A Ready status in other keeps the status here; an active code in other replaces the code
      // here.
      if (other.Result != global::be.cyladex.g3.proto.endpoints.IrCodeStatus.Ready) Result = other.Result;
      switch (other.RecordedCodeCase) {
        case RecordedCodeOneofCase.Code:
          Code = other.Code;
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
          case 8: {
            Result = (global::be.cyladex.g3.proto.endpoints.IrCodeStatus) input.ReadEnum();
            break;
          }
          case 18: {
            // Setting through the property also marks the case as Code.
            Code = input.ReadBytes();
            break;
          }
        }
      }
    }
  }

  public sealed partial class DaliResponse : pb::IMessage<DaliResponse>, pb::IBufferMessage {
    /// <summary>
    /// Reply to SendDaliMessage: a ResponseStatus enum plus, in a oneof, an int Response, so a
    /// received 0 can be told apart from no response.
    /// </summary>
    private static readonly pb::MessageParser<DaliResponse> _parser = new pb::MessageParser<DaliResponse>(() => new DaliResponse());
    private pb::UnknownFieldSet _unknownFields;
    public static pb::MessageParser<DaliResponse> Parser { get { return _parser; } }
    public static pbr::MessageDescriptor Descriptor {
      get { return global::be.cyladex.g3.proto.endpoints.InterfaceServiceReflection.Descriptor.MessageTypes[23]; }
    }
    pbr::MessageDescriptor pb::IMessage.Descriptor { get { return Descriptor; } }
    public DaliResponse() { }
    /// <summary>
    /// Copies the status, and the Response only when its case is active.
    /// </summary>
    public DaliResponse(DaliResponse other) : this() {
      responseStatus_ = other.responseStatus_;
      switch (other.ResponseDataCase) {
        case ResponseDataOneofCase.Response:
          Response = other.Response;
          break;
      }
      _unknownFields = pb::UnknownFieldSet.Clone(other._unknownFields);
    }
    public DaliResponse Clone() { return new DaliResponse(this); }
    public const int ResponseStatusFieldNumber = 1;
    /// <summary>
    /// Starts at NoDataAvailable, the zero value, which is not written.
    /// </summary>
    private global::be.cyladex.g3.proto.endpoints.DaliResponse.Types.ResponseStatus responseStatus_ = global::be.cyladex.g3.proto.endpoints.DaliResponse.Types.ResponseStatus.NoDataAvailable;
    public global::be.cyladex.g3.proto.endpoints.DaliResponse.Types.ResponseStatus ResponseStatus {
      get { return responseStatus_; }
      set { responseStatus_ = value; }
    }
    public const int ResponseFieldNumber = 2;
    /// <summary>
    /// Stored boxed in the oneof slot; reading returns 0 when unset, and assigning marks the case
    /// active even for 0.
    /// </summary>
    public int Response {
      get { return responseDataCase_ == ResponseDataOneofCase.Response ? (int) responseData_ : 0; }
      set { responseData_ = value; responseDataCase_ = ResponseDataOneofCase.Response; }
    }
    /// <summary>
    /// Holds the boxed int while the case is Response and null otherwise.
    /// </summary>
    private object responseData_;
    public enum ResponseDataOneofCase {
      None = 0,
      Response = 2,
    }
    private ResponseDataOneofCase responseDataCase_ = ResponseDataOneofCase.None;
    public ResponseDataOneofCase ResponseDataCase { get { return responseDataCase_; } }
    /// <summary>
    /// Returns Response to reading 0 with the case at None, and removes it from the wire.
    /// </summary>
    public void ClearResponseData() {
      responseDataCase_ = ResponseDataOneofCase.None;
      responseData_ = null;
    }
    public override bool Equals(object other) { return Equals(other as DaliResponse); }
    public bool Equals(DaliResponse other) {
      if (ReferenceEquals(other, null)) return false;
      if (ReferenceEquals(other, this)) return true;
      if (ResponseStatus != other.ResponseStatus) return false;
      // An unset Response and a set 0 both read 0, so the case comparison that follows is what
      // separates them.
      if (Response != other.Response) return false;
      if (ResponseDataCase != other.ResponseDataCase) return false;
      return Equals(_unknownFields, other._unknownFields);
    }
    public override int GetHashCode() {
      int hash = 1;
      if (ResponseStatus != global::be.cyladex.g3.proto.endpoints.DaliResponse.Types.ResponseStatus.NoDataAvailable) hash ^= ResponseStatus.GetHashCode();
      // The response value counts only while active, then the case number.
      if (responseDataCase_ == ResponseDataOneofCase.Response) hash ^= Response.GetHashCode();
      hash ^= (int) responseDataCase_;
      if (_unknownFields != null) hash ^= _unknownFields.GetHashCode();
      return hash;
    }
    public override string ToString() { return pb::JsonFormatter.ToDiagnosticString(this); }
    public void WriteTo(pb::CodedOutputStream output) { output.WriteRawMessage(this); }
    void pb::IBufferMessage.InternalWriteTo(ref pb::WriteContext output) {
      if (ResponseStatus != global::be.cyladex.g3.proto.endpoints.DaliResponse.Types.ResponseStatus.NoDataAvailable) {
        output.WriteRawTag(8);
        output.WriteEnum((int) ResponseStatus);
      }
      // An active Response is written even when 0, as tag 16 followed by one zero byte.
      if (responseDataCase_ == ResponseDataOneofCase.Response) {
        output.WriteRawTag(16);
        output.WriteInt32(Response);
      }
      if (_unknownFields != null) _unknownFields.WriteTo(ref output);
    }
    public int CalculateSize() {
      int size = 0;
      if (ResponseStatus != global::be.cyladex.g3.proto.endpoints.DaliResponse.Types.ResponseStatus.NoDataAvailable) size += 1 + pb::CodedOutputStream.ComputeEnumSize((int) ResponseStatus);
      // Example: status Ok (2) with Response 255 costs (1 + 1) + (1 + 2) = 5 bytes.
      if (responseDataCase_ == ResponseDataOneofCase.Response) size += 1 + pb::CodedOutputStream.ComputeInt32Size(Response);
      if (_unknownFields != null) size += _unknownFields.CalculateSize();
      return size;
    }
    public void MergeFrom(DaliResponse other) {
      if (other == null) return;
      // A NoDataAvailable status in other keeps the status here; an active Response in other is
      // always copied, 0 included.
      if (other.ResponseStatus != global::be.cyladex.g3.proto.endpoints.DaliResponse.Types.ResponseStatus.NoDataAvailable) ResponseStatus = other.ResponseStatus;
      switch (other.ResponseDataCase) {
        case ResponseDataOneofCase.Response:
          Response = other.Response;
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
          case 8: {
            ResponseStatus = (global::be.cyladex.g3.proto.endpoints.DaliResponse.Types.ResponseStatus) input.ReadEnum();
            break;
          }
          case 16: {
            // Assigning through the property also sets the case, so a received 0 is kept as
            // present.
            Response = input.ReadInt32();
            break;
          }
        }
      }
    }
    public static partial class Types {
      /// <summary>
      /// NO_DATA_AVAILABLE is 0 and so the default; OK is 2 on the wire, not 0.
      /// </summary>
      public enum ResponseStatus {
        [pbr::OriginalName("NO_DATA_AVAILABLE")] NoDataAvailable = 0,
        [pbr::OriginalName("NO_ANSWER")] NoAnswer = 1,
        [pbr::OriginalName("OK")] Ok = 2,
        [pbr::OriginalName("INVALID_ANSWER")] InvalidAnswer = 3,
      }
    }
  }

  public static partial class InterfaceService
  {
    /// <summary>
    /// Service part of every call path for the twelve methods below; client and server must use the
    /// same string.
    /// </summary>
    static readonly string __ServiceName = "be.cyladex.g3.endpoints.services.InterfaceService";
    /// <summary>
    /// Serializes any message for the marshallers below, writing directly into the transport buffer
    /// when the type supports it.
    /// </summary>
    static void __Helper_SerializeMessage(global::Google.Protobuf.IMessage message, grpc::SerializationContext context)
    {
      if (message is global::Google.Protobuf.IBufferMessage)
      {
        // The size is fixed before writing; a message whose CalculateSize disagrees with its
        // InternalWriteTo would break the framing here.
        context.SetPayloadLength(message.CalculateSize());
        global::Google.Protobuf.MessageExtensions.WriteTo(message, context.GetBufferWriter());
        context.Complete();
        return;
      }
      // Types without IBufferMessage pay for one intermediate byte array.
      context.Complete(global::Google.Protobuf.MessageExtensions.ToByteArray(message));
    }
    static class __Helper_MessageCache<T>
    {
      /// <summary>
      /// Cached per message type through the generic static class, so the reflection check runs
      /// once per T.
      /// </summary>
      public static readonly bool IsBufferMessage = global::System.Reflection.IntrospectionExtensions.GetTypeInfo(typeof(global::Google.Protobuf.IBufferMessage)).IsAssignableFrom(typeof(T));
    }
    /// <summary>
    /// Parses the received payload; buffer-capable types read the sequence directly, without a
    /// copy.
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
    /// Request marshaller for the six methods that take a bare BusAddress.
    /// </summary>
    static readonly grpc::Marshaller<global::be.cyladex.g3.proto.endpoints.BusAddress> __Marshaller_be_cyladex_g3_endpoints_BusAddress = grpc::Marshallers.Create(__Helper_SerializeMessage, context => __Helper_DeserializeMessage(context, global::be.cyladex.g3.proto.endpoints.BusAddress.Parser));
    /// <summary>
    /// Used both for Empty requests and for the Empty replies of the command-style methods.
    /// </summary>
    static readonly grpc::Marshaller<global::Google.Protobuf.WellKnownTypes.Empty> __Marshaller_google_protobuf_Empty = grpc::Marshallers.Create(__Helper_SerializeMessage, context => __Helper_DeserializeMessage(context, global::Google.Protobuf.WellKnownTypes.Empty.Parser));
    static readonly grpc::Marshaller<global::be.cyladex.g3.proto.endpoints.GetApplicationVersionInfoRequest> __Marshaller_be_cyladex_g3_endpoints_services_GetApplicationVersionInfoRequest = grpc::Marshallers.Create(__Helper_SerializeMessage, context => __Helper_DeserializeMessage(context, global::be.cyladex.g3.proto.endpoints.GetApplicationVersionInfoRequest.Parser));
    static readonly grpc::Marshaller<global::be.cyladex.g3.proto.endpoints.GetApplicationInfoResponse> __Marshaller_be_cyladex_g3_endpoints_services_GetApplicationInfoResponse = grpc::Marshallers.Create(__Helper_SerializeMessage, context => __Helper_DeserializeMessage(context, global::be.cyladex.g3.proto.endpoints.GetApplicationInfoResponse.Parser));
    static readonly grpc::Marshaller<global::be.cyladex.g3.proto.endpoints.GetApplicationInfosResponse> __Marshaller_be_cyladex_g3_endpoints_services_GetApplicationInfosResponse = grpc::Marshallers.Create(__Helper_SerializeMessage, context => __Helper_DeserializeMessage(context, global::be.cyladex.g3.proto.endpoints.GetApplicationInfosResponse.Parser));
    static readonly grpc::Marshaller<global::be.cyladex.g3.proto.endpoints.StartApplicationUpgradeRequest> __Marshaller_be_cyladex_g3_endpoints_services_StartApplicationUpgradeRequest = grpc::Marshallers.Create(__Helper_SerializeMessage, context => __Helper_DeserializeMessage(context, global::be.cyladex.g3.proto.endpoints.StartApplicationUpgradeRequest.Parser));
    static readonly grpc::Marshaller<global::be.cyladex.g3.proto.endpoints.DaliMessage> __Marshaller_be_cyladex_g3_endpoints_services_DaliMessage = grpc::Marshallers.Create(__Helper_SerializeMessage, context => __Helper_DeserializeMessage(context, global::be.cyladex.g3.proto.endpoints.DaliMessage.Parser));
    static readonly grpc::Marshaller<global::be.cyladex.g3.proto.endpoints.DaliResponse> __Marshaller_be_cyladex_g3_endpoints_services_DaliResponse = grpc::Marshallers.Create(__Helper_SerializeMessage, context => __Helper_DeserializeMessage(context, global::be.cyladex.g3.proto.endpoints.DaliResponse.Parser));
    static readonly grpc::Marshaller<global::be.cyladex.g3.proto.endpoints.TestCodeRequest> __Marshaller_be_cyladex_g3_endpoints_services_TestCodeRequest = grpc::Marshallers.Create(__Helper_SerializeMessage, context => __Helper_DeserializeMessage(context, global::be.cyladex.g3.proto.endpoints.TestCodeRequest.Parser));
    static readonly grpc::Marshaller<global::be.cyladex.g3.proto.endpoints.SendInterfaceMessageRequest> __Marshaller_be_cyladex_g3_endpoints_services_SendInterfaceMessageRequest = grpc::Marshallers.Create(__Helper_SerializeMessage, context => __Helper_DeserializeMessage(context, global::be.cyladex.g3.proto.endpoints.SendInterfaceMessageRequest.Parser));
    /// <summary>
    /// Response marshaller for Listen; every streamed message arrives wrapped in Any.
    /// </summary>
    static readonly grpc::Marshaller<global::Google.Protobuf.WellKnownTypes.Any> __Marshaller_google_protobuf_Any = grpc::Marshallers.Create(__Helper_SerializeMessage, context => __Helper_DeserializeMessage(context, global::Google.Protobuf.WellKnownTypes.Any.Parser));
    /// <summary>
    /// Unary call that sends a BusAddress and gets back only Empty, so success or an RpcException
    /// is the whole result.
    /// </summary>
    static readonly grpc::Method<global::be.cyladex.g3.proto.endpoints.BusAddress, global::Google.Protobuf.WellKnownTypes.Empty> __Method_CancelApplicationUpgrade = new grpc::Method<global::be.cyladex.g3.proto.endpoints.BusAddress, global::Google.Protobuf.WellKnownTypes.Empty>(
        grpc::MethodType.Unary,
        __ServiceName,
        "CancelApplicationUpgrade",
        __Marshaller_be_cyladex_g3_endpoints_BusAddress,
        __Marshaller_google_protobuf_Empty);
    /// <summary>
    /// Unary query: a GetApplicationVersionInfoRequest goes out and a map-based
    /// GetApplicationInfoResponse comes back.
    /// </summary>
    static readonly grpc::Method<global::be.cyladex.g3.proto.endpoints.GetApplicationVersionInfoRequest, global::be.cyladex.g3.proto.endpoints.GetApplicationInfoResponse> __Method_GetApplicationVersionInfo = new grpc::Method<global::be.cyladex.g3.proto.endpoints.GetApplicationVersionInfoRequest, global::be.cyladex.g3.proto.endpoints.GetApplicationInfoResponse>(
        grpc::MethodType.Unary,
        __ServiceName,
        "GetApplicationVersionInfo",
        __Marshaller_be_cyladex_g3_endpoints_services_GetApplicationVersionInfoRequest,
        __Marshaller_be_cyladex_g3_endpoints_services_GetApplicationInfoResponse);
    /// <summary>
    /// Takes no input (Empty) and returns the two-level map in GetApplicationInfosResponse.
    /// </summary>
    static readonly grpc::Method<global::Google.Protobuf.WellKnownTypes.Empty, global::be.cyladex.g3.proto.endpoints.GetApplicationInfosResponse> __Method_GetApplicationsVersionInfo = new grpc::Method<global::Google.Protobuf.WellKnownTypes.Empty, global::be.cyladex.g3.proto.endpoints.GetApplicationInfosResponse>(
        grpc::MethodType.Unary,
        __ServiceName,
        "GetApplicationsVersionInfo",
        __Marshaller_google_protobuf_Empty,
        __Marshaller_be_cyladex_g3_endpoints_services_GetApplicationInfosResponse);
    /// <summary>
    /// The method name string is kept exactly as registered; changing its spelling on one side only
    /// would make calls fail with Unimplemented.
    /// </summary>
    static readonly grpc::Method<global::be.cyladex.g3.proto.endpoints.BusAddress, global::Google.Protobuf.WellKnownTypes.Empty> __Method_RecordeCode = new grpc::Method<global::be.cyladex.g3.proto.endpoints.BusAddress, global::Google.Protobuf.WellKnownTypes.Empty>(
        grpc::MethodType.Unary,
        __ServiceName,
        "RecordeCode",
        __Marshaller_be_cyladex_g3_endpoints_BusAddress,
        __Marshaller_google_protobuf_Empty);
    static readonly grpc::Method<global::be.cyladex.g3.proto.endpoints.BusAddress, global::Google.Protobuf.WellKnownTypes.Empty> __Method_ResetInterfaceMessage = new grpc::Method<global::be.cyladex.g3.proto.endpoints.BusAddress, global::Google.Protobuf.WellKnownTypes.Empty>(
        grpc::MethodType.Unary,
        __ServiceName,
        "ResetInterfaceMessage",
        __Marshaller_be_cyladex_g3_endpoints_BusAddress,
        __Marshaller_google_protobuf_Empty);
    static readonly grpc::Method<global::be.cyladex.g3.proto.endpoints.StartApplicationUpgradeRequest, global::Google.Protobuf.WellKnownTypes.Empty> __Method_StartApplicationUpgrade = new grpc::Method<global::be.cyladex.g3.proto.endpoints.StartApplicationUpgradeRequest, global::Google.Protobuf.WellKnownTypes.Empty>(
        grpc::MethodType.Unary,
        __ServiceName,
        "StartApplicationUpgrade",
        __Marshaller_be_cyladex_g3_endpoints_services_StartApplicationUpgradeRequest,
        __Marshaller_google_protobuf_Empty);
    static readonly grpc::Method<global::be.cyladex.g3.proto.endpoints.BusAddress, global::Google.Protobuf.WellKnownTypes.Empty> __Method_StartDaliInterfaceSession = new grpc::Method<global::be.cyladex.g3.proto.endpoints.BusAddress, global::Google.Protobuf.WellKnownTypes.Empty>(
        grpc::MethodType.Unary,
        __ServiceName,
        "StartDaliInterfaceSession",
        __Marshaller_be_cyladex_g3_endpoints_BusAddress,
        __Marshaller_google_protobuf_Empty);
    static readonly grpc::Method<global::be.cyladex.g3.proto.endpoints.BusAddress, global::Google.Protobuf.WellKnownTypes.Empty> __Method_StopDaliInterfaceSession = new grpc::Method<global::be.cyladex.g3.proto.endpoints.BusAddress, global::Google.Protobuf.WellKnownTypes.Empty>(
        grpc::MethodType.Unary,
        __ServiceName,
        "StopDaliInterfaceSession",
        __Marshaller_be_cyladex_g3_endpoints_BusAddress,
        __Marshaller_google_protobuf_Empty);
    /// <summary>
    /// The only unary call here with a non-Empty reply besides the two version queries: a
    /// DaliMessage in, a DaliResponse out.
    /// </summary>
    static readonly grpc::Method<global::be.cyladex.g3.proto.endpoints.DaliMessage, global::be.cyladex.g3.proto.endpoints.DaliResponse> __Method_SendDaliMessage = new grpc::Method<global::be.cyladex.g3.proto.endpoints.DaliMessage, global::be.cyladex.g3.proto.endpoints.DaliResponse>(
        grpc::MethodType.Unary,
        __ServiceName,
        "SendDaliMessage",
        __Marshaller_be_cyladex_g3_endpoints_services_DaliMessage,
        __Marshaller_be_cyladex_g3_endpoints_services_DaliResponse);
    /// <summary>
    /// Sends a TestCodeRequest; the reply is Empty.
    /// </summary>
    static readonly grpc::Method<global::be.cyladex.g3.proto.endpoints.TestCodeRequest, global::Google.Protobuf.WellKnownTypes.Empty> __Method_TestIrCode = new grpc::Method<global::be.cyladex.g3.proto.endpoints.TestCodeRequest, global::Google.Protobuf.WellKnownTypes.Empty>(
        grpc::MethodType.Unary,
        __ServiceName,
        "TestIrCode",
        __Marshaller_be_cyladex_g3_endpoints_services_TestCodeRequest,
        __Marshaller_google_protobuf_Empty);
    static readonly grpc::Method<global::be.cyladex.g3.proto.endpoints.SendInterfaceMessageRequest, global::Google.Protobuf.WellKnownTypes.Empty> __Method_SendInterfaceMessage = new grpc::Method<global::be.cyladex.g3.proto.endpoints.SendInterfaceMessageRequest, global::Google.Protobuf.WellKnownTypes.Empty>(
        grpc::MethodType.Unary,
        __ServiceName,
        "SendInterfaceMessage",
        __Marshaller_be_cyladex_g3_endpoints_services_SendInterfaceMessageRequest,
        __Marshaller_google_protobuf_Empty);
    /// <summary>
    /// Server streaming: one Empty request opens the call, and the server can then send any number
    /// of Any messages until it ends the stream.
    /// </summary>
    static readonly grpc::Method<global::Google.Protobuf.WellKnownTypes.Empty, global::Google.Protobuf.WellKnownTypes.Any> __Method_Listen = new grpc::Method<global::Google.Protobuf.WellKnownTypes.Empty, global::Google.Protobuf.WellKnownTypes.Any>(
        grpc::MethodType.ServerStreaming,
        __ServiceName,
        "Listen",
        __Marshaller_google_protobuf_Empty,
        __Marshaller_google_protobuf_Any);
    /// <summary>
    /// Service descriptor taken by index from the file descriptor; this file's service must stay at
    /// position 0 for the lookup to hold.
    /// </summary>
    public static global::Google.Protobuf.Reflection.ServiceDescriptor Descriptor
    {
      get { return global::be.cyladex.g3.proto.endpoints.InterfaceServiceReflection.Descriptor.Services[0]; }
    }
    [grpc::BindServiceMethod(typeof(InterfaceService), "BindService")]
    public abstract partial class InterfaceServiceBase
    {
      /// <summary>
      /// Default for every handler in this base: throws an RpcException with
      /// StatusCode.Unimplemented, which reaches the caller as that status, so a subclass overrides
      /// only the calls it supports.
      /// </summary>
      public virtual global::System.Threading.Tasks.Task<global::Google.Protobuf.WellKnownTypes.Empty> CancelApplicationUpgrade(global::be.cyladex.g3.proto.endpoints.BusAddress request, grpc::ServerCallContext context)
      {
        throw new grpc::RpcException(new grpc::Status(grpc::StatusCode.Unimplemented, ""));
      }
      /// <summary>
      /// Override to answer version queries; the returned task must produce a non-null response,
      /// which is then serialized by its marshaller.
      /// </summary>
      public virtual global::System.Threading.Tasks.Task<global::be.cyladex.g3.proto.endpoints.GetApplicationInfoResponse> GetApplicationVersionInfo(global::be.cyladex.g3.proto.endpoints.GetApplicationVersionInfoRequest request, grpc::ServerCallContext context)
      {
        throw new grpc::RpcException(new grpc::Status(grpc::StatusCode.Unimplemented, ""));
      }
      public virtual global::System.Threading.Tasks.Task<global::be.cyladex.g3.proto.endpoints.GetApplicationInfosResponse> GetApplicationsVersionInfo(global::Google.Protobuf.WellKnownTypes.Empty request, grpc::ServerCallContext context)
      {
        throw new grpc::RpcException(new grpc::Status(grpc::StatusCode.Unimplemented, ""));
      }
      public virtual global::System.Threading.Tasks.Task<global::Google.Protobuf.WellKnownTypes.Empty> RecordeCode(global::be.cyladex.g3.proto.endpoints.BusAddress request, grpc::ServerCallContext context)
      {
        throw new grpc::RpcException(new grpc::Status(grpc::StatusCode.Unimplemented, ""));
      }
      public virtual global::System.Threading.Tasks.Task<global::Google.Protobuf.WellKnownTypes.Empty> ResetInterfaceMessage(global::be.cyladex.g3.proto.endpoints.BusAddress request, grpc::ServerCallContext context)
      {
        throw new grpc::RpcException(new grpc::Status(grpc::StatusCode.Unimplemented, ""));
      }
      /// <summary>
      /// Override to handle StartApplicationUpgrade; the request's Parts reads null when no parts
      /// were sent.
      /// </summary>
      public virtual global::System.Threading.Tasks.Task<global::Google.Protobuf.WellKnownTypes.Empty> StartApplicationUpgrade(global::be.cyladex.g3.proto.endpoints.StartApplicationUpgradeRequest request, grpc::ServerCallContext context)
      {
        throw new grpc::RpcException(new grpc::Status(grpc::StatusCode.Unimplemented, ""));
      }
      public virtual global::System.Threading.Tasks.Task<global::Google.Protobuf.WellKnownTypes.Empty> StartDaliInterfaceSession(global::be.cyladex.g3.proto.endpoints.BusAddress request, grpc::ServerCallContext context)
      {
        throw new grpc::RpcException(new grpc::Status(grpc::StatusCode.Unimplemented, ""));
      }
      public virtual global::System.Threading.Tasks.Task<global::Google.Protobuf.WellKnownTypes.Empty> StopDaliInterfaceSession(global::be.cyladex.g3.proto.endpoints.BusAddress request, grpc::ServerCallContext context)
      {
        throw new grpc::RpcException(new grpc::Status(grpc::StatusCode.Unimplemented, ""));
      }
      /// <summary>
      /// Override to serve SendDaliMessage; its DaliResponse reply carries the status and an
      /// optional Response value.
      /// </summary>
      public virtual global::System.Threading.Tasks.Task<global::be.cyladex.g3.proto.endpoints.DaliResponse> SendDaliMessage(global::be.cyladex.g3.proto.endpoints.DaliMessage request, grpc::ServerCallContext context)
      {
        throw new grpc::RpcException(new grpc::Status(grpc::StatusCode.Unimplemented, ""));
      }
      public virtual global::System.Threading.Tasks.Task<global::Google.Protobuf.WellKnownTypes.Empty> TestIrCode(global::be.cyladex.g3.proto.endpoints.TestCodeRequest request, grpc::ServerCallContext context)
      {
        throw new grpc::RpcException(new grpc::Status(grpc::StatusCode.Unimplemented, ""));
      }
      public virtual global::System.Threading.Tasks.Task<global::Google.Protobuf.WellKnownTypes.Empty> SendInterfaceMessage(global::be.cyladex.g3.proto.endpoints.SendInterfaceMessageRequest request, grpc::ServerCallContext context)
      {
        throw new grpc::RpcException(new grpc::Status(grpc::StatusCode.Unimplemented, ""));
      }
      /// <summary>
      /// Server side of the stream: the implementation writes Any messages to responseStream, and
      /// the stream ends when the returned task completes.
      /// </summary>
      public virtual global::System.Threading.Tasks.Task Listen(global::Google.Protobuf.WellKnownTypes.Empty request, grpc::IServerStreamWriter<global::Google.Protobuf.WellKnownTypes.Any> responseStream, grpc::ServerCallContext context)
      {
        throw new grpc::RpcException(new grpc::Status(grpc::StatusCode.Unimplemented, ""));
      }
    }
    public partial class InterfaceServiceClient : grpc::ClientBase<InterfaceServiceClient>
    {
      /// <summary>
      /// Builds the CallInvoker from the channel; every method below goes through it.
      /// </summary>
      public InterfaceServiceClient(grpc::ChannelBase channel) : base(channel)
      {
      }
      /// <summary>
      /// Accepts a prepared CallInvoker, for example one wrapped with interceptors.
      /// </summary>
      public InterfaceServiceClient(grpc::CallInvoker callInvoker) : base(callInvoker)
      {
      }
      /// <summary>
      /// Takes no channel or invoker; reachable only from subclasses.
      /// </summary>
      protected InterfaceServiceClient() : base()
      {
      }
      /// <summary>
      /// Used by NewInstance to build a client from an existing configuration.
      /// </summary>
      protected InterfaceServiceClient(ClientBaseConfiguration configuration) : base(configuration)
      {
      }
      /// <summary>
      /// Blocking form with loose options: packs headers, deadline and token into CallOptions and
      /// waits for the reply.
      /// </summary>
      public virtual global::Google.Protobuf.WellKnownTypes.Empty CancelApplicationUpgrade(global::be.cyladex.g3.proto.endpoints.BusAddress request, grpc::Metadata headers = null, global::System.DateTime? deadline = null, global::System.Threading.CancellationToken cancellationToken = default(global::System.Threading.CancellationToken))
      {
        return CancelApplicationUpgrade(request, new grpc::CallOptions(headers, deadline, cancellationToken));
      }
      public virtual global::Google.Protobuf.WellKnownTypes.Empty CancelApplicationUpgrade(global::be.cyladex.g3.proto.endpoints.BusAddress request, grpc::CallOptions options)
      {
        // Blocks the calling thread until the Empty reply arrives; failures surface as
        // RpcException.
        return CallInvoker.BlockingUnaryCall(__Method_CancelApplicationUpgrade, null, options, request);
      }
      /// <summary>
      /// Non-blocking counterpart of the call above; the reply or the RpcException comes from
      /// awaiting the returned call.
      /// </summary>
      public virtual grpc::AsyncUnaryCall<global::Google.Protobuf.WellKnownTypes.Empty> CancelApplicationUpgradeAsync(global::be.cyladex.g3.proto.endpoints.BusAddress request, grpc::Metadata headers = null, global::System.DateTime? deadline = null, global::System.Threading.CancellationToken cancellationToken = default(global::System.Threading.CancellationToken))
      {
        return CancelApplicationUpgradeAsync(request, new grpc::CallOptions(headers, deadline, cancellationToken));
      }
      public virtual grpc::AsyncUnaryCall<global::Google.Protobuf.WellKnownTypes.Empty> CancelApplicationUpgradeAsync(global::be.cyladex.g3.proto.endpoints.BusAddress request, grpc::CallOptions options)
      {
        // The null host uses the channel's target, as in every other call of this client.
        return CallInvoker.AsyncUnaryCall(__Method_CancelApplicationUpgrade, null, options, request);
      }
      public virtual global::be.cyladex.g3.proto.endpoints.GetApplicationInfoResponse GetApplicationVersionInfo(global::be.cyladex.g3.proto.endpoints.GetApplicationVersionInfoRequest request, grpc::Metadata headers = null, global::System.DateTime? deadline = null, global::System.Threading.CancellationToken cancellationToken = default(global::System.Threading.CancellationToken))
      {
        return GetApplicationVersionInfo(request, new grpc::CallOptions(headers, deadline, cancellationToken));
      }
      public virtual global::be.cyladex.g3.proto.endpoints.GetApplicationInfoResponse GetApplicationVersionInfo(global::be.cyladex.g3.proto.endpoints.GetApplicationVersionInfoRequest request, grpc::CallOptions options)
      {
        // Waits synchronously for the GetApplicationInfoResponse, or throws RpcException.
        return CallInvoker.BlockingUnaryCall(__Method_GetApplicationVersionInfo, null, options, request);
      }
      public virtual grpc::AsyncUnaryCall<global::be.cyladex.g3.proto.endpoints.GetApplicationInfoResponse> GetApplicationVersionInfoAsync(global::be.cyladex.g3.proto.endpoints.GetApplicationVersionInfoRequest request, grpc::Metadata headers = null, global::System.DateTime? deadline = null, global::System.Threading.CancellationToken cancellationToken = default(global::System.Threading.CancellationToken))
      {
        return GetApplicationVersionInfoAsync(request, new grpc::CallOptions(headers, deadline, cancellationToken));
      }
      public virtual grpc::AsyncUnaryCall<global::be.cyladex.g3.proto.endpoints.GetApplicationInfoResponse> GetApplicationVersionInfoAsync(global::be.cyladex.g3.proto.endpoints.GetApplicationVersionInfoRequest request, grpc::CallOptions options)
      {
        // Async form of the single version query; the returned call also exposes response headers
        // and the final status.
        return CallInvoker.AsyncUnaryCall(__Method_GetApplicationVersionInfo, null, options, request);
      }
      public virtual global::be.cyladex.g3.proto.endpoints.GetApplicationInfosResponse GetApplicationsVersionInfo(global::Google.Protobuf.WellKnownTypes.Empty request, grpc::Metadata headers = null, global::System.DateTime? deadline = null, global::System.Threading.CancellationToken cancellationToken = default(global::System.Threading.CancellationToken))
      {
        return GetApplicationsVersionInfo(request, new grpc::CallOptions(headers, deadline, cancellationToken));
      }
      public virtual global::be.cyladex.g3.proto.endpoints.GetApplicationInfosResponse GetApplicationsVersionInfo(global::Google.Protobuf.WellKnownTypes.Empty request, grpc::CallOptions options)
      {
        // The request is an Empty instance, and the reply holds the whole nested map.
        return CallInvoker.BlockingUnaryCall(__Method_GetApplicationsVersionInfo, null, options, request);
      }
      public virtual grpc::AsyncUnaryCall<global::be.cyladex.g3.proto.endpoints.GetApplicationInfosResponse> GetApplicationsVersionInfoAsync(global::Google.Protobuf.WellKnownTypes.Empty request, grpc::Metadata headers = null, global::System.DateTime? deadline = null, global::System.Threading.CancellationToken cancellationToken = default(global::System.Threading.CancellationToken))
      {
        return GetApplicationsVersionInfoAsync(request, new grpc::CallOptions(headers, deadline, cancellationToken));
      }
      public virtual grpc::AsyncUnaryCall<global::be.cyladex.g3.proto.endpoints.GetApplicationInfosResponse> GetApplicationsVersionInfoAsync(global::Google.Protobuf.WellKnownTypes.Empty request, grpc::CallOptions options)
      {
        return CallInvoker.AsyncUnaryCall(__Method_GetApplicationsVersionInfo, null, options, request);
      }
      public virtual global::Google.Protobuf.WellKnownTypes.Empty RecordeCode(global::be.cyladex.g3.proto.endpoints.BusAddress request, grpc::Metadata headers = null, global::System.DateTime? deadline = null, global::System.Threading.CancellationToken cancellationToken = default(global::System.Threading.CancellationToken))
      {
        return RecordeCode(request, new grpc::CallOptions(headers, deadline, cancellationToken));
      }
      public virtual global::Google.Protobuf.WellKnownTypes.Empty RecordeCode(global::be.cyladex.g3.proto.endpoints.BusAddress request, grpc::CallOptions options)
      {
        // Blocking call that returns once the server has answered RecordeCode.
        return CallInvoker.BlockingUnaryCall(__Method_RecordeCode, null, options, request);
      }
      public virtual grpc::AsyncUnaryCall<global::Google.Protobuf.WellKnownTypes.Empty> RecordeCodeAsync(global::be.cyladex.g3.proto.endpoints.BusAddress request, grpc::Metadata headers = null, global::System.DateTime? deadline = null, global::System.Threading.CancellationToken cancellationToken = default(global::System.Threading.CancellationToken))
      {
        return RecordeCodeAsync(request, new grpc::CallOptions(headers, deadline, cancellationToken));
      }
      public virtual grpc::AsyncUnaryCall<global::Google.Protobuf.WellKnownTypes.Empty> RecordeCodeAsync(global::be.cyladex.g3.proto.endpoints.BusAddress request, grpc::CallOptions options)
      {
        return CallInvoker.AsyncUnaryCall(__Method_RecordeCode, null, options, request);
      }
      public virtual global::Google.Protobuf.WellKnownTypes.Empty ResetInterfaceMessage(global::be.cyladex.g3.proto.endpoints.BusAddress request, grpc::Metadata headers = null, global::System.DateTime? deadline = null, global::System.Threading.CancellationToken cancellationToken = default(global::System.Threading.CancellationToken))
      {
        return ResetInterfaceMessage(request, new grpc::CallOptions(headers, deadline, cancellationToken));
      }
      public virtual global::Google.Protobuf.WellKnownTypes.Empty ResetInterfaceMessage(global::be.cyladex.g3.proto.endpoints.BusAddress request, grpc::CallOptions options)
      {
        // Blocks until the server acknowledges ResetInterfaceMessage with Empty.
        return CallInvoker.BlockingUnaryCall(__Method_ResetInterfaceMessage, null, options, request);
      }
      public virtual grpc::AsyncUnaryCall<global::Google.Protobuf.WellKnownTypes.Empty> ResetInterfaceMessageAsync(global::be.cyladex.g3.proto.endpoints.BusAddress request, grpc::Metadata headers = null, global::System.DateTime? deadline = null, global::System.Threading.CancellationToken cancellationToken = default(global::System.Threading.CancellationToken))
      {
        return ResetInterfaceMessageAsync(request, new grpc::CallOptions(headers, deadline, cancellationToken));
      }
      public virtual grpc::AsyncUnaryCall<global::Google.Protobuf.WellKnownTypes.Empty> ResetInterfaceMessageAsync(global::be.cyladex.g3.proto.endpoints.BusAddress request, grpc::CallOptions options)
      {
        return CallInvoker.AsyncUnaryCall(__Method_ResetInterfaceMessage, null, options, request);
      }
      public virtual global::Google.Protobuf.WellKnownTypes.Empty StartApplicationUpgrade(global::be.cyladex.g3.proto.endpoints.StartApplicationUpgradeRequest request, grpc::Metadata headers = null, global::System.DateTime? deadline = null, global::System.Threading.CancellationToken cancellationToken = default(global::System.Threading.CancellationToken))
      {
        return StartApplicationUpgrade(request, new grpc::CallOptions(headers, deadline, cancellationToken));
      }
      public virtual global::Google.Protobuf.WellKnownTypes.Empty StartApplicationUpgrade(global::be.cyladex.g3.proto.endpoints.StartApplicationUpgradeRequest request, grpc::CallOptions options)
      {
        // Blocking start of an upgrade; the Empty reply only confirms that the call succeeded.
        return CallInvoker.BlockingUnaryCall(__Method_StartApplicationUpgrade, null, options, request);
      }
      public virtual grpc::AsyncUnaryCall<global::Google.Protobuf.WellKnownTypes.Empty> StartApplicationUpgradeAsync(global::be.cyladex.g3.proto.endpoints.StartApplicationUpgradeRequest request, grpc::Metadata headers = null, global::System.DateTime? deadline = null, global::System.Threading.CancellationToken cancellationToken = default(global::System.Threading.CancellationToken))
      {
        return StartApplicationUpgradeAsync(request, new grpc::CallOptions(headers, deadline, cancellationToken));
      }
      public virtual grpc::AsyncUnaryCall<global::Google.Protobuf.WellKnownTypes.Empty> StartApplicationUpgradeAsync(global::be.cyladex.g3.proto.endpoints.StartApplicationUpgradeRequest request, grpc::CallOptions options)
      {
        return CallInvoker.AsyncUnaryCall(__Method_StartApplicationUpgrade, null, options, request);
      }
      public virtual global::Google.Protobuf.WellKnownTypes.Empty StartDaliInterfaceSession(global::be.cyladex.g3.proto.endpoints.BusAddress request, grpc::Metadata headers = null, global::System.DateTime? deadline = null, global::System.Threading.CancellationToken cancellationToken = default(global::System.Threading.CancellationToken))
      {
        return StartDaliInterfaceSession(request, new grpc::CallOptions(headers, deadline, cancellationToken));
      }
      public virtual global::Google.Protobuf.WellKnownTypes.Empty StartDaliInterfaceSession(global::be.cyladex.g3.proto.endpoints.BusAddress request, grpc::CallOptions options)
      {
        // Blocking call for StartDaliInterfaceSession, with an Empty reply.
        return CallInvoker.BlockingUnaryCall(__Method_StartDaliInterfaceSession, null, options, request);
      }
      public virtual grpc::AsyncUnaryCall<global::Google.Protobuf.WellKnownTypes.Empty> StartDaliInterfaceSessionAsync(global::be.cyladex.g3.proto.endpoints.BusAddress request, grpc::Metadata headers = null, global::System.DateTime? deadline = null, global::System.Threading.CancellationToken cancellationToken = default(global::System.Threading.CancellationToken))
      {
        return StartDaliInterfaceSessionAsync(request, new grpc::CallOptions(headers, deadline, cancellationToken));
      }
      public virtual grpc::AsyncUnaryCall<global::Google.Protobuf.WellKnownTypes.Empty> StartDaliInterfaceSessionAsync(global::be.cyladex.g3.proto.endpoints.BusAddress request, grpc::CallOptions options)
      {
        return CallInvoker.AsyncUnaryCall(__Method_StartDaliInterfaceSession, null, options, request);
      }
      public virtual global::Google.Protobuf.WellKnownTypes.Empty StopDaliInterfaceSession(global::be.cyladex.g3.proto.endpoints.BusAddress request, grpc::Metadata headers = null, global::System.DateTime? deadline = null, global::System.Threading.CancellationToken cancellationToken = default(global::System.Threading.CancellationToken))
      {
        return StopDaliInterfaceSession(request, new grpc::CallOptions(headers, deadline, cancellationToken));
      }
      public virtual global::Google.Protobuf.WellKnownTypes.Empty StopDaliInterfaceSession(global::be.cyladex.g3.proto.endpoints.BusAddress request, grpc::CallOptions options)
      {
        // Blocks until StopDaliInterfaceSession returns Empty.
        return CallInvoker.BlockingUnaryCall(__Method_StopDaliInterfaceSession, null, options, request);
      }
      public virtual grpc::AsyncUnaryCall<global::Google.Protobuf.WellKnownTypes.Empty> StopDaliInterfaceSessionAsync(global::be.cyladex.g3.proto.endpoints.BusAddress request, grpc::Metadata headers = null, global::System.DateTime? deadline = null, global::System.Threading.CancellationToken cancellationToken = default(global::System.Threading.CancellationToken))
      {
        return StopDaliInterfaceSessionAsync(request, new grpc::CallOptions(headers, deadline, cancellationToken));
      }
      public virtual grpc::AsyncUnaryCall<global::Google.Protobuf.WellKnownTypes.Empty> StopDaliInterfaceSessionAsync(global::be.cyladex.g3.proto.endpoints.BusAddress request, grpc::CallOptions options)
      {
        return CallInvoker.AsyncUnaryCall(__Method_StopDaliInterfaceSession, null, options, request);
      }
      public virtual global::be.cyladex.g3.proto.endpoints.DaliResponse SendDaliMessage(global::be.cyladex.g3.proto.endpoints.DaliMessage request, grpc::Metadata headers = null, global::System.DateTime? deadline = null, global::System.Threading.CancellationToken cancellationToken = default(global::System.Threading.CancellationToken))
      {
        return SendDaliMessage(request, new grpc::CallOptions(headers, deadline, cancellationToken));
      }
      public virtual global::be.cyladex.g3.proto.endpoints.DaliResponse SendDaliMessage(global::be.cyladex.g3.proto.endpoints.DaliMessage request, grpc::CallOptions options)
      {
        // Blocking DALI exchange; check ResponseStatus and ResponseDataCase on the result before
        // reading Response, because an unset Response also reads 0.
        return CallInvoker.BlockingUnaryCall(__Method_SendDaliMessage, null, options, request);
      }
      public virtual grpc::AsyncUnaryCall<global::be.cyladex.g3.proto.endpoints.DaliResponse> SendDaliMessageAsync(global::be.cyladex.g3.proto.endpoints.DaliMessage request, grpc::Metadata headers = null, global::System.DateTime? deadline = null, global::System.Threading.CancellationToken cancellationToken = default(global::System.Threading.CancellationToken))
      {
        return SendDaliMessageAsync(request, new grpc::CallOptions(headers, deadline, cancellationToken));
      }
      public virtual grpc::AsyncUnaryCall<global::be.cyladex.g3.proto.endpoints.DaliResponse> SendDaliMessageAsync(global::be.cyladex.g3.proto.endpoints.DaliMessage request, grpc::CallOptions options)
      {
        // Async DALI exchange with the same result handling as the blocking form.
        return CallInvoker.AsyncUnaryCall(__Method_SendDaliMessage, null, options, request);
      }
      public virtual global::Google.Protobuf.WellKnownTypes.Empty TestIrCode(global::be.cyladex.g3.proto.endpoints.TestCodeRequest request, grpc::Metadata headers = null, global::System.DateTime? deadline = null, global::System.Threading.CancellationToken cancellationToken = default(global::System.Threading.CancellationToken))
      {
        return TestIrCode(request, new grpc::CallOptions(headers, deadline, cancellationToken));
      }
      public virtual global::Google.Protobuf.WellKnownTypes.Empty TestIrCode(global::be.cyladex.g3.proto.endpoints.TestCodeRequest request, grpc::CallOptions options)
      {
        // Blocking call that sends the code bytes in the TestCodeRequest.
        return CallInvoker.BlockingUnaryCall(__Method_TestIrCode, null, options, request);
      }
      public virtual grpc::AsyncUnaryCall<global::Google.Protobuf.WellKnownTypes.Empty> TestIrCodeAsync(global::be.cyladex.g3.proto.endpoints.TestCodeRequest request, grpc::Metadata headers = null, global::System.DateTime? deadline = null, global::System.Threading.CancellationToken cancellationToken = default(global::System.Threading.CancellationToken))
      {
        return TestIrCodeAsync(request, new grpc::CallOptions(headers, deadline, cancellationToken));
      }
      public virtual grpc::AsyncUnaryCall<global::Google.Protobuf.WellKnownTypes.Empty> TestIrCodeAsync(global::be.cyladex.g3.proto.endpoints.TestCodeRequest request, grpc::CallOptions options)
      {
        return CallInvoker.AsyncUnaryCall(__Method_TestIrCode, null, options, request);
      }
      public virtual global::Google.Protobuf.WellKnownTypes.Empty SendInterfaceMessage(global::be.cyladex.g3.proto.endpoints.SendInterfaceMessageRequest request, grpc::Metadata headers = null, global::System.DateTime? deadline = null, global::System.Threading.CancellationToken cancellationToken = default(global::System.Threading.CancellationToken))
      {
        return SendInterfaceMessage(request, new grpc::CallOptions(headers, deadline, cancellationToken));
      }
      public virtual global::Google.Protobuf.WellKnownTypes.Empty SendInterfaceMessage(global::be.cyladex.g3.proto.endpoints.SendInterfaceMessageRequest request, grpc::CallOptions options)
      {
        // Blocking call for SendInterfaceMessage, with an Empty reply.
        return CallInvoker.BlockingUnaryCall(__Method_SendInterfaceMessage, null, options, request);
      }
      public virtual grpc::AsyncUnaryCall<global::Google.Protobuf.WellKnownTypes.Empty> SendInterfaceMessageAsync(global::be.cyladex.g3.proto.endpoints.SendInterfaceMessageRequest request, grpc::Metadata headers = null, global::System.DateTime? deadline = null, global::System.Threading.CancellationToken cancellationToken = default(global::System.Threading.CancellationToken))
      {
        return SendInterfaceMessageAsync(request, new grpc::CallOptions(headers, deadline, cancellationToken));
      }
      public virtual grpc::AsyncUnaryCall<global::Google.Protobuf.WellKnownTypes.Empty> SendInterfaceMessageAsync(global::be.cyladex.g3.proto.endpoints.SendInterfaceMessageRequest request, grpc::CallOptions options)
      {
        // Async form; awaiting the returned call gives the Empty reply.
        return CallInvoker.AsyncUnaryCall(__Method_SendInterfaceMessage, null, options, request);
      }
      /// <summary>
      /// Convenience overload for Listen that builds CallOptions from the loose arguments.
      /// </summary>
      public virtual grpc::AsyncServerStreamingCall<global::Google.Protobuf.WellKnownTypes.Any> Listen(global::Google.Protobuf.WellKnownTypes.Empty request, grpc::Metadata headers = null, global::System.DateTime? deadline = null, global::System.Threading.CancellationToken cancellationToken = default(global::System.Threading.CancellationToken))
      {
        return Listen(request, new grpc::CallOptions(headers, deadline, cancellationToken));
      }
      public virtual grpc::AsyncServerStreamingCall<global::Google.Protobuf.WellKnownTypes.Any> Listen(global::Google.Protobuf.WellKnownTypes.Empty request, grpc::CallOptions options)
      {
        // Opens the server stream; the caller reads messages from ResponseStream, and each one is
        // an Any that has to be unpacked to a concrete message type.
        return CallInvoker.AsyncServerStreamingCall(__Method_Listen, null, options, request);
      }
      /// <summary>
      /// Lets ClientBase produce a reconfigured copy that is still an InterfaceServiceClient.
      /// </summary>
      protected override InterfaceServiceClient NewInstance(ClientBaseConfiguration configuration)
      {
        return new InterfaceServiceClient(configuration);
      }
    }
    /// <summary>
    /// Builds a standalone service definition by pairing each Method descriptor with the matching
    /// handler of serviceImpl; all twelve methods are registered, in the same order as the
    /// descriptors.
    /// </summary>
    public static grpc::ServerServiceDefinition BindService(InterfaceServiceBase serviceImpl)
    {
      return grpc::ServerServiceDefinition.CreateBuilder()
          .AddMethod(__Method_CancelApplicationUpgrade, serviceImpl.CancelApplicationUpgrade)
          .AddMethod(__Method_GetApplicationVersionInfo, serviceImpl.GetApplicationVersionInfo)
          .AddMethod(__Method_GetApplicationsVersionInfo, serviceImpl.GetApplicationsVersionInfo)
          .AddMethod(__Method_RecordeCode, serviceImpl.RecordeCode)
          .AddMethod(__Method_ResetInterfaceMessage, serviceImpl.ResetInterfaceMessage)
          .AddMethod(__Method_StartApplicationUpgrade, serviceImpl.StartApplicationUpgrade)
          .AddMethod(__Method_StartDaliInterfaceSession, serviceImpl.StartDaliInterfaceSession)
          .AddMethod(__Method_StopDaliInterfaceSession, serviceImpl.StopDaliInterfaceSession)
          .AddMethod(__Method_SendDaliMessage, serviceImpl.SendDaliMessage)
          .AddMethod(__Method_TestIrCode, serviceImpl.TestIrCode)
          .AddMethod(__Method_SendInterfaceMessage, serviceImpl.SendInterfaceMessage)
          .AddMethod(__Method_Listen, serviceImpl.Listen).Build();
    }
    /// <summary>
    /// Binder form of registration: each method is added to serviceBinder with a typed delegate.
    /// When serviceImpl is null, each method is still registered with a null handler, so the binder
    /// receives the method descriptors alone.
    /// </summary>
    public static void BindService(grpc::ServiceBinderBase serviceBinder, InterfaceServiceBase serviceImpl)
    {
      serviceBinder.AddMethod(__Method_CancelApplicationUpgrade, serviceImpl == null ? null : new grpc::UnaryServerMethod<global::be.cyladex.g3.proto.endpoints.BusAddress, global::Google.Protobuf.WellKnownTypes.Empty>(serviceImpl.CancelApplicationUpgrade));
      serviceBinder.AddMethod(__Method_GetApplicationVersionInfo, serviceImpl == null ? null : new grpc::UnaryServerMethod<global::be.cyladex.g3.proto.endpoints.GetApplicationVersionInfoRequest, global::be.cyladex.g3.proto.endpoints.GetApplicationInfoResponse>(serviceImpl.GetApplicationVersionInfo));
      serviceBinder.AddMethod(__Method_GetApplicationsVersionInfo, serviceImpl == null ? null : new grpc::UnaryServerMethod<global::Google.Protobuf.WellKnownTypes.Empty, global::be.cyladex.g3.proto.endpoints.GetApplicationInfosResponse>(serviceImpl.GetApplicationsVersionInfo));
      serviceBinder.AddMethod(__Method_RecordeCode, serviceImpl == null ? null : new grpc::UnaryServerMethod<global::be.cyladex.g3.proto.endpoints.BusAddress, global::Google.Protobuf.WellKnownTypes.Empty>(serviceImpl.RecordeCode));
      serviceBinder.AddMethod(__Method_ResetInterfaceMessage, serviceImpl == null ? null : new grpc::UnaryServerMethod<global::be.cyladex.g3.proto.endpoints.BusAddress, global::Google.Protobuf.WellKnownTypes.Empty>(serviceImpl.ResetInterfaceMessage));
      serviceBinder.AddMethod(__Method_StartApplicationUpgrade, serviceImpl == null ? null : new grpc::UnaryServerMethod<global::be.cyladex.g3.proto.endpoints.StartApplicationUpgradeRequest, global::Google.Protobuf.WellKnownTypes.Empty>(serviceImpl.StartApplicationUpgrade));
      serviceBinder.AddMethod(__Method_StartDaliInterfaceSession, serviceImpl == null ? null : new grpc::UnaryServerMethod<global::be.cyladex.g3.proto.endpoints.BusAddress, global::Google.Protobuf.WellKnownTypes.Empty>(serviceImpl.StartDaliInterfaceSession));
      serviceBinder.AddMethod(__Method_StopDaliInterfaceSession, serviceImpl == null ? null : new grpc::UnaryServerMethod<global::be.cyladex.g3.proto.endpoints.BusAddress, global::Google.Protobuf.WellKnownTypes.Empty>(serviceImpl.StopDaliInterfaceSession));
      serviceBinder.AddMethod(__Method_SendDaliMessage, serviceImpl == null ? null : new grpc::UnaryServerMethod<global::be.cyladex.g3.proto.endpoints.DaliMessage, global::be.cyladex.g3.proto.endpoints.DaliResponse>(serviceImpl.SendDaliMessage));
      serviceBinder.AddMethod(__Method_TestIrCode, serviceImpl == null ? null : new grpc::UnaryServerMethod<global::be.cyladex.g3.proto.endpoints.TestCodeRequest, global::Google.Protobuf.WellKnownTypes.Empty>(serviceImpl.TestIrCode));
      serviceBinder.AddMethod(__Method_SendInterfaceMessage, serviceImpl == null ? null : new grpc::UnaryServerMethod<global::be.cyladex.g3.proto.endpoints.SendInterfaceMessageRequest, global::Google.Protobuf.WellKnownTypes.Empty>(serviceImpl.SendInterfaceMessage));
      // Listen is bound as a server-streaming handler; all the other methods use unary delegates.
      serviceBinder.AddMethod(__Method_Listen, serviceImpl == null ? null : new grpc::ServerStreamingServerMethod<global::Google.Protobuf.WellKnownTypes.Empty, global::Google.Protobuf.WellKnownTypes.Any>(serviceImpl.Listen));
    }
  }

}

#endregion Designer generated code
