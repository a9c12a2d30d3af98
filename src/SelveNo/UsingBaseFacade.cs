/*
 * Holds a character's base facial and body appearance as seven unsigned numeric selections (skin
 * colour, hair decoration, eyes, eye decoration, mouth, beard, face tattoo) in a protobuf message.
 * Parser creates an empty instance and MergeFrom(CodedInputStream) fills it field by field.
 * WriteTo and CalculateSize both skip every field equal to 0, and they must stay in step so that
 * the precomputed size matches the output. Equals compares all seven values, GetHashCode mixes in
 * only the non-zero ones, and MergeFrom(UsingBaseFacade) copies only non-zero values, so 0 behaves
 * as "unset" everywhere.
 */
#pragma warning disable 1591, 0612, 3021
#region Designer generated code

using pb = global::Google.Protobuf;
using pbc = global::Google.Protobuf.Collections;
using pbr = global::Google.Protobuf.Reflection;
using scg = global::System.Collections.Generic;
namespace SelveNo {

  #region Messages
  public sealed class UsingBaseFacade : pb::IMessage<UsingBaseFacade> {
    /// <summary>
    /// Shared parser whose factory supplies an empty instance for MergeFrom to populate.
    /// </summary>
    private static readonly pb::MessageParser<UsingBaseFacade> _parser = new pb::MessageParser<UsingBaseFacade>(() => new UsingBaseFacade());
    public static pb::MessageParser<UsingBaseFacade> Parser { get { return _parser; } }

    public static pbr::MessageDescriptor Descriptor {
      // Metadata is taken from the GameReflection file descriptor by this message's index in its
      // message list; the index has to follow the message order there.
      get { return global::SelveNo.GameReflection.Descriptor.MessageTypes[39]; }
    }

