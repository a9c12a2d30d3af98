/*
 * Defines four protobuf messages with fields for game start, end of a player intro, and start of
 * shooting and goalkeeping. Each one can be built in code, copied, compared, sized, written to a
 * CodedOutputStream and read back from a CodedInputStream. In every class, CalculateSize reports
 * the exact byte count that WriteTo then emits, and MergeFrom(CodedInputStream) reverses WriteTo
 * by dispatching on wire tags. Fields that hold their proto3 default (0, false, empty string,
 * Visit, null or an empty list) are left off the wire and out of the hash, so an absent field and
 * a default field read back the same. StartShootingMsg and StartKeepingMsg share an identical
 * field layout and differ only in type, descriptor entry and attribute opcode.
 */
using pb = global::Google.Protobuf;
using pbc = global::Google.Protobuf.Collections;
using pbr = global::Google.Protobuf.Reflection;

namespace SelveNo {

  /// <summary>
  /// 开始游戏通知
  /// </summary>
  [global::echoserver.Attributes.MessageId(global::OPCODE_GAME.OpStartGame)]
  public sealed class StartGameMsg : pb::IMessage<StartGameMsg> {
    /// <summary>
    /// Shared parser whose factory gives each parse a fresh empty StartGameMsg, which is then
    /// filled through MergeFrom(CodedInputStream).
    /// </summary>
    private static readonly pb::MessageParser<StartGameMsg> _parser = new pb::MessageParser<StartGameMsg>(() => new StartGameMsg());
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public static pb::MessageParser<StartGameMsg> Parser { get { return _parser; } }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public static pbr::MessageDescriptor Descriptor {
      // Index 12 is this message's position in the file descriptor's message list; the three
      // classes below use 13, 14 and 15, so these indices must follow the schema's declaration
      // order.
      get { return global::SelveNo.GameReflection.Descriptor.MessageTypes[12]; }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    pbr::MessageDescriptor pb::IMessage.Descriptor {
      get { return Descriptor; }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public StartGameMsg() {
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public StartGameMsg(StartGameMsg other) : this() {
      // Scalars and the immutable string are copied by value, and the userItem list is cloned, so
      // adding to the copy's list leaves the source's list unchanged.
      room_ = other.room_;
      award_ = other.award_;
      addfans_ = other.addfans_;
      matchType_ = other.matchType_;
      userItem_ = other.userItem_.Clone();
      homeType_ = other.homeType_;
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public StartGameMsg Clone() {
      return new StartGameMsg(this);
    }

    /// <summary>Field number for the "room" field.</summary>
    public const int RoomFieldNumber = 1;
    private uint room_;
    /// <summary>
    ///重连时设置为1,正常流程为0
    /// </summary>
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public uint Room {
      get { return room_; }
      set {
        room_ = value;
      }
    }

    /// <summary>Field number for the "award" field.</summary>
    public const int AwardFieldNumber = 2;
    private uint award_;
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public uint Award {
      get { return award_; }
      set {
        award_ = value;
      }
    }

    /// <summary>Field number for the "addfans" field.</summary>
    public const int AddfansFieldNumber = 3;
    private bool addfans_;
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public bool Addfans {
      get { return addfans_; }
      set {
        addfans_ = value;
      }
    }

    /// <summary>Field number for the "match_type" field.</summary>
    public const int MatchTypeFieldNumber = 4;
    /// <summary>
    /// Starts empty rather than null, and the setter rejects null, so the Length checks below never
    /// need a null guard.
    /// </summary>
    private string matchType_ = "";
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public string MatchType {
      get { return matchType_; }
      set {
        // CheckNotNull throws ArgumentNullException on null; this also applies when MergeFrom
        // assigns a string read from the wire.
        matchType_ = pb::ProtoPreconditions.CheckNotNull(value, "value");
      }
    }

    /// <summary>Field number for the "userItem" field.</summary>
    public const int UserItemFieldNumber = 5;
    /// <summary>
    /// Tag 42 is (5 &lt;&lt; 3) | 2, field 5 with length-delimited wire type, so WriteTo emits the
    /// list packed: one tag, a byte length, then the varints.
    /// </summary>
    private static readonly pb::FieldCodec<int> _repeated_userItem_codec
        = pb::FieldCodec.ForInt32(42);
    /// <summary>
    /// The field is readonly with no setter, so callers change the contents through Add or Clear;
    /// the copy constructor may assign it only because it runs during construction.
    /// </summary>
    private readonly pbc::RepeatedField<int> userItem_ = new pbc::RepeatedField<int>();
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public pbc::RepeatedField<int> UserItem {
      get { return userItem_; }
    }

    /// <summary>Field number for the "HomeType" field.</summary>
    public const int HomeTypeFieldNumber = 6;
    /// <summary>
    /// The field starts at Visit (0, the proto3 default) and WriteTo skips that value, so a message
    /// with no HomeType on the wire reads back as Visit.
    /// </summary>
    private global::SelveNo.HomeType homeType_ = global::SelveNo.HomeType.Visit;
    /// <summary>
    ///对家类型
    /// </summary>
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public global::SelveNo.HomeType HomeType {
      get { return homeType_; }
      set {
        homeType_ = value;
      }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public override bool Equals(object other) {
      // The as-cast yields null for any other type, so Equals(StartGameMsg) returns false rather
      // than throwing.
      return Equals(other as StartGameMsg);
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public bool Equals(StartGameMsg other) {
      if (ReferenceEquals(other, null)) {
        return false;
      }
      if (ReferenceEquals(other, this)) {
        return true;
      }
      if (Room != other.Room) return false;
      if (Award != other.Award) return false;
      if (Addfans != other.Addfans) return false;
      // String != is an ordinal comparison, so "A" and "a" make the messages unequal.
      if (MatchType != other.MatchType) return false;
      // RepeatedField.Equals compares elements pairwise in order, so [1,2] and [2,1] are unequal.
      if(!userItem_.Equals(other.userItem_)) return false;
      if (HomeType != other.HomeType) return false;
      return true;
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public override int GetHashCode() {
      // Starts at 1 and XORs in only non-default fields, so two messages that Equals treats as
      // equal hash alike. The list hash is always mixed in, since an empty list hashes
      // consistently.
      int hash = 1;
      if (Room != 0) hash ^= Room.GetHashCode();
      if (Award != 0) hash ^= Award.GetHashCode();
      if (Addfans != false) hash ^= Addfans.GetHashCode();
      if (MatchType.Length != 0) hash ^= MatchType.GetHashCode();
      hash ^= userItem_.GetHashCode();
      if (HomeType != global::SelveNo.HomeType.Visit) hash ^= HomeType.GetHashCode();
      return hash;
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public override string ToString() {
      // Produces JSON text for logs and debugging, not the binary wire form.
      return pb::JsonFormatter.ToDiagnosticString(this);
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public void WriteTo(pb::CodedOutputStream output) {
      // Fields are written in ascending field-number order and only when non-default. Tag 8 is (1
      // << 3) | 0, field 1 as a varint.
      if (Room != 0) {
        output.WriteRawTag(8);
        output.WriteUInt32(Room);
      }
      if (Award != 0) {
        output.WriteRawTag(16);
        output.WriteUInt32(Award);
      }
      if (Addfans != false) {
        // Tag 24 is field 3 as a varint; a bool takes a single varint byte, which is why
        // CalculateSize counts it as 1 + 1.
        output.WriteRawTag(24);
        output.WriteBool(Addfans);
      }
      if (MatchType.Length != 0) {
        // Tag 34 is (4 << 3) | 2, a length-prefixed UTF-8 string.
        output.WriteRawTag(34);
        output.WriteString(MatchType);
      }
      // Writes nothing for an empty list; otherwise writes the packed block under tag 42.
      userItem_.WriteTo(output, _repeated_userItem_codec);
      if (HomeType != global::SelveNo.HomeType.Visit) {
        // Tag 48 is field 6 as a varint; the enum's integer value is written even when it has no
        // named member.
        output.WriteRawTag(48);
        output.WriteEnum((int) HomeType);
      }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public int CalculateSize() {
      // Must agree byte for byte with WriteTo. Every tag here fits in one byte because all field
      // numbers are below 16. Example: Room = 300 is a two-byte varint, so it adds 1 + 2 = 3.
      int size = 0;
      if (Room != 0) {
        size += 1 + pb::CodedOutputStream.ComputeUInt32Size(Room);
      }
      if (Award != 0) {
        size += 1 + pb::CodedOutputStream.ComputeUInt32Size(Award);
      }
      if (Addfans != false) {
        size += 1 + 1;
      }
      if (MatchType.Length != 0) {
        size += 1 + pb::CodedOutputStream.ComputeStringSize(MatchType);
      }
      // Includes the tag and length prefix of the packed block, or 0 for an empty list.
      size += userItem_.CalculateSize(_repeated_userItem_codec);
      if (HomeType != global::SelveNo.HomeType.Visit) {
        size += 1 + pb::CodedOutputStream.ComputeEnumSize((int) HomeType);
      }
      return size;
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public void MergeFrom(StartGameMsg other) {
      // A null source is a no-op rather than an error.
      if (other == null) {
        return;
      }
      // Only non-default values overwrite, so a merge can set a scalar but never clear it. With
      // Room = 5 here and other.Room = 0, Room stays 5.
      if (other.Room != 0) {
        Room = other.Room;
      }
      if (other.Award != 0) {
        Award = other.Award;
      }
      if (other.Addfans != false) {
        Addfans = other.Addfans;
      }
      if (other.MatchType.Length != 0) {
        MatchType = other.MatchType;
      }
      // Appends rather than replaces: merging [1,2] into a list holding [3] gives [3,1,2].
      userItem_.Add(other.userItem_);
      if (other.HomeType != global::SelveNo.HomeType.Visit) {
        HomeType = other.HomeType;
      }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public void MergeFrom(pb::CodedInputStream input) {
      uint tag;
      // ReadTag returns 0 at the end of input, which ends the loop. A scalar tag that appears
      // twice keeps its last value, while list entries accumulate.
      while ((tag = input.ReadTag()) != 0) {
        switch(tag) {
          default:
            // Tags this class does not know are read past and dropped; nothing keeps them, so
            // re-serializing the message loses them.
            input.SkipLastField();
            break;
          case 8: {
            Room = input.ReadUInt32();
            break;
          }
          case 16: {
            Award = input.ReadUInt32();
            break;
          }
          case 24: {
            Addfans = input.ReadBool();
            break;
          }
          case 34: {
            MatchType = input.ReadString();
            break;
          }
          // Both encodings of field 5 are accepted: 42 is the packed form and 40, (5 << 3) | 0, a
          // single unpacked varint. AddEntriesFrom handles either one based on the tag just read.
          case 42:
          case 40: {
            userItem_.AddEntriesFrom(input, _repeated_userItem_codec);
            break;
          }
          case 48: {
            // Casts and assigns the backing field directly, so a number with no named HomeType
            // member is stored as-is rather than rejected.
            homeType_ = (global::SelveNo.HomeType) input.ReadEnum();
            break;
          }
        }
      }
    }
  }


  /// <summary>
  /// 玩家入场动画结束
  /// </summary>
  [global::echoserver.Attributes.MessageId(global::OPCODE_GAME.OpPlayerIntroFinished)]
  public sealed class PlayerIntroFinishedMsg : pb::IMessage<PlayerIntroFinishedMsg> {
    private static readonly pb::MessageParser<PlayerIntroFinishedMsg> _parser = new pb::MessageParser<PlayerIntroFinishedMsg>(() => new PlayerIntroFinishedMsg());
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public static pb::MessageParser<PlayerIntroFinishedMsg> Parser { get { return _parser; } }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public static pbr::MessageDescriptor Descriptor {
      // Index 13 in the same descriptor list as StartGameMsg's 12.
      get { return global::SelveNo.GameReflection.Descriptor.MessageTypes[13]; }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    pbr::MessageDescriptor pb::IMessage.Descriptor {
      get { return Descriptor; }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public PlayerIntroFinishedMsg() {
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public PlayerIntroFinishedMsg(PlayerIntroFinishedMsg other) : this() {
      // The only field, so this plain value copy fully detaches the clone.
      rountCount_ = other.rountCount_;
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public PlayerIntroFinishedMsg Clone() {
      return new PlayerIntroFinishedMsg(this);
    }

    /// <summary>Field number for the "rountCount" field.</summary>
    public const int RountCountFieldNumber = 1;
    private uint rountCount_;
    /// <summary>
    ///玩家比赛回合
    /// </summary>
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public uint RountCount {
      get { return rountCount_; }
      set {
        rountCount_ = value;
      }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public override bool Equals(object other) {
      return Equals(other as PlayerIntroFinishedMsg);
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public bool Equals(PlayerIntroFinishedMsg other) {
      if (ReferenceEquals(other, null)) {
        return false;
      }
      if (ReferenceEquals(other, this)) {
        return true;
      }
      if (RountCount != other.RountCount) return false;
      return true;
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public override int GetHashCode() {
      int hash = 1;
      // A zero count adds nothing, so a default message hashes to 1.
      if (RountCount != 0) hash ^= RountCount.GetHashCode();
      return hash;
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public override string ToString() {
      return pb::JsonFormatter.ToDiagnosticString(this);
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public void WriteTo(pb::CodedOutputStream output) {
      // With RountCount at 0 the message is empty: WriteTo writes no bytes and CalculateSize
      // returns 0.
      if (RountCount != 0) {
        output.WriteRawTag(8);
        output.WriteUInt32(RountCount);
      }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public int CalculateSize() {
      int size = 0;
      if (RountCount != 0) {
        size += 1 + pb::CodedOutputStream.ComputeUInt32Size(RountCount);
      }
      return size;
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public void MergeFrom(PlayerIntroFinishedMsg other) {
      if (other == null) {
        return;
      }
      // Merging a zero count leaves the current value, so MergeFrom cannot reset the count to 0.
      if (other.RountCount != 0) {
        RountCount = other.RountCount;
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
            // If tag 8 appears more than once, the last value read wins.
            RountCount = input.ReadUInt32();
            break;
          }
        }
      }
    }
  }


  /// <summary>
  /// 开始射门通知
  /// </summary>
  [global::echoserver.Attributes.MessageId(global::OPCODE_GAME.OpStartShooting)]
  public sealed class StartShootingMsg : pb::IMessage<StartShootingMsg> {
    private static readonly pb::MessageParser<StartShootingMsg> _parser = new pb::MessageParser<StartShootingMsg>(() => new StartShootingMsg());
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public static pb::MessageParser<StartShootingMsg> Parser { get { return _parser; } }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public static pbr::MessageDescriptor Descriptor {
      // Index 14; StartKeepingMsg uses 15 for the same field layout.
      get { return global::SelveNo.GameReflection.Descriptor.MessageTypes[14]; }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    pbr::MessageDescriptor pb::IMessage.Descriptor {
      get { return Descriptor; }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public StartShootingMsg() {
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public StartShootingMsg(StartShootingMsg other) : this() {
      shooterPos_ = other.shooterPos_;
      rseed_ = other.rseed_;
      myAtts_ = other.myAtts_.Clone();
      haveRobotData_ = other.haveRobotData_;
      // Passes through the OppRobotData setter with RoundData's own Clone result, or null when the
      // source has no sub-message.
      OppRobotData = other.oppRobotData_ != null ? other.OppRobotData.Clone() : null;
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public StartShootingMsg Clone() {
      return new StartShootingMsg(this);
    }

    /// <summary>Field number for the "shooterPos" field.</summary>
    public const int ShooterPosFieldNumber = 1;
    private int shooterPos_;
    /// <summary>
    ///射手scene位置
    /// </summary>
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public int ShooterPos {
      get { return shooterPos_; }
      set {
        shooterPos_ = value;
      }
    }

    /// <summary>Field number for the "rseed" field.</summary>
    public const int RseedFieldNumber = 2;
    private int rseed_;
    /// <summary>
    ///随机种子
    /// </summary>
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public int Rseed {
      get { return rseed_; }
      set {
        rseed_ = value;
      }
    }

    /// <summary>Field number for the "myAtts" field.</summary>
    public const int MyAttsFieldNumber = 3;
    /// <summary>
    /// Tag 26 is (3 &lt;&lt; 3) | 2, so myAtts is written packed, the same way as userItem in
    /// StartGameMsg.
    /// </summary>
    private static readonly pb::FieldCodec<int> _repeated_myAtts_codec
        = pb::FieldCodec.ForInt32(26);
    private readonly pbc::RepeatedField<int> myAtts_ = new pbc::RepeatedField<int>();
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public pbc::RepeatedField<int> MyAtts {
      get { return myAtts_; }
    }

    /// <summary>Field number for the "have_robot_data" field.</summary>
    public const int HaveRobotDataFieldNumber = 4;
    /// <summary>
    /// Nothing in this class ties this flag to whether OppRobotData is set; each one is serialized
    /// based only on its own value.
    /// </summary>
    private bool haveRobotData_;
    /// <summary>
    ///是否有点击数据
    /// </summary>
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public bool HaveRobotData {
      get { return haveRobotData_; }
      set {
        haveRobotData_ = value;
      }
    }

    /// <summary>Field number for the "oppRobotData" field.</summary>
    public const int OppRobotDataFieldNumber = 5;
    /// <summary>
    /// Null means absent; unlike the scalar fields, there is no default instance, so readers must
    /// null-check before use.
    /// </summary>
    private global::SelveNo.RoundData oppRobotData_;
    /// <summary>
    ///机器人射门数据
    /// </summary>
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public global::SelveNo.RoundData OppRobotData {
      get { return oppRobotData_; }
      set {
        // Accepts null, which removes the field from output, size and hash.
        oppRobotData_ = value;
      }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public override bool Equals(object other) {
      return Equals(other as StartShootingMsg);
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public bool Equals(StartShootingMsg other) {
      if (ReferenceEquals(other, null)) {
        return false;
      }
      if (ReferenceEquals(other, this)) {
        return true;
      }
      if (ShooterPos != other.ShooterPos) return false;
      if (Rseed != other.Rseed) return false;
      if(!myAtts_.Equals(other.myAtts_)) return false;
      if (HaveRobotData != other.HaveRobotData) return false;
      // object.Equals treats two nulls as equal and null against non-null as unequal, and
      // otherwise defers to RoundData's Equals.
      if (!object.Equals(OppRobotData, other.OppRobotData)) return false;
      return true;
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public override int GetHashCode() {
      int hash = 1;
      if (ShooterPos != 0) hash ^= ShooterPos.GetHashCode();
      if (Rseed != 0) hash ^= Rseed.GetHashCode();
      hash ^= myAtts_.GetHashCode();
      if (HaveRobotData != false) hash ^= HaveRobotData.GetHashCode();
      // Tests the backing field so that an absent sub-message contributes nothing to the hash.
      if (oppRobotData_ != null) hash ^= OppRobotData.GetHashCode();
      return hash;
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public override string ToString() {
      return pb::JsonFormatter.ToDiagnosticString(this);
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public void WriteTo(pb::CodedOutputStream output) {
      // int32 values are plain varints, not zigzag, so a negative ShooterPos or Rseed costs 10
      // bytes plus its tag.
      if (ShooterPos != 0) {
        output.WriteRawTag(8);
        output.WriteInt32(ShooterPos);
      }
      if (Rseed != 0) {
        output.WriteRawTag(16);
        output.WriteInt32(Rseed);
      }
      myAtts_.WriteTo(output, _repeated_myAtts_codec);
      if (HaveRobotData != false) {
        output.WriteRawTag(32);
        output.WriteBool(HaveRobotData);
      }
      if (oppRobotData_ != null) {
        output.WriteRawTag(42);
        // WriteMessage writes the sub-message's length before its bytes, as tag 42 (field 5, wire
        // type 2) requires.
        output.WriteMessage(OppRobotData);
      }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public int CalculateSize() {
      int size = 0;
      if (ShooterPos != 0) {
        // Example: Rseed = -1 counts 1 + 10 = 11 bytes, while Rseed = 100 counts 1 + 1 = 2.
        size += 1 + pb::CodedOutputStream.ComputeInt32Size(ShooterPos);
      }
      if (Rseed != 0) {
        size += 1 + pb::CodedOutputStream.ComputeInt32Size(Rseed);
      }
      size += myAtts_.CalculateSize(_repeated_myAtts_codec);
      if (HaveRobotData != false) {
        size += 1 + 1;
      }
      if (oppRobotData_ != null) {
        // Counts the length prefix plus the nested message's own size.
        size += 1 + pb::CodedOutputStream.ComputeMessageSize(OppRobotData);
      }
      return size;
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public void MergeFrom(StartShootingMsg other) {
      if (other == null) {
        return;
      }
      if (other.ShooterPos != 0) {
        ShooterPos = other.ShooterPos;
      }
      if (other.Rseed != 0) {
        Rseed = other.Rseed;
      }
      myAtts_.Add(other.myAtts_);
      if (other.HaveRobotData != false) {
        HaveRobotData = other.HaveRobotData;
      }
      // A present source sub-message is merged field by field into this one, and an empty
      // RoundData is created first if none exists; it does not replace the existing instance.
      if (other.oppRobotData_ != null) {
        if (oppRobotData_ == null) {
          oppRobotData_ = new global::SelveNo.RoundData();
        }
        OppRobotData.MergeFrom(other.OppRobotData);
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
            ShooterPos = input.ReadInt32();
            break;
          }
          case 16: {
            Rseed = input.ReadInt32();
            break;
          }
          // 26 is the packed form and 24 the unpacked varint form of field 3; both append to
          // myAtts.
          case 26:
          case 24: {
            myAtts_.AddEntriesFrom(input, _repeated_myAtts_codec);
            break;
          }
          case 32: {
            HaveRobotData = input.ReadBool();
            break;
          }
          case 42: {
            // Reusing an existing instance means a repeated tag 42, or a second MergeFrom call,
            // merges into the same RoundData instead of discarding what it already holds.
            if (oppRobotData_ == null) {
              oppRobotData_ = new global::SelveNo.RoundData();
            }
            input.ReadMessage(oppRobotData_);
            break;
          }
        }
      }
    }
  }


  /// <summary>
  /// 开始守门通知
  /// </summary>
  [global::echoserver.Attributes.MessageId(global::OPCODE_GAME.OpStartGoalkeeping)]
  public sealed class StartKeepingMsg : pb::IMessage<StartKeepingMsg> {
    private static readonly pb::MessageParser<StartKeepingMsg> _parser = new pb::MessageParser<StartKeepingMsg>(() => new StartKeepingMsg());
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public static pb::MessageParser<StartKeepingMsg> Parser { get { return _parser; } }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public static pbr::MessageDescriptor Descriptor {
      get { return global::SelveNo.GameReflection.Descriptor.MessageTypes[15]; }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    pbr::MessageDescriptor pb::IMessage.Descriptor {
      get { return Descriptor; }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public StartKeepingMsg() {
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public StartKeepingMsg(StartKeepingMsg other) : this() {
      // Same copy rules as StartShootingMsg: the list is cloned, and the sub-message is cloned or
      // left null.
      shooterPos_ = other.shooterPos_;
      rseed_ = other.rseed_;
      myAtts_ = other.myAtts_.Clone();
      haveRobotData_ = other.haveRobotData_;
      OppRobotData = other.oppRobotData_ != null ? other.OppRobotData.Clone() : null;
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public StartKeepingMsg Clone() {
      return new StartKeepingMsg(this);
    }

    /// <summary>Field number for the "shooterPos" field.</summary>
    public const int ShooterPosFieldNumber = 1;
    private int shooterPos_;
    /// <summary>
    ///射手scene位置
    /// </summary>
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public int ShooterPos {
      get { return shooterPos_; }
      set {
        shooterPos_ = value;
      }
    }

    /// <summary>Field number for the "rseed" field.</summary>
    public const int RseedFieldNumber = 2;
    private int rseed_;
    /// <summary>
    ///随机种子
    /// </summary>
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public int Rseed {
      get { return rseed_; }
      set {
        rseed_ = value;
      }
    }

    /// <summary>Field number for the "myAtts" field.</summary>
    public const int MyAttsFieldNumber = 3;
    private static readonly pb::FieldCodec<int> _repeated_myAtts_codec
        = pb::FieldCodec.ForInt32(26);
    private readonly pbc::RepeatedField<int> myAtts_ = new pbc::RepeatedField<int>();
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public pbc::RepeatedField<int> MyAtts {
      get { return myAtts_; }
    }

    /// <summary>Field number for the "have_robot_data" field.</summary>
    public const int HaveRobotDataFieldNumber = 4;
    private bool haveRobotData_;
    /// <summary>
    ///是否有点击数据
    /// </summary>
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public bool HaveRobotData {
      get { return haveRobotData_; }
      set {
        haveRobotData_ = value;
      }
    }

    /// <summary>Field number for the "oppRobotData" field.</summary>
    public const int OppRobotDataFieldNumber = 5;
    private global::SelveNo.RoundData oppRobotData_;
    /// <summary>
    ///机器人射门数据
    /// </summary>
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public global::SelveNo.RoundData OppRobotData {
      get { return oppRobotData_; }
      set {
        oppRobotData_ = value;
      }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public override bool Equals(object other) {
      // The as-cast yields null for any other type, including a StartShootingMsg with identical
      // fields, so the two classes never compare equal.
      return Equals(other as StartKeepingMsg);
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public bool Equals(StartKeepingMsg other) {
      if (ReferenceEquals(other, null)) {
        return false;
      }
      if (ReferenceEquals(other, this)) {
        return true;
      }
      if (ShooterPos != other.ShooterPos) return false;
      if (Rseed != other.Rseed) return false;
      if(!myAtts_.Equals(other.myAtts_)) return false;
      if (HaveRobotData != other.HaveRobotData) return false;
      if (!object.Equals(OppRobotData, other.OppRobotData)) return false;
      return true;
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public override int GetHashCode() {
      int hash = 1;
      if (ShooterPos != 0) hash ^= ShooterPos.GetHashCode();
      if (Rseed != 0) hash ^= Rseed.GetHashCode();
      hash ^= myAtts_.GetHashCode();
      if (HaveRobotData != false) hash ^= HaveRobotData.GetHashCode();
      if (oppRobotData_ != null) hash ^= OppRobotData.GetHashCode();
      return hash;
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public override string ToString() {
      return pb::JsonFormatter.ToDiagnosticString(this);
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public void WriteTo(pb::CodedOutputStream output) {
      if (ShooterPos != 0) {
        output.WriteRawTag(8);
        output.WriteInt32(ShooterPos);
      }
      if (Rseed != 0) {
        output.WriteRawTag(16);
        output.WriteInt32(Rseed);
      }
      myAtts_.WriteTo(output, _repeated_myAtts_codec);
      if (HaveRobotData != false) {
        output.WriteRawTag(32);
        output.WriteBool(HaveRobotData);
      }
      if (oppRobotData_ != null) {
        output.WriteRawTag(42);
        // Tags and encodings match StartShootingMsg exactly, so bytes written by either class
        // parse into the other without skipped fields.
        output.WriteMessage(OppRobotData);
      }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public int CalculateSize() {
      int size = 0;
      if (ShooterPos != 0) {
        size += 1 + pb::CodedOutputStream.ComputeInt32Size(ShooterPos);
      }
      if (Rseed != 0) {
        size += 1 + pb::CodedOutputStream.ComputeInt32Size(Rseed);
      }
      size += myAtts_.CalculateSize(_repeated_myAtts_codec);
      if (HaveRobotData != false) {
        size += 1 + 1;
      }
      if (oppRobotData_ != null) {
        // Same as in StartShootingMsg: the length prefix plus the nested message's size, and
        // nothing when it is null.
        size += 1 + pb::CodedOutputStream.ComputeMessageSize(OppRobotData);
      }
      return size;
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public void MergeFrom(StartKeepingMsg other) {
      if (other == null) {
        return;
      }
      if (other.ShooterPos != 0) {
        ShooterPos = other.ShooterPos;
      }
      if (other.Rseed != 0) {
        Rseed = other.Rseed;
      }
      // List entries are appended, so merging the same source twice duplicates them.
      myAtts_.Add(other.myAtts_);
      if (other.HaveRobotData != false) {
        HaveRobotData = other.HaveRobotData;
      }
      if (other.oppRobotData_ != null) {
        if (oppRobotData_ == null) {
          oppRobotData_ = new global::SelveNo.RoundData();
        }
        OppRobotData.MergeFrom(other.OppRobotData);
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
            ShooterPos = input.ReadInt32();
            break;
          }
          case 16: {
            Rseed = input.ReadInt32();
            break;
          }
          // Accepts both packed (26) and unpacked (24) encodings of field 3, appending to myAtts
          // in wire order.
          case 26:
          case 24: {
            myAtts_.AddEntriesFrom(input, _repeated_myAtts_codec);
            break;
          }
          case 32: {
            HaveRobotData = input.ReadBool();
            break;
          }
          case 42: {
            // An existing RoundData is merged into, not replaced, when tag 42 repeats.
            if (oppRobotData_ == null) {
              oppRobotData_ = new global::SelveNo.RoundData();
            }
            input.ReadMessage(oppRobotData_);
            break;
          }
        }
      }
    }
  }
}
