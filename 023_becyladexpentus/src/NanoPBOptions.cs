/*
 * Holds one options message whose fields, tags and defaults match the first message type in
 * NanopbReflection's file descriptor, together with the four enums those fields use. Every
 * single-valued field tracks whether it is present. The numeric, bool and enum fields each own one
 * bit in _hasBits0, a string field counts as present while its backing field is non-null, and
 * every getter falls back to a fixed default when its field is absent. Parsing routes each tag to
 * a setter, and the setter also marks the field present. WriteTo and CalculateSize then emit only
 * the present fields, the two repeated string lists and any unknown fields kept from parsing. A
 * new field therefore needs its bit or null check, tag and size added to the copy constructor,
 * Equals, GetHashCode, InternalWriteTo, CalculateSize and both merge paths.
 */
#pragma warning disable 1591, 0612, 3021, 8981
#region Designer generated code

using pb = global::Google.Protobuf;
using pbc = global::Google.Protobuf.Collections;
using pbr = global::Google.Protobuf.Reflection;
using scg = global::System.Collections.Generic;
namespace be.cyladex.pentus {

  #region Enums
  /// <summary>
  /// Values are listed out of numeric order: FtPointer = 4 comes before FtStatic = 2. Only the
  /// numbers are written to the wire, and OriginalName keeps each value's schema spelling for
  /// reflection and JSON.
  /// </summary>
  public enum FieldType {
    [pbr::OriginalName("FT_DEFAULT")] FtDefault = 0,
    [pbr::OriginalName("FT_CALLBACK")] FtCallback = 1,
    [pbr::OriginalName("FT_POINTER")] FtPointer = 4,
    [pbr::OriginalName("FT_STATIC")] FtStatic = 2,
    [pbr::OriginalName("FT_IGNORE")] FtIgnore = 3,
    [pbr::OriginalName("FT_INLINE")] FtInline = 5,
  }

  /// <summary>
  /// Apart from IsDefault = 0, each value equals a bit width, so (int)IntSize.Is16 is 16.
  /// </summary>
  public enum IntSize {
    [pbr::OriginalName("IS_DEFAULT")] IsDefault = 0,
    [pbr::OriginalName("IS_8")] Is8 = 8,
    [pbr::OriginalName("IS_16")] Is16 = 16,
    [pbr::OriginalName("IS_32")] Is32 = 32,
    [pbr::OriginalName("IS_64")] Is64 = 64,
  }

  /// <summary>
  /// Values run from 0 to 3. MNone is what MangleNames returns while that field is absent.
  /// </summary>
  public enum TypenameMangling {
    [pbr::OriginalName("M_NONE")] MNone = 0,
    [pbr::OriginalName("M_STRIP_PACKAGE")] MStripPackage = 1,
    [pbr::OriginalName("M_FLATTEN")] MFlatten = 2,
    [pbr::OriginalName("M_PACKAGE_INITIALS")] MPackageInitials = 3,
  }

  /// <summary>
  /// Values are 0, 1, 2, 4 and 8. DsAuto = 0 is what Descriptorsize returns while that field is
  /// absent.
  /// </summary>
  public enum DescriptorSize {
    [pbr::OriginalName("DS_AUTO")] DsAuto = 0,
    [pbr::OriginalName("DS_1")] Ds1 = 1,
    [pbr::OriginalName("DS_2")] Ds2 = 2,
    [pbr::OriginalName("DS_4")] Ds4 = 4,
    [pbr::OriginalName("DS_8")] Ds8 = 8,
  }

  #endregion

