/*
 * Defines four protobuf messages for a daily equipment store. DailyStore holds a DailyStoreConfig
 * as nested message field 1 and a DailyEquip as field 2, while BuyEquip stands alone with four
 * scalar fields. Each type works through a switch on wire tag values. WriteTo emits fields in
 * field-number order and leaves out any field still at its default (zero, false or null).
 * CalculateSize predicts the byte count of exactly that output, and MergeFrom(CodedInputStream)
 * decodes it back. DailyStore delegates to its two children, so its Clone, WriteTo, CalculateSize
 * and both MergeFrom overloads call the same methods on them.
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
    /// Attaches the OPCODE_GAME.OpDailyStore constant to DailyStore through the echoserver
    /// MessageId attribute; of the four types here, only this one and BuyEquip carry such an
    /// attribute.
    /// </summary>
    [global::echoserver.Attributes.MessageId(OPCODE_GAME.OpDailyStore)]
  public sealed class DailyStore : pb::IMessage<DailyStore> {
    /// <summary>
    /// One parser is shared per type, built with a factory that returns a fresh empty DailyStore;
    /// Parser exposes it so callers can decode bytes without creating an instance first.
    /// </summary>
    private static readonly pb::MessageParser<DailyStore> _parser = new pb::MessageParser<DailyStore>(() => new DailyStore());

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public static pb::MessageParser<DailyStore> Parser { get { return _parser; } }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public static pbr::MessageDescriptor Descriptor {
      // Looks the schema up by position 93 in GameReflection's message list, so this index must
      // match that list's order; DailyStoreConfig, DailyEquip and BuyEquip use the next slots, 94,
      // 95 and 96.
      get { return global::SelveNo.GameReflection.Descriptor.MessageTypes[93]; }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    pbr::MessageDescriptor pb::IMessage.Descriptor {
      get { return Descriptor; }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public DailyStore() {
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public DailyStore(DailyStore other) : this() {
      // Deep-copies each nested message with its own Clone so the new DailyStore shares no child
      // instance with the source; a null child stays null rather than becoming an empty message.
      Config = other.config_ != null ? other.Config.Clone() : null;
      Equip = other.equip_ != null ? other.Equip.Clone() : null;
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public DailyStore Clone() {
      return new DailyStore(this);
    }

    /// <summary>Field number for the "config" field.</summary>
    public const int ConfigFieldNumber = 1;
    /// <summary>
    /// Null means field 1 is absent: it is then left out of the wire output and the hash, and the
    /// getter returns null rather than an empty DailyStoreConfig.
    /// </summary>
    private global::SelveNo.DailyStoreConfig config_;
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public global::SelveNo.DailyStoreConfig Config {
      get { return config_; }
      set {
        // The setter accepts null and keeps the reference as given, so later changes made through
        // the assigned object also show through this message.
        config_ = value;
      }
    }

    /// <summary>Field number for the "equip" field.</summary>
    public const int EquipFieldNumber = 2;
    private global::SelveNo.DailyEquip equip_;
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public global::SelveNo.DailyEquip Equip {
      get { return equip_; }
      set {
        equip_ = value;
      }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public override bool Equals(object other) {
      // The as cast turns null or any other type into null, which the typed overload below answers
      // with false.
      return Equals(other as DailyStore);
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public bool Equals(DailyStore other) {
      if (ReferenceEquals(other, null)) {
        return false;
      }
      if (ReferenceEquals(other, this)) {
        return true;
      }
      // object.Equals treats two null children as equal and otherwise calls the child's own
      // field-by-field Equals.
      if (!object.Equals(Config, other.Config)) return false;
      if (!object.Equals(Equip, other.Equip)) return false;
      return true;
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public override int GetHashCode() {
      int hash = 1;
      // Starts from 1 and XORs in only the children that are present, so every DailyStore with
      // both fields null hashes to 1, matching Equals, which treats such messages as equal.
      if (config_ != null) hash ^= Config.GetHashCode();
      if (equip_ != null) hash ^= Equip.GetHashCode();
      return hash;
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public override string ToString() {
      // Produces the message as JSON text through the library formatter, for logging and debugging
      // rather than for the wire.
      return pb::JsonFormatter.ToDiagnosticString(this);
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public void WriteTo(pb::CodedOutputStream output) {
      if (config_ != null) {
        // Tag 10 is field 1 with wire type 2 (length-delimited), that is (1 << 3) | 2;
        // WriteMessage then writes a length prefix followed by the child's bytes.
        output.WriteRawTag(10);
        output.WriteMessage(Config);
      }
      if (equip_ != null) {
        // Tag 18 is field 2 with wire type 2: (2 << 3) | 2.
        output.WriteRawTag(18);
        output.WriteMessage(Equip);
      }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public int CalculateSize() {
      int size = 0;
      if (config_ != null) {
        // One byte for the tag plus ComputeMessageSize, which counts the child's length prefix and
        // body; a present but empty Config still costs 1 + 1 = 2 bytes, because its zero length is
        // written.
        size += 1 + pb::CodedOutputStream.ComputeMessageSize(Config);
      }
      if (equip_ != null) {
        size += 1 + pb::CodedOutputStream.ComputeMessageSize(Equip);
      }
      return size;
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public void MergeFrom(DailyStore other) {
      // A null source is a no-op rather than an error.
      if (other == null) {
        return;
      }
      if (other.config_ != null) {
        // Children are merged, not replaced. An absent local child is first created empty, and
        // then the source's non-zero fields are copied in, so values the source leaves at zero
        // survive from this message.
        if (config_ == null) {
          config_ = new global::SelveNo.DailyStoreConfig();
        }
        Config.MergeFrom(other.Config);
      }
      if (other.equip_ != null) {
        if (equip_ == null) {
          equip_ = new global::SelveNo.DailyEquip();
        }
        Equip.MergeFrom(other.Equip);
      }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public void MergeFrom(pb::CodedInputStream input) {
      uint tag;
      // ReadTag returns 0 once the input, or the length limit of an enclosing message, is used up,
      // and that ends the loop.
      while ((tag = input.ReadTag()) != 0) {
      switch(tag) {
          default:
            // Any tag not matched below is skipped so decoding can continue, including a known
            // field number that arrives with a different wire type, such as tag 8 for field 1.
            input.SkipLastField();
            break;
          case 10: {
            if (config_ == null) {
              config_ = new global::SelveNo.DailyStoreConfig();
            }
            // ReadMessage merges into the existing child instead of replacing it, so if field 1
            // appears twice in the input the two parts combine, with later non-zero scalars
            // winning.
            input.ReadMessage(config_);
            break;
          }
          case 18: {
            if (equip_ == null) {
              equip_ = new global::SelveNo.DailyEquip();
            }
            input.ReadMessage(equip_);
            break;
          }
        }
      }
    }

  }

  /// <summary>
  /// Holds three scalar settings, each omitted from the wire when zero; DailyStore embeds it as
  /// field 1.
  /// </summary>
  public sealed class DailyStoreConfig : pb::IMessage<DailyStoreConfig> {
    private static readonly pb::MessageParser<DailyStoreConfig> _parser = new pb::MessageParser<DailyStoreConfig>(() => new DailyStoreConfig());

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public static pb::MessageParser<DailyStoreConfig> Parser { get { return _parser; } }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public static pbr::MessageDescriptor Descriptor {
      // Slot 94 in the same descriptor list that DailyStore indexes at 93.
      get { return global::SelveNo.GameReflection.Descriptor.MessageTypes[94]; }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    pbr::MessageDescriptor pb::IMessage.Descriptor {
      get { return Descriptor; }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public DailyStoreConfig() {
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public DailyStoreConfig(DailyStoreConfig other) : this() {
      // All three fields are value types, so plain assignment gives a complete, independent copy.
      refreshTime_ = other.refreshTime_;
      discountRate_ = other.discountRate_;
      maxCount_ = other.maxCount_;
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public DailyStoreConfig Clone() {
      return new DailyStoreConfig(this);
    }

    /// <summary>Field number for the "refreshTime" field.</summary>
    public const int RefreshTimeFieldNumber = 1;
    /// <summary>
    /// Encoded as a signed 64-bit varint under tag 8. The code puts no range or unit on it, and 0
    /// is treated as unset.
    /// </summary>
    private long refreshTime_;
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public long RefreshTime {
      get { return refreshTime_; }
      set {
        refreshTime_ = value;
      }
    }

    /// <summary>Field number for the "discountRate" field.</summary>
    public const int DiscountRateFieldNumber = 2;
    /// <summary>
    /// Encoded as a fixed four-byte little-endian float under tag 21, so its size on the wire does
    /// not depend on the value.
    /// </summary>
    private float discountRate_;
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public float DiscountRate {
      get { return discountRate_; }
      set {
        discountRate_ = value;
      }
    }

    /// <summary>Field number for the "maxCount" field.</summary>
    public const int MaxCountFieldNumber = 3;
    private int maxCount_;
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public int MaxCount {
      get { return maxCount_; }
      set {
        maxCount_ = value;
      }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public override bool Equals(object other) {
      return Equals(other as DailyStoreConfig);
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public bool Equals(DailyStoreConfig other) {
      if (ReferenceEquals(other, null)) {
        return false;
      }
      if (ReferenceEquals(other, this)) {
        return true;
      }
      if (RefreshTime != other.RefreshTime) return false;
      if (DiscountRate != other.DiscountRate) return false;
      if (MaxCount != other.MaxCount) return false;
      return true;
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public override int GetHashCode() {
      int hash = 1;
      // Each non-default field is XORed into a seed of 1 using the value's own hash; for long,
      // GetHashCode folds the upper and lower 32 bits together.
      if (RefreshTime != 0L) hash ^= RefreshTime.GetHashCode();
      if (DiscountRate != 0F) hash ^= DiscountRate.GetHashCode();
      if (MaxCount != 0) hash ^= MaxCount.GetHashCode();
      return hash;
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public override string ToString() {
      return pb::JsonFormatter.ToDiagnosticString(this);
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public void WriteTo(pb::CodedOutputStream output) {
      // Tag 8 is field 1 as a varint, (1 << 3) | 0. Zero values are skipped entirely, so a
      // receiver cannot tell an explicit 0 from an absent field.
      if (RefreshTime != 0L) {
        output.WriteRawTag(8);
        output.WriteInt64(RefreshTime);
      }
      if (DiscountRate != 0F) {
        // Tag 21 is field 2 with wire type 5 (fixed 32-bit): (2 << 3) | 5.
        output.WriteRawTag(21);
        output.WriteFloat(DiscountRate);
      }
      if (MaxCount != 0) {
        // Tag 24 is field 3 as a varint: (3 << 3) | 0.
        output.WriteRawTag(24);
        output.WriteInt32(MaxCount);
      }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public int CalculateSize() {
      // Example: RefreshTime 300, DiscountRate 0.5 and MaxCount 5 give (1 + 2) + (1 + 4) + (1 + 1)
      // = 10 bytes, since 300 needs two seven-bit varint groups and 5 needs one.
      int size = 0;
      if (RefreshTime != 0L) {
        size += 1 + pb::CodedOutputStream.ComputeInt64Size(RefreshTime);
      }
      if (DiscountRate != 0F) {
        // One tag byte plus the float's fixed four bytes, with no varint involved.
        size += 1 + 4;
      }
      if (MaxCount != 0) {
        // ComputeInt32Size sign-extends negative values, so a negative MaxCount takes 10 bytes
        // after the tag instead of 1 to 5.
        size += 1 + pb::CodedOutputStream.ComputeInt32Size(MaxCount);
      }
      return size;
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public void MergeFrom(DailyStoreConfig other) {
      if (other == null) {
        return;
      }
      // Only non-zero source values overwrite, so merging can never reset a field back to 0;
      // assign the property directly for that.
      if (other.RefreshTime != 0L) {
        RefreshTime = other.RefreshTime;
      }
      if (other.DiscountRate != 0F) {
        DiscountRate = other.DiscountRate;
      }
      if (other.MaxCount != 0) {
        MaxCount = other.MaxCount;
      }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public void MergeFrom(pb::CodedInputStream input) {
      uint tag;
      // A tag seen more than once simply overwrites the scalar, so the last value in the input
      // wins.
      while ((tag = input.ReadTag()) != 0) {
      switch(tag) {
          default:
            input.SkipLastField();
            break;
          case 8: {
            RefreshTime = input.ReadInt64();
            break;
          }
          case 21: {
            DiscountRate = input.ReadFloat();
            break;
          }
          case 24: {
            MaxCount = input.ReadInt32();
            break;
          }
        }
      }
    }

  }

  /// <summary>
  /// Groups three parallel tiers named common, rare and epic, each with an EquipId, a ShopedCount
  /// and a Price field, plus one LastRefreshTime for all of them; DailyStore embeds it as field 2.
  /// </summary>
  public sealed class DailyEquip : pb::IMessage<DailyEquip> {
    private static readonly pb::MessageParser<DailyEquip> _parser = new pb::MessageParser<DailyEquip>(() => new DailyEquip());

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public static pb::MessageParser<DailyEquip> Parser { get { return _parser; } }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public static pbr::MessageDescriptor Descriptor {
      get { return global::SelveNo.GameReflection.Descriptor.MessageTypes[95]; }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    pbr::MessageDescriptor pb::IMessage.Descriptor {
      get { return Descriptor; }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public DailyEquip() {
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public DailyEquip(DailyEquip other) : this() {
      // All ten fields are value types, so the copy shares no state with the source.
      lastRefreshTime_ = other.lastRefreshTime_;
      commonEquipId_ = other.commonEquipId_;
      commonShopedCount_ = other.commonShopedCount_;
      commonPrice_ = other.commonPrice_;
      rareEquipId_ = other.rareEquipId_;
      rareShopedCount_ = other.rareShopedCount_;
      rarePrice_ = other.rarePrice_;
      epicEquipId_ = other.epicEquipId_;
      epicShopedCount_ = other.epicShopedCount_;
      epicPrice_ = other.epicPrice_;
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public DailyEquip Clone() {
      return new DailyEquip(this);
    }

    /// <summary>Field number for the "lastRefreshTime" field.</summary>
    public const int LastRefreshTimeFieldNumber = 1;
    private long lastRefreshTime_;
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public long LastRefreshTime {
      get { return lastRefreshTime_; }
      set {
        lastRefreshTime_ = value;
      }
    }

    /// <summary>Field number for the "commonEquipId" field.</summary>
    public const int CommonEquipIdFieldNumber = 2;
    /// <summary>
    /// Written with WriteUInt32, so ids above int.MaxValue stay positive and take at most five
    /// varint bytes.
    /// </summary>
    private uint commonEquipId_;
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public uint CommonEquipId {
      get { return commonEquipId_; }
      set {
        commonEquipId_ = value;
      }
    }

    /// <summary>Field number for the "commonShopedCount" field.</summary>
    public const int CommonShopedCountFieldNumber = 3;
    private int commonShopedCount_;
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public int CommonShopedCount {
      get { return commonShopedCount_; }
      set {
        commonShopedCount_ = value;
      }
    }

    /// <summary>Field number for the "commonPrice" field.</summary>
    public const int CommonPriceFieldNumber = 4;
    /// <summary>
    /// Prices are signed int32, so a negative price is accepted and round-trips, at 10 bytes on the
    /// wire.
    /// </summary>
    private int commonPrice_;
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public int CommonPrice {
      get { return commonPrice_; }
      set {
        commonPrice_ = value;
      }
    }

    /// <summary>Field number for the "rareEquipId" field.</summary>
    public const int RareEquipIdFieldNumber = 5;
    private uint rareEquipId_;
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public uint RareEquipId {
      get { return rareEquipId_; }
      set {
        rareEquipId_ = value;
      }
    }

    /// <summary>Field number for the "rareShopedCount" field.</summary>
    public const int RareShopedCountFieldNumber = 6;
    private int rareShopedCount_;
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public int RareShopedCount {
      get { return rareShopedCount_; }
      set {
        rareShopedCount_ = value;
      }
    }

    /// <summary>Field number for the "rarePrice" field.</summary>
    public const int RarePriceFieldNumber = 7;
    private int rarePrice_;
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public int RarePrice {
      get { return rarePrice_; }
      set {
        rarePrice_ = value;
      }
    }

    /// <summary>Field number for the "epicEquipId" field.</summary>
    public const int EpicEquipIdFieldNumber = 8;
    private uint epicEquipId_;
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public uint EpicEquipId {
      get { return epicEquipId_; }
      set {
        epicEquipId_ = value;
      }
    }

    /// <summary>Field number for the "epicShopedCount" field.</summary>
    public const int EpicShopedCountFieldNumber = 9;
    private int epicShopedCount_;
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public int EpicShopedCount {
      get { return epicShopedCount_; }
      set {
        epicShopedCount_ = value;
      }
    }

    /// <summary>Field number for the "epicPrice" field.</summary>
    public const int EpicPriceFieldNumber = 10;
    private int epicPrice_;
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public int EpicPrice {
      get { return epicPrice_; }
      set {
        epicPrice_ = value;
      }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public override bool Equals(object other) {
      return Equals(other as DailyEquip);
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public bool Equals(DailyEquip other) {
      if (ReferenceEquals(other, null)) {
        return false;
      }
      if (ReferenceEquals(other, this)) {
        return true;
      }
      // Compares all ten fields in field-number order and returns at the first difference.
      if (LastRefreshTime != other.LastRefreshTime) return false;
      if (CommonEquipId != other.CommonEquipId) return false;
      if (CommonShopedCount != other.CommonShopedCount) return false;
      if (CommonPrice != other.CommonPrice) return false;
      if (RareEquipId != other.RareEquipId) return false;
      if (RareShopedCount != other.RareShopedCount) return false;
      if (RarePrice != other.RarePrice) return false;
      if (EpicEquipId != other.EpicEquipId) return false;
      if (EpicShopedCount != other.EpicShopedCount) return false;
      if (EpicPrice != other.EpicPrice) return false;
      return true;
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public override int GetHashCode() {
      // int and uint hash to their own bit pattern, so equal non-zero fields cancel: CommonPrice 7
      // and RarePrice 7 with all else zero give 1 ^ 7 ^ 7 = 1, the same hash as an all-zero
      // DailyEquip, though Equals still tells them apart.
      int hash = 1;
      if (LastRefreshTime != 0L) hash ^= LastRefreshTime.GetHashCode();
      if (CommonEquipId != 0) hash ^= CommonEquipId.GetHashCode();
      if (CommonShopedCount != 0) hash ^= CommonShopedCount.GetHashCode();
      if (CommonPrice != 0) hash ^= CommonPrice.GetHashCode();
      if (RareEquipId != 0) hash ^= RareEquipId.GetHashCode();
      if (RareShopedCount != 0) hash ^= RareShopedCount.GetHashCode();
      if (RarePrice != 0) hash ^= RarePrice.GetHashCode();
      if (EpicEquipId != 0) hash ^= EpicEquipId.GetHashCode();
      if (EpicShopedCount != 0) hash ^= EpicShopedCount.GetHashCode();
      if (EpicPrice != 0) hash ^= EpicPrice.GetHashCode();
      return hash;
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public override string ToString() {
      return pb::JsonFormatter.ToDiagnosticString(this);
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public void WriteTo(pb::CodedOutputStream output) {
      // Each tag is the field number shifted left three bits with wire type 0, giving 8, 16, 24
      // and so on up to 80 for field 10; each fits in one byte because every field number is below
      // 16.
      if (LastRefreshTime != 0L) {
        output.WriteRawTag(8);
        output.WriteInt64(LastRefreshTime);
      }
      if (CommonEquipId != 0) {
        output.WriteRawTag(16);
        output.WriteUInt32(CommonEquipId);
      }
      if (CommonShopedCount != 0) {
        output.WriteRawTag(24);
        output.WriteInt32(CommonShopedCount);
      }
      if (CommonPrice != 0) {
        output.WriteRawTag(32);
        output.WriteInt32(CommonPrice);
      }
      if (RareEquipId != 0) {
        output.WriteRawTag(40);
        output.WriteUInt32(RareEquipId);
      }
      if (RareShopedCount != 0) {
        output.WriteRawTag(48);
        output.WriteInt32(RareShopedCount);
      }
      if (RarePrice != 0) {
        output.WriteRawTag(56);
        output.WriteInt32(RarePrice);
      }
      if (EpicEquipId != 0) {
        output.WriteRawTag(64);
        output.WriteUInt32(EpicEquipId);
      }
      if (EpicShopedCount != 0) {
        output.WriteRawTag(72);
        output.WriteInt32(EpicShopedCount);
      }
      if (EpicPrice != 0) {
        output.WriteRawTag(80);
        output.WriteInt32(EpicPrice);
      }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public int CalculateSize() {
      // Every field here has a one-byte tag, which is the leading 1 in each term.
      int size = 0;
      if (LastRefreshTime != 0L) {
        size += 1 + pb::CodedOutputStream.ComputeInt64Size(LastRefreshTime);
      }
      if (CommonEquipId != 0) {
        size += 1 + pb::CodedOutputStream.ComputeUInt32Size(CommonEquipId);
      }
      if (CommonShopedCount != 0) {
        size += 1 + pb::CodedOutputStream.ComputeInt32Size(CommonShopedCount);
      }
      if (CommonPrice != 0) {
        size += 1 + pb::CodedOutputStream.ComputeInt32Size(CommonPrice);
      }
      if (RareEquipId != 0) {
        size += 1 + pb::CodedOutputStream.ComputeUInt32Size(RareEquipId);
      }
      if (RareShopedCount != 0) {
        size += 1 + pb::CodedOutputStream.ComputeInt32Size(RareShopedCount);
      }
      if (RarePrice != 0) {
        size += 1 + pb::CodedOutputStream.ComputeInt32Size(RarePrice);
      }
      if (EpicEquipId != 0) {
        size += 1 + pb::CodedOutputStream.ComputeUInt32Size(EpicEquipId);
      }
      if (EpicShopedCount != 0) {
        size += 1 + pb::CodedOutputStream.ComputeInt32Size(EpicShopedCount);
      }
      if (EpicPrice != 0) {
        size += 1 + pb::CodedOutputStream.ComputeInt32Size(EpicPrice);
      }
      return size;
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public void MergeFrom(DailyEquip other) {
      if (other == null) {
        return;
      }
      // Zeros in the source never overwrite, so merging an update whose CommonShopedCount is 0
      // leaves the current count in place.
      if (other.LastRefreshTime != 0L) {
        LastRefreshTime = other.LastRefreshTime;
      }
      if (other.CommonEquipId != 0) {
        CommonEquipId = other.CommonEquipId;
      }
      if (other.CommonShopedCount != 0) {
        CommonShopedCount = other.CommonShopedCount;
      }
      if (other.CommonPrice != 0) {
        CommonPrice = other.CommonPrice;
      }
      if (other.RareEquipId != 0) {
        RareEquipId = other.RareEquipId;
      }
      if (other.RareShopedCount != 0) {
        RareShopedCount = other.RareShopedCount;
      }
      if (other.RarePrice != 0) {
        RarePrice = other.RarePrice;
      }
      if (other.EpicEquipId != 0) {
        EpicEquipId = other.EpicEquipId;
      }
      if (other.EpicShopedCount != 0) {
        EpicShopedCount = other.EpicShopedCount;
      }
      if (other.EpicPrice != 0) {
        EpicPrice = other.EpicPrice;
      }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public void MergeFrom(pb::CodedInputStream input) {
      uint tag;
      // Each case expects exactly a tag that WriteTo emits; anything else, including a field sent
      // with a different wire type, falls to default and is skipped.
      while ((tag = input.ReadTag()) != 0) {
      switch(tag) {
          default:
            input.SkipLastField();
            break;
          case 8: {
            LastRefreshTime = input.ReadInt64();
            break;
          }
          case 16: {
            CommonEquipId = input.ReadUInt32();
            break;
          }
          case 24: {
            CommonShopedCount = input.ReadInt32();
            break;
          }
          case 32: {
            CommonPrice = input.ReadInt32();
            break;
          }
          case 40: {
            RareEquipId = input.ReadUInt32();
            break;
          }
          case 48: {
            RareShopedCount = input.ReadInt32();
            break;
          }
          case 56: {
            RarePrice = input.ReadInt32();
            break;
          }
          case 64: {
            EpicEquipId = input.ReadUInt32();
            break;
          }
          case 72: {
            EpicShopedCount = input.ReadInt32();
            break;
          }
          case 80: {
            EpicPrice = input.ReadInt32();
            break;
          }
        }
      }
    }

  }

  /// <summary>
  /// Attaches OPCODE_GAME.OpBuyEquip to BuyEquip; unlike DailyStore, this message has no nested
  /// messages, only four scalar fields.
  /// </summary>
  [global::echoserver.Attributes.MessageId(OPCODE_GAME.OpBuyEquip)]
  public sealed class BuyEquip : pb::IMessage<BuyEquip> {
    private static readonly pb::MessageParser<BuyEquip> _parser = new pb::MessageParser<BuyEquip>(() => new BuyEquip());

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public static pb::MessageParser<BuyEquip> Parser { get { return _parser; } }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public static pbr::MessageDescriptor Descriptor {
      get { return global::SelveNo.GameReflection.Descriptor.MessageTypes[96]; }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    pbr::MessageDescriptor pb::IMessage.Descriptor {
      get { return Descriptor; }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public BuyEquip() {
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public BuyEquip(BuyEquip other) : this() {
      // Four value-type fields, so assignment alone makes an independent copy.
      id_ = other.id_;
      shopedCount_ = other.shopedCount_;
      price_ = other.price_;
      isSucceed_ = other.isSucceed_;
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public BuyEquip Clone() {
      return new BuyEquip(this);
    }

    /// <summary>Field number for the "id" field.</summary>
    public const int IdFieldNumber = 1;
    private uint id_;
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public uint Id {
      get { return id_; }
      set {
        id_ = value;
      }
    }

    /// <summary>Field number for the "shopedCount" field.</summary>
    public const int ShopedCountFieldNumber = 2;
    private int shopedCount_;
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public int ShopedCount {
      get { return shopedCount_; }
      set {
        shopedCount_ = value;
      }
    }

    /// <summary>Field number for the "price" field.</summary>
    public const int PriceFieldNumber = 3;
    private int price_;
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public int Price {
      get { return price_; }
      set {
        price_ = value;
      }
    }

    /// <summary>Field number for the "isSucceed" field.</summary>
    public const int IsSucceedFieldNumber = 4;
    /// <summary>
    /// A false IsSucceed is never written, so an absent field and an explicit false decode to the
    /// same message.
    /// </summary>
    private bool isSucceed_;
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public bool IsSucceed {
      get { return isSucceed_; }
      set {
        isSucceed_ = value;
      }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public override bool Equals(object other) {
      return Equals(other as BuyEquip);
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public bool Equals(BuyEquip other) {
      if (ReferenceEquals(other, null)) {
        return false;
      }
      if (ReferenceEquals(other, this)) {
        return true;
      }
      if (Id != other.Id) return false;
      if (ShopedCount != other.ShopedCount) return false;
      if (Price != other.Price) return false;
      if (IsSucceed != other.IsSucceed) return false;
      return true;
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public override int GetHashCode() {
      int hash = 1;
      if (Id != 0) hash ^= Id.GetHashCode();
      if (ShopedCount != 0) hash ^= ShopedCount.GetHashCode();
      if (Price != 0) hash ^= Price.GetHashCode();
      // The comparison with false is the same as testing IsSucceed; true adds bool's hash of 1
      // into the XOR.
      if (IsSucceed != false) hash ^= IsSucceed.GetHashCode();
      return hash;
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public override string ToString() {
      return pb::JsonFormatter.ToDiagnosticString(this);
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public void WriteTo(pb::CodedOutputStream output) {
      if (Id != 0) {
        output.WriteRawTag(8);
        output.WriteUInt32(Id);
      }
      if (ShopedCount != 0) {
        output.WriteRawTag(16);
        output.WriteInt32(ShopedCount);
      }
      if (Price != 0) {
        output.WriteRawTag(24);
        output.WriteInt32(Price);
      }
      if (IsSucceed != false) {
        output.WriteRawTag(32);
        // Tag 32 is field 4 as a varint, and true is written as the single byte 1.
        output.WriteBool(IsSucceed);
      }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public int CalculateSize() {
      int size = 0;
      if (Id != 0) {
        size += 1 + pb::CodedOutputStream.ComputeUInt32Size(Id);
      }
      if (ShopedCount != 0) {
        size += 1 + pb::CodedOutputStream.ComputeInt32Size(ShopedCount);
      }
      if (Price != 0) {
        size += 1 + pb::CodedOutputStream.ComputeInt32Size(Price);
      }
      if (IsSucceed != false) {
        // One tag byte plus one value byte, since only true is ever written.
        size += 1 + 1;
      }
      return size;
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public void MergeFrom(BuyEquip other) {
      if (other == null) {
        return;
      }
      if (other.Id != 0) {
        Id = other.Id;
      }
      if (other.ShopedCount != 0) {
        ShopedCount = other.ShopedCount;
      }
      if (other.Price != 0) {
        Price = other.Price;
      }
      // Because false is never copied, merging cannot turn a true IsSucceed back to false.
      if (other.IsSucceed != false) {
        IsSucceed = other.IsSucceed;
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
            // ReadUInt32 reads a plain varint, the same way DailyEquip reads its ids under tags
            // 16, 40 and 64.
            Id = input.ReadUInt32();
            break;
          }
          case 16: {
            ShopedCount = input.ReadInt32();
            break;
          }
          case 24: {
            Price = input.ReadInt32();
            break;
          }
          case 32: {
            // ReadBool treats any non-zero varint as true, so a sender writing 2 still decodes as
            // true.
            IsSucceed = input.ReadBool();
            break;
          }
        }
      }
    }

  }

#endregion

}

#endregion Designer generated code
