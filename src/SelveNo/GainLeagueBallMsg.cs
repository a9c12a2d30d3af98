/*
 * Holds six numeric counters (five int32 and one int64) and converts them to and from the protocol
 * buffer binary format. Values enter through the property setters or through
 * MergeFrom(CodedInputStream), which reads tag and value pairs until the input ends. They leave
 * through WriteTo, whose exact byte count CalculateSize gives in advance. Zero is the default for
 * every field and is never written, so a zero field and a missing field read back the same.
 * Equals, GetHashCode and MergeFrom(GainLeagueBallMsg) follow this zero-means-unset rule too, and
 * the class carries a MessageId attribute naming an OPCODE_GAME value.
 */
#pragma warning disable 1591, 0612, 3021
#region Designer generated code

using pb = global::Google.Protobuf;
using pbc = global::Google.Protobuf.Collections;
using pbr = global::Google.Protobuf.Reflection;
using scg = global::System.Collections.Generic;
#region Messages
namespace SelveNo {

  /// <summary>
  ///盟主持有数量
  /// </summary>
  [global::echoserver.Attributes.MessageId((global::OPCODE_GAME.OpGainLeagueBall))]
  public sealed partial class GainLeagueBallMsg : pb::IMessage<GainLeagueBallMsg> {
    /// <summary>
    /// Shared parser for this type. Its factory creates an empty message, which parsing then fills
    /// through MergeFrom(CodedInputStream).
    /// </summary>
    private static readonly pb::MessageParser<GainLeagueBallMsg> _parser = new pb::MessageParser<GainLeagueBallMsg>(() => new GainLeagueBallMsg());

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public GainLeagueBallMsg() {
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public GainLeagueBallMsg(GainLeagueBallMsg other) : this() {
      // Every field is a value type, so copying the six fields one by one gives a copy that shares
      // nothing with the source. Clone relies on this constructor.
      gainedBallCount_ = other.gainedBallCount_;
      stadiumLv_ = other.stadiumLv_;
      leagueGoalDiffCount_ = other.leagueGoalDiffCount_;
      leagueOwnedCount_ = other.leagueOwnedCount_;
      leagueTodayCanGainedCount_ = other.leagueTodayCanGainedCount_;
      leagueNextTime_ = other.leagueNextTime_;
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public static pb::MessageParser<GainLeagueBallMsg> Parser { get { return _parser; } }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public static pbr::MessageDescriptor Descriptor {
      // Index 61 picks this message's descriptor from the list exposed by GameReflection. The
      // index must match this message's position in that list; otherwise reflection and ToString
      // would describe another message's fields.
      get { return global::SelveNo.GameReflection.Descriptor.MessageTypes[61]; }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    pbr::MessageDescriptor pb::IMessage.Descriptor {
      get { return Descriptor; }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public GainLeagueBallMsg Clone() {
      return new GainLeagueBallMsg(this);
    }

    /// <summary>Field number for the "gainedBallCount" field.</summary>
    public const int GainedBallCountFieldNumber = 1;
    private int gainedBallCount_;
    /// <summary>
    /// 已获得球数量
    /// </summary>
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public int GainedBallCount {
      get { return gainedBallCount_; }
      set {
        gainedBallCount_ = value;
      }
    }

    /// <summary>Field number for the "stadiumLv" field.</summary>
    public const int StadiumLvFieldNumber = 2;
    private int stadiumLv_;
    /// <summary>
    /// 道具球场等级
    /// </summary>
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public int StadiumLv {
      get { return stadiumLv_; }
      set {
        stadiumLv_ = value;
      }
    }

    /// <summary>Field number for the "leagueGoalDiffCount" field.</summary>
    public const int LeagueGoalDiffCountFieldNumber = 3;
    private int leagueGoalDiffCount_;
    /// <summary>
    /// 达成条件净胜球数量
    /// </summary>
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public int LeagueGoalDiffCount {
      get { return leagueGoalDiffCount_; }
      set {
        leagueGoalDiffCount_ = value;
      }
    }

    /// <summary>Field number for the "leagueOwnedCount" field.</summary>
    public const int LeagueOwnedCountFieldNumber = 4;
    private int leagueOwnedCount_;
    /// <summary>
    /// 星锻师手上持有的数量
    /// </summary>
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public int LeagueOwnedCount {
      get { return leagueOwnedCount_; }
      set {
        leagueOwnedCount_ = value;
      }
    }

    /// <summary>Field number for the "leagueTodayCanGainedCount" field.</summary>
    public const int LeagueTodayCanGainedCountFieldNumber = 5;
    private int leagueTodayCanGainedCount_;
    /// <summary>
    /// 今天还能获得数量
    /// </summary>
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public int LeagueTodayCanGainedCount {
      get { return leagueTodayCanGainedCount_; }
      set {
        leagueTodayCanGainedCount_ = value;
      }
    }

    /// <summary>Field number for the "leagueNextTime" field.</summary>
    public const int LeagueNextTimeFieldNumber = 6;
    /// <summary>
    /// The one 64-bit field. It is written with WriteInt64 under tag 48 (field 6, varint) and sized
    /// with ComputeInt64Size, and the code places no unit or range on it.
    /// </summary>
    private long leagueNextTime_;
    /// <summary>
    /// 下次能获得的时间
    /// </summary>
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public long LeagueNextTime {
      get { return leagueNextTime_; }
      set {
        leagueNextTime_ = value;
      }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public override bool Equals(object other) {
      return Equals(other as GainLeagueBallMsg);
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public bool Equals(GainLeagueBallMsg other) {
      if (ReferenceEquals(other, null)) {
        return false;
      }
      if (ReferenceEquals(other, this)) {
        return true;
      }
      // Fields are compared by value in field order, and the first difference returns false. Two
      // messages whose fields are all zero are equal, whether or not the bytes they were parsed
      // from carried explicit zeros.
      if (GainedBallCount != other.GainedBallCount) return false;
      if (StadiumLv != other.StadiumLv) return false;
      if (LeagueGoalDiffCount != other.LeagueGoalDiffCount) return false;
      if (LeagueOwnedCount != other.LeagueOwnedCount) return false;
      if (LeagueTodayCanGainedCount != other.LeagueTodayCanGainedCount) return false;
      if (LeagueNextTime != other.LeagueNextTime) return false;
      return true;
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public override int GetHashCode() {
      // Starts at 1 and XORs in the hash of each non-zero field. Skipping zeros keeps the hash
      // consistent with Equals. Because XOR is used, equal values in two fields cancel:
      // GainedBallCount 5 and StadiumLv 5 give 1 ^ 5 ^ 5 = 1, the same hash as an all-zero
      // message.
      int hash = 1;
      if (GainedBallCount != 0) hash ^= GainedBallCount.GetHashCode();
      if (StadiumLv != 0) hash ^= StadiumLv.GetHashCode();
      if (LeagueGoalDiffCount != 0) hash ^= LeagueGoalDiffCount.GetHashCode();
      if (LeagueOwnedCount != 0) hash ^= LeagueOwnedCount.GetHashCode();
      if (LeagueTodayCanGainedCount != 0) hash ^= LeagueTodayCanGainedCount.GetHashCode();
      if (LeagueNextTime != 0L) hash ^= LeagueNextTime.GetHashCode();
      return hash;
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public override string ToString() {
      // Renders the fields as JSON text for logging and debugging. Fields holding zero do not
      // appear in that text.
      return pb::JsonFormatter.ToDiagnosticString(this);
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public void WriteTo(pb::CodedOutputStream output) {
      // Each raw tag is the field number shifted left three bits, plus wire type 0 (varint). Field
      // 1 gives 8 and field 2 gives 16, up to field 6, which gives 48. Fields are written in
      // ascending number order, and only when non-zero.
      if (GainedBallCount != 0) {
        output.WriteRawTag(8);
        output.WriteInt32(GainedBallCount);
      }
      if (StadiumLv != 0) {
        output.WriteRawTag(16);
        output.WriteInt32(StadiumLv);
      }
      if (LeagueGoalDiffCount != 0) {
        output.WriteRawTag(24);
        output.WriteInt32(LeagueGoalDiffCount);
      }
      if (LeagueOwnedCount != 0) {
        output.WriteRawTag(32);
        output.WriteInt32(LeagueOwnedCount);
      }
      if (LeagueTodayCanGainedCount != 0) {
        output.WriteRawTag(40);
        output.WriteInt32(LeagueTodayCanGainedCount);
      }
      if (LeagueNextTime != 0L) {
        output.WriteRawTag(48);
        output.WriteInt64(LeagueNextTime);
      }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public int CalculateSize() {
      // Must count exactly the bytes that WriteTo emits. Each present field costs one tag byte
      // plus its varint length. For example, GainedBallCount 300 adds 1 + 2 = 3 bytes. A negative
      // int32 adds 1 + 10, because it is sign-extended to 64 bits before encoding.
      int size = 0;
      if (GainedBallCount != 0) {
        size += 1 + pb::CodedOutputStream.ComputeInt32Size(GainedBallCount);
      }
      if (StadiumLv != 0) {
        size += 1 + pb::CodedOutputStream.ComputeInt32Size(StadiumLv);
      }
      if (LeagueGoalDiffCount != 0) {
        size += 1 + pb::CodedOutputStream.ComputeInt32Size(LeagueGoalDiffCount);
      }
      if (LeagueOwnedCount != 0) {
        size += 1 + pb::CodedOutputStream.ComputeInt32Size(LeagueOwnedCount);
      }
      if (LeagueTodayCanGainedCount != 0) {
        size += 1 + pb::CodedOutputStream.ComputeInt32Size(LeagueTodayCanGainedCount);
      }
      if (LeagueNextTime != 0L) {
        size += 1 + pb::CodedOutputStream.ComputeInt64Size(LeagueNextTime);
      }
      return size;
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public void MergeFrom(GainLeagueBallMsg other) {
      // A null source is ignored. Only non-zero source fields overwrite this message, so a merge
      // can never reset a field to zero; to do that, set the property directly.
      if (other == null) {
        return;
      }
      if (other.GainedBallCount != 0) {
        GainedBallCount = other.GainedBallCount;
      }
      if (other.StadiumLv != 0) {
        StadiumLv = other.StadiumLv;
      }
      if (other.LeagueGoalDiffCount != 0) {
        LeagueGoalDiffCount = other.LeagueGoalDiffCount;
      }
      if (other.LeagueOwnedCount != 0) {
        LeagueOwnedCount = other.LeagueOwnedCount;
      }
      if (other.LeagueTodayCanGainedCount != 0) {
        LeagueTodayCanGainedCount = other.LeagueTodayCanGainedCount;
      }
      if (other.LeagueNextTime != 0L) {
        LeagueNextTime = other.LeagueNextTime;
      }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public void MergeFrom(pb::CodedInputStream input) {
      uint tag;
      // ReadTag returns 0 at the end of the input, which ends the loop. A field that appears more
      // than once keeps the last value read. Tags the switch does not list are skipped, so input
      // that carries extra fields still parses.
      while ((tag = input.ReadTag()) != 0) {
        switch(tag) {
          default:
            input.SkipLastField();
            break;
          case 8: {
            GainedBallCount = input.ReadInt32();
            break;
          }
          case 16: {
            StadiumLv = input.ReadInt32();
            break;
          }
          case 24: {
            LeagueGoalDiffCount = input.ReadInt32();
            break;
          }
          case 32: {
            LeagueOwnedCount = input.ReadInt32();
            break;
          }
          case 40: {
            LeagueTodayCanGainedCount = input.ReadInt32();
            break;
          }
          case 48: {
            LeagueNextTime = input.ReadInt64();
            break;
          }
        }
      }
    }

  }

  #endregion

}

#endregion Designer generated code
