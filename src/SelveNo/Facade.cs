/*
 * Holds one appearance item record (numeric id and part, six text fields, a gender value and a
 * default flag) as a protobuf message that Google.Protobuf can parse, copy, compare, hash and
 * write. Parsing goes through Parser, which builds an empty instance and fills it with
 * MergeFrom(CodedInputStream). WriteTo emits only the fields that differ from their protobuf
 * default (0, empty string, Female, false), and CalculateSize must skip exactly the same fields so
 * the computed size matches the bytes written. Equals, GetHashCode and MergeFrom(Facade) likewise
 * all treat those default values as "not set".
 */
#pragma warning disable 1591, 0612, 3021
#region Designer generated code

using pb = global::Google.Protobuf;
using pbc = global::Google.Protobuf.Collections;
using pbr = global::Google.Protobuf.Reflection;
using scg = global::System.Collections.Generic;
namespace SelveNo {

  #region Messages
  public sealed class Facade : pb::IMessage<Facade> {
    /// <summary>
    /// One shared parser for the type; its factory returns a fresh empty Facade, which MergeFrom
    /// then fills from the input.
    /// </summary>
    private static readonly pb::MessageParser<Facade> _parser = new pb::MessageParser<Facade>(() => new Facade());
    public static pb::MessageParser<Facade> Parser { get { return _parser; } }

    public static pbr::MessageDescriptor Descriptor {
      // Reflection metadata comes from the shared GameReflection file descriptor, looked up by
      // this message's position in its message list, so the index has to match the order of
      // messages there.
      get { return global::SelveNo.GameReflection.Descriptor.MessageTypes[38]; }
    }

