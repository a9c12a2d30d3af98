/*
 * Protobuf messages for the end of a round and of a game. RoundResult holds one round's two scores
 * and a goal flag, and RoundFinishedMsg nests a RoundResult as field 1. ReadyForNextTurnMsg
 * carries one string, and YouWinMsg and YouLoseMsg each carry the same five unsigned fields. Every
 * class follows one pattern: a shared parser creates fresh instances, WriteTo and CalculateSize
 * skip default-valued fields, and MergeFrom either overlays another instance or reads tagged
 * fields from a stream until tag 0. CalculateSize must agree with WriteTo byte for byte, and each
 * raw tag written must match a case label read.
 */
#pragma warning disable 1591, 0612, 3021
#region Designer generated code

using pb = global::Google.Protobuf;
using pbc = global::Google.Protobuf.Collections;
using pbr = global::Google.Protobuf.Reflection;
using scg = global::System.Collections.Generic;
namespace SelveNo {

  /// <summary>
  /// 轮次结果   游戏结束时间到后，游戏判断胜负结果 
  /// 游戏中存在2轮交战时间   前1半轮，主角ATT,AI player DEF
  /// 计算此半轮主角得分，AI的对手得分，在发下半轮数据前，发送此轮得分数据
  /// 服务器检测到客户端进度通知后，服务器开始计算此半场的结果
  /// 如果2个人一起达到，则数据累计到上一半场的结果里面
  /// 后半场也是如此
  /// 游戏结束，比较2方的得分，判断游戏胜负结果
  /// </summary>
  public sealed class RoundResult : pb::IMessage<RoundResult> {
    /// <summary>
    /// A single shared parser; the factory lambda gives each parse a new RoundResult, so parsed
    /// instances never share state.
    /// </summary>
    private static readonly pb::MessageParser<RoundResult> _parser = new pb::MessageParser<RoundResult>(() => new RoundResult());
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public static pb::MessageParser<RoundResult> Parser { get { return _parser; } }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public static pbr::MessageDescriptor Descriptor {
      // Looks the descriptor up by position in the schema's message list, so index 22 must stay in
      // step with the declaration order there; otherwise reflection and JSON formatting would use
      // another message's descriptor.
      get { return global::SelveNo.GameReflection.Descriptor.MessageTypes[22]; }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    pbr::MessageDescriptor pb::IMessage.Descriptor {
      get { return Descriptor; }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public RoundResult() {
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public RoundResult(RoundResult other) : this() {
      // All three fields are value types, so a field-by-field copy yields an independent instance,
      // which is what Clone relies on.
      myScore_ = other.myScore_;
      oppScore_ = other.oppScore_;
      isGoal_ = other.isGoal_;
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public RoundResult Clone() {
      return new RoundResult(this);
    }

    /// <summary>Field number for the my_score field.</summary>
    public const int MyScoreFieldNumber = 1;
    /// <summary>
    /// Defaults to 0, and 0 is also what an absent field reads as, so a receiver cannot tell a sent
    /// 0 from a missing score.
    /// </summary>
    private uint myScore_;
    /// <summary>
    /// 己方分数    -如果己方得分，此轮立即结束
    /// </summary>
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public uint MyScore {
      get { return myScore_; }
      set {
        myScore_ = value;
      }
    }

    /// <summary>Field number for the opp_score field.</summary>
    public const int OppScoreFieldNumber = 2;
    private uint oppScore_;
    /// <summary>
    /// 对手分数   -如果对手得分，此轮立即结束
    /// </summary>
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public uint OppScore {
      get { return oppScore_; }
      set {
        oppScore_ = value;
      }
    }

    /// <summary>Field number for the is_goal field.</summary>
    public const int IsGoalFieldNumber = 3;
    /// <summary>
    /// Same rule for the flag: false is never written, so a reader sees false both when false was
    /// sent and when the field was absent.
    /// </summary>
    private bool isGoal_;
    /// <summary>
    /// 2方都没有得分，如果是赢得一轮，此字段值为false
    /// </summary>
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public bool IsGoal {
      get { return isGoal_; }
      set {
        isGoal_ = value;
      }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public override bool Equals(object other) {
      // The as-cast turns any argument of another type into null, which the typed overload
      // rejects, so comparing with an unrelated object returns false instead of throwing.
      return Equals(other as RoundResult);
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public bool Equals(RoundResult other) {
      if (ReferenceEquals(other, null)) {
        return false;
      }
      if (ReferenceEquals(other, this)) {
        return true;
      }
      // Every field is compared, defaults included, so two instances are equal exactly when all
      // three values match.
      if (MyScore != other.MyScore) return false;
      if (OppScore != other.OppScore) return false;
      if (IsGoal != other.IsGoal) return false;
      return true;
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public override int GetHashCode() {
      // Starts at 1 and XORs in only non-default fields; equal instances skip the same fields, so
      // they always hash alike, and an all-default instance hashes to 1.
      int hash = 1;
      if (MyScore != 0) hash ^= MyScore.GetHashCode();
      if (OppScore != 0) hash ^= OppScore.GetHashCode();
      if (IsGoal != false) hash ^= IsGoal.GetHashCode();
      return hash;
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public override string ToString() {
      return pb::JsonFormatter.ToDiagnosticString(this);
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public void WriteTo(pb::CodedOutputStream output) {
      // Each tag byte is the field number shifted left 3 bits OR the wire type: field 1 as varint
      // is (1<<3)|0 = 8, field 2 is 16, field 3 is 24. Fields go out in number order and only when
      // non-default, so an all-default instance writes zero bytes.
      if (MyScore != 0) {
        output.WriteRawTag(8);
        output.WriteUInt32(MyScore);
      }
      if (OppScore != 0) {
        output.WriteRawTag(16);
        output.WriteUInt32(OppScore);
      }
      if (IsGoal != false) {
        output.WriteRawTag(24);
        output.WriteBool(IsGoal);
      }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public int CalculateSize() {
      // Mirrors WriteTo: one tag byte plus the varint length of each present value. Example:
      // MyScore 3, OppScore 0, IsGoal true gives (1+1) + (1+1) = 4 bytes, the bytes 08 03 18 01
      // that WriteTo emits.
      int size = 0;
      if (MyScore != 0) {
        // ComputeUInt32Size is 1 for values below 128, 2 below 16384, and up to 5 for the full
        // uint range, so a score of 200 costs 1 + 2 = 3 bytes.
        size += 1 + pb::CodedOutputStream.ComputeUInt32Size(MyScore);
      }
      if (OppScore != 0) {
        size += 1 + pb::CodedOutputStream.ComputeUInt32Size(OppScore);
      }
      if (IsGoal != false) {
        // A bool is a one-byte varint, so tag plus value is always 2 bytes.
        size += 1 + 1;
      }
      return size;
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public void MergeFrom(RoundResult other) {
      // A null source is a no-op and leaves this instance unchanged.
      if (other == null) {
        return;
      }
      // Only non-default values overwrite, so a merge can replace a score but can never reset it
      // to 0 or clear IsGoal; to zero a field, assign it directly.
      if (other.MyScore != 0) {
        MyScore = other.MyScore;
      }
      if (other.OppScore != 0) {
        OppScore = other.OppScore;
      }
      if (other.IsGoal != false) {
        IsGoal = other.IsGoal;
      }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public void MergeFrom(pb::CodedInputStream input) {
      uint tag;
      // ReadTag returns 0 at the end of the input, or of the enclosing length-limited message,
      // which ends the loop. A repeated tag overwrites the earlier value, so the last occurrence
      // wins.
      while ((tag = input.ReadTag()) != 0) {
      switch(tag) {
          default:
            // Unknown tags are skipped rather than rejected, so extra fields from a sender do not
            // break this reader; the skipped data is not kept. This also covers a known field
            // number sent with another wire type, since the tag includes the wire type.
            input.SkipLastField();
            break;
          case 8: {
            MyScore = input.ReadUInt32();
            break;
          }
          case 16: {
            OppScore = input.ReadUInt32();
            break;
          }
          case 24: {
            IsGoal = input.ReadBool();
            break;
          }
        }
      }
    }

  }

  /// <summary>
  /// T: MT_Game    ID: OP_ROUND_FINISHED 完成一轮，发给服务器
  /// B：发一轮的结果数据
  /// </summary>
  [echoserver.Attributes.MessageId(OPCODE_GAME.OpRoundFinished)]
  public sealed class RoundFinishedMsg : pb::IMessage<RoundFinishedMsg> {
    private static readonly pb::MessageParser<RoundFinishedMsg> _parser = new pb::MessageParser<RoundFinishedMsg>(() => new RoundFinishedMsg());
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public static pb::MessageParser<RoundFinishedMsg> Parser { get { return _parser; } }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public static pbr::MessageDescriptor Descriptor {
      // Index 23, directly after RoundResult, under the same ordering rule.
      get { return global::SelveNo.GameReflection.Descriptor.MessageTypes[23]; }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    pbr::MessageDescriptor pb::IMessage.Descriptor {
      get { return Descriptor; }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public RoundFinishedMsg() {
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public RoundFinishedMsg(RoundFinishedMsg other) : this() {
      // Deep copy: the nested RoundResult is cloned, so editing the copy's RoundRet leaves the
      // original untouched; a null RoundRet stays null.
      RoundRet = other.roundRet_ != null ? other.RoundRet.Clone() : null;
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public RoundFinishedMsg Clone() {
      return new RoundFinishedMsg(this);
    }

    /// <summary>Field number for the round_ret field.</summary>
    public const int RoundRetFieldNumber = 1;
    /// <summary>
    /// Null means the round result is absent. Unlike the scalar fields, this gives a distinct
    /// not-set state, and the setter accepts null to return to it.
    /// </summary>
    private global::SelveNo.RoundResult roundRet_;
    /// <summary>
    /// 客户端通知结束本回合，只能由最快结束本回合的一方发送
    /// </summary>
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public global::SelveNo.RoundResult RoundRet {
      get { return roundRet_; }
      set {
        roundRet_ = value;
      }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public override bool Equals(object other) {
      return Equals(other as RoundFinishedMsg);
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public bool Equals(RoundFinishedMsg other) {
      if (ReferenceEquals(other, null)) {
        return false;
      }
      if (ReferenceEquals(other, this)) {
        return true;
      }
      // object.Equals treats two nulls as equal and otherwise defers to RoundResult.Equals, so
      // nested results are compared by content, not reference.
      if (!object.Equals(RoundRet, other.RoundRet)) return false;
      return true;
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public override int GetHashCode() {
      int hash = 1;
      // A null RoundRet adds nothing, so an empty message hashes to 1.
      if (roundRet_ != null) hash ^= RoundRet.GetHashCode();
      return hash;
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public override string ToString() {
      return pb::JsonFormatter.ToDiagnosticString(this);
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public void WriteTo(pb::CodedOutputStream output) {
      if (roundRet_ != null) {
        // Tag 10 is field 1 with wire type 2, length-delimited: (1<<3)|2. WriteMessage writes the
        // nested size before its bytes, so a RoundRet that is present but all-default is still
        // written, as 0A 00.
        output.WriteRawTag(10);
        output.WriteMessage(RoundRet);
      }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public int CalculateSize() {
      int size = 0;
      if (roundRet_ != null) {
        // ComputeMessageSize includes the length prefix. With the 4-byte RoundResult from above: 1
        // tag byte + 1 length byte + 4 = 6.
        size += 1 + pb::CodedOutputStream.ComputeMessageSize(RoundRet);
      }
      return size;
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public void MergeFrom(RoundFinishedMsg other) {
      if (other == null) {
        return;
      }
      // Merges field by field into the existing nested message instead of replacing it, creating
      // one first if needed. Values already in this RoundRet survive wherever the source holds
      // defaults.
      if (other.roundRet_ != null) {
        if (roundRet_ == null) {
          roundRet_ = new global::SelveNo.RoundResult();
        }
        RoundRet.MergeFrom(other.RoundRet);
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
          case 10: {
            // The same merge-not-replace rule applies on the wire: if field 1 appears twice, the
            // second copy is merged into the first.
            if (roundRet_ == null) {
              roundRet_ = new global::SelveNo.RoundResult();
            }
            // ReadMessage reads the length prefix and limits the nested parse to that many bytes,
            // which is how the inner loop sees tag 0 at the sub-message's end.
            input.ReadMessage(roundRet_);
            break;
          }
        }
      }
    }

  }

  /// <summary>
  /// T: MT_Game    ID: OP_READY_FOR_NEXT_TURN   准备好开始下一轮比赛
  /// </summary>
  [echoserver.Attributes.MessageId(OPCODE_GAME.OpReadyForNextTurn)]
  public sealed class ReadyForNextTurnMsg : pb::IMessage<ReadyForNextTurnMsg> {
    private static readonly pb::MessageParser<ReadyForNextTurnMsg> _parser = new pb::MessageParser<ReadyForNextTurnMsg>(() => new ReadyForNextTurnMsg());
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public static pb::MessageParser<ReadyForNextTurnMsg> Parser { get { return _parser; } }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public static pbr::MessageDescriptor Descriptor {
      // Index 24 in the same descriptor list.
      get { return global::SelveNo.GameReflection.Descriptor.MessageTypes[24]; }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    pbr::MessageDescriptor pb::IMessage.Descriptor {
      get { return Descriptor; }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public ReadyForNextTurnMsg() {
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public ReadyForNextTurnMsg(ReadyForNextTurnMsg other) : this() {
      // Strings are immutable, so sharing the reference is as good as a copy.
      content_ = other.content_;
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public ReadyForNextTurnMsg Clone() {
      return new ReadyForNextTurnMsg(this);
    }

    /// <summary>Field number for the content field.</summary>
    public const int ContentFieldNumber = 1;
    /// <summary>
    /// Starts as the empty string and can never become null, because the setter rejects null; the
    /// Length checks below depend on that.
    /// </summary>
    private string content_ = "";
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public string Content {
      get { return content_; }
      set {
        // CheckNotNull throws ArgumentNullException for null, so to clear the field a caller must
        // assign an empty string.
        content_ = pb::ProtoPreconditions.CheckNotNull(value, "value");
      }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public override bool Equals(object other) {
      return Equals(other as ReadyForNextTurnMsg);
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public bool Equals(ReadyForNextTurnMsg other) {
      if (ReferenceEquals(other, null)) {
        return false;
      }
      if (ReferenceEquals(other, this)) {
        return true;
      }
      if (Content != other.Content) return false;
      return true;
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public override int GetHashCode() {
      int hash = 1;
      // string.GetHashCode can differ between processes on .NET Core, so this hash only holds
      // within one run and must not be stored or sent.
      if (Content.Length != 0) hash ^= Content.GetHashCode();
      return hash;
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public override string ToString() {
      return pb::JsonFormatter.ToDiagnosticString(this);
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public void WriteTo(pb::CodedOutputStream output) {
      // An empty Content counts as absent and writes nothing, so an empty string sent is read back
      // the same as none sent.
      if (Content.Length != 0) {
        output.WriteRawTag(10);
        output.WriteString(Content);
      }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public int CalculateSize() {
      int size = 0;
      if (Content.Length != 0) {
        // ComputeStringSize counts UTF-8 bytes plus their varint length prefix, not characters. A
        // 3-character ASCII string costs 1 + 1 + 3 = 5 bytes, while each non-ASCII character takes
        // more than one byte.
        size += 1 + pb::CodedOutputStream.ComputeStringSize(Content);
      }
      return size;
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public void MergeFrom(ReadyForNextTurnMsg other) {
      if (other == null) {
        return;
      }
      // As with the numbers, an empty source string never overwrites a non-empty one.
      if (other.Content.Length != 0) {
        Content = other.Content;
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
          case 10: {
            // Decodes the length-prefixed UTF-8 bytes; a later duplicate of field 1 replaces the
            // earlier value.
            Content = input.ReadString();
            break;
          }
        }
      }
    }

  }

  /// <summary>
  /// T: MT_Game    ID: OP_YOU_WIN         WINNER
  /// B: OP_YOU_WIN 游戏到达终局了，某个玩家获得了胜利
  /// </summary>
  [echoserver.Attributes.MessageId(OPCODE_GAME.OpYouWin)]
  public sealed class YouWinMsg : pb::IMessage<YouWinMsg> {
    private static readonly pb::MessageParser<YouWinMsg> _parser = new pb::MessageParser<YouWinMsg>(() => new YouWinMsg());
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public static pb::MessageParser<YouWinMsg> Parser { get { return _parser; } }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public static pbr::MessageDescriptor Descriptor {
      // Index 25; YouLoseMsg follows at 26, so both indexes must shift together if the schema
      // order changes.
      get { return global::SelveNo.GameReflection.Descriptor.MessageTypes[25]; }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    pbr::MessageDescriptor pb::IMessage.Descriptor {
      get { return Descriptor; }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public YouWinMsg() {
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public YouWinMsg(YouWinMsg other) : this() {
      // Five value-type fields, so this copy is independent of the source.
      winnerGrade_ = other.winnerGrade_;
      winerFans_ = other.winerFans_;
      loserGrade_ = other.loserGrade_;
      loserFans_ = other.loserFans_;
      chestId_ = other.chestId_;
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public YouWinMsg Clone() {
      return new YouWinMsg(this);
    }

    /// <summary>Field number for the winner_grade field.</summary>
    public const int WinnerGradeFieldNumber = 1;
    private uint winnerGrade_;
    /// <summary>
    /// 胜利者，战斗等级/OP_FIRST_GET_PASSWARD
    /// </summary>
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public uint WinnerGrade {
      get { return winnerGrade_; }
      set {
        winnerGrade_ = value;
      }
    }

    /// <summary>Field number for the winer_fans field.</summary>
    public const int WinerFansFieldNumber = 2;
    private uint winerFans_;
    /// <summary>
    /// 胜利者，获得的奖杯数
    /// </summary>
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public uint WinerFans {
      get { return winerFans_; }
      set {
        winerFans_ = value;
      }
    }

    /// <summary>Field number for the loser_grade field.</summary>
    public const int LoserGradeFieldNumber = 3;
    private uint loserGrade_;
    /// <summary>
    /// 失败者，战斗等级/OP_FIRST_GET_PASSWARD
    /// </summary>
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public uint LoserGrade {
      get { return loserGrade_; }
      set {
        loserGrade_ = value;
      }
    }

    /// <summary>Field number for the loser_fans field.</summary>
    public const int LoserFansFieldNumber = 4;
    private uint loserFans_;
    /// <summary>
    /// 失败者，获得的奖杯数
    /// </summary>
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public uint LoserFans {
      get { return loserFans_; }
      set {
        loserFans_ = value;
      }
    }

    /// <summary>Field number for the chest_id field.</summary>
    public const int ChestIdFieldNumber = 5;
    /// <summary>
    /// A ChestId of 0 cannot be told apart from an absent one, since 0 is never written.
    /// </summary>
    private uint chestId_;
    /// <summary>
    /// 奖励 ID
    /// </summary>
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public uint ChestId {
      get { return chestId_; }
      set {
        chestId_ = value;
      }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public override bool Equals(object other) {
      return Equals(other as YouWinMsg);
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public bool Equals(YouWinMsg other) {
      if (ReferenceEquals(other, null)) {
        return false;
      }
      if (ReferenceEquals(other, this)) {
        return true;
      }
      // All five fields must match for equality.
      if (WinnerGrade != other.WinnerGrade) return false;
      if (WinerFans != other.WinerFans) return false;
      if (LoserGrade != other.LoserGrade) return false;
      if (LoserFans != other.LoserFans) return false;
      if (ChestId != other.ChestId) return false;
      return true;
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public override int GetHashCode() {
      // XOR lets equal values in two fields cancel: with WinnerGrade 5, LoserGrade 5 and the rest
      // 0, hash = 1 ^ 5 ^ 5 = 1, the same as an empty message. Collisions are more likely, but the
      // hash stays consistent with Equals.
      int hash = 1;
      if (WinnerGrade != 0) hash ^= WinnerGrade.GetHashCode();
      if (WinerFans != 0) hash ^= WinerFans.GetHashCode();
      if (LoserGrade != 0) hash ^= LoserGrade.GetHashCode();
      if (LoserFans != 0) hash ^= LoserFans.GetHashCode();
      if (ChestId != 0) hash ^= ChestId.GetHashCode();
      return hash;
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public override string ToString() {
      return pb::JsonFormatter.ToDiagnosticString(this);
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public void WriteTo(pb::CodedOutputStream output) {
      if (WinnerGrade != 0) {
        // Tags 8, 16, 24, 32 and 40 are fields 1 to 5 with varint wire type 0, each field number
        // shifted left 3 bits.
        output.WriteRawTag(8);
        output.WriteUInt32(WinnerGrade);
      }
      if (WinerFans != 0) {
        output.WriteRawTag(16);
        output.WriteUInt32(WinerFans);
      }
      if (LoserGrade != 0) {
        output.WriteRawTag(24);
        output.WriteUInt32(LoserGrade);
      }
      if (LoserFans != 0) {
        output.WriteRawTag(32);
        output.WriteUInt32(LoserFans);
      }
      if (ChestId != 0) {
        output.WriteRawTag(40);
        output.WriteUInt32(ChestId);
      }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public int CalculateSize() {
      // Example: WinnerGrade 10, WinerFans 30 and the rest 0 gives (1+1) + (1+1) = 4 bytes;
      // raising WinerFans to 300 makes its varint 2 bytes and the total 5.
      int size = 0;
      if (WinnerGrade != 0) {
        size += 1 + pb::CodedOutputStream.ComputeUInt32Size(WinnerGrade);
      }
      if (WinerFans != 0) {
        size += 1 + pb::CodedOutputStream.ComputeUInt32Size(WinerFans);
      }
      if (LoserGrade != 0) {
        size += 1 + pb::CodedOutputStream.ComputeUInt32Size(LoserGrade);
      }
      if (LoserFans != 0) {
        size += 1 + pb::CodedOutputStream.ComputeUInt32Size(LoserFans);
      }
      if (ChestId != 0) {
        size += 1 + pb::CodedOutputStream.ComputeUInt32Size(ChestId);
      }
      return size;
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public void MergeFrom(YouWinMsg other) {
      if (other == null) {
        return;
      }
      // Non-zero source values replace current ones field by field, so merging a message that only
      // sets ChestId leaves the four grade and fan counts as they were.
      if (other.WinnerGrade != 0) {
        WinnerGrade = other.WinnerGrade;
      }
      if (other.WinerFans != 0) {
        WinerFans = other.WinerFans;
      }
      if (other.LoserGrade != 0) {
        LoserGrade = other.LoserGrade;
      }
      if (other.LoserFans != 0) {
        LoserFans = other.LoserFans;
      }
      if (other.ChestId != 0) {
        ChestId = other.ChestId;
      }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public void MergeFrom(pb::CodedInputStream input) {
      uint tag;
      // Reads until tag 0. Each case is independent, so fields may arrive in any order, e.g.
      // ChestId before WinnerGrade, and still parse correctly.
      while ((tag = input.ReadTag()) != 0) {
      switch(tag) {
          default:
            input.SkipLastField();
            break;
          case 8: {
            WinnerGrade = input.ReadUInt32();
            break;
          }
          case 16: {
            WinerFans = input.ReadUInt32();
            break;
          }
          case 24: {
            LoserGrade = input.ReadUInt32();
            break;
          }
          case 32: {
            LoserFans = input.ReadUInt32();
            break;
          }
          case 40: {
            ChestId = input.ReadUInt32();
            break;
          }
        }
      }
    }

  }

  /// <summary>
  /// T: MT_Game    ID: OP_YOU_LOSE         LOSER
  /// B: OP_YOU_LOSE 游戏到达终局了，某个玩家获得了失败
  /// </summary>
  [echoserver.Attributes.MessageId(OPCODE_GAME.OpYouLost)]
  public sealed class YouLoseMsg : pb::IMessage<YouLoseMsg> {
    /// <summary>
    /// Field numbers, types and tags match YouWinMsg exactly, so the bytes alone cannot show which
    /// of the two was sent; the receiver must already know which type it is decoding.
    /// </summary>
    private static readonly pb::MessageParser<YouLoseMsg> _parser = new pb::MessageParser<YouLoseMsg>(() => new YouLoseMsg());
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public static pb::MessageParser<YouLoseMsg> Parser { get { return _parser; } }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public static pbr::MessageDescriptor Descriptor {
      // Index 26, one past YouWinMsg.
      get { return global::SelveNo.GameReflection.Descriptor.MessageTypes[26]; }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    pbr::MessageDescriptor pb::IMessage.Descriptor {
      get { return Descriptor; }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public YouLoseMsg() {
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public YouLoseMsg(YouLoseMsg other) : this() {
      // All five fields are value types, so this copy is independent of the source.
      winnerGrade_ = other.winnerGrade_;
      winerFans_ = other.winerFans_;
      loserGrade_ = other.loserGrade_;
      loserFans_ = other.loserFans_;
      chestId_ = other.chestId_;
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public YouLoseMsg Clone() {
      return new YouLoseMsg(this);
    }

    /// <summary>Field number for the winner_grade field.</summary>
    public const int WinnerGradeFieldNumber = 1;
    private uint winnerGrade_;
    /// <summary>
    /// 胜利者，战斗等级/OP_FIRST_GET_PASSWARD
    /// </summary>
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public uint WinnerGrade {
      get { return winnerGrade_; }
      set {
        winnerGrade_ = value;
      }
    }

    /// <summary>Field number for the winer_fans field.</summary>
    public const int WinerFansFieldNumber = 2;
    private uint winerFans_;
    /// <summary>
    /// 胜利者，获得的奖杯数
    /// </summary>
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public uint WinerFans {
      get { return winerFans_; }
      set {
        winerFans_ = value;
      }
    }

    /// <summary>Field number for the loser_grade field.</summary>
    public const int LoserGradeFieldNumber = 3;
    private uint loserGrade_;
    /// <summary>
    /// 失败者，战斗等级/OP_FIRST_GET_PASSWARD
    /// </summary>
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public uint LoserGrade {
      get { return loserGrade_; }
      set {
        loserGrade_ = value;
      }
    }

    /// <summary>Field number for the loser_fans field.</summary>
    public const int LoserFansFieldNumber = 4;
    private uint loserFans_;
    /// <summary>
    /// 失败者，获得的奖杯数
    /// </summary>
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public uint LoserFans {
      get { return loserFans_; }
      set {
        loserFans_ = value;
      }
    }

    /// <summary>Field number for the chest_id field.</summary>
    public const int ChestIdFieldNumber = 5;
    private uint chestId_;
    /// <summary>
    /// 奖励 ID
    /// </summary>
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public uint ChestId {
      get { return chestId_; }
      set {
        chestId_ = value;
      }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public override bool Equals(object other) {
      return Equals(other as YouLoseMsg);
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public bool Equals(YouLoseMsg other) {
      if (ReferenceEquals(other, null)) {
        return false;
      }
      if (ReferenceEquals(other, this)) {
        return true;
      }
      // Equality needs all five fields to match, defaults included.
      if (WinnerGrade != other.WinnerGrade) return false;
      if (WinerFans != other.WinerFans) return false;
      if (LoserGrade != other.LoserGrade) return false;
      if (LoserFans != other.LoserFans) return false;
      if (ChestId != other.ChestId) return false;
      return true;
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public override int GetHashCode() {
      int hash = 1;
      // Same XOR scheme as YouWinMsg, so equal values in two fields cancel here too.
      if (WinnerGrade != 0) hash ^= WinnerGrade.GetHashCode();
      if (WinerFans != 0) hash ^= WinerFans.GetHashCode();
      if (LoserGrade != 0) hash ^= LoserGrade.GetHashCode();
      if (LoserFans != 0) hash ^= LoserFans.GetHashCode();
      if (ChestId != 0) hash ^= ChestId.GetHashCode();
      return hash;
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public override string ToString() {
      return pb::JsonFormatter.ToDiagnosticString(this);
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public void WriteTo(pb::CodedOutputStream output) {
      // Same tag sequence as YouWinMsg: 8, 16, 24, 32, 40, in field order.
      if (WinnerGrade != 0) {
        output.WriteRawTag(8);
        output.WriteUInt32(WinnerGrade);
      }
      if (WinerFans != 0) {
        output.WriteRawTag(16);
        output.WriteUInt32(WinerFans);
      }
      if (LoserGrade != 0) {
        output.WriteRawTag(24);
        output.WriteUInt32(LoserGrade);
      }
      if (LoserFans != 0) {
        output.WriteRawTag(32);
        output.WriteUInt32(LoserFans);
      }
      if (ChestId != 0) {
        output.WriteRawTag(40);
        output.WriteUInt32(ChestId);
      }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public int CalculateSize() {
      // An all-default instance has size 0 and serializes to an empty byte array, which parses
      // back to an equal all-default instance.
      int size = 0;
      if (WinnerGrade != 0) {
        size += 1 + pb::CodedOutputStream.ComputeUInt32Size(WinnerGrade);
      }
      if (WinerFans != 0) {
        size += 1 + pb::CodedOutputStream.ComputeUInt32Size(WinerFans);
      }
      if (LoserGrade != 0) {
        size += 1 + pb::CodedOutputStream.ComputeUInt32Size(LoserGrade);
      }
      if (LoserFans != 0) {
        size += 1 + pb::CodedOutputStream.ComputeUInt32Size(LoserFans);
      }
      if (ChestId != 0) {
        size += 1 + pb::CodedOutputStream.ComputeUInt32Size(ChestId);
      }
      return size;
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public void MergeFrom(YouLoseMsg other) {
      // A null source leaves this instance unchanged.
      if (other == null) {
        return;
      }
      // Zero in the source never overwrites, so a merge cannot lower any field back to 0.
      if (other.WinnerGrade != 0) {
        WinnerGrade = other.WinnerGrade;
      }
      if (other.WinerFans != 0) {
        WinerFans = other.WinerFans;
      }
      if (other.LoserGrade != 0) {
        LoserGrade = other.LoserGrade;
      }
      if (other.LoserFans != 0) {
        LoserFans = other.LoserFans;
      }
      if (other.ChestId != 0) {
        ChestId = other.ChestId;
      }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public void MergeFrom(pb::CodedInputStream input) {
      uint tag;
      // Reads tags until 0; unknown ones are skipped and repeated fields keep the last value read.
      while ((tag = input.ReadTag()) != 0) {
      switch(tag) {
          default:
            input.SkipLastField();
            break;
          case 8: {
            WinnerGrade = input.ReadUInt32();
            break;
          }
          case 16: {
            WinerFans = input.ReadUInt32();
            break;
          }
          case 24: {
            LoserGrade = input.ReadUInt32();
            break;
          }
          case 32: {
            LoserFans = input.ReadUInt32();
            break;
          }
          case 40: {
            ChestId = input.ReadUInt32();
            break;
          }
        }
      }
    }

  }

}

#endregion Designer generated code
