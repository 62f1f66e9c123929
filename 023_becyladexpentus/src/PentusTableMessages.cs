/*
 * Defines a set of protocol buffer message classes, most of which embed a DeviceAddress of three
 * unsigned numbers, and some of which hold lists of addresses, room ids or presets. Each class
 * follows one path: its static Parser builds an empty instance and feeds the bytes to
 * InternalMergeFrom. InternalMergeFrom switches on wire tags and assigns fields, appends to lists,
 * or merges nested addresses. WriteTo and CalculateSize walk the same fields in field-number order
 * and skip values equal to their defaults, so the two must stay in step. Clone, Equals,
 * GetHashCode and MergeFrom cover the same field set plus a per-instance store of unrecognised
 * fields, which parsing fills and writing sends out again. Each Descriptor property indexes into
 * one shared reflection descriptor, so its index must follow that descriptor's message order.
 */
#pragma warning disable 1591, 0612, 3021, 8981
#region Designer generated code

using pb = global::Google.Protobuf;
using pbc = global::Google.Protobuf.Collections;
using pbr = global::Google.Protobuf.Reflection;
using scg = global::System.Collections.Generic;
namespace be.cyladex.pentus {

  #region Messages
  public sealed partial class Device : pb::IMessage<Device>
      , pb::IBufferMessage
  {
    /// <summary>
    /// A Device carries one optional DeviceAddress, a list of room ids and four scalar values. The
    /// shared _parser builds each instance through the parameterless constructor and then merges
    /// the input into it. Input with no recognised fields therefore yields a Device with a null
    /// address, an empty id list, zeroes, an empty name and false.
    /// </summary>
    private static readonly pb::MessageParser<Device> _parser = new pb::MessageParser<Device>(() => new Device());
    /// <summary>
    /// Holds fields read from input whose tags this class does not handle. It stays null until the
    /// first such field arrives, and every null check on it in the writers relies on that.
    /// </summary>
    private pb::UnknownFieldSet _unknownFields;
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    public static pb::MessageParser<Device> Parser { get { return _parser; } }

    /// <summary>
    /// Returns entry 1 of the shared descriptor's message list. The index must match where this
    /// message sits in that descriptor, because JsonFormatter and other reflection-based code read
    /// field names and numbers from it; a wrong index would describe a different message.
    /// </summary>
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    public static pbr::MessageDescriptor Descriptor {
      get { return global::be.cyladex.pentus.PentusTableReflection.Descriptor.MessageTypes[1]; }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    pbr::MessageDescriptor pb::IMessage.Descriptor {
      get { return Descriptor; }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    public Device() {
    }

    /// <summary>
    /// Copies every field of other. The address goes through DeviceAddress.Clone, so later edits to
    /// the copy's address do not touch the source, and the id list goes through
    /// RepeatedField.Clone, so the copy gets its own list. Strings are immutable, so sharing name_
    /// is harmless, and the unknown fields are cloned as well.
    /// </summary>
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    public Device(Device other) : this() {
      deviceAddress_ = other.deviceAddress_ != null ? other.deviceAddress_.Clone() : null;
      roomIds_ = other.roomIds_.Clone();
      category_ = other.category_;
      name_ = other.name_;
      icon_ = other.icon_;
      readOnly_ = other.readOnly_;
      _unknownFields = pb::UnknownFieldSet.Clone(other._unknownFields);
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    public Device Clone() {
      return new Device(this);
    }

    /// <summary>Field number for the "device_address" field.</summary>
    public const int DeviceAddressFieldNumber = 1;
    /// <summary>
    /// Null means the address is absent, and nothing is written for field 1. An empty but non-null
    /// DeviceAddress is a different case: it is still written as tag 10 plus a zero length, two
    /// bytes in all, and Equals treats the two cases as unequal.
    /// </summary>
    private global::be.cyladex.pentus.DeviceAddress deviceAddress_;
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    public global::be.cyladex.pentus.DeviceAddress DeviceAddress {
      get { return deviceAddress_; }
      set {
        deviceAddress_ = value;
      }
    }

    /// <summary>Field number for the "room_ids" field.</summary>
    public const int RoomIdsFieldNumber = 2;
    /// <summary>
    /// Tag 18 is field 2 shifted left three bits with wire type 2, which makes the ids a packed
    /// list: one tag, one length, then all values back to back. For ids 1, 2 and 3 that is 18, 3,
    /// 1, 2, 3, five bytes, against six if each id carried its own tag 16.
    /// </summary>
    private static readonly pb::FieldCodec<uint> _repeated_roomIds_codec
        = pb::FieldCodec.ForUInt32(18);
    /// <summary>
    /// The list is created with the object and has no setter, so it is never null. Callers change
    /// it in place with Add, Remove or Clear, and Equals, GetHashCode and the writers use it
    /// without null checks.
    /// </summary>
    private readonly pbc::RepeatedField<uint> roomIds_ = new pbc::RepeatedField<uint>();
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    public pbc::RepeatedField<uint> RoomIds {
      get { return roomIds_; }
    }

    /// <summary>Field number for the "category" field.</summary>
    public const int CategoryFieldNumber = 3;
    private uint category_;
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    public uint Category {
      get { return category_; }
      set {
        category_ = value;
      }
    }

    /// <summary>Field number for the "name" field.</summary>
    public const int NameFieldNumber = 4;
    /// <summary>
    /// Starts as the empty string so that Name.Length checks never meet null. The setter passes
    /// through CheckNotNull, which throws ArgumentNullException for null, so the field always holds
    /// a real string.
    /// </summary>
    private string name_ = "";
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    public string Name {
      get { return name_; }
      set {
        name_ = pb::ProtoPreconditions.CheckNotNull(value, "value");
      }
    }

    /// <summary>Field number for the "icon" field.</summary>
    public const int IconFieldNumber = 5;
    private uint icon_;
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    public uint Icon {
      get { return icon_; }
      set {
        icon_ = value;
      }
    }

    /// <summary>Field number for the "readOnly" field.</summary>
    public const int ReadOnlyFieldNumber = 6;
    /// <summary>
    /// False is the default and is never written, so a device sent with ReadOnly false cannot be
    /// told apart from one where the flag was never set.
    /// </summary>
    private bool readOnly_;
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    public bool ReadOnly {
      get { return readOnly_; }
      set {
        readOnly_ = value;
      }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    public override bool Equals(object other) {
      return Equals(other as Device);
    }

    /// <summary>
    /// Returns false for null and true for the same reference, then compares fields in field order
    /// and stops at the first difference. The address is compared with object.Equals, so two null
    /// addresses match but a null and an empty address do not. Room ids must match in count, order
    /// and value, so [1,2] differs from [2,1]. Unknown fields count too, so extra unparsed data
    /// makes otherwise identical devices unequal.
    /// </summary>
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    public bool Equals(Device other) {
      if (ReferenceEquals(other, null)) {
        return false;
      }
      if (ReferenceEquals(other, this)) {
        return true;
      }
      if (!object.Equals(DeviceAddress, other.DeviceAddress)) return false;
      if(!roomIds_.Equals(other.roomIds_)) return false;
      if (Category != other.Category) return false;
      if (Name != other.Name) return false;
      if (Icon != other.Icon) return false;
      if (ReadOnly != other.ReadOnly) return false;
      return Equals(_unknownFields, other._unknownFields);
    }

    /// <summary>
    /// Starts at 1 and XORs in the hash of each field that differs from its default, plus the id
    /// list and the unknown fields. Skipping defaults keeps the hash consistent with Equals, since
    /// equal devices share the same defaults. Because XOR cancels, unequal devices can collide:
    /// Category 3 with Icon 3 contributes 3 ^ 3 = 0, the same as both being zero.
    /// </summary>
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    public override int GetHashCode() {
      int hash = 1;
      if (deviceAddress_ != null) hash ^= DeviceAddress.GetHashCode();
      hash ^= roomIds_.GetHashCode();
      if (Category != 0) hash ^= Category.GetHashCode();
      if (Name.Length != 0) hash ^= Name.GetHashCode();
      if (Icon != 0) hash ^= Icon.GetHashCode();
      if (ReadOnly != false) hash ^= ReadOnly.GetHashCode();
      if (_unknownFields != null) {
        hash ^= _unknownFields.GetHashCode();
      }
      return hash;
    }

    /// <summary>
    /// Produces JSON text through JsonFormatter.ToDiagnosticString, which takes field names from
    /// the Descriptor above; a wrong descriptor index would show up here first as wrong names.
    /// </summary>
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    public override string ToString() {
      return pb::JsonFormatter.ToDiagnosticString(this);
    }

    /// <summary>
    /// Hands the message to CodedOutputStream.WriteRawMessage, which ends up in InternalWriteTo
    /// below. No length prefix is written for the Device itself; an enclosing message or the caller
    /// adds framing if needed.
    /// </summary>
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    public void WriteTo(pb::CodedOutputStream output) {
      output.WriteRawMessage(this);
    }

    /// <summary>
    /// Writes each set field as a tag byte followed by its value, in field-number order. Each tag
    /// is the field number times eight plus the wire type: 10 is field 1 length-delimited, 24 is
    /// field 3 varint, 34 is field 4 string, 40 is field 5 and 48 is field 6. Category 5 with
    /// ReadOnly true gives 24, 5, 48, 1.
    /// </summary>
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    void pb::IBufferMessage.InternalWriteTo(ref pb::WriteContext output) {
      if (deviceAddress_ != null) {
        output.WriteRawTag(10);
        output.WriteMessage(DeviceAddress);
      }
      // Writes nothing for an empty list; otherwise it writes one packed block under tag 18, using
      // the codec above.
      roomIds_.WriteTo(ref output, _repeated_roomIds_codec);
      if (Category != 0) {
        output.WriteRawTag(24);
        output.WriteUInt32(Category);
      }
      if (Name.Length != 0) {
        output.WriteRawTag(34);
        output.WriteString(Name);
      }
      if (Icon != 0) {
        output.WriteRawTag(40);
        output.WriteUInt32(Icon);
      }
      if (ReadOnly != false) {
        output.WriteRawTag(48);
        output.WriteBool(ReadOnly);
      }
      // Unrecognised fields kept from parsing are written after the known ones. A Device read from
      // data with extra fields therefore passes them on when it is written again.
      if (_unknownFields != null) {
        _unknownFields.WriteTo(ref output);
      }
    }

    /// <summary>
    /// Must count exactly the bytes that InternalWriteTo emits, because callers size buffers and
    /// the length prefix of an enclosing message from it. Each leading 1 is the tag byte, which
    /// stays one byte only while field numbers are 15 or less. Name "Hall" adds 1 + 1 length byte +
    /// 4 UTF-8 bytes = 6, and Category 300 adds 1 + 2 = 3, since 300 needs two varint bytes.
    /// </summary>
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    public int CalculateSize() {
      int size = 0;
      if (deviceAddress_ != null) {
        size += 1 + pb::CodedOutputStream.ComputeMessageSize(DeviceAddress);
      }
      size += roomIds_.CalculateSize(_repeated_roomIds_codec);
      if (Category != 0) {
        size += 1 + pb::CodedOutputStream.ComputeUInt32Size(Category);
      }
      if (Name.Length != 0) {
        size += 1 + pb::CodedOutputStream.ComputeStringSize(Name);
      }
      if (Icon != 0) {
        size += 1 + pb::CodedOutputStream.ComputeUInt32Size(Icon);
      }
      if (ReadOnly != false) {
        // A true bool costs the tag byte plus one value byte; false is not written at all and adds
        // nothing.
        size += 1 + 1;
      }
      if (_unknownFields != null) {
        size += _unknownFields.CalculateSize();
      }
      return size;
    }

    /// <summary>
    /// Folds other into this object, and a null other is ignored. Scalars and the name are
    /// overwritten only when other's value is not the default, so merging can never reset a field
    /// to 0, false or empty. The address is merged field by field into the existing one, which is
    /// created if absent. Room ids are appended without removing duplicates: [2] merged with [1,2]
    /// becomes [2,1,2].
    /// </summary>
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    public void MergeFrom(Device other) {
      if (other == null) {
        return;
      }
      if (other.deviceAddress_ != null) {
        if (deviceAddress_ == null) {
          DeviceAddress = new global::be.cyladex.pentus.DeviceAddress();
        }
        DeviceAddress.MergeFrom(other.DeviceAddress);
      }
      roomIds_.Add(other.roomIds_);
      if (other.Category != 0) {
        Category = other.Category;
      }
      if (other.Name.Length != 0) {
        Name = other.Name;
      }
      if (other.Icon != 0) {
        Icon = other.Icon;
      }
      if (other.ReadOnly != false) {
        ReadOnly = other.ReadOnly;
      }
      _unknownFields = pb::UnknownFieldSet.MergeFrom(_unknownFields, other._unknownFields);
    }

    /// <summary>
    /// Reads the whole stream into this instance through ReadRawMessage and InternalMergeFrom. It
    /// adds to the current state instead of clearing it first, so parsing into a used object mixes
    /// old and new values; start from a new Device or from Parser for a clean read.
    /// </summary>
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    public void MergeFrom(pb::CodedInputStream input) {
      input.ReadRawMessage(this);
    }

    /// <summary>
    /// Reads tags until ReadTag returns 0 at the end of the input or of the enclosing
    /// length-limited message. Any tag not listed goes to the unknown field set instead of failing.
    /// That includes a known field number sent with another wire type, such as 26 for Category.
    /// </summary>
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    void pb::IBufferMessage.InternalMergeFrom(ref pb::ParseContext input) {
      uint tag;
      while ((tag = input.ReadTag()) != 0) {
        switch(tag) {
          default:
            _unknownFields = pb::UnknownFieldSet.MergeFieldFrom(_unknownFields, ref input);
            break;
          // If tag 10 appears more than once, the second address is merged into the first rather
          // than replacing it, so {1,2,0} followed by {0,0,9} yields {1,2,9}.
          case 10: {
            if (deviceAddress_ == null) {
              DeviceAddress = new global::be.cyladex.pentus.DeviceAddress();
            }
            input.ReadMessage(DeviceAddress);
            break;
          }
          // Accepts both encodings of the id list: 18 is the packed block, and 16 is field 2 as a
          // single varint. Each occurrence appends, so ids spread across several records all end
          // up in one list, in the order read.
          case 18:
          case 16: {
            roomIds_.AddEntriesFrom(ref input, _repeated_roomIds_codec);
            break;
          }
          case 24: {
            // For scalars the last value read wins. Unlike MergeFrom(Device), a value of 0 read
            // here does overwrite an earlier one, since every occurrence is assigned.
            Category = input.ReadUInt32();
            break;
          }
          case 34: {
            Name = input.ReadString();
            break;
          }
          case 40: {
            Icon = input.ReadUInt32();
            break;
          }
          case 48: {
            ReadOnly = input.ReadBool();
            break;
          }
        }
      }
    }

  }

  public sealed partial class DeviceAddress : pb::IMessage<DeviceAddress>
      , pb::IBufferMessage
  {
    /// <summary>
    /// A DeviceAddress holds three unsigned numbers and nothing nested, and most other messages
    /// here embed it under tag 10 or collect it in lists. When all three numbers are zero it
    /// serialises to zero bytes, though an enclosing message still writes its tag and a zero
    /// length.
    /// </summary>
    private static readonly pb::MessageParser<DeviceAddress> _parser = new pb::MessageParser<DeviceAddress>(() => new DeviceAddress());
    private pb::UnknownFieldSet _unknownFields;
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    public static pb::MessageParser<DeviceAddress> Parser { get { return _parser; } }

    /// <summary>
    /// Returns entry 2 of the shared descriptor's message list. As with every Descriptor here, the
    /// index must follow that list's order.
    /// </summary>
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    public static pbr::MessageDescriptor Descriptor {
      get { return global::be.cyladex.pentus.PentusTableReflection.Descriptor.MessageTypes[2]; }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    pbr::MessageDescriptor pb::IMessage.Descriptor {
      get { return Descriptor; }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    public DeviceAddress() {
    }

    /// <summary>
    /// Copies the three numbers by value and clones the unknown field set, so the copy can be
    /// changed without affecting other; containing messages rely on this in their own copy
    /// constructors.
    /// </summary>
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    public DeviceAddress(DeviceAddress other) : this() {
      centralUnitNumber_ = other.centralUnitNumber_;
      componentType_ = other.componentType_;
      load_ = other.load_;
      _unknownFields = pb::UnknownFieldSet.Clone(other._unknownFields);
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    public DeviceAddress Clone() {
      return new DeviceAddress(this);
    }

    /// <summary>Field number for the "central_unit_number" field.</summary>
    public const int CentralUnitNumberFieldNumber = 1;
    /// <summary>
    /// Zero is the default and is never written, so a central unit number of 0 and an unset one
    /// look the same on the wire and compare equal.
    /// </summary>
    private uint centralUnitNumber_;
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    public uint CentralUnitNumber {
      get { return centralUnitNumber_; }
      set {
        centralUnitNumber_ = value;
      }
    }

    /// <summary>Field number for the "component_type" field.</summary>
    public const int ComponentTypeFieldNumber = 2;
    private uint componentType_;
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    public uint ComponentType {
      get { return componentType_; }
      set {
        componentType_ = value;
      }
    }

    /// <summary>Field number for the "load" field.</summary>
    public const int LoadFieldNumber = 3;
    private uint load_;
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    public uint Load {
      get { return load_; }
      set {
        load_ = value;
      }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    public override bool Equals(object other) {
      return Equals(other as DeviceAddress);
    }

    /// <summary>
    /// Compares the three numbers and the unknown fields. Every containing message compares its
    /// address through object.Equals, which lands here, so two devices with separately built but
    /// equal addresses are equal.
    /// </summary>
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    public bool Equals(DeviceAddress other) {
      if (ReferenceEquals(other, null)) {
        return false;
      }
      if (ReferenceEquals(other, this)) {
        return true;
      }
      if (CentralUnitNumber != other.CentralUnitNumber) return false;
      if (ComponentType != other.ComponentType) return false;
      if (Load != other.Load) return false;
      return Equals(_unknownFields, other._unknownFields);
    }

    /// <summary>
    /// XORs the non-zero numbers into a start value of 1. Because XOR ignores order, {1,2,0} and
    /// {2,1,0} get the same hash, 1 ^ 1 ^ 2 = 2, though Equals tells them apart.
    /// </summary>
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    public override int GetHashCode() {
      int hash = 1;
      if (CentralUnitNumber != 0) hash ^= CentralUnitNumber.GetHashCode();
      if (ComponentType != 0) hash ^= ComponentType.GetHashCode();
      if (Load != 0) hash ^= Load.GetHashCode();
      if (_unknownFields != null) {
        hash ^= _unknownFields.GetHashCode();
      }
      return hash;
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    public override string ToString() {
      return pb::JsonFormatter.ToDiagnosticString(this);
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    public void WriteTo(pb::CodedOutputStream output) {
      output.WriteRawMessage(this);
    }

    /// <summary>
    /// Writes tags 8, 16 and 24, which are fields 1, 2 and 3 with wire type 0. The address {1,2,3}
    /// becomes 8, 1, 16, 2, 24, 3, six bytes. Embedded in a Device it becomes 10, 6 followed by
    /// those six, eight bytes in all.
    /// </summary>
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    void pb::IBufferMessage.InternalWriteTo(ref pb::WriteContext output) {
      if (CentralUnitNumber != 0) {
        output.WriteRawTag(8);
        output.WriteUInt32(CentralUnitNumber);
      }
      if (ComponentType != 0) {
        output.WriteRawTag(16);
        output.WriteUInt32(ComponentType);
      }
      if (Load != 0) {
        output.WriteRawTag(24);
        output.WriteUInt32(Load);
      }
      if (_unknownFields != null) {
        _unknownFields.WriteTo(ref output);
      }
    }

    /// <summary>
    /// Adds one tag byte plus the varint length of each non-zero number. {200,1,0} gives (1 + 2) +
    /// (1 + 1) = 5, since 200 is above 127 and needs two varint bytes.
    /// </summary>
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    public int CalculateSize() {
      int size = 0;
      if (CentralUnitNumber != 0) {
        size += 1 + pb::CodedOutputStream.ComputeUInt32Size(CentralUnitNumber);
      }
      if (ComponentType != 0) {
        size += 1 + pb::CodedOutputStream.ComputeUInt32Size(ComponentType);
      }
      if (Load != 0) {
        size += 1 + pb::CodedOutputStream.ComputeUInt32Size(Load);
      }
      if (_unknownFields != null) {
        size += _unknownFields.CalculateSize();
      }
      return size;
    }

    /// <summary>
    /// Copies each non-zero number from other and leaves the rest, so merging {1,0,5} into {4,7,0}
    /// gives {1,7,5}. Because zeros are skipped, MergeFrom cannot be used to clear a number.
    /// </summary>
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    public void MergeFrom(DeviceAddress other) {
      if (other == null) {
        return;
      }
      if (other.CentralUnitNumber != 0) {
        CentralUnitNumber = other.CentralUnitNumber;
      }
      if (other.ComponentType != 0) {
        ComponentType = other.ComponentType;
      }
      if (other.Load != 0) {
        Load = other.Load;
      }
      _unknownFields = pb::UnknownFieldSet.MergeFrom(_unknownFields, other._unknownFields);
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    public void MergeFrom(pb::CodedInputStream input) {
      input.ReadRawMessage(this);
    }

    /// <summary>
    /// Parses tags 8, 16 and 24 as unsigned varints. A repeated tag overwrites the earlier value,
    /// and any other tag is kept in the unknown field set.
    /// </summary>
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    void pb::IBufferMessage.InternalMergeFrom(ref pb::ParseContext input) {
      uint tag;
      while ((tag = input.ReadTag()) != 0) {
        switch(tag) {
          default:
            _unknownFields = pb::UnknownFieldSet.MergeFieldFrom(_unknownFields, ref input);
            break;
          case 8: {
            CentralUnitNumber = input.ReadUInt32();
            break;
          }
          case 16: {
            ComponentType = input.ReadUInt32();
            break;
          }
          case 24: {
            Load = input.ReadUInt32();
            break;
          }
        }
      }
    }

  }

  public sealed partial class Favorite : pb::IMessage<Favorite>
      , pb::IBufferMessage
  {
    /// <summary>
    /// A Favorite pairs an optional DeviceAddress with a name, an icon number and a screen position
    /// index. Its field numbers differ from Device's: here the name is field 2 and the icon field
    /// 3. Favorite and Device bytes therefore do not parse into each other.
    /// </summary>
    private static readonly pb::MessageParser<Favorite> _parser = new pb::MessageParser<Favorite>(() => new Favorite());
    private pb::UnknownFieldSet _unknownFields;
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    public static pb::MessageParser<Favorite> Parser { get { return _parser; } }

    /// <summary>
    /// Entry 3 of the shared descriptor's message list.
    /// </summary>
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    public static pbr::MessageDescriptor Descriptor {
      get { return global::be.cyladex.pentus.PentusTableReflection.Descriptor.MessageTypes[3]; }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    pbr::MessageDescriptor pb::IMessage.Descriptor {
      get { return Descriptor; }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    public Favorite() {
    }

    /// <summary>
    /// Clones the address into a new object when present and copies the other fields; an absent
    /// address stays null in the copy.
    /// </summary>
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    public Favorite(Favorite other) : this() {
      deviceAddress_ = other.deviceAddress_ != null ? other.deviceAddress_.Clone() : null;
      name_ = other.name_;
      icon_ = other.icon_;
      screenPositionIndex_ = other.screenPositionIndex_;
      _unknownFields = pb::UnknownFieldSet.Clone(other._unknownFields);
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    public Favorite Clone() {
      return new Favorite(this);
    }

    /// <summary>Field number for the "device_address" field.</summary>
    public const int DeviceAddressFieldNumber = 1;
    private global::be.cyladex.pentus.DeviceAddress deviceAddress_;
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    public global::be.cyladex.pentus.DeviceAddress DeviceAddress {
      get { return deviceAddress_; }
      set {
        deviceAddress_ = value;
      }
    }

    /// <summary>Field number for the "name" field.</summary>
    public const int NameFieldNumber = 2;
    private string name_ = "";
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    public string Name {
      get { return name_; }
      set {
        name_ = pb::ProtoPreconditions.CheckNotNull(value, "value");
      }
    }

    /// <summary>Field number for the "icon" field.</summary>
    public const int IconFieldNumber = 3;
    private uint icon_;
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    public uint Icon {
      get { return icon_; }
      set {
        icon_ = value;
      }
    }

    /// <summary>Field number for the "screen_position_index" field.</summary>
    public const int ScreenPositionIndexFieldNumber = 4;
    /// <summary>
    /// Position 0 is the default and is not written. A favorite at index 0 therefore cannot be told
    /// apart from one with no position, and MergeFrom cannot move a favorite back to 0.
    /// </summary>
    private uint screenPositionIndex_;
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    public uint ScreenPositionIndex {
      get { return screenPositionIndex_; }
      set {
        screenPositionIndex_ = value;
      }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    public override bool Equals(object other) {
      return Equals(other as Favorite);
    }

    /// <summary>
    /// Checks null and identity first, then compares address, name, icon, position and unknown
    /// fields in that order. Names compare with the ordinal string operator, so case and accents
    /// matter.
    /// </summary>
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    public bool Equals(Favorite other) {
      if (ReferenceEquals(other, null)) {
        return false;
      }
      if (ReferenceEquals(other, this)) {
        return true;
      }
      if (!object.Equals(DeviceAddress, other.DeviceAddress)) return false;
      if (Name != other.Name) return false;
      if (Icon != other.Icon) return false;
      if (ScreenPositionIndex != other.ScreenPositionIndex) return false;
      return Equals(_unknownFields, other._unknownFields);
    }

    /// <summary>
    /// Uses the same default-skipping XOR scheme as the other messages. An empty name adds nothing,
    /// because the Length check comes before hashing.
    /// </summary>
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    public override int GetHashCode() {
      int hash = 1;
      if (deviceAddress_ != null) hash ^= DeviceAddress.GetHashCode();
      if (Name.Length != 0) hash ^= Name.GetHashCode();
      if (Icon != 0) hash ^= Icon.GetHashCode();
      if (ScreenPositionIndex != 0) hash ^= ScreenPositionIndex.GetHashCode();
      if (_unknownFields != null) {
        hash ^= _unknownFields.GetHashCode();
      }
      return hash;
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    public override string ToString() {
      return pb::JsonFormatter.ToDiagnosticString(this);
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    public void WriteTo(pb::CodedOutputStream output) {
      output.WriteRawMessage(this);
    }

    /// <summary>
    /// Writes tags 10, 18, 24 and 32 for fields 1 to 4. A favorite with Icon 4, ScreenPositionIndex
    /// 2 and nothing else serialises as 24, 4, 32, 2.
    /// </summary>
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    void pb::IBufferMessage.InternalWriteTo(ref pb::WriteContext output) {
      if (deviceAddress_ != null) {
        output.WriteRawTag(10);
        output.WriteMessage(DeviceAddress);
      }
      if (Name.Length != 0) {
        output.WriteRawTag(18);
        output.WriteString(Name);
      }
      if (Icon != 0) {
        output.WriteRawTag(24);
        output.WriteUInt32(Icon);
      }
      if (ScreenPositionIndex != 0) {
        output.WriteRawTag(32);
        output.WriteUInt32(ScreenPositionIndex);
      }
      if (_unknownFields != null) {
        _unknownFields.WriteTo(ref output);
      }
    }

    /// <summary>
    /// Mirrors InternalWriteTo. The address term uses ComputeMessageSize, which counts the address
    /// body plus its length prefix, so an address {1,2,3} adds 1 + 1 + 6 = 8 bytes.
    /// </summary>
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    public int CalculateSize() {
      int size = 0;
      if (deviceAddress_ != null) {
        size += 1 + pb::CodedOutputStream.ComputeMessageSize(DeviceAddress);
      }
      if (Name.Length != 0) {
        size += 1 + pb::CodedOutputStream.ComputeStringSize(Name);
      }
      if (Icon != 0) {
        size += 1 + pb::CodedOutputStream.ComputeUInt32Size(Icon);
      }
      if (ScreenPositionIndex != 0) {
        size += 1 + pb::CodedOutputStream.ComputeUInt32Size(ScreenPositionIndex);
      }
      if (_unknownFields != null) {
        size += _unknownFields.CalculateSize();
      }
      return size;
    }

    /// <summary>
    /// Merges a non-null address into this one, creating it if needed. It copies only non-default
    /// name, icon and position values, so an empty name in other leaves the current name in place.
    /// </summary>
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    public void MergeFrom(Favorite other) {
      if (other == null) {
        return;
      }
      if (other.deviceAddress_ != null) {
        if (deviceAddress_ == null) {
          DeviceAddress = new global::be.cyladex.pentus.DeviceAddress();
        }
        DeviceAddress.MergeFrom(other.DeviceAddress);
      }
      if (other.Name.Length != 0) {
        Name = other.Name;
      }
      if (other.Icon != 0) {
        Icon = other.Icon;
      }
      if (other.ScreenPositionIndex != 0) {
        ScreenPositionIndex = other.ScreenPositionIndex;
      }
      _unknownFields = pb::UnknownFieldSet.MergeFrom(_unknownFields, other._unknownFields);
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    public void MergeFrom(pb::CodedInputStream input) {
      input.ReadRawMessage(this);
    }

    /// <summary>
    /// Tag 10 merges into any existing address, while tags 18, 24 and 32 assign the latest value
    /// read.
    /// </summary>
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    void pb::IBufferMessage.InternalMergeFrom(ref pb::ParseContext input) {
      uint tag;
      while ((tag = input.ReadTag()) != 0) {
        switch(tag) {
          default:
            _unknownFields = pb::UnknownFieldSet.MergeFieldFrom(_unknownFields, ref input);
            break;
          case 10: {
            if (deviceAddress_ == null) {
              DeviceAddress = new global::be.cyladex.pentus.DeviceAddress();
            }
            input.ReadMessage(DeviceAddress);
            break;
          }
          case 18: {
            Name = input.ReadString();
            break;
          }
          case 24: {
            Icon = input.ReadUInt32();
            break;
          }
          case 32: {
            ScreenPositionIndex = input.ReadUInt32();
            break;
          }
        }
      }
    }

  }

  public sealed partial class SensorDescription : pb::IMessage<SensorDescription>
      , pb::IBufferMessage
  {
    /// <summary>
    /// A SensorDescription has an optional address, an unsigned type, speed count and step size,
    /// two flags, and a signed Max and Min. The class stores Min and Max as given and does not
    /// compare one with the other.
    /// </summary>
    private static readonly pb::MessageParser<SensorDescription> _parser = new pb::MessageParser<SensorDescription>(() => new SensorDescription());
    private pb::UnknownFieldSet _unknownFields;
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    public static pb::MessageParser<SensorDescription> Parser { get { return _parser; } }

    /// <summary>
    /// Entry 4 of the shared descriptor's message list.
    /// </summary>
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    public static pbr::MessageDescriptor Descriptor {
      get { return global::be.cyladex.pentus.PentusTableReflection.Descriptor.MessageTypes[4]; }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    pbr::MessageDescriptor pb::IMessage.Descriptor {
      get { return Descriptor; }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    public SensorDescription() {
    }

    /// <summary>
    /// Clones the address and copies the seven value fields. After the address clone the copy
    /// shares no mutable object with other, apart from what the unknown field clone holds.
    /// </summary>
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    public SensorDescription(SensorDescription other) : this() {
      deviceAddress_ = other.deviceAddress_ != null ? other.deviceAddress_.Clone() : null;
      sensorType_ = other.sensorType_;
      speedCount_ = other.speedCount_;
      isControlled_ = other.isControlled_;
      noMeasurement_ = other.noMeasurement_;
      stepSize_ = other.stepSize_;
      max_ = other.max_;
      min_ = other.min_;
      _unknownFields = pb::UnknownFieldSet.Clone(other._unknownFields);
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    public SensorDescription Clone() {
      return new SensorDescription(this);
    }

    /// <summary>Field number for the "device_address" field.</summary>
    public const int DeviceAddressFieldNumber = 1;
    private global::be.cyladex.pentus.DeviceAddress deviceAddress_;
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    public global::be.cyladex.pentus.DeviceAddress DeviceAddress {
      get { return deviceAddress_; }
      set {
        deviceAddress_ = value;
      }
    }

    /// <summary>Field number for the "sensor_type" field.</summary>
    public const int SensorTypeFieldNumber = 2;
    private uint sensorType_;
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    public uint SensorType {
      get { return sensorType_; }
      set {
        sensorType_ = value;
      }
    }

    /// <summary>Field number for the "speed_count" field.</summary>
    public const int SpeedCountFieldNumber = 3;
    private uint speedCount_;
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    public uint SpeedCount {
      get { return speedCount_; }
      set {
        speedCount_ = value;
      }
    }

    /// <summary>Field number for the "is_controlled" field.</summary>
    public const int IsControlledFieldNumber = 4;
    private bool isControlled_;
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    public bool IsControlled {
      get { return isControlled_; }
      set {
        isControlled_ = value;
      }
    }

    /// <summary>Field number for the "no_measurement" field.</summary>
    public const int NoMeasurementFieldNumber = 5;
    private bool noMeasurement_;
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    public bool NoMeasurement {
      get { return noMeasurement_; }
      set {
        noMeasurement_ = value;
      }
    }

    /// <summary>Field number for the "step_size" field.</summary>
    public const int StepSizeFieldNumber = 6;
    /// <summary>
    /// Zero means unset here as everywhere in this class; a step size of 0 is not written and is
    /// skipped by MergeFrom.
    /// </summary>
    private uint stepSize_;
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    public uint StepSize {
      get { return stepSize_; }
      set {
        stepSize_ = value;
      }
    }

    /// <summary>Field number for the "max" field.</summary>
    public const int MaxFieldNumber = 7;
    /// <summary>
    /// Signed and written with WriteInt32, so a negative value is sign-extended to ten varint
    /// bytes. Only 0 is left out of the output; every other value, negative or positive, is
    /// written.
    /// </summary>
    private int max_;
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    public int Max {
      get { return max_; }
      set {
        max_ = value;
      }
    }

    /// <summary>Field number for the "min" field.</summary>
    public const int MinFieldNumber = 8;
    private int min_;
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    public int Min {
      get { return min_; }
      set {
        min_ = value;
      }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    public override bool Equals(object other) {
      return Equals(other as SensorDescription);
    }

    /// <summary>
    /// Compares all eight fields and the unknown fields in field order, returning false at the
    /// first mismatch. Max and Min compare as signed ints, so -1 and 4294967295 are different
    /// values even though both fill ten bytes or five on the wire.
    /// </summary>
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    public bool Equals(SensorDescription other) {
      if (ReferenceEquals(other, null)) {
        return false;
      }
      if (ReferenceEquals(other, this)) {
        return true;
      }
      if (!object.Equals(DeviceAddress, other.DeviceAddress)) return false;
      if (SensorType != other.SensorType) return false;
      if (SpeedCount != other.SpeedCount) return false;
      if (IsControlled != other.IsControlled) return false;
      if (NoMeasurement != other.NoMeasurement) return false;
      if (StepSize != other.StepSize) return false;
      if (Max != other.Max) return false;
      if (Min != other.Min) return false;
      return Equals(_unknownFields, other._unknownFields);
    }

    /// <summary>
    /// XORs the non-default fields into 1. For the signed fields int.GetHashCode returns the value
    /// itself, so Max 5 and Min 5 cancel to 0 and hash like two zeros.
    /// </summary>
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    public override int GetHashCode() {
      int hash = 1;
      if (deviceAddress_ != null) hash ^= DeviceAddress.GetHashCode();
      if (SensorType != 0) hash ^= SensorType.GetHashCode();
      if (SpeedCount != 0) hash ^= SpeedCount.GetHashCode();
      if (IsControlled != false) hash ^= IsControlled.GetHashCode();
      if (NoMeasurement != false) hash ^= NoMeasurement.GetHashCode();
      if (StepSize != 0) hash ^= StepSize.GetHashCode();
      if (Max != 0) hash ^= Max.GetHashCode();
      if (Min != 0) hash ^= Min.GetHashCode();
      if (_unknownFields != null) {
        hash ^= _unknownFields.GetHashCode();
      }
      return hash;
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    public override string ToString() {
      return pb::JsonFormatter.ToDiagnosticString(this);
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    public void WriteTo(pb::CodedOutputStream output) {
      output.WriteRawMessage(this);
    }

    /// <summary>
    /// Tags 16 to 64 are fields 2 to 8 with wire type 0; Max uses tag 56 and Min tag 64.
    /// IsControlled true and Max -1 write 32, 1, then 56 followed by ten bytes for -1.
    /// </summary>
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    void pb::IBufferMessage.InternalWriteTo(ref pb::WriteContext output) {
      if (deviceAddress_ != null) {
        output.WriteRawTag(10);
        output.WriteMessage(DeviceAddress);
      }
      if (SensorType != 0) {
        output.WriteRawTag(16);
        output.WriteUInt32(SensorType);
      }
      if (SpeedCount != 0) {
        output.WriteRawTag(24);
        output.WriteUInt32(SpeedCount);
      }
      if (IsControlled != false) {
        output.WriteRawTag(32);
        output.WriteBool(IsControlled);
      }
      if (NoMeasurement != false) {
        output.WriteRawTag(40);
        output.WriteBool(NoMeasurement);
      }
      if (StepSize != 0) {
        output.WriteRawTag(48);
        output.WriteUInt32(StepSize);
      }
      if (Max != 0) {
        output.WriteRawTag(56);
        output.WriteInt32(Max);
      }
      if (Min != 0) {
        output.WriteRawTag(64);
        output.WriteInt32(Min);
      }
      if (_unknownFields != null) {
        _unknownFields.WriteTo(ref output);
      }
    }

    /// <summary>
    /// Counts one tag byte plus the varint size for each set field. Min -5 costs 1 + 10 = 11 bytes
    /// because ComputeInt32Size sign-extends negatives, while Max 100 costs 1 + 1 = 2.
    /// </summary>
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    public int CalculateSize() {
      int size = 0;
      if (deviceAddress_ != null) {
        size += 1 + pb::CodedOutputStream.ComputeMessageSize(DeviceAddress);
      }
      if (SensorType != 0) {
        size += 1 + pb::CodedOutputStream.ComputeUInt32Size(SensorType);
      }
      if (SpeedCount != 0) {
        size += 1 + pb::CodedOutputStream.ComputeUInt32Size(SpeedCount);
      }
      if (IsControlled != false) {
        size += 1 + 1;
      }
      if (NoMeasurement != false) {
        size += 1 + 1;
      }
      if (StepSize != 0) {
        size += 1 + pb::CodedOutputStream.ComputeUInt32Size(StepSize);
      }
      if (Max != 0) {
        size += 1 + pb::CodedOutputStream.ComputeInt32Size(Max);
      }
      if (Min != 0) {
        size += 1 + pb::CodedOutputStream.ComputeInt32Size(Min);
      }
      if (_unknownFields != null) {
        size += _unknownFields.CalculateSize();
      }
      return size;
    }

    /// <summary>
    /// Takes non-default values from other. A Max or Min of 0 in other never overrides, and the two
    /// flags can be turned on by a merge but never off.
    /// </summary>
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    public void MergeFrom(SensorDescription other) {
      if (other == null) {
        return;
      }
      if (other.deviceAddress_ != null) {
        if (deviceAddress_ == null) {
          DeviceAddress = new global::be.cyladex.pentus.DeviceAddress();
        }
        DeviceAddress.MergeFrom(other.DeviceAddress);
      }
      if (other.SensorType != 0) {
        SensorType = other.SensorType;
      }
      if (other.SpeedCount != 0) {
        SpeedCount = other.SpeedCount;
      }
      if (other.IsControlled != false) {
        IsControlled = other.IsControlled;
      }
      if (other.NoMeasurement != false) {
        NoMeasurement = other.NoMeasurement;
      }
      if (other.StepSize != 0) {
        StepSize = other.StepSize;
      }
      if (other.Max != 0) {
        Max = other.Max;
      }
      if (other.Min != 0) {
        Min = other.Min;
      }
      _unknownFields = pb::UnknownFieldSet.MergeFrom(_unknownFields, other._unknownFields);
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    public void MergeFrom(pb::CodedInputStream input) {
      input.ReadRawMessage(this);
    }

    /// <summary>
    /// Parses tags 56 and 64 with ReadInt32, which turns the ten-byte form of a negative back into
    /// the original int. The other known tags read unsigned varints or bools, the last occurrence
    /// winning.
    /// </summary>
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    void pb::IBufferMessage.InternalMergeFrom(ref pb::ParseContext input) {
      uint tag;
      while ((tag = input.ReadTag()) != 0) {
        switch(tag) {
          default:
            _unknownFields = pb::UnknownFieldSet.MergeFieldFrom(_unknownFields, ref input);
            break;
          case 10: {
            if (deviceAddress_ == null) {
              DeviceAddress = new global::be.cyladex.pentus.DeviceAddress();
            }
            input.ReadMessage(DeviceAddress);
            break;
          }
          case 16: {
            SensorType = input.ReadUInt32();
            break;
          }
          case 24: {
            SpeedCount = input.ReadUInt32();
            break;
          }
          case 32: {
            IsControlled = input.ReadBool();
            break;
          }
          case 40: {
            NoMeasurement = input.ReadBool();
            break;
          }
          case 48: {
            StepSize = input.ReadUInt32();
            break;
          }
          case 56: {
            Max = input.ReadInt32();
            break;
          }
          case 64: {
            Min = input.ReadInt32();
            break;
          }
        }
      }
    }

  }

  public sealed partial class Room : pb::IMessage<Room>
      , pb::IBufferMessage
  {
    /// <summary>
    /// A Room is an id and a name. Its field layout, id as a field 1 varint and name as a field 2
    /// string, matches Category's, so bytes written by one parse as the other.
    /// </summary>
    private static readonly pb::MessageParser<Room> _parser = new pb::MessageParser<Room>(() => new Room());
    private pb::UnknownFieldSet _unknownFields;
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    public static pb::MessageParser<Room> Parser { get { return _parser; } }

    /// <summary>
    /// Entry 5 of the shared descriptor's message list.
    /// </summary>
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    public static pbr::MessageDescriptor Descriptor {
      get { return global::be.cyladex.pentus.PentusTableReflection.Descriptor.MessageTypes[5]; }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    pbr::MessageDescriptor pb::IMessage.Descriptor {
      get { return Descriptor; }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    public Room() {
    }

    /// <summary>
    /// Copies id and name and clones the unknown fields; with only a value and an immutable string,
    /// the copy shares nothing that can be changed.
    /// </summary>
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    public Room(Room other) : this() {
      id_ = other.id_;
      name_ = other.name_;
      _unknownFields = pb::UnknownFieldSet.Clone(other._unknownFields);
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    public Room Clone() {
      return new Room(this);
    }

    /// <summary>Field number for the "id" field.</summary>
    public const int IdFieldNumber = 1;
    private uint id_;
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    public uint Id {
      get { return id_; }
      set {
        id_ = value;
      }
    }

    /// <summary>Field number for the "name" field.</summary>
    public const int NameFieldNumber = 2;
    private string name_ = "";
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    public string Name {
      get { return name_; }
      set {
        name_ = pb::ProtoPreconditions.CheckNotNull(value, "value");
      }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    public override bool Equals(object other) {
      return Equals(other as Room);
    }

    /// <summary>
    /// Compares the id, the name with ordinal string equality, and the unknown fields. Two rooms
    /// with the same id but different names are unequal.
    /// </summary>
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    public bool Equals(Room other) {
      if (ReferenceEquals(other, null)) {
        return false;
      }
      if (ReferenceEquals(other, this)) {
        return true;
      }
      if (Id != other.Id) return false;
      if (Name != other.Name) return false;
      return Equals(_unknownFields, other._unknownFields);
    }

    /// <summary>
    /// Id 0 and an empty name are skipped, so a fresh Room hashes to 1; id 6 alone hashes to 1 ^ 6
    /// = 7.
    /// </summary>
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    public override int GetHashCode() {
      int hash = 1;
      if (Id != 0) hash ^= Id.GetHashCode();
      if (Name.Length != 0) hash ^= Name.GetHashCode();
      if (_unknownFields != null) {
        hash ^= _unknownFields.GetHashCode();
      }
      return hash;
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    public override string ToString() {
      return pb::JsonFormatter.ToDiagnosticString(this);
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    public void WriteTo(pb::CodedOutputStream output) {
      output.WriteRawMessage(this);
    }

    /// <summary>
    /// Id 7 with name "Kitchen" becomes 8, 7, 18, 7 followed by seven UTF-8 bytes, eleven bytes in
    /// all. An all-default room writes nothing.
    /// </summary>
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    void pb::IBufferMessage.InternalWriteTo(ref pb::WriteContext output) {
      if (Id != 0) {
        output.WriteRawTag(8);
        output.WriteUInt32(Id);
      }
      if (Name.Length != 0) {
        output.WriteRawTag(18);
        output.WriteString(Name);
      }
      if (_unknownFields != null) {
        _unknownFields.WriteTo(ref output);
      }
    }

    /// <summary>
    /// The name cost uses the UTF-8 byte length, not the character count. "Küche" has five
    /// characters but six bytes, so it adds 1 + 1 + 6 = 8.
    /// </summary>
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    public int CalculateSize() {
      int size = 0;
      if (Id != 0) {
        size += 1 + pb::CodedOutputStream.ComputeUInt32Size(Id);
      }
      if (Name.Length != 0) {
        size += 1 + pb::CodedOutputStream.ComputeStringSize(Name);
      }
      if (_unknownFields != null) {
        size += _unknownFields.CalculateSize();
      }
      return size;
    }

    /// <summary>
    /// Overwrites id and name only with non-default values from other, so merging a room whose id
    /// is 0 keeps the current id.
    /// </summary>
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    public void MergeFrom(Room other) {
      if (other == null) {
        return;
      }
      if (other.Id != 0) {
        Id = other.Id;
      }
      if (other.Name.Length != 0) {
        Name = other.Name;
      }
      _unknownFields = pb::UnknownFieldSet.MergeFrom(_unknownFields, other._unknownFields);
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    public void MergeFrom(pb::CodedInputStream input) {
      input.ReadRawMessage(this);
    }

    /// <summary>
    /// Tag 8 reads the id and tag 18 the name; a name read here replaces the old one even when
    /// empty, unlike MergeFrom(Room).
    /// </summary>
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    void pb::IBufferMessage.InternalMergeFrom(ref pb::ParseContext input) {
      uint tag;
      while ((tag = input.ReadTag()) != 0) {
        switch(tag) {
          default:
            _unknownFields = pb::UnknownFieldSet.MergeFieldFrom(_unknownFields, ref input);
            break;
          case 8: {
            Id = input.ReadUInt32();
            break;
          }
          case 18: {
            Name = input.ReadString();
            break;
          }
        }
      }
    }

  }

  public sealed partial class AudioSource : pb::IMessage<AudioSource>
      , pb::IBufferMessage
  {
    /// <summary>
    /// An AudioSource has an optional address, a source name, a list of AudioPreset messages and an
    /// enabled flag. Each preset in the list is parsed with AudioPreset.Parser through the codec
    /// below.
    /// </summary>
    private static readonly pb::MessageParser<AudioSource> _parser = new pb::MessageParser<AudioSource>(() => new AudioSource());
    private pb::UnknownFieldSet _unknownFields;
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    public static pb::MessageParser<AudioSource> Parser { get { return _parser; } }

    /// <summary>
    /// Entry 6 of the shared descriptor's message list.
    /// </summary>
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    public static pbr::MessageDescriptor Descriptor {
      get { return global::be.cyladex.pentus.PentusTableReflection.Descriptor.MessageTypes[6]; }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    pbr::MessageDescriptor pb::IMessage.Descriptor {
      get { return Descriptor; }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    public AudioSource() {
    }

    /// <summary>
    /// Clones the address and the preset list through their Clone methods and copies the name and
    /// the flag. The copy gets its own address object and its own list.
    /// </summary>
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    public AudioSource(AudioSource other) : this() {
      deviceAddress_ = other.deviceAddress_ != null ? other.deviceAddress_.Clone() : null;
      sourceName_ = other.sourceName_;
      audioPresets_ = other.audioPresets_.Clone();
      isEnabled_ = other.isEnabled_;
      _unknownFields = pb::UnknownFieldSet.Clone(other._unknownFields);
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    public AudioSource Clone() {
      return new AudioSource(this);
    }

    /// <summary>Field number for the "device_address" field.</summary>
    public const int DeviceAddressFieldNumber = 1;
    private global::be.cyladex.pentus.DeviceAddress deviceAddress_;
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    public global::be.cyladex.pentus.DeviceAddress DeviceAddress {
      get { return deviceAddress_; }
      set {
        deviceAddress_ = value;
      }
    }

    /// <summary>Field number for the "source_name" field.</summary>
    public const int SourceNameFieldNumber = 2;
    private string sourceName_ = "";
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    public string SourceName {
      get { return sourceName_; }
      set {
        sourceName_ = pb::ProtoPreconditions.CheckNotNull(value, "value");
      }
    }

    /// <summary>Field number for the "audio_presets" field.</summary>
    public const int AudioPresetsFieldNumber = 3;
    /// <summary>
    /// Tag 26 is field 3 with wire type 2. Message lists are not packed, so each preset is written
    /// with its own tag 26, length and body, and the codec reads each one with AudioPreset.Parser.
    /// </summary>
    private static readonly pb::FieldCodec<global::be.cyladex.pentus.AudioPreset> _repeated_audioPresets_codec
        = pb::FieldCodec.ForMessage(26, global::be.cyladex.pentus.AudioPreset.Parser);
    /// <summary>
    /// Never null and has no setter; to replace the contents, use Clear and then Add. The order of
    /// presets is kept on the wire and counts in Equals.
    /// </summary>
    private readonly pbc::RepeatedField<global::be.cyladex.pentus.AudioPreset> audioPresets_ = new pbc::RepeatedField<global::be.cyladex.pentus.AudioPreset>();
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    public pbc::RepeatedField<global::be.cyladex.pentus.AudioPreset> AudioPresets {
      get { return audioPresets_; }
    }

    /// <summary>Field number for the "is_enabled" field.</summary>
    public const int IsEnabledFieldNumber = 4;
    private bool isEnabled_;
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    public bool IsEnabled {
      get { return isEnabled_; }
      set {
        isEnabled_ = value;
      }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    public override bool Equals(object other) {
      return Equals(other as AudioSource);
    }

    /// <summary>
    /// Compares the address, the name, the presets element by element in order using
    /// AudioPreset.Equals, the flag, and the unknown fields. Presets holding the same entries in
    /// another order make two sources unequal.
    /// </summary>
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    public bool Equals(AudioSource other) {
      if (ReferenceEquals(other, null)) {
        return false;
      }
      if (ReferenceEquals(other, this)) {
        return true;
      }
      if (!object.Equals(DeviceAddress, other.DeviceAddress)) return false;
      if (SourceName != other.SourceName) return false;
      if(!audioPresets_.Equals(other.audioPresets_)) return false;
      if (IsEnabled != other.IsEnabled) return false;
      return Equals(_unknownFields, other._unknownFields);
    }

    /// <summary>
    /// The preset list's hash is XORed in even when the list is empty; the other fields are XORed
    /// in only when they differ from their defaults.
    /// </summary>
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    public override int GetHashCode() {
      int hash = 1;
      if (deviceAddress_ != null) hash ^= DeviceAddress.GetHashCode();
      if (SourceName.Length != 0) hash ^= SourceName.GetHashCode();
      hash ^= audioPresets_.GetHashCode();
      if (IsEnabled != false) hash ^= IsEnabled.GetHashCode();
      if (_unknownFields != null) {
        hash ^= _unknownFields.GetHashCode();
      }
      return hash;
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    public override string ToString() {
      return pb::JsonFormatter.ToDiagnosticString(this);
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    public void WriteTo(pb::CodedOutputStream output) {
      output.WriteRawMessage(this);
    }

    /// <summary>
    /// Writes fields in number order, so the presets come after the source name and before the
    /// flag. A source holding one preset {Key 1} and IsEnabled true writes 26, 2, 8, 1, 32, 1.
    /// </summary>
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    void pb::IBufferMessage.InternalWriteTo(ref pb::WriteContext output) {
      if (deviceAddress_ != null) {
        output.WriteRawTag(10);
        output.WriteMessage(DeviceAddress);
      }
      if (SourceName.Length != 0) {
        output.WriteRawTag(18);
        output.WriteString(SourceName);
      }
      audioPresets_.WriteTo(ref output, _repeated_audioPresets_codec);
      if (IsEnabled != false) {
        output.WriteRawTag(32);
        output.WriteBool(IsEnabled);
      }
      if (_unknownFields != null) {
        _unknownFields.WriteTo(ref output);
      }
    }

    /// <summary>
    /// The list term counts, for each preset, one tag byte, its length prefix and its own
    /// CalculateSize. For the single preset {Key 1} that is 1 + 1 + 2 = 4.
    /// </summary>
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    public int CalculateSize() {
      int size = 0;
      if (deviceAddress_ != null) {
        size += 1 + pb::CodedOutputStream.ComputeMessageSize(DeviceAddress);
      }
      if (SourceName.Length != 0) {
        size += 1 + pb::CodedOutputStream.ComputeStringSize(SourceName);
      }
      size += audioPresets_.CalculateSize(_repeated_audioPresets_codec);
      if (IsEnabled != false) {
        size += 1 + 1;
      }
      if (_unknownFields != null) {
        size += _unknownFields.CalculateSize();
      }
      return size;
    }

    /// <summary>
    /// Merges the address as in the other messages and overwrites the name only when other's name
    /// is non-empty. Other's presets are appended after the existing ones, so merging two sources
    /// that hold the same presets duplicates them.
    /// </summary>
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    public void MergeFrom(AudioSource other) {
      if (other == null) {
        return;
      }
      if (other.deviceAddress_ != null) {
        if (deviceAddress_ == null) {
          DeviceAddress = new global::be.cyladex.pentus.DeviceAddress();
        }
        DeviceAddress.MergeFrom(other.DeviceAddress);
      }
      if (other.SourceName.Length != 0) {
        SourceName = other.SourceName;
      }
      audioPresets_.Add(other.audioPresets_);
      if (other.IsEnabled != false) {
        IsEnabled = other.IsEnabled;
      }
      _unknownFields = pb::UnknownFieldSet.MergeFrom(_unknownFields, other._unknownFields);
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    public void MergeFrom(pb::CodedInputStream input) {
      input.ReadRawMessage(this);
    }

    /// <summary>
    /// Each tag 26 record adds one preset to the end of the list. Records may arrive interleaved
    /// with other fields and are still appended in the order read.
    /// </summary>
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    void pb::IBufferMessage.InternalMergeFrom(ref pb::ParseContext input) {
      uint tag;
      while ((tag = input.ReadTag()) != 0) {
        switch(tag) {
          default:
            _unknownFields = pb::UnknownFieldSet.MergeFieldFrom(_unknownFields, ref input);
            break;
          case 10: {
            if (deviceAddress_ == null) {
              DeviceAddress = new global::be.cyladex.pentus.DeviceAddress();
            }
            input.ReadMessage(DeviceAddress);
            break;
          }
          case 18: {
            SourceName = input.ReadString();
            break;
          }
          case 26: {
            audioPresets_.AddEntriesFrom(ref input, _repeated_audioPresets_codec);
            break;
          }
          case 32: {
            IsEnabled = input.ReadBool();
            break;
          }
        }
      }
    }

  }

  public sealed partial class AudioZoneDescription : pb::IMessage<AudioZoneDescription>
      , pb::IBufferMessage
  {
    /// <summary>
    /// An AudioZoneDescription gives one zone by its own optional address and lists audio source
    /// locations under repeated field 2. The list holds plain DeviceAddress values, not AudioSource
    /// messages.
    /// </summary>
    private static readonly pb::MessageParser<AudioZoneDescription> _parser = new pb::MessageParser<AudioZoneDescription>(() => new AudioZoneDescription());
    private pb::UnknownFieldSet _unknownFields;
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    public static pb::MessageParser<AudioZoneDescription> Parser { get { return _parser; } }

    /// <summary>
    /// Entry 7 of the shared descriptor's message list.
    /// </summary>
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    public static pbr::MessageDescriptor Descriptor {
      get { return global::be.cyladex.pentus.PentusTableReflection.Descriptor.MessageTypes[7]; }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    pbr::MessageDescriptor pb::IMessage.Descriptor {
      get { return Descriptor; }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    public AudioZoneDescription() {
    }

    /// <summary>
    /// Clones the zone address when present and clones the address list, so adding to or removing
    /// from the copy's list leaves other's list as it was.
    /// </summary>
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    public AudioZoneDescription(AudioZoneDescription other) : this() {
      deviceAddress_ = other.deviceAddress_ != null ? other.deviceAddress_.Clone() : null;
      audioSourceAddress_ = other.audioSourceAddress_.Clone();
      _unknownFields = pb::UnknownFieldSet.Clone(other._unknownFields);
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    public AudioZoneDescription Clone() {
      return new AudioZoneDescription(this);
    }

    /// <summary>Field number for the "device_address" field.</summary>
    public const int DeviceAddressFieldNumber = 1;
    private global::be.cyladex.pentus.DeviceAddress deviceAddress_;
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    public global::be.cyladex.pentus.DeviceAddress DeviceAddress {
      get { return deviceAddress_; }
      set {
        deviceAddress_ = value;
      }
    }

    /// <summary>Field number for the "audio_source_address" field.</summary>
    public const int AudioSourceAddressFieldNumber = 2;
    /// <summary>
    /// Tag 18 is field 2 with wire type 2, one record per address; the codec reads each record with
    /// DeviceAddress.Parser.
    /// </summary>
    private static readonly pb::FieldCodec<global::be.cyladex.pentus.DeviceAddress> _repeated_audioSourceAddress_codec
        = pb::FieldCodec.ForMessage(18, global::be.cyladex.pentus.DeviceAddress.Parser);
    /// <summary>
    /// Never null and has no setter; its order is kept on the wire and counts in Equals.
    /// </summary>
    private readonly pbc::RepeatedField<global::be.cyladex.pentus.DeviceAddress> audioSourceAddress_ = new pbc::RepeatedField<global::be.cyladex.pentus.DeviceAddress>();
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    public pbc::RepeatedField<global::be.cyladex.pentus.DeviceAddress> AudioSourceAddress {
      get { return audioSourceAddress_; }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    public override bool Equals(object other) {
      return Equals(other as AudioZoneDescription);
    }

    /// <summary>
    /// The address lists compare by count, by order and by DeviceAddress.Equals on each element, so
    /// the same sources in another order do not match.
    /// </summary>
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    public bool Equals(AudioZoneDescription other) {
      if (ReferenceEquals(other, null)) {
        return false;
      }
      if (ReferenceEquals(other, this)) {
        return true;
      }
      if (!object.Equals(DeviceAddress, other.DeviceAddress)) return false;
      if(!audioSourceAddress_.Equals(other.audioSourceAddress_)) return false;
      return Equals(_unknownFields, other._unknownFields);
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    public override int GetHashCode() {
      int hash = 1;
      if (deviceAddress_ != null) hash ^= DeviceAddress.GetHashCode();
      hash ^= audioSourceAddress_.GetHashCode();
      if (_unknownFields != null) {
        hash ^= _unknownFields.GetHashCode();
      }
      return hash;
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    public override string ToString() {
      return pb::JsonFormatter.ToDiagnosticString(this);
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    public void WriteTo(pb::CodedOutputStream output) {
      output.WriteRawMessage(this);
    }

    /// <summary>
    /// The zone's address comes first under tag 10, then each source address under its own tag 18.
    /// An address whose numbers are all zero still produces 18, 0.
    /// </summary>
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    void pb::IBufferMessage.InternalWriteTo(ref pb::WriteContext output) {
      if (deviceAddress_ != null) {
        output.WriteRawTag(10);
        output.WriteMessage(DeviceAddress);
      }
      audioSourceAddress_.WriteTo(ref output, _repeated_audioSourceAddress_codec);
      if (_unknownFields != null) {
        _unknownFields.WriteTo(ref output);
      }
    }

    /// <summary>
    /// Two source addresses {1,1,1} each cost 1 tag byte + 1 length byte + 6 body bytes, so the
    /// list adds 16.
    /// </summary>
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    public int CalculateSize() {
      int size = 0;
      if (deviceAddress_ != null) {
        size += 1 + pb::CodedOutputStream.ComputeMessageSize(DeviceAddress);
      }
      size += audioSourceAddress_.CalculateSize(_repeated_audioSourceAddress_codec);
      if (_unknownFields != null) {
        size += _unknownFields.CalculateSize();
      }
      return size;
    }

    /// <summary>
    /// Merges the zone address and appends other's source addresses. Duplicates are kept, so
    /// merging the same zone twice lists each source twice.
    /// </summary>
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    public void MergeFrom(AudioZoneDescription other) {
      if (other == null) {
        return;
      }
      if (other.deviceAddress_ != null) {
        if (deviceAddress_ == null) {
          DeviceAddress = new global::be.cyladex.pentus.DeviceAddress();
        }
        DeviceAddress.MergeFrom(other.DeviceAddress);
      }
      audioSourceAddress_.Add(other.audioSourceAddress_);
      _unknownFields = pb::UnknownFieldSet.MergeFrom(_unknownFields, other._unknownFields);
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    public void MergeFrom(pb::CodedInputStream input) {
      input.ReadRawMessage(this);
    }

    /// <summary>
    /// Tag 10 merges into the zone address, and each tag 18 record appends one address to the list
    /// in the order read.
    /// </summary>
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    void pb::IBufferMessage.InternalMergeFrom(ref pb::ParseContext input) {
      uint tag;
      while ((tag = input.ReadTag()) != 0) {
        switch(tag) {
          default:
            _unknownFields = pb::UnknownFieldSet.MergeFieldFrom(_unknownFields, ref input);
            break;
          case 10: {
            if (deviceAddress_ == null) {
              DeviceAddress = new global::be.cyladex.pentus.DeviceAddress();
            }
            input.ReadMessage(DeviceAddress);
            break;
          }
          case 18: {
            audioSourceAddress_.AddEntriesFrom(ref input, _repeated_audioSourceAddress_codec);
            break;
          }
        }
      }
    }

  }

  public sealed partial class AudioPreset : pb::IMessage<AudioPreset>
      , pb::IBufferMessage
  {
    /// <summary>
    /// An AudioPreset is a key number and a preset name. In this file it appears only inside
    /// AudioSource's list, which reads it through this Parser.
    /// </summary>
    private static readonly pb::MessageParser<AudioPreset> _parser = new pb::MessageParser<AudioPreset>(() => new AudioPreset());
    private pb::UnknownFieldSet _unknownFields;
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    public static pb::MessageParser<AudioPreset> Parser { get { return _parser; } }

    /// <summary>
    /// Entry 8 of the shared descriptor's message list.
    /// </summary>
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    public static pbr::MessageDescriptor Descriptor {
      get { return global::be.cyladex.pentus.PentusTableReflection.Descriptor.MessageTypes[8]; }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    pbr::MessageDescriptor pb::IMessage.Descriptor {
      get { return Descriptor; }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    public AudioPreset() {
    }

    /// <summary>
    /// Copies the key and the name and clones the unknown fields; the copy shares nothing that can
    /// be changed.
    /// </summary>
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    public AudioPreset(AudioPreset other) : this() {
      key_ = other.key_;
      presetName_ = other.presetName_;
      _unknownFields = pb::UnknownFieldSet.Clone(other._unknownFields);
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    public AudioPreset Clone() {
      return new AudioPreset(this);
    }

    /// <summary>Field number for the "key" field.</summary>
    public const int KeyFieldNumber = 1;
    private uint key_;
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    public uint Key {
      get { return key_; }
      set {
        key_ = value;
      }
    }

    /// <summary>Field number for the "preset_name" field.</summary>
    public const int PresetNameFieldNumber = 2;
    private string presetName_ = "";
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    public string PresetName {
      get { return presetName_; }
      set {
        presetName_ = pb::ProtoPreconditions.CheckNotNull(value, "value");
      }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    public override bool Equals(object other) {
      return Equals(other as AudioPreset);
    }

    /// <summary>
    /// The key and the name must both match. A preset with key 0 and an empty name equals a fresh
    /// AudioPreset unless their unknown fields differ.
    /// </summary>
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    public bool Equals(AudioPreset other) {
      if (ReferenceEquals(other, null)) {
        return false;
      }
      if (ReferenceEquals(other, this)) {
        return true;
      }
      if (Key != other.Key) return false;
      if (PresetName != other.PresetName) return false;
      return Equals(_unknownFields, other._unknownFields);
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    public override int GetHashCode() {
      int hash = 1;
      if (Key != 0) hash ^= Key.GetHashCode();
      if (PresetName.Length != 0) hash ^= PresetName.GetHashCode();
      if (_unknownFields != null) {
        hash ^= _unknownFields.GetHashCode();
      }
      return hash;
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    public override string ToString() {
      return pb::JsonFormatter.ToDiagnosticString(this);
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    public void WriteTo(pb::CodedOutputStream output) {
      output.WriteRawMessage(this);
    }

    /// <summary>
    /// Key 3 with name "Jazz" writes 8, 3, 18, 4 and then the four letters, eight bytes in all.
    /// </summary>
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    void pb::IBufferMessage.InternalWriteTo(ref pb::WriteContext output) {
      if (Key != 0) {
        output.WriteRawTag(8);
        output.WriteUInt32(Key);
      }
      if (PresetName.Length != 0) {
        output.WriteRawTag(18);
        output.WriteString(PresetName);
      }
      if (_unknownFields != null) {
        _unknownFields.WriteTo(ref output);
      }
    }

    /// <summary>
    /// A 200-byte name needs a two-byte length prefix, since 200 exceeds 127, so it adds 1 + 2 +
    /// 200 = 203.
    /// </summary>
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    public int CalculateSize() {
      int size = 0;
      if (Key != 0) {
        size += 1 + pb::CodedOutputStream.ComputeUInt32Size(Key);
      }
      if (PresetName.Length != 0) {
        size += 1 + pb::CodedOutputStream.ComputeStringSize(PresetName);
      }
      if (_unknownFields != null) {
        size += _unknownFields.CalculateSize();
      }
      return size;
    }

    /// <summary>
    /// Takes other's key only when it is non-zero and its name only when it is non-empty; merging
    /// never clears either field.
    /// </summary>
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    public void MergeFrom(AudioPreset other) {
      if (other == null) {
        return;
      }
      if (other.Key != 0) {
        Key = other.Key;
      }
      if (other.PresetName.Length != 0) {
        PresetName = other.PresetName;
      }
      _unknownFields = pb::UnknownFieldSet.MergeFrom(_unknownFields, other._unknownFields);
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    public void MergeFrom(pb::CodedInputStream input) {
      input.ReadRawMessage(this);
    }

    /// <summary>
    /// Tag 8 reads the key and tag 18 the name; any other tag, including field 1 sent with a wire
    /// type other than 0, is kept as unknown.
    /// </summary>
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    void pb::IBufferMessage.InternalMergeFrom(ref pb::ParseContext input) {
      uint tag;
      while ((tag = input.ReadTag()) != 0) {
        switch(tag) {
          default:
            _unknownFields = pb::UnknownFieldSet.MergeFieldFrom(_unknownFields, ref input);
            break;
          case 8: {
            Key = input.ReadUInt32();
            break;
          }
          case 18: {
            PresetName = input.ReadString();
            break;
          }
        }
      }
    }

  }

  public sealed partial class MotorDescription : pb::IMessage<MotorDescription>
      , pb::IBufferMessage
  {
    /// <summary>
    /// A MotorDescription holds an optional address, two texts, two arrow type numbers, up and down
    /// positions, a level indication number, a motor type and two flags, eleven fields in all. The
    /// class does not relate UpPosition to DownPosition or limit their range; it stores whatever
    /// unsigned values it is given.
    /// </summary>
    private static readonly pb::MessageParser<MotorDescription> _parser = new pb::MessageParser<MotorDescription>(() => new MotorDescription());
    private pb::UnknownFieldSet _unknownFields;
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    public static pb::MessageParser<MotorDescription> Parser { get { return _parser; } }

    /// <summary>
    /// Entry 9 of the shared descriptor's message list.
    /// </summary>
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    public static pbr::MessageDescriptor Descriptor {
      get { return global::be.cyladex.pentus.PentusTableReflection.Descriptor.MessageTypes[9]; }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    pbr::MessageDescriptor pb::IMessage.Descriptor {
      get { return Descriptor; }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    public MotorDescription() {
    }

    /// <summary>
    /// Clones the address and copies the ten other fields, all of them values or immutable strings,
    /// so the copy is independent of other.
    /// </summary>
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    public MotorDescription(MotorDescription other) : this() {
      deviceAddress_ = other.deviceAddress_ != null ? other.deviceAddress_.Clone() : null;
      zeroText_ = other.zeroText_;
      hundredText_ = other.hundredText_;
      zeroArrowType_ = other.zeroArrowType_;
      hundredArrowType_ = other.hundredArrowType_;
      upPosition_ = other.upPosition_;
      downPosition_ = other.downPosition_;
      levelIndication_ = other.levelIndication_;
      motorType_ = other.motorType_;
      hasWindProtection_ = other.hasWindProtection_;
      hasSunProtection_ = other.hasSunProtection_;
      _unknownFields = pb::UnknownFieldSet.Clone(other._unknownFields);
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    public MotorDescription Clone() {
      return new MotorDescription(this);
    }

    /// <summary>Field number for the "device_address" field.</summary>
    public const int DeviceAddressFieldNumber = 1;
    private global::be.cyladex.pentus.DeviceAddress deviceAddress_;
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    public global::be.cyladex.pentus.DeviceAddress DeviceAddress {
      get { return deviceAddress_; }
      set {
        deviceAddress_ = value;
      }
    }

    /// <summary>Field number for the "zero_text" field.</summary>
    public const int ZeroTextFieldNumber = 2;
    private string zeroText_ = "";
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    public string ZeroText {
      get { return zeroText_; }
      set {
        zeroText_ = pb::ProtoPreconditions.CheckNotNull(value, "value");
      }
    }

    /// <summary>Field number for the "hundred_text" field.</summary>
    public const int HundredTextFieldNumber = 3;
    private string hundredText_ = "";
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    public string HundredText {
      get { return hundredText_; }
      set {
        hundredText_ = pb::ProtoPreconditions.CheckNotNull(value, "value");
      }
    }

    /// <summary>Field number for the "zero_arrow_type" field.</summary>
    public const int ZeroArrowTypeFieldNumber = 4;
    private uint zeroArrowType_;
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    public uint ZeroArrowType {
      get { return zeroArrowType_; }
      set {
        zeroArrowType_ = value;
      }
    }

    /// <summary>Field number for the "hundred_arrow_type" field.</summary>
    public const int HundredArrowTypeFieldNumber = 5;
    private uint hundredArrowType_;
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    public uint HundredArrowType {
      get { return hundredArrowType_; }
      set {
        hundredArrowType_ = value;
      }
    }

    /// <summary>Field number for the "up_position" field.</summary>
    public const int UpPositionFieldNumber = 6;
    private uint upPosition_;
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    public uint UpPosition {
      get { return upPosition_; }
      set {
        upPosition_ = value;
      }
    }

    /// <summary>Field number for the "down_position" field.</summary>
    public const int DownPositionFieldNumber = 7;
    private uint downPosition_;
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    public uint DownPosition {
      get { return downPosition_; }
      set {
        downPosition_ = value;
      }
    }

    /// <summary>Field number for the "level_indication" field.</summary>
    public const int LevelIndicationFieldNumber = 8;
    private uint levelIndication_;
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    public uint LevelIndication {
      get { return levelIndication_; }
      set {
        levelIndication_ = value;
      }
    }

    /// <summary>Field number for the "motor_type" field.</summary>
    public const int MotorTypeFieldNumber = 9;
    private uint motorType_;
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    public uint MotorType {
      get { return motorType_; }
      set {
        motorType_ = value;
      }
    }

    /// <summary>Field number for the "has_wind_protection" field.</summary>
    public const int HasWindProtectionFieldNumber = 10;
    private bool hasWindProtection_;
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    public bool HasWindProtection {
      get { return hasWindProtection_; }
      set {
        hasWindProtection_ = value;
      }
    }

    /// <summary>Field number for the "has_sun_protection" field.</summary>
    public const int HasSunProtectionFieldNumber = 11;
    private bool hasSunProtection_;
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    public bool HasSunProtection {
      get { return hasSunProtection_; }
      set {
        hasSunProtection_ = value;
      }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    public override bool Equals(object other) {
      return Equals(other as MotorDescription);
    }

    /// <summary>
    /// Compares all eleven fields in field order plus the unknown fields. ZeroText and HundredText
    /// compare ordinally, so "Open" and "open" differ.
    /// </summary>
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    public bool Equals(MotorDescription other) {
      if (ReferenceEquals(other, null)) {
        return false;
      }
      if (ReferenceEquals(other, this)) {
        return true;
      }
      if (!object.Equals(DeviceAddress, other.DeviceAddress)) return false;
      if (ZeroText != other.ZeroText) return false;
      if (HundredText != other.HundredText) return false;
      if (ZeroArrowType != other.ZeroArrowType) return false;
      if (HundredArrowType != other.HundredArrowType) return false;
      if (UpPosition != other.UpPosition) return false;
      if (DownPosition != other.DownPosition) return false;
      if (LevelIndication != other.LevelIndication) return false;
      if (MotorType != other.MotorType) return false;
      if (HasWindProtection != other.HasWindProtection) return false;
      if (HasSunProtection != other.HasSunProtection) return false;
      return Equals(_unknownFields, other._unknownFields);
    }

    /// <summary>
    /// Eleven conditional XOR terms are combined. UpPosition 100 and DownPosition 100 cancel each
    /// other out, leaving the same hash as if both were 0.
    /// </summary>
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    public override int GetHashCode() {
      int hash = 1;
      if (deviceAddress_ != null) hash ^= DeviceAddress.GetHashCode();
      if (ZeroText.Length != 0) hash ^= ZeroText.GetHashCode();
      if (HundredText.Length != 0) hash ^= HundredText.GetHashCode();
      if (ZeroArrowType != 0) hash ^= ZeroArrowType.GetHashCode();
      if (HundredArrowType != 0) hash ^= HundredArrowType.GetHashCode();
      if (UpPosition != 0) hash ^= UpPosition.GetHashCode();
      if (DownPosition != 0) hash ^= DownPosition.GetHashCode();
      if (LevelIndication != 0) hash ^= LevelIndication.GetHashCode();
      if (MotorType != 0) hash ^= MotorType.GetHashCode();
      if (HasWindProtection != false) hash ^= HasWindProtection.GetHashCode();
      if (HasSunProtection != false) hash ^= HasSunProtection.GetHashCode();
      if (_unknownFields != null) {
        hash ^= _unknownFields.GetHashCode();
      }
      return hash;
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    public override string ToString() {
      return pb::JsonFormatter.ToDiagnosticString(this);
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    public void WriteTo(pb::CodedOutputStream output) {
      output.WriteRawMessage(this);
    }

    /// <summary>
    /// Writes tags 10 to 88 for fields 1 to 11; 88 is 11 times 8 with wire type 0 and still fits
    /// one byte. A field numbered 16 or higher would need a two-byte tag, so the one-byte tag count
    /// in CalculateSize holds only while field numbers stay at 15 or below.
    /// </summary>
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    void pb::IBufferMessage.InternalWriteTo(ref pb::WriteContext output) {
      if (deviceAddress_ != null) {
        output.WriteRawTag(10);
        output.WriteMessage(DeviceAddress);
      }
      if (ZeroText.Length != 0) {
        output.WriteRawTag(18);
        output.WriteString(ZeroText);
      }
      if (HundredText.Length != 0) {
        output.WriteRawTag(26);
        output.WriteString(HundredText);
      }
      if (ZeroArrowType != 0) {
        output.WriteRawTag(32);
        output.WriteUInt32(ZeroArrowType);
      }
      if (HundredArrowType != 0) {
        output.WriteRawTag(40);
        output.WriteUInt32(HundredArrowType);
      }
      if (UpPosition != 0) {
        output.WriteRawTag(48);
        output.WriteUInt32(UpPosition);
      }
      if (DownPosition != 0) {
        output.WriteRawTag(56);
        output.WriteUInt32(DownPosition);
      }
      if (LevelIndication != 0) {
        output.WriteRawTag(64);
        output.WriteUInt32(LevelIndication);
      }
      if (MotorType != 0) {
        output.WriteRawTag(72);
        output.WriteUInt32(MotorType);
      }
      if (HasWindProtection != false) {
        output.WriteRawTag(80);
        output.WriteBool(HasWindProtection);
      }
      if (HasSunProtection != false) {
        output.WriteRawTag(88);
        output.WriteBool(HasSunProtection);
      }
      if (_unknownFields != null) {
        _unknownFields.WriteTo(ref output);
      }
    }

    /// <summary>
    /// UpPosition 100 with DownPosition 0 adds 1 + 1 = 2 bytes, because 100 fits one varint byte
    /// and 0 is not written. HasWindProtection true adds another 2.
    /// </summary>
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    public int CalculateSize() {
      int size = 0;
      if (deviceAddress_ != null) {
        size += 1 + pb::CodedOutputStream.ComputeMessageSize(DeviceAddress);
      }
      if (ZeroText.Length != 0) {
        size += 1 + pb::CodedOutputStream.ComputeStringSize(ZeroText);
      }
      if (HundredText.Length != 0) {
        size += 1 + pb::CodedOutputStream.ComputeStringSize(HundredText);
      }
      if (ZeroArrowType != 0) {
        size += 1 + pb::CodedOutputStream.ComputeUInt32Size(ZeroArrowType);
      }
      if (HundredArrowType != 0) {
        size += 1 + pb::CodedOutputStream.ComputeUInt32Size(HundredArrowType);
      }
      if (UpPosition != 0) {
        size += 1 + pb::CodedOutputStream.ComputeUInt32Size(UpPosition);
      }
      if (DownPosition != 0) {
        size += 1 + pb::CodedOutputStream.ComputeUInt32Size(DownPosition);
      }
      if (LevelIndication != 0) {
        size += 1 + pb::CodedOutputStream.ComputeUInt32Size(LevelIndication);
      }
      if (MotorType != 0) {
        size += 1 + pb::CodedOutputStream.ComputeUInt32Size(MotorType);
      }
      if (HasWindProtection != false) {
        size += 1 + 1;
      }
      if (HasSunProtection != false) {
        size += 1 + 1;
      }
      if (_unknownFields != null) {
        size += _unknownFields.CalculateSize();
      }
      return size;
    }

    /// <summary>
    /// Non-empty texts and non-zero numbers from other replace the current ones, and the flags only
    /// move from false to true. Merging cannot clear a text; assign the property an empty string
    /// for that.
    /// </summary>
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    public void MergeFrom(MotorDescription other) {
      if (other == null) {
        return;
      }
      if (other.deviceAddress_ != null) {
        if (deviceAddress_ == null) {
          DeviceAddress = new global::be.cyladex.pentus.DeviceAddress();
        }
        DeviceAddress.MergeFrom(other.DeviceAddress);
      }
      if (other.ZeroText.Length != 0) {
        ZeroText = other.ZeroText;
      }
      if (other.HundredText.Length != 0) {
        HundredText = other.HundredText;
      }
      if (other.ZeroArrowType != 0) {
        ZeroArrowType = other.ZeroArrowType;
      }
      if (other.HundredArrowType != 0) {
        HundredArrowType = other.HundredArrowType;
      }
      if (other.UpPosition != 0) {
        UpPosition = other.UpPosition;
      }
      if (other.DownPosition != 0) {
        DownPosition = other.DownPosition;
      }
      if (other.LevelIndication != 0) {
        LevelIndication = other.LevelIndication;
      }
      if (other.MotorType != 0) {
        MotorType = other.MotorType;
      }
      if (other.HasWindProtection != false) {
        HasWindProtection = other.HasWindProtection;
      }
      if (other.HasSunProtection != false) {
        HasSunProtection = other.HasSunProtection;
      }
      _unknownFields = pb::UnknownFieldSet.MergeFrom(_unknownFields, other._unknownFields);
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    public void MergeFrom(pb::CodedInputStream input) {
      input.ReadRawMessage(this);
    }

    /// <summary>
    /// Tags 18 and 26 read the two texts as strings. The rest read varints and bools, with the last
    /// occurrence of a tag winning.
    /// </summary>
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    void pb::IBufferMessage.InternalMergeFrom(ref pb::ParseContext input) {
      uint tag;
      while ((tag = input.ReadTag()) != 0) {
        switch(tag) {
          default:
            _unknownFields = pb::UnknownFieldSet.MergeFieldFrom(_unknownFields, ref input);
            break;
          case 10: {
            if (deviceAddress_ == null) {
              DeviceAddress = new global::be.cyladex.pentus.DeviceAddress();
            }
            input.ReadMessage(DeviceAddress);
            break;
          }
          case 18: {
            ZeroText = input.ReadString();
            break;
          }
          case 26: {
            HundredText = input.ReadString();
            break;
          }
          case 32: {
            ZeroArrowType = input.ReadUInt32();
            break;
          }
          case 40: {
            HundredArrowType = input.ReadUInt32();
            break;
          }
          case 48: {
            UpPosition = input.ReadUInt32();
            break;
          }
          case 56: {
            DownPosition = input.ReadUInt32();
            break;
          }
          case 64: {
            LevelIndication = input.ReadUInt32();
            break;
          }
          case 72: {
            MotorType = input.ReadUInt32();
            break;
          }
          case 80: {
            HasWindProtection = input.ReadBool();
            break;
          }
          case 88: {
            HasSunProtection = input.ReadBool();
            break;
          }
        }
      }
    }

  }

  public sealed partial class Category : pb::IMessage<Category>
      , pb::IBufferMessage
  {
    /// <summary>
    /// A Category is an id and a name with the same tags as Room, 8 and 18, so the two messages'
    /// bytes are read the same way.
    /// </summary>
    private static readonly pb::MessageParser<Category> _parser = new pb::MessageParser<Category>(() => new Category());
    private pb::UnknownFieldSet _unknownFields;
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    public static pb::MessageParser<Category> Parser { get { return _parser; } }

    /// <summary>
    /// Entry 10 of the shared descriptor's message list.
    /// </summary>
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    public static pbr::MessageDescriptor Descriptor {
      get { return global::be.cyladex.pentus.PentusTableReflection.Descriptor.MessageTypes[10]; }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    pbr::MessageDescriptor pb::IMessage.Descriptor {
      get { return Descriptor; }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    public Category() {
    }

    /// <summary>
    /// Copies the id and the name and clones the unknown fields.
    /// </summary>
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    public Category(Category other) : this() {
      id_ = other.id_;
      name_ = other.name_;
      _unknownFields = pb::UnknownFieldSet.Clone(other._unknownFields);
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    public Category Clone() {
      return new Category(this);
    }

    /// <summary>Field number for the "id" field.</summary>
    public const int IdFieldNumber = 1;
    private uint id_;
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    public uint Id {
      get { return id_; }
      set {
        id_ = value;
      }
    }

    /// <summary>Field number for the "name" field.</summary>
    public const int NameFieldNumber = 2;
    private string name_ = "";
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    public string Name {
      get { return name_; }
      set {
        name_ = pb::ProtoPreconditions.CheckNotNull(value, "value");
      }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    public override bool Equals(object other) {
      return Equals(other as Category);
    }

    /// <summary>
    /// Compares the id, the ordinal name and the unknown fields. A category with id 0 and no name
    /// equals a fresh one.
    /// </summary>
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    public bool Equals(Category other) {
      if (ReferenceEquals(other, null)) {
        return false;
      }
      if (ReferenceEquals(other, this)) {
        return true;
      }
      if (Id != other.Id) return false;
      if (Name != other.Name) return false;
      return Equals(_unknownFields, other._unknownFields);
    }

    /// <summary>
    /// Id 4 with name "Lights" hashes to 1 ^ 4 ^ the name's string hash; the string hash part can
    /// vary between process runs on platforms that randomise string hashing, so the result should
    /// not be stored.
    /// </summary>
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    public override int GetHashCode() {
      int hash = 1;
      if (Id != 0) hash ^= Id.GetHashCode();
      if (Name.Length != 0) hash ^= Name.GetHashCode();
      if (_unknownFields != null) {
        hash ^= _unknownFields.GetHashCode();
      }
      return hash;
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    public override string ToString() {
      return pb::JsonFormatter.ToDiagnosticString(this);
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    public void WriteTo(pb::CodedOutputStream output) {
      output.WriteRawMessage(this);
    }

    /// <summary>
    /// Id 2 with name "Lights" writes 8, 2, 18, 6 and then six bytes, ten bytes in all.
    /// </summary>
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    void pb::IBufferMessage.InternalWriteTo(ref pb::WriteContext output) {
      if (Id != 0) {
        output.WriteRawTag(8);
        output.WriteUInt32(Id);
      }
      if (Name.Length != 0) {
        output.WriteRawTag(18);
        output.WriteString(Name);
      }
      if (_unknownFields != null) {
        _unknownFields.WriteTo(ref output);
      }
    }

    /// <summary>
    /// Mirrors InternalWriteTo: for id 2 and name "Lights" it returns (1 + 1) + (1 + 1 + 6) = 10.
    /// </summary>
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    public int CalculateSize() {
      int size = 0;
      if (Id != 0) {
        size += 1 + pb::CodedOutputStream.ComputeUInt32Size(Id);
      }
      if (Name.Length != 0) {
        size += 1 + pb::CodedOutputStream.ComputeStringSize(Name);
      }
      if (_unknownFields != null) {
        size += _unknownFields.CalculateSize();
      }
      return size;
    }

    /// <summary>
    /// Overwrites the id and the name only with other's non-default values, so a category cannot be
    /// renamed to the empty string by merging.
    /// </summary>
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    public void MergeFrom(Category other) {
      if (other == null) {
        return;
      }
      if (other.Id != 0) {
        Id = other.Id;
      }
      if (other.Name.Length != 0) {
        Name = other.Name;
      }
      _unknownFields = pb::UnknownFieldSet.MergeFrom(_unknownFields, other._unknownFields);
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    public void MergeFrom(pb::CodedInputStream input) {
      input.ReadRawMessage(this);
    }

    /// <summary>
    /// Reads tag 8 as the id and tag 18 as the name; repeated tags overwrite, and unknown tags are
    /// kept for writing back.
    /// </summary>
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    void pb::IBufferMessage.InternalMergeFrom(ref pb::ParseContext input) {
      uint tag;
      while ((tag = input.ReadTag()) != 0) {
        switch(tag) {
          default:
            _unknownFields = pb::UnknownFieldSet.MergeFieldFrom(_unknownFields, ref input);
            break;
          case 8: {
            Id = input.ReadUInt32();
            break;
          }
          case 18: {
            Name = input.ReadString();
            break;
          }
        }
      }
    }

  }

  public sealed partial class Config : pb::IMessage<Config>
      , pb::IBufferMessage
  {
    /// <summary>
    /// A Config holds four flags and four unsigned numbers, with no address or lists. Every field
    /// defaults to false or 0, and an all-default Config writes zero bytes.
    /// </summary>
    private static readonly pb::MessageParser<Config> _parser = new pb::MessageParser<Config>(() => new Config());
    private pb::UnknownFieldSet _unknownFields;
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    public static pb::MessageParser<Config> Parser { get { return _parser; } }

    /// <summary>
    /// Entry 11 of the shared descriptor's message list.
    /// </summary>
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    public static pbr::MessageDescriptor Descriptor {
      get { return global::be.cyladex.pentus.PentusTableReflection.Descriptor.MessageTypes[11]; }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    pbr::MessageDescriptor pb::IMessage.Descriptor {
      get { return Descriptor; }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    public Config() {
    }

    /// <summary>
    /// Copies all eight value fields and clones the unknown fields; nothing mutable is shared with
    /// other except through that clone.
    /// </summary>
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    public Config(Config other) : this() {
      hasBuzzer_ = other.hasBuzzer_;
      hasChinese_ = other.hasChinese_;
      hasArabic_ = other.hasArabic_;
      nightlightBrightness_ = other.nightlightBrightness_;
      displayBrightness_ = other.displayBrightness_;
      displayTimeOut_ = other.displayTimeOut_;
      screensaverType_ = other.screensaverType_;
      isHiddenButtonDisabled_ = other.isHiddenButtonDisabled_;
      _unknownFields = pb::UnknownFieldSet.Clone(other._unknownFields);
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    public Config Clone() {
      return new Config(this);
    }

    /// <summary>Field number for the "has_buzzer" field.</summary>
    public const int HasBuzzerFieldNumber = 1;
    private bool hasBuzzer_;
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    public bool HasBuzzer {
      get { return hasBuzzer_; }
      set {
        hasBuzzer_ = value;
      }
    }

    /// <summary>Field number for the "has_chinese" field.</summary>
    public const int HasChineseFieldNumber = 2;
    private bool hasChinese_;
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    public bool HasChinese {
      get { return hasChinese_; }
      set {
        hasChinese_ = value;
      }
    }

    /// <summary>Field number for the "has_arabic" field.</summary>
    public const int HasArabicFieldNumber = 3;
    private bool hasArabic_;
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    public bool HasArabic {
      get { return hasArabic_; }
      set {
        hasArabic_ = value;
      }
    }

    /// <summary>Field number for the "nightlight_brightness" field.</summary>
    public const int NightlightBrightnessFieldNumber = 4;
    private uint nightlightBrightness_;
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    public uint NightlightBrightness {
      get { return nightlightBrightness_; }
      set {
        nightlightBrightness_ = value;
      }
    }

    /// <summary>Field number for the "display_brightness" field.</summary>
    public const int DisplayBrightnessFieldNumber = 5;
    private uint displayBrightness_;
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    public uint DisplayBrightness {
      get { return displayBrightness_; }
      set {
        displayBrightness_ = value;
      }
    }

    /// <summary>Field number for the "display_timeOut" field.</summary>
    public const int DisplayTimeOutFieldNumber = 6;
    private uint displayTimeOut_;
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    public uint DisplayTimeOut {
      get { return displayTimeOut_; }
      set {
        displayTimeOut_ = value;
      }
    }

    /// <summary>Field number for the "screensaver_type" field.</summary>
    public const int ScreensaverTypeFieldNumber = 7;
    private uint screensaverType_;
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    public uint ScreensaverType {
      get { return screensaverType_; }
      set {
        screensaverType_ = value;
      }
    }

    /// <summary>Field number for the "is_hidden_button_disabled" field.</summary>
    public const int IsHiddenButtonDisabledFieldNumber = 8;
    private bool isHiddenButtonDisabled_;
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    public bool IsHiddenButtonDisabled {
      get { return isHiddenButtonDisabled_; }
      set {
        isHiddenButtonDisabled_ = value;
      }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    public override bool Equals(object other) {
      return Equals(other as Config);
    }

    /// <summary>
    /// Compares the four flags and four numbers in field order and then the unknown fields; the
    /// first difference returns false.
    /// </summary>
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    public bool Equals(Config other) {
      if (ReferenceEquals(other, null)) {
        return false;
      }
      if (ReferenceEquals(other, this)) {
        return true;
      }
      if (HasBuzzer != other.HasBuzzer) return false;
      if (HasChinese != other.HasChinese) return false;
      if (HasArabic != other.HasArabic) return false;
      if (NightlightBrightness != other.NightlightBrightness) return false;
      if (DisplayBrightness != other.DisplayBrightness) return false;
      if (DisplayTimeOut != other.DisplayTimeOut) return false;
      if (ScreensaverType != other.ScreensaverType) return false;
      if (IsHiddenButtonDisabled != other.IsHiddenButtonDisabled) return false;
      return Equals(_unknownFields, other._unknownFields);
    }

    /// <summary>
    /// bool.GetHashCode returns 1 for true, so a Config with only HasBuzzer set hashes to 1 ^ 1 =
    /// 0, and one with both HasBuzzer and HasChinese set hashes back to 1.
    /// </summary>
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    public override int GetHashCode() {
      int hash = 1;
      if (HasBuzzer != false) hash ^= HasBuzzer.GetHashCode();
      if (HasChinese != false) hash ^= HasChinese.GetHashCode();
      if (HasArabic != false) hash ^= HasArabic.GetHashCode();
      if (NightlightBrightness != 0) hash ^= NightlightBrightness.GetHashCode();
      if (DisplayBrightness != 0) hash ^= DisplayBrightness.GetHashCode();
      if (DisplayTimeOut != 0) hash ^= DisplayTimeOut.GetHashCode();
      if (ScreensaverType != 0) hash ^= ScreensaverType.GetHashCode();
      if (IsHiddenButtonDisabled != false) hash ^= IsHiddenButtonDisabled.GetHashCode();
      if (_unknownFields != null) {
        hash ^= _unknownFields.GetHashCode();
      }
      return hash;
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    public override string ToString() {
      return pb::JsonFormatter.ToDiagnosticString(this);
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    public void WriteTo(pb::CodedOutputStream output) {
      output.WriteRawMessage(this);
    }

    /// <summary>
    /// Writes tags 8 to 64 for fields 1 to 8, all wire type 0. DisplayBrightness 80 with HasBuzzer
    /// true writes 8, 1, 40, 80.
    /// </summary>
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    void pb::IBufferMessage.InternalWriteTo(ref pb::WriteContext output) {
      if (HasBuzzer != false) {
        output.WriteRawTag(8);
        output.WriteBool(HasBuzzer);
      }
      if (HasChinese != false) {
        output.WriteRawTag(16);
        output.WriteBool(HasChinese);
      }
      if (HasArabic != false) {
        output.WriteRawTag(24);
        output.WriteBool(HasArabic);
      }
      if (NightlightBrightness != 0) {
        output.WriteRawTag(32);
        output.WriteUInt32(NightlightBrightness);
      }
      if (DisplayBrightness != 0) {
        output.WriteRawTag(40);
        output.WriteUInt32(DisplayBrightness);
      }
      if (DisplayTimeOut != 0) {
        output.WriteRawTag(48);
        output.WriteUInt32(DisplayTimeOut);
      }
      if (ScreensaverType != 0) {
        output.WriteRawTag(56);
        output.WriteUInt32(ScreensaverType);
      }
      if (IsHiddenButtonDisabled != false) {
        output.WriteRawTag(64);
        output.WriteBool(IsHiddenButtonDisabled);
      }
      if (_unknownFields != null) {
        _unknownFields.WriteTo(ref output);
      }
    }

    /// <summary>
    /// Each true flag adds 2 bytes, and each non-zero number adds 1 plus its varint size. With all
    /// four flags true and DisplayTimeOut 300, the size is 8 + 3 = 11.
    /// </summary>
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    public int CalculateSize() {
      int size = 0;
      if (HasBuzzer != false) {
        size += 1 + 1;
      }
      if (HasChinese != false) {
        size += 1 + 1;
      }
      if (HasArabic != false) {
        size += 1 + 1;
      }
      if (NightlightBrightness != 0) {
        size += 1 + pb::CodedOutputStream.ComputeUInt32Size(NightlightBrightness);
      }
      if (DisplayBrightness != 0) {
        size += 1 + pb::CodedOutputStream.ComputeUInt32Size(DisplayBrightness);
      }
      if (DisplayTimeOut != 0) {
        size += 1 + pb::CodedOutputStream.ComputeUInt32Size(DisplayTimeOut);
      }
      if (ScreensaverType != 0) {
        size += 1 + pb::CodedOutputStream.ComputeUInt32Size(ScreensaverType);
      }
      if (IsHiddenButtonDisabled != false) {
        size += 1 + 1;
      }
      if (_unknownFields != null) {
        size += _unknownFields.CalculateSize();
      }
      return size;
    }

    /// <summary>
    /// Flags can only be switched on by a merge, and numbers are only replaced by non-zero ones. To
    /// turn a flag off or set a brightness of 0, assign the property directly.
    /// </summary>
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    public void MergeFrom(Config other) {
      if (other == null) {
        return;
      }
      if (other.HasBuzzer != false) {
        HasBuzzer = other.HasBuzzer;
      }
      if (other.HasChinese != false) {
        HasChinese = other.HasChinese;
      }
      if (other.HasArabic != false) {
        HasArabic = other.HasArabic;
      }
      if (other.NightlightBrightness != 0) {
        NightlightBrightness = other.NightlightBrightness;
      }
      if (other.DisplayBrightness != 0) {
        DisplayBrightness = other.DisplayBrightness;
      }
      if (other.DisplayTimeOut != 0) {
        DisplayTimeOut = other.DisplayTimeOut;
      }
      if (other.ScreensaverType != 0) {
        ScreensaverType = other.ScreensaverType;
      }
      if (other.IsHiddenButtonDisabled != false) {
        IsHiddenButtonDisabled = other.IsHiddenButtonDisabled;
      }
      _unknownFields = pb::UnknownFieldSet.MergeFrom(_unknownFields, other._unknownFields);
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    public void MergeFrom(pb::CodedInputStream input) {
      input.ReadRawMessage(this);
    }

    /// <summary>
    /// Reads tags 8, 16, 24 and 64 as bools and tags 32 to 56 as unsigned varints; a value repeated
    /// in the input replaces the earlier one.
    /// </summary>
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    void pb::IBufferMessage.InternalMergeFrom(ref pb::ParseContext input) {
      uint tag;
      while ((tag = input.ReadTag()) != 0) {
        switch(tag) {
          default:
            _unknownFields = pb::UnknownFieldSet.MergeFieldFrom(_unknownFields, ref input);
            break;
          case 8: {
            HasBuzzer = input.ReadBool();
            break;
          }
          case 16: {
            HasChinese = input.ReadBool();
            break;
          }
          case 24: {
            HasArabic = input.ReadBool();
            break;
          }
          case 32: {
            NightlightBrightness = input.ReadUInt32();
            break;
          }
          case 40: {
            DisplayBrightness = input.ReadUInt32();
            break;
          }
          case 48: {
            DisplayTimeOut = input.ReadUInt32();
            break;
          }
          case 56: {
            ScreensaverType = input.ReadUInt32();
            break;
          }
          case 64: {
            IsHiddenButtonDisabled = input.ReadBool();
            break;
          }
        }
      }
    }

  }

  public sealed partial class VentilatorDescription : pb::IMessage<VentilatorDescription>
      , pb::IBufferMessage
  {
    /// <summary>
    /// A VentilatorDescription is an optional address plus one unsigned Speedmode value.
    /// </summary>
    private static readonly pb::MessageParser<VentilatorDescription> _parser = new pb::MessageParser<VentilatorDescription>(() => new VentilatorDescription());
    private pb::UnknownFieldSet _unknownFields;
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    public static pb::MessageParser<VentilatorDescription> Parser { get { return _parser; } }

    /// <summary>
    /// Entry 12 of the shared descriptor's message list.
    /// </summary>
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    public static pbr::MessageDescriptor Descriptor {
      get { return global::be.cyladex.pentus.PentusTableReflection.Descriptor.MessageTypes[12]; }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    pbr::MessageDescriptor pb::IMessage.Descriptor {
      get { return Descriptor; }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    public VentilatorDescription() {
    }

    /// <summary>
    /// Clones the address when present and copies Speedmode, so the copy's address is a separate
    /// object.
    /// </summary>
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    public VentilatorDescription(VentilatorDescription other) : this() {
      deviceAddress_ = other.deviceAddress_ != null ? other.deviceAddress_.Clone() : null;
      speedmode_ = other.speedmode_;
      _unknownFields = pb::UnknownFieldSet.Clone(other._unknownFields);
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    public VentilatorDescription Clone() {
      return new VentilatorDescription(this);
    }

    /// <summary>Field number for the "device_address" field.</summary>
    public const int DeviceAddressFieldNumber = 1;
    private global::be.cyladex.pentus.DeviceAddress deviceAddress_;
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    public global::be.cyladex.pentus.DeviceAddress DeviceAddress {
      get { return deviceAddress_; }
      set {
        deviceAddress_ = value;
      }
    }

    /// <summary>Field number for the "speedmode" field.</summary>
    public const int SpeedmodeFieldNumber = 2;
    private uint speedmode_;
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    public uint Speedmode {
      get { return speedmode_; }
      set {
        speedmode_ = value;
      }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    public override bool Equals(object other) {
      return Equals(other as VentilatorDescription);
    }

    /// <summary>
    /// Compares the address through object.Equals, Speedmode and the unknown fields; a null address
    /// matches only another null address.
    /// </summary>
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    public bool Equals(VentilatorDescription other) {
      if (ReferenceEquals(other, null)) {
        return false;
      }
      if (ReferenceEquals(other, this)) {
        return true;
      }
      if (!object.Equals(DeviceAddress, other.DeviceAddress)) return false;
      if (Speedmode != other.Speedmode) return false;
      return Equals(_unknownFields, other._unknownFields);
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    public override int GetHashCode() {
      int hash = 1;
      if (deviceAddress_ != null) hash ^= DeviceAddress.GetHashCode();
      if (Speedmode != 0) hash ^= Speedmode.GetHashCode();
      if (_unknownFields != null) {
        hash ^= _unknownFields.GetHashCode();
      }
      return hash;
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    public override string ToString() {
      return pb::JsonFormatter.ToDiagnosticString(this);
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    public void WriteTo(pb::CodedOutputStream output) {
      output.WriteRawMessage(this);
    }

    /// <summary>
    /// Address {1,2,3} with Speedmode 2 writes 10, 6, the six address bytes, then 16, 2, ten bytes
    /// in all.
    /// </summary>
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    void pb::IBufferMessage.InternalWriteTo(ref pb::WriteContext output) {
      if (deviceAddress_ != null) {
        output.WriteRawTag(10);
        output.WriteMessage(DeviceAddress);
      }
      if (Speedmode != 0) {
        output.WriteRawTag(16);
        output.WriteUInt32(Speedmode);
      }
      if (_unknownFields != null) {
        _unknownFields.WriteTo(ref output);
      }
    }

    /// <summary>
    /// For the same values it returns (1 + 1 + 6) + (1 + 1) = 10, matching InternalWriteTo byte for
    /// byte.
    /// </summary>
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    public int CalculateSize() {
      int size = 0;
      if (deviceAddress_ != null) {
        size += 1 + pb::CodedOutputStream.ComputeMessageSize(DeviceAddress);
      }
      if (Speedmode != 0) {
        size += 1 + pb::CodedOutputStream.ComputeUInt32Size(Speedmode);
      }
      if (_unknownFields != null) {
        size += _unknownFields.CalculateSize();
      }
      return size;
    }

    /// <summary>
    /// Merges a non-null address from other and takes Speedmode only when it is non-zero, so
    /// merging cannot return the mode to 0.
    /// </summary>
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    public void MergeFrom(VentilatorDescription other) {
      if (other == null) {
        return;
      }
      if (other.deviceAddress_ != null) {
        if (deviceAddress_ == null) {
          DeviceAddress = new global::be.cyladex.pentus.DeviceAddress();
        }
        DeviceAddress.MergeFrom(other.DeviceAddress);
      }
      if (other.Speedmode != 0) {
        Speedmode = other.Speedmode;
      }
      _unknownFields = pb::UnknownFieldSet.MergeFrom(_unknownFields, other._unknownFields);
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    public void MergeFrom(pb::CodedInputStream input) {
      input.ReadRawMessage(this);
    }

    /// <summary>
    /// Tag 10 merges into any existing address and tag 16 reads Speedmode, with the last value read
    /// winning.
    /// </summary>
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    void pb::IBufferMessage.InternalMergeFrom(ref pb::ParseContext input) {
      uint tag;
      while ((tag = input.ReadTag()) != 0) {
        switch(tag) {
          default:
            _unknownFields = pb::UnknownFieldSet.MergeFieldFrom(_unknownFields, ref input);
            break;
          case 10: {
            if (deviceAddress_ == null) {
              DeviceAddress = new global::be.cyladex.pentus.DeviceAddress();
            }
            input.ReadMessage(DeviceAddress);
            break;
          }
          case 16: {
            Speedmode = input.ReadUInt32();
            break;
          }
        }
      }
    }

  }

  public sealed partial class WeekdayTranslation : pb::IMessage<WeekdayTranslation>
      , pb::IBufferMessage
  {
    /// <summary>
    /// A WeekdayTranslation wraps one string as field 1. MonthTranslation, HvacActionTranslation,
    /// HvacModeTranslation and FanSpeedTranslation use the same layout, tag 10 carrying a string,
    /// so their bytes parse into one another.
    /// </summary>
    private static readonly pb::MessageParser<WeekdayTranslation> _parser = new pb::MessageParser<WeekdayTranslation>(() => new WeekdayTranslation());
    private pb::UnknownFieldSet _unknownFields;
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    public static pb::MessageParser<WeekdayTranslation> Parser { get { return _parser; } }

    /// <summary>
    /// Entry 14 of the shared descriptor's message list.
    /// </summary>
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    public static pbr::MessageDescriptor Descriptor {
      get { return global::be.cyladex.pentus.PentusTableReflection.Descriptor.MessageTypes[14]; }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    pbr::MessageDescriptor pb::IMessage.Descriptor {
      get { return Descriptor; }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    public WeekdayTranslation() {
    }

    /// <summary>
    /// Copies the single string and clones the unknown fields.
    /// </summary>
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    public WeekdayTranslation(WeekdayTranslation other) : this() {
      weekdayName_ = other.weekdayName_;
      _unknownFields = pb::UnknownFieldSet.Clone(other._unknownFields);
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    public WeekdayTranslation Clone() {
      return new WeekdayTranslation(this);
    }

    /// <summary>Field number for the "weekday_name" field.</summary>
    public const int WeekdayNameFieldNumber = 1;
    private string weekdayName_ = "";
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    public string WeekdayName {
      get { return weekdayName_; }
      set {
        weekdayName_ = pb::ProtoPreconditions.CheckNotNull(value, "value");
      }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    public override bool Equals(object other) {
      return Equals(other as WeekdayTranslation);
    }

    /// <summary>
    /// Equal when the names match ordinally and the unknown fields match.
    /// </summary>
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    public bool Equals(WeekdayTranslation other) {
      if (ReferenceEquals(other, null)) {
        return false;
      }
      if (ReferenceEquals(other, this)) {
        return true;
      }
      if (WeekdayName != other.WeekdayName) return false;
      return Equals(_unknownFields, other._unknownFields);
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    public override int GetHashCode() {
      int hash = 1;
      if (WeekdayName.Length != 0) hash ^= WeekdayName.GetHashCode();
      if (_unknownFields != null) {
        hash ^= _unknownFields.GetHashCode();
      }
      return hash;
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    public override string ToString() {
      return pb::JsonFormatter.ToDiagnosticString(this);
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    public void WriteTo(pb::CodedOutputStream output) {
      output.WriteRawMessage(this);
    }

    /// <summary>
    /// Writes 10, the UTF-8 length and the bytes. An empty name writes nothing, so an empty
    /// translation and a missing one look alike.
    /// </summary>
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    void pb::IBufferMessage.InternalWriteTo(ref pb::WriteContext output) {
      if (WeekdayName.Length != 0) {
        output.WriteRawTag(10);
        output.WriteString(WeekdayName);
      }
      if (_unknownFields != null) {
        _unknownFields.WriteTo(ref output);
      }
    }

    /// <summary>
    /// A name of "Mär" has three characters but four UTF-8 bytes, so it adds 1 + 1 + 4 = 6.
    /// </summary>
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    public int CalculateSize() {
      int size = 0;
      if (WeekdayName.Length != 0) {
        size += 1 + pb::CodedOutputStream.ComputeStringSize(WeekdayName);
      }
      if (_unknownFields != null) {
        size += _unknownFields.CalculateSize();
      }
      return size;
    }

    /// <summary>
    /// Takes other's name only when it is non-empty, so a translation already set cannot be blanked
    /// by a merge.
    /// </summary>
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    public void MergeFrom(WeekdayTranslation other) {
      if (other == null) {
        return;
      }
      if (other.WeekdayName.Length != 0) {
        WeekdayName = other.WeekdayName;
      }
      _unknownFields = pb::UnknownFieldSet.MergeFrom(_unknownFields, other._unknownFields);
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    public void MergeFrom(pb::CodedInputStream input) {
      input.ReadRawMessage(this);
    }

    /// <summary>
    /// Tag 10 assigns the name, even an empty one; other tags are stored as unknown fields.
    /// </summary>
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    void pb::IBufferMessage.InternalMergeFrom(ref pb::ParseContext input) {
      uint tag;
      while ((tag = input.ReadTag()) != 0) {
        switch(tag) {
          default:
            _unknownFields = pb::UnknownFieldSet.MergeFieldFrom(_unknownFields, ref input);
            break;
          case 10: {
            WeekdayName = input.ReadString();
            break;
          }
        }
      }
    }

  }

  public sealed partial class MonthTranslation : pb::IMessage<MonthTranslation>
      , pb::IBufferMessage
  {
    /// <summary>
    /// A MonthTranslation wraps one string as field 1 under tag 10, the same layout as the other
    /// translation messages.
    /// </summary>
    private static readonly pb::MessageParser<MonthTranslation> _parser = new pb::MessageParser<MonthTranslation>(() => new MonthTranslation());
    private pb::UnknownFieldSet _unknownFields;
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    public static pb::MessageParser<MonthTranslation> Parser { get { return _parser; } }

    /// <summary>
    /// Entry 15 of the shared descriptor's message list.
    /// </summary>
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    public static pbr::MessageDescriptor Descriptor {
      get { return global::be.cyladex.pentus.PentusTableReflection.Descriptor.MessageTypes[15]; }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    pbr::MessageDescriptor pb::IMessage.Descriptor {
      get { return Descriptor; }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    public MonthTranslation() {
    }

    /// <summary>
    /// Copies the month name and clones the unknown fields.
    /// </summary>
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    public MonthTranslation(MonthTranslation other) : this() {
      monthName_ = other.monthName_;
      _unknownFields = pb::UnknownFieldSet.Clone(other._unknownFields);
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    public MonthTranslation Clone() {
      return new MonthTranslation(this);
    }

    /// <summary>Field number for the "month_name" field.</summary>
    public const int MonthNameFieldNumber = 1;
    private string monthName_ = "";
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    public string MonthName {
      get { return monthName_; }
      set {
        monthName_ = pb::ProtoPreconditions.CheckNotNull(value, "value");
      }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    public override bool Equals(object other) {
      return Equals(other as MonthTranslation);
    }

    /// <summary>
    /// Equal when the month names match ordinally and the unknown fields match; a fresh instance
    /// equals one whose name is empty.
    /// </summary>
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    public bool Equals(MonthTranslation other) {
      if (ReferenceEquals(other, null)) {
        return false;
      }
      if (ReferenceEquals(other, this)) {
        return true;
      }
      if (MonthName != other.MonthName) return false;
      return Equals(_unknownFields, other._unknownFields);
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    public override int GetHashCode() {
      int hash = 1;
      if (MonthName.Length != 0) hash ^= MonthName.GetHashCode();
      if (_unknownFields != null) {
        hash ^= _unknownFields.GetHashCode();
      }
      return hash;
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    public override string ToString() {
      return pb::JsonFormatter.ToDiagnosticString(this);
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    public void WriteTo(pb::CodedOutputStream output) {
      output.WriteRawMessage(this);
    }

    /// <summary>
    /// A seven-letter ASCII name writes 10, 7 and the seven bytes, nine bytes in all.
    /// </summary>
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    void pb::IBufferMessage.InternalWriteTo(ref pb::WriteContext output) {
      if (MonthName.Length != 0) {
        output.WriteRawTag(10);
        output.WriteString(MonthName);
      }
      if (_unknownFields != null) {
        _unknownFields.WriteTo(ref output);
      }
    }

    /// <summary>
    /// A name longer than 127 UTF-8 bytes needs a two-byte length prefix; 130 bytes of text add 1 +
    /// 2 + 130 = 133.
    /// </summary>
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    public int CalculateSize() {
      int size = 0;
      if (MonthName.Length != 0) {
        size += 1 + pb::CodedOutputStream.ComputeStringSize(MonthName);
      }
      if (_unknownFields != null) {
        size += _unknownFields.CalculateSize();
      }
      return size;
    }

    /// <summary>
    /// Copies other's month name only when it is non-empty.
    /// </summary>
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    public void MergeFrom(MonthTranslation other) {
      if (other == null) {
        return;
      }
      if (other.MonthName.Length != 0) {
        MonthName = other.MonthName;
      }
      _unknownFields = pb::UnknownFieldSet.MergeFrom(_unknownFields, other._unknownFields);
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    public void MergeFrom(pb::CodedInputStream input) {
      input.ReadRawMessage(this);
    }

    /// <summary>
    /// Tag 10 assigns the month name; a second tag 10 replaces the first.
    /// </summary>
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    void pb::IBufferMessage.InternalMergeFrom(ref pb::ParseContext input) {
      uint tag;
      while ((tag = input.ReadTag()) != 0) {
        switch(tag) {
          default:
            _unknownFields = pb::UnknownFieldSet.MergeFieldFrom(_unknownFields, ref input);
            break;
          case 10: {
            MonthName = input.ReadString();
            break;
          }
        }
      }
    }

  }

  public sealed partial class HvacActionTranslation : pb::IMessage<HvacActionTranslation>
      , pb::IBufferMessage
  {
    /// <summary>
    /// An HvacActionTranslation wraps one string as field 1 under tag 10, like the other
    /// translation messages.
    /// </summary>
    private static readonly pb::MessageParser<HvacActionTranslation> _parser = new pb::MessageParser<HvacActionTranslation>(() => new HvacActionTranslation());
    private pb::UnknownFieldSet _unknownFields;
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    public static pb::MessageParser<HvacActionTranslation> Parser { get { return _parser; } }

    /// <summary>
    /// Entry 16 of the shared descriptor's message list.
    /// </summary>
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    public static pbr::MessageDescriptor Descriptor {
      get { return global::be.cyladex.pentus.PentusTableReflection.Descriptor.MessageTypes[16]; }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    pbr::MessageDescriptor pb::IMessage.Descriptor {
      get { return Descriptor; }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    public HvacActionTranslation() {
    }

    /// <summary>
    /// Copies the action name and clones the unknown fields.
    /// </summary>
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    public HvacActionTranslation(HvacActionTranslation other) : this() {
      hvacActionName_ = other.hvacActionName_;
      _unknownFields = pb::UnknownFieldSet.Clone(other._unknownFields);
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    public HvacActionTranslation Clone() {
      return new HvacActionTranslation(this);
    }

    /// <summary>Field number for the "hvac_action_name" field.</summary>
    public const int HvacActionNameFieldNumber = 1;
    private string hvacActionName_ = "";
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    public string HvacActionName {
      get { return hvacActionName_; }
      set {
        hvacActionName_ = pb::ProtoPreconditions.CheckNotNull(value, "value");
      }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    public override bool Equals(object other) {
      return Equals(other as HvacActionTranslation);
    }

    /// <summary>
    /// Equal when the action names match ordinally and the unknown fields match.
    /// </summary>
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    public bool Equals(HvacActionTranslation other) {
      if (ReferenceEquals(other, null)) {
        return false;
      }
      if (ReferenceEquals(other, this)) {
        return true;
      }
      if (HvacActionName != other.HvacActionName) return false;
      return Equals(_unknownFields, other._unknownFields);
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    public override int GetHashCode() {
      int hash = 1;
      if (HvacActionName.Length != 0) hash ^= HvacActionName.GetHashCode();
      if (_unknownFields != null) {
        hash ^= _unknownFields.GetHashCode();
      }
      return hash;
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    public override string ToString() {
      return pb::JsonFormatter.ToDiagnosticString(this);
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    public void WriteTo(pb::CodedOutputStream output) {
      output.WriteRawMessage(this);
    }

    /// <summary>
    /// An empty action name writes nothing; otherwise it writes tag 10, the byte length and the
    /// UTF-8 bytes.
    /// </summary>
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    void pb::IBufferMessage.InternalWriteTo(ref pb::WriteContext output) {
      if (HvacActionName.Length != 0) {
        output.WriteRawTag(10);
        output.WriteString(HvacActionName);
      }
      if (_unknownFields != null) {
        _unknownFields.WriteTo(ref output);
      }
    }

    /// <summary>
    /// An action name "Heat" adds 1 + 1 + 4 = 6 bytes.
    /// </summary>
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    public int CalculateSize() {
      int size = 0;
      if (HvacActionName.Length != 0) {
        size += 1 + pb::CodedOutputStream.ComputeStringSize(HvacActionName);
      }
      if (_unknownFields != null) {
        size += _unknownFields.CalculateSize();
      }
      return size;
    }

    /// <summary>
    /// Copies other's action name only when it is non-empty.
    /// </summary>
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    public void MergeFrom(HvacActionTranslation other) {
      if (other == null) {
        return;
      }
      if (other.HvacActionName.Length != 0) {
        HvacActionName = other.HvacActionName;
      }
      _unknownFields = pb::UnknownFieldSet.MergeFrom(_unknownFields, other._unknownFields);
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    public void MergeFrom(pb::CodedInputStream input) {
      input.ReadRawMessage(this);
    }

    /// <summary>
    /// Tag 10 assigns the action name, and unrecognised tags go to the unknown field set.
    /// </summary>
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    void pb::IBufferMessage.InternalMergeFrom(ref pb::ParseContext input) {
      uint tag;
      while ((tag = input.ReadTag()) != 0) {
        switch(tag) {
          default:
            _unknownFields = pb::UnknownFieldSet.MergeFieldFrom(_unknownFields, ref input);
            break;
          case 10: {
            HvacActionName = input.ReadString();
            break;
          }
        }
      }
    }

  }

  public sealed partial class HvacModeTranslation : pb::IMessage<HvacModeTranslation>
      , pb::IBufferMessage
  {
    /// <summary>
    /// An HvacModeTranslation wraps one string as field 1 under tag 10, the layout shared by the
    /// translation messages.
    /// </summary>
    private static readonly pb::MessageParser<HvacModeTranslation> _parser = new pb::MessageParser<HvacModeTranslation>(() => new HvacModeTranslation());
    private pb::UnknownFieldSet _unknownFields;
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    public static pb::MessageParser<HvacModeTranslation> Parser { get { return _parser; } }

    /// <summary>
    /// Entry 17 of the shared descriptor's message list.
    /// </summary>
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    public static pbr::MessageDescriptor Descriptor {
      get { return global::be.cyladex.pentus.PentusTableReflection.Descriptor.MessageTypes[17]; }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    pbr::MessageDescriptor pb::IMessage.Descriptor {
      get { return Descriptor; }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    public HvacModeTranslation() {
    }

    /// <summary>
    /// Copies the mode name and clones the unknown fields.
    /// </summary>
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    public HvacModeTranslation(HvacModeTranslation other) : this() {
      hvacModeName_ = other.hvacModeName_;
      _unknownFields = pb::UnknownFieldSet.Clone(other._unknownFields);
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    public HvacModeTranslation Clone() {
      return new HvacModeTranslation(this);
    }

    /// <summary>Field number for the "hvac_mode_name" field.</summary>
    public const int HvacModeNameFieldNumber = 1;
    private string hvacModeName_ = "";
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    public string HvacModeName {
      get { return hvacModeName_; }
      set {
        hvacModeName_ = pb::ProtoPreconditions.CheckNotNull(value, "value");
      }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    public override bool Equals(object other) {
      return Equals(other as HvacModeTranslation);
    }

    /// <summary>
    /// Equal when the mode names match ordinally and the unknown fields match.
    /// </summary>
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    public bool Equals(HvacModeTranslation other) {
      if (ReferenceEquals(other, null)) {
        return false;
      }
      if (ReferenceEquals(other, this)) {
        return true;
      }
      if (HvacModeName != other.HvacModeName) return false;
      return Equals(_unknownFields, other._unknownFields);
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    public override int GetHashCode() {
      int hash = 1;
      if (HvacModeName.Length != 0) hash ^= HvacModeName.GetHashCode();
      if (_unknownFields != null) {
        hash ^= _unknownFields.GetHashCode();
      }
      return hash;
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    public override string ToString() {
      return pb::JsonFormatter.ToDiagnosticString(this);
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    public void WriteTo(pb::CodedOutputStream output) {
      output.WriteRawMessage(this);
    }

    /// <summary>
    /// Writes tag 10 followed by the length and UTF-8 bytes of the mode name, or nothing when the
    /// name is empty.
    /// </summary>
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    void pb::IBufferMessage.InternalWriteTo(ref pb::WriteContext output) {
      if (HvacModeName.Length != 0) {
        output.WriteRawTag(10);
        output.WriteString(HvacModeName);
      }
      if (_unknownFields != null) {
        _unknownFields.WriteTo(ref output);
      }
    }

    /// <summary>
    /// A mode name "Auto" adds 1 + 1 + 4 = 6 bytes, and an empty one adds 0.
    /// </summary>
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    public int CalculateSize() {
      int size = 0;
      if (HvacModeName.Length != 0) {
        size += 1 + pb::CodedOutputStream.ComputeStringSize(HvacModeName);
      }
      if (_unknownFields != null) {
        size += _unknownFields.CalculateSize();
      }
      return size;
    }

    /// <summary>
    /// Copies other's mode name only when it is non-empty.
    /// </summary>
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    public void MergeFrom(HvacModeTranslation other) {
      if (other == null) {
        return;
      }
      if (other.HvacModeName.Length != 0) {
        HvacModeName = other.HvacModeName;
      }
      _unknownFields = pb::UnknownFieldSet.MergeFrom(_unknownFields, other._unknownFields);
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    public void MergeFrom(pb::CodedInputStream input) {
      input.ReadRawMessage(this);
    }

    /// <summary>
    /// Tag 10 assigns the mode name, the last one read winning.
    /// </summary>
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    void pb::IBufferMessage.InternalMergeFrom(ref pb::ParseContext input) {
      uint tag;
      while ((tag = input.ReadTag()) != 0) {
        switch(tag) {
          default:
            _unknownFields = pb::UnknownFieldSet.MergeFieldFrom(_unknownFields, ref input);
            break;
          case 10: {
            HvacModeName = input.ReadString();
            break;
          }
        }
      }
    }

  }

  public sealed partial class FanSpeedTranslation : pb::IMessage<FanSpeedTranslation>
      , pb::IBufferMessage
  {
    /// <summary>
    /// A FanSpeedTranslation wraps one string as field 1 under tag 10, like the other translation
    /// messages.
    /// </summary>
    private static readonly pb::MessageParser<FanSpeedTranslation> _parser = new pb::MessageParser<FanSpeedTranslation>(() => new FanSpeedTranslation());
    private pb::UnknownFieldSet _unknownFields;
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    public static pb::MessageParser<FanSpeedTranslation> Parser { get { return _parser; } }

    /// <summary>
    /// Entry 18 of the shared descriptor's message list.
    /// </summary>
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    public static pbr::MessageDescriptor Descriptor {
      get { return global::be.cyladex.pentus.PentusTableReflection.Descriptor.MessageTypes[18]; }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    pbr::MessageDescriptor pb::IMessage.Descriptor {
      get { return Descriptor; }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    public FanSpeedTranslation() {
    }

    /// <summary>
    /// Copies the speed name and clones the unknown fields.
    /// </summary>
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    public FanSpeedTranslation(FanSpeedTranslation other) : this() {
      speedName_ = other.speedName_;
      _unknownFields = pb::UnknownFieldSet.Clone(other._unknownFields);
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    public FanSpeedTranslation Clone() {
      return new FanSpeedTranslation(this);
    }

    /// <summary>Field number for the "speed_name" field.</summary>
    public const int SpeedNameFieldNumber = 1;
    private string speedName_ = "";
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    public string SpeedName {
      get { return speedName_; }
      set {
        speedName_ = pb::ProtoPreconditions.CheckNotNull(value, "value");
      }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    public override bool Equals(object other) {
      return Equals(other as FanSpeedTranslation);
    }

    /// <summary>
    /// Equal when the speed names match ordinally and the unknown fields match.
    /// </summary>
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    public bool Equals(FanSpeedTranslation other) {
      if (ReferenceEquals(other, null)) {
        return false;
      }
      if (ReferenceEquals(other, this)) {
        return true;
      }
      if (SpeedName != other.SpeedName) return false;
      return Equals(_unknownFields, other._unknownFields);
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    public override int GetHashCode() {
      int hash = 1;
      if (SpeedName.Length != 0) hash ^= SpeedName.GetHashCode();
      if (_unknownFields != null) {
        hash ^= _unknownFields.GetHashCode();
      }
      return hash;
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    public override string ToString() {
      return pb::JsonFormatter.ToDiagnosticString(this);
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    public void WriteTo(pb::CodedOutputStream output) {
      output.WriteRawMessage(this);
    }

    /// <summary>
    /// Writes tag 10, the length and the UTF-8 bytes of the speed name, skipping it when empty.
    /// </summary>
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    void pb::IBufferMessage.InternalWriteTo(ref pb::WriteContext output) {
      if (SpeedName.Length != 0) {
        output.WriteRawTag(10);
        output.WriteString(SpeedName);
      }
      if (_unknownFields != null) {
        _unknownFields.WriteTo(ref output);
      }
    }

    /// <summary>
    /// A speed name "Low" adds 1 + 1 + 3 = 5 bytes.
    /// </summary>
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    public int CalculateSize() {
      int size = 0;
      if (SpeedName.Length != 0) {
        size += 1 + pb::CodedOutputStream.ComputeStringSize(SpeedName);
      }
      if (_unknownFields != null) {
        size += _unknownFields.CalculateSize();
      }
      return size;
    }

    /// <summary>
    /// Copies other's speed name only when it is non-empty.
    /// </summary>
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    public void MergeFrom(FanSpeedTranslation other) {
      if (other == null) {
        return;
      }
      if (other.SpeedName.Length != 0) {
        SpeedName = other.SpeedName;
      }
      _unknownFields = pb::UnknownFieldSet.MergeFrom(_unknownFields, other._unknownFields);
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    public void MergeFrom(pb::CodedInputStream input) {
      input.ReadRawMessage(this);
    }

    /// <summary>
    /// Tag 10 assigns the speed name; anything else is stored as an unknown field.
    /// </summary>
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    void pb::IBufferMessage.InternalMergeFrom(ref pb::ParseContext input) {
      uint tag;
      while ((tag = input.ReadTag()) != 0) {
        switch(tag) {
          default:
            _unknownFields = pb::UnknownFieldSet.MergeFieldFrom(_unknownFields, ref input);
            break;
          case 10: {
            SpeedName = input.ReadString();
            break;
          }
        }
      }
    }

  }

  public sealed partial class Alarm : pb::IMessage<Alarm>
      , pb::IBufferMessage
  {
    /// <summary>
    /// An Alarm holds only an optional address. With the address absent and no unknown fields it
    /// writes zero bytes and equals a new Alarm.
    /// </summary>
    private static readonly pb::MessageParser<Alarm> _parser = new pb::MessageParser<Alarm>(() => new Alarm());
    private pb::UnknownFieldSet _unknownFields;
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    public static pb::MessageParser<Alarm> Parser { get { return _parser; } }

    /// <summary>
    /// Entry 19 of the shared descriptor's message list.
    /// </summary>
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    public static pbr::MessageDescriptor Descriptor {
      get { return global::be.cyladex.pentus.PentusTableReflection.Descriptor.MessageTypes[19]; }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    pbr::MessageDescriptor pb::IMessage.Descriptor {
      get { return Descriptor; }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    public Alarm() {
    }

    /// <summary>
    /// Clones the address when present, so the copy's address is a separate object.
    /// </summary>
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    public Alarm(Alarm other) : this() {
      deviceAddress_ = other.deviceAddress_ != null ? other.deviceAddress_.Clone() : null;
      _unknownFields = pb::UnknownFieldSet.Clone(other._unknownFields);
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    public Alarm Clone() {
      return new Alarm(this);
    }

    /// <summary>Field number for the "device_address" field.</summary>
    public const int DeviceAddressFieldNumber = 1;
    private global::be.cyladex.pentus.DeviceAddress deviceAddress_;
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    public global::be.cyladex.pentus.DeviceAddress DeviceAddress {
      get { return deviceAddress_; }
      set {
        deviceAddress_ = value;
      }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    public override bool Equals(object other) {
      return Equals(other as Alarm);
    }

    /// <summary>
    /// Two alarms are equal when their addresses are both null or equal by DeviceAddress.Equals,
    /// and their unknown fields match.
    /// </summary>
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    public bool Equals(Alarm other) {
      if (ReferenceEquals(other, null)) {
        return false;
      }
      if (ReferenceEquals(other, this)) {
        return true;
      }
      if (!object.Equals(DeviceAddress, other.DeviceAddress)) return false;
      return Equals(_unknownFields, other._unknownFields);
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    public override int GetHashCode() {
      int hash = 1;
      if (deviceAddress_ != null) hash ^= DeviceAddress.GetHashCode();
      if (_unknownFields != null) {
        hash ^= _unknownFields.GetHashCode();
      }
      return hash;
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    public override string ToString() {
      return pb::JsonFormatter.ToDiagnosticString(this);
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    public void WriteTo(pb::CodedOutputStream output) {
      output.WriteRawMessage(this);
    }

    /// <summary>
    /// Writes the address under tag 10 when it is set, even if all its numbers are zero; then it
    /// writes the unknown fields.
    /// </summary>
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    void pb::IBufferMessage.InternalWriteTo(ref pb::WriteContext output) {
      if (deviceAddress_ != null) {
        output.WriteRawTag(10);
        output.WriteMessage(DeviceAddress);
      }
      if (_unknownFields != null) {
        _unknownFields.WriteTo(ref output);
      }
    }

    /// <summary>
    /// An address {1,2,3} gives 1 + 1 + 6 = 8, and an empty but present address gives 2.
    /// </summary>
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    public int CalculateSize() {
      int size = 0;
      if (deviceAddress_ != null) {
        size += 1 + pb::CodedOutputStream.ComputeMessageSize(DeviceAddress);
      }
      if (_unknownFields != null) {
        size += _unknownFields.CalculateSize();
      }
      return size;
    }

    /// <summary>
    /// Merges other's address into this one, creating it first if this alarm has none.
    /// </summary>
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    public void MergeFrom(Alarm other) {
      if (other == null) {
        return;
      }
      if (other.deviceAddress_ != null) {
        if (deviceAddress_ == null) {
          DeviceAddress = new global::be.cyladex.pentus.DeviceAddress();
        }
        DeviceAddress.MergeFrom(other.DeviceAddress);
      }
      _unknownFields = pb::UnknownFieldSet.MergeFrom(_unknownFields, other._unknownFields);
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    public void MergeFrom(pb::CodedInputStream input) {
      input.ReadRawMessage(this);
    }

    /// <summary>
    /// Each tag 10 merges into the current address, so several address records combine field by
    /// field.
    /// </summary>
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    void pb::IBufferMessage.InternalMergeFrom(ref pb::ParseContext input) {
      uint tag;
      while ((tag = input.ReadTag()) != 0) {
        switch(tag) {
          default:
            _unknownFields = pb::UnknownFieldSet.MergeFieldFrom(_unknownFields, ref input);
            break;
          case 10: {
            if (deviceAddress_ == null) {
              DeviceAddress = new global::be.cyladex.pentus.DeviceAddress();
            }
            input.ReadMessage(DeviceAddress);
            break;
          }
        }
      }
    }

  }

  public sealed partial class ClockRegimeGroupDescription : pb::IMessage<ClockRegimeGroupDescription>
      , pb::IBufferMessage
  {
    /// <summary>
    /// A ClockRegimeGroupDescription is an optional address for the group plus a list of
    /// DeviceAddress values under repeated field 2, laid out like AudioZoneDescription, so bytes of
    /// either parse as the other.
    /// </summary>
    private static readonly pb::MessageParser<ClockRegimeGroupDescription> _parser = new pb::MessageParser<ClockRegimeGroupDescription>(() => new ClockRegimeGroupDescription());
    private pb::UnknownFieldSet _unknownFields;
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    public static pb::MessageParser<ClockRegimeGroupDescription> Parser { get { return _parser; } }

    /// <summary>
    /// Entry 20 of the shared descriptor's message list.
    /// </summary>
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    public static pbr::MessageDescriptor Descriptor {
      get { return global::be.cyladex.pentus.PentusTableReflection.Descriptor.MessageTypes[20]; }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    pbr::MessageDescriptor pb::IMessage.Descriptor {
      get { return Descriptor; }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    public ClockRegimeGroupDescription() {
    }

    /// <summary>
    /// Clones the group address when present and clones the address list, giving the copy its own
    /// list.
    /// </summary>
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    public ClockRegimeGroupDescription(ClockRegimeGroupDescription other) : this() {
      deviceAddress_ = other.deviceAddress_ != null ? other.deviceAddress_.Clone() : null;
      clockRegimeAddress_ = other.clockRegimeAddress_.Clone();
      _unknownFields = pb::UnknownFieldSet.Clone(other._unknownFields);
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    public ClockRegimeGroupDescription Clone() {
      return new ClockRegimeGroupDescription(this);
    }

    /// <summary>Field number for the "device_address" field.</summary>
    public const int DeviceAddressFieldNumber = 1;
    private global::be.cyladex.pentus.DeviceAddress deviceAddress_;
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    public global::be.cyladex.pentus.DeviceAddress DeviceAddress {
      get { return deviceAddress_; }
      set {
        deviceAddress_ = value;
      }
    }

    /// <summary>Field number for the "clock_regime_address" field.</summary>
    public const int ClockRegimeAddressFieldNumber = 2;
    /// <summary>
    /// Tag 18 is field 2 with wire type 2, one length-delimited record per address, each read with
    /// DeviceAddress.Parser.
    /// </summary>
    private static readonly pb::FieldCodec<global::be.cyladex.pentus.DeviceAddress> _repeated_clockRegimeAddress_codec
        = pb::FieldCodec.ForMessage(18, global::be.cyladex.pentus.DeviceAddress.Parser);
    /// <summary>
    /// Never null and has no setter; its order is kept on the wire and counts in Equals.
    /// </summary>
    private readonly pbc::RepeatedField<global::be.cyladex.pentus.DeviceAddress> clockRegimeAddress_ = new pbc::RepeatedField<global::be.cyladex.pentus.DeviceAddress>();
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    public pbc::RepeatedField<global::be.cyladex.pentus.DeviceAddress> ClockRegimeAddress {
      get { return clockRegimeAddress_; }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    public override bool Equals(object other) {
      return Equals(other as ClockRegimeGroupDescription);
    }

    /// <summary>
    /// Compares the group address, then the list by count, order and element equality, then the
    /// unknown fields.
    /// </summary>
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    public bool Equals(ClockRegimeGroupDescription other) {
      if (ReferenceEquals(other, null)) {
        return false;
      }
      if (ReferenceEquals(other, this)) {
        return true;
      }
      if (!object.Equals(DeviceAddress, other.DeviceAddress)) return false;
      if(!clockRegimeAddress_.Equals(other.clockRegimeAddress_)) return false;
      return Equals(_unknownFields, other._unknownFields);
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    public override int GetHashCode() {
      int hash = 1;
      if (deviceAddress_ != null) hash ^= DeviceAddress.GetHashCode();
      hash ^= clockRegimeAddress_.GetHashCode();
      if (_unknownFields != null) {
        hash ^= _unknownFields.GetHashCode();
      }
      return hash;
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    public override string ToString() {
      return pb::JsonFormatter.ToDiagnosticString(this);
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    public void WriteTo(pb::CodedOutputStream output) {
      output.WriteRawMessage(this);
    }

    /// <summary>
    /// Writes the group address first, then each listed address under its own tag 18, then the
    /// unknown fields.
    /// </summary>
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    void pb::IBufferMessage.InternalWriteTo(ref pb::WriteContext output) {
      if (deviceAddress_ != null) {
        output.WriteRawTag(10);
        output.WriteMessage(DeviceAddress);
      }
      clockRegimeAddress_.WriteTo(ref output, _repeated_clockRegimeAddress_codec);
      if (_unknownFields != null) {
        _unknownFields.WriteTo(ref output);
      }
    }

    /// <summary>
    /// Three listed addresses of six body bytes each add 3 × (1 + 1 + 6) = 24.
    /// </summary>
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    public int CalculateSize() {
      int size = 0;
      if (deviceAddress_ != null) {
        size += 1 + pb::CodedOutputStream.ComputeMessageSize(DeviceAddress);
      }
      size += clockRegimeAddress_.CalculateSize(_repeated_clockRegimeAddress_codec);
      if (_unknownFields != null) {
        size += _unknownFields.CalculateSize();
      }
      return size;
    }

    /// <summary>
    /// Merges the group address and appends other's addresses after the current ones, keeping
    /// duplicates.
    /// </summary>
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    public void MergeFrom(ClockRegimeGroupDescription other) {
      if (other == null) {
        return;
      }
      if (other.deviceAddress_ != null) {
        if (deviceAddress_ == null) {
          DeviceAddress = new global::be.cyladex.pentus.DeviceAddress();
        }
        DeviceAddress.MergeFrom(other.DeviceAddress);
      }
      clockRegimeAddress_.Add(other.clockRegimeAddress_);
      _unknownFields = pb::UnknownFieldSet.MergeFrom(_unknownFields, other._unknownFields);
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    public void MergeFrom(pb::CodedInputStream input) {
      input.ReadRawMessage(this);
    }

    /// <summary>
    /// Tag 10 merges into the group address, and each tag 18 appends one address to the list in the
    /// order read.
    /// </summary>
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    void pb::IBufferMessage.InternalMergeFrom(ref pb::ParseContext input) {
      uint tag;
      while ((tag = input.ReadTag()) != 0) {
        switch(tag) {
          default:
            _unknownFields = pb::UnknownFieldSet.MergeFieldFrom(_unknownFields, ref input);
            break;
          case 10: {
            if (deviceAddress_ == null) {
              DeviceAddress = new global::be.cyladex.pentus.DeviceAddress();
            }
            input.ReadMessage(DeviceAddress);
            break;
          }
          case 18: {
            clockRegimeAddress_.AddEntriesFrom(ref input, _repeated_clockRegimeAddress_codec);
            break;
          }
        }
      }
    }

  }

  #endregion

}

#endregion Designer generated code
