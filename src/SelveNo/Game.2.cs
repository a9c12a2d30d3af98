/*
 * Defines four small protobuf messages: HeartBeat carries an unsigned frame time, HeartBeatBack
 * carries nothing, NotifyOppState carries an online flag, and RequestDefaultUserName carries a
 * user-name string. Each message with a field stores it as field number 1. On write it skips that
 * field when it holds its default value (0, false or empty). MergeFrom(CodedInputStream) reads it
 * back, and a later occurrence overwrites an earlier one. Three of the classes carry a MessageId
 * attribute with an OPCODE_GAME value. Equality and hashing look only at the stored field.
 */
#pragma warning disable 1591, 0612, 3021
#region Designer generated code

using pb = global::Google.Protobuf;
using pbc = global::Google.Protobuf.Collections;
using pbr = global::Google.Protobuf.Reflection;
using scg = global::System.Collections.Generic;
namespace SelveNo {
#region Messages
/// <summary>
/// The attribute argument ties this class to the OpHeartBeat value of OPCODE_GAME.
/// </summary>
[global::echoserver.Attributes.MessageId(OPCODE_GAME.OpHeartBeat)]
public sealed class HeartBeat : pb::IMessage<HeartBeat> {
  private static readonly pb::MessageParser<HeartBeat> _parser = new pb::MessageParser<HeartBeat>(() => new HeartBeat());

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
  public HeartBeat() {
  }

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
  public HeartBeat(HeartBeat other) : this() {
    // Copying the value is a full clone, as the message holds no references.
    currentFrameTime_ = other.currentFrameTime_;
  }

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
  public static pb::MessageParser<HeartBeat> Parser { get { return _parser; } }

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
  public static pbr::MessageDescriptor Descriptor {
    // Index 89 in GameReflection's message list; each following class takes the next index.
    get { return global::SelveNo.GameReflection.Descriptor.MessageTypes[89]; }
  }

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
  pbr::MessageDescriptor pb::IMessage.Descriptor {
    get { return Descriptor; }
  }

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
  public HeartBeat Clone() {
    return new HeartBeat(this);
  }

  /// <summary>Field number for the "currentFrameTime" field.</summary>
  public const int CurrentFrameTimeFieldNumber = 1;
  /// <summary>
  /// Defaults to 0, which is also the value that is never put on the wire.
  /// </summary>
  private uint currentFrameTime_;
  [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
  public uint CurrentFrameTime {
    get { return currentFrameTime_; }
    set {
      currentFrameTime_ = value;
    }
  }

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
  public override bool Equals(object other) {
    return Equals(other as HeartBeat);
  }

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
  public bool Equals(HeartBeat other) {
    if (ReferenceEquals(other, null)) {
      return false;
    }
    if (ReferenceEquals(other, this)) {
      return true;
    }
    // Comparing this field alone suffices, since it is the message's only state.
    if (CurrentFrameTime != other.CurrentFrameTime) return false;
    return true;
  }

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
  public override int GetHashCode() {
    int hash = 1;
    // Skipping the default keeps a zero-time beat at hash 1, the same as a new instance, matching
    // Equals.
    if (CurrentFrameTime != 0) hash ^= CurrentFrameTime.GetHashCode();
    return hash;
  }

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
  public override string ToString() {
    return pb::JsonFormatter.ToDiagnosticString(this);
  }

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
  public void WriteTo(pb::CodedOutputStream output) {
    if (CurrentFrameTime != 0) {
      // Tag 8 is field 1 with wire type 0 (varint): (1 << 3) | 0.
      output.WriteRawTag(8);
      output.WriteUInt32(CurrentFrameTime);
    }
  }

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
  public int CalculateSize() {
    int size = 0;
    if (CurrentFrameTime != 0) {
      // One tag byte plus the varint length: 300 needs 9 bits, so two varint bytes and three bytes
      // in all; a value of 0 counts 0, matching WriteTo.
      size += 1 + pb::CodedOutputStream.ComputeUInt32Size(CurrentFrameTime);
    }
    return size;
  }

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
  public void MergeFrom(HeartBeat other) {
    if (other == null) {
      return;
    }
    // A zero in other cannot clear a value already set here, because zero is treated as absent.
    if (other.CurrentFrameTime != 0) {
      CurrentFrameTime = other.CurrentFrameTime;
    }
  }

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
  public void MergeFrom(pb::CodedInputStream input) {
    uint tag;
    while ((tag = input.ReadTag()) != 0) {
      switch(tag) {
        default:
          // Unknown fields are skipped, so input with extra fields still yields the frame time.
          input.SkipLastField();
          break;
        case 8: {
          // If field 1 appears more than once, the last value read wins.
          CurrentFrameTime = input.ReadUInt32();
          break;
        }
      }
    }
  }

}

/// <summary>
/// Carries no fields; its content is only its type and the OpHeartBeatBack attribute value.
/// </summary>
[global::echoserver.Attributes.MessageId(OPCODE_GAME.OpHeartBeatBack)]
public sealed class HeartBeatBack : pb::IMessage<HeartBeatBack> {
  private static readonly pb::MessageParser<HeartBeatBack> _parser = new pb::MessageParser<HeartBeatBack>(() => new HeartBeatBack());

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
  public HeartBeatBack() {
  }

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
  public HeartBeatBack(HeartBeatBack other) : this() {
  }

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
  public static pb::MessageParser<HeartBeatBack> Parser { get { return _parser; } }

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
  public static pbr::MessageDescriptor Descriptor {
    get { return global::SelveNo.GameReflection.Descriptor.MessageTypes[90]; }
  }

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
  pbr::MessageDescriptor pb::IMessage.Descriptor {
    get { return Descriptor; }
  }

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
  public HeartBeatBack Clone() {
    return new HeartBeatBack(this);
  }

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
  public override bool Equals(object other) {
    return Equals(other as HeartBeatBack);
  }

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
  public bool Equals(HeartBeatBack other) {
    if (ReferenceEquals(other, null)) {
      return false;
    }
    if (ReferenceEquals(other, this)) {
      return true;
    }
    // With no fields, any two non-null instances compare equal.
    return true;
  }

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
  public override int GetHashCode() {
    int hash = 1;
    // Always 1, consistent with every instance being equal.
    return hash;
  }

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
  public override string ToString() {
    return pb::JsonFormatter.ToDiagnosticString(this);
  }

