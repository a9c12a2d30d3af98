/*
 * Defines three Google.Protobuf message classes. PlayerData holds seventeen numbered fields:
 * scalars, strings, a repeated list of IsEquipingData entries, two nested sub-messages and an
 * E_PING_LEVEL enum. IsEquipingData holds two unsigned numbers, and RequestPlayerDataMsg carries a
 * list of unsigned ids plus a mask. Every class follows the same cycle: CalculateSize predicts the
 * byte count, WriteTo emits tagged fields in field-number order, and MergeFrom(CodedInputStream)
 * reads tags back and dispatches on them. The static Parser builds an empty instance and merges
 * input into it. Equality, hashing, cloning and object merging each walk the same field list, so a
 * new field has to be added to all of them together.
 */
using System;
using Google.Protobuf;
using Google.Protobuf.Collections;
using System.Diagnostics;
using pb = global::Google.Protobuf;
using pbc = global::Google.Protobuf.Collections;


namespace SelveNo {
  /// <summary>
  /// Fields 1 to 17 keep protobuf defaults until set: numbers start at 0, strings empty, flags
  /// false, the list empty and never null, and the two sub-messages null.
  /// </summary>
  [System.Diagnostics.DebuggerNonUserCodeAttribute()]
  public sealed class PlayerData : IMessage<PlayerData>, IMessage, IEquatable<PlayerData>, IDeepCloneable<PlayerData> {
    /// <summary>Field number for id</summary>
    public const int IdFieldNumber = 1;
    private uint id_;
    /// <summary>Field number for Nickname</summary>
    public const int NicknameFieldNumber = 2;
    /// <summary>
    /// Strings start as string.Empty rather than null, and their setters reject null, so the Length
    /// checks in WriteTo, CalculateSize, GetHashCode and MergeFrom never meet a null string.
    /// </summary>
    private string nickname_ = string.Empty;
    /// <summary>Field number for HeadIcon</summary>
    public const int HeadIconFieldNumber = 3;
    private string headIcon_ = string.Empty;
    /// <summary>Field number for Gender</summary>
    public const int GenderFieldNumber = 4;
    private string gender_ = string.Empty;
    /// <summary>Field number for Fans</summary>
    public const int FansFieldNumber = 5;
    private uint fans_;
    /// <summary>Field number for Energy</summary>
    public const int EnergyFieldNumber = 6;
    private uint energy_;
    /// <summary>Field number for EnergyRemainTime</summary>
    public const int EnergyRemainTimeFieldNumber = 7;
    private uint energyRemainTime_;
    /// <summary>Field number for IsRobot</summary>
    public const int IsRobotFieldNumber = 8;
    private bool isRobot_;
    /// <summary>Field number for RobotGrade</summary>
    public const int RobotGradeFieldNumber = 9;
    private uint robotGrade_;
    /// <summary>Field number for Diamond</summary>
    public const int DiamondFieldNumber = 10;
    private uint diamond_;
    /// <summary>Field number for CoinCount</summary>
    public const int CoinCountFieldNumber = 11;
    private uint coinCount_;
    /// <summary>Field number for StadiumLv</summary>
    public const int StadiumLvFieldNumber = 12;
    /// <summary>
    /// Unlike the other counters this one is signed and goes out through WriteInt32. A negative
    /// value is sign-extended on the wire and takes ten bytes.
    /// </summary>
    private int stadiumLv_;
    /// <summary>Field number for EquipDatas</summary>
    public const int EquipDatasFieldNumber = 13;
    /// <summary>
    /// Tag 106 is field 13 shifted left three bits (104) plus wire type 2. Each element is
    /// therefore written as its own tagged, length-prefixed message, not packed.
    /// </summary>
    private static readonly FieldCodec<global::SelveNo.IsEquipingData> _repeated_equipDatas_codec
        = FieldCodec.ForMessage(106, global::SelveNo.IsEquipingData.Parser);
    /// <summary>
    /// Exposed only through a getter, so callers change the list's contents but cannot swap the
    /// list. The copy constructor may still assign it because it is a constructor.
    /// </summary>
    private readonly RepeatedField<global::SelveNo.IsEquipingData> equipDatas_ = new RepeatedField<global::SelveNo.IsEquipingData>();
    /// <summary>Field number for BaseFacade</summary>
    public const int BaseFacadeFieldNumber = 14;
    /// <summary>
    /// A null here means the field is absent. WriteTo, CalculateSize and GetHashCode skip it, and
    /// MergeFrom creates an instance only when data for it arrives.
    /// </summary>
    private global::SelveNo.UsingBaseFacade baseFacade_;
    /// <summary>Field number for Attributes</summary>
    public const int AttributesFieldNumber = 15;
    private global::SelveNo.FinalAttrAndAbility attributes_;
    /// <summary>Field number for PingLevel</summary>
    public const int PingLevelFieldNumber = 16;
    /// <summary>
    /// Epl0 is the default, and it is left off the wire like the other defaults.
    /// </summary>
    private global::E_PING_LEVEL pingLevel_ = global::E_PING_LEVEL.Epl0;
    /// <summary>Field number for IsOnline</summary>
    public const int IsOnlineFieldNumber = 17;
    private bool isOnline_;
    /// <summary>
    /// Parser uses this factory to create a blank PlayerData, then fills it through
    /// MergeFrom(CodedInputStream).
    /// </summary>
    private static readonly MessageParser<PlayerData> _parser = new MessageParser<PlayerData>(() => new PlayerData());

