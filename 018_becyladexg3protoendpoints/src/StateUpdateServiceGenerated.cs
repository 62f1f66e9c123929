#pragma warning disable 1591, 0612, 3021, 8981
#region Designer generated code

using grpc = global::Grpc.Core;
using pb = global::Google.Protobuf;
using pbc = global::Google.Protobuf.Collections;
using pbr = global::Google.Protobuf.Reflection;
namespace be.cyladex.g3.proto.endpoints {

  public enum MotorProtection {
    [pbr::OriginalName("NOT_CONFIGURED")] NotConfigured = 0,
    [pbr::OriginalName("IDLE")] Idle = 1,
    [pbr::OriginalName("HOLD")] Hold = 2,
    [pbr::OriginalName("ACTIVE")] Active = 3,
  }

  public enum MotorAutoFunction {
    [pbr::OriginalName("UNDEFINED")] Undefined = 0,
    [pbr::OriginalName("AUTO_IDLE")] AutoIdle = 1,
    [pbr::OriginalName("AUTO_OFF")] AutoOff = 2,
    [pbr::OriginalName("DELAY_UP")] DelayUp = 3,
    [pbr::OriginalName("RUNNING_UP")] RunningUp = 4,
    [pbr::OriginalName("HOLD_UP")] HoldUp = 5,
    [pbr::OriginalName("AUTO_UP")] AutoUp = 6,
    [pbr::OriginalName("DELAY_DOWN")] DelayDown = 7,
    [pbr::OriginalName("RUNNING_DOWN")] RunningDown = 8,
    [pbr::OriginalName("HOLD_DOWN")] HoldDown = 9,
    [pbr::OriginalName("AUTO_DOWN")] AutoDown = 10,
  }

  public enum PlayingState {
    [pbr::OriginalName("PLAYING_STOPPED")] PlayingStopped = 0,
    [pbr::OriginalName("PLAYING")] Playing = 1,
  }

  public enum VolumeState {
    [pbr::OriginalName("NOT_MUTED")] NotMuted = 0,
    [pbr::OriginalName("MUTED")] Muted = 1,
  }

  public enum SourceState {
    [pbr::OriginalName("STOPPED")] Stopped = 0,
    [pbr::OriginalName("PAUSED")] Paused = 1,
    [pbr::OriginalName("SOURCE_PLAYING")] SourcePlaying = 2,
  }

  public sealed partial class ActionTimerResponse : pb::IMessage<ActionTimerResponse>, pb::IBufferMessage {
    private static readonly pb::MessageParser<ActionTimerResponse> _parser = new pb::MessageParser<ActionTimerResponse>(() => new ActionTimerResponse());
    private pb::UnknownFieldSet _unknownFields;
    public static pb::MessageParser<ActionTimerResponse> Parser { get { return _parser; } }
    public static pbr::MessageDescriptor Descriptor {
      get { return global::be.cyladex.g3.proto.endpoints.StateUpdateServiceReflection.Descriptor.MessageTypes[0]; }
    }
    pbr::MessageDescriptor pb::IMessage.Descriptor { get { return Descriptor; } }
    public ActionTimerResponse() { }
    public ActionTimerResponse(ActionTimerResponse other) : this() {
      address_ = other.address_ != null ? other.address_.Clone() : null;
      state_ = other.state_;
      _unknownFields = pb::UnknownFieldSet.Clone(other._unknownFields);
    }
    public ActionTimerResponse Clone() { return new ActionTimerResponse(this); }
    public const int AddressFieldNumber = 1;
    private global::be.cyladex.g3.proto.endpoints.DeviceAddress address_;
    public global::be.cyladex.g3.proto.endpoints.DeviceAddress Address {
      get { return address_; }
      set { address_ = value; }
    }
    public const int StateFieldNumber = 2;
    private global::be.cyladex.g3.proto.endpoints.State state_ = global::be.cyladex.g3.proto.endpoints.State.Off;
    public global::be.cyladex.g3.proto.endpoints.State State {
      get { return state_; }
      set { state_ = value; }
    }
    public override bool Equals(object other) { return Equals(other as ActionTimerResponse); }
    public bool Equals(ActionTimerResponse other) {
      if (ReferenceEquals(other, null)) return false;
      if (ReferenceEquals(other, this)) return true;
      if (!object.Equals(Address, other.Address)) return false;
      if (State != other.State) return false;
      return Equals(_unknownFields, other._unknownFields);
    }
    public override int GetHashCode() {
      int hash = 1;
      if (address_ != null) hash ^= Address.GetHashCode();
      if (State != global::be.cyladex.g3.proto.endpoints.State.Off) hash ^= State.GetHashCode();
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
      if (State != global::be.cyladex.g3.proto.endpoints.State.Off) {
        output.WriteRawTag(16);
        output.WriteEnum((int) State);
      }
      if (_unknownFields != null) _unknownFields.WriteTo(ref output);
    }
    public int CalculateSize() {
      int size = 0;
      if (address_ != null) size += 1 + pb::CodedOutputStream.ComputeMessageSize(Address);
      if (State != global::be.cyladex.g3.proto.endpoints.State.Off) size += 1 + pb::CodedOutputStream.ComputeEnumSize((int) State);
      if (_unknownFields != null) size += _unknownFields.CalculateSize();
      return size;
    }
    public void MergeFrom(ActionTimerResponse other) {
      if (other == null) return;
      if (other.address_ != null) {
        if (address_ == null) Address = new global::be.cyladex.g3.proto.endpoints.DeviceAddress();
        Address.MergeFrom(other.Address);
      }
      if (other.State != global::be.cyladex.g3.proto.endpoints.State.Off) State = other.State;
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
            if (address_ == null) Address = new global::be.cyladex.g3.proto.endpoints.DeviceAddress();
            input.ReadMessage(Address);
            break;
          }
          case 16: {
            State = (global::be.cyladex.g3.proto.endpoints.State) input.ReadEnum();
            break;
          }
        }
      }
    }
  }

  public sealed partial class RelayResponse : pb::IMessage<RelayResponse>, pb::IBufferMessage {
    private static readonly pb::MessageParser<RelayResponse> _parser = new pb::MessageParser<RelayResponse>(() => new RelayResponse());
    private pb::UnknownFieldSet _unknownFields;
    public static pb::MessageParser<RelayResponse> Parser { get { return _parser; } }
    public static pbr::MessageDescriptor Descriptor {
      get { return global::be.cyladex.g3.proto.endpoints.StateUpdateServiceReflection.Descriptor.MessageTypes[1]; }
    }
    pbr::MessageDescriptor pb::IMessage.Descriptor { get { return Descriptor; } }
    public RelayResponse() { }
    public RelayResponse(RelayResponse other) : this() {
      address_ = other.address_ != null ? other.address_.Clone() : null;
      state_ = other.state_;
      _unknownFields = pb::UnknownFieldSet.Clone(other._unknownFields);
    }
    public RelayResponse Clone() { return new RelayResponse(this); }
    public const int AddressFieldNumber = 1;
    private global::be.cyladex.g3.proto.endpoints.DeviceAddress address_;
    public global::be.cyladex.g3.proto.endpoints.DeviceAddress Address {
      get { return address_; }
      set { address_ = value; }
    }
    public const int StateFieldNumber = 2;
    private global::be.cyladex.g3.proto.endpoints.State state_ = global::be.cyladex.g3.proto.endpoints.State.Off;
    public global::be.cyladex.g3.proto.endpoints.State State {
      get { return state_; }
      set { state_ = value; }
    }
    public override bool Equals(object other) { return Equals(other as RelayResponse); }
    public bool Equals(RelayResponse other) {
      if (ReferenceEquals(other, null)) return false;
      if (ReferenceEquals(other, this)) return true;
      if (!object.Equals(Address, other.Address)) return false;
      if (State != other.State) return false;
      return Equals(_unknownFields, other._unknownFields);
    }
    public override int GetHashCode() {
      int hash = 1;
      if (address_ != null) hash ^= Address.GetHashCode();
      if (State != global::be.cyladex.g3.proto.endpoints.State.Off) hash ^= State.GetHashCode();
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
      if (State != global::be.cyladex.g3.proto.endpoints.State.Off) {
        output.WriteRawTag(16);
        output.WriteEnum((int) State);
      }
      if (_unknownFields != null) _unknownFields.WriteTo(ref output);
    }
    public int CalculateSize() {
      int size = 0;
      if (address_ != null) size += 1 + pb::CodedOutputStream.ComputeMessageSize(Address);
      if (State != global::be.cyladex.g3.proto.endpoints.State.Off) size += 1 + pb::CodedOutputStream.ComputeEnumSize((int) State);
      if (_unknownFields != null) size += _unknownFields.CalculateSize();
      return size;
    }
    public void MergeFrom(RelayResponse other) {
      if (other == null) return;
      if (other.address_ != null) {
        if (address_ == null) Address = new global::be.cyladex.g3.proto.endpoints.DeviceAddress();
        Address.MergeFrom(other.Address);
      }
      if (other.State != global::be.cyladex.g3.proto.endpoints.State.Off) State = other.State;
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
            if (address_ == null) Address = new global::be.cyladex.g3.proto.endpoints.DeviceAddress();
            input.ReadMessage(Address);
            break;
          }
          case 16: {
            State = (global::be.cyladex.g3.proto.endpoints.State) input.ReadEnum();
            break;
          }
        }
      }
    }
  }

  public sealed partial class FanExhaustResponse : pb::IMessage<FanExhaustResponse>, pb::IBufferMessage {
    private static readonly pb::MessageParser<FanExhaustResponse> _parser = new pb::MessageParser<FanExhaustResponse>(() => new FanExhaustResponse());
    private pb::UnknownFieldSet _unknownFields;
    public static pb::MessageParser<FanExhaustResponse> Parser { get { return _parser; } }
    public static pbr::MessageDescriptor Descriptor {
      get { return global::be.cyladex.g3.proto.endpoints.StateUpdateServiceReflection.Descriptor.MessageTypes[2]; }
    }
    pbr::MessageDescriptor pb::IMessage.Descriptor { get { return Descriptor; } }
    public FanExhaustResponse() { }
    public FanExhaustResponse(FanExhaustResponse other) : this() {
      address_ = other.address_ != null ? other.address_.Clone() : null;
      state_ = other.state_;
      fanState_ = other.fanState_;
      isFanTimeoutRunning_ = other.isFanTimeoutRunning_;
      _unknownFields = pb::UnknownFieldSet.Clone(other._unknownFields);
    }
    public FanExhaustResponse Clone() { return new FanExhaustResponse(this); }
    public const int AddressFieldNumber = 1;
    private global::be.cyladex.g3.proto.endpoints.DeviceAddress address_;
    public global::be.cyladex.g3.proto.endpoints.DeviceAddress Address {
      get { return address_; }
      set { address_ = value; }
    }
    public const int StateFieldNumber = 2;
    private global::be.cyladex.g3.proto.endpoints.State state_ = global::be.cyladex.g3.proto.endpoints.State.Off;
    public global::be.cyladex.g3.proto.endpoints.State State {
      get { return state_; }
      set { state_ = value; }
    }
    public const int FanStateFieldNumber = 3;
    private global::be.cyladex.g3.proto.endpoints.State fanState_ = global::be.cyladex.g3.proto.endpoints.State.Off;
    public global::be.cyladex.g3.proto.endpoints.State FanState {
      get { return fanState_; }
      set { fanState_ = value; }
    }
    public const int IsFanTimeoutRunningFieldNumber = 4;
    private bool isFanTimeoutRunning_;
    public bool IsFanTimeoutRunning {
      get { return isFanTimeoutRunning_; }
      set { isFanTimeoutRunning_ = value; }
    }
    public override bool Equals(object other) { return Equals(other as FanExhaustResponse); }
    public bool Equals(FanExhaustResponse other) {
      if (ReferenceEquals(other, null)) return false;
      if (ReferenceEquals(other, this)) return true;
      if (!object.Equals(Address, other.Address)) return false;
      if (State != other.State) return false;
      if (FanState != other.FanState) return false;
      if (IsFanTimeoutRunning != other.IsFanTimeoutRunning) return false;
      return Equals(_unknownFields, other._unknownFields);
    }
    public override int GetHashCode() {
      int hash = 1;
      if (address_ != null) hash ^= Address.GetHashCode();
      if (State != global::be.cyladex.g3.proto.endpoints.State.Off) hash ^= State.GetHashCode();
      if (FanState != global::be.cyladex.g3.proto.endpoints.State.Off) hash ^= FanState.GetHashCode();
      if (IsFanTimeoutRunning != false) hash ^= IsFanTimeoutRunning.GetHashCode();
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
      if (State != global::be.cyladex.g3.proto.endpoints.State.Off) {
        output.WriteRawTag(16);
        output.WriteEnum((int) State);
      }
      if (FanState != global::be.cyladex.g3.proto.endpoints.State.Off) {
        output.WriteRawTag(24);
        output.WriteEnum((int) FanState);
      }
      if (IsFanTimeoutRunning != false) {
        output.WriteRawTag(32);
        output.WriteBool(IsFanTimeoutRunning);
      }
      if (_unknownFields != null) _unknownFields.WriteTo(ref output);
    }
    public int CalculateSize() {
      int size = 0;
      if (address_ != null) size += 1 + pb::CodedOutputStream.ComputeMessageSize(Address);
      if (State != global::be.cyladex.g3.proto.endpoints.State.Off) size += 1 + pb::CodedOutputStream.ComputeEnumSize((int) State);
      if (FanState != global::be.cyladex.g3.proto.endpoints.State.Off) size += 1 + pb::CodedOutputStream.ComputeEnumSize((int) FanState);
      if (IsFanTimeoutRunning != false) size += 1 + pb::CodedOutputStream.ComputeBoolSize(IsFanTimeoutRunning);
      if (_unknownFields != null) size += _unknownFields.CalculateSize();
      return size;
    }
    public void MergeFrom(FanExhaustResponse other) {
      if (other == null) return;
      if (other.address_ != null) {
        if (address_ == null) Address = new global::be.cyladex.g3.proto.endpoints.DeviceAddress();
        Address.MergeFrom(other.Address);
      }
      if (other.State != global::be.cyladex.g3.proto.endpoints.State.Off) State = other.State;
      if (other.FanState != global::be.cyladex.g3.proto.endpoints.State.Off) FanState = other.FanState;
      if (other.IsFanTimeoutRunning != false) IsFanTimeoutRunning = other.IsFanTimeoutRunning;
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
            if (address_ == null) Address = new global::be.cyladex.g3.proto.endpoints.DeviceAddress();
            input.ReadMessage(Address);
            break;
          }
          case 16: {
            State = (global::be.cyladex.g3.proto.endpoints.State) input.ReadEnum();
            break;
          }
          case 24: {
            FanState = (global::be.cyladex.g3.proto.endpoints.State) input.ReadEnum();
            break;
          }
          case 32: {
            IsFanTimeoutRunning = input.ReadBool();
            break;
          }
        }
      }
    }
  }

  public sealed partial class StepResponse : pb::IMessage<StepResponse>, pb::IBufferMessage {
    private static readonly pb::MessageParser<StepResponse> _parser = new pb::MessageParser<StepResponse>(() => new StepResponse());
    private pb::UnknownFieldSet _unknownFields;
    public static pb::MessageParser<StepResponse> Parser { get { return _parser; } }
    public static pbr::MessageDescriptor Descriptor {
      get { return global::be.cyladex.g3.proto.endpoints.StateUpdateServiceReflection.Descriptor.MessageTypes[3]; }
    }
    pbr::MessageDescriptor pb::IMessage.Descriptor { get { return Descriptor; } }
    public StepResponse() { }
    public StepResponse(StepResponse other) : this() {
      address_ = other.address_ != null ? other.address_.Clone() : null;
      state_ = other.state_;
      stepPosition_ = other.stepPosition_;
      outputStates_ = other.outputStates_.Clone();
      _unknownFields = pb::UnknownFieldSet.Clone(other._unknownFields);
    }
    public StepResponse Clone() { return new StepResponse(this); }
    public const int AddressFieldNumber = 1;
    private global::be.cyladex.g3.proto.endpoints.DeviceAddress address_;
    public global::be.cyladex.g3.proto.endpoints.DeviceAddress Address {
      get { return address_; }
      set { address_ = value; }
    }
    public const int StateFieldNumber = 2;
    private global::be.cyladex.g3.proto.endpoints.State state_ = global::be.cyladex.g3.proto.endpoints.State.Off;
    public global::be.cyladex.g3.proto.endpoints.State State {
      get { return state_; }
      set { state_ = value; }
    }
    public const int StepPositionFieldNumber = 3;
    private int stepPosition_;
    public int StepPosition {
      get { return stepPosition_; }
      set { stepPosition_ = value; }
    }
    public const int OutputStatesFieldNumber = 4;
    private static readonly pbc::MapField<int, global::be.cyladex.g3.proto.endpoints.State>.Codec _map_outputStates_codec = new pbc::MapField<int, global::be.cyladex.g3.proto.endpoints.State>.Codec(pb::FieldCodec.ForInt32(8, 0), pb::FieldCodec.ForEnum(16, x => (int) x, x => (global::be.cyladex.g3.proto.endpoints.State) x, global::be.cyladex.g3.proto.endpoints.State.Off), 34);
    private readonly pbc::MapField<int, global::be.cyladex.g3.proto.endpoints.State> outputStates_ = new pbc::MapField<int, global::be.cyladex.g3.proto.endpoints.State>();
    public pbc::MapField<int, global::be.cyladex.g3.proto.endpoints.State> OutputStates { get { return outputStates_; } }
    public override bool Equals(object other) { return Equals(other as StepResponse); }
    public bool Equals(StepResponse other) {
      if (ReferenceEquals(other, null)) return false;
      if (ReferenceEquals(other, this)) return true;
      if (!object.Equals(Address, other.Address)) return false;
      if (State != other.State) return false;
      if (StepPosition != other.StepPosition) return false;
      if (!outputStates_.Equals(other.outputStates_)) return false;
      return Equals(_unknownFields, other._unknownFields);
    }
    public override int GetHashCode() {
      int hash = 1;
      if (address_ != null) hash ^= Address.GetHashCode();
      if (State != global::be.cyladex.g3.proto.endpoints.State.Off) hash ^= State.GetHashCode();
      if (StepPosition != 0) hash ^= StepPosition.GetHashCode();
      hash ^= outputStates_.GetHashCode();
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
      if (State != global::be.cyladex.g3.proto.endpoints.State.Off) {
        output.WriteRawTag(16);
        output.WriteEnum((int) State);
      }
      if (StepPosition != 0) {
        output.WriteRawTag(24);
        output.WriteInt32(StepPosition);
      }
      outputStates_.WriteTo(ref output, _map_outputStates_codec);
      if (_unknownFields != null) _unknownFields.WriteTo(ref output);
    }
    public int CalculateSize() {
      int size = 0;
      if (address_ != null) size += 1 + pb::CodedOutputStream.ComputeMessageSize(Address);
      if (State != global::be.cyladex.g3.proto.endpoints.State.Off) size += 1 + pb::CodedOutputStream.ComputeEnumSize((int) State);
      if (StepPosition != 0) size += 1 + pb::CodedOutputStream.ComputeInt32Size(StepPosition);
      size += outputStates_.CalculateSize(_map_outputStates_codec);
      if (_unknownFields != null) size += _unknownFields.CalculateSize();
      return size;
    }
    public void MergeFrom(StepResponse other) {
      if (other == null) return;
      if (other.address_ != null) {
        if (address_ == null) Address = new global::be.cyladex.g3.proto.endpoints.DeviceAddress();
        Address.MergeFrom(other.Address);
      }
      if (other.State != global::be.cyladex.g3.proto.endpoints.State.Off) State = other.State;
      if (other.StepPosition != 0) StepPosition = other.StepPosition;
      outputStates_.Add(other.outputStates_);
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
            if (address_ == null) Address = new global::be.cyladex.g3.proto.endpoints.DeviceAddress();
            input.ReadMessage(Address);
            break;
          }
          case 16: {
            State = (global::be.cyladex.g3.proto.endpoints.State) input.ReadEnum();
            break;
          }
          case 24: {
            StepPosition = input.ReadInt32();
            break;
          }
          case 34: {
            outputStates_.AddEntriesFrom(ref input, _map_outputStates_codec);
            break;
          }
        }
      }
    }
  }

  public sealed partial class DisplayResponse : pb::IMessage<DisplayResponse>, pb::IBufferMessage {
    private static readonly pb::MessageParser<DisplayResponse> _parser = new pb::MessageParser<DisplayResponse>(() => new DisplayResponse());
    private pb::UnknownFieldSet _unknownFields;
    public static pb::MessageParser<DisplayResponse> Parser { get { return _parser; } }
    public static pbr::MessageDescriptor Descriptor {
      get { return global::be.cyladex.g3.proto.endpoints.StateUpdateServiceReflection.Descriptor.MessageTypes[4]; }
    }
    pbr::MessageDescriptor pb::IMessage.Descriptor { get { return Descriptor; } }
    public DisplayResponse() { }
    public DisplayResponse(DisplayResponse other) : this() {
      address_ = other.address_ != null ? other.address_.Clone() : null;
      connectionState_ = other.connectionState_;
      switch (other.DisplayCase) {
        case DisplayOneofCase.OledDisplay:
          OledDisplay = other.OledDisplay.Clone();
          break;
        case DisplayOneofCase.GuiDisplay:
          GuiDisplay = other.GuiDisplay.Clone();
          break;
        case DisplayOneofCase.OpusDisplay:
          OpusDisplay = other.OpusDisplay.Clone();
          break;
      }
      _unknownFields = pb::UnknownFieldSet.Clone(other._unknownFields);
    }
    public DisplayResponse Clone() { return new DisplayResponse(this); }
    public const int AddressFieldNumber = 1;
    private global::be.cyladex.g3.proto.endpoints.DeviceAddress address_;
    public global::be.cyladex.g3.proto.endpoints.DeviceAddress Address {
      get { return address_; }
      set { address_ = value; }
    }
    public const int ConnectionStateFieldNumber = 2;
    private global::be.cyladex.g3.proto.endpoints.ConnectionState connectionState_ = global::be.cyladex.g3.proto.endpoints.ConnectionState.Disconnected;
    public global::be.cyladex.g3.proto.endpoints.ConnectionState ConnectionState {
      get { return connectionState_; }
      set { connectionState_ = value; }
    }
    public const int OledDisplayFieldNumber = 3;
    public global::be.cyladex.g3.proto.endpoints.OledDisplay OledDisplay {
      get { return displayCase_ == DisplayOneofCase.OledDisplay ? (global::be.cyladex.g3.proto.endpoints.OledDisplay) display_ : null; }
      set { display_ = value; displayCase_ = value == null ? DisplayOneofCase.None : DisplayOneofCase.OledDisplay; }
    }
    public const int GuiDisplayFieldNumber = 4;
    public global::be.cyladex.g3.proto.endpoints.GuiDisplay GuiDisplay {
      get { return displayCase_ == DisplayOneofCase.GuiDisplay ? (global::be.cyladex.g3.proto.endpoints.GuiDisplay) display_ : null; }
      set { display_ = value; displayCase_ = value == null ? DisplayOneofCase.None : DisplayOneofCase.GuiDisplay; }
    }
    public const int OpusDisplayFieldNumber = 5;
    public global::be.cyladex.g3.proto.endpoints.OpusDisplay OpusDisplay {
      get { return displayCase_ == DisplayOneofCase.OpusDisplay ? (global::be.cyladex.g3.proto.endpoints.OpusDisplay) display_ : null; }
      set { display_ = value; displayCase_ = value == null ? DisplayOneofCase.None : DisplayOneofCase.OpusDisplay; }
    }
    private object display_;
    public enum DisplayOneofCase {
      None = 0,
      OledDisplay = 3,
      GuiDisplay = 4,
      OpusDisplay = 5,
    }
    private DisplayOneofCase displayCase_ = DisplayOneofCase.None;
    public DisplayOneofCase DisplayCase { get { return displayCase_; } }
    public void ClearDisplay() {
      displayCase_ = DisplayOneofCase.None;
      display_ = null;
    }
    public override bool Equals(object other) { return Equals(other as DisplayResponse); }
    public bool Equals(DisplayResponse other) {
      if (ReferenceEquals(other, null)) return false;
      if (ReferenceEquals(other, this)) return true;
      if (!object.Equals(Address, other.Address)) return false;
      if (ConnectionState != other.ConnectionState) return false;
      if (!object.Equals(OledDisplay, other.OledDisplay)) return false;
      if (!object.Equals(GuiDisplay, other.GuiDisplay)) return false;
      if (!object.Equals(OpusDisplay, other.OpusDisplay)) return false;
      if (DisplayCase != other.DisplayCase) return false;
      return Equals(_unknownFields, other._unknownFields);
    }
    public override int GetHashCode() {
      int hash = 1;
      if (address_ != null) hash ^= Address.GetHashCode();
      if (ConnectionState != global::be.cyladex.g3.proto.endpoints.ConnectionState.Disconnected) hash ^= ConnectionState.GetHashCode();
      if (displayCase_ == DisplayOneofCase.OledDisplay) hash ^= OledDisplay.GetHashCode();
      if (displayCase_ == DisplayOneofCase.GuiDisplay) hash ^= GuiDisplay.GetHashCode();
      if (displayCase_ == DisplayOneofCase.OpusDisplay) hash ^= OpusDisplay.GetHashCode();
      hash ^= (int) displayCase_;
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
      if (ConnectionState != global::be.cyladex.g3.proto.endpoints.ConnectionState.Disconnected) {
        output.WriteRawTag(16);
        output.WriteEnum((int) ConnectionState);
      }
      if (displayCase_ == DisplayOneofCase.OledDisplay) {
        output.WriteRawTag(26);
        output.WriteMessage(OledDisplay);
      }
      if (displayCase_ == DisplayOneofCase.GuiDisplay) {
        output.WriteRawTag(34);
        output.WriteMessage(GuiDisplay);
      }
      if (displayCase_ == DisplayOneofCase.OpusDisplay) {
        output.WriteRawTag(42);
        output.WriteMessage(OpusDisplay);
      }
      if (_unknownFields != null) _unknownFields.WriteTo(ref output);
    }
    public int CalculateSize() {
      int size = 0;
      if (address_ != null) size += 1 + pb::CodedOutputStream.ComputeMessageSize(Address);
      if (ConnectionState != global::be.cyladex.g3.proto.endpoints.ConnectionState.Disconnected) size += 1 + pb::CodedOutputStream.ComputeEnumSize((int) ConnectionState);
      if (displayCase_ == DisplayOneofCase.OledDisplay) size += 1 + pb::CodedOutputStream.ComputeMessageSize(OledDisplay);
      if (displayCase_ == DisplayOneofCase.GuiDisplay) size += 1 + pb::CodedOutputStream.ComputeMessageSize(GuiDisplay);
      if (displayCase_ == DisplayOneofCase.OpusDisplay) size += 1 + pb::CodedOutputStream.ComputeMessageSize(OpusDisplay);
      if (_unknownFields != null) size += _unknownFields.CalculateSize();
      return size;
    }
    public void MergeFrom(DisplayResponse other) {
      if (other == null) return;
      if (other.address_ != null) {
        if (address_ == null) Address = new global::be.cyladex.g3.proto.endpoints.DeviceAddress();
        Address.MergeFrom(other.Address);
      }
      if (other.ConnectionState != global::be.cyladex.g3.proto.endpoints.ConnectionState.Disconnected) ConnectionState = other.ConnectionState;
      switch (other.DisplayCase) {
        case DisplayOneofCase.OledDisplay:
          if (OledDisplay == null) OledDisplay = new global::be.cyladex.g3.proto.endpoints.OledDisplay();
          OledDisplay.MergeFrom(other.OledDisplay);
          break;
        case DisplayOneofCase.GuiDisplay:
          if (GuiDisplay == null) GuiDisplay = new global::be.cyladex.g3.proto.endpoints.GuiDisplay();
          GuiDisplay.MergeFrom(other.GuiDisplay);
          break;
        case DisplayOneofCase.OpusDisplay:
          if (OpusDisplay == null) OpusDisplay = new global::be.cyladex.g3.proto.endpoints.OpusDisplay();
          OpusDisplay.MergeFrom(other.OpusDisplay);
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
            if (address_ == null) Address = new global::be.cyladex.g3.proto.endpoints.DeviceAddress();
            input.ReadMessage(Address);
            break;
          }
          case 16: {
            ConnectionState = (global::be.cyladex.g3.proto.endpoints.ConnectionState) input.ReadEnum();
            break;
          }
          case 26: {
            global::be.cyladex.g3.proto.endpoints.OledDisplay subBuilder = new global::be.cyladex.g3.proto.endpoints.OledDisplay();
            if (displayCase_ == DisplayOneofCase.OledDisplay) subBuilder.MergeFrom(OledDisplay);
            input.ReadMessage(subBuilder);
            OledDisplay = subBuilder;
            break;
          }
          case 34: {
            global::be.cyladex.g3.proto.endpoints.GuiDisplay subBuilder = new global::be.cyladex.g3.proto.endpoints.GuiDisplay();
            if (displayCase_ == DisplayOneofCase.GuiDisplay) subBuilder.MergeFrom(GuiDisplay);
            input.ReadMessage(subBuilder);
            GuiDisplay = subBuilder;
            break;
          }
          case 42: {
            global::be.cyladex.g3.proto.endpoints.OpusDisplay subBuilder = new global::be.cyladex.g3.proto.endpoints.OpusDisplay();
            if (displayCase_ == DisplayOneofCase.OpusDisplay) subBuilder.MergeFrom(OpusDisplay);
            input.ReadMessage(subBuilder);
            OpusDisplay = subBuilder;
            break;
          }
        }
      }
    }
  }

  public sealed partial class OledDisplay : pb::IMessage<OledDisplay>, pb::IBufferMessage {
    private static readonly pb::MessageParser<OledDisplay> _parser = new pb::MessageParser<OledDisplay>(() => new OledDisplay());
    private pb::UnknownFieldSet _unknownFields;
    public static pb::MessageParser<OledDisplay> Parser { get { return _parser; } }
    public static pbr::MessageDescriptor Descriptor {
      get { return global::be.cyladex.g3.proto.endpoints.StateUpdateServiceReflection.Descriptor.MessageTypes[5]; }
    }
    pbr::MessageDescriptor pb::IMessage.Descriptor { get { return Descriptor; } }
    public OledDisplay() { }
    public OledDisplay(OledDisplay other) : this() {
      state_ = other.state_;
      _unknownFields = pb::UnknownFieldSet.Clone(other._unknownFields);
    }
    public OledDisplay Clone() { return new OledDisplay(this); }
    public const int StateFieldNumber = 1;
    private global::be.cyladex.g3.proto.endpoints.State state_ = global::be.cyladex.g3.proto.endpoints.State.Off;
    public global::be.cyladex.g3.proto.endpoints.State State {
      get { return state_; }
      set { state_ = value; }
    }
    public override bool Equals(object other) { return Equals(other as OledDisplay); }
    public bool Equals(OledDisplay other) {
      if (ReferenceEquals(other, null)) return false;
      if (ReferenceEquals(other, this)) return true;
      if (State != other.State) return false;
      return Equals(_unknownFields, other._unknownFields);
    }
    public override int GetHashCode() {
      int hash = 1;
      if (State != global::be.cyladex.g3.proto.endpoints.State.Off) hash ^= State.GetHashCode();
      if (_unknownFields != null) hash ^= _unknownFields.GetHashCode();
      return hash;
    }
    public override string ToString() { return pb::JsonFormatter.ToDiagnosticString(this); }
    public void WriteTo(pb::CodedOutputStream output) { output.WriteRawMessage(this); }
    void pb::IBufferMessage.InternalWriteTo(ref pb::WriteContext output) {
      if (State != global::be.cyladex.g3.proto.endpoints.State.Off) {
        output.WriteRawTag(8);
        output.WriteEnum((int) State);
      }
      if (_unknownFields != null) _unknownFields.WriteTo(ref output);
    }
    public int CalculateSize() {
      int size = 0;
      if (State != global::be.cyladex.g3.proto.endpoints.State.Off) size += 1 + pb::CodedOutputStream.ComputeEnumSize((int) State);
      if (_unknownFields != null) size += _unknownFields.CalculateSize();
      return size;
    }
    public void MergeFrom(OledDisplay other) {
      if (other == null) return;
      if (other.State != global::be.cyladex.g3.proto.endpoints.State.Off) State = other.State;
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
            State = (global::be.cyladex.g3.proto.endpoints.State) input.ReadEnum();
            break;
          }
        }
      }
    }
  }

  public sealed partial class DimmerRunningResponse : pb::IMessage<DimmerRunningResponse>, pb::IBufferMessage {
    private static readonly pb::MessageParser<DimmerRunningResponse> _parser = new pb::MessageParser<DimmerRunningResponse>(() => new DimmerRunningResponse());
    private pb::UnknownFieldSet _unknownFields;
    public static pb::MessageParser<DimmerRunningResponse> Parser { get { return _parser; } }
    public static pbr::MessageDescriptor Descriptor {
      get { return global::be.cyladex.g3.proto.endpoints.StateUpdateServiceReflection.Descriptor.MessageTypes[9]; }
    }
    pbr::MessageDescriptor pb::IMessage.Descriptor { get { return Descriptor; } }
    public DimmerRunningResponse() { }
    public DimmerRunningResponse(DimmerRunningResponse other) : this() {
      address_ = other.address_ != null ? other.address_.Clone() : null;
      initialLevel_ = other.initialLevel_;
      targetLevel_ = other.targetLevel_;
      timeRequiredForOneUnitInMillis_ = other.timeRequiredForOneUnitInMillis_;
      direction_ = other.direction_;
      runningTimeLeft_ = other.runningTimeLeft_;
      _unknownFields = pb::UnknownFieldSet.Clone(other._unknownFields);
    }
    public DimmerRunningResponse Clone() { return new DimmerRunningResponse(this); }
    public const int AddressFieldNumber = 1;
    private global::be.cyladex.g3.proto.endpoints.DeviceAddress address_;
    public global::be.cyladex.g3.proto.endpoints.DeviceAddress Address {
      get { return address_; }
      set { address_ = value; }
    }
    public const int InitialLevelFieldNumber = 2;
    private int initialLevel_;
    public int InitialLevel {
      get { return initialLevel_; }
      set { initialLevel_ = value; }
    }
    public const int TargetLevelFieldNumber = 3;
    private int targetLevel_;
    public int TargetLevel {
      get { return targetLevel_; }
      set { targetLevel_ = value; }
    }
    public const int TimeRequiredForOneUnitInMillisFieldNumber = 4;
    private long timeRequiredForOneUnitInMillis_;
    public long TimeRequiredForOneUnitInMillis {
      get { return timeRequiredForOneUnitInMillis_; }
      set { timeRequiredForOneUnitInMillis_ = value; }
    }
    public const int DirectionFieldNumber = 5;
    private global::be.cyladex.g3.proto.endpoints.LevelDirection direction_ = global::be.cyladex.g3.proto.endpoints.LevelDirection.Decrease;
    public global::be.cyladex.g3.proto.endpoints.LevelDirection Direction {
      get { return direction_; }
      set { direction_ = value; }
    }
    public const int RunningTimeLeftFieldNumber = 6;
    private long runningTimeLeft_;
    public long RunningTimeLeft {
      get { return runningTimeLeft_; }
      set { runningTimeLeft_ = value; }
    }
    public override bool Equals(object other) { return Equals(other as DimmerRunningResponse); }
    public bool Equals(DimmerRunningResponse other) {
      if (ReferenceEquals(other, null)) return false;
      if (ReferenceEquals(other, this)) return true;
      if (!object.Equals(Address, other.Address)) return false;
      if (InitialLevel != other.InitialLevel) return false;
      if (TargetLevel != other.TargetLevel) return false;
      if (TimeRequiredForOneUnitInMillis != other.TimeRequiredForOneUnitInMillis) return false;
      if (Direction != other.Direction) return false;
      if (RunningTimeLeft != other.RunningTimeLeft) return false;
      return Equals(_unknownFields, other._unknownFields);
    }
    public override int GetHashCode() {
      int hash = 1;
      if (address_ != null) hash ^= Address.GetHashCode();
      if (InitialLevel != 0) hash ^= InitialLevel.GetHashCode();
      if (TargetLevel != 0) hash ^= TargetLevel.GetHashCode();
      if (TimeRequiredForOneUnitInMillis != 0L) hash ^= TimeRequiredForOneUnitInMillis.GetHashCode();
      if (Direction != global::be.cyladex.g3.proto.endpoints.LevelDirection.Decrease) hash ^= Direction.GetHashCode();
      if (RunningTimeLeft != 0L) hash ^= RunningTimeLeft.GetHashCode();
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
      if (InitialLevel != 0) {
        output.WriteRawTag(16);
        output.WriteInt32(InitialLevel);
      }
      if (TargetLevel != 0) {
        output.WriteRawTag(24);
        output.WriteInt32(TargetLevel);
      }
      if (TimeRequiredForOneUnitInMillis != 0L) {
        output.WriteRawTag(32);
        output.WriteInt64(TimeRequiredForOneUnitInMillis);
      }
      if (Direction != global::be.cyladex.g3.proto.endpoints.LevelDirection.Decrease) {
        output.WriteRawTag(40);
        output.WriteEnum((int) Direction);
      }
      if (RunningTimeLeft != 0L) {
        output.WriteRawTag(48);
        output.WriteInt64(RunningTimeLeft);
      }
      if (_unknownFields != null) _unknownFields.WriteTo(ref output);
    }
    public int CalculateSize() {
      int size = 0;
      if (address_ != null) size += 1 + pb::CodedOutputStream.ComputeMessageSize(Address);
      if (InitialLevel != 0) size += 1 + pb::CodedOutputStream.ComputeInt32Size(InitialLevel);
      if (TargetLevel != 0) size += 1 + pb::CodedOutputStream.ComputeInt32Size(TargetLevel);
      if (TimeRequiredForOneUnitInMillis != 0L) size += 1 + pb::CodedOutputStream.ComputeInt64Size(TimeRequiredForOneUnitInMillis);
      if (Direction != global::be.cyladex.g3.proto.endpoints.LevelDirection.Decrease) size += 1 + pb::CodedOutputStream.ComputeEnumSize((int) Direction);
      if (RunningTimeLeft != 0L) size += 1 + pb::CodedOutputStream.ComputeInt64Size(RunningTimeLeft);
      if (_unknownFields != null) size += _unknownFields.CalculateSize();
      return size;
    }
    public void MergeFrom(DimmerRunningResponse other) {
      if (other == null) return;
      if (other.address_ != null) {
        if (address_ == null) Address = new global::be.cyladex.g3.proto.endpoints.DeviceAddress();
        Address.MergeFrom(other.Address);
      }
      if (other.InitialLevel != 0) InitialLevel = other.InitialLevel;
      if (other.TargetLevel != 0) TargetLevel = other.TargetLevel;
      if (other.TimeRequiredForOneUnitInMillis != 0L) TimeRequiredForOneUnitInMillis = other.TimeRequiredForOneUnitInMillis;
      if (other.Direction != global::be.cyladex.g3.proto.endpoints.LevelDirection.Decrease) Direction = other.Direction;
      if (other.RunningTimeLeft != 0L) RunningTimeLeft = other.RunningTimeLeft;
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
            if (address_ == null) Address = new global::be.cyladex.g3.proto.endpoints.DeviceAddress();
            input.ReadMessage(Address);
            break;
          }
          case 16: {
            InitialLevel = input.ReadInt32();
            break;
          }
          case 24: {
            TargetLevel = input.ReadInt32();
            break;
          }
          case 32: {
            TimeRequiredForOneUnitInMillis = input.ReadInt64();
            break;
          }
          case 40: {
            Direction = (global::be.cyladex.g3.proto.endpoints.LevelDirection) input.ReadEnum();
            break;
          }
          case 48: {
            RunningTimeLeft = input.ReadInt64();
            break;
          }
        }
      }
    }
  }

  public sealed partial class MotorIdleResponse : pb::IMessage<MotorIdleResponse>, pb::IBufferMessage {
    private static readonly pb::MessageParser<MotorIdleResponse> _parser = new pb::MessageParser<MotorIdleResponse>(() => new MotorIdleResponse());
    private pb::UnknownFieldSet _unknownFields;
    public static pb::MessageParser<MotorIdleResponse> Parser { get { return _parser; } }
    public static pbr::MessageDescriptor Descriptor {
      get { return global::be.cyladex.g3.proto.endpoints.StateUpdateServiceReflection.Descriptor.MessageTypes[10]; }
    }
    pbr::MessageDescriptor pb::IMessage.Descriptor { get { return Descriptor; } }
    public MotorIdleResponse() { }
    public MotorIdleResponse(MotorIdleResponse other) : this() {
      address_ = other.address_ != null ? other.address_.Clone() : null;
      position_ = other.position_;
      windProtection_ = other.windProtection_;
      autoFunction_ = other.autoFunction_;
      preferredDownPosition_ = other.preferredDownPosition_;
      preferredUpPosition_ = other.preferredUpPosition_;
      lastDirection_ = other.lastDirection_;
      _unknownFields = pb::UnknownFieldSet.Clone(other._unknownFields);
    }
    public MotorIdleResponse Clone() { return new MotorIdleResponse(this); }
    public const int AddressFieldNumber = 1;
    private global::be.cyladex.g3.proto.endpoints.DeviceAddress address_;
    public global::be.cyladex.g3.proto.endpoints.DeviceAddress Address {
      get { return address_; }
      set { address_ = value; }
    }
    public const int PositionFieldNumber = 2;
    private int position_;
    public int Position {
      get { return position_; }
      set { position_ = value; }
    }
    public const int WindProtectionFieldNumber = 3;
    private global::be.cyladex.g3.proto.endpoints.MotorProtection windProtection_ = global::be.cyladex.g3.proto.endpoints.MotorProtection.NotConfigured;
    public global::be.cyladex.g3.proto.endpoints.MotorProtection WindProtection {
      get { return windProtection_; }
      set { windProtection_ = value; }
    }
    public const int AutoFunctionFieldNumber = 4;
    private global::be.cyladex.g3.proto.endpoints.MotorAutoFunction autoFunction_ = global::be.cyladex.g3.proto.endpoints.MotorAutoFunction.Undefined;
    public global::be.cyladex.g3.proto.endpoints.MotorAutoFunction AutoFunction {
      get { return autoFunction_; }
      set { autoFunction_ = value; }
    }
    public const int PreferredDownPositionFieldNumber = 5;
    private int preferredDownPosition_;
    public int PreferredDownPosition {
      get { return preferredDownPosition_; }
      set { preferredDownPosition_ = value; }
    }
    public const int PreferredUpPositionFieldNumber = 6;
    private int preferredUpPosition_;
    public int PreferredUpPosition {
      get { return preferredUpPosition_; }
      set { preferredUpPosition_ = value; }
    }
    public const int LastDirectionFieldNumber = 7;
    private global::be.cyladex.g3.proto.endpoints.MotorDirection lastDirection_ = global::be.cyladex.g3.proto.endpoints.MotorDirection.Open;
    public global::be.cyladex.g3.proto.endpoints.MotorDirection LastDirection {
      get { return lastDirection_; }
      set { lastDirection_ = value; }
    }
    public override bool Equals(object other) { return Equals(other as MotorIdleResponse); }
    public bool Equals(MotorIdleResponse other) {
      if (ReferenceEquals(other, null)) return false;
      if (ReferenceEquals(other, this)) return true;
      if (!object.Equals(Address, other.Address)) return false;
      if (Position != other.Position) return false;
      if (WindProtection != other.WindProtection) return false;
      if (AutoFunction != other.AutoFunction) return false;
      if (PreferredDownPosition != other.PreferredDownPosition) return false;
      if (PreferredUpPosition != other.PreferredUpPosition) return false;
      if (LastDirection != other.LastDirection) return false;
      return Equals(_unknownFields, other._unknownFields);
    }
    public override int GetHashCode() {
      int hash = 1;
      if (address_ != null) hash ^= Address.GetHashCode();
      if (Position != 0) hash ^= Position.GetHashCode();
      if (WindProtection != global::be.cyladex.g3.proto.endpoints.MotorProtection.NotConfigured) hash ^= WindProtection.GetHashCode();
      if (AutoFunction != global::be.cyladex.g3.proto.endpoints.MotorAutoFunction.Undefined) hash ^= AutoFunction.GetHashCode();
      if (PreferredDownPosition != 0) hash ^= PreferredDownPosition.GetHashCode();
      if (PreferredUpPosition != 0) hash ^= PreferredUpPosition.GetHashCode();
      if (LastDirection != global::be.cyladex.g3.proto.endpoints.MotorDirection.Open) hash ^= LastDirection.GetHashCode();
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
      if (Position != 0) {
        output.WriteRawTag(16);
        output.WriteInt32(Position);
      }
      if (WindProtection != global::be.cyladex.g3.proto.endpoints.MotorProtection.NotConfigured) {
        output.WriteRawTag(24);
        output.WriteEnum((int) WindProtection);
      }
      if (AutoFunction != global::be.cyladex.g3.proto.endpoints.MotorAutoFunction.Undefined) {
        output.WriteRawTag(32);
        output.WriteEnum((int) AutoFunction);
      }
      if (PreferredDownPosition != 0) {
        output.WriteRawTag(40);
        output.WriteInt32(PreferredDownPosition);
      }
      if (PreferredUpPosition != 0) {
        output.WriteRawTag(48);
        output.WriteInt32(PreferredUpPosition);
      }
      if (LastDirection != global::be.cyladex.g3.proto.endpoints.MotorDirection.Open) {
        output.WriteRawTag(56);
        output.WriteEnum((int) LastDirection);
      }
      if (_unknownFields != null) _unknownFields.WriteTo(ref output);
    }
    public int CalculateSize() {
      int size = 0;
      if (address_ != null) size += 1 + pb::CodedOutputStream.ComputeMessageSize(Address);
      if (Position != 0) size += 1 + pb::CodedOutputStream.ComputeInt32Size(Position);
      if (WindProtection != global::be.cyladex.g3.proto.endpoints.MotorProtection.NotConfigured) size += 1 + pb::CodedOutputStream.ComputeEnumSize((int) WindProtection);
      if (AutoFunction != global::be.cyladex.g3.proto.endpoints.MotorAutoFunction.Undefined) size += 1 + pb::CodedOutputStream.ComputeEnumSize((int) AutoFunction);
      if (PreferredDownPosition != 0) size += 1 + pb::CodedOutputStream.ComputeInt32Size(PreferredDownPosition);
      if (PreferredUpPosition != 0) size += 1 + pb::CodedOutputStream.ComputeInt32Size(PreferredUpPosition);
      if (LastDirection != global::be.cyladex.g3.proto.endpoints.MotorDirection.Open) size += 1 + pb::CodedOutputStream.ComputeEnumSize((int) LastDirection);
      if (_unknownFields != null) size += _unknownFields.CalculateSize();
      return size;
    }
    public void MergeFrom(MotorIdleResponse other) {
      if (other == null) return;
      if (other.address_ != null) {
        if (address_ == null) Address = new global::be.cyladex.g3.proto.endpoints.DeviceAddress();
        Address.MergeFrom(other.Address);
      }
      if (other.Position != 0) Position = other.Position;
      if (other.WindProtection != global::be.cyladex.g3.proto.endpoints.MotorProtection.NotConfigured) WindProtection = other.WindProtection;
      if (other.AutoFunction != global::be.cyladex.g3.proto.endpoints.MotorAutoFunction.Undefined) AutoFunction = other.AutoFunction;
      if (other.PreferredDownPosition != 0) PreferredDownPosition = other.PreferredDownPosition;
      if (other.PreferredUpPosition != 0) PreferredUpPosition = other.PreferredUpPosition;
      if (other.LastDirection != global::be.cyladex.g3.proto.endpoints.MotorDirection.Open) LastDirection = other.LastDirection;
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
            if (address_ == null) Address = new global::be.cyladex.g3.proto.endpoints.DeviceAddress();
            input.ReadMessage(Address);
            break;
          }
          case 16: {
            Position = input.ReadInt32();
            break;
          }
          case 24: {
            WindProtection = (global::be.cyladex.g3.proto.endpoints.MotorProtection) input.ReadEnum();
            break;
          }
          case 32: {
            AutoFunction = (global::be.cyladex.g3.proto.endpoints.MotorAutoFunction) input.ReadEnum();
            break;
          }
          case 40: {
            PreferredDownPosition = input.ReadInt32();
            break;
          }
          case 48: {
            PreferredUpPosition = input.ReadInt32();
            break;
          }
          case 56: {
            LastDirection = (global::be.cyladex.g3.proto.endpoints.MotorDirection) input.ReadEnum();
            break;
          }
        }
      }
    }
  }

  public sealed partial class MotorRunningResponse : pb::IMessage<MotorRunningResponse>, pb::IBufferMessage {
    private static readonly pb::MessageParser<MotorRunningResponse> _parser = new pb::MessageParser<MotorRunningResponse>(() => new MotorRunningResponse());
    private pb::UnknownFieldSet _unknownFields;
    public static pb::MessageParser<MotorRunningResponse> Parser { get { return _parser; } }
    public static pbr::MessageDescriptor Descriptor {
      get { return global::be.cyladex.g3.proto.endpoints.StateUpdateServiceReflection.Descriptor.MessageTypes[11]; }
    }
    pbr::MessageDescriptor pb::IMessage.Descriptor { get { return Descriptor; } }
    public MotorRunningResponse() { }
    public MotorRunningResponse(MotorRunningResponse other) : this() {
      address_ = other.address_ != null ? other.address_.Clone() : null;
      direction_ = other.direction_;
      windProtection_ = other.windProtection_;
      autoFunction_ = other.autoFunction_;
      initialPosition_ = other.initialPosition_;
      targetPosition_ = other.targetPosition_;
      runningTimeOverMaxRange_ = other.runningTimeOverMaxRange_;
      preCorrectionTime_ = other.preCorrectionTime_;
      postCorrectionTime_ = other.postCorrectionTime_;
      timestampStarted_ = other.timestampStarted_;
      preferredDownPosition_ = other.preferredDownPosition_;
      preferredUpPosition_ = other.preferredUpPosition_;
      timeRequiredForOneUnitInMillis_ = other.timeRequiredForOneUnitInMillis_;
      runningTimeLeft_ = other.runningTimeLeft_;
      _unknownFields = pb::UnknownFieldSet.Clone(other._unknownFields);
    }
    public MotorRunningResponse Clone() { return new MotorRunningResponse(this); }
    public const int AddressFieldNumber = 1;
    private global::be.cyladex.g3.proto.endpoints.DeviceAddress address_;
    public global::be.cyladex.g3.proto.endpoints.DeviceAddress Address {
      get { return address_; }
      set { address_ = value; }
    }
    public const int DirectionFieldNumber = 2;
    private global::be.cyladex.g3.proto.endpoints.MotorDirection direction_ = global::be.cyladex.g3.proto.endpoints.MotorDirection.Open;
    public global::be.cyladex.g3.proto.endpoints.MotorDirection Direction {
      get { return direction_; }
      set { direction_ = value; }
    }
    public const int WindProtectionFieldNumber = 3;
    private global::be.cyladex.g3.proto.endpoints.MotorProtection windProtection_ = global::be.cyladex.g3.proto.endpoints.MotorProtection.NotConfigured;
    public global::be.cyladex.g3.proto.endpoints.MotorProtection WindProtection {
      get { return windProtection_; }
      set { windProtection_ = value; }
    }
    public const int AutoFunctionFieldNumber = 4;
    private global::be.cyladex.g3.proto.endpoints.MotorAutoFunction autoFunction_ = global::be.cyladex.g3.proto.endpoints.MotorAutoFunction.Undefined;
    public global::be.cyladex.g3.proto.endpoints.MotorAutoFunction AutoFunction {
      get { return autoFunction_; }
      set { autoFunction_ = value; }
    }
    public const int InitialPositionFieldNumber = 5;
    private int initialPosition_;
    public int InitialPosition {
      get { return initialPosition_; }
      set { initialPosition_ = value; }
    }
    public const int TargetPositionFieldNumber = 6;
    private int targetPosition_;
    public int TargetPosition {
      get { return targetPosition_; }
      set { targetPosition_ = value; }
    }
    public const int RunningTimeOverMaxRangeFieldNumber = 7;
    private long runningTimeOverMaxRange_;
    public long RunningTimeOverMaxRange {
      get { return runningTimeOverMaxRange_; }
      set { runningTimeOverMaxRange_ = value; }
    }
    public const int PreCorrectionTimeFieldNumber = 8;
    private long preCorrectionTime_;
    public long PreCorrectionTime {
      get { return preCorrectionTime_; }
      set { preCorrectionTime_ = value; }
    }
    public const int PostCorrectionTimeFieldNumber = 9;
    private long postCorrectionTime_;
    public long PostCorrectionTime {
      get { return postCorrectionTime_; }
      set { postCorrectionTime_ = value; }
    }
    public const int TimestampStartedFieldNumber = 10;
    private long timestampStarted_;
    public long TimestampStarted {
      get { return timestampStarted_; }
      set { timestampStarted_ = value; }
    }
    public const int PreferredDownPositionFieldNumber = 11;
    private int preferredDownPosition_;
    public int PreferredDownPosition {
      get { return preferredDownPosition_; }
      set { preferredDownPosition_ = value; }
    }
    public const int PreferredUpPositionFieldNumber = 12;
    private int preferredUpPosition_;
    public int PreferredUpPosition {
      get { return preferredUpPosition_; }
      set { preferredUpPosition_ = value; }
    }
    public const int TimeRequiredForOneUnitInMillisFieldNumber = 13;
    private long timeRequiredForOneUnitInMillis_;
    public long TimeRequiredForOneUnitInMillis {
      get { return timeRequiredForOneUnitInMillis_; }
      set { timeRequiredForOneUnitInMillis_ = value; }
    }
    public const int RunningTimeLeftFieldNumber = 14;
    private long runningTimeLeft_;
    public long RunningTimeLeft {
      get { return runningTimeLeft_; }
      set { runningTimeLeft_ = value; }
    }
    public override bool Equals(object other) { return Equals(other as MotorRunningResponse); }
    public bool Equals(MotorRunningResponse other) {
      if (ReferenceEquals(other, null)) return false;
      if (ReferenceEquals(other, this)) return true;
      if (!object.Equals(Address, other.Address)) return false;
      if (Direction != other.Direction) return false;
      if (WindProtection != other.WindProtection) return false;
      if (AutoFunction != other.AutoFunction) return false;
      if (InitialPosition != other.InitialPosition) return false;
      if (TargetPosition != other.TargetPosition) return false;
      if (RunningTimeOverMaxRange != other.RunningTimeOverMaxRange) return false;
      if (PreCorrectionTime != other.PreCorrectionTime) return false;
      if (PostCorrectionTime != other.PostCorrectionTime) return false;
      if (TimestampStarted != other.TimestampStarted) return false;
      if (PreferredDownPosition != other.PreferredDownPosition) return false;
      if (PreferredUpPosition != other.PreferredUpPosition) return false;
      if (TimeRequiredForOneUnitInMillis != other.TimeRequiredForOneUnitInMillis) return false;
      if (RunningTimeLeft != other.RunningTimeLeft) return false;
      return Equals(_unknownFields, other._unknownFields);
    }
    public override int GetHashCode() {
      int hash = 1;
      if (address_ != null) hash ^= Address.GetHashCode();
      if (Direction != global::be.cyladex.g3.proto.endpoints.MotorDirection.Open) hash ^= Direction.GetHashCode();
      if (WindProtection != global::be.cyladex.g3.proto.endpoints.MotorProtection.NotConfigured) hash ^= WindProtection.GetHashCode();
      if (AutoFunction != global::be.cyladex.g3.proto.endpoints.MotorAutoFunction.Undefined) hash ^= AutoFunction.GetHashCode();
      if (InitialPosition != 0) hash ^= InitialPosition.GetHashCode();
      if (TargetPosition != 0) hash ^= TargetPosition.GetHashCode();
      if (RunningTimeOverMaxRange != 0L) hash ^= RunningTimeOverMaxRange.GetHashCode();
      if (PreCorrectionTime != 0L) hash ^= PreCorrectionTime.GetHashCode();
      if (PostCorrectionTime != 0L) hash ^= PostCorrectionTime.GetHashCode();
      if (TimestampStarted != 0L) hash ^= TimestampStarted.GetHashCode();
      if (PreferredDownPosition != 0) hash ^= PreferredDownPosition.GetHashCode();
      if (PreferredUpPosition != 0) hash ^= PreferredUpPosition.GetHashCode();
      if (TimeRequiredForOneUnitInMillis != 0L) hash ^= TimeRequiredForOneUnitInMillis.GetHashCode();
      if (RunningTimeLeft != 0L) hash ^= RunningTimeLeft.GetHashCode();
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
      if (Direction != global::be.cyladex.g3.proto.endpoints.MotorDirection.Open) {
        output.WriteRawTag(16);
        output.WriteEnum((int) Direction);
      }
      if (WindProtection != global::be.cyladex.g3.proto.endpoints.MotorProtection.NotConfigured) {
        output.WriteRawTag(24);
        output.WriteEnum((int) WindProtection);
      }
      if (AutoFunction != global::be.cyladex.g3.proto.endpoints.MotorAutoFunction.Undefined) {
        output.WriteRawTag(32);
        output.WriteEnum((int) AutoFunction);
      }
      if (InitialPosition != 0) {
        output.WriteRawTag(40);
        output.WriteInt32(InitialPosition);
      }
      if (TargetPosition != 0) {
        output.WriteRawTag(48);
        output.WriteInt32(TargetPosition);
      }
      if (RunningTimeOverMaxRange != 0L) {
        output.WriteRawTag(56);
        output.WriteInt64(RunningTimeOverMaxRange);
      }
      if (PreCorrectionTime != 0L) {
        output.WriteRawTag(64);
        output.WriteInt64(PreCorrectionTime);
      }
      if (PostCorrectionTime != 0L) {
        output.WriteRawTag(72);
        output.WriteInt64(PostCorrectionTime);
      }
      if (TimestampStarted != 0L) {
        output.WriteRawTag(80);
        output.WriteInt64(TimestampStarted);
      }
      if (PreferredDownPosition != 0) {
        output.WriteRawTag(88);
        output.WriteInt32(PreferredDownPosition);
      }
      if (PreferredUpPosition != 0) {
        output.WriteRawTag(96);
        output.WriteInt32(PreferredUpPosition);
      }
      if (TimeRequiredForOneUnitInMillis != 0L) {
        output.WriteRawTag(104);
        output.WriteInt64(TimeRequiredForOneUnitInMillis);
      }
      if (RunningTimeLeft != 0L) {
        output.WriteRawTag(112);
        output.WriteInt64(RunningTimeLeft);
      }
      if (_unknownFields != null) _unknownFields.WriteTo(ref output);
    }
    public int CalculateSize() {
      int size = 0;
      if (address_ != null) size += 1 + pb::CodedOutputStream.ComputeMessageSize(Address);
      if (Direction != global::be.cyladex.g3.proto.endpoints.MotorDirection.Open) size += 1 + pb::CodedOutputStream.ComputeEnumSize((int) Direction);
      if (WindProtection != global::be.cyladex.g3.proto.endpoints.MotorProtection.NotConfigured) size += 1 + pb::CodedOutputStream.ComputeEnumSize((int) WindProtection);
      if (AutoFunction != global::be.cyladex.g3.proto.endpoints.MotorAutoFunction.Undefined) size += 1 + pb::CodedOutputStream.ComputeEnumSize((int) AutoFunction);
      if (InitialPosition != 0) size += 1 + pb::CodedOutputStream.ComputeInt32Size(InitialPosition);
      if (TargetPosition != 0) size += 1 + pb::CodedOutputStream.ComputeInt32Size(TargetPosition);
      if (RunningTimeOverMaxRange != 0L) size += 1 + pb::CodedOutputStream.ComputeInt64Size(RunningTimeOverMaxRange);
      if (PreCorrectionTime != 0L) size += 1 + pb::CodedOutputStream.ComputeInt64Size(PreCorrectionTime);
      if (PostCorrectionTime != 0L) size += 1 + pb::CodedOutputStream.ComputeInt64Size(PostCorrectionTime);
      if (TimestampStarted != 0L) size += 1 + pb::CodedOutputStream.ComputeInt64Size(TimestampStarted);
      if (PreferredDownPosition != 0) size += 1 + pb::CodedOutputStream.ComputeInt32Size(PreferredDownPosition);
      if (PreferredUpPosition != 0) size += 1 + pb::CodedOutputStream.ComputeInt32Size(PreferredUpPosition);
      if (TimeRequiredForOneUnitInMillis != 0L) size += 1 + pb::CodedOutputStream.ComputeInt64Size(TimeRequiredForOneUnitInMillis);
      if (RunningTimeLeft != 0L) size += 1 + pb::CodedOutputStream.ComputeInt64Size(RunningTimeLeft);
      if (_unknownFields != null) size += _unknownFields.CalculateSize();
      return size;
    }
    public void MergeFrom(MotorRunningResponse other) {
      if (other == null) return;
      if (other.address_ != null) {
        if (address_ == null) Address = new global::be.cyladex.g3.proto.endpoints.DeviceAddress();
        Address.MergeFrom(other.Address);
      }
      if (other.Direction != global::be.cyladex.g3.proto.endpoints.MotorDirection.Open) Direction = other.Direction;
      if (other.WindProtection != global::be.cyladex.g3.proto.endpoints.MotorProtection.NotConfigured) WindProtection = other.WindProtection;
      if (other.AutoFunction != global::be.cyladex.g3.proto.endpoints.MotorAutoFunction.Undefined) AutoFunction = other.AutoFunction;
      if (other.InitialPosition != 0) InitialPosition = other.InitialPosition;
      if (other.TargetPosition != 0) TargetPosition = other.TargetPosition;
      if (other.RunningTimeOverMaxRange != 0L) RunningTimeOverMaxRange = other.RunningTimeOverMaxRange;
      if (other.PreCorrectionTime != 0L) PreCorrectionTime = other.PreCorrectionTime;
      if (other.PostCorrectionTime != 0L) PostCorrectionTime = other.PostCorrectionTime;
      if (other.TimestampStarted != 0L) TimestampStarted = other.TimestampStarted;
      if (other.PreferredDownPosition != 0) PreferredDownPosition = other.PreferredDownPosition;
      if (other.PreferredUpPosition != 0) PreferredUpPosition = other.PreferredUpPosition;
      if (other.TimeRequiredForOneUnitInMillis != 0L) TimeRequiredForOneUnitInMillis = other.TimeRequiredForOneUnitInMillis;
      if (other.RunningTimeLeft != 0L) RunningTimeLeft = other.RunningTimeLeft;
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
            if (address_ == null) Address = new global::be.cyladex.g3.proto.endpoints.DeviceAddress();
            input.ReadMessage(Address);
            break;
          }
          case 16: {
            Direction = (global::be.cyladex.g3.proto.endpoints.MotorDirection) input.ReadEnum();
            break;
          }
          case 24: {
            WindProtection = (global::be.cyladex.g3.proto.endpoints.MotorProtection) input.ReadEnum();
            break;
          }
          case 32: {
            AutoFunction = (global::be.cyladex.g3.proto.endpoints.MotorAutoFunction) input.ReadEnum();
            break;
          }
          case 40: {
            InitialPosition = input.ReadInt32();
            break;
          }
          case 48: {
            TargetPosition = input.ReadInt32();
            break;
          }
          case 56: {
            RunningTimeOverMaxRange = input.ReadInt64();
            break;
          }
          case 64: {
            PreCorrectionTime = input.ReadInt64();
            break;
          }
          case 72: {
            PostCorrectionTime = input.ReadInt64();
            break;
          }
          case 80: {
            TimestampStarted = input.ReadInt64();
            break;
          }
          case 88: {
            PreferredDownPosition = input.ReadInt32();
            break;
          }
          case 96: {
            PreferredUpPosition = input.ReadInt32();
            break;
          }
          case 104: {
            TimeRequiredForOneUnitInMillis = input.ReadInt64();
            break;
          }
          case 112: {
            RunningTimeLeft = input.ReadInt64();
            break;
          }
        }
      }
    }
  }

  public sealed partial class MotorCalibrationResponse : pb::IMessage<MotorCalibrationResponse>, pb::IBufferMessage {
    private static readonly pb::MessageParser<MotorCalibrationResponse> _parser = new pb::MessageParser<MotorCalibrationResponse>(() => new MotorCalibrationResponse());
    private pb::UnknownFieldSet _unknownFields;
    public static pb::MessageParser<MotorCalibrationResponse> Parser { get { return _parser; } }
    public static pbr::MessageDescriptor Descriptor {
      get { return global::be.cyladex.g3.proto.endpoints.StateUpdateServiceReflection.Descriptor.MessageTypes[12]; }
    }
    pbr::MessageDescriptor pb::IMessage.Descriptor { get { return Descriptor; } }
    public MotorCalibrationResponse() { }
    public MotorCalibrationResponse(MotorCalibrationResponse other) : this() {
      address_ = other.address_ != null ? other.address_.Clone() : null;
      _unknownFields = pb::UnknownFieldSet.Clone(other._unknownFields);
    }
    public MotorCalibrationResponse Clone() { return new MotorCalibrationResponse(this); }
    public const int AddressFieldNumber = 1;
    private global::be.cyladex.g3.proto.endpoints.DeviceAddress address_;
    public global::be.cyladex.g3.proto.endpoints.DeviceAddress Address {
      get { return address_; }
      set { address_ = value; }
    }
    public override bool Equals(object other) { return Equals(other as MotorCalibrationResponse); }
    public bool Equals(MotorCalibrationResponse other) {
      if (ReferenceEquals(other, null)) return false;
      if (ReferenceEquals(other, this)) return true;
      if (!object.Equals(Address, other.Address)) return false;
      return Equals(_unknownFields, other._unknownFields);
    }
    public override int GetHashCode() {
      int hash = 1;
      if (address_ != null) hash ^= Address.GetHashCode();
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
      if (_unknownFields != null) _unknownFields.WriteTo(ref output);
    }
    public int CalculateSize() {
      int size = 0;
      if (address_ != null) size += 1 + pb::CodedOutputStream.ComputeMessageSize(Address);
      if (_unknownFields != null) size += _unknownFields.CalculateSize();
      return size;
    }
    public void MergeFrom(MotorCalibrationResponse other) {
      if (other == null) return;
      if (other.address_ != null) {
        if (address_ == null) Address = new global::be.cyladex.g3.proto.endpoints.DeviceAddress();
        Address.MergeFrom(other.Address);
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
            if (address_ == null) Address = new global::be.cyladex.g3.proto.endpoints.DeviceAddress();
            input.ReadMessage(Address);
            break;
          }
        }
      }
    }
  }

  public sealed partial class AddSubscriptionsRequest : pb::IMessage<AddSubscriptionsRequest>, pb::IBufferMessage {
    private static readonly pb::MessageParser<AddSubscriptionsRequest> _parser = new pb::MessageParser<AddSubscriptionsRequest>(() => new AddSubscriptionsRequest());
    private pb::UnknownFieldSet _unknownFields;
    public static pb::MessageParser<AddSubscriptionsRequest> Parser { get { return _parser; } }
    public static pbr::MessageDescriptor Descriptor {
      get { return global::be.cyladex.g3.proto.endpoints.StateUpdateServiceReflection.Descriptor.MessageTypes[13]; }
    }
    pbr::MessageDescriptor pb::IMessage.Descriptor { get { return Descriptor; } }
    public AddSubscriptionsRequest() { }
    public AddSubscriptionsRequest(AddSubscriptionsRequest other) : this() {
      deviceAddresses_ = other.deviceAddresses_.Clone();
      _unknownFields = pb::UnknownFieldSet.Clone(other._unknownFields);
    }
    public AddSubscriptionsRequest Clone() { return new AddSubscriptionsRequest(this); }
    public const int DeviceAddressesFieldNumber = 1;
    private static readonly pb::FieldCodec<global::be.cyladex.g3.proto.endpoints.DeviceAddress> _repeated_deviceAddresses_codec = pb::FieldCodec.ForMessage(10, global::be.cyladex.g3.proto.endpoints.DeviceAddress.Parser);
    private readonly pbc::RepeatedField<global::be.cyladex.g3.proto.endpoints.DeviceAddress> deviceAddresses_ = new pbc::RepeatedField<global::be.cyladex.g3.proto.endpoints.DeviceAddress>();
    public pbc::RepeatedField<global::be.cyladex.g3.proto.endpoints.DeviceAddress> DeviceAddresses { get { return deviceAddresses_; } }
    public override bool Equals(object other) { return Equals(other as AddSubscriptionsRequest); }
    public bool Equals(AddSubscriptionsRequest other) {
      if (ReferenceEquals(other, null)) return false;
      if (ReferenceEquals(other, this)) return true;
      if (!deviceAddresses_.Equals(other.deviceAddresses_)) return false;
      return Equals(_unknownFields, other._unknownFields);
    }
    public override int GetHashCode() {
      int hash = 1;
      hash ^= deviceAddresses_.GetHashCode();
      if (_unknownFields != null) hash ^= _unknownFields.GetHashCode();
      return hash;
    }
    public override string ToString() { return pb::JsonFormatter.ToDiagnosticString(this); }
    public void WriteTo(pb::CodedOutputStream output) { output.WriteRawMessage(this); }
    void pb::IBufferMessage.InternalWriteTo(ref pb::WriteContext output) {
      deviceAddresses_.WriteTo(ref output, _repeated_deviceAddresses_codec);
      if (_unknownFields != null) _unknownFields.WriteTo(ref output);
    }
    public int CalculateSize() {
      int size = 0;
      size += deviceAddresses_.CalculateSize(_repeated_deviceAddresses_codec);
      if (_unknownFields != null) size += _unknownFields.CalculateSize();
      return size;
    }
    public void MergeFrom(AddSubscriptionsRequest other) {
      if (other == null) return;
      deviceAddresses_.Add(other.deviceAddresses_);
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
            deviceAddresses_.AddEntriesFrom(ref input, _repeated_deviceAddresses_codec);
            break;
          }
        }
      }
    }
  }

  public sealed partial class RemoveSubscriptionsRequest : pb::IMessage<RemoveSubscriptionsRequest>, pb::IBufferMessage {
    private static readonly pb::MessageParser<RemoveSubscriptionsRequest> _parser = new pb::MessageParser<RemoveSubscriptionsRequest>(() => new RemoveSubscriptionsRequest());
    private pb::UnknownFieldSet _unknownFields;
    public static pb::MessageParser<RemoveSubscriptionsRequest> Parser { get { return _parser; } }
    public static pbr::MessageDescriptor Descriptor {
      get { return global::be.cyladex.g3.proto.endpoints.StateUpdateServiceReflection.Descriptor.MessageTypes[14]; }
    }
    pbr::MessageDescriptor pb::IMessage.Descriptor { get { return Descriptor; } }
    public RemoveSubscriptionsRequest() { }
    public RemoveSubscriptionsRequest(RemoveSubscriptionsRequest other) : this() {
      deviceAddresses_ = other.deviceAddresses_.Clone();
      _unknownFields = pb::UnknownFieldSet.Clone(other._unknownFields);
    }
    public RemoveSubscriptionsRequest Clone() { return new RemoveSubscriptionsRequest(this); }
    public const int DeviceAddressesFieldNumber = 1;
    private static readonly pb::FieldCodec<global::be.cyladex.g3.proto.endpoints.DeviceAddress> _repeated_deviceAddresses_codec = pb::FieldCodec.ForMessage(10, global::be.cyladex.g3.proto.endpoints.DeviceAddress.Parser);
    private readonly pbc::RepeatedField<global::be.cyladex.g3.proto.endpoints.DeviceAddress> deviceAddresses_ = new pbc::RepeatedField<global::be.cyladex.g3.proto.endpoints.DeviceAddress>();
    public pbc::RepeatedField<global::be.cyladex.g3.proto.endpoints.DeviceAddress> DeviceAddresses { get { return deviceAddresses_; } }
    public override bool Equals(object other) { return Equals(other as RemoveSubscriptionsRequest); }
    public bool Equals(RemoveSubscriptionsRequest other) {
      if (ReferenceEquals(other, null)) return false;
      if (ReferenceEquals(other, this)) return true;
      if (!deviceAddresses_.Equals(other.deviceAddresses_)) return false;
      return Equals(_unknownFields, other._unknownFields);
    }
    public override int GetHashCode() {
      int hash = 1;
      hash ^= deviceAddresses_.GetHashCode();
      if (_unknownFields != null) hash ^= _unknownFields.GetHashCode();
      return hash;
    }
    public override string ToString() { return pb::JsonFormatter.ToDiagnosticString(this); }
    public void WriteTo(pb::CodedOutputStream output) { output.WriteRawMessage(this); }
    void pb::IBufferMessage.InternalWriteTo(ref pb::WriteContext output) {
      deviceAddresses_.WriteTo(ref output, _repeated_deviceAddresses_codec);
      if (_unknownFields != null) _unknownFields.WriteTo(ref output);
    }
    public int CalculateSize() {
      int size = 0;
      size += deviceAddresses_.CalculateSize(_repeated_deviceAddresses_codec);
      if (_unknownFields != null) size += _unknownFields.CalculateSize();
      return size;
    }
    public void MergeFrom(RemoveSubscriptionsRequest other) {
      if (other == null) return;
      deviceAddresses_.Add(other.deviceAddresses_);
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
            deviceAddresses_.AddEntriesFrom(ref input, _repeated_deviceAddresses_codec);
            break;
          }
        }
      }
    }
  }

  public sealed partial class AlarmResponse : pb::IMessage<AlarmResponse>, pb::IBufferMessage {
    private static readonly pb::MessageParser<AlarmResponse> _parser = new pb::MessageParser<AlarmResponse>(() => new AlarmResponse());
    private pb::UnknownFieldSet _unknownFields;
    public static pb::MessageParser<AlarmResponse> Parser { get { return _parser; } }
    public static pbr::MessageDescriptor Descriptor {
      get { return global::be.cyladex.g3.proto.endpoints.StateUpdateServiceReflection.Descriptor.MessageTypes[15]; }
    }
    pbr::MessageDescriptor pb::IMessage.Descriptor { get { return Descriptor; } }
    public AlarmResponse() { }
    public AlarmResponse(AlarmResponse other) : this() {
      address_ = other.address_ != null ? other.address_.Clone() : null;
      state_ = other.state_;
      message_ = other.message_;
      beeps_ = other.beeps_;
      _unknownFields = pb::UnknownFieldSet.Clone(other._unknownFields);
    }
    public AlarmResponse Clone() { return new AlarmResponse(this); }
    public const int AddressFieldNumber = 1;
    private global::be.cyladex.g3.proto.endpoints.DeviceAddress address_;
    public global::be.cyladex.g3.proto.endpoints.DeviceAddress Address {
      get { return address_; }
      set { address_ = value; }
    }
    public const int StateFieldNumber = 2;
    private global::be.cyladex.g3.proto.endpoints.State state_ = global::be.cyladex.g3.proto.endpoints.State.Off;
    public global::be.cyladex.g3.proto.endpoints.State State {
      get { return state_; }
      set { state_ = value; }
    }
    public const int MessageFieldNumber = 3;
    private string message_ = "";
    public string Message {
      get { return message_; }
      set { message_ = pb::ProtoPreconditions.CheckNotNull(value, "value"); }
    }
    public const int BeepsFieldNumber = 4;
    private int beeps_;
    public int Beeps {
      get { return beeps_; }
      set { beeps_ = value; }
    }
    public override bool Equals(object other) { return Equals(other as AlarmResponse); }
    public bool Equals(AlarmResponse other) {
      if (ReferenceEquals(other, null)) return false;
      if (ReferenceEquals(other, this)) return true;
      if (!object.Equals(Address, other.Address)) return false;
      if (State != other.State) return false;
      if (Message != other.Message) return false;
      if (Beeps != other.Beeps) return false;
      return Equals(_unknownFields, other._unknownFields);
    }
    public override int GetHashCode() {
      int hash = 1;
      if (address_ != null) hash ^= Address.GetHashCode();
      if (State != global::be.cyladex.g3.proto.endpoints.State.Off) hash ^= State.GetHashCode();
      if (Message.Length != 0) hash ^= Message.GetHashCode();
      if (Beeps != 0) hash ^= Beeps.GetHashCode();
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
      if (State != global::be.cyladex.g3.proto.endpoints.State.Off) {
        output.WriteRawTag(16);
        output.WriteEnum((int) State);
      }
      if (Message.Length != 0) {
        output.WriteRawTag(26);
        output.WriteString(Message);
      }
      if (Beeps != 0) {
        output.WriteRawTag(32);
        output.WriteInt32(Beeps);
      }
      if (_unknownFields != null) _unknownFields.WriteTo(ref output);
    }
    public int CalculateSize() {
      int size = 0;
      if (address_ != null) size += 1 + pb::CodedOutputStream.ComputeMessageSize(Address);
      if (State != global::be.cyladex.g3.proto.endpoints.State.Off) size += 1 + pb::CodedOutputStream.ComputeEnumSize((int) State);
      if (Message.Length != 0) size += 1 + pb::CodedOutputStream.ComputeStringSize(Message);
      if (Beeps != 0) size += 1 + pb::CodedOutputStream.ComputeInt32Size(Beeps);
      if (_unknownFields != null) size += _unknownFields.CalculateSize();
      return size;
    }
    public void MergeFrom(AlarmResponse other) {
      if (other == null) return;
      if (other.address_ != null) {
        if (address_ == null) Address = new global::be.cyladex.g3.proto.endpoints.DeviceAddress();
        Address.MergeFrom(other.Address);
      }
      if (other.State != global::be.cyladex.g3.proto.endpoints.State.Off) State = other.State;
      if (other.Message.Length != 0) Message = other.Message;
      if (other.Beeps != 0) Beeps = other.Beeps;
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
            if (address_ == null) Address = new global::be.cyladex.g3.proto.endpoints.DeviceAddress();
            input.ReadMessage(Address);
            break;
          }
          case 16: {
            State = (global::be.cyladex.g3.proto.endpoints.State) input.ReadEnum();
            break;
          }
          case 26: {
            Message = input.ReadString();
            break;
          }
          case 32: {
            Beeps = input.ReadInt32();
            break;
          }
        }
      }
    }
  }

  public sealed partial class MessageResponse : pb::IMessage<MessageResponse>, pb::IBufferMessage {
    private static readonly pb::MessageParser<MessageResponse> _parser = new pb::MessageParser<MessageResponse>(() => new MessageResponse());
    private pb::UnknownFieldSet _unknownFields;
    public static pb::MessageParser<MessageResponse> Parser { get { return _parser; } }
    public static pbr::MessageDescriptor Descriptor {
      get { return global::be.cyladex.g3.proto.endpoints.StateUpdateServiceReflection.Descriptor.MessageTypes[16]; }
    }
    pbr::MessageDescriptor pb::IMessage.Descriptor { get { return Descriptor; } }
    public MessageResponse() { }
    public MessageResponse(MessageResponse other) : this() {
      address_ = other.address_ != null ? other.address_.Clone() : null;
      message_ = other.message_;
      beeps_ = other.beeps_;
      _unknownFields = pb::UnknownFieldSet.Clone(other._unknownFields);
    }
    public MessageResponse Clone() { return new MessageResponse(this); }
    public const int AddressFieldNumber = 1;
    private global::be.cyladex.g3.proto.endpoints.DeviceAddress address_;
    public global::be.cyladex.g3.proto.endpoints.DeviceAddress Address {
      get { return address_; }
      set { address_ = value; }
    }
    public const int MessageFieldNumber = 2;
    private string message_ = "";
    public string Message {
      get { return message_; }
      set { message_ = pb::ProtoPreconditions.CheckNotNull(value, "value"); }
    }
    public const int BeepsFieldNumber = 3;
    private int beeps_;
    public int Beeps {
      get { return beeps_; }
      set { beeps_ = value; }
    }
    public override bool Equals(object other) { return Equals(other as MessageResponse); }
    public bool Equals(MessageResponse other) {
      if (ReferenceEquals(other, null)) return false;
      if (ReferenceEquals(other, this)) return true;
      if (!object.Equals(Address, other.Address)) return false;
      if (Message != other.Message) return false;
      if (Beeps != other.Beeps) return false;
      return Equals(_unknownFields, other._unknownFields);
    }
    public override int GetHashCode() {
      int hash = 1;
      if (address_ != null) hash ^= Address.GetHashCode();
      if (Message.Length != 0) hash ^= Message.GetHashCode();
      if (Beeps != 0) hash ^= Beeps.GetHashCode();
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
      if (Message.Length != 0) {
        output.WriteRawTag(18);
        output.WriteString(Message);
      }
      if (Beeps != 0) {
        output.WriteRawTag(24);
        output.WriteInt32(Beeps);
      }
      if (_unknownFields != null) _unknownFields.WriteTo(ref output);
    }
    public int CalculateSize() {
      int size = 0;
      if (address_ != null) size += 1 + pb::CodedOutputStream.ComputeMessageSize(Address);
      if (Message.Length != 0) size += 1 + pb::CodedOutputStream.ComputeStringSize(Message);
      if (Beeps != 0) size += 1 + pb::CodedOutputStream.ComputeInt32Size(Beeps);
      if (_unknownFields != null) size += _unknownFields.CalculateSize();
      return size;
    }
    public void MergeFrom(MessageResponse other) {
      if (other == null) return;
      if (other.address_ != null) {
        if (address_ == null) Address = new global::be.cyladex.g3.proto.endpoints.DeviceAddress();
        Address.MergeFrom(other.Address);
      }
      if (other.Message.Length != 0) Message = other.Message;
      if (other.Beeps != 0) Beeps = other.Beeps;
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
            if (address_ == null) Address = new global::be.cyladex.g3.proto.endpoints.DeviceAddress();
            input.ReadMessage(Address);
            break;
          }
          case 18: {
            Message = input.ReadString();
            break;
          }
          case 24: {
            Beeps = input.ReadInt32();
            break;
          }
        }
      }
    }
  }

  public sealed partial class EmailResponse : pb::IMessage<EmailResponse>, pb::IBufferMessage {
    private static readonly pb::MessageParser<EmailResponse> _parser = new pb::MessageParser<EmailResponse>(() => new EmailResponse());
    private pb::UnknownFieldSet _unknownFields;
    public static pb::MessageParser<EmailResponse> Parser { get { return _parser; } }
    public static pbr::MessageDescriptor Descriptor {
      get { return global::be.cyladex.g3.proto.endpoints.StateUpdateServiceReflection.Descriptor.MessageTypes[17]; }
    }
    pbr::MessageDescriptor pb::IMessage.Descriptor { get { return Descriptor; } }
    public EmailResponse() { }
    public EmailResponse(EmailResponse other) : this() {
      address_ = other.address_ != null ? other.address_.Clone() : null;
      subject_ = other.subject_;
      message_ = other.message_;
      _unknownFields = pb::UnknownFieldSet.Clone(other._unknownFields);
    }
    public EmailResponse Clone() { return new EmailResponse(this); }
    public const int AddressFieldNumber = 1;
    private global::be.cyladex.g3.proto.endpoints.DeviceAddress address_;
    public global::be.cyladex.g3.proto.endpoints.DeviceAddress Address {
      get { return address_; }
      set { address_ = value; }
    }
    public const int SubjectFieldNumber = 2;
    private string subject_ = "";
    public string Subject {
      get { return subject_; }
      set { subject_ = pb::ProtoPreconditions.CheckNotNull(value, "value"); }
    }
    public const int MessageFieldNumber = 3;
    private string message_ = "";
    public string Message {
      get { return message_; }
      set { message_ = pb::ProtoPreconditions.CheckNotNull(value, "value"); }
    }
    public override bool Equals(object other) { return Equals(other as EmailResponse); }
    public bool Equals(EmailResponse other) {
      if (ReferenceEquals(other, null)) return false;
      if (ReferenceEquals(other, this)) return true;
      if (!object.Equals(Address, other.Address)) return false;
      if (Subject != other.Subject) return false;
      if (Message != other.Message) return false;
      return Equals(_unknownFields, other._unknownFields);
    }
    public override int GetHashCode() {
      int hash = 1;
      if (address_ != null) hash ^= Address.GetHashCode();
      if (Subject.Length != 0) hash ^= Subject.GetHashCode();
      if (Message.Length != 0) hash ^= Message.GetHashCode();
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
      if (Subject.Length != 0) {
        output.WriteRawTag(18);
        output.WriteString(Subject);
      }
      if (Message.Length != 0) {
        output.WriteRawTag(26);
        output.WriteString(Message);
      }
      if (_unknownFields != null) _unknownFields.WriteTo(ref output);
    }
    public int CalculateSize() {
      int size = 0;
      if (address_ != null) size += 1 + pb::CodedOutputStream.ComputeMessageSize(Address);
      if (Subject.Length != 0) size += 1 + pb::CodedOutputStream.ComputeStringSize(Subject);
      if (Message.Length != 0) size += 1 + pb::CodedOutputStream.ComputeStringSize(Message);
      if (_unknownFields != null) size += _unknownFields.CalculateSize();
      return size;
    }
    public void MergeFrom(EmailResponse other) {
      if (other == null) return;
      if (other.address_ != null) {
        if (address_ == null) Address = new global::be.cyladex.g3.proto.endpoints.DeviceAddress();
        Address.MergeFrom(other.Address);
      }
      if (other.Subject.Length != 0) Subject = other.Subject;
      if (other.Message.Length != 0) Message = other.Message;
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
            if (address_ == null) Address = new global::be.cyladex.g3.proto.endpoints.DeviceAddress();
            input.ReadMessage(Address);
            break;
          }
          case 18: {
            Subject = input.ReadString();
            break;
          }
          case 26: {
            Message = input.ReadString();
            break;
          }
        }
      }
    }
  }

  public sealed partial class ClimateResponse : pb::IMessage<ClimateResponse>, pb::IBufferMessage {
    private static readonly pb::MessageParser<ClimateResponse> _parser = new pb::MessageParser<ClimateResponse>(() => new ClimateResponse());
    private pb::UnknownFieldSet _unknownFields;
    public static pb::MessageParser<ClimateResponse> Parser { get { return _parser; } }
    public static pbr::MessageDescriptor Descriptor {
      get { return global::be.cyladex.g3.proto.endpoints.StateUpdateServiceReflection.Descriptor.MessageTypes[18]; }
    }
    pbr::MessageDescriptor pb::IMessage.Descriptor { get { return Descriptor; } }
    public ClimateResponse() { }
    public ClimateResponse(ClimateResponse other) : this() {
      address_ = other.address_ != null ? other.address_.Clone() : null;
      targetTemperature_ = other.targetTemperature_;
      currentTemperature_ = other.currentTemperature_;
      temperatureMetricUnit_ = other.temperatureMetricUnit_ != null ? other.temperatureMetricUnit_.Clone() : null;
      activePreset_ = other.activePreset_;
      activeMode_ = other.activeMode_;
      activeVentingSpeedControlType_ = other.activeVentingSpeedControlType_;
      state_ = other.state_;
      isCooling_ = other.isCooling_;
      isHeating_ = other.isHeating_;
      presets_ = other.presets_.Clone();
      isFrostProtection_ = other.isFrostProtection_;
      deltaStandbyDegree_ = other.deltaStandbyDegree_;
      stepResolution_ = other.stepResolution_;
      activeVentingSpeed_ = other.activeVentingSpeed_;
      isWindowOpen_ = other.isWindowOpen_;
      _unknownFields = pb::UnknownFieldSet.Clone(other._unknownFields);
    }
    public ClimateResponse Clone() { return new ClimateResponse(this); }
    public const int AddressFieldNumber = 1;
    private global::be.cyladex.g3.proto.endpoints.DeviceAddress address_;
    public global::be.cyladex.g3.proto.endpoints.DeviceAddress Address {
      get { return address_; }
      set { address_ = value; }
    }
    public const int TargetTemperatureFieldNumber = 2;
    private float targetTemperature_;
    public float TargetTemperature {
      get { return targetTemperature_; }
      set { targetTemperature_ = value; }
    }
    public const int CurrentTemperatureFieldNumber = 3;
    private float currentTemperature_;
    public float CurrentTemperature {
      get { return currentTemperature_; }
      set { currentTemperature_ = value; }
    }
    public const int TemperatureMetricUnitFieldNumber = 4;
    private global::be.cyladex.g3.proto.endpoints.TemperatureUnit temperatureMetricUnit_;
    public global::be.cyladex.g3.proto.endpoints.TemperatureUnit TemperatureMetricUnit {
      get { return temperatureMetricUnit_; }
      set { temperatureMetricUnit_ = value; }
    }
    public const int ActivePresetFieldNumber = 5;
    private global::be.cyladex.g3.proto.endpoints.PresetMode activePreset_ = global::be.cyladex.g3.proto.endpoints.PresetMode.Undefined;
    public global::be.cyladex.g3.proto.endpoints.PresetMode ActivePreset {
      get { return activePreset_; }
      set { activePreset_ = value; }
    }
    public const int ActiveModeFieldNumber = 6;
    private global::be.cyladex.g3.proto.endpoints.ClimateMode activeMode_ = global::be.cyladex.g3.proto.endpoints.ClimateMode.Undefined;
    public global::be.cyladex.g3.proto.endpoints.ClimateMode ActiveMode {
      get { return activeMode_; }
      set { activeMode_ = value; }
    }
    public const int ActiveVentingSpeedControlTypeFieldNumber = 7;
    private global::be.cyladex.g3.proto.endpoints.FanSpeed activeVentingSpeedControlType_ = global::be.cyladex.g3.proto.endpoints.FanSpeed.Undefined;
    public global::be.cyladex.g3.proto.endpoints.FanSpeed ActiveVentingSpeedControlType {
      get { return activeVentingSpeedControlType_; }
      set { activeVentingSpeedControlType_ = value; }
    }
    public const int StateFieldNumber = 8;
    private global::be.cyladex.g3.proto.endpoints.State state_ = global::be.cyladex.g3.proto.endpoints.State.Off;
    public global::be.cyladex.g3.proto.endpoints.State State {
      get { return state_; }
      set { state_ = value; }
    }
    public const int IsCoolingFieldNumber = 9;
    private bool isCooling_;
    public bool IsCooling {
      get { return isCooling_; }
      set { isCooling_ = value; }
    }
    public const int IsHeatingFieldNumber = 10;
    private bool isHeating_;
    public bool IsHeating {
      get { return isHeating_; }
      set { isHeating_ = value; }
    }
    public const int PresetsFieldNumber = 11;
    private static readonly pb::FieldCodec<global::be.cyladex.g3.proto.endpoints.ClimatePreset> _repeated_presets_codec = pb::FieldCodec.ForMessage(90, global::be.cyladex.g3.proto.endpoints.ClimatePreset.Parser);
    private readonly pbc::RepeatedField<global::be.cyladex.g3.proto.endpoints.ClimatePreset> presets_ = new pbc::RepeatedField<global::be.cyladex.g3.proto.endpoints.ClimatePreset>();
    public pbc::RepeatedField<global::be.cyladex.g3.proto.endpoints.ClimatePreset> Presets { get { return presets_; } }
    public const int IsFrostProtectionFieldNumber = 12;
    private bool isFrostProtection_;
    public bool IsFrostProtection {
      get { return isFrostProtection_; }
      set { isFrostProtection_ = value; }
    }
    public const int DeltaStandbyDegreeFieldNumber = 13;
    private float deltaStandbyDegree_;
    public float DeltaStandbyDegree {
      get { return deltaStandbyDegree_; }
      set { deltaStandbyDegree_ = value; }
    }
    public const int StepResolutionFieldNumber = 14;
    private float stepResolution_;
    public float StepResolution {
      get { return stepResolution_; }
      set { stepResolution_ = value; }
    }
    public const int ActiveVentingSpeedFieldNumber = 15;
    private global::be.cyladex.g3.proto.endpoints.FanSpeed activeVentingSpeed_ = global::be.cyladex.g3.proto.endpoints.FanSpeed.Undefined;
    public global::be.cyladex.g3.proto.endpoints.FanSpeed ActiveVentingSpeed {
      get { return activeVentingSpeed_; }
      set { activeVentingSpeed_ = value; }
    }
    public const int IsWindowOpenFieldNumber = 16;
    private bool isWindowOpen_;
    public bool IsWindowOpen {
      get { return isWindowOpen_; }
      set { isWindowOpen_ = value; }
    }
    public override bool Equals(object other) { return Equals(other as ClimateResponse); }
    public bool Equals(ClimateResponse other) {
      if (ReferenceEquals(other, null)) return false;
      if (ReferenceEquals(other, this)) return true;
      if (!object.Equals(Address, other.Address)) return false;
      if (!pbc::ProtobufEqualityComparers.BitwiseSingleEqualityComparer.Equals(TargetTemperature, other.TargetTemperature)) return false;
      if (!pbc::ProtobufEqualityComparers.BitwiseSingleEqualityComparer.Equals(CurrentTemperature, other.CurrentTemperature)) return false;
      if (!object.Equals(TemperatureMetricUnit, other.TemperatureMetricUnit)) return false;
      if (ActivePreset != other.ActivePreset) return false;
      if (ActiveMode != other.ActiveMode) return false;
      if (ActiveVentingSpeedControlType != other.ActiveVentingSpeedControlType) return false;
      if (State != other.State) return false;
      if (IsCooling != other.IsCooling) return false;
      if (IsHeating != other.IsHeating) return false;
      if (!presets_.Equals(other.presets_)) return false;
      if (IsFrostProtection != other.IsFrostProtection) return false;
      if (!pbc::ProtobufEqualityComparers.BitwiseSingleEqualityComparer.Equals(DeltaStandbyDegree, other.DeltaStandbyDegree)) return false;
      if (!pbc::ProtobufEqualityComparers.BitwiseSingleEqualityComparer.Equals(StepResolution, other.StepResolution)) return false;
      if (ActiveVentingSpeed != other.ActiveVentingSpeed) return false;
      if (IsWindowOpen != other.IsWindowOpen) return false;
      return Equals(_unknownFields, other._unknownFields);
    }
    public override int GetHashCode() {
      int hash = 1;
      if (address_ != null) hash ^= Address.GetHashCode();
      if (TargetTemperature != 0F) hash ^= pbc::ProtobufEqualityComparers.BitwiseSingleEqualityComparer.GetHashCode(TargetTemperature);
      if (CurrentTemperature != 0F) hash ^= pbc::ProtobufEqualityComparers.BitwiseSingleEqualityComparer.GetHashCode(CurrentTemperature);
      if (temperatureMetricUnit_ != null) hash ^= TemperatureMetricUnit.GetHashCode();
      if (ActivePreset != global::be.cyladex.g3.proto.endpoints.PresetMode.Undefined) hash ^= ActivePreset.GetHashCode();
      if (ActiveMode != global::be.cyladex.g3.proto.endpoints.ClimateMode.Undefined) hash ^= ActiveMode.GetHashCode();
      if (ActiveVentingSpeedControlType != global::be.cyladex.g3.proto.endpoints.FanSpeed.Undefined) hash ^= ActiveVentingSpeedControlType.GetHashCode();
      if (State != global::be.cyladex.g3.proto.endpoints.State.Off) hash ^= State.GetHashCode();
      if (IsCooling != false) hash ^= IsCooling.GetHashCode();
      if (IsHeating != false) hash ^= IsHeating.GetHashCode();
      hash ^= presets_.GetHashCode();
      if (IsFrostProtection != false) hash ^= IsFrostProtection.GetHashCode();
      if (DeltaStandbyDegree != 0F) hash ^= pbc::ProtobufEqualityComparers.BitwiseSingleEqualityComparer.GetHashCode(DeltaStandbyDegree);
      if (StepResolution != 0F) hash ^= pbc::ProtobufEqualityComparers.BitwiseSingleEqualityComparer.GetHashCode(StepResolution);
      if (ActiveVentingSpeed != global::be.cyladex.g3.proto.endpoints.FanSpeed.Undefined) hash ^= ActiveVentingSpeed.GetHashCode();
      if (IsWindowOpen != false) hash ^= IsWindowOpen.GetHashCode();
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
      if (TargetTemperature != 0F) {
        output.WriteRawTag(21);
        output.WriteFloat(TargetTemperature);
      }
      if (CurrentTemperature != 0F) {
        output.WriteRawTag(29);
        output.WriteFloat(CurrentTemperature);
      }
      if (temperatureMetricUnit_ != null) {
        output.WriteRawTag(34);
        output.WriteMessage(TemperatureMetricUnit);
      }
      if (ActivePreset != global::be.cyladex.g3.proto.endpoints.PresetMode.Undefined) {
        output.WriteRawTag(40);
        output.WriteEnum((int) ActivePreset);
      }
      if (ActiveMode != global::be.cyladex.g3.proto.endpoints.ClimateMode.Undefined) {
        output.WriteRawTag(48);
        output.WriteEnum((int) ActiveMode);
      }
      if (ActiveVentingSpeedControlType != global::be.cyladex.g3.proto.endpoints.FanSpeed.Undefined) {
        output.WriteRawTag(56);
        output.WriteEnum((int) ActiveVentingSpeedControlType);
      }
      if (State != global::be.cyladex.g3.proto.endpoints.State.Off) {
        output.WriteRawTag(64);
        output.WriteEnum((int) State);
      }
      if (IsCooling != false) {
        output.WriteRawTag(72);
        output.WriteBool(IsCooling);
      }
      if (IsHeating != false) {
        output.WriteRawTag(80);
        output.WriteBool(IsHeating);
      }
      presets_.WriteTo(ref output, _repeated_presets_codec);
      if (IsFrostProtection != false) {
        output.WriteRawTag(96);
        output.WriteBool(IsFrostProtection);
      }
      if (DeltaStandbyDegree != 0F) {
        output.WriteRawTag(109);
        output.WriteFloat(DeltaStandbyDegree);
      }
      if (StepResolution != 0F) {
        output.WriteRawTag(117);
        output.WriteFloat(StepResolution);
      }
      if (ActiveVentingSpeed != global::be.cyladex.g3.proto.endpoints.FanSpeed.Undefined) {
        output.WriteRawTag(120);
        output.WriteEnum((int) ActiveVentingSpeed);
      }
      if (IsWindowOpen != false) {
        output.WriteRawTag(128, 1);
        output.WriteBool(IsWindowOpen);
      }
      if (_unknownFields != null) _unknownFields.WriteTo(ref output);
    }
    public int CalculateSize() {
      int size = 0;
      if (address_ != null) size += 1 + pb::CodedOutputStream.ComputeMessageSize(Address);
      if (TargetTemperature != 0F) size += 1 + 4;
      if (CurrentTemperature != 0F) size += 1 + 4;
      if (temperatureMetricUnit_ != null) size += 1 + pb::CodedOutputStream.ComputeMessageSize(TemperatureMetricUnit);
      if (ActivePreset != global::be.cyladex.g3.proto.endpoints.PresetMode.Undefined) size += 1 + pb::CodedOutputStream.ComputeEnumSize((int) ActivePreset);
      if (ActiveMode != global::be.cyladex.g3.proto.endpoints.ClimateMode.Undefined) size += 1 + pb::CodedOutputStream.ComputeEnumSize((int) ActiveMode);
      if (ActiveVentingSpeedControlType != global::be.cyladex.g3.proto.endpoints.FanSpeed.Undefined) size += 1 + pb::CodedOutputStream.ComputeEnumSize((int) ActiveVentingSpeedControlType);
      if (State != global::be.cyladex.g3.proto.endpoints.State.Off) size += 1 + pb::CodedOutputStream.ComputeEnumSize((int) State);
      if (IsCooling != false) size += 1 + pb::CodedOutputStream.ComputeBoolSize(IsCooling);
      if (IsHeating != false) size += 1 + pb::CodedOutputStream.ComputeBoolSize(IsHeating);
      size += presets_.CalculateSize(_repeated_presets_codec);
      if (IsFrostProtection != false) size += 1 + pb::CodedOutputStream.ComputeBoolSize(IsFrostProtection);
      if (DeltaStandbyDegree != 0F) size += 1 + 4;
      if (StepResolution != 0F) size += 1 + 4;
      if (ActiveVentingSpeed != global::be.cyladex.g3.proto.endpoints.FanSpeed.Undefined) size += 1 + pb::CodedOutputStream.ComputeEnumSize((int) ActiveVentingSpeed);
      if (IsWindowOpen != false) size += 2 + pb::CodedOutputStream.ComputeBoolSize(IsWindowOpen);
      if (_unknownFields != null) size += _unknownFields.CalculateSize();
      return size;
    }
    public void MergeFrom(ClimateResponse other) {
      if (other == null) return;
      if (other.address_ != null) {
        if (address_ == null) Address = new global::be.cyladex.g3.proto.endpoints.DeviceAddress();
        Address.MergeFrom(other.Address);
      }
      if (other.TargetTemperature != 0F) TargetTemperature = other.TargetTemperature;
      if (other.CurrentTemperature != 0F) CurrentTemperature = other.CurrentTemperature;
      if (other.temperatureMetricUnit_ != null) {
        if (temperatureMetricUnit_ == null) TemperatureMetricUnit = new global::be.cyladex.g3.proto.endpoints.TemperatureUnit();
        TemperatureMetricUnit.MergeFrom(other.TemperatureMetricUnit);
      }
      if (other.ActivePreset != global::be.cyladex.g3.proto.endpoints.PresetMode.Undefined) ActivePreset = other.ActivePreset;
      if (other.ActiveMode != global::be.cyladex.g3.proto.endpoints.ClimateMode.Undefined) ActiveMode = other.ActiveMode;
      if (other.ActiveVentingSpeedControlType != global::be.cyladex.g3.proto.endpoints.FanSpeed.Undefined) ActiveVentingSpeedControlType = other.ActiveVentingSpeedControlType;
      if (other.State != global::be.cyladex.g3.proto.endpoints.State.Off) State = other.State;
      if (other.IsCooling != false) IsCooling = other.IsCooling;
      if (other.IsHeating != false) IsHeating = other.IsHeating;
      presets_.Add(other.presets_);
      if (other.IsFrostProtection != false) IsFrostProtection = other.IsFrostProtection;
      if (other.DeltaStandbyDegree != 0F) DeltaStandbyDegree = other.DeltaStandbyDegree;
      if (other.StepResolution != 0F) StepResolution = other.StepResolution;
      if (other.ActiveVentingSpeed != global::be.cyladex.g3.proto.endpoints.FanSpeed.Undefined) ActiveVentingSpeed = other.ActiveVentingSpeed;
      if (other.IsWindowOpen != false) IsWindowOpen = other.IsWindowOpen;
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
            if (address_ == null) Address = new global::be.cyladex.g3.proto.endpoints.DeviceAddress();
            input.ReadMessage(Address);
            break;
          }
          case 21: {
            TargetTemperature = input.ReadFloat();
            break;
          }
          case 29: {
            CurrentTemperature = input.ReadFloat();
            break;
          }
          case 34: {
            if (temperatureMetricUnit_ == null) TemperatureMetricUnit = new global::be.cyladex.g3.proto.endpoints.TemperatureUnit();
            input.ReadMessage(TemperatureMetricUnit);
            break;
          }
          case 40: {
            ActivePreset = (global::be.cyladex.g3.proto.endpoints.PresetMode) input.ReadEnum();
            break;
          }
          case 48: {
            ActiveMode = (global::be.cyladex.g3.proto.endpoints.ClimateMode) input.ReadEnum();
            break;
          }
          case 56: {
            ActiveVentingSpeedControlType = (global::be.cyladex.g3.proto.endpoints.FanSpeed) input.ReadEnum();
            break;
          }
          case 64: {
            State = (global::be.cyladex.g3.proto.endpoints.State) input.ReadEnum();
            break;
          }
          case 72: {
            IsCooling = input.ReadBool();
            break;
          }
          case 80: {
            IsHeating = input.ReadBool();
            break;
          }
          case 90: {
            presets_.AddEntriesFrom(ref input, _repeated_presets_codec);
            break;
          }
          case 96: {
            IsFrostProtection = input.ReadBool();
            break;
          }
          case 109: {
            DeltaStandbyDegree = input.ReadFloat();
            break;
          }
          case 117: {
            StepResolution = input.ReadFloat();
            break;
          }
          case 120: {
            ActiveVentingSpeed = (global::be.cyladex.g3.proto.endpoints.FanSpeed) input.ReadEnum();
            break;
          }
          case 128: {
            IsWindowOpen = input.ReadBool();
            break;
          }
        }
      }
    }
  }

  public sealed partial class ClimatePreset : pb::IMessage<ClimatePreset>, pb::IBufferMessage {
    private static readonly pb::MessageParser<ClimatePreset> _parser = new pb::MessageParser<ClimatePreset>(() => new ClimatePreset());
    private pb::UnknownFieldSet _unknownFields;
    public static pb::MessageParser<ClimatePreset> Parser { get { return _parser; } }
    public static pbr::MessageDescriptor Descriptor {
      get { return global::be.cyladex.g3.proto.endpoints.StateUpdateServiceReflection.Descriptor.MessageTypes[23]; }
    }
    pbr::MessageDescriptor pb::IMessage.Descriptor { get { return Descriptor; } }
    public ClimatePreset() { }
    public ClimatePreset(ClimatePreset other) : this() {
      presetMode_ = other.presetMode_;
      temperatureHeating_ = other.temperatureHeating_;
      temperatureCooling_ = other.temperatureCooling_;
      _unknownFields = pb::UnknownFieldSet.Clone(other._unknownFields);
    }
    public ClimatePreset Clone() { return new ClimatePreset(this); }
    public const int PresetModeFieldNumber = 1;
    private global::be.cyladex.g3.proto.endpoints.PresetMode presetMode_ = global::be.cyladex.g3.proto.endpoints.PresetMode.Undefined;
    public global::be.cyladex.g3.proto.endpoints.PresetMode PresetMode {
      get { return presetMode_; }
      set { presetMode_ = value; }
    }
    public const int TemperatureHeatingFieldNumber = 2;
    private float temperatureHeating_;
    public float TemperatureHeating {
      get { return temperatureHeating_; }
      set { temperatureHeating_ = value; }
    }
    public const int TemperatureCoolingFieldNumber = 3;
    private float temperatureCooling_;
    public float TemperatureCooling {
      get { return temperatureCooling_; }
      set { temperatureCooling_ = value; }
    }
    public override bool Equals(object other) { return Equals(other as ClimatePreset); }
    public bool Equals(ClimatePreset other) {
      if (ReferenceEquals(other, null)) return false;
      if (ReferenceEquals(other, this)) return true;
      if (PresetMode != other.PresetMode) return false;
      if (!pbc::ProtobufEqualityComparers.BitwiseSingleEqualityComparer.Equals(TemperatureHeating, other.TemperatureHeating)) return false;
      if (!pbc::ProtobufEqualityComparers.BitwiseSingleEqualityComparer.Equals(TemperatureCooling, other.TemperatureCooling)) return false;
      return Equals(_unknownFields, other._unknownFields);
    }
    public override int GetHashCode() {
      int hash = 1;
      if (PresetMode != global::be.cyladex.g3.proto.endpoints.PresetMode.Undefined) hash ^= PresetMode.GetHashCode();
      if (TemperatureHeating != 0F) hash ^= pbc::ProtobufEqualityComparers.BitwiseSingleEqualityComparer.GetHashCode(TemperatureHeating);
      if (TemperatureCooling != 0F) hash ^= pbc::ProtobufEqualityComparers.BitwiseSingleEqualityComparer.GetHashCode(TemperatureCooling);
      if (_unknownFields != null) hash ^= _unknownFields.GetHashCode();
      return hash;
    }
    public override string ToString() { return pb::JsonFormatter.ToDiagnosticString(this); }
    public void WriteTo(pb::CodedOutputStream output) { output.WriteRawMessage(this); }
    void pb::IBufferMessage.InternalWriteTo(ref pb::WriteContext output) {
      if (PresetMode != global::be.cyladex.g3.proto.endpoints.PresetMode.Undefined) {
        output.WriteRawTag(8);
        output.WriteEnum((int) PresetMode);
      }
      if (TemperatureHeating != 0F) {
        output.WriteRawTag(21);
        output.WriteFloat(TemperatureHeating);
      }
      if (TemperatureCooling != 0F) {
        output.WriteRawTag(29);
        output.WriteFloat(TemperatureCooling);
      }
      if (_unknownFields != null) _unknownFields.WriteTo(ref output);
    }
    public int CalculateSize() {
      int size = 0;
      if (PresetMode != global::be.cyladex.g3.proto.endpoints.PresetMode.Undefined) size += 1 + pb::CodedOutputStream.ComputeEnumSize((int) PresetMode);
      if (TemperatureHeating != 0F) size += 1 + 4;
      if (TemperatureCooling != 0F) size += 1 + 4;
      if (_unknownFields != null) size += _unknownFields.CalculateSize();
      return size;
    }
    public void MergeFrom(ClimatePreset other) {
      if (other == null) return;
      if (other.PresetMode != global::be.cyladex.g3.proto.endpoints.PresetMode.Undefined) PresetMode = other.PresetMode;
      if (other.TemperatureHeating != 0F) TemperatureHeating = other.TemperatureHeating;
      if (other.TemperatureCooling != 0F) TemperatureCooling = other.TemperatureCooling;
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
            PresetMode = (global::be.cyladex.g3.proto.endpoints.PresetMode) input.ReadEnum();
            break;
          }
          case 21: {
            TemperatureHeating = input.ReadFloat();
            break;
          }
          case 29: {
            TemperatureCooling = input.ReadFloat();
            break;
          }
        }
      }
    }
  }

  public sealed partial class MetricPreset : pb::IMessage<MetricPreset>, pb::IBufferMessage {
    private static readonly pb::MessageParser<MetricPreset> _parser = new pb::MessageParser<MetricPreset>(() => new MetricPreset());
    private pb::UnknownFieldSet _unknownFields;
    public static pb::MessageParser<MetricPreset> Parser { get { return _parser; } }
    public static pbr::MessageDescriptor Descriptor {
      get { return global::be.cyladex.g3.proto.endpoints.StateUpdateServiceReflection.Descriptor.MessageTypes[24]; }
    }
    pbr::MessageDescriptor pb::IMessage.Descriptor { get { return Descriptor; } }
    public MetricPreset() { }
    public MetricPreset(MetricPreset other) : this() {
      presetMode_ = other.presetMode_;
      value_ = other.value_;
      metricUnit_ = other.metricUnit_ != null ? other.metricUnit_.Clone() : null;
      _unknownFields = pb::UnknownFieldSet.Clone(other._unknownFields);
    }
    public MetricPreset Clone() { return new MetricPreset(this); }
    public const int PresetModeFieldNumber = 1;
    private global::be.cyladex.g3.proto.endpoints.PresetMode presetMode_ = global::be.cyladex.g3.proto.endpoints.PresetMode.Undefined;
    public global::be.cyladex.g3.proto.endpoints.PresetMode PresetMode {
      get { return presetMode_; }
      set { presetMode_ = value; }
    }
    public const int ValueFieldNumber = 2;
    private float value_;
    public float Value {
      get { return value_; }
      set { value_ = value; }
    }
    public const int MetricUnitFieldNumber = 3;
    private global::be.cyladex.g3.proto.endpoints.MetricUnit metricUnit_;
    public global::be.cyladex.g3.proto.endpoints.MetricUnit MetricUnit {
      get { return metricUnit_; }
      set { metricUnit_ = value; }
    }
    public override bool Equals(object other) { return Equals(other as MetricPreset); }
    public bool Equals(MetricPreset other) {
      if (ReferenceEquals(other, null)) return false;
      if (ReferenceEquals(other, this)) return true;
      if (PresetMode != other.PresetMode) return false;
      if (!pbc::ProtobufEqualityComparers.BitwiseSingleEqualityComparer.Equals(Value, other.Value)) return false;
      if (!object.Equals(MetricUnit, other.MetricUnit)) return false;
      return Equals(_unknownFields, other._unknownFields);
    }
    public override int GetHashCode() {
      int hash = 1;
      if (PresetMode != global::be.cyladex.g3.proto.endpoints.PresetMode.Undefined) hash ^= PresetMode.GetHashCode();
      if (Value != 0F) hash ^= pbc::ProtobufEqualityComparers.BitwiseSingleEqualityComparer.GetHashCode(Value);
      if (metricUnit_ != null) hash ^= MetricUnit.GetHashCode();
      if (_unknownFields != null) hash ^= _unknownFields.GetHashCode();
      return hash;
    }
    public override string ToString() { return pb::JsonFormatter.ToDiagnosticString(this); }
    public void WriteTo(pb::CodedOutputStream output) { output.WriteRawMessage(this); }
    void pb::IBufferMessage.InternalWriteTo(ref pb::WriteContext output) {
      if (PresetMode != global::be.cyladex.g3.proto.endpoints.PresetMode.Undefined) {
        output.WriteRawTag(8);
        output.WriteEnum((int) PresetMode);
      }
      if (Value != 0F) {
        output.WriteRawTag(21);
        output.WriteFloat(Value);
      }
      if (metricUnit_ != null) {
        output.WriteRawTag(26);
        output.WriteMessage(MetricUnit);
      }
      if (_unknownFields != null) _unknownFields.WriteTo(ref output);
    }
    public int CalculateSize() {
      int size = 0;
      if (PresetMode != global::be.cyladex.g3.proto.endpoints.PresetMode.Undefined) size += 1 + pb::CodedOutputStream.ComputeEnumSize((int) PresetMode);
      if (Value != 0F) size += 1 + 4;
      if (metricUnit_ != null) size += 1 + pb::CodedOutputStream.ComputeMessageSize(MetricUnit);
      if (_unknownFields != null) size += _unknownFields.CalculateSize();
      return size;
    }
    public void MergeFrom(MetricPreset other) {
      if (other == null) return;
      if (other.PresetMode != global::be.cyladex.g3.proto.endpoints.PresetMode.Undefined) PresetMode = other.PresetMode;
      if (other.Value != 0F) Value = other.Value;
      if (other.metricUnit_ != null) {
        if (metricUnit_ == null) MetricUnit = new global::be.cyladex.g3.proto.endpoints.MetricUnit();
        MetricUnit.MergeFrom(other.MetricUnit);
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
            PresetMode = (global::be.cyladex.g3.proto.endpoints.PresetMode) input.ReadEnum();
            break;
          }
          case 21: {
            Value = input.ReadFloat();
            break;
          }
          case 26: {
            if (metricUnit_ == null) MetricUnit = new global::be.cyladex.g3.proto.endpoints.MetricUnit();
            input.ReadMessage(MetricUnit);
            break;
          }
        }
      }
    }
  }

  public sealed partial class AudioSourcePosition : pb::IMessage<AudioSourcePosition>, pb::IBufferMessage {
    private static readonly pb::MessageParser<AudioSourcePosition> _parser = new pb::MessageParser<AudioSourcePosition>(() => new AudioSourcePosition());
    private pb::UnknownFieldSet _unknownFields;
    public static pb::MessageParser<AudioSourcePosition> Parser { get { return _parser; } }
    public static pbr::MessageDescriptor Descriptor {
      get { return global::be.cyladex.g3.proto.endpoints.StateUpdateServiceReflection.Descriptor.MessageTypes[28]; }
    }
    pbr::MessageDescriptor pb::IMessage.Descriptor { get { return Descriptor; } }
    public AudioSourcePosition() { }
    public AudioSourcePosition(AudioSourcePosition other) : this() {
      address_ = other.address_ != null ? other.address_.Clone() : null;
      position_ = other.position_;
      _unknownFields = pb::UnknownFieldSet.Clone(other._unknownFields);
    }
    public AudioSourcePosition Clone() { return new AudioSourcePosition(this); }
    public const int AddressFieldNumber = 1;
    private global::be.cyladex.g3.proto.endpoints.DeviceAddress address_;
    public global::be.cyladex.g3.proto.endpoints.DeviceAddress Address {
      get { return address_; }
      set { address_ = value; }
    }
    public const int PositionFieldNumber = 2;
    private int position_;
    public int Position {
      get { return position_; }
      set { position_ = value; }
    }
    public override bool Equals(object other) { return Equals(other as AudioSourcePosition); }
    public bool Equals(AudioSourcePosition other) {
      if (ReferenceEquals(other, null)) return false;
      if (ReferenceEquals(other, this)) return true;
      if (!object.Equals(Address, other.Address)) return false;
      if (Position != other.Position) return false;
      return Equals(_unknownFields, other._unknownFields);
    }
    public override int GetHashCode() {
      int hash = 1;
      if (address_ != null) hash ^= Address.GetHashCode();
      if (Position != 0) hash ^= Position.GetHashCode();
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
      if (Position != 0) {
        output.WriteRawTag(16);
        output.WriteInt32(Position);
      }
      if (_unknownFields != null) _unknownFields.WriteTo(ref output);
    }
    public int CalculateSize() {
      int size = 0;
      if (address_ != null) size += 1 + pb::CodedOutputStream.ComputeMessageSize(Address);
      if (Position != 0) size += 1 + pb::CodedOutputStream.ComputeInt32Size(Position);
      if (_unknownFields != null) size += _unknownFields.CalculateSize();
      return size;
    }
    public void MergeFrom(AudioSourcePosition other) {
      if (other == null) return;
      if (other.address_ != null) {
        if (address_ == null) Address = new global::be.cyladex.g3.proto.endpoints.DeviceAddress();
        Address.MergeFrom(other.Address);
      }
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
          case 10: {
            if (address_ == null) Address = new global::be.cyladex.g3.proto.endpoints.DeviceAddress();
            input.ReadMessage(Address);
            break;
          }
          case 16: {
            Position = input.ReadInt32();
            break;
          }
        }
      }
    }
  }

  public sealed partial class AudioPresetResponse : pb::IMessage<AudioPresetResponse>, pb::IBufferMessage {
    private static readonly pb::MessageParser<AudioPresetResponse> _parser = new pb::MessageParser<AudioPresetResponse>(() => new AudioPresetResponse());
    private pb::UnknownFieldSet _unknownFields;
    public static pb::MessageParser<AudioPresetResponse> Parser { get { return _parser; } }
    public static pbr::MessageDescriptor Descriptor {
      get { return global::be.cyladex.g3.proto.endpoints.StateUpdateServiceReflection.Descriptor.MessageTypes[29]; }
    }
    pbr::MessageDescriptor pb::IMessage.Descriptor { get { return Descriptor; } }
    public AudioPresetResponse() { }
    public AudioPresetResponse(AudioPresetResponse other) : this() {
      position_ = other.position_;
      prosoftName_ = other.prosoftName_;
      name_ = other.name_;
      isEnabled_ = other.isEnabled_;
      _unknownFields = pb::UnknownFieldSet.Clone(other._unknownFields);
    }
    public AudioPresetResponse Clone() { return new AudioPresetResponse(this); }
    public const int PositionFieldNumber = 1;
    private int position_;
    public int Position {
      get { return position_; }
      set { position_ = value; }
    }
    public const int ProsoftNameFieldNumber = 2;
    private string prosoftName_ = "";
    public string ProsoftName {
      get { return prosoftName_; }
      set { prosoftName_ = pb::ProtoPreconditions.CheckNotNull(value, "value"); }
    }
    public const int NameFieldNumber = 3;
    private string name_ = "";
    public string Name {
      get { return name_; }
      set { name_ = pb::ProtoPreconditions.CheckNotNull(value, "value"); }
    }
    public const int IsEnabledFieldNumber = 4;
    private bool isEnabled_;
    public bool IsEnabled {
      get { return isEnabled_; }
      set { isEnabled_ = value; }
    }
    public override bool Equals(object other) { return Equals(other as AudioPresetResponse); }
    public bool Equals(AudioPresetResponse other) {
      if (ReferenceEquals(other, null)) return false;
      if (ReferenceEquals(other, this)) return true;
      if (Position != other.Position) return false;
      if (ProsoftName != other.ProsoftName) return false;
      if (Name != other.Name) return false;
      if (IsEnabled != other.IsEnabled) return false;
      return Equals(_unknownFields, other._unknownFields);
    }
    public override int GetHashCode() {
      int hash = 1;
      if (Position != 0) hash ^= Position.GetHashCode();
      if (ProsoftName.Length != 0) hash ^= ProsoftName.GetHashCode();
      if (Name.Length != 0) hash ^= Name.GetHashCode();
      if (IsEnabled != false) hash ^= IsEnabled.GetHashCode();
      if (_unknownFields != null) hash ^= _unknownFields.GetHashCode();
      return hash;
    }
    public override string ToString() { return pb::JsonFormatter.ToDiagnosticString(this); }
    public void WriteTo(pb::CodedOutputStream output) { output.WriteRawMessage(this); }
    void pb::IBufferMessage.InternalWriteTo(ref pb::WriteContext output) {
      if (Position != 0) {
        output.WriteRawTag(8);
        output.WriteInt32(Position);
      }
      if (ProsoftName.Length != 0) {
        output.WriteRawTag(18);
        output.WriteString(ProsoftName);
      }
      if (Name.Length != 0) {
        output.WriteRawTag(26);
        output.WriteString(Name);
      }
      if (IsEnabled != false) {
        output.WriteRawTag(32);
        output.WriteBool(IsEnabled);
      }
      if (_unknownFields != null) _unknownFields.WriteTo(ref output);
    }
    public int CalculateSize() {
      int size = 0;
      if (Position != 0) size += 1 + pb::CodedOutputStream.ComputeInt32Size(Position);
      if (ProsoftName.Length != 0) size += 1 + pb::CodedOutputStream.ComputeStringSize(ProsoftName);
      if (Name.Length != 0) size += 1 + pb::CodedOutputStream.ComputeStringSize(Name);
      if (IsEnabled != false) size += 1 + pb::CodedOutputStream.ComputeBoolSize(IsEnabled);
      if (_unknownFields != null) size += _unknownFields.CalculateSize();
      return size;
    }
    public void MergeFrom(AudioPresetResponse other) {
      if (other == null) return;
      if (other.Position != 0) Position = other.Position;
      if (other.ProsoftName.Length != 0) ProsoftName = other.ProsoftName;
      if (other.Name.Length != 0) Name = other.Name;
      if (other.IsEnabled != false) IsEnabled = other.IsEnabled;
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
            Position = input.ReadInt32();
            break;
          }
          case 18: {
            ProsoftName = input.ReadString();
            break;
          }
          case 26: {
            Name = input.ReadString();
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

  public sealed partial class AudioZoneGroupMembers : pb::IMessage<AudioZoneGroupMembers>, pb::IBufferMessage {
    private static readonly pb::MessageParser<AudioZoneGroupMembers> _parser = new pb::MessageParser<AudioZoneGroupMembers>(() => new AudioZoneGroupMembers());
    private pb::UnknownFieldSet _unknownFields;
    public static pb::MessageParser<AudioZoneGroupMembers> Parser { get { return _parser; } }
    public static pbr::MessageDescriptor Descriptor {
      get { return global::be.cyladex.g3.proto.endpoints.StateUpdateServiceReflection.Descriptor.MessageTypes[30]; }
    }
    pbr::MessageDescriptor pb::IMessage.Descriptor { get { return Descriptor; } }
    public AudioZoneGroupMembers() { }
    public AudioZoneGroupMembers(AudioZoneGroupMembers other) : this() {
      members_ = other.members_.Clone();
      _unknownFields = pb::UnknownFieldSet.Clone(other._unknownFields);
    }
    public AudioZoneGroupMembers Clone() { return new AudioZoneGroupMembers(this); }
    public const int MembersFieldNumber = 1;
    private static readonly pb::FieldCodec<global::be.cyladex.g3.proto.endpoints.DeviceAddress> _repeated_members_codec = pb::FieldCodec.ForMessage(10, global::be.cyladex.g3.proto.endpoints.DeviceAddress.Parser);
    private readonly pbc::RepeatedField<global::be.cyladex.g3.proto.endpoints.DeviceAddress> members_ = new pbc::RepeatedField<global::be.cyladex.g3.proto.endpoints.DeviceAddress>();
    public pbc::RepeatedField<global::be.cyladex.g3.proto.endpoints.DeviceAddress> Members { get { return members_; } }
    public override bool Equals(object other) { return Equals(other as AudioZoneGroupMembers); }
    public bool Equals(AudioZoneGroupMembers other) {
      if (ReferenceEquals(other, null)) return false;
      if (ReferenceEquals(other, this)) return true;
      if (!members_.Equals(other.members_)) return false;
      return Equals(_unknownFields, other._unknownFields);
    }
    public override int GetHashCode() {
      int hash = 1;
      hash ^= members_.GetHashCode();
      if (_unknownFields != null) hash ^= _unknownFields.GetHashCode();
      return hash;
    }
    public override string ToString() { return pb::JsonFormatter.ToDiagnosticString(this); }
    public void WriteTo(pb::CodedOutputStream output) { output.WriteRawMessage(this); }
    void pb::IBufferMessage.InternalWriteTo(ref pb::WriteContext output) {
      members_.WriteTo(ref output, _repeated_members_codec);
      if (_unknownFields != null) _unknownFields.WriteTo(ref output);
    }
    public int CalculateSize() {
      int size = 0;
      size += members_.CalculateSize(_repeated_members_codec);
      if (_unknownFields != null) size += _unknownFields.CalculateSize();
      return size;
    }
    public void MergeFrom(AudioZoneGroupMembers other) {
      if (other == null) return;
      members_.Add(other.members_);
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
            members_.AddEntriesFrom(ref input, _repeated_members_codec);
            break;
          }
        }
      }
    }
  }

  public sealed partial class AudioSourceResponse : pb::IMessage<AudioSourceResponse>, pb::IBufferMessage {
    private static readonly pb::MessageParser<AudioSourceResponse> _parser = new pb::MessageParser<AudioSourceResponse>(() => new AudioSourceResponse());
    private pb::UnknownFieldSet _unknownFields;
    public static pb::MessageParser<AudioSourceResponse> Parser { get { return _parser; } }
    public static pbr::MessageDescriptor Descriptor {
      get { return global::be.cyladex.g3.proto.endpoints.StateUpdateServiceReflection.Descriptor.MessageTypes[31]; }
    }
    pbr::MessageDescriptor pb::IMessage.Descriptor { get { return Descriptor; } }
    public AudioSourceResponse() { }
    public AudioSourceResponse(AudioSourceResponse other) : this() {
      address_ = other.address_ != null ? other.address_.Clone() : null;
      name_ = other.name_;
      state_ = other.state_;
      audioSourceType_ = other.audioSourceType_;
      audioPresets_ = other.audioPresets_.Clone();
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
      _unknownFields = pb::UnknownFieldSet.Clone(other._unknownFields);
    }
    public AudioSourceResponse Clone() { return new AudioSourceResponse(this); }
    public const int AddressFieldNumber = 1;
    private global::be.cyladex.g3.proto.endpoints.DeviceAddress address_;
    public global::be.cyladex.g3.proto.endpoints.DeviceAddress Address {
      get { return address_; }
      set { address_ = value; }
    }
    public const int NameFieldNumber = 2;
    private string name_ = "";
    public string Name {
      get { return name_; }
      set { name_ = pb::ProtoPreconditions.CheckNotNull(value, "value"); }
    }
    public const int StateFieldNumber = 3;
    private global::be.cyladex.g3.proto.endpoints.SourceState state_ = global::be.cyladex.g3.proto.endpoints.SourceState.Stopped;
    public global::be.cyladex.g3.proto.endpoints.SourceState State {
      get { return state_; }
      set { state_ = value; }
    }
    public const int AudioSourceTypeFieldNumber = 4;
    private global::be.cyladex.g3.proto.endpoints.AudioSourceType audioSourceType_ = global::be.cyladex.g3.proto.endpoints.AudioSourceType.Favorites;
    public global::be.cyladex.g3.proto.endpoints.AudioSourceType AudioSourceType {
      get { return audioSourceType_; }
      set { audioSourceType_ = value; }
    }
    public const int AudioPresetsFieldNumber = 5;
    private static readonly pb::FieldCodec<global::be.cyladex.g3.proto.endpoints.AudioPresetResponse> _repeated_audioPresets_codec = pb::FieldCodec.ForMessage(42, global::be.cyladex.g3.proto.endpoints.AudioPresetResponse.Parser);
    private readonly pbc::RepeatedField<global::be.cyladex.g3.proto.endpoints.AudioPresetResponse> audioPresets_ = new pbc::RepeatedField<global::be.cyladex.g3.proto.endpoints.AudioPresetResponse>();
    public pbc::RepeatedField<global::be.cyladex.g3.proto.endpoints.AudioPresetResponse> AudioPresets { get { return audioPresets_; } }
    public const int AudioStationFieldNumber = 6;
    public global::be.cyladex.g3.proto.endpoints.AudioStation AudioStation {
      get { return nowPlayingCase_ == NowPlayingOneofCase.AudioStation ? (global::be.cyladex.g3.proto.endpoints.AudioStation) nowPlaying_ : null; }
      set { nowPlaying_ = value; nowPlayingCase_ = value == null ? NowPlayingOneofCase.None : NowPlayingOneofCase.AudioStation; }
    }
    public const int AudioTrackFieldNumber = 7;
    public global::be.cyladex.g3.proto.endpoints.AudioTrack AudioTrack {
      get { return nowPlayingCase_ == NowPlayingOneofCase.AudioTrack ? (global::be.cyladex.g3.proto.endpoints.AudioTrack) nowPlaying_ : null; }
      set { nowPlaying_ = value; nowPlayingCase_ = value == null ? NowPlayingOneofCase.None : NowPlayingOneofCase.AudioTrack; }
    }
    public const int ActivePresetFieldNumber = 8;
    public global::be.cyladex.g3.proto.endpoints.AudioPresetResponse ActivePreset {
      get { return activeAudioPresetCase_ == ActiveAudioPresetOneofCase.ActivePreset ? (global::be.cyladex.g3.proto.endpoints.AudioPresetResponse) activeAudioPreset_ : null; }
      set { activeAudioPreset_ = value; activeAudioPresetCase_ = value == null ? ActiveAudioPresetOneofCase.None : ActiveAudioPresetOneofCase.ActivePreset; }
    }
    private object nowPlaying_;
    public enum NowPlayingOneofCase {
      None = 0,
      AudioStation = 6,
      AudioTrack = 7,
    }
    private NowPlayingOneofCase nowPlayingCase_ = NowPlayingOneofCase.None;
    public NowPlayingOneofCase NowPlayingCase { get { return nowPlayingCase_; } }
    public void ClearNowPlaying() {
      nowPlayingCase_ = NowPlayingOneofCase.None;
      nowPlaying_ = null;
    }
    private object activeAudioPreset_;
    public enum ActiveAudioPresetOneofCase {
      None = 0,
      ActivePreset = 8,
    }
    private ActiveAudioPresetOneofCase activeAudioPresetCase_ = ActiveAudioPresetOneofCase.None;
    public ActiveAudioPresetOneofCase ActiveAudioPresetCase { get { return activeAudioPresetCase_; } }
    public void ClearActiveAudioPreset() {
      activeAudioPresetCase_ = ActiveAudioPresetOneofCase.None;
      activeAudioPreset_ = null;
    }
    public override bool Equals(object other) { return Equals(other as AudioSourceResponse); }
    public bool Equals(AudioSourceResponse other) {
      if (ReferenceEquals(other, null)) return false;
      if (ReferenceEquals(other, this)) return true;
      if (!object.Equals(Address, other.Address)) return false;
      if (Name != other.Name) return false;
      if (State != other.State) return false;
      if (AudioSourceType != other.AudioSourceType) return false;
      if (!audioPresets_.Equals(other.audioPresets_)) return false;
      if (!object.Equals(AudioStation, other.AudioStation)) return false;
      if (!object.Equals(AudioTrack, other.AudioTrack)) return false;
      if (!object.Equals(ActivePreset, other.ActivePreset)) return false;
      if (NowPlayingCase != other.NowPlayingCase) return false;
      if (ActiveAudioPresetCase != other.ActiveAudioPresetCase) return false;
      return Equals(_unknownFields, other._unknownFields);
    }
    public override int GetHashCode() {
      int hash = 1;
      if (address_ != null) hash ^= Address.GetHashCode();
      if (Name.Length != 0) hash ^= Name.GetHashCode();
      if (State != global::be.cyladex.g3.proto.endpoints.SourceState.Stopped) hash ^= State.GetHashCode();
      if (AudioSourceType != global::be.cyladex.g3.proto.endpoints.AudioSourceType.Favorites) hash ^= AudioSourceType.GetHashCode();
      hash ^= audioPresets_.GetHashCode();
      if (nowPlayingCase_ == NowPlayingOneofCase.AudioStation) hash ^= AudioStation.GetHashCode();
      if (nowPlayingCase_ == NowPlayingOneofCase.AudioTrack) hash ^= AudioTrack.GetHashCode();
      if (activeAudioPresetCase_ == ActiveAudioPresetOneofCase.ActivePreset) hash ^= ActivePreset.GetHashCode();
      hash ^= (int) nowPlayingCase_;
      hash ^= (int) activeAudioPresetCase_;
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
      if (Name.Length != 0) {
        output.WriteRawTag(18);
        output.WriteString(Name);
      }
      if (State != global::be.cyladex.g3.proto.endpoints.SourceState.Stopped) {
        output.WriteRawTag(24);
        output.WriteEnum((int) State);
      }
      if (AudioSourceType != global::be.cyladex.g3.proto.endpoints.AudioSourceType.Favorites) {
        output.WriteRawTag(32);
        output.WriteEnum((int) AudioSourceType);
      }
      audioPresets_.WriteTo(ref output, _repeated_audioPresets_codec);
      if (nowPlayingCase_ == NowPlayingOneofCase.AudioStation) {
        output.WriteRawTag(50);
        output.WriteMessage(AudioStation);
      }
      if (nowPlayingCase_ == NowPlayingOneofCase.AudioTrack) {
        output.WriteRawTag(58);
        output.WriteMessage(AudioTrack);
      }
      if (activeAudioPresetCase_ == ActiveAudioPresetOneofCase.ActivePreset) {
        output.WriteRawTag(66);
        output.WriteMessage(ActivePreset);
      }
      if (_unknownFields != null) _unknownFields.WriteTo(ref output);
    }
    public int CalculateSize() {
      int size = 0;
      if (address_ != null) size += 1 + pb::CodedOutputStream.ComputeMessageSize(Address);
      if (Name.Length != 0) size += 1 + pb::CodedOutputStream.ComputeStringSize(Name);
      if (State != global::be.cyladex.g3.proto.endpoints.SourceState.Stopped) size += 1 + pb::CodedOutputStream.ComputeEnumSize((int) State);
      if (AudioSourceType != global::be.cyladex.g3.proto.endpoints.AudioSourceType.Favorites) size += 1 + pb::CodedOutputStream.ComputeEnumSize((int) AudioSourceType);
      size += audioPresets_.CalculateSize(_repeated_audioPresets_codec);
      if (nowPlayingCase_ == NowPlayingOneofCase.AudioStation) size += 1 + pb::CodedOutputStream.ComputeMessageSize(AudioStation);
      if (nowPlayingCase_ == NowPlayingOneofCase.AudioTrack) size += 1 + pb::CodedOutputStream.ComputeMessageSize(AudioTrack);
      if (activeAudioPresetCase_ == ActiveAudioPresetOneofCase.ActivePreset) size += 1 + pb::CodedOutputStream.ComputeMessageSize(ActivePreset);
      if (_unknownFields != null) size += _unknownFields.CalculateSize();
      return size;
    }
    public void MergeFrom(AudioSourceResponse other) {
      if (other == null) return;
      if (other.address_ != null) {
        if (address_ == null) Address = new global::be.cyladex.g3.proto.endpoints.DeviceAddress();
        Address.MergeFrom(other.Address);
      }
      if (other.Name.Length != 0) Name = other.Name;
      if (other.State != global::be.cyladex.g3.proto.endpoints.SourceState.Stopped) State = other.State;
      if (other.AudioSourceType != global::be.cyladex.g3.proto.endpoints.AudioSourceType.Favorites) AudioSourceType = other.AudioSourceType;
      audioPresets_.Add(other.audioPresets_);
      switch (other.NowPlayingCase) {
        case NowPlayingOneofCase.AudioStation:
          if (AudioStation == null) AudioStation = new global::be.cyladex.g3.proto.endpoints.AudioStation();
          AudioStation.MergeFrom(other.AudioStation);
          break;
        case NowPlayingOneofCase.AudioTrack:
          if (AudioTrack == null) AudioTrack = new global::be.cyladex.g3.proto.endpoints.AudioTrack();
          AudioTrack.MergeFrom(other.AudioTrack);
          break;
      }
      switch (other.ActiveAudioPresetCase) {
        case ActiveAudioPresetOneofCase.ActivePreset:
          if (ActivePreset == null) ActivePreset = new global::be.cyladex.g3.proto.endpoints.AudioPresetResponse();
          ActivePreset.MergeFrom(other.ActivePreset);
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
            if (address_ == null) Address = new global::be.cyladex.g3.proto.endpoints.DeviceAddress();
            input.ReadMessage(Address);
            break;
          }
          case 18: {
            Name = input.ReadString();
            break;
          }
          case 24: {
            State = (global::be.cyladex.g3.proto.endpoints.SourceState) input.ReadEnum();
            break;
          }
          case 32: {
            AudioSourceType = (global::be.cyladex.g3.proto.endpoints.AudioSourceType) input.ReadEnum();
            break;
          }
          case 42: {
            audioPresets_.AddEntriesFrom(ref input, _repeated_audioPresets_codec);
            break;
          }
          case 50: {
            global::be.cyladex.g3.proto.endpoints.AudioStation subBuilder = new global::be.cyladex.g3.proto.endpoints.AudioStation();
            if (nowPlayingCase_ == NowPlayingOneofCase.AudioStation) subBuilder.MergeFrom(AudioStation);
            input.ReadMessage(subBuilder);
            AudioStation = subBuilder;
            break;
          }
          case 58: {
            global::be.cyladex.g3.proto.endpoints.AudioTrack subBuilder = new global::be.cyladex.g3.proto.endpoints.AudioTrack();
            if (nowPlayingCase_ == NowPlayingOneofCase.AudioTrack) subBuilder.MergeFrom(AudioTrack);
            input.ReadMessage(subBuilder);
            AudioTrack = subBuilder;
            break;
          }
          case 66: {
            global::be.cyladex.g3.proto.endpoints.AudioPresetResponse subBuilder = new global::be.cyladex.g3.proto.endpoints.AudioPresetResponse();
            if (activeAudioPresetCase_ == ActiveAudioPresetOneofCase.ActivePreset) subBuilder.MergeFrom(ActivePreset);
            input.ReadMessage(subBuilder);
            ActivePreset = subBuilder;
            break;
          }
        }
      }
    }
  }

  public sealed partial class PossibleAudioZones : pb::IMessage<PossibleAudioZones>, pb::IBufferMessage {
    private static readonly pb::MessageParser<PossibleAudioZones> _parser = new pb::MessageParser<PossibleAudioZones>(() => new PossibleAudioZones());
    private pb::UnknownFieldSet _unknownFields;
    public static pb::MessageParser<PossibleAudioZones> Parser { get { return _parser; } }
    public static pbr::MessageDescriptor Descriptor {
      get { return global::be.cyladex.g3.proto.endpoints.StateUpdateServiceReflection.Descriptor.MessageTypes[32]; }
    }
    pbr::MessageDescriptor pb::IMessage.Descriptor { get { return Descriptor; } }
    public PossibleAudioZones() { }
    public PossibleAudioZones(PossibleAudioZones other) : this() {
      address_ = other.address_.Clone();
      _unknownFields = pb::UnknownFieldSet.Clone(other._unknownFields);
    }
    public PossibleAudioZones Clone() { return new PossibleAudioZones(this); }
    public const int AddressFieldNumber = 1;
    private static readonly pb::FieldCodec<global::be.cyladex.g3.proto.endpoints.DeviceAddress> _repeated_address_codec = pb::FieldCodec.ForMessage(10, global::be.cyladex.g3.proto.endpoints.DeviceAddress.Parser);
    private readonly pbc::RepeatedField<global::be.cyladex.g3.proto.endpoints.DeviceAddress> address_ = new pbc::RepeatedField<global::be.cyladex.g3.proto.endpoints.DeviceAddress>();
    public pbc::RepeatedField<global::be.cyladex.g3.proto.endpoints.DeviceAddress> Address { get { return address_; } }
    public override bool Equals(object other) { return Equals(other as PossibleAudioZones); }
    public bool Equals(PossibleAudioZones other) {
      if (ReferenceEquals(other, null)) return false;
      if (ReferenceEquals(other, this)) return true;
      if (!address_.Equals(other.address_)) return false;
      return Equals(_unknownFields, other._unknownFields);
    }
    public override int GetHashCode() {
      int hash = 1;
      hash ^= address_.GetHashCode();
      if (_unknownFields != null) hash ^= _unknownFields.GetHashCode();
      return hash;
    }
    public override string ToString() { return pb::JsonFormatter.ToDiagnosticString(this); }
    public void WriteTo(pb::CodedOutputStream output) { output.WriteRawMessage(this); }
    void pb::IBufferMessage.InternalWriteTo(ref pb::WriteContext output) {
      address_.WriteTo(ref output, _repeated_address_codec);
      if (_unknownFields != null) _unknownFields.WriteTo(ref output);
    }
    public int CalculateSize() {
      int size = 0;
      size += address_.CalculateSize(_repeated_address_codec);
      if (_unknownFields != null) size += _unknownFields.CalculateSize();
      return size;
    }
    public void MergeFrom(PossibleAudioZones other) {
      if (other == null) return;
      address_.Add(other.address_);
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
            address_.AddEntriesFrom(ref input, _repeated_address_codec);
            break;
          }
        }
      }
    }
  }

  public sealed partial class MotionFunctionResponse : pb::IMessage<MotionFunctionResponse>, pb::IBufferMessage {
    private static readonly pb::MessageParser<MotionFunctionResponse> _parser = new pb::MessageParser<MotionFunctionResponse>(() => new MotionFunctionResponse());
    private pb::UnknownFieldSet _unknownFields;
    public static pb::MessageParser<MotionFunctionResponse> Parser { get { return _parser; } }
    public static pbr::MessageDescriptor Descriptor {
      get { return global::be.cyladex.g3.proto.endpoints.StateUpdateServiceReflection.Descriptor.MessageTypes[34]; }
    }
    pbr::MessageDescriptor pb::IMessage.Descriptor { get { return Descriptor; } }
    public MotionFunctionResponse() { }
    public MotionFunctionResponse(MotionFunctionResponse other) : this() {
      address_ = other.address_ != null ? other.address_.Clone() : null;
      state_ = other.state_;
      outputState_ = other.outputState_;
      inputState_ = other.inputState_;
      isDelayRunning_ = other.isDelayRunning_;
      isConditionMet_ = other.isConditionMet_;
      _unknownFields = pb::UnknownFieldSet.Clone(other._unknownFields);
    }
    public MotionFunctionResponse Clone() { return new MotionFunctionResponse(this); }
    public const int AddressFieldNumber = 1;
    private global::be.cyladex.g3.proto.endpoints.DeviceAddress address_;
    public global::be.cyladex.g3.proto.endpoints.DeviceAddress Address {
      get { return address_; }
      set { address_ = value; }
    }
    public const int StateFieldNumber = 2;
    private global::be.cyladex.g3.proto.endpoints.MotionFunctionResponse.Types.MotionState state_ = global::be.cyladex.g3.proto.endpoints.MotionFunctionResponse.Types.MotionState.Idle;
    public global::be.cyladex.g3.proto.endpoints.MotionFunctionResponse.Types.MotionState State {
      get { return state_; }
      set { state_ = value; }
    }
    public const int OutputStateFieldNumber = 3;
    private global::be.cyladex.g3.proto.endpoints.State outputState_ = global::be.cyladex.g3.proto.endpoints.State.Off;
    public global::be.cyladex.g3.proto.endpoints.State OutputState {
      get { return outputState_; }
      set { outputState_ = value; }
    }
    public const int InputStateFieldNumber = 4;
    private global::be.cyladex.g3.proto.endpoints.InputState inputState_ = global::be.cyladex.g3.proto.endpoints.InputState.InputLow;
    public global::be.cyladex.g3.proto.endpoints.InputState InputState {
      get { return inputState_; }
      set { inputState_ = value; }
    }
    public const int IsDelayRunningFieldNumber = 5;
    private bool isDelayRunning_;
    public bool IsDelayRunning {
      get { return isDelayRunning_; }
      set { isDelayRunning_ = value; }
    }
    public const int IsConditionMetFieldNumber = 6;
    private global::be.cyladex.g3.proto.endpoints.ConditionState isConditionMet_ = global::be.cyladex.g3.proto.endpoints.ConditionState.Undefined;
    public global::be.cyladex.g3.proto.endpoints.ConditionState IsConditionMet {
      get { return isConditionMet_; }
      set { isConditionMet_ = value; }
    }
    public override bool Equals(object other) { return Equals(other as MotionFunctionResponse); }
    public bool Equals(MotionFunctionResponse other) {
      if (ReferenceEquals(other, null)) return false;
      if (ReferenceEquals(other, this)) return true;
      if (!object.Equals(Address, other.Address)) return false;
      if (State != other.State) return false;
      if (OutputState != other.OutputState) return false;
      if (InputState != other.InputState) return false;
      if (IsDelayRunning != other.IsDelayRunning) return false;
      if (IsConditionMet != other.IsConditionMet) return false;
      return Equals(_unknownFields, other._unknownFields);
    }
    public override int GetHashCode() {
      int hash = 1;
      if (address_ != null) hash ^= Address.GetHashCode();
      if (State != global::be.cyladex.g3.proto.endpoints.MotionFunctionResponse.Types.MotionState.Idle) hash ^= State.GetHashCode();
      if (OutputState != global::be.cyladex.g3.proto.endpoints.State.Off) hash ^= OutputState.GetHashCode();
      if (InputState != global::be.cyladex.g3.proto.endpoints.InputState.InputLow) hash ^= InputState.GetHashCode();
      if (IsDelayRunning != false) hash ^= IsDelayRunning.GetHashCode();
      if (IsConditionMet != global::be.cyladex.g3.proto.endpoints.ConditionState.Undefined) hash ^= IsConditionMet.GetHashCode();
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
      if (State != global::be.cyladex.g3.proto.endpoints.MotionFunctionResponse.Types.MotionState.Idle) {
        output.WriteRawTag(16);
        output.WriteEnum((int) State);
      }
      if (OutputState != global::be.cyladex.g3.proto.endpoints.State.Off) {
        output.WriteRawTag(24);
        output.WriteEnum((int) OutputState);
      }
      if (InputState != global::be.cyladex.g3.proto.endpoints.InputState.InputLow) {
        output.WriteRawTag(32);
        output.WriteEnum((int) InputState);
      }
      if (IsDelayRunning != false) {
        output.WriteRawTag(40);
        output.WriteBool(IsDelayRunning);
      }
      if (IsConditionMet != global::be.cyladex.g3.proto.endpoints.ConditionState.Undefined) {
        output.WriteRawTag(48);
        output.WriteEnum((int) IsConditionMet);
      }
      if (_unknownFields != null) _unknownFields.WriteTo(ref output);
    }
    public int CalculateSize() {
      int size = 0;
      if (address_ != null) size += 1 + pb::CodedOutputStream.ComputeMessageSize(Address);
      if (State != global::be.cyladex.g3.proto.endpoints.MotionFunctionResponse.Types.MotionState.Idle) size += 1 + pb::CodedOutputStream.ComputeEnumSize((int) State);
      if (OutputState != global::be.cyladex.g3.proto.endpoints.State.Off) size += 1 + pb::CodedOutputStream.ComputeEnumSize((int) OutputState);
      if (InputState != global::be.cyladex.g3.proto.endpoints.InputState.InputLow) size += 1 + pb::CodedOutputStream.ComputeEnumSize((int) InputState);
      if (IsDelayRunning != false) size += 1 + pb::CodedOutputStream.ComputeBoolSize(IsDelayRunning);
      if (IsConditionMet != global::be.cyladex.g3.proto.endpoints.ConditionState.Undefined) size += 1 + pb::CodedOutputStream.ComputeEnumSize((int) IsConditionMet);
      if (_unknownFields != null) size += _unknownFields.CalculateSize();
      return size;
    }
    public void MergeFrom(MotionFunctionResponse other) {
      if (other == null) return;
      if (other.address_ != null) {
        if (address_ == null) Address = new global::be.cyladex.g3.proto.endpoints.DeviceAddress();
        Address.MergeFrom(other.Address);
      }
      if (other.State != global::be.cyladex.g3.proto.endpoints.MotionFunctionResponse.Types.MotionState.Idle) State = other.State;
      if (other.OutputState != global::be.cyladex.g3.proto.endpoints.State.Off) OutputState = other.OutputState;
      if (other.InputState != global::be.cyladex.g3.proto.endpoints.InputState.InputLow) InputState = other.InputState;
      if (other.IsDelayRunning != false) IsDelayRunning = other.IsDelayRunning;
      if (other.IsConditionMet != global::be.cyladex.g3.proto.endpoints.ConditionState.Undefined) IsConditionMet = other.IsConditionMet;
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
            if (address_ == null) Address = new global::be.cyladex.g3.proto.endpoints.DeviceAddress();
            input.ReadMessage(Address);
            break;
          }
          case 16: {
            State = (global::be.cyladex.g3.proto.endpoints.MotionFunctionResponse.Types.MotionState) input.ReadEnum();
            break;
          }
          case 24: {
            OutputState = (global::be.cyladex.g3.proto.endpoints.State) input.ReadEnum();
            break;
          }
          case 32: {
            InputState = (global::be.cyladex.g3.proto.endpoints.InputState) input.ReadEnum();
            break;
          }
          case 40: {
            IsDelayRunning = input.ReadBool();
            break;
          }
          case 48: {
            IsConditionMet = (global::be.cyladex.g3.proto.endpoints.ConditionState) input.ReadEnum();
            break;
          }
        }
      }
    }
    public static partial class Types {
      public enum MotionState {
        [pbr::OriginalName("IDLE")] Idle = 0,
        [pbr::OriginalName("STALLING")] Stalling = 1,
        [pbr::OriginalName("RUNNING")] Running = 2,
      }
    }
  }

  public sealed partial class FlagResponse : pb::IMessage<FlagResponse>, pb::IBufferMessage {
    private static readonly pb::MessageParser<FlagResponse> _parser = new pb::MessageParser<FlagResponse>(() => new FlagResponse());
    private pb::UnknownFieldSet _unknownFields;
    public static pb::MessageParser<FlagResponse> Parser { get { return _parser; } }
    public static pbr::MessageDescriptor Descriptor {
      get { return global::be.cyladex.g3.proto.endpoints.StateUpdateServiceReflection.Descriptor.MessageTypes[35]; }
    }
    pbr::MessageDescriptor pb::IMessage.Descriptor { get { return Descriptor; } }
    public FlagResponse() { }
    public FlagResponse(FlagResponse other) : this() {
      address_ = other.address_ != null ? other.address_.Clone() : null;
      state_ = other.state_;
      _unknownFields = pb::UnknownFieldSet.Clone(other._unknownFields);
    }
    public FlagResponse Clone() { return new FlagResponse(this); }
    public const int AddressFieldNumber = 1;
    private global::be.cyladex.g3.proto.endpoints.DeviceAddress address_;
    public global::be.cyladex.g3.proto.endpoints.DeviceAddress Address {
      get { return address_; }
      set { address_ = value; }
    }
    public const int StateFieldNumber = 2;
    private global::be.cyladex.g3.proto.endpoints.State state_ = global::be.cyladex.g3.proto.endpoints.State.Off;
    public global::be.cyladex.g3.proto.endpoints.State State {
      get { return state_; }
      set { state_ = value; }
    }
    public override bool Equals(object other) { return Equals(other as FlagResponse); }
    public bool Equals(FlagResponse other) {
      if (ReferenceEquals(other, null)) return false;
      if (ReferenceEquals(other, this)) return true;
      if (!object.Equals(Address, other.Address)) return false;
      if (State != other.State) return false;
      return Equals(_unknownFields, other._unknownFields);
    }
    public override int GetHashCode() {
      int hash = 1;
      if (address_ != null) hash ^= Address.GetHashCode();
      if (State != global::be.cyladex.g3.proto.endpoints.State.Off) hash ^= State.GetHashCode();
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
      if (State != global::be.cyladex.g3.proto.endpoints.State.Off) {
        output.WriteRawTag(16);
        output.WriteEnum((int) State);
      }
      if (_unknownFields != null) _unknownFields.WriteTo(ref output);
    }
    public int CalculateSize() {
      int size = 0;
      if (address_ != null) size += 1 + pb::CodedOutputStream.ComputeMessageSize(Address);
      if (State != global::be.cyladex.g3.proto.endpoints.State.Off) size += 1 + pb::CodedOutputStream.ComputeEnumSize((int) State);
      if (_unknownFields != null) size += _unknownFields.CalculateSize();
      return size;
    }
    public void MergeFrom(FlagResponse other) {
      if (other == null) return;
      if (other.address_ != null) {
        if (address_ == null) Address = new global::be.cyladex.g3.proto.endpoints.DeviceAddress();
        Address.MergeFrom(other.Address);
      }
      if (other.State != global::be.cyladex.g3.proto.endpoints.State.Off) State = other.State;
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
            if (address_ == null) Address = new global::be.cyladex.g3.proto.endpoints.DeviceAddress();
            input.ReadMessage(Address);
            break;
          }
          case 16: {
            State = (global::be.cyladex.g3.proto.endpoints.State) input.ReadEnum();
            break;
          }
        }
      }
    }
  }

  public sealed partial class VentilationResponse : pb::IMessage<VentilationResponse>, pb::IBufferMessage {
    private static readonly pb::MessageParser<VentilationResponse> _parser = new pb::MessageParser<VentilationResponse>(() => new VentilationResponse());
    private pb::UnknownFieldSet _unknownFields;
    public static pb::MessageParser<VentilationResponse> Parser { get { return _parser; } }
    public static pbr::MessageDescriptor Descriptor {
      get { return global::be.cyladex.g3.proto.endpoints.StateUpdateServiceReflection.Descriptor.MessageTypes[36]; }
    }
    pbr::MessageDescriptor pb::IMessage.Descriptor { get { return Descriptor; } }
    public VentilationResponse() { }
    public VentilationResponse(VentilationResponse other) : this() {
      address_ = other.address_ != null ? other.address_.Clone() : null;
      state_ = other.state_;
      filterState_ = other.filterState_;
      _unknownFields = pb::UnknownFieldSet.Clone(other._unknownFields);
    }
    public VentilationResponse Clone() { return new VentilationResponse(this); }
    public const int AddressFieldNumber = 1;
    private global::be.cyladex.g3.proto.endpoints.DeviceAddress address_;
    public global::be.cyladex.g3.proto.endpoints.DeviceAddress Address {
      get { return address_; }
      set { address_ = value; }
    }
    public const int StateFieldNumber = 2;
    private global::be.cyladex.g3.proto.endpoints.VentilationState state_ = global::be.cyladex.g3.proto.endpoints.VentilationState.AutoVent;
    public global::be.cyladex.g3.proto.endpoints.VentilationState State {
      get { return state_; }
      set { state_ = value; }
    }
    public const int FilterStateFieldNumber = 3;
    private global::be.cyladex.g3.proto.endpoints.VentilationResponse.Types.FilterState filterState_ = global::be.cyladex.g3.proto.endpoints.VentilationResponse.Types.FilterState.Ok;
    public global::be.cyladex.g3.proto.endpoints.VentilationResponse.Types.FilterState FilterState {
      get { return filterState_; }
      set { filterState_ = value; }
    }
    public override bool Equals(object other) { return Equals(other as VentilationResponse); }
    public bool Equals(VentilationResponse other) {
      if (ReferenceEquals(other, null)) return false;
      if (ReferenceEquals(other, this)) return true;
      if (!object.Equals(Address, other.Address)) return false;
      if (State != other.State) return false;
      if (FilterState != other.FilterState) return false;
      return Equals(_unknownFields, other._unknownFields);
    }
    public override int GetHashCode() {
      int hash = 1;
      if (address_ != null) hash ^= Address.GetHashCode();
      if (State != global::be.cyladex.g3.proto.endpoints.VentilationState.AutoVent) hash ^= State.GetHashCode();
      if (FilterState != global::be.cyladex.g3.proto.endpoints.VentilationResponse.Types.FilterState.Ok) hash ^= FilterState.GetHashCode();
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
      if (State != global::be.cyladex.g3.proto.endpoints.VentilationState.AutoVent) {
        output.WriteRawTag(16);
        output.WriteEnum((int) State);
      }
      if (FilterState != global::be.cyladex.g3.proto.endpoints.VentilationResponse.Types.FilterState.Ok) {
        output.WriteRawTag(24);
        output.WriteEnum((int) FilterState);
      }
      if (_unknownFields != null) _unknownFields.WriteTo(ref output);
    }
    public int CalculateSize() {
      int size = 0;
      if (address_ != null) size += 1 + pb::CodedOutputStream.ComputeMessageSize(Address);
      if (State != global::be.cyladex.g3.proto.endpoints.VentilationState.AutoVent) size += 1 + pb::CodedOutputStream.ComputeEnumSize((int) State);
      if (FilterState != global::be.cyladex.g3.proto.endpoints.VentilationResponse.Types.FilterState.Ok) size += 1 + pb::CodedOutputStream.ComputeEnumSize((int) FilterState);
      if (_unknownFields != null) size += _unknownFields.CalculateSize();
      return size;
    }
    public void MergeFrom(VentilationResponse other) {
      if (other == null) return;
      if (other.address_ != null) {
        if (address_ == null) Address = new global::be.cyladex.g3.proto.endpoints.DeviceAddress();
        Address.MergeFrom(other.Address);
      }
      if (other.State != global::be.cyladex.g3.proto.endpoints.VentilationState.AutoVent) State = other.State;
      if (other.FilterState != global::be.cyladex.g3.proto.endpoints.VentilationResponse.Types.FilterState.Ok) FilterState = other.FilterState;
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
            if (address_ == null) Address = new global::be.cyladex.g3.proto.endpoints.DeviceAddress();
            input.ReadMessage(Address);
            break;
          }
          case 16: {
            State = (global::be.cyladex.g3.proto.endpoints.VentilationState) input.ReadEnum();
            break;
          }
          case 24: {
            FilterState = (global::be.cyladex.g3.proto.endpoints.VentilationResponse.Types.FilterState) input.ReadEnum();
            break;
          }
        }
      }
    }
    public static partial class Types {
      public enum FilterState {
        [pbr::OriginalName("Ok")] Ok = 0,
        [pbr::OriginalName("Dirty")] Dirty = 1,
        [pbr::OriginalName("Inactive")] Inactive = 2,
        [pbr::OriginalName("Unavailable")] Unavailable = 99,
      }
    }
  }

  public sealed partial class TemperatureSensorResponse : pb::IMessage<TemperatureSensorResponse>, pb::IBufferMessage {
    private static readonly pb::MessageParser<TemperatureSensorResponse> _parser = new pb::MessageParser<TemperatureSensorResponse>(() => new TemperatureSensorResponse());
    private pb::UnknownFieldSet _unknownFields;
    public static pb::MessageParser<TemperatureSensorResponse> Parser { get { return _parser; } }
    public static pbr::MessageDescriptor Descriptor {
      get { return global::be.cyladex.g3.proto.endpoints.StateUpdateServiceReflection.Descriptor.MessageTypes[39]; }
    }
    pbr::MessageDescriptor pb::IMessage.Descriptor { get { return Descriptor; } }
    public TemperatureSensorResponse() { }
    public TemperatureSensorResponse(TemperatureSensorResponse other) : this() {
      address_ = other.address_ != null ? other.address_.Clone() : null;
      temperature_ = other.temperature_;
      temperatureUnit_ = other.temperatureUnit_ != null ? other.temperatureUnit_.Clone() : null;
      _unknownFields = pb::UnknownFieldSet.Clone(other._unknownFields);
    }
    public TemperatureSensorResponse Clone() { return new TemperatureSensorResponse(this); }
    public const int AddressFieldNumber = 1;
    private global::be.cyladex.g3.proto.endpoints.DeviceAddress address_;
    public global::be.cyladex.g3.proto.endpoints.DeviceAddress Address {
      get { return address_; }
      set { address_ = value; }
    }
    public const int TemperatureFieldNumber = 2;
    private float temperature_;
    public float Temperature {
      get { return temperature_; }
      set { temperature_ = value; }
    }
    public const int TemperatureUnitFieldNumber = 3;
    private global::be.cyladex.g3.proto.endpoints.TemperatureUnit temperatureUnit_;
    public global::be.cyladex.g3.proto.endpoints.TemperatureUnit TemperatureUnit {
      get { return temperatureUnit_; }
      set { temperatureUnit_ = value; }
    }
    public override bool Equals(object other) { return Equals(other as TemperatureSensorResponse); }
    public bool Equals(TemperatureSensorResponse other) {
      if (ReferenceEquals(other, null)) return false;
      if (ReferenceEquals(other, this)) return true;
      if (!object.Equals(Address, other.Address)) return false;
      if (!pbc::ProtobufEqualityComparers.BitwiseSingleEqualityComparer.Equals(Temperature, other.Temperature)) return false;
      if (!object.Equals(TemperatureUnit, other.TemperatureUnit)) return false;
      return Equals(_unknownFields, other._unknownFields);
    }
    public override int GetHashCode() {
      int hash = 1;
      if (address_ != null) hash ^= Address.GetHashCode();
      if (Temperature != 0F) hash ^= pbc::ProtobufEqualityComparers.BitwiseSingleEqualityComparer.GetHashCode(Temperature);
      if (temperatureUnit_ != null) hash ^= TemperatureUnit.GetHashCode();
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
      if (Temperature != 0F) {
        output.WriteRawTag(21);
        output.WriteFloat(Temperature);
      }
      if (temperatureUnit_ != null) {
        output.WriteRawTag(26);
        output.WriteMessage(TemperatureUnit);
      }
      if (_unknownFields != null) _unknownFields.WriteTo(ref output);
    }
    public int CalculateSize() {
      int size = 0;
      if (address_ != null) size += 1 + pb::CodedOutputStream.ComputeMessageSize(Address);
      if (Temperature != 0F) size += 1 + 4;
      if (temperatureUnit_ != null) size += 1 + pb::CodedOutputStream.ComputeMessageSize(TemperatureUnit);
      if (_unknownFields != null) size += _unknownFields.CalculateSize();
      return size;
    }
    public void MergeFrom(TemperatureSensorResponse other) {
      if (other == null) return;
      if (other.address_ != null) {
        if (address_ == null) Address = new global::be.cyladex.g3.proto.endpoints.DeviceAddress();
        Address.MergeFrom(other.Address);
      }
      if (other.Temperature != 0F) Temperature = other.Temperature;
      if (other.temperatureUnit_ != null) {
        if (temperatureUnit_ == null) TemperatureUnit = new global::be.cyladex.g3.proto.endpoints.TemperatureUnit();
        TemperatureUnit.MergeFrom(other.TemperatureUnit);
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
            if (address_ == null) Address = new global::be.cyladex.g3.proto.endpoints.DeviceAddress();
            input.ReadMessage(Address);
            break;
          }
          case 21: {
            Temperature = input.ReadFloat();
            break;
          }
          case 26: {
            if (temperatureUnit_ == null) TemperatureUnit = new global::be.cyladex.g3.proto.endpoints.TemperatureUnit();
            input.ReadMessage(TemperatureUnit);
            break;
          }
        }
      }
    }
  }

  public sealed partial class VocSensorResponse : pb::IMessage<VocSensorResponse>, pb::IBufferMessage {
    private static readonly pb::MessageParser<VocSensorResponse> _parser = new pb::MessageParser<VocSensorResponse>(() => new VocSensorResponse());
    private pb::UnknownFieldSet _unknownFields;
    public static pb::MessageParser<VocSensorResponse> Parser { get { return _parser; } }
    public static pbr::MessageDescriptor Descriptor {
      get { return global::be.cyladex.g3.proto.endpoints.StateUpdateServiceReflection.Descriptor.MessageTypes[40]; }
    }
    pbr::MessageDescriptor pb::IMessage.Descriptor { get { return Descriptor; } }
    public VocSensorResponse() { }
    public VocSensorResponse(VocSensorResponse other) : this() {
      address_ = other.address_ != null ? other.address_.Clone() : null;
      voc_ = other.voc_;
      vocUnit_ = other.vocUnit_ != null ? other.vocUnit_.Clone() : null;
      _unknownFields = pb::UnknownFieldSet.Clone(other._unknownFields);
    }
    public VocSensorResponse Clone() { return new VocSensorResponse(this); }
    public const int AddressFieldNumber = 1;
    private global::be.cyladex.g3.proto.endpoints.DeviceAddress address_;
    public global::be.cyladex.g3.proto.endpoints.DeviceAddress Address {
      get { return address_; }
      set { address_ = value; }
    }
    public const int VocFieldNumber = 2;
    private float voc_;
    public float Voc {
      get { return voc_; }
      set { voc_ = value; }
    }
    public const int VocUnitFieldNumber = 3;
    private global::be.cyladex.g3.proto.endpoints.VocUnit vocUnit_;
    public global::be.cyladex.g3.proto.endpoints.VocUnit VocUnit {
      get { return vocUnit_; }
      set { vocUnit_ = value; }
    }
    public override bool Equals(object other) { return Equals(other as VocSensorResponse); }
    public bool Equals(VocSensorResponse other) {
      if (ReferenceEquals(other, null)) return false;
      if (ReferenceEquals(other, this)) return true;
      if (!object.Equals(Address, other.Address)) return false;
      if (!pbc::ProtobufEqualityComparers.BitwiseSingleEqualityComparer.Equals(Voc, other.Voc)) return false;
      if (!object.Equals(VocUnit, other.VocUnit)) return false;
      return Equals(_unknownFields, other._unknownFields);
    }
    public override int GetHashCode() {
      int hash = 1;
      if (address_ != null) hash ^= Address.GetHashCode();
      if (Voc != 0F) hash ^= pbc::ProtobufEqualityComparers.BitwiseSingleEqualityComparer.GetHashCode(Voc);
      if (vocUnit_ != null) hash ^= VocUnit.GetHashCode();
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
      if (Voc != 0F) {
        output.WriteRawTag(21);
        output.WriteFloat(Voc);
      }
      if (vocUnit_ != null) {
        output.WriteRawTag(26);
        output.WriteMessage(VocUnit);
      }
      if (_unknownFields != null) _unknownFields.WriteTo(ref output);
    }
    public int CalculateSize() {
      int size = 0;
      if (address_ != null) size += 1 + pb::CodedOutputStream.ComputeMessageSize(Address);
      if (Voc != 0F) size += 1 + 4;
      if (vocUnit_ != null) size += 1 + pb::CodedOutputStream.ComputeMessageSize(VocUnit);
      if (_unknownFields != null) size += _unknownFields.CalculateSize();
      return size;
    }
    public void MergeFrom(VocSensorResponse other) {
      if (other == null) return;
      if (other.address_ != null) {
        if (address_ == null) Address = new global::be.cyladex.g3.proto.endpoints.DeviceAddress();
        Address.MergeFrom(other.Address);
      }
      if (other.Voc != 0F) Voc = other.Voc;
      if (other.vocUnit_ != null) {
        if (vocUnit_ == null) VocUnit = new global::be.cyladex.g3.proto.endpoints.VocUnit();
        VocUnit.MergeFrom(other.VocUnit);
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
            if (address_ == null) Address = new global::be.cyladex.g3.proto.endpoints.DeviceAddress();
            input.ReadMessage(Address);
            break;
          }
          case 21: {
            Voc = input.ReadFloat();
            break;
          }
          case 26: {
            if (vocUnit_ == null) VocUnit = new global::be.cyladex.g3.proto.endpoints.VocUnit();
            input.ReadMessage(VocUnit);
            break;
          }
        }
      }
    }
  }

  public sealed partial class LightSensorResponse : pb::IMessage<LightSensorResponse>, pb::IBufferMessage {
    private static readonly pb::MessageParser<LightSensorResponse> _parser = new pb::MessageParser<LightSensorResponse>(() => new LightSensorResponse());
    private pb::UnknownFieldSet _unknownFields;
    public static pb::MessageParser<LightSensorResponse> Parser { get { return _parser; } }
    public static pbr::MessageDescriptor Descriptor {
      get { return global::be.cyladex.g3.proto.endpoints.StateUpdateServiceReflection.Descriptor.MessageTypes[41]; }
    }
    pbr::MessageDescriptor pb::IMessage.Descriptor { get { return Descriptor; } }
    public LightSensorResponse() { }
    public LightSensorResponse(LightSensorResponse other) : this() {
      address_ = other.address_ != null ? other.address_.Clone() : null;
      lux_ = other.lux_;
      lightUnit_ = other.lightUnit_ != null ? other.lightUnit_.Clone() : null;
      _unknownFields = pb::UnknownFieldSet.Clone(other._unknownFields);
    }
    public LightSensorResponse Clone() { return new LightSensorResponse(this); }
    public const int AddressFieldNumber = 1;
    private global::be.cyladex.g3.proto.endpoints.DeviceAddress address_;
    public global::be.cyladex.g3.proto.endpoints.DeviceAddress Address {
      get { return address_; }
      set { address_ = value; }
    }
    public const int LuxFieldNumber = 2;
    private float lux_;
    public float Lux {
      get { return lux_; }
      set { lux_ = value; }
    }
    public const int LightUnitFieldNumber = 3;
    private global::be.cyladex.g3.proto.endpoints.LightUnit lightUnit_;
    public global::be.cyladex.g3.proto.endpoints.LightUnit LightUnit {
      get { return lightUnit_; }
      set { lightUnit_ = value; }
    }
    public override bool Equals(object other) { return Equals(other as LightSensorResponse); }
    public bool Equals(LightSensorResponse other) {
      if (ReferenceEquals(other, null)) return false;
      if (ReferenceEquals(other, this)) return true;
      if (!object.Equals(Address, other.Address)) return false;
      if (!pbc::ProtobufEqualityComparers.BitwiseSingleEqualityComparer.Equals(Lux, other.Lux)) return false;
      if (!object.Equals(LightUnit, other.LightUnit)) return false;
      return Equals(_unknownFields, other._unknownFields);
    }
    public override int GetHashCode() {
      int hash = 1;
      if (address_ != null) hash ^= Address.GetHashCode();
      if (Lux != 0F) hash ^= pbc::ProtobufEqualityComparers.BitwiseSingleEqualityComparer.GetHashCode(Lux);
      if (lightUnit_ != null) hash ^= LightUnit.GetHashCode();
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
      if (Lux != 0F) {
        output.WriteRawTag(21);
        output.WriteFloat(Lux);
      }
      if (lightUnit_ != null) {
        output.WriteRawTag(26);
        output.WriteMessage(LightUnit);
      }
      if (_unknownFields != null) _unknownFields.WriteTo(ref output);
    }
    public int CalculateSize() {
      int size = 0;
      if (address_ != null) size += 1 + pb::CodedOutputStream.ComputeMessageSize(Address);
      if (Lux != 0F) size += 1 + 4;
      if (lightUnit_ != null) size += 1 + pb::CodedOutputStream.ComputeMessageSize(LightUnit);
      if (_unknownFields != null) size += _unknownFields.CalculateSize();
      return size;
    }
    public void MergeFrom(LightSensorResponse other) {
      if (other == null) return;
      if (other.address_ != null) {
        if (address_ == null) Address = new global::be.cyladex.g3.proto.endpoints.DeviceAddress();
        Address.MergeFrom(other.Address);
      }
      if (other.Lux != 0F) Lux = other.Lux;
      if (other.lightUnit_ != null) {
        if (lightUnit_ == null) LightUnit = new global::be.cyladex.g3.proto.endpoints.LightUnit();
        LightUnit.MergeFrom(other.LightUnit);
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
            if (address_ == null) Address = new global::be.cyladex.g3.proto.endpoints.DeviceAddress();
            input.ReadMessage(Address);
            break;
          }
          case 21: {
            Lux = input.ReadFloat();
            break;
          }
          case 26: {
            if (lightUnit_ == null) LightUnit = new global::be.cyladex.g3.proto.endpoints.LightUnit();
            input.ReadMessage(LightUnit);
            break;
          }
        }
      }
    }
  }

  public sealed partial class BuzzerResponse : pb::IMessage<BuzzerResponse>, pb::IBufferMessage {
    private static readonly pb::MessageParser<BuzzerResponse> _parser = new pb::MessageParser<BuzzerResponse>(() => new BuzzerResponse());
    private pb::UnknownFieldSet _unknownFields;
    public static pb::MessageParser<BuzzerResponse> Parser { get { return _parser; } }
    public static pbr::MessageDescriptor Descriptor {
      get { return global::be.cyladex.g3.proto.endpoints.StateUpdateServiceReflection.Descriptor.MessageTypes[42]; }
    }
    pbr::MessageDescriptor pb::IMessage.Descriptor { get { return Descriptor; } }
    public BuzzerResponse() { }
    public BuzzerResponse(BuzzerResponse other) : this() {
      address_ = other.address_ != null ? other.address_.Clone() : null;
      _unknownFields = pb::UnknownFieldSet.Clone(other._unknownFields);
    }
    public BuzzerResponse Clone() { return new BuzzerResponse(this); }
    public const int AddressFieldNumber = 1;
    private global::be.cyladex.g3.proto.endpoints.DeviceAddress address_;
    public global::be.cyladex.g3.proto.endpoints.DeviceAddress Address {
      get { return address_; }
      set { address_ = value; }
    }
    public override bool Equals(object other) { return Equals(other as BuzzerResponse); }
    public bool Equals(BuzzerResponse other) {
      if (ReferenceEquals(other, null)) return false;
      if (ReferenceEquals(other, this)) return true;
      if (!object.Equals(Address, other.Address)) return false;
      return Equals(_unknownFields, other._unknownFields);
    }
    public override int GetHashCode() {
      int hash = 1;
      if (address_ != null) hash ^= Address.GetHashCode();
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
      if (_unknownFields != null) _unknownFields.WriteTo(ref output);
    }
    public int CalculateSize() {
      int size = 0;
      if (address_ != null) size += 1 + pb::CodedOutputStream.ComputeMessageSize(Address);
      if (_unknownFields != null) size += _unknownFields.CalculateSize();
      return size;
    }
    public void MergeFrom(BuzzerResponse other) {
      if (other == null) return;
      if (other.address_ != null) {
        if (address_ == null) Address = new global::be.cyladex.g3.proto.endpoints.DeviceAddress();
        Address.MergeFrom(other.Address);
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
            if (address_ == null) Address = new global::be.cyladex.g3.proto.endpoints.DeviceAddress();
            input.ReadMessage(Address);
            break;
          }
        }
      }
    }
  }

  public sealed partial class HumiditySensorResponse : pb::IMessage<HumiditySensorResponse>, pb::IBufferMessage {
    private static readonly pb::MessageParser<HumiditySensorResponse> _parser = new pb::MessageParser<HumiditySensorResponse>(() => new HumiditySensorResponse());
    private pb::UnknownFieldSet _unknownFields;
    public static pb::MessageParser<HumiditySensorResponse> Parser { get { return _parser; } }
    public static pbr::MessageDescriptor Descriptor {
      get { return global::be.cyladex.g3.proto.endpoints.StateUpdateServiceReflection.Descriptor.MessageTypes[43]; }
    }
    pbr::MessageDescriptor pb::IMessage.Descriptor { get { return Descriptor; } }
    public HumiditySensorResponse() { }
    public HumiditySensorResponse(HumiditySensorResponse other) : this() {
      address_ = other.address_ != null ? other.address_.Clone() : null;
      humidity_ = other.humidity_;
      humidityUnit_ = other.humidityUnit_ != null ? other.humidityUnit_.Clone() : null;
      _unknownFields = pb::UnknownFieldSet.Clone(other._unknownFields);
    }
    public HumiditySensorResponse Clone() { return new HumiditySensorResponse(this); }
    public const int AddressFieldNumber = 1;
    private global::be.cyladex.g3.proto.endpoints.DeviceAddress address_;
    public global::be.cyladex.g3.proto.endpoints.DeviceAddress Address {
      get { return address_; }
      set { address_ = value; }
    }
    public const int HumidityFieldNumber = 2;
    private float humidity_;
    public float Humidity {
      get { return humidity_; }
      set { humidity_ = value; }
    }
    public const int HumidityUnitFieldNumber = 3;
    private global::be.cyladex.g3.proto.endpoints.HumidityUnit humidityUnit_;
    public global::be.cyladex.g3.proto.endpoints.HumidityUnit HumidityUnit {
      get { return humidityUnit_; }
      set { humidityUnit_ = value; }
    }
    public override bool Equals(object other) { return Equals(other as HumiditySensorResponse); }
    public bool Equals(HumiditySensorResponse other) {
      if (ReferenceEquals(other, null)) return false;
      if (ReferenceEquals(other, this)) return true;
      if (!object.Equals(Address, other.Address)) return false;
      if (!pbc::ProtobufEqualityComparers.BitwiseSingleEqualityComparer.Equals(Humidity, other.Humidity)) return false;
      if (!object.Equals(HumidityUnit, other.HumidityUnit)) return false;
      return Equals(_unknownFields, other._unknownFields);
    }
    public override int GetHashCode() {
      int hash = 1;
      if (address_ != null) hash ^= Address.GetHashCode();
      if (Humidity != 0F) hash ^= pbc::ProtobufEqualityComparers.BitwiseSingleEqualityComparer.GetHashCode(Humidity);
      if (humidityUnit_ != null) hash ^= HumidityUnit.GetHashCode();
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
      if (Humidity != 0F) {
        output.WriteRawTag(21);
        output.WriteFloat(Humidity);
      }
      if (humidityUnit_ != null) {
        output.WriteRawTag(26);
        output.WriteMessage(HumidityUnit);
      }
      if (_unknownFields != null) _unknownFields.WriteTo(ref output);
    }
    public int CalculateSize() {
      int size = 0;
      if (address_ != null) size += 1 + pb::CodedOutputStream.ComputeMessageSize(Address);
      if (Humidity != 0F) size += 1 + 4;
      if (humidityUnit_ != null) size += 1 + pb::CodedOutputStream.ComputeMessageSize(HumidityUnit);
      if (_unknownFields != null) size += _unknownFields.CalculateSize();
      return size;
    }
    public void MergeFrom(HumiditySensorResponse other) {
      if (other == null) return;
      if (other.address_ != null) {
        if (address_ == null) Address = new global::be.cyladex.g3.proto.endpoints.DeviceAddress();
        Address.MergeFrom(other.Address);
      }
      if (other.Humidity != 0F) Humidity = other.Humidity;
      if (other.humidityUnit_ != null) {
        if (humidityUnit_ == null) HumidityUnit = new global::be.cyladex.g3.proto.endpoints.HumidityUnit();
        HumidityUnit.MergeFrom(other.HumidityUnit);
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
            if (address_ == null) Address = new global::be.cyladex.g3.proto.endpoints.DeviceAddress();
            input.ReadMessage(Address);
            break;
          }
          case 21: {
            Humidity = input.ReadFloat();
            break;
          }
          case 26: {
            if (humidityUnit_ == null) HumidityUnit = new global::be.cyladex.g3.proto.endpoints.HumidityUnit();
            input.ReadMessage(HumidityUnit);
            break;
          }
        }
      }
    }
  }

  public sealed partial class AnalogSensorResponse : pb::IMessage<AnalogSensorResponse>, pb::IBufferMessage {
    private static readonly pb::MessageParser<AnalogSensorResponse> _parser = new pb::MessageParser<AnalogSensorResponse>(() => new AnalogSensorResponse());
    private pb::UnknownFieldSet _unknownFields;
    public static pb::MessageParser<AnalogSensorResponse> Parser { get { return _parser; } }
    public static pbr::MessageDescriptor Descriptor {
      get { return global::be.cyladex.g3.proto.endpoints.StateUpdateServiceReflection.Descriptor.MessageTypes[44]; }
    }
    pbr::MessageDescriptor pb::IMessage.Descriptor { get { return Descriptor; } }
    public AnalogSensorResponse() { }
    public AnalogSensorResponse(AnalogSensorResponse other) : this() {
      address_ = other.address_ != null ? other.address_.Clone() : null;
      analogValue_ = other.analogValue_;
      analogUnit_ = other.analogUnit_ != null ? other.analogUnit_.Clone() : null;
      _unknownFields = pb::UnknownFieldSet.Clone(other._unknownFields);
    }
    public AnalogSensorResponse Clone() { return new AnalogSensorResponse(this); }
    public const int AddressFieldNumber = 1;
    private global::be.cyladex.g3.proto.endpoints.DeviceAddress address_;
    public global::be.cyladex.g3.proto.endpoints.DeviceAddress Address {
      get { return address_; }
      set { address_ = value; }
    }
    public const int AnalogValueFieldNumber = 2;
    private float analogValue_;
    public float AnalogValue {
      get { return analogValue_; }
      set { analogValue_ = value; }
    }
    public const int AnalogUnitFieldNumber = 3;
    private global::be.cyladex.g3.proto.endpoints.AnalogUnit analogUnit_;
    public global::be.cyladex.g3.proto.endpoints.AnalogUnit AnalogUnit {
      get { return analogUnit_; }
      set { analogUnit_ = value; }
    }
    public override bool Equals(object other) { return Equals(other as AnalogSensorResponse); }
    public bool Equals(AnalogSensorResponse other) {
      if (ReferenceEquals(other, null)) return false;
      if (ReferenceEquals(other, this)) return true;
      if (!object.Equals(Address, other.Address)) return false;
      if (!pbc::ProtobufEqualityComparers.BitwiseSingleEqualityComparer.Equals(AnalogValue, other.AnalogValue)) return false;
      if (!object.Equals(AnalogUnit, other.AnalogUnit)) return false;
      return Equals(_unknownFields, other._unknownFields);
    }
    public override int GetHashCode() {
      int hash = 1;
      if (address_ != null) hash ^= Address.GetHashCode();
      if (AnalogValue != 0F) hash ^= pbc::ProtobufEqualityComparers.BitwiseSingleEqualityComparer.GetHashCode(AnalogValue);
      if (analogUnit_ != null) hash ^= AnalogUnit.GetHashCode();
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
      if (AnalogValue != 0F) {
        output.WriteRawTag(21);
        output.WriteFloat(AnalogValue);
      }
      if (analogUnit_ != null) {
        output.WriteRawTag(26);
        output.WriteMessage(AnalogUnit);
      }
      if (_unknownFields != null) _unknownFields.WriteTo(ref output);
    }
    public int CalculateSize() {
      int size = 0;
      if (address_ != null) size += 1 + pb::CodedOutputStream.ComputeMessageSize(Address);
      if (AnalogValue != 0F) size += 1 + 4;
      if (analogUnit_ != null) size += 1 + pb::CodedOutputStream.ComputeMessageSize(AnalogUnit);
      if (_unknownFields != null) size += _unknownFields.CalculateSize();
      return size;
    }
    public void MergeFrom(AnalogSensorResponse other) {
      if (other == null) return;
      if (other.address_ != null) {
        if (address_ == null) Address = new global::be.cyladex.g3.proto.endpoints.DeviceAddress();
        Address.MergeFrom(other.Address);
      }
      if (other.AnalogValue != 0F) AnalogValue = other.AnalogValue;
      if (other.analogUnit_ != null) {
        if (analogUnit_ == null) AnalogUnit = new global::be.cyladex.g3.proto.endpoints.AnalogUnit();
        AnalogUnit.MergeFrom(other.AnalogUnit);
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
            if (address_ == null) Address = new global::be.cyladex.g3.proto.endpoints.DeviceAddress();
            input.ReadMessage(Address);
            break;
          }
          case 21: {
            AnalogValue = input.ReadFloat();
            break;
          }
          case 26: {
            if (analogUnit_ == null) AnalogUnit = new global::be.cyladex.g3.proto.endpoints.AnalogUnit();
            input.ReadMessage(AnalogUnit);
            break;
          }
        }
      }
    }
  }

  public sealed partial class Co2SensorResponse : pb::IMessage<Co2SensorResponse>, pb::IBufferMessage {
    private static readonly pb::MessageParser<Co2SensorResponse> _parser = new pb::MessageParser<Co2SensorResponse>(() => new Co2SensorResponse());
    private pb::UnknownFieldSet _unknownFields;
    public static pb::MessageParser<Co2SensorResponse> Parser { get { return _parser; } }
    public static pbr::MessageDescriptor Descriptor {
      get { return global::be.cyladex.g3.proto.endpoints.StateUpdateServiceReflection.Descriptor.MessageTypes[45]; }
    }
    pbr::MessageDescriptor pb::IMessage.Descriptor { get { return Descriptor; } }
    public Co2SensorResponse() { }
    public Co2SensorResponse(Co2SensorResponse other) : this() {
      address_ = other.address_ != null ? other.address_.Clone() : null;
      co2Value_ = other.co2Value_;
      co2Unit_ = other.co2Unit_ != null ? other.co2Unit_.Clone() : null;
      _unknownFields = pb::UnknownFieldSet.Clone(other._unknownFields);
    }
    public Co2SensorResponse Clone() { return new Co2SensorResponse(this); }
    public const int AddressFieldNumber = 1;
    private global::be.cyladex.g3.proto.endpoints.DeviceAddress address_;
    public global::be.cyladex.g3.proto.endpoints.DeviceAddress Address {
      get { return address_; }
      set { address_ = value; }
    }
    public const int Co2ValueFieldNumber = 2;
    private float co2Value_;
    public float Co2Value {
      get { return co2Value_; }
      set { co2Value_ = value; }
    }
    public const int Co2UnitFieldNumber = 3;
    private global::be.cyladex.g3.proto.endpoints.Co2Unit co2Unit_;
    public global::be.cyladex.g3.proto.endpoints.Co2Unit Co2Unit {
      get { return co2Unit_; }
      set { co2Unit_ = value; }
    }
    public override bool Equals(object other) { return Equals(other as Co2SensorResponse); }
    public bool Equals(Co2SensorResponse other) {
      if (ReferenceEquals(other, null)) return false;
      if (ReferenceEquals(other, this)) return true;
      if (!object.Equals(Address, other.Address)) return false;
      if (!pbc::ProtobufEqualityComparers.BitwiseSingleEqualityComparer.Equals(Co2Value, other.Co2Value)) return false;
      if (!object.Equals(Co2Unit, other.Co2Unit)) return false;
      return Equals(_unknownFields, other._unknownFields);
    }
    public override int GetHashCode() {
      int hash = 1;
      if (address_ != null) hash ^= Address.GetHashCode();
      if (Co2Value != 0F) hash ^= pbc::ProtobufEqualityComparers.BitwiseSingleEqualityComparer.GetHashCode(Co2Value);
      if (co2Unit_ != null) hash ^= Co2Unit.GetHashCode();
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
      if (Co2Value != 0F) {
        output.WriteRawTag(21);
        output.WriteFloat(Co2Value);
      }
      if (co2Unit_ != null) {
        output.WriteRawTag(26);
        output.WriteMessage(Co2Unit);
      }
      if (_unknownFields != null) _unknownFields.WriteTo(ref output);
    }
    public int CalculateSize() {
      int size = 0;
      if (address_ != null) size += 1 + pb::CodedOutputStream.ComputeMessageSize(Address);
      if (Co2Value != 0F) size += 1 + 4;
      if (co2Unit_ != null) size += 1 + pb::CodedOutputStream.ComputeMessageSize(Co2Unit);
      if (_unknownFields != null) size += _unknownFields.CalculateSize();
      return size;
    }
    public void MergeFrom(Co2SensorResponse other) {
      if (other == null) return;
      if (other.address_ != null) {
        if (address_ == null) Address = new global::be.cyladex.g3.proto.endpoints.DeviceAddress();
        Address.MergeFrom(other.Address);
      }
      if (other.Co2Value != 0F) Co2Value = other.Co2Value;
      if (other.co2Unit_ != null) {
        if (co2Unit_ == null) Co2Unit = new global::be.cyladex.g3.proto.endpoints.Co2Unit();
        Co2Unit.MergeFrom(other.Co2Unit);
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
            if (address_ == null) Address = new global::be.cyladex.g3.proto.endpoints.DeviceAddress();
            input.ReadMessage(Address);
            break;
          }
          case 21: {
            Co2Value = input.ReadFloat();
            break;
          }
          case 26: {
            if (co2Unit_ == null) Co2Unit = new global::be.cyladex.g3.proto.endpoints.Co2Unit();
            input.ReadMessage(Co2Unit);
            break;
          }
        }
      }
    }
  }

  public sealed partial class AtmosphericPressureSensorResponse : pb::IMessage<AtmosphericPressureSensorResponse>, pb::IBufferMessage {
    private static readonly pb::MessageParser<AtmosphericPressureSensorResponse> _parser = new pb::MessageParser<AtmosphericPressureSensorResponse>(() => new AtmosphericPressureSensorResponse());
    private pb::UnknownFieldSet _unknownFields;
    public static pb::MessageParser<AtmosphericPressureSensorResponse> Parser { get { return _parser; } }
    public static pbr::MessageDescriptor Descriptor {
      get { return global::be.cyladex.g3.proto.endpoints.StateUpdateServiceReflection.Descriptor.MessageTypes[46]; }
    }
    pbr::MessageDescriptor pb::IMessage.Descriptor { get { return Descriptor; } }
    public AtmosphericPressureSensorResponse() { }
    public AtmosphericPressureSensorResponse(AtmosphericPressureSensorResponse other) : this() {
      address_ = other.address_ != null ? other.address_.Clone() : null;
      pressureValue_ = other.pressureValue_;
      pressureUnit_ = other.pressureUnit_ != null ? other.pressureUnit_.Clone() : null;
      _unknownFields = pb::UnknownFieldSet.Clone(other._unknownFields);
    }
    public AtmosphericPressureSensorResponse Clone() { return new AtmosphericPressureSensorResponse(this); }
    public const int AddressFieldNumber = 1;
    private global::be.cyladex.g3.proto.endpoints.DeviceAddress address_;
    public global::be.cyladex.g3.proto.endpoints.DeviceAddress Address {
      get { return address_; }
      set { address_ = value; }
    }
    public const int PressureValueFieldNumber = 2;
    private float pressureValue_;
    public float PressureValue {
      get { return pressureValue_; }
      set { pressureValue_ = value; }
    }
    public const int PressureUnitFieldNumber = 3;
    private global::be.cyladex.g3.proto.endpoints.AtmosphericPressureUnit pressureUnit_;
    public global::be.cyladex.g3.proto.endpoints.AtmosphericPressureUnit PressureUnit {
      get { return pressureUnit_; }
      set { pressureUnit_ = value; }
    }
    public override bool Equals(object other) { return Equals(other as AtmosphericPressureSensorResponse); }
    public bool Equals(AtmosphericPressureSensorResponse other) {
      if (ReferenceEquals(other, null)) return false;
      if (ReferenceEquals(other, this)) return true;
      if (!object.Equals(Address, other.Address)) return false;
      if (!pbc::ProtobufEqualityComparers.BitwiseSingleEqualityComparer.Equals(PressureValue, other.PressureValue)) return false;
      if (!object.Equals(PressureUnit, other.PressureUnit)) return false;
      return Equals(_unknownFields, other._unknownFields);
    }
    public override int GetHashCode() {
      int hash = 1;
      if (address_ != null) hash ^= Address.GetHashCode();
      if (PressureValue != 0F) hash ^= pbc::ProtobufEqualityComparers.BitwiseSingleEqualityComparer.GetHashCode(PressureValue);
      if (pressureUnit_ != null) hash ^= PressureUnit.GetHashCode();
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
      if (PressureValue != 0F) {
        output.WriteRawTag(21);
        output.WriteFloat(PressureValue);
      }
      if (pressureUnit_ != null) {
        output.WriteRawTag(26);
        output.WriteMessage(PressureUnit);
      }
      if (_unknownFields != null) _unknownFields.WriteTo(ref output);
    }
    public int CalculateSize() {
      int size = 0;
      if (address_ != null) size += 1 + pb::CodedOutputStream.ComputeMessageSize(Address);
      if (PressureValue != 0F) size += 1 + 4;
      if (pressureUnit_ != null) size += 1 + pb::CodedOutputStream.ComputeMessageSize(PressureUnit);
      if (_unknownFields != null) size += _unknownFields.CalculateSize();
      return size;
    }
    public void MergeFrom(AtmosphericPressureSensorResponse other) {
      if (other == null) return;
      if (other.address_ != null) {
        if (address_ == null) Address = new global::be.cyladex.g3.proto.endpoints.DeviceAddress();
        Address.MergeFrom(other.Address);
      }
      if (other.PressureValue != 0F) PressureValue = other.PressureValue;
      if (other.pressureUnit_ != null) {
        if (pressureUnit_ == null) PressureUnit = new global::be.cyladex.g3.proto.endpoints.AtmosphericPressureUnit();
        PressureUnit.MergeFrom(other.PressureUnit);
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
            if (address_ == null) Address = new global::be.cyladex.g3.proto.endpoints.DeviceAddress();
            input.ReadMessage(Address);
            break;
          }
          case 21: {
            PressureValue = input.ReadFloat();
            break;
          }
          case 26: {
            if (pressureUnit_ == null) PressureUnit = new global::be.cyladex.g3.proto.endpoints.AtmosphericPressureUnit();
            input.ReadMessage(PressureUnit);
            break;
          }
        }
      }
    }
  }

  public sealed partial class FineDustSensorResponse : pb::IMessage<FineDustSensorResponse>, pb::IBufferMessage {
    private static readonly pb::MessageParser<FineDustSensorResponse> _parser = new pb::MessageParser<FineDustSensorResponse>(() => new FineDustSensorResponse());
    private pb::UnknownFieldSet _unknownFields;
    public static pb::MessageParser<FineDustSensorResponse> Parser { get { return _parser; } }
    public static pbr::MessageDescriptor Descriptor {
      get { return global::be.cyladex.g3.proto.endpoints.StateUpdateServiceReflection.Descriptor.MessageTypes[47]; }
    }
    pbr::MessageDescriptor pb::IMessage.Descriptor { get { return Descriptor; } }
    public FineDustSensorResponse() { }
    public FineDustSensorResponse(FineDustSensorResponse other) : this() {
      address_ = other.address_ != null ? other.address_.Clone() : null;
      fineDustValue_ = other.fineDustValue_;
      fineDustUnit_ = other.fineDustUnit_ != null ? other.fineDustUnit_.Clone() : null;
      fineDustType_ = other.fineDustType_;
      _unknownFields = pb::UnknownFieldSet.Clone(other._unknownFields);
    }
    public FineDustSensorResponse Clone() { return new FineDustSensorResponse(this); }
    public const int AddressFieldNumber = 1;
    private global::be.cyladex.g3.proto.endpoints.DeviceAddress address_;
    public global::be.cyladex.g3.proto.endpoints.DeviceAddress Address {
      get { return address_; }
      set { address_ = value; }
    }
    public const int FineDustValueFieldNumber = 2;
    private float fineDustValue_;
    public float FineDustValue {
      get { return fineDustValue_; }
      set { fineDustValue_ = value; }
    }
    public const int FineDustUnitFieldNumber = 3;
    private global::be.cyladex.g3.proto.endpoints.FineDustUnit fineDustUnit_;
    public global::be.cyladex.g3.proto.endpoints.FineDustUnit FineDustUnit {
      get { return fineDustUnit_; }
      set { fineDustUnit_ = value; }
    }
    public const int FineDustTypeFieldNumber = 4;
    private global::be.cyladex.g3.proto.endpoints.FineDustSensorResponse.Types.FineDustType fineDustType_ = global::be.cyladex.g3.proto.endpoints.FineDustSensorResponse.Types.FineDustType.Ultra;
    public global::be.cyladex.g3.proto.endpoints.FineDustSensorResponse.Types.FineDustType FineDustType {
      get { return fineDustType_; }
      set { fineDustType_ = value; }
    }
    public override bool Equals(object other) { return Equals(other as FineDustSensorResponse); }
    public bool Equals(FineDustSensorResponse other) {
      if (ReferenceEquals(other, null)) return false;
      if (ReferenceEquals(other, this)) return true;
      if (!object.Equals(Address, other.Address)) return false;
      if (!pbc::ProtobufEqualityComparers.BitwiseSingleEqualityComparer.Equals(FineDustValue, other.FineDustValue)) return false;
      if (!object.Equals(FineDustUnit, other.FineDustUnit)) return false;
      if (FineDustType != other.FineDustType) return false;
      return Equals(_unknownFields, other._unknownFields);
    }
    public override int GetHashCode() {
      int hash = 1;
      if (address_ != null) hash ^= Address.GetHashCode();
      if (FineDustValue != 0F) hash ^= pbc::ProtobufEqualityComparers.BitwiseSingleEqualityComparer.GetHashCode(FineDustValue);
      if (fineDustUnit_ != null) hash ^= FineDustUnit.GetHashCode();
      if (FineDustType != global::be.cyladex.g3.proto.endpoints.FineDustSensorResponse.Types.FineDustType.Ultra) hash ^= FineDustType.GetHashCode();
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
      if (FineDustValue != 0F) {
        output.WriteRawTag(21);
        output.WriteFloat(FineDustValue);
      }
      if (fineDustUnit_ != null) {
        output.WriteRawTag(26);
        output.WriteMessage(FineDustUnit);
      }
      if (FineDustType != global::be.cyladex.g3.proto.endpoints.FineDustSensorResponse.Types.FineDustType.Ultra) {
        output.WriteRawTag(32);
        output.WriteEnum((int) FineDustType);
      }
      if (_unknownFields != null) _unknownFields.WriteTo(ref output);
    }
    public int CalculateSize() {
      int size = 0;
      if (address_ != null) size += 1 + pb::CodedOutputStream.ComputeMessageSize(Address);
      if (FineDustValue != 0F) size += 1 + 4;
      if (fineDustUnit_ != null) size += 1 + pb::CodedOutputStream.ComputeMessageSize(FineDustUnit);
      if (FineDustType != global::be.cyladex.g3.proto.endpoints.FineDustSensorResponse.Types.FineDustType.Ultra) size += 1 + pb::CodedOutputStream.ComputeEnumSize((int) FineDustType);
      if (_unknownFields != null) size += _unknownFields.CalculateSize();
      return size;
    }
    public void MergeFrom(FineDustSensorResponse other) {
      if (other == null) return;
      if (other.address_ != null) {
        if (address_ == null) Address = new global::be.cyladex.g3.proto.endpoints.DeviceAddress();
        Address.MergeFrom(other.Address);
      }
      if (other.FineDustValue != 0F) FineDustValue = other.FineDustValue;
      if (other.fineDustUnit_ != null) {
        if (fineDustUnit_ == null) FineDustUnit = new global::be.cyladex.g3.proto.endpoints.FineDustUnit();
        FineDustUnit.MergeFrom(other.FineDustUnit);
      }
      if (other.FineDustType != global::be.cyladex.g3.proto.endpoints.FineDustSensorResponse.Types.FineDustType.Ultra) FineDustType = other.FineDustType;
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
            if (address_ == null) Address = new global::be.cyladex.g3.proto.endpoints.DeviceAddress();
            input.ReadMessage(Address);
            break;
          }
          case 21: {
            FineDustValue = input.ReadFloat();
            break;
          }
          case 26: {
            if (fineDustUnit_ == null) FineDustUnit = new global::be.cyladex.g3.proto.endpoints.FineDustUnit();
            input.ReadMessage(FineDustUnit);
            break;
          }
          case 32: {
            FineDustType = (global::be.cyladex.g3.proto.endpoints.FineDustSensorResponse.Types.FineDustType) input.ReadEnum();
            break;
          }
        }
      }
    }
    public static partial class Types {
      public enum FineDustType {
        [pbr::OriginalName("ULTRA")] Ultra = 0,
        [pbr::OriginalName("NORMAL")] Normal = 1,
        [pbr::OriginalName("GROSS")] Gross = 2,
      }
    }
  }

  public sealed partial class AirQualitySensorResponse : pb::IMessage<AirQualitySensorResponse>, pb::IBufferMessage {
    private static readonly pb::MessageParser<AirQualitySensorResponse> _parser = new pb::MessageParser<AirQualitySensorResponse>(() => new AirQualitySensorResponse());
    private pb::UnknownFieldSet _unknownFields;
    public static pb::MessageParser<AirQualitySensorResponse> Parser { get { return _parser; } }
    public static pbr::MessageDescriptor Descriptor {
      get { return global::be.cyladex.g3.proto.endpoints.StateUpdateServiceReflection.Descriptor.MessageTypes[48]; }
    }
    pbr::MessageDescriptor pb::IMessage.Descriptor { get { return Descriptor; } }
    public AirQualitySensorResponse() { }
    public AirQualitySensorResponse(AirQualitySensorResponse other) : this() {
      address_ = other.address_ != null ? other.address_.Clone() : null;
      airQualityValue_ = other.airQualityValue_;
      airQualityUnit_ = other.airQualityUnit_ != null ? other.airQualityUnit_.Clone() : null;
      _unknownFields = pb::UnknownFieldSet.Clone(other._unknownFields);
    }
    public AirQualitySensorResponse Clone() { return new AirQualitySensorResponse(this); }
    public const int AddressFieldNumber = 1;
    private global::be.cyladex.g3.proto.endpoints.DeviceAddress address_;
    public global::be.cyladex.g3.proto.endpoints.DeviceAddress Address {
      get { return address_; }
      set { address_ = value; }
    }
    public const int AirQualityValueFieldNumber = 2;
    private float airQualityValue_;
    public float AirQualityValue {
      get { return airQualityValue_; }
      set { airQualityValue_ = value; }
    }
    public const int AirQualityUnitFieldNumber = 3;
    private global::be.cyladex.g3.proto.endpoints.AirQualityUnit airQualityUnit_;
    public global::be.cyladex.g3.proto.endpoints.AirQualityUnit AirQualityUnit {
      get { return airQualityUnit_; }
      set { airQualityUnit_ = value; }
    }
    public override bool Equals(object other) { return Equals(other as AirQualitySensorResponse); }
    public bool Equals(AirQualitySensorResponse other) {
      if (ReferenceEquals(other, null)) return false;
      if (ReferenceEquals(other, this)) return true;
      if (!object.Equals(Address, other.Address)) return false;
      if (!pbc::ProtobufEqualityComparers.BitwiseSingleEqualityComparer.Equals(AirQualityValue, other.AirQualityValue)) return false;
      if (!object.Equals(AirQualityUnit, other.AirQualityUnit)) return false;
      return Equals(_unknownFields, other._unknownFields);
    }
    public override int GetHashCode() {
      int hash = 1;
      if (address_ != null) hash ^= Address.GetHashCode();
      if (AirQualityValue != 0F) hash ^= pbc::ProtobufEqualityComparers.BitwiseSingleEqualityComparer.GetHashCode(AirQualityValue);
      if (airQualityUnit_ != null) hash ^= AirQualityUnit.GetHashCode();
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
      if (AirQualityValue != 0F) {
        output.WriteRawTag(21);
        output.WriteFloat(AirQualityValue);
      }
      if (airQualityUnit_ != null) {
        output.WriteRawTag(26);
        output.WriteMessage(AirQualityUnit);
      }
      if (_unknownFields != null) _unknownFields.WriteTo(ref output);
    }
    public int CalculateSize() {
      int size = 0;
      if (address_ != null) size += 1 + pb::CodedOutputStream.ComputeMessageSize(Address);
      if (AirQualityValue != 0F) size += 1 + 4;
      if (airQualityUnit_ != null) size += 1 + pb::CodedOutputStream.ComputeMessageSize(AirQualityUnit);
      if (_unknownFields != null) size += _unknownFields.CalculateSize();
      return size;
    }
    public void MergeFrom(AirQualitySensorResponse other) {
      if (other == null) return;
      if (other.address_ != null) {
        if (address_ == null) Address = new global::be.cyladex.g3.proto.endpoints.DeviceAddress();
        Address.MergeFrom(other.Address);
      }
      if (other.AirQualityValue != 0F) AirQualityValue = other.AirQualityValue;
      if (other.airQualityUnit_ != null) {
        if (airQualityUnit_ == null) AirQualityUnit = new global::be.cyladex.g3.proto.endpoints.AirQualityUnit();
        AirQualityUnit.MergeFrom(other.AirQualityUnit);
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
            if (address_ == null) Address = new global::be.cyladex.g3.proto.endpoints.DeviceAddress();
            input.ReadMessage(Address);
            break;
          }
          case 21: {
            AirQualityValue = input.ReadFloat();
            break;
          }
          case 26: {
            if (airQualityUnit_ == null) AirQualityUnit = new global::be.cyladex.g3.proto.endpoints.AirQualityUnit();
            input.ReadMessage(AirQualityUnit);
            break;
          }
        }
      }
    }
  }

  public sealed partial class RealTimeConsumptionSensorResponse : pb::IMessage<RealTimeConsumptionSensorResponse>, pb::IBufferMessage {
    private static readonly pb::MessageParser<RealTimeConsumptionSensorResponse> _parser = new pb::MessageParser<RealTimeConsumptionSensorResponse>(() => new RealTimeConsumptionSensorResponse());
    private pb::UnknownFieldSet _unknownFields;
    public static pb::MessageParser<RealTimeConsumptionSensorResponse> Parser { get { return _parser; } }
    public static pbr::MessageDescriptor Descriptor {
      get { return global::be.cyladex.g3.proto.endpoints.StateUpdateServiceReflection.Descriptor.MessageTypes[49]; }
    }
    pbr::MessageDescriptor pb::IMessage.Descriptor { get { return Descriptor; } }
    public RealTimeConsumptionSensorResponse() { }
    public RealTimeConsumptionSensorResponse(RealTimeConsumptionSensorResponse other) : this() {
      address_ = other.address_ != null ? other.address_.Clone() : null;
      consumption_ = other.consumption_;
      consumptionUnit_ = other.consumptionUnit_ != null ? other.consumptionUnit_.Clone() : null;
      consumptionCategory_ = other.consumptionCategory_;
      _unknownFields = pb::UnknownFieldSet.Clone(other._unknownFields);
    }
    public RealTimeConsumptionSensorResponse Clone() { return new RealTimeConsumptionSensorResponse(this); }
    public const int AddressFieldNumber = 1;
    private global::be.cyladex.g3.proto.endpoints.DeviceAddress address_;
    public global::be.cyladex.g3.proto.endpoints.DeviceAddress Address {
      get { return address_; }
      set { address_ = value; }
    }
    public const int ConsumptionFieldNumber = 2;
    private float consumption_;
    public float Consumption {
      get { return consumption_; }
      set { consumption_ = value; }
    }
    public const int ConsumptionUnitFieldNumber = 3;
    private global::be.cyladex.g3.proto.endpoints.ConsumptionUnit consumptionUnit_;
    public global::be.cyladex.g3.proto.endpoints.ConsumptionUnit ConsumptionUnit {
      get { return consumptionUnit_; }
      set { consumptionUnit_ = value; }
    }
    public const int ConsumptionCategoryFieldNumber = 4;
    private global::be.cyladex.g3.proto.endpoints.ConsumptionCategory consumptionCategory_ = global::be.cyladex.g3.proto.endpoints.ConsumptionCategory.Consumer;
    public global::be.cyladex.g3.proto.endpoints.ConsumptionCategory ConsumptionCategory {
      get { return consumptionCategory_; }
      set { consumptionCategory_ = value; }
    }
    public override bool Equals(object other) { return Equals(other as RealTimeConsumptionSensorResponse); }
    public bool Equals(RealTimeConsumptionSensorResponse other) {
      if (ReferenceEquals(other, null)) return false;
      if (ReferenceEquals(other, this)) return true;
      if (!object.Equals(Address, other.Address)) return false;
      if (!pbc::ProtobufEqualityComparers.BitwiseSingleEqualityComparer.Equals(Consumption, other.Consumption)) return false;
      if (!object.Equals(ConsumptionUnit, other.ConsumptionUnit)) return false;
      if (ConsumptionCategory != other.ConsumptionCategory) return false;
      return Equals(_unknownFields, other._unknownFields);
    }
    public override int GetHashCode() {
      int hash = 1;
      if (address_ != null) hash ^= Address.GetHashCode();
      if (Consumption != 0F) hash ^= pbc::ProtobufEqualityComparers.BitwiseSingleEqualityComparer.GetHashCode(Consumption);
      if (consumptionUnit_ != null) hash ^= ConsumptionUnit.GetHashCode();
      if (ConsumptionCategory != global::be.cyladex.g3.proto.endpoints.ConsumptionCategory.Consumer) hash ^= ConsumptionCategory.GetHashCode();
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
      if (Consumption != 0F) {
        output.WriteRawTag(21);
        output.WriteFloat(Consumption);
      }
      if (consumptionUnit_ != null) {
        output.WriteRawTag(26);
        output.WriteMessage(ConsumptionUnit);
      }
      if (ConsumptionCategory != global::be.cyladex.g3.proto.endpoints.ConsumptionCategory.Consumer) {
        output.WriteRawTag(32);
        output.WriteEnum((int) ConsumptionCategory);
      }
      if (_unknownFields != null) _unknownFields.WriteTo(ref output);
    }
    public int CalculateSize() {
      int size = 0;
      if (address_ != null) size += 1 + pb::CodedOutputStream.ComputeMessageSize(Address);
      if (Consumption != 0F) size += 1 + 4;
      if (consumptionUnit_ != null) size += 1 + pb::CodedOutputStream.ComputeMessageSize(ConsumptionUnit);
      if (ConsumptionCategory != global::be.cyladex.g3.proto.endpoints.ConsumptionCategory.Consumer) size += 1 + pb::CodedOutputStream.ComputeEnumSize((int) ConsumptionCategory);
      if (_unknownFields != null) size += _unknownFields.CalculateSize();
      return size;
    }
    public void MergeFrom(RealTimeConsumptionSensorResponse other) {
      if (other == null) return;
      if (other.address_ != null) {
        if (address_ == null) Address = new global::be.cyladex.g3.proto.endpoints.DeviceAddress();
        Address.MergeFrom(other.Address);
      }
      if (other.Consumption != 0F) Consumption = other.Consumption;
      if (other.consumptionUnit_ != null) {
        if (consumptionUnit_ == null) ConsumptionUnit = new global::be.cyladex.g3.proto.endpoints.ConsumptionUnit();
        ConsumptionUnit.MergeFrom(other.ConsumptionUnit);
      }
      if (other.ConsumptionCategory != global::be.cyladex.g3.proto.endpoints.ConsumptionCategory.Consumer) ConsumptionCategory = other.ConsumptionCategory;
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
            if (address_ == null) Address = new global::be.cyladex.g3.proto.endpoints.DeviceAddress();
            input.ReadMessage(Address);
            break;
          }
          case 21: {
            Consumption = input.ReadFloat();
            break;
          }
          case 26: {
            if (consumptionUnit_ == null) ConsumptionUnit = new global::be.cyladex.g3.proto.endpoints.ConsumptionUnit();
            input.ReadMessage(ConsumptionUnit);
            break;
          }
          case 32: {
            ConsumptionCategory = (global::be.cyladex.g3.proto.endpoints.ConsumptionCategory) input.ReadEnum();
            break;
          }
        }
      }
    }
  }

  public sealed partial class TotalConsumptionSensorResponse : pb::IMessage<TotalConsumptionSensorResponse>, pb::IBufferMessage {
    private static readonly pb::MessageParser<TotalConsumptionSensorResponse> _parser = new pb::MessageParser<TotalConsumptionSensorResponse>(() => new TotalConsumptionSensorResponse());
    private pb::UnknownFieldSet _unknownFields;
    public static pb::MessageParser<TotalConsumptionSensorResponse> Parser { get { return _parser; } }
    public static pbr::MessageDescriptor Descriptor {
      get { return global::be.cyladex.g3.proto.endpoints.StateUpdateServiceReflection.Descriptor.MessageTypes[50]; }
    }
    pbr::MessageDescriptor pb::IMessage.Descriptor { get { return Descriptor; } }
    public TotalConsumptionSensorResponse() { }
    public TotalConsumptionSensorResponse(TotalConsumptionSensorResponse other) : this() {
      address_ = other.address_ != null ? other.address_.Clone() : null;
      todayTotal_ = other.todayTotal_;
      consumptionUnit_ = other.consumptionUnit_ != null ? other.consumptionUnit_.Clone() : null;
      quarterlyConsumed_ = other.quarterlyConsumed_;
      quarter_ = other.quarter_ != null ? other.quarter_.Clone() : null;
      consumptionCategory_ = other.consumptionCategory_;
      _unknownFields = pb::UnknownFieldSet.Clone(other._unknownFields);
    }
    public TotalConsumptionSensorResponse Clone() { return new TotalConsumptionSensorResponse(this); }
    public const int AddressFieldNumber = 1;
    private global::be.cyladex.g3.proto.endpoints.DeviceAddress address_;
    public global::be.cyladex.g3.proto.endpoints.DeviceAddress Address {
      get { return address_; }
      set { address_ = value; }
    }
    public const int TodayTotalFieldNumber = 2;
    private float todayTotal_;
    public float TodayTotal {
      get { return todayTotal_; }
      set { todayTotal_ = value; }
    }
    public const int ConsumptionUnitFieldNumber = 3;
    private global::be.cyladex.g3.proto.endpoints.TotalConsumptionUnit consumptionUnit_;
    public global::be.cyladex.g3.proto.endpoints.TotalConsumptionUnit ConsumptionUnit {
      get { return consumptionUnit_; }
      set { consumptionUnit_ = value; }
    }
    public const int QuarterlyConsumedFieldNumber = 4;
    private float quarterlyConsumed_;
    public float QuarterlyConsumed {
      get { return quarterlyConsumed_; }
      set { quarterlyConsumed_ = value; }
    }
    public const int QuarterFieldNumber = 5;
    private global::be.cyladex.g3.proto.endpoints.Calender quarter_;
    public global::be.cyladex.g3.proto.endpoints.Calender Quarter {
      get { return quarter_; }
      set { quarter_ = value; }
    }
    public const int ConsumptionCategoryFieldNumber = 6;
    private global::be.cyladex.g3.proto.endpoints.ConsumptionCategory consumptionCategory_ = global::be.cyladex.g3.proto.endpoints.ConsumptionCategory.Consumer;
    public global::be.cyladex.g3.proto.endpoints.ConsumptionCategory ConsumptionCategory {
      get { return consumptionCategory_; }
      set { consumptionCategory_ = value; }
    }
    public override bool Equals(object other) { return Equals(other as TotalConsumptionSensorResponse); }
    public bool Equals(TotalConsumptionSensorResponse other) {
      if (ReferenceEquals(other, null)) return false;
      if (ReferenceEquals(other, this)) return true;
      if (!object.Equals(Address, other.Address)) return false;
      if (!pbc::ProtobufEqualityComparers.BitwiseSingleEqualityComparer.Equals(TodayTotal, other.TodayTotal)) return false;
      if (!object.Equals(ConsumptionUnit, other.ConsumptionUnit)) return false;
      if (!pbc::ProtobufEqualityComparers.BitwiseSingleEqualityComparer.Equals(QuarterlyConsumed, other.QuarterlyConsumed)) return false;
      if (!object.Equals(Quarter, other.Quarter)) return false;
      if (ConsumptionCategory != other.ConsumptionCategory) return false;
      return Equals(_unknownFields, other._unknownFields);
    }
    public override int GetHashCode() {
      int hash = 1;
      if (address_ != null) hash ^= Address.GetHashCode();
      if (TodayTotal != 0F) hash ^= pbc::ProtobufEqualityComparers.BitwiseSingleEqualityComparer.GetHashCode(TodayTotal);
      if (consumptionUnit_ != null) hash ^= ConsumptionUnit.GetHashCode();
      if (QuarterlyConsumed != 0F) hash ^= pbc::ProtobufEqualityComparers.BitwiseSingleEqualityComparer.GetHashCode(QuarterlyConsumed);
      if (quarter_ != null) hash ^= Quarter.GetHashCode();
      if (ConsumptionCategory != global::be.cyladex.g3.proto.endpoints.ConsumptionCategory.Consumer) hash ^= ConsumptionCategory.GetHashCode();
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
      if (TodayTotal != 0F) {
        output.WriteRawTag(21);
        output.WriteFloat(TodayTotal);
      }
      if (consumptionUnit_ != null) {
        output.WriteRawTag(26);
        output.WriteMessage(ConsumptionUnit);
      }
      if (QuarterlyConsumed != 0F) {
        output.WriteRawTag(37);
        output.WriteFloat(QuarterlyConsumed);
      }
      if (quarter_ != null) {
        output.WriteRawTag(42);
        output.WriteMessage(Quarter);
      }
      if (ConsumptionCategory != global::be.cyladex.g3.proto.endpoints.ConsumptionCategory.Consumer) {
        output.WriteRawTag(48);
        output.WriteEnum((int) ConsumptionCategory);
      }
      if (_unknownFields != null) _unknownFields.WriteTo(ref output);
    }
    public int CalculateSize() {
      int size = 0;
      if (address_ != null) size += 1 + pb::CodedOutputStream.ComputeMessageSize(Address);
      if (TodayTotal != 0F) size += 1 + 4;
      if (consumptionUnit_ != null) size += 1 + pb::CodedOutputStream.ComputeMessageSize(ConsumptionUnit);
      if (QuarterlyConsumed != 0F) size += 1 + 4;
      if (quarter_ != null) size += 1 + pb::CodedOutputStream.ComputeMessageSize(Quarter);
      if (ConsumptionCategory != global::be.cyladex.g3.proto.endpoints.ConsumptionCategory.Consumer) size += 1 + pb::CodedOutputStream.ComputeEnumSize((int) ConsumptionCategory);
      if (_unknownFields != null) size += _unknownFields.CalculateSize();
      return size;
    }
    public void MergeFrom(TotalConsumptionSensorResponse other) {
      if (other == null) return;
      if (other.address_ != null) {
        if (address_ == null) Address = new global::be.cyladex.g3.proto.endpoints.DeviceAddress();
        Address.MergeFrom(other.Address);
      }
      if (other.TodayTotal != 0F) TodayTotal = other.TodayTotal;
      if (other.consumptionUnit_ != null) {
        if (consumptionUnit_ == null) ConsumptionUnit = new global::be.cyladex.g3.proto.endpoints.TotalConsumptionUnit();
        ConsumptionUnit.MergeFrom(other.ConsumptionUnit);
      }
      if (other.QuarterlyConsumed != 0F) QuarterlyConsumed = other.QuarterlyConsumed;
      if (other.quarter_ != null) {
        if (quarter_ == null) Quarter = new global::be.cyladex.g3.proto.endpoints.Calender();
        Quarter.MergeFrom(other.Quarter);
      }
      if (other.ConsumptionCategory != global::be.cyladex.g3.proto.endpoints.ConsumptionCategory.Consumer) ConsumptionCategory = other.ConsumptionCategory;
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
            if (address_ == null) Address = new global::be.cyladex.g3.proto.endpoints.DeviceAddress();
            input.ReadMessage(Address);
            break;
          }
          case 21: {
            TodayTotal = input.ReadFloat();
            break;
          }
          case 26: {
            if (consumptionUnit_ == null) ConsumptionUnit = new global::be.cyladex.g3.proto.endpoints.TotalConsumptionUnit();
            input.ReadMessage(ConsumptionUnit);
            break;
          }
          case 37: {
            QuarterlyConsumed = input.ReadFloat();
            break;
          }
          case 42: {
            if (quarter_ == null) Quarter = new global::be.cyladex.g3.proto.endpoints.Calender();
            input.ReadMessage(Quarter);
            break;
          }
          case 48: {
            ConsumptionCategory = (global::be.cyladex.g3.proto.endpoints.ConsumptionCategory) input.ReadEnum();
            break;
          }
        }
      }
    }
  }

  public sealed partial class AverageQuarterlySensorResponse : pb::IMessage<AverageQuarterlySensorResponse>, pb::IBufferMessage {
    private static readonly pb::MessageParser<AverageQuarterlySensorResponse> _parser = new pb::MessageParser<AverageQuarterlySensorResponse>(() => new AverageQuarterlySensorResponse());
    private pb::UnknownFieldSet _unknownFields;
    public static pb::MessageParser<AverageQuarterlySensorResponse> Parser { get { return _parser; } }
    public static pbr::MessageDescriptor Descriptor {
      get { return global::be.cyladex.g3.proto.endpoints.StateUpdateServiceReflection.Descriptor.MessageTypes[51]; }
    }
    pbr::MessageDescriptor pb::IMessage.Descriptor { get { return Descriptor; } }
    public AverageQuarterlySensorResponse() { }
    public AverageQuarterlySensorResponse(AverageQuarterlySensorResponse other) : this() {
      address_ = other.address_ != null ? other.address_.Clone() : null;
      consumption_ = other.consumption_;
      consumptionUnit_ = other.consumptionUnit_ != null ? other.consumptionUnit_.Clone() : null;
      consumptionCategory_ = other.consumptionCategory_;
      _unknownFields = pb::UnknownFieldSet.Clone(other._unknownFields);
    }
    public AverageQuarterlySensorResponse Clone() { return new AverageQuarterlySensorResponse(this); }
    public const int AddressFieldNumber = 1;
    private global::be.cyladex.g3.proto.endpoints.DeviceAddress address_;
    public global::be.cyladex.g3.proto.endpoints.DeviceAddress Address {
      get { return address_; }
      set { address_ = value; }
    }
    public const int ConsumptionFieldNumber = 2;
    private float consumption_;
    public float Consumption {
      get { return consumption_; }
      set { consumption_ = value; }
    }
    public const int ConsumptionUnitFieldNumber = 3;
    private global::be.cyladex.g3.proto.endpoints.ConsumptionUnit consumptionUnit_;
    public global::be.cyladex.g3.proto.endpoints.ConsumptionUnit ConsumptionUnit {
      get { return consumptionUnit_; }
      set { consumptionUnit_ = value; }
    }
    public const int ConsumptionCategoryFieldNumber = 4;
    private global::be.cyladex.g3.proto.endpoints.ConsumptionCategory consumptionCategory_ = global::be.cyladex.g3.proto.endpoints.ConsumptionCategory.Consumer;
    public global::be.cyladex.g3.proto.endpoints.ConsumptionCategory ConsumptionCategory {
      get { return consumptionCategory_; }
      set { consumptionCategory_ = value; }
    }
    public override bool Equals(object other) { return Equals(other as AverageQuarterlySensorResponse); }
    public bool Equals(AverageQuarterlySensorResponse other) {
      if (ReferenceEquals(other, null)) return false;
      if (ReferenceEquals(other, this)) return true;
      if (!object.Equals(Address, other.Address)) return false;
      if (!pbc::ProtobufEqualityComparers.BitwiseSingleEqualityComparer.Equals(Consumption, other.Consumption)) return false;
      if (!object.Equals(ConsumptionUnit, other.ConsumptionUnit)) return false;
      if (ConsumptionCategory != other.ConsumptionCategory) return false;
      return Equals(_unknownFields, other._unknownFields);
    }
    public override int GetHashCode() {
      int hash = 1;
      if (address_ != null) hash ^= Address.GetHashCode();
      if (Consumption != 0F) hash ^= pbc::ProtobufEqualityComparers.BitwiseSingleEqualityComparer.GetHashCode(Consumption);
      if (consumptionUnit_ != null) hash ^= ConsumptionUnit.GetHashCode();
      if (ConsumptionCategory != global::be.cyladex.g3.proto.endpoints.ConsumptionCategory.Consumer) hash ^= ConsumptionCategory.GetHashCode();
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
      if (Consumption != 0F) {
        output.WriteRawTag(21);
        output.WriteFloat(Consumption);
      }
      if (consumptionUnit_ != null) {
        output.WriteRawTag(26);
        output.WriteMessage(ConsumptionUnit);
      }
      if (ConsumptionCategory != global::be.cyladex.g3.proto.endpoints.ConsumptionCategory.Consumer) {
        output.WriteRawTag(32);
        output.WriteEnum((int) ConsumptionCategory);
      }
      if (_unknownFields != null) _unknownFields.WriteTo(ref output);
    }
    public int CalculateSize() {
      int size = 0;
      if (address_ != null) size += 1 + pb::CodedOutputStream.ComputeMessageSize(Address);
      if (Consumption != 0F) size += 1 + 4;
      if (consumptionUnit_ != null) size += 1 + pb::CodedOutputStream.ComputeMessageSize(ConsumptionUnit);
      if (ConsumptionCategory != global::be.cyladex.g3.proto.endpoints.ConsumptionCategory.Consumer) size += 1 + pb::CodedOutputStream.ComputeEnumSize((int) ConsumptionCategory);
      if (_unknownFields != null) size += _unknownFields.CalculateSize();
      return size;
    }
    public void MergeFrom(AverageQuarterlySensorResponse other) {
      if (other == null) return;
      if (other.address_ != null) {
        if (address_ == null) Address = new global::be.cyladex.g3.proto.endpoints.DeviceAddress();
        Address.MergeFrom(other.Address);
      }
      if (other.Consumption != 0F) Consumption = other.Consumption;
      if (other.consumptionUnit_ != null) {
        if (consumptionUnit_ == null) ConsumptionUnit = new global::be.cyladex.g3.proto.endpoints.ConsumptionUnit();
        ConsumptionUnit.MergeFrom(other.ConsumptionUnit);
      }
      if (other.ConsumptionCategory != global::be.cyladex.g3.proto.endpoints.ConsumptionCategory.Consumer) ConsumptionCategory = other.ConsumptionCategory;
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
            if (address_ == null) Address = new global::be.cyladex.g3.proto.endpoints.DeviceAddress();
            input.ReadMessage(Address);
            break;
          }
          case 21: {
            Consumption = input.ReadFloat();
            break;
          }
          case 26: {
            if (consumptionUnit_ == null) ConsumptionUnit = new global::be.cyladex.g3.proto.endpoints.ConsumptionUnit();
            input.ReadMessage(ConsumptionUnit);
            break;
          }
          case 32: {
            ConsumptionCategory = (global::be.cyladex.g3.proto.endpoints.ConsumptionCategory) input.ReadEnum();
            break;
          }
        }
      }
    }
  }

  public sealed partial class MonthlyPeakSensorResponse : pb::IMessage<MonthlyPeakSensorResponse>, pb::IBufferMessage {
    private static readonly pb::MessageParser<MonthlyPeakSensorResponse> _parser = new pb::MessageParser<MonthlyPeakSensorResponse>(() => new MonthlyPeakSensorResponse());
    private pb::UnknownFieldSet _unknownFields;
    public static pb::MessageParser<MonthlyPeakSensorResponse> Parser { get { return _parser; } }
    public static pbr::MessageDescriptor Descriptor {
      get { return global::be.cyladex.g3.proto.endpoints.StateUpdateServiceReflection.Descriptor.MessageTypes[52]; }
    }
    pbr::MessageDescriptor pb::IMessage.Descriptor { get { return Descriptor; } }
    public MonthlyPeakSensorResponse() { }
    public MonthlyPeakSensorResponse(MonthlyPeakSensorResponse other) : this() {
      address_ = other.address_ != null ? other.address_.Clone() : null;
      consumption_ = other.consumption_;
      consumptionUnit_ = other.consumptionUnit_ != null ? other.consumptionUnit_.Clone() : null;
      consumptionCategory_ = other.consumptionCategory_;
      _unknownFields = pb::UnknownFieldSet.Clone(other._unknownFields);
    }
    public MonthlyPeakSensorResponse Clone() { return new MonthlyPeakSensorResponse(this); }
    public const int AddressFieldNumber = 1;
    private global::be.cyladex.g3.proto.endpoints.DeviceAddress address_;
    public global::be.cyladex.g3.proto.endpoints.DeviceAddress Address {
      get { return address_; }
      set { address_ = value; }
    }
    public const int ConsumptionFieldNumber = 2;
    private float consumption_;
    public float Consumption {
      get { return consumption_; }
      set { consumption_ = value; }
    }
    public const int ConsumptionUnitFieldNumber = 3;
    private global::be.cyladex.g3.proto.endpoints.ConsumptionUnit consumptionUnit_;
    public global::be.cyladex.g3.proto.endpoints.ConsumptionUnit ConsumptionUnit {
      get { return consumptionUnit_; }
      set { consumptionUnit_ = value; }
    }
    public const int ConsumptionCategoryFieldNumber = 4;
    private global::be.cyladex.g3.proto.endpoints.ConsumptionCategory consumptionCategory_ = global::be.cyladex.g3.proto.endpoints.ConsumptionCategory.Consumer;
    public global::be.cyladex.g3.proto.endpoints.ConsumptionCategory ConsumptionCategory {
      get { return consumptionCategory_; }
      set { consumptionCategory_ = value; }
    }
    public override bool Equals(object other) { return Equals(other as MonthlyPeakSensorResponse); }
    public bool Equals(MonthlyPeakSensorResponse other) {
      if (ReferenceEquals(other, null)) return false;
      if (ReferenceEquals(other, this)) return true;
      if (!object.Equals(Address, other.Address)) return false;
      if (!pbc::ProtobufEqualityComparers.BitwiseSingleEqualityComparer.Equals(Consumption, other.Consumption)) return false;
      if (!object.Equals(ConsumptionUnit, other.ConsumptionUnit)) return false;
      if (ConsumptionCategory != other.ConsumptionCategory) return false;
      return Equals(_unknownFields, other._unknownFields);
    }
    public override int GetHashCode() {
      int hash = 1;
      if (address_ != null) hash ^= Address.GetHashCode();
      if (Consumption != 0F) hash ^= pbc::ProtobufEqualityComparers.BitwiseSingleEqualityComparer.GetHashCode(Consumption);
      if (consumptionUnit_ != null) hash ^= ConsumptionUnit.GetHashCode();
      if (ConsumptionCategory != global::be.cyladex.g3.proto.endpoints.ConsumptionCategory.Consumer) hash ^= ConsumptionCategory.GetHashCode();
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
      if (Consumption != 0F) {
        output.WriteRawTag(21);
        output.WriteFloat(Consumption);
      }
      if (consumptionUnit_ != null) {
        output.WriteRawTag(26);
        output.WriteMessage(ConsumptionUnit);
      }
      if (ConsumptionCategory != global::be.cyladex.g3.proto.endpoints.ConsumptionCategory.Consumer) {
        output.WriteRawTag(32);
        output.WriteEnum((int) ConsumptionCategory);
      }
      if (_unknownFields != null) _unknownFields.WriteTo(ref output);
    }
    public int CalculateSize() {
      int size = 0;
      if (address_ != null) size += 1 + pb::CodedOutputStream.ComputeMessageSize(Address);
      if (Consumption != 0F) size += 1 + 4;
      if (consumptionUnit_ != null) size += 1 + pb::CodedOutputStream.ComputeMessageSize(ConsumptionUnit);
      if (ConsumptionCategory != global::be.cyladex.g3.proto.endpoints.ConsumptionCategory.Consumer) size += 1 + pb::CodedOutputStream.ComputeEnumSize((int) ConsumptionCategory);
      if (_unknownFields != null) size += _unknownFields.CalculateSize();
      return size;
    }
    public void MergeFrom(MonthlyPeakSensorResponse other) {
      if (other == null) return;
      if (other.address_ != null) {
        if (address_ == null) Address = new global::be.cyladex.g3.proto.endpoints.DeviceAddress();
        Address.MergeFrom(other.Address);
      }
      if (other.Consumption != 0F) Consumption = other.Consumption;
      if (other.consumptionUnit_ != null) {
        if (consumptionUnit_ == null) ConsumptionUnit = new global::be.cyladex.g3.proto.endpoints.ConsumptionUnit();
        ConsumptionUnit.MergeFrom(other.ConsumptionUnit);
      }
      if (other.ConsumptionCategory != global::be.cyladex.g3.proto.endpoints.ConsumptionCategory.Consumer) ConsumptionCategory = other.ConsumptionCategory;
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
            if (address_ == null) Address = new global::be.cyladex.g3.proto.endpoints.DeviceAddress();
            input.ReadMessage(Address);
            break;
          }
          case 21: {
            Consumption = input.ReadFloat();
            break;
          }
          case 26: {
            if (consumptionUnit_ == null) ConsumptionUnit = new global::be.cyladex.g3.proto.endpoints.ConsumptionUnit();
            input.ReadMessage(ConsumptionUnit);
            break;
          }
          case 32: {
            ConsumptionCategory = (global::be.cyladex.g3.proto.endpoints.ConsumptionCategory) input.ReadEnum();
            break;
          }
        }
      }
    }
  }

  public sealed partial class LocalMoodResponse : pb::IMessage<LocalMoodResponse>, pb::IBufferMessage {
    private static readonly pb::MessageParser<LocalMoodResponse> _parser = new pb::MessageParser<LocalMoodResponse>(() => new LocalMoodResponse());
    private pb::UnknownFieldSet _unknownFields;
    public static pb::MessageParser<LocalMoodResponse> Parser { get { return _parser; } }
    public static pbr::MessageDescriptor Descriptor {
      get { return global::be.cyladex.g3.proto.endpoints.StateUpdateServiceReflection.Descriptor.MessageTypes[53]; }
    }
    pbr::MessageDescriptor pb::IMessage.Descriptor { get { return Descriptor; } }
    public LocalMoodResponse() { }
    public LocalMoodResponse(LocalMoodResponse other) : this() {
      address_ = other.address_ != null ? other.address_.Clone() : null;
      state_ = other.state_;
      _unknownFields = pb::UnknownFieldSet.Clone(other._unknownFields);
    }
    public LocalMoodResponse Clone() { return new LocalMoodResponse(this); }
    public const int AddressFieldNumber = 1;
    private global::be.cyladex.g3.proto.endpoints.DeviceAddress address_;
    public global::be.cyladex.g3.proto.endpoints.DeviceAddress Address {
      get { return address_; }
      set { address_ = value; }
    }
    public const int StateFieldNumber = 2;
    private global::be.cyladex.g3.proto.endpoints.State state_ = global::be.cyladex.g3.proto.endpoints.State.Off;
    public global::be.cyladex.g3.proto.endpoints.State State {
      get { return state_; }
      set { state_ = value; }
    }
    public override bool Equals(object other) { return Equals(other as LocalMoodResponse); }
    public bool Equals(LocalMoodResponse other) {
      if (ReferenceEquals(other, null)) return false;
      if (ReferenceEquals(other, this)) return true;
      if (!object.Equals(Address, other.Address)) return false;
      if (State != other.State) return false;
      return Equals(_unknownFields, other._unknownFields);
    }
    public override int GetHashCode() {
      int hash = 1;
      if (address_ != null) hash ^= Address.GetHashCode();
      if (State != global::be.cyladex.g3.proto.endpoints.State.Off) hash ^= State.GetHashCode();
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
      if (State != global::be.cyladex.g3.proto.endpoints.State.Off) {
        output.WriteRawTag(16);
        output.WriteEnum((int) State);
      }
      if (_unknownFields != null) _unknownFields.WriteTo(ref output);
    }
    public int CalculateSize() {
      int size = 0;
      if (address_ != null) size += 1 + pb::CodedOutputStream.ComputeMessageSize(Address);
      if (State != global::be.cyladex.g3.proto.endpoints.State.Off) size += 1 + pb::CodedOutputStream.ComputeEnumSize((int) State);
      if (_unknownFields != null) size += _unknownFields.CalculateSize();
      return size;
    }
    public void MergeFrom(LocalMoodResponse other) {
      if (other == null) return;
      if (other.address_ != null) {
        if (address_ == null) Address = new global::be.cyladex.g3.proto.endpoints.DeviceAddress();
        Address.MergeFrom(other.Address);
      }
      if (other.State != global::be.cyladex.g3.proto.endpoints.State.Off) State = other.State;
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
            if (address_ == null) Address = new global::be.cyladex.g3.proto.endpoints.DeviceAddress();
            input.ReadMessage(Address);
            break;
          }
          case 16: {
            State = (global::be.cyladex.g3.proto.endpoints.State) input.ReadEnum();
            break;
          }
        }
      }
    }
  }

  public sealed partial class GeneralMoodResponse : pb::IMessage<GeneralMoodResponse>, pb::IBufferMessage {
    private static readonly pb::MessageParser<GeneralMoodResponse> _parser = new pb::MessageParser<GeneralMoodResponse>(() => new GeneralMoodResponse());
    private pb::UnknownFieldSet _unknownFields;
    public static pb::MessageParser<GeneralMoodResponse> Parser { get { return _parser; } }
    public static pbr::MessageDescriptor Descriptor {
      get { return global::be.cyladex.g3.proto.endpoints.StateUpdateServiceReflection.Descriptor.MessageTypes[54]; }
    }
    pbr::MessageDescriptor pb::IMessage.Descriptor { get { return Descriptor; } }
    public GeneralMoodResponse() { }
    public GeneralMoodResponse(GeneralMoodResponse other) : this() {
      address_ = other.address_ != null ? other.address_.Clone() : null;
      state_ = other.state_;
      _unknownFields = pb::UnknownFieldSet.Clone(other._unknownFields);
    }
    public GeneralMoodResponse Clone() { return new GeneralMoodResponse(this); }
    public const int AddressFieldNumber = 1;
    private global::be.cyladex.g3.proto.endpoints.DeviceAddress address_;
    public global::be.cyladex.g3.proto.endpoints.DeviceAddress Address {
      get { return address_; }
      set { address_ = value; }
    }
    public const int StateFieldNumber = 2;
    private global::be.cyladex.g3.proto.endpoints.State state_ = global::be.cyladex.g3.proto.endpoints.State.Off;
    public global::be.cyladex.g3.proto.endpoints.State State {
      get { return state_; }
      set { state_ = value; }
    }
    public override bool Equals(object other) { return Equals(other as GeneralMoodResponse); }
    public bool Equals(GeneralMoodResponse other) {
      if (ReferenceEquals(other, null)) return false;
      if (ReferenceEquals(other, this)) return true;
      if (!object.Equals(Address, other.Address)) return false;
      if (State != other.State) return false;
      return Equals(_unknownFields, other._unknownFields);
    }
    public override int GetHashCode() {
      int hash = 1;
      if (address_ != null) hash ^= Address.GetHashCode();
      if (State != global::be.cyladex.g3.proto.endpoints.State.Off) hash ^= State.GetHashCode();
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
      if (State != global::be.cyladex.g3.proto.endpoints.State.Off) {
        output.WriteRawTag(16);
        output.WriteEnum((int) State);
      }
      if (_unknownFields != null) _unknownFields.WriteTo(ref output);
    }
    public int CalculateSize() {
      int size = 0;
      if (address_ != null) size += 1 + pb::CodedOutputStream.ComputeMessageSize(Address);
      if (State != global::be.cyladex.g3.proto.endpoints.State.Off) size += 1 + pb::CodedOutputStream.ComputeEnumSize((int) State);
      if (_unknownFields != null) size += _unknownFields.CalculateSize();
      return size;
    }
    public void MergeFrom(GeneralMoodResponse other) {
      if (other == null) return;
      if (other.address_ != null) {
        if (address_ == null) Address = new global::be.cyladex.g3.proto.endpoints.DeviceAddress();
        Address.MergeFrom(other.Address);
      }
      if (other.State != global::be.cyladex.g3.proto.endpoints.State.Off) State = other.State;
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
            if (address_ == null) Address = new global::be.cyladex.g3.proto.endpoints.DeviceAddress();
            input.ReadMessage(Address);
            break;
          }
          case 16: {
            State = (global::be.cyladex.g3.proto.endpoints.State) input.ReadEnum();
            break;
          }
        }
      }
    }
  }

  public sealed partial class TimedLocalMoodResponse : pb::IMessage<TimedLocalMoodResponse>, pb::IBufferMessage {
    private static readonly pb::MessageParser<TimedLocalMoodResponse> _parser = new pb::MessageParser<TimedLocalMoodResponse>(() => new TimedLocalMoodResponse());
    private pb::UnknownFieldSet _unknownFields;
    public static pb::MessageParser<TimedLocalMoodResponse> Parser { get { return _parser; } }
    public static pbr::MessageDescriptor Descriptor {
      get { return global::be.cyladex.g3.proto.endpoints.StateUpdateServiceReflection.Descriptor.MessageTypes[55]; }
    }
    pbr::MessageDescriptor pb::IMessage.Descriptor { get { return Descriptor; } }
    public TimedLocalMoodResponse() { }
    public TimedLocalMoodResponse(TimedLocalMoodResponse other) : this() {
      address_ = other.address_ != null ? other.address_.Clone() : null;
      state_ = other.state_;
      _unknownFields = pb::UnknownFieldSet.Clone(other._unknownFields);
    }
    public TimedLocalMoodResponse Clone() { return new TimedLocalMoodResponse(this); }
    public const int AddressFieldNumber = 1;
    private global::be.cyladex.g3.proto.endpoints.DeviceAddress address_;
    public global::be.cyladex.g3.proto.endpoints.DeviceAddress Address {
      get { return address_; }
      set { address_ = value; }
    }
    public const int StateFieldNumber = 2;
    private global::be.cyladex.g3.proto.endpoints.State state_ = global::be.cyladex.g3.proto.endpoints.State.Off;
    public global::be.cyladex.g3.proto.endpoints.State State {
      get { return state_; }
      set { state_ = value; }
    }
    public override bool Equals(object other) { return Equals(other as TimedLocalMoodResponse); }
    public bool Equals(TimedLocalMoodResponse other) {
      if (ReferenceEquals(other, null)) return false;
      if (ReferenceEquals(other, this)) return true;
      if (!object.Equals(Address, other.Address)) return false;
      if (State != other.State) return false;
      return Equals(_unknownFields, other._unknownFields);
    }
    public override int GetHashCode() {
      int hash = 1;
      if (address_ != null) hash ^= Address.GetHashCode();
      if (State != global::be.cyladex.g3.proto.endpoints.State.Off) hash ^= State.GetHashCode();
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
      if (State != global::be.cyladex.g3.proto.endpoints.State.Off) {
        output.WriteRawTag(16);
        output.WriteEnum((int) State);
      }
      if (_unknownFields != null) _unknownFields.WriteTo(ref output);
    }
    public int CalculateSize() {
      int size = 0;
      if (address_ != null) size += 1 + pb::CodedOutputStream.ComputeMessageSize(Address);
      if (State != global::be.cyladex.g3.proto.endpoints.State.Off) size += 1 + pb::CodedOutputStream.ComputeEnumSize((int) State);
      if (_unknownFields != null) size += _unknownFields.CalculateSize();
      return size;
    }
    public void MergeFrom(TimedLocalMoodResponse other) {
      if (other == null) return;
      if (other.address_ != null) {
        if (address_ == null) Address = new global::be.cyladex.g3.proto.endpoints.DeviceAddress();
        Address.MergeFrom(other.Address);
      }
      if (other.State != global::be.cyladex.g3.proto.endpoints.State.Off) State = other.State;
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
            if (address_ == null) Address = new global::be.cyladex.g3.proto.endpoints.DeviceAddress();
            input.ReadMessage(Address);
            break;
          }
          case 16: {
            State = (global::be.cyladex.g3.proto.endpoints.State) input.ReadEnum();
            break;
          }
        }
      }
    }
  }

  public sealed partial class TimedFunctionResponse : pb::IMessage<TimedFunctionResponse>, pb::IBufferMessage {
    private static readonly pb::MessageParser<TimedFunctionResponse> _parser = new pb::MessageParser<TimedFunctionResponse>(() => new TimedFunctionResponse());
    private pb::UnknownFieldSet _unknownFields;
    public static pb::MessageParser<TimedFunctionResponse> Parser { get { return _parser; } }
    public static pbr::MessageDescriptor Descriptor {
      get { return global::be.cyladex.g3.proto.endpoints.StateUpdateServiceReflection.Descriptor.MessageTypes[56]; }
    }
    pbr::MessageDescriptor pb::IMessage.Descriptor { get { return Descriptor; } }
    public TimedFunctionResponse() { }
    public TimedFunctionResponse(TimedFunctionResponse other) : this() {
      address_ = other.address_ != null ? other.address_.Clone() : null;
      state_ = other.state_;
      outputState_ = other.outputState_;
      _unknownFields = pb::UnknownFieldSet.Clone(other._unknownFields);
    }
    public TimedFunctionResponse Clone() { return new TimedFunctionResponse(this); }
    public const int AddressFieldNumber = 1;
    private global::be.cyladex.g3.proto.endpoints.DeviceAddress address_;
    public global::be.cyladex.g3.proto.endpoints.DeviceAddress Address {
      get { return address_; }
      set { address_ = value; }
    }
    public const int StateFieldNumber = 2;
    private global::be.cyladex.g3.proto.endpoints.TimedFunctionResponse.Types.TimedFunctionState state_ = global::be.cyladex.g3.proto.endpoints.TimedFunctionResponse.Types.TimedFunctionState.Idle;
    public global::be.cyladex.g3.proto.endpoints.TimedFunctionResponse.Types.TimedFunctionState State {
      get { return state_; }
      set { state_ = value; }
    }
    public const int OutputStateFieldNumber = 3;
    private global::be.cyladex.g3.proto.endpoints.State outputState_ = global::be.cyladex.g3.proto.endpoints.State.Off;
    public global::be.cyladex.g3.proto.endpoints.State OutputState {
      get { return outputState_; }
      set { outputState_ = value; }
    }
    public override bool Equals(object other) { return Equals(other as TimedFunctionResponse); }
    public bool Equals(TimedFunctionResponse other) {
      if (ReferenceEquals(other, null)) return false;
      if (ReferenceEquals(other, this)) return true;
      if (!object.Equals(Address, other.Address)) return false;
      if (State != other.State) return false;
      if (OutputState != other.OutputState) return false;
      return Equals(_unknownFields, other._unknownFields);
    }
    public override int GetHashCode() {
      int hash = 1;
      if (address_ != null) hash ^= Address.GetHashCode();
      if (State != global::be.cyladex.g3.proto.endpoints.TimedFunctionResponse.Types.TimedFunctionState.Idle) hash ^= State.GetHashCode();
      if (OutputState != global::be.cyladex.g3.proto.endpoints.State.Off) hash ^= OutputState.GetHashCode();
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
      if (State != global::be.cyladex.g3.proto.endpoints.TimedFunctionResponse.Types.TimedFunctionState.Idle) {
        output.WriteRawTag(16);
        output.WriteEnum((int) State);
      }
      if (OutputState != global::be.cyladex.g3.proto.endpoints.State.Off) {
        output.WriteRawTag(24);
        output.WriteEnum((int) OutputState);
      }
      if (_unknownFields != null) _unknownFields.WriteTo(ref output);
    }
    public int CalculateSize() {
      int size = 0;
      if (address_ != null) size += 1 + pb::CodedOutputStream.ComputeMessageSize(Address);
      if (State != global::be.cyladex.g3.proto.endpoints.TimedFunctionResponse.Types.TimedFunctionState.Idle) size += 1 + pb::CodedOutputStream.ComputeEnumSize((int) State);
      if (OutputState != global::be.cyladex.g3.proto.endpoints.State.Off) size += 1 + pb::CodedOutputStream.ComputeEnumSize((int) OutputState);
      if (_unknownFields != null) size += _unknownFields.CalculateSize();
      return size;
    }
    public void MergeFrom(TimedFunctionResponse other) {
      if (other == null) return;
      if (other.address_ != null) {
        if (address_ == null) Address = new global::be.cyladex.g3.proto.endpoints.DeviceAddress();
        Address.MergeFrom(other.Address);
      }
      if (other.State != global::be.cyladex.g3.proto.endpoints.TimedFunctionResponse.Types.TimedFunctionState.Idle) State = other.State;
      if (other.OutputState != global::be.cyladex.g3.proto.endpoints.State.Off) OutputState = other.OutputState;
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
            if (address_ == null) Address = new global::be.cyladex.g3.proto.endpoints.DeviceAddress();
            input.ReadMessage(Address);
            break;
          }
          case 16: {
            State = (global::be.cyladex.g3.proto.endpoints.TimedFunctionResponse.Types.TimedFunctionState) input.ReadEnum();
            break;
          }
          case 24: {
            OutputState = (global::be.cyladex.g3.proto.endpoints.State) input.ReadEnum();
            break;
          }
        }
      }
    }
    public static partial class Types {
      public enum TimedFunctionState {
        [pbr::OriginalName("IDLE")] Idle = 0,
        [pbr::OriginalName("RUNNING")] Running = 1,
      }
    }
  }

  public sealed partial class TransparentFunctionResponse : pb::IMessage<TransparentFunctionResponse>, pb::IBufferMessage {
    private static readonly pb::MessageParser<TransparentFunctionResponse> _parser = new pb::MessageParser<TransparentFunctionResponse>(() => new TransparentFunctionResponse());
    private pb::UnknownFieldSet _unknownFields;
    public static pb::MessageParser<TransparentFunctionResponse> Parser { get { return _parser; } }
    public static pbr::MessageDescriptor Descriptor {
      get { return global::be.cyladex.g3.proto.endpoints.StateUpdateServiceReflection.Descriptor.MessageTypes[57]; }
    }
    pbr::MessageDescriptor pb::IMessage.Descriptor { get { return Descriptor; } }
    public TransparentFunctionResponse() { }
    public TransparentFunctionResponse(TransparentFunctionResponse other) : this() {
      address_ = other.address_ != null ? other.address_.Clone() : null;
      state_ = other.state_;
      outputState_ = other.outputState_;
      _unknownFields = pb::UnknownFieldSet.Clone(other._unknownFields);
    }
    public TransparentFunctionResponse Clone() { return new TransparentFunctionResponse(this); }
    public const int AddressFieldNumber = 1;
    private global::be.cyladex.g3.proto.endpoints.DeviceAddress address_;
    public global::be.cyladex.g3.proto.endpoints.DeviceAddress Address {
      get { return address_; }
      set { address_ = value; }
    }
    public const int StateFieldNumber = 2;
    private global::be.cyladex.g3.proto.endpoints.State state_ = global::be.cyladex.g3.proto.endpoints.State.Off;
    public global::be.cyladex.g3.proto.endpoints.State State {
      get { return state_; }
      set { state_ = value; }
    }
    public const int OutputStateFieldNumber = 3;
    private global::be.cyladex.g3.proto.endpoints.State outputState_ = global::be.cyladex.g3.proto.endpoints.State.Off;
    public global::be.cyladex.g3.proto.endpoints.State OutputState {
      get { return outputState_; }
      set { outputState_ = value; }
    }
    public override bool Equals(object other) { return Equals(other as TransparentFunctionResponse); }
    public bool Equals(TransparentFunctionResponse other) {
      if (ReferenceEquals(other, null)) return false;
      if (ReferenceEquals(other, this)) return true;
      if (!object.Equals(Address, other.Address)) return false;
      if (State != other.State) return false;
      if (OutputState != other.OutputState) return false;
      return Equals(_unknownFields, other._unknownFields);
    }
    public override int GetHashCode() {
      int hash = 1;
      if (address_ != null) hash ^= Address.GetHashCode();
      if (State != global::be.cyladex.g3.proto.endpoints.State.Off) hash ^= State.GetHashCode();
      if (OutputState != global::be.cyladex.g3.proto.endpoints.State.Off) hash ^= OutputState.GetHashCode();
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
      if (State != global::be.cyladex.g3.proto.endpoints.State.Off) {
        output.WriteRawTag(16);
        output.WriteEnum((int) State);
      }
      if (OutputState != global::be.cyladex.g3.proto.endpoints.State.Off) {
        output.WriteRawTag(24);
        output.WriteEnum((int) OutputState);
      }
      if (_unknownFields != null) _unknownFields.WriteTo(ref output);
    }
    public int CalculateSize() {
      int size = 0;
      if (address_ != null) size += 1 + pb::CodedOutputStream.ComputeMessageSize(Address);
      if (State != global::be.cyladex.g3.proto.endpoints.State.Off) size += 1 + pb::CodedOutputStream.ComputeEnumSize((int) State);
      if (OutputState != global::be.cyladex.g3.proto.endpoints.State.Off) size += 1 + pb::CodedOutputStream.ComputeEnumSize((int) OutputState);
      if (_unknownFields != null) size += _unknownFields.CalculateSize();
      return size;
    }
    public void MergeFrom(TransparentFunctionResponse other) {
      if (other == null) return;
      if (other.address_ != null) {
        if (address_ == null) Address = new global::be.cyladex.g3.proto.endpoints.DeviceAddress();
        Address.MergeFrom(other.Address);
      }
      if (other.State != global::be.cyladex.g3.proto.endpoints.State.Off) State = other.State;
      if (other.OutputState != global::be.cyladex.g3.proto.endpoints.State.Off) OutputState = other.OutputState;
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
            if (address_ == null) Address = new global::be.cyladex.g3.proto.endpoints.DeviceAddress();
            input.ReadMessage(Address);
            break;
          }
          case 16: {
            State = (global::be.cyladex.g3.proto.endpoints.State) input.ReadEnum();
            break;
          }
          case 24: {
            OutputState = (global::be.cyladex.g3.proto.endpoints.State) input.ReadEnum();
            break;
          }
        }
      }
    }
  }

  public sealed partial class ProcessResponse : pb::IMessage<ProcessResponse>, pb::IBufferMessage {
    private static readonly pb::MessageParser<ProcessResponse> _parser = new pb::MessageParser<ProcessResponse>(() => new ProcessResponse());
    private pb::UnknownFieldSet _unknownFields;
    public static pb::MessageParser<ProcessResponse> Parser { get { return _parser; } }
    public static pbr::MessageDescriptor Descriptor {
      get { return global::be.cyladex.g3.proto.endpoints.StateUpdateServiceReflection.Descriptor.MessageTypes[58]; }
    }
    pbr::MessageDescriptor pb::IMessage.Descriptor { get { return Descriptor; } }
    public ProcessResponse() { }
    public ProcessResponse(ProcessResponse other) : this() {
      address_ = other.address_ != null ? other.address_.Clone() : null;
      state_ = other.state_;
      conditionValue_ = other.conditionValue_;
      outputState_ = other.outputState_;
      _unknownFields = pb::UnknownFieldSet.Clone(other._unknownFields);
    }
    public ProcessResponse Clone() { return new ProcessResponse(this); }
    public const int AddressFieldNumber = 1;
    private global::be.cyladex.g3.proto.endpoints.DeviceAddress address_;
    public global::be.cyladex.g3.proto.endpoints.DeviceAddress Address {
      get { return address_; }
      set { address_ = value; }
    }
    public const int StateFieldNumber = 2;
    private global::be.cyladex.g3.proto.endpoints.State state_ = global::be.cyladex.g3.proto.endpoints.State.Off;
    public global::be.cyladex.g3.proto.endpoints.State State {
      get { return state_; }
      set { state_ = value; }
    }
    public const int ConditionValueFieldNumber = 3;
    private global::be.cyladex.g3.proto.endpoints.ConditionState conditionValue_ = global::be.cyladex.g3.proto.endpoints.ConditionState.Undefined;
    public global::be.cyladex.g3.proto.endpoints.ConditionState ConditionValue {
      get { return conditionValue_; }
      set { conditionValue_ = value; }
    }
    public const int OutputStateFieldNumber = 4;
    private global::be.cyladex.g3.proto.endpoints.State outputState_ = global::be.cyladex.g3.proto.endpoints.State.Off;
    public global::be.cyladex.g3.proto.endpoints.State OutputState {
      get { return outputState_; }
      set { outputState_ = value; }
    }
    public override bool Equals(object other) { return Equals(other as ProcessResponse); }
    public bool Equals(ProcessResponse other) {
      if (ReferenceEquals(other, null)) return false;
      if (ReferenceEquals(other, this)) return true;
      if (!object.Equals(Address, other.Address)) return false;
      if (State != other.State) return false;
      if (ConditionValue != other.ConditionValue) return false;
      if (OutputState != other.OutputState) return false;
      return Equals(_unknownFields, other._unknownFields);
    }
    public override int GetHashCode() {
      int hash = 1;
      if (address_ != null) hash ^= Address.GetHashCode();
      if (State != global::be.cyladex.g3.proto.endpoints.State.Off) hash ^= State.GetHashCode();
      if (ConditionValue != global::be.cyladex.g3.proto.endpoints.ConditionState.Undefined) hash ^= ConditionValue.GetHashCode();
      if (OutputState != global::be.cyladex.g3.proto.endpoints.State.Off) hash ^= OutputState.GetHashCode();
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
      if (State != global::be.cyladex.g3.proto.endpoints.State.Off) {
        output.WriteRawTag(16);
        output.WriteEnum((int) State);
      }
      if (ConditionValue != global::be.cyladex.g3.proto.endpoints.ConditionState.Undefined) {
        output.WriteRawTag(24);
        output.WriteEnum((int) ConditionValue);
      }
      if (OutputState != global::be.cyladex.g3.proto.endpoints.State.Off) {
        output.WriteRawTag(32);
        output.WriteEnum((int) OutputState);
      }
      if (_unknownFields != null) _unknownFields.WriteTo(ref output);
    }
    public int CalculateSize() {
      int size = 0;
      if (address_ != null) size += 1 + pb::CodedOutputStream.ComputeMessageSize(Address);
      if (State != global::be.cyladex.g3.proto.endpoints.State.Off) size += 1 + pb::CodedOutputStream.ComputeEnumSize((int) State);
      if (ConditionValue != global::be.cyladex.g3.proto.endpoints.ConditionState.Undefined) size += 1 + pb::CodedOutputStream.ComputeEnumSize((int) ConditionValue);
      if (OutputState != global::be.cyladex.g3.proto.endpoints.State.Off) size += 1 + pb::CodedOutputStream.ComputeEnumSize((int) OutputState);
      if (_unknownFields != null) size += _unknownFields.CalculateSize();
      return size;
    }
    public void MergeFrom(ProcessResponse other) {
      if (other == null) return;
      if (other.address_ != null) {
        if (address_ == null) Address = new global::be.cyladex.g3.proto.endpoints.DeviceAddress();
        Address.MergeFrom(other.Address);
      }
      if (other.State != global::be.cyladex.g3.proto.endpoints.State.Off) State = other.State;
      if (other.ConditionValue != global::be.cyladex.g3.proto.endpoints.ConditionState.Undefined) ConditionValue = other.ConditionValue;
      if (other.OutputState != global::be.cyladex.g3.proto.endpoints.State.Off) OutputState = other.OutputState;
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
            if (address_ == null) Address = new global::be.cyladex.g3.proto.endpoints.DeviceAddress();
            input.ReadMessage(Address);
            break;
          }
          case 16: {
            State = (global::be.cyladex.g3.proto.endpoints.State) input.ReadEnum();
            break;
          }
          case 24: {
            ConditionValue = (global::be.cyladex.g3.proto.endpoints.ConditionState) input.ReadEnum();
            break;
          }
          case 32: {
            OutputState = (global::be.cyladex.g3.proto.endpoints.State) input.ReadEnum();
            break;
          }
        }
      }
    }
  }

  public sealed partial class IfThenElseResponse : pb::IMessage<IfThenElseResponse>, pb::IBufferMessage {
    private static readonly pb::MessageParser<IfThenElseResponse> _parser = new pb::MessageParser<IfThenElseResponse>(() => new IfThenElseResponse());
    private pb::UnknownFieldSet _unknownFields;
    public static pb::MessageParser<IfThenElseResponse> Parser { get { return _parser; } }
    public static pbr::MessageDescriptor Descriptor {
      get { return global::be.cyladex.g3.proto.endpoints.StateUpdateServiceReflection.Descriptor.MessageTypes[59]; }
    }
    pbr::MessageDescriptor pb::IMessage.Descriptor { get { return Descriptor; } }
    public IfThenElseResponse() { }
    public IfThenElseResponse(IfThenElseResponse other) : this() {
      address_ = other.address_ != null ? other.address_.Clone() : null;
      state_ = other.state_;
      conditionValue_ = other.conditionValue_;
      thenOutputState_ = other.thenOutputState_;
      elseOutputState_ = other.elseOutputState_;
      _unknownFields = pb::UnknownFieldSet.Clone(other._unknownFields);
    }
    public IfThenElseResponse Clone() { return new IfThenElseResponse(this); }
    public const int AddressFieldNumber = 1;
    private global::be.cyladex.g3.proto.endpoints.DeviceAddress address_;
    public global::be.cyladex.g3.proto.endpoints.DeviceAddress Address {
      get { return address_; }
      set { address_ = value; }
    }
    public const int StateFieldNumber = 2;
    private global::be.cyladex.g3.proto.endpoints.State state_ = global::be.cyladex.g3.proto.endpoints.State.Off;
    public global::be.cyladex.g3.proto.endpoints.State State {
      get { return state_; }
      set { state_ = value; }
    }
    public const int ConditionValueFieldNumber = 3;
    private global::be.cyladex.g3.proto.endpoints.ConditionState conditionValue_ = global::be.cyladex.g3.proto.endpoints.ConditionState.Undefined;
    public global::be.cyladex.g3.proto.endpoints.ConditionState ConditionValue {
      get { return conditionValue_; }
      set { conditionValue_ = value; }
    }
    public const int ThenOutputStateFieldNumber = 4;
    private global::be.cyladex.g3.proto.endpoints.State thenOutputState_ = global::be.cyladex.g3.proto.endpoints.State.Off;
    public global::be.cyladex.g3.proto.endpoints.State ThenOutputState {
      get { return thenOutputState_; }
      set { thenOutputState_ = value; }
    }
    public const int ElseOutputStateFieldNumber = 5;
    private global::be.cyladex.g3.proto.endpoints.State elseOutputState_ = global::be.cyladex.g3.proto.endpoints.State.Off;
    public global::be.cyladex.g3.proto.endpoints.State ElseOutputState {
      get { return elseOutputState_; }
      set { elseOutputState_ = value; }
    }
    public override bool Equals(object other) { return Equals(other as IfThenElseResponse); }
    public bool Equals(IfThenElseResponse other) {
      if (ReferenceEquals(other, null)) return false;
      if (ReferenceEquals(other, this)) return true;
      if (!object.Equals(Address, other.Address)) return false;
      if (State != other.State) return false;
      if (ConditionValue != other.ConditionValue) return false;
      if (ThenOutputState != other.ThenOutputState) return false;
      if (ElseOutputState != other.ElseOutputState) return false;
      return Equals(_unknownFields, other._unknownFields);
    }
    public override int GetHashCode() {
      int hash = 1;
      if (address_ != null) hash ^= Address.GetHashCode();
      if (State != global::be.cyladex.g3.proto.endpoints.State.Off) hash ^= State.GetHashCode();
      if (ConditionValue != global::be.cyladex.g3.proto.endpoints.ConditionState.Undefined) hash ^= ConditionValue.GetHashCode();
      if (ThenOutputState != global::be.cyladex.g3.proto.endpoints.State.Off) hash ^= ThenOutputState.GetHashCode();
      if (ElseOutputState != global::be.cyladex.g3.proto.endpoints.State.Off) hash ^= ElseOutputState.GetHashCode();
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
      if (State != global::be.cyladex.g3.proto.endpoints.State.Off) {
        output.WriteRawTag(16);
        output.WriteEnum((int) State);
      }
      if (ConditionValue != global::be.cyladex.g3.proto.endpoints.ConditionState.Undefined) {
        output.WriteRawTag(24);
        output.WriteEnum((int) ConditionValue);
      }
      if (ThenOutputState != global::be.cyladex.g3.proto.endpoints.State.Off) {
        output.WriteRawTag(32);
        output.WriteEnum((int) ThenOutputState);
      }
      if (ElseOutputState != global::be.cyladex.g3.proto.endpoints.State.Off) {
        output.WriteRawTag(40);
        output.WriteEnum((int) ElseOutputState);
      }
      if (_unknownFields != null) _unknownFields.WriteTo(ref output);
    }
    public int CalculateSize() {
      int size = 0;
      if (address_ != null) size += 1 + pb::CodedOutputStream.ComputeMessageSize(Address);
      if (State != global::be.cyladex.g3.proto.endpoints.State.Off) size += 1 + pb::CodedOutputStream.ComputeEnumSize((int) State);
      if (ConditionValue != global::be.cyladex.g3.proto.endpoints.ConditionState.Undefined) size += 1 + pb::CodedOutputStream.ComputeEnumSize((int) ConditionValue);
      if (ThenOutputState != global::be.cyladex.g3.proto.endpoints.State.Off) size += 1 + pb::CodedOutputStream.ComputeEnumSize((int) ThenOutputState);
      if (ElseOutputState != global::be.cyladex.g3.proto.endpoints.State.Off) size += 1 + pb::CodedOutputStream.ComputeEnumSize((int) ElseOutputState);
      if (_unknownFields != null) size += _unknownFields.CalculateSize();
      return size;
    }
    public void MergeFrom(IfThenElseResponse other) {
      if (other == null) return;
      if (other.address_ != null) {
        if (address_ == null) Address = new global::be.cyladex.g3.proto.endpoints.DeviceAddress();
        Address.MergeFrom(other.Address);
      }
      if (other.State != global::be.cyladex.g3.proto.endpoints.State.Off) State = other.State;
      if (other.ConditionValue != global::be.cyladex.g3.proto.endpoints.ConditionState.Undefined) ConditionValue = other.ConditionValue;
      if (other.ThenOutputState != global::be.cyladex.g3.proto.endpoints.State.Off) ThenOutputState = other.ThenOutputState;
      if (other.ElseOutputState != global::be.cyladex.g3.proto.endpoints.State.Off) ElseOutputState = other.ElseOutputState;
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
            if (address_ == null) Address = new global::be.cyladex.g3.proto.endpoints.DeviceAddress();
            input.ReadMessage(Address);
            break;
          }
          case 16: {
            State = (global::be.cyladex.g3.proto.endpoints.State) input.ReadEnum();
            break;
          }
          case 24: {
            ConditionValue = (global::be.cyladex.g3.proto.endpoints.ConditionState) input.ReadEnum();
            break;
          }
          case 32: {
            ThenOutputState = (global::be.cyladex.g3.proto.endpoints.State) input.ReadEnum();
            break;
          }
          case 40: {
            ElseOutputState = (global::be.cyladex.g3.proto.endpoints.State) input.ReadEnum();
            break;
          }
        }
      }
    }
  }

  public sealed partial class AstroClockResponse : pb::IMessage<AstroClockResponse>, pb::IBufferMessage {
    private static readonly pb::MessageParser<AstroClockResponse> _parser = new pb::MessageParser<AstroClockResponse>(() => new AstroClockResponse());
    private pb::UnknownFieldSet _unknownFields;
    public static pb::MessageParser<AstroClockResponse> Parser { get { return _parser; } }
    public static pbr::MessageDescriptor Descriptor {
      get { return global::be.cyladex.g3.proto.endpoints.StateUpdateServiceReflection.Descriptor.MessageTypes[60]; }
    }
    pbr::MessageDescriptor pb::IMessage.Descriptor { get { return Descriptor; } }
    public AstroClockResponse() { }
    public AstroClockResponse(AstroClockResponse other) : this() {
      address_ = other.address_ != null ? other.address_.Clone() : null;
      state_ = other.state_;
      _unknownFields = pb::UnknownFieldSet.Clone(other._unknownFields);
    }
    public AstroClockResponse Clone() { return new AstroClockResponse(this); }
    public const int AddressFieldNumber = 1;
    private global::be.cyladex.g3.proto.endpoints.DeviceAddress address_;
    public global::be.cyladex.g3.proto.endpoints.DeviceAddress Address {
      get { return address_; }
      set { address_ = value; }
    }
    public const int StateFieldNumber = 2;
    private global::be.cyladex.g3.proto.endpoints.State state_ = global::be.cyladex.g3.proto.endpoints.State.Off;
    public global::be.cyladex.g3.proto.endpoints.State State {
      get { return state_; }
      set { state_ = value; }
    }
    public override bool Equals(object other) { return Equals(other as AstroClockResponse); }
    public bool Equals(AstroClockResponse other) {
      if (ReferenceEquals(other, null)) return false;
      if (ReferenceEquals(other, this)) return true;
      if (!object.Equals(Address, other.Address)) return false;
      if (State != other.State) return false;
      return Equals(_unknownFields, other._unknownFields);
    }
    public override int GetHashCode() {
      int hash = 1;
      if (address_ != null) hash ^= Address.GetHashCode();
      if (State != global::be.cyladex.g3.proto.endpoints.State.Off) hash ^= State.GetHashCode();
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
      if (State != global::be.cyladex.g3.proto.endpoints.State.Off) {
        output.WriteRawTag(16);
        output.WriteEnum((int) State);
      }
      if (_unknownFields != null) _unknownFields.WriteTo(ref output);
    }
    public int CalculateSize() {
      int size = 0;
      if (address_ != null) size += 1 + pb::CodedOutputStream.ComputeMessageSize(Address);
      if (State != global::be.cyladex.g3.proto.endpoints.State.Off) size += 1 + pb::CodedOutputStream.ComputeEnumSize((int) State);
      if (_unknownFields != null) size += _unknownFields.CalculateSize();
      return size;
    }
    public void MergeFrom(AstroClockResponse other) {
      if (other == null) return;
      if (other.address_ != null) {
        if (address_ == null) Address = new global::be.cyladex.g3.proto.endpoints.DeviceAddress();
        Address.MergeFrom(other.Address);
      }
      if (other.State != global::be.cyladex.g3.proto.endpoints.State.Off) State = other.State;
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
            if (address_ == null) Address = new global::be.cyladex.g3.proto.endpoints.DeviceAddress();
            input.ReadMessage(Address);
            break;
          }
          case 16: {
            State = (global::be.cyladex.g3.proto.endpoints.State) input.ReadEnum();
            break;
          }
        }
      }
    }
  }

  public sealed partial class ConditionItem : pb::IMessage<ConditionItem>, pb::IBufferMessage {
    private static readonly pb::MessageParser<ConditionItem> _parser = new pb::MessageParser<ConditionItem>(() => new ConditionItem());
    private pb::UnknownFieldSet _unknownFields;
    public static pb::MessageParser<ConditionItem> Parser { get { return _parser; } }
    public static pbr::MessageDescriptor Descriptor {
      get { return global::be.cyladex.g3.proto.endpoints.StateUpdateServiceReflection.Descriptor.MessageTypes[61]; }
    }
    pbr::MessageDescriptor pb::IMessage.Descriptor { get { return Descriptor; } }
    public ConditionItem() { }
    public ConditionItem(ConditionItem other) : this() {
      address_ = other.address_ != null ? other.address_.Clone() : null;
      conditionValue_ = other.conditionValue_;
      _unknownFields = pb::UnknownFieldSet.Clone(other._unknownFields);
    }
    public ConditionItem Clone() { return new ConditionItem(this); }
    public const int AddressFieldNumber = 1;
    private global::be.cyladex.g3.proto.endpoints.DeviceAddress address_;
    public global::be.cyladex.g3.proto.endpoints.DeviceAddress Address {
      get { return address_; }
      set { address_ = value; }
    }
    public const int ConditionValueFieldNumber = 2;
    private global::be.cyladex.g3.proto.endpoints.ConditionState conditionValue_ = global::be.cyladex.g3.proto.endpoints.ConditionState.Undefined;
    public global::be.cyladex.g3.proto.endpoints.ConditionState ConditionValue {
      get { return conditionValue_; }
      set { conditionValue_ = value; }
    }
    public override bool Equals(object other) { return Equals(other as ConditionItem); }
    public bool Equals(ConditionItem other) {
      if (ReferenceEquals(other, null)) return false;
      if (ReferenceEquals(other, this)) return true;
      if (!object.Equals(Address, other.Address)) return false;
      if (ConditionValue != other.ConditionValue) return false;
      return Equals(_unknownFields, other._unknownFields);
    }
    public override int GetHashCode() {
      int hash = 1;
      if (address_ != null) hash ^= Address.GetHashCode();
      if (ConditionValue != global::be.cyladex.g3.proto.endpoints.ConditionState.Undefined) hash ^= ConditionValue.GetHashCode();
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
      if (ConditionValue != global::be.cyladex.g3.proto.endpoints.ConditionState.Undefined) {
        output.WriteRawTag(16);
        output.WriteEnum((int) ConditionValue);
      }
      if (_unknownFields != null) _unknownFields.WriteTo(ref output);
    }
    public int CalculateSize() {
      int size = 0;
      if (address_ != null) size += 1 + pb::CodedOutputStream.ComputeMessageSize(Address);
      if (ConditionValue != global::be.cyladex.g3.proto.endpoints.ConditionState.Undefined) size += 1 + pb::CodedOutputStream.ComputeEnumSize((int) ConditionValue);
      if (_unknownFields != null) size += _unknownFields.CalculateSize();
      return size;
    }
    public void MergeFrom(ConditionItem other) {
      if (other == null) return;
      if (other.address_ != null) {
        if (address_ == null) Address = new global::be.cyladex.g3.proto.endpoints.DeviceAddress();
        Address.MergeFrom(other.Address);
      }
      if (other.ConditionValue != global::be.cyladex.g3.proto.endpoints.ConditionState.Undefined) ConditionValue = other.ConditionValue;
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
            if (address_ == null) Address = new global::be.cyladex.g3.proto.endpoints.DeviceAddress();
            input.ReadMessage(Address);
            break;
          }
          case 16: {
            ConditionValue = (global::be.cyladex.g3.proto.endpoints.ConditionState) input.ReadEnum();
            break;
          }
        }
      }
    }
  }

  public sealed partial class ConditionResponse : pb::IMessage<ConditionResponse>, pb::IBufferMessage {
    private static readonly pb::MessageParser<ConditionResponse> _parser = new pb::MessageParser<ConditionResponse>(() => new ConditionResponse());
    private pb::UnknownFieldSet _unknownFields;
    public static pb::MessageParser<ConditionResponse> Parser { get { return _parser; } }
    public static pbr::MessageDescriptor Descriptor {
      get { return global::be.cyladex.g3.proto.endpoints.StateUpdateServiceReflection.Descriptor.MessageTypes[62]; }
    }
    pbr::MessageDescriptor pb::IMessage.Descriptor { get { return Descriptor; } }
    public ConditionResponse() { }
    public ConditionResponse(ConditionResponse other) : this() {
      address_ = other.address_ != null ? other.address_.Clone() : null;
      state_ = other.state_;
      conditionItems_ = other.conditionItems_.Clone();
      _unknownFields = pb::UnknownFieldSet.Clone(other._unknownFields);
    }
    public ConditionResponse Clone() { return new ConditionResponse(this); }
    public const int AddressFieldNumber = 1;
    private global::be.cyladex.g3.proto.endpoints.DeviceAddress address_;
    public global::be.cyladex.g3.proto.endpoints.DeviceAddress Address {
      get { return address_; }
      set { address_ = value; }
    }
    public const int StateFieldNumber = 2;
    private global::be.cyladex.g3.proto.endpoints.State state_ = global::be.cyladex.g3.proto.endpoints.State.Off;
    public global::be.cyladex.g3.proto.endpoints.State State {
      get { return state_; }
      set { state_ = value; }
    }
    public const int ConditionItemsFieldNumber = 3;
    private static readonly pb::FieldCodec<global::be.cyladex.g3.proto.endpoints.ConditionItem> _repeated_conditionItems_codec = pb::FieldCodec.ForMessage(26, global::be.cyladex.g3.proto.endpoints.ConditionItem.Parser);
    private readonly pbc::RepeatedField<global::be.cyladex.g3.proto.endpoints.ConditionItem> conditionItems_ = new pbc::RepeatedField<global::be.cyladex.g3.proto.endpoints.ConditionItem>();
    public pbc::RepeatedField<global::be.cyladex.g3.proto.endpoints.ConditionItem> ConditionItems { get { return conditionItems_; } }
    public override bool Equals(object other) { return Equals(other as ConditionResponse); }
    public bool Equals(ConditionResponse other) {
      if (ReferenceEquals(other, null)) return false;
      if (ReferenceEquals(other, this)) return true;
      if (!object.Equals(Address, other.Address)) return false;
      if (State != other.State) return false;
      if (!conditionItems_.Equals(other.conditionItems_)) return false;
      return Equals(_unknownFields, other._unknownFields);
    }
    public override int GetHashCode() {
      int hash = 1;
      if (address_ != null) hash ^= Address.GetHashCode();
      if (State != global::be.cyladex.g3.proto.endpoints.State.Off) hash ^= State.GetHashCode();
      hash ^= conditionItems_.GetHashCode();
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
      if (State != global::be.cyladex.g3.proto.endpoints.State.Off) {
        output.WriteRawTag(16);
        output.WriteEnum((int) State);
      }
      conditionItems_.WriteTo(ref output, _repeated_conditionItems_codec);
      if (_unknownFields != null) _unknownFields.WriteTo(ref output);
    }
    public int CalculateSize() {
      int size = 0;
      if (address_ != null) size += 1 + pb::CodedOutputStream.ComputeMessageSize(Address);
      if (State != global::be.cyladex.g3.proto.endpoints.State.Off) size += 1 + pb::CodedOutputStream.ComputeEnumSize((int) State);
      size += conditionItems_.CalculateSize(_repeated_conditionItems_codec);
      if (_unknownFields != null) size += _unknownFields.CalculateSize();
      return size;
    }
    public void MergeFrom(ConditionResponse other) {
      if (other == null) return;
      if (other.address_ != null) {
        if (address_ == null) Address = new global::be.cyladex.g3.proto.endpoints.DeviceAddress();
        Address.MergeFrom(other.Address);
      }
      if (other.State != global::be.cyladex.g3.proto.endpoints.State.Off) State = other.State;
      conditionItems_.Add(other.conditionItems_);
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
            if (address_ == null) Address = new global::be.cyladex.g3.proto.endpoints.DeviceAddress();
            input.ReadMessage(Address);
            break;
          }
          case 16: {
            State = (global::be.cyladex.g3.proto.endpoints.State) input.ReadEnum();
            break;
          }
          case 26: {
            conditionItems_.AddEntriesFrom(ref input, _repeated_conditionItems_codec);
            break;
          }
        }
      }
    }
  }

  public sealed partial class TunableWhiteIdleResponse : pb::IMessage<TunableWhiteIdleResponse>, pb::IBufferMessage {
    private static readonly pb::MessageParser<TunableWhiteIdleResponse> _parser = new pb::MessageParser<TunableWhiteIdleResponse>(() => new TunableWhiteIdleResponse());
    private pb::UnknownFieldSet _unknownFields;
    public static pb::MessageParser<TunableWhiteIdleResponse> Parser { get { return _parser; } }
    public static pbr::MessageDescriptor Descriptor {
      get { return global::be.cyladex.g3.proto.endpoints.StateUpdateServiceReflection.Descriptor.MessageTypes[63]; }
    }
    pbr::MessageDescriptor pb::IMessage.Descriptor { get { return Descriptor; } }
    public TunableWhiteIdleResponse() { }
    public TunableWhiteIdleResponse(TunableWhiteIdleResponse other) : this() {
      address_ = other.address_ != null ? other.address_.Clone() : null;
      level_ = other.level_;
      colorInKelvin_ = other.colorInKelvin_;
      minimumColorInKelvin_ = other.minimumColorInKelvin_;
      maximumColorInKelvin_ = other.maximumColorInKelvin_;
      _unknownFields = pb::UnknownFieldSet.Clone(other._unknownFields);
    }
    public TunableWhiteIdleResponse Clone() { return new TunableWhiteIdleResponse(this); }
    public const int AddressFieldNumber = 1;
    private global::be.cyladex.g3.proto.endpoints.DeviceAddress address_;
    public global::be.cyladex.g3.proto.endpoints.DeviceAddress Address {
      get { return address_; }
      set { address_ = value; }
    }
    public const int LevelFieldNumber = 2;
    private int level_;
    public int Level {
      get { return level_; }
      set { level_ = value; }
    }
    public const int ColorInKelvinFieldNumber = 3;
    private int colorInKelvin_;
    public int ColorInKelvin {
      get { return colorInKelvin_; }
      set { colorInKelvin_ = value; }
    }
    public const int MinimumColorInKelvinFieldNumber = 4;
    private int minimumColorInKelvin_;
    public int MinimumColorInKelvin {
      get { return minimumColorInKelvin_; }
      set { minimumColorInKelvin_ = value; }
    }
    public const int MaximumColorInKelvinFieldNumber = 5;
    private int maximumColorInKelvin_;
    public int MaximumColorInKelvin {
      get { return maximumColorInKelvin_; }
      set { maximumColorInKelvin_ = value; }
    }
    public override bool Equals(object other) { return Equals(other as TunableWhiteIdleResponse); }
    public bool Equals(TunableWhiteIdleResponse other) {
      if (ReferenceEquals(other, null)) return false;
      if (ReferenceEquals(other, this)) return true;
      if (!object.Equals(Address, other.Address)) return false;
      if (Level != other.Level) return false;
      if (ColorInKelvin != other.ColorInKelvin) return false;
      if (MinimumColorInKelvin != other.MinimumColorInKelvin) return false;
      if (MaximumColorInKelvin != other.MaximumColorInKelvin) return false;
      return Equals(_unknownFields, other._unknownFields);
    }
    public override int GetHashCode() {
      int hash = 1;
      if (address_ != null) hash ^= Address.GetHashCode();
      if (Level != 0) hash ^= Level.GetHashCode();
      if (ColorInKelvin != 0) hash ^= ColorInKelvin.GetHashCode();
      if (MinimumColorInKelvin != 0) hash ^= MinimumColorInKelvin.GetHashCode();
      if (MaximumColorInKelvin != 0) hash ^= MaximumColorInKelvin.GetHashCode();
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
      if (Level != 0) {
        output.WriteRawTag(16);
        output.WriteInt32(Level);
      }
      if (ColorInKelvin != 0) {
        output.WriteRawTag(24);
        output.WriteInt32(ColorInKelvin);
      }
      if (MinimumColorInKelvin != 0) {
        output.WriteRawTag(32);
        output.WriteInt32(MinimumColorInKelvin);
      }
      if (MaximumColorInKelvin != 0) {
        output.WriteRawTag(40);
        output.WriteInt32(MaximumColorInKelvin);
      }
      if (_unknownFields != null) _unknownFields.WriteTo(ref output);
    }
    public int CalculateSize() {
      int size = 0;
      if (address_ != null) size += 1 + pb::CodedOutputStream.ComputeMessageSize(Address);
      if (Level != 0) size += 1 + pb::CodedOutputStream.ComputeInt32Size(Level);
      if (ColorInKelvin != 0) size += 1 + pb::CodedOutputStream.ComputeInt32Size(ColorInKelvin);
      if (MinimumColorInKelvin != 0) size += 1 + pb::CodedOutputStream.ComputeInt32Size(MinimumColorInKelvin);
      if (MaximumColorInKelvin != 0) size += 1 + pb::CodedOutputStream.ComputeInt32Size(MaximumColorInKelvin);
      if (_unknownFields != null) size += _unknownFields.CalculateSize();
      return size;
    }
    public void MergeFrom(TunableWhiteIdleResponse other) {
      if (other == null) return;
      if (other.address_ != null) {
        if (address_ == null) Address = new global::be.cyladex.g3.proto.endpoints.DeviceAddress();
        Address.MergeFrom(other.Address);
      }
      if (other.Level != 0) Level = other.Level;
      if (other.ColorInKelvin != 0) ColorInKelvin = other.ColorInKelvin;
      if (other.MinimumColorInKelvin != 0) MinimumColorInKelvin = other.MinimumColorInKelvin;
      if (other.MaximumColorInKelvin != 0) MaximumColorInKelvin = other.MaximumColorInKelvin;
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
            if (address_ == null) Address = new global::be.cyladex.g3.proto.endpoints.DeviceAddress();
            input.ReadMessage(Address);
            break;
          }
          case 16: {
            Level = input.ReadInt32();
            break;
          }
          case 24: {
            ColorInKelvin = input.ReadInt32();
            break;
          }
          case 32: {
            MinimumColorInKelvin = input.ReadInt32();
            break;
          }
          case 40: {
            MaximumColorInKelvin = input.ReadInt32();
            break;
          }
        }
      }
    }
  }

  public sealed partial class TunableWhiteRunningResponse : pb::IMessage<TunableWhiteRunningResponse>, pb::IBufferMessage {
    private static readonly pb::MessageParser<TunableWhiteRunningResponse> _parser = new pb::MessageParser<TunableWhiteRunningResponse>(() => new TunableWhiteRunningResponse());
    private pb::UnknownFieldSet _unknownFields;
    public static pb::MessageParser<TunableWhiteRunningResponse> Parser { get { return _parser; } }
    public static pbr::MessageDescriptor Descriptor {
      get { return global::be.cyladex.g3.proto.endpoints.StateUpdateServiceReflection.Descriptor.MessageTypes[64]; }
    }
    pbr::MessageDescriptor pb::IMessage.Descriptor { get { return Descriptor; } }
    public TunableWhiteRunningResponse() { }
    public TunableWhiteRunningResponse(TunableWhiteRunningResponse other) : this() {
      address_ = other.address_ != null ? other.address_.Clone() : null;
      initialLevel_ = other.initialLevel_;
      targetLevel_ = other.targetLevel_;
      timeRequiredForOneUnitInMillis_ = other.timeRequiredForOneUnitInMillis_;
      direction_ = other.direction_;
      colorInKelvin_ = other.colorInKelvin_;
      minimumColorInKelvin_ = other.minimumColorInKelvin_;
      maximumColorInKelvin_ = other.maximumColorInKelvin_;
      _unknownFields = pb::UnknownFieldSet.Clone(other._unknownFields);
    }
    public TunableWhiteRunningResponse Clone() { return new TunableWhiteRunningResponse(this); }
    public const int AddressFieldNumber = 1;
    private global::be.cyladex.g3.proto.endpoints.DeviceAddress address_;
    public global::be.cyladex.g3.proto.endpoints.DeviceAddress Address {
      get { return address_; }
      set { address_ = value; }
    }
    public const int InitialLevelFieldNumber = 2;
    private int initialLevel_;
    public int InitialLevel {
      get { return initialLevel_; }
      set { initialLevel_ = value; }
    }
    public const int TargetLevelFieldNumber = 3;
    private int targetLevel_;
    public int TargetLevel {
      get { return targetLevel_; }
      set { targetLevel_ = value; }
    }
    public const int TimeRequiredForOneUnitInMillisFieldNumber = 4;
    private long timeRequiredForOneUnitInMillis_;
    public long TimeRequiredForOneUnitInMillis {
      get { return timeRequiredForOneUnitInMillis_; }
      set { timeRequiredForOneUnitInMillis_ = value; }
    }
    public const int DirectionFieldNumber = 5;
    private global::be.cyladex.g3.proto.endpoints.LevelDirection direction_ = global::be.cyladex.g3.proto.endpoints.LevelDirection.Decrease;
    public global::be.cyladex.g3.proto.endpoints.LevelDirection Direction {
      get { return direction_; }
      set { direction_ = value; }
    }
    public const int ColorInKelvinFieldNumber = 6;
    private int colorInKelvin_;
    public int ColorInKelvin {
      get { return colorInKelvin_; }
      set { colorInKelvin_ = value; }
    }
    public const int MinimumColorInKelvinFieldNumber = 7;
    private int minimumColorInKelvin_;
    public int MinimumColorInKelvin {
      get { return minimumColorInKelvin_; }
      set { minimumColorInKelvin_ = value; }
    }
    public const int MaximumColorInKelvinFieldNumber = 8;
    private int maximumColorInKelvin_;
    public int MaximumColorInKelvin {
      get { return maximumColorInKelvin_; }
      set { maximumColorInKelvin_ = value; }
    }
    public override bool Equals(object other) { return Equals(other as TunableWhiteRunningResponse); }
    public bool Equals(TunableWhiteRunningResponse other) {
      if (ReferenceEquals(other, null)) return false;
      if (ReferenceEquals(other, this)) return true;
      if (!object.Equals(Address, other.Address)) return false;
      if (InitialLevel != other.InitialLevel) return false;
      if (TargetLevel != other.TargetLevel) return false;
      if (TimeRequiredForOneUnitInMillis != other.TimeRequiredForOneUnitInMillis) return false;
      if (Direction != other.Direction) return false;
      if (ColorInKelvin != other.ColorInKelvin) return false;
      if (MinimumColorInKelvin != other.MinimumColorInKelvin) return false;
      if (MaximumColorInKelvin != other.MaximumColorInKelvin) return false;
      return Equals(_unknownFields, other._unknownFields);
    }
    public override int GetHashCode() {
      int hash = 1;
      if (address_ != null) hash ^= Address.GetHashCode();
      if (InitialLevel != 0) hash ^= InitialLevel.GetHashCode();
      if (TargetLevel != 0) hash ^= TargetLevel.GetHashCode();
      if (TimeRequiredForOneUnitInMillis != 0L) hash ^= TimeRequiredForOneUnitInMillis.GetHashCode();
      if (Direction != global::be.cyladex.g3.proto.endpoints.LevelDirection.Decrease) hash ^= Direction.GetHashCode();
      if (ColorInKelvin != 0) hash ^= ColorInKelvin.GetHashCode();
      if (MinimumColorInKelvin != 0) hash ^= MinimumColorInKelvin.GetHashCode();
      if (MaximumColorInKelvin != 0) hash ^= MaximumColorInKelvin.GetHashCode();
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
      if (InitialLevel != 0) {
        output.WriteRawTag(16);
        output.WriteInt32(InitialLevel);
      }
      if (TargetLevel != 0) {
        output.WriteRawTag(24);
        output.WriteInt32(TargetLevel);
      }
      if (TimeRequiredForOneUnitInMillis != 0L) {
        output.WriteRawTag(32);
        output.WriteInt64(TimeRequiredForOneUnitInMillis);
      }
      if (Direction != global::be.cyladex.g3.proto.endpoints.LevelDirection.Decrease) {
        output.WriteRawTag(40);
        output.WriteEnum((int) Direction);
      }
      if (ColorInKelvin != 0) {
        output.WriteRawTag(48);
        output.WriteInt32(ColorInKelvin);
      }
      if (MinimumColorInKelvin != 0) {
        output.WriteRawTag(56);
        output.WriteInt32(MinimumColorInKelvin);
      }
      if (MaximumColorInKelvin != 0) {
        output.WriteRawTag(64);
        output.WriteInt32(MaximumColorInKelvin);
      }
      if (_unknownFields != null) _unknownFields.WriteTo(ref output);
    }
    public int CalculateSize() {
      int size = 0;
      if (address_ != null) size += 1 + pb::CodedOutputStream.ComputeMessageSize(Address);
      if (InitialLevel != 0) size += 1 + pb::CodedOutputStream.ComputeInt32Size(InitialLevel);
      if (TargetLevel != 0) size += 1 + pb::CodedOutputStream.ComputeInt32Size(TargetLevel);
      if (TimeRequiredForOneUnitInMillis != 0L) size += 1 + pb::CodedOutputStream.ComputeInt64Size(TimeRequiredForOneUnitInMillis);
      if (Direction != global::be.cyladex.g3.proto.endpoints.LevelDirection.Decrease) size += 1 + pb::CodedOutputStream.ComputeEnumSize((int) Direction);
      if (ColorInKelvin != 0) size += 1 + pb::CodedOutputStream.ComputeInt32Size(ColorInKelvin);
      if (MinimumColorInKelvin != 0) size += 1 + pb::CodedOutputStream.ComputeInt32Size(MinimumColorInKelvin);
      if (MaximumColorInKelvin != 0) size += 1 + pb::CodedOutputStream.ComputeInt32Size(MaximumColorInKelvin);
      if (_unknownFields != null) size += _unknownFields.CalculateSize();
      return size;
    }
    public void MergeFrom(TunableWhiteRunningResponse other) {
      if (other == null) return;
      if (other.address_ != null) {
        if (address_ == null) Address = new global::be.cyladex.g3.proto.endpoints.DeviceAddress();
        Address.MergeFrom(other.Address);
      }
      if (other.InitialLevel != 0) InitialLevel = other.InitialLevel;
      if (other.TargetLevel != 0) TargetLevel = other.TargetLevel;
      if (other.TimeRequiredForOneUnitInMillis != 0L) TimeRequiredForOneUnitInMillis = other.TimeRequiredForOneUnitInMillis;
      if (other.Direction != global::be.cyladex.g3.proto.endpoints.LevelDirection.Decrease) Direction = other.Direction;
      if (other.ColorInKelvin != 0) ColorInKelvin = other.ColorInKelvin;
      if (other.MinimumColorInKelvin != 0) MinimumColorInKelvin = other.MinimumColorInKelvin;
      if (other.MaximumColorInKelvin != 0) MaximumColorInKelvin = other.MaximumColorInKelvin;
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
            if (address_ == null) Address = new global::be.cyladex.g3.proto.endpoints.DeviceAddress();
            input.ReadMessage(Address);
            break;
          }
          case 16: {
            InitialLevel = input.ReadInt32();
            break;
          }
          case 24: {
            TargetLevel = input.ReadInt32();
            break;
          }
          case 32: {
            TimeRequiredForOneUnitInMillis = input.ReadInt64();
            break;
          }
          case 40: {
            Direction = (global::be.cyladex.g3.proto.endpoints.LevelDirection) input.ReadEnum();
            break;
          }
          case 48: {
            ColorInKelvin = input.ReadInt32();
            break;
          }
          case 56: {
            MinimumColorInKelvin = input.ReadInt32();
            break;
          }
          case 64: {
            MaximumColorInKelvin = input.ReadInt32();
            break;
          }
        }
      }
    }
  }

  public sealed partial class RgbIdleResponse : pb::IMessage<RgbIdleResponse>, pb::IBufferMessage {
    private static readonly pb::MessageParser<RgbIdleResponse> _parser = new pb::MessageParser<RgbIdleResponse>(() => new RgbIdleResponse());
    private pb::UnknownFieldSet _unknownFields;
    public static pb::MessageParser<RgbIdleResponse> Parser { get { return _parser; } }
    public static pbr::MessageDescriptor Descriptor {
      get { return global::be.cyladex.g3.proto.endpoints.StateUpdateServiceReflection.Descriptor.MessageTypes[65]; }
    }
    pbr::MessageDescriptor pb::IMessage.Descriptor { get { return Descriptor; } }
    public RgbIdleResponse() { }
    public RgbIdleResponse(RgbIdleResponse other) : this() {
      address_ = other.address_ != null ? other.address_.Clone() : null;
      level_ = other.level_;
      color_ = other.color_ != null ? other.color_.Clone() : null;
      _unknownFields = pb::UnknownFieldSet.Clone(other._unknownFields);
    }
    public RgbIdleResponse Clone() { return new RgbIdleResponse(this); }
    public const int AddressFieldNumber = 1;
    private global::be.cyladex.g3.proto.endpoints.DeviceAddress address_;
    public global::be.cyladex.g3.proto.endpoints.DeviceAddress Address {
      get { return address_; }
      set { address_ = value; }
    }
    public const int LevelFieldNumber = 2;
    private int level_;
    public int Level {
      get { return level_; }
      set { level_ = value; }
    }
    public const int ColorFieldNumber = 3;
    private global::be.cyladex.g3.proto.endpoints.RgbValue color_;
    public global::be.cyladex.g3.proto.endpoints.RgbValue Color {
      get { return color_; }
      set { color_ = value; }
    }
    public override bool Equals(object other) { return Equals(other as RgbIdleResponse); }
    public bool Equals(RgbIdleResponse other) {
      if (ReferenceEquals(other, null)) return false;
      if (ReferenceEquals(other, this)) return true;
      if (!object.Equals(Address, other.Address)) return false;
      if (Level != other.Level) return false;
      if (!object.Equals(Color, other.Color)) return false;
      return Equals(_unknownFields, other._unknownFields);
    }
    public override int GetHashCode() {
      int hash = 1;
      if (address_ != null) hash ^= Address.GetHashCode();
      if (Level != 0) hash ^= Level.GetHashCode();
      if (color_ != null) hash ^= Color.GetHashCode();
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
      if (Level != 0) {
        output.WriteRawTag(16);
        output.WriteInt32(Level);
      }
      if (color_ != null) {
        output.WriteRawTag(26);
        output.WriteMessage(Color);
      }
      if (_unknownFields != null) _unknownFields.WriteTo(ref output);
    }
    public int CalculateSize() {
      int size = 0;
      if (address_ != null) size += 1 + pb::CodedOutputStream.ComputeMessageSize(Address);
      if (Level != 0) size += 1 + pb::CodedOutputStream.ComputeInt32Size(Level);
      if (color_ != null) size += 1 + pb::CodedOutputStream.ComputeMessageSize(Color);
      if (_unknownFields != null) size += _unknownFields.CalculateSize();
      return size;
    }
    public void MergeFrom(RgbIdleResponse other) {
      if (other == null) return;
      if (other.address_ != null) {
        if (address_ == null) Address = new global::be.cyladex.g3.proto.endpoints.DeviceAddress();
        Address.MergeFrom(other.Address);
      }
      if (other.Level != 0) Level = other.Level;
      if (other.color_ != null) {
        if (color_ == null) Color = new global::be.cyladex.g3.proto.endpoints.RgbValue();
        Color.MergeFrom(other.Color);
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
            if (address_ == null) Address = new global::be.cyladex.g3.proto.endpoints.DeviceAddress();
            input.ReadMessage(Address);
            break;
          }
          case 16: {
            Level = input.ReadInt32();
            break;
          }
          case 26: {
            if (color_ == null) Color = new global::be.cyladex.g3.proto.endpoints.RgbValue();
            input.ReadMessage(Color);
            break;
          }
        }
      }
    }
  }

  public sealed partial class RgbRunningResponse : pb::IMessage<RgbRunningResponse>, pb::IBufferMessage {
    private static readonly pb::MessageParser<RgbRunningResponse> _parser = new pb::MessageParser<RgbRunningResponse>(() => new RgbRunningResponse());
    private pb::UnknownFieldSet _unknownFields;
    public static pb::MessageParser<RgbRunningResponse> Parser { get { return _parser; } }
    public static pbr::MessageDescriptor Descriptor {
      get { return global::be.cyladex.g3.proto.endpoints.StateUpdateServiceReflection.Descriptor.MessageTypes[66]; }
    }
    pbr::MessageDescriptor pb::IMessage.Descriptor { get { return Descriptor; } }
    public RgbRunningResponse() { }
    public RgbRunningResponse(RgbRunningResponse other) : this() {
      address_ = other.address_ != null ? other.address_.Clone() : null;
      initialLevel_ = other.initialLevel_;
      targetLevel_ = other.targetLevel_;
      timeRequiredForOneUnitInMillis_ = other.timeRequiredForOneUnitInMillis_;
      direction_ = other.direction_;
      color_ = other.color_ != null ? other.color_.Clone() : null;
      _unknownFields = pb::UnknownFieldSet.Clone(other._unknownFields);
    }
    public RgbRunningResponse Clone() { return new RgbRunningResponse(this); }
    public const int AddressFieldNumber = 1;
    private global::be.cyladex.g3.proto.endpoints.DeviceAddress address_;
    public global::be.cyladex.g3.proto.endpoints.DeviceAddress Address {
      get { return address_; }
      set { address_ = value; }
    }
    public const int InitialLevelFieldNumber = 2;
    private int initialLevel_;
    public int InitialLevel {
      get { return initialLevel_; }
      set { initialLevel_ = value; }
    }
    public const int TargetLevelFieldNumber = 3;
    private int targetLevel_;
    public int TargetLevel {
      get { return targetLevel_; }
      set { targetLevel_ = value; }
    }
    public const int TimeRequiredForOneUnitInMillisFieldNumber = 4;
    private long timeRequiredForOneUnitInMillis_;
    public long TimeRequiredForOneUnitInMillis {
      get { return timeRequiredForOneUnitInMillis_; }
      set { timeRequiredForOneUnitInMillis_ = value; }
    }
    public const int DirectionFieldNumber = 5;
    private global::be.cyladex.g3.proto.endpoints.LevelDirection direction_ = global::be.cyladex.g3.proto.endpoints.LevelDirection.Decrease;
    public global::be.cyladex.g3.proto.endpoints.LevelDirection Direction {
      get { return direction_; }
      set { direction_ = value; }
    }
    public const int ColorFieldNumber = 6;
    private global::be.cyladex.g3.proto.endpoints.RgbValue color_;
    public global::be.cyladex.g3.proto.endpoints.RgbValue Color {
      get { return color_; }
      set { color_ = value; }
    }
    public override bool Equals(object other) { return Equals(other as RgbRunningResponse); }
    public bool Equals(RgbRunningResponse other) {
      if (ReferenceEquals(other, null)) return false;
      if (ReferenceEquals(other, this)) return true;
      if (!object.Equals(Address, other.Address)) return false;
      if (InitialLevel != other.InitialLevel) return false;
      if (TargetLevel != other.TargetLevel) return false;
      if (TimeRequiredForOneUnitInMillis != other.TimeRequiredForOneUnitInMillis) return false;
      if (Direction != other.Direction) return false;
      if (!object.Equals(Color, other.Color)) return false;
      return Equals(_unknownFields, other._unknownFields);
    }
    public override int GetHashCode() {
      int hash = 1;
      if (address_ != null) hash ^= Address.GetHashCode();
      if (InitialLevel != 0) hash ^= InitialLevel.GetHashCode();
      if (TargetLevel != 0) hash ^= TargetLevel.GetHashCode();
      if (TimeRequiredForOneUnitInMillis != 0L) hash ^= TimeRequiredForOneUnitInMillis.GetHashCode();
      if (Direction != global::be.cyladex.g3.proto.endpoints.LevelDirection.Decrease) hash ^= Direction.GetHashCode();
      if (color_ != null) hash ^= Color.GetHashCode();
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
      if (InitialLevel != 0) {
        output.WriteRawTag(16);
        output.WriteInt32(InitialLevel);
      }
      if (TargetLevel != 0) {
        output.WriteRawTag(24);
        output.WriteInt32(TargetLevel);
      }
      if (TimeRequiredForOneUnitInMillis != 0L) {
        output.WriteRawTag(32);
        output.WriteInt64(TimeRequiredForOneUnitInMillis);
      }
      if (Direction != global::be.cyladex.g3.proto.endpoints.LevelDirection.Decrease) {
        output.WriteRawTag(40);
        output.WriteEnum((int) Direction);
      }
      if (color_ != null) {
        output.WriteRawTag(50);
        output.WriteMessage(Color);
      }
      if (_unknownFields != null) _unknownFields.WriteTo(ref output);
    }
    public int CalculateSize() {
      int size = 0;
      if (address_ != null) size += 1 + pb::CodedOutputStream.ComputeMessageSize(Address);
      if (InitialLevel != 0) size += 1 + pb::CodedOutputStream.ComputeInt32Size(InitialLevel);
      if (TargetLevel != 0) size += 1 + pb::CodedOutputStream.ComputeInt32Size(TargetLevel);
      if (TimeRequiredForOneUnitInMillis != 0L) size += 1 + pb::CodedOutputStream.ComputeInt64Size(TimeRequiredForOneUnitInMillis);
      if (Direction != global::be.cyladex.g3.proto.endpoints.LevelDirection.Decrease) size += 1 + pb::CodedOutputStream.ComputeEnumSize((int) Direction);
      if (color_ != null) size += 1 + pb::CodedOutputStream.ComputeMessageSize(Color);
      if (_unknownFields != null) size += _unknownFields.CalculateSize();
      return size;
    }
    public void MergeFrom(RgbRunningResponse other) {
      if (other == null) return;
      if (other.address_ != null) {
        if (address_ == null) Address = new global::be.cyladex.g3.proto.endpoints.DeviceAddress();
        Address.MergeFrom(other.Address);
      }
      if (other.InitialLevel != 0) InitialLevel = other.InitialLevel;
      if (other.TargetLevel != 0) TargetLevel = other.TargetLevel;
      if (other.TimeRequiredForOneUnitInMillis != 0L) TimeRequiredForOneUnitInMillis = other.TimeRequiredForOneUnitInMillis;
      if (other.Direction != global::be.cyladex.g3.proto.endpoints.LevelDirection.Decrease) Direction = other.Direction;
      if (other.color_ != null) {
        if (color_ == null) Color = new global::be.cyladex.g3.proto.endpoints.RgbValue();
        Color.MergeFrom(other.Color);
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
            if (address_ == null) Address = new global::be.cyladex.g3.proto.endpoints.DeviceAddress();
            input.ReadMessage(Address);
            break;
          }
          case 16: {
            InitialLevel = input.ReadInt32();
            break;
          }
          case 24: {
            TargetLevel = input.ReadInt32();
            break;
          }
          case 32: {
            TimeRequiredForOneUnitInMillis = input.ReadInt64();
            break;
          }
          case 40: {
            Direction = (global::be.cyladex.g3.proto.endpoints.LevelDirection) input.ReadEnum();
            break;
          }
          case 50: {
            if (color_ == null) Color = new global::be.cyladex.g3.proto.endpoints.RgbValue();
            input.ReadMessage(Color);
            break;
          }
        }
      }
    }
  }

  public sealed partial class ConstantLightControlResponse : pb::IMessage<ConstantLightControlResponse>, pb::IBufferMessage {
    private static readonly pb::MessageParser<ConstantLightControlResponse> _parser = new pb::MessageParser<ConstantLightControlResponse>(() => new ConstantLightControlResponse());
    private pb::UnknownFieldSet _unknownFields;
    public static pb::MessageParser<ConstantLightControlResponse> Parser { get { return _parser; } }
    public static pbr::MessageDescriptor Descriptor {
      get { return global::be.cyladex.g3.proto.endpoints.StateUpdateServiceReflection.Descriptor.MessageTypes[67]; }
    }
    pbr::MessageDescriptor pb::IMessage.Descriptor { get { return Descriptor; } }
    public ConstantLightControlResponse() { }
    public ConstantLightControlResponse(ConstantLightControlResponse other) : this() {
      address_ = other.address_ != null ? other.address_.Clone() : null;
      state_ = other.state_;
      mode_ = other.mode_;
      dimmerLevel_ = other.dimmerLevel_;
      targetLevelInLux_ = other.targetLevelInLux_;
      lightUnit_ = other.lightUnit_ != null ? other.lightUnit_.Clone() : null;
      currentLevelInLux_ = other.currentLevelInLux_;
      _unknownFields = pb::UnknownFieldSet.Clone(other._unknownFields);
    }
    public ConstantLightControlResponse Clone() { return new ConstantLightControlResponse(this); }
    public const int AddressFieldNumber = 1;
    private global::be.cyladex.g3.proto.endpoints.DeviceAddress address_;
    public global::be.cyladex.g3.proto.endpoints.DeviceAddress Address {
      get { return address_; }
      set { address_ = value; }
    }
    public const int StateFieldNumber = 2;
    private global::be.cyladex.g3.proto.endpoints.ConstantLightControlResponse.Types.ConstantLightControlState state_ = global::be.cyladex.g3.proto.endpoints.ConstantLightControlResponse.Types.ConstantLightControlState.Off;
    public global::be.cyladex.g3.proto.endpoints.ConstantLightControlResponse.Types.ConstantLightControlState State {
      get { return state_; }
      set { state_ = value; }
    }
    public const int ModeFieldNumber = 3;
    private global::be.cyladex.g3.proto.endpoints.ConstantLightControlResponse.Types.ConstantLightControlMode mode_ = global::be.cyladex.g3.proto.endpoints.ConstantLightControlResponse.Types.ConstantLightControlMode.Regular;
    public global::be.cyladex.g3.proto.endpoints.ConstantLightControlResponse.Types.ConstantLightControlMode Mode {
      get { return mode_; }
      set { mode_ = value; }
    }
    public const int DimmerLevelFieldNumber = 4;
    private int dimmerLevel_;
    public int DimmerLevel {
      get { return dimmerLevel_; }
      set { dimmerLevel_ = value; }
    }
    public const int TargetLevelInLuxFieldNumber = 5;
    private float targetLevelInLux_;
    public float TargetLevelInLux {
      get { return targetLevelInLux_; }
      set { targetLevelInLux_ = value; }
    }
    public const int LightUnitFieldNumber = 6;
    private global::be.cyladex.g3.proto.endpoints.LightUnit lightUnit_;
    public global::be.cyladex.g3.proto.endpoints.LightUnit LightUnit {
      get { return lightUnit_; }
      set { lightUnit_ = value; }
    }
    public const int CurrentLevelInLuxFieldNumber = 7;
    private float currentLevelInLux_;
    public float CurrentLevelInLux {
      get { return currentLevelInLux_; }
      set { currentLevelInLux_ = value; }
    }
    public override bool Equals(object other) { return Equals(other as ConstantLightControlResponse); }
    public bool Equals(ConstantLightControlResponse other) {
      if (ReferenceEquals(other, null)) return false;
      if (ReferenceEquals(other, this)) return true;
      if (!object.Equals(Address, other.Address)) return false;
      if (State != other.State) return false;
      if (Mode != other.Mode) return false;
      if (DimmerLevel != other.DimmerLevel) return false;
      if (!pbc::ProtobufEqualityComparers.BitwiseSingleEqualityComparer.Equals(TargetLevelInLux, other.TargetLevelInLux)) return false;
      if (!object.Equals(LightUnit, other.LightUnit)) return false;
      if (!pbc::ProtobufEqualityComparers.BitwiseSingleEqualityComparer.Equals(CurrentLevelInLux, other.CurrentLevelInLux)) return false;
      return Equals(_unknownFields, other._unknownFields);
    }
    public override int GetHashCode() {
      int hash = 1;
      if (address_ != null) hash ^= Address.GetHashCode();
      if (State != global::be.cyladex.g3.proto.endpoints.ConstantLightControlResponse.Types.ConstantLightControlState.Off) hash ^= State.GetHashCode();
      if (Mode != global::be.cyladex.g3.proto.endpoints.ConstantLightControlResponse.Types.ConstantLightControlMode.Regular) hash ^= Mode.GetHashCode();
      if (DimmerLevel != 0) hash ^= DimmerLevel.GetHashCode();
      if (TargetLevelInLux != 0F) hash ^= pbc::ProtobufEqualityComparers.BitwiseSingleEqualityComparer.GetHashCode(TargetLevelInLux);
      if (lightUnit_ != null) hash ^= LightUnit.GetHashCode();
      if (CurrentLevelInLux != 0F) hash ^= pbc::ProtobufEqualityComparers.BitwiseSingleEqualityComparer.GetHashCode(CurrentLevelInLux);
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
      if (State != global::be.cyladex.g3.proto.endpoints.ConstantLightControlResponse.Types.ConstantLightControlState.Off) {
        output.WriteRawTag(16);
        output.WriteEnum((int) State);
      }
      if (Mode != global::be.cyladex.g3.proto.endpoints.ConstantLightControlResponse.Types.ConstantLightControlMode.Regular) {
        output.WriteRawTag(24);
        output.WriteEnum((int) Mode);
      }
      if (DimmerLevel != 0) {
        output.WriteRawTag(32);
        output.WriteInt32(DimmerLevel);
      }
      if (TargetLevelInLux != 0F) {
        output.WriteRawTag(45);
        output.WriteFloat(TargetLevelInLux);
      }
      if (lightUnit_ != null) {
        output.WriteRawTag(50);
        output.WriteMessage(LightUnit);
      }
      if (CurrentLevelInLux != 0F) {
        output.WriteRawTag(61);
        output.WriteFloat(CurrentLevelInLux);
      }
      if (_unknownFields != null) _unknownFields.WriteTo(ref output);
    }
    public int CalculateSize() {
      int size = 0;
      if (address_ != null) size += 1 + pb::CodedOutputStream.ComputeMessageSize(Address);
      if (State != global::be.cyladex.g3.proto.endpoints.ConstantLightControlResponse.Types.ConstantLightControlState.Off) size += 1 + pb::CodedOutputStream.ComputeEnumSize((int) State);
      if (Mode != global::be.cyladex.g3.proto.endpoints.ConstantLightControlResponse.Types.ConstantLightControlMode.Regular) size += 1 + pb::CodedOutputStream.ComputeEnumSize((int) Mode);
      if (DimmerLevel != 0) size += 1 + pb::CodedOutputStream.ComputeInt32Size(DimmerLevel);
      if (TargetLevelInLux != 0F) size += 1 + 4;
      if (lightUnit_ != null) size += 1 + pb::CodedOutputStream.ComputeMessageSize(LightUnit);
      if (CurrentLevelInLux != 0F) size += 1 + 4;
      if (_unknownFields != null) size += _unknownFields.CalculateSize();
      return size;
    }
    public void MergeFrom(ConstantLightControlResponse other) {
      if (other == null) return;
      if (other.address_ != null) {
        if (address_ == null) Address = new global::be.cyladex.g3.proto.endpoints.DeviceAddress();
        Address.MergeFrom(other.Address);
      }
      if (other.State != global::be.cyladex.g3.proto.endpoints.ConstantLightControlResponse.Types.ConstantLightControlState.Off) State = other.State;
      if (other.Mode != global::be.cyladex.g3.proto.endpoints.ConstantLightControlResponse.Types.ConstantLightControlMode.Regular) Mode = other.Mode;
      if (other.DimmerLevel != 0) DimmerLevel = other.DimmerLevel;
      if (other.TargetLevelInLux != 0F) TargetLevelInLux = other.TargetLevelInLux;
      if (other.lightUnit_ != null) {
        if (lightUnit_ == null) LightUnit = new global::be.cyladex.g3.proto.endpoints.LightUnit();
        LightUnit.MergeFrom(other.LightUnit);
      }
      if (other.CurrentLevelInLux != 0F) CurrentLevelInLux = other.CurrentLevelInLux;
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
            if (address_ == null) Address = new global::be.cyladex.g3.proto.endpoints.DeviceAddress();
            input.ReadMessage(Address);
            break;
          }
          case 16: {
            State = (global::be.cyladex.g3.proto.endpoints.ConstantLightControlResponse.Types.ConstantLightControlState) input.ReadEnum();
            break;
          }
          case 24: {
            Mode = (global::be.cyladex.g3.proto.endpoints.ConstantLightControlResponse.Types.ConstantLightControlMode) input.ReadEnum();
            break;
          }
          case 32: {
            DimmerLevel = input.ReadInt32();
            break;
          }
          case 45: {
            TargetLevelInLux = input.ReadFloat();
            break;
          }
          case 50: {
            if (lightUnit_ == null) LightUnit = new global::be.cyladex.g3.proto.endpoints.LightUnit();
            input.ReadMessage(LightUnit);
            break;
          }
          case 61: {
            CurrentLevelInLux = input.ReadFloat();
            break;
          }
        }
      }
    }
    public static partial class Types {
      public enum ConstantLightControlState {
        [pbr::OriginalName("OFF")] Off = 0,
        [pbr::OriginalName("IDLE")] Idle = 1,
        [pbr::OriginalName("RUNNING")] Running = 2,
      }
      public enum ConstantLightControlMode {
        [pbr::OriginalName("REGULAR")] Regular = 0,
        [pbr::OriginalName("SAFETY")] Safety = 1,
        [pbr::OriginalName("WALKTHROUGH")] Walkthrough = 2,
      }
    }
  }

  public sealed partial class ClockTableResponse : pb::IMessage<ClockTableResponse>, pb::IBufferMessage {
    private static readonly pb::MessageParser<ClockTableResponse> _parser = new pb::MessageParser<ClockTableResponse>(() => new ClockTableResponse());
    private pb::UnknownFieldSet _unknownFields;
    public static pb::MessageParser<ClockTableResponse> Parser { get { return _parser; } }
    public static pbr::MessageDescriptor Descriptor {
      get { return global::be.cyladex.g3.proto.endpoints.StateUpdateServiceReflection.Descriptor.MessageTypes[71]; }
    }
    pbr::MessageDescriptor pb::IMessage.Descriptor { get { return Descriptor; } }
    public ClockTableResponse() { }
    public ClockTableResponse(ClockTableResponse other) : this() {
      address_ = other.address_ != null ? other.address_.Clone() : null;
      state_ = other.state_;
      _unknownFields = pb::UnknownFieldSet.Clone(other._unknownFields);
    }
    public ClockTableResponse Clone() { return new ClockTableResponse(this); }
    public const int AddressFieldNumber = 1;
    private global::be.cyladex.g3.proto.endpoints.DeviceAddress address_;
    public global::be.cyladex.g3.proto.endpoints.DeviceAddress Address {
      get { return address_; }
      set { address_ = value; }
    }
    public const int StateFieldNumber = 2;
    private global::be.cyladex.g3.proto.endpoints.ClockTableResponse.Types.ClockTableState state_ = global::be.cyladex.g3.proto.endpoints.ClockTableResponse.Types.ClockTableState.Deactivated;
    public global::be.cyladex.g3.proto.endpoints.ClockTableResponse.Types.ClockTableState State {
      get { return state_; }
      set { state_ = value; }
    }
    public override bool Equals(object other) { return Equals(other as ClockTableResponse); }
    public bool Equals(ClockTableResponse other) {
      if (ReferenceEquals(other, null)) return false;
      if (ReferenceEquals(other, this)) return true;
      if (!object.Equals(Address, other.Address)) return false;
      if (State != other.State) return false;
      return Equals(_unknownFields, other._unknownFields);
    }
    public override int GetHashCode() {
      int hash = 1;
      if (address_ != null) hash ^= Address.GetHashCode();
      if (State != global::be.cyladex.g3.proto.endpoints.ClockTableResponse.Types.ClockTableState.Deactivated) hash ^= State.GetHashCode();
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
      if (State != global::be.cyladex.g3.proto.endpoints.ClockTableResponse.Types.ClockTableState.Deactivated) {
        output.WriteRawTag(16);
        output.WriteEnum((int) State);
      }
      if (_unknownFields != null) _unknownFields.WriteTo(ref output);
    }
    public int CalculateSize() {
      int size = 0;
      if (address_ != null) size += 1 + pb::CodedOutputStream.ComputeMessageSize(Address);
      if (State != global::be.cyladex.g3.proto.endpoints.ClockTableResponse.Types.ClockTableState.Deactivated) size += 1 + pb::CodedOutputStream.ComputeEnumSize((int) State);
      if (_unknownFields != null) size += _unknownFields.CalculateSize();
      return size;
    }
    public void MergeFrom(ClockTableResponse other) {
      if (other == null) return;
      if (other.address_ != null) {
        if (address_ == null) Address = new global::be.cyladex.g3.proto.endpoints.DeviceAddress();
        Address.MergeFrom(other.Address);
      }
      if (other.State != global::be.cyladex.g3.proto.endpoints.ClockTableResponse.Types.ClockTableState.Deactivated) State = other.State;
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
            if (address_ == null) Address = new global::be.cyladex.g3.proto.endpoints.DeviceAddress();
            input.ReadMessage(Address);
            break;
          }
          case 16: {
            State = (global::be.cyladex.g3.proto.endpoints.ClockTableResponse.Types.ClockTableState) input.ReadEnum();
            break;
          }
        }
      }
    }
    public static partial class Types {
      public enum ClockTableState {
        [pbr::OriginalName("DEACTIVATED")] Deactivated = 0,
        [pbr::OriginalName("ACTIVATED")] Activated = 1,
      }
    }
  }

  public sealed partial class InterfaceSearchResponse : pb::IMessage<InterfaceSearchResponse>, pb::IBufferMessage {
    private static readonly pb::MessageParser<InterfaceSearchResponse> _parser = new pb::MessageParser<InterfaceSearchResponse>(() => new InterfaceSearchResponse());
    private pb::UnknownFieldSet _unknownFields;
    public static pb::MessageParser<InterfaceSearchResponse> Parser { get { return _parser; } }
    public static pbr::MessageDescriptor Descriptor {
      get { return global::be.cyladex.g3.proto.endpoints.StateUpdateServiceReflection.Descriptor.MessageTypes[72]; }
    }
    pbr::MessageDescriptor pb::IMessage.Descriptor { get { return Descriptor; } }
    public InterfaceSearchResponse() { }
    public InterfaceSearchResponse(InterfaceSearchResponse other) : this() {
      address_ = other.address_ != null ? other.address_.Clone() : null;
      state_ = other.state_;
      mode_ = other.mode_;
      isInterfaceUpgrading_ = other.isInterfaceUpgrading_;
      _unknownFields = pb::UnknownFieldSet.Clone(other._unknownFields);
    }
    public InterfaceSearchResponse Clone() { return new InterfaceSearchResponse(this); }
    public const int AddressFieldNumber = 1;
    private global::be.cyladex.g3.proto.endpoints.DeviceAddress address_;
    public global::be.cyladex.g3.proto.endpoints.DeviceAddress Address {
      get { return address_; }
      set { address_ = value; }
    }
    public const int StateFieldNumber = 2;
    private global::be.cyladex.g3.proto.endpoints.State state_ = global::be.cyladex.g3.proto.endpoints.State.Off;
    public global::be.cyladex.g3.proto.endpoints.State State {
      get { return state_; }
      set { state_ = value; }
    }
    public const int ModeFieldNumber = 3;
    private global::be.cyladex.g3.proto.endpoints.InterfaceSearchResponse.Types.Mode mode_ = global::be.cyladex.g3.proto.endpoints.InterfaceSearchResponse.Types.Mode.None;
    public global::be.cyladex.g3.proto.endpoints.InterfaceSearchResponse.Types.Mode Mode {
      get { return mode_; }
      set { mode_ = value; }
    }
    public const int IsInterfaceUpgradingFieldNumber = 4;
    private bool isInterfaceUpgrading_;
    public bool IsInterfaceUpgrading {
      get { return isInterfaceUpgrading_; }
      set { isInterfaceUpgrading_ = value; }
    }
    public override bool Equals(object other) { return Equals(other as InterfaceSearchResponse); }
    public bool Equals(InterfaceSearchResponse other) {
      if (ReferenceEquals(other, null)) return false;
      if (ReferenceEquals(other, this)) return true;
      if (!object.Equals(Address, other.Address)) return false;
      if (State != other.State) return false;
      if (Mode != other.Mode) return false;
      if (IsInterfaceUpgrading != other.IsInterfaceUpgrading) return false;
      return Equals(_unknownFields, other._unknownFields);
    }
    public override int GetHashCode() {
      int hash = 1;
      if (address_ != null) hash ^= Address.GetHashCode();
      if (State != global::be.cyladex.g3.proto.endpoints.State.Off) hash ^= State.GetHashCode();
      if (Mode != global::be.cyladex.g3.proto.endpoints.InterfaceSearchResponse.Types.Mode.None) hash ^= Mode.GetHashCode();
      if (IsInterfaceUpgrading != false) hash ^= IsInterfaceUpgrading.GetHashCode();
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
      if (State != global::be.cyladex.g3.proto.endpoints.State.Off) {
        output.WriteRawTag(16);
        output.WriteEnum((int) State);
      }
      if (Mode != global::be.cyladex.g3.proto.endpoints.InterfaceSearchResponse.Types.Mode.None) {
        output.WriteRawTag(24);
        output.WriteEnum((int) Mode);
      }
      if (IsInterfaceUpgrading != false) {
        output.WriteRawTag(32);
        output.WriteBool(IsInterfaceUpgrading);
      }
      if (_unknownFields != null) _unknownFields.WriteTo(ref output);
    }
    public int CalculateSize() {
      int size = 0;
      if (address_ != null) size += 1 + pb::CodedOutputStream.ComputeMessageSize(Address);
      if (State != global::be.cyladex.g3.proto.endpoints.State.Off) size += 1 + pb::CodedOutputStream.ComputeEnumSize((int) State);
      if (Mode != global::be.cyladex.g3.proto.endpoints.InterfaceSearchResponse.Types.Mode.None) size += 1 + pb::CodedOutputStream.ComputeEnumSize((int) Mode);
      if (IsInterfaceUpgrading != false) size += 1 + pb::CodedOutputStream.ComputeBoolSize(IsInterfaceUpgrading);
      if (_unknownFields != null) size += _unknownFields.CalculateSize();
      return size;
    }
    public void MergeFrom(InterfaceSearchResponse other) {
      if (other == null) return;
      if (other.address_ != null) {
        if (address_ == null) Address = new global::be.cyladex.g3.proto.endpoints.DeviceAddress();
        Address.MergeFrom(other.Address);
      }
      if (other.State != global::be.cyladex.g3.proto.endpoints.State.Off) State = other.State;
      if (other.Mode != global::be.cyladex.g3.proto.endpoints.InterfaceSearchResponse.Types.Mode.None) Mode = other.Mode;
      if (other.IsInterfaceUpgrading != false) IsInterfaceUpgrading = other.IsInterfaceUpgrading;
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
            if (address_ == null) Address = new global::be.cyladex.g3.proto.endpoints.DeviceAddress();
            input.ReadMessage(Address);
            break;
          }
          case 16: {
            State = (global::be.cyladex.g3.proto.endpoints.State) input.ReadEnum();
            break;
          }
          case 24: {
            Mode = (global::be.cyladex.g3.proto.endpoints.InterfaceSearchResponse.Types.Mode) input.ReadEnum();
            break;
          }
          case 32: {
            IsInterfaceUpgrading = input.ReadBool();
            break;
          }
        }
      }
    }
    public static partial class Types {
      public enum Mode {
        [pbr::OriginalName("NONE")] None = 0,
        [pbr::OriginalName("ACTIVE")] Active = 1,
        [pbr::OriginalName("PASSIVE")] Passive = 2,
      }
    }
  }

  public sealed partial class CameraResponse : pb::IMessage<CameraResponse>, pb::IBufferMessage {
    private static readonly pb::MessageParser<CameraResponse> _parser = new pb::MessageParser<CameraResponse>(() => new CameraResponse());
    private pb::UnknownFieldSet _unknownFields;
    public static pb::MessageParser<CameraResponse> Parser { get { return _parser; } }
    public static pbr::MessageDescriptor Descriptor {
      get { return global::be.cyladex.g3.proto.endpoints.StateUpdateServiceReflection.Descriptor.MessageTypes[73]; }
    }
    pbr::MessageDescriptor pb::IMessage.Descriptor { get { return Descriptor; } }
    public CameraResponse() { }
    public CameraResponse(CameraResponse other) : this() {
      address_ = other.address_ != null ? other.address_.Clone() : null;
      url_ = other.url_;
      codec_ = other.codec_;
      userName_ = other.userName_;
      password_ = other.password_;
      switch (other.CloudPortCase) {
        case CloudPortOneofCase.Port:
          Port = other.Port;
          break;
      }
      switch (other.ExtraVideoArgumentsCase) {
        case ExtraVideoArgumentsOneofCase.VlcSettings:
          VlcSettings = other.VlcSettings;
          break;
      }
      _unknownFields = pb::UnknownFieldSet.Clone(other._unknownFields);
    }
    public CameraResponse Clone() { return new CameraResponse(this); }
    public const int AddressFieldNumber = 1;
    private global::be.cyladex.g3.proto.endpoints.DeviceAddress address_;
    public global::be.cyladex.g3.proto.endpoints.DeviceAddress Address {
      get { return address_; }
      set { address_ = value; }
    }
    public const int UrlFieldNumber = 2;
    private string url_ = "";
    public string Url {
      get { return url_; }
      set { url_ = pb::ProtoPreconditions.CheckNotNull(value, "value"); }
    }
    public const int CodecFieldNumber = 3;
    private global::be.cyladex.g3.proto.endpoints.VideoCodec codec_ = global::be.cyladex.g3.proto.endpoints.VideoCodec.Jpeg;
    public global::be.cyladex.g3.proto.endpoints.VideoCodec Codec {
      get { return codec_; }
      set { codec_ = value; }
    }
    public const int UserNameFieldNumber = 4;
    private string userName_ = "";
    public string UserName {
      get { return userName_; }
      set { userName_ = pb::ProtoPreconditions.CheckNotNull(value, "value"); }
    }
    public const int PasswordFieldNumber = 5;
    private string password_ = "";
    public string Password {
      get { return password_; }
      set { password_ = pb::ProtoPreconditions.CheckNotNull(value, "value"); }
    }
    public const int PortFieldNumber = 6;
    public int Port {
      get { return cloudPortCase_ == CloudPortOneofCase.Port ? (int) cloudPort_ : 0; }
      set { cloudPort_ = value; cloudPortCase_ = CloudPortOneofCase.Port; }
    }
    public const int VlcSettingsFieldNumber = 7;
    public string VlcSettings {
      get { return extraVideoArgumentsCase_ == ExtraVideoArgumentsOneofCase.VlcSettings ? (string) extraVideoArguments_ : ""; }
      set { extraVideoArguments_ = pb::ProtoPreconditions.CheckNotNull(value, "value"); extraVideoArgumentsCase_ = ExtraVideoArgumentsOneofCase.VlcSettings; }
    }
    private object cloudPort_;
    public enum CloudPortOneofCase {
      None = 0,
      Port = 6,
    }
    private CloudPortOneofCase cloudPortCase_ = CloudPortOneofCase.None;
    public CloudPortOneofCase CloudPortCase { get { return cloudPortCase_; } }
    public void ClearCloudPort() {
      cloudPortCase_ = CloudPortOneofCase.None;
      cloudPort_ = null;
    }
    private object extraVideoArguments_;
    public enum ExtraVideoArgumentsOneofCase {
      None = 0,
      VlcSettings = 7,
    }
    private ExtraVideoArgumentsOneofCase extraVideoArgumentsCase_ = ExtraVideoArgumentsOneofCase.None;
    public ExtraVideoArgumentsOneofCase ExtraVideoArgumentsCase { get { return extraVideoArgumentsCase_; } }
    public void ClearExtraVideoArguments() {
      extraVideoArgumentsCase_ = ExtraVideoArgumentsOneofCase.None;
      extraVideoArguments_ = null;
    }
    public override bool Equals(object other) { return Equals(other as CameraResponse); }
    public bool Equals(CameraResponse other) {
      if (ReferenceEquals(other, null)) return false;
      if (ReferenceEquals(other, this)) return true;
      if (!object.Equals(Address, other.Address)) return false;
      if (Url != other.Url) return false;
      if (Codec != other.Codec) return false;
      if (UserName != other.UserName) return false;
      if (Password != other.Password) return false;
      if (Port != other.Port) return false;
      if (VlcSettings != other.VlcSettings) return false;
      if (CloudPortCase != other.CloudPortCase) return false;
      if (ExtraVideoArgumentsCase != other.ExtraVideoArgumentsCase) return false;
      return Equals(_unknownFields, other._unknownFields);
    }
    public override int GetHashCode() {
      int hash = 1;
      if (address_ != null) hash ^= Address.GetHashCode();
      if (Url.Length != 0) hash ^= Url.GetHashCode();
      if (Codec != global::be.cyladex.g3.proto.endpoints.VideoCodec.Jpeg) hash ^= Codec.GetHashCode();
      if (UserName.Length != 0) hash ^= UserName.GetHashCode();
      if (Password.Length != 0) hash ^= Password.GetHashCode();
      if (cloudPortCase_ == CloudPortOneofCase.Port) hash ^= Port.GetHashCode();
      if (extraVideoArgumentsCase_ == ExtraVideoArgumentsOneofCase.VlcSettings) hash ^= VlcSettings.GetHashCode();
      hash ^= (int) cloudPortCase_;
      hash ^= (int) extraVideoArgumentsCase_;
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
      if (Url.Length != 0) {
        output.WriteRawTag(18);
        output.WriteString(Url);
      }
      if (Codec != global::be.cyladex.g3.proto.endpoints.VideoCodec.Jpeg) {
        output.WriteRawTag(24);
        output.WriteEnum((int) Codec);
      }
      if (UserName.Length != 0) {
        output.WriteRawTag(34);
        output.WriteString(UserName);
      }
      if (Password.Length != 0) {
        output.WriteRawTag(42);
        output.WriteString(Password);
      }
      if (cloudPortCase_ == CloudPortOneofCase.Port) {
        output.WriteRawTag(48);
        output.WriteInt32(Port);
      }
      if (extraVideoArgumentsCase_ == ExtraVideoArgumentsOneofCase.VlcSettings) {
        output.WriteRawTag(58);
        output.WriteString(VlcSettings);
      }
      if (_unknownFields != null) _unknownFields.WriteTo(ref output);
    }
    public int CalculateSize() {
      int size = 0;
      if (address_ != null) size += 1 + pb::CodedOutputStream.ComputeMessageSize(Address);
      if (Url.Length != 0) size += 1 + pb::CodedOutputStream.ComputeStringSize(Url);
      if (Codec != global::be.cyladex.g3.proto.endpoints.VideoCodec.Jpeg) size += 1 + pb::CodedOutputStream.ComputeEnumSize((int) Codec);
      if (UserName.Length != 0) size += 1 + pb::CodedOutputStream.ComputeStringSize(UserName);
      if (Password.Length != 0) size += 1 + pb::CodedOutputStream.ComputeStringSize(Password);
      if (cloudPortCase_ == CloudPortOneofCase.Port) size += 1 + pb::CodedOutputStream.ComputeInt32Size(Port);
      if (extraVideoArgumentsCase_ == ExtraVideoArgumentsOneofCase.VlcSettings) size += 1 + pb::CodedOutputStream.ComputeStringSize(VlcSettings);
      if (_unknownFields != null) size += _unknownFields.CalculateSize();
      return size;
    }
    public void MergeFrom(CameraResponse other) {
      if (other == null) return;
      if (other.address_ != null) {
        if (address_ == null) Address = new global::be.cyladex.g3.proto.endpoints.DeviceAddress();
        Address.MergeFrom(other.Address);
      }
      if (other.Url.Length != 0) Url = other.Url;
      if (other.Codec != global::be.cyladex.g3.proto.endpoints.VideoCodec.Jpeg) Codec = other.Codec;
      if (other.UserName.Length != 0) UserName = other.UserName;
      if (other.Password.Length != 0) Password = other.Password;
      switch (other.CloudPortCase) {
        case CloudPortOneofCase.Port:
          Port = other.Port;
          break;
      }
      switch (other.ExtraVideoArgumentsCase) {
        case ExtraVideoArgumentsOneofCase.VlcSettings:
          VlcSettings = other.VlcSettings;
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
            if (address_ == null) Address = new global::be.cyladex.g3.proto.endpoints.DeviceAddress();
            input.ReadMessage(Address);
            break;
          }
          case 18: {
            Url = input.ReadString();
            break;
          }
          case 24: {
            Codec = (global::be.cyladex.g3.proto.endpoints.VideoCodec) input.ReadEnum();
            break;
          }
          case 34: {
            UserName = input.ReadString();
            break;
          }
          case 42: {
            Password = input.ReadString();
            break;
          }
          case 48: {
            Port = input.ReadInt32();
            break;
          }
          case 58: {
            VlcSettings = input.ReadString();
            break;
          }
        }
      }
    }
  }

  public sealed partial class CalculationItem : pb::IMessage<CalculationItem>, pb::IBufferMessage {
    private static readonly pb::MessageParser<CalculationItem> _parser = new pb::MessageParser<CalculationItem>(() => new CalculationItem());
    private pb::UnknownFieldSet _unknownFields;
    public static pb::MessageParser<CalculationItem> Parser { get { return _parser; } }
    public static pbr::MessageDescriptor Descriptor {
      get { return global::be.cyladex.g3.proto.endpoints.StateUpdateServiceReflection.Descriptor.MessageTypes[74]; }
    }
    pbr::MessageDescriptor pb::IMessage.Descriptor { get { return Descriptor; } }
    public CalculationItem() { }
    public CalculationItem(CalculationItem other) : this() {
      operator_ = other.operator_;
      switch (other.ItemValueCase) {
        case ItemValueOneofCase.Value:
          Value = other.Value;
          break;
      }
      _unknownFields = pb::UnknownFieldSet.Clone(other._unknownFields);
    }
    public CalculationItem Clone() { return new CalculationItem(this); }
    public const int OperatorFieldNumber = 1;
    private global::be.cyladex.g3.proto.endpoints.CalculationItem.Types.MathOperator operator_ = global::be.cyladex.g3.proto.endpoints.CalculationItem.Types.MathOperator.Set;
    public global::be.cyladex.g3.proto.endpoints.CalculationItem.Types.MathOperator Operator {
      get { return operator_; }
      set { operator_ = value; }
    }
    public const int ValueFieldNumber = 2;
    public float Value {
      get { return itemValueCase_ == ItemValueOneofCase.Value ? (float) itemValue_ : 0F; }
      set { itemValue_ = value; itemValueCase_ = ItemValueOneofCase.Value; }
    }
    private object itemValue_;
    public enum ItemValueOneofCase {
      None = 0,
      Value = 2,
    }
    private ItemValueOneofCase itemValueCase_ = ItemValueOneofCase.None;
    public ItemValueOneofCase ItemValueCase { get { return itemValueCase_; } }
    public void ClearItemValue() {
      itemValueCase_ = ItemValueOneofCase.None;
      itemValue_ = null;
    }
    public override bool Equals(object other) { return Equals(other as CalculationItem); }
    public bool Equals(CalculationItem other) {
      if (ReferenceEquals(other, null)) return false;
      if (ReferenceEquals(other, this)) return true;
      if (Operator != other.Operator) return false;
      if (!pbc::ProtobufEqualityComparers.BitwiseSingleEqualityComparer.Equals(Value, other.Value)) return false;
      if (ItemValueCase != other.ItemValueCase) return false;
      return Equals(_unknownFields, other._unknownFields);
    }
    public override int GetHashCode() {
      int hash = 1;
      if (Operator != global::be.cyladex.g3.proto.endpoints.CalculationItem.Types.MathOperator.Set) hash ^= Operator.GetHashCode();
      if (itemValueCase_ == ItemValueOneofCase.Value) hash ^= pbc::ProtobufEqualityComparers.BitwiseSingleEqualityComparer.GetHashCode(Value);
      hash ^= (int) itemValueCase_;
      if (_unknownFields != null) hash ^= _unknownFields.GetHashCode();
      return hash;
    }
    public override string ToString() { return pb::JsonFormatter.ToDiagnosticString(this); }
    public void WriteTo(pb::CodedOutputStream output) { output.WriteRawMessage(this); }
    void pb::IBufferMessage.InternalWriteTo(ref pb::WriteContext output) {
      if (Operator != global::be.cyladex.g3.proto.endpoints.CalculationItem.Types.MathOperator.Set) {
        output.WriteRawTag(8);
        output.WriteEnum((int) Operator);
      }
      if (itemValueCase_ == ItemValueOneofCase.Value) {
        output.WriteRawTag(21);
        output.WriteFloat(Value);
      }
      if (_unknownFields != null) _unknownFields.WriteTo(ref output);
    }
    public int CalculateSize() {
      int size = 0;
      if (Operator != global::be.cyladex.g3.proto.endpoints.CalculationItem.Types.MathOperator.Set) size += 1 + pb::CodedOutputStream.ComputeEnumSize((int) Operator);
      if (itemValueCase_ == ItemValueOneofCase.Value) size += 1 + 4;
      if (_unknownFields != null) size += _unknownFields.CalculateSize();
      return size;
    }
    public void MergeFrom(CalculationItem other) {
      if (other == null) return;
      if (other.Operator != global::be.cyladex.g3.proto.endpoints.CalculationItem.Types.MathOperator.Set) Operator = other.Operator;
      switch (other.ItemValueCase) {
        case ItemValueOneofCase.Value:
          Value = other.Value;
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
            Operator = (global::be.cyladex.g3.proto.endpoints.CalculationItem.Types.MathOperator) input.ReadEnum();
            break;
          }
          case 21: {
            Value = input.ReadFloat();
            break;
          }
        }
      }
    }
    public static partial class Types {
      public enum MathOperator {
        [pbr::OriginalName("SET")] Set = 0,
        [pbr::OriginalName("ADD")] Add = 1,
        [pbr::OriginalName("MINUS")] Minus = 3,
      }
    }
  }

  public sealed partial class CalculationResponse : pb::IMessage<CalculationResponse>, pb::IBufferMessage {
    private static readonly pb::MessageParser<CalculationResponse> _parser = new pb::MessageParser<CalculationResponse>(() => new CalculationResponse());
    private pb::UnknownFieldSet _unknownFields;
    public static pb::MessageParser<CalculationResponse> Parser { get { return _parser; } }
    public static pbr::MessageDescriptor Descriptor {
      get { return global::be.cyladex.g3.proto.endpoints.StateUpdateServiceReflection.Descriptor.MessageTypes[75]; }
    }
    pbr::MessageDescriptor pb::IMessage.Descriptor { get { return Descriptor; } }
    public CalculationResponse() { }
    public CalculationResponse(CalculationResponse other) : this() {
      address_ = other.address_ != null ? other.address_.Clone() : null;
      result_ = other.result_;
      calculationItems_ = other.calculationItems_.Clone();
      switch (other.MetricCase) {
        case MetricOneofCase.Unit:
          Unit = other.Unit.Clone();
          break;
      }
      _unknownFields = pb::UnknownFieldSet.Clone(other._unknownFields);
    }
    public CalculationResponse Clone() { return new CalculationResponse(this); }
    public const int AddressFieldNumber = 1;
    private global::be.cyladex.g3.proto.endpoints.DeviceAddress address_;
    public global::be.cyladex.g3.proto.endpoints.DeviceAddress Address {
      get { return address_; }
      set { address_ = value; }
    }
    public const int ResultFieldNumber = 2;
    private float result_;
    public float Result {
      get { return result_; }
      set { result_ = value; }
    }
    public const int UnitFieldNumber = 3;
    public global::be.cyladex.g3.proto.endpoints.MetricUnit Unit {
      get { return metricCase_ == MetricOneofCase.Unit ? (global::be.cyladex.g3.proto.endpoints.MetricUnit) metric_ : null; }
      set { metric_ = value; metricCase_ = value == null ? MetricOneofCase.None : MetricOneofCase.Unit; }
    }
    public const int CalculationItemsFieldNumber = 4;
    private static readonly pb::FieldCodec<global::be.cyladex.g3.proto.endpoints.CalculationItem> _repeated_calculationItems_codec = pb::FieldCodec.ForMessage(34, global::be.cyladex.g3.proto.endpoints.CalculationItem.Parser);
    private readonly pbc::RepeatedField<global::be.cyladex.g3.proto.endpoints.CalculationItem> calculationItems_ = new pbc::RepeatedField<global::be.cyladex.g3.proto.endpoints.CalculationItem>();
    public pbc::RepeatedField<global::be.cyladex.g3.proto.endpoints.CalculationItem> CalculationItems { get { return calculationItems_; } }
    private object metric_;
    public enum MetricOneofCase {
      None = 0,
      Unit = 3,
    }
    private MetricOneofCase metricCase_ = MetricOneofCase.None;
    public MetricOneofCase MetricCase { get { return metricCase_; } }
    public void ClearMetric() {
      metricCase_ = MetricOneofCase.None;
      metric_ = null;
    }
    public override bool Equals(object other) { return Equals(other as CalculationResponse); }
    public bool Equals(CalculationResponse other) {
      if (ReferenceEquals(other, null)) return false;
      if (ReferenceEquals(other, this)) return true;
      if (!object.Equals(Address, other.Address)) return false;
      if (!pbc::ProtobufEqualityComparers.BitwiseSingleEqualityComparer.Equals(Result, other.Result)) return false;
      if (!object.Equals(Unit, other.Unit)) return false;
      if (!calculationItems_.Equals(other.calculationItems_)) return false;
      if (MetricCase != other.MetricCase) return false;
      return Equals(_unknownFields, other._unknownFields);
    }
    public override int GetHashCode() {
      int hash = 1;
      if (address_ != null) hash ^= Address.GetHashCode();
      if (Result != 0F) hash ^= pbc::ProtobufEqualityComparers.BitwiseSingleEqualityComparer.GetHashCode(Result);
      if (metricCase_ == MetricOneofCase.Unit) hash ^= Unit.GetHashCode();
      hash ^= calculationItems_.GetHashCode();
      hash ^= (int) metricCase_;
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
      if (Result != 0F) {
        output.WriteRawTag(21);
        output.WriteFloat(Result);
      }
      if (metricCase_ == MetricOneofCase.Unit) {
        output.WriteRawTag(26);
        output.WriteMessage(Unit);
      }
      calculationItems_.WriteTo(ref output, _repeated_calculationItems_codec);
      if (_unknownFields != null) _unknownFields.WriteTo(ref output);
    }
    public int CalculateSize() {
      int size = 0;
      if (address_ != null) size += 1 + pb::CodedOutputStream.ComputeMessageSize(Address);
      if (Result != 0F) size += 1 + 4;
      if (metricCase_ == MetricOneofCase.Unit) size += 1 + pb::CodedOutputStream.ComputeMessageSize(Unit);
      size += calculationItems_.CalculateSize(_repeated_calculationItems_codec);
      if (_unknownFields != null) size += _unknownFields.CalculateSize();
      return size;
    }
    public void MergeFrom(CalculationResponse other) {
      if (other == null) return;
      if (other.address_ != null) {
        if (address_ == null) Address = new global::be.cyladex.g3.proto.endpoints.DeviceAddress();
        Address.MergeFrom(other.Address);
      }
      if (other.Result != 0F) Result = other.Result;
      calculationItems_.Add(other.calculationItems_);
      switch (other.MetricCase) {
        case MetricOneofCase.Unit:
          if (Unit == null) Unit = new global::be.cyladex.g3.proto.endpoints.MetricUnit();
          Unit.MergeFrom(other.Unit);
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
            if (address_ == null) Address = new global::be.cyladex.g3.proto.endpoints.DeviceAddress();
            input.ReadMessage(Address);
            break;
          }
          case 21: {
            Result = input.ReadFloat();
            break;
          }
          case 26: {
            global::be.cyladex.g3.proto.endpoints.MetricUnit subBuilder = new global::be.cyladex.g3.proto.endpoints.MetricUnit();
            if (metricCase_ == MetricOneofCase.Unit) subBuilder.MergeFrom(Unit);
            input.ReadMessage(subBuilder);
            Unit = subBuilder;
            break;
          }
          case 34: {
            calculationItems_.AddEntriesFrom(ref input, _repeated_calculationItems_codec);
            break;
          }
        }
      }
    }
  }

  public sealed partial class CurrentDeviceAddressesStateUpdateResponse : pb::IMessage<CurrentDeviceAddressesStateUpdateResponse>, pb::IBufferMessage {
    private static readonly pb::MessageParser<CurrentDeviceAddressesStateUpdateResponse> _parser = new pb::MessageParser<CurrentDeviceAddressesStateUpdateResponse>(() => new CurrentDeviceAddressesStateUpdateResponse());
    private pb::UnknownFieldSet _unknownFields;
    public static pb::MessageParser<CurrentDeviceAddressesStateUpdateResponse> Parser { get { return _parser; } }
    public static pbr::MessageDescriptor Descriptor {
      get { return global::be.cyladex.g3.proto.endpoints.StateUpdateServiceReflection.Descriptor.MessageTypes[76]; }
    }
    pbr::MessageDescriptor pb::IMessage.Descriptor { get { return Descriptor; } }
    public CurrentDeviceAddressesStateUpdateResponse() { }
    public CurrentDeviceAddressesStateUpdateResponse(CurrentDeviceAddressesStateUpdateResponse other) : this() {
      addresses_ = other.addresses_.Clone();
      _unknownFields = pb::UnknownFieldSet.Clone(other._unknownFields);
    }
    public CurrentDeviceAddressesStateUpdateResponse Clone() { return new CurrentDeviceAddressesStateUpdateResponse(this); }
    public const int AddressesFieldNumber = 1;
    private static readonly pb::FieldCodec<global::be.cyladex.g3.proto.endpoints.DeviceAddress> _repeated_addresses_codec = pb::FieldCodec.ForMessage(10, global::be.cyladex.g3.proto.endpoints.DeviceAddress.Parser);
    private readonly pbc::RepeatedField<global::be.cyladex.g3.proto.endpoints.DeviceAddress> addresses_ = new pbc::RepeatedField<global::be.cyladex.g3.proto.endpoints.DeviceAddress>();
    public pbc::RepeatedField<global::be.cyladex.g3.proto.endpoints.DeviceAddress> Addresses { get { return addresses_; } }
    public override bool Equals(object other) { return Equals(other as CurrentDeviceAddressesStateUpdateResponse); }
    public bool Equals(CurrentDeviceAddressesStateUpdateResponse other) {
      if (ReferenceEquals(other, null)) return false;
      if (ReferenceEquals(other, this)) return true;
      if (!addresses_.Equals(other.addresses_)) return false;
      return Equals(_unknownFields, other._unknownFields);
    }
    public override int GetHashCode() {
      int hash = 1;
      hash ^= addresses_.GetHashCode();
      if (_unknownFields != null) hash ^= _unknownFields.GetHashCode();
      return hash;
    }
    public override string ToString() { return pb::JsonFormatter.ToDiagnosticString(this); }
    public void WriteTo(pb::CodedOutputStream output) { output.WriteRawMessage(this); }
    void pb::IBufferMessage.InternalWriteTo(ref pb::WriteContext output) {
      addresses_.WriteTo(ref output, _repeated_addresses_codec);
      if (_unknownFields != null) _unknownFields.WriteTo(ref output);
    }
    public int CalculateSize() {
      int size = 0;
      size += addresses_.CalculateSize(_repeated_addresses_codec);
      if (_unknownFields != null) size += _unknownFields.CalculateSize();
      return size;
    }
    public void MergeFrom(CurrentDeviceAddressesStateUpdateResponse other) {
      if (other == null) return;
      addresses_.Add(other.addresses_);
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
            addresses_.AddEntriesFrom(ref input, _repeated_addresses_codec);
            break;
          }
        }
      }
    }
  }

  public sealed partial class Subscriptions : pb::IMessage<Subscriptions>, pb::IBufferMessage {
    private static readonly pb::MessageParser<Subscriptions> _parser = new pb::MessageParser<Subscriptions>(() => new Subscriptions());
    private pb::UnknownFieldSet _unknownFields;
    public static pb::MessageParser<Subscriptions> Parser { get { return _parser; } }
    public static pbr::MessageDescriptor Descriptor {
      get { return global::be.cyladex.g3.proto.endpoints.StateUpdateServiceReflection.Descriptor.MessageTypes[77]; }
    }
    pbr::MessageDescriptor pb::IMessage.Descriptor { get { return Descriptor; } }
    public Subscriptions() { }
    public Subscriptions(Subscriptions other) : this() {
      switch (other.AddressesOptionCase) {
        case AddressesOptionOneofCase.List:
          List = other.List.Clone();
          break;
      }
      _unknownFields = pb::UnknownFieldSet.Clone(other._unknownFields);
    }
    public Subscriptions Clone() { return new Subscriptions(this); }
    public const int ListFieldNumber = 1;
    public global::be.cyladex.g3.proto.endpoints.AddressList List {
      get { return addressesOptionCase_ == AddressesOptionOneofCase.List ? (global::be.cyladex.g3.proto.endpoints.AddressList) addressesOption_ : null; }
      set { addressesOption_ = value; addressesOptionCase_ = value == null ? AddressesOptionOneofCase.None : AddressesOptionOneofCase.List; }
    }
    private object addressesOption_;
    public enum AddressesOptionOneofCase {
      None = 0,
      List = 1,
    }
    private AddressesOptionOneofCase addressesOptionCase_ = AddressesOptionOneofCase.None;
    public AddressesOptionOneofCase AddressesOptionCase { get { return addressesOptionCase_; } }
    public void ClearAddressesOption() {
      addressesOptionCase_ = AddressesOptionOneofCase.None;
      addressesOption_ = null;
    }
    public override bool Equals(object other) { return Equals(other as Subscriptions); }
    public bool Equals(Subscriptions other) {
      if (ReferenceEquals(other, null)) return false;
      if (ReferenceEquals(other, this)) return true;
      if (!object.Equals(List, other.List)) return false;
      if (AddressesOptionCase != other.AddressesOptionCase) return false;
      return Equals(_unknownFields, other._unknownFields);
    }
    public override int GetHashCode() {
      int hash = 1;
      if (addressesOptionCase_ == AddressesOptionOneofCase.List) hash ^= List.GetHashCode();
      hash ^= (int) addressesOptionCase_;
      if (_unknownFields != null) hash ^= _unknownFields.GetHashCode();
      return hash;
    }
    public override string ToString() { return pb::JsonFormatter.ToDiagnosticString(this); }
    public void WriteTo(pb::CodedOutputStream output) { output.WriteRawMessage(this); }
    void pb::IBufferMessage.InternalWriteTo(ref pb::WriteContext output) {
      if (addressesOptionCase_ == AddressesOptionOneofCase.List) {
        output.WriteRawTag(10);
        output.WriteMessage(List);
      }
      if (_unknownFields != null) _unknownFields.WriteTo(ref output);
    }
    public int CalculateSize() {
      int size = 0;
      if (addressesOptionCase_ == AddressesOptionOneofCase.List) size += 1 + pb::CodedOutputStream.ComputeMessageSize(List);
      if (_unknownFields != null) size += _unknownFields.CalculateSize();
      return size;
    }
    public void MergeFrom(Subscriptions other) {
      if (other == null) return;
      switch (other.AddressesOptionCase) {
        case AddressesOptionOneofCase.List:
          if (List == null) List = new global::be.cyladex.g3.proto.endpoints.AddressList();
          List.MergeFrom(other.List);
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
            global::be.cyladex.g3.proto.endpoints.AddressList subBuilder = new global::be.cyladex.g3.proto.endpoints.AddressList();
            if (addressesOptionCase_ == AddressesOptionOneofCase.List) subBuilder.MergeFrom(List);
            input.ReadMessage(subBuilder);
            List = subBuilder;
            break;
          }
        }
      }
    }
  }

  public sealed partial class AddressList : pb::IMessage<AddressList>, pb::IBufferMessage {
    private static readonly pb::MessageParser<AddressList> _parser = new pb::MessageParser<AddressList>(() => new AddressList());
    private pb::UnknownFieldSet _unknownFields;
    public static pb::MessageParser<AddressList> Parser { get { return _parser; } }
    public static pbr::MessageDescriptor Descriptor {
      get { return global::be.cyladex.g3.proto.endpoints.StateUpdateServiceReflection.Descriptor.MessageTypes[78]; }
    }
    pbr::MessageDescriptor pb::IMessage.Descriptor { get { return Descriptor; } }
    public AddressList() { }
    public AddressList(AddressList other) : this() {
      addresses_ = other.addresses_.Clone();
      _unknownFields = pb::UnknownFieldSet.Clone(other._unknownFields);
    }
    public AddressList Clone() { return new AddressList(this); }
    public const int AddressesFieldNumber = 1;
    private static readonly pb::FieldCodec<global::be.cyladex.g3.proto.endpoints.DeviceAddress> _repeated_addresses_codec = pb::FieldCodec.ForMessage(10, global::be.cyladex.g3.proto.endpoints.DeviceAddress.Parser);
    private readonly pbc::RepeatedField<global::be.cyladex.g3.proto.endpoints.DeviceAddress> addresses_ = new pbc::RepeatedField<global::be.cyladex.g3.proto.endpoints.DeviceAddress>();
    public pbc::RepeatedField<global::be.cyladex.g3.proto.endpoints.DeviceAddress> Addresses { get { return addresses_; } }
    public override bool Equals(object other) { return Equals(other as AddressList); }
    public bool Equals(AddressList other) {
      if (ReferenceEquals(other, null)) return false;
      if (ReferenceEquals(other, this)) return true;
      if (!addresses_.Equals(other.addresses_)) return false;
      return Equals(_unknownFields, other._unknownFields);
    }
    public override int GetHashCode() {
      int hash = 1;
      hash ^= addresses_.GetHashCode();
      if (_unknownFields != null) hash ^= _unknownFields.GetHashCode();
      return hash;
    }
    public override string ToString() { return pb::JsonFormatter.ToDiagnosticString(this); }
    public void WriteTo(pb::CodedOutputStream output) { output.WriteRawMessage(this); }
    void pb::IBufferMessage.InternalWriteTo(ref pb::WriteContext output) {
      addresses_.WriteTo(ref output, _repeated_addresses_codec);
      if (_unknownFields != null) _unknownFields.WriteTo(ref output);
    }
    public int CalculateSize() {
      int size = 0;
      size += addresses_.CalculateSize(_repeated_addresses_codec);
      if (_unknownFields != null) size += _unknownFields.CalculateSize();
      return size;
    }
    public void MergeFrom(AddressList other) {
      if (other == null) return;
      addresses_.Add(other.addresses_);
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
            addresses_.AddEntriesFrom(ref input, _repeated_addresses_codec);
            break;
          }
        }
      }
    }
  }

  public sealed partial class StateUpdateList : pb::IMessage<StateUpdateList>, pb::IBufferMessage {
    private static readonly pb::MessageParser<StateUpdateList> _parser = new pb::MessageParser<StateUpdateList>(() => new StateUpdateList());
    private pb::UnknownFieldSet _unknownFields;
    public static pb::MessageParser<StateUpdateList> Parser { get { return _parser; } }
    public static pbr::MessageDescriptor Descriptor {
      get { return global::be.cyladex.g3.proto.endpoints.StateUpdateServiceReflection.Descriptor.MessageTypes[79]; }
    }
    pbr::MessageDescriptor pb::IMessage.Descriptor { get { return Descriptor; } }
    public StateUpdateList() { }
    public StateUpdateList(StateUpdateList other) : this() {
      stateUpdates_ = other.stateUpdates_.Clone();
      _unknownFields = pb::UnknownFieldSet.Clone(other._unknownFields);
    }
    public StateUpdateList Clone() { return new StateUpdateList(this); }
    public const int StateUpdatesFieldNumber = 1;
    private static readonly pb::FieldCodec<global::Google.Protobuf.WellKnownTypes.Any> _repeated_stateUpdates_codec = pb::FieldCodec.ForMessage(10, global::Google.Protobuf.WellKnownTypes.Any.Parser);
    private readonly pbc::RepeatedField<global::Google.Protobuf.WellKnownTypes.Any> stateUpdates_ = new pbc::RepeatedField<global::Google.Protobuf.WellKnownTypes.Any>();
    public pbc::RepeatedField<global::Google.Protobuf.WellKnownTypes.Any> StateUpdates { get { return stateUpdates_; } }
    public override bool Equals(object other) { return Equals(other as StateUpdateList); }
    public bool Equals(StateUpdateList other) {
      if (ReferenceEquals(other, null)) return false;
      if (ReferenceEquals(other, this)) return true;
      if (!stateUpdates_.Equals(other.stateUpdates_)) return false;
      return Equals(_unknownFields, other._unknownFields);
    }
    public override int GetHashCode() {
      int hash = 1;
      hash ^= stateUpdates_.GetHashCode();
      if (_unknownFields != null) hash ^= _unknownFields.GetHashCode();
      return hash;
    }
    public override string ToString() { return pb::JsonFormatter.ToDiagnosticString(this); }
    public void WriteTo(pb::CodedOutputStream output) { output.WriteRawMessage(this); }
    void pb::IBufferMessage.InternalWriteTo(ref pb::WriteContext output) {
      stateUpdates_.WriteTo(ref output, _repeated_stateUpdates_codec);
      if (_unknownFields != null) _unknownFields.WriteTo(ref output);
    }
    public int CalculateSize() {
      int size = 0;
      size += stateUpdates_.CalculateSize(_repeated_stateUpdates_codec);
      if (_unknownFields != null) size += _unknownFields.CalculateSize();
      return size;
    }
    public void MergeFrom(StateUpdateList other) {
      if (other == null) return;
      stateUpdates_.Add(other.stateUpdates_);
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
            stateUpdates_.AddEntriesFrom(ref input, _repeated_stateUpdates_codec);
            break;
          }
        }
      }
    }
  }

  public sealed partial class InitialStateUpdateList : pb::IMessage<InitialStateUpdateList>, pb::IBufferMessage {
    private static readonly pb::MessageParser<InitialStateUpdateList> _parser = new pb::MessageParser<InitialStateUpdateList>(() => new InitialStateUpdateList());
    private pb::UnknownFieldSet _unknownFields;
    public static pb::MessageParser<InitialStateUpdateList> Parser { get { return _parser; } }
    public static pbr::MessageDescriptor Descriptor {
      get { return global::be.cyladex.g3.proto.endpoints.StateUpdateServiceReflection.Descriptor.MessageTypes[80]; }
    }
    pbr::MessageDescriptor pb::IMessage.Descriptor { get { return Descriptor; } }
    public InitialStateUpdateList() { }
    public InitialStateUpdateList(InitialStateUpdateList other) : this() {
      stateUpdates_ = other.stateUpdates_.Clone();
      _unknownFields = pb::UnknownFieldSet.Clone(other._unknownFields);
    }
    public InitialStateUpdateList Clone() { return new InitialStateUpdateList(this); }
    public const int StateUpdatesFieldNumber = 1;
    private static readonly pb::FieldCodec<global::Google.Protobuf.WellKnownTypes.Any> _repeated_stateUpdates_codec = pb::FieldCodec.ForMessage(10, global::Google.Protobuf.WellKnownTypes.Any.Parser);
    private readonly pbc::RepeatedField<global::Google.Protobuf.WellKnownTypes.Any> stateUpdates_ = new pbc::RepeatedField<global::Google.Protobuf.WellKnownTypes.Any>();
    public pbc::RepeatedField<global::Google.Protobuf.WellKnownTypes.Any> StateUpdates { get { return stateUpdates_; } }
    public override bool Equals(object other) { return Equals(other as InitialStateUpdateList); }
    public bool Equals(InitialStateUpdateList other) {
      if (ReferenceEquals(other, null)) return false;
      if (ReferenceEquals(other, this)) return true;
      if (!stateUpdates_.Equals(other.stateUpdates_)) return false;
      return Equals(_unknownFields, other._unknownFields);
    }
    public override int GetHashCode() {
      int hash = 1;
      hash ^= stateUpdates_.GetHashCode();
      if (_unknownFields != null) hash ^= _unknownFields.GetHashCode();
      return hash;
    }
    public override string ToString() { return pb::JsonFormatter.ToDiagnosticString(this); }
    public void WriteTo(pb::CodedOutputStream output) { output.WriteRawMessage(this); }
    void pb::IBufferMessage.InternalWriteTo(ref pb::WriteContext output) {
      stateUpdates_.WriteTo(ref output, _repeated_stateUpdates_codec);
      if (_unknownFields != null) _unknownFields.WriteTo(ref output);
    }
    public int CalculateSize() {
      int size = 0;
      size += stateUpdates_.CalculateSize(_repeated_stateUpdates_codec);
      if (_unknownFields != null) size += _unknownFields.CalculateSize();
      return size;
    }
    public void MergeFrom(InitialStateUpdateList other) {
      if (other == null) return;
      stateUpdates_.Add(other.stateUpdates_);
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
            stateUpdates_.AddEntriesFrom(ref input, _repeated_stateUpdates_codec);
            break;
          }
        }
      }
    }
  }

  public sealed partial class GetStateRequest : pb::IMessage<GetStateRequest>, pb::IBufferMessage {
    private static readonly pb::MessageParser<GetStateRequest> _parser = new pb::MessageParser<GetStateRequest>(() => new GetStateRequest());
    private pb::UnknownFieldSet _unknownFields;
    public static pb::MessageParser<GetStateRequest> Parser { get { return _parser; } }
    public static pbr::MessageDescriptor Descriptor {
      get { return global::be.cyladex.g3.proto.endpoints.StateUpdateServiceReflection.Descriptor.MessageTypes[81]; }
    }
    pbr::MessageDescriptor pb::IMessage.Descriptor { get { return Descriptor; } }
    public GetStateRequest() { }
    public GetStateRequest(GetStateRequest other) : this() {
      deviceAddresses_ = other.deviceAddresses_.Clone();
      _unknownFields = pb::UnknownFieldSet.Clone(other._unknownFields);
    }
    public GetStateRequest Clone() { return new GetStateRequest(this); }
    public const int DeviceAddressesFieldNumber = 1;
    private static readonly pb::FieldCodec<global::be.cyladex.g3.proto.endpoints.DeviceAddress> _repeated_deviceAddresses_codec = pb::FieldCodec.ForMessage(10, global::be.cyladex.g3.proto.endpoints.DeviceAddress.Parser);
    private readonly pbc::RepeatedField<global::be.cyladex.g3.proto.endpoints.DeviceAddress> deviceAddresses_ = new pbc::RepeatedField<global::be.cyladex.g3.proto.endpoints.DeviceAddress>();
    public pbc::RepeatedField<global::be.cyladex.g3.proto.endpoints.DeviceAddress> DeviceAddresses { get { return deviceAddresses_; } }
    public override bool Equals(object other) { return Equals(other as GetStateRequest); }
    public bool Equals(GetStateRequest other) {
      if (ReferenceEquals(other, null)) return false;
      if (ReferenceEquals(other, this)) return true;
      if (!deviceAddresses_.Equals(other.deviceAddresses_)) return false;
      return Equals(_unknownFields, other._unknownFields);
    }
    public override int GetHashCode() {
      int hash = 1;
      hash ^= deviceAddresses_.GetHashCode();
      if (_unknownFields != null) hash ^= _unknownFields.GetHashCode();
      return hash;
    }
    public override string ToString() { return pb::JsonFormatter.ToDiagnosticString(this); }
    public void WriteTo(pb::CodedOutputStream output) { output.WriteRawMessage(this); }
    void pb::IBufferMessage.InternalWriteTo(ref pb::WriteContext output) {
      deviceAddresses_.WriteTo(ref output, _repeated_deviceAddresses_codec);
      if (_unknownFields != null) _unknownFields.WriteTo(ref output);
    }
    public int CalculateSize() {
      int size = 0;
      size += deviceAddresses_.CalculateSize(_repeated_deviceAddresses_codec);
      if (_unknownFields != null) size += _unknownFields.CalculateSize();
      return size;
    }
    public void MergeFrom(GetStateRequest other) {
      if (other == null) return;
      deviceAddresses_.Add(other.deviceAddresses_);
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
            deviceAddresses_.AddEntriesFrom(ref input, _repeated_deviceAddresses_codec);
            break;
          }
        }
      }
    }
  }

  public sealed partial class GetStateResponse : pb::IMessage<GetStateResponse>, pb::IBufferMessage {
    private static readonly pb::MessageParser<GetStateResponse> _parser = new pb::MessageParser<GetStateResponse>(() => new GetStateResponse());
    private pb::UnknownFieldSet _unknownFields;
    public static pb::MessageParser<GetStateResponse> Parser { get { return _parser; } }
    public static pbr::MessageDescriptor Descriptor {
      get { return global::be.cyladex.g3.proto.endpoints.StateUpdateServiceReflection.Descriptor.MessageTypes[82]; }
    }
    pbr::MessageDescriptor pb::IMessage.Descriptor { get { return Descriptor; } }
    public GetStateResponse() { }
    public GetStateResponse(GetStateResponse other) : this() {
      states_ = other.states_.Clone();
      _unknownFields = pb::UnknownFieldSet.Clone(other._unknownFields);
    }
    public GetStateResponse Clone() { return new GetStateResponse(this); }
    public const int StatesFieldNumber = 1;
    private static readonly pb::FieldCodec<global::Google.Protobuf.WellKnownTypes.Any> _repeated_states_codec = pb::FieldCodec.ForMessage(10, global::Google.Protobuf.WellKnownTypes.Any.Parser);
    private readonly pbc::RepeatedField<global::Google.Protobuf.WellKnownTypes.Any> states_ = new pbc::RepeatedField<global::Google.Protobuf.WellKnownTypes.Any>();
    public pbc::RepeatedField<global::Google.Protobuf.WellKnownTypes.Any> States { get { return states_; } }
    public override bool Equals(object other) { return Equals(other as GetStateResponse); }
    public bool Equals(GetStateResponse other) {
      if (ReferenceEquals(other, null)) return false;
      if (ReferenceEquals(other, this)) return true;
      if (!states_.Equals(other.states_)) return false;
      return Equals(_unknownFields, other._unknownFields);
    }
    public override int GetHashCode() {
      int hash = 1;
      hash ^= states_.GetHashCode();
      if (_unknownFields != null) hash ^= _unknownFields.GetHashCode();
      return hash;
    }
    public override string ToString() { return pb::JsonFormatter.ToDiagnosticString(this); }
    public void WriteTo(pb::CodedOutputStream output) { output.WriteRawMessage(this); }
    void pb::IBufferMessage.InternalWriteTo(ref pb::WriteContext output) {
      states_.WriteTo(ref output, _repeated_states_codec);
      if (_unknownFields != null) _unknownFields.WriteTo(ref output);
    }
    public int CalculateSize() {
      int size = 0;
      size += states_.CalculateSize(_repeated_states_codec);
      if (_unknownFields != null) size += _unknownFields.CalculateSize();
      return size;
    }
    public void MergeFrom(GetStateResponse other) {
      if (other == null) return;
      states_.Add(other.states_);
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
            states_.AddEntriesFrom(ref input, _repeated_states_codec);
            break;
          }
        }
      }
    }
  }

  public static partial class StateUpdateService
  {
    static readonly string __ServiceName = "be.cyladex.g3.endpoints.services.StateUpdateService";
    static void __Helper_SerializeMessage(global::Google.Protobuf.IMessage message, grpc::SerializationContext context)
    {
      if (message is global::Google.Protobuf.IBufferMessage)
      {
        context.SetPayloadLength(message.CalculateSize());
        global::Google.Protobuf.MessageExtensions.WriteTo(message, context.GetBufferWriter());
        context.Complete();
        return;
      }
      context.Complete(global::Google.Protobuf.MessageExtensions.ToByteArray(message));
    }
    static class __Helper_MessageCache<T>
    {
      public static readonly bool IsBufferMessage = global::System.Reflection.IntrospectionExtensions.GetTypeInfo(typeof(global::Google.Protobuf.IBufferMessage)).IsAssignableFrom(typeof(T));
    }
    static T __Helper_DeserializeMessage<T>(grpc::DeserializationContext context, global::Google.Protobuf.MessageParser<T> parser) where T : global::Google.Protobuf.IMessage<T>
    {
      if (__Helper_MessageCache<T>.IsBufferMessage)
      {
        return parser.ParseFrom(context.PayloadAsReadOnlySequence());
      }
      return parser.ParseFrom(context.PayloadAsNewBuffer());
    }
    static readonly grpc::Marshaller<global::be.cyladex.g3.proto.endpoints.GetStateRequest> __Marshaller_be_cyladex_g3_endpoints_services_GetStateRequest = grpc::Marshallers.Create(__Helper_SerializeMessage, context => __Helper_DeserializeMessage(context, global::be.cyladex.g3.proto.endpoints.GetStateRequest.Parser));
    static readonly grpc::Marshaller<global::be.cyladex.g3.proto.endpoints.GetStateResponse> __Marshaller_be_cyladex_g3_endpoints_services_GetStateResponse = grpc::Marshallers.Create(__Helper_SerializeMessage, context => __Helper_DeserializeMessage(context, global::be.cyladex.g3.proto.endpoints.GetStateResponse.Parser));
    static readonly grpc::Marshaller<global::Google.Protobuf.WellKnownTypes.Empty> __Marshaller_google_protobuf_Empty = grpc::Marshallers.Create(__Helper_SerializeMessage, context => __Helper_DeserializeMessage(context, global::Google.Protobuf.WellKnownTypes.Empty.Parser));
    static readonly grpc::Marshaller<global::be.cyladex.g3.proto.endpoints.RemoveSubscriptionsRequest> __Marshaller_be_cyladex_g3_endpoints_services_RemoveSubscriptionsRequest = grpc::Marshallers.Create(__Helper_SerializeMessage, context => __Helper_DeserializeMessage(context, global::be.cyladex.g3.proto.endpoints.RemoveSubscriptionsRequest.Parser));
    static readonly grpc::Marshaller<global::be.cyladex.g3.proto.endpoints.CurrentDeviceAddressesStateUpdateResponse> __Marshaller_be_cyladex_g3_endpoints_services_CurrentDeviceAddressesStateUpdateResponse = grpc::Marshallers.Create(__Helper_SerializeMessage, context => __Helper_DeserializeMessage(context, global::be.cyladex.g3.proto.endpoints.CurrentDeviceAddressesStateUpdateResponse.Parser));
    static readonly grpc::Marshaller<global::be.cyladex.g3.proto.endpoints.DeviceAddress> __Marshaller_be_cyladex_g3_endpoints_DeviceAddress = grpc::Marshallers.Create(__Helper_SerializeMessage, context => __Helper_DeserializeMessage(context, global::be.cyladex.g3.proto.endpoints.DeviceAddress.Parser));
    static readonly grpc::Marshaller<global::be.cyladex.g3.proto.endpoints.AddSubscriptionsRequest> __Marshaller_be_cyladex_g3_endpoints_services_AddSubscriptionsRequest = grpc::Marshallers.Create(__Helper_SerializeMessage, context => __Helper_DeserializeMessage(context, global::be.cyladex.g3.proto.endpoints.AddSubscriptionsRequest.Parser));
    static readonly grpc::Marshaller<global::be.cyladex.g3.proto.endpoints.Subscriptions> __Marshaller_be_cyladex_g3_endpoints_services_Subscriptions = grpc::Marshallers.Create(__Helper_SerializeMessage, context => __Helper_DeserializeMessage(context, global::be.cyladex.g3.proto.endpoints.Subscriptions.Parser));
    static readonly grpc::Marshaller<global::Google.Protobuf.WellKnownTypes.Any> __Marshaller_google_protobuf_Any = grpc::Marshallers.Create(__Helper_SerializeMessage, context => __Helper_DeserializeMessage(context, global::Google.Protobuf.WellKnownTypes.Any.Parser));
    static readonly grpc::Method<global::be.cyladex.g3.proto.endpoints.GetStateRequest, global::be.cyladex.g3.proto.endpoints.GetStateResponse> __Method_GetStates = new grpc::Method<global::be.cyladex.g3.proto.endpoints.GetStateRequest, global::be.cyladex.g3.proto.endpoints.GetStateResponse>(
        grpc::MethodType.Unary,
        __ServiceName,
        "GetStates",
        __Marshaller_be_cyladex_g3_endpoints_services_GetStateRequest,
        __Marshaller_be_cyladex_g3_endpoints_services_GetStateResponse);
    static readonly grpc::Method<global::Google.Protobuf.WellKnownTypes.Empty, global::Google.Protobuf.WellKnownTypes.Empty> __Method_ClearSubscriptions = new grpc::Method<global::Google.Protobuf.WellKnownTypes.Empty, global::Google.Protobuf.WellKnownTypes.Empty>(
        grpc::MethodType.Unary,
        __ServiceName,
        "ClearSubscriptions",
        __Marshaller_google_protobuf_Empty,
        __Marshaller_google_protobuf_Empty);
    static readonly grpc::Method<global::be.cyladex.g3.proto.endpoints.RemoveSubscriptionsRequest, global::be.cyladex.g3.proto.endpoints.CurrentDeviceAddressesStateUpdateResponse> __Method_RemoveSubscriptions = new grpc::Method<global::be.cyladex.g3.proto.endpoints.RemoveSubscriptionsRequest, global::be.cyladex.g3.proto.endpoints.CurrentDeviceAddressesStateUpdateResponse>(
        grpc::MethodType.Unary,
        __ServiceName,
        "RemoveSubscriptions",
        __Marshaller_be_cyladex_g3_endpoints_services_RemoveSubscriptionsRequest,
        __Marshaller_be_cyladex_g3_endpoints_services_CurrentDeviceAddressesStateUpdateResponse);
    static readonly grpc::Method<global::be.cyladex.g3.proto.endpoints.DeviceAddress, global::be.cyladex.g3.proto.endpoints.CurrentDeviceAddressesStateUpdateResponse> __Method_RemoveSubscription = new grpc::Method<global::be.cyladex.g3.proto.endpoints.DeviceAddress, global::be.cyladex.g3.proto.endpoints.CurrentDeviceAddressesStateUpdateResponse>(
        grpc::MethodType.Unary,
        __ServiceName,
        "RemoveSubscription",
        __Marshaller_be_cyladex_g3_endpoints_DeviceAddress,
        __Marshaller_be_cyladex_g3_endpoints_services_CurrentDeviceAddressesStateUpdateResponse);
    static readonly grpc::Method<global::be.cyladex.g3.proto.endpoints.AddSubscriptionsRequest, global::be.cyladex.g3.proto.endpoints.CurrentDeviceAddressesStateUpdateResponse> __Method_AddSubscriptions = new grpc::Method<global::be.cyladex.g3.proto.endpoints.AddSubscriptionsRequest, global::be.cyladex.g3.proto.endpoints.CurrentDeviceAddressesStateUpdateResponse>(
        grpc::MethodType.Unary,
        __ServiceName,
        "AddSubscriptions",
        __Marshaller_be_cyladex_g3_endpoints_services_AddSubscriptionsRequest,
        __Marshaller_be_cyladex_g3_endpoints_services_CurrentDeviceAddressesStateUpdateResponse);
    static readonly grpc::Method<global::be.cyladex.g3.proto.endpoints.DeviceAddress, global::be.cyladex.g3.proto.endpoints.CurrentDeviceAddressesStateUpdateResponse> __Method_AddSubscription = new grpc::Method<global::be.cyladex.g3.proto.endpoints.DeviceAddress, global::be.cyladex.g3.proto.endpoints.CurrentDeviceAddressesStateUpdateResponse>(
        grpc::MethodType.Unary,
        __ServiceName,
        "AddSubscription",
        __Marshaller_be_cyladex_g3_endpoints_DeviceAddress,
        __Marshaller_be_cyladex_g3_endpoints_services_CurrentDeviceAddressesStateUpdateResponse);
    static readonly grpc::Method<global::be.cyladex.g3.proto.endpoints.Subscriptions, global::be.cyladex.g3.proto.endpoints.CurrentDeviceAddressesStateUpdateResponse> __Method_SetSubscriptions = new grpc::Method<global::be.cyladex.g3.proto.endpoints.Subscriptions, global::be.cyladex.g3.proto.endpoints.CurrentDeviceAddressesStateUpdateResponse>(
        grpc::MethodType.Unary,
        __ServiceName,
        "SetSubscriptions",
        __Marshaller_be_cyladex_g3_endpoints_services_Subscriptions,
        __Marshaller_be_cyladex_g3_endpoints_services_CurrentDeviceAddressesStateUpdateResponse);
    static readonly grpc::Method<global::be.cyladex.g3.proto.endpoints.Subscriptions, global::Google.Protobuf.WellKnownTypes.Any> __Method_Listen = new grpc::Method<global::be.cyladex.g3.proto.endpoints.Subscriptions, global::Google.Protobuf.WellKnownTypes.Any>(
        grpc::MethodType.ServerStreaming,
        __ServiceName,
        "Listen",
        __Marshaller_be_cyladex_g3_endpoints_services_Subscriptions,
        __Marshaller_google_protobuf_Any);
    public static global::Google.Protobuf.Reflection.ServiceDescriptor Descriptor
    {
      get { return global::be.cyladex.g3.proto.endpoints.StateUpdateServiceReflection.Descriptor.Services[0]; }
    }
    [grpc::BindServiceMethod(typeof(StateUpdateService), "BindService")]
    public abstract partial class StateUpdateServiceBase
    {
      public virtual global::System.Threading.Tasks.Task<global::be.cyladex.g3.proto.endpoints.GetStateResponse> GetStates(global::be.cyladex.g3.proto.endpoints.GetStateRequest request, grpc::ServerCallContext context)
      {
        throw new grpc::RpcException(new grpc::Status(grpc::StatusCode.Unimplemented, ""));
      }
      public virtual global::System.Threading.Tasks.Task<global::Google.Protobuf.WellKnownTypes.Empty> ClearSubscriptions(global::Google.Protobuf.WellKnownTypes.Empty request, grpc::ServerCallContext context)
      {
        throw new grpc::RpcException(new grpc::Status(grpc::StatusCode.Unimplemented, ""));
      }
      public virtual global::System.Threading.Tasks.Task<global::be.cyladex.g3.proto.endpoints.CurrentDeviceAddressesStateUpdateResponse> RemoveSubscriptions(global::be.cyladex.g3.proto.endpoints.RemoveSubscriptionsRequest request, grpc::ServerCallContext context)
      {
        throw new grpc::RpcException(new grpc::Status(grpc::StatusCode.Unimplemented, ""));
      }
      public virtual global::System.Threading.Tasks.Task<global::be.cyladex.g3.proto.endpoints.CurrentDeviceAddressesStateUpdateResponse> RemoveSubscription(global::be.cyladex.g3.proto.endpoints.DeviceAddress request, grpc::ServerCallContext context)
      {
        throw new grpc::RpcException(new grpc::Status(grpc::StatusCode.Unimplemented, ""));
      }
      public virtual global::System.Threading.Tasks.Task<global::be.cyladex.g3.proto.endpoints.CurrentDeviceAddressesStateUpdateResponse> AddSubscriptions(global::be.cyladex.g3.proto.endpoints.AddSubscriptionsRequest request, grpc::ServerCallContext context)
      {
        throw new grpc::RpcException(new grpc::Status(grpc::StatusCode.Unimplemented, ""));
      }
      public virtual global::System.Threading.Tasks.Task<global::be.cyladex.g3.proto.endpoints.CurrentDeviceAddressesStateUpdateResponse> AddSubscription(global::be.cyladex.g3.proto.endpoints.DeviceAddress request, grpc::ServerCallContext context)
      {
        throw new grpc::RpcException(new grpc::Status(grpc::StatusCode.Unimplemented, ""));
      }
      public virtual global::System.Threading.Tasks.Task<global::be.cyladex.g3.proto.endpoints.CurrentDeviceAddressesStateUpdateResponse> SetSubscriptions(global::be.cyladex.g3.proto.endpoints.Subscriptions request, grpc::ServerCallContext context)
      {
        throw new grpc::RpcException(new grpc::Status(grpc::StatusCode.Unimplemented, ""));
      }
      public virtual global::System.Threading.Tasks.Task Listen(global::be.cyladex.g3.proto.endpoints.Subscriptions request, grpc::IServerStreamWriter<global::Google.Protobuf.WellKnownTypes.Any> responseStream, grpc::ServerCallContext context)
      {
        throw new grpc::RpcException(new grpc::Status(grpc::StatusCode.Unimplemented, ""));
      }
    }
    public partial class StateUpdateServiceClient : grpc::ClientBase<StateUpdateServiceClient>
    {
      public StateUpdateServiceClient(grpc::ChannelBase channel) : base(channel)
      {
      }
      public StateUpdateServiceClient(grpc::CallInvoker callInvoker) : base(callInvoker)
      {
      }
      protected StateUpdateServiceClient() : base()
      {
      }
      protected StateUpdateServiceClient(ClientBaseConfiguration configuration) : base(configuration)
      {
      }
      public virtual global::be.cyladex.g3.proto.endpoints.GetStateResponse GetStates(global::be.cyladex.g3.proto.endpoints.GetStateRequest request, grpc::Metadata headers = null, global::System.DateTime? deadline = null, global::System.Threading.CancellationToken cancellationToken = default(global::System.Threading.CancellationToken))
      {
        return GetStates(request, new grpc::CallOptions(headers, deadline, cancellationToken));
      }
      public virtual global::be.cyladex.g3.proto.endpoints.GetStateResponse GetStates(global::be.cyladex.g3.proto.endpoints.GetStateRequest request, grpc::CallOptions options)
      {
        return CallInvoker.BlockingUnaryCall(__Method_GetStates, null, options, request);
      }
      public virtual grpc::AsyncUnaryCall<global::be.cyladex.g3.proto.endpoints.GetStateResponse> GetStatesAsync(global::be.cyladex.g3.proto.endpoints.GetStateRequest request, grpc::Metadata headers = null, global::System.DateTime? deadline = null, global::System.Threading.CancellationToken cancellationToken = default(global::System.Threading.CancellationToken))
      {
        return GetStatesAsync(request, new grpc::CallOptions(headers, deadline, cancellationToken));
      }
      public virtual grpc::AsyncUnaryCall<global::be.cyladex.g3.proto.endpoints.GetStateResponse> GetStatesAsync(global::be.cyladex.g3.proto.endpoints.GetStateRequest request, grpc::CallOptions options)
      {
        return CallInvoker.AsyncUnaryCall(__Method_GetStates, null, options, request);
      }
      public virtual global::Google.Protobuf.WellKnownTypes.Empty ClearSubscriptions(global::Google.Protobuf.WellKnownTypes.Empty request, grpc::Metadata headers = null, global::System.DateTime? deadline = null, global::System.Threading.CancellationToken cancellationToken = default(global::System.Threading.CancellationToken))
      {
        return ClearSubscriptions(request, new grpc::CallOptions(headers, deadline, cancellationToken));
      }
      public virtual global::Google.Protobuf.WellKnownTypes.Empty ClearSubscriptions(global::Google.Protobuf.WellKnownTypes.Empty request, grpc::CallOptions options)
      {
        return CallInvoker.BlockingUnaryCall(__Method_ClearSubscriptions, null, options, request);
      }
      public virtual grpc::AsyncUnaryCall<global::Google.Protobuf.WellKnownTypes.Empty> ClearSubscriptionsAsync(global::Google.Protobuf.WellKnownTypes.Empty request, grpc::Metadata headers = null, global::System.DateTime? deadline = null, global::System.Threading.CancellationToken cancellationToken = default(global::System.Threading.CancellationToken))
      {
        return ClearSubscriptionsAsync(request, new grpc::CallOptions(headers, deadline, cancellationToken));
      }
      public virtual grpc::AsyncUnaryCall<global::Google.Protobuf.WellKnownTypes.Empty> ClearSubscriptionsAsync(global::Google.Protobuf.WellKnownTypes.Empty request, grpc::CallOptions options)
      {
        return CallInvoker.AsyncUnaryCall(__Method_ClearSubscriptions, null, options, request);
      }
      public virtual global::be.cyladex.g3.proto.endpoints.CurrentDeviceAddressesStateUpdateResponse RemoveSubscriptions(global::be.cyladex.g3.proto.endpoints.RemoveSubscriptionsRequest request, grpc::Metadata headers = null, global::System.DateTime? deadline = null, global::System.Threading.CancellationToken cancellationToken = default(global::System.Threading.CancellationToken))
      {
        return RemoveSubscriptions(request, new grpc::CallOptions(headers, deadline, cancellationToken));
      }
      public virtual global::be.cyladex.g3.proto.endpoints.CurrentDeviceAddressesStateUpdateResponse RemoveSubscriptions(global::be.cyladex.g3.proto.endpoints.RemoveSubscriptionsRequest request, grpc::CallOptions options)
      {
        return CallInvoker.BlockingUnaryCall(__Method_RemoveSubscriptions, null, options, request);
      }
      public virtual grpc::AsyncUnaryCall<global::be.cyladex.g3.proto.endpoints.CurrentDeviceAddressesStateUpdateResponse> RemoveSubscriptionsAsync(global::be.cyladex.g3.proto.endpoints.RemoveSubscriptionsRequest request, grpc::Metadata headers = null, global::System.DateTime? deadline = null, global::System.Threading.CancellationToken cancellationToken = default(global::System.Threading.CancellationToken))
      {
        return RemoveSubscriptionsAsync(request, new grpc::CallOptions(headers, deadline, cancellationToken));
      }
      public virtual grpc::AsyncUnaryCall<global::be.cyladex.g3.proto.endpoints.CurrentDeviceAddressesStateUpdateResponse> RemoveSubscriptionsAsync(global::be.cyladex.g3.proto.endpoints.RemoveSubscriptionsRequest request, grpc::CallOptions options)
      {
        return CallInvoker.AsyncUnaryCall(__Method_RemoveSubscriptions, null, options, request);
      }
      public virtual global::be.cyladex.g3.proto.endpoints.CurrentDeviceAddressesStateUpdateResponse RemoveSubscription(global::be.cyladex.g3.proto.endpoints.DeviceAddress request, grpc::Metadata headers = null, global::System.DateTime? deadline = null, global::System.Threading.CancellationToken cancellationToken = default(global::System.Threading.CancellationToken))
      {
        return RemoveSubscription(request, new grpc::CallOptions(headers, deadline, cancellationToken));
      }
      public virtual global::be.cyladex.g3.proto.endpoints.CurrentDeviceAddressesStateUpdateResponse RemoveSubscription(global::be.cyladex.g3.proto.endpoints.DeviceAddress request, grpc::CallOptions options)
      {
        return CallInvoker.BlockingUnaryCall(__Method_RemoveSubscription, null, options, request);
      }
      public virtual grpc::AsyncUnaryCall<global::be.cyladex.g3.proto.endpoints.CurrentDeviceAddressesStateUpdateResponse> RemoveSubscriptionAsync(global::be.cyladex.g3.proto.endpoints.DeviceAddress request, grpc::Metadata headers = null, global::System.DateTime? deadline = null, global::System.Threading.CancellationToken cancellationToken = default(global::System.Threading.CancellationToken))
      {
        return RemoveSubscriptionAsync(request, new grpc::CallOptions(headers, deadline, cancellationToken));
      }
      public virtual grpc::AsyncUnaryCall<global::be.cyladex.g3.proto.endpoints.CurrentDeviceAddressesStateUpdateResponse> RemoveSubscriptionAsync(global::be.cyladex.g3.proto.endpoints.DeviceAddress request, grpc::CallOptions options)
      {
        return CallInvoker.AsyncUnaryCall(__Method_RemoveSubscription, null, options, request);
      }
      public virtual global::be.cyladex.g3.proto.endpoints.CurrentDeviceAddressesStateUpdateResponse AddSubscriptions(global::be.cyladex.g3.proto.endpoints.AddSubscriptionsRequest request, grpc::Metadata headers = null, global::System.DateTime? deadline = null, global::System.Threading.CancellationToken cancellationToken = default(global::System.Threading.CancellationToken))
      {
        return AddSubscriptions(request, new grpc::CallOptions(headers, deadline, cancellationToken));
      }
      public virtual global::be.cyladex.g3.proto.endpoints.CurrentDeviceAddressesStateUpdateResponse AddSubscriptions(global::be.cyladex.g3.proto.endpoints.AddSubscriptionsRequest request, grpc::CallOptions options)
      {
        return CallInvoker.BlockingUnaryCall(__Method_AddSubscriptions, null, options, request);
      }
      public virtual grpc::AsyncUnaryCall<global::be.cyladex.g3.proto.endpoints.CurrentDeviceAddressesStateUpdateResponse> AddSubscriptionsAsync(global::be.cyladex.g3.proto.endpoints.AddSubscriptionsRequest request, grpc::Metadata headers = null, global::System.DateTime? deadline = null, global::System.Threading.CancellationToken cancellationToken = default(global::System.Threading.CancellationToken))
      {
        return AddSubscriptionsAsync(request, new grpc::CallOptions(headers, deadline, cancellationToken));
      }
      public virtual grpc::AsyncUnaryCall<global::be.cyladex.g3.proto.endpoints.CurrentDeviceAddressesStateUpdateResponse> AddSubscriptionsAsync(global::be.cyladex.g3.proto.endpoints.AddSubscriptionsRequest request, grpc::CallOptions options)
      {
        return CallInvoker.AsyncUnaryCall(__Method_AddSubscriptions, null, options, request);
      }
      public virtual global::be.cyladex.g3.proto.endpoints.CurrentDeviceAddressesStateUpdateResponse AddSubscription(global::be.cyladex.g3.proto.endpoints.DeviceAddress request, grpc::Metadata headers = null, global::System.DateTime? deadline = null, global::System.Threading.CancellationToken cancellationToken = default(global::System.Threading.CancellationToken))
      {
        return AddSubscription(request, new grpc::CallOptions(headers, deadline, cancellationToken));
      }
      public virtual global::be.cyladex.g3.proto.endpoints.CurrentDeviceAddressesStateUpdateResponse AddSubscription(global::be.cyladex.g3.proto.endpoints.DeviceAddress request, grpc::CallOptions options)
      {
        return CallInvoker.BlockingUnaryCall(__Method_AddSubscription, null, options, request);
      }
      public virtual grpc::AsyncUnaryCall<global::be.cyladex.g3.proto.endpoints.CurrentDeviceAddressesStateUpdateResponse> AddSubscriptionAsync(global::be.cyladex.g3.proto.endpoints.DeviceAddress request, grpc::Metadata headers = null, global::System.DateTime? deadline = null, global::System.Threading.CancellationToken cancellationToken = default(global::System.Threading.CancellationToken))
      {
        return AddSubscriptionAsync(request, new grpc::CallOptions(headers, deadline, cancellationToken));
      }
      public virtual grpc::AsyncUnaryCall<global::be.cyladex.g3.proto.endpoints.CurrentDeviceAddressesStateUpdateResponse> AddSubscriptionAsync(global::be.cyladex.g3.proto.endpoints.DeviceAddress request, grpc::CallOptions options)
      {
        return CallInvoker.AsyncUnaryCall(__Method_AddSubscription, null, options, request);
      }
      public virtual global::be.cyladex.g3.proto.endpoints.CurrentDeviceAddressesStateUpdateResponse SetSubscriptions(global::be.cyladex.g3.proto.endpoints.Subscriptions request, grpc::Metadata headers = null, global::System.DateTime? deadline = null, global::System.Threading.CancellationToken cancellationToken = default(global::System.Threading.CancellationToken))
      {
        return SetSubscriptions(request, new grpc::CallOptions(headers, deadline, cancellationToken));
      }
      public virtual global::be.cyladex.g3.proto.endpoints.CurrentDeviceAddressesStateUpdateResponse SetSubscriptions(global::be.cyladex.g3.proto.endpoints.Subscriptions request, grpc::CallOptions options)
      {
        return CallInvoker.BlockingUnaryCall(__Method_SetSubscriptions, null, options, request);
      }
      public virtual grpc::AsyncUnaryCall<global::be.cyladex.g3.proto.endpoints.CurrentDeviceAddressesStateUpdateResponse> SetSubscriptionsAsync(global::be.cyladex.g3.proto.endpoints.Subscriptions request, grpc::Metadata headers = null, global::System.DateTime? deadline = null, global::System.Threading.CancellationToken cancellationToken = default(global::System.Threading.CancellationToken))
      {
        return SetSubscriptionsAsync(request, new grpc::CallOptions(headers, deadline, cancellationToken));
      }
      public virtual grpc::AsyncUnaryCall<global::be.cyladex.g3.proto.endpoints.CurrentDeviceAddressesStateUpdateResponse> SetSubscriptionsAsync(global::be.cyladex.g3.proto.endpoints.Subscriptions request, grpc::CallOptions options)
      {
        return CallInvoker.AsyncUnaryCall(__Method_SetSubscriptions, null, options, request);
      }
      public virtual grpc::AsyncServerStreamingCall<global::Google.Protobuf.WellKnownTypes.Any> Listen(global::be.cyladex.g3.proto.endpoints.Subscriptions request, grpc::Metadata headers = null, global::System.DateTime? deadline = null, global::System.Threading.CancellationToken cancellationToken = default(global::System.Threading.CancellationToken))
      {
        return Listen(request, new grpc::CallOptions(headers, deadline, cancellationToken));
      }
      public virtual grpc::AsyncServerStreamingCall<global::Google.Protobuf.WellKnownTypes.Any> Listen(global::be.cyladex.g3.proto.endpoints.Subscriptions request, grpc::CallOptions options)
      {
        return CallInvoker.AsyncServerStreamingCall(__Method_Listen, null, options, request);
      }
      protected override StateUpdateServiceClient NewInstance(ClientBaseConfiguration configuration)
      {
        return new StateUpdateServiceClient(configuration);
      }
    }
    public static grpc::ServerServiceDefinition BindService(StateUpdateServiceBase serviceImpl)
    {
      return grpc::ServerServiceDefinition.CreateBuilder()
          .AddMethod(__Method_GetStates, serviceImpl.GetStates)
          .AddMethod(__Method_ClearSubscriptions, serviceImpl.ClearSubscriptions)
          .AddMethod(__Method_RemoveSubscriptions, serviceImpl.RemoveSubscriptions)
          .AddMethod(__Method_RemoveSubscription, serviceImpl.RemoveSubscription)
          .AddMethod(__Method_AddSubscriptions, serviceImpl.AddSubscriptions)
          .AddMethod(__Method_AddSubscription, serviceImpl.AddSubscription)
          .AddMethod(__Method_SetSubscriptions, serviceImpl.SetSubscriptions)
          .AddMethod(__Method_Listen, serviceImpl.Listen).Build();
    }
    public static void BindService(grpc::ServiceBinderBase serviceBinder, StateUpdateServiceBase serviceImpl)
    {
      serviceBinder.AddMethod(__Method_GetStates, serviceImpl == null ? null : new grpc::UnaryServerMethod<global::be.cyladex.g3.proto.endpoints.GetStateRequest, global::be.cyladex.g3.proto.endpoints.GetStateResponse>(serviceImpl.GetStates));
      serviceBinder.AddMethod(__Method_ClearSubscriptions, serviceImpl == null ? null : new grpc::UnaryServerMethod<global::Google.Protobuf.WellKnownTypes.Empty, global::Google.Protobuf.WellKnownTypes.Empty>(serviceImpl.ClearSubscriptions));
      serviceBinder.AddMethod(__Method_RemoveSubscriptions, serviceImpl == null ? null : new grpc::UnaryServerMethod<global::be.cyladex.g3.proto.endpoints.RemoveSubscriptionsRequest, global::be.cyladex.g3.proto.endpoints.CurrentDeviceAddressesStateUpdateResponse>(serviceImpl.RemoveSubscriptions));
      serviceBinder.AddMethod(__Method_RemoveSubscription, serviceImpl == null ? null : new grpc::UnaryServerMethod<global::be.cyladex.g3.proto.endpoints.DeviceAddress, global::be.cyladex.g3.proto.endpoints.CurrentDeviceAddressesStateUpdateResponse>(serviceImpl.RemoveSubscription));
      serviceBinder.AddMethod(__Method_AddSubscriptions, serviceImpl == null ? null : new grpc::UnaryServerMethod<global::be.cyladex.g3.proto.endpoints.AddSubscriptionsRequest, global::be.cyladex.g3.proto.endpoints.CurrentDeviceAddressesStateUpdateResponse>(serviceImpl.AddSubscriptions));
      serviceBinder.AddMethod(__Method_AddSubscription, serviceImpl == null ? null : new grpc::UnaryServerMethod<global::be.cyladex.g3.proto.endpoints.DeviceAddress, global::be.cyladex.g3.proto.endpoints.CurrentDeviceAddressesStateUpdateResponse>(serviceImpl.AddSubscription));
      serviceBinder.AddMethod(__Method_SetSubscriptions, serviceImpl == null ? null : new grpc::UnaryServerMethod<global::be.cyladex.g3.proto.endpoints.Subscriptions, global::be.cyladex.g3.proto.endpoints.CurrentDeviceAddressesStateUpdateResponse>(serviceImpl.SetSubscriptions));
      serviceBinder.AddMethod(__Method_Listen, serviceImpl == null ? null : new grpc::ServerStreamingServerMethod<global::be.cyladex.g3.proto.endpoints.Subscriptions, global::Google.Protobuf.WellKnownTypes.Any>(serviceImpl.Listen));
    }
  }

}

#endregion Designer generated code
