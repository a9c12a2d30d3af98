/*
 * Defines the two parameter messages nested inside the shot and goalkeeping commands.
 * SShootingParams holds three float scalars, a bool and a repeated float Direction.
 * SGKeepingParams holds three repeated float lists, a bool and a uint32 Delay. Repeated floats are
 * written packed (one tag, a length varint, then four bytes per value), but input is accepted
 * packed or one value per tag. The command messages call Clone, MergeFrom, CalculateSize and
 * WriteTo on these types, so a change to field numbers or codecs here changes the nested bytes of
 * both commands.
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
    /// No length is enforced on Direction: any count, including zero, is accepted and round-trips.
    /// </summary>
    public sealed class SShootingParams : pb::IMessage<SShootingParams> {
        private static readonly pb::MessageParser<SShootingParams> _parser = new pb::MessageParser<SShootingParams>(() => new SShootingParams());

        [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
        public static pb::MessageParser<SShootingParams> Parser { get { return _parser; } }

        [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
        public static pbr::MessageDescriptor Descriptor {
            // Index 1 in the GameCore descriptor message list; it must match the message order
            // there.
            get { return global::SelveNo.GameCoreReflection.Descriptor.MessageTypes[1]; }
        }

        [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
        pbr::MessageDescriptor pb::IMessage.Descriptor {
            get { return Descriptor; }
        }

        [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
        public SShootingParams() {
        }

        [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
        public SShootingParams(SShootingParams other) : this() {
          // direction_ is cloned into a fresh list, replacing the empty one from its initializer,
          // so copy and source can be edited independently.
          speed_ = other.speed_;
          direction_ = other.direction_.Clone();
          rotSpeed_ = other.rotSpeed_;
          collisionScale_ = other.collisionScale_;
          isSpoonBall_ = other.isSpoonBall_;
        }

        [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
        public SShootingParams Clone() {
          return new SShootingParams(this);
        }

        /// <summary>Field number for the "speed" field.</summary>
        public const int SpeedFieldNumber = 1;
        /// <summary>
        /// Field 1, tag 13 (1 &lt;&lt; 3 | 5, fixed 32-bit), so it always costs four payload bytes
        /// whatever the value.
        /// </summary>
        private float speed_;
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
        public float Speed {
          get { return speed_; }
          set {
            speed_ = value;
          }
        }

        /// <summary>Field number for the "direction" field.</summary>
        public const int DirectionFieldNumber = 2;
        /// <summary>
        /// The codec carries tag 18 (2 &lt;&lt; 3 | 2, length-delimited). This is what makes
        /// RepeatedField.WriteTo emit Direction packed.
        /// </summary>
        private static readonly pb::FieldCodec<float> _repeated_direction_codec
            = pb::FieldCodec.ForFloat(18);
        /// <summary>
        /// The list is readonly and exposed only through a getter, so it is never null and callers
        /// change its contents in place instead of replacing it.
        /// </summary>
        private readonly pbc::RepeatedField<float> direction_ = new pbc::RepeatedField<float>();
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
        public pbc::RepeatedField<float> Direction {
          get { return direction_; }
        }

        /// <summary>Field number for the "rotSpeed" field.</summary>
        public const int RotSpeedFieldNumber = 3;
        /// <summary>
        /// Field 3, fixed 32-bit under tag 29 (3 &lt;&lt; 3 | 5).
        /// </summary>
        private float rotSpeed_;
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
        public float RotSpeed {
          get { return rotSpeed_; }
          set {
            rotSpeed_ = value;
          }
        }

        /// <summary>Field number for the "collisionScale" field.</summary>
        public const int CollisionScaleFieldNumber = 4;
        /// <summary>
        /// Field 4, fixed 32-bit under tag 37 (4 &lt;&lt; 3 | 5).
        /// </summary>
        private float collisionScale_;
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
        public float CollisionScale {
          get { return collisionScale_; }
          set {
            collisionScale_ = value;
          }
        }

        /// <summary>Field number for the "isSpoonBall" field.</summary>
        public const int IsSpoonBallFieldNumber = 5;
        /// <summary>
        /// Field 5, varint under tag 40 (5 &lt;&lt; 3 | 0).
        /// </summary>
        private bool isSpoonBall_;
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
        public bool IsSpoonBall {
          get { return isSpoonBall_; }
          set {
            isSpoonBall_ = value;
          }
        }

        [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
        public override bool Equals(object other) {
          return Equals(other as SShootingParams);
        }

        [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
        public bool Equals(SShootingParams other) {
          if (ReferenceEquals(other, null)) {
            return false;
          }
          if (ReferenceEquals(other, this)) {
            return true;
          }
          // Floats are compared with !=, so -0.0 and 0.0 count as equal. Direction must match
          // element by element in the same order.
          if (Speed != other.Speed) return false;
          if(!direction_.Equals(other.direction_)) return false;
          if (RotSpeed != other.RotSpeed) return false;
          if (CollisionScale != other.CollisionScale) return false;
          if (IsSpoonBall != other.IsSpoonBall) return false;
          return true;
        }

        [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
        public override int GetHashCode() {
          int hash = 1;
          if (Speed != 0F) hash ^= Speed.GetHashCode();
          // Direction is always mixed in, even when empty, since its hash is computed from its
          // elements.
          hash ^= direction_.GetHashCode();
          if (RotSpeed != 0F) hash ^= RotSpeed.GetHashCode();
          if (CollisionScale != 0F) hash ^= CollisionScale.GetHashCode();
          if (IsSpoonBall != false) hash ^= IsSpoonBall.GetHashCode();
          return hash;
        }

        [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
        public override string ToString() {
          return pb::JsonFormatter.ToDiagnosticString(this);
        }

        [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
        public void WriteTo(pb::CodedOutputStream output) {
          // Values comparing equal to 0F, including -0.0, are skipped and read back as 0.
          if (Speed != 0F) {
            output.WriteRawTag(13);
            output.WriteFloat(Speed);
          }
          // Writes nothing for an empty list. Otherwise it writes tag 18, the byte length and the
          // values, so three floats take 1 + 1 + 12 = 14 bytes.
          direction_.WriteTo(output, _repeated_direction_codec);
          if (RotSpeed != 0F) {
            output.WriteRawTag(29);
            output.WriteFloat(RotSpeed);
          }
          if (CollisionScale != 0F) {
            output.WriteRawTag(37);
            output.WriteFloat(CollisionScale);
          }
          if (IsSpoonBall != false) {
            output.WriteRawTag(40);
            output.WriteBool(IsSpoonBall);
          }
        }

        [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
        public int CalculateSize() {
          int size = 0;
          if (Speed != 0F) {
            // One tag byte plus a fixed four-byte float; the float's value does not change the
            // size.
            size += 1 + 4;
          }
          // Example: Speed = 1, Direction of three floats and IsSpoonBall = true give 5 + 14 + 2 =
          // 21 bytes in total.
          size += direction_.CalculateSize(_repeated_direction_codec);
          if (RotSpeed != 0F) {
            size += 1 + 4;
          }
          if (CollisionScale != 0F) {
            size += 1 + 4;
          }
          if (IsSpoonBall != false) {
            size += 1 + 1;
          }
          return size;
        }

        [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
        public void MergeFrom(SShootingParams other) {
          if (other == null) {
            return;
          }
          if (other.Speed != 0F) {
            Speed = other.Speed;
          }
          // Direction is appended rather than replaced: merging [3] into [1, 2] gives [1, 2, 3].
          // Scalars overwrite only when non-zero or true.
          direction_.Add(other.direction_);
          if (other.RotSpeed != 0F) {
            RotSpeed = other.RotSpeed;
          }
          if (other.CollisionScale != 0F) {
            CollisionScale = other.CollisionScale;
          }
          if (other.IsSpoonBall != false) {
            IsSpoonBall = other.IsSpoonBall;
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
              case 13: {
                Speed = input.ReadFloat();
                break;
              }
              // Tag 18 is the packed form and tag 21 (2 << 3 | 5) a single unpacked float. Both
              // append to Direction, so either encoding from a sender parses to the same list.
              case 18:
              case 21: {
                direction_.AddEntriesFrom(input, _repeated_direction_codec);
                break;
              }
              case 29: {
                RotSpeed = input.ReadFloat();
                break;
              }
              case 37: {
                CollisionScale = input.ReadFloat();
                break;
              }
              case 40: {
                IsSpoonBall = input.ReadBool();
                break;
              }
            }
          }
        }

      }

    /// <summary>
    /// Goalkeeping parameters. The three float lists have no enforced length and may be empty, and
    /// Delay is unsigned.
    /// </summary>
    public sealed class SGKeepingParams : pb::IMessage<SGKeepingParams> {
        private static readonly pb::MessageParser<SGKeepingParams> _parser = new pb::MessageParser<SGKeepingParams>(() => new SGKeepingParams());

        [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
        public static pb::MessageParser<SGKeepingParams> Parser { get { return _parser; } }

        [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
        public static pbr::MessageDescriptor Descriptor {
            // Index 2 in the GameCore descriptor message list; it must match the order there.
            get { return global::SelveNo.GameCoreReflection.Descriptor.MessageTypes[2]; }
        }

        [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
        pbr::MessageDescriptor pb::IMessage.Descriptor {
            get { return Descriptor; }
        }

        [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
        public SGKeepingParams() {
        }

        [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
        public SGKeepingParams(SGKeepingParams other) : this() {
          // All three lists are cloned, so the copy owns separate Velocity, Direction and Touch
          // contents.
          velocity_ = other.velocity_.Clone();
          direction_ = other.direction_.Clone();
          touch_ = other.touch_.Clone();
          isShortJump_ = other.isShortJump_;
          delay_ = other.delay_;
        }

        [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
        public SGKeepingParams Clone() {
          return new SGKeepingParams(this);
        }

        /// <summary>Field number for the "velocity" field.</summary>
        public const int VelocityFieldNumber = 1;
        /// <summary>
        /// Tag 10 (1 &lt;&lt; 3 | 2) makes Velocity packed on output.
        /// </summary>
        private static readonly pb::FieldCodec<float> _repeated_velocity_codec
            = pb::FieldCodec.ForFloat(10);
        private readonly pbc::RepeatedField<float> velocity_ = new pbc::RepeatedField<float>();
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
        public pbc::RepeatedField<float> Velocity {
          get { return velocity_; }
        }

        /// <summary>Field number for the "direction" field.</summary>
        public const int DirectionFieldNumber = 2;
        /// <summary>
        /// Tag 18 (2 &lt;&lt; 3 | 2) makes Direction packed on output.
        /// </summary>
        private static readonly pb::FieldCodec<float> _repeated_direction_codec
            = pb::FieldCodec.ForFloat(18);
        private readonly pbc::RepeatedField<float> direction_ = new pbc::RepeatedField<float>();
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
        public pbc::RepeatedField<float> Direction {
          get { return direction_; }
        }

        /// <summary>Field number for the "touch" field.</summary>
        public const int TouchFieldNumber = 3;
        /// <summary>
        /// Tag 26 (3 &lt;&lt; 3 | 2) makes Touch packed on output.
        /// </summary>
        private static readonly pb::FieldCodec<float> _repeated_touch_codec
            = pb::FieldCodec.ForFloat(26);
        private readonly pbc::RepeatedField<float> touch_ = new pbc::RepeatedField<float>();
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
        public pbc::RepeatedField<float> Touch {
          get { return touch_; }
        }

        /// <summary>Field number for the "isShortJump" field.</summary>
        public const int IsShortJumpFieldNumber = 4;
        /// <summary>
        /// Field 4, varint under tag 32 (4 &lt;&lt; 3 | 0).
        /// </summary>
        private bool isShortJump_;
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
        public bool IsShortJump {
          get { return isShortJump_; }
          set {
            isShortJump_ = value;
          }
        }

        /// <summary>Field number for the "delay" field.</summary>
        public const int DelayFieldNumber = 5;
        /// <summary>
        /// Field 5, uint32 varint under tag 40. Values up to 127 take one byte and 300 takes two.
        /// </summary>
        private uint delay_;
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
        public uint Delay {
          get { return delay_; }
          set {
            delay_ = value;
          }
        }

        [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
        public override bool Equals(object other) {
          return Equals(other as SGKeepingParams);
        }

        [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
        public bool Equals(SGKeepingParams other) {
          if (ReferenceEquals(other, null)) {
            return false;
          }
          if (ReferenceEquals(other, this)) {
            return true;
          }
          // Each list must match in length and in element order; a list holding the same values in
          // another order is not equal.
          if(!velocity_.Equals(other.velocity_)) return false;
          if(!direction_.Equals(other.direction_)) return false;
          if(!touch_.Equals(other.touch_)) return false;
          if (IsShortJump != other.IsShortJump) return false;
          if (Delay != other.Delay) return false;
          return true;
        }

        [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
        public override int GetHashCode() {
          int hash = 1;
          // All three lists are always mixed in, while the scalars are added only when
          // non-default.
          hash ^= velocity_.GetHashCode();
          hash ^= direction_.GetHashCode();
          hash ^= touch_.GetHashCode();
          if (IsShortJump != false) hash ^= IsShortJump.GetHashCode();
          if (Delay != 0) hash ^= Delay.GetHashCode();
          return hash;
        }

        [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
        public override string ToString() {
          return pb::JsonFormatter.ToDiagnosticString(this);
        }

        [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
        public void WriteTo(pb::CodedOutputStream output) {
          // Empty lists write nothing. The order is fields 1, 2, 3, then 4 and 5.
          velocity_.WriteTo(output, _repeated_velocity_codec);
          direction_.WriteTo(output, _repeated_direction_codec);
          touch_.WriteTo(output, _repeated_touch_codec);
          if (IsShortJump != false) {
            output.WriteRawTag(32);
            output.WriteBool(IsShortJump);
          }
          if (Delay != 0) {
            output.WriteRawTag(40);
            output.WriteUInt32(Delay);
          }
        }

        [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
        public int CalculateSize() {
          int size = 0;
          // Example: Velocity of three floats costs 1 + 1 + 12 = 14 bytes, and Delay = 300 adds 1
          // + 2 = 3.
          size += velocity_.CalculateSize(_repeated_velocity_codec);
          size += direction_.CalculateSize(_repeated_direction_codec);
          size += touch_.CalculateSize(_repeated_touch_codec);
          if (IsShortJump != false) {
            size += 1 + 1;
          }
          if (Delay != 0) {
            size += 1 + pb::CodedOutputStream.ComputeUInt32Size(Delay);
          }
          return size;
        }

        [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
        public void MergeFrom(SGKeepingParams other) {
          if (other == null) {
            return;
          }
          // All three lists append other's elements to this one's, so merging a message into
          // itself doubles every list. IsShortJump and Delay overwrite only when true or non-zero.
          velocity_.Add(other.velocity_);
          direction_.Add(other.direction_);
          touch_.Add(other.touch_);
          if (other.IsShortJump != false) {
            IsShortJump = other.IsShortJump;
          }
          if (other.Delay != 0) {
            Delay = other.Delay;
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
              // Tag 10 is packed and tag 13 (1 << 3 | 5) a lone float; both append to Velocity.
              case 10:
              case 13: {
                velocity_.AddEntriesFrom(input, _repeated_velocity_codec);
                break;
              }
              // Tags 18 and 21 are the packed and lone-float forms of Direction.
              case 18:
              case 21: {
                direction_.AddEntriesFrom(input, _repeated_direction_codec);
                break;
              }
              // Tags 26 and 29 are the packed and lone-float forms of Touch.
              case 26:
              case 29: {
                touch_.AddEntriesFrom(input, _repeated_touch_codec);
                break;
              }
              case 32: {
                IsShortJump = input.ReadBool();
                break;
              }
              // ReadUInt32 overwrites Delay, so if field 5 appears twice, the last value wins.
              case 40: {
                Delay = input.ReadUInt32();
                break;
              }
            }
          }
        }

      }

    #endregion

}

#endregion Designer generated code
