/*
 * Defines two message types with proto3 wire encoding: ProgramMemoryProgressInfo carries two
 * 64-bit counts, and ProgramMemoryCompletedInfo carries one result enum. Each type reads itself
 * through InternalMergeFrom, writes through InternalWriteTo and sizes itself with CalculateSize.
 * The public WriteTo and MergeFrom(CodedInputStream) only hand the message to the Google.Protobuf
 * stream, which calls back into those internal methods. A field equal to its default (0 or Ok) is
 * never written, never counted in the size and never copied by MergeFrom(other), so a default
 * value and an absent one look the same. Tags the parser does not recognize are kept in
 * _unknownFields, written back after the known fields, and included in equality and hashing.
 */
#pragma warning disable 1591, 0612, 3021
#region Designer generated code

using pb = global::Google.Protobuf;
using pbc = global::Google.Protobuf.Collections;
using pbr = global::Google.Protobuf.Reflection;
using scg = global::System.Collections.Generic;
namespace be.cyladex.g3.proto.endpoints {

  /// <summary>
  /// Holds two int64 counters as fields 1 and 2, both defaulting to 0; any long is stored without a
  /// check, so nothing ties BytesReceived to TotalBytesToReceive or rejects negatives.
  /// </summary>
  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  [global::System.Runtime.CompilerServices.CompilerGeneratedAttribute]
  [global::System.CodeDom.Compiler.GeneratedCodeAttribute("protoc", null)]
  public sealed class ProgramMemoryProgressInfo : pb::IMessage<ProgramMemoryProgressInfo>, pb::IBufferMessage {
    /// <summary>
    /// One shared parser whose factory builds an empty instance for each parse; Parser exposes it
    /// for ParseFrom calls.
    /// </summary>
    private static readonly pb::MessageParser<ProgramMemoryProgressInfo> _parser = new pb::MessageParser<ProgramMemoryProgressInfo>(() => new ProgramMemoryProgressInfo());
    /// <summary>
    /// Stays null until an unrecognized tag is parsed or merged in; the write, size and hash paths
    /// skip it while it is null.
    /// </summary>
    private pb::UnknownFieldSet _unknownFields;

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    [global::System.Runtime.CompilerServices.CompilerGeneratedAttribute]
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("protoc", null)]
    public static pb::MessageParser<ProgramMemoryProgressInfo> Parser { get { return _parser; } }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    [global::System.Runtime.CompilerServices.CompilerGeneratedAttribute]
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("protoc", null)]
    public static pbr::MessageDescriptor Descriptor {
      // The descriptor is found by position, so index 6 must match this message's place in the
      // message list of the InterfaceServiceReflection descriptor.
      get { return global::be.cyladex.g3.proto.endpoints.InterfaceServiceReflection.Descriptor.MessageTypes[6]; }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    [global::System.Runtime.CompilerServices.CompilerGeneratedAttribute]
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("protoc", null)]
    pbr::MessageDescriptor pb::IMessage.Descriptor {
      get { return Descriptor; }
    }
  
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    [global::System.Runtime.CompilerServices.CompilerGeneratedAttribute]
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("protoc", null)]
    public ProgramMemoryProgressInfo() {
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    [global::System.Runtime.CompilerServices.CompilerGeneratedAttribute]
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("protoc", null)]
    public ProgramMemoryProgressInfo(ProgramMemoryProgressInfo other) : this() {
      // Both longs are plain values and are assigned directly; only the unknown field set is
      // cloned, so the copy and the source do not share it.
      bytesReceived_ = other.bytesReceived_;
      totalBytesToReceive_ = other.totalBytesToReceive_;
      _unknownFields = pb::UnknownFieldSet.Clone(other._unknownFields);
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    [global::System.Runtime.CompilerServices.CompilerGeneratedAttribute]
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("protoc", null)]
    public ProgramMemoryProgressInfo Clone() {
      return new ProgramMemoryProgressInfo(this);
    }

    /// <summary>Field number for the "bytes_received" field.</summary>
    public const int BytesReceivedFieldNumber = 1;
    private long bytesReceived_;
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    [global::System.Runtime.CompilerServices.CompilerGeneratedAttribute]
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("protoc", null)]
    public long BytesReceived {
      get { return bytesReceived_; }
      set {
        bytesReceived_ = value;
      }
    }

    /// <summary>Field number for the "total_bytes_to_receive" field.</summary>
    public const int TotalBytesToReceiveFieldNumber = 2;
    private long totalBytesToReceive_;
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    [global::System.Runtime.CompilerServices.CompilerGeneratedAttribute]
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("protoc", null)]
    public long TotalBytesToReceive {
      get { return totalBytesToReceive_; }
      set {
        totalBytesToReceive_ = value;
      }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    [global::System.Runtime.CompilerServices.CompilerGeneratedAttribute]
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("protoc", null)]
    public override bool Equals(object other) {
      return Equals(other as ProgramMemoryProgressInfo);
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    [global::System.Runtime.CompilerServices.CompilerGeneratedAttribute]
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("protoc", null)]
    public bool Equals(ProgramMemoryProgressInfo other) {
      if (ReferenceEquals(other, null)) {
        return false;
      }
      if (ReferenceEquals(other, this)) {
        return true;
      }
      // Compares field by field after the null and same-reference shortcuts; two messages with
      // equal counts still differ if their unknown fields differ.
      if (BytesReceived != other.BytesReceived) return false;
      if (TotalBytesToReceive != other.TotalBytesToReceive) return false;
      return Equals(_unknownFields, other._unknownFields);
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    [global::System.Runtime.CompilerServices.CompilerGeneratedAttribute]
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("protoc", null)]
    public override int GetHashCode() {
      // Starts at 1 and XORs in the hash of each non-default field, so a message with both counts
      // at 0 and no unknown fields hashes to 1, in line with the skip-on-default rule used for
      // writing.
      int hash = 1;
      if (BytesReceived != 0L) hash ^= BytesReceived.GetHashCode();
      if (TotalBytesToReceive != 0L) hash ^= TotalBytesToReceive.GetHashCode();
      if (_unknownFields != null) {
        hash ^= _unknownFields.GetHashCode();
      }
      return hash;
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    [global::System.Runtime.CompilerServices.CompilerGeneratedAttribute]
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("protoc", null)]
    public override string ToString() {
      // Renders the message as JSON text for debugging, through the same JsonFormatter used by the
      // other messages.
      return pb::JsonFormatter.ToDiagnosticString(this);
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    [global::System.Runtime.CompilerServices.CompilerGeneratedAttribute]
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("protoc", null)]
    public void WriteTo(pb::CodedOutputStream output) {
      output.WriteRawMessage(this);
    }
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    [global::System.Runtime.CompilerServices.CompilerGeneratedAttribute]
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("protoc", null)]
    void pb::IBufferMessage.InternalWriteTo(ref pb::WriteContext output) {
      // Tag 8 is field 1 with varint wire type (1 << 3 | 0); the field is left out when it is 0,
      // so an all-zero message writes nothing but its unknown fields.
      if (BytesReceived != 0L) {
        output.WriteRawTag(8);
        output.WriteInt64(BytesReceived);
      }
      if (TotalBytesToReceive != 0L) {
        // Tag 16 is field 2 as a varint (2 << 3 | 0); fields go out in field-number order, ahead
        // of any unknown fields.
        output.WriteRawTag(16);
        output.WriteInt64(TotalBytesToReceive);
      }
      if (_unknownFields != null) {
        _unknownFields.WriteTo(ref output);
      }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    [global::System.Runtime.CompilerServices.CompilerGeneratedAttribute]
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("protoc", null)]
    public int CalculateSize() {
      int size = 0;
      if (BytesReceived != 0L) {
        // One byte for the tag plus the varint length of the value: BytesReceived = 300 needs 2
        // varint bytes, giving 3; a negative long always takes 10 varint bytes, giving 11.
        size += 1 + pb::CodedOutputStream.ComputeInt64Size(BytesReceived);
      }
      if (TotalBytesToReceive != 0L) {
        size += 1 + pb::CodedOutputStream.ComputeInt64Size(TotalBytesToReceive);
      }
      if (_unknownFields != null) {
        size += _unknownFields.CalculateSize();
      }
      return size;
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    [global::System.Runtime.CompilerServices.CompilerGeneratedAttribute]
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("protoc", null)]
    public void MergeFrom(ProgramMemoryProgressInfo other) {
      if (other == null) {
        return;
      }
      // Only non-zero values overwrite, so a 0 in other cannot reset this message: merging
      // {BytesReceived 0, TotalBytesToReceive 1000} into {500, 0} gives {500, 1000}.
      if (other.BytesReceived != 0L) {
        BytesReceived = other.BytesReceived;
      }
      if (other.TotalBytesToReceive != 0L) {
        TotalBytesToReceive = other.TotalBytesToReceive;
      }
      // Unknown fields from other are added to this message's set, which is created if this
      // message had none.
      _unknownFields = pb::UnknownFieldSet.MergeFrom(_unknownFields, other._unknownFields);
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    [global::System.Runtime.CompilerServices.CompilerGeneratedAttribute]
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("protoc", null)]
    public void MergeFrom(pb::CodedInputStream input) {
      input.ReadRawMessage(this);
    }
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    [global::System.Runtime.CompilerServices.CompilerGeneratedAttribute]
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("protoc", null)]
    void pb::IBufferMessage.InternalMergeFrom(ref pb::ParseContext input) {
      uint tag;
      // ReadTag returns 0 at the end of the input or of the current length limit, which ends the
      // loop; fields may arrive in any order, and a repeated tag overwrites the earlier value.
      while ((tag = input.ReadTag()) != 0) {
      switch(tag) {
          default:
            // Any tag other than 8 or 16 is stored as an unknown field rather than rejected,
            // including field 1 or 2 sent with a different wire type.
            _unknownFields = pb::UnknownFieldSet.MergeFieldFrom(_unknownFields, ref input);
            break;
          case 8: {
            BytesReceived = input.ReadInt64();
            break;
          }
          case 16: {
            TotalBytesToReceive = input.ReadInt64();
            break;
          }
        }
      }
    }

  }

  /// <summary>
  /// Holds one enum field, number 1, whose default is Ok (0); the named outcomes are listed in
  /// Types.ProgramMemoryResultType.
  /// </summary>
  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  [global::System.Runtime.CompilerServices.CompilerGeneratedAttribute]
  [global::System.CodeDom.Compiler.GeneratedCodeAttribute("protoc", null)]
  public sealed class ProgramMemoryCompletedInfo : pb::IMessage<ProgramMemoryCompletedInfo>, pb::IBufferMessage {
    private static readonly pb::MessageParser<ProgramMemoryCompletedInfo> _parser = new pb::MessageParser<ProgramMemoryCompletedInfo>(() => new ProgramMemoryCompletedInfo());
    private pb::UnknownFieldSet _unknownFields;

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    [global::System.Runtime.CompilerServices.CompilerGeneratedAttribute]
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("protoc", null)]
    public static pb::MessageParser<ProgramMemoryCompletedInfo> Parser { get { return _parser; } }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    [global::System.Runtime.CompilerServices.CompilerGeneratedAttribute]
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("protoc", null)]
    public static pbr::MessageDescriptor Descriptor {
      // Found by position 7 in the same descriptor list, the index right after
      // ProgramMemoryProgressInfo.
      get { return global::be.cyladex.g3.proto.endpoints.InterfaceServiceReflection.Descriptor.MessageTypes[7]; }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    [global::System.Runtime.CompilerServices.CompilerGeneratedAttribute]
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("protoc", null)]
    pbr::MessageDescriptor pb::IMessage.Descriptor {
      get { return Descriptor; }
    }
  
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    [global::System.Runtime.CompilerServices.CompilerGeneratedAttribute]
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("protoc", null)]
    public ProgramMemoryCompletedInfo() {
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    [global::System.Runtime.CompilerServices.CompilerGeneratedAttribute]
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("protoc", null)]
    public ProgramMemoryCompletedInfo(ProgramMemoryCompletedInfo other) : this() {
      programMemoryResultTypeResult_ = other.programMemoryResultTypeResult_;
      _unknownFields = pb::UnknownFieldSet.Clone(other._unknownFields);
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    [global::System.Runtime.CompilerServices.CompilerGeneratedAttribute]
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("protoc", null)]
    public ProgramMemoryCompletedInfo Clone() {
      return new ProgramMemoryCompletedInfo(this);
    }

    /// <summary>Field number for the "program_memory_result_type_result" field.</summary>
    public const int ProgramMemoryResultTypeResultFieldNumber = 1;
    /// <summary>
    /// Starts at Ok, the zero member, which is also the value the field takes when the wire carries
    /// nothing for it.
    /// </summary>
    private global::be.cyladex.g3.proto.endpoints.ProgramMemoryCompletedInfo.Types.ProgramMemoryResultType programMemoryResultTypeResult_ = global::be.cyladex.g3.proto.endpoints.ProgramMemoryCompletedInfo.Types.ProgramMemoryResultType.Ok;
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    [global::System.Runtime.CompilerServices.CompilerGeneratedAttribute]
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("protoc", null)]
    public global::be.cyladex.g3.proto.endpoints.ProgramMemoryCompletedInfo.Types.ProgramMemoryResultType ProgramMemoryResultTypeResult {
      get { return programMemoryResultTypeResult_; }
      set {
        programMemoryResultTypeResult_ = value;
      }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    [global::System.Runtime.CompilerServices.CompilerGeneratedAttribute]
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("protoc", null)]
    public override bool Equals(object other) {
      return Equals(other as ProgramMemoryCompletedInfo);
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    [global::System.Runtime.CompilerServices.CompilerGeneratedAttribute]
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("protoc", null)]
    public bool Equals(ProgramMemoryCompletedInfo other) {
      if (ReferenceEquals(other, null)) {
        return false;
      }
      if (ReferenceEquals(other, this)) {
        return true;
      }
      if (ProgramMemoryResultTypeResult != other.ProgramMemoryResultTypeResult) return false;
      return Equals(_unknownFields, other._unknownFields);
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    [global::System.Runtime.CompilerServices.CompilerGeneratedAttribute]
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("protoc", null)]
    public override int GetHashCode() {
      int hash = 1;
      // Ok is skipped like any proto3 default, so an Ok result with no unknown fields hashes to 1.
      if (ProgramMemoryResultTypeResult != global::be.cyladex.g3.proto.endpoints.ProgramMemoryCompletedInfo.Types.ProgramMemoryResultType.Ok) hash ^= ProgramMemoryResultTypeResult.GetHashCode();
      if (_unknownFields != null) {
        hash ^= _unknownFields.GetHashCode();
      }
      return hash;
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    [global::System.Runtime.CompilerServices.CompilerGeneratedAttribute]
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("protoc", null)]
    public override string ToString() {
      return pb::JsonFormatter.ToDiagnosticString(this);
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    [global::System.Runtime.CompilerServices.CompilerGeneratedAttribute]
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("protoc", null)]
    public void WriteTo(pb::CodedOutputStream output) {
      output.WriteRawMessage(this);
    }
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    [global::System.Runtime.CompilerServices.CompilerGeneratedAttribute]
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("protoc", null)]
    void pb::IBufferMessage.InternalWriteTo(ref pb::WriteContext output) {
      // An Ok result is never written, so a message reporting Ok with no unknown fields serializes
      // to zero bytes and cannot be told apart from an empty message.
      if (ProgramMemoryResultTypeResult != global::be.cyladex.g3.proto.endpoints.ProgramMemoryCompletedInfo.Types.ProgramMemoryResultType.Ok) {
        output.WriteRawTag(8);
        output.WriteEnum((int) ProgramMemoryResultTypeResult);
      }
      if (_unknownFields != null) {
        _unknownFields.WriteTo(ref output);
      }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    [global::System.Runtime.CompilerServices.CompilerGeneratedAttribute]
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("protoc", null)]
    public int CalculateSize() {
      int size = 0;
      if (ProgramMemoryResultTypeResult != global::be.cyladex.g3.proto.endpoints.ProgramMemoryCompletedInfo.Types.ProgramMemoryResultType.Ok) {
        // Enums are sized as int32 varints: each named non-zero value (1 to 3) fits in one byte,
        // so the field costs 2 bytes including its tag.
        size += 1 + pb::CodedOutputStream.ComputeEnumSize((int) ProgramMemoryResultTypeResult);
      }
      if (_unknownFields != null) {
        size += _unknownFields.CalculateSize();
      }
      return size;
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    [global::System.Runtime.CompilerServices.CompilerGeneratedAttribute]
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("protoc", null)]
    public void MergeFrom(ProgramMemoryCompletedInfo other) {
      if (other == null) {
        return;
      }
      // Because Ok is 0, merging a message that reports Ok leaves an existing error result in
      // place; only a non-Ok value replaces it.
      if (other.ProgramMemoryResultTypeResult != global::be.cyladex.g3.proto.endpoints.ProgramMemoryCompletedInfo.Types.ProgramMemoryResultType.Ok) {
        ProgramMemoryResultTypeResult = other.ProgramMemoryResultTypeResult;
      }
      _unknownFields = pb::UnknownFieldSet.MergeFrom(_unknownFields, other._unknownFields);
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    [global::System.Runtime.CompilerServices.CompilerGeneratedAttribute]
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("protoc", null)]
    public void MergeFrom(pb::CodedInputStream input) {
      input.ReadRawMessage(this);
    }
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    [global::System.Runtime.CompilerServices.CompilerGeneratedAttribute]
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("protoc", null)]
    void pb::IBufferMessage.InternalMergeFrom(ref pb::ParseContext input) {
      uint tag;
      while ((tag = input.ReadTag()) != 0) {
      switch(tag) {
          default:
            _unknownFields = pb::UnknownFieldSet.MergeFieldFrom(_unknownFields, ref input);
            break;
          case 8: {
            // The raw integer is cast without a range check, so a number outside 0 to 3 is kept as
            // an unnamed enum value and written back unchanged.
            ProgramMemoryResultTypeResult = (global::be.cyladex.g3.proto.endpoints.ProgramMemoryCompletedInfo.Types.ProgramMemoryResultType) input.ReadEnum();
            break;
          }
        }
      }
    }

    #region Nested types
    /// <summary>Container for nested types declared in the ProgramMemoryCompletedInfo message type.</summary>
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    [global::System.Runtime.CompilerServices.CompilerGeneratedAttribute]
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("protoc", null)]
    public static class Types {
      /// <summary>
      /// Wire values run 0 to 3; OriginalName keeps the upper-case names that JsonFormatter uses
      /// when it renders the enum.
      /// </summary>
      public enum ProgramMemoryResultType {
        [pbr::OriginalName("OK")] Ok = 0,
        [pbr::OriginalName("CHECKSUM_ERROR")] ChecksumError = 1,
        [pbr::OriginalName("WRONG_FILE_SIZE_ERROR")] WrongFileSizeError = 2,
        [pbr::OriginalName("WRONG_DATA_SIZE_ERROR")] WrongDataSizeError = 3,
      }
    }
    #endregion

  }

}

#endregion Designer generated code
