/*
 * Defines protobuf message classes and enums for device and bus addresses, dates and times,
 * colours, output commands, display units, file chunks and configuration metadata. Each message
 * class can serialize itself, parse, merge, clone and compare. Writing runs from WriteTo through
 * CodedOutputStream.WriteRawMessage into InternalWriteTo, which emits each field whose value
 * differs from its default as a tag and a value, then any retained unknown fields. CalculateSize
 * must count exactly those bytes. Parsing runs from MergeFrom(CodedInputStream) through
 * ReadRawMessage into InternalMergeFrom, which dispatches known tags to setters and keeps the rest
 * in _unknownFields. Oneof members share one object slot and a case enum, so setting one member
 * replaces another.
 */
#pragma warning disable 1591, 0612, 3021, 8981
#region Designer generated code

using grpc = global::Grpc.Core;
using pb = global::Google.Protobuf;
using pbc = global::Google.Protobuf.Collections;
using pbr = global::Google.Protobuf.Reflection;
namespace be.cyladex.g3.proto.endpoints {

  /// <summary>
  /// Proto3 makes the zero member the default, so a LogLevel field left unset reads as Trace, the
  /// lowest of six severities rising from Trace 0 to Critical 5. Only the numbers go on the binary
  /// wire. The OriginalName texts are the names JsonFormatter writes for these values, so editing
  /// them changes the text form but not the bytes.
  /// </summary>
  public enum LogLevel {
    [pbr::OriginalName("TRACE")] Trace = 0,
    [pbr::OriginalName("DEBUG")] Debug = 1,
    [pbr::OriginalName("INFO")] Info = 2,
    [pbr::OriginalName("WARNING")] Warning = 3,
    [pbr::OriginalName("ERROR")] Error = 4,
    [pbr::OriginalName("CRITICAL")] Critical = 5,
  }

  /// <summary>
  /// Jpeg is 0 and so is what an unset codec field reads as. A new codec needs a fresh number,
  /// because reusing 1 or 2 would change what already encoded values mean.
  /// </summary>
  public enum VideoCodec {
    [pbr::OriginalName("JPEG")] Jpeg = 0,
    [pbr::OriginalName("MJPEG")] Mjpeg = 1,
    [pbr::OriginalName("H264")] H264 = 2,
  }

  /// <summary>
  /// Member numbers sit one below the name suffix: Fade1 is 0 and Fade17 is 16, so a numeric value
  /// n maps to Fade(n+1). For example, value 9 is Fade10. An unset fade speed reads as Fade1, the
  /// zero member.
  /// </summary>
  public enum FadeSpeed {
    [pbr::OriginalName("FADE_1")] Fade1 = 0,
    [pbr::OriginalName("FADE_2")] Fade2 = 1,
    [pbr::OriginalName("FADE_3")] Fade3 = 2,
    [pbr::OriginalName("FADE_4")] Fade4 = 3,
    [pbr::OriginalName("FADE_5")] Fade5 = 4,
    [pbr::OriginalName("FADE_6")] Fade6 = 5,
    [pbr::OriginalName("FADE_7")] Fade7 = 6,
    [pbr::OriginalName("FADE_8")] Fade8 = 7,
    [pbr::OriginalName("FADE_9")] Fade9 = 8,
    [pbr::OriginalName("FADE_10")] Fade10 = 9,
    [pbr::OriginalName("FADE_11")] Fade11 = 10,
    [pbr::OriginalName("FADE_12")] Fade12 = 11,
    [pbr::OriginalName("FADE_13")] Fade13 = 12,
    [pbr::OriginalName("FADE_14")] Fade14 = 13,
    [pbr::OriginalName("FADE_15")] Fade15 = 14,
    [pbr::OriginalName("FADE_16")] Fade16 = 15,
    [pbr::OriginalName("FADE_17")] Fade17 = 16,
  }

  /// <summary>
  /// Automatic is 0 and is therefore the reading for an unset field. None is 4, not 0, so a missing
  /// value reads as Automatic and never as None.
  /// </summary>
  public enum RegimeMode {
    [pbr::OriginalName("AUTOMATIC")] Automatic = 0,
    [pbr::OriginalName("SIMULATION")] Simulation = 1,
    [pbr::OriginalName("WORKWEEK")] Workweek = 2,
    [pbr::OriginalName("WEEKEND")] Weekend = 3,
    [pbr::OriginalName("NONE")] None = 4,
  }

  /// <summary>
  /// Mute is 0. When Output selects its VolumeStateLevel member, Mute is still written, because
  /// oneof members are written by case rather than by value; a plain field of this type would leave
  /// Mute off the wire.
  /// </summary>
  public enum VolumeStateLevel {
    [pbr::OriginalName("MUTE")] Mute = 0,
    [pbr::OriginalName("UNMUTE")] Unmute = 1,
  }

  /// <summary>
  /// Trigger is the only member and is 0, so a value of this type says nothing beyond being
  /// present. In Output the Level member is still written as tag 56 followed by 0, two bytes, and
  /// LevelOptionalCase is what tells a Trigger command apart from an Output with no level.
  /// </summary>
  public enum Level {
    [pbr::OriginalName("TRIGGER")] Trigger = 0,
  }

  /// <summary>
  /// Undefined is 0. It is the reading for an unset field, and Output.PresetMode returns it
  /// whenever another level member, or none, is selected.
  /// </summary>
  public enum PresetMode {
    [pbr::OriginalName("PRESET_MODE_UNDEFINED")] Undefined = 0,
    [pbr::OriginalName("DAY")] Day = 1,
    [pbr::OriginalName("ECO")] Eco = 2,
    [pbr::OriginalName("NIGHT")] Night = 3,
    [pbr::OriginalName("MANUAL")] Manual = 4,
  }

  /// <summary>
  /// Undefined 0 is the unset reading. The speeds rise from Low 1 to Max 4, and FanAuto takes 5
  /// after them rather than a place below Low.
  /// </summary>
  public enum FanSpeed {
    [pbr::OriginalName("FAN_SPEED_UNDEFINED")] Undefined = 0,
    [pbr::OriginalName("LOW")] Low = 1,
    [pbr::OriginalName("MEDIUM")] Medium = 2,
    [pbr::OriginalName("HIGH")] High = 3,
    [pbr::OriginalName("MAX")] Max = 4,
    [pbr::OriginalName("FAN_AUTO")] FanAuto = 5,
  }

  /// <summary>
  /// AwayVent is 255, beyond the one-byte varint range of 0 to 127, so as a value it encodes as two
  /// bytes, FF 01. With its tag, a field set to AwayVent takes three bytes. AutoVent 0 is what an
  /// unset field reads as.
  /// </summary>
  public enum VentilationState {
    [pbr::OriginalName("AUTO_VENT")] AutoVent = 0,
    [pbr::OriginalName("LOW_VENT")] LowVent = 1,
    [pbr::OriginalName("MEDIUM_VENT")] MediumVent = 2,
    [pbr::OriginalName("HIGH_VENT")] HighVent = 3,
    [pbr::OriginalName("AWAY_VENT")] AwayVent = 255,
  }

  /// <summary>
  /// Pilot is 0, so an unset controller mode reads as Pilot. The manual levels take 1 to 3 and the
  /// two automatic modes take 4 and 5.
  /// </summary>
  public enum VentilationControllerMode {
    [pbr::OriginalName("PILOT")] Pilot = 0,
    [pbr::OriginalName("MANUAL_LOW")] ManualLow = 1,
    [pbr::OriginalName("MANUAL_MEDIUM")] ManualMedium = 2,
    [pbr::OriginalName("MANUAL_HIGH")] ManualHigh = 3,
    [pbr::OriginalName("AUTO_SLEEP")] AutoSleep = 4,
    [pbr::OriginalName("AUTO_AWAY")] AutoAway = 5,
  }

  /// <summary>
  /// Open is 0 and thus the unset reading. In a plain field, an explicit Open and a direction that
  /// was never set produce the same bytes: none.
  /// </summary>
  public enum MotorDirection {
    [pbr::OriginalName("OPEN")] Open = 0,
    [pbr::OriginalName("CLOSED")] Closed = 1,
  }

  /// <summary>
  /// Up is 0. Output.DirectionLevel returns Up both when Up was chosen and when another member or
  /// none is selected, so callers need LevelOptionalCase to know which applies.
  /// </summary>
  public enum StepDirection {
    [pbr::OriginalName("UP")] Up = 0,
    [pbr::OriginalName("DOWN")] Down = 1,
  }

  /// <summary>
  /// NotAvailable is 255 and takes two varint bytes, FF 01. Off 0 is the unset reading and is also
  /// what Output.StateLevel returns when StateLevel is not the selected member.
  /// </summary>
  public enum State {
    [pbr::OriginalName("OFF")] Off = 0,
    [pbr::OriginalName("ON")] On = 1,
    [pbr::OriginalName("NOT_AVAILABLE")] NotAvailable = 255,
  }

  /// <summary>
  /// Decrease is 0, so an unset direction reads as Decrease; Increase is 1.
  /// </summary>
  public enum LevelDirection {
    [pbr::OriginalName("DECREASE")] Decrease = 0,
    [pbr::OriginalName("INCREASE")] Increase = 1,
  }

  /// <summary>
  /// InputLow is 0, so an input state that was never set reads as low.
  /// </summary>
  public enum InputState {
    [pbr::OriginalName("INPUT_LOW")] InputLow = 0,
    [pbr::OriginalName("INPUT_HIGH")] InputHigh = 1,
  }

  /// <summary>
  /// The numbers are sparse, and they, not the names, are what gets encoded, so they must stay as
  /// listed. NoError 0 is the unset reading, the DALI codes sit at 5 to 9, and the interface codes
  /// at 111 to 120. Codes from 250 to 255 need two varint bytes each. A C# cast does not check enum
  /// membership, so casting a parsed number such as 2 yields an unnamed Error value rather than
  /// failing.
  /// </summary>
  public enum Error {
    [pbr::OriginalName("NO_ERROR")] NoError = 0,
    [pbr::OriginalName("CONNECTION_FAILURE")] ConnectionFailure = 1,
    [pbr::OriginalName("ERROR_DALI_LAMP")] DaliLamp = 5,
    [pbr::OriginalName("ERROR_DALI_BALLATST")] DaliBallatst = 6,
    [pbr::OriginalName("ERROR_DALI_POWER")] DaliPower = 7,
    [pbr::OriginalName("ERROR_DALI_NOTFOUND")] DaliNotfound = 8,
    [pbr::OriginalName("ERROR_DALI_BUS")] DaliBus = 9,
    [pbr::OriginalName("MOTOR_OVERHEATED_ERROR")] MotorOverheatedError = 16,
    [pbr::OriginalName("INTERFACE_NOT_FOUND")] InterfaceNotFound = 111,
    [pbr::OriginalName("COMMUNICATION_ERROR")] CommunicationError = 112,
    [pbr::OriginalName("BUS_ERR_COMMUNICATION_ERROR")] BusErrCommunicationError = 113,
    [pbr::OriginalName("INTERFACE_TEMPERATURE_CHECK_ERROR")] InterfaceTemperatureCheckError = 114,
    [pbr::OriginalName("INTERFACE_OVERHEAT_ERROR")] InterfaceOverheatError = 115,
    [pbr::OriginalName("INTERFACE_MANUAL_OVERRULE_ERROR")] InterfaceManualOverruleError = 116,
    [pbr::OriginalName("INTERFACE_ADC_ERROR")] InterfaceAdcError = 117,
    [pbr::OriginalName("INTERFACE_VOLTAGE_ERROR")] InterfaceVoltageError = 118,
    [pbr::OriginalName("INTERFACE_DALI_SHORTCICUITE_ERROR")] InterfaceDaliShortcicuiteError = 119,
    [pbr::OriginalName("INTERFACE_MISSING_COMPONENT_ERROR")] InterfaceMissingComponentError = 120,
    [pbr::OriginalName("NO_CENTRAL")] NoCentral = 126,
    [pbr::OriginalName("NO_LOOP")] NoLoop = 250,
    [pbr::OriginalName("NO_MESSAGE")] NoMessage = 251,
    [pbr::OriginalName("POWER_FAILURE")] PowerFailure = 252,
    [pbr::OriginalName("SENSOR_ERROR")] SensorError = 253,
    [pbr::OriginalName("NO_SENSOR")] NoSensor = 254,
    [pbr::OriginalName("NO_DATA")] NoData = 255,
  }

  public sealed partial class Calender : pb::IMessage<Calender>, pb::IBufferMessage {
    /// <summary>
    /// Holds a calendar point as five ints, from Year down to Minute, with no range checks in any
    /// setter. The static parser is shared by all callers, and its factory makes a fresh empty
    /// Calender for each parse, which InternalMergeFrom then fills from the input.
    /// </summary>
    private static readonly pb::MessageParser<Calender> _parser = new pb::MessageParser<Calender>(() => new Calender());
    /// <summary>
    /// Stays null until a parse or merge meets a tag this class does not handle. Every use below
    /// tests for null, so a message without unknown fields adds nothing for them to its size, hash
    /// or output.
    /// </summary>
    private pb::UnknownFieldSet _unknownFields;
    public static pb::MessageParser<Calender> Parser { get { return _parser; } }
    public static pbr::MessageDescriptor Descriptor {
      // Index 0 in the message list of SharedMessagesReflection's file descriptor. Each class here
      // reads its own index, which must match the message's position in that descriptor, or
      // reflection and the JSON text from ToString would describe the wrong message.
      get { return global::be.cyladex.g3.proto.endpoints.SharedMessagesReflection.Descriptor.MessageTypes[0]; }
    }
    pbr::MessageDescriptor pb::IMessage.Descriptor { get { return Descriptor; } }
    public Calender() { }
    /// <summary>
    /// Copies the five ints by value and clones the unknown-field set, so a later merge into either
    /// instance leaves the other untouched. Clone below simply calls this constructor.
    /// </summary>
    public Calender(Calender other) : this() {
      year_ = other.year_;
      month_ = other.month_;
      day_ = other.day_;
      hour_ = other.hour_;
      minute_ = other.minute_;
      _unknownFields = pb::UnknownFieldSet.Clone(other._unknownFields);
    }
    public Calender Clone() { return new Calender(this); }
    /// <summary>
    /// The field number fixes the wire tag used below: (1 &lt;&lt; 3) | 0 = 8, where 0 is the
    /// varint wire type. Month's 2 gives 16, and so on up to Minute's 5, which gives 40.
    /// </summary>
    public const int YearFieldNumber = 1;
    /// <summary>
    /// Proto3 scalars carry no presence bit, so 0 means unset. A Year of 0 is never written, and a
    /// parsed message without field 1 reads back 0.
    /// </summary>
    private int year_;
    public int Year {
      get { return year_; }
      set { year_ = value; }
    }
    public const int MonthFieldNumber = 2;
    private int month_;
    public int Month {
      get { return month_; }
      set { month_ = value; }
    }
    public const int DayFieldNumber = 3;
    private int day_;
    public int Day {
      get { return day_; }
      set { day_ = value; }
    }
    public const int HourFieldNumber = 4;
    private int hour_;
    public int Hour {
      get { return hour_; }
      set { hour_ = value; }
    }
    public const int MinuteFieldNumber = 5;
    private int minute_;
    public int Minute {
      get { return minute_; }
      set { minute_ = value; }
    }
    public override bool Equals(object other) { return Equals(other as Calender); }
    /// <summary>
    /// Compares the fields in declaration order and returns false at the first difference, then
    /// compares the unknown-field sets with static object.Equals, which treats two nulls as equal.
    /// The reference checks come first, so a null argument gives false and comparing with itself
    /// skips the field walk.
    /// </summary>
    public bool Equals(Calender other) {
      if (ReferenceEquals(other, null)) return false;
      if (ReferenceEquals(other, this)) return true;
      if (Year != other.Year) return false;
      if (Month != other.Month) return false;
      if (Day != other.Day) return false;
      if (Hour != other.Hour) return false;
      if (Minute != other.Minute) return false;
      return Equals(_unknownFields, other._unknownFields);
    }
    /// <summary>
    /// XORs the hash of each non-zero field into a start value of 1. An int's hash is its own
    /// value, so a Calender with only Year 5 set hashes to 1 ^ 5 = 4, and adding Month 3 gives 4 ^
    /// 3 = 7. Equal messages therefore always hash alike.
    /// </summary>
    public override int GetHashCode() {
      int hash = 1;
      if (Year != 0) hash ^= Year.GetHashCode();
      if (Month != 0) hash ^= Month.GetHashCode();
      if (Day != 0) hash ^= Day.GetHashCode();
      if (Hour != 0) hash ^= Hour.GetHashCode();
      if (Minute != 0) hash ^= Minute.GetHashCode();
      if (_unknownFields != null) hash ^= _unknownFields.GetHashCode();
      return hash;
    }
    /// <summary>
    /// Gives the message as JSON text through JsonFormatter, intended for logs and debugging
    /// output.
    /// </summary>
    public override string ToString() { return pb::JsonFormatter.ToDiagnosticString(this); }
    /// <summary>
    /// Passes the stream to WriteRawMessage, which calls InternalWriteTo below with a WriteContext
    /// over the stream's buffer.
    /// </summary>
    public void WriteTo(pb::CodedOutputStream output) { output.WriteRawMessage(this); }
    /// <summary>
    /// Writes the set fields in field-number order, each as a tag byte and then a varint, and
    /// appends unknown fields last. For Year 2024 alone the bytes are 08 E8 0F: tag 8, then 2024's
    /// low seven bits 0x68 with the continuation bit set, giving E8, followed by the remaining
    /// 0x0F.
    /// </summary>
    void pb::IBufferMessage.InternalWriteTo(ref pb::WriteContext output) {
      if (Year != 0) {
        output.WriteRawTag(8);
        output.WriteInt32(Year);
      }
      if (Month != 0) {
        output.WriteRawTag(16);
        output.WriteInt32(Month);
      }
      if (Day != 0) {
        output.WriteRawTag(24);
        output.WriteInt32(Day);
      }
      if (Hour != 0) {
        output.WriteRawTag(32);
        output.WriteInt32(Hour);
      }
      if (Minute != 0) {
        output.WriteRawTag(40);
        output.WriteInt32(Minute);
      }
      if (_unknownFields != null) _unknownFields.WriteTo(ref output);
    }
    /// <summary>
    /// Must count exactly the bytes InternalWriteTo emits, because buffers and the length prefixes
    /// of enclosing messages are sized from it. Each set field costs one tag byte plus its varint:
    /// Year 2024 gives 1 + 2 = 3. A negative Year gives 1 + 10 = 11, since negative int32 values
    /// are sign-extended to ten varint bytes.
    /// </summary>
    public int CalculateSize() {
      int size = 0;
      if (Year != 0) size += 1 + pb::CodedOutputStream.ComputeInt32Size(Year);
      if (Month != 0) size += 1 + pb::CodedOutputStream.ComputeInt32Size(Month);
      if (Day != 0) size += 1 + pb::CodedOutputStream.ComputeInt32Size(Day);
      if (Hour != 0) size += 1 + pb::CodedOutputStream.ComputeInt32Size(Hour);
      if (Minute != 0) size += 1 + pb::CodedOutputStream.ComputeInt32Size(Minute);
      if (_unknownFields != null) size += _unknownFields.CalculateSize();
      return size;
    }
    /// <summary>
    /// Copies each non-zero field of other over this one and leaves the rest alone. A 0 in other
    /// cannot clear a field, so merging Year 0 into a Calender holding Year 2023 keeps 2023. A null
    /// other is ignored, and the unknown fields of both are combined.
    /// </summary>
    public void MergeFrom(Calender other) {
      if (other == null) return;
      if (other.Year != 0) Year = other.Year;
      if (other.Month != 0) Month = other.Month;
      if (other.Day != 0) Day = other.Day;
      if (other.Hour != 0) Hour = other.Hour;
      if (other.Minute != 0) Minute = other.Minute;
      _unknownFields = pb::UnknownFieldSet.MergeFrom(_unknownFields, other._unknownFields);
    }
    /// <summary>
    /// Passes the stream to ReadRawMessage, which calls InternalMergeFrom below. Values already set
    /// survive unless the input carries a replacement for them.
    /// </summary>
    public void MergeFrom(pb::CodedInputStream input) { input.ReadRawMessage(this); }
    /// <summary>
    /// Reads tags until ReadTag returns 0, which happens at the end of the input or at the end of
    /// the enclosing length-limited message. A field that appears twice simply overwrites: Year
    /// 2023 followed by Year 2024 leaves 2024.
    /// </summary>
    void pb::IBufferMessage.InternalMergeFrom(ref pb::ParseContext input) {
      uint tag;
      while ((tag = input.ReadTag()) != 0) {
        switch(tag) {
          // Tags not listed below go to the unknown-field set and are written back on output. This
          // includes a known field number sent with another wire type: Year sent as fixed32
          // arrives as tag 13, (1 << 3) | 5, and lands here instead of in Year.
          default:
            _unknownFields = pb::UnknownFieldSet.MergeFieldFrom(_unknownFields, ref input);
            break;
          case 8: {
            Year = input.ReadInt32();
            break;
          }
          case 16: {
            Month = input.ReadInt32();
            break;
          }
          case 24: {
            Day = input.ReadInt32();
            break;
          }
          case 32: {
            Hour = input.ReadInt32();
            break;
          }
          case 40: {
            Minute = input.ReadInt32();
            break;
          }
        }
      }
    }
  }

