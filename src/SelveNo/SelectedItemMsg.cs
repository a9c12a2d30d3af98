/*
 * Holds the result of applying a ball item and a gloves item (two item ids, a success flag, two
 * signed time offsets and a faked flag) and converts it to and from protobuf wire format. WriteTo
 * and CalculateSize skip fields at their default of zero or false and encode each other field as a
 * one-byte tag plus a varint, so the two methods must agree field for field.
 * MergeFrom(CodedInputStream) reads tags until the stream reports 0, while
 * MergeFrom(SelectedItemMsg) copies only non-default values, and Equals compares all six fields.
 */
using pb = global::Google.Protobuf;
using pbr = global::Google.Protobuf.Reflection;

namespace SelveNo {
  /// <summary>
  /// ボールグローブセット完了 (Response)
  /// </summary>
  [global::echoserver.Attributes.MessageId(global::OPCODE_GAME.OpSelectedItem)]
  public sealed class SelectedItemMsg : pb::IMessage<SelectedItemMsg>, IGameCoreMessage {
    /// <summary>
    /// Each parse builds a fresh instance through this factory and then fills it from the input.
    /// </summary>
    private static readonly pb::MessageParser<SelectedItemMsg> _parser = new pb::MessageParser<SelectedItemMsg>(() => new SelectedItemMsg());

    /// <summary>
    /// Each wire tag is the field number shifted left by three, ORed with wire type 0 (varint), so
    /// field 1 becomes tag 8.
    /// </summary>
    public const int BallItemIdFieldNumber = 1;
    private uint ballItemId_;

    /// <summary>
    /// ボールアイテムのID
    ///  0 なし
    /// </summary>
    public uint BallItemId {
      get { return ballItemId_; }
      set {
        ballItemId_ = value;
      }
    }

    public const int GlovesItemIdFieldNumber = 2;
    private uint glovesItemId_;

    /// <summary>
    /// グローブアイテムのID
    ///  0 なし
    /// </summary>
    public uint GlovesItemId {
      get { return glovesItemId_; }
      set {
        glovesItemId_ = value;
      }
    }

    public const int SucceededFieldNumber = 3;
    private bool succeeded_;

    /// <summary>
    /// アイテム適用に成功したか
    /// </summary>
    public bool Succeeded {
      get { return succeeded_; }
      set {
        succeeded_ = value;
      }
    }

    /// <summary>
    /// Signed fields may be negative, and a negative int32 is sign-extended to a 10-byte varint, so
    /// -1 costs 11 bytes with its tag.
    /// </summary>
    public const int DeltaTimeBaseRoundFieldNumber = 4;
    private int deltaTimeBaseRound_;

    /// <summary>
    /// 時間関連の相対値 ms
    /// </summary>
    public int DeltaTimeBaseRound {
      get { return deltaTimeBaseRound_; }
      set {
        deltaTimeBaseRound_ = value;
      }
    }

    public const int DeltaTimeBaseShootFieldNumber = 5;
    private int deltaTimeBaseShoot_;

    /// <summary>
    /// ショットの時間関係
    /// </summary>
    public int DeltaTimeBaseShoot {
      get { return deltaTimeBaseShoot_; }
      set {
        deltaTimeBaseShoot_ = value;
      }
    }

    public const int IsFakedFieldNumber = 6;
    private bool isFaked_;

    /// <summary>
    /// 偽装かどうか
    /// </summary>
    public bool IsFaked {
      get { return isFaked_; }
      set {
        isFaked_ = value;
      }
    }

    public SelectedItemMsg() {
    }

    /// <summary>
    /// Every field is a value type, so copying the six fields yields an independent instance; Clone
    /// relies on this.
    /// </summary>
    public SelectedItemMsg(SelectedItemMsg other) : this() {
      ballItemId_ = other.ballItemId_;
      glovesItemId_ = other.glovesItemId_;
      succeeded_ = other.succeeded_;
      deltaTimeBaseRound_ = other.deltaTimeBaseRound_;
      deltaTimeBaseShoot_ = other.deltaTimeBaseShoot_;
      isFaked_ = other.isFaked_;
    }

    public static pb::MessageParser<SelectedItemMsg> Parser { get { return _parser; } }

    public static pbr::MessageDescriptor Descriptor {
      // Index 5 selects this message's entry in the generated file descriptor's message list, so
      // it has to follow that list's order.
      get { return global::SelveNo.GameCoreReflection.Descriptor.MessageTypes[5]; }
    }

    pbr::MessageDescriptor pb::IMessage.Descriptor {
      get { return Descriptor; }
    }

    public SelectedItemMsg Clone() {
      return new SelectedItemMsg(this);
    }

    public override bool Equals(object other) {
      return Equals(other as SelectedItemMsg);
    }

    public bool Equals(SelectedItemMsg other) {
      if (ReferenceEquals(other, null)) {
        return false;
      }
      if (ReferenceEquals(other, this)) {
        return true;
      }
      if (BallItemId != other.BallItemId) return false;
      if (GlovesItemId != other.GlovesItemId) return false;
      if (Succeeded != other.Succeeded) return false;
      if (DeltaTimeBaseRound != other.DeltaTimeBaseRound) return false;
      if (DeltaTimeBaseShoot != other.DeltaTimeBaseShoot) return false;
      if (IsFaked != other.IsFaked) return false;
      return true;
    }

