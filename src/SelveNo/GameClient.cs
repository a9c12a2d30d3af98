// The messages of gameClient.proto (entries 0 to 7) that index.cs lacks, generated from the descriptor there.
#pragma warning disable 1591, 0612, 3021
#region Designer generated code

using pb = global::Google.Protobuf;
using pbc = global::Google.Protobuf.Collections;
using pbr = global::Google.Protobuf.Reflection;
using scg = global::System.Collections.Generic;
namespace SelveNo {

  /// <summary>
  /// Tags the class with OPCODE_GAME.MsgBallCollideInside. The class holds who (an Etype), where (a
  /// string) and a list of hit-point floats, and handles its own encoding, decoding, copying and
  /// comparison.
  /// </summary>
  [global::echoserver.Attributes.MessageId(OPCODE_GAME.MsgBallCollideInside)]
  public sealed class BallCollideInsideMsg : pb::IMessage<BallCollideInsideMsg> {
    /// <summary>
    /// One shared parser whose factory makes a fresh empty message for each parse, so every parse
    /// fills a new instance rather than one already in use.
    /// </summary>
    private static readonly pb::MessageParser<BallCollideInsideMsg> _parser = new pb::MessageParser<BallCollideInsideMsg>(() => new BallCollideInsideMsg());
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public static pb::MessageParser<BallCollideInsideMsg> Parser { get { return _parser; } }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public static pbr::MessageDescriptor Descriptor {
      // Entry 0 of the file descriptor's message list. The index must match this message's place
      // in the schema, or reflection and the JSON text from ToString describe the wrong message.
      get { return global::SelveNo.GameClientReflection.Descriptor.MessageTypes[0]; }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    pbr::MessageDescriptor pb::IMessage.Descriptor {
      // The interface's Descriptor returns the same static descriptor, so reflection through
      // IMessage and through the type see one message description.
      get { return Descriptor; }
    }

    /// <summary>
    /// Starts with who 0, where "" and an empty hit-point list, the same state the parser begins
    /// from.
    /// </summary>
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public BallCollideInsideMsg() {
    }

    /// <summary>
    /// who_ and where_ are taken as they are, and a string cannot change in place. The hit-point
    /// list is cloned, so later edits to one message's list leave the other's alone.
    /// </summary>
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public BallCollideInsideMsg(BallCollideInsideMsg other) : this() {
      who_ = other.who_;
      where_ = other.where_;
      hitPoint_ = other.hitPoint_.Clone();
    }

    /// <summary>
    /// Goes through the copy constructor, so the clone gets its own hit-point list.
    /// </summary>
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public BallCollideInsideMsg Clone() {
      return new BallCollideInsideMsg(this);
    }

    /// <summary>Field number for the "who" field.</summary>
    public const int WhoFieldNumber = 1;
    /// <summary>
    /// Starts at enum value 0, which WriteTo, CalculateSize and MergeFrom treat as unset and leave
    /// out.
    /// </summary>
    private global::SelveNo.Etype who_ = 0;
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public global::SelveNo.Etype Who {
      get { return who_; }
      set {
        who_ = value;
      }
    }

    /// <summary>Field number for the "where" field.</summary>
    public const int WhereFieldNumber = 2;
    /// <summary>
    /// Starts as "" and the setter throws ArgumentNullException on null, so the code below can read
    /// Where.Length without a null check.
    /// </summary>
    private string where_ = "";
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public string Where {
      get { return where_; }
      set {
        where_ = pb::ProtoPreconditions.CheckNotNull(value, "value");
      }
    }

    /// <summary>Field number for the "HitPoint" field.</summary>
    public const int HitPointFieldNumber = 3;
    /// <summary>
    /// Tag 26 is field 3 with wire type 2 (3 &lt;&lt; 3 | 2 = 26), so the list is written packed:
    /// one tag, one length, then 4 bytes per float.
    /// </summary>
    private static readonly pb::FieldCodec<float> _repeated_hitPoint__codec
        = pb::FieldCodec.ForFloat(26);
    /// <summary>
    /// Readonly with only a getter, so callers add to or clear this one list but cannot replace it.
    /// The codec, Equals and the copy logic all work on this list.
    /// </summary>
    private readonly pbc::RepeatedField<float> hitPoint_ = new pbc::RepeatedField<float>();
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public pbc::RepeatedField<float> HitPoint {
      get { return hitPoint_; }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public override bool Equals(object other) {
      return Equals(other as BallCollideInsideMsg);
    }

    /// <summary>
    /// Null is never equal and the same instance always is. Otherwise who, where and the hit-point
    /// list must all match, the list element by element and in order.
    /// </summary>
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public bool Equals(BallCollideInsideMsg other) {
      if (ReferenceEquals(other, null)) {
        return false;
      }
      if (ReferenceEquals(other, this)) {
        return true;
      }
      if (Who != other.Who) return false;
      if (Where != other.Where) return false;
      if(!hitPoint_.Equals(other.hitPoint_)) return false;
      return true;
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public override int GetHashCode() {
      // Starts at 1 and XORs in who and where only when they are not default, plus the list's
      // hash. Equal messages therefore hash alike.
      int hash = 1;
      if (Who != 0) hash ^= Who.GetHashCode();
      if (Where.Length != 0) hash ^= Where.GetHashCode();
      hash ^= hitPoint_.GetHashCode();
      return hash;
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public override string ToString() {
      // Builds JSON text from the descriptor, for logs and debugging, not for the wire.
      return pb::JsonFormatter.ToDiagnosticString(this);
    }

    /// <summary>
    /// Fields go out in field-number order and default values are skipped. Example: who set to
    /// (Etype)2, where = "a" and no hit points give the five bytes 08 02 12 01 61.
    /// </summary>
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public void WriteTo(pb::CodedOutputStream output) {
      if (Who != 0) {
        output.WriteRawTag(8);
        output.WriteEnum((int) Who);
      }
      if (Where.Length != 0) {
        output.WriteRawTag(18);
        output.WriteString(Where);
      }
      // An empty list writes nothing. Three floats write 1A 0C and then twelve bytes, 14 bytes in
      // all.
      hitPoint_.WriteTo(output, _repeated_hitPoint__codec);
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public int CalculateSize() {
      // The result must match WriteTo byte for byte, since Google.Protobuf sizes its output
      // buffers and length prefixes from it. Each "1 +" is the tag, which is one byte because
      // field numbers 1 to 15 encode in a single byte.
      int size = 0;
      if (Who != 0) {
        size += 1 + pb::CodedOutputStream.ComputeEnumSize((int) Who);
      }
      if (Where.Length != 0) {
        size += 1 + pb::CodedOutputStream.ComputeStringSize(Where);
      }
      // Adds the packed list's tag, length prefix and 4 bytes per float, or 0 when the list is
      // empty. Three floats add 14.
      size += hitPoint_.CalculateSize(_repeated_hitPoint__codec);
      return size;
    }

    /// <summary>
    /// Null merges nothing. Scalars are overwritten only when the other side holds a non-default
    /// value, so a merge cannot reset who to 0 or where to "". Hit points are appended: [1, 2]
    /// merged with [3] gives [1, 2, 3].
    /// </summary>
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public void MergeFrom(BallCollideInsideMsg other) {
      if (other == null) {
        return;
      }
      if (other.Who != 0) {
        Who = other.Who;
      }
      if (other.Where.Length != 0) {
        Where = other.Where;
      }
      hitPoint_.Add(other.hitPoint_);
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public void MergeFrom(pb::CodedInputStream input) {
      uint tag;
      // Reads tags until ReadTag returns 0 at the end of the input. A scalar field seen twice
      // keeps its last value, while list entries keep accumulating.
      while ((tag = input.ReadTag()) != 0) {
        switch(tag) {
          default:
            // Unknown fields are skipped and not stored anywhere. Extra fields from a newer sender
            // do not break parsing, but they are gone if this message is written again.
            input.SkipLastField();
            break;
          case 8: {
            // Assigned straight to the field after a cast. An integer with no named Etype member
            // is kept as a plain number rather than rejected.
            who_ = (global::SelveNo.Etype) input.ReadEnum();
            break;
          }
          case 18: {
            // Goes through the setter. ReadString returns a string, never null, so the setter's
            // null check passes.
            Where = input.ReadString();
            break;
          }
          // Tag 29 is field 3 as a single fixed32 float (3 << 3 | 5 = 29), and 26 is the packed
          // form. Both are accepted, so either sender layout parses to the same list.
          case 29:
          case 26: {
            hitPoint_.AddEntriesFrom(input, _repeated_hitPoint__codec);
            break;
          }
        }
      }
    }

  }

  /// <summary>
  /// Tags the class with OPCODE_GAME.MsgBallCollideEdge. It has the same shape as the inside
  /// message but without where, so the hit points sit in field 2.
  /// </summary>
  [global::echoserver.Attributes.MessageId(OPCODE_GAME.MsgBallCollideEdge)]
  public sealed class BallCollideEdgeMsg : pb::IMessage<BallCollideEdgeMsg> {
    private static readonly pb::MessageParser<BallCollideEdgeMsg> _parser = new pb::MessageParser<BallCollideEdgeMsg>(() => new BallCollideEdgeMsg());
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public static pb::MessageParser<BallCollideEdgeMsg> Parser { get { return _parser; } }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public static pbr::MessageDescriptor Descriptor {
      // Entry 1 of the file's message list.
      get { return global::SelveNo.GameClientReflection.Descriptor.MessageTypes[1]; }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    pbr::MessageDescriptor pb::IMessage.Descriptor {
      get { return Descriptor; }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public BallCollideEdgeMsg() {
    }

    /// <summary>
    /// Copies who and clones the hit-point list, so the two messages do not share a list.
    /// </summary>
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public BallCollideEdgeMsg(BallCollideEdgeMsg other) : this() {
      who_ = other.who_;
      hitPoint_ = other.hitPoint_.Clone();
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public BallCollideEdgeMsg Clone() {
      return new BallCollideEdgeMsg(this);
    }

    /// <summary>Field number for the "who" field.</summary>
    public const int WhoFieldNumber = 1;
    private global::SelveNo.Etype who_ = 0;
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public global::SelveNo.Etype Who {
      get { return who_; }
      set {
        who_ = value;
      }
    }

    /// <summary>Field number for the "HitPoint" field.</summary>
    public const int HitPointFieldNumber = 2;
    /// <summary>
    /// Tag 18 here is field 2 with wire type 2 (2 &lt;&lt; 3 | 2 = 18). In BallCollideInsideMsg the
    /// same byte marks the where string, so bytes of one type must not be parsed as the other.
    /// </summary>
    private static readonly pb::FieldCodec<float> _repeated_hitPoint__codec
        = pb::FieldCodec.ForFloat(18);
    private readonly pbc::RepeatedField<float> hitPoint_ = new pbc::RepeatedField<float>();
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public pbc::RepeatedField<float> HitPoint {
      get { return hitPoint_; }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public override bool Equals(object other) {
      return Equals(other as BallCollideEdgeMsg);
    }

    /// <summary>
    /// Compares who and the hit-point list in order. Null is never equal and the same instance
    /// always is.
    /// </summary>
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public bool Equals(BallCollideEdgeMsg other) {
      if (ReferenceEquals(other, null)) {
        return false;
      }
      if (ReferenceEquals(other, this)) {
        return true;
      }
      if (Who != other.Who) return false;
      if(!hitPoint_.Equals(other.hitPoint_)) return false;
      return true;
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public override int GetHashCode() {
      // The same scheme as the inside message: start at 1, XOR in who only when it is not 0, then
      // the list's hash.
      int hash = 1;
      if (Who != 0) hash ^= Who.GetHashCode();
      hash ^= hitPoint_.GetHashCode();
      return hash;
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public override string ToString() {
      return pb::JsonFormatter.ToDiagnosticString(this);
    }

    /// <summary>
    /// Example: who set to (Etype)1 and one hit point give 08 01 12 04 and then the float's four
    /// bytes, eight bytes in all. An all-default message writes nothing.
    /// </summary>
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public void WriteTo(pb::CodedOutputStream output) {
      if (Who != 0) {
        output.WriteRawTag(8);
        output.WriteEnum((int) Who);
      }
      hitPoint_.WriteTo(output, _repeated_hitPoint__codec);
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public int CalculateSize() {
      // For the example above this gives 2 for who plus 6 for the packed list, 8 in all, matching
      // WriteTo.
      int size = 0;
      if (Who != 0) {
        size += 1 + pb::CodedOutputStream.ComputeEnumSize((int) Who);
      }
      size += hitPoint_.CalculateSize(_repeated_hitPoint__codec);
      return size;
    }

    /// <summary>
    /// who is taken only when the other side's is not 0, and the other side's hit points are
    /// appended after this message's.
    /// </summary>
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public void MergeFrom(BallCollideEdgeMsg other) {
      if (other == null) {
        return;
      }
      if (other.Who != 0) {
        Who = other.Who;
      }
      hitPoint_.Add(other.hitPoint_);
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public void MergeFrom(pb::CodedInputStream input) {
      uint tag;
      // Loops until ReadTag returns 0. Unknown tags are skipped and dropped.
      while ((tag = input.ReadTag()) != 0) {
        switch(tag) {
          default:
            input.SkipLastField();
            break;
          case 8: {
            who_ = (global::SelveNo.Etype) input.ReadEnum();
            break;
          }
          // Tag 21 is field 2 as a single fixed32 float (2 << 3 | 5 = 21), and 18 is the packed
          // form. Both land in the same list.
          case 21:
          case 18: {
            hitPoint_.AddEntriesFrom(input, _repeated_hitPoint__codec);
            break;
          }
        }
      }
    }

  }

  /// <summary>
  /// Tags the class with OPCODE_GAME.MsgShooterWait. It has no fields, so its encoded body is
  /// empty. Only its type and the opcode attached to it set it apart from the other field-less
  /// messages here.
  /// </summary>
  [global::echoserver.Attributes.MessageId(OPCODE_GAME.MsgShooterWait)]
  public sealed class ShooterWaitMsg : pb::IMessage<ShooterWaitMsg> {
    private static readonly pb::MessageParser<ShooterWaitMsg> _parser = new pb::MessageParser<ShooterWaitMsg>(() => new ShooterWaitMsg());
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public static pb::MessageParser<ShooterWaitMsg> Parser { get { return _parser; } }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public static pbr::MessageDescriptor Descriptor {
      // Entry 2 of the file's message list.
      get { return global::SelveNo.GameClientReflection.Descriptor.MessageTypes[2]; }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    pbr::MessageDescriptor pb::IMessage.Descriptor {
      get { return Descriptor; }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public ShooterWaitMsg() {
    }

    /// <summary>
    /// There is nothing to copy, so the copy is a new empty message.
    /// </summary>
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public ShooterWaitMsg(ShooterWaitMsg other) : this() {
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public ShooterWaitMsg Clone() {
      return new ShooterWaitMsg(this);
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public override bool Equals(object other) {
      return Equals(other as ShooterWaitMsg);
    }

    /// <summary>
    /// Once null and the same instance are ruled out, any two instances are equal, because no field
    /// can differ.
    /// </summary>
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public bool Equals(ShooterWaitMsg other) {
      if (ReferenceEquals(other, null)) {
        return false;
      }
      if (ReferenceEquals(other, this)) {
        return true;
      }
      return true;
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public override int GetHashCode() {
      // Always 1, so equal messages hash alike.
      int hash = 1;
      return hash;
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public override string ToString() {
      return pb::JsonFormatter.ToDiagnosticString(this);
    }

    /// <summary>
    /// Writes no bytes at all.
    /// </summary>
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public void WriteTo(pb::CodedOutputStream output) {
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public int CalculateSize() {
      // Always 0, in line with WriteTo.
      int size = 0;
      return size;
    }

    /// <summary>
    /// Has no effect beyond the null check, because there are no fields to take.
    /// </summary>
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public void MergeFrom(ShooterWaitMsg other) {
      if (other == null) {
        return;
      }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public void MergeFrom(pb::CodedInputStream input) {
      uint tag;
      // Every field in the input is unknown to this type and is skipped, so any well-formed input
      // parses to an empty message.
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
  /// Tags the class with OPCODE_GAME.MsgBallShooted. Like ShooterWaitMsg it has no fields, and it
  /// is told apart from the others only by its type and the opcode attached to it.
  /// </summary>
  [global::echoserver.Attributes.MessageId(OPCODE_GAME.MsgBallShooted)]
  public sealed class BallShootedMsg : pb::IMessage<BallShootedMsg> {
    private static readonly pb::MessageParser<BallShootedMsg> _parser = new pb::MessageParser<BallShootedMsg>(() => new BallShootedMsg());
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public static pb::MessageParser<BallShootedMsg> Parser { get { return _parser; } }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public static pbr::MessageDescriptor Descriptor {
      // Entry 3 of the file's message list.
      get { return global::SelveNo.GameClientReflection.Descriptor.MessageTypes[3]; }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    pbr::MessageDescriptor pb::IMessage.Descriptor {
      get { return Descriptor; }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public BallShootedMsg() {
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public BallShootedMsg(BallShootedMsg other) : this() {
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public BallShootedMsg Clone() {
      return new BallShootedMsg(this);
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public override bool Equals(object other) {
      return Equals(other as BallShootedMsg);
    }

    /// <summary>
    /// Any two non-null instances are equal.
    /// </summary>
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public bool Equals(BallShootedMsg other) {
      if (ReferenceEquals(other, null)) {
        return false;
      }
      if (ReferenceEquals(other, this)) {
        return true;
      }
      return true;
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public override int GetHashCode() {
      int hash = 1;
      // Always 1.
      return hash;
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public override string ToString() {
      return pb::JsonFormatter.ToDiagnosticString(this);
    }

    /// <summary>
    /// The encoded body is empty.
    /// </summary>
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public void WriteTo(pb::CodedOutputStream output) {
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public int CalculateSize() {
      // Always 0, in line with WriteTo.
      int size = 0;
      return size;
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public void MergeFrom(BallShootedMsg other) {
      if (other == null) {
        return;
      }
    }

    /// <summary>
    /// Skips every field it meets, so the result is always an empty message.
    /// </summary>
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public void MergeFrom(pb::CodedInputStream input) {
      uint tag;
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
  /// Tags the class with OPCODE_GAME.MsgBallCloseToGoal. It has no fields. Its C# name differs from
  /// the opcode's wording, so search by the attribute when tracing it.
  /// </summary>
  [global::echoserver.Attributes.MessageId(OPCODE_GAME.MsgBallCloseToGoal)]
  public sealed class CloseToGoalMsg : pb::IMessage<CloseToGoalMsg> {
    private static readonly pb::MessageParser<CloseToGoalMsg> _parser = new pb::MessageParser<CloseToGoalMsg>(() => new CloseToGoalMsg());
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public static pb::MessageParser<CloseToGoalMsg> Parser { get { return _parser; } }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public static pbr::MessageDescriptor Descriptor {
      // Entry 4 of the file's message list.
      get { return global::SelveNo.GameClientReflection.Descriptor.MessageTypes[4]; }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    pbr::MessageDescriptor pb::IMessage.Descriptor {
      get { return Descriptor; }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public CloseToGoalMsg() {
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public CloseToGoalMsg(CloseToGoalMsg other) : this() {
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public CloseToGoalMsg Clone() {
      return new CloseToGoalMsg(this);
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public override bool Equals(object other) {
      return Equals(other as CloseToGoalMsg);
    }

    /// <summary>
    /// Any two non-null instances are equal.
    /// </summary>
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public bool Equals(CloseToGoalMsg other) {
      if (ReferenceEquals(other, null)) {
        return false;
      }
      if (ReferenceEquals(other, this)) {
        return true;
      }
      return true;
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public override int GetHashCode() {
      // Always 1.
      int hash = 1;
      return hash;
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public override string ToString() {
      return pb::JsonFormatter.ToDiagnosticString(this);
    }

    /// <summary>
    /// Writes no bytes.
    /// </summary>
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public void WriteTo(pb::CodedOutputStream output) {
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public int CalculateSize() {
      // Always 0.
      int size = 0;
      return size;
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public void MergeFrom(CloseToGoalMsg other) {
      if (other == null) {
        return;
      }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public void MergeFrom(pb::CodedInputStream input) {
      uint tag;
      while ((tag = input.ReadTag()) != 0) {
        // Any field present is skipped and dropped.
        switch(tag) {
          default:
            input.SkipLastField();
            break;
        }
      }
    }

  }

  /// <summary>
  /// Tags the class with OPCODE_GAME.MsgKeeperReseted. It has no fields and encodes to an empty
  /// body.
  /// </summary>
  [global::echoserver.Attributes.MessageId(OPCODE_GAME.MsgKeeperReseted)]
  public sealed class KeeperResetedMsg : pb::IMessage<KeeperResetedMsg> {
    private static readonly pb::MessageParser<KeeperResetedMsg> _parser = new pb::MessageParser<KeeperResetedMsg>(() => new KeeperResetedMsg());
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public static pb::MessageParser<KeeperResetedMsg> Parser { get { return _parser; } }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public static pbr::MessageDescriptor Descriptor {
      // Entry 5 of the file's message list.
      get { return global::SelveNo.GameClientReflection.Descriptor.MessageTypes[5]; }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    pbr::MessageDescriptor pb::IMessage.Descriptor {
      get { return Descriptor; }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public KeeperResetedMsg() {
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public KeeperResetedMsg(KeeperResetedMsg other) : this() {
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public KeeperResetedMsg Clone() {
      return new KeeperResetedMsg(this);
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public override bool Equals(object other) {
      return Equals(other as KeeperResetedMsg);
    }

    /// <summary>
    /// Any two non-null instances are equal.
    /// </summary>
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public bool Equals(KeeperResetedMsg other) {
      if (ReferenceEquals(other, null)) {
        return false;
      }
      if (ReferenceEquals(other, this)) {
        return true;
      }
      return true;
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public override int GetHashCode() {
      // Always 1.
      int hash = 1;
      return hash;
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public override string ToString() {
      return pb::JsonFormatter.ToDiagnosticString(this);
    }

    /// <summary>
    /// Writes no bytes.
    /// </summary>
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public void WriteTo(pb::CodedOutputStream output) {
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public int CalculateSize() {
      // Always 0.
      int size = 0;
      return size;
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public void MergeFrom(KeeperResetedMsg other) {
      if (other == null) {
        return;
      }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public void MergeFrom(pb::CodedInputStream input) {
      uint tag;
      while ((tag = input.ReadTag()) != 0) {
        // Any field present is skipped and dropped.
        switch(tag) {
          default:
            input.SkipLastField();
            break;
        }
      }
    }

  }

  /// <summary>
  /// Tags the class with OPCODE_GAME.MsgShooterStartRun. It carries one bool, replay, as field 1.
  /// </summary>
  [global::echoserver.Attributes.MessageId(OPCODE_GAME.MsgShooterStartRun)]
  public sealed class ShooterStartRunMsg : pb::IMessage<ShooterStartRunMsg> {
    private static readonly pb::MessageParser<ShooterStartRunMsg> _parser = new pb::MessageParser<ShooterStartRunMsg>(() => new ShooterStartRunMsg());
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public static pb::MessageParser<ShooterStartRunMsg> Parser { get { return _parser; } }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public static pbr::MessageDescriptor Descriptor {
      // Entry 6 of the file's message list.
      get { return global::SelveNo.GameClientReflection.Descriptor.MessageTypes[6]; }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    pbr::MessageDescriptor pb::IMessage.Descriptor {
      get { return Descriptor; }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public ShooterStartRunMsg() {
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public ShooterStartRunMsg(ShooterStartRunMsg other) : this() {
      // replay_ is a bool, so copying its value is the whole copy.
      replay_ = other.replay_;
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public ShooterStartRunMsg Clone() {
      return new ShooterStartRunMsg(this);
    }

    /// <summary>Field number for the "replay" field.</summary>
    public const int ReplayFieldNumber = 1;
    /// <summary>
    /// Defaults to false, which counts as unset and is left out when writing.
    /// </summary>
    private bool replay_;
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public bool Replay {
      get { return replay_; }
      set {
        replay_ = value;
      }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public override bool Equals(object other) {
      return Equals(other as ShooterStartRunMsg);
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public bool Equals(ShooterStartRunMsg other) {
      if (ReferenceEquals(other, null)) {
        return false;
      }
      if (ReferenceEquals(other, this)) {
        return true;
      }
      // Messages are equal only when both hold the same replay value.
      if (Replay != other.Replay) return false;
      return true;
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public override int GetHashCode() {
      int hash = 1;
      // Only a true value changes the hash. A false message hashes to 1, the same as an empty
      // message of any other type.
      if (Replay != false) hash ^= Replay.GetHashCode();
      return hash;
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public override string ToString() {
      return pb::JsonFormatter.ToDiagnosticString(this);
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public void WriteTo(pb::CodedOutputStream output) {
      // True writes the two bytes 08 01. False writes nothing, so receivers read a missing field
      // as false.
      if (Replay != false) {
        output.WriteRawTag(8);
        output.WriteBool(Replay);
      }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public int CalculateSize() {
      int size = 0;
      if (Replay != false) {
        // One byte for the tag and one for the bool: 2 when true, 0 when false.
        size += 1 + 1;
      }
      return size;
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public void MergeFrom(ShooterStartRunMsg other) {
      if (other == null) {
        return;
      }
      // A false value on the other side is the default, so merging it never clears a true replay
      // here.
      if (other.Replay != false) {
        Replay = other.Replay;
      }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public void MergeFrom(pb::CodedInputStream input) {
      uint tag;
      while ((tag = input.ReadTag()) != 0) {
        switch(tag) {
          default:
            input.SkipLastField();
            break;
          case 8: {
            // A repeated field 1 in the input overwrites the earlier value, so the last one wins.
            Replay = input.ReadBool();
            break;
          }
        }
      }
    }

  }

  /// <summary>
  /// Tags the class with OPCODE_GAME.MsgShooterWaiting. It has no fields, and it is a separate type
  /// from ShooterWaitMsg with its own opcode.
  /// </summary>
  [global::echoserver.Attributes.MessageId(OPCODE_GAME.MsgShooterWaiting)]
  public sealed class ShooterWaitingMsg : pb::IMessage<ShooterWaitingMsg> {
    private static readonly pb::MessageParser<ShooterWaitingMsg> _parser = new pb::MessageParser<ShooterWaitingMsg>(() => new ShooterWaitingMsg());
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public static pb::MessageParser<ShooterWaitingMsg> Parser { get { return _parser; } }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public static pbr::MessageDescriptor Descriptor {
      // Entry 7 of the file's message list, the last one here.
      get { return global::SelveNo.GameClientReflection.Descriptor.MessageTypes[7]; }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    pbr::MessageDescriptor pb::IMessage.Descriptor {
      get { return Descriptor; }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public ShooterWaitingMsg() {
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public ShooterWaitingMsg(ShooterWaitingMsg other) : this() {
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public ShooterWaitingMsg Clone() {
      return new ShooterWaitingMsg(this);
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public override bool Equals(object other) {
      return Equals(other as ShooterWaitingMsg);
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public bool Equals(ShooterWaitingMsg other) {
      if (ReferenceEquals(other, null)) {
        return false;
      }
      if (ReferenceEquals(other, this)) {
        return true;
      }
      // Any two non-null instances are equal.
      return true;
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public override int GetHashCode() {
      int hash = 1;
      // Always 1.
      return hash;
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public override string ToString() {
      return pb::JsonFormatter.ToDiagnosticString(this);
    }

    /// <summary>
    /// Writes no bytes.
    /// </summary>
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public void WriteTo(pb::CodedOutputStream output) {
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public int CalculateSize() {
      // Always 0.
      int size = 0;
      return size;
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public void MergeFrom(ShooterWaitingMsg other) {
      if (other == null) {
        // Has no effect beyond the null check.
        return;
      }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public void MergeFrom(pb::CodedInputStream input) {
      uint tag;
      while ((tag = input.ReadTag()) != 0) {
        switch(tag) {
          default:
            // Every field is skipped, so parsing yields an empty message whatever well-formed
            // input arrives.
            input.SkipLastField();
            break;
        }
      }
    }

  }
}

#endregion Designer generated code
