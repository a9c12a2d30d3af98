/*
 * Defines a protobuf message for one equipment record: an id, two strings, an enum, several
 * integers and floats, a flag, and a repeated list of nested attribute messages. Serialization,
 * sizing, merging, parsing, equality and hashing are each hand-coded field by field over the same
 * fourteen fields, so they must be kept in step when a field changes. WriteTo skips scalar fields
 * that hold their default value, CalculateSize counts the same bytes WriteTo emits, and MergeFrom
 * reads them back by tag. Instances are mutable and unsynchronized, so sharing one across threads
 * needs outside locking.
 */
using pb = global::Google.Protobuf;
using pbc = global::Google.Protobuf.Collections;
using pbr = global::Google.Protobuf.Reflection;
using scg = global::System.Collections.Generic;
#pragma warning disable 1591, 0612, 3021
namespace SelveNo {

  /// <summary>
  /// 装备属性
  /// </summary>
  public sealed class EquipData : pb::IMessage<EquipData> {
    /// <summary>
    /// The shared parser builds a fresh empty instance for each parse through the factory lambda,
    /// then fills it by calling MergeFrom on the input stream.
    /// </summary>
    private static readonly pb::MessageParser<EquipData> _parser = new pb::MessageParser<EquipData>(() => new EquipData());
    /// <summary>
    /// Each list element is written under tag 82, which is field 10 shifted left three bits plus
    /// wire type 2 for length-delimited data, and is read back through EquipAttribute.Parser.
    /// </summary>
    private static readonly pb::FieldCodec<global::SelveNo.EquipAttribute> _repeated_equipAttribute_codec
        = pb::FieldCodec.ForMessage(82, global::SelveNo.EquipAttribute.Parser);
    private uint equipId_;
    private string name_ = "";
    /// <summary>
    /// Readonly because the list object is never replaced; callers change its contents through the
    /// EquipAttribute getter, and merging or parsing appends to it.
    /// </summary>
    private readonly pbc::RepeatedField<global::SelveNo.EquipAttribute> equipAttribute_ = new pbc::RepeatedField<global::SelveNo.EquipAttribute>();

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public EquipData() {}
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public EquipData(EquipData other) : this() {
      equipId_ = other.equipId_;
      name_ = other.name_;
      type_ = other.type_;
      part_ = other.part_;
      rarity_ = other.rarity_;
      isUnlimited_ = other.isUnlimited_;
      description_ = other.description_;
      stadiumLv_ = other.stadiumLv_;
      abilityId_ = other.abilityId_;
      // Clones the list so that adding or removing entries on either copy does not change the
      // other.
      equipAttribute_ = other.equipAttribute_.Clone();
      sortValue_ = other.sortValue_;
      price_ = other.price_;
      ballWeight_ = other.ballWeight_;
      itemSize_ = other.itemSize_;
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public static pb::MessageParser<EquipData> Parser { get { return _parser; } }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public static pbr::MessageDescriptor Descriptor {
      // Looks up this message's descriptor by its position in the MessageTypes list of the
      // GameReflection file descriptor, so the index must match where the message sits in that
      // list.
      get { return global::SelveNo.GameReflection.Descriptor.MessageTypes[40]; }
    }

    pbr::MessageDescriptor pb::IMessage.Descriptor {
      [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
      get { return Descriptor; }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public EquipData Clone() {
      // Delegates to the copy constructor, so any new field must be copied there for Clone to
      // carry it.
      return new EquipData(this);
    }

    /// <summary>Field number for the "equipId" field.</summary>
    public const int EquipIdFieldNumber = 1;
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public uint EquipId {
      get { return equipId_; }
      set {
        equipId_ = value;
      }
    }

    /// <summary>Field number for the "name" field.</summary>
    public const int NameFieldNumber = 2;
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public string Name {
      get { return name_; }
      set {
        // Null is rejected with an exception, which keeps the invariant that Name is never null;
        // the Length checks elsewhere rely on it.
        name_ = pb::ProtoPreconditions.CheckNotNull(value, "value");
      }
    }

    /// <summary>Field number for the "type" field.</summary>
    public const int TypeFieldNumber = 3;
    /// <summary>
    /// Holds the raw enum value; the parser casts whatever integer it reads into this field without
    /// checking it against the defined enum members.
    /// </summary>
    private global::SelveNo.HomeType type_;
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public global::SelveNo.HomeType Type {
      get { return type_; }
      set {
        type_ = value;
      }
    }

    /// <summary>Field number for the "part" field.</summary>
    public const int PartFieldNumber = 4;
    private uint part_;
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public uint Part {
      get { return part_; }
      set {
        part_ = value;
      }
    }

    /// <summary>Field number for the "rarity" field.</summary>
    public const int RarityFieldNumber = 5;
    private int rarity_;
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public int Rarity {
      get { return rarity_; }
      set {
        rarity_ = value;
      }
    }

    /// <summary>Field number for the "isUnlimited" field.</summary>
    public const int IsUnlimitedFieldNumber = 6;
    private bool isUnlimited_;
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public bool IsUnlimited {
      get { return isUnlimited_; }
      set {
        isUnlimited_ = value;
      }
    }

    /// <summary>Field number for the "description" field.</summary>
    public const int DescriptionFieldNumber = 7;
    private string description_ = "";
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public string Description {
      get { return description_; }
      set {
        description_ = pb::ProtoPreconditions.CheckNotNull(value, "value");
      }
    }

    /// <summary>Field number for the "stadiumLv" field.</summary>
    public const int StadiumLvFieldNumber = 8;
    private int stadiumLv_;
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public int StadiumLv {
      get { return stadiumLv_; }
      set {
        stadiumLv_ = value;
      }
    }

    /// <summary>Field number for the "abilityId" field.</summary>
    public const int AbilityIdFieldNumber = 9;
    private int abilityId_;
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public int AbilityId {
      get { return abilityId_; }
      set {
        abilityId_ = value;
      }
    }

    /// <summary>Field number for the "equipAttribute" field.</summary>
    public const int EquipAttributeFieldNumber = 10;
    /// <summary>
    /// Get-only: the list instance is fixed, so replacing it is impossible and callers must clear
    /// or add entries instead.
    /// </summary>
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public pbc::RepeatedField<global::SelveNo.EquipAttribute> EquipAttribute {
      get { return equipAttribute_; }
    }

    /// <summary>Field number for the "sortValue" field.</summary>
    public const int SortValueFieldNumber = 11;
    private int sortValue_;
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public int SortValue {
      get { return sortValue_; }
      set {
        sortValue_ = value;
      }
    }

    /// <summary>Field number for the "price" field.</summary>
    public const int PriceFieldNumber = 12;
    /// <summary>
    /// Stored as a 32-bit float and written as a fixed four-byte value, unlike the integer fields,
    /// which are written as variable-length varints.
    /// </summary>
    private float price_;
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public float Price {
      get { return price_; }
      set {
        price_ = value;
      }
    }

    /// <summary>Field number for the "ballWeight" field.</summary>
    public const int BallWeightFieldNumber = 13;
    private int ballWeight_;
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public int BallWeight {
      get { return ballWeight_; }
      set {
        ballWeight_ = value;
      }
    }

    /// <summary>Field number for the "itemSize" field.</summary>
    public const int ItemSizeFieldNumber = 14;
    private float itemSize_;
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public float ItemSize {
      get { return itemSize_; }
      set {
        itemSize_ = value;
      }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public override bool Equals(object other) {
      // The cast yields null for any object that is not an EquipData, and the typed overload
      // returns false for null.
      return Equals(other as EquipData);
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public bool Equals(EquipData other) {
      // Null is never equal; the same reference is equal without comparing fields.
      if (ReferenceEquals(other, null)) {
        return false;
      }
      if (ReferenceEquals(other, this)) {
        return true;
      }
      // Compares fields one at a time in field-number order and stops at the first difference; the
      // list is compared element by element through RepeatedField.Equals.
      if (EquipId != other.EquipId) return false;
      if (Name != other.Name) return false;
      if (Type != other.Type) return false;
      if (Part != other.Part) return false;
      if (Rarity != other.Rarity) return false;
      if (IsUnlimited != other.IsUnlimited) return false;
      if (Description != other.Description) return false;
      if (StadiumLv != other.StadiumLv) return false;
      if (AbilityId != other.AbilityId) return false;
      if(!equipAttribute_.Equals(other.equipAttribute_)) return false;
      if (SortValue != other.SortValue) return false;
      if (Price != other.Price) return false;
      if (BallWeight != other.BallWeight) return false;
      if (ItemSize != other.ItemSize) return false;
      return true;
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public override int GetHashCode() {
      // Starts at 1 and XORs in each field's hash, skipping default-valued scalars so that an
      // unset field and one set to its default hash alike. For example, a message whose fields are
      // all at their defaults hashes as 1 XOR the empty list's hash.
      int hash = 1;
      if (EquipId != 0) hash ^= EquipId.GetHashCode();
      if (Name.Length != 0) hash ^= Name.GetHashCode();
      if (Type != 0) hash ^= Type.GetHashCode();
      if (Part != 0) hash ^= Part.GetHashCode();
      if (Rarity != 0) hash ^= Rarity.GetHashCode();
      if (IsUnlimited != false) hash ^= IsUnlimited.GetHashCode();
      if (Description.Length != 0) hash ^= Description.GetHashCode();
      if (StadiumLv != 0) hash ^= StadiumLv.GetHashCode();
      if (AbilityId != 0) hash ^= AbilityId.GetHashCode();
      // The list is always mixed in, even when empty, because the list supplies its own hash for
      // that case.
      hash ^= equipAttribute_.GetHashCode();
      if (SortValue != 0) hash ^= SortValue.GetHashCode();
      if (Price != 0F) hash ^= Price.GetHashCode();
      if (BallWeight != 0) hash ^= BallWeight.GetHashCode();
      if (ItemSize != 0F) hash ^= ItemSize.GetHashCode();
      return hash;
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public override string ToString() {
      // Produces the JSON diagnostic text from the protobuf formatter, which is meant for logging,
      // not for round-tripping.
      return pb::JsonFormatter.ToDiagnosticString(this);
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public void WriteTo(pb::CodedOutputStream output) {
      // Each tag equals the field number times eight plus the wire type. For EquipId that is 1 × 8
      // + 0 = 8, and for Name 2 × 8 + 2 = 18. Scalars still at their default are not written, so a
      // reader cannot tell an explicit zero from a missing field.
      if (EquipId != 0) {
        output.WriteRawTag(8);
        output.WriteUInt32(EquipId);
      }
      if (Name.Length != 0) {
        output.WriteRawTag(18);
        output.WriteString(Name);
      }
      if (Type != 0) {
        output.WriteRawTag(24);
        output.WriteEnum((int) Type);
      }
      if (Part != 0) {
        output.WriteRawTag(32);
        output.WriteUInt32(Part);
      }
      if (Rarity != 0) {
        output.WriteRawTag(40);
        output.WriteInt32(Rarity);
      }
      if (IsUnlimited != false) {
        output.WriteRawTag(48);
        output.WriteBool(IsUnlimited);
      }
      if (Description.Length != 0) {
        output.WriteRawTag(58);
        output.WriteString(Description);
      }
      if (StadiumLv != 0) {
        output.WriteRawTag(64);
        output.WriteInt32(StadiumLv);
      }
      if (AbilityId != 0) {
        output.WriteRawTag(72);
        output.WriteInt32(AbilityId);
      }
      // Writes every list element with the codec's tag 82; an empty list writes nothing.
      equipAttribute_.WriteTo(output, _repeated_equipAttribute_codec);
      if (SortValue != 0) {
        output.WriteRawTag(88);
        output.WriteInt32(SortValue);
      }
      if (Price != 0F) {
        // Tag 101 is 12 × 8 + 5, wire type 5 marking a fixed 32-bit value; ItemSize uses 117 = 14
        // × 8 + 5 the same way.
        output.WriteRawTag(101);
        output.WriteFloat(Price);
      }
      if (BallWeight != 0) {
        output.WriteRawTag(104);
        output.WriteInt32(BallWeight);
      }
      if (ItemSize != 0F) {
        output.WriteRawTag(117);
        output.WriteFloat(ItemSize);
      }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public int CalculateSize() {
      // Mirrors WriteTo field by field. Each present field adds one tag byte, because every tag
      // here is below 128, plus the encoded value, so a change to one method without the other
      // makes length prefixes wrong.
      int size = 0;
      if (EquipId != 0) {
        size += 1 + pb::CodedOutputStream.ComputeUInt32Size(EquipId);
      }
      if (Name.Length != 0) {
        size += 1 + pb::CodedOutputStream.ComputeStringSize(Name);
      }
      if (Type != 0) {
        size += 1 + pb::CodedOutputStream.ComputeEnumSize((int) Type);
      }
      if (Part != 0) {
        size += 1 + pb::CodedOutputStream.ComputeUInt32Size(Part);
      }
      if (Rarity != 0) {
        size += 1 + pb::CodedOutputStream.ComputeInt32Size(Rarity);
      }
      if (IsUnlimited != false) {
        // A bool is one tag byte plus a one-byte varint.
        size += 1 + 1;
      }
      if (Description.Length != 0) {
        size += 1 + pb::CodedOutputStream.ComputeStringSize(Description);
      }
      if (StadiumLv != 0) {
        size += 1 + pb::CodedOutputStream.ComputeInt32Size(StadiumLv);
      }
      if (AbilityId != 0) {
        size += 1 + pb::CodedOutputStream.ComputeInt32Size(AbilityId);
      }
      size += equipAttribute_.CalculateSize(_repeated_equipAttribute_codec);
      if (SortValue != 0) {
        size += 1 + pb::CodedOutputStream.ComputeInt32Size(SortValue);
      }
      if (Price != 0F) {
        // A float always takes four bytes after its one-byte tag, whatever its value.
        size += 1 + 4;
      }
      if (BallWeight != 0) {
        size += 1 + pb::CodedOutputStream.ComputeInt32Size(BallWeight);
      }
      if (ItemSize != 0F) {
        size += 1 + 4;
      }
      return size;
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public void MergeFrom(EquipData other) {
      // Merging from null is a no-op rather than an error.
      if (other == null) {
        return;
      }
      // Only fields that are non-default in the source overwrite this instance, so merging cannot
      // reset a field back to zero, an empty string or false.
      if (other.EquipId != 0) {
        EquipId = other.EquipId;
      }
      if (other.Name.Length != 0) {
        Name = other.Name;
      }
      if (other.Type != 0) {
        Type = other.Type;
      }
      if (other.Part != 0) {
        Part = other.Part;
      }
      if (other.Rarity != 0) {
        Rarity = other.Rarity;
      }
      if (other.IsUnlimited != false) {
        IsUnlimited = other.IsUnlimited;
      }
      if (other.Description.Length != 0) {
        Description = other.Description;
      }
      if (other.StadiumLv != 0) {
        StadiumLv = other.StadiumLv;
      }
      if (other.AbilityId != 0) {
        AbilityId = other.AbilityId;
      }
      // List entries are appended rather than replaced, so merging the same source twice
      // duplicates its attributes.
      equipAttribute_.Add(other.equipAttribute_);
      if (other.SortValue != 0) {
        SortValue = other.SortValue;
      }
      if (other.Price != 0F) {
        Price = other.Price;
      }
      if (other.BallWeight != 0) {
        BallWeight = other.BallWeight;
      }
      if (other.ItemSize != 0F) {
        ItemSize = other.ItemSize;
      }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public void MergeFrom(pb::CodedInputStream input) {
      uint tag;
      // ReadTag returns 0 at the end of the input, which ends the loop. A field that appears twice
      // is overwritten by its last occurrence, except the list, which accumulates.
      while ((tag = input.ReadTag()) != 0) {
        switch(tag) {
          default:
            // Unrecognised tags are skipped and their data is dropped, so fields this class does
            // not know are lost on a parse-then-write round trip.
            input.SkipLastField();
            break;
          case 8: {
            EquipId = input.ReadUInt32();
            break;
          }
          case 18: {
            Name = input.ReadString();
            break;
          }
          case 24: {
            // Assigns the backing field directly instead of going through the Type setter; the
            // setter does no extra work, so the result is the same.
            type_ = (global::SelveNo.HomeType) input.ReadEnum();
            break;
          }
          case 32: {
            Part = input.ReadUInt32();
            break;
          }
          case 40: {
            Rarity = input.ReadInt32();
            break;
          }
          case 48: {
            IsUnlimited = input.ReadBool();
            break;
          }
          case 58: {
            Description = input.ReadString();
            break;
          }
          case 64: {
            StadiumLv = input.ReadInt32();
            break;
          }
          case 72: {
            AbilityId = input.ReadInt32();
            break;
          }
          case 82: {
            // Appends one element per occurrence of tag 82, so list entries split across the input
            // are collected in the order they arrive.
            equipAttribute_.AddEntriesFrom(input, _repeated_equipAttribute_codec);
            break;
          }
          case 88: {
            SortValue = input.ReadInt32();
            break;
          }
          case 101: {
            // Reads the fixed four-byte float that WriteTo emitted under tag 101.
            Price = input.ReadFloat();
            break;
          }
          case 104: {
            BallWeight = input.ReadInt32();
            break;
          }
          case 117: {
            ItemSize = input.ReadFloat();
            break;
          }
        }
      }
    }

  }

}

#pragma warning restore 1591, 0612, 3021