    public override int GetHashCode() {
      int hash = 1;
      // Only non-default fields enter the hash, so an all-default message hashes to 1, and
      // messages that are equal by Equals always get the same hash.
      if (BallItemId != 0) hash ^= BallItemId.GetHashCode();
      if (GlovesItemId != 0) hash ^= GlovesItemId.GetHashCode();
      if (Succeeded != false) hash ^= Succeeded.GetHashCode();
      if (DeltaTimeBaseRound != 0) hash ^= DeltaTimeBaseRound.GetHashCode();
      if (DeltaTimeBaseShoot != 0) hash ^= DeltaTimeBaseShoot.GetHashCode();
      if (IsFaked != false) hash ^= IsFaked.GetHashCode();
      return hash;
    }

    public override string ToString() {
      return pb::JsonFormatter.ToDiagnosticString(this);
    }

    public void WriteTo(pb::CodedOutputStream output) {
      // A zero or false field is left off the wire entirely; a reader that does not see it keeps
      // the default, so the value survives the round trip.
      if (BallItemId != 0) {
        output.WriteRawTag(8);
        output.WriteUInt32(BallItemId);
      }
      if (GlovesItemId != 0) {
        output.WriteRawTag(16);
        output.WriteUInt32(GlovesItemId);
      }
      if (Succeeded != false) {
        output.WriteRawTag(24);
        output.WriteBool(Succeeded);
      }
      // Field 4 gives tag 4 << 3 = 32, followed by the varint of the signed value.
      if (DeltaTimeBaseRound != 0) {
        output.WriteRawTag(32);
        output.WriteInt32(DeltaTimeBaseRound);
      }
      if (DeltaTimeBaseShoot != 0) {
        output.WriteRawTag(40);
        output.WriteInt32(DeltaTimeBaseShoot);
      }
      if (IsFaked != false) {
        output.WriteRawTag(48);
        output.WriteBool(IsFaked);
      }
    }

    public int CalculateSize() {
      int size = 0;
      if (BallItemId != 0) {
        size += 1 + pb::CodedOutputStream.ComputeUInt32Size(BallItemId);
      }
      if (GlovesItemId != 0) {
        size += 1 + pb::CodedOutputStream.ComputeUInt32Size(GlovesItemId);
      }
      if (Succeeded != false) {
        // A bool varint is always one byte, so this adds one tag byte plus one value byte.
        size += 1 + 1;
      }
      if (DeltaTimeBaseRound != 0) {
        size += 1 + pb::CodedOutputStream.ComputeInt32Size(DeltaTimeBaseRound);
      }
      if (DeltaTimeBaseShoot != 0) {
        size += 1 + pb::CodedOutputStream.ComputeInt32Size(DeltaTimeBaseShoot);
      }
      if (IsFaked != false) {
        size += 1 + 1;
      }
      return size;
    }

    /// <summary>
    /// Zero and false are never copied, so merging a message whose Succeeded is false onto one
    /// whose Succeeded is true leaves it true; merging cannot clear a field.
    /// </summary>
    public void MergeFrom(SelectedItemMsg other) {
      if (other == null) {
        return;
      }
      if (other.BallItemId != 0) {
        BallItemId = other.BallItemId;
      }
      if (other.GlovesItemId != 0) {
        GlovesItemId = other.GlovesItemId;
      }
      if (other.Succeeded != false) {
        Succeeded = other.Succeeded;
      }
      if (other.DeltaTimeBaseRound != 0) {
        DeltaTimeBaseRound = other.DeltaTimeBaseRound;
      }
      if (other.DeltaTimeBaseShoot != 0) {
        DeltaTimeBaseShoot = other.DeltaTimeBaseShoot;
      }
      if (other.IsFaked != false) {
        IsFaked = other.IsFaked;
      }
    }

    public void MergeFrom(pb::CodedInputStream input) {
      uint tag;
      // ReadTag returns 0 once the input is exhausted, which ends the loop.
      while ((tag = input.ReadTag()) != 0) {
        switch(tag) {
          // A tag that is not listed here is skipped and dropped, because this class keeps no
          // unknown fields. This includes a known field number sent with another wire type, such
          // as tag 10 for field 1.
          default:
            input.SkipLastField();
            break;
          // If a field appears more than once, each read overwrites the last, so the final
          // occurrence wins.
          case 8: {
            BallItemId = input.ReadUInt32();
            break;
          }
          case 16: {
            GlovesItemId = input.ReadUInt32();
            break;
          }
          case 24: {
            Succeeded = input.ReadBool();
            break;
          }
          case 32: {
            DeltaTimeBaseRound = input.ReadInt32();
            break;
          }
          case 40: {
            DeltaTimeBaseShoot = input.ReadInt32();
            break;
          }
          case 48: {
            IsFaked = input.ReadBool();
            break;
          }
        }
      }
    }
  }
}
