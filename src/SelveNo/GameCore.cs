/*
 * Builds the protobuf reflection descriptor for gameCore.proto and defines MsgVector3, a message
 * of three floats that serializes itself through explicit tag handling. The GameCoreReflection
 * static constructor decodes the embedded descriptor bytes once. It then binds each listed CLR
 * type to its parser and its property names, in order, so MsgVector3.Descriptor can take the first
 * message type from that file. In MsgVector3, WriteTo, CalculateSize, GetHashCode and both
 * MergeFrom overloads all treat a coordinate equal to zero as unset. As a result, an all-zero
 * vector serializes to zero bytes and parses back as all zeros.
 */
#pragma warning disable 1591, 0612, 3021
#region Designer generated code

using pb = global::Google.Protobuf;
using pbc = global::Google.Protobuf.Collections;
using pbr = global::Google.Protobuf.Reflection;
using scg = global::System.Collections.Generic;
namespace SelveNo {

  /// <summary>Holder for reflection information generated from gameCore.proto</summary>
  public static class GameCoreReflection {

    #region Descriptor
    /// <summary>File descriptor for gameCore.proto</summary>
    public static pbr::FileDescriptor Descriptor {
      // Reading this property triggers the static constructor first, so callers get the built
      // descriptor rather than an unassigned field.
      get { return descriptor; }
    }
    /// <summary>
    /// Assigned exactly once, by the static constructor, and then shared by the Descriptor property
    /// of every message type in this file.
    /// </summary>
    private static pbr::FileDescriptor descriptor;

