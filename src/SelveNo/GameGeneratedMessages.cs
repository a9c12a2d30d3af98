/*
 * Defines four protocol-buffer message classes. ASShopGiftBagMsg and ChSShopChestMsg each carry
 * scalar ids, a count and a success flag, plus lists of nested ChestContent or GiftEquip records.
 * ChestStoreMsg wraps a list of ChSChestData entries. Every class implements pb::IMessage in the
 * same way: backing fields behind properties, a static parser, a copy constructor used by Clone,
 * and WriteTo, CalculateSize and MergeFrom methods that must agree on tag numbers. Scalars that
 * hold their default value are left off the wire, out of merges and out of the hash.
 */
using pb = global::Google.Protobuf;
using pbc = global::Google.Protobuf.Collections;
using pbr = global::Google.Protobuf.Reflection;
namespace SelveNo {
    /// <summary>
    /// Message with five scalars in fields 1–5 and two repeated nested-message lists in fields 6
    /// and 7. The MessageId attribute links the class to the OPCODE_GAME.OpShopAsGiftBag value.
    /// </summary>
    [echoserver.Attributes.MessageId(OPCODE_GAME.OpShopAsGiftBag)]
    public sealed class ASShopGiftBagMsg : pb::IMessage<ASShopGiftBagMsg> {
        /// <summary>
        /// Shared parser. Its factory lambda creates an empty instance for each parse, and
        /// MergeFrom(CodedInputStream) then fills that instance from the bytes.
        /// </summary>
        private static readonly pb::MessageParser<ASShopGiftBagMsg> _parser = new pb::MessageParser<ASShopGiftBagMsg>(() => new ASShopGiftBagMsg());
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
        public ASShopGiftBagMsg() {
        }

        /// <summary>
        /// Copy constructor used by Clone. Scalars are copied by value. Both lists are cloned, so
        /// the copy holds its own RepeatedField instances, and adding to one message's list does
        /// not change the other's.
        /// </summary>
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
        public ASShopGiftBagMsg(ASShopGiftBagMsg other) : this() {
            giftBagId_ = other.giftBagId_;
            count_ = other.count_;
            succeeded_ = other.succeeded_;
            coinCount_ = other.coinCount_;
            diamondCount_ = other.diamondCount_;
            giftEquips_ = other.giftEquips_.Clone();
            giftChestsContent_ = other.giftChestsContent_.Clone();
        }

