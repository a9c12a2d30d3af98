/*
 * Defines a protobuf message with one bool field that says whether to wait for the next turn. A
 * value of false is the proto3 default, so it is neither written, hashed nor merged. A message
 * where the flag is false serializes to zero bytes, and a true one serializes to exactly two
 * bytes. Parsing goes through Parser, which calls MergeFrom on a fresh instance.
 */
#pragma warning disable 1591, 0612, 3021
#region Designer generated code

using pb = global::Google.Protobuf;
using pbc = global::Google.Protobuf.Collections;
using pbr = global::Google.Protobuf.Reflection;
using scg = global::System.Collections.Generic;
namespace SelveNo {
  [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
  [global::System.Runtime.CompilerServices.CompilerGeneratedAttribute()]
  [global::echoserver.Attributes.MessageId(OPCODE_GAME.OpWaitnextturn)]
  public sealed class WaitNextTurnMsg : pb::IMessage<WaitNextTurnMsg> {
    private static readonly pb::MessageParser<WaitNextTurnMsg> _parser = new pb::MessageParser<WaitNextTurnMsg>(() => new WaitNextTurnMsg());

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    public WaitNextTurnMsg() {
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    public WaitNextTurnMsg(WaitNextTurnMsg other) : this() {
      // Copying the single bool is the whole deep copy, since there are no reference fields.
      needWaitNextTurn_ = other.needWaitNextTurn_;
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    public static pb::MessageParser<WaitNextTurnMsg> Parser { get { return _parser; } }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    public static pbr::MessageDescriptor Descriptor {
      // Index 49 must match this message's position in the file descriptor's message list.
      get { return global::SelveNo.GameReflection.Descriptor.MessageTypes[49]; }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    pbr::MessageDescriptor pb::IMessage.Descriptor {
      get { return Descriptor; }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    public WaitNextTurnMsg Clone() {
      return new WaitNextTurnMsg(this);
    }

    /// <summary>Field number for the "needWaitNextTurn" field.</summary>
    public const int NeedWaitNextTurnFieldNumber = 1;
    private bool needWaitNextTurn_;
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    public bool NeedWaitNextTurn {
      get { return needWaitNextTurn_; }
      set {
        needWaitNextTurn_ = value;
      }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    public override bool Equals(object other) {
      return Equals(other as WaitNextTurnMsg);
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    public bool Equals(WaitNextTurnMsg other) {
      if (ReferenceEquals(other, null)) {
        return false;
      }
      if (ReferenceEquals(other, this)) {
        return true;
      }
      if (NeedWaitNextTurn != other.NeedWaitNextTurn) return false;
      return true;
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    public override int GetHashCode() {
      int hash = 1;
      // False adds nothing, so the hash of a default instance is 1.
      if (NeedWaitNextTurn != false) hash ^= NeedWaitNextTurn.GetHashCode();
      return hash;
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    public override string ToString() {
      return pb::JsonFormatter.ToDiagnosticString(this);
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    public void WriteTo(pb::CodedOutputStream output) {
      if (NeedWaitNextTurn != false) {
        // Tag 8 is field 1 as a varint; true is written as the single byte 1.
        output.WriteRawTag(8);
        output.WriteBool(NeedWaitNextTurn);
      }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    public int CalculateSize() {
      int size = 0;
      if (NeedWaitNextTurn != false) {
        // One tag byte plus one byte for the bool; a false flag makes the whole message 0 bytes.
        size += 1 + 1;
      }
      return size;
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    public void MergeFrom(WaitNextTurnMsg other) {
      if (other == null) {
        return;
      }
      // A false source cannot clear a true flag here, so merging only ever turns the flag on.
      if (other.NeedWaitNextTurn != false) {
        NeedWaitNextTurn = other.NeedWaitNextTurn;
      }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    public void MergeFrom(pb::CodedInputStream input) {
      uint tag;
      while ((tag = input.ReadTag()) != 0) {
      switch(tag) {
          default:
            // Unrecognized tags are skipped and discarded.
            input.SkipLastField();
            break;
          case 8: {
            // A later tag-8 entry overwrites an earlier one, so the last value on the wire wins.
            NeedWaitNextTurn = input.ReadBool();
            break;
          }
        }
      }
    }

  }
}

#endregion