    /// <summary>
    /// The runtime runs this once, before the first access to any static member of the class, so
    /// the decoding work is paid a single time.
    /// </summary>
    static GameCoreReflection() {
      // The pieces are concatenated before Base64 decoding, so where the string is split has no
      // meaning and the pieces must stay in this order.
      byte[] descriptorData = global::System.Convert.FromBase64String(
          string.Concat(
            "Cg5nYW1lQ29yZS5wcm90bxIIcGsycHJvdG8iLQoKTXNnVmVjdG9yMxIJCgF4",
            "GAEgASgCEgkKAXkYAiABKAISCQoBehgDIAEoAiJyCg9TU2hvb3RpbmdQYXJh",
            "bXMSDQoFc3BlZWQYASABKAISEQoJZGlyZWN0aW9uGAIgAygCEhAKCHJvdFNw",
            "ZWVkGAMgASgCEhYKDmNvbGxpc2lvblNjYWxlGAQgASgCEhMKC2lzU3Bvb25C",
            "YWxsGAUgASgIImkKD1NHS2VlcGluZ1BhcmFtcxIQCgh2ZWxvY2l0eRgBIAMo",
            "AhIRCglkaXJlY3Rpb24YAiADKAISDQoFdG91Y2gYAyADKAISEwoLaXNTaG9y",
            "dEp1bXAYBCABKAgSDQoFZGVsYXkYBSABKA0iiwEKElN5bmNTaG9vdGluZ0Nt",
            "ZE1zZxIOCgZmYWlsZWQYASABKAgSLQoKYmFsbFBhcmFtcxgCIAEoCzIZLnBr",
            "MnByb3RvLlNTaG9vdGluZ1BhcmFtcxIaChJkZWx0YVRpbWVCYXNlUm91bmQY",
            "BSABKAUSGgoSZGVsdGFUaW1lQmFzZVNob290GAYgASgFIosBChJTeW5jR0tl",
            "ZXBpbmdDbWRNc2cSDgoGcGFyYW1zGAEgASgJEi0KCmtlZXBQYXJhbXMYAiAB",
            "KAsyGS5wazJwcm90by5TR0tlZXBpbmdQYXJhbXMSGgoSZGVsdGFUaW1lQmFz",
            "ZVJvdW5kGAUgASgFEhoKEmRlbHRhVGltZUJhc2VTaG9vdBgGIAEoBSKbAQoP",
            "U2VsZWN0ZWRJdGVtTXNnEhQKDGJhbGxfaXRlbV9pZBgBIAEoDRIWCg5nbG92",
            "ZXNfaXRlbV9pZBgCIAEoDRIRCglzdWNjZWVkZWQYAyABKAgSGgoSZGVsdGFU",
            "aW1lQmFzZVJvdW5kGAQgASgFEhoKEmRlbHRhVGltZUJhc2VTaG9vdBgFIAEo",
            "BRIPCgdpc0Zha2VkGAYgASgIIuQBChBTeW5jTW92aW5nQ21kTXNnEjcKCWRp",
            "cmVjdGlvbhgCIAEoDjIkLnBrMnByb3RvLlN5bmNNb3ZpbmdDbWRNc2cuRGly",
            "ZWN0aW9uEioKDG5vd0tlZXBlclBvcxgDIAEoCzIULnBrMnByb3RvLk1zZ1Zl",
            "Y3RvcjMSEQoJc3RlcENvdW50GAQgASgNEhoKEmRlbHRhVGltZUJhc2VSb3Vu",
            "ZBgFIAEoBRIaChJkZWx0YVRpbWVCYXNlU2hvb3QYBiABKAUiIAoJRGlyZWN0",
            "aW9uEggKBExlZnQQABIJCgVSaWdodBABImwKC1VzZVNraWxsTXNnEhAKCHNr",
            "aWxsX2lkGAEgASgFEhMKC3NraWxsX2xldmVsGAIgASgFEhoKEmRlbHRhVGlt",
            "ZUJhc2VSb3VuZBgDIAEoBRIaChJkZWx0YVRpbWVCYXNlU2hvb3QYBCABKAUi",
            "hAEKDUtlZXBlckp1bXBNc2cSLAoJa2VlcFBhcmFzGAEgASgLMhkucGsycHJv",
            "dG8uU0dLZWVwaW5nUGFyYW1zEg0KBXNjYWxlGAIgASgCEhoKEmRlbHRhVGlt",
            "ZUJhc2VSb3VuZBgDIAEoBRIaChJkZWx0YVRpbWVCYXNlU2hvb3QYBCABKAUi",
            "ZgoIRW1vamlNc2cSIgoFZW1vamkYASABKA4yEy5wazJwcm90by5FbW9qaVR5",
            "cGUSGgoSZGVsdGFUaW1lQmFzZVJvdW5kGAIgASgFEhoKEmRlbHRhVGltZUJh",
            "c2VTaG9vdBgDIAEoBSrYAQoJRW1vamlUeXBlEgoKBkVtb2ppMRAAEgoKBkVt",
            "b2ppMhABEgoKBkVtb2ppMxACEgoKBkVtb2ppNBADEgoKBkVtb2ppNRAEEgoK",
            "BkVtb2ppNhAFEgoKBkVtb2ppNxAGEgoKBkVtb2ppOBAHEgoKBkVtb2ppORAI",
            "EgsKB0Vtb2ppMTAQCRIMCghFbW90ZXh0MRAKEgwKCEVtb3RleHQyEAsSDAoI",
            "RW1vdGV4dDMQDBIMCghFbW90ZXh0NBANEgwKCEVtb3RleHQ1EA4SDAoIRW1v",
            "dGV4dDYQD0ICSANiBnByb3RvMw=="));
      // The empty array means this file has no dependencies. EmojiType is registered as the
      // file-level enum. Each message's property-name list must follow its field order in the
      // descriptor. The trailing nulls mean no oneof groups or nested messages, and only
      // SyncMovingCmdMsg also registers a nested enum (Direction).
      descriptor = pbr::FileDescriptor.FromGeneratedCode(descriptorData,
          new pbr::FileDescriptor[] { },
          new pbr::GeneratedClrTypeInfo(new[] {typeof(global::SelveNo.EmojiType), }, new pbr::GeneratedClrTypeInfo[] {
            new pbr::GeneratedClrTypeInfo(typeof(global::SelveNo.MsgVector3), global::SelveNo.MsgVector3.Parser, new[]{ "X", "Y", "Z" }, null, null, null),
            new pbr::GeneratedClrTypeInfo(typeof(global::SelveNo.SShootingParams), global::SelveNo.SShootingParams.Parser, new[]{ "Speed", "Direction", "RotSpeed", "CollisionScale", "IsSpoonBall" }, null, null, null),
            new pbr::GeneratedClrTypeInfo(typeof(global::SelveNo.SGKeepingParams), global::SelveNo.SGKeepingParams.Parser, new[]{ "Velocity", "Direction", "Touch", "IsShortJump", "Delay" }, null, null, null),
            new pbr::GeneratedClrTypeInfo(typeof(global::SelveNo.SyncShootingCmdMsg), global::SelveNo.SyncShootingCmdMsg.Parser, new[]{ "Failed", "BallParams", "DeltaTimeBaseRound", "DeltaTimeBaseShoot" }, null, null, null),
            new pbr::GeneratedClrTypeInfo(typeof(global::SelveNo.SyncGKeepingCmdMsg), global::SelveNo.SyncGKeepingCmdMsg.Parser, new[]{ "Params", "KeepParams", "DeltaTimeBaseRound", "DeltaTimeBaseShoot" }, null, null, null),
            new pbr::GeneratedClrTypeInfo(typeof(global::SelveNo.SelectedItemMsg), global::SelveNo.SelectedItemMsg.Parser, new[]{ "BallItemId", "GlovesItemId", "Succeeded", "DeltaTimeBaseRound", "DeltaTimeBaseShoot", "IsFaked" }, null, null, null),
            new pbr::GeneratedClrTypeInfo(typeof(global::SelveNo.SyncMovingCmdMsg), global::SelveNo.SyncMovingCmdMsg.Parser, new[]{ "Direction", "NowKeeperPos", "StepCount", "DeltaTimeBaseRound", "DeltaTimeBaseShoot" }, null, new[]{typeof(global::SelveNo.SyncMovingCmdMsg.Types.Direction)}, null),
            new pbr::GeneratedClrTypeInfo(typeof(global::SelveNo.UseSkillMsg), global::SelveNo.UseSkillMsg.Parser, new[]{ "SkillId", "SkillLevel", "DeltaTimeBaseRound", "DeltaTimeBaseShoot" }, null, null, null),
            new pbr::GeneratedClrTypeInfo(typeof(global::SelveNo.KeeperJumpMsg), global::SelveNo.KeeperJumpMsg.Parser, new[]{ "KeepParas", "Scale", "DeltaTimeBaseRound", "DeltaTimeBaseShoot" }, null, null, null),
            new pbr::GeneratedClrTypeInfo(typeof(global::SelveNo.EmojiMsg), global::SelveNo.EmojiMsg.Parser, new[]{ "Emoji", "DeltaTimeBaseRound", "DeltaTimeBaseShoot" }, null, null, null)
          }));
    }
    #endregion
  }
  #region Messages
  public sealed class MsgVector3 : pb::IMessage<MsgVector3> {
    /// <summary>
    /// The factory yields an empty instance, which the parser then fills through
    /// MergeFrom(CodedInputStream).
    /// </summary>
    private static readonly pb::MessageParser<MsgVector3> _parser = new pb::MessageParser<MsgVector3>(() => new MsgVector3());
    public static pb::MessageParser<MsgVector3> Parser { get { return _parser; } }