  public sealed partial class SimpleTime : pb::IMessage<SimpleTime>, pb::IBufferMessage {
    /// <summary>
    /// Holds a time of day as Hour, Minute and Seconds ints in fields 1 to 3, tags 8, 16 and 24,
    /// handled exactly like Calender's fields. The setters store any int, so values such as Hour 25
    /// or negative seconds pass through encoding and parsing unchanged.
    /// </summary>
    private static readonly pb::MessageParser<SimpleTime> _parser = new pb::MessageParser<SimpleTime>(() => new SimpleTime());
    private pb::UnknownFieldSet _unknownFields;
    public static pb::MessageParser<SimpleTime> Parser { get { return _parser; } }
    public static pbr::MessageDescriptor Descriptor {
      // Index 1 in the file descriptor's message list.
      get { return global::be.cyladex.g3.proto.endpoints.SharedMessagesReflection.Descriptor.MessageTypes[1]; }
    }
    pbr::MessageDescriptor pb::IMessage.Descriptor { get { return Descriptor; } }
    public SimpleTime() { }
    /// <summary>
    /// Copies the three ints and clones the unknown fields, so the copy shares nothing mutable with
    /// its source.
    /// </summary>
    public SimpleTime(SimpleTime other) : this() {
      hour_ = other.hour_;
      minute_ = other.minute_;
      seconds_ = other.seconds_;
      _unknownFields = pb::UnknownFieldSet.Clone(other._unknownFields);
    }
    public SimpleTime Clone() { return new SimpleTime(this); }
    public const int HourFieldNumber = 1;
    private int hour_;
    public int Hour {
      get { return hour_; }
      set { hour_ = value; }
    }
    public const int MinuteFieldNumber = 2;
    private int minute_;
    public int Minute {
      get { return minute_; }
      set { minute_ = value; }
    }
    public const int SecondsFieldNumber = 3;
    private int seconds_;
    public int Seconds {
      get { return seconds_; }
      set { seconds_ = value; }
    }
    public override bool Equals(object other) { return Equals(other as SimpleTime); }
    public bool Equals(SimpleTime other) {
      if (ReferenceEquals(other, null)) return false;
      if (ReferenceEquals(other, this)) return true;
      if (Hour != other.Hour) return false;
      if (Minute != other.Minute) return false;
      if (Seconds != other.Seconds) return false;
      return Equals(_unknownFields, other._unknownFields);
    }
    /// <summary>
    /// Midnight, with all three fields 0, hashes to 1. A time of 12 hours and 30 minutes hashes to
    /// 1 ^ 12 ^ 30: 1 ^ 12 is 13, and 13 ^ 30 is 19.
    /// </summary>
    public override int GetHashCode() {
      int hash = 1;
      if (Hour != 0) hash ^= Hour.GetHashCode();
      if (Minute != 0) hash ^= Minute.GetHashCode();
      if (Seconds != 0) hash ^= Seconds.GetHashCode();
      if (_unknownFields != null) hash ^= _unknownFields.GetHashCode();
      return hash;
    }
    public override string ToString() { return pb::JsonFormatter.ToDiagnosticString(this); }
    public void WriteTo(pb::CodedOutputStream output) { output.WriteRawMessage(this); }
    /// <summary>
    /// A time with only Seconds 5 set writes just 18 05, tag 24 then the value. Zero fields are
    /// dropped, so a reader cannot tell an explicit 0 from an absent field.
    /// </summary>
    void pb::IBufferMessage.InternalWriteTo(ref pb::WriteContext output) {
      if (Hour != 0) {
        output.WriteRawTag(8);
        output.WriteInt32(Hour);
      }
      if (Minute != 0) {
        output.WriteRawTag(16);
        output.WriteInt32(Minute);
      }
      if (Seconds != 0) {
        output.WriteRawTag(24);
        output.WriteInt32(Seconds);
      }
      if (_unknownFields != null) _unknownFields.WriteTo(ref output);
    }
    public int CalculateSize() {
      int size = 0;
      if (Hour != 0) size += 1 + pb::CodedOutputStream.ComputeInt32Size(Hour);
      if (Minute != 0) size += 1 + pb::CodedOutputStream.ComputeInt32Size(Minute);
      if (Seconds != 0) size += 1 + pb::CodedOutputStream.ComputeInt32Size(Seconds);
      if (_unknownFields != null) size += _unknownFields.CalculateSize();
      return size;
    }
    /// <summary>
    /// Overwrites only with non-zero values from other. Merging minute 45 with hour and seconds 0
    /// into 10:15:30 gives 10:45:30, because the zeros leave Hour and Seconds as they were.
    /// </summary>
    public void MergeFrom(SimpleTime other) {
      if (other == null) return;
      if (other.Hour != 0) Hour = other.Hour;
      if (other.Minute != 0) Minute = other.Minute;
      if (other.Seconds != 0) Seconds = other.Seconds;
      _unknownFields = pb::UnknownFieldSet.MergeFrom(_unknownFields, other._unknownFields);
    }
    public void MergeFrom(pb::CodedInputStream input) { input.ReadRawMessage(this); }
    /// <summary>
    /// Same loop as Calender's: the last occurrence of each tag wins, and unrecognised tags are
    /// kept in _unknownFields.
    /// </summary>
    void pb::IBufferMessage.InternalMergeFrom(ref pb::ParseContext input) {
      uint tag;
      while ((tag = input.ReadTag()) != 0) {
        switch(tag) {
          default:
            _unknownFields = pb::UnknownFieldSet.MergeFieldFrom(_unknownFields, ref input);
            break;
          case 8: {
            Hour = input.ReadInt32();
            break;
          }
          case 16: {
            Minute = input.ReadInt32();
            break;
          }
          case 24: {
            Seconds = input.ReadInt32();
            break;
          }
        }
      }
    }
  }

