/*
 * Defines two protobuf wire messages for the game core, one carrying a movement command and one a
 * skill use, each bound to an opcode through its MessageId attribute. Both follow proto3 rules: a
 * scalar field at zero and a null nested message count as absent. Such fields are left out of
 * WriteTo, CalculateSize, GetHashCode and MergeFrom. WriteTo and CalculateSize test the same
 * fields under the same conditions, so the size computed up front matches the bytes later written.
 * Parsing goes through each class's static Parser, which builds an empty instance and fills it
 * with MergeFrom(CodedInputStream).
 */
using pb = global::Google.Protobuf;
using pbc = global::Google.Protobuf.Collections;
using pbr = global::Google.Protobuf.Reflection;
using scg = global::System.Collections.Generic;
namespace SelveNo {

  /// <summary>
  ///移动
  /// </summary>
  [global::echoserver.Attributes.MessageId(OPCODE_GAME.OpSyncMovingCmd)]
  public sealed class SyncMovingCmdMsg : pb::IMessage<SyncMovingCmdMsg>, IGameCoreMessage, IAutoBackMessage {
    /// <summary>
    /// The factory returns a fresh empty message, and the parser then reads the stream into it, so
    /// each parse starts from all-default fields.
    /// </summary>
    private static readonly pb::MessageParser<SyncMovingCmdMsg> _parser = new pb::MessageParser<SyncMovingCmdMsg>(() => new SyncMovingCmdMsg());
    public static pb::MessageParser<SyncMovingCmdMsg> Parser { get { return _parser; } }

    public static pbr::MessageDescriptor Descriptor {
      // Index 6 ties this class to the seventh message type in the GameCoreReflection descriptor,
      // so that order must match the declarations behind it.
      get { return global::SelveNo.GameCoreReflection.Descriptor.MessageTypes[6]; }
    }

    pbr::MessageDescriptor pb::IMessage.Descriptor {
      get { return Descriptor; }
    }

    public SyncMovingCmdMsg() {
    }

    public SyncMovingCmdMsg(SyncMovingCmdMsg other) : this() {
      direction_ = other.direction_;
      // The nested vector is cloned rather than shared, so changing the copy's position leaves the
      // source untouched, and a null position stays null.
      NowKeeperPos = other.nowKeeperPos_ != null ? other.NowKeeperPos.Clone() : null;
      stepCount_ = other.stepCount_;
      deltaTimeBaseRound_ = other.deltaTimeBaseRound_;
      deltaTimeBaseShoot_ = other.deltaTimeBaseShoot_;
    }

    public SyncMovingCmdMsg Clone() {
      return new SyncMovingCmdMsg(this);
    }

    /// <summary>Field number for the "direction" field.</summary>
    public const int DirectionFieldNumber = 2;
    /// <summary>
    /// Zero is Left, so a Left direction is never written to the wire and reads back the same as an
    /// unset field.
    /// </summary>
    private global::SelveNo.SyncMovingCmdMsg.Types.Direction direction_ = 0;
    public global::SelveNo.SyncMovingCmdMsg.Types.Direction Direction {
      get { return direction_; }
      set {
        direction_ = value;
      }
    }

    /// <summary>Field number for the "NowKeeperPos" field.</summary>
    public const int NowKeeperPosFieldNumber = 3;
    /// <summary>
    /// Null means the position is absent; unlike the scalars, presence of this nested message is
    /// tracked by reference.
    /// </summary>
    private global::SelveNo.MsgVector3 nowKeeperPos_ = null;
    public global::SelveNo.MsgVector3 NowKeeperPos {
      get { return nowKeeperPos_; }
      set {
        nowKeeperPos_ = value;
      }
    }

    /// <summary>Field number for the "StepCount" field.</summary>
    public const int StepCountFieldNumber = 4;
    private uint stepCount_;
    public uint StepCount {
      get { return stepCount_; }
      set {
        stepCount_ = value;
      }
    }

    /// <summary>Field number for the "DeltaTimeBaseRound" field.</summary>
    public const int DeltaTimeBaseRoundFieldNumber = 5;
    private int deltaTimeBaseRound_;
    public int DeltaTimeBaseRound {
      get { return deltaTimeBaseRound_; }
      set {
        deltaTimeBaseRound_ = value;
      }
    }

    /// <summary>Field number for the "DeltaTimeBaseShoot" field.</summary>
    public const int DeltaTimeBaseShootFieldNumber = 6;
    private int deltaTimeBaseShoot_;
    public int DeltaTimeBaseShoot {
      get { return deltaTimeBaseShoot_; }
      set {
        deltaTimeBaseShoot_ = value;
      }
    }