        [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
        public static pb::MessageParser<ASShopGiftBagMsg> Parser { get { return _parser; } }

        /// <summary>
        /// Finds the schema by position 101 in GameReflection's message list, so this class is
        /// bound to whatever message sits at that index. ToString's JSON formatting reads field
        /// names through this descriptor.
        /// </summary>
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
        public static pbr::MessageDescriptor Descriptor {
            get { return GameReflection.Descriptor.MessageTypes[101]; }
        }

        /// <summary>
        /// Explicit interface member that hands IMessage callers the same static descriptor.
        /// </summary>
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
        pbr::MessageDescriptor pb::IMessage.Descriptor {
            get { return Descriptor; }
        }

        [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
        public ASShopGiftBagMsg Clone() {
            return new ASShopGiftBagMsg(this);
        }

        /// <summary>Field number for the "giftBagId" field.</summary>
        public const int GiftBagIdFieldNumber = 1;
        /// <summary>
        /// Proto3 scalar with no presence tracking: 0 means unset. A GiftBagId of 0 is never
        /// written and cannot be told apart from a missing field after parsing.
        /// </summary>
        private uint giftBagId_;
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
        public uint GiftBagId {
            get { return giftBagId_; }
            set {
                giftBagId_ = value;
            }
        }

        /// <summary>Field number for the "count" field.</summary>
        public const int CountFieldNumber = 2;
        /// <summary>
        /// Signed int32. Negative values are allowed but cost ten bytes on the wire (see
        /// CalculateSize).
        /// </summary>
        private int count_;
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
        public int Count {
            get { return count_; }
            set {
                count_ = value;
            }
        }

        /// <summary>Field number for the "succeeded" field.</summary>
        public const int SucceededFieldNumber = 3;
        /// <summary>
        /// false is the default and is never serialized, so a parsed message with Succeeded false
        /// may simply have had no field 3.
        /// </summary>
        private bool succeeded_;
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
        public bool Succeeded {
            get { return succeeded_; }
            set {
                succeeded_ = value;
            }
        }

        /// <summary>Field number for the "coinCount" field.</summary>
        public const int CoinCountFieldNumber = 4;
        private int coinCount_;
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
        public int CoinCount {
            get { return coinCount_; }
            set {
                coinCount_ = value;
            }
        }

        /// <summary>Field number for the "diamondCount" field.</summary>
        public const int DiamondCountFieldNumber = 5;
        private int diamondCount_;
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
        public int DiamondCount {
            get { return diamondCount_; }
            set {
                diamondCount_ = value;
            }
        }

        /// <summary>Field number for the "giftEquips" field.</summary>
        public const int GiftEquipsFieldNumber = 6;
        /// <summary>
        /// Codec for field 6. Tag 50 is (6 &lt;&lt; 3) | 2: field number 6 with the
        /// length-delimited wire type. Each GiftEquip is written as its own tagged, length-prefixed
        /// record and read back with GiftEquip.Parser.
        /// </summary>
        private static readonly pb::FieldCodec<global::SelveNo.GiftEquip> _repeated_giftEquips_codec
            = pb::FieldCodec.ForMessage(50, global::SelveNo.GiftEquip.Parser);
        /// <summary>
        /// Readonly and exposed through a getter only. Callers add to or clear this list in place.
        /// Outside the copy constructor the instance is never replaced.
        /// </summary>
        private readonly pbc::RepeatedField<global::SelveNo.GiftEquip> giftEquips_ = new pbc::RepeatedField<global::SelveNo.GiftEquip>();
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
        public pbc::RepeatedField<global::SelveNo.GiftEquip> GiftEquips {
            get { return giftEquips_; }
        }

        /// <summary>Field number for the "giftChestsContent" field.</summary>
        public const int GiftChestsContentFieldNumber = 7;
        /// <summary>
        /// Codec for field 7. Tag 58 is (7 &lt;&lt; 3) | 2, length-delimited, and each entry is
        /// parsed with ChestContent.Parser.
        /// </summary>
        private static readonly pb::FieldCodec<global::SelveNo.ChestContent> _repeated_giftChestsContent_codec
            = pb::FieldCodec.ForMessage(58, global::SelveNo.ChestContent.Parser);
        private readonly pbc::RepeatedField<global::SelveNo.ChestContent> giftChestsContent_ = new pbc::RepeatedField<global::SelveNo.ChestContent>();
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
        public pbc::RepeatedField<global::SelveNo.ChestContent> GiftChestsContent {
            get { return giftChestsContent_; }
        }

        /// <summary>
        /// Object overload. A non-ASShopGiftBagMsg argument becomes null through the as-cast, and
        /// the typed overload then returns false.
        /// </summary>
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
        public override bool Equals(object other) {
            return Equals(other as ASShopGiftBagMsg);
        }

        /// <summary>
        /// A null argument returns false and the same reference returns true before any field is
        /// read. Fields are then compared in field-number order. The lists use
        /// RepeatedField.Equals, which compares element by element, so the same entries in a
        /// different order make the messages unequal.
        /// </summary>
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
        public bool Equals(ASShopGiftBagMsg other) {
            if (ReferenceEquals(other, null)) {
                return false;
            }
            if (ReferenceEquals(other, this)) {
                return true;
            }
            if (GiftBagId != other.GiftBagId) return false;
            if (Count != other.Count) return false;
            if (Succeeded != other.Succeeded) return false;
            if (CoinCount != other.CoinCount) return false;
            if (DiamondCount != other.DiamondCount) return false;
            if (!giftEquips_.Equals(other.giftEquips_)) return false;
            if (!giftChestsContent_.Equals(other.giftChestsContent_)) return false;
            return true;
        }

        /// <summary>
        /// Starts at 1 and XORs in the hash of each non-default scalar, then both list hashes.
        /// Skipping defaults keeps the hash consistent with Equals. Example: GiftBagId 5 with every
        /// other scalar at its default gives 1 ^ 5 = 4, which is then XORed with the two list
        /// hashes. Count, Succeeded, CoinCount and DiamondCount are left out.
        /// </summary>
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
        public override int GetHashCode() {
            int hash = 1;
            if (GiftBagId != 0) hash ^= GiftBagId.GetHashCode();
            if (Count != 0) hash ^= Count.GetHashCode();
            if (Succeeded != false) hash ^= Succeeded.GetHashCode();
            if (CoinCount != 0) hash ^= CoinCount.GetHashCode();
            if (DiamondCount != 0) hash ^= DiamondCount.GetHashCode();
            hash ^= giftEquips_.GetHashCode();
            hash ^= giftChestsContent_.GetHashCode();
            return hash;
        }

        /// <summary>
        /// Produces JSON text through the descriptor, meant for logging and debugging output.
        /// </summary>
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
        public override string ToString() {
            return pb::JsonFormatter.ToDiagnosticString(this);
        }

        /// <summary>
        /// Writes fields in ascending field-number order, each as a one-byte tag followed by its
        /// value. Tags 8, 16, 24, 32 and 40 are field numbers 1–5 shifted left by three with wire
        /// type 0 (varint). Default scalars and empty lists emit nothing, so a fresh message writes
        /// zero bytes. The bytes written must equal CalculateSize, and MergeFrom's case labels must
        /// use the same tags.
        /// </summary>
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
        public void WriteTo(pb::CodedOutputStream output) {
            if (GiftBagId != 0) {
                output.WriteRawTag(8);
                output.WriteUInt32(GiftBagId);
            }
            if (Count != 0) {
                output.WriteRawTag(16);
                output.WriteInt32(Count);
            }
            if (Succeeded != false) {
                output.WriteRawTag(24);
                output.WriteBool(Succeeded);
            }
            if (CoinCount != 0) {
                output.WriteRawTag(32);
                output.WriteInt32(CoinCount);
            }
            if (DiamondCount != 0) {
                output.WriteRawTag(40);
                output.WriteInt32(DiamondCount);
            }
            giftEquips_.WriteTo(output, _repeated_giftEquips_codec);
            giftChestsContent_.WriteTo(output, _repeated_giftChestsContent_codec);
        }

        /// <summary>
        /// Sums exactly what WriteTo emits. Each field costs one tag byte, because every field
        /// number here is below 16, plus the varint length of its value. Example: GiftBagId 300
        /// needs a two-byte varint and adds 1 + 2 = 3. Count -1 adds 1 + 10, because negative int32
        /// values are sign-extended to ten bytes. Succeeded true always adds 1 + 1.
        /// </summary>
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
        public int CalculateSize() {
            int size = 0;
            if (GiftBagId != 0) {
                size += 1 + pb::CodedOutputStream.ComputeUInt32Size(GiftBagId);
            }
            if (Count != 0) {
                size += 1 + pb::CodedOutputStream.ComputeInt32Size(Count);
            }
            if (Succeeded != false) {
                size += 1 + 1;
            }
            if (CoinCount != 0) {
                size += 1 + pb::CodedOutputStream.ComputeInt32Size(CoinCount);
            }
            if (DiamondCount != 0) {
                size += 1 + pb::CodedOutputStream.ComputeInt32Size(DiamondCount);
            }
            // Each list adds, per entry, its tag byte, its length-prefix varint and the entry's
            // own size. An empty list adds 0.
            size += giftEquips_.CalculateSize(_repeated_giftEquips_codec);
            size += giftChestsContent_.CalculateSize(_repeated_giftChestsContent_codec);
            return size;
        }

        /// <summary>
        /// A null argument is ignored. A scalar is overwritten only when other holds a non-default
        /// value, so a merge can never reset a field to 0 or false. Merging {Count = 0} into {Count
        /// = 4} leaves 4. Lists are appended rather than replaced, so merging the same message
        /// twice doubles their entries.
        /// </summary>
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
        public void MergeFrom(ASShopGiftBagMsg other) {
            if (other == null) {
                return;
            }
            if (other.GiftBagId != 0) {
                GiftBagId = other.GiftBagId;
            }
            if (other.Count != 0) {
                Count = other.Count;
            }
            if (other.Succeeded != false) {
                Succeeded = other.Succeeded;
            }
            if (other.CoinCount != 0) {
                CoinCount = other.CoinCount;
            }
            if (other.DiamondCount != 0) {
                DiamondCount = other.DiamondCount;
            }
            giftEquips_.Add(other.giftEquips_);
            giftChestsContent_.Add(other.giftChestsContent_);
        }

        /// <summary>
        /// Reads tags until ReadTag returns 0 at the end of input. When a scalar tag repeats, the
        /// last value wins. List entries are appended to what the instance already holds, so
        /// parsing into a non-empty message merges rather than replaces.
        /// </summary>
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
        public void MergeFrom(pb::CodedInputStream input) {
            uint tag;
            while ((tag = input.ReadTag()) != 0) {
                switch (tag) {
                    // Unlisted tags are skipped and discarded. This includes a known field number
                    // sent with a different wire type. Placing default first does not change
                    // matching, because C# selects switch cases by value, not by order.
                    default:
                        input.SkipLastField();
                        break;
                    case 8: {
                        GiftBagId = input.ReadUInt32();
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
                    case 32: {
                        CoinCount = input.ReadInt32();
                        break;
                    }
                    case 40: {
                        DiamondCount = input.ReadInt32();
                        break;
                    }
                    // Each tag-50 record adds one GiftEquip. Records may be interleaved with other
                    // fields and are still kept in arrival order.
                    case 50: {
                        giftEquips_.AddEntriesFrom(input, _repeated_giftEquips_codec);
                        break;
                    }
                    case 58: {
                        giftChestsContent_.AddEntriesFrom(input, _repeated_giftChestsContent_codec);
                        break;
                    }
                }
            }
        }

    }

    /// <summary>
    /// Message whose only content is field 1, a list of ChSChestData entries. An empty list
    /// serializes to zero bytes. The MessageId attribute links it to the OPCODE_GAME.OpChestStore
    /// value.
    /// </summary>
    [echoserver.Attributes.MessageId(OPCODE_GAME.OpChestStore)]
    public sealed class ChestStoreMsg : pb::IMessage<ChestStoreMsg> {
        private static readonly pb::MessageParser<ChestStoreMsg> _parser = new pb::MessageParser<ChestStoreMsg>(() => new ChestStoreMsg());
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
        public ChestStoreMsg() {
        }

        /// <summary>
        /// Clones the list, so the copy and the original can be changed independently.
        /// </summary>
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
        public ChestStoreMsg(ChestStoreMsg other) : this() {
            chestsData_ = other.chestsData_.Clone();
        }

        [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
        public static pb::MessageParser<ChestStoreMsg> Parser { get { return _parser; } }

        /// <summary>
        /// Schema found by position 102 in GameReflection's message list.
        /// </summary>
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
        public static pbr::MessageDescriptor Descriptor {
            get { return GameReflection.Descriptor.MessageTypes[102]; }
        }

        [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
        pbr::MessageDescriptor pb::IMessage.Descriptor {
            get { return Descriptor; }
        }

        [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
        public ChestStoreMsg Clone() {
            return new ChestStoreMsg(this);
        }

        /// <summary>Field number for the "chestsData" field.</summary>
        public const int ChestsDataFieldNumber = 1;
        /// <summary>
        /// Tag 10 is (1 &lt;&lt; 3) | 2: field 1, length-delimited. Each entry is read with
        /// ChSChestData.Parser.
        /// </summary>
        private static readonly pb::FieldCodec<global::SelveNo.ChSChestData> _repeated_chestsData_codec
            = pb::FieldCodec.ForMessage(10, global::SelveNo.ChSChestData.Parser);
        private readonly pbc::RepeatedField<global::SelveNo.ChSChestData> chestsData_ = new pbc::RepeatedField<global::SelveNo.ChSChestData>();
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
        public pbc::RepeatedField<global::SelveNo.ChSChestData> ChestsData {
            get { return chestsData_; }
        }

        [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
        public override bool Equals(object other) {
            return Equals(other as ChestStoreMsg);
        }

        /// <summary>
        /// With a single field, equality comes down to an order-sensitive, element-wise comparison
        /// of the two lists, after the null and same-reference checks.
        /// </summary>
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
        public bool Equals(ChestStoreMsg other) {
            if (ReferenceEquals(other, null)) {
                return false;
            }
            if (ReferenceEquals(other, this)) {
                return true;
            }
            if (!chestsData_.Equals(other.chestsData_)) return false;
            return true;
        }

        /// <summary>
        /// 1 XOR the list hash. The list hash alone decides whether two instances collide.
        /// </summary>
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
        public override int GetHashCode() {
            int hash = 1;
            hash ^= chestsData_.GetHashCode();
            return hash;
        }

        [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
        public override string ToString() {
            return pb::JsonFormatter.ToDiagnosticString(this);
        }

        /// <summary>
        /// Delegates to the list. Each entry is written as tag 10, a length varint, then the
        /// entry's own bytes, and an empty list writes nothing.
        /// </summary>
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
        public void WriteTo(pb::CodedOutputStream output) {
            chestsData_.WriteTo(output, _repeated_chestsData_codec);
        }

        /// <summary>
        /// Example: one entry whose own CalculateSize is 7 contributes 1 tag byte + 1 length byte +
        /// 7 = 9. Lengths of 128 or more need a two-byte prefix.
        /// </summary>
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
        public int CalculateSize() {
            int size = 0;
            size += chestsData_.CalculateSize(_repeated_chestsData_codec);
            return size;
        }

        /// <summary>
        /// Appends every entry of other without checking for duplicates. Two entries with the same
        /// ChestId are both kept.
        /// </summary>
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
        public void MergeFrom(ChestStoreMsg other) {
            if (other == null) {
                return;
            }
            chestsData_.Add(other.chestsData_);
        }

        /// <summary>
        /// Every tag-10 record adds one entry, and any other tag is skipped. Parsing into a
        /// non-empty instance extends its list.
        /// </summary>
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
        public void MergeFrom(pb::CodedInputStream input) {
            uint tag;
            while ((tag = input.ReadTag()) != 0) {
                switch (tag) {
                    default:
                        input.SkipLastField();
                        break;
                    case 10: {
                        chestsData_.AddEntriesFrom(input, _repeated_chestsData_codec);
                        break;
                    }
                }
            }
        }

    }

    /// <summary>
    /// Element type of ChestStoreMsg.ChestsData. It holds two unsigned ids, two int32 values and
    /// one float in fields 1–5. Unlike the other three classes it has no MessageId attribute.
    /// </summary>
    public sealed class ChSChestData : pb::IMessage<ChSChestData> {
        private static readonly pb::MessageParser<ChSChestData> _parser = new pb::MessageParser<ChSChestData>(() => new ChSChestData());
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
        public ChSChestData() {
        }

        /// <summary>
        /// All five fields are value types, so copying them field by field is enough to make the
        /// copy fully independent.
        /// </summary>
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
        public ChSChestData(ChSChestData other) : this() {
            chestLvId_ = other.chestLvId_;
            chestId_ = other.chestId_;
            lv_ = other.lv_;
            price_ = other.price_;
            discountRate_ = other.discountRate_;
        }

        [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
        public static pb::MessageParser<ChSChestData> Parser { get { return _parser; } }

        /// <summary>
        /// Schema found by position 103 in GameReflection's message list.
        /// </summary>
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
        public static pbr::MessageDescriptor Descriptor {
            get { return GameReflection.Descriptor.MessageTypes[103]; }
        }

        [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
        pbr::MessageDescriptor pb::IMessage.Descriptor {
            get { return Descriptor; }
        }

        [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
        public ChSChestData Clone() {
            return new ChSChestData(this);
        }

        /// <summary>Field number for the "chestLvId" field.</summary>
        public const int ChestLvIdFieldNumber = 1;
        private uint chestLvId_;
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
        public uint ChestLvId {
            get { return chestLvId_; }
            set {
                chestLvId_ = value;
            }
        }

        /// <summary>Field number for the "chestId" field.</summary>
        public const int ChestIdFieldNumber = 2;
        private uint chestId_;
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
        public uint ChestId {
            get { return chestId_; }
            set {
                chestId_ = value;
            }
        }

        /// <summary>Field number for the "lv" field.</summary>
        public const int LvFieldNumber = 3;
        private int lv_;
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
        public int Lv {
            get { return lv_; }
            set {
                lv_ = value;
            }
        }

        /// <summary>Field number for the "price" field.</summary>
        public const int PriceFieldNumber = 4;
        private int price_;
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
        public int Price {
            get { return price_; }
            set {
                price_ = value;
            }
        }

        /// <summary>Field number for the "discountRate" field.</summary>
        public const int DiscountRateFieldNumber = 5;
        /// <summary>
        /// Float field, written as a fixed 4 bytes rather than a varint, and only when it is not
        /// 0F. -0F compares equal to 0F under !=, so it is skipped as well and parses back as 0F.
        /// </summary>
        private float discountRate_;
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
        public float DiscountRate {
            get { return discountRate_; }
            set {
                discountRate_ = value;
            }
        }

        [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
        public override bool Equals(object other) {
            return Equals(other as ChSChestData);
        }

        /// <summary>
        /// Compares all five fields with plain !=. DiscountRate must therefore match exactly:
        /// values that differ only in the last bit of rounding count as different, while 0F and -0F
        /// count as equal.
        /// </summary>
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
        public bool Equals(ChSChestData other) {
            if (ReferenceEquals(other, null)) {
                return false;
            }
            if (ReferenceEquals(other, this)) {
                return true;
            }
            if (ChestLvId != other.ChestLvId) return false;
            if (ChestId != other.ChestId) return false;
            if (Lv != other.Lv) return false;
            if (Price != other.Price) return false;
            if (DiscountRate != other.DiscountRate) return false;
            return true;
        }

        /// <summary>
        /// Example: ChestId 7 with all other fields at their defaults gives 1 ^ 7 = 6. A zero
        /// DiscountRate is excluded, just as it is from serialization.
        /// </summary>
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
        public override int GetHashCode() {
            int hash = 1;
            if (ChestLvId != 0) hash ^= ChestLvId.GetHashCode();
            if (ChestId != 0) hash ^= ChestId.GetHashCode();
            if (Lv != 0) hash ^= Lv.GetHashCode();
            if (Price != 0) hash ^= Price.GetHashCode();
            if (DiscountRate != 0F) hash ^= DiscountRate.GetHashCode();
            return hash;
        }

        [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
        public override string ToString() {
            return pb::JsonFormatter.ToDiagnosticString(this);
        }

        /// <summary>
        /// Tags 8–32 carry varints for fields 1–4. Tag 45 is (5 &lt;&lt; 3) | 5: field 5 with the
        /// fixed 32-bit wire type that float uses.
        /// </summary>
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
        public void WriteTo(pb::CodedOutputStream output) {
            if (ChestLvId != 0) {
                output.WriteRawTag(8);
                output.WriteUInt32(ChestLvId);
            }
            if (ChestId != 0) {
                output.WriteRawTag(16);
                output.WriteUInt32(ChestId);
            }
            if (Lv != 0) {
                output.WriteRawTag(24);
                output.WriteInt32(Lv);
            }
            if (Price != 0) {
                output.WriteRawTag(32);
                output.WriteInt32(Price);
            }
            if (DiscountRate != 0F) {
                output.WriteRawTag(45);
                output.WriteFloat(DiscountRate);
            }
        }

        /// <summary>
        /// Example: ChestLvId 1, ChestId 200, Lv 0, Price 50 and DiscountRate 0.5F give 2 + 3 + 0 +
        /// 2 + 5 = 12 bytes. ChestId 200 is at least 128, so it needs two varint bytes. Lv is
        /// skipped. The float always costs 1 + 4 whatever its value.
        /// </summary>
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
        public int CalculateSize() {
            int size = 0;
            if (ChestLvId != 0) {
                size += 1 + pb::CodedOutputStream.ComputeUInt32Size(ChestLvId);
            }
            if (ChestId != 0) {
                size += 1 + pb::CodedOutputStream.ComputeUInt32Size(ChestId);
            }
            if (Lv != 0) {
                size += 1 + pb::CodedOutputStream.ComputeInt32Size(Lv);
            }
            if (Price != 0) {
                size += 1 + pb::CodedOutputStream.ComputeInt32Size(Price);
            }
            if (DiscountRate != 0F) {
                size += 1 + 4;
            }
            return size;
        }

        /// <summary>
        /// Only non-default fields of other overwrite this instance. A DiscountRate of 0F in other
        /// leaves the current rate unchanged, and a null argument changes nothing.
        /// </summary>
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
        public void MergeFrom(ChSChestData other) {
            if (other == null) {
                return;
            }
            if (other.ChestLvId != 0) {
                ChestLvId = other.ChestLvId;
            }
            if (other.ChestId != 0) {
                ChestId = other.ChestId;
            }
            if (other.Lv != 0) {
                Lv = other.Lv;
            }
            if (other.Price != 0) {
                Price = other.Price;
            }
            if (other.DiscountRate != 0F) {
                DiscountRate = other.DiscountRate;
            }
        }

        /// <summary>
        /// Field 5 must arrive with tag 45. If a sender writes it as a varint, it shows up as tag
        /// 40, falls to default and is dropped, leaving DiscountRate at its previous value.
        /// </summary>
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
        public void MergeFrom(pb::CodedInputStream input) {
            uint tag;
            while ((tag = input.ReadTag()) != 0) {
                switch (tag) {
                    default:
                        input.SkipLastField();
                        break;
                    case 8: {
                        ChestLvId = input.ReadUInt32();
                        break;
                    }
                    case 16: {
                        ChestId = input.ReadUInt32();
                        break;
                    }
                    case 24: {
                        Lv = input.ReadInt32();
                        break;
                    }
                    case 32: {
                        Price = input.ReadInt32();
                        break;
                    }
                    case 45: {
                        DiscountRate = input.ReadFloat();
                        break;
                    }
                }
            }
        }

    }

    /// <summary>
    /// Five scalars (two unsigned ids, a level, a count and a success flag) followed by a list of
    /// ChestContent in field 6. The MessageId attribute links it to OPCODE_GAME.OpShopChsChest.
    /// Count and Succeeded are fields 4 and 5 here but 2 and 3 in ASShopGiftBagMsg, so bytes of one
    /// type parsed as the other would land in the wrong properties.
    /// </summary>
    [echoserver.Attributes.MessageId(OPCODE_GAME.OpShopChsChest)]
    public sealed class ChSShopChestMsg : pb::IMessage<ChSShopChestMsg> {
        private static readonly pb::MessageParser<ChSShopChestMsg> _parser = new pb::MessageParser<ChSShopChestMsg>(() => new ChSShopChestMsg());
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
        public ChSShopChestMsg() {
        }

        /// <summary>
        /// Copies the scalars and clones the contents list, so the two messages never share a list.
        /// </summary>
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
        public ChSShopChestMsg(ChSShopChestMsg other) : this() {
            chestLvId_ = other.chestLvId_;
            chestId_ = other.chestId_;
            lv_ = other.lv_;
            count_ = other.count_;
            succeeded_ = other.succeeded_;
            contents_ = other.contents_.Clone();
        }

        [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
        public static pb::MessageParser<ChSShopChestMsg> Parser { get { return _parser; } }

        /// <summary>
        /// Schema found by position 104 in GameReflection's message list.
        /// </summary>
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
        public static pbr::MessageDescriptor Descriptor {
            get { return GameReflection.Descriptor.MessageTypes[104]; }
        }

        [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
        pbr::MessageDescriptor pb::IMessage.Descriptor {
            get { return Descriptor; }
        }

        [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
        public ChSShopChestMsg Clone() {
            return new ChSShopChestMsg(this);
        }

        /// <summary>Field number for the "chestLvId" field.</summary>
        public const int ChestLvIdFieldNumber = 1;
        private uint chestLvId_;
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
        public uint ChestLvId {
            get { return chestLvId_; }
            set {
                chestLvId_ = value;
            }
        }

        /// <summary>Field number for the "chestId" field.</summary>
        public const int ChestIdFieldNumber = 2;
        private uint chestId_;
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
        public uint ChestId {
            get { return chestId_; }
            set {
                chestId_ = value;
            }
        }

        /// <summary>Field number for the "lv" field.</summary>
        public const int LvFieldNumber = 3;
        private int lv_;
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
        public int Lv {
            get { return lv_; }
            set {
                lv_ = value;
            }
        }

        /// <summary>Field number for the "count" field.</summary>
        public const int CountFieldNumber = 4;
        /// <summary>
        /// Signed int32. A count of 0 is not written and reads back as 0.
        /// </summary>
        private int count_;
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
        public int Count {
            get { return count_; }
            set {
                count_ = value;
            }
        }

        /// <summary>Field number for the "succeeded" field.</summary>
        public const int SucceededFieldNumber = 5;
        private bool succeeded_;
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
        public bool Succeeded {
            get { return succeeded_; }
            set {
                succeeded_ = value;
            }
        }

        /// <summary>Field number for the "contents" field.</summary>
        public const int ContentsFieldNumber = 6;
        /// <summary>
        /// Tag 50 is (6 &lt;&lt; 3) | 2, length-delimited. It is the same tag ASShopGiftBagMsg uses
        /// for its field 6, but here each entry is parsed with ChestContent.Parser.
        /// </summary>
        private static readonly pb::FieldCodec<global::SelveNo.ChestContent> _repeated_contents_codec
            = pb::FieldCodec.ForMessage(50, global::SelveNo.ChestContent.Parser);
        private readonly pbc::RepeatedField<global::SelveNo.ChestContent> contents_ = new pbc::RepeatedField<global::SelveNo.ChestContent>();
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
        public pbc::RepeatedField<global::SelveNo.ChestContent> Contents {
            get { return contents_; }
        }

        [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
        public override bool Equals(object other) {
            return Equals(other as ChSShopChestMsg);
        }

        /// <summary>
        /// Scalars are compared in field-number order, then the contents list element by element,
        /// where order matters.
        /// </summary>
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
        public bool Equals(ChSShopChestMsg other) {
            if (ReferenceEquals(other, null)) {
                return false;
            }
            if (ReferenceEquals(other, this)) {
                return true;
            }
            if (ChestLvId != other.ChestLvId) return false;
            if (ChestId != other.ChestId) return false;
            if (Lv != other.Lv) return false;
            if (Count != other.Count) return false;
            if (Succeeded != other.Succeeded) return false;
            if (!contents_.Equals(other.contents_)) return false;
            return true;
        }

        /// <summary>
        /// XORs 1 with each non-default scalar's hash and the list hash. Example: ChestId 3 alone
        /// with an empty list gives 1 ^ 3 = 2, XORed with the empty list's hash.
        /// </summary>
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
        public override int GetHashCode() {
            int hash = 1;
            if (ChestLvId != 0) hash ^= ChestLvId.GetHashCode();
            if (ChestId != 0) hash ^= ChestId.GetHashCode();
            if (Lv != 0) hash ^= Lv.GetHashCode();
            if (Count != 0) hash ^= Count.GetHashCode();
            if (Succeeded != false) hash ^= Succeeded.GetHashCode();
            hash ^= contents_.GetHashCode();
            return hash;
        }

        [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
        public override string ToString() {
            return pb::JsonFormatter.ToDiagnosticString(this);
        }

        /// <summary>
        /// Succeeded is field 5 here, so it uses varint tag 40. ChSChestData uses tag 45 for its
        /// own field 5, which is a float.
        /// </summary>
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
        public void WriteTo(pb::CodedOutputStream output) {
            if (ChestLvId != 0) {
                output.WriteRawTag(8);
                output.WriteUInt32(ChestLvId);
            }
            if (ChestId != 0) {
                output.WriteRawTag(16);
                output.WriteUInt32(ChestId);
            }
            if (Lv != 0) {
                output.WriteRawTag(24);
                output.WriteInt32(Lv);
            }
            if (Count != 0) {
                output.WriteRawTag(32);
                output.WriteInt32(Count);
            }
            if (Succeeded != false) {
                output.WriteRawTag(40);
                output.WriteBool(Succeeded);
            }
            contents_.WriteTo(output, _repeated_contents_codec);
        }

        /// <summary>
        /// Example: ChestLvId 3, Count 1, Succeeded true and one ChestContent of size 4 give 2 + 2
        /// + 2 + (1 + 1 + 4) = 12 bytes.
        /// </summary>
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
        public int CalculateSize() {
            int size = 0;
            if (ChestLvId != 0) {
                size += 1 + pb::CodedOutputStream.ComputeUInt32Size(ChestLvId);
            }
            if (ChestId != 0) {
                size += 1 + pb::CodedOutputStream.ComputeUInt32Size(ChestId);
            }
            if (Lv != 0) {
                size += 1 + pb::CodedOutputStream.ComputeInt32Size(Lv);
            }
            if (Count != 0) {
                size += 1 + pb::CodedOutputStream.ComputeInt32Size(Count);
            }
            if (Succeeded != false) {
                size += 1 + 1;
            }
            size += contents_.CalculateSize(_repeated_contents_codec);
            return size;
        }

        /// <summary>
        /// A scalar is copied only when other holds a non-default value, so Succeeded true is never
        /// cleared by a merge. Contents entries are appended after the existing ones.
        /// </summary>
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
        public void MergeFrom(ChSShopChestMsg other) {
            if (other == null) {
                return;
            }
            if (other.ChestLvId != 0) {
                ChestLvId = other.ChestLvId;
            }
            if (other.ChestId != 0) {
                ChestId = other.ChestId;
            }
            if (other.Lv != 0) {
                Lv = other.Lv;
            }
            if (other.Count != 0) {
                Count = other.Count;
            }
            if (other.Succeeded != false) {
                Succeeded = other.Succeeded;
            }
            contents_.Add(other.contents_);
        }

        /// <summary>
        /// Loops until the input is exhausted. Scalars keep the last value read, contents entries
        /// accumulate, and unlisted tags are discarded through SkipLastField.
        /// </summary>
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
        public void MergeFrom(pb::CodedInputStream input) {
            uint tag;
            while ((tag = input.ReadTag()) != 0) {
                switch (tag) {
                    default:
                        input.SkipLastField();
                        break;
                    case 8: {
                        ChestLvId = input.ReadUInt32();
                        break;
                    }
                    case 16: {
                        ChestId = input.ReadUInt32();
                        break;
                    }
                    case 24: {
                        Lv = input.ReadInt32();
                        break;
                    }
                    case 32: {
                        Count = input.ReadInt32();
                        break;
                    }
                    case 40: {
                        Succeeded = input.ReadBool();
                        break;
                    }
                    // Each tag-50 record becomes one ChestContent appended to contents_ in arrival
                    // order.
                    case 50: {
                        contents_.AddEntriesFrom(input, _repeated_contents_codec);
                        break;
                    }
                }
            }
        }

    }

}
