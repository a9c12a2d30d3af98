/*
 * Defines two protocol buffer message classes: a stadium record with fourteen fields (thirteen
 * scalars plus a list of unsigned integers), and a message that carries a list of Email messages.
 * Each class writes its non-default fields in field-number order through WriteTo, predicts the
 * byte count of that same output with CalculateSize, and reads the bytes back in
 * MergeFrom(CodedInputStream) by switching on each wire tag. The static Parser creates empty
 * instances for that read path. Equals, GetHashCode, the copy constructor and both MergeFrom
 * overloads each walk the same field set, so a new field has to be added to every one of them.
 * Scalars left at zero or empty are neither written nor merged over existing values.
 */
#pragma warning disable 1591, 0612
#region Designer generated code

using pb = global::Google.Protobuf;
using pbc = global::Google.Protobuf.Collections;
using pbr = global::Google.Protobuf.Reflection;
using scg = global::System.Collections.Generic;
namespace SelveNo {


  public sealed partial class StadiumItem : pb::IMessage<StadiumItem> {
    /// <summary>
    /// Field number 1 with the varint wire type gives tag 8 (1 &lt;&lt; 3 | 0), the value that
    /// WriteTo emits and MergeFrom matches for Id.
    /// </summary>
    public const int IdFieldNumber = 1;
    private uint id_;
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public uint Id {
      get { return id_; }
      set {
        id_ = value;
      }
    }

    /// <summary>Field number for the "name" field.</summary>
    public const int NameFieldNumber = 2;
    /// <summary>
    /// Starts as an empty string rather than null, so the Name.Length checks in WriteTo,
    /// CalculateSize, GetHashCode and MergeFrom need no null test.
    /// </summary>
    private string name_ = "";
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public string Name {
      get { return name_; }
      set {
        // Rejects null with an ArgumentNullException, which keeps name_ non-null for every later
        // Length check.
        name_ = pb::ProtoPreconditions.CheckNotNull(value, "value");
      }
    }

    /// <summary>Field number for the "fans_requirement" field.</summary>
    public const int FansRequirementFieldNumber = 3;
    private uint fansRequirement_;
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public uint FansRequirement {
      get { return fansRequirement_; }
      set {
        fansRequirement_ = value;
      }
    }

    /// <summary>Field number for the "fans_win_ratio" field.</summary>
    public const int FansWinRatioFieldNumber = 4;
    /// <summary>
    /// Field 4 uses the fixed 32-bit wire type, so its tag is 4 &lt;&lt; 3 | 5 = 37, and the value
    /// always takes four bytes after the tag.
    /// </summary>
    private float fansWinRatio_;
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public float FansWinRatio {
      get { return fansWinRatio_; }
      set {
        fansWinRatio_ = value;
      }
    }

    /// <summary>Field number for the "win_loss_ratio" field.</summary>
    public const int WinLossRatioFieldNumber = 5;
    private float winLossRatio_;
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public float WinLossRatio {
      get { return winLossRatio_; }
      set {
        winLossRatio_ = value;
      }
    }

    /// <summary>Field number for the "max_fans_avaliable" field.</summary>
    public const int MaxFansAvaliableFieldNumber = 6;
    private uint maxFansAvaliable_;
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public uint MaxFansAvaliable {
      get { return maxFansAvaliable_; }
      set {
        maxFansAvaliable_ = value;
      }
    }

    /// <summary>Field number for the "entry_fees" field.</summary>
    public const int EntryFeesFieldNumber = 7;
    private uint entryFees_;
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public uint EntryFees {
      get { return entryFees_; }
      set {
        entryFees_ = value;
      }
    }

    /// <summary>Field number for the "awards" field.</summary>
    public const int AwardsFieldNumber = 8;
    private uint awards_;
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public uint Awards {
      get { return awards_; }
      set {
        awards_ = value;
      }
    }

    /// <summary>Field number for the "kick_spot_list" field.</summary>
    public const int KickSpotListFieldNumber = 9;
    /// <summary>
    /// Tag 74 is field 9 with the length-delimited wire type (9 &lt;&lt; 3 | 2), so the list is
    /// written packed: one tag, a byte length, then each value as a varint.
    /// </summary>
    private static readonly pb::FieldCodec<uint> _repeated_kickSpotList_codec
        = pb::FieldCodec.ForUInt32(74);
    /// <summary>
    /// Readonly, so callers change its contents through KickSpotList but cannot swap the list
    /// itself; only the copy constructor assigns it a different instance.
    /// </summary>
    private readonly pbc::RepeatedField<uint> kickSpotList_ = new pbc::RepeatedField<uint>();
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public pbc::RepeatedField<uint> KickSpotList {
      get { return kickSpotList_; }
    }