    public override bool Equals(object other) {
      return Equals(other as SyncMovingCmdMsg);
    }

    public bool Equals(SyncMovingCmdMsg other) {
      if (ReferenceEquals(other, null)) {
        return false;
      }
      if (ReferenceEquals(other, this)) {
        return true;
      }
      if (Direction != other.Direction) return false;
      // object.Equals treats two nulls as equal and null against any instance as unequal, so a
      // missing position differs from an empty MsgVector3.
      if (!object.Equals(NowKeeperPos, other.NowKeeperPos)) return false;
      if (StepCount != other.StepCount) return false;
      if (DeltaTimeBaseRound != other.DeltaTimeBaseRound) return false;
      if (DeltaTimeBaseShoot != other.DeltaTimeBaseShoot) return false;
      return true;
    }

    public override int GetHashCode() {
      int hash = 1;
      // Starting at 1, each non-default field's hash is XORed in; an int's hash is its own value,
      // so DeltaTimeBaseRound = 5 with DeltaTimeBaseShoot = 5 cancel out and give 1.
      if (Direction != 0) hash ^= Direction.GetHashCode();
      if (nowKeeperPos_ != null) hash ^= NowKeeperPos.GetHashCode();
      if (StepCount != 0) hash ^= StepCount.GetHashCode();
      if (DeltaTimeBaseRound != 0) hash ^= DeltaTimeBaseRound.GetHashCode();
      if (DeltaTimeBaseShoot != 0) hash ^= DeltaTimeBaseShoot.GetHashCode();
      return hash;
    }

    public override string ToString() {
      return pb::JsonFormatter.ToDiagnosticString(this);
    }

    public void WriteTo(pb::CodedOutputStream output) {
      if (Direction != 0) {
        // Each raw tag is field number shifted left by 3 plus wire type: 16 = 2<<3|0 (varint);
        // below, 26 = 3<<3|2 (length-delimited), 32, 40 and 48 are fields 4 to 6 as varints.
        output.WriteRawTag(16);
        output.WriteEnum((int) Direction);
      }
      if (nowKeeperPos_ != null) {
        output.WriteRawTag(26);
        output.WriteMessage(NowKeeperPos);
      }
      if (StepCount != 0) {
        output.WriteRawTag(32);
        output.WriteUInt32(StepCount);
      }
      if (DeltaTimeBaseRound != 0) {
        output.WriteRawTag(40);
        output.WriteInt32(DeltaTimeBaseRound);
      }
      if (DeltaTimeBaseShoot != 0) {
        output.WriteRawTag(48);
        output.WriteInt32(DeltaTimeBaseShoot);
      }
    }

    public int CalculateSize() {
      int size = 0;
      if (Direction != 0) {
        // The leading 1 is the tag byte, which is a single byte because every field number here is
        // below 16.
        size += 1 + pb::CodedOutputStream.ComputeEnumSize((int) Direction);
      }
      if (nowKeeperPos_ != null) {
        // ComputeMessageSize counts both the nested message's bytes and its length prefix,
        // matching what WriteMessage emits.
        size += 1 + pb::CodedOutputStream.ComputeMessageSize(NowKeeperPos);
      }
      if (StepCount != 0) {
        size += 1 + pb::CodedOutputStream.ComputeUInt32Size(StepCount);
      }
      if (DeltaTimeBaseRound != 0) {
        size += 1 + pb::CodedOutputStream.ComputeInt32Size(DeltaTimeBaseRound);
      }
      if (DeltaTimeBaseShoot != 0) {
        size += 1 + pb::CodedOutputStream.ComputeInt32Size(DeltaTimeBaseShoot);
      }
      return size;
    }

    /// <summary>
    /// A zero or null field in other never overwrites this one, so merging cannot reset a field to
    /// its default.
    /// </summary>
    public void MergeFrom(SyncMovingCmdMsg other) {
      if (other == null) {
        return;
      }
      if (other.Direction != 0) {
        Direction = other.Direction;
      }
      if (other.nowKeeperPos_ != null) {
        // The position is merged field by field into an existing or newly created vector instead
        // of being replaced by other's instance.
        if (nowKeeperPos_ == null) {
          nowKeeperPos_ = new global::SelveNo.MsgVector3();
        }
        NowKeeperPos.MergeFrom(other.NowKeeperPos);
      }
      if (other.StepCount != 0) {
        StepCount = other.StepCount;
      }
      if (other.DeltaTimeBaseRound != 0) {
        DeltaTimeBaseRound = other.DeltaTimeBaseRound;
      }
      if (other.DeltaTimeBaseShoot != 0) {
        DeltaTimeBaseShoot = other.DeltaTimeBaseShoot;
      }
    }

