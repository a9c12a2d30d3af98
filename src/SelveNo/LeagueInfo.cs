/*
 * Defines two protobuf messages that carry league data: the settings of one league tier with its
 * rank rewards, and a player's group standing with the other players in that group. Each class
 * follows the same pattern. A static parser builds instances. Writing and size calculation skip
 * fields that hold their default (zero or empty string), so both must be updated together. Reading
 * from a stream and merging from another instance both overwrite a scalar only when the incoming
 * value is non-default, and both append to the repeated fields. A repeated field has no setter, so
 * callers change its contents in place.
 */
#pragma warning disable 1591, 0612, 3021
#region Designer generated code

using pb = global::Google.Protobuf;
using pbc = global::Google.Protobuf.Collections;
using pbr = global::Google.Protobuf.Reflection;
using scg = global::System.Collections.Generic;
using echoserver.Attributes;
namespace SelveNo {
  #region Messages
  /// <summary>
  /// 联赛数据
  /// </summary>
  public sealed class LeagueData : pb::IMessage<LeagueData> {
    /// <summary>
    /// One shared parser for the whole process; its factory supplies an empty LeagueData that
    /// MergeFrom then fills from the stream.
    /// </summary>
    private static readonly pb::MessageParser<LeagueData> _parser = new pb::MessageParser<LeagueData>(() => new LeagueData());

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public LeagueData() {
    }
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public LeagueData(LeagueData other) : this() {
      leagueLv_ = other.leagueLv_;
      perGroupMaxCount_ = other.perGroupMaxCount_;
      perGroupUpPos_ = other.perGroupUpPos_;
      perGroupDownPos_ = other.perGroupDownPos_;
      chestRewardBuff_ = other.chestRewardBuff_;
      name_ = other.name_;
      icon_ = other.icon_;
      settleTime_ = other.settleTime_;
      week_ = other.week_;
      // RepeatedField.Clone builds a new list and deep-clones message elements, so editing a
      // reward in the copy leaves this instance untouched.
      rewards_ = other.rewards_.Clone();
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public static pb::MessageParser<LeagueData> Parser { get { return _parser; } }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public static pbr::MessageDescriptor Descriptor {
      // Position 117 in the reflection descriptor's message list must match this type's place in
      // the compiled schema; a wrong index makes reflection and JSON output describe the wrong
      // message.
      get { return GameReflection.Descriptor.MessageTypes[117]; }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    pbr::MessageDescriptor pb::IMessage.Descriptor {
      get { return Descriptor; }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public LeagueData Clone() {
      return new LeagueData(this);
    }

    /// <summary>Field number for the "LeagueLv" field.</summary>
    public const int LeagueLvFieldNumber = 1;
    private uint leagueLv_;
    /// <summary>
    ///联赛等级
    /// </summary>
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public uint LeagueLv {
      get { return leagueLv_; }
      set {
        leagueLv_ = value;
      }
    }

    /// <summary>Field number for the "PerGroupMaxCount" field.</summary>
    public const int PerGroupMaxCountFieldNumber = 2;
    private int perGroupMaxCount_;
    /// <summary>
    ///每组人数
    /// </summary>
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public int PerGroupMaxCount {
      get { return perGroupMaxCount_; }
      set {
        perGroupMaxCount_ = value;
      }
    }

    /// <summary>Field number for the "PerGroupUpPos" field.</summary>
    public const int PerGroupUpPosFieldNumber = 3;
    private int perGroupUpPos_;
    /// <summary>
    ///每组前多少名晋升
    /// </summary>
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public int PerGroupUpPos {
      get { return perGroupUpPos_; }
      set {
        perGroupUpPos_ = value;
      }
    }

    /// <summary>Field number for the "PerGroupDownPos" field.</summary>
    public const int PerGroupDownPosFieldNumber = 4;
    private int perGroupDownPos_;
    /// <summary>
    ///每组后多少名降级
    /// </summary>
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public int PerGroupDownPos {
      get { return perGroupDownPos_; }
      set {
        perGroupDownPos_ = value;
      }
    }

    /// <summary>Field number for the "ChestRewardBuff" field.</summary>
    public const int ChestRewardBuffFieldNumber = 5;
    private float chestRewardBuff_;
    /// <summary>
    ///秘宝加成
    /// </summary>
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public float ChestRewardBuff {
      get { return chestRewardBuff_; }
      set {
        chestRewardBuff_ = value;
      }
    }

    /// <summary>Field number for the "Name" field.</summary>
    public const int NameFieldNumber = 6;
    /// <summary>
    /// Strings start empty rather than null, so the Length checks in the hashing, writing, sizing
    /// and merging code never meet a null.
    /// </summary>
    private string name_ = "";
    /// <summary>
    ///联赛名称
    /// </summary>
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public string Name {
      get { return name_; }
      set {
        // Setting null throws instead of storing it, which keeps the non-null rule the Length
        // checks rely on; clear the field with an empty string instead.
        name_ = pb::ProtoPreconditions.CheckNotNull(value, "value");
      }
    }

    /// <summary>Field number for the "Icon" field.</summary>
    public const int IconFieldNumber = 7;
    private string icon_ = "";
    /// <summary>
    ///联赛图标
    /// </summary>
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public string Icon {
      get { return icon_; }
      set {
        icon_ = pb::ProtoPreconditions.CheckNotNull(value, "value");
      }
    }

    /// <summary>Field number for the "SettleTime" field.</summary>
    public const int SettleTimeFieldNumber = 8;
    private int settleTime_;
    /// <summary>
    ///每周期结束时间(每周开始时间)
    /// </summary>
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public int SettleTime {
      get { return settleTime_; }
      set {
        settleTime_ = value;
      }
    }

    /// <summary>Field number for the "Week" field.</summary>
    public const int WeekFieldNumber = 9;
    private int week_;
    /// <summary>
    ///一周周期中的第几天(0-6)(其实是 0-周六，1-周日，2-周一 )
    /// </summary>
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public int Week {
      get { return week_; }
      set {
        week_ = value;
      }
    }

    /// <summary>Field number for the "Rewards" field.</summary>
    public const int RewardsFieldNumber = 10;
    /// <summary>
    /// Tag 82 is field 10 shifted left three bits (80) plus wire type 2 (length-delimited), the tag
    /// written before each reward element and matched in the read loop.
    /// </summary>
    private static readonly pb::FieldCodec<LeagueRewardData> _repeated_rewards_codec
        = pb::FieldCodec.ForMessage(82, LeagueRewardData.Parser);
    /// <summary>
    /// Readonly and exposed only through a getter, so the list object is never replaced; it is only
    /// cleared, added to or cloned.
    /// </summary>
    private readonly pbc::RepeatedField<LeagueRewardData> rewards_ = new pbc::RepeatedField<LeagueRewardData>();
    /// <summary>
    ///排名奖励数据
    /// </summary>
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public pbc::RepeatedField<LeagueRewardData> Rewards {
      get { return rewards_; }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public override bool Equals(object other) {
      return Equals(other as LeagueData);
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public bool Equals(LeagueData other) {
      if (ReferenceEquals(other, null)) {
        return false;
      }
      if (ReferenceEquals(other, this)) {
        return true;
      }
      if (LeagueLv != other.LeagueLv) return false;
      if (PerGroupMaxCount != other.PerGroupMaxCount) return false;
      if (PerGroupUpPos != other.PerGroupUpPos) return false;
      if (PerGroupDownPos != other.PerGroupDownPos) return false;
      // The float is compared exactly, so two buffs that differ in even the last bit count as
      // different messages.
      if (ChestRewardBuff != other.ChestRewardBuff) return false;
      if (Name != other.Name) return false;
      if (Icon != other.Icon) return false;
      if (SettleTime != other.SettleTime) return false;
      if (Week != other.Week) return false;
      // RepeatedField equality requires the same count and equal elements in the same order, so
      // the same rewards in a different order make the messages unequal.
      if(!rewards_.Equals(other.rewards_)) return false;
      return true;
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public override int GetHashCode() {
      // Starts at 1 and XORs in only non-default fields, so a message whose scalars are all
      // default hashes to 1 XOR the list hash, matching what Equals treats as equal.
      int hash = 1;
      if (LeagueLv != 0) hash ^= LeagueLv.GetHashCode();
      if (PerGroupMaxCount != 0) hash ^= PerGroupMaxCount.GetHashCode();
      if (PerGroupUpPos != 0) hash ^= PerGroupUpPos.GetHashCode();
      if (PerGroupDownPos != 0) hash ^= PerGroupDownPos.GetHashCode();
      if (ChestRewardBuff != 0F) hash ^= ChestRewardBuff.GetHashCode();
      if (Name.Length != 0) hash ^= Name.GetHashCode();
      if (Icon.Length != 0) hash ^= Icon.GetHashCode();
      if (SettleTime != 0) hash ^= SettleTime.GetHashCode();
      if (Week != 0) hash ^= Week.GetHashCode();
      hash ^= rewards_.GetHashCode();
      return hash;
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public override string ToString() {
      return pb::JsonFormatter.ToDiagnosticString(this);
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public void WriteTo(pb::CodedOutputStream output) {
      if (LeagueLv != 0) {
        output.WriteRawTag(8);
        output.WriteUInt32(LeagueLv);
      }
      if (PerGroupMaxCount != 0) {
        output.WriteRawTag(16);
        output.WriteInt32(PerGroupMaxCount);
      }
      if (PerGroupUpPos != 0) {
        output.WriteRawTag(24);
        output.WriteInt32(PerGroupUpPos);
      }
      if (PerGroupDownPos != 0) {
        output.WriteRawTag(32);
        output.WriteInt32(PerGroupDownPos);
      }
      if (ChestRewardBuff != 0F) {
        // 45 is field 5 (40) plus wire type 5, a fixed 32-bit value, which is why the float is
        // written as exactly four bytes.
        output.WriteRawTag(45);
        output.WriteFloat(ChestRewardBuff);
      }
      if (Name.Length != 0) {
        output.WriteRawTag(50);
        output.WriteString(Name);
      }
      if (Icon.Length != 0) {
        output.WriteRawTag(58);
        output.WriteString(Icon);
      }
      if (SettleTime != 0) {
        output.WriteRawTag(64);
        output.WriteInt32(SettleTime);
      }
      if (Week != 0) {
        output.WriteRawTag(72);
        output.WriteInt32(Week);
      }
      // Writes each reward as tag 82, a length prefix and the reward's own bytes; an empty list
      // writes nothing.
      rewards_.WriteTo(output, _repeated_rewards_codec);
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public int CalculateSize() {
      // Must mirror WriteTo branch for branch. Every field number here is below 16, so each tag
      // takes one byte. For example, LeagueLv = 300 is a two-byte varint, adding 3. A negative
      // int32 is sign-extended to ten varint bytes, adding 11.
      int size = 0;
      if (LeagueLv != 0) {
        size += 1 + pb::CodedOutputStream.ComputeUInt32Size(LeagueLv);
      }
      if (PerGroupMaxCount != 0) {
        size += 1 + pb::CodedOutputStream.ComputeInt32Size(PerGroupMaxCount);
      }
      if (PerGroupUpPos != 0) {
        size += 1 + pb::CodedOutputStream.ComputeInt32Size(PerGroupUpPos);
      }
      if (PerGroupDownPos != 0) {
        size += 1 + pb::CodedOutputStream.ComputeInt32Size(PerGroupDownPos);
      }
      if (ChestRewardBuff != 0F) {
        // One tag byte plus four fixed bytes for the float, whatever its value.
        size += 1 + 4;
      }
      if (Name.Length != 0) {
        size += 1 + pb::CodedOutputStream.ComputeStringSize(Name);
      }
      if (Icon.Length != 0) {
        size += 1 + pb::CodedOutputStream.ComputeStringSize(Icon);
      }
      if (SettleTime != 0) {
        size += 1 + pb::CodedOutputStream.ComputeInt32Size(SettleTime);
      }
      if (Week != 0) {
        size += 1 + pb::CodedOutputStream.ComputeInt32Size(Week);
      }
      // Sums, per reward, one tag byte, the length-prefix varint and the reward's own
      // CalculateSize.
      size += rewards_.CalculateSize(_repeated_rewards_codec);
      return size;
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public void MergeFrom(LeagueData other) {
      if (other == null) {
        return;
      }
      if (other.LeagueLv != 0) {
        LeagueLv = other.LeagueLv;
      }
      if (other.PerGroupMaxCount != 0) {
        PerGroupMaxCount = other.PerGroupMaxCount;
      }
      if (other.PerGroupUpPos != 0) {
        PerGroupUpPos = other.PerGroupUpPos;
      }
      if (other.PerGroupDownPos != 0) {
        PerGroupDownPos = other.PerGroupDownPos;
      }
      if (other.ChestRewardBuff != 0F) {
        ChestRewardBuff = other.ChestRewardBuff;
      }
      if (other.Name.Length != 0) {
        Name = other.Name;
      }
      if (other.Icon.Length != 0) {
        Icon = other.Icon;
      }
      if (other.SettleTime != 0) {
        SettleTime = other.SettleTime;
      }
      if (other.Week != 0) {
        Week = other.Week;
      }
      // Appends the other list's rewards after the existing ones rather than replacing them, so
      // merging the same message twice duplicates them.
      rewards_.Add(other.rewards_);
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public void MergeFrom(pb::CodedInputStream input) {
      uint tag;
      while ((tag = input.ReadTag()) != 0) {
        switch(tag) {
          default:
            // Tags not listed below, including known field numbers with an unexpected wire type,
            // are read past and dropped; nothing here keeps them for writing back out.
            input.SkipLastField();
            break;
          case 8: {
            LeagueLv = input.ReadUInt32();
            break;
          }
          case 16: {
            PerGroupMaxCount = input.ReadInt32();
            break;
          }
          case 24: {
            PerGroupUpPos = input.ReadInt32();
            break;
          }
          case 32: {
            PerGroupDownPos = input.ReadInt32();
            break;
          }
          case 45: {
            ChestRewardBuff = input.ReadFloat();
            break;
          }
          case 50: {
            Name = input.ReadString();
            break;
          }
          case 58: {
            Icon = input.ReadString();
            break;
          }
          case 64: {
            SettleTime = input.ReadInt32();
            break;
          }
          case 72: {
            Week = input.ReadInt32();
            break;
          }
          case 82: {
            // Parses one length-delimited reward with the codec's parser and appends it to the
            // list.
            rewards_.AddEntriesFrom(input, _repeated_rewards_codec);
            break;
          }
        }
      }
    }

  }

  /// <summary>
  /// 联赛分组数据
  /// </summary>
  [echoserver.Attributes.MessageId(OPCODE_GAME.OpLeagueGroup)]
  public sealed class LeagueGroupMsg : pb::IMessage<LeagueGroupMsg> {
    /// <summary>
    /// One shared parser for the process; its factory yields an empty LeagueGroupMsg for stream
    /// parsing.
    /// </summary>
    private static readonly pb::MessageParser<LeagueGroupMsg> _parser = new pb::MessageParser<LeagueGroupMsg>(() => new LeagueGroupMsg());

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public LeagueGroupMsg() {
    }
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public LeagueGroupMsg(LeagueGroupMsg other) : this() {
      leagueLv_ = other.leagueLv_;
      lastLeagueLv_ = other.lastLeagueLv_;
      lastFans_ = other.lastFans_;
      lastPlace_ = other.lastPlace_;
      currentPlace_ = other.currentPlace_;
      remainSettleTime_ = other.remainSettleTime_;
      players_ = other.players_.Clone();
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public static pb::MessageParser<LeagueGroupMsg> Parser { get { return _parser; } }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public static pbr::MessageDescriptor Descriptor {
      // Index 119 in the reflection descriptor's message list must stay aligned with this type's
      // place in the compiled schema.
      get { return GameReflection.Descriptor.MessageTypes[119]; }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    pbr::MessageDescriptor pb::IMessage.Descriptor {
      get { return Descriptor; }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public LeagueGroupMsg Clone() {
      return new LeagueGroupMsg(this);
    }

    /// <summary>Field number for the "LeagueLv" field.</summary>
    public const int LeagueLvFieldNumber = 1;
    private uint leagueLv_;
    /// <summary>
    ///联赛等级
    /// </summary>
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public uint LeagueLv {
      get { return leagueLv_; }
      set {
        leagueLv_ = value;
      }
    }

    /// <summary>Field number for the "LastLeagueLv" field.</summary>
    public const int LastLeagueLvFieldNumber = 2;
    private uint lastLeagueLv_;
    /// <summary>
    ///上次联赛等级
    /// </summary>
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public uint LastLeagueLv {
      get { return lastLeagueLv_; }
      set {
        lastLeagueLv_ = value;
      }
    }

    /// <summary>Field number for the "LastFans" field.</summary>
    public const int LastFansFieldNumber = 3;
    private int lastFans_;
    /// <summary>
    ///上期粉丝数
    /// </summary>
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public int LastFans {
      get { return lastFans_; }
      set {
        lastFans_ = value;
      }
    }

    /// <summary>Field number for the "LastPlace" field.</summary>
    public const int LastPlaceFieldNumber = 4;
    private int lastPlace_;
    /// <summary>
    ///上期名次
    /// </summary>
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public int LastPlace {
      get { return lastPlace_; }
      set {
        lastPlace_ = value;
      }
    }

    /// <summary>Field number for the "CurrentPlace" field.</summary>
    public const int CurrentPlaceFieldNumber = 5;
    private int currentPlace_;
    /// <summary>
    ///当前名次
    /// </summary>
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public int CurrentPlace {
      get { return currentPlace_; }
      set {
        currentPlace_ = value;
      }
    }

    /// <summary>Field number for the "RemainSettleTime" field.</summary>
    public const int RemainSettleTimeFieldNumber = 6;
    private int remainSettleTime_;
    /// <summary>
    ///距离结算时间剩余时间(秒)
    /// </summary>
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public int RemainSettleTime {
      get { return remainSettleTime_; }
      set {
        remainSettleTime_ = value;
      }
    }

    /// <summary>Field number for the "Players" field.</summary>
    public const int PlayersFieldNumber = 7;
    /// <summary>
    /// Tag 58 is field 7 shifted left three bits (56) plus wire type 2, used before each player
    /// entry on write and matched on read.
    /// </summary>
    private static readonly pb::FieldCodec<LeagueSameOfGroupPlayerData> _repeated_players_codec
        = pb::FieldCodec.ForMessage(58, LeagueSameOfGroupPlayerData.Parser);
    /// <summary>
    /// Readonly, so the players list is only ever changed in place.
    /// </summary>
    private readonly pbc::RepeatedField<LeagueSameOfGroupPlayerData> players_ = new pbc::RepeatedField<LeagueSameOfGroupPlayerData>();
    /// <summary>
    ///和自己同分组玩家数据
    /// </summary>
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public pbc::RepeatedField<LeagueSameOfGroupPlayerData> Players {
      get { return players_; }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public override bool Equals(object other) {
      return Equals(other as LeagueGroupMsg);
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public bool Equals(LeagueGroupMsg other) {
      if (ReferenceEquals(other, null)) {
        return false;
      }
      if (ReferenceEquals(other, this)) {
        return true;
      }
      if (LeagueLv != other.LeagueLv) return false;
      if (LastLeagueLv != other.LastLeagueLv) return false;
      if (LastFans != other.LastFans) return false;
      if (LastPlace != other.LastPlace) return false;
      if (CurrentPlace != other.CurrentPlace) return false;
      if (RemainSettleTime != other.RemainSettleTime) return false;
      if(!players_.Equals(other.players_)) return false;
      return true;
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public override int GetHashCode() {
      // Begins at 1 and XORs in only non-default scalars plus the list hash, so messages that
      // Equals treats as equal hash the same.
      int hash = 1;
      if (LeagueLv != 0) hash ^= LeagueLv.GetHashCode();
      if (LastLeagueLv != 0) hash ^= LastLeagueLv.GetHashCode();
      if (LastFans != 0) hash ^= LastFans.GetHashCode();
      if (LastPlace != 0) hash ^= LastPlace.GetHashCode();
      if (CurrentPlace != 0) hash ^= CurrentPlace.GetHashCode();
      if (RemainSettleTime != 0) hash ^= RemainSettleTime.GetHashCode();
      hash ^= players_.GetHashCode();
      return hash;
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public override string ToString() {
      return pb::JsonFormatter.ToDiagnosticString(this);
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public void WriteTo(pb::CodedOutputStream output) {
      if (LeagueLv != 0) {
        output.WriteRawTag(8);
        output.WriteUInt32(LeagueLv);
      }
      if (LastLeagueLv != 0) {
        output.WriteRawTag(16);
        output.WriteUInt32(LastLeagueLv);
      }
      if (LastFans != 0) {
        output.WriteRawTag(24);
        output.WriteInt32(LastFans);
      }
      if (LastPlace != 0) {
        output.WriteRawTag(32);
        output.WriteInt32(LastPlace);
      }
      if (CurrentPlace != 0) {
        // 40 is field 5 times 8 with wire type 0, so CurrentPlace goes out as a varint.
        output.WriteRawTag(40);
        output.WriteInt32(CurrentPlace);
      }
      if (RemainSettleTime != 0) {
        output.WriteRawTag(48);
        output.WriteInt32(RemainSettleTime);
      }
      // Each player entry is written as tag 58, a length prefix and its own serialized bytes.
      players_.WriteTo(output, _repeated_players_codec);
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public int CalculateSize() {
      int size = 0;
      if (LeagueLv != 0) {
        size += 1 + pb::CodedOutputStream.ComputeUInt32Size(LeagueLv);
      }
      if (LastLeagueLv != 0) {
        size += 1 + pb::CodedOutputStream.ComputeUInt32Size(LastLeagueLv);
      }
      if (LastFans != 0) {
        size += 1 + pb::CodedOutputStream.ComputeInt32Size(LastFans);
      }
      if (LastPlace != 0) {
        size += 1 + pb::CodedOutputStream.ComputeInt32Size(LastPlace);
      }
      if (CurrentPlace != 0) {
        size += 1 + pb::CodedOutputStream.ComputeInt32Size(CurrentPlace);
      }
      if (RemainSettleTime != 0) {
        size += 1 + pb::CodedOutputStream.ComputeInt32Size(RemainSettleTime);
      }
      size += players_.CalculateSize(_repeated_players_codec);
      return size;
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public void MergeFrom(LeagueGroupMsg other) {
      if (other == null) {
        return;
      }
      if (other.LeagueLv != 0) {
        LeagueLv = other.LeagueLv;
      }
      if (other.LastLeagueLv != 0) {
        LastLeagueLv = other.LastLeagueLv;
      }
      if (other.LastFans != 0) {
        LastFans = other.LastFans;
      }
      if (other.LastPlace != 0) {
        LastPlace = other.LastPlace;
      }
      if (other.CurrentPlace != 0) {
        CurrentPlace = other.CurrentPlace;
      }
      if (other.RemainSettleTime != 0) {
        RemainSettleTime = other.RemainSettleTime;
      }
      // Appends the other message's players after the current ones, so duplicates are kept.
      players_.Add(other.players_);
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
            LeagueLv = input.ReadUInt32();
            break;
          }
          case 16: {
            LastLeagueLv = input.ReadUInt32();
            break;
          }
          case 24: {
            LastFans = input.ReadInt32();
            break;
          }
          case 32: {
            LastPlace = input.ReadInt32();
            break;
          }
          case 40: {
            CurrentPlace = input.ReadInt32();
            break;
          }
          case 48: {
            RemainSettleTime = input.ReadInt32();
            break;
          }
          case 58: {
            // Reads one length-delimited player with the codec's parser and appends it.
            players_.AddEntriesFrom(input, _repeated_players_codec);
            break;
          }
        }
      }
    }
  }

  #endregion

}

#endregion Designer generated code