    public static pbr::MessageDescriptor Descriptor {
      // Index 0 corresponds to the first entry in the GeneratedClrTypeInfo list built in the
      // static constructor.
      get { return global::SelveNo.GameCoreReflection.Descriptor.MessageTypes[0]; }
    }

    pbr::MessageDescriptor pb::IMessage.Descriptor {
      get { return Descriptor; }
    }

    public MsgVector3() { }

    /// <summary>
    /// The copy constructor copies all three floats, so the result of Clone shares no state with
    /// the source.
    /// </summary>
    public MsgVector3(MsgVector3 other) : this() {
      x_ = other.x_;
      y_ = other.y_;
      z_ = other.z_;
    }

    public MsgVector3 Clone() {
      return new MsgVector3(this);
    }

    /// <summary>Field number for the "x" field.</summary>
    public const int XFieldNumber = 1;
    private float x_;
    public float X {
      get { return x_; }
      set {
        x_ = value;
      }
    }

    /// <summary>Field number for the "y" field.</summary>
    public const int YFieldNumber = 2;
    private float y_;
    public float Y {
      get { return y_; }
      set {
        y_ = value;
      }
    }

    /// <summary>Field number for the "z" field.</summary>
    public const int ZFieldNumber = 3;
    private float z_;
    public float Z {
      get { return z_; }
      set {
        z_ = value;
      }
    }