    [System.Diagnostics.DebuggerNonUserCodeAttribute()]
    public PlayerData() {
    }

    [System.Diagnostics.DebuggerNonUserCodeAttribute()]
    public PlayerData(PlayerData other) : this() {
      // Scalars and strings are assigned directly, since strings are immutable and sharing them is
      // harmless. Only the list and the sub-messages need their own copies.
      id_ = other.id_;
      nickname_ = other.nickname_;
      headIcon_ = other.headIcon_;
      gender_ = other.gender_;
      fans_ = other.fans_;
      energy_ = other.energy_;
      energyRemainTime_ = other.energyRemainTime_;
      isRobot_ = other.isRobot_;
      robotGrade_ = other.robotGrade_;
      diamond_ = other.diamond_;
      coinCount_ = other.coinCount_;
      stadiumLv_ = other.stadiumLv_;
      // Gives the copy its own list, so adding to or removing from one object's list does not
      // change the other's.
      equipDatas_ = other.equipDatas_.Clone();
      // Sub-messages are copied through their own Clone, and null stays null. The assignment goes
      // through the property setter, which only stores the value.
      BaseFacade = other.baseFacade_ != null ? other.BaseFacade.Clone() : null;
      Attributes = other.attributes_ != null ? other.Attributes.Clone() : null;
      pingLevel_ = other.pingLevel_;
      isOnline_ = other.isOnline_;
    }

    [System.Diagnostics.DebuggerNonUserCodeAttribute()]
    public static MessageParser<PlayerData> Parser { get { return _parser; } }

    [System.Diagnostics.DebuggerNonUserCodeAttribute()]
    public static global::Google.Protobuf.Reflection.MessageDescriptor Descriptor {
      // Reads position 3 of GameReflection's message list. IsEquipingData and RequestPlayerDataMsg
      // read positions 4 and 5 of the same list.
      get { return global::SelveNo.GameReflection.Descriptor.MessageTypes[3]; }
    }

    [System.Diagnostics.DebuggerNonUserCodeAttribute()]
    Google.Protobuf.Reflection.MessageDescriptor pb::IMessage.Descriptor
    {
      get { return Descriptor; }
    }

    [System.Diagnostics.DebuggerNonUserCodeAttribute()]
    public PlayerData Clone() {
      return new PlayerData(this);
    }

    [System.Diagnostics.DebuggerNonUserCodeAttribute()]
    public uint Id {
      get { return id_; }
      set {
        id_ = value;
      }
    }

    [System.Diagnostics.DebuggerNonUserCodeAttribute()]
    public string Nickname {
      get { return nickname_; }
      set {
        // ProtoPreconditions.CheckNotNull throws ArgumentNullException for null, so an unset
        // string can only be empty, never null.
        nickname_ = pb::ProtoPreconditions.CheckNotNull(value, "value");
      }
    }

    [System.Diagnostics.DebuggerNonUserCodeAttribute()]
    public string HeadIcon {
      get { return headIcon_; }
      set {
        headIcon_ = pb::ProtoPreconditions.CheckNotNull(value, "value");
      }
    }

    [System.Diagnostics.DebuggerNonUserCodeAttribute()]
    public string Gender {
      get { return gender_; }
      set {
        gender_ = pb::ProtoPreconditions.CheckNotNull(value, "value");
      }
    }

    [System.Diagnostics.DebuggerNonUserCodeAttribute()]
    public uint Fans {
      get { return fans_; }
      set {
        fans_ = value;
      }
    }

    [System.Diagnostics.DebuggerNonUserCodeAttribute()]
    public uint Energy {
      get { return energy_; }
      set {
        energy_ = value;
      }
    }

    [System.Diagnostics.DebuggerNonUserCodeAttribute()]
    public uint EnergyRemainTime {
      get { return energyRemainTime_; }
      set {
        energyRemainTime_ = value;
      }
    }