    public void MergeFrom(pb::CodedInputStream input) {
      uint tag;
      // ReadTag returns 0 at the end of the input, which ends the loop; later occurrences of a tag
      // overwrite earlier scalar values.
      while ((tag = input.ReadTag()) != 0) {
      switch(tag) {
          default:
            // Unknown tags are skipped and not kept, so re-serializing a parsed message drops
            // them.
            input.SkipLastField();
            break;
          case 16: {
            // The raw number is cast without checking, so values other than 0 and 1 are stored as
            // they are.
            direction_ = (global::SelveNo.SyncMovingCmdMsg.Types.Direction) input.ReadEnum();
            break;
          }
          case 26: {
            if (nowKeeperPos_ == null) {
              nowKeeperPos_ = new global::SelveNo.MsgVector3();
            }
            // ReadMessage merges into the existing vector, so a repeated field 3 combines with the
            // earlier one rather than replacing it.
            input.ReadMessage(nowKeeperPos_);
            break;
          }
          case 32: {
            StepCount = input.ReadUInt32();
            break;
          }
          case 40: {
            DeltaTimeBaseRound = input.ReadInt32();
            break;
          }
          case 48: {
            DeltaTimeBaseShoot = input.ReadInt32();
            break;
          }
        }
      }
    }

    #region Nested types
    /// <summary>
    /// Holds the nested Direction enum; Left is the zero value and so also the default.
    /// </summary>
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    public static class Types {
      /// <summary>
      ///方向
      /// </summary>
      public enum Direction {
        /// <summary>
        ///左
        /// </summary>
        [pbr::OriginalName("Left")] Left = 0,
        /// <summary>
        ///右
        /// </summary>
        [pbr::OriginalName("Right")] Right = 1,
      }
    }
    #endregion
  }

  /// <summary>
  ///技能
  /// </summary>
  [global::echoserver.Attributes.MessageId(OPCODE_GAME.OpUseSkill)]
  public sealed class UseSkillMsg : pb::IMessage<UseSkillMsg>, IGameCoreMessage {
    /// <summary>
    /// Same pattern as the movement message: each parse begins from an empty UseSkillMsg.
    /// </summary>
    private static readonly pb::MessageParser<UseSkillMsg> _parser = new pb::MessageParser<UseSkillMsg>(() => new UseSkillMsg());
    public static pb::MessageParser<UseSkillMsg> Parser { get { return _parser; } }

    public static pbr::MessageDescriptor Descriptor {
      // Index 7 binds this class to the eighth message type in the GameCoreReflection descriptor.
      get { return global::SelveNo.GameCoreReflection.Descriptor.MessageTypes[7]; }
    }

    pbr::MessageDescriptor pb::IMessage.Descriptor {
      get { return Descriptor; }
    }

    public UseSkillMsg() {
    }

    /// <summary>
    /// All four fields are ints, so a plain field copy is already a full independent copy.
    /// </summary>
    public UseSkillMsg(UseSkillMsg other) : this() {
      skillId_ = other.skillId_;
      skillLevel_ = other.skillLevel_;
      deltaTimeBaseRound_ = other.deltaTimeBaseRound_;
      deltaTimeBaseShoot_ = other.deltaTimeBaseShoot_;
    }

    public UseSkillMsg Clone() {
      return new UseSkillMsg(this);
    }

    /// <summary>Field number for the "SkillId" field.</summary>
    public const int SkillIdFieldNumber = 1;
    private int skillId_;
    public int SkillId {
      get { return skillId_; }
      set {
        skillId_ = value;
      }
    }

    /// <summary>Field number for the "SkillLevel" field.</summary>
    public const int SkillLevelFieldNumber = 2;
    private int skillLevel_;
    public int SkillLevel {
      get { return skillLevel_; }
      set {
        skillLevel_ = value;
      }
    }

    /// <summary>Field number for the "DeltaTimeBaseRound" field.</summary>
    public const int DeltaTimeBaseRoundFieldNumber = 3;
    private int deltaTimeBaseRound_;
    public int DeltaTimeBaseRound {
      get { return deltaTimeBaseRound_; }
      set {
        deltaTimeBaseRound_ = value;
      }
    }

    /// <summary>Field number for the "DeltaTimeBaseShoot" field.</summary>
    public const int DeltaTimeBaseShootFieldNumber = 4;
    private int deltaTimeBaseShoot_;
    public int DeltaTimeBaseShoot {
      get { return deltaTimeBaseShoot_; }
      set {
        deltaTimeBaseShoot_ = value;
      }
    }