    public override bool Equals(object other) {
      return Equals(other as MsgVector3);
    }

    public bool Equals(MsgVector3 other) {
      if (ReferenceEquals(other, null)) {
        return false;
      }
      if (ReferenceEquals(other, this)) {
        return true;
      }
      // Uses exact float comparison, with no tolerance, so vectors that differ in the last bit are
      // unequal.
      if (X != other.X) return false;
      if (Y != other.Y) return false;
      if (Z != other.Z) return false;
      return true;
    }

    public override int GetHashCode() {
      // Starts at 1 and skips zero coordinates, so an all-zero vector hashes to 1. Equal vectors
      // always hash alike because the same fields contribute.
      int hash = 1;
      if (X != 0F) hash ^= X.GetHashCode();
      if (Y != 0F) hash ^= Y.GetHashCode();
      if (Z != 0F) hash ^= Z.GetHashCode();
      return hash;
    }

    public override string ToString() {
      return pb::JsonFormatter.ToDiagnosticString(this);
    }

    public void WriteTo(pb::CodedOutputStream output) {
      // Tag 13 is (1 << 3) | 5, meaning field 1 with the fixed32 wire type, and 21 and 29 are
      // fields 2 and 3. Negative zero compares equal to 0F, so it is not written and reads back as
      // positive zero.
      if (X != 0F) {
        output.WriteRawTag(13);
        output.WriteFloat(X);
      }
      if (Y != 0F) {
        output.WriteRawTag(21);
        output.WriteFloat(Y);
      }
      if (Z != 0F) {
        output.WriteRawTag(29);
        output.WriteFloat(Z);
      }
    }

    public int CalculateSize() {
      int size = 0;
      if (X != 0F) {
        // One tag byte plus four fixed32 bytes per set coordinate, so a vector with all three
        // non-zero needs 15 bytes.
        size += 1 + 4;
      }
      if (Y != 0F) {
        size += 1 + 4;
      }
      if (Z != 0F) {
        size += 1 + 4;
      }
      return size;
    }

    public void MergeFrom(MsgVector3 other) {
      if (other == null) {
        return;
      }
      // Only non-zero values overwrite. For example, merging {X=0, Y=2} into {X=5, Y=1} gives
      // {X=5, Y=2}.
      if (other.X != 0F) {
        X = other.X;
      }
      if (other.Y != 0F) {
        Y = other.Y;
      }
      if (other.Z != 0F) {
        Z = other.Z;
      }
    }

    public void MergeFrom(pb::CodedInputStream input) {
      uint tag;
      // ReadTag returns 0 at end of input, which ends the loop. Unknown tags are skipped rather
      // than rejected. A tag that repeats overwrites the earlier value, so the last occurrence
      // wins.
      while ((tag = input.ReadTag()) != 0) {
        switch(tag) {
          default:
            input.SkipLastField();
            break;
          case 13: {
            X = input.ReadFloat();
            break;
          }
          case 21: {
            Y = input.ReadFloat();
            break;
          }
          case 29: {
            Z = input.ReadFloat();
            break;
          }
        }
      }
    }
    
  }

  #endregion
}

#endregion Designer generated code
