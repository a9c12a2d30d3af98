/*
 * Defines two protocol buffer message types for equipment traffic. AllEquipDataMsg holds four
 * repeated message lists, an optional nested UsingBaseFacade, eight int32 scalars and three float
 * scalars. UpgradeEquipMsg holds an unsigned id, a signed count, two flags and another count. In
 * both classes the static Parser builds an empty instance and fills it through
 * MergeFrom(CodedInputStream), CalculateSize predicts the exact byte count that WriteTo then
 * emits, and Equals, GetHashCode and Clone work over the same field set. Scalars at their zero or
 * false value are never written, sized, hashed or merged, so a zero on the wire and an absent
 * field cannot be told apart.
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
/// The MessageId attribute links AllEquipDataMsg to the OPCODE_GAME.OpEquipAllData constant. The
/// class implements IMessage&lt;T&gt; directly, so every serialization step is spelled out in the
/// members below.
/// </summary>
[global::echoserver.Attributes.MessageId(global::OPCODE_GAME.OpEquipAllData)]
public sealed class AllEquipDataMsg : pb::IMessage<AllEquipDataMsg> {
  /// <summary>
  /// A single parser is shared by all callers. Its factory lambda creates a fresh empty message,
  /// which the parser then fills through MergeFrom(CodedInputStream).
  /// </summary>
  private static readonly pb::MessageParser<AllEquipDataMsg> _parser = new pb::MessageParser<AllEquipDataMsg>(() => new AllEquipDataMsg());
  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  public static pb::MessageParser<AllEquipDataMsg> Parser { get { return _parser; } }

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  public static pbr::MessageDescriptor Descriptor {
    // Takes position 27 in GameReflection's message list. The index must match where this message
    // sits in that descriptor, or reflection-based code such as ToString would read the wrong
    // field layout.
    get { return global::SelveNo.GameReflection.Descriptor.MessageTypes[27]; }
  }

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  pbr::MessageDescriptor pb::IMessage.Descriptor {
    get { return Descriptor; }
  }

  /// <summary>
  /// The codec takes the full encoded tag, not the field number: (1 &lt;&lt; 3) | 2 = 10, where
  /// wire type 2 marks a length-delimited embedded message. The same formula gives 18, 26 and 34
  /// for fields 2 to 4.
  /// </summary>
  private static readonly pb::FieldCodec<global::SelveNo.Facade> _repeated_facede_codec
      = pb::FieldCodec.ForMessage(10, global::SelveNo.Facade.Parser);
  /// <summary>
  /// The repeated fields are readonly and exposed through getter-only properties, so callers add or
  /// remove items on the list itself. Only the copy constructor installs a different list instance.
  /// </summary>
  private readonly pbc::RepeatedField<global::SelveNo.Facade> facede_ = new pbc::RepeatedField<global::SelveNo.Facade>();
  /// <summary>Field number for the "facede" field.</summary>
  public const int FacedeFieldNumber = 1;
  private static readonly pb::FieldCodec<global::SelveNo.EquipData> _repeated_equipDatas_codec
      = pb::FieldCodec.ForMessage(18, global::SelveNo.EquipData.Parser);
  private readonly pbc::RepeatedField<global::SelveNo.EquipData> equipDatas_ = new pbc::RepeatedField<global::SelveNo.EquipData>();
  /// <summary>Field number for the "equipDatas" field.</summary>
  public const int EquipDatasFieldNumber = 2;
  private static readonly pb::FieldCodec<global::SelveNo.OwnerEquip> _repeated_ownerEquips_codec
      = pb::FieldCodec.ForMessage(26, global::SelveNo.OwnerEquip.Parser);
  private readonly pbc::RepeatedField<global::SelveNo.OwnerEquip> ownerEquips_ = new pbc::RepeatedField<global::SelveNo.OwnerEquip>();
  /// <summary>Field number for the "ownerEquips" field.</summary>
  public const int OwnerEquipsFieldNumber = 3;
  private static readonly pb::FieldCodec<global::SelveNo.OwnerBaseFacade> _repeated_ownerBaseFacade_codec
      = pb::FieldCodec.ForMessage(34, global::SelveNo.OwnerBaseFacade.Parser);
  private readonly pbc::RepeatedField<global::SelveNo.OwnerBaseFacade> ownerBaseFacade_ = new pbc::RepeatedField<global::SelveNo.OwnerBaseFacade>();
  /// <summary>Field number for the "ownerBaseFacade" field.</summary>
  public const int OwnerBaseFacadeFieldNumber = 4;
  /// <summary>
  /// This is the only singular message field. Null means absent, and WriteTo, CalculateSize and
  /// GetHashCode then skip it.
  /// </summary>
  private global::SelveNo.UsingBaseFacade usingBaseFacade_;
  /// <summary>Field number for the "usingBaseFacade" field.</summary>
  public const int UsingBaseFacadeFieldNumber = 5;
  /// <summary>
  /// The five Frag2Coin ints and the three ItemShopCount ints are plain proto3 int32 scalars with a
  /// default of 0. No range check is applied, so negative values are stored and sent as given.
  /// </summary>
  private int commonFrag2Coin_;
  /// <summary>Field number for the "commonFrag2Coin" field.</summary>
  public const int CommonFrag2CoinFieldNumber = 6;
  private int rareFrag2Coin_;
  /// <summary>Field number for the "rareFrag2Coin" field.</summary>
  public const int RareFrag2CoinFieldNumber = 7;
  private int epicFrag2Coin_;
  /// <summary>Field number for the "epicFrag2Coin" field.</summary>
  public const int EpicFrag2CoinFieldNumber = 8;
  private int costumeFrag2Coin_;
  /// <summary>Field number for the "costumeFrag2Coin" field.</summary>
  public const int CostumeFrag2CoinFieldNumber = 9;
  private int appearanceFrag2Coin_;
  /// <summary>Field number for the "appearanceFrag2Coin" field.</summary>
  public const int AppearanceFrag2CoinFieldNumber = 10;
  private int itemShopCount1_;
  /// <summary>Field number for the "itemShopCount1" field.</summary>
  public const int ItemShopCount1FieldNumber = 11;
  private int itemShopCount2_;
  /// <summary>Field number for the "itemShopCount2" field.</summary>
  public const int ItemShopCount2FieldNumber = 12;
  private int itemShopCount3_;
  /// <summary>Field number for the "itemShopCount3" field.</summary>
  public const int ItemShopCount3FieldNumber = 13;
  /// <summary>
  /// The three ratio floats use wire type 5, a fixed 4-byte encoding, instead of varints. That is
  /// why CalculateSize adds a constant 4 for each one.
  /// </summary>
  private float itemShopPriceRatio1_;
  /// <summary>Field number for the "itemShopPriceRatio1" field.</summary>
  public const int ItemShopPriceRatio1FieldNumber = 14;
  private float itemShopPriceRatio2_;
  /// <summary>Field number for the "itemShopPriceRatio2" field.</summary>
  public const int ItemShopPriceRatio2FieldNumber = 15;
  private float itemShopPriceRatio3_;
  /// <summary>Field number for the "itemShopPriceRatio3" field.</summary>
  public const int ItemShopPriceRatio3FieldNumber = 16;

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  public AllEquipDataMsg() {
  }

  /// <summary>
  /// This copy constructor backs Clone. The repeated lists are cloned rather than shared, and the
  /// nested UsingBaseFacade is cloned when present, so edits to the copy's nested data do not reach
  /// the source.
  /// </summary>
  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  public AllEquipDataMsg(AllEquipDataMsg other) : this() {
    facede_ = other.facede_.Clone();
    equipDatas_ = other.equipDatas_.Clone();
    ownerEquips_ = other.ownerEquips_.Clone();
    ownerBaseFacade_ = other.ownerBaseFacade_.Clone();
    // A null source stays null here instead of becoming an empty instance. Absence therefore
    // survives the copy, and the copy still omits field 5 when written.
    UsingBaseFacade = other.usingBaseFacade_ != null ? other.UsingBaseFacade.Clone() : null;
    commonFrag2Coin_ = other.commonFrag2Coin_;
    rareFrag2Coin_ = other.rareFrag2Coin_;
    epicFrag2Coin_ = other.epicFrag2Coin_;
    costumeFrag2Coin_ = other.costumeFrag2Coin_;
    appearanceFrag2Coin_ = other.appearanceFrag2Coin_;
    itemShopCount1_ = other.itemShopCount1_;
    itemShopCount2_ = other.itemShopCount2_;
    itemShopCount3_ = other.itemShopCount3_;
    itemShopPriceRatio1_ = other.itemShopPriceRatio1_;
    itemShopPriceRatio2_ = other.itemShopPriceRatio2_;
    itemShopPriceRatio3_ = other.itemShopPriceRatio3_;
  }

  /// <summary>
  /// Clone delegates to the copy constructor, so it gets the same independent lists and nested
  /// message.
  /// </summary>
  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  public AllEquipDataMsg Clone() {
    return new AllEquipDataMsg(this);
  }

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  public pbc::RepeatedField<global::SelveNo.Facade> Facede {
    get { return facede_; }
  }

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  public pbc::RepeatedField<global::SelveNo.EquipData> EquipDatas {
    get { return equipDatas_; }
  }

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  public pbc::RepeatedField<global::SelveNo.OwnerEquip> OwnerEquips {
    get { return ownerEquips_; }
  }

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  public pbc::RepeatedField<global::SelveNo.OwnerBaseFacade> OwnerBaseFacade {
    get { return ownerBaseFacade_; }
  }

  /// <summary>
  /// Setting null clears the field. Setting an instance stores that reference, so later changes to
  /// the object show up in this message and in what it writes.
  /// </summary>
  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  public global::SelveNo.UsingBaseFacade UsingBaseFacade {
    get { return usingBaseFacade_; }
    set {
      usingBaseFacade_ = value;
    }
  }

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  public int CommonFrag2Coin {
    get { return commonFrag2Coin_; }
    set {
      commonFrag2Coin_ = value;
    }
  }

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  public int RareFrag2Coin {
    get { return rareFrag2Coin_; }
    set {
      rareFrag2Coin_ = value;
    }
  }

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  public int EpicFrag2Coin {
    get { return epicFrag2Coin_; }
    set {
      epicFrag2Coin_ = value;
    }
  }

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  public int CostumeFrag2Coin {
    get { return costumeFrag2Coin_; }
    set {
      costumeFrag2Coin_ = value;
    }
  }

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  public int AppearanceFrag2Coin {
    get { return appearanceFrag2Coin_; }
    set {
      appearanceFrag2Coin_ = value;
    }
  }

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  public int ItemShopCount1 {
    get { return itemShopCount1_; }
    set {
      itemShopCount1_ = value;
    }
  }

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  public int ItemShopCount2 {
    get { return itemShopCount2_; }
    set {
      itemShopCount2_ = value;
    }
  }

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  public int ItemShopCount3 {
    get { return itemShopCount3_; }
    set {
      itemShopCount3_ = value;
    }
  }

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  public float ItemShopPriceRatio1 {
    get { return itemShopPriceRatio1_; }
    set {
      itemShopPriceRatio1_ = value;
    }
  }

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  public float ItemShopPriceRatio2 {
    get { return itemShopPriceRatio2_; }
    set {
      itemShopPriceRatio2_ = value;
    }
  }

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  public float ItemShopPriceRatio3 {
    get { return itemShopPriceRatio3_; }
    set {
      itemShopPriceRatio3_ = value;
    }
  }

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  public override bool Equals(object other) {
    // Any object that is not an AllEquipDataMsg becomes null through the as cast and compares
    // unequal.
    return Equals(other as AllEquipDataMsg);
  }

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  public bool Equals(AllEquipDataMsg other) {
    if (ReferenceEquals(other, null)) {
      return false;
    }
    if (ReferenceEquals(other, this)) {
      return true;
    }
    // Repeated fields compare element by element in order. The same items in a different order
    // make two messages unequal.
    if(!facede_.Equals(other.facede_)) return false;
    if(!equipDatas_.Equals(other.equipDatas_)) return false;
    if(!ownerEquips_.Equals(other.ownerEquips_)) return false;
    if(!ownerBaseFacade_.Equals(other.ownerBaseFacade_)) return false;
    // object.Equals counts two nulls as equal and a null against a non-null as unequal, before it
    // ever calls the nested Equals.
    if (!object.Equals(UsingBaseFacade, other.UsingBaseFacade)) return false;
    if (CommonFrag2Coin != other.CommonFrag2Coin) return false;
    if (RareFrag2Coin != other.RareFrag2Coin) return false;
    if (EpicFrag2Coin != other.EpicFrag2Coin) return false;
    if (CostumeFrag2Coin != other.CostumeFrag2Coin) return false;
    if (AppearanceFrag2Coin != other.AppearanceFrag2Coin) return false;
    if (ItemShopCount1 != other.ItemShopCount1) return false;
    if (ItemShopCount2 != other.ItemShopCount2) return false;
    if (ItemShopCount3 != other.ItemShopCount3) return false;
    if (ItemShopPriceRatio1 != other.ItemShopPriceRatio1) return false;
    if (ItemShopPriceRatio2 != other.ItemShopPriceRatio2) return false;
    if (ItemShopPriceRatio3 != other.ItemShopPriceRatio3) return false;
    return true;
  }

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  public override int GetHashCode() {
    // The hash starts at 1 and XORs in each list and each non-default field. Skipping zero scalars
    // and a null nested message mirrors WriteTo, so fields that are never sent never affect the
    // hash.
    int hash = 1;
    hash ^= facede_.GetHashCode();
    hash ^= equipDatas_.GetHashCode();
    hash ^= ownerEquips_.GetHashCode();
    hash ^= ownerBaseFacade_.GetHashCode();
    if (usingBaseFacade_ != null) hash ^= UsingBaseFacade.GetHashCode();
    if (CommonFrag2Coin != 0) hash ^= CommonFrag2Coin.GetHashCode();
    if (RareFrag2Coin != 0) hash ^= RareFrag2Coin.GetHashCode();
    if (EpicFrag2Coin != 0) hash ^= EpicFrag2Coin.GetHashCode();
    if (CostumeFrag2Coin != 0) hash ^= CostumeFrag2Coin.GetHashCode();
    if (AppearanceFrag2Coin != 0) hash ^= AppearanceFrag2Coin.GetHashCode();
    if (ItemShopCount1 != 0) hash ^= ItemShopCount1.GetHashCode();
    if (ItemShopCount2 != 0) hash ^= ItemShopCount2.GetHashCode();
    if (ItemShopCount3 != 0) hash ^= ItemShopCount3.GetHashCode();
    if (ItemShopPriceRatio1 != 0F) hash ^= ItemShopPriceRatio1.GetHashCode();
    if (ItemShopPriceRatio2 != 0F) hash ^= ItemShopPriceRatio2.GetHashCode();
    if (ItemShopPriceRatio3 != 0F) hash ^= ItemShopPriceRatio3.GetHashCode();
    return hash;
  }

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  public override string ToString() {
    // Builds a JSON diagnostic string through the protobuf JsonFormatter, not a dump of the wire
    // bytes.
    return pb::JsonFormatter.ToDiagnosticString(this);
  }

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  public void WriteTo(pb::CodedOutputStream output) {
    // Fields are written in ascending field-number order: first the four lists, each element
    // prefixed by its codec's tag, then the singular fields. An empty list writes nothing.
    facede_.WriteTo(output, _repeated_facede_codec);
    equipDatas_.WriteTo(output, _repeated_equipDatas_codec);
    ownerEquips_.WriteTo(output, _repeated_ownerEquips_codec);
    ownerBaseFacade_.WriteTo(output, _repeated_ownerBaseFacade_codec);
    if (usingBaseFacade_ != null) {
      // Tag 42 is (5 << 3) | 2. WriteMessage emits the nested message's length and then its bytes.
      output.WriteRawTag(42);
      output.WriteMessage(UsingBaseFacade);
    }
    if (CommonFrag2Coin != 0) {
      // Varint fields use wire type 0, so each tag is just the field number times 8. This gives 6
      // × 8 = 48 here, up to 13 × 8 = 104 for ItemShopCount3.
      output.WriteRawTag(48);
      output.WriteInt32(CommonFrag2Coin);
    }
    if (RareFrag2Coin != 0) {
      output.WriteRawTag(56);
      output.WriteInt32(RareFrag2Coin);
    }
    if (EpicFrag2Coin != 0) {
      output.WriteRawTag(64);
      output.WriteInt32(EpicFrag2Coin);
    }
    if (CostumeFrag2Coin != 0) {
      output.WriteRawTag(72);
      output.WriteInt32(CostumeFrag2Coin);
    }
    if (AppearanceFrag2Coin != 0) {
      output.WriteRawTag(80);
      output.WriteInt32(AppearanceFrag2Coin);
    }
    if (ItemShopCount1 != 0) {
      output.WriteRawTag(88);
      output.WriteInt32(ItemShopCount1);
    }
    if (ItemShopCount2 != 0) {
      output.WriteRawTag(96);
      output.WriteInt32(ItemShopCount2);
    }
    if (ItemShopCount3 != 0) {
      output.WriteRawTag(104);
      output.WriteInt32(ItemShopCount3);
    }
    // Tag 117 is (14 << 3) | 5, where wire type 5 is a fixed 32-bit value, and 125 follows for
    // field 15. In C#, -0.0f == 0F is true, so a negative-zero ratio is treated as unset. NaN
    // passes the != 0F test and is written.
    if (ItemShopPriceRatio1 != 0F) {
      output.WriteRawTag(117);
      output.WriteFloat(ItemShopPriceRatio1);
    }
    if (ItemShopPriceRatio2 != 0F) {
      output.WriteRawTag(125);
      output.WriteFloat(ItemShopPriceRatio2);
    }
    if (ItemShopPriceRatio3 != 0F) {
      // Field 16 gives (16 << 3) | 5 = 133, which exceeds 127 and so needs a two-byte varint tag.
      // The low 7 bits are 5, and setting the continuation bit gives 133; then 133 >> 7 = 1. Hence
      // the pair 133, 1.
      output.WriteRawTag(133, 1);
      output.WriteFloat(ItemShopPriceRatio3);
    }
  }

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  public int CalculateSize() {
    // This total must match WriteTo byte for byte, because the serializer sizes its output from
    // it. Any field added to one method needs the same condition and size in the other.
    int size = 0;
    size += facede_.CalculateSize(_repeated_facede_codec);
    size += equipDatas_.CalculateSize(_repeated_equipDatas_codec);
    size += ownerEquips_.CalculateSize(_repeated_ownerEquips_codec);
    size += ownerBaseFacade_.CalculateSize(_repeated_ownerBaseFacade_codec);
    if (usingBaseFacade_ != null) {
      // One byte for tag 42, plus ComputeMessageSize, which covers both the length prefix and the
      // nested body.
      size += 1 + pb::CodedOutputStream.ComputeMessageSize(UsingBaseFacade);
    }
    if (CommonFrag2Coin != 0) {
      // ComputeInt32Size depends on the value. 5 takes 1 byte (total 2), 300 takes 2 bytes (total
      // 3), and any negative value is sign-extended to 10 bytes (total 11).
      size += 1 + pb::CodedOutputStream.ComputeInt32Size(CommonFrag2Coin);
    }
    if (RareFrag2Coin != 0) {
      size += 1 + pb::CodedOutputStream.ComputeInt32Size(RareFrag2Coin);
    }
    if (EpicFrag2Coin != 0) {
      size += 1 + pb::CodedOutputStream.ComputeInt32Size(EpicFrag2Coin);
    }
    if (CostumeFrag2Coin != 0) {
      size += 1 + pb::CodedOutputStream.ComputeInt32Size(CostumeFrag2Coin);
    }
    if (AppearanceFrag2Coin != 0) {
      size += 1 + pb::CodedOutputStream.ComputeInt32Size(AppearanceFrag2Coin);
    }
    if (ItemShopCount1 != 0) {
      size += 1 + pb::CodedOutputStream.ComputeInt32Size(ItemShopCount1);
    }
    if (ItemShopCount2 != 0) {
      size += 1 + pb::CodedOutputStream.ComputeInt32Size(ItemShopCount2);
    }
    if (ItemShopCount3 != 0) {
      size += 1 + pb::CodedOutputStream.ComputeInt32Size(ItemShopCount3);
    }
    if (ItemShopPriceRatio1 != 0F) {
      size += 1 + 4;
    }
    if (ItemShopPriceRatio2 != 0F) {
      size += 1 + 4;
    }
    if (ItemShopPriceRatio3 != 0F) {
      // Two tag bytes for field 16, as worked out in WriteTo, plus the fixed 4-byte float.
      size += 2 + 4;
    }
    return size;
  }

  /// <summary>
  /// Merges another message into this one. Lists are appended, the nested message is merged
  /// recursively, and scalars are overwritten only when the source value is non-zero. A null source
  /// leaves this message unchanged.
  /// </summary>
  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  public void MergeFrom(AllEquipDataMsg other) {
    if (other == null) {
      return;
    }
    // Because items are appended, merging the same source twice duplicates each of its list items.
    facede_.Add(other.facede_);
    equipDatas_.Add(other.equipDatas_);
    ownerEquips_.Add(other.ownerEquips_);
    ownerBaseFacade_.Add(other.ownerBaseFacade_);
    // When this message has no nested instance, an empty one is created first. The source's fields
    // are then merged into a new object instead of sharing the source reference.
    if (other.usingBaseFacade_ != null) {
      if (usingBaseFacade_ == null) {
        usingBaseFacade_ = new global::SelveNo.UsingBaseFacade();
      }
      UsingBaseFacade.MergeFrom(other.UsingBaseFacade);
    }
    // A zero in the source looks the same as an unset field. A merge can therefore replace a value
    // with any non-zero value, but it can never reset it to 0.
    if (other.CommonFrag2Coin != 0) {
      CommonFrag2Coin = other.CommonFrag2Coin;
    }
    if (other.RareFrag2Coin != 0) {
      RareFrag2Coin = other.RareFrag2Coin;
    }
    if (other.EpicFrag2Coin != 0) {
      EpicFrag2Coin = other.EpicFrag2Coin;
    }
    if (other.CostumeFrag2Coin != 0) {
      CostumeFrag2Coin = other.CostumeFrag2Coin;
    }
    if (other.AppearanceFrag2Coin != 0) {
      AppearanceFrag2Coin = other.AppearanceFrag2Coin;
    }
    if (other.ItemShopCount1 != 0) {
      ItemShopCount1 = other.ItemShopCount1;
    }
    if (other.ItemShopCount2 != 0) {
      ItemShopCount2 = other.ItemShopCount2;
    }
    if (other.ItemShopCount3 != 0) {
      ItemShopCount3 = other.ItemShopCount3;
    }
    if (other.ItemShopPriceRatio1 != 0F) {
      ItemShopPriceRatio1 = other.ItemShopPriceRatio1;
    }
    if (other.ItemShopPriceRatio2 != 0F) {
      ItemShopPriceRatio2 = other.ItemShopPriceRatio2;
    }
    if (other.ItemShopPriceRatio3 != 0F) {
      ItemShopPriceRatio3 = other.ItemShopPriceRatio3;
    }
  }

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  public void MergeFrom(pb::CodedInputStream input) {
    uint tag;
    // Reads tags until ReadTag returns 0, at the end of the input or of the current length-limited
    // nested message. A repeated scalar tag overwrites the earlier value, list items accumulate,
    // and repeated field-5 entries merge into the same nested object.
    while ((tag = input.ReadTag()) != 0) {
      switch(tag) {
        default:
          // Unknown tags are skipped and discarded, because this class keeps no unknown-field set.
          // They will not reappear when the message is written again.
          input.SkipLastField();
          break;
        // Each occurrence of tag 10 carries one length-delimited Facade, which AddEntriesFrom
        // parses and appends.
        case 10: {
          facede_.AddEntriesFrom(input, _repeated_facede_codec);
          break;
        }
        case 18: {
          equipDatas_.AddEntriesFrom(input, _repeated_equipDatas_codec);
          break;
        }
        case 26: {
          ownerEquips_.AddEntriesFrom(input, _repeated_ownerEquips_codec);
          break;
        }
        case 34: {
          ownerBaseFacade_.AddEntriesFrom(input, _repeated_ownerBaseFacade_codec);
          break;
        }
        // Reusing an existing nested instance lets split occurrences of field 5 combine, the same
        // as in MergeFrom(AllEquipDataMsg).
        case 42: {
          if (usingBaseFacade_ == null) {
            usingBaseFacade_ = new global::SelveNo.UsingBaseFacade();
          }
          input.ReadMessage(usingBaseFacade_);
          break;
        }
        case 48: {
          CommonFrag2Coin = input.ReadInt32();
          break;
        }
        case 56: {
          RareFrag2Coin = input.ReadInt32();
          break;
        }
        case 64: {
          EpicFrag2Coin = input.ReadInt32();
          break;
        }
        case 72: {
          CostumeFrag2Coin = input.ReadInt32();
          break;
        }
        case 80: {
          AppearanceFrag2Coin = input.ReadInt32();
          break;
        }
        case 88: {
          ItemShopCount1 = input.ReadInt32();
          break;
        }
        case 96: {
          ItemShopCount2 = input.ReadInt32();
          break;
        }
        case 104: {
          ItemShopCount3 = input.ReadInt32();
          break;
        }
        case 117: {
          ItemShopPriceRatio1 = input.ReadFloat();
          break;
        }
        case 125: {
          ItemShopPriceRatio2 = input.ReadFloat();
          break;
        }
        // ReadTag returns the decoded varint, so the two bytes 133, 1 arrive here as 5 + 1 × 128 =
        // 133.
        case 133: {
          ItemShopPriceRatio3 = input.ReadFloat();
          break;
        }
      }
    }
  }

}

/// <summary>
/// UpgradeEquipMsg carries five scalar fields and nothing nested or repeated. The MessageId
/// attribute links it to OPCODE_GAME.OpEquipUpgrade.
/// </summary>
[global::echoserver.Attributes.MessageId(global::OPCODE_GAME.OpEquipUpgrade)]
public sealed class UpgradeEquipMsg : pb::IMessage<UpgradeEquipMsg> {
  private static readonly pb::MessageParser<UpgradeEquipMsg> _parser = new pb::MessageParser<UpgradeEquipMsg>(() => new UpgradeEquipMsg());
  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  public static pb::MessageParser<UpgradeEquipMsg> Parser { get { return _parser; } }

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  public static pbr::MessageDescriptor Descriptor {
    // Takes position 28, the entry after AllEquipDataMsg's 27 in the same GameReflection list.
    get { return global::SelveNo.GameReflection.Descriptor.MessageTypes[28]; }
  }

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  pbr::MessageDescriptor pb::IMessage.Descriptor {
    get { return Descriptor; }
  }

  /// <summary>Field number for the "equipId" field.</summary>
  public const int EquipIdFieldNumber = 1;
  /// <summary>
  /// EquipId is unsigned, so it is written with WriteUInt32 and never takes the 10-byte negative
  /// varint form. Zero is the unset value and is not sent.
  /// </summary>
  private uint equipId_;
  /// <summary>Field number for the "costFragmentCount" field.</summary>
  public const int CostFragmentCountFieldNumber = 2;
  /// <summary>
  /// A signed int32: a negative count costs 10 varint bytes on the wire, plus one tag byte.
  /// </summary>
  private int costFragmentCount_;
  /// <summary>Field number for the "failed" field.</summary>
  public const int FailedFieldNumber = 3;
  /// <summary>
  /// The two bools default to false, and false counts as absent, so only true is ever sent.
  /// </summary>
  private bool failed_;
  /// <summary>Field number for the "toCoin" field.</summary>
  public const int ToCoinFieldNumber = 4;
  private bool toCoin_;
  /// <summary>Field number for the "toCoinCount" field.</summary>
  public const int ToCoinCountFieldNumber = 5;
  private int toCoinCount_;

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  public UpgradeEquipMsg() {
  }

  /// <summary>
  /// Every field is a value type, so the copy is a plain field-by-field assignment with no nested
  /// cloning.
  /// </summary>
  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  public UpgradeEquipMsg(UpgradeEquipMsg other) : this() {
    equipId_ = other.equipId_;
    costFragmentCount_ = other.costFragmentCount_;
    failed_ = other.failed_;
    toCoin_ = other.toCoin_;
    toCoinCount_ = other.toCoinCount_;
  }

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  public UpgradeEquipMsg Clone() {
    return new UpgradeEquipMsg(this);
  }

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  public uint EquipId {
    get { return equipId_; }
    set {
      equipId_ = value;
    }
  }

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  public int CostFragmentCount {
    get { return costFragmentCount_; }
    set {
      costFragmentCount_ = value;
    }
  }

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  public bool Failed {
    get { return failed_; }
    set {
      failed_ = value;
    }
  }

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  public bool ToCoin {
    get { return toCoin_; }
    set {
      toCoin_ = value;
    }
  }

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  public int ToCoinCount {
    get { return toCoinCount_; }
    set {
      toCoinCount_ = value;
    }
  }

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  public override bool Equals(object other) {
    return Equals(other as UpgradeEquipMsg);
  }

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  public bool Equals(UpgradeEquipMsg other) {
    if (ReferenceEquals(other, null)) {
      return false;
    }
    if (ReferenceEquals(other, this)) {
      return true;
    }
    // Fields are compared through their properties in field-number order, and the first mismatch
    // returns false.
    if (EquipId != other.EquipId) return false;
    if (CostFragmentCount != other.CostFragmentCount) return false;
    if (Failed != other.Failed) return false;
    if (ToCoin != other.ToCoin) return false;
    if (ToCoinCount != other.ToCoinCount) return false;
    return true;
  }

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  public override int GetHashCode() {
    int hash = 1;
    // A true bool adds true.GetHashCode(), which is 1. With only Failed set, the hash is 1 ^ 1 =
    // 0.
    if (EquipId != 0) hash ^= EquipId.GetHashCode();
    if (CostFragmentCount != 0) hash ^= CostFragmentCount.GetHashCode();
    if (Failed != false) hash ^= Failed.GetHashCode();
    if (ToCoin != false) hash ^= ToCoin.GetHashCode();
    if (ToCoinCount != 0) hash ^= ToCoinCount.GetHashCode();
    return hash;
  }

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  public override string ToString() {
    return pb::JsonFormatter.ToDiagnosticString(this);
  }

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  public void WriteTo(pb::CodedOutputStream output) {
    // The tags are the field number times 8 for wire type 0: 8, 16, 24, 32 and 40 for fields 1 to
    // 5.
    if (EquipId != 0) {
      output.WriteRawTag(8);
      output.WriteUInt32(EquipId);
    }
    if (CostFragmentCount != 0) {
      output.WriteRawTag(16);
      output.WriteInt32(CostFragmentCount);
    }
    if (Failed != false) {
      output.WriteRawTag(24);
      // WriteBool writes a single byte, which is why CalculateSize counts 1 + 1 for each true
      // flag.
      output.WriteBool(Failed);
    }
    if (ToCoin != false) {
      output.WriteRawTag(32);
      output.WriteBool(ToCoin);
    }
    if (ToCoinCount != 0) {
      output.WriteRawTag(40);
      output.WriteInt32(ToCoinCount);
    }
  }

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  public int CalculateSize() {
    int size = 0;
    if (EquipId != 0) {
      // Example: EquipId 300, CostFragmentCount 5, Failed true and the rest unset give (1 + 2) +
      // (1 + 1) + (1 + 1) = 7 bytes.
      size += 1 + pb::CodedOutputStream.ComputeUInt32Size(EquipId);
    }
    if (CostFragmentCount != 0) {
      size += 1 + pb::CodedOutputStream.ComputeInt32Size(CostFragmentCount);
    }
    if (Failed != false) {
      size += 1 + 1;
    }
    if (ToCoin != false) {
      size += 1 + 1;
    }
    if (ToCoinCount != 0) {
      size += 1 + pb::CodedOutputStream.ComputeInt32Size(ToCoinCount);
    }
    return size;
  }

  /// <summary>
  /// Follows the same rule as the larger message: non-zero and true values overwrite. A merge can
  /// switch Failed or ToCoin on but never back to false.
  /// </summary>
  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  public void MergeFrom(UpgradeEquipMsg other) {
    if (other == null) {
      return;
    }
    if (other.EquipId != 0) {
      EquipId = other.EquipId;
    }
    if (other.CostFragmentCount != 0) {
      CostFragmentCount = other.CostFragmentCount;
    }
    if (other.Failed != false) {
      Failed = other.Failed;
    }
    if (other.ToCoin != false) {
      ToCoin = other.ToCoin;
    }
    if (other.ToCoinCount != 0) {
      ToCoinCount = other.ToCoinCount;
    }
  }

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  public void MergeFrom(pb::CodedInputStream input) {
    uint tag;
    // With no nested fields, each case reads a single varint. An unrecognized tag is skipped and
    // dropped.
    while ((tag = input.ReadTag()) != 0) {
      switch(tag) {
        default:
          input.SkipLastField();
          break;
        case 8: {
          EquipId = input.ReadUInt32();
          break;
        }
        case 16: {
          CostFragmentCount = input.ReadInt32();
          break;
        }
        case 24: {
          Failed = input.ReadBool();
          break;
        }
        case 32: {
          ToCoin = input.ReadBool();
          break;
        }
        case 40: {
          ToCoinCount = input.ReadInt32();
          break;
        }
      }
    }
  }

}

#endregion Messages

}

#endregion Designer generated code