    [System.Diagnostics.DebuggerNonUserCodeAttribute()]
    public bool IsRobot {
      get { return isRobot_; }
      set {
        isRobot_ = value;
      }
    }

    [System.Diagnostics.DebuggerNonUserCodeAttribute()]
    public uint RobotGrade {
      get { return robotGrade_; }
      set {
        robotGrade_ = value;
      }
    }

    [System.Diagnostics.DebuggerNonUserCodeAttribute()]
    public uint Diamond {
      get { return diamond_; }
      set {
        diamond_ = value;
      }
    }

    [System.Diagnostics.DebuggerNonUserCodeAttribute()]
    public uint CoinCount {
      get { return coinCount_; }
      set {
        coinCount_ = value;
      }
    }

    [System.Diagnostics.DebuggerNonUserCodeAttribute()]
    public int StadiumLv {
      get { return stadiumLv_; }
      set {
        stadiumLv_ = value;
      }
    }

    [System.Diagnostics.DebuggerNonUserCodeAttribute()]
    public RepeatedField<global::SelveNo.IsEquipingData> EquipDatas {
      // Read-only on purpose: MergeFrom and the parser append into this same instance.
      get { return equipDatas_; }
    }

    [System.Diagnostics.DebuggerNonUserCodeAttribute()]
    public global::SelveNo.UsingBaseFacade BaseFacade {
      get { return baseFacade_; }
      set {
        baseFacade_ = value;
      }
    }

    [System.Diagnostics.DebuggerNonUserCodeAttribute()]
    public global::SelveNo.FinalAttrAndAbility Attributes {
      get { return attributes_; }
      set {
        attributes_ = value;
      }
    }

    [System.Diagnostics.DebuggerNonUserCodeAttribute()]
    public global::E_PING_LEVEL PingLevel {
      get { return pingLevel_; }
      set {
        pingLevel_ = value;
      }
    }

    [System.Diagnostics.DebuggerNonUserCodeAttribute()]
    public bool IsOnline {
      get { return isOnline_; }
      set {
        isOnline_ = value;
      }
    }

    [System.Diagnostics.DebuggerNonUserCodeAttribute()]
    public override bool Equals(object other) {
      // The as cast turns any other type into null, which the typed overload answers with false.
      return Equals(other as PlayerData);
    }

    [System.Diagnostics.DebuggerNonUserCodeAttribute()]
    public bool Equals(PlayerData other) {
      if (ReferenceEquals(other, null)) {
        return false;
      }
      if (ReferenceEquals(other, this)) {
        return true;
      }
      // String != compares by value, ordinally. The scalar checks run first and stop at the first
      // difference, before the costlier list and sub-message comparisons.
      if (Id != other.Id) return false;
      if (Nickname != other.Nickname) return false;
      if (HeadIcon != other.HeadIcon) return false;
      if (Gender != other.Gender) return false;
      if (Fans != other.Fans) return false;
      if (Energy != other.Energy) return false;
      if (EnergyRemainTime != other.EnergyRemainTime) return false;
      if (IsRobot != other.IsRobot) return false;
      if (RobotGrade != other.RobotGrade) return false;
      if (Diamond != other.Diamond) return false;
      if (CoinCount != other.CoinCount) return false;
      if (StadiumLv != other.StadiumLv) return false;
      // Compares count and then elements pairwise in order, so the same entries in a different
      // order are unequal.
      if(!equipDatas_.Equals(other.equipDatas_)) return false;
      // object.Equals treats two nulls as equal and one null as unequal before calling the
      // sub-message's own Equals.
      if (!object.Equals(BaseFacade, other.BaseFacade)) return false;
      if (!object.Equals(Attributes, other.Attributes)) return false;
      if (PingLevel != other.PingLevel) return false;
      if (IsOnline != other.IsOnline) return false;
      return true;
    }

