/*
 * Holds five integer values (two signed positions, two unsigned identifiers and a signed level)
 * and converts them to and from the protobuf wire format. WriteTo and CalculateSize both skip
 * every field equal to zero, so the two must stay in step: any field one of them writes, the other
 * must count. MergeFrom(CodedInputStream) reads those tags back. MergeFrom(LeagueRewardData),
 * Clone and the copy constructor move values between instances, and Equals and GetHashCode compare
 * the same five fields. Because zero is the default and is never sent, a receiver cannot tell an
 * explicit zero from an absent field.
 */
#pragma warning disable 1591, 0612, 3021
#region Designer generated code

using pb = global::Google.Protobuf;
using pbc = global::Google.Protobuf.Collections;
using pbr = global::Google.Protobuf.Reflection;
using scg = global::System.Collections.Generic;
namespace SelveNo {

  #region Messages
  public sealed class LeagueRewardData : pb::IMessage<LeagueRewardData> {
    /// <summary>
    /// The factory gives the shared parser a fresh empty instance, which MergeFrom then fills while
    /// parsing.
    /// </summary>
    private static readonly pb::MessageParser<LeagueRewardData> _parser = new pb::MessageParser<LeagueRewardData>(() => new LeagueRewardData());

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public LeagueRewardData() {
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public LeagueRewardData(LeagueRewardData other) : this() {
      // All five fields are value types, so the copy shares no state with its source, and Clone
      // relies on this.
      startPos_ = other.startPos_;
      endPos_ = other.endPos_;
      chestLvId_ = other.chestLvId_;
      chestId_ = other.chestId_;
      chestLv_ = other.chestLv_;
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public static pb::MessageParser<LeagueRewardData> Parser { get { return _parser; } }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public static pbr::MessageDescriptor Descriptor {
      // The descriptor is looked up by a fixed position in the reflection list, so this index must
      // match the message's place in that list.
      get { return global::SelveNo.GameReflection.Descriptor.MessageTypes[118]; }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    pbr::MessageDescriptor pb::IMessage.Descriptor {
      get { return Descriptor; }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public LeagueRewardData Clone() {
      return new LeagueRewardData(this);
    }

    /// <summary>Field number for the "startPos" field.</summary>
    public const int StartPosFieldNumber = 1;
    private int startPos_;
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public int StartPos {
      get { return startPos_; }
      set {
        startPos_ = value;
      }
    }

    /// <summary>Field number for the "endPos" field.</summary>
    public const int EndPosFieldNumber = 2;
    private int endPos_;
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public int EndPos {
      get { return endPos_; }
      set {
        endPos_ = value;
      }
    }

    /// <summary>Field number for the "chestLvId" field.</summary>
    public const int ChestLvIdFieldNumber = 3;
    private uint chestLvId_;
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public uint ChestLvId {
      get { return chestLvId_; }
      set {
        chestLvId_ = value;
      }
    }

    /// <summary>Field number for the "chestId" field.</summary>
    public const int ChestIdFieldNumber = 4;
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

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public override bool Equals(object other) {
      // A null, or an object of any other type, becomes null through the as cast and so compares
      // unequal.
      return Equals(other as LeagueRewardData);
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public bool Equals(LeagueRewardData other) {
      if (ReferenceEquals(other, null)) {
        return false;
      }
      if (ReferenceEquals(other, this)) {
        return true;
      }
      // Compares field by field and returns false at the first difference.
      if (StartPos != other.StartPos) return false;
      if (EndPos != other.EndPos) return false;
      if (ChestLvId != other.ChestLvId) return false;
      if (ChestId != other.ChestId) return false;
      if (ChestLv != other.ChestLv) return false;
      return true;
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public override int GetHashCode() {
      // Starts from 1 and XORs in the hash of each nonzero field. Zero fields leave the hash
      // unchanged, so equal instances always hash equal.
      int hash = 1;
      if (StartPos != 0) hash ^= StartPos.GetHashCode();
      if (EndPos != 0) hash ^= EndPos.GetHashCode();
      if (ChestLvId != 0) hash ^= ChestLvId.GetHashCode();
      if (ChestId != 0) hash ^= ChestId.GetHashCode();
      if (ChestLv != 0) hash ^= ChestLv.GetHashCode();
      return hash;
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public override string ToString() {
      // Gives the JSON diagnostic form, in which fields at zero are left out.
      return pb::JsonFormatter.ToDiagnosticString(this);
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public void WriteTo(pb::CodedOutputStream output) {
      if (StartPos != 0) {
        // Each tag is the field number shifted left three bits, joined with wire type 0 (varint).
        // Field 1 gives 8, field 2 gives 16, and so on up to field 5, which gives 40. Fields are
        // written in field-number order.
        output.WriteRawTag(8);
        output.WriteInt32(StartPos);
      }
      if (EndPos != 0) {
        output.WriteRawTag(16);
        output.WriteInt32(EndPos);
      }
      if (ChestLvId != 0) {
        output.WriteRawTag(24);
        output.WriteUInt32(ChestLvId);
      }
      if (ChestId != 0) {
        output.WriteRawTag(32);
        output.WriteUInt32(ChestId);
      }
      if (ChestLv != 0) {
        output.WriteRawTag(40);
        output.WriteInt32(ChestLv);
      }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public int CalculateSize() {
      // Each present field costs one tag byte plus its varint length. For example, StartPos 300
      // needs two varint bytes and adds 3, while a negative int32 is sign-extended to ten bytes
      // and adds 11.
      int size = 0;
      if (StartPos != 0) {
        size += 1 + pb::CodedOutputStream.ComputeInt32Size(StartPos);
      }
      if (EndPos != 0) {
        size += 1 + pb::CodedOutputStream.ComputeInt32Size(EndPos);
      }
      if (ChestLvId != 0) {
        size += 1 + pb::CodedOutputStream.ComputeUInt32Size(ChestLvId);
      }
      if (ChestId != 0) {
        size += 1 + pb::CodedOutputStream.ComputeUInt32Size(ChestId);
      }
      if (ChestLv != 0) {
        size += 1 + pb::CodedOutputStream.ComputeInt32Size(ChestLv);
      }
      return size;
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public void MergeFrom(LeagueRewardData other) {
      // A null source leaves this instance unchanged.
      if (other == null) {
        return;
      }
      // Only nonzero values overwrite, so merging can never reset a field back to zero.
      if (other.StartPos != 0) {
        StartPos = other.StartPos;
      }
      if (other.EndPos != 0) {
        EndPos = other.EndPos;
      }
      if (other.ChestLvId != 0) {
        ChestLvId = other.ChestLvId;
      }
      if (other.ChestId != 0) {
        ChestId = other.ChestId;
      }
      if (other.ChestLv != 0) {
        ChestLv = other.ChestLv;
      }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public void MergeFrom(pb::CodedInputStream input) {
      uint tag;
      // ReadTag returns 0 at the end of the input, which ends the loop.
      while ((tag = input.ReadTag()) != 0) {
        switch(tag) {
          default:
            // Unknown tags are skipped and not kept, including known field numbers that arrive
            // with another wire type.
            input.SkipLastField();
            break;
          case 8: {
            // If a field appears more than once in the input, the last value read wins.
            StartPos = input.ReadInt32();
            break;
          }
          case 16: {
            EndPos = input.ReadInt32();
            break;
          }
          case 24: {
            ChestLvId = input.ReadUInt32();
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
        }
      }
    }

  }

  #endregion

}

#endregion Designer generated code
