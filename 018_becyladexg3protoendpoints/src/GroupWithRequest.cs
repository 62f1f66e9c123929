/*
 * Holds one optional DeviceAddress and an ordered list of further DeviceAddress entries as a
 * protocol buffer message, and moves it between objects and the binary wire format. Writing goes
 * from WriteTo into InternalWriteTo, and reading goes from MergeFrom(CodedInputStream) into
 * InternalMergeFrom. CalculateSize must agree byte for byte with what InternalWriteTo emits. Tags
 * the reader does not recognise are kept in _unknownFields and written back after the known
 * fields, so a round trip keeps them. Equality, hashing and cloning all cover the same three
 * parts: the single address, the list and the unknown fields.
 */
#pragma warning disable 1591, 0612, 3021
#region Designer generated code

using pb = global::Google.Protobuf;
using pbc = global::Google.Protobuf.Collections;
using pbr = global::Google.Protobuf.Reflection;
using scg = global::System.Collections.Generic;
namespace be.cyladex.g3.proto.endpoints {

  /// <summary>
  /// Group the current audio zone specified in the request and the other audio
  /// zones designated in audioZonesToGroup into one group
  /// </summary>
  public sealed class GroupWithRequest : pb::IMessage<GroupWithRequest>
      , pb::IBufferMessage
  {
    /// <summary>
    /// Shared parser whose factory gives each parse a fresh empty instance, which InternalMergeFrom
    /// then fills.
    /// </summary>
    private static readonly pb::MessageParser<GroupWithRequest> _parser = new pb::MessageParser<GroupWithRequest>(() => new GroupWithRequest());
    private pb::UnknownFieldSet _unknownFields;
    public static pb::MessageParser<GroupWithRequest> Parser { get { return _parser; } }

    public static pbr::MessageDescriptor Descriptor {
      get { return global::be.cyladex.g3.proto.endpoints.AudioServiceReflection.Descriptor.MessageTypes[5]; }
    }

    pbr::MessageDescriptor pb::IMessage.Descriptor {
      get { return Descriptor; }
    }

    public GroupWithRequest() {
    }

    /// <summary>
    /// Backs Clone: the address is copied through its own Clone and a null address stays null,
    /// while the list and unknown fields get their own copies, so adding to one message's list does
    /// not change the other's.
    /// </summary>
    public GroupWithRequest(GroupWithRequest other) : this() {
      deviceAddress_ = other.deviceAddress_ != null ? other.deviceAddress_.Clone() : null;
      audioZonesToGroup_ = other.audioZonesToGroup_.Clone();
      _unknownFields = pb::UnknownFieldSet.Clone(other._unknownFields);
    }

    public GroupWithRequest Clone() {
      return new GroupWithRequest(this);
    }

    /// <summary>Field number for the "deviceAddress" field.</summary>
    public const int DeviceAddressFieldNumber = 1;
    private global::be.cyladex.g3.proto.endpoints.DeviceAddress deviceAddress_;
    public global::be.cyladex.g3.proto.endpoints.DeviceAddress DeviceAddress {
      get { return deviceAddress_; }
      set {
        deviceAddress_ = value;
      }
    }

    /// <summary>Field number for the "audioZonesToGroup" field.</summary>
    public const int AudioZonesToGroupFieldNumber = 2;
    /// <summary>
    /// Codec for list entries; 18 is the wire tag (2 &lt;&lt; 3) | 2, field number 2 with the
    /// length-delimited wire type, so each entry is written as its own tagged, length-prefixed
    /// message.
    /// </summary>
    private static readonly pb::FieldCodec<global::be.cyladex.g3.proto.endpoints.DeviceAddress> _repeated_audioZonesToGroup_codec
        = pb::FieldCodec.ForMessage(18, global::be.cyladex.g3.proto.endpoints.DeviceAddress.Parser);
    /// <summary>
    /// Readonly and never null, so callers add to or clear the list in place rather than replacing
    /// it; an empty list writes no bytes.
    /// </summary>
    private readonly pbc::RepeatedField<global::be.cyladex.g3.proto.endpoints.DeviceAddress> audioZonesToGroup_ = new pbc::RepeatedField<global::be.cyladex.g3.proto.endpoints.DeviceAddress>();
    public pbc::RepeatedField<global::be.cyladex.g3.proto.endpoints.DeviceAddress> AudioZonesToGroup {
      get { return audioZonesToGroup_; }
    }

    public override bool Equals(object other) {
      return Equals(other as GroupWithRequest);
    }
    public bool Equals(GroupWithRequest other) {
      if (ReferenceEquals(other, null)) {
        return false;
      }
      if (ReferenceEquals(other, this)) {
        return true;
      }
      // object.Equals treats two null addresses as equal and a null address against a set one as
      // unequal.
      if (!object.Equals(DeviceAddress, other.DeviceAddress)) return false;
      // The lists are compared element by element in order, so the same addresses in a different
      // order make the messages unequal.
      if(!audioZonesToGroup_.Equals(other.audioZonesToGroup_)) return false;
      return Equals(_unknownFields, other._unknownFields);
    }

    public override int GetHashCode() {
      int hash = 1;
      // Starts from 1 and XORs in each present part; a null address adds nothing.
      if (deviceAddress_ != null) hash ^= DeviceAddress.GetHashCode();
      hash ^= audioZonesToGroup_.GetHashCode();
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
      if (deviceAddress_ != null) {
        // 10 is (1 << 3) | 2: field 1, length-delimited, followed by the address's length prefix
        // and bytes.
        output.WriteRawTag(10);
        output.WriteMessage(DeviceAddress);
      }
      audioZonesToGroup_.WriteTo(ref output, _repeated_audioZonesToGroup_codec);
      if (_unknownFields != null) {
        _unknownFields.WriteTo(ref output);
      }
    }

    public int CalculateSize() {
      int size = 0;
      if (deviceAddress_ != null) {
        // The 1 counts the one-byte tag; ComputeMessageSize adds the length prefix to the nested
        // message's size.
        size += 1 + pb::CodedOutputStream.ComputeMessageSize(DeviceAddress);
      }
      size += audioZonesToGroup_.CalculateSize(_repeated_audioZonesToGroup_codec);
      if (_unknownFields != null) {
        size += _unknownFields.CalculateSize();
      }
      return size;
    }

    public void MergeFrom(GroupWithRequest other) {
      if (other == null) {
        return;
      }
      // A set source address is merged into the existing one field by field rather than replacing
      // it; a null source address leaves this one unchanged.
      if (other.deviceAddress_ != null) {
        if (deviceAddress_ == null) {
          DeviceAddress = new global::be.cyladex.g3.proto.endpoints.DeviceAddress();
        }
        DeviceAddress.MergeFrom(other.DeviceAddress);
      }
      // Entries are appended, so merging the same source twice lists its addresses twice.
      audioZonesToGroup_.Add(other.audioZonesToGroup_);
      _unknownFields = pb::UnknownFieldSet.MergeFrom(_unknownFields, other._unknownFields);
    }

    public void MergeFrom(pb::CodedInputStream input) {
      input.ReadRawMessage(this);
    }
    void pb::IBufferMessage.InternalMergeFrom(ref pb::ParseContext input) {
      uint tag;
      // ReadTag returns 0 at the end of the input or of the current length limit, which ends the
      // loop.
      while ((tag = input.ReadTag()) != 0) {
        switch(tag) {
          default:
            _unknownFields = pb::UnknownFieldSet.MergeFieldFrom(_unknownFields, ref input);
            break;
          case 10: {
            // A second field-1 entry in the input merges into the same address instead of
            // discarding the first.
            if (deviceAddress_ == null) {
              DeviceAddress = new global::be.cyladex.g3.proto.endpoints.DeviceAddress();
            }
            input.ReadMessage(DeviceAddress);
            break;
          }
          case 18: {
            audioZonesToGroup_.AddEntriesFrom(ref input, _repeated_audioZonesToGroup_codec);
            break;
          }
        }
      }
    }

  }
}

#endregion Designer generated code