    [System.Diagnostics.DebuggerNonUserCodeAttribute()]
    public override int GetHashCode() {
      // The hash XORs each non-default field into a start value of 1, and the list's hash is
      // always mixed in. Equal values can cancel: with Fans = 5, Energy = 5 and everything else
      // default, the two XORs undo each other and the hash matches an all-default object. Equals
      // still tells them apart.
      int hash = 1;
      if (Id != 0) hash ^= Id.GetHashCode();
      if (Nickname.Length != 0) hash ^= Nickname.GetHashCode();
      if (HeadIcon.Length != 0) hash ^= HeadIcon.GetHashCode();
      if (Gender.Length != 0) hash ^= Gender.GetHashCode();
      if (Fans != 0) hash ^= Fans.GetHashCode();
      if (Energy != 0) hash ^= Energy.GetHashCode();
      if (EnergyRemainTime != 0) hash ^= EnergyRemainTime.GetHashCode();
      if (IsRobot != false) hash ^= IsRobot.GetHashCode();
      if (RobotGrade != 0) hash ^= RobotGrade.GetHashCode();
      if (Diamond != 0) hash ^= Diamond.GetHashCode();
      if (CoinCount != 0) hash ^= CoinCount.GetHashCode();
      if (StadiumLv != 0) hash ^= StadiumLv.GetHashCode();
      hash ^= equipDatas_.GetHashCode();
      if (baseFacade_ != null) hash ^= BaseFacade.GetHashCode();
      if (attributes_ != null) hash ^= Attributes.GetHashCode();
      if (PingLevel != global::E_PING_LEVEL.Epl0) hash ^= PingLevel.GetHashCode();
      if (IsOnline != false) hash ^= IsOnline.GetHashCode();
      return hash;
    }

    [System.Diagnostics.DebuggerNonUserCodeAttribute()]
    public override string ToString() {
      // Produces JSON text for logs and debugging; it plays no part in the binary encoding.
      return Google.Protobuf.JsonFormatter.ToDiagnosticString(this);
    }

    [System.Diagnostics.DebuggerNonUserCodeAttribute()]
    public void WriteTo(pb::CodedOutputStream output) {
      // Zero, empty, false and Epl0 values are not written, so a receiver cannot tell a zero
      // value from an absent one.
      if (Id != 0) {
        // A tag is the field number shifted left three bits plus the wire type: 1 << 3 | 0 = 8
        // marks field 1 as a varint.
        output.WriteRawTag(8);
        output.WriteUInt32(Id);
      }
      if (Nickname.Length != 0) {
        // 2 << 3 | 2 = 18: field 2, length-delimited, so WriteString emits a UTF-8 byte count and
        // then the bytes.
        output.WriteRawTag(18);
        output.WriteString(Nickname);
      }
      if (HeadIcon.Length != 0) {
        output.WriteRawTag(26);
        output.WriteString(HeadIcon);
      }
      if (Gender.Length != 0) {
        output.WriteRawTag(34);
        output.WriteString(Gender);
      }
      if (Fans != 0) {
        output.WriteRawTag(40);
        output.WriteUInt32(Fans);
      }
      if (Energy != 0) {
        output.WriteRawTag(48);
        output.WriteUInt32(Energy);
      }
      if (EnergyRemainTime != 0) {
        output.WriteRawTag(56);
        output.WriteUInt32(EnergyRemainTime);
      }
      if (IsRobot != false) {
        // 8 << 3 | 0 = 64. Only true reaches this point, and it is written as a one-byte varint.
        output.WriteRawTag(64);
        output.WriteBool(IsRobot);
      }
      if (RobotGrade != 0) {
        output.WriteRawTag(72);
        output.WriteUInt32(RobotGrade);
      }
      if (Diamond != 0) {
        output.WriteRawTag(80);
        output.WriteUInt32(Diamond);
      }
      if (CoinCount != 0) {
        output.WriteRawTag(88);
        output.WriteUInt32(CoinCount);
      }
      if (StadiumLv != 0) {
        output.WriteRawTag(96);
        output.WriteInt32(StadiumLv);
      }
      // Written between fields 12 and 14 so output stays in field-number order. An empty list
      // writes nothing.
      equipDatas_.WriteTo(output, _repeated_equipDatas_codec);
      if (baseFacade_ != null) {
        // Fields 14 and 15 use tags 114 and 122. WriteMessage writes the sub-message's size as a
        // varint prefix, then its body.
        output.WriteRawTag(114);
        output.WriteMessage(BaseFacade);
      }
      if (attributes_ != null) {
        output.WriteRawTag(122);
        output.WriteMessage(Attributes);
      }
      if (PingLevel != global::E_PING_LEVEL.Epl0) {
        // Field 16 gives 16 << 3 = 128, which is too large for a one-byte varint (at most 127), so
        // the tag goes out as the two bytes 0x80 0x01.
        output.WriteRawTag(128, 1);
        output.WriteEnum((int) PingLevel);
      }
      if (IsOnline != false) {
        // 17 << 3 = 136 is likewise written as two bytes, 0x88 0x01.
        output.WriteRawTag(136, 1);
        output.WriteBool(IsOnline);
      }
    }

