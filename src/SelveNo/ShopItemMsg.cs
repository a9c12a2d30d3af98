/*
 * Carries an unsigned item id, a signed slot position and a success flag, encoded in the protobuf
 * binary format. The class carries a MessageId attribute naming OPCODE_GAME.OpShopItem. All three
 * fields follow the same absent-when-default rule in WriteTo, CalculateSize, GetHashCode and
 * MergeFrom(other), so a message with ItemId 0, Pos 0 and Succeeded false encodes to zero bytes.
 * Parser creates a blank instance and fills it through MergeFrom(CodedInputStream).
 */
#pragma warning disable 1591, 0612, 3021
#region Designer generated code

using pb = global::Google.Protobuf;
using pbc = global::Google.Protobuf.Collections;
using pbr = global::Google.Protobuf.Reflection;
using scg = global::System.Collections.Generic;
namespace SelveNo {

  /// <summary>
  /// 商店商品信息
  /// </summary>
  [global::echoserver.Attributes.MessageId(OPCODE_GAME.OpShopItem)]
  public sealed class ShopItemMsg : pb::IMessage<ShopItemMsg> {
    /// <summary>
    /// The shared parser's factory creates an empty instance, which parsing then fills from the
    /// stream.
    /// </summary>
    private static readonly pb::MessageParser<ShopItemMsg> _parser = new pb::MessageParser<ShopItemMsg>(() => new ShopItemMsg());

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public ShopItemMsg() {
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public ShopItemMsg(ShopItemMsg other) : this() {
      itemId_ = other.itemId_;
      pos_ = other.pos_;
      succeeded_ = other.succeeded_;
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public static pb::MessageParser<ShopItemMsg> Parser { get { return _parser; } }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public static pbr::MessageDescriptor Descriptor {
      // Looks the descriptor up by position in the GameReflection file descriptor's message list,
      // so it depends on the order of that list.
      get { return global::SelveNo.GameReflection.Descriptor.MessageTypes[72]; }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    pbr::MessageDescriptor pb::IMessage.Descriptor {
      get { return Descriptor; }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public ShopItemMsg Clone() {
      return new ShopItemMsg(this);
    }

    /// <summary>Field number for the "itemId" field.</summary>
    public const int ItemIdFieldNumber = 1;
    /// <summary>
    /// Written under tag 8 with WriteUInt32, so it takes 1 to 5 bytes and has no negative case.
    /// </summary>
    private uint itemId_;
    /// <summary>
    /// 商品ID
    /// </summary>
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public uint ItemId {
      get { return itemId_; }
      set {
        itemId_ = value;
      }
    }

    /// <summary>Field number for the "pos" field.</summary>
    public const int PosFieldNumber = 2;
    private int pos_;
    /// <summary>
    /// 格子位置
    /// </summary>
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public int Pos {
      get { return pos_; }
      set {
        pos_ = value;
      }
    }

    /// <summary>Field number for the "succeeded" field.</summary>
    public const int SucceededFieldNumber = 3;
    /// <summary>
    /// False is the default and is never sent, so a receiver cannot tell an explicit false from a
    /// message that left the field out.
    /// </summary>
    private bool succeeded_;
    /// <summary>
    /// 是否成功
    /// </summary>
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public bool Succeeded {
      get { return succeeded_; }
      set {
        succeeded_ = value;
      }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public override bool Equals(object other) {
      return Equals(other as ShopItemMsg);
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public bool Equals(ShopItemMsg other) {
      if (ReferenceEquals(other, null)) {
        return false;
      }
      if (ReferenceEquals(other, this)) {
        return true;
      }
      // Field-by-field comparison, so a default field and one explicitly set to its default are
      // equal.
      if (ItemId != other.ItemId) return false;
      if (Pos != other.Pos) return false;
      if (Succeeded != other.Succeeded) return false;
      return true;
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public override int GetHashCode() {
      int hash = 1;
      if (ItemId != 0) hash ^= ItemId.GetHashCode();
      if (Pos != 0) hash ^= Pos.GetHashCode();
      if (Succeeded != false) hash ^= Succeeded.GetHashCode();
      return hash;
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public override string ToString() {
      return pb::JsonFormatter.ToDiagnosticString(this);
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public void WriteTo(pb::CodedOutputStream output) {
      if (ItemId != 0) {
        output.WriteRawTag(8);
        output.WriteUInt32(ItemId);
      }
      // Pos is signed: a position of -1 is written as a 10-byte varint under tag 16, while 0 is
      // not written at all.
      if (Pos != 0) {
        output.WriteRawTag(16);
        output.WriteInt32(Pos);
      }
      if (Succeeded != false) {
        output.WriteRawTag(24);
        output.WriteBool(Succeeded);
      }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public int CalculateSize() {
      int size = 0;
      if (ItemId != 0) {
        size += 1 + pb::CodedOutputStream.ComputeUInt32Size(ItemId);
      }
      if (Pos != 0) {
        size += 1 + pb::CodedOutputStream.ComputeInt32Size(Pos);
      }
      if (Succeeded != false) {
        // One tag byte, 24 = (3 << 3) | 0, plus one byte for the bool value.
        size += 1 + 1;
      }
      return size;
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public void MergeFrom(ShopItemMsg other) {
      if (other == null) {
        return;
      }
      if (other.ItemId != 0) {
        ItemId = other.ItemId;
      }
      if (other.Pos != 0) {
        Pos = other.Pos;
      }
      // Only true is copied, so merging a message with Succeeded false into one holding true
      // leaves it true, and no merge can clear the flag.
      if (other.Succeeded != false) {
        Succeeded = other.Succeeded;
      }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public void MergeFrom(pb::CodedInputStream input) {
      uint tag;
      // Reads until ReadTag returns 0. A repeated tag overwrites the earlier value, and
      // unrecognised tags are skipped by SkipLastField.
      while ((tag = input.ReadTag()) != 0) {
      switch(tag) {
          default:
            input.SkipLastField();
            break;
          case 8: {
            ItemId = input.ReadUInt32();
            break;
          }
          case 16: {
            Pos = input.ReadInt32();
            break;
          }
          case 24: {
            Succeeded = input.ReadBool();
            break;
          }
        }
      }
    }

  }

}

#endregion Designer generated code