  #region Messages
  public sealed partial class NanoPBOptions : pb::IMessage<NanoPBOptions>
      , pb::IBufferMessage
  {
    /// <summary>
    /// One parser instance is shared by all callers. Its factory gives it a fresh NanoPBOptions for
    /// each message parsed, so parsed objects never share field state.
    /// </summary>
    private static readonly pb::MessageParser<NanoPBOptions> _parser = new pb::MessageParser<NanoPBOptions>(() => new NanoPBOptions());
    /// <summary>
    /// Stays null until a tag with no matching case is read, or until a merge brings unknown fields
    /// in. Once set, it is written after the known fields and takes part in Equals and GetHashCode.
    /// </summary>
    private pb::UnknownFieldSet _unknownFields;
    /// <summary>
    /// Presence mask for the 24 numeric, bool and enum fields. Taken in field-number order and
    /// skipping string and repeated fields, the n-th such field owns bit n-1. For example,
    /// max_length is field 14 and the 14th such field, so it owns bit 13, value 8192.
    /// Descriptorsize is field 20 but only the 18th such field, because fields 18 and 19 are
    /// strings, so it owns bit 17, value 131072.
    /// </summary>
    private int _hasBits0;
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    public static pb::MessageParser<NanoPBOptions> Parser { get { return _parser; } }

    /// <summary>
    /// Looks the message up by index 0 in the file descriptor, so this class is bound to the first
    /// message type declared in that file.
    /// </summary>
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    public static pbr::MessageDescriptor Descriptor {
      get { return global::be.cyladex.pentus.NanopbReflection.Descriptor.MessageTypes[0]; }
    }

    /// <summary>
    /// Returns the same static descriptor, so code that holds the object only as pb::IMessage sees
    /// the same schema.
    /// </summary>
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    pbr::MessageDescriptor pb::IMessage.Descriptor {
      get { return Descriptor; }
    }

    /// <summary>
    /// Leaves every presence bit clear, every string null and both lists empty. Each getter then
    /// returns its default, and CalculateSize returns 0 unless fields are set.
    /// </summary>
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    public NanoPBOptions() {
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    public NanoPBOptions(NanoPBOptions other) : this() {
      // Copies the presence mask along with the values. A field that is absent in other stays
      // absent here, even though its stale backing value is copied as well.
      _hasBits0 = other._hasBits0;
      maxSize_ = other.maxSize_;
      maxLength_ = other.maxLength_;
      maxCount_ = other.maxCount_;
      intSize_ = other.intSize_;
      type_ = other.type_;
      longNames_ = other.longNames_;
      packedStruct_ = other.packedStruct_;
      packedEnum_ = other.packedEnum_;
      skipMessage_ = other.skipMessage_;
      noUnions_ = other.noUnions_;
      msgid_ = other.msgid_;
      anonymousOneof_ = other.anonymousOneof_;
      proto3_ = other.proto3_;
      proto3SingularMsgs_ = other.proto3SingularMsgs_;
      enumToString_ = other.enumToString_;
      fixedLength_ = other.fixedLength_;
      fixedCount_ = other.fixedCount_;
      submsgCallback_ = other.submsgCallback_;
      mangleNames_ = other.mangleNames_;
      callbackDatatype_ = other.callbackDatatype_;
      callbackFunction_ = other.callbackFunction_;
      descriptorsize_ = other.descriptorsize_;
      defaultHas_ = other.defaultHas_;
      // The two lists are cloned rather than shared, so adding to the copy's Include leaves other
      // unchanged. Strings are immutable and can be shared as they are.
      include_ = other.include_.Clone();
      exclude_ = other.exclude_.Clone();
      package_ = other.package_;
      typeOverride_ = other.typeOverride_;
      sortByTag_ = other.sortByTag_;
      fallbackType_ = other.fallbackType_;
      initializer_ = other.initializer_;
      // Unknown fields are cloned as well, so later merges into the copy do not reach other.
      _unknownFields = pb::UnknownFieldSet.Clone(other._unknownFields);
    }

    /// <summary>
    /// Returns a separate copy made by the copy constructor, including presence bits, list contents
    /// and unknown fields.
    /// </summary>
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    public NanoPBOptions Clone() {
      return new NanoPBOptions(this);
    }

    /// <summary>Field number for the "max_size" field.</summary>
    public const int MaxSizeFieldNumber = 1;
    /// <summary>
    /// Returned while max_size is absent. Each default is static and readonly, so it is fixed for
    /// the whole process.
    /// </summary>
    private readonly static int MaxSizeDefaultValue = 0;

    private int maxSize_;
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    public int MaxSize {
      // While bit 1 is clear, the stored maxSize_ is ignored. That is why ClearMaxSize does not
      // need to reset it.
      get { if ((_hasBits0 & 1) != 0) { return maxSize_; } else { return MaxSizeDefaultValue; } }
      set {
        // Any assignment marks the field present, even assigning 0, which equals the default. Such
        // a value is then written and makes HasMaxSize true.
        _hasBits0 |= 1;
        maxSize_ = value;
      }
    }
    /// <summary>Gets whether the "max_size" field is set</summary>
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    public bool HasMaxSize {
      get { return (_hasBits0 & 1) != 0; }
    }
    /// <summary>Clears the value of the "max_size" field</summary>
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    public void ClearMaxSize() {
      // Only the bit is cleared. The old number stays in maxSize_ but is no longer visible.
      _hasBits0 &= ~1;
    }

    /// <summary>Field number for the "max_length" field.</summary>
    public const int MaxLengthFieldNumber = 14;
    private readonly static int MaxLengthDefaultValue = 0;

    private int maxLength_;
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    public int MaxLength {
      // Field 14 uses bit 8192, which is 2 to the power 13. Bits follow field numbers, not the
      // order in which the properties are declared, which is why this bit is far from MaxSize's
      // bit 1.
      get { if ((_hasBits0 & 8192) != 0) { return maxLength_; } else { return MaxLengthDefaultValue; } }
      set {
        _hasBits0 |= 8192;
        maxLength_ = value;
      }
    }
    /// <summary>Gets whether the "max_length" field is set</summary>
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    public bool HasMaxLength {
      get { return (_hasBits0 & 8192) != 0; }
    }
    /// <summary>Clears the value of the "max_length" field</summary>
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    public void ClearMaxLength() {
      _hasBits0 &= ~8192;
    }

    /// <summary>Field number for the "max_count" field.</summary>
    public const int MaxCountFieldNumber = 2;
    private readonly static int MaxCountDefaultValue = 0;

    private int maxCount_;
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    public int MaxCount {
      // Field 2, the second field with a bit, so it uses bit 1, value 2. It is written with tag 16
      // = 2 << 3.
      get { if ((_hasBits0 & 2) != 0) { return maxCount_; } else { return MaxCountDefaultValue; } }
      set {
        _hasBits0 |= 2;
        maxCount_ = value;
      }
    }
    /// <summary>Gets whether the "max_count" field is set</summary>
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    public bool HasMaxCount {
      get { return (_hasBits0 & 2) != 0; }
    }
    /// <summary>Clears the value of the "max_count" field</summary>
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    public void ClearMaxCount() {
      _hasBits0 &= ~2;
    }

    /// <summary>Field number for the "int_size" field.</summary>
    public const int IntSizeFieldNumber = 7;
    /// <summary>
    /// IsDefault is the enum's 0 value, so an absent int_size reads as IsDefault.
    /// </summary>
    private readonly static global::be.cyladex.pentus.IntSize IntSizeDefaultValue = global::be.cyladex.pentus.IntSize.IsDefault;

    private global::be.cyladex.pentus.IntSize intSize_;
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    public global::be.cyladex.pentus.IntSize IntSize {
      // Field 7 uses bit 64. The stored enum may hold a number with no named member, because
      // InternalMergeFrom casts whatever integer it reads.
      get { if ((_hasBits0 & 64) != 0) { return intSize_; } else { return IntSizeDefaultValue; } }
      set {
        _hasBits0 |= 64;
        intSize_ = value;
      }
    }
    /// <summary>Gets whether the "int_size" field is set</summary>
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    public bool HasIntSize {
      get { return (_hasBits0 & 64) != 0; }
    }
    /// <summary>Clears the value of the "int_size" field</summary>
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    public void ClearIntSize() {
      _hasBits0 &= ~64;
    }

    /// <summary>Field number for the "type" field.</summary>
    public const int TypeFieldNumber = 3;
    /// <summary>
    /// An absent type reads as FtDefault. Compare FallbackType, whose default is FtCallback.
    /// </summary>
    private readonly static global::be.cyladex.pentus.FieldType TypeDefaultValue = global::be.cyladex.pentus.FieldType.FtDefault;

    private global::be.cyladex.pentus.FieldType type_;
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    public global::be.cyladex.pentus.FieldType Type {
      // Field 3 uses bit 4. It is written as a varint enum under tag 24 = 3 << 3.
      get { if ((_hasBits0 & 4) != 0) { return type_; } else { return TypeDefaultValue; } }
      set {
        _hasBits0 |= 4;
        type_ = value;
      }
    }
    /// <summary>Gets whether the "type" field is set</summary>
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    public bool HasType {
      get { return (_hasBits0 & 4) != 0; }
    }
    /// <summary>Clears the value of the "type" field</summary>
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    public void ClearType() {
      _hasBits0 &= ~4;
    }

    /// <summary>Field number for the "long_names" field.</summary>
    public const int LongNamesFieldNumber = 4;
    /// <summary>
    /// This default is true. A fresh object therefore reports LongNames as true while HasLongNames
    /// is false, and writes nothing for this field.
    /// </summary>
    private readonly static bool LongNamesDefaultValue = true;

    private bool longNames_;
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    public bool LongNames {
      get { if ((_hasBits0 & 8) != 0) { return longNames_; } else { return LongNamesDefaultValue; } }
      set {
        // Setting false marks the field present, so false is then written out under tag 32 and
        // overrides the true default on the reading side.
        _hasBits0 |= 8;
        longNames_ = value;
      }
    }
    /// <summary>Gets whether the "long_names" field is set</summary>
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    public bool HasLongNames {
      get { return (_hasBits0 & 8) != 0; }
    }
    /// <summary>Clears the value of the "long_names" field</summary>
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    public void ClearLongNames() {
      _hasBits0 &= ~8;
    }

    /// <summary>Field number for the "packed_struct" field.</summary>
    public const int PackedStructFieldNumber = 5;
    private readonly static bool PackedStructDefaultValue = false;

    private bool packedStruct_;
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    public bool PackedStruct {
      // Field 5 uses bit 16. A bool takes one tag byte and one value byte, so a present
      // PackedStruct adds 2 to CalculateSize.
      get { if ((_hasBits0 & 16) != 0) { return packedStruct_; } else { return PackedStructDefaultValue; } }
      set {
        _hasBits0 |= 16;
        packedStruct_ = value;
      }
    }
    /// <summary>Gets whether the "packed_struct" field is set</summary>
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    public bool HasPackedStruct {
      get { return (_hasBits0 & 16) != 0; }
    }
    /// <summary>Clears the value of the "packed_struct" field</summary>
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    public void ClearPackedStruct() {
      _hasBits0 &= ~16;
    }

    /// <summary>Field number for the "packed_enum" field.</summary>
    public const int PackedEnumFieldNumber = 10;
    private readonly static bool PackedEnumDefaultValue = false;

    private bool packedEnum_;
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    public bool PackedEnum {
      // Field 10 is the tenth field with a bit, so it uses bit 9, value 512, and is written with
      // tag 80 = 10 << 3.
      get { if ((_hasBits0 & 512) != 0) { return packedEnum_; } else { return PackedEnumDefaultValue; } }
      set {
        _hasBits0 |= 512;
        packedEnum_ = value;
      }
    }
    /// <summary>Gets whether the "packed_enum" field is set</summary>
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    public bool HasPackedEnum {
      get { return (_hasBits0 & 512) != 0; }
    }
    /// <summary>Clears the value of the "packed_enum" field</summary>
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    public void ClearPackedEnum() {
      _hasBits0 &= ~512;
    }

    /// <summary>Field number for the "skip_message" field.</summary>
    public const int SkipMessageFieldNumber = 6;
    private readonly static bool SkipMessageDefaultValue = false;

    private bool skipMessage_;
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    public bool SkipMessage {
      // Field 6 uses bit 32 and tag 48 = 6 << 3.
      get { if ((_hasBits0 & 32) != 0) { return skipMessage_; } else { return SkipMessageDefaultValue; } }
      set {
        _hasBits0 |= 32;
        skipMessage_ = value;
      }
    }
    /// <summary>Gets whether the "skip_message" field is set</summary>
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    public bool HasSkipMessage {
      get { return (_hasBits0 & 32) != 0; }
    }
    /// <summary>Clears the value of the "skip_message" field</summary>
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    public void ClearSkipMessage() {
      _hasBits0 &= ~32;
    }

    /// <summary>Field number for the "no_unions" field.</summary>
    public const int NoUnionsFieldNumber = 8;
    private readonly static bool NoUnionsDefaultValue = false;

    private bool noUnions_;
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    public bool NoUnions {
      // Field 8 uses bit 128 and tag 64 = 8 << 3.
      get { if ((_hasBits0 & 128) != 0) { return noUnions_; } else { return NoUnionsDefaultValue; } }
      set {
        _hasBits0 |= 128;
        noUnions_ = value;
      }
    }
    /// <summary>Gets whether the "no_unions" field is set</summary>
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    public bool HasNoUnions {
      get { return (_hasBits0 & 128) != 0; }
    }
    /// <summary>Clears the value of the "no_unions" field</summary>
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    public void ClearNoUnions() {
      _hasBits0 &= ~128;
    }

    /// <summary>Field number for the "msgid" field.</summary>
    public const int MsgidFieldNumber = 9;
    /// <summary>
    /// The default is 0 and unsigned. The field is written with WriteUInt32, so a value never takes
    /// the ten-byte form that a negative int32 needs.
    /// </summary>
    private readonly static uint MsgidDefaultValue = 0;

    private uint msgid_;
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    public uint Msgid {
      // Field 9 uses bit 256 and tag 72 = 9 << 3. A value up to 127 costs one byte after the tag.
      get { if ((_hasBits0 & 256) != 0) { return msgid_; } else { return MsgidDefaultValue; } }
      set {
        _hasBits0 |= 256;
        msgid_ = value;
      }
    }
    /// <summary>Gets whether the "msgid" field is set</summary>
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    public bool HasMsgid {
      get { return (_hasBits0 & 256) != 0; }
    }
    /// <summary>Clears the value of the "msgid" field</summary>
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    public void ClearMsgid() {
      _hasBits0 &= ~256;
    }

    /// <summary>Field number for the "anonymous_oneof" field.</summary>
    public const int AnonymousOneofFieldNumber = 11;
    private readonly static bool AnonymousOneofDefaultValue = false;

    private bool anonymousOneof_;
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    public bool AnonymousOneof {
      // Field 11 uses bit 1024 and tag 88 = 11 << 3.
      get { if ((_hasBits0 & 1024) != 0) { return anonymousOneof_; } else { return AnonymousOneofDefaultValue; } }
      set {
        _hasBits0 |= 1024;
        anonymousOneof_ = value;
      }
    }
    /// <summary>Gets whether the "anonymous_oneof" field is set</summary>
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    public bool HasAnonymousOneof {
      get { return (_hasBits0 & 1024) != 0; }
    }
    /// <summary>Clears the value of the "anonymous_oneof" field</summary>
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    public void ClearAnonymousOneof() {
      _hasBits0 &= ~1024;
    }

    /// <summary>Field number for the "proto3" field.</summary>
    public const int Proto3FieldNumber = 12;
    private readonly static bool Proto3DefaultValue = false;

    private bool proto3_;
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    public bool Proto3 {
      // Field 12 uses bit 2048 and tag 96 = 12 << 3.
      get { if ((_hasBits0 & 2048) != 0) { return proto3_; } else { return Proto3DefaultValue; } }
      set {
        _hasBits0 |= 2048;
        proto3_ = value;
      }
    }
    /// <summary>Gets whether the "proto3" field is set</summary>
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    public bool HasProto3 {
      get { return (_hasBits0 & 2048) != 0; }
    }
    /// <summary>Clears the value of the "proto3" field</summary>
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    public void ClearProto3() {
      _hasBits0 &= ~2048;
    }

    /// <summary>Field number for the "proto3_singular_msgs" field.</summary>
    public const int Proto3SingularMsgsFieldNumber = 21;
    private readonly static bool Proto3SingularMsgsDefaultValue = false;

    private bool proto3SingularMsgs_;
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    public bool Proto3SingularMsgs {
      // Field 21 is the 19th field with a bit, because fields 18 and 19 are strings, so it uses
      // bit 18, value 262144. Its tag 168 needs two bytes on the wire.
      get { if ((_hasBits0 & 262144) != 0) { return proto3SingularMsgs_; } else { return Proto3SingularMsgsDefaultValue; } }
      set {
        _hasBits0 |= 262144;
        proto3SingularMsgs_ = value;
      }
    }
    /// <summary>Gets whether the "proto3_singular_msgs" field is set</summary>
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    public bool HasProto3SingularMsgs {
      get { return (_hasBits0 & 262144) != 0; }
    }
    /// <summary>Clears the value of the "proto3_singular_msgs" field</summary>
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    public void ClearProto3SingularMsgs() {
      _hasBits0 &= ~262144;
    }

    /// <summary>Field number for the "enum_to_string" field.</summary>
    public const int EnumToStringFieldNumber = 13;
    private readonly static bool EnumToStringDefaultValue = false;

    private bool enumToString_;
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    public bool EnumToString {
      // Field 13 uses bit 4096 and tag 104 = 13 << 3.
      get { if ((_hasBits0 & 4096) != 0) { return enumToString_; } else { return EnumToStringDefaultValue; } }
      set {
        _hasBits0 |= 4096;
        enumToString_ = value;
      }
    }
    /// <summary>Gets whether the "enum_to_string" field is set</summary>
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    public bool HasEnumToString {
      get { return (_hasBits0 & 4096) != 0; }
    }
    /// <summary>Clears the value of the "enum_to_string" field</summary>
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    public void ClearEnumToString() {
      _hasBits0 &= ~4096;
    }

    /// <summary>Field number for the "fixed_length" field.</summary>
    public const int FixedLengthFieldNumber = 15;
    private readonly static bool FixedLengthDefaultValue = false;

    private bool fixedLength_;
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    public bool FixedLength {
      // Field 15 uses bit 16384. Its tag 120 = 15 << 3 is the last one that fits in one byte.
      get { if ((_hasBits0 & 16384) != 0) { return fixedLength_; } else { return FixedLengthDefaultValue; } }
      set {
        _hasBits0 |= 16384;
        fixedLength_ = value;
      }
    }
    /// <summary>Gets whether the "fixed_length" field is set</summary>
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    public bool HasFixedLength {
      get { return (_hasBits0 & 16384) != 0; }
    }
    /// <summary>Clears the value of the "fixed_length" field</summary>
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    public void ClearFixedLength() {
      _hasBits0 &= ~16384;
    }

    /// <summary>Field number for the "fixed_count" field.</summary>
    public const int FixedCountFieldNumber = 16;
    private readonly static bool FixedCountDefaultValue = false;

    private bool fixedCount_;
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    public bool FixedCount {
      // Field 16 uses bit 32768. Its tag 128 = 16 << 3 is the first that takes two bytes.
      get { if ((_hasBits0 & 32768) != 0) { return fixedCount_; } else { return FixedCountDefaultValue; } }
      set {
        _hasBits0 |= 32768;
        fixedCount_ = value;
      }
    }
    /// <summary>Gets whether the "fixed_count" field is set</summary>
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    public bool HasFixedCount {
      get { return (_hasBits0 & 32768) != 0; }
    }
    /// <summary>Clears the value of the "fixed_count" field</summary>
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    public void ClearFixedCount() {
      _hasBits0 &= ~32768;
    }

    /// <summary>Field number for the "submsg_callback" field.</summary>
    public const int SubmsgCallbackFieldNumber = 22;
    private readonly static bool SubmsgCallbackDefaultValue = false;

    private bool submsgCallback_;
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    public bool SubmsgCallback {
      // Field 22 uses bit 524288, which is 2 to the power 19, and tag 176.
      get { if ((_hasBits0 & 524288) != 0) { return submsgCallback_; } else { return SubmsgCallbackDefaultValue; } }
      set {
        _hasBits0 |= 524288;
        submsgCallback_ = value;
      }
    }
    /// <summary>Gets whether the "submsg_callback" field is set</summary>
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    public bool HasSubmsgCallback {
      get { return (_hasBits0 & 524288) != 0; }
    }
    /// <summary>Clears the value of the "submsg_callback" field</summary>
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    public void ClearSubmsgCallback() {
      _hasBits0 &= ~524288;
    }

    /// <summary>Field number for the "mangle_names" field.</summary>
    public const int MangleNamesFieldNumber = 17;
    /// <summary>
    /// MNone is 0, so an absent mangle_names reads as no mangling.
    /// </summary>
    private readonly static global::be.cyladex.pentus.TypenameMangling MangleNamesDefaultValue = global::be.cyladex.pentus.TypenameMangling.MNone;

    private global::be.cyladex.pentus.TypenameMangling mangleNames_;
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    public global::be.cyladex.pentus.TypenameMangling MangleNames {
      // Field 17 uses bit 65536, the last bit in unbroken step with the field numbers before the
      // string fields 18 and 19.
      get { if ((_hasBits0 & 65536) != 0) { return mangleNames_; } else { return MangleNamesDefaultValue; } }
      set {
        _hasBits0 |= 65536;
        mangleNames_ = value;
      }
    }
    /// <summary>Gets whether the "mangle_names" field is set</summary>
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    public bool HasMangleNames {
      get { return (_hasBits0 & 65536) != 0; }
    }
    /// <summary>Clears the value of the "mangle_names" field</summary>
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    public void ClearMangleNames() {
      _hasBits0 &= ~65536;
    }

    /// <summary>Field number for the "callback_datatype" field.</summary>
    public const int CallbackDatatypeFieldNumber = 18;
    /// <summary>
    /// Built once at type initialization by decoding a fixed Base64 text to bytes and reading the
    /// stated number of them as UTF-8. The result is only returned while the field is null and is
    /// never written out itself.
    /// </summary>
    private readonly static string CallbackDatatypeDefaultValue = global::System.Text.Encoding.UTF8.GetString(global::System.Convert.FromBase64String("cGJfY2FsbGJhY2tfdA=="), 0, 13);

    private string callbackDatatype_;
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    public string CallbackDatatype {
      // For string fields, a null backing field rather than a bit marks the field absent, and the
      // default text is returned in its place.
      get { return callbackDatatype_ ?? CallbackDatatypeDefaultValue; }
      set {
        // CheckNotNull throws ArgumentNullException on null, so the only way back to absent is
        // ClearCallbackDatatype. An empty string is accepted and counts as present.
        callbackDatatype_ = pb::ProtoPreconditions.CheckNotNull(value, "value");
      }
    }
    /// <summary>Gets whether the "callback_datatype" field is set</summary>
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    public bool HasCallbackDatatype {
      // Presence is the same as non-null, so after any successful assignment, even of the default
      // text, the field is written out.
      get { return callbackDatatype_ != null; }
    }
    /// <summary>Clears the value of the "callback_datatype" field</summary>
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    public void ClearCallbackDatatype() {
      // Setting null restores the absent state. The getter then returns the default again, and
      // nothing is written for this field.
      callbackDatatype_ = null;
    }

    /// <summary>Field number for the "callback_function" field.</summary>
    public const int CallbackFunctionFieldNumber = 19;
    /// <summary>
    /// Built the same way as the callback_datatype default, but with its own text and byte count.
    /// </summary>
    private readonly static string CallbackFunctionDefaultValue = global::System.Text.Encoding.UTF8.GetString(global::System.Convert.FromBase64String("cGJfZGVmYXVsdF9maWVsZF9jYWxsYmFjaw=="), 0, 25);

    private string callbackFunction_;
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    public string CallbackFunction {
      get { return callbackFunction_ ?? CallbackFunctionDefaultValue; }
      set {
        // Like every string setter here, this rejects null and marks the field present with any
        // other value.
        callbackFunction_ = pb::ProtoPreconditions.CheckNotNull(value, "value");
      }
    }
    /// <summary>Gets whether the "callback_function" field is set</summary>
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    public bool HasCallbackFunction {
      get { return callbackFunction_ != null; }
    }
    /// <summary>Clears the value of the "callback_function" field</summary>
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    public void ClearCallbackFunction() {
      callbackFunction_ = null;
    }

    /// <summary>Field number for the "descriptorsize" field.</summary>
    public const int DescriptorsizeFieldNumber = 20;
    /// <summary>
    /// DsAuto is 0, so an absent descriptorsize reads as DsAuto.
    /// </summary>
    private readonly static global::be.cyladex.pentus.DescriptorSize DescriptorsizeDefaultValue = global::be.cyladex.pentus.DescriptorSize.DsAuto;

    private global::be.cyladex.pentus.DescriptorSize descriptorsize_;
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    public global::be.cyladex.pentus.DescriptorSize Descriptorsize {
      // Field 20 uses bit 131072, bit 17, because string fields 18 and 19 have no bits.
      get { if ((_hasBits0 & 131072) != 0) { return descriptorsize_; } else { return DescriptorsizeDefaultValue; } }
      set {
        _hasBits0 |= 131072;
        descriptorsize_ = value;
      }
    }
    /// <summary>Gets whether the "descriptorsize" field is set</summary>
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    public bool HasDescriptorsize {
      get { return (_hasBits0 & 131072) != 0; }
    }
    /// <summary>Clears the value of the "descriptorsize" field</summary>
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    public void ClearDescriptorsize() {
      _hasBits0 &= ~131072;
    }

    /// <summary>Field number for the "default_has" field.</summary>
    public const int DefaultHasFieldNumber = 23;
    private readonly static bool DefaultHasDefaultValue = false;

    private bool defaultHas_;
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    public bool DefaultHas {
      // Field 23 uses bit 1048576, bit 20, and tag 184.
      get { if ((_hasBits0 & 1048576) != 0) { return defaultHas_; } else { return DefaultHasDefaultValue; } }
      set {
        _hasBits0 |= 1048576;
        defaultHas_ = value;
      }
    }
    /// <summary>Gets whether the "default_has" field is set</summary>
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    public bool HasDefaultHas {
      get { return (_hasBits0 & 1048576) != 0; }
    }
    /// <summary>Clears the value of the "default_has" field</summary>
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    public void ClearDefaultHas() {
      _hasBits0 &= ~1048576;
    }

    /// <summary>Field number for the "include" field.</summary>
    public const int IncludeFieldNumber = 24;
    /// <summary>
    /// 194 is field 24 shifted left by 3, with wire type 2 (length-delimited): 24 &lt;&lt; 3 | 2 =
    /// 194. The codec writes this tag and a length before each element.
    /// </summary>
    private static readonly pb::FieldCodec<string> _repeated_include_codec
        = pb::FieldCodec.ForString(194);
    /// <summary>
    /// Readonly and without a presence flag. An empty list writes nothing and reads back as empty.
    /// </summary>
    private readonly pbc::RepeatedField<string> include_ = new pbc::RepeatedField<string>();
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    public pbc::RepeatedField<string> Include {
      // Returns the live list with no setter. Callers change the field by adding to or removing
      // from this list in place.
      get { return include_; }
    }

    /// <summary>Field number for the "exclude" field.</summary>
    public const int ExcludeFieldNumber = 26;
    /// <summary>
    /// 210 = 26 &lt;&lt; 3 | 2, the length-delimited tag of field 26.
    /// </summary>
    private static readonly pb::FieldCodec<string> _repeated_exclude_codec
        = pb::FieldCodec.ForString(210);
    private readonly pbc::RepeatedField<string> exclude_ = new pbc::RepeatedField<string>();
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    public pbc::RepeatedField<string> Exclude {
      get { return exclude_; }
    }

    /// <summary>Field number for the "package" field.</summary>
    public const int PackageFieldNumber = 25;
    /// <summary>
    /// Absent and empty both read as empty text. Only HasPackage tells them apart.
    /// </summary>
    private readonly static string PackageDefaultValue = "";

    private string package_;
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    public string Package {
      get { return package_ ?? PackageDefaultValue; }
      set {
        // Assigning "" marks package present, so it is written as an empty string under tag 202.
        package_ = pb::ProtoPreconditions.CheckNotNull(value, "value");
      }
    }
    /// <summary>Gets whether the "package" field is set</summary>
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    public bool HasPackage {
      get { return package_ != null; }
    }
    /// <summary>Clears the value of the "package" field</summary>
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    public void ClearPackage() {
      package_ = null;
    }

    /// <summary>Field number for the "type_override" field.</summary>
    public const int TypeOverrideFieldNumber = 27;
    /// <summary>
    /// The default is taken from the protobuf reflection Type enum rather than from an enum in this
    /// file, and it is Double.
    /// </summary>
    private readonly static global::Google.Protobuf.Reflection.FieldDescriptorProto.Types.Type TypeOverrideDefaultValue = global::Google.Protobuf.Reflection.FieldDescriptorProto.Types.Type.Double;

    private global::Google.Protobuf.Reflection.FieldDescriptorProto.Types.Type typeOverride_;
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    public global::Google.Protobuf.Reflection.FieldDescriptorProto.Types.Type TypeOverride {
      // Field 27 uses bit 2097152, bit 21, because fields 24 to 26 are repeated or string fields
      // and have no bits.
      get { if ((_hasBits0 & 2097152) != 0) { return typeOverride_; } else { return TypeOverrideDefaultValue; } }
      set {
        _hasBits0 |= 2097152;
        typeOverride_ = value;
      }
    }
    /// <summary>Gets whether the "type_override" field is set</summary>
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    public bool HasTypeOverride {
      get { return (_hasBits0 & 2097152) != 0; }
    }
    /// <summary>Clears the value of the "type_override" field</summary>
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    public void ClearTypeOverride() {
      _hasBits0 &= ~2097152;
    }

    /// <summary>Field number for the "sort_by_tag" field.</summary>
    public const int SortByTagFieldNumber = 28;
    /// <summary>
    /// The second default that is true. A fresh object reports SortByTag as true with HasSortByTag
    /// false.
    /// </summary>
    private readonly static bool SortByTagDefaultValue = true;

    private bool sortByTag_;
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    public bool SortByTag {
      // Field 28 uses bit 4194304, bit 22.
      get { if ((_hasBits0 & 4194304) != 0) { return sortByTag_; } else { return SortByTagDefaultValue; } }
      set {
        _hasBits0 |= 4194304;
        sortByTag_ = value;
      }
    }
    /// <summary>Gets whether the "sort_by_tag" field is set</summary>
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    public bool HasSortByTag {
      get { return (_hasBits0 & 4194304) != 0; }
    }
    /// <summary>Clears the value of the "sort_by_tag" field</summary>
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    public void ClearSortByTag() {
      _hasBits0 &= ~4194304;
    }

    /// <summary>Field number for the "fallback_type" field.</summary>
    public const int FallbackTypeFieldNumber = 29;
    /// <summary>
    /// The default is FtCallback (1), unlike Type, whose default is FtDefault (0).
    /// </summary>
    private readonly static global::be.cyladex.pentus.FieldType FallbackTypeDefaultValue = global::be.cyladex.pentus.FieldType.FtCallback;

    private global::be.cyladex.pentus.FieldType fallbackType_;
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    public global::be.cyladex.pentus.FieldType FallbackType {
      // Field 29 uses bit 8388608, bit 23, the highest bit used in _hasBits0.
      get { if ((_hasBits0 & 8388608) != 0) { return fallbackType_; } else { return FallbackTypeDefaultValue; } }
      set {
        _hasBits0 |= 8388608;
        fallbackType_ = value;
      }
    }
    /// <summary>Gets whether the "fallback_type" field is set</summary>
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    public bool HasFallbackType {
      get { return (_hasBits0 & 8388608) != 0; }
    }
    /// <summary>Clears the value of the "fallback_type" field</summary>
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    public void ClearFallbackType() {
      _hasBits0 &= ~8388608;
    }

    /// <summary>Field number for the "initializer" field.</summary>
    public const int InitializerFieldNumber = 30;
    /// <summary>
    /// Absent and empty both read as "". Only HasInitializer tells them apart.
    /// </summary>
    private readonly static string InitializerDefaultValue = "";

    private string initializer_;
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    public string Initializer {
      // Field 30 is the last field. It is present only while initializer_ is non-null.
      get { return initializer_ ?? InitializerDefaultValue; }
      set {
        initializer_ = pb::ProtoPreconditions.CheckNotNull(value, "value");
      }
    }
    /// <summary>Gets whether the "initializer" field is set</summary>
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    public bool HasInitializer {
      get { return initializer_ != null; }
    }
    /// <summary>Clears the value of the "initializer" field</summary>
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    public void ClearInitializer() {
      initializer_ = null;
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    public override bool Equals(object other) {
      // The as-cast yields null for any other type, and the typed overload returns false for null.
      return Equals(other as NanoPBOptions);
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    public bool Equals(NanoPBOptions other) {
      if (ReferenceEquals(other, null)) {
        return false;
      }
      if (ReferenceEquals(other, this)) {
        return true;
      }
      // Comparison goes through the getters, so an absent field and a field set to its default
      // value compare as equal.
      if (MaxSize != other.MaxSize) return false;
      if (MaxLength != other.MaxLength) return false;
      if (MaxCount != other.MaxCount) return false;
      if (IntSize != other.IntSize) return false;
      if (Type != other.Type) return false;
      if (LongNames != other.LongNames) return false;
      if (PackedStruct != other.PackedStruct) return false;
      if (PackedEnum != other.PackedEnum) return false;
      if (SkipMessage != other.SkipMessage) return false;
      if (NoUnions != other.NoUnions) return false;
      if (Msgid != other.Msgid) return false;
      if (AnonymousOneof != other.AnonymousOneof) return false;
      if (Proto3 != other.Proto3) return false;
      if (Proto3SingularMsgs != other.Proto3SingularMsgs) return false;
      if (EnumToString != other.EnumToString) return false;
      if (FixedLength != other.FixedLength) return false;
      if (FixedCount != other.FixedCount) return false;
      if (SubmsgCallback != other.SubmsgCallback) return false;
      if (MangleNames != other.MangleNames) return false;
      if (CallbackDatatype != other.CallbackDatatype) return false;
      if (CallbackFunction != other.CallbackFunction) return false;
      if (Descriptorsize != other.Descriptorsize) return false;
      if (DefaultHas != other.DefaultHas) return false;
      // The lists are compared element by element in order, so the same strings in another order
      // make the two objects unequal.
      if(!include_.Equals(other.include_)) return false;
      if(!exclude_.Equals(other.exclude_)) return false;
      if (Package != other.Package) return false;
      if (TypeOverride != other.TypeOverride) return false;
      if (SortByTag != other.SortByTag) return false;
      if (FallbackType != other.FallbackType) return false;
      if (Initializer != other.Initializer) return false;
      // The static object.Equals treats two null unknown-field sets as equal, so objects parsed
      // without unknown tags still match.
      return Equals(_unknownFields, other._unknownFields);
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    public override int GetHashCode() {
      // Starts at 1 and mixes in each present field's hash with XOR. XOR does not depend on order,
      // so the order of these lines does not change the result.
      int hash = 1;
      // Only present fields are mixed in. An absent field adds nothing, whatever its default is.
      if (HasMaxSize) hash ^= MaxSize.GetHashCode();
      if (HasMaxLength) hash ^= MaxLength.GetHashCode();
      if (HasMaxCount) hash ^= MaxCount.GetHashCode();
      if (HasIntSize) hash ^= IntSize.GetHashCode();
      if (HasType) hash ^= Type.GetHashCode();
      if (HasLongNames) hash ^= LongNames.GetHashCode();
      if (HasPackedStruct) hash ^= PackedStruct.GetHashCode();
      if (HasPackedEnum) hash ^= PackedEnum.GetHashCode();
      if (HasSkipMessage) hash ^= SkipMessage.GetHashCode();
      if (HasNoUnions) hash ^= NoUnions.GetHashCode();
      if (HasMsgid) hash ^= Msgid.GetHashCode();
      if (HasAnonymousOneof) hash ^= AnonymousOneof.GetHashCode();
      if (HasProto3) hash ^= Proto3.GetHashCode();
      if (HasProto3SingularMsgs) hash ^= Proto3SingularMsgs.GetHashCode();
      if (HasEnumToString) hash ^= EnumToString.GetHashCode();
      if (HasFixedLength) hash ^= FixedLength.GetHashCode();
      if (HasFixedCount) hash ^= FixedCount.GetHashCode();
      if (HasSubmsgCallback) hash ^= SubmsgCallback.GetHashCode();
      if (HasMangleNames) hash ^= MangleNames.GetHashCode();
      if (HasCallbackDatatype) hash ^= CallbackDatatype.GetHashCode();
      if (HasCallbackFunction) hash ^= CallbackFunction.GetHashCode();
      if (HasDescriptorsize) hash ^= Descriptorsize.GetHashCode();
      if (HasDefaultHas) hash ^= DefaultHas.GetHashCode();
      // Both lists are mixed in whether or not they are empty.
      hash ^= include_.GetHashCode();
      hash ^= exclude_.GetHashCode();
      if (HasPackage) hash ^= Package.GetHashCode();
      if (HasTypeOverride) hash ^= TypeOverride.GetHashCode();
      if (HasSortByTag) hash ^= SortByTag.GetHashCode();
      if (HasFallbackType) hash ^= FallbackType.GetHashCode();
      if (HasInitializer) hash ^= Initializer.GetHashCode();
      // Unknown fields are mixed in only once a set exists.
      if (_unknownFields != null) {
        hash ^= _unknownFields.GetHashCode();
      }
      return hash;
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    public override string ToString() {
      // Returns the message as JSON text for logs and debugging, not for storage.
      return pb::JsonFormatter.ToDiagnosticString(this);
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    public void WriteTo(pb::CodedOutputStream output) {
      // Hands the stream to the buffer writer, which in turn calls InternalWriteTo below.
      output.WriteRawMessage(this);
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    void pb::IBufferMessage.InternalWriteTo(ref pb::WriteContext output) {
      // Fields are written in rising field-number order from 1 to 30, not in declaration order.
      // The tag is field << 3 | wire type, so max_size, field 1 as a varint, writes tag 8.
      if (HasMaxSize) {
        output.WriteRawTag(8);
        output.WriteInt32(MaxSize);
      }
      if (HasMaxCount) {
        output.WriteRawTag(16);
        output.WriteInt32(MaxCount);
      }
      if (HasType) {
        output.WriteRawTag(24);
        output.WriteEnum((int) Type);
      }
      if (HasLongNames) {
        output.WriteRawTag(32);
        output.WriteBool(LongNames);
      }
      if (HasPackedStruct) {
        output.WriteRawTag(40);
        output.WriteBool(PackedStruct);
      }
      if (HasSkipMessage) {
        output.WriteRawTag(48);
        output.WriteBool(SkipMessage);
      }
      if (HasIntSize) {
        output.WriteRawTag(56);
        output.WriteEnum((int) IntSize);
      }
      if (HasNoUnions) {
        output.WriteRawTag(64);
        output.WriteBool(NoUnions);
      }
      if (HasMsgid) {
        output.WriteRawTag(72);
        output.WriteUInt32(Msgid);
      }
      if (HasPackedEnum) {
        output.WriteRawTag(80);
        output.WriteBool(PackedEnum);
      }
      if (HasAnonymousOneof) {
        output.WriteRawTag(88);
        output.WriteBool(AnonymousOneof);
      }
      if (HasProto3) {
        output.WriteRawTag(96);
        output.WriteBool(Proto3);
      }
      if (HasEnumToString) {
        output.WriteRawTag(104);
        output.WriteBool(EnumToString);
      }
      // max_length is written after enum_to_string (field 13) because it is field 14, even though
      // its property is declared second.
      if (HasMaxLength) {
        output.WriteRawTag(112);
        output.WriteInt32(MaxLength);
      }
      if (HasFixedLength) {
        output.WriteRawTag(120);
        output.WriteBool(FixedLength);
      }
      if (HasFixedCount) {
        // Tag 128 = 16 << 3 does not fit in one varint byte. The low seven bits are 0 with the
        // continuation bit set, giving 128, and the next byte is 128 >> 7 = 1.
        output.WriteRawTag(128, 1);
        output.WriteBool(FixedCount);
      }
      if (HasMangleNames) {
        output.WriteRawTag(136, 1);
        output.WriteEnum((int) MangleNames);
      }
      if (HasCallbackDatatype) {
        // 146 = 18 << 3 | 2. As a varint this is 146 & 127 = 18 with the continuation bit set,
        // giving 146, followed by 1.
        output.WriteRawTag(146, 1);
        output.WriteString(CallbackDatatype);
      }
      if (HasCallbackFunction) {
        output.WriteRawTag(154, 1);
        output.WriteString(CallbackFunction);
      }
      if (HasDescriptorsize) {
        output.WriteRawTag(160, 1);
        output.WriteEnum((int) Descriptorsize);
      }
      if (HasProto3SingularMsgs) {
        output.WriteRawTag(168, 1);
        output.WriteBool(Proto3SingularMsgs);
      }
      if (HasSubmsgCallback) {
        output.WriteRawTag(176, 1);
        output.WriteBool(SubmsgCallback);
      }
      if (HasDefaultHas) {
        output.WriteRawTag(184, 1);
        output.WriteBool(DefaultHas);
      }
      // The include list is written between fields 23 and 25, each element under tag 194 with its
      // length. An empty list adds no bytes.
      include_.WriteTo(ref output, _repeated_include_codec);
      if (HasPackage) {
        // 202 = 25 << 3 | 2, the length-delimited tag for package.
        output.WriteRawTag(202, 1);
        output.WriteString(Package);
      }
      // The exclude elements follow package, each under tag 210.
      exclude_.WriteTo(ref output, _repeated_exclude_codec);
      if (HasTypeOverride) {
        output.WriteRawTag(216, 1);
        output.WriteEnum((int) TypeOverride);
      }
      if (HasSortByTag) {
        output.WriteRawTag(224, 1);
        output.WriteBool(SortByTag);
      }
      if (HasFallbackType) {
        output.WriteRawTag(232, 1);
        output.WriteEnum((int) FallbackType);
      }
      if (HasInitializer) {
        output.WriteRawTag(242, 1);
        output.WriteString(Initializer);
      }
      // Unknown fields come last, so a message read and written back keeps the tags this class
      // does not know.
      if (_unknownFields != null) {
        _unknownFields.WriteTo(ref output);
      }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    public int CalculateSize() {
      // Must agree byte for byte with InternalWriteTo. The total for each present field is its tag
      // length plus its value length.
      int size = 0;
      if (HasMaxSize) {
        // One tag byte plus the varint length of the value. For example, 300 takes 2 bytes, so the
        // field costs 3, while any negative int32 takes 10.
        size += 1 + pb::CodedOutputStream.ComputeInt32Size(MaxSize);
      }
      if (HasMaxLength) {
        size += 1 + pb::CodedOutputStream.ComputeInt32Size(MaxLength);
      }
      if (HasMaxCount) {
        size += 1 + pb::CodedOutputStream.ComputeInt32Size(MaxCount);
      }
      if (HasIntSize) {
        size += 1 + pb::CodedOutputStream.ComputeEnumSize((int) IntSize);
      }
      if (HasType) {
        size += 1 + pb::CodedOutputStream.ComputeEnumSize((int) Type);
      }
      if (HasLongNames) {
        // A bool costs one tag byte and one value byte.
        size += 1 + 1;
      }
      if (HasPackedStruct) {
        size += 1 + 1;
      }
      if (HasPackedEnum) {
        size += 1 + 1;
      }
      if (HasSkipMessage) {
        size += 1 + 1;
      }
      if (HasNoUnions) {
        size += 1 + 1;
      }
      if (HasMsgid) {
        size += 1 + pb::CodedOutputStream.ComputeUInt32Size(Msgid);
      }
      if (HasAnonymousOneof) {
        size += 1 + 1;
      }
      if (HasProto3) {
        size += 1 + 1;
      }
      if (HasProto3SingularMsgs) {
        // Fields 16 and above need 2 tag bytes, because their tags are 128 or higher.
        size += 2 + 1;
      }
      if (HasEnumToString) {
        size += 1 + 1;
      }
      if (HasFixedLength) {
        size += 1 + 1;
      }
      if (HasFixedCount) {
        size += 2 + 1;
      }
      if (HasSubmsgCallback) {
        size += 2 + 1;
      }
      if (HasMangleNames) {
        size += 2 + pb::CodedOutputStream.ComputeEnumSize((int) MangleNames);
      }
      if (HasCallbackDatatype) {
        // Two tag bytes plus the length prefix and the UTF-8 bytes of the string.
        size += 2 + pb::CodedOutputStream.ComputeStringSize(CallbackDatatype);
      }
      if (HasCallbackFunction) {
        size += 2 + pb::CodedOutputStream.ComputeStringSize(CallbackFunction);
      }
      if (HasDescriptorsize) {
        size += 2 + pb::CodedOutputStream.ComputeEnumSize((int) Descriptorsize);
      }
      if (HasDefaultHas) {
        size += 2 + 1;
      }
      // The codec counts each element's tag, length prefix and bytes, so an empty list adds 0.
      size += include_.CalculateSize(_repeated_include_codec);
      size += exclude_.CalculateSize(_repeated_exclude_codec);
      if (HasPackage) {
        size += 2 + pb::CodedOutputStream.ComputeStringSize(Package);
      }
      if (HasTypeOverride) {
        size += 2 + pb::CodedOutputStream.ComputeEnumSize((int) TypeOverride);
      }
      if (HasSortByTag) {
        size += 2 + 1;
      }
      if (HasFallbackType) {
        size += 2 + pb::CodedOutputStream.ComputeEnumSize((int) FallbackType);
      }
      if (HasInitializer) {
        size += 2 + pb::CodedOutputStream.ComputeStringSize(Initializer);
      }
      if (_unknownFields != null) {
        size += _unknownFields.CalculateSize();
      }
      return size;
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    public void MergeFrom(NanoPBOptions other) {
      // A null source is ignored and leaves this object unchanged.
      if (other == null) {
        return;
      }
      // Only fields present in other are copied. Assigning through the setter marks them present
      // here, and fields absent in other leave this object's values as they are.
      if (other.HasMaxSize) {
        MaxSize = other.MaxSize;
      }
      if (other.HasMaxLength) {
        MaxLength = other.MaxLength;
      }
      if (other.HasMaxCount) {
        MaxCount = other.MaxCount;
      }
      if (other.HasIntSize) {
        IntSize = other.IntSize;
      }
      if (other.HasType) {
        Type = other.Type;
      }
      if (other.HasLongNames) {
        LongNames = other.LongNames;
      }
      if (other.HasPackedStruct) {
        PackedStruct = other.PackedStruct;
      }
      if (other.HasPackedEnum) {
        PackedEnum = other.PackedEnum;
      }
      if (other.HasSkipMessage) {
        SkipMessage = other.SkipMessage;
      }
      if (other.HasNoUnions) {
        NoUnions = other.NoUnions;
      }
      if (other.HasMsgid) {
        Msgid = other.Msgid;
      }
      if (other.HasAnonymousOneof) {
        AnonymousOneof = other.AnonymousOneof;
      }
      if (other.HasProto3) {
        Proto3 = other.Proto3;
      }
      if (other.HasProto3SingularMsgs) {
        Proto3SingularMsgs = other.Proto3SingularMsgs;
      }
      if (other.HasEnumToString) {
        EnumToString = other.EnumToString;
      }
      if (other.HasFixedLength) {
        FixedLength = other.FixedLength;
      }
      if (other.HasFixedCount) {
        FixedCount = other.FixedCount;
      }
      if (other.HasSubmsgCallback) {
        SubmsgCallback = other.SubmsgCallback;
      }
      if (other.HasMangleNames) {
        MangleNames = other.MangleNames;
      }
      if (other.HasCallbackDatatype) {
        CallbackDatatype = other.CallbackDatatype;
      }
      if (other.HasCallbackFunction) {
        CallbackFunction = other.CallbackFunction;
      }
      if (other.HasDescriptorsize) {
        Descriptorsize = other.Descriptorsize;
      }
      if (other.HasDefaultHas) {
        DefaultHas = other.DefaultHas;
      }
      // The lists are appended, not replaced, so merging ["a"] into ["a"] gives ["a", "a"].
      include_.Add(other.include_);
      exclude_.Add(other.exclude_);
      if (other.HasPackage) {
        Package = other.Package;
      }
      if (other.HasTypeOverride) {
        TypeOverride = other.TypeOverride;
      }
      if (other.HasSortByTag) {
        SortByTag = other.SortByTag;
      }
      if (other.HasFallbackType) {
        FallbackType = other.FallbackType;
      }
      if (other.HasInitializer) {
        Initializer = other.Initializer;
      }
      // Unknown fields from both sides are combined rather than replaced.
      _unknownFields = pb::UnknownFieldSet.MergeFrom(_unknownFields, other._unknownFields);
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    public void MergeFrom(pb::CodedInputStream input) {
      // Reads through the buffer reader, which calls InternalMergeFrom below. Values read are
      // merged into this object's current values.
      input.ReadRawMessage(this);
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    void pb::IBufferMessage.InternalMergeFrom(ref pb::ParseContext input) {
      uint tag;
      // ReadTag returns 0 at the end of the input, which ends the loop.
      while ((tag = input.ReadTag()) != 0) {
        switch(tag) {
          default:
            // A tag with no case is kept in _unknownFields so that it can be written back later.
            _unknownFields = pb::UnknownFieldSet.MergeFieldFrom(_unknownFields, ref input);
            break;
          case 8: {
            // A field that appears twice is assigned twice, so the last value read wins.
            MaxSize = input.ReadInt32();
            break;
          }
          case 16: {
            MaxCount = input.ReadInt32();
            break;
          }
          case 24: {
            // ReadEnum returns an int, and the cast keeps any number, including one with no named
            // member.
            Type = (global::be.cyladex.pentus.FieldType) input.ReadEnum();
            break;
          }
          case 32: {
            LongNames = input.ReadBool();
            break;
          }
          case 40: {
            PackedStruct = input.ReadBool();
            break;
          }
          case 48: {
            SkipMessage = input.ReadBool();
            break;
          }
          case 56: {
            IntSize = (global::be.cyladex.pentus.IntSize) input.ReadEnum();
            break;
          }
          case 64: {
            NoUnions = input.ReadBool();
            break;
          }
          case 72: {
            Msgid = input.ReadUInt32();
            break;
          }
          case 80: {
            PackedEnum = input.ReadBool();
            break;
          }
          case 88: {
            AnonymousOneof = input.ReadBool();
            break;
          }
          case 96: {
            Proto3 = input.ReadBool();
            break;
          }
          case 104: {
            EnumToString = input.ReadBool();
            break;
          }
          case 112: {
            MaxLength = input.ReadInt32();
            break;
          }
          case 120: {
            FixedLength = input.ReadBool();
            break;
          }
          // The two bytes written as WriteRawTag(128, 1) are read back as the single tag value 128
          // for field 16.
          case 128: {
            FixedCount = input.ReadBool();
            break;
          }
          case 136: {
            MangleNames = (global::be.cyladex.pentus.TypenameMangling) input.ReadEnum();
            break;
          }
          case 146: {
            // Assigning through the setter marks the string present even when it is empty.
            CallbackDatatype = input.ReadString();
            break;
          }
          case 154: {
            CallbackFunction = input.ReadString();
            break;
          }
          case 160: {
            Descriptorsize = (global::be.cyladex.pentus.DescriptorSize) input.ReadEnum();
            break;
          }
          case 168: {
            Proto3SingularMsgs = input.ReadBool();
            break;
          }
          case 176: {
            SubmsgCallback = input.ReadBool();
            break;
          }
          case 184: {
            DefaultHas = input.ReadBool();
            break;
          }
          case 194: {
            // Each occurrence of tag 194 adds its string to the end of include_, so repeated tags
            // accumulate.
            include_.AddEntriesFrom(ref input, _repeated_include_codec);
            break;
          }
          case 202: {
            Package = input.ReadString();
            break;
          }
          case 210: {
            exclude_.AddEntriesFrom(ref input, _repeated_exclude_codec);
            break;
          }
          case 216: {
            // The cast goes to the reflection Type enum, matching how TypeOverride is declared.
            TypeOverride = (global::Google.Protobuf.Reflection.FieldDescriptorProto.Types.Type) input.ReadEnum();
            break;
          }
          case 224: {
            SortByTag = input.ReadBool();
            break;
          }
          case 232: {
            FallbackType = (global::be.cyladex.pentus.FieldType) input.ReadEnum();
            break;
          }
          case 242: {
            // Field 30 is the last known case. Any higher tag falls through to the default case
            // and is kept as unknown.
            Initializer = input.ReadString();
            break;
          }
        }
      }
    }

  }

  #endregion

}

#endregion Designer generated code