    [System.Diagnostics.DebuggerNonUserCodeAttribute()]
    public int CalculateSize() {
      // Each condition must match WriteTo's exactly, or the computed size disagrees with the bytes
      // written. Example: Id = 300 costs 1 tag byte plus 2 varint bytes (300 needs more than 7
      // bits), so 3 bytes.
      int size = 0;
      if (Id != 0) size += 1 + pb::CodedOutputStream.ComputeUInt32Size(Id);
      if (Nickname.Length != 0) size += 1 + pb::CodedOutputStream.ComputeStringSize(Nickname);
      if (HeadIcon.Length != 0) size += 1 + pb::CodedOutputStream.ComputeStringSize(HeadIcon);
      if (Gender.Length != 0) size += 1 + pb::CodedOutputStream.ComputeStringSize(Gender);
      if (Fans != 0) size += 1 + pb::CodedOutputStream.ComputeUInt32Size(Fans);
      if (Energy != 0) size += 1 + pb::CodedOutputStream.ComputeUInt32Size(Energy);
      if (EnergyRemainTime != 0) size += 1 + pb::CodedOutputStream.ComputeUInt32Size(EnergyRemainTime);
      // A true bool always costs one tag byte and one value byte.
      if (IsRobot != false) size += 1 + 1;
      if (RobotGrade != 0) size += 1 + pb::CodedOutputStream.ComputeUInt32Size(RobotGrade);
      if (Diamond != 0) size += 1 + pb::CodedOutputStream.ComputeUInt32Size(Diamond);
      if (CoinCount != 0) size += 1 + pb::CodedOutputStream.ComputeUInt32Size(CoinCount);
      if (StadiumLv != 0) size += 1 + pb::CodedOutputStream.ComputeInt32Size(StadiumLv);
      // Includes each element's tag, length prefix and body. An empty list adds 0.
      size += equipDatas_.CalculateSize(_repeated_equipDatas_codec);
      if (baseFacade_ != null) {
        size += 1 + pb::CodedOutputStream.ComputeMessageSize(BaseFacade);
      }
      if (attributes_ != null) {
        size += 1 + pb::CodedOutputStream.ComputeMessageSize(Attributes);
      }
      if (PingLevel != global::E_PING_LEVEL.Epl0) {
        // The 2 counts the two-byte tag that fields 16 and 17 need.
        size += 2 + pb::CodedOutputStream.ComputeEnumSize((int) PingLevel);
      }
      if (IsOnline != false) {
        size += 2 + 1;
      }
      return size;
    }

    [System.Diagnostics.DebuggerNonUserCodeAttribute()]
    public void MergeFrom(PlayerData other) {
      // Merging null changes nothing and does not throw.
      if (other == null) {
        return;
      }
      // Only non-default values are copied. Merging can never reset a field back to 0, empty,
      // false or Epl0.
      if (other.Id != 0) {
        Id = other.Id;
      }
      if (other.Nickname.Length != 0) {
        Nickname = other.Nickname;
      }
      if (other.HeadIcon.Length != 0) {
        HeadIcon = other.HeadIcon;
      }
      if (other.Gender.Length != 0) {
        Gender = other.Gender;
      }
      if (other.Fans != 0) {
        Fans = other.Fans;
      }
      if (other.Energy != 0) {
        Energy = other.Energy;
      }
      if (other.EnergyRemainTime != 0) {
        EnergyRemainTime = other.EnergyRemainTime;
      }
      if (other.IsRobot != false) {
        IsRobot = other.IsRobot;
      }
      if (other.RobotGrade != 0) {
        RobotGrade = other.RobotGrade;
      }
      if (other.Diamond != 0) {
        Diamond = other.Diamond;
      }
      if (other.CoinCount != 0) {
        CoinCount = other.CoinCount;
      }
      if (other.StadiumLv != 0) {
        StadiumLv = other.StadiumLv;
      }
      // Appends rather than replaces, so merging the same source twice leaves every entry in the
      // list twice.
      equipDatas_.Add(other.equipDatas_);
      if (other.baseFacade_ != null) {
        // An existing sub-message is merged into field by field, not replaced. One is created
        // first if this side has none, so the source's sub-message object is never shared.
        if (baseFacade_ == null) {
          baseFacade_ = new global::SelveNo.UsingBaseFacade();
        }
        BaseFacade.MergeFrom(other.BaseFacade);
      }
      if (other.attributes_ != null) {
        if (attributes_ == null) {
          attributes_ = new global::SelveNo.FinalAttrAndAbility();
        }
        Attributes.MergeFrom(other.Attributes);
      }
      if (other.PingLevel != global::E_PING_LEVEL.Epl0) {
        PingLevel = other.PingLevel;
      }
      if (other.IsOnline != false) {
        IsOnline = other.IsOnline;
      }
    }

