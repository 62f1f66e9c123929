/*
 * Holds two string-only messages, one with a title, album and artist and one with a station name
 * and banner, and moves them to and from the protobuf wire format. Each class keeps its fields as
 * non-null strings that start empty, and an empty string counts as unset: it is skipped when
 * writing, sizing, hashing and merging. Writing goes from WriteTo through WriteRawMessage into
 * InternalWriteTo. Reading goes from Parser or MergeFrom(CodedInputStream) through ReadRawMessage
 * into InternalMergeFrom, which loops over tags until the input ends. Tags neither class knows are
 * kept in _unknownFields, so they survive a parse and re-write round trip.
 */
#pragma warning disable 1591, 0612, 3021
#region Designer generated code

using pb = global::Google.Protobuf;
using pbc = global::Google.Protobuf.Collections;
using pbr = global::Google.Protobuf.Reflection;
using scg = global::System.Collections.Generic;
namespace be.cyladex.g3.proto.endpoints {

  #region Messages
  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  [global::System.Runtime.CompilerServices.CompilerGeneratedAttribute]
  [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
  public sealed partial class AudioTrack : pb::IMessage<AudioTrack>
      , pb::IBufferMessage
  {
    /// <summary>
    /// Shared parser whose factory builds a fresh AudioTrack for each parse, so parsed messages
    /// never share field state.
    /// </summary>
    private static readonly pb::MessageParser<AudioTrack> _parser = new pb::MessageParser<AudioTrack>(() => new AudioTrack());
    /// <summary>
    /// Holds fields read with tags this class does not handle. It stays null until one is met, and
    /// every use below checks for null first.
    /// </summary>
    private pb::UnknownFieldSet _unknownFields;
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    [global::System.Runtime.CompilerServices.CompilerGeneratedAttribute]
    [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    public static pb::MessageParser<AudioTrack> Parser { get { return _parser; } }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    [global::System.Runtime.CompilerServices.CompilerGeneratedAttribute]
    [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    public static pbr::MessageDescriptor Descriptor {
      // Looks up this message's descriptor by its position in the reflection descriptor's message
      // list. The index must match that list's order, or reflection and JSON formatting will
      // describe the wrong type.
      get { return global::be.cyladex.g3.proto.endpoints.StateUpdateServiceReflection.Descriptor.MessageTypes[26]; }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    [global::System.Runtime.CompilerServices.CompilerGeneratedAttribute]
    [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    pbr::MessageDescriptor pb::IMessage.Descriptor {
      // Explicit interface member, so code holding only an IMessage reaches the same static
      // descriptor.
      get { return Descriptor; }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    [global::System.Runtime.CompilerServices.CompilerGeneratedAttribute]
    [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    public AudioTrack() {
      // Hook for another part of this partial class; if no part implements it, C# drops the call.
      OnConstruction();
    }

    partial void OnConstruction();

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    [global::System.Runtime.CompilerServices.CompilerGeneratedAttribute]
    [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    public AudioTrack(AudioTrack other) : this() {
      // Strings are immutable, so copying the references gives an independent copy; only the
      // unknown field set needs a real clone.
      title_ = other.title_;
      album_ = other.album_;
      artist_ = other.artist_;
      _unknownFields = pb::UnknownFieldSet.Clone(other._unknownFields);
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    [global::System.Runtime.CompilerServices.CompilerGeneratedAttribute]
    [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    public AudioTrack Clone() {
      // Makes a deep copy through the copy constructor, so later changes to the clone leave this
      // instance unchanged.
      return new AudioTrack(this);
    }

    /// <summary>Field number for the "title" field.</summary>
    public const int TitleFieldNumber = 1;
    /// <summary>
    /// Starts as "" rather than null, so the Length checks in the writer, sizer, hasher and merger
    /// never meet a null.
    /// </summary>
    private string title_ = "";
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    [global::System.Runtime.CompilerServices.CompilerGeneratedAttribute]
    [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    public string Title {
      get { return title_; }
      set {
        // Rejects null with an exception, which keeps the field non-null. To clear the title,
        // assign "" instead.
        title_ = pb::ProtoPreconditions.CheckNotNull(value, "value");
      }
    }

    /// <summary>Field number for the "album" field.</summary>
    public const int AlbumFieldNumber = 2;
    private string album_ = "";
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    [global::System.Runtime.CompilerServices.CompilerGeneratedAttribute]
    [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    public string Album {
      get { return album_; }
      set {
        // Applies the same null rule as Title; "" means the album is unset.
        album_ = pb::ProtoPreconditions.CheckNotNull(value, "value");
      }
    }

    /// <summary>Field number for the "artist" field.</summary>
    public const int ArtistFieldNumber = 3;
    private string artist_ = "";
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    [global::System.Runtime.CompilerServices.CompilerGeneratedAttribute]
    [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    public string Artist {
      get { return artist_; }
      set {
        // Applies the same null rule; an empty artist is not written to the wire.
        artist_ = pb::ProtoPreconditions.CheckNotNull(value, "value");
      }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    [global::System.Runtime.CompilerServices.CompilerGeneratedAttribute]
    [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    public override bool Equals(object other) {
      // Any argument that is not an AudioTrack becomes null through the as cast and so compares
      // unequal.
      return Equals(other as AudioTrack);
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    [global::System.Runtime.CompilerServices.CompilerGeneratedAttribute]
    [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    public bool Equals(AudioTrack other) {
      if (ReferenceEquals(other, null)) {
        return false;
      }
      if (ReferenceEquals(other, this)) {
        return true;
      }
      // The strings are compared ordinally with !=, so differences in case or Unicode
      // normalization make two tracks unequal.
      if (Title != other.Title) return false;
      if (Album != other.Album) return false;
      if (Artist != other.Artist) return false;
      // Unknown fields also count: two tracks with the same known fields but different unparsed
      // extras are unequal.
      return Equals(_unknownFields, other._unknownFields);
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    [global::System.Runtime.CompilerServices.CompilerGeneratedAttribute]
    [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    public override int GetHashCode() {
      // Empty strings are left out of the hash, which stays consistent with Equals because equal
      // messages have the same fields empty. For example, Title "" and Album "x" with no artist
      // gives 1 ^ "x".GetHashCode().
      int hash = 1;
      if (Title.Length != 0) hash ^= Title.GetHashCode();
      if (Album.Length != 0) hash ^= Album.GetHashCode();
      if (Artist.Length != 0) hash ^= Artist.GetHashCode();
      if (_unknownFields != null) {
        hash ^= _unknownFields.GetHashCode();
      }
      return hash;
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    [global::System.Runtime.CompilerServices.CompilerGeneratedAttribute]
    [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    public override string ToString() {
      // Renders the message as diagnostic JSON text, not as wire bytes.
      return pb::JsonFormatter.ToDiagnosticString(this);
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    [global::System.Runtime.CompilerServices.CompilerGeneratedAttribute]
    [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    public void WriteTo(pb::CodedOutputStream output) {
      // Hands off to the buffer-based write path, which ends in InternalWriteTo below.
      output.WriteRawMessage(this);
    }
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    [global::System.Runtime.CompilerServices.CompilerGeneratedAttribute]
    [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    void pb::IBufferMessage.InternalWriteTo(ref pb::WriteContext output) {
      // Writes the fields in field-number order and skips empty ones. A message with every string
      // empty and no unknown fields therefore encodes to zero bytes.
      if (Title.Length != 0) {
        // Tag 10 is field 1 shifted left three bits with wire type 2, length-delimited: (1 << 3) |
        // 2. Tags 18 and 26 follow the same rule for fields 2 and 3.
        output.WriteRawTag(10);
        output.WriteString(Title);
      }
      if (Album.Length != 0) {
        output.WriteRawTag(18);
        output.WriteString(Album);
      }
      if (Artist.Length != 0) {
        output.WriteRawTag(26);
        output.WriteString(Artist);
      }
      if (_unknownFields != null) {
        // Unknown fields are written last, after every known field.
        _unknownFields.WriteTo(ref output);
      }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    [global::System.Runtime.CompilerServices.CompilerGeneratedAttribute]
    [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    public int CalculateSize() {
      // Must agree byte for byte with InternalWriteTo, because callers use it to size buffers and
      // length prefixes.
      int size = 0;
      if (Title.Length != 0) {
        // Adds one tag byte plus the length-prefixed UTF-8 text; for Title "abc" that is 1 + (1 +
        // 3) = 5 bytes.
        size += 1 + pb::CodedOutputStream.ComputeStringSize(Title);
      }
      if (Album.Length != 0) {
        size += 1 + pb::CodedOutputStream.ComputeStringSize(Album);
      }
      if (Artist.Length != 0) {
        size += 1 + pb::CodedOutputStream.ComputeStringSize(Artist);
      }
      if (_unknownFields != null) {
        size += _unknownFields.CalculateSize();
      }
      return size;
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    [global::System.Runtime.CompilerServices.CompilerGeneratedAttribute]
    [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    public void MergeFrom(AudioTrack other) {
      // A null source is ignored rather than throwing.
      if (other == null) {
        return;
      }
      // Only non-empty strings overwrite, so merging a source with an empty Title keeps this
      // instance's Title. A merge therefore cannot clear a field.
      if (other.Title.Length != 0) {
        Title = other.Title;
      }
      if (other.Album.Length != 0) {
        Album = other.Album;
      }
      if (other.Artist.Length != 0) {
        Artist = other.Artist;
      }
      // Unknown fields from both sides are combined rather than replaced.
      _unknownFields = pb::UnknownFieldSet.MergeFrom(_unknownFields, other._unknownFields);
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    [global::System.Runtime.CompilerServices.CompilerGeneratedAttribute]
    [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    public void MergeFrom(pb::CodedInputStream input) {
      // Reads until the stream ends and merges into the current values instead of resetting them
      // first.
      input.ReadRawMessage(this);
    }
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    [global::System.Runtime.CompilerServices.CompilerGeneratedAttribute]
    [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    void pb::IBufferMessage.InternalMergeFrom(ref pb::ParseContext input) {
      uint tag;
      // ReadTag yields 0 once the input or the current length limit is used up, which ends the
      // loop.
      while ((tag = input.ReadTag()) != 0) {
      switch(tag) {
          default:
            // Any other tag, including a known field number sent with an unexpected wire type, is
            // stored in _unknownFields so it can be written back unchanged.
            _unknownFields = pb::UnknownFieldSet.MergeFieldFrom(_unknownFields, ref input);
            break;
          case 10: {
            // If the same field appears more than once, the last value read wins.
            Title = input.ReadString();
            break;
          }
          case 18: {
            Album = input.ReadString();
            break;
          }
          case 26: {
            Artist = input.ReadString();
            break;
          }
        }
      }
    }
  }

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  [global::System.Runtime.CompilerServices.CompilerGeneratedAttribute]
  [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
  public sealed partial class AudioStation : pb::IMessage<AudioStation>
      , pb::IBufferMessage
  {
    /// <summary>
    /// Shared parser that builds a fresh AudioStation for each parse.
    /// </summary>
    private static readonly pb::MessageParser<AudioStation> _parser = new pb::MessageParser<AudioStation>(() => new AudioStation());
    /// <summary>
    /// Collects unrecognised fields. It stays null until the first one is read.
    /// </summary>
    private pb::UnknownFieldSet _unknownFields;
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    [global::System.Runtime.CompilerServices.CompilerGeneratedAttribute]
    [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    public static pb::MessageParser<AudioStation> Parser { get { return _parser; } }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    [global::System.Runtime.CompilerServices.CompilerGeneratedAttribute]
    [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    public static pbr::MessageDescriptor Descriptor {
      // Uses position 27 in the reflection descriptor's message list, one past AudioTrack's; it
      // must match that list's order.
      get { return global::be.cyladex.g3.proto.endpoints.StateUpdateServiceReflection.Descriptor.MessageTypes[27]; }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    [global::System.Runtime.CompilerServices.CompilerGeneratedAttribute]
    [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    pbr::MessageDescriptor pb::IMessage.Descriptor {
      get { return Descriptor; }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    [global::System.Runtime.CompilerServices.CompilerGeneratedAttribute]
    [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    public AudioStation() {
      // Partial-method hook, dropped by C# when no other part of the class implements it.
      OnConstruction();
    }

    partial void OnConstruction();

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    [global::System.Runtime.CompilerServices.CompilerGeneratedAttribute]
    [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    public AudioStation(AudioStation other) : this() {
      // Copies the immutable strings by reference; only the unknown fields are cloned.
      stationName_ = other.stationName_;
      banner_ = other.banner_;
      _unknownFields = pb::UnknownFieldSet.Clone(other._unknownFields);
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    [global::System.Runtime.CompilerServices.CompilerGeneratedAttribute]
    [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    public AudioStation Clone() {
      return new AudioStation(this);
    }

    /// <summary>Field number for the "station_name" field.</summary>
    public const int StationNameFieldNumber = 1;
    private string stationName_ = "";
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    [global::System.Runtime.CompilerServices.CompilerGeneratedAttribute]
    [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    public string StationName {
      get { return stationName_; }
      set {
        // Null throws. "" is the unset value and is skipped on the wire.
        stationName_ = pb::ProtoPreconditions.CheckNotNull(value, "value");
      }
    }

    /// <summary>Field number for the "banner" field.</summary>
    public const int BannerFieldNumber = 2;
    private string banner_ = "";
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    [global::System.Runtime.CompilerServices.CompilerGeneratedAttribute]
    [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    public string Banner {
      get { return banner_; }
      set {
        // Follows the same rule as StationName: never null, and empty means unset.
        banner_ = pb::ProtoPreconditions.CheckNotNull(value, "value");
      }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    [global::System.Runtime.CompilerServices.CompilerGeneratedAttribute]
    [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    public override bool Equals(object other) {
      // Any argument that is not an AudioStation turns into null and yields false.
      return Equals(other as AudioStation);
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    [global::System.Runtime.CompilerServices.CompilerGeneratedAttribute]
    [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    public bool Equals(AudioStation other) {
      if (ReferenceEquals(other, null)) {
        return false;
      }
      if (ReferenceEquals(other, this)) {
        return true;
      }
      // Compares both strings ordinally, then the unknown fields.
      if (StationName != other.StationName) return false;
      if (Banner != other.Banner) return false;
      return Equals(_unknownFields, other._unknownFields);
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    [global::System.Runtime.CompilerServices.CompilerGeneratedAttribute]
    [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    public override int GetHashCode() {
      int hash = 1;
      // Skips empty strings, mirroring how they are left off the wire.
      if (StationName.Length != 0) hash ^= StationName.GetHashCode();
      if (Banner.Length != 0) hash ^= Banner.GetHashCode();
      if (_unknownFields != null) {
        hash ^= _unknownFields.GetHashCode();
      }
      return hash;
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    [global::System.Runtime.CompilerServices.CompilerGeneratedAttribute]
    [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    public override string ToString() {
      return pb::JsonFormatter.ToDiagnosticString(this);
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    [global::System.Runtime.CompilerServices.CompilerGeneratedAttribute]
    [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    public void WriteTo(pb::CodedOutputStream output) {
      output.WriteRawMessage(this);
    }
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    [global::System.Runtime.CompilerServices.CompilerGeneratedAttribute]
    [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    void pb::IBufferMessage.InternalWriteTo(ref pb::WriteContext output) {
      if (StationName.Length != 0) {
        // Tag 10 = (1 << 3) | 2 for station_name and tag 18 = (2 << 3) | 2 for banner, both
        // length-delimited.
        output.WriteRawTag(10);
        output.WriteString(StationName);
      }
      if (Banner.Length != 0) {
        output.WriteRawTag(18);
        output.WriteString(Banner);
      }
      if (_unknownFields != null) {
        // Re-emits any fields kept from parsing, after the known ones.
        _unknownFields.WriteTo(ref output);
      }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    [global::System.Runtime.CompilerServices.CompilerGeneratedAttribute]
    [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    public int CalculateSize() {
      // Must match InternalWriteTo. For StationName "Radio" and an empty Banner the result is 1 +
      // (1 + 5) = 7.
      int size = 0;
      if (StationName.Length != 0) {
        size += 1 + pb::CodedOutputStream.ComputeStringSize(StationName);
      }
      if (Banner.Length != 0) {
        size += 1 + pb::CodedOutputStream.ComputeStringSize(Banner);
      }
      if (_unknownFields != null) {
        size += _unknownFields.CalculateSize();
      }
      return size;
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    [global::System.Runtime.CompilerServices.CompilerGeneratedAttribute]
    [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    public void MergeFrom(AudioStation other) {
      // A null source leaves this instance unchanged.
      if (other == null) {
        return;
      }
      // Empty strings in the source never overwrite the values already held here.
      if (other.StationName.Length != 0) {
        StationName = other.StationName;
      }
      if (other.Banner.Length != 0) {
        Banner = other.Banner;
      }
      // Adds the source's unknown fields to any already held.
      _unknownFields = pb::UnknownFieldSet.MergeFrom(_unknownFields, other._unknownFields);
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    [global::System.Runtime.CompilerServices.CompilerGeneratedAttribute]
    [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    public void MergeFrom(pb::CodedInputStream input) {
      // Merges parsed values into the current ones rather than starting from empty.
      input.ReadRawMessage(this);
    }
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    [global::System.Runtime.CompilerServices.CompilerGeneratedAttribute]
    [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    void pb::IBufferMessage.InternalMergeFrom(ref pb::ParseContext input) {
      uint tag;
      // The loop stops when ReadTag returns 0 at the end of the input or limit.
      while ((tag = input.ReadTag()) != 0) {
      switch(tag) {
          default:
            // Unrecognised tags are kept so that a re-write reproduces them.
            _unknownFields = pb::UnknownFieldSet.MergeFieldFrom(_unknownFields, ref input);
            break;
          case 10: {
            // A repeated station_name tag overwrites the earlier value.
            StationName = input.ReadString();
            break;
          }
          case 18: {
            Banner = input.ReadString();
            break;
          }
        }
      }
    }
  }

  #endregion

}

#endregion Designer generated code
