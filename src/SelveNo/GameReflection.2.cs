/*
 * Defines three protocol buffer message types, each tagged with an OPCODE_GAME value through a
 * MessageId attribute: one carries a uint user id and a float tired value, and two carry a single
 * bool. Each class writes and reads the standard protobuf wire format through CodedOutputStream
 * and CodedInputStream, and leaves out any field that holds its default value. The static Parser
 * builds an empty instance and fills it through MergeFrom, and Clone goes through the copy
 * constructor. ShootingResultMsg and KeepingResultMsg share the same field layout, so bytes
 * written by one parse as the other.
 */
namespace SelveNo {
  /// <summary>
  /// Associates the type with the OPCODE_GAME.OpUpdatetiredvalue constant; nothing in this class
  /// reads the attribute itself.
  /// </summary>
  [echoserver.Attributes.MessageId(OPCODE_GAME.OpUpdatetiredvalue)]
  public sealed class UpdateTiredValueMsg : Google.Protobuf.IMessage<UpdateTiredValueMsg> {
    public const int UserIdFieldNumber = 1;
    /// <summary>
    /// Zero is the proto3 default, and a zero user id is left off the wire entirely.
    /// </summary>
    private uint userId_;
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public UpdateTiredValueMsg() {
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public UpdateTiredValueMsg(UpdateTiredValueMsg other) : this() {
      // Both fields are value types, so the copy shares no state with the source.
      userId_ = other.userId_;
      tiredValue_ = other.tiredValue_;
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public static Google.Protobuf.MessageParser<UpdateTiredValueMsg> Parser { get { return _parser; } }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public static Google.Protobuf.Reflection.MessageDescriptor Descriptor {
      // Index 19 must match this message's position in GameReflection's file descriptor, or
      // reflection and JSON output would use another message's schema.
      get { return global::SelveNo.GameReflection.Descriptor.MessageTypes[19]; }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    Google.Protobuf.Reflection.MessageDescriptor Google.Protobuf.IMessage.Descriptor {
      get { return Descriptor; }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public UpdateTiredValueMsg Clone() {
      return new UpdateTiredValueMsg(this);
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public uint UserId {
      get { return userId_; }
      set {
        userId_ = value;
      }
    }

    /// <summary>Field number for the "tiredValue" field.</summary>
    public const int TiredValueFieldNumber = 2;
    /// <summary>
    /// Kept as a 32-bit float and sent as a fixed four-byte field whatever its value.
    /// </summary>
    private float tiredValue_;

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public float TiredValue {
      get { return tiredValue_; }
      set {
        tiredValue_ = value;
      }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public override bool Equals(object other) {
      // The `as` cast yields null for any other type, so the typed overload returns false for it
      // as well as for null.
      return Equals(other as UpdateTiredValueMsg);
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public bool Equals(UpdateTiredValueMsg other) {
      if (ReferenceEquals(other, null)) {
        return false;
      }
      if (ReferenceEquals(other, this)) {
        return true;
      }
      if (UserId != other.UserId) return false;
      if (TiredValue != other.TiredValue) return false;
      return true;
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public override int GetHashCode() {
      // Starts at 1 and XORs in only non-default fields, so an all-default message hashes to 1 and
      // defaults never change the hash.
      int hash = 1;
      if (UserId != 0) hash ^= UserId.GetHashCode();
      if (TiredValue != 0F) hash ^= TiredValue.GetHashCode();
      return hash;
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public override string ToString() {
      // Renders the fields as JSON text, laid out by the descriptor above.
      return Google.Protobuf.JsonFormatter.ToDiagnosticString(this);
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public void WriteTo(Google.Protobuf.CodedOutputStream output) {
      // Default fields are skipped, so an all-default message serializes to zero bytes.
      if (UserId != 0) {
        // Tag 8 is field 1 shifted left three bits with wire type 0, a varint.
        output.WriteRawTag(8);
        output.WriteUInt32(UserId);
      }
      if (TiredValue != 0F) {
        // Tag 21 is field 2 shifted left three bits with wire type 5, a fixed 32-bit value;
        // MergeFrom matches the same number.
        output.WriteRawTag(21);
        output.WriteFloat(TiredValue);
      }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public int CalculateSize() {
      // Must mirror WriteTo exactly: one byte per tag plus the encoded value. With UserId 300,
      // which needs a two-byte varint, and TiredValue 1.5, the size is 1+2 plus 1+4, giving 8.
      int size = 0;
      if (UserId != 0) {
        size += 1 + Google.Protobuf.CodedOutputStream.ComputeUInt32Size(UserId);
      }
      if (TiredValue != 0F) {
        size += 1 + 4;
      }
      return size;
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public void MergeFrom(UpdateTiredValueMsg other) {
      // A null source is a no-op rather than an error.
      if (other == null) {
        return;
      }
      // Only non-default values overwrite, so merging a message whose UserId is 0 leaves the
      // current UserId in place; a merge can never reset a field to zero.
      if (other.UserId != 0) {
        UserId = other.UserId;
      }
      if (other.TiredValue != 0F) {
        TiredValue = other.TiredValue;
      }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public void MergeFrom(Google.Protobuf.CodedInputStream input) {
      uint tag;
      // ReadTag returns 0 at the end of the input, which ends the loop; if a field appears twice,
      // the last value wins.
      while ((tag = input.ReadTag()) != 0) {
      switch(tag) {
          // Unknown tags are skipped rather than rejected. This covers fields this class lacks and
          // also a known field number sent with another wire type, since that gives a different
          // tag.
          default:
            input.SkipLastField();
            break;
          case 8: {
            UserId = input.ReadUInt32();
            break;
          }
          case 21: {
            TiredValue = input.ReadFloat();
            break;
          }
        }
      }
    }

    /// <summary>
    /// Parser calls this factory for a fresh empty message on each parse and then merges the input
    /// into it.
    /// </summary>
    private static readonly Google.Protobuf.MessageParser<UpdateTiredValueMsg> _parser = new Google.Protobuf.MessageParser<UpdateTiredValueMsg>(() => new UpdateTiredValueMsg());
  }

  /// <summary>
  /// Associates the type with the OPCODE_GAME.OpShootingResult constant.
  /// </summary>
  [echoserver.Attributes.MessageId(OPCODE_GAME.OpShootingResult)]
  public sealed class ShootingResultMsg : Google.Protobuf.IMessage<ShootingResultMsg> {
    public const int IsGoalFieldNumber = 1;
    private bool isGoal_;
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public ShootingResultMsg() {
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public ShootingResultMsg(ShootingResultMsg other) : this() {
      isGoal_ = other.isGoal_;
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public static Google.Protobuf.MessageParser<ShootingResultMsg> Parser { get { return _parser; } }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public static Google.Protobuf.Reflection.MessageDescriptor Descriptor {
      // Index 20 must match this message's position in GameReflection's file descriptor.
      get { return global::SelveNo.GameReflection.Descriptor.MessageTypes[20]; }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    Google.Protobuf.Reflection.MessageDescriptor Google.Protobuf.IMessage.Descriptor {
      get { return Descriptor; }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public ShootingResultMsg Clone() {
      return new ShootingResultMsg(this);
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public bool IsGoal {
      get { return isGoal_; }
      set {
        isGoal_ = value;
      }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public override bool Equals(object other) {
      return Equals(other as ShootingResultMsg);
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public bool Equals(ShootingResultMsg other) {
      if (ReferenceEquals(other, null)) {
        return false;
      }
      if (ReferenceEquals(other, this)) {
        return true;
      }
      if (IsGoal != other.IsGoal) return false;
      return true;
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public override int GetHashCode() {
      int hash = 1;
      // A false value contributes nothing, so a non-goal message hashes to 1, like a fresh
      // instance.
      if (IsGoal != false) hash ^= IsGoal.GetHashCode();
      return hash;
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public override string ToString() {
      return Google.Protobuf.JsonFormatter.ToDiagnosticString(this);
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public void WriteTo(Google.Protobuf.CodedOutputStream output) {
      // False is never written, so a non-goal result is an empty payload.
      if (IsGoal != false) {
        // Tag 8 marks field 1 as a varint, and true goes out as the single byte 1.
        output.WriteRawTag(8);
        output.WriteBool(IsGoal);
      }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public int CalculateSize() {
      int size = 0;
      if (IsGoal != false) {
        // One tag byte plus one value byte when true, otherwise 0, matching WriteTo.
        size += 1 + 1;
      }
      return size;
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public void MergeFrom(ShootingResultMsg other) {
      if (other == null) {
        return;
      }
      // A false IsGoal in the source never clears a true value here.
      if (other.IsGoal != false) {
        IsGoal = other.IsGoal;
      }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public void MergeFrom(Google.Protobuf.CodedInputStream input) {
      uint tag;
      while ((tag = input.ReadTag()) != 0) {
      switch(tag) {
          default:
            input.SkipLastField();
            break;
          case 8: {
            // ReadBool treats any non-zero varint as true.
            IsGoal = input.ReadBool();
            break;
          }
        }
      }
    }

    private static readonly Google.Protobuf.MessageParser<ShootingResultMsg> _parser = new Google.Protobuf.MessageParser<ShootingResultMsg>(() => new ShootingResultMsg());
  }

  /// <summary>
  /// Same layout as ShootingResultMsg, under the OPCODE_GAME.OpGkeepingResult constant and a
  /// different descriptor index.
  /// </summary>
  [echoserver.Attributes.MessageId(OPCODE_GAME.OpGkeepingResult)]
  public sealed class KeepingResultMsg : Google.Protobuf.IMessage<KeepingResultMsg> {
    public const int IsGoalFieldNumber = 1;
    private bool isGoal_;
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public KeepingResultMsg() {
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public KeepingResultMsg(KeepingResultMsg other) : this() {
      isGoal_ = other.isGoal_;
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public static Google.Protobuf.MessageParser<KeepingResultMsg> Parser { get { return _parser; } }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public static Google.Protobuf.Reflection.MessageDescriptor Descriptor {
      // Index 21 must match this message's position in GameReflection's file descriptor.
      get { return global::SelveNo.GameReflection.Descriptor.MessageTypes[21]; }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    Google.Protobuf.Reflection.MessageDescriptor Google.Protobuf.IMessage.Descriptor {
      get { return Descriptor; }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public KeepingResultMsg Clone() {
      return new KeepingResultMsg(this);
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public bool IsGoal {
      get { return isGoal_; }
      set {
        isGoal_ = value;
      }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public override bool Equals(object other) {
      return Equals(other as KeepingResultMsg);
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public bool Equals(KeepingResultMsg other) {
      if (ReferenceEquals(other, null)) {
        return false;
      }
      if (ReferenceEquals(other, this)) {
        return true;
      }
      if (IsGoal != other.IsGoal) return false;
      return true;
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public override int GetHashCode() {
      int hash = 1;
      // Only a true value changes the hash from its starting value of 1.
      if (IsGoal != false) hash ^= IsGoal.GetHashCode();
      return hash;
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public override string ToString() {
      return Google.Protobuf.JsonFormatter.ToDiagnosticString(this);
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public void WriteTo(Google.Protobuf.CodedOutputStream output) {
      // An empty payload stands for false, because the default is omitted.
      if (IsGoal != false) {
        output.WriteRawTag(8);
        output.WriteBool(IsGoal);
      }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public int CalculateSize() {
      int size = 0;
      if (IsGoal != false) {
        // Two bytes when true and zero when false, which must stay in step with WriteTo.
        size += 1 + 1;
      }
      return size;
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public void MergeFrom(KeepingResultMsg other) {
      if (other == null) {
        return;
      }
      // Merging cannot turn a true IsGoal back to false.
      if (other.IsGoal != false) {
        IsGoal = other.IsGoal;
      }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public void MergeFrom(Google.Protobuf.CodedInputStream input) {
      uint tag;
      // Reads until the input is exhausted; unknown fields are skipped and a repeated field 1
      // keeps its last value.
      while ((tag = input.ReadTag()) != 0) {
      switch(tag) {
          default:
            input.SkipLastField();
            break;
          case 8: {
            IsGoal = input.ReadBool();
            break;
          }
        }
      }
    }

    /// <summary>
    /// A shared, static parser whose factory yields a new empty KeepingResultMsg for each parse.
    /// </summary>
    private static readonly Google.Protobuf.MessageParser<KeepingResultMsg> _parser = new Google.Protobuf.MessageParser<KeepingResultMsg>(() => new KeepingResultMsg());
  }
}
