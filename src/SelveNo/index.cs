/*
 * Defines a protobuf message that carries a success flag and an optional nested LeagueGroupMsg,
 * plus a reflection holder that builds a file descriptor for a set of client message types.
 * LeagueSettledMsg writes field 1 as a bool and field 2 as a length-delimited LeagueGroupMsg, each
 * only when it is not the default, and reads them back through MergeFrom(CodedInputStream). Its
 * static Parser uses that method. Its Descriptor comes from GameReflection, not from
 * GameClientReflection. GameClientReflection decodes an embedded serialized descriptor once, in
 * its static constructor, and binds it to CLR types and parsers.
 */
using pb = global::Google.Protobuf;
using pbr = global::Google.Protobuf.Reflection;

namespace SelveNo {
  /// <summary>
  /// Ties this message type to the OpLeagueSettled opcode value of OPCODE_GAME.
  /// </summary>
  [global::echoserver.Attributes.MessageId(global::OPCODE_GAME.OpLeagueSettled)]
  public sealed class LeagueSettledMsg : pb::IMessage<LeagueSettledMsg> {
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public LeagueSettledMsg() {
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public LeagueSettledMsg(LeagueSettledMsg other) : this() {
      succeeded_ = other.succeeded_;
      Group = other.group_ != null ? other.Group.Clone() : null;
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public static pb::MessageParser<LeagueSettledMsg> Parser { get { return _parser; } }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public static pbr::MessageDescriptor Descriptor {
      // Looked up by position, so this depends on the order of message types inside
      // GameReflection's descriptor.
      get { return global::SelveNo.GameReflection.Descriptor.MessageTypes[122]; }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    pbr::MessageDescriptor pb::IMessage.Descriptor {
      get { return Descriptor; }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public LeagueSettledMsg Clone() {
      return new LeagueSettledMsg(this);
    }

    /// <summary>Field number for the "succeeded" field.</summary>
    public const int SucceededFieldNumber = 1;
    private bool succeeded_;

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public bool Succeeded {
      get { return succeeded_; }
      set {
        succeeded_ = value;
      }
    }

    /// <summary>Field number for the "group" field.</summary>
    public const int GroupFieldNumber = 2;
    private global::SelveNo.LeagueGroupMsg group_;

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public global::SelveNo.LeagueGroupMsg Group {
      get { return group_; }
      set {
        group_ = value;
      }
    }

    /// <summary>
    /// Any object that is not a LeagueSettledMsg becomes null through the as cast, and the typed
    /// overload returns false for it.
    /// </summary>
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public override bool Equals(object other) {
      return Equals(other as LeagueSettledMsg);
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public bool Equals(LeagueSettledMsg other) {
      if (ReferenceEquals(other, null)) {
        return false;
      }
      if (ReferenceEquals(other, this)) {
        return true;
      }
      if (Succeeded != other.Succeeded) return false;
      // object.Equals treats two null groups as equal and one null as unequal before it calls
      // LeagueGroupMsg's own Equals.
      if (!object.Equals(Group, other.Group)) return false;
      return true;
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public override int GetHashCode() {
      // Fields at their default, false or null, leave the hash at 1. Equal messages therefore hash
      // alike, which matches Equals.
      int hash = 1;
      if (Succeeded != false) hash ^= Succeeded.GetHashCode();
      if (group_ != null) hash ^= Group.GetHashCode();
      return hash;
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public override string ToString() {
      return pb::JsonFormatter.ToDiagnosticString(this);
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public void WriteTo(pb::CodedOutputStream output) {
      // Proto3 style: a false flag is not written at all. A reader then sees the field as absent,
      // which decodes as false.
      if (Succeeded != false) {
        // Tag 8 is field 1 shifted left by 3 with wire type 0 (varint).
        output.WriteRawTag(8);
        output.WriteBool(Succeeded);
      }
      if (group_ != null) {
        // Tag 18 is (2 << 3) | 2, meaning field 2 with wire type 2 (length-delimited).
        // WriteMessage emits the length prefix and then the body.
        output.WriteRawTag(18);
        output.WriteMessage(Group);
      }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public int CalculateSize() {
      int size = 0;
      if (Succeeded != false) {
        // One byte for tag 8 plus one byte for the bool varint, 2 in total. This must stay in step
        // with WriteTo.
        size += 1 + 1;
      }
      if (group_ != null) {
        // One tag byte plus ComputeMessageSize, which counts the group's length prefix together
        // with its body.
        size += 1 + pb::CodedOutputStream.ComputeMessageSize(Group);
      }
      return size;
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public void MergeFrom(LeagueSettledMsg other) {
      if (other == null) {
        return;
      }
      // A false in other cannot reset a true here, because false is the unset default and is
      // skipped.
      if (other.Succeeded != false) {
        Succeeded = other.Succeeded;
      }
      if (other.group_ != null) {
        // Group is merged field by field into any group already present instead of being replaced.
        // A missing group is created empty first.
        if (group_ == null) {
          group_ = new global::SelveNo.LeagueGroupMsg();
        }
        Group.MergeFrom(other.Group);
      }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public void MergeFrom(pb::CodedInputStream input) {
      uint tag;
      // ReadTag returns 0 at the end of input, which ends the loop.
      while ((tag = input.ReadTag()) != 0) {
      switch(tag) {
          default:
            // Unknown tags are skipped and are not kept, so re-serializing drops them.
            input.SkipLastField();
            break;
          case 8: {
            Succeeded = input.ReadBool();
            break;
          }
          case 18: {
            // If tag 18 appears more than once, each occurrence is merged into the same group
            // instance.
            if (group_ == null) {
              group_ = new global::SelveNo.LeagueGroupMsg();
            }
            input.ReadMessage(group_);
            break;
          }
        }
      }
    }
    /// <summary>
    /// The parser creates an empty message for each parse and then fills it through
    /// MergeFrom(CodedInputStream).
    /// </summary>
    private static readonly pb::MessageParser<LeagueSettledMsg> _parser = new pb::MessageParser<LeagueSettledMsg>(() => new LeagueSettledMsg());
  }

  /// <summary>
  /// Holds the descriptor for the client messages that are listed below. Reading Descriptor runs
  /// the static constructor first.
  /// </summary>
  public static class GameClientReflection {
    private static pbr::FileDescriptor descriptor;
    static GameClientReflection() {
      byte[] descriptorData = global::System.Convert.FromBase64String(
          string.Concat(
            "ChBnYW1lQ2xpZW50LnByb3RvEghwazJwcm90bxoZZ29vZ2xlL3Byb3RvYnVm",
            "L2FueS5wcm90bxoTbWVzc2FnZWRlZmluZS5wcm90byJVChRCYWxsQ29sbGlk",
            "ZUluc2lkZU1zZxIcCgN3aG8YASABKA4yDy5wazJwcm90by5FdHlwZRINCgV3",
            "aGVyZRgCIAEoCRIQCghIaXRQb2ludBgDIAMoAiJEChJCYWxsQ29sbGlkZUVk",
            "Z2VNc2cSHAoDd2hvGAEgASgOMg8ucGsycHJvdG8uRXR5cGUSEAoISGl0UG9p",
            "bnQYAiADKAIiEAoOU2hvb3RlcldhaXRNc2ciEAoOQmFsbFNob290ZWRNc2ci",
            "EAoOQ2xvc2VUb0dvYWxNc2ciEgoQS2VlcGVyUmVzZXRlZE1zZyIkChJTaG9v",
            "dGVyU3RhcnRSdW5Nc2cSDgoGcmVwbGF5GAEgASgIIhMKEVNob290ZXJXYWl0",
            "aW5nTXNnIh8KC0JhbGxHb2FsTXNnEhAKCEhpdFBvaW50GAEgAygCIhYKFFJl",
            "Y2lldmVQbGF5ZXJwcm9maWxlIqYBCg5DbGllbnRJbm5lck1zZxIyCgVwYXJh",
            "cxgBIAMoCzIjLnBrMnByb3RvLkNsaWVudElubmVyTXNnLlBhcmFzRW50cnkS",
            "HAoGb3Bjb2RlGAIgASgOMgwuT1BDT0RFX0dBTUUaQgoKUGFyYXNFbnRyeRIL",
            "CgNrZXkYASABKAkSIwoFdmFsdWUYAiABKAsyFC5nb29nbGUucHJvdG9idWYu",
            "QW55OgI4ASraAQoFRXR5cGUSCAoETk9ORRAAEgcKA0FsbBABEgkKBUNvdXJ0",
            "EAISCAoEQmFsbBADEggKBEdvYWwQBBIMCghNeVBsYXllchAFEg0KCU9wcFBs",
            "YXllchAGEg8KC1BsYXllcldhbGwxEAcSDwoLUGxheWVyV2FsbDIQCBIPCgtQ",
            "bGF5ZXJXYWxsMxAJEg8KC1BsYXllcldhbGw0EAoSDwoLUGxheWVyV2FsbDUQ",
            "CxINCglUaHJvd0l0ZW0QDBIKCgZUb21hdG8QDRIICgRGYW4xEA4SCAoERmFu",
            "MhAPKkIKB1RlY0FyZWESCAoETGVmdBAAEgsKB0xlZnRUb3AQARIHCgNUb3AQ",
            "AhIMCghSaWdodFRvcBADEgkKBVJpZ2h0EARCAkgDYgZwcm90bzM="));
      // Builds the descriptor with the Any and Messagedefine descriptors as dependencies. It binds
      // the two enums and eleven message types to their parsers and property names, in the order
      // the serialized descriptor declares them. ClientInnerMsg gets one nested type entry with no
      // CLR class of its own.
      descriptor = pbr::FileDescriptor.FromGeneratedCode(descriptorData,
          new pbr::FileDescriptor[] { global::Google.Protobuf.WellKnownTypes.AnyReflection.Descriptor, global::MessagedefineReflection.Descriptor, },
          new pbr::GeneratedClrTypeInfo(new[] {typeof(global::SelveNo.Etype), typeof(global::SelveNo.TecArea), }, new pbr::GeneratedClrTypeInfo[] {
            new pbr::GeneratedClrTypeInfo(typeof(global::SelveNo.BallCollideInsideMsg), global::SelveNo.BallCollideInsideMsg.Parser, new[]{ "Who", "Where", "HitPoint" }, null, null, null),
            new pbr::GeneratedClrTypeInfo(typeof(global::SelveNo.BallCollideEdgeMsg), global::SelveNo.BallCollideEdgeMsg.Parser, new[]{ "Who", "HitPoint" }, null, null, null),
            new pbr::GeneratedClrTypeInfo(typeof(global::SelveNo.ShooterWaitMsg), global::SelveNo.ShooterWaitMsg.Parser, null, null, null, null),
            new pbr::GeneratedClrTypeInfo(typeof(global::SelveNo.BallShootedMsg), global::SelveNo.BallShootedMsg.Parser, null, null, null, null),
            new pbr::GeneratedClrTypeInfo(typeof(global::SelveNo.CloseToGoalMsg), global::SelveNo.CloseToGoalMsg.Parser, null, null, null, null),
            new pbr::GeneratedClrTypeInfo(typeof(global::SelveNo.KeeperResetedMsg), global::SelveNo.KeeperResetedMsg.Parser, null, null, null, null),
            new pbr::GeneratedClrTypeInfo(typeof(global::SelveNo.ShooterStartRunMsg), global::SelveNo.ShooterStartRunMsg.Parser, new[]{ "Replay" }, null, null, null),
            new pbr::GeneratedClrTypeInfo(typeof(global::SelveNo.ShooterWaitingMsg), global::SelveNo.ShooterWaitingMsg.Parser, null, null, null, null),
            new pbr::GeneratedClrTypeInfo(typeof(global::SelveNo.BallGoalMsg), global::SelveNo.BallGoalMsg.Parser, new[]{ "HitPoint" }, null, null, null),
            new pbr::GeneratedClrTypeInfo(typeof(global::SelveNo.RecievePlayerprofile), global::SelveNo.RecievePlayerprofile.Parser, null, null, null, null),
            new pbr::GeneratedClrTypeInfo(typeof(global::SelveNo.ClientInnerMsg), global::SelveNo.ClientInnerMsg.Parser, new[]{ "Paras", "Opcode" }, null, null, new pbr::GeneratedClrTypeInfo[] { null, })
          }));
    }

    /// <summary>
    /// Set once by the static constructor and never reassigned.
    /// </summary>
    public static pbr::FileDescriptor Descriptor {
      get { return descriptor; }
    }
  }
}
