/*
 * Defines four protobuf message classes for a game shop: two purchase messages that each carry a
 * pack id, a count and a success flag, one for coin packs and one for diamond packs, and a store
 * message that holds a list of diamond pack entries with id, diamond count, price and discount
 * rate. Each class has a static parser, a descriptor fetched by index from GameReflection, a copy
 * constructor behind Clone, value equality, and wire encoding through WriteTo, CalculateSize and
 * the two MergeFrom overloads. The encoding follows proto3 rules: a field holding its default
 * value is neither written nor merged. CalculateSize must give exactly the number of bytes WriteTo
 * emits, so a change to one needs the same change in the other.
 */
#pragma warning disable 1591, 0612, 3021
#region Designer generated code
using pb = global::Google.Protobuf;
using pbc = global::Google.Protobuf.Collections;
using pbr = global::Google.Protobuf.Reflection;
using scg = global::System.Collections.Generic;
namespace SelveNo {

  #region Messages
  /// <summary>
  /// The MessageId attribute ties this class to an OPCODE_GAME value, so the message is tagged with
  /// that opcode wherever the attribute is read.
  /// </summary>
  [global::echoserver.Attributes.MessageId(global::OPCODE_GAME.OpShopCosCoin)]
  public sealed class CoSShopCoinPackMsg : pb::IMessage<CoSShopCoinPackMsg> {
    /// <summary>
    /// The parser's factory builds an empty instance, and parsing then fills it through
    /// MergeFrom(CodedInputStream).
    /// </summary>
    private static readonly pb::MessageParser<CoSShopCoinPackMsg> _parser = new pb::MessageParser<CoSShopCoinPackMsg>(() => new CoSShopCoinPackMsg());
    public static pb::MessageParser<CoSShopCoinPackMsg> Parser { get { return _parser; } }

    public static pbr::MessageDescriptor Descriptor {
      // Index 110 must match this message's position in the GameReflection descriptor; the four
      // classes here use the consecutive indexes 110 to 113.
      get { return global::SelveNo.GameReflection.Descriptor.MessageTypes[110]; }
    }