    pbr::MessageDescriptor pb::IMessage.Descriptor {
      get { return Descriptor; }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public Facade() {
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public Facade(Facade other) : this() {
      // Every field is a value type or an immutable string, so assigning each field is enough to
      // give an independent copy that Clone relies on.
      id_ = other.id_;
      part_ = other.part_;
      icon_ = other.icon_;
      modelNum_ = other.modelNum_;
      textureNum_ = other.textureNum_;
      animationNum_ = other.animationNum_;
      fxNum_ = other.fxNum_;
      material_ = other.material_;
      gender_ = other.gender_;
      isDefault_ = other.isDefault_;
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public Facade Clone() {
      return new Facade(this);
    }

    /// <summary>Field number for the "id" field.</summary>
    public const int IdFieldNumber = 1;
    private uint id_;
    public uint Id {
      get { return id_; }
      set { id_ = value; }
    }

    /// <summary>Field number for the "part" field.</summary>
    public const int PartFieldNumber = 2;
    private uint part_;
    public uint Part {
      get { return part_; }
      set { part_ = value; }
    }

    /// <summary>Field number for the "icon" field.</summary>
    public const int IconFieldNumber = 3;
    /// <summary>
    /// The string fields start as "" and their setters pass values through CheckNotNull, so the
    /// Length checks elsewhere never meet a null string.
    /// </summary>
    private string icon_ = "";
    public string Icon {
      get { return icon_; }
      set { icon_ = pb::ProtoPreconditions.CheckNotNull(value, "value"); }
    }

    /// <summary>Field number for the "modelNum" field.</summary>
    public const int ModelNumFieldNumber = 4;
    private string modelNum_ = "";
    public string ModelNum {
      get { return modelNum_; }
      set { modelNum_ = pb::ProtoPreconditions.CheckNotNull(value, "value"); }
    }

    /// <summary>Field number for the "textureNum" field.</summary>
    public const int TextureNumFieldNumber = 5;
    private string textureNum_ = "";
    public string TextureNum {
      get { return textureNum_; }
      set { textureNum_ = pb::ProtoPreconditions.CheckNotNull(value, "value"); }
    }

    /// <summary>Field number for the "animationNum" field.</summary>
    public const int AnimationNumFieldNumber = 6;
    private string animationNum_ = "";
    public string AnimationNum {
      get { return animationNum_; }
      set { animationNum_ = pb::ProtoPreconditions.CheckNotNull(value, "value"); }
    }

    /// <summary>Field number for the "fxNum" field.</summary>
    public const int FxNumFieldNumber = 7;
    private string fxNum_ = "";
    public string FxNum {
      get { return fxNum_; }
      set { fxNum_ = pb::ProtoPreconditions.CheckNotNull(value, "value"); }
    }

    /// <summary>Field number for the "material" field.</summary>
    public const int MaterialFieldNumber = 8;
    private string material_ = "";
    public string Material {
      get { return material_; }
      set { material_ = pb::ProtoPreconditions.CheckNotNull(value, "value"); }
    }

    /// <summary>Field number for the "gender" field.</summary>
    public const int GenderFieldNumber = 9;
    /// <summary>
    /// Female is the enum's zero value, so it doubles as the unset default and is never written to
    /// the wire.
    /// </summary>
    private global::SelveNo.Facade.Types.Gender gender_ = global::SelveNo.Facade.Types.Gender.Female;
    public global::SelveNo.Facade.Types.Gender Gender {
      get { return gender_; }
      set { gender_ = value; }
    }

    /// <summary>Field number for the "isDefault" field.</summary>
    public const int IsDefaultFieldNumber = 10;
    private bool isDefault_;
    public bool IsDefault {
      get { return isDefault_; }
      set { isDefault_ = value; }
    }

    #region Nested types
    /// <summary>Container for nested types declared in the Facade message type.</summary>
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public static class Types {
      /// <summary>
      /// Values on the wire are the numbers shown; a number outside these three is still cast into
      /// the enum by MergeFrom rather than rejected.
      /// </summary>
      public enum Gender {
        [pbr::OriginalName("Female")] Female = 0,
        [pbr::OriginalName("Male")] Male = 1,
        [pbr::OriginalName("Common")] Common = 2,
      }

    }
    #endregion

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public override bool Equals(object other) {
      return Equals(other as Facade);
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public bool Equals(Facade other) {
      // A null argument is never equal, which also covers the object overload when the other
      // object is not a Facade and the "as" cast yields null.
      if (ReferenceEquals(other, null)) {
        return false;
      }
      if (ReferenceEquals(other, this)) {
        return true;
      }
      if (Id != other.Id) return false;
      if (Part != other.Part) return false;
      // String != in C# compares contents, so two separately parsed instances with the same text
      // compare equal.
      if (Icon != other.Icon) return false;
      if (ModelNum != other.ModelNum) return false;
      if (TextureNum != other.TextureNum) return false;
      if (AnimationNum != other.AnimationNum) return false;
      if (FxNum != other.FxNum) return false;
      if (Material != other.Material) return false;
      if (Gender != other.Gender) return false;
      if (IsDefault != other.IsDefault) return false;
      return true;
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public override int GetHashCode() {
      // Starts at 1 and XORs in the hash of each non-default field, so an instance with every
      // field at its default hashes to 1, consistent with Equals treating defaults as equal.
      int hash = 1;
      if (Id != 0) hash ^= Id.GetHashCode();
      if (Part != 0) hash ^= Part.GetHashCode();
      if (Icon.Length != 0) hash ^= Icon.GetHashCode();
      if (ModelNum.Length != 0) hash ^= ModelNum.GetHashCode();
      if (TextureNum.Length != 0) hash ^= TextureNum.GetHashCode();
      if (AnimationNum.Length != 0) hash ^= AnimationNum.GetHashCode();
      if (FxNum.Length != 0) hash ^= FxNum.GetHashCode();
      if (Material.Length != 0) hash ^= Material.GetHashCode();
      if (Gender != global::SelveNo.Facade.Types.Gender.Female) hash ^= Gender.GetHashCode();
      if (IsDefault != false) hash ^= IsDefault.GetHashCode();
      return hash;
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public override string ToString() {
      return pb::JsonFormatter.ToDiagnosticString(this);
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public void WriteTo(pb::CodedOutputStream output) {
      // Each tag is (field number << 3) | wire type, written as a single byte; for example Id is
      // field 1 with varint type 0, giving 8.
      if (Id != 0) {
        output.WriteRawTag(8);
        output.WriteUInt32(Id);
      }
      if (Part != 0) {
        output.WriteRawTag(16);
        output.WriteUInt32(Part);
      }
      if (Icon.Length != 0) {
        // Icon is field 3 with length-delimited type 2, so (3 << 3) | 2 = 26; WriteString writes
        // the length prefix and then the UTF-8 bytes.
        output.WriteRawTag(26);
        output.WriteString(Icon);
      }
      if (ModelNum.Length != 0) {
        output.WriteRawTag(34);
        output.WriteString(ModelNum);
      }
      if (TextureNum.Length != 0) {
        output.WriteRawTag(42);
        output.WriteString(TextureNum);
      }
      if (AnimationNum.Length != 0) {
        output.WriteRawTag(50);
        output.WriteString(AnimationNum);
      }
      if (FxNum.Length != 0) {
        output.WriteRawTag(58);
        output.WriteString(FxNum);
      }
      if (Material.Length != 0) {
        output.WriteRawTag(66);
        output.WriteString(Material);
      }
      if (Gender != global::SelveNo.Facade.Types.Gender.Female) {
        // Gender is field 9 as a varint, (9 << 3) | 0 = 72; only Male or Common reach this line
        // because Female is skipped.
        output.WriteRawTag(72);
        output.WriteEnum((int) Gender);
      }
      if (IsDefault != false) {
        output.WriteRawTag(80);
        output.WriteBool(IsDefault);
      }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public int CalculateSize() {
      // Each present field adds 1 byte for its tag (every field number here is below 16, so the
      // tag fits in one byte) plus the encoded value size; ComputeStringSize counts the length
      // prefix as well as the text bytes.
      int size = 0;
      if (Id != 0) {
        size += 1 + pb::CodedOutputStream.ComputeUInt32Size(Id);
      }
      if (Part != 0) {
        size += 1 + pb::CodedOutputStream.ComputeUInt32Size(Part);
      }
      if (Icon.Length != 0) {
        size += 1 + pb::CodedOutputStream.ComputeStringSize(Icon);
      }
      if (ModelNum.Length != 0) {
        size += 1 + pb::CodedOutputStream.ComputeStringSize(ModelNum);
      }
      if (TextureNum.Length != 0) {
        size += 1 + pb::CodedOutputStream.ComputeStringSize(TextureNum);
      }
      if (AnimationNum.Length != 0) {
        size += 1 + pb::CodedOutputStream.ComputeStringSize(AnimationNum);
      }
      if (FxNum.Length != 0) {
        size += 1 + pb::CodedOutputStream.ComputeStringSize(FxNum);
      }
      if (Material.Length != 0) {
        size += 1 + pb::CodedOutputStream.ComputeStringSize(Material);
      }
      if (Gender != global::SelveNo.Facade.Types.Gender.Female) {
        size += 1 + pb::CodedOutputStream.ComputeEnumSize((int) Gender);
      }
      if (IsDefault != false) {
        // A true bool is one tag byte plus one value byte.
        size += 1 + 1;
      }
      return size;
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public void MergeFrom(Facade other) {
      // Merging null leaves this instance unchanged.
      if (other == null) {
        return;
      }
      // Only non-default values from other overwrite this instance, so a merge can never reset a
      // field back to 0, "" or Female.
      if (other.Id != 0) {
        Id = other.Id;
      }
      if (other.Part != 0) {
        Part = other.Part;
      }
      if (other.Icon.Length != 0) {
        Icon = other.Icon;
      }
      if (other.ModelNum.Length != 0) {
        ModelNum = other.ModelNum;
      }
      if (other.TextureNum.Length != 0) {
        TextureNum = other.TextureNum;
      }
      if (other.AnimationNum.Length != 0) {
        AnimationNum = other.AnimationNum;
      }
      if (other.FxNum.Length != 0) {
        FxNum = other.FxNum;
      }
      if (other.Material.Length != 0) {
        Material = other.Material;
      }
      if (other.Gender != global::SelveNo.Facade.Types.Gender.Female) {
        Gender = other.Gender;
      }
      if (other.IsDefault != false) {
        IsDefault = other.IsDefault;
      }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public void MergeFrom(pb::CodedInputStream input) {
      uint tag;
      // ReadTag returns 0 at the end of the input, which ends the loop; if a field number appears
      // more than once, the later value overwrites the earlier one.
      while ((tag = input.ReadTag()) != 0) {
        switch(tag) {
          default:
            // Tags not listed below, including a known field number with an unexpected wire type,
            // are skipped and not kept on the instance.
            input.SkipLastField();
            break;
          case 8: {
            Id = input.ReadUInt32();
            break;
          }
          case 16: {
            Part = input.ReadUInt32();
            break;
          }
          case 26: {
            Icon = input.ReadString();
            break;
          }
          case 34: {
            ModelNum = input.ReadString();
            break;
          }
          case 42: {
            TextureNum = input.ReadString();
            break;
          }
          case 50: {
            AnimationNum = input.ReadString();
            break;
          }
          case 58: {
            FxNum = input.ReadString();
            break;
          }
          case 66: {
            Material = input.ReadString();
            break;
          }
          case 72: {
            // Assigns the backing field directly; the cast accepts any integer read from the
            // stream, including ones that name no Gender member.
            gender_ = (global::SelveNo.Facade.Types.Gender) input.ReadEnum();
            break;
          }
          case 80: {
            IsDefault = input.ReadBool();
            break;
          }
        }
      }
    }

  }
  #endregion

}

#endregion Designer generated code
