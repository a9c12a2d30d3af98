/*
 * Defines the protobuf message that carries two player ids and each player's list of per-round
 * bool results, using Google.Protobuf's wire format. Parser and the copy constructor create
 * instances, and WriteTo, CalculateSize and MergeFrom move the four fields to and from the wire.
 * Ids equal to 0 are treated as unset, so they are neither written nor merged. Merging appends to
 * the round lists, so the same instance can collect results over several merges. The class holds
 * no locks; callers must not mutate an instance while another thread serializes it.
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
  [global::echoserver.Attributes.MessageId(OPCODE_GAME.OpFightstate)]
  public sealed class FightStateMsg : pb::IMessage<FightStateMsg> {
    /// <summary>
    /// A single shared parser; each parse gets a fresh instance from the factory lambda.
    /// </summary>
    private static readonly pb::MessageParser<FightStateMsg> _parser = new pb::MessageParser<FightStateMsg>(() => new FightStateMsg());
    /// <summary>
    /// Tag 18 is field 2 with wire type 2, so the results are written packed into one
    /// length-delimited block.
    /// </summary>
    private static readonly pb::FieldCodec<bool> _repeated_player1RoundResults_codec
        = pb::FieldCodec.ForBool(18);
    /// <summary>
    /// Tag 34 is field 4 as a packed, length-delimited block.
    /// </summary>
    private static readonly pb::FieldCodec<bool> _repeated_player2RoundResults_codec
        = pb::FieldCodec.ForBool(34);

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    public FightStateMsg() {
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    public FightStateMsg(FightStateMsg other) : this() {
      pLayer1Id_ = other.pLayer1Id_;
      // The lists are cloned so the copy and the source never share a list; appending to one does
      // not change the other.
      player1RoundResults_ = other.player1RoundResults_.Clone();
      player2ID_ = other.player2ID_;
      player2RoundResults_ = other.player2RoundResults_.Clone();
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    public static pb::MessageParser<FightStateMsg> Parser { get { return _parser; } }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    public static pbr::MessageDescriptor Descriptor {
      // Index 48 must match this message's position in the file descriptor's message list, or
      // reflection and JSON output read the wrong schema.
      get { return global::SelveNo.GameReflection.Descriptor.MessageTypes[48]; }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    pbr::MessageDescriptor pb::IMessage.Descriptor {
      get { return Descriptor; }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    public FightStateMsg Clone() {
      return new FightStateMsg(this);
    }

    /// <summary>Field number for the "pLayer1ID" field.</summary>
    public const int PLayer1IdFieldNumber = 1;
    private uint pLayer1Id_;
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    public uint PLayer1Id {
      get { return pLayer1Id_; }
      set {
        pLayer1Id_ = value;
      }
    }

    /// <summary>Field number for the "player1RoundResults" field.</summary>
    public const int Player1RoundResultsFieldNumber = 2;
    private readonly pbc::RepeatedField<bool> player1RoundResults_ = new pbc::RepeatedField<bool>();
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    public pbc::RepeatedField<bool> Player1RoundResults {
      get { return player1RoundResults_; }
    }

    /// <summary>Field number for the "player2ID" field.</summary>
    public const int Player2IDFieldNumber = 3;
    private uint player2ID_;
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    public uint Player2ID {
      get { return player2ID_; }
      set {
        player2ID_ = value;
      }
    }

    /// <summary>Field number for the "player2RoundResults" field.</summary>
    public const int Player2RoundResultsFieldNumber = 4;
    private readonly pbc::RepeatedField<bool> player2RoundResults_ = new pbc::RepeatedField<bool>();
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    public pbc::RepeatedField<bool> Player2RoundResults {
      get { return player2RoundResults_; }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    public override bool Equals(object other) {
      // A non-FightStateMsg argument becomes null through `as`, so the typed overload returns
      // false for it.
      return Equals(other as FightStateMsg);
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    public bool Equals(FightStateMsg other) {
      if (ReferenceEquals(other, null)) {
        return false;
      }
      if (ReferenceEquals(other, this)) {
        return true;
      }
      if (PLayer1Id != other.PLayer1Id) return false;
      // RepeatedField equality compares the elements in order, so [true,false] and [false,true]
      // are not equal.
      if(!player1RoundResults_.Equals(other.player1RoundResults_)) return false;
      if (Player2ID != other.Player2ID) return false;
      if(!player2RoundResults_.Equals(other.player2RoundResults_)) return false;
      return true;
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    public override int GetHashCode() {
      // A 0 id adds nothing to the hash, and neither is written, so an unset id and an explicit 0
      // hash alike.
      int hash = 1;
      if (PLayer1Id != 0) hash ^= PLayer1Id.GetHashCode();
      hash ^= player1RoundResults_.GetHashCode();
      if (Player2ID != 0) hash ^= Player2ID.GetHashCode();
      hash ^= player2RoundResults_.GetHashCode();
      return hash;
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    public override string ToString() {
      return pb::JsonFormatter.ToDiagnosticString(this);
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    public void WriteTo(pb::CodedOutputStream output) {
      if (PLayer1Id != 0) {
        // Tag 8 is field 1 as a varint; with a 0 id nothing is written, which is the proto3
        // default.
        output.WriteRawTag(8);
        output.WriteUInt32(PLayer1Id);
      }
      player1RoundResults_.WriteTo(output, _repeated_player1RoundResults_codec);
      if (Player2ID != 0) {
        output.WriteRawTag(24);
        output.WriteUInt32(Player2ID);
      }
      player2RoundResults_.WriteTo(output, _repeated_player2RoundResults_codec);
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    public int CalculateSize() {
      int size = 0;
      if (PLayer1Id != 0) {
        // One byte for the tag plus the varint length; an id of 300 takes 1 + 2 = 3 bytes.
        size += 1 + pb::CodedOutputStream.ComputeUInt32Size(PLayer1Id);
      }
      size += player1RoundResults_.CalculateSize(_repeated_player1RoundResults_codec);
      if (Player2ID != 0) {
        size += 1 + pb::CodedOutputStream.ComputeUInt32Size(Player2ID);
      }
      size += player2RoundResults_.CalculateSize(_repeated_player2RoundResults_codec);
      return size;
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    public void MergeFrom(FightStateMsg other) {
      if (other == null) {
        return;
      }
      // A 0 id in the source never overwrites a set id here.
      if (other.PLayer1Id != 0) {
        PLayer1Id = other.PLayer1Id;
      }
      // Round results are appended rather than replaced: merging [true] into [false] gives [false,
      // true].
      player1RoundResults_.Add(other.player1RoundResults_);
      if (other.Player2ID != 0) {
        Player2ID = other.Player2ID;
      }
      player2RoundResults_.Add(other.player2RoundResults_);
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    public void MergeFrom(pb::CodedInputStream input) {
      uint tag;
      // ReadTag returns 0 at the end of the input, which ends the loop.
      while ((tag = input.ReadTag()) != 0) {
      switch(tag) {
          default:
            // Unknown fields are skipped and dropped, so they do not survive a round trip.
            input.SkipLastField();
            break;
          case 8: {
            PLayer1Id = input.ReadUInt32();
            break;
          }
          case 18:
          // Tag 16 accepts the unpacked form of field 2, one varint per element, while 18 accepts
          // the packed block; AddEntriesFrom handles both.
          case 16: {
            player1RoundResults_.AddEntriesFrom(input, _repeated_player1RoundResults_codec);
            break;
          }
          case 24: {
            Player2ID = input.ReadUInt32();
            break;
          }
          case 34:
          // Tag 32 is the unpacked form of field 4 and 34 the packed one.
          case 32: {
            player2RoundResults_.AddEntriesFrom(input, _repeated_player2RoundResults_codec);
            break;
          }
        }
      }
    }

  }
}

#endregion
