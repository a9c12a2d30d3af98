/*
 * Defines two protobuf messages: FinalAttrAndAbility holds thirteen int32 attribute values plus a
 * repeated list of AbilityInfo, and AbilityInfo pairs an unsigned id with an int32 level. Both
 * follow proto3 scalar rules: a zero value is never written, costs no size, adds nothing to the
 * hash and is not copied by MergeFrom(other), so zero and absent look the same. WriteTo and
 * CalculateSize must agree field by field, because when a message is nested its computed size
 * becomes the length prefix written before its bytes. Each AbilityInfo in the list is encoded and
 * decoded by its own methods through the shared ability codec.
 */
#pragma warning disable 1591, 0612, 3021
#region Designer generated code

using pb = global::Google.Protobuf;
using pbc = global::Google.Protobuf.Collections;
using pbr = global::Google.Protobuf.Reflection;
using scg = global::System.Collections.Generic;
namespace SelveNo {

  /// <summary>
  /// 成型属性和能力
  /// </summary>
  public sealed class FinalAttrAndAbility : pb::IMessage<FinalAttrAndAbility> {
    /// <summary>
    /// The shared parser's factory creates a blank instance, which parsing then fills through
    /// MergeFrom(CodedInputStream).
    /// </summary>
    private static readonly pb::MessageParser<FinalAttrAndAbility> _parser = new pb::MessageParser<FinalAttrAndAbility>(() => new FinalAttrAndAbility());

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public FinalAttrAndAbility() {
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public FinalAttrAndAbility(FinalAttrAndAbility other) : this() {
      // The scalars are plain value copies.
      power_ = other.power_;
      reaction_ = other.reaction_;
      accuracy_ = other.accuracy_;
      leftCurl_ = other.leftCurl_;
      rightCurl_ = other.rightCurl_;
      elevation_ = other.elevation_;
      diving_ = other.diving_;
      endurance_ = other.endurance_;
      initialPassion_ = other.initialPassion_;
      sideStep_ = other.sideStep_;
      ballHolding_ = other.ballHolding_;
      passionIncrease_ = other.passionIncrease_;
      speedChart_ = other.speedChart_;
      // The ability list is cloned rather than shared, so adding or removing abilities on the copy
      // leaves the source list unchanged.
      abilitys_ = other.abilitys_.Clone();
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public static pb::MessageParser<FinalAttrAndAbility> Parser { get { return _parser; } }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public static pbr::MessageDescriptor Descriptor {
      // Looks the descriptor up by position in the GameReflection file descriptor's message list,
      // so it depends on the order of that list.
      get { return global::SelveNo.GameReflection.Descriptor.MessageTypes[70]; }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    pbr::MessageDescriptor pb::IMessage.Descriptor {
      get { return Descriptor; }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public FinalAttrAndAbility Clone() {
      return new FinalAttrAndAbility(this);
    }

    /// <summary>Field number for the "power" field.</summary>
    public const int PowerFieldNumber = 1;
    /// <summary>
    /// Backs field 1, which is written under tag 8, that is (1 &lt;&lt; 3) | 0 for a varint. Each
    /// following scalar field raises the tag by 8: field n uses n * 8, from 16 for Reaction up to
    /// 104 for SpeedChart.
    /// </summary>
    private int power_;
    /// <summary>
    /// 力量
    /// </summary>
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public int Power {
      get { return power_; }
      set {
        power_ = value;
      }
    }

    /// <summary>Field number for the "reaction" field.</summary>
    public const int ReactionFieldNumber = 2;
    private int reaction_;
    /// <summary>
    /// 反应
    /// </summary>
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public int Reaction {
      get { return reaction_; }
      set {
        reaction_ = value;
      }
    }

    /// <summary>Field number for the "accuracy" field.</summary>
    public const int AccuracyFieldNumber = 3;
    private int accuracy_;
    /// <summary>
    /// 准度
    /// </summary>
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public int Accuracy {
      get { return accuracy_; }
      set {
        accuracy_ = value;
      }
    }

    /// <summary>Field number for the "leftCurl" field.</summary>
    public const int LeftCurlFieldNumber = 4;
    private int leftCurl_;
    /// <summary>
    /// 左侧拐
    /// </summary>
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public int LeftCurl {
      get { return leftCurl_; }
      set {
        leftCurl_ = value;
      }
    }

    /// <summary>Field number for the "rightCurl" field.</summary>
    public const int RightCurlFieldNumber = 5;
    private int rightCurl_;
    /// <summary>
    /// 右侧拐
    /// </summary>
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public int RightCurl {
      get { return rightCurl_; }
      set {
        rightCurl_ = value;
      }
    }

    /// <summary>Field number for the "elevation" field.</summary>
    public const int ElevationFieldNumber = 6;
    private int elevation_;
    /// <summary>
    /// 上浮
    /// </summary>
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public int Elevation {
      get { return elevation_; }
      set {
        elevation_ = value;
      }
    }

    /// <summary>Field number for the "diving" field.</summary>
    public const int DivingFieldNumber = 7;
    private int diving_;
    /// <summary>
    /// 下沉
    /// </summary>
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public int Diving {
      get { return diving_; }
      set {
        diving_ = value;
      }
    }

    /// <summary>Field number for the "endurance" field.</summary>
    public const int EnduranceFieldNumber = 8;
    private int endurance_;
    /// <summary>
    /// 耐力
    /// </summary>
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public int Endurance {
      get { return endurance_; }
      set {
        endurance_ = value;
      }
    }

    /// <summary>Field number for the "initialPassion" field.</summary>
    public const int InitialPassionFieldNumber = 9;
    private int initialPassion_;
    /// <summary>
    /// 初始热情
    /// </summary>
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public int InitialPassion {
      get { return initialPassion_; }
      set {
        initialPassion_ = value;
      }
    }

    /// <summary>Field number for the "sideStep" field.</summary>
    public const int SideStepFieldNumber = 10;
    private int sideStep_;
    /// <summary>
    /// 逆足
    /// </summary>
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public int SideStep {
      get { return sideStep_; }
      set {
        sideStep_ = value;
      }
    }

    /// <summary>Field number for the "ballHolding" field.</summary>
    public const int BallHoldingFieldNumber = 11;
    private int ballHolding_;
    /// <summary>
    /// 控球
    /// </summary>
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public int BallHolding {
      get { return ballHolding_; }
      set {
        ballHolding_ = value;
      }
    }

    /// <summary>Field number for the "passionIncrease" field.</summary>
    public const int PassionIncreaseFieldNumber = 12;
    private int passionIncrease_;
    /// <summary>
    /// 热情上升
    /// </summary>
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public int PassionIncrease {
      get { return passionIncrease_; }
      set {
        passionIncrease_ = value;
      }
    }

    /// <summary>Field number for the "speedChart" field.</summary>
    public const int SpeedChartFieldNumber = 13;
    private int speedChart_;
    /// <summary>
    /// 速图
    /// </summary>
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public int SpeedChart {
      get { return speedChart_; }
      set {
        speedChart_ = value;
      }
    }

    /// <summary>Field number for the "abilitys" field.</summary>
    public const int AbilitysFieldNumber = 14;
    /// <summary>
    /// Tag 114 is (14 &lt;&lt; 3) | 2. Abilities are written as one length-delimited AbilityInfo
    /// per element, each carrying its own tag, and the codec rebuilds each one with
    /// AbilityInfo.Parser.
    /// </summary>
    private static readonly pb::FieldCodec<global::SelveNo.AbilityInfo> _repeated_abilitys_codec
        = pb::FieldCodec.ForMessage(114, global::SelveNo.AbilityInfo.Parser);
    /// <summary>
    /// The list is readonly and never reassigned. Callers edit the abilities through Abilities, and
    /// an empty list contributes nothing to the encoding or the size.
    /// </summary>
    private readonly pbc::RepeatedField<global::SelveNo.AbilityInfo> abilitys_ = new pbc::RepeatedField<global::SelveNo.AbilityInfo>();
    /// <summary>
    /// 能力
    /// </summary>
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public pbc::RepeatedField<global::SelveNo.AbilityInfo> Abilitys {
      get { return abilitys_; }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public override bool Equals(object other) {
      // Any object that is not a FinalAttrAndAbility becomes null through the as cast, so the
      // typed overload returns false for it.
      return Equals(other as FinalAttrAndAbility);
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public bool Equals(FinalAttrAndAbility other) {
      if (ReferenceEquals(other, null)) {
        return false;
      }
      if (ReferenceEquals(other, this)) {
        return true;
      }
      // Every scalar is compared before the list. Because an unset field reads as 0, a message
      // that never set Power equals one that set it to 0.
      if (Power != other.Power) return false;
      if (Reaction != other.Reaction) return false;
      if (Accuracy != other.Accuracy) return false;
      if (LeftCurl != other.LeftCurl) return false;
      if (RightCurl != other.RightCurl) return false;
      if (Elevation != other.Elevation) return false;
      if (Diving != other.Diving) return false;
      if (Endurance != other.Endurance) return false;
      if (InitialPassion != other.InitialPassion) return false;
      if (SideStep != other.SideStep) return false;
      if (BallHolding != other.BallHolding) return false;
      if (PassionIncrease != other.PassionIncrease) return false;
      if (SpeedChart != other.SpeedChart) return false;
      // The list comparison is ordered and uses AbilityInfo.Equals on each pair, so the same
      // abilities in a different order make the messages unequal.
      if(!abilitys_.Equals(other.abilitys_)) return false;
      return true;
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public override int GetHashCode() {
      int hash = 1;
      // Zero fields are skipped, matching their omission on the wire. XOR mixing lets values that
      // swap between fields collide: Power 5 with Reaction 7 hashes the same as Power 7 with
      // Reaction 5.
      if (Power != 0) hash ^= Power.GetHashCode();
      if (Reaction != 0) hash ^= Reaction.GetHashCode();
      if (Accuracy != 0) hash ^= Accuracy.GetHashCode();
      if (LeftCurl != 0) hash ^= LeftCurl.GetHashCode();
      if (RightCurl != 0) hash ^= RightCurl.GetHashCode();
      if (Elevation != 0) hash ^= Elevation.GetHashCode();
      if (Diving != 0) hash ^= Diving.GetHashCode();
      if (Endurance != 0) hash ^= Endurance.GetHashCode();
      if (InitialPassion != 0) hash ^= InitialPassion.GetHashCode();
      if (SideStep != 0) hash ^= SideStep.GetHashCode();
      if (BallHolding != 0) hash ^= BallHolding.GetHashCode();
      if (PassionIncrease != 0) hash ^= PassionIncrease.GetHashCode();
      if (SpeedChart != 0) hash ^= SpeedChart.GetHashCode();
      // The list hash always takes part, even when empty, so Equals and GetHashCode stay
      // consistent over the abilities.
      hash ^= abilitys_.GetHashCode();
      return hash;
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public override string ToString() {
      return pb::JsonFormatter.ToDiagnosticString(this);
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public void WriteTo(pb::CodedOutputStream output) {
      // Fields are written in ascending field order. A negative value such as -1 is still
      // non-zero, so it is written, and int32 varints sign-extend it to 10 bytes.
      if (Power != 0) {
        output.WriteRawTag(8);
        output.WriteInt32(Power);
      }
      if (Reaction != 0) {
        output.WriteRawTag(16);
        output.WriteInt32(Reaction);
      }
      if (Accuracy != 0) {
        output.WriteRawTag(24);
        output.WriteInt32(Accuracy);
      }
      if (LeftCurl != 0) {
        output.WriteRawTag(32);
        output.WriteInt32(LeftCurl);
      }
      if (RightCurl != 0) {
        output.WriteRawTag(40);
        output.WriteInt32(RightCurl);
      }
      if (Elevation != 0) {
        output.WriteRawTag(48);
        output.WriteInt32(Elevation);
      }
      if (Diving != 0) {
        output.WriteRawTag(56);
        output.WriteInt32(Diving);
      }
      if (Endurance != 0) {
        output.WriteRawTag(64);
        output.WriteInt32(Endurance);
      }
      if (InitialPassion != 0) {
        output.WriteRawTag(72);
        output.WriteInt32(InitialPassion);
      }
      if (SideStep != 0) {
        output.WriteRawTag(80);
        output.WriteInt32(SideStep);
      }
      if (BallHolding != 0) {
        output.WriteRawTag(88);
        output.WriteInt32(BallHolding);
      }
      if (PassionIncrease != 0) {
        output.WriteRawTag(96);
        output.WriteInt32(PassionIncrease);
      }
      if (SpeedChart != 0) {
        output.WriteRawTag(104);
        output.WriteInt32(SpeedChart);
      }
      // Each ability goes out as tag 114, a length prefix, and then the bytes from that
      // AbilityInfo's WriteTo.
      abilitys_.WriteTo(output, _repeated_abilitys_codec);
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public int CalculateSize() {
      int size = 0;
      if (Power != 0) {
        // The leading 1 is the tag byte, since every scalar tag here, up to 104, fits in one
        // varint byte. For example, Power = 300 needs a 2-byte varint, for 3 bytes in total, while
        // Power = -1 needs 10, for 11.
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
      if (Diving != 0) {
        size += 1 + pb::CodedOutputStream.ComputeInt32Size(Diving);
      }
      if (Endurance != 0) {
        size += 1 + pb::CodedOutputStream.ComputeInt32Size(Endurance);
      }
      if (InitialPassion != 0) {
        size += 1 + pb::CodedOutputStream.ComputeInt32Size(InitialPassion);
      }
      if (SideStep != 0) {
        size += 1 + pb::CodedOutputStream.ComputeInt32Size(SideStep);
      }
      if (BallHolding != 0) {
        size += 1 + pb::CodedOutputStream.ComputeInt32Size(BallHolding);
      }
      if (PassionIncrease != 0) {
        size += 1 + pb::CodedOutputStream.ComputeInt32Size(PassionIncrease);
      }
      if (SpeedChart != 0) {
        size += 1 + pb::CodedOutputStream.ComputeInt32Size(SpeedChart);
      }
      // For each element the codec adds one tag byte, the varint length and that AbilityInfo's
      // CalculateSize. An ability with Id 0 and Lv 0 therefore still costs 2 bytes: the tag and a
      // length of 0.
      size += abilitys_.CalculateSize(_repeated_abilitys_codec);
      return size;
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public void MergeFrom(FinalAttrAndAbility other) {
      // A null source is ignored rather than treated as an error.
      if (other == null) {
        return;
      }
      // Only non-zero values overwrite, so a merge can never reset a field to 0. Merging Power 0
      // into Power 50 keeps 50, while merging Power 20 gives 20.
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
      if (other.Diving != 0) {
        Diving = other.Diving;
      }
      if (other.Endurance != 0) {
        Endurance = other.Endurance;
      }
      if (other.InitialPassion != 0) {
        InitialPassion = other.InitialPassion;
      }
      if (other.SideStep != 0) {
        SideStep = other.SideStep;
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
      // Abilities are appended, not replaced or deduplicated, so two entries with the same Id both
      // remain after a merge.
      abilitys_.Add(other.abilitys_);
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public void MergeFrom(pb::CodedInputStream input) {
      uint tag;
      // Reads until ReadTag returns 0 at the end of input. If a scalar tag repeats, the later
      // value wins. Tags not listed are skipped, including a known field number arriving with a
      // different wire type, because the switch matches the full tag.
      while ((tag = input.ReadTag()) != 0) {
      switch(tag) {
          default:
            input.SkipLastField();
            break;
          case 8: {
            Power = input.ReadInt32();
            break;
          }
          case 16: {
            Reaction = input.ReadInt32();
            break;
          }
          case 24: {
            Accuracy = input.ReadInt32();
            break;
          }
          case 32: {
            LeftCurl = input.ReadInt32();
            break;
          }
          case 40: {
            RightCurl = input.ReadInt32();
            break;
          }
          case 48: {
            Elevation = input.ReadInt32();
            break;
          }
          case 56: {
            Diving = input.ReadInt32();
            break;
          }
          case 64: {
            Endurance = input.ReadInt32();
            break;
          }
          case 72: {
            InitialPassion = input.ReadInt32();
            break;
          }
          case 80: {
            SideStep = input.ReadInt32();
            break;
          }
          case 88: {
            BallHolding = input.ReadInt32();
            break;
          }
          case 96: {
            PassionIncrease = input.ReadInt32();
            break;
          }
          case 104: {
            SpeedChart = input.ReadInt32();
            break;
          }
          case 114: {
            // Each tag-114 entry is read as one length-delimited AbilityInfo and appended after
            // any abilities already present.
            abilitys_.AddEntriesFrom(input, _repeated_abilitys_codec);
            break;
          }
        }
      }
    }

  }

  /// <summary>
  /// 能力
  /// </summary>
  public sealed class AbilityInfo : pb::IMessage<AbilityInfo> {
    /// <summary>
    /// AbilityInfo's parser is the one the ability codec above uses, so every nested ability is
    /// created here and filled by this class's MergeFrom(CodedInputStream).
    /// </summary>
    private static readonly pb::MessageParser<AbilityInfo> _parser = new pb::MessageParser<AbilityInfo>(() => new AbilityInfo());

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public AbilityInfo() {
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public AbilityInfo(AbilityInfo other) : this() {
      // Both fields are value types, so the copy shares nothing with the source.
      id_ = other.id_;
      lv_ = other.lv_;
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public static pb::MessageParser<AbilityInfo> Parser { get { return _parser; } }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public static pbr::MessageDescriptor Descriptor {
      get { return global::SelveNo.GameReflection.Descriptor.MessageTypes[71]; }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    pbr::MessageDescriptor pb::IMessage.Descriptor {
      get { return Descriptor; }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public AbilityInfo Clone() {
      return new AbilityInfo(this);
    }

    /// <summary>Field number for the "id" field.</summary>
    public const int IdFieldNumber = 1;
    /// <summary>
    /// Unsigned, so it is written with WriteUInt32 under tag 8. It takes 1 to 5 varint bytes and,
    /// unlike the int32 fields, never pays the 10-byte cost of a negative value.
    /// </summary>
    private uint id_;
    /// <summary>
    /// 能力ID
    /// </summary>
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public uint Id {
      get { return id_; }
      set {
        id_ = value;
      }
    }

    /// <summary>Field number for the "lv" field.</summary>
    public const int LvFieldNumber = 2;
    /// <summary>
    /// Signed level under tag 16 ((2 &lt;&lt; 3) | 0). A negative Lv is non-zero, so it is written
    /// and costs 10 varint bytes.
    /// </summary>
    private int lv_;
    /// <summary>
    /// 能力等级
    /// </summary>
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public int Lv {
      get { return lv_; }
      set {
        lv_ = value;
      }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public override bool Equals(object other) {
      return Equals(other as AbilityInfo);
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public bool Equals(AbilityInfo other) {
      if (ReferenceEquals(other, null)) {
        return false;
      }
      if (ReferenceEquals(other, this)) {
        return true;
      }
      // Only Id and Lv decide equality, so two abilities with the same pair compare equal even as
      // separate list entries.
      if (Id != other.Id) return false;
      if (Lv != other.Lv) return false;
      return true;
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public override int GetHashCode() {
      int hash = 1;
      // A zero Id or Lv adds nothing, so an ability with both at zero hashes to 1.
      if (Id != 0) hash ^= Id.GetHashCode();
      if (Lv != 0) hash ^= Lv.GetHashCode();
      return hash;
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public override string ToString() {
      return pb::JsonFormatter.ToDiagnosticString(this);
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public void WriteTo(pb::CodedOutputStream output) {
      // With both fields zero, nothing is written, and as a list entry the ability is just its tag
      // followed by a length of 0.
      if (Id != 0) {
        output.WriteRawTag(8);
        output.WriteUInt32(Id);
      }
      if (Lv != 0) {
        output.WriteRawTag(16);
        output.WriteInt32(Lv);
      }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public int CalculateSize() {
      int size = 0;
      if (Id != 0) {
        // One tag byte plus the varint: Id = 200 needs 2 bytes, for 3 in total, and Lv = 5 adds 2
        // more.
        size += 1 + pb::CodedOutputStream.ComputeUInt32Size(Id);
      }
      if (Lv != 0) {
        size += 1 + pb::CodedOutputStream.ComputeInt32Size(Lv);
      }
      return size;
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public void MergeFrom(AbilityInfo other) {
      if (other == null) {
        return;
      }
      // Same non-zero rule as the outer message: merging cannot set Id or Lv back to 0.
      if (other.Id != 0) {
        Id = other.Id;
      }
      if (other.Lv != 0) {
        Lv = other.Lv;
      }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public void MergeFrom(pb::CodedInputStream input) {
      uint tag;
      // Stops when ReadTag returns 0, which for a nested ability means the end of its
      // length-limited bytes. A repeated tag overwrites the earlier value, and other tags are
      // skipped.
      while ((tag = input.ReadTag()) != 0) {
      switch(tag) {
          default:
            input.SkipLastField();
            break;
          case 8: {
            Id = input.ReadUInt32();
            break;
          }
          case 16: {
            Lv = input.ReadInt32();
            break;
          }
        }
      }
    }

  }

}

#endregion Designer generated code
