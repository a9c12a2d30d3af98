/*
 * Defines two protobuf message classes for game commands. One carries a shot: a bool flag plus an
 * SShootingParams sub-message. The other carries a goalkeeping action: a string plus an
 * SGKeepingParams sub-message. Both also carry two int32 fields numbered 5 and 6. Each class is
 * sized by CalculateSize, written by WriteTo, read back through Parser or
 * MergeFrom(CodedInputStream), and copied through Clone, which deep-copies the sub-message. Fields
 * at their default (false, 0, empty string or null) are never put on the wire, so a receiver
 * cannot tell an unset field from one set to its default.
 */
#pragma warning disable 1591, 0612, 3021
#region Designer generated code

using pb = global::Google.Protobuf;
using pbc = global::Google.Protobuf.Collections;
using pbr = global::Google.Protobuf.Reflection;
using scg = global::System.Collections.Generic;
namespace SelveNo {

    #region Messages
    /// <summary>
    /// The MessageId attribute ties this class to the OpSyncShootingCmd opcode value; that id is
    /// separate from the protobuf field numbers used inside the message body.
    /// </summary>
    [global::echoserver.Attributes.MessageId(OPCODE_GAME.OpSyncShootingCmd)]
    public sealed class SyncShootingCmdMsg : pb::IMessage<SyncShootingCmdMsg>, IGameCoreMessage, IAutoBackMessage {
        /// <summary>
        /// One parser is shared per type. Its factory makes an empty instance that
        /// MergeFrom(CodedInputStream) then fills, so Parser.ParseFrom on a byte buffer yields a
        /// fully decoded message.
        /// </summary>
        private static readonly pb::MessageParser<SyncShootingCmdMsg> _parser = new pb::MessageParser<SyncShootingCmdMsg>(() => new SyncShootingCmdMsg());
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
        public static pb::MessageParser<SyncShootingCmdMsg> Parser { get { return _parser; } }