    [System.Diagnostics.DebuggerNonUserCodeAttribute()]
    public void MergeFrom(pb::CodedInputStream input) {
      uint tag;
      // ReadTag returns 0 at the end of the input or the current length limit, and that ends the
      // loop.
      while ((tag = input.ReadTag()) != 0) {
        switch(tag) {
          default:
            // Tags not listed below are read past and dropped, so input carrying extra fields
            // still parses.
            input.SkipLastField();
            break;
          case 8: {
            // A scalar tag seen twice overwrites the value, so the last occurrence wins.
            Id = input.ReadUInt32();
            break;
          }
          case 18: {
            Nickname = input.ReadString();
            break;
          }
          case 26: {
            HeadIcon = input.ReadString();
            break;
          }
          case 34: {
            Gender = input.ReadString();
            break;
          }
          case 40: {
            Fans = input.ReadUInt32();
            break;
          }
          case 48: {
            Energy = input.ReadUInt32();
            break;
          }
          case 56: {
            EnergyRemainTime = input.ReadUInt32();
            break;
          }
          case 64: {
            IsRobot = input.ReadBool();
            break;
          }
          case 72: {
            RobotGrade = input.ReadUInt32();
            break;
          }
          case 80: {
            Diamond = input.ReadUInt32();
            break;
          }
          case 88: {
            CoinCount = input.ReadUInt32();
            break;
          }
          case 96: {
            StadiumLv = input.ReadInt32();
            break;
          }
          case 106: {
            // Each occurrence of tag 106 reads one length-prefixed entry and appends it to the
            // list.
            equipDatas_.AddEntriesFrom(input, _repeated_equipDatas_codec);
            break;
          }
          case 114: {
            // Repeated occurrences of field 14 merge into the same instance instead of replacing
            // it. Field 15 below works the same way.
            if (baseFacade_ == null) {
              baseFacade_ = new global::SelveNo.UsingBaseFacade();
            }
            input.ReadMessage(baseFacade_);
            break;
          }
          case 122: {
            if (attributes_ == null) {
              attributes_ = new global::SelveNo.FinalAttrAndAbility();
            }
            input.ReadMessage(attributes_);
            break;
          }
          // ReadTag returns the decoded number, so the two-byte tag 0x80 0x01 arrives here as 128.
          // The cast keeps numbers that E_PING_LEVEL does not declare, and the field is assigned
          // directly with the same effect as the setter.
          case 128: {
            pingLevel_ = (global::E_PING_LEVEL) input.ReadEnum();
            break;
          }
          case 136: {
            IsOnline = input.ReadBool();
            break;
          }
        }
      }
    }

  }

  /// <summary>
  /// Two unsigned fields, numbered 1 and 2, both left off the wire when zero. PlayerData reads and
  /// writes these as the elements of field 13.
  /// </summary>
  [System.Diagnostics.DebuggerNonUserCodeAttribute()]
  public sealed class IsEquipingData : IMessage<IsEquipingData>, IMessage, IEquatable<IsEquipingData>, IDeepCloneable<IsEquipingData> {
    /// <summary>Field number for Id</summary>
    public const int IdFieldNumber = 1;
    private uint id_;
    /// <summary>Field number for Rank</summary>
    public const int RankFieldNumber = 2;
    private uint rank_;
    private static readonly MessageParser<IsEquipingData> _parser = new MessageParser<IsEquipingData>(() => new IsEquipingData());

    [System.Diagnostics.DebuggerNonUserCodeAttribute()]
    public IsEquipingData() {
    }

    /// <summary>
    /// Both fields are value types, so a plain assignment already yields an independent copy.
    /// </summary>
    [System.Diagnostics.DebuggerNonUserCodeAttribute()]
    public IsEquipingData(IsEquipingData other) : this() {
      id_ = other.id_;
      rank_ = other.rank_;
    }

    [System.Diagnostics.DebuggerNonUserCodeAttribute()]
    public static MessageParser<IsEquipingData> Parser { get { return _parser; } }

    [System.Diagnostics.DebuggerNonUserCodeAttribute()]
    public static global::Google.Protobuf.Reflection.MessageDescriptor Descriptor {
      get { return global::SelveNo.GameReflection.Descriptor.MessageTypes[4]; }
    }

    [System.Diagnostics.DebuggerNonUserCodeAttribute()]
    Google.Protobuf.Reflection.MessageDescriptor pb::IMessage.Descriptor
    {
      get { return Descriptor; }
    }

    [System.Diagnostics.DebuggerNonUserCodeAttribute()]
    public IsEquipingData Clone() {
      return new IsEquipingData(this);
    }

    [System.Diagnostics.DebuggerNonUserCodeAttribute()]
    public uint Id {
      get { return id_; }
      set {
        id_ = value;
      }
    }

