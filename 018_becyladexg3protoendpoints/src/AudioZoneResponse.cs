/*
 * Holds one audio zone's state as a protobuf message and converts it between object form and the
 * binary wire format. It has plain fields, two repeated lists and five oneof groups, and each
 * oneof group pairs a shared object slot with a case enum that its setters, Clear methods, copy
 * constructor, merge and parse paths all update together. Bytes come in through Parser or
 * MergeFrom(CodedInputStream), which dispatch on wire tags into the setters, and go out through
 * WriteTo, with CalculateSize giving the matching byte count. Fields that hold their default value
 * are skipped on write, hash and merge, while unrecognised tags are kept in _unknownFields and
 * written back out.
 */
#pragma warning disable 0414, 1591
#region Designer generated code

using pb = global::Google.Protobuf;
using pbc = global::Google.Protobuf.Collections;
using pbr = global::Google.Protobuf.Reflection;

namespace be.cyladex.g3.proto.endpoints {
  /// <summary>
  /// Message type whose reading and writing run through the IBufferMessage members,
  /// InternalMergeFrom and InternalWriteTo, which the public MergeFrom and WriteTo methods hand off
  /// to.
  /// </summary>
  public sealed class AudioZoneResponse : pb::IMessage<AudioZoneResponse>
      , pb::IBufferMessage
  {
    /// <summary>
    /// Shared parser whose factory yields an empty instance that the parse path then fills, so
    /// every parsed message starts from the defaults set by the field initialisers below.
    /// </summary>
    private static readonly pb::MessageParser<AudioZoneResponse> _parser = new pb::MessageParser<AudioZoneResponse>(() => new AudioZoneResponse());
    /// <summary>
    /// Stays null until a tag with no case in InternalMergeFrom is read or another message with
    /// unknown fields is merged in; null means there are none to write, hash or compare.
    /// </summary>
    private pb::UnknownFieldSet _unknownFields;

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    public static pb::MessageParser<AudioZoneResponse> Parser { get { return _parser; } }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    public static pbr::MessageDescriptor Descriptor {
      // Picks this type's descriptor by its position in the message list of the reflection class,
      // so the index has to agree with where this message sits in that schema.
      get { return global::be.cyladex.g3.proto.endpoints.StateUpdateServiceReflection.Descriptor.MessageTypes[33]; }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    pbr::MessageDescriptor pb::IMessage.Descriptor {
      get { return Descriptor; }
    }

    /// <summary>Field number for the "address" field.</summary>
    public const int AddressFieldNumber = 1;
    /// <summary>
    /// Null means the address is absent: it is written only when non-null, and MergeFrom and
    /// parsing create an instance on demand before merging into it.
    /// </summary>
    private global::be.cyladex.g3.proto.endpoints.DeviceAddress address_;

    /// <summary>Field number for the "name" field.</summary>
    public const int NameFieldNumber = 2;
    /// <summary>
    /// Starts as the empty string, and the Name setter rejects null, so the length checks in
    /// hashing, sizing, writing and merging never meet null.
    /// </summary>
    private string name_ = "";

    /// <summary>Field number for the "state" field.</summary>
    public const int StateFieldNumber = 3;
    /// <summary>
    /// This initial value counts as unset: it is not written, hashed or merged over, so a message
    /// that is sent with State.Off reads back identically to one that never set State.
    /// </summary>
    private global::be.cyladex.g3.proto.endpoints.State state_ = global::be.cyladex.g3.proto.endpoints.State.Off;

    /// <summary>Field number for the "playingState" field.</summary>
    public const int PlayingStateFieldNumber = 4;
    /// <summary>
    /// The same default rule as State applies: PlayingStopped is skipped on write and merge, so a
    /// reader gets it back from this initialiser.
    /// </summary>
    private global::be.cyladex.g3.proto.endpoints.PlayingState playingState_ = global::be.cyladex.g3.proto.endpoints.PlayingState.PlayingStopped;

    /// <summary>Field number for the "volumeState" field.</summary>
    public const int VolumeStateFieldNumber = 5;
    /// <summary>
    /// NotMuted is the value that is never put on the wire; any other volume state is written under
    /// tag 40.
    /// </summary>
    private global::be.cyladex.g3.proto.endpoints.VolumeState volumeState_ = global::be.cyladex.g3.proto.endpoints.VolumeState.NotMuted;

    /// <summary>Field number for the "volumeLevel" field.</summary>
    public const int VolumeLevelFieldNumber = 6;
    /// <summary>
    /// Zero is omitted on write; negative values are still sent, but as an int32 varint a negative
    /// number takes ten bytes, which CalculateSize accounts for through ComputeInt32Size.
    /// </summary>
    private int volumeLevel_;

    /// <summary>Field number for the "currentAudioSourcesStateList" field.</summary>
    public const int CurrentAudioSourcesStateListFieldNumber = 7;
    /// <summary>
    /// The codec carries the full tag for each element: 58 is field 7 shifted left by three with
    /// wire type 2 (length-delimited), that is 7*8+2, and it is used both to write and to read
    /// every list entry.
    /// </summary>
    private static readonly pb::FieldCodec<global::be.cyladex.g3.proto.endpoints.AudioSourceResponse> _repeated_currentAudioSourcesStateList_codec
        = pb::FieldCodec.ForMessage(58, global::be.cyladex.g3.proto.endpoints.AudioSourceResponse.Parser);
    /// <summary>
    /// The list itself is never null: callers add to or clear it through the getter, and the copy
    /// constructor gives each copy its own list.
    /// </summary>
    private readonly pbc::RepeatedField<global::be.cyladex.g3.proto.endpoints.AudioSourceResponse> currentAudioSourcesStateList_ = new pbc::RepeatedField<global::be.cyladex.g3.proto.endpoints.AudioSourceResponse>();

    /// <summary>Field number for the "audioSourcePositions" field.</summary>
    public const int AudioSourcePositionsFieldNumber = 8;
    /// <summary>
    /// Tag 66 is field 8 with wire type 2, 8*8+2, so each position entry travels as its own
    /// length-prefixed record.
    /// </summary>
    private static readonly pb::FieldCodec<global::be.cyladex.g3.proto.endpoints.AudioSourcePosition> _repeated_audioSourcePositions_codec
        = pb::FieldCodec.ForMessage(66, global::be.cyladex.g3.proto.endpoints.AudioSourcePosition.Parser);
    private readonly pbc::RepeatedField<global::be.cyladex.g3.proto.endpoints.AudioSourcePosition> audioSourcePositions_ = new pbc::RepeatedField<global::be.cyladex.g3.proto.endpoints.AudioSourcePosition>();

    /// <summary>Field number for the "members" field.</summary>
    public const int MembersFieldNumber = 9;

    /// <summary>Field number for the "activeSource" field.</summary>
    public const int ActiveSourceFieldNumber = 10;

    /// <summary>Field number for the "audioStation" field.</summary>
    public const int AudioStationFieldNumber = 11;

    /// <summary>Field number for the "audioTrack" field.</summary>
    public const int AudioTrackFieldNumber = 12;

    /// <summary>Field number for the "activePreset" field.</summary>
    public const int ActivePresetFieldNumber = 13;

    /// <summary>Field number for the "possibleAudioZonesToGroup" field.</summary>
    public const int PossibleAudioZonesToGroupFieldNumber = 14;

    /// <summary>Field number for the "audioEventType" field.</summary>
    public const int AudioEventTypeFieldNumber = 15;
    /// <summary>
    /// Defaults to ActivePresetChanged, whose number is 0; a message with that event type writes no
    /// tag 15 at all, and a reader gets the same value back from this initialiser.
    /// </summary>
    private global::be.cyladex.g3.proto.endpoints.AudioZoneResponse.Types.EventType audioEventType_ = global::be.cyladex.g3.proto.endpoints.AudioZoneResponse.Types.EventType.ActivePresetChanged;

    /// <summary>
    /// Shared storage for the audioGroup oneof; its content only counts when audioGroupCase_ says
    /// Members, because the getter checks the case before casting.
    /// </summary>
    private object audioGroup_;
    /// <summary>Enum of possible cases for the "audioGroup" oneof.</summary>
    public enum AudioGroupOneofCase {
      /// <summary>
      /// None marks an empty slot, and each other member's number equals the field number it stands
      /// for, here 9, which is also why the hash can XOR the case in directly.
      /// </summary>
      None = 0,
      Members = 9,
    }
    /// <summary>
    /// Kept in step with audioGroup_ by the Members setter and ClearAudioGroup; reading code relies
    /// on this case, not on the slot being non-null.
    /// </summary>
    private AudioGroupOneofCase audioGroupCase_ = AudioGroupOneofCase.None;

    /// <summary>
    /// Slot for the ActiveAudioSource oneof, read back through ActiveSource only while the case
    /// below is ActiveSource.
    /// </summary>
    private object activeAudioSource_;
    /// <summary>Enum of possible cases for the "ActiveAudioSource" oneof.</summary>
    public enum ActiveAudioSourceOneofCase {
      None = 0,
      ActiveSource = 10,
    }
    private ActiveAudioSourceOneofCase activeAudioSourceCase_ = ActiveAudioSourceOneofCase.None;

    /// <summary>
    /// One slot shared by AudioStation and AudioTrack, so assigning either property replaces
    /// whatever the other had put there and switches nowPlayingCase_.
    /// </summary>
    private object nowPlaying_;
    /// <summary>Enum of possible cases for the "NowPlaying" oneof.</summary>
    public enum NowPlayingOneofCase {
      None = 0,
      AudioStation = 11,
      AudioTrack = 12,
    }
    /// <summary>
    /// Tells which of the two NowPlaying members the slot holds; for example, after AudioTrack is
    /// set it is AudioTrack (12), and the AudioStation getter then returns null.
    /// </summary>
    private NowPlayingOneofCase nowPlayingCase_ = NowPlayingOneofCase.None;

    /// <summary>
    /// Slot for the ActiveAudioPreset oneof; only ActivePreset reads or writes it.
    /// </summary>
    private object activeAudioPreset_;
    /// <summary>Enum of possible cases for the "ActiveAudioPreset" oneof.</summary>
    public enum ActiveAudioPresetOneofCase {
      None = 0,
      ActivePreset = 13,
    }
    private ActiveAudioPresetOneofCase activeAudioPresetCase_ = ActiveAudioPresetOneofCase.None;

    /// <summary>
    /// Slot for the possibleZonesToGroup oneof, set through PossibleAudioZonesToGroup and emptied
    /// by ClearPossibleZonesToGroup.
    /// </summary>
    private object possibleZonesToGroup_;
    /// <summary>Enum of possible cases for the "possibleZonesToGroup" oneof.</summary>
    public enum PossibleZonesToGroupOneofCase {
      None = 0,
      PossibleAudioZonesToGroup = 14,
    }
    private PossibleZonesToGroupOneofCase possibleZonesToGroupCase_ = PossibleZonesToGroupOneofCase.None;

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    public AudioZoneResponse() {
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    public AudioZoneResponse(AudioZoneResponse other) : this() {
      // Deep copies the address so the two messages never share a mutable DeviceAddress; an absent
      // address stays null.
      address_ = other.address_ != null ? other.address_.Clone() : null;
      name_ = other.name_;
      state_ = other.state_;
      playingState_ = other.playingState_;
      volumeState_ = other.volumeState_;
      volumeLevel_ = other.volumeLevel_;
      // The copy receives its own list instance, so adding to or removing from one message's list
      // leaves the other's list untouched.
      currentAudioSourcesStateList_ = other.currentAudioSourcesStateList_.Clone();
      audioSourcePositions_ = other.audioSourcePositions_.Clone();
      audioEventType_ = other.audioEventType_;
      // Oneofs are copied through their public setters so that the case field is set along with
      // the slot; a source case of None matches no branch and leaves this copy's group empty.
      switch (other.AudioGroupCase) {
        case AudioGroupOneofCase.Members:
          Members = other.Members.Clone();
          break;
      }

      switch (other.ActiveAudioSourceCase) {
        case ActiveAudioSourceOneofCase.ActiveSource:
          ActiveSource = other.ActiveSource.Clone();
          break;
      }

      // At most one branch runs because the source can only be in one NowPlaying case; the cloned
      // station or track then sets this copy's case.
      switch (other.NowPlayingCase) {
        case NowPlayingOneofCase.AudioStation:
          AudioStation = other.AudioStation.Clone();
          break;
        case NowPlayingOneofCase.AudioTrack:
          AudioTrack = other.AudioTrack.Clone();
          break;
      }

      switch (other.ActiveAudioPresetCase) {
        case ActiveAudioPresetOneofCase.ActivePreset:
          ActivePreset = other.ActivePreset.Clone();
          break;
      }

      switch (other.PossibleZonesToGroupCase) {
        case PossibleZonesToGroupOneofCase.PossibleAudioZonesToGroup:
          PossibleAudioZonesToGroup = other.PossibleAudioZonesToGroup.Clone();
          break;
      }

      // Unknown fields are carried into the copy too, so a cloned message writes out the same
      // bytes as its source.
      _unknownFields = pb::UnknownFieldSet.Clone(other._unknownFields);
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    public AudioZoneResponse Clone() {
      // Produces an independent deep copy through the copy constructor above.
      return new AudioZoneResponse(this);
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    public global::be.cyladex.g3.proto.endpoints.DeviceAddress Address {
      get { return address_; }
      set {
        // No null check here: assigning null removes the address, and it will then be left out of
        // the output.
        address_ = value;
      }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    public string Name {
      get { return name_; }
      set {
        // A null assignment throws instead of being stored; to clear the name, assign the empty
        // string.
        name_ = pb::ProtoPreconditions.CheckNotNull(value, "value");
      }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    public global::be.cyladex.g3.proto.endpoints.State State {
      get { return state_; }
      set {
        state_ = value;
      }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    public global::be.cyladex.g3.proto.endpoints.PlayingState PlayingState {
      get { return playingState_; }
      set {
        playingState_ = value;
      }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    public global::be.cyladex.g3.proto.endpoints.VolumeState VolumeState {
      get { return volumeState_; }
      set {
        volumeState_ = value;
      }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    public int VolumeLevel {
      get { return volumeLevel_; }
      set {
        // Any int is accepted without a range check and is sent as it is; only 0 is left out of
        // the output.
        volumeLevel_ = value;
      }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    public pbc::RepeatedField<global::be.cyladex.g3.proto.endpoints.AudioSourceResponse> CurrentAudioSourcesStateList {
      // Has no setter, so callers change the contents in place; replacing the list object itself
      // is not possible.
      get { return currentAudioSourcesStateList_; }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    public pbc::RepeatedField<global::be.cyladex.g3.proto.endpoints.AudioSourcePosition> AudioSourcePositions {
      get { return audioSourcePositions_; }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    public global::be.cyladex.g3.proto.endpoints.AudioZoneGroupMembers Members {
      // Returns the slot only when the case is Members and null otherwise, so a stale object in
      // audioGroup_ is never exposed.
      get { return audioGroupCase_ == AudioGroupOneofCase.Members ? (global::be.cyladex.g3.proto.endpoints.AudioZoneGroupMembers) audioGroup_ : null; }
      set {
        audioGroup_ = value;
        // Assigning null resets the case to None, which makes setting null equivalent to
        // ClearAudioGroup.
        audioGroupCase_ = value == null ? AudioGroupOneofCase.None : AudioGroupOneofCase.Members;
      }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    public global::be.cyladex.g3.proto.endpoints.AudioSourceResponse ActiveSource {
      // Null unless the ActiveAudioSource case is ActiveSource.
      get { return activeAudioSourceCase_ == ActiveAudioSourceOneofCase.ActiveSource ? (global::be.cyladex.g3.proto.endpoints.AudioSourceResponse) activeAudioSource_ : null; }
      set {
        activeAudioSource_ = value;
        // The case follows the value: non-null selects ActiveSource, null selects None.
        activeAudioSourceCase_ = value == null ? ActiveAudioSourceOneofCase.None : ActiveAudioSourceOneofCase.ActiveSource;
      }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    public global::be.cyladex.g3.proto.endpoints.AudioStation AudioStation {
      // Yields null while the slot holds an AudioTrack, even though nowPlaying_ itself is
      // non-null.
      get { return nowPlayingCase_ == NowPlayingOneofCase.AudioStation ? (global::be.cyladex.g3.proto.endpoints.AudioStation) nowPlaying_ : null; }
      set {
        nowPlaying_ = value;
        // Writing a station overwrites any track stored in the shared slot; assigning null empties
        // the NowPlaying group entirely, including a track that was set.
        nowPlayingCase_ = value == null ? NowPlayingOneofCase.None : NowPlayingOneofCase.AudioStation;
      }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    public global::be.cyladex.g3.proto.endpoints.AudioTrack AudioTrack {
      // Yields null unless the NowPlaying case is AudioTrack.
      get { return nowPlayingCase_ == NowPlayingOneofCase.AudioTrack ? (global::be.cyladex.g3.proto.endpoints.AudioTrack) nowPlaying_ : null; }
      set {
        nowPlaying_ = value;
        // Mirrors the AudioStation setter: a non-null track replaces a station, and null leaves
        // the group in case None.
        nowPlayingCase_ = value == null ? NowPlayingOneofCase.None : NowPlayingOneofCase.AudioTrack;
      }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    public global::be.cyladex.g3.proto.endpoints.AudioPresetResponse ActivePreset {
      // Returns the preset only while its case is selected; otherwise null.
      get { return activeAudioPresetCase_ == ActiveAudioPresetOneofCase.ActivePreset ? (global::be.cyladex.g3.proto.endpoints.AudioPresetResponse) activeAudioPreset_ : null; }
      set {
        activeAudioPreset_ = value;
        // A null value clears the case, so HasValue-style checks can rely on ActiveAudioPresetCase
        // alone.
        activeAudioPresetCase_ = value == null ? ActiveAudioPresetOneofCase.None : ActiveAudioPresetOneofCase.ActivePreset;
      }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    public global::be.cyladex.g3.proto.endpoints.PossibleAudioZones PossibleAudioZonesToGroup {
      // Null unless the possibleZonesToGroup case is PossibleAudioZonesToGroup.
      get { return possibleZonesToGroupCase_ == PossibleZonesToGroupOneofCase.PossibleAudioZonesToGroup ? (global::be.cyladex.g3.proto.endpoints.PossibleAudioZones) possibleZonesToGroup_ : null; }
      set {
        possibleZonesToGroup_ = value;
        // Setting null resets the case to None, as ClearPossibleZonesToGroup does.
        possibleZonesToGroupCase_ = value == null ? PossibleZonesToGroupOneofCase.None : PossibleZonesToGroupOneofCase.PossibleAudioZonesToGroup;
      }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    public global::be.cyladex.g3.proto.endpoints.AudioZoneResponse.Types.EventType AudioEventType {
      // Reads back ActivePresetChanged when the field was not on the wire, since that value is
      // both the default and the one left unwritten.
      get { return audioEventType_; }
      set {
        audioEventType_ = value;
      }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    public AudioGroupOneofCase AudioGroupCase {
      // Lets callers check which audioGroup member is set without testing the value against null.
      get { return audioGroupCase_; }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    public void ClearAudioGroup() {
      // Resets both the case and the slot, so the old object is no longer referenced from this
      // message.
      audioGroupCase_ = AudioGroupOneofCase.None;
      audioGroup_ = null;
    }
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    public ActiveAudioSourceOneofCase ActiveAudioSourceCase {
      get { return activeAudioSourceCase_; }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    public void ClearActiveAudioSource() {
      // Empties the ActiveAudioSource group in the same way.
      activeAudioSourceCase_ = ActiveAudioSourceOneofCase.None;
      activeAudioSource_ = null;
    }
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    public NowPlayingOneofCase NowPlayingCase {
      get { return nowPlayingCase_; }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    public void ClearNowPlaying() {
      // Clears whichever of station or track was set, since both share this slot.
      nowPlayingCase_ = NowPlayingOneofCase.None;
      nowPlaying_ = null;
    }
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    public ActiveAudioPresetOneofCase ActiveAudioPresetCase {
      get { return activeAudioPresetCase_; }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    public void ClearActiveAudioPreset() {
      // Empties the ActiveAudioPreset group.
      activeAudioPresetCase_ = ActiveAudioPresetOneofCase.None;
      activeAudioPreset_ = null;
    }
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    public PossibleZonesToGroupOneofCase PossibleZonesToGroupCase {
      get { return possibleZonesToGroupCase_; }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    public void ClearPossibleZonesToGroup() {
      // Empties the possibleZonesToGroup group.
      possibleZonesToGroupCase_ = PossibleZonesToGroupOneofCase.None;
      possibleZonesToGroup_ = null;
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    public override bool Equals(object other) {
      // Any argument that is not an AudioZoneResponse becomes null through the as cast and so
      // compares unequal.
      return Equals(other as AudioZoneResponse);
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    public bool Equals(AudioZoneResponse other) {
      // Null is never equal to an existing instance.
      if (ReferenceEquals(other, null)) {
        return false;
      }
      // Identical references match without checking fields.
      if (ReferenceEquals(other, this)) {
        return true;
      }
      // object.Equals treats two absent addresses as equal and calls DeviceAddress.Equals when
      // both are present.
      if (!object.Equals(Address, other.Address)) return false;
      // Ordinal string comparison, so names that differ only in case are unequal.
      if (Name != other.Name) return false;
      if (State != other.State) return false;
      if (PlayingState != other.PlayingState) return false;
      if (VolumeState != other.VolumeState) return false;
      if (VolumeLevel != other.VolumeLevel) return false;
      // Repeated fields compare element by element in order, so the same entries in a different
      // order are unequal.
      if(!currentAudioSourcesStateList_.Equals(other.currentAudioSourcesStateList_)) return false;
      if(!audioSourcePositions_.Equals(other.audioSourcePositions_)) return false;
      // Getters return null for unselected cases, so a group that is empty on both sides compares
      // equal here.
      if (!object.Equals(Members, other.Members)) return false;
      if (!object.Equals(ActiveSource, other.ActiveSource)) return false;
      // Station and track are compared separately; a station on one side against a track on the
      // other fails on whichever getter is non-null.
      if (!object.Equals(AudioStation, other.AudioStation)) return false;
      if (!object.Equals(AudioTrack, other.AudioTrack)) return false;
      if (!object.Equals(ActivePreset, other.ActivePreset)) return false;
      if (!object.Equals(PossibleAudioZonesToGroup, other.PossibleAudioZonesToGroup)) return false;
      if (AudioEventType != other.AudioEventType) return false;
      // Case fields are compared as well, so both the chosen member and its content must agree.
      if (AudioGroupCase != other.AudioGroupCase) return false;
      if (ActiveAudioSourceCase != other.ActiveAudioSourceCase) return false;
      if (NowPlayingCase != other.NowPlayingCase) return false;
      if (ActiveAudioPresetCase != other.ActiveAudioPresetCase) return false;
      if (PossibleZonesToGroupCase != other.PossibleZonesToGroupCase) return false;
      // Unknown fields take part too: two messages with identical known fields but different
      // unrecognised data are unequal.
      return Equals(_unknownFields, other._unknownFields);
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    public override int GetHashCode() {
      // Starts at 1 and XORs in each set field; skipping default values keeps the hash of a
      // default field equal to that of an absent one, matching Equals.
      int hash = 1;
      if (address_ != null) hash ^= Address.GetHashCode();
      if (Name.Length != 0) hash ^= Name.GetHashCode();
      if (State != global::be.cyladex.g3.proto.endpoints.State.Off) hash ^= State.GetHashCode();
      if (PlayingState != global::be.cyladex.g3.proto.endpoints.PlayingState.PlayingStopped) hash ^= PlayingState.GetHashCode();
      if (VolumeState != global::be.cyladex.g3.proto.endpoints.VolumeState.NotMuted) hash ^= VolumeState.GetHashCode();
      if (VolumeLevel != 0) hash ^= VolumeLevel.GetHashCode();
      hash ^= currentAudioSourcesStateList_.GetHashCode();
      hash ^= audioSourcePositions_.GetHashCode();
      // Only the member selected by the case is hashed, which avoids calling GetHashCode on a null
      // getter result.
      if (audioGroupCase_ == AudioGroupOneofCase.Members) hash ^= Members.GetHashCode();
      if (activeAudioSourceCase_ == ActiveAudioSourceOneofCase.ActiveSource) hash ^= ActiveSource.GetHashCode();
      // At most one of this line and the next applies, because the two cases are exclusive.
      if (nowPlayingCase_ == NowPlayingOneofCase.AudioStation) hash ^= AudioStation.GetHashCode();
      if (nowPlayingCase_ == NowPlayingOneofCase.AudioTrack) hash ^= AudioTrack.GetHashCode();
      if (activeAudioPresetCase_ == ActiveAudioPresetOneofCase.ActivePreset) hash ^= ActivePreset.GetHashCode();
      if (possibleZonesToGroupCase_ == PossibleZonesToGroupOneofCase.PossibleAudioZonesToGroup) hash ^= PossibleAudioZonesToGroup.GetHashCode();
      if (AudioEventType != global::be.cyladex.g3.proto.endpoints.AudioZoneResponse.Types.EventType.ActivePresetChanged) hash ^= AudioEventType.GetHashCode();
      // Each case number is mixed in as well, so, for example, a station (case 11) and a track
      // (case 12) with equal content hashes still differ in the low bits.
      hash ^= (int) audioGroupCase_;
      hash ^= (int) activeAudioSourceCase_;
      hash ^= (int) nowPlayingCase_;
      hash ^= (int) activeAudioPresetCase_;
      hash ^= (int) possibleZonesToGroupCase_;
      // Unknown fields affect the hash only when present, in line with their part in Equals.
      if (_unknownFields != null) {
        hash ^= _unknownFields.GetHashCode();
      }
      return hash;
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    public override string ToString() {
      // Gives a JSON text meant for logs and debugging rather than for parsing back.
      return pb::JsonFormatter.ToDiagnosticString(this);
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    public void WriteTo(pb::CodedOutputStream output) {
      // Delegates to the buffer-based writer below, which is where the field order and tags are
      // set.
      output.WriteRawMessage(this);
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    void pb::IBufferMessage.InternalWriteTo(ref pb::WriteContext output) {
      // Fields go out in ascending field number, each guarded by the same default test as
      // CalculateSize so that the two stay in agreement.
      if (address_ != null) {
        // Tag 10 is field 1 with wire type 2, 1*8+2; WriteMessage then writes the length prefix
        // and the nested bytes.
        output.WriteRawTag(10);
        output.WriteMessage(Address);
      }
      if (Name.Length != 0) {
        // Tag 18 is field 2 with wire type 2; the string is written as UTF-8 after its byte
        // length.
        output.WriteRawTag(18);
        output.WriteString(Name);
      }
      if (State != global::be.cyladex.g3.proto.endpoints.State.Off) {
        // Tag 24 is field 3 with wire type 0 (varint), 3*8+0, followed by the enum's integer
        // value.
        output.WriteRawTag(24);
        output.WriteEnum((int) State);
      }
      if (PlayingState != global::be.cyladex.g3.proto.endpoints.PlayingState.PlayingStopped) {
        // Tag 32 is field 4 as a varint.
        output.WriteRawTag(32);
        output.WriteEnum((int) PlayingState);
      }
      if (VolumeState != global::be.cyladex.g3.proto.endpoints.VolumeState.NotMuted) {
        // Tag 40 is field 5 as a varint.
        output.WriteRawTag(40);
        output.WriteEnum((int) VolumeState);
      }
      if (VolumeLevel != 0) {
        // Tag 48 is field 6 as a varint; negative volumes become ten-byte varints here.
        output.WriteRawTag(48);
        output.WriteInt32(VolumeLevel);
      }
      // Each element is written with its own tag 58 and length prefix from the codec; an empty
      // list writes nothing.
      currentAudioSourcesStateList_.WriteTo(ref output, _repeated_currentAudioSourcesStateList_codec);
      // Position entries follow under tag 66 in the same way.
      audioSourcePositions_.WriteTo(ref output, _repeated_audioSourcePositions_codec);
      if (audioGroupCase_ == AudioGroupOneofCase.Members) {
        // Tag 74 is field 9, 9*8+2, written only while the Members case is selected.
        output.WriteRawTag(74);
        output.WriteMessage(Members);
      }
      if (activeAudioSourceCase_ == ActiveAudioSourceOneofCase.ActiveSource) {
        output.WriteRawTag(82);
        output.WriteMessage(ActiveSource);
      }
      if (nowPlayingCase_ == NowPlayingOneofCase.AudioStation) {
        // Tag 90 is field 11, 11*8+2; this block and the next are exclusive since both test
        // nowPlayingCase_.
        output.WriteRawTag(90);
        output.WriteMessage(AudioStation);
      }
      if (nowPlayingCase_ == NowPlayingOneofCase.AudioTrack) {
        // Tag 98 is field 12, 12*8+2.
        output.WriteRawTag(98);
        output.WriteMessage(AudioTrack);
      }
      if (activeAudioPresetCase_ == ActiveAudioPresetOneofCase.ActivePreset) {
        // Tag 106 is field 13, 13*8+2.
        output.WriteRawTag(106);
        output.WriteMessage(ActivePreset);
      }
      if (possibleZonesToGroupCase_ == PossibleZonesToGroupOneofCase.PossibleAudioZonesToGroup) {
        // Tag 114 is field 14, 14*8+2.
        output.WriteRawTag(114);
        output.WriteMessage(PossibleAudioZonesToGroup);
      }
      if (AudioEventType != global::be.cyladex.g3.proto.endpoints.AudioZoneResponse.Types.EventType.ActivePresetChanged) {
        // Tag 120 is field 15 with wire type 0, 15*8+0, the largest tag here and still a single
        // varint byte.
        output.WriteRawTag(120);
        output.WriteEnum((int) AudioEventType);
      }
      if (_unknownFields != null) {
        // Unknown fields are emitted last, after all known ones, so they survive a parse-and-write
        // round trip.
        _unknownFields.WriteTo(ref output);
      }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    public int CalculateSize() {
      // Has to equal the number of bytes InternalWriteTo emits for the same state, which is why
      // every condition below repeats the one used there.
      int size = 0;
      if (address_ != null) {
        // The 1 is the tag byte: every tag in this message is below 128, so each fits in one
        // varint byte, and a field numbered 16 or higher would need two.
        size += 1 + pb::CodedOutputStream.ComputeMessageSize(Address);
      }
      if (Name.Length != 0) {
        // ComputeStringSize counts the length prefix plus the UTF-8 bytes, not the char count.
        size += 1 + pb::CodedOutputStream.ComputeStringSize(Name);
      }
      if (State != global::be.cyladex.g3.proto.endpoints.State.Off) {
        size += 1 + pb::CodedOutputStream.ComputeEnumSize((int) State);
      }
      if (PlayingState != global::be.cyladex.g3.proto.endpoints.PlayingState.PlayingStopped) {
        size += 1 + pb::CodedOutputStream.ComputeEnumSize((int) PlayingState);
      }
      if (VolumeState != global::be.cyladex.g3.proto.endpoints.VolumeState.NotMuted) {
        size += 1 + pb::CodedOutputStream.ComputeEnumSize((int) VolumeState);
      }
      if (VolumeLevel != 0) {
        size += 1 + pb::CodedOutputStream.ComputeInt32Size(VolumeLevel);
      }
      // The codec's size covers each element's tag byte, length prefix and body, so no extra 1 is
      // added here.
      size += currentAudioSourcesStateList_.CalculateSize(_repeated_currentAudioSourcesStateList_codec);
      size += audioSourcePositions_.CalculateSize(_repeated_audioSourcePositions_codec);
      // Only the selected oneof member adds to the size, matching the write path.
      if (audioGroupCase_ == AudioGroupOneofCase.Members) {
        size += 1 + pb::CodedOutputStream.ComputeMessageSize(Members);
      }
      if (activeAudioSourceCase_ == ActiveAudioSourceOneofCase.ActiveSource) {
        size += 1 + pb::CodedOutputStream.ComputeMessageSize(ActiveSource);
      }
      if (nowPlayingCase_ == NowPlayingOneofCase.AudioStation) {
        size += 1 + pb::CodedOutputStream.ComputeMessageSize(AudioStation);
      }
      if (nowPlayingCase_ == NowPlayingOneofCase.AudioTrack) {
        size += 1 + pb::CodedOutputStream.ComputeMessageSize(AudioTrack);
      }
      if (activeAudioPresetCase_ == ActiveAudioPresetOneofCase.ActivePreset) {
        size += 1 + pb::CodedOutputStream.ComputeMessageSize(ActivePreset);
      }
      if (possibleZonesToGroupCase_ == PossibleZonesToGroupOneofCase.PossibleAudioZonesToGroup) {
        size += 1 + pb::CodedOutputStream.ComputeMessageSize(PossibleAudioZonesToGroup);
      }
      if (AudioEventType != global::be.cyladex.g3.proto.endpoints.AudioZoneResponse.Types.EventType.ActivePresetChanged) {
        size += 1 + pb::CodedOutputStream.ComputeEnumSize((int) AudioEventType);
      }
      // Unknown fields add their own encoded size, including their tags.
      if (_unknownFields != null) {
        size += _unknownFields.CalculateSize();
      }
      return size;
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    public void MergeFrom(AudioZoneResponse other) {
      // Merging null changes nothing.
      if (other == null) {
        return;
      }
      if (other.address_ != null) {
        // The address is merged field by field into an existing or new instance, not replaced, so
        // fields this message set and the other did not are kept.
        if (address_ == null) {
          Address = new global::be.cyladex.g3.proto.endpoints.DeviceAddress();
        }
        Address.MergeFrom(other.Address);
      }
      // An empty name in other does not erase this message's name; only a non-empty one overwrites
      // it.
      if (other.Name.Length != 0) {
        Name = other.Name;
      }
      // Scalars and enums follow the same rule: non-default values in other overwrite, defaults
      // are ignored.
      if (other.State != global::be.cyladex.g3.proto.endpoints.State.Off) {
        State = other.State;
      }
      if (other.PlayingState != global::be.cyladex.g3.proto.endpoints.PlayingState.PlayingStopped) {
        PlayingState = other.PlayingState;
      }
      if (other.VolumeState != global::be.cyladex.g3.proto.endpoints.VolumeState.NotMuted) {
        VolumeState = other.VolumeState;
      }
      if (other.VolumeLevel != 0) {
        VolumeLevel = other.VolumeLevel;
      }
      // Lists are appended, not replaced: merging a message with 3 entries into one holding 2
      // leaves 5, and merging the same message twice duplicates them.
      currentAudioSourcesStateList_.Add(other.currentAudioSourcesStateList_);
      audioSourcePositions_.Add(other.audioSourcePositions_);
      // Setting an event type other than ActivePresetChanged in other overwrites this one;
      // ActivePresetChanged in other never overwrites.
      if (other.AudioEventType != global::be.cyladex.g3.proto.endpoints.AudioZoneResponse.Types.EventType.ActivePresetChanged) {
        AudioEventType = other.AudioEventType;
      }
      switch (other.AudioGroupCase) {
        case AudioGroupOneofCase.Members:
          // If this message holds no Members, a fresh instance is created first so the merge has a
          // target; the setter also selects the Members case.
          if (Members == null) {
            Members = new global::be.cyladex.g3.proto.endpoints.AudioZoneGroupMembers();
          }
          Members.MergeFrom(other.Members);
          break;
      }

      switch (other.ActiveAudioSourceCase) {
        case ActiveAudioSourceOneofCase.ActiveSource:
          // ActiveSource is merged into any existing value rather than swapped for other's
          // instance.
          if (ActiveSource == null) {
            ActiveSource = new global::be.cyladex.g3.proto.endpoints.AudioSourceResponse();
          }
          ActiveSource.MergeFrom(other.ActiveSource);
          break;
      }

      // When other holds a track and this one a station, the AudioTrack getter yields null, so a
      // new track is created and replaces the station in the shared slot.
      switch (other.NowPlayingCase) {
        case NowPlayingOneofCase.AudioStation:
          if (AudioStation == null) {
            AudioStation = new global::be.cyladex.g3.proto.endpoints.AudioStation();
          }
          AudioStation.MergeFrom(other.AudioStation);
          break;
        case NowPlayingOneofCase.AudioTrack:
          if (AudioTrack == null) {
            AudioTrack = new global::be.cyladex.g3.proto.endpoints.AudioTrack();
          }
          AudioTrack.MergeFrom(other.AudioTrack);
          break;
      }

      switch (other.ActiveAudioPresetCase) {
        case ActiveAudioPresetOneofCase.ActivePreset:
          // Same create-then-merge pattern for the active preset.
          if (ActivePreset == null) {
            ActivePreset = new global::be.cyladex.g3.proto.endpoints.AudioPresetResponse();
          }
          ActivePreset.MergeFrom(other.ActivePreset);
          break;
      }

      switch (other.PossibleZonesToGroupCase) {
        case PossibleZonesToGroupOneofCase.PossibleAudioZonesToGroup:
          // The possible zones are merged into an existing value or a new one created here.
          if (PossibleAudioZonesToGroup == null) {
            PossibleAudioZonesToGroup = new global::be.cyladex.g3.proto.endpoints.PossibleAudioZones();
          }
          PossibleAudioZonesToGroup.MergeFrom(other.PossibleAudioZonesToGroup);
          break;
      }

      // Other's unknown fields are added to this message's set, so both sets are kept.
      _unknownFields = pb::UnknownFieldSet.MergeFrom(_unknownFields, other._unknownFields);
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    public void MergeFrom(pb::CodedInputStream input) {
      // Reads fields from the stream through InternalMergeFrom, merging into current values
      // instead of resetting them first.
      input.ReadRawMessage(this);
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    void pb::IBufferMessage.InternalMergeFrom(ref pb::ParseContext input) {
      uint tag;
      // ReadTag yields 0 at the end of the message or input, which ends the loop; fields may
      // arrive in any order and more than once.
      while ((tag = input.ReadTag()) != 0) {
      switch(tag) {
          default:
            // Tags without a case are stored in _unknownFields instead of being dropped, so they
            // can be written back unchanged.
            _unknownFields = pb::UnknownFieldSet.MergeFieldFrom(_unknownFields, ref input);
            break;
          case 10: {
            // A repeated address field is merged into the instance already read rather than
            // replacing it.
            if (address_ == null) {
              Address = new global::be.cyladex.g3.proto.endpoints.DeviceAddress();
            }
            input.ReadMessage(Address);
            break;
          }
          case 18: {
            // Strings are overwritten, so the last occurrence wins; the value read is never null.
            Name = input.ReadString();
            break;
          }
          case 24: {
            // The raw number is cast without checking that it names a defined State, so unknown
            // enum numbers are kept and written back as they are.
            State = (global::be.cyladex.g3.proto.endpoints.State) input.ReadEnum();
            break;
          }
          case 32: {
            PlayingState = (global::be.cyladex.g3.proto.endpoints.PlayingState) input.ReadEnum();
            break;
          }
          case 40: {
            VolumeState = (global::be.cyladex.g3.proto.endpoints.VolumeState) input.ReadEnum();
            break;
          }
          case 48: {
            // Read as a varint int32; the last occurrence wins.
            VolumeLevel = input.ReadInt32();
            break;
          }
          case 58: {
            // Reads one entry per tag 58 occurrence and appends it, in wire order.
            currentAudioSourcesStateList_.AddEntriesFrom(ref input, _repeated_currentAudioSourcesStateList_codec);
            break;
          }
          case 66: {
            // Appends position entries read under tag 66.
            audioSourcePositions_.AddEntriesFrom(ref input, _repeated_audioSourcePositions_codec);
            break;
          }
          case 74: {
            // A fresh builder is filled from the current Members when that case is already
            // selected, so a repeated tag 74 merges into the earlier value instead of discarding
            // it.
            global::be.cyladex.g3.proto.endpoints.AudioZoneGroupMembers subBuilder = new global::be.cyladex.g3.proto.endpoints.AudioZoneGroupMembers();
            if (audioGroupCase_ == AudioGroupOneofCase.Members) {
              subBuilder.MergeFrom(Members);
            }
            input.ReadMessage(subBuilder);
            // Assigning through the setter selects the Members case and replaces any previous slot
            // content.
            Members = subBuilder;
            break;
          }
          case 82: {
            // Same builder pattern for tag 82: merge the existing ActiveSource, read, then assign.
            global::be.cyladex.g3.proto.endpoints.AudioSourceResponse subBuilder = new global::be.cyladex.g3.proto.endpoints.AudioSourceResponse();
            if (activeAudioSourceCase_ == ActiveAudioSourceOneofCase.ActiveSource) {
              subBuilder.MergeFrom(ActiveSource);
            }
            input.ReadMessage(subBuilder);
            ActiveSource = subBuilder;
            break;
          }
          case 90: {
            // Tag 90 only carries over a station already in the slot; if a track was there, the
            // new station replaces it.
            global::be.cyladex.g3.proto.endpoints.AudioStation subBuilder = new global::be.cyladex.g3.proto.endpoints.AudioStation();
            if (nowPlayingCase_ == NowPlayingOneofCase.AudioStation) {
              subBuilder.MergeFrom(AudioStation);
            }
            input.ReadMessage(subBuilder);
            AudioStation = subBuilder;
            break;
          }
          case 98: {
            // Tag 98 does the reverse: an existing track is merged, while a stored station is
            // dropped.
            global::be.cyladex.g3.proto.endpoints.AudioTrack subBuilder = new global::be.cyladex.g3.proto.endpoints.AudioTrack();
            if (nowPlayingCase_ == NowPlayingOneofCase.AudioTrack) {
              subBuilder.MergeFrom(AudioTrack);
            }
            input.ReadMessage(subBuilder);
            AudioTrack = subBuilder;
            break;
          }
          case 106: {
            // Tag 106 merges into any existing preset before assigning it.
            global::be.cyladex.g3.proto.endpoints.AudioPresetResponse subBuilder = new global::be.cyladex.g3.proto.endpoints.AudioPresetResponse();
            if (activeAudioPresetCase_ == ActiveAudioPresetOneofCase.ActivePreset) {
              subBuilder.MergeFrom(ActivePreset);
            }
            input.ReadMessage(subBuilder);
            ActivePreset = subBuilder;
            break;
          }
          case 114: {
            // Tag 114 follows the same pattern for the possible zones.
            global::be.cyladex.g3.proto.endpoints.PossibleAudioZones subBuilder = new global::be.cyladex.g3.proto.endpoints.PossibleAudioZones();
            if (possibleZonesToGroupCase_ == PossibleZonesToGroupOneofCase.PossibleAudioZonesToGroup) {
              subBuilder.MergeFrom(PossibleAudioZonesToGroup);
            }
            input.ReadMessage(subBuilder);
            PossibleAudioZonesToGroup = subBuilder;
            break;
          }
          case 120: {
            // Any enum number is accepted and stored, including numbers that EventType does not
            // define.
            AudioEventType = (global::be.cyladex.g3.proto.endpoints.AudioZoneResponse.Types.EventType) input.ReadEnum();
            break;
          }
        }
      }
    }

    #region Nested types
    /// <summary>Container for nested types declared in the AudioZoneResponse message type.</summary>
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    public static class Types {
      /// <summary>
      /// The event kind that the response reports; the names in OriginalName are the names used for
      /// these values in the schema and in JSON output.
      /// </summary>
      public enum EventType {
        /// <summary>
        /// Number 0 makes this the default, so it is the one event type never written to the wire.
        /// </summary>
        [pbr::OriginalName("ACTIVE_PRESET_CHANGED")] ActivePresetChanged = 0,
        [pbr::OriginalName("NOW_PLAYING_CHANGED")] NowPlayingChanged = 1,
        [pbr::OriginalName("AUDIO_ZONE_STATE_CHANGED")] AudioZoneStateChanged = 2,
        [pbr::OriginalName("AUDIO_ZONE_PLAYING_STATE_CHANGED")] AudioZonePlayingStateChanged = 3,
        [pbr::OriginalName("SOURCE_CHANGED")] SourceChanged = 4,
        [pbr::OriginalName("VOLUME_LEVEL_CHANGED")] VolumeLevelChanged = 5,
        [pbr::OriginalName("VOLUME_STATE_CHANGED")] VolumeStateChanged = 6,
        [pbr::OriginalName("PRESETS_NAME_CHANGED")] PresetsNameChanged = 7,
        [pbr::OriginalName("GROUP_CHANGED")] GroupChanged = 8,
        /// <summary>
        /// Stands apart from the sequential values 0 to 8 with the number 100, so it still fits in
        /// one varint byte after tag 120.
        /// </summary>
        [pbr::OriginalName("GENERIC")] Generic = 100,
      }

    }
    #endregion
  }
}

#endregion Designer generated code
