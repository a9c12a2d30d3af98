#pragma warning disable 1591, 0612, 3021
#region Designer generated code

using pb = global::Google.Protobuf;
using pbc = global::Google.Protobuf.Collections;
using pbr = global::Google.Protobuf.Reflection;
using scg = global::System.Collections.Generic;
namespace SelveNo {

  /// <summary>
  /// #rd 每回合
  /// </summary>
  public sealed class RoundData : pb::IMessage<RoundData> {
    /// <summary>
    /// Shared parser whose factory hands each parse a fresh empty RoundData, which the stream is
    /// then merged into.
    /// </summary>
    private static readonly pb::MessageParser<RoundData> _parser = new pb::MessageParser<RoundData>(() => new RoundData());

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public RoundData() {
    }

    /// <summary>
    /// Deep copy: non-null sub-messages and both lists are cloned rather than shared, so editing
    /// the copy leaves the source untouched, and null sub-messages stay null.
    /// </summary>
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public RoundData(RoundData other) : this() {
      isKeeper_ = other.isKeeper_;
      // The backing field is tested before the property is read, so an absent shooting message is
      // copied as null instead of as an empty message.
      ShootingParas = other.shootingParas_ != null ? other.ShootingParas.Clone() : null;
      UseSkillMsg = other.useSkillMsg_ != null ? other.UseSkillMsg.Clone() : null;
      UseItemMsg = other.useItemMsg_ != null ? other.UseItemMsg.Clone() : null;
      // Repeated fields are readonly with no setter, so their clones are assigned straight to the
      // backing fields.
      useEmojis_ = other.useEmojis_.Clone();
      moveSteps_ = other.moveSteps_.Clone();
      kickSpot_ = other.kickSpot_;
      ShooterSeletedItem = other.shooterSeletedItem_ != null ? other.ShooterSeletedItem.Clone() : null;
      KeeperSeletedItem = other.keeperSeletedItem_ != null ? other.KeeperSeletedItem.Clone() : null;
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public static pb::MessageParser<RoundData> Parser { get { return _parser; } }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public static pbr::MessageDescriptor Descriptor {
      // Looks this type up by position 50 in the reflection descriptor's message list, so the
      // index must stay aligned with that list's order.
      get { return global::SelveNo.GameReflection.Descriptor.MessageTypes[50]; }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    pbr::MessageDescriptor pb::IMessage.Descriptor {
      get { return Descriptor; }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public RoundData Clone() {
      return new RoundData(this);
    }

    /// <summary>Field number for the "is_keeper" field.</summary>
    public const int IsKeeperFieldNumber = 1;
    /// <summary>
    /// False is the default, so it is neither written to the wire nor copied by MergeFrom.
    /// </summary>
    private bool isKeeper_;
    /// <summary>
    /// _true 是守门员自动射门 false 是自己手动射门
    /// </summary>
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public bool IsKeeper {
      get { return isKeeper_; }
      set {
        isKeeper_ = value;
      }
    }

    /// <summary>Field number for the "shooting_paras" field.</summary>
    public const int ShootingParasFieldNumber = 2;
    private global::SelveNo.SyncShootingCmdMsg shootingParas_;
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public global::SelveNo.SyncShootingCmdMsg ShootingParas {
      get { return shootingParas_; }
      set {
        shootingParas_ = value;
      }
    }

    /// <summary>Field number for the "use_skill_msg" field.</summary>
    public const int UseSkillMsgFieldNumber = 3;
    private global::SelveNo.UseSkillMsg useSkillMsg_;
    /// <summary>
    /// _技能参数
    /// </summary>
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public global::SelveNo.UseSkillMsg UseSkillMsg {
      get { return useSkillMsg_; }
      set {
        useSkillMsg_ = value;
      }
    }

    /// <summary>Field number for the "use_item_msg" field.</summary>
    public const int UseItemMsgFieldNumber = 4;
    private global::SelveNo.CostedItemMsg useItemMsg_;
    /// <summary>
    /// _道具使用请求
    /// </summary>
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public global::SelveNo.CostedItemMsg UseItemMsg {
      get { return useItemMsg_; }
      set {
        useItemMsg_ = value;
      }
    }

    /// <summary>Field number for the "use_emojis" field.</summary>
    public const int UseEmojisFieldNumber = 5;
    /// <summary>
    /// Codec for field 5; tag 42 is (5 &lt;&lt; 3) | 2, the length-delimited wire type used for
    /// embedded messages, and the case 42 branch in MergeFrom relies on the same value.
    /// </summary>
    private static readonly pb::FieldCodec<global::SelveNo.EmojiMsg> _repeated_useEmojis_codec
        = pb::FieldCodec.ForMessage(42, global::SelveNo.EmojiMsg.Parser);
    /// <summary>
    /// Never null: created once and changed in place, so callers add to UseEmojis instead of
    /// replacing it.
    /// </summary>
    private readonly pbc::RepeatedField<global::SelveNo.EmojiMsg> useEmojis_ = new pbc::RepeatedField<global::SelveNo.EmojiMsg>();
    /// <summary>
    /// _发送的表情
    /// </summary>
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public pbc::RepeatedField<global::SelveNo.EmojiMsg> UseEmojis {
      get { return useEmojis_; }
    }

    /// <summary>Field number for the "move_steps" field.</summary>
    public const int MoveStepsFieldNumber = 6;
    /// <summary>
    /// Tag 50 is (6 &lt;&lt; 3) | 2, field 6 as a length-delimited message.
    /// </summary>
    private static readonly pb::FieldCodec<global::SelveNo.SyncMovingCmdMsg> _repeated_moveSteps_codec
        = pb::FieldCodec.ForMessage(50, global::SelveNo.SyncMovingCmdMsg.Parser);
    private readonly pbc::RepeatedField<global::SelveNo.SyncMovingCmdMsg> moveSteps_ = new pbc::RepeatedField<global::SelveNo.SyncMovingCmdMsg>();
    /// <summary>
    /// _发送操作消息
    /// </summary>
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public pbc::RepeatedField<global::SelveNo.SyncMovingCmdMsg> MoveSteps {
      get { return moveSteps_; }
    }

    /// <summary>Field number for the "kick_spot" field.</summary>
    public const int KickSpotFieldNumber = 7;
    /// <summary>
    /// Zero is skipped by WriteTo and MergeFrom, so a kick spot of 0 cannot be told apart from an
    /// unset one.
    /// </summary>
    private uint kickSpot_;
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public uint KickSpot {
      get { return kickSpot_; }
      set {
        kickSpot_ = value;
      }
    }

    /// <summary>Field number for the "shooter_seleted_item" field.</summary>
    public const int ShooterSeletedItemFieldNumber = 8;
    private global::SelveNo.SelectedItemMsg shooterSeletedItem_;
    /// <summary>
    /// _射门选择的主动道具
    /// </summary>
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public global::SelveNo.SelectedItemMsg ShooterSeletedItem {
      get { return shooterSeletedItem_; }
      set {
        shooterSeletedItem_ = value;
      }
    }

    /// <summary>Field number for the "keeper_seleted_item" field.</summary>
    public const int KeeperSeletedItemFieldNumber = 9;
    private global::SelveNo.SelectedItemMsg keeperSeletedItem_;
    /// <summary>
    /// _扑救选择的主动道具
    /// </summary>
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public global::SelveNo.SelectedItemMsg KeeperSeletedItem {
      get { return keeperSeletedItem_; }
      set {
        keeperSeletedItem_ = value;
      }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public override bool Equals(object other) {
      // Any argument that is not a RoundData becomes null through the cast and so compares
      // unequal.
      return Equals(other as RoundData);
    }

    /// <summary>
    /// Sub-messages are compared with object.Equals, so two nulls match but null and an empty
    /// message do not; the lists compare element by element in order.
    /// </summary>
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public bool Equals(RoundData other) {
      if (ReferenceEquals(other, null)) {
        return false;
      }
      if (ReferenceEquals(other, this)) {
        return true;
      }
      if (IsKeeper != other.IsKeeper) return false;
      if (!object.Equals(ShootingParas, other.ShootingParas)) return false;
      if (!object.Equals(UseSkillMsg, other.UseSkillMsg)) return false;
      if (!object.Equals(UseItemMsg, other.UseItemMsg)) return false;
      if(!useEmojis_.Equals(other.useEmojis_)) return false;
      if(!moveSteps_.Equals(other.moveSteps_)) return false;
      if (KickSpot != other.KickSpot) return false;
      if (!object.Equals(ShooterSeletedItem, other.ShooterSeletedItem)) return false;
      if (!object.Equals(KeeperSeletedItem, other.KeeperSeletedItem)) return false;
      return true;
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public override int GetHashCode() {
      // Starts at 1 and XORs in only non-default scalars and non-null sub-messages, following the
      // same presence rule as WriteTo; both lists are always mixed in.
      int hash = 1;
      if (IsKeeper != false) hash ^= IsKeeper.GetHashCode();
      if (shootingParas_ != null) hash ^= ShootingParas.GetHashCode();
      if (useSkillMsg_ != null) hash ^= UseSkillMsg.GetHashCode();
      if (useItemMsg_ != null) hash ^= UseItemMsg.GetHashCode();
      hash ^= useEmojis_.GetHashCode();
      hash ^= moveSteps_.GetHashCode();
      if (KickSpot != 0) hash ^= KickSpot.GetHashCode();
      if (shooterSeletedItem_ != null) hash ^= ShooterSeletedItem.GetHashCode();
      if (keeperSeletedItem_ != null) hash ^= KeeperSeletedItem.GetHashCode();
      return hash;
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public override string ToString() {
      // Renders the message as diagnostic JSON for logs and debugging.
      return pb::JsonFormatter.ToDiagnosticString(this);
    }

    /// <summary>
    /// Writes fields in field-number order, each preceded by its tag, which is the field number
    /// shifted left three bits ORed with the wire type.
    /// </summary>
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public void WriteTo(pb::CodedOutputStream output) {
      // Tag 8 is (1 << 3) | 0, field 1 as a varint; only true is written.
      if (IsKeeper != false) {
        output.WriteRawTag(8);
        output.WriteBool(IsKeeper);
      }
      // Tag 18 is (2 << 3) | 2; WriteMessage puts the nested message's length in front of its
      // bytes.
      if (shootingParas_ != null) {
        output.WriteRawTag(18);
        output.WriteMessage(ShootingParas);
      }
      if (useSkillMsg_ != null) {
        output.WriteRawTag(26);
        output.WriteMessage(UseSkillMsg);
      }
      if (useItemMsg_ != null) {
        output.WriteRawTag(34);
        output.WriteMessage(UseItemMsg);
      }
      // Each list element is written as its own tagged entry through the codec; an empty list
      // writes nothing.
      useEmojis_.WriteTo(output, _repeated_useEmojis_codec);
      moveSteps_.WriteTo(output, _repeated_moveSteps_codec);
      if (KickSpot != 0) {
        // Tag 56 is (7 << 3) | 0, field 7 as a varint.
        output.WriteRawTag(56);
        output.WriteUInt32(KickSpot);
      }
      if (shooterSeletedItem_ != null) {
        // Tag 66 is (8 << 3) | 2 and tag 74 below is (9 << 3) | 2, both length-delimited messages.
        output.WriteRawTag(66);
        output.WriteMessage(ShooterSeletedItem);
      }
      if (keeperSeletedItem_ != null) {
        output.WriteRawTag(74);
        output.WriteMessage(KeeperSeletedItem);
      }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public int CalculateSize() {
      int size = 0;
      if (IsKeeper != false) {
        // One byte for tag 8 plus one byte for the encoded true value.
        size += 1 + 1;
      }
      if (shootingParas_ != null) {
        // The 1 is the tag byte, which fits in a single byte for field numbers up to 15;
        // ComputeMessageSize covers the length prefix and the body.
        size += 1 + pb::CodedOutputStream.ComputeMessageSize(ShootingParas);
      }
      if (useSkillMsg_ != null) {
        size += 1 + pb::CodedOutputStream.ComputeMessageSize(UseSkillMsg);
      }
      if (useItemMsg_ != null) {
        size += 1 + pb::CodedOutputStream.ComputeMessageSize(UseItemMsg);
      }
      size += useEmojis_.CalculateSize(_repeated_useEmojis_codec);
      size += moveSteps_.CalculateSize(_repeated_moveSteps_codec);
      if (KickSpot != 0) {
        size += 1 + pb::CodedOutputStream.ComputeUInt32Size(KickSpot);
      }
      if (shooterSeletedItem_ != null) {
        size += 1 + pb::CodedOutputStream.ComputeMessageSize(ShooterSeletedItem);
      }
      if (keeperSeletedItem_ != null) {
        size += 1 + pb::CodedOutputStream.ComputeMessageSize(KeeperSeletedItem);
      }
      return size;
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public void MergeFrom(RoundData other) {
      if (other == null) {
        return;
      }
      // A false IsKeeper in other never clears a true value here, because false counts as unset.
      if (other.IsKeeper != false) {
        IsKeeper = other.IsKeeper;
      }
      if (other.shootingParas_ != null) {
        // An empty target is created and merged into instead of taking other's instance, so the
        // two messages do not share the sub-message.
        if (shootingParas_ == null) {
          shootingParas_ = new global::SelveNo.SyncShootingCmdMsg();
        }
        ShootingParas.MergeFrom(other.ShootingParas);
      }
      if (other.useSkillMsg_ != null) {
        if (useSkillMsg_ == null) {
          useSkillMsg_ = new global::SelveNo.UseSkillMsg();
        }
        UseSkillMsg.MergeFrom(other.UseSkillMsg);
      }
      if (other.useItemMsg_ != null) {
        if (useItemMsg_ == null) {
          useItemMsg_ = new global::SelveNo.CostedItemMsg();
        }
        UseItemMsg.MergeFrom(other.UseItemMsg);
      }
      // Appends rather than replaces, keeping duplicates, so merging the same message twice
      // doubles both lists.
      useEmojis_.Add(other.useEmojis_);
      moveSteps_.Add(other.moveSteps_);
      if (other.KickSpot != 0) {
        KickSpot = other.KickSpot;
      }
      if (other.shooterSeletedItem_ != null) {
        if (shooterSeletedItem_ == null) {
          shooterSeletedItem_ = new global::SelveNo.SelectedItemMsg();
        }
        ShooterSeletedItem.MergeFrom(other.ShooterSeletedItem);
      }
      if (other.keeperSeletedItem_ != null) {
        if (keeperSeletedItem_ == null) {
          keeperSeletedItem_ = new global::SelveNo.SelectedItemMsg();
        }
        KeeperSeletedItem.MergeFrom(other.KeeperSeletedItem);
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
            // A later occurrence of a scalar tag overwrites an earlier one.
            IsKeeper = input.ReadBool();
            break;
          }
          case 18: {
            // Repeated occurrences of field 2 merge into the same instance instead of replacing
            // it.
            if (shootingParas_ == null) {
              shootingParas_ = new global::SelveNo.SyncShootingCmdMsg();
            }
            input.ReadMessage(shootingParas_);
            break;
          }
          case 26: {
            if (useSkillMsg_ == null) {
              useSkillMsg_ = new global::SelveNo.UseSkillMsg();
            }
            input.ReadMessage(useSkillMsg_);
            break;
          }
          case 34: {
            if (useItemMsg_ == null) {
              useItemMsg_ = new global::SelveNo.CostedItemMsg();
            }
            input.ReadMessage(useItemMsg_);
            break;
          }
          case 42: {
            // Each tag 42 entry parses one EmojiMsg and appends it to the list.
            useEmojis_.AddEntriesFrom(input, _repeated_useEmojis_codec);
            break;
          }
          case 50: {
            moveSteps_.AddEntriesFrom(input, _repeated_moveSteps_codec);
            break;
          }
          case 56: {
            // Tag 56 is read as an unsigned varint into KickSpot, overwriting any earlier value.
            KickSpot = input.ReadUInt32();
            break;
          }
          case 66: {
            // Same merge-into-existing rule as the other sub-messages, applied to tags 66 and 74.
            if (shooterSeletedItem_ == null) {
              shooterSeletedItem_ = new global::SelveNo.SelectedItemMsg();
            }
            input.ReadMessage(shooterSeletedItem_);
            break;
          }
          case 74: {
            if (keeperSeletedItem_ == null) {
              keeperSeletedItem_ = new global::SelveNo.SelectedItemMsg();
            }
            input.ReadMessage(keeperSeletedItem_);
            break;
          }
        }
      }
    }

  }

  /// <summary>
  /// #装备
  /// </summary>
  public sealed class Equip : pb::IMessage<Equip> {
    /// <summary>
    /// Shared parser that fills a fresh Equip for each parse.
    /// </summary>
    private static readonly pb::MessageParser<Equip> _parser = new pb::MessageParser<Equip>(() => new Equip());

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public Equip() {
    }

    /// <summary>
    /// Both fields are value types, so copying them is already a full copy.
    /// </summary>
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public Equip(Equip other) : this() {
      equipId_ = other.equipId_;
      rank_ = other.rank_;
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public static pb::MessageParser<Equip> Parser { get { return _parser; } }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public static pbr::MessageDescriptor Descriptor {
      // Position 51 in the same descriptor list, directly after RoundData's entry.
      get { return global::SelveNo.GameReflection.Descriptor.MessageTypes[51]; }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    pbr::MessageDescriptor pb::IMessage.Descriptor {
      get { return Descriptor; }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public Equip Clone() {
      return new Equip(this);
    }

    /// <summary>Field number for the "equip_id" field.</summary>
    public const int EquipIdFieldNumber = 1;
    private uint equipId_;
    /// <summary>
    /// 唯一ID
    /// </summary>
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public uint EquipId {
      get { return equipId_; }
      set {
        equipId_ = value;
      }
    }

    /// <summary>Field number for the "rank" field.</summary>
    public const int RankFieldNumber = 2;
    /// <summary>
    /// Signed int32 sent as a varint; a negative rank is sign-extended to 64 bits and so takes ten
    /// bytes on the wire.
    /// </summary>
    private int rank_;
    /// <summary>
    /// 攻击/防御/守门员 分别加权
    /// </summary>
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public int Rank {
      get { return rank_; }
      set {
        rank_ = value;
      }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public override bool Equals(object other) {
      return Equals(other as Equip);
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public bool Equals(Equip other) {
      if (ReferenceEquals(other, null)) {
        return false;
      }
      if (ReferenceEquals(other, this)) {
        return true;
      }
      if (EquipId != other.EquipId) return false;
      if (Rank != other.Rank) return false;
      return true;
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public override int GetHashCode() {
      // Starts at 1 and mixes in only non-zero fields, matching which fields WriteTo emits.
      int hash = 1;
      if (EquipId != 0) hash ^= EquipId.GetHashCode();
      if (Rank != 0) hash ^= Rank.GetHashCode();
      return hash;
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public override string ToString() {
      return pb::JsonFormatter.ToDiagnosticString(this);
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public void WriteTo(pb::CodedOutputStream output) {
      // Tag 8 is field 1 and tag 16 is (2 << 3) | 0, field 2, both varints; zero values are left
      // out.
      if (EquipId != 0) {
        output.WriteRawTag(8);
        output.WriteUInt32(EquipId);
      }
      if (Rank != 0) {
        output.WriteRawTag(16);
        output.WriteInt32(Rank);
      }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public int CalculateSize() {
      int size = 0;
      if (EquipId != 0) {
        // Example: EquipId 300 needs nine bits, so its varint takes two bytes and this adds 1 + 2
        // = 3.
        size += 1 + pb::CodedOutputStream.ComputeUInt32Size(EquipId);
      }
      if (Rank != 0) {
        // Example: Rank -1 adds 1 + 10 = 11, because of the ten-byte sign-extended encoding.
        size += 1 + pb::CodedOutputStream.ComputeInt32Size(Rank);
      }
      return size;
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public void MergeFrom(Equip other) {
      // A zero in other leaves the current value alone, so merging can never reset a field to 0.
      if (other == null) {
        return;
      }
      if (other.EquipId != 0) {
        EquipId = other.EquipId;
      }
      if (other.Rank != 0) {
        Rank = other.Rank;
      }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public void MergeFrom(pb::CodedInputStream input) {
      uint tag;
      // Same loop as in RoundData: read until tag 0, handle tags 8 and 16, and skip every other
      // tag.
      while ((tag = input.ReadTag()) != 0) {
        switch(tag) {
          default:
            input.SkipLastField();
            break;
          case 8: {
            EquipId = input.ReadUInt32();
            break;
          }
          case 16: {
            Rank = input.ReadInt32();
            break;
          }
        }
      }
    }

  }

}

#endregion Designer generated code