    [System.Diagnostics.DebuggerNonUserCodeAttribute()]
    public uint Rank {
      get { return rank_; }
      set {
        rank_ = value;
      }
    }

    [System.Diagnostics.DebuggerNonUserCodeAttribute()]
    public override bool Equals(object other) {
      return Equals(other as IsEquipingData);
    }

    [System.Diagnostics.DebuggerNonUserCodeAttribute()]
    public bool Equals(IsEquipingData other) {
      if (ReferenceEquals(other, null)) {
        return false;
      }
      if (ReferenceEquals(other, this)) {
        return true;
      }
      if (Id != other.Id) return false;
      if (Rank != other.Rank) return false;
      return true;
    }

    [System.Diagnostics.DebuggerNonUserCodeAttribute()]
    public override int GetHashCode() {
      int hash = 1;
      // With only two fields, equal non-zero values cancel: Id = 7 and Rank = 7 give 1 ^ 7 ^ 7 =
      // 1, the same hash as Id = 0 and Rank = 0.
      if (Id != 0) hash ^= Id.GetHashCode();
      if (Rank != 0) hash ^= Rank.GetHashCode();
      return hash;
    }

    [System.Diagnostics.DebuggerNonUserCodeAttribute()]
    public override string ToString() {
      return Google.Protobuf.JsonFormatter.ToDiagnosticString(this);
    }

    [System.Diagnostics.DebuggerNonUserCodeAttribute()]
    public void WriteTo(pb::CodedOutputStream output) {
      if (Id != 0) {
        // 8 and 16 are fields 1 and 2 with wire type 0.
        output.WriteRawTag(8);
        output.WriteUInt32(Id);
      }
      if (Rank != 0) {
        output.WriteRawTag(16);
        output.WriteUInt32(Rank);
      }
    }

    [System.Diagnostics.DebuggerNonUserCodeAttribute()]
    public int CalculateSize() {
      int size = 0;
      // Example: Id = 5, Rank = 0 gives 1 tag byte plus 1 varint byte, so 2 bytes in total.
      if (Id != 0) size += 1 + pb::CodedOutputStream.ComputeUInt32Size(Id);
      if (Rank != 0) size += 1 + pb::CodedOutputStream.ComputeUInt32Size(Rank);
      return size;
    }

    [System.Diagnostics.DebuggerNonUserCodeAttribute()]
    public void MergeFrom(IsEquipingData other) {
      if (other == null) {
        return;
      }
      // A zero in the source never clears a value already held here.
      if (other.Id != 0) {
        Id = other.Id;
      }
      if (other.Rank != 0) {
        Rank = other.Rank;
      }
    }

    [System.Diagnostics.DebuggerNonUserCodeAttribute()]
    public void MergeFrom(pb::CodedInputStream input) {
      uint tag;
      // Same loop as PlayerData: it stops when ReadTag returns 0 and skips unknown tags.
      while ((tag = input.ReadTag()) != 0) {
        switch(tag) {
          default:
            input.SkipLastField();
            break;
          case 8: {
            Id = input.ReadUInt32();
            break;
          }
          case 16: {
            Rank = input.ReadUInt32();
            break;
          }
        }
      }
    }

  }

  #region Messages
  /// <summary>
  /// The MessageId attribute links this class to OPCODE_GAME.OpRequestPlayerData.
  /// </summary>
  [global::echoserver.Attributes.MessageId(global::OPCODE_GAME.OpRequestPlayerData)]
  [System.Diagnostics.DebuggerNonUserCodeAttribute()]
  public sealed class RequestPlayerDataMsg : IMessage<RequestPlayerDataMsg>, IMessage, IEquatable<RequestPlayerDataMsg>, IDeepCloneable<RequestPlayerDataMsg> {
    /// <summary>Field number for Ids</summary>
    public const int IdsFieldNumber = 1;
    /// <summary>
    /// Tag 10 is field 1 with wire type 2, so the ids are written packed: one tag, one total
    /// length, then every varint. Example: [1, 300] is 1 + 2 = 3 payload bytes, so tag, length and
    /// payload take 5 bytes.
    /// </summary>
    private static readonly pb::FieldCodec<uint> _repeated_ids_codec
        = pb::FieldCodec.ForUInt32(10);
    private readonly pbc::RepeatedField<uint> ids_ = new pbc::RepeatedField<uint>();
    /// <summary>Field number for RequestMask</summary>
    public const int RequestMaskFieldNumber = 2;
    private uint requestMask_;
    private static readonly MessageParser<RequestPlayerDataMsg> _parser = new MessageParser<RequestPlayerDataMsg>(() => new RequestPlayerDataMsg());