    /// <summary>Field number for the "min_robot_lv" field.</summary>
    public const int MinRobotLvFieldNumber = 10;
    private uint minRobotLv_;
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public uint MinRobotLv {
      get { return minRobotLv_; }
      set {
        minRobotLv_ = value;
      }
    }

    /// <summary>Field number for the "max_robot_lv" field.</summary>
    public const int MaxRobotLvFieldNumber = 11;
    private uint maxRobotLv_;
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public uint MaxRobotLv {
      get { return maxRobotLv_; }
      set {
        maxRobotLv_ = value;
      }
    }

    /// <summary>Field number for the "reaction_needed" field.</summary>
    public const int ReactionNeededFieldNumber = 12;
    private uint reactionNeeded_;
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public uint ReactionNeeded {
      get { return reactionNeeded_; }
      set {
        reactionNeeded_ = value;
      }
    }

    /// <summary>Field number for the "endurance_needed" field.</summary>
    public const int EnduranceNeededFieldNumber = 13;
    private uint enduranceNeeded_;
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public uint EnduranceNeeded {
      get { return enduranceNeeded_; }
      set {
        enduranceNeeded_ = value;
      }
    }

    /// <summary>Field number for the "fans_win_num" field.</summary>
    public const int FansWinNumFieldNumber = 14;
    private uint fansWinNum_;
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public uint FansWinNum {
      get { return fansWinNum_; }
      set {
        fansWinNum_ = value;
      }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public static pb::MessageParser<StadiumItem> Parser { get { return _parser; } }
    /// <summary>
    /// Shared parser whose factory makes an empty StadiumItem for each parse, which
    /// MergeFrom(CodedInputStream) then fills from the input.
    /// </summary>
    private static readonly pb::MessageParser<StadiumItem> _parser = new pb::MessageParser<StadiumItem>(() => new StadiumItem());

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public static pbr::MessageDescriptor Descriptor { get { return global::SelveNo.GameReflection.Descriptor.MessageTypes[74]; } }
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    pbr::MessageDescriptor pb::IMessage.Descriptor { get { return Descriptor; } }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public StadiumItem() {
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public StadiumItem(StadiumItem other) : this() {
      id_ = other.id_;
      // Strings are immutable, so sharing the reference is enough; only the repeated field below
      // needs its own instance.
      name_ = other.name_;
      fansRequirement_ = other.fansRequirement_;
      fansWinRatio_ = other.fansWinRatio_;
      winLossRatio_ = other.winLossRatio_;
      maxFansAvaliable_ = other.maxFansAvaliable_;
      entryFees_ = other.entryFees_;
      awards_ = other.awards_;
      // Clone gives the new message its own list, so adding to either message's KickSpotList
      // leaves the other one unchanged.
      kickSpotList_ = other.kickSpotList_.Clone();
      minRobotLv_ = other.minRobotLv_;
      maxRobotLv_ = other.maxRobotLv_;
      reactionNeeded_ = other.reactionNeeded_;
      enduranceNeeded_ = other.enduranceNeeded_;
      fansWinNum_ = other.fansWinNum_;
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public StadiumItem Clone() {
      return new StadiumItem(this);
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public override bool Equals(object other) {
      return Equals(other as StadiumItem);
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public bool Equals(StadiumItem other) {
      // A null argument, which includes a non-StadiumItem passed to Equals(object), compares
      // unequal.
      if (ReferenceEquals(other, null)) {
        return false;
      }
      if (ReferenceEquals(other, this)) {
        return true;
      }
      // Fields are compared one at a time, and the first difference returns false.
      if (Id != other.Id) return false;
      if (Name != other.Name) return false;
      if (FansRequirement != other.FansRequirement) return false;
      // Floats compare with !=, so 0F and -0F count as equal here.
      if (FansWinRatio != other.FansWinRatio) return false;
      if (WinLossRatio != other.WinLossRatio) return false;
      if (MaxFansAvaliable != other.MaxFansAvaliable) return false;
      if (EntryFees != other.EntryFees) return false;
      if (Awards != other.Awards) return false;
      // Lists are equal only with the same count and the same values in the same order.
      if(!kickSpotList_.Equals(other.kickSpotList_)) return false;
      if (MinRobotLv != other.MinRobotLv) return false;
      if (MaxRobotLv != other.MaxRobotLv) return false;
      if (ReactionNeeded != other.ReactionNeeded) return false;
      if (EnduranceNeeded != other.EnduranceNeeded) return false;
      if (FansWinNum != other.FansWinNum) return false;
      return true;
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public override int GetHashCode() {
      // Starts at 1 and XORs in the hash of each non-default field, so a message with every scalar
      // at its default hashes to 1 XOR the empty list's hash.
      int hash = 1;
      if (Id != 0) hash ^= Id.GetHashCode();
      if (Name.Length != 0) hash ^= Name.GetHashCode();
      if (FansRequirement != 0) hash ^= FansRequirement.GetHashCode();
      if (FansWinRatio != 0F) hash ^= FansWinRatio.GetHashCode();
      if (WinLossRatio != 0F) hash ^= WinLossRatio.GetHashCode();
      if (MaxFansAvaliable != 0) hash ^= MaxFansAvaliable.GetHashCode();
      if (EntryFees != 0) hash ^= EntryFees.GetHashCode();
      if (Awards != 0) hash ^= Awards.GetHashCode();
      // The list hash is always mixed in, because list equality depends on its contents even when
      // it is empty.
      hash ^= kickSpotList_.GetHashCode();
      if (MinRobotLv != 0) hash ^= MinRobotLv.GetHashCode();
      if (MaxRobotLv != 0) hash ^= MaxRobotLv.GetHashCode();
      if (ReactionNeeded != 0) hash ^= ReactionNeeded.GetHashCode();
      if (EnduranceNeeded != 0) hash ^= EnduranceNeeded.GetHashCode();
      if (FansWinNum != 0) hash ^= FansWinNum.GetHashCode();
      return hash;
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public override string ToString() {
      // Renders the message as JSON text for logging and debugging; it is not the binary form that
      // WriteTo produces.
      return pb::JsonFormatter.ToDiagnosticString(this);
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public void WriteTo(pb::CodedOutputStream output) {
      // Fields are written in field-number order and only when they are non-default, so a message
      // with every field at its default serializes to zero bytes.
      if (Id != 0) {
        output.WriteRawTag(8);
        output.WriteUInt32(Id);
      }
      if (Name.Length != 0) {
        // Tag 18 is field 2 length-delimited (2 << 3 | 2); WriteString then emits the UTF-8 byte
        // length followed by the bytes.
        output.WriteRawTag(18);
        output.WriteString(Name);
      }
      if (FansRequirement != 0) {
        output.WriteRawTag(24);
        output.WriteUInt32(FansRequirement);
      }
      if (FansWinRatio != 0F) {
        // Tag 37 announces a fixed 32-bit value, so WriteFloat emits exactly four little-endian
        // bytes, with no varint shrinking.
        output.WriteRawTag(37);
        output.WriteFloat(FansWinRatio);
      }
      if (WinLossRatio != 0F) {
        output.WriteRawTag(45);
        output.WriteFloat(WinLossRatio);
      }
      if (MaxFansAvaliable != 0) {
        output.WriteRawTag(48);
        output.WriteUInt32(MaxFansAvaliable);
      }
      if (EntryFees != 0) {
        output.WriteRawTag(56);
        output.WriteUInt32(EntryFees);
      }
      if (Awards != 0) {
        output.WriteRawTag(64);
        output.WriteUInt32(Awards);
      }
      // Writes nothing for an empty list; otherwise it writes tag 74, the byte length of the
      // packed values, and then the values, placed between fields 8 and 10 to keep number order.
      kickSpotList_.WriteTo(output, _repeated_kickSpotList_codec);
      if (MinRobotLv != 0) {
        output.WriteRawTag(80);
        output.WriteUInt32(MinRobotLv);
      }
      if (MaxRobotLv != 0) {
        output.WriteRawTag(88);
        output.WriteUInt32(MaxRobotLv);
      }
      if (ReactionNeeded != 0) {
        output.WriteRawTag(96);
        output.WriteUInt32(ReactionNeeded);
      }
      if (EnduranceNeeded != 0) {
        output.WriteRawTag(104);
        output.WriteUInt32(EnduranceNeeded);
      }
      if (FansWinNum != 0) {
        output.WriteRawTag(112);
        output.WriteUInt32(FansWinNum);
      }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public int CalculateSize() {
      // Each scalar costs one tag byte, because every field number here is below 16, plus its
      // encoded value; for example, Id = 300 needs a two-byte varint and adds 3 to size.
      int size = 0;
      if (Id != 0) {
        size += 1 + pb::CodedOutputStream.ComputeUInt32Size(Id);
      }
      if (Name.Length != 0) {
        size += 1 + pb::CodedOutputStream.ComputeStringSize(Name);
      }
      if (FansRequirement != 0) {
        size += 1 + pb::CodedOutputStream.ComputeUInt32Size(FansRequirement);
      }
      if (FansWinRatio != 0F) {
        // One tag byte plus a fixed four-byte float, whatever the value is.
        size += 1 + 4;
      }
      if (WinLossRatio != 0F) {
        size += 1 + 4;
      }
      if (MaxFansAvaliable != 0) {
        size += 1 + pb::CodedOutputStream.ComputeUInt32Size(MaxFansAvaliable);
      }
      if (EntryFees != 0) {
        size += 1 + pb::CodedOutputStream.ComputeUInt32Size(EntryFees);
      }
      if (Awards != 0) {
        size += 1 + pb::CodedOutputStream.ComputeUInt32Size(Awards);
      }
      // For a non-empty list this covers the tag, the length prefix and every packed varint; for
      // example, [1, 200] takes 1 + 1 + (1 + 2) = 5 bytes.
      size += kickSpotList_.CalculateSize(_repeated_kickSpotList_codec);
      if (MinRobotLv != 0) {
        size += 1 + pb::CodedOutputStream.ComputeUInt32Size(MinRobotLv);
      }
      if (MaxRobotLv != 0) {
        size += 1 + pb::CodedOutputStream.ComputeUInt32Size(MaxRobotLv);
      }
      if (ReactionNeeded != 0) {
        size += 1 + pb::CodedOutputStream.ComputeUInt32Size(ReactionNeeded);
      }
      if (EnduranceNeeded != 0) {
        size += 1 + pb::CodedOutputStream.ComputeUInt32Size(EnduranceNeeded);
      }
      if (FansWinNum != 0) {
        size += 1 + pb::CodedOutputStream.ComputeUInt32Size(FansWinNum);
      }
      return size;
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public void MergeFrom(StadiumItem other) {
      // A null source is ignored rather than throwing.
      if (other == null) {
        return;
      }
      // Only non-default values overwrite, so merging cannot reset a field to zero or empty; for
      // example, merging Id = 0 into Id = 5 leaves 5.
      if (other.Id != 0) {
        Id = other.Id;
      }
      if (other.Name.Length != 0) {
        Name = other.Name;
      }
      if (other.FansRequirement != 0) {
        FansRequirement = other.FansRequirement;
      }
      if (other.FansWinRatio != 0F) {
        FansWinRatio = other.FansWinRatio;
      }
      if (other.WinLossRatio != 0F) {
        WinLossRatio = other.WinLossRatio;
      }
      if (other.MaxFansAvaliable != 0) {
        MaxFansAvaliable = other.MaxFansAvaliable;
      }
      if (other.EntryFees != 0) {
        EntryFees = other.EntryFees;
      }
      if (other.Awards != 0) {
        Awards = other.Awards;
      }
      // List values are appended, not replaced or deduplicated: merging [3] into [1, 2] gives [1,
      // 2, 3].
      kickSpotList_.Add(other.kickSpotList_);
      if (other.MinRobotLv != 0) {
        MinRobotLv = other.MinRobotLv;
      }
      if (other.MaxRobotLv != 0) {
        MaxRobotLv = other.MaxRobotLv;
      }
      if (other.ReactionNeeded != 0) {
        ReactionNeeded = other.ReactionNeeded;
      }
      if (other.EnduranceNeeded != 0) {
        EnduranceNeeded = other.EnduranceNeeded;
      }
      if (other.FansWinNum != 0) {
        FansWinNum = other.FansWinNum;
      }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public void MergeFrom(pb::CodedInputStream input) {
      uint tag;
      // ReadTag returns 0 at the end of the input, which ends the loop; a scalar tag that appears
      // twice leaves the later value in place.
      while ((tag = input.ReadTag()) != 0) {
        switch(tag) {
          default:
            // Unknown tags are skipped, so input carrying fields this class does not know still
            // parses, and those fields are dropped.
            input.SkipLastField();
            break;
          case 8: {
            Id = input.ReadUInt32();
            break;
          }
          case 18: {
            Name = input.ReadString();
            break;
          }
          case 24: {
            FansRequirement = input.ReadUInt32();
            break;
          }
          case 37: {
            FansWinRatio = input.ReadFloat();
            break;
          }
          case 45: {
            WinLossRatio = input.ReadFloat();
            break;
          }
          case 48: {
            MaxFansAvaliable = input.ReadUInt32();
            break;
          }
          case 56: {
            EntryFees = input.ReadUInt32();
            break;
          }
          case 64: {
            Awards = input.ReadUInt32();
            break;
          }
          // Both tags fill the same list: 74 reads a packed run of values and 72 (9 << 3 | 0)
          // reads one unpacked varint, so either encoding is accepted and values accumulate in
          // arrival order.
          case 74:
          case 72: {
            kickSpotList_.AddEntriesFrom(input, _repeated_kickSpotList_codec);
            break;
          }
          case 80: {
            MinRobotLv = input.ReadUInt32();
            break;
          }
          case 88: {
            MaxRobotLv = input.ReadUInt32();
            break;
          }
          case 96: {
            ReactionNeeded = input.ReadUInt32();
            break;
          }
          case 104: {
            EnduranceNeeded = input.ReadUInt32();
            break;
          }
          case 112: {
            FansWinNum = input.ReadUInt32();
            break;
          }
        }
      }
    }

  }

  [echoserver.Attributes.MessageId(OPCODE_GAME.OpAllEmailData)]
  public sealed partial class AllEmailDataMsg : pb::IMessage<AllEmailDataMsg> {
    /// <summary>Field number for the "emails" field.</summary>
    public const int EmailsFieldNumber = 1;
    /// <summary>
    /// Tag 10 is field 1 length-delimited; each Email is written as its own tag, length and body,
    /// and is read back with Email.Parser.
    /// </summary>
    private static readonly pb::FieldCodec<global::SelveNo.Email> _repeated_emails_codec
        = pb::FieldCodec.ForMessage(10, global::SelveNo.Email.Parser);
    /// <summary>
    /// Readonly, so callers edit the emails through Emails but cannot replace the list; only the
    /// copy constructor assigns a different instance.
    /// </summary>
    private readonly pbc::RepeatedField<global::SelveNo.Email> emails_ = new pbc::RepeatedField<global::SelveNo.Email>();
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public pbc::RepeatedField<global::SelveNo.Email> Emails {
      get { return emails_; }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public static pb::MessageParser<AllEmailDataMsg> Parser { get { return _parser; } }
    private static readonly pb::MessageParser<AllEmailDataMsg> _parser = new pb::MessageParser<AllEmailDataMsg>(() => new AllEmailDataMsg());

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public static pbr::MessageDescriptor Descriptor { get { return global::SelveNo.GameReflection.Descriptor.MessageTypes[75]; } }
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    pbr::MessageDescriptor pb::IMessage.Descriptor { get { return Descriptor; } }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public AllEmailDataMsg() {
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public AllEmailDataMsg(AllEmailDataMsg other) : this() {
      // Clone gives the copy its own list, so adding or removing emails in one message does not
      // change the other's list.
      emails_ = other.emails_.Clone();
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public AllEmailDataMsg Clone() {
      return new AllEmailDataMsg(this);
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public override bool Equals(object other) {
      return Equals(other as AllEmailDataMsg);
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public bool Equals(AllEmailDataMsg other) {
      if (ReferenceEquals(other, null)) {
        return false;
      }
      if (ReferenceEquals(other, this)) {
        return true;
      }
      // Equal only when both lists have the same count and each Email at the same index compares
      // equal.
      if(!emails_.Equals(other.emails_)) return false;
      return true;
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public override int GetHashCode() {
      int hash = 1;
      // There is only one field, so the hash is 1 XORed with the list's hash, and it changes
      // whenever an email is added, removed or altered.
      hash ^= emails_.GetHashCode();
      return hash;
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public override string ToString() {
      return pb::JsonFormatter.ToDiagnosticString(this);
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public void WriteTo(pb::CodedOutputStream output) {
      // Writes one tag-10 record per email and nothing for an empty list; unlike the uint list
      // above, message entries are never packed.
      emails_.WriteTo(output, _repeated_emails_codec);
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public int CalculateSize() {
      int size = 0;
      // The sum counts one tag byte, a length prefix and the body size for each email.
      size += emails_.CalculateSize(_repeated_emails_codec);
      return size;
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public void MergeFrom(AllEmailDataMsg other) {
      if (other == null) {
        return;
      }
      // Appends the other message's emails after the existing ones, so merging a message into
      // itself-equal content doubles the list.
      emails_.Add(other.emails_);
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public void MergeFrom(pb::CodedInputStream input) {
      uint tag;
      while ((tag = input.ReadTag()) != 0) {
        switch(tag) {
          default:
            // Unknown tags are skipped, so other fields in the input do not stop the emails from
            // parsing.
            input.SkipLastField();
            break;
          case 10: {
            // Each tag-10 record parses one Email and appends it, so the list keeps the order in
            // which the records arrive.
            emails_.AddEntriesFrom(input, _repeated_emails_codec);
            break;
          }
        }
      }
    }

  }

}

#endregion


#pragma warning restore 1591, 0612