  /// <summary>
  /// Writes nothing, so the encoded message is zero bytes long and CalculateSize returns 0.
  /// </summary>
  [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
  public void WriteTo(pb::CodedOutputStream output) {
  }

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
  public int CalculateSize() {
    int size = 0;
    return size;
  }

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
  public void MergeFrom(HeartBeatBack other) {
    if (other == null) {
      return;
    }
  }

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
  public void MergeFrom(pb::CodedInputStream input) {
    uint tag;
    // Every tag falls through to default and is skipped, so any input decodes to the same empty
    // message while the stream is still read to its end.
    while ((tag = input.ReadTag()) != 0) {
      switch(tag) {
        default:
          input.SkipLastField();
          break;
      }
    }
  }

}

/// <summary>
///通知客户端当前用户状态
/// </summary>
public sealed class NotifyOppState : pb::IMessage<NotifyOppState> {
  private static readonly pb::MessageParser<NotifyOppState> _parser = new pb::MessageParser<NotifyOppState>(() => new NotifyOppState());

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
  public NotifyOppState() {
  }

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
  public NotifyOppState(NotifyOppState other) : this() {
    // A value copy is a full clone, as the flag is the only state.
    isOnline_ = other.isOnline_;
  }

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
  public static pb::MessageParser<NotifyOppState> Parser { get { return _parser; } }

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
  public static pbr::MessageDescriptor Descriptor {
    get { return global::SelveNo.GameReflection.Descriptor.MessageTypes[91]; }
  }

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
  pbr::MessageDescriptor pb::IMessage.Descriptor {
    get { return Descriptor; }
  }

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
  public NotifyOppState Clone() {
    return new NotifyOppState(this);
  }