    /// <summary>
    /// A non-UseSkillMsg or null argument becomes null through the as cast and compares unequal.
    /// </summary>
    public override bool Equals(object other) {
      return Equals(other as UseSkillMsg);
    }

    public bool Equals(UseSkillMsg other) {
      if (ReferenceEquals(other, null)) {
        return false;
      }
      if (ReferenceEquals(other, this)) {
        return true;
      }
      if (SkillId != other.SkillId) return false;
      if (SkillLevel != other.SkillLevel) return false;
      if (DeltaTimeBaseRound != other.DeltaTimeBaseRound) return false;
      if (DeltaTimeBaseShoot != other.DeltaTimeBaseShoot) return false;
      return true;
    }

    /// <summary>
    /// Fields at zero add nothing, so messages that Equals calls equal always hash alike.
    /// </summary>
    public override int GetHashCode() {
      int hash = 1;
      if (SkillId != 0) hash ^= SkillId.GetHashCode();
      if (SkillLevel != 0) hash ^= SkillLevel.GetHashCode();
      if (DeltaTimeBaseRound != 0) hash ^= DeltaTimeBaseRound.GetHashCode();
      if (DeltaTimeBaseShoot != 0) hash ^= DeltaTimeBaseShoot.GetHashCode();
      return hash;
    }

    public override string ToString() {
      return pb::JsonFormatter.ToDiagnosticString(this);
    }

    /// <summary>
    /// Tags 8, 16, 24 and 32 are fields 1 to 4 as varints; a negative int32 is written as a 10-byte
    /// varint.
    /// </summary>
    public void WriteTo(pb::CodedOutputStream output) {
      if (SkillId != 0) {
        output.WriteRawTag(8);
        output.WriteInt32(SkillId);
      }
      if (SkillLevel != 0) {
        output.WriteRawTag(16);
        output.WriteInt32(SkillLevel);
      }
      if (DeltaTimeBaseRound != 0) {
        output.WriteRawTag(24);
        output.WriteInt32(DeltaTimeBaseRound);
      }
      if (DeltaTimeBaseShoot != 0) {
        output.WriteRawTag(32);
        output.WriteInt32(DeltaTimeBaseShoot);
      }
    }

    /// <summary>
    /// Worked example: SkillId = 300 needs a 2-byte varint, so it adds 1 + 2 = 3;
    /// DeltaTimeBaseRound = -1 adds 1 + 10 = 11; zero fields add nothing.
    /// </summary>
    public int CalculateSize() {
      int size = 0;
      if (SkillId != 0) {
        size += 1 + pb::CodedOutputStream.ComputeInt32Size(SkillId);
      }
      if (SkillLevel != 0) {
        size += 1 + pb::CodedOutputStream.ComputeInt32Size(SkillLevel);
      }
      if (DeltaTimeBaseRound != 0) {
        size += 1 + pb::CodedOutputStream.ComputeInt32Size(DeltaTimeBaseRound);
      }
      if (DeltaTimeBaseShoot != 0) {
        size += 1 + pb::CodedOutputStream.ComputeInt32Size(DeltaTimeBaseShoot);
      }
      return size;
    }

    /// <summary>
    /// As in the movement message, only non-zero values are copied, so merging cannot set a field
    /// back to zero.
    /// </summary>
    public void MergeFrom(UseSkillMsg other) {
      if (other == null) {
        return;
      }
      if (other.SkillId != 0) {
        SkillId = other.SkillId;
      }
      if (other.SkillLevel != 0) {
        SkillLevel = other.SkillLevel;
      }
      if (other.DeltaTimeBaseRound != 0) {
        DeltaTimeBaseRound = other.DeltaTimeBaseRound;
      }
      if (other.DeltaTimeBaseShoot != 0) {
        DeltaTimeBaseShoot = other.DeltaTimeBaseShoot;
      }
    }

    /// <summary>
    /// Same decode loop: known tags 8 to 32 set their fields, and any other tag is skipped and
    /// lost.
    /// </summary>
    public void MergeFrom(pb::CodedInputStream input) {
      uint tag;
      while ((tag = input.ReadTag()) != 0) {
      switch(tag) {
          default:
            input.SkipLastField();
            break;
          case 8: {
            SkillId = input.ReadInt32();
            break;
          }
          case 16: {
            SkillLevel = input.ReadInt32();
            break;
          }
          case 24: {
            DeltaTimeBaseRound = input.ReadInt32();
            break;
          }
          case 32: {
            DeltaTimeBaseShoot = input.ReadInt32();
            break;
          }
        }
      }
    }

  }

}
