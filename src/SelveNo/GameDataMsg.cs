/*
 * Holds one player's game data as a protobuf message and converts it to and from the binary wire
 * format. It carries three scalars (IsHomePlayer, IsShootFirst, StadiumId), an optional nested
 * BaseFacade, and two repeated lists. WriteTo and CalculateSize leave out default values under the
 * same tests, so the computed size matches the bytes written. The static parser and
 * MergeFrom(CodedInputStream) read those bytes back, and the field codecs use the same tags that
 * WriteTo emits. Clone, Equals and GetHashCode all work field by field over the same six fields.
 */
#pragma warning disable 1591, 0612, 3021
#region Designer generated code

using pb = global::Google.Protobuf;
using pbc = global::Google.Protobuf.Collections;
using pbr = global::Google.Protobuf.Reflection;
using scg = global::System.Collections.Generic;
namespace SelveNo {

  /// <summary>
  /// 游戏数据，玩家身份
  /// </summary>
  public sealed class GameDataMsg : pb::IMessage<GameDataMsg>
      , pb::IDeepCloneable<GameDataMsg>, global::System.IEquatable<GameDataMsg> {
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public GameDataMsg() {
    }

        /// <summary>
        /// Copy constructor behind Clone. The repeated fields and BaseFacade are cloned rather than
        /// shared, so changing the copy's lists or nested message leaves the source unchanged.
        /// </summary>
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public GameDataMsg(GameDataMsg other) : this() {
      isHomePlayer_ = other.isHomePlayer_;
      isShootFirst_ = other.isShootFirst_;
      equipDatas_ = other.equipDatas_.Clone();
      BaseFacade = other.baseFacade_ != null ? other.BaseFacade.Clone() : null;
      roundGameDatas_ = other.roundGameDatas_.Clone();
      stadiumId_ = other.stadiumId_;
    }

        [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public static pb::MessageParser<GameDataMsg> Parser { get { return _parser; } }

    /// <summary>
    /// Looked up by position in the file-level reflection data, so the index has to match where
    /// this message sits in that list.
    /// </summary>
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public static pbr::MessageDescriptor Descriptor {
      get { return global::SelveNo.GameReflection.Descriptor.MessageTypes[52]; }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    pbr::MessageDescriptor pb::IMessage.Descriptor {
      get { return Descriptor; }
    }

        [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public GameDataMsg Clone() {
      return new GameDataMsg(this);
    }

    /// <summary>Field number for the "IsHomePlayer" field.</summary>
    public const int IsHomePlayerFieldNumber = 1;
    private bool isHomePlayer_;
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public bool IsHomePlayer {
      get { return isHomePlayer_; }
      set {
        isHomePlayer_ = value;
      }
    }

    /// <summary>Field number for the "IsShootFirst" field.</summary>
    public const int IsShootFirstFieldNumber = 2;
    private bool isShootFirst_;
    /// <summary>
    ///主导权
    /// </summary>
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public bool IsShootFirst {
      get { return isShootFirst_; }
      set {
        isShootFirst_ = value;
      }
    }

    /// <summary>Field number for the "EquipDatas" field.</summary>
    public const int EquipDatasFieldNumber = 3;
    /// <summary>
    /// Readonly and exposed without a setter, so callers fill the list in place. It starts empty
    /// rather than null, which lets Equals, WriteTo and MergeFrom use it without null checks.
    /// </summary>
    private readonly pbc::RepeatedField<global::SelveNo.IsEquipingData> equipDatas_ = new pbc::RepeatedField<global::SelveNo.IsEquipingData>();
    /// <summary>
    /// 装备数据
    /// </summary>
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public pbc::RepeatedField<global::SelveNo.IsEquipingData> EquipDatas {
      get { return equipDatas_; }
    }

    /// <summary>Field number for the "BaseFacade" field.</summary>
    public const int BaseFacadeFieldNumber = 4;
    /// <summary>
    /// Null means the field is absent: WriteTo then writes nothing for it, and Equals treats null
    /// as different from an empty instance.
    /// </summary>
    private global::SelveNo.UsingBaseFacade baseFacade_;
    /// <summary>
    /// 场景基地预制 预加载使用
    /// </summary>
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public global::SelveNo.UsingBaseFacade BaseFacade {
      get { return baseFacade_; }
      set {
        baseFacade_ = value;
      }
    }

    /// <summary>Field number for the "RoundGameDatas" field.</summary>
    public const int RoundGameDatasFieldNumber = 5;
    /// <summary>
    /// Like equipDatas_, this list is never replaced, only added to, both by MergeFrom and by the
    /// caller.
    /// </summary>
    private readonly pbc::RepeatedField<global::SelveNo.RoundData> roundGameDatas_ = new pbc::RepeatedField<global::SelveNo.RoundData>();
    /// <summary>
    /// 本次游戏结果 round数不超过5
    /// 有时候自己没有出现在列表里就是放弃对局
    /// </summary>
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public pbc::RepeatedField<global::SelveNo.RoundData> RoundGameDatas {
      get { return roundGameDatas_; }
    }

    /// <summary>Field number for the "StadiumId" field.</summary>
    public const int StadiumIdFieldNumber = 6;
    private int stadiumId_;
    /// <summary>
    /// 战斗的场景
    /// </summary>
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public int StadiumId {
      get { return stadiumId_; }
      set {
        stadiumId_ = value;
      }
    }

        [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public override bool Equals(object other) {
      return Equals(other as GameDataMsg);
    }

        /// <summary>
        /// RepeatedField equality is element by element and in order, so the same rounds in another
        /// order make the messages unequal.
        /// </summary>
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public bool Equals(GameDataMsg other) {
      if (ReferenceEquals(other, null)) {
        return false;
      }
      if (ReferenceEquals(other, this)) {
        return true;
      }
      if (IsHomePlayer != other.IsHomePlayer) return false;
      if (IsShootFirst != other.IsShootFirst) return false;
      if(!equipDatas_.Equals(other.equipDatas_)) return false;
      if (!object.Equals(BaseFacade, other.BaseFacade)) return false;
      if(!roundGameDatas_.Equals(other.roundGameDatas_)) return false;
      if (StadiumId != other.StadiumId) return false;
      return true;
    }

        /// <summary>
        /// Each field is folded in with XOR. Scalars holding their default and a null BaseFacade
        /// add nothing, so a default field hashes the same as an unset one.
        /// </summary>
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public override int GetHashCode() {
      int hash = 1;
      if (IsHomePlayer != false) hash ^= IsHomePlayer.GetHashCode();
      if (IsShootFirst != false) hash ^= IsShootFirst.GetHashCode();
      hash ^= equipDatas_.GetHashCode();
      if (baseFacade_ != null) hash ^= BaseFacade.GetHashCode();
      hash ^= roundGameDatas_.GetHashCode();
      if (StadiumId != 0) hash ^= StadiumId.GetHashCode();
      return hash;
    }

        [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public override string ToString() {
      return pb::JsonFormatter.ToDiagnosticString(this);
    }

        /// <summary>
        /// Fields are written in field-number order. A false flag, a zero StadiumId or a null
        /// BaseFacade is skipped entirely, while empty lists write nothing through their codecs.
        /// </summary>
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public void WriteTo(pb::CodedOutputStream output) {
      if (IsHomePlayer != false) {
        // Tag 8 is field 1 with varint wire type (1 << 3 | 0). Likewise 16 is field 2, 34 is field
        // 4 length-delimited (4 << 3 | 2), and 48 is field 6.
        output.WriteRawTag(8);
        output.WriteBool(IsHomePlayer);
      }
      if (IsShootFirst != false) {
        output.WriteRawTag(16);
        output.WriteBool(IsShootFirst);
      }
      equipDatas_.WriteTo(output, _repeated_equipDatas_codec);
      if (baseFacade_ != null) {
        output.WriteRawTag(34);
        output.WriteMessage(BaseFacade);
      }
      roundGameDatas_.WriteTo(output, _repeated_roundGameDatas_codec);
      if (StadiumId != 0) {
        output.WriteRawTag(48);
        output.WriteInt32(StadiumId);
      }
    }

        /// <summary>
        /// This must apply the same skip tests as WriteTo. A bool costs one tag byte plus one value
        /// byte. StadiumId 300 costs 1 + 2 = 3 bytes, while a negative id takes the full ten-byte
        /// varint.
        /// </summary>
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public int CalculateSize() {
      int size = 0;
      if (IsHomePlayer != false) {
        size += 1 + 1;
      }
      if (IsShootFirst != false) {
        size += 1 + 1;
      }
      size += equipDatas_.CalculateSize(_repeated_equipDatas_codec);
      if (baseFacade_ != null) {
        size += 1 + pb::CodedOutputStream.ComputeMessageSize(BaseFacade);
      }
      size += roundGameDatas_.CalculateSize(_repeated_roundGameDatas_codec);
      if (StadiumId != 0) {
        size += 1 + pb::CodedOutputStream.ComputeInt32Size(StadiumId);
      }
      return size;
    }

        /// <summary>
        /// Scalars are overwritten only when other holds a non-default value, so merging can never
        /// reset a flag to false or StadiumId to 0. The lists are appended, not replaced.
        /// </summary>
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public void MergeFrom(GameDataMsg other) {
      if (other == null) {
        return;
      }
      if (other.IsHomePlayer != false) {
        IsHomePlayer = other.IsHomePlayer;
      }
      if (other.IsShootFirst != false) {
        IsShootFirst = other.IsShootFirst;
      }
      equipDatas_.Add(other.equipDatas_);
      if (other.baseFacade_ != null) {
        // A missing BaseFacade is created empty first, so the nested merge copies other's fields
        // into a separate instance instead of sharing other's object.
        if (baseFacade_ == null) {
          baseFacade_ = new global::SelveNo.UsingBaseFacade();
        }
        BaseFacade.MergeFrom(other.BaseFacade);
      }
      roundGameDatas_.Add(other.roundGameDatas_);
      if (other.StadiumId != 0) {
        StadiumId = other.StadiumId;
      }
    }

        [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public void MergeFrom(pb::CodedInputStream input) {
      uint tag;
      // A tag of 0 means the input is exhausted, which ends the loop.
      while ((tag = input.ReadTag()) != 0) {
        switch(tag) {
          default:
            // Unknown tags are skipped, so data carrying fields this class does not define still
            // parses.
            input.SkipLastField();
            break;
          case 8: {
            IsHomePlayer = input.ReadBool();
            break;
          }
          case 16: {
            IsShootFirst = input.ReadBool();
            break;
          }
          case 26: {
            equipDatas_.AddEntriesFrom(input, _repeated_equipDatas_codec);
            break;
          }
          case 34: {
            // A second occurrence of field 4 in the stream merges into the existing instance
            // rather than replacing it.
            if (baseFacade_ == null) {
              baseFacade_ = new global::SelveNo.UsingBaseFacade();
            }
            input.ReadMessage(baseFacade_);
            break;
          }
          case 42: {
            roundGameDatas_.AddEntriesFrom(input, _repeated_roundGameDatas_codec);
            break;
          }
          case 48: {
            StadiumId = input.ReadInt32();
            break;
          }
        }
      }
    }

    /// <summary>
    /// Builds each parsed message from an empty instance, which MergeFrom(CodedInputStream) then
    /// fills.
    /// </summary>
    private static readonly pb::MessageParser<GameDataMsg> _parser = new pb::MessageParser<GameDataMsg>(() => new GameDataMsg());
    /// <summary>
    /// The codec tag 26 is field 3 length-delimited and must equal the case label in MergeFrom and
    /// the tag WriteTo emits. Tag 42 plays the same role for field 5.
    /// </summary>
    private static readonly pb::FieldCodec<global::SelveNo.IsEquipingData> _repeated_equipDatas_codec
        = pb::FieldCodec.ForMessage(26, global::SelveNo.IsEquipingData.Parser);
    private static readonly pb::FieldCodec<global::SelveNo.RoundData> _repeated_roundGameDatas_codec
        = pb::FieldCodec.ForMessage(42, global::SelveNo.RoundData.Parser);
  }

}

#endregion Designer generated code
