/*
 * Defines three protocol buffer messages. Two are notifications that carry a user id, an unsigned
 * amount and a change kind, one for coins and one for diamonds. The third is a record of an
 * equipment item's id and numeric stats. Each class keeps plain value fields behind properties.
 * WriteTo encodes the nonzero fields in field-number order, CalculateSize predicts the byte count
 * by the same rules, and MergeFrom(CodedInputStream) decodes by switching on the wire tag. The
 * static Parser builds an empty instance and merges input into it. Descriptor fetches each schema
 * by position from GameReflection. CalculateSize and WriteTo must agree, because the library sizes
 * the buffer from one before writing with the other.
 */
using pb = global::Google.Protobuf;
using pbc = global::Google.Protobuf.Collections;
using pbr = global::Google.Protobuf.Reflection;
using scg = global::System.Collections.Generic;
#pragma warning disable 1591, 0612, 3021
#region Designer generated code

namespace SelveNo {

  /// <summary>
  /// Tags the class with the OpCoincountChanged value from OPCODE_GAME, so code that reads this
  /// attribute can map that opcode to this message. Its fields 1 to 3 are a user id, an unsigned
  /// amount and a ChangeType.
  /// </summary>
  [global::echoserver.Attributes.MessageId(OPCODE_GAME.OpCoincountChanged)]
  public sealed class CoinCountChangedMsg : pb::IMessage<CoinCountChangedMsg> {
    /// <summary>
    /// Shared parser whose factory returns a fresh empty message. ParseFrom fills that new instance
    /// through MergeFrom(CodedInputStream), so parsing never touches an existing message.
    /// </summary>
    private static readonly pb::MessageParser<CoinCountChangedMsg> _parser = new pb::MessageParser<CoinCountChangedMsg>(() => new CoinCountChangedMsg());
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public static pb::MessageParser<CoinCountChangedMsg> Parser { get { return _parser; } }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public static pbr::MessageDescriptor Descriptor {
      // Looks the schema up by position. Index 42 must match this message's place in
      // GameReflection.Descriptor's message list, or reflection and JSON output would describe
      // another type.
      get { return global::SelveNo.GameReflection.Descriptor.MessageTypes[42]; }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    pbr::MessageDescriptor pb::IMessage.Descriptor {
      // Routes the interface-level descriptor to the static one, so code holding only an IMessage
      // gets the same schema.
      get { return Descriptor; }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public CoinCountChangedMsg() {
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public CoinCountChangedMsg(CoinCountChangedMsg other) : this() {
      // All three fields are value types, so the copy shares no state and later edits to either
      // object stay separate.
      userId_ = other.userId_;
      changeValue_ = other.changeValue_;
      changeType_ = other.changeType_;
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public CoinCountChangedMsg Clone() {
      return new CoinCountChangedMsg(this);
    }

    /// <summary>
    /// Field number 1 with wire type 0 (varint) gives tag (1 &lt;&lt; 3) | 0 = 8, the value WriteTo
    /// emits and MergeFrom matches; fields 2 and 3 give 16 and 24 the same way.
    /// </summary>
    public const int UserIdFieldNumber = 1;
    private uint userId_;
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public uint UserId {
      get { return userId_; }
      set {
        userId_ = value;
      }
    }

    public const int ChangeValueFieldNumber = 2;
    private uint changeValue_;
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public uint ChangeValue {
      get { return changeValue_; }
      set {
        changeValue_ = value;
      }
    }

    public const int ChangeTypeFieldNumber = 3;
    /// <summary>
    /// Starts at 0, the enum default. A 0 value is never written, and it reads back as 0 when
    /// absent from the input.
    /// </summary>
    private global::SelveNo.ChangeType changeType_ = 0;
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public global::SelveNo.ChangeType ChangeType {
      get { return changeType_; }
      set {
        changeType_ = value;
      }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public override bool Equals(object other) {
      // The 'as' cast turns anything that is not a CoinCountChangedMsg, including null, into null,
      // which the typed overload then rejects.
      return Equals(other as CoinCountChangedMsg);
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public bool Equals(CoinCountChangedMsg other) {
      if (ReferenceEquals(other, null)) {
        return false;
      }
      if (ReferenceEquals(other, this)) {
        return true;
      }
      // Compares by field values only, so two separately built messages with the same values are
      // equal.
      if (UserId != other.UserId) return false;
      if (ChangeValue != other.ChangeValue) return false;
      if (ChangeType != other.ChangeType) return false;
      return true;
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public override int GetHashCode() {
      // Starts at 1 and XORs in only the nonzero fields, so equal messages hash equal. Equal
      // values cancel: UserId 5 and ChangeValue 5 give 1 ^ 5 ^ 5 = 1, the same hash as an empty
      // message.
      int hash = 1;
      if (UserId != 0) hash ^= UserId.GetHashCode();
      if (ChangeValue != 0) hash ^= ChangeValue.GetHashCode();
      if (ChangeType != 0) hash ^= ChangeType.GetHashCode();
      return hash;
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public override string ToString() {
      // Renders the fields as JSON text for logs and debugging; fields left at 0 are omitted as in
      // the binary form.
      return pb::JsonFormatter.ToDiagnosticString(this);
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public void WriteTo(pb::CodedOutputStream output) {
      // Zero fields are skipped entirely, so an all-zero message encodes to zero bytes. Every
      // other field is one tag byte followed by its varint.
      if (UserId != 0) {
        output.WriteRawTag(8);
        output.WriteUInt32(UserId);
      }
      if (ChangeValue != 0) {
        output.WriteRawTag(16);
        output.WriteUInt32(ChangeValue);
      }
      if (ChangeType != 0) {
        output.WriteRawTag(24);
        // The enum goes out as its int value. A number with no named member still round-trips,
        // because MergeFrom casts it back without checking.
        output.WriteEnum((int) ChangeType);
      }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public int CalculateSize() {
      // Must equal the bytes WriteTo produces: one tag byte plus the varint length for each
      // nonzero field. For example, UserId 300 needs 9 bits, so 2 varint bytes and 3 bytes in all.
      int size = 0;
      if (UserId != 0) {
        size += 1 + pb::CodedOutputStream.ComputeUInt32Size(UserId);
      }
      if (ChangeValue != 0) {
        size += 1 + pb::CodedOutputStream.ComputeUInt32Size(ChangeValue);
      }
      if (ChangeType != 0) {
        size += 1 + pb::CodedOutputStream.ComputeEnumSize((int) ChangeType);
      }
      return size;
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public void MergeFrom(CoinCountChangedMsg other) {
      // A null source is ignored instead of throwing.
      if (other == null) {
        return;
      }
      // Only nonzero source fields overwrite, so merging can never reset a field here to 0. To
      // clear a field, set it directly.
      if (other.UserId != 0) {
        UserId = other.UserId;
      }
      if (other.ChangeValue != 0) {
        ChangeValue = other.ChangeValue;
      }
      if (other.ChangeType != 0) {
        ChangeType = other.ChangeType;
      }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public void MergeFrom(pb::CodedInputStream input) {
      uint tag;
      // ReadTag returns 0 at the end of input, which ends the loop. Each case matches the whole
      // tag, so a field number and wire type must both agree.
      while ((tag = input.ReadTag()) != 0) {
        switch(tag) {
          default:
            // Unknown tags, and known field numbers sent with another wire type, are skipped and
            // not stored, so serializing again drops them.
            input.SkipLastField();
            break;
          case 8: {
            // If a field number appears twice, the later value overwrites the earlier one.
            UserId = input.ReadUInt32();
            break;
          }
          case 16: {
            ChangeValue = input.ReadUInt32();
            break;
          }
          case 24: {
            // Assigns the backing field directly; the property setter does nothing more, so the
            // result is the same.
            changeType_ = (global::SelveNo.ChangeType) input.ReadEnum();
            break;
          }
        }
      }
    }

  }

  /// <summary>
  /// RPC_ OpDiamondChanged
  /// </summary>
  [global::echoserver.Attributes.MessageId(OPCODE_GAME.OpDiamondChanged)]
  public sealed class DiamondCountChangedMsg : pb::IMessage<DiamondCountChangedMsg> {
    /// <summary>
    /// Same parser pattern as the coin message: each parse starts from a new empty
    /// DiamondCountChangedMsg.
    /// </summary>
    private static readonly pb::MessageParser<DiamondCountChangedMsg> _parser = new pb::MessageParser<DiamondCountChangedMsg>(() => new DiamondCountChangedMsg());
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public static pb::MessageParser<DiamondCountChangedMsg> Parser { get { return _parser; } }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public static pbr::MessageDescriptor Descriptor {
      // Positional lookup again. Index 43 must match this message's slot in
      // GameReflection.Descriptor.
      get { return global::SelveNo.GameReflection.Descriptor.MessageTypes[43]; }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    pbr::MessageDescriptor pb::IMessage.Descriptor {
      get { return Descriptor; }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public DiamondCountChangedMsg() {
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public DiamondCountChangedMsg(DiamondCountChangedMsg other) : this() {
      // Copies the three value fields, giving an independent message.
      userId_ = other.userId_;
      changeDiamondValue_ = other.changeDiamondValue_;
      changeDiamondType_ = other.changeDiamondType_;
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public DiamondCountChangedMsg Clone() {
      return new DiamondCountChangedMsg(this);
    }

    public const int UserIdFieldNumber = 1;
    private uint userId_;
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public uint UserId {
      get { return userId_; }
      set {
        userId_ = value;
      }
    }

    /// <summary>
    /// Field 2 is sent with tag 16, and field 3 (the enum) with tag 24, matching the cases in
    /// MergeFrom(CodedInputStream).
    /// </summary>
    public const int ChangeDiamondValueFieldNumber = 2;
    private uint changeDiamondValue_;
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public uint ChangeDiamondValue {
      get { return changeDiamondValue_; }
      set {
        changeDiamondValue_ = value;
      }
    }

    public const int ChangeDiamondTypeFieldNumber = 3;
    /// <summary>
    /// Defaults to 0, which WriteTo treats as absent and does not send.
    /// </summary>
    private global::SelveNo.ChangeDiamondType changeDiamondType_ = 0;
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public global::SelveNo.ChangeDiamondType ChangeDiamondType {
      get { return changeDiamondType_; }
      set {
        changeDiamondType_ = value;
      }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public override bool Equals(object other) {
      return Equals(other as DiamondCountChangedMsg);
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public bool Equals(DiamondCountChangedMsg other) {
      if (ReferenceEquals(other, null)) {
        return false;
      }
      if (ReferenceEquals(other, this)) {
        return true;
      }
      // Field-by-field comparison over all three fields, in the same order as the coin message.
      if (UserId != other.UserId) return false;
      if (ChangeDiamondValue != other.ChangeDiamondValue) return false;
      if (ChangeDiamondType != other.ChangeDiamondType) return false;
      return true;
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public override int GetHashCode() {
      int hash = 1;
      // XOR of the nonzero fields' hashes seeded with 1; the same cancellation applies when two
      // fields hold equal values.
      if (UserId != 0) hash ^= UserId.GetHashCode();
      if (ChangeDiamondValue != 0) hash ^= ChangeDiamondValue.GetHashCode();
      if (ChangeDiamondType != 0) hash ^= ChangeDiamondType.GetHashCode();
      return hash;
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public override string ToString() {
      return pb::JsonFormatter.ToDiagnosticString(this);
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public void WriteTo(pb::CodedOutputStream output) {
      // Writes fields 1 to 3 in order, each only when nonzero. An all-zero message therefore
      // produces no bytes.
      if (UserId != 0) {
        output.WriteRawTag(8);
        output.WriteUInt32(UserId);
      }
      if (ChangeDiamondValue != 0) {
        output.WriteRawTag(16);
        output.WriteUInt32(ChangeDiamondValue);
      }
      if (ChangeDiamondType != 0) {
        output.WriteRawTag(24);
        // Written as its int value; unnamed numbers survive a round trip because the read side
        // casts without validation.
        output.WriteEnum((int) ChangeDiamondType);
      }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public int CalculateSize() {
      int size = 0;
      // Mirrors WriteTo byte for byte. Each present field is one tag byte plus the varint size of
      // its value.
      if (UserId != 0) {
        size += 1 + pb::CodedOutputStream.ComputeUInt32Size(UserId);
      }
      if (ChangeDiamondValue != 0) {
        size += 1 + pb::CodedOutputStream.ComputeUInt32Size(ChangeDiamondValue);
      }
      if (ChangeDiamondType != 0) {
        size += 1 + pb::CodedOutputStream.ComputeEnumSize((int) ChangeDiamondType);
      }
      return size;
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public void MergeFrom(DiamondCountChangedMsg other) {
      if (other == null) {
        return;
      }
      // Nonzero-only copying, so a zero in the source leaves this message's value unchanged.
      if (other.UserId != 0) {
        UserId = other.UserId;
      }
      if (other.ChangeDiamondValue != 0) {
        ChangeDiamondValue = other.ChangeDiamondValue;
      }
      if (other.ChangeDiamondType != 0) {
        ChangeDiamondType = other.ChangeDiamondType;
      }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public void MergeFrom(pb::CodedInputStream input) {
      uint tag;
      // Loops until ReadTag returns 0 at end of input. Tags not listed fall to the default case
      // and are discarded.
      while ((tag = input.ReadTag()) != 0) {
        switch(tag) {
          default:
            input.SkipLastField();
            break;
          case 8: {
            UserId = input.ReadUInt32();
            break;
          }
          case 16: {
            // A repeated field 2 in the input overwrites, so the last value wins.
            ChangeDiamondValue = input.ReadUInt32();
            break;
          }
          case 24: {
            // Casts the raw int to ChangeDiamondType without checking that it names a member.
            changeDiamondType_ = (global::SelveNo.ChangeDiamondType) input.ReadEnum();
            break;
          }
        }
      }
    }

  }

  /// <summary>
  /// Holds an unsigned equipment id and sixteen signed int stats as fields 1 to 17. Unlike the two
  /// notifications, it carries no MessageId attribute.
  /// </summary>
  public sealed class EquipAttribute : pb::IMessage<EquipAttribute> {
    /// <summary>
    /// Static parser; each parse builds a new EquipAttribute and merges the input into it.
    /// </summary>
    private static readonly pb::MessageParser<EquipAttribute> _parser = new pb::MessageParser<EquipAttribute>(() => new EquipAttribute());
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public static pb::MessageParser<EquipAttribute> Parser { get { return _parser; } }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public static pbr::MessageDescriptor Descriptor {
      // Index 41 is a positional lookup in GameReflection.Descriptor, so it must track that list's
      // order, not this class's position here.
      get { return global::SelveNo.GameReflection.Descriptor.MessageTypes[41]; }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    pbr::MessageDescriptor pb::IMessage.Descriptor {
      get { return Descriptor; }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public EquipAttribute() {
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public EquipAttribute(EquipAttribute other) : this() {
      // Copies all seventeen value fields one by one. Adding a field to the message also needs a
      // line here, or Clone would drop it.
      equipId_ = other.equipId_;
      rank_ = other.rank_;
      power_ = other.power_;
      reaction_ = other.reaction_;
      accuracy_ = other.accuracy_;
      leftCurl_ = other.leftCurl_;
      rightCurl_ = other.rightCurl_;
      elevation_ = other.elevation_;
      sideStep_ = other.sideStep_;
      diving_ = other.diving_;
      endurance_ = other.endurance_;
      initialPassion_ = other.initialPassion_;
      coinCost_ = other.coinCost_;
      cardCost_ = other.cardCost_;
      ballHolding_ = other.ballHolding_;
      passionIncrease_ = other.passionIncrease_;
      speedChart_ = other.speedChart_;
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public EquipAttribute Clone() {
      return new EquipAttribute(this);
    }

    public const int EquipIdFieldNumber = 1;
    private uint equipId_;
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public uint EquipId {
      get { return equipId_; }
      set {
        equipId_ = value;
      }
    }

    /// <summary>
    /// Rank and the stats after it are signed int32. Negative values are allowed but cost ten
    /// varint bytes each (see CalculateSize).
    /// </summary>
    public const int RankFieldNumber = 2;
    private int rank_;
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public int Rank {
      get { return rank_; }
      set {
        rank_ = value;
      }
    }

    public const int PowerFieldNumber = 3;
    private int power_;
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public int Power {
      get { return power_; }
      set {
        power_ = value;
      }
    }

    public const int ReactionFieldNumber = 4;
    private int reaction_;
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public int Reaction {
      get { return reaction_; }
      set {
        reaction_ = value;
      }
    }

    public const int AccuracyFieldNumber = 5;
    private int accuracy_;
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public int Accuracy {
      get { return accuracy_; }
      set {
        accuracy_ = value;
      }
    }

    public const int LeftCurlFieldNumber = 6;
    private int leftCurl_;
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public int LeftCurl {
      get { return leftCurl_; }
      set {
        leftCurl_ = value;
      }
    }

    public const int RightCurlFieldNumber = 7;
    private int rightCurl_;
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public int RightCurl {
      get { return rightCurl_; }
      set {
        rightCurl_ = value;
      }
    }

    public const int ElevationFieldNumber = 8;
    private int elevation_;
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public int Elevation {
      get { return elevation_; }
      set {
        elevation_ = value;
      }
    }

    public const int SideStepFieldNumber = 9;
    private int sideStep_;
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public int SideStep {
      get { return sideStep_; }
      set {
        sideStep_ = value;
      }
    }

    public const int DivingFieldNumber = 10;
    private int diving_;
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public int Diving {
      get { return diving_; }
      set {
        diving_ = value;
      }
    }

    public const int EnduranceFieldNumber = 11;
    private int endurance_;
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public int Endurance {
      get { return endurance_; }
      set {
        endurance_ = value;
      }
    }

    public const int InitialPassionFieldNumber = 12;
    private int initialPassion_;
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public int InitialPassion {
      get { return initialPassion_; }
      set {
        initialPassion_ = value;
      }
    }

    public const int CoinCostFieldNumber = 13;
    private int coinCost_;
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public int CoinCost {
      get { return coinCost_; }
      set {
        coinCost_ = value;
      }
    }

    public const int CardCostFieldNumber = 14;
    private int cardCost_;
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public int CardCost {
      get { return cardCost_; }
      set {
        cardCost_ = value;
      }
    }

    public const int BallHoldingFieldNumber = 15;
    private int ballHolding_;
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public int BallHolding {
      get { return ballHolding_; }
      set {
        ballHolding_ = value;
      }
    }

    /// <summary>
    /// Field 16 is the first whose tag needs two bytes: (16 &lt;&lt; 3) | 0 = 128, which is above
    /// the one-byte varint limit of 127.
    /// </summary>
    public const int PassionIncreaseFieldNumber = 16;
    private int passionIncrease_;
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public int PassionIncrease {
      get { return passionIncrease_; }
      set {
        passionIncrease_ = value;
      }
    }

    /// <summary>
    /// Field 17 gives tag (17 &lt;&lt; 3) | 0 = 136, which is also a two-byte varint.
    /// </summary>
    public const int SpeedChartFieldNumber = 17;
    private int speedChart_;
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public int SpeedChart {
      get { return speedChart_; }
      set {
        speedChart_ = value;
      }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public override bool Equals(object other) {
      return Equals(other as EquipAttribute);
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public bool Equals(EquipAttribute other) {
      if (ReferenceEquals(other, null)) {
        return false;
      }
      if (ReferenceEquals(other, this)) {
        return true;
      }
      // All seventeen fields must match for equality; there is no early match on EquipId alone.
      if (EquipId != other.EquipId) return false;
      if (Rank != other.Rank) return false;
      if (Power != other.Power) return false;
      if (Reaction != other.Reaction) return false;
      if (Accuracy != other.Accuracy) return false;
      if (LeftCurl != other.LeftCurl) return false;
      if (RightCurl != other.RightCurl) return false;
      if (Elevation != other.Elevation) return false;
      if (SideStep != other.SideStep) return false;
      if (Diving != other.Diving) return false;
      if (Endurance != other.Endurance) return false;
      if (InitialPassion != other.InitialPassion) return false;
      if (CoinCost != other.CoinCost) return false;
      if (CardCost != other.CardCost) return false;
      if (BallHolding != other.BallHolding) return false;
      if (PassionIncrease != other.PassionIncrease) return false;
      if (SpeedChart != other.SpeedChart) return false;
      return true;
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public override int GetHashCode() {
      // Seeded with 1 and XORed with each nonzero field's hash. Two stats with the same value
      // cancel each other out.
      int hash = 1;
      if (EquipId != 0) hash ^= EquipId.GetHashCode();
      if (Rank != 0) hash ^= Rank.GetHashCode();
      if (Power != 0) hash ^= Power.GetHashCode();
      if (Reaction != 0) hash ^= Reaction.GetHashCode();
      if (Accuracy != 0) hash ^= Accuracy.GetHashCode();
      if (LeftCurl != 0) hash ^= LeftCurl.GetHashCode();
      if (RightCurl != 0) hash ^= RightCurl.GetHashCode();
      if (Elevation != 0) hash ^= Elevation.GetHashCode();
      if (SideStep != 0) hash ^= SideStep.GetHashCode();
      if (Diving != 0) hash ^= Diving.GetHashCode();
      if (Endurance != 0) hash ^= Endurance.GetHashCode();
      if (InitialPassion != 0) hash ^= InitialPassion.GetHashCode();
      if (CoinCost != 0) hash ^= CoinCost.GetHashCode();
      if (CardCost != 0) hash ^= CardCost.GetHashCode();
      if (BallHolding != 0) hash ^= BallHolding.GetHashCode();
      if (PassionIncrease != 0) hash ^= PassionIncrease.GetHashCode();
      if (SpeedChart != 0) hash ^= SpeedChart.GetHashCode();
      return hash;
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public override string ToString() {
      return pb::JsonFormatter.ToDiagnosticString(this);
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public void WriteTo(pb::CodedOutputStream output) {
      // Fields 1 to 15 use one-byte tags from 8 to 120 in steps of 8, so each one's tag is its
      // field number times 8.
      if (EquipId != 0) {
        output.WriteRawTag(8);
        output.WriteUInt32(EquipId);
      }
      if (Rank != 0) {
        output.WriteRawTag(16);
        // WriteInt32 sign-extends a negative value to 64 bits, so it takes ten bytes on the wire.
        output.WriteInt32(Rank);
      }
      if (Power != 0) {
        output.WriteRawTag(24);
        output.WriteInt32(Power);
      }
      if (Reaction != 0) {
        output.WriteRawTag(32);
        output.WriteInt32(Reaction);
      }
      if (Accuracy != 0) {
        output.WriteRawTag(40);
        output.WriteInt32(Accuracy);
      }
      if (LeftCurl != 0) {
        output.WriteRawTag(48);
        output.WriteInt32(LeftCurl);
      }
      if (RightCurl != 0) {
        output.WriteRawTag(56);
        output.WriteInt32(RightCurl);
      }
      if (Elevation != 0) {
        output.WriteRawTag(64);
        output.WriteInt32(Elevation);
      }
      if (SideStep != 0) {
        output.WriteRawTag(72);
        output.WriteInt32(SideStep);
      }
      if (Diving != 0) {
        output.WriteRawTag(80);
        output.WriteInt32(Diving);
      }
      if (Endurance != 0) {
        output.WriteRawTag(88);
        output.WriteInt32(Endurance);
      }
      if (InitialPassion != 0) {
        output.WriteRawTag(96);
        output.WriteInt32(InitialPassion);
      }
      if (CoinCost != 0) {
        output.WriteRawTag(104);
        output.WriteInt32(CoinCost);
      }
      if (CardCost != 0) {
        output.WriteRawTag(112);
        output.WriteInt32(CardCost);
      }
      if (BallHolding != 0) {
        output.WriteRawTag(120);
        output.WriteInt32(BallHolding);
      }
      if (PassionIncrease != 0) {
        // Tag 128 as a varint is the two bytes 128, 1: the first holds the low seven bits (all
        // zero) with the continuation bit set, and the second holds the remaining 1.
        output.WriteRawTag(128, 1);
        output.WriteInt32(PassionIncrease);
      }
      if (SpeedChart != 0) {
        // Tag 136 splits the same way: 136 & 127 = 8 with the continuation bit gives 136, then 1.
        output.WriteRawTag(136, 1);
        output.WriteInt32(SpeedChart);
      }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public int CalculateSize() {
      // Must match WriteTo exactly. For example, Rank 1 costs 1 + 1 = 2 bytes, while Rank -1 costs
      // 1 + 10 = 11 because negatives are sign-extended.
      int size = 0;
      if (EquipId != 0) {
        size += 1 + pb::CodedOutputStream.ComputeUInt32Size(EquipId);
      }
      if (Rank != 0) {
        size += 1 + pb::CodedOutputStream.ComputeInt32Size(Rank);
      }
      if (Power != 0) {
        size += 1 + pb::CodedOutputStream.ComputeInt32Size(Power);
      }
      if (Reaction != 0) {
        size += 1 + pb::CodedOutputStream.ComputeInt32Size(Reaction);
      }
      if (Accuracy != 0) {
        size += 1 + pb::CodedOutputStream.ComputeInt32Size(Accuracy);
      }
      if (LeftCurl != 0) {
        size += 1 + pb::CodedOutputStream.ComputeInt32Size(LeftCurl);
      }
      if (RightCurl != 0) {
        size += 1 + pb::CodedOutputStream.ComputeInt32Size(RightCurl);
      }
      if (Elevation != 0) {
        size += 1 + pb::CodedOutputStream.ComputeInt32Size(Elevation);
      }
      if (SideStep != 0) {
        size += 1 + pb::CodedOutputStream.ComputeInt32Size(SideStep);
      }
      if (Diving != 0) {
        size += 1 + pb::CodedOutputStream.ComputeInt32Size(Diving);
      }
      if (Endurance != 0) {
        size += 1 + pb::CodedOutputStream.ComputeInt32Size(Endurance);
      }
      if (InitialPassion != 0) {
        size += 1 + pb::CodedOutputStream.ComputeInt32Size(InitialPassion);
      }
      if (CoinCost != 0) {
        size += 1 + pb::CodedOutputStream.ComputeInt32Size(CoinCost);
      }
      if (CardCost != 0) {
        size += 1 + pb::CodedOutputStream.ComputeInt32Size(CardCost);
      }
      if (BallHolding != 0) {
        size += 1 + pb::CodedOutputStream.ComputeInt32Size(BallHolding);
      }
      if (PassionIncrease != 0) {
        // The 2 counts the two-byte tag of field 16 (and of field 17 below). Counting 1 would
        // undersize the buffer by one byte per field.
        size += 2 + pb::CodedOutputStream.ComputeInt32Size(PassionIncrease);
      }
      if (SpeedChart != 0) {
        size += 2 + pb::CodedOutputStream.ComputeInt32Size(SpeedChart);
      }
      return size;
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public void MergeFrom(EquipAttribute other) {
      // A null source is a no-op.
      if (other == null) {
        return;
      }
      // Each stat is copied only when nonzero in the source. A stat that drops to 0 therefore
      // cannot be applied by merging and must be assigned directly.
      if (other.EquipId != 0) {
        EquipId = other.EquipId;
      }
      if (other.Rank != 0) {
        Rank = other.Rank;
      }
      if (other.Power != 0) {
        Power = other.Power;
      }
      if (other.Reaction != 0) {
        Reaction = other.Reaction;
      }
      if (other.Accuracy != 0) {
        Accuracy = other.Accuracy;
      }
      if (other.LeftCurl != 0) {
        LeftCurl = other.LeftCurl;
      }
      if (other.RightCurl != 0) {
        RightCurl = other.RightCurl;
      }
      if (other.Elevation != 0) {
        Elevation = other.Elevation;
      }
      if (other.SideStep != 0) {
        SideStep = other.SideStep;
      }
      if (other.Diving != 0) {
        Diving = other.Diving;
      }
      if (other.Endurance != 0) {
        Endurance = other.Endurance;
      }
      if (other.InitialPassion != 0) {
        InitialPassion = other.InitialPassion;
      }
      if (other.CoinCost != 0) {
        CoinCost = other.CoinCost;
      }
      if (other.CardCost != 0) {
        CardCost = other.CardCost;
      }
      if (other.BallHolding != 0) {
        BallHolding = other.BallHolding;
      }
      if (other.PassionIncrease != 0) {
        PassionIncrease = other.PassionIncrease;
      }
      if (other.SpeedChart != 0) {
        SpeedChart = other.SpeedChart;
      }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public void MergeFrom(pb::CodedInputStream input) {
      uint tag;
      // Reads tags until ReadTag returns 0 at end of input. Each field may appear any number of
      // times, and the last occurrence wins.
      while ((tag = input.ReadTag()) != 0) {
        switch(tag) {
          default:
            // Unknown or mismatched tags are skipped and lost, so serializing this message again
            // will not reproduce them.
            input.SkipLastField();
            break;
          case 8: {
            // EquipId is decoded as unsigned, while every other field here is read with ReadInt32.
            EquipId = input.ReadUInt32();
            break;
          }
          case 16: {
            Rank = input.ReadInt32();
            break;
          }
          case 24: {
            Power = input.ReadInt32();
            break;
          }
          case 32: {
            Reaction = input.ReadInt32();
            break;
          }
          case 40: {
            Accuracy = input.ReadInt32();
            break;
          }
          case 48: {
            LeftCurl = input.ReadInt32();
            break;
          }
          case 56: {
            RightCurl = input.ReadInt32();
            break;
          }
          case 64: {
            Elevation = input.ReadInt32();
            break;
          }
          case 72: {
            SideStep = input.ReadInt32();
            break;
          }
          case 80: {
            Diving = input.ReadInt32();
            break;
          }
          case 88: {
            Endurance = input.ReadInt32();
            break;
          }
          case 96: {
            InitialPassion = input.ReadInt32();
            break;
          }
          case 104: {
            CoinCost = input.ReadInt32();
            break;
          }
          case 112: {
            CardCost = input.ReadInt32();
            break;
          }
          case 120: {
            BallHolding = input.ReadInt32();
            break;
          }
          // ReadTag returns the decoded tag value, so the two bytes 128, 1 arrive as 128 and land
          // in this case.
          case 128: {
            PassionIncrease = input.ReadInt32();
            break;
          }
          // The two-byte tag 136, 1 decodes to 136, which selects SpeedChart.
          case 136: {
            SpeedChart = input.ReadInt32();
            break;
          }
        }
      }
    }

  }
}

#endregion Designer generated code
