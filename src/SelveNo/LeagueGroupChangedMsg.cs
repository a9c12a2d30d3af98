/*
 * Carries a fan count together with an optional nested LeagueGroupMsg as a protobuf message,
 * marked with a message id attribute. Values become bytes through CalculateSize and WriteTo, and
 * come back through the static Parser, which builds an empty instance and fills it via
 * MergeFrom(CodedInputStream). A field left at zero or null is left out of the wire bytes, the
 * hash and merges, so a default value and an absent one cannot be told apart.
 */
using pb = global::Google.Protobuf;
using pbc = global::Google.Protobuf.Collections;
using pbr = global::Google.Protobuf.Reflection;
using scg = global::System.Collections.Generic;
#pragma warning disable 1591, 0612, 3021
namespace SelveNo {

  /// <summary>
  ///排名变更
  /// </summary>

  [echoserver.Attributes.MessageId(OPCODE_GAME.OpLeaguePlaceChanged)]
  [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
  public sealed class LeagueGroupChangedMsg : pb::IMessage<LeagueGroupChangedMsg> {
    /// <summary>
    /// Every caller shares this parser; its factory returns a fresh empty message each time, so
    /// parsing never reuses an existing instance.
    /// </summary>
    private static readonly pb::MessageParser<LeagueGroupChangedMsg> _parser = new pb::MessageParser<LeagueGroupChangedMsg>(() => new LeagueGroupChangedMsg());

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    public LeagueGroupChangedMsg() {
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    public LeagueGroupChangedMsg(LeagueGroupChangedMsg other) : this() {
      currentFans_ = other.currentFans_;
      // Group is taken through its Clone rather than by reference, so the two messages do not
      // share one LeagueGroupMsg object; a null group stays null.
      Group = other.group_ != null ? other.Group.Clone() : null;
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    public static pb::MessageParser<LeagueGroupChangedMsg> Parser { get { return _parser; } }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    public static pbr::MessageDescriptor Descriptor {
      get { return global::SelveNo.GameReflection.Descriptor.MessageTypes[121]; }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    pbr::MessageDescriptor pb::IMessage.Descriptor {
      get { return Descriptor; }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    public LeagueGroupChangedMsg Clone() {
      return new LeagueGroupChangedMsg(this);
    }

    /// <summary>Field number for the "currentFans" field.</summary>
    public const int CurrentFansFieldNumber = 1;
    private int currentFans_;
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    public int CurrentFans {
      get { return currentFans_; }
      set {
        currentFans_ = value;
      }
    }

    /// <summary>Field number for the "group" field.</summary>
    public const int GroupFieldNumber = 2;
    /// <summary>
    /// Null means no group. The setter accepts null, and the hashing, writing, sizing and merging
    /// code below checks for it before use.
    /// </summary>
    private global::SelveNo.LeagueGroupMsg group_;
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    public global::SelveNo.LeagueGroupMsg Group {
      get { return group_; }
      set {
        group_ = value;
      }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    public override bool Equals(object other) {
      return Equals(other as LeagueGroupChangedMsg);
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    public bool Equals(LeagueGroupChangedMsg other) {
      if (ReferenceEquals(other, null)) {
        return false;
      }
      if (ReferenceEquals(other, this)) {
        return true;
      }
      if (CurrentFans != other.CurrentFans) return false;
      // object.Equals counts two null groups as equal and otherwise defers to LeagueGroupMsg's own
      // Equals.
      if (!object.Equals(Group, other.Group)) return false;
      return true;
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    public override int GetHashCode() {
      int hash = 1;
      // Zero fans adds nothing to the hash, in line with WriteTo not sending zero.
      if (CurrentFans != 0) hash ^= CurrentFans.GetHashCode();
      if (group_ != null) hash ^= Group.GetHashCode();
      return hash;
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    public override string ToString() {
      return pb::JsonFormatter.ToDiagnosticString(this);
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    public void WriteTo(pb::CodedOutputStream output) {
      if (CurrentFans != 0) {
        // Tag 8 is field 1 with wire type 0 (varint): (1 << 3) | 0. A negative count is written as
        // a ten-byte varint.
        output.WriteRawTag(8);
        output.WriteInt32(CurrentFans);
      }
      if (group_ != null) {
        // Tag 18 is field 2 with wire type 2 (length-delimited): (2 << 3) | 2. WriteMessage
        // prefixes the nested bytes with their length.
        output.WriteRawTag(18);
        output.WriteMessage(Group);
      }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    public int CalculateSize() {
      int size = 0;
      if (CurrentFans != 0) {
        // This is one tag byte plus the varint, so 300 fans costs 1 + 2 = 3 bytes. The sum must
        // match what WriteTo emits.
        size += 1 + pb::CodedOutputStream.ComputeInt32Size(CurrentFans);
      }
      if (group_ != null) {
        size += 1 + pb::CodedOutputStream.ComputeMessageSize(Group);
      }
      return size;
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    public void MergeFrom(LeagueGroupChangedMsg other) {
      if (other == null) {
        return;
      }
      // A zero in other cannot clear a nonzero count here, because zero is treated as unset.
      if (other.CurrentFans != 0) {
        CurrentFans = other.CurrentFans;
      }
      if (other.group_ != null) {
        // An existing group is merged field by field rather than replaced; a new one is created
        // only when this side has none.
        if (group_ == null) {
          group_ = new global::SelveNo.LeagueGroupMsg();
        }
        Group.MergeFrom(other.Group);
      }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    public void MergeFrom(pb::CodedInputStream input) {
      uint tag;
      // ReadTag returns 0 at the end of input, which stops the loop. If field 1 appears twice, the
      // last value wins.
      while ((tag = input.ReadTag()) != 0) {
        switch(tag) {
          default:
            // Unknown tags are skipped and not kept, so writing the message out again drops them.
            input.SkipLastField();
            break;
          case 8: {
            CurrentFans = input.ReadInt32();
            break;
          }
          case 18: {
            if (group_ == null) {
              group_ = new global::SelveNo.LeagueGroupMsg();
            }
            // Repeated occurrences of field 2 merge into the same group object instead of
            // replacing it.
            input.ReadMessage(group_);
            break;
          }
        }
      }
    }

  }

}
