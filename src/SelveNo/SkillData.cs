/*
 * Defines the SkillData protobuf message, which has ten scalar fields: skill id, name, max level,
 * trigger and turn types, icon, quality, description, passion cost and effect instance id. WriteTo
 * and CalculateSize serialize it, and the static Parser builds an empty instance and fills it
 * through MergeFrom(CodedInputStream). Fields holding their default, zero or empty string, are not
 * written, not counted in the size, not merged from another message and not hashed. Equality
 * compares all ten fields by value.
 */
#pragma warning disable 1591, 0612, 3021
#region Designer generated code

using pb = global::Google.Protobuf;
using pbc = global::Google.Protobuf.Collections;
using pbr = global::Google.Protobuf.Reflection;
using scg = global::System.Collections.Generic;
namespace SelveNo {

  #region Messages
  public sealed class SkillData : pb::IMessage<SkillData> {
    /// <summary>
    /// Each parse creates a fresh SkillData through this factory and merges the input stream into
    /// it.
    /// </summary>
    private static readonly pb::MessageParser<SkillData> _parser = new pb::MessageParser<SkillData>(() => new SkillData());

    /// <summary>Field number for the "skillId" field.</summary>
    public const int SkillIdFieldNumber = 1;
    private uint skillId_;

    /// <summary>Field number for the "name" field.</summary>
    public const int NameFieldNumber = 2;
    /// <summary>
    /// String fields start as empty strings rather than null, and their setters reject null, so the
    /// Length checks below never see null.
    /// </summary>
    private string name_ = string.Empty;

    /// <summary>Field number for the "maxLevel" field.</summary>
    public const int MaxLevelFieldNumber = 3;
    private uint maxLevel_;

    /// <summary>Field number for the "triggerType" field.</summary>
    public const int TriggerTypeFieldNumber = 4;
    private int triggerType_;

