// The messages of gameCore.proto (entries 8 and 9) that the other files of its output lack, generated from the descriptor in GameCore.cs.
#pragma warning disable 1591, 0612, 3021
#region Designer generated code

using pb = global::Google.Protobuf;
using pbc = global::Google.Protobuf.Collections;
using pbr = global::Google.Protobuf.Reflection;
using scg = global::System.Collections.Generic;
namespace SelveNo {

  [global::echoserver.Attributes.MessageId(OPCODE_GAME.MsgGkeeperJump)]
  public sealed class KeeperJumpMsg : pb::IMessage<KeeperJumpMsg> {
    private static readonly pb::MessageParser<KeeperJumpMsg> _parser = new pb::MessageParser<KeeperJumpMsg>(() => new KeeperJumpMsg());
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public static pb::MessageParser<KeeperJumpMsg> Parser { get { return _parser; } }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public static pbr::MessageDescriptor Descriptor {
      get { return global::SelveNo.GameCoreReflection.Descriptor.MessageTypes[8]; }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    pbr::MessageDescriptor pb::IMessage.Descriptor {
      get { return Descriptor; }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public KeeperJumpMsg() {
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public KeeperJumpMsg(KeeperJumpMsg other) : this() {
      KeepParas = other.keepParas_ != null ? other.KeepParas.Clone() : null;
      scale_ = other.scale_;
      deltaTimeBaseRound_ = other.deltaTimeBaseRound_;
      deltaTimeBaseShoot_ = other.deltaTimeBaseShoot_;
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public KeeperJumpMsg Clone() {
      return new KeeperJumpMsg(this);
    }

    /// <summary>Field number for the "keepParas" field.</summary>
    public const int KeepParasFieldNumber = 1;
    private global::SelveNo.SGKeepingParams keepParas_;
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public global::SelveNo.SGKeepingParams KeepParas {
      get { return keepParas_; }
      set {
        keepParas_ = value;
      }
    }

    /// <summary>Field number for the "scale" field.</summary>
    public const int ScaleFieldNumber = 2;
    private float scale_;
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public float Scale {
      get { return scale_; }
      set {
        scale_ = value;
      }
    }

    /// <summary>Field number for the "deltaTimeBaseRound" field.</summary>
    public const int DeltaTimeBaseRoundFieldNumber = 3;
    private int deltaTimeBaseRound_;
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public int DeltaTimeBaseRound {
      get { return deltaTimeBaseRound_; }
      set {
        deltaTimeBaseRound_ = value;
      }
    }

    /// <summary>Field number for the "deltaTimeBaseShoot" field.</summary>
    public const int DeltaTimeBaseShootFieldNumber = 4;
    private int deltaTimeBaseShoot_;
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public int DeltaTimeBaseShoot {
      get { return deltaTimeBaseShoot_; }
      set {
        deltaTimeBaseShoot_ = value;
      }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public override bool Equals(object other) {
      return Equals(other as KeeperJumpMsg);
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public bool Equals(KeeperJumpMsg other) {
      if (ReferenceEquals(other, null)) {
        return false;
      }
      if (ReferenceEquals(other, this)) {
        return true;
      }
      if (!object.Equals(KeepParas, other.KeepParas)) return false;
      if (Scale != other.Scale) return false;
      if (DeltaTimeBaseRound != other.DeltaTimeBaseRound) return false;
      if (DeltaTimeBaseShoot != other.DeltaTimeBaseShoot) return false;
      return true;
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public override int GetHashCode() {
      int hash = 1;
      if (keepParas_ != null) hash ^= KeepParas.GetHashCode();
      if (Scale != 0F) hash ^= Scale.GetHashCode();
      if (DeltaTimeBaseRound != 0) hash ^= DeltaTimeBaseRound.GetHashCode();
      if (DeltaTimeBaseShoot != 0) hash ^= DeltaTimeBaseShoot.GetHashCode();
      return hash;
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public override string ToString() {
      return pb::JsonFormatter.ToDiagnosticString(this);
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public void WriteTo(pb::CodedOutputStream output) {
      if (keepParas_ != null) {
        output.WriteRawTag(10);
        output.WriteMessage(KeepParas);
      }
      if (Scale != 0F) {
        output.WriteRawTag(21);
        output.WriteFloat(Scale);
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

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public int CalculateSize() {
      int size = 0;
      if (keepParas_ != null) {
        size += 1 + pb::CodedOutputStream.ComputeMessageSize(KeepParas);
      }
      if (Scale != 0F) {
        size += 1 + 4;
      }
      if (DeltaTimeBaseRound != 0) {
        size += 1 + pb::CodedOutputStream.ComputeInt32Size(DeltaTimeBaseRound);
      }
      if (DeltaTimeBaseShoot != 0) {
        size += 1 + pb::CodedOutputStream.ComputeInt32Size(DeltaTimeBaseShoot);
      }
      return size;
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public void MergeFrom(KeeperJumpMsg other) {
      if (other == null) {
        return;
      }
      if (other.keepParas_ != null) {
        if (keepParas_ == null) {
          keepParas_ = new global::SelveNo.SGKeepingParams();
        }
        KeepParas.MergeFrom(other.KeepParas);
      }
      if (other.Scale != 0F) {
        Scale = other.Scale;
      }
      if (other.DeltaTimeBaseRound != 0) {
        DeltaTimeBaseRound = other.DeltaTimeBaseRound;
      }
      if (other.DeltaTimeBaseShoot != 0) {
        DeltaTimeBaseShoot = other.DeltaTimeBaseShoot;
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
            if (keepParas_ == null) {
              keepParas_ = new global::SelveNo.SGKeepingParams();
            }
            input.ReadMessage(keepParas_);
            break;
          }
          case 21: {
            Scale = input.ReadFloat();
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

  [global::echoserver.Attributes.MessageId(OPCODE_GAME.OpSendemoji)]
  public sealed class EmojiMsg : pb::IMessage<EmojiMsg> {
    private static readonly pb::MessageParser<EmojiMsg> _parser = new pb::MessageParser<EmojiMsg>(() => new EmojiMsg());
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public static pb::MessageParser<EmojiMsg> Parser { get { return _parser; } }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public static pbr::MessageDescriptor Descriptor {
      get { return global::SelveNo.GameCoreReflection.Descriptor.MessageTypes[9]; }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    pbr::MessageDescriptor pb::IMessage.Descriptor {
      get { return Descriptor; }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public EmojiMsg() {
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public EmojiMsg(EmojiMsg other) : this() {
      emoji_ = other.emoji_;
      deltaTimeBaseRound_ = other.deltaTimeBaseRound_;
      deltaTimeBaseShoot_ = other.deltaTimeBaseShoot_;
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public EmojiMsg Clone() {
      return new EmojiMsg(this);
    }

    /// <summary>Field number for the "emoji" field.</summary>
    public const int EmojiFieldNumber = 1;
    private global::SelveNo.EmojiType emoji_ = 0;
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public global::SelveNo.EmojiType Emoji {
      get { return emoji_; }
      set {
        emoji_ = value;
      }
    }

    /// <summary>Field number for the "deltaTimeBaseRound" field.</summary>
    public const int DeltaTimeBaseRoundFieldNumber = 2;
    private int deltaTimeBaseRound_;
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public int DeltaTimeBaseRound {
      get { return deltaTimeBaseRound_; }
      set {
        deltaTimeBaseRound_ = value;
      }
    }

    /// <summary>Field number for the "deltaTimeBaseShoot" field.</summary>
    public const int DeltaTimeBaseShootFieldNumber = 3;
    private int deltaTimeBaseShoot_;
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public int DeltaTimeBaseShoot {
      get { return deltaTimeBaseShoot_; }
      set {
        deltaTimeBaseShoot_ = value;
      }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public override bool Equals(object other) {
      return Equals(other as EmojiMsg);
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public bool Equals(EmojiMsg other) {
      if (ReferenceEquals(other, null)) {
        return false;
      }
      if (ReferenceEquals(other, this)) {
        return true;
      }
      if (Emoji != other.Emoji) return false;
      if (DeltaTimeBaseRound != other.DeltaTimeBaseRound) return false;
      if (DeltaTimeBaseShoot != other.DeltaTimeBaseShoot) return false;
      return true;
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public override int GetHashCode() {
      int hash = 1;
      if (Emoji != 0) hash ^= Emoji.GetHashCode();
      if (DeltaTimeBaseRound != 0) hash ^= DeltaTimeBaseRound.GetHashCode();
      if (DeltaTimeBaseShoot != 0) hash ^= DeltaTimeBaseShoot.GetHashCode();
      return hash;
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public override string ToString() {
      return pb::JsonFormatter.ToDiagnosticString(this);
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public void WriteTo(pb::CodedOutputStream output) {
      if (Emoji != 0) {
        output.WriteRawTag(8);
        output.WriteEnum((int) Emoji);
      }
      if (DeltaTimeBaseRound != 0) {
        output.WriteRawTag(16);
        output.WriteInt32(DeltaTimeBaseRound);
      }
      if (DeltaTimeBaseShoot != 0) {
        output.WriteRawTag(24);
        output.WriteInt32(DeltaTimeBaseShoot);
      }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public int CalculateSize() {
      int size = 0;
      if (Emoji != 0) {
        size += 1 + pb::CodedOutputStream.ComputeEnumSize((int) Emoji);
      }
      if (DeltaTimeBaseRound != 0) {
        size += 1 + pb::CodedOutputStream.ComputeInt32Size(DeltaTimeBaseRound);
      }
      if (DeltaTimeBaseShoot != 0) {
        size += 1 + pb::CodedOutputStream.ComputeInt32Size(DeltaTimeBaseShoot);
      }
      return size;
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public void MergeFrom(EmojiMsg other) {
      if (other == null) {
        return;
      }
      if (other.Emoji != 0) {
        Emoji = other.Emoji;
      }
      if (other.DeltaTimeBaseRound != 0) {
        DeltaTimeBaseRound = other.DeltaTimeBaseRound;
      }
      if (other.DeltaTimeBaseShoot != 0) {
        DeltaTimeBaseShoot = other.DeltaTimeBaseShoot;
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
            emoji_ = (global::SelveNo.EmojiType) input.ReadEnum();
            break;
          }
          case 16: {
            DeltaTimeBaseRound = input.ReadInt32();
            break;
          }
          case 24: {
            DeltaTimeBaseShoot = input.ReadInt32();
            break;
          }
        }
      }
    }

  }
}

#endregion Designer generated code
