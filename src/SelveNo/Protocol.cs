/*
 * Defines three messages that convert themselves to and from the protocol buffer binary format.
 * ChestContent holds a list of EquipAndFrag entries plus coin, diamond and chest number fields.
 * EquipAndFrag holds one equipment entry's counts and two flags, and ChestAndConfigMsg holds a
 * list of Chest messages plus an optional chest_config message. Repeated fields are read, written
 * and sized through static FieldCodec instances whose tag matches the field, while scalar fields
 * use inline tag numbers. Scalars equal to zero or false are never written, and nested or repeated
 * data is appended or merged rather than replaced when more arrives.
 */
#pragma warning disable 1591, 0612, 3021
#region Designer generated code

using pb = global::Google.Protobuf;
using pbc = global::Google.Protobuf.Collections;
using pbr = global::Google.Protobuf.Reflection;
using scg = global::System.Collections.Generic;
#region Messages
namespace SelveNo {

  public sealed partial class ChestContent : pb::IMessage<ChestContent> {
    private static readonly pb::MessageParser<ChestContent> _parser = new pb::MessageParser<ChestContent>(() => new ChestContent());
    /// <summary>
    /// Codec for field 1 with tag 10, which is (1 &lt;&lt; 3) | 2, a length-delimited entry. It
    /// reads each EquipAndFrag with that type's parser. WriteTo, CalculateSize and parsing case 10
    /// must all use this same codec, so the tag written and the tag expected always agree.
    /// </summary>
    private static readonly pb::FieldCodec<global::SelveNo.EquipAndFrag> _repeated_equips_codec
        = pb::FieldCodec.ForMessage(10, global::SelveNo.EquipAndFrag.Parser);

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public ChestContent() {
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public ChestContent(ChestContent other) : this() {
      // The list is cloned rather than shared, so adding entries to or removing them from one
      // message's Equips does not change the other's list. The remaining fields are value types
      // and are copied directly.
      equips_ = other.equips_.Clone();
      coin_ = other.coin_;
      diamond_ = other.diamond_;
      chestId_ = other.chestId_;
      chestLv_ = other.chestLv_;
      chestLvId_ = other.chestLvId_;
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public static pb::MessageParser<ChestContent> Parser { get { return _parser; } }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public static pbr::MessageDescriptor Descriptor {
      // Index 62 in the GameReflection message list. It must stay aligned with this message's
      // position there, or reflection and ToString would use another message's layout.
      get { return global::SelveNo.GameReflection.Descriptor.MessageTypes[62]; }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    pbr::MessageDescriptor pb::IMessage.Descriptor {
      get { return Descriptor; }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public ChestContent Clone() {
      return new ChestContent(this);
    }

    /// <summary>Field number for the "equips" field.</summary>
    public const int EquipsFieldNumber = 1;
    /// <summary>
    /// Readonly and created along with the message, so Equips is never null. There is no setter:
    /// callers change the contents through the list itself, for example with Add or Clear.
    /// </summary>
    private readonly pbc::RepeatedField<global::SelveNo.EquipAndFrag> equips_ = new pbc::RepeatedField<global::SelveNo.EquipAndFrag>();
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public pbc::RepeatedField<global::SelveNo.EquipAndFrag> Equips {
      get { return equips_; }
    }

    /// <summary>Field number for the "coin" field.</summary>
    public const int CoinFieldNumber = 2;
    private int coin_;
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public int Coin {
      get { return coin_; }
      set {
        coin_ = value;
      }
    }

    /// <summary>Field number for the "diamond" field.</summary>
    public const int DiamondFieldNumber = 3;
    private int diamond_;
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public int Diamond {
      get { return diamond_; }
      set {
        diamond_ = value;
      }
    }

    /// <summary>Field number for the "chestId" field.</summary>
    public const int ChestIdFieldNumber = 4;
    /// <summary>
    /// Unsigned, so it is written with WriteUInt32 and sized with ComputeUInt32Size. A value above
    /// int.MaxValue still takes at most five varint bytes, unlike a negative int32, which takes
    /// ten.
    /// </summary>
    private uint chestId_;
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public uint ChestId {
      get { return chestId_; }
      set {
        chestId_ = value;
      }
    }

    /// <summary>Field number for the "chestLv" field.</summary>
    public const int ChestLvFieldNumber = 5;
    private int chestLv_;
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public int ChestLv {
      get { return chestLv_; }
      set {
        chestLv_ = value;
      }
    }

    /// <summary>Field number for the "chestLvId" field.</summary>
    public const int ChestLvIdFieldNumber = 6;
    private int chestLvId_;
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public int ChestLvId {
      get { return chestLvId_; }
      set {
        chestLvId_ = value;
      }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public override bool Equals(object other) {
      return Equals(other as ChestContent);
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public bool Equals(ChestContent other) {
      if (ReferenceEquals(other, null)) {
        return false;
      }
      if (ReferenceEquals(other, this)) {
        return true;
      }
      // The lists are compared first, through RepeatedField.Equals, and then each scalar in field
      // order. The first mismatch returns false.
      if(!equips_.Equals(other.equips_)) return false;
      if (Coin != other.Coin) return false;
      if (Diamond != other.Diamond) return false;
      if (ChestId != other.ChestId) return false;
      if (ChestLv != other.ChestLv) return false;
      if (ChestLvId != other.ChestLvId) return false;
      return true;
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public override int GetHashCode() {
      int hash = 1;
      // The list hash is always mixed in, even for an empty list, while scalars are mixed in only
      // when non-zero. This matches Equals, so equal messages produce equal hashes.
      hash ^= equips_.GetHashCode();
      if (Coin != 0) hash ^= Coin.GetHashCode();
      if (Diamond != 0) hash ^= Diamond.GetHashCode();
      if (ChestId != 0) hash ^= ChestId.GetHashCode();
      if (ChestLv != 0) hash ^= ChestLv.GetHashCode();
      if (ChestLvId != 0) hash ^= ChestLvId.GetHashCode();
      return hash;
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public override string ToString() {
      return pb::JsonFormatter.ToDiagnosticString(this);
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public void WriteTo(pb::CodedOutputStream output) {
      // Writes each Equips element as tag 10 followed by a length prefix and the element's bytes;
      // an empty list writes nothing. The scalars follow under tags 16 to 48 (fields 2 to 6,
      // varint), each only when non-zero.
      equips_.WriteTo(output, _repeated_equips_codec);
      if (Coin != 0) {
        output.WriteRawTag(16);
        output.WriteInt32(Coin);
      }
      if (Diamond != 0) {
        output.WriteRawTag(24);
        output.WriteInt32(Diamond);
      }
      if (ChestId != 0) {
        output.WriteRawTag(32);
        output.WriteUInt32(ChestId);
      }
      if (ChestLv != 0) {
        output.WriteRawTag(40);
        output.WriteInt32(ChestLv);
      }
      if (ChestLvId != 0) {
        output.WriteRawTag(48);
        output.WriteInt32(ChestLvId);
      }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public int CalculateSize() {
      int size = 0;
      // For each element, the codec counts one tag byte, the size of the length prefix and the
      // element's own CalculateSize. An element whose body is 5 bytes therefore costs 1 + 1 + 5 =
      // 7 bytes.
      size += equips_.CalculateSize(_repeated_equips_codec);
      if (Coin != 0) {
        size += 1 + pb::CodedOutputStream.ComputeInt32Size(Coin);
      }
      if (Diamond != 0) {
        size += 1 + pb::CodedOutputStream.ComputeInt32Size(Diamond);
      }
      if (ChestId != 0) {
        size += 1 + pb::CodedOutputStream.ComputeUInt32Size(ChestId);
      }
      if (ChestLv != 0) {
        size += 1 + pb::CodedOutputStream.ComputeInt32Size(ChestLv);
      }
      if (ChestLvId != 0) {
        size += 1 + pb::CodedOutputStream.ComputeInt32Size(ChestLvId);
      }
      return size;
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public void MergeFrom(ChestContent other) {
      if (other == null) {
        return;
      }
      // Appends the source's entries after the existing ones. Merging two contents that hold one
      // equip each leaves two entries, and duplicates are kept. Scalars are overwritten only when
      // the source value is non-zero.
      equips_.Add(other.equips_);
      if (other.Coin != 0) {
        Coin = other.Coin;
      }
      if (other.Diamond != 0) {
        Diamond = other.Diamond;
      }
      if (other.ChestId != 0) {
        ChestId = other.ChestId;
      }
      if (other.ChestLv != 0) {
        ChestLv = other.ChestLv;
      }
      if (other.ChestLvId != 0) {
        ChestLvId = other.ChestLvId;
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
          // Each tag 10 carries one length-delimited EquipAndFrag and appends it to the list, so
          // entries keep the order in which they appear on the wire.
          case 10: {
            equips_.AddEntriesFrom(input, _repeated_equips_codec);
            break;
          }
          case 16: {
            Coin = input.ReadInt32();
            break;
          }
          case 24: {
            Diamond = input.ReadInt32();
            break;
          }
          case 32: {
            ChestId = input.ReadUInt32();
            break;
          }
          case 40: {
            ChestLv = input.ReadInt32();
            break;
          }
          case 48: {
            ChestLvId = input.ReadInt32();
            break;
          }
        }
      }
    }

  }

  public sealed partial class EquipAndFrag : pb::IMessage<EquipAndFrag> {
    private static readonly pb::MessageParser<EquipAndFrag> _parser = new pb::MessageParser<EquipAndFrag>(() => new EquipAndFrag());

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public EquipAndFrag() {
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public EquipAndFrag(EquipAndFrag other) : this() {
      // All six fields are value types, so this copy shares no state with the source.
      equipId_ = other.equipId_;
      fragCount_ = other.fragCount_;
      gainFragCount_ = other.gainFragCount_;
      isNew_ = other.isNew_;
      toCoin_ = other.toCoin_;
      toCoinCount_ = other.toCoinCount_;
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public static pb::MessageParser<EquipAndFrag> Parser { get { return _parser; } }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public static pbr::MessageDescriptor Descriptor {
      // Index 63 in the GameReflection message list. It must match this message's position there.
      get { return global::SelveNo.GameReflection.Descriptor.MessageTypes[63]; }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    pbr::MessageDescriptor pb::IMessage.Descriptor {
      get { return Descriptor; }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public EquipAndFrag Clone() {
      return new EquipAndFrag(this);
    }

    /// <summary>Field number for the "equipId" field.</summary>
    public const int EquipIdFieldNumber = 1;
    private uint equipId_;
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public uint EquipId {
      get { return equipId_; }
      set {
        equipId_ = value;
      }
    }

    /// <summary>Field number for the "fragCount" field.</summary>
    public const int FragCountFieldNumber = 2;
    private int fragCount_;
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public int FragCount {
      get { return fragCount_; }
      set {
        fragCount_ = value;
      }
    }

    /// <summary>Field number for the "gainFragCount" field.</summary>
    public const int GainFragCountFieldNumber = 3;
    private int gainFragCount_;
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public int GainFragCount {
      get { return gainFragCount_; }
      set {
        gainFragCount_ = value;
      }
    }

    /// <summary>Field number for the "isNew" field.</summary>
    public const int IsNewFieldNumber = 4;
    /// <summary>
    /// Boolean flags follow the same default rule as the numbers: false is never written, so a
    /// parsed false cannot be told apart from an absent flag.
    /// </summary>
    private bool isNew_;
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public bool IsNew {
      get { return isNew_; }
      set {
        isNew_ = value;
      }
    }

    /// <summary>Field number for the "toCoin" field.</summary>
    public const int ToCoinFieldNumber = 5;
    private bool toCoin_;
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public bool ToCoin {
      get { return toCoin_; }
      set {
        toCoin_ = value;
      }
    }

    /// <summary>Field number for the "toCoinCount" field.</summary>
    public const int ToCoinCountFieldNumber = 6;
    private int toCoinCount_;
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public int ToCoinCount {
      get { return toCoinCount_; }
      set {
        toCoinCount_ = value;
      }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public override bool Equals(object other) {
      return Equals(other as EquipAndFrag);
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public bool Equals(EquipAndFrag other) {
      if (ReferenceEquals(other, null)) {
        return false;
      }
      if (ReferenceEquals(other, this)) {
        return true;
      }
      if (EquipId != other.EquipId) return false;
      if (FragCount != other.FragCount) return false;
      if (GainFragCount != other.GainFragCount) return false;
      if (IsNew != other.IsNew) return false;
      if (ToCoin != other.ToCoin) return false;
      if (ToCoinCount != other.ToCoinCount) return false;
      return true;
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public override int GetHashCode() {
      int hash = 1;
      if (EquipId != 0) hash ^= EquipId.GetHashCode();
      if (FragCount != 0) hash ^= FragCount.GetHashCode();
      if (GainFragCount != 0) hash ^= GainFragCount.GetHashCode();
      // A flag enters the hash only when it is true, matching WriteTo, which leaves false flags
      // out.
      if (IsNew != false) hash ^= IsNew.GetHashCode();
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
      if (EquipId != 0) {
        output.WriteRawTag(8);
        output.WriteUInt32(EquipId);
      }
      if (FragCount != 0) {
        output.WriteRawTag(16);
        output.WriteInt32(FragCount);
      }
      if (GainFragCount != 0) {
        output.WriteRawTag(24);
        output.WriteInt32(GainFragCount);
      }
      // Both flags use the varint wire type: IsNew under tag 32 (field 4) and ToCoin under tag 40
      // (field 5). When written, a flag is encoded as a single byte of value 1.
      if (IsNew != false) {
        output.WriteRawTag(32);
        output.WriteBool(IsNew);
      }
      if (ToCoin != false) {
        output.WriteRawTag(40);
        output.WriteBool(ToCoin);
      }
      if (ToCoinCount != 0) {
        output.WriteRawTag(48);
        output.WriteInt32(ToCoinCount);
      }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public int CalculateSize() {
      int size = 0;
      if (EquipId != 0) {
        size += 1 + pb::CodedOutputStream.ComputeUInt32Size(EquipId);
      }
      if (FragCount != 0) {
        size += 1 + pb::CodedOutputStream.ComputeInt32Size(FragCount);
      }
      if (GainFragCount != 0) {
        size += 1 + pb::CodedOutputStream.ComputeInt32Size(GainFragCount);
      }
      if (IsNew != false) {
        // A true bool costs one tag byte plus one value byte, so no size computation is needed.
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

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public void MergeFrom(EquipAndFrag other) {
      if (other == null) {
        return;
      }
      // Only non-zero or true source values are copied. A merge therefore cannot clear a flag that
      // is already true here, nor zero a count that is already set.
      if (other.EquipId != 0) {
        EquipId = other.EquipId;
      }
      if (other.FragCount != 0) {
        FragCount = other.FragCount;
      }
      if (other.GainFragCount != 0) {
        GainFragCount = other.GainFragCount;
      }
      if (other.IsNew != false) {
        IsNew = other.IsNew;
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
      while ((tag = input.ReadTag()) != 0) {
        // Tags not listed in the switch are skipped. If a scalar tag appears more than once, the
        // last value read wins.
        switch(tag) {
          default:
            input.SkipLastField();
            break;
          case 8: {
            EquipId = input.ReadUInt32();
            break;
          }
          case 16: {
            FragCount = input.ReadInt32();
            break;
          }
          case 24: {
            GainFragCount = input.ReadInt32();
            break;
          }
          case 32: {
            IsNew = input.ReadBool();
            break;
          }
          case 40: {
            ToCoin = input.ReadBool();
            break;
          }
          case 48: {
            ToCoinCount = input.ReadInt32();
            break;
          }
        }
      }
    }

  }

  [global::echoserver.Attributes.MessageId((global::OPCODE_GAME.OpChestAndConfigs))]
  public sealed partial class ChestAndConfigMsg : pb::IMessage<ChestAndConfigMsg> {
    private static readonly pb::MessageParser<ChestAndConfigMsg> _parser = new pb::MessageParser<ChestAndConfigMsg>(() => new ChestAndConfigMsg());
    /// <summary>
    /// Codec for field 1 (tag 10, length-delimited) that handles each Chest element with Chest's
    /// parser. It is shared by WriteTo, CalculateSize and parsing case 10.
    /// </summary>
    private static readonly pb::FieldCodec<global::SelveNo.Chest> _repeated_chest_codec
        = pb::FieldCodec.ForMessage(10, global::SelveNo.Chest.Parser);

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public ChestAndConfigMsg() {
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public ChestAndConfigMsg(ChestAndConfigMsg other) : this() {
      chest_ = other.chest_.Clone();
      // Goes through the Config setter. When the source has a config, the copy receives the result
      // of its Clone() instead of the same reference. A null config stays null.
      Config = other.config_ != null ? other.Config.Clone() : null;
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public static pb::MessageParser<ChestAndConfigMsg> Parser { get { return _parser; } }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public static pbr::MessageDescriptor Descriptor {
      // Index 64 in the GameReflection message list. It must match this message's position there.
      get { return global::SelveNo.GameReflection.Descriptor.MessageTypes[64]; }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    pbr::MessageDescriptor pb::IMessage.Descriptor {
      get { return Descriptor; }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public ChestAndConfigMsg Clone() {
      return new ChestAndConfigMsg(this);
    }

    /// <summary>Field number for the "chest" field.</summary>
    public const int ChestFieldNumber = 1;
    private readonly pbc::RepeatedField<global::SelveNo.Chest> chest_ = new pbc::RepeatedField<global::SelveNo.Chest>();
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public pbc::RepeatedField<global::SelveNo.Chest> Chest {
      get { return chest_; }
    }

    /// <summary>Field number for the "config" field.</summary>
    public const int ConfigFieldNumber = 2;
    /// <summary>
    /// Null means the config field is absent. The field is written, sized, hashed and merged only
    /// when it is not null.
    /// </summary>
    private global::SelveNo.chest_config config_;
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public global::SelveNo.chest_config Config {
      get { return config_; }
      set {
        config_ = value;
      }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public override bool Equals(object other) {
      return Equals(other as ChestAndConfigMsg);
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public bool Equals(ChestAndConfigMsg other) {
      if (ReferenceEquals(other, null)) {
        return false;
      }
      if (ReferenceEquals(other, this)) {
        return true;
      }
      if(!chest_.Equals(other.chest_)) return false;
      // object.Equals treats two null configs as equal and a null config against a non-null one as
      // unequal. Otherwise it uses the config's own Equals.
      if (!object.Equals(Config, other.Config)) return false;
      return true;
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public override int GetHashCode() {
      int hash = 1;
      hash ^= chest_.GetHashCode();
      if (config_ != null) hash ^= Config.GetHashCode();
      return hash;
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public override string ToString() {
      return pb::JsonFormatter.ToDiagnosticString(this);
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public void WriteTo(pb::CodedOutputStream output) {
      // Chests are written first under tag 10, then Config under tag 18, which is (2 << 3) | 2, as
      // a length-prefixed nested message. A config whose fields are all defaults is still written
      // as tag 18 followed by a zero length, and case 18 then recreates it, so its presence
      // survives a round trip.
      chest_.WriteTo(output, _repeated_chest_codec);
      if (config_ != null) {
        output.WriteRawTag(18);
        output.WriteMessage(Config);
      }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public int CalculateSize() {
      int size = 0;
      size += chest_.CalculateSize(_repeated_chest_codec);
      if (config_ != null) {
        // The extra 1 is the tag byte. ComputeMessageSize covers the nested message's length
        // prefix plus its contents, so it must agree with what Config.WriteTo emits.
        size += 1 + pb::CodedOutputStream.ComputeMessageSize(Config);
      }
      return size;
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public void MergeFrom(ChestAndConfigMsg other) {
      if (other == null) {
        return;
      }
      // The source's chests are appended after this message's chests. For Config, an empty
      // instance is created first if this message has none, and the source's config is merged into
      // it. Config values here that the source leaves at their default are therefore kept.
      chest_.Add(other.chest_);
      if (other.config_ != null) {
        if (config_ == null) {
          config_ = new global::SelveNo.chest_config();
        }
        Config.MergeFrom(other.Config);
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
            chest_.AddEntriesFrom(input, _repeated_chest_codec);
            break;
          }
          case 18: {
            // An empty config is created only at the first tag 18. Any later tag 18 in the same
            // input merges into the config already read instead of replacing it, so its fields
            // combine with the earlier ones.
            if (config_ == null) {
              config_ = new global::SelveNo.chest_config();
            }
            input.ReadMessage(config_);
            break;
          }
        }
      }
    }

  }

  #endregion

}

#endregion Designer generated code