  public sealed partial class SimpleDate : pb::IMessage<SimpleDate>, pb::IBufferMessage {
    /// <summary>
    /// Holds a date as Year, Month and Day ints in fields 1 to 3. Encoding, merging and equality
    /// follow SimpleTime's rules, and nothing here checks Day against the month or Month against 1
    /// to 12.
    /// </summary>
    private static readonly pb::MessageParser<SimpleDate> _parser = new pb::MessageParser<SimpleDate>(() => new SimpleDate());
    private pb::UnknownFieldSet _unknownFields;
    public static pb::MessageParser<SimpleDate> Parser { get { return _parser; } }
    public static pbr::MessageDescriptor Descriptor {
      // Index 2 in the file descriptor's message list.
      get { return global::be.cyladex.g3.proto.endpoints.SharedMessagesReflection.Descriptor.MessageTypes[2]; }
    }
    pbr::MessageDescriptor pb::IMessage.Descriptor { get { return Descriptor; } }
    public SimpleDate() { }
    /// <summary>
    /// Plain value copy of the three fields, plus a clone of the unknown fields, so neither
    /// instance sees the other's later changes.
    /// </summary>
    public SimpleDate(SimpleDate other) : this() {
      year_ = other.year_;
      month_ = other.month_;
      day_ = other.day_;
      _unknownFields = pb::UnknownFieldSet.Clone(other._unknownFields);
    }
    public SimpleDate Clone() { return new SimpleDate(this); }
    public const int YearFieldNumber = 1;
    private int year_;
    public int Year {
      get { return year_; }
      set { year_ = value; }
    }
    public const int MonthFieldNumber = 2;
    private int month_;
    public int Month {
      get { return month_; }
      set { month_ = value; }
    }
    public const int DayFieldNumber = 3;
    private int day_;
    public int Day {
      get { return day_; }
      set { day_ = value; }
    }
    public override bool Equals(object other) { return Equals(other as SimpleDate); }
    public bool Equals(SimpleDate other) {
      if (ReferenceEquals(other, null)) return false;
      if (ReferenceEquals(other, this)) return true;
      if (Year != other.Year) return false;
      if (Month != other.Month) return false;
      if (Day != other.Day) return false;
      return Equals(_unknownFields, other._unknownFields);
    }
    /// <summary>
    /// A value with Month 3 and Day 5 and no Year hashes to 1 ^ 3 ^ 5: 1 ^ 3 is 2, and 2 ^ 5 is 7.
    /// </summary>
    public override int GetHashCode() {
      int hash = 1;
      if (Year != 0) hash ^= Year.GetHashCode();
      if (Month != 0) hash ^= Month.GetHashCode();
      if (Day != 0) hash ^= Day.GetHashCode();
      if (_unknownFields != null) hash ^= _unknownFields.GetHashCode();
      return hash;
    }
    public override string ToString() { return pb::JsonFormatter.ToDiagnosticString(this); }
    public void WriteTo(pb::CodedOutputStream output) { output.WriteRawMessage(this); }
    /// <summary>
    /// Only non-zero parts are written, so a date carrying just Month 3 encodes as the two bytes 10
    /// 03.
    /// </summary>
    void pb::IBufferMessage.InternalWriteTo(ref pb::WriteContext output) {
      if (Year != 0) {
        output.WriteRawTag(8);
        output.WriteInt32(Year);
      }
      if (Month != 0) {
        output.WriteRawTag(16);
        output.WriteInt32(Month);
      }
      if (Day != 0) {
        output.WriteRawTag(24);
        output.WriteInt32(Day);
      }
      if (_unknownFields != null) _unknownFields.WriteTo(ref output);
    }
    public int CalculateSize() {
      int size = 0;
      // A Year above 127 costs 1 + 2 = 3 bytes. A Month or Day from 1 to 127 costs two bytes each,
      // and a zero part costs nothing.
      if (Year != 0) size += 1 + pb::CodedOutputStream.ComputeInt32Size(Year);
      if (Month != 0) size += 1 + pb::CodedOutputStream.ComputeInt32Size(Month);
      if (Day != 0) size += 1 + pb::CodedOutputStream.ComputeInt32Size(Day);
      if (_unknownFields != null) size += _unknownFields.CalculateSize();
      return size;
    }
    /// <summary>
    /// Merges part by part: a Month 6 in other replaces Month, while other's Year and Day of 0
    /// leave this date's values in place.
    /// </summary>
    public void MergeFrom(SimpleDate other) {
      if (other == null) return;
      if (other.Year != 0) Year = other.Year;
      if (other.Month != 0) Month = other.Month;
      if (other.Day != 0) Day = other.Day;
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
            Year = input.ReadInt32();
            break;
          }
          case 16: {
            Month = input.ReadInt32();
            break;
          }
          case 24: {
            Day = input.ReadInt32();
            break;
          }
        }
      }
    }
  }

  public sealed partial class SimpleDateTime : pb::IMessage<SimpleDateTime>, pb::IBufferMessage {
    /// <summary>
    /// Joins SimpleDate's three fields and SimpleTime's three into one message, numbered 1 to 6
    /// from Year to Seconds. It keeps the same rule that zero means unset, and the same field-wise
    /// merge.
    /// </summary>
    private static readonly pb::MessageParser<SimpleDateTime> _parser = new pb::MessageParser<SimpleDateTime>(() => new SimpleDateTime());
    private pb::UnknownFieldSet _unknownFields;
    public static pb::MessageParser<SimpleDateTime> Parser { get { return _parser; } }
    public static pbr::MessageDescriptor Descriptor {
      // Index 3 in the file descriptor's message list.
      get { return global::be.cyladex.g3.proto.endpoints.SharedMessagesReflection.Descriptor.MessageTypes[3]; }
    }
    pbr::MessageDescriptor pb::IMessage.Descriptor { get { return Descriptor; } }
    public SimpleDateTime() { }
    public SimpleDateTime(SimpleDateTime other) : this() {
      year_ = other.year_;
      month_ = other.month_;
      day_ = other.day_;
      hour_ = other.hour_;
      minute_ = other.minute_;
      seconds_ = other.seconds_;
      _unknownFields = pb::UnknownFieldSet.Clone(other._unknownFields);
    }
    public SimpleDateTime Clone() { return new SimpleDateTime(this); }
    public const int YearFieldNumber = 1;
    private int year_;
    public int Year {
      get { return year_; }
      set { year_ = value; }
    }
    public const int MonthFieldNumber = 2;
    private int month_;
    public int Month {
      get { return month_; }
      set { month_ = value; }
    }
    public const int DayFieldNumber = 3;
    private int day_;
    public int Day {
      get { return day_; }
      set { day_ = value; }
    }
    public const int HourFieldNumber = 4;
    private int hour_;
    public int Hour {
      get { return hour_; }
      set { hour_ = value; }
    }
    public const int MinuteFieldNumber = 5;
    private int minute_;
    public int Minute {
      get { return minute_; }
      set { minute_ = value; }
    }
    public const int SecondsFieldNumber = 6;
    private int seconds_;
    public int Seconds {
      get { return seconds_; }
      set { seconds_ = value; }
    }
    public override bool Equals(object other) { return Equals(other as SimpleDateTime); }
    public bool Equals(SimpleDateTime other) {
      if (ReferenceEquals(other, null)) return false;
      if (ReferenceEquals(other, this)) return true;
      if (Year != other.Year) return false;
      if (Month != other.Month) return false;
      if (Day != other.Day) return false;
      if (Hour != other.Hour) return false;
      if (Minute != other.Minute) return false;
      if (Seconds != other.Seconds) return false;
      return Equals(_unknownFields, other._unknownFields);
    }
    /// <summary>
    /// Six conditional XORs into 1. A value that has only Hour 8 and Minute 8 set hashes to 1,
    /// because the two equal values cancel each other out in the XOR.
    /// </summary>
    public override int GetHashCode() {
      int hash = 1;
      if (Year != 0) hash ^= Year.GetHashCode();
      if (Month != 0) hash ^= Month.GetHashCode();
      if (Day != 0) hash ^= Day.GetHashCode();
      if (Hour != 0) hash ^= Hour.GetHashCode();
      if (Minute != 0) hash ^= Minute.GetHashCode();
      if (Seconds != 0) hash ^= Seconds.GetHashCode();
      if (_unknownFields != null) hash ^= _unknownFields.GetHashCode();
      return hash;
    }
    public override string ToString() { return pb::JsonFormatter.ToDiagnosticString(this); }
    public void WriteTo(pb::CodedOutputStream output) { output.WriteRawMessage(this); }
    /// <summary>
    /// Tags rise by 8 per field number: Year 8, Month 16, Day 24, Hour 32, Minute 40, Seconds 48.
    /// Writing in this order keeps the output in field-number order.
    /// </summary>
    void pb::IBufferMessage.InternalWriteTo(ref pb::WriteContext output) {
      if (Year != 0) {
        output.WriteRawTag(8);
        output.WriteInt32(Year);
      }
      if (Month != 0) {
        output.WriteRawTag(16);
        output.WriteInt32(Month);
      }
      if (Day != 0) {
        output.WriteRawTag(24);
        output.WriteInt32(Day);
      }
      if (Hour != 0) {
        output.WriteRawTag(32);
        output.WriteInt32(Hour);
      }
      if (Minute != 0) {
        output.WriteRawTag(40);
        output.WriteInt32(Minute);
      }
      if (Seconds != 0) {
        output.WriteRawTag(48);
        output.WriteInt32(Seconds);
      }
      if (_unknownFields != null) _unknownFields.WriteTo(ref output);
    }
    /// <summary>
    /// With all six fields between 1 and 127, the message takes 6 × 2 = 12 bytes. Each value of 128
    /// or more adds one byte for every further seven bits it needs.
    /// </summary>
    public int CalculateSize() {
      int size = 0;
      if (Year != 0) size += 1 + pb::CodedOutputStream.ComputeInt32Size(Year);
      if (Month != 0) size += 1 + pb::CodedOutputStream.ComputeInt32Size(Month);
      if (Day != 0) size += 1 + pb::CodedOutputStream.ComputeInt32Size(Day);
      if (Hour != 0) size += 1 + pb::CodedOutputStream.ComputeInt32Size(Hour);
      if (Minute != 0) size += 1 + pb::CodedOutputStream.ComputeInt32Size(Minute);
      if (Seconds != 0) size += 1 + pb::CodedOutputStream.ComputeInt32Size(Seconds);
      if (_unknownFields != null) size += _unknownFields.CalculateSize();
      return size;
    }
    /// <summary>
    /// Merges field by field, so a message carrying only Seconds updates just the seconds of an
    /// existing SimpleDateTime and leaves the date and the hour and minute alone.
    /// </summary>
    public void MergeFrom(SimpleDateTime other) {
      if (other == null) return;
      if (other.Year != 0) Year = other.Year;
      if (other.Month != 0) Month = other.Month;
      if (other.Day != 0) Day = other.Day;
      if (other.Hour != 0) Hour = other.Hour;
      if (other.Minute != 0) Minute = other.Minute;
      if (other.Seconds != 0) Seconds = other.Seconds;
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
            Year = input.ReadInt32();
            break;
          }
          case 16: {
            Month = input.ReadInt32();
            break;
          }
          case 24: {
            Day = input.ReadInt32();
            break;
          }
          case 32: {
            Hour = input.ReadInt32();
            break;
          }
          case 40: {
            Minute = input.ReadInt32();
            break;
          }
          // Tag 48 is field 6 with the varint wire type: (6 << 3) | 0.
          case 48: {
            Seconds = input.ReadInt32();
            break;
          }
        }
      }
    }
  }

  public sealed partial class Address : pb::IMessage<Address>, pb::IBufferMessage {
    /// <summary>
    /// Carries exactly one of two address forms, a DeviceAddress in field 1 or a BusAddress in
    /// field 2, or neither. Both share the address_ slot, and addressCase_ records which one it
    /// holds, so setting one form discards the other.
    /// </summary>
    private static readonly pb::MessageParser<Address> _parser = new pb::MessageParser<Address>(() => new Address());
    private pb::UnknownFieldSet _unknownFields;
    public static pb::MessageParser<Address> Parser { get { return _parser; } }
    public static pbr::MessageDescriptor Descriptor {
      // Index 4 in the file descriptor's message list.
      get { return global::be.cyladex.g3.proto.endpoints.SharedMessagesReflection.Descriptor.MessageTypes[4]; }
    }
    pbr::MessageDescriptor pb::IMessage.Descriptor { get { return Descriptor; } }
    public Address() { }
    /// <summary>
    /// Deep-copies whichever address is selected through its own Clone, so edits to the copy's
    /// sub-message never reach the source. With case None, nothing but the unknown fields is
    /// copied.
    /// </summary>
    public Address(Address other) : this() {
      switch (other.AddressCase) {
        case AddressOneofCase.DeviceAddress:
          DeviceAddress = other.DeviceAddress.Clone();
          break;
        case AddressOneofCase.BusAddress:
          BusAddress = other.BusAddress.Clone();
          break;
      }
      _unknownFields = pb::UnknownFieldSet.Clone(other._unknownFields);
    }
    public Address Clone() { return new Address(this); }
    public const int DeviceAddressFieldNumber = 1;
    public global::be.cyladex.g3.proto.endpoints.DeviceAddress DeviceAddress {
      // Returns null unless DeviceAddress is the selected case, even while a BusAddress occupies
      // the slot. Assigning null resets the case to None. Assigning a message selects
      // DeviceAddress and drops any BusAddress.
      get { return addressCase_ == AddressOneofCase.DeviceAddress ? (global::be.cyladex.g3.proto.endpoints.DeviceAddress) address_ : null; }
      set { address_ = value; addressCase_ = value == null ? AddressOneofCase.None : AddressOneofCase.DeviceAddress; }
    }
    public const int BusAddressFieldNumber = 2;
    public global::be.cyladex.g3.proto.endpoints.BusAddress BusAddress {
      // Mirror of DeviceAddress for the second choice: null unless BusAddress is selected, and
      // assigning null clears the selection.
      get { return addressCase_ == AddressOneofCase.BusAddress ? (global::be.cyladex.g3.proto.endpoints.BusAddress) address_ : null; }
      set { address_ = value; addressCase_ = value == null ? AddressOneofCase.None : AddressOneofCase.BusAddress; }
    }
    /// <summary>
    /// Holds whichever sub-message is selected. Its runtime type always matches addressCase_,
    /// because only the two setters and ClearAddress write to it, which keeps the casts in the
    /// getters valid.
    /// </summary>
    private object address_;
    /// <summary>
    /// The case numbers equal the members' field numbers, 1 and 2, and None 0 stands for no
    /// selection.
    /// </summary>
    public enum AddressOneofCase {
      None = 0,
      DeviceAddress = 1,
      BusAddress = 2,
    }
    private AddressOneofCase addressCase_ = AddressOneofCase.None;
    public AddressOneofCase AddressCase { get { return addressCase_; } }
    /// <summary>
    /// Resets to no selection. Afterwards both getters return null, and InternalWriteTo writes
    /// nothing but unknown fields.
    /// </summary>
    public void ClearAddress() {
      addressCase_ = AddressOneofCase.None;
      address_ = null;
    }
    public override bool Equals(object other) { return Equals(other as Address); }
    /// <summary>
    /// Compares both getters, which give null for the unselected member, then the cases. An Address
    /// holding a DeviceAddress therefore equals another only if that one also selected
    /// DeviceAddress with equal contents.
    /// </summary>
    public bool Equals(Address other) {
      if (ReferenceEquals(other, null)) return false;
      if (ReferenceEquals(other, this)) return true;
      if (!object.Equals(DeviceAddress, other.DeviceAddress)) return false;
      if (!object.Equals(BusAddress, other.BusAddress)) return false;
      if (AddressCase != other.AddressCase) return false;
      return Equals(_unknownFields, other._unknownFields);
    }
    /// <summary>
    /// XORs the selected member's hash and the case number into 1. An empty Address hashes to 1,
    /// and the case number keeps a DeviceAddress apart from a BusAddress that happens to have the
    /// same hash.
    /// </summary>
    public override int GetHashCode() {
      int hash = 1;
      if (addressCase_ == AddressOneofCase.DeviceAddress) hash ^= DeviceAddress.GetHashCode();
      if (addressCase_ == AddressOneofCase.BusAddress) hash ^= BusAddress.GetHashCode();
      hash ^= (int) addressCase_;
      if (_unknownFields != null) hash ^= _unknownFields.GetHashCode();
      return hash;
    }
    public override string ToString() { return pb::JsonFormatter.ToDiagnosticString(this); }
    public void WriteTo(pb::CodedOutputStream output) { output.WriteRawMessage(this); }
    void pb::IBufferMessage.InternalWriteTo(ref pb::WriteContext output) {
      // Writes the selected member as a length-delimited sub-message: tag 10 is (1 << 3) | 2, and
      // tag 18 is (2 << 3) | 2. A selected but empty DeviceAddress still costs two bytes, 0A 00,
      // so the selection survives the round trip.
      if (addressCase_ == AddressOneofCase.DeviceAddress) {
        output.WriteRawTag(10);
        output.WriteMessage(DeviceAddress);
      }
      if (addressCase_ == AddressOneofCase.BusAddress) {
        output.WriteRawTag(18);
        output.WriteMessage(BusAddress);
      }
      if (_unknownFields != null) _unknownFields.WriteTo(ref output);
    }
    public int CalculateSize() {
      int size = 0;
      // ComputeMessageSize already includes the length prefix, so a selected empty member gives 1
      // + 1 = 2, the two bytes written above.
      if (addressCase_ == AddressOneofCase.DeviceAddress) size += 1 + pb::CodedOutputStream.ComputeMessageSize(DeviceAddress);
      if (addressCase_ == AddressOneofCase.BusAddress) size += 1 + pb::CodedOutputStream.ComputeMessageSize(BusAddress);
      if (_unknownFields != null) size += _unknownFields.CalculateSize();
      return size;
    }
    /// <summary>
    /// If both sides select the same member, other's fields merge into the existing sub-message. If
    /// they differ, the getter gives null, so a fresh member is created, and assigning it replaces
    /// the old selection. A BusAddress merged into an Address holding a DeviceAddress thus leaves
    /// only that BusAddress.
    /// </summary>
    public void MergeFrom(Address other) {
      if (other == null) return;
      switch (other.AddressCase) {
        case AddressOneofCase.DeviceAddress:
          if (DeviceAddress == null) DeviceAddress = new global::be.cyladex.g3.proto.endpoints.DeviceAddress();
          DeviceAddress.MergeFrom(other.DeviceAddress);
          break;
        case AddressOneofCase.BusAddress:
          if (BusAddress == null) BusAddress = new global::be.cyladex.g3.proto.endpoints.BusAddress();
          BusAddress.MergeFrom(other.BusAddress);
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
          // Builds a fresh DeviceAddress, seeds it from the current one only when DeviceAddress is
          // already selected, reads into it and then selects it. Two DeviceAddress entries in one
          // input therefore merge, while a DeviceAddress that follows a BusAddress discards the
          // BusAddress.
          case 10: {
            global::be.cyladex.g3.proto.endpoints.DeviceAddress subBuilder = new global::be.cyladex.g3.proto.endpoints.DeviceAddress();
            if (addressCase_ == AddressOneofCase.DeviceAddress) subBuilder.MergeFrom(DeviceAddress);
            input.ReadMessage(subBuilder);
            DeviceAddress = subBuilder;
            break;
          }
          // Same handling under tag 18 for BusAddress, seeding only from an already selected
          // BusAddress.
          case 18: {
            global::be.cyladex.g3.proto.endpoints.BusAddress subBuilder = new global::be.cyladex.g3.proto.endpoints.BusAddress();
            if (addressCase_ == AddressOneofCase.BusAddress) subBuilder.MergeFrom(BusAddress);
            input.ReadMessage(subBuilder);
            BusAddress = subBuilder;
            break;
          }
        }
      }
    }
  }

  public sealed partial class BusAddress : pb::IMessage<BusAddress>, pb::IBufferMessage {
    /// <summary>
    /// Locates a node by three ints, CentralUnitNumber, BusNumber and AddressNumber, in fields 1 to
    /// 3 with tags 8, 16 and 24. Its field numbers and types match DeviceAddress's, so the bytes of
    /// one would parse as the other; Address keeps them apart by giving each form its own field
    /// number.
    /// </summary>
    private static readonly pb::MessageParser<BusAddress> _parser = new pb::MessageParser<BusAddress>(() => new BusAddress());
    private pb::UnknownFieldSet _unknownFields;
    public static pb::MessageParser<BusAddress> Parser { get { return _parser; } }
    public static pbr::MessageDescriptor Descriptor {
      // Index 5 in the file descriptor's message list.
      get { return global::be.cyladex.g3.proto.endpoints.SharedMessagesReflection.Descriptor.MessageTypes[5]; }
    }
    pbr::MessageDescriptor pb::IMessage.Descriptor { get { return Descriptor; } }
    public BusAddress() { }
    public BusAddress(BusAddress other) : this() {
      centralUnitNumber_ = other.centralUnitNumber_;
      busNumber_ = other.busNumber_;
      addressNumber_ = other.addressNumber_;
      _unknownFields = pb::UnknownFieldSet.Clone(other._unknownFields);
    }
    public BusAddress Clone() { return new BusAddress(this); }
    public const int CentralUnitNumberFieldNumber = 1;
    private int centralUnitNumber_;
    public int CentralUnitNumber {
      get { return centralUnitNumber_; }
      set { centralUnitNumber_ = value; }
    }
    public const int BusNumberFieldNumber = 2;
    private int busNumber_;
    public int BusNumber {
      get { return busNumber_; }
      set { busNumber_ = value; }
    }
    public const int AddressNumberFieldNumber = 3;
    private int addressNumber_;
    public int AddressNumber {
      get { return addressNumber_; }
      set { addressNumber_ = value; }
    }
    public override bool Equals(object other) { return Equals(other as BusAddress); }
    /// <summary>
    /// Field-by-field comparison followed by the unknown fields. Two BusAddresses with the same
    /// three numbers but different retained unknown data are not equal.
    /// </summary>
    public bool Equals(BusAddress other) {
      if (ReferenceEquals(other, null)) return false;
      if (ReferenceEquals(other, this)) return true;
      if (CentralUnitNumber != other.CentralUnitNumber) return false;
      if (BusNumber != other.BusNumber) return false;
      if (AddressNumber != other.AddressNumber) return false;
      return Equals(_unknownFields, other._unknownFields);
    }
    public override int GetHashCode() {
      int hash = 1;
      if (CentralUnitNumber != 0) hash ^= CentralUnitNumber.GetHashCode();
      if (BusNumber != 0) hash ^= BusNumber.GetHashCode();
      if (AddressNumber != 0) hash ^= AddressNumber.GetHashCode();
      if (_unknownFields != null) hash ^= _unknownFields.GetHashCode();
      return hash;
    }
    public override string ToString() { return pb::JsonFormatter.ToDiagnosticString(this); }
    public void WriteTo(pb::CodedOutputStream output) { output.WriteRawMessage(this); }
    /// <summary>
    /// CentralUnitNumber 1, BusNumber 0 and AddressNumber 12 write 08 01 18 0C. The zero bus number
    /// is left out entirely and reads back as 0.
    /// </summary>
    void pb::IBufferMessage.InternalWriteTo(ref pb::WriteContext output) {
      if (CentralUnitNumber != 0) {
        output.WriteRawTag(8);
        output.WriteInt32(CentralUnitNumber);
      }
      if (BusNumber != 0) {
        output.WriteRawTag(16);
        output.WriteInt32(BusNumber);
      }
      if (AddressNumber != 0) {
        output.WriteRawTag(24);
        output.WriteInt32(AddressNumber);
      }
      if (_unknownFields != null) _unknownFields.WriteTo(ref output);
    }
    public int CalculateSize() {
      int size = 0;
      if (CentralUnitNumber != 0) size += 1 + pb::CodedOutputStream.ComputeInt32Size(CentralUnitNumber);
      if (BusNumber != 0) size += 1 + pb::CodedOutputStream.ComputeInt32Size(BusNumber);
      if (AddressNumber != 0) size += 1 + pb::CodedOutputStream.ComputeInt32Size(AddressNumber);
      if (_unknownFields != null) size += _unknownFields.CalculateSize();
      return size;
    }
    /// <summary>
    /// Zeros in other cannot overwrite, so merging an address that names only bus 3 changes
    /// BusNumber and keeps the central unit and address numbers already present.
    /// </summary>
    public void MergeFrom(BusAddress other) {
      if (other == null) return;
      if (other.CentralUnitNumber != 0) CentralUnitNumber = other.CentralUnitNumber;
      if (other.BusNumber != 0) BusNumber = other.BusNumber;
      if (other.AddressNumber != 0) AddressNumber = other.AddressNumber;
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
            CentralUnitNumber = input.ReadInt32();
            break;
          }
          case 16: {
            BusNumber = input.ReadInt32();
            break;
          }
          case 24: {
            AddressNumber = input.ReadInt32();
            break;
          }
        }
      }
    }
  }

  public sealed partial class DeviceAddress : pb::IMessage<DeviceAddress>, pb::IBufferMessage {
    /// <summary>
    /// Locates a device by CentralUnitNumber, ComponentType and Load, all ints in fields 1 to 3.
    /// Output uses it as its target, and Address offers it as one of its two choices.
    /// </summary>
    private static readonly pb::MessageParser<DeviceAddress> _parser = new pb::MessageParser<DeviceAddress>(() => new DeviceAddress());
    private pb::UnknownFieldSet _unknownFields;
    public static pb::MessageParser<DeviceAddress> Parser { get { return _parser; } }
    public static pbr::MessageDescriptor Descriptor {
      // Index 6 in the file descriptor's message list.
      get { return global::be.cyladex.g3.proto.endpoints.SharedMessagesReflection.Descriptor.MessageTypes[6]; }
    }
    pbr::MessageDescriptor pb::IMessage.Descriptor { get { return Descriptor; } }
    public DeviceAddress() { }
    public DeviceAddress(DeviceAddress other) : this() {
      centralUnitNumber_ = other.centralUnitNumber_;
      componentType_ = other.componentType_;
      load_ = other.load_;
      _unknownFields = pb::UnknownFieldSet.Clone(other._unknownFields);
    }
    public DeviceAddress Clone() { return new DeviceAddress(this); }
    public const int CentralUnitNumberFieldNumber = 1;
    private int centralUnitNumber_;
    public int CentralUnitNumber {
      get { return centralUnitNumber_; }
      set { centralUnitNumber_ = value; }
    }
    public const int ComponentTypeFieldNumber = 2;
    private int componentType_;
    public int ComponentType {
      get { return componentType_; }
      set { componentType_ = value; }
    }
    public const int LoadFieldNumber = 3;
    private int load_;
    public int Load {
      get { return load_; }
      set { load_ = value; }
    }
    public override bool Equals(object other) { return Equals(other as DeviceAddress); }
    /// <summary>
    /// Returns false at the first differing number. The unknown fields count too, so addresses with
    /// equal numbers but different retained extra data are unequal.
    /// </summary>
    public bool Equals(DeviceAddress other) {
      if (ReferenceEquals(other, null)) return false;
      if (ReferenceEquals(other, this)) return true;
      if (CentralUnitNumber != other.CentralUnitNumber) return false;
      if (ComponentType != other.ComponentType) return false;
      if (Load != other.Load) return false;
      return Equals(_unknownFields, other._unknownFields);
    }
    public override int GetHashCode() {
      int hash = 1;
      if (CentralUnitNumber != 0) hash ^= CentralUnitNumber.GetHashCode();
      if (ComponentType != 0) hash ^= ComponentType.GetHashCode();
      if (Load != 0) hash ^= Load.GetHashCode();
      if (_unknownFields != null) hash ^= _unknownFields.GetHashCode();
      return hash;
    }
    public override string ToString() { return pb::JsonFormatter.ToDiagnosticString(this); }
    public void WriteTo(pb::CodedOutputStream output) { output.WriteRawMessage(this); }
    void pb::IBufferMessage.InternalWriteTo(ref pb::WriteContext output) {
      if (CentralUnitNumber != 0) {
        output.WriteRawTag(8);
        output.WriteInt32(CentralUnitNumber);
      }
      if (ComponentType != 0) {
        output.WriteRawTag(16);
        output.WriteInt32(ComponentType);
      }
      // Load 0 is not written, so to a reader a load of 0 and a missing load are the same thing.
      if (Load != 0) {
        output.WriteRawTag(24);
        output.WriteInt32(Load);
      }
      if (_unknownFields != null) _unknownFields.WriteTo(ref output);
    }
    public int CalculateSize() {
      int size = 0;
      if (CentralUnitNumber != 0) size += 1 + pb::CodedOutputStream.ComputeInt32Size(CentralUnitNumber);
      if (ComponentType != 0) size += 1 + pb::CodedOutputStream.ComputeInt32Size(ComponentType);
      if (Load != 0) size += 1 + pb::CodedOutputStream.ComputeInt32Size(Load);
      if (_unknownFields != null) size += _unknownFields.CalculateSize();
      return size;
    }
    /// <summary>
    /// Non-zero numbers in other replace this address's numbers one by one, so merging a
    /// DeviceAddress with only Load 2 retargets the load while keeping the central unit and
    /// component type.
    /// </summary>
    public void MergeFrom(DeviceAddress other) {
      if (other == null) return;
      if (other.CentralUnitNumber != 0) CentralUnitNumber = other.CentralUnitNumber;
      if (other.ComponentType != 0) ComponentType = other.ComponentType;
      if (other.Load != 0) Load = other.Load;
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
            CentralUnitNumber = input.ReadInt32();
            break;
          }
          case 16: {
            ComponentType = input.ReadInt32();
            break;
          }
          case 24: {
            Load = input.ReadInt32();
            break;
          }
        }
      }
    }
  }

  public sealed partial class RgbValue : pb::IMessage<RgbValue>, pb::IBufferMessage {
    /// <summary>
    /// Holds red, green and blue as ints in fields 1 to 3; the setters do not limit them to any
    /// range. All zeros, black, serializes to zero bytes.
    /// </summary>
    private static readonly pb::MessageParser<RgbValue> _parser = new pb::MessageParser<RgbValue>(() => new RgbValue());
    private pb::UnknownFieldSet _unknownFields;
    public static pb::MessageParser<RgbValue> Parser { get { return _parser; } }
    public static pbr::MessageDescriptor Descriptor {
      // Index 7 in the file descriptor's message list.
      get { return global::be.cyladex.g3.proto.endpoints.SharedMessagesReflection.Descriptor.MessageTypes[7]; }
    }
    pbr::MessageDescriptor pb::IMessage.Descriptor { get { return Descriptor; } }
    public RgbValue() { }
    public RgbValue(RgbValue other) : this() {
      red_ = other.red_;
      green_ = other.green_;
      blue_ = other.blue_;
      _unknownFields = pb::UnknownFieldSet.Clone(other._unknownFields);
    }
    public RgbValue Clone() { return new RgbValue(this); }
    public const int RedFieldNumber = 1;
    private int red_;
    public int Red {
      get { return red_; }
      set { red_ = value; }
    }
    public const int GreenFieldNumber = 2;
    private int green_;
    public int Green {
      get { return green_; }
      set { green_ = value; }
    }
    public const int BlueFieldNumber = 3;
    private int blue_;
    public int Blue {
      get { return blue_; }
      set { blue_ = value; }
    }
    public override bool Equals(object other) { return Equals(other as RgbValue); }
    public bool Equals(RgbValue other) {
      if (ReferenceEquals(other, null)) return false;
      if (ReferenceEquals(other, this)) return true;
      if (Red != other.Red) return false;
      if (Green != other.Green) return false;
      if (Blue != other.Blue) return false;
      return Equals(_unknownFields, other._unknownFields);
    }
    public override int GetHashCode() {
      int hash = 1;
      // Pure red 255 hashes to 1 ^ 255 = 254. Every set channel XORs its own value in, and unset
      // channels add nothing.
      if (Red != 0) hash ^= Red.GetHashCode();
      if (Green != 0) hash ^= Green.GetHashCode();
      if (Blue != 0) hash ^= Blue.GetHashCode();
      if (_unknownFields != null) hash ^= _unknownFields.GetHashCode();
      return hash;
    }
    public override string ToString() { return pb::JsonFormatter.ToDiagnosticString(this); }
    public void WriteTo(pb::CodedOutputStream output) { output.WriteRawMessage(this); }
    void pb::IBufferMessage.InternalWriteTo(ref pb::WriteContext output) {
      if (Red != 0) {
        output.WriteRawTag(8);
        output.WriteInt32(Red);
      }
      if (Green != 0) {
        output.WriteRawTag(16);
        output.WriteInt32(Green);
      }
      if (Blue != 0) {
        output.WriteRawTag(24);
        output.WriteInt32(Blue);
      }
      if (_unknownFields != null) _unknownFields.WriteTo(ref output);
    }
    public int CalculateSize() {
      int size = 0;
      // A channel value of 255 costs 1 + 2 = 3 bytes and one of 100 costs 1 + 1 = 2, so white,
      // with 255 in each channel, takes 9 bytes.
      if (Red != 0) size += 1 + pb::CodedOutputStream.ComputeInt32Size(Red);
      if (Green != 0) size += 1 + pb::CodedOutputStream.ComputeInt32Size(Green);
      if (Blue != 0) size += 1 + pb::CodedOutputStream.ComputeInt32Size(Blue);
      if (_unknownFields != null) size += _unknownFields.CalculateSize();
      return size;
    }
    /// <summary>
    /// A channel of 0 in other keeps this colour's value for that channel, so merging alone cannot
    /// switch a channel off; assigning the property can.
    /// </summary>
    public void MergeFrom(RgbValue other) {
      if (other == null) return;
      if (other.Red != 0) Red = other.Red;
      if (other.Green != 0) Green = other.Green;
      if (other.Blue != 0) Blue = other.Blue;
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
            Red = input.ReadInt32();
            break;
          }
          case 16: {
            Green = input.ReadInt32();
            break;
          }
          case 24: {
            Blue = input.ReadInt32();
            break;
          }
        }
      }
    }
  }

  public sealed partial class Output : pb::IMessage<Output>, pb::IBufferMessage {
    /// <summary>
    /// Describes a command to one device: OutputAddress names the target, Action the operation, and
    /// at most one of eight level members, in fields 3 to 10, gives the value. The level members
    /// share levelOptional_, so setting one, for example TargetLevel, drops whichever member was
    /// set before.
    /// </summary>
    private static readonly pb::MessageParser<Output> _parser = new pb::MessageParser<Output>(() => new Output());
    private pb::UnknownFieldSet _unknownFields;
    public static pb::MessageParser<Output> Parser { get { return _parser; } }
    public static pbr::MessageDescriptor Descriptor {
      // Index 8 in the file descriptor's message list.
      get { return global::be.cyladex.g3.proto.endpoints.SharedMessagesReflection.Descriptor.MessageTypes[8]; }
    }
    pbr::MessageDescriptor pb::IMessage.Descriptor { get { return Descriptor; } }
    public Output() { }
    /// <summary>
    /// Clones OutputAddress deeply, copies Action, and reapplies the selected level member through
    /// its setter so the copy ends up with the same case. Enum and float members are values, so
    /// they need no cloning.
    /// </summary>
    public Output(Output other) : this() {
      outputAddress_ = other.outputAddress_ != null ? other.outputAddress_.Clone() : null;
      action_ = other.action_;
      switch (other.LevelOptionalCase) {
        case LevelOptionalOneofCase.DirectionLevel:
          DirectionLevel = other.DirectionLevel;
          break;
        case LevelOptionalOneofCase.StateLevel:
          StateLevel = other.StateLevel;
          break;
        case LevelOptionalOneofCase.CycleLevel:
          CycleLevel = other.CycleLevel;
          break;
        case LevelOptionalOneofCase.VolumeStateLevel:
          VolumeStateLevel = other.VolumeStateLevel;
          break;
        case LevelOptionalOneofCase.Level:
          Level = other.Level;
          break;
        case LevelOptionalOneofCase.TargetLevel:
          TargetLevel = other.TargetLevel;
          break;
        case LevelOptionalOneofCase.PresetMode:
          PresetMode = other.PresetMode;
          break;
        case LevelOptionalOneofCase.ClimateMode:
          ClimateMode = other.ClimateMode;
          break;
      }
      _unknownFields = pb::UnknownFieldSet.Clone(other._unknownFields);
    }
    public Output Clone() { return new Output(this); }
    public const int OutputAddressFieldNumber = 1;
    /// <summary>
    /// Message fields do have presence: null means absent and is not written, while an empty
    /// DeviceAddress is written as two bytes, 0A 00.
    /// </summary>
    private global::be.cyladex.g3.proto.endpoints.DeviceAddress outputAddress_;
    public global::be.cyladex.g3.proto.endpoints.DeviceAddress OutputAddress {
      get { return outputAddress_; }
      set { outputAddress_ = value; }
    }
    public const int ActionFieldNumber = 2;
    /// <summary>
    /// Action.Set is the default. The hash, writer, size and merge code below all compare against
    /// Set, so a Set action never appears on the wire, and merging an Output whose Action is Set
    /// cannot replace another action. All four comparisons must agree with this initializer.
    /// </summary>
    private global::be.cyladex.g3.proto.endpoints.Action action_ = global::be.cyladex.g3.proto.endpoints.Action.Set;
    public global::be.cyladex.g3.proto.endpoints.Action Action {
      get { return action_; }
      set { action_ = value; }
    }
    public const int DirectionLevelFieldNumber = 3;
    public global::be.cyladex.g3.proto.endpoints.StepDirection DirectionLevel {
      // Returns Up when another member or none is selected. The setter selects DirectionLevel for
      // every value, Up included, so a chosen Up is still written.
      get { return levelOptionalCase_ == LevelOptionalOneofCase.DirectionLevel ? (global::be.cyladex.g3.proto.endpoints.StepDirection) levelOptional_ : global::be.cyladex.g3.proto.endpoints.StepDirection.Up; }
      set { levelOptional_ = value; levelOptionalCase_ = LevelOptionalOneofCase.DirectionLevel; }
    }
    public const int StateLevelFieldNumber = 4;
    public global::be.cyladex.g3.proto.endpoints.State StateLevel {
      // Same pattern: returns Off when StateLevel is not selected, and any assignment, Off
      // included, selects it.
      get { return levelOptionalCase_ == LevelOptionalOneofCase.StateLevel ? (global::be.cyladex.g3.proto.endpoints.State) levelOptional_ : global::be.cyladex.g3.proto.endpoints.State.Off; }
      set { levelOptional_ = value; levelOptionalCase_ = LevelOptionalOneofCase.StateLevel; }
    }
    public const int CycleLevelFieldNumber = 5;
    public global::be.cyladex.g3.proto.endpoints.CycleDirection CycleLevel {
      get { return levelOptionalCase_ == LevelOptionalOneofCase.CycleLevel ? (global::be.cyladex.g3.proto.endpoints.CycleDirection) levelOptional_ : global::be.cyladex.g3.proto.endpoints.CycleDirection.Next; }
      set { levelOptional_ = value; levelOptionalCase_ = LevelOptionalOneofCase.CycleLevel; }
    }
    public const int VolumeStateLevelFieldNumber = 6;
    public global::be.cyladex.g3.proto.endpoints.VolumeStateLevel VolumeStateLevel {
      get { return levelOptionalCase_ == LevelOptionalOneofCase.VolumeStateLevel ? (global::be.cyladex.g3.proto.endpoints.VolumeStateLevel) levelOptional_ : global::be.cyladex.g3.proto.endpoints.VolumeStateLevel.Mute; }
      set { levelOptional_ = value; levelOptionalCase_ = LevelOptionalOneofCase.VolumeStateLevel; }
    }
    public const int LevelFieldNumber = 7;
    public global::be.cyladex.g3.proto.endpoints.Level Level {
      get { return levelOptionalCase_ == LevelOptionalOneofCase.Level ? (global::be.cyladex.g3.proto.endpoints.Level) levelOptional_ : global::be.cyladex.g3.proto.endpoints.Level.Trigger; }
      set { levelOptional_ = value; levelOptionalCase_ = LevelOptionalOneofCase.Level; }
    }
    public const int TargetLevelFieldNumber = 8;
    public float TargetLevel {
      // The float is boxed into the shared slot. The cast unboxes it and is reached only when the
      // case says the slot holds a float, which the setter guarantees.
      get { return levelOptionalCase_ == LevelOptionalOneofCase.TargetLevel ? (float) levelOptional_ : 0F; }
      set { levelOptional_ = value; levelOptionalCase_ = LevelOptionalOneofCase.TargetLevel; }
    }
    public const int PresetModeFieldNumber = 9;
    public global::be.cyladex.g3.proto.endpoints.PresetMode PresetMode {
      get { return levelOptionalCase_ == LevelOptionalOneofCase.PresetMode ? (global::be.cyladex.g3.proto.endpoints.PresetMode) levelOptional_ : global::be.cyladex.g3.proto.endpoints.PresetMode.Undefined; }
      set { levelOptional_ = value; levelOptionalCase_ = LevelOptionalOneofCase.PresetMode; }
    }
    public const int ClimateModeFieldNumber = 10;
    public global::be.cyladex.g3.proto.endpoints.ClimateMode ClimateMode {
      get { return levelOptionalCase_ == LevelOptionalOneofCase.ClimateMode ? (global::be.cyladex.g3.proto.endpoints.ClimateMode) levelOptional_ : global::be.cyladex.g3.proto.endpoints.ClimateMode.Undefined; }
      set { levelOptional_ = value; levelOptionalCase_ = LevelOptionalOneofCase.ClimateMode; }
    }
    /// <summary>
    /// Boxed value of whichever level member is selected. Only the eight setters and
    /// ClearLevelOptional write it, and each of them also sets levelOptionalCase_.
    /// </summary>
    private object levelOptional_;
    /// <summary>
    /// Each case number equals the field number of its member, 3 to 10. The parser's tags encode
    /// the same numbers: tag 24 is field 3, and tag 80 is field 10.
    /// </summary>
    public enum LevelOptionalOneofCase {
      None = 0,
      DirectionLevel = 3,
      StateLevel = 4,
      CycleLevel = 5,
      VolumeStateLevel = 6,
      Level = 7,
      TargetLevel = 8,
      PresetMode = 9,
      ClimateMode = 10,
    }
    private LevelOptionalOneofCase levelOptionalCase_ = LevelOptionalOneofCase.None;
    public LevelOptionalOneofCase LevelOptionalCase { get { return levelOptionalCase_; } }
    /// <summary>
    /// Drops the level member. Every level getter then returns its default, and no level field is
    /// written.
    /// </summary>
    public void ClearLevelOptional() {
      levelOptionalCase_ = LevelOptionalOneofCase.None;
      levelOptional_ = null;
    }
    public override bool Equals(object other) { return Equals(other as Output); }
    /// <summary>
    /// Each level getter gives its default when its member is not selected, so comparing values
    /// alone would equate an Output holding StateLevel Off with one holding no level. The case
    /// comparison that follows separates the two.
    /// </summary>
    public bool Equals(Output other) {
      if (ReferenceEquals(other, null)) return false;
      if (ReferenceEquals(other, this)) return true;
      if (!object.Equals(OutputAddress, other.OutputAddress)) return false;
      if (Action != other.Action) return false;
      if (DirectionLevel != other.DirectionLevel) return false;
      if (StateLevel != other.StateLevel) return false;
      if (CycleLevel != other.CycleLevel) return false;
      if (VolumeStateLevel != other.VolumeStateLevel) return false;
      if (Level != other.Level) return false;
      // Floats are compared by bit pattern, so two identical NaNs count as equal while 0 and
      // negative zero differ, unlike the == operator.
      if (!pbc::ProtobufEqualityComparers.BitwiseSingleEqualityComparer.Equals(TargetLevel, other.TargetLevel)) return false;
      if (PresetMode != other.PresetMode) return false;
      if (ClimateMode != other.ClimateMode) return false;
      if (LevelOptionalCase != other.LevelOptionalCase) return false;
      return Equals(_unknownFields, other._unknownFields);
    }
    public override int GetHashCode() {
      int hash = 1;
      if (outputAddress_ != null) hash ^= OutputAddress.GetHashCode();
      if (Action != global::be.cyladex.g3.proto.endpoints.Action.Set) hash ^= Action.GetHashCode();
      if (levelOptionalCase_ == LevelOptionalOneofCase.DirectionLevel) hash ^= DirectionLevel.GetHashCode();
      if (levelOptionalCase_ == LevelOptionalOneofCase.StateLevel) hash ^= StateLevel.GetHashCode();
      if (levelOptionalCase_ == LevelOptionalOneofCase.CycleLevel) hash ^= CycleLevel.GetHashCode();
      if (levelOptionalCase_ == LevelOptionalOneofCase.VolumeStateLevel) hash ^= VolumeStateLevel.GetHashCode();
      if (levelOptionalCase_ == LevelOptionalOneofCase.Level) hash ^= Level.GetHashCode();
      if (levelOptionalCase_ == LevelOptionalOneofCase.TargetLevel) hash ^= pbc::ProtobufEqualityComparers.BitwiseSingleEqualityComparer.GetHashCode(TargetLevel);
      if (levelOptionalCase_ == LevelOptionalOneofCase.PresetMode) hash ^= PresetMode.GetHashCode();
      if (levelOptionalCase_ == LevelOptionalOneofCase.ClimateMode) hash ^= ClimateMode.GetHashCode();
      // Mixing in the case number keeps default-valued members apart: an Output with only
      // StateLevel Off hashes to 1 ^ 0 ^ 4 = 5, and an empty Output hashes to 1.
      hash ^= (int) levelOptionalCase_;
      if (_unknownFields != null) hash ^= _unknownFields.GetHashCode();
      return hash;
    }
    public override string ToString() { return pb::JsonFormatter.ToDiagnosticString(this); }
    public void WriteTo(pb::CodedOutputStream output) { output.WriteRawMessage(this); }
    /// <summary>
    /// Writes in field-number order. Level members are written whenever selected, whatever their
    /// value, so StateLevel Off appears as 20 00, tag 32 then 0. Action, by contrast, is written
    /// only when it differs from Set.
    /// </summary>
    void pb::IBufferMessage.InternalWriteTo(ref pb::WriteContext output) {
      if (outputAddress_ != null) {
        output.WriteRawTag(10);
        output.WriteMessage(OutputAddress);
      }
      if (Action != global::be.cyladex.g3.proto.endpoints.Action.Set) {
        output.WriteRawTag(16);
        output.WriteEnum((int) Action);
      }
      if (levelOptionalCase_ == LevelOptionalOneofCase.DirectionLevel) {
        output.WriteRawTag(24);
        output.WriteEnum((int) DirectionLevel);
      }
      if (levelOptionalCase_ == LevelOptionalOneofCase.StateLevel) {
        output.WriteRawTag(32);
        output.WriteEnum((int) StateLevel);
      }
      if (levelOptionalCase_ == LevelOptionalOneofCase.CycleLevel) {
        output.WriteRawTag(40);
        output.WriteEnum((int) CycleLevel);
      }
      if (levelOptionalCase_ == LevelOptionalOneofCase.VolumeStateLevel) {
        output.WriteRawTag(48);
        output.WriteEnum((int) VolumeStateLevel);
      }
      if (levelOptionalCase_ == LevelOptionalOneofCase.Level) {
        output.WriteRawTag(56);
        output.WriteEnum((int) Level);
      }
      if (levelOptionalCase_ == LevelOptionalOneofCase.TargetLevel) {
        // Tag 69 is field 8 with wire type 5, (8 << 3) | 5: a four-byte little-endian float rather
        // than a varint.
        output.WriteRawTag(69);
        output.WriteFloat(TargetLevel);
      }
      if (levelOptionalCase_ == LevelOptionalOneofCase.PresetMode) {
        output.WriteRawTag(72);
        output.WriteEnum((int) PresetMode);
      }
      if (levelOptionalCase_ == LevelOptionalOneofCase.ClimateMode) {
        output.WriteRawTag(80);
        output.WriteEnum((int) ClimateMode);
      }
      if (_unknownFields != null) _unknownFields.WriteTo(ref output);
    }
    public int CalculateSize() {
      int size = 0;
      if (outputAddress_ != null) size += 1 + pb::CodedOutputStream.ComputeMessageSize(OutputAddress);
      if (Action != global::be.cyladex.g3.proto.endpoints.Action.Set) size += 1 + pb::CodedOutputStream.ComputeEnumSize((int) Action);
      if (levelOptionalCase_ == LevelOptionalOneofCase.DirectionLevel) size += 1 + pb::CodedOutputStream.ComputeEnumSize((int) DirectionLevel);
      if (levelOptionalCase_ == LevelOptionalOneofCase.StateLevel) size += 1 + pb::CodedOutputStream.ComputeEnumSize((int) StateLevel);
      if (levelOptionalCase_ == LevelOptionalOneofCase.CycleLevel) size += 1 + pb::CodedOutputStream.ComputeEnumSize((int) CycleLevel);
      if (levelOptionalCase_ == LevelOptionalOneofCase.VolumeStateLevel) size += 1 + pb::CodedOutputStream.ComputeEnumSize((int) VolumeStateLevel);
      if (levelOptionalCase_ == LevelOptionalOneofCase.Level) size += 1 + pb::CodedOutputStream.ComputeEnumSize((int) Level);
      // Hence the fixed cost of one tag byte plus four data bytes, whatever the float value.
      if (levelOptionalCase_ == LevelOptionalOneofCase.TargetLevel) size += 1 + 4;
      if (levelOptionalCase_ == LevelOptionalOneofCase.PresetMode) size += 1 + pb::CodedOutputStream.ComputeEnumSize((int) PresetMode);
      if (levelOptionalCase_ == LevelOptionalOneofCase.ClimateMode) size += 1 + pb::CodedOutputStream.ComputeEnumSize((int) ClimateMode);
      if (_unknownFields != null) size += _unknownFields.CalculateSize();
      return size;
    }
    /// <summary>
    /// Merges OutputAddress field by field into the existing one, creating it first when absent.
    /// Copies Action only when it is not Set. Other's selected level member replaces this one's
    /// whatever its value, so merging an Output holding TargetLevel 0 swaps out a StateLevel On for
    /// TargetLevel 0.
    /// </summary>
    public void MergeFrom(Output other) {
      if (other == null) return;
      if (other.outputAddress_ != null) {
        if (outputAddress_ == null) OutputAddress = new global::be.cyladex.g3.proto.endpoints.DeviceAddress();
        OutputAddress.MergeFrom(other.OutputAddress);
      }
      if (other.Action != global::be.cyladex.g3.proto.endpoints.Action.Set) Action = other.Action;
      switch (other.LevelOptionalCase) {
        case LevelOptionalOneofCase.DirectionLevel:
          DirectionLevel = other.DirectionLevel;
          break;
        case LevelOptionalOneofCase.StateLevel:
          StateLevel = other.StateLevel;
          break;
        case LevelOptionalOneofCase.CycleLevel:
          CycleLevel = other.CycleLevel;
          break;
        case LevelOptionalOneofCase.VolumeStateLevel:
          VolumeStateLevel = other.VolumeStateLevel;
          break;
        case LevelOptionalOneofCase.Level:
          Level = other.Level;
          break;
        case LevelOptionalOneofCase.TargetLevel:
          TargetLevel = other.TargetLevel;
          break;
        case LevelOptionalOneofCase.PresetMode:
          PresetMode = other.PresetMode;
          break;
        case LevelOptionalOneofCase.ClimateMode:
          ClimateMode = other.ClimateMode;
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
          // Unlike Address's oneof members, this plain message field is read into the existing
          // OutputAddress, so repeated field-1 entries in one input combine field by field.
          case 10: {
            if (outputAddress_ == null) OutputAddress = new global::be.cyladex.g3.proto.endpoints.DeviceAddress();
            input.ReadMessage(OutputAddress);
            break;
          }
          case 16: {
            // ReadEnum gives the raw number, and the cast keeps it even when Action has no member
            // for it, so the value survives a parse and a rewrite.
            Action = (global::be.cyladex.g3.proto.endpoints.Action) input.ReadEnum();
            break;
          }
          case 24: {
            DirectionLevel = (global::be.cyladex.g3.proto.endpoints.StepDirection) input.ReadEnum();
            break;
          }
          case 32: {
            StateLevel = (global::be.cyladex.g3.proto.endpoints.State) input.ReadEnum();
            break;
          }
          case 40: {
            CycleLevel = (global::be.cyladex.g3.proto.endpoints.CycleDirection) input.ReadEnum();
            break;
          }
          case 48: {
            VolumeStateLevel = (global::be.cyladex.g3.proto.endpoints.VolumeStateLevel) input.ReadEnum();
            break;
          }
          case 56: {
            Level = (global::be.cyladex.g3.proto.endpoints.Level) input.ReadEnum();
            break;
          }
          // Reads the four fixed bytes written under tag 69 and, through the setter, selects
          // TargetLevel.
          case 69: {
            TargetLevel = input.ReadFloat();
            break;
          }
          case 72: {
            PresetMode = (global::be.cyladex.g3.proto.endpoints.PresetMode) input.ReadEnum();
            break;
          }
          case 80: {
            ClimateMode = (global::be.cyladex.g3.proto.endpoints.ClimateMode) input.ReadEnum();
            break;
          }
        }
      }
    }
  }

  public sealed partial class TemperatureUnit : pb::IMessage<TemperatureUnit>, pb::IBufferMessage {
    /// <summary>
    /// Describes how a temperature is shown: a unit from the nested TemperatureType, a free-text
    /// symbol, and a preferred number of decimal places. All three are plain fields, so Kelvin, an
    /// empty symbol and 0 are all defaults that are never written.
    /// </summary>
    private static readonly pb::MessageParser<TemperatureUnit> _parser = new pb::MessageParser<TemperatureUnit>(() => new TemperatureUnit());
    private pb::UnknownFieldSet _unknownFields;
    public static pb::MessageParser<TemperatureUnit> Parser { get { return _parser; } }
    public static pbr::MessageDescriptor Descriptor {
      // Index 10 in the file descriptor's message list.
      get { return global::be.cyladex.g3.proto.endpoints.SharedMessagesReflection.Descriptor.MessageTypes[10]; }
    }
    pbr::MessageDescriptor pb::IMessage.Descriptor { get { return Descriptor; } }
    public TemperatureUnit() { }
    public TemperatureUnit(TemperatureUnit other) : this() {
      temperatureUnit_ = other.temperatureUnit_;
      temperatureUnitSymbol_ = other.temperatureUnitSymbol_;
      preferredDecimalPlace_ = other.preferredDecimalPlace_;
      _unknownFields = pb::UnknownFieldSet.Clone(other._unknownFields);
    }
    public TemperatureUnit Clone() { return new TemperatureUnit(this); }
    public const int TemperatureUnit_FieldNumber = 1;
    /// <summary>
    /// Kelvin is the zero member, so an unset unit reads as Kelvin, not Celsius.
    /// </summary>
    private global::be.cyladex.g3.proto.endpoints.TemperatureUnit.Types.TemperatureType temperatureUnit_ = global::be.cyladex.g3.proto.endpoints.TemperatureUnit.Types.TemperatureType.Kelvin;
    public global::be.cyladex.g3.proto.endpoints.TemperatureUnit.Types.TemperatureType TemperatureUnit_ {
      get { return temperatureUnit_; }
      set { temperatureUnit_ = value; }
    }
    public const int TemperatureUnitSymbolFieldNumber = 2;
    private string temperatureUnitSymbol_ = "";
    public string TemperatureUnitSymbol {
      get { return temperatureUnitSymbol_; }
      // CheckNotNull throws ArgumentNullException on null. This keeps the symbol from ever being
      // null, which the Length checks in the hash, writer, size and merge code rely on.
      set { temperatureUnitSymbol_ = pb::ProtoPreconditions.CheckNotNull(value, "value"); }
    }
    public const int PreferredDecimalPlaceFieldNumber = 3;
    private int preferredDecimalPlace_;
    public int PreferredDecimalPlace {
      get { return preferredDecimalPlace_; }
      set { preferredDecimalPlace_ = value; }
    }
    public override bool Equals(object other) { return Equals(other as TemperatureUnit); }
    public bool Equals(TemperatureUnit other) {
      if (ReferenceEquals(other, null)) return false;
      if (ReferenceEquals(other, this)) return true;
      if (TemperatureUnit_ != other.TemperatureUnit_) return false;
      if (TemperatureUnitSymbol != other.TemperatureUnitSymbol) return false;
      if (PreferredDecimalPlace != other.PreferredDecimalPlace) return false;
      return Equals(_unknownFields, other._unknownFields);
    }
    public override int GetHashCode() {
      int hash = 1;
      if (TemperatureUnit_ != global::be.cyladex.g3.proto.endpoints.TemperatureUnit.Types.TemperatureType.Kelvin) hash ^= TemperatureUnit_.GetHashCode();
      if (TemperatureUnitSymbol.Length != 0) hash ^= TemperatureUnitSymbol.GetHashCode();
      if (PreferredDecimalPlace != 0) hash ^= PreferredDecimalPlace.GetHashCode();
      if (_unknownFields != null) hash ^= _unknownFields.GetHashCode();
      return hash;
    }
    public override string ToString() { return pb::JsonFormatter.ToDiagnosticString(this); }
    public void WriteTo(pb::CodedOutputStream output) { output.WriteRawMessage(this); }
    void pb::IBufferMessage.InternalWriteTo(ref pb::WriteContext output) {
      if (TemperatureUnit_ != global::be.cyladex.g3.proto.endpoints.TemperatureUnit.Types.TemperatureType.Kelvin) {
        output.WriteRawTag(8);
        output.WriteEnum((int) TemperatureUnit_);
      }
      // Strings go out as UTF-8 behind a varint length. The symbol "°C" is three UTF-8 bytes,
      // because ° takes two, so it costs 1 + 1 + 3 = 5 bytes in all.
      if (TemperatureUnitSymbol.Length != 0) {
        output.WriteRawTag(18);
        output.WriteString(TemperatureUnitSymbol);
      }
      if (PreferredDecimalPlace != 0) {
        output.WriteRawTag(24);
        output.WriteInt32(PreferredDecimalPlace);
      }
      if (_unknownFields != null) _unknownFields.WriteTo(ref output);
    }
    public int CalculateSize() {
      int size = 0;
      if (TemperatureUnit_ != global::be.cyladex.g3.proto.endpoints.TemperatureUnit.Types.TemperatureType.Kelvin) size += 1 + pb::CodedOutputStream.ComputeEnumSize((int) TemperatureUnit_);
      if (TemperatureUnitSymbol.Length != 0) size += 1 + pb::CodedOutputStream.ComputeStringSize(TemperatureUnitSymbol);
      if (PreferredDecimalPlace != 0) size += 1 + pb::CodedOutputStream.ComputeInt32Size(PreferredDecimalPlace);
      if (_unknownFields != null) size += _unknownFields.CalculateSize();
      return size;
    }
    public void MergeFrom(TemperatureUnit other) {
      if (other == null) return;
      // Non-default values in other win. An empty symbol in other leaves the current symbol, and a
      // Kelvin unit in other cannot replace Celsius.
      if (other.TemperatureUnit_ != global::be.cyladex.g3.proto.endpoints.TemperatureUnit.Types.TemperatureType.Kelvin) TemperatureUnit_ = other.TemperatureUnit_;
      if (other.TemperatureUnitSymbol.Length != 0) TemperatureUnitSymbol = other.TemperatureUnitSymbol;
      if (other.PreferredDecimalPlace != 0) PreferredDecimalPlace = other.PreferredDecimalPlace;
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
            TemperatureUnit_ = (global::be.cyladex.g3.proto.endpoints.TemperatureUnit.Types.TemperatureType) input.ReadEnum();
            break;
          }
          case 18: {
            TemperatureUnitSymbol = input.ReadString();
            break;
          }
          case 24: {
            PreferredDecimalPlace = input.ReadInt32();
            break;
          }
        }
      }
    }
    public static partial class Types {
      /// <summary>
      /// The numbers are not contiguous: Fahrenheit is 3 and Degrees is 90. A parsed 2 matches no
      /// member and becomes an unnamed TemperatureType value rather than an error.
      /// </summary>
      public enum TemperatureType {
        [pbr::OriginalName("KELVIN")] Kelvin = 0,
        [pbr::OriginalName("CELSIUS")] Celsius = 1,
        [pbr::OriginalName("FAHRENHEIT")] Fahrenheit = 3,
        [pbr::OriginalName("DEGREES")] Degrees = 90,
      }
    }
  }

  public sealed partial class TotalConsumptionUnit : pb::IMessage<TotalConsumptionUnit>, pb::IBufferMessage {
    /// <summary>
    /// Describes how a consumption total is shown: unit, symbol and decimals as plain fields, plus
    /// a material held in a one-member oneof. The oneof gives the material presence, so
    /// MaterialCase tells an explicitly written material apart from none at all.
    /// </summary>
    private static readonly pb::MessageParser<TotalConsumptionUnit> _parser = new pb::MessageParser<TotalConsumptionUnit>(() => new TotalConsumptionUnit());
    private pb::UnknownFieldSet _unknownFields;
    public static pb::MessageParser<TotalConsumptionUnit> Parser { get { return _parser; } }
    public static pbr::MessageDescriptor Descriptor {
      // Index 11 in the file descriptor's message list.
      get { return global::be.cyladex.g3.proto.endpoints.SharedMessagesReflection.Descriptor.MessageTypes[11]; }
    }
    pbr::MessageDescriptor pb::IMessage.Descriptor { get { return Descriptor; } }
    public TotalConsumptionUnit() { }
    /// <summary>
    /// Copies the plain fields, then re-selects the material only if other had one, so the copy's
    /// MaterialCase matches.
    /// </summary>
    public TotalConsumptionUnit(TotalConsumptionUnit other) : this() {
      consumptionUnit_ = other.consumptionUnit_;
      consumptionUnitSymbol_ = other.consumptionUnitSymbol_;
      preferredDecimalPlace_ = other.preferredDecimalPlace_;
      switch (other.MaterialCase) {
        case MaterialOneofCase.ConsumptionMaterial:
          ConsumptionMaterial = other.ConsumptionMaterial;
          break;
      }
      _unknownFields = pb::UnknownFieldSet.Clone(other._unknownFields);
    }
    public TotalConsumptionUnit Clone() { return new TotalConsumptionUnit(this); }
    public const int ConsumptionUnitFieldNumber = 1;
    private global::be.cyladex.g3.proto.endpoints.TotalConsumptionUnit.Types.TotalConsumptionType consumptionUnit_ = global::be.cyladex.g3.proto.endpoints.TotalConsumptionUnit.Types.TotalConsumptionType.WattHour;
    public global::be.cyladex.g3.proto.endpoints.TotalConsumptionUnit.Types.TotalConsumptionType ConsumptionUnit {
      get { return consumptionUnit_; }
      set { consumptionUnit_ = value; }
    }
    public const int ConsumptionUnitSymbolFieldNumber = 2;
    private string consumptionUnitSymbol_ = "";
    public string ConsumptionUnitSymbol {
      get { return consumptionUnitSymbol_; }
      set { consumptionUnitSymbol_ = pb::ProtoPreconditions.CheckNotNull(value, "value"); }
    }
    public const int PreferredDecimalPlaceFieldNumber = 3;
    private int preferredDecimalPlace_;
    public int PreferredDecimalPlace {
      get { return preferredDecimalPlace_; }
      set { preferredDecimalPlace_ = value; }
    }
    public const int ConsumptionMaterialFieldNumber = 4;
    public global::be.cyladex.g3.proto.endpoints.ConsumptionMaterial ConsumptionMaterial {
      // Returns Power when no material is selected. The setter selects the material for any value,
      // so once assigned, even the value the getter would return by default gets written.
      get { return materialCase_ == MaterialOneofCase.ConsumptionMaterial ? (global::be.cyladex.g3.proto.endpoints.ConsumptionMaterial) material_ : global::be.cyladex.g3.proto.endpoints.ConsumptionMaterial.Power; }
      set { material_ = value; materialCase_ = MaterialOneofCase.ConsumptionMaterial; }
    }
    private object material_;
    public enum MaterialOneofCase {
      None = 0,
      ConsumptionMaterial = 4,
    }
    /// <summary>
    /// None until a material is assigned or parsed; ClearMaterial returns it to None.
    /// </summary>
    private MaterialOneofCase materialCase_ = MaterialOneofCase.None;
    public MaterialOneofCase MaterialCase { get { return materialCase_; } }
    public void ClearMaterial() {
      materialCase_ = MaterialOneofCase.None;
      material_ = null;
    }
    public override bool Equals(object other) { return Equals(other as TotalConsumptionUnit); }
    /// <summary>
    /// The MaterialCase comparison separates an unset material from one explicitly set to the
    /// getter's default value, which the value comparison alone cannot do.
    /// </summary>
    public bool Equals(TotalConsumptionUnit other) {
      if (ReferenceEquals(other, null)) return false;
      if (ReferenceEquals(other, this)) return true;
      if (ConsumptionUnit != other.ConsumptionUnit) return false;
      if (ConsumptionUnitSymbol != other.ConsumptionUnitSymbol) return false;
      if (PreferredDecimalPlace != other.PreferredDecimalPlace) return false;
      if (ConsumptionMaterial != other.ConsumptionMaterial) return false;
      if (MaterialCase != other.MaterialCase) return false;
      return Equals(_unknownFields, other._unknownFields);
    }
    public override int GetHashCode() {
      int hash = 1;
      if (ConsumptionUnit != global::be.cyladex.g3.proto.endpoints.TotalConsumptionUnit.Types.TotalConsumptionType.WattHour) hash ^= ConsumptionUnit.GetHashCode();
      if (ConsumptionUnitSymbol.Length != 0) hash ^= ConsumptionUnitSymbol.GetHashCode();
      if (PreferredDecimalPlace != 0) hash ^= PreferredDecimalPlace.GetHashCode();
      if (materialCase_ == MaterialOneofCase.ConsumptionMaterial) hash ^= ConsumptionMaterial.GetHashCode();
      hash ^= (int) materialCase_;
      if (_unknownFields != null) hash ^= _unknownFields.GetHashCode();
      return hash;
    }
    public override string ToString() { return pb::JsonFormatter.ToDiagnosticString(this); }
    public void WriteTo(pb::CodedOutputStream output) { output.WriteRawMessage(this); }
    void pb::IBufferMessage.InternalWriteTo(ref pb::WriteContext output) {
      if (ConsumptionUnit != global::be.cyladex.g3.proto.endpoints.TotalConsumptionUnit.Types.TotalConsumptionType.WattHour) {
        output.WriteRawTag(8);
        output.WriteEnum((int) ConsumptionUnit);
      }
      if (ConsumptionUnitSymbol.Length != 0) {
        output.WriteRawTag(18);
        output.WriteString(ConsumptionUnitSymbol);
      }
      if (PreferredDecimalPlace != 0) {
        output.WriteRawTag(24);
        output.WriteInt32(PreferredDecimalPlace);
      }
      // Written whenever the case is selected, under tag 32, (4 << 3) | 0, regardless of the
      // value.
      if (materialCase_ == MaterialOneofCase.ConsumptionMaterial) {
        output.WriteRawTag(32);
        output.WriteEnum((int) ConsumptionMaterial);
      }
      if (_unknownFields != null) _unknownFields.WriteTo(ref output);
    }
    public int CalculateSize() {
      int size = 0;
      if (ConsumptionUnit != global::be.cyladex.g3.proto.endpoints.TotalConsumptionUnit.Types.TotalConsumptionType.WattHour) size += 1 + pb::CodedOutputStream.ComputeEnumSize((int) ConsumptionUnit);
      if (ConsumptionUnitSymbol.Length != 0) size += 1 + pb::CodedOutputStream.ComputeStringSize(ConsumptionUnitSymbol);
      if (PreferredDecimalPlace != 0) size += 1 + pb::CodedOutputStream.ComputeInt32Size(PreferredDecimalPlace);
      if (materialCase_ == MaterialOneofCase.ConsumptionMaterial) size += 1 + pb::CodedOutputStream.ComputeEnumSize((int) ConsumptionMaterial);
      if (_unknownFields != null) size += _unknownFields.CalculateSize();
      return size;
    }
    public void MergeFrom(TotalConsumptionUnit other) {
      if (other == null) return;
      // A WattHour unit in other does not replace this unit, but other's selected material always
      // replaces this one's.
      if (other.ConsumptionUnit != global::be.cyladex.g3.proto.endpoints.TotalConsumptionUnit.Types.TotalConsumptionType.WattHour) ConsumptionUnit = other.ConsumptionUnit;
      if (other.ConsumptionUnitSymbol.Length != 0) ConsumptionUnitSymbol = other.ConsumptionUnitSymbol;
      if (other.PreferredDecimalPlace != 0) PreferredDecimalPlace = other.PreferredDecimalPlace;
      switch (other.MaterialCase) {
        case MaterialOneofCase.ConsumptionMaterial:
          ConsumptionMaterial = other.ConsumptionMaterial;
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
            ConsumptionUnit = (global::be.cyladex.g3.proto.endpoints.TotalConsumptionUnit.Types.TotalConsumptionType) input.ReadEnum();
            break;
          }
          case 18: {
            ConsumptionUnitSymbol = input.ReadString();
            break;
          }
          case 24: {
            PreferredDecimalPlace = input.ReadInt32();
            break;
          }
          case 32: {
            ConsumptionMaterial = (global::be.cyladex.g3.proto.endpoints.ConsumptionMaterial) input.ReadEnum();
            break;
          }
        }
      }
    }
    public static partial class Types {
      /// <summary>
      /// Sparse numbers: WattHour 0 is the default that is never written, then KiloWattHour 1,
      /// CubicMeter 10 and Generic 90, each fitting in one varint byte.
      /// </summary>
      public enum TotalConsumptionType {
        [pbr::OriginalName("WATT_HOUR")] WattHour = 0,
        [pbr::OriginalName("KILO_WATT_HOUR")] KiloWattHour = 1,
        [pbr::OriginalName("CUBIC_METER")] CubicMeter = 10,
        [pbr::OriginalName("GENERIC")] Generic = 90,
      }
    }
  }

  public sealed partial class TimeUnit : pb::IMessage<TimeUnit>, pb::IBufferMessage {
    /// <summary>
    /// Describes a time unit, its symbol and preferred decimals, laid out like the other unit
    /// messages, with Second as the zero default.
    /// </summary>
    private static readonly pb::MessageParser<TimeUnit> _parser = new pb::MessageParser<TimeUnit>(() => new TimeUnit());
    private pb::UnknownFieldSet _unknownFields;
    public static pb::MessageParser<TimeUnit> Parser { get { return _parser; } }
    public static pbr::MessageDescriptor Descriptor {
      // Index 14 in the file descriptor's message list.
      get { return global::be.cyladex.g3.proto.endpoints.SharedMessagesReflection.Descriptor.MessageTypes[14]; }
    }
    pbr::MessageDescriptor pb::IMessage.Descriptor { get { return Descriptor; } }
    public TimeUnit() { }
    public TimeUnit(TimeUnit other) : this() {
      timeUnit_ = other.timeUnit_;
      timeSymbol_ = other.timeSymbol_;
      preferredDecimalPlace_ = other.preferredDecimalPlace_;
      _unknownFields = pb::UnknownFieldSet.Clone(other._unknownFields);
    }
    public TimeUnit Clone() { return new TimeUnit(this); }
    public const int TimeUnit_FieldNumber = 1;
    private global::be.cyladex.g3.proto.endpoints.TimeUnit.Types.TimeType timeUnit_ = global::be.cyladex.g3.proto.endpoints.TimeUnit.Types.TimeType.Second;
    public global::be.cyladex.g3.proto.endpoints.TimeUnit.Types.TimeType TimeUnit_ {
      get { return timeUnit_; }
      set { timeUnit_ = value; }
    }
    public const int TimeSymbolFieldNumber = 2;
    private string timeSymbol_ = "";
    public string TimeSymbol {
      get { return timeSymbol_; }
      // Rejects null with ArgumentNullException, so TimeSymbol is always a string, possibly empty.
      set { timeSymbol_ = pb::ProtoPreconditions.CheckNotNull(value, "value"); }
    }
    public const int PreferredDecimalPlaceFieldNumber = 3;
    private int preferredDecimalPlace_;
    public int PreferredDecimalPlace {
      get { return preferredDecimalPlace_; }
      set { preferredDecimalPlace_ = value; }
    }
    public override bool Equals(object other) { return Equals(other as TimeUnit); }
    public bool Equals(TimeUnit other) {
      if (ReferenceEquals(other, null)) return false;
      if (ReferenceEquals(other, this)) return true;
      if (TimeUnit_ != other.TimeUnit_) return false;
      if (TimeSymbol != other.TimeSymbol) return false;
      if (PreferredDecimalPlace != other.PreferredDecimalPlace) return false;
      return Equals(_unknownFields, other._unknownFields);
    }
    public override int GetHashCode() {
      int hash = 1;
      if (TimeUnit_ != global::be.cyladex.g3.proto.endpoints.TimeUnit.Types.TimeType.Second) hash ^= TimeUnit_.GetHashCode();
      if (TimeSymbol.Length != 0) hash ^= TimeSymbol.GetHashCode();
      if (PreferredDecimalPlace != 0) hash ^= PreferredDecimalPlace.GetHashCode();
      if (_unknownFields != null) hash ^= _unknownFields.GetHashCode();
      return hash;
    }
    public override string ToString() { return pb::JsonFormatter.ToDiagnosticString(this); }
    public void WriteTo(pb::CodedOutputStream output) { output.WriteRawMessage(this); }
    void pb::IBufferMessage.InternalWriteTo(ref pb::WriteContext output) {
      if (TimeUnit_ != global::be.cyladex.g3.proto.endpoints.TimeUnit.Types.TimeType.Second) {
        output.WriteRawTag(8);
        output.WriteEnum((int) TimeUnit_);
      }
      if (TimeSymbol.Length != 0) {
        output.WriteRawTag(18);
        output.WriteString(TimeSymbol);
      }
      if (PreferredDecimalPlace != 0) {
        output.WriteRawTag(24);
        output.WriteInt32(PreferredDecimalPlace);
      }
      if (_unknownFields != null) _unknownFields.WriteTo(ref output);
    }
    public int CalculateSize() {
      int size = 0;
      if (TimeUnit_ != global::be.cyladex.g3.proto.endpoints.TimeUnit.Types.TimeType.Second) size += 1 + pb::CodedOutputStream.ComputeEnumSize((int) TimeUnit_);
      if (TimeSymbol.Length != 0) size += 1 + pb::CodedOutputStream.ComputeStringSize(TimeSymbol);
      if (PreferredDecimalPlace != 0) size += 1 + pb::CodedOutputStream.ComputeInt32Size(PreferredDecimalPlace);
      if (_unknownFields != null) size += _unknownFields.CalculateSize();
      return size;
    }
    public void MergeFrom(TimeUnit other) {
      if (other == null) return;
      // A Second unit in other cannot replace this unit, since Second is the default that merge
      // skips; an empty symbol or 0 decimals are skipped the same way.
      if (other.TimeUnit_ != global::be.cyladex.g3.proto.endpoints.TimeUnit.Types.TimeType.Second) TimeUnit_ = other.TimeUnit_;
      if (other.TimeSymbol.Length != 0) TimeSymbol = other.TimeSymbol;
      if (other.PreferredDecimalPlace != 0) PreferredDecimalPlace = other.PreferredDecimalPlace;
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
            TimeUnit_ = (global::be.cyladex.g3.proto.endpoints.TimeUnit.Types.TimeType) input.ReadEnum();
            break;
          }
          case 18: {
            TimeSymbol = input.ReadString();
            break;
          }
          case 24: {
            PreferredDecimalPlace = input.ReadInt32();
            break;
          }
        }
      }
    }
    public static partial class Types {
      /// <summary>
      /// Units rise from Second 0 to Month 6 without gaps. Only Second is the unwritten default, so
      /// a unit set to Second looks on the wire exactly like no unit.
      /// </summary>
      public enum TimeType {
        [pbr::OriginalName("SECOND")] Second = 0,
        [pbr::OriginalName("MINUIT")] Minuit = 1,
        [pbr::OriginalName("QUARTER")] Quarter = 2,
        [pbr::OriginalName("HOUR")] Hour = 3,
        [pbr::OriginalName("DAY")] Day = 4,
        [pbr::OriginalName("WEEK")] Week = 5,
        [pbr::OriginalName("MONTH")] Month = 6,
      }
    }
  }

  public sealed partial class HumidityUnit : pb::IMessage<HumidityUnit>, pb::IBufferMessage {
    /// <summary>
    /// Describes a humidity unit, symbol and decimals. HumidityType has only Percentage, which is
    /// also its zero default.
    /// </summary>
    private static readonly pb::MessageParser<HumidityUnit> _parser = new pb::MessageParser<HumidityUnit>(() => new HumidityUnit());
    private pb::UnknownFieldSet _unknownFields;
    public static pb::MessageParser<HumidityUnit> Parser { get { return _parser; } }
    public static pbr::MessageDescriptor Descriptor {
      // Index 15 in the file descriptor's message list.
      get { return global::be.cyladex.g3.proto.endpoints.SharedMessagesReflection.Descriptor.MessageTypes[15]; }
    }
    pbr::MessageDescriptor pb::IMessage.Descriptor { get { return Descriptor; } }
    public HumidityUnit() { }
    public HumidityUnit(HumidityUnit other) : this() {
      humidityUnit_ = other.humidityUnit_;
      humiditySymbol_ = other.humiditySymbol_;
      preferredDecimalPlace_ = other.preferredDecimalPlace_;
      _unknownFields = pb::UnknownFieldSet.Clone(other._unknownFields);
    }
    public HumidityUnit Clone() { return new HumidityUnit(this); }
    public const int HumidityUnit_FieldNumber = 1;
    private global::be.cyladex.g3.proto.endpoints.HumidityUnit.Types.HumidityType humidityUnit_ = global::be.cyladex.g3.proto.endpoints.HumidityUnit.Types.HumidityType.Percentage;
    public global::be.cyladex.g3.proto.endpoints.HumidityUnit.Types.HumidityType HumidityUnit_ {
      get { return humidityUnit_; }
      set { humidityUnit_ = value; }
    }
    public const int HumiditySymbolFieldNumber = 2;
    private string humiditySymbol_ = "";
    public string HumiditySymbol {
      get { return humiditySymbol_; }
      set { humiditySymbol_ = pb::ProtoPreconditions.CheckNotNull(value, "value"); }
    }
    public const int PreferredDecimalPlaceFieldNumber = 3;
    private int preferredDecimalPlace_;
    public int PreferredDecimalPlace {
      get { return preferredDecimalPlace_; }
      set { preferredDecimalPlace_ = value; }
    }
    public override bool Equals(object other) { return Equals(other as HumidityUnit); }
    public bool Equals(HumidityUnit other) {
      if (ReferenceEquals(other, null)) return false;
      if (ReferenceEquals(other, this)) return true;
      if (HumidityUnit_ != other.HumidityUnit_) return false;
      if (HumiditySymbol != other.HumiditySymbol) return false;
      if (PreferredDecimalPlace != other.PreferredDecimalPlace) return false;
      return Equals(_unknownFields, other._unknownFields);
    }
    public override int GetHashCode() {
      int hash = 1;
      if (HumidityUnit_ != global::be.cyladex.g3.proto.endpoints.HumidityUnit.Types.HumidityType.Percentage) hash ^= HumidityUnit_.GetHashCode();
      if (HumiditySymbol.Length != 0) hash ^= HumiditySymbol.GetHashCode();
      if (PreferredDecimalPlace != 0) hash ^= PreferredDecimalPlace.GetHashCode();
      if (_unknownFields != null) hash ^= _unknownFields.GetHashCode();
      return hash;
    }
    public override string ToString() { return pb::JsonFormatter.ToDiagnosticString(this); }
    public void WriteTo(pb::CodedOutputStream output) { output.WriteRawMessage(this); }
    void pb::IBufferMessage.InternalWriteTo(ref pb::WriteContext output) {
      // Percentage is the only named member and equals the default, so this branch writes only
      // when an unnamed number has been stored by a cast; normally the unit field never appears on
      // the wire.
      if (HumidityUnit_ != global::be.cyladex.g3.proto.endpoints.HumidityUnit.Types.HumidityType.Percentage) {
        output.WriteRawTag(8);
        output.WriteEnum((int) HumidityUnit_);
      }
      if (HumiditySymbol.Length != 0) {
        output.WriteRawTag(18);
        output.WriteString(HumiditySymbol);
      }
      if (PreferredDecimalPlace != 0) {
        output.WriteRawTag(24);
        output.WriteInt32(PreferredDecimalPlace);
      }
      if (_unknownFields != null) _unknownFields.WriteTo(ref output);
    }
    public int CalculateSize() {
      int size = 0;
      if (HumidityUnit_ != global::be.cyladex.g3.proto.endpoints.HumidityUnit.Types.HumidityType.Percentage) size += 1 + pb::CodedOutputStream.ComputeEnumSize((int) HumidityUnit_);
      if (HumiditySymbol.Length != 0) size += 1 + pb::CodedOutputStream.ComputeStringSize(HumiditySymbol);
      if (PreferredDecimalPlace != 0) size += 1 + pb::CodedOutputStream.ComputeInt32Size(PreferredDecimalPlace);
      if (_unknownFields != null) size += _unknownFields.CalculateSize();
      return size;
    }
    public void MergeFrom(HumidityUnit other) {
      if (other == null) return;
      // Merges like the other unit messages: only a non-empty symbol, non-zero decimals, or a unit
      // other than Percentage replace this message's values.
      if (other.HumidityUnit_ != global::be.cyladex.g3.proto.endpoints.HumidityUnit.Types.HumidityType.Percentage) HumidityUnit_ = other.HumidityUnit_;
      if (other.HumiditySymbol.Length != 0) HumiditySymbol = other.HumiditySymbol;
      if (other.PreferredDecimalPlace != 0) PreferredDecimalPlace = other.PreferredDecimalPlace;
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
            HumidityUnit_ = (global::be.cyladex.g3.proto.endpoints.HumidityUnit.Types.HumidityType) input.ReadEnum();
            break;
          }
          case 18: {
            HumiditySymbol = input.ReadString();
            break;
          }
          case 24: {
            PreferredDecimalPlace = input.ReadInt32();
            break;
          }
        }
      }
    }
    public static partial class Types {
      public enum HumidityType {
        [pbr::OriginalName("PERCENTAGE")] Percentage = 0,
      }
    }
  }

  public sealed partial class AirQualityUnit : pb::IMessage<AirQualityUnit>, pb::IBufferMessage {
    /// <summary>
    /// Same layout as HumidityUnit. AirQualityType holds only Percentage, the zero default, so in
    /// practice the symbol and decimals carry whatever differs between instances.
    /// </summary>
    private static readonly pb::MessageParser<AirQualityUnit> _parser = new pb::MessageParser<AirQualityUnit>(() => new AirQualityUnit());
    private pb::UnknownFieldSet _unknownFields;
    public static pb::MessageParser<AirQualityUnit> Parser { get { return _parser; } }
    public static pbr::MessageDescriptor Descriptor {
      // Index 16 in the file descriptor's message list.
      get { return global::be.cyladex.g3.proto.endpoints.SharedMessagesReflection.Descriptor.MessageTypes[16]; }
    }
    pbr::MessageDescriptor pb::IMessage.Descriptor { get { return Descriptor; } }
    public AirQualityUnit() { }
    public AirQualityUnit(AirQualityUnit other) : this() {
      airQualityUnit_ = other.airQualityUnit_;
      airQualitySymbol_ = other.airQualitySymbol_;
      preferredDecimalPlace_ = other.preferredDecimalPlace_;
      _unknownFields = pb::UnknownFieldSet.Clone(other._unknownFields);
    }
    public AirQualityUnit Clone() { return new AirQualityUnit(this); }
    public const int AirQualityUnit_FieldNumber = 1;
    private global::be.cyladex.g3.proto.endpoints.AirQualityUnit.Types.AirQualityType airQualityUnit_ = global::be.cyladex.g3.proto.endpoints.AirQualityUnit.Types.AirQualityType.Percentage;
    public global::be.cyladex.g3.proto.endpoints.AirQualityUnit.Types.AirQualityType AirQualityUnit_ {
      get { return airQualityUnit_; }
      set { airQualityUnit_ = value; }
    }
    public const int AirQualitySymbolFieldNumber = 2;
    private string airQualitySymbol_ = "";
    public string AirQualitySymbol {
      get { return airQualitySymbol_; }
      set { airQualitySymbol_ = pb::ProtoPreconditions.CheckNotNull(value, "value"); }
    }
    public const int PreferredDecimalPlaceFieldNumber = 3;
    private int preferredDecimalPlace_;
    public int PreferredDecimalPlace {
      get { return preferredDecimalPlace_; }
      set { preferredDecimalPlace_ = value; }
    }
    public override bool Equals(object other) { return Equals(other as AirQualityUnit); }
    public bool Equals(AirQualityUnit other) {
      if (ReferenceEquals(other, null)) return false;
      if (ReferenceEquals(other, this)) return true;
      if (AirQualityUnit_ != other.AirQualityUnit_) return false;
      if (AirQualitySymbol != other.AirQualitySymbol) return false;
      if (PreferredDecimalPlace != other.PreferredDecimalPlace) return false;
      return Equals(_unknownFields, other._unknownFields);
    }
    public override int GetHashCode() {
      int hash = 1;
      if (AirQualityUnit_ != global::be.cyladex.g3.proto.endpoints.AirQualityUnit.Types.AirQualityType.Percentage) hash ^= AirQualityUnit_.GetHashCode();
      if (AirQualitySymbol.Length != 0) hash ^= AirQualitySymbol.GetHashCode();
      if (PreferredDecimalPlace != 0) hash ^= PreferredDecimalPlace.GetHashCode();
      if (_unknownFields != null) hash ^= _unknownFields.GetHashCode();
      return hash;
    }
    public override string ToString() { return pb::JsonFormatter.ToDiagnosticString(this); }
    public void WriteTo(pb::CodedOutputStream output) { output.WriteRawMessage(this); }
    void pb::IBufferMessage.InternalWriteTo(ref pb::WriteContext output) {
      // Runs only for a unit number with no member, since Percentage, the sole member, is the
      // skipped default.
      if (AirQualityUnit_ != global::be.cyladex.g3.proto.endpoints.AirQualityUnit.Types.AirQualityType.Percentage) {
        output.WriteRawTag(8);
        output.WriteEnum((int) AirQualityUnit_);
      }
      if (AirQualitySymbol.Length != 0) {
        output.WriteRawTag(18);
        output.WriteString(AirQualitySymbol);
      }
      if (PreferredDecimalPlace != 0) {
        output.WriteRawTag(24);
        output.WriteInt32(PreferredDecimalPlace);
      }
      if (_unknownFields != null) _unknownFields.WriteTo(ref output);
    }
    public int CalculateSize() {
      int size = 0;
      if (AirQualityUnit_ != global::be.cyladex.g3.proto.endpoints.AirQualityUnit.Types.AirQualityType.Percentage) size += 1 + pb::CodedOutputStream.ComputeEnumSize((int) AirQualityUnit_);
      if (AirQualitySymbol.Length != 0) size += 1 + pb::CodedOutputStream.ComputeStringSize(AirQualitySymbol);
      if (PreferredDecimalPlace != 0) size += 1 + pb::CodedOutputStream.ComputeInt32Size(PreferredDecimalPlace);
      if (_unknownFields != null) size += _unknownFields.CalculateSize();
      return size;
    }
    public void MergeFrom(AirQualityUnit other) {
      if (other == null) return;
      if (other.AirQualityUnit_ != global::be.cyladex.g3.proto.endpoints.AirQualityUnit.Types.AirQualityType.Percentage) AirQualityUnit_ = other.AirQualityUnit_;
      // Only a non-empty symbol from other replaces this symbol, so merging cannot blank it;
      // assign "" directly for that.
      if (other.AirQualitySymbol.Length != 0) AirQualitySymbol = other.AirQualitySymbol;
      if (other.PreferredDecimalPlace != 0) PreferredDecimalPlace = other.PreferredDecimalPlace;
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
            AirQualityUnit_ = (global::be.cyladex.g3.proto.endpoints.AirQualityUnit.Types.AirQualityType) input.ReadEnum();
            break;
          }
          case 18: {
            AirQualitySymbol = input.ReadString();
            break;
          }
          case 24: {
            PreferredDecimalPlace = input.ReadInt32();
            break;
          }
        }
      }
    }
    public static partial class Types {
      public enum AirQualityType {
        [pbr::OriginalName("PERCENTAGE")] Percentage = 0,
      }
    }
  }

  public sealed partial class AtmosphericPressureUnit : pb::IMessage<AtmosphericPressureUnit>, pb::IBufferMessage {
    /// <summary>
    /// Same layout as the other unit messages, with a single pressure unit, Hectopascal, as both
    /// the only member and the zero default.
    /// </summary>
    private static readonly pb::MessageParser<AtmosphericPressureUnit> _parser = new pb::MessageParser<AtmosphericPressureUnit>(() => new AtmosphericPressureUnit());
    private pb::UnknownFieldSet _unknownFields;
    public static pb::MessageParser<AtmosphericPressureUnit> Parser { get { return _parser; } }
    public static pbr::MessageDescriptor Descriptor {
      // Index 20 in the file descriptor's message list.
      get { return global::be.cyladex.g3.proto.endpoints.SharedMessagesReflection.Descriptor.MessageTypes[20]; }
    }
    pbr::MessageDescriptor pb::IMessage.Descriptor { get { return Descriptor; } }
    public AtmosphericPressureUnit() { }
    public AtmosphericPressureUnit(AtmosphericPressureUnit other) : this() {
      atmosphericUnit_ = other.atmosphericUnit_;
      atmosphericSymbol_ = other.atmosphericSymbol_;
      preferredDecimalPlace_ = other.preferredDecimalPlace_;
      _unknownFields = pb::UnknownFieldSet.Clone(other._unknownFields);
    }
    public AtmosphericPressureUnit Clone() { return new AtmosphericPressureUnit(this); }
    public const int AtmosphericUnitFieldNumber = 1;
    private global::be.cyladex.g3.proto.endpoints.AtmosphericPressureUnit.Types.AtmosphericPressureType atmosphericUnit_ = global::be.cyladex.g3.proto.endpoints.AtmosphericPressureUnit.Types.AtmosphericPressureType.Hectopascal;
    public global::be.cyladex.g3.proto.endpoints.AtmosphericPressureUnit.Types.AtmosphericPressureType AtmosphericUnit {
      get { return atmosphericUnit_; }
      set { atmosphericUnit_ = value; }
    }
    public const int AtmosphericSymbolFieldNumber = 2;
    private string atmosphericSymbol_ = "";
    public string AtmosphericSymbol {
      get { return atmosphericSymbol_; }
      set { atmosphericSymbol_ = pb::ProtoPreconditions.CheckNotNull(value, "value"); }
    }
    public const int PreferredDecimalPlaceFieldNumber = 3;
    private int preferredDecimalPlace_;
    public int PreferredDecimalPlace {
      get { return preferredDecimalPlace_; }
      set { preferredDecimalPlace_ = value; }
    }
    public override bool Equals(object other) { return Equals(other as AtmosphericPressureUnit); }
    public bool Equals(AtmosphericPressureUnit other) {
      if (ReferenceEquals(other, null)) return false;
      if (ReferenceEquals(other, this)) return true;
      if (AtmosphericUnit != other.AtmosphericUnit) return false;
      if (AtmosphericSymbol != other.AtmosphericSymbol) return false;
      if (PreferredDecimalPlace != other.PreferredDecimalPlace) return false;
      return Equals(_unknownFields, other._unknownFields);
    }
    public override int GetHashCode() {
      int hash = 1;
      if (AtmosphericUnit != global::be.cyladex.g3.proto.endpoints.AtmosphericPressureUnit.Types.AtmosphericPressureType.Hectopascal) hash ^= AtmosphericUnit.GetHashCode();
      if (AtmosphericSymbol.Length != 0) hash ^= AtmosphericSymbol.GetHashCode();
      if (PreferredDecimalPlace != 0) hash ^= PreferredDecimalPlace.GetHashCode();
      if (_unknownFields != null) hash ^= _unknownFields.GetHashCode();
      return hash;
    }
    public override string ToString() { return pb::JsonFormatter.ToDiagnosticString(this); }
    public void WriteTo(pb::CodedOutputStream output) { output.WriteRawMessage(this); }
    void pb::IBufferMessage.InternalWriteTo(ref pb::WriteContext output) {
      if (AtmosphericUnit != global::be.cyladex.g3.proto.endpoints.AtmosphericPressureUnit.Types.AtmosphericPressureType.Hectopascal) {
        output.WriteRawTag(8);
        output.WriteEnum((int) AtmosphericUnit);
      }
      if (AtmosphericSymbol.Length != 0) {
        output.WriteRawTag(18);
        output.WriteString(AtmosphericSymbol);
      }
      if (PreferredDecimalPlace != 0) {
        output.WriteRawTag(24);
        output.WriteInt32(PreferredDecimalPlace);
      }
      if (_unknownFields != null) _unknownFields.WriteTo(ref output);
    }
    public int CalculateSize() {
      int size = 0;
      // An empty symbol and 0 decimals make the whole message size 0, so a default
      // AtmosphericPressureUnit nested in another message costs only its tag and a zero length
      // byte.
      if (AtmosphericUnit != global::be.cyladex.g3.proto.endpoints.AtmosphericPressureUnit.Types.AtmosphericPressureType.Hectopascal) size += 1 + pb::CodedOutputStream.ComputeEnumSize((int) AtmosphericUnit);
      if (AtmosphericSymbol.Length != 0) size += 1 + pb::CodedOutputStream.ComputeStringSize(AtmosphericSymbol);
      if (PreferredDecimalPlace != 0) size += 1 + pb::CodedOutputStream.ComputeInt32Size(PreferredDecimalPlace);
      if (_unknownFields != null) size += _unknownFields.CalculateSize();
      return size;
    }
    public void MergeFrom(AtmosphericPressureUnit other) {
      if (other == null) return;
      if (other.AtmosphericUnit != global::be.cyladex.g3.proto.endpoints.AtmosphericPressureUnit.Types.AtmosphericPressureType.Hectopascal) AtmosphericUnit = other.AtmosphericUnit;
      if (other.AtmosphericSymbol.Length != 0) AtmosphericSymbol = other.AtmosphericSymbol;
      if (other.PreferredDecimalPlace != 0) PreferredDecimalPlace = other.PreferredDecimalPlace;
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
            AtmosphericUnit = (global::be.cyladex.g3.proto.endpoints.AtmosphericPressureUnit.Types.AtmosphericPressureType) input.ReadEnum();
            break;
          }
          case 18: {
            AtmosphericSymbol = input.ReadString();
            break;
          }
          case 24: {
            PreferredDecimalPlace = input.ReadInt32();
            break;
          }
        }
      }
    }
    public static partial class Types {
      public enum AtmosphericPressureType {
        [pbr::OriginalName("HECTOPASCAL")] Hectopascal = 0,
      }
    }
  }

  public sealed partial class FineDustUnit : pb::IMessage<FineDustUnit>, pb::IBufferMessage {
    /// <summary>
    /// Same layout again, with MicrogramKubiekMeter as the only fine-dust unit and its zero
    /// default; symbol and decimals are the fields that normally reach the wire.
    /// </summary>
    private static readonly pb::MessageParser<FineDustUnit> _parser = new pb::MessageParser<FineDustUnit>(() => new FineDustUnit());
    private pb::UnknownFieldSet _unknownFields;
    public static pb::MessageParser<FineDustUnit> Parser { get { return _parser; } }
    public static pbr::MessageDescriptor Descriptor {
      // Index 21 in the file descriptor's message list.
      get { return global::be.cyladex.g3.proto.endpoints.SharedMessagesReflection.Descriptor.MessageTypes[21]; }
    }
    pbr::MessageDescriptor pb::IMessage.Descriptor { get { return Descriptor; } }
    public FineDustUnit() { }
    public FineDustUnit(FineDustUnit other) : this() {
      fineDustUnit_ = other.fineDustUnit_;
      fineDustSymbol_ = other.fineDustSymbol_;
      preferredDecimalPlace_ = other.preferredDecimalPlace_;
      _unknownFields = pb::UnknownFieldSet.Clone(other._unknownFields);
    }
    public FineDustUnit Clone() { return new FineDustUnit(this); }
    public const int FineDustUnit_FieldNumber = 1;
    private global::be.cyladex.g3.proto.endpoints.FineDustUnit.Types.FineDustType fineDustUnit_ = global::be.cyladex.g3.proto.endpoints.FineDustUnit.Types.FineDustType.MicrogramKubiekMeter;
    public global::be.cyladex.g3.proto.endpoints.FineDustUnit.Types.FineDustType FineDustUnit_ {
      get { return fineDustUnit_; }
      set { fineDustUnit_ = value; }
    }
    public const int FineDustSymbolFieldNumber = 2;
    private string fineDustSymbol_ = "";
    public string FineDustSymbol {
      get { return fineDustSymbol_; }
      set { fineDustSymbol_ = pb::ProtoPreconditions.CheckNotNull(value, "value"); }
    }
    public const int PreferredDecimalPlaceFieldNumber = 3;
    private int preferredDecimalPlace_;
    public int PreferredDecimalPlace {
      get { return preferredDecimalPlace_; }
      set { preferredDecimalPlace_ = value; }
    }
    public override bool Equals(object other) { return Equals(other as FineDustUnit); }
    public bool Equals(FineDustUnit other) {
      if (ReferenceEquals(other, null)) return false;
      if (ReferenceEquals(other, this)) return true;
      if (FineDustUnit_ != other.FineDustUnit_) return false;
      if (FineDustSymbol != other.FineDustSymbol) return false;
      if (PreferredDecimalPlace != other.PreferredDecimalPlace) return false;
      return Equals(_unknownFields, other._unknownFields);
    }
    public override int GetHashCode() {
      int hash = 1;
      if (FineDustUnit_ != global::be.cyladex.g3.proto.endpoints.FineDustUnit.Types.FineDustType.MicrogramKubiekMeter) hash ^= FineDustUnit_.GetHashCode();
      if (FineDustSymbol.Length != 0) hash ^= FineDustSymbol.GetHashCode();
      if (PreferredDecimalPlace != 0) hash ^= PreferredDecimalPlace.GetHashCode();
      if (_unknownFields != null) hash ^= _unknownFields.GetHashCode();
      return hash;
    }
    public override string ToString() { return pb::JsonFormatter.ToDiagnosticString(this); }
    public void WriteTo(pb::CodedOutputStream output) { output.WriteRawMessage(this); }
    void pb::IBufferMessage.InternalWriteTo(ref pb::WriteContext output) {
      if (FineDustUnit_ != global::be.cyladex.g3.proto.endpoints.FineDustUnit.Types.FineDustType.MicrogramKubiekMeter) {
        output.WriteRawTag(8);
        output.WriteEnum((int) FineDustUnit_);
      }
      if (FineDustSymbol.Length != 0) {
        output.WriteRawTag(18);
        output.WriteString(FineDustSymbol);
      }
      if (PreferredDecimalPlace != 0) {
        output.WriteRawTag(24);
        output.WriteInt32(PreferredDecimalPlace);
      }
      if (_unknownFields != null) _unknownFields.WriteTo(ref output);
    }
    public int CalculateSize() {
      int size = 0;
      if (FineDustUnit_ != global::be.cyladex.g3.proto.endpoints.FineDustUnit.Types.FineDustType.MicrogramKubiekMeter) size += 1 + pb::CodedOutputStream.ComputeEnumSize((int) FineDustUnit_);
      // A two-character ASCII symbol costs 1 + 1 + 2 = 4 bytes, and decimals of 1 add 2 more.
      if (FineDustSymbol.Length != 0) size += 1 + pb::CodedOutputStream.ComputeStringSize(FineDustSymbol);
      if (PreferredDecimalPlace != 0) size += 1 + pb::CodedOutputStream.ComputeInt32Size(PreferredDecimalPlace);
      if (_unknownFields != null) size += _unknownFields.CalculateSize();
      return size;
    }
    public void MergeFrom(FineDustUnit other) {
      if (other == null) return;
      if (other.FineDustUnit_ != global::be.cyladex.g3.proto.endpoints.FineDustUnit.Types.FineDustType.MicrogramKubiekMeter) FineDustUnit_ = other.FineDustUnit_;
      if (other.FineDustSymbol.Length != 0) FineDustSymbol = other.FineDustSymbol;
      if (other.PreferredDecimalPlace != 0) PreferredDecimalPlace = other.PreferredDecimalPlace;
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
            FineDustUnit_ = (global::be.cyladex.g3.proto.endpoints.FineDustUnit.Types.FineDustType) input.ReadEnum();
            break;
          }
          case 18: {
            FineDustSymbol = input.ReadString();
            break;
          }
          case 24: {
            PreferredDecimalPlace = input.ReadInt32();
            break;
          }
        }
      }
    }
    public static partial class Types {
      public enum FineDustType {
        [pbr::OriginalName("MICROGRAM_KUBIEK_METER")] MicrogramKubiekMeter = 0,
      }
    }
  }

  public sealed partial class FileChunk : pb::IMessage<FileChunk>, pb::IBufferMessage {
    /// <summary>
    /// Carries one piece of a file transfer: a sequence number, the raw bytes, a packet type
    /// marking begin, ongoing or end, and an optional name in a one-member oneof. Each chunk is
    /// encoded on its own; nothing here joins chunks or checks their order.
    /// </summary>
    private static readonly pb::MessageParser<FileChunk> _parser = new pb::MessageParser<FileChunk>(() => new FileChunk());
    private pb::UnknownFieldSet _unknownFields;
    public static pb::MessageParser<FileChunk> Parser { get { return _parser; } }
    public static pbr::MessageDescriptor Descriptor {
      // Index 22 in the file descriptor's message list.
      get { return global::be.cyladex.g3.proto.endpoints.SharedMessagesReflection.Descriptor.MessageTypes[22]; }
    }
    pbr::MessageDescriptor pb::IMessage.Descriptor { get { return Descriptor; } }
    public FileChunk() { }
    /// <summary>
    /// ByteString and string are immutable, so the copy can share the chunk and name references;
    /// only the unknown fields are cloned.
    /// </summary>
    public FileChunk(FileChunk other) : this() {
      sequenceId_ = other.sequenceId_;
      fileChunk_ = other.fileChunk_;
      packetType_ = other.packetType_;
      switch (other.FileNameCase) {
        case FileNameOneofCase.Name:
          Name = other.Name;
          break;
      }
      _unknownFields = pb::UnknownFieldSet.Clone(other._unknownFields);
    }
    public FileChunk Clone() { return new FileChunk(this); }
    public const int SequenceIdFieldNumber = 1;
    /// <summary>
    /// Sequence 0 is not written, so a chunk numbered 0 carries no field 1, and a reader gets 0
    /// from the default.
    /// </summary>
    private int sequenceId_;
    public int SequenceId {
      get { return sequenceId_; }
      set { sequenceId_ = value; }
    }
    public const int FileChunk_FieldNumber = 2;
    /// <summary>
    /// Starts as ByteString.Empty rather than null, and the setter rejects null, so Length can
    /// always be read.
    /// </summary>
    private pb::ByteString fileChunk_ = pb::ByteString.Empty;
    public pb::ByteString FileChunk_ {
      get { return fileChunk_; }
      set { fileChunk_ = pb::ProtoPreconditions.CheckNotNull(value, "value"); }
    }
    public const int PacketTypeFieldNumber = 3;
    /// <summary>
    /// Begin is 0 and therefore never written: a Begin chunk has no field 3, and its type comes
    /// from the reader's default.
    /// </summary>
    private global::be.cyladex.g3.proto.endpoints.FileChunk.Types.PacketType packetType_ = global::be.cyladex.g3.proto.endpoints.FileChunk.Types.PacketType.Begin;
    public global::be.cyladex.g3.proto.endpoints.FileChunk.Types.PacketType PacketType {
      get { return packetType_; }
      set { packetType_ = value; }
    }
    public const int NameFieldNumber = 4;
    public string Name {
      // The oneof gives the name presence. Assigning "" still selects Name and writes 22 00, tag
      // 34 then length 0, so a receiver can tell an empty name from none. The setter rejects null.
      get { return fileNameCase_ == FileNameOneofCase.Name ? (string) fileName_ : ""; }
      set { fileName_ = pb::ProtoPreconditions.CheckNotNull(value, "value"); fileNameCase_ = FileNameOneofCase.Name; }
    }
    private object fileName_;
    public enum FileNameOneofCase {
      None = 0,
      Name = 4,
    }
    private FileNameOneofCase fileNameCase_ = FileNameOneofCase.None;
    public FileNameOneofCase FileNameCase { get { return fileNameCase_; } }
    public void ClearFileName() {
      fileNameCase_ = FileNameOneofCase.None;
      fileName_ = null;
    }
    public override bool Equals(object other) { return Equals(other as FileChunk); }
    public bool Equals(FileChunk other) {
      if (ReferenceEquals(other, null)) return false;
      if (ReferenceEquals(other, this)) return true;
      if (SequenceId != other.SequenceId) return false;
      // ByteString's != compares contents rather than references, so two chunks holding equal
      // bytes in different instances compare equal.
      if (FileChunk_ != other.FileChunk_) return false;
      if (PacketType != other.PacketType) return false;
      if (Name != other.Name) return false;
      if (FileNameCase != other.FileNameCase) return false;
      return Equals(_unknownFields, other._unknownFields);
    }
    public override int GetHashCode() {
      int hash = 1;
      if (SequenceId != 0) hash ^= SequenceId.GetHashCode();
      if (FileChunk_.Length != 0) hash ^= FileChunk_.GetHashCode();
      if (PacketType != global::be.cyladex.g3.proto.endpoints.FileChunk.Types.PacketType.Begin) hash ^= PacketType.GetHashCode();
      if (fileNameCase_ == FileNameOneofCase.Name) hash ^= Name.GetHashCode();
      hash ^= (int) fileNameCase_;
      if (_unknownFields != null) hash ^= _unknownFields.GetHashCode();
      return hash;
    }
    public override string ToString() { return pb::JsonFormatter.ToDiagnosticString(this); }
    public void WriteTo(pb::CodedOutputStream output) { output.WriteRawMessage(this); }
    void pb::IBufferMessage.InternalWriteTo(ref pb::WriteContext output) {
      if (SequenceId != 0) {
        output.WriteRawTag(8);
        output.WriteInt32(SequenceId);
      }
      if (FileChunk_.Length != 0) {
        output.WriteRawTag(18);
        // Bytes are length-prefixed: a 1000-byte chunk costs 1 tag byte, 2 length bytes because
        // 1000 exceeds 127, and the 1000 data bytes, 1003 in all.
        output.WriteBytes(FileChunk_);
      }
      if (PacketType != global::be.cyladex.g3.proto.endpoints.FileChunk.Types.PacketType.Begin) {
        output.WriteRawTag(24);
        output.WriteEnum((int) PacketType);
      }
      if (fileNameCase_ == FileNameOneofCase.Name) {
        output.WriteRawTag(34);
        output.WriteString(Name);
      }
      if (_unknownFields != null) _unknownFields.WriteTo(ref output);
    }
    public int CalculateSize() {
      int size = 0;
      if (SequenceId != 0) size += 1 + pb::CodedOutputStream.ComputeInt32Size(SequenceId);
      if (FileChunk_.Length != 0) size += 1 + pb::CodedOutputStream.ComputeBytesSize(FileChunk_);
      if (PacketType != global::be.cyladex.g3.proto.endpoints.FileChunk.Types.PacketType.Begin) size += 1 + pb::CodedOutputStream.ComputeEnumSize((int) PacketType);
      if (fileNameCase_ == FileNameOneofCase.Name) size += 1 + pb::CodedOutputStream.ComputeStringSize(Name);
      if (_unknownFields != null) size += _unknownFields.CalculateSize();
      return size;
    }
    public void MergeFrom(FileChunk other) {
      if (other == null) return;
      if (other.SequenceId != 0) SequenceId = other.SequenceId;
      // A non-empty chunk in other replaces this chunk's bytes wholesale; merging never appends
      // data to data.
      if (other.FileChunk_.Length != 0) FileChunk_ = other.FileChunk_;
      if (other.PacketType != global::be.cyladex.g3.proto.endpoints.FileChunk.Types.PacketType.Begin) PacketType = other.PacketType;
      switch (other.FileNameCase) {
        case FileNameOneofCase.Name:
          Name = other.Name;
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
            SequenceId = input.ReadInt32();
            break;
          }
          case 18: {
            // A second tag 18 in the same input replaces the first payload rather than adding to
            // it.
            FileChunk_ = input.ReadBytes();
            break;
          }
          case 24: {
            PacketType = (global::be.cyladex.g3.proto.endpoints.FileChunk.Types.PacketType) input.ReadEnum();
            break;
          }
          case 34: {
            Name = input.ReadString();
            break;
          }
        }
      }
    }
    public static partial class Types {
      /// <summary>
      /// Begin 0, Ongoing 1 and End 2. Only Begin is the unwritten default.
      /// </summary>
      public enum PacketType {
        [pbr::OriginalName("BEGIN")] Begin = 0,
        [pbr::OriginalName("ONGOING")] Ongoing = 1,
        [pbr::OriginalName("END")] End = 2,
      }
    }
  }

  public sealed partial class ConfigurationInfo : pb::IMessage<ConfigurationInfo>, pb::IBufferMessage {
    /// <summary>
    /// Describes a configuration: an Address, the strings Tds, Name and ProjectId, a
    /// CentralUnitNumber, and an unsigned 64-bit LastEditedSinceEpochInMs. Address in turn holds a
    /// oneof of DeviceAddress or BusAddress, so encoding this message descends two levels.
    /// </summary>
    private static readonly pb::MessageParser<ConfigurationInfo> _parser = new pb::MessageParser<ConfigurationInfo>(() => new ConfigurationInfo());
    private pb::UnknownFieldSet _unknownFields;
    public static pb::MessageParser<ConfigurationInfo> Parser { get { return _parser; } }
    public static pbr::MessageDescriptor Descriptor {
      // Index 23 in the file descriptor's message list.
      get { return global::be.cyladex.g3.proto.endpoints.SharedMessagesReflection.Descriptor.MessageTypes[23]; }
    }
    pbr::MessageDescriptor pb::IMessage.Descriptor { get { return Descriptor; } }
    public ConfigurationInfo() { }
    public ConfigurationInfo(ConfigurationInfo other) : this() {
      // Address is deep-cloned, which in turn clones its selected member; the three strings are
      // immutable and shared.
      address_ = other.address_ != null ? other.address_.Clone() : null;
      tds_ = other.tds_;
      name_ = other.name_;
      projectId_ = other.projectId_;
      centralUnitNumber_ = other.centralUnitNumber_;
      lastEditedSinceEpochInMs_ = other.lastEditedSinceEpochInMs_;
      _unknownFields = pb::UnknownFieldSet.Clone(other._unknownFields);
    }
    public ConfigurationInfo Clone() { return new ConfigurationInfo(this); }
    public const int AddressFieldNumber = 1;
    private global::be.cyladex.g3.proto.endpoints.Address address_;
    public global::be.cyladex.g3.proto.endpoints.Address Address {
      get { return address_; }
      set { address_ = value; }
    }
    public const int TdsFieldNumber = 2;
    private string tds_ = "";
    public string Tds {
      get { return tds_; }
      set { tds_ = pb::ProtoPreconditions.CheckNotNull(value, "value"); }
    }
    public const int NameFieldNumber = 3;
    private string name_ = "";
    public string Name {
      get { return name_; }
      set { name_ = pb::ProtoPreconditions.CheckNotNull(value, "value"); }
    }
    public const int ProjectIdFieldNumber = 4;
    private string projectId_ = "";
    public string ProjectId {
      get { return projectId_; }
      set { projectId_ = pb::ProtoPreconditions.CheckNotNull(value, "value"); }
    }
    public const int CentralUnitNumberFieldNumber = 5;
    private int centralUnitNumber_;
    public int CentralUnitNumber {
      get { return centralUnitNumber_; }
      set { centralUnitNumber_ = value; }
    }
    public const int LastEditedSinceEpochInMsFieldNumber = 6;
    /// <summary>
    /// Unsigned 64-bit and written as a plain varint, up to ten bytes for the largest values; 0 is
    /// never written.
    /// </summary>
    private ulong lastEditedSinceEpochInMs_;
    public ulong LastEditedSinceEpochInMs {
      get { return lastEditedSinceEpochInMs_; }
      set { lastEditedSinceEpochInMs_ = value; }
    }
    public override bool Equals(object other) { return Equals(other as ConfigurationInfo); }
    public bool Equals(ConfigurationInfo other) {
      if (ReferenceEquals(other, null)) return false;
      if (ReferenceEquals(other, this)) return true;
      if (!object.Equals(Address, other.Address)) return false;
      if (Tds != other.Tds) return false;
      if (Name != other.Name) return false;
      if (ProjectId != other.ProjectId) return false;
      if (CentralUnitNumber != other.CentralUnitNumber) return false;
      if (LastEditedSinceEpochInMs != other.LastEditedSinceEpochInMs) return false;
      return Equals(_unknownFields, other._unknownFields);
    }
    public override int GetHashCode() {
      int hash = 1;
      if (address_ != null) hash ^= Address.GetHashCode();
      if (Tds.Length != 0) hash ^= Tds.GetHashCode();
      if (Name.Length != 0) hash ^= Name.GetHashCode();
      if (ProjectId.Length != 0) hash ^= ProjectId.GetHashCode();
      if (CentralUnitNumber != 0) hash ^= CentralUnitNumber.GetHashCode();
      if (LastEditedSinceEpochInMs != 0UL) hash ^= LastEditedSinceEpochInMs.GetHashCode();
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
      if (Tds.Length != 0) {
        output.WriteRawTag(18);
        output.WriteString(Tds);
      }
      if (Name.Length != 0) {
        output.WriteRawTag(26);
        output.WriteString(Name);
      }
      if (ProjectId.Length != 0) {
        output.WriteRawTag(34);
        output.WriteString(ProjectId);
      }
      if (CentralUnitNumber != 0) {
        output.WriteRawTag(40);
        output.WriteInt32(CentralUnitNumber);
      }
      // A value of 300 encodes as 30 AC 02: tag 48, then 300's low seven bits 0x2C with the
      // continuation bit set, then 2.
      if (LastEditedSinceEpochInMs != 0UL) {
        output.WriteRawTag(48);
        output.WriteUInt64(LastEditedSinceEpochInMs);
      }
      if (_unknownFields != null) _unknownFields.WriteTo(ref output);
    }
    public int CalculateSize() {
      int size = 0;
      if (address_ != null) size += 1 + pb::CodedOutputStream.ComputeMessageSize(Address);
      if (Tds.Length != 0) size += 1 + pb::CodedOutputStream.ComputeStringSize(Tds);
      if (Name.Length != 0) size += 1 + pb::CodedOutputStream.ComputeStringSize(Name);
      if (ProjectId.Length != 0) size += 1 + pb::CodedOutputStream.ComputeStringSize(ProjectId);
      if (CentralUnitNumber != 0) size += 1 + pb::CodedOutputStream.ComputeInt32Size(CentralUnitNumber);
      if (LastEditedSinceEpochInMs != 0UL) size += 1 + pb::CodedOutputStream.ComputeUInt64Size(LastEditedSinceEpochInMs);
      if (_unknownFields != null) size += _unknownFields.CalculateSize();
      return size;
    }
    public void MergeFrom(ConfigurationInfo other) {
      if (other == null) return;
      // Merges other's Address into this one, creating it if absent, so Address's own oneof rules
      // apply: a different selected member replaces the current one.
      if (other.address_ != null) {
        if (address_ == null) Address = new global::be.cyladex.g3.proto.endpoints.Address();
        Address.MergeFrom(other.Address);
      }
      if (other.Tds.Length != 0) Tds = other.Tds;
      if (other.Name.Length != 0) Name = other.Name;
      if (other.ProjectId.Length != 0) ProjectId = other.ProjectId;
      if (other.CentralUnitNumber != 0) CentralUnitNumber = other.CentralUnitNumber;
      if (other.LastEditedSinceEpochInMs != 0UL) LastEditedSinceEpochInMs = other.LastEditedSinceEpochInMs;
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
            // Reads into the existing Address when there is one, so repeated field-1 entries in
            // one input combine rather than replace.
            if (address_ == null) Address = new global::be.cyladex.g3.proto.endpoints.Address();
            input.ReadMessage(Address);
            break;
          }
          case 18: {
            Tds = input.ReadString();
            break;
          }
          case 26: {
            Name = input.ReadString();
            break;
          }
          case 34: {
            ProjectId = input.ReadString();
            break;
          }
          case 40: {
            CentralUnitNumber = input.ReadInt32();
            break;
          }
          case 48: {
            LastEditedSinceEpochInMs = input.ReadUInt64();
            break;
          }
        }
      }
    }
  }

  public sealed partial class ConfigurationFileMetaData : pb::IMessage<ConfigurationFileMetaData>, pb::IBufferMessage {
    /// <summary>
    /// Pairs a FileName and an Md5Checksum string with the ConfigurationInfo they describe, in
    /// field 3. Serializing it walks ConfigurationInfo, then Address, then the selected address
    /// member.
    /// </summary>
    private static readonly pb::MessageParser<ConfigurationFileMetaData> _parser = new pb::MessageParser<ConfigurationFileMetaData>(() => new ConfigurationFileMetaData());
    private pb::UnknownFieldSet _unknownFields;
    public static pb::MessageParser<ConfigurationFileMetaData> Parser { get { return _parser; } }
    public static pbr::MessageDescriptor Descriptor {
      // Index 24 in the file descriptor's message list.
      get { return global::be.cyladex.g3.proto.endpoints.SharedMessagesReflection.Descriptor.MessageTypes[24]; }
    }
    pbr::MessageDescriptor pb::IMessage.Descriptor { get { return Descriptor; } }
    public ConfigurationFileMetaData() { }
    public ConfigurationFileMetaData(ConfigurationFileMetaData other) : this() {
      fileName_ = other.fileName_;
      md5Checksum_ = other.md5Checksum_;
      // The nested ConfigurationInfo is cloned, and through it the Address and its selected
      // member, so the copy can be changed without touching the source.
      configurationInfo_ = other.configurationInfo_ != null ? other.configurationInfo_.Clone() : null;
      _unknownFields = pb::UnknownFieldSet.Clone(other._unknownFields);
    }
    public ConfigurationFileMetaData Clone() { return new ConfigurationFileMetaData(this); }
    public const int FileNameFieldNumber = 1;
    private string fileName_ = "";
    public string FileName {
      get { return fileName_; }
      set { fileName_ = pb::ProtoPreconditions.CheckNotNull(value, "value"); }
    }
    public const int Md5ChecksumFieldNumber = 2;
    /// <summary>
    /// Stored and compared as plain text; nothing here computes or verifies a checksum.
    /// </summary>
    private string md5Checksum_ = "";
    public string Md5Checksum {
      get { return md5Checksum_; }
      set { md5Checksum_ = pb::ProtoPreconditions.CheckNotNull(value, "value"); }
    }
    public const int ConfigurationInfoFieldNumber = 3;
    private global::be.cyladex.g3.proto.endpoints.ConfigurationInfo configurationInfo_;
    public global::be.cyladex.g3.proto.endpoints.ConfigurationInfo ConfigurationInfo {
      get { return configurationInfo_; }
      set { configurationInfo_ = value; }
    }
    public override bool Equals(object other) { return Equals(other as ConfigurationFileMetaData); }
    public bool Equals(ConfigurationFileMetaData other) {
      if (ReferenceEquals(other, null)) return false;
      if (ReferenceEquals(other, this)) return true;
      if (FileName != other.FileName) return false;
      if (Md5Checksum != other.Md5Checksum) return false;
      if (!object.Equals(ConfigurationInfo, other.ConfigurationInfo)) return false;
      return Equals(_unknownFields, other._unknownFields);
    }
    public override int GetHashCode() {
      int hash = 1;
      if (FileName.Length != 0) hash ^= FileName.GetHashCode();
      if (Md5Checksum.Length != 0) hash ^= Md5Checksum.GetHashCode();
      if (configurationInfo_ != null) hash ^= ConfigurationInfo.GetHashCode();
      if (_unknownFields != null) hash ^= _unknownFields.GetHashCode();
      return hash;
    }
    public override string ToString() { return pb::JsonFormatter.ToDiagnosticString(this); }
    public void WriteTo(pb::CodedOutputStream output) { output.WriteRawMessage(this); }
    void pb::IBufferMessage.InternalWriteTo(ref pb::WriteContext output) {
      if (FileName.Length != 0) {
        output.WriteRawTag(10);
        output.WriteString(FileName);
      }
      if (Md5Checksum.Length != 0) {
        output.WriteRawTag(18);
        output.WriteString(Md5Checksum);
      }
      // WriteMessage writes the nested message's length, taken from its CalculateSize, before its
      // bytes. Every nested CalculateSize must therefore match its writer exactly, or the length
      // prefix would mislead readers about where the nested message ends.
      if (configurationInfo_ != null) {
        output.WriteRawTag(26);
        output.WriteMessage(ConfigurationInfo);
      }
      if (_unknownFields != null) _unknownFields.WriteTo(ref output);
    }
    public int CalculateSize() {
      int size = 0;
      if (FileName.Length != 0) size += 1 + pb::CodedOutputStream.ComputeStringSize(FileName);
      if (Md5Checksum.Length != 0) size += 1 + pb::CodedOutputStream.ComputeStringSize(Md5Checksum);
      if (configurationInfo_ != null) size += 1 + pb::CodedOutputStream.ComputeMessageSize(ConfigurationInfo);
      if (_unknownFields != null) size += _unknownFields.CalculateSize();
      return size;
    }
    public void MergeFrom(ConfigurationFileMetaData other) {
      if (other == null) return;
      if (other.FileName.Length != 0) FileName = other.FileName;
      if (other.Md5Checksum.Length != 0) Md5Checksum = other.Md5Checksum;
      // Merges ConfigurationInfo recursively, creating it first when absent, while non-empty
      // FileName and Md5Checksum from other simply overwrite.
      if (other.configurationInfo_ != null) {
        if (configurationInfo_ == null) ConfigurationInfo = new global::be.cyladex.g3.proto.endpoints.ConfigurationInfo();
        ConfigurationInfo.MergeFrom(other.ConfigurationInfo);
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
            FileName = input.ReadString();
            break;
          }
          case 18: {
            Md5Checksum = input.ReadString();
            break;
          }
          case 26: {
            // Reads into the existing ConfigurationInfo when present, so repeated field-3 entries
            // combine field by field.
            if (configurationInfo_ == null) ConfigurationInfo = new global::be.cyladex.g3.proto.endpoints.ConfigurationInfo();
            input.ReadMessage(ConfigurationInfo);
            break;
          }
        }
      }
    }
  }

  public sealed partial class UndefinedUnit : pb::IMessage<UndefinedUnit>, pb::IBufferMessage {
    /// <summary>
    /// Has no fields of its own: whatever a parse reads goes to the unknown-field set and is
    /// written back unchanged.
    /// </summary>
    private static readonly pb::MessageParser<UndefinedUnit> _parser = new pb::MessageParser<UndefinedUnit>(() => new UndefinedUnit());
    private pb::UnknownFieldSet _unknownFields;
    public static pb::MessageParser<UndefinedUnit> Parser { get { return _parser; } }
    public static pbr::MessageDescriptor Descriptor {
      // Index 25 in the file descriptor's message list.
      get { return global::be.cyladex.g3.proto.endpoints.SharedMessagesReflection.Descriptor.MessageTypes[25]; }
    }
    pbr::MessageDescriptor pb::IMessage.Descriptor { get { return Descriptor; } }
    public UndefinedUnit() { }
    public UndefinedUnit(UndefinedUnit other) : this() {
      _unknownFields = pb::UnknownFieldSet.Clone(other._unknownFields);
    }
    public UndefinedUnit Clone() { return new UndefinedUnit(this); }
    public override bool Equals(object other) { return Equals(other as UndefinedUnit); }
    /// <summary>
    /// With no fields, two instances are equal exactly when their unknown-field sets are, which
    /// includes two empty instances.
    /// </summary>
    public bool Equals(UndefinedUnit other) {
      if (ReferenceEquals(other, null)) return false;
      if (ReferenceEquals(other, this)) return true;
      return Equals(_unknownFields, other._unknownFields);
    }
    public override int GetHashCode() {
      int hash = 1;
      if (_unknownFields != null) hash ^= _unknownFields.GetHashCode();
      return hash;
    }
    public override string ToString() { return pb::JsonFormatter.ToDiagnosticString(this); }
    public void WriteTo(pb::CodedOutputStream output) { output.WriteRawMessage(this); }
    /// <summary>
    /// An empty instance writes nothing and CalculateSize gives 0. One parsed from 08 01 keeps
    /// those two bytes as an unknown field, writes them back, and reports size 2.
    /// </summary>
    void pb::IBufferMessage.InternalWriteTo(ref pb::WriteContext output) {
      if (_unknownFields != null) _unknownFields.WriteTo(ref output);
    }
    public int CalculateSize() {
      int size = 0;
      if (_unknownFields != null) size += _unknownFields.CalculateSize();
      return size;
    }
    public void MergeFrom(UndefinedUnit other) {
      if (other == null) return;
      _unknownFields = pb::UnknownFieldSet.MergeFrom(_unknownFields, other._unknownFields);
    }
    public void MergeFrom(pb::CodedInputStream input) { input.ReadRawMessage(this); }
    void pb::IBufferMessage.InternalMergeFrom(ref pb::ParseContext input) {
      uint tag;
      while ((tag = input.ReadTag()) != 0) {
        switch(tag) {
          // There is no case to match, so every tag ends up in the unknown-field set.
          default:
            _unknownFields = pb::UnknownFieldSet.MergeFieldFrom(_unknownFields, ref input);
            break;
        }
      }
    }
  }

}

#endregion Designer generated code