    /// <summary>Field number for the "turnType" field.</summary>
    public const int TurnTypeFieldNumber = 5;
    private int turnType_;
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public SkillData() {
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public SkillData(SkillData other) : this() {
      // All fields are value types or immutable strings, so copying them one by one yields a clone
      // that is independent of the source.
      skillId_ = other.skillId_;
      name_ = other.name_;
      maxLevel_ = other.maxLevel_;
      triggerType_ = other.triggerType_;
      turnType_ = other.turnType_;
      icon_ = other.icon_;
      quality_ = other.quality_;
      description_ = other.description_;
      passionCost_ = other.passionCost_;
      effectInstId_ = other.effectInstId_;
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public static pb::MessageParser<SkillData> Parser { get { return _parser; } }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public static pbr::MessageDescriptor Descriptor {
      // Index 4 is the fifth message type in the SkillReflection file descriptor.
      get { return global::SelveNo.SkillReflection.Descriptor.MessageTypes[4]; }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    pbr::MessageDescriptor pb::IMessage.Descriptor {
      get { return Descriptor; }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public SkillData Clone() {
      return new SkillData(this);
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public uint SkillId {
      get { return skillId_; }
      set {
        skillId_ = value;
      }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public string Name {
      get { return name_; }
      set {
        // CheckNotNull throws ArgumentNullException for null, so Name always holds a string.
        name_ = pb::ProtoPreconditions.CheckNotNull(value, "value");
      }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public uint MaxLevel {
      get { return maxLevel_; }
      set {
        maxLevel_ = value;
      }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public int TriggerType {
      get { return triggerType_; }
      set {
        triggerType_ = value;
      }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public int TurnType {
      get { return turnType_; }
      set {
        turnType_ = value;
      }
    }

    /// <summary>Field number for the "icon" field.</summary>
    public const int IconFieldNumber = 6;
    private string icon_ = string.Empty;
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public string Icon {
      get { return icon_; }
      set {
        icon_ = pb::ProtoPreconditions.CheckNotNull(value, "value");
      }
    }

    /// <summary>Field number for the "quality" field.</summary>
    public const int QualityFieldNumber = 7;
    private int quality_;
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public int Quality {
      get { return quality_; }
      set {
        quality_ = value;
      }
    }

    /// <summary>Field number for the "description" field.</summary>
    public const int DescriptionFieldNumber = 8;
    private string description_ = string.Empty;
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public string Description {
      get { return description_; }
      set {
        description_ = pb::ProtoPreconditions.CheckNotNull(value, "value");
      }
    }

    /// <summary>Field number for the "passionCost" field.</summary>
    public const int PassionCostFieldNumber = 9;
    private int passionCost_;
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public int PassionCost {
      get { return passionCost_; }
      set {
        passionCost_ = value;
      }
    }

    /// <summary>Field number for the "effectInstId" field.</summary>
    public const int EffectInstIdFieldNumber = 10;
    private uint effectInstId_;
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public uint EffectInstId {
      get { return effectInstId_; }
      set {
        effectInstId_ = value;
      }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public override bool Equals(object other) {
      return Equals(other as SkillData);
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public bool Equals(SkillData other) {
      // Null is never equal; the same reference is equal without comparing fields.
      if (ReferenceEquals(other, null)) {
        return false;
      }
      if (ReferenceEquals(other, this)) {
        return true;
      }
      // Compares all ten fields and stops at the first difference.
      if (SkillId != other.SkillId) return false;
      if (Name != other.Name) return false;
      if (MaxLevel != other.MaxLevel) return false;
      if (TriggerType != other.TriggerType) return false;
      if (TurnType != other.TurnType) return false;
      if (Icon != other.Icon) return false;
      if (Quality != other.Quality) return false;
      if (Description != other.Description) return false;
      if (PassionCost != other.PassionCost) return false;
      if (EffectInstId != other.EffectInstId) return false;
      return true;
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public override int GetHashCode() {
      // Starts at 1 and XORs in the hash of each field that is not default. Equal messages hold
      // equal values, so their hashes match.
      int hash = 1;
      if (SkillId != 0) hash ^= SkillId.GetHashCode();
      if (Name.Length != 0) hash ^= Name.GetHashCode();
      if (MaxLevel != 0) hash ^= MaxLevel.GetHashCode();
      if (TriggerType != 0) hash ^= TriggerType.GetHashCode();
      if (TurnType != 0) hash ^= TurnType.GetHashCode();
      if (Icon.Length != 0) hash ^= Icon.GetHashCode();
      if (Quality != 0) hash ^= Quality.GetHashCode();
      if (Description.Length != 0) hash ^= Description.GetHashCode();
      if (PassionCost != 0) hash ^= PassionCost.GetHashCode();
      if (EffectInstId != 0) hash ^= EffectInstId.GetHashCode();
      return hash;
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public override string ToString() {
      // Gives the message as diagnostic JSON text.
      return pb::JsonFormatter.ToDiagnosticString(this);
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public void WriteTo(pb::CodedOutputStream output) {
      // Each tag is the field number shifted left by three, OR the wire type: skillId (1, varint)
      // gives 8, name (2, length-delimited) gives 18, icon (6) gives 50 and effectInstId (10,
      // varint) gives 80. Fields are written in ascending number order.
      if (SkillId != 0) {
        output.WriteRawTag(8);
        output.WriteUInt32(SkillId);
      }
      if (Name.Length != 0) {
        output.WriteRawTag(18);
        output.WriteString(Name);
      }
      if (MaxLevel != 0) {
        output.WriteRawTag(24);
        output.WriteUInt32(MaxLevel);
      }
      if (TriggerType != 0) {
        output.WriteRawTag(32);
        output.WriteInt32(TriggerType);
      }
      if (TurnType != 0) {
        output.WriteRawTag(40);
        output.WriteInt32(TurnType);
      }
      if (Icon.Length != 0) {
        output.WriteRawTag(50);
        output.WriteString(Icon);
      }
      if (Quality != 0) {
        output.WriteRawTag(56);
        output.WriteInt32(Quality);
      }
      if (Description.Length != 0) {
        output.WriteRawTag(66);
        output.WriteString(Description);
      }
      if (PassionCost != 0) {
        output.WriteRawTag(72);
        output.WriteInt32(PassionCost);
      }
      if (EffectInstId != 0) {
        output.WriteRawTag(80);
        output.WriteUInt32(EffectInstId);
      }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public int CalculateSize() {
      // Every field number is 15 or less, so each tag takes one byte, hence the 1 added for each
      // field written. The total must match what WriteTo emits.
      int size = 0;
      if (SkillId != 0) {
        size += 1 + pb::CodedOutputStream.ComputeUInt32Size(SkillId);
      }
      if (Name.Length != 0) {
        size += 1 + pb::CodedOutputStream.ComputeStringSize(Name);
      }
      if (MaxLevel != 0) {
        size += 1 + pb::CodedOutputStream.ComputeUInt32Size(MaxLevel);
      }
      if (TriggerType != 0) {
        size += 1 + pb::CodedOutputStream.ComputeInt32Size(TriggerType);
      }
      if (TurnType != 0) {
        size += 1 + pb::CodedOutputStream.ComputeInt32Size(TurnType);
      }
      if (Icon.Length != 0) {
        size += 1 + pb::CodedOutputStream.ComputeStringSize(Icon);
      }
      if (Quality != 0) {
        size += 1 + pb::CodedOutputStream.ComputeInt32Size(Quality);
      }
      if (Description.Length != 0) {
        size += 1 + pb::CodedOutputStream.ComputeStringSize(Description);
      }
      if (PassionCost != 0) {
        size += 1 + pb::CodedOutputStream.ComputeInt32Size(PassionCost);
      }
      if (EffectInstId != 0) {
        size += 1 + pb::CodedOutputStream.ComputeUInt32Size(EffectInstId);
      }
      return size;
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public void MergeFrom(SkillData other) {
      // A null source changes nothing.
      if (other == null) {
        return;
      }
      // Only non-default values overwrite; a zero or empty field in other keeps this message's
      // current value.
      if (other.SkillId != 0) {
        SkillId = other.SkillId;
      }
      if (other.Name.Length != 0) {
        Name = other.Name;
      }
      if (other.MaxLevel != 0) {
        MaxLevel = other.MaxLevel;
      }
      if (other.TriggerType != 0) {
        TriggerType = other.TriggerType;
      }
      if (other.TurnType != 0) {
        TurnType = other.TurnType;
      }
      if (other.Icon.Length != 0) {
        Icon = other.Icon;
      }
      if (other.Quality != 0) {
        Quality = other.Quality;
      }
      if (other.Description.Length != 0) {
        Description = other.Description;
      }
      if (other.PassionCost != 0) {
        PassionCost = other.PassionCost;
      }
      if (other.EffectInstId != 0) {
        EffectInstId = other.EffectInstId;
      }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public void MergeFrom(pb::CodedInputStream input) {
      uint tag;
      // Reads tags until ReadTag returns 0 at the end of the input. A field that appears more than
      // once is overwritten, so the last value wins.
      while ((tag = input.ReadTag()) != 0) {
        switch(tag) {
          default:
            // Unknown tags are skipped, so a newer sender's extra fields do not break parsing and
            // are not kept.
            input.SkipLastField();
            break;
          case 8: {
            SkillId = input.ReadUInt32();
            break;
          }
          case 18: {
            Name = input.ReadString();
            break;
          }
          case 24: {
            MaxLevel = input.ReadUInt32();
            break;
          }
          case 32: {
            TriggerType = input.ReadInt32();
            break;
          }
          case 40: {
            TurnType = input.ReadInt32();
            break;
          }
          case 50: {
            Icon = input.ReadString();
            break;
          }
          case 56: {
            Quality = input.ReadInt32();
            break;
          }
          case 66: {
            Description = input.ReadString();
            break;
          }
          case 72: {
            PassionCost = input.ReadInt32();
            break;
          }
          case 80: {
            EffectInstId = input.ReadUInt32();
            break;
          }
        }
      }
    }

  }

  #endregion

}

#endregion Designer generated code