    pbr::MessageDescriptor pb::IMessage.Descriptor {
      get { return Descriptor; }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public UsingBaseFacade() {
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public UsingBaseFacade(UsingBaseFacade other) : this() {
      // All seven fields are uint values, so copying them field by field produces a fully
      // independent instance for Clone.
      skinColor_ = other.skinColor_;
      hairDecorate_ = other.hairDecorate_;
      eyes_ = other.eyes_;
      eyesDecorate_ = other.eyesDecorate_;
      mouth_ = other.mouth_;
      beard_ = other.beard_;
      faceTattoo_ = other.faceTattoo_;
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public UsingBaseFacade Clone() {
      return new UsingBaseFacade(this);
    }

    /// <summary>Field number for the "SkinColor" field.</summary>
    public const int SkinColorFieldNumber = 1;
    /// <summary>
    /// A zero in any of these fields is the protobuf default: it is not written, not hashed, and
    /// not copied by the object MergeFrom.
    /// </summary>
    private uint skinColor_;
    public uint SkinColor {
      get { return skinColor_; }
      set { skinColor_ = value; }
    }

    /// <summary>Field number for the "HairDecorate" field.</summary>
    public const int HairDecorateFieldNumber = 2;
    private uint hairDecorate_;
    public uint HairDecorate {
      get { return hairDecorate_; }
      set { hairDecorate_ = value; }
    }

    /// <summary>Field number for the "Eyes" field.</summary>
    public const int EyesFieldNumber = 3;
    private uint eyes_;
    public uint Eyes {
      get { return eyes_; }
      set { eyes_ = value; }
    }

    /// <summary>Field number for the "EyesDecorate" field.</summary>
    public const int EyesDecorateFieldNumber = 4;
    private uint eyesDecorate_;
    public uint EyesDecorate {
      get { return eyesDecorate_; }
      set { eyesDecorate_ = value; }
    }

    /// <summary>Field number for the "Mouth" field.</summary>
    public const int MouthFieldNumber = 5;
    private uint mouth_;
    public uint Mouth {
      get { return mouth_; }
      set { mouth_ = value; }
    }

    /// <summary>Field number for the "Beard" field.</summary>
    public const int BeardFieldNumber = 6;
    private uint beard_;
    public uint Beard {
      get { return beard_; }
      set { beard_ = value; }
    }

    /// <summary>Field number for the "FaceTattoo" field.</summary>
    public const int FaceTattooFieldNumber = 7;
    private uint faceTattoo_;
    public uint FaceTattoo {
      get { return faceTattoo_; }
      set { faceTattoo_ = value; }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public override bool Equals(object other) {
      return Equals(other as UsingBaseFacade);
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public bool Equals(UsingBaseFacade other) {
      // Null, or a non-UsingBaseFacade passed through the object overload, is never equal; the
      // same reference is equal at once without comparing fields.
      if (ReferenceEquals(other, null)) {
        return false;
      }
      if (ReferenceEquals(other, this)) {
        return true;
      }
      if (SkinColor != other.SkinColor) return false;
      if (HairDecorate != other.HairDecorate) return false;
      if (Eyes != other.Eyes) return false;
      if (EyesDecorate != other.EyesDecorate) return false;
      if (Mouth != other.Mouth) return false;
      if (Beard != other.Beard) return false;
      if (FaceTattoo != other.FaceTattoo) return false;
      return true;
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public override int GetHashCode() {
      // Begins at 1 and XORs in each non-zero field's hash; an all-zero instance hashes to 1.
      int hash = 1;
      if (SkinColor != 0) hash ^= SkinColor.GetHashCode();
      if (HairDecorate != 0) hash ^= HairDecorate.GetHashCode();
      if (Eyes != 0) hash ^= Eyes.GetHashCode();
      if (EyesDecorate != 0) hash ^= EyesDecorate.GetHashCode();
      if (Mouth != 0) hash ^= Mouth.GetHashCode();
      if (Beard != 0) hash ^= Beard.GetHashCode();
      if (FaceTattoo != 0) hash ^= FaceTattoo.GetHashCode();
      return hash;
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public override string ToString() {
      return pb::JsonFormatter.ToDiagnosticString(this);
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public void WriteTo(pb::CodedOutputStream output) {
      // Tags are (field number << 3) with varint type 0, so fields 1 to 7 use tags 8, 16, 24, 32,
      // 40, 48 and 56.
      if (SkinColor != 0) {
        output.WriteRawTag(8);
        // WriteUInt32 emits a varint, for example 1 byte for 0 to 127 and 2 bytes for 128 to
        // 16383.
        output.WriteUInt32(SkinColor);
      }
      if (HairDecorate != 0) {
        output.WriteRawTag(16);
        output.WriteUInt32(HairDecorate);
      }
      if (Eyes != 0) {
        output.WriteRawTag(24);
        output.WriteUInt32(Eyes);
      }
      if (EyesDecorate != 0) {
        output.WriteRawTag(32);
        output.WriteUInt32(EyesDecorate);
      }
      if (Mouth != 0) {
        output.WriteRawTag(40);
        output.WriteUInt32(Mouth);
      }
      if (Beard != 0) {
        output.WriteRawTag(48);
        output.WriteUInt32(Beard);
      }
      if (FaceTattoo != 0) {
        output.WriteRawTag(56);
        output.WriteUInt32(FaceTattoo);
      }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public int CalculateSize() {
      // Each non-zero field costs 1 tag byte plus its varint length; for example SkinColor = 300
      // adds 1 + 2 = 3 bytes, and an all-zero message has size 0 and writes nothing.
      int size = 0;
      if (SkinColor != 0) {
        size += 1 + pb::CodedOutputStream.ComputeUInt32Size(SkinColor);
      }
      if (HairDecorate != 0) {
        size += 1 + pb::CodedOutputStream.ComputeUInt32Size(HairDecorate);
      }
      if (Eyes != 0) {
        size += 1 + pb::CodedOutputStream.ComputeUInt32Size(Eyes);
      }
      if (EyesDecorate != 0) {
        size += 1 + pb::CodedOutputStream.ComputeUInt32Size(EyesDecorate);
      }
      if (Mouth != 0) {
        size += 1 + pb::CodedOutputStream.ComputeUInt32Size(Mouth);
      }
      if (Beard != 0) {
        size += 1 + pb::CodedOutputStream.ComputeUInt32Size(Beard);
      }
      if (FaceTattoo != 0) {
        size += 1 + pb::CodedOutputStream.ComputeUInt32Size(FaceTattoo);
      }
      return size;
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public void MergeFrom(UsingBaseFacade other) {
      // A null source is ignored.
      if (other == null) {
        return;
      }
      // Only non-zero source values replace the current ones, so merging cannot clear a field back
      // to 0.
      if (other.SkinColor != 0) {
        SkinColor = other.SkinColor;
      }
      if (other.HairDecorate != 0) {
        HairDecorate = other.HairDecorate;
      }
      if (other.Eyes != 0) {
        Eyes = other.Eyes;
      }
      if (other.EyesDecorate != 0) {
        EyesDecorate = other.EyesDecorate;
      }
      if (other.Mouth != 0) {
        Mouth = other.Mouth;
      }
      if (other.Beard != 0) {
        Beard = other.Beard;
      }
      if (other.FaceTattoo != 0) {
        FaceTattoo = other.FaceTattoo;
      }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public void MergeFrom(pb::CodedInputStream input) {
      uint tag;
      // Reads until ReadTag returns 0 at the end of the input; repeated field numbers leave the
      // last value read.
      while ((tag = input.ReadTag()) != 0) {
        switch(tag) {
          default:
            // Unknown tags, or a known field number sent with a different wire type, are skipped
            // and discarded.
            input.SkipLastField();
            break;
          case 8: {
            SkinColor = input.ReadUInt32();
            break;
          }
          case 16: {
            HairDecorate = input.ReadUInt32();
            break;
          }
          case 24: {
            Eyes = input.ReadUInt32();
            break;
          }
          case 32: {
            EyesDecorate = input.ReadUInt32();
            break;
          }
          case 40: {
            Mouth = input.ReadUInt32();
            break;
          }
          case 48: {
            Beard = input.ReadUInt32();
            break;
          }
          case 56: {
            FaceTattoo = input.ReadUInt32();
            break;
          }
        }
      }
    }

  }

  #endregion

}

#endregion Designer generated code
