/*
 * Holds a list of StadiumItem messages and converts it to and from the protobuf binary format. All
 * state lives in the single repeated field stadiums_. The copy constructor and Clone copy it,
 * Equals and GetHashCode compare it, and WriteTo and CalculateSize encode it through one shared
 * codec. Both MergeFrom overloads append to it. Parsing through Parser creates an empty instance
 * and then fills it with MergeFrom(CodedInputStream).
 */
#pragma warning disable 1591, 0612, 3021
#region Designer generated code

using pb = global::Google.Protobuf;
using pbc = global::Google.Protobuf.Collections;
using pbr = global::Google.Protobuf.Reflection;
using scg = global::System.Collections.Generic;
namespace SelveNo {

  /// <summary>
  /// 球场数据
  /// </summary>
  public sealed class AllStadiums : pb::IMessage<AllStadiums> {
    private static readonly pb::MessageParser<AllStadiums> _parser = new pb::MessageParser<AllStadiums>(() => new AllStadiums());

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public AllStadiums() {
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public AllStadiums(AllStadiums other) : this() {
      // The copy gets its own list through Clone, so adding or removing stadiums on the copy
      // leaves the source list unchanged.
      stadiums_ = other.stadiums_.Clone();
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public static pb::MessageParser<AllStadiums> Parser { get { return _parser; } }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public static pbr::MessageDescriptor Descriptor {
      // Looks the descriptor up by position in the GameReflection file descriptor's message list,
      // so it depends on the order of that list.
      get { return global::SelveNo.GameReflection.Descriptor.MessageTypes[73]; }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    pbr::MessageDescriptor pb::IMessage.Descriptor {
      get { return Descriptor; }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public AllStadiums Clone() {
      return new AllStadiums(this);
    }

    /// <summary>Field number for the "stadiums" field.</summary>
    public const int StadiumsFieldNumber = 1;
    /// <summary>
    /// Tag 10 is (1 &lt;&lt; 3) | 2, meaning field 1 with the length-delimited wire type. Each
    /// stadium is written as one length-prefixed StadiumItem under this tag and read back through
    /// StadiumItem.Parser.
    /// </summary>
    private static readonly pb::FieldCodec<global::SelveNo.StadiumItem> _repeated_stadiums_codec
        = pb::FieldCodec.ForMessage(10, global::SelveNo.StadiumItem.Parser);
    /// <summary>
    /// The list is readonly and never replaced, so callers change its contents through Stadiums. It
    /// starts empty, and an empty list writes no bytes and sizes to 0.
    /// </summary>
    private readonly pbc::RepeatedField<global::SelveNo.StadiumItem> stadiums_ = new pbc::RepeatedField<global::SelveNo.StadiumItem>();
    /// <summary>
    /// 球场列表
    /// </summary>
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public pbc::RepeatedField<global::SelveNo.StadiumItem> Stadiums {
      get { return stadiums_; }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public override bool Equals(object other) {
      return Equals(other as AllStadiums);
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public bool Equals(AllStadiums other) {
      if (ReferenceEquals(other, null)) {
        return false;
      }
      if (ReferenceEquals(other, this)) {
        return true;
      }
      // Compares element by element, so order matters: a list of A then B does not equal a list of
      // B then A.
      if(!stadiums_.Equals(other.stadiums_)) return false;
      return true;
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public override int GetHashCode() {
      int hash = 1;
      hash ^= stadiums_.GetHashCode();
      return hash;
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public override string ToString() {
      return pb::JsonFormatter.ToDiagnosticString(this);
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public void WriteTo(pb::CodedOutputStream output) {
      stadiums_.WriteTo(output, _repeated_stadiums_codec);
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public int CalculateSize() {
      int size = 0;
      // The codec counts, for each element, one tag byte, the length prefix and that element's own
      // size.
      size += stadiums_.CalculateSize(_repeated_stadiums_codec);
      return size;
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public void MergeFrom(AllStadiums other) {
      if (other == null) {
        return;
      }
      // Appends rather than replaces: merging a message with 2 stadiums into one holding 3 leaves
      // 5, and duplicates are kept.
      stadiums_.Add(other.stadiums_);
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public void MergeFrom(pb::CodedInputStream input) {
      uint tag;
      // ReadTag returns 0 at the end of input, which ends the loop. Every tag 10 appends one more
      // item, and any other tag is skipped by SkipLastField.
      while ((tag = input.ReadTag()) != 0) {
      switch(tag) {
          default:
            input.SkipLastField();
            break;
          case 10: {
            stadiums_.AddEntriesFrom(input, _repeated_stadiums_codec);
            break;
          }
        }
      }
    }

  }

}

#endregion Designer generated code