        [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
        public static pbr::MessageDescriptor Descriptor {
            // Index 3 is this message's position in the GameCore descriptor's message list. It
            // must stay in step with that order, or reflection and ToString would describe the
            // wrong message type.
            get { return global::SelveNo.GameCoreReflection.Descriptor.MessageTypes[3]; }
        }

        [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
        pbr::MessageDescriptor pb::IMessage.Descriptor {
            get { return Descriptor; }
        }

        [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
        public SyncShootingCmdMsg() {
        }

        [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
        public SyncShootingCmdMsg(SyncShootingCmdMsg other) : this() {
          // Scalars are copied by value and BallParams is cloned, so the copy never shares the
          // nested message with the source. A null BallParams stays null.
          failed_ = other.failed_;
          BallParams = other.ballParams_ != null ? other.BallParams.Clone() : null;
          deltaTimeBaseRound_ = other.deltaTimeBaseRound_;
          deltaTimeBaseShoot_ = other.deltaTimeBaseShoot_;
        }

        [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
        public SyncShootingCmdMsg Clone() {
          return new SyncShootingCmdMsg(this);
        }

        /// <summary>Field number for the "failed" field.</summary>
        public const int FailedFieldNumber = 1;
        /// <summary>
        /// Field 1, written as a varint under tag 8 (1 &lt;&lt; 3 | 0).
        /// </summary>
        private bool failed_;
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
        public bool Failed {
          get { return failed_; }
          set {
            failed_ = value;
          }
        }

        /// <summary>Field number for the "ballParams" field.</summary>
        public const int BallParamsFieldNumber = 2;
        /// <summary>
        /// Field 2, an embedded message written under tag 18 (2 &lt;&lt; 3 | 2, length-delimited).
        /// Null means absent, and the setter accepts null, which drops the field from the output.
        /// </summary>
        private global::SelveNo.SShootingParams ballParams_;
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
        public global::SelveNo.SShootingParams BallParams {
          get { return ballParams_; }
          set {
            ballParams_ = value;
          }
        }

        /// <summary>Field number for the "deltaTimeBaseRound" field.</summary>
        public const int DeltaTimeBaseRoundFieldNumber = 5;
        /// <summary>
        /// Field 5 is a varint under tag 40 (5 &lt;&lt; 3 | 0). This class has no fields 3 or 4, so
        /// any such tags fall to the default branch in MergeFrom and are skipped.
        /// </summary>
        private int deltaTimeBaseRound_;
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
        public int DeltaTimeBaseRound {
          get { return deltaTimeBaseRound_; }
          set {
            deltaTimeBaseRound_ = value;
          }
        }

        /// <summary>Field number for the "deltaTimeBaseShoot" field.</summary>
        public const int DeltaTimeBaseShootFieldNumber = 6;
        /// <summary>
        /// Field 6 is a varint under tag 48 (6 &lt;&lt; 3 | 0).
        /// </summary>
        private int deltaTimeBaseShoot_;
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
        public int DeltaTimeBaseShoot {
          get { return deltaTimeBaseShoot_; }
          set {
            deltaTimeBaseShoot_ = value;
          }
        }

        [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
        public override bool Equals(object other) {
          return Equals(other as SyncShootingCmdMsg);
        }

        /// <summary>
        /// BallParams goes through object.Equals, so two nulls match, null against non-null does
        /// not, and otherwise SShootingParams.Equals compares the nested values.
        /// </summary>
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
        public bool Equals(SyncShootingCmdMsg other) {
          if (ReferenceEquals(other, null)) {
            return false;
          }
          if (ReferenceEquals(other, this)) {
            return true;
          }
          if (Failed != other.Failed) return false;
          if (!object.Equals(BallParams, other.BallParams)) return false;
          if (DeltaTimeBaseRound != other.DeltaTimeBaseRound) return false;
          if (DeltaTimeBaseShoot != other.DeltaTimeBaseShoot) return false;
          return true;
        }

        [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
        public override int GetHashCode() {
          // Starts at 1 and XORs in only non-default fields, so a message with every field at its
          // default hashes to 1. Equal messages therefore always get equal hashes.
          int hash = 1;
          if (Failed != false) hash ^= Failed.GetHashCode();
          if (ballParams_ != null) hash ^= BallParams.GetHashCode();
          if (DeltaTimeBaseRound != 0) hash ^= DeltaTimeBaseRound.GetHashCode();
          if (DeltaTimeBaseShoot != 0) hash ^= DeltaTimeBaseShoot.GetHashCode();
          return hash;
        }

        [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
        public override string ToString() {
          return pb::JsonFormatter.ToDiagnosticString(this);
        }

        /// <summary>
        /// Fields go out in ascending field number, each preceded by its tag byte. Example: Failed
        /// = true and DeltaTimeBaseRound = 3, all else default, gives the four bytes 08 01 28 03.
        /// </summary>
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
        public void WriteTo(pb::CodedOutputStream output) {
          if (Failed != false) {
            output.WriteRawTag(8);
            output.WriteBool(Failed);
          }
          if (ballParams_ != null) {
            output.WriteRawTag(18);
            output.WriteMessage(BallParams);
          }
          if (DeltaTimeBaseRound != 0) {
            output.WriteRawTag(40);
            output.WriteInt32(DeltaTimeBaseRound);
          }
          if (DeltaTimeBaseShoot != 0) {
            output.WriteRawTag(48);
            output.WriteInt32(DeltaTimeBaseShoot);
          }
        }

        [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
        public int CalculateSize() {
          // Must match WriteTo byte for byte: one tag byte plus payload per present field. A bool
          // costs one byte, and ComputeMessageSize includes the nested length prefix. A negative
          // int32 is sign-extended to a ten-byte varint, so DeltaTimeBaseRound = -1 adds 11 bytes.
          int size = 0;
          if (Failed != false) {
            size += 1 + 1;
          }
          if (ballParams_ != null) {
            size += 1 + pb::CodedOutputStream.ComputeMessageSize(BallParams);
          }
          if (DeltaTimeBaseRound != 0) {
            size += 1 + pb::CodedOutputStream.ComputeInt32Size(DeltaTimeBaseRound);
          }
          if (DeltaTimeBaseShoot != 0) {
            size += 1 + pb::CodedOutputStream.ComputeInt32Size(DeltaTimeBaseShoot);
          }
          return size;
        }

        [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
        public void MergeFrom(SyncShootingCmdMsg other) {
          // Merging from null is a no-op.
          if (other == null) {
            return;
          }
          // Only non-default values overwrite, so a false or 0 in other never clears a value
          // already set here.
          if (other.Failed != false) {
            Failed = other.Failed;
          }
          // The nested message is merged into the existing one rather than replaced, creating an
          // empty instance first when this side has none.
          if (other.ballParams_ != null) {
            if (ballParams_ == null) {
              ballParams_ = new global::SelveNo.SShootingParams();
            }
            BallParams.MergeFrom(other.BallParams);
          }
          if (other.DeltaTimeBaseRound != 0) {
            DeltaTimeBaseRound = other.DeltaTimeBaseRound;
          }
          if (other.DeltaTimeBaseShoot != 0) {
            DeltaTimeBaseShoot = other.DeltaTimeBaseShoot;
          }
        }

        [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
        public void MergeFrom(pb::CodedInputStream input) {
          uint tag;
          // Loops until ReadTag returns 0, at the end of the input or of the enclosing length
          // limit when parsed as a nested message. Tags not listed are skipped and their data
          // discarded, so it is not written back out later.
          while ((tag = input.ReadTag()) != 0) {
            switch(tag) {
              default:
                input.SkipLastField();
                break;
              // A repeated field-1 entry simply overwrites, so the last value in the stream wins.
              case 8: {
                Failed = input.ReadBool();
                break;
              }
              // A second occurrence of field 2 is merged into the instance already read instead of
              // replacing it, following the protobuf rule for embedded messages.
              case 18: {
                if (ballParams_ == null) {
                  ballParams_ = new global::SelveNo.SShootingParams();
                }
                input.ReadMessage(ballParams_);
                break;
              }
              case 40: {
                DeltaTimeBaseRound = input.ReadInt32();
                break;
              }
              case 48: {
                DeltaTimeBaseShoot = input.ReadInt32();
                break;
              }
            }
          }
        }

      }

    /// <summary>
    /// Same layout and wire rules as the shooting command, tied to OpSyncGkeepingCmd. Here field 1
    /// is a string and field 2 carries SGKeepingParams.
    /// </summary>
    [global::echoserver.Attributes.MessageId(OPCODE_GAME.OpSyncGkeepingCmd)]
    public sealed class SyncGKeepingCmdMsg : pb::IMessage<SyncGKeepingCmdMsg>, IGameCoreMessage, IAutoBackMessage {
        private static readonly pb::MessageParser<SyncGKeepingCmdMsg> _parser = new pb::MessageParser<SyncGKeepingCmdMsg>(() => new SyncGKeepingCmdMsg());
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
        public static pb::MessageParser<SyncGKeepingCmdMsg> Parser { get { return _parser; } }

        [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
        public static pbr::MessageDescriptor Descriptor {
            // Index 4 in the same GameCore descriptor message list; it must track that order.
            get { return global::SelveNo.GameCoreReflection.Descriptor.MessageTypes[4]; }
        }

        [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
        pbr::MessageDescriptor pb::IMessage.Descriptor {
            get { return Descriptor; }
        }

        [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
        public SyncGKeepingCmdMsg() {
        }

        [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
        public SyncGKeepingCmdMsg(SyncGKeepingCmdMsg other) : this() {
          // Strings are immutable, so sharing params_ by reference is enough; KeepParams is cloned
          // so the nested lists are not shared.
          params_ = other.params_;
          KeepParams = other.keepParams_ != null ? other.KeepParams.Clone() : null;
          deltaTimeBaseRound_ = other.deltaTimeBaseRound_;
          deltaTimeBaseShoot_ = other.deltaTimeBaseShoot_;
        }

        [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
        public SyncGKeepingCmdMsg Clone() {
          return new SyncGKeepingCmdMsg(this);
        }

        /// <summary>Field number for the "params" field.</summary>
        public const int ParamsFieldNumber = 1;
        /// <summary>
        /// Starts as an empty string, and the setter's CheckNotNull throws ArgumentNullException on
        /// null. Params is therefore never null, which lets Params.Length be read below without a
        /// null check. It is written under tag 10 (1 &lt;&lt; 3 | 2).
        /// </summary>
        private string params_ = "";
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
        public string Params {
          get { return params_; }
          set {
            params_ = pb::ProtoPreconditions.CheckNotNull(value, "value");
          }
        }

        /// <summary>Field number for the "keepParams" field.</summary>
        public const int KeepParamsFieldNumber = 2;
        private global::SelveNo.SGKeepingParams keepParams_;
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
        public global::SelveNo.SGKeepingParams KeepParams {
          get { return keepParams_; }
          set {
            keepParams_ = value;
          }
        }

        /// <summary>Field number for the "deltaTimeBaseRound" field.</summary>
        public const int DeltaTimeBaseRoundFieldNumber = 5;
        private int deltaTimeBaseRound_;
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
        public int DeltaTimeBaseRound {
          get { return deltaTimeBaseRound_; }
          set {
            deltaTimeBaseRound_ = value;
          }
        }

        /// <summary>Field number for the "deltaTimeBaseShoot" field.</summary>
        public const int DeltaTimeBaseShootFieldNumber = 6;
        private int deltaTimeBaseShoot_;
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
        public int DeltaTimeBaseShoot {
          get { return deltaTimeBaseShoot_; }
          set {
            deltaTimeBaseShoot_ = value;
          }
        }

        [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
        public override bool Equals(object other) {
          return Equals(other as SyncGKeepingCmdMsg);
        }

        [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
        public bool Equals(SyncGKeepingCmdMsg other) {
          if (ReferenceEquals(other, null)) {
            return false;
          }
          if (ReferenceEquals(other, this)) {
            return true;
          }
          // Ordinal string comparison through the == operator; an empty string on both sides
          // counts as equal.
          if (Params != other.Params) return false;
          if (!object.Equals(KeepParams, other.KeepParams)) return false;
          if (DeltaTimeBaseRound != other.DeltaTimeBaseRound) return false;
          if (DeltaTimeBaseShoot != other.DeltaTimeBaseShoot) return false;
          return true;
        }

        [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
        public override int GetHashCode() {
          int hash = 1;
          // Only a non-empty Params contributes, matching WriteTo, where an empty string is not
          // written at all.
          if (Params.Length != 0) hash ^= Params.GetHashCode();
          if (keepParams_ != null) hash ^= KeepParams.GetHashCode();
          if (DeltaTimeBaseRound != 0) hash ^= DeltaTimeBaseRound.GetHashCode();
          if (DeltaTimeBaseShoot != 0) hash ^= DeltaTimeBaseShoot.GetHashCode();
          return hash;
        }

        [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
        public override string ToString() {
          return pb::JsonFormatter.ToDiagnosticString(this);
        }

        [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
        public void WriteTo(pb::CodedOutputStream output) {
          // The string is written as a length varint followed by its UTF-8 bytes.
          if (Params.Length != 0) {
            output.WriteRawTag(10);
            output.WriteString(Params);
          }
          if (keepParams_ != null) {
            output.WriteRawTag(18);
            output.WriteMessage(KeepParams);
          }
          if (DeltaTimeBaseRound != 0) {
            output.WriteRawTag(40);
            output.WriteInt32(DeltaTimeBaseRound);
          }
          if (DeltaTimeBaseShoot != 0) {
            output.WriteRawTag(48);
            output.WriteInt32(DeltaTimeBaseShoot);
          }
        }

        [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
        public int CalculateSize() {
          int size = 0;
          // ComputeStringSize counts the length varint plus the UTF-8 byte count. Example: "ab"
          // gives 1 + 2 = 3, plus the tag byte makes 4.
          if (Params.Length != 0) {
            size += 1 + pb::CodedOutputStream.ComputeStringSize(Params);
          }
          if (keepParams_ != null) {
            size += 1 + pb::CodedOutputStream.ComputeMessageSize(KeepParams);
          }
          if (DeltaTimeBaseRound != 0) {
            size += 1 + pb::CodedOutputStream.ComputeInt32Size(DeltaTimeBaseRound);
          }
          if (DeltaTimeBaseShoot != 0) {
            size += 1 + pb::CodedOutputStream.ComputeInt32Size(DeltaTimeBaseShoot);
          }
          return size;
        }

        [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
        public void MergeFrom(SyncGKeepingCmdMsg other) {
          if (other == null) {
            return;
          }
          // An empty Params in other leaves this one unchanged. Assigning through the property
          // keeps the non-null rule.
          if (other.Params.Length != 0) {
            Params = other.Params;
          }
          if (other.keepParams_ != null) {
            if (keepParams_ == null) {
              keepParams_ = new global::SelveNo.SGKeepingParams();
            }
            KeepParams.MergeFrom(other.KeepParams);
          }
          if (other.DeltaTimeBaseRound != 0) {
            DeltaTimeBaseRound = other.DeltaTimeBaseRound;
          }
          if (other.DeltaTimeBaseShoot != 0) {
            DeltaTimeBaseShoot = other.DeltaTimeBaseShoot;
          }
        }

        [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
        public void MergeFrom(pb::CodedInputStream input) {
          uint tag;
          while ((tag = input.ReadTag()) != 0) {
            switch(tag) {
              default:
                input.SkipLastField();
                break;
              // ReadString replaces any earlier value, so the last occurrence wins.
              case 10: {
                Params = input.ReadString();
                break;
              }
              // As with the shooting command, repeated field-2 data is merged into one
              // SGKeepingParams instance.
              case 18: {
                if (keepParams_ == null) {
                  keepParams_ = new global::SelveNo.SGKeepingParams();
                }
                input.ReadMessage(keepParams_);
                break;
              }
              case 40: {
                DeltaTimeBaseRound = input.ReadInt32();
                break;
              }
              case 48: {
                DeltaTimeBaseShoot = input.ReadInt32();
                break;
              }
            }
          }
        }

      }

    #endregion

}

#endregion Designer generated code