    [System.Diagnostics.DebuggerNonUserCodeAttribute()]
    public RequestPlayerDataMsg() {
    }

    [System.Diagnostics.DebuggerNonUserCodeAttribute()]
    public RequestPlayerDataMsg(RequestPlayerDataMsg other) : this() {
      // Gives the copy its own list of ids. The mask is a plain value copy.
      ids_ = other.ids_.Clone();
      requestMask_ = other.requestMask_;
    }

    [System.Diagnostics.DebuggerNonUserCodeAttribute()]
    public static MessageParser<RequestPlayerDataMsg> Parser { get { return _parser; } }

    [System.Diagnostics.DebuggerNonUserCodeAttribute()]
    public static global::Google.Protobuf.Reflection.MessageDescriptor Descriptor {
      get { return global::SelveNo.GameReflection.Descriptor.MessageTypes[5]; }
    }

    [System.Diagnostics.DebuggerNonUserCodeAttribute()]
    Google.Protobuf.Reflection.MessageDescriptor pb::IMessage.Descriptor
    {
      get { return Descriptor; }
    }

    [System.Diagnostics.DebuggerNonUserCodeAttribute()]
    public RequestPlayerDataMsg Clone() {
      return new RequestPlayerDataMsg(this);
    }

    [System.Diagnostics.DebuggerNonUserCodeAttribute()]
    public pbc::RepeatedField<uint> Ids {
      get { return ids_; }
    }

    [System.Diagnostics.DebuggerNonUserCodeAttribute()]
    public uint RequestMask {
      get { return requestMask_; }
      set {
        requestMask_ = value;
      }
    }

    [System.Diagnostics.DebuggerNonUserCodeAttribute()]
    public override bool Equals(object other) {
      return Equals(other as RequestPlayerDataMsg);
    }

    [System.Diagnostics.DebuggerNonUserCodeAttribute()]
    public bool Equals(RequestPlayerDataMsg other) {
      if (ReferenceEquals(other, null)) {
        return false;
      }
      if (ReferenceEquals(other, this)) {
        return true;
      }
      // Compared element by element in order, so [1, 2] does not equal [2, 1].
      if(!ids_.Equals(other.ids_)) return false;
      if (RequestMask != other.RequestMask) return false;
      return true;
    }

    [System.Diagnostics.DebuggerNonUserCodeAttribute()]
    public override int GetHashCode() {
      int hash = 1;
      // The list's hash is mixed in even when the list is empty.
      hash ^= ids_.GetHashCode();
      if (RequestMask != 0) hash ^= RequestMask.GetHashCode();
      return hash;
    }

    [System.Diagnostics.DebuggerNonUserCodeAttribute()]
    public override string ToString() {
      return Google.Protobuf.JsonFormatter.ToDiagnosticString(this);
    }

    [System.Diagnostics.DebuggerNonUserCodeAttribute()]
    public void WriteTo(pb::CodedOutputStream output) {
      // Writes the packed block only when the list has entries, followed by the mask under tag 16
      // when it is non-zero.
      ids_.WriteTo(output, _repeated_ids_codec);
      if (RequestMask != 0) {
        output.WriteRawTag(16);
        output.WriteUInt32(RequestMask);
      }
    }

    [System.Diagnostics.DebuggerNonUserCodeAttribute()]
    public int CalculateSize() {
      int size = 0;
      // Counts the packed block's tag, length prefix and varints together.
      size += ids_.CalculateSize(_repeated_ids_codec);
      if (RequestMask != 0) {
        size += 1 + pb::CodedOutputStream.ComputeUInt32Size(RequestMask);
      }
      return size;
    }

    [System.Diagnostics.DebuggerNonUserCodeAttribute()]
    public void MergeFrom(RequestPlayerDataMsg other) {
      if (other == null) {
        return;
      }
      // Ids are appended, and duplicates are kept.
      ids_.Add(other.ids_);
      if (other.RequestMask != 0) {
        RequestMask = other.RequestMask;
      }
    }

    [System.Diagnostics.DebuggerNonUserCodeAttribute()]
    public void MergeFrom(pb::CodedInputStream input) {
      uint tag;
      while ((tag = input.ReadTag()) != 0) {
        switch(tag) {
          default:
            input.SkipLastField();
            break;
          // Tag 10 is the packed form and tag 8 is one unpacked varint. AddEntriesFrom handles
          // either, so both encodings are accepted, even mixed in one message.
          case 10:
          case 8: {
            ids_.AddEntriesFrom(input, _repeated_ids_codec);
            break;
          }
          case 16: {
            RequestMask = input.ReadUInt32();
            break;
          }
        }
      }
    }

  }

  #endregion

}