  /// <summary>Field number for the "isOnline" field.</summary>
  public const int IsOnlineFieldNumber = 1;
  /// <summary>
  /// false is the default and is never encoded.
  /// </summary>
  private bool isOnline_;
  [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
  public bool IsOnline {
    get { return isOnline_; }
    set {
      isOnline_ = value;
    }
  }

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
  public override bool Equals(object other) {
    return Equals(other as NotifyOppState);
  }

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
  public bool Equals(NotifyOppState other) {
    if (ReferenceEquals(other, null)) {
      return false;
    }
    if (ReferenceEquals(other, this)) {
      return true;
    }
    if (IsOnline != other.IsOnline) return false;
    return true;
  }

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
  public override int GetHashCode() {
    int hash = 1;
    // A false flag leaves the hash at 1, equal to a new instance.
    if (IsOnline != false) hash ^= IsOnline.GetHashCode();
    return hash;
  }

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
  public override string ToString() {
    return pb::JsonFormatter.ToDiagnosticString(this);
  }

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
  public void WriteTo(pb::CodedOutputStream output) {
    if (IsOnline != false) {
      output.WriteRawTag(8);
      // WriteBool emits a single varint byte, 1 for true.
      output.WriteBool(IsOnline);
    }
  }

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
  public int CalculateSize() {
    int size = 0;
    if (IsOnline != false) {
      // Tag byte plus one value byte, so true encodes in 2 bytes and false in 0.
      size += 1 + 1;
    }
    return size;
  }

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
  public void MergeFrom(NotifyOppState other) {
    if (other == null) {
      return;
    }
    // Merging cannot turn the flag back to false, since false in other counts as unset.
    if (other.IsOnline != false) {
      IsOnline = other.IsOnline;
    }
  }

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
  public void MergeFrom(pb::CodedInputStream input) {
    uint tag;
    while ((tag = input.ReadTag()) != 0) {
      switch(tag) {
        default:
          input.SkipLastField();
          break;
        case 8: {
          // A repeated field 1 overwrites the flag, so the last value read is kept.
          IsOnline = input.ReadBool();
          break;
        }
      }
    }
  }

}

/// <summary>
///客户端请求推荐的连击名字
/// </summary>
[global::echoserver.Attributes.MessageId(OPCODE_GAME.OpRequestDefaultName)]
public sealed class RequestDefaultUserName : pb::IMessage<RequestDefaultUserName> {
  private static readonly pb::MessageParser<RequestDefaultUserName> _parser = new pb::MessageParser<RequestDefaultUserName>(() => new RequestDefaultUserName());

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
  public RequestDefaultUserName() {
  }

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
  public RequestDefaultUserName(RequestDefaultUserName other) : this() {
    userName_ = other.userName_;
  }

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
  public static pb::MessageParser<RequestDefaultUserName> Parser { get { return _parser; } }

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
  public static pbr::MessageDescriptor Descriptor {
    get { return global::SelveNo.GameReflection.Descriptor.MessageTypes[92]; }
  }

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
  pbr::MessageDescriptor pb::IMessage.Descriptor {
    get { return Descriptor; }
  }

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
  public RequestDefaultUserName Clone() {
    return new RequestDefaultUserName(this);
  }

  /// <summary>Field number for the "userName" field.</summary>
  public const int UserNameFieldNumber = 1;
  /// <summary>
  /// Starts as an empty string rather than null, so the Length checks below never meet a null.
  /// </summary>
  private string userName_ = "";
  [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
  public string UserName {
    get { return userName_; }
    set {
      // CheckNotNull throws ArgumentNullException for null, keeping the non-null rule; to clear
      // the name, assign an empty string.
      userName_ = pb::ProtoPreconditions.CheckNotNull(value, "value");
    }
  }

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
  public override bool Equals(object other) {
    return Equals(other as RequestDefaultUserName);
  }

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
  public bool Equals(RequestDefaultUserName other) {
    if (ReferenceEquals(other, null)) {
      return false;
    }
    if (ReferenceEquals(other, this)) {
      return true;
    }
    // String comparison is ordinal and case-sensitive, so "A" and "a" differ.
    if (UserName != other.UserName) return false;
    return true;
  }

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
  public override int GetHashCode() {
    int hash = 1;
    // An empty name leaves the hash at 1, matching a new instance.
    if (UserName.Length != 0) hash ^= UserName.GetHashCode();
    return hash;
  }

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
  public override string ToString() {
    return pb::JsonFormatter.ToDiagnosticString(this);
  }

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
  public void WriteTo(pb::CodedOutputStream output) {
    if (UserName.Length != 0) {
      // Tag 10 is field 1 with wire type 2: a length-prefixed UTF-8 string.
      output.WriteRawTag(10);
      output.WriteString(UserName);
    }
  }

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
  public int CalculateSize() {
    int size = 0;
    if (UserName.Length != 0) {
      // For "abc", ComputeStringSize gives 1 length byte + 3 data bytes = 4, plus 1 tag byte = 5.
      size += 1 + pb::CodedOutputStream.ComputeStringSize(UserName);
    }
    return size;
  }

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
  public void MergeFrom(RequestDefaultUserName other) {
    if (other == null) {
      return;
    }
    // An empty name in other leaves the current name unchanged.
    if (other.UserName.Length != 0) {
      UserName = other.UserName;
    }
  }

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
  public void MergeFrom(pb::CodedInputStream input) {
    uint tag;
    while ((tag = input.ReadTag()) != 0) {
      switch(tag) {
        default:
          input.SkipLastField();
          break;
        case 10: {
          // ReadString decodes the UTF-8 bytes; a repeated field 1 replaces the earlier name.
          UserName = input.ReadString();
          break;
        }
      }
    }
  }

}

#endregion
}

#endregion Designer generated code