    pbr::MessageDescriptor pb::IMessage.Descriptor {
      get { return Descriptor; }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public CoSShopCoinPackMsg() {
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public CoSShopCoinPackMsg(CoSShopCoinPackMsg other) : this() {
      coinPackId_ = other.coinPackId_;
      count_ = other.count_;
      succeeded_ = other.succeeded_;
    }

    public CoSShopCoinPackMsg Clone() {
      return new CoSShopCoinPackMsg(this);
    }

    /// <summary>
    /// A field number becomes the wire tag as (number &lt;&lt; 3) | wire type, so field 1 as a
    /// varint gives 1 &lt;&lt; 3 | 0 = 8, the tag used in WriteTo and MergeFrom.
    /// </summary>
    public const int CoinPackIdFieldNumber = 1;
    private uint coinPackId_;
    public uint CoinPackId {
      get { return coinPackId_; }
      set {
        coinPackId_ = value;
      }
    }

    public const int CountFieldNumber = 2;
    private int count_;
    public int Count {
      get { return count_; }
      set {
        count_ = value;
      }
    }

    public const int SucceededFieldNumber = 3;
    private bool succeeded_;
    public bool Succeeded {
      get { return succeeded_; }
      set {
        succeeded_ = value;
      }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public override bool Equals(object other) {
      return Equals(other as CoSShopCoinPackMsg);
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public bool Equals(CoSShopCoinPackMsg other) {
      if (ReferenceEquals(other, null)) {
        return false;
      }
      if (ReferenceEquals(other, this)) {
        return true;
      }
      if (CoinPackId != other.CoinPackId) return false;
      if (Count != other.Count) return false;
      if (Succeeded != other.Succeeded) return false;
      return true;
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public override int GetHashCode() {
      int hash = 1;
      // The hash starts at 1 and XORs in only the fields that are not at their default, so a
      // message with every field at default hashes to 1.
      if (CoinPackId != 0) hash ^= CoinPackId.GetHashCode();
      if (Count != 0) hash ^= Count.GetHashCode();
      if (Succeeded != false) hash ^= Succeeded.GetHashCode();
      return hash;
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public override string ToString() {
      return pb::JsonFormatter.ToDiagnosticString(this);
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public void WriteTo(pb::CodedOutputStream output) {
      // Fields at their default are skipped, so an all-default message encodes to zero bytes and a
      // receiver cannot tell a Count of 0 apart from a missing Count.
      if (CoinPackId != 0) {
        output.WriteRawTag(8);
        output.WriteUInt32(CoinPackId);
      }
      if (Count != 0) {
        output.WriteRawTag(16);
        // A negative Count is sign-extended to a ten-byte varint, and ComputeInt32Size reports the
        // same ten bytes.
        output.WriteInt32(Count);
      }
      if (Succeeded != false) {
        output.WriteRawTag(24);
        output.WriteBool(Succeeded);
      }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public int CalculateSize() {
      int size = 0;
      if (CoinPackId != 0) {
        // One byte covers the tag because field numbers below 16 fit in a single tag byte; the
        // varint length is added to it. For example, CoinPackId 300 takes 2 varint bytes, so 3
        // bytes in total.
        size += 1 + pb::CodedOutputStream.ComputeUInt32Size(CoinPackId);
      }
      if (Count != 0) {
        size += 1 + pb::CodedOutputStream.ComputeInt32Size(Count);
      }
      if (Succeeded != false) {
        // A bool is written as a one-byte varint, so it costs a fixed 1 tag byte plus 1 value
        // byte.
        size += 1 + 1;
      }
      return size;
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public void MergeFrom(CoSShopCoinPackMsg other) {
      // Merging null leaves the message unchanged.
      if (other == null) {
        return;
      }
      // Only non-default values overwrite, so a merge can never reset a field to 0 or false; build
      // a new message for that.
      if (other.CoinPackId != 0) {
        CoinPackId = other.CoinPackId;
      }
      if (other.Count != 0) {
        Count = other.Count;
      }
      if (other.Succeeded != false) {
        Succeeded = other.Succeeded;
      }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public void MergeFrom(pb::CodedInputStream input) {
      uint tag;
      // ReadTag returns 0 at the end of input, which ends the loop. A tag this class does not
      // handle is skipped, so unknown fields are dropped instead of failing the parse. If a tag
      // repeats, the last value read wins.
      while ((tag = input.ReadTag()) != 0) {
        switch(tag) {
          default:
            input.SkipLastField();
            break;
          case 8: {
            CoinPackId = input.ReadUInt32();
            break;
          }
          case 16: {
            Count = input.ReadInt32();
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

  [global::echoserver.Attributes.MessageId(global::OPCODE_GAME.OpDiamondStore)]
  public sealed class DiamondStoreMsg : pb::IMessage<DiamondStoreMsg> {
    private static readonly pb::MessageParser<DiamondStoreMsg> _parser = new pb::MessageParser<DiamondStoreMsg>(() => new DiamondStoreMsg());
    public static pb::MessageParser<DiamondStoreMsg> Parser { get { return _parser; } }

    public static pbr::MessageDescriptor Descriptor {
      get { return global::SelveNo.GameReflection.Descriptor.MessageTypes[111]; }
    }

    pbr::MessageDescriptor pb::IMessage.Descriptor {
      get { return Descriptor; }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public DiamondStoreMsg() {
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public DiamondStoreMsg(DiamondStoreMsg other) : this() {
      // The list is cloned instead of shared; for message elements RepeatedField.Clone also clones
      // each entry, so editing the copy's entries leaves the original untouched.
      diamondPacksData_ = other.diamondPacksData_.Clone();
    }

    public DiamondStoreMsg Clone() {
      return new DiamondStoreMsg(this);
    }

    public const int DiamondPacksDataFieldNumber = 1;
    /// <summary>
    /// Tag 10 is field 1 with wire type 2 (length-delimited), so each pack is written as the tag,
    /// its byte length, and then its own encoding.
    /// </summary>
    private static readonly pb::FieldCodec<global::SelveNo.DiSDiamondPackData> _repeated_diamondPacksData_codec
        = pb::FieldCodec.ForMessage(10, global::SelveNo.DiSDiamondPackData.Parser);
    /// <summary>
    /// The list is readonly and never null, and the property has no setter, so callers add, remove
    /// or clear entries in place.
    /// </summary>
    private readonly pbc::RepeatedField<global::SelveNo.DiSDiamondPackData> diamondPacksData_ = new pbc::RepeatedField<global::SelveNo.DiSDiamondPackData>();
    public pbc::RepeatedField<global::SelveNo.DiSDiamondPackData> DiamondPacksData {
      get { return diamondPacksData_; }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public override bool Equals(object other) {
      return Equals(other as DiamondStoreMsg);
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public bool Equals(DiamondStoreMsg other) {
      if (ReferenceEquals(other, null)) {
        return false;
      }
      if (ReferenceEquals(other, this)) {
        return true;
      }
      // List equality compares the entries pairwise in order, so the same packs in a different
      // order are not equal.
      if(!diamondPacksData_.Equals(other.diamondPacksData_)) return false;
      return true;
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public override int GetHashCode() {
      int hash = 1;
      // The list's hash is always mixed in, even when the list is empty.
      hash ^= diamondPacksData_.GetHashCode();
      return hash;
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public override string ToString() {
      return pb::JsonFormatter.ToDiagnosticString(this);
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public void WriteTo(pb::CodedOutputStream output) {
      // An empty list writes nothing, so an empty store encodes to zero bytes.
      diamondPacksData_.WriteTo(output, _repeated_diamondPacksData_codec);
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public int CalculateSize() {
      int size = 0;
      size += diamondPacksData_.CalculateSize(_repeated_diamondPacksData_codec);
      return size;
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public void MergeFrom(DiamondStoreMsg other) {
      if (other == null) {
        return;
      }
      // The merge appends the other message's entries and replaces none, so merging the same
      // message twice duplicates every pack.
      diamondPacksData_.Add(other.diamondPacksData_);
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
            // Each occurrence of tag 10 parses one element and appends it, so entries keep their
            // wire order.
            diamondPacksData_.AddEntriesFrom(input, _repeated_diamondPacksData_codec);
            break;
          }
        }
      }
    }
  }

  /// <summary>
  /// This class has no MessageId attribute; in this code it appears only as the element type of
  /// DiamondStoreMsg's list.
  /// </summary>
  public sealed class DiSDiamondPackData : pb::IMessage<DiSDiamondPackData> {
    private static readonly pb::MessageParser<DiSDiamondPackData> _parser = new pb::MessageParser<DiSDiamondPackData>(() => new DiSDiamondPackData());
    public static pb::MessageParser<DiSDiamondPackData> Parser { get { return _parser; } }

    public static pbr::MessageDescriptor Descriptor {
      get { return global::SelveNo.GameReflection.Descriptor.MessageTypes[112]; }
    }

    pbr::MessageDescriptor pb::IMessage.Descriptor {
      get { return Descriptor; }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public DiSDiamondPackData() {
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public DiSDiamondPackData(DiSDiamondPackData other) : this() {
      diamondPackId_ = other.diamondPackId_;
      diamondCount_ = other.diamondCount_;
      price_ = other.price_;
      discountRate_ = other.discountRate_;
    }

    public DiSDiamondPackData Clone() {
      return new DiSDiamondPackData(this);
    }

    public const int DiamondPackIdFieldNumber = 1;
    private uint diamondPackId_;
    public uint DiamondPackId {
      get { return diamondPackId_; }
      set {
        diamondPackId_ = value;
      }
    }

    public const int DiamondCountFieldNumber = 2;
    private int diamondCount_;
    public int DiamondCount {
      get { return diamondCount_; }
      set {
        diamondCount_ = value;
      }
    }

    public const int PriceFieldNumber = 3;
    /// <summary>
    /// Price and DiscountRate are 32-bit floats sent as fixed-width values, not varints.
    /// </summary>
    private float price_;
    public float Price {
      get { return price_; }
      set {
        price_ = value;
      }
    }

    public const int DiscountRateFieldNumber = 4;
    private float discountRate_;
    public float DiscountRate {
      get { return discountRate_; }
      set {
        discountRate_ = value;
      }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public override bool Equals(object other) {
      return Equals(other as DiSDiamondPackData);
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public bool Equals(DiSDiamondPackData other) {
      if (ReferenceEquals(other, null)) {
        return false;
      }
      if (ReferenceEquals(other, this)) {
        return true;
      }
      if (DiamondPackId != other.DiamondPackId) return false;
      if (DiamondCount != other.DiamondCount) return false;
      if (Price != other.Price) return false;
      if (DiscountRate != other.DiscountRate) return false;
      return true;
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public override int GetHashCode() {
      int hash = 1;
      if (DiamondPackId != 0) hash ^= DiamondPackId.GetHashCode();
      if (DiamondCount != 0) hash ^= DiamondCount.GetHashCode();
      // Negative zero compares equal to 0F, so -0F counts as default: it is not hashed, written or
      // merged, and it arrives as 0.
      if (Price != 0F) hash ^= Price.GetHashCode();
      if (DiscountRate != 0F) hash ^= DiscountRate.GetHashCode();
      return hash;
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public override string ToString() {
      return pb::JsonFormatter.ToDiagnosticString(this);
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public void WriteTo(pb::CodedOutputStream output) {
      if (DiamondPackId != 0) {
        output.WriteRawTag(8);
        output.WriteUInt32(DiamondPackId);
      }
      if (DiamondCount != 0) {
        output.WriteRawTag(16);
        output.WriteInt32(DiamondCount);
      }
      if (Price != 0F) {
        // Tag 29 is field 3 with wire type 5 (fixed 32-bit), that is 3 << 3 | 5. The value always
        // takes four bytes, whatever it is.
        output.WriteRawTag(29);
        output.WriteFloat(Price);
      }
      if (DiscountRate != 0F) {
        // Tag 37 is field 4 with wire type 5, that is 4 << 3 | 5 = 37.
        output.WriteRawTag(37);
        output.WriteFloat(DiscountRate);
      }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public int CalculateSize() {
      int size = 0;
      if (DiamondPackId != 0) {
        size += 1 + pb::CodedOutputStream.ComputeUInt32Size(DiamondPackId);
      }
      if (DiamondCount != 0) {
        size += 1 + pb::CodedOutputStream.ComputeInt32Size(DiamondCount);
      }
      if (Price != 0F) {
        // A fixed32 float costs 1 tag byte plus 4 value bytes whatever its value, so the size
        // needs no computing.
        size += 1 + 4;
      }
      if (DiscountRate != 0F) {
        size += 1 + 4;
      }
      return size;
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public void MergeFrom(DiSDiamondPackData other) {
      if (other == null) {
        return;
      }
      if (other.DiamondPackId != 0) {
        DiamondPackId = other.DiamondPackId;
      }
      if (other.DiamondCount != 0) {
        DiamondCount = other.DiamondCount;
      }
      if (other.Price != 0F) {
        Price = other.Price;
      }
      if (other.DiscountRate != 0F) {
        DiscountRate = other.DiscountRate;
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
            DiamondPackId = input.ReadUInt32();
            break;
          }
          case 16: {
            DiamondCount = input.ReadInt32();
            break;
          }
          // Case 29 must agree with the tag WriteTo uses for Price; if the wire type differs, the
          // field falls into the default branch and is skipped.
          case 29: {
            Price = input.ReadFloat();
            break;
          }
          case 37: {
            DiscountRate = input.ReadFloat();
            break;
          }
        }
      }
    }
  }

  /// <summary>
  /// Field by field, this class uses the same tags and types as CoSShopCoinPackMsg, so the two
  /// encode to identical bytes; only the descriptor index and the opcode on the attribute set them
  /// apart.
  /// </summary>
  [global::echoserver.Attributes.MessageId(global::OPCODE_GAME.OpShopDisDiamond)]
  public sealed class DiSShopDiamondPackMsg : pb::IMessage<DiSShopDiamondPackMsg> {
    private static readonly pb::MessageParser<DiSShopDiamondPackMsg> _parser = new pb::MessageParser<DiSShopDiamondPackMsg>(() => new DiSShopDiamondPackMsg());
    public static pb::MessageParser<DiSShopDiamondPackMsg> Parser { get { return _parser; } }

    public static pbr::MessageDescriptor Descriptor {
      // Index 113 follows DiSDiamondPackData's index 112 and must stay in step with the
      // descriptor's order.
      get { return global::SelveNo.GameReflection.Descriptor.MessageTypes[113]; }
    }

    pbr::MessageDescriptor pb::IMessage.Descriptor {
      get { return Descriptor; }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public DiSShopDiamondPackMsg() {
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public DiSShopDiamondPackMsg(DiSShopDiamondPackMsg other) : this() {
      // As in the coin pack message, the three value-type fields are copied directly, so the clone
      // is fully independent.
      diamondPackId_ = other.diamondPackId_;
      count_ = other.count_;
      succeeded_ = other.succeeded_;
    }

    public DiSShopDiamondPackMsg Clone() {
      return new DiSShopDiamondPackMsg(this);
    }

    public const int DiamondPackIdFieldNumber = 1;
    private uint diamondPackId_;
    public uint DiamondPackId {
      get { return diamondPackId_; }
      set {
        diamondPackId_ = value;
      }
    }

    public const int CountFieldNumber = 2;
    private int count_;
    public int Count {
      get { return count_; }
      set {
        count_ = value;
      }
    }

    public const int SucceededFieldNumber = 3;
    private bool succeeded_;
    public bool Succeeded {
      get { return succeeded_; }
      set {
        succeeded_ = value;
      }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public override bool Equals(object other) {
      return Equals(other as DiSShopDiamondPackMsg);
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public bool Equals(DiSShopDiamondPackMsg other) {
      if (ReferenceEquals(other, null)) {
        return false;
      }
      if (ReferenceEquals(other, this)) {
        return true;
      }
      if (DiamondPackId != other.DiamondPackId) return false;
      if (Count != other.Count) return false;
      if (Succeeded != other.Succeeded) return false;
      return true;
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public override int GetHashCode() {
      int hash = 1;
      // As with the other messages, only non-default fields alter the starting value of 1, which
      // keeps equal messages at equal hashes.
      if (DiamondPackId != 0) hash ^= DiamondPackId.GetHashCode();
      if (Count != 0) hash ^= Count.GetHashCode();
      if (Succeeded != false) hash ^= Succeeded.GetHashCode();
      return hash;
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public override string ToString() {
      return pb::JsonFormatter.ToDiagnosticString(this);
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public void WriteTo(pb::CodedOutputStream output) {
      if (DiamondPackId != 0) {
        output.WriteRawTag(8);
        output.WriteUInt32(DiamondPackId);
      }
      if (Count != 0) {
        output.WriteRawTag(16);
        output.WriteInt32(Count);
      }
      if (Succeeded != false) {
        output.WriteRawTag(24);
        output.WriteBool(Succeeded);
      }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public int CalculateSize() {
      int size = 0;
      if (DiamondPackId != 0) {
        size += 1 + pb::CodedOutputStream.ComputeUInt32Size(DiamondPackId);
      }
      if (Count != 0) {
        size += 1 + pb::CodedOutputStream.ComputeInt32Size(Count);
      }
      if (Succeeded != false) {
        size += 1 + 1;
      }
      return size;
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public void MergeFrom(DiSShopDiamondPackMsg other) {
      if (other == null) {
        return;
      }
      // Succeeded can only be turned on by a merge, never back off, since false is the default and
      // is not copied.
      if (other.DiamondPackId != 0) {
        DiamondPackId = other.DiamondPackId;
      }
      if (other.Count != 0) {
        Count = other.Count;
      }
      if (other.Succeeded != false) {
        Succeeded = other.Succeeded;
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
            // Tag 8 is read as an unsigned varint, matching WriteUInt32 in WriteTo; a value too
            // large for 32 bits is cut down by the reader, not rejected.
            DiamondPackId = input.ReadUInt32();
            break;
          }
          case 16: {
            Count = input.ReadInt32();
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

  #endregion

}

#endregion Designer generated code
